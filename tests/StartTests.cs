/*
 * Starting the form loads the symbol palette and its folder tree, then builds a chart at the size
 * answered in the new-chart dialog and places it in the main panel.
 */
using System.IO;
using System.Windows.Forms;
using Tricotitricota;
using Tricotitricota.Controls;
using Xunit;

public class StartTests
{
    [Fact]
    public void StartLoadsThePaletteThenMakesTheChartOfTheNewChartDialog()
    {
        using (MainForm form = App.Start(12, 8))
        {
            Legend cable = (Legend)form.Legend["croise_droite.png"];
            // The legend is keyed by image file name and has six entries.
            Assert.Equal(6, form.Legend.Count);
            Assert.Equal("Croisement à droite", cable.Title);
            // The cable is two stitches wide, so its image is 40 x 20 at 20 pixels a stitch.
            Assert.Equal(new System.Drawing.Size(40, 20), cable.Size);

            TreeView folders = App.Find<TreeView>(form, "trvMesh");
            Assert.Equal("Diminutions et croisements", folders.Nodes[0].Text);
            Assert.Equal("Mailles de base", folders.Nodes[1].Text);

            Assert.Equal(12, form.Canvas.Cols);
            Assert.Equal(8, form.Canvas.Rows);
            Assert.Same(form.Canvas, App.Find<Panel>(form, "panel").Controls[0]);
            Assert.Equal("Grille [12m. x 8rg.]", App.Status(form, "tslSelection"));
        }
    }
}
