namespace PartyManager
{
    partial class Parties
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.pictureBox_help = new System.Windows.Forms.PictureBox();
            this.menu4 = new System.Windows.Forms.Panel();
            this.pb4 = new System.Windows.Forms.PictureBox();
            this.menu3 = new System.Windows.Forms.Panel();
            this.pb3 = new System.Windows.Forms.PictureBox();
            this.menu2 = new System.Windows.Forms.Panel();
            this.pb2 = new System.Windows.Forms.PictureBox();
            this.menu1 = new System.Windows.Forms.Panel();
            this.pb1 = new System.Windows.Forms.PictureBox();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_help)).BeginInit();
            this.menu4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pb4)).BeginInit();
            this.menu3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pb3)).BeginInit();
            this.menu2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pb2)).BeginInit();
            this.menu1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pb1)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.IsSplitterFixed = true;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.BackColor = System.Drawing.Color.Transparent;
            this.splitContainer1.Panel1.BackgroundImage = PartyManager.Properties.Resources.parties_bkg;
            this.splitContainer1.Panel1.Controls.Add(this.pictureBox_help);
            this.splitContainer1.Panel1.Controls.Add(this.menu4);
            this.splitContainer1.Panel1.Controls.Add(this.menu3);
            this.splitContainer1.Panel1.Controls.Add(this.menu2);
            this.splitContainer1.Panel1.Controls.Add(this.menu1);
            this.splitContainer1.Panel1.MouseEnter += new System.EventHandler(this.parties_MouseEnter);
            this.splitContainer1.Size = new System.Drawing.Size(710, 424);
            this.splitContainer1.SplitterDistance = 169;
            this.splitContainer1.TabIndex = 0;
            // 
            // pictureBox_help
            // 
            this.pictureBox_help.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox_help.Image = PartyManager.Properties.Resources.main_help;
            this.pictureBox_help.Location = new System.Drawing.Point(577, 50);
            this.pictureBox_help.Name = "pictureBox_help";
            this.pictureBox_help.Size = new System.Drawing.Size(100, 30);
            this.pictureBox_help.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox_help.TabIndex = 11;
            this.pictureBox_help.TabStop = false;
            this.pictureBox_help.MouseLeave += new System.EventHandler(this.pictureBox_help_MouseLeave);
            this.pictureBox_help.Click += new System.EventHandler(this.pictureBox_help_Click);
            this.pictureBox_help.MouseEnter += new System.EventHandler(this.pictureBox_help_MouseEnter);
            // 
            // menu4
            // 
            this.menu4.Controls.Add(this.pb4);
            this.menu4.Location = new System.Drawing.Point(442, 12);
            this.menu4.Name = "menu4";
            this.menu4.Size = new System.Drawing.Size(110, 102);
            this.menu4.TabIndex = 7;
            // 
            // pb4
            // 
            this.pb4.Image = PartyManager.Properties.Resources.btn_reamrk;
            this.pb4.Location = new System.Drawing.Point(12, 13);
            this.pb4.Name = "pb4";
            this.pb4.Size = new System.Drawing.Size(84, 78);
            this.pb4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pb4.TabIndex = 0;
            this.pb4.TabStop = false;
            // 
            // menu3
            // 
            this.menu3.Controls.Add(this.pb3);
            this.menu3.Location = new System.Drawing.Point(306, 12);
            this.menu3.Name = "menu3";
            this.menu3.Size = new System.Drawing.Size(110, 102);
            this.menu3.TabIndex = 6;
            // 
            // pb3
            // 
            this.pb3.Image = PartyManager.Properties.Resources.btn_message;
            this.pb3.Location = new System.Drawing.Point(12, 13);
            this.pb3.Name = "pb3";
            this.pb3.Size = new System.Drawing.Size(84, 78);
            this.pb3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pb3.TabIndex = 0;
            this.pb3.TabStop = false;
            // 
            // menu2
            // 
            this.menu2.Controls.Add(this.pb2);
            this.menu2.Location = new System.Drawing.Point(179, 12);
            this.menu2.Name = "menu2";
            this.menu2.Size = new System.Drawing.Size(110, 102);
            this.menu2.TabIndex = 5;
            // 
            // pb2
            // 
            this.pb2.Image = PartyManager.Properties.Resources.btn_consume;
            this.pb2.Location = new System.Drawing.Point(12, 13);
            this.pb2.Name = "pb2";
            this.pb2.Size = new System.Drawing.Size(84, 78);
            this.pb2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pb2.TabIndex = 0;
            this.pb2.TabStop = false;
            // 
            // menu1
            // 
            this.menu1.Controls.Add(this.pb1);
            this.menu1.Location = new System.Drawing.Point(40, 12);
            this.menu1.Name = "menu1";
            this.menu1.Size = new System.Drawing.Size(110, 102);
            this.menu1.TabIndex = 4;
            // 
            // pb1
            // 
            this.pb1.Image = PartyManager.Properties.Resources.btn_preorder;
            this.pb1.Location = new System.Drawing.Point(12, 13);
            this.pb1.Name = "pb1";
            this.pb1.Size = new System.Drawing.Size(84, 78);
            this.pb1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pb1.TabIndex = 0;
            this.pb1.TabStop = false;
            // 
            // Parties
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(710, 424);
            this.Controls.Add(this.splitContainer1);
            this.Name = "Parties";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Parties";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Parties_FormClosed);
            this.MouseEnter += new System.EventHandler(this.parties_MouseEnter);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_help)).EndInit();
            this.menu4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pb4)).EndInit();
            this.menu3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pb3)).EndInit();
            this.menu2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pb2)).EndInit();
            this.menu1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pb1)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.Panel menu1;
        private System.Windows.Forms.PictureBox pb1;
        private System.Windows.Forms.Panel menu2;
        private System.Windows.Forms.PictureBox pb2;
        private System.Windows.Forms.Panel menu4;
        private System.Windows.Forms.PictureBox pb4;
        private System.Windows.Forms.Panel menu3;
        private System.Windows.Forms.PictureBox pb3;
        private System.Windows.Forms.PictureBox pictureBox_help;
    }
}
