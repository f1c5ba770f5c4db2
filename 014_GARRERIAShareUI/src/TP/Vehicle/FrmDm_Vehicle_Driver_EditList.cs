/*
 * A grid form for editing vehicle–driver records in bulk. BindGrid builds the grid from the data
 * object's table. Drivers are picked from HR_EMPLOYEE_INFO, and the vehicle column is resolved
 * against DM_VEHICLE, both on an explicit lookup and while a cell validates. A check box below the
 * grid sets the data object's xCondition and reloads. Unsaved changes are handled first through
 * CheckChanged.
 */
using System;
using System.Windows.Forms;
using GARRERIA.Base.Classes;
using GARRERIA.ShareBusiness.TP.Vehicle;
using GARRERIA.ShareUI.Common;
using GARRERIA.Base.Forms;
using System.Data;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Controls;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using Newtonsoft.Json;

namespace GARRERIA.ShareUI.TP.Vehicle
{
    /// <summary>
    /// Summary description for Dm_Vehicle_Driver_EditList.
    /// </summary>
    public class FrmDm_Vehicle_Driver_EditList : FrmDataEditList
    {
        #region Variables
        private System.ComponentModel.IContainer components;
        private GARRERIA.Base.Controls.GARRERIACheckCom chkValidate;
        #endregion

        #region Constructor Method

        public FrmDm_Vehicle_Driver_EditList()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Footer text is hidden and the grid configured before the saved layout is loaded.
        /// </summary>
        public FrmDm_Vehicle_Driver_EditList(GARRERIAMain ftsmain)
            : base(ftsmain)
        {
            InitializeComponent();
            ShowTextFooter = false;
            ConfigGrid();
            LoadLayout();
        }

        #endregion

        #region Load Data
        public override void LoadData()
        {
            DataObject = new Dm_Vehicle_Driver(GARRERIAMain);
        }

        #endregion

        #region Bind Data To Grid

        public override void BindGrid()
        {
            // The grid is created from the data set before any column is configured, and BindData
            // runs only after every column editor is set.
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);
            Grid.SetTextColumn(DataObject.GetFieldInfo("PR_KEY"), false);
            grid.SetCheckColumn(DataObject.GetFieldInfo("IS_MAIN_DRIVER"));
            grid.SetDateColumn(DataObject.GetFieldInfo("VALID_DATE"));
            grid.SetCheckColumn(DataObject.GetFieldInfo("IS_ACTIVE"));
            Grid.SetLookupTextColumn(DataObject.GetFieldInfo("VEHICLE_ID"), false);
            // All three driver columns share the HR_EMPLOYEE_INFO table, showing EMPLOYEE_NAME and
            // storing EMPLOYEE_ID.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("DRIVER_ID"), DataObject.DataSet.Tables["HR_EMPLOYEE_INFO"], "EMPLOYEE_NAME", "EMPLOYEE_ID", ComboComType.NameID, true);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("SECOND_DRIVER_ID"), DataObject.DataSet.Tables["HR_EMPLOYEE_INFO"], "EMPLOYEE_NAME", "EMPLOYEE_ID", ComboComType.NameID, true);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("NIGHT_DRIVER_ID"), DataObject.DataSet.Tables["HR_EMPLOYEE_INFO"], "EMPLOYEE_NAME", "EMPLOYEE_ID", ComboComType.NameID, true);
            grid.BindData();
        }

        public override Type GetFrmDicList(string tablename)
        {
            return GetTypeDic.GetTypeList(tablename);
        }
        public override Type GetFrmDicEditDetail(string tablename)
        {
            return GetTypeDic.GetTypeEditDetail(tablename);
        }

        #endregion

        #region Mo form
        /// <summary>
        /// Only the VEHICLE_ID column reacts to a lookup, opening DM_VEHICLE with the always-true
        /// filter 1=1. Lookups on any other column do nothing.
        /// </summary>
        public override void GridTextBoxLookup(GARRERIADataGrid gr, TextEdit textbox, int nrow, GridColumn ncol)
        {
            try
            {
                if (ncol.FieldName.ToUpper() == "VEHICLE_ID")
                {
                    ProcessLookupColumn(gr, textbox, "DM_VEHICLE", "1=1", nrow, ncol, null, null);
                }
            }
            catch (GARRERIAException ex) { GARRERIAMain.ExceptionManager.ProcessException(ex); }
            catch (Exception ex) { GARRERIAMain.ExceptionManager.ProcessException(ex); }
        }

        #endregion

