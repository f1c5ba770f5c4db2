/*
 * Loads, filters and writes face-image rows (a Base64 string tied to an employee and a device)
 * through the ObjectBase table machinery. LoadData builds its query from the EmployeeID and
 * DeviceID fields and keeps only rows flagged IsPreparedForAiview; the constructors that take a
 * DataSet run no query. LoadOtherDm adds device and employee lookup tables to the same DataSet.
 * UploadNewDataIdentity, CheckExistEmployeeID and CheckExistIdentity read that employee table.
 * Uploads add rows with AddNew and save them with one UpdateData, while CheckIfExist and
 * DeleteOldData send their own SQL straight to the database.
 */
using System;
using System.Data;
using System.Data.Common;
using U=GARRERIA.Base.Utility;
using System.Linq;
using System.Collections.Generic;
using Newtonsoft.Json;
using System.Net.Http;
using System.Net.Http.Headers;
using GARRERIA.Base.Systems;

namespace GARRERIA.HRMBusiness.TimeKeeping
{
    public class Dm_Aiview_Facedata : GARRERIA.Base.Classes.ObjectBase
    {
        /// <summary>
        /// Filters read by LoadData. The first constructor runs LoadData while both are still
        /// string.Empty, so to filter, set them and call LoadData again.
        /// </summary>
        public string EmployeeID = string.Empty;
        public string DeviceID = string.Empty;
        public Dm_Aiview_Facedata(GARRERIA.Base.Systems.GARRERIAMain ftsmain) : base(ftsmain, U.Constants.Table.Dm_Aiview_Facedata)
        {
            LoadData();
            LoadFields();
        }
        /// <summary>
        /// With isempty true, no query runs; only the field metadata is registered.
        /// </summary>
        public Dm_Aiview_Facedata(GARRERIA.Base.Systems.GARRERIAMain ftsmain, bool isempty) : base(ftsmain, U.Constants.Table.Dm_Aiview_Facedata)
        {
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }
        /// <summary>
        /// Wraps a DataSet the caller already loaded, so no query runs here.
        /// </summary>
        public Dm_Aiview_Facedata(GARRERIA.Base.Systems.GARRERIAMain ftsmain, DataSet ds) : base(ftsmain, ds, U.Constants.Table.Dm_Aiview_Facedata)
        {
            LoadFields();
        }

        public Dm_Aiview_Facedata(GARRERIA.Base.Systems.GARRERIAMain ftsmain, DataSet ds, string tablename) : base(ftsmain, ds, tablename, U.Constants.Table.Dm_Aiview_Facedata)
        {
            LoadFields();
        }

