using System;
using GARRERIA.Base.Business;
using GARRERIA.Base.Systems;

namespace GARRERIA.Base.Forms
{
	/// <summary>
	/// Edits the configuration values (Sys_Tran_Config) of one transaction. Opened from the
	/// transaction forms' configuration command.
	/// </summary>
	public class FrmSys_Tran_Config_EditList : FrmDataEditList
	{
		private System.ComponentModel.IContainer components;

		public FrmSys_Tran_Config_EditList()
		{
			InitializeComponent();
		}

		public FrmSys_Tran_Config_EditList(GARRERIAMain ftsmain, string tranid, bool showdialog)
			: base(ftsmain)
		{
			InitializeComponent();
			ShowTextFooter = false;
			ShowGroupPanel = false;

			ConfigGrid();
			LoadLayout();

			((Sys_Tran_Config)this.DataObject).Tran_Id = tranid;
			DataObject.LoadData();
			this.Text = this.Text + GARRERIAForm.TITLE_SEPARATOR + tranid;
			if (showdialog)
			{
				this.MdiParent = null;
			}
		}

		public override void LoadData()
		{
			DataObject = new Sys_Tran_Config(GARRERIAMain);
		}

		public override void BindGrid()
		{
			Grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);
			Grid.SetTextColumn(DataObject.GetFieldInfo("TRAN_ID"), true);
			Grid.SetTextColumn(DataObject.GetFieldInfo("CONFIG_ID"), true);
			Grid.SetTextColumn(DataObject.GetFieldInfo("CONFIG_VALUE"), false);
			Grid.BindData();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Text = "FrmSys_Tran_Config_EditList";
			this.Name = "FrmSys_Tran_Config_EditList";
		}
	}
}
