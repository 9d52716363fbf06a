namespace RalmeTec
{
	partial class wiz04AIxConfig
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
      this.gbx1 = new System.Windows.Forms.GroupBox();
      this.lblDS1Input = new System.Windows.Forms.Label();
      this.lblDS1Sensor = new System.Windows.Forms.Label();
      this.label4 = new System.Windows.Forms.Label();
      this.label3 = new System.Windows.Forms.Label();
      this.lblDS1int = new System.Windows.Forms.Label();
      this.lblDS1pressure = new System.Windows.Forms.Label();
      this.edtS1max = new System.Windows.Forms.TextBox();
      this.edtP1max = new System.Windows.Forms.TextBox();
      this.edtS1min = new System.Windows.Forms.TextBox();
      this.edtP1min = new System.Windows.Forms.TextBox();
      this.cbxDS1int = new System.Windows.Forms.ComboBox();
      this.gbx2 = new System.Windows.Forms.GroupBox();
      this.lblDS2Input = new System.Windows.Forms.Label();
      this.lblDS2Sensor = new System.Windows.Forms.Label();
      this.label5 = new System.Windows.Forms.Label();
      this.label6 = new System.Windows.Forms.Label();
      this.lblDS2int = new System.Windows.Forms.Label();
      this.lblDS2pressure = new System.Windows.Forms.Label();
      this.edtS2max = new System.Windows.Forms.TextBox();
      this.edtP2max = new System.Windows.Forms.TextBox();
      this.edtS2min = new System.Windows.Forms.TextBox();
      this.edtP2min = new System.Windows.Forms.TextBox();
      this.cbxDS2int = new System.Windows.Forms.ComboBox();
      this.gbx3 = new System.Windows.Forms.GroupBox();
      this.lblDS3Input = new System.Windows.Forms.Label();
      this.lblDS3Sensor = new System.Windows.Forms.Label();
      this.label11 = new System.Windows.Forms.Label();
      this.label12 = new System.Windows.Forms.Label();
      this.lblDS3int = new System.Windows.Forms.Label();
      this.lblDS3pressure = new System.Windows.Forms.Label();
      this.edtS3max = new System.Windows.Forms.TextBox();
      this.edtP3max = new System.Windows.Forms.TextBox();
      this.edtS3min = new System.Windows.Forms.TextBox();
      this.edtP3min = new System.Windows.Forms.TextBox();
      this.cbxDS3int = new System.Windows.Forms.ComboBox();
      this.panel1 = new System.Windows.Forms.Panel();
      this.splitContainer1 = new System.Windows.Forms.SplitContainer();
      this.lbxInfo = new System.Windows.Forms.ListBox();
      this.imgAIOverview = new System.Windows.Forms.PictureBox();
      ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
      this.gbx1.SuspendLayout();
      this.gbx2.SuspendLayout();
      this.gbx3.SuspendLayout();
      this.splitContainer1.Panel1.SuspendLayout();
      this.splitContainer1.Panel2.SuspendLayout();
      this.splitContainer1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.imgAIOverview)).BeginInit();
      this.SuspendLayout();
      // 
      // pictureBox1
      // 
      this.pictureBox1.Size = new System.Drawing.Size(488, 10);
      // 
      // gbx1
      // 
      this.gbx1.Controls.Add(this.lblDS1Input);
      this.gbx1.Controls.Add(this.lblDS1Sensor);
      this.gbx1.Controls.Add(this.label4);
      this.gbx1.Controls.Add(this.label3);
      this.gbx1.Controls.Add(this.lblDS1int);
      this.gbx1.Controls.Add(this.lblDS1pressure);
      this.gbx1.Controls.Add(this.edtS1max);
      this.gbx1.Controls.Add(this.edtP1max);
      this.gbx1.Controls.Add(this.edtS1min);
      this.gbx1.Controls.Add(this.edtP1min);
      this.gbx1.Controls.Add(this.cbxDS1int);
      this.gbx1.Dock = System.Windows.Forms.DockStyle.Top;
      this.gbx1.ForeColor = System.Drawing.Color.Black;
      this.gbx1.Location = new System.Drawing.Point(104, 10);
      this.gbx1.Name = "gbx1";
      this.gbx1.Size = new System.Drawing.Size(384, 110);
      this.gbx1.TabIndex = 1;
      this.gbx1.TabStop = false;
      // 
      // lblDS1Input
      // 
      this.lblDS1Input.AutoSize = true;
      this.lblDS1Input.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
      this.lblDS1Input.Location = new System.Drawing.Point(5, 90);
      this.lblDS1Input.Name = "lblDS1Input";
      this.lblDS1Input.Size = new System.Drawing.Size(50, 13);
      this.lblDS1Input.TabIndex = 2;
      this.lblDS1Input.Text = "X20/X21";
      // 
      // lblDS1Sensor
      // 
      this.lblDS1Sensor.AutoSize = true;
      this.lblDS1Sensor.Location = new System.Drawing.Point(5, 63);
      this.lblDS1Sensor.Name = "lblDS1Sensor";
      this.lblDS1Sensor.Size = new System.Drawing.Size(56, 13);
      this.lblDS1Sensor.TabIndex = 2;
      this.lblDS1Sensor.Text = "Sensor [V]";
      // 
      // label4
      // 
      this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.label4.AutoSize = true;
      this.label4.Location = new System.Drawing.Point(216, 66);
      this.label4.Name = "label4";
      this.label4.Size = new System.Drawing.Size(13, 13);
      this.label4.TabIndex = 2;
      this.label4.Text = "..";
      // 
      // label3
      // 
      this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.label3.AutoSize = true;
      this.label3.Location = new System.Drawing.Point(216, 44);
      this.label3.Name = "label3";
      this.label3.Size = new System.Drawing.Size(13, 13);
      this.label3.TabIndex = 2;
      this.label3.Text = "..";
      // 
      // lblDS1int
      // 
      this.lblDS1int.AutoSize = true;
      this.lblDS1int.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lblDS1int.Location = new System.Drawing.Point(5, 16);
      this.lblDS1int.Name = "lblDS1int";
      this.lblDS1int.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
      this.lblDS1int.Size = new System.Drawing.Size(26, 13);
      this.lblDS1int.TabIndex = 2;
      this.lblDS1int.Text = "AI0";
      // 
      // lblDS1pressure
      // 
      this.lblDS1pressure.AutoSize = true;
      this.lblDS1pressure.Location = new System.Drawing.Point(5, 41);
      this.lblDS1pressure.Name = "lblDS1pressure";
      this.lblDS1pressure.Size = new System.Drawing.Size(95, 13);
      this.lblDS1pressure.TabIndex = 2;
      this.lblDS1pressure.Text = "Druckbereich [bar]";
      // 
      // edtS1max
      // 
      this.edtS1max.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.edtS1max.Location = new System.Drawing.Point(232, 63);
      this.edtS1max.Name = "edtS1max";
      this.edtS1max.Size = new System.Drawing.Size(59, 20);
      this.edtS1max.TabIndex = 4;
      this.edtS1max.Leave += new System.EventHandler(this.edtS1max_Leave);
      // 
      // edtP1max
      // 
      this.edtP1max.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.edtP1max.Location = new System.Drawing.Point(232, 38);
      this.edtP1max.Name = "edtP1max";
      this.edtP1max.Size = new System.Drawing.Size(59, 20);
      this.edtP1max.TabIndex = 2;
      this.edtP1max.Leave += new System.EventHandler(this.edtP1max_Leave);
      // 
      // edtS1min
      // 
      this.edtS1min.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.edtS1min.Location = new System.Drawing.Point(157, 63);
      this.edtS1min.Name = "edtS1min";
      this.edtS1min.Size = new System.Drawing.Size(59, 20);
      this.edtS1min.TabIndex = 3;
      this.edtS1min.Leave += new System.EventHandler(this.edtS1min_Leave);
      // 
      // edtP1min
      // 
      this.edtP1min.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.edtP1min.Location = new System.Drawing.Point(157, 38);
      this.edtP1min.Name = "edtP1min";
      this.edtP1min.Size = new System.Drawing.Size(59, 20);
      this.edtP1min.TabIndex = 1;
      this.edtP1min.Leave += new System.EventHandler(this.edtP1min_Leave);
      // 
      // cbxDS1int
      // 
      this.cbxDS1int.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.cbxDS1int.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cbxDS1int.FormattingEnabled = true;
      this.cbxDS1int.Items.AddRange(new object[] {
            "Nicht konfiguriert",
            "0 .. 10 V",
            "0 .. 20 mA"});
      this.cbxDS1int.Location = new System.Drawing.Point(157, 13);
      this.cbxDS1int.Name = "cbxDS1int";
      this.cbxDS1int.Size = new System.Drawing.Size(134, 21);
      this.cbxDS1int.TabIndex = 0;
      this.cbxDS1int.SelectedIndexChanged += new System.EventHandler(this.cbxDS1int_SelectedIndexChanged);
      // 
      // gbx2
      // 
      this.gbx2.Controls.Add(this.lblDS2Input);
      this.gbx2.Controls.Add(this.lblDS2Sensor);
      this.gbx2.Controls.Add(this.label5);
      this.gbx2.Controls.Add(this.label6);
      this.gbx2.Controls.Add(this.lblDS2int);
      this.gbx2.Controls.Add(this.lblDS2pressure);
      this.gbx2.Controls.Add(this.edtS2max);
      this.gbx2.Controls.Add(this.edtP2max);
      this.gbx2.Controls.Add(this.edtS2min);
      this.gbx2.Controls.Add(this.edtP2min);
      this.gbx2.Controls.Add(this.cbxDS2int);
      this.gbx2.Dock = System.Windows.Forms.DockStyle.Top;
      this.gbx2.ForeColor = System.Drawing.Color.Black;
      this.gbx2.Location = new System.Drawing.Point(104, 120);
      this.gbx2.Name = "gbx2";
      this.gbx2.Size = new System.Drawing.Size(384, 110);
      this.gbx2.TabIndex = 2;
      this.gbx2.TabStop = false;
      // 
      // lblDS2Input
      // 
      this.lblDS2Input.AutoSize = true;
      this.lblDS2Input.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
      this.lblDS2Input.Location = new System.Drawing.Point(4, 91);
      this.lblDS2Input.Name = "lblDS2Input";
      this.lblDS2Input.Size = new System.Drawing.Size(50, 13);
      this.lblDS2Input.TabIndex = 7;
      this.lblDS2Input.Text = "X20/X21";
      // 
      // lblDS2Sensor
      // 
      this.lblDS2Sensor.AutoSize = true;
      this.lblDS2Sensor.Location = new System.Drawing.Point(5, 63);
      this.lblDS2Sensor.Name = "lblDS2Sensor";
      this.lblDS2Sensor.Size = new System.Drawing.Size(56, 13);
      this.lblDS2Sensor.TabIndex = 2;
      this.lblDS2Sensor.Text = "Sensor [V]";
      // 
      // label5
      // 
      this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.label5.AutoSize = true;
      this.label5.Location = new System.Drawing.Point(217, 66);
      this.label5.Name = "label5";
      this.label5.Size = new System.Drawing.Size(13, 13);
      this.label5.TabIndex = 2;
      this.label5.Text = "..";
      // 
      // label6
      // 
      this.label6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.label6.AutoSize = true;
      this.label6.Location = new System.Drawing.Point(217, 44);
      this.label6.Name = "label6";
      this.label6.Size = new System.Drawing.Size(13, 13);
      this.label6.TabIndex = 2;
      this.label6.Text = "..";
      // 
      // lblDS2int
      // 
      this.lblDS2int.AutoSize = true;
      this.lblDS2int.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lblDS2int.Location = new System.Drawing.Point(5, 16);
      this.lblDS2int.Name = "lblDS2int";
      this.lblDS2int.Size = new System.Drawing.Size(26, 13);
      this.lblDS2int.TabIndex = 2;
      this.lblDS2int.Text = "AI1";
      this.lblDS2int.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // lblDS2pressure
      // 
      this.lblDS2pressure.AutoSize = true;
      this.lblDS2pressure.Location = new System.Drawing.Point(5, 41);
      this.lblDS2pressure.Name = "lblDS2pressure";
      this.lblDS2pressure.Size = new System.Drawing.Size(95, 13);
      this.lblDS2pressure.TabIndex = 2;
      this.lblDS2pressure.Text = "Druckbereich [bar]";
      // 
      // edtS2max
      // 
      this.edtS2max.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.edtS2max.Location = new System.Drawing.Point(233, 63);
      this.edtS2max.Name = "edtS2max";
      this.edtS2max.Size = new System.Drawing.Size(59, 20);
      this.edtS2max.TabIndex = 4;
      this.edtS2max.Leave += new System.EventHandler(this.edtS2max_Leave);
      // 
      // edtP2max
      // 
      this.edtP2max.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.edtP2max.Location = new System.Drawing.Point(233, 38);
      this.edtP2max.Name = "edtP2max";
      this.edtP2max.Size = new System.Drawing.Size(59, 20);
      this.edtP2max.TabIndex = 2;
      this.edtP2max.Leave += new System.EventHandler(this.edtP2max_Leave);
      // 
      // edtS2min
      // 
      this.edtS2min.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.edtS2min.Location = new System.Drawing.Point(158, 63);
      this.edtS2min.Name = "edtS2min";
      this.edtS2min.Size = new System.Drawing.Size(59, 20);
      this.edtS2min.TabIndex = 3;
      this.edtS2min.Leave += new System.EventHandler(this.edtS2min_Leave);
      // 
      // edtP2min
      // 
      this.edtP2min.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.edtP2min.Location = new System.Drawing.Point(158, 38);
      this.edtP2min.Name = "edtP2min";
      this.edtP2min.Size = new System.Drawing.Size(59, 20);
      this.edtP2min.TabIndex = 1;
      this.edtP2min.Leave += new System.EventHandler(this.edtP2min_Leave);
      // 
      // cbxDS2int
      // 
      this.cbxDS2int.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.cbxDS2int.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cbxDS2int.FormattingEnabled = true;
      this.cbxDS2int.Items.AddRange(new object[] {
            "Nicht konfiguriert",
            "0 .. 10 V",
            "0 .. 20 mA"});
      this.cbxDS2int.Location = new System.Drawing.Point(157, 13);
      this.cbxDS2int.Name = "cbxDS2int";
      this.cbxDS2int.Size = new System.Drawing.Size(134, 21);
      this.cbxDS2int.TabIndex = 0;
      this.cbxDS2int.SelectedIndexChanged += new System.EventHandler(this.cbxDS2int_SelectedIndexChanged);
      // 
      // gbx3
      // 
      this.gbx3.Controls.Add(this.lblDS3Input);
      this.gbx3.Controls.Add(this.lblDS3Sensor);
      this.gbx3.Controls.Add(this.label11);
      this.gbx3.Controls.Add(this.label12);
      this.gbx3.Controls.Add(this.lblDS3int);
      this.gbx3.Controls.Add(this.lblDS3pressure);
      this.gbx3.Controls.Add(this.edtS3max);
      this.gbx3.Controls.Add(this.edtP3max);
      this.gbx3.Controls.Add(this.edtS3min);
      this.gbx3.Controls.Add(this.edtP3min);
      this.gbx3.Controls.Add(this.cbxDS3int);
      this.gbx3.Dock = System.Windows.Forms.DockStyle.Top;
      this.gbx3.ForeColor = System.Drawing.Color.Black;
      this.gbx3.Location = new System.Drawing.Point(104, 230);
      this.gbx3.Name = "gbx3";
      this.gbx3.Size = new System.Drawing.Size(384, 110);
      this.gbx3.TabIndex = 3;
      this.gbx3.TabStop = false;
      // 
      // lblDS3Input
      // 
      this.lblDS3Input.AutoSize = true;
      this.lblDS3Input.BackColor = System.Drawing.Color.Cyan;
      this.lblDS3Input.Location = new System.Drawing.Point(5, 91);
      this.lblDS3Input.Name = "lblDS3Input";
      this.lblDS3Input.Size = new System.Drawing.Size(50, 13);
      this.lblDS3Input.TabIndex = 8;
      this.lblDS3Input.Text = "X20/X21";
      // 
      // lblDS3Sensor
      // 
      this.lblDS3Sensor.AutoSize = true;
      this.lblDS3Sensor.Location = new System.Drawing.Point(5, 63);
      this.lblDS3Sensor.Name = "lblDS3Sensor";
      this.lblDS3Sensor.Size = new System.Drawing.Size(56, 13);
      this.lblDS3Sensor.TabIndex = 2;
      this.lblDS3Sensor.Text = "Sensor [V]";
      // 
      // label11
      // 
      this.label11.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.label11.AutoSize = true;
      this.label11.Location = new System.Drawing.Point(216, 66);
      this.label11.Name = "label11";
      this.label11.Size = new System.Drawing.Size(13, 13);
      this.label11.TabIndex = 2;
      this.label11.Text = "..";
      // 
      // label12
      // 
      this.label12.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.label12.AutoSize = true;
      this.label12.Location = new System.Drawing.Point(216, 44);
      this.label12.Name = "label12";
      this.label12.Size = new System.Drawing.Size(13, 13);
      this.label12.TabIndex = 2;
      this.label12.Text = "..";
      // 
      // lblDS3int
      // 
      this.lblDS3int.AutoSize = true;
      this.lblDS3int.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lblDS3int.Location = new System.Drawing.Point(5, 16);
      this.lblDS3int.Name = "lblDS3int";
      this.lblDS3int.Size = new System.Drawing.Size(26, 13);
      this.lblDS3int.TabIndex = 2;
      this.lblDS3int.Text = "AI2";
      // 
      // lblDS3pressure
      // 
      this.lblDS3pressure.AutoSize = true;
      this.lblDS3pressure.Location = new System.Drawing.Point(5, 41);
      this.lblDS3pressure.Name = "lblDS3pressure";
      this.lblDS3pressure.Size = new System.Drawing.Size(95, 13);
      this.lblDS3pressure.TabIndex = 2;
      this.lblDS3pressure.Text = "Druckbereich [bar]";
      // 
      // edtS3max
      // 
      this.edtS3max.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.edtS3max.Location = new System.Drawing.Point(232, 63);
      this.edtS3max.Name = "edtS3max";
      this.edtS3max.Size = new System.Drawing.Size(59, 20);
      this.edtS3max.TabIndex = 4;
      this.edtS3max.Leave += new System.EventHandler(this.edtS3max_Leave);
      // 
      // edtP3max
      // 
      this.edtP3max.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.edtP3max.Location = new System.Drawing.Point(232, 38);
      this.edtP3max.Name = "edtP3max";
      this.edtP3max.Size = new System.Drawing.Size(59, 20);
      this.edtP3max.TabIndex = 2;
      this.edtP3max.Leave += new System.EventHandler(this.edtP3max_Leave);
      // 
      // edtS3min
      // 
      this.edtS3min.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.edtS3min.Location = new System.Drawing.Point(157, 63);
      this.edtS3min.Name = "edtS3min";
      this.edtS3min.Size = new System.Drawing.Size(59, 20);
      this.edtS3min.TabIndex = 3;
      this.edtS3min.Leave += new System.EventHandler(this.edtS3min_Leave);
      // 
      // edtP3min
      // 
      this.edtP3min.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.edtP3min.Location = new System.Drawing.Point(157, 38);
      this.edtP3min.Name = "edtP3min";
      this.edtP3min.Size = new System.Drawing.Size(59, 20);
      this.edtP3min.TabIndex = 1;
      this.edtP3min.Leave += new System.EventHandler(this.edtP3min_Leave);
      // 
      // cbxDS3int
      // 
      this.cbxDS3int.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.cbxDS3int.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cbxDS3int.FormattingEnabled = true;
      this.cbxDS3int.Items.AddRange(new object[] {
            "Nicht konfiguriert",
            "0 .. 10 V",
            "0 .. 20 mA"});
      this.cbxDS3int.Location = new System.Drawing.Point(157, 13);
      this.cbxDS3int.Name = "cbxDS3int";
      this.cbxDS3int.Size = new System.Drawing.Size(134, 21);
      this.cbxDS3int.TabIndex = 0;
      this.cbxDS3int.SelectedIndexChanged += new System.EventHandler(this.cbxDS3int_SelectedIndexChanged);
      // 
      // panel1
      // 
      this.panel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
      this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.panel1.Dock = System.Windows.Forms.DockStyle.Left;
      this.panel1.Location = new System.Drawing.Point(0, 10);
      this.panel1.Name = "panel1";
      this.panel1.Size = new System.Drawing.Size(104, 457);
      this.panel1.TabIndex = 4;
      // 
      // splitContainer1
      // 
      this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.splitContainer1.Location = new System.Drawing.Point(104, 340);
      this.splitContainer1.Name = "splitContainer1";
      // 
      // splitContainer1.Panel1
      // 
      this.splitContainer1.Panel1.Controls.Add(this.lbxInfo);
      this.splitContainer1.Panel1.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
      // 
      // splitContainer1.Panel2
      // 
      this.splitContainer1.Panel2.Controls.Add(this.imgAIOverview);
      this.splitContainer1.Size = new System.Drawing.Size(384, 127);
      this.splitContainer1.SplitterDistance = 215;
      this.splitContainer1.TabIndex = 5;
      // 
      // lbxInfo
      // 
      this.lbxInfo.BackColor = System.Drawing.SystemColors.Control;
      this.lbxInfo.BorderStyle = System.Windows.Forms.BorderStyle.None;
      this.lbxInfo.Dock = System.Windows.Forms.DockStyle.Fill;
      this.lbxInfo.FormattingEnabled = true;
      this.lbxInfo.Location = new System.Drawing.Point(5, 0);
      this.lbxInfo.Margin = new System.Windows.Forms.Padding(13, 3, 3, 3);
      this.lbxInfo.Name = "lbxInfo";
      this.lbxInfo.Size = new System.Drawing.Size(210, 127);
      this.lbxInfo.TabIndex = 7;
      // 
      // imgAIOverview
      // 
      this.imgAIOverview.Dock = System.Windows.Forms.DockStyle.Fill;
      this.imgAIOverview.Location = new System.Drawing.Point(0, 0);
      this.imgAIOverview.Name = "imgAIOverview";
      this.imgAIOverview.Size = new System.Drawing.Size(165, 127);
      this.imgAIOverview.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
      this.imgAIOverview.TabIndex = 0;
      this.imgAIOverview.TabStop = false;
      // 
      // wiz04AIxConfig
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.splitContainer1);
      this.Controls.Add(this.gbx3);
      this.Controls.Add(this.gbx2);
      this.Controls.Add(this.gbx1);
      this.Controls.Add(this.panel1);
      this.Name = "wiz04AIxConfig";
      this.Size = new System.Drawing.Size(488, 467);
      this.Load += new System.EventHandler(this.wiz04AIxConfig_Load);
      this.SizeChanged += new System.EventHandler(this.wiz04AIxConfig_SizeChanged);
      this.Controls.SetChildIndex(this.pictureBox1, 0);
      this.Controls.SetChildIndex(this.panel1, 0);
      this.Controls.SetChildIndex(this.gbx1, 0);
      this.Controls.SetChildIndex(this.gbx2, 0);
      this.Controls.SetChildIndex(this.gbx3, 0);
      this.Controls.SetChildIndex(this.splitContainer1, 0);
      ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
      this.gbx1.ResumeLayout(false);
      this.gbx1.PerformLayout();
      this.gbx2.ResumeLayout(false);
      this.gbx2.PerformLayout();
      this.gbx3.ResumeLayout(false);
      this.gbx3.PerformLayout();
      this.splitContainer1.Panel1.ResumeLayout(false);
      this.splitContainer1.Panel2.ResumeLayout(false);
      this.splitContainer1.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.imgAIOverview)).EndInit();
      this.ResumeLayout(false);

		}
		#endregion

    private System.Windows.Forms.Label label3;
    private System.Windows.Forms.Label label4;
    private System.Windows.Forms.Label label5;
    private System.Windows.Forms.Label label6;
    private System.Windows.Forms.Label label11;
    private System.Windows.Forms.Label label12;
    public System.Windows.Forms.GroupBox gbx1;
    public System.Windows.Forms.TextBox edtP1min;
    public System.Windows.Forms.ComboBox cbxDS1int;
    public System.Windows.Forms.Label lblDS1Sensor;
    public System.Windows.Forms.TextBox edtS1max;
    public System.Windows.Forms.TextBox edtP1max;
    public System.Windows.Forms.TextBox edtS1min;
    public System.Windows.Forms.Label lblDS1int;
    public System.Windows.Forms.Label lblDS1pressure;
    public System.Windows.Forms.GroupBox gbx2;
    public System.Windows.Forms.Label lblDS2Sensor;
    public System.Windows.Forms.Label lblDS2int;
    public System.Windows.Forms.Label lblDS2pressure;
    public System.Windows.Forms.TextBox edtS2max;
    public System.Windows.Forms.TextBox edtP2max;
    public System.Windows.Forms.TextBox edtS2min;
    public System.Windows.Forms.TextBox edtP2min;
    public System.Windows.Forms.ComboBox cbxDS2int;
    public System.Windows.Forms.GroupBox gbx3;
    public System.Windows.Forms.Label lblDS3Sensor;
    public System.Windows.Forms.Label lblDS3int;
    public System.Windows.Forms.Label lblDS3pressure;
    public System.Windows.Forms.TextBox edtS3max;
    public System.Windows.Forms.TextBox edtP3max;
    public System.Windows.Forms.TextBox edtS3min;
    public System.Windows.Forms.TextBox edtP3min;
    public System.Windows.Forms.ComboBox cbxDS3int;
    private System.Windows.Forms.Panel panel1;
    public System.Windows.Forms.Label lblDS1Input;
    public System.Windows.Forms.Label lblDS2Input;
    public System.Windows.Forms.Label lblDS3Input;
    private System.Windows.Forms.SplitContainer splitContainer1;
    public System.Windows.Forms.ListBox lbxInfo;
    public System.Windows.Forms.PictureBox imgAIOverview;
	}
}
