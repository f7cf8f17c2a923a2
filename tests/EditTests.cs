/*
 * Tests editing on a 12 by 8 chart through the App helpers, which address cells in the chart's
 * numbering. Stitches count from the right edge and rows from the bottom, so stitch 1 of row 1 is
 * the bottom right cell. A click or drag selects cells, then a palette symbol, a colour or a menu
 * command acts on them, and SymbolAt and ColorAt read the result back. The titles show that, with
 * default properties, odd rows read as right side (endroit) and even rows as wrong side (envers).
 */
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using Tricotitricota;
using Tricotitricota.Controls;
using Tricotitricota.Dialogs;
using Tricotitricota.Drawing;
using Xunit;

public class EditTests
{
    [Fact]
    public void PaletteSymbolCoversTheSelectionAndATwoStitchSymbolTwoCells()
    {
        using (MainForm form = App.Start(12, 8))
        {
            Canvas canvas = form.Canvas;
            // This selects stitches 2 to 4 of rows 1 and 2, and the purl symbol fills all six
            // cells.
            App.Drag(canvas, 2, 1, 4, 2);
            App.Palette(form, "envers.png");
            App.Click(canvas, 8, 5);
            App.Palette(form, "croise_droite.png");

            Assert.EndsWith("*", form.Text);
            Assert.Equal("Maille envers (endroit)", App.SymbolAt(canvas, 2, 1));
            Assert.Equal("Maille envers (envers)", App.SymbolAt(canvas, 4, 2));
            Assert.Equal("", App.SymbolAt(canvas, 5, 1));
            // The cable placed at stitch 8 also takes stitch 9, the cell to its left in this
            // numbering, while stitches 7 and 10 stay empty.
            Assert.Equal("Croisement à droite (endroit)", App.SymbolAt(canvas, 8, 5));
            Assert.Equal("Croisement à droite (endroit)", App.SymbolAt(canvas, 9, 5));
            Assert.Equal("", App.SymbolAt(canvas, 7, 5));
            Assert.Equal("", App.SymbolAt(canvas, 10, 5));
        }
    }

    [Fact]
    public void ColourPaintsTheSelectionAndDeleteErasesSymbolAndColour()
    {
        using (MainForm form = App.Start(12, 8))
        {
            Canvas canvas = form.Canvas;
            App.Drag(canvas, 1, 1, 3, 1);
            App.Palette(form, "endroit.png");
            // Red lands on all three selected cells of row 1; the single cell 6,6 then receives
            // blue.
            App.Paint(form, Color.Red);
            App.Click(canvas, 6, 6);
            App.Paint(form, Color.Blue);

            App.Click(canvas, 2, 1);
            App.Click(form, "Supprimer");
            App.Click(canvas, 6, 6);
            App.Click(form, "Supprimer");

            // Deleting stitch 2 erased its symbol and colour but spared its neighbours, and
            // deleting the colour-only cell 6,6 reset it to white.
            Assert.Equal(Color.Red.ToArgb(), App.ColorAt(canvas, 1, 1).ToArgb());
            Assert.Equal(Color.Red.ToArgb(), App.ColorAt(canvas, 3, 1).ToArgb());
            Assert.Equal("Maille endroit (endroit)", App.SymbolAt(canvas, 3, 1));
            Assert.Equal(Color.White.ToArgb(), App.ColorAt(canvas, 2, 1).ToArgb());
            Assert.Equal("", App.SymbolAt(canvas, 2, 1));
            Assert.Equal(Color.White.ToArgb(), App.ColorAt(canvas, 6, 6).ToArgb());
        }
    }

