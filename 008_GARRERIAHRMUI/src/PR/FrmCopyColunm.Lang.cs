/*
 * A dialog for choosing a source column from a given grid view, filtered by a type name, to copy
 * into a named destination column. The main constructor stores the destination name, the type name
 * and the grid, builds the controls and then fills the combo box. The copy button stores the
 * selected value in mFromColumnName and closes with OK, so the caller reads it after the dialog
 * returns.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.HRMUI.Common;
using OtherLib = GARRERIA.HRMBusiness.HR.OtherLib;

namespace GARRERIA.HRMUI.PR
{
	public partial class FrmCopyColunm : GARRERIAForm
	{
		DevExpress.XtraGrid.Views.Grid.GridView gridView1;
		/// <summary>
		/// Stays empty when the copy button is pressed with nothing selected.
		/// </summary>
		public string mFromColumnName = string.Empty;
		string tocolname = string.Empty;
		string typecolumn = string.Empty;
		/// <summary>
		/// Leaves gridView1 null and never calls mLoad, so the combo box stays empty.
		/// </summary>
		public FrmCopyColunm()
		{
			InitializeComponent();

		}
		public FrmCopyColunm(GARRERIAMain ftsmain, string tocolname, string typecolname
			, DevExpress.XtraGrid.Views.Grid.GridView gridsalary)
		{
			this.tocolname = tocolname;
			this.typecolumn = typecolname;
			this.gridView1 = gridsalary;
			// Must come before mLoad, which writes into the controls created here.
			InitializeComponent();
			mLoad();
		}

		/// <summary>
		/// For "Byte", "Int16" and "UInt32", lists only columns of that exact type. For "Decimal",
		/// lists every column. Any other type name gives an empty list.
		/// </summary>
		void mLoad()
		{
			this.txttocolumn.Textbox.EditValue = tocolname;
			var data = new List<ItemCombobox>();
			foreach (GridColumn col in this.gridView1.Columns)
			{
				if (OtherLib.CompareString(typecolumn, "Byte"))
				{
					if (OtherLib.CompareString(col.ColumnType.Name, "Byte"))
					{
						data.Add(new ItemCombobox(col.FieldName, col.Caption));
					}
				}
				else if (OtherLib.CompareString(typecolumn, "Decimal"))
				{
					data.Add(new ItemCombobox(col.FieldName, col.Caption));
				}
				else if (OtherLib.CompareString(typecolumn, "Int16"))
				{
					if (OtherLib.CompareString(col.ColumnType.Name, "Int16"))
					{
						data.Add(new ItemCombobox(col.FieldName, col.Caption));
					}
				}
				else if (OtherLib.CompareString(typecolumn, "UInt32"))
				{
					if (OtherLib.CompareString(col.ColumnType.Name, "UInt32"))
					{
						data.Add(new ItemCombobox(col.FieldName, col.Caption));
					}
				}
			}
			cboFromcolumn.Set(data);
		}

		private void btnDonetoUI_Click(object sender, EventArgs e)
		{
			if (this.cboFromcolumn.ComboBox.EditValue != null)
			{
				mFromColumnName = this.cboFromcolumn.ComboBox.EditValue.ToString();
			}
			// OK is returned even when nothing was selected.
			this.DialogResult = DialogResult.OK;
		}

		private void btnback_Click(object sender, EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
		}
	}
}
