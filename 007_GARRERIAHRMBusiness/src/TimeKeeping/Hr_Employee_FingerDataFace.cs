/*
 * Loads employee enrollment, finger and face records for a date range and employee status into the
 * DataTable of an ObjectBase bound to "Hr_Finger_Face", keyed on Employee_id. The constructor
 * stores the date range and registers field metadata, and then LoadData fills the rows and derives
 * Enroll_Old and the face image columns. CheckBusinessRules, Clean_FingerTemp, Update_Finger_Auto
 * and Sync_Finger_Form_Dm_Pr_Detail_Finger all edit those rows in place. Only Update_Finger_Auto
 * and Sync_Finger_Form_Dm_Pr_Detail_Finger then save through UpdateData. Two standalone SqlClient
 * helpers run ad hoc SQL on their own connections and bind positional parameters by scanning the
 * query text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using System.Data;
using GARRERIA.Base.Utilities;
using System.Data.Common;
using GARRERIA.Base.Security;
using System.IO;

using GARRERIA.HRMBusiness.HR;

namespace GARRERIA.HRMBusiness.TimeKeeping
{
    /// <summary>
    /// DataTable, DataSet, TableName, FieldCollection and ExcludedFieldList come from ObjectBase;
    /// the base constructor receives the fixed table name "Hr_Finger_Face".
    /// </summary>
    public class Hr_Employee_FingerDataFace : ObjectBase
    {
        private bool allow_save = false;
        /// <summary>
        /// Constructor argument kept so instance methods can hand it to Hr_Employee_Finger_Temp and
        /// reach its ExceptionManager.
        /// </summary>
        GARRERIAMain ftsmain = null;

        /// <summary>
        /// Selects which stored procedure LoadData calls and whether it decodes face images into
        /// bitmaps; set it before LoadData.
        /// </summary>
        private bool isFaceIMG = false;
        public bool IsFaceIMG
        {
            get { return isFaceIMG; }
            set { isFaceIMG = value; }
        }
        private DateTime day_start = DateTime.Today;

        private DateTime day_end = DateTime.Today;

        /// <summary>
        /// A null or empty value is replaced in LoadData by the default status, and the replacement
        /// stays in this field for later loads.
        /// </summary>
        private string employee_startus = String.Empty;

        /// <summary>
        /// The dates are assigned before LoadFields runs, and LoadFields is the last step, so field
        /// metadata exists before any load call.
        /// </summary>
        public Hr_Employee_FingerDataFace(GARRERIAMain ftsmain, DateTime day_start, DateTime day_end)
            : base(ftsmain, "Hr_Finger_Face")
        {
            this.ftsmain = ftsmain;
            this.day_start = day_start;
            this.day_end = day_end;
            LoadFields();
        }

        public string Employee_Startus
        {
            get { return employee_startus; }
            set { employee_startus = value; }
        }
        public bool Allow_save { get { return allow_save; } set { allow_save = value; } }


        private string str_employee_id = string.Empty;

        private string str_enroll = string.Empty;

        private string str_pr_ogar = string.Empty;

        /// Get or set Employee_id
        //
        // Summary:
        //     Get/Set value Employee_id
        //
        // Returns:
        //     Value type: System.String
        //
        // Remark:
        //     String to set: employee_id
        public string Employee_id
        {
            get
            {
                return str_employee_id;
            }
            set
            {
                str_employee_id = value;
            }
        }


        /// Get or set Enroll
        //
        // Summary:
        //     Get/Set value Enroll
        //
        // Returns:
        //     Value type: System.String
        //
        // Remark:
        //     String to set: enroll
        public string Enroll
        {
            get
            {
                return str_enroll;
            }
            set
            {
                str_enroll = value;
            }
        }


        /// Get or set Pr_Ogar
        //
        // Summary:
        //     Get/Set value Pr_Ogar
        //
        // Returns:
        //     Value type: System.String
        //
        // Remark:
        //     String to set: pr_ogar
        public string Pr_Ogar
        {
            get
            {
                return str_pr_ogar;
            }
            set
            {
                str_pr_ogar = value;
            }
        }
        public DateTime Day_Start
        {
            get
            {
                return day_start;
            }
            set
            {
                day_start = value;
            }
        }
        public DateTime Day_End
        {
            get
            {
                return day_end;
            }
            set
            {
                day_end = value;
            }
        }
        //
        // Summary:
        //     Load field in FieldCollection
        //
        public override void LoadFields()
        {
            // The collection is rebuilt from scratch on each call; the fourth argument is true for
            // the first ten fields, Enroll through Holder_Finger, and false for the rest.
            FieldCollection = new List<FieldInfo>();

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Enroll", DbType.Int32, true));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Holder_Name", DbType.String, true));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Pr_Ogar", DbType.String, true));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Pr_Ogar_DESC", DbType.String, true));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Pr_Group", DbType.String, true));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Pr_Group_Desc", DbType.String, true));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Pr_Detail", DbType.String, true));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Pr_Detail_Desc", DbType.String, true));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Holder_Enroll_Detail", DbType.String, true));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Holder_Finger", DbType.Int32, true));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DateUpdate", DbType.DateTime, false));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "IsActive", DbType.Int32, false));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FingerImage", DbType.Int32, false));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FaceImage", DbType.Object, false));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FaceImageReference", DbType.String, false));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EnrollGroup", DbType.Int32, false));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "UserRoleDevice", DbType.Int16, false));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Hr_Email", DbType.String, false));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Hr_PhoneNumber", DbType.String, false));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Img_User", DbType.Binary, false));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "LHLD40h", DbType.Int32, false));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "LHLD40h_Percent", DbType.Decimal, false));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "OT50", DbType.Double, false));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "OT50_Percent", DbType.Decimal, false));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "OT200", DbType.Double, false));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "OT200_Percent", DbType.Decimal, false));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "OT270", DbType.Double, false));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "OT270_Percent", DbType.Decimal, false));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "OT300", DbType.Double, false));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "OT300_Percent", DbType.Decimal, false));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "OT400", DbType.Double, false));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "OT400_Percent", DbType.Decimal, false));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Description", DbType.String, false));

            // Comma-separated list read by the base class; it contains every field registered with
            // true above except Holder_Finger, plus FaceImage.
            ExcludedFieldList = "Enroll,Pr_Ogar,Pr_Ogar_DESC,Pr_Group_Desc,Pr_Group,Pr_Detail_Desc,Holder_Enroll_Detail,Holder_Name,Pr_Detail,Pr_Group,FaceImage";
        }

        //
        // Summary:
        //     Set role changing data
        //
        public override void SetRole()
        {
            //Check role
            if (GARRERIAMain.IsCheckSecurityNew)
            {
                // Only one of the two permission members is assigned, depending on which security
                // mode the main object reports.
                mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_HR_TIME_FINGER;
            }
            else
            {
                GARRERIAFunction = GARRERIAFunctionCollection.HR_TIME_FINGER;
            }
        }

        //
        // Summary:
        //     Check business
        //
        public override void CheckBusinessRules()
        {
            // Base rules run first; the loop below only adjusts rows and reports, it never throws.
            base.CheckBusinessRules();

            DataRow drEmp = null;
            string msg_er = string.Empty;
            // For each live row with an Enroll, GetHr_Employee returns the first live row in the
            // same table holding that Enroll. Example: rows A and B both have Enroll 15. Scanning
            // A finds A itself, so nothing changes. Scanning B finds A, so B loses its Enroll and
            // gets a "B --> A" message. The earliest row keeps the number.
            foreach (DataRow dr in DataTable.Rows)
            {
                if (dr.RowState != DataRowState.Deleted)
                {
                    if (!String.IsNullOrEmpty(dr["Enroll"].ToString()))
                    {
                        if (GetHr_Employee(dr["Enroll"].ToString(), out drEmp))
                        {
                            if (String.Compare(drEmp["Employee_id"].ToString(), dr["Employee_id"].ToString()) != 0)
                            {
                                // Message parts in order: a localized caption, a line break and
                                // dash, this row's Employee_id, an arrow, the Employee_id of the
                                // row already holding the number, a second localized caption, the
                                // enroll value, and a fixed literal.
                                string[] temp = new string[]
                                {
                                (GARRERIAMain.ResourceManager.GetLocalizedText("TX", "CapNhatSoLieuVauToMayChamCong")),
                                    "\r\n- ",
                                    dr["Employee_id"].ToString(),
                                    " --> ",
                                    drEmp["Employee_id"].ToString(),
                                    "  ",
                                    (GARRERIAMain.ResourceManager.GetLocalizedText("TX", "TheChamCong")),
                                    dr["Enroll"].ToString(),
                                    "HoDaTonTai"
                                };

                                string new_msgTemp = String.Concat(temp);

                                // Cleared only after the message array is built, because the
                                // message includes the enroll value; once empty, GetHr_Employee
                                // skips this row for later lookups.
                                dr["Enroll"] = "";

                                // The conflict text is also stored on the row itself, so it
                                // travels with the data if the rows are saved.
                                dr["Description"] = new_msgTemp;

                                msg_er = String.Concat(msg_er, new_msgTemp);
                            }
                        }

                    }

                }
            }
            // Messages from all conflicting rows are joined and shown in a single error box, and
            // the caller gets no other signal.
            if (String.Compare(msg_er, string.Empty) != 0)
            {
                GARRERIAMessageBox.ShowErrorMessage(msg_er);
            }
        }

        //
        // Summary:
        //     Load other DM
        //
        public override void LoadOtherDm()
        {
            // Each lookup table is loaded only when the DataSet lacks it, so repeated calls don't
            // add duplicate tables; the organization table is added as a Copy of the shared one.
            if (DataSet.Tables.IndexOf(HRTableCollection.Pr_Hr_OrganizationTable) < 0)
            {
                DataSet.Tables.Add(GARRERIAMain.TablePr_Hr_Organization.Copy());
            }

            if (DataSet.Tables.IndexOf("PR_Hr_OGar_AVG") < 0)
            {
                DataTable dtOGarAvg = GARRERIAMain.TableManager.LoadTableByFilter(this.DataSet, "PR_Hr_OGar_AVG", GARRERIATableFillModeCollection.LAST_REFRESHED_LOCAL);

            }

            if (DataSet.Tables.IndexOf(HRTableCollection.Pr_HrTable) < 0)
            {
                DataTable dtPr = GARRERIAMain.TableManager.LoadTableByFilter(this.DataSet, HRTableCollection.Pr_HrTable, GARRERIATableFillModeCollection.LAST_REFRESHED_LOCAL);

            }

            if (DataSet.Tables.IndexOf("Hr_Finger") < 0)
            {
                DataTable dtFinger = GARRERIAMain.TableManager.LoadTableByFilter(this.DataSet, "Hr_Finger", GARRERIATableFillModeCollection.LAST_REFRESHED_LOCAL);
            }
        }
        /// <summary>
        /// Only "Hr_Finger_Image" is handled; any other name does nothing.
        /// </summary>
        public override void LoadOtherDm(string table_name)
        {
            if (string.Compare(table_name, "Hr_Finger_Image") == 0)
            {
                if (DataSet.Tables.IndexOf("Hr_Finger_Image") < 0)
                {
                    // The organization filter from GetPrOrganizationFilter has its Pr_Ogar_AKL
                    // column qualified with the Pr_Hr_OGar_AVG table name before being appended as
                    // the WHERE clause.
                    string strSQL = String.Concat("Select Enroll,ReferenceCode FROM Hr_Finger_Image WHERE ", GetPrOrganizationFilter().Replace("Pr_Ogar_AKL", "Pr_Hr_OGar_AVG.Pr_Ogar_AKL"), " ");

                    DbCommand dcm = GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
                    GARRERIAMain.DbMain.LoadDataSet(dcm, DataSet, "Hr_Finger_Image");

                    try
                    {
                        // A key on ReferenceCode lets callers use Rows.Find by reference code;
                        // setting it requires the loaded ReferenceCode values to be unique.
                        DataSet.Tables["Hr_Finger_Image"].PrimaryKey = new DataColumn[1] { DataSet.Tables["Hr_Finger_Image"].Columns["ReferenceCode"] };
                    }
                    catch (GARRERIAException ex)
                    {
                        ftsmain.ExceptionManager.ProcessException(ex);
                    }
                }


            }
        }
        //
        // Summary:
        //     Refresh DM
        //
        public override void RefreshDm()
        {
            // Reloads the organization table and both detail finger tables; the last two calls
            // pass a list of the columns Enroll, Pr_Ogar_AKL and IsActive.
            DataTable dtTable = GARRERIAMain.TableManager.LoadTableByFilter(this.DataSet, "PR_Hr_OGar_AVG", GARRERIATableFillModeCollection.LAST_REFRESHED_LOCAL);
            DataTable dtPr_Hr_Detail_Finger = GARRERIAMain.TableManager.LoadTableByFilter(this.DataSet, "Pr_Hr_Detail_Finger", "Enroll,Pr_Ogar_AKL,IsActive");
            DataTable dtPr_Hr_Detail_Finger_Temp = GARRERIAMain.TableManager.LoadTableByFilter(this.DataSet, "Pr_Hr_Detail_Finger_Temp", "Enroll,Pr_Ogar_AKL,IsActive");
        }

        //
        // Summary:
        //     Load data from DB
        //
        public override void LoadData()
        {
            //Xây dựng câu lệnh SQL
            try
            {
                // Existing rows are cleared before the new result set is loaded into the same
                // table.
                if (DataTable != null)
                    DataTable.Clear(); // clear load lại mới nhanh

                // Status is filled here, not in the constructor, so a value set through
                // Employee_Startus before loading takes priority.
                if (employee_startus == null || string.Compare(employee_startus, string.Empty) == 0)
                {
                    ///Mặt định là nhưng đang còn làm việc
                    employee_startus = Hr_Default_Values.GetEmployee_Status_Default(GARRERIAMain);
                }

                string strSQL = string.Empty;
                // Face mode calls a different procedure; both receive the same parameter list
                // below.
                if (IsFaceIMG)
                {
                    strSQL = "Spd_Hr_Finger_GetData_FaceImage";
                }
                else
                {
                    strSQL = "Spd_Hr_Finger_GetData";
                }


                DbCommand dcm = GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);

                // The command text is a procedure name, so the type must be StoredProcedure for
                // the parameters to bind by name.
                dcm.CommandType = CommandType.StoredProcedure;

                // day_end is sent twice, as @day_to and as @To_Date.
                GARRERIAMain.DbMain.AddInParameter(dcm, "@day_to", DbType.DateTime, this.day_end);

                GARRERIAMain.DbMain.AddInParameter(dcm, "@employee_status", DbType.String, this.employee_startus);
                GARRERIAMain.DbMain.AddInParameter(dcm, "@From_Date", DbType.DateTime, this.day_start);

                GARRERIAMain.DbMain.AddInParameter(dcm, "@To_Date", DbType.DateTime, this.day_end);

                // Both organization lists come from the logged-in user, so each user sees only
                // rows for their own organizations.
                GARRERIAMain.DbMain.AddInParameter(dcm, "@Pr_Ogar_AKL", DbType.String, GARRERIAMain.UserInfo.ListOrganizationID);
                GARRERIAMain.DbMain.AddInParameter(dcm, "@Pr_Ogar_AVG_Filter", DbType.String, GARRERIAMain.UserInfo.ListPrOrganizationID);


                //Lưu vào DataSet của Class này
                GARRERIAMain.DbMain.LoadDataSet(dcm, this.DataSet, TableName);

                // Re-read from the DataSet because LoadDataSet fills the table by name, and the
                // DataTable property must point at that table.
                DataTable = DataSet.Tables[TableName];

                // Employee_id becomes the key, so each employee may appear only once; a duplicate
                // makes this assignment throw, and the outer catch reports it.
                DataTable.PrimaryKey = new DataColumn[1] { DataTable.Columns["Employee_id"] };


                foreach (DataRow dr in DataTable.Rows)
                {
                    if (dr.RowState != DataRowState.Deleted)
                    {
                        // Example results from getEnrollID: "" gives 0, "1205" gives 1, and
                        // "1205-1206-1207" gives 2.
                        dr["Enroll_Old"] = getEnrollID(dr["Enroll"].ToString());


                        #region "Anh khuon mat"

                        // DBNull converts to an empty string, so rows with no face data never get
                        // Has_FaceImage set.
                        if (dr["FaceImage"] != null)
                        {
                            if (dr["FaceImage"].ToString().Length > 0)
                            {
                                dr["Has_FaceImage"] = 1;
                                if (IsFaceIMG)
                                {
                                    try
                                    {
                                        // The stored text is read as base64, and the decoded image
                                        // is copied into a new Bitmap. The copy is needed because
                                        // the source Image and its stream are disposed when the
                                        // using blocks end. Any decoding error is swallowed,
                                        // leaving Face_Image_display unset for that row only.
                                        string base64String = dr["FaceImage"].ToString();
                                        if (string.Compare(base64String, string.Empty) != 0)
                                        {
                                            using (MemoryStream memoryStream = new MemoryStream(Convert.FromBase64String(base64String)))
                                            using (System.Drawing.Image faceImage = System.Drawing.Image.FromStream(memoryStream))
                                            {
                                                dr["Face_Image_display"] = new System.Drawing.Bitmap(faceImage);
                                            }
                                        }
                                    }
                                    catch
                                    {

                                    }

                                }
                            }

                        }


                        #endregion

                        // Ends any edit left open on the row by the column assignments above.
                        dr.EndEdit();
                    }
                }


                // Accepting changes marks the derived columns as original values, so Enroll_Old,
                // Has_FaceImage and Face_Image_display don't appear as pending edits to a later
                // save.
                DataTable.AcceptChanges();



            }
            catch (Exception ex)
            {
                // Any load error, including a duplicate key, ends the load early and shows the
                // full exception text; the method still returns normally.
                GARRERIAMessageBox.ShowErrorMessage(ex.ToString());
            }


        }

        /// <summary>
        /// Returns 0 for an empty string, otherwise the number of '-' separators with a floor of 1.
        /// For example, "12-" splits into two parts and gives 1, the same as "12". The caller
        /// always passes a ToString result, never null.
        /// </summary>
        private int getEnrollID(string str_enroll)
        {
            if (string.Compare(str_enroll, string.Empty) == 0)
            {
                return 0;
            }
            else
            {
                string numberToProcess = str_enroll;
                string[] numbers = numberToProcess.Split('-');

                if (numbers.Length - 1 >= 1)
                {
                    return numbers.Length - 1;
                }
                else
                {
                    return 1;
                }
            }
        }
        //
        // Summary:
        //     Load empty data
        //
        public override void LoadEmptyData()
        {
            // The condition 1=0 makes the query return the column layout only: two nvarchar(max)
            // columns and zero rows.
            string strSQL = "Select Pr_Ogar_AKL = cast('' as nvarchar(max)), Employee_id = cast('' as nvarchar(max)) where 1=0";
            DbCommand dcm = GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);

            GARRERIAMain.DbMain.LoadDataSet(dcm, this.DataSet, TableName);

            DataTable = DataSet.Tables[TableName];

            // Same Employee_id key as LoadData, so code that finds rows by key works on the empty
            // table too.
            DataTable.PrimaryKey = new DataColumn[1] { DataTable.Columns["Employee_id"] };

            // FaceImage is added when missing, typed as Object with a null default, so code
            // reading dr["FaceImage"] finds the column.
            if (!DataTable.Columns.Contains("FaceImage"))
            {
                DataColumn colTemp = new DataColumn("FaceImage", System.Type.GetType("System.Object"));
                System.Byte[] imagebyte1 = null;
                colTemp.DefaultValue = imagebyte1;
                DataTable.Columns.Add(colTemp);
            }
            // Lookup tables are loaded after the empty table exists, using the same
            // skip-if-present rule.
            LoadOtherDm();

        }


        //
        // Summary:
        //     Update data
        //
        public override void UpdateData()
        {
            base.UpdateData();
        }




        /// <summary>
        /// Linear scan that returns the first live row whose trimmed Enroll equals strEnroll. Blank
        /// enrolls are skipped, so an empty strEnroll never matches. Because CheckBusinessRules
        /// calls it once per row, the check grows with the square of the row count.
        /// </summary>
        private bool GetHr_Employee(string strEnroll, out DataRow drHR)
        {
            foreach (DataRow dr in DataTable.Rows)
            {
                if (dr.RowState != DataRowState.Deleted && String.Compare(dr["Enroll"].ToString().Trim(), string.Empty) != 0)
                {
                    if (System.String.Compare(dr["Enroll"].ToString().Trim(), strEnroll) == 0)
                    {
                        drHR = dr;
                        return true;

                    }
                }

            }

            drHR = null;
            return false;
        }

        public string Check_Enroll_Duplicate()
        {
            string msg = String.Empty;


            // The database query runs only while Hr_Finger_Image is absent from the DataSet;
            // otherwise an empty string is returned at once.
            if (DataSet.Tables.IndexOf("Hr_Finger_Image") < 0)
            {
                // Selects every employee whose non-blank Enroll is shared with at least one other
                // employee. Two people holding Enroll 7 produce two lines, one per person.
                string strsql = "SELECT * FROM Hr_Employee WHERE Isnull(Enroll,'') <> '' AND Enroll IN (SELECT Enroll FROM Hr_Employee WHERE Isnull(Enroll,'') <> '' GROUP BY Enroll HAVING COUNT(*) > 1) ";
                DbCommand dcm = GARRERIAMain.DbMain.GetSqlStringCommand(strsql);

                DataTable dtTemp = GARRERIAMain.DbMain.LoadDataTable(dcm, "Hr_Employee");

                foreach (DataRow dr in dtTemp.Rows)
                {
                    msg = String.Concat(
                        msg,
                        "\r\n ",
                        dr["Enroll"].ToString(),
                        " Giong ",
                        dr["Holder_Name"].ToString(),
                        " DongNhanSu"
                        );
                }

            }

            // An empty result means either no shared numbers were found or the check was skipped.
            return msg;
        }

        public bool Clean_FingerTemp()
        {
            try
            {


                // Clears Holder_Enroll_Detail on live rows whose IsActive is 0; nothing is saved
                // here.
                foreach (DataRow dr in DataTable.Rows)
                {

                    if (dr.RowState != DataRowState.Deleted)
                    {
                        // A DBNull IsActive makes Convert.ToInt16 throw, and the method then
                        // returns false. Rows already cleared before the failure stay cleared.
                        if (Convert.ToInt16(dr["IsActive"]) == 0)
                        {
                            dr["Holder_Enroll_Detail"] = "";
                            dr.EndEdit();
                        }
                    }
                }
                return true;
            }
            catch
            {
                return false;

            }
        }

        public void Update_Finger_Auto(string list_enroll_number, DataView vHr_Finger)
        {
            // The same enroll list feeds both the temp-template object and the query below.
            Hr_Employee_Finger_Temp myhr_Finger_Temp = new Hr_Employee_Finger_Temp(ftsmain, list_enroll_number);

            // The list is inserted directly after "in", so callers must pass it already in
            // parentheses, such as "(1,2,3)".
            String strSQL = String.Concat("SELECT * FROM Pr_Hr_Detail_Finger_Temp Where Enroll in ", list_enroll_number, " ");
            DbCommand dbcm = GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);

            DataTable dt_Finger_Old = GARRERIAMain.DbMain.LoadDataTable(dbcm, "Pr_Hr_Detail_Finger_Temp");

            // A key on Enroll lets the name lookup below use Rows.Find.
            dt_Finger_Old.PrimaryKey = new DataColumn[1] { dt_Finger_Old.Columns["Enroll"] };

            foreach (DataRowView drv in vHr_Finger)
            {
                String Holder_Enroll_Detail = String.Empty;
                // Each enroll is probed for fingers 0 through 9 with a two-part Find, so the temp
                // object's table must be keyed on Enroll and finger number. Every template with a
                // detail adds Holder_Finger, the detail and "_". Example: finger 1 "ABC" and
                // finger 3 "XYZ" give "1ABC_3XYZ_". Each used template is marked active.
                for (int finger = 0; finger <= 9; finger++)
                {

                    System.Data.DataRow drTemplate = myhr_Finger_Temp.DataTable.Rows.Find(new object[] { drv["Enroll"], finger });
                    if (drTemplate != null)
                    {
                        if (String.Compare(drTemplate["Holder_Enroll_Detail"].ToString(), string.Empty) != 0)
                        {
                            Holder_Enroll_Detail = String.Concat(
                                Holder_Enroll_Detail
                                 , drTemplate["Holder_Finger"].ToString()
                                 , drTemplate["Holder_Enroll_Detail"].ToString()
                                 , "_");
                            drTemplate["IsActive"] = 1;
                        }
                    }
                }

                // The row is written only when templates were found and the string differs, so an
                // enroll with no templates keeps its old value and unchanged rows create no edits.
                if (String.Compare(Holder_Enroll_Detail, string.Empty) != 0)
                {
                    if (String.Compare(drv["Holder_Enroll_Detail"].ToString(), Holder_Enroll_Detail) != 0)
                    {
                        drv["Holder_Enroll_Detail"] = Holder_Enroll_Detail;
                        drv.EndEdit();
                    }
                }

                // The holder name is copied from the database temp table whenever it differs from
                // the row's value.
                System.Data.DataRow drHr = dt_Finger_Old.Rows.Find(new object[] { drv["Enroll"] });
                if (drHr != null)
                {
                    if (String.Compare(drv["Holder_Name"].ToString(), drHr["Holder_Name"].ToString()) != 0)
                    {
                        drv["Holder_Name"] = drHr["Holder_Name"];
                        drv.EndEdit();
                    }
                }
            }
            // The template rows with their new IsActive flags are saved first, then this table.
            myhr_Finger_Temp.UpdateData();
            this.UpdateData();
        }




        public DataTable ExecuteQuery(string connectionSTR, string query, object[] parameter = null)
        {
            DataTable table = new DataTable();
            // Opens its own connection from the given string, separate from DbMain, and closes it
            // when the using block ends.
            using (System.Data.SqlClient.SqlConnection con = new System.Data.SqlClient.SqlConnection(connectionSTR))
            {
                con.Open(); // mo ket noi
                System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand(query, con);

                #region "Gan parameter do ben ngoai muon"
                if (parameter != null)
                {
                    int i = 0;
                    // The query is split on single spaces, and each token containing '@' becomes a
                    // parameter name bound to the next array item in order. Example: "WHERE A = @a
                    // AND B = @b" with {1, 2} binds @a=1 and @b=2. Each placeholder must stand
                    // alone between spaces, and the array needs at least as many items as such
                    // tokens.
                    foreach (string objpara in query.Split(' '))
                    {
                        if (objpara.Contains("@"))
                        {
                            System.Data.SqlClient.SqlParameter param = cmd.Parameters.AddWithValue(objpara, parameter[i]);
                            i++;
                        }
                    }
                }
                #endregion


                System.Data.SqlClient.SqlDataAdapter adapter = new System.Data.SqlClient.SqlDataAdapter(cmd);
                // Fill loads every row of the result into the new table, which is returned even
                // when it is empty.
                int result = adapter.Fill(table);
                con.Close(); // dong ket noi
            }

            return table;
        }

        public int ExecuteNonQuery(string connectionSTR, string query, object[] parameter = null)
        {
            int result = 0;
            using (System.Data.SqlClient.SqlConnection con = new System.Data.SqlClient.SqlConnection(connectionSTR))
            {
                con.Open(); // mo ket noi
                System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand(query, con);

                #region "Gan parameter do ben ngoai muon"
                if (parameter != null)
                {
                    int i = 0;
                    // Same positional binding rule as ExecuteQuery.
                    foreach (string objpara in query.Split(' '))
                    {
                        if (objpara.Contains("@"))
                        {
                            System.Data.SqlClient.SqlParameter param = cmd.Parameters.AddWithValue(objpara, parameter[i]);
                            i++;
                        }
                    }
                }
                #endregion

                // Returns the number of rows affected as reported by the server.
                result = cmd.ExecuteNonQuery();
                con.Close(); // dong ket noi
            }
            return result;
        }

        public string Sync_Finger_Form_Dm_Pr_Detail_Finger()
        {
            string str_result = string.Empty;
            try
            {
                string strSQL = "Spd_Hr_Time_Finger_Booking_Pr_Detail_Finger_FromTemp_Auto";
                string today = GARRERIAMain.SystemVars.GetSystemVar("Date System").ToString();
                strSQL = strSQL.Replace("@Enroll_Date_Temp", today);


                DbCommand dcm = GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
                // The result rows carry Employee_id, Holder_Finger and Holder_Enroll_Detail for
                // each finger, as read in the loop below.
                DataTable dt_Pr_detail = GARRERIAMain.DbMain.LoadDataTable(dcm, "Temp");

                string vHoder_finger = string.Empty;

                foreach (DataRow dr in DataTable.Rows)
                {
                    if (dr.RowState != DataRowState.Deleted)
                    {
                        // Only live rows whose Pr_Group is exactly "SPT" are rebuilt.
                        if (String.Compare(dr["Pr_Group"].ToString(), "SPT") == 0)
                        {

                            vHoder_finger = string.Empty;
                            // Matching rows are joined as finger, detail and "_". The scan stops
                            // at the first non-matching row after a match, so only the first
                            // contiguous run of an employee's rows is used. Example: rows E1, E1,
                            // E2, E1 give E1 only its first two fingers.
                            foreach (DataRow dr_Load_From_DB in dt_Pr_detail.Rows)
                            {
                                if (String.Compare(dr["Employee_id"].ToString().Trim(), dr_Load_From_DB["Employee_id"].ToString().Trim()) == 0)
                                {
                                    vHoder_finger = String.Concat(vHoder_finger,
                                        dr_Load_From_DB["Holder_Finger"].ToString(),
                                        dr_Load_From_DB["Holder_Enroll_Detail"].ToString(),
                                        "_"
                                        );
                                }
                                else if (vHoder_finger.Length > 0)
                                {
                                    break;
                                }
                            }

                            // Rows without matches keep their current detail. Updated rows get the
                            // new string and the current time, and their ids are collected as
                            // "E1,E2,".
                            if (vHoder_finger.Length > 0)
                            {
                                dr["Holder_Enroll_Detail"] = vHoder_finger;
                                dr["DateUpdate"] = System.DateTime.Now;
                                dr.EndEdit();
                                str_result = String.Concat(str_result, dr["Employee_id"].ToString(), ",");
                            }

                        }

                    }
                }
                // All edited rows are saved together after the loop; any error from the query,
                // loop or save is rethrown to the caller.
                UpdateData();
                return str_result;
            }
            catch (Exception ex)
            {
                throw ex;

            }

        }





    }
}
