/*
 * Builds the data behind a candidate report. The caller passes a comma-separated list of register
 * keys, and LoadData fetches those register rows. Through the rows' prr_key values it also fetches
 * the related collation, status, result, interview, plan and assignment tables into one DataSet,
 * then links each child table to the register table with DataRelations. SetDataSource binds that
 * DataSet with the register table as master, and GetParameter answers named report parameters from
 * system variables, localized labels and the current user's employee record. The constructor and
 * RunReport both run LoadData, SetDataSource and SetParameter in that order, so a refresh rebuilds
 * the whole DataSet.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.HR;
using GARRERIA.HRMBusiness.Recruitment;
using System.IO;
namespace GARRERIA.HRMUI.Recruitment
{
    public class Rpt_Recruitment_Round : TransactionOutput
    {
        /// <summary>
        /// Designer container created in InitializeComponent and released in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Holds the register table plus every child table and relation built by LoadData; it is
        /// replaced wholesale on each load and handed to the report as its DataSource.
        /// </summary>
        private DataSet dts = new DataSet();
        /// <summary>
        /// Raw comma-separated register keys from the caller; it is only used after BuildKeyList
        /// has reduced it to numeric literals.
        /// </summary>
        private string pr_key_list = string.Empty;
        public Rpt_Recruitment_Round(GARRERIAMain garreriaMain, string tablename, string filename, int numberblank, string pr_key_list)
            : base(garreriaMain, null, null, tablename, filename, numberblank)
        {
            // The data steps run in a fixed order: rows must be loaded before the DataSet is
            // bound, and binding happens before parameters are set.
            InitializeComponent();
            this.pr_key_list = pr_key_list;
            this.DataTable = new DataTable();
            LoadData();
            SetDataSource();
            SetParameter();
        }

        /// <summary>
        /// Turns a loose key list into a comma list of invariant-culture decimal literals, so only
        /// numbers reach the IN clause of the register query. Each item is trimmed of spaces and
        /// then of single quotes before parsing, and items that fail to parse are dropped. For
        /// example, " '12', 7 ,abc" gives "12,7", and a null or empty input gives an empty string.
        /// </summary>
        private static string BuildKeyList(string keys)
        {
            List<string> lst = new List<string>();
            if (!string.IsNullOrEmpty(keys))
            {
                foreach (string item in keys.Split(','))
                {
                    decimal parsedKey;
                    if (decimal.TryParse(item.Trim().Trim('\''), NumberStyles.Number, CultureInfo.InvariantCulture, out parsedKey))
                    {
                        lst.Add(parsedKey.ToString(CultureInfo.InvariantCulture));
                    }
                }
            }
            return string.Join(",", lst);
        }

        public void LoadData()
        {
            // A fresh DataSet is needed because the relations added at the end would clash by name
            // with those from a previous run of RunReport.
            dts = new DataSet();
            string sql = Keywords.Select + "* from Hr_Candidates_Register where " + Schema.Hr_Candidates_Register.pr_key + " in (" + BuildKeyList(pr_key_list) + @")";
            System.Data.Common.DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            this.GARRERIAMain.DbMain.LoadDataSet(cmd, dts, tablename);
            // The report's DataTable points at the master table inside dts, not at a copy.
            this.DataTable = dts.Tables[tablename];

            // Collects each register row's prr_key, which is the join key for every child query
            // below, and rewrites two display columns in place.
            List<string> lst = new List<string>();            
            foreach (DataRow rsf in dts.Tables[tablename].Rows)
            {
                lst.Add(rsf[Schema.Hr_Candidates_Register.prr_key].ToString().Trim());
                // The date cell is overwritten with the MsgManager result for the date-format
                // prefix joined to the cell's raw text, so later readers of this column see the
                // converted string.
                rsf[Schema.Hr_Candidates_Register.INPUT_DATE] = this.GARRERIAMain.MsgManager.
                    Localize(FunctionList.Date_Time_To_String_VN + rsf[Schema.Hr_Candidates_Register.INPUT_DATE].ToString());
                rsf[Schema.Hr_Candidates_Register.STATUS] = this.GARRERIAMain.MsgManager.Localize(rsf[Schema.Hr_Candidates_Register.STATUS].ToString());
            }
            // Quotes each prr_key and doubles any embedded single quote before it goes into the
            // SQL text. For example, keys A1 and O'B become 'A1','O''B'. Duplicate keys stay
            // duplicated, which does not change an IN match.
            string ls_ctv_list = string.Join(",", lst.Select(s => $"'{s.Replace("'", "''")}'"));

            // The table is loaded only if absent. The relations at the end look this table up in
            // dts by name, so they depend on LoadLocalizedTable having added it there.
            if (dts.Tables.IndexOf(Table.Hr_Candidates_Collated) < 0)
            {
                DataTable hccda = this.GARRERIAMain.TableManager.LoadLocalizedTable(dts, Table.Hr_Candidates_Collated, Keywords.All, Keywords.Where +
                    Schema.Hr_Candidates_Collated.prr_key + " in (" + ls_ctv_list + @")");
            }

            // Status rows with department, employee and level names joined in. This query and the
            // next one differ only in the collated_type parameter value, which splits the rows
            // into a not-in-company table and an in-company table.
            string sql_ctvd = Keywords.Select + @" ctv.prr_key,ctv.collated_type,
                                                    hr.employee_id,hr.employee_name,pb.phong_ban_ten_tat,ctv.ho_so_trinh_do_moi, ho.ho_so_ten 
                                            from Hr_Candidates_Collated_Status ctv 
                                            left join Hr_Department_Level_Final pb on pb.phong_ban_id = ctv.department_id 
                                            left join Hr_Employee_Info_View hr on hr.employee_id = ctv.employee_id
                                            left join Hr_Level ho on ho.ho_so_kiem_soat_noi_bo = ctv.ho_so_kiem_soat_noi_bo
                                            where ctv." + Schema.Hr_Candidates_Register.prr_key + " in (" + ls_ctv_list + @") and collated_type = " + this.GARRERIAMain.BuildParameterName("collated_type");
            cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql_ctvd);
            // The type is bound as an Int64 parameter rather than written into the SQL text.
            this.GARRERIAMain.DbMain.AddInParameter(cmd, "collated_type", DbType.Int64, Hr_Candidates_Collated_Type.Collated_Not_In_Company);
            this.GARRERIAMain.DbMain.LoadDataSet(cmd, dts, "Hr_Candidates_Status__CC_Not_In_Company");

            sql_ctvd = Keywords.Select + @" ctv.prr_key,ctv.collated_type,
                                                    hr.employee_id,hr.employee_name,pb.phong_ban_ten_tat,ctv.ho_so_trinh_do_moi, ho.ho_so_ten 
                                            from Hr_Candidates_Collated_Status ctv 
                                            left join Hr_Department_Level_Final pb on pb.phong_ban_id = ctv.department_id 
                                            left join Hr_Employee_Info_View hr on hr.employee_id = ctv.employee_id
                                            left join Hr_Level ho on ho.ho_so_kiem_soat_noi_bo = ctv.ho_so_kiem_soat_noi_bo
                                            where ctv." + Schema.Hr_Candidates_Register.prr_key + " in (" + ls_ctv_list + @") and collated_type = " + this.GARRERIAMain.BuildParameterName("collated_type");
            cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql_ctvd);
            this.GARRERIAMain.DbMain.AddInParameter(cmd, "collated_type", DbType.Int64, Hr_Candidates_Collated_Type.Collated_In_Company);
            this.GARRERIAMain.DbMain.LoadDataSet(cmd, dts, "Hr_Candidates_Status__CC_In_Company");

            // Collation results with department, employee and reason names; ket_qua_tot_nhat is
            // cast to nvarchar(5) so the table receives it as text.
            sql_ctvd = Keywords.Select + @" ctv.prr_key ,ctv.date_of_results ,ctv.time_of_results ,ctv.note ,pb.phong_ban_id ,pb.phong_ban_ten ,hr.employee_id ,hr.employee_name ,pb.phong_ban_ten_tat, pb.phong_ban_ten_tat ,rc.recruitment_collated_prid ,rc.recruitment_collated_ten ,
                                            cast(ctv.ket_qua_tot_nhat as nvarchar(5)) as ket_qua_tot_nhat
                                            from Hr_Candidates_Collated_Results  ctv 
                                            left join Hr_Department_Level_Final pb on pb.phong_ban_id = ctv.phong_ban_id 
                                            left join Hr_Employee_Info_View hr on hr.employee_id = ctv.employee_id 
                                            left join Hr_Recruitment_Collated_Reason rc on rc.recruitment_collated_id = ctv.reason_id
                                            where ctv." + Schema.Hr_Candidates_Register.prr_key + " in (" + ls_ctv_list + @")";
            cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql_ctvd);
            this.GARRERIAMain.DbMain.LoadDataSet(cmd, dts, Table.Hr_Candidates_Collated_Ketqua);

            if (dts.Tables.IndexOf(Table.Hr_Candidates_Interview) < 0)
            {
                DataTable thp = this.GARRERIAMain.TableManager.LoadLocalizedTable(dts, Table.Hr_Candidates_Interview, Keywords.All, Keywords.Where +
                    Schema.Hr_Candidates_Register.prr_key + " in (" + ls_ctv_list + @")");
            }

            if (dts.Tables.IndexOf(Table.Hr_Candidates_Interview_Result) < 0)
            {
                DataTable ctv_ketqua = this.GARRERIAMain.TableManager.LoadLocalizedTable(dts, Table.Hr_Candidates_Interview_Result, Keywords.All, Keywords.Where +
                    Schema.Hr_Candidates_Register.prr_key + " in (" + ls_ctv_list + @")");
            }

            if (dts.Tables.IndexOf(Table.HR_CANDIDATES_REGISTER_CVP) < 0)
            {
                DataTable ctv_ketqua = this.GARRERIAMain.TableManager.LoadLocalizedTable(dts, Table.HR_CANDIDATES_REGISTER_CVP, Keywords.All, Keywords.Where +
                    Schema.Hr_Candidates_Register.prr_key + " in (" + ls_ctv_list + @")");
            }

            if (dts.Tables.IndexOf(Table.Hr_Candidates_Register_Ke_Hoach_Nv) < 0)
            {
                // This filter and the matching relation name the key column through the interview
                // schema, not the register schema.
                sql_ctvd = Keywords.Select + Keywords.All + Keywords.From + Table.Hr_Candidates_Register_Ke_Hoach_Nv + Keywords.Where +
                    Schema.Hr_Candidates_Interview.prr_key + " in (" + ls_ctv_list + @")";
                cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql_ctvd);
                this.GARRERIAMain.DbMain.LoadDataSet(cmd, dts, Table.Hr_Candidates_Register_Ke_Hoach_Nv);
            }

            if (dts.Tables.IndexOf(Table.HR_CDDIDATES_REGISTER_STATUS_ASSIGNMENTS) < 0)
            {
                sql_ctvd = Keywords.Select + Keywords.All + Keywords.From + Table.HR_CDDIDATES_REGISTER_STATUS_ASSIGNMENTS + Keywords.Where +
                    Schema.Hr_Candidates_Register.prr_key + " in (" + ls_ctv_list + @")";
                cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql_ctvd);
                this.GARRERIAMain.DbMain.LoadDataSet(cmd, dts, Table.HR_CDDIDATES_REGISTER_STATUS_ASSIGNMENTS);
            }

            // Each relation ties register.prr_key to the same key in one child table, and the
            // relation names are how the child rows are reached from the master table. By default
            // DataRelation also creates constraints, so Add throws if prr_key repeats among
            // register rows, if a child prr_key has no matching register row, or if the column
            // types differ.
            DataRelation dr_prr_key = new DataRelation("Hr_Open_Position_RegisterC", dts.Tables[tablename].Columns[Schema.Hr_Candidates_Register.prr_key],
             dts.Tables[Table.Hr_Candidates_Collated].Columns[Schema.Hr_Candidates_Register.prr_key]);
            dts.Relations.Add(dr_prr_key);

            dr_prr_key = new DataRelation("Hr_Open_Position_RegisterP", dts.Tables[tablename].Columns[Schema.Hr_Candidates_Register.prr_key],
             dts.Tables["Hr_Candidates_Status__CC_Not_In_Company"].Columns[Schema.Hr_Candidates_Register.prr_key]);
            dts.Relations.Add(dr_prr_key);

            dr_prr_key = new DataRelation("Hr_Open_Position_RegisterV", dts.Tables[tablename].Columns[Schema.Hr_Candidates_Register.prr_key],
             dts.Tables["Hr_Candidates_Status__CC_In_Company"].Columns[Schema.Hr_Candidates_Register.prr_key]);
            dts.Relations.Add(dr_prr_key);

            dr_prr_key = new DataRelation("Hr_Open_Position_RegisterKq", dts.Tables[tablename].Columns[Schema.Hr_Candidates_Register.prr_key],
             dts.Tables[Table.Hr_Candidates_Collated_Ketqua].Columns[Schema.Hr_Candidates_Register.prr_key]);
            dts.Relations.Add(dr_prr_key);

            dr_prr_key = new DataRelation("Hr_Open_Position_RegisterPh", dts.Tables[tablename].Columns[Schema.Hr_Candidates_Register.prr_key],
             dts.Tables[Table.Hr_Candidates_Interview].Columns[Schema.Hr_Candidates_Register.prr_key]);
            dts.Relations.Add(dr_prr_key);

            dr_prr_key = new DataRelation("Hr_Open_Position_RegisterPD", dts.Tables[tablename].Columns[Schema.Hr_Candidates_Register.prr_key],
             dts.Tables[Table.Hr_Candidates_Interview_Result].Columns[Schema.Hr_Candidates_Register.prr_key]);
            dts.Relations.Add(dr_prr_key);

            dr_prr_key = new DataRelation("Hr_Open_Position_RegisterPDo", dts.Tables[tablename].Columns[Schema.Hr_Candidates_Register.prr_key],
             dts.Tables[Table.HR_CANDIDATES_REGISTER_CVP].Columns[Schema.Hr_Candidates_Register.prr_key]);
            dts.Relations.Add(dr_prr_key);

            dr_prr_key = new DataRelation("Hr_Open_Position_RegisterPDoK", dts.Tables[tablename].Columns[Schema.Hr_Candidates_Register.prr_key],
             dts.Tables[Table.Hr_Candidates_Register_Ke_Hoach_Nv].Columns[Schema.Hr_Candidates_Interview.prr_key]);
            dts.Relations.Add(dr_prr_key);

            dr_prr_key = new DataRelation("Hr_Open_Position_RegisterPDoi", dts.Tables[tablename].Columns[Schema.Hr_Candidates_Register.prr_key],
             dts.Tables[Table.HR_CDDIDATES_REGISTER_STATUS_ASSIGNMENTS].Columns[Schema.Hr_Candidates_Register.prr_key]);
            dts.Relations.Add(dr_prr_key);
        }

        /// <summary>
        /// A refresh repeats the constructor's three steps, so the DataSet and all its relations
        /// are rebuilt from the database.
        /// </summary>
        public override void RunReport()
        {
            LoadData();
            SetDataSource();
            SetParameter();
        }
        /// <summary>
        /// Reads the whole file into memory and stores it in the image column of the register row
        /// whose pr_key equals pKey. Both values are sent as parameters. If the file does not
        /// exist, nothing is written.
        /// </summary>
        private void SaveImageToDatabase(decimal pKey, string filePath)
        {
            if (Functions.FileExists(filePath))
            {
                FileStream fs = File.OpenRead(filePath);
                try
                {
                    byte[] img_bytes = new byte[fs.Length];
                    // The length is converted to int for Read; the buffer was already sized from
                    // the same length.
                    int nbytes = fs.Read(img_bytes, 0, System.Convert.ToInt32(fs.Length));
                    fs.Close();
                    string sqtringinsert = String.Empty;
                    sqtringinsert = Keywords.Update + Table.HR_CANDIDATES_REGISTER + Keywords.Set + Schema.Hr_Candidates_Register.ANH_THE_SINH_VIEN
                    + " = " + this.GARRERIAMain.BuildParameterName(Schema.Hr_Candidates_Register.ANH_THE_SINH_VIEN) + Keywords.Where + Schema.Hr_Candidates_Register.pr_key + "=" + this.GARRERIAMain.BuildParameterName(Schema.Hr_Candidates_Register.pr_key);
                    DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sqtringinsert);
                    this.GARRERIAMain.DbMain.AddInParameter(cmd, Schema.Hr_Candidates_Register.ANH_THE_SINH_VIEN, DbType.Binary, img_bytes);
                    this.GARRERIAMain.DbMain.AddInParameter(cmd, Schema.Hr_Candidates_Register.pr_key, DbType.Decimal, pKey);
                    // The count of affected rows is not checked, so a pKey that matches no row
                    // passes without notice.
                    int result = this.GARRERIAMain.DbMain.ExecuteNonQuery(cmd);
                }
                finally
                {
                    fs.Close();
                }
            }
        }
        /// <summary>
        /// Fetches a register row's image column and writes it to a new temporary file with an
        /// "img" extension, returning that path. It returns an empty string when ExecuteScalar
        /// yields null (no row) or DBNull (an empty column).
        /// </summary>
        private string LoadImageFromDatabase(decimal pKey)
        {
            string query = string.Empty;
            query = Keywords.Select + Schema.Hr_Candidates_Register.ANH_THE_SINH_VIEN +
                Keywords.From + Table.HR_CANDIDATES_REGISTER + Keywords.Where + Schema.Hr_Candidates_Register.pr_key + " = " + this.GARRERIAMain.BuildParameterName(Schema.Hr_Candidates_Register.pr_key);
            DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(query);
            this.GARRERIAMain.DbMain.AddInParameter(cmd, Schema.Hr_Candidates_Register.pr_key, DbType.Decimal, pKey);

            object imageData = this.GARRERIAMain.DbMain.ExecuteScalar(cmd);
            if (imageData != null && imageData != DBNull.Value)
            {
                // The cast requires the column to come back as a byte array; any other type throws
                // InvalidCastException.
                byte[] file_bytes = (byte[])imageData;
                string fileName = Functions.GetTempFilePathWithExtension("img");
                FileStream fs = new FileStream(fileName, FileMode.Create, FileAccess.Write);
                fs.Write(file_bytes, 0, file_bytes.Length);
                fs.Close();
                return fileName;
            }
            else
            {
                return string.Empty;
            }

        }

        public override void SetDataSource()
        {
            // Binding the whole DataSet, with the register table as DataMember, lets the child
            // tables be reached through the relations added in LoadData.
            this.DataSource = dts;
            this.DataMember = tablename;
        }

        protected override string GetParameter(string paraname)
        {
            // Maps each report parameter name to its value. Names not handled here, including
            // RPT_DEMAND_NAME and PR_KEY from GetPrarameterList, fall through to default and get
            // an empty string.
            switch (paraname)
            {
                case Parameters.PRINT_ID:
                    return GARRERIAMain.SystemVars[Parameters.PRINT_ID].ToString().Trim();
                case Parameters.USER_NAME:
                    return GARRERIAMain.SystemVars[Parameters.USER_NAME].ToString().Trim();
                case Parameters.MA_BP:
                    return GARRERIAMain.SystemVars[Parameters.MA_BP].ToString().Trim();
                case Parameters.TASK_PRID:
                    // Some cases read SystemVars through string keys instead of the Parameters
                    // constants; these keys must exist in SystemVars or indexing fails.
                    return GARRERIAMain.SystemVars["TASK_PRID"].ToString().Trim();
                case Parameters.PRINT_NAME:
                    return GARRERIAMain.SystemVars["USERFULLNAME"].ToString().Trim();
                case Parameters.PRINT_DATE:
                    return GARRERIAMain.SystemVars["DATENOW"].ToString().Trim();
                case Parameters.RPT_COMPANY_NAME:
                    return GARRERIAMain.SystemVars["RPT_COMPANY"].ToString().Trim();
                case Parameters.RPT_BODY:
                    // Builds the dated line from localized day, month and year labels, each
                    // followed by a space and today's number. For example, on the 7th of September
                    // the text starts "<day label> 7 <month label> 9", and the year follows in the
                    // same way.
                    string[] sb_array = { GARRERIAMain.MsgManager.Localize("MESSAGE_RPT_DAY_VIET_NAM"), " ", DateTime.Today.Day.ToString(), " ",
                GARRERIAMain.MsgManager.Localize("MESSAGE_RPT_MONTH_VIET_NAM"), " ", DateTime.Today.Month.ToString(), " ",
                GARRERIAMain.MsgManager.Localize("MESSAGE_RPT_YEAR_VIET_NAM"), " ", DateTime.Today.Year.ToString() };
                    return string.Concat(sb_array);
                case "als_nguoi_ky":
                    // The signer is the employee record matching the logged-in USERNAME.
                    return Hr_Employee_Info_View.GetEmployee_Name(GARRERIAMain, GARRERIAMain.SystemVars["USERNAME"].ToString().Trim());
                case "als_nguoi_ky_ten_nh":
                    // The signer's position is looked up for today's date, so it follows the
                    // current assignment at print time.
                    return Hr_Employee_Position.GetEmployee_PositionCurrent(GARRERIAMain, GARRERIAMain.SystemVars["USERNAME"].ToString().Trim(), DateTime.Today);
                default:
                    return "";

            }

        }

        public override System.Collections.ArrayList GetPrarameterList()
        {
            // Lists the twelve parameter names the report asks for; each one is answered by
            // GetParameter.
            ArrayList arrParameter = new ArrayList();
            arrParameter.Add(Parameters.PRINT_ID);
            arrParameter.Add(Parameters.PRINT_NAME);
            arrParameter.Add(Parameters.MA_BP);
            arrParameter.Add(Parameters.USER_NAME);
            arrParameter.Add(Parameters.PRINT_DATE);
            arrParameter.Add(Parameters.TASK_PRID);
            arrParameter.Add(Parameters.RPT_COMPANY_NAME);
            arrParameter.Add(Parameters.RPT_DEMAND_NAME);
            arrParameter.Add(Parameters.RPT_BODY);
            arrParameter.Add(Parameters.PR_KEY);
            arrParameter.Add("als_nguoi_ky");
            arrParameter.Add("als_nguoi_ky_ten_nh");
            return arrParameter;
        }

        /// <summary>
        /// Disposes the designer container when disposing, then lets the base class release its own
        /// resources.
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
    }
}
