/*
 * Defines the fixed codes the MES module uses for plan types, plan steps, item steps, statuses,
 * reward types, group types and data direction, and turns each set into localized lookup data.
 * Each Dm_ method builds a new two-column DataTable. Its Id column holds the code, and its Name
 * column holds the text returned by the main object's ResourceManager for that code's resource key
 * and a default text. Dm_Status takes its rows from GetAllStatus, so the status list is kept in
 * one place; the other tables write their rows directly. Nothing is kept between calls apart from
 * the static code fields.
 */
using System.Collections.Generic;
using System.Data;
using System.Text;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;

namespace GARRERIA.HRMBusiness.MES
{
    /// <summary>
    /// The TYPE_PLAN, HUMAN, ITEM and STEP values are constants, but the status, reward, group and
    /// data values are non-readonly static fields. Reassigning one of those changes the Id and
    /// resource key used by every list built from it below.
    /// </summary>
    public static class Mes_Status
    {
        //item of plan
        public const string TYPE_PLAN_01 = "TYPE_PLAN_01";
        public const string TYPE_PLAN_02 = "TYPE_PLAN_02";
        public const string TYPE_PLAN_03 = "TYPE_PLAN_03";
        public const string TYPE_PLAN_04 = "TYPE_PLAN_04";
        public const string TYPE_PLAN_05 = "TYPE_PLAN_05";

        /// <summary>
        /// These have the same letters as the Dm_Type_Plan_Step ids but in upper case. Those rows
        /// hold Human and Item, so an ordinal comparison of such an Id against these constants does
        /// not match.
        /// </summary>
        public const string HUMAN = "HUMAN";
        public const string ITEM = "ITEM";

        //step
        public const string STEP_01 = "STEP_01";
        public const string STEP_02 = "STEP_02";
        public const string STEP_03 = "STEP_03";
        public const string STEP_04 = "STEP_04";
        public const string STEP_05 = "STEP_05";
        public const string STEP_06 = "STEP_06";

        //trang thai
        public static string WAITTING = "WAITTING";
        public static string INPRORESS = "INPRORESS";
        public static string FINISH = "FINISH";
        public static string PROCESSED = "PROCESSED";
        public static string PLANNED = "PLANNED";

        //loai thuong
        public static string PERSON = "PERSON";
        public static string PRODUCT_LINE = "PRODUCT_LINE";
        public static string EFFECTIVE = "EFFECTIVE";

        //loai nhom
        public static string ACCRETION = "ACCRETION";
        public static string SMPL = "SMPL";
        public static string RETURN = "RETURN";
        public static string OTHER = "OTHER";

