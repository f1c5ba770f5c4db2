/*
 * Loads, filters and describes rows of the JALMETEC_Document_Management table, along with the
 * lookup tables its screens bind to, all in one shared DataSet. The constructor can load data
 * straight away and then always builds the field list. LoadData builds its SQL from the search
 * text in Condittion, Is_Manager, Pr_Key, Book_Document and the Day_Start/Day_End range. It binds
 * the same five parameters whichever branch ran. LoadOtherDm adds each lookup table only when the
 * DataSet does not already hold one by that name, so repeated calls do not duplicate tables.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using System;
using System.Data;
using System.Data.Common;
using System.Linq;

namespace GARRERIA.HRMBusiness.CUS.JALMETEC
{
    public class JALMETEC_Document_Management : ObjectBase
    {
        /// <summary>
        /// Filter inputs read by LoadData. Set them before calling it; LoadData only reads them and
        /// never resets them.
        /// </summary>
        public string Employee_Id = string.Empty;
        public string Book_Document = string.Empty;
        public DateTime Day_Start;
        public DateTime Day_End;
        public string Pr_Key = string.Empty;
        /// <summary>
        /// Selects the LoadData branch that matches on process or employee instead of the text
        /// search. It only takes effect when Condittion is non-empty.
        /// </summary>
        public bool Is_Manager;
        /// <summary>
        /// When isEmpty is false, LoadData runs from here while the filter fields still hold their
        /// initial values. A filtered load therefore needs the fields set and LoadData called
        /// again.
        /// </summary>
        public JALMETEC_Document_Management(GARRERIAMain garreriaMain, bool isEmpty, bool nodanhmuc)
            : base(garreriaMain, "JALMETEC_Document_Management", nodanhmuc)
        {
            if (!isEmpty)
            {
                this.LoadData();
            }
            // Runs after any load, so FieldCollection is rebuilt on every construction whether or
            // not data was read.
            LoadFields();
        }

        public override void LoadFields()
        {
            // A new list replaces any earlier FieldCollection, so calling this again does not
            // append duplicate fields.
            this.FieldCollection = new System.Collections.Generic.List<FieldInfo>();
            // For text and time fields the fourth argument is a constant comparison that evaluates
            // to true. For the date and Int32 fields it evaluates to false.
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Id", DbType.AnsiStringFixedLength, 128 != 0 ? true : false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Request_Id", DbType.AnsiStringFixedLength, 128 != 0 ? true : false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Type_Document", DbType.String, 16 != 0 ? true : false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Document_Name", DbType.String, 128 != 0 ? true : false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Content_Document", DbType.AnsiStringFixedLength, 2000 != 0 ? true : false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Revision_Description", DbType.AnsiStringFixedLength, 2000 != 0 ? true : false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Status", DbType.AnsiStringFixedLength, 50 != 0 ? true : false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Department_Id", DbType.AnsiStringFixedLength, 50 != 0 ? true : false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Employee_Id", DbType.AnsiStringFixedLength, 50 != 0 ? true : false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Process_Id", DbType.AnsiStringFixedLength, 50 != 0 ? true : false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Start_Date", DbType.Date, false ? true : false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Number_Sheets", DbType.Int32, false ? true : false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Number_Copy", DbType.Int32, false ? true : false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Origin", DbType.Int32, false ? true : false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Seal_Symbol", DbType.String, 300 != 0 ? true : false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Current_Seal_Position", DbType.Int32, false ? true : false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Response_Status", DbType.Int32, false ? true : false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Company_Id", DbType.String, 50 != 0 ? true : false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Book_Document", DbType.String, 50 != 0 ? true : false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "No_Document", DbType.String, 50 != 0 ? true : false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Time_Approve_Start", DbType.Time, 128 != 0 ? true : false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Time_Approve_End", DbType.Time, 128 != 0 ? true : false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Emergency", DbType.String, 50 != 0 ? true : false));
            // Id is the only name put in ExcludedFieldList.
            this.ExcludedFieldList = "Id";
        }
        /// <summary>
        /// Lookups are skipped entirely when NoDanhmuc is set, which the constructor passes through
        /// to the base as nodanhmuc.
        /// </summary>
        public override void LoadOtherDm()
        {
            if (!this.NoDanhmuc)
            {
                // Each IndexOf check keeps an existing table of that name in place, so a second
                // call leaves earlier lookups untouched.
                if (DataSet.Tables.IndexOf("TYPE_DOCUMENT") < 0)
                {
                    // The document types come from JALMETEC_Static and are copied into an Id/Name
                    // table, which gives them the same shape as the database lookups.
                    var listType = JALMETEC_Static.GetTypeDocument(GARRERIAMain);
                    DataTable dataTableTypeDocument = new DataTable("TYPE_DOCUMENT");
                    DataColumn dataColumnId = dataTableTypeDocument.Columns.Add("Id");
                    DataColumn dataColumnName = dataTableTypeDocument.Columns.Add("Name");
                    foreach (var item in listType)
                    {
                        DataRow typeDocumentRow = dataTableTypeDocument.NewRow();
                        typeDocumentRow["Id"] = item.Id;
                        typeDocumentRow["Name"] = item.Name;
                        dataTableTypeDocument.Rows.Add(typeDocumentRow);
                    }
                    DataSet.Tables.Add(dataTableTypeDocument);
                }
                //Phong ban
                if (DataSet.Tables.IndexOf("BAS_DEPARTMENT") < 0)
                {
                    // Department, employee, process and company lookups come from TableManager,
                    // keyed by Id with the named column as display text.
                    this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "BAS_DEPARTMENT", "Id", "Department_Name");
                }
                if (DataSet.Tables.IndexOf("HRM_EMPLOYEE") < 0)
                {
                    this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "HRM_EMPLOYEE", "Id", "Employee_Name");
                }
                // Emergency and status values come from JALMETEC_Static in memory and are copied
                // into Id/Name tables, like TYPE_DOCUMENT.
                if (DataSet.Tables.IndexOf("STATUS_EMERGENCY") < 0)
                {
                    var listTypeEmergency = JALMETEC_Static.GetStatusEmergency(GARRERIAMain);
                    DataTable TableEmergency = new DataTable("STATUS_EMERGENCY");
                    DataColumn dataColumnIdEmergency = TableEmergency.Columns.Add("Id");
                    DataColumn dataColumnNameEmergency = TableEmergency.Columns.Add("Name");
                    foreach (var item in listTypeEmergency)
                    {
                        DataRow emergencyRow = TableEmergency.NewRow();
                        emergencyRow["Id"] = item.Id;
                        emergencyRow["Name"] = item.Name;
                        TableEmergency.Rows.Add(emergencyRow);
                    }
                    DataSet.Tables.Add(TableEmergency);
                }
                if (DataSet.Tables.IndexOf("STATUS_DOCUMENT") < 0)
                {
                    var listTemParture = JALMETEC_Static.GetStatus(GARRERIAMain);
                    DataTable TableParture = new DataTable("STATUS_DOCUMENT");
                    DataColumn dataColumnIdParture = TableParture.Columns.Add("Id");
                    DataColumn dataColumnNameParture = TableParture.Columns.Add("Name");
                    foreach (var item in listTemParture)
                    {
                        DataRow statusRow = TableParture.NewRow();
                        statusRow["Id"] = item.Id;
                        statusRow["Name"] = item.Name;
                        TableParture.Rows.Add(statusRow);
                    }
                    DataSet.Tables.Add(TableParture);
                }
                //Process
                if (DataSet.Tables.IndexOf("BAS_PROCESS") < 0)
                {
                    this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "BAS_PROCESS", "Id", "Process_Name");
                }
                //Company
                if (DataSet.Tables.IndexOf("COM_COMPANY") < 0)
                {
                    this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "COM_COMPANY", "Id", "Company_Name");
                }

            }
        }
        /// <summary>
        /// Loads an empty result shaped like the table, then adds the lookups so a new record can
        /// be edited.
        /// </summary>
        public override void LoadEmptyData()
        {
            string Sql = GARRERIAMain.BaseManager.GetSqlForEmpty("DEFAULTDATA", TableName, "Id");
            this.GARRERIAMain.DbMain.LoadDataSet(this.GARRERIAMain.DbMain.GetSqlStringCommand(Sql), this.DataSet, TableName);
            DataTable = this.DataSet.Tables[this.TableName];
            // Lookups load after DataTable is set, so the main table is in the DataSet before the
            // lookup tables are added.
            this.LoadOtherDm();

        }
        /// <summary>
        /// With an empty Condittion none of the filters below apply, and the unmodified SQL from
        /// GetSqlForLoadUpdate runs with the same parameters bound.
        /// </summary>
        public override void LoadData()
        {
            string Sql = GARRERIAMain.BaseManager.GetSqlForLoadUpdate("DEFAULTDATA", TableName, "Id");
            if (Functions.ConvertString(this.Condittion, string.Empty) != string.Empty)
            {
                // Non-manager path: a non-empty Pr_Key narrows by Process_Id alone, ignoring the
                // dates and search text. Otherwise the text search plus the date range is used.
                if (!Is_Manager)
                {
                    if (Functions.ConvertString(this.Pr_Key, string.Empty) != string.Empty)
                    {
                        Sql = GARRERIAMain.BaseManager.ApplyCondittion(Sql, "Process_Id", this.Pr_Key);
                    }
                    else
                    {
                        // The seven pieces are concatenated in order. For Condittion "abc" the
                        // query becomes the base SQL, a WHERE, the five LIKE tests on @Search,
                        // then two Start_Date conditions joined by AND.
                        string[] ParemeterName = new string[7];
                        ParemeterName[0] = Sql;
                        ParemeterName[1] = "WHERE";
                        // @Search matches as a substring in document name, book, department name,
                        // employee name or document number. A row matching any one of these
                        // passes.
                        ParemeterName[2] = "(DOC.Document_Name like '%'+@Search+'%' or DOC.Book_Document like '%'+@Search+'%' or BD.Department_Name like '%'+@Search+'%' or HE.Employee_Name like '%'+@Search+'%' or DOC2.No_Document like '%'+@Search+'%')";
                        ParemeterName[3] = "AND";
                        // The Day_Start condition uses AddDateCondition's default comparison. The
                        // Day_End one on the next piece passes "<=" explicitly.
                        ParemeterName[4] = GARRERIAMain.DbMain.DatabaseEng.AddDateCondition("DOC.Start_Date", Day_Start);
                        ParemeterName[5] = " AND ";
                        ParemeterName[6] = GARRERIAMain.DbMain.DatabaseEng.AddDateCondition("DOC.Start_Date", Day_End, "<=");
                        Sql = string.Concat(ParemeterName);
                        // Book filter only in the text-search path. Example with Book_Document
                        // "B1": a row with no Time_Approve_Start passes if its Book_Document is
                        // "B1". A row with Time_Approve_Start set passes only if its Process_Id is
                        // "B1".
                        if (Functions.ConvertString(this.Book_Document, string.Empty) != string.Empty)
                        {
                            Sql = GARRERIAMain.BaseManager.AddSpecialCondition(Sql, " AND ((DOC.Time_Approve_Start is null AND DOC.Book_Document = @Book_Document) OR (DOC.Time_Approve_Start is not null AND DOC.Process_Id = @Book_Document)) ");
                        }
                    }
                }
                else
                {
                    // Manager path: no text search. Rows whose Process_Id equals Pr_Key or whose
                    // Employee_Id equals Employee_Id, restricted to the same Start_Date range.
                    string[] ParemeterName = new string[7];
                    ParemeterName[0] = Sql;
                    ParemeterName[1] = "WHERE";
                    ParemeterName[2] = "(DOC.Process_Id = @Process_Id or DOC.Employee_Id = @Employee_Id2)";
                    ParemeterName[3] = " AND ";
                    ParemeterName[4] = GARRERIAMain.DbMain.DatabaseEng.AddDateCondition("DOC.Start_Date", Day_Start);
                    ParemeterName[5] = " AND ";
                    ParemeterName[6] = GARRERIAMain.DbMain.DatabaseEng.AddDateCondition("DOC.Start_Date", Day_End, "<=");
                    Sql = string.Concat(ParemeterName);
                }
            }
            // Every parameter is added whether or not the chosen SQL references it, so each branch
            // finds its names bound.
            DbCommand dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(Sql);
            // Employee_Id is bound twice, as Id and as Employee_Id2, so both names resolve to the
            // same value.
            this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "Id", DbType.AnsiStringFixedLength, this.Employee_Id);
            this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "Book_Document", DbType.AnsiStringFixedLength, this.Book_Document);
            // Search gets the converted Condittion text, so it is never null here.
            this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "Search", DbType.String, Functions.ConvertString(this.Condittion, string.Empty));
            this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "Process_Id", DbType.AnsiStringFixedLength, this.Pr_Key);
            this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "Employee_Id2", DbType.AnsiStringFixedLength, this.Employee_Id);
            // Results load into the DataSet under TableName, then DataTable is pointed at that
            // table.
            this.GARRERIAMain.DbMain.LoadDataSet(dbCommand, this.DataSet, TableName);
            DataTable = this.DataSet.Tables[this.TableName];
        }
        /// <summary>
        /// Loads records for one request. idvalue is bound as Request_Id, and Id is bound to the
        /// logged-in user's EmployeeId, not to the Employee_Id field.
        /// </summary>
        public override void LoadDataByID(object idvalue)
        {
            // Clears the rows already in DataTable before the load, which requires DataTable to
            // have been set by an earlier load.
            DataTable.Clear();
            string str = GARRERIAMain.BaseManager.GetSqlForLoadUpdate("DEFAULTDATA", TableName, "Id");
            var dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(str);
            this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "Request_Id", DbType.AnsiStringFixedLength, idvalue);
            this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "Id", DbType.AnsiStringFixedLength, this.GARRERIAMain.UserInfo.EmployeeId);
            this.GARRERIAMain.DbMain.LoadDataSet(dbCommand, this.DataSet, TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];
        }
        /// <summary>
        /// Ties this object to the CRUD_JALMETEC_DOCUMENT_MANAGEMENT function entry used for
        /// permission checks.
        /// </summary>
        public override void SetRole()
        {
            this.mMIRORIAFunction = GARRERIA.Base.Security.MIRORIAFunctionCollection.CRUD_JALMETEC_DOCUMENT_MANAGEMENT;
        }
    }
}
