/*
 * Sets up and maintains an edit-list form that works on the tables of tempImport.DataSet.
 * SetControls binds two organisation-level combos and an employee-ID field to that data set, trims
 * the toolbar and sets defaults. The two Validated handlers then reload the "Org_Level_ID#1" table
 * whenever the control named CBOFROM_ORG_LEVEL_ID changes, choosing a filter from the employee ID
 * and idFilter. EndEdit and CheckChanged commit pending grid and data-set edits before the change
 * status is reported.
 */
using System;
using GARRERIA.Base;
using GARRERIA.Tools;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Classes;
using System.Windows.Forms;
using DevExpress.Data.Filtering;
using System.Data;
using DevExpress.XtraReports.UI;
using DevExpress.XtraGrid.Views.Grid;
using GARRERIA.Base.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors;
using GARRERIA.Base.Systems;
using DevExpress.XtraSplashScreen;
using GARRERIA.HRMUI.HR;

namespace GARRERIA.HRMUI.HR
{
    public partial class FrmHr_Employee_Scan_Identity_No_V2_EditList : FrmDataEditList
    {
        public override void SetControls()
        {
            // Both combos read from tempImport.DataSet in Database mode but use different tables:
            // categoryCombo uses "Org_Level_ID", and comboFilter uses "Org_Level_ID#1", which is
            // the table the Validated handlers below reload.
            categoryCombo.Set(this.GARRERIAMain, "Org_Level_ID", tempImport.DataSet, "Org_Level_ID"
                                    , "Org_Level_ID", GARRERIA.Base.Controls.ComboComType.NameOnly, false, GARRERIA.Base.Controls.GARRERIAComboCom.GARRERIAComboComMode.Database);
            comboFilter.Set(this.GARRERIAMain, "Org_Level_ID#1", tempImport.DataSet, "Org_Level_ID",
                                "Org_Level_ID", GARRERIA.Base.Controls.ComboComType.NameOnly, false, GARRERIA.Base.Controls.GARRERIAComboCom.GARRERIAComboComMode.Database);
            employeeIdField.Set(this.GARRERIAMain, tempImport.DataSet, "Empl_ID", GARRERIA.Base.Controls.ListType.GRID, false);
            // The date is reset to today each time the controls are set up.
            dateCom.DateTime.EditValue = DateTime.Today;

            // Every toolbar button named here is hidden except Undo, which is forced to stay
            // visible. Buttons not named keep whatever visibility they already had.
            ToolBar.CopyVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            ToolBar.NewVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            ToolBar.SaveCloseVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            ToolBar.SaveNewVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            ToolBar.PreviousVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            ToolBar.NextVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            ToolBar.PrintVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            ToolBar.RefreshVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            ToolBar.EditVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            ToolBar.FilterVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            ToolBar.GoItemVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            ToolBar.UndoVisible = DevExpress.XtraBars.BarItemVisibility.Always;

            // Starting at false means a missing or unreadable system variable leaves the checkbox
            // unchecked. Convert.ToBoolean gives false for null and parses "True" or "False" in
            // any case. It throws on other text, and the empty catch swallows that.
            bool isChecked_Save_Data_Log = false;
            try
            {
                isChecked_Save_Data_Log = Convert.ToBoolean(GARRERIAMain.SystemVars.GetSystemVar("ISCHECKED_SAVE_DATA_LOG"));
            }
            catch { }
            checkCom.CheckBox.Checked = isChecked_Save_Data_Log;

            GetEmployeeType();
        }
        #region Private

