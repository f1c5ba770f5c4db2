/*
 * Wraps the DM_ITEM table as a business object that loads item rows through SQL built from several
 * optional filters, registers the table's column metadata, and pulls related tables into the
 * shared DataSet. Every constructor ends with LoadFields. Most constructors also call LoadData, so
 * any filter that is set before that call, such as Condittion, the field list or the item-id list,
 * shapes the first load. Filters set after construction only affect a later LoadData call.
 * LoadOtherDm and its single-table overload add each related table only when the DataSet lacks it,
 * while RefreshDm reloads its tables unconditionally. Deleting an item also deletes its barcode
 * rows through a separate Dm_Item_Barcode object.
 */
using GARRERIA.Base.Classes;

using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;
using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlTypes;

namespace GARRERIA.ShareBusiness.Acc
{
    public partial class Dm_Item : ObjectBase
    {
        string _itemClassID = String.Empty;
        string _conversionItemID = String.Empty;
        string _barcode = String.Empty;
        /// <summary>
        /// Field list used by LoadData: when it is non-empty, it replaces the ### placeholder
        /// inside "FROM [###]" in the subquery. When it is empty, LoadData uses the default
        /// Acc_Query241 instead. Only the two field-list constructors set it.
        /// </summary>
        string _fields = String.Empty;

        public string Barcode
        {
            get { return _barcode; }
            set { _barcode = value; }
        }

        /// <summary>
        /// When this is not blank, LoadData appends a LIKE prefix filter on Item_ClassID with
        /// single quotes doubled, so "A'B" is written as A''B followed by %. The constructors have
        /// already called LoadData, so setting this afterwards needs another LoadData call.
        /// </summary>
        public string Item_Class1 = String.Empty;
        /// <summary>
        /// When this is non-empty, LoadData adds an ITEM_ID IN (...) filter. Before insertion,
        /// every USING_CHARACTER_2 in the text is replaced with USING_CHARACTER_102. The
        /// four-argument constructor sets it before its LoadData so the first load is limited to
        /// these ids.
        /// </summary>
        public string mListItemID = String.Empty;

        public string ItemClassID
        {
            get { return _itemClassID; }
            set { _itemClassID = value; }
        }

        /// <summary>
        /// When this is non-empty, LoadData adds a CONVERSION_ITEM_ID filter. A null value passes
        /// the emptiness check but becomes an empty string through ?? before the quote doubling.
        /// </summary>
        public string ConversionItemID
        {
            get { return _conversionItemID; }
            set { _conversionItemID = value; }
        }

        /// <summary>
        /// Loads every row the default query and organization filter allow, with no extra
        /// condition, then registers the field metadata.
        /// </summary>
        public Dm_Item(GARRERIAMain ftsmain)
            : base(ftsmain, GARRERIATableCollection.DM_ITEM)
        {
            LoadData();
            LoadFields();
        }

        /// <summary>
        /// Passing isempty as true skips LoadData, so no item rows are fetched, but the field
        /// metadata is still registered so later loads and edits can use it.
        /// </summary>
        public Dm_Item(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, GARRERIATableCollection.DM_ITEM)
        {
            if (isempty == false)
            {
                LoadData();
            }
            LoadFields();
        }

        /// <summary>
        /// Same as the two-argument form, except that NoDanhMuc is handed to the base constructor.
        /// LoadOtherDm loads nothing when NoDanhmuc is true.
        /// </summary>
        public Dm_Item(GARRERIAMain ftsmain, bool isempty, bool NoDanhMuc)
            : base(ftsmain, GARRERIATableCollection.DM_ITEM, NoDanhMuc)
        {
            if (isempty == false)
            {
                LoadData();
            }
            LoadFields();
        }

        /// <summary>
        /// Works on a DataSet the caller supplies and does not query. The presence checks in
        /// LoadOtherDm therefore reuse any related tables that ds already holds.
        /// </summary>
        public Dm_Item(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, GARRERIATableCollection.DM_ITEM)
        {
            LoadFields();
        }

        /// <summary>
        /// Only stores the condition, because no LoadData runs here; it takes effect on the next
        /// explicit LoadData call.
        /// </summary>
        public Dm_Item(GARRERIAMain ftsmain, DataSet ds, string condition)
            : base(ftsmain, ds, GARRERIATableCollection.DM_ITEM)
        {
            Condittion = condition;
            LoadFields();
        }

