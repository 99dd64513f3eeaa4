/*
 * A maximized form that shows one party's Crystal Reports document in a viewer. The ReportDocument
 * is created with the form, loaded and bound to the viewer by SetShow, and closed and disposed
 * when the form is disposed.
 */
using System;
using System.Drawing;
using System.Windows.Forms;


//报表
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Windows.Forms;
using PartyManager.Properties;

namespace PartyManager
{
    public class ViewReport : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;
        private CrystalDecisions.CrystalReports.Engine.ReportDocument rd = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
        private CrystalDecisions.Windows.Forms.CrystalReportViewer crystalReportViewer1;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing)
            {
                // The report is closed and disposed only on the disposing pass, together with the
                // other managed components.
                rd.Close();
                rd.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.crystalReportViewer1 = new CrystalDecisions.Windows.Forms.CrystalReportViewer();
            this.SuspendLayout();
            // 
            // crystalReportViewer1
            // 
            this.crystalReportViewer1.ActiveViewIndex = -1;
            this.crystalReportViewer1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.crystalReportViewer1.DisplayGroupTree = false;
            this.crystalReportViewer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.crystalReportViewer1.Location = new System.Drawing.Point(0, 0);
            this.crystalReportViewer1.Name = "crystalReportViewer1";
            this.crystalReportViewer1.SelectionFormula = "";
            this.crystalReportViewer1.Size = new System.Drawing.Size(590, 374);
            this.crystalReportViewer1.TabIndex = 0;
            this.crystalReportViewer1.ViewTimeSelectionFormula = "";
            // 
            // ViewReport
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(590, 374);
            this.Controls.Add(this.crystalReportViewer1);
            this.Name = "ViewReport";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "ViewReport";
            this.ResumeLayout(false);

        }

        public ViewReport()
        {
            InitializeComponent();
            InitShow();
            this.WindowState = FormWindowState.Maximized;
            this.Icon = PartyManager.Properties.Resources.preorder;
        }

        private void InitShow()
        {
            this.Text = PartyManager.Properties.Resources.vr_title;
        }

        private void InitData()
        {
        }

        /// <summary>
        /// Loads party_note.rpt from the application's startup folder and sets the printer
        /// parameter to AgileDb.gLoginName and party_id to the parsed id. A non-numeric partyId
        /// makes int.Parse throw. That lands in the same catch as a missing report file, so the
        /// database error message is shown and the viewer keeps no report.
        /// </summary>
        public void SetShow(String partyId)
        {
            try
            {
                //加载报表
                string strDir = System.Windows.Forms.Application.StartupPath;
                string lstrRptPath = strDir + "\\party_note.rpt";
                rd.Load(lstrRptPath);
                rd.SetParameterValue("printer", AgileDb.gLoginName);
                rd.SetParameterValue("party_id", int.Parse(partyId));

                // The viewer is bound only after both parameters are set, so it never receives a
                // partly filled report.
                this.crystalReportViewer1.ReportSource = rd;
            }
            catch (Exception ee)
            {
                ee.GetBaseException();
                MessageBox.Show(PartyManager.Properties.Resources.global_db_error,
                    PartyManager.Properties.Resources.login_note,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);
            }
        }
    }
}
