/*
 * Supplies the lookup pieces for measure definitions and a tree of nodes built from rows. It holds
 * a business object that describes the fields of a measure group, and three static code lists that
 * each return a two-column Code/Description DataTable with localized descriptions. It also holds a
 * recursive builder and search over NodeTreeList nodes, and a plain payload type. Each code-list
 * constant equals a Code value written into its table, so a stored code can be matched against
 * either. The tree helpers share the static newList, which SetDefaultValue fills during a build
 * and leaves for callers to read.
 */
using System;
using System.Collections.Generic;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;

namespace GARRERIA.HRMBusiness.Common
{
    public class Dm_Measure_Group : ObjectBase
    {
        #region Constructure
        /// <summary>
        /// Loads the stored rows first and then describes the fields, so every instance built this
        /// way has both.
        /// </summary>
        public Dm_Measure_Group(GARRERIAMain ftsmain)
            : base(ftsmain, "Dm_Measure_Group")
        {
            LoadData();
            LoadFields();
        }

        /// <summary>
        /// Passing isempty as true skips LoadData, giving an instance with field descriptions but
        /// no loaded rows.
        /// </summary>
        public Dm_Measure_Group(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "Dm_Measure_Group")
        {
            if (!isempty) LoadData();
            LoadFields();
        }

        /// <summary>
        /// Takes its rows from the given DataSet instead of calling LoadData, so only the field
        /// list is built here.
        /// </summary>
        public Dm_Measure_Group(GARRERIAMain ftsmain, System.Data.DataSet ds)
            : base(ftsmain, ds, "Dm_Measure_Group")
        {
            LoadFields();
        }

        public Dm_Measure_Group(GARRERIAMain ftsmain, System.Data.DataSet ds,
            string tablename)
            : base(ftsmain, ds, tablename, "Dm_Measure_Group")
        {
            LoadFields();
        }

        #endregion

