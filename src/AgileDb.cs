using System;
using System.Data;
using System.Data.Odbc;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

namespace PartyManager
{
    /// <summary>
    /// Database access over ODBC, with the connection string from config.ini ([DB] CONN), and the
    /// grid and button styles that the views share.
    /// </summary>
    public class AgileDb
    {
        /// <summary>
        /// The signed-in employee's id, written to the bookings' insert_employee.
        /// </summary>
        public static string gLoginName = "";

        [DllImport("kernel32")]
        private static extern int GetPrivateProfileString(string section, string key, string def, StringBuilder retVal, int size, string filePath);

        public static OdbcConnection getConn()
        {
            StringBuilder temp = new StringBuilder(1024);
            GetPrivateProfileString("DB", "CONN", "", temp, 1024, ".//config.ini");
            return new OdbcConnection(temp.ToString());
        }

        /// <summary>
        /// Runs any statement, a query or an update, with the values bound in order to its ?
        /// marks, and returns the rows it gives. Errors are thrown to the caller.
        /// </summary>
        public static DataTable getTableFromSql(string sql, params object[] values)
        {
            DataTable dt = new DataTable("result");
            using (OdbcConnection conn = getConn())
            {
                OdbcCommand cmd = new OdbcCommand(sql, conn);
                foreach (object value in values)
                {
                    cmd.Parameters.Add(new OdbcParameter { Value = value ?? DBNull.Value });
                }
                new OdbcDataAdapter(cmd).Fill(dt);
            }
            return dt;
        }

        /// <summary>
        /// The next free id of the column: one above the highest, or start for an empty table.
        /// </summary>
        public static int getId(string table, string column, int start)
        {
            DataTable dt = getTableFromSql("select max(" + column + ") from " + table);
            if (dt.Rows.Count == 0 || dt.Rows[0][0] == DBNull.Value)
            {
                return start;
            }
            return Convert.ToInt32(dt.Rows[0][0]) + 1;
        }

        /// <summary>
        /// Whole rows are selected, several at once, so SelectedRows holds what delete and cancel
        /// act on.
        /// </summary>
        public static void SetDataView(DataGridView dgv)
        {
            dgv.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgv.MultiSelect = true;
        }

        public static void SetPlusBtn(Button btn)
        {
            SetImageBtn(btn, PartyManager.Properties.Resources.btn_plus);
        }

        public static void SetJianBtn(Button btn)
        {
            SetImageBtn(btn, PartyManager.Properties.Resources.btn_jian);
        }

        public static void SetEditBtn(Button btn)
        {
            SetImageBtn(btn, PartyManager.Properties.Resources.btn_edit);
        }

        private static void SetImageBtn(Button btn, Image image)
        {
            btn.BackgroundImage = image;
            btn.Width = image.Width;
            btn.Height = image.Height;
            btn.FlatStyle = FlatStyle.Flat;
            btn.FlatAppearance.BorderSize = 0;
        }
    }
}
