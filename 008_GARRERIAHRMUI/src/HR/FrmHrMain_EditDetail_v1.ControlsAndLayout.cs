/*
 * Sets up and saves an employee edit-detail form built on FrmDataEditDetail. SetControls binds
 * each combo and lookup editor to a table in DataObject.DataSet, with table and column names
 * resolved through numeric string-lookup keys, so the DataSet must already hold those tables when
 * it runs. LoadLayout and SaveLayout defer to the base form, and LoadLayout then forces the
 * toolbar buttons to show. UpdateRecord saves the main record, converts the photo editor's image
 * into bytes on employeeMain.Hr_Img, writes the image, other and address parts, and accepts all
 * changes. Two overrides map a table name to the dictionary list and edit-detail form types.
 */
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Helpers;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Data;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMUI.Systems;
using GARRERIA.ShareBusiness.HR;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace GARRERIA.HRMUI.HR
{
    public partial class FrmHrMain_EditDetail_v1 : FrmDataEditDetail
    {
        #region Methods

        /// <summary>
        /// Any exception aborts the remaining steps, so controls after the failing call stay
        /// unbound, and only the exception message is shown.
        /// </summary>
        public override void SetControls()
        {
            try
            {
                // Both flags come from integer lookups: any nonzero value turns the option on, and
                // zero turns it off.
                txtEmployeeName.SetCase(Lookups.IntLookup.ReadInt(512652) != 0);
                txtEmployeeName.Enabled = (Lookups.IntLookup.ReadInt(512656) != 0);
                // In each Set call the second argument names a table in DataObject.DataSet, shown
                // by cmbRegion below using the name given to a copied table. It is followed by two
                // looked-up column names and the NameOnly display type.
                cmbProvince.Set(
                    GARRERIAMain,
                    Lookups.StringLookup.Get(25844),
                    DataObject.DataSet,
                    Lookups.StringLookup.Get(25636),
                    Lookups.StringLookup.Get(25881),
                    ComboComType.NameOnly,
                    true);

                cmbAttachmentType.Set(
                    GARRERIAMain,
                    Lookups.StringLookup.Get(26022),
                    DataObject.DataSet,
                    Lookups.StringLookup.Get(25989),
                    Lookups.StringLookup.Get(26055),
                    ComboComType.NameOnly,
                    true,
                    GARRERIA.Base.Controls.GARRERIAComboCom.GARRERIAComboComMode.hrm);
                // This combo is filled from the list that Hr_Employee_Sex.GetEmployeeSexList
                // returns, not from a DataSet table.
                cmbEducation.Set(Hr_Employee_Sex.GetEmployeeSexList(GARRERIAMain));

                cmbDepartment.Set(
                    GARRERIAMain,
                    Lookups.StringLookup.Get(136314),
                    DataObject.DataSet,
                    Lookups.StringLookup.Get(49268),
                    Lookups.StringLookup.Get(915128),
                    ComboComType.NameOnly,
                    true);

                cmbPosition.Set(
                    GARRERIAMain,
                    Lookups.StringLookup.Get(136170),
                    DataObject.DataSet,
                    Lookups.StringLookup.Get(49373),
                    Lookups.StringLookup.Get(915167),
                    ComboComType.NameOnly,
                    true);

                cmbGender.Set(
                    GARRERIAMain,
                    Lookups.StringLookup.Get(45111),
                    DataObject.DataSet,
                    Lookups.StringLookup.Get(45140),
                    Lookups.StringLookup.Get(45169),
                    ComboComType.NameOnly,
                    true);

                cmbStatus.Set(
                    GARRERIAMain,
                    Lookups.StringLookup.Get(136291),
                    DataObject.DataSet,
                    Lookups.StringLookup.Get(49394),
                    Lookups.StringLookup.Get(915307),
                    ComboComType.NameOnly,
                    true);

                cmbProvince.Set(
                    GARRERIAMain,
                    Lookups.StringLookup.Get(25844),
                    DataObject.DataSet,
                    Lookups.StringLookup.Get(25636),
                    Lookups.StringLookup.Get(25881),
                    ComboComType.NameOnly,
                    true);

                cmbAttachmentType.Set(
                    GARRERIAMain,
                    Lookups.StringLookup.Get(26022),
                    DataObject.DataSet,
                    Lookups.StringLookup.Get(25989),
                    Lookups.StringLookup.Get(26055),
                    ComboComType.NameOnly,
                    true,
                    GARRERIA.Base.Controls.GARRERIAComboCom.GARRERIAComboComMode.hrm);

                // Two source tables are each copied twice and added under new names, so each of
                // the four combos below binds to its own DataTable object. DataSet.Tables.Add
                // throws if the name is already present. A second run on the same DataSet
                // therefore lands in the catch, and setup stops here.
                System.Data.DataTable dt_cmb_field_10 = DataObject.DataSet.Tables[Lookups.StringLookup.Get(136508)].Copy();
                dt_cmb_field_10.TableName = Lookups.StringLookup.Get(915694);
                DataObject.DataSet.Tables.Add(dt_cmb_field_10);
                System.Data.DataTable dt_cmb_field_11 = DataObject.DataSet.Tables[Lookups.StringLookup.Get(136541)].Copy();
                dt_cmb_field_11.TableName = Lookups.StringLookup.Get(915731);
                DataObject.DataSet.Tables.Add(dt_cmb_field_11);
                System.Data.DataTable dt_cmb_field_12 = DataObject.DataSet.Tables[Lookups.StringLookup.Get(136508)].Copy();
                dt_cmb_field_12.TableName = Lookups.StringLookup.Get(915766);
                DataObject.DataSet.Tables.Add(dt_cmb_field_12);
                System.Data.DataTable dt_cmb_field_13 = DataObject.DataSet.Tables[Lookups.StringLookup.Get(136541)].Copy();
                dt_cmb_field_13.TableName = Lookups.StringLookup.Get(915803);
                DataObject.DataSet.Tables.Add(dt_cmb_field_13);
                // cmbRegion and cmbContractType use the two copies of the same source table with
                // the same pair of column names. cmbBank and cmbTrainingLevel do the same with the
                // other source table.
                cmbRegion.Set(
                    GARRERIAMain,
                    Lookups.StringLookup.Get(915694),
                    DataObject.DataSet,
                    Lookups.StringLookup.Get(184837),
                    Lookups.StringLookup.Get(184860),
                    ComboComType.NameOnly,
                    true);

                cmbBank.Set(
                    GARRERIAMain,
                    Lookups.StringLookup.Get(915731),
                    DataObject.DataSet,
                    Lookups.StringLookup.Get(189320),
                    Lookups.StringLookup.Get(189293),
                    ComboComType.NameOnly,
                    true);

                cmbContractType.Set(
                    GARRERIAMain,
                    Lookups.StringLookup.Get(915766),
                    DataObject.DataSet,
                    Lookups.StringLookup.Get(184837),
                    Lookups.StringLookup.Get(184860),
                    ComboComType.NameOnly,
                    true);

                cmbTrainingLevel.Set(
                    GARRERIAMain,
                    Lookups.StringLookup.Get(915803),
                    DataObject.DataSet,
                    Lookups.StringLookup.Get(189320),
                    Lookups.StringLookup.Get(189293),
                    ComboComType.NameOnly,
                    true);

                // The supervisor lookup binds straight to the original table, not to a copy.
                // PopulateColumns adds a popup column for every DataTable column, and all of them
                // stay visible here.
                lookUpSupervisor.Properties.DataSource = DataObject.DataSet.Tables[Lookups.StringLookup.Get(136541)];
                lookUpSupervisor.Properties.DisplayMember = Lookups.StringLookup.Get(189293);
                lookUpSupervisor.Properties.ValueMember = Lookups.StringLookup.Get(189320);
                lookUpSupervisor.Properties.PopulateColumns();
                lookUpSupervisor.Properties.SearchMode = SearchMode.AutoFilter;
                lookUpSupervisor.Properties.BestFitMode = BestFitMode.BestFitResizePopup;
                lookUpSupervisor.Properties.ImmediatePopup = true;
                lookUpSupervisor.Properties.ShowHeader = true;
                lookUpSupervisor.Properties.TextEditStyle = TextEditStyles.Standard;

                // The manager lookup shares the supervisor's source table, but its popup is
                // trimmed below to two columns.
                lookUpManager.Properties.DataSource = DataObject.DataSet.Tables[Lookups.StringLookup.Get(136541)];
                lookUpManager.Properties.DisplayMember = Lookups.StringLookup.Get(189293);
                lookUpManager.Properties.ValueMember = Lookups.StringLookup.Get(189320);
                lookUpManager.Properties.PopulateColumns();
                // Every populated column is hidden first, and then only the value and display
                // columns are shown again. This depends on PopulateColumns having already created
                // a column for each name.
                foreach (DataColumn item in DataObject.DataSet.Tables[Lookups.StringLookup.Get(136541)].Columns)
                {
                    lookUpManager.Properties.Columns[item.ColumnName].Visible = false;
                }
                lookUpManager.Properties.Columns[Lookups.StringLookup.Get(189320)].Visible = true;
                lookUpManager.Properties.Columns[Lookups.StringLookup.Get(189293)].Visible = true;
                lookUpManager.Properties.SearchMode = SearchMode.AutoFilter;
                lookUpManager.Properties.BestFitMode = BestFitMode.BestFitResizePopup;
                lookUpManager.Properties.ImmediatePopup = true;
                lookUpManager.Properties.ShowHeader = true;
                lookUpManager.Properties.TextEditStyle = TextEditStyles.Standard;
                // These editors are enabled unconditionally at the end, whatever state the
                // designer or base form left them in.
                txtDocumentNo.Enabled = true;
                dtpIssueDate.Enabled = true;
                cmbDocumentType.Enabled = true;
                txtIssuer.Enabled = true;
                dtpReportDate.Enabled = true;
                cmbAttachmentType.Enabled = true;
                dtpExpireDate.Enabled = true;
                txtAttachmentName.Enabled = true;
                dtpCertDate.Enabled = true;
                cmbProvince.Enabled = true;
                txtCity.Enabled = true;
                txtPostCode.Enabled = true;
            }
            catch (Exception e)
            {
                GARRERIAMessageBox.ShowErrorMessage(e.Message);
            }
        }


        /// <summary>
        /// The base layout loads first, and then every listed toolbar button is set to Always,
        /// overriding any visibility the base chose.
        /// </summary>
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
            ToolBar.NewVisible = BarItemVisibility.Always;
            ToolBar.CopyVisible = BarItemVisibility.Always;
            ToolBar.SaveNewVisible = BarItemVisibility.Always;
            ToolBar.SaveVisible = BarItemVisibility.Always;
            ToolBar.DeleteVisible = BarItemVisibility.Always;
            ToolBar.RefreshVisible = BarItemVisibility.Always;
            ToolBar.UndoVisible = BarItemVisibility.Always;
            ToolBar.ImportExcelVisible = BarItemVisibility.Always;
            ToolBar.PrintVisible = BarItemVisibility.Always;
        }

        /// <summary>
        /// Adds nothing to the base layout save.
        /// </summary>
        public override void SaveLayout(GARRERIAMain ftsmain)
        {
            base.SaveLayout(ftsmain);
        }

        /// <summary>
        /// The customization form gets an empty grid list, so it receives no grids from this form.
        /// </summary>
        protected override CustomizationForm CreateCustomizationForm(GARRERIAMain ftsmain)
        {
            var theGrids = new System.Collections.Generic.List<GARRERIADataGrid>();

            return new CustomizationForm(this, theGrids, ftsmain, false, true);
        }

        /// <summary>
        /// A wait dialog covers the whole save. Every path hides it again: after the success
        /// message, or first thing in either catch block.
        /// </summary>
        public override void UpdateRecord()
        {
            GARRERIAMain.WaitDialogShow(GARRERIAMain.ResourceManager.GetLocalizedText("Common", "Msg_Saving_Data_1"));

            try
            {
                // The base save runs before the photo and child parts, so a failure there skips
                // them and goes straight to the catch blocks.
                base.UpdateRecord();

                // The photo is copied only when Hr_Img exists, its table has at least one row, and
                // the editor holds an image. If any of these is missing, EMPLOYEE_PHOTO keeps its
                // current value.
                if (employeeMain.Hr_Img != null)
                {
                    if (employeeMain.Hr_Img.DataTable.Rows.Count > 0)
                    {
                        if (photoEdit.Image != null)
                        {
                            // The editor image is copied into a new Bitmap, and the TypeDescriptor
                            // converter for that Bitmap turns it into a byte array for the photo
                            // field.
                            var tempImage = new Bitmap(photoEdit.Image);
                            byte[] imageBytes = ((byte[])(TypeDescriptor.GetConverter(tempImage).ConvertTo(null, CultureInfo.InvariantCulture, tempImage, typeof(byte[]))));
                            employeeMain.Hr_Img.EMPLOYEE_PHOTO = imageBytes;
                        }
                    }
                }
                // Moving focus to the toolbar makes the editor that had focus leave and validate.
                // A value still being typed can then reach its binding before the parts are
                // written.
                toolbar.Focus();
                // The parts are written in this order: image, other, address. AcceptChanges runs
                // only after all three succeed. If one throws, the later ones are skipped and the
                // DataSet keeps its pending changes.
                employeeMain.Hr_Img.UpdateData();
                employeeMain.Hr_Other.UpdateData();
                employeeMain.Hr_Adress.UpdateData();
                DataObject.AcceptChanges();
                GARRERIAMain.WaitDialogHide();
                ShowToolBarMSG(GARRERIAMain.ResourceManager.GetString("Common", "Msg_Saved_Data_Record_0", "Msg_Saved_Data_Record_0"));
                // Result_close is set to Yes only on this success path, so a failed save leaves it
                // unchanged.
                Result_close = DialogResult.Yes;
            }
            catch (GARRERIAException ftsex)
            {
                // GARRERIAException is processed like any other exception, but it is also passed
                // to OnError. Other exceptions go only to the exception manager.
                GARRERIAMain.WaitDialogHide();
                GARRERIAMain.ExceptionManager.ProcessException(ftsex);
                this.OnError(ftsex);
            }
            catch (Exception ex)
            {
                GARRERIAMain.WaitDialogHide();
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Adds nothing to the base info update.
        /// </summary>
        public override void UpdateInfo()
        {
            base.UpdateInfo();
        }

        #endregion Methods

        /// <summary>
        /// List form types are resolved by the shared GetTypeDic for any table name.
        /// </summary>
        public override Type GetFrmDicList(string tablename)
        {
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }

        /// <summary>
        /// Edit-detail form types are resolved by the HRM-specific GetTypeHRMDic, not by the shared
        /// lookup used for lists.
        /// </summary>
        public override Type GetFrmDicEditDetail(string tablename)
        {
            return GetTypeHRMDic.GetTypeEditDetail(tablename);
        }
    }
}
