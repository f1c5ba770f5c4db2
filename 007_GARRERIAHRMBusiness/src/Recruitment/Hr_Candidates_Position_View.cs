/*
 * Defines a view-bound business object. Both constructors hand the class's view name to the
 * ObjectBase constructor, call LoadData only for a non-empty instance, and then call LoadFields.
 * The remaining members are plain state, held as properties and public fields.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System;
using GARRERIA.Global;
using System.Data.Common;
namespace GARRERIA.HRMBusiness.Recruitment
{
    public partial class Hr_Candidates_Position_View : ObjectBase
    {
        #region Constructors
        private string _Candidates_ID = string.Empty;

        public Hr_Candidates_Position_View(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, Hr_Candidates_Position_View.ViewName)
        {
            // LoadData runs before LoadFields, and only when isempty is false; an empty instance
            // skips it but LoadFields still runs.
            if (isempty == false)
                LoadData();
            LoadFields();
        }

        /// <summary>
        /// Follows the same steps as the two-argument constructor, but also forwards noDanhMuc to
        /// the base constructor, which decides its effect.
        /// </summary>
        public Hr_Candidates_Position_View(GARRERIAMain ftsmain, bool isempty, bool noDanhMuc)
            : base(ftsmain, Hr_Candidates_Position_View.ViewName, noDanhMuc)
        {
            if (isempty == false)
                LoadData();
            LoadFields();
        }
        #endregion

        #region Fields
        private string _FORM_LEVEL = string.Empty;
        public string FORM_LEVEL { get { return _FORM_LEVEL; } set { _FORM_LEVEL = value; } }

        public string Candidates_ID
        {
            get { return _Candidates_ID; }
            set { _Candidates_ID = value; }
        }

        public string Organiztion_ID
        {
            get { return _Organiztion_ID; }
            set { _Organiztion_ID = value; }
        }


        private string _Organiztion_ID = string.Empty;
        private string _Extra_Value = string.Empty;

        public bool is_review = false;
        public string Employee_Id_View = string.Empty;
        public string Rec_Job_Id = string.Empty;
        public string Status_Id = string.Empty;
        public string Position_Status = string.Empty;
        /// <summary>
        /// Both dates default to DateTime.MinValue rather than being nullable, so callers must
        /// compare against MinValue to tell that no date was assigned.
        /// </summary>
        public DateTime Day_Start = DateTime.MinValue;
        public DateTime Day_End = DateTime.MinValue;
        public string Candidates_List = string.Empty;
        public string Pr_Key = string.Empty;
        #endregion
    }
}
