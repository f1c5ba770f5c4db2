/*
 * Keeps production item steps: it loads them joined to their schedule, lists their columns,
 * fetches two lookup tables and checks changed rows before they are saved. A constructor either
 * queries the steps or wraps a DataSet passed in, then always builds the field list. LoadOtherDm
 * and RefreshDm add the item and machine lookup tables to the same DataSet. CheckBusinessRules
 * rejects a step row with a missing name or production id, or an item count below 1, and stamps
 * who changed it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Security;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Utilities;

namespace GARRERIA.HRMBusiness.PR_ITEM
{
    /// <summary>
    /// ProductionItem Step
    /// </summary>
    public class Dm_Production_Item_Step : ObjectBase
    {
        #region "Constructors"
        
        /// <summary>
        /// Class constructors
        /// </summary>
        /// <param name="ftsmain">ftsmain</param>
        public Dm_Production_Item_Step(GARRERIAMain ftsmain) : base(ftsmain, "Dm_Production_Item_Step")
        {
            // Rows are queried before the field list is built, so the table already holds data
            // when the fields are registered.
            LoadData();
            LoadFields(); 
        }

        /// <summary>
        /// Class constructors
        /// </summary>
        /// <param name="ftsmain">ftsmain</param>
        /// <param name="isempty">isempty</param>
        public Dm_Production_Item_Step(GARRERIAMain ftsmain, bool isempty) : base(ftsmain, "Dm_Production_Item_Step")
        {
            // Passing isempty as true skips the query and leaves the object without step rows,
            // though the field list is still built.
            if(!isempty)
               LoadData();

            LoadFields(); 
        }

        /// <summary>
        /// Class constructors
        /// </summary>
        /// <param name="ftsmain">ftsmain</param>
        /// <param name="ds">ds</param>
        public Dm_Production_Item_Step(GARRERIAMain ftsmain, DataSet ds) : base(ftsmain, ds, "Dm_Production_Item_Step")
        {
            // The caller's DataSet is used as is; no query runs here.
            LoadFields();
        }
    
        /// <summary>
        /// Class constructors
        /// </summary>
        /// <param name="ftsmain">ftsmain</param>
        /// <param name="ds">ds</param>
        /// <param name="tablename">tablename</param>
        public Dm_Production_Item_Step(GARRERIAMain ftsmain, DataSet ds, string tablename) : base(ftsmain, ds, tablename, "Dm_Production_Item_Step")
        {
            LoadFields();
        }

        #endregion

        #region "Overrides "

        /// <summary>
        /// LoadFields
        /// </summary>
        public override void LoadFields()
        {
            // A new list is created on each call, so calling this again replaces the field list
            // rather than adding to it.
            FieldCollection = new List<FieldInfo>();
            // Only step_id, production_id and machine_id pass true as the last argument.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "stepname", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "step_id", DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "production_id", DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "machine_id", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "step_type", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "change_time", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "change_computer", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "change_user", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "standard_time", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "lanh_dao", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ke_hoach", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "tth", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "item_times", DbType.Int32, false));
            // Only step_id is named in the excluded list.
            ExcludedFieldList = "step_id";  
        }

        /// <summary>
        /// LoadEmptyData
        /// </summary>
        public override void LoadEmptyData()
        {
            // The always-false filter returns no rows but still yields the table's columns, giving
            // an empty table to add rows to.
            string strSELECT = "SELECT * FROM dm_Production_Item_Step Where 0=1";
            DbCommand dcm = GARRERIAMain.DbMain.GetSqlStringCommand(strSELECT);
            LoadDataByCommand(dcm);
        }

        /// <summary>
        /// LoadData
        /// </summary>
        public override void LoadData()
        {
            // Because this is an inner join on both production_id and machine_id, a step without a
            // matching dm_Schedule row is not loaded. A step matching two schedule rows appears
            // twice. The cast columns are always 0 from the query and exist only so the table has
            // them as numeric(18,0). Rows come oldest change_time first.
            string strSELECT = @"SELECT A.*,B.Stage,B.Shift
                                ,Cast(0 as numeric(18,0)) as Stage_output
                                ,Cast(0 as numeric(18,0)) as [Reject_A]
                                ,Cast(0 as numeric(18,0)) as [B_C]
                                ,Cast(0 as numeric(18,0)) as D
                                ,Cast(0 as numeric(18,0)) as CS
                                ,Cast(0 as numeric(18,0)) as KK
                                ,Cast(0 as numeric(18,0)) as TD
                                ,Cast(0 as numeric(18,0)) as NO
                                FROM dm_Production_Item_Step A 
                                JOIN dm_Schedule B on A.production_id=B.production_id AND A.machine_id=B.machine_id
                                Where 1=1 ORDER BY A.CHANGE_TIME ASC";
            DbCommand dcm = GARRERIAMain.DbMain.GetSqlStringCommand(strSELECT);
            LoadDataByCommand(dcm);
        }

        /// <summary>
        /// Load Othe Dm
        /// </summary>
        public override void LoadOtherDm()
        {
            // IndexOf returns -1 when no table has that name, so the lookup table is loaded only
            // once per DataSet.
            if(DataSet.Tables.IndexOf("dm_Dm_Items")<0)
            {
                DataTable dt_Dm_Items = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "dm_Dm_Items", "ITEM_ID","ITEM_ID");
            }

            if(DataSet.Tables.IndexOf("dm_Machine")<0)
            {
                DataTable dt_Machine = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "dm_Machine", "MACHINE_ID", "MACHINE_ID");
            }
        }

        /// <summary>
        /// LoadOtherDm
        /// </summary>
        /// <param name="tablename">table name</param>
        public override void LoadOtherDm(string tablename)
        {
            // Only these two exact, case-sensitive names load anything; any other name does
            // nothing.
            if(tablename == "dm_Dm_Items")
            {
                if (DataSet.Tables.IndexOf("dm_Dm_Items") < 0)
                {
                    DataTable dt_Dm_Items = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "dm_Dm_Items", "ITEM_ID", "ITEM_ID");
                }
            }
            else if (tablename == "dm_Machine")
            {
                if (DataSet.Tables.IndexOf("dm_Machine") < 0)
                {
                    DataTable dt_Machine = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "dm_Machine", "MACHINE_ID", "MACHINE_ID");
                }
            }
        }

        /// <summary>
        /// RefreshDm
        /// </summary>
        public override void RefreshDm()
        {
            // Unlike LoadOtherDm, there is no presence check here, so both lookup tables are
            // loaded again on every call.
            DataTable dt_Dm_Items = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "dm_Dm_Items", "ITEM_ID","ITEM_ID");
            DataTable dt_Machine = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "dm_Machine", "MACHINE_ID", "MACHINE_ID");
        }

        /// <summary>
        /// CheckBusinessRules
        /// </summary>
        public override void CheckBusinessRules()
        {
            base.CheckBusinessRules();
            // The index counts every row in DataTable.Rows, including unchanged and deleted ones,
            // so it is the row's position in the table and is reported with each error.
            int rowIndex = Constants.ZERO_INTEGER;
    
            string login_id = GARRERIAMain.UserInfo.UserID;
            string computer_id = GARRERIAMain.UserInfo.Local_network;
            // Server time is read once, so every added row in one call gets the same change_time.
            DateTime currentDateTime = Functions.GetDateTimeServer(GARRERIAMain);

            foreach (DataRow dr in DataTable.Rows)
            {
                // Only added or modified rows are validated. The first failing row throws, and
                // rows after it are neither checked nor stamped.
                if ((DataRowState.Added == dr.RowState) || (DataRowState.Modified == dr.RowState))
                {
                    if(string.IsNullOrEmpty(dr["stepname"].ToString().Trim()))
                    {
						    throw new GARRERIAException("Mã không được để trống", "stepname", rowIndex, "Dm_Production_Item_Step");
                    }
                    if(string.IsNullOrEmpty(dr["production_id"].ToString().Trim()))
                    {
						    throw new GARRERIAException("ID chi tiết giờ mốc giờ không để trống/nPRODUCTION ID can not be empty!!!", "production_id", rowIndex, "Dm_Production_Item_Step");
                    }
                    // The value must convert to Int16 and be at least 1: for example 0 is rejected
                    // and 1 passes.
                    if(Convert.ToInt16(dr["item_times"].ToString().Trim())<1)
                    {
						    throw new GARRERIAException("Số lần mã hàng phải lớn hơn hoặc bằng 1!", "item_times", rowIndex, "Dm_Production_Item_Step");
                    }
                }

                // An added row gets user, time and computer. A modified row gets only the user, so
                // its change_time and change_computer keep their earlier values.
                if ((DataRowState.Added == dr.RowState))
                {
                    dr["change_user"] = login_id;
                    dr["change_time"] = currentDateTime;
                    dr["change_computer"] = computer_id;
                }
                else if((DataRowState.Modified == dr.RowState))
                {
                    dr["change_user"] = login_id;
                }
            
                // The index advances for every row, whether or not it was checked.
                rowIndex++;
            }
        }

        /// <summary>
        /// SetRole
        /// </summary>
        public override void SetRole()
        {
            // Ties this object to the CRUD_DM_PRODUCTION_ITEM_STEP function value.
            this.mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_DM_PRODUCTION_ITEM_STEP;
        }

        #endregion
    }
}
