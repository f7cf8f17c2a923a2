/*
 * These tests cover saving and reopening a chart file, exporting it as a PNG, writing the text
 * explanation, the context help, reading a file that lacks optional attributes, and keeping a
 * symbol file name that contains XML characters. Each test starts a form with App.Start at a given
 * number of columns and rows. It drives the canvas through the App helpers and then checks the
 * canvas, the form or the file that was written.
 */
using System.IO;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using Tricotitricota;
using Tricotitricota.Controls;
using Xunit;

public class FileTests
{
    [Fact]
    public void ASavedChartReopensWithItsSizePropertiesSymbolsAndColours()
    {
        string file = App.File("saved.trico");
        using (MainForm form = App.Start(12, 8))
        {
            // The one-stitch symbol over the two-cell selection is expected at column 2, and the
            // two-stitch cable clicked at column 5 is expected at column 6, so a symbol reads back
            // at the higher column of the cells it covers.
            App.Drag(form.Canvas, 1, 1, 2, 1);
            App.Palette(form, "endroit.png");
            App.Click(form.Canvas, 5, 3);
            App.Palette(form, "croise_droite.png");
            App.Paint(form, Color.Red);
            App.Click(form.Canvas, 9, 7);
            App.Paint(form, Color.Blue);
            // Round and Inversed are set only after painting, so the reopened chart can only have
            // them if the saved file stored both.
            form.Canvas.Round = true;
            form.Canvas.Inversed = true;
            form.Canvas.Serialize(file);
            // Saving also retitles the window: with "saved.trico" the title ends in "- saved", the
            // seven characters taken here.
            Assert.Equal("- saved", form.Text.Substring(form.Text.Length - 7));

            // After this reopen the canvas is read again from form.Canvas, so the checks below see
            // whatever canvas the form holds after loading.
            form.ProcessParameters(null, new[] { file });
            Canvas canvas = form.Canvas;

            Assert.Equal(file, canvas.Filename);
            Assert.Equal(12, canvas.Cols);
            Assert.Equal(8, canvas.Rows);
            Assert.True(canvas.Round);
            Assert.True(canvas.Inversed);
            Assert.Equal("Maille endroit (endroit)", App.SymbolAt(canvas, 2, 1));
            Assert.Equal("Croisement à droite (endroit)", App.SymbolAt(canvas, 6, 3));
            // Colours are compared through ToArgb because Color.Equals also compares whether the
            // colour is named, so Color.Red would not equal the same value read back as plain
            // ARGB.
            Assert.Equal(Color.Red.ToArgb(), App.ColorAt(canvas, 6, 3).ToArgb());
            Assert.Equal(Color.Blue.ToArgb(), App.ColorAt(canvas, 9, 7).ToArgb());
            // Both sides are sorted, so only the set counts: the two painted colours plus white,
            // the colour of unpainted stitches.
            Assert.Equal(new[] { Color.Blue, Color.Red, Color.White }.Select(c => c.ToArgb()).OrderBy(c => c),
                canvas.Colors.Select(c => c.ToArgb()).OrderBy(c => c));
            Assert.Equal(3, App.Find<ComboBox>(form, "cbxColor").Items.Count);
        }
    }

    [Fact]
    public void ThePngExportShowsTheGridItsColoursAndALabelStrip()
    {
        string file = App.File("export.png");
        using (MainForm form = App.Start(12, 8))
        {
            App.Click(form.Canvas, 1, 1);
            App.Paint(form, Color.Red);
            // The zoom is changed before the export, yet the bitmap below still measures 20 pixels
            // a cell, so the export does not follow the zoom.
            App.Click(form, "Zoom 50%");
            form.Canvas.ToBitmap().Save(file, System.Drawing.Imaging.ImageFormat.Png);
        }

        using (Bitmap image = new Bitmap(file))
        {
            // A 12 x 8 chart gives 13 x 9 cells of 20 pixels, one extra column and one extra row
            // beyond the grid.
            Assert.Equal(new Size(13 * 20, 9 * 20), image.Size);
            // Stitch 1 of row 1 is drawn at the centre of the 12th cell across and the 8th cell
            // down, the bottom right of the grid, with the extra column and row beyond it.
            Assert.Equal(Color.Red.ToArgb(), image.GetPixel(11 * 20 + 10, 7 * 20 + 10).ToArgb());
            Assert.Equal(Color.White.ToArgb(), image.GetPixel(10 * 20 + 10, 7 * 20 + 10).ToArgb());
        }
    }

    [Fact]
    public void TheExplanationFollowsRowParityInversedAndRound()
    {
        using (MainForm form = App.Start(6, 4))
        {
            // Column 1 gets the knit symbol in rows 1 and 2, and column 2 of row 1 gets the slip
            // stitch, so the even row tests the wrong side.
            App.Drag(form.Canvas, 1, 1, 1, 2);
            App.Palette(form, "endroit.png");
            App.Click(form.Canvas, 2, 1);
            App.Palette(form, "glisse.png");

            // Each entry is "rows x stitches : title". An indented instruction and a blank line
            // follow only when that side has one, so the slip stitch on the right side prints its
            // bare title.
            Assert.Equal(
                "1rg. x 1m. : Maille endroit (endroit)\n    Tricoter la maille à l'endroit.\n\n" +
                "1rg. x 2m. : Maille glissée\n" +
                "2rg. x 1m. : Maille endroit (envers)\n    Tricoter la maille à l'envers.\n\n", Explain(form.Canvas));

            // Inversed swaps the sides, so row 1 is now the wrong side and row 2 the right side.
            form.Canvas.Inversed = true;
            Assert.Equal(
                "1rg. x 1m. : Maille endroit (envers)\n    Tricoter la maille à l'envers.\n\n" +
                "1rg. x 2m. : Maille glissée (envers)\n    Glisser la maille sans la tricoter, fil devant l'ouvrage.\n\n" +
                "2rg. x 1m. : Maille endroit (endroit)\n    Tricoter la maille à l'endroit.\n\n", Explain(form.Canvas));

            // With Round on, and Inversed still on, both rows read as the right side, so Round
            // takes precedence over row parity and Inversed.
            form.Canvas.Round = true;
            Assert.Equal(
                "1rg. x 1m. : Maille endroit (endroit)\n    Tricoter la maille à l'endroit.\n\n" +
                "1rg. x 2m. : Maille glissée\n" +
                "2rg. x 1m. : Maille endroit (endroit)\n    Tricoter la maille à l'endroit.\n\n", Explain(form.Canvas));
        }
    }

