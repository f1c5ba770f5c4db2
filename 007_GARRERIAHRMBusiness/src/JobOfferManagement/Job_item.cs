/*
 * Groups the values for one job item into plain properties: seven boolean flags, employee ids and
 * names for check and finish, two employee id lists, a finish status id, and six message strings.
 * Each property only reads or writes its private backing field, with no checks and no link between
 * properties. Keeping related values consistent, such as an id and its name, is left to whoever
 * sets them. Flags start as false and strings as null until assigned.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Tools;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;
using System.Runtime.Remoting.Lifetime;

namespace GARRERIA.HRMBusiness.JobOfferManagement
{
    public class Job_item
    {
        /// <summary>
        /// Like the other six flags, this defaults to false, so an item built without setting it
        /// reads as false here.
        /// </summary>
        private bool _Is_Zalo;
        public bool Is_Zalo
        {
            get
            {
                return this._Is_Zalo;
            }
            set
            {
                this._Is_Zalo = value;
            }
        }
        private bool _Is_special;
        public bool Is_special
        {
            get
            {
                return this._Is_special;
            }
            set
            {
                this._Is_special = value;
            }
        }
        private bool _Is_Send_Email;
        public bool Is_Send_Email
        {
            get
            {
                return this._Is_Send_Email;
            }
            set
            {
                this._Is_Send_Email = value;
            }
        }
        private bool _Is_Send_FCM;
        public bool Is_Send_FCM
        {
            get
            {
                return this._Is_Send_FCM;
            }
            set
            {
                this._Is_Send_FCM = value;
            }
        }

        private bool _Is_Wecom;
        public bool Is_Wecom
        {
            get
            {
                return this._Is_Wecom;
            }
            set
            {
                this._Is_Wecom = value;
            }
        }
        private bool _Is_Line_Manage;
        public bool Is_Line_Manage
        {
            get
            {
                return this._Is_Line_Manage;
            }
            set
            {
                this._Is_Line_Manage = value;
            }
        }
        /// <summary>
        /// Stored independently of the check employee fields below; setting this flag does not fill
        /// or clear them, and they can be set while it stays false.
        /// </summary>
        private bool _Is_Check_Approval;
        public bool Is_Check_Approval
        {
            get
            {
                return this._Is_Check_Approval;
            }
            set
            {
                this._Is_Check_Approval = value;
            }
        }
        /// <summary>
        /// Nothing ties this id to Employee_Name_Check; the class does not look up or verify that
        /// the name matches the id, so both must be set together by the caller.
        /// </summary>
        private string _Employee_Id_Check;
        public string Employee_Id_Check
        {
            get
            {
                return this._Employee_Id_Check;
            }
            set
            {
                this._Employee_Id_Check = value;
            }
        }
        private string _Employee_Name_Check;
        public string Employee_Name_Check
        {
            get
            {
                return this._Employee_Name_Check;
            }
            set
            {
                this._Employee_Name_Check = value;
            }
        }
        /// <summary>
        /// As with the check pair, the finish id and name are separate values that are never
        /// compared or derived from each other here.
        /// </summary>
        private string _Employee_Id_Finish;
        public string Employee_Id_Finish
        {
            get
            {
                return this._Employee_Id_Finish;
            }
            set
            {
                this._Employee_Id_Finish = value;
            }
        }
        private string _Employee_Name_Finish;
        public string Employee_Name_Finish
        {
            get
            {
                return this._Employee_Name_Finish;
            }
            set
            {
                this._Employee_Name_Finish = value;
            }
        }
        /// <summary>
        /// Holds a list as one string rather than a collection; the class never splits, trims or
        /// deduplicates it, so its separator and format are whatever the setter supplies, and an
        /// empty string and null stay distinct.
        /// </summary>
        private string _List_Employee_Id_Check;
        public string List_Employee_Id_Check
        {
            get
            {
                return this._List_Employee_Id_Check;
            }
            set
            {
                this._List_Employee_Id_Check = value;
            }
        }
        private string _List_Employee_Id_Approved;
        public string List_Employee_Id_Approved
        {
            get
            {
                return this._List_Employee_Id_Approved;
            }
            set
            {
                this._List_Employee_Id_Approved = value;
            }
        }
        /// <summary>
        /// Typed as string, not a number, so any text is accepted without parsing or range checks.
        /// </summary>
        private string _Job_Tran_Status_Id_Finish;
        public string Job_Tran_Status_Id_Finish
        {
            get
            {
                return this._Job_Tran_Status_Id_Finish;
            }
            set
            {
                this._Job_Tran_Status_Id_Finish = value;
            }
        }
        /// <summary>
        /// The six message strings are independent slots; setting one does not affect the others,
        /// and an unset slot stays null, so readers should allow for null as well as empty text.
        /// </summary>
        private string _Msg_List_Check;
        public string Msg_List_Check
        {
            get
            {
                return this._Msg_List_Check;
            }
            set
            {
                this._Msg_List_Check = value;
            }
        }
        private string _Msg_List_Checked;
        public string Msg_List_Checked
        {
            get
            {
                return this._Msg_List_Checked;
            }
            set
            {
                this._Msg_List_Checked = value;
            }
        }
        private string _Msg_List_Approved;
        public string Msg_List_Approved
        {
            get
            {
                return this._Msg_List_Approved;
            }
            set
            {
                this._Msg_List_Approved = value;
            }
        }
        private string _Msg_List_Withdraw;
        public string Msg_List_Withdraw
        {
            get
            {
                return this._Msg_List_Withdraw;
            }
            set
            {
                this._Msg_List_Withdraw = value;
            }
        }
        private string _Msg_List_Cancel;
        public string Msg_List_Cancel
        {
            get
            {
                return this._Msg_List_Cancel;
            }
            set
            {
                this._Msg_List_Cancel = value;
            }
        }
        private string _Msg_List_Reject;
        public string Msg_List_Reject
        {
            get
            {
                return this._Msg_List_Reject;
            }
            set
            {
                this._Msg_List_Reject = value;
            }
        }
    }
}
