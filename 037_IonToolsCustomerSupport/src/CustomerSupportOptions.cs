/*
 * Holds the customer support service base URL, with a built-in default.
 */
using System.ComponentModel.DataAnnotations;

namespace Ion.Tools.CustomerSupport
{
	public class CustomerSupportOptions
	{
		public string EndPoint { get; set; } = "https://support-prod.example";
	}
}
