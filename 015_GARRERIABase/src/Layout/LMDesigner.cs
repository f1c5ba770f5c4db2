/*
 * Design-time designer for a LayoutManager component. When the component is created, Initialize
 * may ask the user to bind it to the selected control and refuses a control that another
 * LayoutManager already manages. It then subscribes to the host's add/remove, serialization and
 * container-change events. Every non-Form control in the container gets its ParentChanged hooked,
 * either when it is added or when the manager itself is added, and each parent or container change
 * refreshes TypeDescriptor data. After serialization completes, the component is registered as an
 * extender provider, and Dispose unhooks the ParentChanged, add/remove and serialization handlers.
 */
namespace GARRERIA.Base.Layout
{
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.ComponentModel.Design;
    using System.ComponentModel.Design.Serialization;
    using System.Resources;
    using System.Windows.Forms;

    /// <summary>
    /// Attaches only to a LayoutManager: Initialize casts the component to that type, so any other
    /// component type fails there.
    /// </summary>
    public class LMDesigner : ComponentDesigner
    {
        // Methods
        public LMDesigner()
        {
        }

        /// <summary>
        /// A single non-Form control is hooked and the method returns; Forms and other components
        /// fall through to the check below.
        /// </summary>
        private void OnComponentAdded(object sender, ComponentEventArgs e)
        {
            if ((e.Component as Control) != null)
            {
                if ((e.Component as Form) == null)
                {
                    ((Control) e.Component).ParentChanged += new EventHandler(this.OnControlParentChanged);
                    return;
                }
            }
            // When the component being added is this designer's own LayoutManager, every non-Form
            // control already in the container is hooked at once, covering controls added before
            // these handlers were subscribed in Initialize.
            if (e.Component == Component)
            {
                IEnumerator c = ((IDesignerHost) base.GetService(typeof(IDesignerHost))).Container.Components.GetEnumerator();
                try
                {
                    while (c.MoveNext())
                    {
                        IComponent current = (IComponent) c.Current;
                        if ((current as Control) != null)
                        {
                            if ((current as Form) == null)
                            {
                                ((Control) current).ParentChanged += new EventHandler(this.OnControlParentChanged);
                            }
                        }
                    }
                }
                finally
                {
                    // Disposes the enumerator when it implements IDisposable, as a foreach loop
                    // would.
                    IDisposable disposable = c as IDisposable;
                    if (disposable != null)
                    {
                        disposable.Dispose();
                    }
                }
            }
        }

        /// <summary>
        /// Removing the handler from a control that never had it does nothing, so this needs no
        /// record of which controls were hooked.
        /// </summary>
        private void OnComponentRemoved(object sender, ComponentEventArgs e)
        {
            if ((e.Component as Control) != null)
            {
                if ((e.Component as Form) == null)
                {
                    ((Control) e.Component).ParentChanged -= new EventHandler(this.OnControlParentChanged);
                }
            }
        }

        /// <summary>
        /// Subscribed in Initialize and ReloadDesigner; registers the LayoutManager with
        /// IExtenderProviderService so that it can add properties to controls. The component must
        /// implement IExtenderProvider or the cast throws.
        /// </summary>
        private void OnSerializationComplete(object sender, EventArgs e)
        {
            ((IExtenderProviderService) base.GetService(typeof(IExtenderProviderService))).AddExtenderProvider((IExtenderProvider) this.Component);
        }