    /// <summary>
    /// Every call writes to the same path and reads it back, so each result replaces the one
    /// before.
    /// </summary>
    static string Explain(Canvas canvas)
    {
        string file = App.File("explain.txt");
        canvas.Explain(file);
        return File.ReadAllText(file);
    }

    [Fact]
    public void HelpNamesTheClickedSymbolAndItsInstructionForTheRowsSide()
    {
        using (MainForm form = App.Start(6, 4))
        {
            App.Click(form.Canvas, 3, 2);
            App.Palette(form, "envers.png");
            App.Click(form.Canvas, 3, 2);

            Assert.True(App.Item(form, "Aide contextuelle").Enabled);
            // Row 2 is a wrong-side row, so the purl symbol gets its "(envers)" title and the
            // instruction to knit.
            Assert.Equal("Maille envers (envers)", form.Canvas.HelpTitle);
            Assert.Equal("Tricoter la maille à l'endroit.", form.Canvas.HelpContent);

            App.Click(form.Canvas, 4, 2);
            // Clicking an empty stitch clears the title.
            Assert.Equal("", form.Canvas.HelpTitle);

            // the cable has no wrong-side instruction
            App.Click(form.Canvas, 5, 4);
            App.Palette(form, "croise_droite.png");
            App.Click(form.Canvas, 5, 4);
            Assert.Equal("Croisement à droite", form.Canvas.HelpTitle);
            Assert.Equal("", form.Canvas.HelpContent);

            // a click on the strip of numbers selects no stitch, and the help shows nothing
            App.Mouse(form.Canvas, "OnMouseDown", new Point(6 * 20 + 5, 10));
            App.Mouse(form.Canvas, "OnMouseUp", new Point(6 * 20 + 5, 10));
            App.Click(form, "Aide contextuelle");
            Assert.Equal("", form.Canvas.HelpTitle);
        }
    }

    [Fact]
    public void AChartOpensWithoutItsOptionalAttributesAndWithoutAMissingSymbolImage()
    {
        // With Cols 5 and Rows 3, Mesh X=4 Y=2 is read back at SymbolAt(1,1) and X=3 Y=2 at
        // SymbolAt(2,1), so the stored coordinates count from zero from the opposite corner.
        string file = App.File("partial.trico");
        File.WriteAllText(file,
            "<Canvas Cols=\"5\" Rows=\"3\">\n" +
            "  <Mesh X=\"4\" Y=\"2\" Symbol=\"absent.png\" Color=\"" + Color.Red.ToArgb() + "\" />\n" +
            "  <Mesh X=\"3\" Y=\"2\" Symbol=\"envers.png\" />\n" +
            "</Canvas>");
        using (MainForm form = App.Start(12, 8))
        {
            form.ProcessParameters(null, new[] { file });
            Canvas canvas = form.Canvas;

            Assert.Equal(file, canvas.Filename);
            // Round and Inversed are absent from the file and read back as false.
            Assert.False(canvas.Round);
            Assert.False(canvas.Inversed);
            // The image named by the stitch does not exist, so the stitch loads with no symbol but
            // keeps its red colour.
            Assert.Equal("", App.SymbolAt(canvas, 1, 1));
            Assert.Equal(Color.Red.ToArgb(), App.ColorAt(canvas, 1, 1).ToArgb());
            Assert.Equal("Maille envers (endroit)", App.SymbolAt(canvas, 2, 1));
            // A stitch without a Color attribute gets white.
            Assert.Equal(Color.White.ToArgb(), App.ColorAt(canvas, 2, 1).ToArgb());
        }
    }

    [Fact]
    public void ASymbolFileNameWithXmlCharactersSavesAndReopens()
    {
        string symbol = Path.Combine(Application.StartupPath, "Symbols", "a&b'.png");
        File.Copy(Path.Combine(Application.StartupPath, "Symbols", "endroit.png"), symbol, true);
        string file = App.File("escaped.trico");
        try
        {
            using (MainForm form = App.Start(6, 4))
            {
                App.Click(form.Canvas, 1, 1);
                form.Canvas.ChangeSymbol("Symbols\\a&b'.png", true);
                form.Canvas.Serialize(file);

                form.ProcessParameters(null, new[] { file });
                // Saving a second time after the reopen shows that the name survived loading. The
                // stored attribute keeps only the file name, escaped as &amp; and &apos;.
                form.Canvas.Serialize(file);
                Assert.Contains("Symbol=\"a&amp;b&apos;.png\"", File.ReadAllText(file));
            }
        }
        finally
        {
            // This removes the copied image from the Symbols folder even when an assertion fails.
            File.Delete(symbol);
        }
    }
}
