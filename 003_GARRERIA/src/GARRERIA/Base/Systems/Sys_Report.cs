using System.Collections.Generic;
using System.Data;
using GARRERIA.Base.Classes;

namespace GARRERIA.Base.Systems
{
	/// <summary>
	/// The reports of the program (table SYS_REPORT), as the report list edits them. Each _COLUMN
	/// constant is the name of its column; INDEX.REPORTTYPE names the report-type lookup.
	/// </summary>
	public class Sys_Report : ObjectBase
	{
		public const string TABLE_NAME = "SYS_REPORT";
		public const string _ACCESS_TYPE = "ACCESS_TYPE";
		public const string _CASEDATE = "CASEDATE";
		public const string _CASETYPE = "CASETYPE";
		public const string _CBM_NO = "CBM_NO";
		public const string _COPIES = "COPIES";
		public const string _DEPT_SEQ = "DEPT_SEQ";
		public const string _DOC_DESCRIPTION = "DOC_DESCRIPTION";
		public const string _EDITOR = "EDITOR";
		public const string _EXTENDED_MASTERCODE = "EXTENDED_MASTERCODE";
		public const string _INQUIRYEXTSUB = "INQUIRYEXTSUB";
		public const string _INQUIRYRESULT = "INQUIRYRESULT";
		public const string _INQUIRYSUB = "INQUIRYSUB";
		public const string _INQUIRY_TYPE = "INQUIRY_TYPE";
		public const string _INQUIRY_TYPE_VALUE = "INQUIRY_TYPE_VALUE";
		public const string _INTERNAL = "INTERNAL";
		public const string _IPCO_NAME_9002 = "IPCO_NAME_9002";
		public const string _IS_MODULE_REPORT = "IS_MODULE_REPORT";
		public const string _MASTERCODE = "MASTERCODE";
		public const string _MODEL_NO = "MODEL_NO";
		public const string _MODULE = "MODULE";
		public const string _MODULE_TYPE = "MODULE_TYPE";
		public const string _MODULE_TYPE_VALUE = "MODULE_TYPE_VALUE";
		public const string _NAME = "NAME";
		public const string _NOT_FOR_GUEST = "NOT_FOR_GUEST";
		public const string _NOT_USE_OLD_FORMAT = "NOT_USE_OLD_FORMAT";
		public const string _OLD_FILE_NAME = "OLD_FILE_NAME";
		public const string _ORDERING = "ORDERING";
		public const string _QA_FILELIST_NAME = "QA_FILELIST_NAME";
		public const string _REORDER = "REORDER";
		public const string _REPORTTYPE = "REPORTTYPE";
		public const string _REPORTTYPEVALUE = "REPORTTYPEVALUE";
		public const string _SORT_ORDER = "SORT_ORDER";
		public const string _STANDARDTYPE = "STANDARDTYPE";
		public const string _TEMPLATE_GROUP_COMPANY = "TEMPLATE_GROUP_COMPANY";
		public const string _UNUSED_ACCESS = "UNUSED_ACCESS";
		public const string _USER_ACCESS = "USER_ACCESS";
		public const string _WATERMARK = "WATERMARK";
		public const string _WORKEVENTPROCESS = "WORKEVENTPROCESS";
		public const string _WORKEVENTRESULT = "WORKEVENTRESULT";
		public const string _WORKNOTE = "WORKNOTE";

		public static class INDEX
		{
			public const string REPORTTYPE = "REPORTTYPE";
		}

		public Sys_Report(GARRERIAMain ftsmain)
			: base(ftsmain, TABLE_NAME)
		{
			LoadData();
			LoadFields();
		}

		public override void LoadFields()
		{
			FieldCollection = new List<FieldInfo>();
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, _ACCESS_TYPE, DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, _CASEDATE, DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, _CASETYPE, DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, _CBM_NO, DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, _COPIES, DbType.Int32, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, _DEPT_SEQ, DbType.Int32, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, _DOC_DESCRIPTION, DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, _EDITOR, DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, _EXTENDED_MASTERCODE, DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, _INQUIRYEXTSUB, DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, _INQUIRYRESULT, DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, _INQUIRYSUB, DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, _INQUIRY_TYPE, DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, _INQUIRY_TYPE_VALUE, DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, _INTERNAL, DbType.Boolean, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, _IPCO_NAME_9002, DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, _IS_MODULE_REPORT, DbType.Boolean, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, _MASTERCODE, DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, _MODEL_NO, DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, _MODULE_TYPE, DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, _MODULE_TYPE_VALUE, DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, _NAME, DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, _NOT_FOR_GUEST, DbType.Boolean, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, _NOT_USE_OLD_FORMAT, DbType.Boolean, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, _OLD_FILE_NAME, DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, _ORDERING, DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, _QA_FILELIST_NAME, DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, _REORDER, DbType.Boolean, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, _REPORTTYPE, DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, _REPORTTYPEVALUE, DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, _SORT_ORDER, DbType.Int32, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, _STANDARDTYPE, DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, _TEMPLATE_GROUP_COMPANY, DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, _UNUSED_ACCESS, DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, _USER_ACCESS, DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, _WATERMARK, DbType.Int32, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, _WORKEVENTPROCESS, DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, _WORKEVENTRESULT, DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, _WORKNOTE, DbType.String, true));
		}
	}

	/// <summary>The report types: INDEX.REPORT_TYPEVALUE is the column shown for a type.</summary>
	public static class Sys_ReportType
	{
		public static class INDEX
		{
			public const string REPORT_TYPEVALUE = "REPORT_TYPEVALUE";
		}
	}
}
