/*
 * A list window for Dm_Pr_Detail_Phone rows, built on FrmDataList. Both constructors hand setup to
 * the base, then build the form, bind and configure the grid, set actions and load the layout.
 * LoadData chooses the data object by mode, and editing opens a detail form that carries this
 * list's Condition.
 */
using System;
using System.Data;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraReports.UI;

using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Business;
using GARRERIA.Base.Forms;

namespace GARRERIA.POSUI.Sale
{
	public class FrmDm_Pr_Detail_Phone_List : FrmDataList
	{
		private System.ComponentModel.Container components = null;

		public FrmDm_Pr_Detail_Phone_List(GARRERIAMain ftsmain)
			: base(ftsmain, "Dm_Pr_Detail_Phone")
		{
			InitializeComponent();
			// BindGrid reads DataObject, so it must already be set here; columns exist before
			// ConfigGrid and LoadLayout run.
			BindGrid();
			ConfigGrid();
			ConfigAction();
			LoadLayout();
		}

        public FrmDm_Pr_Detail_Phone_List(GARRERIAMain ftsmain, DataSet ds, string tablename, string condition, string val, bool allowempty)
            : base(ftsmain, ds, tablename, condition, val, allowempty)
		{
			InitializeComponent();
			BindGrid();
			ConfigGrid();
			ConfigAction();
			LoadLayout();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null) components.Dispose();
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.Size = new Size(300, 300);
			this.Text = "FrmDm_Pr_Detail_Phone_List";
			this.Name = "FrmDm_Pr_Detail_Phone_List";
		}
		#endregion

        public override void LoadData()
        {
            // In SELECT mode the object wraps the DataSet given to the second constructor;
            // otherwise it builds its own.
            if (this.Mode == ListMode.SELECT)
                this.DataObject = new Dm_Pr_Detail_Phone(GARRERIAMain, this.DataSet);
            else
                this.DataObject = new Dm_Pr_Detail_Phone(GARRERIAMain);
        }

        public override void BindGrid()
        {
            grid.CreateGrid(this.DataObject.DataSet, this.DataObject.DataTable, this.DataObject.TableName);

            grid.SetTextColumn(this.DataObject.GetFieldInfo("PHONE"), false);
			grid.SetTextColumn(this.DataObject.GetFieldInfo("PR_DETAIL_ID"), false);
			grid.SetTextColumn(this.DataObject.GetFieldInfo("PR_DETAIL_NAME"), false);
			grid.SetTextColumn(this.DataObject.GetFieldInfo("NOTES"), false);
			// ACTIVE is the one column shown as a checkbox; the others are text columns.
			grid.SetCheckColumn(this.DataObject.GetFieldInfo("ACTIVE"));
			grid.SetTextColumn(this.DataObject.GetFieldInfo("USER_ID"), false);
		
            // Binding comes after all columns are defined.
            grid.BindData();

        }


        public override void GetfrmDataEditDetail(bool isnew, object id)
		{
            // Passes this list and its Condition, so the editor keeps the same filter.
            frmDataEditDetail = new FrmDm_Pr_Detail_Phone_EditDetail(GARRERIAMain, this, isnew, true, id, Condition);
		}
        
        public override Type GetFrmDicEditList(string tablename)
        {
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeEditList(tablename);
        }

    }
}
