/*
 * Holds a reporting period for a data object bound to one table. SetDataPeriod copies the period's
 * start and end days and the period itself, then calls LoadData. Execute is empty here and can be
 * overridden.
 */
using GARRERIA.Base.Systems;
using System;

namespace GARRERIA.Base.Classes
{
    [Serializable]
    public class CAExpenseBase : ObjectBase
    {
        private DateTime mDaystart;
        private DateTime mDayend;
        private ReportPeriod mDataPeriod;
        public CAExpenseBase(GARRERIAMain ftsmain, string tablename)
            : base(ftsmain, tablename)
        {
        }
        public virtual void Execute()
        { }
        public DateTime DayStart { get { return mDaystart; } }
        public DateTime DayEnd { get { return mDayend; } }

        public void SetDataPeriod(ReportPeriod period)
        {
            this.mDaystart = period.DayStart;
            mDayend = period.DayEnd;
            mDataPeriod = period;
            // Called only after all three fields are set, so the load sees the new period.
            LoadData();
        }
        public ReportPeriod DataPeriod { get { return mDataPeriod; } }
    }
}
