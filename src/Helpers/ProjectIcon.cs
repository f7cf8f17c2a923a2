using System.Collections;
using System.Windows.Forms;
using Microsoft.Win32;

namespace Tricotitricota.Helpers {
	/// <summary>
	/// Associates the .trico files with the application.
	/// </summary>
	internal static class ProjectIcon {
		public static void Associate() {
			FileType fileType = new FileType();
			fileType.Extension = ".trico";
			fileType.ProperName = "Tricotitricota.Modele";
			fileType.FullName = "Modèle de point";
			fileType.ContentType = "application/x-trico";
			fileType.IconPath = Application.ExecutablePath;
			fileType.IconIndex = 0;

			fileType.Commands.Captions = new ArrayList();
			fileType.Commands.Commands = new ArrayList();
			fileType.Commands.Captions.Add("open");
			fileType.Commands.Commands.Add("\"" + Application.ExecutablePath + "\" \"%1\"");

			// without the right to write in the registry the program runs without the association
			try { Register(fileType); }
			catch { }
		}

		private static void Register(FileType fileType) {
			// the extension names the file type
			using (RegistryKey key = Registry.ClassesRoot.CreateSubKey(fileType.Extension)) {
				key.SetValue("", fileType.ProperName);
				key.SetValue("Content Type", fileType.ContentType);
			}

			using (RegistryKey key = Registry.ClassesRoot.CreateSubKey(fileType.ProperName)) {
				key.SetValue("", fileType.FullName);

				using (RegistryKey icon = key.CreateSubKey("DefaultIcon")) {
					icon.SetValue("", fileType.IconPath + "," + fileType.IconIndex.ToString());
				}

				// Captions and Commands are matched by index
				for (int i = 0; i < fileType.Commands.Captions.Count; i++) {
					using (RegistryKey command = key.CreateSubKey("shell\\" + fileType.Commands.Captions[i] + "\\command")) {
						command.SetValue("", fileType.Commands.Commands[i]);
					}
				}
			}
		}
	}
}
