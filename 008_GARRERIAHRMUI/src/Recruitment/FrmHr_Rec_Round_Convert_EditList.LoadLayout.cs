/*
 * Adjusts the recruitment round-conversion edit list after the base layout has loaded, turning the
 * user's permission flags for "Hr_Rec_Round_ConvertId" under "tabAllPermission" into grid and
 * toolbar settings. Each listed grid column's editability follows the IsEdit flag, row
 * multi-selection with check boxes follows IsDelete, and the New, Import Excel and Copy buttons
 * follow IsCreate, IsImport and IsCopy. The top group panel follows IsSpecial. A flag counts as
 * granted only when it equals 1. As a last step a filter of "[ChcTranListCId] = 1" is placed on
 * the NameL1 column, so the view shows only rows whose ChcTranListCId field is 1.
 */
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.ShareBusiness;
using GARRERIA.Tools;

namespace GARRERIA.HRMUI.Recruitment
{
    public partial class FrmHr_Rec_Round_Convert_EditList : FrmDataEditList
    {

        /// <summary>
        /// Override of the form's layout hook. It uses the main application object only to pass it
        /// to the base implementation. It returns nothing; its whole effect is the state it leaves
        /// on grid, ToolBar and groupTop.
        /// </summary>
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            // Runs first, so every assignment that follows is made after the base layout work. For
            // any property the base also sets, the permission-based value assigned here is the one
            // left in place.
            base.LoadLayout(ftsmain);
            // Addline:Set Readonly column based on permission
            grid.ViewGrid.Columns["Code"].OptionsColumn.AllowEdit = GARRERIA.ShareBusiness.Authorize.GARRERIAFormAutho.GetPermission("Hr_Rec_Round_ConvertId", "tabAllPermission").IsEdit == 1;
            // Every column line applies the same test: AllowEdit becomes true only when IsEdit is
            // exactly 1. For example, IsEdit = 1 gives true and the cell can be edited. IsEdit =
            // 0, or any other number such as 2, gives false and makes the column read-only while
            // its values still show. The field name must match a column in grid.ViewGrid, because
            // the looked-up column is used directly.
            grid.ViewGrid.Columns["NameL2"].OptionsColumn.AllowEdit = GARRERIA.ShareBusiness.Authorize.GARRERIAFormAutho.GetPermission("Hr_Rec_Round_ConvertId", "tabAllPermission").IsEdit == 1;
            grid.ViewGrid.Columns["NameL3"].OptionsColumn.AllowEdit = GARRERIA.ShareBusiness.Authorize.GARRERIAFormAutho.GetPermission("Hr_Rec_Round_ConvertId", "tabAllPermission").IsEdit == 1;
            grid.ViewGrid.Columns["NameL4"].OptionsColumn.AllowEdit = GARRERIA.ShareBusiness.Authorize.GARRERIAFormAutho.GetPermission("Hr_Rec_Round_ConvertId", "tabAllPermission").IsEdit == 1;
            grid.ViewGrid.Columns["NameL5"].OptionsColumn.AllowEdit = GARRERIA.ShareBusiness.Authorize.GARRERIAFormAutho.GetPermission("Hr_Rec_Round_ConvertId", "tabAllPermission").IsEdit == 1;
            grid.ViewGrid.Columns["NameL6"].OptionsColumn.AllowEdit = GARRERIA.ShareBusiness.Authorize.GARRERIAFormAutho.GetPermission("Hr_Rec_Round_ConvertId", "tabAllPermission").IsEdit == 1;
            grid.ViewGrid.Columns["NameL7"].OptionsColumn.AllowEdit = GARRERIA.ShareBusiness.Authorize.GARRERIAFormAutho.GetPermission("Hr_Rec_Round_ConvertId", "tabAllPermission").IsEdit == 1;
            grid.ViewGrid.Columns["NameL8"].OptionsColumn.AllowEdit = GARRERIA.ShareBusiness.Authorize.GARRERIAFormAutho.GetPermission("Hr_Rec_Round_ConvertId", "tabAllPermission").IsEdit == 1;
            grid.ViewGrid.Columns["NameL9"].OptionsColumn.AllowEdit = GARRERIA.ShareBusiness.Authorize.GARRERIAFormAutho.GetPermission("Hr_Rec_Round_ConvertId", "tabAllPermission").IsEdit == 1;
            grid.ViewGrid.Columns["NameL10"].OptionsColumn.AllowEdit = GARRERIA.ShareBusiness.Authorize.GARRERIAFormAutho.GetPermission("Hr_Rec_Round_ConvertId", "tabAllPermission").IsEdit == 1;
            // NameL1 is set after NameL2 through NameL10. Each line only writes its own column's
            // AllowEdit, so the order of the column lines does not change the result.
            grid.ViewGrid.Columns["NameL1"].OptionsColumn.AllowEdit = GARRERIA.ShareBusiness.Authorize.GARRERIAFormAutho.GetPermission("Hr_Rec_Round_ConvertId", "tabAllPermission").IsEdit == 1;
            // From here the lines cover the reference fields whose names end in "_Id", mixed with
            // plain value fields. All of them read the same IsEdit flag rather than a separate
            // right per field.
            grid.ViewGrid.Columns["Hr_Pos_Type_Id"].OptionsColumn.AllowEdit = GARRERIA.ShareBusiness.Authorize.GARRERIAFormAutho.GetPermission("Hr_Rec_Round_ConvertId", "tabAllPermission").IsEdit == 1;
            grid.ViewGrid.Columns["Hr_Staff_Id"].OptionsColumn.AllowEdit = GARRERIA.ShareBusiness.Authorize.GARRERIAFormAutho.GetPermission("Hr_Rec_Round_ConvertId", "tabAllPermission").IsEdit == 1;
            grid.ViewGrid.Columns["Hr_Rec_Converts_Id"].OptionsColumn.AllowEdit = GARRERIA.ShareBusiness.Authorize.GARRERIAFormAutho.GetPermission("Hr_Rec_Round_ConvertId", "tabAllPermission").IsEdit == 1;
            grid.ViewGrid.Columns["Hr_Rec_Current_Position_Id"].OptionsColumn.AllowEdit = GARRERIA.ShareBusiness.Authorize.GARRERIAFormAutho.GetPermission("Hr_Rec_Round_ConvertId", "tabAllPermission").IsEdit == 1;
            // The organisational columns from Hr_Company_Id down to Hr_Job_Id follow the same
            // rule. No line checks a per-level permission; each one asks for the same IsEdit flag.
            grid.ViewGrid.Columns["Hr_Company_Id"].OptionsColumn.AllowEdit = GARRERIA.ShareBusiness.Authorize.GARRERIAFormAutho.GetPermission("Hr_Rec_Round_ConvertId", "tabAllPermission").IsEdit == 1;
            grid.ViewGrid.Columns["Hr_Group_Id"].OptionsColumn.AllowEdit = GARRERIA.ShareBusiness.Authorize.GARRERIAFormAutho.GetPermission("Hr_Rec_Round_ConvertId", "tabAllPermission").IsEdit == 1;
            grid.ViewGrid.Columns["Hr_Division_Id"].OptionsColumn.AllowEdit = GARRERIA.ShareBusiness.Authorize.GARRERIAFormAutho.GetPermission("Hr_Rec_Round_ConvertId", "tabAllPermission").IsEdit == 1;
            grid.ViewGrid.Columns["Hr_Department_Id"].OptionsColumn.AllowEdit = GARRERIA.ShareBusiness.Authorize.GARRERIAFormAutho.GetPermission("Hr_Rec_Round_ConvertId", "tabAllPermission").IsEdit == 1;
            grid.ViewGrid.Columns["Hr_Section_Id"].OptionsColumn.AllowEdit = GARRERIA.ShareBusiness.Authorize.GARRERIAFormAutho.GetPermission("Hr_Rec_Round_ConvertId", "tabAllPermission").IsEdit == 1;
            grid.ViewGrid.Columns["Hr_SubSection_Id"].OptionsColumn.AllowEdit = GARRERIA.ShareBusiness.Authorize.GARRERIAFormAutho.GetPermission("Hr_Rec_Round_ConvertId", "tabAllPermission").IsEdit == 1;
            grid.ViewGrid.Columns["Hr_Position_Id"].OptionsColumn.AllowEdit = GARRERIA.ShareBusiness.Authorize.GARRERIAFormAutho.GetPermission("Hr_Rec_Round_ConvertId", "tabAllPermission").IsEdit == 1;
            grid.ViewGrid.Columns["Hr_Level_Id"].OptionsColumn.AllowEdit = GARRERIA.ShareBusiness.Authorize.GARRERIAFormAutho.GetPermission("Hr_Rec_Round_ConvertId", "tabAllPermission").IsEdit == 1;
            grid.ViewGrid.Columns["Hr_Job_Id"].OptionsColumn.AllowEdit = GARRERIA.ShareBusiness.Authorize.GARRERIAFormAutho.GetPermission("Hr_Rec_Round_ConvertId", "tabAllPermission").IsEdit == 1;
            grid.ViewGrid.Columns["Fl_Prefix_Id"].OptionsColumn.AllowEdit = GARRERIA.ShareBusiness.Authorize.GARRERIAFormAutho.GetPermission("Hr_Rec_Round_ConvertId", "tabAllPermission").IsEdit == 1;
            // Is_Active is in the same list. When IsEdit is anything other than 1, a row's active
            // state cannot be changed from the grid either.
            grid.ViewGrid.Columns["Is_Active"].OptionsColumn.AllowEdit = GARRERIA.ShareBusiness.Authorize.GARRERIAFormAutho.GetPermission("Hr_Rec_Round_ConvertId", "tabAllPermission").IsEdit == 1;
            grid.ViewGrid.Columns["Hr_Style_Id"].OptionsColumn.AllowEdit = GARRERIA.ShareBusiness.Authorize.GARRERIAFormAutho.GetPermission("Hr_Rec_Round_ConvertId", "tabAllPermission").IsEdit == 1;
            grid.ViewGrid.Columns["Hr_Area_Id"].OptionsColumn.AllowEdit = GARRERIA.ShareBusiness.Authorize.GARRERIAFormAutho.GetPermission("Hr_Rec_Round_ConvertId", "tabAllPermission").IsEdit == 1;
            grid.ViewGrid.Columns["Fm_Sex_Id"].OptionsColumn.AllowEdit = GARRERIA.ShareBusiness.Authorize.GARRERIAFormAutho.GetPermission("Hr_Rec_Round_ConvertId", "tabAllPermission").IsEdit == 1;
            grid.ViewGrid.Columns["Hr_Mar_Stat_Id"].OptionsColumn.AllowEdit = GARRERIA.ShareBusiness.Authorize.GARRERIAFormAutho.GetPermission("Hr_Rec_Round_ConvertId", "tabAllPermission").IsEdit == 1;
            // Date fields such as DateOfBirth, StartDate, EndDate and IssueDate get no special
            // handling here. Only AllowEdit is set; display format and editor type are left as
            // they were.
            grid.ViewGrid.Columns["DateOfBirth"].OptionsColumn.AllowEdit = GARRERIA.ShareBusiness.Authorize.GARRERIAFormAutho.GetPermission("Hr_Rec_Round_ConvertId", "tabAllPermission").IsEdit == 1;
            grid.ViewGrid.Columns["Hr_Natio_Id"].OptionsColumn.AllowEdit = GARRERIA.ShareBusiness.Authorize.GARRERIAFormAutho.GetPermission("Hr_Rec_Round_ConvertId", "tabAllPermission").IsEdit == 1;
            grid.ViewGrid.Columns["Hr_Eth_Id"].OptionsColumn.AllowEdit = GARRERIA.ShareBusiness.Authorize.GARRERIAFormAutho.GetPermission("Hr_Rec_Round_ConvertId", "tabAllPermission").IsEdit == 1;
            grid.ViewGrid.Columns["Hr_Reli_Id"].OptionsColumn.AllowEdit = GARRERIA.ShareBusiness.Authorize.GARRERIAFormAutho.GetPermission("Hr_Rec_Round_ConvertId", "tabAllPermission").IsEdit == 1;
            grid.ViewGrid.Columns["BirthPlace"].OptionsColumn.AllowEdit = GARRERIA.ShareBusiness.Authorize.GARRERIAFormAutho.GetPermission("Hr_Rec_Round_ConvertId", "tabAllPermission").IsEdit == 1;
            // StartDate and EndDate are unlocked together by the same flag. Nothing here ties one
            // to the other or checks their order.
            grid.ViewGrid.Columns["StartDate"].OptionsColumn.AllowEdit = GARRERIA.ShareBusiness.Authorize.GARRERIAFormAutho.GetPermission("Hr_Rec_Round_ConvertId", "tabAllPermission").IsEdit == 1;
            grid.ViewGrid.Columns["EndDate"].OptionsColumn.AllowEdit = GARRERIA.ShareBusiness.Authorize.GARRERIAFormAutho.GetPermission("Hr_Rec_Round_ConvertId", "tabAllPermission").IsEdit == 1;
            grid.ViewGrid.Columns["Hr_Pos_Ttl_Id"].OptionsColumn.AllowEdit = GARRERIA.ShareBusiness.Authorize.GARRERIAFormAutho.GetPermission("Hr_Rec_Round_ConvertId", "tabAllPermission").IsEdit == 1;
            grid.ViewGrid.Columns["Hr_Education_Level_Id"].OptionsColumn.AllowEdit = GARRERIA.ShareBusiness.Authorize.GARRERIAFormAutho.GetPermission("Hr_Rec_Round_ConvertId", "tabAllPermission").IsEdit == 1;
            grid.ViewGrid.Columns["EducationAt"].OptionsColumn.AllowEdit = GARRERIA.ShareBusiness.Authorize.GARRERIAFormAutho.GetPermission("Hr_Rec_Round_ConvertId", "tabAllPermission").IsEdit == 1;
            grid.ViewGrid.Columns["FinishYear"].OptionsColumn.AllowEdit = GARRERIA.ShareBusiness.Authorize.GARRERIAFormAutho.GetPermission("Hr_Rec_Round_ConvertId", "tabAllPermission").IsEdit == 1;
            grid.ViewGrid.Columns["TeacherCode"].OptionsColumn.AllowEdit = GARRERIA.ShareBusiness.Authorize.GARRERIAFormAutho.GetPermission("Hr_Rec_Round_ConvertId", "tabAllPermission").IsEdit == 1;
            grid.ViewGrid.Columns["Profession"].OptionsColumn.AllowEdit = GARRERIA.ShareBusiness.Authorize.GARRERIAFormAutho.GetPermission("Hr_Rec_Round_ConvertId", "tabAllPermission").IsEdit == 1;
            grid.ViewGrid.Columns["WorkAssignment"].OptionsColumn.AllowEdit = GARRERIA.ShareBusiness.Authorize.GARRERIAFormAutho.GetPermission("Hr_Rec_Round_ConvertId", "tabAllPermission").IsEdit == 1;
            grid.ViewGrid.Columns["AssignmentRemark"].OptionsColumn.AllowEdit = GARRERIA.ShareBusiness.Authorize.GARRERIAFormAutho.GetPermission("Hr_Rec_Round_ConvertId", "tabAllPermission").IsEdit == 1;
            // The contract and wage columns, from Hr_Contract_Type_Id through BPWageID, depend on
            // IsEdit alone, the same flag as the name columns. So do the tax, insurance and bank
            // columns after them.
            grid.ViewGrid.Columns["Hr_Contract_Type_Id"].OptionsColumn.AllowEdit = GARRERIA.ShareBusiness.Authorize.GARRERIAFormAutho.GetPermission("Hr_Rec_Round_ConvertId", "tabAllPermission").IsEdit == 1;
            grid.ViewGrid.Columns["Hr_Contract_Info"].OptionsColumn.AllowEdit = GARRERIA.ShareBusiness.Authorize.GARRERIAFormAutho.GetPermission("Hr_Rec_Round_ConvertId", "tabAllPermission").IsEdit == 1;
            grid.ViewGrid.Columns["Expire_Contract"].OptionsColumn.AllowEdit = GARRERIA.ShareBusiness.Authorize.GARRERIAFormAutho.GetPermission("Hr_Rec_Round_ConvertId", "tabAllPermission").IsEdit == 1;
            grid.ViewGrid.Columns["Hr_Location_Id"].OptionsColumn.AllowEdit = GARRERIA.ShareBusiness.Authorize.GARRERIAFormAutho.GetPermission("Hr_Rec_Round_ConvertId", "tabAllPermission").IsEdit == 1;
            grid.ViewGrid.Columns["Hr_Com_Location_Id"].OptionsColumn.AllowEdit = GARRERIA.ShareBusiness.Authorize.GARRERIAFormAutho.GetPermission("Hr_Rec_Round_ConvertId", "tabAllPermission").IsEdit == 1;
            grid.ViewGrid.Columns["Desciptions"].OptionsColumn.AllowEdit = GARRERIA.ShareBusiness.Authorize.GARRERIAFormAutho.GetPermission("Hr_Rec_Round_ConvertId", "tabAllPermission").IsEdit == 1;
            // WageType and WType are separate column names and are each set on their own line. If
            // one of them were removed from the grid, only its own lookup would be affected.
            grid.ViewGrid.Columns["WageType"].OptionsColumn.AllowEdit = GARRERIA.ShareBusiness.Authorize.GARRERIAFormAutho.GetPermission("Hr_Rec_Round_ConvertId", "tabAllPermission").IsEdit == 1;
            grid.ViewGrid.Columns["WType"].OptionsColumn.AllowEdit = GARRERIA.ShareBusiness.Authorize.GARRERIAFormAutho.GetPermission("Hr_Rec_Round_ConvertId", "tabAllPermission").IsEdit == 1;
            grid.ViewGrid.Columns["BPWageCurrency"].OptionsColumn.AllowEdit = GARRERIA.ShareBusiness.Authorize.GARRERIAFormAutho.GetPermission("Hr_Rec_Round_ConvertId", "tabAllPermission").IsEdit == 1;
            grid.ViewGrid.Columns["BPWage"].OptionsColumn.AllowEdit = GARRERIA.ShareBusiness.Authorize.GARRERIAFormAutho.GetPermission("Hr_Rec_Round_ConvertId", "tabAllPermission").IsEdit == 1;
            grid.ViewGrid.Columns["WageCalculationType"].OptionsColumn.AllowEdit = GARRERIA.ShareBusiness.Authorize.GARRERIAFormAutho.GetPermission("Hr_Rec_Round_ConvertId", "tabAllPermission").IsEdit == 1;
            grid.ViewGrid.Columns["BPWageIDCurrency"].OptionsColumn.AllowEdit = GARRERIA.ShareBusiness.Authorize.GARRERIAFormAutho.GetPermission("Hr_Rec_Round_ConvertId", "tabAllPermission").IsEdit == 1;
            grid.ViewGrid.Columns["BPWageID"].OptionsColumn.AllowEdit = GARRERIA.ShareBusiness.Authorize.GARRERIAFormAutho.GetPermission("Hr_Rec_Round_ConvertId", "tabAllPermission").IsEdit == 1;
            grid.ViewGrid.Columns["TaxPayment"].OptionsColumn.AllowEdit = GARRERIA.ShareBusiness.Authorize.GARRERIAFormAutho.GetPermission("Hr_Rec_Round_ConvertId", "tabAllPermission").IsEdit == 1;
            // CheckSIDate, SocialSecurityNumber and HealthInsuranceCode follow the IsEdit rule
            // like the rest. This method makes no field mandatory or hidden; it only sets whether
            // each field can be edited.
            grid.ViewGrid.Columns["CheckSIDate"].OptionsColumn.AllowEdit = GARRERIA.ShareBusiness.Authorize.GARRERIAFormAutho.GetPermission("Hr_Rec_Round_ConvertId", "tabAllPermission").IsEdit == 1;
            grid.ViewGrid.Columns["SocialSecurityNumber"].OptionsColumn.AllowEdit = GARRERIA.ShareBusiness.Authorize.GARRERIAFormAutho.GetPermission("Hr_Rec_Round_ConvertId", "tabAllPermission").IsEdit == 1;
            grid.ViewGrid.Columns["HealthInsuranceCode"].OptionsColumn.AllowEdit = GARRERIA.ShareBusiness.Authorize.GARRERIAFormAutho.GetPermission("Hr_Rec_Round_ConvertId", "tabAllPermission").IsEdit == 1;
            grid.ViewGrid.Columns["Hr_Bank_Account_Id"].OptionsColumn.AllowEdit = GARRERIA.ShareBusiness.Authorize.GARRERIAFormAutho.GetPermission("Hr_Rec_Round_ConvertId", "tabAllPermission").IsEdit == 1;
            grid.ViewGrid.Columns["BankAccountNumber"].OptionsColumn.AllowEdit = GARRERIA.ShareBusiness.Authorize.GARRERIAFormAutho.GetPermission("Hr_Rec_Round_ConvertId", "tabAllPermission").IsEdit == 1;
            grid.ViewGrid.Columns["Hr_Nation_Id"].OptionsColumn.AllowEdit = GARRERIA.ShareBusiness.Authorize.GARRERIAFormAutho.GetPermission("Hr_Rec_Round_ConvertId", "tabAllPermission").IsEdit == 1;
            // The identity-document columns cover personal ID, tax code, passport and temporary
            // residence. Each follows IsEdit, so with IsEdit = 0 the whole document block shows
            // but cannot be edited.
            grid.ViewGrid.Columns["PersonalIDNumber"].OptionsColumn.AllowEdit = GARRERIA.ShareBusiness.Authorize.GARRERIAFormAutho.GetPermission("Hr_Rec_Round_ConvertId", "tabAllPermission").IsEdit == 1;
            grid.ViewGrid.Columns["IssueDate"].OptionsColumn.AllowEdit = GARRERIA.ShareBusiness.Authorize.GARRERIAFormAutho.GetPermission("Hr_Rec_Round_ConvertId", "tabAllPermission").IsEdit == 1;
            grid.ViewGrid.Columns["Hr_Nation_Iden_Iss_Id"].OptionsColumn.AllowEdit = GARRERIA.ShareBusiness.Authorize.GARRERIAFormAutho.GetPermission("Hr_Rec_Round_ConvertId", "tabAllPermission").IsEdit == 1;
            grid.ViewGrid.Columns["PersonalTaxCode"].OptionsColumn.AllowEdit = GARRERIA.ShareBusiness.Authorize.GARRERIAFormAutho.GetPermission("Hr_Rec_Round_ConvertId", "tabAllPermission").IsEdit == 1;
            grid.ViewGrid.Columns["PassportNumber"].OptionsColumn.AllowEdit = GARRERIA.ShareBusiness.Authorize.GARRERIAFormAutho.GetPermission("Hr_Rec_Round_ConvertId", "tabAllPermission").IsEdit == 1;
            grid.ViewGrid.Columns["PassportIssueDate"].OptionsColumn.AllowEdit = GARRERIA.ShareBusiness.Authorize.GARRERIAFormAutho.GetPermission("Hr_Rec_Round_ConvertId", "tabAllPermission").IsEdit == 1;
            grid.ViewGrid.Columns["Hr_Nation_Iden_Iss_Place_Id"].OptionsColumn.AllowEdit = GARRERIA.ShareBusiness.Authorize.GARRERIAFormAutho.GetPermission("Hr_Rec_Round_ConvertId", "tabAllPermission").IsEdit == 1;
            grid.ViewGrid.Columns["PassportExpireDate"].OptionsColumn.AllowEdit = GARRERIA.ShareBusiness.Authorize.GARRERIAFormAutho.GetPermission("Hr_Rec_Round_ConvertId", "tabAllPermission").IsEdit == 1;
            // The vehicle columns VehicleInfo, Hr_Vehicle_Id and VehicleCode are set
            // independently. Adding a new grid field needs its own line here, or it keeps whatever
            // AllowEdit the base layout gave it.
            grid.ViewGrid.Columns["VehicleInfo"].OptionsColumn.AllowEdit = GARRERIA.ShareBusiness.Authorize.GARRERIAFormAutho.GetPermission("Hr_Rec_Round_ConvertId", "tabAllPermission").IsEdit == 1;
            grid.ViewGrid.Columns["Hr_Vehicle_Id"].OptionsColumn.AllowEdit = GARRERIA.ShareBusiness.Authorize.GARRERIAFormAutho.GetPermission("Hr_Rec_Round_ConvertId", "tabAllPermission").IsEdit == 1;
            grid.ViewGrid.Columns["VehicleCode"].OptionsColumn.AllowEdit = GARRERIA.ShareBusiness.Authorize.GARRERIAFormAutho.GetPermission("Hr_Rec_Round_ConvertId", "tabAllPermission").IsEdit == 1;
            grid.ViewGrid.Columns["Hr_Con_Destination_Id"].OptionsColumn.AllowEdit = GARRERIA.ShareBusiness.Authorize.GARRERIAFormAutho.GetPermission("Hr_Rec_Round_ConvertId", "tabAllPermission").IsEdit == 1;
            grid.ViewGrid.Columns["NoResidenceTemporary"].OptionsColumn.AllowEdit = GARRERIA.ShareBusiness.Authorize.GARRERIAFormAutho.GetPermission("Hr_Rec_Round_ConvertId", "tabAllPermission").IsEdit == 1;
            grid.ViewGrid.Columns["NoResidenceTempIssueDate"].OptionsColumn.AllowEdit = GARRERIA.ShareBusiness.Authorize.GARRERIAFormAutho.GetPermission("Hr_Rec_Round_ConvertId", "tabAllPermission").IsEdit == 1;
            grid.ViewGrid.Columns["Hr_Nation_Temp_Iss_Id"].OptionsColumn.AllowEdit = GARRERIA.ShareBusiness.Authorize.GARRERIAFormAutho.GetPermission("Hr_Rec_Round_ConvertId", "tabAllPermission").IsEdit == 1;
            // This is the last column line. After it, the selection settings use IsDelete. With
            // IsDelete = 1 the GridView allows several rows at once, picked through a check-box
            // column. Otherwise MultiSelect is off and the mode is plain RowSelect. Both lines
            // cast grid.ViewGrid to GridView, so the view must be a GridView.
            grid.ViewGrid.Columns["NoResidenceTempExpireDate"].OptionsColumn.AllowEdit = GARRERIA.ShareBusiness.Authorize.GARRERIAFormAutho.GetPermission("Hr_Rec_Round_ConvertId", "tabAllPermission").IsEdit == 1;


