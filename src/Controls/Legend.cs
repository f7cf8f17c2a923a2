using System.Drawing;
using System.Windows.Forms;
using Tricotitricota.Drawing;

namespace Tricotitricota.Controls
{
	/// <summary>
	/// Palette button of a symbol, with its title and its inside and outside instructions.
	/// </summary>
	public class Legend : Button
	{
		private string title;
		private string filename = "";
		private string inside = "";
		private string outside = "";

		/// <summary>
		/// Title
		/// </summary>
		public string Title
		{
			get { return title; }
		}

		/// <summary>
		/// Symbol file, relative to the application folder
		/// </summary>
		public string Filename
		{
			get { return filename; }
			set
			{
				filename = value;

				// the button takes the size of its symbol
				BackgroundImage = Symbol.GetImage(value);
				if (BackgroundImage != null)
				{
					Size = BackgroundImage.Size;
				}
			}
		}

		/// <summary>
		/// Instruction on the right side (endroit)
		/// </summary>
		public string Inside
		{
			get { return inside; }
			set { inside = value; }
		}

		/// <summary>
		/// Instruction on the wrong side (envers)
		/// </summary>
		public string Outside
		{
			get { return outside; }
			set { outside = value; }
		}

		/// <summary>
		/// Construction
		/// </summary>
		public Legend(string title)
		{
			this.title = title;
			this.BackgroundImageLayout = ImageLayout.Center;
		}
	}
}
