/*
 * Converts stored address names into labelled text and saves the employee view with follow-up
 * steps. Process_Address_To_EN splits a free-text address on commas and hyphens. It rewrites each
 * segment whose start matches a known prefix into a label such as Ward, District or City, then
 * rejoins the parts. Get_Provinces_Name, Get_District_Name and Get_Communes_Name turn an id into
 * its stored name, using a table already loaded into DataSet when there is one and otherwise
 * querying the database. Each then passes that name through Process_Address_To_EN. UpdateData
 * validates and saves the record before passing identity and detail data on.
 */
using System;
using System.Linq;
using System.Data;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using System.Text.RegularExpressions;
using System.Data.Common;

namespace GARRERIA.HRMBusiness.HR
{
    public partial class Hr_Employee_Info_View_Now : GARRERIA.Base.Classes.ObjectBase
    {
        /// <summary>
        /// Validation and the base save run first, so the identity and sync steps only happen after
        /// the record itself has been written.
        /// </summary>
        public override void UpdateData()
        {
            CheckBusinessRules();
            base.UpdateData();

            // Any exception from the identity or sync step is caught and dropped. The base save
            // stays in place and the caller is not told. An empty DataTable ends up here as well,
            // because Rows[0] throws.
            try
            {
                // The identity info is built from the first row only, so this expects the view to
                // hold a single employee record.
                Hr_Employee_Identity hr_Employee_Identity = new Hr_Employee_Identity(GARRERIAMain, true);
                DataRow dr = DataTable.Rows[0];
                hr_Employee_Identity.AddInfoId(dr);

                // The sync receives the whole DataTable along with EMPLOYEE_ID. Its return value
                // is not checked.
                int rs = GARRERIAMain.SyncEmployeeToDm_Pr_Detail(EMPLOYEE_ID, DataTable);
            }
            catch (Exception) { }
           
        }
        /// <summary>
        /// Returns an empty string for null or DBNull. Otherwise it processes each separated
        /// segment on its own, and only the first prefix branch that matches a segment is applied
        /// to it. Segments are not trimmed, so a prefix only matches when it comes right after the
        /// separator, with no space. For example, "12 Le Loi,p Ben Nghe" becomes "12 Le Loi, Ben
        /// Nghe Ward", while "12 Le Loi, p Ben Nghe" is left unchanged because its second segment
        /// begins with a space.
        /// </summary>
        public static string Process_Address_To_EN(object pAddressVi)
        {
            if (pAddressVi != null && pAddressVi != DBNull.Value)
            {
                string addressEn = Functions.ConvertStringVNtoEN(pAddressVi.ToString());
                // Hyphens are treated like commas. Because the join below uses only commas, every
                // hyphen separator comes out as a comma.
                char[] splitter = { ',', '-' };
                var listSplit = addressEn.Split(splitter).Select(text => text).ToList();

                // The order of the branches matters. A segment that fits more than one prefix gets
                // the earlier branch's suffix. For example, a segment that also starts with the
                // later "q." prefix is caught by "q " first if it has that shape.
                for (int i = 0; i < listSplit.Count; i++)
                {
                    if (listSplit[i].StartsWith("p ", StringComparison.OrdinalIgnoreCase))
                    {
                        // Regex.Replace removes every case-insensitive match in the segment, not
                        // only the leading one. For "p Pham" both the "p" and the "P" go, giving "
                        // ham Ward".
                        listSplit[i] = Regex.Replace(listSplit[i], "p", "", RegexOptions.IgnoreCase);
                        listSplit[i] += " Ward";
                    }

                    else if (listSplit[i].StartsWith("p.", StringComparison.OrdinalIgnoreCase))
                    {
                        listSplit[i] = Regex.Replace(listSplit[i], "p.", "", RegexOptions.IgnoreCase);
                        listSplit[i] += " Ward";
                    }
                    else if (listSplit[i].StartsWith("q ", StringComparison.OrdinalIgnoreCase))
                    {
                        listSplit[i] = Regex.Replace(listSplit[i], "q", "", RegexOptions.IgnoreCase);
                        listSplit[i] += " Ward";
                    }

                    else if (listSplit[i].StartsWith("thu?n", StringComparison.OrdinalIgnoreCase))
                    {
                        listSplit[i] = Regex.Replace(listSplit[i], "thu?n", "", RegexOptions.IgnoreCase);
                        listSplit[i] += " Township";
                    }
                    else if (listSplit[i].StartsWith("th? tr?n", StringComparison.OrdinalIgnoreCase))
                    {
                        listSplit[i] = Regex.Replace(listSplit[i], "th? tr?n", "", RegexOptions.IgnoreCase);
                        listSplit[i] += " Township";
                    }
                    else if (listSplit[i].StartsWith("th?", StringComparison.OrdinalIgnoreCase))
                    {
                        listSplit[i] = Regex.Replace(listSplit[i], "th?", "", RegexOptions.IgnoreCase);
                        listSplit[i] += " Township";
                    }
                    else if (listSplit[i].StartsWith("xa", StringComparison.OrdinalIgnoreCase))
                    {
                        listSplit[i] = Regex.Replace(listSplit[i], "xa", "", RegexOptions.IgnoreCase);
                        listSplit[i] += " Commune";
                    }
                    else if (listSplit[i].StartsWith("x ", StringComparison.OrdinalIgnoreCase))
                    {
                        listSplit[i] = Regex.Replace(listSplit[i], "x", "", RegexOptions.IgnoreCase);
                        listSplit[i] += " Commune";
                    }
                    else if (listSplit[i].StartsWith("huy?n", StringComparison.OrdinalIgnoreCase))
                    {
                        listSplit[i] = Regex.Replace(listSplit[i], "huyen", "", RegexOptions.IgnoreCase);
                        listSplit[i] += " District";
                    }
                    else if (listSplit[i].StartsWith("h ", StringComparison.OrdinalIgnoreCase))
                    {
                        listSplit[i] = Regex.Replace(listSplit[i], "h", "", RegexOptions.IgnoreCase);
                        listSplit[i] += " District";
                    }
                    else if (listSplit[i].StartsWith("t?nh", StringComparison.OrdinalIgnoreCase))
                    {
                        listSplit[i] = Regex.Replace(listSplit[i], "tinh", "", RegexOptions.IgnoreCase);
                        listSplit[i] += " Province";
                    }
                    else if (listSplit[i].StartsWith("t? th?nh ph?", StringComparison.OrdinalIgnoreCase))
                    {
                        listSplit[i] = Regex.Replace(listSplit[i], "t? th?nh ph?", "", RegexOptions.IgnoreCase);
                        listSplit[i] += " City";
                    }
                    else if (listSplit[i].StartsWith("th?nh ph?", StringComparison.OrdinalIgnoreCase))
                    {
                        listSplit[i] = Regex.Replace(listSplit[i], "thanh pho", "", RegexOptions.IgnoreCase);
                        listSplit[i] += " City";
                    }
                    else if (listSplit[i].StartsWith("th? x? ", StringComparison.OrdinalIgnoreCase))
                    {
                        listSplit[i] = Regex.Replace(listSplit[i], "th? x?", "", RegexOptions.IgnoreCase);
                        listSplit[i] += " Town";
                    }
                    else if (listSplit[i].StartsWith("c?u gi?y", StringComparison.OrdinalIgnoreCase))
                    {
                        listSplit[i] = Regex.Replace(listSplit[i], "caugiay", "", RegexOptions.IgnoreCase);
                        listSplit[i] += " Urban District";
                    }
                    else if (listSplit[i].StartsWith("c?u di?n", StringComparison.OrdinalIgnoreCase))
                    {
                        listSplit[i] = Regex.Replace(listSplit[i], "c?u di?n", "", RegexOptions.IgnoreCase);
                        listSplit[i] += " Urban Town";
                    }
                    else if (listSplit[i].StartsWith("q.", StringComparison.OrdinalIgnoreCase))
                    {
                        listSplit[i] = Regex.Replace(listSplit[i], "q.", "", RegexOptions.IgnoreCase);
                        listSplit[i] += " Dist.";
                    }
                }
                // Segments that matched no prefix are kept as they were, so the output has as many
                // comma-separated parts as the input had separated segments.
                return string.Join(",", listSplit.Select(text => text).ToList());
            }
            else return string.Empty;
        }
        /// <summary>
        /// When HR_PROVINCES is already in DataSet, the lookup never touches the database.
        /// Otherwise one scalar query runs for each call. A null id only works on the in-memory
        /// branch, where it becomes an empty string. The database branch calls Trim on it directly.
        /// </summary>
        public string Get_Provinces_Name(string pPROVINCES_ID)
        {
            object oText = null;

            if (DataSet.Tables.IndexOf("HR_PROVINCES") < 0)
            {
                // The id is passed as a bound parameter built by BuildParameterName, not
                // concatenated into the SQL. The in-memory branch gets the same protection by
                // doubling single quotes.
                string sql = "SELECT PROVINCES_NAME FROM HR_PROVINCES WITH(NOLOCK) WHERE Deleted=0 AND PROVINCES_ID=" + GARRERIAMain.BuildParameterName("PROVINCES_ID");
                DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                GARRERIAMain.DbMain.AddInParameter(cmd, "PROVINCES_ID", DbType.String, pPROVINCES_ID.Trim());
                oText = GARRERIAMain.DbMain.ExecuteScalar(cmd);

            }
            else
            {
                DataView dv = new DataView(DataSet.Tables["HR_PROVINCES"]);
                // The RowFilter also requires Deleted=0, matching the SQL. The id is not trimmed
                // here, unlike the query branch, so padded ids can match in one branch and not the
                // other.
                dv.RowFilter = string.Format("PROVINCES_ID='{0}' AND {1}=0", (pPROVINCES_ID ?? string.Empty).Replace("'", "''"), "Deleted");
                if (dv.Count > 0)
                {
                    oText = dv[0]["PROVINCES_NAME"].ToString();
                }
            }
            // The query branch yields null when no row exists and DBNull when the column is null.
            // The in-memory branch leaves oText null when the filter finds nothing. In every one
            // of these cases the result is an empty string.
            if (oText != null && oText != DBNull.Value)
            {
                string addressEn = Process_Address_To_EN(oText);
                // The stored name is used as the format string: {0} becomes an empty string and
                // {1} the converted text. A name with no placeholders therefore comes back
                // unchanged, and the converted form only appears where the name contains {1}.
                return string.Format(oText.ToString(), "", addressEn);
            }
            else return string.Empty;


        }
        /// <summary>
        /// Works the same way as Get_Provinces_Name, but against HR_PROVINCES_DISTRICTS and
        /// DISTRICT_NAME. It uses the loaded table when one is present, otherwise a parameterised
        /// query, and then the same format-string step.
        /// </summary>
        public string Get_District_Name(string pDistrict_Id)
        {
            object oText = null;

            if (DataSet.Tables.IndexOf("HR_PROVINCES_DISTRICTS") < 0)
            {
                string sql = "SELECT DISTRICT_NAME FROM HR_PROVINCES_DISTRICTS WITH(NOLOCK) WHERE Deleted=0 AND DISTRICT_ID=" + GARRERIAMain.BuildParameterName("DISTRICT_ID");
                DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                GARRERIAMain.DbMain.AddInParameter(cmd, "DISTRICT_ID", DbType.String, pDistrict_Id.Trim());
                oText = GARRERIAMain.DbMain.ExecuteScalar(cmd);

            }
            else
            {
                DataView dv = new DataView(DataSet.Tables["HR_PROVINCES_DISTRICTS"]);
                dv.RowFilter = string.Format("DISTRICT_ID='{0}' AND {1}=0", (pDistrict_Id ?? string.Empty).Replace("'", "''"), "Deleted");
                if (dv.Count > 0)
                {
                    oText = dv[0]["DISTRICT_NAME"].ToString();
                }
            }
            if (oText != null && oText != DBNull.Value)
            {
                string addressEn = Process_Address_To_EN(oText);
                return string.Format(oText.ToString(), "", addressEn);
            }
            else return string.Empty;

        }
        /// <summary>
        /// Works the same way as Get_Provinces_Name, but against HR_PROVINCES_COMMUNES and
        /// COMMUNES_NAME. A null id again only works when the table is already loaded.
        /// </summary>
        public string Get_Communes_Name(string pCommunes_Id)
        {
            object oText = null;

            if (DataSet.Tables.IndexOf("HR_PROVINCES_COMMUNES") < 0)
            {
                string sql = "SELECT COMMUNES_NAME FROM HR_PROVINCES_COMMUNES WITH(NOLOCK) WHERE Deleted=0 AND COMMUNES_ID=" + GARRERIAMain.BuildParameterName("COMMUNES_ID");
                DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                GARRERIAMain.DbMain.AddInParameter(cmd, "COMMUNES_ID", DbType.String, pCommunes_Id.Trim());
                oText = GARRERIAMain.DbMain.ExecuteScalar(cmd);
            }
            else
            {
                DataView dv = new DataView(DataSet.Tables["HR_PROVINCES_COMMUNES"]);
                dv.RowFilter = string.Format("COMMUNES_ID='{0}' AND {1}=0", (pCommunes_Id ?? string.Empty).Replace("'", "''"), "Deleted");
                if (dv.Count > 0)
                {
                    oText = dv[0]["COMMUNES_NAME"].ToString();
                }
            }
            if (oText != null && oText != DBNull.Value)
            {
                string addressEn = Process_Address_To_EN(oText);
                return string.Format(oText.ToString(), "", addressEn);
            }
            else return string.Empty;

        }
    }

}
