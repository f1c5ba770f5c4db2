/*
 * Lists bridge-to-route records from DM_BRIDGE_ROUTE in a grid, with bridge and route pickers and
 * two check columns. The form works standalone or in an embedded mode that carries a route id
 * through to the edit-detail form. Each constructor runs InitializeComponent, binds the grid, then
 * has the base class configure the grid and actions and load the layout.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Practices.EnterpriseLibrary.Data;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.ShareBusiness.TP.Route;
using GARRERIA.ShareUI.Common;
using DevExpress.XtraEditors.Controls;


namespace GARRERIA.ShareUI.TP.Route
{
	public class FrmDm_Bridge_Route_List : GARRERIA.Base.Forms.FrmDataList
	{
        /// <summary>
        /// True only when built by the four-argument constructor; GetfrmDataEditDetail uses it to
        /// pick the edit-form constructor.
        /// </summary>
        private bool mMergeForm;
        private bool mFlagNew;
        public event EventHandler NewClick;
        /// <summary>
        /// Set directly here, so the data object's RouteId stays unchanged until the RouteId setter
        /// runs.
        /// </summary>
        private object mRouteId = string.Empty;
		private System.ComponentModel.IContainer components;

		public FrmDm_Bridge_Route_List()
		{
			InitializeComponent();
		}

		public FrmDm_Bridge_Route_List(GARRERIAMain ftsmain, string condition)
			: base(ftsmain, "DM_BRIDGE_ROUTE", condition)
		{
            mMergeForm = false;
			InitializeComponent();
			BindGrid();
			base.ConfigGrid();
			base.ConfigAction();
			base.LoadLayout();
		}

        public FrmDm_Bridge_Route_List(GARRERIAMain ftsmain, string condition,bool flagnew,object idmerge)
            : base(ftsmain, "DM_BRIDGE_ROUTE", condition)
        {
            mMergeForm = true;
            mFlagNew = flagnew;
            mRouteId = idmerge;
            InitializeComponent();
            // Reloads data before BindGrid so the grid binds to freshly loaded tables.
            base.DataObject.LoadData();
            BindGrid();
            base.ConfigGrid();
            base.ConfigAction();
            base.LoadLayout();
            this.grid.ViewGrid.OptionsView.ShowFooter = false;
            // The toolbar is hidden here and shown again below, so it ends up visible.
            this.toolbar.Visible = false;
            this.grid.ViewGrid.ClearSelection();
            grid.ShowFilterRow();
            // Focuses the auto-filter row so typing filters the list at once.
            this.grid.ViewGrid.FocusedRowHandle = DevExpress.XtraGrid.GridControl.AutoFilterRowHandle;
            this.palBottom.Visible = false;
            this.toolbar.Visible = true;
        }

		public override void LoadData()
		{
			// SELECT mode wraps the form's existing DataSet; other modes query by the Condition
			// string.
			if (base.Mode==ListMode.SELECT)
			{
				base.DataObject = new Dm_Bridge_Route(base.GARRERIAMain,base.DataSet);
			}
			else
			{
				base.DataObject = new Dm_Bridge_Route(base.GARRERIAMain,base.Condition);
			}
		}

		public override void BindGrid()
		{
			grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, base.TableName);
			grid.SetTextColumn(DataObject.GetFieldInfo("PR_KEY"),false);
            // Shows names but stores ids, and needs the DM_BRIDGE and DM_ROUTE tables in the same
            // DataSet.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("BRIDGE_ID"), DataObject.DataSet.Tables["DM_BRIDGE"], "BRIDGE_NAME", "BRIDGE_ID", ComboComType.NameOnly, true);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("ROUTE_ID"), DataObject.DataSet.Tables["DM_ROUTE"], "ROUTE_NAME", "ROUTE_ID", ComboComType.NameOnly, true);
            grid.SetCheckColumn(DataObject.GetFieldInfo("IS_RETURN"));
            grid.SetCheckColumn(DataObject.GetFieldInfo("ACTIVE"));
            grid.BindData();
		}

        public override void GetfrmDataEditDetail(bool isnew, object id)
        {
            // Raised only for new records that have a subscriber, before the edit form is built.
            if (isnew && NewClick != null)
            {
                this.NewClick(this, new System.EventArgs());
            }
            if (mMergeForm)
            {
                // The embedded mode also passes RouteId so the detail form can use it.
                frmDataEditDetail = new FrmDm_Bridge_Route_EditDetail(base.GARRERIAMain, this, isnew, true, id, base.Condition,RouteId);
            }
            else
            {
                 frmDataEditDetail = new FrmDm_Bridge_Route_EditDetail(base.GARRERIAMain, this, isnew, true, id, base.Condition);
            }
        }

        public override Type GetFrmDicEditList(string tablename)
        {
            return GetTypeDic.GetTypeEditList(tablename);
        }

        #region Public Property
        public object RouteId
        {
            get { return mRouteId; }
            set
            {
                // Keeps the field and the data object's RouteId in step; the cast relies on
                // LoadData having created a Dm_Bridge_Route.
                mRouteId = value;
                ((Dm_Bridge_Route)base.DataObject).RouteId = value;
            }
        }
        #endregion
		#region " Windows Form Designer generated code "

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

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Text = "FrmDm_Bridge_Route_List";
			this.Name = "FrmDm_Bridge_Route_List";
			
		}

		#endregion
	}
}