        #region GridValidate
        public override void GridValidatingCell(GridView gridview, BaseContainerValidateEditorEventArgs e)
        {
            try
            {
                BaseEdit edit = gridview.ActiveEditor;

                bool isvalidate = false;
                try
                {
                    // The editor's Tag is expected to hold a bool flag. A null or non-bool Tag
                    // throws here and leaves isvalidate false, so the cell is not processed.
                    isvalidate = (bool)edit.Tag;
                }
                catch (Exception) { }

                // Proceeds only for plain text editors (not lookup or date editors) whose flag is
                // true, with a focused column and a data row. In XtraGrid, negative handles are
                // group or new-item rows.
                if (gridview.ActiveEditor is LookUpEdit == false && gridview.ActiveEditor is DateEdit == false && gridview.ActiveEditor is TextEdit && edit != null && edit.Tag != null && isvalidate
                    && gridview.FocusedColumn != null && gridview.FocusedRowHandle >= 0)
                {
                    //Gan gia tri bien
                    GridColumn nCurrentCol = gridview.FocusedColumn;
                    int nrowhandle = gridview.FocusedRowHandle;
                    GARRERIADataGrid gr = (GARRERIADataGrid)gridview.GridControl;
                    //Gan gia tri gridview
                    gr.SetValue(nrowhandle, nCurrentCol.FieldName, e.Value);

                    // The typed value is written to the row and the edit committed on both the
                    // binding and the data object. ProcessGridColumn then works on the committed
                    // value.
                    this.BindingContext[DataObject.DataSet, DataObject.TableName].EndCurrentEdit();
                    DataObject.EndEdit();
                    if (nCurrentCol.FieldName.ToUpper() == "VEHICLE_ID")
                    {
                        ProcessGridColumn(gr, edit, "DM_VEHICLE", "1=1", nrowhandle, nCurrentCol, null, null);
                        // Hands the editor's value, as left after ProcessGridColumn, back to
                        // validation so the resolved vehicle value is what the cell keeps.
                        e.Value = edit.EditValue;
                    }
                }
            }
            catch (GARRERIAException ex) { GARRERIAMain.ExceptionManager.ProcessException(ex); }
            catch (Exception ex) { GARRERIAMain.ExceptionManager.ProcessException(ex); }
        }
        #endregion

        #region Chung tu hien tai
        /// <summary>
        /// Saved means pending edits are written through UpdateRecord before the reload, and
        /// NoChanged reloads directly. In both cases xCondition takes the box's state before
        /// LoadData. Cancel unchecks the box without reloading. Any other status leaves everything
        /// unchanged.
        /// </summary>
        private void chkValidate_CheckedChanged(object sender, EventArgs e)
        {
            GARRERIA.Base.Forms.ChangedStatus status = CheckChanged();
            if (status == ChangedStatus.Saved)
            {
                UpdateRecord();
                ((Dm_Vehicle_Driver)DataObject).xCondition = chkValidate.CheckBox.Checked;
                DataObject.LoadData();
            }
            else if (status == ChangedStatus.NoChanged)
            {
                ((Dm_Vehicle_Driver)DataObject).xCondition = chkValidate.CheckBox.Checked;
                DataObject.LoadData();
            }
            else if (status == ChangedStatus.Cancel)
            {
                chkValidate.CheckBox.Checked = false;                
            }
        }
        #endregion

        #region Windows Form Designer generated code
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

        /// <summary>
        /// Puts chkValidate in groupBox below the grid and wires its CheckedChanged to the reload
        /// handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.chkValidate = new GARRERIA.Base.Controls.GARRERIACheckCom();
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).BeginInit();
            this.groupGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            this.groupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupGrid
            // 
            this.groupGrid.Size = new System.Drawing.Size(752, 439);
            // 
            // groupBox
            // 
            this.groupBox.Controls.Add(this.chkValidate);
            this.groupBox.Location = new System.Drawing.Point(0, 465);
            this.groupBox.Size = new System.Drawing.Size(752, 38);
            // 
            // split
            // 
            this.split.Size = new System.Drawing.Size(6, 439);
            // 
            // chkValidate
            // 
            this.chkValidate.HelpText = "";
            this.chkValidate.LabelLenght = 181;
            this.chkValidate.LabelText = "Hiển thị các giá trị hiện tại";
            this.chkValidate.Location = new System.Drawing.Point(3, 6);
            this.chkValidate.Name = "chkValidate";
            this.chkValidate.Size = new System.Drawing.Size(201, 26);
            this.chkValidate.TabIndex = 3;
            this.chkValidate.Text = "Hiển thị các giá trị hiện tại";
            this.chkValidate.CheckedChanged += new System.EventHandler(this.chkValidate_CheckedChanged);
            // 
            // FrmDm_Vehicle_Driver_EditList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(752, 503);
            this.Name = "FrmDm_Vehicle_Driver_EditList";
            this.Text = "Dm_Vehicle_Driver_EditList";
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).EndInit();
            this.groupGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            this.groupBox.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
