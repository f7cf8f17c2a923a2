using System.Linq;
using System.Drawing;
using System.Drawing.Printing;
using Tricotitricota;
using Tricotitricota.Managers;
using Tricotitricota.Settings;
using Xunit;

public class PrintTests
{
    // an A4 page with its margins, as the printer of this machine gives them
    static readonly Rectangle Page = new Rectangle(0, 0, 827, 1169);
    static readonly Rectangle Margin = new Rectangle(100, 100, 627, 969);
    // a Letter page, whose margin box is as high as a chart of 44 rows with its numbers
    static readonly Rectangle LetterPage = new Rectangle(0, 0, 850, 1100);
    static readonly Rectangle LetterMargin = new Rectangle(100, 100, 650, 900);

    static Bitmap PrintPage(out bool more)
    {
        return PrintPage(out more, Page, Margin);
    }

    static Bitmap PrintPage(out bool more, Rectangle paper, Rectangle margin)
    {
        Bitmap page = new Bitmap(paper.Width, paper.Height);
        using (Graphics graphics = Graphics.FromImage(page))
        {
            graphics.Clear(Color.White);
            PrintPageEventArgs e = new PrintPageEventArgs(graphics, margin, paper, null);
            PrintingManager.OnPrintDocumentPrintPage(null, e);
            more = e.HasMorePages;
        }
        return page;
    }

    [Fact]
    public void AtFullSizeTheChartIsTiledOverPagesLeftToRightThenDown()
    {
        using (MainForm form = App.Start(60, 60))
        {
            App.Click(form.Canvas, 1, 1);
            App.Paint(form, Color.Red);
            PrintingManager.CreatePrintDocument();

            bool more = true;
            int pages = 0;
            Bitmap last = null;
            while (more)
            {
                last = PrintPage(out more);
                pages++;
            }

            // 1220 pixels a side: two tiles across and two down
            Assert.Equal(4, pages);
            Assert.Equal(Color.Red.ToArgb(), last.GetPixel(Margin.Left + 59 * 20 + 10 - 627, Margin.Top + 59 * 20 + 10 - 969).ToArgb());
            Assert.True(Enumerable.Range(35, 60).Any(x => last.GetPixel(x, Page.Height - 50).GetBrightness() < 0.5), "no footer");
            Assert.Equal(0, PrintingManager.PrintPageNumber);
            Assert.Equal(0, PrintingManager.PrintedWidth + PrintingManager.PrintedHeight + PrintingManager.NbPageWidth + PrintingManager.NbPageHeight);
        }

        // a chart exactly as high as the margin box takes one page, and no empty second one
        using (MainForm form = App.Start(12, 44))
        {
            PrintingManager.CreatePrintDocument();
            bool more;
            PrintPage(out more, LetterPage, LetterMargin);
            Assert.False(more);
        }
    }

    [Fact]
    public void StretchedTheChartFitsOnePageCentred()
    {
        using (MainForm form = App.Start(60, 30))
        {
            App.Click(form, "Tout sélectionner");
            App.Paint(form, Color.Red);
            Setting.Instance.Stretch = true;
            PrintingManager.CreatePrintDocument();

            bool more;
            Bitmap page = PrintPage(out more);

            Assert.False(more);
            Assert.Equal(0, PrintingManager.PrintPageNumber);
            // 1220 x 620 shrinks to 627 x 318 around the page's centre
            Assert.Equal(Color.Red.ToArgb(), page.GetPixel(827 / 2 - 300, 1169 / 2 - 150).ToArgb());
            Assert.Equal(Color.White.ToArgb(), page.GetPixel(827 / 2, 1169 / 2 - 170).ToArgb());
        }
    }

    [Fact]
    public void LandscapeTurnsTheChartAndGrayscaleDropsItsColours()
    {
        using (MainForm form = App.Start(60, 20))
        {
            App.Click(form.Canvas, 1, 1);
            App.Paint(form, Color.Red);
            Setting.Instance.Landscape = true;
            Setting.Instance.Grayscale = true;
            PrintingManager.CreatePrintDocument();

            Assert.Equal(new Size(21 * 20, 61 * 20), PrintingManager.Model.Size);
            // turned a quarter clockwise, stitch 1 of row 1 is now at the bottom left
            Color cell = PrintingManager.Model.GetPixel(30, 59 * 20 + 10);
            Assert.Equal(cell.R, cell.G);
            Assert.Equal(cell.G, cell.B);
            Assert.True(cell.R < 200);
        }
    }
}
