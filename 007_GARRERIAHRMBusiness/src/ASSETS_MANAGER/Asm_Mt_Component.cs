/*
 * Describes the Asm_Mt_Component table, whose rows carry Date, Note, Id, EmployeeNo, component_id,
 * WinFormID and Assets_no. It also pulls in employee and component lookups. Unlike the other three
 * classes, these constructors do not set IsCheckId, and the three-argument overload takes no_dm
 * before is_empty. Each constructor reads rows unless told to stay empty, then builds the field
 * list. LoadOtherDm adds Fptbl_Employee and Md_Component to the DataSet when NoDanhmuc is false.
 */
using GARRERIA.Base;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System.Collections.Generic;
using System.Data;

namespace GARRERIA.HRMBusiness.ASSETS_MANAGER
{
    public class Asm_Mt_Component : ObjectBase
    {
        public Asm_Mt_Component(GARRERIAMain ftsmain) : base(ftsmain, "Asm_Mt_Component")
        {
            LoadData();
            LoadFields();
        }

        /// <summary>
        /// The argument order is no_dm then is_empty. A call written for Asm_MtDm_Team's (is_empty,
        /// no_dm) overload would swap the two meanings here.
        /// </summary>
        public Asm_Mt_Component(GARRERIAMain ftsmain, bool no_dm, bool is_empty) : base(ftsmain, "Asm_Mt_Component", no_dm)
        {
            if (!is_empty)
            {
                LoadData();
            }
            LoadFields();
        }

        public Asm_Mt_Component(GARRERIAMain ftsmain, bool is_empty) : base(ftsmain, "Asm_Mt_Component")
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
            // Date is registered as DbType.String, so this field list treats its value as text.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Date", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Note", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Id", DbType.Int64, false));
            // EmployeeNo has the same name as the key column passed for the Fptbl_Employee lookup
            // in LoadOtherDm.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EmployeeNo", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "component_id", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "WinFormID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Assets_no", DbType.String, false));
        }

        public override void LoadOtherDm()
        {
            if (!NoDanhmuc)
            {
                // Tables already in the DataSet are left untouched. Md_Component is loaded with Id
                // as key and Name as its paired column.
                if (DataSet.Tables.IndexOf("Fptbl_Employee") < 0)
                {
                    DataTable dtImportOrder = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Fptbl_Employee", "EmployeeNo", "Name");
                }
                if (DataSet.Tables.IndexOf("Md_Component") < 0)
                {
                    DataTable dtImportOrder = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Md_Component", "Id", "Name");
                }
            }
        }
    }

}
