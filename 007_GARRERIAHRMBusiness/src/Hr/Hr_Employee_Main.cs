/*
 * Assembles the parts of one employee's HR record around a DataSet that several objects share.
 * Each constructor stores the main application object and the DataSet, sets up the info part, and
 * then fills shared lookup tables. The other parts are built only on request: a caller passes one
 * of the name constants to LoadData, which needs a non-empty employee id, or to LoadEmpty, which
 * needs no id. The parts built by LoadData and every lookup load receive the same DataSet, and a
 * lookup table already in it is reused instead of read again.
 */
using GARRERIA.Base.Systems;
using System;
using System.Data;
using System.Linq;

namespace GARRERIA.HRMBusiness.HR
{
        public class Hr_Employee_Main
        {
            public Hr_Employee_Info_View_Now Hr_Info;
        /// <summary>
        /// Each name constant is the key that LoadData and LoadEmpty switch on to choose which
        /// field to build. HR_ADDRESS fills Hr_Adress and SALARY_BASE fills Salary_Base.
        /// </summary>
        public const string HR_INFO = "HR_INFO";
            public Hr_Employee_Position Hr_Position;
        public const string HR_POSITION = "HR_POSITION";
            public Hr_Employee_Status Hr_Status;
        public const string HR_STATUS = "HR_STATUS";
            public Hr_Employee_Contract Hr_Contract;
        public const string HR_CONTRACT = "HR_CONTRACT";
            public Hr_Employee_Images Hr_Img;
        public const string HR_IMG = "HR_IMG";
            public Hr_Employee_Other Hr_Other;
        public const string HR_OTHER = "HR_OTHER";
        public const string HR_ADDRESS = "HR_ADDRESS";
            public Hr_Employee_Address_New Hr_Adress;
            public GARRERIA.HRMBusiness.PR.Pr_Employee_Salary_Base Salary_Base;
            public const string SALARY_BASE = "SALARY_BASE";
            /// <summary>
            /// Must be non-null when either constructor runs, because LoadOtherDm reads its Tables
            /// without checking.
            /// </summary>
            DataSet ds;
            /// <summary>
            /// The second constructor leaves this empty until Employee_Id is set, and while it is
            /// empty LoadData builds nothing.
            /// </summary>
            string employee_id = string.Empty;
            public GARRERIAMain GARRERIAMain;

