using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using GARRERIA.Base.Classes;

namespace GARRERIA.Base.Controls
{
	/// <summary>
	/// Caption label with a drop-down list of objects (ComboBox, a ComboBoxEdit). The items are the
	/// objects themselves (ReportPeriod, ObjectInfo, ItemCombobox ...) and show their ToString().
	/// ComboChange is raised with the selected object when the selection changes.
	/// </summary>
	public class GARRERIASingleComboCom : GARRERIAControl
	{
		private ComboBoxEdit comboBox;

		public event ComboChangedEventHandler ComboChange;

		public GARRERIASingleComboCom()
		{
			comboBox = new ComboBoxEdit();
			comboBox.Name = "ComboBox";
			comboBox.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
			comboBox.EnterMoveNextControl = true;
			comboBox.SelectedIndexChanged += new EventHandler(ComboBox_SelectedIndexChanged);
			SetEditor(comboBox);
		}

		[Browsable(false)]
		public ComboBoxEdit ComboBox
		{
			get { return comboBox; }
		}

		private void ComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			OnComboChange(new ComboChangedEventArgs(comboBox.SelectedItem));
		}

		protected virtual void OnComboChange(ComboChangedEventArgs e)
		{
			if (ComboChange != null)
				ComboChange(this, e);
		}

		/// <summary>
		/// Fills the list with the given objects.
		/// </summary>
		public void Set(IEnumerable items)
		{
			comboBox.Properties.Items.Clear();
			foreach (object item in items)
				comboBox.Properties.Items.Add(item);
		}

		/// <summary>
		/// Fills the list from a table: one ObjectInfo (id, name) a row.
		/// </summary>
		public void Set(DataTable table, string nameField, string idField)
		{
			comboBox.Properties.Items.Clear();
			foreach (DataRow row in table.Rows)
				comboBox.Properties.Items.Add(new ObjectInfo(row[idField].ToString().Trim(), row[nameField].ToString().Trim()));
		}

		/// <summary>
		/// Like Set(table, name, id), with the name shown as "id - name" when showId is true.
		/// </summary>
		public void SetNameID(DataTable table, string idField, string nameField)
		{
			SetNameID(table, idField, nameField, false);
		}

		public void SetNameID(DataTable table, string idField, string nameField, bool showId)
		{
			comboBox.Properties.Items.Clear();
			foreach (DataRow row in table.Rows)
			{
				string id = row[idField].ToString().Trim();
				string name = row[nameField].ToString().Trim();
				comboBox.Properties.Items.Add(new ObjectInfo(id, showId ? id + " - " + name : name));
			}
		}

		/// <summary>
		/// Selects the item whose ID (or, for other objects, whose text) equals id.
		/// </summary>
		public void SetSelected(object id)
		{
			string key = Convert.ToString(id).Trim();
			for (int i = 0; i < comboBox.Properties.Items.Count; i++)
			{
				object item = comboBox.Properties.Items[i];
				string itemKey;
				if (item is ObjectInfo)
					itemKey = ((ObjectInfo)item).ID;
				else if (item is ItemCombobox)
					itemKey = ((ItemCombobox)item).Id;
				else
					itemKey = Convert.ToString(item);
				if (string.Compare(Convert.ToString(itemKey).Trim(), key, true) == 0)
				{
					comboBox.SelectedIndex = i;
					return;
				}
			}
		}
	}
}
