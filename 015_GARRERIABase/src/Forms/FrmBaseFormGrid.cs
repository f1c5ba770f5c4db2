using System;
using System.Data;
using System.Data.Common;
using System.Drawing;
using System.Windows.Forms;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Systems;

namespace GARRERIA.Base.Forms
{
	/// <summary>
	/// FrmBaseForm with a read-only grid in the middle (groupGrid), the inherited groupBox on top and a
	/// button panel (groupBottom) below. DmFormInfo holds the stored sizes of the form's parts.
	/// </summary>
	public class FrmBaseFormGrid : FrmBaseForm
	{
		protected GARRERIAShadowPanel groupGrid;
		protected GARRERIAShadowPanel groupBottom;
		protected GARRERIAShadowPanel palMain;
		protected GARRERIAShadowPanel palFill;
		protected GARRERIAShadowPanel palLeft;
		protected GARRERIADataGrid grid;
		private DataTable _dmFormInfo;
		private bool _allowNew = true;
		private bool _allowDelete = true;
		private bool _allowPrint = true;
		private bool _allowExcel = true;

		public FrmBaseFormGrid()
		{
			InitializeComponent();
		}

		public FrmBaseFormGrid(GARRERIAMain ftsmain, bool dialog)
			: base(ftsmain, dialog)
		{
			InitializeComponent();
		}

		public bool AllowNew
		{
			get { return _allowNew; }
			set { _allowNew = value; }
		}

		public bool AllowDelete
		{
			get { return _allowDelete; }
			set { _allowDelete = value; }
		}

		public bool AllowPrint
		{
			get { return _allowPrint; }
			set { _allowPrint = value; }
		}

		public bool AllowExcel
		{
			get { return _allowExcel; }
			set { _allowExcel = value; }
		}

		/// <summary>Rows of DM_FORM_INFO stored for this form, keyed by TYPE1, TYPE2 and COL.</summary>
		public DataTable DmFormInfo
		{
			get
			{
				if (_dmFormInfo == null)
				{
					_dmFormInfo = GridFormHelper.LoadFormInfo(this.GARRERIAMain, this.Name);
				}
				return _dmFormInfo;
			}
		}

		protected virtual void ConfigGrid()
		{
			GridFormHelper.ConfigReadOnlyGrid(this.grid);
		}

		protected virtual void LayoutGrid()
		{
			GridFormHelper.LayoutGrid(this.GARRERIAMain, this.Name, this.grid);
		}

		protected virtual void SaveGridLayout()
		{
			GridFormHelper.SaveGridLayout(this.GARRERIAMain, this.Name, this.grid);
		}

		public override void LoadLayout(GARRERIAMain ftsmain)
		{
			base.LoadLayout(ftsmain);
			LayoutGrid();
		}

		protected override CustomizationForm CreateCustomizationForm(GARRERIAMain ftsmain)
		{
			return new CustomizationForm(this, this.grid, ftsmain);
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			this.groupGrid.BringToFront();
		}

		private void InitializeComponent()
		{
			this.groupGrid = new GARRERIAShadowPanel();
			this.groupBottom = new GARRERIAShadowPanel();
			this.palMain = new GARRERIAShadowPanel();
			this.palFill = new GARRERIAShadowPanel();
			this.palLeft = new GARRERIAShadowPanel();
			this.grid = new GARRERIADataGrid();
			((System.ComponentModel.ISupportInitialize)(this.groupGrid)).BeginInit();
			this.groupGrid.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
			this.palMain.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox
			// 
			this.groupBox.Dock = DockStyle.Top;
			this.groupBox.Height = 35;
			// 
			// grid
			// 
			this.grid.Dock = DockStyle.Fill;
			this.grid.Name = "grid";
			this.grid.TabIndex = 0;
			// 
			// groupGrid
			// 
			this.groupGrid.Controls.Add(this.grid);
			this.groupGrid.Dock = DockStyle.Fill;
			this.groupGrid.Name = "groupGrid";
			this.groupGrid.TabIndex = 1;
			// 
			// groupBottom
			// 
			this.groupBottom.Dock = DockStyle.Bottom;
			this.groupBottom.Height = 41;
			this.groupBottom.Name = "groupBottom";
			this.groupBottom.TabIndex = 2;
			// 
			// palMain: holder of the side panels, empty unless a form fills it
			// 
			this.palLeft.Dock = DockStyle.Left;
			this.palLeft.Name = "palLeft";
			this.palLeft.Width = 0;
			this.palFill.Dock = DockStyle.Fill;
			this.palFill.Name = "palFill";
			this.palMain.Controls.Add(this.palFill);
			this.palMain.Controls.Add(this.palLeft);
			this.palMain.Dock = DockStyle.Bottom;
			this.palMain.Height = 0;
			this.palMain.Name = "palMain";
			// 
			// FrmBaseFormGrid
			// 
			this.Controls.Add(this.palMain);
			this.Controls.Add(this.groupBottom);
			this.Controls.Add(this.groupGrid);
			this.Name = "FrmBaseFormGrid";
			((System.ComponentModel.ISupportInitialize)(this.groupGrid)).EndInit();
			this.groupGrid.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
			this.palMain.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
