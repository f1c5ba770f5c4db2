/*
 * Defines string codes for a document's occurrence type, urgency level, security class and
 * workflow status, and turns chosen groups of them into localized option lists. Each Get method
 * builds a new list of ItemCombobox entries. Each entry pairs a code with the text that
 * ftsmain.ResourceManager.GetLocalizedText gives for that same code, called with a Vietnamese
 * default as the second argument. Each Dm method calls its Get method and copies the entries, in
 * order, into a new DataTable named after the method. The only shared state is the static code
 * strings, so no call order is needed, but every method needs a non-null ftsmain whose
 * ResourceManager is set.
 */
using System.Collections.Generic;
using System.Text;

namespace GARRERIA.HRMBusiness.OfficeManagement
{
    public class Ofm_Statistic
    {
        /// <summary>
        /// Has nothing to set up, since every field and method in the class is static.
        /// </summary>
        public Ofm_Statistic() { }

        #region Occur

        /// <summary>
        /// The codes are static fields rather than const, so each list method reads their current
        /// values at the moment it is called.
        /// </summary>
        public static string PLAN = "PLAN";
        public static string DEMAND = "DEMAND";
        #endregion

        #region Level
        /// <summary>
        /// NORMAL is also the first code of the security list, so a level and a security class can
        /// both hold the string "NORMAL".
        /// </summary>
        public static string NORMAL = "NORMAL";
        public static string URGENT = "URGENT";
        public static string VERY_URGENT = "VERY_URGENT";
        public static string TOP_PRIORITY = "TOP_PRIORITY";
        #endregion

        #region Security
        //NORMAL
        public static string TOP_SECRET = "TOP_SECRET";
        /// <summary>
        /// The security list orders these by rank rather than by declaration: NORMAL, CONFIDENTIAL,
        /// SECRET, then TOP_SECRET.
        /// </summary>
        public static string SECRET = "SECRET";
        public static string CONFIDENTIAL = "CONFIDENTIAL";
        #endregion
        #region Status
        /// <summary>
        /// GetDatStatus uses these codes, and GetDataTypeDirective and the IN list reuse some of
        /// them.
        /// </summary>
        public static string REGISTER = "REGISTER";
        public static string SUBMIT = "SUBMIT";
        public static string ASSIGN = "ASSIGN";
        public static string ASSIGN_PROCESS = "ASSIGN_PROCESS";
        public static string FEEDBACK = "FEEDBACK";
        public static string UPDATE_TASK = "UPDATE_TASK";
        public static string CREATE_HANDLING = "CREATE_HANDLING";
        public static string HSDT = "HSDT";
        public static string CANCEL = "CANCEL";
        public static string RELEASE_TEXT = "RELEASE_TEXT";
        public static string GIAO_VIEC = "GIAO_VIEC";
        public static string KHAC = "KHAC";

        /// <summary>
        /// APPROVED is shared by GetDatStatus, both IN and OUT lists and the out-document list.
        /// </summary>
        public static string APPROVED = "APPROVED";
        #endregion
        #region Status_IN
        /// <summary>
        /// These codes appear only in the OUT and out-document lists, and GetDatStatus does not
        /// include them.
        /// </summary>
        public static string DRAFT = "DRAFT";
        public static string SUBMITTED = "SUBMITTED";
        public static string APPROVAL_PENDING = "APPROVAL_PENDING";
        #endregion

