using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraLayout;

namespace GARRERIA.Base.Forms
{
	/// <summary>
	/// Customization window of an edit form's layout control (registered with
	/// RegisterUserCustomizatonForm): lists the layout items; unticking one hides it.
	/// </summary>
	public class CustomForm_LayoutControl : Form
	{
		private LayoutControlGroup _group;
		private LayoutControl _layout;
		private readonly CheckedListBox listItems;

		public CustomForm_LayoutControl()
		{
			this.listItems = new CheckedListBox();
			this.listItems.Dock = DockStyle.Fill;
			this.listItems.CheckOnClick = true;
			this.listItems.ItemCheck += new ItemCheckEventHandler(this.listItems_ItemCheck);
			this.Controls.Add(this.listItems);
			this.ClientSize = new Size(240, 360);
			this.FormBorderStyle = FormBorderStyle.SizableToolWindow;
			this.ShowInTaskbar = false;
			this.Text = "Customization";
		}

		public LayoutControlGroup LayoutControlGroup1
		{
			get { return _group; }
			set { _group = value; FillItems(); }
		}

		public LayoutControl LayoutControl_Detail
		{
			get { return _layout; }
			set { _layout = value; }
		}

		private void FillItems()
		{
			listItems.Items.Clear();
			if (_group == null)
			{
				return;
			}
			foreach (BaseLayoutItem item in _group.Items)
			{
				listItems.Items.Add(new ItemEntry(item), item.Visibility != DevExpress.XtraLayout.Utils.LayoutVisibility.Never);
			}
		}

		private void listItems_ItemCheck(object sender, ItemCheckEventArgs e)
		{
			ItemEntry entry = (ItemEntry)listItems.Items[e.Index];
			entry.Item.Visibility = e.NewValue == CheckState.Checked ? DevExpress.XtraLayout.Utils.LayoutVisibility.Always : DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
		}

		private class ItemEntry
		{
			public readonly BaseLayoutItem Item;

			public ItemEntry(BaseLayoutItem item)
			{
				Item = item;
			}

			public override string ToString()
			{
				return string.IsNullOrEmpty(Item.Text) ? Item.Name : Item.Text;
			}
		}
	}

	/// <summary>The same window for the header layout of FrmBase2_Layout forms.</summary>
	public class CustomForm_LayoutControl_Base2 : CustomForm_LayoutControl
	{
	}
}
