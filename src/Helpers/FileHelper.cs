using System.IO;
using System.Text;

namespace Tricotitricota.Helpers {
	internal static class FileHelper {
		/// <summary>
		/// Writes the text to the file in UTF-8, replacing any previous content.
		/// </summary>
		public static void WriteFile(string path, string text) {
			File.WriteAllText(path, text, Encoding.UTF8);
		}
	}
}