        /// <summary>
        /// Returns two entries, PLAN then DEMAND. Each call queries the resource manager again, so
        /// the text follows whatever it returns at that time. A null ftsmain throws
        /// NullReferenceException on the first entry.
        /// </summary>
        public static List<Base.Classes.ItemCombobox> GetDataType(Base.Systems.GARRERIAMain ftsmain)
        {
            return new List<Base.Classes.ItemCombobox>
            {
                new Base.Classes.ItemCombobox(PLAN, ftsmain.ResourceManager.GetLocalizedText(PLAN,"Kế hoạch")),
                new Base.Classes.ItemCombobox(DEMAND, ftsmain.ResourceManager.GetLocalizedText(DEMAND,"Dự xuất")),
            };
        }
        /// <summary>
        /// Builds one row per entry of GetDataType, so the table has two rows with ids PLAN and
        /// DEMAND.
        /// </summary>
        public static System.Data.DataTable Dm_Data_Type_Stationery(Base.Systems.GARRERIAMain ftsmain)
        {
            var data = GetDataType(ftsmain);

            // The table has no primary key, so the rows are not checked for duplicate ids. The ids
            // are unique only because the source list has no repeats.
            var dt = new System.Data.DataTable("Dm_Data_Type_Stationery");
            // Columns.Add with only a name creates a string column. Both "id" and "name" hold the
            // plain code and its text.
            var id = dt.Columns.Add("id");
            var name = dt.Columns.Add("name");
            foreach (var item in data)
            {
                var dr = dt.NewRow();
                dr["id"] = item.Id;
                dr["name"] = item.Name;
                dt.Rows.Add(dr);
            }
            return dt;
        }
        /// <summary>
        /// Returns four entries, ordered NORMAL, URGENT, VERY_URGENT, TOP_PRIORITY, so a combo box
        /// bound to it lists them from least to most urgent.
        /// </summary>
        public static List<Base.Classes.ItemCombobox> GetDataLevel(Base.Systems.GARRERIAMain ftsmain)
        {
            return new List<Base.Classes.ItemCombobox>
            {
                new Base.Classes.ItemCombobox(NORMAL, ftsmain.ResourceManager.GetLocalizedText(NORMAL,"Bình thường")),
                new Base.Classes.ItemCombobox(URGENT, ftsmain.ResourceManager.GetLocalizedText(URGENT,"Khẩn")),
                new Base.Classes.ItemCombobox(VERY_URGENT,ftsmain.ResourceManager.GetLocalizedText(VERY_URGENT,"Khẩn thượng")),
                new Base.Classes.ItemCombobox(TOP_PRIORITY, ftsmain.ResourceManager.GetLocalizedText(TOP_PRIORITY,"Hoả tốc")),
            };
        }
        /// <summary>
        /// Same copy pattern as Dm_Data_Type_Stationery, applied to the four level entries.
        /// </summary>
        public static System.Data.DataTable Dm_Data_Level(Base.Systems.GARRERIAMain ftsmain)
        {
            var data = GetDataLevel(ftsmain);

            var dt = new System.Data.DataTable("Dm_Data_Level");
            var id = dt.Columns.Add("id");
            var name = dt.Columns.Add("name");
            foreach (var item in data)
            {
                var dr = dt.NewRow();
                dr["id"] = item.Id;
                dr["name"] = item.Name;
                dt.Rows.Add(dr);
            }
            return dt;
        }

