/*
 * Lists cost application records in a grid, with text and check columns for the target account,
 * the allocation methods and the account, expense and job filters. One constructor loads the
 * "Cost_Application" data itself. The other takes a given DataSet, table name, condition, value
 * and an allow-empty flag, and it also copies any CA_EXPENSE table from that DataSet into the data
 * object's DataSet. LoadData chooses how the Cost_Application object is created based on the list
 * mode. When a record is opened, the date range comes from the CA_EXPENSE rows and is passed to
 * FrmCost_Application_EditDetail.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Columns.Info;
using DevExpress.XtraGrid.Views;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Card;
using DevExpress.XtraGrid.Views.Grid;


using GARRERIA.Base.Controls;
using GARRERIA.AccBusiness.Cost;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Forms;
using GARRERIA.AccUI.Systems;


namespace GARRERIA.AccUI.Cost
{
    /// <summary>
    /// Summary description for FrmCost_Application_List.
    /// </summary>
    public class FrmCost_Application_List : FrmDataList
    {
        private System.ComponentModel.Container components = null;
        #region Constructor & Destructor
        public FrmCost_Application_List(GARRERIAMain ftsmain)
            :
            base(ftsmain, "Cost_Application")
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            // The grid columns are created before ConfigGrid, ConfigAction and LoadLayout run.
            BindGrid();
            ConfigGrid();
            ConfigAction();

            LoadLayout();
        }
        public FrmCost_Application_List(GARRERIAMain ftsmain,DataSet ds,string tablename,string condition,string val,bool allowempty) 
            : 
            base(ftsmain, ds, tablename,condition,val,allowempty)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            // The DataTableCollection indexer returns null when no table has that name, so this
            // step is skipped if the caller's DataSet has no CA_EXPENSE table.
            if (ds.Tables["CA_EXPENSE"] != null)
            {
                // A copy is added because a DataTable can belong to only one DataSet, and adding
                // the caller's own table would throw.
                this.DataObject.DataSet.Tables.Add(ds.Tables["CA_EXPENSE"].Copy());
            }

            BindGrid();
            ConfigGrid();
            ConfigAction();

            LoadLayout();
        }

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
			// FrmCost_Application_List
			// 
			this.Size = new System.Drawing.Size(300, 300);
			this.Name = "FrmCost_Application_List";
			this.Text = "FrmCost_Application_List";
		}
		#endregion
        #endregion

        #region Properties

        #endregion

        #region Methods There is usually no need to modifine this part of code
        public override void LoadData()
		{
			// In LIST mode the data object is built over the form's existing DataSet; in any other
			// mode it is built with only the main form.
			if( this.Mode == ListMode.LIST ) 
			{
				DataObject = new GARRERIA.AccBusiness.Cost.Cost_Application(GARRERIAMain,DataSet);
			}
			else 
			{
				DataObject = new GARRERIA.AccBusiness.Cost.Cost_Application(GARRERIAMain);
			}
		}
		
		public override void BindGrid()
		{						
			grid.CreateGrid(DataObject.DataSet,DataObject.DataTable,DataObject.TableName);
			
			// COST_APPLICATION_ID is the only text column set up with true; every other text
			// column here uses false.
			grid.SetTextColumn( DataObject.GetFieldInfo("COST_APPLICATION_ID"), true);
            grid.SetTextColumn(DataObject.GetFieldInfo("COST_APPLICATION_NAME"), false);
            grid.SetTextColumn(DataObject.GetFieldInfo("DES_ACCOUNT_ID"), false);
            grid.SetCheckColumn(DataObject.GetFieldInfo("BY_TRANSFER"));
            grid.SetCheckColumn(DataObject.GetFieldInfo("BY_ACCOUNT"));
            grid.SetCheckColumn(DataObject.GetFieldInfo("BY_RATIO"));
            grid.SetCheckColumn(DataObject.GetFieldInfo("BY_ITEM_RATIO"));
            grid.SetTextColumn(DataObject.GetFieldInfo("DEBIT_CREDIT"), false);
            grid.SetTextColumn(DataObject.GetFieldInfo("JOB_OR_SUB_ACCOUNT"), false);
            grid.SetTextColumn(DataObject.GetFieldInfo("ACCOUNT_ID_LIST"), false);
            grid.SetTextColumn(DataObject.GetFieldInfo("ACCOUNT_ID_CONTRA_LIST"), false);
            grid.SetTextColumn(DataObject.GetFieldInfo("EXPENSE_ID_LIST"), false);
            grid.SetTextColumn(DataObject.GetFieldInfo("EXPENSE_CLASS_ID_LIST"), false);
            grid.SetTextColumn(DataObject.GetFieldInfo("JOB_ID_LIST"), false);
            grid.SetTextColumn(DataObject.GetFieldInfo("JOB_CLASS_ID_LIST"), false);
            grid.SetCheckColumn(DataObject.GetFieldInfo("ACTIVE"));
            grid.SetCheckColumn(DataObject.GetFieldInfo("CREATE_LEDGER"));
            grid.SetTextColumn(DataObject.GetFieldInfo("USER_ID"), false);
            grid.SetCheckColumn(DataObject.GetFieldInfo("IS_SUB_ORG"));
            // Binds once all columns are defined, so the grid shows them in the order they were
            // added.
            grid.BindData();
		}

        public override void GetfrmDataEditDetail(bool isnew, object id)
        {
            // If CA_EXPENSE has no usable rows, both ends of the range stay at today's date.
            DateTime start = DateTime.Today.Date;
            DateTime end = DateTime.Today.Date;
            foreach (DataRow rowExpense in this.DataSet.Tables["CA_EXPENSE"].Rows)
            {
                // Deleted rows are skipped because reading a field of a deleted DataRow throws
                // DeletedRowInaccessibleException.
                if (rowExpense.RowState != DataRowState.Deleted)
                {
                    // Each usable row overwrites the range, so the last non-deleted row wins: with
                    // rows A (deleted), B and C, start and end come from C.
                    start = (System.DateTime)rowExpense["DAY_START"];
                    end = (System.DateTime)rowExpense["DAY_END"];
                }
            }
            // The edit form gets this list form and the expense date range worked out above, along
            // with the new-record flag and id.
            frmDataEditDetail = new FrmCost_Application_EditDetail(GARRERIAMain, this, isnew, true, id, start, end);
        }
        #endregion
    }
}
