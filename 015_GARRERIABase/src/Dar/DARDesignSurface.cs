using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace GARRERIA.Base.Dar
{
	public delegate void SerializePropertyEventHandler(object sender, DARSerializePropertyEventArgs e);

	/// <summary>
	/// The design surface the DARDesigner shows: it loads a root component of the given type and
	/// offers the toolbox, menu commands, undo engine and grid options to the designers on it.
	/// The Default* settings are the grid options a new surface starts with.
	/// </summary>
	public class DARDesignSurface : DesignSurface
	{
		public static Size DefaultGridSize = new Size(8, 8);
		public static bool DefaultShowGrid = false;
		public static bool DefaultSnapToGrid = false;
		public static bool DefaultUseSmartTags = true;
		public static bool DefaultUseSnapLines = true;

		private readonly WindowsFormsDesignerOptionService optionService = new WindowsFormsDesignerOptionService();
		private readonly MenuCommandService menuService;
		private DARUndoEngine undoEngine;

		public DARDesignSurface(Type rootComponentType, IToolboxService toolBox)
		{
			ChangeDefaultParameters(DefaultGridSize, DefaultShowGrid, DefaultSnapToGrid, DefaultUseSnapLines, DefaultUseSmartTags);
			ServiceContainer.AddService(typeof(DesignerOptionService), optionService);
			menuService = new MenuCommandService(ServiceContainer);
			ServiceContainer.AddService(typeof(IMenuCommandService), menuService);
			ServiceContainer.AddService(typeof(ComponentSerializationService), new CodeDomComponentSerializationService(ServiceContainer));
			if (toolBox != null)
				ServiceContainer.AddService(typeof(IToolboxService), toolBox);
			BeginLoad(rootComponentType);
			undoEngine = new DARUndoEngine(ServiceContainer);
			undoEngine.Enabled = false;
			ServiceContainer.AddService(typeof(UndoEngine), undoEngine);
		}

		public IDesignerHost DHost
		{
			get { return (IDesignerHost)GetService(typeof(IDesignerHost)); }
		}

		public ISelectionService DSelectionService
		{
			get { return (ISelectionService)GetService(typeof(ISelectionService)); }
		}

		public IComponentChangeService DComponentChangeService
		{
			get { return (IComponentChangeService)GetService(typeof(IComponentChangeService)); }
		}

		public IMenuCommandService DMenuService
		{
			get { return menuService; }
		}

		public DARUndoEngine DUndoEngine
		{
			get { return undoEngine; }
		}

		public void ChangeDefaultParameters(Size gridSize, bool showGrid, bool snapToGrid, bool useSnapLines, bool useSmartTags)
		{
			DesignerOptions options = optionService.CompatibilityOptions;
			options.GridSize = gridSize;
			options.ShowGrid = showGrid;
			options.SnapToGrid = snapToGrid;
			options.UseSnapLines = useSnapLines;
			options.UseSmartTags = useSmartTags;
			Control view = null;
			try
			{
				view = View as Control;
			}
			catch (InvalidOperationException)
			{
			}
			if (view != null)
				view.Refresh();
		}

		/// <summary>
		/// Creates a component of the type on the surface, placed on the root control at the given
		/// location and size.
		/// </summary>
		public Control CreateControl(Type controlType, Size controlSize, Point controlLocation)
		{
			Control control = (Control)DHost.CreateComponent(controlType);
			control.Size = controlSize;
			control.Location = controlLocation;
			Control root = DHost.RootComponent as Control;
			if (root != null)
				root.Controls.Add(control);
			return control;
		}
	}

	/// <summary>
	/// Sends the Delete key pressed inside the surface's view to the surface as the Delete
	/// command, so selected components are removed.
	/// </summary>
	public class DesignSurfaceMessageFilter : IMessageFilter
	{
		private const int WM_KEYDOWN = 0x0100;
		private readonly DARDesignSurface surface;

		public DesignSurfaceMessageFilter(DARDesignSurface surface)
		{
			this.surface = surface;
		}

		public bool PreFilterMessage(ref Message m)
		{
			if (m.Msg != WM_KEYDOWN || (Keys)(int)m.WParam != Keys.Delete)
				return false;
			Control view = surface.View as Control;
			Control target = Control.FromChildHandle(m.HWnd);
			if (view == null || target == null || (target != view && !view.Contains(target)))
				return false;
			return surface.DMenuService.GlobalInvoke(StandardCommands.Delete);
		}
	}
}
