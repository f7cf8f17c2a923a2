/*
 * Implements an editable chart grid as a WinForms control: a cols-by-rows array of Mesh
 * references, painted into an off-screen bitmap that OnPaint copies to the screen. Mouse drags and
 * keys set a Padding-aligned pixel selection. ChangeSymbol, ChangeColor and ImportTemplate rewrite
 * the cells under it, draw the touched meshes onto the bitmap, call Repaint and set HasChanges,
 * which raises Modified. Labels shown to the user count from the bottom-right corner, so array
 * index (x, y) is column cols - x and row rows - y. ToXml writes one XML layout for saved files,
 * motifs and the copy buffer; Deserialize and ImportTemplate read it back.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Drawing;
using System.Drawing.Imaging;
using Tricotitricota.Drawing;
using Tricotitricota.Helpers;
using Tricotitricota.Settings;
using System.Xml;
using System.IO;

namespace Tricotitricota.Controls
{
    /// <summary>
    /// Zoom, Goto, MoveLast, MoveFirst, InvalidateMove and the panning branch of OnMouseMove cast
    /// Parent to Panel and set its AutoScrollPosition. The control must therefore sit directly
    /// inside a Panel, or those casts throw InvalidCastException.
    /// </summary>
    public class Canvas : UserControl
    {
        #region Private Members

        /// <summary>
        /// Off-screen image of the whole control. Repaint, ChangeColor, ChangeSymbol and
        /// ImportTemplate create it when it is null. Only a Repaint that creates it draws the full
        /// grid; later calls draw over what is already there. Zoom sets it to null so the next
        /// Repaint rebuilds it at the new size.
        /// </summary>
        private Bitmap modelBuffer;
        /// <summary>
        /// The part of this control visible through the parent's viewport, in control coordinates.
        /// OnMouseDown and InvalidateMove recompute it. OnMouseMove ignores points outside it, and
        /// InvalidateMove scrolls only when the selection leaves it.
        /// </summary>
        private Rectangle clientRectangle;
        /// <summary>
        /// Selection in control pixels, with corners on multiples of Padding. When its X reaches
        /// cols * Padding or its Y reaches rows * Padding, it sits on the label bands: no outline
        /// is drawn, and ChangeColor and ChangeSymbol change nothing.
        /// </summary>
        private Rectangle currentSelection;
        /// <summary>
        /// Set by the Selection setter to the rectangle being replaced, so that Repaint can draw
        /// over the old red outline with Parameters.Pen before drawing the new one.
        /// </summary>
        private Rectangle previousSelection;
        /// <summary>
        /// Rubber band drawn while dragging. It is not snapped to cells and its size can be
        /// negative when dragging up or left. Because it is drawn as a reversible frame, drawing
        /// the same rectangle a second time erases it.
        /// </summary>
        private Rectangle selectionRectangle;

        /// <summary>
        /// With round set, every row uses the legend's Inside text. With only inversed set, the odd
        /// and even row rules are swapped. Both flags are written as Canvas attributes by ToXml.
        /// </summary>
        private bool round = false;
        private bool inversed = false;
        /// <summary>
        /// isMouseDown limits OnMouseMove to drags. isMoveDown is held by the Q key and turns a
        /// drag into scrolling instead of selecting.
        /// </summary>
        private bool isMouseDown = false;
        private bool isMoveDown = false;

        /// <summary>
        /// pCurrent stays Point.Empty until a drag moves past the threshold, and OnMouseUp uses
        /// that to tell a click from a drag. pPrevious gives the step between two moves while
        /// panning.
        /// </summary>
        private Point pStart = Point.Empty;
        private Point pCurrent = Point.Empty;
        private Point pPrevious = Point.Empty;

        /// <summary>
        /// Indexed [column, row], with index 0 at the top-left. A mesh whose Bounds span several
        /// cells is stored by reference in each of those cells, so loops that walk cells use a list
        /// to handle each mesh only once.
        /// </summary>
        private Mesh[,] canvas;
        /// <summary>
        /// These defaults are overwritten by the constructor's arguments.
        /// </summary>
        private int rows = 10;
        private int cols = 200;
        /// <summary>
        /// Empty until Serialize or Deserialize assigns a path. IsUntitled checks this field.
        /// </summary>
        private string filename = "";
        private bool hasChanges = false;

        /// <summary>
        /// Distinct colors found while loading. Only Deserialize adds to this list; editing does
        /// not.
        /// </summary>
        private List<Color> colors = new List<Color>();

        // réglages
        private string lastSymbol = Setting.Instance.LastSymbol;
        /// <summary>
        /// The last symbol and color used, taken from the settings at construction. Return or Space
        /// applies lastSymbol, and the C key applies lastColor.
        /// </summary>
        private Color lastColor = Color.FromArgb(Setting.Instance.LastColor);

        #endregion Private Members

        #region Public Properties

        public string Filename
        {
            get { return this.filename; }
        }

        public bool Round
        {
            get { return round;  }
            set { round = value; }
        }

        public bool Inversed
        {
            get { return inversed; }
            set { inversed = value; }
        }

        public List<Color> Colors
        {
            get { return colors; }
        }

        /// <summary>
        /// The setter raises Modified on every assignment, even when the value does not change.
        /// Deserialize writes the field directly, so loading a file raises no event.
        /// </summary>
        public bool HasChanges
        {
            get { return hasChanges; }
            set
            {
                hasChanges = value;

                if (Modified != null)
                {
                    Modified(this);
                }
            }
        }

        public int Cols
        {
            get { return cols; }
        }

        public int Rows
        {
            get { return rows; }
        }

        /// <summary>
        /// True for a canvas that was never saved or loaded, and also when the file it came from
        /// has since been removed from disk.
        /// </summary>
        public bool IsUntitled
        {
            get { return (filename == "" || !File.Exists(filename)); }
        }

        /// <summary>
        /// Every selection change goes through this setter so that previousSelection is kept for
        /// Repaint. It reports the top-left cell as user labels and the size in cells.
        /// </summary>
        private Rectangle Selection
        {
            set
            {
                previousSelection = currentSelection;
                currentSelection = value;

                if (CellClicked != null)
                {
                    // Converts the index to user numbering. For example, with cols = 200, index
                    // 199 is reported as column 1; the row is converted the same way.
                    Point point = PointToCell(currentSelection.Location);
                    CellClicked(cols - point.X, rows - point.Y);
                }

                if (SelectionChanged != null)
                {
                    // Reports the size in cells. A 30 by 20 pixel selection with Padding 10 gives
                    // (3, 2).
                    int width = currentSelection.Width / Parameters.Padding;
                    int height = currentSelection.Height / Parameters.Padding;

                    SelectionChanged(width, height);
                }
            }
        }

        /// <summary>
        /// Builds the legend title for the mesh at the selection's top-left cell, followed by the
        /// side label chosen by row parity, or an empty string when there is no mesh with an image
        /// or no legend entry.
        /// </summary>
        public string HelpTitle
        {
            get
            {
                // A selection on the label bands maps to index cols or rows, which is past the end
                // of the array; the test on the next line prevents reading outside it.
                Point point = PointToCell(currentSelection.Location);
                // une sélection sur le bandeau des numéros n'a pas de maille
                Mesh mesh = (point.X < this.cols && point.Y < this.rows ? canvas[point.X, point.Y] : null);
                string helpString = "";

                if (mesh != null && mesh.HasImage)
                {
                    if (MainForm.Instance.Legend.ContainsKey(mesh.Filename))
                    {
                        Legend legend = (Legend)MainForm.Instance.Legend[mesh.Filename];

                        helpString += legend.Title;

                        // Without round or inversed, an odd user row number uses the Inside text.
                        // For example, with rows = 10 and Cell.Y = 9, the row is 1, which is odd,
                        // so the title gets " (endroit)" if Inside is not empty.
                        if (inversed == false && round == false)
                        {
                            if ((rows - mesh.Cell.Y) % 2 != 0 && legend.Inside  != "")
                            {
                                helpString += " (endroit)";
                            }
                            else if ((rows - mesh.Cell.Y) % 2 == 0 && legend.Outside  != "")
                            {
                                helpString += " (envers)";
                            }
                        }
                        else if (inversed == true && round == false)
                        {
                            if ((rows - mesh.Cell.Y) % 2 == 0 && legend.Inside != "")
                            {
                                helpString += " (endroit)";
                            }
                            else if ((rows - mesh.Cell.Y) % 2 != 0 && legend.Outside != "")
                            {
                                helpString += " (envers)";
                            }
                        }
                        else if (round == true && legend.Inside != "")
                        {
                            helpString += " (endroit)";
                        }
                    }
                }

                return helpString;
            }
        }

        /// <summary>
        /// Applies the same parity rules as HelpTitle, but returns the chosen Inside or Outside
        /// legend text itself instead of a label.
        /// </summary>
        public string HelpContent
        {
            get
            {
                Point point = PointToCell(currentSelection.Location);
                Mesh mesh = canvas[point.X, point.Y];
                string helpString = "";

                if (mesh != null && mesh.HasImage)
                {
                    if (MainForm.Instance.Legend.ContainsKey(mesh.Filename))
                    {
                        Legend legend = (Legend)MainForm.Instance.Legend[mesh.Filename];

                        if (inversed == false && round == false)
                        {
                            if ((rows - mesh.Cell.Y) % 2 != 0 && legend.Inside != "")
                            {
                                helpString += legend.Inside;
                            }
                            else if ((rows - mesh.Cell.Y) % 2 == 0 && legend.Outside != "")
                            {
                                helpString += legend.Outside;
                            }
                        }
                        else if (inversed == true && round == false)
                        {
                            if ((rows - mesh.Cell.Y) % 2 == 0 && legend.Inside != "")
                            {
                                helpString += legend.Inside;
                            }
                            else if ((rows - mesh.Cell.Y) % 2 != 0 && legend.Outside != "")
                            {
                                helpString += legend.Outside;
                            }
                        }
                        else if (round == true && legend.Inside != "")
                        {
                            helpString += legend.Inside;
                        }
                    }
                }

                return helpString;
            }
        }

        #endregion Public Properties

        #region Events

        public event ModifiedEventHandler Modified;

        public event CellClickedEventHandler CellClicked;

        public event SelectionChangedEventHandler SelectionChanged;

        #endregion Events

        #region Constructor

        /// <summary>
        /// Sets the grid size, sizes the control, allocates the empty array and places the
        /// selection on the label band corner. A canvas created this way has no file name and no
        /// changes.
        /// </summary>
        public Canvas(int cols, int rows)
        {
            // par défaut on ne zoom pas
            Parameters.Scale = 1;

            this.cols = cols;
            this.rows = rows;

            // on personnalise le canvas
            this.AutoSize = false;
            this.Dock = DockStyle.None;
            this.BackColor = Color.DarkGray;
            this.Location = new Point(0, 0);
            // Adds two Padding units to each dimension. The first holds the column and row numbers
            // that Repaint draws; the second is left as a DarkGray margin.
            this.Size = new Size((this.cols * Parameters.Padding) + (Parameters.Padding * 2), (this.rows * Parameters.Padding) + (Parameters.Padding * 2));

            // on met en place cette longue chose vide et chiante à dessiner
            this.canvas = new Mesh[this.cols, this.rows];

            // sélection par défaut
            this.Selection = new Rectangle((this.cols * Parameters.Padding), (this.rows * Parameters.Padding), Parameters.Padding, Parameters.Padding);

            // paintEvents
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
            UpdateStyles();

            // événements de la souris
            MouseUp += new MouseEventHandler(OnMouseUp);
            // The key handlers only see Q. All other command keys are consumed earlier by
            // ProcessCmdKey.
            MouseDown += new MouseEventHandler(OnMouseDown);
            MouseMove += new MouseEventHandler(OnMouseMove);
            KeyDown += new KeyEventHandler(OnKeyDown);
            KeyUp += new KeyEventHandler(OnKeyUp);
        }

        #endregion Constructor

        #region XML serialize

        /// <summary>
        /// The full grid is written before the filename is stored. HasChanges is cleared through
        /// the property, so the Modified event fires with the new name.
        /// </summary>
        public void Serialize(string file)
        {
            // on vient de sauvegarder, pas de modification
            FileHelper.WriteFile(file, ToXml(new Rectangle(0, 0, this.cols * Parameters.Padding, this.rows * Parameters.Padding)));

            // on mémorise le nom de fichier
            this.filename = file;
            HasChanges = false;
        }

        /// <summary>
        /// Escapes the five XML special characters. The ampersand is replaced first; otherwise the
        /// ampersands of the entities added afterwards would be escaped again, so a quote would
        /// become "&amp;amp;quot;".
        /// </summary>
        private string SecureXml(string str)
        {
            string[] patterns = new string[] { "&",     "\"",    "'",      "<",    ">", };
            string[] replacements = new string[] { "&amp;", "&quot;", "&apos;", "&lt;", "&gt;"};
            
            for (int i = 0; i < patterns.Length; i++)
            {
                if (i < replacements.Length)
                {
                    str = str.Replace(patterns[i], replacements[i]);
                }
            }

            return str;
        }

        /// <summary>
        /// Builds the XML text for the cells under a pixel rectangle. Cols and Rows are the
        /// rectangle's size in cells. Mesh and Color elements use coordinates relative to its
        /// top-left cell. Any exception is shown in a message box and the method returns null.
        /// </summary>
        private string ToXml(Rectangle selection)
        {
            try
            {
                string code = "";

                // version et encodage
                code += "<?xml version=\"1.0\" encoding=\"utf-8\" ?>\n";

                // créé les cols
                code += "<Canvas";
                code += " Cols=\"" + (selection.Width / Parameters.Padding).ToString() + "\"";
                code += " Rows=\"" + (selection.Height / Parameters.Padding).ToString() + "\"";
                // bool.ToString writes "True" or "False", which Convert.ToBoolean in Deserialize
                // parses back.
                code += " Round=\"" + round.ToString() + "\"";
                code += " Inversed=\"" + inversed.ToString() + "\"";
                code += ">\n";

                // pour sélectionner unqieument les mesh
                List<Mesh> meshes = new List<Mesh>();

                // The selection's top-left cell. Subtracting it makes coordinates relative: with
                // Padding 10, a selection at X = 30 gives xBounds 3, so a mesh at column 5 is
                // written as X="2".
                int xBounds = (int)Math.Ceiling((double)selection.X / Parameters.Padding);
                int yBounds = (int)Math.Ceiling((double)selection.Y / Parameters.Padding);

                // on boucle de l'un à l'autre coin
                for (int x = selection.X; x < selection.X + selection.Width; x += Parameters.Padding)
                {
                    for (int y = selection.Y; y < selection.Y + selection.Height; y += Parameters.Padding)
                    {
                        Point point = PointToCell(x, y);
                        Mesh mesh = canvas[point.X, point.Y];

                        // on ajoute une fois l'élément
                        if (mesh != null && !meshes.Contains(mesh))
                        {
                            // Each mesh is written once, using its Cell position, even though it
                            // may appear in several cells of the walk.
                            meshes.Add(mesh);

                            // A mesh with an image becomes a Mesh element with its symbol path and
                            // color. A mesh with only a color becomes a Color element. A mesh with
                            // neither is not written.
                            if (mesh.HasImage)
                            {
                                code += "  <Mesh";
                                code += " X=\"" + (mesh.Cell.X - xBounds).ToString() + "\"";
                                code += " Y=\"" + (mesh.Cell.Y - yBounds).ToString() + "\"";
                                code += " Symbol=\"" + SecureXml(mesh.Filename) + "\"";
                                // If reading or formatting the color throws, the Mesh element is
                                // written without a Color attribute; Deserialize treats that
                                // attribute as optional.
                                try { code += " Color=\"" + mesh.Color.ToArgb() + "\""; }
                                catch { }
                                code += " />\n";
                            }
                            else if (mesh.HasColor)
                            {
                                code += "  <Color";
                                code += " X=\"" + (mesh.Cell.X - xBounds).ToString() + "\"";
                                code += " Y=\"" + (mesh.Cell.Y - yBounds).ToString() + "\"";
                                code += " Color=\"" + mesh.Color.ToArgb() + "\"";
                                code += " />\n";
                            }
                        }
                    }
                }

                // fermeture du noeud
                code += "</Canvas>";

                return code;
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return null;
        }

        /// <summary>
        /// Reads a file written by Serialize into a new canvas and returns it, or returns null
        /// after showing the error. The Canvas element must come before any Mesh or Color element,
        /// because those are placed into the canvas object that exists when they are read.
        /// </summary>
        public static Canvas Deserialize(string file)
        {
            XmlTextReader xml = null;
            try
            {
                // A placeholder with an empty grid, so the variable is never null. The Canvas
                // element replaces it.
                Canvas canvas = new Canvas(0, 0);

                // ouvre le fichier
                xml = new XmlTextReader(file);
                // With no resolver, the reader does not fetch external resources that the file
                // refers to.
                xml.XmlResolver = null;

                while (xml.Read())
                {
                    if (xml.NodeType == XmlNodeType.Element)
                    {
                        switch (xml.Name)
                        {
                            // création du tricot
                            case "Canvas":

                                // Cols and Rows are required: a missing attribute makes ToString
                                // throw, and the whole load fails. Round and Inversed are optional
                                // and stay false when missing or invalid.
                                canvas = new Canvas(
                                    Convert.ToInt32(xml.GetAttribute("Cols").ToString()),
                                    Convert.ToInt32(xml.GetAttribute("Rows").ToString())
                                );

                                // paramètres optionnels
                                try { canvas.round = Convert.ToBoolean(xml.GetAttribute("Round").ToString()); }
                                catch { }

                                try { canvas.inversed = Convert.ToBoolean(xml.GetAttribute("Inversed").ToString()); }
                                catch { }
                            
                            break;

                            // création des meshs
                            case "Mesh":

                                // X and Y index the array directly, so coordinates outside the
                                // declared grid raise IndexOutOfRangeException and the whole load
                                // fails.
                                int x = Convert.ToInt32(xml.GetAttribute("X").ToString());
                                int y = Convert.ToInt32(xml.GetAttribute("Y").ToString());

                                Mesh mesh = new Mesh(x, y);
                                // Prefixes the stored symbol name with the Symbols folder; the
                                // Mesh branch of ImportTemplate builds its path the same way.
                                mesh.Filename = @"Symbols\" + xml.GetAttribute("Symbol").ToString();
                                try
                                {
                                    // Color is optional for a Mesh element. Each distinct value
                                    // read is added once to colors.
                                    mesh.Color = Color.FromArgb(Convert.ToInt32(xml.GetAttribute("Color").ToString()));
                                    if (!canvas.colors.Contains(mesh.Color))
                                    {
                                        canvas.colors.Add(mesh.Color);
                                    }
                                }
                                catch { }

                                canvas.canvas[x, y] = mesh;

                                // Stores the same mesh reference in every cell its Bounds cover,
                                // or clears those cells when the mesh reports IsEmpty.
                                for (int i = mesh.Bounds.X; i < mesh.Bounds.X + mesh.Bounds.Width; i += Parameters.Padding)
                                {
                                    for (int j = mesh.Bounds.Y; j < mesh.Bounds.Y + mesh.Bounds.Height; j += Parameters.Padding)
                                    {
                                        Point point = canvas.PointToCell(i, j);
                                        canvas.canvas[point.X, point.Y] = (mesh.IsEmpty ? null : mesh);
                                    }
                                }
                            
                            break;

                            // création des colors
                            case "Color":

                                // In a Color element the Color attribute is required; a missing
                                // one throws and ends the load. Only the single cell named by X
                                // and Y is filled.
                                int x2 = Convert.ToInt32(xml.GetAttribute("X").ToString());
                                int y2 = Convert.ToInt32(xml.GetAttribute("Y").ToString());

                                Mesh mesh2 = new Mesh(x2, y2);
                                mesh2.Color = Color.FromArgb(Convert.ToInt32(xml.GetAttribute("Color").ToString()));
                                if (!canvas.colors.Contains(mesh2.Color))
                                {
                                    canvas.colors.Add(mesh2.Color);
                                }

                                canvas.canvas[x2, y2] = mesh2;
                            
                            break;
                        }
                    }
                }

                // Setting the reader to null stops the finally block from closing it a second
                // time.
                xml.Close();
                xml = null;

                // on l'affiche
                canvas.Invalidate();

                // on change le nom de fichier
                canvas.filename = file;
                // Set through the field rather than the property, so no Modified event fires for a
                // canvas that was just loaded.
                canvas.hasChanges = false;

                return canvas;
            }
            catch (Exception e)
            {
                // Any parse, format or I/O error ends here: the message is shown and the method
                // returns null, so callers must check the result.
                MessageBox.Show(e.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // un fichier illisible est fermé aussi
                if (xml != null) xml.Close();
            }

            return null;
        }

        #endregion XML serialize

        /// <summary>
        /// Releases the off-screen bitmap when the control is disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // release our graphics components
                if (modelBuffer != null)
                {
                    modelBuffer.Dispose();
                    modelBuffer = null;
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The first paint builds the bitmap through Repaint. Later paints only copy it, so drawing
        /// changes must go through Repaint or draw into modelBuffer directly.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            if (modelBuffer == null)
            {
                Repaint();
            }

            e.Graphics.DrawImageUnscaled(modelBuffer, 0, 0);
        }

        #region keypress events

        /// <summary>
        /// Handles command keys before KeyDown sees them. Each case returns true to consume the
        /// key; anything else goes to the base class.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            switch (keyData)
            {
                // on simule Return ou Espace
                case Keys.Return:
                case Keys.Space:
                    // Return and Space apply the remembered symbol to the selection.
                    ChangeSymbol(lastSymbol, true);
                    return true;

                // on simule Delete
                case Keys.Delete:
                    // Passing an empty symbol clears the selection and leaves lastSymbol as it
                    // was.
                    ChangeSymbol("", true);
                    return true;

                // on simule Home
                case Keys.Home:
                    // Home and End move the selection by ten cells, through the page moves.
                    MovePageLeft();
                    return true;

                // on simule End
                case Keys.End:
                    MovePageRight();
                    return true;

                // page up
                case Keys.Prior:
                    MovePageUp();
                    return true;

                // page down
                case Keys.Next:
                    MovePageDown();
                    return true;

                // on simule Left
                case Keys.Left:
                    MoveLeft();
                    return true;

                // on simule Up
                case Keys.Up:
                    MoveUp();
                    return true;

                // on simule Right
                case Keys.Right:
                    MoveRight();
                    return true;

                // on simule Down
                case Keys.Down:
                    MoveDown();
                    return true;

                // on simule Ctrl+Home
                case Keys.Home | Keys.Control:
                    // Ctrl+Home selects array cell (0, 0), the top-left. Ctrl+End selects the
                    // bottom-right cell, whose labels are column 1 and row 1.
                    MoveLast();
                    return true;

                // on simule Ctrl+End
                case Keys.End | Keys.Control:
                    MoveFirst();
                    return true;

                // on simule Ctrl+A
                case Keys.A | Keys.Control:
                    SelectAll();
                    return true;

                // on simule Ctrl+D
                case Keys.D | Keys.Control:
                    SelectNone();
                    return true;

                // on simule Ctrl+X
                case Keys.X | Keys.Control:
                    Cut();
                    return true;

                // on simule Ctrl+C
                case Keys.C | Keys.Control:
                    Copy();
                    return true;
                // on simule Ctrl+V
                case Keys.V | Keys.Control:
                    Paste();
                    return true;

                // on simule c
                case Keys.C:
                    // Keys.C alone, with no modifier, applies the last color. Ctrl+C is a
                    // different keyData value and is matched by the copy case above.
                    ChangeColor(lastColor);
                    return true;

                // au cas où
                default:
                    // Keys that are not listed keep their default behaviour.
                    return base.ProcessCmdKey(ref msg, keyData);
            }
        }

        /// <summary>
        /// Holding Q switches mouse drags to panning and shows the move cursor until Q is released.
        /// </summary>
        private void OnKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Q)
            {
                isMoveDown = true;
                this.Cursor = Cursors.NoMove2D;
            }
        }

        private void OnKeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Q)
            {
                isMoveDown = false;
                this.Cursor = Cursors.Default;
            }
        }

        #endregion keypress events

#region mouse events

        /// <summary>
        /// Dessine un rectangle de sélection en pointillés
        /// </summary>
        /// <param name="rect"></param>
        private void DrawReversibleFrame(Rectangle rect)
        {
            // Converts to screen coordinates because ControlPaint.DrawReversibleFrame draws on the
            // screen. The frame inverts the pixels under it, so drawing it again erases it.
            ControlPaint.DrawReversibleFrame(RectangleToScreen(rect), Color.Black, FrameStyle.Dashed);
        }

        /// <summary>
        /// Dessine le modèle
        /// </summary>
        private void Repaint()
        {
            // Updates the off-screen bitmap and invalidates the control. A full redraw happens
            // only when the bitmap has just been created. Otherwise the old selection outline is
            // drawn over, the thick lines are restored, and the new outline is drawn.
            bool repaint = false;

            // on dessine l'image du tricot
            if (modelBuffer == null)
            {
                modelBuffer = new Bitmap(Width, Height, PixelFormat.Format32bppPArgb);
                repaint = true;
            }

            Graphics flyingGraphics = Graphics.FromImage(modelBuffer);

            // soit on doit redessiner tout le tricot, soit on doit retirer la sélection
            if (repaint)
            {
                // nettoyage
                flyingGraphics.Clear(Color.DarkGray);
                // Fills the grid area white, leaving the label bands and margin DarkGray.
                flyingGraphics.FillRectangle(Brushes.White, new Rectangle(0, 0, this.cols * Parameters.Padding, this.rows * Parameters.Padding));

                // on dessine chaque maille
                for (int i = 0; i < this.cols; i++)
                {
                    for (int j = 0; j < this.rows; j++)
                    {
                        if (canvas[i, j] != null)
                        {
                            // Draws each non-null cell. A mesh stored in several cells is passed
                            // to Symbol.Draw once for each of those cells.
                            Symbol.Draw(ref flyingGraphics, canvas[i, j], false);
                        }
                    }
                }

                Symbol.DrawGrid(ref flyingGraphics, new Rectangle(0, 0, this.cols * Parameters.Padding, this.rows * Parameters.Padding));

                // on redessine les noms de rang
                int count = 0;

                StringFormat sf = new StringFormat();
                sf.Alignment = StringAlignment.Center;
                sf.LineAlignment = StringAlignment.Center;
                sf.FormatFlags = StringFormatFlags.NoWrap;

                // Numbers the columns along the bottom band, starting at 1 on the rightmost column
                // and going left, matching the cols - x labels reported by CellClicked. The loop
                // after it numbers the rows along the right band in the same way.
                for (int i = (this.cols - 1) * Parameters.Padding; i >= 0; i -= Parameters.Padding)
                {
                    Rectangle r = new Rectangle(i, (this.rows * Parameters.Padding), Parameters.Padding, Parameters.Padding);
                    flyingGraphics.DrawString((++count).ToString(), Parameters.Font, Brushes.Black, r, sf);
                }

                count = 0;
                for (int i = (this.rows - 1) * Parameters.Padding; i >= 0; i -= Parameters.Padding)
                {
                    Rectangle r = new Rectangle(this.cols * Parameters.Padding, i, Parameters.Padding, Parameters.Padding);
                    flyingGraphics.DrawString((++count).ToString(), Parameters.Font, Brushes.Black, r, sf);
                }
            }

            // on retire la précédente sélection
            if (previousSelection.X < Parameters.Padding * this.cols && previousSelection.Y < Parameters.Padding * this.rows)
            {
                // Drawing the old outline with Parameters.Pen covers the red frame, which lies on
                // the cell borders, so no full redraw is needed.
                flyingGraphics.DrawRectangle(Parameters.Pen, previousSelection);
            }

            // on redessine le gros quadrillage
            for (int i = this.cols * Parameters.Padding; i >= 0; i -= Parameters.Padding * 10)
            {
                // Thick lines are stepped from the right and bottom edges every ten cells, so they
                // fall after labels 10, 20 and so on. With cols = 25 and Padding 10, the vertical
                // lines are at x = 250, 150 and 50.
                flyingGraphics.DrawLine(Parameters.PenBold, i, 0, i, this.rows * Parameters.Padding);
            }

            for (int i = this.rows * Parameters.Padding; i >= 0; i -= Parameters.Padding * 10)
            {
                flyingGraphics.DrawLine(Parameters.PenBold, 0, i, this.cols * Parameters.Padding, i);
            }

            // on dessine là sélection en cours
            if (currentSelection.X < Parameters.Padding * this.cols && currentSelection.Y < Parameters.Padding * this.rows)
            {
                // The new outline is drawn last so that it stays above the thick lines that were
                // just redrawn.
                flyingGraphics.DrawRectangle(Pens.Red, currentSelection);
            }

            // rafraichit
            flyingGraphics.Flush();
            flyingGraphics.Dispose();

            // on nettoie l'espace
            GC.Collect();

            // rafraichit
            this.Invalidate();
        }

        /// <summary>
        /// Sets the shared scale, scrolls the parent Panel back to the origin, and resizes the
        /// control for the new Padding. It then rebuilds the bitmap through Repaint.
        /// </summary>
        public void Zoom(double scale)
        {
            // zoom automatique
            Parameters.Scale = scale;

            // on personnalise le canvas
            (((Panel)this.Parent).AutoScrollPosition) = new Point(0, 0);
            this.AutoSize = false;
            this.Dock = DockStyle.None;
            this.BackColor = Color.DarkGray;
            this.Location = new Point(0, 0);
            this.Size = new Size((this.cols * Parameters.Padding) + (Parameters.Padding * 2), (this.rows * Parameters.Padding) + (Parameters.Padding * 2));

            // The selections are pixel rectangles at the old scale and would point at the wrong
            // cells, so both are reset to empty.
            previousSelection = Rectangle.Empty;
            currentSelection = Rectangle.Empty;

            modelBuffer = null;
            Repaint();
        }

        public Bitmap ToBitmap()
        {
            // Renders the chart at scale 1 into a new bitmap for export. The bitmap has one label
            // band but no DarkGray margin. The caller's scale is restored before returning, and
            // the caller owns the returned bitmap.
            double actualScale = Parameters.Scale;

            // par défaut on ne zoom pas
            Parameters.Scale = 1;

            // Adds one Padding on each axis for the numbers, compared with the two the control
            // uses.
            Bitmap image = new Bitmap((this.cols * Parameters.Padding) + Parameters.Padding, (this.rows * Parameters.Padding) + Parameters.Padding, PixelFormat.Format32bppPArgb);

            Graphics flyingGraphics = Graphics.FromImage(image);

            // nettoyage
            flyingGraphics.Clear(Color.White);
            flyingGraphics.FillRectangle(Brushes.White, new Rectangle(0, 0, this.cols * Parameters.Padding, this.rows * Parameters.Padding));

            // on dessine chaque maille
            for (int i = 0; i < this.cols; i++)
            {
                for (int j = 0; j < this.rows; j++)
                {
                    if (canvas[i, j] != null)
                    {
                        Symbol.Draw(ref flyingGraphics, canvas[i, j], false);
                    }
                }
            }

            // on redessine le quadrillage et le gros quadrillage
            Symbol.DrawGrid(ref flyingGraphics, new Rectangle(0, 0, this.cols * Parameters.Padding, this.rows * Parameters.Padding));

            // on redessine le gros quadrillage
            for (int i = this.cols * Parameters.Padding; i >= 0; i -= Parameters.Padding * 10)
            {
                flyingGraphics.DrawLine(Parameters.PenBold, i, 0, i, this.rows * Parameters.Padding);
            }

            for (int i = this.rows * Parameters.Padding; i >= 0; i -= Parameters.Padding * 10)
            {
                flyingGraphics.DrawLine(Parameters.PenBold, 0, i, this.cols * Parameters.Padding, i);
            }

            StringFormat sf = new StringFormat();
            sf.Alignment = StringAlignment.Center;
            sf.LineAlignment = StringAlignment.Center;
            sf.FormatFlags = StringFormatFlags.NoWrap;

            // on redessine les noms de rang
            int count = 0;
            for (int i = (this.cols - 1) * Parameters.Padding; i >= 0; i -= Parameters.Padding)
            {
                Rectangle r = new Rectangle(i, (this.rows * Parameters.Padding), Parameters.Padding, Parameters.Padding);
                flyingGraphics.DrawString((++count).ToString(), Parameters.Font, Brushes.Black, r, sf);
            }

            count = 0;
            for (int i = (this.rows - 1) * Parameters.Padding; i >= 0; i -= Parameters.Padding)
            {
                Rectangle r = new Rectangle(this.cols * Parameters.Padding, i, Parameters.Padding, Parameters.Padding);
                flyingGraphics.DrawString((++count).ToString(), Parameters.Font, Brushes.Black, r, sf);
            }

            // rafraichit
            flyingGraphics.Flush();
            flyingGraphics.Dispose();

            // on nettoie l'espace
            GC.Collect();

            // retaille l'affichage
            Parameters.Scale = actualScale;

            return image;
        }

        /// <summary>
        /// Renders the cells under a selection at scale 1, with the selection's top-left cell at
        /// the image origin, and returns a half-size thumbnail for the motif icon.
        /// </summary>
        private Image ToThumbnail(Rectangle selection)
        {
            double actualScale = Parameters.Scale;

            // par défaut on ne zoom pas
            Parameters.Scale = 1;

            Bitmap image = new Bitmap(selection.Width, selection.Height, PixelFormat.Format32bppPArgb);

            Graphics flyingGraphics = Graphics.FromImage(image);

            // nettoyage
            flyingGraphics.Clear(Color.White);
            flyingGraphics.FillRectangle(Brushes.White, selection);

            int col = 0, row = 0;

            // on dessine chaque maille
            for (int i = selection.X; i < selection.X + selection.Width; i += Parameters.Padding)
            {
                for (int j = selection.Y; j < selection.Y + selection.Height; j += Parameters.Padding)
                {
                    Point point = PointToCell(i, j);

                    if (canvas[point.X, point.Y] != null)
                    {
                        // Clones each cell's mesh at its position inside the selection (col, row),
                        // so that it is drawn relative to the new image.
                        Symbol.Draw(ref flyingGraphics, canvas[point.X, point.Y].Clone(col, row), false);
                    }

                    row++;
                }
                
                col++;
                row = 0;
            }

            // rafraichit
            flyingGraphics.Flush();
            flyingGraphics.Dispose();

            // on nettoie l'espace
            GC.Collect();

            // retaille l'affichage
            Parameters.Scale = actualScale;

            // Halves the size with Math.Round. For example, a 30-cell motif at Padding 10 is 300
            // pixels wide and gives a 150 pixel icon.
            int width = Convert.ToInt32(Math.Round(((double)selection.Width / 2), 0));
            int height = Convert.ToInt32(Math.Round(((double)selection.Height / 2), 0));

            return image.GetThumbnailImage(width, height, new Image.GetThumbnailImageAbort(ThumbnailCallback), IntPtr.Zero);
        }

        /// <summary>
        /// The abort delegate that GetThumbnailImage requires as an argument.
        /// </summary>
        public bool ThumbnailCallback()
        {
            return true;
        }

        /// <summary>
        /// Starts a click or drag: records the start point, computes the visible area and arms
        /// OnMouseMove. OnMouseUp later decides whether the gesture selected cells.
        /// </summary>
        private void OnMouseDown(object sender, MouseEventArgs e)
        {
            // le clic donne le focus à la grille, ce que UserControl ne fait pas sous Mono
            Focus();

            // on donne la position de la souris
            pStart = new Point(e.X, e.Y);
            pPrevious = pStart;

            // en arrivant la souris vient de start ;)
            pCurrent = Point.Empty;

            // le client où appuyer pour se déplacer
            clientRectangle = Parent.ClientRectangle;
            // A scrolled Panel reports a negative DisplayRectangle location. Offsetting by its
            // absolute value moves the client rectangle to the visible part of this control. For
            // example, after scrolling 300 pixels right, the region starts at x = 300.
            clientRectangle.Offset(new Point(Math.Abs(Parent.DisplayRectangle.Location.X), Math.Abs(Parent.DisplayRectangle.Location.Y)));

            // on prépare le tracé du rectangle de sélection
            selectionRectangle = new Rectangle(e.Location, Size.Empty);

            // le bouton est enfoncé
            isMouseDown = true;
        }

        /// <summary>
        /// Acts only once the pointer is at least 5 pixels from the start on either axis, the
        /// button is down, and the point lies inside both the visible area and this control.
        /// </summary>
        private void OnMouseMove(object sender, MouseEventArgs e)
        {
            // on bouge pas quand c'est pas grand chose, qu'en même faut qu'on ai le droit ;)
            if ((Math.Abs(e.X - pStart.X) >= 5 || Math.Abs(e.Y - pStart.Y) >= 5) && isMouseDown == true && clientRectangle.Contains(e.Location) && this.ClientRectangle.Contains(e.Location))
            {
                // In pan mode, the scroll position changes by the mouse step. Otherwise the old
                // rubber band is erased and the new one is drawn from pStart to the pointer.
                if (isMoveDown == true)
                {
                    this.SuspendLayout();

                    // change les coordonnees
                    Point point = ((Panel)Parent).AutoScrollPosition;
                    // The AutoScrollPosition getter returns negative offsets, while the setter
                    // takes positive ones, hence the negation. For example, getter X = -300 and a
                    // step of +20 gives 280, so the view moves left and follows the drag.
                    point.X = -(((Panel)Parent).AutoScrollPosition.X + (e.X - pPrevious.X));
                    point.Y = -(((Panel)Parent).AutoScrollPosition.Y + (e.Y - pPrevious.Y));

                    // déplace le conteneur au coordonnées voulues
                    ((Panel)Parent).AutoScrollPosition = point;

                    this.ResumeLayout(false);
                }
                else
                {
                    // efface le dernier rectangle
                    DrawReversibleFrame(selectionRectangle);

                    // conserve les valeurs dans la struct
                    selectionRectangle = new Rectangle(pStart, new Size(e.X - pStart.X, e.Y - pStart.Y));

                    // dessine la nouvelle coordonée du rectangle de sélection
                    DrawReversibleFrame(selectionRectangle);
                }

                // le dernier point qui est joint par un trait
                pCurrent = e.Location;

                // le nouveau point du prochain trait
                pPrevious = e.Location;
            }
        }
        
        /// <summary>
        /// Ends a gesture. Unless panning, it turns the start and end points into a cell-aligned
        /// selection clamped to the grid, then resets the drag points.
        /// </summary>
        private void OnMouseUp(object sender, MouseEventArgs e)
        {
            // A rubber band exists only after a move passed the threshold; drawing it once more
            // erases it from the screen.
            if (pCurrent != Point.Empty)
            {
                DrawReversibleFrame(selectionRectangle);
            }

            isMouseDown = false;

            if (!isMoveDown)
            {
                // on plante pas au mauvais endroit
                int temp, x1 = pStart.X, y1 = pStart.Y;
                // A simple click has no pCurrent, so both corners are the start point and the
                // result is the one clicked cell.
                int x2 = (pCurrent == Point.Empty ? pStart.X : pCurrent.X);
                int y2 = (pCurrent == Point.Empty ? pStart.Y : pCurrent.Y);

                // on plante dans le rectangle de dessous a droite
                if (x2 < x1 && y2 < y1)
                {
                    // The swaps put (x1, y1) at the top-left. When the drag went down and right,
                    // no branch matches and nothing is swapped.
                    temp = x1; x1 = x2; x2 = temp;
                    temp = y1; y1 = y2; y2 = temp;
                }
                else if (x1 <= x2 && y1 > y2)
                {
                    // on plante dans le rectangle en dessous a gauche
                    temp = y1; y1 = y2; y2 = temp;
                }
                else if (x1 > x2 && y1 <= y2)
                {
                    // on plante dans le rectangle du dessus a droite
                    temp = x1; x1 = x2; x2 = temp;
                }

                // on clic au point le plus proche
                x1 -= (x1 % Parameters.Padding);
                // Snaps the top-left down to a cell border and the bottom-right up past the cell
                // it is in. For example, a drag from (23, 47) to (58, 12) with Padding 10 gives
                // the rectangle (20, 10, 40, 40), which is 4 by 4 cells.
                y1 -= (y1 % Parameters.Padding);

                x2 = x2 - (x2 % Parameters.Padding) + Parameters.Padding;
                y2 = y2 - (y2 % Parameters.Padding) + Parameters.Padding;

                // confinement de la sélection
                if (x2 > this.cols * Parameters.Padding) x2 = this.cols * Parameters.Padding;
                // The far corner is limited to the grid, so a drag ending over the label bands
                // stops at the last column or row.
                if (y2 > this.rows * Parameters.Padding) y2 = this.rows * Parameters.Padding;

                // commence sa sélection
                Selection = new Rectangle(x1, y1, x2 - x1, y2 - y1);

                // sélectionne la dernière maille possible
                if (currentSelection.X >= Parameters.Padding * this.cols || currentSelection.Y >= Parameters.Padding * this.rows)
                {
                    // A start on the label bands moves the selection to the band corner, which
                    // leaves nothing selected for editing.
                    Selection = new Rectangle((this.cols * Parameters.Padding) , (this.rows * Parameters.Padding), x2 - x1, y2 - y1);
                }

                Repaint();
            }

            // en arrivant la souris vient de start ;)
            pCurrent = Point.Empty;

            // pour revenir a la normal
            pStart = Point.Empty;
            pPrevious = Point.Empty;
        }

#endregion mouse events

        #region Move events

        /// <summary>
        /// Selects array cell (0, 0) and scrolls to the top-left.
        /// </summary>
        public void MoveLast()
        {
            // commence sa sélection
            Selection = new Rectangle(0, 0, Parameters.Padding, Parameters.Padding);

            // déplace le conteneur au coordonnées voulues
            ((Panel)this.Parent).AutoScrollPosition = new Point(0, 0);

            Repaint();
        }

        /// <summary>
        /// Selects the last array cell, labelled column 1 and row 1, and scrolls toward the
        /// bottom-right. The Panel limits the requested position to its scroll range.
        /// </summary>
        public void MoveFirst()
        {
            // commence sa sélection
            Selection = new Rectangle((cols - 1) * Parameters.Padding, (rows - 1) * Parameters.Padding, Parameters.Padding, Parameters.Padding);

            // déplace le conteneur au coordonnées voulues
            ((Panel)this.Parent).AutoScrollPosition = new Point((this.cols * Parameters.Padding), (this.rows * Parameters.Padding));

            Repaint();
        }

        /// <summary>
        /// The vertical and horizontal moves shift the selection by one cell and keep its size,
        /// clamping at the edges. MoveUp and MoveLeft stop at 0.
        /// </summary>
        public void MoveUp()
        {
            if (currentSelection.Y - Parameters.Padding >= 0)
            {
                Selection = new Rectangle(new Point(currentSelection.X, currentSelection.Y - Parameters.Padding), currentSelection.Size);
            }
            else
            {
                Selection = new Rectangle(new Point(currentSelection.X, 0), currentSelection.Size);
            }

            InvalidateMove();
        }

        public void MoveLeft()
        {
            if (currentSelection.X - Parameters.Padding >= 0)
            {
                Selection = new Rectangle(new Point(currentSelection.X - Parameters.Padding, currentSelection.Y), currentSelection.Size);
            }
            else
            {
                Selection = new Rectangle(new Point(0, currentSelection.Y), currentSelection.Size);
            }

            InvalidateMove();
        }

        public void MoveDown()
        {
            // MoveDown and MoveRight clamp so the selection ends at the grid edge. For example,
            // with rows = 10, Padding 10 and a one-cell selection at Y = 80, 80 + 10 + 10 is not
            // below 100, so Y becomes 90, the last row.
            if ((currentSelection.Y + currentSelection.Height + Parameters.Padding) < (rows * Parameters.Padding))
            {
                Selection = new Rectangle(new Point(currentSelection.X, currentSelection.Y + Parameters.Padding), currentSelection.Size);
            }
            else
            {
                Selection = new Rectangle(new Point(currentSelection.X, (rows * Parameters.Padding) - currentSelection.Height), currentSelection.Size);
            }

            InvalidateMove();
        }

        public void MoveRight()
        {
            if ((currentSelection.X + currentSelection.Width + Parameters.Padding) < (cols * Parameters.Padding))
            {
                Selection = new Rectangle(new Point(currentSelection.X + Parameters.Padding, currentSelection.Y), currentSelection.Size);
            }
            else
            {
                Selection = new Rectangle(new Point((cols * Parameters.Padding) - currentSelection.Width, currentSelection.Y), currentSelection.Size);
            }

            InvalidateMove();
        }

        /// <summary>
        /// The page moves work like the single-cell moves, but with a step of ten cells, the
        /// spacing of the thick lines.
        /// </summary>
        public void MovePageUp()
        {
            if (currentSelection.Y - Parameters.Padding * 10 >= 0)
            {
                Selection = new Rectangle(new Point(currentSelection.X, currentSelection.Y - (Parameters.Padding * 10)), currentSelection.Size);
            }
            else
            {
                Selection = new Rectangle(new Point(currentSelection.X, 0), currentSelection.Size);
            }

            InvalidateMove();
        }

        public void MovePageLeft()
        {
            if (currentSelection.X - Parameters.Padding * 10 >= 0)
            {
                Selection = new Rectangle(new Point(currentSelection.X - (Parameters.Padding * 10), currentSelection.Y), currentSelection.Size);
            }
            else
            {
                Selection = new Rectangle(new Point(0, currentSelection.Y), currentSelection.Size);
            }

            InvalidateMove();
        }

        public void MovePageDown()
        {
            if ((currentSelection.Y + currentSelection.Height + Parameters.Padding * 10) < (rows * Parameters.Padding))
            {
                Selection = new Rectangle(new Point(currentSelection.X, currentSelection.Y + (Parameters.Padding * 10)), currentSelection.Size);
            }
            else
            {
                Selection = new Rectangle(new Point(currentSelection.X, (rows * Parameters.Padding) - currentSelection.Height), currentSelection.Size);
            }

            InvalidateMove();
        }

        public void MovePageRight()
        {
            if ((currentSelection.X + currentSelection.Width + Parameters.Padding * 10) < (cols * Parameters.Padding))
            {
                Selection = new Rectangle(new Point(currentSelection.X + (Parameters.Padding * 10), currentSelection.Y), currentSelection.Size);
            }
            else
            {
                Selection = new Rectangle(new Point((cols * Parameters.Padding) - currentSelection.Width, currentSelection.Y), currentSelection.Size);
            }

            InvalidateMove();
        }

        /// <summary>
        /// Scrolls the parent so that the selection's top-left corner is visible, but only when the
        /// visible area does not already contain the whole selection. It then redraws the bitmap.
        /// </summary>
        private void InvalidateMove()
        {
            // le client où appuyer pour se déplacer
            clientRectangle = Parent.ClientRectangle;
            clientRectangle.Offset(new Point(Math.Abs(Parent.DisplayRectangle.Location.X), Math.Abs(Parent.DisplayRectangle.Location.Y)));

            // on se déplace que quand c'est nécessaire
            if (clientRectangle.Contains(currentSelection) == false)
            {
                // déplace le conteneur au coordonnées voulues
                ((Panel)this.Parent).AutoScrollPosition = currentSelection.Location;
            }

            Repaint();
        }

        #endregion Move events

        /// <summary>
        /// Selects the whole grid in pixels, which ChangeSymbol, ChangeColor or Copy then apply to
        /// every cell.
        /// </summary>
        public void SelectAll()
        {
            Selection = new Rectangle(0, 0, (this.cols * Parameters.Padding), (this.rows * Parameters.Padding));
            Repaint();
        }

        /// <summary>
        /// An empty rectangle at the origin; edits that walk its width and height run zero times.
        /// </summary>
        public void SelectNone()
        {
            Selection = Rectangle.Empty;
            Repaint();
        }

        /// <summary>
        /// Takes user labels counted from the bottom-right, the reverse of the numbering in the
        /// Selection setter. For example, with cols = 200, col = 1 gives x = 199 * Padding, the
        /// rightmost column.
        /// </summary>
        public void Goto(int col, int row)
        {
            int x, y;

            x = (this.cols - col) * Parameters.Padding;
            y = (this.rows - row) * Parameters.Padding;

            Selection = new Rectangle(x, y, Parameters.Padding, Parameters.Padding);
            ((Panel)this.Parent).AutoScrollPosition = currentSelection.Location;

            Repaint();
        }

        /// <summary>
        /// Maps a pixel point to array indices by measuring from the far edge. For a multiple of
        /// Padding, k * Padding maps to k. A negative point clamps to 0. A point at cols * Padding
        /// or rows * Padding gives cols or rows, which is outside the array.
        /// </summary>
        private Point PointToCell(Point p)
        {
            int x = (this.cols - (((this.cols * Parameters.Padding) - p.X) / Parameters.Padding));
            int y = (this.rows - (((this.rows * Parameters.Padding) - p.Y) / Parameters.Padding));

            if (x < 0)
            {
                x = 0;
            }

            if (y < 0)
            {
                y = 0;
            }

            return new Point(x, y);
        }

        private Point PointToCell(int x, int y)
        {
            return PointToCell(new Point(x, y));
        }

        /// <summary>
        /// Remembers the color, and when the selection is on the grid, colors every cell under it.
        /// Empty cells get a new mesh, and each cell is drawn straight onto the bitmap before
        /// Repaint.
        /// </summary>
        public void ChangeColor(Color color)
        {
            lastColor = color;

            if (currentSelection.X < Parameters.Padding * this.cols && currentSelection.Y < Parameters.Padding * this.rows)
            {
                if (modelBuffer == null)
                {
                    modelBuffer = new Bitmap(Width, Height, PixelFormat.Format32bppPArgb);
                }

                Graphics flyingGraphics = Graphics.FromImage(modelBuffer);

                for (int x = currentSelection.X; x < currentSelection.X + currentSelection.Width; x += Parameters.Padding)
                {
                    for (int y = currentSelection.Y; y < currentSelection.Y + currentSelection.Height; y += Parameters.Padding)
                    {
                        Point point = PointToCell(x, y);
                        Mesh mesh = canvas[point.X, point.Y];

                        // Creates a mesh so that an empty cell can carry a color.
                        if (mesh == null)
                        {
                            mesh = new Mesh(point.X, point.Y);
                            canvas[point.X, point.Y] = mesh;
                        }

                        mesh.Color = color;
                        Symbol.Draw(ref flyingGraphics, mesh, true);

                        // Removes the mesh again when it reports IsEmpty after the new color, so
                        // the cell goes back to null.
                        if (mesh.IsEmpty)
                        {
                            canvas[point.X, point.Y] = null;
                        }
                    }
                }

                flyingGraphics.Dispose();
                Repaint();
                HasChanges = true;
            }
        }

        /// <summary>
        /// Remembers a non-empty symbol. When apply is true, it places the symbol over the
        /// selection: the area is first widened to whole symbol footprints, everything there is
        /// cleared, then one copy is placed for each footprint.
        /// </summary>
        public void ChangeSymbol(string symbol, bool apply)
        {
            // An empty symbol means erase, so it does not replace the remembered symbol used by
            // Return and Space.
            if (symbol != "")
            { 
                lastSymbol = symbol;
            }

            if (apply)
            {
                if (currentSelection.X < Parameters.Padding * this.cols && currentSelection.Y < Parameters.Padding * this.rows)
                {
                    if (modelBuffer == null)
                    {
                        modelBuffer = new Bitmap(Width, Height, PixelFormat.Format32bppPArgb);
                    }

                    Graphics flyingGraphics = Graphics.FromImage(modelBuffer);

                    List<Mesh> meshes = new List<Mesh>();
                    Color defaultColor = Color.White;

                    // Marks cells already cleared, so that a mesh reached again through another of
                    // its cells is not split or recolored twice.
                    bool[,] tempCells = new bool[this.cols, this.rows];

                    // recalcul de la sélection
                    Image image = Symbol.GetImage(symbol);

                    // calcul la surface de la maille
                    int width = (image != null ? (image.Width / Parameters.PADDING) * Parameters.Padding : Parameters.Padding);
                    int height = (image != null ? (image.Height / Parameters.PADDING) * Parameters.Padding : Parameters.Padding);

                    // redimensionne la sélection à un tour entier
                    int cols = (int)Math.Ceiling((double)currentSelection.Width / width);
                    int rows = (int)Math.Ceiling((double)currentSelection.Height / height);

                    // calcul le nombre de mailles que la sélection s'élargit
                    int colsWidth = (width * cols) - currentSelection.Width;
                    int rowsHeight = (height * rows) - currentSelection.Height;
                    
                    // efface ce qui meurt
                    for (int x = currentSelection.X - colsWidth; x < currentSelection.X + currentSelection.Width; x += Parameters.Padding)
                    {
                        for (int y = currentSelection.Y - rowsHeight; y < currentSelection.Y + currentSelection.Height; y += Parameters.Padding)
                        {
                            Point point = PointToCell(x, y);
                            Mesh mesh = canvas[point.X, point.Y];

                            // maille déjà traitée par une sélection précédente
                            if (tempCells[point.X, point.Y])
                            {
                                // A cell already cleared as part of another mesh is skipped.
                                continue;
                            }

                            // Removes every cell of a mesh, even the parts that lie outside the
                            // area, so that no fragment of it stays behind.
                            if (mesh != null)
                            {
                                // on modifie qu'un seul meshwork
                                if (!meshes.Contains(mesh))
                                {
                                    meshes.Add(mesh);
                                }

                                // on supprime les mailles pour empêcher les bug de Click
                                for (int i = mesh.Bounds.X; i < mesh.Bounds.X + mesh.Bounds.Width; i += Parameters.Padding)
                                {
                                    for (int j = mesh.Bounds.Y; j < mesh.Bounds.Y + mesh.Bounds.Height; j += Parameters.Padding)
                                    {
                                        Point point2 = PointToCell(i, j);
                                        canvas[point2.X, point2.Y] = null;

                                        // la case a déjà été traitée
                                        tempCells[point2.X, point2.Y] = true;

                                        // on sauvegarde la couleur
                                        if (mesh.HasColor)
                                        {
                                            // A colored cell keeps its color as a plain color
                                            // mesh, or becomes white when erasing.
                                            Mesh mesh2 = new Mesh(point2.X, point2.Y);
                                            mesh2.Color = (symbol == "" ? Color.White : mesh.Color);

                                            canvas[point2.X, point2.Y] = mesh2;

                                            if (!meshes.Contains(mesh2))
                                            {
                                                meshes.Add(mesh2);
                                            }
                                        }
                                    }
                                }

                                // Clearing the file name detaches the old mesh from its symbol
                                // before it is redrawn from the list.
                                mesh.Filename = null;
                            }
                        }
                    }

                    // coloriage des mailles choisit sur le nouvel espace élargi
                    for (int i = 0; i < cols; i++)
                    {
                        for (int j = 0; j < rows; j++)
                        {
                            // Anchors copy i at the selection's right column and steps left by one
                            // symbol width. For example, with X = 20, Width = 30, Padding 10 and
                            // width 20, the copies anchor at columns 4 and 2.
                            int x = (currentSelection.X + currentSelection.Width - Parameters.Padding - i * width) / Parameters.Padding;
                            int y = (currentSelection.Y + currentSelection.Height - Parameters.Padding - j * height) / Parameters.Padding;

                            // empêche le débordement hors sélection
                            if (x < 0 || y < 0)
                            {
                                // Copies whose anchor falls before column or row 0 are dropped.
                                continue;
                            }

                            // Reuses the mesh at the anchor, which may be the color mesh made
                            // during clearing, so a cell's color survives the new symbol.
                            Mesh mesh = canvas[x, y];

                            // la maille est vide on en crée une
                            if (mesh == null)
                            {
                                mesh = new Mesh(x, y);
                            }

                            mesh.Filename = symbol;

                            // le coloriage est fonction du symbole ; fond blanc ou couleur de la sélection
                            if (symbol == "")
                            {
                                mesh.Color = defaultColor;
                            }
                            else 
                            {
                                // A new symbol keeps an existing color and only takes lastColor
                                // when the cell had none. Erasing always resets the color to
                                // white.
                                if (!mesh.HasColor)
                                {
                                    mesh.Color = lastColor;
                                }
                            }

                            if (!meshes.Contains(mesh))
                            {
                                meshes.Add(mesh);
                            }
                            
                            // on re-crée la maille avec ses nouvelles coordonnées
                            for (int p = mesh.Bounds.X; p < mesh.Bounds.X + mesh.Bounds.Width; p += Parameters.Padding)
                            {
                                // Fills every cell of the new mesh's Bounds with it, or clears
                                // them when it reports IsEmpty.
                                for (int z = mesh.Bounds.Y; z < mesh.Bounds.Y + mesh.Bounds.Height; z += Parameters.Padding)
                                {
                                    Point point = PointToCell(p, z);
                                    canvas[point.X, point.Y] = (mesh.IsEmpty ? null : mesh);
                                }
                            }
                        }
                    }

                    // dessine les mailles modifiées
                    foreach (Mesh mesh in meshes)
                    {
                        // Draws each changed mesh onto the bitmap. Repaint afterwards only
                        // restores the grid lines and selection outline.
                        Symbol.Draw(ref flyingGraphics, mesh, true);
                    }

                    flyingGraphics.Dispose();
                    Repaint();
                    HasChanges = true;
                }
            }
        }

        /// <summary>
        /// Tiles a motif file over the selection. The area is cleared like in ChangeSymbol, then
        /// each Mesh and Color element is copied once per repeat, anchored at the selection's
        /// bottom-right cell. When the selection is a single cell, one motif copy grows up and to
        /// the left of it.
        /// </summary>
        public void ImportTemplate(string template)
        {
            // Path.Combine returns its second argument unchanged when it is an absolute path, so
            // Paste's full path works as well as a name relative to the application folder.
            string file = Path.Combine(Application.StartupPath, template);

            if (!File.Exists(file))
            {
                return;
            }

            XmlTextReader xml = null;
            try
            {
                // ouvre le fichier
                xml = new XmlTextReader(file);
                xml.XmlResolver = null;

                if (modelBuffer == null)
                {
                    modelBuffer = new Bitmap(Width, Height, PixelFormat.Format32bppPArgb);
                }

                Graphics flyingGraphics = Graphics.FromImage(modelBuffer);
                Mesh mesh;

                List<Mesh> meshes = new List<Mesh>();

                // pour l'affichage cellule par cellule
                bool[,] tempCells = new bool[this.cols, this.rows];

                // points
                int x = 0, y = 0;
                int colsP = 0, rowsP = 0;
                // The tile counts stay 1 until the Canvas element sets them, so that element must
                // come first in the file.
                int colsS = 1, rowsS = 1;
                int colsSelection = 0, rowsSelection = 0;
                int xPaste = 0, yPaste = 0;

                // les cellules des selections
                int xCell = currentSelection.X / Parameters.Padding;
                // The selection's first column and row. A selection wider or taller than one cell
                // does not receive copies placed before them.
                int yCell = currentSelection.Y / Parameters.Padding;

                while (xml.Read())
                {
                    if (xml.NodeType == XmlNodeType.Element)
                    {
                        switch (xml.Name)
                        {
                            // création du tricot
                            case "Canvas":

                                colsP = Convert.ToInt32(xml.GetAttribute("Cols").ToString());
                                rowsP = Convert.ToInt32(xml.GetAttribute("Rows").ToString());

                                // Repeats needed to cover the selection. For example, a
                                // 7-cell-wide selection with a 3-column motif gives ceil(7 / 3) =
                                // 3 copies across.
                                colsS = (int)Math.Ceiling((double)currentSelection.Width / Parameters.Padding / colsP);
                                rowsS = (int)Math.Ceiling((double)currentSelection.Height / Parameters.Padding / rowsP);

                                // replace de la grille sélectionnée
                                if (currentSelection.Width == Parameters.Padding && currentSelection.Height == Parameters.Padding)
                                {
                                    // Widens a one-cell selection up and left by the rest of one
                                    // motif. With a 3 by 3 motif, that is 2 more cells on each
                                    // axis.
                                    colsSelection = colsP * Parameters.Padding * colsS - currentSelection.Width;
                                    rowsSelection = rowsP * Parameters.Padding * rowsS - currentSelection.Height;
                                }

                                // efface ce qui meurt en élargissant ou en rétrécissant la sélection pour empêcher les bugs
                                Rectangle selection = new Rectangle(currentSelection.X - colsSelection, currentSelection.Y - rowsSelection, currentSelection.Width + colsSelection, currentSelection.Height + rowsSelection);
                                for (int i = selection.X; i < selection.X + selection.Width; i += Parameters.Padding)
                                {
                                    for (int j = selection.Y; j < selection.Y + selection.Height; j += Parameters.Padding)
                                    {
                                        Point point = PointToCell(i, j);
                                        mesh = canvas[point.X, point.Y];

                                        // maille déjà traitée par une sélection précédente
                                        if (tempCells[point.X, point.Y])
                                        {
                                            continue;
                                        }

                                        // Empty cells also get a mesh here, so they are marked as
                                        // handled like the others.
                                        if (mesh == null)
                                        {
                                            // ajoute la maille à vide ainsi inter-agit avec celle du dessus et du dessous, sinon meurt elle aussi
                                            mesh = new Mesh(point.X, point.Y);
                                        }

                                        // on modifie qu'un seul meshwork
                                        if (!meshes.Contains(mesh))
                                        {
                                            meshes.Add(mesh);
                                        }

                                        // on supprime les mailles pour empêcher les bug de Click
                                        for (int p = mesh.Bounds.X; p < mesh.Bounds.X + mesh.Bounds.Width; p += Parameters.Padding)
                                        {
                                            for (int j2 = mesh.Bounds.Y; j2 < mesh.Bounds.Y + mesh.Bounds.Height; j2 += Parameters.Padding)
                                            {
                                                Point point2 = PointToCell(p, j2);
                                                canvas[point2.X, point2.Y] = null;

                                                // la case a déjà été traitée
                                                tempCells[point2.X, point2.Y] = true;

                                                // on sauvegarde la couleur
                                                if (mesh.HasColor)
                                                {
                                                    // A colored cell becomes a new mesh with no color
                                                    // set here; the motif's own Color elements supply
                                                    // colors.
                                                    Mesh mesh2 = new Mesh(point2.X, point2.Y);
                                                    canvas[point2.X, point2.Y] = mesh2;

                                                    if (!meshes.Contains(mesh2))
                                                    {
                                                        meshes.Add(mesh2);
                                                    }
                                                }
                                            }
                                        }

                                        mesh.Filename = null;
                                    }
                                }

                            break;

                            // création des meshs
                            case "Mesh":

                                x = Convert.ToInt32(xml.GetAttribute("X").ToString());
                                y = Convert.ToInt32(xml.GetAttribute("Y").ToString());

                                mesh = new Mesh(x, y);
                                mesh.Filename = @"Symbols\" + xml.GetAttribute("Symbol").ToString();
                                
                                try
                                {
                                    mesh.Color = Color.FromArgb(Convert.ToInt32(xml.GetAttribute("Color").ToString()));
                                }
                                catch
                                { 
                                    // A Mesh element without a valid color becomes white.
                                    mesh.Color = Color.White;
                                }

                                // colle la grille
                                for (int i = 0; i < colsS; i++)
                                {
                                    for (int j = 0; j < rowsS; j++)
                                    {
                                        // Places the motif's right edge on the selection's right
                                        // column. For example, with the right column 9, colsP = 3
                                        // and x = 0, copy 0 goes to column 7 and copy 1 to column
                                        // 4.
                                        xPaste = (currentSelection.X + currentSelection.Width - Parameters.Padding) / Parameters.Padding - ((colsP - 1) - x) - i * colsP;
                                        yPaste = (currentSelection.Y + currentSelection.Height - Parameters.Padding) / Parameters.Padding - ((rowsP - 1) - y) - j * rowsP;

                                        // empêche le débordement hors sélection
                                        if ((xPaste < 0 || yPaste < 0) || (currentSelection.Width > Parameters.Padding && xPaste < xCell) || (currentSelection.Height > Parameters.Padding && yPaste < yCell))
                                        {
                                            continue;
                                        }

                                        // mesh is reassigned to each clone, so each later copy is
                                        // cloned from the one placed before it.
                                        mesh = mesh.Clone(xPaste, yPaste);

                                        if (!meshes.Contains(mesh))
                                        {
                                            meshes.Add(mesh);
                                        }

                                        // on re-crée la maille avec ses nouvelles coordonnées
                                        for (int p = mesh.Bounds.X; p < mesh.Bounds.X + mesh.Bounds.Width; p += Parameters.Padding)
                                        {
                                            for (int z = mesh.Bounds.Y; z < mesh.Bounds.Y + mesh.Bounds.Height; z += Parameters.Padding)
                                            {
                                                Point point = PointToCell(p, z);
                                                canvas[point.X, point.Y] = (mesh.IsEmpty ? null : mesh);
                                            }
                                        }
                                    }
                                }

                            break;

                            // création des mailles
                            case "Color":
                                
                                x = Convert.ToInt32(xml.GetAttribute("X").ToString());
                                y = Convert.ToInt32(xml.GetAttribute("Y").ToString());

                                mesh = new Mesh(x, y);
                                mesh.Color = Color.FromArgb(Convert.ToInt32(xml.GetAttribute("Color").ToString()));

                                // colle la grille
                                for (int i = 0; i < colsS; i++)
                                {
                                    for (int j = 0; j < rowsS; j++)
                                    {
                                        xPaste = (currentSelection.X + currentSelection.Width - Parameters.Padding) / Parameters.Padding - ((colsP - 1) - x) - i * colsP;
                                        yPaste = (currentSelection.Y + currentSelection.Height - Parameters.Padding) / Parameters.Padding - ((rowsP - 1) - y) - j * rowsP;

                                        // empêche le débordement hors sélection
                                        if ((xPaste < 0 || yPaste < 0) || (currentSelection.Width > Parameters.Padding && xPaste < xCell) || (currentSelection.Height > Parameters.Padding && yPaste < yCell))
                                        {
                                            continue;
                                        }

                                        mesh = mesh.Clone(xPaste, yPaste);

                                        if (!meshes.Contains(mesh))
                                        {
                                            meshes.Add(mesh);
                                        }

                                        // A Color element fills only its one cell, not a Bounds
                                        // area.
                                        canvas[xPaste, yPaste] = (mesh.IsEmpty ? null : mesh);
                                    }
                                }

                            break;
                        }
                    }
                }

                foreach (Mesh mesh2 in meshes)
                {
                    Symbol.Draw(ref flyingGraphics, mesh2, true);
                }

                flyingGraphics.Dispose();

                // ferme le fichier
                xml.Close();
                xml = null;
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // un motif illisible est fermé aussi
                if (xml != null) xml.Close();
            }

            // Runs after the catch as well, so a motif that failed partway is still shown and
            // marked as changed.
            Repaint();
            HasChanges = true;
        }

        /// <summary>
        /// Saves the selection, or the whole grid when one cell or less is selected, as the next
        /// numbered motif with a PNG icon. It returns false after a message when the area is larger
        /// than 30 by 30 cells or cuts through a mesh.
        /// </summary>
        public bool ToTemplate(string path)
        {
            Rectangle selection = Rectangle.Empty;

            if (currentSelection.Width > Parameters.Padding || currentSelection.Height > Parameters.Padding)
            {
                // le modèle doit être de 30 mailles sur 30 rangs
                if (currentSelection.Width > 30 * Parameters.Padding || currentSelection.Height > 30 * Parameters.Padding)
                {
                    MessageBox.Show("Impossible de définir un point de plus de 30 mailles sur 30 rangs", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return false;
                }

                selection = currentSelection;
            }
            else
            {
                // le modèle doit être de 30 mailles sur 30 rangs
                if (rows > 30 || cols > 30)
                {
                    MessageBox.Show("Impossible de définir un point de plus de 30 mailles sur 30 rangs", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return false;
                }

                selection = new Rectangle(0, 0, (this.cols * Parameters.Padding), (this.rows * Parameters.Padding));
            }

            // les mailles doivent être complètes
            for (int x = selection.X; x < selection.X + selection.Width; x += Parameters.Padding)
            {
                for (int y = selection.Y; y < selection.Y + selection.Height; y += Parameters.Padding)
                {
                    Point point = PointToCell(x, y);
                    Mesh mesh = canvas[point.X, point.Y];

                    // A mesh whose Bounds extend beyond the area would be saved incomplete, so the
                    // save is refused.
                    if (mesh != null && !selection.Contains(mesh.Bounds))
                    {
                        MessageBox.Show("Impossible de créer le point !\nCertaines mailles figurent en dehors de la sélection.", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return false;
                    }
                }
            }

            // trouve le répertoire
            string folder = Path.Combine(Application.StartupPath, path);

            // créé le répertoire
            if (!Directory.Exists(folder))
            {
                Directory.CreateDirectory(folder);
            }

            // valeurs
            int i = 0, j = 0, min = int.MaxValue, max = int.MinValue;

            // calcul l'indice de fichier
            foreach (string file in Directory.GetFiles(folder, "*.trico"))
            {
                i++;

                // Every .trico file name in the folder must parse as an integer, or Convert
                // throws. Files 1, 2 and 5 give the next number 6; files 3 and 4 give 2; an empty
                // folder gives 1.
                int val = Convert.ToInt32(Path.GetFileNameWithoutExtension(file));
                if (val < min) min = val;
                if (val > max) max = val;

            }

            // sélectionne le nom de fichier le plus logique
            if (i == 0) j = 1;
            else if (min > 1)   j = min = min - 1;
            else                j = max = max + 1;

            // sauvegarde le modèle
            FileHelper.WriteFile(Path.Combine(folder, j.ToString() + ".trico"), ToXml(selection));

            // créé l'icone
            Image icon = ToThumbnail(selection);
            // The icon uses the same number as the motif file, so the two stay paired.
            icon.Save(Path.Combine(folder, j.ToString() + ".png"), ImageFormat.Png);

            return true;
        }

        /// <summary>
        /// Copies first; if Copy refuses because a stitch crosses the selection edge, nothing is
        /// erased.
        /// </summary>
        public void Cut()
        {
            if (Copy())
            {
                // Erasing with an empty symbol also resets the colors in the selection to white.
                ChangeSymbol("", true);
            }
        }

        /// <summary>
        /// Copy writes a motif file in the application folder. Paste reads it back through
        /// ImportTemplate, so the clipboard persists between sessions. It returns false when it
        /// refuses.
        /// </summary>
        public bool Copy()
        {
            // les mailles doivent être complètes
            for (int x = currentSelection.X; x < currentSelection.X + currentSelection.Width; x += Parameters.Padding)
            {
                // Refuses, like ToTemplate, when a mesh crosses the selection edge, but there is
                // no size limit here.
                for (int y = currentSelection.Y; y < currentSelection.Y + currentSelection.Height; y += Parameters.Padding)
                {
                    Point point = PointToCell(x, y);
                    Mesh mesh = canvas[point.X, point.Y];

                    if (mesh != null && !currentSelection.Contains(mesh.Bounds))
                    {
                        MessageBox.Show("Impossible de copier le point !\nCertaines mailles figurent en dehors de la sélection.", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return false;
                    }
                }
            }

            // sauvegarde le modèle
            FileHelper.WriteFile(Path.Combine(Application.StartupPath, "~temp.trico"), ToXml(currentSelection));
            // The motif is written relative to the selection, so Paste places it at whatever
            // selection is current then.
            return true;
        }

        public void Paste()
        {
            // Does nothing until a first Copy has written the buffer file.
            if (File.Exists(Path.Combine(Application.StartupPath, "~temp.trico")))
            {
                ImportTemplate(Path.Combine(Application.StartupPath, "~temp.trico"));
            }
        }

        /// <summary>
        /// Writes a text explanation of the chart to a file. Each distinct mesh that has an image
        /// and a legend entry gets one line with its row and column labels, title and side,
        /// followed by the Inside or Outside text chosen by the same parity rules as HelpTitle.
        /// </summary>
        public void Explain(string file)
        {
            try
            {
                // contenu
                string code = "";

                List<Mesh> meshes = new List<Mesh>();

                // Walks from the last array row and column, which is user row 1 and column 1, so
                // the text lists stitches in working order. A multi-cell mesh is listed at the
                // first cell reached.
                for (int y = rows - 1; y >= 0; y--)
                {
                    for (int x = cols - 1; x >= 0; x--)
                    {
                        Mesh mesh = canvas[x, y];

                        if (mesh != null && !meshes.Contains(mesh))
                        {
                            meshes.Add(mesh);

                            if (mesh.HasImage)
                            {
                                if (MainForm.Instance.Legend.ContainsKey(mesh.Filename))
                                {
                                    Legend legend = (Legend)MainForm.Instance.Legend[mesh.Filename];

                                    // For example, with rows = 10 and cols = 200, a mesh at Cell
                                    // (199, 9) starts its entry as "1rg. x 1m. : ".
                                    code += (rows - mesh.Cell.Y).ToString() + "rg. x " + (cols - mesh.Cell.X).ToString() + "m. : ";

                                    code += legend.Title;

                                    if (inversed == false && round == false)
                                    {
                                        if ((rows - mesh.Cell.Y) % 2 != 0 && legend.Inside != "")
                                        {
                                            code += " (endroit)";
                                            code += "\n    ";
                                            code += legend.Inside;
                                            code += "\n";
                                        }
                                        else if ((rows - mesh.Cell.Y) % 2 == 0 && legend.Outside != "")
                                        {
                                            code += " (envers)";
                                            code += "\n    ";
                                            code += legend.Outside;
                                            code += "\n";
                                        }
                                    }
                                    else if (inversed == true && round == false)
                                    {
                                        if ((rows - mesh.Cell.Y) % 2 == 0 && legend.Inside != "")
                                        {
                                            code += " (endroit)";
                                            code += "\n    ";
                                            code += legend.Inside;
                                            code += "\n";
                                        }
                                        else if ((rows - mesh.Cell.Y) % 2 != 0 && legend.Outside != "")
                                        {
                                            code += " (envers)";
                                            code += "\n    ";
                                            code += legend.Outside;
                                            code += "\n";
                                        }
                                    }
                                    else if (round == true && legend.Inside != "")
                                    {
                                        code += " (endroit)";
                                        code += "\n    ";
                                        code += legend.Inside;
                                        code += "\n";
                                    }

                                    // A blank line separates entries. An entry whose side has no
                                    // text ends right after its title.
                                    code += "\n";
                                }
                            }
                        }
                    }
                }

                // sauvegarde le fichier
                FileHelper.WriteFile(file, code);
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