    [Fact]
    public void MovesSelectAllNoneAndGotoUseTheChartsNumbering()
    {
        using (MainForm form = App.Start(12, 8))
        {
            Canvas canvas = form.Canvas;
            decimal maximum = 0;
            App.Answer<GotoDialog>(dialog =>
            {
                // The maximum is captured inside the handler while the dialog is up and compared
                // afterwards; it equals the 12 columns.
                maximum = App.Find<NumericUpDown>(dialog, "nudMesh").Maximum;
                App.Find<NumericUpDown>(dialog, "nudMesh").Value = 5;
                App.Find<NumericUpDown>(dialog, "nudRank").Value = 4;
                App.Find<Button>(dialog, "btnOk").PerformClick();
            });
            App.Click(form, "Aller à...");
            Assert.Equal(12, maximum);
            Assert.Equal("Maille 5, Rang 4", App.Status(form, "tslCoords"));

            canvas.MoveLeft();
            // MoveLeft raises the stitch number from 5 to 6 because stitches count from the right,
            // and MoveDown lowers the row from 4 to 3.
            canvas.MoveDown();
            Assert.Equal("Maille 6, Rang 3", App.Status(form, "tslCoords"));
            App.Click(form, "Aller à la dernière maille");
            Assert.Equal("Maille 12, Rang 8", App.Status(form, "tslCoords"));
            App.Click(form, "Aller à la première maille");
            Assert.Equal("Maille 1, Rang 1", App.Status(form, "tslCoords"));

            App.Click(form, "Tout sélectionner");
            Assert.Equal("Sélection [12m. x 8rg.]", App.Status(form, "tslCoords"));
            App.Palette(form, "endroit.png");
            // Select all followed by knit fills the chart; after deselecting, the purl symbol
            // changes neither corner.
            App.Click(form, "Tout désélectionner");
            App.Palette(form, "envers.png");
            Assert.Equal("Maille endroit (envers)", App.SymbolAt(canvas, 12, 8));
            Assert.Equal("Maille endroit (endroit)", App.SymbolAt(canvas, 1, 1));
        }
    }

    [Fact]
    public void CutCopyAndPasteGoThroughTheTemporaryMotif()
    {
        using (MainForm form = App.Start(12, 8))
        {
            Canvas canvas = form.Canvas;
            App.Drag(canvas, 1, 1, 2, 2);
            App.Palette(form, "envers.png");
            App.Paint(form, Color.Red);
            App.Click(form, "Copier");
            // Copy writes the temporary motif ~temp.trico into the program's folder.
            Assert.True(File.Exists(Path.Combine(Application.StartupPath, "~temp.trico")));

            App.Click(canvas, 6, 4);
            // Pasting at 6,4 puts the copied block's stitch 1, row 1 there. Source 2,2 lands on
            // 7,5, whose title follows row 5, and 8,5 stays empty because the block is two
            // stitches wide.
            App.Click(form, "Coller");
            Assert.Equal("Maille envers (endroit)", App.SymbolAt(canvas, 7, 5));
            Assert.Equal(Color.Red.ToArgb(), App.ColorAt(canvas, 6, 4).ToArgb());
            Assert.Equal("", App.SymbolAt(canvas, 8, 5));

            App.Drag(canvas, 1, 1, 2, 2);
            App.Click(form, "Couper");
            Assert.Equal("", App.SymbolAt(canvas, 1, 1));
            Assert.Equal(Color.White.ToArgb(), App.ColorAt(canvas, 2, 2).ToArgb());
            App.Click(canvas, 10, 6);
            App.Click(form, "Coller");
            // Source 2,1 shifted by 9 stitches and 5 rows lands on 11,6, a wrong-side row.
            Assert.Equal("Maille envers (envers)", App.SymbolAt(canvas, 11, 6));

            // a cut through a cable is refused, and erases nothing
            App.Click(canvas, 9, 3);
            App.Palette(form, "croise_droite.png");
            // The cable covers stitches 9 and 10, so selecting only 9 makes the cut split it.
            App.Click(canvas, 9, 3);
            // Queued before the cut, this closes the message box the cut shows; a plain Form
            // matches any modal window.
            App.Answer<Form>(box => box.Close());
            App.Click(form, "Couper");
            Assert.Equal("Croisement à droite (endroit)", App.SymbolAt(canvas, 10, 3));
        }
    }

