/*
 * Provides the editable grid form for organization records. The constructor that takes the main
 * object sets the footer text from Dm_Organization.IcondePrint and then restores a saved layout.
 * LoadData builds a Dm_Organization data object, and BindGrid turns its "Organization" table into
 * grid columns. Most columns get Dm_Organization.IcondeEdit as their flag, while OrgCode gets a
 * literal true.
 */
using System.ComponentModel;
using System.Data;
using CastHelpers;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Controls;
namespace GARRERIA.Base.Business
{
	/// <summary>
	/// Form EditList
	/// </summary>
	public class FrmDm_Organization_EditList : GARRERIA.Base.Forms.FrmDataEditList
	{
		/// <summary>
		/// Holds the designer container created in InitializeComponent; Dispose releases it only
		/// when it was created.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public FrmDm_Organization_EditList()
		{
			InitializeComponent();
		}

		/// <summary>
		/// InitializeComponent runs first so the form exists before the footer text and the saved
		/// layout are applied to it.
		/// </summary>
		public FrmDm_Organization_EditList(GARRERIAMain ftsmain) : base(ftsmain)
		{
			InitializeComponent();
			ShowTextFooter = Dm_Organization.IcondePrint;
			LoadLayout();
		}

		public override void LoadData()
		{
			// BindGrid reads DataObject.DataSet and DataTable, so this assignment must happen
			// before BindGrid runs.
			DataObject = new Dm_Organization(GARRERIAMain);
		}

		public override void BindGrid()
		{
			grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, "Organization");

			grid.SetTextColumn(DataObject.GetFieldInfo("OrgCode"), true);
			grid.SetTextColumn(DataObject.GetFieldInfo("OrgName"), Dm_Organization.IcondeEdit);

			grid.SetTextColumn(DataObject.GetFieldInfo("OrgShortName"), Dm_Organization.IcondeEdit);
			// ParentID looks up rows in the same "Organization" table, so a parent can be chosen
			// only from organizations already loaded; OrgName is shown and OrganizationID is
			// stored.
			grid.SetComboMultiColumn(DataObject.GetFieldInfo("ParentID"), DataObject.DataSet.Tables["Organization"], "OrgName", "OrganizationID", ComboComType.NameOnly, Dm_Organization.IcondeEdit);

			grid.SetTextColumn(DataObject.GetFieldInfo("OrgDirector"), Dm_Organization.IcondeEdit);
			grid.SetTextColumn(DataObject.GetFieldInfo("OrgAddress"), Dm_Organization.IcondeEdit);

			grid.SetTextColumn(DataObject.GetFieldInfo("OrgDescription"), Dm_Organization.IcondeEdit);
			grid.SetTextColumn(DataObject.GetFieldInfo("OrgTel"), Dm_Organization.IcondeEdit);

			grid.SetTextColumn(DataObject.GetFieldInfo("OrgFax"), Dm_Organization.IcondeEdit);
			grid.SetTextColumn(DataObject.GetFieldInfo("OrgCountry"), Dm_Organization.IcondeEdit);

			grid.SetTextColumn(DataObject.GetFieldInfo("OrgAlias"), Dm_Organization.IcondeEdit);
			grid.SetTextColumn(DataObject.GetFieldInfo("OrgWebsite"), Dm_Organization.IcondeEdit);

			grid.SetTextColumn(DataObject.GetFieldInfo("OrgEmail"), Dm_Organization.IcondeEdit);
			grid.SetTextColumn(DataObject.GetFieldInfo("OrgLandline"), Dm_Organization.IcondeEdit);

			grid.SetTextColumn(DataObject.GetFieldInfo("DivisionCode"), Dm_Organization.IcondeEdit);
			// OrgType choices come from OrganizationType's list for the main object rather than
			// from this DataSet.
			grid.SetComboMultiColumn(DataObject.GetFieldInfo("OrgType"), OrganizationType.GetOrganizationTypeList(GARRERIAMain));

			// The three flag fields are shown as check columns.
			grid.SetCheckColumn(DataObject.GetFieldInfo("GreenWise"));
			grid.SetCheckColumn(DataObject.GetFieldInfo("InEffective"));
			grid.SetCheckColumn(DataObject.GetFieldInfo("IsSerialNumToEquipment"));
			// Binding comes last, after every column has been configured.
			grid.BindData();
		}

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

		/// <summary>
		/// Text and Name are read from the same string table entry, so the caption and the form
		/// name always match.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			this.AutoScaleMode = (System.Windows.Forms.AutoScaleMode)EmbeddedDataReader.ReadInt32(145672);
			this.Text = StringTable.ReadInternedString(455463);
			this.Name = StringTable.ReadInternedString(455463);
		}

	}
}
