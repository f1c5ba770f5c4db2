/*
 * Checks the supplied password against the Authentication table for the signed-in user. Only when
 * a match is found does it run the CleanData stored procedure for that user. It returns true on
 * success; otherwise it returns false and puts the reason in msg.
 */
using System;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using System.Data;

namespace GARRERIA.ShareUI.Common{
    public class CleanDataSQL{
        public CleanDataSQL() { }
        public static bool CleanData(GARRERIAMain garreriaMain, string pass, out string msg){
            try{
                msg = string.Empty;
                // The password is matched in the encrypted form produced by Functions.Encrypt, not
                // as the plain text the caller passed in.
                string sqlvar = @"select count(TABLEID) from Authentication where UserID=@UserID and PASSWD=@PASSWD";

                var dc = garreriaMain.DbMain.GetSqlStringCommand(sqlvar);
                garreriaMain.DbMain.AddInParameter(dc, "UserID", DbType.String, garreriaMain.UserInfo.UserID);
                garreriaMain.DbMain.AddInParameter(dc, "PASSWD", DbType.String, Functions.Encrypt(pass));
                DataTable _dt = garreriaMain.DbMain.LoadDataTable(dc, "CheckPassword");
                // A null table, no rows or a count of zero all return false with the message
                // before the stored procedure is run.
                if (_dt != null && _dt.Rows.Count >= 1 && Convert.ToInt32(_dt.Rows[0][0]) >= 1) {
                } else {
                    msg = "Mật khẩu không chính xác hoặc bạn không có quyền Clean dữ liệu";
                    return false;
                }
                sqlvar = "EXEC [dbo].[CleanData] @UserID";
                var cmd = garreriaMain.DbMain.GetSqlStringCommand(sqlvar);
                garreriaMain.DbMain.AddInParameter(cmd, "UserID", DbType.String, garreriaMain.UserInfo.UserID);
                int _result = garreriaMain.DbMain.ExecuteNonQuery(cmd);
                return true;
            } catch (Exception ex){
                msg = ex.Message;
                return false;
            }
        }
    }
}