    [Fact]
    public void ZoomStepsAsZoomInAndZoomOutTakeThem()
    {
        using (MainForm form = App.Start(12, 8))
        {
            App.Click(form, "Zoom +");
            Assert.Equal(2, Parameters.Scale);
            // At scale 2 the width is 12 × 40 + 80 = 560 pixels, and 2 is the top step, so Zoom +
            // turns disabled.
            Assert.Equal(12 * 40 + 80, form.Canvas.Width);
            Assert.False(App.Item(form, "Zoom +").Enabled);

            double[] steps = { 1, 0.75, 0.5, 0.25 };
            foreach (double step in steps)
            {
                // Each Zoom - takes the next lower step, 2 to 1, 0.75, 0.5 and 0.25, after which
                // Zoom - turns disabled.
                App.Click(form, "Zoom -");
                Assert.Equal(step, Parameters.Scale);
            }
            Assert.Equal("Zoom 25%", App.Status(form, "tslScale"));
            Assert.False(App.Item(form, "Zoom -").Enabled);

            App.Click(form, "Zoom +");
            App.Click(form, "Zoom +");
            App.Click(form, "Zoom +");
            // Three Zoom + climb from 0.25 to 0.5, 0.75 and 1, and Zoom 200% then jumps straight
            // to 2.
            Assert.Equal(1, Parameters.Scale);
            App.Click(form, "Zoom 200%");
            Assert.Equal(2, Parameters.Scale);
        }
    }

    [Fact]
    public void AClickOrADragInAnyDirectionSelectsTheCellsUnderThePointer()
    {
        using (MainForm form = App.Start(12, 8))
        {
            Canvas canvas = form.Canvas;
            // inside stitch 10 of the top row, off its centre
            App.Mouse(canvas, "OnMouseDown", new Point(45, 3));
            App.Mouse(canvas, "OnMouseUp", new Point(45, 3));
            Assert.Equal("Maille 10, Rang 8", App.Status(form, "tslCoords"));
            // A cancelled dialog must hand the focus back, so the next click leaves the grid
            // focused.
            App.Answer<GotoDialog>(dialog => App.Find<Button>(dialog, "btnCancel").PerformClick());
            App.Click(form, "Aller à...");
            App.Click(canvas, 1, 1);
            Assert.True(canvas.Focused, "the keys do not reach the grid after a dialog");

            App.Drag(canvas, 4, 3, 2, 1);
            // A drag from 4,3 toward the right and down to 2,1 still selects the 3 by 3 block
            // between its corners.
            Assert.Equal("Sélection [3m. x 3rg.]", App.Status(form, "tslCoords"));
            App.Palette(form, "endroit.png");
            App.Drag(canvas, 6, 1, 8, 3);
            App.Palette(form, "envers.png");

            Assert.Equal("Maille endroit (endroit)", App.SymbolAt(canvas, 4, 3));
            Assert.Equal("Maille endroit (endroit)", App.SymbolAt(canvas, 2, 1));
            Assert.Equal("Maille envers (endroit)", App.SymbolAt(canvas, 8, 1));
            Assert.Equal("Maille envers (endroit)", App.SymbolAt(canvas, 6, 3));
            Assert.Equal("", App.SymbolAt(canvas, 5, 2));
        }
    }

    [Fact]
    public void ATwoStitchSymbolIsErasedWholeFromEitherOfItsCells()
    {
        using (MainForm form = App.Start(12, 8))
        {
            Canvas canvas = form.Canvas;
            App.Click(canvas, 1, 1);
            App.Palette(form, "croise_droite.png");
            App.Click(canvas, 2, 1);
            App.Click(form, "Supprimer");
            // Deleting from the cable's second cell, stitch 2, also cleared stitch 1 where the
            // cable was placed.
            Assert.Equal("", App.SymbolAt(canvas, 1, 1));

            App.Click(canvas, 5, 2);
            App.Palette(form, "croise_droite.png");
            App.Click(canvas, 6, 2);
            App.Palette(form, "endroit.png");
            Assert.Equal("", App.SymbolAt(canvas, 5, 2));
            // Knit put on stitch 6 removed the whole cable, so stitch 5 is empty as well.
            Assert.Equal("Maille endroit (envers)", App.SymbolAt(canvas, 6, 2));

            // at the left edge the symbol has no room for its second stitch
            App.Click(canvas, 12, 3);
            App.Palette(form, "croise_droite.png");
            Assert.Equal("Croisement à droite (endroit)", App.SymbolAt(canvas, 12, 3));
            // At stitch 12 the cable is still placed, and stitch 11 to its right stays empty.
            Assert.Equal("", App.SymbolAt(canvas, 11, 3));
        }
    }
}
