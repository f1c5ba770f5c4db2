/*
 * Holds the material lines of one asset ticket as a table in the object's DataSet. Each
 * constructor reads the IsCheckId setting, may load data, and always builds the field list.
 * LoadDataByFrkey reads the lines for one ticket key sorted by Sort_No, then resets QTY_ACTUAL
 * from a helper table read through DBFTSERP, and finally LoadOtherDm adds lookup tables to the
 * same DataSet. LoadDataById returns a separate table and leaves the DataSet alone. Set CheckPlan
 * before calling LoadDataByFrkey, since it changes both sort order and how the key is handled.
 */
using GARRERIA.Base.Systems;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;

namespace GARRERIA.HRMBusiness.ASSETS_MANAGER.ASSET_TICKET
{
    public class Asm_MT_Ticket_Material : GARRERIA.Base.Classes.ObjectBase
    {
        /// <summary>
        /// When true, LoadDataByFrkey sorts descending and accepts an empty key; when false, it
        /// sorts ascending and the key must parse as a Guid.
        /// </summary>
        public bool CheckPlan = false;

        public Asm_MT_Ticket_Material(GARRERIAMain ftsmain)
            : base(ftsmain, "Asm_MT_Ticket_Material")
        {
            // A missing setting means true; otherwise only a value converting to 1 gives true, so
            // "0" or "2" give false.
            this.IsCheckId = Program.GetConfig("Asm_MT_Ticket_Material.IsCheckId") == null ? true : Convert.ToInt32(Program.GetConfig("Asm_MT_Ticket_Material.IsCheckId")) == 1;

            this.LoadData();
            this.LoadFields();
        }

        /// <summary>
        /// no_dm is passed to the base constructor as is; is_empty only decides whether LoadData
        /// runs.
        /// </summary>
        public Asm_MT_Ticket_Material(GARRERIAMain ftsmain, bool is_empty, bool no_dm)
            : base(ftsmain, "Asm_MT_Ticket_Material", no_dm)
        {

            this.IsCheckId = Program.GetConfig("Asm_MT_Ticket_Material.IsCheckId") == null ? true : Convert.ToInt32(Program.GetConfig("Asm_MT_Ticket_Material.IsCheckId")) == 1;

            if (!is_empty)
                this.LoadData();
            // The field list is built even for an empty instance, so later loads and saves have
            // it.
            this.LoadFields();
        }

        public Asm_MT_Ticket_Material(GARRERIAMain ftsmain, bool is_empty)
            : base(ftsmain, "Asm_MT_Ticket_Material")
        {

            this.IsCheckId = Program.GetConfig("Asm_MT_Ticket_Material.IsCheckId") == null ? true : Convert.ToInt32(Program.GetConfig("Asm_MT_Ticket_Material.IsCheckId")) == 1;

            if (!is_empty)
                this.LoadData();
            this.LoadFields();
        }
        public override void LoadFields()
        {
            // Eleven fields are registered, each with the DbType used for its column.
            this.FieldCollection = new List<GARRERIA.Base.Systems.FieldInfo>()

			{
				GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Asm_MT_Ticket_Keyid", DbType.Guid),
				GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Sec_Mt_Material_Keyid", DbType.Guid),
				GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Material_Keyid", DbType.Guid),
				GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Qty", DbType.Double),
				GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Qty_Actual", DbType.Double),
				GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Packages", DbType.Int32),
				GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Quantities", DbType.Int32),
				GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Sort_No", DbType.Int32),
				GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Refkeyid", DbType.Guid),
				GARRERIAMain.FieldManager.GetFieldInfo(TableName, "InV_Inv_Detailkeyid", DbType.Guid),
				GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Asm_MT_Ticket_Materialkeyid", DbType.Guid)
			};

            ExcludedFieldList = "Asm_MT_Ticket_Materialkeyid";
        }

        /// <summary>
        /// Each lookup table loads only when the DataSet lacks a table of that name, so repeated
        /// calls add no duplicates.
        /// </summary>
        public override void LoadOtherDm()
        {
            if (this.DataSet.Tables.IndexOf("InvMaterial") < 0)
            {
                DataTable InvMaterial = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "InvMaterial", "material_keyid", "material_id");
            }

            if (this.DataSet.Tables.IndexOf("SecMaterial") < 0)
            {
                DataTable SecMaterial = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "SecMaterial", "sec_mt_material_keyid", "sec_mt_material_id");
            }

