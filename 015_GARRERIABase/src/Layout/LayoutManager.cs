namespace GARRERIA.Base.Layout
{
    using System;
    using System.ComponentModel;
    using System.ComponentModel.Design;
    using System.Windows.Forms;

    /// <summary>
    /// Base of the layout managers: lays out the child controls of ContainerControl whenever the
    /// container lays itself out (while AutoLayout is on).
    /// </summary>
    [Designer(typeof(LMDesigner))]
    public abstract class LayoutManager : Component, IExtenderProvider
    {
        private Control containerControl;
        private bool autoLayout = true;
        private IDesignerHost designerHost;

        public event EventHandler ContainerControlChanged;

        public Control ContainerControl
        {
            get { return this.containerControl; }
            set
            {
                if (this.containerControl == value)
                    return;
                if (this.containerControl != null)
                    this.containerControl.Layout -= new LayoutEventHandler(this.OnContainerLayout);
                this.containerControl = value;
                if (this.containerControl != null)
                    this.containerControl.Layout += new LayoutEventHandler(this.OnContainerLayout);
                if (this.ContainerControlChanged != null)
                    this.ContainerControlChanged(this, EventArgs.Empty);
                this.LayoutContainer();
            }
        }

        public bool AutoLayout
        {
            get { return this.autoLayout; }
            set
            {
                this.autoLayout = value;
                if (value)
                    this.LayoutContainer();
            }
        }

        public IDesignerHost DesignerHost
        {
            get { return this.designerHost; }
            set { this.designerHost = value; }
        }

        public virtual bool CanExtend(object extendee)
        {
            return false;
        }

        private void OnContainerLayout(object sender, LayoutEventArgs e)
        {
            if (this.autoLayout)
                this.LayoutContainer();
        }

        /// <summary>Places the container's child controls.</summary>
        public abstract void LayoutContainer();
    }

    /// <summary>What a ProvideLayoutInformation handler is asked for.</summary>
    public enum LayoutInformationType
    {
        PreferredSize = 0,
        MinimumSize = 1,
        MaximumSize = 2,
    }

    /// <summary>What a changed property of a layout or appearance object affects.</summary>
    public enum PropertyChangeEffect
    {
        None = 0,
        Repaint = 1,
        Layout = 2,
    }
}
