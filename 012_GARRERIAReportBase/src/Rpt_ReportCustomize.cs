/*
 * Builds the data set a customizable report prints and supplies the report's text parameters. The
 * constructor stores the report, then fills the data source and parameters. SetDataSource copies
 * the report's template table, filtered and sorted as the report settings ask, plus every other
 * table of the report's data set. GetParameter resolves each name listed by GetPrarameterList from
 * system variables, localized text, today's date or the report period.
 */
using DevExpress.XtraReports.UI;
using DevExpress.XtraPrinting;
using System.Collections;
using System.Data;
using System;

using GARRERIA.ReportBase;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;

namespace GARRERIA.ReportBase
{
    public class Rpt_ReportCustomize : GARRERIA.Base.Forms.TransactionOutput
    {
        /// <summary>
        /// Holds the copies built by SetDataSource, so the report binds to these copies and not to
        /// the report's own data set.
        /// </summary>
        private DataSet dsDataSource;
        
        /// <summary>
        /// Source of the data set, sort settings, filter condition and period; it must be assigned
        /// before SetDataSource runs.
        /// </summary>
        private GARRERIAReport oReport;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        
        public Rpt_ReportCustomize()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }
        public Rpt_ReportCustomize(GARRERIAMain garreriaMain, GARRERIAReport report, string tablename, string filename)
            : base(garreriaMain, null, null, tablename, filename, Support.EmbeddedData.ReadInt(30684))
      {
            this.tablename = tablename;
            // Assigned before SetDataSource, which reads oReport throughout.
            oReport = report;
            this.SetDataSource();
            SetParameter();
      }

        //Set Data Source
        public override void SetDataSource()
        {
            this.dsDataSource = new DataSet();
            string strSortField = string.Empty;
            // Reads only indexes 0, 2 and 4 of Sort_Field and Sort_Direction.
            for (int i = 0; i < 5; i += 2)
            {
                if (this.oReport.Sort_Field[i] != string.Empty)
                {
                    // Fields that are not columns of the template table are skipped, so a stale
                    // field name does not break the sort.
                    if (oReport.DataSet.Tables[this.oReport.Template_Table_Tmp].Columns.IndexOf(this.oReport.Sort_Field[i]) >= 0)
                    {
                        // Appends "field direction," to the text built so far. For example,
                        // Code/ASC then Name/DESC gives "Code ASC,Name DESC,".
                        string[] strSortColumns = new string[5];
                        strSortColumns[0] = strSortField;
                        strSortColumns[1] = this.oReport.Sort_Field[i].Trim();
                        strSortColumns[2] = " ";
                        strSortColumns[3] = this.oReport.Sort_Direction[i];
                        strSortColumns[4] = ",";
                        strSortField = string.Concat(strSortColumns);
                    }
                }
            }
            if (strSortField != string.Empty)
            {
                // Drops the trailing comma, turning "Code ASC,Name DESC," into "Code ASC,Name
                // DESC".
                strSortField = strSortField.Substring(0, strSortField.Length - 1);
            }
            try
            {
                // Set only when a row filter was applied, so the unfiltered branch below adds the
                // template table exactly once.
                bool bFiltered = false;
                if (this.oReport.Print_Condition_Extra != string.Empty)
                {
                    // The condition "<All>", like an empty one, means no filter, and the code
                    // falls through to the unfiltered path.
                    if (this.oReport.Print_Condition_Extra.Trim() != "<All>")
                    {
                        // Uses the condition as the view's row filter and the built sort text as
                        // its sort order; ToTable keeps only the rows that pass, in that order.
                        DataView dvPrintData = new DataView(this.oReport.DataSet.Tables[this.oReport.Template_Table_Tmp], this.oReport.Print_Condition_Extra, strSortField, DataViewRowState.CurrentRows);
                        DataTable dtPrint = dvPrintData.ToTable();
                        dsDataSource.Tables.Add(dtPrint);
                        bFiltered = true;
                    }
                }
                if (!bFiltered)
                {
                    if (strSortField != string.Empty)
                    {
                        // No row filter is applied here, so all rows are kept and only sorted.
                        DataView dvSort = new DataView(this.oReport.DataSet.Tables[this.oReport.Template_Table_Tmp], string.Empty, strSortField, DataViewRowState.CurrentRows);
                        DataTable dtSort = dvSort.ToTable();
                        dsDataSource.Tables.Add(dtSort);
                    }
                    else
                    {
                        // With no filter and no sort, a plain copy keeps the rows in their stored
                        // order.
                        dsDataSource.Tables.Add(oReport.DataSet.Tables[oReport.Template_Table_Tmp].Copy());
                    }
                }
                // Adds a copy of every other table, so sections bound to them still find their
                // data.
                foreach (DataTable dtTemp in oReport.DataSet.Tables) 
                {
                    if (dtTemp.TableName == oReport.Template_Table_Tmp) continue;
                    dsDataSource.Tables.Add(dtTemp.Copy());
                }
            }
            catch (Exception)
            {
                // Tables added before the failure remain in the data set, and it is still assigned
                // below.
                GARRERIAMessageBox.ShowErrorMessage(this.GARRERIAMain.MsgManager.Localize("33002"));
            }
            this.DataSource = dsDataSource;
            // Binds to tablename, which the constructor set before calling this method.
            this.DataMember = tablename;
        }

