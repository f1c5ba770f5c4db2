/*
 * Builds a manager for meeting schedules that ties a master schedule table and its participants
 * table to one shared DataSet, loads the lookup tables they need, and sets which fields act as
 * transaction id, number and date. When the base save step runs, UpdateOtherData first copies both
 * tables and then hands the copies to Send_Mail. Send_Mail builds an HTML-friendly notice from the
 * first master row and every participant row, and sends it to the master email plus each
 * participant email. Mail failures are turned into a false result rather than an exception.
 */
using System;
using System.Data;
using System.Data.SqlTypes;

using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.Global;
using GARRERIA.Tools;
using GARRERIA.ShareBusiness.HR;

namespace GARRERIA.HRMBusiness.OfficeManagement
{
    //============================================================================================================================
    public class Ofm_Meeting_Schedule_Manager : ManagerBase
    //============================================================================================================================
    {

        #region ****************  Define  *******************

        private string mType = "";
        public Ofm_Meeting_Schedule mOfm_Meeting_Schedule = null;
        public Ofm_Meeting_Schedule_Participants mOfm_Meeting_Schedule_Participants = null;

        #endregion

        #region ****************  Constructor  ****************

        //------------------------------------------------------------------------------------------------------------------------
        public Ofm_Meeting_Schedule_Manager(GARRERIAMain ftsmain, string tranid, string type)
            : base(ftsmain, tranid)
        //------------------------------------------------------------------------------------------------------------------------
        {
            mType = type;

            // Organization filtering is on only when the setting equals exactly 1; any other value
            // turns it off.
            this.IsOrganizationFilter = DataIni.OrganizationFilter == 1;

            //------------------------------------------
            // Xử lý lớp master và details
            //------------------------------------------
            mOfm_Meeting_Schedule = new Ofm_Meeting_Schedule(this.GARRERIAMain, this.DataSet, tranid);
            // Both data objects share this manager's DataSet, so the master and participant tables
            // and the lookup tables loaded by LoadDm live side by side.
            mOfm_Meeting_Schedule_Participants = new Ofm_Meeting_Schedule_Participants(this.GARRERIAMain, this.DataSet);

            //------------------------------------
            // Đưa lớp dữ liệu vào Manager
            //------------------------------------
            ObjectList.Add(mOfm_Meeting_Schedule);
            ObjectList.Add(mOfm_Meeting_Schedule_Participants);
            
            //---------------------------------------------
            //Danh mục phụ thuộc
            //---------------------------------------------
            LoadDm();
            // These three names tell the base manager which master fields hold the transaction id,
            // the document code and the document date; they are set after the data objects exist
            // because they refer to the master's field names.
            this.TranIdField = Ofm_Meeting_Schedule.IDFieldName;
            this.TranNoField = Ofm_Meeting_Schedule.CODEFieldName;
            this.TranDateField = Ofm_Meeting_Schedule.DATEFieldName;
            
            //------------------------------------
            // Giá trị mặc định
            //------------------------------------
            RegisterDefaultValues();
        }

        #endregion

        #region ****************  InsertDefaultConfigs  ****************
        //------------------------------------------------------------------------------------------------------------------------ 
        protected override void InsertDefaultConfigs()
        //------------------------------------------------------------------------------------------------------------------------ 
        {
            // Each call registers a key with a default text of "false" and a value taken from the
            // matching DataIni setting.
            InsertConfigValue("Allow_change_date_hour", "false", DataIni.OFM_AllowChangeDateHour);
            InsertConfigValue("Send_email_to_person_responsible", "false", DataIni.OFM_SendMailToPersonResponsible);
            InsertConfigValue("Send_message_sms", "false", DataIni.OFM_SendMessageSMS);
            
        }
        
        #endregion

        #region ****************  LoadDm  *******************

        //------------------------------------------------------------------------------------------
        public override void LoadDm()
        //------------------------------------------------------------------------------------------
        {
            // Each lookup table is loaded only if the DataSet does not already hold a table of
            // that name, so calling LoadDm again neither reloads nor adds a duplicate table.
            if (this.DataSet.Tables.IndexOf(Sys_Project_Types.TableName) < 0)
            {
                string strSql;

                strSql = "select * from " + Sys_Project_Types.TableName;
                DataTable dtSys_Project_Types = GARRERIAMain.TableManager.LoadTableByCommand(this.DataSet, Sys_Project_Types.TableName, Sys_Project_Types.IDFieldName, "", strSql);
            }

            if (this.DataSet.Tables.IndexOf(Sys_Meeting_Forms.TableName) < 0)
            {
                // Meeting forms come through the localized loader, keyed on the id column with the
                // name column as the display text.
                DataTable dtSys_Meeting_Forms = GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, Sys_Meeting_Forms.TableName, Sys_Meeting_Forms.ID_, Sys_Meeting_Forms.Name);
            }

        }

        #endregion

        #region ****************  UpdateOtherData   *************
        //------------------------------------------------------------------------------------------
        protected override void UpdateOtherData(System.Data.Common.DbTransaction tran)
        //------------------------------------------------------------------------------------------
        {
            // The copies are taken before the base update runs, so the mail is built from the rows
            // as they stood at that moment, in a DataSet separate from the one being saved.
            DataSet dsSendMail = new DataSet();
            dsSendMail.Tables.Add(mOfm_Meeting_Schedule.DataTable.Copy());
            dsSendMail.Tables.Add(mOfm_Meeting_Schedule_Participants.DataTable.Copy());

            base.UpdateOtherData(tran);

            // The send result is not checked, and Send_Mail catches all exceptions, so a mail
            // failure does not break off the save.
            bool bSuccess = Send_Mail(dsSendMail);
        }
        #endregion

