/*
 * Works out who should receive a job message from a DataRow for the message and one for the job.
 * GetReceivers reads the receiver column id from the row's Msg_PersonID and asks GetItemReceivers
 * for the Job_item list stored under that column. It then collects ids for each recipient kind
 * named in that list, reading some columns from Row and some from rowJob. When no list applies, it
 * falls back to the job's project, department and supervisor values. Results are '|' separated
 * strings, and neither method keeps state between calls.
 */
using System;
using System.Linq;
using System.Data;
using GARRERIA.Base.Utilities;
using Newtonsoft.Json;

namespace GARRERIA.HRMBusiness.JobOfferManagement
{
    public partial class Job_Tran_Message
    {
        public Job_Tran_Message()
        {

        }
        /// <summary>
        /// Picks one of the item's receiver lists by matching columnId against six fixed column
        /// ids. Both sides pass through Functions.NVL before an exact, case-sensitive string
        /// comparison. The first match wins. A null item or an id that matches none returns an
        /// empty string, which makes GetReceivers use its fallback. The matched property is
        /// returned as stored, so it may itself be null or empty.
        /// </summary>
        public static string GetItemReceivers(Job_item item, string columnId)
        {
            if (item == null)
            {
                return string.Empty;
            }
            else if (Functions.NVL(columnId).Equals(Functions.NVL("534")))
            {
                return item.Msg_List_Check;
            }
            else if (Functions.NVL(columnId).Equals(Functions.NVL("6959")))
            {
                return item.Msg_List_Checked;
            }
            else if (Functions.NVL(columnId).Equals(Functions.NVL("8839")))
            {
                return item.Msg_List_Approved;
            }
            else if (Functions.NVL(columnId).Equals(Functions.NVL("11529")))
            {
                return item.Msg_List_Withdraw;
            }
            else if (Functions.NVL(columnId).Equals(Functions.NVL("11518")))
            {
                return item.Msg_List_Cancel;
            }
            else if (Functions.NVL(columnId).Equals(Functions.NVL("56623")))
            {
                return item.Msg_List_Reject;
            }
            return string.Empty;
        }
        /// <summary>
        /// Builds a '|' separated receiver string. Row supplies the message-side columns and rowJob
        /// the job and employee columns. Row is dereferenced at once, so it must not be null.
        /// </summary>
        public static string GetReceivers(Job_item item, DataRow rowJob, DataRow Row)
        {
            string Receivers = string.Empty;
            // Each nested check (column present, not DBNull, not null, not empty) must pass for
            // the configured receiver list to be used. Failing any one of them drops to the
            // fallback at the end of the method.
            if (Row.Table.Columns.Contains("Msg_PersonID"))
            {
                if (Row["Msg_PersonID"] != DBNull.Value)
                {
                    if (Row["Msg_PersonID"] != null)
                    {
                        if (!string.IsNullOrEmpty(Row["Msg_PersonID"].ToString()))
                        {
                            string itemColumnID = Row["Msg_PersonID"].ToString();
                            // Maps the person column id through Functions.getColumnBySearch with
                            // "S". That result, not the raw value, is the key passed to
                            // GetItemReceivers.
                            string itemBrowser = Functions.getColumnBySearch("S", itemColumnID);
                            string sItem = Job_Tran_Message.GetItemReceivers(item, itemBrowser);

                            // A null or empty list means the item has no receivers configured for
                            // this column, so control skips to the project, department and
                            // supervisor fallback below.
                            if (!string.IsNullOrEmpty(sItem))
                            {
                                sItem = "|" + sItem + "|";
                                string[] Message = new string[0];
                                // Each recipient kind is an independent substring test on the
                                // list. For example, a list of "to_person_list|to_group_list"
                                // fills person and Group and leaves the other arrays empty.
                                if (sItem.IndexOf("to_supervisor_list") != -1)
                                {
                                    if (rowJob.Table.Columns.Contains("Emp_SupervisorNt"))
                                    {
                                        if (rowJob["Emp_SupervisorNt"] != DBNull.Value)
                                        {
                                            if (!String.IsNullOrEmpty(rowJob["Emp_SupervisorNt"].ToString()))
                                            {
                                                Message = new string[] { rowJob["Emp_SupervisorNt"].ToString() };
                                            }
                                        }
                                    }
                                }

                                string[] Department = new string[0];
                                if (sItem.IndexOf("to_department_list") != -1)
                                {
                                    if (rowJob.Table.Columns.Contains("Job_DepartmentNt"))
                                    {
                                        if (rowJob["Job_DepartmentNt"] != DBNull.Value)
                                        {
                                            if (!String.IsNullOrEmpty(rowJob["Job_DepartmentNt"].ToString()))
                                            {
                                                string str = rowJob["Job_DepartmentNt"].ToString();
                                                char[] splitter = { ';' };
                                                string[] inputs = str.Split(splitter);
                                                // Department ids are split on ';' rather than '|'.
                                                // For "D1;;D2;D1", empty entries are dropped and
                                                // duplicates removed, giving D1 and D2.
                                                Department = inputs.Select(m => m).Where(x => !string.IsNullOrEmpty(x)).Distinct().ToArray();
                                            }
                                        }
                                    }
                                }
                                string[] person = new string[0];
                                if (sItem.IndexOf("to_person_list") != -1)
                                {
                                    if (Row.Table.Columns.Contains("Job_PersonIDNt"))
                                    {
                                        if (Row["Job_PersonIDNt"] != DBNull.Value)
                                        {
                                            if (!String.IsNullOrEmpty(Row["Job_PersonIDNt"].ToString()))
                                            {
                                                // Person, project manager and group values are each
                                                // taken whole as a single element, without
                                                // splitting.
                                                person = new string[] { Row["Job_PersonIDNt"].ToString() };
                                            }
                                        }
                                    }
                                }

                                string[] Project = new string[0];
                                // Project recipients combine three sources: the message's
                                // projects, the job's projects and the employee's projects. Each
                                // is split on '|', with empty and repeated entries removed within
                                // that source, before Functions.Merge combines them.
                                if (sItem.IndexOf("to_project_list") != -1)
                                {
                                    string[] messageProject = new string[0];
                                    if (Row.Table.Columns.Contains("Msg_ProjectIDNt"))
                                    {
                                        if (Row["Msg_ProjectIDNt"] != DBNull.Value)
                                        {
                                            if (!String.IsNullOrEmpty(Row["Msg_ProjectIDNt"].ToString()))
                                            {
                                                string str = Row["Msg_ProjectIDNt"].ToString();
                                                char[] splitter = { '|' };
                                                string[] inputs = str.Split(splitter);
                                                messageProject = inputs.Select(m => m).Where(x => !string.IsNullOrEmpty(x)).Distinct().ToArray();
                                            }
                                        }
                                    }

                                    string[] jobProject = new string[0];
                                    if (Row.Table.Columns.Contains("Job_ProjectIDNt"))
                                    {
                                        if (Row["Job_ProjectIDNt"] != DBNull.Value)
                                        {
                                            if (!String.IsNullOrEmpty(Row["Job_ProjectIDNt"].ToString()))
                                            {
                                                string str = Row["Job_ProjectIDNt"].ToString();
                                                char[] splitter = { '|' };
                                                string[] inputs = str.Split(splitter);
                                                jobProject = inputs.Select(m => m).Where(x => !string.IsNullOrEmpty(x)).Distinct().ToArray();
                                            }
                                        }
                                    }

                                    string[] employeeProject = new string[0];
                                    if (rowJob.Table.Columns.Contains("Emp_Project"))
                                    {
                                        if (rowJob["Emp_Project"] != DBNull.Value)
                                        {
                                            if (!String.IsNullOrEmpty(rowJob["Emp_Project"].ToString()))
                                            {
                                                string str = rowJob["Emp_Project"].ToString();
                                                char[] splitter = { '|' };
                                                string[] inputs = str.Split(splitter);
                                                employeeProject = inputs.Select(m => m).Where(x => !string.IsNullOrEmpty(x)).Distinct().ToArray();
                                            }
                                        }

                                    }
                                    // Project stays empty unless the list contains
                                    // to_project_list, even when the project columns hold values.
                                    Project = Functions.Merge(new string[][] { messageProject, jobProject, employeeProject });
                                }

                                string[] project_manager = new string[0];
                                if (sItem.IndexOf("to_project_manager") != -1)
                                {
                                    if (Row.Table.Columns.Contains("Msg_OtherNotifyIDNt"))
                                    {
                                        if (Row["Msg_OtherNotifyIDNt"] != DBNull.Value)
                                        {
                                            if (!String.IsNullOrEmpty(Row["Msg_OtherNotifyIDNt"].ToString()))
                                            {
                                                // The project manager recipient comes from the
                                                // message row's Msg_OtherNotifyIDNt column.
                                                project_manager = new string[] { Row["Msg_OtherNotifyIDNt"].ToString() };
                                            }
                                        }
                                    }
                                }

                                string[] Group = new string[0];
                                if (sItem.IndexOf("to_group_list") != -1)
                                {
                                    if (Row.Table.Columns.Contains("Emp_Group"))
                                    {
                                        if (Row["Emp_Group"] != DBNull.Value)
                                        {
                                            if (!String.IsNullOrEmpty(Row["Emp_Group"].ToString()))
                                            {
                                                // Emp_Group is read from Row, while the other Emp_
                                                // columns come from rowJob. The message row must
                                                // therefore carry it for group recipients to appear.
                                                Group = new string[] { Row["Emp_Group"].ToString() };
                                            }
                                        }
                                    }
                                }

                                // The arrays stay in this fixed order: supervisor, department,
                                // person, project, project manager, group. A kind that was not
                                // selected, or whose column is missing, contributes an empty
                                // array.
                                string[][] listString = new string[][] { Message, Department, person, Project, project_manager, Group };
                                // This result is returned directly, without the
                                // split-and-deduplicate pass applied in the fallback paths.
                                Receivers = Functions.Join("|", listString);
                                return Receivers;
                            }

                            // Fallback when the configured list is empty. The employee project,
                            // job department and supervisor values are read from rowJob and
                            // separated by "|" tokens before Functions.NVL turns the array into
                            // one string.
                            string[] arrItemRows = { rowJob["Emp_Project"].ToString(), "|", rowJob["Job_DepartmentNt"].ToString(), "|", rowJob["Emp_SupervisorNt"].ToString() };
                            Receivers = Functions.NVL(arrItemRows);
                            string itemSeparator = "|";
                            string itemRDes = Receivers;
                            char[] itemSplitter = { '|' };
                            // Splitting on '|' and then removing duplicates and empty pieces
                            // normalizes the string. For example, "P1|P2||D1||P1" becomes
                            // "P1|P2|D1".
                            Receivers = string.Join(itemSeparator, itemRDes.Split(itemSplitter).Distinct().Where(x => !string.IsNullOrEmpty(x)));
                            return Receivers;
                        }
                    }
                }
            }

            // Same fallback as above, reached when Msg_PersonID is absent, DBNull, null or empty.
            // A message row without a person value still gets the job's project, department and
            // supervisor receivers.
            string[] arrRows = { rowJob["Emp_Project"].ToString(), "|", rowJob["Job_DepartmentNt"].ToString(), "|", rowJob["Emp_SupervisorNt"].ToString() };
            Receivers = Functions.NVL(arrRows);
            string rowJobDepartmentNt = "|";
            string rowJobRDes = Receivers;
            char[] separator = { '|' };
            // Rejoins the non-empty pieces with '|', keeping each id at its first appearance. For
            // example, "S1|D1|S1" gives "S1|D1".
            Receivers = string.Join(rowJobDepartmentNt, rowJobRDes.Split(separator).Distinct().Where(x => !string.IsNullOrEmpty(x)));

            return Receivers;
        }
    }
}
