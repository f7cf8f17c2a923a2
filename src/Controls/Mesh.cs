using System;
using System.Drawing;
using System.Windows.Forms;
using Tricotitricota.Drawing;

namespace Tricotitricota.Controls
{
	/// <summary>
	/// A grid cell holding a color and an optional symbol.
	/// </summary>
	public class Mesh
	{
		private Point cell;
		private Color color;
		private Image image;
		private String filename;

		/// <summary>
		/// Cell coordinates
		/// </summary>
		public Point Cell
		{ 
			get { return cell; }
		}
		
		/// <summary>
		/// Color
		/// </summary>
		public Color Color	
		{
			// An unset or white colour reads as white, so drawing always gets a usable brush
			// colour.
			get { return HasColor ? color: Color.White; }
			set { color = value; }
		}

		/// <summary>
		/// Return true if the mesh has a color
		/// </summary>
		public Boolean HasColor
		{
			// Color.Empty and white both count as no colour.
			get { return (color != Color.White && color != Color.Empty) ; }
		}

		/// <summary>
		/// Filename
		/// </summary>
		public String Filename
		{
			// Only the file name part is exposed, even if a path was assigned.
			get { return HasImage ? System.IO.Path.GetFileName(filename) : ""; }
			set 
			{
				if (value != null && value != "")
				{	
					// The name is kept only if an image loads for it. Otherwise the cell counts as
					// having no symbol.
					image = Symbol.GetImage(value);
					if (image != null) 
					{ 
						filename = value;
						return;
					}
				}
				filename = "";
			}
		}
		
		/// <summary>
		/// Return true if the mesh has a symbol
		/// </summary>
		public Boolean HasImage
		{
			get { return (filename != null && filename != ""); }
		}

		/// <summary>
		/// Return true if the mesh has nothing
		/// </summary>
		public Boolean IsEmpty
		{
			get { return !(HasColor || HasImage); }
		}
		
		/// <summary>
		/// Image
		/// </summary>
		public Image Image
		{
			get { return image; }
		}

		/// <summary>
		/// Bounding rectangle
		/// </summary>
		public Rectangle Bounds
		{
			get 
			{
				Rectangle r;	

				// x and y are the far corner of the cell. For cell 2 with Padding 10, x is 30 and
				// the cell spans 20 to 30.
				int x = cell.X * Parameters.Padding + Parameters.Padding;
				int y = cell.Y * Parameters.Padding + Parameters.Padding;
				
				// Bounds respecting the symbol Size

				if (image != null) 
				{
					// A symbol covers width / 20 cells and extends up and left from that corner. A
					// 40-pixel image covers 2 cells. Integer division makes images under 20 pixels
					// zero-sized.
					r = new Rectangle(
						x - (image.Width  / Parameters.PADDING * Parameters.Padding),
						y - (image.Height / Parameters.PADDING * Parameters.Padding),
						image.Width  / Parameters.PADDING * Parameters.Padding,
						image.Height / Parameters.PADDING * Parameters.Padding);
				}
				else
				{
					r = new Rectangle(
						x - Parameters.Padding,
						y - Parameters.Padding,
						Parameters.Padding,
						Parameters.Padding);
				}

				return r;
			}
		}
		
		/// <summary>
		/// Construction
		/// </summary>
		public Mesh(int col, int row)
		{
			color = Color.White;
			cell	= new Point(col, row);
		}

		public Mesh Clone(int col, int row)
		{
			Mesh mesh = new Mesh(col, row);
			// Assigning the name reloads the image through the symbol cache, so clones share the
			// same Image instance.
			mesh.Filename = filename;
			mesh.Color = color;

			return mesh;
		}
	}
}
