/*
 * Provides an edit-list window for the Dm_Seniority_Year business object, shown as a grid of code,
 * value range, period, rate, money, active flag and note columns. The constructor that takes the
 * main object lays out the form, reads the footer setting, then configures the grid, loads the
 * saved layout and creates the data object, in that order. BindGrid reads the data set that
 * LoadData created, and the two type lookups pass table names to shared resolvers.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.HRMUI.Systems;
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using GARRERIA.HRMBusiness.HR;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Grid;

namespace GARRERIA.HRMUI.HR
{
    public class FrmDm_Seniority_Year_EditList : GARRERIA.Base.Forms.FrmDataEditList
    {
        #region Properties

        /// <summary>
        /// Typed reference to DataObject, assigned in LoadData from the same instance so both point
        /// to one object.
        /// </summary>
        private GARRERIA.HRMBusiness.HR.Dm_Seniority_Year dm_Seniority_Year;
        private IContainer components = null;

        #endregion
        #region Contructors

        public FrmDm_Seniority_Year_EditList()
        {
            // Only the designer setup runs here; no data object or grid configuration is created.
            InitializeComponent();

        }


        public FrmDm_Seniority_Year_EditList(GARRERIAMain ftsmain) : base(ftsmain)
        {
            InitializeComponent();
            // A stored integer constant becomes a flag: any nonzero value shows the footer text.
            ShowTextFooter = Resources.IntConstants.ReadInt(484368) != 0;
            ConfigGrid();
            LoadLayout();
            LoadData();
        }

        #endregion
        #region Methods

        public override void BindGrid()
        {
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);
            // Each pair of flags comes from integer constants, with nonzero meaning true; these
            // calls dereference DataObject, so they fail if LoadData has not assigned it.
            grid.SetTextColumn(DataObject.GetFieldInfo("CODE"), Resources.IntConstants.ReadInt(484240) != 0, Resources.IntConstants.ReadInt(484244) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo("VALUE_FROM"), Resources.IntConstants.ReadInt(484248) != 0, Resources.IntConstants.ReadInt(484252) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo("VALUE_TO"), Resources.IntConstants.ReadInt(484256) != 0, Resources.IntConstants.ReadInt(484260) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo("PERIYOD"), Resources.IntConstants.ReadInt(484264) != 0, Resources.IntConstants.ReadInt(484268) != 0);
            // Number columns take the constant's integer value directly rather than a flag.
            grid.SetNumberColumn(DataObject.GetFieldInfo("RATE"), Resources.IntConstants.ReadInt(484272));
            grid.SetNumberColumn(DataObject.GetFieldInfo("MONEY"), Resources.IntConstants.ReadInt(484276));
            grid.SetCheckColumn(DataObject.GetFieldInfo("ACTIVE"));
            grid.SetTextColumn(DataObject.GetFieldInfo("NOTE"), Resources.IntConstants.ReadInt(484280) != 0, Resources.IntConstants.ReadInt(484284) != 0);
            grid.BindData();
        }


        public override void LoadData()
        {
            // Creating only when null keeps the existing object and its data on repeated calls.
            if (DataObject == null)
            {
                DataObject = new GARRERIA.HRMBusiness.HR.Dm_Seniority_Year(GARRERIAMain, Resources.IntConstants.ReadInt(484288) != 0);

                dm_Seniority_Year = (Dm_Seniority_Year)DataObject;
            }
        }

        public override Type GetFrmDicEditDetail(string tablename)
        {
            return GetTypeHRMDic.GetTypeEditDetail(tablename);
        }

        public override Type GetFrmDicList(string tablename)
        {
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }
        #endregion

        #region Disposer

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


        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Inherited panels are resized between BeginInit/EndInit and SuspendLayout/ResumeLayout so
        /// the new sizes apply in one layout pass.
        /// </summary>
        private void InitializeComponent()
        {
            ((ISupportInitialize)this.groupGrid).BeginInit();
            this.groupGrid.SuspendLayout();
            ((ISupportInitialize)this.groupBox).BeginInit();
            ((ISupportInitialize)this.groupTop).BeginInit();
            this.SuspendLayout();
            // 
            // groupGrid 
            // 			
            this.groupGrid.Location = new System.Drawing.Point(0, 161);
            this.groupGrid.Size = new System.Drawing.Size(1655, 260);
            // 
            // groupBox 
            // 			
            this.groupBox.Location = new System.Drawing.Point(0, 421);
            this.groupBox.Size = new System.Drawing.Size(1655, 297);
            // 
            // split 
            // 			
            this.split.Size = new System.Drawing.Size(1655, 5);
            // 
            // groupTop 
            // 			
            this.groupTop.Size = new System.Drawing.Size(1655, 156);
            // 
            // FrmDm_Seniority_Year_EditList 
            // 			
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1845, 792);
            this.Name = "Dm_Seniority_Year";
            this.Text = "Dm_Seniority_Year";
            ((ISupportInitialize)this.groupGrid).EndInit();
            this.groupGrid.ResumeLayout(false);
            ((ISupportInitialize)this.groupBox).EndInit();
            ((ISupportInitialize)this.groupTop).EndInit();
            this.ResumeLayout(false);

        }


        #endregion
    }
}
