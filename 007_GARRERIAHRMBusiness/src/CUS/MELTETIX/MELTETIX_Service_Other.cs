/*
 * Loads rows of the MELTETIX_Service_Other table into the shared DataSet, rewrites their
 * Status_Name and Staff_Info, and supplies the column list and lookup tables that ObjectBase works
 * with. Construction can run LoadData at once, then always runs LoadFields. LoadData fills a
 * stored SQL template and can extend it with tokens built from Day_Start and Day_End and with a
 * Status clause. After loading, it relabels each row from Day_Quantity and the stored Status,
 * using the rules picked by the Status field. LoadEmptyData loads with a (1=1) condition and then
 * adds lookup tables through LoadOtherDm, which LoadData does not call. Callers set Day_Start,
 * Day_End and Status before calling LoadData, because those public fields shape both the query and
 * the labelling.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using GARRERIA.Base;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;

namespace GARRERIA.HRMBusiness.CUS.MELTETIX
{
    public class MELTETIX_Service_Other : ObjectBase
    {
        /// <summary>
        /// Formatted by Functions.ParseDate and joined into the query text, together with Day_End,
        /// only when Condittion is non-empty.
        /// </summary>
        public DateTime Day_Start;
        public DateTime Day_End;
        /// <summary>
        /// Serves both as the query filter value and as the choice of relabelling rules in
        /// LoadData; the empty default applies every rule, and a null would throw at the
        /// Status.Equals calls there.
        /// </summary>
        public string Status = String.Empty;
        public bool Is_Manager;

        /// <summary>
        /// Field initializers run before this body, so a LoadData started here sees an empty Status
        /// and Day_Start and Day_End at DateTime.MinValue, and so takes the branch for every
        /// status; FieldCollection is built only after that load.
        /// </summary>
        public MELTETIX_Service_Other(GARRERIAMain garreriaMain, bool isEmpty, bool nodanhmuc)
            : base(garreriaMain, "MELTETIX_Service_Other", nodanhmuc)
        {
            if (!isEmpty)
            {
                LoadData();
            }

            LoadFields();
        }

        public override void LoadFields()
        {
            // Each entry ties a column name to the DbType FieldManager should use for it;
            // Status_Salary and Register_Rule are AnsiString, while the other text columns are
            // String.
            FieldCollection = new List<FieldInfo>
            {
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "RSID", DbType.Int64, 0),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Register_Name", DbType.String, 0),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Created_Date", DbType.DateTime, 0),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Created_By", DbType.String, 0),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Register_Date", DbType.DateTime, 0),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Service_Code", DbType.String, 0),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Status", DbType.String, 0),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Service_Name", DbType.String, 0),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Job_Start", DbType.DateTime, 0),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Status_Name", DbType.String, 0),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Team_Leader", DbType.String, 0),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Staff_Quantity", DbType.Int32, 0),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Staff_Name", DbType.String, 0),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Day_Quantity", DbType.Int32, 0),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Yearmonth", DbType.String, 0),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Login_Id", DbType.Int64, 0),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Instruction", DbType.String, 0),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Time_Quantity", DbType.Int32, 0),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Code_Quantity", DbType.Int32, 0),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Staff_Info", DbType.String, 0),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Area", DbType.String, 0),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Status_Salary", DbType.AnsiString, 0),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Register_To", DbType.String, 0),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Register_From", DbType.String, 0),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Vehicle_Fee_To", DbType.String, 0),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Vehicle_Fee_From", DbType.String, 0),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Modified_Date", DbType.DateTime, 0),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Modified_By", DbType.String, 0),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Request_Payment", DbType.String, 0),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Shift", DbType.String, 0),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Number", DbType.Int32, 0),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Number_Of_Terms", DbType.Int32, 0),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Number_Of_Hours", DbType.Int32, 0),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Vehicle_Fee_Key", DbType.String, 0),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Description", DbType.String, 0),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Total_Number", DbType.Int32, 0),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Register_Rule", DbType.AnsiString, 0)
            };

            ExcludedFieldList = "RSID, Login_Id";
        }

        /// <summary>
        /// Each lookup table is loaded only when the DataSet holds no table of that name, so
        /// repeated calls add nothing new; when NoDanhmuc is true, none is loaded.
        /// </summary>
        public override void LoadOtherDm()
        {
            if (!NoDanhmuc)
            {
                if (DataSet.Tables.IndexOf("DM_User") < 0)
                {
                    GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_User", "Vung_Quyen", "Is_Hidden");
                }

                if (DataSet.Tables.IndexOf("DM_User_Manager") < 0)
                {
                    GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_User_Manager", "Login_Id", "Is_Hidden");
                }

                if (DataSet.Tables.IndexOf("DM_Service") < 0)
                {
                    GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_Service", "Service_Code", "Is_Hidden");
                }

                if (DataSet.Tables.IndexOf("DM_Status") < 0)
                {
                    // DM_Status is not read from the database; it is built from the list
                    // GetAllStatus returns, one row per ItemCombobox with its Id and Name.
                    var status = MELTETIX_Status.GetAllStatus(GARRERIAMain);

                    DataTable tb = new DataTable
                    {
                        TableName = "DM_Status"
                    };
                    // Columns added by name alone have the string type, so each Id is stored as
                    // text.
                    DataColumn clId = tb.Columns.Add("RSID");
                    DataColumn clName = tb.Columns.Add("Name");

                    foreach (ItemCombobox status1 in status)
                    {
                        DataRow r = tb.NewRow();
                        r["RSID"] = status1.Id;
                        r["Name"] = status1.Name;
                        tb.Rows.Add(r);
                    }

                    // Adding the table under the name DM_Status is what makes the IndexOf check
                    // above skip this block on later calls.
                    DataSet.Tables.Add(tb);
                }

                if (DataSet.Tables.IndexOf("DM_Area") < 0)
                {
                    String strColumn = "Business_Type";
                    // DM_Area comes through LoadTableByCommand rather than LoadLocalizedTable,
                    // with Is_Branch and the extra Business_Type column passed in.
                    GARRERIAMain.TableManager.LoadTableByCommand(DataSet, "DM_Area", "RSID", "Is_Branch", strColumn);
                }

                if (DataSet.Tables.IndexOf("CUS_Agency") < 0)
                {
                    GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "CUS_Agency", "RSID", "Is_Hidden");
                }
            }
        }

        /// <summary>
        /// Unlike LoadData, this path sets DataTable and then loads the lookup tables, so a form
        /// built on an empty record also gets its lookups.
        /// </summary>
        public override void LoadEmptyData()
        {
            String strCommandText = MyReader.ReadSqlText("SqlMELTETIX_Service_Other.GetLoadEmpty", TableName, " (1=1) ");
            GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(strCommandText), DataSet, TableName);

            DataTable = DataSet.Tables[TableName];

            LoadOtherDm();
        }

        public override void LoadData()
        {
            // ReadSqlText fills the GetLoad template with the table name and a condition on RSID.
            string strCommandText = MyReader.ReadSqlText("SqlMELTETIX_Service_Other.GetLoad", TableName, "WHERE RSID < @RSID");

            // Only with a non-empty Condittion is the text extended, in fixed order: the template,
            // a marker, the formatted Day_Start, a marker, the formatted Day_End, and a closing
            // marker.
            if (Condittion != String.Empty)
            {
                string[] arrPlace = new string[6];
                arrPlace[0] = strCommandText;
                arrPlace[1] = "IN_YEARMONTH_IN_SERVICE_CODE";
                arrPlace[2] = Functions.ParseDate(Day_Start);
                arrPlace[3] = "IN_YEARMONTH_NOT_IN_SERVICE_CODE";
                arrPlace[4] = Functions.ParseDate(Day_End);
                arrPlace[5] = "IN_DAY_START_AND_NOT_IN_DAY_END";
                strCommandText = String.Concat(arrPlace);

                if (Status != String.Empty)
                {
                    // The Status clause is added only inside the Condittion branch, so when
                    // Condittion is empty, the text built here has no Status filter.
                    strCommandText = strCommandText + "AND A.Status = @Status; ";
                }
            }

            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strCommandText);
            // The Status parameter is added on every call, even when the text has no @Status.
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "Status", DbType.AnsiString, Status);
            // LoadDataSet puts the rows into DataSet under TableName; the loops below then change
            // them in place.
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);

            // Check End Time
            if (Status.Equals(MELTETIX_Status.WAITTING) || Status.Equals(MELTETIX_Status.CHECK))
            {
                foreach (DataRow dataRow in DataSet.Tables[TableName].Rows)
                {
                    DataRow dr = dataRow;
                    // Day_Quantity is read through ToString and Convert.ToDecimal, so each row
                    // needs a numeric value; a DBNull becomes an empty string, which
                    // Convert.ToDecimal rejects with a FormatException. For example, -1 gives the
                    // overdue label, and 2.5 passes both 0 < x and x < 3 and gets the
                    // near-deadline label.
                    if (Convert.ToDecimal(dr["Day_Quantity"].ToString()) < 0)
                    {
                        dr["Status_Name"] = "Hủy do quá hạn";
                    }

                    if (0 < Convert.ToDecimal(dr["Day_Quantity"].ToString()))
                    {
                        if (Convert.ToDecimal(dr["Day_Quantity"].ToString()) < 3)
                        {
                            dr["Status_Name"] = "Gần hết hạn";
                        }
                    }

                    // This check runs after the two above and labels any Day_Quantity of 3 or
                    // more as waiting for review or waiting for acceptance, so the overdue and
                    // near-deadline labels are kept; for example 2 gives the near-deadline label,
                    // and 0 keeps the status name loaded from the database.
                    if (Convert.ToDecimal(dr["Day_Quantity"].ToString()) >= 3)
                    {
                        if (dr["Status"].ToString().Equals(MELTETIX_Status.CHECK))
                        {
                            dr["Status_Name"] = "Chờ kiểm duyệt";
                        }
                        else
                        {
                            dr["Status_Name"] = "Chờ tiếp nhận";
                        }
                    }

                    // Staff_Info is overwritten with the output of Functions.Decrypt, so after
                    // this loop the table holds plain text for every row.
                    dr["Staff_Info"] = Functions.Decrypt(dr["Staff_Info"].ToString());
                }
            }

            // This branch labels rows by their stored Status alone and ignores Day_Quantity; a row
            // whose Status matches none of the three keeps the Status_Name loaded from the
            // database.
            if (Status.Equals(MELTETIX_Status.APPROVED) || Status.Equals(MELTETIX_Status.CANCEL) || Status.Equals(MELTETIX_Status.USER_CHECK))
            {
                foreach (DataRow dataRow in DataSet.Tables[TableName].Rows)
                {
                    DataRow dr = dataRow;
                    if (dr["Status"].ToString().Equals(MELTETIX_Status.APPROVED))
                    {
                        dr["Status_Name"] = "Hoàn thành";
                    }
                    else if (dr["Status"].ToString().Equals(MELTETIX_Status.CANCEL))
                    {
                        dr["Status_Name"] = "Hủy";
                    }
                    else if (dr["Status"].ToString().Equals(MELTETIX_Status.USER_CHECK))
                    {
                        dr["Status_Name"] = "Chờ kiểm duyệt hủy";
                    }

                    // As in the waiting branch, each row's Staff_Info is replaced in place by its
                    // decrypted text.
                    dr["Staff_Info"] = Functions.Decrypt(dr["Staff_Info"].ToString());
                }
            }

            // An empty Status applies both rule sets; a Status equal to none of WAITTING, CHECK,
            // APPROVED, CANCEL, USER_CHECK or the empty string matches no branch, so rows keep
            // their loaded Status_Name and Staff_Info.
            if (Status.Equals(String.Empty))
            {
                foreach (DataRow dr in DataSet.Tables[TableName].Rows)
                {
                    // Same deadline thresholds as the waiting branch: below 0 is overdue, above 0
                    // and below 3 is near the deadline, and exactly 0 is left unchanged.
                    if (Convert.ToDecimal(dr["Day_Quantity"].ToString()) < 0) dr["Status_Name"] = "Hủy do quá hạn";
                    if (0 < Convert.ToDecimal(dr["Day_Quantity"].ToString()))
                    {
                        if (Convert.ToDecimal(dr["Day_Quantity"].ToString()) < 3) dr["Status_Name"] = "Gần hết hạn";

                    }
                    // Same ordering as the waiting branch: this labels every value of 3 or more
                    // as waiting, keeping the overdue and near-deadline labels, and the finished,
                    // cancelled and cancel-review checks below run last, so a row's stored Status
                    // wins over any deadline label.
                    if (Convert.ToDecimal(dr["Day_Quantity"].ToString()) >= 3)
                    {
                        if (dr["Status"].ToString().Equals(MELTETIX_Status.CHECK))
                        {
                            dr["Status_Name"] = "Chờ kiểm duyệt";
                        }
                        else
                        {
                            dr["Status_Name"] = "Chờ tiếp nhận";
                        }
                    }
                    // Worked trace: a row with Day_Quantity 1 and stored Status CANCEL first gets
                    // the near-deadline label, then this chain overwrites it with the cancelled
                    // label.
                    if (dr["Status"].ToString().Equals(MELTETIX_Status.APPROVED)) dr["Status_Name"] = "Hoàn thành";
                    else if (dr["Status"].ToString().Equals(MELTETIX_Status.CANCEL)) dr["Status_Name"] = "Hủy";
                    else if (dr["Status"].ToString().Equals(MELTETIX_Status.USER_CHECK)) dr["Status_Name"] = "Chờ kiểm duyệt hủy";
                    // Decryption runs last for each row, after all the label rules.
                    dr["Staff_Info"] = Functions.Decrypt(dr["Staff_Info"].ToString());
                }
            }

            // DataTable is pointed at the loaded table only after relabelling and decryption, so
            // readers of DataTable see the final values.
            DataTable = DataSet.Tables[TableName];
        }
    }
}
