/*
 * Main window of a grid editor whose cells take symbols and colours. It hosts at most one Canvas
 * at a time in the right-hand panel and routes menu, toolbar, keyboard, drag-and-drop and
 * side-panel actions to it. A canvas comes from NewCanvas or OpenEditableDocument (reached from
 * the open dialog, command-line arguments, a dropped file or the recent-files menu), and Close
 * drops it. When NewCanvas and OpenEditableDocument swap canvases, they move the three canvas
 * event handlers from the old canvas to the new one, then call SetContext to refresh the title,
 * the zoom marks and which commands are enabled. The left side lists symbols read from
 * Symbols\legend.xml and template images found under the Models subfolders; choosing one pushes it
 * into the canvas. Shared state lives in Setting.Instance: the last symbol and colour, window
 * placement and the recent-files list, which OnFormClosing saves.
 */
using System;
using System.IO;
using System.Xml;
using System.Drawing;
using System.Resources;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using System.Collections;
using System.Drawing.Imaging;
using System.Collections.Generic;

using Tricotitricota.Controls;
using Tricotitricota.Dialogs;
using Tricotitricota.Helpers;
using Tricotitricota.Settings;
using Tricotitricota.Managers;
using Tricotitricota.Properties;

namespace Tricotitricota
{
    public class MainForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// The canvas being edited, or null when none is open; every command handler checks for
        /// null before using it.
        /// </summary>
        private Canvas canvas;
        /// <summary>
        /// Maps a symbol's file name (without its directory) to its Legend button;
        /// LoadSymbolFolders rebuilds it, and the Legend property exposes it to other code.
        /// </summary>
        private Hashtable legend = new Hashtable();
        /// <summary>
        /// Maps a folder title from legend.xml to the List&lt;Legend&gt; of symbols declared under
        /// it; LoadSymbols reads it when a folder node is selected.
        /// </summary>
        private Hashtable symbols = new Hashtable();
        /// <summary>
        /// Set by the constructor so other classes can reach the single main window.
        /// </summary>
        public static MainForm Instance;
        /// <summary>
        /// Startup arguments; OnLoad opens the .trico files among them once, then sets this to
        /// null.
        /// </summary>
        public static string[] Arguments;
        private MenuStrip mainmenu;
        private Tricotitricota.Controls.FixedPanel panel;
        private ToolStripMenuItem tsmFile;
        private ToolStripMenuItem tsmNewCanvas;
        private ToolStripSeparator toolStripSeparator;
        private ToolStripMenuItem tsmExit;
        private SplitContainer splitcontainer;
        private StatusStrip statusstrip;
        private ToolStripStatusLabel tslCoords;
        private FlowLayoutPanel pnlButtons;
        private ToolStripMenuItem tsmSave;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem tsmOpen;
        private ToolStripMenuItem tsmSaveAs;
        private ToolStripProgressBar progressBarSave;
        internal Timer timerSave;
        private ToolStripMenuItem editionToolStripMenuItem;
        private ToolStripMenuItem tsmExportPng;
        private ToolStripMenuItem tsmDefine;
        private TabControl tabSymbols;
        private TabPage tbpMesh;
        private TabPage tbpPoints;
        private FlowLayoutPanel pnlModels;
        private Button btnColor;
        internal PictureBox pctCellColor;
        internal ColorDialog colorDialog;
        private Button btnApplyColor;
        private ToolStripMenuItem tsmCut;
        private ToolStripMenuItem tsmCopy;
        private ToolStripMenuItem tsmPaste;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem tsmSelectAll;
        private ToolStripMenuItem tsmSelectNone;
        private TreeView trvMesh;
        private ImageList imageListTree;
        private SplitContainer splitContainerMesh;
        private GroupBox grpColor;
        private GroupBox grpMesh;
        private GroupBox grpCurrentSymbol;
        private PictureBox pcbCurrentSymbol;
        private ToolStripMenuItem tsmClose;
        private ToolStripStatusLabel tslSelection;
        private GroupBox grpModels;
        private SplitContainer splitContainer1;
        private TreeView trvModels;
        private ContextMenuStrip cmsModels;
        private ToolStripMenuItem tsmNewFolder;
        private ToolStripMenuItem tsmHelpContainer;
        private ToolStripMenuItem tsmAbout;
        private PrintDialog printDialog;
        private PrintPreviewDialog printPreviewDialog;
        private ToolStripMenuItem tsmPrintPreview;
        private ToolStripMenuItem tsmPrint;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripMenuItem tsmCopyToClipboard;
        private ToolStripSeparator toolStripSeparator6;
        private ToolStripMenuItem tsmRecentFiles;
        private ToolStripSeparator toolStripSeparator7;
        private ToolStripMenuItem tsmPrintSetting;
        private ToolStripMenuItem tsmTools;
        private ToolStripSeparator toolStripSeparator8;
        private ToolStrip toolStrip;
        private ToolStripButton tsbNew;
        private ToolStripButton tsbOpen;
        private ToolStripButton tsbSave;
        private ToolStripSeparator toolStripSeparator9;
        private ToolStripButton tsbPrint;
        private ToolStripButton tsbPrintPreview;
        private ToolStripSeparator toolStripSeparator10;
        private ToolStripButton tsbCut;
        private ToolStripButton tsbCopy;
        private ToolStripButton tsbPaste;
        private ToolStripSeparator toolStripSeparator11;
        private ToolStripButton tsbCalculator;
        private ToolStripButton tsbExportPng;
        private ToolStripButton tsbCopyToClipboard;
        private ToolStripSeparator toolStripSeparator12;
        private ToolStripButton tsbDefine;
        private ToolStripSeparator toolStripSeparator13;
        private ToolStripButton tsbAbout;
        private ToolStripStatusLabel tslScale;
        private ToolStripMenuItem tsmGoto;
        private ToolStripMenuItem tsmGotoFirst;
        private ToolStripMenuItem tsmGotoLast;
        private ToolStripSeparator toolStripSeparator14;
        private ToolStripMenuItem tsmPrint100;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripMenuItem tsmPrintStretch;
        private ToolStripMenuItem tsmDelete;
        private ToolStripMenuItem tsmGotoWebsite;
        private ToolStripMenuItem tsmConvert;
        private ToolStripMenuItem tsmDisplay;
        private ToolStripMenuItem tsmZoom25;
        private ToolStripMenuItem tsmZoom50;
        private ToolStripMenuItem tsmZoom75;
        private ToolStripMenuItem tsmZoom100;
        private ToolStripMenuItem tsmZoom200;
        private ToolStripButton tsbZoomOut;
        private ToolStripButton tsbZoomIn;
        private ToolStripSeparator toolStripSeparator15;
        private ToolStripSeparator toolStripSeparator16;
        private ComboBox cbxColor;
        private ToolStripMenuItem tsmEditor;
        private Label lblSymbolTitle;
        private ToolTip toolTip;
        private ToolStripMenuItem tsmExplain;
        private ToolStripMenuItem tsmHelp;
        private ToolStripSeparator toolStripSeparator17;
        private ToolStripMenuItem tsmProperties;
        private ToolStripMenuItem tsmProject;
        private ToolStripSeparator toolStripSeparator19;
        private ToolStripSeparator toolStripSeparator4;
        private LinkLabel lnkLartdutricot;

        public Canvas Canvas
        {
            get { return this.canvas; }
        }

        public Hashtable Legend
        {
            get { return this.legend; }
        }

        /// <summary>
        /// Instance is set before InitializeComponent so that code run during construction can
        /// already reach the form. The colour list is seeded with the last-used colour. SetContext
        /// then disables every command that needs a canvas, since none exists yet.
        /// </summary>
        public MainForm()
        {
            MainForm.Instance = this;
            this.InitializeComponent();

            //couleur par défaut
            this.cbxColor.Items.Add(Setting.Instance.LastColor);
            // The canvas is still null here, so the SelectedIndexChanged handler
            // (PickPreviousColor) returns early and changes nothing.
            this.cbxColor.SelectedIndex = 0;

            this.SetContext();

            ProjectIcon.Associate();
        }

        /// <summary>
        /// Its signature matches ProcessParametersDelegate, declared with the designer fields. A
        /// null array is ignored. Each argument naming an existing file whose extension is exactly
        /// ".trico" is opened in turn, so with several such files the last one ends up displayed.
        /// Every open goes through the usual unsaved-changes prompt.
        /// </summary>
        public void ProcessParameters(object sender, string[] args)
        {
            if (args == null)
                return;

            // Process all arguments
            for (int i = 0; i < args.Length; i++)
            {
                string arg = args[i];
                // The comparison is case-sensitive: "model.trico" is opened, while "model.TRICO"
                // is skipped.
                if (File.Exists(arg) && Path.GetExtension(arg) == ".trico")
                {
                    this.OpenEditableDocument(arg);
                }
            }
        }

        /// <summary>
        /// Runs before menu shortcuts are matched, so while a canvas exists these keys never reach
        /// the menu items bound to the same keys (Ctrl+C, Ctrl+X, Ctrl+V, Ctrl+A, Ctrl+D, Delete).
        /// Without a canvas, or while a motif folder is being renamed, every key falls through to
        /// the base handling.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // While a model-folder label is being edited, keys go to the edit box, so typing a
            // space or the letter C renames the folder and does not change the grid. Only
            // top-level nodes are checked; LoadModelFolders and NewFolder create no others.
            if (canvas == null || trvModels.Nodes.Cast<TreeNode>().Any(node => node.IsEditing))
                return base.ProcessCmdKey(ref msg, keyData);

