using System;
using System.IO;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using Tricotitricota.Controls;

namespace Tricotitricota.Drawing
{
	public class Symbol
	{
		// A hash table storing all the Symbols
		static Hashtable imagehash = new System.Collections.Hashtable();
		
		/// <summary>
		/// Draw a mesh
		/// </summary>
		public static void Draw(ref System.Drawing.Graphics g, Mesh mesh, Boolean drawgrid)
		{
			// The colour is filled first so that transparent parts of the symbol show it.
			using (SolidBrush brush = new SolidBrush(mesh.Color))
			{
				g.FillRectangle(brush, mesh.Bounds);
			}

			if (mesh.HasImage)
			{
				g.DrawImage(mesh.Image, mesh.Bounds);
			}

			if (drawgrid) 
			{
				DrawGrid(ref g, mesh.Bounds);
			}
		}
		
		/// <summary>
		/// Clear a mesh
		/// </summary>
		public static void Clear(ref System.Drawing.Graphics g, Mesh mesh, Boolean drawgrid)
		{
			g.FillRectangle(Brushes.White, mesh.Bounds);

			if (drawgrid) 
			{
				DrawGrid(ref g, mesh.Bounds);
			}
		}

		/// <summary>
		/// Draw the mesh border
		/// </summary>
		public static void DrawGrid(ref System.Drawing.Graphics g, Rectangle rect)
		{
			// The inclusive test draws a line on both edges, so a one-cell rectangle gets both
			// borders.
			for (int x = rect.X; !(x > rect.X + rect.Width); x += Parameters.Padding )
			 {
					g.DrawLine(
								Parameters.Pen, 
								x, rect.Y, 
								x, rect.Y + rect.Height
								);
			}

			for (int y = rect.Y; !(y > rect.Y + rect.Height); y += Parameters.Padding )
			{
					g.DrawLine(
								Parameters.Pen, 
								rect.X, y, 
								rect.X + rect.Width, y
								);
			}
		}
		
		/// <summary>
		/// Return an image from files
		/// </summary>
		public static Image GetImage(string file)
		{
			try 
			{
				if (file == null || file == "") 
				{
					return null;
				}

				// Search in symbol cache...
				if (imagehash.ContainsKey(file)) 
				{
					return (Image) imagehash[file];
				}

				// else, Search in application directory
				string bmppath = Path.Combine(Application.StartupPath, file.Replace('\\', Path.DirectorySeparatorChar));
				if (File.Exists(bmppath))
				{
					// Image.FromFile keeps the file open for as long as the image lives.
					Image bmp = Image.FromFile(bmppath);
					imagehash.Add(file, bmp);
					return bmp;
				}
			}
			catch	{}

			// Any load failure, including an unreadable or invalid file, ends here as null.
			return null;
		}
	}
}
