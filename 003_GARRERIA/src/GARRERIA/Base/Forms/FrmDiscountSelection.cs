/*
 * Shows discount rows from a DataTable supplied by the caller in a read-only, single-selection
 * grid with a filter row, and hands back the chosen discount's id. The constructor's steps depend
 * on their order: the table is stored, the designer builds the controls, the table is wrapped in a
 * DataSet, field descriptors are loaded, and then grid columns are built by looking those
 * descriptors up by name. The Save button copies the focused row's DISCOUNTID into RetValue and
 * sets DialogResult to OK, so a caller should read RetValue only after an OK result.
 */
namespace GARRERIA.Base.Forms;

using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;

public partial class FrmDiscountSelection : FrmBaseFormGrid
{
	/// <summary>
	/// Created in CreateDataset; the grid binds to this set and looks the caller's table up in it
	/// by tablename.
	/// </summary>
	private DataSet discountset;
	private string tablename;
	/// <summary>
	/// Filled once by InitFields; GetFieldInfo searches it, so it must be filled before CreateGrid
	/// runs.
	/// </summary>
	private List<FieldInfo> fields;
	private DataTable discounttable;

	/// <summary>
	/// Stays Guid.Empty, the default for a Guid field, unless btnSave_Click finds a focused row.
	/// </summary>
	public Guid RetValue;

	/// <summary>
	/// The table must be stored before CreateDataset runs, and InitializeComponent must run before
	/// the grid calls that follow it.
	/// </summary>
	public FrmDiscountSelection(GARRERIAMain ftsmain, DataTable discounttable) : base(ftsmain, false)
	{
		this.discounttable = discounttable;
		InitializeComponent();

		CreateDataset();
		InitFields();
		CreateGrid();
		ConfigGrid();

		LoadLayout();
		grid.ViewGrid.OptionsSelection.MultiSelect									= false;
		grid.ViewGrid.OptionsView.ShowGroupPanel									= false;
		grid.ShowFilterRow();
	}

	private void CreateDataset()
	{
		this.discountset															= new DataSet();
		this.tablename																= this.discounttable.TableName;
		// DataSet.Tables.Add throws if the table already belongs to another DataSet, so the caller
		// must pass a table that is not yet in a set.
		this.discountset.Tables.Add(this.discounttable);
	}

