/*
 * Hosts a runtime forms designer. Activate builds a DARDesignSurface inside a host control and
 * forwards the surface's selection, component-change, key and mouse notifications to this
 * component's own events. DeActivate unhooks all of that and disposes the surface, so another
 * Activate can replace it. Property setters keep grid, snap, snap-line and smart-tag settings in
 * fields and push them to the live surface unless ISupportInitialize initialization is running.
 * Save walks the root component's properties through TypeDescriptor into Components, Control and
 * Configuration elements. Load reads that XML back using string converters, nested elements or
 * base64 BinaryFormatter data, and it only needs an active surface when the loaded values should
 * go onto the existing root.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing.Design;
using System.Drawing;
using System.Xml;
using System.IO;
using System.Globalization;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.Serialization.Formatters.Binary;
using System.Reflection;
using App.Input;

namespace GARRERIA.Base.Dar
{
	/// <summary>
	/// Component that owns at most one design surface at a time, held in PDesignSurface. It
	/// supports ISupportInitialize so that designer-generated code can set several properties
	/// without each setter reapplying the surface settings.
	/// </summary>
	public class DARDesigner : Component, ISupportInitialize
	{
		#region Private Data

		/// <summary>
		/// Set between BeginInit and EndInit. While it is true, the setters only store their values
		/// and skip ApplySurfaceSettings and the toolbox service swap.
		/// </summary>
		protected bool Initializing = false;
		protected bool PActive = false;
		/// <summary>
		/// Control that receives the surface view, docked to fill it. Activate throws if it is
		/// null, and DeActivate reads its Controls collection.
		/// </summary>
		protected Control PDesignAreaContainer = null;
		/// <summary>
		/// Null whenever no surface is active. Most members check it before use, but Save and
		/// DesignerHost dereference it directly and so need Activate first.
		/// </summary>
		protected DARDesignSurface PDesignSurface = null;
		/// <summary>
		/// Grid size in pixels. The 8 by 8 value is the default that ShouldSerializeGridSize and
		/// ResetGridSize compare against.
		/// </summary>
		protected Size PGridSize = new Size(8, 8);
		protected DARPropertyObject PPropertyObject = null;
		protected bool PShowGrid = false;
		protected bool PSnapToGrid = false;
		protected IToolboxService PToolBox = null;
		protected bool PUseSmartTags = true;
		protected bool PUseSnapLines = true;
		/// <summary>
		/// Most recent Control passed to SerializeObject. It stays set while that control's
		/// non-Control property values are serialized, so the SerializeProperty event can report
		/// which control a nested value belongs to.
		/// </summary>
		private Control serializingControl = null;
		/// <summary>
		/// Application-wide message filter for the active surface. It is added in Activate and
		/// removed in DeActivate, and it is null when no surface is active.
		/// </summary>
		private DesignSurfaceMessageFilter messageFilter = null;
		/// <summary>
		/// One hook per control whose mouse messages are forwarded: the root control plus each
		/// control added directly to it. The hooks are released and the list is cleared in
		/// DeActivate.
		/// </summary>
		private List<ControlMessageHook> messageHooks = new List<ControlMessageHook>();
		private IContainer components;

		#endregion Private Data

		#region Constructors and Destructor

		public DARDesigner() :
			base()
		{
			PActive = false;
			PGridSize = new Size(8, 8);
			PUseSnapLines = true;
			PUseSmartTags = true;
			messageHooks = new List<ControlMessageHook>();
			InitializeComponent();
		}

		/// <summary>
		/// Adds itself to the given container, so the container disposes it along with its other
		/// components. A null container throws at the Add call.
		/// </summary>
		public DARDesigner(IContainer container) :
			base()
		{
			PActive = false;
			PGridSize = new Size(8, 8);
			PUseSnapLines = true;
			PUseSmartTags = true;
			messageHooks = new List<ControlMessageHook>();
			container.Add(this);
			InitializeComponent();
		}

		#endregion Constructors and Destructor

		#region Events

		[Category("Designer"), Description("Occurs when a new Component has been added to the DesignSurface.")]
		public event ComponentEventHandler ComponentAdded = null;

		[Category("Designer"), Description("Occurs when a new Component is about to be added to the DesignSurface.")]
		public event ComponentEventHandler ComponentAdding = null;

		[Category("Designer"), Description("Occurs when a Component has been changed.")]
		public event ComponentChangedEventHandler ComponentChanged = null;

		[Category("Designer"), Description("Occurs when a Component is about to be changing.")]
		public event ComponentChangingEventHandler ComponentChanging = null;

		[Category("Designer"), Description("Occurs when a Component is removed from the DesignSurface.")]
		public event ComponentEventHandler ComponentRemoved = null;

		[Category("Designer"), Description("Occurs when a Component is about to be removed from the DesignSurface.")]
		public event ComponentEventHandler ComponentRemoving = null;

		[Category("Designer"), Description("Occurs when a Component name is changed.")]
		public event ComponentRenameEventHandler ComponentRename = null;

		[Category("Designer"), Description("Occurs when a key is down on DesignSurface.")]
		public event KeyEventHandler KeyDown = null;

		[Category("Designer"), Description("Occurs when a key is up on DesignSurface.")]
		public event KeyEventHandler KeyUp = null;

		[Category("Designer"), Description("Occurs when a Mouse button double clicked on DesignSurface.")]
		public event MouseEventHandler MouseDoubleClick = null;

		[Category("Designer"), Description("Occurs when a Mouse button is Down on DesignSurface.")]
		public event MouseEventHandler MouseDown = null;

		[Category("Designer"), Description("Occurs when mouse enters to the DesignSurface.")]
		public event EventHandler MouseEnter = null;

		[Category("Designer"), Description("Occurs when mouse leaves from the DesignSurface.")]
		public event EventHandler MouseLeave = null;

		[Category("Designer"), Description("Occurs when a Mouse moves on DesignSurface.")]
		public event MouseEventHandler MouseMove = null;

		[Category("Designer"), Description("Occurs when a Mouse button is Up on DesignSurface.")]
		public event MouseEventHandler MouseUp = null;

		[Category("Designer"), Description("Occurs when the Selected components on DesignSurface has changed.")]
		public event EventHandler SelectionChanged = null;

		[Category("Designer"), Description("Occurs when the Selected components on DesignSurface is about to change.")]
		public event EventHandler SelectionChanging = null;

		/// <summary>
		/// Raised once for each property SerializeObject is about to write; a handler can clear the
		/// Serialize flag on the event arguments to leave that property out of the XML.
		/// </summary>
		[Category("Designer"), Description("Occurs when a property is being serialized where you can decide it should or not.")]
		public event SerializePropertyEventHandler SerializeProperty = null;

		#endregion Events

		#region Public Methods

		/// <summary>
		/// Replaces any current surface with a new one whose root component has the given type, and
		/// returns that root component. The order matters: the container is checked first, the old
		/// surface is torn down, the defaults are set before construction, and the undo engine is
		/// only enabled after the hooks and the property object are set up.
		/// </summary>
		public IComponent Activate(Type rootComponentType)
		{
			if (PDesignAreaContainer == null)
				throw new NullReferenceException("DesignAreaContainer Property must be set to a valid container!");

			// Tears down the previous surface first, so two surfaces never share the container or
			// the message filter.
			DeActivate();

			// Static defaults are set before the surface is built; ApplySurfaceSettings then
			// pushes the same values to the new instance.
			DARDesignSurface.DefaultGridSize = PGridSize;
			DARDesignSurface.DefaultShowGrid = PShowGrid;
			DARDesignSurface.DefaultSnapToGrid = PSnapToGrid;
			DARDesignSurface.DefaultUseSmartTags = PUseSmartTags;
			DARDesignSurface.DefaultUseSnapLines = PUseSnapLines;

			PDesignSurface = new DARDesignSurface(rootComponentType, PToolBox);

			Control designSurfaceControl = PDesignSurface.View as Control;
			PDesignAreaContainer.Controls.Add(designSurfaceControl);
			designSurfaceControl.Dock = DockStyle.Fill;
			if (PToolBox != null)
			{
				// A DARToolBox also needs the view control itself, not just the service
				// registration.
				if (PToolBox as DARToolBox != null)
					(PToolBox as DARToolBox).DesignSurfaceControl = designSurfaceControl;
			}

			ApplySurfaceSettings();

			PDesignSurface.DSelectionService.SelectionChanging += new EventHandler(SelectionService_SelectionChanging);
			PDesignSurface.DSelectionService.SelectionChanged += new EventHandler(SelectionService_SelectionChanged);

			PDesignSurface.DComponentChangeService.ComponentAdded += new ComponentEventHandler(ChangeService_ComponentAdded);
			PDesignSurface.DComponentChangeService.ComponentAdding += new ComponentEventHandler(ChangeService_ComponentAdding);
			PDesignSurface.DComponentChangeService.ComponentChanged += new ComponentChangedEventHandler(ChangeService_ComponentChanged);
			PDesignSurface.DComponentChangeService.ComponentChanging += new ComponentChangingEventHandler(ChangeService_ComponentChanging);
			PDesignSurface.DComponentChangeService.ComponentRemoved += new ComponentEventHandler(ChangeService_ComponentRemoved);
			PDesignSurface.DComponentChangeService.ComponentRemoving += new ComponentEventHandler(ChangeService_ComponentRemoving);
			PDesignSurface.DComponentChangeService.ComponentRename += new ComponentRenameEventHandler(ChangeService_ComponentRename);

			// Child-control add and remove events keep messageHooks in step with the controls
			// placed on the root while designing.
			if (PDesignSurface.DHost.RootComponent as Control != null)
			{
				(PDesignSurface.DHost.RootComponent as Control).ControlAdded += new ControlEventHandler(RootControl_ControlAdded);
				(PDesignSurface.DHost.RootComponent as Control).ControlRemoved += new ControlEventHandler(RootControl_ControlRemoved);
			}

			// Shows the root component's properties as soon as the surface opens, before any
			// selection event fires.
			if (PPropertyObject != null)
				PPropertyObject.SelectedObjects = (new object[] { PDesignSurface.DHost.RootComponent });

			PDesignSurface.DUndoEngine.Enabled = true;

			// Control.ControlAdded only fires for direct children, so only the root and its
			// immediate children get mouse hooks; deeper controls are not hooked.
			if (PDesignSurface.DHost.RootComponent as Control != null)
			{
				ControlMessageHook mouseHook = new ControlMessageHook(PDesignSurface.DHost.RootComponent as Control);
				mouseHook.MouseDoubleClick += new MouseEventHandler(Hook_MouseDoubleClick);
				mouseHook.MouseDown += new MouseEventHandler(Hook_MouseDown);
				mouseHook.MouseMove += new MouseEventHandler(Hook_MouseMove);
				mouseHook.MouseUp += new MouseEventHandler(Hook_MouseUp);
				mouseHook.RegisteredMessage += new EventHandler(Hook_MouseEnter);
				mouseHook.MouseHover += new EventHandler(Hook_MouseLeave);

				messageHooks.Add(mouseHook);
			}

			designSurfaceControl.KeyDown += new KeyEventHandler(SurfaceControl_KeyDown);
			designSurfaceControl.KeyUp += new KeyEventHandler(SurfaceControl_KeyUp);

			messageFilter = new DesignSurfaceMessageFilter(PDesignSurface);
			// Registered application-wide, so it sees messages for the whole message loop until
			// DeActivate removes it.
			Application.AddMessageFilter((IMessageFilter)messageFilter);

			return PDesignSurface.DHost.RootComponent;
		}

		public void BeginInit()
		{
			Initializing = true;
		}

		/// <summary>
		/// Does nothing when no surface is active, so it is safe to call twice. Every -= builds a
		/// new delegate; the removal still works because C# delegates compare equal when they have
		/// the same target and method.
		/// </summary>
		public void DeActivate()
		{
			if (PDesignSurface != null)
			{
				Control designSurfaceControl = PDesignSurface.View as Control;
				if (PDesignAreaContainer.Controls.Contains(designSurfaceControl))
					PDesignAreaContainer.Controls.Remove(designSurfaceControl);

				PDesignSurface.DSelectionService.SelectionChanging -= new EventHandler(SelectionService_SelectionChanging);
				PDesignSurface.DSelectionService.SelectionChanged -= new EventHandler(SelectionService_SelectionChanged);

				PDesignSurface.DComponentChangeService.ComponentAdded -= new ComponentEventHandler(ChangeService_ComponentAdded);
				PDesignSurface.DComponentChangeService.ComponentAdding -= new ComponentEventHandler(ChangeService_ComponentAdding);
				PDesignSurface.DComponentChangeService.ComponentChanged -= new ComponentChangedEventHandler(ChangeService_ComponentChanged);
				PDesignSurface.DComponentChangeService.ComponentChanging -= new ComponentChangingEventHandler(ChangeService_ComponentChanging);
				PDesignSurface.DComponentChangeService.ComponentRemoved -= new ComponentEventHandler(ChangeService_ComponentRemoved);
				PDesignSurface.DComponentChangeService.ComponentRemoving -= new ComponentEventHandler(ChangeService_ComponentRemoving);
				PDesignSurface.DComponentChangeService.ComponentRename -= new ComponentRenameEventHandler(ChangeService_ComponentRename);

				if (PDesignSurface.DHost.RootComponent as Control != null)
				{
					(PDesignSurface.DHost.RootComponent as Control).ControlAdded -= new ControlEventHandler(RootControl_ControlAdded);
					(PDesignSurface.DHost.RootComponent as Control).ControlRemoved -= new ControlEventHandler(RootControl_ControlRemoved);
				}

				// Each hook releases its handle after its handlers are removed, so no forwarded
				// mouse event arrives after teardown.
				foreach (ControlMessageHook mouseHook in messageHooks)
				{
					mouseHook.MouseDoubleClick -= new MouseEventHandler(Hook_MouseDoubleClick);
					mouseHook.MouseDown -= new MouseEventHandler(Hook_MouseDown);
					mouseHook.MouseMove -= new MouseEventHandler(Hook_MouseMove);
					mouseHook.MouseUp -= new MouseEventHandler(Hook_MouseUp);
					mouseHook.RegisteredMessage -= new EventHandler(Hook_MouseEnter);
					mouseHook.MouseHover -= new EventHandler(Hook_MouseLeave);

					mouseHook.ReleaseHandle();
				}
				messageHooks.Clear();

				(PDesignSurface.View as Control).KeyDown -= new KeyEventHandler(SurfaceControl_KeyDown);
				(PDesignSurface.View as Control).KeyUp -= new KeyEventHandler(SurfaceControl_KeyUp);

				if (messageFilter != null)
				{
					Application.RemoveMessageFilter((IMessageFilter)messageFilter);
					messageFilter = null;
				}

				// The toolbox service is removed before the surface is disposed; the toolbox
				// object is owned by the caller and is reused on the next Activate.
				PDesignSurface.DHost.RemoveService(typeof(IToolboxService));
				PDesignSurface.Dispose();
				PDesignSurface = null;
			}
		}

		/// <summary>
		/// Undo and Redo are matched by command ID alone and go to the undo engine; every other
		/// command goes to the surface's menu command service. Without an active surface the call
		/// does nothing.
		/// </summary>
		public void InvokeMenuCommand(CommandID command)
		{
			if (PDesignSurface != null)
			{
				if (command.ID == StandardCommands.Undo.ID)
				{
					if (UndoEngine != null)
						UndoEngine.Undo();
				}
				else if (command.ID == StandardCommands.Redo.ID)
				{
					if (UndoEngine != null)
						UndoEngine.Redo();
				}
				else
				{
					IMenuCommandService menuCommandService = PDesignSurface.DMenuService;
					if (menuCommandService != null)
						menuCommandService.GlobalInvoke(command);
				}
			}
		}

		/// <summary>
		/// Every Load overload parses the XML and delegates to LoadDocument. Any exception,
		/// including an unreadable file or a failing type lookup, makes it return null instead of
		/// throwing.
		/// </summary>
		public IComponent Load(Stream stream)
		{
			try
			{
				XmlDocument xmlDoc = new XmlDocument();
				xmlDoc.Load(stream);
				return LoadDocument(xmlDoc);
			}
			catch
			{
				return null;
			}
		}

		public IComponent Load(TextReader textReader)
		{
			try
			{
				XmlDocument xmlDoc = new XmlDocument();
				xmlDoc.Load(textReader);
				return LoadDocument(xmlDoc);
			}
			catch
			{
				return null;
			}
		}

		public IComponent Load(String fileName)
		{
			try
			{
				XmlDocument xmlDoc = new XmlDocument();
				xmlDoc.Load(fileName);
				return LoadDocument(xmlDoc);
			}
			catch
			{
				return null;
			}
		}

		public IComponent Load(XmlReader xmlReader)
		{
			try
			{
				XmlDocument xmlDoc = new XmlDocument();
				xmlDoc.Load(xmlReader);
				return LoadDocument(xmlDoc);
			}
			catch
			{
				return null;
			}
		}

		/// <summary>
		/// Picked up by name through the standard ShouldSerialize convention. For example, 8 by 8
		/// returns false and GridSize is left out of the designer code, while 10 by 8 returns true.
		/// </summary>
		public bool ShouldSerializeGridSize()
		{
			return (PGridSize.Width != 8) || (PGridSize.Height != 8);
		}

		protected virtual void OnFinishingInitialization()
		{
		}

		/// <summary>
		/// Goes through the GridSize setter rather than the field, so an active surface is updated
		/// too, unless initialization is running.
		/// </summary>
		public void ResetGridSize()
		{
			GridSize = new Size(8, 8);
		}

		/// <summary>
		/// Each Save overload builds a fresh document from the live root component and writes it to
		/// the target. It needs an active surface, because PDesignSurface is used without a null
		/// check.
		/// </summary>
		public void Save(Stream stream)
		{
			XmlDocument xmlDoc = new XmlDocument();
			SerializeDocument(PDesignSurface.DHost.RootComponent, xmlDoc, true);
			xmlDoc.Save(stream);
		}

		public void Save(TextWriter textWriter)
		{
			XmlDocument xmlDoc = new XmlDocument();
			SerializeDocument(PDesignSurface.DHost.RootComponent, xmlDoc, true);
			xmlDoc.Save(textWriter);
		}

		public void Save(String fileName)
		{
			XmlDocument xmlDoc = new XmlDocument();
			SerializeDocument(PDesignSurface.DHost.RootComponent, xmlDoc, true);
			xmlDoc.Save(fileName);
		}

		public void Save(XmlWriter xmlWriter)
		{
			XmlDocument xmlDoc = new XmlDocument();
			SerializeDocument(PDesignSurface.DHost.RootComponent, xmlDoc, true);
			xmlDoc.Save(xmlWriter);
		}

		/// <summary>
		/// The hook runs while Initializing is still true. EndInit does not call
		/// ApplySurfaceSettings, so values set during initialization reach a surface at its next
		/// Activate or through a later setter.
		/// </summary>
		public void EndInit()
		{
			OnFinishingInitialization();
			Initializing = false;
		}

		#endregion Public Methods

		#region Public Properties

		[Category("Designer"), Description("Indicates the Container control where the design area should be shown."), DefaultValue(null)]
		public Control DesignAreaContainer
		{
			get
			{
				return PDesignAreaContainer;
			}
			set
			{
				PDesignAreaContainer = value;
			}
		}

		/// <summary>
		/// Only valid while a surface is active; it dereferences PDesignSurface without checking
		/// it.
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public IDesignerHost DesignerHost
		{
			get
			{
				return PDesignSurface.DHost;
			}
		}

		[Category("Designer"), Description("Indicates the size of the grid shown in DesignSurface.")]
		public Size GridSize
		{
			get
			{
				return PGridSize;
			}
			set
			{
				PGridSize = value;

				if (!Initializing)
					ApplySurfaceSettings();
			}
		}

		[Category("Designer"), Description("Indicates the PropertyGrid control to show the selected component properties."), DefaultValue(null)]
		public DARPropertyObject PropertyObject
		{
			get
			{
				return PPropertyObject;
			}
			set
			{
				PPropertyObject = value;
			}
		}

		[Category("Designer"), Description("Gets the Selection associated with the active DesignSurface which you can adjust selections."), Browsable(false)]
		public ISelectionService SelectionService
		{
			get
			{
				if (PDesignSurface != null)
					return PDesignSurface.DSelectionService;
				return null;
			}
		}

		[Category("Designer"), Description("Indicates whether a grid should be shown in DesignSurface."), DefaultValue(false)]
		public bool ShowGrid
		{
			get
			{
				return PShowGrid;
			}
			set
			{
				PShowGrid = value;

				if (!Initializing)
					ApplySurfaceSettings();
			}
		}

		[Category("Designer"), Description("Indicates whether controls in DesignSurface should snap to grid."), DefaultValue(false)]
		public bool SnapToGrid
		{
			get
			{
				return PSnapToGrid;
			}
			set
			{
				PSnapToGrid = value;

				if (!Initializing)
					ApplySurfaceSettings();
			}
		}

		[Category("Designer"), Description("Indicates the Toolbox control where the components will be picked from."), DefaultValue(null)]
		public IToolboxService ToolBox
		{
			get
			{
				return PToolBox;
			}
			// On a live surface, the old toolbox service is removed before the new one is added,
			// so the add does not collide with the existing registration.
			set
			{
				PToolBox = value;

				if (!Initializing)
				{
					if (PDesignSurface != null)
					{
						PDesignSurface.DHost.RemoveService(typeof(IToolboxService));
						PDesignSurface.DHost.AddService(typeof(IToolboxService), PToolBox);
					}
				}
			}
		}

		[Category("Designer"), Description("Gets the UndoEngine associated with the active DesignSurface for Undo/Redo operations."), Browsable(false)]
		public DARUndoEngine UndoEngine
		{
			get
			{
				if (PDesignSurface != null)
					return PDesignSurface.DUndoEngine;
				return null;
			}
		}

		[Category("Designer"), Description("Indicates whether SmartTags should be used in DesignSurface."), DefaultValue(true)]
		public bool UseSmartTags
		{
			get
			{
				return PUseSmartTags;
			}
			set
			{
				PUseSmartTags = value;

				if (!Initializing)
					ApplySurfaceSettings();
			}
		}

		[Category("Designer"), Description("Indicates whether SnapLines should be used in DesignSurface."), DefaultValue(true)]
		public bool UseSnapLines
		{
			get
			{
				return PUseSnapLines;
			}
			set
			{
				PUseSnapLines = value;

				if (!Initializing)
					ApplySurfaceSettings();
			}
		}

		#endregion Public Properties

		#region Protected Methods

		/// <summary>
		/// Disposes only the container created in InitializeComponent; any active surface is left
		/// as it is.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				components.Dispose();
			base.Dispose(disposing);
		}

		#endregion Protected Methods

		#region Private Methods

		private void InitializeComponent()
		{
			components = new Container();
		}

		private void ChangeService_ComponentAdded(object sender, ComponentEventArgs e)
		{
			if (ComponentAdded != null)
				ComponentAdded(sender, e);
		}

		private void ChangeService_ComponentAdding(object sender, ComponentEventArgs e)
		{
			if (ComponentAdding != null)
				ComponentAdding(sender, e);
		}

		private void ChangeService_ComponentChanged(object sender, ComponentChangedEventArgs e)
		{
			if (ComponentChanged != null)
				ComponentChanged(sender, e);
		}

		private void ChangeService_ComponentChanging(object sender, ComponentChangingEventArgs e)
		{
			if (ComponentChanging != null)
				ComponentChanging(sender, e);
		}

		private void ChangeService_ComponentRemoved(object sender, ComponentEventArgs e)
		{
			if (ComponentRemoved != null)
				ComponentRemoved(sender, e);
		}

		private void ChangeService_ComponentRemoving(object sender, ComponentEventArgs e)
		{
			if (ComponentRemoving != null)
				ComponentRemoving(sender, e);
		}

		private void ChangeService_ComponentRename(object sender, ComponentRenameEventArgs e)
		{
			if (ComponentRename != null)
				ComponentRename(sender, e);
		}

		/// <summary>
		/// Loads the properties into the existing root component when a surface is active.
		/// Otherwise it creates a new instance of the type named on the first Control element. In
		/// both cases the component is bracketed with ISupportInitialize calls when it supports
		/// them. Returns null when the document has no Components element in the expected place.
		/// </summary>
		private IComponent LoadDocument(XmlDocument xmlDoc)
		{
			IComponent component = null;
			// Undo recording is turned off while the loaded values are applied, so the load itself
			// does not show up as undo steps.
			if (PDesignSurface != null)
				PDesignSurface.DUndoEngine.Enabled = false;

			if (xmlDoc.HasChildNodes)
			{
				// ChildNodes[1] expects the XML declaration at index 0 and the Components element
				// next, which is the layout SerializeDocument writes. A document without the
				// declaration fails this check, or throws when it has a single child node.
				if (xmlDoc.ChildNodes[1].Name == "Components")
				{
					if (PDesignSurface != null)
					{
						IComponent rootComponent = PDesignSurface.DHost.RootComponent;
						if (rootComponent is ISupportInitialize)
							((ISupportInitialize)rootComponent).BeginInit();
						LoadProperties(rootComponent, (XmlElement)xmlDoc.ChildNodes[1].FirstChild);
						if (rootComponent is ISupportInitialize)
							((ISupportInitialize)rootComponent).EndInit();
						component = rootComponent;
					}
					else
					{
						// Type.GetType resolves the assembly-qualified name that SerializeObject
						// stored in the Type attribute.
						component = (IComponent)Activator.CreateInstance(Type.GetType(xmlDoc.ChildNodes[1].FirstChild.Attributes["Type"].Value));
						if (component is ISupportInitialize)
							((ISupportInitialize)component).BeginInit();
						LoadProperties(component, (XmlElement)xmlDoc.ChildNodes[1].FirstChild);
						if (component is ISupportInitialize)
							((ISupportInitialize)component).EndInit();
					}
				}
			}

			if (PDesignSurface != null)
				PDesignSurface.DUndoEngine.Enabled = true;
			return component;
		}

		/// <summary>
		/// Walks the Configuration children of one Control element in document order and applies
		/// each one whose Name matches a property of the target. Unknown names are skipped. A Name
		/// attribute that is missing throws, and so does a non-element sibling such as a comment,
		/// because of the cast.
		/// </summary>
		private void LoadProperties(object sender, XmlElement xmlEle)
		{
			// A fixed en-US culture is used by both save and load, so numbers and sizes written on
			// one machine parse the same way on another.
			CultureInfo culture = new CultureInfo("en-US", true);
			if (xmlEle.HasChildNodes)
			{
				XmlElement valueXmlElement = (XmlElement)xmlEle.FirstChild;
				while (valueXmlElement != null)
				{
					PropertyDescriptor prop = TypeDescriptor.GetProperties(sender)[valueXmlElement.Attributes["Name"].Value];
					if (prop != null)
						LoadProperty(sender, culture, prop, valueXmlElement);
					valueXmlElement = (XmlElement)valueXmlElement.NextSibling;
				}
			}
		}

		/// <summary>
		/// Mirrors CreatePropertyElement case by case: hidden properties are ignored, Content lists
		/// are rebuilt from their child elements, string-convertible values are parsed, nested
		/// objects are loaded recursively, and anything else is decoded from base64 BinaryFormatter
		/// data.
		/// </summary>
		private void LoadProperty(object sender, CultureInfo culture, PropertyDescriptor prop, XmlElement XmlEle)
		{
			// AttributeCollection's indexer returns the attribute's default instance when a
			// property has none, so such properties are treated as Visible.
			DesignerSerializationVisibility visibility = ((DesignerSerializationVisibilityAttribute)prop.Attributes[typeof(DesignerSerializationVisibilityAttribute)]).Visibility;

			if (visibility == DesignerSerializationVisibility.Hidden)
				return;

			if (visibility == DesignerSerializationVisibility.Content)
			{
				if (!XmlEle.HasChildNodes)
					return;

				object propertyValue = prop.GetValue(sender);

				if (propertyValue is IList)
				{
					// Other lists are emptied so the loaded items replace them. A
					// ControlCollection is not emptied, so its existing child controls stay and
					// the loaded ones are appended after them.
					if (propertyValue is Control.ControlCollection == false)
						((IList)propertyValue).Clear();

					foreach (XmlElement eachXmlEle in XmlEle.ChildNodes)
					{
						// Value elements hold string-convertible list items; they are rebuilt with
						// the converter of the type stored in their Type attribute.
						if (eachXmlEle.Name == "Value")
						{
							((IList)propertyValue).Add(TypeDescriptor.GetConverter(Type.GetType(eachXmlEle.Attributes["Type"].Value)).ConvertFromString(null, culture, (eachXmlEle.Attributes["Value"]).Value));
						}
						else
						{
							object newComponent = null;

							// Creating the item through the designer host sites it on the surface,
							// named from an ID child element when one is present. If that fails, a
							// plain Activator instance is tried instead. An item that neither
							// route can create is silently dropped.
							if (PDesignSurface != null)
							{
								try
								{
									if (eachXmlEle.SelectSingleNode("ID") != null)
										newComponent = PDesignSurface.DHost.CreateComponent(Type.GetType(eachXmlEle.Attributes["Type"].Value), eachXmlEle.SelectSingleNode("ID").Attributes["Value"].Value);
									else
										newComponent = PDesignSurface.DHost.CreateComponent(Type.GetType(eachXmlEle.Attributes["Type"].Value));
								}
								catch
								{
									newComponent = null;
								}
							}

							if (newComponent == null)
							{
								try
								{
									newComponent = Activator.CreateInstance(Type.GetType(eachXmlEle.Attributes["Type"].Value));
								}
								catch
								{
									newComponent = null;
								}
							}

							if (newComponent != null)
							{
								// The item's own properties are loaded before it is added to the
								// list.
								LoadProperties(newComponent, eachXmlEle);
								((IList)propertyValue).Add(newComponent);
							}
						}
					}
					// List-valued Content properties end here. Non-list Content properties fall
					// through to the checks below.
					return;
				}
			}

			if (prop.Converter.CanConvertFrom(typeof(String)))
			{
				// An empty or "(null)" Value resets the property to its default rather than
				// setting it to null; for example, Text="" goes through ResetValue.
				if (XmlEle.Attributes["Value"].Value.Trim() == "" || XmlEle.Attributes["Value"].Value.Trim() == "(null)")
				{
					prop.ResetValue(sender);
				}
				else
				{
					prop.SetValue(sender, prop.Converter.ConvertFromString(null, culture, XmlEle.Attributes["Value"].Value));
				}
				return;
			}

			// Only types that expose public properties and either have Content visibility or have
			// child elements are loaded as nested Control elements. Image values are excluded
			// here, matching the save side, and go to the binary branch.
			if (prop.PropertyType.GetProperties().Length != 0)
			{
				if (prop.SerializationVisibility == DesignerSerializationVisibility.Content || XmlEle.ChildNodes.Count > 0)
				{
					if (!prop.PropertyType.Equals(typeof(Image)))
					{
						LoadProperties(prop.GetValue(sender), (XmlElement)XmlEle.FirstChild);
						return;
					}
				}
			}

			// In the binary branch "(null)" sets null, an empty string leaves the value unchanged,
			// and anything else is base64 BinaryFormatter data written by CreatePropertyElement.
			if (XmlEle.Attributes["Value"].Value == "(null)")
			{
				prop.SetValue(sender, null);
			}
			else if (XmlEle.Attributes["Value"].Value != "")
			{
				MemoryStream ms = new MemoryStream(Convert.FromBase64String(XmlEle.Attributes["Value"].Value));
				BinaryFormatter bf = new BinaryFormatter();
				prop.SetValue(sender, bf.Deserialize(ms));
			}
		}

		/// <summary>
		/// Each control added directly to the root gets its own hook, wired the same way as the
		/// root's hook in Activate.
		/// </summary>
		private void RootControl_ControlAdded(object sender, ControlEventArgs e)
		{
			ControlMessageHook mouseHook = new ControlMessageHook(e.Control);
			mouseHook.MouseDoubleClick += new MouseEventHandler(Hook_MouseDoubleClick);
			mouseHook.MouseDown += new MouseEventHandler(Hook_MouseDown);
			mouseHook.MouseMove += new MouseEventHandler(Hook_MouseMove);
			mouseHook.MouseUp += new MouseEventHandler(Hook_MouseUp);
			mouseHook.RegisteredMessage += new EventHandler(Hook_MouseEnter);
			mouseHook.MouseHover += new EventHandler(Hook_MouseLeave);

			messageHooks.Add(mouseHook);
		}

		/// <summary>
		/// Finds the first hook whose target is the removed control, unhooks it and releases it.
		/// </summary>
		private void RootControl_ControlRemoved(object sender, ControlEventArgs e)
		{
			foreach (ControlMessageHook mouseHook in messageHooks)
			{
				if (e.Control == mouseHook.TargetControl)
				{
					mouseHook.MouseDoubleClick -= new MouseEventHandler(Hook_MouseDoubleClick);
					mouseHook.MouseDown -= new MouseEventHandler(Hook_MouseDown);
					mouseHook.MouseMove -= new MouseEventHandler(Hook_MouseMove);
					mouseHook.MouseUp -= new MouseEventHandler(Hook_MouseUp);
					mouseHook.RegisteredMessage -= new EventHandler(Hook_MouseEnter);
					mouseHook.MouseHover -= new EventHandler(Hook_MouseLeave);

					mouseHook.ReleaseHandle();
					bool retValue = messageHooks.Remove(mouseHook);
					// The break must follow the Remove call, because continuing a foreach over a
					// list that has just been modified throws.
					break;
				}
			}
		}

		private void Hook_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			if (MouseDoubleClick != null)
				MouseDoubleClick(sender, e);
		}

		private void Hook_MouseDown(object sender, MouseEventArgs e)
		{
			if (MouseDown != null)
				MouseDown(sender, e);
		}

		private void Hook_MouseEnter(object sender, EventArgs e)
		{
			if (MouseEnter != null)
				MouseEnter(sender, e);
		}

		private void Hook_MouseLeave(object sender, EventArgs e)
		{
			if (MouseLeave != null)
				MouseLeave(sender, e);
		}

		private void Hook_MouseMove(object sender, MouseEventArgs e)
		{
			if (MouseMove != null)
				MouseMove(sender, e);
		}

		private void Hook_MouseUp(object sender, MouseEventArgs e)
		{
			if (MouseUp != null)
				MouseUp(sender, e);
		}

		/// <summary>
		/// Key events are re-raised with this designer as the sender, while the mouse events keep
		/// the hook as their sender.
		/// </summary>
		private void SurfaceControl_KeyDown(object sender, KeyEventArgs e)
		{
			if (KeyDown != null)
				KeyDown(this, e);
		}

		private void SurfaceControl_KeyUp(object sender, KeyEventArgs e)
		{
			if (KeyUp != null)
				KeyUp(this, e);
		}

		/// <summary>
		/// Copies the current selection into an array sized by SelectionCount, so the property
		/// object shows exactly the selected components (several at once for a multi-selection).
		/// The SelectionChanged event is raised after that.
		/// </summary>
		private void SelectionService_SelectionChanged(object sender, EventArgs e)
		{
			if ((PPropertyObject != null))
			{
				object[] objArray1 = new object[this.PDesignSurface.DSelectionService.SelectionCount];
				this.PDesignSurface.DSelectionService.GetSelectedComponents().CopyTo(objArray1, 0);
				this.PPropertyObject.SelectedObjects = objArray1;
			}
			if ((SelectionChanged != null))
			{
				this.SelectionChanged(sender, e);
			}
		}

		private void SelectionService_SelectionChanging(object sender, EventArgs e)
		{
			if ((SelectionChanging != null))
			{
				this.SelectionChanging(sender, e);
			}
		}

		/// <summary>
		/// Writes one Control element that carries the value's assembly-qualified type name, with a
		/// child element for each property that passes the filters. A property that throws while
		/// being read or written is skipped, so one bad property does not stop the save.
		/// </summary>
		private XmlElement SerializeObject(object value, XmlDocument xmlDoc, bool bInherited, CultureInfo culture)
		{
			if (value as Control != null)
				serializingControl = value as Control;
			XmlElement retEle = xmlDoc.CreateElement("Control");
			XmlAttribute xmlAttr = xmlDoc.CreateAttribute("Type");
			xmlAttr.Value = value.GetType().AssemblyQualifiedName;
			xmlAttr = retEle.Attributes.Append(xmlAttr);

			foreach (PropertyDescriptor prop in TypeDescriptor.GetProperties(value))
			{
				bool bShouldSerailize = true;
				// A property whose ShouldSerializeValue is false is still written when its type
				// has an interface named "Collection". The second argument of Type.GetInterface is
				// its ignore-case flag, so bInherited here controls case-insensitive matching of
				// that name.
				if (prop.ShouldSerializeValue(value) == false && prop.PropertyType.GetInterface("Collection", bInherited) == null)
					bShouldSerailize = false;

				if (bShouldSerailize)
				{
					try
					{
						DARSerializePropertyEventArgs e = new DARSerializePropertyEventArgs(prop.GetValue(value), prop, serializingControl);
						if (SerializeProperty != null)
							SerializeProperty(this, e);
						if (e.Serialize)
						{
							XmlElement node = CreatePropertyElement(value, prop, xmlDoc, bInherited, culture);
							if (node != null)
								retEle.AppendChild(node);
						}
					}
					catch
					{
					}
				}
			}
			return retEle;
		}

		/// <summary>
		/// Builds the whole document: an XML declaration, then a Components element with Version
		/// 1.0 that holds the root component's Control element. LoadDocument relies on exactly this
		/// order.
		/// </summary>
		private void SerializeDocument(object sender, XmlDocument xmlDoc, bool bInherited)
		{
			xmlDoc.AppendChild(xmlDoc.CreateXmlDeclaration("1.0", "UTF-8", null));
			CultureInfo culture = new CultureInfo("en-US", true);

			XmlElement xmlEle = xmlDoc.CreateElement("Components");
			XmlAttribute xmlAttr = xmlDoc.CreateAttribute("Version");
			xmlAttr.Value = "1.0";
			xmlAttr = xmlEle.Attributes.Append(xmlAttr);
			xmlEle.AppendChild(SerializeObject(sender, xmlDoc, bInherited, culture));
			xmlDoc.AppendChild(xmlEle);
		}

		/// <summary>
		/// Returns a Configuration element named after the property, or null to leave it out.
		/// Hidden properties, null Content values and empty Content lists are left out. Other
		/// values are written as a string Value attribute, as a nested Control element, or as
		/// base64 BinaryFormatter bytes, tried in that order.
		/// </summary>
		private XmlElement CreatePropertyElement(object sender, PropertyDescriptor prop, XmlDocument xmlDoc, bool bInherited, CultureInfo culture)
		{
			DesignerSerializationVisibility visibility = ((DesignerSerializationVisibilityAttribute)prop.Attributes[typeof(DesignerSerializationVisibilityAttribute)]).Visibility;

			if (visibility == DesignerSerializationVisibility.Hidden)
				return null;

			if (visibility == DesignerSerializationVisibility.Content)
			{
				object propertyValue = prop.GetValue(sender);
				if (propertyValue == null)
					return null;

				if (propertyValue is IList)
				{
					if (((IList)propertyValue).Count <= 0)
						return null;
					XmlElement retEle = xmlDoc.CreateElement("Configuration");
					XmlAttribute xmlAttr = xmlDoc.CreateAttribute("Name");
					xmlAttr.Value = prop.Name;
					xmlAttr = retEle.Attributes.Append(xmlAttr);
					// Each list item is written on its own: as a Value element with its type and
					// converted string when its converter reads strings, otherwise as a full
					// nested Control element.
					foreach (object listItem in (IList)propertyValue)
					{
						TypeConverter converter = TypeDescriptor.GetConverter(listItem.GetType());
						if (converter.CanConvertFrom(typeof(String)))
						{
							XmlElement childEle = xmlDoc.CreateElement("Value");
							xmlAttr = xmlDoc.CreateAttribute("Type");
							xmlAttr.Value = listItem.GetType().AssemblyQualifiedName;
							xmlAttr = childEle.Attributes.Append(xmlAttr);
							xmlAttr = xmlDoc.CreateAttribute("Value");
							xmlAttr.Value = converter.ConvertToString(null, culture, listItem);
							xmlAttr = childEle.Attributes.Append(xmlAttr);
							retEle.AppendChild(childEle);
						}
						else
						{
							retEle.AppendChild(SerializeObject(listItem, xmlDoc, bInherited, culture));
						}
					}
					return retEle;
				}
			}

			XmlElement xmlEle = xmlDoc.CreateElement("Configuration");
			XmlAttribute xmlAttrName = xmlDoc.CreateAttribute("Name");
			xmlAttrName.Value = prop.Name;
			xmlAttrName = xmlEle.Attributes.Append(xmlAttrName);

			// String-convertible values are checked first, so types such as Size or Color become
			// readable text like "10, 20" instead of binary data.
			if (prop.Converter.CanConvertFrom(typeof(String)))
			{
				XmlAttribute xmlAttr = xmlDoc.CreateAttribute("Value");
				xmlAttr.Value = prop.Converter.ConvertToString(null, culture, prop.GetValue(sender));
				xmlAttr = xmlEle.Attributes.Append(xmlAttr);
				return xmlEle;
			}
			else if (prop.PropertyType.GetProperties().Length != 0)
			{
				// Nested Control elements are only written for Content-visible, non-Image types.
				// Any other value, including Image, falls to the binary branch.
				if (prop.SerializationVisibility == DesignerSerializationVisibility.Content)
				{
					if (!prop.PropertyType.Equals(typeof(Image)))
					{
						if (prop.GetValue(sender) == null)
						{
							XmlAttribute xmlAttr = xmlDoc.CreateAttribute("Value");
							xmlAttr.Value = "(null)";
							xmlAttr = xmlEle.Attributes.Append(xmlAttr);
						}
						else
						{
							xmlEle.AppendChild(SerializeObject(prop.GetValue(sender), xmlDoc, bInherited, culture));
						}
						return xmlEle;
					}
				}
			}

			// Binary fallback: the value is serialized with BinaryFormatter and stored as base64,
			// or as the marker "(null)" when the value is null. LoadProperty reverses both cases.
			XmlAttribute xmlAttr2 = xmlDoc.CreateAttribute("Value");
			MemoryStream ms = new MemoryStream();
			if (prop.GetValue(sender) != null)
			{
				BinaryFormatter bf = new BinaryFormatter();
				bf.Serialize(ms, prop.GetValue(sender));
				byte[] arr = ms.GetBuffer();
				xmlAttr2.Value = Convert.ToBase64String(arr);
			}
			else
				xmlAttr2.Value = "(null)";
			xmlAttr2 = xmlEle.Attributes.Append(xmlAttr2);
			ms.Dispose();
			return xmlEle;
		}

		/// <summary>
		/// Pushes all five stored settings to the surface in one call. Nothing happens while no
		/// surface is active, because Activate applies them when the next surface is created.
		/// </summary>
		private void ApplySurfaceSettings()
		{
			if (PDesignSurface != null)
				PDesignSurface.ChangeDefaultParameters(PGridSize, PShowGrid, PSnapToGrid, PUseSnapLines, PUseSmartTags);
		}

		#endregion Private Methods

		/// <summary>
		/// Same object as PDesignSurface, and null when no surface is active.
		/// </summary>
		public DARDesignSurface DARDesignSurface
		{
			get
			{
				return PDesignSurface;
			}
		}
	}
}
