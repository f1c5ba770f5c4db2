using System.Collections;
using System.ComponentModel;
using System.Data;
using DevExpress.XtraEditors;
using GARRERIA.Base.Systems;

namespace GARRERIA.Base.Controls
{
	/// <summary>
	/// Caption label with a drop-down of check boxes (PopupEdit). EditValue is the checked values
	/// joined by ", ".
	/// </summary>
	public class GARRERIACheckListCom : GARRERIAControl
	{
		private CheckedComboBoxEdit popupEdit;

		public GARRERIACheckListCom()
		{
			popupEdit = new CheckedComboBoxEdit();
			popupEdit.Name = "PopupEdit";
			popupEdit.EditValue = string.Empty;
			popupEdit.EnterMoveNextControl = true;
			SetEditor(popupEdit);
		}

		[Browsable(false)]
		public CheckedComboBoxEdit PopupEdit
		{
			get { return popupEdit; }
		}

		/// <summary>
		/// Items from dataSet.Tables[tableName]: the first column is the value, the second the text.
		/// </summary>
		public void Set(GARRERIAMain ftsmain, DataSet dataSet, string tableName)
		{
			DataTable table = dataSet.Tables[tableName];
			string valueMember = table.Columns[0].ColumnName;
			string displayMember = table.Columns.Count > 1 ? table.Columns[1].ColumnName : valueMember;
			SetList(table, valueMember, displayMember);
		}

		public void Set(GARRERIAMain ftsmain, DataSet dataSet, string tableName, string valueMember, string displayMember)
		{
			SetList(dataSet.Tables[tableName], valueMember, displayMember);
		}

		/// <summary>
		/// Items from a list of objects (ObjectInfo, ItemCombobox ...).
		/// </summary>
		public void Set(GARRERIAMain ftsmain, IList items, string valueMember, string displayMember)
		{
			SetList(items, valueMember, displayMember);
		}

		private void SetList(object dataSource, string valueMember, string displayMember)
		{
			popupEdit.Properties.Items.Clear();
			popupEdit.Properties.ValueMember = valueMember;
			popupEdit.Properties.DisplayMember = displayMember;
			popupEdit.Properties.DataSource = dataSource;
		}
	}
}