        /// <summary>
        /// Rebuilds the list from scratch on each call, so calling it twice does not duplicate
        /// entries. Code, Name and SortOrder pass true as the extra argument; Description does not.
        /// </summary>
        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Code", System.Data.DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Name", System.Data.DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Description", System.Data.DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SortOrder", System.Data.DbType.Int32, true));
        }
    }

    public static class Dm_Measure_Type
    {
        public const string SQL = "SQL";
        public const string FORMULA = "FORMULA";
        public const string MANUAL = "MANUAL";

        /// <summary>
        /// Builds a fresh table on each call with three rows in the order SQL, FORMULA, MANUAL.
        /// Each description is looked up in the resource manager by its code.
        /// </summary>
        public static System.Data.DataTable Load(GARRERIAMain garreriaMain)
        {
            var result = new System.Data.DataTable
            {
                TableName = "Dm_Measure_Type"
            };

            result.Columns.Add("Code", typeof(string));
            result.Columns.Add("Description", typeof(string));

            result.Rows.Add(new object[]
            {
                "SQL",
                garreriaMain.ResourceManager.GetLocalizedText("Soltelix.Base.Dm_Measure_Type", "SQL")
            });

            result.Rows.Add(new object[]
            {
                "FORMULA",
                garreriaMain.ResourceManager.GetLocalizedText("Soltelix.Base.Dm_Measure_Type", "FORMULA")
            });

            result.Rows.Add(new object[]
            {
                "MANUAL",
                garreriaMain.ResourceManager.GetLocalizedText("Soltelix.Base.Dm_Measure_Type", "MANUAL")
            });

            return result;
        }
    }

    public static class Time_Aggr_Type
    {
        public const string SUM = "SUM";
        public const string AVG = "AVG";

        /// <summary>
        /// Follows the same pattern as Dm_Measure_Type.Load: two rows, SUM then AVG, each with a
        /// description localized by its code.
        /// </summary>
        public static System.Data.DataTable Load(GARRERIAMain garreriaMain)
        {
            var result = new System.Data.DataTable
            {
                TableName = "Time_Aggr_Type"
            };

            result.Columns.Add("Code", typeof(string));
            result.Columns.Add("Description", typeof(string));

            result.Rows.Add(new object[]
            {
                "SUM",
                garreriaMain.ResourceManager.GetLocalizedText("Soltelix.Base.Time_Aggr_Type", "SUM")
            });

            result.Rows.Add(new object[]
            {
                "AVG",
                garreriaMain.ResourceManager.GetLocalizedText("Soltelix.Base.Time_Aggr_Type", "AVG")
            });

            return result;
        }
    }

    public static class Time_Grain
    {
        public const string DAY = "DAY";
        public const string MONTH = "MONTH";
        public const string YEAR = "YEAR";

        /// <summary>
        /// Returns a new table on every call, with three rows in grain order DAY, MONTH, YEAR.
        /// </summary>
        public static System.Data.DataTable Load(GARRERIAMain garreriaMain)
        {
            var result = new System.Data.DataTable
            {
                TableName = "Time_Grain"
            };

            result.Columns.Add("Code", typeof(string));
            result.Columns.Add("Description", typeof(string));

            result.Rows.Add(new object[]
            {
                "DAY",
                garreriaMain.ResourceManager.GetLocalizedText("Soltelix.Base.Time_Grain", "DAY")
            });

            result.Rows.Add(new object[]
            {
                "MONTH",
                garreriaMain.ResourceManager.GetLocalizedText("Soltelix.Base.Time_Grain", "MONTH")
            });

            result.Rows.Add(new object[]
            {
                "YEAR",
                garreriaMain.ResourceManager.GetLocalizedText("Soltelix.Base.Time_Grain", "YEAR")
            });

            return result;
        }
    }
    
    public static class Func_Tree_Chart
    {
        /// <summary>
        /// Shared by every caller. SetDefaultValue appends the Code of each row built on an emp
        /// level, and nothing in this class clears it, so codes from earlier builds stay in it.
        /// </summary>
        public static List<string> newList = new List<string>();
        /// <summary>
        /// Performs a depth-first, preorder search: the node itself is checked before its children,
        /// the children go in list order, and the first match wins. Returns null when no node in
        /// the subtree has targetId; node itself must not be null.
        /// </summary>
        public static NodeTreeList FindNodeById(NodeTreeList node, string targetId)
        {
            if (node.id == targetId)
                return node;
            if (node.children != null)
            {
                foreach (var child in node.children)
                {
                    var foundNode = FindNodeById(child, targetId);
                    if (foundNode != null)
                        return foundNode;
                }
            }
            return null;
        }
        /// <summary>
        /// Turns each row into a node and appends it to listTree. It then finds the rows whose
        /// t28_C_C_Code equals this row's Leader and builds them, recursively, as the node's
        /// children. The emp flag flips on every level: a call with false builds its children with
        /// true and their children with false again, so the image, colors and newList entries apply
        /// to every other level.
        /// </summary>
        public static void SetDefaultValue(System.Data.DataRow[] listChildrend, List<NodeTreeList> listTree, bool emp, System.Data.DataTable tblJobDetail)
        {
            foreach (System.Data.DataRow item in listChildrend)
            {
                NodeTreeList child = new NodeTreeList();
                child.id = item["Code"].ToString();
                child.name = item["N_Name"].ToString();
                // Always assigned to the node, so a leaf ends up with an empty children list
                // rather than null.
                List<NodeTreeList> listSubChild = new List<NodeTreeList>();
                NodeOptions options = new NodeOptions();
                if (emp)
                {
                    child.imageURL = GetImageUrl(item);
                    options.nodeBGColor = item["N_Color"].ToString();
                    options.nodeBGColorHover = item["N_ColorHover"].ToString();
                    newList.Add(item["Code"].ToString());
                }
                child.options = options;
                // Single quotes are doubled so that a Leader value containing an apostrophe stays
                // inside the string literal of the Select filter expression.
                System.Data.DataRow[] rows = tblJobDetail.Select("t28_C_C_Code = '" + item["Leader"].ToString().Replace("'", "''") + "'");
                if (rows.Length != 0)
                {
                    SetDefaultValue(rows, listSubChild, emp ? false : true, tblJobDetail);
                }
                child.children = listSubChild;
                listTree.Add(child);
            }
        }
        /// <summary>
        /// Picks an image path from the number of calendar years since HIREDDAY and from whether
        /// COMM_TYPE_CODE is EMP. The bands are tested in order: under 1, 1 to 4, 5 to 10, 11 to
        /// 15, then 16 and up. For example, a hire year five years back gives 5 and lands in the 5
        /// to 10 band, while a hire date in a later year gives a negative count and takes the
        /// under-1 image.
        /// </summary>
        public static string GetImageUrl(System.Data.DataRow row)
        {
            string url = string.Empty;
            // A row whose table has no HIREDDAY column also takes the default image in the else
            // branch.
            if (row.Table.Columns.Contains("HIREDDAY") && row["HIREDDAY"] != DBNull.Value)
            {
                // Difference of calendar years only, not full years served: hired in December of
                // last year gives 1 even after a few days. A DBNull HIREDDAY takes the default
                // image below.
                int date = System.DateTime.Now.Year - Convert.ToDateTime(row["HIREDDAY"]).Year;
                // Equals on two strings compares their text, so only an exact, case-sensitive EMP
                // takes the first set of images; every other value, including an empty one, takes
                // the second set.
                if (Equals(row["COMM_TYPE_CODE"].ToString(),"EMP"))
                {
                    if (date < 1)
                    {
                        url = "/Content/Resources/basicUserImg_1.png";
                    }
                    else if (date >= 1 && date < 5)
                    {
                        url = "/Content/Resources/basicUserImg_4.png";
                    }
                    else if (date >= 5 && date <= 10)
                    {
                        url = "/Content/Resources/basicUserImg_4.png";
                    }
                    else if (date >= 11 && date <= 15)
                    {
                        url = "/Content/Resources/basicUserImg_10.png";
                    }
                    else if (date >= 15)
                    {
                        // Reached only for 16 and up, since 15 is already taken by the band above;
                        // the same holds in the second set.
                        url = "/Content/Resources/basicUserImg_13.png";
                    }
                }
                else
                {
                    if (date < 1)
                    {
                        url = "/Content/Resources/basicWokerImg_6.png";
                    }
                    else if (date >= 1 && date < 5)
                    {
                        url = "/Content/Resources/basicWokerImg_1.png";
                    }
                    else if (date >= 5 && date <= 10)
                    {
                        url = "/Content/Resources/basicWokerImg_2.png";
                    }
                    else if (date >= 11 && date <= 15)
                    {
                        url = "/Content/Resources/basicWokerImg_7.png";
                    }
                    else if (date >= 15)
                    {
                        url = "/Content/Resources/basicWokerImg_10.png";
                    }
                }
            }
            else
            {
                url = "/Content/Resources/basicWokerImg_10.png";
            }

            return url;
        }
    }
    /// <summary>
    /// A data holder with settable properties and a parameterless constructor, so it can be created
    /// empty and filled one property at a time. CaseID is a Guid and stays Guid.Empty until set,
    /// while the other properties start as null.
    /// </summary>
    public class ResponsePayload
    {
        public ResponsePayload()
        {
        }

        public string OriginalDocumentID { get; set; }
        public DevExpress.DataAccess.Native.Json.JArray Document_Content { get; set; }
        public string RequestID { get; set; }
        public string ResponseID { get; set; }
        public Guid CaseID { get; set; }
        public string Status { get; set; }
    }
}
