/*
 * Builds the data for an employee matrix print-out and hands it to the TransactionOutput report
 * base. Each constructor creates an empty DataSet, then calls LoadData, SetDataSource and
 * SetParameter in that order. The fields LoadData reads must therefore be set before it runs.
 * LoadData fills the table named by tablename with qualification rows and stamps the first row
 * with an encrypted print reference. It then loads a "PRINTEMPLOYMENT" table and an employee
 * table, and colors each employee row from the latest matching discard row. GetParameter and
 * GetPrarameterList give the report its parameter values, most of them read from
 * myMain.SystemVars, plus a localized current-date string.
 */
using System;
using System.Data;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.ComponentModel;
using System.Collections;


using System.Linq;
using GARRERIA.Base.Utilities;

using GARRERIA.HRMBusiness.Hr;
using GARRERIA.HRMBusiness.JobOfferManagement;
using System.Data.Common;

namespace GARRERIA.HRMBusiness.Hr.Certification
{
    public partial class Rpt_Hr_Employee_Matrix : GARRERIA.Base.Forms.TransactionOutput
    {
        #region variables        
        /// <summary>
        /// Created in InitializeComponent and released in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DataSet myDataSet = null;
        /// <summary>
        /// Set by the first constructor. LoadData then overwrites it with the id of the first
        /// loaded row, so the later queries bind that id rather than the caller's value.
        /// </summary>
        private object pr_key = null;
        private bool distinctadd = false;
        public string mOrganizationFilter = "All";
        /// <summary>
        /// Shared by every query in LoadData; each step replaces it with a new command before
        /// binding parameters.
        /// </summary>
        DbCommand myCmd = null;
        #endregion

        #region Constructors

        public Rpt_Hr_Employee_Matrix()
        {
            //Required for Windows Form Designer support
            InitializeComponent();
         }

        /// <summary>
        /// pr_key is assigned before InitializeComponent and LoadData because LoadData reads it to
        /// choose its query.
        /// </summary>
        public Rpt_Hr_Employee_Matrix(GARRERIA.Base.Systems.GARRERIAMain garreriaMain, string filename, int numberblank, object pr_key):
            base(garreriaMain,null,null,"Rpt_Hr_Employee_Matrix",filename,numberblank)
        {
            this.pr_key = pr_key;
            this.myDataSet = new DataSet();
            InitializeComponent();
            LoadData(null);
            SetDataSource();
            SetParameter();
        }

        /// <summary>
        /// pr_key stays null here, so LoadData takes the branch that selects records whose
        /// Record_tran_id is NULL.
        /// </summary>
        public Rpt_Hr_Employee_Matrix(GARRERIA.Base.Systems.GARRERIAMain garreriaMain, string filename, int numberblank, bool distinct):
            base(garreriaMain,null,null,"Rpt_Hr_Employee_Matrix",filename,numberblank)
        {
            this.distinctadd = distinct;
            this.myDataSet = new DataSet();
            InitializeComponent();
            LoadData(null);
            SetDataSource();
            SetParameter();
        }

