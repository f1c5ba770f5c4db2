using System.ComponentModel;
using System.Windows.Forms;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;

namespace GARRERIA.Base.Controls
{
	/// <summary>
	/// User control with a grid (grid) in a group (groupMain) and a command group (groupCommand)
	/// under it. LoadLayout applies the stored column settings through LayoutGrid.
	/// </summary>
	public class GARRERIAUserControlGrid : UserControl
	{
		private GARRERIAMain garreriaMain;
		protected GARRERIAGroupBox groupMain;
		protected GARRERIAGroupBox groupCommand;
		protected GARRERIADataGrid grid;

		public GARRERIAUserControlGrid()
		{
			InitializeComponent();
		}

		public GARRERIAUserControlGrid(GARRERIAMain ftsmain) : this()
		{
			garreriaMain = ftsmain;
		}

		[Browsable(false)]
		public GARRERIAMain GARRERIAMain
		{
			get { return garreriaMain; }
			set { garreriaMain = value; }
		}

		public virtual void LoadLayout()
		{
			LayoutGrid();
		}

		/// <summary>
		/// Applies the stored width, position and caption of each grid column.
		/// </summary>
		protected virtual void LayoutGrid()
		{
			GridFormHelper.LayoutGrid(garreriaMain, this.Name, grid);
		}

		private void InitializeComponent()
		{
			this.groupMain = new GARRERIAGroupBox();
			this.groupCommand = new GARRERIAGroupBox();
			this.grid = new GARRERIADataGrid();
			this.groupMain.BeginInit();
			this.groupMain.SuspendLayout();
			this.groupCommand.BeginInit();
			this.SuspendLayout();
			// 
			// grid
			// 
			this.grid.Dock = DockStyle.Fill;
			this.grid.Name = "grid";
			this.grid.TabIndex = 0;
			// 
			// groupCommand
			// 
			this.groupCommand.Dock = DockStyle.Bottom;
			this.groupCommand.Height = 86;
			this.groupCommand.Name = "groupCommand";
			this.groupCommand.ShowCaption = false;
			this.groupCommand.TabIndex = 1;
			// 
			// groupMain
			// 
			this.groupMain.Controls.Add(this.grid);
			this.groupMain.Controls.Add(this.groupCommand);
			this.groupMain.Dock = DockStyle.Fill;
			this.groupMain.Name = "groupMain";
			this.groupMain.ShowCaption = false;
			this.groupMain.TabIndex = 0;
			// 
			// GARRERIAUserControlGrid
			// 
			this.Controls.Add(this.groupMain);
			this.Name = "GARRERIAUserControlGrid";
			this.Size = new System.Drawing.Size(600, 420);
			this.groupCommand.EndInit();
			this.groupMain.EndInit();
			this.groupMain.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
