/*
 * Manages asset request forms: it pairs a header object (Hr_Asset_Rq) with a detail object
 * (Hr_Asset_Rq_Detail) on one shared data set, along with the lookup tables they draw on. The
 * constructor loads the lookup tables first, then builds and registers the header and then the
 * detail, and that order fixes their positions in ObjectList. AddNewData relies on those
 * positions: it adds a header row and then a detail row that carries the header's REQUIREMENT_ID.
 */
using System;
using System.Data;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Tools;
using GARRERIA.ShareBusiness;

namespace GARRERIA.HRMBusiness.ASM 
{
	/// <summary>
	/// Quản lý phiếu yêu cầu tài sản
	/// </summary>
	public class Hr_Asset_RqManage : ManagerBase
	{
		public Hr_Asset_Rq mHr_Asset_Rq;
		public Hr_Asset_Rq_Detail mHr_Asset_Rq_Detail;

		public Hr_Asset_RqManage( GARRERIAMain ftsmain, string tran_id) : base(ftsmain, tran_id, false) 
		{	
			// Organization filtering is on for any config value other than zero.
			this.IsOrganizationFilter = GetConfigValue(ConfigInfo.BS_ORGANIZATION_FILTER, ConfigGroup.SYSTEM,false) != 0; 
			// The lookup tables go into the shared data set before the header and detail objects
			// are built on it.
			LoadDm();

			mHr_Asset_Rq = new Hr_Asset_Rq(ftsmain, mDataSet, TranId, this);
			mHr_Asset_Rq.LoadDefaultValue(TranId);

			mHr_Asset_Rq_Detail = new Hr_Asset_Rq_Detail(ftsmain, mDataSet, this);
			// Detail defaults are loaded against the header's table name.
			mHr_Asset_Rq_Detail.LoadDefaultValue(TranId, mHr_Asset_Rq.TableName);

			// Order matters: AddNewData treats ObjectList[0] as the header and ObjectList[1] as
			// the detail.
			ObjectList.Add(mHr_Asset_Rq);
			ObjectList.Add(mHr_Asset_Rq_Detail);

			this.TranDateField = FieldManager.FD_TRAN_DATE;
			this.TranNoField = FieldManager.FD_TRAN_NO;
			this.TranIdField = FieldManager.FD_TRAN_ID;
		}

		/// <summary>
		/// Chèn các giá trị mặc định vào CSDL
		/// </summary>
		protected override void InsertDefaultConfigs()
		{
			// Each setting is written back with its current value, and flags count as on only when
			// the value equals 1, so a stored 2 becomes false; the date format is passed through
			// unchanged.
			InsertConfigValue(ConfigInfo.BS_USE_ID, ConfigGroup.SYSTEM, GetConfigValue(ConfigInfo.BS_USE_ID, ConfigGroup.SYSTEM,false) == 1);
			InsertConfigValue(ConfigInfo.BS_USE_NO, ConfigGroup.SYSTEM, GetConfigValue(ConfigInfo.BS_USE_NO, ConfigGroup.SYSTEM,false) == 1);
			InsertConfigValue(ConfigInfo.BS_DATE_FORMAT, ConfigGroup.SYSTEM, GetConfigValue(ConfigInfo.BS_DATE_FORMAT, ConfigGroup.SYSTEM,false));
			InsertConfigValue(ConfigInfo.BS_USE_BARCODE_SCANNER, ConfigGroup.DEPARTMENT, GetConfigValue(ConfigInfo.BS_USE_BARCODE_SCANNER, ConfigGroup.DEPARTMENT,false) == 1); 
		}
		
		/// <summary>
		/// mHr_Asset_Rq
		/// </summary>
		public Hr_Asset_Rq Hr_Asset_Rq
		{
			get{return mHr_Asset_Rq;} 
		}
		
		/// <summary>
		/// mHr_Asset_Rq_Detail
		/// </summary>
		public Hr_Asset_Rq_Detail Hr_Asset_Rq_Detail
		{
			get{return mHr_Asset_Rq_Detail;} 
		}
		
