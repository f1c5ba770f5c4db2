/*
 * Holds the filter values for a salary record object built on ObjectBase, whose resource name is
 * looked up as Pr_Employee_Salary_Sp. Two constructors take their inputs, store them, and then
 * call LoadFields and LoadData. One takes a work date, shift, item, organization and step flag;
 * the other takes an employee and a day range. The remaining constructors load with fewer inputs.
 * The properties expose the stored values for reading and changing.
 */
using System;
using System.Data;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace GARRERIA.HRMBusiness.PR_ITEM
{
    public partial class Pr_Employee_Salary_Sp : ObjectBase
    {
        public Int16 mDecimal_Qty_Place;
        private bool _Is_lock;
        private bool _Is_Step = false;
        private decimal _Unit_Price = 0;
        /// <summary>
        /// The date fields default to the day the object is created, and the string fields default
        /// to empty rather than null.
        /// </summary>
        private DateTime _Date_Work = DateTime.Today;
        private string _Item_ID = string.Empty;
        private string _Shift_ID = string.Empty;
        private string _Pr_Organization_ID = string.Empty;
        private string _Employee_Id = string.Empty;
        private DateTime _Day_Start = DateTime.Today;
        private DateTime _Day_End = DateTime.Today;

        public Pr_Employee_Salary_Sp(GARRERIAMain ftsmain, System.DateTime date_work, string shift_id, string itemid, string pr_organization_id,bool isstep)
            : base(ftsmain, global::Resources.PR.Get("Pr_Employee_Salary_Sp"))
        {
            // These assignments come before LoadFields and LoadData, so both calls run with the
            // caller's values instead of the defaults.
            _Date_Work = date_work;
            _Shift_ID = shift_id;
            _Item_ID = itemid;
            _Is_Step = isstep;
            _Pr_Organization_ID = pr_organization_id;

            LoadFields();
            LoadData();
        }

        public Pr_Employee_Salary_Sp(GARRERIAMain ftsmain, System.DateTime day_start, System.DateTime day_end, string employee_id)
            : base(ftsmain, global::Resources.PR.Get("Pr_Employee_Salary_Sp"))
        {
            // Only the employee and the range are set here, so the work-date, shift, item,
            // organization and step fields keep their defaults.
            _Employee_Id = employee_id;
            _Day_Start = day_start;
            _Day_End = day_end;

            LoadFields();
            LoadData();
        }

        #region Construction
        public Pr_Employee_Salary_Sp(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, global::Resources.PR.Get("Pr_Employee_Salary_Sp"))
        {
            // When isempty is true, only LoadFields runs. Otherwise LoadData runs first and
            // LoadFields second, the reverse of the order in the other constructors.
            if (isempty == false)
            {
                LoadData();
            }
            LoadFields();
        }

        public Pr_Employee_Salary_Sp(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, global::Resources.PR.Get("Pr_Employee_Salary_Sp"))
        {
            // Only LoadFields is called here, and no data load follows it.
            LoadFields();
        }

        #endregion Construction

        /// <summary>
        /// These setters only store the value. Changing one after construction does not call
        /// LoadData again.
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
        public string Employee_Id
        {
            get { return this._Employee_Id; }
            set { this._Employee_Id = value; }
        }
        public DateTime Date_Work
        {
            get { return this._Date_Work; }
            set { this._Date_Work = value; }
        }

        public string Shift_ID
        {
            get { return this._Shift_ID; }
            set { this._Shift_ID = value; }
        }
        public string Item_ID
        {
            get { return this._Item_ID; }
            set { this._Item_ID = value; }
        }

        public string Pr_Organization_ID
        {
            get { return this._Pr_Organization_ID; }
            set { this._Pr_Organization_ID = value; }
        }

        /// <summary>
        /// Is_lock has no initializer, so it reads false until it is set.
        /// </summary>
        public bool Is_lock
        {
            get { return this._Is_lock; }
            set { this._Is_lock = value; }
        }

        public bool Is_Step
        {
            get {return this._Is_Step;}
            set { this._Is_Step = value; }
        }

        public decimal Unit_Price
        {
            get { return this._Unit_Price; }
            set { this._Unit_Price = value; }
        }

    }
}
