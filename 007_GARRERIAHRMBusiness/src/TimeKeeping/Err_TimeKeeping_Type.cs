/*
 * Supplies a fixed catalog of six timekeeping error types in two independent forms: a list of
 * plain objects and a DataTable keyed on Id. Rows 1 to 3 share one TypeErr value and rows 4 to 6
 * share another, with each row carrying its own description. GetiItems takes descriptions as they
 * stand, while LoadTable passes each one through the main object's resource manager. Both methods
 * are static and share no state.
 */
using System.Data;
using System.Collections.Generic;
using GARRERIA.Base.Systems;

namespace GARRERIA.HRMBusiness.TimeKeeping
{
    /// <summary>
    /// Plain data holder with no validation; built through the parameterless constructor, all three
    /// properties stay null until set.
    /// </summary>
    public class Err_TimeKeeping_Type
    {
        private string _errid;
        private string _typeerr;
        private string _decription;
        public Err_TimeKeeping_Type() { }
        /// <summary>
        /// Ids are strings "1" to "6", matching the string Id column that LoadTable uses as its
        /// primary key.
        /// </summary>
        public string Errid
        {
            set => _errid = value;
            get => _errid;
        }

        public string TypeErr
        {
            set => _typeerr = value;
            get => _typeerr;
        }

        public string Decription
        {
            set => _decription = value;
            get => _decription;
        }

        /// <summary>
        /// Builds a new list on every call. The garreRiaMain argument is not read here, so
        /// descriptions come straight from the GARRERIAResourceManager values.
        /// </summary>
        public static List<Err_TimeKeeping_Type> GetiItems(GARRERIAMain garreRiaMain)
        {
            // Entries keep ascending Id order, so callers that bind by index see the same order as
            // the LoadTable rows.
            return new List<Err_TimeKeeping_Type>
              {
                new Err_TimeKeeping_Type
                {
                    Errid = "1",
                    TypeErr =  GARRERIAResourceManager.ErrTypeCodeTable,
                    Decription = GARRERIAResourceManager.ErrTypeCodeErr
                },
                new Err_TimeKeeping_Type
                {
                    Errid = "2",
                    TypeErr =  GARRERIAResourceManager.ErrTypeCodeTable,
                    Decription = GARRERIAResourceManager.ErrTypeCodeInfo
                }
                ,
                new Err_TimeKeeping_Type
                {
                    Errid = "3",
                    TypeErr =  GARRERIAResourceManager.ErrTypeCodeTable,
                    Decription = GARRERIAResourceManager.ErrTypeCodeNull
                }
                ,
                new Err_TimeKeeping_Type
                {
                    Errid = "4",
                    TypeErr =  GARRERIAResourceManager.ErrTypeSalaryComTable,
                    Decription = GARRERIAResourceManager.ErrTypeSalaryComErr
                },
                new Err_TimeKeeping_Type
                {
                    Errid = "5",
                    TypeErr =  GARRERIAResourceManager.ErrTypeSalaryComTable,
                    Decription = GARRERIAResourceManager.ErrTypeSalaryComInfor
                }
                ,
                new Err_TimeKeeping_Type
                {
                    Errid = "6",
                    TypeErr =  GARRERIAResourceManager.ErrTypeSalaryComTable,
                    Decription = GARRERIAResourceManager.ErrTypeSalaryComNull
                }
            };
        }
        /// <summary>
        /// The table is built in memory on every call, so two calls give two unrelated tables.
        /// </summary>
        public static DataTable LoadTable(GARRERIAMain garreriaMain)
        {
            DataTable dt = new DataTable();
            // The name is set before any rows are added because DataUtil.GetTableField builds the
            // localization keys from it.
            dt.TableName = "DM_TK_ERR_TYPE";
            DataColumn idErr = dt.Columns.Add("Id", typeof(string));
            DataColumn typeErr = dt.Columns.Add("TypeErr", typeof(string));
            DataColumn decription = dt.Columns.Add("Decription", typeof(string));

            // Each description goes through garreriaMain.ResourceManager.Get, keyed by a
            // table-field name built from DM_TK_ERR_TYPE, with the GARRERIAResourceManager text as
            // the second argument.
            dt.Rows.Add("1", GARRERIAResourceManager.ErrTypeCodeTable, garreriaMain.ResourceManager.GetLocalizedText(DataUtil.GetTableField(dt.TableName, "ERROR_ID"),
                GARRERIAResourceManager.ErrTypeCodeErr));
            // Keys repeat across the two groups: ERROR_ID serves rows 1 and 4, TYPE_ERR serves 2
            // and 5, and DESCRIPTION serves 3 and 6. Only the second argument differs between rows
            // that share a key.
            dt.Rows.Add("2", GARRERIAResourceManager.ErrTypeCodeTable, garreriaMain.ResourceManager.GetLocalizedText(DataUtil.GetTableField(dt.TableName, "TYPE_ERR"),
                GARRERIAResourceManager.ErrTypeCodeInfo));
            dt.Rows.Add("3", GARRERIAResourceManager.ErrTypeCodeTable, garreriaMain.ResourceManager.GetLocalizedText(DataUtil.GetTableField(dt.TableName, "DESCRIPTION"),
                GARRERIAResourceManager.ErrTypeCodeNull));
            dt.Rows.Add("4", GARRERIAResourceManager.ErrTypeSalaryComTable, garreriaMain.ResourceManager.GetLocalizedText(DataUtil.GetTableField(dt.TableName, "ERROR_ID"),
                GARRERIAResourceManager.ErrTypeSalaryComErr));
            dt.Rows.Add("5", GARRERIAResourceManager.ErrTypeSalaryComTable, garreriaMain.ResourceManager.GetLocalizedText(DataUtil.GetTableField(dt.TableName, "TYPE_ERR"),
                GARRERIAResourceManager.ErrTypeSalaryComInfor));
            dt.Rows.Add("6", GARRERIAResourceManager.ErrTypeSalaryComTable, garreriaMain.ResourceManager.GetLocalizedText(DataUtil.GetTableField(dt.TableName, "DESCRIPTION"),
                GARRERIAResourceManager.ErrTypeSalaryComNull));

            // Marks all six rows Unchanged, so GetChanges returns null until a caller edits the
            // table.
            dt.AcceptChanges();
            // Setting the key after loading still checks uniqueness, and then Rows.Find("4") can
            // look up a row. Adding another row with an existing Id afterwards throws a
            // ConstraintException.
            dt.PrimaryKey = new DataColumn[] { dt.Columns["Id"] };

            return dt;
        }
    }
}
