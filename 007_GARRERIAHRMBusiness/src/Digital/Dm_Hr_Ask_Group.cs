/*
 * Describes a record kind tied to DigitalObject.DmHrAskGroup on top of ObjectBase. The
 * constructors decide whether rows are loaded and whether the base receives nodanhmuc, and
 * LoadFields declares the five columns the base works with.
 */
using System;
using System.Data;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
namespace GARRERIA.HRMBusiness.Digital
{
    public class Dm_Hr_Ask_Group : ObjectBase
    {
        public Dm_Hr_Ask_Group(GARRERIAMain ftsmain) : base(ftsmain, DigitalObject.DmHrAskGroup)
        {
            LoadFields();
            LoadData();
        }

        /// <summary>
        /// With isEmpty true, only the field list is built; otherwise LoadData runs before
        /// LoadFields, the reverse of the one-argument constructor.
        /// </summary>
        public Dm_Hr_Ask_Group(GARRERIAMain ftsmain, bool isEmpty) : base(ftsmain, DigitalObject.DmHrAskGroup)
        {
            if (!isEmpty)
            {
                LoadData();
            }
            LoadFields();
        }

        /// <summary>
        /// Takes nodanhmuc before isEmpty, the reverse of the matching Dm_Hr_Ask_Level constructor,
        /// so positional callers must keep this order.
        /// </summary>
        public Dm_Hr_Ask_Group(GARRERIAMain ftsmain, bool nodanhmuc, bool isEmpty) : base(ftsmain, DigitalObject.DmHrAskGroup, nodanhmuc)
        {
            if (!isEmpty)
            {
                LoadData();
            }
            LoadFields();
        }
        #region Implements
        public override void LoadFields()
        {
            // A new list is assigned on every call, so calling again replaces the fields rather
            // than appending; CodeErp is the only field passed false as the last flag.
            base.FieldCollection = new System.Collections.Generic.List<FieldInfo>();
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, FieldObject.CodeErp, DbType.String, false));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, FieldObject.GroupName, DbType.String, true));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, FieldObject.Description, DbType.String, true));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, FieldObject.CreateBy, DbType.Int32, true));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, FieldObject.UpdateBy, DbType.Int32, true));
        }
        #endregion
    }
}
