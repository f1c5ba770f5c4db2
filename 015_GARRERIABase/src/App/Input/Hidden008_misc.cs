// The same kind of classes as PackedStringTable.cs and Hidden007_misc.cs, for the query and text
// stores that part 008's folders ASM and MES read their SQL texts from by a key or a resource
// name. The stores are not in the source tree and these classes hold none of them: a text reads as
// empty. Nothing is decoded.

namespace GARRERIA.HRMUI.ASM
{
	/// <summary>Rpt_As_Assets_Maintenance_Log.cs: its report query by key.</summary>
	internal static class SQLString
	{
		internal static string GetReport(SQLKey key)
		{
			return string.Empty;
		}
	}

	/// <summary>The keys of the report queries read through SQLString.GetReport.</summary>
	internal enum SQLKey
	{
		Rpt_Maintenance_Log
	}

	/// <summary>Rpt_Hr_Rotation_Assets.cs: its query texts by name, for a key list.</summary>
	internal static class SQLMain
	{
		internal static string GetSQLCommand(string name, string keys, string condition)
		{
			return string.Empty;
		}
	}

	/// <summary>A typed empty value: the reports (Rpt_Hr_Rotation_Assets, Rpt_As_Assets_Maintenance_Plan)
	/// start with no shared DataSet and load their own.</summary>
	internal static class DataSetHolder
	{
		internal static System.Data.DataSet SharedDataSet { get { return null; } }
	}
}

namespace GARRERIA.HRMUI.MES
{
	/// <summary>Rpt_Hr_Vote_Create.cs: its query texts and query parts as resources.</summary>
	internal static class SQLHrTrainingRs
	{
		internal static class SQLString
		{
			internal static readonly string GetOrganName = string.Empty;
			internal static readonly string GetDepartmentName = string.Empty;
			internal static readonly string GetEmployeeInfo = string.Empty;
		}

		internal static class SQLSearch
		{
			internal static readonly string PartionCode_Like = string.Empty;
			internal static readonly string EmployeeNo_SubQuery = string.Empty;
		}

		internal static class SQLSubQuery
		{
			internal static readonly string OrgCode_InSubQuery = string.Empty;
		}
	}
}

namespace Resources
{
	/// <summary>FrmHrm_Si_Ins_Detail.cs: the typed view of its data object.</summary>
	internal static class EmployeeInsuranceCast
	{
		internal static GARRERIA.HRMBusiness.SI.Si_Employee_Insurance Cast(object value)
		{
			return (GARRERIA.HRMBusiness.SI.Si_Employee_Insurance)value;
		}
	}
}

namespace GARRERIA.HRMUI.Common
{
	/// <summary>FrmHrm_Bi_Timework_Plan_EditList.cs: its texts read from a resource by name (the resource
	/// is not in the tree: a text reads as empty).</summary>
	internal static class ResourceStrings
	{
		internal static string GetResourceString(ProgramNames name)
		{
			return string.Empty;
		}
	}