        /// <summary>
        /// Only on an explicit dispose does it unhook ParentChanged from every non-Form control and
        /// detach the add/remove and serialization handlers; each service lookup is null-checked,
        /// so a missing service just skips that step.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                IDesignerHost designerHost = (IDesignerHost) base.GetService(typeof(IDesignerHost));
                if (designerHost != null)
                {
                    IEnumerator c = designerHost.Container.Components.GetEnumerator();
                    try
                    {
                        while (c.MoveNext())
                        {
                            IComponent current = (IComponent) c.Current;
                            if ((current as Control) != null)
                            {
                                if ((current as Form) == null)
                                {
                                    ((Control) current).ParentChanged -= new EventHandler(this.OnControlParentChanged);
                                }
                            }
                        }
                    }
                    finally
                    {
                        IDisposable disposable = c as IDisposable;
                        if (disposable != null)
                        {
                            disposable.Dispose();
                        }
                    }
                }
                IComponentChangeService changeService = (IComponentChangeService) base.GetService(typeof(IComponentChangeService));
                if (changeService != null)
                {
                    changeService.ComponentAdded -= new ComponentEventHandler(this.OnComponentAdded);
                    changeService.ComponentRemoved -= new ComponentEventHandler(this.OnComponentRemoved);
                }
                IDesignerSerializationManager manager = (IDesignerSerializationManager) base.GetService(typeof(IDesignerSerializationManager));
                if (manager != null)
                {
                    manager.SerializationComplete -= new EventHandler(this.OnSerializationComplete);
                }
            }
            base.Dispose(disposing);
        }

        public override void Initialize(IComponent component)
        {
            base.Initialize(component);
            // Throws InvalidCastException if the designer is attached to anything but a
            // LayoutManager.
            LayoutManager manager = (LayoutManager) component;
            IDesignerHost host = (IDesignerHost) base.GetService(typeof(IDesignerHost));
            manager.DesignerHost = host;
            Control containerControl = null;
            // The prompt appears only for a component being added, not while the host is loading a
            // saved design.
            if (!host.Loading)
            {
                ISelectionService selectionService = (ISelectionService) base.GetService(typeof(ISelectionService));
                if (selectionService != null)
                {
                    ICollection selectedComponents = selectionService.GetSelectedComponents();
                    if (selectedComponents != null)
                    {
                        IEnumerator selectionEnumerator = selectedComponents.GetEnumerator();
                        if (selectionEnumerator != null)
                        {
                            // Only the first selected component is considered. Example: with
                            // panel1 selected when the LayoutManager is created, the user is asked
                            // whether to restrict auto-discovery to panel1.
                            if (selectionEnumerator.MoveNext())
                            {
                                IComponent selectedComponent = (IComponent) selectionEnumerator.Current;
                                if (selectedComponent != null)
                                {
                                    if ((selectedComponent as Control) != null)
                                    {
                                        Control selectedControl = (Control) selectedComponent;
                                        if ((selectedControl != null) && (manager != null))
                                        {
                                            if (MessageBox.Show(string.Concat("Restrict auto-discovery of Layout objects to ", selectedControl.Name, "?"), "Layout", MessageBoxButtons.YesNo) == DialogResult.Yes)
                                            {
                                                containerControl = selectedControl;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            IExtenderListService extenderListService = (IExtenderListService) base.GetService(typeof(IExtenderListService));
            // The duplicate check runs only when a container was accepted above.
            if ((extenderListService != null) && (containerControl != null))
            {
                IExtenderProvider[] extenderProviders = extenderListService.GetExtenderProviders();
                for (int i = 0; i < extenderProviders.Length; i += 1)
                {
                    LayoutManager otherManager = extenderProviders[i] as LayoutManager;
                    // Skips this manager itself; another LayoutManager bound to the same control
                    // voids the choice, and after the warning ContainerControl is left unset.
                    if ((otherManager != null) && !(manager == otherManager))
                    {
                        if (otherManager.ContainerControl != null)
                        {
                            if (otherManager.ContainerControl == containerControl)
                            {
                                DialogResult result = MessageBox.Show("This &Control is managed by another Layout object.",
                                    "Layout already exists!", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                containerControl = null;
                            }
                        }
                    }
                }
            }
            // ContainerControl is assigned only after the duplicate check, so a rejected control
            // never reaches the manager.
            if ((!host.Loading && (containerControl != null)))
            {
                manager.ContainerControl = containerControl;
            }
            IComponentChangeService changeService = (IComponentChangeService) base.GetService(typeof(IComponentChangeService));
            if (changeService != null)
            {
                changeService.ComponentAdded += new ComponentEventHandler(this.OnComponentAdded);
                changeService.ComponentRemoved += new ComponentEventHandler(this.OnComponentRemoved);
            }
            // Hooked after the assignment above, so that initial assignment does not run the
            // refresh handler.
            manager.ContainerControlChanged += new EventHandler(this.OnContainerControlChanged);
            IDesignerSerializationManager serializationManager = (IDesignerSerializationManager) base.GetService(typeof(IDesignerSerializationManager));
            if (serializationManager != null)
            {
                // The extender provider is registered only once serialization completes, not
                // during Initialize.
                serializationManager.SerializationComplete += new EventHandler(this.OnSerializationComplete);
            }
        }

        /// <summary>
        /// After the container changes, refreshes every non-Form control's TypeDescriptor,
        /// discarding its cached properties so the property grid queries them again, including
        /// those from extender providers.
        /// </summary>
        private void OnContainerControlChanged(object sender, EventArgs e)
        {
            IEnumerator componentEnumerator = ((IDesignerHost) base.GetService(typeof(IDesignerHost))).Container.Components.GetEnumerator();
            try
            {
                while (componentEnumerator.MoveNext())
                {
                    IComponent current = (IComponent) componentEnumerator.Current;
                    if ((current as Control) != null)
                    {
                        if ((current as Form) == null)
                        {
                            TypeDescriptor.Refresh(current as Control);
                        }
                    }
                }
            }
            finally
            {
                IDisposable disposable = componentEnumerator as IDisposable;
                if (disposable != null)
                {
                    disposable.Dispose();
                }
            }
        }

        /// <summary>
        /// Refreshes only the control that raised ParentChanged.
        /// </summary>
        public void OnControlParentChanged(object sender, EventArgs e)
        {
            TypeDescriptor.Refresh(sender as Control);
        }

        /// <summary>
        /// Reloads only when a host exists, is not already loading and a loader service is
        /// available. SerializationComplete is subscribed first, so the LayoutManager is registered
        /// as an extender provider again after the reload; the Boolean result of Reload is not
        /// used.
        /// </summary>
        private void ReloadDesigner()
        {
            IDesignerHost service = (IDesignerHost) base.GetService(typeof(IDesignerHost));
            if (service != null)
            {
                if (!service.Loading)
                {
                    IDesignerLoaderService loaderService = (IDesignerLoaderService) base.GetService(typeof(IDesignerLoaderService));
                    if (loaderService != null)
                    {
                        IDesignerSerializationManager serializationManager = (IDesignerSerializationManager) base.GetService(typeof(IDesignerSerializationManager));
                        if (serializationManager != null)
                        {
                            serializationManager.SerializationComplete += new EventHandler(this.OnSerializationComplete);
                        }
                        bool reloaded = loaderService.Reload();
                    }
                }
            }
        }
    }
}
