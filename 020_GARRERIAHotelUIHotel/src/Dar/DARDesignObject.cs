using System;
using System.Collections;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using DevExpress.XtraNavBar.ViewInfo;
using GARRERIA.Base.Dar.Object;

namespace GARRERIA.Base.Dar
{
    /// <summary>
    /// The map designer that FrmMapDesign hosts: a toolbox with the room tile (ObjRoom) beside a
    /// design surface (DARDesigner) whose root control holds the rooms of one floor over the
    /// floor's background. Save raises SaveDesign; a handler that sets Cancel keeps the changes
    /// marked unsaved. No file of the first commit holds this control; it is written from its
    /// caller on the Dar classes of the base.
    /// </summary>
    public class DARDesignObject : UserControl
    {
        public DARToolBox darToolBox;
        private Panel palDesign;
        private ToolStrip toolStrip;
        private DARDesigner mDesigner;
        private DesignHost mHost;
        private ArrayList mRoomClassIds = new ArrayList();
        private string mMaskRoomId = string.Empty;
        private bool mChanged;

        public event SaveDesignEventHandler SaveDesign;

        public DARDesignObject()
        {
            darToolBox = new DARToolBox();
            darToolBox.Dock = DockStyle.Left;
            palDesign = new Panel();
            palDesign.Dock = DockStyle.Fill;
            toolStrip = new ToolStrip();
            toolStrip.Items.Add("Save", null, delegate { Save(); });
            this.Controls.Add(palDesign);
            this.Controls.Add(darToolBox);
            this.Controls.Add(toolStrip);
            mDesigner = new DARDesigner();
            mDesigner.DesignAreaContainer = palDesign;
            mDesigner.ToolBox = darToolBox;
            mDesigner.ComponentAdded += delegate { mChanged = true; };
            mDesigner.ComponentRemoved += delegate { mChanged = true; };
            mDesigner.ComponentChanged += delegate { mChanged = true; };
            mHost = new DesignHost(mDesigner);
            darToolBox.AddToolboxItem(new ToolboxItem(typeof(ObjRoom)), "Room", 0, "Map");
        }

        public DARDesigner DARDesigner
        {
            get { return mDesigner; }
        }

        /// <summary>The design host of the active surface; its root control holds the rooms.</summary>
        public DesignHost Host
        {
            get { return mHost; }
        }

        /// <summary>True once a floor's surface has been prepared.</summary>
        public bool Active
        {
            get { return mDesigner.DARDesignSurface != null; }
        }

        public bool IsChanged
        {
            get { return mChanged; }
        }

        /// <summary>The room classes (ItemCombobox) a room on the map can take.</summary>
        public void SetRoomClassId(ArrayList roomclassids)
        {
            mRoomClassIds = roomclassids;
        }

        /// <summary>The id mask of DM_ROOM that new rooms follow.</summary>
        public void SetMaskRoomId(string mask)
        {
            mMaskRoomId = mask;
        }

        /// <summary>
        /// Starts an empty surface for a floor, with the floor's picture (or none) behind it.
        /// </summary>
        public void PrepareDesignSurface(Image background)
        {
            mDesigner.Activate(typeof(UserControl));
            Control root = mHost.RootComponent;
            root.BackgroundImage = background;
            root.BackgroundImageLayout = ImageLayout.None;
            mChanged = false;
        }

        private void Save()
        {
            CancelEventArgs e = new CancelEventArgs();
            if (SaveDesign != null)
                SaveDesign(this, e);
            if (!e.Cancel)
                mChanged = false;
        }

        /// <summary>
        /// The design host of DARDesignObject: the root control of the active surface.
        /// </summary>
        public class DesignHost
        {
            private DARDesigner mDesigner;

            public DesignHost(DARDesigner designer)
            {
                mDesigner = designer;
            }

            public Control RootComponent
            {
                get { return (Control)mDesigner.DesignerHost.RootComponent; }
            }
        }
    }

    /// <summary>
    /// The navigation-pane look of the map designer's floor list and toolbox (FrmMapDesign). No
    /// file of the first commit holds it; it is the skin navigation pane view.
    /// </summary>
    public class CustomSkinNavPaneViewInfoRegistrator : SkinNavigationPaneViewInfoRegistrator
    {
    }
}