        /// <summary>
        /// Runs three loads in sequence. The qualification rows come first, then the matrix rows,
        /// then the employee and discard tables, and each step uses values from the first
        /// qualification row when one exists.
        /// </summary>
        public void LoadData(DataTable data)
        {
            string strQuery = string.Empty;

            DataRow drrow = null;

            // A null key and an empty key both end in the "is NULL" query. Only a non-empty key is
            // bound as @pr_key. In every branch the value of mCheckCircle("") sits between the
            // base query and the condition.
            if (pr_key != null)
            {
                if (!string.IsNullOrEmpty(pr_key.ToString()))
                {
                    strQuery = String.Concat(SQLCollections.GetAllData_Hr_Record_EmpQualification, mCheckCircle(""), " f.Record_tran_id = @pr_key");
                    myCmd = myMain.DbMain.GetSqlStringCommand(strQuery);
                    myMain.DbMain.AddInParameter(myCmd, "@pr_key", DbType.String, this.pr_key);
                    myMain.DbMain.LoadDataSet(myCmd, myDataSet, this.tablename);
                }
                else
                {
                    strQuery = String.Concat(SQLCollections.GetAllData_Hr_Record_EmpQualification, mCheckCircle(""), " f.Record_tran_id is NULL");
                    myCmd = myMain.DbMain.GetSqlStringCommand(strQuery);
                    myMain.DbMain.LoadDataSet(myCmd, myDataSet, this.tablename);
                }
            }
            else
            {
                strQuery = String.Concat(SQLCollections.GetAllData_Hr_Record_EmpQualification, mCheckCircle(""), " f.Record_tran_id is NULL");
                myCmd = myMain.DbMain.GetSqlStringCommand(strQuery);
                myMain.DbMain.LoadDataSet(myCmd, myDataSet, this.tablename);
            }            
            

            // Only the first row is stamped. For example, with tablename "T" and id 42, the text
            // "T && 42" is encrypted and written into that row's print_ref column.
            if (myDataSet.Tables[this.tablename].Rows.Count > 0)
            {
                drrow = myDataSet.Tables[this.tablename].Rows[0];

                // Replacing pr_key here makes the matrix and discard queries below use the loaded
                // row's id.
                pr_key = drrow[ConstantUtilities.Strid_PK].ToString();
                string encryptedvalue = Functions.Encrypt(this.tablename + " && " + pr_key.ToString());

                drrow[ConstantUtilities.Strprint_ref] = encryptedvalue.ToString();
            }

            // An empty key selects records with no Record_tran_id. Otherwise the matrix query
            // binds @pr_key. The condition text is followed by an ORDER BY on "cert.Issued_Date".
            string condition = string.IsNullOrEmpty(Convert.ToString(pr_key)) ? " f.[Record_tran_id] is NULL" : " [Record_tran_id]=@pr_key";
            strQuery = String.Concat(SQLCollections.GetAllData_Hr_Record_EmpMatrix, condition, " ORDER BY cert.Issued_Date");

            myCmd = myMain.DbMain.GetSqlStringCommand(strQuery);
            // @pr_key is added even when the condition is the NULL form. Convert.ToString of a
            // null key gives an empty string.
            myMain.DbMain.AddInParameter(myCmd, "@pr_key", DbType.String, Convert.ToString(pr_key));


            // When no qualification row was loaded, the NULL filter is appended to both the
            // employee query and the discard query. Otherwise nothing is appended.
            string noRowCondition = drrow != null ? String.Empty : " f.[Record_tran_id] is NULL";
            myMain.DbMain.LoadDataSet(myCmd, myDataSet, "PRINTEMPLOYMENT");

            // The query is assembled from SQL fragments interleaved with provider-formatted
            // parameter names from BuildParameterName, so each fragment must end where a parameter
            // name belongs.
            string query = String.Concat(new string[] {
                SQLCollections.Hr_Record_EmpMatrix,
                myMain.DbMain.BuildParameterName(HR_Matter.Str_Request_tran_no),
                SQLCollections.Hr_Record_EmpMatrix_RequestType,
                myMain.DbMain.BuildParameterName(HR_Matter.Str_request_type_tran_Id),
                SQLCollections.Hr_Record_EmpMatrix_OrgUnit,
                myMain.DbMain.BuildParameterName(HR_Emp_Position.Str_org_unit_tran_Id),
                SQLCollections.Hr_Record_EmpMatrix_Filter,
                noRowCondition,
                SQLCollections.Hr_Record_EmpMatrix_End
            });
            

            myCmd = myMain.DbMain.GetSqlStringCommand(query);
            // Request number, request type and org unit come from the first qualification row. An
            // empty string is bound for each when there is no row.
            myMain.DbMain.AddInParameter(myCmd, HR_Matter.Str_Request_tran_no, DbType.String, drrow != null ? drrow[HR_Matter.Str_Request_tran_no].ToString() : String.Empty);
            myMain.DbMain.AddInParameter(myCmd, HR_Matter.Str_request_type_tran_Id, DbType.String, drrow != null ? drrow[HR_Matter.Str_request_type_tran_Id].ToString() : String.Empty);
            myMain.DbMain.AddInParameter(myCmd, Matrix_Profile_Tran.Str_Confirmation_State, DbType.String, Job_Tran_Status.CHECKED);
            myMain.DbMain.AddInParameter(myCmd, HR_Dept.Str_org_unit_tran_id, DbType.String, drrow != null ? drrow[HR_Dept.Str_org_unit_tran_id].ToString() : String.Empty);
            DataTable DTEmployee = myMain.DbMain.LoadDataTable(myCmd, SQLCollections.Hr_Empployee);

            // Loads the discard rows, with noRowCondition placed between the two fragments as in
            // the employee query.
            string strQuerr_todiscard = String.Concat(SQLCollections.Hr_employe_todiscard, noRowCondition, SQLCollections.Hr_employe_todiscard_End);
            myCmd = myMain.DbMain.GetSqlStringCommand(strQuerr_todiscard);
            myMain.DbMain.AddInParameter(myCmd, "@pr_key", DbType.String, pr_key);
            myMain.DbMain.AddInParameter(myCmd, HR_Matter.Str_Request_tran_no, DbType.String, drrow != null ? drrow[HR_Matter.Str_Request_tran_no].ToString() : String.Empty);
            DataTable DT_todiscard = myMain.DbMain.LoadDataTable(myCmd, SQLCollections.Hr_Record_EmpMatrix_Discard);

            // Only employees with at least one matching discard row are changed. Every other
            // employee row keeps its loaded color and remark.
            foreach (DataRow dr in DTEmployee.Rows)
            {
                // Single quotes are doubled so a reference such as a'b becomes 'a''b' in the
                // Select filter. The sort puts the newest cr_date first, so drF[0] is the latest
                // discard row.
                DataRow[] drF = DT_todiscard.Select(HR_resign_confirm.Str_tran_no_ref + "='" + dr[HR_resign_confirm.Str_tran_no_ref].ToString().Replace("'", "''") + "'", HR_resign_confirm.Strcr_date + " desc");
                if (drF.Count() > 0)
                {
                    // Green means the latest discard row and the employee row are both APPROVED.
                    // The remark takes the discard row's creation date. The "other" column of the
                    // first qualification row gets a localized resigned text built from the title
                    // and that date formatted with DateFormat_default.
                    if (GARRERIA.Base.Utilities.Functions.EqualString(drF[0][Matrix_Profile_Tran.Str_Confirmation_State].ToString(), Job_Tran_Status.APPROVED))
                    {
                        if (GARRERIA.Base.Utilities.Functions.EqualString(dr[Matrix_Profile_Tran.Str_Confirmation_State].ToString(), Job_Tran_Status.APPROVED))
                        {
                            dr[ConstantUtilities.Str_colorCode] = ConstantUtilities.Str_color_Green;
                            dr[HR_Matter.Str_remark] = drF[0][HR_resign_confirm.Strcr_date];
                            DataRow drr = drrow;
                            string strr = ConstantUtilities.Strother;
                            string strr2 = ConstantUtilities.Str_Resigned;
                            string str2 = drF[0][HR_Empl_Resign.Str_title_name].ToString();
                            string str3 = "_";
                            DateTime dattime = Convert.ToDateTime(drF[0][HR_resign_confirm.Strcr_date].ToString());
                            drr[strr] = GARRERIA.Base.Utilities.Localizer.MultilingString(strr2, str2, str3, dattime.ToString(ConstantUtilities.DateFormat_default));
                            // The continue skips the white and yellow cases below.
                            continue;

                        }
                    }

                    // White means the latest discard row and the employee row are both CHECKED.
                    if (GARRERIA.Base.Utilities.Functions.EqualString(drF[0][Matrix_Profile_Tran.Str_Confirmation_State].ToString(), Job_Tran_Status.CHECKED))
                    {
                        if (GARRERIA.Base.Utilities.Functions.EqualString(dr[Matrix_Profile_Tran.Str_Confirmation_State].ToString(), Job_Tran_Status.CHECKED))
                        {
                            dr[ConstantUtilities.Str_colorCode] = ConstantUtilities.Str_color_White;
                            dr[HR_Matter.Str_remark] = drF[0][HR_resign_confirm.Strcr_date];
                            continue;
                        }
                    }
                    // Any other pairing of states that has a matching discard row falls through to
                    // yellow, with the same creation-date remark.
                    dr[ConstantUtilities.Str_colorCode] = ConstantUtilities.Str_color_Yellow;
                    dr[HR_Matter.Str_remark] = drF[ConstantUtilities.Zero][HR_resign_confirm.Strcr_date];
                }

            }
            // The employee table is attached only when the DataSet has no table under that name.
            if (!myDataSet.Tables.Contains(SQLCollections.Hr_Empployee))
            {
                myDataSet.Tables.Add(DTEmployee);
            }

        }

