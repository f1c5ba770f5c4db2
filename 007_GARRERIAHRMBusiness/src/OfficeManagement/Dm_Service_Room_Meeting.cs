/*
 * Handles the meeting-service data object. Its constructors bind it to the
 * "Dm_Service_Room_Meeting" table through ObjectBase, optionally load its rows, and then register
 * its field metadata. LoadFields declares the ten columns with their DbType, and AddNew stamps
 * every new row with a fresh Guid Id.
 */
using System;
using System.Collections.Generic;
using GARRERIA.Base.Classes;
using System.Data;
using GARRERIA.Base.Systems;

namespace GARRERIA.HRMBusiness.OfficeManagement
{
    public class Dm_Service_Room_Meeting : ObjectBase
    {
        /// <summary>
        /// Load dữ liệu mặc định
        /// </summary>
        /// <param name="ftsmain"></param>
        public Dm_Service_Room_Meeting(GARRERIAMain ftsmain)
            : base(ftsmain, "Dm_Service_Room_Meeting")
        {
            // This overload and the isempty overload set IsCheckId before any data is loaded; the
            // three-argument overload does not.
            this.IsCheckId = true;
            this.LoadData();
            this.LoadFields();
        }

        /// <summary>
        /// Load dữ liệu
        /// </summary>
        /// <param name="ftsmain"></param>
        /// <param name="isempty"></param>
        public Dm_Service_Room_Meeting(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "Dm_Service_Room_Meeting")
        {
            this.IsCheckId = true;
            if (!isempty)
            {
                this.LoadData();
            }
            this.LoadFields();
        }

        public Dm_Service_Room_Meeting(GARRERIAMain ftsmain, bool isempty, bool nodanhmuc)
            : base(ftsmain, "Dm_Service_Room_Meeting", nodanhmuc)
        {
            // IsCheckId is not set here, so it keeps whatever ObjectBase leaves, and nodanhmuc is
            // passed on to the base constructor.
            if (!isempty)
            {
                this.LoadData();
            }
            // LoadFields runs even when isempty skips LoadData, so an empty instance still has its
            // field list.
            this.LoadFields();
        }

        public override void LoadFields()
        {
            // A new list replaces any earlier one, so calling LoadFields again does not duplicate
            // entries.
            this.FieldCollection = new List<FieldInfo>();

            // Each entry is looked up by table and column name. The last argument is true for
            // every String column and false for every Guid column here.
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Id", DbType.Guid, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Id_Meeting", DbType.Guid, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Name_Service", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Name_Service_Other", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Count_Other", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Unit_Other", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Description", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Id_Tbl_Service_Room_Meeting_Invite_Person", DbType.Guid, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Id_Tbl_Service_Room_Meeting_Attachment", DbType.Guid, false)); 
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Id_DM", DbType.Guid, false));
        }

        public override DataRow AddNew()
        {
            DataRow newRow = base.AddNew();
            // Any Id the base set is overwritten with a new Guid. EndEdit then commits the pending
            // edit on the row before it is returned.
            newRow["Id"] = Guid.NewGuid();
            newRow.EndEdit();
            return newRow;
        }
    }
}
