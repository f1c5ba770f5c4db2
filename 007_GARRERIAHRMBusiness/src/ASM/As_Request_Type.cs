/*
 * Defines a fixed set of request type codes and offers them in three forms: a list of combobox
 * items with localized labels, a full lookup DataTable, and a DataTable chosen by one code. The
 * codes are public static string fields that all three methods read, so each result reflects
 * whatever those fields hold at call time. Both DataTable builders produce the same shape: a table
 * named ASM_REQUEST_TYPE with an ID and a DESC string column, keyed on ID. They fill DESC with
 * literal Vietnamese text and do not use the resource manager. No state is kept between calls, and
 * each call builds a new list or table.
 */
using System.Collections.Generic;
using System.Data;

namespace GARRERIA.HRMBusiness.ASM
{
    /// <summary>
    /// Holds only static members, and the public constructor does nothing, so an instance gives no
    /// access beyond the static members.
    /// </summary>
    public class As_Request_Type
    {
        public As_Request_Type()
        {
        }

        /// <summary>
        /// These codes are static fields, not constants, so reassigning one changes what all three
        /// methods emit. The switch labels in GetRequestTypeById are literal strings, so they would
        /// still match only the old text.
        /// </summary>
        public static string ALLOCATION = "ALLOCATION";
        public static string BORROW = "BORROW";
        public static string BORROWED = "BORROWED";
        public static string TRANSFERRED = "TRANSFERRED";
        public static string LIQUIDATE = "LIQUIDATE";
        public static string MAINTENANCE = "MAINTENANCE";
        public static string REPAIR = "REPAIR";
        public static string AWAIT = "AWAIT";
        public static string ADDNEW = "ADDNEW";
        public static string UPDATE = "UPDATE";
        public static string DELETE = "DELETE";

        /// <summary>
        /// Returns eleven items, one per code, in field order. Each item pairs the code as its
        /// value with text from ftsmain.ResourceManager.GetLocalizedText, which is called with the
        /// code as key and a Vietnamese label as the second argument. ftsmain is dereferenced for
        /// every item, so it must not be null. Unlike both DataTable builders, this list includes
        /// AWAIT.
        /// </summary>
        public static List<Base.Classes.ItemCombobox> GetAsRequestType(Base.Systems.GARRERIAMain ftsmain)
        {
            return new List<Base.Classes.ItemCombobox>
            {
                new Base.Classes.ItemCombobox(ALLOCATION, ftsmain.ResourceManager.GetLocalizedText("ALLOCATION", "Cấp phát")),
                new Base.Classes.ItemCombobox(BORROW, ftsmain.ResourceManager.GetLocalizedText("BORROW", "Mượn")),
                new Base.Classes.ItemCombobox(BORROWED, ftsmain.ResourceManager.GetLocalizedText("BORROWED", "Được mượn")),
                new Base.Classes.ItemCombobox(TRANSFERRED, ftsmain.ResourceManager.GetLocalizedText("TRANSFERRED", "Điều chuyển")),
                new Base.Classes.ItemCombobox(LIQUIDATE, ftsmain.ResourceManager.GetLocalizedText("LIQUIDATE", "Thanh lý")),
                new Base.Classes.ItemCombobox(MAINTENANCE, ftsmain.ResourceManager.GetLocalizedText("MAINTENANCE", "Bảo trì")),
                new Base.Classes.ItemCombobox(REPAIR, ftsmain.ResourceManager.GetLocalizedText("REPAIR", "Sửa chữa")),
                new Base.Classes.ItemCombobox(AWAIT, ftsmain.ResourceManager.GetLocalizedText("AWAIT", "Chờ XN")),
                new Base.Classes.ItemCombobox(ADDNEW, ftsmain.ResourceManager.GetLocalizedText("ADDNEW", "Thêm mới")),
                new Base.Classes.ItemCombobox(UPDATE, ftsmain.ResourceManager.GetLocalizedText("UPDATE", "Cập nhật")),
                new Base.Classes.ItemCombobox(DELETE, ftsmain.ResourceManager.GetLocalizedText("DELETE", "Xóa")),
            };
        }

        /// <summary>
        /// Builds the full lookup table with ten rows in field order, leaving out AWAIT. The
        /// descriptions are literal Vietnamese text, so they stay the same whatever language the
        /// resource manager uses.
        /// </summary>
        public static DataTable GetRequestType(Base.Systems.GARRERIAMain ftsmain)
        {
            var _dtb = new DataTable();

            _dtb.TableName = "ASM_REQUEST_TYPE";

            // Rows.Add with an object array fills the columns by position. ID must therefore stay
            // the first column and DESC the second, or every row array below lands in the wrong
            // column.
            var _colId = _dtb.Columns.Add(DBColumns.TABLE_ASM_REQUEST_TYPE.ID, typeof(string));
            var _colDesc = _dtb.Columns.Add(DBColumns.TABLE_ASM_REQUEST_TYPE.DESC, typeof(string));

            DataRow row1 = _dtb.Rows.Add(new object[]
            {
                ALLOCATION,
                "Cấp phát"
            });
            DataRow row2 = _dtb.Rows.Add(new object[]
            {
                BORROW,
                "Mượn"
            });
            DataRow row3 = _dtb.Rows.Add(new object[]
            {
                BORROWED,
                "Được mượn"
            });
            DataRow row4 = _dtb.Rows.Add(new object[]
            {
                TRANSFERRED,
                "Điều chuyển"
            });
            DataRow row5 = _dtb.Rows.Add(new object[]
            {
                LIQUIDATE,
                "Thanh lý"
            });
            DataRow row6 = _dtb.Rows.Add(new object[]
            {
                MAINTENANCE,
                "Bảo trì"
            });
            DataRow row7 = _dtb.Rows.Add(new object[]
            {
                REPAIR,
                "Sửa chữa"
            });
            DataRow row9 = _dtb.Rows.Add(new object[]
            {
                ADDNEW,
                "Thêm mới"
            });
            DataRow row10 = _dtb.Rows.Add(new object[]
            {
                UPDATE,
                "Cập nhật"
            });
            DataRow row11 = _dtb.Rows.Add(new object[]
            {
                DELETE,
                "Xóa"
            });

            // AcceptChanges marks each added row Unchanged, so a caller that checks RowState or
            // calls GetChanges sees no pending inserts.
            _dtb.AcceptChanges();

            // The key is set only after the table is filled. That works because each code appears
            // exactly once, and it lets callers look a code up with Rows.Find. Adding a later row
            // with an existing ID throws a ConstraintException.
            _dtb.PrimaryKey = new DataColumn[] { _dtb.Columns[DBColumns.TABLE_ASM_REQUEST_TYPE.ID] };

            return _dtb;
        }