        #region ****************  Send_Mail  ***************
        //------------------------------------------------------------------------------------------
        public bool Send_Mail(DataSet ds)
        //------------------------------------------------------------------------------------------
        {
            // Both lookups depend on the copied tables keeping their names; if either is missing,
            // the resulting null causes an exception, which the catch below turns into false.
            DataTable dtMaster = ds.Tables["Ofm_Meeting_Schedule"];
            DataTable dtParticipants = ds.Tables[DatabaseObjects.Tables.Ofm_Meeting_Schedule_Participants];
            string strEmployee_Store = string.Empty;
            string strCode = string.Empty;
            bool bSuccess = false;
            
            #region Cấu hình email
            try
            {
                string strFromEmail = string.Empty;
                string strPassword = string.Empty;
                string strBody = string.Empty;
                strPassword = "<password>";
                strBody = strBody + "Dear Mr./Ms.";

                // Only slots 0 to 15 are filled; string.Concat treats the unused null slots as
                // empty.
                string[] strarr = new string[25];

                strarr[0] = strBody;
                strarr[1] = "Please be informed that following the meeting schedule of";
                strarr[2] = dtMaster.Rows[0][Ofm_Meeting_Schedule.Time_From_].ToString();
                strarr[3] = "hours"; 
                // The date is parsed from its string form, so it depends on the current culture.
                // Day, month and year come out unpadded, for example 5 and 3 rather than 05 and
                // 03.
                strarr[4] = DateTime.Parse(dtMaster.Rows[0][Ofm_Meeting_Schedule.DATEFieldName].ToString()).Day.ToString(); //[Date]
                strarr[5] = "/";
                strarr[6] = DateTime.Parse(dtMaster.Rows[0][Ofm_Meeting_Schedule.DATEFieldName].ToString()).Month.ToString(); //[Month]
                strarr[7] = "/";
                strarr[8] = DateTime.Parse(dtMaster.Rows[0][Ofm_Meeting_Schedule.DATEFieldName].ToString()).Year.ToString(); //[Year]
                strarr[9] = "from";
                // TimeOfDay prints in hh:mm:ss form, for example 09:30:00, so only the time part
                // of the from and to values appears.
                strarr[10] = DateTime.Parse(dtMaster.Rows[0][Ofm_Meeting_Schedule.Time_From_].ToString()).TimeOfDay.ToString(); //[From]
                strarr[11] = "to";
                strarr[12] = DateTime.Parse(dtMaster.Rows[0][Ofm_Meeting_Schedule.Time_To_].ToString()).TimeOfDay.ToString(); //[To]
                strarr[13] = "in";
                strarr[14] = dtMaster.Rows[0][Ofm_Meeting_Schedule.Room_].ToString(); //[Rooms]
                strarr[15] = "in";
                // The master row must exist here: with an empty master table, Rows[0] throws and
                // the method returns false from the catch.
                strBody = string.Concat(strarr);

                #region Add thông tin người tham gia
                int i = 1;
                // Each participant's name and code are appended to the body in turn, so the body
                // grows with one entry per participant row.
                foreach (DataRow drParticipants in dtParticipants.Rows)
                {
                    i += 1;
                    strEmployee_Store = drParticipants[Ofm_Meeting_Schedule_Participants.Employee_Name_].ToString();
                    strCode = drParticipants[Ofm_Meeting_Schedule_Participants.Employee_Code_].ToString();

                    string[] strarr1 = new string[15];
                    strarr1[0] = strBody;
                    strarr1[1] = i.ToString();
                    strarr1[2] = ".";
                    strarr1[3] = strEmployee_Store;
                    strarr1[4] = ", Code: ";
                    strarr1[5] = strCode;
                    strarr1[6] = ",";
                    strBody = string.Concat(strarr1);
                }
                #endregion

                strBody = strBody + "<br />";
                strBody = strBody + "Best Regards,";

                Sys_SendMail mSys_SendMail = new Sys_SendMail(this.GARRERIAMain, strFromEmail, strPassword, strBody);
                // The recipient list starts with the master email. Each participant email is then
                // appended with " ;" as separator, giving a list like "A ;B ;C" for a master
                // address and two participants.
                mSys_SendMail.list_to = dtMaster.Rows[0][Ofm_Meeting_Schedule.Email_].ToString().Trim();
                // Mail is sent only when there is at least one participant; with none, bSuccess
                // stays false and nothing is sent.
                if(dtParticipants.Rows.Count > 0)
                {
                    foreach (DataRow drParticipants in dtParticipants.Rows)
                    {
                        mSys_SendMail.list_to = mSys_SendMail.list_to + " ;" + drParticipants[Ofm_Meeting_Schedule_Participants.Email_].ToString().Trim();
                    }
                    bSuccess = mSys_SendMail.Send_Mail(true);
                }
                return bSuccess;
            }
            catch (Exception)
            {
                bSuccess = false;
                return bSuccess;
            }
            #endregion
        }

        #endregion

    }
    //============================================================================================================================
}
