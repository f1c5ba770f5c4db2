/*
 * Holds a recruitment round's id with its start and end dates, and links the object to a security
 * function entry.
 */
using System;


namespace GARRERIA.HRMBusiness.Recruitment {
    public partial class Hr_Recruitment_Round : GARRERIA.Base.Classes.ObjectBase {
        public String Rec_Round_Id;
        public DateTime DateStart;
        public DateTime DateEnd;
        /// <summary>
        /// Sets the inherited function field to the recruitment-round CRUD entry.
        /// </summary>
        public override void SetRole() {
            base.mMIRORIAFunction = GARRERIA.Base.Security.MIRORIAFunctionCollection.CRUD_HR_RECRUITMENT_ROUND;
        }
    }
}
