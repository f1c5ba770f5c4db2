using GARRERIA.Base.Systems;

namespace GARRERIA.ShareUI.Common
{
	// The import forms List_Import_Dm.ExecuteImport opens, one per import id: each is FrmImportBase
	// on the table the id names, with the id as its template type (the DM_TEMPLATE rows it offers).

	public class Frm_ImportDm_Vehicle : FrmImportBase
	{
		public Frm_ImportDm_Vehicle(GARRERIAMain ftsmain)
			: base(ftsmain, List_Import_Dm.DM_VEHICLE, List_Import_Dm.DM_VEHICLE)
		{
		}
	}

	public class FrmImport_Dm_Route : FrmImportBase
	{
		public FrmImport_Dm_Route(GARRERIAMain ftsmain)
			: base(ftsmain, List_Import_Dm.DM_ROUTE, List_Import_Dm.DM_ROUTE)
		{
		}
	}

	public class FrmImportDm_Route_Point : FrmImportBase
	{
		public FrmImportDm_Route_Point(GARRERIAMain ftsmain)
			: base(ftsmain, List_Import_Dm.DM_ROUTE_POINT, List_Import_Dm.DM_ROUTE_POINT)
		{
		}
	}

	public class FrmImportsDm_Pr_Detail : FrmImportBase
	{
		public FrmImportsDm_Pr_Detail(GARRERIAMain ftsmain)
			: base(ftsmain, List_Import_Dm.DM_PR_DETAIL, List_Import_Dm.DM_PR_DETAIL)
		{
		}
	}

	public class Frm_ImportDm_Currency : FrmImportBase
	{
		public Frm_ImportDm_Currency(GARRERIAMain ftsmain)
			: base(ftsmain, List_Import_Dm.DM_CURRENCY, List_Import_Dm.DM_CURRENCY)
		{
		}
	}

	public class Frm_ImportDm_Prints : FrmImportBase
	{
		public Frm_ImportDm_Prints(GARRERIAMain ftsmain)
			: base(ftsmain, List_Import_Dm.DM_PRINTS, List_Import_Dm.DM_PRINTS)
		{
		}
	}

	public class FrmImportDm_Account : FrmImportBase
	{
		public FrmImportDm_Account(GARRERIAMain ftsmain)
			: base(ftsmain, List_Import_Dm.DM_ACCOUNT, List_Import_Dm.DM_ACCOUNT)
		{
		}
	}

	public class FrmImportDm_Item : FrmImportBase
	{
		public FrmImportDm_Item(GARRERIAMain ftsmain)
			: base(ftsmain, List_Import_Dm.DM_ITEM, List_Import_Dm.DM_ITEM)
		{
		}
	}

	public class FrmImportDm_Organization : FrmImportBase
	{
		public FrmImportDm_Organization(GARRERIAMain ftsmain)
			: base(ftsmain, List_Import_Dm.DM_ORGANIZATION, List_Import_Dm.DM_ORGANIZATION)
		{
		}
	}
}
