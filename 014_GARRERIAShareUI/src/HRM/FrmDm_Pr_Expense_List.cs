/*
 * Lists the DM_PR_EXPENSE records in a grid on a FrmDataList base form, built in the same order as
 * the group list: BindGrid, ConfigGrid, ConfigAction when selecting, then the saved layout. The
 * grid mixes text and number columns, check boxes and drop-downs. Most drop-downs read lookup
 * tables that must already be in DataObject.DataSet, but the organization type list is fetched
 * separately through the main object. LoadData decides whether the business object shares a
 * caller's data set, and GetfrmDataEditDetail supplies FrmDm_Pr_Expense_EditDetail as the detail
 * form.
 */
using System;
using System.Data;
using DevExpress.XtraGrid;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using Control = System.Windows.Forms.Control;

namespace GARRERIA.ShareUI.HRM
{
	public class FrmDm_Pr_Expense_List : FrmDataList
	{
		private System.ComponentModel.IContainer components;

		public FrmDm_Pr_Expense_List()
		{
			InitializeComponent();
		}
		
		#region "Methods"
		public FrmDm_Pr_Expense_List(GARRERIAMain ftsmain)
            : base(ftsmain, "DM_PR_EXPENSE")
		{
			InitializeComponent();
			//	Khởi tạo giá trị.
			this.BindGrid();
			this.ConfigGrid();
			base.LoadLayout();
		}

		/// <summary>
		/// Used for picking records: the data set, condition, value and allowempty flag go to the
		/// base with the fixed table name. ConfigAction runs only in this constructor.
		/// </summary>
		public FrmDm_Pr_Expense_List(GARRERIAMain ftsmain, DataSet ds, string tablename, string condition, string val, bool allowempty)
            : base(ftsmain, ds, "DM_PR_EXPENSE", condition, val, allowempty)
		{
            InitializeComponent();
            //	Khởi tạo giá trị.
			this.BindGrid();
			this.ConfigGrid();
			this.ConfigAction();
			base.LoadLayout();
		}
		public override void LoadData()
        {
            // SELECT mode binds the business object to the form's own DataSet and TableName. Other
            // modes let it build its data from the main object.
            if (this.Mode == GARRERIA.Base.Classes.ListMode.SELECT)
                this.DataObject = new GARRERIA.ShareBusiness.HR.Dm_Pr_Expense(this.GARRERIAMain, this.DataSet, this.TableName);
            else
                this.DataObject = new GARRERIA.ShareBusiness.HR.Dm_Pr_Expense(this.GARRERIAMain);

		}

		public override void BindGrid()
		{
			//Body của Gird			
			grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);
		    grid.SetTextColumn(DataObject.GetFieldInfo("EXPENSE_NOR"), true, true);
		    grid.SetTextColumn(DataObject.GetFieldInfo("EXPENSE_CODE"), true, true);
		    grid.SetTextColumn(DataObject.GetFieldInfo("EXPENSE_NAME"), true, true);
		    grid.SetTextColumn(DataObject.GetFieldInfo("APPROVE_NOR"), true, true);
		    grid.SetNumberColumn(DataObject.GetFieldInfo("COL_INDEX"));
			// ORG_TYPE stores the ORG_TYPE key and shows NAME from the DM_HR_ORGANIZATION_TYPE
			// table in the same data set.
			grid.SetComboMultiColumn(DataObject.GetFieldInfo("ORG_TYPE"), DataObject.DataSet.Tables["DM_HR_ORGANIZATION_TYPE"], "NAME", "ORG_TYPE", ComboComType.NameOnly, true);
            // ORG_TYPE_LIST takes its choices from GetOrganizationTypeList rather than from a
            // table in DataObject.DataSet. No display or value field names are passed for it.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("ORG_TYPE_LIST"), GARRERIA.Base.Business.Hr_Organization_Type.GetOrganizationTypeList(this.GARRERIAMain));
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("APPROVE_NOR"), DataObject.DataSet.Tables["DM_PR_APPROVE_NOR"], "APPROVE_NAME", "APPROVE_NOR", ComboComType.NameOnly, true);
		    // The second approval level uses the same DM_PR_APPROVE_NOR lookup as the first,
		    // showing APPROVE_NAME and storing APPROVE_NOR.
		    grid.SetComboMultiColumn(DataObject.GetFieldInfo("APPROVE_NOR_LEVEL2"), DataObject.DataSet.Tables["DM_PR_APPROVE_NOR"], "APPROVE_NAME", "APPROVE_NOR", ComboComType.NameOnly, true);
		    grid.SetComboMultiColumn(DataObject.GetFieldInfo("PAY_CODE"), DataObject.DataSet.Tables["DM_PR_PAY_CODE"], "PAY_NAME", "PAY_CODE", ComboComType.NameOnly, true);
		    grid.SetCheckColumn(DataObject.GetFieldInfo("ACCOUNT"));
		    grid.SetCheckColumn(DataObject.GetFieldInfo("TAX_INCLUDE"));
			grid.SetCheckColumn(DataObject.GetFieldInfo("INACTIVE"));
		    grid.SetCheckColumn(DataObject.GetFieldInfo("SYSTEM_DATA"));
		    grid.SetTextColumn(DataObject.GetFieldInfo("NOTE"), true, true);
			grid.BindData();
		}

		public override void GetfrmDataEditDetail(bool isnew, object id)
        {
            frmDataEditDetail = new FrmDm_Pr_Expense_EditDetail(this.GARRERIAMain, this, isnew, true, id, this.Condition);
        }
		public override Type GetFrmDicEditList(string tablename)
		{
			return (Common.GetTypeDic.GetTypeEditList(tablename));
		}
        #endregion

        #region "Windows Form Designer generated code "
        /// <summary>
        /// InitializeComponent creates components here, so disposing releases it before the base
        /// form's own cleanup.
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

		/// <summary>
		/// Only creates the component container and sets the form names. Unlike the group list, it
		/// assigns no panel sizes, so those stay as the base form sets them.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.Text = "FrmDm_Pr_Expense_List";
			this.Name = "FrmDm_Pr_Expense_List";
		}
		#endregion
	}
}