        /// <summary>
        /// Returns a table with the same name, columns and key as GetRequestType. Id is compared
        /// exactly and case-sensitively with the literal case labels. For example, "REPAIR" yields
        /// the single row (REPAIR, Sửa chữa), while "repair" falls through to the default branch.
        /// </summary>
        public static DataTable GetRequestTypeById(Base.Systems.GARRERIAMain ftsmain, string Id)
        {
            var _dtb = new DataTable();

            _dtb.TableName = "ASM_REQUEST_TYPE";

            var _colId = _dtb.Columns.Add(DBColumns.TABLE_ASM_REQUEST_TYPE.ID, typeof(string));
            var _colDesc = _dtb.Columns.Add(DBColumns.TABLE_ASM_REQUEST_TYPE.DESC, typeof(string));

            switch (Id)
            {
                case "ALLOCATION":
                    DataRow row1 = _dtb.Rows.Add(new object[]
                    {
                        ALLOCATION,
                        "Cấp phát"
                    });
                    break;
                case "BORROW":
                    DataRow row2 = _dtb.Rows.Add(new object[]
                    {
                        BORROW,
                        "Mượn"
                    });
                    break;
                case "BORROWED":
                    DataRow row3 = _dtb.Rows.Add(new object[]
                    {
                        BORROWED,
                        "Được mượn"
                    });
                    break;
                case "TRANSFERRED":
                    DataRow row4 = _dtb.Rows.Add(new object[]
                    {
                        TRANSFERRED,
                        "Điều chuyển"
                    });
                    break;
                case "LIQUIDATE":
                    DataRow row5 = _dtb.Rows.Add(new object[]
                    {
                        LIQUIDATE,
                        "Thanh lý"
                    });
                    break;
                case "MAINTENANCE":
                    DataRow row6 = _dtb.Rows.Add(new object[]
                    {
                        MAINTENANCE,
                        "Bảo trì"
                    });
                    break;
                case "REPAIR":
                    DataRow row7 = _dtb.Rows.Add(new object[]
                    {
                        REPAIR,
                        "Sửa chữa"
                    });
                    break;
                // AWAIT can be reached here by its exact Id, and it is also part of the default
                // set, although the full table from GetRequestType does not list it.
                case "AWAIT":
                    DataRow row8 = _dtb.Rows.Add(new object[]
                    {
                        AWAIT,
                        "Chờ XN"
                    });
                    break;
                case "ADDNEW":
                    DataRow row9 = _dtb.Rows.Add(new object[]
                    {
                        ADDNEW,
                        "Thêm mới"
                    });
                    break;
                case "UPDATE":
                    DataRow row10 = _dtb.Rows.Add(new object[]
                    {
                        UPDATE,
                        "Cập nhật"
                    });
                    break;
                case "DELETE":
                    DataRow row11 = _dtb.Rows.Add(new object[]
                    {
                        DELETE,
                        "Xóa"
                    });
                    break;
                // An Id matching no case above (any other spelling or casing, null or empty)
                // returns seven rows: ALLOCATION, BORROW,
                // TRANSFERRED, LIQUIDATE, MAINTENANCE, REPAIR and AWAIT. ADDNEW, UPDATE, DELETE
                // and BORROWED are not among them.
                default:
                    DataRow default_1 = _dtb.Rows.Add(new object[]
                    {
                        ALLOCATION,
                        "Cấp phát"
                    });
                    DataRow default_2 = _dtb.Rows.Add(new object[]
                    {
                        BORROW,
                        "Mượn"
                    });
                    DataRow default_4 = _dtb.Rows.Add(new object[]
                    {
                        TRANSFERRED,
                        "Điều chuyển"
                    });
                    DataRow default_5 = _dtb.Rows.Add(new object[]
                    {
                        LIQUIDATE,
                        "Thanh lý"
                    });
                    DataRow default_6 = _dtb.Rows.Add(new object[]
                    {
                        MAINTENANCE,
                        "Bảo trì"
                    });
                    DataRow default_7 = _dtb.Rows.Add(new object[]
                    {
                        REPAIR,
                        "Sửa chữa"
                    });
                    DataRow default_8 = _dtb.Rows.Add(new object[]
                    {
                        AWAIT,
                        "Chờ XN"
                    });
                    break;
            }


            // As in GetRequestType, the rows are accepted before the key is set. Every branch adds
            // distinct codes, so setting the key succeeds for both the one-row and the seven-row
            // results.
            _dtb.AcceptChanges();

            _dtb.PrimaryKey = new DataColumn[] { _dtb.Columns[DBColumns.TABLE_ASM_REQUEST_TYPE.ID] };
            return _dtb;
        }
    }
}
