/*
 * Shows design-time toolbox items in a DevExpress NavBarControl and serves them to the designer
 * through IToolboxService. AddToolboxItem puts each item into a collapsed group for its category
 * and keeps the ToolboxItem in the NavBarItem's Tag. Clicking a link stores that NavBarItem in
 * currentItem. GetSelectedToolboxItem and SetCursor read currentItem until SelectedToolboxItemUsed
 * clears it. GetToolboxItems reads back the Tag of every linked item in every group.
 */
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Collections.Generic;
using System.Collections;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using DevExpress.XtraNavBar;
using DevExpress.XtraNavBar.ViewInfo;

namespace GARRERIA.Base.Dar
{
    public class DARToolBox : NavBarControl, IToolboxService
    {
        private IContainer components;
        /// <summary>
        /// SetCursor changes the cursor of this control. While it is null, SetCursor changes
        /// nothing.
        /// </summary>
        internal Control CursorTarget;
        /// <summary>
        /// Holds the category names that already have a group, with each key mapped to itself.
        /// AddToolboxItem checks it to decide whether to create a group.
        /// </summary>
        private Hashtable groups = new Hashtable();
        /// <summary>
        /// Holds the most recently clicked item, or null once SelectedToolboxItemUsed has run. Its
        /// Tag is cast to ToolboxItem wherever it is read.
        /// </summary>
        private NavBarItem currentItem = null;

        public DARToolBox()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Adds one clickable item under the named category and creates that category's group the
        /// first time the name is seen. For example, two calls with category "Data" produce one
        /// group that holds two items. The group added last, or the one reused last, becomes the
        /// active group.
        /// </summary>
        public void AddToolboxItem(ToolboxItem toolboxItem, string caption, int imageindex, string category)
        {
            // Looks up the existing group by the category name. For a new category this value is
            // replaced by the group created below.
            var navBarGroup = this.Groups[category];
            if (groups.ContainsKey(category) == false)
            {
                groups.Add(category, category);
                // Configuring the new group between BeginInit and EndInit sets its properties as
                // one batch before the control re-initializes.
                BeginInit();
                navBarGroup = new NavBarGroup(category);
                navBarGroup.Name = category;
                navBarGroup.Expanded = false;
                navBarGroup.SmallImageIndex = 23;
                navBarGroup.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.SmallIconsList;
                navBarGroup.NavigationPaneVisible = false;
                this.Groups.Add(navBarGroup);
                EndInit();
            }
            var navBarItem = new NavBarItem();
            navBarItem.Caption = caption;
            navBarItem.LargeImageIndex = imageindex;
            // The item is named after its category, so items in the same group share a Name.
            navBarItem.Name = category;
            // The Tag is the only link from a NavBar entry back to its ToolboxItem.
            // GetToolboxItems, GetSelectedToolboxItem and SetCursor all cast it back.
            navBarItem.Tag = toolboxItem;
            navBarItem.SmallImageIndex = imageindex;
            navBarItem.LinkClicked += NavBarToolboxItem_LinkClicked;
            this.Items.AddRange(new NavBarItem[] { navBarItem });
            navBarGroup.ItemLinks.AddRange(new NavBarItemLink[] { new NavBarItemLink(navBarItem) });
            ActiveGroup = navBarGroup;
        }

        /// <summary>
        /// Selection happens only through a click: the sender is the NavBarItem whose link was
        /// clicked.
        /// </summary>
        private void NavBarToolboxItem_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            currentItem = (NavBarItem)sender;
        }

        #region IToolboxService Members

        public void AddCreator(ToolboxItemCreatorCallback creator, string format, IDesignerHost host)
        {
        }

        public void AddCreator(ToolboxItemCreatorCallback creator, string format)
        {
        }

        public void AddLinkedToolboxItem(ToolboxItem toolboxItem, string category, IDesignerHost host)
        {
        }

        public void AddLinkedToolboxItem(ToolboxItem toolboxItem, IDesignerHost host)
        {
        }

        public void AddToolboxItem(ToolboxItem toolboxItem, string category)
        {
        }

        public void AddToolboxItem(ToolboxItem toolboxItem)
        {
        }

        [Browsable(false)]
        public CategoryNameCollection CategoryNames
        {
            get
            {
                return null;
            }
        }

        public ToolboxItem DeserializeToolboxItem(object serializedObject, IDesignerHost host)
        {
           return null;
        }

        public ToolboxItem DeserializeToolboxItem(object serializedObject)
        {
            return null;
        }

        public ToolboxItem GetSelectedToolboxItem(IDesignerHost host)
        {
            return GetSelectedToolboxItem();
        }

