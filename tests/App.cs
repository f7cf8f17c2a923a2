using System;
using System.IO;
using System.Linq;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Tricotitricota;
using Tricotitricota.Controls;
using Tricotitricota.Dialogs;
using Tricotitricota.Drawing;
using Tricotitricota.Settings;
using Xunit;

[assembly: CollectionBehavior(CollectionBehavior.CollectionPerAssembly)]

/// <summary>
/// Drives the program as a user does: its window, menus, palette, dialogs and mouse.
/// </summary>
static class App
{
    public static readonly string Temp = Path.Combine(Path.GetTempPath(), "tricot-tests-" + Guid.NewGuid().ToString("N"));

    static App()
    {
        // the settings of the runs stay apart from the user's own
        Directory.CreateDirectory(Temp);
        Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(Temp, "config"));
    }

    public static string File(string name)
    {
        return Path.Combine(Temp, name);
    }

    /// <summary>
    /// Starts the main window; at its start it asks for a new chart of the given size.
    /// </summary>
    public static MainForm Start(int cols = 12, int rows = 8)
    {
        // each test starts as a first start, on the defaults, whatever ran before it
        System.IO.File.Delete(Path.Combine(Temp, "config", "Tricotitricota", "settings.xml"));
        Reload();
        AnswerNewChart(cols, rows);
        MainForm form = new MainForm();
        form.Show();
        Application.DoEvents();
        return form;
    }

    /// <summary>
    /// Forgets the settings read so far, so that the next use reads the settings file again.
    /// </summary>
    public static Setting Reload()
    {
        typeof(Setting).GetField("instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
        return Setting.Instance;
    }

    public static void AnswerNewChart(int cols, int rows)
    {
        Answer<NewCanvasDialog>(dialog =>
        {
            Find<NumericUpDown>(dialog, "nudCols").Value = cols;
            Find<NumericUpDown>(dialog, "nudRows").Value = rows;
            Find<Button>(dialog, "btnOk").PerformClick();
        });
    }

    /// <summary>
    /// Runs the action on the next modal dialog of type T (Form for a message box), from inside
    /// its message loop.
    /// </summary>
    public static void Answer<T>(Action<T> action) where T : Form
    {
        Timer timer = new Timer();
        timer.Interval = 50;
        timer.Tick += (sender, e) =>
        {
            T dialog = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible && f.Modal);
            if (dialog != null)
            {
                timer.Dispose();
                action(dialog);
            }
        };
        timer.Start();
    }

    public static T Find<T>(Control parent, string name) where T : Control
    {
        return (T)parent.Controls.Find(name, true).Single();
    }

    /// <summary>
    /// Clicks a menu or tool bar item by its text.
    /// </summary>
    public static void Click(Form form, string text)
    {
        ToolStripItem item = Item(form, text);
        Assert.True(item.Enabled, text + " is disabled");
        item.PerformClick();
        Application.DoEvents();
    }

    public static ToolStripItem Item(Form form, string text)
    {
        return form.Controls.OfType<ToolStrip>().SelectMany(strip => Items(strip.Items))
            .First(i => i.Text.Replace("&", "") == text);
    }

    static ToolStripItem[] Items(ToolStripItemCollection items)
    {
        return items.Cast<ToolStripItem>()
            .SelectMany(i => new[] { i }.Concat(i is ToolStripDropDownItem ? Items(((ToolStripDropDownItem)i).DropDownItems) : new ToolStripItem[0]))
            .ToArray();
    }

    public static string Status(Form form, string name)
    {
        return form.Controls.OfType<StatusStrip>().Single().Items[name].Text;
    }

    /// <summary>
    /// Clicks the palette's symbol, after opening its folder.
    /// </summary>
    public static void Palette(MainForm form, string file)
    {
        Legend legend = (Legend)form.Legend[file];
        TreeView tree = Find<TreeView>(form, "trvMesh");
        tree.SelectedNode = tree.Nodes.Cast<TreeNode>().First(node => node.Text == FolderOf(file));
        legend.PerformClick();
    }

    /// <summary>
    /// Picks a colour and applies it to the selection with "Définir".
    /// </summary>
    public static void Paint(MainForm form, Color color)
    {
        Find<PictureBox>(form, "pctCellColor").BackColor = color;
        Find<Button>(form, "btnApplyColor").PerformClick();
    }

    static string FolderOf(string file)
    {
        return file == "glisse.png" || file == "deux_ensemble.png" || file == "croise_droite.png" ? "Diminutions et croisements" : "Mailles de base";
    }

    /// <summary>
    /// Drags the mouse from a cell to another one, both in the chart's numbering (stitch, row).
    /// </summary>
    public static void Drag(Canvas canvas, int mesh1, int rank1, int mesh2, int rank2)
    {
        Mouse(canvas, "OnMouseDown", mesh1, rank1);
        Mouse(canvas, "OnMouseMove", mesh2, rank2);
        Mouse(canvas, "OnMouseUp", mesh2, rank2);
    }

    public static void Click(Canvas canvas, int mesh, int rank)
    {
        Mouse(canvas, "OnMouseDown", mesh, rank);
        Mouse(canvas, "OnMouseUp", mesh, rank);
    }

    static void Mouse(Canvas canvas, string name, int mesh, int rank)
    {
        Mouse(canvas, name, new Point((canvas.Cols - mesh) * Parameters.Padding + Parameters.Padding / 2,
            (canvas.Rows - rank) * Parameters.Padding + Parameters.Padding / 2));
    }

    /// <summary>
    /// Raises a mouse event of the left button at a pixel of the grid.
    /// </summary>
    public static void Mouse(Canvas canvas, string name, Point pixel)
    {
        typeof(Control).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance)
            .Invoke(canvas, new object[] { new MouseEventArgs(MouseButtons.Left, 1, pixel.X, pixel.Y, 0) });
    }

    /// <summary>
    /// The symbol's title at a cell, as the help shows it.
    /// </summary>
    public static string SymbolAt(Canvas canvas, int mesh, int rank)
    {
        canvas.Goto(mesh, rank);
        return canvas.HelpTitle;
    }

    /// <summary>
    /// The colour at a cell's centre, as the exported picture shows it.
    /// </summary>
    public static Color ColorAt(Canvas canvas, int mesh, int rank)
    {
        using (Bitmap image = canvas.ToBitmap())
        {
            return image.GetPixel((canvas.Cols - mesh) * 20 + 10, (canvas.Rows - rank) * 20 + 10);
        }
    }
}
