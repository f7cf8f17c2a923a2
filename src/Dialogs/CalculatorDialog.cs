/*
 * Converts between mesh/rank counts and centimetre sizes using a gauge measured on a 10 cm sample.
 * The constructor loads the last values and mode from the shared settings instance, then calls
 * Calculate, which every numeric box and radio button also calls on change. Calculate relabels the
 * inputs for the chosen direction and fills the read-only result boxes. Closing stores the values
 * back.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Tricotitricota.Dialogs
{
	/// <summary>
	/// Gauge calculator dialog.
	/// </summary>
	public class CalculatorDialog : System.Windows.Forms.Form
	{
		private System.Windows.Forms.GroupBox grpResult;
		private System.Windows.Forms.TextBox tbxResultRank;
		private System.Windows.Forms.TextBox tbxResultMesh;
		private System.Windows.Forms.GroupBox gpConvert;
		private System.Windows.Forms.Label lblConvertMesh;
		private System.Windows.Forms.NumericUpDown nudConvertRank;
		private System.Windows.Forms.Label lblConvertRank;
		private System.Windows.Forms.NumericUpDown nudConvertMesh;
		private System.Windows.Forms.GroupBox grpDisplay;
		private System.Windows.Forms.Label lblMode;
		private System.Windows.Forms.RadioButton rdoModeMeshRank;
		private System.Windows.Forms.RadioButton rdoModeWidthHeight;
		private System.Windows.Forms.Button btnClose;
		private System.Windows.Forms.GroupBox grpSample;
		private System.Windows.Forms.Label lblSampleMesh;
		private System.Windows.Forms.NumericUpDown nudSampleRank;
		private System.Windows.Forms.Label lblSampleRank;
		private System.Windows.Forms.NumericUpDown nudSampleMesh;
		private System.ComponentModel.IContainer components = null;
		
		#region Constructeur, destructeur et autres

		/// <summary>
		/// Constructor
		/// </summary>
		public CalculatorDialog()
		{
			// Must run first because it creates the controls that the lines below fill. Each
			// assignment below fires a change event, so Calculate runs on partly loaded values.
			InitializeComponent();

			nudConvertMesh.Value = Settings.Setting.Instance.CalcConvertMesh;
			nudConvertRank.Value = Settings.Setting.Instance.CalcConvertRank;
			nudSampleMesh.Value = Settings.Setting.Instance.CalcSampleMesh;
			nudSampleRank.Value = Settings.Setting.Instance.CalcSampleRank;
			rdoModeMeshRank.Checked = Settings.Setting.Instance.CalcModeMeshRank;
			rdoModeWidthHeight.Checked = !Settings.Setting.Instance.CalcModeMeshRank;

			// Values that equal the designer defaults raise no change event, so this call keeps
			// the result boxes from staying blank.
			Calculate(this, new EventArgs());
		}

		#endregion

		#region Evenements


		/// <summary>
		/// Closing the dial
		/// </summary>
		private void OnFormClosing(object sender, FormClosingEventArgs e)
		{
			// Save current values

			Settings.Setting.Instance.CalcModeMeshRank = rdoModeMeshRank.Checked;
			// Runs on any close, including Escape through CancelButton, so the dialog reopens with
			// these values.
			Settings.Setting.Instance.CalcSampleMesh = nudSampleMesh.Value;
			Settings.Setting.Instance.CalcSampleRank = nudSampleRank.Value;
			Settings.Setting.Instance.CalcConvertMesh = nudConvertMesh.Value;
			Settings.Setting.Instance.CalcConvertRank = nudConvertRank.Value;
		}

		/// <summary>
		/// Entering the value to select all
		/// </summary>
		private void OnEnter(object sender, EventArgs e)
		{
			((NumericUpDown) sender).Select(0, ((NumericUpDown)sender).ToString().Length);
		}

		/// <summary>
		/// Close
		/// </summary>
		private void Close(object sender, System.EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// Compute result
		/// </summary>
		private void Calculate(object sender, System.EventArgs e)
		{
			// Sample counts are per 10 cm, so dividing by 100 gives a count per millimetre. The
			// Minimum of 1 keeps the ratio above zero for the divisions below.
			double ratioMesh = Convert.ToSingle(nudSampleMesh.Value) / 100;
			double ratioRank = Convert.ToSingle(nudSampleRank.Value) / 100;

			if (rdoModeMeshRank.Checked)
			{
				lblConvertMesh.Text = "Largeur (en cm) :";
				lblConvertRank.Text = "Hauteur (en cm) :";

				// Centimetres times 10 gives millimetres. For example, a sample of 15 and a width
				// of 20 cm give 20 × 10 × 0.15 = 30, rounded to a whole number.
				tbxResultMesh.Text = (Convert.ToSingle(nudConvertMesh.Value) * 10 * ratioMesh).ToString("#### mailles");
				tbxResultRank.Text = (Convert.ToSingle(nudConvertRank.Value) * 10 * ratioRank).ToString("#### rangs");
			}
			else
			{
				lblConvertMesh.Text = "Nombre de mailles :";
				lblConvertRank.Text = "Nombre de rangs :";

				// This reverses the branch above: 30 / 10 / 0.15 gives 20.0 cm, with one decimal.
				tbxResultMesh.Text = (Convert.ToSingle(nudConvertMesh.Value) / 10 / ratioMesh).ToString("largeur ###.0 cm");
				tbxResultRank.Text = (Convert.ToSingle(nudConvertRank.Value) / 10 / ratioRank).ToString("hauteur ###.0 cm");
			}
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CalculatorDialog));
			this.grpResult = new System.Windows.Forms.GroupBox();
			this.tbxResultRank = new System.Windows.Forms.TextBox();
			this.tbxResultMesh = new System.Windows.Forms.TextBox();
			this.gpConvert = new System.Windows.Forms.GroupBox();
			this.lblConvertMesh = new System.Windows.Forms.Label();
			this.nudConvertRank = new System.Windows.Forms.NumericUpDown();
			this.lblConvertRank = new System.Windows.Forms.Label();
			this.nudConvertMesh = new System.Windows.Forms.NumericUpDown();
			this.grpDisplay = new System.Windows.Forms.GroupBox();
			this.lblMode = new System.Windows.Forms.Label();
			this.rdoModeMeshRank = new System.Windows.Forms.RadioButton();
			this.rdoModeWidthHeight = new System.Windows.Forms.RadioButton();
			this.btnClose = new System.Windows.Forms.Button();
			this.grpSample = new System.Windows.Forms.GroupBox();
			this.lblSampleMesh = new System.Windows.Forms.Label();
			this.nudSampleRank = new System.Windows.Forms.NumericUpDown();
			this.lblSampleRank = new System.Windows.Forms.Label();
			this.nudSampleMesh = new System.Windows.Forms.NumericUpDown();
			this.grpResult.SuspendLayout();
			this.gpConvert.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudConvertRank)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudConvertMesh)).BeginInit();
			this.grpDisplay.SuspendLayout();
			this.grpSample.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudSampleRank)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudSampleMesh)).BeginInit();
			this.SuspendLayout();
			// 
			// grpResult
			// 
			this.grpResult.Controls.Add(this.tbxResultRank);
			this.grpResult.Controls.Add(this.tbxResultMesh);
			this.grpResult.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.grpResult.Location = new System.Drawing.Point(272, 118);
			this.grpResult.Name = "grpResult";
			this.grpResult.Size = new System.Drawing.Size(256, 100);
			this.grpResult.TabIndex = 12;
			this.grpResult.TabStop = false;
			this.grpResult.Text = "   Résultat   ";
			// 
			// tbxResultRank
			// 
			this.tbxResultRank.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
			this.tbxResultRank.BackColor = System.Drawing.Color.White;
			this.tbxResultRank.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.tbxResultRank.Location = new System.Drawing.Point(14, 53);
			this.tbxResultRank.Name = "tbxResultRank";
			this.tbxResultRank.ReadOnly = true;
			this.tbxResultRank.Size = new System.Drawing.Size(231, 20);
			this.tbxResultRank.TabIndex = 101;
			this.tbxResultRank.TabStop = false;
			this.tbxResultRank.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// tbxResultMesh
			// 
			this.tbxResultMesh.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
			this.tbxResultMesh.BackColor = System.Drawing.Color.White;
			this.tbxResultMesh.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.tbxResultMesh.Location = new System.Drawing.Point(14, 27);
			this.tbxResultMesh.Name = "tbxResultMesh";
			this.tbxResultMesh.ReadOnly = true;
			this.tbxResultMesh.Size = new System.Drawing.Size(231, 20);
			this.tbxResultMesh.TabIndex = 100;
			this.tbxResultMesh.TabStop = false;
			this.tbxResultMesh.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// gpConvert
			// 
			this.gpConvert.Controls.Add(this.lblConvertMesh);
			this.gpConvert.Controls.Add(this.nudConvertRank);
			this.gpConvert.Controls.Add(this.lblConvertRank);
			this.gpConvert.Controls.Add(this.nudConvertMesh);
			this.gpConvert.Location = new System.Drawing.Point(12, 118);
			this.gpConvert.Name = "gpConvert";
			this.gpConvert.Size = new System.Drawing.Size(256, 100);
			this.gpConvert.TabIndex = 13;
			this.gpConvert.TabStop = false;
			this.gpConvert.Text = "   Convertir   ";
			// 
			// lblConvertMesh
			// 
			this.lblConvertMesh.AutoSize = true;
			this.lblConvertMesh.Location = new System.Drawing.Point(11, 29);
			this.lblConvertMesh.Name = "lblConvertMesh";
			this.lblConvertMesh.Size = new System.Drawing.Size(99, 13);
			this.lblConvertMesh.TabIndex = 0;
			this.lblConvertMesh.Text = "Nombre de mailles :";
			// 
			// nudConvertRank
			// 
			this.nudConvertRank.DecimalPlaces = 1;
			this.nudConvertRank.Location = new System.Drawing.Point(127, 53);
			this.nudConvertRank.Maximum = new System.Decimal(new int[] {
																		   999,
																		   0,
																		   0,
																		   0});
			this.nudConvertRank.Minimum = new System.Decimal(new int[] {
																		   1,
																		   0,
																		   0,
																		   0});
			this.nudConvertRank.Name = "nudConvertRank";
			this.nudConvertRank.Size = new System.Drawing.Size(118, 20);
			this.nudConvertRank.TabIndex = 4;
			this.nudConvertRank.Value = new System.Decimal(new int[] {
																		 25,
																		 0,
																		 0,
																		 0});
			this.nudConvertRank.ValueChanged += new System.EventHandler(this.Calculate);
			this.nudConvertRank.Enter += new System.EventHandler(this.OnEnter);
			// 
			// lblConvertRank
			// 
			this.lblConvertRank.AutoSize = true;
			this.lblConvertRank.Location = new System.Drawing.Point(11, 55);
			this.lblConvertRank.Name = "lblConvertRank";
			this.lblConvertRank.Size = new System.Drawing.Size(94, 13);
			this.lblConvertRank.TabIndex = 0;
			this.lblConvertRank.Text = "Nombre de rangs :";
			// 
			// nudConvertMesh
			// 
			this.nudConvertMesh.DecimalPlaces = 1;
			this.nudConvertMesh.Location = new System.Drawing.Point(127, 27);
			this.nudConvertMesh.Maximum = new System.Decimal(new int[] {
																		   999,
																		   0,
																		   0,
																		   0});
			this.nudConvertMesh.Minimum = new System.Decimal(new int[] {
																		   1,
																		   0,
																		   0,
																		   0});
			this.nudConvertMesh.Name = "nudConvertMesh";
			this.nudConvertMesh.Size = new System.Drawing.Size(118, 20);
			this.nudConvertMesh.TabIndex = 3;
			this.nudConvertMesh.Value = new System.Decimal(new int[] {
																		 20,
																		 0,
																		 0,
																		 0});
			this.nudConvertMesh.ValueChanged += new System.EventHandler(this.Calculate);
			this.nudConvertMesh.Enter += new System.EventHandler(this.OnEnter);
			// 
			// grpDisplay
			// 
			this.grpDisplay.Controls.Add(this.lblMode);
			this.grpDisplay.Controls.Add(this.rdoModeMeshRank);
			this.grpDisplay.Controls.Add(this.rdoModeWidthHeight);
			this.grpDisplay.Location = new System.Drawing.Point(272, 12);
			this.grpDisplay.Name = "grpDisplay";
			this.grpDisplay.Size = new System.Drawing.Size(258, 100);
			this.grpDisplay.TabIndex = 10;
			this.grpDisplay.TabStop = false;
			this.grpDisplay.Text = "   Affichage   ";
			// 
			// lblMode
			// 
			this.lblMode.AutoSize = true;
			this.lblMode.Location = new System.Drawing.Point(11, 32);
			this.lblMode.Name = "lblMode";
			this.lblMode.Size = new System.Drawing.Size(40, 13);
			this.lblMode.TabIndex = 0;
			this.lblMode.Text = "Mode :";
			// 
			// rdoModeMeshRank
			// 
			this.rdoModeMeshRank.AutoSize = true;
			this.rdoModeMeshRank.Checked = true;
			this.rdoModeMeshRank.Location = new System.Drawing.Point(76, 30);
			this.rdoModeMeshRank.Name = "rdoModeMeshRank";
			this.rdoModeMeshRank.Size = new System.Drawing.Size(93, 17);
			this.rdoModeMeshRank.TabIndex = 5;
			this.rdoModeMeshRank.TabStop = true;
			this.rdoModeMeshRank.Text = "mailles / rangs";
			this.rdoModeMeshRank.UseVisualStyleBackColor = true;
			this.rdoModeMeshRank.CheckedChanged += new System.EventHandler(this.Calculate);
			// 
			// rdoModeWidthHeight
			// 
			this.rdoModeWidthHeight.AutoSize = true;
			this.rdoModeWidthHeight.Location = new System.Drawing.Point(76, 53);
			this.rdoModeWidthHeight.Name = "rdoModeWidthHeight";
			this.rdoModeWidthHeight.Size = new System.Drawing.Size(104, 17);
			this.rdoModeWidthHeight.TabIndex = 6;
			this.rdoModeWidthHeight.Text = "largeur / hauteur";
			this.rdoModeWidthHeight.UseVisualStyleBackColor = true;
			this.rdoModeWidthHeight.CheckedChanged += new System.EventHandler(this.Calculate);
			// 
			// btnClose
			// 
			this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnClose.Location = new System.Drawing.Point(455, 224);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(75, 23);
			this.btnClose.TabIndex = 14;
			this.btnClose.Text = "Fermer";
			this.btnClose.UseVisualStyleBackColor = true;
			this.btnClose.Click += new System.EventHandler(this.Close);
			// 
			// grpSample
			// 
			this.grpSample.Controls.Add(this.lblSampleMesh);
			this.grpSample.Controls.Add(this.nudSampleRank);
			this.grpSample.Controls.Add(this.lblSampleRank);
			this.grpSample.Controls.Add(this.nudSampleMesh);
			this.grpSample.Location = new System.Drawing.Point(12, 12);
			this.grpSample.Name = "grpSample";
			this.grpSample.Size = new System.Drawing.Size(256, 100);
			this.grpSample.TabIndex = 11;
			this.grpSample.TabStop = false;
			this.grpSample.Text = "   Echantillon (10 cm x 10 cm)   ";
			// 
			// lblSampleMesh
			// 
			this.lblSampleMesh.AutoSize = true;
			this.lblSampleMesh.Location = new System.Drawing.Point(11, 29);
			this.lblSampleMesh.Name = "lblSampleMesh";
			this.lblSampleMesh.Size = new System.Drawing.Size(99, 13);
			this.lblSampleMesh.TabIndex = 0;
			this.lblSampleMesh.Text = "Nombre de mailles :";
			// 
			// nudSampleRank
			// 
			this.nudSampleRank.DecimalPlaces = 1;
			this.nudSampleRank.Location = new System.Drawing.Point(127, 53);
			this.nudSampleRank.Maximum = new System.Decimal(new int[] {
																		   250,
																		   0,
																		   0,
																		   0});
			this.nudSampleRank.Minimum = new System.Decimal(new int[] {
																		  1,
																		  0,
																		  0,
																		  0});
			this.nudSampleRank.Name = "nudSampleRank";
			this.nudSampleRank.Size = new System.Drawing.Size(118, 20);
			this.nudSampleRank.TabIndex = 2;
			this.nudSampleRank.Value = new System.Decimal(new int[] {
																		10,
																		0,
																		0,
																		0});
			this.nudSampleRank.ValueChanged += new System.EventHandler(this.Calculate);
			this.nudSampleRank.Enter += new System.EventHandler(this.OnEnter);
			// 
			// lblSampleRank
			// 
			this.lblSampleRank.AutoSize = true;
			this.lblSampleRank.Location = new System.Drawing.Point(11, 55);
			this.lblSampleRank.Name = "lblSampleRank";
			this.lblSampleRank.Size = new System.Drawing.Size(94, 13);
			this.lblSampleRank.TabIndex = 0;
			this.lblSampleRank.Text = "Nombre de rangs :";
			// 
			// nudSampleMesh
			// 
			this.nudSampleMesh.DecimalPlaces = 1;
			this.nudSampleMesh.Location = new System.Drawing.Point(127, 27);
			this.nudSampleMesh.Maximum = new System.Decimal(new int[] {
																		   250,
																		   0,
																		   0,
																		   0});
			this.nudSampleMesh.Minimum = new System.Decimal(new int[] {
																		  1,
																		  0,
																		  0,
																		  0});
			this.nudSampleMesh.Name = "nudSampleMesh";
			this.nudSampleMesh.Size = new System.Drawing.Size(118, 20);
			this.nudSampleMesh.TabIndex = 1;
			this.nudSampleMesh.Value = new System.Decimal(new int[] {
																		15,
																		0,
																		0,
																		0});
			this.nudSampleMesh.ValueChanged += new System.EventHandler(this.Calculate);
			this.nudSampleMesh.Enter += new System.EventHandler(this.OnEnter);
			// 
			// CalculatorDialog
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnClose;
			this.ClientSize = new System.Drawing.Size(542, 256);
			this.Controls.Add(this.grpResult);
			this.Controls.Add(this.gpConvert);
			this.Controls.Add(this.grpDisplay);
			this.Controls.Add(this.btnClose);
			this.Controls.Add(this.grpSample);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "CalculatorDialog";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "  Calculatrice";
			this.TopMost = true;
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OnFormClosing);
			this.grpResult.ResumeLayout(false);
			this.grpResult.PerformLayout();
			this.gpConvert.ResumeLayout(false);
			this.gpConvert.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudConvertRank)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudConvertMesh)).EndInit();
			this.grpDisplay.ResumeLayout(false);
			this.grpDisplay.PerformLayout();
			this.grpSample.ResumeLayout(false);
			this.grpSample.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudSampleRank)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudSampleMesh)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
