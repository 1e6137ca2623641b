namespace Melranex.Setup.Utility
{
	/// <summary>
	/// Provides extension methods for string comparison operations.
	/// </summary>
	internal static class StringExtensions
	{
		/// <summary>
		/// Indicates whether two strings are equal using ordinal, case-insensitive comparison.
		/// </summary>
		/// <param name="value">The string to compare; can be null.</param>
		/// <param name="other">The string to compare to; can be null.</param>
		/// <returns>true if the values are equal, ignoring case; otherwise, false.</returns>
		public static bool EqualsIgnoringCase(this string value, string other)
		{
			// Static string.Equals returns true when both are null and false when only one is;
			// ordinal comparison ignores the current culture.
			return string.Equals(value, other, System.StringComparison.OrdinalIgnoreCase);
		}
	}
}
