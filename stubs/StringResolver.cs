/*
 * Stand-in for the program's hidden string table. The program asks for each of its own strings by
 * number; this stand-in has no table and no decoder, and returns the number itself as text.
 */
using System.Globalization;

internal static class StringResolver {
	internal static string ResolveString(int id) {
		return id.ToString(CultureInfo.InvariantCulture);
	}
}
