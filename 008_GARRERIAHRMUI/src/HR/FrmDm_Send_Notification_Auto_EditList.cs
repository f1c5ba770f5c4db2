/*
 * Presents the automatic-notification table as an editable grid inside the application's main MDI
 * window. The constructor names the form after the table in upper case, attaches it to the main
 * form, and then loads the data, configures the grid and restores the layout, in that order.
 * LoadData creates the data object on its first call and after that only reloads it, so the typed
 * field and DataObject keep pointing at one instance. Editing the DES column opens a tree lookup,
 * and any error from that lookup goes to the application's exception manager.
 */
using System;
using System.ComponentModel;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.HRMBusiness.HR;
using GARRERIA.HRMUI.Systems;

namespace GARRERIA.HRMUI.HR
{
	/// <summary>
	/// Danh sách FrmDm_Send_Notification_Auto_EditList
	/// </summary>
	public class FrmDm_Send_Notification_Auto_EditList : FrmDataEditList
	{
		/// <summary>
		/// Typed alias of DataObject, set together with it the first time LoadData runs.
		/// </summary>
		public Dm_Send_Notification_Auto mDm_Send_Notification_Auto;
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// FrmDm_Send_Notification_Auto_EditList
		/// </summary>
		public FrmDm_Send_Notification_Auto_EditList()
		{
			InitializeComponent();
		}

		/// <summary>
		/// FrmDm_Send_Notification_Auto_EditList
		/// </summary>
		/// <param name="garreRiaMain"></param>
		public FrmDm_Send_Notification_Auto_EditList(GARRERIAMain garreRiaMain)
            : base(garreRiaMain)
		{
			InitializeComponent();
            // ToUpper turns the literal into "DM_SEND_NOTIFICATION_AUTO", the same upper-case form
            // as the "DM_REWARD" name in the reward list.
            Name = "Dm_Send_Notification_Auto".ToUpper();
			MdiParent = Lookups.MdiParentHolder.MainForm;
			LoadData();
			ConfigGrid();
			LoadLayout();
		}

		/// <summary>
		/// LoadData 
		/// </summary>
		public override void LoadData()
		{
			// Because of this null test, LoadData can run more than once: later calls refresh the
			// existing object and do not replace the instance the grid was created from.
			if (DataObject == null)
			{
				DataObject = new Dm_Send_Notification_Auto(GARRERIAMain, true);
				mDm_Send_Notification_Auto = (Dm_Send_Notification_Auto)DataObject;
			}
			else
			{
				mDm_Send_Notification_Auto.LoadData();
			}
		}

		/// <summary>
		/// BindGrid
		/// </summary>
		public override void BindGrid()
		{
			grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.DataTable.TableName);
			grid.SetTextColumn(DataObject.GetFieldInfo("ID_OBJECT"), true, false);
			grid.SetTextColumn(DataObject.GetFieldInfo("ID_GROUP_SEND"), true, false);
			grid.SetLookupTextColumn(DataObject.GetFieldInfo("DES"), true);
			grid.SetTextColumn(DataObject.GetFieldInfo("DETAIL"), true, false);
			grid.SetCheckColumn(DataObject.GetFieldInfo("NGUNG_SDUNG"));
			grid.BindData();
		}

		/// <summary>
		/// GridTextBoxLookup
		/// </summary>
		/// <param name="sendgrid"></param>
		/// <param name="textbox"></param>
		/// <param name="nrow"></param>
		/// <param name="ncol"></param>
		public override void GridTextBoxLookup(GARRERIADataGrid sendgrid, TextEdit textbox, int nrow, GridColumn ncol)
		{
			try
			{
				// Column names are compared in upper case, so "des" or "Des" also match; every
				// other column gets no lookup from this method.
				if (ncol.FieldName.ToUpper() == "DES")
				{
					// The lookup reads from "NV" and displays "TEN_NV"; the grid, editor, row and
					// column are passed through so the result can go back into the edited cell.
					ProcessLookupColumnTree(sendgrid, textbox, "NV", "TEN_NV", nrow, ncol, null, Resources.StringArrayHolder.Values);
				}
			}
			catch (Exception ex)
			{
				// Errors are handed to the exception manager and not rethrown, so no exception
				// leaves this handler.
				GARRERIAMain.ExceptionManager.ProcessException(ex);
			}
		}

		/// <summary>
		/// GetFrmDicList
		/// </summary>
		/// <param name="tablename"></param>
		/// <returns></returns>
		public override Type GetFrmDicList(string tablename)
		{
			return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
		}

		/// <summary>
		/// Dispose
		/// </summary>
		/// <param name="disposing"></param>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
					components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			ClientSize = new System.Drawing.Size(800, 800);
			Text = "Dm_Send_Notification_Auto";
		}
		#endregion
	}
}
