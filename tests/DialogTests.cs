/*
 * Each test drives a dialog through the main window's menu. It first presses OK and checks the
 * result, then makes further edits, presses Cancel and checks that nothing moved. The handler is
 * queued with App.Answer before the click, because the click opens the dialog modally and returns
 * only after it closes; the handler then runs from inside the dialog's own message loop.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Tricotitricota;
using Tricotitricota.Controls;
using Tricotitricota.Dialogs;
using Tricotitricota.Settings;
using Xunit;

public class DialogTests
{
    [Fact]
    public void PropertiesOkWritesRoundAndInversedToTheChartAndCancelDoesNot()
    {
        using (MainForm form = App.Start(6, 4))
        {
            // A new chart starts with nothing to save, so the later checks show that OK alone
            // makes it dirty.
            Assert.False(App.Item(form, "Enregistrer").Enabled);
            App.Answer<PropertyDialog>(dialog =>
            {
                App.Find<CheckBox>(dialog, "chkRound").Checked = true;
                App.Find<Button>(dialog, "btnOk").PerformClick();
            });
            App.Click(form, "Propriétés");
            Assert.True(form.Canvas.Round);
            Assert.False(form.Canvas.Inversed);
            Assert.True(form.Canvas.HasChanges);
            Assert.EndsWith("*", form.Text);
            Assert.True(App.Item(form, "Enregistrer").Enabled);

            App.Answer<PropertyDialog>(dialog =>
            {
                // The reopened dialog reads the values OK wrote, so Round is already ticked.
                Assert.True(App.Find<CheckBox>(dialog, "chkRound").Checked);
                App.Find<CheckBox>(dialog, "chkRound").Checked = false;
                App.Find<CheckBox>(dialog, "chkInversed").Checked = true;
                App.Find<Button>(dialog, "btnCancel").PerformClick();
            });
            App.Click(form, "Propriétés");
            // Cancel is not wired to Accept, so both flags keep their values from the first round.
            Assert.True(form.Canvas.Round);
            Assert.False(form.Canvas.Inversed);
        }
    }

    [Fact]
    public void PageSetupOkStoresTheSettingsThatPrintingReadsAndCancelDoesNot()
    {
        using (MainForm form = App.Start(6, 4))
        {
            App.Answer<PrintSettingDialog>(dialog =>
            {
                App.Find<CheckBox>(dialog, "chkLandscape").Checked = true;
                App.Find<CheckBox>(dialog, "chkGrayscale").Checked = true;
                App.Find<Button>(dialog, "btnOk").PerformClick();
            });
            App.Click(form, "Mise en page");
            Assert.True(Setting.Instance.Landscape);
            Assert.True(Setting.Instance.Grayscale);

            App.Answer<PrintSettingDialog>(dialog =>
            {
                App.Find<CheckBox>(dialog, "chkLandscape").Checked = false;
                App.Find<Button>(dialog, "btnCancel").PerformClick();
            });
            App.Click(form, "Mise en page");
            // Landscape stays ticked because Cancel did not store the unticked box.
            Assert.True(Setting.Instance.Landscape);
        }
    }

    [Fact]
    public void TheCalculatorConvertsBothWaysAndKeepsItsValues()
    {
        // Touching App runs its static constructor, which points XDG_CONFIG_HOME at the run's
        // temporary folder before the dialog reads any setting; the returned path is unused.
        App.File(""); // the run's own settings, not the user's
        CalculatorDialog dialog = new CalculatorDialog();
        dialog.Show();
        App.Find<NumericUpDown>(dialog, "nudSampleMesh").Value = 20;
        App.Find<NumericUpDown>(dialog, "nudSampleRank").Value = 30;
        App.Find<NumericUpDown>(dialog, "nudConvertMesh").Value = 10;
        App.Find<NumericUpDown>(dialog, "nudConvertRank").Value = 15;
        // The expected values fit a sample taken over 10 cm: 10 cm at 20 stitches per 10 cm gives
        // 20 stitches, and 15 cm at 30 rows per 10 cm gives 45 rows.
        Assert.Equal("20 mailles", App.Find<TextBox>(dialog, "tbxResultMesh").Text);
        Assert.Equal("45 rangs", App.Find<TextBox>(dialog, "tbxResultRank").Text);
        Assert.Equal("Largeur (en cm) :", App.Find<Label>(dialog, "lblConvertMesh").Text);

        App.Find<RadioButton>(dialog, "rdoModeWidthHeight").Checked = true;
        // In the reversed mode, 10 stitches give 10 × 10 / 20 = 5.0 cm and 15 rows give 15 × 10 /
        // 30 = 5.0 cm; ToString makes the decimal separator follow the current culture.
        Assert.Equal("largeur " + 5.0.ToString("0.0") + " cm", App.Find<TextBox>(dialog, "tbxResultMesh").Text);
        Assert.Equal("hauteur " + 5.0.ToString("0.0") + " cm", App.Find<TextBox>(dialog, "tbxResultRank").Text);
        Assert.Equal("Nombre de mailles :", App.Find<Label>(dialog, "lblConvertMesh").Text);
        dialog.Close();

        CalculatorDialog again = new CalculatorDialog();
        // This dialog is only constructed, never shown, so its mode and sample values come from
        // what the first one kept.
        Assert.True(App.Find<RadioButton>(again, "rdoModeWidthHeight").Checked);
        Assert.Equal(30, App.Find<NumericUpDown>(again, "nudSampleRank").Value);
        again.Dispose();
    }

    [Fact]
    public void TheStitchEditorWritesLegendXmlOnOkOnlyAndThePaletteReloads()
    {
        // The editor writes the real legend.xml beside the program, so its text is saved here and
        // written back in the finally block.
        string legend = Path.Combine(Application.StartupPath, "Symbols", "legend.xml");
        string original = File.ReadAllText(legend);
        try
        {
            using (MainForm form = App.Start(6, 4))
            {
                App.Answer<LegendDialog>(dialog =>
                {
                    TreeView tree = App.Find<TreeView>(dialog, "trvLegend");
                    // Single fails unless exactly one node under the first folder bears this
                    // title, and the next line requires the stock legend to give Jeté no outside
                    // text.
                    tree.SelectedNode = tree.Nodes[0].Nodes.Cast<TreeNode>().Single(node => node.Text == "Jeté");
                    Assert.Equal("", App.Find<TextBox>(dialog, "tbxOutside").Text);
                    App.Find<TextBox>(dialog, "tbxOutside").Text = "Jeter le fil.";
                    App.Find<Button>(dialog, "btnOk").PerformClick();
                });
                App.Click(form, "Editeur de mailles");
                Assert.Contains("outside=\"Jeter le fil.\"", File.ReadAllText(legend));
                // The palette's Legend for jete.png carries the new text, so the palette reloads
                // without a restart.
                Assert.Equal("Jeter le fil.", ((Legend)form.Legend["jete.png"]).Outside);

                string written = File.ReadAllText(legend);
                App.Answer<LegendDialog>(dialog =>
                {
                    TreeView tree = App.Find<TreeView>(dialog, "trvLegend");
                    tree.SelectedNode = tree.Nodes[0].Nodes[0];
                    App.Find<TextBox>(dialog, "tbxTitle").Text = "Autre";
                    App.Find<Button>(dialog, "btnCancel").PerformClick();
                });
                App.Click(form, "Editeur de mailles");
                // Cancel leaves the file exactly as OK last wrote it.
                Assert.Equal(written, File.ReadAllText(legend));
            }
        }
        finally
        {
            File.WriteAllText(legend, original);
        }
    }
}
