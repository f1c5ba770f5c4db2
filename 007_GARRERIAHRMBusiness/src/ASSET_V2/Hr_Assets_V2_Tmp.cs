/*
 * Wraps the Hr_Assets_V2_Tmp table as an ObjectBase business object. Each constructor sets the
 * table up through the base class and then calls LoadFields to describe the columns, and some
 * constructors also call LoadData to run a SELECT against the table. The Condittion filter set
 * before loading decides which rows come back. Before saving, CheckBusinessRules rejects rows with
 * a blank Assets_ID or Type_ID, and UpdateData fills in or renames Part_ID values before handing
 * the table to the base update.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Data.Common;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System.Data.Sql;
using System.Linq;

using System.Runtime.CompilerServices;


namespace GARRERIA.HRMBusiness.ASSET_V2
{
    public class Hr_Assets_V2_Tmp : ObjectBase
    {

        #region Construction



        /// <summary>
        /// Loads rows using whatever Condittion the base leaves in place, then builds the field
        /// list.
        /// </summary>
        public Hr_Assets_V2_Tmp(GARRERIAMain ftsmain): 
            base(ftsmain,GARRERIAConstant.TableName.Hr_Assets_V2_Tmp)
        {
            LoadData();//load data from database

            LoadFields();//format info for all fields in table
        }

        
        /// <summary>
        /// Passes no_dm on to the base, then loads and builds fields just as the first constructor
        /// does.
        /// </summary>
        public Hr_Assets_V2_Tmp(GARRERIAMain ftsmain,bool no_dm,bool is_empty):
            base(ftsmain,GARRERIAConstant.TableName.Hr_Assets_V2_Tmp,no_dm)
        {
            this.LoadData();

            LoadFields();
        }

        /// <summary>
        /// When is_empty is true no query runs, and only the field descriptions are built.
        /// </summary>
        public Hr_Assets_V2_Tmp(GARRERIAMain ftsmain, bool is_empty):
            base(ftsmain,GARRERIAConstant.TableName.Hr_Assets_V2_Tmp)
        {
            if( !is_empty)
                this.LoadData();

            LoadFields();
        }

        /// <summary>
        /// Reuses a table already held in the given DataSet, so no query runs here.
        /// </summary>
        public Hr_Assets_V2_Tmp(GARRERIAMain ftsmain, DataSet ds, string tablename):
            base(ftsmain,ds,tablename)
        {

            LoadFields();
        }


        /// <summary>
        /// Stores the filter without loading, so a later LoadData call uses it as the WHERE clause.
        /// </summary>
        public Hr_Assets_V2_Tmp(GARRERIAMain ftsmain, DataSet ds, string condittion ,bool notable):
            base(ftsmain,ds,notable,GARRERIAConstant.TableName.Hr_Assets_V2_Tmp)
        {
            Condittion = condittion;
            LoadFields();
        }


        #endregion
        /// <summary>
        /// Rebuilds the field list on each call, pairing every column of this table with its DbType
        /// through the FieldManager. A column missing from this list gets no field info.
        /// </summary>
        public override void LoadFields()
        {

            FieldCollection = new List<FieldInfo>();
            
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Assets_ID", DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Part_ID", DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Type_ID", DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Model_ID", DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Status_ID", DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "First_Date_Ref", DbType.DateTime, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Max_Year_Quantity", DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Category_Id", DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Bo_Phan_Quan_Ly_Ts", DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Assets_Type", DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Bo_Phan_Quan_Doi", DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Ten_Nguoi_Bao_Quan", DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SO_TK", DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Branch_Id", DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ASSET_NAME", DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Parent_Id", DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "AMOUNT", DbType.Decimal, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Depth", DbType.Int32, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DVT", DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CHAT_LUONG", DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "H_LAP_DUNG", DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "H_DAT_NGUOI", DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "H_CPD", DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "NAM_SAN_XUAT", DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "HEIGHT", DbType.Double, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "WIDTH", DbType.Double, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "H_CHIEU_DAI", DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "NGUYEN_GIA", DbType.Decimal, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "GIA_TRI_TINH_KHAU_HAO", DbType.Decimal, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "THOI_GIAN_KHAU_HAO", DbType.Int64, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "KHAU_HAO_MOT_LAN", DbType.Decimal, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CONG_SUAT", DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DOI_TUONG_SU_DUNG", DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "MAU_SAC", DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "NAM_THANH_LY", DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "NAM_THU_HO_VON", DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TS_THUE", DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "HIEN_TRANG_TAI", DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TRANG_THAI", DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SO_CAP_XUAT", DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SO_CAP_NHAP", DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "MA_TK", DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TEN_TAI_KHOAN", DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TK_TAI_SAN", DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "MODUSER", DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "MODDATE", DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TK_NAM_TRUOC_CHUYEN", DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SO_TAI_SAN_PHU", DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TS_PHI_PHI_CAO_SU", DbType.String, true));

            
        }

       
        /// <summary>
        /// Builds and runs the SELECT used to fill this object's table.
        /// </summary>
        public override void LoadData()
        {
           
            string sqlcommand = string.Empty;
            DbCommand dbcmd = null;
            // The condition text is appended verbatim after WHERE, so it must already be a valid
            // SQL predicate.
            if (Condittion.Length > 0)
            {
                sqlcommand = "SELECT * FROM [Hr_Assets_V2_Tmp] WITH (NOLOCK)";
                sqlcommand = sqlcommand + " WHERE " + Condittion;
            }
            else
            {
                // With no condition, the WHERE clause becomes 1=2, which matches no rows, so the
                // table is filled with the column schema but no data.
                sqlcommand = @"SELECT * FROM [Hr_Assets_V2_Tmp] WITH (NOLOCK) WHERE ";
                sqlcommand = sqlcommand + "1=2";

            }


            // The command is built from the text only, with no parameters.
            dbcmd = GARRERIAMain.DbMain.GetSqlStringCommand(sqlcommand);


            LoadDataByCommand(dbcmd);

        }


        /// <summary>
        /// After the base builds the empty table, a two-column primary key is set on Assets_ID plus
        /// First_Date_Ref. Rows must be unique on that pair, and setting the key throws if rows
        /// already hold a duplicate pair.
        /// </summary>
        public override void LoadEmptyData()
        {
            base.LoadEmptyData();
            var table = DataSet.Tables[TableName];
            var columns = new DataColumn[2];
            columns[0] = DataSet.Tables[TableName].Columns["Assets_ID"];
            columns[1] = DataSet.Tables[TableName].Columns["First_Date_Ref"];
            table.PrimaryKey = columns;
        }
        /// <summary>
        /// Either branch adds the Shared_Bank_Type lookup table keyed on Type_ID, but only when the
        /// DataSet does not already hold it, so repeated calls do not reload it.
        /// </summary>
        public override void LoadOtherDm()
        {

            //Load Cac bang danh muc khac neu can du lieu

            if (!NoDanhmuc)
            {
                if (DataSet.Tables.IndexOf(GARRERIAConstant.TableName.Shared_Bank_Type) == -1)
                {
                    DataTable nsntbl = GARRERIAMain.TableManager.LoadTableByCommand(DataSet, GARRERIAConstant.TableName.Shared_Bank_Type
                        , "Type_ID", MyConstants.VERSION, string.Empty);
                }
            }
            else
            {
                if (DataSet.Tables.IndexOf(GARRERIAConstant.TableName.Shared_Bank_Type) == -1)
                {
                    var bankTypeTable = GARRERIAMain.TableManager.LoadTableByCommand(DataSet, GARRERIAConstant.TableName.Shared_Bank_Type
                        , "Type_ID", MyConstants.VERSION, string.Empty);
                }
            }

        }

        /// <summary>
        /// Unlike LoadOtherDm, this reloads the lookup table without first checking whether it is
        /// present.
        /// </summary>
        public override void RefreshDm()
        {
            var bankTypeTable = GARRERIAMain.TableManager.LoadTableByCommand(DataSet, GARRERIAConstant.TableName.Shared_Bank_Type
                        , "Type_ID", MyConstants.VERSION, string.Empty);
        }

        /// <summary>
        /// Left empty, so this object adds no role-based restrictions of its own.
        /// </summary>
        public override void SetRole()
        {
        }


        /// <summary>
        /// EndEdit takes the new row out of edit mode so its values are committed before the caller
        /// gets it.
        /// </summary>
        public override DataRow AddNew()
        {
            var dr = base.AddNew();
            dr.EndEdit();
            return dr;
        }

        /// <summary>
        /// Runs the base checks first, then stops at the first non-deleted row with a blank
        /// Assets_ID or Type_ID, raising an error that names the column and row position.
        /// </summary>
        public override void CheckBusinessRules()
        {

            base.CheckBusinessRules();
            var count = 0;

            foreach (DataRow dr in DataTable.Rows)
            {
                if( dr.RowState != DataRowState.Deleted)
                {
                    if (dr["Assets_ID"].ToString().Trim() == string.Empty)
                        throw new GARRERIAException(null, "Ten ngan hang khong the rong ", TableName, "Assets_ID", count);

                    if (dr["Type_ID"].ToString().Trim() == string.Empty)
                        throw new GARRERIAException(null, "Chi nhanh ngan hang khong the rong ", TableName, "Type_ID", count);

                }
                // Incremented for deleted rows too, so the reported position matches the row's
                // index in DataTable.Rows.
                count++;
            }
        }

        /// <summary>
        /// Fills in missing Part_ID values and renames repeated ones before the base update runs.
        /// Deleted rows are skipped.
        /// </summary>
        public override void UpdateData()
        {

            //Update identity field
            int size = 1;

            // Blank Part_IDs are numbered from this start value, so the first becomes DWH10000 and
            // the next DWH10001.
            const int init_idx = 0;

            var index = init_idx;

            // Holds the last Part_ID kept unchanged. Only repeats of that value are renamed, so
            // the check finds consecutive repeats, not duplicates spread across the table.
            var duplicateKeyName = string.Empty;

            foreach (DataRow dr in DataTable.Rows)
            {
                if (dr.RowState == DataRowState.Deleted)
                    continue;
                // A blank row does not reset duplicateKeyName or size. For Part_IDs A, blank, A
                // the result is A, DWH10000, A1.
                if( dr["Part_ID"] == DBNull.Value || dr["Part_ID"].ToString().Trim() == "")
                {
                    dr["Part_ID"] = "DWH1" + index.ToString("D4");
                    index++;
                    continue;
                }
                else if( dr["Part_ID"].ToString().Trim() == duplicateKeyName)
                {
                    dr["Part_ID"] = dr["Part_ID"].ToString().Trim() + size.ToString();
                    size++;
                    continue;
                }

                // A new distinct value resets the suffix counter and becomes the value that later
                // rows are compared against.
                size = 1;
                duplicateKeyName = dr["Part_ID"].ToString().Trim();
                
            }

            

            base.UpdateData();

        }



        /// <summary>
        /// Looks the value up through dt's primary key with DataRowCollection.Find, which throws if
        /// dt has no primary key, and returns whether a matching row exists.
        /// </summary>
        public bool Check_Asset_ID(DataTable dt, string asset_id)
        {
            if (dt.Rows.Find(asset_id) != null)
                return true;
            else
                return false;
        }
    }
}
