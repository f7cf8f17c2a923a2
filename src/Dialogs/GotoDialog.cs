/*
 * Modal dialog asking for a stitch and a row on the current chart, both counted from 1. The
 * constructor caps each spinner at the size of the main window's canvas. After OK, a caller
 * reading Mesh and Rank gets values from 1 up to Cols or Rows.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Tricotitricota.Dialogs
{
	/// <summary>
	/// Go to dialog: stitch and row, numbered from 1 as on the chart.
	/// </summary>
	public class GotoDialog : System.Windows.Forms.Form
	{
		private System.Windows.Forms.GroupBox grpPosition;
		private System.Windows.Forms.Label lblMesh;
		private System.Windows.Forms.NumericUpDown nudMesh;
		private System.Windows.Forms.Label lblRank;
		private System.Windows.Forms.NumericUpDown nudRank;
		private System.Windows.Forms.Button btnOk;
		private System.Windows.Forms.Button btnCancel;
		private System.ComponentModel.IContainer components = null;

		#region Constructeur, destructeur et autres

		/// <summary>
		/// Constructor
		/// </summary>
		public GotoDialog()
		{
			InitializeComponent();

			// the chart's bounds
			nudMesh.Maximum = MainForm.Instance.Canvas.Cols;
			nudRank.Maximum = MainForm.Instance.Canvas.Rows;
		}

		/// <summary>
		/// Stitch
		/// </summary>
		public int Mesh
		{
			get { return Convert.ToInt32(nudMesh.Value); }
		}

		/// <summary>
		/// Row
		/// </summary>
		public int Rank
		{
			get { return Convert.ToInt32(nudRank.Value); }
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
			this.grpPosition = new System.Windows.Forms.GroupBox();
			this.lblMesh = new System.Windows.Forms.Label();
			this.nudMesh = new System.Windows.Forms.NumericUpDown();
			this.lblRank = new System.Windows.Forms.Label();
			this.nudRank = new System.Windows.Forms.NumericUpDown();
			this.btnOk = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.grpPosition.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudMesh)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudRank)).BeginInit();
			this.SuspendLayout();
			// 
			// grpPosition
			// 
			this.grpPosition.Controls.Add(this.lblMesh);
			this.grpPosition.Controls.Add(this.nudMesh);
			this.grpPosition.Controls.Add(this.lblRank);
			this.grpPosition.Controls.Add(this.nudRank);
			this.grpPosition.Location = new System.Drawing.Point(12, 12);
			this.grpPosition.Name = "grpPosition";
			this.grpPosition.Size = new System.Drawing.Size(256, 90);
			this.grpPosition.TabIndex = 0;
			this.grpPosition.TabStop = false;
			this.grpPosition.Text = "   Position   ";
			// 
			// lblMesh
			// 
			this.lblMesh.AutoSize = true;
			this.lblMesh.Location = new System.Drawing.Point(11, 29);
			this.lblMesh.Name = "lblMesh";
			this.lblMesh.Size = new System.Drawing.Size(99, 13);
			this.lblMesh.TabIndex = 0;
			this.lblMesh.Text = "Maille :";
			// 
			// nudMesh
			// 
			this.nudMesh.Location = new System.Drawing.Point(127, 27);
			this.nudMesh.Maximum = new System.Decimal(new int[] {
																	1,
																	0,
																	0,
																	0});
			this.nudMesh.Minimum = new System.Decimal(new int[] {
																	1,
																	0,
																	0,
																	0});
			this.nudMesh.Name = "nudMesh";
			this.nudMesh.Size = new System.Drawing.Size(118, 20);
			this.nudMesh.TabIndex = 1;
			this.nudMesh.Value = new System.Decimal(new int[] {
																  1,
																  0,
																  0,
																  0});
			// 
			// lblRank
			// 
			this.lblRank.AutoSize = true;
			this.lblRank.Location = new System.Drawing.Point(11, 55);
			this.lblRank.Name = "lblRank";
			this.lblRank.Size = new System.Drawing.Size(94, 13);
			this.lblRank.TabIndex = 0;
			this.lblRank.Text = "Rang :";
			// 
			// nudRank
			// 
			this.nudRank.Location = new System.Drawing.Point(127, 53);
			this.nudRank.Maximum = new System.Decimal(new int[] {
																	1,
																	0,
																	0,
																	0});
			this.nudRank.Minimum = new System.Decimal(new int[] {
																	1,
																	0,
																	0,
																	0});
			this.nudRank.Name = "nudRank";
			this.nudRank.Size = new System.Drawing.Size(118, 20);
			this.nudRank.TabIndex = 2;
			this.nudRank.Value = new System.Decimal(new int[] {
																  1,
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
			// GotoDialog
			// 
			this.AcceptButton = this.btnOk;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(280, 147);
			this.Controls.Add(this.grpPosition);
			this.Controls.Add(this.btnOk);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "GotoDialog";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "  Aller à";
			this.grpPosition.ResumeLayout(false);
			this.grpPosition.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudMesh)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudRank)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