        /// <summary>
        /// Unknown names fall through the switch and return an empty string.
        /// </summary>
        protected override string GetParameter(string paraname)
        {
            switch (paraname)
            {
                case "Report_Period_Name":
                    // Most cases return a system variable as trimmed text.
                    return this.GARRERIAMain.SystemVars["Report_Period_Name"].ToString().Trim();

                case "Report_Day_Beg":
                    return this.GARRERIAMain.SystemVars["Report_Day_Beg"].ToString().Trim();

                case "Report_Day_End":
                    return this.GARRERIAMain.SystemVars["Report_Day_End"].ToString().Trim();

                case "Range_Day_End":
                    return (this.GARRERIAMain.SystemVars["Range_Day_Beg"].ToString().Trim()
                                    + " " + this.GARRERIAMain.SystemVars["Report_Period_Name"].ToString().Trim());

                case "Print_WS_Code":
                    return this.GARRERIAMain.SystemVars["Print_WS_Code"].ToString().Trim();

                case "Print_Date_Time":
                    return this.GARRERIAMain.SystemVars["Print_Date_Time"].ToString().Trim();

                case "Range_Day_Beg":
                    return this.GARRERIAMain.SystemVars["Range_Day_Beg"].ToString().Trim();

                case "Print_User_Code":
                    // Concatenates user code, a localized label, the two-digit day, a label, the
                    // two-digit month, a label and the year, each separated by a space. Day 5 of
                    // month 3 gives "05" and "03".
                    string[] strPrintDate = new string[13];
                    strPrintDate[0] = this.GARRERIAMain.SystemVars["Print_User_Code"].ToString().Trim();
                    strPrintDate[1] = " ";
                    strPrintDate[2] = GARRERIAMain.MsgManager.Localize("11054");
                    strPrintDate[3] = " ";
                    DateTime today = System.DateTime.Today;
                    strPrintDate[4] = today.Day.ToString().PadLeft(2, '0');
                    strPrintDate[5] = " ";
                    strPrintDate[6] = GARRERIAMain.MsgManager.Localize("11055");
                    strPrintDate[7] = " ";
                    today = System.DateTime.Today;
                    strPrintDate[8] = today.Month.ToString().PadLeft(2, '0');
                    strPrintDate[9] = " ";
                    strPrintDate[10] = GARRERIAMain.MsgManager.Localize("11056");
                    strPrintDate[11] = " ";
                    today = System.DateTime.Today;
                    strPrintDate[12] = today.Year.ToString();
                    return string.Concat(strPrintDate);

                case "Report_Period_Name_Cur":
                    return this.oReport.ReportPeriod.ReportPeriodName;

                case "Report_Day_Beg_Cur":
                    // The *_Cur values come from the report's own period and use the eight-digit
                    // yyyyMMdd form, not the system variables.
                    return this.oReport.ReportPeriod.DayStart.ToString("yyyyMMdd");

                case "Report_Day_End_Cur":
                    return this.oReport.ReportPeriod.DayEnd.ToString("yyyyMMdd");

            }
            return "";
        }

        /// <summary>
        /// Lists 11 names, each with a matching case in GetParameter.
        /// </summary>
        public override ArrayList GetPrarameterList()
        {
            ArrayList arr = new ArrayList();
            arr.Add("Range_Day_Beg");
            arr.Add("Range_Day_End");
            arr.Add("Report_Period_Name");
            arr.Add("Report_Day_Beg");
            arr.Add("Report_Day_End");
            arr.Add("Print_Date_Time");
            arr.Add("Print_WS_Code");
            arr.Add("Print_User_Code");
            arr.Add("Report_Period_Name_Cur");
            arr.Add("Report_Day_Beg_Cur");
            arr.Add("Report_Day_End_Cur");
            return arr;
        }
        
        
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Only the designer container is disposed here, and only on an explicit dispose; the
            // base class handles the rest.
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
        #endregion
    }
}
