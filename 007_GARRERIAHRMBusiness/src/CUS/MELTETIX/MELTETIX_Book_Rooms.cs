/*
 * Loads and prepares room-booking records for the MELTETIX_Book_Rooms table on top of ObjectBase.
 * LoadFields declares the table's columns, LoadOtherDm adds lookup tables to the shared DataSet,
 * and LoadData or LoadEmptyData fills the main table and points DataTable at it. LoadData filters
 * by how a booking's days overlap Day_Start..Day_End and by Status, so callers set those fields
 * before it runs. After loading, each row's Index_In_Room is replaced by a text label chosen from
 * its number or the row's status, and Description is decrypted.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Utilities;
using HtmlAgilityPack;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using System.Drawing.Imaging;
using GARRERIA.Global;
using DevExpress.XtraReports.UI;

namespace GARRERIA.HRMBusiness.CUS.MELTETIX
{
	/// <summary>
	/// The base is given MELTETIX_Book_Rooms as the table name, and the booking rows and lookup
	/// tables are kept together in the inherited DataSet.
	/// </summary>
	public class MELTETIX_Book_Rooms: ObjectBase
	{
        /// <summary>
        /// LoadData runs before LoadFields and before a caller can set Status or the dates, so this
        /// first load uses their initial values.
        /// </summary>
        public MELTETIX_Book_Rooms(GARRERIAMain garreriaMain, bool isEmpty,  bool nodanhmuc) : base(garreriaMain, "MELTETIX_Book_Rooms", nodanhmuc) 
        {
        	if(!isEmpty)        	{
        		LoadData();
        	}
			LoadFields();
        }
        #region Properties
        /// <summary>
        /// Status chooses both the STATUS filter and which Index_In_Room rewrite LoadData applies;
        /// an empty value applies the combined rewrite to every row.
        /// </summary>
        public String Status = string.Empty; 

        /// <summary>
        /// Day_Start and Day_End bound the date window: a booking is kept when it ends on or after
        /// Day_Start and starts on or before Day_End.
        /// </summary>
        public DateTime Day_Start;

        public DateTime Day_End;

        public Boolean Is_Manager;
        #endregion

        public override void LoadFields()
        {
        	
            // The list is rebuilt from scratch on each call, so calling LoadFields twice does not
            // duplicate entries.
            this.FieldCollection = new List<FieldInfo>();
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Day_Start", DbType.Int32, true));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Hour_Start", DbType.Int32, true));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Day_End", DbType.Int32, true));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Hour_End", DbType.Int32, true));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Room_Id", DbType.Int32, true));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Name", DbType.String, true));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Employee_Id", DbType.Int32, true));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Present_Name", DbType.String, true));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Present_Id", DbType.Int32, true));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Description", DbType.String, true));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Status", DbType.String, true));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Create_Date", DbType.Date, true));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Create_User", DbType.Int32, true));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Task_Id", DbType.Int32, true));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Diary_Code", DbType.String, true));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Area_Data", DbType.Boolean, true));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Area", DbType.Int32, true));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Index_In_Room", DbType.Int32, true));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "DYNAMIC_COL", DbType.String, true));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "DYNAMIC_VALUE", DbType.String, true));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "IS_AUTOLOCK_SCREEN", DbType.Boolean, true));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "SCREEN_COLOR", DbType.String, true));
			// The names are separated by semicolons, with one after the last, and each is also
			// registered in FieldCollection above.
			ExcludedFieldList = "Area_Data;DYNAMIC_COL;DYNAMIC_VALUE;IS_AUTOLOCK_SCREEN;SCREEN_COLOR;";
        }

        public override void LoadOtherDm()
        {
        	// When NoDanhmuc is true no lookup is added; otherwise each block first checks
        	// IndexOf, so repeated calls reuse tables already in the DataSet instead of loading
        	// them again.
        	if(!NoDanhmuc)
            {
	        	#region Day_Start
				if(this.DataSet.Tables.IndexOf("Day_Start") < 0 )
				{
					// The Day_Start lookup is keyed on Day_Code, whereas Day_End, Room_Id and
					// Present_Id use Id and Area uses Area_Id.
					DataTable Day_Start = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "Day_Start", "Day_Code", "Name");
				}
				#endregion
	        	#region Day_End
				if(this.DataSet.Tables.IndexOf("Day_End") < 0 )
				{
					DataTable Day_End = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "Day_End", "Id", "Name");
				}
				#endregion
	        	#region Room_Id
				if(this.DataSet.Tables.IndexOf("Room_Id") < 0 )
				{
					DataTable Room_Id = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "Room_Id", "Id", "Name");
				}
				#endregion
	        	#region Area
				if(this.DataSet.Tables.IndexOf("Area") < 0 )
				{
					DataTable Area = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "Area", "Area_Id", "Name");
				}
				#endregion
				#region ListStatus
				if(this.DataSet.Tables.IndexOf("ListStatus") < 0 )
				{	
					// The status list is built in memory from MELTETIX_Status, not read through
					// TableManager. It has the columns ID and NAME.
					List<ItemCombobox> listData = MELTETIX_Status.GetAllStatus(GARRERIAMain);
					DataTable dt = new DataTable();
					// The name must be ListStatus so that the IndexOf check above finds this table
					// on a later call and skips rebuilding it.
					dt.TableName = "ListStatus";
					DataColumn ColValue = dt.Columns.Add("ID"); // Cột id
			        DataColumn colName = dt.Columns.Add("NAME");// Cột name
					
					foreach(ItemCombobox x in listData)
					{
						DataRow r =  dt.NewRow();
						r["ID"] = x.Id;
						r["NAME"] = x.Name;
						
						dt.Rows.Add(r);
					}
			
					this.DataSet.Tables.Add(dt);
				}
				#endregion
	            #region Employee_Id
				if(this.DataSet.Tables.IndexOf("Employee_Id") < 0 )
				{
					// Employee_Id is the one lookup filled by running a named command instead of
					// LoadLocalizedTable.
					string TableCombobox = "st_GET_ALL_EMPLOYEE_MELTETIX";
					DataTable Employee_Id = this.GARRERIAMain.TableManager.LoadTableByCommand(this.DataSet, "Employee_Id", "Id", "Name",TableCombobox);
				}
				#endregion
				#region Present_Id
				if(this.DataSet.Tables.IndexOf("Present_Id") < 0 )
				{
					DataTable Present_Id = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "Present_Id", "Id", "Name");
				}
				#endregion	
			}	
        }

        public override void LoadEmptyData()
        {
        	// The command text is a fixed prefix joined directly to the table name with a trailing
        	// asterisk; LoadData starts from the same text.
        	string sqlInsertDefault = "st_MELTETIX_GET_CHECK_BOXT" + this.TableName + "*";
        	
        	GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(sqlInsertDefault), this.DataSet, this.TableName);

            this.DataTable = this.DataSet.Tables[this.TableName];

            // Unlike LoadData, this path also loads the lookup tables after the main table.
            LoadOtherDm();
        }

        public override void LoadData()
        {
        	string Select = "st_MELTETIX_GET_CHECK_BOXT" + this.TableName + "*";

			// Condittion only switches the date and status filter on; its own text is not added to
			// the command.
			if(!String.IsNullOrEmpty(Condittion))
			{
				// WHERE 1 = 1 lets each further clause begin with AND. The two comparisons keep
				// any booking that overlaps the window: a booking from day 3 to day 5 matches a
				// window from day 5 to day 9, since 5 >= 5 and 3 <= 9. Both dates go in as text
				// from Functions.ParseDate, not as parameters.
				string[] conditions = new string[6];
				conditions[0] = Select;
				conditions[1] = " WHERE 1 = 1";
				conditions[2] = " AND DAY_END >= ";
				conditions[3] = Functions.ParseDate(Day_Start);
				conditions[4] = " AND DAY_START <= ";
				conditions[5] = Functions.ParseDate(Day_End);
				
				Select = string.Concat(conditions);
				
				if(!String.IsNullOrEmpty(Status))
				{	
					Select += " AND STATUS = @STATUS";
					
					// For WAITTING or CHECK the text is reset to the bare prefix, dropping both
					// the date clauses and the STATUS clause just added, so these two statuses
					// load without either filter.
					if(Status == MELTETIX_Status.WAITTING || Status == MELTETIX_Status.CHECK)
					{
						Select = "st_MELTETIX_GET_CHECK_BOXT" + this.TableName + "*";
					}
				} 
			}
			
			DbCommand myDbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(Select);
            // The parameter is added on every path, even when the command text has no @STATUS in
            // it.
            GARRERIAMain.DbMain.AddInParameter(myDbCommand, "Status", DbType.String, Status); 

			GARRERIAMain.DbMain.LoadDataSet(myDbCommand, this.DataSet, this.TableName); 

			// Rows are classed by Index_In_Room read as a number: below 0 gives C1, 0 through 13
			// gives C2, and above 13 gives D for a CHECK row and C3 otherwise.
			if(Status == MELTETIX_Status.WAITTING || Status == MELTETIX_Status.CHECK)
			{
					
				foreach (DataRow r in this.DataSet.Tables[this.TableName].Rows)
				{
					// The slot value is read once per row, so a class written by an earlier test
					// is not read by a later test.
					decimal slot = Convert.ToDecimal(r["Index_In_Room"].ToString());
					if(slot <= 0)
					{
						r["Index_In_Room"] ="C1";
					}
					// A slot of exactly 0 passes both the test above and this one, so it ends as
					// C2 rather than C1.
					if(0 <= slot)
					{
						if(slot <= 13)
						{
							r["Index_In_Room"] ="C2";
						}
					}
					if(slot > 13)
					{
						if(r["Status"].ToString() == MELTETIX_Status.CHECK)
						{
							r["Index_In_Room"] ="D";
						}
						else
						{
							r["Index_In_Room"] ="C3";
						}	
					}
					
					// Description is replaced by the result of Functions.Decrypt, so callers read
					// the decrypted value from DataTable.
					r["Description"] = Functions.Decrypt(r["Description"].ToString());	
				}	
			}

			// Here the label comes from the row's own Status, not from its slot number; a row
			// whose status is none of these three keeps its loaded Index_In_Room.
			if(Status == MELTETIX_Status.APPROVED || Status == MELTETIX_Status.CANCEL || Status == MELTETIX_Status.USER_CHECK)
			{
				
				foreach (DataRow r in this.DataSet.Tables[this.TableName].Rows)
				{
					if(r["Status"].ToString() == MELTETIX_Status.APPROVED)
					{
						r["Index_In_Room"] ="PADDING-BOTTOM";
					}
					else if(r["Status"].ToString() == MELTETIX_Status.CANCEL)
					{
						r["Index_In_Room"] ="PADDING-HUY";
					}
					else if(r["Status"].ToString() == MELTETIX_Status.USER_CHECK)
					{
						r["Index_In_Room"] ="PADDING-USER_CHECK";
					}
					
					r["Description"] = Functions.Decrypt(r["Description"].ToString());	
				}
			}
			
			// Only an empty Status enters this branch; a null Status matches none of the branches
			// above, so its rows keep their loaded values.
			if (Status == "" )
			{
				foreach (DataRow r in this.DataSet.Tables[this.TableName].Rows)
				{
					decimal slot = Convert.ToDecimal(r["Index_In_Room"].ToString());
					if(slot <= 0)
					{
						r["Index_In_Room"] ="C1";
					}
					if(0 <= slot)
					{
						if(slot <= 13)
						{
							r["Index_In_Room"] ="C2";
						}
					}
					if(slot > 13)
					{
						if(r["Status"].ToString() == MELTETIX_Status.CHECK)
						{
							r["Index_In_Room"] ="D";
						}
						else
						{
							r["Index_In_Room"] ="C3";
						}	
					}
					// The status labels are set after the slot class, so on an APPROVED, CANCEL or
					// USER_CHECK row they replace it: slot 5 on an APPROVED row first becomes C2,
					// then PADDING-BOTTOM.
					if(r["Status"].ToString() == MELTETIX_Status.APPROVED)
					{
						r["Index_In_Room"] ="PADDING-BOTTOM";
					}
					else if(r["Status"].ToString() == MELTETIX_Status.CANCEL)
					{
						r["Index_In_Room"] ="PADDING-HUY";
					}
					else if(r["Status"].ToString() == MELTETIX_Status.USER_CHECK)
					{
						r["Index_In_Room"] ="PADDING-USER_CHECK";
					}
					
					r["Description"] = Functions.Decrypt(r["Description"].ToString());	
				}
			}

			// DataTable is pointed at the table only after every row has been rewritten.
			this.DataTable = this.DataSet.Tables[this.TableName];
        }
	}
}
