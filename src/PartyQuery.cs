/*
 * Lists bookings in a read-only grid and lets the user print the current one. The constructor only
 * styles the buttons, so the grid stays empty until InitData runs, either from a caller or from
 * the query button with the trimmed search text. The print button passes the hidden booking id of
 * the current row to ViewReport.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace PartyManager
{
    /// <summary>
    /// Booking history: every booking that is not deleted, pending or cancelled, searchable by the
    /// customer's name or phone, with the booking note printed from the current row.
    /// </summary>
    public class PartyQuery : System.Windows.Forms.UserControl
    {
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.TextBox textBox_search;
        private System.Windows.Forms.Button button_query;
        private System.Windows.Forms.Button button_print;
        private System.Windows.Forms.DataGridView dataGridView1;

        private void InitializeComponent()
        {
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.textBox_search = new System.Windows.Forms.TextBox();
            this.button_query = new System.Windows.Forms.Button();
            this.button_print = new System.Windows.Forms.Button();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer1.Panel1.BackgroundImage = global::PartyManager.Properties.Resources.partyOrder_bkg;
            this.splitContainer1.Panel1.Controls.Add(this.textBox_search);
            this.splitContainer1.Panel1.Controls.Add(this.button_query);
            this.splitContainer1.Panel1.Controls.Add(this.button_print);
            this.splitContainer1.Panel2.Controls.Add(this.dataGridView1);
            this.splitContainer1.Size = new System.Drawing.Size(852, 489);
            this.splitContainer1.SplitterDistance = 48;
            this.textBox_search.Location = new System.Drawing.Point(27, 14);
            this.textBox_search.Size = new System.Drawing.Size(200, 21);
            this.button_query.Location = new System.Drawing.Point(245, 13);
            this.button_query.Click += new System.EventHandler(this.button_query_Click);
            this.button_print.Location = new System.Drawing.Point(340, 13);
            this.button_print.Click += new System.EventHandler(this.button_print_Click);
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView1.ReadOnly = true;
            this.Controls.Add(this.splitContainer1);
            this.Size = new System.Drawing.Size(852, 489);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
        }

        public PartyQuery()
        {
            InitializeComponent();
            InitShow();
        }

        private void InitShow()
        {
            AgileDb.SetEditBtn(this.button_query);
            AgileDb.SetEditBtn(this.button_print);
            this.button_query.Text = PartyManager.Properties.Resources.pq_btn_query;
            this.button_print.Text = PartyManager.Properties.Resources.pq_btn_print;
        }

        /// <summary>
        /// Same columns as PartyOrder.InitData, party_id hidden at index 0, plus the status in
        /// words. A non-empty text keeps the rows whose customer name or phone contains it.
        /// </summary>
        public void InitData(string text)
        {
            // Each column is renamed with a resource text, so the grid headers show those texts;
            // only party_id keeps its own name.
            String wstrQuery = "select party_id,party_name as '" + PartyManager.Properties.Resources.po_dt_name + "'";
            wstrQuery += ",party_type_name as '" + PartyManager.Properties.Resources.po_dt_type + "'";
            wstrQuery += ",insert_time as '" + PartyManager.Properties.Resources.po_dt_ordertime + "'";
            wstrQuery += ",party_time as '" + PartyManager.Properties.Resources.po_dt_arritime + "'";
            wstrQuery += ",table_str as '" + PartyManager.Properties.Resources.po_dt_tablestr + "'";
            wstrQuery += ",table_num as '" + PartyManager.Properties.Resources.po_dt_tablenum + "'";
            wstrQuery += ",pre_amount as '" + PartyManager.Properties.Resources.po_dt_preamount + "'";
            wstrQuery += ",customer_name as '" + PartyManager.Properties.Resources.po_dt_cusname + "'";
            wstrQuery += ",customer_tel as '" + PartyManager.Properties.Resources.po_dt_custel + "'";
            wstrQuery += ",remark as '" + PartyManager.Properties.Resources.po_dt_remark + "'";
            wstrQuery += ",t1.employee_last_name as '" + PartyManager.Properties.Resources.po_dt_saleemp + "'";
            wstrQuery += ",t2.employee_last_name as '" + PartyManager.Properties.Resources.po_dt_emp + "'";
            // Status 0 shows the first bound word and every other status shows the second. These
            // two marks come first in the statement, so their values lead the list.
            wstrQuery += ",case status when 0 then ? else ? end as '" + PartyManager.Properties.Resources.pq_dt_status + "'";
            wstrQuery += " from parties ";
            wstrQuery += " left join parties_type on party_type=party_type_id";
            wstrQuery += " left join employee as t1 on t1.employee_id=sale_employee";
            wstrQuery += " left join employee as t2 on t2.employee_id=insert_employee";
            // Rows with status -1 never appear, whatever the search.
            wstrQuery += " where status<>-1";
            List<object> values = new List<object> { PartyManager.Properties.Resources.pq_status_pending, PartyManager.Properties.Resources.pq_status_cancel };
            // An empty text adds no filter and lists every other row. A text like '138' becomes
            // '%138%', so it matches any name or phone containing 138, and it is bound once for
            // each like.
            if (text != "")
            {
                wstrQuery += " and (customer_name like ? or customer_tel like ?)";
                values.Add("%" + text + "%");
                values.Add("%" + text + "%");
            }
            this.dataGridView1.DataSource = AgileDb.getTableFromSql(wstrQuery, values.ToArray());
            // Columns are addressed by position after binding: 0 is party_id, 3 the insert time
            // and 4 the arrival time.
            this.dataGridView1.Columns[0].Visible = false;
            this.dataGridView1.Columns[4].Width = 110;
            this.dataGridView1.Columns[3].Width = 110;
            AgileDb.SetDataView(this.dataGridView1);
        }

        private void button_query_Click(object sender, EventArgs e)
        {
            InitData(textBox_search.Text.Trim());
        }

        private void button_print_Click(object sender, EventArgs e)
        {
            // No current cell, as in an empty grid, means nothing to print.
            if (this.dataGridView1.CurrentCell == null)
            {
                return;
            }
            ViewReport vr = new ViewReport();
            // Cells[0] is the hidden party_id, read from the row holding the current cell, not
            // from the selected rows.
            vr.SetShow(dataGridView1.Rows[dataGridView1.CurrentCell.RowIndex].Cells[0].Value.ToString());
            vr.ShowDialog();
            // The report form is shown modally and disposed once it closes.
            vr.Dispose();
        }
    }
}
