// Stand-in for the Crystal Reports runtime (its report engine and its Windows Forms viewer),
// which is not to be had here. A report is a plain text file that holds parameter fields written
// {?name}; the viewer shows that text with each field replaced by the value set for it.
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace CrystalDecisions.CrystalReports.Engine
{
    public class ReportDocument : IDisposable
    {
        private string text;
        private readonly Dictionary<string, object> values = new Dictionary<string, object>();

        /// <summary>Reads the report file; a path written with backslashes is found too.</summary>
        public void Load(string filename)
        {
            text = File.ReadAllText(filename.Replace('\\', Path.DirectorySeparatorChar));
            values.Clear();
        }

        public void SetParameterValue(string name, object val)
        {
            if (text == null || !text.Contains("{?" + name + "}"))
            {
                throw new ArgumentException("The report has no parameter field " + name);
            }
            values[name] = val;
        }

        /// <summary>Lets go of the loaded report; the document then shows nothing.</summary>
        public void Close()
        {
            text = null;
            values.Clear();
        }

        public void Dispose()
        {
            Close();
        }

        /// <summary>The report's text with every parameter field that has a value filled in.</summary>
        public override string ToString()
        {
            string result = text ?? "";
            foreach (KeyValuePair<string, object> field in values)
            {
                result = result.Replace("{?" + field.Key + "}", Convert.ToString(field.Value));
            }
            return result;
        }
    }
}

namespace CrystalDecisions.Windows.Forms
{
    public class CrystalReportViewer : TextBox
    {
        private object reportSource;

        public CrystalReportViewer()
        {
            Multiline = true;
            ReadOnly = true;
            ScrollBars = ScrollBars.Both;
        }

        public int ActiveViewIndex { get; set; }
        public bool DisplayGroupTree { get; set; }
        public string SelectionFormula { get; set; }
        public string ViewTimeSelectionFormula { get; set; }

        public object ReportSource
        {
            get { return reportSource; }
            set
            {
                reportSource = value;
                Text = Convert.ToString(value);
            }
        }
    }
}
