/*
 * Shows a grid of email configuration records and sets each field's editor, including check lists
 * filled from tables in the same DataSet. The two data-bound constructors both run BindGrid,
 * ConfigGrid, ConfigAction and LoadLayout in that order. BindGrid reads DataObject, which LoadData
 * creates when the form is in LIST mode. The layout override then locks two columns and hides the
 * Edit, New and EditList toolbar items.
 */
using GARRERIA.Base.Business;
using GARRERIA.Base.Systems;
using GARRERIA.Tools;
using System;
using System.ComponentModel;
using System.Data;

namespace GARRERIA.Base.Business
{
	/// <summary>
	/// Summary description for FrmHr_Calculate_Config_Email_List.
	/// </summary>
	public class FrmHr_Calculate_Config_Email_List : GARRERIA.Base.Forms.FrmDataList
	{
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Only builds the designer controls; it does not bind or lay out the grid.
		/// </summary>
		public FrmHr_Calculate_Config_Email_List()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}
	
		public FrmHr_Calculate_Config_Email_List(GARRERIAMain ftsmain) : base(ftsmain, "154667")
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
    			
			// BindGrid reads DataObject's DataSet and tables, so DataObject has to exist before
			// these calls run.
			BindGrid();
			ConfigGrid();
			ConfigAction();
			LoadLayout();
		}

		public FrmHr_Calculate_Config_Email_List(GARRERIAMain ftsmain, DataSet ds, string tablename, string condition, string val, bool allowempty) : base(ftsmain, ds, tablename, condition, val, allowempty)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
						
			BindGrid();
			ConfigGrid();
			ConfigAction();
			LoadLayout();
		}

		public override void LoadData()
		{
			// In any other mode DataObject is left as it is.
			if (Mode == GARRERIA.Base.Systems.TypeOfTable.LIST)
			{
				DataObject = new Hr_Calculate_Config_Email(GARRERIAMain, DataSet, Condition, AllowEmpty);
			}
		}

		public override void BindGrid()
		{
			// The grid is created from the data object's DataSet and table before any column
			// editor is set, and BindData runs only after every column is configured.
			grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);

			grid.SetTextColumn(DataObject.GetFieldInfo("companyid"), false, false);
			grid.SetTextColumn(DataObject.GetFieldInfo("company_code"), true, false);
			grid.SetTextColumn(DataObject.GetFieldInfo("staffid"), false, false);
			// staffname is a lookup text column, and LoadLayout also makes it read-only.
			grid.SetLookupTextColumn(DataObject.GetFieldInfo("staffname"), false);
			grid.SetTextColumn(DataObject.GetFieldInfo("required_pairs"), true, false);
			// The selectable pairs come from the HR_Calculate_Config_Email_Pair_Item table in the
			// same DataSet.
			grid.SetComboCheckList(DataObject.GetFieldInfo("pairid"), DataObject.DataSet.Tables["HR_Calculate_Config_Email_Pair_Item"], "required_pairs", "pairname", GARRERIA.Base.Controls.ComboComType.NameOnly, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("lastupdatedon"), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("description"), true, false);
            // Unlike the other check lists, this one is filled from a list built by
            // Hr_Notifications_Type_Timekeeping_Base instead of a DataSet table.
            grid.SetComboCheckList(DataObject.GetFieldInfo("contact_center_category"), Hr_Notifications_Type_Timekeeping_Base.GetNotifications_Type(GARRERIAMain));
            // is_plan_channel and is_plan_type_channel both offer items from the
            // So_Channel_Assign_Item table, using the same id and name fields.
            grid.SetComboCheckList(DataObject.GetFieldInfo("is_plan_channel"), DataObject.DataSet.Tables["So_Channel_Assign_Item"], "channelid", "channelname", GARRERIA.Base.Controls.ComboComType.NameOnly, false);
            grid.SetComboCheckList(DataObject.GetFieldInfo("is_plan_type_channel"), DataObject.DataSet.Tables["So_Channel_Assign_Item"], "channelid", "channelname", GARRERIA.Base.Controls.ComboComType.NameOnly, false);
            grid.SetCheckColumn(DataObject.GetFieldInfo("is_use_all_project"));
            grid.SetTextColumn(DataObject.GetFieldInfo("create_user_id"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("create_user_short_name"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("create_user_display_name"), false, false);
            // Picks which language table field the three language check lists use. EN, KR, JP, CN
            // and LAOS all switch to languagename_en, and any other language keeps languagename.
            string language = "languagename";
            if (GARRERIAMain.Language.Equals(GARRERIA.Base.Systems.Language.EN))
            {
                language = "languagename_en";
            }
            if (GARRERIAMain.Language.Equals(GARRERIA.Base.Systems.Language.KR) ||
                GARRERIAMain.Language.Equals(GARRERIA.Base.Systems.Language.JP) ||
                GARRERIAMain.Language.Equals(GARRERIA.Base.Systems.Language.CN) ||
                GARRERIAMain.Language.Equals(GARRERIA.Base.Systems.Language.LAOS))
            {
                language = "languagename_en";
            }
            // The chosen field goes in the slot where the channel lists pass channelid, while the
            // other slot stays languagename_en.
            grid.SetComboCheckList(DataObject.GetFieldInfo("notifications_language"), DataObject.DataSet.Tables["MS_Language"], language, "languagename_en", GARRERIA.Base.Controls.ComboComType.NameOnly, false);
            grid.SetComboCheckList(DataObject.GetFieldInfo("recordschedule_language"), DataObject.DataSet.Tables["MS_Language"], language, "languagename_en", GARRERIA.Base.Controls.ComboComType.NameOnly, false);
			grid.SetComboCheckList(DataObject.GetFieldInfo("contact_center_language"), DataObject.DataSet.Tables["MS_Language"], language, "languagename_en", GARRERIA.Base.Controls.ComboComType.NameOnly, false);
			grid.SetCheckColumn(DataObject.GetFieldInfo("active"));
			grid.SetTextColumn(DataObject.GetFieldInfo("createdbyname"), false, false);
			grid.SetTextColumn(DataObject.GetFieldInfo("createdon"), false, false);
			// isemployee is shown masked with '*' and is made read-only in LoadLayout.
			grid.SetPassColumn(DataObject.GetFieldInfo("isemployee"), false, '*');
			grid.SetNumberColumn(DataObject.GetFieldInfo("isemployee_id"), 0);			
			grid.SetCheckColumn(DataObject.GetFieldInfo("is_send_batch_schedule"));			
			grid.SetNumberColumn(DataObject.GetFieldInfo("interval_send_mail"), 0);
			
			grid.BindData();
		}

		public override void LoadLayout(GARRERIAMain ftsmain)
		{
			// Base layout runs first, so the settings below override whatever it applies to these
			// columns and toolbar items.
			base.LoadLayout(ftsmain);
			grid.ViewGrid.Columns["staffname"].OptionsColumn.AllowEdit = false;
			grid.ViewGrid.Columns["isemployee"].OptionsColumn.AllowEdit = false;
			toolbar.EditVisible = DevExpress.XtraBars.BarItemVisibility.Never;
			toolbar.NewVisible = DevExpress.XtraBars.BarItemVisibility.Never;
			toolbar.EditListVisible = DevExpress.XtraBars.BarItemVisibility.Never;
		}		

		#region Designer
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The components container is disposed only on an explicit dispose, not during
			// finalization, and base.Dispose runs in both cases.
			if(disposing)
			{
				if (components != null) 
				{
					components.Dispose();
				}

			}
			base.Dispose( disposing );
		}
		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.ClientSize = new System.Drawing.Size(828, 441);
			this.Text = "Configs Of Email";
			this.Name = "Configs Of Email";
		}
		#endregion
		#endregion
	}
}