        /// <summary>
        /// The code's first entry reuses NORMAL from the level group, so its localized text is
        /// looked up under the same key as the level entry.
        /// </summary>
        public static List<Base.Classes.ItemCombobox> GetDatSecurity(Base.Systems.GARRERIAMain ftsmain)
        {
            return new List<Base.Classes.ItemCombobox>
            {
                new Base.Classes.ItemCombobox(NORMAL, ftsmain.ResourceManager.GetLocalizedText(NORMAL,"Bình thường")),
                new Base.Classes.ItemCombobox(CONFIDENTIAL, ftsmain.ResourceManager.GetLocalizedText(CONFIDENTIAL,"Mật")),
                new Base.Classes.ItemCombobox(SECRET, ftsmain.ResourceManager.GetLocalizedText(SECRET,"Tối mật")),
                new Base.Classes.ItemCombobox(TOP_SECRET, ftsmain.ResourceManager.GetLocalizedText(TOP_SECRET,"Tuyệt mật")),
            };
        }
        /// <summary>
        /// Produces a four-row table of security classes in the order GetDatSecurity returns them.
        /// </summary>
        public static System.Data.DataTable Dm_Data_Security(Base.Systems.GARRERIAMain ftsmain)
        {
            var data = GetDatSecurity(ftsmain);

            var dt = new System.Data.DataTable("Dm_Data_Security");
            var id = dt.Columns.Add("id");
            var name = dt.Columns.Add("name");
            foreach (var item in data)
            {
                var dr = dt.NewRow();
                dr["id"] = item.Id;
                dr["name"] = item.Name;
                dt.Rows.Add(dr);
            }
            return dt;
        }
        /// <summary>
        /// Returns twelve entries: eleven workflow codes, then APPROVED after the Common comment.
        /// This list leaves out the DRAFT, SUBMITTED and APPROVAL_PENDING codes.
        /// </summary>
        public static List<Base.Classes.ItemCombobox> GetDatStatus(Base.Systems.GARRERIAMain ftsmain)
        {
            return new List<Base.Classes.ItemCombobox>
            {
                new Base.Classes.ItemCombobox(REGISTER, ftsmain.ResourceManager.GetLocalizedText(REGISTER,"Tạo")),
                new Base.Classes.ItemCombobox(SUBMIT, ftsmain.ResourceManager.GetLocalizedText(SUBMIT,"Lập kế hoạch")),
                new Base.Classes.ItemCombobox(ASSIGN, ftsmain.ResourceManager.GetLocalizedText(ASSIGN,"Giao xử lý")),
                new Base.Classes.ItemCombobox(ASSIGN_PROCESS, ftsmain.ResourceManager.GetLocalizedText(ASSIGN_PROCESS,"Chờ kết quả xử lý")),
                new Base.Classes.ItemCombobox(FEEDBACK, ftsmain.ResourceManager.GetLocalizedText(FEEDBACK,"Phản hồi")),
                new Base.Classes.ItemCombobox(UPDATE_TASK, ftsmain.ResourceManager.GetLocalizedText(UPDATE_TASK,"Cập nhật")),
                new Base.Classes.ItemCombobox(CREATE_HANDLING, ftsmain.ResourceManager.GetLocalizedText(CREATE_HANDLING,"Tạo phiếu xử lý")),
                new Base.Classes.ItemCombobox(HSDT, ftsmain.ResourceManager.GetLocalizedText(HSDT,"Hồ sơ điện tử")),
                new Base.Classes.ItemCombobox(CANCEL, ftsmain.ResourceManager.GetLocalizedText(CANCEL,"Hủy")),
                new Base.Classes.ItemCombobox(RELEASE_TEXT, ftsmain.ResourceManager.GetLocalizedText(RELEASE_TEXT,"Phát hành văn bản")),
                new Base.Classes.ItemCombobox(GIAO_VIEC, ftsmain.ResourceManager.GetLocalizedText(GIAO_VIEC,"Giao Viêc")),

                //Common
                new Base.Classes.ItemCombobox(APPROVED, ftsmain.ResourceManager.GetLocalizedText(APPROVED,"Phê duyệt")),
            };
        }
        /// <summary>
        /// Copies all twelve status entries, keeping their order, into a table with id and name
        /// columns.
        /// </summary>
        public static System.Data.DataTable Dm_Data_Status(Base.Systems.GARRERIAMain ftsmain)
        {
            var data = GetDatStatus(ftsmain);

            var dt = new System.Data.DataTable("Dm_Data_Status");
            var id = dt.Columns.Add("id");
            var name = dt.Columns.Add("name");
            foreach (var item in data)
            {
                var dr = dt.NewRow();
                dr["id"] = item.Id;
                dr["name"] = item.Name;
                dt.Rows.Add(dr);
            }
            return dt;
        }

