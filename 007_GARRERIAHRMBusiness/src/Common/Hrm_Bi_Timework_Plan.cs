/*
 * Loads, creates and validates rows of the shift-work plan table for a date range, keeping them in
 * an in-memory DataSet handled by the ObjectBase base class. The date-range properties feed the
 * stored-procedure call in LoadData and are also copied into each row made by AddNew. LoadData
 * replaces the table's rows and then calls LoadOtherDm, which attaches organization and Hrm_Bi_Ts
 * lookup tables to the same DataSet. LoadFields describes the table's columns to the base class.
 * CheckBusinessRules rejects any live row whose Pr_Org_Id is blank.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Security;

namespace GARRERIA.HRMBusiness.Common
{
	//Class Name: Hrm_Bi_Timework_Plan
	// kế hoạch ca làm

	public class Hrm_Bi_Timework_Plan : ObjectBase
	{
		#region Constructor
		/// <summary>
		/// Loads rows right away. Property initializers run before the constructor body, so this
		/// first load always uses DayStart and DayEnd equal to today. Setting the range through an
		/// object initializer happens only after this load, so LoadData must be called again to use
		/// it.
		/// </summary>
		public Hrm_Bi_Timework_Plan(GARRERIAMain ftsmain)
			: base(ftsmain, "[Hrm_Bi_Timework_Plan]")
		{ LoadData(); LoadFields(); }
        /// <summary>
        /// Passing true skips the initial query and leaves the DataSet without loaded rows, while
        /// the column metadata is still built. This lets a caller set DayStart, DayEnd or Pr_Org_Id
        /// first and then call LoadData or AddNew itself.
        /// </summary>
        public Hrm_Bi_Timework_Plan(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "[Hrm_Bi_Timework_Plan]")
        { if(!isempty) LoadData(); LoadFields(); }
		/// <summary>
		/// Wraps a DataSet the caller already holds instead of querying, so only the column
		/// metadata is built here.
		/// </summary>
		public Hrm_Bi_Timework_Plan(GARRERIAMain ftsmain, DataSet ds)
			: base(ftsmain, ds, "[Hrm_Bi_Timework_Plan]")
		{ LoadFields(); }
		/// <summary>
		/// Same as the DataSet constructor, but the caller also supplies a table name that is
		/// passed to the base class with the bracketed table name.
		/// </summary>
		public Hrm_Bi_Timework_Plan(GARRERIAMain ftsmain, DataSet ds, string tablename)
			: base(ftsmain, ds, tablename, "[Hrm_Bi_Timework_Plan]")
		{ LoadFields(); }

		#endregion End Constructor
		/// <summary>
		/// Start of the range sent to the stored procedure in LoadData, and the value AddNew writes
		/// into the DayStart column of new rows. It defaults to midnight of the current day.
		/// </summary>
		public DateTime DayStart { get; set; } = DateTime.Today;
		/// <summary>
		/// End of the range for LoadData and the value AddNew writes into DayEnd. With both
		/// defaults a load covers only today, for example DayStart = DayEnd = today 00:00.
		/// </summary>
		public DateTime DayEnd { get; set; } = DateTime.Today;
		/// <summary>
		/// Copied into new rows by AddNew. If left at the empty default, every row made by AddNew
		/// fails CheckBusinessRules until the caller fills the column.
		/// </summary>
		public string Pr_Org_Id { get; set; } = string.Empty;
		/// <summary>
		/// AddNew writes this value into the Type column of every new row. It is a static field, so
		/// all instances share it.
		/// </summary>
		public static string TIMEWORK_PLAN_TYPE = "TIMEWORK_PLAN_TYPE";
		/// <summary>
		/// Rebuilds the column metadata list that the base class works from. The columns in order
		/// are: Generate; Pr_Org_Id and Id; the date range; Type; seven weekday columns; 31
		/// numbered slots each for Day, Employee, ShiftTypeId and d; then audit, split, description
		/// and status columns; then d0 and the shift timing columns.
		/// </summary>
		public override void LoadFields()
		{
			// A fresh list on each call, so calling LoadFields again replaces the earlier entries
			// instead of adding duplicates.
			FieldCollection = new List<FieldInfo>();
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Generate", DbType.Boolean, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Pr_Org_Id", DbType.AnsiString, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Id", DbType.AnsiString, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DayStart", DbType.DateTime, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DayEnd", DbType.DateTime, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Type", DbType.AnsiString, true));
			// The seven weekday columns Mon to Sun are registered as ANSI strings, like the
			// numbered slot columns that follow.
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Mon", DbType.AnsiString, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Tue", DbType.AnsiString, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Wed", DbType.AnsiString, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Thu", DbType.AnsiString, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Fri", DbType.AnsiString, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Sat", DbType.AnsiString, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Sun", DbType.AnsiString, true));
			// Day1 to Day31 form a block of 31 string columns. The Employee, ShiftTypeId and d
			// blocks below use the same 1 to 31 numbering, so a change to the count should be made
			// in every block.
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Day1", DbType.AnsiString, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Day2", DbType.AnsiString, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Day3", DbType.AnsiString, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Day4", DbType.AnsiString, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Day5", DbType.AnsiString, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Day6", DbType.AnsiString, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Day7", DbType.AnsiString, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Day8", DbType.AnsiString, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Day9", DbType.AnsiString, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Day10", DbType.AnsiString, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Day11", DbType.AnsiString, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Day12", DbType.AnsiString, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Day13", DbType.AnsiString, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Day14", DbType.AnsiString, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Day15", DbType.AnsiString, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Day16", DbType.AnsiString, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Day17", DbType.AnsiString, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Day18", DbType.AnsiString, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Day19", DbType.AnsiString, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Day20", DbType.AnsiString, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Day21", DbType.AnsiString, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Day22", DbType.AnsiString, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Day23", DbType.AnsiString, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Day24", DbType.AnsiString, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Day25", DbType.AnsiString, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Day26", DbType.AnsiString, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Day27", DbType.AnsiString, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Day28", DbType.AnsiString, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Day29", DbType.AnsiString, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Day30", DbType.AnsiString, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Day31", DbType.AnsiString, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Employee1", DbType.AnsiString, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Employee2", DbType.AnsiString, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Employee3", DbType.AnsiString, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Employee4", DbType.AnsiString, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Employee5", DbType.AnsiString, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Employee6", DbType.AnsiString, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Employee7", DbType.AnsiString, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Employee8", DbType.AnsiString, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Employee9", DbType.AnsiString, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Employee10", DbType.AnsiString, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Employee11", DbType.AnsiString, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Employee12", DbType.AnsiString, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Employee13", DbType.AnsiString, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Employee14", DbType.AnsiString, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Employee15", DbType.AnsiString, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Employee16", DbType.AnsiString, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Employee17", DbType.AnsiString, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Employee18", DbType.AnsiString, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Employee19", DbType.AnsiString, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Employee20", DbType.AnsiString, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Employee21", DbType.AnsiString, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Employee22", DbType.AnsiString, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Employee23", DbType.AnsiString, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Employee24", DbType.AnsiString, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Employee25", DbType.AnsiString, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Employee26", DbType.AnsiString, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Employee27", DbType.AnsiString, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Employee28", DbType.AnsiString, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Employee29", DbType.AnsiString, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Employee30", DbType.AnsiString, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Employee31", DbType.AnsiString, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ShiftTypeId1", DbType.AnsiString, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ShiftTypeId2", DbType.AnsiString, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ShiftTypeId3", DbType.AnsiString, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ShiftTypeId4", DbType.AnsiString, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ShiftTypeId5", DbType.AnsiString, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ShiftTypeId6", DbType.AnsiString, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ShiftTypeId7", DbType.AnsiString, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ShiftTypeId8", DbType.AnsiString, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ShiftTypeId9", DbType.AnsiString, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ShiftTypeId10", DbType.AnsiString, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ShiftTypeId11", DbType.AnsiString, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ShiftTypeId12", DbType.AnsiString, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ShiftTypeId13", DbType.AnsiString, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ShiftTypeId14", DbType.AnsiString, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ShiftTypeId15", DbType.AnsiString, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ShiftTypeId16", DbType.AnsiString, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ShiftTypeId17", DbType.AnsiString, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ShiftTypeId18", DbType.AnsiString, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ShiftTypeId19", DbType.AnsiString, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ShiftTypeId20", DbType.AnsiString, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ShiftTypeId21", DbType.AnsiString, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ShiftTypeId22", DbType.AnsiString, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ShiftTypeId23", DbType.AnsiString, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ShiftTypeId24", DbType.AnsiString, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ShiftTypeId25", DbType.AnsiString, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ShiftTypeId26", DbType.AnsiString, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ShiftTypeId27", DbType.AnsiString, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ShiftTypeId28", DbType.AnsiString, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ShiftTypeId29", DbType.AnsiString, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ShiftTypeId30", DbType.AnsiString, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ShiftTypeId31", DbType.AnsiString, true));
			// CreateDate through SplitTransId are the only entries registered with false as the
			// last argument. Every other column in this list passes true.
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CreateDate", DbType.DateTime, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CreateBy", DbType.AnsiString, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CreateIP", DbType.AnsiString, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "UpdateDate", DbType.DateTime, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "UpdateBy", DbType.AnsiString, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "UpdateIP", DbType.AnsiString, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SplitOrgRoot_Id", DbType.AnsiString, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SplitFuncId", DbType.AnsiString, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SplitTransId", DbType.AnsiString, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Description", DbType.AnsiString, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Status", DbType.AnsiString, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "d1", DbType.AnsiString, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "d2", DbType.AnsiString, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "d3", DbType.AnsiString, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "d4", DbType.AnsiString, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "d5", DbType.AnsiString, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "d6", DbType.AnsiString, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "d7", DbType.AnsiString, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "d8", DbType.AnsiString, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "d9", DbType.AnsiString, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "d10", DbType.AnsiString, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "d11", DbType.AnsiString, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "d12", DbType.AnsiString, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "d13", DbType.AnsiString, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "d14", DbType.AnsiString, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "d15", DbType.AnsiString, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "d16", DbType.AnsiString, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "d17", DbType.AnsiString, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "d18", DbType.AnsiString, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "d19", DbType.AnsiString, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "d20", DbType.AnsiString, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "d21", DbType.AnsiString, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "d22", DbType.AnsiString, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "d23", DbType.AnsiString, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "d24", DbType.AnsiString, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "d25", DbType.AnsiString, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "d26", DbType.AnsiString, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "d27", DbType.AnsiString, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "d28", DbType.AnsiString, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "d29", DbType.AnsiString, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "d30", DbType.AnsiString, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "d31", DbType.AnsiString, true));
			// Three m2m-prefixed id columns, registered as strings like the slots around them.
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "m2m_Contract_Id", DbType.AnsiString, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "m2m_InsCategory_Id", DbType.AnsiString, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "m2m_TaxCategory_Id", DbType.AnsiString, true));
			// d0 sits outside the d1 to d31 block and is registered on its own, after the m2m
			// columns.
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "d0", DbType.AnsiString, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Hrm_Ca_Lam_Id", DbType.AnsiString, true));
			// From here the timing columns are registered as Int32, in pairs of _Bit and _Min for
			// the check-in and check-out windows, followed by hour and minute pairs.
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "GioCheckInStart_Bit", DbType.Int32, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "GioCheckInStart_Min", DbType.Int32, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "GioCheckInEnd_Bit", DbType.Int32, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "GioCheckInEnd_Min", DbType.Int32, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "GioCheckOutStart_Bit", DbType.Int32, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "GioCheckOutStart_Min", DbType.Int32, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "GioCheckOutEnd_Bit", DbType.Int32, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "GioCheckOutEnd_Min", DbType.Int32, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "GioLamA", DbType.Int32, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PhutLamA", DbType.Int32, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "GioNghiA", DbType.Int32, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PhutNghiA", DbType.Int32, true));
			// TinhNghiA and TinhNghiB are the only Boolean columns besides Generate.
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TinhNghiA", DbType.Boolean, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "GioLamB", DbType.Int32, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PhutLamB", DbType.Int32, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "GioNghiB", DbType.Int32, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PhutNghiB", DbType.Int32, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TinhNghiB", DbType.Boolean, true));
			// Comma-separated column names handed to the base class's exclusion list. It is set
			// after the collection is built.
			ExcludedFieldList = "Version,Stamp";
		}

		/// <summary>
		/// Replaces the table's rows with the result of the stored procedure for the current
		/// DayStart and DayEnd. It then reassigns DataTable and attaches the lookup tables. The
		/// procedure gets no Pr_Org_Id parameter, so rows come back for every organization the
		/// procedure returns in that range.
		/// </summary>
		public override void LoadData()
		{
			// On the first load the table may not exist yet, so DataTable can be null here. On
			// later loads, clearing first keeps rows from an earlier range from being mixed with
			// the new result.
			if (DataTable != null)
				DataTable.Clear();
			// Builds the text that executes the named procedure. The parameters are attached to
			// the command separately, not built into the string.
			String strSql = SQLExtension.GetSPExecCommand("sp_Hrm_Bi_Timework_Plan_Get_Type1");
            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
			// The parameter names must match what the procedure declares. Both values are sent as
			// DateTime, so any time of day on DayStart or DayEnd reaches the query unchanged.
			GARRERIAMain.DbMain.AddInParameter(dbCommand, "DayStart",DbType.DateTime, DayStart);
			GARRERIAMain.DbMain.AddInParameter(dbCommand, "DayEnd", DbType.DateTime, DayEnd);
			// Fills the rows into the shared DataSet under TableName, so the lookup tables added
			// later live in the same DataSet.
			GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);
			// Reads the reference again from the DataSet because the table may have been created
			// by the fill above.
			DataTable = DataSet.Tables[TableName];
			LoadOtherDm();
		}

		#region Các hàm mở rộng ko cần quan tâm

		/// <summary>
		/// Loads the table's shape from a procedure that takes no parameters. It does not clear
		/// existing rows first, unlike LoadData, and it attaches the same lookup tables afterwards.
		/// </summary>
		public override void LoadEmptyData()
		{
			String strSql = SQLExtension.GetSPExecCommand("sp_Hrm_Bi_Timework_Plan_Get_Empty");
			DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
			GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);
			DataTable = DataSet.Tables[TableName];
			LoadOtherDm();
		}

		/// <summary>
		/// Attaches reference tables to the DataSet unless NoDanhmuc is set. Each table is added
		/// only when no table of that name is present, because DataSet.Tables.Add throws on a
		/// duplicate name. This makes repeated calls from LoadData harmless.
		/// </summary>
		public override void LoadOtherDm()
		{
			if (!NoDanhmuc)
			{
				// A DataTable can belong to only one DataSet, so the shared organization table
				// from GARRERIAMain is copied, not added directly. Adding it directly would throw,
				// or would tie the shared table to this DataSet.
				if (DataSet.Tables.IndexOf("Pr_Hr_Organization") < 0)
					DataSet.Tables.Add(GARRERIAMain.TablePr_Hr_Organization.Copy());
				// The table manager is asked to load Hrm_Bi_Ts into this DataSet. The filter
				// string names the Pr_Org_Id and DayStart columns.
				if (DataSet.Tables.IndexOf("Hrm_Bi_Ts") < 0)
					GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "Hrm_Bi_Ts", "Pr_Org_Id,DayStart");
			}
		}

		/// <summary>
		/// Sets the function identifier the base class holds for this object to the CRUD constant
		/// for the shift-work plan.
		/// </summary>
		public override void SetRole()
		{
			mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_HRM_BI_TIMEWORK_PLAN;
		}
		#endregion End các hàm mở rộng, ko cần quan tâm

		/// <summary>
		/// Runs the base checks first, then requires a non-blank Pr_Org_Id on every row that is not
		/// deleted. It stops at the first failing row and throws with that row's position.
		/// </summary>
		public override void CheckBusinessRules()
		{
			base.CheckBusinessRules();
			// Counts every row, including deleted ones, so the index in the exception matches the
			// row's position in DataTable.Rows. For example, with rows [valid, deleted, blank
			// org], the error reports index 2.
			int i = 0;
			foreach (DataRow dr in DataTable.Rows)
			{
				// Reading a column of a deleted row throws DeletedRowInaccessibleException, so
				// deleted rows are skipped before Pr_Org_Id is read.
				if (dr.RowState != DataRowState.Deleted)
				{
					// DBNull.ToString() returns an empty string and Trim removes spaces, so null,
					// empty and space-only values all fail, for example "   " becomes "".
					if (dr["Pr_Org_Id"].ToString().Trim() == String.Empty)
						throw new GARRERIAException("columnInvalid", "Pr_Org_Id", i, TableName);
				}
				// Incremented outside the RowState check so that skipped rows still advance the
				// index.
				i += 1;
			}
		}

        /// <summary>
        /// Adds a row through the base class and fills it from this object's current DayStart,
        /// DayEnd and Pr_Org_Id. It also sets Type and Status. Callers that need a specific
        /// organization or range must set those properties before calling it.
        /// </summary>
        public override DataRow AddNew()
        {
            DataRow dr = base.AddNew();
            // An empty Pr_Org_Id here is accepted but later fails CheckBusinessRules.
            dr["Pr_Org_Id"] = Pr_Org_Id;
            dr["DayStart"] = DayStart;
            dr["DayEnd"] = DayEnd;
            dr["Type"] = TIMEWORK_PLAN_TYPE;
            // New rows start with Status 0.
            dr["Status"] = 0;
            // Ends the edit on the row so the assigned defaults are committed before the row is
            // returned.
            dr.EndEdit();
            return dr;
        }
    }
}
