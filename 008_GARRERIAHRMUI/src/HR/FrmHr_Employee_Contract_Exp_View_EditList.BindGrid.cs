/*
 * Sets up the columns of the form's list grid for contract-expiration rows and then binds the
 * data. BindGrid reads the company system variable once and builds the grid from DataObject's
 * dataset and table. It then sets each field's column as a text, date, number, check, check-header
 * or multi-column combo column. Combo columns get their choices either from other tables in the
 * same DataSet or from lists returned by business-layer methods that take GARRERIAMain. Only after
 * all columns are set does it bind the data, attach the row-cell style handler and apply the
 * status format conditions.
 */
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.HRMBusiness;
using GARRERIA.HRMBusiness.JobOfferManagement;
using GARRERIA.HRMBusiness.Recruitment;
using GARRERIA.ShareBusiness.HR;
using System;
using System.Data;

namespace GARRERIA.HRMUI.HR
{
    public partial class FrmHr_Employee_Contract_Exp_View_EditList : FrmDataEditList
    {
        /// <summary>
        /// Overrides the base list form's grid setup. Every setter call looks up its column by
        /// field name through DataObject.GetFieldInfo, so the strings here are looked up against
        /// the field information DataObject exposes.
        /// </summary>
        public override void BindGrid()
        {
			// The COMPANY system variable is converted to a 16-bit value and later passed as the
			// extra argument to two number columns. Convert.ToInt16 throws if the value is not
			// numeric or lies outside -32768 to 32767 (40000, for example, overflows), and a null
			// object converts to 0.
			short rp = Convert.ToInt16(GARRERIAMain.SystemVars.GetSystemVar("COMPANY"));
            // Builds the grid from DataObject's DataSet and table before any column setter runs,
            // so the setters below work on the grid made from that table.
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);
            #region Set textcolumn
			grid.SetTextColumn(DataObject.GetFieldInfo("Employee_Code"), false, true);
			grid.SetTextColumn(DataObject.GetFieldInfo("Employee_Name"), false, true);
			grid.SetTextColumn(DataObject.GetFieldInfo("Employee_Name_Full"), false, true);
			grid.SetTextColumn(DataObject.GetFieldInfo("Contract_Number"), false, true);
			grid.SetTextColumn(DataObject.GetFieldInfo("Com_Mobile"), false, true);
			grid.SetTextColumn(DataObject.GetFieldInfo("Com_Local_Phone"), false, true);
			grid.SetTextColumn(DataObject.GetFieldInfo("Com_Local_Email"), false, true);
			grid.SetTextColumn(DataObject.GetFieldInfo("Job_Title_Name"), false, true);
            grid.SetDateColumn(DataObject.GetFieldInfo("Join_Date"), "", "");
			// Organization choices come from the Tb_Organization table in the same DataSet,
			// showing Organization_Name_Full and keyed by Organization_ID. The DataSet's table
			// indexer gives null when no table by that name has been loaded.
			grid.SetComboMultiColumn(DataObject.GetFieldInfo("Organization_ID"), DataObject.DataSet.Tables["Tb_Organization"], "Organization_Name_Full", "Organization_ID");
			grid.SetTextColumn(DataObject.GetFieldInfo("Organization_Name_Full"), false, true);
			grid.SetTextColumn(DataObject.GetFieldInfo("Billing_Location"), false, true);
			grid.SetTextColumn(DataObject.GetFieldInfo("Work_Location_Name"), false, true);
			grid.SetDateColumn(DataObject.GetFieldInfo("Issue_Date"), "", "");
			grid.SetDateColumn(DataObject.GetFieldInfo("Expiration_Date"), "", "");
			// Job_Num and Dept_Num are the only number columns given the company value read at the
			// top. Every other number column is set with the field alone.
			grid.SetNumberColumn(DataObject.GetFieldInfo("Job_Num"), (int)rp);
			// Contract types come from a business-layer method called with GARRERIAMain, not from
			// a table in DataObject's DataSet. The approval-contract status, sex and approval
			// status combos below are filled the same way.
			grid.SetComboMultiColumn(DataObject.GetFieldInfo("Contract_Type_ID"), GARRERIA.ShareBusiness.HR.HR_Type.GetComBoList(GARRERIAMain));
			grid.SetTextColumn(DataObject.GetFieldInfo("Work_Location_Address"), false, true);
			grid.SetComboMultiColumn(DataObject.GetFieldInfo("Approve_Contract_Status_ID"), GARRERIA.HRMBusiness.Recruitment.Hr_Candidates_Position_Status.GetStatuApprove_Contract(GARRERIAMain));
			grid.SetNumberColumn(DataObject.GetFieldInfo("Base_Gross_Salary"));
			grid.SetNumberColumn(DataObject.GetFieldInfo("Main_Gross_Salary"));
			grid.SetTextColumn(DataObject.GetFieldInfo("Con_Eff_Date"), false, true);
			grid.SetTextColumn(DataObject.GetFieldInfo("Con_Exp_Date"), false, true);
			grid.SetTextColumn(DataObject.GetFieldInfo("Con_Rem_Day"), false, true);
			// Active and Total_Checked are the two plain check columns; Title below uses the
			// separate check-header setter instead.
			grid.SetCheckColumn(DataObject.GetFieldInfo("Active"));
			grid.SetTextColumn(DataObject.GetFieldInfo("Reason_Not_Approved"), false, true);
			grid.SetDateColumn(DataObject.GetFieldInfo("Con_Create_Date"), "", "");
			grid.SetComboMultiColumn(DataObject.GetFieldInfo("Con_Create_By"), DataObject.DataSet.Tables["Tb_Organization"], "Organization_Name_Full", "Organization_ID");
			grid.SetNumberColumn(DataObject.GetFieldInfo("Work_Hour"));
			grid.SetDateColumn(DataObject.GetFieldInfo("Dt_Issue"), "", "");
			grid.SetDateColumn(DataObject.GetFieldInfo("Dt_Expiration"), "", "");
			grid.SetNumberColumn(DataObject.GetFieldInfo("Dept_Num"), (int)rp);
			grid.SetTextColumn(DataObject.GetFieldInfo("Full_Name_Official"), false, true);
			grid.SetTextColumn(DataObject.GetFieldInfo("Official_No"), false, true);
			grid.SetTextColumn(DataObject.GetFieldInfo("Issue_By_Authority"), false, true);
			// The field name is resolved at run time through Lookups.StringLookup, as it is for
			// several columns further down, so which column gets this setup depends on what that
			// lookup returns.
			grid.SetTextColumn(DataObject.GetFieldInfo(Lookups.StringLookup.Get(1619228)), false, true);
			grid.SetCheckColumn(DataObject.GetFieldInfo("Total_Checked"));
			grid.SetCheckHeaderColumn(DataObject.GetFieldInfo("Title"));
			grid.SetTextColumn(DataObject.GetFieldInfo("Province_Name"), false, true);
			grid.SetTextColumn(DataObject.GetFieldInfo("District_Name"), false, true);
			grid.SetTextColumn(DataObject.GetFieldInfo("Tel_Com"), false, true);
			grid.SetTextColumn(DataObject.GetFieldInfo("Fax_Com"), false, true);
			grid.SetTextColumn(DataObject.GetFieldInfo("Office_Head_Pos_Name"), false, true);
			// Office_Head choices come from the Tb_Hr_Employee table in the DataSet, with
			// Employee_Name as the displayed text.
			grid.SetComboMultiColumn(DataObject.GetFieldInfo("Office_Head"), DataObject.DataSet.Tables["Tb_Hr_Employee"], "Employee_Name", "Office_Head");
			grid.SetTextColumn(DataObject.GetFieldInfo("Birth_Address"), false, true);
			grid.SetTextColumn(DataObject.GetFieldInfo("Residence_Address"), false, true);
			grid.SetTextColumn(DataObject.GetFieldInfo("Office_Phone"), false, true);
			grid.SetTextColumn(DataObject.GetFieldInfo("Office_Email"), false, true);
			grid.SetTextColumn(DataObject.GetFieldInfo("Hihu_Status_Name"), false, true);
			grid.SetTextColumn(DataObject.GetFieldInfo("Ward_Name"), false, true);
			grid.SetTextColumn(DataObject.GetFieldInfo("Sex_Type_Desc"), false, true);
			grid.SetTextColumn(DataObject.GetFieldInfo("Billing_Loc_Bank"), false, true);
			grid.SetTextColumn(DataObject.GetFieldInfo("Bank_Name_Full"), false, true);
			grid.SetTextColumn(DataObject.GetFieldInfo("Education_Type_Name"), false, true);
			grid.SetTextColumn(DataObject.GetFieldInfo("Political_Name"), false, true);
			grid.SetTextColumn(DataObject.GetFieldInfo("Take_Home_Salary"), false, true);
			grid.SetTextColumn(DataObject.GetFieldInfo("NormalContract"), false, true);
			grid.SetTextColumn(DataObject.GetFieldInfo("Reject_Status"), false, true);
			grid.SetTextColumn(DataObject.GetFieldInfo("Bank_Account_Holder"), false, true);
			grid.SetTextColumn(DataObject.GetFieldInfo("Bank_Account_Code"), false, true);
			grid.SetDateColumn(DataObject.GetFieldInfo("Birth_Date"), "", "");
			grid.SetDateColumn(DataObject.GetFieldInfo("Join_Date_R"), "", "");
			// Nationality choices come from Tb_Hr_Employee_Nationality, displaying
			// Nationality_Name and using Com_Nationality_Code as the value.
			grid.SetComboMultiColumn(DataObject.GetFieldInfo("Com_Nationality_Code"), DataObject.DataSet.Tables["Tb_Hr_Employee_Nationality"], "Nationality_Name", "Com_Nationality_Code");
			grid.SetTextColumn(DataObject.GetFieldInfo("Password"), false, true);
			grid.SetTextColumn(DataObject.GetFieldInfo("Used_Contract_Number"), false, true);
			grid.SetTextColumn(DataObject.GetFieldInfo("Com_Tel"), false, true);
			grid.SetTextColumn(DataObject.GetFieldInfo("Com_Fax"), false, true);
			grid.SetDateColumn(DataObject.GetFieldInfo("Hf_Toi_Loc_Dt_Issue"), "", "");
			grid.SetTextColumn(DataObject.GetFieldInfo("Com_Address"), false, true);
			grid.SetDateColumn(DataObject.GetFieldInfo("Hopdong_Ngay_Chinhthuc"), "", "");
			// Sex choices come from the list Hr_Employee_Sex returns for GARRERIAMain, while the
			// descriptive Sex_Type_Desc field above stays a plain text column.
			grid.SetComboMultiColumn(DataObject.GetFieldInfo("Sex_Type_Code"), GARRERIA.ShareBusiness.HR.Hr_Employee_Sex.GetEmployeeSexList(GARRERIAMain));
			grid.SetTextColumn(DataObject.GetFieldInfo("Address_Permanent"), false, true);
			grid.SetTextColumn(DataObject.GetFieldInfo("Address_Current_Rental"), false, true);
			grid.SetTextColumn(DataObject.GetFieldInfo("Official_No_Loc"), false, true);
			grid.SetDateColumn(DataObject.GetFieldInfo("Ngay_Ky_Thoathuan"), "", "");
			grid.SetTextColumn(DataObject.GetFieldInfo("Vaitro_Ten_Truong_Phongban_Quanly_Tructiep"), false, true);
			grid.SetTextColumn(DataObject.GetFieldInfo("Xungdanh_Truong_Phongban_Quanly_Tructiep"), false, true);
			grid.SetDateColumn(DataObject.GetFieldInfo("Date_Issue"), "", "");
			grid.SetTextColumn(DataObject.GetFieldInfo("Email_Truongphong_Quanly_Tructiep"), false, true);
			grid.SetDateColumn(DataObject.GetFieldInfo("Official_Date_Issue"), "", "");
			grid.SetTextColumn(DataObject.GetFieldInfo("Noiphathanh_Cmtnd"), false, true);
			grid.SetDateColumn(DataObject.GetFieldInfo("Cm_Dt_Issue_Loc"), "", "");
			grid.SetTextColumn(DataObject.GetFieldInfo("Noiphathanh_Cmtnd_1"), false, true);
			grid.SetTextColumn(DataObject.GetFieldInfo("Com_Month_Investment"), false, true);
			// Another field name resolved through Lookups.StringLookup; this one is set as a date
			// column with the same two empty-string arguments as the other date columns.
			grid.SetDateColumn(DataObject.GetFieldInfo(Lookups.StringLookup.Get(612621)), "", "");
			grid.SetTextColumn(DataObject.GetFieldInfo("Com_Com_Name"), false, true);
			grid.SetTextColumn(DataObject.GetFieldInfo("Total_Fund"), false, true);
			grid.SetTextColumn(DataObject.GetFieldInfo("Total_Fund_Employee"), false, true);
			grid.SetTextColumn(DataObject.GetFieldInfo("Basic_Rate"), false, true);
			grid.SetTextColumn(DataObject.GetFieldInfo("Home_Phone"), false, true);
			grid.SetTextColumn(DataObject.GetFieldInfo("User_Purchase_Code_Name"), false, true);
			grid.SetTextColumn(DataObject.GetFieldInfo("Yearlybonus_Name"), false, true);
			grid.SetDateColumn(DataObject.GetFieldInfo("Probation_Start_Date"), "", "");
			grid.SetDateColumn(DataObject.GetFieldInfo("Probation_End_Date"), "", "");
			grid.SetDateColumn(DataObject.GetFieldInfo(Lookups.StringLookup.Get(181414)), "", "");
			grid.SetTextColumn(DataObject.GetFieldInfo("User_Group_Name"), false, true);
			grid.SetTextColumn(DataObject.GetFieldInfo("User_Approve_Full_Name"), false, true);
			grid.SetTextColumn(DataObject.GetFieldInfo("User_Approve_Job_Name"), false, true);
			grid.SetTextColumn(DataObject.GetFieldInfo("User_Approve_Org_Full_Name"), false, true);
			grid.SetTextColumn(DataObject.GetFieldInfo("Approve_User_Code_ID"), false, true);
			grid.SetTextColumn(DataObject.GetFieldInfo("Friendly"), false, true);
			grid.SetTextColumn(DataObject.GetFieldInfo("Contract_EXP_Remark"), false, true);
			grid.SetNumberColumn(DataObject.GetFieldInfo("User_Defined_Department_Leader"));
			grid.SetNumberColumn(DataObject.GetFieldInfo("User_Defined_Department_Leader_Name"));
			grid.SetTextColumn(DataObject.GetFieldInfo("Reinstated_Contract_Number"), false, true);
			grid.SetTextColumn(DataObject.GetFieldInfo("Reinstated_Contract_Remark"), false, true);
			grid.SetNumberColumn(DataObject.GetFieldInfo("Job_Title_Y"));
			grid.SetTextColumn(DataObject.GetFieldInfo("Job_Title_Name_Y"), false, true);
			grid.SetTextColumn(DataObject.GetFieldInfo(Lookups.StringLookup.Get(1454545)), false, true);
			grid.SetTextColumn(DataObject.GetFieldInfo(Lookups.StringLookup.Get(1618484)), false, true);
			// Approval status choices come from Job_Tran_Status, loaded for the contract
			// evaluation list with GARRERIAMain.
			grid.SetComboMultiColumn(DataObject.GetFieldInfo("Status_Approve"), Job_Tran_Status.LoadJobTranStatus_EvaluationContract(GARRERIAMain));
			// The table name, display field and value field of this combo are all resolved through
			// Lookups.StringLookup. Which table and columns feed it therefore depends on those
			// lookups, and a table name not loaded in DataObject's DataSet yields null from the
			// indexer.
			grid.SetComboMultiColumn(DataObject.GetFieldInfo("Job_Res_Organization_ID"), DataObject.DataSet.Tables[Lookups.StringLookup.Get(135826)], Lookups.StringLookup.Get(1454545), Lookups.StringLookup.Get(1454504));
			#endregion
			// Binding runs only after every column has been configured, so the data is shown with
			// the column setups made above.
			grid.BindData();
			// The style handler is attached after binding. Each call to BindGrid adds one more
			// subscription to the view's RowCellStyle event.
			grid.ViewGrid.RowCellStyle += HandleRowCellStyle;
			// Status format conditions are applied last, once the grid, its columns and its data
			// binding are all in place.
			ApplyStatusFormatConditions();
		}
    }
}
