/*
 * Builds the employee edit form's data object, fills its lookup combos and trims its toolbar.
 * LoadData creates an Hr_Employee_Manager in one of three ways and takes its Hr_Info as
 * DataObject. SetControls binds every combo to tables in either DataObject.DataSet or the
 * manager's DataSet, so it must run after LoadData has set both. LoadLayout hides the toolbar
 * commands once the base layout is loaded, and CreateCustomizationForm passes no grids to the
 * customization form.
 */
using DevExpress.XtraBars;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.HR;
using GARRERIA.ShareBusiness.HR;
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace GARRERIA.HRMUI.HR
{
    public partial class FrmHr_Employee_New_v2 : FrmDataEditDetail
    {
        /// <summary>
        /// Load Data Object
        /// </summary>
        public override void LoadData()
        {
            // When dataSet is already present, the manager is built in one of two ways. With
            // FlagNew and an empty Employee_id, it wraps that existing dataSet. Otherwise it is
            // built from EmployeeCode with a false flag, and EmployeeCode is then also assigned to
            // Employee_Id.
            if (dataSet != null)
            {
                if (FlagNew && string.IsNullOrEmpty(Employee_id))
                {
                    employeeManager = new Hr_Employee_Manager(GARRERIAMain, defaultCurrency, dataSet, addToJsonData);
                    DataObject = (Base.Classes.ObjectBase)employeeManager.Hr_Info;
                }
                else
                {
                    employeeManager = new Hr_Employee_Manager(GARRERIAMain, defaultCurrency, EmployeeCode, false);
                    employeeManager.Employee_Id = EmployeeCode;
                    // addToJsonData is assigned after construction here, while the new-record
                    // branch passes it to the constructor.
                    employeeManager.isAddToJsonData = addToJsonData;
                    DataObject = (Base.Classes.ObjectBase)employeeManager.Hr_Info;
                }
            }
            else
            {
                // Without a dataSet the manager is built from only the main object and currency,
                // then gets the candidate id and key position before any candidate lookup.
                employeeManager = new Hr_Employee_Manager(GARRERIAMain, defaultCurrency);
                employeeManager.isAddToJsonData = addToJsonData;
                employeeManager.Candidate_ID = candidateId;
                employeeManager.Key_position = keyPosition;
                // GetCandidateInfo runs only when both values are non-empty. For example,
                // candidateId "C1" with keyPosition "" skips the lookup, and DataObject still
                // comes from the unfilled Hr_Info.
                if (candidateId.Length > 0)
                {
                    if (keyPosition.Length > 0)
                    {
                        employeeManager.GetCandidateInfo();
                    }
                }

                DataObject = (Base.Classes.ObjectBase)employeeManager.Hr_Info;
            }

            // Runs after every branch, so lastEmployeeId always holds the COMPANY_CODE system
            // parameter as text once LoadData ends.
            lastEmployeeId = GARRERIAMain.SystemVars[EnmSystemParams.COMPANY_CODE].ToString();
        }

        /// <summary>
        /// Load Controls In parents
        /// </summary>
        public override void SetControls()
        {

            // Any exception stops the binding at the failing combo and is shown as an error
            // message. Combos after that point stay unset, and the form keeps running.
            try
            {
                employeeIdText.SetCase(true);
                employeeIdText.Enabled = true;

                // comboPosition is filled from the sex list rather than from a DataSet table,
                // unlike the other combos.
                comboPosition.Set(Hr_Employee_Sex.GetEmployeeSexList(GARRERIAMain));
                comboCategory.Set(GARRERIAMain, Employee_Const.TBL_MemberType, DataObject.DataSet, Employee_Const.VAR_Person_MemberType_Name, Employee_Const.VAR_Person_MemberType_Code, ComboComType.NameOnly, true);
                comboDepartment.Set(GARRERIAMain, Employee_Const.TBL_Org_Structure_CompanyBranch, DataObject.DataSet, Employee_Const.VAR_cbr_name, Employee_Const.VAR_cbr_id, ComboComType.NameOnly, true);
                comboDepartment2.Set(GARRERIAMain, Employee_Const.TBL_ComlineContract, DataObject.DataSet, Employee_Const.VAR_ComlineContract_Name, Employee_Const.VAR_ComlineContract_ID, ComboComType.NameOnly, true);
                comboNationality2.Set(GARRERIAMain, Employee_Const.TBL_MaritalStatus, DataObject.DataSet, Employee_Const.VAR_MaritalStatus_Value, Employee_Const.VAR_MaritalStatus_Code, ComboComType.NameOnly, true);
                // From here some combos read the manager's DataSet rather than DataObject.DataSet,
                // so the manager has to hold these tables as well.
                employeeLookup.Set(GARRERIAMain, ((ManagerBase)employeeManager).DataSet, Employee_Const.TBL_Org_Structure_Workplace, ListType.GRID, true);
                comboSupervisor.Set(GARRERIAMain, Employee_Const.TBL_Hr_Level, ((ManagerBase)employeeManager).DataSet, Employee_Const.VAR_Level_Name, Employee_Const.VAR_Level_ID, ComboComType.NameOnly, true, GARRERIAComboCom.GARRERIAComboComMode.None);
                comboEmployeeStatus.Set(GARRERIAMain, Employee_Const.TBL_CandidateTypeResource, ((ManagerBase)employeeManager).DataSet, Employee_Const.VAR_CandidateTypeResource_Name, Employee_Const.VAR_CandidateTypeResource_ID, ComboComType.NameOnly, true, GARRERIAComboCom.GARRERIAComboComMode.None);
                comboCostCenter.Set(GARRERIAMain, Employee_Const.TBL_DM_Workplace, ((ManagerBase)employeeManager).DataSet, Employee_Const.VAR_Workplace_Name, Employee_Const.VAR_Workplace_ID, ComboComType.NameOnly, true, GARRERIAComboCom.GARRERIAComboComMode.None);
                comboEmploymentType.Set(GARRERIAMain, Employee_Const.TBL_Heal_Infor, ((ManagerBase)employeeManager).DataSet, Employee_Const.VAR_Heal_Name, Employee_Const.VAR_Heal_Id, ComboComType.NameOnly, true, GARRERIAComboCom.GARRERIAComboComMode.None);
                comboEducationLevel.Set(GARRERIAMain, Employee_Const.TBL_Edu_Degree, DataObject.DataSet, Employee_Const.VAR_Degree_Name, Employee_Const.VAR_Degree_ID, ComboComType.NameOnly, true, GARRERIAComboCom.GARRERIAComboComMode.None);
                
                // Copies are needed so the two province combos each bind to their own table. The
                // first copies TBL_Province and the second copies TBL_Provine.
                // DataTableCollection.Add throws if a table with the same name already exists, so
                // a second SetControls call on the same DataSet fails here and ends in the catch
                // block.
                DataTable TempTable = DataObject.DataSet.Tables[Employee_Const.TBL_Province].Copy(); TempTable.TableName = Employee_Const.TBL_Province_Birtplace; DataObject.DataSet.Tables.Add(TempTable);
                DataTable TempTable_Issured = DataObject.DataSet.Tables[Employee_Const.TBL_Provine].Copy(); TempTable_Issured.TableName = Employee_Const.TBL_Province_Passport; DataObject.DataSet.Tables.Add(TempTable_Issured);

                // Both combos show VAR_Province_Name and store VAR_Province_Code, each from its
                // own copied table.
                ProvinceCombo.Set(GARRERIAMain, Employee_Const.TBL_Province_Birtplace, DataObject.DataSet, Employee_Const.VAR_Province_Name, Employee_Const.VAR_Province_Code, ComboComType.NameOnly, true);
                DistrictCombo.Set(GARRERIAMain, Employee_Const.TBL_Province_Passport, DataObject.DataSet, Employee_Const.VAR_Province_Name, Employee_Const.VAR_Province_Code, ComboComType.NameOnly, true);
                comboApprovalStatus.Set(GARRERIAMain, Employee_Const.TBL_Work_Day, ((ManagerBase)employeeManager).DataSet, Employee_Const.VAR_Work_DayName, Employee_Const.VAR_Work_Day_Id, ComboComType.NameOnly, true, GARRERIAComboCom.GARRERIAComboComMode.None);
                comboContractType.Set(GARRERIAMain, Employee_Const.TBL_TypeContractLabour, DataObject.DataSet, Employee_Const.VAR_TypeContractLabour_Name, Employee_Const.VAR_TypeContractLabour_Code, ComboComType.NameOnly, true);
                comboNationality.Set(GARRERIAMain, Employee_Const.TBL_Nationality, DataObject.DataSet, Employee_Const.VAR_Nationality_Name, Employee_Const.VAR_Nationality_Code, ComboComType.NameOnly, true);
                
            }
            catch (Exception ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }

        }

        /// <summary>
        /// Load layout and set View
        /// </summary>
        /// <param name="ftsmain"></param>
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            // The base layout is loaded first so that the toolbar visibility settings below apply
            // on top of it.
            base.LoadLayout(ftsmain);

            ToolBar.NewVisible = BarItemVisibility.Never;
            ToolBar.CopyVisible = BarItemVisibility.Never;
            ToolBar.SaveNewVisible = BarItemVisibility.Never;
            ToolBar.SaveVisible = BarItemVisibility.Never;
            ToolBar.DeleteVisible = BarItemVisibility.Never;
            ToolBar.RefreshVisible = BarItemVisibility.Never;
            ToolBar.UndoVisible = BarItemVisibility.Never;
            ToolBar.ImportExcelVisible = BarItemVisibility.Never;
            ToolBar.PrintVisible = BarItemVisibility.Never;

            // With Edit also hidden, all ten toolbar commands set in this method stay hidden.
            ToolBar.EditVisible = BarItemVisibility.Never;

        }

        /// <summary>
        /// Save layout view
        /// </summary>
        /// <param name="ftsmain"></param>
        public override void SaveLayout(GARRERIAMain ftsmain)
        {
            // Adds nothing to the base save.
            base.SaveLayout(ftsmain);
        }

        /// <summary>
        /// Custom Layout View
        /// </summary>
        /// <param name="ftsmain"></param>
        /// <returns></returns>
        protected override CustomizationForm CreateCustomizationForm(GARRERIAMain ftsmain)
        {
            // The list stays empty, so the customization form gets no grids to manage.
            List<GARRERIADataGrid> Lstdi = new List<GARRERIADataGrid>();

            // The form gets the current form, the empty grid list, the main object and two true
            // flags.
            CustomizationForm file = new CustomizationForm(this, Lstdi, ftsmain, true, true);
            return file;
        }

    }
}
