using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using GARRERIA.Base.Systems;

namespace GARRERIA.Base.Forms
{
	/// <summary>
	/// Root of every GARRERIA window: holds the main object, the tooltip controller the controls
	/// register their help texts with, the layout hooks and the column customization window.
	/// </summary>
	public class GARRERIAForm : DevExpress.XtraEditors.XtraForm
	{
		public const string APPROVED = "Approved";
		public const int RELOAD_COMBO = 1;
		public const string TITLE_SEPARATOR = " - ";
		public const string TITLE_NAME_SEPARATOR = " - ";

		private GARRERIAMain _garreriaMain;
		private bool _saveConfig = true;
		protected DevExpress.Utils.ToolTipController toolTipController;
		protected CustomizationForm customizationForm;

		public GARRERIAForm()
		{
			this.toolTipController = new DevExpress.Utils.ToolTipController();
		}

		public GARRERIAForm(GARRERIAMain ftsmain) : this()
		{
			_garreriaMain = ftsmain;
		}

		public GARRERIAMain GARRERIAMain
		{
			get { return _garreriaMain; }
			set { _garreriaMain = value; }
		}

		/// <summary>The main object's database.</summary>
		protected Microsoft.Practices.EnterpriseLibrary.Data.Database DbMain
		{
			get { return _garreriaMain.DbMain; }
		}

		/// <summary>When false, closing the form does not store its layout.</summary>
		public bool SaveConfig
		{
			get { return _saveConfig; }
			set { _saveConfig = value; }
		}

		/// <summary>The program's main window (the MDI container the forms open in).</summary>
		public Form MainForm
		{
			get
			{
				if (this.MdiParent != null)
				{
					return this.MdiParent;
				}
				foreach (Form form in Application.OpenForms)
				{
					if (form.IsMdiContainer)
					{
						return form;
					}
				}
				return null;
			}
		}

		public void SetBalloonTooltip(Control control, string text)
		{
			this.toolTipController.SetToolTip(control, text);
		}

		/// <summary>
		/// Designer hook for forms whose designer part is not theirs: each base form builds its own
		/// controls in a private InitializeComponent, which hides this one.
		/// </summary>
		protected void InitializeComponent()
		{
		}

		#region Layout

		public void LoadLayout()
		{
			LoadLayout(this.GARRERIAMain);
		}

		/// <summary>Applies the stored captions of the form; derived forms add their grids.</summary>
		public virtual void LoadLayout(GARRERIAMain ftsmain)
		{
		}

		public virtual void SaveLayout(GARRERIAMain ftsmain)
		{
		}

		public virtual void LayoutItems()
		{
		}

		public virtual Type GetFrmDicList(string tablename)
		{
			return null;
		}

		public virtual Type GetFrmDicEditList(string tablename)
		{
			return null;
		}

		public virtual Type GetFrmDicEditDetail(string tablename)
		{
			return null;
		}

		#endregion

		#region Customization

		protected virtual CustomizationForm CreateCustomizationForm(GARRERIAMain ftsmain)
		{
			return new CustomizationForm(this, ftsmain);
		}

		/// <summary>Opens the customization window at the given point, creating it on first use.</summary>
		public void FormCustomization(Point point, GARRERIAMain ftsmain)
		{
			DestroyCustomization();
			customizationForm = CreateCustomizationForm(ftsmain);
			if (customizationForm == null)
			{
				return;
			}
			AddOwnedForm(customizationForm);
			customizationForm.ShowCustomization(point);
		}

		public void DestroyCustomization()
		{
			if (customizationForm != null)
			{
				customizationForm.Dispose();
				customizationForm = null;
			}
		}

		#endregion

		#region Errors and help

		protected void OnError(GARRERIAException ex)
		{
			this.GARRERIAMain.ExceptionManager.ProcessException(ex);
		}

		public void ShowHelp()
		{
			System.Diagnostics.Process.Start(this.GARRERIAMain.SystemVars["CHELP"].ToString() + this.Name + ".pdf");
		}

		#endregion

		protected override void OnClosing(CancelEventArgs e)
		{
			base.OnClosing(e);
			if (!e.Cancel && _saveConfig && this.GARRERIAMain != null)
			{
				SaveLayout(this.GARRERIAMain);
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				DestroyCustomization();
				if (toolTipController != null)
				{
					toolTipController.Dispose();
				}
			}
			base.Dispose(disposing);
		}
	}
}
