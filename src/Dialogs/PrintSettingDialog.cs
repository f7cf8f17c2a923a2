/*
 * Modal page setup for landscape, grayscale and fit-to-page printing, all three kept in the shared
 * Settings.Setting.Instance. The constructor copies the stored flags into the check boxes. Only
 * the OK button's Click handler copies them back, so Cancel, Escape or closing the window leave
 * the settings unchanged. Show returns nothing, so callers cannot tell which button was pressed.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Tricotitricota.Dialogs
{
	/// <summary>
	/// Page setup dialog: orientation, colours and fitting of the printed chart.
	/// </summary>
	public class PrintSettingDialog : System.Windows.Forms.Form
	{
		private System.Windows.Forms.GroupBox grpPage;
		private System.Windows.Forms.CheckBox chkLandscape;
		private System.Windows.Forms.CheckBox chkGrayscale;
		private System.Windows.Forms.CheckBox chkStretch;
		private System.Windows.Forms.Button btnOk;
		private System.Windows.Forms.Button btnCancel;
		private System.ComponentModel.IContainer components = null;

		#region Constructeur, destructeur et autres

		/// <summary>
		/// Constructor
		/// </summary>
		public PrintSettingDialog()
		{
			InitializeComponent();

			chkLandscape.Checked = Settings.Setting.Instance.Landscape;
			chkGrayscale.Checked = Settings.Setting.Instance.Grayscale;
			chkStretch.Checked = Settings.Setting.Instance.Stretch;
		}

		/// <summary>
		/// Shows the dialog over the main window
		/// </summary>
		public new static void Show()
		{
			using (PrintSettingDialog dialog = new PrintSettingDialog())
			{
				// A modal form is not disposed when it closes, so the using block disposes it.
				dialog.ShowDialog(MainForm.Instance);
			}
		}

		#endregion

		#region Evenements

		/// <summary>
		/// Stores the choices, read by the printing manager
		/// </summary>
		private void Accept(object sender, EventArgs e)
		{
			// Click is raised before the OK DialogResult ends the modal loop, so the settings are
			// stored by the time ShowDialog returns.
			Settings.Setting.Instance.Landscape = chkLandscape.Checked;
			Settings.Setting.Instance.Grayscale = chkGrayscale.Checked;
			Settings.Setting.Instance.Stretch = chkStretch.Checked;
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
			this.grpPage = new System.Windows.Forms.GroupBox();
			this.chkLandscape = new System.Windows.Forms.CheckBox();
			this.chkGrayscale = new System.Windows.Forms.CheckBox();
			this.chkStretch = new System.Windows.Forms.CheckBox();
			this.btnOk = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.grpPage.SuspendLayout();
			this.SuspendLayout();
			// 
			// grpPage
			// 
			this.grpPage.Controls.Add(this.chkLandscape);
			this.grpPage.Controls.Add(this.chkGrayscale);
			this.grpPage.Controls.Add(this.chkStretch);
			this.grpPage.Location = new System.Drawing.Point(12, 12);
			this.grpPage.Name = "grpPage";
			this.grpPage.Size = new System.Drawing.Size(256, 100);
			this.grpPage.TabIndex = 0;
			this.grpPage.TabStop = false;
			this.grpPage.Text = "   Mise en page   ";
			// 
			// chkLandscape
			// 
			this.chkLandscape.AutoSize = true;
			this.chkLandscape.Location = new System.Drawing.Point(14, 24);
			this.chkLandscape.Name = "chkLandscape";
			this.chkLandscape.Size = new System.Drawing.Size(64, 17);
			this.chkLandscape.TabIndex = 1;
			this.chkLandscape.Text = "Paysage";
			this.chkLandscape.UseVisualStyleBackColor = true;
			// 
			// chkGrayscale
			// 
			this.chkGrayscale.AutoSize = true;
			this.chkGrayscale.Location = new System.Drawing.Point(14, 47);
			this.chkGrayscale.Name = "chkGrayscale";
			this.chkGrayscale.Size = new System.Drawing.Size(99, 17);
			this.chkGrayscale.TabIndex = 2;
			this.chkGrayscale.Text = "Niveaux de gris";
			this.chkGrayscale.UseVisualStyleBackColor = true;
			// 
			// chkStretch
			// 
			this.chkStretch.AutoSize = true;
			this.chkStretch.Location = new System.Drawing.Point(14, 70);
			this.chkStretch.Name = "chkStretch";
			this.chkStretch.Size = new System.Drawing.Size(110, 17);
			this.chkStretch.TabIndex = 3;
			this.chkStretch.Text = "Ajuster à la page";
			this.chkStretch.UseVisualStyleBackColor = true;
			// 
			// btnOk
			// 
			this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOk.Location = new System.Drawing.Point(112, 122);
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new System.Drawing.Size(75, 23);
			this.btnOk.TabIndex = 4;
			this.btnOk.Text = "OK";
			this.btnOk.UseVisualStyleBackColor = true;
			this.btnOk.Click += new System.EventHandler(this.Accept);
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(193, 122);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 5;
			this.btnCancel.Text = "Annuler";
			this.btnCancel.UseVisualStyleBackColor = true;
			// 
			// PrintSettingDialog
			// 
			this.AcceptButton = this.btnOk;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(280, 157);
			this.Controls.Add(this.grpPage);
			this.Controls.Add(this.btnOk);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "PrintSettingDialog";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "  Mise en page";
			this.grpPage.ResumeLayout(false);
			this.grpPage.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
