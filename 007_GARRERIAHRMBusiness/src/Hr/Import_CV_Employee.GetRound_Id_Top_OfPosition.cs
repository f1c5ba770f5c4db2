/*
 * Finds the highest recruitment round for a recruitment and position, and tests whether a loosely
 * typed value holds a meaningful entry. The two methods share no state and do not call each other;
 * the lookup runs its query through GARRERIAMain.DbMain.
 */
using System;
using System.Linq;
using System.Data;
using GARRERIA.Base.Classes;
using System.Data.SqlClient;

namespace GARRERIA.HRMBusiness.HR
{
    public partial class Import_CV_Employee:ObjectBase
    {
        public string GetRound_Id_Top_OfPosition(string recruitment_id, string position_id)
        {
            string[] sqList = new string[5];
            sqList[0] = "SELECT TOP(1) MAX(Recruitment_Round.Round_Id) as Round_Id  FROM Recruitment_Round_View as Recruitment_Round  WHERE  Recruitment_Id = ";
            sqList[1] = this.GARRERIAMain.BuildParameterName("Recruitment_Id");
            sqList[2] = "  and position_id = ";
            sqList[3] = this.GARRERIAMain.BuildParameterName("Position_Id");
            sqList[4] = " ";
            // Both ids are bound as named parameters rather than joined into the SQL text.
            string sql = String.Concat(sqList);

            System.Data.Common.DbCommand dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            this.GARRERIAMain.DbMain.AddInParameter(dbCommand,"Recruitment_Id", DbType.String, recruitment_id);
            this.GARRERIAMain.DbMain.AddInParameter(dbCommand,"Position_Id", DbType.String, position_id);
            // MAX over no matching rows yields DBNull rather than null, and DBNull's ToString
            // gives an empty string, so no match still returns "".
            if (this.GARRERIAMain.DbMain.ExecuteScalar(dbCommand) != null)
            {
                return this.GARRERIAMain.DbMain.ExecuteScalar(dbCommand).ToString();
            }
            return String.Empty;
        }

        /// <summary>
        /// True only for a non-null, non-DBNull value whose trimmed text is not "", "0" or "00";
        /// for example " 0 " gives false, while "000" gives true.
        /// </summary>
        public bool Check_IsValid(object temp)
        {
            if(temp!=null)
            {
                if(temp!=DBNull.Value)
                {
                    if (!String.Equals(temp.ToString().Trim(),""))
                    {
                        if (!String.Equals(temp.ToString().Trim(),"0"))
                        {
                            if (!String.Equals(temp.ToString().Trim(),"00"))
                            {
                                return true;
                            }
                        }
                    }
                }
            }
            return false;
        }
    }
}
