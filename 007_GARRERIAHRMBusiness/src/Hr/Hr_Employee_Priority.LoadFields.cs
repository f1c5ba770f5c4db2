/*
 * Builds the column description list for the Hr_Employee_Priority table and the comma-separated
 * ExcludedFieldList for the same object. LoadFields overrides the ObjectBase member, so each
 * field's metadata comes from GARRERIAMain.FieldManager.GetFieldInfo. Each call passes the
 * TableName property, a column name, a System.Data.DbType and a boolean flag. The method reads no
 * instance state other than TableName and writes only FieldCollection and ExcludedFieldList. Any
 * code that reads either of those two members depends on this method having run first.
 */
using System;
using System.Collections.Generic;
using System.Data;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Classes;

namespace GARRERIA.HRMBusiness.HR
{
	public partial class Hr_Employee_Priority: ObjectBase
	{
		/// <summary>
		/// Builds the list in source order, one GetFieldInfo call per column, then assigns the
		/// exclusion string. Adding a column means adding both a GetFieldInfo line and a matching
		/// name in the string at the end, so the two stay in step.
		/// </summary>
		public override void LoadFields()
		{
			// The list is created fresh on every call, so running LoadFields again replaces the
			// earlier entries rather than appending duplicates.
			FieldCollection = new List<FieldInfo>();
			// Hr_Employee_PriorityID is the only column passed a false flag; every other call
			// passes true. Boolean.Parse on these fixed literals always returns the same constant.
			// A mistyped literal would throw FormatException when the method runs, not at compile
			// time.
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"Hr_Employee_PriorityID",DbType.String,Boolean.Parse("False")));
			// EmployeeID is the only column besides the table's own ID that is registered as
			// DbType.String.
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"EmployeeID",DbType.String,Boolean.Parse("True")));
			// MonthYear is stored as a single Int32 column, not a date, while the separate
			// calculation dates further down use DbType.Date.
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"MonthYear",DbType.Int32,Boolean.Parse("True")));
			// From here the block mixes two types. Hours, distances, amounts, advances and prices
			// use DbType.Single. Count columns such as SwingShiftCount, OutvesselCount and
			// GiftCount use DbType.Int32.
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"SwingShiftHours",DbType.Single,Boolean.Parse("True")));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"SwingShiftDistance",DbType.Single,Boolean.Parse("True")));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"SwingShiftCount",DbType.Int32,Boolean.Parse("True")));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"SwingShiftAmount",DbType.Single,Boolean.Parse("True")));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"OutvesselCount",DbType.Int32,Boolean.Parse("True")));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"SQCount",DbType.Int32,Boolean.Parse("True")));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"SQAmount",DbType.Single,Boolean.Parse("True")));
			// ToOilDate is the first DbType.Date column; ToOilField right after it is Int32 and
			// ToOilHours is Single.
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"ToOilDate",DbType.Date,Boolean.Parse("True")));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"ToOilField",DbType.Int32,Boolean.Parse("True")));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"ToOilHours",DbType.Single,Boolean.Parse("True")));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"OutvesselAdvance",DbType.Single,Boolean.Parse("True")));
			// INTVVADvance keeps this exact mixed capitalisation here and in ExcludedFieldList
			// below, so the two spellings match.
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"INTVVADvance",DbType.Single,Boolean.Parse("True")));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"INTVVCount",DbType.Int32,Boolean.Parse("True")));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"OtherAdvance",DbType.Single,Boolean.Parse("True")));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"GiftCount",DbType.Int32,Boolean.Parse("True")));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"GiftPrice",DbType.Single,Boolean.Parse("True")));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"T2toT1Count",DbType.Int32,Boolean.Parse("True")));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"T2toT1Amount",DbType.Single,Boolean.Parse("True")));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"LandOverTime1Count",DbType.Int32,Boolean.Parse("True")));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"LandOverTime1Amount",DbType.Single,Boolean.Parse("True")));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"LandOverTime2Count",DbType.Int32,Boolean.Parse("True")));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"LandOverTime2Amount",DbType.Single,Boolean.Parse("True")));
			// SwingShiftTotal, ThanhRenbevanUnhingShift, SoNgaySQ and ThanhRenbevanSQ are registered as
			// Int32 even though the matching amount fields above are Single, so any fractional
			// part of these totals is not kept in storage.
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"SwingShiftTotal",DbType.Int32,Boolean.Parse("True")));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"ThanhRenbevanUnhingShift",DbType.Int32,Boolean.Parse("True")));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"SoNgaySQ",DbType.Int32,Boolean.Parse("True")));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"ThanhRenbevanSQ",DbType.Int32,Boolean.Parse("True")));
			// These six NgayTinh dates use DbType.Date, the same type as ToOilDate above.
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"NgayTinhPhuCap_IOTP",DbType.Date,Boolean.Parse("True")));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"NgayTinhPhuCap_OTP",DbType.Date,Boolean.Parse("True")));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"NgayTinhPhuCap_INTVV",DbType.Date,Boolean.Parse("True")));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"NgayTinhPhuCap_Gift",DbType.Date,Boolean.Parse("True")));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"NgayTinhPC_T2toT1",DbType.Date,Boolean.Parse("True")));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"NgayTinhPC_SQ",DbType.Date,Boolean.Parse("True")));
			// From here to the end, nearly every column is DbType.Decimal, unlike the Single
			// amounts in the first block. This includes the HSPC_ factors, the Luong and PC
			// figures, and the _Temp columns.
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"HSPC_Land_OT",DbType.Decimal,Boolean.Parse("True")));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"HSPC_Land_OT1",DbType.Decimal,Boolean.Parse("True")));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"PhuCapOffshore",DbType.Decimal,Boolean.Parse("True")));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"LuongCoBanCPMoi",DbType.Decimal,Boolean.Parse("True")));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"ChucDanhTemp",DbType.Decimal,Boolean.Parse("True")));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"ChucDanhCPTemp",DbType.Decimal,Boolean.Parse("True")));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"HSLuong_Temp",DbType.Decimal,Boolean.Parse("True")));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"HSLuongCP_Temp",DbType.Decimal,Boolean.Parse("True")));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"PCOTLandPriority",DbType.Decimal,Boolean.Parse("True")));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"PCDiLaiBienPriority",DbType.Decimal,Boolean.Parse("True")));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"PCOffShorePriority",DbType.Decimal,Boolean.Parse("True")));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"LuongCBCPAfterPriority",DbType.Decimal,Boolean.Parse("True")));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"LuongCBPriority",DbType.Decimal,Boolean.Parse("True")));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"LuongCBCPPriority",DbType.Decimal,Boolean.Parse("True")));
			// ProgramLevelTempID, MaintenanceLevelTempID and GroupLevelTempID are typed Decimal,
			// even though the table's own key and EmployeeID above are String.
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"ProgramLevelTempID",DbType.Decimal,Boolean.Parse("True")));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"MaintenanceLevelTempID",DbType.Decimal,Boolean.Parse("True")));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"HSPC_DL",DbType.Decimal,Boolean.Parse("True")));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"CPLV",DbType.Decimal,Boolean.Parse("True")));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"CPThamNien_Temp",DbType.Decimal,Boolean.Parse("True")));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"GroupLevelTempID",DbType.Decimal,Boolean.Parse("True")));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"LanhDao",DbType.Decimal,Boolean.Parse("True")));
			// These four _Temp columns differ only by the BHXH and CP parts of their names, so
			// copying a line here needs care to keep each name unique.
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"LuongCBPriority_Temp",DbType.Decimal,Boolean.Parse("True")));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"LuongCBBHXHPriority_Temp",DbType.Decimal,Boolean.Parse("True")));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"LuongCBCPPriority_Temp",DbType.Decimal,Boolean.Parse("True")));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"LuongCBCPBHXHPriority_Temp",DbType.Decimal,Boolean.Parse("True")));
			// These eight PriorityCalc columns come in two sets of four. The second set repeats
			// the first set's names with a Temp suffix, and each set covers the LuongThuViec,
			// LuongBHXH, PCThamNienThuViec and PCThamNienBHXH columns.
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"PriorityCalcLuongThuViec",DbType.Decimal,Boolean.Parse("True")));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"PriorityCalcLuongBHXH",DbType.Decimal,Boolean.Parse("True")));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"PriorityCalcPCThamNienThuViec",DbType.Decimal,Boolean.Parse("True")));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"PriorityCalcPCThamNienBHXH",DbType.Decimal,Boolean.Parse("True")));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"PriorityCalcLuongThuViecTemp",DbType.Decimal,Boolean.Parse("True")));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"PriorityCalcLuongBHXHTemp",DbType.Decimal,Boolean.Parse("True")));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"PriorityCalcPCThamNienThuViecTemp",DbType.Decimal,Boolean.Parse("True")));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"PriorityCalcPCThamNienBHXHTemp",DbType.Decimal,Boolean.Parse("True")));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"CPNhiemVu_Temp",DbType.Decimal,Boolean.Parse("True")));
			// CalWorkHours is the only column registered as DbType.Boolean.
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"CalWorkHours",DbType.Boolean,Boolean.Parse("True")));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"HSPC_DT",DbType.Decimal,Boolean.Parse("True")));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"HSPC_SK",DbType.Decimal,Boolean.Parse("True")));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"HSPC_TN",DbType.Decimal,Boolean.Parse("True")));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"HSPC_TH",DbType.Decimal,Boolean.Parse("True")));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"PCTrachNhiemLanhDao_Temp",DbType.Decimal,Boolean.Parse("True")));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"PCChucDanhThamNien_Temp",DbType.Decimal,Boolean.Parse("True")));
			// The string starts with a comma, so every name in it, including the first, follows a
			// comma; the last name has no comma after it. It lists TableName and every column
			// registered above. The order is the same as the GetFieldInfo calls, except that
			// MonthYear comes before EmployeeID here.
			ExcludedFieldList=(",TableName,Hr_Employee_PriorityID,MonthYear,EmployeeID,SwingShiftHours,SwingShiftDistance,SwingShiftCount,SwingShiftAmount,OutvesselCount,SQCount,SQAmount,ToOilDate,ToOilField,ToOilHours,OutvesselAdvance,INTVVADvance,INTVVCount,OtherAdvance,GiftCount,GiftPrice,T2toT1Count,T2toT1Amount,LandOverTime1Count,LandOverTime1Amount,LandOverTime2Count,LandOverTime2Amount,SwingShiftTotal,ThanhRenbevanUnhingShift,SoNgaySQ,ThanhRenbevanSQ,NgayTinhPhuCap_IOTP,NgayTinhPhuCap_OTP,NgayTinhPhuCap_INTVV,NgayTinhPhuCap_Gift,NgayTinhPC_T2toT1,NgayTinhPC_SQ,HSPC_Land_OT,HSPC_Land_OT1,PhuCapOffshore,LuongCoBanCPMoi,ChucDanhTemp,ChucDanhCPTemp,HSLuong_Temp,HSLuongCP_Temp,PCOTLandPriority,PCDiLaiBienPriority,PCOffShorePriority,LuongCBCPAfterPriority,LuongCBPriority,LuongCBCPPriority,ProgramLevelTempID,MaintenanceLevelTempID,HSPC_DL,CPLV,CPThamNien_Temp,GroupLevelTempID,LanhDao,LuongCBPriority_Temp,LuongCBBHXHPriority_Temp,LuongCBCPPriority_Temp,LuongCBCPBHXHPriority_Temp,PriorityCalcLuongThuViec,PriorityCalcLuongBHXH,PriorityCalcPCThamNienThuViec,PriorityCalcPCThamNienBHXH,PriorityCalcLuongThuViecTemp,PriorityCalcLuongBHXHTemp,PriorityCalcPCThamNienThuViecTemp,PriorityCalcPCThamNienBHXHTemp,CPNhiemVu_Temp,CalWorkHours,HSPC_DT,HSPC_SK,HSPC_TN,HSPC_TH,PCTrachNhiemLanhDao_Temp,PCChucDanhThamNien_Temp");
		}
	}
}
