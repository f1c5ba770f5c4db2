/*
 * Wraps the asset component table for the ObjectBase data layer. The base constructor receives the
 * table name, and each constructor then sets whether ids are checked, optionally loads rows, and
 * describes the columns. The constructors differ only in whether rows load at once (is_empty) and
 * whether no_dm is passed to the base. Each one calls LoadFields last, so the field list exists
 * even on an empty object. LoadOtherDm adds two localized lookup tables to the object's DataSet,
 * each only if a table of that name is not already there.
 */
using System.Collections.Generic;
using System.Data;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
namespace GARRERIA.HRMBusiness.ASSETS_MANAGER
{
    public class Asm_Assets_Component : ObjectBase
    {
        public Asm_Assets_Component(GARRERIAMain ftsmain)
            : base(ftsmain, Tables.Asm_Assets_Component.Name)
        {
            // IsCheckId becomes true only when the table's IsCheckId constant is exactly 1; 0, 2
            // or any other value leaves it false.
            IsCheckId = Tables.Asm_Assets_Component.IsCheckId == 1;
            LoadData();
            LoadFields();
        }
        /// <summary>
        /// With is_empty true, LoadData is skipped and the object holds field definitions but no
        /// rows. no_dm is passed to the base constructor, and that is the only difference from the
        /// two-argument overload.
        /// </summary>
        public Asm_Assets_Component(GARRERIAMain ftsmain, bool is_empty, bool no_dm)
            : base(ftsmain, Tables.Asm_Assets_Component.Name, no_dm)
        {
            IsCheckId = Tables.Asm_Assets_Component.IsCheckId == 1;
            if (!is_empty)
            {
                LoadData();
            }
            LoadFields();
        }
        /// <summary>
        /// Works like the three-argument form but uses the base constructor that takes no no_dm
        /// argument.
        /// </summary>
        public Asm_Assets_Component(GARRERIAMain ftsmain, bool is_empty)
            : base(ftsmain, Tables.Asm_Assets_Component.Name)
        {
            IsCheckId = Tables.Asm_Assets_Component.IsCheckId == 1;
            if (!is_empty)
            {
                LoadData();
            }
            LoadFields();
        }
        /// <summary>
        /// Builds a fresh FieldCollection on every call, so any earlier list is replaced rather
        /// than extended. Each entry pairs a column name from Fields.asm_assets_component with its
        /// DbType. The date columns use DbType.Date and Total_days uses Int32. The last argument is
        /// true only when the matching _LENGTH constant equals 1; for example, an ID_LENGTH of 1
        /// passes true and any other value passes false.
        /// </summary>
        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>
            {
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, Fields.asm_assets_component.ID, DbType.Int64, Tables.asm_assets_component.ID_LENGTH == 1 ? true: false),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, Fields.asm_assets_component.Assets_id, DbType.Int64, Tables.asm_assets_component.Assets_id_LENGTH == 1 ? true: false),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, Fields.asm_assets_component.Seri, DbType.String, Tables.asm_assets_component.Seri_LENGTH == 1 ? true: false),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, Fields.asm_assets_component.Start_date, DbType.Date, Tables.asm_assets_component.Start_date_LENGTH == 1 ? true: false),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, Fields.asm_assets_component.End_date, DbType.Date, Tables.asm_assets_component.End_date_LENGTH == 1 ? true: false),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, Fields.asm_assets_component.Total_days, DbType.Int32, Tables.asm_assets_component.Total_days_LENGTH == 1 ? true: false),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, Fields.asm_assets_component.Expiry_date, DbType.Date, Tables.asm_assets_component.Expiry_date_LENGTH == 1 ? true: false),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, Fields.asm_assets_component.Supplier, DbType.String, Tables.asm_assets_component.Supplier_LENGTH == 1 ? true: false),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, Fields.asm_assets_component.Sup_invoice_no, DbType.String, Tables.asm_assets_component.Sup_invoice_no_LENGTH == 1 ? true: false),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, Fields.asm_assets_component.Warranty_area, DbType.String, Tables.asm_assets_component.Warranty_area_LENGTH == 1 ? true: false),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, Fields.asm_assets_component.Warranty_time, DbType.String, Tables.asm_assets_component.Warranty_time_LENGTH == 1 ? true: false),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, Fields.asm_assets_component.Measure_unit, DbType.String, Tables.asm_assets_component.Measure_unit_LENGTH == 1 ? true: false),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, Fields.asm_assets_component.Sup, DbType.String, Tables.asm_assets_component.Sup_LENGTH == 1 ? true: false),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, Fields.asm_assets_component.Act, DbType.String, Tables.asm_assets_component.Act_LENGTH == 1 ? true: false),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, Fields.asm_assets_component.Note, DbType.String, Tables.asm_assets_component.Note_LENGTH == 1 ? true: false),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, Fields.asm_assets_component.Created, DbType.Date, Tables.asm_assets_component.Created_LENGTH == 1 ? true: false),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, Fields.asm_assets_component.Created_by, DbType.String, Tables.asm_assets_component.Created_by_LENGTH == 1 ? true: false)
            };
        }
        public override void LoadOtherDm()
        {
            // IndexOf returns -1 when the DataSet has no table of that name, so the lookup table
            // is loaded on the first call only and left in place on later calls.
            if (DataSet.Tables.IndexOf(Tables.Asm_Assets_Component.Asm_Assets_Component_Get) < 0)
            {
                    GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, Tables.Asm_Assets_Component.Asm_Assets_Component_Get, Tables.Asm_Assets_Component.Table, Tables.Asm_Assets_Component.Fields);
            }
            // The second lookup takes its table and field names from
            // Fields.Asm_Assets_Component4_Get. The first takes them from
            // Tables.Asm_Assets_Component.
            if (DataSet.Tables.IndexOf(Tables.Asm_Assets_Component.Asm_Assets_Component4_Get) < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, Tables.Asm_Assets_Component.Asm_Assets_Component4_Get, Fields.Asm_Assets_Component4_Get._Table_Name, Fields.Asm_Assets_Component4_Get._Fields);
            }
        }
    }
}
