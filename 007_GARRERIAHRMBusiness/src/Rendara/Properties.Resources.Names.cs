// The part's own resource class (GARRERIA.HRMBusiness.Properties.Resources), with the names that
// Mes_Line_PMS.cs ... read from it. The part's resource file is not in the tree: each name reads as itself.
namespace GARRERIA.HRMBusiness.Properties
{
	internal partial class Resources
	{
		internal const string CheckCancelReasonId = "CheckCancelReasonId";
		internal const string CheckId = "CheckId";
		internal const string EndTime = "EndTime";
		internal const string EndTimeSize = "EndTimeSize";
		internal const string FromDate = "FromDate";
		internal const string HrmCheckCancelReasonIdnew = "HrmCheckCancelReasonIdnew";
		internal const string HrmCode = "HrmCode";
		internal const string HrmEmpTimeList = "HrmEmpTimeList";
		internal const string HrmLineCode = "HrmLineCode";
		internal const string HrmMesLinePmsRelatedList = "HrmMesLinePmsRelatedList";
		internal const string HrmMesLinePmse = "HrmMesLinePmse";
		internal const string HrmMesLinePmslist = "HrmMesLinePmslist";
		internal const string HrmMesLinePmslistName = "HrmMesLinePmslistName";
		internal const string HrmMesLinePmslistName_CA = "HrmMesLinePmslistName_CA";
		internal const string HrmMesLinePmslistName_DTNGD1 = "HrmMesLinePmslistName_DTNGD1";
		internal const string HrmMesLinePmslistName_End = "HrmMesLinePmslistName_End";
		internal const string HrmMesLinePmslistName_End2 = "HrmMesLinePmslistName_End2";
		internal const string HrmMesLinePmslistName_End3 = "HrmMesLinePmslistName_End3";
		internal const string HrmMesLinePmslistName_S = "HrmMesLinePmslistName_S";
		internal const string HrmMesLinePmslistName_SX = "HrmMesLinePmslistName_SX";
		internal const string HrmMesLinePmslistName_TL = "HrmMesLinePmslistName_TL";
		internal const string HrmMesLinePmslistName_YCEnd = "HrmMesLinePmslistName_YCEnd";
		internal const string HrmMesLinePmslistName_YCItem = "HrmMesLinePmslistName_YCItem";
		internal const string HrmMesLinePmslistName_YCStart = "HrmMesLinePmslistName_YCStart";
		internal const string HrmMesLinePmslistTableIndex = "HrmMesLinePmslistTableIndex";
		internal const string HrmMesLinePmslistdt = "HrmMesLinePmslistdt";
		internal const string HrmMesLinePmslisteNew = "HrmMesLinePmslisteNew";
		internal const string HrmMesLinePmslistgId = "HrmMesLinePmslistgId";
		internal const string HrmMesLinelist = "HrmMesLinelist";
		internal const string HrmMesLinelistNew = "HrmMesLinelistNew";
		internal const string HrmRendaraMesProductionLineDailyReportUsp = "HrmRendaraMesProductionLineDailyReportUsp";
		internal const string HrmTeamCode = "HrmTeamCode";
		internal const string HrmTeamlist = "HrmTeamlist";
		internal const string Id__c = "Id__c";
		internal const string Id__cSize = "Id__cSize";
		internal const string LineId = "LineId";
		internal const string LinePrId__c = "LinePrId__c";
		internal const string LinePrId__cSize = "LinePrId__cSize";
		internal const string Line_Id = "Line_Id";
		internal const string Line_IdSize = "Line_IdSize";
		internal const string Line_Preparation_ProductExcludedFieldList = "Line_Preparation_ProductExcludedFieldList";
		internal const string ModelId__c = "ModelId__c";
		internal const string ModelId__cSize = "ModelId__cSize";
		internal const string Number6 = "Number6";
		internal const string OperationPhoto3 = "OperationPhoto3";
		internal const string OperationPhoto3Size = "OperationPhoto3Size";
		internal const string OperationPhoto4 = "OperationPhoto4";
		internal const string OperationPhoto4Size = "OperationPhoto4Size";
		internal const string OperationPoint = "OperationPoint";
		internal const string OperationPointSize = "OperationPointSize";
		internal const string OperationTechReport = "OperationTechReport";
		internal const string OperationTechReportIsRequired = "OperationTechReportIsRequired";
		internal const string OperationTechReportSize = "OperationTechReportSize";
		internal const string Plan_code = "Plan_code";
		internal const string Product_Code = "Product_Code";
		internal const string Product_CodeSize = "Product_CodeSize";
		internal const string Qty = "Qty";
		internal const string QtySize = "QtySize";
		internal const string ShiftCode__c = "ShiftCode__c";
		internal const string ShiftCode__cSize = "ShiftCode__cSize";
		internal const string ShiftDay = "ShiftDay";
		internal const string ShiftDaySize = "ShiftDaySize";
		internal const string StartTime = "StartTime";
		internal const string StartTimeSize = "StartTimeSize";
		internal const string TableIndex = "TableIndex";
		internal const string TechReq__c = "TechReq__c";
		internal const string TechReq__cSize = "TechReq__cSize";
		internal const string Todate = "Todate";
		internal const string WipFrom = "WipFrom";
		internal const string WipFromSize = "WipFromSize";
		internal const string YCLine = "YCLine";
		internal const string YCSchedule = "YCSchedule";
		internal const string _Code = "_Code";
		internal const string _D = "_D";
	}
}
