/*
 * Holds one date with start and end times kept as text, with no logic between them.
 */
using System;


namespace GARRERIA.HRMBusiness
{
    public class LineTimeSheet
    {
        #region Construct
        public LineTimeSheet()
        {
        }
        #endregion Construct

        #region Field
        /// <summary>
        /// date_V reads as DateTime.MinValue and the time fields read as null until set.
        /// </summary>
        DateTime date_V;
        string startTime_V;
        string endTime_V;
        #endregion Field

        #region Properties
        public DateTime date
        {
            get { return date_V; }
            set { date_V = value; }
        }
        /// <summary>
        /// The text is stored unparsed, so nothing here checks that startTime comes before endTime.
        /// </summary>
        public string startTime
        {
            get { return startTime_V; }
            set { startTime_V = value; }
        }
        public string endTime
        {
            get { return endTime_V; }
            set { endTime_V = value; }
        }
        #endregion Properties
    }

}
