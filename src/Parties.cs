/*
 * Main window that hides the login form it receives, chooses the UI culture from config.ini, and
 * hosts a PartyOrder view and a PartyQuery view in the lower split panel. Four menu panels across
 * the top drive it. A click on a panel or on the picture box inside it goes to the same handler:
 * two handlers swap the visible view and mark their panel selected, and the other two open modal
 * dialogs. itemSelected holds the highlighted panel, and hover handlers temporarily put the same
 * highlight on other panels. Closing this form also closes the login form.
 */
using System;
using System.Runtime.InteropServices;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Threading;
using System.Globalization;

namespace PartyManager
{
    public partial class Parties : System.Windows.Forms.Form
    {
        /// <summary>
        /// Panel that currently shows the highlight background. Select moves the highlight, and the
        /// hover handlers never clear it. It must be non-null before Select first runs.
        /// </summary>
        private Panel itemSelected;
        /// <summary>
        /// Set on each construction: 1 for English, otherwise 0.
        /// </summary>
        public static int gType;
        /// <summary>
        /// Login form passed in, hidden here and closed from Parties_FormClosed.
        /// </summary>
        private Form glogin;

        private PartyOrder gPo;
        private PartyQuery gPq;
        
        public Parties(Form lg)
        {
            InitializeComponent();
            this.glogin = lg;
            this.glogin.Hide();
            // The UI culture is set before gPo, gPq and InitShow are built so resource strings read
            // there come in the chosen language.
            gType = GetLang();
            if (gType == 1) //english
            {
                Thread.CurrentThread.CurrentUICulture = System.Globalization.CultureInfo.GetCultureInfo("en-US");
            }
            else
            {
                Thread.CurrentThread.CurrentUICulture = System.Globalization.CultureInfo.GetCultureInfo("zh-TW");
            }
            // Each view is created once and reused; switching views only toggles Visible.
            gPo = new PartyOrder();
            gPq = new PartyQuery();
            InitShow();
        }
     
        [DllImport("kernel32")]
        private static extern int GetPrivateProfileString(string section, string key, string def, StringBuilder retVal, int size, string filePath);
        [DllImport("shell32.dll")]
        public static extern IntPtr ShellExecute(IntPtr hwnd, string lpOperation, string lpFile, string lpParameters, string lpDirectory, int nShowCmd);


        /// <summary>
        /// Reads key LANG of section POS from .//config.ini with an empty default. Only a value
        /// that trims to "1" gives 1; a missing key, a missing file or "2" all give 0.
        /// </summary>
        private int GetLang()
        {
            try
            {
                StringBuilder temp = new StringBuilder(255);
                GetPrivateProfileString("POS", "LANG", "", temp, 255, ".//config.ini");
                if (temp.ToString().Trim() == "1")
                {
                    return 1;
                }
                else
                {
                    return 0;
                }
            }
            catch (Exception err)
            {
                err.GetBaseException();
            }
            return 0;
        }

        /// <summary>
        /// Both views dock Fill into the same Panel2, so they overlap and only their Visible flags
        /// decide which one shows. The order view is shown first, and SplitterDistance 70 replaces
        /// the designer value.
        /// </summary>
        private void InitShow()
        {
            this.Text = PartyManager.Properties.Resources.party_title;
            this.Icon = PartyManager.Properties.Resources.preorder;
            splitContainer1.Panel2.Controls.Add(gPo);
            splitContainer1.SplitterDistance = 70;
            gPo.Dock = DockStyle.Fill;

            splitContainer1.Panel2.Controls.Add(gPq);
            gPq.Dock = DockStyle.Fill;
            
            changeCenterPl(gPo);
            this.WindowState = FormWindowState.Maximized;

            menu1.Click += button_preorder_Click;
            pb1.Click += button_preorder_Click;
            menu2.Click += button_history_Click;
            pb2.Click += button_history_Click;
            menu3.Click += button_msgTemp_Click;
            pb3.Click += button_msgTemp_Click;
            menu4.Click += button_remark_Click;
            pb4.Click += button_remark_Click;
            // Hover highlighting starts from the picture boxes; menu_MouseEnter maps each one to
            // its parent panel.
            pb1.MouseEnter += menu_MouseEnter;
            pb2.MouseEnter += menu_MouseEnter;
            pb3.MouseEnter += menu_MouseEnter;
            pb4.MouseEnter += menu_MouseEnter;
            menu2.MouseLeave += menu_MouseLeave;
            menu3.MouseLeave += menu_MouseLeave;
            menu4.MouseLeave += menu_MouseLeave;
            // Select clears the background of the previous itemSelected, so the field is seeded
            // before the first call.
            itemSelected = menu1;
            Select(menu1);
        }

