/*
 * Builds a data edit list form that shows records in a tree list beside a grid. The full
 * constructor sets the id fields that relate the tree, the grid and the parent grid, and shows a
 * wait dialog. It then fills the period and day combos from the given day range, loads and binds
 * the data, configures the grid and tree, restores the saved layout and focuses a node. If any
 * step fails, the dialog is hidden and the exception passes to the caller.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraTreeList.Nodes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.HRMBusiness.TimeKeeping;
using Resources;
using System;
using System.Data;
using System.Windows.Forms;

namespace GARRERIA.HRMUI.TimeKeeping
{
	public partial class FrmHr_Time_Work_V3_1_EditList : FrmDataEditList
	{
		public Hr_Time_Work_V3_1 mHr_Time_Work_V4;

		/// <summary>
		/// Created only in the full constructor, so it is null with the parameterless constructor
		/// or when a failure happens before it is built.
		/// </summary>
		private DevExpress.Utils.WaitDialogForm waitDialog;

		#region +++ private fields +++
		private bool isFeatureEnabled;
		private DateTime dayStart;
		private DateTime dayEnd;
		private string focusedRecordId;
		private int selectedIndex;
		#endregion

		private System.ComponentModel.IContainer components;

		#region +++ constructors +++
		/// <summary>
		/// Sets up only the designer controls, with both days set to today; no data, combos or wait
		/// dialog are created.
		/// </summary>
		public FrmHr_Time_Work_V3_1_EditList()
		{
			isFeatureEnabled = IntConstants.Get(275428) != 0;
			dayEnd = DateTime.Today;
			dayStart = DateTime.Today;
			focusedRecordId = string.Empty;
			InitializeComponent();
		}

		public FrmHr_Time_Work_V3_1_EditList(GARRERIAMain ftsmain, DateTime day_start
											, DateTime day_end, string stype)
										: base(ftsmain, IntConstants.Get(275436) != 0)
		{
            try
            {
				this.RelTreeListIdField = StringTable.Get(3162);
				this.RelGridIdField = StringTable.Get(3162);
				this.ParentRelGridIdField = StringTable.Get(10391);
				InitializeComponent();
				waitDialog = new DevExpress.Utils.WaitDialogForm(StringTable.Get(60086), this.GARRERIAMain.ResourceManager.GetLocalizedText(StringTable.Get(197157), StringTable.Get(707399)), new System.Drawing.Size(IntConstants.Get(275440), IntConstants.Get(275444)));
				FillPeriodCombo(day_start, day_end);
				FillDayCombo(day_start, day_end);
                this.ShowTreeList = IntConstants.Get(275448) != 0;
                this.ShowTextFooter = IntConstants.Get(275452) != 0;
                LoadData();
                BindTreeList();
                SetControls();
                base.ConfigGrid();
                ConfigTreeList();
				base.LoadLayout();
                // A node is focused only when the count passes the configured bound, and the index
                // to focus is also taken from the configured constants.
                if (treeList.Nodes.Count > IntConstants.Get(275456))
                {
					treeList.SetFocusedNode(treeList.Nodes[IntConstants.Get(275460)]);
				}
				waitDialog.Hide();
			}
			catch (Exception ex)
            {
                // Needed because the failure may come before the dialog exists; hiding it keeps it
                // from staying on screen after construction fails.
                if (waitDialog != null)
                {
					waitDialog.Hide();
                }
                throw ex;
            }
		}
		#endregion

	}
}
