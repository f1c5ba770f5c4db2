/*
 * Part of the employee profile edit form: it deletes the record, validates lookups, checks
 * permission to edit the date of birth and drives cascading region combos. Each combo handler
 * reads the selected value of a parent combo and calls BuildFilteredTable. That call replaces a
 * named table in DataObject.DataSet with the matching rows of a source table, and the handler then
 * rebinds the child combo to the replaced table. Two chains run side by side: ComboField10 to
 * CityCombo to ComboField11, and ComboField14 to ComboField13 to ComboField12; ComboField18 feeds
 * ComboField19 the same way. The lookup handlers go the other way, finding a row by key and
 * pushing its parent codes back into the combos. All of them share DataObject.DataSet, so the
 * tables they read must already be in it with primary keys set.
 */
using System;
using System.Data;

using System.Windows.Forms;

using DevExpress.XtraEditors;

using GARRERIA.Base.Classes;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;


using GARRERIA.HRMBusiness.HR;

using Resources;

namespace GARRERIA.HRMUI.HR
{
    /// <summary>
    /// Đây là form nhập Lý lịch cơ bản của nhân viên. 
    /// </summary>
    public partial class FrmHr_Employee_Info : FrmDataEditDetail_Layout
    {
        #region --delete record--

        /// <summary>
        /// DeleteAll is called on pHr_Info before UpdateData, so the update runs after the
        /// deletion; there is no exception handling here, so an exception from either call leaves
        /// this method.
        /// </summary>
        public override void DeleteRecord()
        {
            pHr_Info.DeleteAll();
            pHr_Info.UpdateData();
        }
        #endregion

        #region -- Lookup validate --

