/*
 * Builds a printable shift-handover report. The keyed constructors load one handover header, or
 * every header when no key is given, together with its child rows from the database into a
 * DataSet, then bind the report to the header table. LoadData fills the DataSet with the header
 * table and with vessel and yard child tables, linked from pr_key to pr_key_parent. It also adds a
 * signer table that gets one extra approved hand-signature row. GetParameter and GetPrarameterList
 * supply six named text parameters from system variables and today's date, and the text helpers
 * format slot lists and comma lists for display. LoadData must run after mDataSet is created and
 * before SetDataSource reads it.
 */
#region NameSpaces
using System;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.Common;
using System.Windows.Forms;
using DevExpress.XtraPrinting;

using DevExpress.XtraReports.UI;
using DevExpress.Xpo.DB;

using GARRERIA.Base.Systems;



using System.Xml.Xsl;

using System.Web;

using HtmlAgilityPack;

using GARRERIA.Tools;
using DevExpress.Xpo.DB.Helpers;

using System.ComponentModel;
using System.Data.OleDb;
using GARRERIA.HRMBusiness.JobOfferManagement;
#endregion

namespace GARRERIA.HRMBusiness.Digital.Dg_Print
{
    public class Rpt_Dg_Shift_Handover : GARRERIA.Base.Forms.TransactionOutput
    {
        /// <summary>
        /// Handover key, where null means every header is loaded. LoadData overwrites it with the
        /// first loaded header's pr_key as text, and the child queries then filter by that value.
        /// </summary>
        private object pr_Key;
        /// <summary>
        /// Holds the header table under tablename plus the child and signer tables. It is created
        /// in the keyed constructors before LoadData, which assumes it is non-null.
        /// </summary>
        private DataSet mDataSet;

        /// <summary>
        /// Reused for each query in LoadData. Each GetSqlStringCommand call replaces it, so
        /// parameters from one query are not carried into the next.
        /// </summary>
        private DbCommand cmd;
        IContainer components = null;

        private string sosothe = string.Empty;
        /// <summary>
        /// Only builds the component container and leaves mDataSet null, so LoadData would throw
        /// when it adds tables on this path.
        /// </summary>
        public Rpt_Dg_Shift_Handover()
        {
            InitializeComponent();
        }

        bool mDistinct = false;
        public string mOrganizationFilter = "";
        public Rpt_Dg_Shift_Handover(GARRERIAMain garreriaMain, string filename, int numberblank, object pr_key)
            : base(garreriaMain, null, null
            , "cls_("
            , filename, numberblank)
        {
            // Order matters here. The key must be set before LoadData so the single-record query
            // is chosen, mDataSet must exist before LoadData adds tables to it, and SetDataSource
            // then binds what LoadData built.
            this.pr_Key = pr_key;
            mDataSet = new DataSet();
            InitializeComponent();
            LoadData(null);
            SetDataSource();
            SetParameter();

        }

        public Rpt_Dg_Shift_Handover(GARRERIAMain garreriaMain, string filename, int numberblank, bool distinct)
            : base(garreriaMain, null, null
            , "cls_("
            , filename, numberblank)
        {
            // pr_Key stays null on this path, so LoadData runs the all-headers query and the child
            // data follows the first header returned.
            this.mDistinct = distinct;
            mDataSet = new DataSet();
            InitializeComponent();
            LoadData(null);
            SetDataSource();
            SetParameter();
        }

