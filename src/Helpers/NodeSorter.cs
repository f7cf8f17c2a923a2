using System.Collections;
using System.Windows.Forms;

namespace Tricotitricota.Helpers {
	/// <summary>
	/// Sorts the tree nodes by their text.
	/// </summary>
	internal class NodeSorter : IComparer {
		public int Compare(object x, object y) {
			return string.Compare(((TreeNode)x).Text, ((TreeNode)y).Text);
		}
	}
}
