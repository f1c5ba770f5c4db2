namespace GARRERIA.HRMBusiness.Hrm_Job
{
    /// <summary>
    /// Class lưu trữ ds chuyển tiếp công việc
    /// </summary>
    public class Forward_Json
    {
        #region Construct
        /// <summary>
        /// Khởi tạo
        /// </summary>
        public Forward_Json()
        {
        }
        #endregion

        #region Method
        /// <summary>
        /// Giá trị collection Table
        /// </summary>
        private Forward_Rows[] fTable;

        /// <summary>
        /// Giá trị property Table
        /// </summary>
        public Forward_Rows[] Table
        {
            get
            {
                // Null when the JSON carries no Table; callers must check before iterating.
                return fTable;
            }
            set
            {
                // Stores the caller's array reference as is, so later changes to that array show
                // through this property.
                fTable = value;
            }
        }
        #endregion
    }

    /// <summary>
    /// Class lưu trữ thuộc tính của ds chuyển tiếp công việc
    /// </summary>
    public class Forward_Rows
    {
        #region Construct
        /// <summary>
        /// Khởi tạo
        /// </summary>
        public Forward_Rows()
        {
        }
        #endregion

        #region Method
        /// <summary>
        /// Giá trị FORWARD_DATE
        /// </summary>
        private string fFORWARD_DATE;

        /// <summary>
        /// Giá trị FORWARD_ID
        /// </summary>
        private string fFORWARD_ID;

        /// <summary>
        /// Giá trị FORWARD_NAME
        /// </summary>
        private string fFORWARD_NAME;

        /// <summary>
        /// Giá trị ASSIGN_ID
        /// </summary>
        private string fASSIGN_ID;

        /// <summary>
        /// Giá trị ASSIGN_NAME
        /// </summary>
        private string fASSIGN_NAME;

        /// <summary>
        /// Giá trị NOTE
        /// </summary>
        private string fNOTE;

        /// <summary>
        /// Giá trị property FORWARD_DATE
        /// </summary>
        public string FORWARD_DATE
        {
            // Date kept as text in whatever format the JSON gave; nothing here parses or checks
            // it.
            get { return fFORWARD_DATE; }
            set { fFORWARD_DATE = value; }
        }

        /// <summary>
        /// Giá trị property FORWARD_ID
        /// </summary>
        public string FORWARD_ID
        {
            // FORWARD_ID and FORWARD_NAME travel separately, so a name is not refreshed when the
            // ID changes.
            get { return fFORWARD_ID; }
            set { fFORWARD_ID = value; }
        }

        /// <summary>
        /// Giá trị property FORWARD_NAME
        /// </summary>
        public string FORWARD_NAME
        {
            get { return fFORWARD_NAME; }
            set { fFORWARD_NAME = value; }
        }

        /// <summary>
        /// Giá trị property ASSIGN_ID
        /// </summary>
        public string ASSIGN_ID
        {
            // ASSIGN_ID and ASSIGN_NAME are a pair held as plain strings with no link between
            // them.
            get { return fASSIGN_ID; }
            set { fASSIGN_ID = value; }
        }

        /// <summary>
        /// Giá trị property ASSIGN_NAME
        /// </summary>
        public string ASSIGN_NAME
        {
            get { return fASSIGN_NAME; }
            set { fASSIGN_NAME = value; }
        }

        /// <summary>
        /// Giá trị property NOTE
        /// </summary>
        public string NOTE
        {
            // Free text; may be null or empty.
            get { return fNOTE; }
            set { fNOTE = value; }
        }
        #endregion
    }
}
