using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraBars;
using GARRERIA.Base.Systems;

namespace GARRERIA.Base.Forms
{
	/// <summary>
	/// The main window: a ribbon whose buttons carry a menu id, a transaction id or a report id in
	/// their Tag. Each id is offered to the modules' start procedures in turn until one of them
	/// answers true.
	/// </summary>
	public class GARRERIAMainForm : DevExpress.XtraBars.Ribbon.RibbonForm
	{
		/// <summary>
		/// The window the program runs; screens and reports open their children in it.
		/// </summary>
		public static GARRERIAMainForm ApplicationMainWindow;

		protected System.ComponentModel.IContainer components;
		protected DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl;
		protected DevExpress.XtraBars.Ribbon.ApplicationMenu applicationMenu1;
		protected ImageList imageList;
		protected StatusStrip statusStrip;
		protected ToolStripStatusLabel toolStripStatusLabel;

		protected GARRERIAMain mGARRERIAMain;
		protected List<StartProcedures> mStartProcedures = new List<StartProcedures>();

		public GARRERIAMainForm()
		{
		}

		public GARRERIAMainForm(GARRERIAMain ftsmain, StartProcedures startProcedures)
		{
			mGARRERIAMain = ftsmain;
			mStartProcedures.Add(startProcedures);
			ApplicationMainWindow = this;
			foreach (Classes.ItemCombobox project in Security.ProjectList.GetProjectList(ftsmain))
				foreach (string[] module in ModuleStartProcedures)
					if (module[0] == project.Id && GetType().Assembly.GetType(module[1]) != null)
						mStartProcedures.Add((StartProcedures)Activator.CreateInstance(GetType().Assembly.GetType(module[1]), ftsmain));
		}

		/// <summary>
		/// The start procedure of each module that ProjectList offers (POS goes with Finance, whose
		/// own procedures the program's start hands in); a module whose part is not in the program
		/// is skipped.
		/// </summary>
		private static readonly string[][] ModuleStartProcedures = {
			new[] { Security.ProjectList.Finance, "GARRERIA.POSUI.Systems.PosStartProcedure" },
			new[] { Security.ProjectList.Hotel, "GARRERIA.HotelUI.Systems.HotelStartProcedure" },
			new[] { Security.ProjectList.HRM, "GARRERIA.HRMUI.Systems.HRMStartProcedure" },
			new[] { Security.ProjectList.Transport, "GARRERIA.TransportUI.Systems.TranStartProcedure" } };

		public virtual void LoadLayout(GARRERIAMain ftsmain)
		{
			mGARRERIAMain = ftsmain;
			SetInfo();
		}

		/// <summary>
		/// Shows the user, the organization and the working year in the status bar.
		/// </summary>
		public void SetInfo()
		{
			if (toolStripStatusLabel != null)
				toolStripStatusLabel.Text = mGARRERIAMain.UserInfo.UserID + " - " + mGARRERIAMain.UserInfo.OrganizationID + " - " + mGARRERIAMain.WorkingYear;
		}

		public virtual void ShowTransaction(string tranid, object key)
		{
			RunTransaction(tranid);
		}

		public bool ExecuteProcedures(string menu_id)
		{
			foreach (StartProcedures procedures in mStartProcedures)
				if (procedures.ExecuteProcedures(menu_id))
					return true;
			return false;
		}

		public bool RunTransaction(string tranid)
		{
			foreach (StartProcedures procedures in mStartProcedures)
				if (procedures.RunTransaction(tranid))
					return true;
			return false;
		}

		public bool LoadReport(string reportid)
		{
			foreach (StartProcedures procedures in mStartProcedures)
				if (procedures.LoadReport(reportid))
					return true;
			return false;
		}

		public bool LoadReport(string reportid, string parentid)
		{
			foreach (StartProcedures procedures in mStartProcedures)
				if (procedures.LoadReport(reportid, parentid))
					return true;
			return false;
		}

		/// <summary>
		/// This window's report buttons are fixed in its designer: nothing to reload.
		/// </summary>
		public virtual void LoadReportButton()
		{
		}

		/// <summary>
		/// This window has no buttons for the parts of a long report.
		/// </summary>
		public virtual void SetPartReportButton(int parts)
		{
		}

		protected void CommandButton_Click(object sender, ItemClickEventArgs e)
		{
			string tag = Convert.ToString(e.Item.Tag);
			if (!ExecuteProcedures(tag))
				RunTransaction(tag);
		}

		protected void ReportButton_Click(object sender, ItemClickEventArgs e)
		{
			LoadReport(Convert.ToString(e.Item.Tag));
		}

		protected void SystemCommandButton_Click(object sender, ItemClickEventArgs e)
		{
			string tag = Convert.ToString(e.Item.Tag);
			switch (tag)
			{
				case "EXIT":
					Close();
					break;
				default:
					ExecuteProcedures(tag);
					break;
			}
		}
	}
}
