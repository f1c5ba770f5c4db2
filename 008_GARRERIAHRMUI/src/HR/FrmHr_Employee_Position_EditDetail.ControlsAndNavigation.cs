/*
 * Edits one employee position record on a detail form. SetControls binds the combos and selects to
 * tables in the pHr_Position data set and fills the read-only code and name boxes. LoadLayout then
 * locks those two boxes and hides the print button. Toolbar navigation clicks are matched by
 * control name to update, delete, new, previous or next actions. Lookup and maintain clicks commit
 * the pending binding edit; a maintain click can also reload a dependent lookup table in
 * pHr_Position.DataSet, filtered by the ID chosen in another select. Errors are sent to the main
 * form's exception manager rather than rethrown.
 */
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraReports.UI;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.HRMBusiness.HR;
using GARRERIA.HRMUI.Systems;
using System;
using System.Data;
using System.Windows.Forms;

namespace GARRERIA.HRMUI.HR
{
    public partial class FrmHr_Employee_Position_EditDetail : FrmDataEditDetail_Layout
    {
        #region Initialize
        /// <summary>
        /// Wires each combo and select to a table in pHr_Position.DataSet, named through the string
        /// table. TableMruEdit is the exception and binds to a table of DataObject.DataSet. The
        /// code and name boxes come from SelectedPositionCode and PositionNameText, so those must
        /// be set before this runs.
        /// </summary>
        public override void SetControls()
        {
            StatusCombo.Set(GARRERIAMain, Lookups.StringTable.Get(3486), pHr_Position.DataSet, Lookups.StringTable.Get(3463), Lookups.StringTable.Get(3509), GARRERIA.Base.Controls.ComboComType.NameOnly, false);
            TypeCombo.Set(GARRERIAMain, Lookups.StringTable.Get(3571), pHr_Position.DataSet, Lookups.StringTable.Get(3536), Lookups.StringTable.Get(3606), GARRERIA.Base.Controls.ComboComType.NameOnly, false);
            OrganizationSelect.Set(GARRERIAMain, pHr_Position.DataSet, Lookups.StringTable.Get(3119), GARRERIA.Base.Controls.ListType.GRID, false);
            PostSelect.Set(GARRERIAMain, pHr_Position.DataSet, Lookups.StringTable.Get(3486), GARRERIA.Base.Controls.ListType.GRID, false);
            LevelCombo.Set(GARRERIAMain, Lookups.StringTable.Get(80952), pHr_Position.DataSet, Lookups.StringTable.Get(196803), Lookups.StringTable.Get(199022), GARRERIA.Base.Controls.ComboComType.NameOnly, false);
            RankCombo.Set(GARRERIAMain, Lookups.StringTable.Get(25941), pHr_Position.DataSet, Lookups.StringTable.Get(25922), Lookups.StringTable.Get(25966), GARRERIA.Base.Controls.ComboComType.NameOnly, false);
            DepartmentSelect.Set(GARRERIAMain, pHr_Position.DataSet, Lookups.StringTable.Get(8084), GARRERIA.Base.Controls.ListType.GRID, false);
            TableMruEdit.Set(GARRERIAMain, DataObject.DataSet.Tables[Lookups.StringTable.Get(1485602)], Lookups.StringTable.Get(196936));
            PositionSelect.Set(GARRERIAMain, pHr_Position.DataSet, Lookups.StringTable.Get(136460), GARRERIA.Base.Controls.ListType.GRID, false);
            ManagerSelect.Set(GARRERIAMain, pHr_Position.DataSet, Lookups.StringTable.Get(136572), GARRERIA.Base.Controls.ListType.GRID, false);
            JobSelect.Set(GARRERIAMain, pHr_Position.DataSet, Lookups.StringTable.Get(136485), GARRERIA.Base.Controls.ListType.GRID, false);

            CodeTextBox.Textbox.EditValue = SelectedPositionCode;
            NameTextBox.Textbox.EditValue = PositionNameText;

        }
        #endregion


        /// <summary>
        /// Clears every row held by pHr_Position and then calls UpdateData straight away, so the
        /// deletion is followed by a write in the same call.
        /// </summary>
        public void DeleteAllRecord()
        {
            pHr_Position.DeleteAll();
            pHr_Position.UpdateData();
        }
        
