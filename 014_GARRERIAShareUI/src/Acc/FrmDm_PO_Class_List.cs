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
	/// Summary description for FrmDm_PO_Class.
	/// </summary>
	public class FrmDm_PO_Class_List : FrmDataList
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private Container components = null;
		
		/// <summary>
		/// BindGrid must come first because it creates the grid that ConfigGrid and LoadLayout then
		/// work on. Keep both constructors in the same order.
		/// </summary>
		public FrmDm_PO_Class_List(GARRERIAMain ftsmain):base(ftsmain,"Dm_PO_Class")
		{     
            InitializeComponent();
            BindGrid();
			ConfigGrid();
			ConfigAction();
			LoadLayout();
		}

		/// <summary>
		/// This is the picker form. The DataSet, condition, value and allowempty flag are handed to
		/// the base unchanged.
		/// </summary>
		public FrmDm_PO_Class_List(GARRERIAMain ftsmain,DataSet ds,string tablename,string condition, string val,bool allowempty):base(ftsmain,ds,tablename,condition, val,allowempty)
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
            this.Text = "FrmDm_PO_Class_List";
            this.Name = "FrmDm_PO_Class_List";

		}

        public override void LoadData()
        {
            // In FORSELECTED mode the data object is built on the form's DataSet. Otherwise it is
            // built from GARRERIAMain alone.
            if (Mode == ListMode.SELECT)
            {
                DataObject = new Dm_PO_Class(GARRERIAMain, this.DataSet);
            }
            else
            {
                DataObject = new Dm_PO_Class(GARRERIAMain);
            }
        }

        public override void BindGrid()
        {
            // This needs DataObject set, and this class assigns it only in LoadData.
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);

            grid.SetTextColumn(DataObject.GetFieldInfo("PO_CLASS_ID"), true);
            grid.SetTextColumn(DataObject.GetFieldInfo("PO_CLASS_NAME"), false);
            grid.SetCheckColumn(DataObject.GetFieldInfo("ACTIVE"));
            grid.SetTextColumn(DataObject.GetFieldInfo("USER_ID"), false);

            grid.BindData();
        }

        public override void GetfrmDataEditDetail(bool isnew, object id)
        {
            // The editor gets the list's Condition, the id and the add or change flag.
            frmDataEditDetail = new FrmDm_PO_Class_EditDetail(GARRERIAMain, this, isnew, true, id, Condition);
        }

        public override Type GetFrmDicEditList(string tablename)
        {
            return GetTypeDic.GetTypeEditList(tablename);
        }
		#endregion
	}
}
