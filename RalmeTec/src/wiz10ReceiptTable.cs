/*
 * Wizard page 10 holds a grid and four toolbar buttons for upload, download, CSV save and CSV
 * load. Every handler only forwards to the ReceiptTable object under Core.dcpConfig.Data, so the
 * page keeps no table state of its own.
 */
using System;
using System.Windows.Forms;

namespace RalmeTec
{
    public partial class wiz10ReceiptTable : RalmeTec.ucWizardPage
    {
        public wiz10ReceiptTable(string name)
        {
            InitializeComponent();
            wizData = new wizMetaData(10, name);
        }

        private void tsbUpload_Click(object sender, EventArgs e)
        {
            Core.dcpConfig.Data.ReceiptTable.GUI_UploadFromC3();
        }

        private void tsbDownload_Click(object sender, EventArgs e)
        {
            Core.dcpConfig.Data.ReceiptTable.GUI_DownloadToC3();
        }

        private void tsbSave_Click(object sender, EventArgs e)
        {
            Core.dcpConfig.Data.ReceiptTable.GUI_Save();
        }

        private void tsbLoad_Click(object sender, EventArgs e)
        {
            Core.dcpConfig.Data.ReceiptTable.GUI_Load();
        }

        private void grid_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            // Only the event arguments reach ReceiptTable here; the grid is not passed, unlike the
            // limits page's handlers.
            Core.dcpConfig.Data.ReceiptTable.GUI_CellSelected(e);
        }
    }
}
