/*
 * Routes HR transaction codes to the screens that handle them, and stores and prints evaluation
 * report files. The LoadTransaction overloads ask S_TRANS for the table that a code references and
 * open the matching building, building-provider or recruitment-request form. RunTransaction
 * instead reads a cached S_TRANS table and uses a flag in the row to choose between a listing form
 * and a single-record form. StoreReportFile writes a file's bytes to the database under a key.
 * PrintEvaluationReport loads an evaluation's report settings and opens either a print dialog or a
 * report input form. Every method goes through the shared garreriaMain object for database access,
 * system variables and localisation.
 */
using GARRERIA.Base.Utilities;
using System;
using System.Data;
using System.IO;
using System.Linq;

namespace GARRERIA.HRMUI.Systems
{
    public partial class HRMStartProcedure : Base.Systems.StartProcedures
    {

        #region Constructor
        #endregion

        #region Metods
        /// <summary>
        /// Hàm xử lý lúc mở màn hình và truyền tham số vào
        /// </summary>
        /// <param name="tranid"></param>
        public void LoadTransaction(string tranid)
        {
            // The selected column comes from HRMConstantPath.SQL_REFERENCE through string.Format,
            // while the transaction code is bound as the @TR_KEY parameter.
            string sql = string.Format("SELECT {0} FROM S_TRANS WHERE TR_KEY=@TR_KEY", HRMConstantPath.SQL_REFERENCE);
            var dbCmd = garreriaMain.DbMain.GetSqlStringCommand(sql);
            garreriaMain.DbMain.AddInParameter(dbCmd, "@TR_KEY", DbType.String, tranid);
            // ExecuteScalar returns the first column of the first row, so a code with no S_TRANS
            // row gives null and an empty column gives DBNull; in both cases no form opens.
            Object obj = garreriaMain.DbMain.ExecuteScalar(dbCmd);
            if (obj != null)
            {
                if (obj != DBNull.Value)
                {
                    string tblname = obj.ToString();
                    // Only these three exact table names open a form, each given an empty second
                    // argument and the code as its third; any other name falls through without a
                    // message.
                    if (tblname == "HR_BUILDING")
                    {
                        new HRMUI.Building.FrmHr_Building(garreriaMain, string.Empty, tranid).Show();
                    }
                    else if (tblname == "HR_BUILDING_PROVIDER")
                    {
                        new HRMUI.Building.FrmHr_Building_Provider(garreriaMain, string.Empty, tranid).Show();
                    }
                    else if (tblname == "HR_REQUEST_RECRUITMENT")
                    {
                        new HRMUI.Recruitment.FrmHr_Request_Recruitment(garreriaMain, string.Empty, tranid).Show();
                    }
                }
            }
        }

        /// <summary>
        /// Runs the same lookup and form choice as the one-argument overload, opening the same
        /// forms with the same arguments.
        /// </summary>
        public void LoadTransaction(string tranid, decimal key)
        {
            string sql = string.Format("SELECT {0} FROM S_TRANS WHERE TR_KEY=@TR_KEY", HRMConstantPath.SQL_REFERENCE);
            var dbCmd = garreriaMain.DbMain.GetSqlStringCommand(sql);
            garreriaMain.DbMain.AddInParameter(dbCmd, "@TR_KEY", DbType.String, tranid);
            Object obj = garreriaMain.DbMain.ExecuteScalar(dbCmd);
            if (obj != null)
            {
                if (obj != DBNull.Value)
                {
                    string tblname = obj.ToString();
                    if (tblname == "HR_BUILDING")
                    {
                        new HRMUI.Building.FrmHr_Building(garreriaMain, string.Empty, tranid).Show();
                    }
                    else if (tblname == "HR_BUILDING_PROVIDER")
                    {
                        new HRMUI.Building.FrmHr_Building_Provider(garreriaMain, string.Empty, tranid).Show();
                    }
                    else if (tblname == "HR_REQUEST_RECRUITMENT")
                    {
                        new HRMUI.Recruitment.FrmHr_Request_Recruitment(garreriaMain, string.Empty, tranid).Show();
                    }
                }
            }
        }