        /// <summary>
        /// As with the master handler, the sender must be a GARRERIANameIDCom. The pending edit is
        /// ended before the name check, so every changed lookup is written through, not only the
        /// organisation-level one.
        /// </summary>
        void OnLookupValidated(object sender, EventArgs e)
        {
            try
            {
                ((GARRERIANameIDCom)sender).ProcessLookup();
                if (((GARRERIANameIDCom)sender).IsChanged)
                {
                    //Day thong tin nguoi changed data xuong, de nhan dien su thay doi xuong bang grid
                    BindingContext[tempImport.DataSet].EndCurrentEdit();

                    //Process for Position
                    if (((Control)sender).Name.ToUpper() == "CBOFROM_ORG_LEVEL_ID")
                    {
                        if (GARRERIAMain.isSelect_Pos_By_Org)
                        {
                            // The employee ID is read as text, with null treated as empty. A blank
                            // field and an unset field therefore both take the fixed-filter
                            // branch.
                            if (((employeeIdField.txtID.EditValue != null ? employeeIdField.txtID.EditValue.ToString() : "")).Length != 0)
                            {
                                // For example, an employee ID of "E01" with idFilter "E02" builds
                                // the filter around "E01". If idFilter is also "E01", the fixed
                                // filter from lookup 8117 is loaded instead.
                                if ((employeeIdField.txtID.EditValue != null ? employeeIdField.txtID.EditValue.ToString() : "") != idFilter)
                                {
                                    // The employee ID goes between lookups 294306 and 6511 to
                                    // build the list source. Here it is used only when it differs
                                    // from idFilter.
                                    GARRERIAMain.TableManager.LoadTableByFilter(tempImport.DataSet, "Org_Level_ID#1", Lookups.StringLookup.Get(294306) + (employeeIdField.txtID.EditValue != null ? employeeIdField.txtID.EditValue.ToString() : null) + Lookups.StringLookup.Get(6511));
                                }
                                else
                                {
                                    GARRERIAMain.TableManager.LoadTableByFilter(tempImport.DataSet, "Org_Level_ID#1", Lookups.StringLookup.Get(8117));
                                }
                            }
                            else
                            {

                                GARRERIAMain.TableManager.LoadTableByFilter(tempImport.DataSet, "Org_Level_ID#1", Lookups.StringLookup.Get(8117));
                            }

                        }
                        else
                        {
                            // With isSelect_Pos_By_Org off, the employee ID is ignored and the
                            // fixed filter applies whatever its value.
                            GARRERIAMain.TableManager.LoadTableByFilter(tempImport.DataSet, "Org_Level_ID#1", Lookups.StringLookup.Get(8117));
                        }
                    }
                }
            }
            catch (GARRERIAException ex)
            {
                // Both exception types go to the same manager. A failed cast, lookup or reload is
                // therefore reported there instead of escaping the Validated event.
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// The sender must be a GARRERIANameIDCom; any other control fails the cast, and that error
        /// goes to the general handler below. The reload runs only when the control reports a
        /// change and its name is CBOFROM_ORG_LEVEL_ID, compared without regard to case.
        /// </summary>
        void OnMasterValidated(object sender, EventArgs e)
        {
            try
            {
                ((GARRERIANameIDCom)sender).ProcessMa();
                if (((GARRERIANameIDCom)sender).IsChanged)
                {
                    //Day thong tin nguoi changed data xuong, de nhan dien su thay doi xuong bang grid
                    BindingContext[tempImport.DataSet].EndCurrentEdit();

                    //Process for Position
                    if (((Control)sender).Name.ToUpper() == "CBOFROM_ORG_LEVEL_ID")
                    {
                        // Unlike the lookup handler, this one clears comboFilter's value before
                        // its table is reloaded. A value chosen under the old organisation level
                        // is therefore not left selected.
                        comboFilter.ComboBox.EditValue = string.Empty;

                        if (GARRERIAMain.isSelect_Pos_By_Org)
                        {
                            if (((employeeIdField.txtID.EditValue != null ? employeeIdField.txtID.EditValue.ToString() : "")).Length != 0)
                            {
                                if ((employeeIdField.txtID.EditValue != null ? employeeIdField.txtID.EditValue.ToString() : "") != idFilter)
                                {
                                    // The null branch in this concatenation is never taken,
                                    // because the length check two levels up has already ruled out
                                    // a null value.
                                    GARRERIAMain.TableManager.LoadTableByFilter(tempImport.DataSet, "Org_Level_ID#1", Lookups.StringLookup.Get(294306) + (employeeIdField.txtID.EditValue != null ? employeeIdField.txtID.EditValue.ToString() : null) + Lookups.StringLookup.Get(6511));
                                }
                                else
                                {
                                    GARRERIAMain.TableManager.LoadTableByFilter(tempImport.DataSet, "Org_Level_ID#1", Lookups.StringLookup.Get(8117));
                                }
                            }
                            else
                            {
                                // A blank employee ID falls back to the same fixed filter used
                                // when the option is off or the ID equals idFilter.
                                GARRERIAMain.TableManager.LoadTableByFilter(tempImport.DataSet, "Org_Level_ID#1", Lookups.StringLookup.Get(8117));
                            }
                        }
                        else
                        {
                            GARRERIAMain.TableManager.LoadTableByFilter(tempImport.DataSet, "Org_Level_ID#1", Lookups.StringLookup.Get(8117));
                        }
                    }
                }
            }
            catch (GARRERIAException ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
        #endregion

        #region Override

        /// <summary>
        /// The order of steps matters. The grid ends its edit first, so a value still held there
        /// reaches tempImport before tempImport ends its own edit. Only then are empty rows
        /// removed, so a row is judged on its committed values.
        /// </summary>
        public virtual void EndEdit()
        {
            this.grid.EndEdit();
            tempImport.EndEdit();
            tempImport.RemoveEmptyRows();
        }
        protected override ChangedStatus CheckChanged()
        {
            // Pending edits are committed first, so whatever runs after this check sees the grid's
            // latest values in tempImport.
            EndEdit();
            // The result is Changed whatever the rows contain, so any caller checking for changes
            // always treats this list as modified.
            return ChangedStatus.Changed;
        }
        #endregion
    }
}
