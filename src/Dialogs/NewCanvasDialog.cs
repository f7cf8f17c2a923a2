/*
 * Modal dialog asking for the size of a new chart, as a number of stitches and a number of rows.
 * Both spinners start at 20 and accept values from 1 to 300. Cols and Rows, read by the caller
 * after OK, therefore stay within that range.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Tricotitricota.Dialogs
{
	/// <summary>
	/// New chart dialog: number of stitches and rows.
	/// </summary>
	public class NewCanvasDialog : System.Windows.Forms.Form
	{
		private System.Windows.Forms.GroupBox grpSize;
		private System.Windows.Forms.Label lblCols;
		private System.Windows.Forms.NumericUpDown nudCols;
		private System.Windows.Forms.Label lblRows;
		private System.Windows.Forms.NumericUpDown nudRows;
		private System.Windows.Forms.Button btnOk;
		private System.Windows.Forms.Button btnCancel;
		private System.ComponentModel.IContainer components = null;

		#region Constructeur, destructeur et autres

		/// <summary>
		/// Constructor
		/// </summary>
		public NewCanvasDialog()
		{
			// Nothing else is set here. If the user just presses OK, the caller reads the designer
			// defaults of 20 stitches by 20 rows.
			InitializeComponent();
		}

		/// <summary>
		/// Number of stitches
		/// </summary>
		public int Cols
		{
			get { return Convert.ToInt32(nudCols.Value); }
		}

		/// <summary>
		/// Number of rows
		/// </summary>
		public int Rows
		{
			get { return Convert.ToInt32(nudRows.Value); }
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
			this.grpSize = new System.Windows.Forms.GroupBox();
			this.lblCols = new System.Windows.Forms.Label();
			this.nudCols = new System.Windows.Forms.NumericUpDown();
			this.lblRows = new System.Windows.Forms.Label();
			this.nudRows = new System.Windows.Forms.NumericUpDown();
			this.btnOk = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.grpSize.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudCols)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudRows)).BeginInit();
			this.SuspendLayout();
			// 
			// grpSize
			// 
			this.grpSize.Controls.Add(this.lblCols);
			this.grpSize.Controls.Add(this.nudCols);
			this.grpSize.Controls.Add(this.lblRows);
			this.grpSize.Controls.Add(this.nudRows);
			this.grpSize.Location = new System.Drawing.Point(12, 12);
			this.grpSize.Name = "grpSize";
			this.grpSize.Size = new System.Drawing.Size(256, 90);
			this.grpSize.TabIndex = 0;
			this.grpSize.TabStop = false;
			this.grpSize.Text = "   Taille de la grille   ";
			// 
			// lblCols
			// 
			this.lblCols.AutoSize = true;
			this.lblCols.Location = new System.Drawing.Point(11, 29);
			this.lblCols.Name = "lblCols";
			this.lblCols.Size = new System.Drawing.Size(99, 13);
			this.lblCols.TabIndex = 0;
			this.lblCols.Text = "Nombre de mailles :";
			// 
			// nudCols
			// 
			this.nudCols.Location = new System.Drawing.Point(127, 27);
			this.nudCols.Maximum = new System.Decimal(new int[] {
																	300,
																	0,
																	0,
																	0});
			this.nudCols.Minimum = new System.Decimal(new int[] {
																	1,
																	0,
																	0,
																	0});
			this.nudCols.Name = "nudCols";
			this.nudCols.Size = new System.Drawing.Size(118, 20);
			this.nudCols.TabIndex = 1;
			this.nudCols.Value = new System.Decimal(new int[] {
																  20,
																  0,
																  0,
																  0});
			// 
			// lblRows
			// 
			this.lblRows.AutoSize = true;
			this.lblRows.Location = new System.Drawing.Point(11, 55);
			this.lblRows.Name = "lblRows";
			this.lblRows.Size = new System.Drawing.Size(94, 13);
			this.lblRows.TabIndex = 0;
			this.lblRows.Text = "Nombre de rangs :";
			// 
			// nudRows
			// 
			this.nudRows.Location = new System.Drawing.Point(127, 53);
			this.nudRows.Maximum = new System.Decimal(new int[] {
																	300,
																	0,
																	0,
																	0});
			this.nudRows.Minimum = new System.Decimal(new int[] {
																	1,
																	0,
																	0,
																	0});
			this.nudRows.Name = "nudRows";
			this.nudRows.Size = new System.Drawing.Size(118, 20);
			this.nudRows.TabIndex = 2;
			this.nudRows.Value = new System.Decimal(new int[] {
																  20,
																  0,
																  0,
																  0});
			// 
			// btnOk
			// 
			this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOk.Location = new System.Drawing.Point(112, 112);
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new System.Drawing.Size(75, 23);
			this.btnOk.TabIndex = 3;
			this.btnOk.Text = "OK";
			this.btnOk.UseVisualStyleBackColor = true;
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(193, 112);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 4;
			this.btnCancel.Text = "Annuler";
			this.btnCancel.UseVisualStyleBackColor = true;
			// 
			// NewCanvasDialog
			// 
			this.AcceptButton = this.btnOk;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(280, 147);
			this.Controls.Add(this.grpSize);
			this.Controls.Add(this.btnOk);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "NewCanvasDialog";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "  Nouveau point";
			this.grpSize.ResumeLayout(false);
			this.grpSize.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudCols)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudRows)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
