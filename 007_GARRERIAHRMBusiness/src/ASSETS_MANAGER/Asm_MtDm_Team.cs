/*
 * Describes the Asm_MtDm_Team table, whose rows use Department_no, Department_name,
 * Department_Type, Note, Head_no and the two asset columns. It also attaches the lookup tables
 * that go with it. Constructors set IsCheckId, read rows unless the object is to stay empty, and
 * then build the field list. When NoDanhmuc is false, LoadOtherDm adds two tables to the shared
 * DataSet: the team list keyed by Department_no and the material-type list keyed by type_no.
 */
using System;
using System.Collections.Generic;
using System.Data;
using GARRERIA.Base;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;

namespace GARRERIA.HRMBusiness.ASSETS_MANAGER
{
    public class Asm_MtDm_Team : ObjectBase
    {
        #region Khởi tạo
        /// <summary>
        /// Khởi tạo đối tượng
        /// </summary> 
        public Asm_MtDm_Team(GARRERIAMain ftsmain)
            : base(ftsmain,"Asm_MtDm_Team")
        {
            IsCheckId = true;
            LoadData();
            LoadFields();
        }

        /// <summary>
        /// In this overload is_empty comes before no_dm. With is_empty true, LoadData is skipped
        /// but LoadFields still runs.
        /// </summary>
        public Asm_MtDm_Team(GARRERIAMain ftsmain, bool is_empty, bool no_dm) : base(ftsmain, "Asm_MtDm_Team", no_dm)
        {
            IsCheckId = true;
            if (!is_empty)
            {
                LoadData();
            }
            LoadFields();
        } 
 
        public Asm_MtDm_Team(GARRERIAMain ftsmain, bool is_empty)
            : base(ftsmain, "Asm_MtDm_Team")
        {            
            IsCheckId = true;
            if (!is_empty)
            {
                LoadData();
            }
            LoadFields();
        }
        #endregion

        #region Khai báo các danh mục phụ trợ
        public override void LoadFields()
        {
            // Department_no is also the key column that LoadOtherDm passes for the team lookup
            // table.
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Department_no", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Department_name", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Department_Type", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Note", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Head_no", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Assets_no", DbType.String, false)); 
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Assets_Type", DbType.String, false)); 
        }

        public override void LoadOtherDm()
        {
            // With NoDanhmuc true nothing is added, so code that needs these lookups must
            // construct the object with no_dm false.
            if (!NoDanhmuc)
            {
                // A table is loaded only when the DataSet has none of that name yet, so repeated
                // calls do not load it twice. The returned DataTable is not used further.
                if (DataSet.Tables.IndexOf("Asm_MtDm_Team") < 0)
                {
                    DataTable dtImportOrder = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Asm_MtDm_Team", "Department_no", "Department_name");
                }
                // The second lookup uses type_no as the key column and type_name as its paired
                // column.
                if (DataSet.Tables.IndexOf("Asm_MtDm_Material_type") < 0)
                {
                    DataTable dtImportOrder = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Asm_MtDm_Material_type", "type_no", "type_name");
                } 
            }
        }
        #endregion
    }

}
