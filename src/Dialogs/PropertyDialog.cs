/*
 * Edits two flags of the chart open in the main window. The constructor copies the canvas's Round
 * and Inversed into the check boxes, and Accept, wired only to OK, copies them back and marks the
 * canvas changed. Show creates the dialog, runs it modally over the main window and disposes it,
 * and Cancel closes it without touching the canvas.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Tricotitricota.Dialogs
{
	/// <summary>
	/// Chart properties dialog: knitted in the round, first row on the wrong side.
	/// </summary>
	public class PropertyDialog : System.Windows.Forms.Form
	{
		private System.Windows.Forms.GroupBox grpKnitting;
		private System.Windows.Forms.CheckBox chkRound;
		private System.Windows.Forms.CheckBox chkInversed;
		private System.Windows.Forms.Button btnOk;
		private System.Windows.Forms.Button btnCancel;
		/// <summary>
		/// InitializeComponent never assigns this, so Dispose finds it null and skips it.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		#region Constructeur, destructeur et autres

		/// <summary>
		/// Constructor
		/// </summary>
		public PropertyDialog()
		{
			// The check boxes exist only after this call, so it must come before they are set.
			InitializeComponent();

			chkRound.Checked = MainForm.Instance.Canvas.Round;
			chkInversed.Checked = MainForm.Instance.Canvas.Inversed;
		}

		/// <summary>
		/// Shows the dialog over the main window
		/// </summary>
		public new static void Show()
		{
			// A form shown with ShowDialog is not disposed when it closes, hence the using block.
			using (PropertyDialog dialog = new PropertyDialog())
			{
				dialog.ShowDialog(MainForm.Instance);
			}
		}

		#endregion

		#region Evenements

		/// <summary>
		/// Writes the properties to the open chart, which then has changes to save
		/// </summary>
		private void Accept(object sender, EventArgs e)
		{
			MainForm.Instance.Canvas.Round = chkRound.Checked;
			MainForm.Instance.Canvas.Inversed = chkInversed.Checked;
			// This is set even when neither box changed, so OK alone is enough to leave the chart
			// with changes to save.
			MainForm.Instance.Canvas.HasChanges = true;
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
			this.grpKnitting = new System.Windows.Forms.GroupBox();
			this.chkRound = new System.Windows.Forms.CheckBox();
			this.chkInversed = new System.Windows.Forms.CheckBox();
			this.btnOk = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.grpKnitting.SuspendLayout();
			this.SuspendLayout();
			// 
			// grpKnitting
			// 
			this.grpKnitting.Controls.Add(this.chkRound);
			this.grpKnitting.Controls.Add(this.chkInversed);
			this.grpKnitting.Location = new System.Drawing.Point(12, 12);
			this.grpKnitting.Name = "grpKnitting";
			this.grpKnitting.Size = new System.Drawing.Size(256, 77);
			this.grpKnitting.TabIndex = 0;
			this.grpKnitting.TabStop = false;
			this.grpKnitting.Text = "   Tricot   ";
			// 
			// chkRound
			// 
			this.chkRound.AutoSize = true;
			this.chkRound.Location = new System.Drawing.Point(14, 24);
			this.chkRound.Name = "chkRound";
			this.chkRound.Size = new System.Drawing.Size(95, 17);
			this.chkRound.TabIndex = 1;
			this.chkRound.Text = "Tricot en rond";
			this.chkRound.UseVisualStyleBackColor = true;
			// 
			// chkInversed
			// 
			this.chkInversed.AutoSize = true;
			this.chkInversed.Location = new System.Drawing.Point(14, 47);
			this.chkInversed.Name = "chkInversed";
			this.chkInversed.Size = new System.Drawing.Size(150, 17);
			this.chkInversed.TabIndex = 2;
			this.chkInversed.Text = "Premier rang sur l'envers";
			this.chkInversed.UseVisualStyleBackColor = true;
			// 
			// btnOk
			// 
			this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOk.Location = new System.Drawing.Point(112, 99);
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new System.Drawing.Size(75, 23);
			this.btnOk.TabIndex = 3;
			this.btnOk.Text = "OK";
			this.btnOk.UseVisualStyleBackColor = true;
			this.btnOk.Click += new System.EventHandler(this.Accept);
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(193, 99);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 4;
			this.btnCancel.Text = "Annuler";
			this.btnCancel.UseVisualStyleBackColor = true;
			// 
			// PropertyDialog
			// 
			this.AcceptButton = this.btnOk;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(280, 134);
			this.Controls.Add(this.grpKnitting);
			this.Controls.Add(this.btnOk);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "PropertyDialog";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "  Propriétés";
			this.grpKnitting.ResumeLayout(false);
			this.grpKnitting.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
