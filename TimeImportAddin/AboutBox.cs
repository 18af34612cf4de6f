/*
 * A fixed-size About dialog that is filled at construction from this code's assembly name and
 * version and from TimeImportAddinClass.LicenseCode; OK returns DialogResult.OK.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace TimeImportAddin
{
	/// <summary>
	/// Shows the add-in's name and version from its assembly, and the licence code.
	/// </summary>
	public class AboutBox : Form
	{
		private Label lblProductName;
		private Label lblVersion;
		private Label lblLicense;
		private Button okButton;

		public AboutBox()
		{
			// Must come first, because the labels stay null until this creates them.
			InitializeComponent();

			AssemblyName name = Assembly.GetExecutingAssembly().GetName();
			Text = "About " + name.Name;
			lblProductName.Text = name.Name;
			lblVersion.Text = "Version " + name.Version;
			lblLicense.Text = "License code: " + TimeImportAddinClass.LicenseCode;
		}

		private void InitializeComponent()
		{
			this.lblProductName = new Label();
			this.lblVersion = new Label();
			this.lblLicense = new Label();
			this.okButton = new Button();
			this.SuspendLayout();
			// 
			// lblProductName
			// 
			this.lblProductName.AutoSize = true;
			this.lblProductName.Font = new Font(SystemFonts.DefaultFont, FontStyle.Bold);
			this.lblProductName.Location = new Point(12, 12);
			this.lblProductName.Name = "lblProductName";
			// 
			// lblVersion
			// 
			this.lblVersion.AutoSize = true;
			this.lblVersion.Location = new Point(12, 40);
			this.lblVersion.Name = "lblVersion";
			// 
			// lblLicense
			// 
			this.lblLicense.AutoSize = true;
			this.lblLicense.Location = new Point(12, 64);
			this.lblLicense.Name = "lblLicense";
			// 
			// okButton
			// 
			this.okButton.DialogResult = DialogResult.OK;
			this.okButton.Location = new Point(217, 96);
			this.okButton.Name = "okButton";
			this.okButton.Text = "OK";
			// 
			// AboutBox
			// 
			this.AcceptButton = this.okButton;
			this.ClientSize = new Size(304, 131);
			this.Controls.Add(this.lblProductName);
			this.Controls.Add(this.lblVersion);
			this.Controls.Add(this.lblLicense);
			this.Controls.Add(this.okButton);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "AboutBox";
			this.StartPosition = FormStartPosition.CenterParent;
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