        #region Events
        /// <summary>
        /// Dispatches on the clicked control's Name, compared with names from the string table. The
        /// first match wins, and a name that matches none of them does nothing.
        /// </summary>
        private void OnNavigationClick(object sender, EventArgs e)
        {
            try
            {
                string sName = ((Control)sender).Name;
                if (sName.Equals(Lookups.StringTable.Get(288676)))
                {
                    UpdateRecord();
                }
                else if (sName.Equals(Lookups.StringTable.Get(208015)))
                {
                    // After a delete the form moves to the next record, so it does not stay on the
                    // removed row.
                    DeleteRecord();
                    NextRecord();
                }
                else if (sName.Equals(Lookups.StringTable.Get(938964)))
                {
                    NewRecord();   
                }
                else if (sName.Equals(Lookups.StringTable.Get(938977)))
                {
                    PreviousRecord();
                }
                else if (sName.Equals(Lookups.StringTable.Get(938992)))
                {
                    NextRecord();
                }
            }
            catch (GARRERIAException ex)
            {
                // A GARRERIAException is also passed to OnError. Other exceptions are only logged
                // through the exception manager.
                GARRERIAMain.ExceptionManager.ProcessException(ex);
                OnError(ex);
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
            finally
            {

            }
        }
        /// <summary>
        /// Result_close is set only after the base update returns. If the base update throws, the
        /// close result is left unchanged.
        /// </summary>
        public override void UpdateRecord()
        {
            base.UpdateRecord();
            base.Result_close = DialogResult.OK;
        }
        
        /// <summary>
        /// Runs only while the toolbar reports printing as enabled. It reads the ID and effective
        /// date from the first row of DataObject.DataTable, so that table must hold at least one
        /// row. LoadLayout hides the print button, but it does not change PrintEnable.
        /// </summary>
        public override void PrintRecord()
        {
            if (toolbar.PrintEnable)
            {
                object objID = DataObject.DataTable.Rows[0]["Hr_Employee_DetailId"];
                DateTime dtEffectDate = Convert.ToDateTime(DataObject.DataTable.Rows[0]["EffectiveDate"]);
                DialogResult dsr = new FrmHr_Employee_Position_Print(GARRERIAMain,pHr_Position,  objID,SelectedPositionCode,false  , dtEffectDate).ShowDialog();
                
            }
        }

        /// <summary>
        /// The base layout is loaded first, and then the code and name boxes are disabled so the
        /// position identity can't be edited here.
        /// </summary>
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
            CodeTextBox.Textbox.Enabled = false;
            NameTextBox.Textbox.Enabled = false;
            toolbar.PrintVisible =  DevExpress.XtraBars.BarItemVisibility.Never;
        }

        public override void SaveLayout(GARRERIAMain ftsmain)
        {
            base.SaveLayout(ftsmain);
        }

