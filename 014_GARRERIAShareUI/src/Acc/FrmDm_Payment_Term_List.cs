/*
 * Shows payment term records in a grid list form built on FrmDataList. Both constructors run the
 * same setup order: designer setup, grid binding, then grid, action and layout configuration.
 * LoadData picks how the Dm_Payment_Term data object is built from the list mode. BindGrid reads
 * that object's data set, table and field info to define the columns before binding. Opening a
 * record passes this form, the new-record flag, the id and Condition to the edit-detail form.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Forms;
using GARRERIA.ShareBusiness.Common;
using GARRERIA.ShareUI.Common;
using GARRERIA.ShareBusiness;
using GARRERIA.ShareBusiness.Acc;

namespace GARRERIA.ShareUI.Acc
{
	/// <summary>
	/// Summary description for FrmDm_Payment_Term.
	/// </summary>
	public class FrmDm_Payment_Term_List : FrmDataList
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private Container components = null;
		
		public FrmDm_Payment_Term_List(GARRERIAMain ftsmain):base(ftsmain,"dm_payment_term")
		{
			InitializeComponent();
			// BindGrid dereferences DataObject and its data set, so the data object must exist
			// before this line or the constructor fails here.
			BindGrid();
			ConfigGrid();
			ConfigAction();
            LoadLayout();
		}

		/// <summary>
		/// This overload hands the caller's DataSet, table name, condition, value and empty flag to
		/// the base, then repeats the same setup order as the table-name constructor.
		/// </summary>
		public FrmDm_Payment_Term_List(GARRERIAMain ftsmain,DataSet ds,string tablename,string condition, string val,bool allowempty):base(ftsmain,ds,tablename,condition, val,allowempty)
		{
			InitializeComponent();
			BindGrid();
			ConfigGrid();
			ConfigAction();
			LoadLayout();
		}		
		#region Windows Form Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if (disposing)
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            this.Size = new System.Drawing.Size(300, 300);
            this.Text = "FrmDm_Payment_Term_List";
            this.Name = "FrmDm_Payment_Term_List";

		}
		#endregion

		#region Self-defined functions

		public override void LoadData()
		{
			// In FORSELECTED mode the data object is built on the form's DataSet. Every other mode
			// builds it from GARRERIAMain alone.
			if (Mode == ListMode.SELECT)
			{
				DataObject = new Dm_Payment_Term(GARRERIAMain,this.DataSet);
			}
			else
			{
                DataObject = new Dm_Payment_Term(GARRERIAMain);
			}
		}

		public override void BindGrid()
		{
			grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);

			grid.SetTextColumn(DataObject.GetFieldInfo("PAYMENT_TERM_ID"),true);
			grid.SetTextColumn(DataObject.GetFieldInfo("PAYMENT_TERM_NAME"),false);

            // The due-date and discount-date columns each fetch the same date-type list from
            // DateType.GetDateTypeList as their combo choices.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("DUE_DATE_TYPE"), DateType.GetDateTypeList(GARRERIAMain));
			grid.SetNumberColumn(DataObject.GetFieldInfo("DUE_DAYS"),0);
            grid.SetNumberColumn(DataObject.GetFieldInfo("DUE_DAYS1"), 0);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("DISCOUNT_DATE_TYPE"), DateType.GetDateTypeList(GARRERIAMain));
            grid.SetNumberColumn(DataObject.GetFieldInfo("DISCOUNT_RATE"),2);
			grid.SetNumberColumn(DataObject.GetFieldInfo("DISCOUNT_DAYS"),0);
			grid.SetCheckColumn(DataObject.GetFieldInfo("ACTIVE"));
			grid.SetTextColumn(DataObject.GetFieldInfo("USER_ID"),false);
            
            grid.SetNumberColumn(DataObject.GetFieldInfo("PAYMENT_DAY_SAME_MONTH"), 0);
            grid.SetNumberColumn(DataObject.GetFieldInfo("PAYMENT_DAY_NEXT_MONTH"), 0);
            grid.SetNumberColumn(DataObject.GetFieldInfo("PAYMENT_DAY_NEXT_MONTH1"), 0);
            grid.SetNumberColumn(DataObject.GetFieldInfo("PAYMENT_DAY_NEXT_MONTH2"), 0);
            grid.SetDateColumn(DataObject.GetFieldInfo("DURATION_START"));
            grid.SetNumberColumn(DataObject.GetFieldInfo("DURATION_GAS"), 0);
            grid.SetNumberColumn(DataObject.GetFieldInfo("DURATION_VB"), 0);
            

			// BindData comes after every column call above, so each column is defined before data
			// is bound.
			grid.BindData();
		}

        public override Type GetFrmDicEditList(string tablename)
        {

            return GetTypeDic.GetTypeEditList(tablename); 
        }

        public override void GetfrmDataEditDetail(bool isnew, object id)
        {
            // Any record opened from this list gets this form and its current Condition; the true
            // argument is the same for new and existing records.
            frmDataEditDetail = new FrmDm_Payment_Term_EditDetail(GARRERIAMain, this, isnew, true, id, Condition);
        }
		#endregion
	}
}
