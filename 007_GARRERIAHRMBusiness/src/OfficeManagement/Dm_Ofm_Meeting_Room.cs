/*
 * Describes the seven columns of HRM_OFM_MEETING_ROOM, from OFFICE and ROOM through PARENT_ROOM
 * and NOTE, for the framework's base object. Unlike the guest card and room classes, it defines no
 * query of its own. The LoadData called by the first constructor, or by the second when isempty is
 * false, is therefore the inherited one. Field metadata is always built after it.
 */
namespace GARRERIA.HRMBusiness.OfficeManagement
{
    using GARRERIA.Base.Systems;
    using System;
    using System.Collections.Generic;
    using System.Data;

    public class Dm_Ofm_Meeting_Room : GARRERIA.Base.Classes.ObjectBase
    {
        public Dm_Ofm_Meeting_Room(GARRERIA.Base.Systems.GARRERIAMain ftsmain) : 
                base(ftsmain, "HRM_OFM_MEETING_ROOM")
        {
            this.LoadData();
            this.LoadFields();
        }

        public Dm_Ofm_Meeting_Room(GARRERIA.Base.Systems.GARRERIAMain ftsmain, bool isempty) : 
                base(ftsmain, "HRM_OFM_MEETING_ROOM")
        {
            if ((isempty == false))
            {
                this.LoadData();
            }
            this.LoadFields();
        }

        public override void LoadFields()
        {
            this.FieldCollection = new System.Collections.Generic.List<GARRERIA.Base.Systems.FieldInfo>();
            // The order of these Add calls sets the order of FieldCollection.
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "OFFICE", System.Data.DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ROOM", System.Data.DbType.Int32, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "CODE", System.Data.DbType.Int32, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "NAME", System.Data.DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TOTAL_SEAT", System.Data.DbType.Int32, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PARENT_ROOM", System.Data.DbType.Int32, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "NOTE", System.Data.DbType.String, false));
        }

        /// <summary>
        /// Overridden with no body, so calling it loads no related tables for meeting rooms.
        /// </summary>
        public override void LoadOtherDm()
        {
        }
    }
}
