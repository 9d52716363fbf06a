/*
 * Builds the designer layout when constructed, reads the integer setting "Lang" (default -1) on
 * load, and closes the database whenever the form closes.
 */
using System;
using System.Windows.Forms;
namespace C3_SystemInfo
{
	public partial class frmHelper : System.Windows.Forms.Form
	{
		public frmHelper()
		{
			this.InitializeComponent();
		}

		private void frmHelper_Load(object sender, System.EventArgs e)
		{
			int lang = Core.INI_RdSystemInt("Lang", -1);
		}
	

		private void frmHelper_FormClosing(object sender, FormClosingEventArgs e)
		{
			Core.MDB_CloseDatabase();
		}
	}
}