        /// <summary>
        /// Returns null when nothing is selected. It also returns null when the selected item's
        /// TypeName is empty, so such an item can be clicked without ever being handed back as a
        /// selection.
        /// </summary>
        public ToolboxItem GetSelectedToolboxItem()
        {
            if (currentItem == null)
            {
                return null;
            }
            if ((((ToolboxItem)((NavBarItem)(this.currentItem)).Tag).TypeName) == string.Empty)
            {
                return null;
            }
            return (ToolboxItem)(((NavBarItem)currentItem).Tag);
        }

        public ToolboxItemCollection GetToolboxItems(string category, IDesignerHost host)
        {
            // The category and host arguments are ignored. Every overload returns the items from
            // all groups.
            return GetToolboxItems();
        }

        public ToolboxItemCollection GetToolboxItems(string category)
        {
            return GetToolboxItems();
        }

        public ToolboxItemCollection GetToolboxItems(IDesignerHost host)
        {
            return GetToolboxItems();
        }

        public ToolboxItemCollection GetToolboxItems()
        {
            var items = new List<ToolboxItem>();
            // Walks the item links group by group. A links whose Item is null is skipped, so each
            // linked NavBarItem contributes its Tag once per link.
            foreach (NavBarGroup group in this.Groups)
            {
                foreach (var item in group.ItemLinks)
                {
                    var navBarItemLink = (NavBarItemLink)item;
                    if (navBarItemLink.Item != null)
                    {
                        items.Add((ToolboxItem)((NavBarItem)navBarItemLink.Item).Tag);
                    }
                }
            }
            return new ToolboxItemCollection(items.ToArray());
        }

        public bool IsSupported(object serializedObject, ICollection filterAttributes)
        {
            return true;
        }

        public bool IsSupported(object serializedObject, IDesignerHost host)
        {
            return true;
        }

        public bool IsToolboxItem(object serializedObject, IDesignerHost host)
        {
            return true;
        }

        public bool IsToolboxItem(object serializedObject)
        {
            return true;
        }

        public void RemoveCreator(string format, IDesignerHost host)
        {
        }

        public void RemoveCreator(string format)
        {
        }

        public void RemoveToolboxItem(ToolboxItem toolboxItem, string category)
        {
            RemoveToolboxItem(toolboxItem);
        }

        public void RemoveToolboxItem(ToolboxItem toolboxItem)
        {
        }

        public string SelectedCategory
        {
            get
            {
                return null;
            }
            set
            {
            }
        }

        /// <summary>
        /// Clearing the selection after the designer has used it makes later GetSelectedToolboxItem
        /// calls return null and makes SetCursor show the default cursor.
        /// </summary>
        public void SelectedToolboxItemUsed()
        {
            currentItem = null;
        }

        public object SerializeToolboxItem(ToolboxItem toolboxItem)
        {
            return null;
        }

        /// <summary>
        /// Shows a cross cursor only when an item is selected and its TypeName is not empty. In
        /// every other case the cursor is the default one. The method returns true on every path.
        /// </summary>
        public bool SetCursor()
        {
            if (currentItem == null)
            {
                if (CursorTarget != null)
                {
                    CursorTarget.Cursor = Cursors.Default;
                }
            }
            else
            {
                if (CursorTarget != null)
                {
                    if (((ToolboxItem)((NavBarItem)currentItem).Tag).TypeName == string.Empty)
                    {
                        CursorTarget.Cursor = Cursors.Default;
                    }
                    else
                    {
                        CursorTarget.Cursor = Cursors.Cross;
                    }
                }
            }
            return true;
        }

        public void SetSelectedToolboxItem(ToolboxItem toolboxItem)
        {
        }

        #endregion IToolboxService Members

        #region protected Methods

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion protected Methods

        #region Component Designer generated code

        /// <summary>
        /// Sets a borderless, transparent skinned navigation-pane view with the expand button,
        /// overflow panel and splitter hidden.
        /// </summary>
        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // DarToolBox
            // 
            this.BackColor = System.Drawing.Color.Transparent;
            this.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.OptionsNavPane.ExpandedWidth = 211;
            this.OptionsNavPane.ShowExpandButton = false;
            this.OptionsNavPane.ShowOverflowPanel = false;
            this.OptionsNavPane.ShowSplitter = false;
            this.SkinExplorerBarViewScrollStyle = DevExpress.XtraNavBar.SkinExplorerBarViewScrollStyle.ScrollButtons;
            this.View = new DevExpress.XtraNavBar.ViewInfo.SkinNavigationPaneViewInfoRegistrator();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion Component Designer generated code
    }
}
