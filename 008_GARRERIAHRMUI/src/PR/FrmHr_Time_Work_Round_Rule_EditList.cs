/*
 * Lists and edits rounding rules held in an Hr_Time_Work_Round_Rule data object as a grid with a
 * text footer. Either constructor creates the controls and then runs LoadData, ConfigGrid and
 * LoadLayout. The three-argument constructor also records a salary type id and an effective date,
 * which LoadData copies into the data object before every reload after the first. BindGrid lays
 * out the grid from the object's DataSet: the time and rounding columns use a digit value read
 * from a system variable, and the rounding and calculation type columns look up values in two
 * tables from the same DataSet.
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
using DevExpress.XtraEditors.Repository;
using GARRERIA.ShareUI.Common;
using GARRERIA.HRMBusiness.PR;

namespace GARRERIA.HRMUI.PR
{
    public class FrmHr_Time_Work_Round_Rule_EditList : FrmDataEditList
    {
        /// <summary>
        /// Typed alias of DataObject. It is null until the first LoadData call, which is how
        /// LoadData tells creation apart from reload.
        /// </summary>
        Hr_Time_Work_Round_Rule mHr_time_work_round_rule = null;
        private System.ComponentModel.IContainer components = null;
        DateTime mStart_Time = DateTime.Today;
        DateTime mEnd_Time = DateTime.Today;
        string mSalary_type_id = string.Empty;
        DateTime mEffective_date = DateTime.Today;

        public FrmHr_Time_Work_Round_Rule_EditList()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Sets the filter fields to today and an empty salary type, the same values as their
        /// initializers. Only the main object is passed to the base, unlike the filtered
        /// constructor.
        /// </summary>
        public FrmHr_Time_Work_Round_Rule_EditList(GARRERIAMain ftsmain)
            : base(ftsmain)
        {
            mStart_Time = DateTime.Today;
            mEnd_Time = DateTime.Today;
            mSalary_type_id = string.Empty;
            mEffective_date = DateTime.Today;
            
            InitializeComponent();
            LoadData();
            // ShowTextFooter is set after LoadData and before ConfigGrid, so the footer setting is
            // already in place when the grid is configured.
            this.ShowTextFooter = true;
            this.ConfigGrid();
            this.LoadLayout();

        }

        /// <summary>
        /// Stores the salary type and effective date before LoadData so that any later reload uses
        /// them. The extra true goes to the base constructor, as in the employee mapping form.
        /// </summary>
        public FrmHr_Time_Work_Round_Rule_EditList(GARRERIAMain ftsmain, string salary_type_id, DateTime effective_date)
            : base(ftsmain, true)
        {
            mEffective_date = effective_date;
            mSalary_type_id = salary_type_id;
            InitializeComponent();
            LoadData();
            this.ShowTextFooter = true;
            this.ConfigGrid();
            this.LoadLayout();

        }

        public override void BindGrid()
        {
            // The setting is read as text and parsed. A value that is not a whole number makes
            // Convert.ToInt32 throw FormatException before the grid is created. For example, a
            // stored "2" becomes 2 and is passed to the Start_Time, End_Time and Round_Num
            // columns, while StepNo is given 0.
            int digit = Convert.ToInt32(GARRERIAMain.SystemVars["Dec_Digits_SJVND"].ToString());
            // **create grid
            grid.CreateGrid(DataObject.DataSet,
                             DataObject.DataTable,
                             DataObject.TableName);

            grid.SetNumberColumn(DataObject.GetFieldInfo("StepNo"), 0);
            // ** Thiet lap hien thi
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("Rounding_Type_ID"),
                    DataObject.DataSet.Tables["Rounding_Number"], "Rounding_Number_Name", "Rounding_Type_ID", ComboComType.NameOnly);

            // This lookup and the one before it each show a name column and store the id column,
            // so the Rounding_Number and XViewHr_Hr_Type tables must already be in
            // DataObject.DataSet.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("Calculation_Type_ID"),
                DataObject.DataSet.Tables["XViewHr_Hr_Type"], "Hr_Type_Name", "Calculation_Type_ID", ComboComType.NameOnly);

            grid.SetNumberColumn(DataObject.GetFieldInfo("Start_Time"), digit);

            grid.SetNumberColumn(DataObject.GetFieldInfo("End_Time"), digit);

            grid.SetNumberColumn(DataObject.GetFieldInfo("Round_Num"), digit);

            // Ratio is set up as a text column, so the digit value is not applied to it.
            grid.SetTextColumn(DataObject.GetFieldInfo("Ratio"), false, false);

            grid.SetDateColumn(DataObject.GetFieldInfo("EffectiveDate"));

            grid.BindData();
        }

        public override void LoadData()
        {
            if (mHr_time_work_round_rule == null)
            {
                DataObject = new Hr_Time_Work_Round_Rule(GARRERIAMain, true);
                mHr_time_work_round_rule = (Hr_Time_Work_Round_Rule)DataObject;
            }
            else
            {
                // The first call creates the object without these two values. Only a reload copies
                // them in, and it does so before calling LoadData.
                mHr_time_work_round_rule.Salary_Type_ID = mSalary_type_id;
                mHr_time_work_round_rule.EffectiveDate = mEffective_date;
                mHr_time_work_round_rule.LoadData();
            }
            
        }

        /// <summary>
        /// Both dictionary overrides return whatever Type the shared GetTypeDic helper gives for
        /// the table name, with no logic of their own.
        /// </summary>
        public override Type GetFrmDicList(string tablename)
        {
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }

        public override Type GetFrmDicEditDetail(string tablename)
        {
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeEditDetail(tablename);
        }
        /// <summary>
        /// Disposes the designer components only when disposing is true and they exist, then calls
        /// the base Dispose.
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
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).BeginInit();
            this.groupGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).BeginInit();
            this.SuspendLayout();
            // 
            // groupGrid
            // 
            this.groupGrid.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupGrid.Appearance.Options.UseBackColor = true;
            this.groupGrid.Location = new System.Drawing.Point(0, 34);
            this.groupGrid.Size = new System.Drawing.Size(1415, 698);
            // 
            // groupBox
            // 
            this.groupBox.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.groupBox.Location = new System.Drawing.Point(0, 0);
            this.groupBox.Size = new System.Drawing.Size(1415, 5);
            // 
            // split
            // 
            this.split.Size = new System.Drawing.Size(1415, 10);
            // 
            // groupTop
            // 
            this.groupTop.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupTop.Size = new System.Drawing.Size(1929, 0);

            // 
            // FrmHr_Time_Work_Round_Rule_EditList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(12F, 26F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1415, 812);
            this.Name = "FrmHr_Time_Work_Round_Rule_EditList";
            this.Text = "Hệ số các loại giờ";
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).EndInit();
            this.groupGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).EndInit();
            this.ResumeLayout(false);
        }



        #endregion Windows Form Designer generated code

    }
}