            switch (keyData)
            {
                // Enter and Space both apply the last chosen symbol (Setting.Instance.LastSymbol)
                // to the canvas.
                case Keys.Enter:
                case Keys.Space:
                    canvas.ChangeSymbol(Setting.Instance.LastSymbol, true);
                    return true;
                case Keys.Home:
                    canvas.MovePageLeft();
                    return true;
                case Keys.End:
                    canvas.MovePageRight();
                    return true;
                case Keys.Prior:
                    canvas.MovePageUp();
                    return true;
                case Keys.Next:
                    canvas.MovePageDown();
                    return true;
                case Keys.Up:
                    canvas.MoveUp();
                    return true;
                case Keys.Down:
                    canvas.MoveDown();
                    return true;
                case Keys.Left:
                    canvas.MoveLeft();
                    return true;
                case Keys.Right:
                    canvas.MoveRight();
                    return true;
                // A plain C with no modifier applies the last chosen colour; Ctrl+C falls to the
                // separate copy case below.
                case Keys.C:
                    this.canvas.ChangeColor(Color.FromArgb(Setting.Instance.LastColor));
                    return true;

                case Keys.Control | Keys.Home:
                    canvas.MoveLast();
                    return true;
                case Keys.Control | Keys.End:
                    canvas.MoveFirst();
                    return true;
                case Keys.Control | Keys.A:
                    canvas.SelectAll();
                    return true;
                case Keys.Control | Keys.C:
                    canvas.Copy();
                    return true;
                case Keys.Control | Keys.D:
                    canvas.SelectNone();
                    return true;
                case Keys.Control | Keys.X:
                    canvas.Cut();
                    return true;
                case Keys.Control | Keys.V:
                    canvas.Paste();
                    return true;

                // Delete applies the empty symbol name, the same call the Delete menu handler
                // makes.
                case Keys.Delete:
                    canvas.ChangeSymbol("", true);
                    return true;
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Placement errors from the settings are only reported, so a bad stored value cannot stop
        /// the rest of the loading.
        /// </summary>
        void OnLoad(object sender, EventArgs e)
        {
            try
            {
                this.Size = Setting.Instance.WindowSize;
                this.WindowState = Setting.Instance.WindowState;

                Point compLoc = Setting.Instance.WindowLocation;
                // A stored position below -4 on either axis is replaced by the origin. For
                // example, (-10, 200) becomes (0, 0), while (-4, -4) is kept.
                if (compLoc.X < -4 || compLoc.Y < -4)
                    this.Location = new Point(0, 0);
                else
                    this.Location = compLoc;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // Check arguments
            if (MainForm.Arguments != null && MainForm.Arguments.Length > 0)
            {
                ProcessParameters(null, MainForm.Arguments);
                MainForm.Arguments = null;
            }

            splitcontainer.SplitterDistance = Setting.Instance.SidebarWidth;
            this.PopulateReopenMenu();

            // Loading the symbol folders selects a folder node, and LoadSymbols then makes that
            // folder's first symbol current; see LoadSymbols.
            this.LoadSymbolFolders();
            this.LoadModelFolders();

            pctCellColor.BackColor = Color.FromArgb(Setting.Instance.LastColor);
        }

        /// <summary>
        /// Yes saves and the closing goes on; Cancel keeps the window open and skips the settings
        /// save; No discards the changes.
        /// </summary>
        void OnFormClosing(object sender, FormClosingEventArgs e)
        {
            if (this.canvas != null && this.canvas.HasChanges)
            {
                DialogResult result = MessageBox.Show("Voulez-vous enregistrer les modifications apportée au modèle ?", Application.ProductName, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Asterisk);
                if (result == DialogResult.Yes)
                {
                    this.Save(null, null);
                }
                else if (result == DialogResult.Cancel)
                {
                    e.Cancel = true;
                    return;
                }
            }

            Setting.Instance.WindowLocation = this.Location;
            Setting.Instance.WindowState = this.WindowState;
            Setting.Instance.SidebarWidth = this.splitcontainer.SplitterDistance;
            // The size is stored only for a normal window, so a maximized or minimized size never
            // becomes the restored size.
            if (this.WindowState != FormWindowState.Maximized && this.WindowState != FormWindowState.Minimized)
            {
                Setting.Instance.WindowSize = this.Size;
            }

            // Persists location, state, splitter width and size, as well as any LastSymbol,
            // LastColor and recent-file changes made during the session.
            Setting.Instance.Save();
        }

        /// <summary>
        /// Runs after the first display. If no file opened from the arguments, the new-grid dialog
        /// is shown at once.
        /// </summary>
        void OnShown(object sender, System.EventArgs e)
        {
            if (canvas == null)
            {
                this.NewCanvas(null, null);
            }
        }

        /// <summary>
        /// Raised by the canvas when its content changes, so the title asterisk and the Save
        /// command follow HasChanges.
        /// </summary>
        private void OnCanvasModified(Canvas canvas)
        {
            this.SetContext();
        }

        /// <summary>
        /// Coordinates come straight from the canvas event. Context help becomes available once a
        /// single cell has been clicked.
        /// </summary>
        private void OnCellClicked(int x, int y)
        {
            tslCoords.Text = "Maille " + x.ToString() + ", Rang " + y.ToString();
            tsmHelp.Enabled = true;
            this.SetContext();
        }

        /// <summary>
        /// Only a selection wider or taller than one cell rewrites the status text, for example 3
        /// by 1 gives "Sélection [3m. x 1rg.]". A single cell leaves the text to OnCellClicked.
        /// </summary>
        private void OnSelectionChanged(int width, int height)
        {
            // Help is turned off for multi-cell selections; OnCellClicked turns it back on.
            if (width > 1 || height > 1)
            {
                tslCoords.Text = "Sélection [" + width.ToString() + "m. x " + height.ToString() + "rg.]";
                tsmHelp.Enabled = false;
            }
            this.SetContext();
        }

        /// <summary>
        /// For a symbol button, the balloon title becomes the name of the symbol folder selected in
        /// the tree. Every other control gets the fixed "Information" title.
        /// </summary>
        private void OnTooltipPopup(object sender, PopupEventArgs e)
        {
            //changer dynamiquement le titre du tooltip.
            if (e.AssociatedControl is Legend && trvMesh.SelectedNode != null)
            {
                (sender as ToolTip).ToolTipTitle = trvMesh.SelectedNode.Text;
            }
            else
            {
                (sender as ToolTip).ToolTipTitle = "Information";
            }
        }

        void VisiteLartDuTricot(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Process.Start("http://www.artdutricot.info/");
        }

        #region TOOLBAR & MENUS EVENTS

        /// <summary>
        /// Asks about unsaved changes first. Only a confirmed NewCanvasDialog replaces the current
        /// canvas, using the column and row counts entered in the dialog.
        /// </summary>
        void NewCanvas(object sender, EventArgs e)
        {
            if (this.canvas != null && this.canvas.HasChanges)
            {
                DialogResult result = MessageBox.Show("Voulez-vous enregistrer les modifications apportée au modèle ?", Application.ProductName, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Asterisk);
                if (result == DialogResult.Yes)
                {
                    this.Save(null, null);
                    return;
                }
                else if (result == DialogResult.Cancel)
                {
                    return;
                }
            }


            NewCanvasDialog dialog = new NewCanvasDialog();
            if (dialog.ShowDialog(this) == DialogResult.OK)
            {
                // The old canvas's handlers are removed before it is dropped, so it can no longer
                // drive this form's status bar or title.
                if (this.canvas != null)
                {
                    this.canvas.Modified -= this.OnCanvasModified;
                    this.canvas.CellClicked -= this.OnCellClicked;
                    this.canvas.SelectionChanged -= this.OnSelectionChanged;
                }
                
                this.Cursor = Cursors.WaitCursor;
                this.canvas = new Canvas(dialog.Cols, dialog.Rows);
                this.tslSelection.Text = "Grille [" + dialog.Cols.ToString() + "m. x " + dialog.Rows.ToString() + "rg.]";

                // The panel holds only the current canvas, so it is emptied before the new one is
                // added.
                panel.Controls.Clear();
                panel.Controls.Add(this.canvas);

                this.canvas.Modified += this.OnCanvasModified;
                this.canvas.CellClicked += this.OnCellClicked;
                this.canvas.SelectionChanged += this.OnSelectionChanged;

                // Starts with the cursor on the first cell; SetContext then reflects the new,
                // unmodified grid.
                this.canvas.MoveFirst();
                this.SetContext();
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Called by the Close menu item. Exit uses the inherited parameterless Form.Close instead,
        /// which leads to OnFormClosing and not here.
        /// </summary>
        void Close(object sender, EventArgs e)
        {
            if (this.canvas != null && this.canvas.HasChanges)
            {
                DialogResult result = MessageBox.Show("Voulez-vous enregistrer les modifications apportée au modèle ?", Application.ProductName, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Asterisk);
                if (result == DialogResult.Yes)
                {
                    this.Save(null, null);
                    return;
                }
                else if (result == DialogResult.Cancel)
                {
                    return;
                }
            }

            // The status texts return to the zero values the designer sets at startup.
            this.tslSelection.Text = "Grille [0m. x 0rg.]";
            this.tslCoords.Text = "Maille 0, Rang 0";

            panel.Controls.Clear();

            // With the field null, every handler turns into a no-op and SetContext disables the
            // canvas-dependent commands.
            this.canvas = null;
            this.SetContext();
        }

        void Open(object sender, EventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Filter = "Modèle de point (*.trico)|*.trico";
            dialog.Title = "Ouvrir un modèle de point";
            dialog.RestoreDirectory = true;
            dialog.CheckFileExists = true;
            if (dialog.ShowDialog(this) == DialogResult.OK)
            {
                this.OpenEditableDocument(dialog.FileName);
            }
        }

        /// <summary>
        /// An untitled grid has no file yet, so it goes through SaveAs. Otherwise it is written
        /// back to its current file and that path moves to the top of the recent list.
        /// </summary>
        void Save(object sender, EventArgs e)
        {
            if (canvas == null)
                return;

            if (canvas.IsUntitled)
            {
                this.SaveAs(sender, e);
            }
            else
            {
                try
                {
                    // The timer only animates the status-bar progress bar (see OnTimerSaveTick);
                    // it is not tied to how long Serialize takes.
                    timerSave.Start();
                    canvas.Serialize(canvas.Filename);
                    this.AddNewReopenMenuItem(canvas.Filename);
                }
                catch
                {
                    MessageBox.Show("Une erreur est survenue lors de l'enregistrement !", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
        }

        /// <summary>
        /// Always asks for a file name, even for a titled grid; the chosen path is written and
        /// added to the recent list.
        /// </summary>
        void SaveAs(object sender, EventArgs e)
        {
            if (canvas == null)
                return;

            SaveFileDialog dialog = new SaveFileDialog();
            dialog.Filter = "Modèle de point (*.trico)|*.trico";
            dialog.RestoreDirectory = true;
            dialog.OverwritePrompt = true;
            dialog.AddExtension = true;
            if (dialog.ShowDialog(this) == DialogResult.OK)
            {
                try
                {
                    timerSave.Start();
                    canvas.Serialize(dialog.FileName);
                    this.AddNewReopenMenuItem(dialog.FileName);
                }
                catch
                {
                    MessageBox.Show("Une erreur est survenue lors de l'enregistrement !", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
        }

        /// <summary>
        /// Writes the grid's text explanation to a .txt file chosen by the user.
        /// </summary>
        void Explain(object sender, EventArgs e)
        {
            if (canvas == null)
                return;

            SaveFileDialog dialog = new SaveFileDialog();
            dialog.Filter = "Fichier texte (*.txt)|*.txt";
            dialog.RestoreDirectory = true;
            dialog.OverwritePrompt = true;
            dialog.AddExtension = true;
            // For a grid with a file, the suggested name is its base name with .txt, so
            // "scarf.trico" proposes "scarf.txt".
            if (canvas.Filename != "")
            {
                dialog.FileName = Path.GetFileNameWithoutExtension(canvas.Filename) + ".txt";
            }
            if (dialog.ShowDialog(this) == DialogResult.OK)
            {
                try
                {
                    timerSave.Start();
                    canvas.Explain(dialog.FileName);
                }
                catch
                {
                    MessageBox.Show("Une erreur est survenue lors de l'enregistrement !", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
        }

        /// <summary>
        /// The printer settings and document come fresh from PrintingManager on each call, so the
        /// preview uses the current settings.
        /// </summary>
        void PrintPreview(object sender, EventArgs e)
        {
            if (canvas == null)
                return;

            try
            {
                printDialog.PrinterSettings = PrintingManager.GetPrinterSettings();
                printPreviewDialog.Document = PrintingManager.CreatePrintDocument();
                printPreviewDialog.ShowDialog(this);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Builds a new document, shows the printer dialog, and prints only when the user confirms.
        /// Any error is shown as its message.
        /// </summary>
        void Print(object sender, EventArgs e)
        {
            if (canvas == null)
                return;

            try
            {
                printDialog.PrinterSettings = PrintingManager.GetPrinterSettings();
                printDialog.Document = PrintingManager.CreatePrintDocument();
                if (printDialog.ShowDialog(this) == DialogResult.OK)
                {
                    printDialog.Document.Print();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Stretch is forced off only for the length of the Print call and then restored, so the
        /// stored preference is unchanged afterwards.
        /// </summary>
        void Print100(object sender, EventArgs e)
        {   //import temporaire sur parametres
            bool tmpStretch = Setting.Instance.Stretch;
            Setting.Instance.Stretch = false;
            this.Print(sender, e);
            Setting.Instance.Stretch = tmpStretch;
        }

        /// <summary>
        /// Same pattern as Print100, but with Stretch forced on for this one print.
        /// </summary>
        void PrintStretch(object sender, EventArgs e)
        {   //import temporaire sur parametres              
            bool tmpStretch = Setting.Instance.Stretch;
            Setting.Instance.Stretch = true;
            this.Print(sender, e);
            Setting.Instance.Stretch = tmpStretch;
        }

        /// <summary>
        /// Each tick adds 5, so the bar goes from 0 to 100 in 20 ticks, and the next tick stops the
        /// timer and clears the bar.
        /// </summary>
        void OnTimerSaveTick(object sender, EventArgs e)
        {
            if (progressBarSave.Value < 100)
                progressBarSave.Value += 5;
            else
            {
                this.timerSave.Stop();
                progressBarSave.Value = 0;
            }
        }

        /// <summary>
        /// Renders the grid to a bitmap and writes it as PNG; the using block disposes the bitmap
        /// even when Save throws.
        /// </summary>
        void ExportPng(object sender, EventArgs e)
        {
            if (canvas == null)
                return;

            SaveFileDialog dialog = new SaveFileDialog();
            dialog.Filter = "Fichier PNG (*.png)|*.png";
            dialog.OverwritePrompt = true;
            if (dialog.ShowDialog(this) == DialogResult.OK)
            {
                try
                {
                    using (Bitmap image = canvas.ToBitmap())
                    {
                        image.Save(dialog.FileName, ImageFormat.Png);
                    }
                }
                catch
                {
                    MessageBox.Show("Une erreur est survenue lors de l'export de l'image !", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
        }

        /// <summary>
        /// A null bitmap from the canvas gives the error message instead of clearing the clipboard.
        /// </summary>
        void CopyToClipboard(object sender, EventArgs e)
        {
            if (canvas == null)
                return;

            Bitmap img = canvas.ToBitmap();
            if (img != null)
                Clipboard.SetImage(img);
            else
                MessageBox.Show("Une erreur est survenue lors de la copie vers le presse papier !", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        /// <summary>
        /// Needs both a canvas and a selected model folder. The folder node's Tag holds its full
        /// directory path, which ToTemplate receives.
        /// </summary>
        void Define(object sender, EventArgs e)
        {
            if (canvas == null || this.trvModels.SelectedNode == null)
                return;

            try
            {
                // Only when ToTemplate reports success are the folder's thumbnails reloaded and
                // the Points tab shown, so the new template is visible.
                if (canvas.ToTemplate(this.trvModels.SelectedNode.Tag.ToString()))
                {
                    timerSave.Start();
                    this.LoadModels(this.trvModels, new TreeViewEventArgs(trvModels.SelectedNode));
                    tabSymbols.SelectedTab = tbpPoints;
                }
            }
            catch
            {
                MessageBox.Show("Une erreur est survenue lors de l'ajout à la bibliothèque !", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Moves to the stitch and row entered in GotoDialog; cancelling does nothing.
        /// </summary>
        void Goto(object sender, EventArgs e)
        {
            if (canvas == null)
                return;

            GotoDialog dialog = new GotoDialog();
            if (dialog.ShowDialog(this) == DialogResult.OK)
            {
                canvas.Goto(dialog.Mesh, dialog.Rank);
            }
        }

        void GotoFirst(object sender, EventArgs e)
        {
            if (canvas == null)
                return;

            canvas.MoveFirst();
        }

        void GotoLast(object sender, EventArgs e)
        {
            if (canvas == null)
                return;

            canvas.MoveLast();
        }

        void Exit(object sender, EventArgs e)
        {
            this.Close();
        }

        void Cut(object sender, EventArgs e)
        {
            if (canvas == null)
                return;

            canvas.Cut();
        }

        void Copy(object sender, EventArgs e)
        {
            if (canvas == null)
                return;

            canvas.Copy();
        }

        void Paste(object sender, EventArgs e)
        {
            if (canvas == null)
                return;

            canvas.Paste();
        }

        void Delete(object sender, EventArgs e)
        {
            if (canvas == null)
                return;

            canvas.ChangeSymbol("", true);
        }

        void SelectAll(object sender, EventArgs e)
        {
            if (canvas == null)
                return;

            canvas.SelectAll();
        }

        void SelectNone(object sender, EventArgs e)
        {
            if (canvas == null)
                return;

            canvas.SelectNone();
        }

        void About(object sender, EventArgs e)
        {
            AboutDialog.Show();
        }

        /// <summary>
        /// The menu item's Tag holds the percentage as text, for example "75" gives a scale of
        /// 0.75.
        /// </summary>
        private void Zoom(object sender, EventArgs e)
        {
            ToolStripMenuItem mnu = sender as ToolStripMenuItem;
            Int32 zoom = Convert.ToInt32(mnu.Tag.ToString());
            if (canvas == null)
                return;

            canvas.Zoom((double)zoom / 100);
            this.SetContext();
        }

        /// <summary>
        /// Steps 2 down to 1, and otherwise by 0.25. From 0.75 the next scale is 0.5. SetContext
        /// disables the button at 0.25.
        /// </summary>
        private void ZoomOut(object sender, EventArgs e)
        {
            if (canvas == null)
                return;

            double scale;
            if (Drawing.Parameters.Scale == 2)
                scale = Drawing.Parameters.Scale - 1;
            else
                scale = Drawing.Parameters.Scale - 0.25;
            canvas.Zoom(scale);
            this.SetContext();
        }

        /// <summary>
        /// Steps 1 up to 2, and otherwise by 0.25. From 0.5 the next scale is 0.75. SetContext
        /// disables the button at 2.
        /// </summary>
        private void ZoomIn(object sender, EventArgs e)
        {
            if (canvas == null)
                return;

            double scale;
            if (Drawing.Parameters.Scale == 1)
                scale = Drawing.Parameters.Scale + 1;
            else
                scale = Drawing.Parameters.Scale + 0.25;
            canvas.Zoom(scale);
            this.SetContext();
        }

        /// <summary>
        /// The calculator is modeless and a new instance opens on each click.
        /// </summary>
        void Calculator(object sender, EventArgs e)
        {
            CalculatorDialog dialog = new CalculatorDialog();
            dialog.Show();
        }

        void PrintSettings(object sender, EventArgs e)
        {
            PrintSettingDialog.Show();
        }

        /// <summary>
        /// Moves the path to the front of the stored list without duplicating it: saving b with [a,
        /// b, c] gives [b, a, c]. The menu is then rebuilt.
        /// </summary>
        public void AddNewReopenMenuItem(string path)
        {
            try
            {
                tsmRecentFiles.DropDownItems.Clear();

                if (Setting.Instance.PreviousDocuments.Contains(path))
                    Setting.Instance.PreviousDocuments.Remove(path);

                Setting.Instance.PreviousDocuments.Insert(0, path);

                this.PopulateReopenMenu();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        void GotoWebsite(object sender, EventArgs e)
        {
            try
            {
                Process.Start("http://www.author-site.example");
            }
            catch
            {
                MessageBox.Show("Impossible d'ouvrir le site !", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// The symbol palette is reloaded from legend.xml only when the editor dialog returns OK.
        /// </summary>
        void EditLegend(object sender, EventArgs e)
        {
            if (LegendDialog.Show() == DialogResult.OK)
            {
                LoadSymbolFolders();
            }
        }

        /// <summary>
        /// A grid whose HelpTitle is empty shows nothing.
        /// </summary>
        void ShowHelp(object sender, EventArgs e)
        {
            if (canvas == null)
                return;

            if (canvas.HelpTitle != "")
            {
                MessageBox.Show(canvas.HelpContent, canvas.HelpTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        void EditProperties(object sender, EventArgs e)
        {
            if (canvas == null)
                return;

            PropertyDialog.Show();
        }

        #endregion

        #region LEGENDE

        /// <summary>
        /// Shows the symbol in the "current symbol" box and stores its file as LastSymbol even
        /// without a canvas. Real clicks pass event args, so the canvas gets true. LoadSymbols
        /// passes null, so the canvas gets false.
        /// </summary>
        void OnChangeSymbol(object sender, EventArgs e)
        {
            pcbCurrentSymbol.BackgroundImage = (sender as Legend).BackgroundImage;
            pcbCurrentSymbol.BackgroundImageLayout = ImageLayout.Center;
            lblSymbolTitle.Text = (sender as Legend).Title;
            Setting.Instance.LastSymbol = (sender as Legend).Filename;

            if (canvas == null)
                return;

            canvas.ChangeSymbol((sender as Legend).Filename, e != null);
            canvas.Focus();
        }

        #endregion

        #region MODELES

        /// <summary>
        /// The button's Tag holds the relative .trico path built by LoadModels for that thumbnail.
        /// </summary>
        void OnImportTemplate(object sender, EventArgs e)
        {
            if (canvas == null)
                return;

            canvas.ImportTemplate((sender as Button).Tag.ToString());
            canvas.Focus();
        }

        #endregion

        #region COULEURS

        /// <summary>
        /// Cancelling the dialog changes nothing. On OK the colour becomes current, is stored as
        /// LastColor, and is then applied to the canvas if one is open.
        /// </summary>
        void PickColor(object sender, EventArgs e)
        {
            if (colorDialog.ShowDialog(this) == DialogResult.OK)
            {
                pctCellColor.BackColor = colorDialog.Color;
                Setting.Instance.LastColor = colorDialog.Color.ToArgb();
                // The colour joins the history list once; white and Color.Empty are never added.
                // Adding an item does not change the combo's selection.
                if (!cbxColor.Items.Contains(colorDialog.Color.ToArgb()) && colorDialog.Color != Color.White && colorDialog.Color != Color.Empty)
                {
                    cbxColor.Items.Add(colorDialog.Color.ToArgb());
                }
            }
            else
                return;

            if (canvas == null)
                return;

            canvas.ChangeColor(pctCellColor.BackColor);
            canvas.Focus();
        }

        /// <summary>
        /// Without a canvas nothing happens, not even a change of LastColor. Items are ARGB
        /// integers, turned back into a Color here.
        /// </summary>
        void PickPreviousColor(object sender, EventArgs e)
        {
            if (canvas == null)
                return;

            Color color = Color.FromArgb(Convert.ToInt32((sender as ComboBox).SelectedItem));
            Setting.Instance.LastColor = color.ToArgb();
            pctCellColor.BackColor = color;
            canvas.ChangeColor(color);
            canvas.Focus();
        }

        /// <summary>
        /// Applies the colour already shown in the swatch, without opening the colour dialog.
        /// </summary>
        void ApplyColor(object sender, EventArgs e)
        {
            if (canvas == null)
                return;
            canvas.ChangeColor(pctCellColor.BackColor);
            canvas.Focus();
        }

        #endregion

        #region METHODES PRIVEES

        /// <summary>
        /// Does nothing when Symbols\legend.xml is missing, so the previous palette stays.
        /// Otherwise it clears both tables and both side controls and rebuilds them from the file.
        /// </summary>
        private void LoadSymbolFolders()
        {
            if (!File.Exists(Path.Combine(Application.StartupPath, "Symbols\\legend.xml")))
                return;

            pnlButtons.Controls.Clear();
            trvMesh.Nodes.Clear();

            symbols.Clear();
            legend.Clear();

            TreeNode selectedNode = new TreeNode();
            XmlTextReader reader = null;
            try
            {
                Legend legendButton;
                TreeNode folderNode = new TreeNode();
                reader = new XmlTextReader(Path.Combine(Application.StartupPath, "Symbols\\legend.xml"));
                // Folder elements open a new group; each Symbol element after it belongs to the
                // most recent Folder. Other elements are skipped.
                while (reader.Read())
                {
                    if (reader.NodeType == XmlNodeType.Element)
                    {
                        switch (reader.Name)
                        {
                            case "Folder":
                                // A folder title is also its key in symbols, so a repeated title
                                // makes Hashtable.Add throw and ends the reading at the outer
                                // catch.
                                folderNode = new TreeNode(reader.GetAttribute("title").ToString());
                                folderNode.SelectedImageIndex = 0;
                                folderNode.ImageIndex = 0;
                                symbols.Add(folderNode.Text, new List<Legend>());
                                trvMesh.Nodes.Add(folderNode);
                                continue;

                            case "Symbol":
                                legendButton = new Legend(reader.GetAttribute("title").ToString());
                                legendButton.Filename = reader.GetAttribute("file").ToString();
                                legendButton.Click += this.OnChangeSymbol;

                                // GetAttribute returns null for a missing attribute, and calling
                                // ToString on it throws; the empty catch makes "inside" optional.
                                // "outside" works the same way below.
                                try { legendButton.Inside = reader.GetAttribute("inside").ToString(); }
                                catch { }

                                break;

                            default:
                                continue;
                        }

                        try { legendButton.Outside = reader.GetAttribute("outside").ToString(); }
                        catch { }

                        toolTip.SetToolTip(legendButton, legendButton.Title);

                        (symbols[folderNode.Text] as List<Legend>).Add(legendButton);
                        // Keys are file names without a directory, so two symbols sharing a file
                        // name make Add throw and stop the reading with an error message.
                        legend.Add(Path.GetFileName(legendButton.Filename), legendButton);

                        // Remembers the folder holding the last used symbol so that folder can be
                        // selected after sorting.
                        if (Setting.Instance.LastSymbol == legendButton.Filename)
                        {
                            pcbCurrentSymbol.BackgroundImage = legendButton.BackgroundImage;
                            pcbCurrentSymbol.BackgroundImageLayout = ImageLayout.Center;
                            lblSymbolTitle.Text = legendButton.Title;
                            selectedNode = folderNode;
                        }
                    }
                }
                reader.Close();
                reader = null;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // une palette illisible est fermée aussi
                if (reader != null) reader.Close();
            }

            // Sorting happens after all nodes exist, so the selection below refers to the sorted
            // tree.
            trvMesh.TreeViewNodeSorter = new NodeSorter();
            trvMesh.Sort();

            // A TreeNode created without text has empty Text, so an empty Text here means the last
            // symbol was not found and the first folder is used.
            if (!string.IsNullOrEmpty(selectedNode.Text))
                trvMesh.SelectedNode = selectedNode;
            else if (trvMesh.Nodes.Count > 0)
                trvMesh.SelectedNode = trvMesh.Nodes[0];
        }

        /// <summary>
        /// Runs on AfterSelect in the symbol tree and shows the chosen folder's buttons. The same
        /// Legend instances are moved between folders, not recreated.
        /// </summary>
        private void LoadSymbols(object sender, TreeViewEventArgs e)
        {
            pnlButtons.Controls.Clear();
            List<Legend> buttons = symbols[e.Node.Text] as List<Legend>;

            foreach (Legend button in buttons)
            {
                pnlButtons.Controls.Add(button);
            }

            // Selecting a folder makes its first symbol current through OnChangeSymbol with null
            // args, so LastSymbol is overwritten even when a different symbol was current.
            if (pnlButtons.Controls.Count > 0 && pnlButtons.Controls[0] is Button)
                this.OnChangeSymbol(pnlButtons.Controls[0], null);
        }

        /// <summary>
        /// Each subdirectory of Models becomes one top-level node whose Tag is its full path.
        /// Nested directories are not listed.
        /// </summary>
        private void LoadModelFolders()
        {
            if (!Directory.Exists(Path.Combine(Application.StartupPath, "Models")))
                return;

            pnlModels.Controls.Clear();
            trvModels.Nodes.Clear();

            string strPath = Path.Combine(Application.StartupPath, "Models");
            string[] folders = Directory.GetDirectories(strPath);

            TreeNode node;
            foreach (string folder in folders)
            {
                node = new TreeNode(Path.GetFileName(folder));
                node.ImageIndex = 0;
                node.SelectedImageIndex = 0;
                node.Tag = folder;
                trvModels.Nodes.Add(node);
            }

            // Selecting the first node fires AfterSelect, which loads that folder's thumbnails
            // through LoadModels.
            if (trvModels.Nodes.Count > 0)
                trvModels.SelectedNode = trvModels.Nodes[0];
        }

        /// <summary>
        /// Picks the first free name: "Nouveau", then "Nouveau 2", then "Nouveau 3". The
        /// pre-increment skips "Nouveau 1". The directory is created on disk before the node is
        /// added.
        /// </summary>
        private void NewFolder(object sender, EventArgs e)
        {
            string strPath = Path.Combine(Application.StartupPath, "Models");
            string folderName = "Nouveau";
            int num = 1;

            while (Directory.Exists(Path.Combine(strPath, folderName)))
            {
                folderName = "Nouveau " + (++num).ToString();
            }

            Directory.CreateDirectory(Path.Combine(strPath, folderName));

            TreeNode node = new TreeNode(folderName);
            node.ImageIndex = 0;
            node.SelectedImageIndex = 0;
            node.Tag = Path.Combine(strPath, folderName);
            trvModels.Nodes.Add(node);

            // Label editing is turned on for the new node; RenameModelFolder turns it off again
            // after a rename.
            trvModels.LabelEdit = true;
            node.BeginEdit();
        }

        /// <summary>
        /// e.Label is null when the edit is cancelled or the text is unchanged, and then nothing
        /// happens. A name that already exists under Models is refused and the old label is kept.
        /// </summary>
        private void RenameModelFolder(object sender, NodeLabelEditEventArgs e)
        {
            if (e.Label != null)
            {
                string strPath = Path.Combine(Application.StartupPath, "Models");
                if (Directory.Exists(Path.Combine(strPath, e.Label)))
                {
                    e.CancelEdit = true;
                    return;
                }

                if (e.Node.Tag.ToString() != Path.Combine(strPath, e.Label))
                {
                    try
                    {
                        // The directory moves first; the node's Tag and Text change only when Move
                        // succeeds, so node and disk stay in step.
                        Directory.Move(e.Node.Tag.ToString(), Path.Combine(strPath, e.Label));
                        e.Node.EndEdit(false);
                        e.Node.Tag = Path.Combine(strPath, e.Label);
                        e.Node.Text = e.Label;
                    }
                    catch
                    {
                        e.CancelEdit = true;
                        return;
                    }
                }

                // Reloading the thumbnails refreshes the relative paths stored in their Tags,
                // which include the folder name.
                this.LoadModels(this.trvModels, new TreeViewEventArgs(e.Node));
                trvModels.LabelEdit = false;
            }
        }

        /// <summary>
        /// Runs on AfterSelect and after a rename or Define. A node whose directory has vanished
        /// from disk is removed from the tree.
        /// </summary>
        private void LoadModels(object sender, TreeViewEventArgs e)
        {
            pnlModels.Controls.Clear();
            if (e.Node.Tag == null)
                return;

            string strPath = e.Node.Tag.ToString();
            if (!Directory.Exists(strPath))
            {
                e.Node.Remove();
                return;
            }

            // Only .png files are listed. Each one stands for the .trico file of the same base
            // name in the same folder.
            string[] files = Directory.GetFiles(strPath, "*.png");

            Button button;
            Image img;
            foreach (string file in files)
            {
                button = new Button();

                img = Drawing.Symbol.GetImage(file);

                button.BackgroundImage = img;
                button.BackgroundImageLayout = ImageLayout.Stretch;
                button.Width = img.Width;
                button.Height = img.Height;
                button.FlatStyle = FlatStyle.Flat;
                button.FlatAppearance.BorderSize = 1;
                // The caption is twice each pixel dimension divided by Drawing.Parameters.PADDING;
                // for a 60 by 30 image with a PADDING of 12 it reads "10x5".
                button.Text = ((img.Width * 2) / Drawing.Parameters.PADDING).ToString() + "x" + ((img.Height * 2) / Drawing.Parameters.PADDING).ToString();
                button.Font = new Font("Arial", 12, FontStyle.Bold | FontStyle.Italic);
                button.Tag = "Models\\" + Path.GetFileName(strPath) + "\\" + Path.GetFileNameWithoutExtension(file) + ".trico";

                button.Click += this.OnImportTemplate;

                pnlModels.Controls.Add(button);
            }
        }

        /// <summary>
        /// Shared by every path that opens a file. Any exception, including one from Deserialize,
        /// ends up in the catch, which restores the cursor and shows an error.
        /// </summary>
        private void OpenEditableDocument(string file)
        {
            try
            {
                if (this.canvas != null)
                {
                    if (this.canvas.HasChanges)
                    {
                        DialogResult result = MessageBox.Show("Voulez-vous enregistrer les modifications apportée au modèle ?", Application.ProductName, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Asterisk);
                        if (result == DialogResult.Yes)
                        {
                            this.Save(null, null);
                            return;
                        }
                        else if (result == DialogResult.Cancel)
                        {
                            return;
                        }
                    }

                    // Handlers leave the old canvas before it is replaced, so only the new one
                    // reports to this form.
                    this.canvas.Modified -= this.OnCanvasModified;
                    this.canvas.CellClicked -= this.OnCellClicked;
                    this.canvas.SelectionChanged -= this.OnSelectionChanged;
                }

                this.Cursor = Cursors.WaitCursor;
                this.canvas = Canvas.Deserialize(file);
                panel.Controls.Clear();
                panel.Controls.Add(this.canvas);
                this.canvas.Modified += this.OnCanvasModified;
                this.canvas.CellClicked += this.OnCellClicked;
                this.canvas.SelectionChanged += this.OnSelectionChanged;

                this.tslSelection.Text = "Grille [" + this.canvas.Cols.ToString() + "m. x " + this.canvas.Rows.ToString() + "rg.]";

                // The colour history is replaced by the colours used in the opened file, falling
                // back to LastColor when the file has none.
                cbxColor.Items.Clear();
                foreach (Color color in canvas.Colors)
                {
                    cbxColor.Items.Add(color.ToArgb());
                }

                if (cbxColor.Items.Count == 0)
                {
                    cbxColor.Items.Add(Setting.Instance.LastColor);
                }
                // After Clear the index is -1, so this fires SelectedIndexChanged. With the new
                // canvas already assigned, PickPreviousColor makes the first colour current and
                // applies it to the canvas.
                cbxColor.SelectedIndex = 0;

                this.canvas.MoveFirst();
                this.SetContext();
                this.Cursor = Cursors.Default;
                // The file joins the recent list only after the whole load has succeeded.
                this.AddNewReopenMenuItem(file);
            }
            catch
            {
                this.Cursor = Cursors.Default;
                MessageBox.Show("Une erreur est survenue lors de l'ouverture !", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Must run after any change of canvas, zoom or modification state. It rebuilds the title
        /// as name, " - " plus file base name or "Sans titre", plus "*" when there are unsaved
        /// changes.
        /// </summary>
        private void SetContext()
        {
            if (canvas != null)
            {
                this.Text = Application.ProductName + (canvas.IsUntitled ? " - Sans titre" : " - " + Path.GetFileNameWithoutExtension(canvas.Filename)) + (canvas.HasChanges ? "*" : "");
            }
            else
            {
                this.Text = Application.ProductName;
            }

            this.tslScale.Text = "Zoom " + (Drawing.Parameters.Scale * 100).ToString() + "%";
            this.tsmZoom25.Checked = (Drawing.Parameters.Scale == 0.25);
            this.tsmZoom50.Checked = (Drawing.Parameters.Scale == 0.5);
            this.tsmZoom75.Checked = (Drawing.Parameters.Scale == 0.75);
            // With no canvas the 100% entry is marked, whatever the stored scale.
            this.tsmZoom100.Checked = (Drawing.Parameters.Scale == 1 || this.canvas == null);
            this.tsmZoom200.Checked = (Drawing.Parameters.Scale == 2);

            this.tsbZoomIn.Enabled = (this.canvas != null && Drawing.Parameters.Scale < 2);
            this.tsbZoomOut.Enabled = (this.canvas != null && Drawing.Parameters.Scale > 0.25);

            // Save is enabled only for a modified grid; Save As needs only an open grid.
            tsmSave.Enabled = tsbSave.Enabled = (this.canvas != null && this.canvas.HasChanges);
            tsmSaveAs.Enabled = (this.canvas != null);
            tsmClose.Enabled = (this.canvas != null);
            tsmPrint.Enabled = tsbPrint.Enabled = (this.canvas != null);
            tsmPrintSetting.Enabled = (this.canvas != null);
            tsmPrint100.Enabled = (this.canvas != null);
            tsmPrintStretch.Enabled = (this.canvas != null);
            tsmPrintPreview.Enabled = tsbPrintPreview.Enabled = (this.canvas != null);
            tsmCut.Enabled = tsbCut.Enabled = (this.canvas != null);
            tsmCopy.Enabled = tsbCopy.Enabled = (this.canvas != null);
            tsmPaste.Enabled = tsbPaste.Enabled = (this.canvas != null);
            tsmGoto.Enabled = (this.canvas != null);
            tsmGotoFirst.Enabled = (this.canvas != null);
            tsmGotoLast.Enabled = (this.canvas != null);
            tsmDelete.Enabled = (this.canvas != null);
            tsmSelectAll.Enabled = (this.canvas != null);
            tsmSelectNone.Enabled = (this.canvas != null);
            tsmDefine.Enabled = tsbDefine.Enabled = tsbCut.Enabled = (this.canvas != null);
            tsmProject.Enabled = (this.canvas != null);
            tsmProperties.Enabled = (this.canvas != null);
            tsmExportPng.Enabled = tsbExportPng.Enabled = (this.canvas != null);
            tsmExplain.Enabled = (this.canvas != null);
            tsmCopyToClipboard.Enabled = tsbCopyToClipboard.Enabled = (this.canvas != null);

            // Help is only ever disabled here; OnCellClicked enables it again once a cell is
            // clicked.
            if (this.canvas == null)
            {
                tsmHelp.Enabled = false;
            }
        }

        /// <summary>
        /// Accepts any file drop as a copy; the file type is checked only in OnDragDrop.
        /// </summary>
        void OnDragEnter(object sender, DragEventArgs e)
        {
            e.Effect = e.Data.GetDataPresent(DataFormats.FileDrop) ? DragDropEffects.Copy : DragDropEffects.None;
        }

        void OnDragDrop(object sender, DragEventArgs e)
        {
            // Only the first dropped item is used, and only an existing file with the exact
            // ".trico" extension is opened.
            System.Array files = (System.Array)e.Data.GetData(DataFormats.FileDrop);
            if (files != null)
            {
                string file = files.GetValue(0).ToString();
                if (File.Exists(file) && Path.GetExtension(file) == ".trico")
                {
                    this.OpenEditableDocument(file);
                }
            }
        }

        /// <summary>
        /// Rebuilds the recent-files submenu from Setting.Instance.PreviousDocuments and appends
        /// "Vider la liste" when the list is not empty.
        /// </summary>
        private void PopulateReopenMenu()
        {
            // Fichiers récemment ouvert
            try
            {
                tsmRecentFiles.DropDownItems.Clear();
                for (int i = 0; i < Setting.Instance.PreviousDocuments.Count; i++)
                {
                    string path = Setting.Instance.PreviousDocuments[i];
                    // Only the first 15 paths get menu items; later paths reached by the loop are
                    // removed from the stored list.
                    if (i < 15)
                    {
                        ToolStripMenuItem newItem = new ToolStripMenuItem(path);
                        newItem.Click += this.Reimport;
                        tsmRecentFiles.DropDownItems.Add(newItem);
                    }
                    else
                    {
                        Setting.Instance.PreviousDocuments.Remove(path);
                    }
                }

                //ajout du menu "vider la liste"
                if (Setting.Instance.PreviousDocuments.Count > 0)
                {
                    tsmRecentFiles.DropDownItems.Add(new ToolStripSeparator());

                    ToolStripMenuItem clearMenu = new ToolStripMenuItem("Vider la liste");
                    clearMenu.Image = Resources.delete;
                    clearMenu.Click += this.ClearReimportList;
                    tsmRecentFiles.DropDownItems.Add(clearMenu);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// The menu item's text is the full path. A path that no longer exists is removed from the
        /// list and the menu is rebuilt before the message appears.
        /// </summary>
        private void Reimport(object sender, EventArgs e)
        {
            ToolStripMenuItem mnu = (ToolStripMenuItem)sender;
            if (File.Exists(mnu.Text))
            {
                OpenEditableDocument(mnu.Text);
            }
            else
            {
                Setting.Instance.PreviousDocuments.Remove(mnu.Text);
                this.PopulateReopenMenu();
                MessageBox.Show("Impossible de trouver le fichier demandé.", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        private void ClearReimportList(object sender, EventArgs e)
        {
            Setting.Instance.PreviousDocuments.Clear();
            this.PopulateReopenMenu();
        }

        /// <summary>
        /// Owner draw for the colour history: a square as wide as the row is tall, filled with the
        /// item's colour, then the label "Couleur n" counted from 1. A negative index, as with an
        /// empty list, draws nothing.
        /// </summary>
        private void OnDrawColorItem(object sender, DrawItemEventArgs e)
        {
            if (e.Index < 0)
                return;

            e.DrawBackground();

            Color color = Color.FromArgb((int)(sender as ComboBox).Items[e.Index]);

            //drawing colored square
            using (SolidBrush brush = new SolidBrush(color))
            {
                e.Graphics.FillRectangle(brush, new Rectangle(e.Bounds.Left, e.Bounds.Top, e.Bounds.Height, e.Bounds.Height));
            }

            //drawing Text
            Rectangle recText = new Rectangle(20, e.Bounds.Top + 1, e.Bounds.Width, e.Bounds.Height);
            e.Graphics.DrawString("Couleur " + (e.Index + 1).ToString(), e.Font, System.Drawing.Brushes.Black, recText, StringFormat.GenericDefault);

            e.DrawFocusRectangle();
        }

        #endregion

        #region Windows Form Designer generated code
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Matches ProcessParameters, so that method can be passed where this delegate type is
        /// expected.
        /// </summary>
        public delegate void ProcessParametersDelegate(object sender, string[] args);


        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Releases the components container, which owns the timer, image list, tooltip and
            // context menu created with it.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.mainmenu = new System.Windows.Forms.MenuStrip();
            this.tsmFile = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmNewCanvas = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmOpen = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmClose = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmSave = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmSaveAs = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.tsmPrint = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmPrint100 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmPrintStretch = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmPrintPreview = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmPrintSetting = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmRecentFiles = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmExit = new System.Windows.Forms.ToolStripMenuItem();
            this.editionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmCut = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmPaste = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmGoto = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmGotoFirst = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmGotoLast = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator14 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmSelectAll = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmSelectNone = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmDisplay = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmZoom25 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmZoom50 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmZoom75 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmZoom100 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmZoom200 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmTools = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmConvert = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmEditor = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmDefine = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmProject = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmExportPng = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmCopyToClipboard = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmExplain = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator19 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmProperties = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmHelpContainer = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator17 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmAbout = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmGotoWebsite = new System.Windows.Forms.ToolStripMenuItem();
            this.splitcontainer = new System.Windows.Forms.SplitContainer();
            this.tabSymbols = new System.Windows.Forms.TabControl();
            this.tbpMesh = new System.Windows.Forms.TabPage();
            this.grpMesh = new System.Windows.Forms.GroupBox();
            this.splitContainerMesh = new System.Windows.Forms.SplitContainer();
            this.trvMesh = new System.Windows.Forms.TreeView();
            this.imageListTree = new System.Windows.Forms.ImageList(this.components);
            this.pnlButtons = new System.Windows.Forms.FlowLayoutPanel();
            this.grpCurrentSymbol = new System.Windows.Forms.GroupBox();
            this.lblSymbolTitle = new System.Windows.Forms.Label();
            this.pcbCurrentSymbol = new System.Windows.Forms.PictureBox();
            this.grpColor = new System.Windows.Forms.GroupBox();
            this.cbxColor = new System.Windows.Forms.ComboBox();
            this.pctCellColor = new System.Windows.Forms.PictureBox();
            this.btnApplyColor = new System.Windows.Forms.Button();
            this.btnColor = new System.Windows.Forms.Button();
            this.tbpPoints = new System.Windows.Forms.TabPage();
            this.grpModels = new System.Windows.Forms.GroupBox();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.trvModels = new System.Windows.Forms.TreeView();
            this.cmsModels = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmNewFolder = new System.Windows.Forms.ToolStripMenuItem();
            this.pnlModels = new System.Windows.Forms.FlowLayoutPanel();
            this.panel = new Tricotitricota.Controls.FixedPanel();
            this.statusstrip = new System.Windows.Forms.StatusStrip();
            this.progressBarSave = new System.Windows.Forms.ToolStripProgressBar();
            this.tslScale = new System.Windows.Forms.ToolStripStatusLabel();
            this.tslSelection = new System.Windows.Forms.ToolStripStatusLabel();
            this.tslCoords = new System.Windows.Forms.ToolStripStatusLabel();
            this.timerSave = new System.Windows.Forms.Timer(this.components);
            this.colorDialog = new System.Windows.Forms.ColorDialog();
            this.printDialog = new System.Windows.Forms.PrintDialog();
            this.printPreviewDialog = new System.Windows.Forms.PrintPreviewDialog();
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.tsbNew = new System.Windows.Forms.ToolStripButton();
            this.tsbOpen = new System.Windows.Forms.ToolStripButton();
            this.tsbSave = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbPrintPreview = new System.Windows.Forms.ToolStripButton();
            this.tsbPrint = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbCut = new System.Windows.Forms.ToolStripButton();
            this.tsbCopy = new System.Windows.Forms.ToolStripButton();
            this.tsbPaste = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbZoomOut = new System.Windows.Forms.ToolStripButton();
            this.tsbZoomIn = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator15 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbCalculator = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator16 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbExportPng = new System.Windows.Forms.ToolStripButton();
            this.tsbCopyToClipboard = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator12 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbDefine = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator13 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbAbout = new System.Windows.Forms.ToolStripButton();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.lnkLartdutricot = new System.Windows.Forms.LinkLabel();
            this.mainmenu.SuspendLayout();
            this.splitcontainer.Panel1.SuspendLayout();
            this.splitcontainer.Panel2.SuspendLayout();
            this.splitcontainer.SuspendLayout();
            this.tabSymbols.SuspendLayout();
            this.tbpMesh.SuspendLayout();
            this.grpMesh.SuspendLayout();
            this.splitContainerMesh.Panel1.SuspendLayout();
            this.splitContainerMesh.Panel2.SuspendLayout();
            this.splitContainerMesh.SuspendLayout();
            this.grpCurrentSymbol.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pcbCurrentSymbol)).BeginInit();
            this.grpColor.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctCellColor)).BeginInit();
            this.tbpPoints.SuspendLayout();
            this.grpModels.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.cmsModels.SuspendLayout();
            this.statusstrip.SuspendLayout();
            this.toolStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainmenu
            // 
            this.mainmenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmFile,
            this.editionToolStripMenuItem,
            this.tsmDisplay,
            this.tsmTools,
            this.tsmProject,
            this.tsmHelpContainer});
            this.mainmenu.Location = new System.Drawing.Point(0, 0);
            this.mainmenu.Name = "mainmenu";
            this.mainmenu.Size = new System.Drawing.Size(1016, 24);
            this.mainmenu.TabIndex = 0;
            // 
            // tsmFile
            // 
            this.tsmFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmNewCanvas,
            this.tsmOpen,
            this.toolStripSeparator7,
            this.tsmClose,
            this.toolStripSeparator1,
            this.tsmSave,
            this.tsmSaveAs,
            this.toolStripSeparator,
            this.tsmPrint,
            this.toolStripSeparator5,
            this.tsmRecentFiles,
            this.toolStripSeparator8,
            this.tsmExit});
            this.tsmFile.Name = "tsmFile";
            this.tsmFile.Size = new System.Drawing.Size(54, 20);
            this.tsmFile.Text = "&Fichier";
            // 
            // tsmNewCanvas
            // 
            this.tsmNewCanvas.Image = global::Tricotitricota.Properties.Resources.add;
            this.tsmNewCanvas.Name = "tsmNewCanvas";
            this.tsmNewCanvas.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.N)));
            this.tsmNewCanvas.Size = new System.Drawing.Size(196, 22);
            this.tsmNewCanvas.Text = "Nouveau point";
            this.tsmNewCanvas.Click += new System.EventHandler(this.NewCanvas);
            // 
            // tsmOpen
            // 
            this.tsmOpen.Image = global::Tricotitricota.Properties.Resources.folder;
            this.tsmOpen.Name = "tsmOpen";
            this.tsmOpen.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O)));
            this.tsmOpen.Size = new System.Drawing.Size(196, 22);
            this.tsmOpen.Text = "&Ouvrir";
            this.tsmOpen.Click += new System.EventHandler(this.Open);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(193, 6);
            // 
            // tsmClose
            // 
            this.tsmClose.Enabled = false;
            this.tsmClose.Image = global::Tricotitricota.Properties.Resources.close;
            this.tsmClose.Name = "tsmClose";
            this.tsmClose.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.W)));
            this.tsmClose.Size = new System.Drawing.Size(196, 22);
            this.tsmClose.Text = "Fermer";
            this.tsmClose.Click += new System.EventHandler(this.Close);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(193, 6);
            // 
            // tsmSave
            // 
            this.tsmSave.Enabled = false;
            this.tsmSave.Image = global::Tricotitricota.Properties.Resources.save;
            this.tsmSave.Name = "tsmSave";
            this.tsmSave.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S)));
            this.tsmSave.Size = new System.Drawing.Size(196, 22);
            this.tsmSave.Text = "&Enregistrer";
            this.tsmSave.Click += new System.EventHandler(this.Save);
            // 
            // tsmSaveAs
            // 
            this.tsmSaveAs.Enabled = false;
            this.tsmSaveAs.Name = "tsmSaveAs";
            this.tsmSaveAs.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.S)));
            this.tsmSaveAs.ShowShortcutKeys = false;
            this.tsmSaveAs.Size = new System.Drawing.Size(196, 22);
            this.tsmSaveAs.Text = "Enregistrer &sous...";
            this.tsmSaveAs.Click += new System.EventHandler(this.SaveAs);
            // 
            // toolStripSeparator
            // 
            this.toolStripSeparator.Name = "toolStripSeparator";
            this.toolStripSeparator.Size = new System.Drawing.Size(193, 6);
            // 
            // tsmPrint
            // 
            this.tsmPrint.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmPrint100,
            this.tsmPrintStretch,
            this.toolStripSeparator3,
            this.tsmPrintPreview,
            this.tsmPrintSetting});
            this.tsmPrint.Enabled = false;
            this.tsmPrint.Image = global::Tricotitricota.Properties.Resources.print;
            this.tsmPrint.Name = "tsmPrint";
            this.tsmPrint.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.P)));
            this.tsmPrint.Size = new System.Drawing.Size(196, 22);
            this.tsmPrint.Text = "Imprimer";
            this.tsmPrint.Click += new System.EventHandler(this.Print);
            // 
            // tsmPrint100
            // 
            this.tsmPrint100.Enabled = false;
            this.tsmPrint100.Name = "tsmPrint100";
            this.tsmPrint100.Size = new System.Drawing.Size(161, 22);
            this.tsmPrint100.Text = "Grille à 100%";
            this.tsmPrint100.Click += new System.EventHandler(this.Print100);
            // 
            // tsmPrintStretch
            // 
            this.tsmPrintStretch.Enabled = false;
            this.tsmPrintStretch.Name = "tsmPrintStretch";
            this.tsmPrintStretch.Size = new System.Drawing.Size(161, 22);
            this.tsmPrintStretch.Text = "Ajuster à la page";
            this.tsmPrintStretch.Click += new System.EventHandler(this.PrintStretch);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(158, 6);
            // 
            // tsmPrintPreview
            // 
            this.tsmPrintPreview.Enabled = false;
            this.tsmPrintPreview.Image = global::Tricotitricota.Properties.Resources.preview;
            this.tsmPrintPreview.Name = "tsmPrintPreview";
            this.tsmPrintPreview.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.P)));
            this.tsmPrintPreview.ShowShortcutKeys = false;
            this.tsmPrintPreview.Size = new System.Drawing.Size(161, 22);
            this.tsmPrintPreview.Text = "Aperçu...";
            this.tsmPrintPreview.Click += new System.EventHandler(this.PrintPreview);
            // 
            // tsmPrintSetting
            // 
            this.tsmPrintSetting.Enabled = false;
            this.tsmPrintSetting.Image = global::Tricotitricota.Properties.Resources.shapegroup;
            this.tsmPrintSetting.Name = "tsmPrintSetting";
            this.tsmPrintSetting.Size = new System.Drawing.Size(161, 22);
            this.tsmPrintSetting.Text = "Mise en page";
            this.tsmPrintSetting.Click += new System.EventHandler(this.PrintSettings);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(193, 6);
            // 
            // tsmRecentFiles
            // 
            this.tsmRecentFiles.Name = "tsmRecentFiles";
            this.tsmRecentFiles.Size = new System.Drawing.Size(196, 22);
            this.tsmRecentFiles.Text = "Fichiers récents";
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(193, 6);
            // 
            // tsmExit
            // 
            this.tsmExit.Name = "tsmExit";
            this.tsmExit.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F4 | System.Windows.Forms.Keys.Alt)));
            this.tsmExit.Size = new System.Drawing.Size(196, 22);
            this.tsmExit.Text = "&Quitter";
            this.tsmExit.Click += new System.EventHandler(this.Exit);
            // 
            // editionToolStripMenuItem
            // 
            this.editionToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmCut,
            this.tsmCopy,
            this.tsmPaste,
            this.toolStripSeparator2,
            this.tsmGoto,
            this.tsmGotoFirst,
            this.tsmGotoLast,
            this.toolStripSeparator14,
            this.tsmDelete,
            this.tsmSelectAll,
            this.tsmSelectNone});
            this.editionToolStripMenuItem.Name = "editionToolStripMenuItem";
            this.editionToolStripMenuItem.Size = new System.Drawing.Size(56, 20);
            this.editionToolStripMenuItem.Text = "&Edition";
            // 
            // tsmCut
            // 
            this.tsmCut.Enabled = false;
            this.tsmCut.Image = global::Tricotitricota.Properties.Resources.cut;
            this.tsmCut.Name = "tsmCut";
            this.tsmCut.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.X)));
            this.tsmCut.Size = new System.Drawing.Size(221, 22);
            this.tsmCut.Text = "Couper";
            this.tsmCut.Click += new System.EventHandler(this.Cut);
            // 
            // tsmCopy
            // 
            this.tsmCopy.Enabled = false;
            this.tsmCopy.Image = global::Tricotitricota.Properties.Resources.copy;
            this.tsmCopy.Name = "tsmCopy";
            this.tsmCopy.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.C)));
            this.tsmCopy.Size = new System.Drawing.Size(221, 22);
            this.tsmCopy.Text = "Copier";
            this.tsmCopy.Click += new System.EventHandler(this.Copy);
            // 
            // tsmPaste
            // 
            this.tsmPaste.Enabled = false;
            this.tsmPaste.Image = global::Tricotitricota.Properties.Resources.paste;
            this.tsmPaste.Name = "tsmPaste";
            this.tsmPaste.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.V)));
            this.tsmPaste.Size = new System.Drawing.Size(221, 22);
            this.tsmPaste.Text = "Coller";
            this.tsmPaste.Click += new System.EventHandler(this.Paste);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(218, 6);
            // 
            // tsmGoto
            // 
            this.tsmGoto.Enabled = false;
            this.tsmGoto.Image = global::Tricotitricota.Properties.Resources.resultset_next;
            this.tsmGoto.Name = "tsmGoto";
            this.tsmGoto.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.G)));
            this.tsmGoto.Size = new System.Drawing.Size(221, 22);
            this.tsmGoto.Text = "&Aller à...";
            this.tsmGoto.Click += new System.EventHandler(this.Goto);
            // 
            // tsmGotoFirst
            // 
            this.tsmGotoFirst.Enabled = false;
            this.tsmGotoFirst.Image = global::Tricotitricota.Properties.Resources.resultset_first;
            this.tsmGotoFirst.Name = "tsmGotoFirst";
            this.tsmGotoFirst.Size = new System.Drawing.Size(221, 22);
            this.tsmGotoFirst.Text = "Aller à la &première maille";
            this.tsmGotoFirst.Click += new System.EventHandler(this.GotoFirst);
            // 
            // tsmGotoLast
            // 
            this.tsmGotoLast.Enabled = false;
            this.tsmGotoLast.Image = global::Tricotitricota.Properties.Resources.resultset_last;
            this.tsmGotoLast.Name = "tsmGotoLast";
            this.tsmGotoLast.Size = new System.Drawing.Size(221, 22);
            this.tsmGotoLast.Text = "Aller à la dernière &maille";
            this.tsmGotoLast.Click += new System.EventHandler(this.GotoLast);
            // 
            // toolStripSeparator14
            // 
            this.toolStripSeparator14.Name = "toolStripSeparator14";
            this.toolStripSeparator14.Size = new System.Drawing.Size(218, 6);
            // 
            // tsmDelete
            // 
            this.tsmDelete.Enabled = false;
            this.tsmDelete.Name = "tsmDelete";
            this.tsmDelete.ShortcutKeys = System.Windows.Forms.Keys.Delete;
            this.tsmDelete.Size = new System.Drawing.Size(221, 22);
            this.tsmDelete.Text = "Supprimer";
            this.tsmDelete.Click += new System.EventHandler(this.Delete);
            // 
            // tsmSelectAll
            // 
            this.tsmSelectAll.Enabled = false;
            this.tsmSelectAll.Name = "tsmSelectAll";
            this.tsmSelectAll.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.A)));
            this.tsmSelectAll.Size = new System.Drawing.Size(221, 22);
            this.tsmSelectAll.Text = "Tout sélectionner";
            this.tsmSelectAll.Click += new System.EventHandler(this.SelectAll);
            // 
            // tsmSelectNone
            // 
            this.tsmSelectNone.Enabled = false;
            this.tsmSelectNone.Name = "tsmSelectNone";
            this.tsmSelectNone.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.D)));
            this.tsmSelectNone.Size = new System.Drawing.Size(221, 22);
            this.tsmSelectNone.Text = "Tout désélectionner";
            this.tsmSelectNone.Click += new System.EventHandler(this.SelectNone);
            // 
            // tsmDisplay
            // 
            this.tsmDisplay.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmZoom25,
            this.tsmZoom50,
            this.tsmZoom75,
            this.tsmZoom100,
            this.tsmZoom200});
            this.tsmDisplay.Name = "tsmDisplay";
            this.tsmDisplay.Size = new System.Drawing.Size(70, 20);
            this.tsmDisplay.Text = "&Affichage";
            // 
            // tsmZoom25
            // 
            this.tsmZoom25.Name = "tsmZoom25";
            this.tsmZoom25.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.NumPad1)));
            this.tsmZoom25.ShowShortcutKeys = false;
            this.tsmZoom25.Size = new System.Drawing.Size(130, 22);
            this.tsmZoom25.Tag = "25";
            this.tsmZoom25.Text = "Zoom 25%";
            this.tsmZoom25.Click += new System.EventHandler(this.Zoom);
            // 
            // tsmZoom50
            // 
            this.tsmZoom50.Name = "tsmZoom50";
            this.tsmZoom50.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.NumPad2)));
            this.tsmZoom50.ShowShortcutKeys = false;
            this.tsmZoom50.Size = new System.Drawing.Size(130, 22);
            this.tsmZoom50.Tag = "50";
            this.tsmZoom50.Text = "Zoom 50%";
            this.tsmZoom50.Click += new System.EventHandler(this.Zoom);
            // 
            // tsmZoom75
            // 
            this.tsmZoom75.Name = "tsmZoom75";
            this.tsmZoom75.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.NumPad3)));
            this.tsmZoom75.ShowShortcutKeys = false;
            this.tsmZoom75.Size = new System.Drawing.Size(130, 22);
            this.tsmZoom75.Tag = "75";
            this.tsmZoom75.Text = "Zoom 75%";
            this.tsmZoom75.Click += new System.EventHandler(this.Zoom);
            // 
            // tsmZoom100
            // 
            this.tsmZoom100.Checked = true;
            this.tsmZoom100.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tsmZoom100.Name = "tsmZoom100";
            this.tsmZoom100.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.NumPad0)));
            this.tsmZoom100.ShowShortcutKeys = false;
            this.tsmZoom100.Size = new System.Drawing.Size(130, 22);
            this.tsmZoom100.Tag = "100";
            this.tsmZoom100.Text = "Zoom 100%";
            this.tsmZoom100.Click += new System.EventHandler(this.Zoom);
            // 
            // tsmZoom200
            // 
            this.tsmZoom200.Name = "tsmZoom200";
            this.tsmZoom200.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.NumPad4)));
            this.tsmZoom200.ShowShortcutKeys = false;
            this.tsmZoom200.Size = new System.Drawing.Size(130, 22);
            this.tsmZoom200.Tag = "200";
            this.tsmZoom200.Text = "Zoom 200%";
            this.tsmZoom200.Click += new System.EventHandler(this.Zoom);
            // 
            // tsmTools
            // 
            this.tsmTools.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmConvert,
            this.toolStripSeparator6,
            this.tsmEditor,
            this.tsmDefine});
            this.tsmTools.Name = "tsmTools";
            this.tsmTools.Size = new System.Drawing.Size(50, 20);
            this.tsmTools.Text = "&Outils";
            // 
            // tsmConvert
            // 
            this.tsmConvert.Image = global::Tricotitricota.Properties.Resources.calculator;
            this.tsmConvert.Name = "tsmConvert";
            this.tsmConvert.ShortcutKeys = System.Windows.Forms.Keys.F3;
            this.tsmConvert.Size = new System.Drawing.Size(229, 22);
            this.tsmConvert.Text = "Calculatrice";
            this.tsmConvert.Click += new System.EventHandler(this.Calculator);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(226, 6);
            // 
            // tsmEditor
            // 
            this.tsmEditor.Name = "tsmEditor";
            this.tsmEditor.Size = new System.Drawing.Size(229, 22);
            this.tsmEditor.Text = "Editeur de mailles";
            this.tsmEditor.Click += new System.EventHandler(this.EditLegend);
            // 
            // tsmDefine
            // 
            this.tsmDefine.Enabled = false;
            this.tsmDefine.Image = global::Tricotitricota.Properties.Resources.tag;
            this.tsmDefine.Name = "tsmDefine";
            this.tsmDefine.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.M)));
            this.tsmDefine.Size = new System.Drawing.Size(229, 22);
            this.tsmDefine.Text = "&Définir comme point";
            this.tsmDefine.Click += new System.EventHandler(this.Define);
            // 
            // tsmProject
            // 
            this.tsmProject.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmExportPng,
            this.tsmCopyToClipboard,
            this.toolStripSeparator4,
            this.tsmExplain,
            this.toolStripSeparator19,
            this.tsmProperties});
            this.tsmProject.Enabled = false;
            this.tsmProject.Name = "tsmProject";
            this.tsmProject.Size = new System.Drawing.Size(50, 20);
            this.tsmProject.Text = "&Projet";
            // 
            // tsmExportPng
            // 
            this.tsmExportPng.Enabled = false;
            this.tsmExportPng.Image = global::Tricotitricota.Properties.Resources.image;
            this.tsmExportPng.Name = "tsmExportPng";
            this.tsmExportPng.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.I)));
            this.tsmExportPng.Size = new System.Drawing.Size(210, 22);
            this.tsmExportPng.Text = "E&xporter en PNG";
            this.tsmExportPng.Click += new System.EventHandler(this.ExportPng);
            // 
            // tsmCopyToClipboard
            // 
            this.tsmCopyToClipboard.Enabled = false;
            this.tsmCopyToClipboard.Image = global::Tricotitricota.Properties.Resources.camera;
            this.tsmCopyToClipboard.Name = "tsmCopyToClipboard";
            this.tsmCopyToClipboard.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.C)));
            this.tsmCopyToClipboard.ShowShortcutKeys = false;
            this.tsmCopyToClipboard.Size = new System.Drawing.Size(210, 22);
            this.tsmCopyToClipboard.Text = "Copier vers le presse papier";
            this.tsmCopyToClipboard.Click += new System.EventHandler(this.CopyToClipboard);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(207, 6);
            // 
            // tsmExplain
            // 
            this.tsmExplain.Enabled = false;
            this.tsmExplain.Image = global::Tricotitricota.Properties.Resources.pageedit;
            this.tsmExplain.Name = "tsmExplain";
            this.tsmExplain.Size = new System.Drawing.Size(210, 22);
            this.tsmExplain.Text = "Exporter l\'explication";
            this.tsmExplain.Click += new System.EventHandler(this.Explain);
            // 
            // toolStripSeparator19
            // 
            this.toolStripSeparator19.Name = "toolStripSeparator19";
            this.toolStripSeparator19.Size = new System.Drawing.Size(207, 6);
            // 
            // tsmProperties
            // 
            this.tsmProperties.Enabled = false;
            this.tsmProperties.Name = "tsmProperties";
            this.tsmProperties.Size = new System.Drawing.Size(210, 22);
            this.tsmProperties.Text = "Propriétés";
            this.tsmProperties.Click += new System.EventHandler(this.EditProperties);
            // 
            // tsmHelpContainer
            // 
            this.tsmHelpContainer.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmHelp,
            this.toolStripSeparator17,
            this.tsmAbout,
            this.tsmGotoWebsite});
            this.tsmHelpContainer.Name = "tsmHelpContainer";
            this.tsmHelpContainer.Size = new System.Drawing.Size(24, 20);
            this.tsmHelpContainer.Text = "&?";
            // 
            // tsmHelp
            // 
            this.tsmHelp.Enabled = false;
            this.tsmHelp.Name = "tsmHelp";
            this.tsmHelp.ShortcutKeys = System.Windows.Forms.Keys.F1;
            this.tsmHelp.Size = new System.Drawing.Size(194, 22);
            this.tsmHelp.Text = "Aide contextuelle";
            this.tsmHelp.Click += new System.EventHandler(this.ShowHelp);
            // 
            // toolStripSeparator17
            // 
            this.toolStripSeparator17.Name = "toolStripSeparator17";
            this.toolStripSeparator17.Size = new System.Drawing.Size(191, 6);
            // 
            // tsmAbout
            // 
            this.tsmAbout.Image = global::Tricotitricota.Properties.Resources.information;
            this.tsmAbout.Name = "tsmAbout";
            this.tsmAbout.Size = new System.Drawing.Size(194, 22);
            this.tsmAbout.Text = "&A propos...";
            this.tsmAbout.Click += new System.EventHandler(this.About);
            // 
            // tsmGotoWebsite
            // 
            this.tsmGotoWebsite.Image = global::Tricotitricota.Properties.Resources.house;
            this.tsmGotoWebsite.Name = "tsmGotoWebsite";
            this.tsmGotoWebsite.Size = new System.Drawing.Size(194, 22);
            this.tsmGotoWebsite.Text = "Visite le site de l\'auteur";
            this.tsmGotoWebsite.Click += new System.EventHandler(this.GotoWebsite);
            // 
            // splitcontainer
            // 
            this.splitcontainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitcontainer.Location = new System.Drawing.Point(0, 49);
            this.splitcontainer.Name = "splitcontainer";
            // 
            // splitcontainer.Panel1
            // 
            this.splitcontainer.Panel1.Controls.Add(this.tabSymbols);
            this.splitcontainer.Panel1MinSize = 280;
            // 
            // splitcontainer.Panel2
            // 
            this.splitcontainer.Panel2.Controls.Add(this.panel);
            this.splitcontainer.Size = new System.Drawing.Size(1016, 618);
            this.splitcontainer.SplitterDistance = 280;
            this.splitcontainer.TabIndex = 0;
            // 
            // tabSymbols
            // 
            this.tabSymbols.Controls.Add(this.tbpMesh);
            this.tabSymbols.Controls.Add(this.tbpPoints);
            this.tabSymbols.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabSymbols.Location = new System.Drawing.Point(0, 0);
            this.tabSymbols.Name = "tabSymbols";
            this.tabSymbols.SelectedIndex = 0;
            this.tabSymbols.Size = new System.Drawing.Size(280, 618);
            this.tabSymbols.TabIndex = 1;
            // 
            // tbpMesh
            // 
            this.tbpMesh.Controls.Add(this.grpMesh);
            this.tbpMesh.Controls.Add(this.grpCurrentSymbol);
            this.tbpMesh.Controls.Add(this.grpColor);
            this.tbpMesh.Location = new System.Drawing.Point(4, 22);
            this.tbpMesh.Name = "tbpMesh";
            this.tbpMesh.Padding = new System.Windows.Forms.Padding(3);
            this.tbpMesh.Size = new System.Drawing.Size(272, 592);
            this.tbpMesh.TabIndex = 0;
            this.tbpMesh.Text = "Mailles";
            this.tbpMesh.UseVisualStyleBackColor = true;
            // 
            // grpMesh
            // 
            this.grpMesh.Controls.Add(this.splitContainerMesh);
            this.grpMesh.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpMesh.Location = new System.Drawing.Point(3, 182);
            this.grpMesh.Name = "grpMesh";
            this.grpMesh.Size = new System.Drawing.Size(266, 407);
            this.grpMesh.TabIndex = 0;
            this.grpMesh.TabStop = false;
            this.grpMesh.Text = "   Mailles   ";
            // 
            // splitContainerMesh
            // 
            this.splitContainerMesh.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerMesh.Location = new System.Drawing.Point(3, 16);
            this.splitContainerMesh.Name = "splitContainerMesh";
            this.splitContainerMesh.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainerMesh.Panel1
            // 
            this.splitContainerMesh.Panel1.Controls.Add(this.trvMesh);
            // 
            // splitContainerMesh.Panel2
            // 
            this.splitContainerMesh.Panel2.Controls.Add(this.pnlButtons);
            this.splitContainerMesh.Panel2.Controls.Add(this.lnkLartdutricot);
            this.splitContainerMesh.Size = new System.Drawing.Size(260, 388);
            this.splitContainerMesh.SplitterDistance = 119;
            this.splitContainerMesh.TabIndex = 2;
            // 
            // trvMesh
            // 
            this.trvMesh.Dock = System.Windows.Forms.DockStyle.Fill;
            this.trvMesh.ImageIndex = 0;
            this.trvMesh.ImageList = this.imageListTree;
            this.trvMesh.Location = new System.Drawing.Point(0, 0);
            this.trvMesh.Name = "trvMesh";
            this.trvMesh.SelectedImageIndex = 0;
            this.trvMesh.Size = new System.Drawing.Size(260, 119);
            this.trvMesh.TabIndex = 0;
            this.trvMesh.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.LoadSymbols);
            // 
            // imageListTree
            // 
            this.imageListTree.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListTree.ImageStream")));
            this.imageListTree.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListTree.Images.SetKeyName(0, "folder.png");
            // 
            // pnlButtons
            // 
            this.pnlButtons.AutoScroll = true;
            this.pnlButtons.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnlButtons.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlButtons.Location = new System.Drawing.Point(0, 0);
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.Size = new System.Drawing.Size(260, 252);
            this.pnlButtons.TabIndex = 0;
            // 
            // grpCurrentSymbol
            // 
            this.grpCurrentSymbol.Controls.Add(this.lblSymbolTitle);
            this.grpCurrentSymbol.Controls.Add(this.pcbCurrentSymbol);
            this.grpCurrentSymbol.Dock = System.Windows.Forms.DockStyle.Top;
            this.grpCurrentSymbol.Location = new System.Drawing.Point(3, 90);
            this.grpCurrentSymbol.Name = "grpCurrentSymbol";
            this.grpCurrentSymbol.Size = new System.Drawing.Size(266, 92);
            this.grpCurrentSymbol.TabIndex = 0;
            this.grpCurrentSymbol.TabStop = false;
            this.grpCurrentSymbol.Text = "   Symbol courant   ";
            // 
            // lblSymbolTitle
            // 
            this.lblSymbolTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSymbolTitle.Location = new System.Drawing.Point(3, 53);
            this.lblSymbolTitle.Name = "lblSymbolTitle";
            this.lblSymbolTitle.Size = new System.Drawing.Size(260, 36);
            this.lblSymbolTitle.TabIndex = 0;
            this.lblSymbolTitle.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // pcbCurrentSymbol
            // 
            this.pcbCurrentSymbol.Dock = System.Windows.Forms.DockStyle.Top;
            this.pcbCurrentSymbol.Location = new System.Drawing.Point(3, 16);
            this.pcbCurrentSymbol.Name = "pcbCurrentSymbol";
            this.pcbCurrentSymbol.Size = new System.Drawing.Size(260, 37);
            this.pcbCurrentSymbol.TabIndex = 0;
            this.pcbCurrentSymbol.TabStop = false;
            // 
            // grpColor
            // 
            this.grpColor.Controls.Add(this.cbxColor);
            this.grpColor.Controls.Add(this.pctCellColor);
            this.grpColor.Controls.Add(this.btnApplyColor);
            this.grpColor.Controls.Add(this.btnColor);
            this.grpColor.Dock = System.Windows.Forms.DockStyle.Top;
            this.grpColor.Location = new System.Drawing.Point(3, 3);
            this.grpColor.Name = "grpColor";
            this.grpColor.Size = new System.Drawing.Size(266, 87);
            this.grpColor.TabIndex = 0;
            this.grpColor.TabStop = false;
            this.grpColor.Text = "   Couleur   ";
            // 
            // cbxColor
            // 
            this.cbxColor.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbxColor.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbxColor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxColor.FormattingEnabled = true;
            this.cbxColor.Location = new System.Drawing.Point(6, 52);
            this.cbxColor.Name = "cbxColor";
            this.cbxColor.Size = new System.Drawing.Size(199, 21);
            this.cbxColor.TabIndex = 0;
            this.cbxColor.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.OnDrawColorItem);
            this.cbxColor.SelectedIndexChanged += new System.EventHandler(this.PickPreviousColor);
            // 
            // pctCellColor
            // 
            this.pctCellColor.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pctCellColor.BackColor = System.Drawing.Color.White;
            this.pctCellColor.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pctCellColor.Location = new System.Drawing.Point(6, 21);
            this.pctCellColor.Name = "pctCellColor";
            this.pctCellColor.Size = new System.Drawing.Size(199, 20);
            this.pctCellColor.TabIndex = 1;
            this.pctCellColor.TabStop = false;
            this.pctCellColor.Click += new System.EventHandler(this.PickColor);
            // 
            // btnApplyColor
            // 
            this.btnApplyColor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnApplyColor.Location = new System.Drawing.Point(211, 50);
            this.btnApplyColor.Name = "btnApplyColor";
            this.btnApplyColor.Size = new System.Drawing.Size(49, 23);
            this.btnApplyColor.TabIndex = 3;
            this.btnApplyColor.Text = "Définir";
            this.btnApplyColor.UseVisualStyleBackColor = true;
            this.btnApplyColor.Click += new System.EventHandler(this.ApplyColor);
            // 
            // btnColor
            // 
            this.btnColor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnColor.Location = new System.Drawing.Point(211, 21);
            this.btnColor.Name = "btnColor";
            this.btnColor.Size = new System.Drawing.Size(49, 23);
            this.btnColor.TabIndex = 2;
            this.btnColor.Text = "Choisir";
            this.btnColor.UseVisualStyleBackColor = true;
            this.btnColor.Click += new System.EventHandler(this.PickColor);
            // 
            // tbpPoints
            // 
            this.tbpPoints.Controls.Add(this.grpModels);
            this.tbpPoints.Location = new System.Drawing.Point(4, 22);
            this.tbpPoints.Name = "tbpPoints";
            this.tbpPoints.Padding = new System.Windows.Forms.Padding(3);
            this.tbpPoints.Size = new System.Drawing.Size(272, 592);
            this.tbpPoints.TabIndex = 1;
            this.tbpPoints.Text = "Points";
            this.tbpPoints.UseVisualStyleBackColor = true;
            // 
            // grpModels
            // 
            this.grpModels.Controls.Add(this.splitContainer1);
            this.grpModels.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpModels.Location = new System.Drawing.Point(3, 3);
            this.grpModels.Name = "grpModels";
            this.grpModels.Size = new System.Drawing.Size(266, 586);
            this.grpModels.TabIndex = 0;
            this.grpModels.TabStop = false;
            this.grpModels.Text = "   Points   ";
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(3, 16);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.trvModels);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.pnlModels);
            this.splitContainer1.Size = new System.Drawing.Size(260, 567);
            this.splitContainer1.SplitterDistance = 181;
            this.splitContainer1.TabIndex = 2;
            // 
            // trvModels
            // 
            this.trvModels.ContextMenuStrip = this.cmsModels;
            this.trvModels.Dock = System.Windows.Forms.DockStyle.Fill;
            this.trvModels.ImageIndex = 0;
            this.trvModels.ImageList = this.imageListTree;
            this.trvModels.LabelEdit = true;
            this.trvModels.Location = new System.Drawing.Point(0, 0);
            this.trvModels.Name = "trvModels";
            this.trvModels.SelectedImageIndex = 0;
            this.trvModels.Size = new System.Drawing.Size(260, 181);
            this.trvModels.TabIndex = 0;
            this.trvModels.AfterLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.RenameModelFolder);
            this.trvModels.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.LoadModels);
            // 
            // cmsModels
            // 
            this.cmsModels.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmNewFolder});
            this.cmsModels.Name = "cmsModels";
            this.cmsModels.Size = new System.Drawing.Size(177, 26);
            // 
            // tsmNewFolder
            // 
            this.tsmNewFolder.Image = global::Tricotitricota.Properties.Resources.add;
            this.tsmNewFolder.Name = "tsmNewFolder";
            this.tsmNewFolder.Size = new System.Drawing.Size(176, 22);
            this.tsmNewFolder.Text = "Nouveau répertoire";
            this.tsmNewFolder.Click += new System.EventHandler(this.NewFolder);
            // 
            // pnlModels
            // 
            this.pnlModels.AutoScroll = true;
            this.pnlModels.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnlModels.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlModels.Location = new System.Drawing.Point(0, 0);
            this.pnlModels.Name = "pnlModels";
            this.pnlModels.Size = new System.Drawing.Size(260, 382);
            this.pnlModels.TabIndex = 0;
            // 
            // panel
            // 
            this.panel.AutoScroll = true;
            this.panel.BackColor = System.Drawing.Color.DarkGray;
            this.panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel.Location = new System.Drawing.Point(0, 0);
            this.panel.Name = "panel";
            this.panel.Size = new System.Drawing.Size(732, 618);
            this.panel.TabIndex = 1;
            // 
            // statusstrip
            // 
            this.statusstrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.progressBarSave,
            this.tslScale,
            this.tslSelection,
            this.tslCoords});
            this.statusstrip.Location = new System.Drawing.Point(0, 667);
            this.statusstrip.Name = "statusstrip";
            this.statusstrip.Size = new System.Drawing.Size(1016, 22);
            this.statusstrip.TabIndex = 3;
            // 
            // progressBarSave
            // 
            this.progressBarSave.Name = "progressBarSave";
            this.progressBarSave.Size = new System.Drawing.Size(100, 16);
            // 
            // tslScale
            // 
            this.tslScale.Name = "tslScale";
            this.tslScale.Size = new System.Drawing.Size(73, 17);
            this.tslScale.Text = "Zoom: 100%";
            this.tslScale.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tslSelection
            // 
            this.tslSelection.BackColor = System.Drawing.Color.Transparent;
            this.tslSelection.Name = "tslSelection";
            this.tslSelection.Size = new System.Drawing.Size(413, 17);
            this.tslSelection.Spring = true;
            this.tslSelection.Text = "Grille [0m. x 0rg.]";
            this.tslSelection.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tslCoords
            // 
            this.tslCoords.BackColor = System.Drawing.Color.Transparent;
            this.tslCoords.Name = "tslCoords";
            this.tslCoords.Size = new System.Drawing.Size(413, 17);
            this.tslCoords.Spring = true;
            this.tslCoords.Text = "Rang 0, Maille 0";
            this.tslCoords.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // timerSave
            // 
            this.timerSave.Interval = 5;
            this.timerSave.Tick += new System.EventHandler(this.OnTimerSaveTick);
            // 
            // printDialog
            // 
            this.printDialog.UseEXDialog = true;
            // 
            // printPreviewDialog
            // 
            this.printPreviewDialog.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.printPreviewDialog.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.printPreviewDialog.ClientSize = new System.Drawing.Size(400, 300);
            this.printPreviewDialog.Enabled = true;
            this.printPreviewDialog.Icon = ((System.Drawing.Icon)(resources.GetObject("printPreviewDialog.Icon")));
            this.printPreviewDialog.Name = "printPreviewDialog";
            this.printPreviewDialog.ShowIcon = false;
            this.printPreviewDialog.Visible = false;
            // 
            // toolStrip
            // 
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbNew,
            this.tsbOpen,
            this.tsbSave,
            this.toolStripSeparator9,
            this.tsbPrintPreview,
            this.tsbPrint,
            this.toolStripSeparator10,
            this.tsbCut,
            this.tsbCopy,
            this.tsbPaste,
            this.toolStripSeparator11,
            this.tsbZoomOut,
            this.tsbZoomIn,
            this.toolStripSeparator15,
            this.tsbCalculator,
            this.toolStripSeparator16,
            this.tsbExportPng,
            this.tsbCopyToClipboard,
            this.toolStripSeparator12,
            this.tsbDefine,
            this.toolStripSeparator13,
            this.tsbAbout});
            this.toolStrip.Location = new System.Drawing.Point(0, 24);
            this.toolStrip.Name = "toolStrip";
            this.toolStrip.Size = new System.Drawing.Size(1016, 25);
            this.toolStrip.TabIndex = 4;
            // 
            // tsbNew
            // 
            this.tsbNew.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbNew.Image = global::Tricotitricota.Properties.Resources.add;
            this.tsbNew.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbNew.Name = "tsbNew";
            this.tsbNew.Size = new System.Drawing.Size(23, 22);
            this.tsbNew.Text = "Nouveau";
            this.tsbNew.Click += new System.EventHandler(this.NewCanvas);
            // 
            // tsbOpen
            // 
            this.tsbOpen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbOpen.Image = global::Tricotitricota.Properties.Resources.folder;
            this.tsbOpen.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbOpen.Name = "tsbOpen";
            this.tsbOpen.Size = new System.Drawing.Size(23, 22);
            this.tsbOpen.Text = "Ouvrir";
            this.tsbOpen.Click += new System.EventHandler(this.Open);
            // 
            // tsbSave
            // 
            this.tsbSave.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbSave.Enabled = false;
            this.tsbSave.Image = global::Tricotitricota.Properties.Resources.save;
            this.tsbSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbSave.Name = "tsbSave";
            this.tsbSave.Size = new System.Drawing.Size(23, 22);
            this.tsbSave.Text = "Enregistrer";
            this.tsbSave.Click += new System.EventHandler(this.Save);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbPrintPreview
            // 
            this.tsbPrintPreview.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbPrintPreview.Enabled = false;
            this.tsbPrintPreview.Image = global::Tricotitricota.Properties.Resources.preview;
            this.tsbPrintPreview.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbPrintPreview.Name = "tsbPrintPreview";
            this.tsbPrintPreview.Size = new System.Drawing.Size(23, 22);
            this.tsbPrintPreview.Text = "Aperçu avant impression";
            this.tsbPrintPreview.Click += new System.EventHandler(this.PrintPreview);
            // 
            // tsbPrint
            // 
            this.tsbPrint.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbPrint.Enabled = false;
            this.tsbPrint.Image = global::Tricotitricota.Properties.Resources.print;
            this.tsbPrint.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbPrint.Name = "tsbPrint";
            this.tsbPrint.Size = new System.Drawing.Size(23, 22);
            this.tsbPrint.Text = "Imprimer";
            this.tsbPrint.Click += new System.EventHandler(this.Print);
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            this.toolStripSeparator10.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbCut
            // 
            this.tsbCut.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbCut.Enabled = false;
            this.tsbCut.Image = global::Tricotitricota.Properties.Resources.cut;
            this.tsbCut.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbCut.Name = "tsbCut";
            this.tsbCut.Size = new System.Drawing.Size(23, 22);
            this.tsbCut.Text = "Couper";
            this.tsbCut.Click += new System.EventHandler(this.Cut);
            // 
            // tsbCopy
            // 
            this.tsbCopy.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbCopy.Enabled = false;
            this.tsbCopy.Image = global::Tricotitricota.Properties.Resources.copy;
            this.tsbCopy.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbCopy.Name = "tsbCopy";
            this.tsbCopy.Size = new System.Drawing.Size(23, 22);
            this.tsbCopy.Text = "Copier";
            this.tsbCopy.Click += new System.EventHandler(this.Copy);
            // 
            // tsbPaste
            // 
            this.tsbPaste.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbPaste.Enabled = false;
            this.tsbPaste.Image = global::Tricotitricota.Properties.Resources.paste;
            this.tsbPaste.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbPaste.Name = "tsbPaste";
            this.tsbPaste.Size = new System.Drawing.Size(23, 22);
            this.tsbPaste.Text = "Coller";
            this.tsbPaste.Click += new System.EventHandler(this.Paste);
            // 
            // toolStripSeparator11
            // 
            this.toolStripSeparator11.Name = "toolStripSeparator11";
            this.toolStripSeparator11.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbZoomOut
            // 
            this.tsbZoomOut.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbZoomOut.Image = global::Tricotitricota.Properties.Resources.zoomout;
            this.tsbZoomOut.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbZoomOut.Name = "tsbZoomOut";
            this.tsbZoomOut.Size = new System.Drawing.Size(23, 22);
            this.tsbZoomOut.Text = "Zoom -";
            this.tsbZoomOut.Click += new System.EventHandler(this.ZoomOut);
            // 
            // tsbZoomIn
            // 
            this.tsbZoomIn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbZoomIn.Image = global::Tricotitricota.Properties.Resources.zoomin;
            this.tsbZoomIn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbZoomIn.Name = "tsbZoomIn";
            this.tsbZoomIn.Size = new System.Drawing.Size(23, 22);
            this.tsbZoomIn.Text = "Zoom +";
            this.tsbZoomIn.Click += new System.EventHandler(this.ZoomIn);
            // 
            // toolStripSeparator15
            // 
            this.toolStripSeparator15.Name = "toolStripSeparator15";
            this.toolStripSeparator15.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbCalculator
            // 
            this.tsbCalculator.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbCalculator.Image = global::Tricotitricota.Properties.Resources.calculator;
            this.tsbCalculator.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbCalculator.Name = "tsbCalculator";
            this.tsbCalculator.Size = new System.Drawing.Size(23, 22);
            this.tsbCalculator.Text = "Calculatrice";
            this.tsbCalculator.Click += new System.EventHandler(this.Calculator);
            // 
            // toolStripSeparator16
            // 
            this.toolStripSeparator16.Name = "toolStripSeparator16";
            this.toolStripSeparator16.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbExportPng
            // 
            this.tsbExportPng.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbExportPng.Enabled = false;
            this.tsbExportPng.Image = global::Tricotitricota.Properties.Resources.image;
            this.tsbExportPng.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbExportPng.Name = "tsbExportPng";
            this.tsbExportPng.Size = new System.Drawing.Size(23, 22);
            this.tsbExportPng.Text = "Exporter en PNG";
            this.tsbExportPng.Click += new System.EventHandler(this.ExportPng);
            // 
            // tsbCopyToClipboard
            // 
            this.tsbCopyToClipboard.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbCopyToClipboard.Enabled = false;
            this.tsbCopyToClipboard.Image = global::Tricotitricota.Properties.Resources.camera;
            this.tsbCopyToClipboard.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbCopyToClipboard.Name = "tsbCopyToClipboard";
            this.tsbCopyToClipboard.Size = new System.Drawing.Size(23, 22);
            this.tsbCopyToClipboard.Text = "Copier vers le presse papier";
            this.tsbCopyToClipboard.Click += new System.EventHandler(this.CopyToClipboard);
            // 
            // toolStripSeparator12
            // 
            this.toolStripSeparator12.Name = "toolStripSeparator12";
            this.toolStripSeparator12.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbDefine
            // 
            this.tsbDefine.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbDefine.Enabled = false;
            this.tsbDefine.Image = global::Tricotitricota.Properties.Resources.tag;
            this.tsbDefine.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbDefine.Name = "tsbDefine";
            this.tsbDefine.Size = new System.Drawing.Size(23, 22);
            this.tsbDefine.Text = "Définir comme point";
            this.tsbDefine.Click += new System.EventHandler(this.Define);
            // 
            // toolStripSeparator13
            // 
            this.toolStripSeparator13.Name = "toolStripSeparator13";
            this.toolStripSeparator13.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbAbout
            // 
            this.tsbAbout.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbAbout.Image = global::Tricotitricota.Properties.Resources.information;
            this.tsbAbout.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbAbout.Name = "tsbAbout";
            this.tsbAbout.Size = new System.Drawing.Size(23, 22);
            this.tsbAbout.Text = "A propos...";
            this.tsbAbout.Click += new System.EventHandler(this.About);
            // 
            // toolTip
            // 
            this.toolTip.IsBalloon = true;
            this.toolTip.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            this.toolTip.ToolTipTitle = "Information";
            this.toolTip.Popup += new System.Windows.Forms.PopupEventHandler(this.OnTooltipPopup);
            // 
            // lnkLartdutricot
            // 
            this.lnkLartdutricot.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lnkLartdutricot.Location = new System.Drawing.Point(0, 252);
            this.lnkLartdutricot.Name = "lnkLartdutricot";
            this.lnkLartdutricot.Size = new System.Drawing.Size(260, 13);
            this.lnkLartdutricot.TabIndex = 0;
            this.lnkLartdutricot.TabStop = true;
            this.lnkLartdutricot.Text = "Symboles©L\'art du Tricot";
            this.lnkLartdutricot.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.lnkLartdutricot.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.VisiteLartDuTricot);
            // 
            // MainForm
            // 
            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1016, 689);
            this.Controls.Add(this.splitcontainer);
            this.Controls.Add(this.toolStrip);
            this.Controls.Add(this.mainmenu);
            this.Controls.Add(this.statusstrip);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.mainmenu;
            this.MinimumSize = new System.Drawing.Size(600, 480);
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Tricoti tricota";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OnFormClosing);
            this.Load += new System.EventHandler(this.OnLoad);
            this.Shown += new System.EventHandler(this.OnShown);
            this.DragDrop += new System.Windows.Forms.DragEventHandler(this.OnDragDrop);
            this.DragEnter += new System.Windows.Forms.DragEventHandler(this.OnDragEnter);
            this.mainmenu.ResumeLayout(false);
            this.mainmenu.PerformLayout();
            this.splitcontainer.Panel1.ResumeLayout(false);
            this.splitcontainer.Panel2.ResumeLayout(false);
            this.splitcontainer.ResumeLayout(false);
            this.tabSymbols.ResumeLayout(false);
            this.tbpMesh.ResumeLayout(false);
            this.grpMesh.ResumeLayout(false);
            this.splitContainerMesh.Panel1.ResumeLayout(false);
            this.splitContainerMesh.Panel2.ResumeLayout(false);
            this.splitContainerMesh.ResumeLayout(false);
            this.grpCurrentSymbol.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pcbCurrentSymbol)).EndInit();
            this.grpColor.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pctCellColor)).EndInit();
            this.tbpPoints.ResumeLayout(false);
            this.grpModels.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.cmsModels.ResumeLayout(false);
            this.statusstrip.ResumeLayout(false);
            this.statusstrip.PerformLayout();
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
