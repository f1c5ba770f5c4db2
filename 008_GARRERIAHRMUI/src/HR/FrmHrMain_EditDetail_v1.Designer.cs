using System;
using System.Data;
using System.Windows.Forms;
using Resources;

namespace GARRERIA.HRMUI.HR
{
    partial class FrmHrMain_EditDetail_v1
    {
        private void LoadSecondaryCombo(object sender, System.EventArgs e)
        {
            try
            {
                DataSet ds = DataObject.DataSet;
                string tablename = StringTable.Get(915731);
                string tablename1 = StringTable.Get(136541);
                string _orderByClauss = StringTable.Get(446064);
                Object ls_Value = cmbRegion.ComboBox.EditValue;
                String ls_Where;
                if (ls_Value == null)
                {
                    ls_Where = null;
                }
                else
                {
                    ls_Where = ls_Value.ToString();
                }
                CopyFilteredTable(ds, tablename, tablename1, StringConcatenator2.Concatenate(_orderByClauss, ls_Where, StringTable.Get(6511)), Convert.ToString(ls_Value));
                cmbBank.Set(GARRERIAMain, StringTable.Get(915731), DataObject.DataSet, StringTable.Get(189320), StringTable.Get(189293), (GARRERIA.Base.Controls.ComboComType)IntConstants.ReadInt(513100), IntConstants.ReadInt(513104) != 0);
            }
            catch (GARRERIA.Base.Systems.GARRERIAException ex)
            {
                GARRERIA.Base.Utilities.GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }

        private void LoadPrimaryFromLookup(object sender, System.EventArgs e)
        {
            try
            {
                cmbRegion.Set(GARRERIAMain, StringTable.Get(136508), DataObject.DataSet, StringTable.Get(184837), StringTable.Get(184860), (GARRERIA.Base.Controls.ComboComType)IntConstants.ReadInt(513108), IntConstants.ReadInt(513112) != 0);
                cmbBank.Set(GARRERIAMain, StringTable.Get(136541), DataObject.DataSet, StringTable.Get(189320), StringTable.Get(189293), (GARRERIA.Base.Controls.ComboComType)IntConstants.ReadInt(513116), IntConstants.ReadInt(513120) != 0);
                DataRow dr = DataObject.DataSet.Tables[StringTable.Get(136541)].Rows.Find(Convert.ToString(lookUpSupervisor.EditValue));
                if (dr != null)
                {
                    cmbRegion.ComboBox.EditValue = dr[StringTable.Get(184837)].ToString();
                    cmbBank.ComboBox.EditValue = dr[StringTable.Get(189320)].ToString();
                    if ((int)DataObject.DataTable.Rows[IntConstants.ReadInt(513124)].RowState == IntConstants.ReadInt(513128))
                    {
                        DataObject.DataTable.Rows[IntConstants.ReadInt(513132)][StringTable.Get(933762)] = dr[StringTable.Get(184837)].ToString();
                        DataObject.DataTable.Rows[IntConstants.ReadInt(513136)][StringTable.Get(933797)] = dr[StringTable.Get(189320)].ToString();
                    }
                }
            }
            catch (GARRERIA.Base.Systems.GARRERIAException ex)
            {
                GARRERIA.Base.Utilities.GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }

        private void SyncPrimaryFromSecondary(object sender, System.EventArgs e)
        {
            try
            {
                DataRow dr = DataObject.DataSet.Tables[StringTable.Get(136541)].Rows.Find(Convert.ToString(cmbBank.ComboBox.EditValue));
                if (dr != null)
                {
                    cmbRegion.ComboBox.EditValue = dr[StringTable.Get(184837)].ToString();
                }
            }
            catch (GARRERIA.Base.Systems.GARRERIAException ex)
            {
                GARRERIA.Base.Utilities.GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }

        private void SyncThirdFromFourth(object sender, System.EventArgs e)
        {
            try
            {
                DataRow dr = DataObject.DataSet.Tables[StringTable.Get(136541)].Rows.Find(Convert.ToString(cmbTrainingLevel.ComboBox.EditValue));
                if (dr != null)
                {
                    cmbContractType.ComboBox.EditValue = dr[StringTable.Get(184837)].ToString();
                }
            }
            catch (GARRERIA.Base.Systems.GARRERIAException ex)
            {
                GARRERIA.Base.Utilities.GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }

        private void LoadThirdAndFourthFromParent(object sender, System.EventArgs e)
        {
            try
            {
                cmbContractType.Set(GARRERIAMain, StringTable.Get(136508), DataObject.DataSet, StringTable.Get(184837), StringTable.Get(184860), (GARRERIA.Base.Controls.ComboComType)IntConstants.ReadInt(513140), IntConstants.ReadInt(513144) != 0);
                cmbTrainingLevel.Set(GARRERIAMain, StringTable.Get(136541), DataObject.DataSet, StringTable.Get(189320), StringTable.Get(189293), (GARRERIA.Base.Controls.ComboComType)IntConstants.ReadInt(513148), IntConstants.ReadInt(513152) != 0);
                DataRow dr = DataObject.DataSet.Tables[StringTable.Get(136541)].Rows.Find(Convert.ToString(lookUpManager.EditValue));
                if (dr != null)
                {
                    cmbContractType.ComboBox.EditValue = dr[StringTable.Get(184837)].ToString();
                    cmbTrainingLevel.ComboBox.EditValue = dr[StringTable.Get(189320)].ToString();
                    if ((int)DataObject.DataTable.Rows[IntConstants.ReadInt(513156)].RowState == IntConstants.ReadInt(513160))
                    {
                        DataObject.DataTable.Rows[IntConstants.ReadInt(513164)][StringTable.Get(933832)] = dr[StringTable.Get(184837)].ToString();
                        DataObject.DataTable.Rows[IntConstants.ReadInt(513168)][StringTable.Get(933867)] = dr[StringTable.Get(189320)].ToString();
                    }
                }
            }
            catch (GARRERIA.Base.Systems.GARRERIAException ex)
            {
                GARRERIA.Base.Utilities.GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }

        public override void DeleteRecord()
        {
        }

        public override void RestoreRecord()
        {
        }

        public override void NewRecord()
        {
        }

        /// <summary>
        /// 快接鍵格幫助key
        /// </summary>
        /// <param name="keyData"></param>
        /// <returns></returns>
        protected override bool ProcessDialogKey(Keys keyData)
        {
            try
            {
                int li_key = (int)keyData;
                if (li_key == IntConstants.ReadInt(513172))
                {
                    this.ShowHelp();
                }
                else if (li_key == IntConstants.ReadInt(513176))
                {
                    this.Close();
                }
                string ls_keys = keyData.ToString();
                if (Resources.StringComparer.AreEqual(ls_keys, StringTable.Get(1486797)))
                {
                    NewRecord();
                }
                else if (Resources.StringComparer.AreEqual(ls_keys, StringTable.Get(1486818)))
                {
                    RestoreRecord();
                }
                else if (Resources.StringComparer.AreEqual(ls_keys, StringTable.Get(1486839)))
                {
                    CopyRecord();
                }
                else if (Resources.StringComparer.AreEqual(ls_keys, StringTable.Get(1486860)))
                { RefreshDm(); }
                else if (Resources.StringComparer.AreEqual(ls_keys, StringTable.Get(1486881)))
                { DeleteRecord(); }
                else if (Resources.StringComparer.AreEqual(ls_keys, StringTable.Get(1486902)))
                { UpdateRecord(); }
            }
            catch (GARRERIA.Base.Systems.GARRERIAException ex)
            {

                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
                this.OnError(ex);

            }
            catch (System.Exception ex)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);

            }

            return base.ProcessDialogKey(keyData);
        }

        private void HandleNoOp(object sender, System.EventArgs e)
        {

        }


        #region other methods

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion


    }
}
