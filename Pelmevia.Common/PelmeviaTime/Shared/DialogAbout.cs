using System;
using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Text;
using System.Windows.Forms;
using Microsoft.Win32;
using PelviRix;
using Pelmevia.Utility;

namespace Pelmevia.PelmeviaTime.Shared
{
	/// <summary>
	/// The About dialog box.
	/// </summary>
	public class DialogAbout : System.Windows.Forms.Form
	{
		public enum CallingForm
		{
			WaspPunch,
			ClockSetup,
			JobCosting,
		};

		/// <summary>
		/// The OK button.
		/// </summary>
		private System.Windows.Forms.Button OKButton;
		/// <summary>
		/// The license label.
		/// </summary>
		private System.Windows.Forms.Label License;

		/// <summary>
		/// The copyright notice.
		/// </summary>
		private System.Windows.Forms.Label Copyright;
		/// <summary>
		/// The bitmap for the dialog.
		/// </summary>
		private System.Windows.Forms.PictureBox Picture;
		/// <summary>
		/// The licensed to group.
		/// </summary>
		private System.Windows.Forms.GroupBox LicensedToGroup;
		/// <summary>
		/// The name of the licensed user.
		/// </summary>
		private System.Windows.Forms.Label User;
		/// <summary>
		/// Name of the company licensed to.
		/// </summary>
		private System.Windows.Forms.Label Company;
		/// <summary>
		/// The license serial number.
		/// </summary>
		private System.Windows.Forms.Label Serial;
		/// <summary>
		/// Its resource text is replaced in DialogAbout_Load with the localized warning, whatever
		/// the calling form.
		/// </summary>
		private System.Windows.Forms.Label Warning;
		/// <summary>
		/// Product version.
		/// </summary>
		private System.Windows.Forms.Label Version;
		/// <summary>
		/// The button to view the license.
		/// </summary>
		private System.Windows.Forms.Button LicenseButton;
		/// <summary>
		/// Product name.
		/// </summary>
		private System.Windows.Forms.Label Product;