        /// <summary>
        /// Shows the control inside a suspended layout and then forces one layout pass; hiding the
        /// other view is left to the caller.
        /// </summary>
        private void changeCenterPl(Control p)
        {
            this.SuspendLayout();
            p.Visible = true;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Clears the old panel's background, then gives the new panel the stretched highlight
        /// image.
        /// </summary>
        private void Select(Panel item)
        {
            itemSelected.BackgroundImage = null;
            itemSelected = item;
            itemSelected.BackgroundImage = PartyManager.Properties.Resources.bg_menuitem;
            itemSelected.BackgroundImageLayout = ImageLayout.Stretch;
        }

        /// <summary>
        /// Hides the query view first because both views fill the same panel, then reloads the
        /// order data.
        /// </summary>
        private void button_preorder_Click(object sender, EventArgs e)
        {
            gPq.Visible = false;
            changeCenterPl(gPo);
            Select(menu1);
            gPo.InitData();
        }

        /// <summary>
        /// Forms shown with ShowDialog are not disposed when closed, so it is disposed here.
        /// </summary>
        private void button_remark_Click(object sender, EventArgs e)
        {
            RemarkManage rm = new RemarkManage();
            rm.ShowDialog();
            rm.Dispose();
        }

        /// <summary>
        /// Mirror of the preorder handler; the query view reloads with an empty string argument.
        /// </summary>
        private void button_history_Click(object sender, EventArgs e)
        {
            gPo.Visible = false;
            changeCenterPl(gPq);
            Select(menu2);
            gPq.InitData("");
        }

        private void button_msgTemp_Click(object sender, EventArgs e)
        {
            MsgTemplate mt = new MsgTemplate();
            mt.ShowDialog();
            mt.Dispose();
        }
        
        /// <summary>
        /// The sender is either a menu Panel or a picture box inside one. The exact type check
        /// sends a picture box to its Parent. The selected panel is skipped, so its highlight is
        /// never doubled or altered.
        /// </summary>
        private void menu_MouseEnter(object sender, EventArgs e)
        {
            Type t = sender.GetType();
            Control par = null;
            if (t.Equals(typeof(System.Windows.Forms.Panel)))
            {
                par = sender as Control;
            }
            else
            {
                par = (sender as Control).Parent;
            }
            if (par == itemSelected)
            {
                return;
            }
            par.BackgroundImage = PartyManager.Properties.Resources.bg_menuitem;
            par.BackgroundImageLayout = ImageLayout.Stretch;
        }

        /// <summary>
        /// Removes the hover highlight unless this panel is the selected one.
        /// </summary>
        private void menu_MouseLeave(object sender, EventArgs e)
        {
            Panel p = sender as Panel;
            if (p == itemSelected)
            {
                return;
            }
            p.BackgroundImage = null;
        }

        /// <summary>
        /// Wired to both the form and the top split panel, so moving the pointer onto the
        /// background clears the hover highlight from every panel except the selected one.
        /// </summary>
        private void parties_MouseEnter(object sender, EventArgs e)
        {
            if (menu1 != itemSelected)
            {
                menu1.BackgroundImage = null;
            }
            if (menu2 != itemSelected)
            {
                menu2.BackgroundImage = null;
            }
            if (menu3 != itemSelected)
            {
                menu3.BackgroundImage = null;
            }
            if (menu4 != itemSelected)
            {
                menu4.BackgroundImage = null;
            }
        }

        private void Parties_FormClosed(object sender, FormClosedEventArgs e)
        {
            glogin.Close();
        }

        /// <summary>
        /// Swaps in the alternate help image on hover; MouseLeave restores the normal one.
        /// </summary>
        private void pictureBox_help_MouseEnter(object sender, EventArgs e)
        {
            pictureBox_help.Image = PartyManager.Properties.Resources.main_help_;
        }

        private void pictureBox_help_MouseLeave(object sender, EventArgs e)
        {
            pictureBox_help.Image = PartyManager.Properties.Resources.main_help;
        }

        /// <summary>
        /// Opens the help page through the shell, with show command 1 and no owner window.
        /// </summary>
        private void pictureBox_help_Click(object sender, EventArgs e)
        {
            ShellExecute(IntPtr.Zero, null, "http://www.help-site.example/helps.html?param=pos_parties/", "", "", 1);
        }

    }
}
