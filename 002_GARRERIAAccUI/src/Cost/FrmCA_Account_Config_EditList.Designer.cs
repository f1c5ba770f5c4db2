using System;

namespace GARRERIA.AccUI.Cost
{
    public class FrmCA_Account_Config_EditList : GARRERIA.Base.Forms.FrmDataEditList
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;
        public FrmCA_Account_Config_EditList()
        {
            InitializeComponent();
        }
        public FrmCA_Account_Config_EditList(GARRERIA.Base.Systems.GARRERIAMain ftsmain)
            : base(ftsmain)
        {
            InitializeComponent();
            this.ShowTextFooter = false;
            this.ConfigGrid();
            base.LoadLayout();
        }
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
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
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
            // 
            // groupGrid
            // 
            this.groupGrid.DockPadding.Bottom = 8;
            this.groupGrid.DockPadding.Left = 5;
            this.groupGrid.DockPadding.Right = 8;
            this.groupGrid.DockPadding.Top = 5;
            this.groupGrid.Name = "groupGrid";
            this.groupGrid.Size = new System.Drawing.Size(456, 250);
            // 
            // grid
            // 
            this.grid.EmbeddedNavigator.Name = "";
            this.grid.Name = "grid";
            this.grid.Size = new System.Drawing.Size(443, 237);
            // 
            // FrmCA_Account_Config_EditList
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(456, 350);
            this.Name = "FrmCA_Account_Config_EditList";
            this.Text = "FrmCA_Account_Config_EditList";
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();

        }

        #endregion

        public override void BindGrid()
        {
            Grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);
            Grid.SetTextColumn(this.DataObject.GetFieldInfo(GARRERIA.AccBusiness.Cost.CA_Account_Config.FieldName.PR_KEY), false);
            Grid.SetComboMultiColumn(this.DataObject.GetFieldInfo(GARRERIA.AccBusiness.Cost.CA_Account_Config.FieldName.DEBIT_CREDIT), GARRERIA.ShareBusiness.Acc.DebitCredit.GetDebitCreditList(GARRERIAMain));
            Grid.SetMultiLookupTextColumn(this.DataObject.GetFieldInfo(GARRERIA.AccBusiness.Cost.CA_Account_Config.FieldName.ACCOUNT_ID));
            Grid.SetMultiLookupTextColumn(this.DataObject.GetFieldInfo(GARRERIA.AccBusiness.Cost.CA_Account_Config.FieldName.ACCOUNT_ID_CONTRA));
            Grid.SetCheckColumn(this.DataObject.GetFieldInfo(GARRERIA.AccBusiness.Cost.CA_Account_Config.FieldName.NOT_ACCOUNT_CONTRA));
            Grid.SetMultiLookupTextColumn(this.DataObject.GetFieldInfo(GARRERIA.AccBusiness.Cost.CA_Account_Config.FieldName.EXPENSE_CLASS_ID));
            Grid.SetMultiLookupTextColumn(this.DataObject.GetFieldInfo(GARRERIA.AccBusiness.Cost.CA_Account_Config.FieldName.ORGANIZATION_LIST_ID));
            Grid.SetMultiLookupTextColumn(this.DataObject.GetFieldInfo(GARRERIA.AccBusiness.Cost.CA_Account_Config.FieldName.JOB_ID));
            Grid.SetCheckColumn(this.DataObject.GetFieldInfo(GARRERIA.AccBusiness.Cost.CA_Account_Config.FieldName.NOT_JOB));
            Grid.SetCheckColumn(this.DataObject.GetFieldInfo(GARRERIA.AccBusiness.Cost.CA_Account_Config.FieldName.BY_ACCOUNT_CONTRA));
            Grid.SetCheckColumn(this.DataObject.GetFieldInfo(GARRERIA.AccBusiness.Cost.CA_Account_Config.FieldName.BY_PR_DETAIL));
            Grid.SetCheckColumn(this.DataObject.GetFieldInfo(GARRERIA.AccBusiness.Cost.CA_Account_Config.FieldName.BY_ITEM));
            Grid.SetCheckColumn(this.DataObject.GetFieldInfo(GARRERIA.AccBusiness.Cost.CA_Account_Config.FieldName.BY_QUANTITY));
            Grid.SetCheckColumn(this.DataObject.GetFieldInfo(GARRERIA.AccBusiness.Cost.CA_Account_Config.FieldName.BY_BALANCE));
            Grid.SetComboMultiColumn(this.DataObject.GetFieldInfo(GARRERIA.AccBusiness.Cost.CA_Account_Config.FieldName.COST_APPLICATION_ID), this.DataObject.DataSet.Tables["COST_APPLICATION"], "COST_APPLICATION_NAME", "COST_APPLICATION_ID", GARRERIA.Base.Controls.ComboComType.NameOnly, false);
            Grid.SetCheckColumn(this.DataObject.GetFieldInfo(GARRERIA.AccBusiness.Cost.CA_Account_Config.FieldName.NOT_ORGANIZATION_LIST_ID));
            Grid.BindData();
            Grid.TextBoxMultiLookup += new GARRERIA.Base.Controls.TextBoxMultiLookupEventHandler(Grid_TextBoxMultiLookup);
        }

        public override void LoadData()
        {
            DataObject = new GARRERIA.AccBusiness.Cost.CA_Account_Config(GARRERIAMain);
        }
        public override Type GetFrmDicList(string tablename)
        {

            return GARRERIA.AccUI.Systems.GetTypeDicAcc.GetTypeList(tablename);
        }
        public override Type GetFrmDicEditDetail(string tablename)
        {
            return GARRERIA.AccUI.Systems.GetTypeDicAcc.GetTypeEditDetail(tablename);
        }
        public override void SetTextFooter()
        {
            string fieldname = this.grid.CurrentColumnName.ToUpper();
            string value = this.grid.CurrentCellValue.ToString();
            switch (fieldname)
            {
                default:
                    this.grid.SetTextFooter(string.Empty);
                    break;
            }
        }

        #region Multi ComboText

        private void Grid_TextBoxMultiLookup(object sender, GARRERIA.Base.Controls.TextBoxMultiLookupEventArgs e)
        {
            try
            {
                switch (e.col.FieldName.ToUpper())
                {
                    case GARRERIA.AccBusiness.Cost.CA_Account_Config.FieldName.ACCOUNT_ID:
                    case GARRERIA.AccBusiness.Cost.CA_Account_Config.FieldName.ACCOUNT_ID_CONTRA:
                        GARRERIA.Base.Classes.GetItems.GetList(GARRERIAMain, GARRERIA.AccBusiness.Cost.CA_Account_Config.FieldName.ACC_TABLE.DM_ACCOUNT, e.control);
                        break;
                    case GARRERIA.AccBusiness.Cost.CA_Account_Config.FieldName.EXPENSE_CLASS_ID:
                        GARRERIA.Base.Classes.GetItems.GetList(GARRERIAMain, GARRERIA.AccBusiness.Cost.CA_Account_Config.FieldName.ACC_TABLE.DM_EXPENSE_CLASS, e.control);
                        break;
                    case GARRERIA.AccBusiness.Cost.CA_Account_Config.FieldName.ORGANIZATION_LIST_ID:
                        GARRERIA.Base.Classes.GetItems.GetList(GARRERIAMain, GARRERIA.AccBusiness.Cost.CA_Account_Config.FieldName.ACC_TABLE.DM_ORGANIZATION, e.control);
                        break;
                    case GARRERIA.AccBusiness.Cost.CA_Account_Config.FieldName.JOB_ID:
                        GARRERIA.Base.Classes.GetItems.GetList(GARRERIAMain, GARRERIA.AccBusiness.Cost.CA_Account_Config.FieldName.ACC_TABLE.DM_JOB, e.control);
                        break;
                    default:
                        break;
                }
            }
            catch (GARRERIA.Base.Systems.GARRERIAException fe)
            {
                GARRERIAMain.ExceptionManager.ProcessException(fe);
            }
            catch (Exception e1)
            {
                GARRERIAMain.ExceptionManager.ProcessException(e1);
            }
        }
        #endregion Multi ComboText
    }
}
