/*
 * Connects the employee edit form's controls to the data held by employeeManager. Year and
 * department controls load their backing tables into the manager's DataSet the first time they
 * need them. Lookup controls commit the pending binding edit before they clear or refresh the
 * fields that depend on them, and the organization lookup decides whether the position table is
 * searched with a filter. The photo and contract-date handlers write back into the manager's image
 * and contract objects. The screen layout is restored from a stored value when one exists and is
 * saved to the database first when none does.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;

using GARRERIA.ShareBusiness.Systems;
using GARRERIA.HRMBusiness.HR;
using GARRERIA.HRMUI.Systems;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using System.Windows.Forms;

using System.IO;

using GARRERIA.Base.Controls;
namespace GARRERIA.HRMUI.HR
{
    public partial class FrmHr_Employee_New : FrmBase2
    {

        #region Special function

        /// <summary>
        /// List form types come from the shared dictionary helper, while detail editing below uses
        /// the HRM-specific helper.
        /// </summary>
        public override Type GetFrmDicList(string tablename)
        {

            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }

        public override Type GetFrmDicEditDetail(string tablename)
        {
            return GetTypeHRMDic.GetTypeEditDetail(tablename);
        }

        protected override void ShowConfigForm()
        {
            FrmSys_Tran_Config_EditList _frm = new FrmSys_Tran_Config_EditList(this.GARRERIAMain, this.TranId);
            _frm.Show();
        }
        #endregion
        #region Ham
        /// <summary>
        /// Returns null, so the base form gets no new detail row from this form.
        /// </summary>
        public override DataRow NewDetail()
        {
            return null;
        }
        #endregion



        #region Event
        #region Search Year
        /// <summary>
        /// Serves both year controls and the department control; both sides of each name comparison
        /// are upper-cased, so case does not matter.
        /// </summary>
        private void RefreshDependentCombos(object sender, EventArgs e)
        {
            string ctrN = ((Control)sender).Name.ToUpper();
            if (ctrN == cHr_Employee._Year_1.ToUpper() || ctrN == cHr_Employee._Year.ToUpper())
            {


                // The year table is loaded and bound to DivisionCombo only when the DataSet does
                // not hold it yet; later calls leave the loaded data as it is.
                if (this.employeeManager.DataSet.Tables.IndexOf(cCOMBO._Hr_Year) < 0)
                {
                    this.employeeManager.LoadDm(cCOMBO._Hr_Year);
                    DivisionCombo.Set(this.GARRERIAMain, cCOMBO._Hr_Year, this.employeeManager.DataSet,
                        cVariable._YEAR, cTABLE_VIEW._PRIMARY_COLUNM_VNAME,
                        ComboComType.NameOnly, false);
                    DivisionCombo.ComboBox.Enabled = true;
                }
                // Returns here so a year control never reaches the department branch.
                return;
            }
            if (ctrN == cHr_Employee._DEPARTMENT_ID.ToUpper())
            {
                // Same one-time load for the department control: the table is loaded once and
                // bound to LocationMru using the cConstraint._Level column.
                if (this.employeeManager.DataSet.Tables.IndexOf(cConstraint._HR_MAX_CODE_EMP) < 0)
                {
                    this.employeeManager.LoadDm(cConstraint._HR_MAX_CODE_EMP);
                    this.LocationMru.Set(this.GARRERIAMain, this.employeeManager.DataSet.Tables[cConstraint._HR_MAX_CODE_EMP], cConstraint._Level);
                    LocationMru.MruEdit.Enabled = true;
                }

            }
        }
        #endregion

        #region Lookup
        /// <summary>
        /// Runs the control's own lookup processing first, then acts only when the control reports
        /// that its value changed.
        /// </summary>
        private void OnLookupLeave(object sender, EventArgs e)
        {
            try
            {
                ((GARRERIAControlCommon)sender).ProcessLookup();
                if (((GARRERIAControlCommon)sender).IsChanged)
                {
                    // Commits pending edits on the bound DataSet so the new lookup value reaches
                    // the current row before dependent fields are cleared or recomputed.
                    this.BindingContext[this.employeeManager.DataSet].EndCurrentEdit();
                    if (((Control)sender).Name.ToUpper() == cHr_Employee._DEPARTMENT_ID_1.ToUpper())
                    {

                        // Clears the supervisor lookup and the parent combo whenever the
                        // department lookup changes.
                        SupervisorLookup.txtID.EditValue = string.Empty;
                        ParentCombo.ComboBox.EditValue = string.Empty;

                        // The position table is searched with the GetPosByOrg condition (built
                        // from the organization ID and EMPLOYEE_CODE) only when
                        // isSelect_Pos_By_Org is set and the organization ID is non-empty and
                        // differs from OrgIdFilter. For example, an ID equal to OrgIdFilter or an
                        // empty ID takes the unfiltered search.
                        if (GARRERIAMain.isSelect_Pos_By_Org)
                        {
                            if (OrgLookup.txtID.EditValue.ToString().Length > 0)
                            {
                                if (OrgLookup.txtID.EditValue.ToString() != OrgIdFilter)
                                {
                                    DataTable tbl = GARRERIAMain.TableManager.SearchTable(this.employeeManager.DataSet,
                                    cTABLE_VIEW._HR_POSITION,
                                    GARRERIASql.GetPosByOrg(OrgLookup.txtID.EditValue?.ToString(),
                                    GlobalsVariable.EMPLOYEE_CODE));
                                }
                                else
                                {
                                    DataTable tbl = GARRERIAMain.TableManager.SearchTable(this.employeeManager.DataSet,
                                    cTABLE_VIEW._HR_POSITION
                                    );
                                }

                            }
                            else
                            {
                                DataTable tbl = GARRERIAMain.TableManager.SearchTable(this.employeeManager.DataSet,
                                cTABLE_VIEW._HR_POSITION
                                );
                            }
                        }
                        else
                        {
                            DataTable tbl = GARRERIAMain.TableManager.SearchTable(this.employeeManager.DataSet,
                            cTABLE_VIEW._HR_POSITION
                            );
                        }

                        // Fills the organization name text from the manager, using the
                        // organization ID currently in OrgLookup.
                        this.OrgNameText.Textbox.EditValue = employeeManager.GetOrgID_Name(OrgLookup.txtID.EditValue.ToString());
                    }

                    if (((Control)sender).Name.ToUpper() == cHr_Employee._POS_ID_1.ToUpper())
                    {
                        // A change of position copies the DisplayName of SelectedManagerLookup
                        // into the manager name text.
                        this.ManagerNameText.Textbox.EditValue = this.SelectedManagerLookup.DisplayName;
                    }
                    if (((Control)sender).Name.ToUpper() == cHr_Employee._LINE_MANAGER_1.ToUpper())
                    {
                        // A change of line manager looks up that manager's employee code through
                        // employeeManager and shows it.
                        this.LineManagerCodeText.Textbox.EditValue = this.employeeManager.GetLineManagerEmployeeCode(LineManagerLookup.txtID.EditValue.ToString());
                    }
                }
            }
            catch (GARRERIAException ex)
            {
                // Both kinds of exception go to the main form's exception manager, so a failed
                // lookup does not escape the Leave event.
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
            catch (Exception ex)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
        #endregion

        #region lookup Manager
        /// <summary>
        /// Follows the same flow as OnLookupLeave but calls ProcessMa on the control. On a
        /// department change it only clears the dependent fields and searches the position table,
        /// and it sets no name or code texts.
        /// </summary>
        private void OnManagerLookupLeave(object sender, EventArgs e)
        {
            try
            {
                ((GARRERIAControlCommon)sender).ProcessMa();
                if (((GARRERIAControlCommon)sender).IsChanged)
                {
                    this.BindingContext[this.employeeManager.DataSet].EndCurrentEdit();
                    if (((Control)sender).Name.ToUpper() == cHr_Employee._DEPARTMENT_ID_1.ToUpper())
                    {

                        SupervisorLookup.txtID.EditValue = string.Empty;
                        ParentCombo.ComboBox.EditValue = string.Empty;

                        if (GARRERIAMain.isSelect_Pos_By_Org)
                        {
                            if (OrgLookup.txtID.EditValue.ToString().Length > 0)
                            {
                                if (OrgLookup.txtID.EditValue.ToString() != OrgIdFilter)
                                {
                                    DataTable tbl = GARRERIAMain.TableManager.SearchTable(this.employeeManager.DataSet,
                                    cTABLE_VIEW._HR_POSITION,
                                    GARRERIASql.GetPosByOrg(OrgLookup.txtID.EditValue?.ToString(),
                                    GlobalsVariable.EMPLOYEE_CODE));
                                }
                                else
                                {
                                    DataTable tbl = GARRERIAMain.TableManager.SearchTable(this.employeeManager.DataSet,
                                    cTABLE_VIEW._HR_POSITION);
                                }


                            }
                            else
                            {
                                DataTable tbl = GARRERIAMain.TableManager.SearchTable(this.employeeManager.DataSet,
                                cTABLE_VIEW._HR_POSITION);
                            }
                        }
                        else
                        {
                            DataTable tbl = GARRERIAMain.TableManager.SearchTable(this.employeeManager.DataSet,
                            cTABLE_VIEW._HR_POSITION);
                        }
                    }
                }
            }
            catch (GARRERIAException ex)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
            catch (Exception ex)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        #endregion
        #endregion

        #region Private Function


        /// <summary>
        /// Replaces the table named Tablename in dts with a copy of TableSearch. RowFilter is
        /// applied only when StrOrgID is non-empty, so an empty StrOrgID copies every row.
        /// </summary>
        private void CreateFilteredTable(DataSet dts,    //Danh sach table
            string Tablename,  // tablename.
            string TableSearch,
           // 条件 where
            string RowFilter, string StrOrgID)
        {
            try
            {
                DataTable dtb_report = new DataTable();
                DataView view = new DataView(dts.Tables[TableSearch]);
                if (StrOrgID != string.Empty)
                {
                    view.RowFilter = RowFilter;
                }
                dtb_report = view.ToTable();
                dtb_report.TableName = Tablename;
                // Uses the source table's first primary key column as the key of the copy, so
                // TableSearch must have a primary key for this line to succeed.
                dtb_report.PrimaryKey = new DataColumn[] { dtb_report.Columns[dts.Tables[TableSearch].PrimaryKey[0].ColumnName] };
                if (dtb_report != null)
                {
                    // Removes the old table before adding the copy, because a DataSet cannot hold
                    // two tables with the same name.
                    dts.Tables.Remove(Tablename);
                    dts.Tables.Add(dtb_report);
                }
            }
            catch (GARRERIAException ex)
            {
                // Only GARRERIAException is caught and shown in a message box; any other exception
                // passes to the caller.
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }
        #endregion
        #region ExportExcel
        /// <summary>
        /// Left empty, so printing from this form does nothing.
        /// </summary>
        public override void PrintRecord()
        {
        }
        #endregion

        #region PictureEdit
        private void OnBrowsePhotoClick(object sender, EventArgs e)
        {
            // img stays null when the dialog is cancelled, and that null is still assigned to the
            // picture box and passed to imageToByteArray.
            Image img = null;
            OpenFileDialog open = new OpenFileDialog();
            open.Filter = "Image Files(*.jpg; *.jpeg; *.gif; *.bmp)|*.jpg; *.jpeg; *.gif; *.bmp";
            open.FilterIndex = 1;

            if (open.ShowDialog() == DialogResult.OK)
            {

                FileInfo insFile = new FileInfo(open.FileName);
                img = Image.FromFile(open.FileName);
            }
            PhotoPicture.Image = img;
            this.employeeManager.Hr_Img.EMPLOYEE_PHOTO = imageToByteArray(img);
        }
        public byte[] imageToByteArray(System.Drawing.Image imageIn)
        {
            System.Drawing.ImageConverter converter = new System.Drawing.ImageConverter();

            // ImageConverter turns the image into a byte array, which the click handler stores as
            // EMPLOYEE_PHOTO on the manager's image object.
            return (byte[])converter.ConvertTo(imageIn, typeof(byte[]));
        }
        #endregion

        #region contractPeriod
        private void OnEffectiveDateChanged(object sender, EventArgs e)
        {
            // Any exception raised in this handler, such as a failed date conversion, ends in the
            // empty catch at the bottom.
            try
            {
                // Continues only when the date control reports a change and holds a value that is
                // neither null nor DBNull.
                if (EffectiveDate.IsChanged)
                {
                    if (EffectiveDate.DateTime.EditValue != null)
                    {
                        if (EffectiveDate.DateTime.EditValue != DBNull.Value)
                        {
                            // Commits the contract binding so the new effective date is in the
                            // contract row before the period is recalculated from it.
                            this.BindingContext[this.employeeManager.Hr_Contract.DataSet, this.employeeManager.Hr_Contract.TableName].EndCurrentEdit();
                            string sPEriod = this.ContractTypeCombo.ComboBox.EditValue.ToString();
                            // The period is recalculated only for a non-empty contract type, but
                            // the start and end date controls are refreshed from the contract row
                            // in either case.
                            if (sPEriod != null)
                            {
                                if (sPEriod != string.Empty)
                                {
                                    this.employeeManager.Hr_Contract.Calculate_ContractPeriod(sPEriod);
                                }
                            }
                            this.ContractStartDate.DateTime.EditValue = Convert.ToDateTime(this.employeeManager.Hr_Contract.GetValue(cHr_Contract.TABLE_COLUMN));
                            this.ContractEndDate.DateTime.EditValue = Convert.ToDateTime(this.employeeManager.Hr_Contract.GetValue(cHr_Contract.TABLE_COLUMN));

                        }
                    }


                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Commits the contract binding, then recalculates the period from the selected type
        /// without checking for an empty value; any error ends in the empty catch.
        /// </summary>
        private void OnContractTypeChanged(object sender, EventArgs e)
        {
            try
            {
                this.BindingContext[this.employeeManager.Hr_Contract.DataSet, this.employeeManager.Hr_Contract.TableName].EndCurrentEdit();
                string sPEriod = this.ContractTypeCombo.ComboBox.EditValue.ToString();
                this.employeeManager.Hr_Contract.Calculate_ContractPeriod(sPEriod);
            }
            catch
            {
            }
        }
        #endregion
        #region [Layout]
        private void InitializeLayout()
        {
            // Items already in the layout control that the stored layout lacks are kept, and item
            // caption appearance is not restored from the stored data.
            this.layoutControl.OptionsSerialization.DiscardOldItems = false;
            this.layoutControl.OptionsSerialization.RestoreAppearanceItemCaption = false;
            // Reads one scalar from the form detail table, keyed by this form's upper-cased name,
            // the current language and the check constant.
            object savedLayout = (object)this.GARRERIAMain.DbMain.ExecuteScalar(this.GARRERIAMain.DbMain.GetSqlStringCommand(
                GARRERIASql.GetCountColumnNameInTable(cHr_Employee._YEAR, this.Name.ToUpper(),
                cTABLE._TRAN_FORM_DETAIL_LIST, this.GARRERIAMain.Language.ToString().ToUpper(), cCOMMON._CHECK
                )));
            // When nothing is stored, the current layout is saved through
            // SaveLayoutToDatabase(false) and nothing is restored; otherwise the stored text is
            // applied.
            if (savedLayout == null || savedLayout == (object)DBNull.Value)
            {
                SaveLayoutToDatabase(false);
                return;
            }
            RestoreLayoutFromText(savedLayout.ToString());
        }
        #endregion
    }
}
