/*
 * Wraps dm_Vehicle_Model through ObjectBase, whose rows carry an Int32 BrandID next to code, name,
 * description and update time, and can place the brand table in the same DataSet. The constructor
 * reads model rows unless isempty is set, then runs LoadOtherDm, then builds the field list. The
 * nodanhmuc flag goes to the base constructor and, read back as NoDanhmuc, turns the brand load
 * off.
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
    /// Chứa phương thức tương tác với bảng dm_Vehicle_Model
    /// </summary>
    public class DmVehicle_Model : ObjectBase
    {
        #region Constructors
        public DmVehicle_Model(GARRERIAMain ftsmain, bool isempty, bool nodanhmuc)
            : base(ftsmain, "dm_Vehicle_Model", nodanhmuc)
        {
            if (!isempty)
            {
                LoadData();
            }
            LoadOtherDm();
            this.LoadFields();
        }
        #endregion

        #region LoadFields
        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "BrandID", DbType.Int32, "" != string.Empty));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Code", DbType.String, "" != string.Empty));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Name", DbType.String, "" != string.Empty));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Description", DbType.String, "" != string.Empty));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "LastUpdate", DbType.DateTime, "" != string.Empty));
        }
        #endregion

        #region Load other dm
        public override void LoadOtherDm()
        {
            // Brand rows are read only when NoDanhmuc is false and IndexOf for dm_Vehicle_Brand is
            // below Constant.Number_0; IndexOf gives -1 when the DataSet has no table of that
            // name.
            if (!NoDanhmuc)
            {
                if (DataSet.Tables.IndexOf("dm_Vehicle_Brand") < Constant.Number_0)
                {
                    DataTable dtTemp = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "dm_Vehicle_Brand", Constant.Name, Constant.Code);
                }
            }
        }
        #endregion
        #region Function
        public override void SetRole()
        {
            this.mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_DM_VEHICLE_MODEL;
        }
        #endregion
    }
}
