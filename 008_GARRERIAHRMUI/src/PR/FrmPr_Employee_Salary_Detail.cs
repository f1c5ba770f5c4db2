/*
 * Shows one employee's salary details as a transposed grid, where each of that employee's salary
 * rows becomes a column and each item becomes a row. The constructor stores the salary object and
 * employee id, then loads the detail. Loading builds a SQL select whose column list comes from
 * that employee's rows and fills a local data set with the result. It then copies each value
 * across by using the row's item id as a column name in the source row. Last, it rebinds the grid
 * and gives the value columns a whole-number editor.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Classes;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.Mask;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Forms;
using DevExpress.Utils;
using GARRERIA.HRMBusiness.PR;

namespace GARRERIA.HRMUI.PR
{
    public partial class FrmPr_Employee_Salary_Detail : FrmBaseFormGrid
    {
        /// <summary>
        /// Source of the detail rows; when null, Load_Salary_Detail does nothing and the grid stays
        /// unbound.
        /// </summary>
        public GARRERIA.HRMBusiness.PR.Pr_Employee_Salary mPr_Employee_Salary;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Employee id compared with the text of each row's _Employee_Id.
        /// </summary>
        string recipientFilter = string.Empty;
        /// <summary>
        /// Receives the query result in table _Salary_Transposed, which is then filled in place and
        /// bound to the grid.
        /// </summary>
        DataSet dtSalary = new DataSet();
        public FrmPr_Employee_Salary_Detail()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The fields are set before Load_Salary_Detail, which reads both and needs the grid
        /// created by InitializeComponent.
        /// </summary>
        public FrmPr_Employee_Salary_Detail(GARRERIAMain ftsmain, GARRERIA.HRMBusiness.PR.Pr_Employee_Salary pr_employee_salary, String employee_id)
            : base(ftsmain, false)
        {
            mPr_Employee_Salary = pr_employee_salary;
            recipientFilter = employee_id;
            InitializeComponent();
            Load_Salary_Detail();
        }

        private void Load_Salary_Detail()
        {
            // Ordering text appended after _from; the English UI uses a different one.
            string Date_Ordinate = "NV; TV; IND";
            if (GARRERIAMain.Language == Language.EN)
            {
                Date_Ordinate = "EN; VN; IND";
            }

            if (mPr_Employee_Salary != null)
            {
                string SQL3Cols = string.Empty;
                bool bExit = false;
                // The employee's rows must be contiguous: after a match, the first non-matching
                // row ends the scan, so matches after a gap are skipped.
                foreach (DataRow dr in mPr_Employee_Salary.DataSet.Tables[_Salary_Detail].Rows)
                {
                    if (dr[_Employee_Id].ToString().Equals(recipientFilter))
                    {
                        // Each match appends one fragment: _TSCN, Item_Id as dd/MM/yyyy,
                        // _underline, Item_Value as dd/MM/yyyy. Two matching rows give two
                        // fragments and so two extra query columns. Values that are not dates make
                        // Convert.ToDateTime throw.
                        string[] tmpVal = new string[5];
                        tmpVal[0] = SQL3Cols;
                        tmpVal[1] = _TSCN;
                        tmpVal[2] = Convert.ToDateTime(dr["Item_Id"]).ToString("dd/MM/yyyy");
                        tmpVal[3] = _underline;
                        tmpVal[4] = Convert.ToDateTime(dr["Item_Value"]).ToString("dd/MM/yyyy");
                        SQL3Cols = String.Join("", tmpVal);
                        bExit = true;
                    }
                    else if (bExit)
                    {
                        break;
                    }
                }
                string s3SQLCols = String.Concat(_select_Item, SQL3Cols);
                s3SQLCols = String.Concat(s3SQLCols, _from, Date_Ordinate, descasc);
                GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(s3SQLCols), dtSalary, _Salary_Transposed);

                bExit = false;
                string _Salary_Item_Name = string.Empty;
                foreach (DataRow dr in mPr_Employee_Salary.DataSet.Tables[_Salary_Detail].Rows)
                {
                    if (dr[_Employee_Id].ToString().Equals(recipientFilter))
                    {
                        // This name must equal a column returned by the query, or the DataRow
                        // indexer throws.
                        string vSalary_Item_Name = _tmpSalary_Item + Convert.ToDateTime(dr["Item_Id"]).ToString("dd/MM/yyyy")
                                                    + _underline + Convert.ToDateTime(dr["Item_Value"]).ToString("dd/MM/yyyy");
                        _Salary_Item_Name = vSalary_Item_Name;

                        foreach (DataRow drsalary in dtSalary.Tables[_Salary_Transposed].Rows)
                        {
                            // Each transposed row's item id names a column of the source row whose
                            // value fills this row's cell.
                            drsalary[_Salary_Item_Name] = dr[drsalary[_Item_Id].ToString()]; //Gan gia tri
                        }

                        bExit = true;
                    }
                    else if (bExit)
                    {
                        break;
                    }
                }

                // Columns are cleared so that rebinding builds them again from the new table.
                Application.DoEvents(); 
                grid.ViewGrid.Columns.Clear();
                grid.DataSource = dtSalary.Tables[_Salary_Transposed];

                // Zero decimals gives "n0", so 1234567 shows with group separators and no
                // fraction, for example 1,234,567 in an English culture.
                int decimalPlaces = 0;

                // One editor instance is shared by every value column.
                RepositoryItemTextEdit curCol = new RepositoryItemTextEdit();
                curCol.BeginInit();
                curCol.AutoHeight = true;
                curCol.DisplayFormat.FormatString = String.Concat("n", decimalPlaces);
                curCol.DisplayFormat.FormatType = FormatType.Custom;
                curCol.EditFormat.FormatString = String.Concat("n", decimalPlaces);
                curCol.EditFormat.FormatType = FormatType.Numeric;
                curCol.Mask.EditMask = "n" + decimalPlaces;
                curCol.Mask.MaskType = MaskType.Numeric;
                curCol.EndInit();
                curCol.ContextMenu = Resources.ContextMenuHolder.MenuOptions;

                // Only the _Item_Id and _COTY_CODE columns keep their default editor.
                foreach (GridColumn column in grid.ViewGrid.Columns)
                {
                    if (!column.FieldName.Equals(_Item_Id))
                    {
                        if (!column.FieldName.Equals(_COTY_CODE))
                        {
                            column.ColumnEdit = curCol;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Opens the grid customization window at point (10, 30).
        /// </summary>
        private void Customization_Click(object sender, EventArgs e)
        {
            CustomizationForm frm = CreateCustomizationForm(GARRERIAMain);
            FormCustomization(new Point(10, 30), GARRERIAMain);
        }

        /// <summary>
        /// Disposes the designer container before the base form.
        /// </summary>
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
        /// Designer layout; the only event wired here is the click of btnCustomization.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupCommand = new GARRERIA.Base.Controls.GARRERIAShadowPanel();
            this.numValue3 = new GARRERIA.Base.Controls.GARRERIANumericCom();
            this.numValue2 = new GARRERIA.Base.Controls.GARRERIANumericCom();
            this.numSalaryNet = new GARRERIA.Base.Controls.GARRERIANumericCom();
            this.btnCustomization = new GARRERIA.Base.Controls.GARRERIAButton();
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).BeginInit();
            this.groupGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.palFill)).BeginInit();
            this.palFill.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBottom)).BeginInit();
            this.groupBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.palLeft)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupCommand)).BeginInit();
            this.groupCommand.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupGrid
            // 
            this.groupGrid.Location = new System.Drawing.Point(599, 248);
            this.groupGrid.Size = new System.Drawing.Size(439, 297);
            // 
            // palMain
            // 
            this.palMain.Location = new System.Drawing.Point(174, 233);
            this.palMain.Size = new System.Drawing.Size(419, 312);
            // 
            // palFill
            // 
            this.palFill.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.palFill.Appearance.Options.UseBackColor = true;
            this.palFill.Location = new System.Drawing.Point(601, 33);
            this.palFill.Size = new System.Drawing.Size(437, 674);
            // 
            // groupBottom
            // 
            this.groupBottom.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.groupBottom.Controls.Add(this.numSalaryNet);
            this.groupBottom.Controls.Add(this.numValue2);
            this.groupBottom.Controls.Add(this.numValue3);
            this.groupBottom.Location = new System.Drawing.Point(233, 409);
            this.groupBottom.Size = new System.Drawing.Size(321, 136);
            // 
            // groupBox
            // 
            this.groupBox.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.groupBox.Dock = System.Windows.Forms.DockStyle.Left;
            this.groupBox.Location = new System.Drawing.Point(5, 233);
            this.groupBox.LookAndFeel.SkinName = "Office 2013";
            this.groupBox.Size = new System.Drawing.Size(198, 472);
            this.groupBox.TabIndex = 47;
            // 
            // palLeft
            // 
            this.palLeft.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.palLeft.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.palLeft.Location = new System.Drawing.Point(5, 33);
            this.palLeft.Size = new System.Drawing.Size(182, 200);
            // 
            // groupCommand
            // 
            this.groupCommand.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupCommand.BorderColor = System.Drawing.Color.Empty;
            this.groupCommand.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.groupCommand.Controls.Add(this.btnCustomization);
            this.groupCommand.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupCommand.Location = new System.Drawing.Point(5, 5);
            this.groupCommand.Name = "groupCommand";
            this.groupCommand.NoBorderColor = false;
            this.groupCommand.ShowCaption = false;
            this.groupCommand.Size = new System.Drawing.Size(1034, 28);
            this.groupCommand.SkinBackColor = System.Drawing.SystemColors.Control;
            this.groupCommand.TabIndex = 48;
            // 
            // numValue3
            // 
            this.numValue3.HelpText = "";
            this.numValue3.IsChanged = false;
            this.numValue3.LabelLength = 120;
            this.numValue3.LabelText = "";
            this.numValue3.Location = new System.Drawing.Point(35, 81);
            this.numValue3.Max = new decimal(new int[] {
            -727379968,
            232,
            0,
            0});
            this.numValue3.Min = new decimal(new int[] {
            -727379969,
            232,
            0,
            -2147483648});
            this.numValue3.Name = "numValue3";
            this.numValue3.Size = new System.Drawing.Size(232, 20);
            this.numValue3.TabIndex = 2;
            // 
            // numValue2
            // 
            this.numValue2.HelpText = "";
            this.numValue2.IsChanged = false;
            this.numValue2.LabelLength = 120;
            this.numValue2.LabelText = "";
            this.numValue2.Location = new System.Drawing.Point(35, 58);
            this.numValue2.Max = new decimal(new int[] {
            -727379968,
            232,
            0,
            0});
            this.numValue2.Min = new decimal(new int[] {
            -727379969,
            232,
            0,
            -2147483648});
            this.numValue2.Name = "numValue2";
            this.numValue2.Size = new System.Drawing.Size(232, 20);
            this.numValue2.TabIndex = 1;
            // 
            // numSalaryNet
            // 
            this.numSalaryNet.HelpText = "";
            this.numSalaryNet.IsChanged = false;
            this.numSalaryNet.LabelLength = 120;
            this.numSalaryNet.LabelText = "";
            this.numSalaryNet.Location = new System.Drawing.Point(35, 35);
            this.numSalaryNet.Max = new decimal(new int[] {
            -727379968,
            232,
            0,
            0});
            this.numSalaryNet.Min = new decimal(new int[] {
            -727379969,
            232,
            0,
            -2147483648});
            this.numSalaryNet.Name = "numSalaryNet";
            this.numSalaryNet.Size = new System.Drawing.Size(232, 20);
            this.numSalaryNet.TabIndex = 0;
            // 
            // btnCustomization
            // 
            this.btnCustomization.Appearance.Options.UseTextOptions = true;
            this.btnCustomization.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btnCustomization.HelpText = "";
            this.btnCustomization.Location = new System.Drawing.Point(1026, 3);
            this.btnCustomization.Name = "btnCustomization";
            this.btnCustomization.Size = new System.Drawing.Size(5, 22);
            this.btnCustomization.TabIndex = 313;
            this.btnCustomization.Text = "...";
            this.btnCustomization.Click += new System.EventHandler(this.Customization_Click);
            // 
            // FrmPr_Employee_Salary_Detail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.ClientSize = new System.Drawing.Size(1044, 706);
            this.Controls.Add(this.groupCommand);
            this.MinimizeBox = true;
            this.Name = "FrmPr_Employee_Salary_Detail";
            this.Text = "FrmPr_Employee_Salary_Detail";
            this.Controls.SetChildIndex(this.groupCommand, 0);
            this.Controls.SetChildIndex(this.groupGrid, 0);
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).EndInit();
            this.groupGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.palFill)).EndInit();
            this.palFill.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBottom)).EndInit();
            this.groupBottom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.palLeft)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupCommand)).EndInit();
            this.groupCommand.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        protected GARRERIAShadowPanel groupCommand;
        private GARRERIA.Base.Controls.GARRERIANumericCom numSalaryNet;
        private GARRERIA.Base.Controls.GARRERIANumericCom numValue2;
        private GARRERIA.Base.Controls.GARRERIANumericCom numValue3;
        private GARRERIA.Base.Controls.GARRERIAButton btnCustomization;
    }
}
