using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;

using Tricotitricota.Controls;
using Tricotitricota.Settings;

namespace Tricotitricota.Managers {
	// The PrintingManager class abstracts what the document print manager offers
	internal class PrintingManager {
        /// <summary>
        /// Holds the canvas snapshot built by CreatePrintDocument, already rotated and grayed as
        /// the settings ask; every page handler call reads from it.
        /// </summary>
        public static Bitmap Model = null;

        /// <summary>
        /// Tiling cursor: pages already advanced across, the column limit, and the pixel offset
        /// into Model where the next tile starts.
        /// </summary>
        public static int NbPageWidth = 0;
        public static int MaxPageWidth = 0;
        public static int PrintedWidth = 0;

        /// <summary>
        /// Same cursor for rows, plus the footer page counter; all are reset at the start of each
        /// document and after the last page.
        /// </summary>
        public static int NbPageHeight = 0;
        public static int PrintedHeight = 0;
        public static int MaxPageHeight = 0;
        public static int PrintPageNumber = 0;
        public static int PrintPageLastChar = 0;

        // Retrieves the main printer settings
		public static PrinterSettings GetPrinterSettings() {
            // Created lazily once and then reused, so printer choices made through this object
            // carry over between print jobs.
            if(PrinterSettings == null) PrinterSettings = new PrinterSettings();

            return PrinterSettings;
		}

        public static System.Drawing.Printing.PrinterSettings PrinterSettings = null;

        // Prepares to print a document, does not actually print anything
		public static PrintDocument CreatePrintDocument() {
            if (MainForm.Instance.Canvas == null) return null;

            // The paging state is static, so it must be cleared here or a cancelled earlier job
            // would make the next one start mid-grid.
            NbPageWidth = 0;
            MaxPageWidth = 0;
            PrintedWidth = 0;

            NbPageHeight = 0;
            PrintedHeight = 0;
            MaxPageHeight = 0;
            PrintPageNumber = 0;
            PrintPageLastChar = 0;

            PrintDocument printDocument = new PrintDocument();
            if (Model != null) Model.Dispose();
            Model = MainForm.Instance.Canvas.ToBitmap();

            // An empty document is returned with no PrintPage handler, so printing it draws
            // nothing.
            if (Model == null) return new PrintDocument();

            // Rotating the bitmap itself means both stretch and tile modes see the turned
            // dimensions.
            if (Setting.Instance.Landscape) {
                // libgdiplus crashes turning the premultiplied bitmap that ToBitmap draws, so a plain copy is turned
                Bitmap premultiplied = Model;
                Model = new Bitmap(premultiplied);
                premultiplied.Dispose();
                Model.RotateFlip(RotateFlipType.Rotate90FlipNone);
            }

            if (Setting.Instance.Grayscale) {
                Bitmap coloured = Model;
                Model = Grayscale(coloured);
                coloured.Dispose();
            }

            printDocument.PrinterSettings = GetPrinterSettings();
            printDocument.DocumentName = MainForm.Instance.Canvas.Text;

            // Bind the print page process to the OnPrintDocumentPrintPage event handler
            printDocument.PrintPage += new PrintPageEventHandler(OnPrintDocumentPrintPage);

            return printDocument;
		}