            ((GridView)grid.ViewGrid).OptionsSelection.MultiSelect = GARRERIA.ShareBusiness.Authorize.GARRERIAFormAutho.GetPermission("Hr_Rec_Round_ConvertId", "tabAllPermission").IsDelete == 1;
            ((GridView)grid.ViewGrid).OptionsSelection.MultiSelectMode = GARRERIA.ShareBusiness.Authorize.GARRERIAFormAutho.GetPermission("Hr_Rec_Round_ConvertId", "tabAllPermission").IsDelete == 1 ? GridMultiSelectMode.CheckBoxRowSelect : GridMultiSelectMode.RowSelect;

            // Addline:Set Accessible buttons
            base.ToolBar.NewEnable = GARRERIA.ShareBusiness.Authorize.GARRERIAFormAutho.GetPermission("Hr_Rec_Round_ConvertId", "tabAllPermission").IsCreate == 1;
            // Import Excel is enabled only when IsImport is 1. Like New above it, this controls
            // whether the button can be clicked; the Visible settings further down control whether
            // it is shown at all.
            base.ToolBar.ImportExcelEnable = GARRERIA.ShareBusiness.Authorize.GARRERIAFormAutho.GetPermission("Hr_Rec_Round_ConvertId", "tabAllPermission").IsImport == 1;
            // Copy is enabled only when IsCopy is 1. No line here sets a Delete or Edit button, so
            // those keep whatever state they already had.
            base.ToolBar.CopyEnable = GARRERIA.ShareBusiness.Authorize.GARRERIAFormAutho.GetPermission("Hr_Rec_Round_ConvertId", "tabAllPermission").IsCopy == 1;

