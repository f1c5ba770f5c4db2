/*
 * Maps the meeting-room service group table onto the shared ObjectBase machinery. Each constructor
 * passes the table name to the base class, may load rows, and then rebuilds the column list the
 * base class uses.
 */
using System;
using System.Collections.Generic;
using System.Data;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;

namespace GARRERIA.HRMBusiness.OfficeManagement.ServiceMeetingRoom
{
    public class Dm_Group_Service_Room_Meeting : ObjectBase
    {
        #region Constructor

        /// <summary>
        /// Loads rows first and builds FieldCollection afterwards, so LoadData runs before any
        /// field metadata is set here.
        /// </summary>
        public Dm_Group_Service_Room_Meeting(GARRERIAMain ftsmain)
            : base(ftsmain, "Dm_Group_Service_Room_Meeting")
        {
            LoadData();
            LoadFields();
        }

        /// <summary>
        /// Passing true for isempty skips the row load but still builds the field list.
        /// </summary>
        public Dm_Group_Service_Room_Meeting(GARRERIAMain ftsmain, Boolean isempty)
            : base(ftsmain, "Dm_Group_Service_Room_Meeting")
        {
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }

        #endregion

        #region override function

        public override void LoadFields()
        {
            this.FieldCollection = new List<global::GARRERIA.Base.Systems.FieldInfo>();

            // GROUP_CODE and GROUP_NAME use the overload with an explicit string type and the
            // extra true flag; the other columns use the shorter overload.
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "GROUP_CODE", DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "GROUP_NAME", DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "REFERENCE_VALUE"));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "GROUP_NOTE"));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "UPDATE_BY"));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "UPDATE_TIME", DbType.DateTime));
        }
        #endregion
    }
}
