/*
 * Shows an editable grid of rows from an Hr_Employee_Mapping_Pr_Detail data object for one
 * employee passed in by the caller, and puts that employee's id and name in two text boxes above
 * the grid. The constructor stores the employee values, creates the controls, then runs LoadData,
 * ConfigGrid and LoadLayout from the FrmDataEditList base in that order. LoadData creates the data
 * object on its first call and, on later calls, copies mEmployee_id into it and reloads. BindGrid
 * builds the grid from the object's DataSet and turns the Pr_TimekeepingType_Id column into a
 * lookup over a second table in the same DataSet.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Forms;
using GARRERIA.Tools;
using GARRERIA.Base.Controls;
using DevExpress.XtraEditors;
using GARRERIA.HRMBusiness.PR;
using GARRERIA.HRMBusiness.HR;
using DevExpress.XtraGrid;
using DevExpress.XtraLayout;
using DevExpress.XtraPrinting;
using DevExpress.Utils;
using DevExpress.XtraCharts;
using DevExpress.XtraReports.UI;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Card;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraEditors.Repository;

namespace GARRERIA.HRMUI.PR
{
    public class FrmHr_Employee_Mapping : FrmDataEditList
    {
        /// <summary>
        /// Typed alias of the base DataObject, null until the first LoadData call; LoadData checks
        /// for null to decide between creating and reloading.
        /// </summary>
        public Hr_Employee_Mapping_Pr_Detail mHr_employee_mapping = null;

        public string mEmployee_id = string.Empty;
        public string mEmployee_name = string.Empty;
        public string mPr_timekeepingtype = string.Empty;

        public FrmHr_Employee_Mapping()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The employee values are assigned before LoadData runs, and the text boxes are filled
        /// only after InitializeComponent, because txtEmployee and txtEmployee_id are created there
        /// and are still null before it.
        /// </summary>
        public FrmHr_Employee_Mapping(GARRERIAMain ftsmain, string pr_timekeepingType, string employee_id, string employee_name)
            : base(ftsmain, true)
        {

            mEmployee_id = employee_id;
            mEmployee_name = employee_name;
            mPr_timekeepingtype = pr_timekeepingType;

            InitializeComponent();

            // LoadData runs first so that DataObject exists before the grid and layout are
            // configured.
            this.LoadData();
            this.ConfigGrid();
            this.LoadLayout();

            //** Thong tin nhan vien
            txtEmployee.Textbox.EditValue = mEmployee_name;
            txtEmployee_id.Textbox.EditValue = mEmployee_id;
        }

        public override void LoadData()
        {
            try
            {
                // On the first call, the new object is stored in DataObject and then cast into the
                // field, so the base grid code and this form share one instance; Employee_Id is
                // not set on this branch.
                if (mHr_employee_mapping == null)
                {
                    // **get data
                    DataObject = new Hr_Employee_Mapping_Pr_Detail(GARRERIAMain, true);

                    //** Hien thi du lieu
                    mHr_employee_mapping = (Hr_Employee_Mapping_Pr_Detail)DataObject;
                }
                else
                {
                    // Employee_Id is copied in before the reload so that the object works with the
                    // employee this form was opened for.
                    mHr_employee_mapping.Employee_Id = mEmployee_id;
                    mHr_employee_mapping.LoadData();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Both id columns get the same text-column settings. The timekeeping type column shows
        /// Pr_TimekeepingType_Name from XViewPR_Pr_TimekeepingType and stores the matching
        /// Pr_TimekeepingType_Id, so that table must already be in DataObject.DataSet.
        /// </summary>
        public override void BindGrid()
        {
            grid.CreateGrid(DataObject.DataSet,
                                DataObject.DataTable,
                                DataObject.TableName);

            //** thiết lập điều khiển
            grid.SetTextColumn(DataObject.GetFieldInfo("Employee_Pr_Detail_Id"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("Employee_Id"), false, false);

            //** combocheck Pr_TimekeepingType_Id 
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("Pr_TimekeepingType_Id"),
                            DataObject.DataSet.Tables["XViewPR_Pr_TimekeepingType"], "Pr_TimekeepingType_Name", "Pr_TimekeepingType_Id", Base.Controls.ComboComType.NameOnly);

            grid.BindData();
        }

        /// <summary>
        /// Disposes the designer components only when disposing is true and they exist, then lets
        /// the base form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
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
            this.txtEmployee_id = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtEmployee = new GARRERIA.Base.Controls.GARRERIATextCom();

            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).BeginInit();
            this.groupGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).BeginInit();
            this.groupTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupGrid
            // 
            this.groupGrid.Location = new System.Drawing.Point(0, 178);
            this.groupGrid.Size = new System.Drawing.Size(1361, 554);
            // 
            // groupBox
            // 
            this.groupBox.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.groupBox.Location = new System.Drawing.Point(0, 10);
            this.groupBox.Size = new System.Drawing.Size(1361, 158);
            // 
            // split
            // 
            this.split.Size = new System.Drawing.Size(1361, 10);

            // 
            // groupTop
            // 
            this.groupTop.Controls.Add(this.txtEmployee);
            this.groupTop.Controls.Add(this.txtEmployee_id);

            this.groupTop.Size = new System.Drawing.Size(1929, 170);

            // 
            // txtEmployee_id
            // 
            this.txtEmployee_id.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtEmployee_id.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtEmployee_id.HelpText = "";
            this.txtEmployee_id.LabelText = "System";
            this.txtEmployee_id.Location = new System.Drawing.Point(4, 8);
            this.txtEmployee_id.Name = "txtEmployee_id";
            this.txtEmployee_id.Size = new System.Drawing.Size(219, 28);
            this.txtEmployee_id.TabIndex = 18;
            this.txtEmployee_id.Text = "System";

            // 
            // txtEmployee
            // 
            this.txtEmployee.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtEmployee.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtEmployee.HelpText = "";
            this.txtEmployee.LabelText = "Diễn giải";
            this.txtEmployee.Location = new System.Drawing.Point(4, 39);
            this.txtEmployee.Name = "txtEmployee";
            this.txtEmployee.Size = new System.Drawing.Size(400, 28);
            this.txtEmployee.TabIndex = 19;
            this.txtEmployee.Text = "Diễn giải";

            // 
            // FrmHr_Employee_Mapping
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(12F, 26F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1361, 786);
            this.Name = "FrmHr_Employee_Mapping";
            this.Text = "FrmHr_Employee_Mapping";
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).EndInit();
            this.groupGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).EndInit();
            this.groupTop.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion Windows Form Designer generated code

        private System.ComponentModel.IContainer components = null;
        private GARRERIA.Base.Controls.GARRERIATextCom txtEmployee;
        private GARRERIA.Base.Controls.GARRERIATextCom txtEmployee_id;
    }
}