        /// <summary>
        /// Loads the header, then uses its first row to load lookups, the vessel and yard child
        /// tables, and the signer rows; the data argument is not read. It must run once per
        /// DataSet, because a second call would add a table and relations whose names are already
        /// present, and DataSet rejects duplicates.
        /// </summary>
        public void LoadData(DataTable data)
        {

            string cmd_Text = string.Empty;
            DataTable data_Header = null;
            DataRow data_Header_Row = null;

            // A key whose ToString is empty is treated the same as no key.
            if (pr_Key != null && !string.IsNullOrEmpty(pr_Key.ToString()))
            {
                //Trường hợp truyền vào pr_key
                cmd_Text = @"select distinct a.*
                                    from dg_shift_handover_tbl a
                                    where a.pr_key = @pr_key";
                this.cmd = GARRERIAMain.DbMain.GetSqlStringCommand(cmd_Text);
                GARRERIAMain.DbMain.AddInParameter(cmd, "pr_key", DbType.Int64, this.pr_Key);

                data_Header = GARRERIAMain.DbMain.LoadDataTable(cmd, tablename);
            }
            else
            {
                //Trường hợp ko truyền vào pr_key => query all
                cmd_Text = @"select Distinct a.*
                            from dg_shift_handover_tbl a";
                this.cmd = GARRERIAMain.DbMain.GetSqlStringCommand(cmd_Text);
                data_Header = GARRERIAMain.DbMain.LoadDataTable(cmd, tablename);
            }

            //Lấy pr_key đầu tiên
            string pr_Key_Fst = "";
            // With several headers, only the first row drives every later query.
            if (data_Header.Rows.Count > 0)
            {

                data_Header_Row = data_Header.Rows[0];
                this.pr_Key = data_Header_Row["pr_key"].ToString();
                pr_Key_Fst = data_Header_Row["emp_manage_id"].ToString();
            }

            // When there is no header, the empty header table is still added so SetDataSource and
            // GetParameter find tablename, and no child tables or relations are created.
            if (data_Header_Row == null)
            {
                mDataSet.Tables.Add(data_Header);
                return;
            }


            //********************************LẤY THÔNG TIN DƯỚI TBL********************************
            #region THÔNG TIN TAB_TBL
            cmd_Text = @"select a.* from organization_view a where a.organization_id = @id";
            // These lookups read the first header row's organization_id, emp_manage_id and
            // emp_coordinator_id, and their results stay in local tables.
            this.cmd = GARRERIAMain.DbMain.GetSqlStringCommand(cmd_Text);
            GARRERIAMain.DbMain.AddInParameter(cmd, "id", DbType.Int64, data_Header_Row["organization_id"].ToString());
            DataTable data_organization_view = GARRERIAMain.DbMain.LoadDataTable(cmd, "org_view");

            cmd_Text = @"select a.* from employees_view a where a.emp_id = @id";
            this.cmd = GARRERIAMain.DbMain.GetSqlStringCommand(cmd_Text);
            GARRERIAMain.DbMain.AddInParameter(cmd, "id", DbType.Int64, data_Header_Row["emp_manage_id"].ToString());
            DataTable data_employees_view_manager = GARRERIAMain.DbMain.LoadDataTable(cmd, "emp_view_manager");

            cmd_Text = @"select a.* from employees_view a where a.emp_id = @id";
            this.cmd = GARRERIAMain.DbMain.GetSqlStringCommand(cmd_Text);
            GARRERIAMain.DbMain.AddInParameter(cmd, "id", DbType.Int64, data_Header_Row["emp_coordinator_id"].ToString());
            DataTable data_employees_view_coordinator = GARRERIAMain.DbMain.LoadDataTable(cmd, "emp_view_coordinator");

            //Tab thong tin tàu, tải
            cmd_Text = @"select * from dg_shift_vessel_handover_tbl a where a.pr_key_parent = @id";
            this.cmd = GARRERIAMain.DbMain.GetSqlStringCommand(cmd_Text);
            GARRERIAMain.DbMain.AddInParameter(cmd, "id", DbType.Int64, pr_Key);
            // LoadDataSet stores the rows in mDataSet under this name, which the relation below
            // needs. The following LoadDataTable call runs the same command again into a local
            // table.
            GARRERIAMain.DbMain.LoadDataSet(cmd, mDataSet, "data_dg_shift_vessel_handover");
            DataTable data_dg_shift_vessel_handover = GARRERIAMain.DbMain.LoadDataTable(cmd, "data_dg_shift_vessel_handover");


            //Tab tồn trong cảng, thang, reefer
            cmd_Text = @"select a.* from dg_shift_yard_handover_tbl a where a.pr_key_parent = @id order by a.part_type asc";
            // Yard rows come back sorted by part_type ascending, so the report receives them in
            // that order.
            this.cmd = GARRERIAMain.DbMain.GetSqlStringCommand(cmd_Text);
            GARRERIAMain.DbMain.AddInParameter(cmd, "id", DbType.Int64, pr_Key);
            GARRERIAMain.DbMain.LoadDataSet(cmd, mDataSet, "data_dg_shift_yard_handover");
            DataTable data_dg_shift_yard_handover = GARRERIAMain.DbMain.LoadDataTable(cmd, "data_dg_shift_yard_handover");

            //Tab sst, mt tại vsr
            cmd_Text = @"select a.* from dg_shift_vsr_handover_tbl a where a.pr_key_parent = @id";
            this.cmd = GARRERIAMain.DbMain.GetSqlStringCommand(cmd_Text);
            GARRERIAMain.DbMain.AddInParameter(cmd, "id", DbType.Int64, pr_Key);
            DataTable data_dg_shift_vsr_handover = GARRERIAMain.DbMain.LoadDataTable(cmd, "data_dg_shift_vsr_handover");
            #endregion


            //Check lấy thông tin người ký
            cmd_Text = @"select * from job_transfer_sign_tbl a where a.status = @status and a.emp_id = @emp_id and a.tran_code = @tran_code";
            this.cmd = GARRERIAMain.DbMain.GetSqlStringCommand(cmd_Text);
            GARRERIAMain.DbMain.AddInParameter(cmd, "id", DbType.Int64, data_Header_Row["pr_key"].ToString());
            GARRERIAMain.DbMain.AddInParameter(cmd, "status", DbType.String, Job_Tran_Status.CHECKED);
            GARRERIAMain.DbMain.AddInParameter(cmd, "tran_code", DbType.String, Tran_Type.DG_SHIFT_HANDOVER);
            GARRERIAMain.DbMain.AddInParameter(cmd, "emp_id", DbType.String, data_Header_Row != null ? data_Header_Row["emp_manage_id"].ToString() : string.Empty);
            DataTable data_sign = GARRERIAMain.DbMain.LoadDataTable(cmd, "job_transfer_sign_tbl");

            // Appends one signer row for the manager with status APPROVED and hand signature set,
            // whatever the query returned. Its tran_code is set to the header's pr_key and
            // created_date to the current time. NewRow works even when the query returns no rows,
            // because the schema still comes back.
            DataRow dr = data_sign.NewRow();
            dr["status"] = Job_Tran_Status.APPROVED;
            dr["is_hand_sign"] = 1;
            dr["is_user_sign"] = 0;
            dr["emp_id"] = data_Header_Row["emp_manage_id"].ToString();
            dr["tran_code"] = data_Header_Row["pr_key"].ToString();
            dr["created_date"] = DateTime.Now;
            data_sign.Rows.Add(dr);

            #region KHỞI TẠO DATA SET
            // The header table must be in mDataSet before the relations are built, since they
            // resolve columns through Tables[tablename]. Adding the relations enforces unique
            // header pr_key values and requires each child pr_key_parent to match a header, which
            // holds because children are queried by that key. Both column pairs must also share a
            // data type.
            mDataSet.Tables.Add(data_Header);

            // If a table with this name is already present, the existing signer table is kept and
            // the new one is not added.
            if (!mDataSet.Tables.Contains("job_transfer_sign_tbl"))
                mDataSet.Tables.Add(data_sign);

            //Khởi tạo mối quan hệ
            DataRelation relCommon = new DataRelation("relCommon", mDataSet.Tables[tablename].Columns["pr_key"]
                , mDataSet.Tables["data_dg_shift_vessel_handover"].Columns["pr_key_parent"]);

            DataRelation relSalaryOrSchedule = new DataRelation("relSalaryOrSchedule", mDataSet.Tables[tablename].Columns["pr_key"]
                , mDataSet.Tables["data_dg_shift_yard_handover"].Columns["pr_key_parent"]);

            mDataSet.Relations.Add(relCommon);
            mDataSet.Relations.Add(relSalaryOrSchedule);
            #endregion
        }

