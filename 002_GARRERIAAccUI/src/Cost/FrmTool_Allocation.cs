using System;
using System.Data;
using System.Windows.Forms;
using GARRERIA.Base.Classes;
using DevExpress.XtraGrid.Columns;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Security;
using GARRERIA.AccBusiness.Cost;
using GARRERIA.AccUI.Systems;

namespace GARRERIA.AccUI.Cost
{
    public class FrmTool_Allocation : FrmDataList
    {
        private Tool_Allocation mTool_Allocation;
        private System.ComponentModel.IContainer components;
        private GARRERIASingleComboCom txtDataPeriod;
        private GARRERIAButton cmdAllocate;
        private GARRERIAButton cmdClear;
        private GARRERIATextCom txtAccount_Id_Deffered_Expense;
        private GARRERIAButton cmdAccount_Id_Deffered_Expense;
        private GARRERIAButton cmdData;
        private Boolean mIsLoading = true;
        public FrmTool_Allocation(GARRERIA.Base.Systems.GARRERIAMain ftsmain) : base(ftsmain, "Tool_Allocation")
        {
            InitializeComponent();
            BindGrid();
            ConfigGrid();
            LoadLayout();

            AllowNew = false;
            AllowDelete = true;
            AllowCopy = false;
            ToolBar.NewVisible = DevExpress.XtraBars.BarItemVisibility.Always;
            ToolBar.CloseVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            ToolBar.DeleteVisible = DevExpress.XtraBars.BarItemVisibility.Always;
            grid.ShowFilterRow();
            var items =  GARRERIA.Base.Systems.ReportPeriod.LoadReportPeriodByMonth(GARRERIAMain);
            txtDataPeriod.Set(items);
            txtDataPeriod.ComboBox.SelectedIndex = 0;
            mTool_Allocation.DataPeriod = (GARRERIA.Base.Systems.ReportPeriod)txtDataPeriod.ComboBox.SelectedItem;
            mIsLoading = false;
            mTool_Allocation.LoadData();
            txtAccount_Id_Deffered_Expense.Textbox.EditValue = GARRERIAMain.SystemVars.GetSystemVar("ACCOUNT_ID_DEFERRED_EXPENSE");
        }

        public FrmTool_Allocation(GARRERIA.Base.Systems.GARRERIAMain ftsmain, DataSet ds, string tablename, string condition, string val, bool allowempty)
            : base(ftsmain, ds, tablename, condition,val,allowempty)
        {
            InitializeComponent();
            BindGrid();
            ConfigGrid();
            ConfigAction();
            LoadLayout();
            txtAccount_Id_Deffered_Expense.Textbox.EditValue = GARRERIAMain.SystemVars.GetSystemVar("ACCOUNT_ID_DEFERRED_EXPENSE");
        }
        public override void LoadData()
        {
            
            DataObject = new Tool_Allocation(GARRERIAMain);
            mTool_Allocation = (Tool_Allocation) DataObject;
        }
        public override  void BindGrid()
        {
            var decimalqty = (Int32)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_QTY");
            var decimalamount = (Int32)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT");
            var decimalamountorig = (Int32)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT_ORIG");
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);
            grid.SetTextColumn(DataObject.GetFieldInfo("PR_KEY"), false);
            grid.SetTextColumn(DataObject.GetFieldInfo("PR_KEY_CTU"), false);
            grid.SetTextColumn(DataObject.GetFieldInfo("ORGANIZATION_ID"),true);
            grid.SetTextColumn(DataObject.GetFieldInfo("TRAN_ID"),true);
            grid.SetTextColumn(DataObject.GetFieldInfo("TRAN_NO"), true);

