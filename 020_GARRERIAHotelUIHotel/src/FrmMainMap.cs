/*
 * Shows the runtime room map as a maximized MDI child of the main application window, hosting a
 * single MapRuntime control. The main-object constructor hands that object to the runtime and
 * loads its layout, and LoadFloors forwards to the runtime so callers can reload floors on an open
 * form. CreateParams adds the CS_NOCLOSE class style so the window's close command is disabled.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraNavBar;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraBars.Docking;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Dar;
using GARRERIA.Base.Dar.Object;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Security;
using GARRERIA.ShareBusiness.Hotel;
using GARRERIA.HotelUI.Controls;

namespace GARRERIA.HotelUI.Hotel
{
    public class FrmMainMap : GARRERIAForm
    {
        #region Members objects
        GARRERIAMain mGarreriaMain;
        private const int CP_NOCLOSE_BUTTON = 0x200;
        #endregion

        private System.ComponentModel.IContainer components;
        private MapRuntime mapRuntime;

        public FrmMainMap()
        {
            InitializeComponent();
        }

        public FrmMainMap(GARRERIAMain ftsmain)
        {
            mGarreriaMain = ftsmain;
            // The MDI parent is set before InitializeComponent, so the form is an MDI child from
            // the start.
            MdiParent = GARRERIAMainForm.ApplicationMainWindow;
            InitializeComponent();
            // mapRuntime is created inside InitializeComponent, so Set and LoadLayout can only run
            // after it.
            mapRuntime.Set(ftsmain);
            mapRuntime.LoadLayout();
        }

        public void LoadFloors()
        {
            mapRuntime.LoadFloors();
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams myCp = base.CreateParams;
                // OR-ing keeps every class style the base already set and only adds the no-close
                // bit.
                myCp.ClassStyle = myCp.ClassStyle | CP_NOCLOSE_BUTTON;
                return myCp;
            }
        }

        #region Windows Form Designer generated code
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMainMap));
            this.mapRuntime = new GARRERIA.HotelUI.Controls.MapRuntime();
            this.SuspendLayout();
            // 
            // mapRuntime
            // 
            this.mapRuntime.AllowDrop = true;
            resources.ApplyResources(this.mapRuntime, "mapRuntime");
            this.mapRuntime.Name = "mapRuntime";
            // 
            // FrmMainMap
            // 
            this.AllowDrop = true;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.mapRuntime);
            this.Name = "FrmMainMap";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.ResumeLayout(false);

        }
        #endregion
    }
}