            if (this.DataSet.Tables.IndexOf("GDMaterial") < 0)
            {
                // GDMaterial uses gd_keyid as its key column, unlike the two lookups above.
                DataTable GDMaterial = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "GDMaterial", "gd_keyid", "sec_mt_material_id");
            }

            if (this.DataSet.Tables.IndexOf("AsmHelperDetail") < 0)
            {
                string strQuery = "Select * From [SYS_DM_MistAsmHelperDetail]";
                using (DbConnection objConnection = this.GARRERIAMain.DBFTSERP.CreateConnection())
                {
                    objConnection.Open();
                    // The helper table is loaded only when the new connection reports Open;
                    // otherwise AsmHelperDetail is absent.
                    if (objConnection.State == ConnectionState.Open)
                        this.GARRERIAMain.DBFTSERP.LoadDataSet(this.GARRERIAMain.DBFTSERP.GetSqlStringCommand(strQuery), this.DataSet, "AsmHelperDetail");
                }
            }
        }

        public override void LoadEmptyData()
        {
            // The "where 1 = 2" filter returns no rows, so the table gets its columns but stays
            // empty.
            string queryStr = GARRERIAMain.DbMain.TableQueryManager.TableKeyid2BodyKeyid(this.GARRERIAMain.ModuleID, this.TableName, "where 1 = 2");
            DbCommand objCom = this.GARRERIAMain.DbMain.GetSqlStringCommand(queryStr);
            this.GARRERIAMain.DbMain.LoadDataSet(objCom, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];

            this.LoadOtherDm();
        }

        public void LoadDataByFrkey(Object fr_key)
        {
            string queryStr = GARRERIAMain.DbMain.TableQueryManager.TableKeyid2BodyKeyid(this.GARRERIAMain.ModuleID, this.TableName, "WHERE [Asm_MT_Ticket_Keyid] = @Asm_MT_Ticket_Keyid");
            // CheckPlan picks the sort: descending when true, ascending when false.
            if (CheckPlan)
            {
                queryStr = queryStr + " ORDER BY Sort_No DESC";
            }
            else
            {
                queryStr = queryStr + " ORDER BY Sort_No ASC";
            }

            DbCommand objCom = this.GARRERIAMain.DbMain.GetSqlStringCommand(queryStr);
            if (CheckPlan)
            {
                // An empty key becomes a fresh Guid that in practice matches no ticket, so the
                // table comes back with columns and no rows.
                this.GARRERIAMain.DbMain.AddInParameter(objCom, "Asm_MT_Ticket_Keyid", DbType.Guid, string.IsNullOrEmpty(fr_key.ToString()) ? Guid.NewGuid() : Guid.Parse(fr_key.ToString()));
            }
            else
            {
                // Here Guid.Parse throws on empty or non-Guid text.
                this.GARRERIAMain.DbMain.AddInParameter(objCom, "Asm_MT_Ticket_Keyid", DbType.Guid, Guid.Parse(fr_key.ToString()));
            }
            this.GARRERIAMain.DbMain.LoadDataSet(objCom, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];

            string strQuery = "Select * From [SYS_DM_MistAsmHelperDetail]";
            using (DbConnection objConnection = this.GARRERIAMain.DBFTSERP.CreateConnection())
            {
                // The new connection is opened, and the helper adjustment runs only when it
                // reports Open; otherwise quantities stay as loaded.
                objConnection.Open();
                if (objConnection.State == ConnectionState.Open)
                {
                    var asmtb = this.GARRERIAMain.DBFTSERP.LoadDataTable(this.GARRERIAMain.DBFTSERP.GetSqlStringCommand(strQuery), "AsmHelperDetail");
                    foreach (var item in this.DataTable.Rows)
                    {
                        DataRow r = (item as DataRow);
                        // The helper key is lowercased and compared with the row's key text; when
                        // several helper rows match, the first one wins.
                        var find = asmtb.AsEnumerable().Where(t => t.Field<string>("Inv_inv_detailkeyid").ToLower() == r["Inv_inv_detailkeyid"].ToString()).FirstOrDefault();
                        if (find != null)
                        {
                            // With Total_qty 10 and LockedQTY 3, QTY_ACTUAL becomes 7; LockedQTY
                            // comes from the generated query, as it is not in the field list.
                            r["QTY_ACTUAL"] = Convert.ToDecimal(find["Total_qty"]) - Convert.ToDecimal(r["LockedQTY"]);
                        }
                    }
                }
            }

            // LoadOtherDm reads SYS_DM_MistAsmHelperDetail again, this time into the DataSet, when
            // AsmHelperDetail is absent.
            this.LoadOtherDm();
        }

        public DataTable LoadDataById(Object fr_key)
        {
            string queryStr = GARRERIAMain.DbMain.TableQueryManager.TableKeyid2BodyKeyid(this.GARRERIAMain.ModuleID, this.TableName, "WHERE [Asm_MT_Ticket_Keyid] = @Asm_MT_Ticket_Keyid");
            DbCommand objCom = this.GARRERIAMain.DbMain.GetSqlStringCommand(queryStr);
            // The key is passed as a string under DbType.Guid; the result is returned without
            // setting DataTable or loading lookups.
            this.GARRERIAMain.DbMain.AddInParameter(objCom, "Asm_MT_Ticket_Keyid", DbType.Guid, fr_key.ToString());

            return this.GARRERIAMain.DbMain.LoadDataTable(objCom, this.TableName);
        }
    }
}