	/// <summary>The resource names read through ResourceStrings.GetResourceString.</summary>
	internal enum ProgramNames
	{
		HRM_DD_CAC_LOAICAC_IP,
		HRM_DD_CODE_CA1,
		HRM_DD_CODE_CA2,
		HRM_DD_CODE_CA3,
		HRM_DD_CODE_CA4,
		HRM_DD_CODE_CA5,
		HRM_DD_CODE_CA6,
		HRM_DD_CODE_CA7,
		HRM_DD_DAY_A_CODE,
		HRM_DD_DAY_B_CODE,
		HRM_DD_DAY_DEBT,
		HRM_DD_DM_LOAICAC,
		HRM_DD_DONVI,
		HRM_DD_ENDDATE,
		HRM_DD_FROMDATE,
		HRM_DD_LOKHONGCHOAO,
		HRM_DD_MACHAMCONG,
		HRM_DD_NGAYHETHAN_CA,
		HRM_DD_NGAYTAO_CA,
		HRM_DD_PHANLOAICA,
		HRM_DD_SD_LAM_DEM,
		HRM_DD_SD_MIN_OT1,
		HRM_DD_SD_MIN_OT2,
		HRM_DD_SD_MIN_OT3,
		HRM_DD_SD_NGAY_CN,
		HRM_DD_SD_NGAY_LE,
		HRM_DD_SD_NGAY_PHEP,
		HRM_DD_SD_NGAY_ROI,
		HRM_DD_SD_NGAY_T7,
		HRM_DD_SD_NS,
		HRM_DD_STARTDATE,
		HRM_DD_TODATE,
		KHONG_HIEUCHINH_COT,
		LOAI,
		LOCKAUTHORITY,
		PAYROLL_DD_MADONVI,
		PAYROLL_DD_MAPHONGBAN,
		PAYROLL_DD_PHONGBAN,
		PAYROLL_TREENODE,
		PB,
		TIMEWORK_PLAN_AFTERNOON_HOLIDAY,
		TIMEWORK_PLAN_AFTERNOON_SATURDAY,
		TIMEWORK_PLAN_AFTERNOON_SUNDAY,
		TIMEWORK_PLAN_AFTERNOON_WEEKDAY,
		TIMEWORK_PLAN_EVENING_HOLIDAY,
		TIMEWORK_PLAN_EVENING_SATURDAY,
		TIMEWORK_PLAN_EVENING_SUNDAY,
		TIMEWORK_PLAN_EVENING_WEEKDAY,
		TIMEWORK_PLAN_FRIDAY_IN,
		TIMEWORK_PLAN_FRIDAY_NC,
		TIMEWORK_PLAN_FRIDAY_OT1,
		TIMEWORK_PLAN_FRIDAY_OT2,
		TIMEWORK_PLAN_FRIDAY_OT3,
		TIMEWORK_PLAN_FRIDAY_OUT,
		TIMEWORK_PLAN_MONDAY_IN,
		TIMEWORK_PLAN_MONDAY_NC,
		TIMEWORK_PLAN_MONDAY_OT1,
		TIMEWORK_PLAN_MONDAY_OT2,
		TIMEWORK_PLAN_MONDAY_OT3,
		TIMEWORK_PLAN_MONDAY_OUT,
		TIMEWORK_PLAN_MORNING_HOLIDAY,
		TIMEWORK_PLAN_MORNING_HOLIDAY_IN,
		TIMEWORK_PLAN_MORNING_SATURDAY,
		TIMEWORK_PLAN_MORNING_SATURDAY_IN,
		TIMEWORK_PLAN_MORNING_SUNDAY,
		TIMEWORK_PLAN_MORNING_SUNDAY_IN,
		TIMEWORK_PLAN_MORNING_WEEKDAY,
		TIMEWORK_PLAN_MORNING_WEEKDAY_IN,
		TIMEWORK_PLAN_SATURDAY_IN,
		TIMEWORK_PLAN_SATURDAY_NC,
		TIMEWORK_PLAN_SATURDAY_OT1,
		TIMEWORK_PLAN_SATURDAY_OT2,
		TIMEWORK_PLAN_SATURDAY_OT3,
		TIMEWORK_PLAN_SATURDAY_OUT,
		TIMEWORK_PLAN_SUNDAY_IN,
		TIMEWORK_PLAN_SUNDAY_NC,
		TIMEWORK_PLAN_SUNDAY_OT1,
		TIMEWORK_PLAN_SUNDAY_OT2,
		TIMEWORK_PLAN_SUNDAY_OT3,
		TIMEWORK_PLAN_SUNDAY_OUT,
		TIMEWORK_PLAN_THURSTDAY_IN,
		TIMEWORK_PLAN_THURSTDAY_NC,
		TIMEWORK_PLAN_THURSTDAY_OT1,
		TIMEWORK_PLAN_THURSTDAY_OT2,
		TIMEWORK_PLAN_THURSTDAY_OT3,
		TIMEWORK_PLAN_THURSTDAY_OUT,
		TIMEWORK_PLAN_TUESDAY_IN,
		TIMEWORK_PLAN_TUESDAY_NC,
		TIMEWORK_PLAN_TUESDAY_OT1,
		TIMEWORK_PLAN_TUESDAY_OT2,
		TIMEWORK_PLAN_TUESDAY_OT3,
		TIMEWORK_PLAN_TUESDAY_OUT,
		TIMEWORK_PLAN_WEDNESDAY_IN,
		TIMEWORK_PLAN_WEDNESDAY_NC,
		TIMEWORK_PLAN_WEDNESDAY_OT1,
		TIMEWORK_PLAN_WEDNESDAY_OT2,
		TIMEWORK_PLAN_WEDNESDAY_OT3,
		TIMEWORK_PLAN_WEDNESDAY_OUT
	}

	/// <summary>FrmHrm_Bi_Timework_Plan_EditList.cs: its view settings from the packed store (numbers read
	/// as zero, flags as false).</summary>
	internal static class GeneralProperties
	{
		internal static class CommonProperties
		{
			internal static readonly int ShowTreeList = 0;
			internal static readonly bool ShowCodeTreeList = false;
			internal static readonly int IsAppearPR = 0;
			internal static readonly int IsPhanTrang = 0;
		}
	}
}
