namespace Ion.Sdk.Shared
{
	using System;
	using System.Text;

	/// <summary>
	/// Generator for unique IDs.
	/// </summary>
	internal static class SdkGuid
	{
		#region Fields

		private static readonly Random Random = new Random((int)DateTime.Now.Ticks);

        #endregion

        #region Methods

        public static String Create(String prefix = "S")
		{
			var g = Guid.NewGuid();
			var guidString = prefix + g.ToString().Replace("-", "");
			return guidString;
		}

		/// <summary>
		/// Creates a random unique alpha-numerical string of the desired length.
		/// </summary>
		/// <param name="length">The length of the string.</param>
		/// <param name="allowCasing">Determines whether or not digits may appear in the result.</param>
		/// <returns>A unique alpha-numerical string.</returns>
		public static String Create(Int32 length, Boolean allowCasing = false)
		{
			Char character;
			var returnValue = new StringBuilder();
			var numRange = (Int32)((allowCasing) ? 150 : 100);

			// construct key
			for (var i = 0; i < length; i++)
			{
				var alphaNumOrNum = Random.Next(numRange);
				switch (alphaNumOrNum)
				{
					// alpha
					case Int32 alpha when alpha <= 50:
						character = Convert.ToChar(
							Convert.ToInt32(Math.Floor(26 * Random.NextDouble() + 65)));
						break;

					// lower-case alpha
					case Int32 alphaNum when alphaNum > 50 && alphaNum <= 100:
						character = Convert.ToChar(
							Convert.ToInt32(Math.Floor(26 * Random.NextDouble() + 97)));
						break;

					// num
					default:
						character = Convert.ToChar(
							Convert.ToInt32(Math.Floor(10 * Random.NextDouble() + 48)));
						break;
				}
				returnValue.Append(character);
			}

			// return key
			return returnValue.ToString();
		}

        #endregion
	}
}
