/*
 * Decodes the body of a yEnc-encoded article: the lines that follow its =ybegin line.
 */
using System.IO;

internal static class UuDecode {
	/// <summary>
	/// Returns the bytes that the lines up to =yend hold. An =ypart line is skipped, line breaks are
	/// dropped, an escaped byte ('=' and the next byte) has 64 taken off, and every byte has 42 taken
	/// off.
	/// </summary>
	public static byte[] yDecode(byte[] data) {
		MemoryStream decoded = new MemoryStream(data.Length);
		int pos = 0;
		while (pos < data.Length) {
			int end = pos;
			while (end < data.Length && data[end] != '\n') {
				end++;
			}
			int lineEnd = end > pos && data[end - 1] == '\r' ? end - 1 : end;
			if (StartsWith(data, pos, lineEnd, "=yend")) {
				break;
			}
			if (!StartsWith(data, pos, lineEnd, "=ypart")) {
				for (int i = pos; i < lineEnd; i++) {
					int value = data[i];
					if (value == '=' && i + 1 < lineEnd) {
						value = data[++i] - 64;
					}
					decoded.WriteByte((byte)(value - 42));
				}
			}
			pos = end + 1;
		}
		return decoded.ToArray();
	}

	private static bool StartsWith(byte[] data, int start, int end, string text) {
		if (end - start < text.Length) {
			return false;
		}
		for (int i = 0; i < text.Length; i++) {
			if (data[start + i] != text[i]) {
				return false;
			}
		}
		return true;
	}
}
