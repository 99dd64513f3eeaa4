/*
 * Shows a form for one booking row of the parties table and saves it. The constructor loads the
 * employee and default-remark lists, and in edit mode also fills every box from the stored row. On
 * OK, a booking without a customer name is refused. Otherwise the same nine edited values are
 * sent, either as an update keyed by the booking id or as an insert with a new id, the type, the
 * time, the signed-in user and status 0. The form then closes, also after a database error.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace PartyManager
{
    /// <summary>
    /// Booking dialog. Mode 0 makes a new booking of type iType (0 table booking, 1 banquet
    /// booking); mode 1 edits booking partyId and leaves its type as it is.
    /// </summary>
    public class ModifyOrder : System.Windows.Forms.Form
    {
        /// <summary>
        /// 0 inserts a new row and 1 updates gPartyId; InitShow, InitData and button_ok_Click each
        /// branch on it.
        /// </summary>
        private int gMode;
        private int gType;
        private string gPartyId;

        private System.Windows.Forms.TextBox textBox_name;
        private System.Windows.Forms.DateTimePicker dateTimePicker_arrive;
        private System.Windows.Forms.TextBox textBox_tablestr;
        private System.Windows.Forms.NumericUpDown numericUpDown_tablenum;
        private System.Windows.Forms.NumericUpDown numericUpDown_preamount;
        private System.Windows.Forms.TextBox textBox_cusname;
        private System.Windows.Forms.TextBox textBox_custel;
        private System.Windows.Forms.ComboBox comboBox_saleemp;
        private System.Windows.Forms.ComboBox comboBox_remark;
        private System.Windows.Forms.TextBox textBox_remark;
        private System.Windows.Forms.Button button_ok;
        private System.Windows.Forms.Button button_cancel;
        /// <summary>
        /// InitializeComponent fills this list in field order, so InitShow's text at index i lands
        /// beside field i.
        /// </summary>
        private List<Label> labels = new List<Label>();

        private void InitializeComponent()
        {
            this.textBox_name = new System.Windows.Forms.TextBox();
            this.dateTimePicker_arrive = new System.Windows.Forms.DateTimePicker();
            this.textBox_tablestr = new System.Windows.Forms.TextBox();
            this.numericUpDown_tablenum = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_preamount = new System.Windows.Forms.NumericUpDown();
            this.textBox_cusname = new System.Windows.Forms.TextBox();
            this.textBox_custel = new System.Windows.Forms.TextBox();
            this.comboBox_saleemp = new System.Windows.Forms.ComboBox();
            this.comboBox_remark = new System.Windows.Forms.ComboBox();
            this.textBox_remark = new System.Windows.Forms.TextBox();
            this.button_ok = new System.Windows.Forms.Button();
            this.button_cancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // One labelled row each, top to bottom; InitShow gives the labels their texts.
            Control[] fields = { textBox_name, dateTimePicker_arrive, textBox_tablestr, numericUpDown_tablenum, numericUpDown_preamount,
                textBox_cusname, textBox_custel, comboBox_saleemp, comboBox_remark, textBox_remark };
            for (int i = 0; i < fields.Length; i++)
            {
                Label lb = new Label();
                lb.Location = new System.Drawing.Point(20, 23 + i * 32);
                lb.Size = new System.Drawing.Size(110, 20);
                labels.Add(lb);
                fields[i].Location = new System.Drawing.Point(135, 20 + i * 32);
                fields[i].Size = new System.Drawing.Size(260, 21);
                this.Controls.Add(lb);
                this.Controls.Add(fields[i]);
            }
            this.dateTimePicker_arrive.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePicker_arrive.CustomFormat = "yyyy-MM-dd HH:mm";
            this.numericUpDown_tablenum.Maximum = 9999;
            this.numericUpDown_preamount.DecimalPlaces = 2;
            this.numericUpDown_preamount.Maximum = 99999999;
            this.comboBox_saleemp.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_remark.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_remark.SelectionChangeCommitted += new System.EventHandler(this.comboBox_remark_SelectionChangeCommitted);
            this.textBox_remark.Multiline = true;
            this.textBox_remark.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBox_remark.Height = 90;
            this.button_ok.Location = new System.Drawing.Point(215, 420);
            this.button_ok.Size = new System.Drawing.Size(85, 28);
            this.button_ok.Click += new System.EventHandler(this.button_ok_Click);
            this.button_cancel.Location = new System.Drawing.Point(310, 420);
            this.button_cancel.Size = new System.Drawing.Size(85, 28);
            this.button_cancel.Click += new System.EventHandler(this.button_cancel_Click);
            this.Controls.Add(this.button_ok);
            this.Controls.Add(this.button_cancel);
            this.ClientSize = new System.Drawing.Size(420, 465);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// The order matters: InitializeComponent creates the labels that InitShow fills and the
        /// boxes that InitData loads.
        /// </summary>
        public ModifyOrder(int iMode, int iType, String partyId)
        {
            gMode = iMode;
            gType = iType;
            gPartyId = partyId;
            InitializeComponent();
            InitShow();
            InitData();
        }

        private void InitShow()
        {
            if (gMode == 1)
            {
                this.Text = PartyManager.Properties.Resources.po_btn_edit;
            }
            else if (gType == 1)
            {
                this.Text = PartyManager.Properties.Resources.po_btn_addparty;
            }
            else
            {
                this.Text = PartyManager.Properties.Resources.po_btn_add;
            }
            this.Icon = PartyManager.Properties.Resources.preorder;
            string[] texts = { PartyManager.Properties.Resources.po_dt_name, PartyManager.Properties.Resources.po_dt_arritime,
                PartyManager.Properties.Resources.po_dt_tablestr, PartyManager.Properties.Resources.po_dt_tablenum,
                PartyManager.Properties.Resources.po_dt_preamount, PartyManager.Properties.Resources.po_dt_cusname,
                PartyManager.Properties.Resources.po_dt_custel, PartyManager.Properties.Resources.po_dt_saleemp,
                PartyManager.Properties.Resources.rm_title, PartyManager.Properties.Resources.po_dt_remark };
            for (int i = 0; i < texts.Length; i++)
            {
                labels[i].Text = texts[i];
            }
            button_ok.Text = PartyManager.Properties.Resources.ar_btn_ok;
            button_cancel.Text = PartyManager.Properties.Resources.ar_btn_cancel;
        }

        private void InitData()
        {
            comboBox_saleemp.DisplayMember = "employee_last_name";
            comboBox_saleemp.ValueMember = "employee_id";
            comboBox_saleemp.DataSource = AgileDb.getTableFromSql("select employee_id,employee_last_name from employee");
            // Binding the table selects its first row. Resetting to -1 leaves no salesperson
            // chosen until the user or the stored row picks one.
            comboBox_saleemp.SelectedIndex = -1;
            comboBox_remark.DisplayMember = "remark_title";
            comboBox_remark.ValueMember = "remark_content";
            comboBox_remark.DataSource = AgileDb.getTableFromSql("select remark_title,remark_content from party_default_remark");
            comboBox_remark.SelectedIndex = -1;
            if (gMode != 1)
            {
                return;
            }
            DataTable dt = AgileDb.getTableFromSql("select party_name,party_time,table_str,table_num,pre_amount,customer_name,customer_tel,sale_employee,remark from parties where party_id=?", gPartyId);
            // If no row has this id, the form stays blank as for a new booking, though OK will
            // still run the update.
            if (dt.Rows.Count == 0)
            {
                return;
            }
            DataRow row = dt.Rows[0];
            textBox_name.Text = row["party_name"].ToString();
            // A null time keeps the picker's value and null counts become 0, since Convert would
            // fail on DBNull.
            if (row["party_time"] != DBNull.Value)
            {
                dateTimePicker_arrive.Value = Convert.ToDateTime(row["party_time"]);
            }
            textBox_tablestr.Text = row["table_str"].ToString();
            numericUpDown_tablenum.Value = row["table_num"] == DBNull.Value ? 0 : Convert.ToDecimal(row["table_num"]);
            numericUpDown_preamount.Value = row["pre_amount"] == DBNull.Value ? 0 : Convert.ToDecimal(row["pre_amount"]);
            textBox_cusname.Text = row["customer_name"].ToString();
            textBox_custel.Text = row["customer_tel"].ToString();
            comboBox_saleemp.SelectedValue = row["sale_employee"].ToString();
            textBox_remark.Text = row["remark"].ToString();
        }

        private void comboBox_remark_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // SelectionChangeCommitted fires only on a user's choice, not on the SelectedIndex =
            // -1 set in InitData. The chosen remark's content is appended to what is already typed
            // and never replaces it.
            textBox_remark.AppendText(Convert.ToString(comboBox_remark.SelectedValue));
        }

        private void button_ok_Click(object sender, EventArgs e)
        {
            if (textBox_cusname.Text.Trim() == "")
            {
                MessageBox.Show(PartyManager.Properties.Resources.modifyOrder_no_cusname,
                    PartyManager.Properties.Resources.login_note,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);
                this.ActiveControl = textBox_cusname;
                return;
            }
            // The employee box yields null when nobody is chosen. getTableFromSql binds that as
            // DBNull, so sale_employee is stored as null.
            try
            {
                // The edited columns come first, in the same order for the insert and the update.
                List<object> values = new List<object> { textBox_name.Text, dateTimePicker_arrive.Value, textBox_tablestr.Text,
                    (int)ShownValue(numericUpDown_tablenum), ShownValue(numericUpDown_preamount), textBox_cusname.Text, textBox_custel.Text,
                    comboBox_saleemp.SelectedValue, textBox_remark.Text };
                string sql;
                if (gMode == 1)
                {
                    sql = "update parties set party_name=?,party_time=?,table_str=?,table_num=?,pre_amount=?,customer_name=?,customer_tel=?,sale_employee=?,remark=? where party_id=?";
                    // The id goes last because its mark in the where clause follows the nine set
                    // marks.
                    values.Add(gPartyId);
                }
                else
                {
                    sql = "insert into parties(party_name,party_time,table_str,table_num,pre_amount,customer_name,customer_tel,sale_employee,remark";
                    // Thirteen marks: the nine edited values plus id, type, insert time and
                    // employee. The status is written as the literal 0.
                    sql += ",party_id,party_type,insert_time,insert_employee,status) values(?,?,?,?,?,?,?,?,?,?,?,?,?,0)";
                    // getId returns one above the highest party_id, e.g. 58 when 57 is the
                    // largest, or 1 for an empty table.
                    values.AddRange(new object[] { AgileDb.getId("parties", "party_id", 1), gType, DateTime.Now, AgileDb.gLoginName });
                }
                AgileDb.getTableFromSql(sql, values.ToArray());
            }
            catch (Exception ee)
            {
                ee.GetBaseException();
                MessageBox.Show(PartyManager.Properties.Resources.global_db_error,
                    PartyManager.Properties.Resources.login_note,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);
            }
            // This line is reached after the catch as well, so a failed save shows its warning and
            // then closes the form.
            this.Close();
        }

        /// <summary>
        /// The number the box shows. Mono's NumericUpDown can leave Value behind the text when a
        /// single keystroke follows a value set by the program.
        /// </summary>
        private static decimal ShownValue(NumericUpDown box)
        {
            // Reads the text first. If the text is not a number in the current culture, the
            // control's Value is used.
            decimal shown;
            if (!decimal.TryParse(box.Text, out shown))
            {
                return box.Value;
            }
            // The value is rounded to the box's decimals and clamped to its range. '12.345' in the
            // amount box gives 12.34, since Math.Round rounds halves to even, and '-5' gives the
            // minimum 0.
            return Math.Max(box.Minimum, Math.Min(box.Maximum, Math.Round(shown, box.DecimalPlaces)));
        }

        private void button_cancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
