using System.Drawing;
using System.Windows.Forms;
using MibeVia.Properties;

namespace MibeVia
{
    partial class frmMain
    {
        private System.ComponentModel.IContainer components = null;

        private Panel pnlNAV;

        public Button btnBack;

        public Button btnNext;

        public Button btnCancel;

        private ToolStrip tsDebug;

        private ToolStripButton btnImport;

        private ToolStripLabel lblC3Inst;

        public ErrorProvider errorProvider;

        public ToolTip toolTip;

        private TableLayoutPanel tableLayoutPanel1;

        private PictureBox pictureBox1;

        private TabPage tpSettings;

        private TabPage tpPLC_C3;

        private TabPage tpC3_PLC;

        public PictureBox imgFieldbus;

        public TabControl tabControl1;

        public TableLayoutPanel tlp;

        public Label lblINFO;

        public ComboBox comboBox5;

        public Label label5;

        public Label label4;

        public Label label3;

        public Label label2;

        public Label label1;

        public ComboBox comboBox4;

        public ComboBox comboBox3;

        public ComboBox comboBox2;

        public ComboBox comboBox1;

        public ColumnHeader inC3Col1;

        public ColumnHeader inC3Col2;

        public ListView lvP2;

        public Panel pnlP2;

        public ListView lvP3;

        public ColumnHeader columnHeader1;

        public ColumnHeader columnHeader2;

        public Panel pnlP1;

        public Panel pnlP3;

        public Label lblMode;

        private ContextMenuStrip cmPLC2C3;

        private ToolStripMenuItem resetToDefaultToolStripMenuItem;

        private ContextMenuStrip cmC32PLC;

        private ToolStripMenuItem resetToDefaultToolStripMenuItem1;

        private ToolStripLabel lblWizardVersion;

        private ToolStripDropDownButton toolStripDropDownButton1;

        private ToolStripMenuItem resetSettingsToolStripMenuItem;

        private ToolStripSeparator toolStripMenuItem1;

        private ToolStripMenuItem disableDeviceFilterAllObjectsToolStripMenuItem;

