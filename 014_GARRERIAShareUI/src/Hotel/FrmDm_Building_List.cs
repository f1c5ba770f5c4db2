using System;
using System.Drawing;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

using GARRERIA.Base.Systems;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Tools;
using GARRERIA;


namespace GARRERIA.ShareUI.Hotel
{
	/// <summary>
	/// Summary description for FrmDm_Building_List.
	/// </summary>
	public class FrmDm_Building_List : FrmDataList 
	{
		private System.ComponentModel.IContainer components;

        public FrmDm_Building_List()
		{
			InitializeComponent();
		}
		
		/// <summary>
		/// "DM_BUILDING" is the table name handed to the base list.
		/// </summary>
		public FrmDm_Building_List(GARRERIAMain ftsmain) : base(ftsmain, "DM_BUILDING")
		{
			// The grid is bound before it is configured, then actions and layout follow.
			InitializeComponent();
			//	Bind grid
			BindGrid();
			//	Config grid
			ConfigGrid();
			//	Config Action
			ConfigAction();
			//	Load layout
			LoadLayout();
		}
		
		/// <summary>
		///  Hàm dùng cho khi Load form từ nơi khác Open vào 
		/// </summary>
		/// <param name="ftsmain"></param>
		/// <param name="ds"></param>
		/// <param name="tablename"></param>
		/// <param name="condition"></param>
		/// <param name="val"></param>
		/// <param name="alowempty"></param>
		public FrmDm_Building_List(GARRERIAMain ftsmain, DataSet ds, string tablename, string condition, string val, bool alowempty) : base(ftsmain, ds, tablename, condition, val, alowempty)
		{
			// Used when another form opens this list with its own DataSet, table, condition and
			// value. alowempty is passed to the base unchanged.
			InitializeComponent();
			//	Bind grid
			BindGrid();
			//	Config grid
			ConfigGrid();
			//	Config Action
			ConfigAction();
			//	Load layout
			LoadLayout();

		}

		#region Phần hàm kế thừa

        public override void LoadData()
		{
            // In search mode the data object wraps the caller's DataSet. Otherwise it creates its
            // own.
            if(Mode ==ListMode.SELECT) 
				DataObject = new GARRERIA.ShareBusiness.Hotel.Dm_Building(GARRERIAMain, DataSet);
			else 
				DataObject = new GARRERIA.ShareBusiness.Hotel.Dm_Building(GARRERIAMain);
		}

		/// <summary>
		///ĐỔ dữ liệu vào từng column
		/// </summary>
        public override void BindGrid()
        {
            // These columns match the edit list. Keep both in step when a field is added.
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);

			grid.SetTextColumn(DataObject.GetFieldInfo("BUILDING_ID"), true);
			grid.SetTextColumn(DataObject.GetFieldInfo("BUILDING_NAME"));
			grid.SetCheckColumn(DataObject.GetFieldInfo("ACTIVE"));
			grid.SetTextColumn(DataObject.GetFieldInfo("USER_ID"));
			grid.BindData();
		}

        /// <summary>
		/// Nếu FlagNew là true thì tạo Form Nếu Flag New là false thì load dữ liệu theo Parameter id
        /// </summary>
        /// <param name="isnew"></param>
        /// <param name="id"></param>
		public override void GetfrmDataEditDetail(bool isnew, object id)
		{
			// The detail form always opens with SaveandClose true and this list's Condition, so it
			// works under the same filter.
			frmDataEditDetail = new FrmDm_Building_EditDetail(GARRERIAMain, this, isnew, true, id, Condition);
		}

		public override Type GetFrmDicEditList(string tablename)
		{
			return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeEditList(tablename);
		}
		#endregion

		#region code ñóa form

		#region ñóa các control

		#endregion

		#region Clean up tài nguyên

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#endregion


		#region Designer generated code
		
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			// 
			// FrmDm_Building_List
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Text = "FrmDm_Building_List";
			this.Name = "FrmDm_Building_List";

		}
		#endregion

		#endregion


	}
}
