/*
 * Represents the asm_mt_level_config table, whose rows pair an Int32 level with from_user and
 * to_user guids and a decimal total_spend. Unlike the ticket classes, no constructor here sets
 * IsCheckId. Besides its own fields, it overrides LoadOtherDm to pull five related tables into the
 * same DataSet: hrm_personal, hrm_emp_go_on_bussiness, hrm_supplier, hrm_org_structure and
 * asm_mt_car_rent, each keyed on guid.
 */
using System;
using System.Collections.Generic;
using System.Data;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;

namespace GARRERIA.HRMBusiness.ASSETS_MANAGER
{
    public class Asm_Mt_Level_Config : ObjectBase
    {
        public Asm_Mt_Level_Config(GARRERIAMain ftsmain)
            : base(ftsmain, "asm_mt_level_config")
        {
            // Rows are loaded before the field list is built, in the same order as in the flagged
            // constructors.
            LoadData();
            LoadFields();
        }
        /// <summary>
        /// The is_empty flag skips LoadData, and no_dm is forwarded to the base constructor.
        /// </summary>
        public Asm_Mt_Level_Config(GARRERIAMain ftsmain,bool is_empty,bool no_dm)
            : base(ftsmain, "asm_mt_level_config",no_dm)
        {
            if (!is_empty) {
                LoadData();
            }
            LoadFields();
        }
        public Asm_Mt_Level_Config(GARRERIAMain ftsmain, bool is_empty)
            : base(ftsmain, "asm_mt_level_config")
        {
            if (!is_empty)
            {
                LoadData();
            }
            LoadFields();
        }
        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();
            // level is the only Int32 column and total_spend the only Decimal one.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "level", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "from_user", DbType.Guid, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "to_user", DbType.Guid, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "description", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "created_user", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "created_date", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "total_spend", DbType.Decimal, false));
        }
        public override void LoadOtherDm()
        {
            // When NoDanhmuc is true, the method does nothing and no related table is added.
            if (!NoDanhmuc)
            {
                // Each table is loaded only when the DataSet has no table of that name yet, so
                // repeated calls add no duplicates and keep a table that is already present as it
                // is.
                if (DataSet.Tables.IndexOf("hrm_personal") < 0)
                {
                    // Each load names the target table, the key column guid and the source view,
                    // here v_hrm_combin_inf, whose name differs from the table's own.
                    DataTable tbl = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "hrm_personal", "guid", "v_hrm_combin_inf");
                }
                if (DataSet.Tables.IndexOf("hrm_emp_go_on_bussiness") < 0)
                {
                    DataTable tbl = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "hrm_emp_go_on_bussiness", "guid", "v_hrm_emp_go_on_bussiness");
                }
                if (DataSet.Tables.IndexOf("hrm_supplier") < 0)
                {
                    DataTable tbl = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "hrm_supplier", "guid", "v_hrm_supplier");
                }
                if (DataSet.Tables.IndexOf("hrm_org_structure") < 0)
                {
                    DataTable tbl = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "hrm_org_structure", "guid", "v_hrm_org_structure");
                }
                if (DataSet.Tables.IndexOf("asm_mt_car_rent") < 0)
                {
                    DataTable tbl = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "asm_mt_car_rent", "guid", "v_asm_mt_car_rent");
                }
            }
        }
    }
}
