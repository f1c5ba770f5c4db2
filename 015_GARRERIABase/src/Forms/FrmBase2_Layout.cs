using System;
using System.ComponentModel;
using System.Windows.Forms;
using GARRERIA.Base.Systems;

namespace GARRERIA.Base.Forms
{
	/// <summary>FrmBase2 whose header controls are arranged by a layout control (layoutControl_Detail) in groupHeader.</summary>
	public class FrmBase2_Layout : FrmBase2
	{
		protected DevExpress.XtraLayout.LayoutControl layoutControl_Detail;
		protected DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_groupHeader;

		public FrmBase2_Layout()
		{
			InitializeComponent();
		}

		public FrmBase2_Layout(GARRERIAMain ftsmain)
			: base(ftsmain)
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.layoutControl_Detail = new DevExpress.XtraLayout.LayoutControl();
			this.layoutControlGroup_groupHeader = new DevExpress.XtraLayout.LayoutControlGroup();
			((ISupportInitialize)(this.layoutControl_Detail)).BeginInit();
			((ISupportInitialize)(this.layoutControlGroup_groupHeader)).BeginInit();
			this.groupHeader.SuspendLayout();
			this.layoutControl_Detail.Dock = DockStyle.Fill;
			this.layoutControl_Detail.Name = "layoutControl_Detail";
			this.layoutControl_Detail.Root = this.layoutControlGroup_groupHeader;
			this.layoutControlGroup_groupHeader.Name = "layoutControlGroup_groupHeader";
			this.layoutControlGroup_groupHeader.TextVisible = false;
			this.groupHeader.Controls.Add(this.layoutControl_Detail);
			((ISupportInitialize)(this.layoutControl_Detail)).EndInit();
			((ISupportInitialize)(this.layoutControlGroup_groupHeader)).EndInit();
			this.groupHeader.ResumeLayout(false);
		}
	}
}
