/*
 * Lists expense-class records from the "dm_expense_class" table in a grid and opens the class
 * edit-detail form for a new or selected row. Both constructors build the form, then bind the
 * grid, configure grid and actions, and load the saved layout, in that order. LoadData chooses the
 * business object behind the list, and BindGrid builds its columns from that object's field info.
 */
using System;
using System.Windows.Forms;
using System.Data;
using GARRERIA.ShareUI.Common;
using GARRERIA.Base.Systems;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.Parameters;
using DevExpress.XtraEditors.DXErrorProvider;
namespace GARRERIA.ShareUI.Acc
{
public class FrmDm_Expense_Class_List : Base.Forms.FrmDataList
{
		private System.ComponentModel.Container components;

		#region Constructors
		public FrmDm_Expense_Class_List(GARRERIAMain ftsmain)
			: base(ftsmain, "dm_expense_class")
	    {
			InitializeComponent();

			BindGrid();
			ConfigGrid();
			ConfigAction();
			LoadLayout();
		}

        /// <summary>
        /// This overload hands the base a caller-supplied DataSet, table name, filter condition,
        /// value and empty flag; the setup steps after it are the same as in the first constructor.
        /// </summary>
        public FrmDm_Expense_Class_List(GARRERIAMain ftsmain, DataSet ds, string tablename, string condition, string val, bool allowempty)
            :  base(ftsmain,ds,tablename,condition,val,allowempty)
        {
            InitializeComponent();
			
			BindGrid();
			ConfigGrid();
			ConfigAction();
			LoadLayout();
       }

		#endregion

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			// 
			// FrmDm_Expense_Class_List
			// 
			this.Size = new System.Drawing.Size(432, 312);
			this.Text = "dm_expense_class";
			this.Name = "dm_expense_class";

		}
		#endregion

        public override void LoadData()
        {
            // In SELECT mode the business object wraps the DataSet the form already holds instead
            // of being created with its own data.
            if (Mode == GARRERIA.Base.Classes.ListMode.SELECT)
            {
                dataObject = new ShareBusiness.Acc.Dm_Expense_Class(GARRERIAMain, DataSet);
            }
            else
            {
                dataObject = new ShareBusiness.Acc.Dm_Expense_Class(GARRERIAMain);
            }
        }

        /// <summary>
        /// The grid must be created from the data object's dataset and table before any column is
        /// set, and BindData runs last, once all four columns exist; each column takes its settings
        /// from the field info of the field with the same name.
        /// </summary>
        public override void BindGrid()
        {
            //Tạo Grid
            grid.CreateGrid(this.DataObject.DataSet, this.DataObject.DataTable, this.DataObject.TableName);

            grid.SetTextColumn(DataObject.GetFieldInfo("code"), true, true);
            grid.SetTextColumn(DataObject.GetFieldInfo("name"), true, true);
            grid.SetCheckColumn(DataObject.GetFieldInfo("disable"));
            grid.SetTextColumn(DataObject.GetFieldInfo("type"), true, true);
            
            //Bind dữ liệu vào grid
            grid.BindData();
        }

        /// <summary>
        /// Opens the class edit form with SaveandClose set to true, passing this list as its parent
        /// and forwarding the list's Condition.
        /// </summary>
        public override void GetfrmDataEditDetail(bool isnew, object id)
        {
            frmDataEditDetail =  new Acc.FrmDm_Expense_Class_EditDetail(GARRERIAMain, this, isnew, true, id, Condition);
        }
        /// <summary>
        /// Maps a table name to its edit-list form type through GetTypeDic.
        /// </summary>
        public override Type  GetFrmDicEditList(string tablename )         
        {
            return GetTypeDic.GetTypeEditList(tablename);
        }
}
}
