/*
 * Supplies an employee CV report with its data source and named parameter values, and moves an
 * employee's attachment between a file and the database. RunReport loads the data, binds the
 * dataSet and tablename fields through SetDataSource, then sets parameters. GetParameter resolves
 * each name from GetPrarameterList into a system variable, a built date string or an employee
 * lookup. SaveAttachment writes a file's bytes into the database keyed by employee id, and
 * ExtractAttachmentToTempFile reads them back into a new temp file. SQL text and parameter names
 * come from the shared string table.
 */
using System;
using System.Runtime;
using System.Data;
using System.Data.SqlClient;
using System.Data.Common;
using System.Collections;
using System.ComponentModel;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Card;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraLayout;
using DevExpress.Data.Filtering;
using DevExpress.XtraPrinting;
using GARRERIA.Base;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Forms;
using GARRERIA.ReportBase;
using GARRERIA.Base.Utilities;
using GARRERIA.ShareUI;
using GARRERIA.HRMBusiness.HR;
using System.IO;
namespace GARRERIA.HRMUI.HR{
    public partial class Rpt_CV_Employee_V2_Edit:TransactionOutput
    {
        #region General Report

        #region Special Overrides

        /// <summary>
        /// SetDataSource binds whatever dataSet and tablename hold when it runs, so it comes after
        /// the data load and before the parameters are set.
        /// </summary>
        public override void RunReport()
        {
            LoadData();
            SetDataSource();
            SetParameter();
        }

        /// <summary>
        /// Does nothing if the file is missing; otherwise the whole file is read into memory and
        /// stored against the given employee id.
        /// </summary>
        private void SaveAttachment(decimal Employee_Id, string Myfile)
        {
            if (Functions.FileExists(Myfile))
            {
                using (var fs = File.OpenRead(Myfile))
                {
                    // The buffer is sized to the full file length, and Convert.ToInt32 throws
                    // OverflowException for files over int.MaxValue bytes.
                    var size = new byte[fs.Length];
                    var rs = fs.Read(size, 0, Convert.ToInt32(fs.Length));
                    fs.Close();

                    string strCmd = string.Empty;
                    // The command text is joined from string table pieces, with BuildParameterName
                    // adding the provider's parameter prefix to the two parameter names.
                    strCmd = Lookups.StringTable.Get(65115) + GARRERIAMain.BuildParameterName(Lookups.StringTable.Get(65220)) + Lookups.StringTable.Get(65253) + GARRERIAMain.BuildParameterName(Lookups.StringTable.Get(4761));
                    // Execute
                    DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strCmd);
                    // The bytes go in as a Binary parameter and the id as Decimal, so neither
                    // value is spliced into the SQL text.
                    GARRERIAMain.DbMain.AddInParameter(cmd, Lookups.StringTable.Get(65286), DbType.Binary, size);
                    GARRERIAMain.DbMain.AddInParameter(cmd, Lookups.StringTable.Get(65319), DbType.Decimal, Employee_Id);
                    int result = GARRERIAMain.DbMain.ExecuteNonQuery(cmd);
                }
            }
        }

        /// <summary>
        /// Returns the path of a temp file holding the stored attachment, or an empty string when
        /// there is nothing stored.
        /// </summary>
        private string ExtractAttachmentToTempFile(decimal Employee_Id)
        {
            string slqText = string.Empty;
            slqText = Lookups.StringTable.Get(65332) + GARRERIAMain.BuildParameterName(Lookups.StringTable.Get(4761));
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(slqText);
            GARRERIAMain.DbMain.AddInParameter(cmd, Lookups.StringTable.Get(4761), DbType.Decimal, Employee_Id);
            object attachment = GARRERIAMain.DbMain.ExecuteScalar(cmd);
            // ExecuteScalar gives null when no row matches and DBNull.Value when the column is
            // null; both cases return an empty string.
            if (attachment != null && attachment != DBNull.Value)
            {
                byte[] data = (byte[])attachment;
                // FileMode.CreateNew throws IOException if a file already exists at the returned
                // temp path.
                string path = Functions.GetTempFilePathWithExtension(Lookups.StringTable.Get(65466));
                FileStream fs = new FileStream(path, FileMode.CreateNew, FileAccess.Write);
                fs.Write(data, 0, data.Length);
                fs.Close();

                return path;
            }
            return string.Empty;
        }

        public override void SetDataSource()
        {
            base.DataSource = dataSet;
            base.DataMember = tablename;
        }

