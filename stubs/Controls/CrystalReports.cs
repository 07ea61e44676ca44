// Stand-in for the Crystal Reports renderer (CrystalDecisions): no report layout is drawn. A report
// document holds its data source, and the viewer shows the data source's rows as text; PrintReport
// writes that text to standard output in place of a printer.
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;

namespace CrystalDecisions.CrystalReports.Engine
{
    public class ReportDocument
    {
        DataSet dataSource;

        public void SetDataSource(DataSet dataSet)
        {
            dataSource = dataSet;
        }

        /// <summary>Releases an open report: the stand-in opens no report engine, so there is nothing to release.</summary>
        public void Close()
        {
        }

        /// <summary>Each table's rows, a "column: value" line each column.</summary>
        public override string ToString()
        {
            StringBuilder text = new StringBuilder();
            if (dataSource == null)
                return "";
            foreach (DataTable table in dataSource.Tables)
            {
                text.AppendLine("[" + table.TableName + "]");
                foreach (DataRow row in table.Rows)
                {
                    foreach (DataColumn column in table.Columns)
                    {
                        byte[] bytes = row[column] as byte[];
                        text.AppendLine(column.ColumnName + ": " + (bytes != null ? "(" + bytes.Length + " bytes)" : row[column].ToString()));
                    }
                    text.AppendLine();
                }
            }
            return text.ToString();
        }
    }
}

namespace CrystalDecisions.Windows.Forms
{
    public class CrystalReportViewer : UserControl
    {
        readonly TextBox textBox = new TextBox();
        object reportSource;

        public CrystalReportViewer()
        {
            textBox.Multiline = true;
            textBox.ReadOnly = true;
            textBox.ScrollBars = ScrollBars.Both;
            textBox.Dock = DockStyle.Fill;
            Controls.Add(textBox);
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
                textBox.Lines = (value == null ? "" : value.ToString()).Split(new string[] { Environment.NewLine }, StringSplitOptions.None);
            }
        }

        public void PrintReport()
        {
            Console.Out.Write(reportSource == null ? "" : reportSource.ToString());
            Console.Out.Flush();
        }
    }
}
