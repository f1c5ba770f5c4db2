/*
 * Provides a WinForms list-editing screen, built on FrmDataEditList, for electronic-contract
 * signing-type records shown in a grid. The constructor that takes the main object sets up the
 * controls and grid, loads the saved layout and hides the copy button. LoadData creates the
 * business object, and BindGrid reads that object's dataset to map each field to a grid editor.
 * BindGrid therefore depends on LoadData having run first.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Forms;
using GARRERIA.HRMBusiness.HR;
using GARRERIA.Base.Controls;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraBars;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraGrid.Views.Card;

namespace GARRERIA.HRMUI.HR
{
    public class FrmHr_Sign_Type_EContract_EditList : FrmDataEditList
    {
        private System.ComponentModel.IContainer components = null;
        //INIT constructor	
        public FrmHr_Sign_Type_EContract_EditList()
            : base()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Only this overload configures the grid and toolbar; the parameterless constructor just
        /// runs InitializeComponent.
        /// </summary>
        public FrmHr_Sign_Type_EContract_EditList(GARRERIAMain ftsmain)
            : base(ftsmain)
        {
            InitializeComponent();
            ShowTextFooter = true;
            SetControls();
            this.ConfigGrid();
            LoadLayout();
            // Hides the copy command on the toolbar for this screen.
            ToolBar.CopyVisible = DevExpress.XtraBars.BarItemVisibility.Never;
        }

        public override void LoadData()
        {
            // Each call replaces DataObject with a new instance, and BindGrid binds to whichever
            // object was set last.
            DataObject = new Hr_Sign_Type_EContract(GARRERIAMain, true);
        }

        public override void BindGrid()
        {
            // Throws if DataObject is still null, so LoadData must run before this method.
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);
            grid.SetTextColumn(DataObject.GetFieldInfo("hr_sign_type_eco_code"), false, true);
            grid.SetDateColumn(DataObject.GetFieldInfo("hr_sign_type_eco_date"), Resources.StringTable.Get(26117), "");
            // The main and auxiliary sign-type columns each fetch their own Sign_Type table. They
            // store hr_sign_type_code but display only hr_sign_type_des.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("hr_sign_types_code_main"), HRMBusiness.HR.Sign_Type.GetDataTable(GARRERIAMain),
                "hr_sign_type_code", "hr_sign_type_des", ComboComType.NameOnly, false);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("hr_sign_types_code_aux"), HRMBusiness.HR.Sign_Type.GetDataTable(GARRERIAMain),
                "hr_sign_type_code", "hr_sign_type_des", ComboComType.NameOnly, false);
            grid.SetCheckColumn(DataObject.GetFieldInfo("hr_sign_type_eco_active"));
            grid.SetTextColumn(DataObject.GetFieldInfo("hr_sign_type_eco_des"), false, false);
            grid.SetDateColumn(DataObject.GetFieldInfo("hr_sign_type_eco_insert_date"), "", "");
            // Runs after every column is configured, so the data appears with the editors already
            // in place.
            grid.BindData();
        }

        public override Type GetFrmDicList(string tablename)
        {
            // Dictionary form types are resolved by table name: the list form comes from the
            // shared UI helper, and the edit-detail form comes from the HRM helper.
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }

        public override Type GetFrmDicEditDetail(string tablename)
        {
            return Systems.GetTypeHRMDic.GetTypeEditDetail(tablename);
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // components stays null unless the designer creates container components.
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
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).BeginInit();
            this.groupGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).BeginInit();
            this.SuspendLayout();
            // 
            // groupGrid
            // 
            this.groupGrid.Location = new System.Drawing.Point(0, 160);
            this.groupGrid.Size = new System.Drawing.Size(1008, 390);
            // 
            // groupBox
            // 
            this.groupBox.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.groupBox.Location = new System.Drawing.Point(24, 32);
            this.groupBox.Size = new System.Drawing.Size(1016, 120);
            // 
            // split
            // 
            this.split.Size = new System.Drawing.Size(1008, 6);
            // 
            // groupTop
            // 
            this.groupTop.Size = new System.Drawing.Size(1008, 32);
            // 
            // FrmHr_Sign_Type_EContract_EditList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1008, 550);
            this.Name = "Loại chữ ký hợp đồng điện tử";
            this.Text = "Loại chữ ký hợp đồng điện tử";
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).EndInit();
            this.groupGrid.ResumeLayout(true);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).EndInit();
            this.ResumeLayout(true);

        }

        #endregion

    }
}
