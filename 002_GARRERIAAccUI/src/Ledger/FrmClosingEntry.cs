/*
 * Shows the closing-entry definitions in a grid and lets the user run or clear the transfers they
 * describe for a chosen period. The main constructor builds the designer controls and binds the
 * grid to the ClosingEntry data object. It then applies grid and action settings and the saved
 * layout. Editing a row goes through FrmClosingEntry_EditDetail. Both buttons check execute
 * rights, choose a period list from system variables and ask for a period with FrmGetPeriod; only
 * a Yes answer changes data.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;

using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;

using GARRERIA.AccBusiness.Ledger;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;

namespace GARRERIA.AccUI.Ledger
{
    public class FrmClosingEntry : FrmDataList
    {
        #region constructs

        /// <summary>
        /// Parameterless constructor only builds the designer controls; it binds no grid and loads
        /// no data object.
        /// </summary>
        public FrmClosingEntry()
        {
            InitializeComponent();
        }

        public FrmClosingEntry(GARRERIAMain ftsmain)
            : base(ftsmain, "Closing_Entry")
        {
            InitializeComponent();
            // BindGrid reads DataObject, so LoadData must already have created it before this
            // constructor body runs.
            this.BindGrid();
            this.ConfigGrid();
            this.ConfigAction();
            LoadLayout();

            // Hides the toolbar's edit-list item for this form.
            this.ToolBar.EditListVisible = DevExpress.XtraBars.BarItemVisibility.Never;    
        }

        #endregion

        #region overrides
        public override void LoadData()
        {
            // Creates the business object whose DataSet, table and field info BindGrid uses; the
            // button handlers cast it back to ClosingEntry to call RemoveEntry and RunEntry.
            this.DataObject = new ClosingEntry(this.GARRERIAMain);
        }
        public override void BindGrid()
        {
            // Columns are registered from the object's field info, with ENTRY_ORDER as a number
            // column given 0 and the four BY_ flags plus ACTIVE as check boxes; BindData runs only
            // after every column is set.
            grid.CreateGrid(this.DataObject.DataSet, this.DataObject.DataTable, this.DataObject.TableName);
            grid.SetTextColumn(this.DataObject.GetFieldInfo("PR_KEY"), false);
            grid.SetTextColumn(this.DataObject.GetFieldInfo("ENTRY_NO"), false);
            grid.SetTextColumn(this.DataObject.GetFieldInfo("ENTRY_NAME"), false);
            grid.SetNumberColumn(this.DataObject.GetFieldInfo("ENTRY_ORDER"), 0);
            grid.SetTextColumn(this.DataObject.GetFieldInfo("ACCOUNT_SRC"), false);
            grid.SetTextColumn(this.DataObject.GetFieldInfo("ACCOUNT_DES"), false);
            grid.SetTextColumn(this.DataObject.GetFieldInfo("TRANSFER_METHOD"), false);
            grid.SetCheckColumn(this.DataObject.GetFieldInfo("BY_PR_DETAIL"));
            grid.SetCheckColumn(this.DataObject.GetFieldInfo("BY_EXPENSE"));
            grid.SetCheckColumn(this.DataObject.GetFieldInfo("BY_JOB"));
            grid.SetCheckColumn(this.DataObject.GetFieldInfo("BY_ITEM"));
            grid.SetCheckColumn(this.DataObject.GetFieldInfo("ACTIVE"));
            grid.SetTextColumn(this.DataObject.GetFieldInfo("USER_ID"), false);
                
            grid.BindData();
        }
        public override void GetfrmDataEditDetail(bool isnew, object id)
        {
            // Stores the detail form in the base field rather than showing it here; isnew and id
            // are passed through unchanged.
            frmDataEditDetail = new FrmClosingEntry_EditDetail(this.GARRERIAMain, this, isnew, true, id);
        }
        #endregion
        #region Events

        private void cmdRun_Click(object sender, EventArgs e)
        {
            try
            {
                // Running transfers needs the execute right on the closing-entry function; if the
                // check fails it throws and nothing else runs. Clearing results performs the same
                // check.
                this.GARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunctionCollection.CLOSING_ENTRY, DataAction.ExecuteAction, string.Empty);

                ArrayList prePeriodList = null;
                // COSTING_BY_ALL takes precedence over COSTING_BY_MONTH, and quarters are used
                // when both are false. The casts throw if a variable is not a bool, and the catch
                // blocks below pass that exception to the exception manager.
                if ((bool)this.GARRERIAMain.SystemVars.GetSystemVar("COSTING_BY_ALL"))
                {
                    prePeriodList = ReportPeriod.LoadReportPeriod(this.GARRERIAMain, false);
                }
                else if ((bool)this.GARRERIAMain.SystemVars.GetSystemVar("COSTING_BY_MONTH"))
                {
                    prePeriodList = ReportPeriod.LoadReportPeriodByMonth(this.GARRERIAMain);
                }
                else
                {
                    prePeriodList = ReportPeriod.LoadReportPeriodByQuarter(this.GARRERIAMain);
                }
                
                FrmGetPeriod fgp = new FrmGetPeriod(this.GARRERIAMain, prePeriodList);
                fgp.ShowDialog();
                // Any result other than Yes, such as closing the dialog, leaves the data
                // untouched. RemoveEntry runs before RunEntry over the same DayStart to DayEnd
                // range, so a rerun starts from a cleared period.
                if (fgp.DialogResult == DialogResult.Yes)
                {
                    ((ClosingEntry)this.DataObject).RemoveEntry(fgp.Period.DayStart, fgp.Period.DayEnd);
                    ((ClosingEntry)this.DataObject).RunEntry(fgp.Period.DayStart, fgp.Period.DayEnd);
                    GARRERIAMessageBox.ShowInfoMessage(this.GARRERIAMain.MsgManager.Localize("MSG_OPERATION_COMPLETED"));
                }               
            }
            catch (GARRERIAException exce)
            {
                // Failures from the security check, the period dialog or the entry calls all end
                // here; the completion message is skipped.
                this.GARRERIAMain.ExceptionManager.ProcessException(exce);
            }
            catch (Exception exc)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(exc);
            }
        }

        /// <summary>
        /// Follows the same security check and period selection as the run button but only calls
        /// RemoveEntry, and shows no completion message.
        /// </summary>
        private void cmdClear_Click(object sender, EventArgs e)
        {
            try
            {
                this.GARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunctionCollection.CLOSING_ENTRY, DataAction.ExecuteAction, string.Empty);

                ArrayList prePeriodList;
                if ((bool)this.GARRERIAMain.SystemVars.GetSystemVar("COSTING_BY_ALL"))
                {
                    prePeriodList = ReportPeriod.LoadReportPeriod(this.GARRERIAMain, false);
                }
                else if ((bool)this.GARRERIAMain.SystemVars.GetSystemVar("COSTING_BY_MONTH"))
                {
                    prePeriodList = ReportPeriod.LoadReportPeriodByMonth(this.GARRERIAMain);
                }
                else
                {    
                    prePeriodList = ReportPeriod.LoadReportPeriodByQuarter(this.GARRERIAMain);
                }

                FrmGetPeriod fgp = new FrmGetPeriod(this.GARRERIAMain, prePeriodList);
                fgp.ShowDialog();

                if (fgp.DialogResult == DialogResult.Yes)
                {
                    ((ClosingEntry)this.DataObject).RemoveEntry(fgp.Period.DayStart, fgp.Period.DayEnd);
                }

            }
            catch (GARRERIAException exce)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(exce);
            }
            catch (Exception exc)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(exc);
            }
        }
        #endregion

        #region Designer
        /// <summary>
        /// Disposes the designer container when disposing explicitly, then lets the base form
        /// release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private System.ComponentModel.IContainer components;
        private GARRERIA.Base.Controls.GARRERIAButton cmdClear;
        private GARRERIA.Base.Controls.GARRERIAButton cmdRun;

        /// <summary>
        /// Places both buttons in the bottom panel, anchored top-right so they follow the right
        /// edge on resize, and wires their Click handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.cmdClear = new GARRERIA.Base.Controls.GARRERIAButton();
            this.cmdRun = new GARRERIA.Base.Controls.GARRERIAButton();
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.palBottom)).BeginInit();
            this.palBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // palMain
            // 
            this.palMain.Size = new System.Drawing.Size(519, 333);
            // 
            // split
            // 
            this.split.Size = new System.Drawing.Size(6, 333);
            // 
            // palBottom
            // 
            this.palBottom.Controls.Add(this.cmdClear);
            this.palBottom.Controls.Add(this.cmdRun);
            this.palBottom.Location = new System.Drawing.Point(0, 359);
            this.palBottom.Size = new System.Drawing.Size(519, 36);
            // 
            // cmdClear
            // 
            this.cmdClear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdClear.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(231)))), ((int)(((byte)(237)))), ((int)(((byte)(227)))));
            this.cmdClear.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.cmdClear.Appearance.ForeColor = System.Drawing.Color.Black;
            this.cmdClear.Appearance.Options.UseBackColor = true;
            this.cmdClear.Appearance.Options.UseFont = true;
            this.cmdClear.Appearance.Options.UseForeColor = true;
            this.cmdClear.HelpText = "";
            this.cmdClear.Location = new System.Drawing.Point(371, 6);
            this.cmdClear.Name = "cmdClear";
            this.cmdClear.Size = new System.Drawing.Size(139, 23);
            this.cmdClear.TabIndex = 21;
            this.cmdClear.Text = "Hủy kết quả kết chuyển";
            this.cmdClear.Click += new System.EventHandler(this.cmdClear_Click);
            // 
            // cmdRun
            // 
            this.cmdRun.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdRun.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(231)))), ((int)(((byte)(237)))), ((int)(((byte)(227)))));
            this.cmdRun.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.cmdRun.Appearance.ForeColor = System.Drawing.Color.Black;
            this.cmdRun.Appearance.Options.UseBackColor = true;
            this.cmdRun.Appearance.Options.UseFont = true;
            this.cmdRun.Appearance.Options.UseForeColor = true;
            this.cmdRun.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cmdRun.HelpText = "";
            this.cmdRun.Location = new System.Drawing.Point(213, 6);
            this.cmdRun.Name = "cmdRun";
            this.cmdRun.Size = new System.Drawing.Size(139, 23);
            this.cmdRun.TabIndex = 22;
            this.cmdRun.Text = "Chạy kết chuyển";
            this.cmdRun.Click += new System.EventHandler(this.cmdRun_Click);
            // 
            // FrmClosingEntry
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(519, 395);
            this.Name = "FrmClosingEntry";
            this.Text = "FrmClosingEntry";
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.palBottom)).EndInit();
            this.palBottom.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

    }
}