        public override void SetDataSource()
        {
            // Binds the report to the whole DataSet, with the header table as the main member.
            // Child rows are reachable through relCommon and relSalaryOrSchedule.
            DataSource = mDataSet;
            DataMember = tablename;

        }



        /// <summary>
        /// Formats rows with group_job 2 (starboard side) and 3 (mid truck) as slot lists; the
        /// incoming str is discarded. Every entry but the last ends with "; ", and the last ends
        /// with " )". For example, starboard rows (01, weight 25.4, cond 1) and (02, 30, 0) give
        /// "Starboard Side (M.V.: 01 - 25T - 1; 02 - 30T - 0 )".
        /// </summary>
        private string BuildVesselTruckText(DataTable table, string str, bool is_Tab_Pic = false)
        {
            str = "";

            DataRow[] rows_SS = table.Select("group_job = 2"); // 2: STARBOARD SIDE
            string data_SST = string.Empty;
            if (rows_SS.Length > 0)
            {
                data_SST += "Starboard Side (M.V.: ";

                int stt = 0;
                foreach (DataRow row in rows_SS)
                {
                    stt += 1;
                    if (stt == rows_SS.Length)
                    {
                        // Convert.ToInt16 rounds fractional values to the nearest integer. It
                        // throws on DBNull or on values outside the Int16 range, so a null weight
                        // or cond aborts the whole text.
                        data_SST = data_SST + row["slot_no"].ToString() + " - " + Convert.ToInt16(row["weight"]).ToString() + "T - " + Convert.ToInt16(row["cond"]).ToString() + " )";
                    }
                    else
                    {
                        data_SST = data_SST + row["slot_no"].ToString() + " - " + Convert.ToInt16(row["weight"]).ToString() + "T - " + Convert.ToInt16(row["cond"]).ToString() + "; ";
                    }
                }
            }
            else
            {
                // A group with no rows gets the Vietnamese "no information" message as its text.
                data_SST = "Không có thông tin";
            }

            DataRow[] rows_MT = table.Select("group_job = 3"); // 3: MID TRUCK
            string data_MT = "";
            if (rows_MT.Length > 0)
            {
                data_MT += "M/ Truck: ";

                int stt = 0;
                foreach (DataRow row in rows_MT)
                {
                    stt += 1;
                    if (stt == rows_MT.Length)
                    {
                        // In the truck list, the number before "T" comes from cont_iso rather than
                        // weight, under the same Int16 conversion rules.
                        data_MT = data_MT + row["slot_no"].ToString() + " - " + Convert.ToInt16(row["cont_iso"]).ToString() + "T - " + Convert.ToInt16(row["cond"]).ToString() + " )";
                    }
                    else
                    {
                        data_MT = data_MT + row["slot_no"].ToString() + " - " + Convert.ToInt16(row["cont_iso"]).ToString() + "T - " + Convert.ToInt16(row["cond"]).ToString() + "; ";
                    }
                }
            }
            else
            {
                data_MT += "Không có thông tin";
            }

            // Normal mode joins both parts with " <br/>" and shows the message for an empty group.
            // Picture-tab mode drops empty groups and shows the message once, only when both
            // groups are empty; with starboard rows alone it returns that text followed by a
            // trailing "<br/>".
            if (!is_Tab_Pic)
            {
                str = str + data_SST + " <br/>" + data_MT;
            }
            else
            {
                string text_SST = rows_SS.Length > 0 ? data_SST + "<br/>" : "";
                string text_MT = rows_MT.Length > 0 ? data_MT : "";
                if (text_SST == "" && text_MT == "")
                {
                    str += "Không có thông tin";
                }
                str = str + text_SST + text_MT;
            }

            return str;
        }



