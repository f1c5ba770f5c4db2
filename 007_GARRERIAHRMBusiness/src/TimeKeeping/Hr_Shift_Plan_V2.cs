/*
 * Holds a shift plan for a day range. The constructor first resolves four localized import-status
 * labels through the main object's resource manager. It then stores the start and end days and
 * calls LoadData followed by LoadFields. The properties are plain get/set wrappers over the
 * backing fields.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.HRMBusiness.HR;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Data;
using System.Data.Common;
using System.Text;

namespace GARRERIA.HRMBusiness.TimeKeeping
{
    public partial class Hr_Shift_Plan_V2 : ObjectBase
    {
        #region Fields
        private DateTime _Day_Start;
        private DateTime _Day_End;
        private DateTime _Day_Work;
        private String _Status;
        private DateTime _Created_date;
        private String _Created_by;
        private String _SHIFT_ID;
        private Boolean _Is_Lock;
        /// <summary>
        /// These four labels are set once per instance in the constructor from the
        /// Hr_List_Status_Import keys (add new, no change, not found, modify), so they hold the
        /// localized text rather than the key.
        /// </summary>
        private String _Status_Add_New;
        private String _Status_No_Change;
        private String _Status_Not_Found;
        private String _Status_Modify;
        private DateTime _Modified_date;
        public Boolean show_reason;
        public DataTable Table_hr_time_work_v2;
        #endregion

        #region Contructor
        public Hr_Shift_Plan_V2(GARRERIAMain ftsmain, DateTime day_start, DateTime day_end) : base(ftsmain, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(1951015))
        {
            this._Status_Add_New = this.GARRERIAMain.ResourceManager.GetLocalizedText(Hr_List_Status_Import.ADD_NEW, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(2326776));
            this._Status_No_Change = this.GARRERIAMain.ResourceManager.GetLocalizedText(Hr_List_Status_Import.NO_CHANGE, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(2326799));
            this._Status_Not_Found = this.GARRERIAMain.ResourceManager.GetLocalizedText(Hr_List_Status_Import.NOT_FOUND, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(2326828));
            this._Status_Modify = this.GARRERIAMain.ResourceManager.GetLocalizedText(Hr_List_Status_Import.MODIFI, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(2326863));
            // The range is stored before LoadData and LoadFields run, so both calls see the
            // caller's dates. Moving these assignments below them would leave both fields at
            // default(DateTime) during loading.
            this._Day_Start = day_start;
            this._Day_End = day_end;
            LoadData();
            LoadFields();
        }
        #endregion Contructor

        #region Properties
        public String SHIFT_ID
        {
            get { return this._SHIFT_ID; }
            set { this._SHIFT_ID = value; }
        }
        /// <summary>
        /// The setters only assign the field and do no checks: Day_Start may end up later than
        /// Day_End. Changing either one after construction does not rerun LoadData.
        /// </summary>
        public DateTime Day_Start
        {
            get { return this._Day_Start; }
            set { this._Day_Start = value; }
        }
        public DateTime Day_End
        {
            get { return this._Day_End; }
            set { this._Day_End = value; }
        }
        public DateTime Day_Work
        {
            get { return this._Day_Work; }
            set { this._Day_Work = value; }
        }
        public Boolean Is_lock
        {
            get { return this._Is_Lock; }
            set { this._Is_Lock = value; }
        }
        #endregion
    }
}
