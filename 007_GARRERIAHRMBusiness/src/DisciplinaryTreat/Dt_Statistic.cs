/*
 * Builds four fixed option sets, each both as a list of ItemCombobox and as a DataTable. Every
 * option's code is a static string constant that serves both as the item Id and as the key passed
 * to ftsmain.ResourceManager.GetLocalizedText along with a Vietnamese text. Each Dm_* method calls
 * its matching GetData* method and copies the items, in list order, into a new table with Id and
 * Name columns. Labels are looked up on each call, so the result reflects the resource manager's
 * state at that moment.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Global.Classes;
using System.Collections.Generic;
using System.Data;
using System.Resources;
using System.Security.Policy;
using System.Text;

namespace GARRERIA.HRMBusiness.DisciplinaryTreat
{
    /// <summary>
    /// Every member is static, so the public constructor produces an instance that holds no state.
    /// </summary>
    public class Dt_Statistic
    {
        public Dt_Statistic() { }

        /// <summary>
        /// Codes are stored and compared as plain strings. One constant can sit in more than one
        /// set, as CANCEL does in the status and meeting lists, so an Id alone doesn't tell which
        /// set it came from.
        /// </summary>
        public static string MAKE_A_REPORT =  "AS1579C699";
        public static string PROCESSING = "AS012B7D68";
        public static string COMPLETE =  "AS2B6EB554";
        public static string CANCEL =  "AS0BDBB428";
        public static string ADMONISHED =  "AS8ED258A4";
        public static string REPRIMAND =  "AS1CC7E00C";
        public static string SUSPENDED =  "ASCFD432F0";
        public static string DISMISSAL =  "AS466C1BDC";
        public static string CREATED =  "AS626692A6";
        public static string MEETING =  "ASDD023500";
        public static string APPROVED =  "ASC21647E6";
        public static string END =  "ASBBEA766A";

        /// <summary>
        /// These two codes make up the GetDataRDType set.
        /// </summary>
        public static string PUNISHMENT =  "ASD0695366";
        public static string REWORD =  "ASA47001CF";


        /// <summary>
        /// Returns a new list with four entries in fixed order on every call. A null ftsmain throws
        /// NullReferenceException when ResourceManager is read.
        /// </summary>
        public static List<ItemCombobox> GetDataType(GARRERIA.Base.Systems.GARRERIAMain ftsmain)
        {
            return new List<ItemCombobox>() {
                new ItemCombobox(MAKE_A_REPORT, ftsmain.ResourceManager.GetLocalizedText(MAKE_A_REPORT, "Lập báo cáo")),
                new ItemCombobox(PROCESSING, ftsmain.ResourceManager.GetLocalizedText(PROCESSING, "Đang xử lí")),
                new ItemCombobox(COMPLETE, ftsmain.ResourceManager.GetLocalizedText(COMPLETE, "Hoàn tất")),
                new ItemCombobox(CANCEL, ftsmain.ResourceManager.GetLocalizedText(CANCEL, "Hủy bỏ")),
            };
        }
        /// <summary>
        /// Example: the table gets four rows with Ids MAKE_A_REPORT, PROCESSING, COMPLETE and
        /// CANCEL in that order. Each Name holds the text returned for that key.
        /// </summary>
        public static DataTable Dm_Discipline_Status(GARRERIA.Base.Systems.GARRERIAMain ftsmain)
        {
            List<ItemCombobox> List = GetDataType(ftsmain);
            DataTable dt = new DataTable("Dm_Discipline_Status");
            // Columns.Add with only a name creates string columns with no key or uniqueness
            // constraint, so rows are added exactly as given.
            DataColumn Id = dt.Columns.Add("Id");
            DataColumn Name = dt.Columns.Add("Name");

            // Rows follow the list's order, so reordering the GetData* entries reorders the table.
            foreach (ItemCombobox obj in List)
            {
                DataRow dr = dt.NewRow();
                dr["Id"] = obj.Id;
                dr["Name"] = obj.Name;
                dt.Rows.Add(dr);
            }

            return dt;
        }

        /// <summary>
        /// Four sanction entries. Unlike the status and meeting sets, CANCEL is not among them.
        /// </summary>
        public static List<ItemCombobox> GetDataSanction(GARRERIA.Base.Systems.GARRERIAMain ftsmain)
        {
            return new List<ItemCombobox>() {
                new ItemCombobox(ADMONISHED, ftsmain.ResourceManager.GetLocalizedText(ADMONISHED, "Khiển trách")),
                new ItemCombobox(REPRIMAND, ftsmain.ResourceManager.GetLocalizedText(REPRIMAND, "Khiển trách kèm quyết định phạt tiền bồi thường")),
                new ItemCombobox(SUSPENDED, ftsmain.ResourceManager.GetLocalizedText(SUSPENDED, "Đình chỉ công tác")),
                new ItemCombobox(DISMISSAL, ftsmain.ResourceManager.GetLocalizedText(DISMISSAL, "Buộc thôi việc")),

            };
        }
        /// <summary>
        /// Same copy as Dm_Discipline_Status, but over GetDataSanction and with the table named
        /// Dm_Punishment_Status.
        /// </summary>
        public static DataTable Dm_Punishment_Status(GARRERIA.Base.Systems.GARRERIAMain ftsmain)
        {
            List<ItemCombobox> List = GetDataSanction(ftsmain);
            DataTable dt = new DataTable("Dm_Punishment_Status");
            DataColumn Id = dt.Columns.Add("Id");
            DataColumn Name = dt.Columns.Add("Name");

            foreach (ItemCombobox obj in List)
            {
                DataRow dr = dt.NewRow();
                dr["Id"] = obj.Id;
                dr["Name"] = obj.Name;
                dt.Rows.Add(dr);
            }

            return dt;
        }

        /// <summary>
        /// Five entries. APPROVED comes after END here, and Dm_Meeting_Status keeps that order in
        /// its rows.
        /// </summary>
        public static List<ItemCombobox> GetDataMeeting(GARRERIA.Base.Systems.GARRERIAMain ftsmain)
        {
            return new List<ItemCombobox>() {
                new ItemCombobox(CREATED, ftsmain.ResourceManager.GetLocalizedText(CREATED, "Đã tạo")),
                new ItemCombobox(MEETING, ftsmain.ResourceManager.GetLocalizedText(MEETING, "Họp Hội đồng TT")),
                new ItemCombobox(END, ftsmain.ResourceManager.GetLocalizedText(END, "Kết thúc")),
                new ItemCombobox(APPROVED, ftsmain.ResourceManager.GetLocalizedText(APPROVED, "Đã Duyệt")),
                new ItemCombobox(CANCEL, ftsmain.ResourceManager.GetLocalizedText(CANCEL, "Hủy bỏ")),
            };
        }
        /// <summary>
        /// Yields five rows, the last one carrying the same CANCEL Id as the last row of
        /// Dm_Discipline_Status.
        /// </summary>
        public static DataTable Dm_Meeting_Status(GARRERIA.Base.Systems.GARRERIAMain ftsmain)
        {
            List<ItemCombobox> List = GetDataMeeting(ftsmain);
            DataTable dt = new DataTable("Dm_Meeting_Status");
            DataColumn Id = dt.Columns.Add("Id");
            DataColumn Name = dt.Columns.Add("Name");

            foreach (ItemCombobox obj in List)
            {
                DataRow dr = dt.NewRow();
                dr["Id"] = obj.Id;
                dr["Name"] = obj.Name;
                dt.Rows.Add(dr);
            }

            return dt;
        }

        /// <summary>
        /// Two entries, PUNISHMENT first and REWORD second. The list initializer has no trailing
        /// comma, unlike the others.
        /// </summary>
        public static List<ItemCombobox> GetDataRDType(GARRERIA.Base.Systems.GARRERIAMain ftsmain)
        {
            return new List<ItemCombobox>() {
                new ItemCombobox(PUNISHMENT, ftsmain.ResourceManager.GetLocalizedText(PUNISHMENT, "Phạt")),
                new ItemCombobox(REWORD, ftsmain.ResourceManager.GetLocalizedText(REWORD, "Thưởng"))
            };
        }
        /// <summary>
        /// Yields two rows. The table name Dm_RD_Type differs in letter case from the method name.
        /// </summary>
        public static DataTable Dm_RD_TYPE(GARRERIA.Base.Systems.GARRERIAMain ftsmain)
        {
            List<ItemCombobox> List = GetDataRDType(ftsmain);
            DataTable dt = new DataTable("Dm_RD_Type");
            DataColumn Id = dt.Columns.Add("Id");
            DataColumn Name = dt.Columns.Add("Name");

            foreach (ItemCombobox obj in List)
            {
                DataRow dr = dt.NewRow();
                dr["Id"] = obj.Id;
                dr["Name"] = obj.Name;
                dt.Rows.Add(dr);
            }

            return dt;
        }
    }
}
