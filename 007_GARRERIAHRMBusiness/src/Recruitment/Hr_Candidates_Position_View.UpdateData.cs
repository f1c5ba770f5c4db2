/*
 * Before the candidate-position rows are saved, this override walks every row in the table and
 * sets the linked candidate's recruitment status according to each row's pending change. It then
 * passes control to the inherited UpdateData. Deleted rows put the candidate back to
 * Joining_Recruitment. Added rows first have an empty Status or Old_Status filled in, then their
 * Status is mapped to a candidate status. Modified rows set Not_Join_Recruitment. Unchanged rows
 * are skipped.
 */
namespace GARRERIA.HRMBusiness.Recruitment
{
    using System.Runtime.CompilerServices;
    using GARRERIA.Base.Classes;
    using GARRERIA.Base.Systems;
    using GARRERIA.HRMBusiness;
    using GARRERIA.HRMBusiness.Recruitment;
    using System.Data;

    public partial class Hr_Candidates_Position_View : ObjectBase
    {
        public override void UpdateData()
        {
            try
            {
                DataRow item;

                foreach (DataRow item_loopVariable in this.DataTable.Rows)
                {
                    item = item_loopVariable;
                    // A deleted DataRow throws if its current values are read, so the candidate id
                    // is taken from the Original version.
                    if (item.RowState == DataRowState.Deleted)
                    {
                        #region "Get Status Candidates: Chờ nhập việc hoặc không sẽ theo trang thái ứng viên-Vị trí để thiết lập ứng viên"
                        Hr_Candidates_Info.Swicth_Status_Candidates(this.GARRERIAMain, item["Candidates_ID", System.Data.DataRowVersion.Original].ToString(), Hr_Candidates_Rec_Status.Joining_Recruitment);
                        #endregion
                    }
                    else if (item.RowState == DataRowState.Added)
                    {
                        #region "Auto Update status"
                        if (item["Status"].ToString() == Hr_Candidates_Position_Status.Accepted)
                        {
                            // Normalises an added row whose Status is Accepted but whose
                            // Old_Status is empty, for example Status=Accepted and Old_Status=""
                            // becomes Old_Status=New.
                            if (item["Old_Status"].ToString() == "")
                            {
                                item["Old_Status"] = Hr_Candidates_Position_Status.New;
                                item.EndEdit();
                            }
                        }
                        // This is the mirror case. Old_Status=Accepted with an empty Status
                        // becomes Status=New, and the mapping below then sends that candidate to
                        // Waiting_browse.
                        if (item["Old_Status"].ToString() == Hr_Candidates_Position_Status.Accepted)
                        {
                            if (item["Status"].ToString() == "")
                            {
                                item["Status"] = Hr_Candidates_Position_Status.New;
                                item.EndEdit();
                            }
                        }
                        #endregion
                        #region "Get Status Candidates: Chờ duyệt hoặc không sẽ theo trang thái ứng viên-Vị trí để thiết lập ứng viên"
                        // New and Wait map to Waiting_browse, Accepted to Can_Approved, and
                        // Not_Accepted and Not_Working to Fail_Recruitment. Any other Status value
                        // leaves the candidate untouched.
                        if (item["Status"].ToString() == Hr_Candidates_Position_Status.New)
                        {
                            Hr_Candidates_Info.Swicth_Status_Candidates(this.GARRERIAMain, item["Candidates_ID"].ToString(), Hr_Candidates_Rec_Status.Waiting_browse);
                        }
                        else if (item["Status"].ToString() == Hr_Candidates_Position_Status.Accepted)
                        {
                            Hr_Candidates_Info.Swicth_Status_Candidates(this.GARRERIAMain, item["Candidates_ID"].ToString(), Hr_Candidates_Rec_Status.Can_Approved);
                        }
                        else if (item["Status"].ToString() == Hr_Candidates_Position_Status.Wait)
                        {
                            Hr_Candidates_Info.Swicth_Status_Candidates(this.GARRERIAMain, item["Candidates_ID"].ToString(), Hr_Candidates_Rec_Status.Waiting_browse);
                        }
                        else if (item["Status"].ToString() == Hr_Candidates_Position_Status.Not_Accepted)
                        {
                            Hr_Candidates_Info.Swicth_Status_Candidates(this.GARRERIAMain, item["Candidates_ID"].ToString(), Hr_Candidates_Rec_Status.Fail_Recruitment);
                        }
                        else if (item["Status"].ToString() == Hr_Candidates_Position_Status.Not_Working)
                        {
                            Hr_Candidates_Info.Swicth_Status_Candidates(this.GARRERIAMain, item["Candidates_ID"].ToString(), Hr_Candidates_Rec_Status.Fail_Recruitment);
                        }
                        #endregion
                    }
                    else if (item.RowState == DataRowState.Modified)
                    {
                        #region "Get Status Candidates: Nhập việc"
                        // Every modified row sets Not_Join_Recruitment whatever its Status is. The
                        // Current version is read, so if Candidates_ID was edited, the newly
                        // linked candidate is the one updated.
                        Hr_Candidates_Info.Swicth_Status_Candidates(this.GARRERIAMain, item["Candidates_ID", System.Data.DataRowVersion.Current].ToString(), Hr_Candidates_Rec_Status.Not_Join_Recruitment);
                        #endregion
                    }
                }
                // This runs only after the loop, so every candidate status call above reads the
                // rows' states before the inherited update handles them.
                base.UpdateData();
            }
            catch (GARRERIAException ex)
            {
                // Only GARRERIAException is caught and rethrown here. Any other exception type
                // propagates without passing through this handler.
                throw ex;
            }
        }
    }
}
