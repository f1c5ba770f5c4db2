/*
 * Loads and saves one candidate's supplementary record in HR_CANDIDATES_OTHER, which holds the
 * photo, CV, album binaries and the CV and image file types, keyed by CANDIDATES_ID. Constructors
 * set Candidates_Id before calling LoadData, which fills the shared DataSet table, and then
 * LoadFields, which describes the columns. AddNew stamps the current id on new rows. Three static
 * helpers read a single column for any candidate without building an instance: the image and CV on
 * a background task, and the CV type synchronously.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Threading.Tasks;

namespace GARRERIA.HRMBusiness.Recruitment
{
    public partial class Hr_Candidates_Other_New : ObjectBase
    {
        /// <summary>
        /// With isempty true, no query runs and only the field list is built; with false, LoadData
        /// runs while Candidates_Id has not been set.
        /// </summary>
        public Hr_Candidates_Other_New(GARRERIAMain ftsmain, bool isempty) : base(ftsmain, "HR_CANDIDATES_OTHER")
        {
            if (!isempty) LoadData();
            LoadFields();
        }

        public Hr_Candidates_Other_New(GARRERIAMain ftsmain, string candidates_id) : base(ftsmain, "HR_CANDIDATES_OTHER")
        {
            Candidates_Id = candidates_id;
            LoadData();
            LoadFields();
        }

        /// <summary>
        /// Loads into the caller's DataSet, so this table can share it with other tables the caller
        /// has already filled.
        /// </summary>
        public Hr_Candidates_Other_New(GARRERIAMain ftsmain, DataSet ds, string candidates_id) : base(ftsmain, ds, "HR_CANDIDATES_OTHER")
        {
            Candidates_Id = candidates_id;
            LoadData();
            LoadFields();
        }

        private string candidates_id;
        public string Candidates_Id
        {
            get { return candidates_id; }
            set { candidates_id = value; }
        }

        /// <summary>
        /// Rebuilds the list on each call with six columns in table order: the key, three binary
        /// columns, and the two file-type strings.
        /// </summary>
        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CANDIDATES_ID", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "IMAGE", DbType.Binary, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CV_FILE", DbType.Binary, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ALBUM_FILE", DbType.Binary, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CV_FILE_TYPE", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "IMAGE_FILE_TYPE", DbType.String, true));
        }

        /// <summary>
        /// Sets mMIRORIAFunction to the candidate-info CRUD constant, replacing any earlier value.
        /// </summary>
        public override void SetRole()
        {
            mMIRORIAFunction = Base.Security.MIRORIAFunctionCollection.CRUD_HR_CANDIDATES_INFO_NEW;
        }

        /// <summary>
        /// The query runs inside Task.Run, so callers can await the photo without blocking. LOWER
        /// on both sides makes the id match ignore case. The task yields null when no table comes
        /// back, no row matches, or the IMAGE cell is DBNull; otherwise it yields the first row's
        /// bytes.
        /// </summary>
        public static Task<Byte[]> LazyLoadImage(GARRERIAMain garreriaMain, string candidateID)
        {
            var imgData = Task.Run(() =>
            {
                string sql = @" SELECT IMAGE FROM HR_CANDIDATES_OTHER ";
                sql += " WHERE LOWER(CANDIDATES_ID) =LOWER(@CANDIDATES_ID)";
                DbCommand dbCommand = garreriaMain.DbMain.GetSqlStringCommand(sql);
                garreriaMain.DbMain.AddInParameter(dbCommand, "@CANDIDATES_ID", DbType.String, candidateID);
                DataTable imageTable = garreriaMain.DbMain.LoadDataTable(dbCommand, "HR_CANDIDATES_OTHER");
                if (imageTable != null)
                {
                    if ((imageTable.Rows.Count > 0) && (imageTable.Rows[0]["IMAGE"] != DBNull.Value))
                    {
                        return ((byte[])imageTable.Rows[0]["IMAGE"]);
                    }
                    return null;
                }
                return null;
            });
            return imgData;
        }

        /// <summary>
        /// Same query and null rules as LazyLoadImage, reading CV_FILE instead of IMAGE.
        /// </summary>
        public static Task<Byte[]> LazyLoadCV(GARRERIAMain garreriaMain, string candidateID)
        {
            var cv = Task.Run(() =>
            {
                string sql = @" SELECT CV_FILE FROM HR_CANDIDATES_OTHER ";
                sql += " WHERE LOWER(CANDIDATES_ID) =LOWER(@CANDIDATES_ID)";
                DbCommand dbCommand = garreriaMain.DbMain.GetSqlStringCommand(sql);
                garreriaMain.DbMain.AddInParameter(dbCommand, "@CANDIDATES_ID", DbType.String, candidateID);
                DataTable cvTable = garreriaMain.DbMain.LoadDataTable(dbCommand, "HR_CANDIDATES_OTHER");
                if (cvTable != null)
                {
                    if ((cvTable.Rows.Count > 0) && (cvTable.Rows[0]["CV_FILE"] != DBNull.Value))
                    {
                        return ((byte[])cvTable.Rows[0]["CV_FILE"]);
                    }
                    return null;
                }
                return null;
            });
            return cv;
        }

        /// <summary>
        /// Runs on the calling thread, unlike the two loaders above. It returns the first matching
        /// row's CV_FILE_TYPE as text, or null when there is no table, no row, or a DBNull cell.
        /// </summary>
        public static String LoadCVType(GARRERIAMain garreriaMain, string candidateID)
        {
            string sql = @" SELECT CV_FILE_TYPE FROM HR_CANDIDATES_OTHER ";
            sql += " WHERE LOWER(CANDIDATES_ID) =LOWER(@CANDIDATES_ID)";
            DbCommand dbCommand = garreriaMain.DbMain.GetSqlStringCommand(sql);
            garreriaMain.DbMain.AddInParameter(dbCommand, "@CANDIDATES_ID", DbType.String, candidateID);
            DataTable cvTypeTable = garreriaMain.DbMain.LoadDataTable(dbCommand, "HR_CANDIDATES_OTHER");
            if (cvTypeTable != null)
            {
                if ((cvTypeTable.Rows.Count > 0) && (cvTypeTable.Rows[0]["CV_FILE_TYPE"] != DBNull.Value))
                {
                    return (cvTypeTable.Rows[0]["CV_FILE_TYPE"].ToString());
                }
                return null;
            }
            return null;
        }

        /// <summary>
        /// Picks one of three queries by Candidates_Id: an empty id, an id equal to NEW after
        /// lowercasing, or any other id. Each one clears the existing table, reloads it into
        /// DataSet under TableName, and then points DataTable at the reloaded table.
        /// </summary>
        public override void LoadData()
        {
            string sql = string.Empty;
            DbCommand cmd = DB_NULL;
            if (Candidates_Id.Length > 0)
            {
                // Only the lowercased id is compared, so "New" matches whenever NEW is a lowercase
                // string. This branch selects the six columns with no WHERE clause.
                if (Candidates_Id.ToLower().Equals(NEW))
                {
                    sql = "SELECT CANDIDATES_ID, IMAGE, CV_FILE, ALBUM_FILE, CV_FILE_TYPE, " +
                        "IMAGE_FILE_TYPE FROM " + TableName;
                    cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                    // Clearing first keeps rows from an earlier load from sitting beside the new
                    // ones.
                    if (DataTable != null) DataTable.Clear();
                    GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
                    DataTable = DataSet.Tables[TableName];
                    return;
                }
                else
                {
                    // The id condition is appended right after the text returned by CorpIdOperate,
                    // so that text must leave the statement ready to take a bare condition. The
                    // key comparison here is exact, unlike the LOWER match in the static helpers.
                    sql = "SELECT HR_CANDIDATES_OTHER.CANDIDATES_ID, HR_CANDIDATES_OTHER.IMAGE, " +
                        "HR_CANDIDATES_OTHER.CV_FILE, HR_CANDIDATES_OTHER.ALBUM_FILE, " +
                        "HR_CANDIDATES_OTHER.CV_FILE_TYPE, HR_CANDIDATES_OTHER.IMAGE_FILE_TYPE " +
                        "FROM HR_CANDIDATES_OTHER " + GARRERIAMain.CorpIdOperate("HR_CANDIDATES_OTHER") +
                        "HR_CANDIDATES_OTHER.CANDIDATES_ID=@CANDIDATES_ID";

                    cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                    GARRERIAMain.DbMain.AddInParameter(cmd, "@CANDIDATES_ID", DbType.String, Candidates_Id);                    
                    if (DataTable != null) DataTable.Clear();
                    GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
                    DataTable = DataSet.Tables[TableName];
                    // When no row matches and the id equals ActivationKey ignoring case, a
                    // placeholder row is added in memory only. It holds the id and
                    // LetterConst.DefaultPhoto in ALBUM_FILE, and every other column is left
                    // unset.
                    if (DataTable.Rows.Count == 0)
                    {
                        if (!Candidates_Id.Equals(NEW))
                        {
                            if (!Candidates_Id.Equals(string.Empty))
                            {
                                if (Candidates_Id.ToLower() == ActivationKey.ToLower())
                                {
                                    DataRow dr = DataTable.NewRow();
                                    dr["CANDIDATES_ID"] = Candidates_Id;
                                    dr["ALBUM_FILE"] = LetterConst.DefaultPhoto;
                                    DataTable.Rows.Add(dr);
                                    return;
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                // The statement is built from LetterPhrase.Count and LetterConst.NOLOCK, formatted
                // with TableName as {0} and "ID" as {1}.
                sql = string.Format(LetterPhrase.Count + " FROM {0} " + LetterConst.NOLOCK, TableName, "ID");
                cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                if (DataTable != null)
                    DataTable.Clear();
                GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
                DataTable = DataSet.Tables[TableName];
            }
        }

        /// <summary>
        /// Writes the current Candidates_Id into the base row's key column. EndEdit then commits
        /// that edit before the row is returned, so a row created with an empty or unset id carries
        /// that value.
        /// </summary>
        public override DataRow AddNew()
        {
            DataRow dr = base.AddNew();
            dr["CANDIDATES_ID"] = Candidates_Id;            
            dr.EndEdit();
            return dr;
        }
    }
}
