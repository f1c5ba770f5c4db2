/*
 * Sets up the recruitment request edit screen on top of its layout base form. LoadData creates the
 * request manager and keeps a typed reference to it, which the find, print, combo-binding and
 * LoadDm members rely on. Grid column editing, control enabling and layout item visibility each
 * come from IntConstants lookups, where a nonzero value means enabled. New detail rows are stamped
 * with the current user, time and local network value. Find, print, calculation and config screens
 * open as modal dialogs.
 */
using System;
using System.Data;
using System.Windows.Forms;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.HRMBusiness.Recruitment;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Base;
using GARRERIA.Base.Controls;
using Resources;
namespace GARRERIA.HRMUI.Recruitment
{
    public partial class FrmHr_Recruitment_Request_New_EditDetail : FrmBase2_Layout
    {
        /// <summary>
        /// After the base layout runs, each of the six audit columns that NewDetail fills gets its
        /// own AllowEdit setting from a separate lookup.
        /// </summary>
        protected override void LayoutGrid()
        {
            base.LayoutGrid();
            ((GridView)Grid.ViewGrid).Columns["crter"].OptionsColumn.AllowEdit = IntConstants.Get(367220) != 0;
            ((GridView)Grid.ViewGrid).Columns["chgter"].OptionsColumn.AllowEdit = IntConstants.Get(367224) != 0;
            ((GridView)Grid.ViewGrid).Columns["credt"].OptionsColumn.AllowEdit = IntConstants.Get(367228) != 0;
            ((GridView)Grid.ViewGrid).Columns["chgdt"].OptionsColumn.AllowEdit = IntConstants.Get(367232) != 0;
            ((GridView)Grid.ViewGrid).Columns["credt_t"].OptionsColumn.AllowEdit = IntConstants.Get(367236) != 0;
            ((GridView)Grid.ViewGrid).Columns["chgdt_t"].OptionsColumn.AllowEdit = IntConstants.Get(367240) != 0;
        }
        public override void LoadData()
        {
            // The manager is built from the main application object and this form's transaction
            // id, and it replaces whatever ObjectManager held before.
            ObjectManager = new Hr_Recruitment_Request_New_Manager(base.GARRERIAMain, base.TranId);
            // A typed copy is kept so LoadFormFind can call LoadRecordWithPrkey without casting.
            mHr_Recruitment_Request_New_Manager = (Hr_Recruitment_Request_New_Manager)ObjectManager;
        }
        public override void LoadFormFind()
        {
            FrmBase2Listing lo_FormFind = (FrmBase2Listing)FormFind;
            DialogResult lo_DialogResult = FormFind.ShowDialog();
            // The record is only loaded when the find dialog reports Ok. Cancelling leaves the
            // current record in place.
            if (FormFind.Ok)
            {
                this.mHr_Recruitment_Request_New_Manager.LoadRecordWithPrkey(FormFind.RetValue);
            }
        }
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
            this.headerTextBox.Enabled = IntConstants.Get(367244) != 0;
            // isFeatureEnabled chooses which pair of lookups decides whether textBox11 and
            // textBox13 are enabled.
            if (this.isFeatureEnabled)
            {
                this.textBox11.Enabled = IntConstants.Get(367248) != 0;
                this.textBox13.Enabled = IntConstants.Get(367252) != 0;
            }
            else
            {
                this.textBox11.Enabled = IntConstants.Get(367256) != 0;
                this.textBox13.Enabled = IntConstants.Get(367260) != 0;
            }
            this.comboBox2.Enabled = IntConstants.Get(367264) != 0;
            this.textBox7.Enabled = IntConstants.Get(367268) != 0;
            this.textBox6.Enabled = IntConstants.Get(367272) != 0;
            // Visibility values are cast straight from lookup integers to LayoutVisibility, so
            // each stored value must be a valid member of that enum.
            this.layoutItem30.Visibility = (DevExpress.XtraLayout.Utils.LayoutVisibility)IntConstants.Get(367276);
            this.layoutItem32.Visibility = (DevExpress.XtraLayout.Utils.LayoutVisibility)IntConstants.Get(367280);
            this.layoutItem4.Visibility = (DevExpress.XtraLayout.Utils.LayoutVisibility)IntConstants.Get(367284);
        }
        public override DataRow NewDetail()
        {
            DataRow ldr_Row = base.NewDetail();
            // When the base returns no row, null is passed back to the caller unchanged.
            if (ldr_Row != null)
            {
                // On a new row, the creator and changer fields both hold the current user, and
                // both date fields hold the current time. Each field reads DateTime.Now
                // separately.
                ldr_Row["crter"] = base.GARRERIAMain.UserInfo.UserID;
                ldr_Row["chgter"] = base.GARRERIAMain.UserInfo.UserID;
                ldr_Row["credt"] = System.DateTime.Now;
                ldr_Row["chgdt"] = System.DateTime.Now;
                ldr_Row["credt_t"] = base.GARRERIAMain.UserInfo.Local_network;
                ldr_Row["chgdt_t"] = base.GARRERIAMain.UserInfo.Local_network;
            }
            return ldr_Row;
        }
        public override void NewRecord()
        {
            base.NewRecord();
            // After the base creates the record, the cursor moves to textBox11. The result of
            // Focus is ignored.
            bool l = textBox11.Focus();
        }