            /// <summary>
            /// The id is stored before LoadData(HR_INFO) runs because LoadData does nothing while
            /// the id is empty. If an empty id is passed here, Hr_Info stays null.
            /// </summary>
            public Hr_Employee_Main(GARRERIAMain ftsmain,DataSet ds, string employee_id)
            {
                this.GARRERIAMain = ftsmain;
                this.ds = ds;
                this.employee_id = employee_id;
                LoadData(HR_INFO);
                LoadOtherDm();
            }
            /// <summary>
            /// With isLoadEmpty true, the info part is built by LoadEmpty with no id or DataSet.
            /// With false, Hr_Info stays null. Lookup tables are loaded in both cases.
            /// </summary>
            public Hr_Employee_Main(GARRERIAMain ftsmain, DataSet ds,bool isLoadEmpty)
            {
                this.GARRERIAMain = ftsmain;
                this.ds = ds;
                if (isLoadEmpty)
                {
                    LoadEmpty(HR_INFO);
                }
                LoadOtherDm();
            }
            public string Employee_Id { get { return employee_id; } set { employee_id = value; } }
            /// <summary>
            /// Builds a new part for the current employee and replaces the matching field, so a
            /// second call with the same name discards the earlier object. It returns without
            /// change when the id is empty, the DataSet or name is null, or the name matches no
            /// constant. For example, LoadData(HR_IMG) fills Hr_Img, but "hr_img" changes nothing
            /// because the match is case-sensitive.
            /// </summary>
            public void LoadData(string name_class)
            {
                if (employee_id != string.Empty)
                {
                    if (ds != null && name_class != null)
                    {
                        switch (name_class)
                        {
                            case HR_INFO:
                                Hr_Info = new Hr_Employee_Info_View_Now(GARRERIAMain, employee_id, ds);
                                return;
                            case HR_IMG:
                                Hr_Img = new Hr_Employee_Images(GARRERIAMain, ds, false, employee_id);
                                return;
                            case HR_OTHER:
                                Hr_Other = new Hr_Employee_Other(GARRERIAMain, ds, false, employee_id);
                                return;
                            case HR_CONTRACT:
                                Hr_Contract = new Hr_Employee_Contract(GARRERIAMain, ds, false, employee_id);
                                return;
                            case HR_POSITION:
                                Hr_Position = new Hr_Employee_Position(GARRERIAMain, ds, false, employee_id);
                                return;
                            case HR_STATUS:
                                Hr_Status = new Hr_Employee_Status(GARRERIAMain, ds, false, employee_id);
                                return;
                            case SALARY_BASE:
                                Salary_Base = new PR.Pr_Employee_Salary_Base(GARRERIAMain, ds, false, employee_id);
                                return;
                            case HR_ADDRESS:
                                Hr_Adress = new Hr_Employee_Address_New(GARRERIAMain, ds, false, employee_id);
                                return;
                            default:
                                return;
                        }
                    }
                }
            }
            /// <summary>
            /// Picks the field the same way as LoadData, but builds each part from the main object
            /// alone, with no DataSet or id, so it can run before an employee is chosen. A null or
            /// unknown name is ignored.
            /// </summary>
            public void LoadEmpty(string tableName)
            {
                if (tableName != null)
                {
                    switch (tableName)
                    {
                        case HR_INFO:
                            Hr_Info = new Hr_Employee_Info_View_Now(GARRERIAMain, false);
                            return;
                        case HR_IMG:
                            Hr_Img = new Hr_Employee_Images(GARRERIAMain, false);
                            return;
                        case HR_OTHER:
                            Hr_Other = new Hr_Employee_Other(GARRERIAMain, false);
                            return;
                        case HR_CONTRACT:
                            Hr_Contract = new Hr_Employee_Contract(GARRERIAMain, false);
                            return;
                        case HR_POSITION:
                            Hr_Position = new Hr_Employee_Position(GARRERIAMain, false);
                            return;
                        case HR_STATUS:
                            Hr_Status = new Hr_Employee_Status(GARRERIAMain, false);
                            return;
                        case SALARY_BASE:
                            Salary_Base = new PR.Pr_Employee_Salary_Base(GARRERIAMain, false);
                            return;
                        case HR_ADDRESS:
                            Hr_Adress = new Hr_Employee_Address_New(GARRERIAMain, false);
                            return;
                        default:
                            return;
                    }
                }
            }
            //Load cac bang select chon truoc cho nhanh
            public void LoadOtherDm()
            {
                // Each lookup table is read only when the DataSet has no table of that name yet,
                // so several instances sharing one DataSet load it once.
                if (ds.Tables.IndexOf("Hr_Position_Category") < 0)
                {
                    DataTable dt_pos_cat = GARRERIAMain.TableManager.LoadLocalizedTable(ds, "Hr_Position_Category", "POSITION_CATEGORY_ID", "SELECT POSITION_CATEGORY_ID,POSITION_CATEGORY_NAME,DESCRIPTION FROM Hr_Position_Category");
                }
                if (ds.Tables.IndexOf("Hr_Job_Title") < 0)
                {
                    string query = "Select * from Hr_Job_Title";
                    DataTable dt_job_title = GARRERIAMain.TableManager.LoadTableByCommand(ds, "Hr_Job_Title", "JOB_TITLE_ID", string.Empty, query);
                }
                if(ds.Tables.IndexOf("Tbl_Software_Rights_New") < 0)
                {
                    // The key argument here lists several columns in one comma-separated string,
                    // while the other tables pass a single column.
                    DataTable dt_rights = GARRERIAMain.TableManager.LoadLocalizedTable(ds, "Tbl_Software_Rights_New", "BTN_ADD,HOLD_TYPE,BTN_DELETE,BTN_EDITOR,BTN_POST,BTN_UNPOST,BTN_APPROVE,BTN_CANCEL,BTN_PRINT,BTN_OUTSIDE,BTN_SAVE,RECORD_INDEX", "select * from Tbl_Software_Rights_New");
                }
                if (ds.Tables.IndexOf("Hr_Job_Title_Category") < 0)
                {
                    DataTable dt_job_title_cat = GARRERIAMain.TableManager.LoadLocalizedTable(ds, "Hr_Job_Title_Category", "JOB_TITLE_ID", "Select * from Hr_Job_Title_Category");
                }
                if (ds.Tables.IndexOf("Hr_Status_Type") < 0)
                {
                    DataTable dt_status_type = GARRERIAMain.TableManager.LoadLocalizedTable(ds, "Hr_Status_Type", "STATUS_TYPE", "Select * from Hr_Status_Type");
                }
                if (ds.Tables.IndexOf("TBL_LIST_OF_EMPLOYEE") < 0)
                {
                    // Reads only employee ids, restricted to EMPLOYEE_STATUS 1, 2 or 3 and sorted
                    // by id.
                    DataTable dt_emp_list = GARRERIAMain.TableManager.LoadLocalizedTable(ds, "TBL_LIST_OF_EMPLOYEE", "EMPLOYEE_ID", "select EMPLOYEE_ID from Hr_Employee where EMPLOYEE_STATUS in (1,2,3)  ORDER BY EMPLOYEE_ID ");
                    // EMPLOYEE_ID is made the primary key so rows can be found by id with
                    // Rows.Find. This relies on the load having added the table under this name,
                    // and setting the key throws if any id repeats or is null.
                    DataColumn[] pk = new[]
                    {
                        ds.Tables["TBL_LIST_OF_EMPLOYEE"].Columns["EMPLOYEE_ID"]
                    };
                    ds.Tables["TBL_LIST_OF_EMPLOYEE"].PrimaryKey = pk;
                }
                if(ds.Tables.IndexOf("TBL_PR_P_CONFIG_INCOME") <  0)
                {
                    DataTable source = GARRERIAMain.TableManager.LoadLocalizedTable(ds, "TBL_PR_P_CONFIG_INCOME", "PR_P_CONFIG_INCOME_ID", "select * from TBL_PR_P_CONFIG_INCOME");
                    // Keyed the same way as the employee list, here on PR_P_CONFIG_INCOME_ID.
                    DataColumn[] pk = new[]
                    {
                        ds.Tables["TBL_PR_P_CONFIG_INCOME"].Columns["PR_P_CONFIG_INCOME_ID"]
                    };
                    ds.Tables["TBL_PR_P_CONFIG_INCOME"].PrimaryKey = pk;
                }
                if (ds.Tables.IndexOf("Cat_Country") < 0)
                {
                    DataTable dt_cat_country = GARRERIAMain.TableManager.LoadLocalizedTable(ds, "Cat_Country", "COUNTRY_ID", "select * from Cat_Country order by COUNTRY_ID");
                }

            }
            /// <summary>
            /// Adds the salary column configuration table for the given timekeeping type unless one
            /// is already present. The type therefore only counts on the first call for a DataSet,
            /// and later calls with another type keep the first table.
            /// </summary>
            public void LoadPrSalaryColumnConfig(string timeKeepingType)
            {
            // The check looks for the constant's name, so it prevents a second add only if the
            // returned table carries that name.
            if (ds.Tables.IndexOf(PR.Pr_Employee_Salary_Base_New.TABLE_PR_SALARY_CONFIG) < 0)
            {
                DataTable dt = PR.Pr_Employee_Salary_Base_New.GetUsp_GetColumnSASalaryBase(GARRERIAMain, timeKeepingType);
                ds.Tables.Add(dt);
            }
        }
    }
}
