/*
 * Builds small in-memory lookup tables of code/name pairs for KPI evaluation: evaluation levels,
 * task statuses and rating groups. Each method makes a new DataTable with a code column and a name
 * column and adds a fixed set of rows in a fixed order. Each row's name comes from the
 * ResourceManager of the GARRERIAMain passed in, using a resource key and the row's code as the
 * two arguments. The string constants declared here give the status codes that GetDm_Status writes
 * into its code column.
 */
using GARRERIA.Base.Systems;
using System.Data;

namespace GARRERIA.HRMBusiness.EVALUATION
{
    public static class GetDm_KPI
    {
        #region Khai bao hang

        //Loai thang diem
        public const string KPI_EASY = "KPI_EASY";
        public const string KPI_NORMAL = "KPI_NORMAL";
        public const string KPI_DIFFICULT = "KPI_DIFFICULT";

        //Trang thai
        public const string KPI_WAITTING = "KPI_WAITTING";
        /// <summary>
        /// GetDm_Status stores these exact strings as row codes, so any value compared against a
        /// status row must match them character for character.
        /// </summary>
        public const string KPI_PROCESSING = "KPI_PROCESSING";
        public const string KPI_DONE = "KPI_DONE";
        public const string KPI_CANCEL = "KPI_CANCEL";

        // KPI: Ca nhan/ doan the
        public const string KPI_PERSONAL = "KPI_PERSONAL";
        /// <summary>
        /// These codes mark whether a KPI belongs to a single person or to a group.
        /// </summary>
        public const string KPI_COLLECTIVE = "KPI_COLLECTIVE";

        #endregion Khai bao hang

        /// <summary>
        /// Danh sach danh muc cap danh gia KPI
        /// </summary>
        public static DataTable GetLevel_KPI(GARRERIAMain garreRiaMain)
        {
            // A new table is built on every call, so callers can change the returned rows without
            // affecting later calls.
            var dt = new DataTable(FileName.C_DM_DATA);
            var dtCode = dt.Columns.Add(FileName.C_CODE);
            var dtName = dt.Columns.Add(FileName.C_NAME);

            // Rows keep their insertion order, so the collective level comes first, followed by
            // personal level 1 and then personal level 2.
            var dtRow = dt.NewRow();
            dtRow[FileName.C_CODE] = DataGlobal.ENUM_COLLECTIVE_TYPE;
            // The resource key selects the displayed text, and the level code is passed along with
            // it as the second argument.
            dtRow[FileName.C_NAME] = garreRiaMain.ResourceManager.GetLocalizedText("Evaluation_KPI_Common_Collective_Type", DataGlobal.ENUM_COLLECTIVE_TYPE);
            dt.Rows.Add(dtRow);

            dtRow = dt.NewRow();
            dtRow[FileName.C_CODE] = DataGlobal.ENUM_PERSONAL_LEVEL1;
            dtRow[FileName.C_NAME] = garreRiaMain.ResourceManager.GetLocalizedText("Evaluation_KPI_Common_Personal_Type1", DataGlobal.ENUM_PERSONAL_LEVEL1);
            dt.Rows.Add(dtRow);

            dtRow = dt.NewRow();
            dtRow[FileName.C_CODE] = DataGlobal.ENUM_PERSONAL_LEVEL2;
            dtRow[FileName.C_NAME] = garreRiaMain.ResourceManager.GetLocalizedText("Evaluation_KPI_Common_Personal_Type2", DataGlobal.ENUM_PERSONAL_LEVEL2);
            dt.Rows.Add(dtRow);

            return dt;
        }

        /// <summary>
        /// Function Get Status
        /// </summary>
        public static DataTable GetDm_Status(GARRERIAMain garreriaMain)
        {
            // This table holds four rows in the order waiting, processing, done and cancel, each
            // keyed by this class's own constants.
            var dt = new DataTable(FileName.C_DM_STATUS);
            var dtCode = dt.Columns.Add(FileName.C_CODE);
            var dtName = dt.Columns.Add(FileName.C_NAME);

            var dtRow = dt.NewRow();
            dtRow[FileName.C_CODE] = KPI_WAITTING;
            dtRow[FileName.C_NAME] = garreriaMain.ResourceManager.GetLocalizedText(FileName.C_STATUS_JIM_Waiting, KPI_WAITTING);
            dt.Rows.Add(dtRow);

            dtRow = dt.NewRow();
            dtRow[FileName.C_CODE] = KPI_PROCESSING;
            dtRow[FileName.C_NAME] = garreriaMain.ResourceManager.GetLocalizedText(FileName.C_STATUS_JIM_PROCESSING, KPI_PROCESSING);
            dt.Rows.Add(dtRow);

            dtRow = dt.NewRow();
            dtRow[FileName.C_CODE] = KPI_DONE;
            dtRow[FileName.C_NAME] = garreriaMain.ResourceManager.GetLocalizedText(FileName.C_TRANG_THAI_HOAN_THANH, KPI_DONE);
            dt.Rows.Add(dtRow);

            dtRow = dt.NewRow();
            dtRow[FileName.C_CODE] = KPI_CANCEL;
            dtRow[FileName.C_NAME] = garreriaMain.ResourceManager.GetLocalizedText(FileName.C_TRANG_THAI_HUY, KPI_CANCEL);
            dt.Rows.Add(dtRow);

            return dt;
        }

        public static DataTable GetGroup_Evaluation(GARRERIAMain garreriaMain)
        {
            // This table has only two rows, for the low and the high rating group.
            var dt = new DataTable(FileName.C_DM_XEP_LOAI);
            var dtCode = dt.Columns.Add(FileName.C_CODE);
            var dtName = dt.Columns.Add(FileName.C_NAME);

            var dtRow = dt.NewRow();
            dtRow[FileName.C_CODE] = DataGlobal.C_EVATION_LEVEL_LOW;
            // The names for both groups are looked up through the shared resource keys c_BHXH_Eq
            // and c_BHXH_Greater.
            dtRow[FileName.C_NAME] = garreriaMain.ResourceManager.GetLocalizedText(FileName.c_BHXH_Eq, DataGlobal.C_EVATION_LEVEL_LOW);
            dt.Rows.Add(dtRow);

            dtRow = dt.NewRow();
            dtRow[FileName.C_CODE] = DataGlobal.C_EVATION_LEVEL_HIGHT;
            dtRow[FileName.C_NAME] = garreriaMain.ResourceManager.GetLocalizedText(FileName.c_BHXH_Greater, DataGlobal.C_EVATION_LEVEL_HIGHT);
            dt.Rows.Add(dtRow);

            return dt;
        }
    }
}
