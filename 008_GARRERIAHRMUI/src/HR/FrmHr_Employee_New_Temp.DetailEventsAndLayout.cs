/*
 * Handles the detail events of the employee edit form and keeps its screen layout in the
 * SYS_COMPANY_LAYOUT table. The handlers share employeeManager.DataSet, which the controls are
 * bound to through BindingContext. Most of them call EndCurrentEdit first, so the pending control
 * values reach the bound row before dependent fields are cleared or a contract period is
 * recalculated. For the layout, LoadLayoutFromDatabase looks up the saved layout for this form
 * name and language. When there is none, SaveLayout3(true) inserts the current layout; otherwise
 * RestoreLayout applies the stored text.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using GARRERIA.Base.Forms;
using GARRERIA.Base.Classes;
using GARRERIA.HRMUI;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Security;
using GARRERIA.Base.Utilities;

using GARRERIA.Base.Controls;
using GARRERIA.HRMBusiness.HR;
using DevExpress.XtraEditors;
using GARRERIA.HRMUI.Systems;

using System.IO;

using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.Common;
namespace GARRERIA.HRMUI.HR
{
    /// <summary>
    /// Form Main Table Edit
    /// </summary>
    public partial class FrmHr_Employee_New_Temp : FrmBase2
    {
        private void UpdateComboStates(object sender, EventArgs e)
        {
            // The sender's name is upper-cased and compared with upper-cased column names, so a
            // control is matched only when it is named after its column, ignoring case.
            string str_fieldName = ((Control)sender).Name.ToUpper();

            if (str_fieldName == Hr_Employee_Table.ORG_CODE.ToUpper())
            {
                // IndexOf returns -1 while the position table is absent, so the table is loaded
                // and comboInput04 is bound only the first time; later organization changes reach
                // the return and do nothing.
                if (employeeManager.DataSet.Tables.IndexOf(Hr_Position_Table.TABLE_NAME) < 0)
                {
                    employeeManager.LoadDm(Hr_Position_Table.TABLE_NAME);
                    comboInput04.Set(GARRERIAMain, Hr_Position_Table.TABLE_NAME, employeeManager.DataSet, Hr_Position_Table.POS_CODE,
                    Hr_Position_Table.POS_NAME, ComboComType.NameOnly, false, GARRERIAComboCom.GARRERIAComboComMode.Standard);
                    comboInput04.ComboBox.Enabled = false;
                }
                return;
            }

            // Same load-once rule as the organization branch, here for the reference table that
            // feeds mruDepartmentCombo.
            if (str_fieldName == Hr_EmployeeRef_Table.EMPREF_TYPE.ToUpper())
            {
                if (employeeManager.DataSet.Tables.IndexOf(Hr_EmployeeRef_Table.TABLE_NAME) < 0)
                {
                    employeeManager.LoadDm(Hr_EmployeeRef_Table.TABLE_NAME);
                    // The combo is bound to the whole reference table, with EMPREF_CODE as its
                    // value column, and is then disabled.
                    mruDepartmentCombo.Set(GARRERIAMain, employeeManager.DataSet.Tables[Hr_EmployeeRef_Table.TABLE_NAME], Hr_EmployeeRef_Table.EMPREF_CODE);
                    mruDepartmentCombo.MruEdit.Enabled = false;
                }
            }
        }
        /// <summary>
        /// Handles a committed lookup edit on a GARRERIANameIDCom. The sender must be that type, or
        /// the cast throws and the error goes to the exception manager.
        /// </summary>
        private void SaveLookupChanges(object sender, EventArgs e)
        {
            try
            {
                ((GARRERIANameIDCom)sender).ProcessLookup();
                // Nothing is committed or cleared unless ProcessLookup left the control marked as
                // changed.
                if (((GARRERIANameIDCom)sender).IsChanged)
                {
                    // Pushes the lookup's value into the current dataset row before the dependent
                    // controls below are cleared.
                    this.BindingContext[employeeManager.DataSet].EndCurrentEdit();

                    // Changing the employee ID clears the name-ID and title fields and reloads the
                    // organization table with a filter chosen by isSelect_Pos_By_Org.
                    if (((Control)sender).Name.ToUpper() == Hr_Employee_Table.EMP_ID.ToUpper())
                    {
                        employeeNameId.txtID.EditValue = string.Empty;
                        TitleCombo.ComboBox.EditValue = string.Empty;
                        if (GARRERIAMain.isSelect_Pos_By_Org)
                        {
                            // The long filter is used only when the combo ID is non-empty and
                            // differs from selectedOrgKey. For example, CorpId "C1", ID "D2" and
                            // EMP_TYPE "T" give the filter "C1D2T"; in every other case the filter
                            // is CorpId alone.
                            if (((EmployeeNameIdCombo.txtID.EditValue).ToString().Length > 0) && (((EmployeeNameIdCombo.txtID.EditValue).ToString() != selectedOrgKey)))
                            {
                                DataTable table = GARRERIAMain.TableManager.LoadTableByFilter(employeeManager.DataSet, Hr_Organization_Table.TABLE_NAME, MasterObject.CorpId + ((EmployeeNameIdCombo.txtID.EditValue)?.ToString()) + employeeManager.Hr_Org.EMP_TYPE);
                            }
                            else
                            {
                                DataTable table = GARRERIAMain.TableManager.LoadTableByFilter(employeeManager.DataSet, Hr_Organization_Table.TABLE_NAME, MasterObject.CorpId);
                            }
                        }
                        else
                        {
                            DataTable table = GARRERIAMain.TableManager.LoadTableByFilter(employeeManager.DataSet, Hr_Organization_Table.TABLE_NAME, MasterObject.CorpId);
                        }
                    }

                    // For the name control, the display name resolved by lookupNameId is copied
                    // into the name text box.
                    if (((Control)sender).Name.ToUpper() == Hr_Employee_Table.EMP_NAME.ToUpper())
                    { nameTextCom.Textbox.EditValue = lookupNameId.DisplayName; }
                }
            }
            catch (GARRERIAException ex)
            {
                // Both catch blocks send the error to the same exception manager, so neither kind
                // of error leaves the handler.
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
        /// <summary>
        /// Follows the same steps as SaveLookupChanges, but runs ProcessMa and has no branch for
        /// the name control.
        /// </summary>
        private void SaveMaChanges(object sender, EventArgs e)
        {
            try
            {
                ((GARRERIANameIDCom)sender).ProcessMa();
                if (((GARRERIANameIDCom)sender).IsChanged)
                {
                    this.BindingContext[employeeManager.DataSet].EndCurrentEdit();

                    if (((Control)sender).Name.ToUpper() == Hr_Employee_Table.EMP_ID.ToUpper())
                    {
                        employeeNameId.txtID.EditValue = string.Empty;
                        TitleCombo.ComboBox.EditValue = string.Empty;
                        if (GARRERIAMain.isSelect_Pos_By_Org)
                        {
                            if (((EmployeeNameIdCombo.txtID.EditValue).ToString().Length > 0) && (((EmployeeNameIdCombo.txtID.EditValue).ToString() != selectedOrgKey)))
                            {
                                DataTable table = GARRERIAMain.TableManager.LoadTableByFilter(employeeManager.DataSet, Hr_Organization_Table.TABLE_NAME, MasterObject.CorpId + ((EmployeeNameIdCombo.txtID.EditValue)?.ToString()) + employeeManager.Hr_Org.EMP_TYPE);
                            }
                            else
                            {
                                DataTable table = GARRERIAMain.TableManager.LoadTableByFilter(employeeManager.DataSet, Hr_Organization_Table.TABLE_NAME, MasterObject.CorpId);
                            }
                        }
                        else
                        {
                            DataTable table = GARRERIAMain.TableManager.LoadTableByFilter(employeeManager.DataSet, Hr_Organization_Table.TABLE_NAME, MasterObject.CorpId);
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
        /// <summary>
        /// Replaces tableFinalName in dso with a copy of tableSourceName, filtered by rowFilter.
        /// itemValue only decides whether the filter is applied: an empty itemValue copies every
        /// row.
        /// </summary>
        private void CopyFilteredTable(DataSet dso, string tableFinalName, string tableSourceName, string rowFilter, string itemValue)
        {
            try
            {
                DataTable dtemp = null;
                DataView dv = new DataView(dso.Tables[tableSourceName]);
                if (itemValue != string.Empty)
                {
                    dv.RowFilter = rowFilter;
                }
                dtemp = dv.ToTable();
                dtemp.TableName = tableFinalName;
                // The copy is keyed on the column named by the source's first primary-key column,
                // so the source table must have a primary key, or PrimaryKey[0] throws.
                dtemp.PrimaryKey = new[] { dtemp.Columns[dso.Tables[tableSourceName].PrimaryKey[0].ColumnName] };
                if (dtemp != null)
                {
                    // Remove throws when tableFinalName is not in dso. That is an
                    // ArgumentException, not a GARRERIAException, so the catch below does not
                    // handle it.
                    dso.Tables.Remove(tableFinalName);
                    dso.Tables.Add(dtemp);
                }
            }
            catch (GARRERIAException exp)
            {
                // Only GARRERIAException is shown to the user here; other exceptions go on to the
                // caller.
                GARRERIAMessageBox.ShowErrorMessage(exp.Message);
                return;
            }
        }
        /// <summary>
        /// Resolves the dictionary list form type from the shared UI lookup rather than the HRM one
        /// used below.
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
            // Opens the transaction configuration list for this form's TranId without blocking the
            // form.
            new FrmSys_Tran_Config_EditList(this.GARRERIAMain, this.TranId, true).Show();
        }
        public override System.Data.DataRow NewDetail()
        {
            // This form creates no detail rows, so callers get null.
            return null;
        }
        private void ChoosePhoto(object sender, EventArgs e)
        {
            Image imgnull = null;
           
            OpenFileDialog openFileDialog1 = new OpenFileDialog();
            // FilterIndex 1 selects the JPEG entry first.
            openFileDialog1.Filter = "Files JPEG|*.jpg|PNG|*.png|Bitmap|*.bmp";

            openFileDialog1.FilterIndex = 1;
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                FileInfo objfileinfo = new FileInfo(openFileDialog1.FileName);
                // Image.FromFile keeps the file open for as long as the image exists.
                imgnull = Image.FromFile(openFileDialog1.FileName);
            }
            // A cancelled dialog leaves imgnull null, so the photo box is cleared and null is
            // passed to imageToByteArray.
            photoEdit.Image = imgnull;
            // The photo is stored in the image row as bytes, not as an Image object.
            employeeManager.Hr_Img.EMPLOYEE_PHOTO = imageToByteArray(imgnull);
        }


        public byte[] imageToByteArray(System.Drawing.Image imageIn)
        {
            // ImageConverter serializes the Image into a byte array.
            System.Drawing.ImageConverter converter = new System.Drawing.ImageConverter();
            return (byte[])converter.ConvertTo(imageIn, typeof(byte[]));
        }
        public override void PrintRecord()
        {

        }

        private void OnContractDateChanged(object sender, EventArgs e)
        {
            try
            {
                // Recalculation runs only when the date control reports a change and holds a real
                // date, neither null nor DBNull.
                if (contractDateEdit.IsChanged)
                {
                    if (this.contractDateEdit.DateTime.EditValue != null)
                    {
                        if (contractDateEdit.DateTime.EditValue != System.DBNull.Value)
                        {
                            // Commits the new date into the contract row so that
                            // Calculate_ContractPeriod reads it and not the old value.
                            this.BindingContext[employeeManager.Hr_Contract.DataSet, employeeManager.Hr_Contract.TableName].EndCurrentEdit();
                            // A null category EditValue throws here, and the empty catch below
                            // swallows it, so the period is left unchanged.
                            string contract_code = ((this.CategoryCombo.ComboBox.EditValue).ToString());
                            if (contract_code != null)
                            {
                                // An empty category code skips the recalculation.
                                if (contract_code != string.Empty)
                                {
                                    employeeManager.Hr_Contract.Calculate_ContractPeriod(contract_code);
                                }
                            }
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Unlike OnContractDateChanged, this runs the recalculation with no change or empty-code
        /// checks; any exception, such as a null category, is swallowed.
        /// </summary>
        private void RecalculateContractPeriod(object sender, EventArgs e)
        {
            try
            {
                this.BindingContext[employeeManager.Hr_Contract.DataSet, employeeManager.Hr_Contract.TableName].EndCurrentEdit();
                string contract_code = ((this.CategoryCombo.ComboBox.EditValue).ToString());
                employeeManager.Hr_Contract.Calculate_ContractPeriod(contract_code);
            }
            catch
            {
            }
        }

        #region HELPERS
        private void LoadLayoutFromDatabase()
        {
            Database db = GARRERIAMain.DbMain;
            // One layout row is kept per upper-cased form name and upper-cased language.
            string selectStr = "Select VALUE From SYS_COMPANY_LAYOUT WHERE SCREEN_NAMEREF = @SCREEN_NAMEREF AND LANGUAGE = @LANGUAGE";

            System.Data.Common.DbCommand cmdload = db.GetSqlStringCommand(selectStr);
            db.AddInParameter(cmdload, "@SCREEN_NAMEREF", DbType.String, this.Name.ToUpper());
            db.AddInParameter(cmdload, "@LANGUAGE", DbType.String, GARRERIAMain.Language.ToString().ToUpper());
            Object result = GARRERIAMain.DbMain.ExecuteScalar(cmdload);

            // When no row is found or its VALUE is null, the current layout is inserted instead of
            // restored.
            if (result == null || result == DBNull.Value)
            {
                SaveLayout3(true);
                return;
            }
            RestoreLayout(result.ToString());
        }
        private void SaveLayout3(bool blnAdd)
        {
            // The layout-configuration security check runs before the layout is serialized or
            // anything is written.
            GARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunctionCollection.SYS_CONFIG_FORMLAYOUT, MIRORIAFunctionCollection.EXECU_SYS_CONFIG_FORMLAYOUT, DataAction.ExecuteAction, string.Empty);
            System.IO.Stream Layoutmo = new System.IO.MemoryStream();
            this.layoutControl.SaveLayoutToStream(Layoutmo);
            // SaveLayoutToStream leaves the position at the end; without this seek, ReadToEnd
            // would return an empty string.
            var position = Layoutmo.Seek(0, System.IO.SeekOrigin.Begin);

            // The layout is stored as UTF-8 text, which RestoreLayout encodes back into bytes with
            // the same encoding.
            string stream = new System.IO.StreamReader(Layoutmo, Encoding.UTF8).ReadToEnd();
            Database db = GARRERIAMain.DbMain;

            // blnAdd chooses between inserting a new row and updating the row with the same form
            // name and language.
            if (blnAdd)
            {
                string updateStr = "Insert into SYS_COMPANY_LAYOUT(SCREEN_NAMEREF, LANGUAGE, VALUE, CREATED_BY) Values(@SCREEN_NAMEREF, @LANGUAGE, @VALUE, @CREATED_BY)";
                DbCommand cmdInsert = db.GetSqlStringCommand(updateStr);
                db.AddInParameter(cmdInsert, "@SCREEN_NAMEREF", DbType.String, this.Name.ToUpper());
                db.AddInParameter(cmdInsert, "@LANGUAGE", DbType.String, GARRERIAMain.Language.ToString().ToUpper());
                db.AddInParameter(cmdInsert, "@VALUE", DbType.String, stream);
                // CREATED_BY is always the fixed value "HRM".
                db.AddInParameter(cmdInsert, "@CREATED_BY", DbType.String, "HRM");

                try
                {
                    Int32 nRows = db.ExecuteNonQuery(cmdInsert);

                }
                catch (GARRERIAException)
                {
                    // Only GARRERIAException is caught here; other database errors pass to the
                    // caller.
                    GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.ResourceManager.GetLocalizedText("ERR_Display_Layout_Error", "PublicTxt"));
                }
            }
            else
            {
                // Updates only VALUE, matching on the same form name and language key as the
                // insert and the load.
                string updateStr = "Update SYS_COMPANY_LAYOUT Set VALUE = @VALUE WHERE SCREEN_NAMEREF = @SCREEN_NAMEREF AND LANGUAGE = @LANGUAGE";
                DbCommand cmdUpdate = db.GetSqlStringCommand(updateStr);
                db.AddInParameter(cmdUpdate, "@VALUE", DbType.String, stream);
                db.AddInParameter(cmdUpdate, "@SCREEN_NAMEREF", DbType.String, this.Name.ToUpper());
                db.AddInParameter(cmdUpdate, "@LANGUAGE", DbType.String, GARRERIAMain.Language.ToString().ToUpper());

                try
                {
                    Int32 nRows = db.ExecuteNonQuery(cmdUpdate);

                }
                catch (GARRERIAException)
                {
                    GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.ResourceManager.GetLocalizedText("ERR_Display_Layout_Error", "PublicTxt"));
                }
            }
        }
        private void RestoreLayout(String DataLayout)
        {
            // The UTF-8 bytes form a new stream positioned at 0, so RestoreLayoutFromStream reads
            // the whole layout.
            System.IO.MemoryStream memory_stream = new System.IO.MemoryStream(Encoding.UTF8.GetBytes(DataLayout));
            this.layoutControl.RestoreLayoutFromStream(memory_stream);
        }
        #endregion
    }

}
