using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using GARRERIA.Tools;

namespace GARRERIA.ShareUI.Acc
{
	public class FrmDm_Item_Class1_List : GARRERIA.Base.Forms.FrmDataList
	{
		private System.ComponentModel.Container components=null;

		public FrmDm_Item_Class1_List(GARRERIA.Base.Systems.GARRERIAMain ftsmain):base(ftsmain,"Dm_Item_Class1")
		{
			// BindGrid reads DataObject, so it must already be set when this constructor body
			// runs.
			InitializeComponent();
			BindGrid();
			ConfigGrid();
			ConfigAction();

			// Layout loads last, after the grid's columns and actions are set up.
			LoadLayout();
		}

		/// <summary>
		/// Used when a DataSet is handed in; the other arguments go straight to the base form.
		/// </summary>
		public FrmDm_Item_Class1_List(GARRERIA.Base.Systems.GARRERIAMain ftsmain,System.Data.DataSet ds,string tablename,string condition,string val,bool allowempty):base(ftsmain,ds,tablename,condition,val,allowempty)
		{
			InitializeComponent();
			BindGrid();
			ConfigGrid();
			ConfigAction();

			LoadLayout();
		}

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
			this.Size = new System.Drawing.Size(300,300);
			this.Text = "FrmDm_Item_Class1_List";
			this.Name = "FrmDm_Item_Class1_List";
		}
		#endregion
		#region Function

		#region Function nạp dữ liệu
		public override void LoadData()
		{
			// In ShowData mode the business object works on the handed DataSet instead of loading
			// its own.
			if (this.Mode==GARRERIA.Base.Classes.ListMode.SELECT)
				DataObject = new GARRERIA.ShareBusiness.Acc.Dm_Item_Class1(GARRERIAMain,this.DataSet);
			else
				DataObject = new GARRERIA.ShareBusiness.Acc.Dm_Item_Class1(GARRERIAMain);
		}
		#endregion

		#region Function nạp thông tin DataGrid
		/// <summary>
		/// Function nạp thông tin cho Datagird hoạt động trên toàn cục 
		/// </summary>
		public override void BindGrid()
		{
			grid.CreateGrid(DataObject.DataSet,DataObject.DataTable,DataObject.TableName);
			grid.SetTextColumn(DataObject.GetFieldInfo("ITEM_CLASS1_ID"),true);
			grid.SetTextColumn(DataObject.GetFieldInfo("ITEM_CLASS1_NAME"), false);

			grid.SetCheckColumn(DataObject.GetFieldInfo("ACTIVE"));
			grid.SetTextColumn(DataObject.GetFieldInfo("USER_ID"),false);
			

			// Binds only after every column has been declared.
			grid.BindData();
		}
	 
		#endregion

		/// <summary>
		/// Function Khai báo đối tượng từ lớp kế thừa để nhập chi tiết đối tượng (thêm mới hoặc chỉnh sửa)
		/// </summary>
		public override void GetfrmDataEditDetail(bool isnew, object id)
		{
			// The edit form receives this list's Condition.
			frmDataEditDetail = new FrmDm_Item_Class1_EditDetail(GARRERIAMain,this,isnew,true,id,Condition);
		}

		// Function lấy kiểu của màn hình liệt kê chữ - viết liền
		public override Type GetFrmDicEditList(string tablename)
		{
			return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeEditList(tablename);
		}
		#endregion
	}
}
