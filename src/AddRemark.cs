/*
 * Lets the user edit one remark title and its content, and hands them back through public fields
 * rather than a return value. A caller may prefill both boxes with SetShow, then reads gIsOk,
 * gRemarkTitle and gRemarkContent once the form has closed. OK refuses a blank title and keeps the
 * form open. Otherwise it copies both texts and closes, while Cancel just closes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace PartyManager
{
    /// <summary>
    /// Dialog for one default remark. After it closes, gIsOk tells whether OK was pressed, and
    /// gRemarkTitle and gRemarkContent hold what was entered.
    /// </summary>
    public class AddRemark : System.Windows.Forms.Form
    {
        public bool gIsOk = false;
        public string gRemarkTitle = "";
        public string gRemarkContent = "";

        private System.Windows.Forms.Label label_title;
        private System.Windows.Forms.Label label_content;
        private System.Windows.Forms.TextBox textBox_title;
        private System.Windows.Forms.TextBox textBox_content;
        private System.Windows.Forms.Button button_ok;
        private System.Windows.Forms.Button button_cancel;

        private void InitializeComponent()
        {
            this.label_title = new System.Windows.Forms.Label();
            this.label_content = new System.Windows.Forms.Label();
            this.textBox_title = new System.Windows.Forms.TextBox();
            this.textBox_content = new System.Windows.Forms.TextBox();
            this.button_ok = new System.Windows.Forms.Button();
            this.button_cancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            this.label_title.Location = new System.Drawing.Point(20, 23);
            this.label_title.Size = new System.Drawing.Size(70, 20);
            this.label_content.Location = new System.Drawing.Point(20, 58);
            this.label_content.Size = new System.Drawing.Size(70, 20);
            this.textBox_title.Location = new System.Drawing.Point(95, 20);
            this.textBox_title.Size = new System.Drawing.Size(300, 21);
            this.textBox_content.Location = new System.Drawing.Point(95, 55);
            this.textBox_content.Multiline = true;
            this.textBox_content.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBox_content.Size = new System.Drawing.Size(300, 150);
            this.button_ok.Location = new System.Drawing.Point(215, 220);
            this.button_ok.Size = new System.Drawing.Size(85, 28);
            this.button_ok.Click += new System.EventHandler(this.button_ok_Click);
            this.button_cancel.Location = new System.Drawing.Point(310, 220);
            this.button_cancel.Size = new System.Drawing.Size(85, 28);
            this.button_cancel.Click += new System.EventHandler(this.button_cancel_Click);
            this.ClientSize = new System.Drawing.Size(420, 265);
            this.Controls.Add(this.label_title);
            this.Controls.Add(this.label_content);
            this.Controls.Add(this.textBox_title);
            this.Controls.Add(this.textBox_content);
            this.Controls.Add(this.button_ok);
            this.Controls.Add(this.button_cancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public AddRemark()
        {
            InitializeComponent();
            InitShow();
        }

        private void InitShow()
        {
            this.Text = PartyManager.Properties.Resources.ar_title;
            this.Icon = PartyManager.Properties.Resources.preorder;
            label_title.Text = PartyManager.Properties.Resources.rm_dt_title;
            label_content.Text = PartyManager.Properties.Resources.rm_dt_content;
            button_ok.Text = PartyManager.Properties.Resources.ar_btn_ok;
            button_cancel.Text = PartyManager.Properties.Resources.ar_btn_cancel;
        }

        public void SetShow(string title, string content)
        {
            textBox_title.Text = title;
            textBox_content.Text = content;
        }

        private void button_ok_Click(object sender, EventArgs e)
        {
            // The title is trimmed only for this check. A title of spaces is refused, but an
            // accepted title is stored as typed, so ' Tea ' keeps its spaces.
            if (textBox_title.Text.Trim() == "")
            {
                MessageBox.Show(PartyManager.Properties.Resources.ar_no_title,
                    PartyManager.Properties.Resources.login_note,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);
                this.ActiveControl = textBox_title;
                return;
            }
            gIsOk = true;
            gRemarkTitle = textBox_title.Text;
            gRemarkContent = textBox_content.Text;
            this.Close();
        }

        private void button_cancel_Click(object sender, EventArgs e)
        {
            // Closing with the title-bar button skips this handler, yet gIsOk is still false then,
            // since only an accepted OK sets it true.
            gIsOk = false;
            this.Close();
        }
    }
}
