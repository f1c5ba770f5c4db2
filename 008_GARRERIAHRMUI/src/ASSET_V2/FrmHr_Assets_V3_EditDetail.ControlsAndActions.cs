/*
 * Binds the asset edit form's combo boxes to their lookup sources and routes its action buttons to
 * record operations. SetControls fills most combos from tables in DataObject.DataSet and two from
 * lists returned by helper calls, passing each the same lock flag. HandleActionClick picks the
 * operation from the clicked control's Name, and UpdateRecord sets the dialog result once a save
 * returns. Dispose releases ComponentContainer before the base class cleans up.
 */
using System;
using System.Windows.Forms;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Controls;
using GARRERIA.ShareBusiness.HR;
using GARRERIA.HRMBusiness.HR;
using System.Data;

namespace GARRERIA.HRMUI.ASSET_V2
{
    public partial class FrmHr_Assets_V3_EditDetail : FrmDataEditDetail_Layout
    {        
        public override void SetControls()
        {
            // Every combo gets Is_Lock_Code == 1 as its last argument, so one value sets the lock
            // for all of them together. The DataSet-based calls pass a column name, the source
            // table name in DataObject.DataSet, and the key column, with ComboComType.NameOnly.
            this.ComboField02.Set(GARRERIAMain, MyUtils.AssignValue(Asset_Group.column.Asset_Group_Code), 
                DataObject.DataSet, MyUtils.AssignValue(Asset_Code.table.Asset_Code), 
                MyUtils.AssignValue(Asset_Code.column.Asset_Code), ComboComType.NameOnly, Is_Lock_Code == 1);
            this.ComboField01.Set(GARRERIAMain, MyUtils.AssignValue(Asset_Structure.column.Asset_Structure_Code), 
                DataObject.DataSet, MyUtils.AssignValue(Asset_Structure.table.Asset_Structure), 
                MyUtils.AssignValue(Asset_Structure.column.Asset_Structure_Code), ComboComType.NameOnly, Is_Lock_Code == 1);
            // These two combos take their items from the Get_ helper calls instead of from a
            // DataSet table.
            this.ComboField04.Set(Asset_Convert_Id.Get_Asset_Convert_Id(GARRERIAMain), Is_Lock_Code == 1);
            this.ComboField07.Set(Asset_Card_Status.Get_Asset_Card_Status(GARRERIAMain), Is_Lock_Code == 1);
            this.ComboField03.Set(GARRERIAMain, MyUtils.AssignValue(Sys_Branch.column.Sys_Branch_Code),
               DataObject.DataSet, MyUtils.AssignValue(Sys_Branch.table.Sys_Branch), MyUtils.AssignValue(Sys_Branch.column.Sys_Branch_Code), ComboComType.NameOnly, Is_Lock_Code == 1);
            this.ComboField06.Set(GARRERIAMain, MyUtils.AssignValue(Sys_Department.column.Sys_Department_Code),
               DataObject.DataSet, MyUtils.AssignValue(Sys_Department.table.Sys_Department), MyUtils.AssignValue(Sys_Department.column.Sys_Department_Code), ComboComType.NameOnly, Is_Lock_Code == 1);
            this.ComboField05.Set(GARRERIAMain, MyUtils.AssignValue(Sys_Section.column.Sys_Section_Code),
               DataObject.DataSet, MyUtils.AssignValue(Sys_Section.table.Sys_Section), MyUtils.AssignValue(Sys_Section.column.Sys_Section_Code), ComboComType.NameOnly, Is_Lock_Code == 1);
            // ComboField11 and ComboField09 read from the same Sys_User table and key column, and
            // ComboField10 and ComboField08 both read from Sys_Account.
            this.ComboField11.Set(GARRERIAMain, MyUtils.AssignValue(Sys_User.column.Sys_User_Code),
               DataObject.DataSet, MyUtils.AssignValue(Sys_User.table.Sys_User), MyUtils.AssignValue(Sys_User.column.Sys_User_Code), ComboComType.NameOnly, Is_Lock_Code == 1);
            this.ComboField10.Set(GARRERIAMain, MyUtils.AssignValue(Sys_Account.column.Sys_Account_Code),
              DataObject.DataSet, MyUtils.AssignValue(Sys_Account.table.Sys_Account), MyUtils.AssignValue(Sys_Account.column.Sys_Account_Code), ComboComType.NameOnly, Is_Lock_Code == 1);
            this.ComboField09.Set(GARRERIAMain, MyUtils.AssignValue(Sys_User.column.Sys_User_Code),
               DataObject.DataSet, MyUtils.AssignValue(Sys_User.table.Sys_User), MyUtils.AssignValue(Sys_User.column.Sys_User_Code), ComboComType.NameOnly, Is_Lock_Code == 1);
            this.ComboField08.Set(GARRERIAMain, MyUtils.AssignValue(Sys_Account.column.Sys_Account_Code),
              DataObject.DataSet, MyUtils.AssignValue(Sys_Account.table.Sys_Account), MyUtils.AssignValue(Sys_Account.column.Sys_Account_Code), ComboComType.NameOnly, Is_Lock_Code == 1);
        }

        private void HandleActionClick(object sender, EventArgs e)
        {
            // GARRERIAException is caught before Exception so that it also reaches OnError. Any
            // other failure is only passed to the exception manager.
            try
            {
                // The cast to Control throws if the sender is not a Control, and the catch below
                // handles that exception. A Name that matches none of the Cast_Name values falls
                // through and does nothing.
                String Name = ((Control)sender).Name;
                if (Name == Cast_Name.Commit)
                {
                    UpdateRecord();
                }
                else if (Name == Cast_Name.Delete)
                {
                    // The delete runs before the move to the next record. If DeleteRecord throws,
                    // NextRecord is skipped and the exception goes straight to the catch blocks.
                    DeleteRecord();
                    NextRecord();
                }
                else if (Name == Cast_Name.New)
                {
                    NewRecord();
                }
                else if (Name == Cast_Name.Previous)
                {
                    PreviousRecord();
                }
                else if (Name == Cast_Name.Next)
                {
                    NextRecord();
                }
            }
            catch (GARRERIAException ex) { GARRERIAMain.ExceptionManager.ProcessException(ex); OnError(ex); }
            catch (Exception ex) { GARRERIAMain.ExceptionManager.ProcessException(ex); }
        }


        public override void UpdateRecord()
        {
            base.UpdateRecord();
            // Result_close is set to OK only after base.UpdateRecord returns normally. If the save
            // throws, the result keeps its earlier value.
            Result_close = DialogResult.OK;
        }

        /// <summary>
        /// LoadLayout and SaveLayout only call the base versions and add no behaviour of their own.
        /// </summary>
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
        }
        public override void SaveLayout(GARRERIAMain ftsmain)
        {
            base.SaveLayout(ftsmain);
        }
        protected override void Dispose(bool disposing)
        {
            // When disposing is true, the managed components in ComponentContainer are disposed;
            // the null check covers a container that was never created. base.Dispose runs whatever
            // the value of disposing.
            if (disposing)
            {
                if (ComponentContainer != null)
                {
                    ComponentContainer.Dispose();
                }              
            }
            base.Dispose(disposing);
        }
    }
}