       /// <summary>
       /// After the control runs its lookup, EndCurrentEdit is called only if the control reports a
       /// change. This pushes the new value into the current row of DataObject's table.
       /// </summary>
       private void OnLookupClick(object sender, EventArgs e)
        {
            try
            {
                ((GARRERIAControl)sender).ProcessLookup();
                if (((GARRERIAControl)sender).IsChanged)
                {
                    BindingContext[DataObject.DataSet, DataObject.TableName].EndCurrentEdit();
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
            finally
            {

            }
        }
        /// <summary>
        /// Runs the control's maintain action and, if it changed, commits the edit. It then picks a
        /// table to reload by comparing the upper-cased sender name with string-table names. Each
        /// of the three checks is separate, not else-if, and every reload targets a table inside
        /// pHr_Position.DataSet.
        /// </summary>
        private void OnMaintainClick(object sender, EventArgs e)
        {
            try
            {
                ((GARRERIAControl)sender).ProcessMa();
                if (((GARRERIAControl)sender).IsChanged)
                {
                    BindingContext[DataObject.DataSet, DataObject.TableName].EndCurrentEdit();
                    // Reloads one lookup table, filtered by the ID currently in PositionSelect.
                    if (((Control)(GARRERIAControl)sender).Name.ToUpper().Equals(Lookups.StringTable.Get(1706320)))
                    {
                        DataTable dt = GARRERIAMain.TableManager.LoadLocalizedTable(pHr_Position.DataSet, Lookups.StringTable.Get(136572), Lookups.StringTable.Get(23943), Lookups.StringTable.Get(446064) + PositionSelect.txtID.EditValue + Lookups.StringTable.Get(6511));
                    }
                    // Reloads another lookup table, filtered by the ID currently in ManagerSelect.
                    if (((Control)(GARRERIAControl)sender).Name.ToUpper().Equals(Lookups.StringTable.Get(1706353)))
                    {
                        DataTable dt = GARRERIAMain.TableManager.LoadLocalizedTable(pHr_Position.DataSet, Lookups.StringTable.Get(136485), Lookups.StringTable.Get(23943), Lookups.StringTable.Get(446095) + ManagerSelect.txtID.EditValue + Lookups.StringTable.Get(6511));
                        
                    }
                    // Reloads the table that the status combo also uses. It is filtered by
                    // organization only when isSelect_Pos_By_Org is on and the organization ID is
                    // non-empty and differs from SelectedOrgCode. For example, with org ID "A" and
                    // SelectedOrgCode "B" the filter includes "A". If the ID equals
                    // SelectedOrgCode, is empty, or the flag is off, the same fixed filter is used
                    // instead.
                    if (((Control)(GARRERIAControl)sender).Name.ToUpper().Equals(Lookups.StringTable.Get(1706386)))
                    {
                        if (GARRERIAMain.isSelect_Pos_By_Org)
                        {
                            if (OrganizationSelect.txtID.EditValue.ToString().Length > 0)
                            {
                                if (OrganizationSelect.txtID.EditValue.ToString() != SelectedOrgCode)
                                {
                                    DataTable dtExe = GARRERIAMain.TableManager.LoadLocalizedTable(pHr_Position.DataSet, Lookups.StringTable.Get(3486), Lookups.StringTable.Get(23943), Lookups.StringTable.Get(294306) + OrganizationSelect.txtID.EditValue.ToString() + Lookups.StringTable.Get(6511));
                                }
                                else
                                {
                                    DataTable dtExe = GARRERIAMain.TableManager.LoadLocalizedTable(pHr_Position.DataSet, Lookups.StringTable.Get(3486), Lookups.StringTable.Get(23943), Lookups.StringTable.Get(8117));
                                }
                               
                            }
                            else
                            {
                                DataTable dtExe = GARRERIAMain.TableManager.LoadLocalizedTable(pHr_Position.DataSet, Lookups.StringTable.Get(3486), Lookups.StringTable.Get(23943), Lookups.StringTable.Get(8117));
                            }
                        }
                        else
                        {
                            DataTable dtExe = GARRERIAMain.TableManager.LoadLocalizedTable(pHr_Position.DataSet, Lookups.StringTable.Get(3486), Lookups.StringTable.Get(23943), Lookups.StringTable.Get(8117));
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
            finally
            {

            }
        }
        #endregion
        /// <summary>
        /// Maps a table name to its list form type by delegating to the shared helper.
        /// </summary>
        public override Type GetFrmDicList(string tablename)
        {
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }

        /// <summary>
        /// Runs the base refresh and then refreshes each of the six select controls, so their
        /// displayed text follows the current IDs.
        /// </summary>
        public override void UpdateInfo()
        {
            base.UpdateInfo();
            DepartmentSelect.UpdateInfo();
            OrganizationSelect.UpdateInfo();
            JobSelect.UpdateInfo();
            ManagerSelect.UpdateInfo();
            PositionSelect.UpdateInfo();
            PostSelect.UpdateInfo();
        }
        /// <summary>
        /// Maps a table name to its edit-detail form type through the HRM dictionary helper.
        /// </summary>
        public override Type GetFrmDicEditDetail(string tablename)
        {
            return GetTypeHRMDic.GetTypeEditDetail(tablename);
        }

        /// <summary>
        /// The designer's components container is released only on an explicit dispose. The base
        /// dispose runs in both cases.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
    }
}
