using System.ComponentModel;
using System.Data;
using GARRERIA.Base.Systems;

namespace GARRERIA.Base.Controls
{
	/// <summary>
	/// Caption label with a text editor that offers the texts entered before (MruEdit); Set fills
	/// the offered texts from a column of a table.
	/// </summary>
	public class FTSMRUEditCom : GARRERIAControl
	{
		private FTSMRUEdit mruEdit;

		public FTSMRUEditCom()
		{
			mruEdit = new FTSMRUEdit();
			mruEdit.Name = "MruEdit";
			mruEdit.EditValue = string.Empty;
			SetEditor(mruEdit);
		}

		[Browsable(false)]
		public FTSMRUEdit MruEdit
		{
			get { return mruEdit; }
		}

		/// <summary>
		/// Offers the distinct non-empty texts of table's fieldName column.
		/// </summary>
		public void Set(GARRERIAMain ftsmain, DataTable table, string fieldName)
		{
			mruEdit.Properties.Items.Clear();
			if (table == null || !table.Columns.Contains(fieldName))
				return;
			foreach (DataRow row in table.Rows)
			{
				string cellText = row[fieldName].ToString().Trim();
				if (cellText.Length > 0 && !mruEdit.Properties.Items.Contains(cellText))
					mruEdit.Properties.Items.Add(cellText);
			}
		}
	}
}
