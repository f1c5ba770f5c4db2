/*
 * Defines the string codes for training and employee-training status and for where a training
 * transaction comes from, and turns them into localized value/text lists for selection controls.
 * The static fields hold the stored codes; each factory method pairs a chosen subset of them, in a
 * fixed order, with text looked up through the GARRERIAMain instance passed in. The lists are
 * rebuilt on every call, so text follows the current localization, but the fields are plain static
 * strings, so assigning one changes what every later list returns.
 */
using System.Collections.Generic;
using GARRERIA.Base.Systems;
using System.Data;
using GARRERIA.Base.Classes;
namespace GARRERIA.HRMBusiness.Training
{
    /// <summary>
    /// Trang thái cho module Training
    /// </summary>
    public class Status_Training
    {
        /// <summary>
        /// Has no state; every member is static, so callers use the class name and never need an
        /// instance.
        /// </summary>
        public Status_Training()
        {
        }

        /// <summary>
        /// Trang thai dang lap ke hoach
        /// </summary>
        public static string Plan = "PLAN";
        /// <summary>
        /// Trang thai chờ duyệt
        /// </summary>
        public static string Waiting = "WAITING";
        /// <summary>
        /// Trang thái đã duyệt và chờ tiếp nhận đơn đăng ký
        /// </summary>
        public static string Recevied_Apply = "RECEVIED_APPLY";

        /// <summary>
        /// Trang thai dang su ra
        /// </summary>
        public static string InProgress = "IN_PROGRESS";

        /// <summary>
        /// Trang thái kết thúc đợt đào tạo, không cho phép đăng ký
        /// </summary>
        public static string Finish = "FINISH";
        /// <summary>
        /// Trạng thái không tham gia
        /// </summary>
        public static string Cancel = "CANCEL";

        /// <summary>
        /// trang thai check thong tin trang thai hien thi
        /// </summary>
        public static string CHECK = "CHECK";
        /// <summary>
        /// Trang thai Đã duệt trang thai hien thi
        /// </summary>
        public static string CHECKED = "CHECKED";
        /// <summary>
        /// These four codes carry no localized comment; they appear only in the GetTrainingStatus
        /// table.
        /// </summary>
        public static string REJECT = "REJECT";
        public static string DRAFT = "DRAFT";
        public static string APPROVED = "APPROVED";
        public static string WITHDRAW = "WITHDRAW";

        /// <summary>
        /// Builds five pairs in the order Plan, Recevied_Apply, InProgress, Finish, Cancel, leaving
        /// out Waiting and the last six codes; text comes from MsgManager.Localize with key
        /// "Common" plus the code, so Plan looks up "CommonPLAN".
        /// </summary>
        public static List<ItemCombobox> GetResultStatus(GARRERIA.Base.Systems.GARRERIAMain ftsmain)
        {
            return new List<ItemCombobox>()
            {
                new ItemCombobox(Plan,ftsmain.MsgManager.Localize("Common" + Plan)),
                 new ItemCombobox(Recevied_Apply,ftsmain.MsgManager.Localize("Common" + Recevied_Apply)),
                new ItemCombobox(InProgress,ftsmain.MsgManager.Localize("Common" + InProgress)),
                 new ItemCombobox(Finish,ftsmain.MsgManager.Localize("Common" + Finish)),
                new ItemCombobox(Cancel,ftsmain.MsgManager.Localize("Common" + Cancel))
            };
        }

