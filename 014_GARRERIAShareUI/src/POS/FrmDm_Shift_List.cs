/*
 * Shows shift records in a grid on top of the shared FrmDataList list screen, using the "Dm_Shift"
 * table. The data constructors build the controls, bind the grid, configure grid and actions, then
 * load the saved layout, in that order. LoadData picks the business object that BindGrid reads
 * through base.DataObject, so DataObject must be set before BindGrid runs. Edits open
 * FrmDm_Shift_EditDetail with the list's current condition.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using GARRERIA.Base.Classes;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Tools;
using GARRERIA.Global;

namespace GARRERIA.ShareUI.POS
{
    public class FrmDm_Shift_List : FrmDataList
    {
        #region Private Variables
        private IContainer components;
        /// <summary>
        /// Holds the caller's filter condition, or empty when the condition matches everything.
        /// </summary>
        private string mDm_ShiftType = string.Empty;
        #endregion Private Variables

        #region Constructors
        /// <summary>
        /// Builds the controls only; DataObject is never read here.
        /// </summary>
        public FrmDm_Shift_List()
        {
            this.InitializeComponent();
        }
        public FrmDm_Shift_List(GARRERIAMain ftsmain)
            : base(ftsmain, "Dm_Shift")
        {
            this.InitializeComponent();
            this.BindGrid();
            this.ConfigGrid();
            this.ConfigAction();
            this.LoadLayout();
        }
        /// <summary>
        /// The base always receives "Dm_Shift" as the table, whatever tablename holds.
        /// </summary>
        public FrmDm_Shift_List(GARRERIAMain ftsmain, DataSet ds, string tablename, string condition, string val, bool allowempty)
            : base(ftsmain, ds, "Dm_Shift", condition, val, allowempty)
        {
            // "1=1" is always true, so it is stored as no filter; any other condition is stored
            // unchanged.
            if (condition == "1=1")
            {
                this.mDm_ShiftType = string.Empty;
            }
            else
            {
                this.mDm_ShiftType = condition;
            }
            this.InitializeComponent();
            this.BindGrid();
            this.ConfigGrid();
            this.ConfigAction();
            this.LoadLayout();
        }
        #endregion Constructors

        #region Public Functions

        public override void LoadData()
        {
            // In SELECT mode the object wraps the caller's DataSet, so choices land in that data;
            // otherwise it gets its own.
            if (base.Mode == ListMode.SELECT)
                base.DataObject = new GARRERIA.ShareBusiness.POS.Dm_Shift(base.GARRERIAMain, base.DataSet);
            else
                base.DataObject = new GARRERIA.ShareBusiness.POS.Dm_Shift(base.GARRERIAMain);
        }
        public override void BindGrid()
        {
            grid.CreateGrid(base.DataObject.DataSet, base.DataObject.DataTable, base.TableName);
            grid.SetCheckColumn(base.DataObject.GetFieldInfo("ACTIVE"));
            // The 0 argument shows these numeric fields with no decimals.
            grid.SetNumberColumn(base.DataObject.GetFieldInfo("END_HOUR"), 0);
            grid.SetNumberColumn(base.DataObject.GetFieldInfo("END_MINUTE"), 0);
            grid.SetTextColumn(base.DataObject.GetFieldInfo("SHIFT_ID"), false);
            grid.SetTextColumn(base.DataObject.GetFieldInfo("SHIFT_NAME"), false);
            grid.SetNumberColumn(base.DataObject.GetFieldInfo("START_HOUR"), 0);
            grid.SetNumberColumn(base.DataObject.GetFieldInfo("START_MINUTE"), 0);
            grid.SetNumberColumn(base.DataObject.GetFieldInfo("LIST_ORDER"), 0);
            grid.SetTextColumn(base.DataObject.GetFieldInfo("SHIFT_COLOR"), false);
            grid.SetTextColumn(base.DataObject.GetFieldInfo("USER_ID"), false);
            // Runs after every column is configured, so the settings apply when data appears.
            grid.BindData();
        }
        public override void GetfrmDataEditDetail(bool isnew, object id)
        {
            // Passes this form as owner and base.Condition, so new rows keep the list's filter.
            frmDataEditDetail = new FrmDm_Shift_EditDetail(base.GARRERIAMain, this, isnew, true, id, base.Condition);
        }
        public override Type GetFrmDicEditList(string tablename)
        {
            return Common.GetTypeDic.GetTypeEditList(tablename);
        }
        #endregion Public Functions

        #region Protected Functions

        protected override void Dispose(bool disposing)
        {
            // components stays null here because InitializeComponent never creates it.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion Protected Functions

        #region Components Designer generated code

        private void InitializeComponent()
        {
            ((ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            ((ISupportInitialize)(this.palBottom)).BeginInit();
            ((ISupportInitialize)(this.palRight)).BeginInit();
            this.SuspendLayout();
            // 
            // palMain
            // 
            this.palMain.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.palMain.Appearance.Options.UseBackColor = true;
            this.palMain.Size = new System.Drawing.Size(699, 389);
            // 
            // split
            // 
            this.split.Size = new System.Drawing.Size(5, 389);
            // 
            // FrmDm_Shift_List
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(699, 515);
            this.Name = "FrmDm_Shift_List";
            this.Text = "FrmDm_Shift_List";
            ((ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(false);
            ((ISupportInitialize)(this.palBottom)).EndInit();
            ((ISupportInitialize)(this.palRight)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion Components Designer generated code
    }
}