        /// <summary>
        /// Returns only the CREATE_HANDLING and HSDT status codes. It passes the same default texts
        /// as GetDatStatus, so both lists show matching names.
        /// </summary>
        public static List<Base.Classes.ItemCombobox> GetDataTypeDirective(Base.Systems.GARRERIAMain ftsmain)
        {
            return new List<Base.Classes.ItemCombobox>
            {
                new Base.Classes.ItemCombobox(CREATE_HANDLING, ftsmain.ResourceManager.GetLocalizedText(CREATE_HANDLING,"Tạo phiếu xử lý")),
                new Base.Classes.ItemCombobox(HSDT, ftsmain.ResourceManager.GetLocalizedText(HSDT,"Hồ sơ điện tử")),

            };
        }
        /// <summary>
        /// Produces a two-row table from the directive subset, keeping the same id and name columns
        /// as the other tables.
        /// </summary>
        public static System.Data.DataTable Dm_Data_TypeDirective(Base.Systems.GARRERIAMain ftsmain)
        {
            var data = GetDataTypeDirective(ftsmain);

            var dt = new System.Data.DataTable("Dm_Data_TypeDirective");
            var id = dt.Columns.Add("id");
            var name = dt.Columns.Add("name");
            foreach (var item in data)
            {
                var dr = dt.NewRow();
                dr["id"] = item.Id;
                dr["name"] = item.Name;
                dt.Rows.Add(dr);
            }
            return dt;
        }


        /// <summary>
        /// Uses the three-argument constructor, passing each code again as the third argument,
        /// which becomes the Tag. For SUBMIT, the default text differs from the one in
        /// GetDatStatus. Because the key is the same, which text appears depends on what
        /// GetLocalizedText returns for that key.
        /// </summary>
        public static List<Base.Classes.ItemCombobox> GetShowStatusIN(Base.Systems.GARRERIAMain ftsmain)
        {
            return new List<Base.Classes.ItemCombobox>
            {
                new Base.Classes.ItemCombobox(SUBMIT, ftsmain.ResourceManager.GetLocalizedText(SUBMIT,"Trình"), SUBMIT),
                new Base.Classes.ItemCombobox(ASSIGN, ftsmain.ResourceManager.GetLocalizedText(ASSIGN,"Giao việc"), ASSIGN),
                new Base.Classes.ItemCombobox(APPROVED, ftsmain.ResourceManager.GetLocalizedText(APPROVED,"Phê duyệt"), APPROVED),
                new Base.Classes.ItemCombobox(CANCEL, ftsmain.ResourceManager.GetLocalizedText(CANCEL,"Hủy"), CANCEL),

            };
        }
        /// <summary>
        /// Unlike the two-column tables, this one adds a "Tag" column so that a bound control can
        /// read each row's code there as well as in "id".
        /// </summary>
        public static System.Data.DataTable Dm_Data_StatusIN(Base.Systems.GARRERIAMain ftsmain)
        {
            var data = GetShowStatusIN(ftsmain);
            var dt = new System.Data.DataTable("Dm_Data_StatusIN");
            var id = dt.Columns.Add("id");
            var name = dt.Columns.Add("name");
            // The Tag column must be added before the loop, because assigning dr["Tag"] to a
            // column that does not exist throws an ArgumentException.
            var tag = dt.Columns.Add("Tag");
            foreach (var item in data)
            {
                var dr = dt.NewRow();
                dr["id"] = item.Id;
                dr["name"] = item.Name;
                // Each row's Tag equals its id here, since GetShowStatusIN passes the code as both
                // values.
                dr["Tag"] = item.Tag;
                dt.Rows.Add(dr);
            }
            return dt;
        }

