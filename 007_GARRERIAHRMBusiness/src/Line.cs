/*
 * Holds one entry line: an account, a credit amount, a debit amount and a remark, each in a
 * settable property.
 */
namespace GARRERIA.HRMBusiness
{
    public class line
    {
        #region Construct
        public line()
        {
        }
        #endregion

        #region Field
        /// <summary>
        /// account_V and remark_V read as null until set.
        /// </summary>
        string account_V;
        /// <summary>
        /// credit_V and debit_V start at 0. Nothing links them, so a line can carry both amounts at
        /// once.
        /// </summary>
        decimal credit_V;
        decimal debit_V;
        string remark_V;
        #endregion

        #region Properties
        public string account
        {
            get { return account_V; }
            set { account_V = value; }
        }
        public decimal credit
        {
            get { return credit_V; }
            set { credit_V = value; }
        }
        public decimal debit
        {
            get { return debit_V; }
            set { debit_V = value; }
        }
        public string remark
        {
            get { return remark_V; }
            set { remark_V = value; }
        }
        #endregion
    }

}
