/*
 * Describes a record kind tied to DigitalObject.DmHrAskLevel on ObjectBase, declaring eight
 * columns in LoadFields. Through LoadOtherDm it brings the DmHrAskGroup table into the same
 * DataSet as a related list. The constructors choose whether rows load and whether the base
 * receives nodanhmuc; LoadOtherDm acts only when NoDanhmuc is false.
 */
using System.Data;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
namespace GARRERIA.HRMBusiness.Digital
{
    public class Dm_Hr_Ask_Level : ObjectBase
    {
        public Dm_Hr_Ask_Level(GARRERIAMain ftsmain) : base(ftsmain, DigitalObject.DmHrAskLevel)
        {
            LoadFields();
            LoadData();
        }
        public Dm_Hr_Ask_Level(GARRERIAMain ftsmain, bool isEmpty) : base(ftsmain, DigitalObject.DmHrAskLevel)
        {
            if (!isEmpty)
            {
                LoadData();
            }
            LoadFields();
        }

        /// <summary>
        /// Unlike Dm_Hr_Ask_Group, isEmpty comes before nodanhmuc here; with isEmpty false,
        /// LoadData runs before the field list exists.
        /// </summary>
        public Dm_Hr_Ask_Level(GARRERIAMain ftsmain, bool isEmpty, bool nodanhmuc) : base(ftsmain, DigitalObject.DmHrAskLevel, nodanhmuc)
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
            // Replaced on every call; IsNdv is the only Boolean field and the only one given false
            // as the last flag.
            base.FieldCollection = new System.Collections.Generic.List<FieldInfo>();
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, FieldObject.IsNdv, DbType.Boolean, false));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, FieldObject.LevelId, DbType.Int32, true));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, FieldObject.LevelName, DbType.String, true));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, FieldObject.LevelDescription, DbType.String, true));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, FieldObject.LevelCode, DbType.String, true));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, FieldObject.LevelCodeERP, DbType.String, true));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, FieldObject.CreateBy, DbType.Int32, true));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, FieldObject.UpdateBy, DbType.Int32, true));
        }

        public override void LoadOtherDm()
        {
            if (!this.NoDanhmuc)
            {
                // The group table is loaded only when the DataSet lacks it, so repeated calls
                // don't load it twice; the load passes BusinessObject.DmHrGroupName and
                // HRMObject.AccessProcHrGroup to the table manager.
                if (this.DataSet.Tables.IndexOf(DigitalObject.DmHrAskGroup) < 0)
                {
                    DataTable dm_hr_ask_group = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, DigitalObject.DmHrAskGroup, BusinessObject.DmHrGroupName, HRMObject.AccessProcHrGroup);
                }
            }
        }
        #endregion
    }
}