        /// <summary>
        /// Maps a parameter name to its text. The five system names are read from SystemVars and
        /// trimmed, SYS_DD is built from today's date, and any other name yields "". Names are
        /// matched case-sensitively.
        /// </summary>
        protected override string GetParameter(string paraname)
        {

            DataRow drHeader;

            if (mDataSet.Tables[tablename].Rows.Count > 0)
            {
                drHeader = mDataSet.Tables[tablename].Rows[0];
            }

            if (paraname == "SYSTEM_MONTH")
            {
                return GARRERIAMain.SystemVars.GetSystemVar("SYSTEM_MONTH").ToString().Trim();
            }
            else if (paraname == "SYSTEM_YEAR")
            {
                return GARRERIAMain.SystemVars.GetSystemVar("SYSTEM_YEAR").ToString().Trim();
            }
            else if (paraname == "SYS_DATE")
            {
                return GARRERIAMain.SystemVars.GetSystemVar("SYS_DATE").ToString().Trim();
            }
            else if (paraname == "DATE")
            {
                return GARRERIAMain.SystemVars.GetSystemVar("DATE").ToString().Trim();
            }
            else if (paraname == "PRINTERED_BY")
            {
                return GARRERIAMain.SystemVars.GetSystemVar("PRINTERED_BY").ToString().Trim();
            }
            else if (paraname == "SYS_DD")
            {
                // Builds localized day, month and year labels, each followed by its number without
                // padding and separated by single spaces. For example, day 5 of month 3 gives the
                // DAY_1 label, " 5 ", the MONTH_1 label, " 3 ", then the YEAR_1 label and the
                // year.
                string[] str = new string[] { GARRERIAMain.MsgManager.Localize("DAY_1"), " ", DateTime.Today.Day.ToString(), " ", GARRERIAMain.MsgManager.Localize("MONTH_1"), " ", DateTime.Today.Month.ToString(), " ", GARRERIAMain.MsgManager.Localize("YEAR_1"), " ", DateTime.Today.Year.ToString() };
                return string.Concat(str);
            }

            return "";
        }