	private void InitFields()
	{
		this.fields = new List<FieldInfo>();
		// All twelve columns are registered under the table's own name; each one CreateGrid asks
		// for later must appear in this list, or GetFieldInfo throws.
		this.fields.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.tablename, DiscountClasses.Fields.DISCOUNTID,
			DbType.Guid, DiscountClasses.Constants.DISCOUNTIDISKEY));
		this.fields.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.tablename, DiscountClasses.Fields.DESCRIPTION,
			DbType.String, DiscountClasses.Constants.DESCRIPTIONISKEY));
		this.fields.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.tablename, DiscountClasses.Fields.CALCULATIONTYPE,
			DbType.Int32, DiscountClasses.Constants.CALCULATIONTYPEISKEY));
		this.fields.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.tablename, DiscountClasses.Fields.ROUNDINGTYPE,
			DbType.Int32, DiscountClasses.Constants.ROUNDINGTYPEISKEY));
		this.fields.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.tablename, DiscountClasses.Fields.ROUNDINGDIGITS,
			DbType.Int32, DiscountClasses.Constants.ROUNDINGDIGITSISKEY));
		this.fields.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.tablename, DiscountClasses.Fields.DISPLAYMETHOD,
			DbType.Int32, DiscountClasses.Constants.DISPLAYMETHODISKEY));
		this.fields.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.tablename, DiscountClasses.Fields.DATEFROM,
			DbType.Date, DiscountClasses.Constants.DATEFROMISKEY));
		this.fields.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.tablename, DiscountClasses.Fields.DATETO,
			DbType.Date, DiscountClasses.Constants.DATETOISKEY));
		this.fields.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.tablename, DiscountClasses.Fields.CONDITIONTYPE,
			DbType.String, DiscountClasses.Constants.CONDITIONTYPEISKEY));
		this.fields.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.tablename, DiscountClasses.Fields.CONDITIONDISPLAY,
			DbType.String, DiscountClasses.Constants.CONDITIONDISPLAYISKEY));
		this.fields.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.tablename, DiscountClasses.Fields.DISCOUNTVALUE,
			DbType.String, DiscountClasses.Constants.DISCOUNTVALUEISKEY));
		this.fields.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.tablename, DiscountClasses.Fields.DISCOUNTRULE,
			DbType.Int32, DiscountClasses.Constants.DISCOUNTRULEISKEY));
	}

	private void CreateGrid()
	{
		int description = GARRERIAMain.SystemVars.GetSystemVar(SystemVariables.FRMDISCOUNTSELECT_DESCRIPTION_WIDTH);
		int dateto = GARRERIAMain.SystemVars.GetSystemVar(SystemVariables.FRMDISCOUNTSELECT_DATETO_WIDTH);
		int datefrom = GARRERIAMain.SystemVars.GetSystemVar(SystemVariables.FRMDISCOUNTSELECT_DATEFROM_WIDTH);
		int conditiondisplay = GARRERIAMain.SystemVars.GetSystemVar(SystemVariables.FRMDISCOUNTSELECT_CONDITIONDISPLAY_WIDTH);
		int roundingtype = GARRERIAMain.SystemVars.GetSystemVar(SystemVariables.FRMDISCOUNTSELECT_ROUNDINGTYPE_WIDTH);
		int calculationtype = GARRERIAMain.SystemVars.GetSystemVar(SystemVariables.FRMDISCOUNTSELECT_CALCULATIONTYPE_WIDTH);
		// The grid binds to the table by name within discountset, and the column setters below
		// then shape the columns that binding produces.
		grid.CreateGrid(this.discountset, this.discountset.Tables[this.tablename], this.tablename);
		grid.SetTextColumn(GetFieldInfo(DiscountClasses.Fields.DISCOUNTID), false, false);
		grid.SetTextColumn(GetFieldInfo(DiscountClasses.Fields.DESCRIPTION), true, false);
		// The calculation type column shows the six localized choices from ComboItemSource, in
		// option order 1 to 6.
		grid.SetComboMultiColumn(GetFieldInfo(DiscountClasses.Fields.CALCULATIONTYPE), ComboItemSource.GetComboItems(GARRERIAMain));
		grid.SetNumberColumn(GetFieldInfo(DiscountClasses.Fields.ROUNDINGTYPE), 0);
		grid.SetNumberColumn(GetFieldInfo(DiscountClasses.Fields.ROUNDINGDIGITS), 0);
		grid.SetDateColumn(GetFieldInfo(DiscountClasses.Fields.DATEFROM), "", "");
		grid.SetDateColumn(GetFieldInfo(DiscountClasses.Fields.DATETO), "", "");
		grid.SetTextColumn(GetFieldInfo(DiscountClasses.Fields.CONDITIONTYPE), false, false);
		grid.SetTextColumn(GetFieldInfo(DiscountClasses.Fields.CONDITIONDISPLAY), false, false);
		grid.SetTextColumn(GetFieldInfo(DiscountClasses.Fields.DISPLAYMETHOD), false, false);
		grid.SetTextColumn(GetFieldInfo(DiscountClasses.Fields.DISCOUNTVALUE), false, false);
		grid.SetNumberColumn(GetFieldInfo(DiscountClasses.Fields.DISCOUNTRULE), 0);
		grid.BindData();
		grid.ViewGrid.UpdateSummary();
	}

	/// <summary>
	/// Matches by name with the comparison mode SystemData.Constants.CS_NO and returns the first
	/// hit; a name not loaded by InitFields throws a critical GARRERIAException.
	/// </summary>
	public FieldInfo GetFieldInfo(string fieldname)
	{
		int i = 0;
		// A linear scan over the twelve descriptors; with duplicate names the earlier entry wins.
		while (i < this.fields.Count)
		{
			if (string.Compare(fields[i].FieldName, fieldname, SystemData.Constants.CS_NO) == 0)
			{
				return this.fields[i];
			}
			i = i + 1;
		}
		throw new GARRERIAException(MessageID.UNKNOWN_FIELD, new object[] { fieldname },
			GARRERIAMain.ModuleId.FRMDISCOUNTSELECTION, fieldname, MessageType.CRITICAL);
	}

	public void FocusGrid()
	{
		bool retVal = grid.Focus();
	}

	private void btnSave_Click(object sender, EventArgs e)
	{
		try
		{
			// A negative handle means no ordinary data row is focused, so the click then does
			// nothing and the dialog stays open.
			if (grid.ViewGrid.FocusedRowHandle >= 0)
			{
				DataRow activerow = grid.ViewGrid.GetDataRow(grid.ViewGrid.FocusedRowHandle);
				// A DBNull or non-Guid value makes this cast throw; the catch below passes it on,
				// and DialogResult is not set.
				this.RetValue = (Guid)activerow[DiscountClasses.Fields.DISCOUNTID];
				// On a modal form, setting DialogResult to OK closes it and returns OK to the
				// caller of ShowDialog.
				this.DialogResult = DialogResult.OK;
			}
		}
		catch (Exception exception)
		{
			GARRERIAMain.ExceptionManager.ProcessException(exception);
		}
	}

	protected override void LayoutGrid()
	{
		// The base layout runs first, so the loop below overrides any edit setting it gave,
		// leaving every column read-only.
		base.LayoutGrid();
		foreach (DevExpress.XtraGrid.Columns.GridColumn column in grid.ViewGrid.Columns)
		{
			column.OptionsColumn.AllowEdit = false;
		}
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
	/// Supplies the key and display text pairs for the calculation type combo column.
	/// </summary>
	private static class ComboItemSource
	{
		public static string OptionKey1 = DiscountClasses.CalculationTypes.OPTION1;
		public static string OptionKey2 = DiscountClasses.CalculationTypes.OPTION2;
		public static string OptionKey3 = DiscountClasses.CalculationTypes.OPTION3;
		public static string OptionKey4 = DiscountClasses.CalculationTypes.OPTION4;
		public static string OptionKey5 = DiscountClasses.CalculationTypes.OPTION5;
		public static string OptionKey6 = DiscountClasses.CalculationTypes.OPTION6;

		public static List<ItemCombobox> GetComboItems(GARRERIAMain ftsmain)
		{
			List<ItemCombobox> items = new List<ItemCombobox>();
			// Each display text is looked up under the message id made of MESSAGEPREFIX followed
			// by the option key, while the raw key stays as the item's value.
			items.Add(new ItemCombobox(OptionKey1, ftsmain.MsgManager.Localize(DiscountClasses.CalculationTypes.MESSAGEPREFIX + OptionKey1)));
			items.Add(new ItemCombobox(OptionKey2, ftsmain.MsgManager.Localize(DiscountClasses.CalculationTypes.MESSAGEPREFIX + OptionKey2)));
			items.Add(new ItemCombobox(OptionKey3, ftsmain.MsgManager.Localize(DiscountClasses.CalculationTypes.MESSAGEPREFIX + OptionKey3)));
			items.Add(new ItemCombobox(OptionKey4, ftsmain.MsgManager.Localize(DiscountClasses.CalculationTypes.MESSAGEPREFIX + OptionKey4)));
			items.Add(new ItemCombobox(OptionKey5, ftsmain.MsgManager.Localize(DiscountClasses.CalculationTypes.MESSAGEPREFIX + OptionKey5)));
			items.Add(new ItemCombobox(OptionKey6, ftsmain.MsgManager.Localize(DiscountClasses.CalculationTypes.MESSAGEPREFIX + OptionKey6)));
			return items;
		}
	}
}