        //loai data
        public static string IMPORT = "IMPORT";
        public static string EXPORT = "EXPORT";
        //get all trang thai
        public static List<ItemCombobox> GetAllStatus(GARRERIAMain ftsmain)
        {
            List<ItemCombobox> rs = new List<ItemCombobox>()
            {
                new ItemCombobox(WAITTING, ftsmain.ResourceManager.GetLocalizedText(WAITTING.Resources_Value(), WAITTING)),
                new ItemCombobox(INPRORESS, ftsmain.ResourceManager.GetLocalizedText(INPRORESS.Resources_Value(), INPRORESS)),
                new ItemCombobox(FINISH, ftsmain.ResourceManager.GetLocalizedText(FINISH.Resources_Value(), "Hoàn tất")),
                new ItemCombobox(PROCESSED, ftsmain.ResourceManager.GetLocalizedText(PROCESSED.Resources_Value(),PROCESSED)),
                new ItemCombobox(PLANNED, ftsmain.ResourceManager.GetLocalizedText(PLANNED.Resources_Value(), PLANNED))
            };
            return rs;
        }
        /// <summary>
        /// Danh muc trang thai
        /// </summary>
        public static DataTable Dm_Status(GARRERIAMain ftsmain)
        {
            // Reads the statuses through GetAllStatus instead of listing them again, so a status
            // added there also becomes a row here.
            var status = GetAllStatus(ftsmain);
            DataTable tbl = new DataTable("Dm_Status");
            DataColumn colId = tbl.Columns.Add("Id");
            DataColumn colName = tbl.Columns.Add("Name");

            // Copies the Id and Name of each entry into a row. Row order follows the list, and an
            // empty list would give a table with both columns but no rows.
            foreach (ItemCombobox item in status)
            {
                DataRow r = tbl.NewRow();
                r["Id"] = item.Id;
                r["Name"] = item.Name;
                tbl.Rows.Add(r);
            }

            return tbl;
        }
        /// <summary>
        /// Danh muc loai thuong pht
        /// </summary>
        public static DataTable Dm_Type_Reward(GARRERIAMain ftsmain)
        {
            DataTable tbl_outPut = new DataTable("Dm_Type_Reward");
            DataColumn colId = tbl_outPut.Columns.Add("Id");
            DataColumn colName = tbl_outPut.Columns.Add("Name");
            // One variable is reused, but each row comes from its own NewRow call. A DataRow can
            // be added to a table only once, and adding the same row object again throws an
            // ArgumentException.
            DataRow row_1 = tbl_outPut.NewRow();

            row_1["Id"] = PERSON;
            row_1["Name"] = ftsmain.ResourceManager.GetLocalizedText(PERSON.Resources_Value(), "Cá nhân");
            tbl_outPut.Rows.Add(row_1);

            row_1 = tbl_outPut.NewRow();
            row_1["Id"] = PRODUCT_LINE;
            row_1["Name"] = ftsmain.ResourceManager.GetLocalizedText(PRODUCT_LINE.Resources_Value(), "Theo chuyền");
            tbl_outPut.Rows.Add(row_1);

            row_1 = tbl_outPut.NewRow();
            row_1["Id"] = EFFECTIVE;
            row_1["Name"] = ftsmain.ResourceManager.GetLocalizedText(EFFECTIVE.Resources_Value(), "Theo hiệu quả");
            tbl_outPut.Rows.Add(row_1);


            return tbl_outPut;
        }
        /// <summary>
        /// Danh muc type data
        /// </summary>
        /// <returns>bảng</returns>
        public static DataTable Dm_Type_Data(GARRERIAMain garreriaMain)
        {
            // Two rows, IMPORT then EXPORT, each with its own default text.
            DataTable tbl_outPut = new DataTable("Dm_Type_Data");
            DataColumn colId = tbl_outPut.Columns.Add("Id");
            DataColumn colName = tbl_outPut.Columns.Add("Name");
            DataRow row_1 = tbl_outPut.NewRow();

            row_1["Id"] = IMPORT;
            row_1["Name"] = garreriaMain.ResourceManager.GetLocalizedText(IMPORT.Resources_Value(), " Get Data"); // lấy data
            tbl_outPut.Rows.Add(row_1);

            row_1 = tbl_outPut.NewRow();
            row_1["Id"] = EXPORT;
            row_1["Name"] = garreriaMain.ResourceManager.GetLocalizedText(EXPORT.Resources_Value(), "Data Push");// Đẩy data
            tbl_outPut.Rows.Add(row_1);

            return tbl_outPut;
        }
        /// <summary>
        /// Danh muc nhom
        /// </summary>
        /// <returns>bảng</returns>
        public static DataTable Dm_Group_Data(GARRERIAMain garreriaMain)
        {
            // Four group rows in the order ACCRETION, SMPL, RETURN, OTHER. Each Id is read from
            // its static field at call time.
            DataTable tbl_outPut = new DataTable("Dm_Group_Data");
            DataColumn colId = tbl_outPut.Columns.Add("Id");
            DataColumn colName = tbl_outPut.Columns.Add("Name");
            DataRow row_1 = tbl_outPut.NewRow();

            row_1["Id"] = ACCRETION;
            row_1["Name"] = garreriaMain.ResourceManager.GetLocalizedText(ACCRETION.Resources_Value(), "Số dư");// Số dư
            tbl_outPut.Rows.Add(row_1);

            row_1 = tbl_outPut.NewRow();
            row_1["Id"] = SMPL;
            row_1["Name"] = garreriaMain.ResourceManager.GetLocalizedText(SMPL.Resources_Value(), "MG");// MG
            tbl_outPut.Rows.Add(row_1);

            row_1 = tbl_outPut.NewRow();
            row_1["Id"] = RETURN;
            row_1["Name"] = garreriaMain.ResourceManager.GetLocalizedText(RETURN.Resources_Value(), "Hàng trả về"); // hàng trả về
            tbl_outPut.Rows.Add(row_1);

            row_1 = tbl_outPut.NewRow();
            row_1["Id"] = OTHER;
            row_1["Name"] = garreriaMain.ResourceManager.GetLocalizedText(OTHER.Resources_Value(), "Khác"); // khác
            tbl_outPut.Rows.Add(row_1);

            return tbl_outPut;
        }
        public static DataTable Dm_Type_Plan(GARRERIAMain garreriaMain)
        {
            // The Ids and resource keys below are literals equal to TYPE_PLAN_01 through
            // TYPE_PLAN_05, so changing those constants would not change these rows.
            DataTable tbl_outPut = new DataTable("Dm_Status");
            DataColumn colId = tbl_outPut.Columns.Add("Id");
            DataColumn colName = tbl_outPut.Columns.Add("Name");
            DataRow row_1 = tbl_outPut.NewRow();

            row_1["Id"] = "TYPE_PLAN_01";
            row_1["Name"] = garreriaMain.ResourceManager.GetLocalizedText("TYPE_PLAN_01".Resources_Value(), "SX Mẫu");
            tbl_outPut.Rows.Add(row_1);

            row_1 = tbl_outPut.NewRow();
            row_1["Id"] = "TYPE_PLAN_02";
            row_1["Name"] = garreriaMain.ResourceManager.GetLocalizedText("TYPE_PLAN_02".Resources_Value(), "SX Trọn gói");
            tbl_outPut.Rows.Add(row_1);

            row_1 = tbl_outPut.NewRow();
            row_1["Id"] = "TYPE_PLAN_03";
            row_1["Name"] = garreriaMain.ResourceManager.GetLocalizedText("TYPE_PLAN_03".Resources_Value(), "SX Trọn Gói Bổ Sung");
            tbl_outPut.Rows.Add(row_1);

            row_1 = tbl_outPut.NewRow();
            row_1["Id"] = "TYPE_PLAN_04";
            row_1["Name"] = garreriaMain.ResourceManager.GetLocalizedText("TYPE_PLAN_04".Resources_Value(), "Material");
            tbl_outPut.Rows.Add(row_1);

            row_1 = tbl_outPut.NewRow();
            row_1["Id"] = "TYPE_PLAN_05";
            row_1["Name"] = garreriaMain.ResourceManager.GetLocalizedText("TYPE_PLAN_05".Resources_Value(), "Bảng dự trù");
            tbl_outPut.Rows.Add(row_1);

            return tbl_outPut;
        }
        /// <summary>
        /// Danh mục step plan
        /// </summary>
        public static DataTable Dm_Type_Plan_Step(GARRERIAMain garreriaMain)
        {
            // Two rows whose Ids are the mixed-case strings Human and Item, and those same strings
            // serve as their resource keys.
            DataTable tbl_outPut = new DataTable("Dm_Type_Plan_Step");
            DataColumn colId = tbl_outPut.Columns.Add("Id");
            DataColumn colName = tbl_outPut.Columns.Add("Name");
            DataRow row_1 = tbl_outPut.NewRow();
            row_1["Id"] = "Human";
            row_1["Name"] = garreriaMain.ResourceManager.GetLocalizedText("Human".Resources_Value(), "Nhân sự");
            tbl_outPut.Rows.Add(row_1);
            row_1 = tbl_outPut.NewRow();
            row_1["Id"] = "Item"; // hạng mục
            row_1["Name"] = garreriaMain.ResourceManager.GetLocalizedText("Item".Resources_Value(), "Hạng mục");
            tbl_outPut.Rows.Add(row_1);
            return tbl_outPut;
        }

