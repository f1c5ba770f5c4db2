namespace GARRERIA.HRMBusiness.Hrm_Job
{
    /// <summary>
    /// Class lưu trữ ds nhắc nhở công việc
    /// </summary>
    public class Remind_Json
    {
        #region Construct
        /// <summary>
        /// Khởi tạo
        /// </summary>
        public Remind_Json()
        {
        }
        #endregion

        #region Method
        /// <summary>
        /// Giá trị Count
        /// </summary>
        private int fCount;

        /// <summary>
        /// Giá trị collection Table
        /// </summary>
        private Remind_Rows[] fTable;

        /// <summary>
        /// Giá trị property Count
        /// </summary>
        public int Count
        {
            get
            {
                // Count is a separate stored value, not computed from Table, so it can differ from
                // Table.Length unless the producer keeps them equal.
                return fCount;
            }
            set
            {
                fCount = value;
            }
        }

        /// <summary>
        /// Giá trị property Table
        /// </summary>
        public Remind_Rows[] Table
        {
            get
            {
                // Null when no rows were sent; Count may still be nonzero.
                return fTable;
            }
            set
            {
                // Stores the given array reference without copying it.
                fTable = value;
            }
        }
        #endregion
    }

    /// <summary>
    /// Class lưu trữ thuộc tính của ds nhắc nhở công việc
    /// </summary>
    public class Remind_Rows
    {
        #region Construct
        /// <summary>
        /// Khởi tạo
        /// </summary>
        public Remind_Rows()
        {
        }
        #endregion

        #region Method
        /// <summary>
        /// Giá trị REMIND_NUM
        /// </summary>
        private int fREMIND_NUM;

        /// <summary>
        /// Giá trị REMIND_DATE
        /// </summary>
        private string fREMIND_DATE;

        /// <summary>
        /// Giá trị REMIND_NOTE
        /// </summary>
        private string fREMIND_NOTE;

        /// <summary>
        /// Giá trị REMINDER_ID
        /// </summary>
        private string fREMINDER_ID;

        /// <summary>
        /// Giá trị REMINDER_NAME
        /// </summary>
        private string fREMINDER_NAME;

        /// <summary>
        /// Giá trị RECEIVER_ID
        /// </summary>
        private string fRECEIVER_ID;

        /// <summary>
        /// Giá trị RECEIVER_NAME
        /// </summary>
        private string fRECEIVER_NAME;

        /// <summary>
        /// Giá trị property REMIND_NUM
        /// </summary>
        public int REMIND_NUM
        {
            // Defaults to 0 when the JSON omits it, because it is a value type.
            get { return fREMIND_NUM; }
            set { fREMIND_NUM = value; }
        }

        /// <summary>
        /// Giá trị property REMIND_DATE
        /// </summary>
        public string REMIND_DATE
        {
            // Date stays a string in the sender's format; sorting it compares text, not dates.
            get { return fREMIND_DATE; }
            set { fREMIND_DATE = value; }
        }

        /// <summary>
        /// Giá trị property REMIND_NOTE
        /// </summary>
        public string REMIND_NOTE
        {
            // Note text may be null or empty.
            get { return fREMIND_NOTE; }
            set { fREMIND_NOTE = value; }
        }

        /// <summary>
        /// Giá trị property REMINDER_ID
        /// </summary>
        public string REMINDER_ID
        {
            // REMINDER_ID and REMINDER_NAME are independent strings; nothing keeps them
            // consistent.
            get { return fREMINDER_ID; }
            set { fREMINDER_ID = value; }
        }

        /// <summary>
        /// Giá trị property REMINDER_NAME
        /// </summary>
        public string REMINDER_NAME
        {
            get { return fREMINDER_NAME; }
            set { fREMINDER_NAME = value; }
        }

        /// <summary>
        /// Giá trị property RECEIVER_ID
        /// </summary>
        public string RECEIVER_ID
        {
            // RECEIVER_ID and RECEIVER_NAME are likewise stored separately and may be null.
            get { return fRECEIVER_ID; }
            set { fRECEIVER_ID = value; }
        }

        /// <summary>
        /// Giá trị property RECEIVER_NAME
        /// </summary>
        public string RECEIVER_NAME
        {
            get { return fRECEIVER_NAME; }
            set { fRECEIVER_NAME = value; }
        }
        #endregion
    }
}
