/*
 * Maps the SYS_TRAN_UPLOAD table, whose rows describe files attached to a parent record through
 * FR_KEY, onto the ObjectBase framework. It also offers static helpers that insert, update, delete
 * and query those rows through GARRERIAMain.DbMain. The static methods write SQL text by hand:
 * placeholders come from BuildParameterName, and values are added with AddInParameter under the
 * same names. Key GUIDs are written into the SQL as quoted literals, while file names, type IDs
 * and comments travel as parameters. Queries return DataTables named "SYS_TRAN_UPLOAD", sorted by
 * FILE_NAME.
 */
using System;
using System.Data.Common;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace GARRERIA.AccBusiness.Systems
{
    /// <summary>
    /// Instances carry the field schema, while all row operations are static and take the
    /// GARRERIAMain they should use.
    /// </summary>
    public class Sys_Tran_Upload : ObjectBase
    {
        public Sys_Tran_Upload(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "Sys_Tran_Upload")
        {
            // Passing isempty true skips LoadData. LoadFields runs either way, after any load.
            if (isempty != true)
                this.LoadData();

            LoadFields();

        }
        public override void LoadFields()
        {
            this.FieldCollection = new System.Collections.Generic.List<FieldInfo>();
            // PR_KEY is the only field registered with the extra true flag. FILE_SIZE is held as a
            // string, and UPLOAD_DATE is declared as Date here even though Insert writes a
            // DateTime value.
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PR_KEY", System.Data.DbType.Guid, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "FR_KEY", System.Data.DbType.Guid));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TRAN_ID", System.Data.DbType.String));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "FILE_NAME", System.Data.DbType.String));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "FILE_TYPE_ID", System.Data.DbType.String));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "FILE_TYPE", System.Data.DbType.String));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "FILE_SIZE", System.Data.DbType.String));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "UPLOAD_DATE", System.Data.DbType.Date));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "USER_ID", System.Data.DbType.String));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "COMMENTS", System.Data.DbType.String));
        }
        public static void Insert(GARRERIAMain mGARRERIAMain, Guid Fr_Key, string FileName, string FileZise, string FileTypeId = "")
        {
            // xac dinh duoi
            string fileType = string.Empty;
            // The extension is the text after the last dot, so "report.final.pdf" gives ".pdf".
            // Split never returns an empty array, so a name without a dot, such as "README", gives
            // ".README". FileName must not be null.
            string[] strType = FileName.Split('.');
            if (strType.Length > 0)
            {
                fileType = "." + strType[strType.Length - 1];
            }

            // Each placeholder name must match an AddInParameter name below; the exact placeholder
            // syntax comes from BuildParameterName.
            string strSQL = "INSERT INTO SYS_TRAN_UPLOAD(PR_KEY,FR_KEY, TRAN_ID,UPLOAD_DATE,FILE_NAME,FILE_TYPE_ID,FILE_TYPE,FILE_SIZE,USER_ID,COMMENTS)  "
                                + "VALUES(" + mGARRERIAMain.BuildParameterName("PR_KEY")
                                + "," + mGARRERIAMain.BuildParameterName("FR_KEY")
                                + "," + mGARRERIAMain.BuildParameterName("TRAN_ID")
                                + "," + mGARRERIAMain.BuildParameterName("UPLOAD_DATE")
                                + "," + mGARRERIAMain.BuildParameterName("FILE_NAME")
                                + "," + mGARRERIAMain.BuildParameterName("FILE_TYPE_ID")
                                + "," + mGARRERIAMain.BuildParameterName("FILE_TYPE")
                                + "," + mGARRERIAMain.BuildParameterName("FILE_SIZE")
                                + "," + mGARRERIAMain.BuildParameterName("USER_ID")
                                + "," + mGARRERIAMain.BuildParameterName("COMMENTS") + ")";
            DbCommand oCMD = mGARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
            // A new PR_KEY is generated on each call, so inserting the same file twice creates two
            // rows, and the new key is not returned to the caller.
            mGARRERIAMain.DbMain.AddInParameter(oCMD, "PR_KEY", System.Data.DbType.Guid, Guid.NewGuid());
            mGARRERIAMain.DbMain.AddInParameter(oCMD, "FR_KEY", System.Data.DbType.Guid, Fr_Key);
            // TRAN_ID and COMMENTS start empty; Update can set COMMENTS later by PR_KEY.
            mGARRERIAMain.DbMain.AddInParameter(oCMD, "TRAN_ID", System.Data.DbType.String, string.Empty);
            // The local clock is used, and the value is written with time of day as a DateTime.
            mGARRERIAMain.DbMain.AddInParameter(oCMD, "UPLOAD_DATE", System.Data.DbType.DateTime, System.DateTime.Now);
            mGARRERIAMain.DbMain.AddInParameter(oCMD, "FILE_NAME", System.Data.DbType.String, FileName);
            mGARRERIAMain.DbMain.AddInParameter(oCMD, "FILE_TYPE_ID", System.Data.DbType.String, FileTypeId);
            mGARRERIAMain.DbMain.AddInParameter(oCMD, "FILE_TYPE", System.Data.DbType.String, fileType);
            mGARRERIAMain.DbMain.AddInParameter(oCMD, "FILE_SIZE", System.Data.DbType.String, FileZise);
            // The uploader is the user in the current GARRERIAMain session, not a value passed by
            // the caller.
            mGARRERIAMain.DbMain.AddInParameter(oCMD, "USER_ID", System.Data.DbType.String, mGARRERIAMain.UserInfo.UserID);
            mGARRERIAMain.DbMain.AddInParameter(oCMD, "COMMENTS", System.Data.DbType.String, string.Empty);
            mGARRERIAMain.DbMain.ExecuteNonQuery(oCMD);
        }

        public static void Update(GARRERIAMain mGARRERIAMain, Guid prKey, string commnents)
        {
            // prKey is formatted in the Guid default hyphenated form inside quotes, and only the
            // row with that PR_KEY gets the new comment.
            string strSQL = "UPDATE SYS_TRAN_UPLOAD SET COMMENTS = " + mGARRERIAMain.BuildParameterName("COMMENTS") + " WHERE PR_KEY = '" + prKey + "'";

            DbCommand oCMD = mGARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
            mGARRERIAMain.DbMain.AddInParameter(oCMD, "COMMENTS", System.Data.DbType.String, commnents);

            mGARRERIAMain.DbMain.ExecuteNonQuery(oCMD);
        }

        public static void Delete(GARRERIAMain mGARRERIAMain, Guid Pr_Key)
        {
            // Only the row with this primary key is removed; when no row matches, nothing is
            // deleted and no error is raised here.
            string ssql = "DELETE FROM SYS_TRAN_UPLOAD WHERE PR_KEY = '" + Pr_Key + "'";

            DbCommand DbCmdSys_Tran_Upload = mGARRERIAMain.DbMain.GetSqlStringCommand(ssql);

            mGARRERIAMain.DbMain.ExecuteNonQuery(DbCmdSys_Tran_Upload);
        }

        /// <summary>
        /// The argument is compared with FR_KEY, so this removes every attachment row that belongs
        /// to one parent record.
        /// </summary>
        public static void DeleteByFRKey(GARRERIAMain mGARRERIAMain, Guid Pr_Key)
        {
            string ssql = "DELETE FROM SYS_TRAN_UPLOAD WHERE FR_KEY = '" + Pr_Key + "'";

            DbCommand DbCmdSys_Tran_Upload = mGARRERIAMain.DbMain.GetSqlStringCommand(ssql);

            mGARRERIAMain.DbMain.ExecuteNonQuery(DbCmdSys_Tran_Upload);
        }

        public static System.Data.DataTable LoadDataById(GARRERIAMain mGARRERIAMain, Guid PrKey)
        {
            string ssql = "SELECT * FROM SYS_TRAN_UPLOAD WHERE PR_KEY = '" + PrKey + "' ORDER BY FILE_NAME ASC";

            DbCommand dbcDetail = mGARRERIAMain.DbMain.GetSqlStringCommand(ssql);

            // The row is looked up by its own PR_KEY, and an empty DataTable comes back when no
            // row matches.
            return mGARRERIAMain.DbMain.LoadDataTable(dbcDetail, "SYS_TRAN_UPLOAD");
        }

        public static System.Data.DataTable LoadDataByFrKey(GARRERIAMain mGARRERIAMain, Guid frKey, string FileTypeId)
        {
            // FILE_TYPE_ID must match exactly, so the default "" used by Insert only matches rows
            // saved with an empty type.
            string ssql = "SELECT * FROM SYS_TRAN_UPLOAD WHERE FR_KEY = '" + frKey + "' AND FILE_TYPE_ID = " + mGARRERIAMain.BuildParameterName("FILE_TYPE_ID") + " ORDER BY FILE_NAME ASC";

            DbCommand dbcDetail = mGARRERIAMain.DbMain.GetSqlStringCommand(ssql);
            mGARRERIAMain.DbMain.AddInParameter(dbcDetail, "FILE_TYPE_ID", System.Data.DbType.String, FileTypeId);

            return mGARRERIAMain.DbMain.LoadDataTable(dbcDetail, "SYS_TRAN_UPLOAD");
        }

        public static System.Data.DataTable LoadDataByFrKeyAndListType(GARRERIAMain mGARRERIAMain, Guid frKey, string[] FileTypeId)
        {
            var fileTypeIdCollection = "";
            // One placeholder is made per element. For {"A","B","C"} the list holds the
            // placeholders for FILE_TYPE_ID0, FILE_TYPE_ID1 and FILE_TYPE_ID2, separated by
            // commas; an empty array leaves the list as "()".
            for (int i = 0; i < FileTypeId.Length; i++)
            {
                if (i == FileTypeId.Length - 1)
                {
                    fileTypeIdCollection = fileTypeIdCollection + mGARRERIAMain.BuildParameterName("FILE_TYPE_ID" + i);
                }
                else
                {
                    fileTypeIdCollection = fileTypeIdCollection + mGARRERIAMain.BuildParameterName("FILE_TYPE_ID" + i) + ",";
                }
            }

            fileTypeIdCollection = "(" + fileTypeIdCollection + ")";

            string ssql = "SELECT * FROM SYS_TRAN_UPLOAD WHERE FR_KEY = '" + frKey + "' AND FILE_TYPE_ID IN " + fileTypeIdCollection + " ORDER BY FILE_NAME ASC";

            DbCommand dbcDetail = mGARRERIAMain.DbMain.GetSqlStringCommand(ssql);
            // Parameters reuse the same index suffixes as the placeholders above, so each one gets
            // its array value.
            for (int i = 0; i < FileTypeId.Length; i++)
            {
                mGARRERIAMain.DbMain.AddInParameter(dbcDetail, "FILE_TYPE_ID" + i, System.Data.DbType.String, FileTypeId[i]);
            }

            return mGARRERIAMain.DbMain.LoadDataTable(dbcDetail, "SYS_TRAN_UPLOAD");
        }
    }
}
