/*
 * Lists contracts from the view VW_Hr_Employee_Contract_Exp into the shared DataSet under
 * TableName, and edits them. Each constructor stores the status text and the localized labels,
 * loads data unless told not to, and then runs LoadFields to describe the view's columns. LoadData
 * and LoadData_Contract_First build their SQL text step by step from the public flag fields, bind
 * the date fields as parameters, fill the table, and then call LoadOtherDm. LoadOtherDm adds a
 * lookup table to the same DataSet only when that table is missing. ColumnValueChanged and
 * Calculate_ContractPeriod recompute a row's End_Date from Start_Date, Period and its contract
 * unit type. CountAllData runs a count query built on the same conditions as LoadData.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;

namespace GARRERIA.HRMBusiness.HR
{
    /// <summary>
    /// 20/09/2013
    /// co the load du lieu theo khoang thoi gian
    /// </summary>
    public partial class Hr_Employee_Contract_Exp_View : ObjectBase
    {
        #region FIELD ---------------------------------------------

        /// <summary>
        /// Lower bound of the End_Date window in LoadData and CountAllData, and the exact start
        /// date matched by LoadData_Contract_First; it stays at today's date unless the date-range
        /// constructor or the Start_Date property sets it.
        /// </summary>
        private DateTime start_date = DateTime.Today;
        /// <summary>
        /// Upper bound of the End_Date window, bound as both End_Date and Date_To; with both fields
        /// left at today the window spans a single day.
        /// </summary>
        private DateTime end_date = DateTime.Today;

        /// <summary>
        /// Read by LoadData and CountAllData at the point where the End_Date window is appended.
        /// </summary>
        public bool Is_Find_StartDate = false;
        /// <summary>
        /// When false, which is the default, LoadData and CountAllData add a condition on
        /// c.Is_Extended. The constructors' own load therefore always includes it, because this
        /// public field can only be changed after construction.
        /// </summary>
        public bool Is_Extended = false;

        /// <summary>
        /// Only CountAllData reads this flag. When it is true, the count keeps just the
        /// employee-status, deletion, last-contract and organization-list conditions, and skips the
        /// extension, sign and date filters.
        /// </summary>
        public bool Is_Show_Contract_First = false;
        /// <summary>
        /// When true, LoadData and CountAllData keep only rows whose Is_This_Extended equals
        /// Sign_Status.OK or Sign_Status.NotOK.
        /// </summary>
        public bool Is_LoadHddt = false;

        /// <summary>
        /// Localized labels, filled from the message manager by every constructor before any load
        /// runs.
        /// </summary>
        private string Male_Str = string.Empty;
        private string Female_Str = string.Empty;
        /// <summary>
        /// STATUS Employee
        /// </summary>
        private string status = string.Empty;

        /// <summary>
        /// Evaluation filter shared by both load methods. Empty means no filter,
        /// Job_Tran_Status.NONE selects rows with no Evaluation_Status_Id, and any other value must
        /// equal Evaluation_Status_Id exactly.
        /// </summary>
        public string Job_Tran_Status_Id_Evaluation = string.Empty;
        #endregion FIELD ---------------------------------------------

        #region PROPERTY ---------------------------------------------

        /// <summary>
        /// Assigns the date range before LoadData because the query binds start_date and end_date;
        /// LoadFields runs only after the rows are already loaded.
        /// </summary>
        public Hr_Employee_Contract_Exp_View(GARRERIAMain ftsmain, DateTime start_date, DateTime end_date) :
            base(ftsmain, T.Hr_Employee_Contract_Exp_View)
        {
            // Labels and the status text are read first in every constructor, so they exist before
            // a query is formatted.
            Male_Str = GARRERIAMain.MsgManager[Msg_Tk.MALE];
            Female_Str = GARRERIAMain.MsgManager[Msg_Tk.FEMALE];

            // The EMPLOYEE_STATUS system value becomes both the literal Status column in the
            // SELECT and the value of the Sex parameter.
            status = GARRERIAMain.SystemVars[Sys_Var.EMPLOYEE_STATUS].ToString();
            this.start_date = start_date;
            this.end_date = end_date;
            LoadData();
            LoadFields();
        }

        /// <summary>
        /// With isempty true no rows are fetched. Otherwise LoadData runs with both dates still at
        /// today, because this constructor never sets them, so only contracts ending today qualify.
        /// </summary>
        public Hr_Employee_Contract_Exp_View(GARRERIAMain ftsmain, bool isempty) :
            base(ftsmain, T.Hr_Employee_Contract_Exp_View)
        {
            Male_Str = GARRERIAMain.MsgManager[Msg_Tk.MALE];
            Female_Str = GARRERIAMain.MsgManager[Msg_Tk.FEMALE];
            
            status = GARRERIAMain.SystemVars[Sys_Var.EMPLOYEE_STATUS].ToString();
            if (!isempty)
            {
                LoadData();
            }

            // LoadFields runs whether or not data was loaded, so the field list exists even for an
            // empty object.
            LoadFields();
        }

        /// <summary>
        /// Works like the two-argument form, except that nodanhmuc is passed to the base
        /// constructor; LoadOtherDm adds no lookup table when NoDanhmuc is true.
        /// </summary>
        public Hr_Employee_Contract_Exp_View(GARRERIAMain ftsmain, bool isempty, bool nodanhmuc) :
            base(ftsmain, T.Hr_Employee_Contract_Exp_View, nodanhmuc)
        {
            Male_Str = GARRERIAMain.MsgManager[Msg_Tk.MALE];
            Female_Str = GARRERIAMain.MsgManager[Msg_Tk.FEMALE];

            status = GARRERIAMain.SystemVars[Sys_Var.EMPLOYEE_STATUS].ToString();
            if (!isempty)
            {
                LoadData();
            }

            LoadFields();
        }

        /// <summary>
        /// Setting Start_Date or End_Date does not reload anything, so call LoadData,
        /// LoadData_Contract_First or CountAllData afterwards to use the new range.
        /// </summary>
        public DateTime Start_Date
        {
            get { return start_date; }
            set { start_date = value; }
        }

        public DateTime End_Date
        {
            get { return end_date; }
            set { end_date = value; }
        }


        #endregion PROPERTY ---------------------------------------------

        #region METHOD ---------------------------------------------
        /// <summary>
        /// Rebuilds FieldCollection on every call, which discards any entries added earlier. Each
        /// entry asks the field manager for the metadata of one column of TableName, with the
        /// DbType given here.
        /// </summary>
        public override void LoadFields()
        {
            FieldCollection = new System.Collections.Generic.List<FieldInfo>();

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, F.Sex, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, F.Company, DbType.String, false));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, F.Employee_Name, DbType.String, false));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, F.Workingunit_Position_Id, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, F.Position, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, F.Workingunit_Id, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, F.Workingunit_Char_1, DbType.String, false));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, F.Workingunit, DbType.String, false));

            // Start_Date and End_Date are registered as DateTime, the type ColumnValueChanged and
            // Calculate_ContractPeriod read and write for them.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, F.Start_Date, DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, F.End_Date, DbType.DateTime, false));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, F.Birthdate, DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, F.Hr_Employee_Id, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, F.Hr_Contract_Unit_Type_Id, DbType.String, false));
            // Period is registered as Int16, the width Convert.ToInt16 produces in the end-date
            // calculations; a stored value outside the Int16 range makes those conversions throw.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, F.Period, DbType.Int16, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, F.Contract_Id, DbType.String, false));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, F.Contract_Type_Id, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, F.Contract_Type_Name, DbType.String, false));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, F.Hr_Contract_Id, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, F.Hr_Contract_Name, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, F.Hr_Contract_Char_3, DbType.String, false));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, F.Date_In, DbType.DateTime, false));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, F.Org, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, F.Parent_Org, DbType.String, false));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, F.Workingunit_Pr_Organization_Id, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, F.Workingunit_Organization_Id, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, F.Identification, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, F.Hr_Organization_Name, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, F.File_Path, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, F.Image_Width, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, F.Image_Height, DbType.String, false));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, F.Hr_Position_Title_Id, DbType.String, false));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, F.Hr_Position_Title_Name, DbType.String, false));

            // Flag columns such as Is_Has_Contract are registered as Int16 rather than as a
            // boolean type.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, F.Is_Has_Contract, DbType.Int16, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, F.Employee_Group, DbType.String, false));
            
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, F.Parent_Position_Title, DbType.String, false));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, F.Contract_Esign_Id, DbType.String, false));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, F.Contract_Seri, DbType.String, false));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, F.Contract_Number, DbType.String, false));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, F.Hr_Contract_Esign_Seri_Name, DbType.String, false));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, F.Hr_Contract_Is_This_Extended, DbType.Int16, false));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, F.Invoice_Display, DbType.Int16, false));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, F.Contract_Date, DbType.DateTime, false));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, F.Employee_Status, DbType.Int16, false));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, F.Question_Id, DbType.String, false));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, F.Employee_Point, DbType.Int16, false));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, F.Grade_Name, DbType.String, false));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, F.Company_Org_Id, DbType.String, false));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, F.Hr_Employee_Work_Name, DbType.String, false));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, F.Nation_Name, DbType.String, false));
            
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, F.Passport_Issued, DbType.String, false));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, F.Ethnic_Name, DbType.String, false));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, F.Religion, DbType.String, false));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, F.Evaluation_Point, DbType.Int16, false));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, F.Hr_Evaluation_Status_Name, DbType.String, false));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, F.Work_Place_Code, DbType.String, false));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, F.Full_Name, DbType.String, false));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, F.Staff_Code, DbType.String, false));

            // The start and end date label fields are plain strings, separate from the DateTime
            // Start_Date and End_Date fields.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, F.Start_Date_Label, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, F.End_Date_Label, DbType.String, false));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, F.Quick_Code, DbType.String, false));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, F.Hr_Employee_Group_Id, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, F.Org_Office_Name, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, F.Branch_Code, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, F.Branch_Address, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, F.Company_Address, DbType.String, false));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, F.Org_Office_Char_8, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, F.Org_Office_Char_7, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, F.Org_Office_Char_6, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, F.Org_Office_Char_5, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, F.Org_Office_Char_4, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, F.Org_Office_Char_3, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, F.Org_Office_Char_2, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, F.Org_Office_Char_1, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, F.Organization_Group_Id, DbType.String, false));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, F.Employee_Office_Name, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, F.Employee_Office_Id, DbType.String, false));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, F.Branch, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, F.Employee_Char_12, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, F.Employee_Char_11, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, F.Employee_Char_10, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, F.Employee_Char_9, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, F.Employee_Char_8, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, F.Employee_Char_7, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, F.Employee_Char_6, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, F.Employee_Char_5, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, F.Employee_Char_4, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, F.Employee_Char_1, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, F.Branch_Id, DbType.String, false));


            // Is_Last_Contract is the column that LoadData and CountAllData filter on, keeping
            // rows where it is 1 or NULL.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, F.Is_Last_Contract, DbType.Int16, false));


            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, F.Org_Office_Is_Main_Branch, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, F.Org_Office_Id, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, F.Union_Member, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, F.Union_Member_Number, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, F.Union_Member_Name, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, F.Business_Group_Id, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, F.Evaluation_Approver_Id, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, F.Personalidnumber, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, F.Company_Org_Parent_Id, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, F.Tax_Company_Id, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, F.Identification_Date, DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, F.Company_Province_City_Code, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, F.Company_Province_City_Name, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, F.Attached_Document, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, F.Tax_Is_Consign_Attached_Document, DbType.Int16, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, F.Invoice_Type, DbType.Int16, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, F.Attribute, DbType.String, false));
            // Rate, Cal_Quantity and Cal_Amount are the only fields registered as Decimal.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, F.Rate, DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, F.Cal_Quantity, DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, F.Cal_Amount, DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, F.Mst, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, F.Note, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, F.Attached_Document_Number, DbType.String, false));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, F.Employee_Char_3, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, F.Employee_Char_2, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, F.Employee_Char_1, DbType.String, false));
            
            // The exclusion entry is written as the table name, a pipe, then the field name, and
            // it names Employee_Status of this view.
            ExcludedFieldList = T.Hr_Employee_Contract_Exp_View + "|" + F.Employee_Status;
        }

        /// <summary>
        /// 01/04/2015 them dm Evaluation_Status
        /// </summary>
        public override void LoadOtherDm()
        {
            // When NoDanhmuc is true no lookup table is added at all. Each block first checks
            // IndexOf, because DataSet.Tables.Add throws on a table name that is already present;
            // repeated loads therefore reuse the tables already in the DataSet.
            if (!NoDanhmuc)
            {
                if (DataSet.Tables.IndexOf(T.Job_Tran_Status) < 0)
                {
                    // The status table is copied because a DataTable can belong to only one
                    // DataSet. It is renamed so the IndexOf check above finds it on the next call.
                    DataTable dt = JobOfferManagement.Job_Tran_Status.LoadStatus3(GARRERIAMain).Copy();
                    dt.TableName = T.Job_Tran_Status;
                    DataSet.Tables.Add(dt);
                }

                #region Evaluation_Status

                // Evaluation statuses are built in memory with two rows: the CANCEL code shown
                // with the localized None text, and the APPROVED code shown with the
                // contract-evaluated label.
                if (DataSet.Tables.IndexOf(T.Hr_Evaluation_Status) < 0)
                {
                    DataTable dt = new DataTable(T.Hr_Evaluation_Status);

                    // Columns are added by name only, so both the Id and Name columns hold
                    // strings.
                    DataColumn colId = dt.Columns.Add(F.Hr_Evaluation_Status_Id);
                    DataColumn colName = dt.Columns.Add(F.Hr_Evaluation_Status_Name);

                    DataRow row = dt.NewRow();
                    row[F.Hr_Evaluation_Status_Id] = JobOfferManagement.Job_Tran_Status.CANCEL;
                    row[F.Hr_Evaluation_Status_Name] = GARRERIAMain.ResourceManager.GetLocalizedText(R.None, R.Alert);
                    dt.Rows.Add(row);

                    row = dt.NewRow();
                    row[F.Hr_Evaluation_Status_Id] = JobOfferManagement.Job_Tran_Status.APPROVED;
                    row[F.Hr_Evaluation_Status_Name] = GARRERIAMain.ResourceManager.GetLocalizedText(R.Form_Terminate_Contract, R.Label_Contract_Evaluated);
                    dt.Rows.Add(row);



                    // The table is added only after both rows are in place, so it enters the
                    // DataSet complete.
                    DataSet.Tables.Add(dt);
                }

                #endregion Evaluation_Status

                if (DataSet.Tables.IndexOf(T.Pr_Organization) < 0)
                {
                    // A copy is added, so changes made to this DataSet's organization table do not
                    // reach the GARRERIAMain table.
                    DataSet.Tables.Add(GARRERIAMain.TablePr_Hr_Organization.Copy());
                }

                if (DataSet.Tables.IndexOf(T.Hr_Organization_Type) < 0)
                {
                    // The table manager receives this DataSet and the ID index. The following
                    // blocks use the same pattern, with Company_Org, Hr_Bank and Org going through
                    // the localized loader, which also takes the group index.
                    DataTable dt = GARRERIAMain.TableManager.LoadTableByFilter(DataSet, T.Hr_Organization_Type, GARRERIATableManager.IDIndex);
                }

                if (DataSet.Tables.IndexOf(T.Hr_Contract_Unit_Type) < 0)
                {
                    DataTable dt = GARRERIAMain.TableManager.LoadTableByFilter(DataSet, T.Hr_Contract_Unit_Type, GARRERIATableManager.IDIndex);
                }

                if (DataSet.Tables.IndexOf(T.Company_Org) < 0)
                {
                    DataTable dt = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, T.Company_Org, GARRERIATableManager.GroupIndex, GARRERIATableManager.IDIndex);
                }

                if (DataSet.Tables.IndexOf(T.Hr_Bank) < 0)
                {
                    DataTable dt = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, T.Hr_Bank, GARRERIATableManager.GroupIndex, GARRERIATableManager.IDIndex);
                }

                if (DataSet.Tables.IndexOf(T.Org) < 0)
                {
                    DataTable dt = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, T.Org, GARRERIATableManager.GroupIndex, GARRERIATableManager.IDIndex);
                }
            }
        }

        /// <summary>
        /// Reloads the contract unit types, companies, banks and organizations without checking
        /// whether they are present. Here Company_Org goes through LoadTableByFilter, whereas
        /// LoadOtherDm uses the localized loader for it.
        /// </summary>
        public override void RefreshDm()
        {
            DataTable dt1 = GARRERIAMain.TableManager.LoadTableByFilter(DataSet, T.Hr_Contract_Unit_Type, GARRERIATableManager.IDIndex);
            DataTable dt2 = GARRERIAMain.TableManager.LoadTableByFilter(DataSet, T.Company_Org, GARRERIATableManager.IDIndex);

            DataTable dt6 = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, T.Hr_Bank, GARRERIATableManager.GroupIndex, GARRERIATableManager.IDIndex);
            DataTable dt7 = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, T.Org, GARRERIATableManager.GroupIndex, GARRERIATableManager.IDIndex);
        }

        public override void LoadData()
        {
            string IntroCompanyID = string.Empty;
            try
            {
                // A missing or failing CONTRACT_INTRODUCE_COMPANY_ID lookup is swallowed by the
                // empty catch, leaving IntroCompanyID empty; the value is only bound as the
                // Hr_Employee_Group_Id parameter.
                IntroCompanyID = GARRERIAMain.SystemVars[Sys_Var.CONTRACT_INTRODUCE_COMPANY_ID].ToString();
            }
            catch { }
            // Rows from the previous load are dropped before the new query runs, so the table
            // never mixes two result sets.
            DataTable.Clear();
            // The first thirty columns are constants formatted into quoted SQL literals: status,
            // the localized male label, then a code and localized name pair for each of four sign
            // types and three sign statuses. That set of pairs appears once under State_Sign_
            // names and again under State_Esign_ names. The base WHERE keeps the bound employee
            // status, Is_Delete other than 1, and rows whose Is_Last_Contract is 1 or NULL.
            string QueryString = 
            string.Format(@"SELECT 
                            '{0}' as Status,
                            '{1}' as Male,
                            '{2}' as State_Sign_Otp,
                            '{3}' as State_Sign_Otp_Text,
                            '{4}' as State_Sign_Employee,
                            '{5}' as State_Sign_Employee_Text,
                            '{6}' as State_Sign_Hsm,
                            '{7}' as State_Sign_Hsm_Text,
                            '{8}' as State_Sign_Token,
                            '{9}' as State_Sign_Token_Text,
                            '{10}' as State_Sign_Wait,
                            '{11}' as State_Sign_Wait_Text,
                            '{12}' as State_Sign_Ok,
                            '{13}' as State_Sign_Ok_Text,
                            '{14}' as State_Sign_Not_Ok,
                            '{15}' as State_Sign_Not_Ok_Text,
                            '{16}' as State_Esign_Otp,
                            '{17}' as State_Esign_Otp_Text,
                            '{18}' as State_Esign_Employee,
                            '{19}' as State_Esign_Employee_Text,
                            '{20}' as State_Esign_Hsm,
                            '{21}' as State_Esign_Hsm_Text,
                            '{22}' as State_Esign_Token,
                            '{23}' as State_Esign_Token_Text,
                            '{24}' as State_Esign_Wait,
                            '{25}' as State_Esign_Wait_Text,
                            '{26}' as State_Esign_Ok,
                            '{27}' as State_Esign_Ok_Text,
                            '{28}' as State_Esign_Not_Ok,
                            '{29}' as State_Esign_Not_Ok_Text,
                            c.Employee_Status, 
                            c.Personalidnumber,
                            c.Org_Id,
                            c.Org_Parent,
                            c.Hr_Position_Title_Id,
                            c.Hr_Employee_Group_Id,
                            c.Evaluation_Approver_Id,
                            c.Company_Org_Parent_Id,
                            c.Tax_Is_Consign_Attached_Document,
                            c.Invoice_Type,
                            c.Attribute,
                            c.Rate,
                            c.Cal_Quantity,
                            c.Cal_Amount,
                            c.Tax_Company_Id,
                            c.Mst,
                            c.Note,
                            c.Attached_Document_Number
                            FROM VW_Hr_Employee_Contract_Exp AS c
                           WHERE (c.Employee_Status = @Employee_Status) AND c.Is_Delete <> 1 AND (c.Is_Last_Contract = 1 OR c.Is_Last_Contract IS NULL)"
                            , status
                            , GARRERIAMain.ResourceManager.GetLocalizedText(R.Male, R.Label)

                            , Sign_Type.SIGN_OTP
                            , Sign_Type.GetName(GARRERIAMain, Sign_Type.SIGN_OTP)
                            , Sign_Type.SIGN_EMPLOYEE
                            , Sign_Type.GetName(GARRERIAMain, Sign_Type.SIGN_EMPLOYEE)
                            , Sign_Type.SIGN_HSM
                            , Sign_Type.GetName(GARRERIAMain, Sign_Type.SIGN_HSM)
                            , Sign_Type.SIGN_TOKEN
                            , Sign_Type.GetName(GARRERIAMain, Sign_Type.SIGN_TOKEN)
                            , Sign_Status.Wait
                            , Sign_Status.GetName(GARRERIAMain, Sign_Status.Wait)
                            , Sign_Status.OK
                            , Sign_Status.GetName(GARRERIAMain, Sign_Status.OK)
                            , Sign_Status.NotOK
                            , Sign_Status.GetName(GARRERIAMain, Sign_Status.NotOK)

                            , Sign_Type.SIGN_OTP
                            , Sign_Type.GetName(GARRERIAMain, Sign_Type.SIGN_OTP)
                            , Sign_Type.SIGN_EMPLOYEE
                            , Sign_Type.GetName(GARRERIAMain, Sign_Type.SIGN_EMPLOYEE)
                            , Sign_Type.SIGN_HSM
                            , Sign_Type.GetName(GARRERIAMain, Sign_Type.SIGN_HSM)
                            , Sign_Type.SIGN_TOKEN
                            , Sign_Type.GetName(GARRERIAMain, Sign_Type.SIGN_TOKEN)
                            , Sign_Status.Wait
                            , Sign_Status.GetName(GARRERIAMain, Sign_Status.Wait)
                            , Sign_Status.OK
                            , Sign_Status.GetName(GARRERIAMain, Sign_Status.OK)
                            , Sign_Status.NotOK
                            , Sign_Status.GetName(GARRERIAMain, Sign_Status.NotOK));

            // Every condition from here on is appended with AND, so each one narrows the result
            // further. The Is_Extended comparison uses a parameter name built from
            // DatetimeSql.True.
            if (!Is_Extended)
            {
                QueryString += string.Format(" AND c.Is_Extended = {0}", GARRERIAMain.BuildParameterName(DatetimeSql.True));
            }

            if (Is_LoadHddt)
            {
                // The Sign_Status values are placed inside quotes, so Is_This_Extended is compared
                // as text.
                QueryString += string.Format(" AND c.Is_This_Extended IN ('{0}','{1}')", Sign_Status.OK, Sign_Status.NotOK);
            }

            // A null or empty organization list means no restriction; otherwise PopulateString
            // turns the list into the contents of the IN clause.
            if (GARRERIAMain.UserInfo.ListPrOrganizationID != null)
            {
                if (!GARRERIAMain.UserInfo.ListPrOrganizationID.Equals(string.Empty))
                {
                    QueryString += string.Format(" AND c.Pr_Organization_Id IN ({0})", GARRERIA.Base.Utilities.Functions.PopulateString(GARRERIAMain.UserInfo.ListPrOrganizationID));
                }
            }



            // Both branches append the same window: End_Date from the Start_Date parameter to the
            // Date_To parameter, which are bound below to start_date and end_date. With a range
            // from the 1st to the 30th of a month, only contracts ending inside those days are
            // returned.
            if (Is_Find_StartDate)
            {
                QueryString = string.Format("{0} AND c.End_Date >= {1} AND c.End_Date <= {2}",
                                                    QueryString,
                                                    GARRERIAMain.BuildParameterName(F.Start_Date),
                                                    GARRERIAMain.BuildParameterName(A.Date_To));
            }
            else
            {
                QueryString = string.Format("{0} AND c.End_Date >= {1} AND c.End_Date <= {2}",
                                                    QueryString,
                                            GARRERIAMain.BuildParameterName(F.Start_Date),
                                            GARRERIAMain.BuildParameterName(A.Date_To));
            }
            // The organization filter is added only in multi-organization setups, and only when
            // the user's organization is Pr_Organization.FU_ID. GetOrganizationFilter's text uses
            // the alias r., and every occurrence of r. is rewritten to c. to fit this query.
            if (GARRERIAMain.IsMultiOrganization)
            {
                if (GARRERIAMain.UserInfo.OrganizationID.Equals(Pr_Organization.FU_ID))
                {
                    QueryString += string.Format(" AND c.Pr_Organization_Id IN ({0})", this.GetOrganizationFilter().Replace("r.", "c."));
                }
            }

            if (!Job_Tran_Status_Id_Evaluation.Equals(string.Empty))
            {
                // NONE is tested first because it has to become IS NULL instead of an equality.
                if (Job_Tran_Status_Id_Evaluation.Equals(JobOfferManagement.Job_Tran_Status.NONE))
                {
                    QueryString += " AND c.Evaluation_Status_Id IS NULL";
                }
                else
                {
                    // Single quotes are doubled so the value stays inside its SQL string literal.
                    QueryString += string.Format(" AND c.Evaluation_Status_Id = '{0}'", Job_Tran_Status_Id_Evaluation.Replace("'","''"));
                }
            }

            if (DataTable.Rows.Count > 0)
            {
                DataTable.Clear();
            }

            // Parameters are added only after the text is complete. Employee_Status is bound to
            // Hr_Default_Values.EMPLOYEE_STATUS, not to the status field, which feeds only the
            // Status column and the Sex parameter.
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(QueryString);
            GARRERIAMain.DbMain.AddInParameter(cmd, F.Employee_Status, DbType.String, Hr_Default_Values.EMPLOYEE_STATUS);

            GARRERIAMain.DbMain.AddInParameter(cmd, F.Sex, DbType.String, status);


            // Start_Date and Date_From carry start_date, and End_Date and Date_To carry end_date,
            // all as DbType.Date.
            GARRERIAMain.DbMain.AddInParameter(cmd, F.End_Date, DbType.Date, this.end_date);
            GARRERIAMain.DbMain.AddInParameter(cmd, F.Start_Date, DbType.Date, this.start_date);

            GARRERIAMain.DbMain.AddInParameter(cmd, A.Date_To, DbType.Date, this.end_date);
            GARRERIAMain.DbMain.AddInParameter(cmd, A.Date_From, DbType.Date, this.start_date);

            GARRERIAMain.DbMain.AddInParameter(cmd, F.Hr_Employee_Group_Id, DbType.String, IntroCompanyID);

            // Fills the table named TableName in the shared DataSet; LoadOtherDm then adds any
            // missing lookup tables, so one call gives callers both the rows and the lookups.
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);

            LoadOtherDm();
        }

        /// <summary>
        /// Lists contracts that start on Start_Date, compared by date only through the CAST. Unlike
        /// LoadData, it applies no employee-status, deletion, last-contract, extension or End_Date
        /// condition, and it also returns the office, branch and Employee_Char columns.
        /// </summary>
        public void LoadData_Contract_First()
        {
            DataTable.Clear();
            // The thirty constant columns match LoadData. The conditions appended below are the
            // evaluation filter and then the two organization filters, in that order.
            string QueryString = string.Format(@"SELECT 
                                    '{0}' as Status,
                                    '{1}' as Male,
                                    '{2}' as State_Sign_Otp,
                                    '{3}' as State_Sign_Otp_Text,
                                    '{4}' as State_Sign_Employee,
                                    '{5}' as State_Sign_Employee_Text,
                                    '{6}' as State_Sign_Hsm,
                                    '{7}' as State_Sign_Hsm_Text,
                                    '{8}' as State_Sign_Token,
                                    '{9}' as State_Sign_Token_Text,
                                    '{10}' as State_Sign_Wait,
                                    '{11}' as State_Sign_Wait_Text,
                                    '{12}' as State_Sign_Ok,
                                    '{13}' as State_Sign_Ok_Text,
                                    '{14}' as State_Sign_Not_Ok,
                                    '{15}' as State_Sign_Not_Ok_Text,
                                    '{16}' as State_Esign_Otp,
                                    '{17}' as State_Esign_Otp_Text,
                                    '{18}' as State_Esign_Employee,
                                    '{19}' as State_Esign_Employee_Text,
                                    '{20}' as State_Esign_Hsm,
                                    '{21}' as State_Esign_Hsm_Text,
                                    '{22}' as State_Esign_Token,
                                    '{23}' as State_Esign_Token_Text,
                                    '{24}' as State_Esign_Wait,
                                    '{25}' as State_Esign_Wait_Text,
                                    '{26}' as State_Esign_Ok,
                                    '{27}' as State_Esign_Ok_Text,
                                    '{28}' as State_Esign_Not_Ok,
                                    '{29}' as State_Esign_Not_Ok_Text,


                                    c.Employee_Office_Id,
                                    c.Employee_Office_Name,
                                    c.Org_Office_Id,
                                    c.Org_Office_Name,
                                    c.Branch,
                                    c.Branch_Id,
                                    c.Branch_Code,
                                    c.Org_Office_Char_8,
                                    c.Org_Office_Char_7,
                                    c.Org_Office_Char_6,
                                    c.Org_Office_Char_5,
                                    c.Org_Office_Char_4,
                                    c.Org_Office_Char_3,
                                    c.Org_Office_Char_2,
                                    c.Org_Office_Char_1,
                                    c.Org_Office_Is_Main_Branch,
                                    c.Employee_Char_12,
                                    c.Employee_Char_11,
                                    c.Employee_Char_10,
                                    c.Employee_Char_9,
                                    c.Employee_Char_8,
                                    c.Employee_Char_7,
                                    c.Employee_Char_6,
                                    c.Employee_Char_5,
                                    c.Employee_Char_4,
                                    c.Employee_Char_3,
                                    c.Employee_Char_2,
                                    c.Employee_Char_1,


                                    c.Employee_Status,
                                    c.Personalidnumber,
                                    c.Org_Id,
                                    c.Org_Parent,
                                    c.Hr_Position_Title_Id,
                                    c.Hr_Employee_Group_Id, 
                                    c.Evaluation_Approver_Id, 
                                    c.Company_Org_Parent_Id, 
                                    c.Tax_Is_Consign_Attached_Document, 
                                    c.Invoice_Type, 
                                    c.Attribute,
                                    c.Rate, 
                                    c.Cal_Quantity, 
                                    c.Cal_Amount, 
                                    c.Tax_Company_Id, 
                                    c.Mst, 
                                    c.Note, 
                                    c.Attached_Document_Number
                                FROM VW_Hr_Employee_Contract_Exp AS c
                               WHERE (CAST(c.Start_Date as DATE) = @Start_Date)"
                            , status
                            , GARRERIAMain.ResourceManager.GetLocalizedText(R.Male, R.Label)

                            , Sign_Type.SIGN_OTP
                            , Sign_Type.GetName(GARRERIAMain, Sign_Type.SIGN_OTP)
                            , Sign_Type.SIGN_EMPLOYEE
                            , Sign_Type.GetName(GARRERIAMain, Sign_Type.SIGN_EMPLOYEE)
                            , Sign_Type.SIGN_HSM
                            , Sign_Type.GetName(GARRERIAMain, Sign_Type.SIGN_HSM)
                            , Sign_Type.SIGN_TOKEN
                            , Sign_Type.GetName(GARRERIAMain, Sign_Type.SIGN_TOKEN)
                            , Sign_Status.Wait
                            , Sign_Status.GetName(GARRERIAMain, Sign_Status.Wait)
                            , Sign_Status.OK
                            , Sign_Status.GetName(GARRERIAMain, Sign_Status.OK)
                            , Sign_Status.NotOK
                            , Sign_Status.GetName(GARRERIAMain, Sign_Status.NotOK)

                            , Sign_Type.SIGN_OTP
                            , Sign_Type.GetName(GARRERIAMain, Sign_Type.SIGN_OTP)
                            , Sign_Type.SIGN_EMPLOYEE
                            , Sign_Type.GetName(GARRERIAMain, Sign_Type.SIGN_EMPLOYEE)
                            , Sign_Type.SIGN_HSM
                            , Sign_Type.GetName(GARRERIAMain, Sign_Type.SIGN_HSM)
                            , Sign_Type.SIGN_TOKEN
                            , Sign_Type.GetName(GARRERIAMain, Sign_Type.SIGN_TOKEN)
                            , Sign_Status.Wait
                            , Sign_Status.GetName(GARRERIAMain, Sign_Status.Wait)
                            , Sign_Status.OK
                            , Sign_Status.GetName(GARRERIAMain, Sign_Status.OK)
                            , Sign_Status.NotOK
                            , Sign_Status.GetName(GARRERIAMain, Sign_Status.NotOK));


            if (!Job_Tran_Status_Id_Evaluation.Equals(string.Empty))
            {
                // Same evaluation rule as LoadData: NONE matches a NULL Evaluation_Status_Id, and
                // anything else is compared as a quoted string.
                if (Job_Tran_Status_Id_Evaluation.Equals(JobOfferManagement.Job_Tran_Status.NONE))
                {
                    QueryString += " AND c.Evaluation_Status_Id IS NULL";
                }
                else
                {
                    QueryString += string.Format(" AND c.Evaluation_Status_Id = '{0}'", Job_Tran_Status_Id_Evaluation.Replace("'", "''"));
                }
            }
            // The organization-list and multi-organization filters here behave exactly as in
            // LoadData.
            if (GARRERIAMain.UserInfo.ListPrOrganizationID != null)
            {
                if (!GARRERIAMain.UserInfo.ListPrOrganizationID.Equals(string.Empty))
                {
                    QueryString += string.Format(" AND c.Pr_Organization_Id IN ({0})", GARRERIA.Base.Utilities.Functions.PopulateString(GARRERIAMain.UserInfo.ListPrOrganizationID));
                }
            }

            if (GARRERIAMain.IsMultiOrganization)
            {
                if (GARRERIAMain.UserInfo.OrganizationID.Equals(Pr_Organization.FU_ID))
                {
                    QueryString += string.Format(" AND c.Pr_Organization_Id IN ({0})", this.GetOrganizationFilter().Replace("r.", "c."));
                }
            }

            if (DataTable.Rows.Count > 0)
            {
                DataTable.Clear();
            }

            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(QueryString);

            // Only Start_Date is bound, since @Start_Date is the only parameter in this text. It
            // is read through the Start_Date property, which returns start_date.
            GARRERIAMain.DbMain.AddInParameter(cmd, F.Start_Date, DbType.Date, this.Start_Date);

            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);

            // Lookup tables are added after the rows, as in LoadData.
            LoadOtherDm();
        }

        /// <summary>
        /// WHERE 1=2 never matches, so the command returns no rows, and only the column schema,
        /// constant columns included, reaches the DataSet.
        /// </summary>
        public override void LoadEmptyData()
        {
            string QueryString = string.Format(@"SELECT 
                                                '{1}' as Female,
                                                '{2}' as Male,
                                                '{3}' as Status,
                                                '{7}' as None,
                                                '{4}' as State_Job_Tran_Status, 
                                                '{5}' as State_Job_Tran_Status_Text, 
                                                '{6}' as State_Hr_Contract_Unit_Type, 
                                                '{7}' as State_Hr_Contract_Unit_Type_Text,
                                                '{8}' as State_Is_This_Extended,
                                                '{9}' as State_Is_This_Extended_Text,
                                                '{10}' as State_Evaluation_Status,
                                                '{11}' as State_Evaluation_Status_Text,

                                                c.Employee_Office_Id,
                                                c.Employee_Office_Name,
                                                c.Org_Office_Id,
                                                c.Org_Office_Name,
                                                c.Branch,
                                                c.Branch_Id,
                                                c.Branch_Code,
                                                c.Org_Office_Char_8,
                                                c.Org_Office_Char_7,
                                                c.Org_Office_Char_6,
                                                c.Org_Office_Char_5,
                                                c.Org_Office_Char_4,
                                                c.Org_Office_Char_3,
                                                c.Org_Office_Char_2,
                                                c.Org_Office_Char_1,
                                                c.Org_Office_Is_Main_Branch,
                                                c.Employee_Char_12,
                                                c.Employee_Char_11,
                                                c.Employee_Char_10,
                                                c.Employee_Char_9,
                                                c.Employee_Char_8,
                                                c.Employee_Char_7,
                                                c.Employee_Char_6,
                                                c.Employee_Char_5,
                                                c.Employee_Char_4,
                                                c.Employee_Char_3,
                                                c.Employee_Char_2,
                                                c.Employee_Char_1,
                                                

                                                c.Employee_Status,
                                                c.Personalidnumber,
                                                c.Org_Id,
                                                c.Org_Parent,
                                                c.Hr_Position_Title_Id,
                                                c.Hr_Employee_Group_Id, 
                                                c.Evaluation_Approver_Id, 
                                                c.Company_Org_Parent_Id, 
                                                c.Tax_Is_Consign_Attached_Document, 
                                                c.Invoice_Type, 
                                                c.Attribute,
                                                c.Rate, 
                                                c.Cal_Quantity, 
                                                c.Cal_Amount, 
                                                c.Tax_Company_Id, 
                                                c.Mst, 
                                                c.Note, 
                                                c.Attached_Document_Number
                                             FROM VW_Hr_Employee_Contract_Exp AS c
                                                               WHERE 1=2",
                        Cons.DATE_FORMAT
                    , Cons.TIME_FORMAT
                    
                    , Sys_Var.DATE_FORMAT
                    , Sys_Var.TIME_FORMAT

                    , Hr_Contract_Esign.NONE
                    , Hr_Job_Recruitment_Request.NONE

                    , JobOfferManagement.Job_Tran_Status.NONE
                    , JobOfferManagement.Job_Tran_Status.GetName(GARRERIAMain, "Job_Tran_Status", JobOfferManagement.Job_Tran_Status.NONE)
                    , Hr_Default_Values.NONE
                    , Hr_Default_Values.GetName(GARRERIAMain, Hr_Default_Values.NONE)

                    , Cons.INVOICE_DISPLAY_ALL
                    , Cons.INVOICE_DISPLAY.GetName(Cons.INVOICE_DISPLAY_ALL)

                    , JobOfferManagement.Job_Tran_Status.NONE
                    , JobOfferManagement.Job_Tran_Status.GetName(GARRERIAMain, "Job_Tran_Status", JobOfferManagement.Job_Tran_Status.NONE)
                    
                    );

            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(QueryString);

            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
            // DataTable is pointed at the table in the DataSet, so later code works on the table
            // that LoadDataSet filled with this query's columns.
            DataTable = DataSet.Tables[TableName];

            // Lookups are loaded here too, so an empty object still has its lookup tables when
            // NoDanhmuc is false.
            LoadOtherDm();

            return;
        }

        /// <summary>
        /// Set quyen theo resource
        /// </summary>
        public override void SetRole()
        {
            // With the newer security check, the CRUD entry for employee contracts is assigned;
            // otherwise the older collection's HR_EMPLOYEE_CONTRACT entry is. Each call sets only
            // one of the two fields.
            if (GARRERIAMain.IsCheckSecurityNew)
            {
                mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_HR_EMPLOYEE_CONTRACT;
            }
            else
            {
                GARRERIAFunction = GARRERIAFunctionCollection.HR_EMPLOYEE_CONTRACT;
            }
        }

        /// <summary>
        /// Recomputes End_Date only for a row that IsValidRow accepts and that is not newly added;
        /// invalid rows and added rows are left unchanged.
        /// </summary>
        public void ColumnValueChanged(DataRow row)
        {
            if (!IsValidRow(row))
            {
                return;
            }

            if (row.RowState != DataRowState.Added)
            {
                // Convert.ToInt16 throws on a DBNull Period or on a value outside the Int16 range,
                // so the row must already carry a period.
                short Period = Convert.ToInt16(row[F.Period]);

                // The NgayLamThemMacDinh system value is the fallback unit when no unit type
                // matches the row's Hr_Contract_Unit_Type_Id, or when every match has an empty
                // name.
                string mhr_contract_unit_type_id = GARRERIAMain.SystemVars[Sys_Var.NgayLamThemMacDinh].ToString();

                // Start_Date must be present too, because Convert.ToDateTime cannot convert
                // DBNull.
                DateTime Start_Date = Convert.ToDateTime(row[F.Start_Date]);

                //lay don vi tinh
                if (DataSet.Tables.IndexOf(T.Hr_Contract_Unit_Type) < 0)
                {
                    // Unit types are fetched on demand, so the lookup below also works when
                    // LoadOtherDm has not run.
                    DataTable dt = GARRERIAMain.TableManager.LoadTableByFilter(DataSet, T.Hr_Contract_Unit_Type, GARRERIATableManager.IDIndex);
                }

                if (DataSet.Tables[T.Hr_Contract_Unit_Type] != null)
                {
                    // Walks the unit types by hand and disposes the enumerator afterwards, as a
                    // foreach loop would; the first match with a non-empty name wins.
                    IEnumerator unitTypeRows = DataSet.Tables[T.Hr_Contract_Unit_Type].Rows.GetEnumerator();
                    try
                    {
                        while (unitTypeRows.MoveNext())
                        {
                            DataRow r = (DataRow)unitTypeRows.Current;
                            // Ids are compared as strings, so a DBNull id on the row only matches
                            // a unit type whose id also prints as empty.
                            if (r[F.Hr_Contract_Unit_Type_Id].ToString().Equals(row[F.Hr_Contract_Unit_Type_Id].ToString()))
                            {
                                // A match with an empty name is skipped and the search goes on, so
                                // a later row with the same id can still supply the unit.
                                if (r[F.Hr_Contract_Unit_Type_Name].ToString().Length > 0)
                                {
                                    mhr_contract_unit_type_id = r[F.Hr_Contract_Unit_Type_Name].ToString();
                                    break;
                                }
                            }
                        }
                    }
                    finally
                    {
                        // The as-cast yields null for an enumerator that is not disposable, so
                        // Dispose is called only when the enumerator implements it.
                        IDisposable disposable = unitTypeRows as IDisposable;
                        if (disposable != null)
                        {
                            disposable.Dispose();
                        }
                    }
                }

                // A Period of 0 clears End_Date. Otherwise the unit name chooses day or month, and
                // any other name is treated as years.
                if (Period != 0)
                {
                    if (mhr_contract_unit_type_id.Equals(Hr_Contract_Unit_Type.DAY))
                    {
                        if (Period > 0)
                        {
                            // A period of N days includes the start day itself, hence N - 1. For
                            // example, a 10-day contract starting on a Monday ends on the
                            // Wednesday of the following week.
                            SetValue(row, F.End_Date, Start_Date.AddDays(Period - 1));
                        }
                        else
                        {
                            DateTime End_Date = Start_Date;

                            for (int i = 0; i < Period; )
                            {
                                End_Date = End_Date.AddDays(1);
                                if (End_Date.DayOfWeek != DayOfWeek.Sunday)
                                {
                                    i++;
                                }
                            }
                            SetValue(row, F.End_Date, End_Date);

                        }
                    }
                    else
                    {
                        if (mhr_contract_unit_type_id.Equals(Hr_Contract_Unit_Type.MONTH))
                        {
                            // Months end the day before the same day of the month after the
                            // period, so two months from the 15th ends on the 14th. AddMonths
                            // clamps to the month's last day, so one month from the 31st into a
                            // 30-day month ends on the 29th.
                            SetValue(row, F.End_Date, Start_Date.AddMonths(Period).AddDays(-1));
                        }
                        else
                        {
                            // Years follow the same rule, so one year from the 1st of a month ends
                            // on the last day of the previous month a year later.
                            SetValue(row, F.End_Date, Start_Date.AddYears(Period).AddDays(-1));
                        }
                    }
                }
                else
                {
                    SetValue(row, F.End_Date, DBNull.Value);
                }
            }
        }

        /// <summary>
        /// For rows that are not newly added, copies Period from the unit type whose id matches the
        /// row's Hr_Contract_Unit_Type_Id, then derives End_Date from it. If no unit type matches,
        /// the row is left untouched.
        /// </summary>
        public void Calculate_ContractPeriod(DataRow row)
        {
            if (row.RowState != DataRowState.Added)
            {

                if (DataSet.Tables.IndexOf(T.Hr_Contract_Unit_Type) < 0)
                {
                    DataTable dt = GARRERIAMain.TableManager.LoadTableByFilter(DataSet, T.Hr_Contract_Unit_Type, GARRERIATableManager.IDIndex);
                }

                if (DataSet.Tables[T.Hr_Contract_Unit_Type] != null)
                {
                    IEnumerator unitTypeRows = DataSet.Tables[T.Hr_Contract_Unit_Type].Rows.GetEnumerator();
                    try
                    {
                        while (unitTypeRows.MoveNext())
                        {
                            DataRow r = (DataRow)unitTypeRows.Current;
                            if (r[F.Hr_Contract_Unit_Type_Id].ToString().Equals(row[F.Hr_Contract_Unit_Type_Id].ToString()))
                            {
                                // Period is written onto the row first, so the calculation below
                                // always uses the unit type's own period in place of whatever the
                                // row held.
                                row[F.Period] = r[F.Period];
                                Int16 Period = Convert.ToInt16(row[F.Period]);

                                if (Period != 0)
                                {
                                    // The branch order differs from ColumnValueChanged: here a
                                    // name other than DAY or YEAR is treated as months, whereas
                                    // there a name other than DAY or MONTH is treated as years.
                                    if (r[F.Hr_Contract_Unit_Type_Name].ToString().Equals(Hr_Contract_Unit_Type.DAY))
                                    {
                                        if (Period > 0)
                                        {
                                            // Start_Date is converted with the application's
                                            // culture date format, so a string start date is
                                            // parsed in that format; the N - 1 day rule is the
                                            // same as in ColumnValueChanged.
                                            row[F.End_Date] = Convert.ToDateTime(row[F.Start_Date], GARRERIAMain.GARRERIACultureInfo.DateTimeFormat).AddDays(Period - 1);
                                        }
                                        else
                                        {
                                            DateTime End_Date = Convert.ToDateTime(row[F.Start_Date], GARRERIAMain.GARRERIACultureInfo.DateTimeFormat);
                                            for (int i = 0; i < Period; )
                                            {
                                                End_Date = End_Date.AddDays(1);
                                                if (End_Date.DayOfWeek != DayOfWeek.Sunday)
                                                {
                                                    i++;
                                                }
                                            }
                                            row[F.End_Date] = End_Date;
                                        }
                                    }
                                    else if (r[F.Hr_Contract_Unit_Type_Name].ToString().Equals(Hr_Contract_Unit_Type.YEAR))
                                    {
                                        row[F.End_Date] = Convert.ToDateTime(row[F.Start_Date], GARRERIAMain.GARRERIACultureInfo.DateTimeFormat).AddYears(Period).AddDays(-1);
                                    }
                                    else
                                    {
                                        // Months end the day before the same day of the month
                                        // after the period, the same arithmetic as in
                                        // ColumnValueChanged.
                                        row[F.End_Date] = Convert.ToDateTime(row[F.Start_Date], GARRERIAMain.GARRERIACultureInfo.DateTimeFormat
                                            ).AddMonths(Period).AddDays(-1);
                                    }
                                }
                                else
                                {
                                    row[F.End_Date] = DBNull.Value;
                                }

                                // EndEdit closes the row's edit after the direct column
                                // assignments, before the loop stops at the first matching unit
                                // type.
                                row.EndEdit();

                                break;
                            }
                        }
                    }
                    finally
                    {
                        IDisposable disposable = unitTypeRows as IDisposable;
                        if (disposable != null)
                        {
                            disposable.Dispose();
                        }
                    }
                }

            }
        }

        /// <summary>
        /// Counts contracts using the LoadData conditions and returns the count as a one-cell
        /// DataTable named T.GARRERIA_Function. Unlike LoadData, it has no multi-organization or
        /// evaluation filter.
        /// </summary>
        public DataTable CountAllData()
        {
            string IntroCompanyID = string.Empty;
            try
            {
                // Read the same way as in LoadData: a failure leaves it empty, and it is bound
                // only as Hr_Employee_Group_Id.
                IntroCompanyID = GARRERIAMain.SystemVars[Sys_Var.CONTRACT_INTRODUCE_COMPANY_ID].ToString();
            }
            catch { }

            // The last-contract condition is added here when Is_Show_Contract_First is set, and in
            // the expiring-contract block below otherwise, as LoadData always applies it.
            string QueryString = @" SELECT 
                            Count(c.Employee_Id)
                            FROM VW_Hr_Employee_Contract_Exp AS c
                           WHERE (c.Employee_Status = @Employee_Status)"
                            + (Is_Show_Contract_First ? " AND (c.Is_Last_Contract = 1 OR c.Is_Last_Contract IS NULL)" : "")
                            + " AND c.Is_Delete <> 1 ";

            // Organization-list filter identical to LoadData; it applies whether or not
            // Is_Show_Contract_First is set.
            if (GARRERIAMain.UserInfo.ListPrOrganizationID != null)
            {
                if (!GARRERIAMain.UserInfo.ListPrOrganizationID.Equals(string.Empty))
                {
                    QueryString += string.Format(" AND c.Pr_Organization_Id IN ({0})", GARRERIA.Base.Utilities.Functions.PopulateString(GARRERIAMain.UserInfo.ListPrOrganizationID));
                }
            }

            // When Is_Show_Contract_First is false, the remaining LoadData conditions follow: last
            // contract, the Is_Extended check, the Is_LoadHddt sign filter and the End_Date
            // window.
            if (!Is_Show_Contract_First)
            {
                QueryString += " AND (c.Is_Last_Contract = 1 OR c.Is_Last_Contract IS NULL)";

                if (!Is_Extended)
                {
                    // As in LoadData, this parameter name is built from DatetimeSql.True.
                    QueryString += string.Format(" AND c.Is_Extended = {0}", GARRERIAMain.BuildParameterName(DatetimeSql.True));
                }

                if (Is_LoadHddt)
                {
                    QueryString += string.Format(" AND c.Is_This_Extended IN ('{0}','{1}')", Sign_Status.OK, Sign_Status.NotOK);
                }

                // The End_Date window is the same for both values of Is_Find_StartDate, bounded by
                // the Start_Date and Date_To parameters.
                if (Is_Find_StartDate)
                {
                    QueryString = string.Format("{0} AND c.End_Date >= {1} AND c.End_Date <= {2} ",
                                                        QueryString,
                                                        GARRERIAMain.BuildParameterName(F.Start_Date),
                                                        GARRERIAMain.BuildParameterName(A.Date_To));
                }
                else
                {
                    QueryString = string.Format("{0} AND c.End_Date >= {1} AND c.End_Date <= {2} ",
                                                        QueryString,
                                                        GARRERIAMain.BuildParameterName(F.Start_Date),
                                                        GARRERIAMain.BuildParameterName(A.Date_To));
                }
            }

            // Binds the same parameters as LoadData, in the same order and with the same values.
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(QueryString);
            GARRERIAMain.DbMain.AddInParameter(cmd, F.Employee_Status, DbType.String, Hr_Default_Values.EMPLOYEE_STATUS);

            GARRERIAMain.DbMain.AddInParameter(cmd, F.Sex, DbType.String, status);

            GARRERIAMain.DbMain.AddInParameter(cmd, F.End_Date, DbType.Date, this.end_date);
            GARRERIAMain.DbMain.AddInParameter(cmd, F.Start_Date, DbType.Date, this.start_date);

            GARRERIAMain.DbMain.AddInParameter(cmd, A.Date_To, DbType.Date, this.end_date);
            GARRERIAMain.DbMain.AddInParameter(cmd, A.Date_From, DbType.Date, this.start_date);

            GARRERIAMain.DbMain.AddInParameter(cmd, F.Hr_Employee_Group_Id, DbType.String, IntroCompanyID);

            // Count(c.Employee_Id) counts only rows with a non-NULL Employee_Id, so the single
            // cell can be lower than the number of rows matching the same conditions.
            return GARRERIAMain.DbMain.LoadDataTable(cmd, T.GARRERIA_Function);
        }
        #endregion METHOD ---------------------------------------------
    }
}