            // Visibility mirrors the Enable flags: BarItemVisibility.Always when the flag is 1 and
            // Never otherwise. With IsCreate = 0, the New button is both disabled and removed from
            // the bar instead of being shown greyed out.
            base.ToolBar.NewVisible = GARRERIA.ShareBusiness.Authorize.GARRERIAFormAutho.GetPermission("Hr_Rec_Round_ConvertId", "tabAllPermission").IsCreate == 1 ? DevExpress.XtraBars.BarItemVisibility.Always : DevExpress.XtraBars.BarItemVisibility.Never;
            // Import Excel uses the same pairing with IsImport. With IsImport = 1 the button is
            // shown and enabled; with any other value it is hidden and disabled.
            base.ToolBar.ImportExcelVisible = GARRERIA.ShareBusiness.Authorize.GARRERIAFormAutho.GetPermission("Hr_Rec_Round_ConvertId", "tabAllPermission").IsImport == 1 ? DevExpress.XtraBars.BarItemVisibility.Always : DevExpress.XtraBars.BarItemVisibility.Never;
            // Copy uses the same pairing with IsCopy. After this line, groupTop is shown only when
            // IsSpecial is 1, and the NameL1 filter is applied last. The filter text names
            // ChcTranListCId rather than NameL1, so it limits rows by that field no matter which
            // column carries it.
            base.ToolBar.CopyVisible = GARRERIA.ShareBusiness.Authorize.GARRERIAFormAutho.GetPermission("Hr_Rec_Round_ConvertId", "tabAllPermission").IsCopy == 1 ? DevExpress.XtraBars.BarItemVisibility.Always : DevExpress.XtraBars.BarItemVisibility.Never;
            // Addline:Set special properties
            groupTop.Visible = GARRERIA.ShareBusiness.Authorize.GARRERIAFormAutho.GetPermission("Hr_Rec_Round_ConvertId", "tabAllPermission").IsSpecial == 1;
            // Addline:Set create row filter
            ((GridView)grid.ViewGrid).Columns["NameL1"].FilterInfo = new ColumnFilterInfo("[ChcTranListCId] = 1");
        }

    }
}
