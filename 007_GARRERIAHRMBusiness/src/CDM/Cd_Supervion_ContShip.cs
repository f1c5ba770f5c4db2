/*
 * Loads, creates and checks container supervision declaration rows in a DataSet table, using the
 * database, field manager and resources of the GARRERIAMain passed in. Callers set the public
 * filter fields and then call LoadData, which picks one of two SQL queries, adds filters to it,
 * binds DeclarationID, Status and Fr_Key_Ref as parameters, and fills the table named by
 * TableName. LoadFields lists the columns with their types, LoadOtherDm adds lookup tables to the
 * same DataSet, and LoadEmptyData loads only the table schema plus those lookups. A static helper
 * reports whether a row exists for a container and declaration pair.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.JobOfferManagement;
using GARRERIA.Base.Classes;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace GARRERIA.HRMBusiness.CDM
{
    public class Cd_Supervion_ContShip : ObjectBase
    {
        /// <summary>
        /// In the non-update query, a value equal to MsgCode.ID_MSG_ANHOUI switches filtering to
        /// the custom session id and drops the date, status and declaration filters.
        /// </summary>
        public string Type = string.Empty;
        /// <summary>
        /// DateTime.MinValue means unset; a date filter is added only when both mStartDate and
        /// mEndDate are set.
        /// </summary>
        public DateTime mStartDate;
        public DateTime mEndDate;
        /// <summary>
        /// Empty means no declaration filter. In update mode a non-empty value also suppresses the
        /// date range; in normal mode it adds a join to the container result table.
        /// </summary>
        public string DeclarationID = string.Empty;
        /// <summary>
        /// Matched against Model.IsStatus in the normal query; empty skips that filter.
        /// </summary>
        public string Status = string.Empty;

        public string Fr_Key_Ref = string.Empty;

        // Kiểm tra có khai báo bổ sung không.
        public bool isDeclarationUpdate = false;

        #region Constructor

        /// <summary>
        /// Field initializers run before this body, so LoadData sees default filters: MinValue
        /// dates, empty DeclarationID and Status, isDeclarationUpdate false. It therefore takes the
        /// normal branch without date, status or declaration filters. LoadData runs before
        /// LoadFields here.
        /// </summary>
        public Cd_Supervion_ContShip( GARRERIAMain ftsmain )
            : base( ftsmain, "Cd_Supervion_ContShip" )
		{
			LoadData();
			LoadFields();
		}

        // nghiệp vụ giám sát
        public Cd_Supervion_ContShip(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "Cd_Supervion_ContShip")
        {
            // Passing true skips the query, so DataTable stays unloaded and only the field list is
            // built.
            if (isempty == false)
            {
                LoadData();
            }
            LoadFields();
        }

        /// <summary>
        /// Uses the given DataSet and runs no query, so the caller supplies the rows.
        /// </summary>
        public Cd_Supervion_ContShip(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, "Cd_Supervion_ContShip")
		{
			LoadFields();
		}

        /// <summary>
        /// Same as the two-argument overload, except that NoDanhMuc is also passed to the base
        /// constructor.
        /// </summary>
        public Cd_Supervion_ContShip(GARRERIAMain ftsmain, bool isempty, bool NoDanhMuc)
            : base(ftsmain, "Cd_Supervion_ContShip", NoDanhMuc)
        {
            if (isempty == false)
            {
                LoadData();
            }
            LoadFields();
        }

        #endregion

        #region Methods

        public override DataRow AddNew()
        {
            DataRow dr = base.AddNew();
            // Both dates start at the current local time, so a new row has values before the user
            // edits them.
            dr["Declaration_Date"] = DateTime.Now;
            dr["Verify_Date"] = DateTime.Now;

            return dr;
        }

        public override void LoadFields()
        {
            // A new list is built on each call, so calling LoadFields again replaces the entries
            // instead of appending duplicates.
            this.FieldCollection = new List<FieldInfo>();
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Declaration_No", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "DeclarationID", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Container_ID", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ManifestID", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "BillID", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "BillIDType", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Remarks", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Declaration_Date", DbType.DateTime, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Customs", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Verify_Date", DbType.DateTime, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Verify_Name", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Verify_Title", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Supervion_Decision_No", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Supervion_Decision_Date", DbType.DateTime, false));

            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Type", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Type_Presenter", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Status", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Cancel_Status", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Fr_Key_Ref", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "CreatedDate", DbType.DateTime, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ChangedDate", DbType.DateTime, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Createdby", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Changedby", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "IsProcess", DbType.Int16, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "IsStatus", DbType.Int16, false));

            // Kept as one comma-separated string of column names.
            this.ExcludedFieldList = "Combine, Packagekind_Net, Item_Name";
        }

        public override void LoadData()
        {

            string strCmd = String.Empty;
            DbCommand cmd = null;

            // Khai báo bổ sung
            if (isDeclarationUpdate)
            {
                // The update query returns Fr_HousebillId from the manifest supervision join when
                // Customs is null or empty. Otherwise it takes Hbno from a customs declaration
                // whose number matches and whose date, read from the first eight characters of
                // declarationdate, is no more than 30 days before now. Each subquery is used as a
                // single value, so it must match at most one row.
                strCmd = @"select c.*,c.ManifestID as Fr_MainfestID, (case when (c.Customs is null or c.Customs='' ) then AMS.HousebillID else  (Select hbl.Hbno from cd_Customs_Declaration hbl
                    where c.Customs=hbl.Customsno and (getdate()-cast(substring(hbl.declarationdate,1,8) as date)) <= 30) end) as Fr_HousebillId, 
                    (select hy.Key_Str from cd_em_hys_detail hy where hy.Declaration_No=c.DeclarationID and hy.TableName='cd_supervion_contship') as Key_Change,
                    (select sess.CustomSessionID from cd_message_session sess where sess.ApplyID=AMS.MessID and sess.TypeMessage='304' ) as Fr_CustomSessionId
                    from cd_Supervion_ContShip c 
                    left join cd_Apply_ManifestSupervision AMS on c.ManifestID=AMS.MainfestID
                    where (1=1) ";
                // The date range is applied only when both bounds are set and DeclarationID is
                // empty. The end bound is used as given, with no end-of-day extension, unlike the
                // normal branch.
                if (mStartDate != DateTime.MinValue)
                {
                    if (mEndDate != DateTime.MinValue)
                    {
                        if (DeclarationID == string.Empty)
                        {
                            strCmd = string.Concat(new string[] { strCmd, " and c.Declaration_Date >= ", GARRERIA.Base.Utilities.Functions.ParseDate(mStartDate), " and c.Declaration_Date <= ", GARRERIA.Base.Utilities.Functions.ParseDate(mEndDate) });
                        }
                    }
                }
                // Update mode matches c.DeclarationID directly; no join is involved.
                if (DeclarationID != string.Empty)
                {
                    strCmd = string.Concat(strCmd, " and c.DeclarationID =@DeclarationID ");
                }
            }
            else
            {
                // The normal query returns the same output aliases as the update query
                // (Fr_MainfestID, Key_Change, Fr_HousebillId, Fr_CustomSessionId), so callers read
                // the same columns in either mode. The RC join is added only when DeclarationID is
                // non-empty, which matches the RC filter added below.
                strCmd = string.Concat(@"select Model.*,AMS.TransID as Fr_MainfestID,AMS.AddressBill as Key_Change,AMS.HouseBillID as Fr_HousebillId,Reply.CustomSessionID as Fr_CustomSessionId from CD_SUPERVION_CONTSHIP Model left join Cd_Apply_ManifestSupervision AMS on Model.MANIFESTID=AMS.MAINFESTID
                    ", DeclarationID == string.Empty ? string.Empty : @"left join Cd_Supervion_Result_Container RC on Model.Container_ID=RC.Container_ID and Model.MANIFESTID=RC.MANIFESTID", " where (1=1) ");

                // Từ ngày nào đến ngày nào.
                if (this.Type == MsgCode.ID_MSG_ANHOUI)
                {
                    // This filter takes the place of the date, status and declaration filters in
                    // the else branch.
                    strCmd = string.Concat(strCmd, " and Reply.CustomSessionID = @CustomSessionId ");
                }
                else
                {
                    if (mStartDate != DateTime.MinValue)
                    {
                        if (mEndDate != DateTime.MinValue)
                        {
                            // The end bound is moved to 23:59:59 of the same day. For example, an
                            // end date at midnight becomes the last second of that day, so the
                            // whole final day is included.
                            strCmd = string.Concat(new string[] { strCmd, " and Reply.send_receive_time >= ", GARRERIA.Base.Utilities.Functions.ParseDate(mStartDate), " and Reply.send_receive_time <= ", GARRERIA.Base.Utilities.Functions.ParseDate(mEndDate.AddHours(23).AddMinutes(59).AddSeconds(59)) });
                        }
                    }
                    if (Status != string.Empty)
                    {
                        strCmd = string.Concat(strCmd, " and Model.IsStatus=@Status ");
                    }
                    if (DeclarationID != string.Empty)
                    {
                        // RC exists only when DeclarationID is non-empty, and this filter is added
                        // under the same condition.
                        strCmd = string.Concat(strCmd, " and RC.DECLARATIONID=@DECLARATIONID ");
                    }
                }
            }

            // base.Condittion is appended as raw SQL after " And " in both branches, so it must be
            // a complete boolean expression.
            if (!string.IsNullOrEmpty(base.Condittion))
            {
                strCmd = string.Concat(strCmd, " And ", base.Condittion);
            }

            // ChangedDate is not qualified with a table alias, so the ordering works on the column
            // in the selected rows.
            strCmd = string.Concat(strCmd, " order by ChangedDate");

            cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(strCmd);
            // All three parameters are bound on every call, even when the query text does not
            // reference them.
            this.GARRERIAMain.DbMain.AddInParameter(cmd, "DeclarationID", DbType.String, DeclarationID);
            this.GARRERIAMain.DbMain.AddInParameter(cmd, "Status", DbType.String, Status);
            this.GARRERIAMain.DbMain.AddInParameter(cmd, "CustomSessionId", DbType.String, Fr_Key_Ref);


            // Rows are loaded into this.DataSet under TableName, and DataTable is then pointed at
            // that table so later code works on the loaded rows.
            this.GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];

        }

        public override void LoadOtherDm()
        {
            // None of the lookup tables are loaded when NoDanhmuc is set.
            if (!NoDanhmuc)
            {
                // Each lookup is added only if no table of that name is already present. A
                // repeated call therefore skips it, because DataSet.Tables.Add throws on a
                // duplicate table name.
                if (this.DataSet.Tables.IndexOf(Main.TableName.CoQuanHaiQuan) < 0)
                {
                    this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, Main.TableName.CoQuanHaiQuan, "DeclarationID", "Declaration_Office_Name");
                }
                if (this.DataSet.Tables.IndexOf(Main.TableName.VanBan) < 0)
                {
                    this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, Main.TableName.VanBan, "Supervion_Decision_No", "Supervion_Decision_Name");
                }
                if (this.DataSet.Tables.IndexOf(Main.TableName.DoanhNghiep) < 0)
                {
                    this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, Main.TableName.DoanhNghiep, "Verify_Name", "Verify_Name");
                }
                if (this.DataSet.Tables.IndexOf(Main.TableName.DonViTinh( Main.DBType )) < 0)
                {
                    this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, Main.TableName.DonViTinh( Main.DBType ), "Qty_Unit", "Qty_Unit_Name");
                }

                // Loại hình Khai báo
                if (this.DataSet.Tables.IndexOf(Main.TableName.Custom_Declaration_Type) < 0)
                {
                    // The declaration type lookup is built in memory with codes S, M and C. Names
                    // come from localized resources, with English text as the fallback.
                    DataTable dataTypeCat = new DataTable(Main.TableName.Custom_Declaration_Type);
                    dataTypeCat.Columns.Add(new DataColumn("Dm_ID", typeof(System.String)));
                    dataTypeCat.Columns.Add(new DataColumn("Dm_Name", typeof(System.String)));

                    DataRow rowType = dataTypeCat.NewRow();
                    rowType["Dm_ID"] = "S";
                    rowType["Dm_Name"] = GARRERIAMain.ResourceManager.GetLocalizedText("LOAI_HINH_BO_SUNG", "New Declaration");
                    dataTypeCat.Rows.Add(rowType);

                    rowType = dataTypeCat.NewRow();
                    rowType["Dm_ID"] = "M";
                    rowType["Dm_Name"] = GARRERIAMain.ResourceManager.GetLocalizedText("LOAI_HINH_SUA_DOI", "Modified Declaration");
                    dataTypeCat.Rows.Add(rowType);

                    rowType = dataTypeCat.NewRow();
                    rowType["Dm_ID"] = "C";
                    rowType["Dm_Name"] = GARRERIAMain.ResourceManager.GetLocalizedText("LOAI_HINH_HUY_BO", "Cancelled Declaration");
                    dataTypeCat.Rows.Add(rowType);

                    DataSet.Tables.Add(dataTypeCat);
                }

                // TT khai báo
                if (this.DataSet.Tables.IndexOf(Main.TableName.Supervion_Status) < 0)
                {
                    // The status lookup is built in memory from five Job_Tran_Status codes. Each
                    // name is looked up under the key "V-PDC-STATUS-" plus the code, with a fixed
                    // fallback text.
                    DataTable dataTypeCat = new DataTable(Main.TableName.Supervion_Status);
                    DataColumn DM_ID = dataTypeCat.Columns.Add("Dm_ID");
                    DataColumn DM_Name = dataTypeCat.Columns.Add("Dm_Name");

                    DataRow rowGARRERIA = dataTypeCat.NewRow();
                    rowGARRERIA["Dm_ID"] = Job_Tran_Status.CHECK;
                    rowGARRERIA["Dm_Name"] = GARRERIAMain.ResourceManager.GetLocalizedText(string.Concat(@"V-PDC-STATUS-", Job_Tran_Status.CHECK), @"V-PDC Processed OK");
                    dataTypeCat.Rows.Add(rowGARRERIA);

                    rowGARRERIA = dataTypeCat.NewRow();
                    rowGARRERIA["Dm_ID"] = Job_Tran_Status.APPROVED;
                    rowGARRERIA["Dm_Name"] = GARRERIAMain.ResourceManager.GetLocalizedText(string.Concat(@"V-PDC-STATUS-", Job_Tran_Status.APPROVED), @"V-Approved");
                    dataTypeCat.Rows.Add(rowGARRERIA);

                    rowGARRERIA = dataTypeCat.NewRow();
                    rowGARRERIA["Dm_ID"] = Job_Tran_Status.WAITEDIT;
                    rowGARRERIA["Dm_Name"] = GARRERIAMain.ResourceManager.GetLocalizedText(string.Concat(@"V-PDC-STATUS-", Job_Tran_Status.WAITEDIT), @"- Waiting to modify a declaration content");
                    dataTypeCat.Rows.Add(rowGARRERIA);

                    rowGARRERIA = dataTypeCat.NewRow();
                    rowGARRERIA["Dm_ID"] = Job_Tran_Status.WAITCANCEL;
                    rowGARRERIA["Dm_Name"] = GARRERIAMain.ResourceManager.GetLocalizedText(string.Concat(@"V-PDC-STATUS-", Job_Tran_Status.WAITCANCEL), @"- Wait for the cancel a declaration");
                    dataTypeCat.Rows.Add(rowGARRERIA);

                    rowGARRERIA = dataTypeCat.NewRow();
                    rowGARRERIA["Dm_ID"] = Job_Tran_Status.CANCEL;
                    rowGARRERIA["Dm_Name"] = GARRERIAMain.ResourceManager.GetLocalizedText(string.Concat(@"V-PDC-STATUS-", Job_Tran_Status.CANCEL), @"V-Cancelled");
                    dataTypeCat.Rows.Add(rowGARRERIA);

                    DataSet.Tables.Add(dataTypeCat);
                }
            }
        }

        public override void LoadEmptyData()
        {
            // The condition 1>2 is never true, so only the column schema is loaded. LoadOtherDm
            // then adds the lookups, which LoadData does not do.
            string strSQL = "select * from cd_supervion_contship where 1>2";
            this.GARRERIAMain.DbMain.LoadDataSet(this.GARRERIAMain.DbMain.GetSqlStringCommand(strSQL), this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];
            LoadOtherDm();
        }

        public static bool IsExistDeclarationUpdate(GARRERIAMain garreriaMain, string containerid, string declarationid)
        {
            // Only the presence of a row matters, so the query selects a single column.
            string cmdText = "select Container_ID from cd_Supervion_ContShip where Container_ID=@Container_ID and DeclarationID=@DeclarationID ";

            DbCommand cmd = garreriaMain.DbMain.GetSqlStringCommand(cmdText);
            garreriaMain.DbMain.AddInParameter(cmd, "Container_ID", DbType.String, containerid);
            garreriaMain.DbMain.AddInParameter(cmd, "DeclarationID", DbType.String, declarationid);
            object objCount = garreriaMain.DbMain.ExecuteScalar(cmd);

            // ExecuteScalar returns null when no row matches both values, and the method then
            // returns false.
            if (objCount != null && objCount != DBNull.Value)
            {
                return true;
            }
            return false;
        }

        #endregion
    }
}