		#region ChangeTranId, LoadDM, RefreshDm, AddNewData
		public override void ChangeTranId()
		{
			// Does nothing until the header object exists; otherwise it reloads header defaults
			// and configs for the new TranId.
			if ( mHr_Asset_Rq != null )
			{
				mHr_Asset_Rq.TranId = TranId;
				mHr_Asset_Rq.LoadDefaultValue(TranId);
				RegisterDefaultValues();
				LoadConfigValue();
			}
		}

		public override void LoadDm()
		{

			// Each table is loaded only if missing, so repeated calls keep existing tables.
			// SY_USER and BS_TRAN are each loaded twice, under a second name (SY_USER_M,
			// BS_TRAN_STABLE).
			if ( mDataSet.Tables.IndexOf("BS_ASSET") < 0 )
			{
				DataTable tTable10 = GARRERIAMain.TableManager.LoadLocalizedTable(mDataSet, "BS_ASSET", "BS_ASSET", "ASSET_ID");
			}
			if ( mDataSet.Tables.IndexOf("HR_EMPLOYEE") < 0 )
			{
				DataTable tTable11 = GARRERIAMain.TableManager.LoadLocalizedTable(mDataSet, "HR_EMPLOYEE", "HR_EMPLOYEE", "EMPLOYEE_ID");
			}
			if ( mDataSet.Tables.IndexOf("SY_USER") < 0 )
			{
				DataTable tTable12 = GARRERIAMain.TableManager.LoadLocalizedTable(mDataSet, "SY_USER", "SY_USER", "USER_ID");
			}
			if ( mDataSet.Tables.IndexOf("SY_USER_M") < 0 )
			{
				DataTable tTable13 = GARRERIAMain.TableManager.LoadLocalizedTable(mDataSet, "SY_USER", "SY_USER_M", "USER_ID");
			}
			if ( mDataSet.Tables.IndexOf("BS_TRAN") < 0 )
			{
				DataTable tTable14 = GARRERIAMain.TableManager.LoadLocalizedTable(mDataSet, "BS_TRAN", "BS_TRAN", "TRAN_ID");
			}
			if ( mDataSet.Tables.IndexOf("BS_TRAN_STABLE") < 0 )
			{
				DataTable tTable15 = GARRERIAMain.TableManager.LoadLocalizedTable(mDataSet, "BS_TRAN", "BS_TRAN_STABLE", "TRAN_ID");
			}
			if ( mDataSet.Tables.IndexOf("HR_THLV_SHIFT_COM") < 0 )
			{
				DataTable tTable16 = GARRERIAMain.TableManager.LoadLocalizedTable(mDataSet, "HR_THLV_SHIFT_COM", "HR_THLV_SHIFT_COM", "SHIFT_ID");
			}
		}

		public override void RefreshDm()
		{
			// Unlike LoadDm, this reloads HR_EMPLOYEE every time, and it refreshes no other table.
			DataTable tTable = GARRERIAMain.TableManager.LoadLocalizedTable(mDataSet, "HR_EMPLOYEE", "HR_EMPLOYEE", "EMPLOYEE_ID");
		}

		/// <summary>
		/// Thêm dữ liệu mới
		/// </summary>
		public override void AddNewData()
		{
			// Existing rows are cleared so the form holds exactly one new header row and one new
			// detail row.
			ClearData();
			DataRow mTarget = ObjectList[0].AddNew();
			// A new-number value is filled in only when BS_USE_NO is true and a TRAN_NO field is
			// set; the constructor sets that field.
			if ( CDM.GARRERIAUtils.CBool(GetConfigValue(ConfigInfo.BS_USE_NO, ConfigGroup.SYSTEM, false)) )
			{
				if ( !string.IsNullOrEmpty(TranNoField) )
				{
					mTarget["TRAN_NO"] = GARRERIAMain.SystemVars.GetSystemVar(SystemVarInfo.FTSHRM_NEW_NO);
				}
			}

			// Links the first detail row to the header by copying whatever REQUIREMENT_ID the new
			// header row holds at this point.
			ObjectList[1].AddNew()["REQUIREMENT_ID"] = mTarget["REQUIREMENT_ID"];

			EndEdit();
		}
		#endregion
	}
}