        /// <summary>
        /// The condition is stored before LoadData, so this first load already applies it through
        /// the Acc_Query144 branch.
        /// </summary>
        public Dm_Item(GARRERIAMain ftsmain, string condition)
            : base(ftsmain, GARRERIATableCollection.DM_ITEM)
        {
            Condittion = condition;
            LoadData();
            LoadFields();
        }

        /// <summary>
        /// fieldlist is substituted as the bracketed name in the subquery's FROM clause, so it
        /// names the source of the DELETED value that LoadData checks.
        /// </summary>
        public Dm_Item(GARRERIAMain ftsmain, string condition, string fieldlist)
            : base(ftsmain, GARRERIATableCollection.DM_ITEM)
        {
            _fields = fieldlist;
            Condittion = condition;
            LoadData();
            LoadFields();
        }
        /// <summary>
        /// Also stores the id list before LoadData, so the first load applies the condition, the
        /// field-list subquery and the ITEM_ID IN filter together.
        /// </summary>
        public Dm_Item(GARRERIAMain ftsmain, string condition, string fieldlist, string listitemid) : base(ftsmain, GARRERIATableCollection.DM_ITEM)
        {
            _fields = fieldlist;
            Condittion = condition;
            mListItemID = listitemid;
            LoadData();
            LoadFields();
        }
        /// <summary>
        /// Replaces FieldCollection with a new list on every call, so calling it again does not
        /// duplicate entries. Each column is registered through FieldManager with its DbType, and
        /// the list order follows the order of the Add calls.
        /// </summary>
        public override void LoadFields()
        {
            FieldCollection = new System.Collections.Generic.List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ITEM_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ITEM_CODE", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ITEM_NAME", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ITEM_ENGLISHNAME", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "JOININITEM_CODE", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SHORTENED_ITEM_CODE", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ITEM_CLASSID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ITEM_SUPPLIER_CODE", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TAXABLE_ITEM", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TAXABLE_PERCENT", DbType.Double, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TAXABLE_PERCENT_PAY", DbType.Double, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "UNITID_1", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "UNITID_2", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "MOQ", DbType.Double, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CONVERSION_COEF", DbType.Double, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ITEM_ADD_CODE", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ITEM_STATUS", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ADD_USER_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ADD_DATE", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "UPD_USER_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "UPD_DATE", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ORGANIZATION_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DELETED", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DELETED_USER_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DELETED_DATE", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CO_DELETED", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ITEM_CLASS_ADD_CODE", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ITEM_CLASS_CODE", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "AX_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CONVERSION_ITEM_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CONVERSION_RATE", DbType.Double, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Y_KEND", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Y_DUTY", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ASSORTMENT_ITEMS", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ASSORTMENT_PLAN", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ASSORTMENT_CO", DbType.Double, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ASSORTMENT_CO_GIUDGE", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ITEM_BARCODE", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "MIDDLEGROUPITEM_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "BIGGROUPITEM_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PRODUCTFAMILYITEM_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ITEM_LCM", DbType.Double, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ARTICLE_CODE", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ATTRIBUTE_8", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ATTRIBUTE_9", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ATTRIBUTE_10", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ATTRIBUTE_11", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ATTRIBUTE_12", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ITEM_VISIBLE", DbType.Int32, false));
            // One comma-separated string with no spaces that names 10 of the 49 registered
            // columns: the key, the audit-trail, organization and deletion columns, and AX_ID.
            ExcludedFieldList = "ITEM_ID,ADD_USER_ID,ADD_DATE,UPD_USER_ID,UPD_DATE,ORGANIZATION_ID,DELETED,DELETED_USER_ID,DELETED_DATE,AX_ID";
        }