        /// <summary>
        /// Some names read the system variable with the same key, while others read a different
        /// key; any name matched by no branch yields an empty string.
        /// </summary>
        protected override string GetParameter(string paraname)
        {
            if (paraname == Lookups.StringTable.Get(19123))
            {
                return GARRERIAMain.SystemVars[Lookups.StringTable.Get(19123)].ToString().Trim();
            }
            else if (paraname == Lookups.StringTable.Get(19148))
            {
                return GARRERIAMain.SystemVars[Lookups.StringTable.Get(19399)].ToString().Trim();
            }
            else if (paraname == Lookups.StringTable.Get(19179))
            {
                return GARRERIAMain.SystemVars[Lookups.StringTable.Get(19414)].ToString().Trim();
            }
            else if (paraname == Lookups.StringTable.Get(19206))
            {
                return GARRERIAMain.SystemVars[Lookups.StringTable.Get(19439)].ToString().Trim();
            }
            else if (paraname == Lookups.StringTable.Get(36343))
            {
                return GARRERIAMain.SystemVars[Lookups.StringTable.Get(36343)].ToString().Trim();
            }
            else if (paraname == Lookups.StringTable.Get(36352))
            {
                return GARRERIAMain.SystemVars[Lookups.StringTable.Get(36352)].ToString().Trim();
            }
            else if (paraname == Lookups.StringTable.Get(19275))
            {
                return GARRERIAMain.SystemVars[Lookups.StringTable.Get(19446)].ToString().Trim();
            }
            else if (paraname == Lookups.StringTable.Get(19252))
            {
                // Eleven pieces alternate localized labels with the separator from 4915 and
                // unpadded date numbers, so a fifth day in a third month becomes "5" and "3", not
                // "05" and "03".
                string Special_Name = string.Empty;
                string[] arrayList = new string[11];
                arrayList[0] = GARRERIAMain.MsgManager.Localize(Lookups.StringTable.Get(19532));
                arrayList[1] = Lookups.StringTable.Get(4915);
                arrayList[2] = DateTime.Today.Day.ToString();
                arrayList[3] = Lookups.StringTable.Get(4915);
                arrayList[4] = GARRERIAMain.MsgManager.Localize(Lookups.StringTable.Get(19547));
                arrayList[5] = Lookups.StringTable.Get(4915);
                arrayList[6] = DateTime.Today.Month.ToString();
                arrayList[7] = Lookups.StringTable.Get(4915);
                arrayList[8] = GARRERIAMain.MsgManager.Localize(Lookups.StringTable.Get(19566));
                arrayList[9] = Lookups.StringTable.Get(4915);
                arrayList[10] = DateTime.Today.Year.ToString();
                return Special_Name = String.Concat(arrayList);
            }
            else if (paraname == Lookups.StringTable.Get(36318))
            {
                // The employee id for both lookups comes from the system variable keyed by 36402,
                // trimmed.
                return Hr_Employee_Info_View.GetEmployee_Name(GARRERIAMain, GARRERIAMain.SystemVars[Lookups.StringTable.Get(36402)].ToString().Trim());
            }
            else if (paraname == Lookups.StringTable.Get(36369))
            {
                // The position returned is the one current as of today's date.
                return Hr_Employee_Position.GetEmployee_PositionCurrent(GARRERIAMain, GARRERIAMain.SystemVars[Lookups.StringTable.Get(36402)].ToString().Trim(), DateTime.Today);
            }
            return "";
        }

        /// <summary>
        /// The order here differs from the branch order in GetParameter; entries 19229 and 19322
        /// match no branch there and resolve to an empty string.
        /// </summary>
        public override ArrayList GetPrarameterList()
        {
            ArrayList ar = new ArrayList();
            ar.Add(Lookups.StringTable.Get(19123));
            ar.Add(Lookups.StringTable.Get(19148));
            ar.Add(Lookups.StringTable.Get(36343));
            ar.Add(Lookups.StringTable.Get(36352));
            ar.Add(Lookups.StringTable.Get(19179));
            ar.Add(Lookups.StringTable.Get(19206));
            ar.Add(Lookups.StringTable.Get(19275));
            ar.Add(Lookups.StringTable.Get(19229));
            ar.Add(Lookups.StringTable.Get(19252));
            ar.Add(Lookups.StringTable.Get(19322));
            ar.Add(Lookups.StringTable.Get(36318));
            ar.Add(Lookups.StringTable.Get(36369));
            
            return ar;
        }

        #endregion Special Overrides

        #endregion General Report

        /// <summary>
        /// The components container is released only on explicit disposal, then the base class
        /// disposes its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the container that Dispose releases.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
    }
}
