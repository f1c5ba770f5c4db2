/*
 * Shows organization records as an editable tree and ties them to their list and detail forms.
 * LoadData creates the organization data object, and BindTree reads its table, DataSet and field
 * info to set up text, number, check and combo columns before binding. The constructor that takes
 * the main window also hides the footer text and loads the layout, where the code column is
 * locked. After a record update, a localized success message is shown.
 */
using System;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Utilities;

namespace GARRERIA.Base.Business
{
	public class FrmDm_Hr_Organization_EditList : FrmDataTreeEditList
	{
		private System.ComponentModel.IContainer components;

		public FrmDm_Hr_Organization_EditList()
		{
			InitializeComponent();
		}
		public FrmDm_Hr_Organization_EditList(GARRERIAMain ftsmain):base(ftsmain)
		{
			InitializeComponent();
			ShowTextFooter = false;
			LoadLayout();
		}
		#region Load FrmDictionaryList
		public override void LoadData()
		{
			// Replaces DataObject on each call; BindTree reads DataObject, so it relies on this
			// having run first.
			DataObject = new Dm_HR_Organization(GARRERIAMain);
		}

		public override void BindTree()
		{
			Tree.CreateTreeList(DataObject.DataTable, "ORGANIZATIONCODE", "ORGANIZATIONNAME");
			Tree.SetTextColumn(DataObject.GetFieldInfo("ORGANIZATIONCODE"), true);
			Tree.SetTextColumn(DataObject.GetFieldInfo("ORGANIZATIONCODE"), true);
			Tree.SetTextColumn(DataObject.GetFieldInfo("ORGANIZATIONNAME"), true);
			Tree.SetTextColumn(DataObject.GetFieldInfo("PHONENUMBER"), true);
			Tree.SetTextColumn(DataObject.GetFieldInfo("FAXNUMBER"), true);
			Tree.SetTextColumn(DataObject.GetFieldInfo("EMAIL"), true);
			Tree.SetTextColumn(DataObject.GetFieldInfo("ADDRESS"), true);
			Tree.SetTextColumn(DataObject.GetFieldInfo("DIRECTORNAME"), true);
			Tree.SetTextColumn(DataObject.GetFieldInfo("TAXCODE"), true);
			Tree.SetTextColumn(DataObject.GetFieldInfo("BANKACCOUNT"), true);
			Tree.SetTextColumn(DataObject.GetFieldInfo("BANKNAME"), true);
			// PARENTID and PROVINCEID use combos filled from the Hr_Organization and DM_PROVINCE
			// tables of the same DataSet, shown by name only.
			Tree.SetComboMultiColumn(DataObject.GetFieldInfo("PARENTID"), DataObject.DataSet.Tables["Hr_Organization"],
                "ORGANIZATIONNAME", "ORGANIZATIONCODE", ComboComType.NameOnly, true);
			Tree.SetComboMultiColumn(DataObject.GetFieldInfo("PROVINCEID"), DataObject.DataSet.Tables["DM_PROVINCE"],
                "FULLNAME", "PROVINCEID", ComboComType.NameOnly, true);
			Tree.SetTextColumn(DataObject.GetFieldInfo("SORTORDER"), false);
			Tree.SetComboMultiColumn(DataObject.GetFieldInfo("ORGANIZATIONTYPEID"), Hr_Organization_Type.GetOrganizationTypeList(GARRERIAMain)); ;
			Tree.SetNumberColumn(DataObject.GetFieldInfo("EMPLOYEECOUNT"), 0);
			Tree.SetCheckColumn(DataObject.GetFieldInfo("ISACTIVE"));
            Tree.BindData();
		}
		public override void LoadLayout(GARRERIAMain ftsmain)
		{
			base.LoadLayout(ftsmain);
			// Set after base.LoadLayout has applied the layout, so organization codes cannot be
			// edited in the tree.
			Tree.Columns["ORGANIZATIONCODE"].OptionsColumn.AllowEdit = false;
		}
		#endregion
		#region UpdateRecord
		public override void UpdateRecord()
		{
			base.UpdateRecord();
			// Shown only if base.UpdateRecord returns normally; an exception there skips the
			// message.
			GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.MsgManager.Localize("INFO_UPDATE_SYSTEM_SUCCESSFUL"));
		}
		#endregion
		#region OpenForm
		/// <summary>
		/// Both lookups ignore tablename and return the organization form types for any table.
		/// </summary>
		public override Type GetFrmDicList(string tablename)
		{
			return typeof(FrmDm_Hr_Organization_List);
		}
		public override Type GetFrmDicEditDetail(string tablename)
		{
			return typeof(FrmDm_Hr_Organization_EditDetail);
		}
		#endregion

		protected override void Dispose(bool disposing)
		{
			// components is released only on explicit disposal, not from a finalizer.
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Text = "FrmDm_Hr_Organization_EditList";
			this.Name = "FrmDm_Hr_Organization_EditList";
		}
	}
}