        public static DataTable GetTrainingStatus(GARRERIA.Base.Systems.GARRERIAMain ftsmain)
        {
            // The column names Value and Text are the names callers bind to, so renaming them
            // changes every consumer.
            DataTable dtbl = new DataTable("TrainingStatus");
            DataColumn dtcValue = dtbl.Columns.Add("Value", typeof(string));
            DataColumn dtcText = dtbl.Columns.Add("Text", typeof(string));

            // Keying on Value makes Rows.Add throw a ConstraintException if the same code is added
            // twice, so two fields holding one string would fail here.
            dtbl.PrimaryKey = new DataColumn[] { dtbl.Columns["Value"] };

            // Text keys are "Training_Status" plus the code, such as "Training_StatusPLAN"; this
            // row passes "Common" as the second argument where the later rows pass the code
            // itself.
            dtbl.Rows.Add(new object[] { Plan, ftsmain.ResourceManager.GetLocalizedText("Training_Status" + Plan, "Common") });
            dtbl.Rows.Add(new object[] { Recevied_Apply, ftsmain.ResourceManager.GetLocalizedText("Training_Status" + Recevied_Apply, "RECEVIED_APPLY") });
            dtbl.Rows.Add(new object[] { InProgress, ftsmain.ResourceManager.GetLocalizedText("Training_Status" + InProgress, "IN_PROGRESS") });
            dtbl.Rows.Add(new object[] { Waiting, ftsmain.ResourceManager.GetLocalizedText("Training_Status" + Waiting, "WAITING") });
            dtbl.Rows.Add(new object[] { Cancel, ftsmain.ResourceManager.GetLocalizedText("Training_Status" + Cancel, "CANCEL") });
            dtbl.Rows.Add(new object[] { Finish, ftsmain.ResourceManager.GetLocalizedText("Training_Status" + Finish, "FINISH") });


            // All twelve declared codes end up in this table, so it is the only list here that
            // covers the approval-flow codes as well as the training phases.
            dtbl.Rows.Add(new object[] { CHECK, ftsmain.ResourceManager.GetLocalizedText("Training_Status" + CHECK, "CHECK") });
            dtbl.Rows.Add(new object[] { CHECKED, ftsmain.ResourceManager.GetLocalizedText("Training_Status" + CHECKED, "CHECKED") });
            dtbl.Rows.Add(new object[] { REJECT, ftsmain.ResourceManager.GetLocalizedText("Training_Status" + REJECT, "REJECT") });

            dtbl.Rows.Add(new object[] { DRAFT, ftsmain.ResourceManager.GetLocalizedText("Training_Status" + DRAFT, "DRAFT") });
            dtbl.Rows.Add(new object[] { APPROVED, ftsmain.ResourceManager.GetLocalizedText("Training_Status" + APPROVED, "APPROVED") });
            dtbl.Rows.Add(new object[] { WITHDRAW, ftsmain.ResourceManager.GetLocalizedText("Training_Status" + WITHDRAW, "WITHDRAW") });

            return dtbl;

        }
        /// <summary>
        /// Returns a table of the same Value/Text shape, holding just four codes with InProgress
        /// first and keys prefixed "Emp_Training_Status", such as "Emp_Training_StatusCANCEL".
        /// </summary>
        public static DataTable GetEmpTrainingStatus(GARRERIA.Base.Systems.GARRERIAMain ftsmain)
        {
            DataTable dtbl = new DataTable("EmpTrainingStatus");
            DataColumn dtcValue = dtbl.Columns.Add("Value", typeof(string));
            DataColumn dtcText = dtbl.Columns.Add("Text", typeof(string));

            // The same primary key rule as in GetTrainingStatus applies, so each code can appear
            // only once.
            dtbl.PrimaryKey = new DataColumn[] { dtbl.Columns["Value"] };

            dtbl.Rows.Add(new object[] { InProgress, ftsmain.ResourceManager.GetLocalizedText("Emp_Training_Status" + InProgress, "IN_PROGRESS") });
            dtbl.Rows.Add(new object[] { Recevied_Apply, ftsmain.ResourceManager.GetLocalizedText("Emp_Training_Status" + Recevied_Apply, "RECEVIED_APPLY") });
            dtbl.Rows.Add(new object[] { Cancel, ftsmain.ResourceManager.GetLocalizedText("Emp_Training_Status" + Cancel, "CANCEL") });
            dtbl.Rows.Add(new object[] { Finish, ftsmain.ResourceManager.GetLocalizedText("Emp_Training_Status" + Finish, "FINISH") });

            return dtbl;
        }
    }
    /// <summary>
    /// loại nguồn gốc tạo ra transaction training
    /// </summary>
    public class Training_Source_Type
    {
        /// <summary>
        /// Like Status_Training, this class keeps only static members.
        /// </summary>
        public Training_Source_Type()
        {
        }
        /// <summary>
        /// These are the stored source codes; the "Training" and "Hr" strings are what list values
        /// compare against.
        /// </summary>
        public static string Moudle_Training = "Training";
        public static string Moudle_Hr = "Hr";

    
        /// <summary>
        /// Uses each code as its own resource key, with "Training" and "HR" as the second argument,
        /// so the Hr entry passes "HR" in upper case while its value stays "Hr".
        /// </summary>
        public static List<ItemCombobox> GetTraining_Source_Type_List(GARRERIA.Base.Systems.GARRERIAMain ftsmain)
        {
            return new List<ItemCombobox>()
            {
                new ItemCombobox(Moudle_Training,ftsmain.ResourceManager.GetLocalizedText(Moudle_Training,"Training")),
                 new ItemCombobox(Moudle_Hr,ftsmain.ResourceManager.GetLocalizedText(Moudle_Hr,"HR")),
                 
            };
        }
    }
}
