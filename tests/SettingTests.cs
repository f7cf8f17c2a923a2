/*
 * These tests check that settings are written to settings.xml under the user's ApplicationData
 * folder and read back through App.Reload. They also cover the recent-files list and its menu, and
 * the registration of the .trico extension at start.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;
using Tricotitricota;
using Tricotitricota.Settings;
using Xunit;

public class SettingTests
{
    static string File()
    {
        return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Tricotitricota", "settings.xml");
    }

    [Fact]
    public void SettingsSavedWhenTheWindowClosesAreReadBackAtTheNextStart()
    {
        using (MainForm form = App.Start(6, 4))
        {
            Setting.Instance.LastSymbol = "Symbols\\envers.png";
            Setting.Instance.CalcSampleMesh = 22.5m;
            App.Find<SplitContainer>(form, "splitcontainer").SplitterDistance = 300;
            // Closing the window writes the changed settings, including the splitter position,
            // which is stored as SidebarWidth.
            form.Close();
        }

        Setting setting = App.Reload();
        Assert.Equal("Symbols\\envers.png", setting.LastSymbol);
        Assert.Equal(22.5m, setting.CalcSampleMesh);
        Assert.Equal(300, setting.SidebarWidth);
    }

    [Fact]
    public void AnUnreadableSettingsFileGivesTheDefaults()
    {
        App.File(""); // the run's own settings, not the user's
        Directory.CreateDirectory(Path.GetDirectoryName(File()));
        // The file is cut short and holds a non-numeric value, so reading it fails and every
        // setting falls back to its default.
        System.IO.File.WriteAllText(File(), "<Setting><CalcSampleMesh>quinze");

        Setting setting = App.Reload();
        Assert.Equal(15, setting.CalcSampleMesh);
        Assert.True(setting.CalcModeMeshRank);
        Assert.Equal(280, setting.SidebarWidth);
        Assert.Empty(setting.PreviousDocuments);
    }

    [Fact]
    public void RecentFilesKeepTheLatestFifteenOnceEachAndOpenOrClear()
    {
        using (MainForm form = App.Start(6, 4))
        {
            string saved = App.File("recent.trico");
            form.Canvas.Serialize(saved);
            // Seventeen files plus "recent.trico" make 18 distinct paths. Only the newest 15 are
            // kept, most recent first.
            for (int i = 0; i < 17; i++)
            {
                form.AddNewReopenMenuItem(App.File(i + ".trico"));
            }
            // Adding "5.trico" again moves it to the front instead of adding a second entry.
            // "saved" then goes in front of it.
            form.AddNewReopenMenuItem(App.File("5.trico"));
            form.AddNewReopenMenuItem(saved);

            Assert.Equal(15, Setting.Instance.PreviousDocuments.Count);
            Assert.Equal(saved, Setting.Instance.PreviousDocuments[0]);
            Assert.Equal(App.File("5.trico"), Setting.Instance.PreviousDocuments[1]);
            Assert.Single(Setting.Instance.PreviousDocuments, App.File("5.trico"));

            // The answer for the new-chart dialog is set before the menu click that opens it.
            App.AnswerNewChart(3, 3);
            App.Click(form, "Nouveau point");
            Assert.Equal(3, form.Canvas.Cols);
            // A recent file's menu item is named by its full path, and clicking it reopens that
            // file.
            App.Click(form, saved);
            Assert.Equal(saved, form.Canvas.Filename);

            App.Click(form, "Vider la liste");
            Assert.Empty(Setting.Instance.PreviousDocuments);
            Assert.Empty(((ToolStripMenuItem)App.Item(form, "Fichiers récents")).DropDownItems);
        }
    }

    [Fact]
    public void StartRegistersTheTricoExtensionForTheProgram()
    {
        using (MainForm form = App.Start(6, 4))
        {
            // The default value of ".trico" names the class whose shell\open\command must run the
            // program with the file path quoted as "%1".
            using (RegistryKey extension = Registry.ClassesRoot.OpenSubKey(".trico"))
            using (RegistryKey command = Registry.ClassesRoot.OpenSubKey(extension.GetValue("").ToString() + "\\shell\\open\\command"))
            {
                Assert.Equal("\"" + Application.ExecutablePath + "\" \"%1\"", command.GetValue(""));
            }
        }
    }
}
