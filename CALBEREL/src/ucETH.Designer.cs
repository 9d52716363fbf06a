namespace CALBEREL
{
    partial class ucETH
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
        private void InitializeComponent()
        {
            this.cbx7 = new System.Windows.Forms.ComboBox();
            this.cbx11 = new System.Windows.Forms.ComboBox();
            this.cbx8 = new System.Windows.Forms.ComboBox();
            this.cbx10 = new System.Windows.Forms.ComboBox();
            this.cbx9 = new System.Windows.Forms.ComboBox();
            this.cbx6 = new System.Windows.Forms.ComboBox();
            this.cbx5 = new System.Windows.Forms.ComboBox();
            this.cbx4 = new System.Windows.Forms.ComboBox();
            this.cbx3 = new System.Windows.Forms.ComboBox();
            this.cbx2 = new System.Windows.Forms.ComboBox();
            this.cbx1 = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // cbx7
            // 
            this.cbx7.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.cbx7.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbx7.FormattingEnabled = true;
            this.cbx7.Items.AddRange(new object[] {
            "ETH032",
            "ETH050",
            "ETH080"});
            this.cbx7.Location = new System.Drawing.Point(17, 208);
            this.cbx7.Name = "cbx7";
            this.cbx7.Size = new System.Drawing.Size(407, 21);
            this.cbx7.TabIndex = 19;
            // 
            // cbx11
            // 
            this.cbx11.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.cbx11.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbx11.FormattingEnabled = true;
            this.cbx11.Items.AddRange(new object[] {
            "ETH032",
            "ETH050",
            "ETH080"});
            this.cbx11.Location = new System.Drawing.Point(17, 332);
            this.cbx11.Name = "cbx11";
            this.cbx11.Size = new System.Drawing.Size(407, 21);
            this.cbx11.TabIndex = 23;
            // 
            // cbx8
            // 
            this.cbx8.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.cbx8.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbx8.FormattingEnabled = true;
            this.cbx8.Items.AddRange(new object[] {
            "ETH032",
            "ETH050",
            "ETH080"});
            this.cbx8.Location = new System.Drawing.Point(17, 239);
            this.cbx8.Name = "cbx8";
            this.cbx8.Size = new System.Drawing.Size(407, 21);
            this.cbx8.TabIndex = 20;
            // 
            // cbx10
            // 
            this.cbx10.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.cbx10.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbx10.FormattingEnabled = true;
            this.cbx10.Items.AddRange(new object[] {
            "ETH032",
            "ETH050",
            "ETH080"});
            this.cbx10.Location = new System.Drawing.Point(17, 301);
            this.cbx10.Name = "cbx10";
            this.cbx10.Size = new System.Drawing.Size(407, 21);
            this.cbx10.TabIndex = 22;
            // 
            // cbx9
            // 
            this.cbx9.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.cbx9.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbx9.FormattingEnabled = true;
            this.cbx9.Items.AddRange(new object[] {
            "ETH032",
            "ETH050",
            "ETH080"});
            this.cbx9.Location = new System.Drawing.Point(17, 270);
            this.cbx9.Name = "cbx9";
            this.cbx9.Size = new System.Drawing.Size(407, 21);
            this.cbx9.TabIndex = 21;
            // 
            // cbx6
            // 
            this.cbx6.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.cbx6.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbx6.FormattingEnabled = true;
            this.cbx6.Items.AddRange(new object[] {
            "ETH032",
            "ETH050",
            "ETH080"});
            this.cbx6.Location = new System.Drawing.Point(17, 177);
            this.cbx6.Name = "cbx6";
            this.cbx6.Size = new System.Drawing.Size(407, 21);
            this.cbx6.TabIndex = 18;
            // 
            // cbx5
            // 
            this.cbx5.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.cbx5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbx5.FormattingEnabled = true;
            this.cbx5.Items.AddRange(new object[] {
            "ETH032",
            "ETH050",
            "ETH080"});
            this.cbx5.Location = new System.Drawing.Point(17, 146);
            this.cbx5.Name = "cbx5";
            this.cbx5.Size = new System.Drawing.Size(407, 21);
            this.cbx5.TabIndex = 17;
            // 
            // cbx4
            // 
            this.cbx4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.cbx4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbx4.FormattingEnabled = true;
            this.cbx4.Items.AddRange(new object[] {
            "ETH032",
            "ETH050",
            "ETH080"});
            this.cbx4.Location = new System.Drawing.Point(17, 115);
            this.cbx4.Name = "cbx4";
            this.cbx4.Size = new System.Drawing.Size(407, 21);
            this.cbx4.TabIndex = 16;
            // 
            // cbx3
            // 
            this.cbx3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.cbx3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbx3.FormattingEnabled = true;
            this.cbx3.Items.AddRange(new object[] {
            "ETH032",
            "ETH050",
            "ETH080"});
            this.cbx3.Location = new System.Drawing.Point(17, 84);
            this.cbx3.Name = "cbx3";
            this.cbx3.Size = new System.Drawing.Size(407, 21);
            this.cbx3.TabIndex = 15;
            // 
            // cbx2
            // 
            this.cbx2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.cbx2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbx2.FormattingEnabled = true;
            this.cbx2.Items.AddRange(new object[] {
            "ETH032",
            "ETH050",
            "ETH080"});
            this.cbx2.Location = new System.Drawing.Point(17, 53);
            this.cbx2.Name = "cbx2";
            this.cbx2.Size = new System.Drawing.Size(407, 21);
            this.cbx2.TabIndex = 14;
            // 
            // cbx1
            // 
            this.cbx1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.cbx1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbx1.FormattingEnabled = true;
            this.cbx1.Items.AddRange(new object[] {
            "ETH032",
            "ETH050",
            "ETH080",
            "ETH100"});
            this.cbx1.Location = new System.Drawing.Point(17, 22);
            this.cbx1.Name = "cbx1";
            this.cbx1.Size = new System.Drawing.Size(407, 21);
            this.cbx1.TabIndex = 13;
            // 
            // ucETH
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.cbx7);
            this.Controls.Add(this.cbx11);
            this.Controls.Add(this.cbx8);
            this.Controls.Add(this.cbx10);
            this.Controls.Add(this.cbx9);
            this.Controls.Add(this.cbx6);
            this.Controls.Add(this.cbx5);
            this.Controls.Add(this.cbx4);
            this.Controls.Add(this.cbx3);
            this.Controls.Add(this.cbx2);
            this.Controls.Add(this.cbx1);
            this.Name = "ucETH";
            this.Size = new System.Drawing.Size(440, 380);
            this.ResumeLayout(false);

        }

        #endregion

        public System.Windows.Forms.ComboBox cbx7;
        public System.Windows.Forms.ComboBox cbx11;
        public System.Windows.Forms.ComboBox cbx8;
        public System.Windows.Forms.ComboBox cbx10;
        public System.Windows.Forms.ComboBox cbx9;
        public System.Windows.Forms.ComboBox cbx6;
        public System.Windows.Forms.ComboBox cbx5;
        public System.Windows.Forms.ComboBox cbx4;
        public System.Windows.Forms.ComboBox cbx3;
        public System.Windows.Forms.ComboBox cbx2;
        public System.Windows.Forms.ComboBox cbx1;
    }
}
