/*
 * Reads and lays out the Mes_Production_Qty_Detail table, with master and semi-product lookups
 * loaded into the same DataSet. Each constructor registers the fields first and then, unless
 * isempty is true, loads rows. The constructors run before a caller can set Fr_Key, so their load
 * uses the empty Fr_Key and returns every row. A caller that sets Fr_Key afterwards must call
 * LoadData again to narrow the rows to that key.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Web.Configuration;

namespace GARRERIA.HRMBusiness.MES
{
    public class Mes_Production_Qty_Detail : ObjectBase
    {
        /// <summary>
        /// An empty value means no filter. A non-empty value must be a GUID string, because
        /// LoadData parses it.
        /// </summary>
        public string Fr_Key = string.Empty;

        public Mes_Production_Qty_Detail(GARRERIAMain ftsmain)
            : base(ftsmain, "Mes_Production_Qty_Detail")
        {
            LoadFields();
            LoadData();
        }

        /// <summary>
        /// Passing isempty as true registers the fields only and leaves the table unloaded.
        /// </summary>
        public Mes_Production_Qty_Detail(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "Mes_Production_Qty_Detail")
        {
            LoadFields();
            if (!isempty)
            {
                LoadData();
            }
        }

        public Mes_Production_Qty_Detail(GARRERIAMain ftsmain, string condittion)
            : base(ftsmain, "Mes_Production_Qty_Detail", condittion)
        {
            LoadFields();
            // LoadData in this class does not read Condittion, so the rows loaded here still
            // depend only on Fr_Key.
            this.Condittion = condittion;
            LoadData();
        }

        /// <summary>
        /// Load Field from owner database
        /// </summary>
        public override void LoadFields()
        {
            this.FieldCollection = new List<FieldInfo>();
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Org_Id", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Pbd_Id", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Sec_Out_Key", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Sp_Key", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Pm_Id", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Mes_Product_QC", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Product_Qty", DbType.Decimal, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Production_Qty", DbType.Decimal, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Production_Weight", DbType.Decimal, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Production_Cbm", DbType.Decimal, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Fr_Key", DbType.String, false));
            // This is the only field registered with true as its last argument. It is also the one
            // listed in ExcludedFieldList.
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Production_Qty_Detail", DbType.String, true));
            this.ExcludedFieldList = "Production_Qty_Detail";
        }
        public override void LoadOtherDm()
        {
            // Each lookup is loaded only when the DataSet lacks it, keyed on Fr_Key through
            // TableManager.
            if (this.DataSet.Tables.IndexOf("Mes_Production_Qty_Master") < 0)
            {
                DataTable dtProductionQtyMaster = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "Mes_Production_Qty_Master", "Fr_Key", "Fr_Key");
            }
            if (this.DataSet.Tables.IndexOf("Mes_Semi_Product") < 0)
            {
                DataTable dtSemiProduct = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "Mes_Semi_Product", "Fr_Key", "Fr_Key");
            }
        }
        /// <summary>
        /// Loc Empty Data
        /// </summary>
        public override void LoadEmptyData()
        {
            // Filters on the literal text 'Empty' for Fr_Key, which gives the table its columns,
            // and then loads the lookups.
            string query = "select * from [Mes_Production_Qty_Detail] where Fr_Key = 'Empty' ";
            DbCommand dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(query);
            this.GARRERIAMain.DbMain.LoadDataSet(dbCommand, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];
            this.LoadOtherDm();
        }
        /// <summary>
        /// Load Data
        /// </summary>
        public override void LoadData()
        {
            string query = @"select * from [Mes_Production_Qty_Detail] ";

            // For example, an empty Fr_Key sends "select * from [Mes_Production_Qty_Detail]" with
            // no parameter.
            if (Fr_Key != string.Empty)
            {
                query = string.Concat(query, " where Fr_Key = @Fr_Key");
            }
            DbCommand dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(query);
            // The parameter is added only together with the where clause, so both steps must check
            // the same condition.
            if (Fr_Key != string.Empty)
            {
                // Guid.Parse throws a FormatException when Fr_Key is not GUID text, and then
                // nothing is loaded.
                this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "Fr_Key", System.Data.DbType.Guid, Guid.Parse(Fr_Key));
            }
            this.GARRERIAMain.DbMain.LoadDataSet(dbCommand, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];
        }
    }
}