        /// <summary>
        /// Lists the same six names that GetParameter handles, in the same order. A name handled
        /// there but missing here is not offered as a report parameter.
        /// </summary>
        public override System.Collections.ArrayList GetPrarameterList()
        {
            System.Collections.ArrayList paraNameList = new System.Collections.ArrayList();

            int index;


            index = paraNameList.Add("SYSTEM_MONTH");
            index = paraNameList.Add("SYSTEM_YEAR");
            index = paraNameList.Add("SYS_DATE");
            index = paraNameList.Add("DATE");
            index = paraNameList.Add("PRINTERED_BY");
            index = paraNameList.Add("SYS_DD");

            return paraNameList;
        }

        /// <summary>
        /// Splits on commas and line feeds, drops empty pieces and joins the rest with " , ", so
        /// "a,,b\nc" becomes "a , b , c". Whitespace-only pieces and carriage returns are kept, and
        /// a null value throws at Split.
        /// </summary>
        private static string JoinNonEmpty(string value)
        {
            string kraken = string.Empty;
            string ht = value;
            char[] kill = { ',', '\n' };

            foreach (string sot in ht.Split(kill).ToList())
            {
                if (!(sot == string.Empty))
                {
                    if (kraken == string.Empty)
                    {
                        kraken = sot;
                    }
                    else
                    {
                        kraken += " , " + sot;
                    }
                }
            }
            return kraken;
        }

        /// <summary>
        /// Releases the container created in InitializeComponent before the base class cleans up.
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
            components = new System.ComponentModel.Container();
        }
    }
}