        public override void PrintRecord()
        {
            // Nothing happens while the toolbar has printing disabled.
            if (ToolBar.PrintEnable)
            {
                // The print dialog is built once, on the first print, and the same instance is
                // shown again on later prints.
                if (mFrmTranPrint == null)
                {
                    this.mFrmTranPrint = new FrmTranPrintRec_Request(base.GARRERIAMain, (Hr_Recruitment_Request_New_Manager)this.ObjectManager);
                    DialogResult ld_tmp = this.mFrmTranPrint.ShowDialog();
                }
                else
                {
                    DialogResult ld_tmp = this.mFrmTranPrint.ShowDialog();
                }
            }
        }
        protected override void RemoveRow(int prerowhandle)
        {
            DataRow row = ((ColumnView)base.Grid.ViewGrid).GetDataRow(prerowhandle);
            if (row != null)
            {
                // Only rows whose RowState, taken as an integer, equals the lookup value go on.
                // Any other state returns without changes.
                if ((int)row.RowState != IntConstants.Get(367288))
                {
                    return;
                }
                // A blank or whitespace-only seqno means the row's pending changes are rejected.
                // The grid is wrapped in BeginInit and EndInit around that change, then gets focus
                // back.
                if (row["seqno"].ToString().Trim().Length == 0)
                {
                    base.Grid.BeginInit();
                    row.RejectChanges();
                    base.Grid.EndInit();
                    base.Grid.Focus();
                }
            }
        }

        public override void SetControls()
        {
            // Both combos bind foreign key columns in the manager's DataSet, show "ret_lbl", and
            // take their list type and final flag from lookups.
            this.comboBox1.Set(base.GARRERIAMain, "rec_req_typ_id_fk", ((Hr_Recruitment_Request_New_Manager)base.ObjectManager).DataSet, "ret_lbl", "rec_req_typ", (ComboComType)IntConstants.Get(367292), IntConstants.Get(367296) != 0);
            this.comboBox2.Set(base.GARRERIAMain, "rec_req_sts_id_fk", ((Hr_Recruitment_Request_New_Manager)base.ObjectManager).DataSet, "ret_lbl", "rec_req_sts_dm", (ComboComType)IntConstants.Get(367300), IntConstants.Get(367304) != 0);
        }
        public override void SetTextFooter()
        {
            string l = this.Grid.CurrentColumnName.ToUpper();
            string s = this.Grid.CurrentCellValue.ToString();
            Grid.Refresh();
        }
        protected override void ShowCalculationForm()
        {
            // The calculation and config screens open modally for this transaction id each time
            // they are asked for, and their results are discarded.
            DialogResult ld_Result = new FrmSys_Tran_Calculation_EditList(base.GARRERIAMain, base.TranId, IntConstants.Get(367308) != 0).ShowDialog();
        }
        protected override void ShowConfigForm()
        {
            DialogResult ld_Result = new FrmSys_Tran_Config_EditList(base.GARRERIAMain, base.TranId, IntConstants.Get(367312) != 0).ShowDialog();
        }
        public override void LoadDm(string tablename)
        {
            ((Hr_Recruitment_Request_New_Manager)ObjectManager).LoadDm(tablename);
        }
        protected override void Dispose(bool disposing)
        {
            // The components are disposed only on an explicit dispose, not during finalization,
            // and the base form is always disposed afterwards.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
