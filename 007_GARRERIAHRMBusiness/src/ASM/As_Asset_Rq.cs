/*
 * Loads, filters and creates asset request records on top of the shared ObjectBase data layer,
 * keeping them in a DataTable inside a DataSet. Each constructor registers the column list through
 * LoadFields and, unless asked for an empty object, fills the table through LoadData. LoadData
 * builds one SQL query whose filters come from the public fields Pr_key_Inv_detail and
 * condittion_popup and from the Condittion value, so those must be set before it is called.
 * LoadOtherDm adds lookup tables to the same DataSet, each only once. AddNew derives a KEY_CODE
 * from today's date and the number of matching rows already held in memory.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Security;
using System.Windows.Forms;
using System.Net.Mail;
using System.Security.Cryptography;
using System.Data.Common;
using HtmlAgilityPack;
using System.Web;
using System.Data.SqlClient;
using GARRERIA.ShareBusiness;
using System.Net.Http;
using Encoding = System.Text.Encoding;
using GARRERIA.Global;

namespace GARRERIA.HRMBusiness.ASM
{
    public class As_Asset_Rq : ObjectBase
    {
        /// <summary>
        /// When non-empty, LoadData adds a PR_KEY_INV_DETAIL filter and binds this text as a
        /// Decimal parameter, so it must convert to a number.
        /// </summary>
        public string Pr_key_Inv_detail = "";
        /// <summary>
        /// Raw SQL text that LoadData appends after AND; it refers to the table through the alias
        /// c.
        /// </summary>
        public string condittion_popup = string.Empty;

        /// <summary>
        /// Registers the columns first, then loads the rows.
        /// </summary>
        public As_Asset_Rq(GARRERIAMain ftsmain)
            : base(ftsmain, "AS_ASSET_RQ")
        {
            LoadFields();
            LoadData();
        }

        /// <summary>
        /// With isempty true no query runs and only the column list is set up, which suits callers
        /// that fill the object themselves.
        /// </summary>
        public As_Asset_Rq(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "AS_ASSET_RQ")
        {
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }

        /// <summary>
        /// The condition is handed to the base constructor and, when Utils.IsValidValue accepts it,
        /// also stored in Condittion, which LoadData appends as raw SQL.
        /// </summary>
        public As_Asset_Rq(GARRERIAMain garreRiaMain, string Condittion)
            : base(garreRiaMain, "AS_ASSET_RQ", Condittion)
        {
            if (Utils.IsValidValue(Condittion, string.Empty))
                this.Condittion = Condittion;
            this.LoadFields();
            LoadData();
        }

        /// <summary>
        /// Same as the isempty constructor, but also passes NoDanhMuc on to the base constructor.
        /// </summary>
        public As_Asset_Rq(GARRERIAMain ftsmain, bool isempty, bool NoDanhMuc)
            : base(ftsmain, "AS_ASSET_RQ", NoDanhMuc)
        {
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }

        /// <summary>
        /// Registers 28 columns with their DbTypes; they are the same 28 columns LoadData selects,
        /// so a column added to one list needs adding to the other.
        /// </summary>
        public override void LoadFields()
        {
            fieldCollection = new List<FieldInfo>();
            fieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "KEY_CODE", System.Data.DbType.Decimal));
            fieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SO_PHIEU_RQ", System.Data.DbType.String));
            fieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "NGAY_PHIEU_RQ", System.Data.DbType.DateTime));
            fieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "NGAY_TN", System.Data.DbType.DateTime));
            fieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "NGAY_DK_SD", System.Data.DbType.DateTime));
            fieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "NV_YEU_CAU", System.Data.DbType.String));
            fieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "LY_DO_RQ", System.Data.DbType.String));
            fieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "OFFICEID", System.Data.DbType.String));
            fieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TILE_SD", System.Data.DbType.String));
            fieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "LOAIDEXUAT", System.Data.DbType.Decimal));
            fieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "NGUOITAO", System.Data.DbType.String));
            fieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "NGUOIPD", System.Data.DbType.String));
            fieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "KETQUA", System.Data.DbType.String));
            fieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PD_STATUS", System.Data.DbType.Decimal));
            fieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "STATUS_NAME", System.Data.DbType.String));
            fieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "INV_RQ_TYPE", System.Data.DbType.Decimal));

            fieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "INV_TYPE_CATE", System.Data.DbType.Decimal));
            fieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_KEY_INV_DETAIL", System.Data.DbType.Decimal));
            fieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "INV_RQ_NEW", System.Data.DbType.Decimal));

            fieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PRICE", System.Data.DbType.Double));
            fieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "YEAR", System.Data.DbType.Decimal));
            fieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PERIOD", System.Data.DbType.Decimal));
            fieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PRANK", System.Data.DbType.Decimal));
            fieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "WH_OUT_TYPE", System.Data.DbType.Decimal));
            fieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "IS_COPYED", System.Data.DbType.Decimal));
            fieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "RQ_COPY_TYPE", System.Data.DbType.Decimal));
            fieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "COPY_INVOICE", System.Data.DbType.Decimal));
            fieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "COPYED", System.Data.DbType.Decimal));
            // Semicolon-separated column names; none of them appears in LoadData's SELECT list.
            ExcludedFieldList = "INV_TYPE_NAME;UNITNAME;KHONHAP;KHONHAP_NAME";
        }

        /// <summary>
        /// Adds lookup tables only when NoDanhmuc is false, and each one only if the DataSet has no
        /// table of that name yet, so calling this again does not reload them.
        /// </summary>
        public override void LoadOtherDm()
        {
            if (!NoDanhmuc)
            {
                //1. Load DM Loại tài sản
                if (DataSet.Tables.IndexOf("FM_INVENTORY_CATEGORY") < 0)
                {
                    // NVL(DEACTIVE,0)=0 keeps rows whose DEACTIVE is null or 0.
                    DataTable dt = GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "FM_INVENTORY_CATEGORY", "SELECT PK_NO,CODE,NAME FROM FM_INVENTORY_CATEGORY WHERE NVL(DEACTIVE,0)=0");
                }

                //2. Load DM Tài sản
                if (DataSet.Tables.IndexOf("FM_INVENTORY_TYPE") < 0)
                {
                    DataTable ft = GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "FM_INVENTORY_TYPE", "SELECT PK_NO,INV_NAME,INV_CODE,INV_CATEGORY FROM FM_INVENTORY_TYPE WHERE NVL(DEACTIVE,0)=0");
                }

                //3. Load DM kho
                if (DataSet.Tables.IndexOf("FM_WH") < 0)
                {
                    DataTable ge = GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "FM_WH", "SELECT * FROM FM_WH WHERE NVL(DEACTIVE,0)=0");
                }

                //4. Load DM Kho xuat hang
                if (DataSet.Tables.IndexOf("AS_WH_OUT_TYPE") < 0)
                {
                    // The Oracle || operator builds display names in the form NAME(CODE).
                    DataTable gp = GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "AS_WH_OUT_TYPE", "SELECT PK_NO, NAME || '(' || CODE || ')' AS NAME FROM AS_WH_OUT_TYPE WHERE DEACTIVE = 0");
                }

                //5. loai phieu yeu cau ( Yeu cau trang thiet bi)
                if (DataSet.Tables.IndexOf("As_Request_Type") < 0)
                {
                    // Unlike the other lookups, this table is built by
                    // As_Request_Type.GetRequestType and added to the DataSet directly.
                    DataSet.Tables.Add(As_Request_Type.GetRequestType(base.GARRERIAMain));
                }

                //6. Load DM loai yeu cau
                if (DataSet.Tables.IndexOf("AS_ASSET_RQ") < 0)
                {
                    // Builds a fixed list of five request types from Oracle's dual table; PK_NO
                    // values are the strings '1' to '5', not numbers.
                    string sSql = "SELECT '1' PK_NO,'Yêu cầu sửa chữa' NAME FROM dual UNION SELECT '2' PK_NO,'Yêu cầu mua thiết bị' NAME FROM dual " +
                                   "UNION SELECT '3' PK_NO,'Yêu cầu in tài sản' NAME FROM dual UNION SELECT '4' PK_NO,'Yêu cầu bảo dưỡng' NAME FROM dual " +
                                   "UNION SELECT '5' PK_NO,'Yêu ấn bảo trì' NAME FROM dual";
                    DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sSql);
                    // The table is loaded under the name AS_ASSET_RQ and then added to the DataSet
                    // by hand.
                    DataTable comon = GARRERIAMain.DbMain.LoadDataTable(dbCommand, "AS_ASSET_RQ");
                    DataSet.Tables.Add(comon);
                }

                //7. Load DM Kho xuat hang
                if (DataSet.Tables.IndexOf("FM_WH1") < 0)
                {
                    // Loads the same query as AS_WH_OUT_TYPE under a second table name.
                    DataTable gh = GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "FM_WH1", "SELECT PK_NO, NAME || '(' || CODE || ')' AS NAME FROM AS_WH_OUT_TYPE WHERE DEACTIVE = 0");
                }
            }
        }



        //1. Ham tao key_code
        public override System.Data.DataRow AddNew()
        {
            string strKeyCode;
            // Year, month and day are joined with no padding, so month 3 and day 5 of year Y give
            // Y35.
            strKeyCode = DateTime.Now.Year + DateTime.Now.Month.ToString() + DateTime.Now.Day.ToString();

            if (DataSet.Tables["AS_ASSET_RQ"] != null)
            {
                DataTable dt = DataSet.Tables["AS_ASSET_RQ"];
                // The #year/month/day# literal is a DataTable date constant; rows match when
                // NGAY_PHIEU_RQ equals that date exactly.
                string[] strFilters = { "NGAY_PHIEU_RQ=#", DateTime.Now.Year.ToString(), "/", DateTime.Now.Month.ToString(), "/", DateTime.Now.Day.ToString(), "#" };
                // Only rows already loaded into memory are counted, so the suffix depends on which
                // filters LoadData applied.
                DataRow[] arrDr = dt.Select(string.Concat(strFilters));
                // Counts below 10 get a leading zero: 3 matching rows give the suffix 03, while 12
                // give 12.
                if (arrDr.Length < 10)
                {
                    strKeyCode = string.Concat(strKeyCode, "0", arrDr.Length.ToString());
                }
                else
                {
                    strKeyCode = string.Concat(strKeyCode, arrDr.Length.ToString());
                }

            }
            else
            {
                // Without the table, the length of the date prefix is appended instead; a
                // 7-character prefix gets the suffix 7.
                strKeyCode = string.Concat(strKeyCode, strKeyCode.Length.ToString());
            }




            // The base call creates the row; KEY_CODE and OFFICEID are then set on it before
            // EndEdit commits the edit.
            DataRow dr = base.AddNew();
            dr["KEY_CODE"] = strKeyCode;
            // Stores the current millisecond, a value from 0 to 999.
            dr["OFFICEID"] = DateTime.Now.Millisecond;
            dr.EndEdit();
            return dr;
        }

        /// <summary>
        /// Reloads every row of TableNameOrig with no filters, ignoring ISACTIVE, Pr_key_Inv_detail
        /// and the condition fields.
        /// </summary>
        public void LoadAllData()
        {
            if (DataTable != null)
            {
                DataTable.Clear();
            }
            // TableNameOrig is the source table, while TableName names the DataSet table that
            // receives the rows.
            string SqlCommand = string.Concat("SELECT * FROM ", TableNameOrig);
            DbCommand objCommand = GARRERIAMain.DbMain.GetSqlStringCommand(SqlCommand);
            GARRERIAMain.DbMain.LoadDataSet(objCommand, DataSet, TableName);
            this.DataTable = DataSet.Tables[TableName];
        }

        /// <summary>
        /// Clears the table, then reloads only the rows whose INV_RQ_NEW matches inv_rq; the value
        /// is bound as a String parameter rather than joined into the SQL.
        /// </summary>
        public void LoadRQ(string inv_rq)
        {
            if (DataTable != null)
            {
                DataTable.Clear();
            }
            string SqlCommand = string.Concat("SELECT * FROM ", TableNameOrig, " WHERE INV_RQ_NEW = @INV_RQ_NEW");
            DbCommand objCommand = GARRERIAMain.DbMain.GetSqlStringCommand(SqlCommand);
            GARRERIAMain.DbMain.AddInParameter(objCommand, "@INV_RQ_NEW", System.Data.DbType.String, inv_rq);
            GARRERIAMain.DbMain.LoadDataSet(objCommand, DataSet, TableName);
            this.DataTable = DataSet.Tables[TableName];
        }

        /// <summary>
        /// Filters are appended in a fixed order: the ISACTIVE base filter, then PR_KEY_INV_DETAIL,
        /// then condittion_popup, then Condittion.
        /// </summary>
        public override void LoadData()
        {
            //Them cac dieu kien loc : theo co so; phong ban, cong doan, nha may..
            //Load theo kieu neu khong phai là kiểu xin cấp phát thì mới dc load stt
            string strSqlCommand = string.Empty;
            DbCommand objCommand = null;
            if (DataTable != null)
            {
                DataTable.Clear();
            }

            // NVL turns null PRICE and PRANK into 0, and null ISACTIVE counts as 0, so such rows
            // are included.
            strSqlCommand = "SELECT KEY_CODE,SO_PHIEU_RQ,NGAY_PHIEU_RQ,NGAY_TN,NGAY_DK_SD,NV_YEU_CAU,LY_DO_RQ,OFFICEID,TILE_SD,c.INV_RQ_TYPE, c.INV_RQ_NEW , c.LOAIDEXUAT,c.NGUOITAO,c.NGUOIPD,c.KETQUA,c.PD_STATUS, STATUS_NAME, nvl(PRICE,0) as PRICE, YEAR, PERIOD, c.INV_TYPE_CATE, c.PR_KEY_INV_DETAIL, IS_COPYED, RQ_COPY_TYPE, nvl(PRANK,0) as PRANK, WH_OUT_TYPE, COPY_INVOICE, COPYED  FROM AS_ASSET_RQ c WHERE  NVL(c.ISACTIVE,0)=0 ";
            if (!string.IsNullOrEmpty(Pr_key_Inv_detail))
            {
                strSqlCommand = string.Concat(strSqlCommand, " AND c.PR_KEY_INV_DETAIL = @PR_KEY_INV_DETAIL ");
            }
            if (!string.IsNullOrEmpty(condittion_popup))
            {
                strSqlCommand = string.Concat(strSqlCommand, " AND ", condittion_popup);
            }
            if (!string.IsNullOrEmpty(Condittion))
            {
                // The condition given to the constructor is raw SQL text against the alias c too.
                strSqlCommand = string.Concat(strSqlCommand, " AND ", Condittion);
            }


            // The command is created only after the full text is built, because parameters attach
            // to this command object.
            objCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strSqlCommand);

            // This repeats the check that added the placeholder, so the @PR_KEY_INV_DETAIL
            // placeholder and its parameter are always added together.
            if (!string.IsNullOrEmpty(Pr_key_Inv_detail))
            {
                GARRERIAMain.DbMain.AddInParameter(objCommand, "@PR_KEY_INV_DETAIL", System.Data.DbType.Decimal, Pr_key_Inv_detail);
            }

            if (DataTable != null)
            {
                DataTable.Clear();
            }
            // The rows go into the DataSet table named TableName, and DataTable is then pointed at
            // that table.
            GARRERIAMain.DbMain.LoadDataSet(objCommand, DataSet, TableName);
            this.DataTable = DataSet.Tables[TableName];
        }

        /// <summary>
        /// Assigns CRUD_AS_ASSET_RQ as the function code for this object.
        /// </summary>
        public override void SetRole()
        {
            this.mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_AS_ASSET_RQ;
        }


    }
}