        // Process to print a document
		public static void OnPrintDocumentPrintPage(object sender, PrintPageEventArgs e) {
			if (MainForm.Instance.Canvas == null) return;

			// Counts from 1 on the first page since the counter starts at zero.
			PrintPageNumber++;

            string caption = "Page" + PrintPageNumber + 
                (MainForm.Instance.Canvas.IsUntitled ? "" : " - " + MainForm.Instance.Canvas.Filename);

			// The footer rule and caption sit 60 and 55 units above the page bottom, outside the
			// usual margin area.
			e.Graphics.DrawLine(Pens.Black, 35, e.PageBounds.Height - 60,
				e.PageBounds.Width - 35,    e.PageBounds.Height - 60);

			// libgdiplus places a printer's text in points instead of hundredths of an inch, which
			// pushes the caption off the page, so it is filled as a path of the same 7 point font.
			using (Font font = new Font("Arial", 7))
			using (GraphicsPath captionPath = new GraphicsPath())
			{
				captionPath.AddString(caption, font.FontFamily, (int)FontStyle.Regular, 7 * 100f / 72,
					new Point(35, e.PageBounds.Height - 55), StringFormat.GenericDefault);
				e.Graphics.FillPath(Brushes.Black, captionPath);
			}

			int width = Model.Width;
			int height = Model.Height;

			if(Setting.Instance.Stretch)
			{
				// Shrinks to the margin width keeping aspect ratio, then checks height again.
				// Example: 1000x500 into 800x600 gives 800x400.
				if (width > e.MarginBounds.Width)
				{
					height = e.MarginBounds.Width * height / width;
					width = e.MarginBounds.Width;
				}

				if (height > e.MarginBounds.Height)
				{
					width = e.MarginBounds.Height * width / height;
					height = e.MarginBounds.Height;
				}

				// Centred on the whole page, not on the margin box.
				Rectangle imageRectangle = new Rectangle(
					e.PageBounds.Width / 2 - width / 2, e.PageBounds.Height / 2 - height / 2, width, height);

				e.Graphics.DrawImage(Model, imageRectangle);

				// Fitting always yields a single page, so the counter resets for the next job.
				PrintPageNumber = 0;
				e.HasMorePages   = false;
				return;
			}
			else
			{
				// The index of the last page, counted from 0. Example: 2500/1000 gives 2, and
				// 2000/1000 gives 1, so an exact multiple asks for no empty last tile.
				if (MaxPageHeight == 0) MaxPageHeight = Convert.ToInt32(Math.Ceiling((double)height / e.MarginBounds.Height)) - 1;
				if (MaxPageWidth == 0)  MaxPageWidth  = Convert.ToInt32(Math.Ceiling((double)width / e.MarginBounds.Width)) - 1;

                // What is left of the image past the tiles already printed, capped to one margin
                // box below.
                width  -= PrintedWidth;
                height -= PrintedHeight;

                if (width > e.MarginBounds.Width) width = e.MarginBounds.Width;
                if (height > e.MarginBounds.Height) height = e.MarginBounds.Height;

                Rectangle imageRectangle = new Rectangle(PrintedWidth, PrintedHeight, width, height);
                // Clone copies only the current tile region; its source rectangle must lie inside
                // Model.
                Bitmap tile = Model.Clone(imageRectangle, System.Drawing.Imaging.PixelFormat.Undefined);

                e.Graphics.DrawImage(tile, new Rectangle(e.MarginBounds.Left, e.MarginBounds.Top, width, height));
                tile.Dispose();

                // Pages go left to right across a row, then down to the next row; each branch
                // moves the offset by one margin box.
                if (NbPageHeight < MaxPageHeight)
                {
                    if (NbPageWidth < MaxPageWidth)
                    {
                        PrintedWidth += e.MarginBounds.Width;
                        NbPageWidth++;

                        e.HasMorePages = true;
                    }
                    else if (NbPageWidth == MaxPageWidth)
                    {
                        NbPageWidth = 0; PrintedWidth = 0;
                        NbPageHeight++; PrintedHeight += e.MarginBounds.Height;

                        e.HasMorePages = true;
                    }
                }
                else if (NbPageHeight == MaxPageHeight)
                {
                    if (NbPageWidth < MaxPageWidth)
                    {
                        PrintedWidth += e.MarginBounds.Width;
                        NbPageWidth++;

                        e.HasMorePages = true;
                    }
                    else //All has been printed
                    {
                        // Resetting all cursors lets the same document be printed again from the
                        // first tile.
                        NbPageWidth = 0; NbPageHeight = 0;
                        MaxPageWidth = 0; MaxPageHeight = 0;
                        PrintedWidth = 0; PrintedHeight = 0; PrintPageNumber = 0;
                        e.HasMorePages = false;
                    }
                }
			}
		}

		/// <summary>
		/// Weights .3/.59/.11 mix red, green and blue into one luminance value copied to all three
		/// channels; alpha is kept.
		/// </summary>
		private static Bitmap Grayscale(Bitmap original) {
            //create a blank bitmap the same size as original
            Bitmap newBitmap = new Bitmap(original.Width, original.Height);

            //get a graphics object from the new image
            Graphics g = Graphics.FromImage(newBitmap);

            //create the grayscale ColorMatrix
            ColorMatrix colorMatrix = new ColorMatrix(
               new float[][]{
                    new float[] {.3f, .3f, .3f, 0, 0},
                    new float[] {.59f, .59f, .59f, 0, 0},
                    new float[] {.11f, .11f, .11f, 0, 0},
                    new float[] {0, 0, 0, 1, 0},
                    new float[] {0, 0, 0, 0, 1}
               });

            //create some image attributes
            ImageAttributes attributes = new ImageAttributes();

            //set the color matrix attribute
            attributes.SetColorMatrix(colorMatrix);

            //draw the original image on the new image
            //using the grayscale color matrix
            g.DrawImage(original, new Rectangle(0, 0, original.Width, original.Height),
               0, 0, original.Width, original.Height, GraphicsUnit.Pixel, attributes);

            //dispose the Graphics object
            g.Dispose();
            return newBitmap;
		}
	}
}