        /// <summary>
        /// Does nothing when NoDanhmuc is true. Otherwise, each table is loaded only when
        /// DataSet.Tables.IndexOf returns a negative value, meaning no table of that name exists
        /// yet. Repeated calls therefore do not reload, and a DataSet passed in by the caller keeps
        /// the tables it already has.
        /// </summary>
        public override void LoadOtherDm()
        {
            if (NoDanhmuc == false)
            {
                if (DataSet.Tables.IndexOf("DM_ITEM_CLASS") < 0)
                {
                    GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "DM_ITEM_CLASS", "LIST");
                }
                if (DataSet.Tables.IndexOf("DM_UNIT") < 0)
                {
                    // When this method loads DM_UNIT, it also sets UNIT_ID as the table's primary
                    // key, which lets lookups such as Rows.Find work by unit id. A DM_UNIT table
                    // that was already present is left as it is, without a key being assigned
                    // here.
                    DataTable unitTable = GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "DM_UNIT", "LIST");
                    DataColumn[] PrimaryKeyColumns1 = new DataColumn[1];
                    PrimaryKeyColumns1[0] = DataSet.Tables["DM_UNIT"].Columns["UNIT_ID"];
                    unitTable.PrimaryKey = PrimaryKeyColumns1;
                }
                if (DataSet.Tables.IndexOf("DM_ORDERING") < 0)
                {
                    GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "DM_ORDERING", "LIST");
                }
                if (DataSet.Tables.IndexOf("VIEW_DM_CURRENCY") < 0)
                {
                    GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "VIEW_DM_CURRENCY", "V_VIEW_DM_CURRENCY", "CURRENCY_ID");
                }
                // The presence check and the load spell the table name with different casing.
                // DataTableCollection name lookup falls back to case-insensitive matching when
                // only one table matches, so a table added under either casing is found.
                if (DataSet.Tables.IndexOf("DM_ITEM_BARCODE") < 0)
                {
                    GARRERIAMain.TableManager.LoadLocalizedTable(DataSet,"Dm_Item_Barcode", "LIST", "ITEM_BARCODE_ID");
                }
                if (DataSet.Tables.IndexOf("Dm_PIT") < 0)
                {
                    GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_PIT", "LIST_NS", "PIT_ID");
                }
                if (DataSet.Tables.IndexOf("DM_ITEM_BIG_GROUP") < 0)
                {
                    GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "DM_ITEM_BIG_GROUP", "LIST");
                }
                if (DataSet.Tables.IndexOf("DM_ITEM_FAMILY_GROUP") < 0)
                {
                    GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "DM_ITEM_FAMILY_GROUP", "LIST");
                }
                if (DataSet.Tables.IndexOf("DM_ITEM_MIDDLE_GROUP") < 0)
                {
                    GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "DM_ITEM_MIDDLE_GROUP", "LIST");
                }
                if (DataSet.Tables.IndexOf("DM_AC_ACCCODE") < 0)
                {
                    GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "DM_AC_ACCCODE", "LIST");
                }
                if (DataSet.Tables.IndexOf("DM_AC_EXPENSE_KIND") < 0)
                {
                    GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "DM_AC_EXPENSE_KIND", "LIST");
                }
                if (DataSet.Tables.IndexOf("DM_AC_EX_ITEM_KIND") < 0)
                {
                    GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "DM_AC_EX_ITEM_KIND", "LIST");
                }
                if (DataSet.Tables.IndexOf("DM_AC_EX_ITEM_KIND") < 0)
                {
                    GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "DM_AC_EX_ITEM_KIND", "LIST");
                }
                if (DataSet.Tables.IndexOf("DM_AUTO_DISTRIBUTION_TYPE") < 0)
                {
                    GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "DM_AUTO_DISTRIBUTION_TYPE", "LIST");
                }
                if (DataSet.Tables.IndexOf("DM_LIMIT_TIME_RECEIPT") < 0)
                {
                    GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "DM_LIMIT_TIME_RECEIPT", "LIST");
                }
                if (DataSet.Tables.IndexOf("DM_ITEM2") < 0)
                {
                    GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "DM_ITEM2", "LIST");
                }
            }
        }

        /// <summary>
        /// Loads only DM_ITEM2, through the single-table overload. That overload has no NoDanhmuc
        /// check, so this works even when the bulk load is switched off.
        /// </summary>
        public void LoadOtherDm1()
        {
            LoadOtherDm("DM_ITEM2");
        }

        /// <summary>
        /// The name is upper-cased first, so callers may pass any casing; a null name throws on
        /// ToUpper. A name matching no case falls through and loads nothing. Unlike the bulk
        /// method, the DM_UNIT case here sets no primary key.
        /// </summary>
        public override void LoadOtherDm(string tablename)
        {
            string _tablename = tablename.ToUpper();
            switch (_tablename)
            {
                case "DM_UNIT":
                    if (DataSet.Tables.IndexOf("DM_UNIT") < 0) // Chua tai danh muc Unil
                    {
                        GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "DM_UNIT", "LIST");
                    }
                    break;

                case "DM_ORDERING":
                    if (DataSet.Tables.IndexOf("DM_ORDERING") < 0) // Chua tai danh muc DM_ORDERING
                    {
                        GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "DM_ORDERING", "LIST");
                    }
                    break;

                case "VIEW_DM_CURRENCY":
                    if (DataSet.Tables.IndexOf("VIEW_DM_CURRENCY") < 0) // Chua tai danh muc VIEW_DM_CURRENCY
                    {
                        GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "VIEW_DM_CURRENCY", "V_VIEW_DM_CURRENCY", "CURRENCY_ID");
                    }
                    break;
                case "DM_ITEM_BARCODE":
                    if (DataSet.Tables.IndexOf("DM_ITEM_BARCODE") < 0) // Chua tai danh muc DM_ITEM_BARCODE
                    {
                        GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Dm_Item_Barcode", "LIST", "ITEM_BARCODE_ID");
                    }
                    break;
                case "DM_PIT":
                    if (DataSet.Tables.IndexOf("Dm_PIT") < 0) // Chua tai danh muc Dm_PIT
                    {
                        GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_PIT", "LIST_NS", "PIT_ID");
                    }
                    break;

                case "DM_ITEM_BIG_GROUP":
                    if (DataSet.Tables.IndexOf("DM_ITEM_BIG_GROUP") < 0) // Chua tai danh muc DM_ITEM_BIG_GROUP
                    {
                        GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "DM_ITEM_BIG_GROUP", "LIST");
                    }
                    break;
                case "DM_ITEM_FAMILY_GROUP":
                    if (DataSet.Tables.IndexOf("DM_ITEM_FAMILY_GROUP") < 0) // Chua tai danh muc DM_ITEM_FAMILY_GROUP
                    {
                        GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "DM_ITEM_FAMILY_GROUP", "LIST");
                    }
                    break;
                case "DM_ITEM_MIDDLE_GROUP":
                    if (DataSet.Tables.IndexOf("DM_ITEM_MIDDLE_GROUP") < 0) // Chua tai danh muc DM_ITEM_MIDDLE_GROUP
                    {
                        GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "DM_ITEM_MIDDLE_GROUP", "LIST");
                    }
                    break;
                case "DM_AC_ACCCODE":
                    if (DataSet.Tables.IndexOf("DM_AC_ACCCODE") < 0) // Chua tai DM_AC_ACCCODE
                    {
                        GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "DM_AC_ACCCODE", "LIST");
                    }
                    break;
                case "DM_AC_EXPENSE_KIND":
                    if (DataSet.Tables.IndexOf("DM_AC_EXPENSE_KIND") < 0) // Chua tai DM_AC_EXPENSE_KIND
                    {
                        GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "DM_AC_EXPENSE_KIND", "LIST");
                    }
                    break;
                case "DM_AC_EX_ITEM_KIND":
                    if (DataSet.Tables.IndexOf("DM_AC_EX_ITEM_KIND") < 0) // Chua tai DM_AC_EX_ITEM_KIND
                    {
                        GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "DM_AC_EX_ITEM_KIND", "LIST");
                    }
                    break;
                case "DM_PRODUCTFAMILY":
                    if (DataSet.Tables.IndexOf("DM_AC_EX_ITEM_KIND") < 0) // Chua tai DM_AC_EX_ITEM_KIND
                    {
                        GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "DM_AC_EX_ITEM_KIND", "LIST");
                    }
                    break;

                case "DM_AUTO_DISTRIBUTION_TYPE":
                    if (DataSet.Tables.IndexOf("DM_AUTO_DISTRIBUTION_TYPE") < 0) // Chua tai danh muc DM_AUTO_DISTRIBUTION_TYPE
                    {
                        GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "DM_AUTO_DISTRIBUTION_TYPE", "LIST");
                    }
                    break;

                case "DM_LIMIT_TIME_RECEIPT":
                    if (DataSet.Tables.IndexOf("DM_LIMIT_TIME_RECEIPT") < 0) // Chua tai danh muc DM_LIMIT_TIME_RECEIPT
                    {
                        GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "DM_LIMIT_TIME_RECEIPT", "LIST");
                    }
                    break;
                case "DM_ITEM2":
                    if (DataSet.Tables.IndexOf("DM_ITEM2") < 0) // Chua tai danh muc DM_ITEM2
                    {
                        GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "DM_ITEM2", "LIST");
                    }
                    break;
            }
        }

        /// <summary>
        /// Calls the loaders for seven tables without any presence check and regardless of
        /// NoDanhmuc. Whether an existing table is replaced or merged depends on TableManager. The
        /// returned tables are not used further here, and DM_ITEM_BARCODE goes through
        /// LoadTableByFilter rather than LoadLocalizedTable.
        /// </summary>
        public override void RefreshDm()
        {
            DataTable dtUnit = GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "DM_UNIT", "LIST");
            DataTable dtOrdering = GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "DM_ORDERING", "LIST");
            DataTable dtViewCurrency = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "VIEW_DM_CURRENCY", "V_VIEW_DM_CURRENCY", "CURRENCY_ID");
            DataTable dtDmItemBarcode = GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "DM_ITEM_BARCODE", "LIST");
            DataTable dtDmPit = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_PIT", "LIST_NS", "PIT_ID");
            DataTable dtDmItemBigGroup = GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "DM_ITEM_BIG_GROUP", "LIST");
            DataTable dtDmItem2 = GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "DM_ITEM2", "LIST");
        }
        /// <summary>
        /// Sets only one of the two permission fields, chosen by IsCheckSecurityNew: the CRUD
        /// function under the newer check, or the DM_ITEM function otherwise.
        /// </summary>
        public override void SetRole()
        {
            if (GARRERIAMain.IsCheckSecurityNew)
            {
                mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_DM_ITEM;
            }
            else
            {
                GARRERIAFunction = GARRERIAFunctionCollection.DM_ITEM;
            }
        }

        public override void CheckBusinessRules()
        {
            base.CheckBusinessRules();
        }

        /// <summary>
        /// Builds the SQL in stages, and each stage feeds the previous text into String.Format with
        /// a Static_String template. The order is: base query, condition or organization filter,
        /// class prefix, conversion item, id list, and finally IdField. Because later templates
        /// wrap earlier text, reordering the stages changes the final statement.
        /// </summary>
        public override void LoadData()
        {
            string qry;

            if (_fields == String.Empty)
            {
                qry = Static_String.Acc_Query241;
            }
            else
            {
                // The WHERE 1=2 clause means this SELECT returns no rows of its own. It is joined
                // to Acc_Query143 through the " UNION " argument, with the ### placeholder
                // replaced by _fields.
                string tmp = "SELECT  * FROM DM_ITEM WHERE 1=2 AND 0 = IsNull((SELECT DELETED FROM [###] WHERE ITEM_ID = DM_ITEM.ITEM_ID), 0)";
                string tmp1 = tmp.Replace("###", _fields);
                qry = String.Format(Static_String.Acc_Query143, tmp1, " UNION ");
            }

            // With a condition, every "DM_ITEM." prefix in it is rewritten to "ALIAS.", the alias
            // passed as the fifth format argument, and Share_Query194 is appended. The
            // organization filter comes from GetOrganizationFilter when IsOrganizationFilter is
            // set; otherwise it comes from IdManager for the user's organization, with the same
            // prefix rewrite.
            if (Condittion.Length > 0)
            {
                if (IsOrganizationFilter)
                {
                    qry = String.Format(Static_String.Acc_Query144, qry, Static_String.Share_Query36, Condittion.Replace("DM_ITEM.", "ALIAS.") + Static_String.Share_Query194, "ALIAS", "GetUnitId((select UNIT_ID_1 from DM_ITEM where ITEM_ID = INITEMID))", "GetOrganizationID((select ORGANIZATION_ID from DM_ITEM where ITEM_ID = INITEMID))", GetOrganizationFilter());
                }
                else
                {
                    qry = String.Format(Static_String.Acc_Query144, qry, Static_String.Share_Query36, Condittion.Replace("DM_ITEM.", "ALIAS.") + Static_String.Share_Query194, "ALIAS", "GetUnitId((select UNIT_ID_1 from DM_ITEM where ITEM_ID = INITEMID))", "GetOrganizationID((select ORGANIZATION_ID from DM_ITEM where ITEM_ID = INITEMID))", GARRERIAMain.IdManager.GetStringValue(TableNameOrig, GARRERIAMain.UserInfo.OrganizationID).Replace("DM_ITEM.", "ALIAS."));
                }
            }
            else
            {
                // Without a condition, qry itself is used as the format string, so it must contain
                // the {0} and {1} placeholders that take Share_Query36 and the organization
                // filter. Any other brace in it would make String.Format throw a FormatException.
                if (IsOrganizationFilter)
                {
                    qry = String.Format(qry, Static_String.Share_Query36, GetOrganizationFilter());
                }
                else
                {
                    qry = String.Format(qry, Static_String.Share_Query36, GARRERIAMain.IdManager.GetStringValue(TableNameOrig, GARRERIAMain.UserInfo.OrganizationID).Replace("DM_ITEM.", "ALIAS."));
                }
            }
            // The class filter is applied after the organization filter, which keeps the
            // organization filter in every query.
            if (String.IsNullOrWhiteSpace(Item_Class1) == false)
            {
                qry = String.Format(Static_String.Share_Query73, qry, " AND Item_ClassID like '", Item_Class1.Replace("'", "''"), "%'");
            }
            if (ConversionItemID != String.Empty)
            {
                qry = String.Format(Static_String.Share_Query73, qry, " AND CONVERSION_ITEM_ID = ", (ConversionItemID ?? String.Empty).Replace("'", "''"), "%'");
            }

            // This clause is added only when an id list was supplied, for example by the
            // four-argument constructor.
            if (mListItemID != string.Empty)
            {
                qry = String.Format(Static_String.Share_Query73, qry, " AND ITEM_ID IN (", mListItemID.Replace(Constant_String.USING_CHARACTER_2, Constant_String.USING_CHARACTER_102), "') ");
            }
            // A non-empty IdField is appended as the last AND clause, after all the other filters.
            if (IdField.Length > 0)
            {
                qry = String.Format(Static_String.Share_Query73, qry, " AND ", IdField);
            }
            // The composed text becomes a plain SQL command, and LoadDataByCommand fills the
            // object's data from it.
            LoadDataByCommand(GARRERIAMain.DbMain.GetSqlStringCommand(qry));
        }

        /// <summary>
        /// Uses the fixed Acc_Query145 and ignores the condition, class, conversion, id-list and
        /// organization filters.
        /// </summary>
        public override void LoadEmptyData()
        {
            string qry = Static_String.Acc_Query145;
            LoadDataByCommand(GARRERIAMain.DbMain.GetSqlStringCommand(qry));
        }

        /// <summary>
        /// Reads from VIEW_DM_ITEM rather than DM_ITEM and always compares ITEM_ID. The value is
        /// bound as a parameter whose name is built from IdField, typed with IdFieldType, so
        /// idvalue is never spliced into the SQL text.
        /// </summary>
        public override void LoadDataByID(object idvalue)
        {
            string qry = "SELECT  * FROM VIEW_DM_ITEM WHERE ITEM_ID = " + GARRERIAMain.BuildParameterName(IdField);
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(qry);
            GARRERIAMain.DbMain.AddInParameter(cmd, IdField, IdFieldType, idvalue);
            LoadDataByCommand(cmd);
        }

        public override void UpdateData()
        {
            base.UpdateData();
        }
        /// <summary>
        /// After the base import, walks every row of DataTable, and for each row in the Added state
        /// calls ItemClassChanged with the row's ITEM_CLASSID as text. A DBNull class id becomes an
        /// empty string through ToString. Modified and unchanged rows are skipped, and added rows
        /// that existed before the import are included too.
        /// </summary>
        public override void ImportData(DataTable excelData, DataTable dm_template_detail)
        {
            base.ImportData(excelData, dm_template_detail);
            foreach (DataRow dr in DataTable.Rows)
            {
                {
                    if (dr.RowState == DataRowState.Added)
                    {
                        ItemClassChanged(dr, dr["ITEM_CLASSID"].ToString());
                    }
                }
            }
        }

        /// <summary>
        /// The item is deleted first through the base class; its barcodes are then handled by a new
        /// Dm_Item_Barcode object. ItemID is set before LoadData, DeleteAll marks the loaded rows,
        /// and nothing is written until the final UpdateData. A null id throws at ToString after
        /// the base deletion has already run.
        /// </summary>
        public override void DeleteInData(object id)
        {
            base.DeleteInData(id);
            Dm_Item_Barcode Item_Barcode = new Dm_Item_Barcode(GARRERIAMain);
            Item_Barcode.ItemID = id.ToString();
            Item_Barcode.LoadData();
            Item_Barcode.DeleteAll();
            Item_Barcode.UpdateData();
        }
    }
}