        /// <summary>
        /// Registers the nine columns with their database types. Base64 is DbType.String, while the
        /// identifier columns are AnsiString.
        /// </summary>
        public override void LoadFields()
        {
            base.FieldCollection = new System.Collections.Generic.List<GARRERIA.Base.Systems.FieldInfo>();
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ID", System.Data.DbType.Int32,true));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "EmployeeID", System.Data.DbType.AnsiString,true));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Base64", System.Data.DbType.String,true));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "DeviceID", System.Data.DbType.AnsiString,true));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Updatedate", System.Data.DbType.DateTime,true));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Userupdate", System.Data.DbType.AnsiString,true));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "IdentityCard", System.Data.DbType.AnsiString,true));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Fullname", System.Data.DbType.AnsiString,true));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "IsPreparedForAiview", System.Data.DbType.Boolean,true));
            base.ExcludedFieldList = @"|";
        }
        public override void LoadOtherDm()
        {
            // Each lookup table is loaded only when it is not yet in the DataSet, so repeated
            // calls do not reload it. Setting the primary key lets Rows.Find look rows up by
            // DeviceID or EmployeeID.
            if (this.DataSet.Tables.IndexOf(@"Dm_DeviceList") < 0)
            {
                this.GARRERIAMain.TableManager.LoadTableByFilter(this.DataSet, @"Dm_DeviceList", U.TableManager.Alias.Company);
                this.DataSet.Tables[@"Dm_DeviceList"].PrimaryKey = new DataColumn[] { this.DataSet.Tables[@"Dm_DeviceList"].Columns[@"DeviceID"] };
            }
            if (this.DataSet.Tables.IndexOf("Dm_Employee") < 0)
            {
                this.GARRERIAMain.TableManager.LoadTableByFilter(this.DataSet, U.Constants.Table.Dm_Employee, U.TableManager.Alias.Company);
                this.DataSet.Tables[U.Constants.Table.Dm_Employee].PrimaryKey = new DataColumn[] { this.DataSet.Tables[U.Constants.Table.Dm_Employee].Columns[@"EmployeeID"] };
            }
        }
        public override void LoadData()
        {
            string strSql = @"Select * from " + this.TableName;
            // DeviceID may hold several IDs separated by ';'. A value with no ';' splits into one
            // element and gets the equality clause. "D1;D2;D3" gives "where DeviceID in
            // (@DeviceID0,@DeviceID1,@DeviceID2)".
            if (DeviceID.LikeString(string.Empty))
            {
                if(DeviceID.Split(';').Count() <= 1)
                {
                    strSql = strSql.ConcatSQL(@"where DeviceID = @DeviceID and IsPreparedForAiview=1");
                }
                else
                {
                    strSql = strSql + @" where DeviceID in (" + string.Join(@",", DeviceID.Split(';').Select((item, index) => @"@DeviceID" + index)) + @") and IsPreparedForAiview=1";
                }
            }
            if (EmployeeID.LikeString(string.Empty))
            {
                // This clause starts with "and" and is appended after any device clause, repeating
                // the IsPreparedForAiview condition.
                strSql = strSql.ConcatSQL(@"and EmployeeID = @EmployeeID and IsPreparedForAiview=1");
            }
            DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(strSql);

            // Parameters are added using the same split as the SQL, so element i binds to
            // placeholder @DeviceIDi. If the two splits differed, the names would not match.
            if (DeviceID.LikeString(string.Empty))
            {
                if (DeviceID.Split(';').Count() <= 1)
                {
                    this.GARRERIAMain.DbMain.AddInParameter(cmd, @"DeviceID", System.Data.DbType.AnsiString, DeviceID);
                }
                else
                {
                    string[] deviceIDs = DeviceID.Split(';');
                    for (int i = 0; i < deviceIDs.Length; i++)
                    {
                        this.GARRERIAMain.DbMain.AddInParameter(cmd, @"DeviceID" + i, System.Data.DbType.AnsiString, deviceIDs[i]);
                    }
                }
            }

            if (EmployeeID.LikeString(string.Empty))
            {
                this.GARRERIAMain.DbMain.AddInParameter(cmd, @"EmployeeID", System.Data.DbType.AnsiString, EmployeeID);
            }

            this.LoadDataByCommand(cmd);
        }
        public override void LoadEmptyData()
        {
            // "where 0=1" returns no rows but still brings back the table's columns, so new rows
            // can be added to the result.
            string strSql = @"Select * from " + this.TableName + " where 0=1";
            DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(strSql);

            this.LoadDataByCommand(cmd);
        }

        public override void SetRole()
        {
            this.mMIRORIAFunction = GARRERIA.Base.Security.MIRORIAFunctionCollection.CRUD_DM_AIVIEW_FACEDATA;
        }


        /// <summary>
        /// ExecuteScalar yields the first column of the first row. It is null when nothing matches
        /// and DBNull when that ID is null. Unlike LoadData and DeleteOldData, this check ignores
        /// IsPreparedForAiview.
        /// </summary>
        public bool CheckIfExist(string employeeID, string deviceID)
        {
            string strSql = "SELECT TOP 1 ID FROM Dm_AiView_FaceData WHERE EmployeeID = @EmployeeID AND DeviceID = @DeviceID";
            DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
            this.GARRERIAMain.DbMain.AddInParameter(cmd, "EmployeeID", System.Data.DbType.AnsiString, employeeID);
            this.GARRERIAMain.DbMain.AddInParameter(cmd, "DeviceID", System.Data.DbType.AnsiString, deviceID);
            var id = this.GARRERIAMain.DbMain.ExecuteScalar(cmd);

            if (id != null && id != DBNull.Value)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Removes only the rows flagged IsPreparedForAiview for this employee and device pair. In
        /// PC mode it opens its own connection and transaction; other modes begin an online
        /// transaction through DbMain instead.
        /// </summary>
        public void DeleteOldData(string employeeID, string deviceID)
        {
            DbTransaction trans = null;
            try
            {
                using (DbConnection conn = this.GARRERIAMain.DbMain.CreateConnection())
                {
                    switch (this.GARRERIAMain.DbMain.WorkingMode)
                    {
                        case WorkingModeEnum.PC:
                            conn.Open();
                            trans = conn.BeginTransaction();
                            break;
                        default:
                            this.GARRERIAMain.DbMain.BeginTransactionOnline();
                            break;
                    }
                    string strSql = "DELETE FROM Dm_AiView_FaceData WHERE EmployeeID = @EmployeeID AND DeviceID = @DeviceID AND IsPreparedForAiview = 1";

                    DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
                    this.GARRERIAMain.DbMain.AddInParameter(cmd, "EmployeeID", System.Data.DbType.AnsiString, employeeID);
                    this.GARRERIAMain.DbMain.AddInParameter(cmd, "DeviceID", System.Data.DbType.AnsiString, deviceID);

                    int result = this.GARRERIAMain.DbMain.ExecuteNonQuery(cmd, trans);

                    trans.Commit();
                }
            }
            catch (Exception ex)
            {
                if (trans != null)
                {
                    try
                    {
                        trans.Rollback();
                    }
                    catch (Exception ex1) { }
                }
            }
        }

        /// <summary>
        /// Adds one new row per image string, all with the same employee and device, and saves them
        /// in a single UpdateData. An empty list adds no rows, but UpdateData is still called.
        /// IsPreparedForAiview is not set here.
        /// </summary>
        public void UploadNewData(List<string> base64ImgList, string employeeID, string deviceID)
        {
            foreach (var imageString in base64ImgList)
            {
                DataRow faceData = this.AddNew();

                faceData[@"EmployeeID"] = employeeID;
                faceData[@"DeviceID"] = deviceID;
                faceData[@"Base64"] = imageString;
            }
            this.UpdateData();
        }

        public void UploadNewDataIdentity(List<string> base64ImgList, string identityNo, string deviceID)
        {
            // Finds the employee whose trimmed IdentityCard equals identityNo; identityNo itself
            // is not trimmed. The query is deferred, so each FirstOrDefault below runs the search
            // again.
            var employeeID = from r in this.DataSet.Tables[U.Constants.Table.Dm_Employee].AsEnumerable()
                             where r[@"IdentityCard"].ToString().Trim() == identityNo
                             select r[@"EmployeeID"].ToString().Trim();
            // If no employee matches, or the match has an empty EmployeeID, nothing is added or
            // saved.
            if (!string.IsNullOrEmpty(employeeID.FirstOrDefault()))
            {
                foreach (var imageString in base64ImgList)
                {
                    DataRow faceData = this.AddNew();

                    faceData[@"EmployeeID"] = employeeID.FirstOrDefault();
                    faceData[@"DeviceID"] = deviceID;
                    faceData[@"Base64"] = imageString;
                }
                this.UpdateData();
            }
        }

        /// <summary>
        /// Returns true when every ID in the list, once trimmed, exists in the loaded employee
        /// table. listNotID gets the missing IDs as given, untrimmed. For example, ["E01 ", "X9"]
        /// against a table holding only E01 gives listNotID ["X9"] and false. An empty list gives
        /// true.
        /// </summary>
        public bool CheckExistEmployeeID(List<string> listIDFromFiles, out List<string> listNotID)
        {
            var listEmployeeID = this.DataSet.Tables[U.Constants.Table.Dm_Employee].AsEnumerable().Select(c => c[@"EmployeeID"].ToString().Trim()).ToList();

            var result = listIDFromFiles.Where(c => !(listEmployeeID.Any(c9 => c9 == c.Trim())));

            listNotID = result.ToList();


            return result.Count() == 0;
        }
        /// <summary>
        /// Same check as CheckExistEmployeeID, but against the trimmed IdentityCard column.
        /// </summary>
        public bool CheckExistIdentity(List<string> listIDFromFiles, out List<string> listNotID)
        {
            var listIdentityNo = this.DataSet.Tables[U.Constants.Table.Dm_Employee].AsEnumerable().Select(c => c[@"IdentityCard"].ToString().Trim()).ToList();

            var result = listIDFromFiles.Where(c => !(listIdentityNo.Any(c9 => c9 == c.Trim())));

            listNotID = result.ToList();


            return result.Count() == 0;
        }

    }
}