        private ToolStripMenuItem enableDeviceFilterToolStripMenuItem;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
            pnlNAV = new Panel();
            btnBack = new Button();
            btnNext = new Button();
            btnCancel = new Button();
            tsDebug = new ToolStrip();
            btnImport = new ToolStripButton();
            lblC3Inst = new ToolStripLabel();
            lblWizardVersion = new ToolStripLabel();
            toolStripDropDownButton1 = new ToolStripDropDownButton();
            resetSettingsToolStripMenuItem = new ToolStripMenuItem();
            toolStripMenuItem1 = new ToolStripSeparator();
            disableDeviceFilterAllObjectsToolStripMenuItem = new ToolStripMenuItem();
            enableDeviceFilterToolStripMenuItem = new ToolStripMenuItem();
            errorProvider = new ErrorProvider(components);
            toolTip = new ToolTip(components);
            tableLayoutPanel1 = new TableLayoutPanel();
            lblMode = new Label();
            pictureBox1 = new PictureBox();
            imgFieldbus = new PictureBox();
            tabControl1 = new TabControl();
            tpSettings = new TabPage();
            tlp = new TableLayoutPanel();
            label3 = new Label();
            comboBox5 = new ComboBox();
            label5 = new Label();
            comboBox4 = new ComboBox();
            label4 = new Label();
            comboBox3 = new ComboBox();
            comboBox2 = new ComboBox();
            label2 = new Label();
            label1 = new Label();
            comboBox1 = new ComboBox();
            pnlP1 = new Panel();
            tpPLC_C3 = new TabPage();
            lvP2 = new ListView();
            inC3Col1 = new ColumnHeader();
            inC3Col2 = new ColumnHeader();
            pnlP2 = new Panel();
            cmPLC2C3 = new ContextMenuStrip(components);
            resetToDefaultToolStripMenuItem = new ToolStripMenuItem();
            tpC3_PLC = new TabPage();
            lvP3 = new ListView();
            columnHeader1 = new ColumnHeader();
            columnHeader2 = new ColumnHeader();
            pnlP3 = new Panel();
            cmC32PLC = new ContextMenuStrip(components);
            resetToDefaultToolStripMenuItem1 = new ToolStripMenuItem();
            lblINFO = new Label();
            pnlNAV.SuspendLayout();
            tsDebug.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)errorProvider).BeginInit();
            tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pictureBox1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)imgFieldbus).BeginInit();
            tabControl1.SuspendLayout();
            tpSettings.SuspendLayout();
            tlp.SuspendLayout();
            tpPLC_C3.SuspendLayout();
            cmPLC2C3.SuspendLayout();
            tpC3_PLC.SuspendLayout();
            cmC32PLC.SuspendLayout();
            SuspendLayout();
            // 
            // pnlNAV
            // 
            pnlNAV.BackColor = Color.FromArgb(255, 185, 29);
            pnlNAV.Controls.Add(btnBack);
            pnlNAV.Controls.Add(btnNext);
            pnlNAV.Controls.Add(btnCancel);
            pnlNAV.Dock = DockStyle.Bottom;
            pnlNAV.Location = new Point(0, 523);
            pnlNAV.Name = "pnlNAV";
            pnlNAV.Size = new Size(788, 45);
            pnlNAV.TabIndex = 1;
            // 
            // btnBack
            // 
            btnBack.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnBack.BackColor = SystemColors.ButtonFace;
            btnBack.Enabled = false;
            btnBack.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnBack.ForeColor = SystemColors.ControlText;
            btnBack.Location = new Point(295, 8);
            btnBack.Name = "btnBack";
            btnBack.Size = new Size(142, 31);
            btnBack.TabIndex = 12;
            btnBack.Text = "<<";
            btnBack.UseVisualStyleBackColor = false;
            btnBack.Click += new System.EventHandler(btnBack_Click);
            // 
            // btnNext
            // 
            btnNext.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnNext.BackColor = SystemColors.ButtonFace;
            btnNext.Enabled = false;
            btnNext.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnNext.ForeColor = SystemColors.ControlText;
            btnNext.Location = new Point(447, 8);
            btnNext.Name = "btnNext";
            btnNext.Size = new Size(142, 31);
            btnNext.TabIndex = 13;
            btnNext.Text = ">>";
            btnNext.UseVisualStyleBackColor = false;
            btnNext.Click += new System.EventHandler(btnNext_Click);
            // 
            // btnCancel
            // 
            btnCancel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnCancel.BackColor = SystemColors.ButtonFace;
            btnCancel.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnCancel.ForeColor = SystemColors.ControlText;
            btnCancel.ImageAlign = ContentAlignment.MiddleLeft;
            btnCancel.Location = new Point(636, 8);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new Size(142, 31);
            btnCancel.TabIndex = 14;
            btnCancel.Text = "Close";
            btnCancel.UseVisualStyleBackColor = false;
            btnCancel.Click += new System.EventHandler(btnCancel_Click);
            // 
            // tsDebug
            // 
            tsDebug.Items.AddRange(new ToolStripItem[] {
            btnImport,
            lblC3Inst,
            lblWizardVersion,
            toolStripDropDownButton1});
            tsDebug.Location = new Point(0, 0);
            tsDebug.Name = "tsDebug";
            tsDebug.Size = new Size(788, 25);
            tsDebug.TabIndex = 3;
            tsDebug.Text = "toolStrip1";
            // 
            // btnImport
            // 
            btnImport.DisplayStyle = ToolStripItemDisplayStyle.Image;
            btnImport.Image = Resources.Import;
            btnImport.ImageTransparentColor = Color.Magenta;
            btnImport.Name = "btnImport";
            btnImport.Size = new Size(23, 22);
            btnImport.Text = "--";
            btnImport.ToolTipText = "Import functions";
            btnImport.Click += new System.EventHandler(btnImport_Click);
            // 
            // lblC3Inst
            // 
            lblC3Inst.Name = "lblC3Inst";
            lblC3Inst.Size = new Size(21, 22);
            lblC3Inst.Text = "C3";
            // 
            // lblWizardVersion
            // 
            lblWizardVersion.Name = "lblWizardVersion";
            lblWizardVersion.Size = new Size(30, 22);
            lblWizardVersion.Text = "DCP";
            // 
            // toolStripDropDownButton1
            // 
            toolStripDropDownButton1.DisplayStyle = ToolStripItemDisplayStyle.Image;
            toolStripDropDownButton1.DropDownItems.AddRange(new ToolStripItem[] {
            resetSettingsToolStripMenuItem,
            toolStripMenuItem1,
            disableDeviceFilterAllObjectsToolStripMenuItem,
            enableDeviceFilterToolStripMenuItem});
            toolStripDropDownButton1.Image = Resources.C3;
            toolStripDropDownButton1.ImageTransparentColor = Color.Magenta;
            toolStripDropDownButton1.Name = "toolStripDropDownButton1";
            toolStripDropDownButton1.Size = new Size(29, 22);
            toolStripDropDownButton1.Text = "toolStripDropDownButton1";
            // 
            // resetSettingsToolStripMenuItem
            // 
            resetSettingsToolStripMenuItem.Name = "resetSettingsToolStripMenuItem";
            resetSettingsToolStripMenuItem.Size = new Size(244, 22);
            resetSettingsToolStripMenuItem.Text = "Reset Settings";
            resetSettingsToolStripMenuItem.Click += new System.EventHandler(resetSettingsToolStripMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            toolStripMenuItem1.Name = "toolStripMenuItem1";
            toolStripMenuItem1.Size = new Size(241, 6);
            // 
            // disableDeviceFilterAllObjectsToolStripMenuItem
            // 
            disableDeviceFilterAllObjectsToolStripMenuItem.Name = "disableDeviceFilterAllObjectsToolStripMenuItem";
            disableDeviceFilterAllObjectsToolStripMenuItem.Size = new Size(244, 22);
            disableDeviceFilterAllObjectsToolStripMenuItem.Text = "Disable DeviceFilter (All Objects)";
            disableDeviceFilterAllObjectsToolStripMenuItem.Click += new System.EventHandler(disableDeviceFilterAllObjectsToolStripMenuItem_Click);
            // 
            // enableDeviceFilterToolStripMenuItem
            // 
            enableDeviceFilterToolStripMenuItem.Name = "enableDeviceFilterToolStripMenuItem";
            enableDeviceFilterToolStripMenuItem.Size = new Size(244, 22);
            enableDeviceFilterToolStripMenuItem.Text = "Enable Device Filter";
            enableDeviceFilterToolStripMenuItem.Click += new System.EventHandler(enableDeviceFilterToolStripMenuItem_Click);
            // 
            // errorProvider
            // 
            errorProvider.ContainerControl = this;
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.BackColor = Color.FromArgb(255, 185, 29);
            tableLayoutPanel1.ColumnCount = 3;
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 18.64952F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 81.35048F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 201F));
            tableLayoutPanel1.Controls.Add(lblMode, 1, 0);
            tableLayoutPanel1.Controls.Add(pictureBox1, 0, 0);
            tableLayoutPanel1.Controls.Add(imgFieldbus, 2, 0);
            tableLayoutPanel1.Dock = DockStyle.Top;
            tableLayoutPanel1.Location = new Point(0, 25);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 1;
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            tableLayoutPanel1.Size = new Size(788, 50);
            tableLayoutPanel1.TabIndex = 4;
            // 
            // lblMode
            // 
            lblMode.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            lblMode.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblMode.Location = new Point(114, 5);
            lblMode.Margin = new Padding(5);
            lblMode.Name = "lblMode";
            lblMode.Padding = new Padding(5);
            lblMode.Size = new Size(467, 40);
            lblMode.TabIndex = 1;
            lblMode.Text = "--";
            lblMode.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // pictureBox1
            // 
            pictureBox1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            pictureBox1.Image = Resources.Seldelio;
            pictureBox1.Location = new Point(5, 5);
            pictureBox1.Margin = new Padding(5);
            pictureBox1.Name = "pictureBox1";
            pictureBox1.Padding = new Padding(10);
            pictureBox1.Size = new Size(99, 40);
            pictureBox1.SizeMode = PictureBoxSizeMode.Zoom;
            pictureBox1.TabIndex = 0;
            pictureBox1.TabStop = false;
            pictureBox1.MouseDown += new MouseEventHandler(pictureBox1_MouseDown);
            // 
            // imgFieldbus
            // 
            imgFieldbus.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            imgFieldbus.Location = new Point(591, 5);
            imgFieldbus.Margin = new Padding(5);
            imgFieldbus.Name = "imgFieldbus";
            imgFieldbus.Size = new Size(192, 40);
            imgFieldbus.SizeMode = PictureBoxSizeMode.Zoom;
            imgFieldbus.TabIndex = 0;
            imgFieldbus.TabStop = false;
            // 
            // tabControl1
            // 
            tabControl1.Controls.Add(tpSettings);
            tabControl1.Controls.Add(tpPLC_C3);
            tabControl1.Controls.Add(tpC3_PLC);
            tabControl1.Dock = DockStyle.Fill;
            tabControl1.Location = new Point(0, 75);
            tabControl1.Name = "tabControl1";
            tabControl1.SelectedIndex = 0;
            tabControl1.Size = new Size(788, 448);
            tabControl1.TabIndex = 5;
            tabControl1.SelectedIndexChanged += new System.EventHandler(tabControl1_SelectedIndexChanged);
            // 
            // tpSettings
            // 
            tpSettings.Controls.Add(tlp);
            tpSettings.Controls.Add(pnlP1);
            tpSettings.Location = new Point(4, 22);
            tpSettings.Name = "tpSettings";
            tpSettings.Padding = new Padding(3);
            tpSettings.Size = new Size(780, 422);
            tpSettings.TabIndex = 0;
            tpSettings.Text = "RunMode/Settings";
            tpSettings.UseVisualStyleBackColor = true;
            // 
            // tlp
            // 
            tlp.ColumnCount = 2;
            tlp.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tlp.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tlp.Controls.Add(label3, 0, 2);
            tlp.Controls.Add(comboBox5, 1, 4);
            tlp.Controls.Add(label5, 0, 4);
            tlp.Controls.Add(comboBox4, 1, 3);
            tlp.Controls.Add(label4, 0, 3);
            tlp.Controls.Add(comboBox3, 1, 2);
            tlp.Controls.Add(comboBox2, 1, 1);
            tlp.Controls.Add(label2, 0, 1);
            tlp.Controls.Add(label1, 0, 0);
            tlp.Controls.Add(comboBox1, 1, 0);
            tlp.Dock = DockStyle.Top;
            tlp.Location = new Point(3, 48);
            tlp.Name = "tlp";
            tlp.RowCount = 5;
            tlp.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            tlp.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            tlp.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            tlp.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            tlp.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            tlp.Size = new Size(774, 150);
            tlp.TabIndex = 0;
            // 
            // label3
            // 
            label3.Dock = DockStyle.Fill;
            label3.Location = new Point(3, 60);
            label3.Name = "label3";
            label3.Size = new Size(381, 30);
            label3.TabIndex = 5;
            label3.Text = "label3";
            label3.TextAlign = ContentAlignment.MiddleRight;
            // 
            // comboBox5
            // 
            comboBox5.Dock = DockStyle.Fill;
            comboBox5.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox5.FormattingEnabled = true;
            comboBox5.Location = new Point(390, 123);
            comboBox5.Name = "comboBox5";
            comboBox5.Size = new Size(381, 21);
            comboBox5.TabIndex = 10;
            comboBox5.SelectedIndexChanged += new System.EventHandler(Settings_SelectedIndexChanged);
            // 
            // label5
            // 
            label5.Dock = DockStyle.Fill;
            label5.Location = new Point(3, 120);
            label5.Name = "label5";
            label5.Size = new Size(381, 30);
            label5.TabIndex = 9;
            label5.Text = "label5";
            label5.TextAlign = ContentAlignment.MiddleRight;
            // 
            // comboBox4
            // 
            comboBox4.Dock = DockStyle.Fill;
            comboBox4.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox4.FormattingEnabled = true;
            comboBox4.Location = new Point(390, 93);
            comboBox4.Name = "comboBox4";
            comboBox4.Size = new Size(381, 21);
            comboBox4.TabIndex = 8;
            comboBox4.SelectedIndexChanged += new System.EventHandler(Settings_SelectedIndexChanged);
            // 
            // label4
            // 
            label4.Dock = DockStyle.Fill;
            label4.Location = new Point(3, 90);
            label4.Name = "label4";
            label4.Size = new Size(381, 30);
            label4.TabIndex = 7;
            label4.Text = "label4";
            label4.TextAlign = ContentAlignment.MiddleRight;
            // 
            // comboBox3
            // 
            comboBox3.Dock = DockStyle.Fill;
            comboBox3.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox3.FormattingEnabled = true;
            comboBox3.Location = new Point(390, 63);
            comboBox3.Name = "comboBox3";
            comboBox3.Size = new Size(381, 21);
            comboBox3.TabIndex = 6;
            comboBox3.SelectedIndexChanged += new System.EventHandler(Settings_SelectedIndexChanged);
            // 
            // comboBox2
            // 
            comboBox2.Dock = DockStyle.Fill;
            comboBox2.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox2.FormattingEnabled = true;
            comboBox2.Location = new Point(390, 33);
            comboBox2.Name = "comboBox2";
            comboBox2.Size = new Size(381, 21);
            comboBox2.TabIndex = 4;
            comboBox2.SelectedIndexChanged += new System.EventHandler(Settings_SelectedIndexChanged);
            // 
            // label2
            // 
            label2.Dock = DockStyle.Fill;
            label2.Location = new Point(3, 30);
            label2.Name = "label2";
            label2.Size = new Size(381, 30);
            label2.TabIndex = 2;
            label2.Text = "label2";
            label2.TextAlign = ContentAlignment.MiddleRight;
            // 
            // label1
            // 
            label1.Dock = DockStyle.Fill;
            label1.Location = new Point(3, 0);
            label1.Name = "label1";
            label1.Size = new Size(381, 30);
            label1.TabIndex = 0;
            label1.Text = "label1";
            label1.TextAlign = ContentAlignment.MiddleRight;
            // 
            // comboBox1
            // 
            comboBox1.Dock = DockStyle.Fill;
            comboBox1.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox1.FormattingEnabled = true;
            comboBox1.Location = new Point(390, 3);
            comboBox1.Name = "comboBox1";
            comboBox1.Size = new Size(381, 21);
            comboBox1.TabIndex = 3;
            comboBox1.SelectedIndexChanged += new System.EventHandler(Settings_SelectedIndexChanged);
            // 
            // pnlP1
            // 
            pnlP1.Dock = DockStyle.Top;
            pnlP1.Location = new Point(3, 3);
            pnlP1.Margin = new Padding(10);
            pnlP1.Name = "pnlP1";
            pnlP1.Size = new Size(774, 45);
            pnlP1.TabIndex = 1;
            pnlP1.Paint += new PaintEventHandler(pnlP2_Paint);
            // 
            // tpPLC_C3
            // 
            tpPLC_C3.Controls.Add(lvP2);
            tpPLC_C3.Controls.Add(pnlP2);
            tpPLC_C3.Location = new Point(4, 22);
            tpPLC_C3.Name = "tpPLC_C3";
            tpPLC_C3.Padding = new Padding(3);
            tpPLC_C3.Size = new Size(780, 422);
            tpPLC_C3.TabIndex = 1;
            tpPLC_C3.Text = "PLC --> C3";
            tpPLC_C3.UseVisualStyleBackColor = true;
            // 
            // lvP2
            // 
            lvP2.Columns.AddRange(new ColumnHeader[] {
            inC3Col1,
            inC3Col2});
            lvP2.Dock = DockStyle.Fill;
            lvP2.FullRowSelect = true;
            lvP2.Location = new Point(3, 48);
            lvP2.MultiSelect = false;
            lvP2.Name = "lvP2";
            lvP2.Size = new Size(774, 371);
            lvP2.TabIndex = 1;
            lvP2.UseCompatibleStateImageBehavior = false;
            lvP2.View = View.Details;
            lvP2.MouseDoubleClick += new MouseEventHandler(lvP2_MouseDoubleClick);
            // 
            // inC3Col1
            // 
            inC3Col1.Width = 330;
            // 
            // inC3Col2
            // 
            inC3Col2.TextAlign = HorizontalAlignment.Center;
            inC3Col2.Width = 240;
            // 
            // pnlP2
            // 
            pnlP2.BorderStyle = BorderStyle.Fixed3D;
            pnlP2.ContextMenuStrip = cmPLC2C3;
            pnlP2.Dock = DockStyle.Top;
            pnlP2.Location = new Point(3, 3);
            pnlP2.Name = "pnlP2";
            pnlP2.Size = new Size(774, 45);
            pnlP2.TabIndex = 2;
            pnlP2.Paint += new PaintEventHandler(pnlP2_Paint);
            // 
            // cmPLC2C3
            // 
            cmPLC2C3.Items.AddRange(new ToolStripItem[] {
            resetToDefaultToolStripMenuItem});
            cmPLC2C3.Name = "cmPLC2C3";
            cmPLC2C3.Size = new Size(157, 26);
            // 
            // resetToDefaultToolStripMenuItem
            // 
            resetToDefaultToolStripMenuItem.Name = "resetToDefaultToolStripMenuItem";
            resetToDefaultToolStripMenuItem.Size = new Size(156, 22);
            resetToDefaultToolStripMenuItem.Text = "Reset to default";
            // 
            // tpC3_PLC
            // 
            tpC3_PLC.Controls.Add(lvP3);
            tpC3_PLC.Controls.Add(pnlP3);
            tpC3_PLC.Location = new Point(4, 22);
            tpC3_PLC.Name = "tpC3_PLC";
            tpC3_PLC.Padding = new Padding(3);
            tpC3_PLC.Size = new Size(780, 422);
            tpC3_PLC.TabIndex = 2;
            tpC3_PLC.Text = "C3 --> PLC";
            tpC3_PLC.UseVisualStyleBackColor = true;
            // 
            // lvP3
            // 
            lvP3.Columns.AddRange(new ColumnHeader[] {
            columnHeader1,
            columnHeader2});
            lvP3.Dock = DockStyle.Fill;
            lvP3.FullRowSelect = true;
            lvP3.Location = new Point(3, 48);
            lvP3.Name = "lvP3";
            lvP3.Size = new Size(774, 371);
            lvP3.TabIndex = 3;
            lvP3.UseCompatibleStateImageBehavior = false;
            lvP3.View = View.Details;
            lvP3.MouseDoubleClick += new MouseEventHandler(lvP3_MouseDoubleClick);
            // 
            // columnHeader1
            // 
            columnHeader1.Width = 330;
            // 
            // columnHeader2
            // 
            columnHeader2.TextAlign = HorizontalAlignment.Center;
            columnHeader2.Width = 240;
            // 
            // pnlP3
            // 
            pnlP3.BorderStyle = BorderStyle.Fixed3D;
            pnlP3.ContextMenuStrip = cmC32PLC;
            pnlP3.Dock = DockStyle.Top;
            pnlP3.Location = new Point(3, 3);
            pnlP3.Name = "pnlP3";
            pnlP3.Size = new Size(774, 45);
            pnlP3.TabIndex = 4;
            pnlP3.Paint += new PaintEventHandler(pnlP3_Paint_1);
            // 
            // cmC32PLC
            // 
            cmC32PLC.Items.AddRange(new ToolStripItem[] {
            resetToDefaultToolStripMenuItem1});
            cmC32PLC.Name = "cmPLC2C3";
            cmC32PLC.Size = new Size(157, 26);
            // 
            // resetToDefaultToolStripMenuItem1
            // 
            resetToDefaultToolStripMenuItem1.Name = "resetToDefaultToolStripMenuItem1";
            resetToDefaultToolStripMenuItem1.Size = new Size(156, 22);
            resetToDefaultToolStripMenuItem1.Text = "Reset to default";
            // 
            // lblINFO
            // 
            lblINFO.Dock = DockStyle.Bottom;
            lblINFO.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblINFO.Location = new Point(0, 503);
            lblINFO.MinimumSize = new Size(0, 20);
            lblINFO.Name = "lblINFO";
            lblINFO.Size = new Size(788, 20);
            lblINFO.TabIndex = 6;
            lblINFO.Text = "--";
            lblINFO.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // frmMain
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(788, 568);
            Controls.Add(lblINFO);
            Controls.Add(tabControl1);
            Controls.Add(tableLayoutPanel1);
            Controls.Add(pnlNAV);
            Controls.Add(tsDebug);
            DoubleBuffered = true;
            Icon = (Icon)resources.GetObject("$this.Icon");
            MinimumSize = new Size(800, 600);
            Name = "frmMain";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Form1";
            FormClosing += new FormClosingEventHandler(frmMain_FormClosing);
            Load += new System.EventHandler(frmMain_Load);
            pnlNAV.ResumeLayout(false);
            tsDebug.ResumeLayout(false);
            tsDebug.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)errorProvider).EndInit();
            tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)pictureBox1).EndInit();
            ((System.ComponentModel.ISupportInitialize)imgFieldbus).EndInit();
            tabControl1.ResumeLayout(false);
            tpSettings.ResumeLayout(false);
            tlp.ResumeLayout(false);
            tpPLC_C3.ResumeLayout(false);
            cmPLC2C3.ResumeLayout(false);
            tpC3_PLC.ResumeLayout(false);
            cmC32PLC.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