        public static DataTable Dm_Item_Step(GARRERIAMain garreriaMain)
        {
            // Six rows, STEP_01 to STEP_06 in order. Their literal Ids and resource keys match the
            // STEP constants, so editing a constant leaves these rows unchanged.
            DataTable tbl_outPut = new DataTable("Dm_Item_Step");
            DataColumn colId = tbl_outPut.Columns.Add("Id");
            DataColumn colName = tbl_outPut.Columns.Add("Name");
            DataRow row_1 = tbl_outPut.NewRow();
            row_1["Id"] = "STEP_01";
            row_1["Name"] = garreriaMain.ResourceManager.GetLocalizedText("STEP_01".Resources_Value(), "Duyệt mẫu");
            tbl_outPut.Rows.Add(row_1);
            row_1 = tbl_outPut.NewRow();
            row_1["Id"] = "STEP_02"; 
            row_1["Name"] = garreriaMain.ResourceManager.GetLocalizedText("STEP_02".Resources_Value(), "Cấp liệu"); //cấp liệu
            tbl_outPut.Rows.Add(row_1);
            row_1 = tbl_outPut.NewRow();
            row_1["Id"] = "STEP_03";
            row_1["Name"] = garreriaMain.ResourceManager.GetLocalizedText("STEP_03".Resources_Value(), "Cắt thường"); // cắt thường
            tbl_outPut.Rows.Add(row_1);
            row_1 = tbl_outPut.NewRow();
            row_1["Id"] = "STEP_04";
            row_1["Name"] = garreriaMain.ResourceManager.GetLocalizedText("STEP_04".Resources_Value(), "Chỉ nilon"); // chỉ nilon
            tbl_outPut.Rows.Add(row_1);
            row_1 = tbl_outPut.NewRow();
            row_1["Id"] = "STEP_05";
            row_1["Name"] = garreriaMain.ResourceManager.GetLocalizedText("STEP_05".Resources_Value(), "Cắt màu dệt"); // cắt màu dệt
            tbl_outPut.Rows.Add(row_1);
            row_1 = tbl_outPut.NewRow();
            row_1["Id"] = "STEP_06"; 
            row_1["Name"] = garreriaMain.ResourceManager.GetLocalizedText("STEP_06".Resources_Value(), "May thành phẩm"); // may thành phẩm
            tbl_outPut.Rows.Add(row_1);
            return tbl_outPut;
        }


    }
}
