/*
 * These tests save chart selections as numbered motifs in a new folder and then lay a motif over
 * the canvas. The same form is used for the folder tree, the motif buttons and the chart.
 */
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Tricotitricota;
using Xunit;

public class MotifTests
{
    [Fact]
    public void DefineNumbersTheMotifsAndAClickOnOneTilesItOverTheSelection()
    {
        using (MainForm form = App.Start(12, 8))
        {
            TreeView folders = App.Find<TreeView>(form, "trvModels");
            folders.ContextMenuStrip.Items.Cast<ToolStripItem>().Single(item => item.Text == "Nouveau répertoire").PerformClick();
            // while the new folder's name is typed, a C goes to the name and paints no stitch
            MethodInfo key = typeof(Form).GetMethod("ProcessCmdKey", BindingFlags.NonPublic | BindingFlags.Instance);
            // MethodInfo.Invoke dispatches to the form's override. A false result with no change
            // on the chart means the key went to the folder name being typed.
            Assert.False((bool)key.Invoke(form, new object[] { new Message(), Keys.C }));
            Assert.False(form.Canvas.HasChanges);
            // The new folder is the last node, and its Tag holds the folder's path.
            folders.SelectedNode = folders.Nodes[folders.Nodes.Count - 1];
            string folder = folders.SelectedNode.Tag.ToString();
            try
            {
                App.Drag(form.Canvas, 1, 1, 2, 1);
                App.Palette(form, "endroit.png");
                // Each definition writes a .trico and a .png under the next number.
                App.Click(form, "Définir comme point");
                App.Click(form, "Définir comme point");
                Assert.True(File.Exists(Path.Combine(folder, "1.trico")) && File.Exists(Path.Combine(folder, "1.png")));
                Assert.True(File.Exists(Path.Combine(folder, "2.trico")) && File.Exists(Path.Combine(folder, "2.png")));

                File.Delete(Path.Combine(folder, "1.trico"));
                File.Delete(Path.Combine(folder, "1.png"));
                // Once 1 is deleted, the next definition refills 1 and the one after it takes 3,
                // so the lowest free number is used.
                App.Click(form, "Définir comme point");
                Assert.True(File.Exists(Path.Combine(folder, "1.trico")));
                App.Click(form, "Définir comme point");
                Assert.True(File.Exists(Path.Combine(folder, "3.trico")));
                Panel motifs = App.Find<Panel>(form, "pnlModels");
                Assert.Equal(3, motifs.Controls.Count);
                // The button text is the motif's size, 2 columns by 1 row.
                Assert.Equal("2x1", motifs.Controls[0].Text);

                App.Click(form.Canvas, 8, 4);
                ((Button)motifs.Controls[0]).PerformClick();
                // Row 4 is even, so the knit symbol shows its wrong side. A one-cell selection
                // gets a single copy.
                Assert.Equal("Maille endroit (envers)", App.SymbolAt(form.Canvas, 9, 4));
                Assert.Equal("", App.SymbolAt(form.Canvas, 10, 4));

                App.Drag(form.Canvas, 1, 6, 5, 6);
                ((Button)motifs.Controls[0]).PerformClick();
                // A five-cell selection is tiled within columns 1 to 5 of row 6, and column 6 and
                // row 5 stay empty.
                Assert.Equal("Maille endroit (envers)", App.SymbolAt(form.Canvas, 5, 6));
                Assert.Equal("", App.SymbolAt(form.Canvas, 6, 6));
                Assert.Equal("", App.SymbolAt(form.Canvas, 1, 5));
            }
            finally
            {
                // The folder and every motif file in it are deleted, pass or fail.
                Directory.Delete(folder, true);
            }
        }
    }
}
