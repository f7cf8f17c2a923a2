/*
 * Edits the symbol titles and the right-side and wrong-side instructions stored in
 * Symbols\legend.xml. The constructor loads the whole XML document and builds a tree of folders
 * and symbols, and each symbol node keeps its XmlElement in Tag. Selecting a node points the
 * shared symbol field at that element and fills the text boxes. Each text change is written
 * straight into the element. OK saves the document, while Cancel leaves the file untouched and
 * drops the changes held in memory.
 */
using System;
using System.IO;
using System.Xml;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Tricotitricota.Drawing;

namespace Tricotitricota.Dialogs
{
	/// <summary>
	/// Stitch editor: title and instructions of the symbols of Symbols\legend.xml.
	/// </summary>
	public class LegendDialog : System.Windows.Forms.Form
	{
		private System.Windows.Forms.TreeView trvLegend;
		private System.Windows.Forms.GroupBox grpSymbol;
		private System.Windows.Forms.PictureBox pcbSymbol;
		private System.Windows.Forms.Label lblTitle;
		private System.Windows.Forms.TextBox tbxTitle;
		private System.Windows.Forms.Label lblInside;
		private System.Windows.Forms.TextBox tbxInside;
		private System.Windows.Forms.Label lblOutside;
		private System.Windows.Forms.TextBox tbxOutside;
		private System.Windows.Forms.Button btnOk;
		private System.Windows.Forms.Button btnCancel;
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Resolved from Application.StartupPath rather than the current directory, so the path
		/// does not depend on where the program was launched.
		/// </summary>
		private string file = Path.Combine(Application.StartupPath, "Symbols\\legend.xml");
		private XmlDocument legend = new XmlDocument();
		/// <summary>
		/// Element of the selected symbol, or null when a folder is selected. EditSymbol relies on
		/// the null to ignore text changes.
		/// </summary>
		private XmlElement symbol = null;

		#region Constructeur, destructeur et autres

		/// <summary>
		/// Constructor
		/// </summary>
		public LegendDialog()
		{
			InitializeComponent();

			legend.Load(file);

			// Symbols belong to the folder read before them, as in the palette
			TreeNode folderNode = null;
			// The union XPath returns nodes in document order, so each Symbol is attached to the
			// last Folder read before it. A Symbol that comes before any Folder is skipped.
			foreach (XmlElement element in legend.SelectNodes("//Folder | //Symbol"))
			{
				if (element.Name == "Folder")
				{
					folderNode = new TreeNode(element.GetAttribute("title"));
					trvLegend.Nodes.Add(folderNode);
				}
				else if (folderNode != null)
				{
					TreeNode symbolNode = new TreeNode(element.GetAttribute("title"));
					symbolNode.Tag = element;
					folderNode.Nodes.Add(symbolNode);
				}
			}

			trvLegend.ExpandAll();
		}

		/// <summary>
		/// Shows the editor over the main window; OK when legend.xml was written
		/// </summary>
		public new static DialogResult Show()
		{
			using (LegendDialog dialog = new LegendDialog())
			{
				return dialog.ShowDialog(MainForm.Instance);
			}
		}

		#endregion

		#region Evenements

		/// <summary>
		/// Shows the chosen symbol; folders are not edited
		/// </summary>
		private void SelectSymbol(object sender, TreeViewEventArgs e)
		{
			symbol = e.Node.Tag as XmlElement;
			grpSymbol.Enabled = (symbol != null);

			// Setting Text raises TextChanged, so EditSymbol runs for each box here. The text then
			// equals the attribute, so nothing is written back.
			tbxTitle.Text = (symbol != null ? symbol.GetAttribute("title") : "");
			tbxInside.Text = (symbol != null ? symbol.GetAttribute("inside") : "");
			tbxOutside.Text = (symbol != null ? symbol.GetAttribute("outside") : "");
			pcbSymbol.Image = (symbol != null ? Symbol.GetImage(symbol.GetAttribute("file")) : null);
		}

		/// <summary>
		/// Copies an edited text into its attribute
		/// </summary>
		private void EditSymbol(object sender, EventArgs e)
		{
			if (symbol == null)
				return;

			TextBox textBox = (TextBox)sender;
			string attribute = (string)textBox.Tag;

			// an untouched text leaves the attribute as it is, absent included
			if (textBox.Text != symbol.GetAttribute(attribute))
			{
				symbol.SetAttribute(attribute, textBox.Text);
			}

			// Keeps the tree label in step with the title. symbol is non-null only after a symbol
			// node was selected, so SelectedNode is that node.
			if (textBox == tbxTitle)
			{
				trvLegend.SelectedNode.Text = textBox.Text;
			}
		}

		/// <summary>
		/// Writes legend.xml back
		/// </summary>
		private void Accept(object sender, EventArgs e)
		{
			// Runs before the OK DialogResult closes the form. Save overwrites legend.xml in
			// place.
			legend.Save(file);
		}

