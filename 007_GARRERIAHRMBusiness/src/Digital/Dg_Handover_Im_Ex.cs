/*
 * Wraps the Dg_Handover_Im_Ex table as a business object. It registers the table's handover
 * columns as string fields, loads rows by fr_key, and builds a change note for an edited row. Both
 * loaders run the same named query, LoadData_ByFrKey. LoadDataByFrkey fills the shared DataSet and
 * DataTable, while LoadDataByFrkeyS returns a separate table and leaves that state alone.
 * GetCommnet calls LoadDataByFrkeyS to read the stored version of a row and lists the checked
 * columns whose string values differ.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System.Collections.Generic;
using System.Data;
namespace GARRERIA.HRMBusiness.Digital
{
    /// <summary>
    /// Rows carry an IM column group and an EX column group side by side, and every lookup here
    /// goes through their fr_key.
    /// </summary>
    public class Dg_Handover_Im_Ex : ObjectBase
    {
        public Dg_Handover_Im_Ex(GARRERIAMain ftsmain) : base(ftsmain, "Dg_Handover_Im_Ex")
        {
            // Loads data first and then builds the field list; the second constructor keeps the
            // same order.
            LoadData();
            LoadFields();
        }
        /// <summary>
        /// NoDanhmuc goes straight to the base constructor; isEmpty only decides whether LoadData
        /// runs, and LoadFields runs either way.
        /// </summary>
        public Dg_Handover_Im_Ex(GARRERIAMain ftsmain, bool isEmpty,bool NoDanhmuc) : base(ftsmain, "Dg_Handover_Im_Ex", NoDanhmuc)
        {
            if (isEmpty)
            {
                LoadData();
            }
            LoadFields();
        }
        #region Fields
        public override void LoadFields()
        {
            // Starts a new list on each call, so calling LoadFields again replaces the registered
            // fields instead of adding duplicates.
            FieldCollection = new List<FieldInfo>();
            //IM
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "def_im_yn", DbType.String, false));
            // Every field, fr_key and the def_*_yn columns included, is registered as
            // DbType.String with the same false flag.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "fr_key", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "user_im_yn", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "pos_im_yn", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "user_im_nm", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "pos_im_nm", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "def_auth_im", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "id_auth_im", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "nm_auth_im", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "nm_pos_im", DbType.String, false));
            //EX
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "def_ex_yn", DbType.String, false));
            // The EX group mirrors the IM group but has no fr_key entry, giving 10 IM fields and 9
            // EX fields, 19 in all.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "user_ex_yn", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "pos_ex_yn", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "user_ex_nm", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "pos_ex_nm", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "def_auth_ex", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "id_auth_ex", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "nm_auth_ex", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "nm_pos_ex", DbType.String, false));
        }
        #endregion
        #region LoadData
        public override void LoadDataByFrkey(object fr_key)
        {
            // Existing rows are cleared first so the table holds only what this key returns; the
            // null check covers a call made before any load has set DataTable.
            if (DataTable != null)
            {
                DataTable.Clear();
            }
            string query = SQLHelper.Query("Com_Handover_Dg_S", TableName, "LoadData_ByFrKey");
            var cmd = GARRERIAMain.DbMain.GetSqlStringCommand(query);
            // The key is sent as text via ToString, so a null fr_key throws before any query runs.
            GARRERIAMain.DbMain.AddInParameter(cmd, "fr_key", DbType.String, fr_key.ToString());
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
            // After the fill, DataTable is re-pointed at the DataSet's table of the same name,
            // keeping the two in step.
            DataTable = DataSet.Tables[TableName];
        }
        /// <summary>
        /// Runs the same query as LoadDataByFrkey but returns a new table and leaves DataSet and
        /// DataTable untouched, so calling it from GetCommnet does not disturb rows already loaded.
        /// </summary>
        public DataTable LoadDataByFrkeyS(object fr_key)
        {
            string query = SQLHelper.Query("Com_Handover_Dg_S", TableName, "LoadData_ByFrKey");
            var cmd = GARRERIAMain.DbMain.GetSqlStringCommand(query);
            GARRERIAMain.DbMain.AddInParameter(cmd, "fr_key", DbType.String, fr_key.ToString());
            // The returned table is named by SQLHelper.GetSQLTable for this query rather than by
            // TableName directly.
            return GARRERIAMain.DbMain.LoadDataTable(cmd, SQLHelper.GetSQLTable(TableName, "LoadData_ByFrKey"));
        }
        /// <summary>
        /// Nội dung mô tả các trường đã thay đổi so với dữ liệu đã lưu
        /// </summary>
        public string GetCommnet(DataRow nRow)
        {
            // Starts empty, so a key with no stored row, or a row with no differing checked
            // column, yields an empty string.
            string comment = string.Empty;
            // Reads the stored version by nRow's own fr_key. nRow must carry fr_key and every
            // compared column, or the DataRow indexer throws. Values are compared as strings, so
            // DBNull and an empty string count as equal and add nothing.
            DataTable dt = LoadDataByFrkeyS(nRow["fr_key"]);
            // Any result with at least one row yields a change note.
            if (dt.Rows.Count > 0)
            {
                // The stored record is taken from the first row (index 0); with zero rows
                // returned, the method never compares anything and returns an empty string.
                DataRow oldRow = dt.Rows[0];
                //Thay đổi id người bàn giao dữ liệu IM
                if (!nRow["id_auth_im"].ToString().Equals(oldRow["id_auth_im"].ToString())
                    || !nRow["nm_auth_im"].ToString().Equals(oldRow["nm_auth_im"].ToString()))
                {
                    // Each IM check fires when either of its two columns changed, and then it
                    // writes both. The first column's value is added with "là" as the connector,
                    // and the second column's value is appended after a comma. Example: if
                    // id_auth_im goes from A1 to A2 while nm_auth_im stays X, both A2 and X are
                    // still appended.
                    comment = Comment.AddComment(comment, "Người bàn giao dữ liệu IM",
                        nRow["id_auth_im"].ToString(), "là");
                    comment = GARRERIAStringHelper.Concat(comment, !nRow["nm_auth_im"].ToString().Equals(string.Empty) ? nRow["nm_auth_im"].ToString() : "", ",");
                }
                //Thay đổi trạng thái bàn giao dữ liệu IM
                if (!nRow["def_im_yn"].ToString().Equals(oldRow["def_im_yn"].ToString())
                    || !nRow["nm_pos_im"].ToString().Equals(oldRow["nm_pos_im"].ToString()))
                {
                    comment = Comment.AddComment(comment, "Trạng thái bàn giao dữ liệu IM",
                        nRow["def_im_yn"].ToString(), "là");
                    // This pair links def_im_yn with nm_pos_im, so a change to either one adds
                    // both values to the note.
                    comment = GARRERIAStringHelper.Concat(comment, !nRow["nm_pos_im"].ToString().Equals(string.Empty) ? nRow["nm_pos_im"].ToString() : "", ",");
                }
                //Thay đổi mã id chức danh bàn giao dự liệu IM
                if (!nRow["pos_im_yn"].ToString().Equals(oldRow["pos_im_yn"].ToString())
                    || !nRow["user_im_nm"].ToString().Equals(oldRow["user_im_nm"].ToString()))
                {
                    // Here pos_im_yn is paired with user_im_nm. Entries follow the order of these
                    // checks, so IM entries always come before EX entries.
                    comment = Comment.AddComment(comment, "Mã Id chức danh bàn giao dữ liệu IM",
                        nRow["pos_im_yn"].ToString(), "là");
                    comment = GARRERIAStringHelper.Concat(comment, !nRow["user_im_nm"].ToString().Equals(string.Empty) ? nRow["user_im_nm"].ToString() : "", ",");
                }
                //Thay đổi mã trạng thái nhận dữ liệu EX
                if (!nRow["def_ex_yn"].ToString().Equals(oldRow["def_ex_yn"].ToString()))
                {
                    // From here each EX check compares a single column and appends only that
                    // column's value, using a comma as the connector instead of "là".
                    comment = Comment.AddComment(comment, "Trạng thái tiếp nhận dữ liệu EX",
                        nRow["def_ex_yn"].ToString(), ",");
                }
                //Thay đổi mã id người tiếp nhận dữ liệu EX
                if (!nRow["user_ex_yn"].ToString().Equals(oldRow["user_ex_yn"].ToString()))
                {
                    comment = Comment.AddComment(comment, "Mã Nhân viên tiếp nhận dữ liệu EX",
                        nRow["user_ex_yn"].ToString(), ",");
                }
                //Thay đổi tên người tiếp nhận dữ liệu EX
                if (!nRow["user_ex_nm"].ToString().Equals(oldRow["user_ex_nm"].ToString()))
                {
                    comment = Comment.AddComment(comment, "Tên nhân viên tiếp nhận dữ liệu EX",
                        nRow["user_ex_nm"].ToString(), ",");
                }
                //Thay đổi mã id chức danh tiếp nhận dữ liệu EX
                if (!nRow["pos_ex_yn"].ToString().Equals(oldRow["pos_ex_yn"].ToString()))
                {
                    // The pos_ex_yn check is independent of pos_ex_nm, which no check here
                    // compares.
                    comment = Comment.AddComment(comment, "Mã Id chức danh tiếp nhận dữ liệu EX",
                        nRow["pos_ex_yn"].ToString(), ",");
                }
                //Thay đổi mã id người bàn giao dữ liệu EX
                if (!nRow["id_auth_ex"].ToString().Equals(oldRow["id_auth_ex"].ToString()))
                {
                    comment = Comment.AddComment(comment, "Mã Id người bàn giao dữ liệu EX",
                        nRow["id_auth_ex"].ToString(), ",");
                }
                //Thay đổi tên người bàn giao dữ liệu EX
                if (!nRow["nm_auth_ex"].ToString().Equals(oldRow["nm_auth_ex"].ToString()))
                {
                    comment = Comment.AddComment(comment, "Tên người bàn giao dữ liệu EX",
                        nRow["nm_auth_ex"].ToString(), ",");
                }
                //Thay đổi chức danh người bàn giao EX
                if (!nRow["nm_pos_ex"].ToString().Equals(oldRow["nm_pos_ex"].ToString()))
                {
                    comment = Comment.AddComment(comment, "Chức danh người bàn giao EX",
                        nRow["nm_pos_ex"].ToString(), ",");
                }
            }
            // Returns the accumulated note; columns outside the checks above, such as def_auth_im,
            // pos_im_nm or def_auth_ex, never contribute to it.
            return comment;
        }
        #endregion
    }
}
