/*
 * Wraps the dm_Vehicle_Brand table through ObjectBase, describing its Code, Name, Description and
 * LastUpdate columns and tying the object to the CRUD_DM_VEHICLE_BRAND function code.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Data;
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;
using System;
using System.Collections.Generic;
using System.Data;

namespace GARRERIA.HRMBusiness.ASM
{
    /// <summary>
    /// Chứa phương thức tương tác với bảng dm_Vehicle_Brand
    /// </summary>
    public class DmVehicle_Brand : ObjectBase
    {
        #region Constructors
        public DmVehicle_Brand(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "dm_Vehicle_Brand")
        {
            // Passing isempty as true skips LoadData and leaves the object without rows; in either
            // case any rows are read before LoadFields builds the field list.
            if (!isempty)
            {
                LoadData();
            }
            this.LoadFields();
        }
        #endregion

        #region LoadFields
        public override void LoadFields()
        {
            // A new list is created on each call, so calling LoadFields again replaces the field
            // set rather than adding to it.
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Code", DbType.String, "" != string.Empty));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Name", DbType.String, "" != string.Empty));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Description", DbType.String, "" != string.Empty));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "LastUpdate", DbType.DateTime, "" != string.Empty));
        }
        #endregion

        #region Function
        public override void SetRole()
        {
            this.mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_DM_VEHICLE_BRAND;
        }
        #endregion
    }
}
