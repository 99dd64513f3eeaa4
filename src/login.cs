/*
 * Signs an employee in and hands over to the main window. OK, which Enter also fires, looks up an
 * employee row that matches the typed name and password. On a match it stores the id in
 * AgileDb.gLoginName and the level in user_level, then opens Parties with this form. On no match a
 * warning shows and the form stays open for another try.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace PartyManager
{
    /// <summary>
    /// Sign-in window. A right name and password opens Parties, which hides this form and closes
    /// it when it closes itself.
    /// </summary>
    public class login : System.Windows.Forms.Form
    {
        /// <summary>
        /// The signed-in employee's user_level, which PartyOrder reads to disable buttons.
        /// </summary>
        public static string user_level = "";

        private System.Windows.Forms.Label label_name;
        private System.Windows.Forms.Label label_pwd;
        private System.Windows.Forms.TextBox textBox_name;
        private System.Windows.Forms.TextBox textBox_pwd;
        private System.Windows.Forms.Button button_ok;
        private System.Windows.Forms.Button button_cancel;

        private void InitializeComponent()
        {
            this.label_name = new System.Windows.Forms.Label();
            this.label_pwd = new System.Windows.Forms.Label();
            this.textBox_name = new System.Windows.Forms.TextBox();
            this.textBox_pwd = new System.Windows.Forms.TextBox();
            this.button_ok = new System.Windows.Forms.Button();
            this.button_cancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            this.label_name.Location = new System.Drawing.Point(20, 23);
            this.label_name.Size = new System.Drawing.Size(80, 20);
            this.label_pwd.Location = new System.Drawing.Point(20, 58);
            this.label_pwd.Size = new System.Drawing.Size(80, 20);
            this.textBox_name.Location = new System.Drawing.Point(105, 20);
            this.textBox_name.Size = new System.Drawing.Size(160, 21);
            this.textBox_pwd.Location = new System.Drawing.Point(105, 55);
            this.textBox_pwd.Size = new System.Drawing.Size(160, 21);
            this.textBox_pwd.UseSystemPasswordChar = true;
            this.button_ok.Location = new System.Drawing.Point(105, 95);
            this.button_ok.Size = new System.Drawing.Size(75, 28);
            this.button_ok.Click += new System.EventHandler(this.button_ok_Click);
            this.button_cancel.Location = new System.Drawing.Point(190, 95);
            this.button_cancel.Size = new System.Drawing.Size(75, 28);
            this.button_cancel.Click += new System.EventHandler(this.button_cancel_Click);
            this.AcceptButton = this.button_ok;
            this.CancelButton = this.button_cancel;
            this.ClientSize = new System.Drawing.Size(290, 140);
            this.Controls.Add(this.label_name);
            this.Controls.Add(this.label_pwd);
            this.Controls.Add(this.textBox_name);
            this.Controls.Add(this.textBox_pwd);
            this.Controls.Add(this.button_ok);
            this.Controls.Add(this.button_cancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public login()
        {
            // The controls must exist before InitShow writes their resource texts into them.
            InitializeComponent();
            InitShow();
            this.ActiveControl = textBox_name;
        }

        private void InitShow()
        {
            this.Text = PartyManager.Properties.Resources.login_title;
            this.Icon = PartyManager.Properties.Resources.preorder;
            label_name.Text = PartyManager.Properties.Resources.login_name;
            label_pwd.Text = PartyManager.Properties.Resources.login_pwd;
            button_ok.Text = PartyManager.Properties.Resources.ar_btn_ok;
            button_cancel.Text = PartyManager.Properties.Resources.ar_btn_cancel;
        }

        private void button_ok_Click(object sender, EventArgs e)
        {
            // The name is trimmed, but the password is matched exactly as typed. The two values
            // fill the ? placeholders in order.
            DataTable dt = AgileDb.getTableFromSql("select employee_id,user_level from employee where employee_id=? and password=?",
                textBox_name.Text.Trim(), textBox_pwd.Text);
            if (dt.Rows.Count == 0)
            {
                MessageBox.Show(PartyManager.Properties.Resources.login_error,
                    PartyManager.Properties.Resources.login_note,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);
                // The typed name stays, and focus moves to the password box for the retry.
                this.ActiveControl = textBox_pwd;
                return;
            }
            // Columns follow the select: 0 is employee_id and 1 is user_level. Only the first
            // matching row is read.
            AgileDb.gLoginName = dt.Rows[0][0].ToString();
            user_level = dt.Rows[0][1].ToString();
            // Parties is given this form so that it can hide it now and close it along with
            // itself.
            new Parties(this).Show();
        }

        private void button_cancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