		#endregion

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if (disposing)
				if (components != null)
					components.Dispose();

			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.trvLegend = new System.Windows.Forms.TreeView();
			this.grpSymbol = new System.Windows.Forms.GroupBox();
			this.pcbSymbol = new System.Windows.Forms.PictureBox();
			this.lblTitle = new System.Windows.Forms.Label();
			this.tbxTitle = new System.Windows.Forms.TextBox();
			this.lblInside = new System.Windows.Forms.Label();
			this.tbxInside = new System.Windows.Forms.TextBox();
			this.lblOutside = new System.Windows.Forms.Label();
			this.tbxOutside = new System.Windows.Forms.TextBox();
			this.btnOk = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.grpSymbol.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pcbSymbol)).BeginInit();
			this.SuspendLayout();
			// 
			// trvLegend
			// 
			this.trvLegend.HideSelection = false;
			this.trvLegend.Location = new System.Drawing.Point(12, 12);
			this.trvLegend.Name = "trvLegend";
			this.trvLegend.Size = new System.Drawing.Size(200, 266);
			this.trvLegend.TabIndex = 0;
			this.trvLegend.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.SelectSymbol);
			// 
			// grpSymbol
			// 
			this.grpSymbol.Controls.Add(this.pcbSymbol);
			this.grpSymbol.Controls.Add(this.lblTitle);
			this.grpSymbol.Controls.Add(this.tbxTitle);
			this.grpSymbol.Controls.Add(this.lblInside);
			this.grpSymbol.Controls.Add(this.tbxInside);
			this.grpSymbol.Controls.Add(this.lblOutside);
			this.grpSymbol.Controls.Add(this.tbxOutside);
			this.grpSymbol.Enabled = false;
			this.grpSymbol.Location = new System.Drawing.Point(222, 12);
			this.grpSymbol.Name = "grpSymbol";
			this.grpSymbol.Size = new System.Drawing.Size(300, 266);
			this.grpSymbol.TabIndex = 1;
			this.grpSymbol.TabStop = false;
			this.grpSymbol.Text = "   Maille   ";
			// 
			// pcbSymbol
			// 
			this.pcbSymbol.Location = new System.Drawing.Point(14, 24);
			this.pcbSymbol.Name = "pcbSymbol";
			this.pcbSymbol.Size = new System.Drawing.Size(60, 40);
			this.pcbSymbol.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.pcbSymbol.TabIndex = 0;
			this.pcbSymbol.TabStop = false;
			// 
			// lblTitle
			// 
			this.lblTitle.AutoSize = true;
			this.lblTitle.Location = new System.Drawing.Point(11, 74);
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.Size = new System.Drawing.Size(35, 13);
			this.lblTitle.TabIndex = 0;
			this.lblTitle.Text = "Titre :";
			// 
			// tbxTitle
			// 
			this.tbxTitle.Location = new System.Drawing.Point(80, 71);
			this.tbxTitle.Name = "tbxTitle";
			this.tbxTitle.Size = new System.Drawing.Size(206, 20);
			this.tbxTitle.TabIndex = 2;
			this.tbxTitle.Tag = "title";
			this.tbxTitle.TextChanged += new System.EventHandler(this.EditSymbol);
			// 
			// lblInside
			// 
			this.lblInside.AutoSize = true;
			this.lblInside.Location = new System.Drawing.Point(11, 103);
			this.lblInside.Name = "lblInside";
			this.lblInside.Size = new System.Drawing.Size(50, 13);
			this.lblInside.TabIndex = 0;
			this.lblInside.Text = "Endroit :";
			// 
			// tbxInside
			// 
			this.tbxInside.Location = new System.Drawing.Point(80, 100);
			this.tbxInside.Multiline = true;
			this.tbxInside.Name = "tbxInside";
			this.tbxInside.Size = new System.Drawing.Size(206, 70);
			this.tbxInside.TabIndex = 3;
			this.tbxInside.Tag = "inside";
			this.tbxInside.TextChanged += new System.EventHandler(this.EditSymbol);
			// 
			// lblOutside
			// 
			this.lblOutside.AutoSize = true;
			this.lblOutside.Location = new System.Drawing.Point(11, 183);
			this.lblOutside.Name = "lblOutside";
			this.lblOutside.Size = new System.Drawing.Size(46, 13);
			this.lblOutside.TabIndex = 0;
			this.lblOutside.Text = "Envers :";
			// 
			// tbxOutside
			// 
			this.tbxOutside.Location = new System.Drawing.Point(80, 180);
			this.tbxOutside.Multiline = true;
			this.tbxOutside.Name = "tbxOutside";
			this.tbxOutside.Size = new System.Drawing.Size(206, 70);
			this.tbxOutside.TabIndex = 4;
			this.tbxOutside.Tag = "outside";
			this.tbxOutside.TextChanged += new System.EventHandler(this.EditSymbol);
			// 
			// btnOk
			// 
			this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOk.Location = new System.Drawing.Point(366, 288);
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new System.Drawing.Size(75, 23);
			this.btnOk.TabIndex = 5;
			this.btnOk.Text = "OK";
			this.btnOk.UseVisualStyleBackColor = true;
			this.btnOk.Click += new System.EventHandler(this.Accept);
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(447, 288);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 6;
			this.btnCancel.Text = "Annuler";
			this.btnCancel.UseVisualStyleBackColor = true;
			// 
			// LegendDialog
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(534, 323);
			this.Controls.Add(this.trvLegend);
			this.Controls.Add(this.grpSymbol);
			this.Controls.Add(this.btnOk);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "LegendDialog";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "  Editeur de mailles";
			this.grpSymbol.ResumeLayout(false);
			this.grpSymbol.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pcbSymbol)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
