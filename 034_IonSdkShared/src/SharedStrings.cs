/*
 * Holds custom .NET date and time format strings for writing or parsing dates as text.
 */
namespace Ion.Sdk.Shared
{
	using System;

	/// <summary>
	/// Shared format strings.
	/// </summary>
	internal static class SharedStrings
	{
		#region Constants

		/// <summary>
		/// The three ISO-like patterns differ only in fractional-second digits: seven, six and
		/// five. The Z is not a format specifier and is written literally, so it does not convert
		/// the value to UTC.
		/// </summary>
		public const String DATE_TIME_YYYY_MM_DD_T_HH_MM_FFFFFFFZ = "yyyy-MM-ddTHH:mm:ss.fffffffZ";
		public const String DATE_TIME_YYYY_MM_DD_T_HH_MM_FFFFFFZ = "yyyy-MM-ddTHH:mm:ss.ffffffZ";
		public const String DATE_TIME_YYYY_MM_DD_T_HH_MM_FFFFFZ = "yyyy-MM-ddTHH:mm:ss.fffffZ";
		/// <summary>
		/// Here zzz writes the UTC offset in hours and minutes, such as +02:00, and the &amp; is
		/// copied as is.
		/// </summary>
		public const String DATE_TIME_YYYY_MM_DD_DASH_H_MM_AMPERSAND_PLUS_H_MM = "yyyy-MM-dd-H:mm&zzz";
		public const String DATE_TIME_YYYY_MM_DD_SPACE_HH_MM_SS_Z = "yyyy-MM-dd HH:mm:ssZ";
		public const String DATE_TIME_YYYY_MM = "yyyy-MM";
		public const String DATE_TIME_YYYY_MM_DD = "yyyy-MM-dd";
		public const String DATE_TIME_HH_MM = "HH:mm";
		public const String DATE_TIME_HH_MM_SS = "HH:mm:ss";
		public const String DATE_TIME_D_DD_MMM_YYYY_H_MM_SS_TT = "ddd dd MMM yyyy h:mm:ss tt";
		/// <summary>
		/// In custom formats an unquoted / is replaced by the current culture's date separator and
		/// : by its time separator.
		/// </summary>
		public const String DATE_TIME_DD_SLASH_MM_SLASH_YYYY_HH_MM = "dd/MM/yyyy HH:mm";
		public const String DATE_TIME_YYYY_MM_DD_H_MM_SS_TT = "yyyy-MM-dd h:mm:ss tt";
		public const String DATE_TIME_DD_SLASH_MM_SLASH_YY = "dd/MM/yy";
		public const String DATE_TIME_MM_NEGATIVE_DD_NEGATIVE_YYYY = "MM-dd-yyyy";
		public const String DATE_TIME_MM_SLASH_DD_SLASH_YYYY_H_MM_SS_TT = "MM/dd/yyyy h:mm:ss tt";
		public const String DATE_TIME_MM_SLASH_YYYY = "MM/yyyy";
		public const String DATE_TIME_YYYYMMDD_ = "yyyyMMdd";
		public const String DATE_TIME_DD_SLASH_MM_SLASH_YYYY_H_MM_SS_TT = "dd/MM/yyyy h:mm:ss tt";
		public const String DATE_TIME_DD_SLASH_MM_SLASH_YYYY_H_MM_SS_TT2 = "d/M/yyyy h:mm:ss tt";

		#endregion
	}
}
