using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using GARRERIA.Base.Systems;

namespace GARRERIA.Base.Forms
{
	/// <summary>FrmDataEditDetail whose controls are arranged by a layout control (layoutControl_Detail) on palMain.</summary>
	public class FrmDataEditDetail_Layout : FrmDataEditDetail
	{
		protected DevExpress.XtraLayout.LayoutControl layoutControl_Detail;
		/// <summary>The root group of layoutControl_Detail, which the derived forms fill.</summary>
		protected DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Detail;

		public FrmDataEditDetail_Layout()
		{
			InitializeComponent();
		}

		public FrmDataEditDetail_Layout(GARRERIAMain ftsmain, bool SaveandClose = false, string condition = "")
			: base(ftsmain, SaveandClose, condition)
		{
			InitializeComponent();
		}

		public FrmDataEditDetail_Layout(GARRERIAMain ftsmain, DataSet ds, bool SaveandClose, string condition)
			: base(ftsmain, ds, SaveandClose, condition)
		{
			InitializeComponent();
		}

		/// <summary>Key field of the edited table (the business object's IdField).</summary>
		public string KeyField
		{
			get { return this.DataObject == null ? string.Empty : this.DataObject.IdField; }
		}

		private void InitializeComponent()
		{
			this.layoutControl_Detail = new DevExpress.XtraLayout.LayoutControl();
			this.layoutControlGroup_Detail = this.layoutControl_Detail.Root;
			((ISupportInitialize)(this.layoutControl_Detail)).BeginInit();
			this.palMain.SuspendLayout();
			this.layoutControl_Detail.Dock = DockStyle.Fill;
			this.layoutControl_Detail.Name = "layoutControl_Detail";
			this.palMain.Controls.Add(this.layoutControl_Detail);
			((ISupportInitialize)(this.layoutControl_Detail)).EndInit();
			this.palMain.ResumeLayout(false);
		}
	}
}