            grid.SetDateColumn(DataObject.GetFieldInfo("TRAN_DATE"));
            grid.SetTextColumn(DataObject.GetFieldInfo("DESCRIPTION"), false);
            grid.SetTextColumn(DataObject.GetFieldInfo("ITEM_ID"), false);
            grid.SetNumberColumn(DataObject.GetFieldInfo("QUANTITY"), decimalqty);
            grid.SetNumberColumn(DataObject.GetFieldInfo("COST_AMOUNT"), decimalamount);
            grid.SetNumberColumn(DataObject.GetFieldInfo("COST_AMOUNT_EXTRA"), decimalamountorig);
            grid.SetNumberColumn(DataObject.GetFieldInfo("CURRENT_MONTH_AMOUNT"), decimalamount);
            grid.SetNumberColumn(DataObject.GetFieldInfo("CURRENT_MONTH_AMOUNT_EXTRA"), decimalamountorig);
            grid.SetNumberColumn(DataObject.GetFieldInfo("ACCU_AMOUNT"), decimalamount);
            grid.SetNumberColumn(DataObject.GetFieldInfo("ACCU_AMOUNT_EXTRA"), decimalamountorig);
            grid.SetNumberColumn(DataObject.GetFieldInfo("REMAIN_AMOUNT"), decimalamount);
            grid.SetNumberColumn(DataObject.GetFieldInfo("REMAIN_AMOUNT_EXTRA"), decimalamountorig);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("ALLOCATION_METHOD"), DataObject.DataSet.Tables["DM_ALLOCATION_METHOD"], "ALLOCATION_METHOD_NAME", "ALLOCATION_METHOD", ComboComType.NameOnly, false);
            grid.SetNumberColumn(DataObject.GetFieldInfo("ALLOCATION_RATE"), 2);
            grid.SetTextColumn(DataObject.GetFieldInfo("ACCOUNT_ID"), false);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("ACCOUNT_ID_CONTRA"), DataObject.DataSet.Tables["DM_ACCOUNT"], "ACCOUNT_NAME", "ACCOUNT_ID", ComboComType.NameOnly, false);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("EXPENSE_ACCOUNT_ID"), DataObject.DataSet.Tables["DM_ACCOUNT"], "ACCOUNT_NAME", "ACCOUNT_ID", ComboComType.NameOnly, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("PR_DETAIL_ID"), false);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("EXPENSE_ID"), DataObject.DataSet.Tables["DM_EXPENSE"], "EXPENSE_NAME", "EXPENSE_ID", ComboComType.NameOnly, false);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("JOB_ID"), DataObject.DataSet.Tables["DM_JOB"], "JOB_NAME", "JOB_ID", ComboComType.NameOnly, false);
            grid.SetCheckColumn(DataObject.GetFieldInfo("ACTIVE"));
            grid.BindData();
            grid.ViewGrid.UpdateSummary();
        }

        protected override  void LayoutGrid()
        {
            base.LayoutGrid();
            if (GARRERIAMain.IsMultiOrganization)
            {
                grid.ViewGrid.Columns["ORGANIZATION_ID"].VisibleIndex = 0;
            }
            else
            {
                grid.ViewGrid.Columns["ORGANIZATION_ID"].VisibleIndex = -1;
                
            }
            if (GARRERIAMain.MainCurrency != GARRERIAMain.SecondCurrency)
            {
                grid.ViewGrid.Columns["COST_AMOUNT_EXTRA"].VisibleIndex = grid.ViewGrid.Columns["ALLOCATION_METHOD"].VisibleIndex;
                grid.ViewGrid.Columns["ACCU_AMOUNT_EXTRA"].VisibleIndex = grid.ViewGrid.Columns["REMAIN_AMOUNT"].VisibleIndex;
                grid.ViewGrid.Columns["CURRENT_MONTH_AMOUNT_EXTRA"].VisibleIndex = grid.ViewGrid.Columns["ACCU_AMOUNT"].VisibleIndex;
                grid.ViewGrid.Columns["REMAIN_AMOUNT_EXTRA"].VisibleIndex = grid.ViewGrid.Columns["REMAIN_AMOUNT"].VisibleIndex+1;
            }
            else
            {
                grid.ViewGrid.Columns["REMAIN_AMOUNT_EXTRA"].VisibleIndex = -1;
                grid.ViewGrid.Columns["COST_AMOUNT_EXTRA"].VisibleIndex = -1;
                grid.ViewGrid.Columns["ACCU_AMOUNT_EXTRA"].VisibleIndex = -1;
                grid.ViewGrid.Columns["CURRENT_MONTH_AMOUNT_EXTRA"].VisibleIndex = -1;
            }
        }
        public override Type GetFrmDicList(string tablename)
        {
            return GetTypeDicAcc.GetTypeList(tablename);
        }
        public override Type GetFrmDicEditDetail(string tablename)
        {
            return GetTypeDicAcc.GetTypeEditDetail(tablename);
        }

        public override void GetfrmDataEditDetail(bool isnew, object id)
        {
            frmDataEditDetail = new FrmTool_Allocation_EditDetail(GARRERIAMain, this, isnew, true, id, Condition,mTool_Allocation.DataPeriod);
        }
        public override void SetTextFooter()
        {
            var field = grid.CurrentColumnName.ToUpper();
            var val = grid.CurrentCellValue.ToString();
            switch (field)
            {
                case "PR_DETAIL_ID":
                    Grid.SetTextFooter(GARRERIAMain.TableManager.GetRowValue(DataObject.DataSet.Tables["DM_PR_DETAIL"], "DM_PR_DETAIL", val));
                    break;
                case "EXPENSE_ID":
                    Grid.SetTextFooter(GARRERIAMain.TableManager.GetRowValue(DataObject.DataSet.Tables["DM_EXPENSE"], "DM_EXPENSE", val));
                    break;
                case "JOB_ID":
                    Grid.SetTextFooter(GARRERIAMain.TableManager.GetRowValue(DataObject.DataSet.Tables["DM_JOB"], "DM_JOB", val));
                    break;
                default:
                    grid.SetTextFooter(string.Empty);
                    break;
            }
        }

        private void cmdAllocate_Click(object sender, EventArgs e)
        {
            try
            {
                GARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunctionCollection.TOOL_ALLOCATION, DataAction.ExecuteAction, string.Empty);
                mTool_Allocation.Allocate();
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        private void txtDataPeriod_ComboChange(object sender, ComboChangedEventArgs e)
        {
            try
            {
                if (mIsLoading) return;
                var dataperiod = (GARRERIA.Base.Systems.ReportPeriod)txtDataPeriod.ComboBox.SelectedItem;
                mTool_Allocation.DataPeriod = dataperiod;
                mTool_Allocation.LoadData();
            }
            catch (GARRERIA.Base.Systems.GARRERIAException ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        private void cmdClear_Click(object sender, EventArgs e)
        {
            try
            {
                GARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunctionCollection.TOOL_ALLOCATION, DataAction.ExecuteAction, string.Empty);
                mTool_Allocation.UnAllocate();
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        private void cmdAccount_Id_Deffered_Expense_Click(object sender, EventArgs e)
        {
            try
            {
                GetItems.GetList(GARRERIAMain, "dm_account", txtAccount_Id_Deffered_Expense.Textbox);
                GARRERIAMain.SystemVars.SetSystemVarString("ACCOUNT_ID_DEFERRED_EXPENSE", txtAccount_Id_Deffered_Expense.Textbox.EditValue.ToString());
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        private void cmdData_Click(object sender, EventArgs e)
        {
            try
            {
                mTool_Allocation.FillData();
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        public override void ShowFormEditor(bool flgnew)
        {
            base.ShowFormEditor(flgnew);
            txtDataPeriod_ComboChange(null, null);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.txtDataPeriod = new GARRERIA.Base.Controls.GARRERIASingleComboCom();
            this.cmdAllocate = new GARRERIA.Base.Controls.GARRERIAButton();
            this.cmdClear = new GARRERIA.Base.Controls.GARRERIAButton();
            this.txtAccount_Id_Deffered_Expense = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.cmdAccount_Id_Deffered_Expense = new GARRERIA.Base.Controls.GARRERIAButton();
            this.cmdData = new GARRERIA.Base.Controls.GARRERIAButton();
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.palBottom)).BeginInit();
            this.palBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.palRight)).BeginInit();
            this.SuspendLayout();
            // 
            // toolbar
            // 
            this.toolbar.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.toolbar.Size = new System.Drawing.Size(1029, 32);
            // 
            // palMain
            // 
            this.palMain.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.palMain.Appearance.Options.UseBackColor = true;
            this.palMain.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            this.palMain.Size = new System.Drawing.Size(1029, 428);
            // 
            // split
            // 
            this.split.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            this.split.Size = new System.Drawing.Size(5, 428);
            // 
            // palBottom
            // 
            this.palBottom.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.palBottom.Appearance.Options.UseBackColor = true;
            this.palBottom.Controls.Add(this.cmdData);
            this.palBottom.Controls.Add(this.txtAccount_Id_Deffered_Expense);
            this.palBottom.Controls.Add(this.cmdAccount_Id_Deffered_Expense);
            this.palBottom.Controls.Add(this.cmdClear);
            this.palBottom.Controls.Add(this.txtDataPeriod);
            this.palBottom.Controls.Add(this.cmdAllocate);
            this.palBottom.Location = new System.Drawing.Point(0, 460);
            this.palBottom.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            this.palBottom.Size = new System.Drawing.Size(1029, 59);
            // 
            // palRight
            // 
            this.palRight.Location = new System.Drawing.Point(806, 0);
            this.palRight.Size = new System.Drawing.Size(223, 428);
            // 
            // splitRight
            // 
            this.splitRight.Location = new System.Drawing.Point(801, 0);
            this.splitRight.Size = new System.Drawing.Size(5, 428);
            // 
            // txtDataPeriod
            // 
            this.txtDataPeriod.BackColor = System.Drawing.Color.Transparent;
            this.txtDataPeriod.HelpText = "";
            this.txtDataPeriod.LabelText = "Kỳ số liệu";
            this.txtDataPeriod.Location = new System.Drawing.Point(16, 18);
            this.txtDataPeriod.Margin = new System.Windows.Forms.Padding(4);
            this.txtDataPeriod.Name = "txtDataPeriod";
            this.txtDataPeriod.Size = new System.Drawing.Size(299, 27);
            this.txtDataPeriod.TabIndex = 62;
            this.txtDataPeriod.Text = "Kỳ số liệu";
            this.txtDataPeriod.ComboChange += new GARRERIA.Base.Controls.ComboChangedEventHandler(this.txtDataPeriod_ComboChange);
            // 
            // cmdAllocate
            // 
            this.cmdAllocate.Appearance.BackColor = System.Drawing.Color.FromArgb(0, ((int)(((byte)(231)))), ((int)(((byte)(237)))), ((int)(((byte)(227)))));
            this.cmdAllocate.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.cmdAllocate.Appearance.ForeColor = System.Drawing.Color.Black;
            this.cmdAllocate.Appearance.Options.UseBackColor = true;
            this.cmdAllocate.Appearance.Options.UseFont = true;
            this.cmdAllocate.Appearance.Options.UseForeColor = true;
            this.cmdAllocate.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cmdAllocate.HelpText = "";
            this.cmdAllocate.Location = new System.Drawing.Point(464, 18);
            this.cmdAllocate.Margin = new System.Windows.Forms.Padding(4);
            this.cmdAllocate.Name = "cmdAllocate";
            this.cmdAllocate.Size = new System.Drawing.Size(115, 28);
            this.cmdAllocate.TabIndex = 61;
            this.cmdAllocate.Text = "Phân bổ";
            this.cmdAllocate.Click += new System.EventHandler(this.cmdAllocate_Click);
            // 
            // cmdClear
            // 
            this.cmdClear.Appearance.BackColor = System.Drawing.Color.FromArgb(0, ((int)(((byte)(231)))), ((int)(((byte)(237)))), ((int)(((byte)(227)))));
            this.cmdClear.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.cmdClear.Appearance.ForeColor = System.Drawing.Color.Black;
            this.cmdClear.Appearance.Options.UseBackColor = true;
            this.cmdClear.Appearance.Options.UseFont = true;
            this.cmdClear.Appearance.Options.UseForeColor = true;
            this.cmdClear.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cmdClear.HelpText = "";
            this.cmdClear.Location = new System.Drawing.Point(595, 18);
            this.cmdClear.Margin = new System.Windows.Forms.Padding(4);
            this.cmdClear.Name = "cmdClear";
            this.cmdClear.Size = new System.Drawing.Size(115, 28);
            this.cmdClear.TabIndex = 63;
            this.cmdClear.Text = "Xóa phân bổ";
            this.cmdClear.Click += new System.EventHandler(this.cmdClear_Click);
            // 
            // txtAccount_Id_Deffered_Expense
            // 
            this.txtAccount_Id_Deffered_Expense.BackColor = System.Drawing.Color.Transparent;
            this.txtAccount_Id_Deffered_Expense.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtAccount_Id_Deffered_Expense.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtAccount_Id_Deffered_Expense.HelpText = "";
            this.txtAccount_Id_Deffered_Expense.LabelLength = 147;
            this.txtAccount_Id_Deffered_Expense.LabelText = "Tk chờ phân bổ:";
            this.txtAccount_Id_Deffered_Expense.Location = new System.Drawing.Point(741, 18);
            this.txtAccount_Id_Deffered_Expense.Margin = new System.Windows.Forms.Padding(4);
            this.txtAccount_Id_Deffered_Expense.Name = "txtAccount_Id_Deffered_Expense";
            this.txtAccount_Id_Deffered_Expense.Size = new System.Drawing.Size(245, 25);
            this.txtAccount_Id_Deffered_Expense.TabIndex = 64;
            this.txtAccount_Id_Deffered_Expense.Text = "Tk chờ phân bổ:";
            // 
            // cmdAccount_Id_Deffered_Expense
            // 
            this.cmdAccount_Id_Deffered_Expense.Appearance.BackColor = System.Drawing.Color.FromArgb(0, ((int)(((byte)(231)))), ((int)(((byte)(237)))), ((int)(((byte)(227)))));
            this.cmdAccount_Id_Deffered_Expense.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.cmdAccount_Id_Deffered_Expense.Appearance.ForeColor = System.Drawing.Color.Black;
            this.cmdAccount_Id_Deffered_Expense.Appearance.Options.UseBackColor = true;
            this.cmdAccount_Id_Deffered_Expense.Appearance.Options.UseFont = true;
            this.cmdAccount_Id_Deffered_Expense.Appearance.Options.UseForeColor = true;
            this.cmdAccount_Id_Deffered_Expense.HelpText = "";
            this.cmdAccount_Id_Deffered_Expense.Location = new System.Drawing.Point(988, 17);
            this.cmdAccount_Id_Deffered_Expense.Margin = new System.Windows.Forms.Padding(4);
            this.cmdAccount_Id_Deffered_Expense.Name = "cmdAccount_Id_Deffered_Expense";
            this.cmdAccount_Id_Deffered_Expense.Size = new System.Drawing.Size(32, 28);
            this.cmdAccount_Id_Deffered_Expense.TabIndex = 65;
            this.cmdAccount_Id_Deffered_Expense.Text = "...";
            this.cmdAccount_Id_Deffered_Expense.Click += new System.EventHandler(this.cmdAccount_Id_Deffered_Expense_Click);
            // 
            // cmdData
            // 
            this.cmdData.Appearance.BackColor = System.Drawing.Color.FromArgb(0, ((int)(((byte)(231)))), ((int)(((byte)(237)))), ((int)(((byte)(227)))));
            this.cmdData.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.cmdData.Appearance.ForeColor = System.Drawing.Color.Black;
            this.cmdData.Appearance.Options.UseBackColor = true;
            this.cmdData.Appearance.Options.UseFont = true;
            this.cmdData.Appearance.Options.UseForeColor = true;
            this.cmdData.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cmdData.HelpText = "";
            this.cmdData.Location = new System.Drawing.Point(335, 18);
            this.cmdData.Margin = new System.Windows.Forms.Padding(4);
            this.cmdData.Name = "cmdData";
            this.cmdData.Size = new System.Drawing.Size(115, 28);
            this.cmdData.TabIndex = 66;
            this.cmdData.Text = "Lấy dữ liệu";
            this.cmdData.Click += new System.EventHandler(this.cmdData_Click);
            // 
            // FrmTool_Allocation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1029, 519);
            this.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.Name = "FrmTool_Allocation";
            this.Text = "FrmTool_Allocation";
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.palBottom)).EndInit();
            this.palBottom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.palRight)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
