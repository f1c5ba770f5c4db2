/*
 * Turns an editable data list form into a read-only view by overriding LoadLayout. It hides every
 * toolbar command that creates, copies, deletes, edits or saves records, maximizes the window,
 * turns on the grid's filter row, and switches off editing for each listed employee column one by
 * one. It then sets the tooltips of the refresh, export, search and print buttons from language
 * resources. All of this runs after the base LoadLayout, so these settings are the last ones
 * applied to the same toolbar items, grid columns and buttons.
 */
using System.Windows.Forms;
using GARRERIA.Base.Systems;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using GARRERIA.Tools;

namespace GARRERIA.HRMUI.HR
{
    /// <summary>
    /// 员工合同到期提醒表视图表窗体类
    /// </summary>
    public partial class FrmHr_Employee_Contract_Exp_View_EditList : Base.Forms.FrmDataEditList
    {
        # region 公有方法

        /// <summary>
        /// 加载布局
        /// </summary>
        /// <param name="ftsmain">入口主程序</param>
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            // Runs first so every assignment below is applied on top of the base layout rather
            // than being set before it.
            base.LoadLayout(ftsmain);

            // Never removes an item from the bar entirely, rather than just disabling it, so New,
            // Copy and Delete are not offered at all.
            this.ToolBar.NewVisible = BarItemVisibility.Never;
            this.ToolBar.CopyVisible = BarItemVisibility.Never;
            this.ToolBar.DeleteVisible = BarItemVisibility.Never;
            
            // Together with Edit below, hiding the three save variants leaves no toolbar command
            // on this form that writes a record.
            this.ToolBar.SaveVisible = BarItemVisibility.Never;
            this.ToolBar.SaveNewVisible = BarItemVisibility.Never;
            this.ToolBar.SaveCloseVisible = BarItemVisibility.Never;
            this.ToolBar.DeleteVisible = BarItemVisibility.Never;
            this.ToolBar.EditVisible = BarItemVisibility.Never;
            
