/*
 * Plain data records describing a file type: its extension, names, content type, icon location and
 * index, and its commands held as caption and command lists.
 */
using System.Collections;

namespace Tricotitricota.Helpers {
	internal struct FileType {
		public CommandList Commands;
        public string Extension;
        public string ProperName;
        public string FullName;
        public string ContentType;
        public string IconPath;
        public short IconIndex;
	}

	internal struct CommandList {
		public ArrayList Captions;
		public ArrayList Commands;
	}
}