        /// <summary>
        /// Returns ConstantUtilities.Str_Green_Circle whatever the argument.
        /// </summary>
        private string mCheckCircle(string value)
        {
            return ConstantUtilities.Str_Green_Circle; 
        }




        #endregion

        /// <summary>
        /// Binds the whole DataSet and selects the qualification table by name as the report's data
        /// member.
        /// </summary>
        public override void SetDataSource()
        {
            this.DataSource = myDataSet;
            this.DataMember = this.tablename;

        }


        /// <summary>
        /// Compares parameter names with EqualString. Path and logo parameters come trimmed from
        /// myMain.SystemVars, and any name not listed here returns an empty string.
        /// </summary>
        protected override string GetParameter(string paraname)
        {
            DataRow drparameter = null;

            if (myDataSet.Tables[this.tablename].Rows.Count > 0)
            {
                drparameter = myDataSet.Tables[this.tablename].Rows[0];
            }

            if (GARRERIA.Base.Utilities.Functions.EqualString(paraname, ConstantUtilities.Strprint_ref))
            {
                return myMain.SystemVars[ConstantUtilities.Strprint_ref].ToString().Trim();
            }

            else if (GARRERIA.Base.Utilities.Functions.EqualString(paraname, ConstantUtilities.Stremp_profile_photo_path))
            {
                return myMain.SystemVars[ConstantUtilities.Stremp_profile_photo_path].ToString().Trim();
            }

            else if (GARRERIA.Base.Utilities.Functions.EqualString(paraname, ConstantUtilities.Stremp_profile_posting_photo_path))
            {
                return myMain.SystemVars[ConstantUtilities.Stremp_profile_posting_photo_path].ToString().Trim();
            }
            else if (GARRERIA.Base.Utilities.Functions.EqualString(paraname, ConstantUtilities.Str_dept_logo_image_path))
            {
                return myMain.SystemVars[ConstantUtilities.Str_dept_logo_image_path].ToString().Trim();
            }
            else if (GARRERIA.Base.Utilities.Functions.EqualString(paraname, ConstantUtilities.Str_arg_logo))
            {
                return myMain.SystemVars[ConstantUtilities.Str_arg_logo].ToString().Trim();
            }
            else if (GARRERIA.Base.Utilities.Functions.EqualString(paraname, ConstantUtilities.Strreportcurrent_date))
            {
                // Eleven parts: three localized labels, each followed by a pattern separator and
                // then its number (day, month, year). Numbers are not padded, so day 5 and month 3
                // appear as 5 and 3.
                string[] strarr = new string[11];
                strarr[ConstantUtilities.Zero] = myMain.MsgManager.Localize(ConstantUtilities.StrpositionDate);
                strarr[ConstantUtilities.One] = ConstantUtilities.pattern;
                strarr[ConstantUtilities.Two] = DateTime.Today.Day.ToString();
                strarr[ConstantUtilities.Three] = ConstantUtilities.pattern;
                strarr[ConstantUtilities.Four] = myMain.MsgManager.Localize(ConstantUtilities.StrpositionMonth);
                strarr[ConstantUtilities.Five] = ConstantUtilities.pattern;
                strarr[ConstantUtilities.Six] = DateTime.Today.Month.ToString();
                strarr[ConstantUtilities.Seven] = ConstantUtilities.pattern;
                strarr[ConstantUtilities.Eight] = myMain.MsgManager.Localize(ConstantUtilities.StrpositionYear);
                strarr[ConstantUtilities.Nine] = ConstantUtilities.pattern;
                strarr[ConstantUtilities.Ten] = DateTime.Today.Year.ToString();
                return String.Concat(strarr);
            }
            

            return "";

           }

        /// <summary>
        /// Lists the names GetParameter answers, in the same order as its branches. The indices
        /// returned by Add are not used.
        /// </summary>
        public override ArrayList GetPrarameterList()
        {
            ArrayList al = new ArrayList();
            
            int j = al.Add(ConstantUtilities.Strprint_ref);
            int k = al.Add(ConstantUtilities.Stremp_profile_photo_path);
            int l= al.Add(ConstantUtilities.Stremp_profile_posting_photo_path);
            int m = al.Add(ConstantUtilities.Str_dept_logo_image_path);
            int n = al.Add(ConstantUtilities.Str_arg_logo);
            int o = al.Add(ConstantUtilities.Strreportcurrent_date);
        
            return al;
              }

        /// <summary>
        /// Releases the designer container only on an explicit dispose, then lets the base report
        /// clean up.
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

        #region Component Designer generated code
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion Component Designer generated code

        }
}