        /// <summary>
        /// ProcessLookup runs first so IsChanged reflects the new lookup result. EndCurrentEdit is
        /// called on the binding manager for DataObject's table only when it changed, which commits
        /// pending control values into the current row. GARRERIAException is caught before the
        /// general Exception, though both go to the same ExceptionManager call.
        /// </summary>
        private void ValidateLookupEdit(object sender, EventArgs e)
        {
            try
            {
                NameIdControlCast.CastToNameIdControl(sender).ProcessLookup();
                if (NameIdControlCast.CastToNameIdControl(sender).IsChanged)
                {
                    this.BindingContext[DataObject.DataSet, DataObject.TableName].EndCurrentEdit();
                }
            }
            catch (GARRERIAException fe)
            {
                GARRERIAMain.ExceptionManager.ProcessException(fe);
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Runs the same steps as ValidateLookupEdit: process the lookup, call EndCurrentEdit only
        /// on a change, and pass every exception to ExceptionManager.
        /// </summary>
        private void ValidateLookupEditCommit(object sender, EventArgs e)
        {
            try
            {
                NameIdControlCast.CastToNameIdControl(sender).ProcessLookup();
                if (NameIdControlCast.CastToNameIdControl(sender).IsChanged)
                {
                    this.BindingContext[DataObject.DataSet, DataObject.TableName].EndCurrentEdit();
                }
            }
            catch (GARRERIAException fe)
            {
                GARRERIAMain.ExceptionManager.ProcessException(fe);
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
        #endregion

        #region -- Load Editdetail --

        /// <summary>
        /// Both overrides resolve a form Type from a table name: the list type through the shared
        /// UI lookup and the edit-detail type through the HRM lookup.
        /// </summary>
        public override Type GetFrmDicList(string tablename)
        {
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }

        public override Type GetFrmDicEditDetail(string tablename)
        {
            return GARRERIA.HRMUI.Systems.GetTypeHRMDic.GetTypeEditDetail(tablename);
        }

        #endregion--Load Editdetail--

        #region --edit xml--

        /// <summary>
        /// Runs on a mouse event and asks SecurityManager to check the date-of-birth edit function
        /// with ExecuteAction and an empty string argument; any exception from the check is passed
        /// to ExceptionManager and does not leave the handler.
        /// </summary>
        private void CheckDobEditSecurity(object sender, MouseEventArgs e)
        {
            try
            {
                GARRERIAMain.SecurityManager.CheckSecurity(Base.Security.GARRERIAFunctionCollection.HR_EMPLOYEE_INFO_EDIT_DOB,
                    MIRORIAFunctionCollection.EXECU_HR_EMPLOYEE_INFO_EDIT_DOB,
                    DataAction.ExecuteAction, string.Empty);

            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
        #endregion

        #region -- Control change --

        private void LoadDistrictCombo(object sender, EventArgs e)
        {
            // Only GARRERIAException is caught below; an exception of any other type, such as one
            // from a missing table, leaves the handler.
            try
            {
                // Reads CityCombo and refills ComboField11, the last level of the first chain.
                object editValue = ((BaseEdit)CityCombo.ComboBox).EditValue;
                string editText = editValue == null ? null : editValue.ToString();
                // A null value is passed on as empty text, so no filter is applied.
                BuildFilteredTable(DataObject.DataSet, StringTable.Get(915510), StringTable.Get(136485),
                    StringTable.Get(446095) + editText + StringTable.Get(6511), Convert.ToString(editValue));
                // Set is called only after BuildFilteredTable has replaced the target table, so
                // the combo is given the dataset that already holds the new filtered rows.
                ComboField11.Set(GARRERIAMain, StringTable.Get(915510), DataObject.DataSet, StringTable.Get(189320), StringTable.Get(189293), (ComboComType)IntConstants.Get(561940), IntConstants.Get(561944) != 0);
            }
            catch (GARRERIAException fe)
            {
                GARRERIAMessageBox.ShowErrorMessage(fe.Message);
            }
        }

        /// <summary>
        /// Unlike the other handlers, this has no try/catch, so an exception here propagates out
        /// of the event.
        /// </summary>
        private void LoadCityCombo(object sender, EventArgs e)
        {
            // ComboField10's value filters the source table into the city list, and CityCombo is
            // rebound to it. The value is converted twice, once for the filter text and once as
            // the key that decides whether to filter at all.
            BuildFilteredTable(DataObject.DataSet, StringTable.Get(915481), StringTable.Get(136572),
                StringTable.Get(446064) + Convert.ToString(((BaseEdit)ComboField10.ComboBox).EditValue) + StringTable.Get(6511), Convert.ToString(((BaseEdit)ComboField10.ComboBox).EditValue));
            CityCombo.Set(GARRERIAMain, StringTable.Get(915481), DataObject.DataSet, StringTable.Get(189212), StringTable.Get(189185), (ComboComType)IntConstants.Get(561948), IntConstants.Get(561952) != 0);
        }

        private void LoadSubRegionCombo(object sender, EventArgs e)
        {
            // Same step as LoadCityCombo on the second chain: ComboField14's value filters the
            // same source table into the list for ComboField13, with no try/catch.
            BuildFilteredTable(DataObject.DataSet, StringTable.Get(915396), StringTable.Get(136572),
                StringTable.Get(446064) + Convert.ToString(((BaseEdit)ComboField14.ComboBox).EditValue) + StringTable.Get(6511), Convert.ToString(((BaseEdit)ComboField14.ComboBox).EditValue));
            ComboField13.Set(GARRERIAMain, StringTable.Get(915396), DataObject.DataSet, StringTable.Get(189212), StringTable.Get(189185), (ComboComType)IntConstants.Get(561956), IntConstants.Get(561960) != 0);
        }

        private void LoadVillageCombo(object sender, EventArgs e)
        {
            // Third level of the second chain: ComboField13's value filters the source table into
            // the list for ComboField12. For a null value editText stays null, but the key passed
            // is empty text, so BuildFilteredTable skips the filter and copies every row.
            object editValue = ((BaseEdit)ComboField13.ComboBox).EditValue;
            string editText = editValue == null ? null : editValue.ToString();
            BuildFilteredTable(DataObject.DataSet, StringTable.Get(915425), StringTable.Get(136485),
                StringTable.Get(446095) + editText + StringTable.Get(6511), Convert.ToString(editValue));
            ComboField12.Set(GARRERIAMain, StringTable.Get(915425), DataObject.DataSet, StringTable.Get(189320), StringTable.Get(189293), (ComboComType)IntConstants.Get(561964), IntConstants.Get(561968) != 0);
        }

        private void FillRegionFromVillage(object sender, EventArgs e)
        {
            try
            {
                // Finding the selected village row lets the handler fill the two parent combos
                // from it, so the higher-level fields stay consistent with the chosen village. A
                // null village edit value is looked up as empty text.
                DataRow dr = DataObject.DataSet.Tables[StringTable.Get(136485)].Rows.Find(Convert.ToString(((BaseEdit)ComboField12.ComboBox).EditValue));
                // Rows.Find needs a primary key on the searched table, and without one it throws
                // MissingPrimaryKeyException, which is not caught here. A key with no match gives
                // null and the combos keep their values.
                if (dr != null)
                {
                    ((BaseEdit)ComboField13.ComboBox).EditValue = dr[StringTable.Get(189212)].ToString();
                    ((BaseEdit)ComboField14.ComboBox).EditValue = dr[StringTable.Get(184837)].ToString();
                }
            }
            catch (GARRERIAException fe)
            {
                GARRERIAMessageBox.ShowErrorMessage(fe.Message);
            }
        }

        private void FillFieldsFromEmployeeLookup(object sender, EventArgs e)
        {
            try
            {
                // Rebinds the three first-chain combos to their source tables instead of the
                // filtered copies that the Load handlers build.
                ComboField10.Set(GARRERIAMain, StringTable.Get(136460), DataObject.DataSet, StringTable.Get(184837), StringTable.Get(184860), (ComboComType)IntConstants.Get(561984), IntConstants.Get(561988) != 0);
                CityCombo.Set(GARRERIAMain, StringTable.Get(136572), DataObject.DataSet, StringTable.Get(189212), StringTable.Get(915537), (ComboComType)IntConstants.Get(561992), IntConstants.Get(561996) != 0);
                ComboField11.Set(GARRERIAMain, StringTable.Get(136485), DataObject.DataSet, StringTable.Get(189320), StringTable.Get(915574), (ComboComType)IntConstants.Get(562000), IntConstants.Get(562004) != 0);

                // The employee lookup's value is used as a key into the same table the village row
                // comes from; when found, its three code columns are copied into the three combos.
                DataRow dr = DataObject.DataSet.Tables[StringTable.Get(136485)].Rows.Find(Convert.ToString(((BaseEdit)EmployeeLookup).EditValue));
                if (dr != null)
                {
                    ((BaseEdit)CityCombo.ComboBox).EditValue = dr[StringTable.Get(189212)].ToString();
                    ((BaseEdit)ComboField10.ComboBox).EditValue = dr[StringTable.Get(184837)].ToString();
                    ((BaseEdit)ComboField11.ComboBox).EditValue = dr[StringTable.Get(189320)].ToString();
                    // The same three codes are also written straight into the row's columns only
                    // when the row at the configured index is in the state given by the constant;
                    // otherwise only the combo values change.
                    if (DataObject.DataTable.Rows[IntConstants.Get(562008)].RowState == (DataRowState)IntConstants.Get(562012))
                    {
                        DataObject.DataTable.Rows[IntConstants.Get(562016)][StringTable.Get(189158)] = dr[StringTable.Get(189212)].ToString();
                        DataObject.DataTable.Rows[IntConstants.Get(562020)][StringTable.Get(189100)] = dr[StringTable.Get(184837)].ToString();
                        DataObject.DataTable.Rows[IntConstants.Get(562024)][StringTable.Get(189266)] = dr[StringTable.Get(189320)].ToString();
                    }
                }
            }
            catch (GARRERIAException fe)
            {
                GARRERIAMessageBox.ShowErrorMessage(fe.Message);
            }
        }

        private void FillFieldsFromBranchLookup(object sender, EventArgs e)
        {
            try
            {
                // Mirrors FillFieldsFromEmployeeLookup for the second chain, keyed by BranchLookup
                // and writing to a different set of row columns.
                ComboField14.Set(GARRERIAMain, StringTable.Get(136460), DataObject.DataSet, StringTable.Get(184837), StringTable.Get(184860), (ComboComType)IntConstants.Get(562028), IntConstants.Get(562032) != 0);
                ComboField13.Set(GARRERIAMain, StringTable.Get(136572), DataObject.DataSet, StringTable.Get(189212), StringTable.Get(915537), (ComboComType)IntConstants.Get(562036), IntConstants.Get(562040) != 0);
                ComboField12.Set(GARRERIAMain, StringTable.Get(136485), DataObject.DataSet, StringTable.Get(189320), StringTable.Get(915574), (ComboComType)IntConstants.Get(562044), IntConstants.Get(562048) != 0);

                DataRow dr = DataObject.DataSet.Tables[StringTable.Get(136485)].Rows.Find(Convert.ToString(((BaseEdit)BranchLookup).EditValue));
                if (dr != null)
                {
                    ((BaseEdit)ComboField13.ComboBox).EditValue = dr[StringTable.Get(189212)].ToString();
                    ((BaseEdit)ComboField14.ComboBox).EditValue = dr[StringTable.Get(184837)].ToString();
                    ((BaseEdit)ComboField12.ComboBox).EditValue = dr[StringTable.Get(189320)].ToString();
                    if (DataObject.DataTable.Rows[IntConstants.Get(562052)].RowState == (DataRowState)IntConstants.Get(562056))
                    {
                        DataObject.DataTable.Rows[IntConstants.Get(562060)][StringTable.Get(613030)] = dr[StringTable.Get(189212)].ToString();
                        DataObject.DataTable.Rows[IntConstants.Get(562064)][StringTable.Get(613003)] = dr[StringTable.Get(184837)].ToString();
                        DataObject.DataTable.Rows[IntConstants.Get(562068)][StringTable.Get(613057)] = dr[StringTable.Get(189320)].ToString();
                    }
                }
            }
            catch (GARRERIAException fe)
            {
                GARRERIAMessageBox.ShowErrorMessage(fe.Message);
            }
        }

        private void LoadNationalityDetailCombo(object sender, EventArgs e)
        {
            object editValue = ((BaseEdit)ComboField18.ComboBox).EditValue;
            string editText = editValue == null ? null : editValue.ToString();
            // ComboField18's value filters its source table into the list for ComboField19. It
            // uses the same filter prefix as the city and sub-region handlers but the value
            // columns of the district handler, with no try/catch.
            BuildFilteredTable(DataObject.DataSet, StringTable.Get(915731), StringTable.Get(136541),
                StringTable.Get(446064) + editText + StringTable.Get(6511), Convert.ToString(editValue));
            ComboField19.Set(GARRERIAMain, StringTable.Get(915731), DataObject.DataSet, StringTable.Get(189320), StringTable.Get(189293), (ComboComType)IntConstants.Get(562072), IntConstants.Get(562076) != 0);
        }
        #endregion

        /// <summary>
        /// Callers pass the source name as filteredTablename and the table to replace as
        /// targetTablename. The target must already be in ds, because DataTableCollection.Remove
        /// throws ArgumentException for an unknown name, and that exception is not caught here.
        /// </summary>
        void BuildFilteredTable(DataSet ds, string targetTablename, string filteredTablename, string rowFilter, string keyValue)
        {
            try
            {
                DataTable dt = new DataTable();
                DataView dv = new DataView(ds.Tables[filteredTablename]);
                // An empty keyValue skips the filter, so a key of "" copies the whole source
                // table, while a key of "12" applies the rowFilter built from that value. A null
                // key is not equal to empty text and would also apply the filter.
                if (!string.Equals(keyValue, string.Empty))
                {
                    dv.RowFilter = rowFilter;
                }

                // ToTable copies the rows visible through the view into a new table, so the source
                // table itself is not changed.
                dt = dv.ToTable();
                dt.TableName = targetTablename;
                // The primary key is set by column name from the source's first key column; a
                // source with no primary key makes PrimaryKey[0] throw.
                dt.PrimaryKey = new DataColumn[] { dt.Columns[ds.Tables[filteredTablename].PrimaryKey[0].ColumnName] };
                if (dt != null)
                {
                    // The old table is removed before the new one is added, since adding a second
                    // table with the same name would throw DuplicateNameException.
                    ds.Tables.Remove(targetTablename);
                    ds.Tables.Add(dt);
                }
            }
            catch (GARRERIAException fe)
            {
                GARRERIAMessageBox.ShowErrorMessage(fe.Message);
            }
        }
    }
}
