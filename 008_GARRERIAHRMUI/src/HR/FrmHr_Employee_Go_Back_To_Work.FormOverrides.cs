/*
 * Handles lookup and maintenance events from name-id controls, maps table names to dictionary form
 * types, and stores this form's layout in the database. Loading the layout queries a stored
 * setting keyed by the form name and the current language, both upper-cased. If no setting is
 * found, the current layout is saved through SaveLayout2; otherwise the layout is restored from
 * the stored text. SaveLayout2 turns the layout control into a UTF-8 string and builds one of two
 * SQL command texts, chosen by its flag. The contract period handlers commit pending binding edits
 * on the contract table before recalculating from the combo value.
 */
using System;
using System.Data;
using System.IO;
using System.Text;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using Resources;
namespace GARRERIA.HRMUI.HR
{
    public partial class FrmHr_Employee_Go_Back_To_Work : FrmBase2
    {
        /// <summary>
        /// Runs the sender's lookup, then commits the current edit on the dataset binding only when
        /// the control reports a change, so the chosen value reaches the business object's row.
        /// Exceptions of either kind go to the main exception manager instead of propagating.
        /// </summary>
        private void HandleLookupRequest(Object sender, EventArgs e)
        {
            try
            {
                // The sender must be castable by NameIdControlCast; if the cast fails, the
                // exception is caught below.
                NameIdControlCast.CastToNameIdControl(sender).ProcessLookup();
                if (NameIdControlCast.CastToNameIdControl(sender).IsChanged)
                {
                    this.BindingContext[businessObject.DataSet].EndCurrentEdit();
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
        /// Follows the same pattern as HandleLookupRequest, but calls ProcessMa on the control.
        /// </summary>
        private void HandleMaintenanceRequest(Object sender, EventArgs e)
        {
            try
            {
                NameIdControlCast.CastToNameIdControl(sender).ProcessMa();
                if (NameIdControlCast.CastToNameIdControl(sender).IsChanged)
                {
                    this.BindingContext[businessObject.DataSet].EndCurrentEdit();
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
        /// The list form type comes from the shared UI helper, while the edit detail type comes
        /// from the HRM dictionary helper.
        /// </summary>
        public override Type GetFrmDicList(string tablename)
        {
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }

        public override Type GetFrmDicEditDetail(string tablename)
        {
            return Systems.GetTypeHRMDic.GetTypeEditDetail(tablename);
        }
        
        /// <summary>
        /// Opens the configuration editor without blocking, passing the main object, TranId and
        /// FrmLayoutConfig.
        /// </summary>
        protected override void ShowConfigForm()
        {
            (new FrmSys_Tran_Config_EditList(GARRERIAMain, TranId, FrmLayoutConfig)).Show();
        }

        public override void UpdateInfo()
        {
        }

        /// <summary>
        /// Returning null means this form creates no detail rows.
        /// </summary>
        public override DataRow NewDetail()
        {
            return null;
        }

        public override void UpdateRecord()
        {
            // The base save runs first, so the completion message appears only if it returns
            // without throwing.
            base.UpdateRecord();
            GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetLocalizedText("MSG_MODIFY_COMPLETE", "Modify Completed !"));
        }

        public override ChangedStatus CheckChanged()
        {
            // Always reports no changes, so callers that check for pending edits never see any on
            // this form.
            return ChangedStatus.NoChanged;
        }

        public override void PrintRecord()
        {
        }

        private void LoadLayout2()
        {
            // Builds the query text from fixed fragments with the upper-cased form name and
            // language placed between them, then joins it into one SQL string.
            Microsoft.Practices.EnterpriseLibrary.Data.Database objDB = GARRERIAMain.DbMain;
            string[] cols = StringArrayFactory.CreateStringArray(IntConstants.Get(550664));
            cols[IntConstants.Get(550668)] = StringTable.Get(1633176);
            cols[IntConstants.Get(550672)] = this.Name.ToUpper();
            cols[IntConstants.Get(550676)] = StringTable.Get(6469);
            cols[IntConstants.Get(550680)] = GARRERIAMain.Language.ToString().ToUpper();
            cols[IntConstants.Get(550684)] = StringTable.Get(6511);
            System.Data.Common.DbCommand cmd = objDB.GetSqlStringCommand(StringConcatenator.Concatenate(cols));
            object res = GARRERIAMain.DbMain.ExecuteScalar(cmd);
            // A null or DBNull result means no setting is stored, so the current layout is saved
            // instead; FrmLayoutConfig decides which command branch SaveLayout2 runs.
            if (res == null || res == System.DBNull.Value)
            {
                SaveLayout2(FrmLayoutConfig);
                return;
            }
            RestoreLayout(res.ToString());
        }

        /// <summary>
        /// The security check runs before any serialization or database write.
        /// </summary>
        private void SaveLayout2(bool status)
        {
            GARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunctionCollection.SYS_CONFIG_FORMLAYOUT, MIRORIAFunctionCollection.EXECU_SYS_CONFIG_FORMLAYOUT, DataAction.ExecuteAction, string.Empty);
            Stream objStream  = new MemoryStream();            
            formLayout.SaveLayoutToStream(objStream);
            // Rewinding is needed because writing leaves the position at the end; without it the
            // reader would return an empty string.
            objStream.Seek(0, SeekOrigin.Begin);
            string strSetting = (new StreamReader(objStream, Encoding.UTF8)).ReadToEnd();

            // Both branches include the form name and language, but they use different fixed
            // fragments and place the setting at different positions.
            if (status)
            {
                string[] cols = StringArrayFactory.CreateStringArray(IntConstants.Get(550700));
                cols[IntConstants.Get(550704)] = StringTable.Get(1633297);
                cols[IntConstants.Get(550708)] = this.Name.ToUpper();
                cols[IntConstants.Get(550712)] = StringTable.Get(6469);
                cols[IntConstants.Get(550716)] = GARRERIAMain.Language.ToString().ToUpper();
                cols[IntConstants.Get(550720)] = StringTable.Get(1633420);
                // Doubling single quotes stops an apostrophe in the layout text from ending the
                // SQL string literal; for example, it's becomes it''s.
                cols[IntConstants.Get(550724)] = strSetting.Replace("'", "''");
                cols[IntConstants.Get(550728)] = StringTable.Get(125083);
                string cstring = StringConcatenator.Concatenate(cols);  
                try
                {
                    // The affected-row count in r is not used afterwards.
                    int r = GARRERIAMain.DbMain.ExecuteNonQuery(GARRERIAMain.DbMain.GetSqlStringCommand(cstring));
                }
                catch (GARRERIAException)
                {
                   // In this branch a GARRERIAException is reported as a layout that already
                   // exists. Other exception types are not caught here.
                   GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.ResourceManager.GetLocalizedText("MSG_ERR_LAYOUT_EXISTS", "Layout Configuration for this form exists !"));
                }
            }
            else
            {
                // In this branch the escaped setting comes before the form name and language.
                string[] cols = StringArrayFactory.CreateStringArray(IntConstants.Get(550732));
                cols[IntConstants.Get(550736)] = StringTable.Get(1633589);
                cols[IntConstants.Get(550740)] = strSetting.Replace("'", "''");
                cols[IntConstants.Get(550744)] = StringTable.Get(1633678);
                cols[IntConstants.Get(550748)] = this.Name.ToUpper();
                cols[IntConstants.Get(550752)] = StringTable.Get(6469);
                cols[IntConstants.Get(550756)] = GARRERIAMain.Language.ToString().ToUpper();
                cols[IntConstants.Get(550760)] = StringTable.Get(6511);
                string cstring = StringConcatenator.Concatenate(cols);
                try
                {
                    int r = GARRERIAMain.DbMain.ExecuteNonQuery(GARRERIAMain.DbMain.GetSqlStringCommand(cstring));
                }
                catch (GARRERIAException)
                {
                    // Here a GARRERIAException is reported as a missing layout, which mirrors the
                    // other branch.
                    GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.ResourceManager.GetLocalizedText("MSG_ERR_LAYOUT_NOTEXISTS", "Layout Configuration for this form does not exist !"));
                }
            }
        }

        private void RestoreLayout(string str)
        {
            // Decodes with UTF-8 to match the encoding used when the layout was saved.
            MemoryStream objstream = new MemoryStream(System.Text.Encoding.UTF8.GetBytes(str));
            formLayout.RestoreLayoutFromStream(objstream);
        }

        private void OnContractPeriodChanged(object sender, EventArgs e)
        {
            // Acts only when the numeric editor reports a change and the contract table has at
            // least one row; committing the edit first lets Calculate_ContractPeriod see the new
            // value.
            if (numericEditor.IsChanged)
                if (businessObject.Hr_Contract.DataTable.Rows.Count > 0)
                {
                    this.BindingContext[businessObject.Hr_Contract.DataSet, businessObject.Hr_Contract.TableName].EndCurrentEdit();
                    businessObject.Hr_Contract.Calculate_ContractPeriod(comboField5.ComboBox.EditValue.ToString());
                }
        }

        private void ApplyContractPeriod(object sender, EventArgs e)
        {
            // Unlike OnContractPeriodChanged, this handler runs whether or not the numeric editor
            // changed.
            if (businessObject.Hr_Contract.DataTable.Rows.Count > 0)
            {
                this.BindingContext[businessObject.Hr_Contract.DataSet, businessObject.Hr_Contract.TableName].EndCurrentEdit();
                // Only the first row is compared and updated, and the comparison is done on the
                // string forms.
                if (businessObject.Hr_Contract.DataTable.Rows[0]["EARLY_TEST_YN"].ToString() != comboField5.ComboBox.EditValue.ToString())
                {
                    businessObject.Hr_Contract.DataTable.Rows[0]["EARLY_TEST_YN"] = comboField5.ComboBox.EditValue.ToString(); 
                }
                businessObject.Hr_Contract.Calculate_ContractPeriod(comboField5.ComboBox.EditValue.ToString());
            }
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Designer components are disposed only when disposing is true, and the base Dispose
            // is always called.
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