        /// <summary>
        /// Returns five entries from DRAFT to RELEASE_TEXT, each tagged with its own code. CANCEL
        /// is not in this list.
        /// </summary>
        public static List<Base.Classes.ItemCombobox> GetShowStatusOUT(Base.Systems.GARRERIAMain ftsmain)
        {
            return new List<Base.Classes.ItemCombobox>
            {
                new Base.Classes.ItemCombobox(DRAFT, ftsmain.ResourceManager.GetLocalizedText(DRAFT,"Lưu tạm"), DRAFT),
                new Base.Classes.ItemCombobox(SUBMITTED, ftsmain.ResourceManager.GetLocalizedText(SUBMITTED,"Chờ xử lý"), SUBMITTED),
                new Base.Classes.ItemCombobox(APPROVAL_PENDING, ftsmain.ResourceManager.GetLocalizedText(APPROVAL_PENDING,"Trình"), APPROVAL_PENDING),
                new Base.Classes.ItemCombobox(APPROVED, ftsmain.ResourceManager.GetLocalizedText(APPROVED,"Phê duyệt"), APPROVED),
                new Base.Classes.ItemCombobox(RELEASE_TEXT, ftsmain.ResourceManager.GetLocalizedText(RELEASE_TEXT,"Phát hành văn bản"), RELEASE_TEXT),

            };
        }
        /// <summary>
        /// Same three-column layout as Dm_Data_StatusIN, filled from the five OUT entries.
        /// </summary>
        public static System.Data.DataTable Dm_Data_StatusOUT(Base.Systems.GARRERIAMain ftsmain)
        {
            var data = GetShowStatusOUT(ftsmain);
            var dt = new System.Data.DataTable("Dm_Data_StatusOUT");
            var id = dt.Columns.Add("id");
            var name = dt.Columns.Add("name");
            var tag = dt.Columns.Add("Tag");
            foreach (var item in data)
            {
                var dr = dt.NewRow();
                dr["id"] = item.Id;
                dr["name"] = item.Name;
                dr["Tag"] = item.Tag;
                dt.Rows.Add(dr);
            }
            return dt;
        }

        /// <summary>
        /// Holds the same five codes as GetShowStatusOUT plus CANCEL at the end, with no Tag. The
        /// DRAFT and APPROVAL_PENDING defaults differ from that list, so the shown text again
        /// depends on the resource lookup.
        /// </summary>
        public static List<Base.Classes.ItemCombobox> Get_Status_OutDocument(Base.Systems.GARRERIAMain ftsmain)
        {
            return new List<Base.Classes.ItemCombobox>
            {
                new Base.Classes.ItemCombobox(DRAFT, ftsmain.ResourceManager.GetLocalizedText(DRAFT,"Soạn thảo")),
                new Base.Classes.ItemCombobox(SUBMITTED, ftsmain.ResourceManager.GetLocalizedText(SUBMITTED,"Chờ xử lý")),
                new Base.Classes.ItemCombobox(APPROVAL_PENDING, ftsmain.ResourceManager.GetLocalizedText(APPROVAL_PENDING,"Chờ phê duyệt")),
                new Base.Classes.ItemCombobox(APPROVED, ftsmain.ResourceManager.GetLocalizedText(APPROVED,"Phê duyệt")),
                new Base.Classes.ItemCombobox(RELEASE_TEXT, ftsmain.ResourceManager.GetLocalizedText(RELEASE_TEXT,"Phát hành văn bản")),
                new Base.Classes.ItemCombobox(CANCEL, ftsmain.ResourceManager.GetLocalizedText(CANCEL,"Hủy")),

            };
        }
        /// <summary>
        /// Returns a six-row table with only id and name columns, so a consumer that reads "Tag"
        /// must use Dm_Data_StatusOUT instead.
        /// </summary>
        public static System.Data.DataTable Dm_Status_OutDocument(Base.Systems.GARRERIAMain ftsmain)
        {
            var data = Get_Status_OutDocument(ftsmain);

            var dt = new System.Data.DataTable("Dm_Status_OutDocument");
            var id = dt.Columns.Add("id");
            var name = dt.Columns.Add("name");
            foreach (var item in data)
            {
                // NewRow only creates a row that follows the table's columns. Rows.Add is what
                // adds it to the table, so without that call the table would be returned empty.
                var dr = dt.NewRow();
                dr["id"] = item.Id;
                dr["name"] = item.Name;
                dt.Rows.Add(dr);
            }
            return dt;
        }
    }
}
