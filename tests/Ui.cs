using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using PartyManager;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PartyManager.Tests
{
    /// <summary>
    /// Each test starts on the tests' own database with no bookings or remarks and English texts,
    /// and ends with every window closed.
    /// </summary>
    public abstract class UiTest : IDisposable
    {
        protected UiTest()
        {
            Config("1");
            Thread.CurrentThread.CurrentUICulture = System.Globalization.CultureInfo.GetCultureInfo("en-US");
            AgileDb.getTableFromSql("delete from parties");
            AgileDb.getTableFromSql("delete from party_default_remark");
            AgileDb.getTableFromSql("delete from employee where employee_id not in ('admin','clerk')");
        }

        public void Dispose()
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
            {
                f.Close();
            }
        }

        protected static void Config(string lang)
        {
            File.WriteAllText("config.ini", "[POS]\nLANG=" + lang + "\n[DB]\nCONN=Driver={MariaDB Unicode};Server=localhost;Database=partymanager_test;User=party;Password=party;\n");
        }

        /// <summary>Signs in through the login form and returns the main window it opens.</summary>
        protected static Parties SignIn(string name = "admin", string password = "admin")
        {
            login lg = new login();
            lg.Show();
            Get<TextBox>(lg, "textBox_name").Text = name;
            Get<TextBox>(lg, "textBox_pwd").Text = password;
            Click(lg, "button_ok");
            return Application.OpenForms.OfType<Parties>().LastOrDefault();
        }

        protected static T Get<T>(object o, string field)
        {
            return (T)o.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        }

        /// <summary>Runs the Click handler of the named button, as a click on it does.</summary>
        protected static void Click(object o, string button)
        {
            Call(o, button + "_Click", null, EventArgs.Empty);
        }

        protected static void Call(object o, string method, object sender, EventArgs e)
        {
            o.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, new object[] { sender, e });
        }

        /// <summary>
        /// Runs act, and answers each window that opens meanwhile with the next handler; one that
        /// opens when no handler is left is closed and fails the test. Returns the captions of the
        /// message boxes among them.
        /// </summary>
        protected static List<string> Answer(Action act, params Action<Form>[] handlers)
        {
            List<string> captions = new List<string>();
            List<string> unexpected = new List<string>();
            Queue<Action<Form>> next = new Queue<Action<Form>>(handlers);
            HashSet<Form> seen = new HashSet<Form>(Application.OpenForms.Cast<Form>());
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                Form f = Application.OpenForms.Cast<Form>().ToList().FirstOrDefault(x => x.Visible && !seen.Contains(x));
                if (f == null)
                {
                    return;
                }
                seen.Add(f);
                if (f.GetType().Name == "MessageBoxForm")
                {
                    captions.Add(f.Text);
                }
                if (next.Count == 0)
                {
                    unexpected.Add(f.GetType().Name);
                    f.DialogResult = DialogResult.Cancel;
                    return;
                }
                // Run outside the tick, so a message box that the handler opens is answered too.
                Action<Form> handler = next.Dequeue();
                f.BeginInvoke((Action)(() => handler(f)));
            };
            timer.Start();
            try
            {
                act();
            }
            finally
            {
                timer.Dispose();
            }
            Assert.Empty(unexpected);
            Assert.Empty(next);
            return captions;
        }

        protected static void Ok(Form f)
        {
            f.DialogResult = DialogResult.OK;
        }

        protected static void No(Form f)
        {
            f.DialogResult = DialogResult.No;
        }

        protected static void Yes(Form f)
        {
            f.DialogResult = DialogResult.Yes;
        }

        protected static DataGridView Grid(object o)
        {
            return Get<DataGridView>(o, "dataGridView1");
        }

        /// <summary>The cells of one grid column, as text.</summary>
        protected static string[] Column(object o, int column)
        {
            return Grid(o).Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells[column].Value)).ToArray();
        }

        protected static string Sql(string sql, params object[] values)
        {
            return string.Join(",", AgileDb.getTableFromSql(sql, values).Rows.Cast<System.Data.DataRow>().Select(r => Convert.ToString(r[0])));
        }

        /// <summary>A booking of the given type and status, sold by clerk and entered by admin.</summary>
        protected static void Book(int id, int type, int status, string tel)
        {
            AgileDb.getTableFromSql("insert into parties(party_id,party_name,party_type,insert_time,party_time,customer_name,customer_tel,sale_employee,insert_employee,status)"
                + " values(?,?,?,now(),now(),?,?,'clerk','admin',?)", id, "Party " + id, type, "Guest " + id, tel, status);
        }
    }
}
