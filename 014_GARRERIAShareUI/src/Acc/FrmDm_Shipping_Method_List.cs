using System;
using System.Drawing;
using System.Data;
using System.ComponentModel;
using DevExpress.XtraEditors;
using GARRERIA.Base.Systems;
using GARRERIA.ShareBusiness.Acc;
using GARRERIA.ShareUI.Common;

namespace GARRERIA.ShareUI.Acc
{
	/// <summary>
	/// Summary description for FrmDm_Shipping_Method_List.
	/// </summary>
	public class FrmDm_Shipping_Method_List:GARRERIA.Base.Forms.FrmDataList
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public FrmDm_Shipping_Method_List(GARRERIA.Base.Systems.GARRERIAMain ftsmain)
			: base(ftsmain, "Dm_Shipping_Method")
		{
			// BindGrid reads DataObject, which this class assigns only in LoadData, so DataObject
			// must already be set before this constructor body runs. Both constructors follow the
			// same setup order.
			InitializeComponent();
	        BindGrid();
			ConfigGrid();
			ConfigAction();
			LoadLayout();
		}
		public FrmDm_Shipping_Method_List(GARRERIA.Base.Systems.GARRERIAMain ftsmain, DataSet ds, string tablename, string condition, string val, bool allowempty)
			: base(ftsmain, ds, tablename,condition,val,allowempty)
		{
			InitializeComponent();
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
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.Size = new System.Drawing.Size(300,300);
			this.Text = "FrmDm_Shipping_Method_List";
			this.Name = "FrmDm_Shipping_Method_List";
		}
		#endregion

        public override void LoadData()
        {
            // In GetDataAlready mode the business object wraps the DataSet this form already
            // holds. Otherwise it is created from GARRERIAMain alone.
            if (this.Mode == GARRERIA.Base.Classes.ListMode.SELECT)
                this.DataObject = new GARRERIA.ShareBusiness.Acc.Dm_Shipping_Method(this.GARRERIAMain, this.DataSet);
            else
                this.DataObject = new GARRERIA.ShareBusiness.Acc.Dm_Shipping_Method(this.GARRERIAMain);
        }
        public override void BindGrid()
        {

            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);
		    //Create column for GridView
			grid.SetTextColumn(DataObject.GetFieldInfo("SHIPPING_METHOD_ID"),true );
			grid.SetTextColumn(DataObject.GetFieldInfo("SHIPPING_METHOD_NAME"),false );
			// The type column is a multi-column combo whose choices come from
			// ShippingMethodType.GetShippingMethodList.
			grid.SetComboMultiColumn(DataObject.GetFieldInfo("SHIPPING_METHOD_TYPE"),ShippingMethodType.GetShippingMethodList(GARRERIAMain));
			grid.SetCheckColumn(DataObject.GetFieldInfo("ACTIVE"));
			grid.SetTextColumn(DataObject.GetFieldInfo("USER_ID"),false );

		    grid.BindData();
        }

        public override void GetfrmDataEditDetail(bool isnew, object id)
        {
            // The edit form gets the same Condition as this list, along with the new-entry flag
            // and the id.
            frmDataEditDetail = new FrmDm_Shipping_Method_EditDetail(GARRERIAMain, this, isnew, true, id, Condition);
        }
        public override System.Type GetFrmDicEditList(string tablename)
        {
            // Editing-list form types are looked up by table name through GetTypeDic.
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeEditList(tablename);
        }
	}
}
