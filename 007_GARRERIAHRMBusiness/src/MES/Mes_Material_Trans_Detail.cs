/*
 * Maps the Mes_Material_Trans_Detail table onto an ObjectBase record set: LoadFields declares its
 * columns and LoadData fills DataSet under TableName, then points DataTable at that table. Both
 * constructors run LoadFields before any load. The first constructor then loads at once, while the
 * public filter fields are still empty, so it reads every row. Callers can set Fr_Key, or
 * Material_Id and Warehouse_Id, and call LoadData again to narrow the rows. LoadEmptyData fetches
 * only the table's shape and then LoadOtherDm adds the lookup tables, which LoadData by itself
 * does not do.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.HRMBusiness.Common;
namespace GARRERIA.HRMBusiness.MES
{
    public partial class Mes_Material_Trans_Detail : ObjectBase
    {
        /// <summary>
        /// Filter for LoadData; an empty string means no filter on this column, and it is ignored
        /// whenever Fr_Key is set.
        /// </summary>
        public string Material_Id = String.Empty;
        public string Warehouse_Id = String.Empty;
        /// <summary>
        /// When non-empty, LoadData filters on this alone and drops the Material_Id and
        /// Warehouse_Id filters.
        /// </summary>
        public string Fr_Key = String.Empty;
        /// <summary>
        /// Filters are all empty here, so the immediate LoadData reads the whole table, ordered by
        /// Detail_Level.
        /// </summary>
        public Mes_Material_Trans_Detail(GARRERIAMain ftsmain)
            : base(ftsmain, "Mes_Material_Trans_Detail")
        {
            this.LoadFields();
            this.LoadData();
        }

        /// <summary>
        /// With isempty true no rows are read, so the caller must set filters and call LoadData or
        /// LoadEmptyData itself. NoDanhMuc is handed to the base constructor.
        /// </summary>
        public Mes_Material_Trans_Detail(GARRERIAMain ftsmain, bool isempty, bool NoDanhMuc) : base(ftsmain, "Mes_Material_Trans_Detail", NoDanhMuc)
        {
            // Any non-zero value of FieldNameInfo.IsCheckId gives true; for example 0 gives false,
            // and 1 or 2 give true.
            IsCheckId = Convert.ToInt32(FieldNameInfo.IsCheckId) != 0;
            LoadFields();
			if (!isempty) 
			{
				LoadData();
			}
        }



        public override void LoadFields()
        {
            // A new list is built on each call, so calling LoadFields again replaces the columns
            // rather than adding them twice.
            FieldCollection = new List<GARRERIA.Base.Systems.FieldInfo> ();   
		          
            // This column and the next both pass the IsPrimaryKey flag, so the record key spans
            // two columns.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Material_Trans_Detail_Id",DbType.AnsiString,Convert.ToBoolean(FieldNameInfo.IsPrimaryKey)));     
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Material_Trans_Id",DbType.AnsiString,Convert.ToBoolean(FieldNameInfo.IsPrimaryKey)));     
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Detail_Level",DbType.Int32));     
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Material_Id",DbType.AnsiString));     
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Qty",DbType.Double));     
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Remark",DbType.AnsiString));     
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Trans_Id",DbType.AnsiString));     
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Tag_1",DbType.AnsiString));     
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Tag_10",DbType.AnsiString));     
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Tag_11",DbType.AnsiString));     
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Tag_2",DbType.AnsiString));     
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Tag_3",DbType.AnsiString));     
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Tag_4",DbType.AnsiString));     
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Tag_5",DbType.AnsiString));     
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Tag_6",DbType.AnsiString));     
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Tag_7",DbType.AnsiString));     
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Tag_8",DbType.AnsiString));     
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Tag_9",DbType.AnsiString));     
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Tag_12",DbType.AnsiString));     
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Tag_13",DbType.AnsiString));     
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Tag_14",DbType.AnsiString));     
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Tag_15",DbType.AnsiString));     
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Tag_16",DbType.AnsiString));     
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Tag_17",DbType.AnsiString));     
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Tag_18",DbType.AnsiString));     
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Tag_19",DbType.AnsiString));     
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Tag_20",DbType.AnsiString));     
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Warehouse_Id",DbType.AnsiString));     
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Warehouse_Unit",DbType.AnsiString));     
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Warehouse_Qty",DbType.Double));     
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Material_Unit",DbType.AnsiString));     
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Material_Qty",DbType.Double));     
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Work_Schedule_Id",DbType.AnsiString));     
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Order_Id",DbType.AnsiString));     
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Order_Line",DbType.AnsiString));     
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Fr_Key",DbType.AnsiString));     
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Forecast_Ngay",DbType.DateTime));     
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Purchase_Order_Id",DbType.AnsiString));     
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Origin_Id",DbType.AnsiString));     
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Control_File",DbType.AnsiString));     
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Royalty",DbType.AnsiString));     
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Source_Id",DbType.AnsiString));     
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Lot_Id",DbType.AnsiString));     
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Type_Wo",DbType.AnsiString));     
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Trans_Type_Id",DbType.AnsiString));     
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Trans_Date",DbType.DateTime));     
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Trans_Year",DbType.Int32));     
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Ac_Month",DbType.Int32));     
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "User_By",DbType.AnsiString));     
            // A comma-separated string of column names kept on the base object.
            ExcludedFieldList = "Mes_Material_Trans_Detail_Id, Material_Trans_Id, Detail_Level";   
        }

        public override void LoadOtherDm()
        {
            // Lookup tables are loaded only when NoDanhmuc is false.
            if (!this.NoDanhmuc)
            {
                // Each lookup is loaded only if a table of that name is not already in DataSet, so
                // calling LoadOtherDm again reuses the loaded tables.
                if (DataSet.Tables.IndexOf("Material_Detail") < 0)
                {
                    DataTable dtMaterial_Detail = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Material_Detail", "Material_Id", "Material_Id");
                }
                if (DataSet.Tables.IndexOf("Mes_Order_Line") < 0)
                {
                    DataTable dtMes_Order_Line = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Mes_Order_Line", "Order_Id", "Order_Id");
                }
                if (DataSet.Tables.IndexOf("Mes_Warehouse_Detail") < 0)
                {
                    DataTable dtMes_Warehouse_Detail = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Mes_Warehouse_Detail", "Warehouse_Id", "Warehouse_Id");
                }
                if (DataSet.Tables.IndexOf("Mes_Work_Schedule_Detail") < 0)
                {
                    DataTable dtMes_Work_Schedule_Detail = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Mes_Work_Schedule_Detail", "Work_Schedule_Id", "Work_Schedule_Id");
                }
                if (DataSet.Tables.IndexOf("Dm_Type") < 0)
                {
                    // The Dm_Type table is added straight to DataSet. DataTableCollection.Add
                    // throws on a duplicate table name, which the IndexOf check above prevents.
                    DataSet.Tables.Add(Mes_Status.Dm_Type_Data(GARRERIAMain));
                }
            }
        }

        public override void LoadEmptyData()
        {
            // The 1=2 condition is never true, so the query returns the columns with no rows. This
            // gives an empty table for new entries, followed by the lookup tables.
            string SQL_String = String.Format("Select {0} From {1} Where 1=2", this.ListFields, this.TableName);
            DbCommand DbSelectCommand = GARRERIAMain.DbMain.GetSqlStringCommand(SQL_String);
            GARRERIAMain.DbMain.LoadDataSet(DbSelectCommand, DataSet, this.TableName);
            this.DataTable = DataSet.Tables[this.TableName];
            LoadOtherDm();
        }

        public override void LoadData()
        {
            // Starting with 1=1 lets each filter below be appended as " and ..." whether or not
            // another filter came first.
            string SQL_String = String.Format("Select {0} From {1} Where 1=1", this.ListFields, this.TableName);
            // Fr_Key takes precedence. For example, Fr_Key "K1" with Material_Id "M1" filters on
            // Fr_Key only, and M1 is not used.
            if (Fr_Key != String.Empty)
            {
                SQL_String += " and Fr_KEY = @Fr_Key";
            }
            else
            {
                // Without Fr_Key, these two filters combine. With both set, the rows must match on
                // both Material_Id and Warehouse_Id; with neither set, no filter is applied.
                if (Material_Id != String.Empty)
                {
                    SQL_String += " and Material_Id = @Material_Id";
                }
                if (Warehouse_Id != String.Empty)
                {
                    SQL_String += " and Warehouse_Id = @Warehouse_Id";
                }
            }
            // Rows come back in Detail_Level order; any code that walks DataTable by position sees
            // them in that order.
            SQL_String += " order by Detail_Level";

            DbCommand DbSelectCommand = GARRERIAMain.DbMain.GetSqlStringCommand(SQL_String);
            // All three parameters are added every time with their current values, even those not
            // named in the query text; the SQL refers only to the ones appended above.
            GARRERIAMain.DbMain.AddInParameter(DbSelectCommand, "Fr_Key", DbType.AnsiString, Fr_Key);
            GARRERIAMain.DbMain.AddInParameter(DbSelectCommand, "Material_Id", DbType.AnsiString, Material_Id);
            GARRERIAMain.DbMain.AddInParameter(DbSelectCommand, "Warehouse_Id", DbType.AnsiString, Warehouse_Id);

            // An existing table is emptied first, so a reload with new filters does not add to the
            // rows left from the previous load.
            if (DataSet.Tables.IndexOf(this.TableName) >= 0)
            {
                DataSet.Tables[this.TableName].Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(DbSelectCommand, DataSet, this.TableName);
            // DataTable is taken again after the load, so it points at the table in DataSet that
            // was just filled.
            this.DataTable = DataSet.Tables[this.TableName];
        }
   }
}
