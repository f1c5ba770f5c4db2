/*
 * Sets up the recruitment detail grid on the edit form. It builds the grid from the recruitment
 * manager's DataSet and its detail DataTable, then gives each detail field an editor type one at a
 * time, and finally binds the data. Combo columns read their option lists from other tables of the
 * same DataSet by name, except one, whose list is built from the form's main context. Columns can
 * only be configured after the grid exists, and binding comes last.
 */
using System;
using System.Linq;
using System.Web;
using System.Data;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Classes;
using GARRERIA.HRMBusiness.Recruitment;
using GARRERIA.ShareBusiness.HR;
using GARRERIA.Base.Controls;
using Resources;

namespace GARRERIA.HRMUI.Recruitment
{
    public partial class FrmHr_Recruitment_New_EditDetail : GARRERIA.Base.Forms.FrmBase2_Layout
    {
        /// <summary>
        /// Runs in one fixed sequence: create the grid, configure the columns, bind. Each column
        /// call passes the metadata that GetFieldInfo returns for a named field of the detail
        /// table. Showing another field means adding a matching Set call here, before the bind.
        /// </summary>
        public override void BindGrid()
        {
            // CreateGrid receives the whole DataSet along with the detail table and its name. The
            // grid is tied to the detail table, while the combo columns below can still draw from
            // sibling tables of the same DataSet.
            base.Grid.CreateGrid(mHr_Recruitment_New_Manager.DataSet, mHr_Recruitment_New_Manager.Hr_Recruitment_New_Detail.DataTable, mHr_Recruitment_New_Manager.Hr_Recruitment_New_Detail.TableName);
            // Every text column with a literal field name passes false for both flags. Only the
            // two text columns whose names come from StringTable compute their flags instead.
            this.grid.SetTextColumn(mHr_Recruitment_New_Manager.Hr_Recruitment_New_Detail.GetFieldInfo("NoticeNumber"), false, false);
	        this.grid.SetTextColumn(mHr_Recruitment_New_Manager.Hr_Recruitment_New_Detail.GetFieldInfo("NoticeName"), false, false);
	        // NationCode and ForeignCode are the only lookup text columns in this grid, and each
	        // takes a single false flag.
	        this.grid.SetLookupTextColumn(mHr_Recruitment_New_Manager.Hr_Recruitment_New_Detail.GetFieldInfo("NationCode"), false);
	        this.grid.SetTextColumn(mHr_Recruitment_New_Manager.Hr_Recruitment_New_Detail.GetFieldInfo("Last_Name"), false, false);
	        this.grid.SetLookupTextColumn(mHr_Recruitment_New_Manager.Hr_Recruitment_New_Detail.GetFieldInfo("ForeignCode"), false);
	        this.grid.SetTextColumn(mHr_Recruitment_New_Manager.Hr_Recruitment_New_Detail.GetFieldInfo("Nickname"), false, false);
	        // Nationality options come from the DataSet table TaxSchSY, with Value_Type as the
	        // stored value and the Nationality column as the display. All three table-based combos
	        // pass NameOnly and false the same way.
	        this.grid.SetComboMultiColumn(mHr_Recruitment_New_Manager.Hr_Recruitment_New_Detail.GetFieldInfo("Nationality"), mHr_Recruitment_New_Manager.DataSet.Tables["TaxSchSY"], "Value_Type", "Nationality", ComboComType.NameOnly, false);
	        this.grid.SetNumberColumn(mHr_Recruitment_New_Manager.Hr_Recruitment_New_Detail.GetFieldInfo("Birth_Age"), 0);
	        this.grid.SetDateColumn(mHr_Recruitment_New_Manager.Hr_Recruitment_New_Detail.GetFieldInfo("BithDay"), "", "");
	        // Sex is the only combo built from a list rather than a DataSet table. Hr_Employee_Sex
	        // produces that list using the form's GARRERIAMain.
	        this.grid.SetComboMultiColumn(mHr_Recruitment_New_Manager.Hr_Recruitment_New_Detail.GetFieldInfo("Sex"), Hr_Employee_Sex.GetEmployeeSexList(this.GARRERIAMain));
	        this.grid.SetComboMultiColumn(mHr_Recruitment_New_Manager.Hr_Recruitment_New_Detail.GetFieldInfo("MaritalStatus"), mHr_Recruitment_New_Manager.DataSet.Tables["PayTypeSY"], "Value_Type", "Type_Name", ComboComType.NameOnly, false);
	        this.grid.SetTextColumn(mHr_Recruitment_New_Manager.Hr_Recruitment_New_Detail.GetFieldInfo("BillingCompanypart"), false, false);
	        this.grid.SetTextColumn(mHr_Recruitment_New_Manager.Hr_Recruitment_New_Detail.GetFieldInfo("PlaceOfBirth"), false, false);
	        this.grid.SetTextColumn(mHr_Recruitment_New_Manager.Hr_Recruitment_New_Detail.GetFieldInfo("Title"), false, false);
	        this.grid.SetTextColumn(mHr_Recruitment_New_Manager.Hr_Recruitment_New_Detail.GetFieldInfo("JobTitle"), false, false);
	        this.grid.SetTextColumn(mHr_Recruitment_New_Manager.Hr_Recruitment_New_Detail.GetFieldInfo("Appearance"), false, false);
	        this.grid.SetTextColumn(mHr_Recruitment_New_Manager.Hr_Recruitment_New_Detail.GetFieldInfo("Association_Address"), false, false);
	        this.grid.SetTextColumn(mHr_Recruitment_New_Manager.Hr_Recruitment_New_Detail.GetFieldInfo("Sub_Address"), false, false);
	        // Here the field name is read from StringTable by index. Both flags are computed by
	        // testing IntConstants values against zero, so this column and the next follow
	        // whatever those tables hold at run time.
	        this.grid.SetTextColumn(mHr_Recruitment_New_Manager.Hr_Recruitment_New_Detail.GetFieldInfo(StringTable.Get(4020)), IntConstants.Get(361844) != 0, IntConstants.Get(361848) != 0);
	        this.grid.SetTextColumn(mHr_Recruitment_New_Manager.Hr_Recruitment_New_Detail.GetFieldInfo(StringTable.Get(4053)), IntConstants.Get(361852) != 0, IntConstants.Get(361856) != 0);
	        this.grid.SetNumberColumn(mHr_Recruitment_New_Manager.Hr_Recruitment_New_Detail.GetFieldInfo("Year_Work"), 0);
	        this.grid.SetNumberColumn(mHr_Recruitment_New_Manager.Hr_Recruitment_New_Detail.GetFieldInfo("Amount_Salary"), 0);
	        this.grid.SetNumberColumn(mHr_Recruitment_New_Manager.Hr_Recruitment_New_Detail.GetFieldInfo("Year_Work_PPC"), 0);
	        this.grid.SetNumberColumn(mHr_Recruitment_New_Manager.Hr_Recruitment_New_Detail.GetFieldInfo("Amount_Salary_PPC"), 0);
	        // Unlike the other number columns, which pass a literal 0, this one gets its field
	        // name from StringTable and its second argument from IntConstants.
	        this.grid.SetNumberColumn(mHr_Recruitment_New_Manager.Hr_Recruitment_New_Detail.GetFieldInfo(StringTable.Get(4226)), IntConstants.Get(361876));
	        this.grid.SetCheckColumn(mHr_Recruitment_New_Manager.Hr_Recruitment_New_Detail.GetFieldInfo("Work_Internal"));
	        this.grid.SetCheckColumn(mHr_Recruitment_New_Manager.Hr_Recruitment_New_Detail.GetFieldInfo("Work_GALDAVO"));
	        this.grid.SetCheckColumn(mHr_Recruitment_New_Manager.Hr_Recruitment_New_Detail.GetFieldInfo("Work_Outside"));
	        this.grid.SetCheckColumn(mHr_Recruitment_New_Manager.Hr_Recruitment_New_Detail.GetFieldInfo("Work_GARRERIA_Shared_Services"));
	        this.grid.SetCheckColumn(mHr_Recruitment_New_Manager.Hr_Recruitment_New_Detail.GetFieldInfo("Work_Overseas"));
	        this.grid.SetDateColumn(mHr_Recruitment_New_Manager.Hr_Recruitment_New_Detail.GetFieldInfo("Date"), "", "");
	        this.grid.SetDateColumn(mHr_Recruitment_New_Manager.Hr_Recruitment_New_Detail.GetFieldInfo("Interview_Date"), "", "");
	        this.grid.SetDateColumn(mHr_Recruitment_New_Manager.Hr_Recruitment_New_Detail.GetFieldInfo("UserDate3"), "", "");
	        this.grid.SetDateColumn(mHr_Recruitment_New_Manager.Hr_Recruitment_New_Detail.GetFieldInfo("DateToWork"), "", "");
	        // This date column also gets its field name from StringTable. Like every other date
	        // column, it passes two empty strings.
	        this.grid.SetDateColumn(mHr_Recruitment_New_Manager.Hr_Recruitment_New_Detail.GetFieldInfo(StringTable.Get(4558)), "", "");
	        this.grid.SetTextColumn(mHr_Recruitment_New_Manager.Hr_Recruitment_New_Detail.GetFieldInfo("Created_By"), false, false);
	        this.grid.SetTextColumn(mHr_Recruitment_New_Manager.Hr_Recruitment_New_Detail.GetFieldInfo("Updated_By"), false, false);
	        this.grid.SetDateColumn(mHr_Recruitment_New_Manager.Hr_Recruitment_New_Detail.GetFieldInfo("Created_At"), "", "");
	        this.grid.SetDateColumn(mHr_Recruitment_New_Manager.Hr_Recruitment_New_Detail.GetFieldInfo("Updated_At"), "", "");
	        this.grid.SetTextColumn(mHr_Recruitment_New_Manager.Hr_Recruitment_New_Detail.GetFieldInfo("Created_In"), false, false);
	        this.grid.SetTextColumn(mHr_Recruitment_New_Manager.Hr_Recruitment_New_Detail.GetFieldInfo("Updated_In"), false, false);
	        this.grid.SetCheckColumn(mHr_Recruitment_New_Manager.Hr_Recruitment_New_Detail.GetFieldInfo("IsDelete"));
	        // SaleChannel differs from the other table-based combos: it reads from
	        // DataDefinitionDetail and stores Value_Number instead of Value_Type.
	        this.grid.SetComboMultiColumn(mHr_Recruitment_New_Manager.Hr_Recruitment_New_Detail.GetFieldInfo("SaleChannel"), mHr_Recruitment_New_Manager.DataSet.Tables["DataDefinitionDetail"],"Value_Number","SaleChannel",ComboComType.NameOnly,false);
        	// Binding runs only after every column above has been configured, so the data loads
        	// into columns that already have their editor types.
        	base.Grid.BindData();
}

}

}
