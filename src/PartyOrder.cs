/*
 * A user control that lists active party and table bookings and lets the user add, edit, delete or
 * cancel them. The constructor lays out the controls, relabels and skins the buttons, loads the
 * grid, and then disables buttons by login.user_level. Each action on an existing booking first
 * re-reads its status through CheckOrderStatus. If the status is no longer 0, the action only
 * reloads the grid. Add and edit actions open ModifyOrder modally and call InitData after it
 * closes, so the grid is reloaded after each dialog.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace PartyManager
{
    public class PartyOrder : System.Windows.Forms.UserControl
    {
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// The top panel holds the five buttons over a background image, and the bottom panel is
        /// filled by the grid; the splitter sits 48 pixels from the top.
        /// </summary>
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.Button button_cancelOrder;
        private System.Windows.Forms.Button button_del;
        private System.Windows.Forms.Button button_edit;
        private System.Windows.Forms.Button button_add;
        /// <summary>
        /// The grid is read-only and users cannot add or delete rows in it, so its rows come only
        /// from the table that InitData binds.
        /// </summary>
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.Button button_addParty;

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
            this.button_cancelOrder = new System.Windows.Forms.Button();
            this.button_del = new System.Windows.Forms.Button();
            this.button_edit = new System.Windows.Forms.Button();
            this.button_addParty = new System.Windows.Forms.Button();
            this.button_add = new System.Windows.Forms.Button();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.BackColor = System.Drawing.Color.Transparent;
            this.splitContainer1.Panel1.BackgroundImage = global::PartyManager.Properties.Resources.partyOrder_bkg;
            this.splitContainer1.Panel1.Controls.Add(this.button_cancelOrder);
            this.splitContainer1.Panel1.Controls.Add(this.button_del);
            this.splitContainer1.Panel1.Controls.Add(this.button_edit);
            this.splitContainer1.Panel1.Controls.Add(this.button_addParty);
            this.splitContainer1.Panel1.Controls.Add(this.button_add);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.dataGridView1);
            this.splitContainer1.Size = new System.Drawing.Size(852, 489);
            this.splitContainer1.SplitterDistance = 48;
            this.splitContainer1.TabIndex = 0;
            // 
            // button_cancelOrder
            // 
            this.button_cancelOrder.Location = new System.Drawing.Point(579, 11);
            this.button_cancelOrder.Name = "button_cancelOrder";
            this.button_cancelOrder.Size = new System.Drawing.Size(75, 28);
            this.button_cancelOrder.TabIndex = 0;
            this.button_cancelOrder.Text = "取消预订";
            this.button_cancelOrder.UseVisualStyleBackColor = true;
            this.button_cancelOrder.Click += new System.EventHandler(this.button_cancelOrder_Click);
            // 
            // button_del
            // 
            this.button_del.Location = new System.Drawing.Point(441, 11);
            this.button_del.Name = "button_del";
            this.button_del.Size = new System.Drawing.Size(75, 28);
            this.button_del.TabIndex = 0;
            this.button_del.Text = "删除";
            this.button_del.UseVisualStyleBackColor = true;
            this.button_del.Click += new System.EventHandler(this.button_del_Click);
            // 
            // button_edit
            // 
            this.button_edit.Location = new System.Drawing.Point(303, 11);
            this.button_edit.Name = "button_edit";
            this.button_edit.Size = new System.Drawing.Size(75, 28);
            this.button_edit.TabIndex = 0;
            this.button_edit.Text = "修改";
            this.button_edit.UseVisualStyleBackColor = true;
            this.button_edit.Click += new System.EventHandler(this.button_edit_Click);
            // 
            // button_addParty
            // 
            this.button_addParty.Location = new System.Drawing.Point(165, 11);
            this.button_addParty.Name = "button_addParty";
            this.button_addParty.Size = new System.Drawing.Size(75, 28);
            this.button_addParty.TabIndex = 0;
            this.button_addParty.Text = "酒席预订";
            this.button_addParty.UseVisualStyleBackColor = true;
            this.button_addParty.Click += new System.EventHandler(this.button_addParty_Click);
            // 
            // button_add
            // 
            this.button_add.Location = new System.Drawing.Point(27, 11);
            this.button_add.Name = "button_add";
            this.button_add.Size = new System.Drawing.Size(75, 28);
            this.button_add.TabIndex = 0;
            this.button_add.Text = "桌台预订";
            this.button_add.UseVisualStyleBackColor = true;
            this.button_add.Click += new System.EventHandler(this.button_add_Click);
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView1.Location = new System.Drawing.Point(0, 0);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowTemplate.Height = 23;
            this.dataGridView1.Size = new System.Drawing.Size(852, 437);
            this.dataGridView1.TabIndex = 0;
            this.dataGridView1.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellDoubleClick);
            // 
            // PartyOrder
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.splitContainer1);
            this.Name = "PartyOrder";
            this.Size = new System.Drawing.Size(852, 489);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
        }

        public PartyOrder()
        {
            InitializeComponent();
            // InitShow and InitData share one try block, so a failure in either shows the database
            // error message instead of throwing out of the constructor; the permission checks
            // below still run afterwards.
            try
            {
                InitShow();
                InitData();
            }
            catch (Exception ee)
            {
                ee.GetBaseException();
                MessageBox.Show(PartyManager.Properties.Resources.global_db_error,
                    PartyManager.Properties.Resources.login_note,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);
            }
            // Focus moves to the grid even when loading failed.
            this.ActiveControl = dataGridView1;
            // Level "1" leaves only the edit button enabled, and double-click editing still works.
            // Level "2" disables only delete and cancel. Any other level keeps all five buttons
            // enabled.
            if (login.user_level == "1")
            {
                this.button_del.Enabled = false;
                this.button_add.Enabled = false;
                this.button_addParty.Enabled = false;
                this.button_cancelOrder.Enabled = false;
            }
            else if (login.user_level == "2")
            {
                this.button_del.Enabled = false;
                this.button_cancelOrder.Enabled = false;
            }
        }

        /// <summary>
        /// Replaces the designer captions with resource strings and applies the image style. It
        /// must run only once per control, because each SetBtnStyle call adds another pair of hover
        /// handlers.
        /// </summary>
        private void InitShow()
        {
            this.button_add.Text = PartyManager.Properties.Resources.po_btn_add;
            this.button_addParty.Text = PartyManager.Properties.Resources.po_btn_addparty;
            this.button_edit.Text = PartyManager.Properties.Resources.po_btn_edit;
            this.button_del.Text = PartyManager.Properties.Resources.po_btn_del;
            this.button_cancelOrder.Text = PartyManager.Properties.Resources.po_btn_cancelorder;

            SetBtnStyle(this.button_add);
            SetBtnStyle(this.button_addParty);
            SetBtnStyle(this.button_edit);
            SetBtnStyle(this.button_del);
            SetBtnStyle(this.button_cancelOrder);
        }

        /// <summary>
        /// Sizes the button to the btn_1 image so the image fills it exactly, removes the flat
        /// border, and wires hover handlers that swap between btn_1 and btn_1_in.
        /// </summary>
        private void SetBtnStyle(Button btn)
        {
            btn.BackgroundImage = PartyManager.Properties.Resources.btn_1;
            btn.Width = PartyManager.Properties.Resources.btn_1.Width;
            btn.Height = PartyManager.Properties.Resources.btn_1.Height;
            btn.FlatStyle = FlatStyle.Flat;
            btn.FlatAppearance.BorderSize = 0;
            btn.MouseEnter += new EventHandler(btn1_MouseEnter);
            btn.MouseLeave += new EventHandler(btn1_MouseLeave);
        }

        private void btn1_MouseEnter(object sender, EventArgs e)
        {
            // These handlers are attached only by SetBtnStyle, which passes Button instances, so
            // the cast yields the hovered button.
            Button btn = sender as Button;
            btn.BackgroundImage = PartyManager.Properties.Resources.btn_1_in;
        }

        private void btn1_MouseLeave(object sender, EventArgs e)
        {
            Button btn = sender as Button;
            btn.BackgroundImage = PartyManager.Properties.Resources.btn_1;
        }

        /// <summary>
        /// Builds one query that joins parties with its type and with employee twice: t1 for
        /// sale_employee and t2 for insert_employee. Each column is aliased with a resource string,
        /// so the grid headers show that text. Only rows with status 0 are listed, and each call
        /// rebinds the grid from scratch.
        /// </summary>
        public void InitData()
        {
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
            wstrQuery += " from parties ";
            wstrQuery += " left join parties_type on party_type=party_type_id";
            wstrQuery += " left join employee as t1 on t1.employee_id=sale_employee";
            wstrQuery += " left join employee as t2 on t2.employee_id=insert_employee";
            wstrQuery += " where status=0";
            this.dataGridView1.DataSource = AgileDb.getTableFromSql(wstrQuery);
            // Column positions follow the select order. Column 0 is party_id, which is hidden but
            // still read by the other handlers. Columns 3 and 4 are insert_time and party_time,
            // widened to 110.
            this.dataGridView1.Columns[0].Visible = false;
            this.dataGridView1.Columns[4].Width = 110;
            this.dataGridView1.Columns[3].Width = 110;
            AgileDb.SetDataView(this.dataGridView1);
        }

        private void button_add_Click(object sender, EventArgs e)
        {
            // A table booking passes 0, 0 and "-1". button_addParty_Click differs only in passing
            // 0, 1 and "-1".
            ModifyOrder frm = new ModifyOrder(0, 0, "-1");
            frm.ShowDialog();
            this.InitData();
            this.ActiveControl = this.dataGridView1;
        }

        /// <summary>
        /// Returns true only when orderId parses as a long and the parties row exists with status
        /// "0". For example, "15" queries status for party_id 15 and gives true if that status is
        /// 0, and false if it is -1, 2 or no row is found. "abc" returns false without querying at
        /// all.
        /// </summary>
        private bool CheckOrderStatus(string orderId)
        {
            bool bResult = false;
            long lOrderId;
            if (!long.TryParse(orderId, out lOrderId))
            {
                return bResult;
            }
            String wstrQuery = "select status from parties where party_id =" + lOrderId;
            DataTable ldt = AgileDb.getTableFromSql(wstrQuery);
            if (ldt.Rows.Count > 0 && ldt.Rows[0][0].ToString() == "0")
            {
                bResult = true;
            }
            ldt = null;
            return bResult;
        }

        private void button_edit_Click(object sender, EventArgs e)
        {
            this.ActiveControl = this.dataGridView1;
            if (this.dataGridView1.CurrentCell == null)
            {
                return;
            }
            // The status is re-checked because the grid may be stale. If the booking is no longer
            // status 0, the grid is reloaded so the row disappears, and no dialog opens.
            if (!CheckOrderStatus(dataGridView1.Rows[dataGridView1.CurrentCell.RowIndex].Cells[0].Value.ToString()))
            {
                this.InitData();
                this.ActiveControl = this.dataGridView1;
                return;
            }
            // Editing passes 1, 0 and the hidden party_id of the current row.
            ModifyOrder frm = new ModifyOrder(1, 0, dataGridView1.Rows[dataGridView1.CurrentCell.RowIndex].Cells[0].Value.ToString());
            frm.ShowDialog();
            this.InitData();
            this.ActiveControl = this.dataGridView1;
        }

        private void button_addParty_Click(object sender, EventArgs e)
        {
            ModifyOrder frm = new ModifyOrder(0, 1, "-1");
            frm.ShowDialog();
            this.InitData();
            this.ActiveControl = this.dataGridView1;
        }

        private void dataGridView1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (this.dataGridView1.CurrentCell == null)
            {
                return;
            }
            // A RowIndex of -1 is the column header row, so double-clicking a header never opens
            // the editor.
            if (e.RowIndex < 0)
            {
                return;
            }
            if (!CheckOrderStatus(dataGridView1.Rows[dataGridView1.CurrentCell.RowIndex].Cells[0].Value.ToString()))
            {
                this.InitData();
                this.ActiveControl = this.dataGridView1;
                return;
            }
            ModifyOrder frm = new ModifyOrder(1, 0, dataGridView1.Rows[e.RowIndex].Cells[0].Value.ToString());
            frm.ShowDialog();
            this.InitData();
        }

        private void button_del_Click(object sender, EventArgs e)
        {
            this.ActiveControl = this.dataGridView1;
            // Works on SelectedRows rather than CurrentCell, so several bookings can be deleted in
            // one confirmation.
            if (this.dataGridView1.SelectedRows.Count <= 0)
            {
                return;
            }
            if (MessageBox.Show(PartyManager.Properties.Resources.str_sure_del,
                PartyManager.Properties.Resources.login_note,
                MessageBoxButtons.YesNo,
                MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // The grid keeps its rows while the loop runs, so SelectedRows stays valid, and the
                // list is reloaded once afterwards.
                for (int i = dataGridView1.SelectedRows.Count - 1; i >= 0; i--)
                {

                    // If a row fails the check partway through, the method reloads and returns.
                    // Rows already handled earlier in the loop keep status -1 and are not
                    // restored.
                    if (!CheckOrderStatus(dataGridView1.SelectedRows[i].Cells[0].Value.ToString()))
                    {
                        this.InitData();
                        this.ActiveControl = this.dataGridView1;
                        return;
                    }
                    // Deleting only sets status to -1, and the row leaves the list because
                    // InitData shows status 0 alone.
                    string wstrQuery = "update parties set status=-1 where party_id=" + dataGridView1.SelectedRows[i].Cells[0].Value;
                    AgileDb.getTableFromSql(wstrQuery);
                }
                this.InitData();
            }
            this.ActiveControl = this.dataGridView1;
        }

        private void button_cancelOrder_Click(object sender, EventArgs e)
        {
            this.ActiveControl = this.dataGridView1;
            if (this.dataGridView1.SelectedRows.Count <= 0)
            {
                return;
            }
            if (MessageBox.Show(PartyManager.Properties.Resources.str_sure_cancelOrder,
                PartyManager.Properties.Resources.login_note,
                MessageBoxButtons.YesNo,
                MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // Mirrors the delete loop, including the early return on a failed check, but sets
                // status 2. Cancelled rows therefore also drop out of the status 0 list.
                for (int i = dataGridView1.SelectedRows.Count - 1; i >= 0; i--)
                {
                    if (!CheckOrderStatus(dataGridView1.SelectedRows[i].Cells[0].Value.ToString()))
                    {
                        this.InitData();
                        this.ActiveControl = this.dataGridView1;
                        return;
                    }
                    string wstrQuery = "update parties set status=2 where party_id=" + dataGridView1.SelectedRows[i].Cells[0].Value;
                    AgileDb.getTableFromSql(wstrQuery);
                }
                this.InitData();
            }
            this.ActiveControl = this.dataGridView1;
        }
    }
}
