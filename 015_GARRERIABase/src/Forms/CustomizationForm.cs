using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Systems;

namespace GARRERIA.Base.Forms
{
	/// <summary>
	/// Small window beside a form that lists the columns of its grids and tree lists; unticking a
	/// column hides it, ticking shows it again. The owner's SaveLayout stores the result.
	/// </summary>
	public class CustomizationForm : Form
	{
		private readonly ContainerControl _owner;
		private readonly GARRERIAMain _garreriaMain;
		private readonly List<GARRERIADataGrid> _grids = new List<GARRERIADataGrid>();
		private readonly List<GARRERIATreeList> _treeLists = new List<GARRERIATreeList>();
		private readonly bool _allowEdit = true;
		private CheckedListBox listColumns;
		private readonly List<object> _columns = new List<object>();

		public CustomizationForm(ContainerControl form, GARRERIAMain ftsmain)
		{
			_owner = form;
			_garreriaMain = ftsmain;
			InitializeComponent();
		}

		public CustomizationForm(ContainerControl form, GARRERIADataGrid grid, GARRERIAMain ftsmain)
			: this(form, ftsmain)
		{
			if (grid != null) _grids.Add(grid);
		}

		public CustomizationForm(ContainerControl form, GARRERIADataGrid grid, GARRERIATreeList treeList, GARRERIAMain ftsmain)
			: this(form, grid, ftsmain)
		{
			if (treeList != null) _treeLists.Add(treeList);
		}

		private CustomizationForm(ContainerControl form, List<GARRERIADataGrid> grids, GARRERIAMain ftsmain)
			: this(form, ftsmain)
		{
			if (grids != null) _grids.AddRange(grids);
		}

		public CustomizationForm(ContainerControl form, List<GARRERIADataGrid> grids, List<GARRERIATreeList> treeLists, GARRERIAMain ftsmain)
			: this(form, grids, ftsmain)
		{
			if (treeLists != null) _treeLists.AddRange(treeLists);
		}

		public CustomizationForm(ContainerControl form, List<GARRERIADataGrid> grids, GARRERIAMain ftsmain, bool allowEdit, bool showTree)
			: this(form, grids, ftsmain)
		{
			_allowEdit = allowEdit;
		}

		public void ShowCustomization(Point point)
		{
			FillColumns();
			if (_owner != null)
			{
				point = _owner.PointToScreen(point);
			}
			this.StartPosition = FormStartPosition.Manual;
			this.Location = point;
			this.Show();
		}

		private void FillColumns()
		{
			listColumns.Items.Clear();
			_columns.Clear();
			foreach (GARRERIADataGrid grid in _grids)
			{
				foreach (DevExpress.XtraGrid.Columns.GridColumn col in grid.ViewGrid.Columns)
				{
					_columns.Add(col);
					listColumns.Items.Add(grid.Name + "." + (string.IsNullOrEmpty(col.Caption) ? col.FieldName : col.Caption), col.Visible);
				}
			}
			foreach (GARRERIATreeList tree in _treeLists)
			{
				foreach (DevExpress.XtraTreeList.Columns.TreeListColumn col in tree.Columns)
				{
					_columns.Add(col);
					listColumns.Items.Add(tree.Name + "." + (string.IsNullOrEmpty(col.Caption) ? col.FieldName : col.Caption), col.Visible);
				}
			}
			listColumns.Enabled = _allowEdit;
		}

		private void listColumns_ItemCheck(object sender, ItemCheckEventArgs e)
		{
			object col = _columns[e.Index];
			bool visible = e.NewValue == CheckState.Checked;
			if (col is DevExpress.XtraGrid.Columns.GridColumn)
			{
				((DevExpress.XtraGrid.Columns.GridColumn)col).Visible = visible;
			}
			else
			{
				((DevExpress.XtraTreeList.Columns.TreeListColumn)col).Visible = visible;
			}
		}

		private void InitializeComponent()
		{
			this.listColumns = new CheckedListBox();
			this.SuspendLayout();
			this.listColumns.Dock = DockStyle.Fill;
			this.listColumns.CheckOnClick = true;
			this.listColumns.ItemCheck += new ItemCheckEventHandler(this.listColumns_ItemCheck);
			this.ClientSize = new Size(240, 360);
			this.Controls.Add(this.listColumns);
			this.FormBorderStyle = FormBorderStyle.SizableToolWindow;
			this.ShowInTaskbar = false;
			this.Name = "CustomizationForm";
			this.Text = "Customization";
			this.ResumeLayout(false);
		}
	}
}
