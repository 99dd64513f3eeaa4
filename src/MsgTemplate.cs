/*
 * Loads the message template into one multiline box and writes the edited text back to
 * party_msg_template. Only the first returned row is shown, and an empty table leaves the box
 * blank.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace PartyManager
{
    /// <summary>
    /// The booking message template: the one text in party_msg_template, edited and saved back.
    /// </summary>
    public class MsgTemplate : System.Windows.Forms.Form
    {
        private System.Windows.Forms.TextBox textBox_content;
        private System.Windows.Forms.Button button_ok;
        private System.Windows.Forms.Button button_cancel;

        private void InitializeComponent()
        {
            this.textBox_content = new System.Windows.Forms.TextBox();
            this.button_ok = new System.Windows.Forms.Button();
            this.button_cancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            this.textBox_content.Location = new System.Drawing.Point(20, 20);
            this.textBox_content.Multiline = true;
            this.textBox_content.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBox_content.Size = new System.Drawing.Size(480, 260);
            this.button_ok.Location = new System.Drawing.Point(320, 295);
            this.button_ok.Size = new System.Drawing.Size(85, 28);
            this.button_ok.Click += new System.EventHandler(this.button_ok_Click);
            this.button_cancel.Location = new System.Drawing.Point(415, 295);
            this.button_cancel.Size = new System.Drawing.Size(85, 28);
            this.button_cancel.Click += new System.EventHandler(this.button_cancel_Click);
            this.ClientSize = new System.Drawing.Size(520, 340);
            this.Controls.Add(this.textBox_content);
            this.Controls.Add(this.button_ok);
            this.Controls.Add(this.button_cancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public MsgTemplate()
        {
            InitializeComponent();
            InitShow();
            InitData();
        }

        private void InitShow()
        {
            this.Text = PartyManager.Properties.Resources.mt_title;
            this.Icon = PartyManager.Properties.Resources.preorder;
            button_ok.Text = PartyManager.Properties.Resources.ar_btn_ok;
            button_cancel.Text = PartyManager.Properties.Resources.ar_btn_cancel;
        }

        private void InitData()
        {
            DataTable dt = AgileDb.getTableFromSql("select msg_content from party_msg_template");
            if (dt.Rows.Count > 0)
            {
                // ToString turns a null msg_content into an empty box.
                textBox_content.Text = dt.Rows[0][0].ToString();
            }
        }

        private void button_ok_Click(object sender, EventArgs e)
        {
            try
            {
                // The update has no where clause, so every row of the table gets the new text.
                AgileDb.getTableFromSql("update party_msg_template set msg_content=?", textBox_content.Text);
            }
            catch (Exception ee)
            {
                ee.GetBaseException();
                MessageBox.Show(PartyManager.Properties.Resources.global_db_error,
                    PartyManager.Properties.Resources.login_note,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);
                // On a failed save the form stays open with the edited text, so OK can be tried
                // again; only success closes it.
                return;
            }
            this.Close();
        }

        private void button_cancel_Click(object sender, EventArgs e)
        {
            // Cancel discards the edits; nothing is written.
            this.Close();
        }
    }
}