		/// <summary>
		/// Data members.
		/// </summary>
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Replaced in the constructor, and Load reads it, so it is always set before any text is
		/// filled in.
		/// </summary>
		private CallingForm m_nCallingForm = CallingForm.WaspPunch;

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="callingForm">Enumerated <seealso cref="CallingForm"/> 
		/// indicating the calling program.</param>
		public DialogAbout(CallingForm callingForm)
		{
			InitializeComponent();
			// Stored after the controls exist; nothing reads it until the Load event fires, so the
			// value given here decides every caller-dependent text.
			m_nCallingForm = callingForm;
			
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(DialogAbout));
			this.Version = new System.Windows.Forms.Label();
			this.License = new System.Windows.Forms.Label();
			this.Copyright = new System.Windows.Forms.Label();
			this.Picture = new System.Windows.Forms.PictureBox();
			this.OKButton = new System.Windows.Forms.Button();
			this.LicensedToGroup = new System.Windows.Forms.GroupBox();
			this.Serial = new System.Windows.Forms.Label();
			this.Company = new System.Windows.Forms.Label();
			this.User = new System.Windows.Forms.Label();
			this.Warning = new System.Windows.Forms.Label();
			this.LicenseButton = new System.Windows.Forms.Button();
			this.Product = new System.Windows.Forms.Label();
			this.LicensedToGroup.SuspendLayout();
			this.SuspendLayout();
			// 
			// Version
			// 
			this.Version.AccessibleDescription = resources.GetString("Version.AccessibleDescription");
			this.Version.AccessibleName = resources.GetString("Version.AccessibleName");
			this.Version.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("Version.Anchor")));
			this.Version.AutoSize = ((bool)(resources.GetObject("Version.AutoSize")));
			this.Version.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("Version.Dock")));
			this.Version.Enabled = ((bool)(resources.GetObject("Version.Enabled")));
			this.Version.Font = ((System.Drawing.Font)(resources.GetObject("Version.Font")));
			this.Version.Image = ((System.Drawing.Image)(resources.GetObject("Version.Image")));
			this.Version.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("Version.ImageAlign")));
			this.Version.ImageIndex = ((int)(resources.GetObject("Version.ImageIndex")));
			this.Version.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("Version.ImeMode")));
			this.Version.Location = ((System.Drawing.Point)(resources.GetObject("Version.Location")));
			this.Version.Name = "Version";
			this.Version.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("Version.RightToLeft")));
			this.Version.Size = ((System.Drawing.Size)(resources.GetObject("Version.Size")));
			this.Version.TabIndex = ((int)(resources.GetObject("Version.TabIndex")));
			this.Version.Text = resources.GetString("Version.Text");
			this.Version.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("Version.TextAlign")));
			this.Version.Visible = ((bool)(resources.GetObject("Version.Visible")));
			// 
			// License
			// 
			this.License.AccessibleDescription = resources.GetString("License.AccessibleDescription");
			this.License.AccessibleName = resources.GetString("License.AccessibleName");
			this.License.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("License.Anchor")));
			this.License.AutoSize = ((bool)(resources.GetObject("License.AutoSize")));
			this.License.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("License.Dock")));
			this.License.Enabled = ((bool)(resources.GetObject("License.Enabled")));
			this.License.Font = ((System.Drawing.Font)(resources.GetObject("License.Font")));
			this.License.Image = ((System.Drawing.Image)(resources.GetObject("License.Image")));
			this.License.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("License.ImageAlign")));
			this.License.ImageIndex = ((int)(resources.GetObject("License.ImageIndex")));
			this.License.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("License.ImeMode")));
			this.License.Location = ((System.Drawing.Point)(resources.GetObject("License.Location")));
			this.License.Name = "License";
			this.License.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("License.RightToLeft")));
			this.License.Size = ((System.Drawing.Size)(resources.GetObject("License.Size")));
			this.License.TabIndex = ((int)(resources.GetObject("License.TabIndex")));
			this.License.Text = resources.GetString("License.Text");
			this.License.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("License.TextAlign")));
			this.License.Visible = ((bool)(resources.GetObject("License.Visible")));
			// 
			// Copyright
			// 
			this.Copyright.AccessibleDescription = resources.GetString("Copyright.AccessibleDescription");
			this.Copyright.AccessibleName = resources.GetString("Copyright.AccessibleName");
			this.Copyright.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("Copyright.Anchor")));
			this.Copyright.AutoSize = ((bool)(resources.GetObject("Copyright.AutoSize")));
			this.Copyright.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("Copyright.Dock")));
			this.Copyright.Enabled = ((bool)(resources.GetObject("Copyright.Enabled")));
			this.Copyright.Font = ((System.Drawing.Font)(resources.GetObject("Copyright.Font")));
			this.Copyright.Image = ((System.Drawing.Image)(resources.GetObject("Copyright.Image")));
			this.Copyright.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("Copyright.ImageAlign")));
			this.Copyright.ImageIndex = ((int)(resources.GetObject("Copyright.ImageIndex")));
			this.Copyright.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("Copyright.ImeMode")));
			this.Copyright.Location = ((System.Drawing.Point)(resources.GetObject("Copyright.Location")));
			this.Copyright.Name = "Copyright";
			this.Copyright.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("Copyright.RightToLeft")));
			this.Copyright.Size = ((System.Drawing.Size)(resources.GetObject("Copyright.Size")));
			this.Copyright.TabIndex = ((int)(resources.GetObject("Copyright.TabIndex")));
			this.Copyright.Text = resources.GetString("Copyright.Text");
			this.Copyright.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("Copyright.TextAlign")));
			this.Copyright.Visible = ((bool)(resources.GetObject("Copyright.Visible")));
			// 
			// Picture
			// 
			this.Picture.AccessibleDescription = resources.GetString("Picture.AccessibleDescription");
			this.Picture.AccessibleName = resources.GetString("Picture.AccessibleName");
			this.Picture.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("Picture.Anchor")));
			this.Picture.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("Picture.BackgroundImage")));
			this.Picture.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("Picture.Dock")));
			this.Picture.Enabled = ((bool)(resources.GetObject("Picture.Enabled")));
			this.Picture.Font = ((System.Drawing.Font)(resources.GetObject("Picture.Font")));
			this.Picture.Image = ((System.Drawing.Image)(resources.GetObject("Picture.Image")));
			this.Picture.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("Picture.ImeMode")));
			this.Picture.Location = ((System.Drawing.Point)(resources.GetObject("Picture.Location")));
			this.Picture.Name = "Picture";
			this.Picture.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("Picture.RightToLeft")));
			this.Picture.Size = ((System.Drawing.Size)(resources.GetObject("Picture.Size")));
			this.Picture.SizeMode = ((System.Windows.Forms.PictureBoxSizeMode)(resources.GetObject("Picture.SizeMode")));
			this.Picture.TabIndex = ((int)(resources.GetObject("Picture.TabIndex")));
			this.Picture.TabStop = false;
			this.Picture.Text = resources.GetString("Picture.Text");
			this.Picture.Visible = ((bool)(resources.GetObject("Picture.Visible")));
			// 
			// OKButton
			// 
			this.OKButton.AccessibleDescription = resources.GetString("OKButton.AccessibleDescription");
			this.OKButton.AccessibleName = resources.GetString("OKButton.AccessibleName");
			this.OKButton.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("OKButton.Anchor")));
			this.OKButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("OKButton.BackgroundImage")));
			this.OKButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.OKButton.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("OKButton.Dock")));
			this.OKButton.Enabled = ((bool)(resources.GetObject("OKButton.Enabled")));
			this.OKButton.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("OKButton.FlatStyle")));
			this.OKButton.Font = ((System.Drawing.Font)(resources.GetObject("OKButton.Font")));
			this.OKButton.Image = ((System.Drawing.Image)(resources.GetObject("OKButton.Image")));
			this.OKButton.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("OKButton.ImageAlign")));
			this.OKButton.ImageIndex = ((int)(resources.GetObject("OKButton.ImageIndex")));
			this.OKButton.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("OKButton.ImeMode")));
			this.OKButton.Location = ((System.Drawing.Point)(resources.GetObject("OKButton.Location")));
			this.OKButton.Name = "OKButton";
			this.OKButton.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("OKButton.RightToLeft")));
			this.OKButton.Size = ((System.Drawing.Size)(resources.GetObject("OKButton.Size")));
			this.OKButton.TabIndex = ((int)(resources.GetObject("OKButton.TabIndex")));
			this.OKButton.Text = resources.GetString("OKButton.Text");
			this.OKButton.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("OKButton.TextAlign")));
			this.OKButton.Visible = ((bool)(resources.GetObject("OKButton.Visible")));
			this.OKButton.Click += new System.EventHandler(this.OKButton_Click);
			// 
			// LicensedToGroup
			// 
			this.LicensedToGroup.AccessibleDescription = resources.GetString("LicensedToGroup.AccessibleDescription");
			this.LicensedToGroup.AccessibleName = resources.GetString("LicensedToGroup.AccessibleName");
			this.LicensedToGroup.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("LicensedToGroup.Anchor")));
			this.LicensedToGroup.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("LicensedToGroup.BackgroundImage")));
			this.LicensedToGroup.Controls.Add(this.Serial);
			this.LicensedToGroup.Controls.Add(this.Company);
			this.LicensedToGroup.Controls.Add(this.User);
			this.LicensedToGroup.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("LicensedToGroup.Dock")));
			this.LicensedToGroup.Enabled = ((bool)(resources.GetObject("LicensedToGroup.Enabled")));
			this.LicensedToGroup.Font = ((System.Drawing.Font)(resources.GetObject("LicensedToGroup.Font")));
			this.LicensedToGroup.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("LicensedToGroup.ImeMode")));
			this.LicensedToGroup.Location = ((System.Drawing.Point)(resources.GetObject("LicensedToGroup.Location")));
			this.LicensedToGroup.Name = "LicensedToGroup";
			this.LicensedToGroup.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("LicensedToGroup.RightToLeft")));
			this.LicensedToGroup.Size = ((System.Drawing.Size)(resources.GetObject("LicensedToGroup.Size")));
			this.LicensedToGroup.TabIndex = ((int)(resources.GetObject("LicensedToGroup.TabIndex")));
			this.LicensedToGroup.TabStop = false;
			this.LicensedToGroup.Text = resources.GetString("LicensedToGroup.Text");
			this.LicensedToGroup.Visible = ((bool)(resources.GetObject("LicensedToGroup.Visible")));
			// 
			// Serial
			// 
			this.Serial.AccessibleDescription = resources.GetString("Serial.AccessibleDescription");
			this.Serial.AccessibleName = resources.GetString("Serial.AccessibleName");
			this.Serial.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("Serial.Anchor")));
			this.Serial.AutoSize = ((bool)(resources.GetObject("Serial.AutoSize")));
			this.Serial.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("Serial.Dock")));
			this.Serial.Enabled = ((bool)(resources.GetObject("Serial.Enabled")));
			this.Serial.Font = ((System.Drawing.Font)(resources.GetObject("Serial.Font")));
			this.Serial.Image = ((System.Drawing.Image)(resources.GetObject("Serial.Image")));
			this.Serial.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("Serial.ImageAlign")));
			this.Serial.ImageIndex = ((int)(resources.GetObject("Serial.ImageIndex")));
			this.Serial.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("Serial.ImeMode")));
			this.Serial.Location = ((System.Drawing.Point)(resources.GetObject("Serial.Location")));
			this.Serial.Name = "Serial";
			this.Serial.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("Serial.RightToLeft")));
			this.Serial.Size = ((System.Drawing.Size)(resources.GetObject("Serial.Size")));
			this.Serial.TabIndex = ((int)(resources.GetObject("Serial.TabIndex")));
			this.Serial.Text = resources.GetString("Serial.Text");
			this.Serial.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("Serial.TextAlign")));
			this.Serial.Visible = ((bool)(resources.GetObject("Serial.Visible")));
			// 
			// Company
			// 
			this.Company.AccessibleDescription = resources.GetString("Company.AccessibleDescription");
			this.Company.AccessibleName = resources.GetString("Company.AccessibleName");
			this.Company.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("Company.Anchor")));
			this.Company.AutoSize = ((bool)(resources.GetObject("Company.AutoSize")));
			this.Company.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("Company.Dock")));
			this.Company.Enabled = ((bool)(resources.GetObject("Company.Enabled")));
			this.Company.Font = ((System.Drawing.Font)(resources.GetObject("Company.Font")));
			this.Company.Image = ((System.Drawing.Image)(resources.GetObject("Company.Image")));
			this.Company.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("Company.ImageAlign")));
			this.Company.ImageIndex = ((int)(resources.GetObject("Company.ImageIndex")));
			this.Company.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("Company.ImeMode")));
			this.Company.Location = ((System.Drawing.Point)(resources.GetObject("Company.Location")));
			this.Company.Name = "Company";
			this.Company.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("Company.RightToLeft")));
			this.Company.Size = ((System.Drawing.Size)(resources.GetObject("Company.Size")));
			this.Company.TabIndex = ((int)(resources.GetObject("Company.TabIndex")));
			this.Company.Text = resources.GetString("Company.Text");
			this.Company.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("Company.TextAlign")));
			this.Company.Visible = ((bool)(resources.GetObject("Company.Visible")));
			// 
			// User
			// 
			this.User.AccessibleDescription = resources.GetString("User.AccessibleDescription");
			this.User.AccessibleName = resources.GetString("User.AccessibleName");
			this.User.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("User.Anchor")));
			this.User.AutoSize = ((bool)(resources.GetObject("User.AutoSize")));
			this.User.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("User.Dock")));
			this.User.Enabled = ((bool)(resources.GetObject("User.Enabled")));
			this.User.Font = ((System.Drawing.Font)(resources.GetObject("User.Font")));
			this.User.Image = ((System.Drawing.Image)(resources.GetObject("User.Image")));
			this.User.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("User.ImageAlign")));
			this.User.ImageIndex = ((int)(resources.GetObject("User.ImageIndex")));
			this.User.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("User.ImeMode")));
			this.User.Location = ((System.Drawing.Point)(resources.GetObject("User.Location")));
			this.User.Name = "User";
			this.User.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("User.RightToLeft")));
			this.User.Size = ((System.Drawing.Size)(resources.GetObject("User.Size")));
			this.User.TabIndex = ((int)(resources.GetObject("User.TabIndex")));
			this.User.Text = resources.GetString("User.Text");
			this.User.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("User.TextAlign")));
			this.User.Visible = ((bool)(resources.GetObject("User.Visible")));
			// 
			// Warning
			// 
			this.Warning.AccessibleDescription = resources.GetString("Warning.AccessibleDescription");
			this.Warning.AccessibleName = resources.GetString("Warning.AccessibleName");
			this.Warning.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("Warning.Anchor")));
			this.Warning.AutoSize = ((bool)(resources.GetObject("Warning.AutoSize")));
			this.Warning.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("Warning.Dock")));
			this.Warning.Enabled = ((bool)(resources.GetObject("Warning.Enabled")));
			this.Warning.Font = ((System.Drawing.Font)(resources.GetObject("Warning.Font")));
			this.Warning.Image = ((System.Drawing.Image)(resources.GetObject("Warning.Image")));
			this.Warning.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("Warning.ImageAlign")));
			this.Warning.ImageIndex = ((int)(resources.GetObject("Warning.ImageIndex")));
			this.Warning.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("Warning.ImeMode")));
			this.Warning.Location = ((System.Drawing.Point)(resources.GetObject("Warning.Location")));
			this.Warning.Name = "Warning";
			this.Warning.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("Warning.RightToLeft")));
			this.Warning.Size = ((System.Drawing.Size)(resources.GetObject("Warning.Size")));
			this.Warning.TabIndex = ((int)(resources.GetObject("Warning.TabIndex")));
			this.Warning.Text = resources.GetString("Warning.Text");
			this.Warning.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("Warning.TextAlign")));
			this.Warning.Visible = ((bool)(resources.GetObject("Warning.Visible")));
			// 
			// LicenseButton
			// 
			this.LicenseButton.AccessibleDescription = resources.GetString("LicenseButton.AccessibleDescription");
			this.LicenseButton.AccessibleName = resources.GetString("LicenseButton.AccessibleName");
			this.LicenseButton.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("LicenseButton.Anchor")));
			this.LicenseButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("LicenseButton.BackgroundImage")));
			this.LicenseButton.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("LicenseButton.Dock")));
			this.LicenseButton.Enabled = ((bool)(resources.GetObject("LicenseButton.Enabled")));
			this.LicenseButton.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("LicenseButton.FlatStyle")));
			this.LicenseButton.Font = ((System.Drawing.Font)(resources.GetObject("LicenseButton.Font")));
			this.LicenseButton.Image = ((System.Drawing.Image)(resources.GetObject("LicenseButton.Image")));
			this.LicenseButton.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("LicenseButton.ImageAlign")));
			this.LicenseButton.ImageIndex = ((int)(resources.GetObject("LicenseButton.ImageIndex")));
			this.LicenseButton.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("LicenseButton.ImeMode")));
			this.LicenseButton.Location = ((System.Drawing.Point)(resources.GetObject("LicenseButton.Location")));
			this.LicenseButton.Name = "LicenseButton";
			this.LicenseButton.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("LicenseButton.RightToLeft")));
			this.LicenseButton.Size = ((System.Drawing.Size)(resources.GetObject("LicenseButton.Size")));
			this.LicenseButton.TabIndex = ((int)(resources.GetObject("LicenseButton.TabIndex")));
			this.LicenseButton.Text = resources.GetString("LicenseButton.Text");
			this.LicenseButton.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("LicenseButton.TextAlign")));
			this.LicenseButton.Visible = ((bool)(resources.GetObject("LicenseButton.Visible")));
			this.LicenseButton.Click += new System.EventHandler(this.LicenseButton_Click);
			// 
			// Product
			// 
			this.Product.AccessibleDescription = resources.GetString("Product.AccessibleDescription");
			this.Product.AccessibleName = resources.GetString("Product.AccessibleName");
			this.Product.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("Product.Anchor")));
			this.Product.AutoSize = ((bool)(resources.GetObject("Product.AutoSize")));
			this.Product.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("Product.Dock")));
			this.Product.Enabled = ((bool)(resources.GetObject("Product.Enabled")));
			this.Product.Font = ((System.Drawing.Font)(resources.GetObject("Product.Font")));
			this.Product.Image = ((System.Drawing.Image)(resources.GetObject("Product.Image")));
			this.Product.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("Product.ImageAlign")));
			this.Product.ImageIndex = ((int)(resources.GetObject("Product.ImageIndex")));
			this.Product.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("Product.ImeMode")));
			this.Product.Location = ((System.Drawing.Point)(resources.GetObject("Product.Location")));
			this.Product.Name = "Product";
			this.Product.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("Product.RightToLeft")));
			this.Product.Size = ((System.Drawing.Size)(resources.GetObject("Product.Size")));
			this.Product.TabIndex = ((int)(resources.GetObject("Product.TabIndex")));
			this.Product.Text = resources.GetString("Product.Text");
			this.Product.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("Product.TextAlign")));
			this.Product.Visible = ((bool)(resources.GetObject("Product.Visible")));
			// 
			// DialogAbout
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
			this.Controls.Add(this.Product);
			this.Controls.Add(this.LicenseButton);
			this.Controls.Add(this.Warning);
			this.Controls.Add(this.LicensedToGroup);
			this.Controls.Add(this.OKButton);
			this.Controls.Add(this.Picture);
			this.Controls.Add(this.Copyright);
			this.Controls.Add(this.License);
			this.Controls.Add(this.Version);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.MaximizeBox = false;
			this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
			this.MinimizeBox = false;
			this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
			this.Name = "DialogAbout";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.ShowInTaskbar = false;
			this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
			this.Text = resources.GetString("$this.Text");
			this.Load += new System.EventHandler(this.DialogAbout_Load);
			this.LicensedToGroup.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		/// <summary>
		/// Hooked to the Load event in InitializeComponent, so it runs after the constructor and
		/// overwrites the resource texts; each label left untouched here keeps its resource value.
		/// It assigns the shared PelmeviaMembers.AppIcon from the same resource for every calling
		/// form, so loading this dialog changes that member too.
		/// </summary>
		private void DialogAbout_Load(object sender, System.EventArgs e)
		{
			// Set the form icon.
			PelmeviaMembers.AppIcon = (Icon) WtResourceBase.rmRes.GetObject("app_punch");
			this.Icon = PelmeviaMembers.AppIcon;

            this.Picture.Image = WtImages.about_wasptime_vert;

			// Fill in the version.
			string sCopyright = WtLanguageStrings.DIALOG_ABOUT_COPYRIGHT_START;
			// ClockSetup and JobCosting add another space before their ending, while the default
			// branch appends its ending directly after this symbol.
			sCopyright += " © ";
			

			switch (m_nCallingForm)
			{
				case CallingForm.ClockSetup:
					this.Product.Text = WtLanguageStrings.TITLE_CLOCK_SETUP;
					this.Version.Text = WtLanguageStrings.DIALOG_ABOUT_VERSION
						+ WtLanguageStrings.CLOCK_SETUP_VERSION_NUMBER;
					sCopyright = sCopyright + " " 
						+ WtLanguageStrings.CLOCKSETUP_DIALOG_ABOUT_COPYRIGHT_END;
					this.Copyright.Text = sCopyright;
					break;

				case CallingForm.JobCosting:
					this.Product.Text = WtLanguageStrings.JOBTRACKING_PRODUCT_NAME;
					this.Version.Text = WtLanguageStrings.DIALOG_ABOUT_VERSION
						+ WtLanguageStrings.JOBTRACKING_PRODUCT_VERSION;
					sCopyright = sCopyright + " "
						+ WtLanguageStrings.JOBTRACKING_DIALOG_ABOUT_COPYRIGHT_END;
					this.Copyright.Text = sCopyright;
					break;

				// Covers WaspPunch and any value not named above.
				default:
					this.Product.Text = WtLanguageStrings.APP_TITLE;
					this.Version.Text = WtLanguageStrings.DIALOG_ABOUT_VERSION
						+ WtLanguageStrings.PCPUNCH_PRODUCT_VERSION;
					sCopyright += WtLanguageStrings.PCPUNCH_DIALOG_ABOUT_COPYRIGHT_END;
					this.Copyright.Text = sCopyright;
					break;
			}

			this.LicensedToGroup.Text = WtLanguageStrings.DIALOG_ABOUT_LICENSED_TO_GROUP;
			this.Warning.Text = WtLanguageStrings.DIALOG_ABOUT_WARNING;
			this.LicenseButton.Text = WtLanguageStrings.DIALOG_ABOUT_LICENSE_BUTTON;

			// In demo mode the license key is not read at all, and no PC count is shown.
			if (WtBcKey.WtDemoMode)
			{
				this.License.Text = WtLanguageStrings.DIALOG_ABOUT_DEMO_VERSION;
			}
			else
			{
				string sLicenseTo = WtLanguageStrings.DIALOG_ABOUT_LICENSE_SINGLE;
				// A count of exactly 999 shows the enterprise text, any other count above 1 the
				// network text, and 1, 0 or less the single text.
				int nPCs = WtBcKey.GetPCLicenseNo(PelmeviaMembers.LicenseKey);
				if (nPCs == 999)
				{
					sLicenseTo = WtLanguageStrings.DIALOG_ABOUT_LICENSE_ENTERPRISE;
				}
				else if (nPCs > 1)
				{
					sLicenseTo = WtLanguageStrings.DIALOG_ABOUT_LICENSE_NETWORK;
				}
				this.License.Text = sLicenseTo;
			}

			// Clears the resource text, and nothing in this dialog sets it afterwards.
			this.Serial.Text = "";

			// Get the license info from the registry.
			this.GetRegistryInfo();
			
			// The button text and window caption are set after the registry read, so they are
			// filled in unless an exception escapes from an earlier step.
			this.OKButton.Text = WtLanguageStrings.DIALOG_OK;
			this.Text = WtLanguageStrings.DIALOG_ABOUT_DIALOG_TITLE;
		}

		/// <summary>
		/// Loads registration info from the registry.
		/// </summary>
		private void GetRegistryInfo()
		{
			// Get the license info from the registry.
			RegistryKey rk = Registry.LocalMachine;
			// A missing key gives null, leaving Company and User with their resource text.
			RegistryKey rkBaseProduct = 
				rk.OpenSubKey(PelmeviaRegistry.BaseProductKey);

			if (rkBaseProduct != null)
			{
				try
				{
					// A missing value reads as an empty string. A failure on either read leaves
					// that label and any later one unchanged, and the key is still closed.
					this.Company.Text = rkBaseProduct.GetValue("InstalledCompany", "").ToString();
					this.User.Text = rkBaseProduct.GetValue("InstalledUser", "").ToString();
				}
				catch (Exception)
				{
					// either no record exists or access denied
				}
				finally
				{
					// Close the subkey
					rkBaseProduct.Close();
				}
			}
		}

		/// <summary>
		/// Empty; a modally shown dialog still closes on click through the button's DialogResult of
		/// OK, set in InitializeComponent.
		/// </summary>
		private void OKButton_Click(object sender, System.EventArgs e)
		{
		}

		private void LicenseButton_Click(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// Called when a key is pressed on the dialog.
		/// </summary>
		/// <param name="keyData">Enumerated key.<see cref="Keys"/></param>
		/// <returns>True if the key was handled.</returns>
		protected override bool ProcessDialogKey(Keys keyData)
		{
			// Stays false for any key other than Escape and F1, which sends that key on to the
			// base handler below.
			bool bReturn = false;

			// Escape and F1 are reported as handled, so base dialog key processing never sees
			// them, and every other key falls through.
			if (keyData == Keys.Escape)
			{
				OKButton_Click(null, null);
				bReturn = true;
			}
			else if (keyData == Keys.F1)
			{
				bReturn = true;
				// Opens the About help topic; the key is marked handled first, so the base class
				// never processes F1 even if showing help throws.
				PelmeviaHelp.ShowHelpTopic(Pelmevia.Utility.Help.ABOUT);
			}

			// Only keys this override left unhandled reach the base, whose result is returned
			// unchanged.
			if (!bReturn)
				bReturn = base.ProcessDialogKey (keyData);
			
			return bReturn;
		}		
	}
}
