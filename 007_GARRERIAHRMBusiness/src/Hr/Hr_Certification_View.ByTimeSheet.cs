/*
 * Loads a result table for one person by fetching stored query text, binding the row's user name
 * and full name with a timekeeping date and year, and running it on the main database.
 */
using GARRERIA.Base.Systems;
using System;
using System.Data;
using System.Data.Common;
using System.Data.OleDb;

namespace GARRERIA.HRMBusiness.HR
{
    public partial class Hr_Certification_View
    {
        /// <summary>
        /// The row needs UserName and FullName columns, or the indexer throws; a DBNull value
        /// becomes an empty string through ToString.
        /// </summary>
        private static DataTable ByTimeSheet(DataRow lObjRow, GARRERIAMain lObjSystems, DateTime lDatTimekeeping, int lIntYear)
        {
            DataTable lObjOutput = new DataTable();

            // The query text is looked up by numeric key, so this file only binds its parameters.
            string lStrQuery = ObjectGlobal.SqlManagement_GetSql(5322354);
            DbCommand lCommand = lObjSystems.DbMain.GetSqlStringCommand(lStrQuery);

            lObjSystems.DbMain.AddInParameter(lCommand, "@UserName", (DbType)ObjectGlobal.NumberTypeEnum.StringN100, lObjRow["UserName"].ToString());
            lObjSystems.DbMain.AddInParameter(lCommand, "@Date", (DbType)ObjectGlobal.NumberTypeEnum.DateTimeN, lDatTimekeeping);
            lObjSystems.DbMain.AddInParameter(lCommand, "@FullName", (DbType)ObjectGlobal.NumberTypeEnum.StringN100, lObjRow["FullName"].ToString());
            lObjSystems.DbMain.AddInParameter(lCommand, "@IntYear", (DbType)ObjectGlobal.NumberTypeEnum.IntegerN, lIntYear);

            // A second stored text, fetched by its own key, is passed along with the command.
            return lObjSystems.DbMain.LoadDataTable(lCommand, ObjectGlobal.SqlManagement_GetSql(85069));
        }
    }
}
