/*
 * A list form that shows shift records in a grid and opens a separate edit form for a single
 * shift. Each constructor that takes the main object runs the same steps in order: base setup,
 * InitializeComponent, BindGrid, ConfigGrid, ConfigAction, LoadLayout. BindGrid builds the columns
 * from field metadata on DataObject and attaches a style handler that paints each row's color-code
 * cell with its own stored color. In SELECT mode the data object works on the DataSet passed in by
 * the caller instead of building its own.
 */
using System;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using System.Data;
using System.Windows.Forms;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.Tools;
using GARRERIA.Base.Controls;
using GARRERIA.ShareBusiness.HR;
using GARRERIA.ShareUI.Common;

namespace GARRERIA.ShareUI.HRM
{
    public class FrmDm_Shift_List : FrmDataList
    {
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// None of these flags is assigned in this class, so unless they are set elsewhere they
        /// stay false when BindGrid passes them to the column setup calls.
        /// </summary>
        private bool c_SetCode, c_SetName, c_SetNote, c_Use;
        string sCondition = string.Empty;

        #region "Common"
        public FrmDm_Shift_List()
        {
            InitializeComponent();
        }
        public FrmDm_Shift_List(GARRERIAMain ftsmain)
            : base(ftsmain, Constants.c_Dm_Shift)
        {
            InitializeComponent();
            BindGrid();
            ConfigGrid(); //Cấu hình Grid
            ConfigAction();
            LoadLayout();
        }
        public FrmDm_Shift_List(GARRERIAMain ftsmain, DataSet ds, string tablename, string condition, string val, bool allowempty)
            : base(ftsmain, ds, Constants.c_Dm_Shift, condition, val, allowempty)
        {

            // A condition equal to cWORKINGDAY is stored here as an empty string, and any other
            // condition is kept as given.
            if (condition == Constants.cWORKINGDAY)
            {
                sCondition = string.Empty;
            }
            else
            {
                sCondition = condition;
            }
            InitializeComponent();
            BindGrid();
            ConfigGrid();
            ConfigAction();
            LoadLayout();
        }
        public override void LoadData()
        {
            // In SELECT mode the data object is built on the form's DataSet, so the list works on
            // data the caller supplied; otherwise Dm_Shift is given only the main object.
            if (Mode == ListMode.SELECT)
                DataObject = new Dm_Shift(GARRERIAMain, DataSet);
            else
                DataObject = new Dm_Shift(GARRERIAMain);
        }
        #endregion
        #region "Bind Grid"
        public override void BindGrid()
        {
            // The grid is created from DataObject's tables, so the data object must already exist
            // when this runs.
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, TableName);
            grid.SetTextColumn(DataObject.GetFieldInfo(Constants.cID), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(Constants.cCODE), c_SetCode);
            grid.SetTextColumn(DataObject.GetFieldInfo(Constants.cNAME), c_SetName);
            grid.SetNumberColumn(DataObject.GetFieldInfo(Constants.cStandardHour));
            grid.SetNumberColumn(DataObject.GetFieldInfo(Constants.cSTARTTIME));
            grid.SetNumberColumn(DataObject.GetFieldInfo(Constants.cENDTIME));
            grid.SetNumberColumn(DataObject.GetFieldInfo(Constants.cGOODTIME));
            // The format column is a combo backed by the tbdmTIMEFORMAT table of the same DataSet,
            // keyed on its CODE column and showing only the name.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(Constants.cFormat),
                DataObject.DataSet.Tables[Constants.tbdmTIMEFORMAT],
                "CODE",
                Constants.cFormat,
                ComboComType.NameOnly, c_Use);
            // The workday type combo is filled from a separate lookup that Hr_Workday_Type builds
            // from the main object.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(Constants.cWorkday_TypeID), Hr_Workday_Type.GetResultWordayType(GARRERIAMain), c_Use);
            grid.SetNumberColumn(DataObject.GetFieldInfo(Constants.cOrderBy));
            grid.SetTextColumn(DataObject.GetFieldInfo(Constants.cColorCode), false);
            grid.SetNumberColumn(DataObject.GetFieldInfo(Constants.cDECIMALHOUR));
            grid.SetCheckColumn(DataObject.GetFieldInfo(Constants.cISCROSSDATE));
            grid.SetNumberColumn(DataObject.GetFieldInfo(Constants.cMAXFORTIMEPERDAY));
            grid.SetTextColumn(DataObject.GetFieldInfo(Constants.cWORKDAYTYPE));
            grid.SetCheckColumn(DataObject.GetFieldInfo(Constants.cCONSIDERINGWORKDAY));
            grid.SetTextColumn(DataObject.GetFieldInfo(Constants.cSAPDAYTYPE));
            grid.SetTextColumn(DataObject.GetFieldInfo(Constants.cDescription), c_SetNote);

            // The columns set above are bound first, and only then is the cell style handler
            // attached to the view.
            grid.BindData();
            grid.ViewGrid.RowCellStyle += new DevExpress.XtraGrid.Views.Grid.RowCellStyleEventHandler(ViewGrid_RowCellStyle);
        }

        private void ViewGrid_RowCellStyle(object sender, DevExpress.XtraGrid.Views.Grid.RowCellStyleEventArgs e)
        {
            try
            {
                // Negative row handles are not data rows, so only real records are styled.
                if (e.RowHandle >= 0)
                {
                    switch (e.Column.FieldName)
                    {
                        case Constants.cColorCode:
                            // The value is read from the row itself, so a row whose code is null
                            // or empty keeps the default cell background.
                            object objColorCode = grid.ViewGrid.GetRowCellValue(e.RowHandle, Constants.cColorCode);
                            if (objColorCode != null)
                            {
                                if (objColorCode.ToString() != string.Empty)
                                {
                                    // Only the color-code cell is painted, not the whole row,
                                    // because the switch matches just that column.
                                    e.Appearance.BackColor = Functions.String2Color(objColorCode.ToString());
                                }
                            }
                            // Any exception while reading or converting the value is swallowed, so
                            // a bad color string leaves the cell unstyled instead of breaking grid
                            // painting.
                            break;
                    }
                }
            }
            catch { }
        }
        #endregion
        public override void GetfrmDataEditDetail(bool isnew, object id)
        {
            // The edit form gets this list as its parent, a SaveandClose value of false, and the
            // base Condition property.
            frmDataEditDetail = new FrmDm_Shift_EditDetail(GARRERIAMain, this, isnew, false, id, Condition);
        }
        #region "Form func & method"

        public override Type GetFrmDicEditList(string tablename)
        {
            // The edit-list form type is looked up by table name through GetTypeDic.
            return GetTypeDic.GetTypeEditList(tablename);
        }
        #endregion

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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.palBottom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.palRight)).BeginInit();
            this.SuspendLayout();
            // 
            // palMain
            // 
            this.palMain.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.palMain.Appearance.Options.UseBackColor = true;
            this.palMain.Size = new System.Drawing.Size(812, 365);
            // 
            // split
            // 
            this.split.Size = new System.Drawing.Size(812, 18);
            // 
            // FrmDm_Shift_List
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(812, 365);
            this.Name = "FrmDm_Shift_List";
            this.Text = "FrmDm_Shift_List";
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.palBottom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.palRight)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