            // The form opens maximized, giving the wide employee grid as much room as possible.
            this.WindowState = FormWindowState.Maximized;
            // The grid's filter row is shown, giving the user a way to narrow the rows even though
            // editing is switched off.
            this.grid.ShowFilterRow();
            // The text box inside rowCountText is explicitly enabled and stays usable while the
            // data-changing commands are hidden.
            this.rowCountText.Textbox.Enabled = true;
            // Each line looks a grid column up by the Name of a field on Hr_Employee and clears
            // its AllowEdit option. The result is used directly, so the grid must contain a column
            // with every name listed here or that line fails.
            this.grid.ViewGrid.Columns[Hr_Employee.Hr_Employee_ID.Name].OptionsColumn.AllowEdit = false;
            this.grid.ViewGrid.Columns[Hr_Employee.Employee_No.Name].OptionsColumn.AllowEdit = false;
            this.grid.ViewGrid.Columns[Hr_Employee.Employee_Name_CN.Name].OptionsColumn.AllowEdit = false;
            this.grid.ViewGrid.Columns[Hr_Employee.Sys_Corporation_ID.Name].OptionsColumn.AllowEdit = false;
            this.grid.ViewGrid.Columns[Hr_Employee.Hr_Org_ID.Name].OptionsColumn.AllowEdit = false;
            // Description columns that sit beside an ID column, such as the organization and job
            // status descriptions, are locked separately from the ID columns they accompany.
            this.grid.ViewGrid.Columns[Hr_Employee.Hr_Org_ID_Status_Desc.Name].OptionsColumn.AllowEdit = false;
            this.grid.ViewGrid.Columns[Hr_Employee.Hr_Job_ID.Name].OptionsColumn.AllowEdit = false;
            this.grid.ViewGrid.Columns[Hr_Employee.Hr_Job_ID_Status_Desc.Name].OptionsColumn.AllowEdit = false;
            this.grid.ViewGrid.Columns[Hr_Employee.Gender_Desc.Name].OptionsColumn.AllowEdit = false;
            this.grid.ViewGrid.Columns[Hr_Employee.Country_ID_Name.Name].OptionsColumn.AllowEdit = false;
            this.grid.ViewGrid.Columns[Hr_Employee.Province_ID_Name.Name].OptionsColumn.AllowEdit = false;
            this.grid.ViewGrid.Columns[Hr_Employee.City_ID_Name.Name].OptionsColumn.AllowEdit = false;
            this.grid.ViewGrid.Columns[Hr_Employee.National_Degress_ID_Name.Name].OptionsColumn.AllowEdit = false;
            this.grid.ViewGrid.Columns[Hr_Employee.HR_School_ID_Name.Name].OptionsColumn.AllowEdit = false;
            this.grid.ViewGrid.Columns[Hr_Employee.School_Name.Name].OptionsColumn.AllowEdit = false;
            this.grid.ViewGrid.Columns[Hr_Employee.Education_Degress_ID_Name.Name].OptionsColumn.AllowEdit = false;
            // Place-of-birth, identity-issue, passport and permit location fields each come as a
            // country, province and city triple, and all three columns of each triple are locked.
            this.grid.ViewGrid.Columns[Hr_Employee.Bir_Place_Country_ID_Name.Name].OptionsColumn.AllowEdit = false;
            this.grid.ViewGrid.Columns[Hr_Employee.Bir_Place_Province_ID_Name.Name].OptionsColumn.AllowEdit = false;
            this.grid.ViewGrid.Columns[Hr_Employee.Bir_Place_City_ID_Name.Name].OptionsColumn.AllowEdit = false;
            this.grid.ViewGrid.Columns[Hr_Employee.ID_CH_Birth_Place_Country_ID_Name.Name].OptionsColumn.AllowEdit = false;
            this.grid.ViewGrid.Columns[Hr_Employee.ID_CH_Birth_Place_Province_ID_Name.Name].OptionsColumn.AllowEdit = false;
            this.grid.ViewGrid.Columns[Hr_Employee.ID_CH_Birth_Place_City_ID_Name.Name].OptionsColumn.AllowEdit = false;
            this.grid.ViewGrid.Columns[Hr_Employee.Passport_Issue_Country_ID_Name.Name].OptionsColumn.AllowEdit = false;
            this.grid.ViewGrid.Columns[Hr_Employee.Passport_Issue_Place_Province_ID_Name.Name].OptionsColumn.AllowEdit = false;
            this.grid.ViewGrid.Columns[Hr_Employee.Passport_Issue_Place_City_ID_Name.Name].OptionsColumn.AllowEdit = false;
            this.grid.ViewGrid.Columns[Hr_Employee.Hmp_Permit_Issue_Place_Country_ID_Name.Name].OptionsColumn.AllowEdit = false;
            this.grid.ViewGrid.Columns[Hr_Employee.Hmp_Permit_Issue_Place_Province_ID_Name.Name].OptionsColumn.AllowEdit = false;
            this.grid.ViewGrid.Columns[Hr_Employee.Hmp_Permit_Issue_Place_City_ID_Name.Name].OptionsColumn.AllowEdit = false;
            // Lookup display columns ending in _Name are locked just like the raw ID columns, so
            // neither the stored key nor its shown text can be changed in the grid.
            this.grid.ViewGrid.Columns[Hr_Employee.Currency_ID_Name.Name].OptionsColumn.AllowEdit = false;
            this.grid.ViewGrid.Columns[Hr_Employee.Hr_Nationality_ID_Name.Name].OptionsColumn.AllowEdit = false;
            this.grid.ViewGrid.Columns[Hr_Employee.Hr_Nation_ID_Name.Name].OptionsColumn.AllowEdit = false;
            this.grid.ViewGrid.Columns[Hr_Employee.Religion_ID_Name.Name].OptionsColumn.AllowEdit = false;
            this.grid.ViewGrid.Columns[Hr_Employee.Headquarter_ID_Name.Name].OptionsColumn.AllowEdit = false;
            this.grid.ViewGrid.Columns[Hr_Employee.Native_Province_ID_Name.Name].OptionsColumn.AllowEdit = false;
            this.grid.ViewGrid.Columns[Hr_Employee.Native_City_ID_Name.Name].OptionsColumn.AllowEdit = false;
            this.grid.ViewGrid.Columns[Hr_Employee.ID_CH_Issue_Place_Province_ID_Name.Name].OptionsColumn.AllowEdit = false;
            this.grid.ViewGrid.Columns[Hr_Employee.ID_CH_Issue_Place_City_ID_Name.Name].OptionsColumn.AllowEdit = false;
            this.grid.ViewGrid.Columns[Hr_Employee.Bank_ID_Name.Name].OptionsColumn.AllowEdit = false;
            this.grid.ViewGrid.Columns[Hr_Employee.Bank_Branch_No_Hrp_Area_ID_Desc.Name].OptionsColumn.AllowEdit = false;
            this.grid.ViewGrid.Columns[Hr_Employee.Work_Province_ID_Name.Name].OptionsColumn.AllowEdit = false;
            this.grid.ViewGrid.Columns[Hr_Employee.Work_City_ID_Name.Name].OptionsColumn.AllowEdit = false;
            this.grid.ViewGrid.Columns[Hr_Employee.Insurance_Area_ID_Name.Name].OptionsColumn.AllowEdit = false;
            this.grid.ViewGrid.Columns[Hr_Employee.Living_Province_ID_Name.Name].OptionsColumn.AllowEdit = false;
            this.grid.ViewGrid.Columns[Hr_Employee.Living_City_ID_Name.Name].OptionsColumn.AllowEdit = false;
            this.grid.ViewGrid.Columns[Hr_Employee.OT_Province_ID_Name.Name].OptionsColumn.AllowEdit = false;
            this.grid.ViewGrid.Columns[Hr_Employee.OT_City_ID_Name.Name].OptionsColumn.AllowEdit = false;
            // Both the main grade columns and their _Slave_ counterparts are locked. Leaving one
            // of them out would let that column still be edited in the grid.
            this.grid.ViewGrid.Columns[Hr_Employee.Grade_Job_Rank_ID_Name.Name].OptionsColumn.AllowEdit = false;
            this.grid.ViewGrid.Columns[Hr_Employee.Grade_ID_Name.Name].OptionsColumn.AllowEdit = false;
            this.grid.ViewGrid.Columns[Hr_Employee.Grade_Job_Rank_Slave_ID_Name.Name].OptionsColumn.AllowEdit = false;
            this.grid.ViewGrid.Columns[Hr_Employee.Grade_Slave_ID_Name.Name].OptionsColumn.AllowEdit = false;
            this.grid.ViewGrid.Columns[Hr_Employee.Preentry_Resume_ID_Desc.Name].OptionsColumn.AllowEdit = false;
            this.grid.ViewGrid.Columns[Hr_Employee.Recommender_Hr_Employee_ID_Desc.Name].OptionsColumn.AllowEdit = false;
            this.grid.ViewGrid.Columns[Hr_Employee.Police_ID_Name.Name].OptionsColumn.AllowEdit = false;
            this.grid.ViewGrid.Columns[Hr_Employee.Fire_Recorder_ID_Name.Name].OptionsColumn.AllowEdit = false;
            this.grid.ViewGrid.Columns[Hr_Employee.Certificate_ID_Desc.Name].OptionsColumn.AllowEdit = false;
            this.grid.ViewGrid.Columns[Hr_Employee.Cur_Hr_Org_ID_Name.Name].OptionsColumn.AllowEdit = false;
            this.grid.ViewGrid.Columns[Hr_Employee.Cur_Hr_Corporation_ID_Name.Name].OptionsColumn.AllowEdit = false;
            this.grid.ViewGrid.Columns[Hr_Employee.Security_Job_Grade_ID_Name.Name].OptionsColumn.AllowEdit = false;
            this.grid.ViewGrid.Columns[Hr_Employee.Security_PB_Grade_ID_Name.Name].OptionsColumn.AllowEdit = false;
            this.grid.ViewGrid.Columns[Hr_Employee.Active_Employee_No.Name].OptionsColumn.AllowEdit = false;
            this.grid.ViewGrid.Columns[Hr_Employee.Is_Active.Name].OptionsColumn.AllowEdit = false;
            // Image columns such as Photo, Autograph_1, Passport_Photo and Handwritten_Pic get the
            // same AllowEdit = false treatment as the text columns.
            this.grid.ViewGrid.Columns[Hr_Employee.Photo.Name].OptionsColumn.AllowEdit = false;
            this.grid.ViewGrid.Columns[Hr_Employee.Autograph_1.Name].OptionsColumn.AllowEdit = false;
            this.grid.ViewGrid.Columns[Hr_Employee.Passport_Photo.Name].OptionsColumn.AllowEdit = false;
            this.grid.ViewGrid.Columns[Hr_Employee.Handwritten_Pic.Name].OptionsColumn.AllowEdit = false;
            // Plain value columns, not only lookups, are locked too, from bank branch number
            // through addresses, login code and identity numbers.
            this.grid.ViewGrid.Columns[Hr_Employee.Bank_Branch_No.Name].OptionsColumn.AllowEdit = false;
            this.grid.ViewGrid.Columns[Hr_Employee.Resident_Address.Name].OptionsColumn.AllowEdit = false;
            this.grid.ViewGrid.Columns[Hr_Employee.Temp_Address.Name].OptionsColumn.AllowEdit = false;
            this.grid.ViewGrid.Columns[Hr_Employee.Login_Code.Name].OptionsColumn.AllowEdit = false;
            this.grid.ViewGrid.Columns[Hr_Employee.ID_No_CH.Name].OptionsColumn.AllowEdit = false;
            this.grid.ViewGrid.Columns[Hr_Employee.Hkid_No.Name].OptionsColumn.AllowEdit = false;
            this.grid.ViewGrid.Columns[Hr_Employee.Bank_Account.Name].OptionsColumn.AllowEdit = false;
            // Date columns like Security_Date, Graduated_Date and Record_Date are included, so
            // their editors stay closed in the grid.
            this.grid.ViewGrid.Columns[Hr_Employee.Security_Date.Name].OptionsColumn.AllowEdit = false;
            this.grid.ViewGrid.Columns[Hr_Employee.Emergency_Contact.Name].OptionsColumn.AllowEdit = false;
            this.grid.ViewGrid.Columns[Hr_Employee.Emergency_Contact_Phone.Name].OptionsColumn.AllowEdit = false;
            // Desribe is used here with that exact spelling, and the lookup must match the field
            // name on Hr_Employee.
            this.grid.ViewGrid.Columns[Hr_Employee.Desribe.Name].OptionsColumn.AllowEdit = false;
            this.grid.ViewGrid.Columns[Hr_Employee.Graduated_Date.Name].OptionsColumn.AllowEdit = false;
            this.grid.ViewGrid.Columns[Hr_Employee.Record_Date.Name].OptionsColumn.AllowEdit = false;
            this.grid.ViewGrid.Columns[Hr_Employee.Adept.Name].OptionsColumn.AllowEdit = false;
            this.grid.ViewGrid.Columns[Hr_Employee.Employee_Add_Address.Name].OptionsColumn.AllowEdit = false;
            this.grid.ViewGrid.Columns[Hr_Employee.Employee_Add_Address_Text.Name].OptionsColumn.AllowEdit = false;
            // The record and update columns close the list, so the fields naming who created or
            // last changed a row, and when, cannot be edited here either.
            this.grid.ViewGrid.Columns[Hr_Employee.Record_Hr_Employee_ID.Name].OptionsColumn.AllowEdit = false;
            this.grid.ViewGrid.Columns[Hr_Employee.Record_DateTime.Name].OptionsColumn.AllowEdit = false;
            this.grid.ViewGrid.Columns[Hr_Employee.Update_Hr_Employee_ID.Name].OptionsColumn.AllowEdit = false;
            this.grid.ViewGrid.Columns[Hr_Employee.Update_DateTime.Name].OptionsColumn.AllowEdit = false;


            // Each tooltip text is fetched from the ResourceManager of the main program with two
            // numeric keys per button. It is read through this.GARRERIAMain rather than the
            // ftsmain parameter, which relies on that property being available once the base
            // LoadLayout has run.
            this.refreshButton.ToolTip = this.GARRERIAMain.ResourceManager.GetLanguage(546922, 997511);
            this.exportButton.ToolTip = this.GARRERIAMain.ResourceManager.GetLanguage(997591, 997585);
            this.searchButton.ToolTip = this.GARRERIAMain.ResourceManager.GetLanguage(997577, 546913);
            // The print button is the last of the four buttons to get its tooltip, using its own
            // pair of keys. Only these four buttons have their tooltips set here.
            this.printButton.ToolTip = this.GARRERIAMain.ResourceManager.GetLanguage(997587, 997580);
        }
        # endregion
    }
}
