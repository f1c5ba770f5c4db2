/*
 * Loads, creates and mails evaluation-profile records for the HR_EVALUATION_PROFILE workflow, on
 * top of ObjectBase. The constructor can load data straight away, then registers the column list
 * that the base class works with. LoadData builds its query from the public fields Pr_Key and
 * isManager, so callers must set these before calling it. AddNew fills a new draft row from the
 * current user and a manager lookup. SendMailSync renders the profile through a report template
 * and passes it to the workflow mail step.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.HRMBusiness.JobOfferManagement;
using Microsoft.Practices.EnterpriseLibrary.Data;
using GARRERIA.HRMBusiness.TempHtml;

namespace GARRERIA.HRMBusiness.EVALUATION
{
    public class Hr_Evaluation_Profile : ObjectBase
    {
        #region Field and Properties        
        /// <summary>
        /// Selects the manager branch of LoadData, but only while Pr_Key is empty.
        /// </summary>
        public bool isManager = false;
        public DateTime Day_Start = DateTime.Now;
        public DateTime Day_End = DateTime.Now;
        /// <summary>
        /// When empty, LoadData uses the shared key subquery and applies the manager or
        /// own-employee filter; when set, that key alone picks the rows.
        /// </summary>
        public String Pr_Key = String.Empty;
        public String Employee_Id = String.Empty;

        #endregion

        #region Constructor

        public Hr_Evaluation_Profile(GARRERIAMain ftsmain,bool isEmpty, bool NoDanhmuc): base(ftsmain, DataTableName.Hr_Evaluation_Profile, NoDanhmuc)
        {   
            // When LoadData runs from here, Pr_Key is still empty and isManager is still false.
            // The query therefore returns only the current user's own rows.
            if (!isEmpty)
            {
                LoadData();
            }
            LoadFields();    
        }

        #endregion

        #region Public function
        public override void LoadFields()
        {
            // Replaces the whole list on each call; each entry pairs this table's column name with
            // its DbType.
            FieldCollection = new List<FieldInfo>()                                    
            {   
                GARRERIAMain.FieldManager.GetFieldInfo(TableName,"Pr_Key", DbType.String, true),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName,"Tran_Pr_Key", DbType.String, true),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName,"Profile_Name", DbType.String, true),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName,"Employee_Id", DbType.String, true),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName,"Tran_Status", DbType.String, true),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName,"Create_By", DbType.String, true),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName,"Create_Date", DbType.DateTime, true),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName,"Last_Update", DbType.DateTime, true),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName,"Last_Update_By", DbType.String, true),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName,"Day_Start", DbType.DateTime, true),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName,"Day_End", DbType.DateTime, true),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName,"Description", DbType.String, true),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName,"Department_Id", DbType.String, true),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName,"Team_Pr_key", DbType.String, true),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName,"Back_Tran_Pr_key", DbType.String, true),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName,"Permission", DbType.String, true),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName,"Work_Flow", DbType.String, true),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName,"Application_Date", DbType.DateTime, true),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName,"Line_Code", DbType.String, true),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName,"Template_Id", DbType.String, true),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName,"Is_Ob_Staff", DbType.String, true),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName,"Overtime_Hour", DbType.Decimal, true),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName,"Actual_Hours", DbType.Decimal, true),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName,"Overtime_Hour", DbType.Decimal, true),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName,"Actual_Hours", DbType.Decimal, true),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName,"Ob_Working_Days", DbType.Decimal, true),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName,"Groups_Id", DbType.String, true),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName,"Groups_Name", DbType.String, true),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName,"Regular_Staff", DbType.String, true),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName,"Ot_With_Confirm_Flag", DbType.String, true),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName,"Month_Of_Working", DbType.DateTime, true),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName,"Old_Tran_Pr_Key", DbType.String, true),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName,"Evaluation_Time", DbType.DateTime, true),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName,"Company_Code", DbType.String, true),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName,"Branch_Code", DbType.String, true),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName,"Company_Office", DbType.String, true),
            };  
            // This is a comma-separated list, and Back_Tran_Pr_key appears in it as well as in
            // FieldCollection.
            ExcludedFieldList = "Back_Tran_Pr_key,Group_Line_Code,Response_Code,Down_Approval1,Status_Id,Confirm_Flag";     
            
        }

        public override void LoadOtherDm()
        {
            // Lookup tables load only when NoDanhmuc is false.
            if(!NoDanhmuc)
            {
                // The IndexOf check skips the load if the absence-date table is already in the
                // shared DataSet, so repeated calls do not load it twice.
                if(DataSet.Tables.IndexOf(DataTableName.Hr_Absence_Date) < 0)
                {
                    GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, DataTableName.Hr_Absence_Date, "Pr_Key", "Pr_Key");
                }                
            }
        }

        public override DataRow AddNew()
        {
            DataRow R = base.AddNew();
            // A new row always starts as a draft owned by the logged-in employee, whatever
            // base.AddNew supplied.
            R["Work_Flow"] = "HR_EVALUATION_PROFILE";
            R["Tran_Status"] = Job_Tran_Status.DRAFT;
            R["Employee_Id"] = GARRERIAMain.UserInfo.EmployeeId;
            // The result may hold a Manager, Department and Groups table; each is optional and
            // only its first row is read.
            DataSet managerSet = Job_Tran_Config_Employee_Step.GetManager(GARRERIAMain, "HR_EVALUATION_PROFILE", GARRERIAMain.UserInfo.EmployeeId, "", null, String.Empty);
            if (managerSet.Tables.IndexOf("Manager") >= 0)
            {
                if (managerSet.Tables["Manager"].Rows.Count > 0)
                {
                    R["Team_Pr_key"] = managerSet.Tables["Manager"].Rows[0]["Team_Pr_key"];
                    // Permission is set only when a manager row exists; otherwise it keeps
                    // whatever base.AddNew gave it.
                    R["Permission"] = 1000760001;
                }
            }
            if (managerSet.Tables.IndexOf("Department") > -1)
            {
                if (managerSet.Tables["Department"].Rows.Count > 0)
                {
                    R["Department_Id"] = managerSet.Tables["Department"].Rows[0]["Code"];
                }
            }
            if (managerSet.Tables.IndexOf("Groups") > -1)
            {
                if (managerSet.Tables["Groups"].Rows.Count > 0)
                {
                    R["Groups_Id"] = managerSet.Tables["Groups"].Rows[0]["Code"];
                }
            }
            return R;
        }

        public override void LoadEmptyData()
        {
            // The query is split around the cancel status value, which is spliced in as text
            // between the two fragments.
            string SQL = Sql.Hr_Evaluation_Profile.LoadEmptyData_sql + Job_Tran_Status.CANCEL + Sql.Hr_Evaluation_Profile.LoadEmptyData_sql1;

            DbCommand aCommand = GARRERIAMain.DbMain.GetSqlStringCommand(SQL);
            GARRERIAMain.DbMain.LoadDataSet(aCommand, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            // Lookups load after DataTable points at the filled table.
            LoadOtherDm();
        }

        public override void LoadData()
        {
            // Clearing first stops old rows from mixing with the rows that LoadDataSet adds below.
            DataTable.Clear();
            string[] objArr1 = new string[18];
            objArr1[0] = "SELECT *\r\n";
            objArr1[1] = "FROM " + TableName + " as s\r\n";
            objArr1[2] = "WHERE s.Company_Code = @Company_Code\r\n";
            objArr1[3] = "AND   s.Tran_Status <> '" + Job_Tran_Status.CANCEL + "'\r\n";
            objArr1[4] = "AND   s.Branch_Code = @Branch_Code\r\n";
            // QueryPrKey returns either a subquery or the text "@Pr_Key". For example, with Pr_Key
            // = "A1" this line becomes "IN (@Pr_Key)", bound below to "A1".
            objArr1[5] = "AND s.Pr_Key IN (" + QueryPrKey() + ")\r\n";
            objArr1[6] = "AND s.Permission in (";
            objArr1[7] = "'1000760000', -- All\r\n";

            objArr1[8] = "'1000760001'--, -- Tất cả quyền của Teams đó\r\n";
            objArr1[9] = ")\r\n";
            // Only the first ten slots are filled; String.Join treats the null slots as empty
            // strings.
            string a = String.Join("", objArr1);

            // With a specific key, neither the manager filter nor the own-employee filter is
            // added.
            if (Utils.IsEmpty(Pr_Key, string.Empty))
            {
                if (isManager)
                {
                    string[] objArr2 = new string[27];
                    objArr2[0] = "SELECT *\r\n";
                    objArr2[1] = "FROM " + TableName + " as s\r\n";
                    objArr2[2] = "WHERE s.Company_Code = @Company_Code\r\n";
                    objArr2[3] = "AND   s.Tran_Status <> '" + Job_Tran_Status.DRAFT + "'\r\n";
                    objArr2[4] = "AND   s.Branch_Code = @Branch_Code\r\n";
                    // The base query is nested as a subquery, so its company, branch,
                    // non-cancelled, key and permission filters still apply. The outer query also
                    // excludes drafts and allows one more permission code.
                    objArr2[5] = "AND s.Pr_Key IN (SELECT p.Pr_Key FROM (" + a + ") AS p)\r\n";
                    objArr2[6] = "AND s.Permission in (";
                    objArr2[7] = "'1000760000', -- All\r\n";

                    objArr2[8] = "'1000760001', -- Tất cả quyền của Teams đó\r\n";

                    objArr2[9] = "'1000760002'-- Tất cả quyền của Teams đó\r\n";
                    objArr2[10] = ")\r\n";
                    // Compares the last editor, or the creator when there is no last editor,
                    // against the REJECT status value; a null in both becomes '' and passes.
                    objArr2[11] = "AND ISNULL(ISNULL(s.Last_Update_By, s.Create_By), '') <> '" + Job_Tran_Status.REJECT + "'\r\n";
                    // SQL AND binds tighter than OR, so inside the second group this reads (team
                    // differs from department AND group matches) OR the Hr_Premssion_Line row
                    // exists. The whole group is then ORed with the direct-manager branch.
                    objArr2[12] = "AND (\r\n";
                    objArr2[13] = "( s.Team_Pr_key = @Direct_Manager\r\n";
                    objArr2[14] = "AND s.Groups_Id <> 'Taikhoanthuviec_HHDVT'\r\n";
                    objArr2[15] = ")\r\n";
                    objArr2[16] = "OR ( s.Team_Pr_key <> @Department_Pr_Key\r\n";
                    objArr2[17] = "AND s.Groups_Id = 'Taikhoanthuviec_HHDVT'\r\n";
                    objArr2[18] = " Or Exists (\r\n";
                    objArr2[19] = "Select b.Employee_Id \r\n";
                    objArr2[20] = "from Hr_Premssion_Line b\r\n";
                    objArr2[21] = "Where b.Departments_Id = @Department_Id \r\n";
                    objArr2[22] = "and b.Copy_Users_Id = '99999'\r\n";
                    objArr2[23] = "And b.Employee_Id = @From_Employee_Id \r\n";
                    objArr2[24] = ")\r\n";
                    objArr2[25] = ")\r\n";
                    objArr2[26] = ")\r\n";
                    // This replaces the base query rather than appending to it; the base survives
                    // only as the subquery.
                    a = String.Join("", objArr2);
                }
                else
                {
                    // The leading space separates this from the closing parenthesis; non-managers
                    // see only rows whose Employee_Id is their own.
                    a += " AND s.Employee_Id = @From_Employee_Id";
                }
            }
            a += " ORDER BY s.Pr_Key\r\n";

            DbCommand dbc = GARRERIAMain.DbMain.GetSqlStringCommand(a);
            // Every parameter is bound whichever query shape was built, so fragments that
            // reference any of these names can resolve them.
            GARRERIAMain.DbMain.AddInParameter(dbc, "@Pr_Key", DbType.String, Pr_Key);
            GARRERIAMain.DbMain.AddInParameter(dbc, "@Day_Start", DbType.DateTime, Day_Start);
            GARRERIAMain.DbMain.AddInParameter(dbc, "@Day_End", DbType.DateTime, Day_End);
            GARRERIAMain.DbMain.AddInParameter(dbc, "@Employee_Id", DbType.String, Employee_Id);
            // @From_Employee_Id is the logged-in user; @Employee_Id comes from the public field.
            GARRERIAMain.DbMain.AddInParameter(dbc, "@From_Employee_Id", DbType.String, GARRERIAMain.UserInfo.EmployeeId);
            GARRERIAMain.DbMain.AddInParameter(dbc, "@Company_Code", DbType.String, GARRERIAMain.UserInfo.CompanyCode);
            GARRERIAMain.DbMain.AddInParameter(dbc, "@Branch_Code", DbType.String, GARRERIAMain.UserInfo.BranchNo);
            GARRERIAMain.DbMain.AddInParameter(dbc, "@Direct_Manager", DbType.String, GARRERIAMain.UserInfo.DirectManager2);
            GARRERIAMain.DbMain.AddInParameter(dbc, "@Department_Pr_Key", DbType.String, GARRERIAMain.GetUserInfoValue("Department", "Pr_Key"));
            GARRERIAMain.DbMain.AddInParameter(dbc, "@Department_Id", DbType.String, GARRERIAMain.UserInfo.DepartmentId);

            // LoadDataSet fills the table named TableName, and DataTable is then re-pointed at it.
            GARRERIAMain.DbMain.LoadDataSet(dbc, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
        }
        /// <summary>
        /// Gửi mail đồng bộ
        /// </summary>
        /// <param name="RowTransfer">Thông tin mail quản lý</param>
        /// <param name="Row">Thông tin mail user</param>
        /// <param name="TemplateId">Mẫu html user</param>
        public override void SendMailSync(DataRow RowTransfer, DataRow Row, String TemplateId)
        {
            // The template is built from the user row's Pr_Key, so Row must carry that column.
            TemplateHtm templateHtm = new Rpt_Evaluation_Profile(GARRERIAMain, Row["Pr_Key"]);
            // RowTransfer supplies the manager mail data and Row the user mail data, as the
            // parameter docs above describe.
            Job_Tran_Config_Employee_Step.SendEmailStep(GARRERIAMain, RowTransfer, Row, templateHtm, TemplateId, null, null, false); 
        }
        
        public override void CheckBusinessRules()
        {            
            // No checks are added beyond the base class rules.
            base.CheckBusinessRules();            
        } 
        #endregion
        public string QueryPrKey()
        {
            // An empty key falls back to the shared subquery text; any other value is referenced
            // through the bound @Pr_Key parameter rather than spliced into the query.
            if (Utils.IsEmpty(this.Pr_Key, String.Empty))
            {
                return Sql.Hr_Evaluation_Profile.QueryPrKey_sql;
            }
            return "@Pr_Key";
        }
    }
}