        /// <summary>
        /// Hàm xử lý mở màn hình transaction theo code
        /// </summary>
        /// <param name="tranid">Mã transaction</param>
        public override bool RunTransaction(string tranid)
        {
            // Rows.Find searches on the primary key of the table that TableManager.GetTable
            // returns, so tranid must match that key; an unknown code leaves dr null and the
            // method returns false.
            System.Data.DataRow dr = garreriaMain.TableManager.GetTable(HRMConstantPath.TABLE_S_TRANS, HRMConstantPath.SQL_S_TRANS_LOAD_OBJNAME).Rows.Find(tranid);
            bool _freeLoad = false; //thay đổi mặc định tự động filter người nhập phải là người nhập filter bằng false cho rộng quyền, củ mặc định =true
            if (dr != null)
            {
                // A true value in column 6 sends each table to its listing form, and column 5
                // holds the table name used to choose the screen.
                if (GARRERIA.Base.Utilities.Functions.ConvertBool(dr[6]) == true)
                {
                    _freeLoad = true;
                }
                string tableName = dr[5].ToString();
                if (tableName == HRMConstantPath.TABLE_HR_BUILDING)
                {
                    if (_freeLoad)
                    {
                        new HRMUI.Building.FrmHr_Building_Listing(garreriaMain, null, tableName, string.Empty, tranid, _freeLoad).Show();
                    }
                    else
                    {
                        // On the single-record path the code is passed as both the second and the
                        // third argument, and UpdateInfo is called only after Show.
                        HRMUI.Building.FrmHr_Building frmBuilding = new HRMUI.Building.FrmHr_Building(garreriaMain, tranid, tranid);
                        frmBuilding.Show();
                        frmBuilding.UpdateInfo();
                    }
                }
                else if (tableName == HRMConstantPath.TABLE_HR_BUILDING_PROVIDER)
                {
                    if (_freeLoad)
                    {
                        new HRMUI.Building.FrmHr_Building_Provider_Listing(garreriaMain, null, tableName, string.Empty, tranid, _freeLoad).Show();
                    }
                    else
                    {
                        HRMUI.Building.FrmHr_Building_Provider frmProvider = new HRMUI.Building.FrmHr_Building_Provider(garreriaMain, tranid, tranid);
                        frmProvider.Show();
                        frmProvider.UpdateInfo();
                    }
                }
                else if (tableName == HRMConstantPath.TABLE_HR_REQUEST_RECRUITMENT)
                {
                    // The recruitment screens open only when GetPermission returns a string other
                    // than empty for the recruitment-request approval type; an empty result shows
                    // the localised not-enough-permission error instead.
                    if (ShareBusiness.HR.Hr_Permission_Approval.GetPermission(garreriaMain,ShareBusiness.HR.Hr_Permission_Approval_Type.Hr_Request_Recruitment) != string.Empty)
                    {
                        if (_freeLoad)
                        {
                            // This listing constructor takes one argument fewer than the building
                            // listings, with no empty-string argument before tranid.
                            new HRMUI.Recruitment.FrmHr_Request_Recruitment_Listing(garreriaMain, null, tableName, tranid, _freeLoad).Show();
                        }
                        else
                        {
                            HRMUI.Recruitment.FrmHr_Request_Recruitment frmRecruitment = new HRMUI.Recruitment.FrmHr_Request_Recruitment(garreriaMain, tranid, tranid);
                            frmRecruitment.Show();
                            frmRecruitment.UpdateInfo();
                        }
                    }
                    else
                        GARRERIAMessageBox.ShowErrorMessage(garreriaMain.MsgManager.Localize(ConstantMessages.MSG_NOT_ENOUGH_PERMISSION));
                }
                else
                {
                    // A row whose table name matches none of the three tables returns true, while
                    // a handled table, a refused permission and a missing row all reach the final
                    // false.
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Reads the whole file into memory and stores it as a binary parameter with pr_key as its
        /// reference; if FileExists reports no file, nothing happens and no error is raised.
        /// </summary>
        public void StoreReportFile(decimal pr_key, string filename)
        {
            // Save File with bytes to files databases.
            if (Functions.FileExists(filename))
            {
                FileStream sourceStram = File.OpenRead(filename);
                try
                {
                    // The buffer size is the stream length converted to Int32, so a file larger
                    // than Int32.MaxValue bytes makes Convert.ToInt32 throw an OverflowException
                    // before any read.
                    byte[] bytes = new byte[Convert.ToInt32(sourceStram.Length)];
                    int bytesRead = sourceStram.Read(bytes, 0, Convert.ToInt32(sourceStram.Length));
                    sourceStram.Close();
                    string SQL = string.Empty;
                    // The SQL text is a template filled from two SystemVars entries, the
                    // assessment-type entry and the system id, before its parameters are added.
                    SQL = string.Format(HRMConstantPath.SQL_ASSESSMENT_TEMPLATE_STOREFILE, garreriaMain.SystemVars[HRMConstantPath.TABLE_HR_ASSESSMENT_TYPE], garreriaMain.SystemVars[HRMConstantPath.SYS_ID]);
                    //Store file header information
                    var dbcmdAttach = garreriaMain.DbMain.GetSqlStringCommand(SQL);
                    // The parameter names are the column-name constants, so the template must
                    // refer to its parameters by those same names.
                    garreriaMain.DbMain.AddInParameter(dbcmdAttach, HRMConstantPath.COL_REPORT_FILEDATA, DbType.Binary, bytes);
                    garreriaMain.DbMain.AddInParameter(dbcmdAttach, HRMConstantPath.COL_REPORT_FILE_REF, DbType.Decimal, pr_key);
                    var intresult = garreriaMain.DbMain.ExecuteNonQuery(dbcmdAttach);

                }
                finally
                {
                    // Runs even when the read or the insert throws; calling Close on a FileStream
                    // that is already closed has no further effect.
                    sourceStram.Close();
                }
            }
        }

        /// <summary>
        /// In đánh giá bở phận máy xuất lianh tinh prid,tên người đánh giá,thời gian đánh gi
        /// </summary>
        /// <param name="reportName"></param>
        /// <param name="recKey"></param>
        private void PrintEvaluationReport(string reportName, string recKey)
        {
            string SQL = string.Empty;
            // The query is built by joining five pieces in this order: a search clause, the login
            // id from SystemVars, an options clause, the user's organization id and an evaluation
            // clause; only recKey is bound as a parameter.
            string[] sqlkeys = new string[5];
            sqlkeys[0] = HRMConstantPath.WHERE_EVALUATION_SEARCH_REPORT_5;
            sqlkeys[1] = garreriaMain.SystemVars[HRMConstantPath.SYS_LOGINID];
            sqlkeys[2] = HRMConstantPath.WHERE_SYS_OPTIONS_6;
            sqlkeys[3] = garreriaMain.UserInfo.OrganizationID;
            sqlkeys[4] = HRMConstantPath.WHERE_HR_EVALUATION_1;
            SQL = string.Concat(sqlkeys);
            var dbCmd = garreriaMain.DbMain.GetSqlStringCommand(SQL);
            garreriaMain.DbMain.AddInParameter(dbCmd, HRMConstantPath.COL_REC_KEY, DbType.String, recKey);
            // The result table is named Search; its first row supplies the report file reference,
            // the option value and the record key used below.
            DataTable dt = garreriaMain.DbMain.LoadDataTable(dbCmd, "Search");
            bool isLoadDefaultReport = false;
            try
            {
                // A value that Convert.ToBoolean cannot read as true or false makes it throw, and
                // the catch rethrows it unchanged to the caller.
                isLoadDefaultReport = Convert.ToBoolean(garreriaMain.SystemVars["PRINT_DEFAULT_REPORT"]);
            }
            catch (Exception e)
            {
                throw;
            }
            // Unless exactly one row was found and default printing is off, the evaluation print
            // dialog opens modally and the method ends; zero or two matching rows both take this
            // path.
            if (dt.Rows.Count != 1 || isLoadDefaultReport)
            {
                var evaluationPrintFrom = new EVALUATION.FrmRpt_Evaluation_Print(garreriaMain, recKey);
                var dReturn = evaluationPrintFrom.ShowDialog();
                return;
            }

            //Get report file when design complete store in file of HR_ASSESSMENT_TYPE
            Base.Forms.FrmTranPrint.TransactionOutputObject _transactionPrintObj = new Base.Forms.FrmTranPrint.TransactionOutputObject(
                                                                                    Functions.ConvertDecimal(dt.Rows[0][HRMConstantPath.COL_REPORT_FILE_REF]),
                                                                                    dt.Rows[0][HRMConstantPath.COL_SYS_OPTVALUE].ToString(),
                                                                                    Convert.ToInt16(dt.Rows[0][HRMConstantPath.COL_REC_KEY]));
            //define report
            string strReportFileName = GetFile(_transactionPrintObj.Pr_Key);
            // GetFile resolves the report file from the row's file reference. The row's record key
            // is narrowed by Convert.ToInt16 above, so a key over 32767 throws an
            // OverflowException. The file's last write time in UTC is passed on with its name.
            DateTime lastReportUpdatedTime = System.IO.File.GetLastWriteTimeUtc(strReportFileName);

            Base.Forms.TransactionOutput report = null;
            // The constants are compared with an upper-case, trimmed copy of reportName; a name
            // that matches neither constant leaves report null and opens nothing.
            switch (reportName.ToUpper().Trim())
            {
                case HRMConstantPath.RPT_EVALUATION_PERSONAL:
                    // Both cases build a report with null as the second argument and 0 as the
                    // last, then pass it to FrmReportInputNew with the print object, the write
                    // time and the file name, and show that form without blocking.
                    report = new EVALUATION.Rpt_Evaluation_Personal(garreriaMain, null, recKey, strReportFileName, 0);
                    GARRERIA.ReportBase.FrmReportInputNew frmEvaluationPersonal = new GARRERIA.ReportBase.FrmReportInputNew(garreriaMain, recKey, report, _transactionPrintObj, lastReportUpdatedTime, strReportFileName);
                    frmEvaluationPersonal.Show();
                    break;
                case HRMConstantPath.RPT_EVALUATION_PERSONAL_DETAIL:
                    report = new EVALUATION.Rpt_Evaluation_Personal_Detail(garreriaMain, null, recKey, strReportFileName, 0);
                    GARRERIA.ReportBase.FrmReportInputNew frmEvaluationPersonaDetail = new GARRERIA.ReportBase.FrmReportInputNew(garreriaMain, recKey, report, _transactionPrintObj, lastReportUpdatedTime, strReportFileName);
                    frmEvaluationPersonaDetail.Show();
                    break;
                default:
                    break;
            }
        }
        #endregion
    }
}
