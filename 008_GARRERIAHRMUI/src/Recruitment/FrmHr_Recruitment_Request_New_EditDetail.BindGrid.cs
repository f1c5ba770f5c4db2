/*
 * Sets up the editable grid of detail rows on this recruitment request form. It creates the grid
 * over the detail DataTable held in mHr_Recruitment_Request_New_Manager's DataSet, gives each
 * detail field an editor kind (text, number, date, check or multi-column combo), and then binds
 * the data. Every column is found the same way: the field's FieldName is passed to GetFieldInfo on
 * the detail table, so each setting follows the field metadata rather than a column position. Most
 * combo columns take their item lists from other tables in that same DataSet, so those tables must
 * already be loaded when BindGrid runs. The steps run in a fixed order: CreateGrid, then the
 * per-column settings, then BindData.
 */
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTreeList.Nodes;
using GARRERIA.Base.Classes;
using GARRERIA.HRMBusiness.Recruitment;
using GARRERIA.HRMReport.Recruitment_Report;
using GARRERIA.ShareBusiness.HR;
using GARRERIA.HRMReport.Employee_report;
using GARRERIA.Base.Forms;
using GARRERIA.HRMBusiness.Training;

namespace GARRERIA.HRMUI.Recruitment
{
    public partial class FrmHr_Recruitment_Request_New_EditDetail : FrmBase2_Layout
    {
        /// <summary>
        /// Overrides the base form's BindGrid. All the data it reads comes through
        /// mHr_Recruitment_Request_New_Manager, except the gender list, which is loaded through
        /// GARRERIAMain.
        /// </summary>
        public override void BindGrid()
        {
            // The whole DataSet is passed along with the detail DataTable and its TableName. The
            // combo columns below pull their lookup tables from that same DataSet object.
            grid.CreateGrid(mHr_Recruitment_Request_New_Manager.DataSet, mHr_Recruitment_Request_New_Manager.Hr_Recruitment_New_Detail.DataTable, mHr_Recruitment_Request_New_Manager.Hr_Recruitment_New_Detail.TableName);

            // Organization code and name are plain text columns rather than a combo, so they need
            // no lookup table. They pass false for both flags, as every SetTextColumn call in this
            // method does.
            grid.SetTextColumn(mHr_Recruitment_Request_New_Manager.Hr_Recruitment_New_Detail.GetFieldInfo(mHr_Recruitment_Request_New_Manager.Hr_Recruitment_New_Detail.Hr_Organization_Code.FieldName), false, false);
            grid.SetTextColumn(mHr_Recruitment_Request_New_Manager.Hr_Recruitment_New_Detail.GetFieldInfo(mHr_Recruitment_Request_New_Manager.Hr_Recruitment_New_Detail.Hr_Organization_Name.FieldName), false, false);
            // Each DataSet-backed combo takes the detail column's field info, the lookup DataTable
            // fetched by the lookup's TableName, a member of the lookup (here Hr_Job.Name), the
            // detail field's own FieldName, ComboComType.NameOnly and false. DataSet.Tables[name]
            // returns null when no table of that name exists, so a lookup that was never loaded
            // reaches SetComboMultiColumn as null.
            grid.SetComboMultiColumn(mHr_Recruitment_Request_New_Manager.Hr_Recruitment_New_Detail.GetFieldInfo(mHr_Recruitment_Request_New_Manager.Hr_Recruitment_New_Detail.Hr_Job_Code.FieldName)
                                             , mHr_Recruitment_Request_New_Manager.DataSet.Tables[mHr_Recruitment_Request_New_Manager.Hr_Job.TableName],
                                             mHr_Recruitment_Request_New_Manager.Hr_Job.Name, mHr_Recruitment_Request_New_Manager.Hr_Recruitment_New_Detail.Hr_Job_Code.FieldName, GARRERIA.Base.Controls.ComboComType.NameOnly, false);
            // Job title follows the job pattern exactly, with Hr_Job_Title.Name as the lookup
            // member. The fourth argument is still the detail table's Hr_Job_Title_Code field
            // name, not a name taken from Hr_Job_Title.
            grid.SetComboMultiColumn(mHr_Recruitment_Request_New_Manager.Hr_Recruitment_New_Detail.GetFieldInfo(mHr_Recruitment_Request_New_Manager.Hr_Recruitment_New_Detail.Hr_Job_Title_Code.FieldName)
                                             , mHr_Recruitment_Request_New_Manager.DataSet.Tables[mHr_Recruitment_Request_New_Manager.Hr_Job_Title.TableName],
                                             mHr_Recruitment_Request_New_Manager.Hr_Job_Title.Name, mHr_Recruitment_Request_New_Manager.Hr_Recruitment_New_Detail.Hr_Job_Title_Code.FieldName, GARRERIA.Base.Controls.ComboComType.NameOnly, false);
            // Work location uses Work_Location_Name from Hr_Work_Location instead of a member
            // called Name. The lookup member differs from table to table, so it must be matched to
            // its own lookup when another combo is added.
            grid.SetComboMultiColumn(mHr_Recruitment_Request_New_Manager.Hr_Recruitment_New_Detail.GetFieldInfo(mHr_Recruitment_Request_New_Manager.Hr_Recruitment_New_Detail.Hr_Work_Location_Code.FieldName)
                                             , mHr_Recruitment_Request_New_Manager.DataSet.Tables[mHr_Recruitment_Request_New_Manager.Hr_Work_Location.TableName],
                                             mHr_Recruitment_Request_New_Manager.Hr_Work_Location.Work_Location_Name, mHr_Recruitment_Request_New_Manager.Hr_Recruitment_New_Detail.Hr_Work_Location_Code.FieldName, GARRERIA.Base.Controls.ComboComType.NameOnly, false);

            // Training level is another DataSet-backed combo of the same shape; its lookup member
            // is Recruitment_Training_Level_Name.
            grid.SetComboMultiColumn(mHr_Recruitment_Request_New_Manager.Hr_Recruitment_New_Detail.GetFieldInfo(mHr_Recruitment_Request_New_Manager.Hr_Recruitment_New_Detail.Hr_Recruitment_Training_Level_Code.FieldName)
                                             , mHr_Recruitment_Request_New_Manager.DataSet.Tables[mHr_Recruitment_Request_New_Manager.Hr_Recruitment_Training_Level.TableName],
                                             mHr_Recruitment_Request_New_Manager.Hr_Recruitment_Training_Level.Recruitment_Training_Level_Name, mHr_Recruitment_Request_New_Manager.Hr_Recruitment_New_Detail.Hr_Recruitment_Training_Level_Code.FieldName, GARRERIA.Base.Controls.ComboComType.NameOnly, false);

            // Known_Place is free text with no lookup list.
            grid.SetTextColumn(mHr_Recruitment_Request_New_Manager.Hr_Recruitment_New_Detail.GetFieldInfo(mHr_Recruitment_Request_New_Manager.Hr_Recruitment_New_Detail.Known_Place.FieldName), false, false);
            // Apply_Number is a number column. Every SetNumberColumn call in this method passes
            // false as its single flag.
            grid.SetNumberColumn(mHr_Recruitment_Request_New_Manager.Hr_Recruitment_New_Detail.GetFieldInfo(mHr_Recruitment_Request_New_Manager.Hr_Recruitment_New_Detail.Apply_Number.FieldName), false);
            // Officially_Date uses the SetDateColumn overload with one string argument, while
            // every later date column passes two empty strings.
            grid.SetDateColumn(mHr_Recruitment_Request_New_Manager.Hr_Recruitment_New_Detail.GetFieldInfo(mHr_Recruitment_Request_New_Manager.Hr_Recruitment_New_Detail.Officially_Date.FieldName), "");
            // Gender is the only combo here whose list does not come from the manager's DataSet.
            // It comes from Hr_Employee_Sex using GARRERIAMain, so it does not depend on the lookup
            // tables loaded above.
            grid.SetComboMultiColumn(mHr_Recruitment_Request_New_Manager.Hr_Recruitment_New_Detail.GetFieldInfo(mHr_Recruitment_Request_New_Manager.Hr_Recruitment_New_Detail.Sex_Accquired.FieldName), Hr_Employee_Sex.GetEmployeeSexList(GARRERIAMain));
            // Working_Time is bound like the other DataSet-backed combos. Its list comes from the
            // Hr_Working_Time_Type table and is shown through Working_Time_Type_Name, although the
            // detail field's name has no Code suffix.
            grid.SetComboMultiColumn(mHr_Recruitment_Request_New_Manager.Hr_Recruitment_New_Detail.GetFieldInfo(mHr_Recruitment_Request_New_Manager.Hr_Recruitment_New_Detail.Working_Time.FieldName)
                                            , mHr_Recruitment_Request_New_Manager.DataSet.Tables[mHr_Recruitment_Request_New_Manager.Hr_Working_Time_Type.TableName],
                                            mHr_Recruitment_Request_New_Manager.Hr_Working_Time_Type.Working_Time_Type_Name, mHr_Recruitment_Request_New_Manager.Hr_Recruitment_New_Detail.Working_Time.FieldName, GARRERIA.Base.Controls.ComboComType.NameOnly, false);
            // From Place_Working through Personality, each field is a text column with the same
            // two false flags.
            grid.SetTextColumn(mHr_Recruitment_Request_New_Manager.Hr_Recruitment_New_Detail.GetFieldInfo(mHr_Recruitment_Request_New_Manager.Hr_Recruitment_New_Detail.Place_Working.FieldName), false, false);
            grid.SetTextColumn(mHr_Recruitment_Request_New_Manager.Hr_Recruitment_New_Detail.GetFieldInfo(mHr_Recruitment_Request_New_Manager.Hr_Recruitment_New_Detail.Basic_Profile.FieldName), false, false);
            grid.SetTextColumn(mHr_Recruitment_Request_New_Manager.Hr_Recruitment_New_Detail.GetFieldInfo(mHr_Recruitment_Request_New_Manager.Hr_Recruitment_New_Detail.For_Other_Task.FieldName), false, false);
            grid.SetTextColumn(mHr_Recruitment_Request_New_Manager.Hr_Recruitment_New_Detail.GetFieldInfo(mHr_Recruitment_Request_New_Manager.Hr_Recruitment_New_Detail.For_Other_Tool.FieldName), false, false);
            grid.SetTextColumn(mHr_Recruitment_Request_New_Manager.Hr_Recruitment_New_Detail.GetFieldInfo(mHr_Recruitment_Request_New_Manager.Hr_Recruitment_New_Detail.For_Other_Need.FieldName), false, false);
            grid.SetTextColumn(mHr_Recruitment_Request_New_Manager.Hr_Recruitment_New_Detail.GetFieldInfo(mHr_Recruitment_Request_New_Manager.Hr_Recruitment_New_Detail.For_Other_Study.FieldName), false, false);
            grid.SetTextColumn(mHr_Recruitment_Request_New_Manager.Hr_Recruitment_New_Detail.GetFieldInfo(mHr_Recruitment_Request_New_Manager.Hr_Recruitment_New_Detail.Personality.FieldName), false, false);
            // The experience and age ranges are four separate number columns. This method sets no
            // link between a Min column and its Max column; each is configured on its own.
            grid.SetNumberColumn(mHr_Recruitment_Request_New_Manager.Hr_Recruitment_New_Detail.GetFieldInfo(mHr_Recruitment_Request_New_Manager.Hr_Recruitment_New_Detail.Min_Exp_Number.FieldName), false);
            grid.SetNumberColumn(mHr_Recruitment_Request_New_Manager.Hr_Recruitment_New_Detail.GetFieldInfo(mHr_Recruitment_Request_New_Manager.Hr_Recruitment_New_Detail.Max_Exp_Number.FieldName), false);
            grid.SetNumberColumn(mHr_Recruitment_Request_New_Manager.Hr_Recruitment_New_Detail.GetFieldInfo(mHr_Recruitment_Request_New_Manager.Hr_Recruitment_New_Detail.Min_Age.FieldName), false);
            grid.SetNumberColumn(mHr_Recruitment_Request_New_Manager.Hr_Recruitment_New_Detail.GetFieldInfo(mHr_Recruitment_Request_New_Manager.Hr_Recruitment_New_Detail.Max_Age.FieldName), false);
            // The four Level_*_Code fields are set as number columns, not combos, even though
            // their names end in Code, so no lookup table is attached to them here.
            grid.SetNumberColumn(mHr_Recruitment_Request_New_Manager.Hr_Recruitment_New_Detail.GetFieldInfo(mHr_Recruitment_Request_New_Manager.Hr_Recruitment_New_Detail.Level_Communicate_Code.FieldName), false);
            grid.SetNumberColumn(mHr_Recruitment_Request_New_Manager.Hr_Recruitment_New_Detail.GetFieldInfo(mHr_Recruitment_Request_New_Manager.Hr_Recruitment_New_Detail.Level_Apply_Mail_Code.FieldName), false);
            grid.SetNumberColumn(mHr_Recruitment_Request_New_Manager.Hr_Recruitment_New_Detail.GetFieldInfo(mHr_Recruitment_Request_New_Manager.Hr_Recruitment_New_Detail.Level_Apply_Ability_Code.FieldName), false);
            grid.SetNumberColumn(mHr_Recruitment_Request_New_Manager.Hr_Recruitment_New_Detail.GetFieldInfo(mHr_Recruitment_Request_New_Manager.Hr_Recruitment_New_Detail.Level_Apply_Other_Code.FieldName), false);
            // These five check columns are the request check flag followed by four publishing
            // flags.
            grid.SetCheckColumn(mHr_Recruitment_Request_New_Manager.Hr_Recruitment_New_Detail.GetFieldInfo(mHr_Recruitment_Request_New_Manager.Hr_Recruitment_New_Detail.Hr_Recruitment_Request_New_Check.FieldName));
            grid.SetCheckColumn(mHr_Recruitment_Request_New_Manager.Hr_Recruitment_New_Detail.GetFieldInfo(mHr_Recruitment_Request_New_Manager.Hr_Recruitment_New_Detail.Valid_Published_By_Hr.FieldName));
            grid.SetCheckColumn(mHr_Recruitment_Request_New_Manager.Hr_Recruitment_New_Detail.GetFieldInfo(mHr_Recruitment_Request_New_Manager.Hr_Recruitment_New_Detail.Is_Published_On_Cimind.FieldName));
            grid.SetCheckColumn(mHr_Recruitment_Request_New_Manager.Hr_Recruitment_New_Detail.GetFieldInfo(mHr_Recruitment_Request_New_Manager.Hr_Recruitment_New_Detail.Is_Published_HR_Agency.FieldName));
            grid.SetCheckColumn(mHr_Recruitment_Request_New_Manager.Hr_Recruitment_New_Detail.GetFieldInfo(mHr_Recruitment_Request_New_Manager.Hr_Recruitment_New_Detail.Is_Published_Linkedln.FieldName));
            // The first four date columns here match the four publishing flags above, in the same
            // order: by HR, Cimind, HR agency and Linkedln. Publishing_Deadline follows them and
            // has no matching flag.
            grid.SetDateColumn(mHr_Recruitment_Request_New_Manager.Hr_Recruitment_New_Detail.GetFieldInfo(mHr_Recruitment_Request_New_Manager.Hr_Recruitment_New_Detail.Published_By_Hr_Date.FieldName), "", "");
            grid.SetDateColumn(mHr_Recruitment_Request_New_Manager.Hr_Recruitment_New_Detail.GetFieldInfo(mHr_Recruitment_Request_New_Manager.Hr_Recruitment_New_Detail.Published_On_Cimind_Date.FieldName), "", "");
            grid.SetDateColumn(mHr_Recruitment_Request_New_Manager.Hr_Recruitment_New_Detail.GetFieldInfo(mHr_Recruitment_Request_New_Manager.Hr_Recruitment_New_Detail.Published_HR_Agency_Date.FieldName), "", "");
            grid.SetDateColumn(mHr_Recruitment_Request_New_Manager.Hr_Recruitment_New_Detail.GetFieldInfo(mHr_Recruitment_Request_New_Manager.Hr_Recruitment_New_Detail.Published_Linkedln_Date.FieldName), "", "");
            grid.SetDateColumn(mHr_Recruitment_Request_New_Manager.Hr_Recruitment_New_Detail.GetFieldInfo(mHr_Recruitment_Request_New_Manager.Hr_Recruitment_New_Detail.Publishing_Deadline.FieldName), "", "");
            // In the mail-tracking group, Flag_Mail_Published_By_Hr and From_Publishing_By_Hr_Id
            // are text columns, and the two timestamps after them are date columns.
            grid.SetTextColumn(mHr_Recruitment_Request_New_Manager.Hr_Recruitment_New_Detail.GetFieldInfo(mHr_Recruitment_Request_New_Manager.Hr_Recruitment_New_Detail.Flag_Mail_Published_By_Hr.FieldName), false, false);
            grid.SetTextColumn(mHr_Recruitment_Request_New_Manager.Hr_Recruitment_New_Detail.GetFieldInfo(mHr_Recruitment_Request_New_Manager.Hr_Recruitment_New_Detail.From_Publishing_By_Hr_Id.FieldName), false, false);
            grid.SetDateColumn(mHr_Recruitment_Request_New_Manager.Hr_Recruitment_New_Detail.GetFieldInfo(mHr_Recruitment_Request_New_Manager.Hr_Recruitment_New_Detail.Mail_Published_By_Hr_Last_Time.FieldName), "", "");
            grid.SetDateColumn(mHr_Recruitment_Request_New_Manager.Hr_Recruitment_New_Detail.GetFieldInfo(mHr_Recruitment_Request_New_Manager.Hr_Recruitment_New_Detail.New_Datetime_Mail_Mail_By_Hr.FieldName), "", "");
            // UpperLevel_App_Code is a text column, not a lookup combo, so no approver table from
            // the DataSet is attached to it; Note is plain text too.
            grid.SetTextColumn(mHr_Recruitment_Request_New_Manager.Hr_Recruitment_New_Detail.GetFieldInfo(mHr_Recruitment_Request_New_Manager.Hr_Recruitment_New_Detail.UpperLevel_App_Code.FieldName), false, false);
            grid.SetTextColumn(mHr_Recruitment_Request_New_Manager.Hr_Recruitment_New_Detail.GetFieldInfo(mHr_Recruitment_Request_New_Manager.Hr_Recruitment_New_Detail.Note.FieldName), false, false);
            // The profile review and job comparison dates use the two-string date overload, like
            // the publishing dates.
            grid.SetDateColumn(mHr_Recruitment_Request_New_Manager.Hr_Recruitment_New_Detail.GetFieldInfo(mHr_Recruitment_Request_New_Manager.Hr_Recruitment_New_Detail.Consider_Profile_Date.FieldName), "", "");
            grid.SetDateColumn(mHr_Recruitment_Request_New_Manager.Hr_Recruitment_New_Detail.GetFieldInfo(mHr_Recruitment_Request_New_Manager.Hr_Recruitment_New_Detail.Compare_With_Job_Date.FieldName), "", "");
            // The interview codes are text columns, not combos, so they get no lookup table.
            // Interview_Schedule_Datetime, placed between them, is the only date column in this
            // interview group.
            grid.SetTextColumn(mHr_Recruitment_Request_New_Manager.Hr_Recruitment_New_Detail.GetFieldInfo(mHr_Recruitment_Request_New_Manager.Hr_Recruitment_New_Detail.Invite_Interview_Code.FieldName), false, false);
            grid.SetTextColumn(mHr_Recruitment_Request_New_Manager.Hr_Recruitment_New_Detail.GetFieldInfo(mHr_Recruitment_Request_New_Manager.Hr_Recruitment_New_Detail.Interview_Schedule_Code.FieldName), false, false);
            grid.SetDateColumn(mHr_Recruitment_Request_New_Manager.Hr_Recruitment_New_Detail.GetFieldInfo(mHr_Recruitment_Request_New_Manager.Hr_Recruitment_New_Detail.Interview_Schedule_Datetime.FieldName), "", "");
            grid.SetTextColumn(mHr_Recruitment_Request_New_Manager.Hr_Recruitment_New_Detail.GetFieldInfo(mHr_Recruitment_Request_New_Manager.Hr_Recruitment_New_Detail.Results_Interview.FieldName), false, false);
            grid.SetTextColumn(mHr_Recruitment_Request_New_Manager.Hr_Recruitment_New_Detail.GetFieldInfo(mHr_Recruitment_Request_New_Manager.Hr_Recruitment_New_Detail.HR_Interview_Code.FieldName), false, false);
            // BindData is the last call, after every column has its editor set. New column
            // settings belong above it so that they are in place when the data is bound.
            grid.BindData();
        }
    }
}
