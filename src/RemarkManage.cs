/*
 * Modal dialog that lists rows of party_default_remark (id, title, content) in a read-only grid
 * and offers add, edit and delete. Add and edit collect the title and content through an AddRemark
 * dialog, write them with ODBC commands that bind both values as positional parameters, and then
 * reload the grid through InitData. Delete runs one statement per selected row and reloads once.
 * After each action that completes, keyboard focus returns to the grid, where the Delete key also
 * triggers deletion.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Data.Odbc;


namespace PartyManager
{
    public partial class RemarkManage : System.Windows.Forms.Form
    {
        public RemarkManage()
        {
            InitializeComponent();
            InitShow();
            InitData();
            this.ActiveControl = dataGridView1;
            this.Icon = PartyManager.Properties.Resources.preorder;
        }

        /// <summary>
        /// Resource strings replace the designer texts, and the cancel button is resized to exactly
        /// the size of its background image.
        /// </summary>
        private void InitShow()
        {
            this.Text = PartyManager.Properties.Resources.rm_title;
            button_cancel.Text = PartyManager.Properties.Resources.ar_btn_cancel;
            button_cancel.Width = PartyManager.Properties.Resources.cancel.Width;
            button_cancel.Height = PartyManager.Properties.Resources.cancel.Height;
            AgileDb.SetPlusBtn(button_add);
            AgileDb.SetJianBtn(button_del);
            AgileDb.SetEditBtn(button_edit);
            button_edit.Text = PartyManager.Properties.Resources.modifyOrder_btn_editremark;
        }

        /// <summary>
        /// The resource-based aliases become the grid headers. Column 0 holds remark_id; it is
        /// hidden but read by edit and delete. Widths are set by index, so the select order id,
        /// title, content must not change. The grid binds to a copy of the returned table.
        /// </summary>
        private void InitData()
        {
            string sql = "select remark_id";
            sql = sql + ",remark_title as '" + PartyManager.Properties.Resources.rm_dt_title + "'";
            sql = sql + ",remark_content as '" + PartyManager.Properties.Resources.rm_dt_content + "'";
            sql = sql + " from party_default_remark";
            DataTable dt = AgileDb.getTableFromSql(sql);
            dataGridView1.DataSource = dt.Copy();
            dataGridView1.Columns[0].Visible = false;
            dataGridView1.Columns[1].Width = 150;
            dataGridView1.Columns[2].Width = 560;
            AgileDb.SetDataView(dataGridView1);
        }
        /// <summary>
        /// Nothing is written unless the dialog's gIsOk is set. On a database error the message is
        /// shown and the method returns, skipping both the reload and the focus reset.
        /// </summary>
        private void button_add_Click(object sender, EventArgs e)
        {
            AddRemark addremark = new AddRemark();
            addremark.ShowDialog();
            if (addremark.gIsOk)
            {
                // The new id comes from AgileDb.getId and is placed into the SQL text, while title
                // and content go through parameters.
                int _rid = AgileDb.getId("party_default_remark", "remark_id", 1);

                string sql = "insert into party_default_remark(remark_id,";
                sql = sql + "remark_title,remark_content) values(";
                sql = sql + _rid + ",?";
                sql = sql + ",?";
                sql = sql + ")";

                DataSet myds = new DataSet();
                OdbcDataAdapter myAdapter;
                OdbcConnection myconn;

                myds.Tables.Add("result");

                try
                {
                    myconn = AgileDb.getConn();
                    OdbcCommand cmd = new OdbcCommand(sql, myconn);
                    // ODBC "?" markers are matched by position, so parameters must be added title
                    // first, then content, matching the SQL.
                    OdbcParameter pTitle = new OdbcParameter();
                    pTitle.Value = addremark.gRemarkTitle;
                    cmd.Parameters.Add(pTitle);
                    OdbcParameter pContent = new OdbcParameter();
                    pContent.Value = addremark.gRemarkContent;
                    cmd.Parameters.Add(pContent);
                    myAdapter = new OdbcDataAdapter(cmd);
                    // Fill runs the command; the result table itself is not used.
                    myAdapter.Fill(myds, "result");
                }
                catch (Exception err)
                {
                    err.GetBaseException();
                    MessageBox.Show(err.ToString(), PartyManager.Properties.Resources.login_note, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                InitData();
            }
            this.ActiveControl = dataGridView1;
        }

        /// <summary>
        /// Acts on the row of CurrentCell and returns if there is none. The dialog is pre-filled
        /// from columns 1 and 2, and the hidden id in column 0 forms the WHERE clause. If the
        /// dialog is cancelled, nothing is written.
        /// </summary>
        private void button_edit_Click(object sender, EventArgs e)
        {
            if (dataGridView1.CurrentCell == null)
            {
                return;
            }
            int _row = dataGridView1.CurrentCell.RowIndex;

            AddRemark addremark = new AddRemark();
            addremark.SetShow(dataGridView1.Rows[_row].Cells[1].Value.ToString(), dataGridView1.Rows[_row].Cells[2].Value.ToString());

            addremark.ShowDialog();
            if (addremark.gIsOk)
            {
                string _rid = dataGridView1.Rows[_row].Cells[0].Value.ToString();

                string sql = "update party_default_remark";
                sql = sql + " set ";
                sql = sql + " remark_title=?";
                sql = sql + ", remark_content=?";
                sql = sql + " where remark_id=" + _rid;

                DataSet myds = new DataSet();

                myds.Tables.Add("result");
                try
                {
                    OdbcConnection myconn = AgileDb.getConn();
                    OdbcCommand cmd = new OdbcCommand(sql, myconn);
                    OdbcParameter pTitle = new OdbcParameter();
                    pTitle.Value = addremark.gRemarkTitle;
                    cmd.Parameters.Add(pTitle);
                    OdbcParameter pContent = new OdbcParameter();
                    pContent.Value = addremark.gRemarkContent;
                    cmd.Parameters.Add(pContent);
                    OdbcDataAdapter myAdapter = new OdbcDataAdapter(cmd);

                    myAdapter.Fill(myds, "result");

                }
                catch (Exception err)
                {
                    err.GetBaseException();
                    MessageBox.Show(err.ToString(), PartyManager.Properties.Resources.login_note, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                InitData();
            }
            this.ActiveControl = dataGridView1;
        }

        /// <summary>
        /// Works only on rows in SelectedRows; with none, nothing happens. It deletes only after
        /// the Yes/No prompt returns Yes.
        /// </summary>
        private void DelItem()
        {
            if (dataGridView1.SelectedRows.Count <= 0)
            {
                return;
            }
            if (MessageBox.Show(PartyManager.Properties.Resources.str_sure_del, PartyManager.Properties.Resources.login_note, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // Each selected row is deleted in the database, and the grid is reloaded once
                // afterwards, so SelectedRows stays valid while the loop runs.
                for (int i = dataGridView1.SelectedRows.Count - 1; i >= 0; i--)
                {
                    string sql = "delete from party_default_remark where remark_id=";
                    sql += dataGridView1.SelectedRows[i].Cells[0].Value.ToString();
                    // getTableFromSql is used here only to execute the delete statement.
                    AgileDb.getTableFromSql(sql);
                }
                InitData();
            }
            this.ActiveControl = dataGridView1;
        }

        private void button_del_Click(object sender, EventArgs e)
        {
            DelItem();
        }

        /// <summary>
        /// Delete pressed in the grid goes through the same confirmation as the minus button.
        /// </summary>
        private void dataGridView1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                DelItem();
            }
        }

        /// <summary>
        /// A double click reuses the edit handler. Its null arguments are harmless because that
        /// handler reads neither of them.
        /// </summary>
        private void dataGridView1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            button_edit_Click(null, null); 
        }

        private void button_cancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
