using System;
using System.Windows.Forms;

namespace Pelmevia.JobCosting.UI
{
	/// <summary>
	/// The options view of the main form: a panel the main form shows in its support panel. The
	/// main form's OnClickOptions is not wired to any menu or task item, and no option is defined.
	/// </summary>
	public class FormOptions : System.Windows.Forms.Form
	{
		public System.Windows.Forms.Panel panel1;

		public FormOptions()
		{
			this.panel1 = new System.Windows.Forms.Panel();
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(616, 456);
			this.Controls.Add(this.panel1);
		}
	}
}
