/*
 * Shows job transaction records in a grid list form and opens a print form for the selected
 * record. The constructor runs its steps in a fixed order: LoadData creates or reloads the
 * Job_Tran data object, then BindGrid builds columns from that object's DataSet and DataTable, and
 * then the grid is configured and the layout applied. The toolbar's edit-list item is hidden after
 * the base layout is loaded. Requesting an editor opens a print view keyed by the focused row's
 * JTCode.
 */
using GARRERIA.Tools;
using GARRERIA.Base.Classes;
using GARRERIA.HRMUI.JobOfferManagement;
using GARRERIA.HRMBusiness.JobOfferManagement;

namespace GARRERIA.HRMUI.JobOfferManagement
{
    public class FrmJob_Tran_List : GARRERIA.Base.Forms.FrmDataList
    {
        #region Field
        /// <summary>
        /// Refers to the same object as DataObject, typed as Job_Tran so it can be reloaded
        /// directly; it is set on the first LoadData call.
        /// </summary>
        private Job_Tran objJob_Tran;
        private System.ComponentModel.IContainer components;
        #endregion Field

        #region Constructor
        public FrmJob_Tran_List()
        {
            InitializeComponent();
        }

        public FrmJob_Tran_List(GARRERIA.Base.Systems.GARRERIAMain garreriaMain) : base(garreriaMain, HRMResource.Job_Tran_Table)
        {
            InitializeComponent();
            // LoadData must run first, because BindGrid reads DataObject's DataSet and DataTable.
            this.LoadData();
            this.BindGrid();
            this.ConfigGrid();
            this.LoadLayout();
        }
        #endregion Constructor

        #region Method
        public override void LoadData()
        {
            // The first call creates the data object, and later calls reload the existing one in
            // place.
            if (this.DataObject == null)
            {
                DataObject = new Job_Tran(GARRERIAMain, true);                
                objJob_Tran = (Job_Tran)DataObject;
            }
            else
            {
                objJob_Tran.LoadData();
            }
        }

        public override void BindGrid()
        {
            // Columns are added after CreateGrid and before BindData, which then fills them.
            grid.CreateGrid(this.DataObject.DataSet, this.DataObject.DataTable, HRMResource.Job_Tran_Table);
            grid.SetTextColumn(DataObject.GetFieldInfo(HRMResource.JTCode), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(HRMResource.JTTitle), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(HRMResource.JTTotal), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(HRMResource.Sex), true, false);
            // IsOutReqState is shown as a checkbox rather than as text.
            grid.SetCheckColumn(DataObject.GetFieldInfo(HRMResource.IsOutReqState));
            grid.SetTextColumn(DataObject.GetFieldInfo(HRMResource.Description), true, false);
            grid.BindData();
        }

        public override void LoadLayout(GARRERIA.Base.Systems.GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
            // Set after the base call, so this is the last value applied to the item.
            toolbar.EditListVisible = DevExpress.XtraBars.BarItemVisibility.Never;
        }

        public override void ShowFormEditor(bool flgnew)
        {
            // For new and edit requests alike, this opens the print form for the focused row's
            // JTCode; a null cell value reaches it as a null string.
            object JTCode = (object)grid.ViewGrid.GetFocusedRowCellValue(HRMResource.JTCode);
            string strJTCode = (string)JTCode;
            new FrmJob_Tran_Print(this.GARRERIAMain, strJTCode).Show();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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

        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.palBottom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.palRight)).BeginInit();
            this.SuspendLayout();
            // 
            // toolbar
            // 
            this.toolbar.Size = new System.Drawing.Size(784, 31);
            // 
            // palMain
            // 
            this.palMain.Size = new System.Drawing.Size(784, 391);
            // 
            // split
            // 
            this.split.Size = new System.Drawing.Size(780, 387);
            // 
            // palBottom
            // 
            this.palBottom.Location = new System.Drawing.Point(0, 422);
            this.palBottom.Size = new System.Drawing.Size(784, 39);
            // 
            // palRight
            // 
            this.palRight.Location = new System.Drawing.Point(784, 31);
            this.palRight.Size = new System.Drawing.Size(0, 391);
            // 
            // splitRight
            // 
            this.splitRight.Location = new System.Drawing.Point(784, 31);
            this.splitRight.Size = new System.Drawing.Size(0, 391);
            // 
            // FrmJob_Tran_List
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 461);
            this.Name = "FrmJob_Tran_List";
            this.Text = "FrmJob_Tran_List";
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.palBottom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.palRight)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion Method
    }
}
