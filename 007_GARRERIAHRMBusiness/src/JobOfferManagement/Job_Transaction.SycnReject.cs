/*
 * Builds the follow-up transaction row for a reject or withdraw action. Each method takes a source
 * DataRow and, when no key or transaction id is passed, reads them from that row. It adds a new
 * row and copies the request, date, generation, title, department and step values across wherever
 * both tables have the columns. It then stamps the acting employee and rewrites JOB_TRAN_STATUS on
 * rows already held in this object's DataTable. The single-row reject and the withdraw call
 * LoadByListFrKeyReference before AddNew on this object; the overload taking a transfer object
 * adds to that object and marks only matching rows here.
 */
using System;
using System.Linq;
using GARRERIA.Base;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System.Data;

namespace GARRERIA.HRMBusiness.JobOfferManagement
{
    public partial class Job_Transaction : ObjectBase
    {
        #region [Methods]   
        /// <summary>
        /// Records a reject on this object: the new row gets status CHECK with REFF_KEY REJECT, and
        /// afterwards every row in this object's table is set to CHECK.
        /// </summary>
        public DataRow SycnReject(DataRow row, string comment = "", string list = "",string fr_key = "")
        {
            DataRow  rTemp = null;
            
            // A null or empty fr_key falls back to the row's FR_KEY; a DBNull there becomes an
            // empty string through ToString.
            if (string.IsNullOrEmpty(fr_key))
            {
                fr_key = row["FR_KEY"].ToString();
            }

            // This runs before AddNew, so the status loop at the end walks base.DataTable as it
            // stands after this call plus the added row.
            LoadByListFrKeyReference(fr_key, row["JOB_TRAN_ID"].ToString());

            rTemp = base.AddNew();

            // Tránh sao chép khóa chính
            try
            {
                // The new row's key is the fr_key string itself. If the column rejects that
                // assignment and it throws, a Guid filled by Utils.GeneNewGuid is stored instead.
                rTemp["JOB_TRAN_PK"] = fr_key;
            }
            catch (Exception ex)
            {
                Guid guiI = new Guid();
                Utils.GeneNewGuid(ref guiI);
                rTemp["JOB_TRAN_PK"] = guiI;
            }

            
            rTemp["FR_KEY"] = fr_key;
            rTemp["JOB_TRAN_ID"] = row["JOB_TRAN_ID"];

            // REQ_ID wins when the source has both columns; VAC_ID is used only when REQ_ID is
            // absent, and with neither the field stays unset.
            if (row.Table.Columns.Contains("REQ_ID"))
            {
                rTemp["REQ_ID"] = row["REQ_ID"];
            }
            else if (row.Table.Columns.Contains("VAC_ID"))
            {
                rTemp["REQ_ID"] = row["VAC_ID"];
            }

            // The new row is created already in CHECK state, and REFF_KEY carries which action
            // produced it.
            rTemp["JOB_TRAN_STATUS"] = Job_Tran_Status.CHECK;

            rTemp["REFF_KEY"] = Job_Tran_Status.REJECT;
            // The actor is the logged-in user's employee id, not anyone taken from the source row.
            rTemp["PERSON_ID"] =  base.GARRERIAMain.UserInfo.EmployeeId;


            if (row.Table.Columns.Contains("REQ_ID"))
            {
                rTemp["REQ_ID_REF"] = row["REQ_ID"];
            }
            else if (row.Table.Columns.Contains("VAC_ID"))
            {
                rTemp["REQ_ID_REF"] = row["VAC_ID"];
            }
            

            // Unlike the other two methods, EFFECT_DATE is read without a column check, so the
            // source row must have that column.
            rTemp["EFFECT_DATE"] =row["EFFECT_DATE"];
            rTemp["REASON"] = comment;

            rTemp["CREATED1"] = true;
            rTemp["LIST"] = list;

            // DEPT_ID is filled only when the source has both REQ_ID and VAC_ID and CheckBrand
            // accepts that pair; the VAC_ID value is then stored as the department.
            if (rTemp.Table.Columns.Contains("DEPT_ID"))
            {
                if (row.Table.Columns.Contains("REQ_ID"))
                {
                    if (row.Table.Columns.Contains("VAC_ID"))
                    {
                        if (DepartmentManagement.DepartmentService.CheckBrand(row["REQ_ID"].ToString(), row["VAC_ID"].ToString()))
                        {
                            rTemp["DEPT_ID"] = row["VAC_ID"];
                        }
                    }
                }
            }

            if (row.Table.Columns.Contains("REQ_TITLE"))
            {
                if (rTemp.Table.Columns.Contains("REQ_TITLE"))
                {
                    rTemp["REQ_TITLE"] = row["REQ_TITLE"];
                }
            }

            if (row.Table.Columns.Contains("VAC_NAME"))
            {
                if (rTemp.Table.Columns.Contains("VAC_NAME"))
                {
                    rTemp["VAC_NAME"] = row["VAC_NAME"];
                }
            }

            // STEP advances by one, e.g. a source STEP of 2 gives 3.
            if (rTemp.Table.Columns.Contains("STEP"))
            {
                if (row.Table.Columns.Contains("STEP"))
                {
                    try
                    {
                        // A DBNull or non-numeric STEP makes Convert.ToInt32 throw; the exception
                        // is swallowed and STEP stays unset.
                        rTemp["STEP"] = Convert.ToInt32(row["STEP"]) + 1;
                    }
                    catch(Exception ex)
                    {
                            
                    }
                }
            }

            //Add thêm phần thể hệ
            if (rTemp.Table.Columns.Contains("GEN_ID"))
            {
                if (row.Table.Columns.Contains("GEN_ID"))
                {
                    // GEN_ID is copied only when it is neither DBNull nor an empty string, so a
                    // blank source never overwrites the new row's default.
                    if (row["GEN_ID"] != DBNull.Value)
                    {
                        if (!string.IsNullOrEmpty(row["GEN_ID"].ToString()))
                        {
                            rTemp["GEN_ID"] = row["GEN_ID"];
                        }
                    }
                }
            }

            // No key filter here: every row in the table, including all that were loaded, is moved
            // to CHECK.
            foreach (DataRow item in base.DataTable.Rows)
            {
                DataRow row1 = item;

                row1["JOB_TRAN_STATUS"] = Job_Tran_Status.CHECK;
            }


            return rTemp;
        }
        /// <summary>
        /// Records a reject on another Job_Transaction: the new row goes into transfer, while
        /// status updates apply to this object's own rows. Nothing is loaded, so the caller must
        /// already have filled both objects.
        /// </summary>
        public DataRow SycnReject(Job_Transaction transfer, DataRow row, string comment = "", string list = "", string fr_key = "",string job_tran_id = "")
        {
            DataRow rTemp = null;

            if (string.IsNullOrEmpty(fr_key))
            {
                fr_key = row["FR_KEY"].ToString();
            }

            // job_tran_id falls back to the source row the same way as fr_key, and the resolved
            // value is written to the new row and used for matching below.
            if (string.IsNullOrEmpty(job_tran_id))
            {
                job_tran_id = row["JOB_TRAN_ID"].ToString();
            }

            // AddNew is called on transfer, so rTemp's columns are transfer's; the
            // Columns.Contains checks on rTemp below test that table, not this one.
            rTemp = transfer.AddNew();

            // Tránh sao chép khóa chính
            try
            {
                rTemp["JOB_TRAN_PK"] = fr_key;
            }
            catch (Exception ex)
            {
                Guid guiI = new Guid();
                Utils.GeneNewGuid(ref guiI);
                rTemp["JOB_TRAN_PK"] = guiI;
            }

            rTemp["FR_KEY"] = fr_key;
            rTemp["JOB_TRAN_ID"] = job_tran_id;

            if (row.Table.Columns.Contains("REQ_ID"))
            {
                rTemp["REQ_ID"] = row["REQ_ID"];
            }
            else if(row.Table.Columns.Contains("VAC_ID"))
            {
                rTemp["REQ_ID"] = row["VAC_ID"];
            }

            rTemp["JOB_TRAN_STATUS"] = Job_Tran_Status.CHECK;

            rTemp["REFF_KEY"] = Job_Tran_Status.REJECT;
            rTemp["PERSON_ID"] = base.GARRERIAMain.UserInfo.EmployeeId;

            if (row.Table.Columns.Contains("REQ_ID"))
            {
                rTemp["REQ_ID_REF"] = row["REQ_ID"];
            }
            else if(row.Table.Columns.Contains("VAC_ID"))
            {
                rTemp["REQ_ID_REF"] = row["VAC_ID"];
            }

            // EFFECT_DATE is optional here; without the column the new row keeps its default date.
            if (row.Table.Columns.Contains("EFFECT_DATE"))
            {
                rTemp["EFFECT_DATE"] = row["EFFECT_DATE"];
            }
                
            rTemp["REASON"] = comment;
            rTemp["CREATED1"] = true;
            rTemp["LIST"] = list;

            //Add thêm phần thể hệ
            if (rTemp.Table.Columns.Contains("GEN_ID"))
            {
                if (row.Table.Columns.Contains("GEN_ID"))
                {
                    if (row["GEN_ID"] != DBNull.Value)
                    {
                        if (!string.IsNullOrEmpty(row["GEN_ID"].ToString()))
                        {
                            rTemp["GEN_ID"] = row["GEN_ID"];
                        }
                    }
                }
            }

            if (rTemp.Table.Columns.Contains("DEPT_ID"))
            {
                if (row.Table.Columns.Contains("REQ_ID"))
                {
                    if (row.Table.Columns.Contains("VAC_ID"))
                    {
                        if (DepartmentManagement.DepartmentService.CheckBrand(row["REQ_ID"].ToString(), row["VAC_ID"].ToString()))
                        {
                            rTemp["DEPT_ID"] = row["VAC_ID"];
                        }
                    }
                }
            }

            if (row.Table.Columns.Contains("REQ_TITLE"))
            {
                if (rTemp.Table.Columns.Contains("REQ_TITLE"))
                {
                    rTemp["REQ_TITLE"] = row["REQ_TITLE"];
                }
            }

            if (row.Table.Columns.Contains("VAC_NAME"))
            {
                if (rTemp.Table.Columns.Contains("VAC_NAME"))
                {
                    rTemp["VAC_NAME"] = row["VAC_NAME"];
                }
            }

            if (rTemp.Table.Columns.Contains("STEP"))
            {
                if (row.Table.Columns.Contains("STEP"))
                {
                    try
                    {
                        rTemp["STEP"] = Convert.ToInt32(row["STEP"]) + 1;
                    }
                    catch (Exception ex)
                    {

                    }
                }
            }

            // Only rows whose FR_KEY and JOB_TRAN_ID both match the resolved values, as judged by
            // Utils.CheckSameKeys, are moved to CHECK; other rows in this table are left as they
            // are.
            foreach (DataRow item in base.DataTable.Rows)
            {
                DataRow row1 = item;

                if (Utils.CheckSameKeys(fr_key, row1["FR_KEY"].ToString()))
                {
                    if (Utils.CheckSameKeys(job_tran_id, row1["JOB_TRAN_ID"].ToString()))
                    {
                        row1["JOB_TRAN_STATUS"] = Job_Tran_Status.CHECK;
                    }
                }
            }

            return rTemp;
        }

        /// <summary>
        /// Records a withdraw on this object: same shape as the single-row reject, but with CHECKED
        /// status and WITHDRAW as REFF_KEY, and a job_tran_id parameter that can replace the row's
        /// JOB_TRAN_ID.
        /// </summary>
        public DataRow SycnWithdraw(DataRow row, string comment = "", string list = "", string fr_key = "", string job_tran_id = "")
        {
            DataRow rTemp = null;

            if (string.IsNullOrEmpty(fr_key))
            {
                fr_key = row["FR_KEY"].ToString();
            }

            if (string.IsNullOrEmpty(job_tran_id))
            {
                job_tran_id = row["JOB_TRAN_ID"].ToString();
            }

            // Takes the resolved job_tran_id, which may differ from the source row's value when
            // the caller passes one.
            LoadByListFrKeyReference(fr_key, job_tran_id);

            rTemp = base.AddNew();

            // Tránh sao chép khóa chính
            try
            {
                rTemp["JOB_TRAN_PK"] = fr_key;
            }
            catch (Exception ex)
            {
                Guid guiI = new Guid();
                Utils.GeneNewGuid(ref guiI);
                rTemp["JOB_TRAN_PK"] = guiI;
            }

            rTemp["FR_KEY"] = fr_key;
            rTemp["JOB_TRAN_ID"] = job_tran_id;

            if (row.Table.Columns.Contains("REQ_ID"))
            {
                rTemp["REQ_ID"] = row["REQ_ID"];
            } else if (row.Table.Columns.Contains("VAC_ID"))
            {
                rTemp["REQ_ID"] = row["VAC_ID"];
            }

            // Withdraw uses CHECKED where reject uses CHECK, for both the new row and the loop at
            // the end.
            rTemp["JOB_TRAN_STATUS"] = Job_Tran_Status.CHECKED;

            rTemp["REFF_KEY"] = Job_Tran_Status.WITHDRAW;

            rTemp["PERSON_ID"] = base.GARRERIAMain.UserInfo.EmployeeId;

            // This reads VAC_ID first and falls back to REQ_ID when there is no VAC_ID column.
            // It differs from the REQ_ID-first rule used above.
            if (row.Table.Columns.Contains("VAC_ID"))
            {
                rTemp["REQ_ID_REF"] = row["VAC_ID"];
            }
            else if (row.Table.Columns.Contains("REQ_ID"))
            {
                rTemp["REQ_ID_REF"] = row["REQ_ID"];
            }
            if (row.Table.Columns.Contains("EFFECT_DATE"))
            {
                rTemp["EFFECT_DATE"] = row["EFFECT_DATE"];
            }
           

            // CREATED1 is not set here, unlike both reject methods, so the new row keeps that
            // column's default.
            rTemp["REASON"] = comment;
            rTemp["LIST"] = list;

            //Add thêm phần thể hệ
            if (rTemp.Table.Columns.Contains("GEN_ID"))
            {
                if (row.Table.Columns.Contains("GEN_ID"))
                {
                    if (row["GEN_ID"] != DBNull.Value)
                    {
                        if (!string.IsNullOrEmpty(row["GEN_ID"].ToString()))
                        {
                            rTemp["GEN_ID"] = row["GEN_ID"];
                        }
                    }
                }
            }

            if (row.Table.Columns.Contains("REQ_TITLE"))
            {
                if (rTemp.Table.Columns.Contains("REQ_TITLE"))
                {
                    rTemp["REQ_TITLE"] = row["REQ_TITLE"];
                }
            }

            if (row.Table.Columns.Contains("VAC_NAME"))
            {
                if (rTemp.Table.Columns.Contains("VAC_NAME"))
                {
                    rTemp["VAC_NAME"] = row["VAC_NAME"];
                }
            }

            if (rTemp.Table.Columns.Contains("STEP"))
            {
                if (row.Table.Columns.Contains("STEP"))
                {
                    try
                    {
                        rTemp["STEP"] = Convert.ToInt32(row["STEP"]) + 1;
                    }
                    catch (Exception ex)
                    {

                    }
                }
            }

            // Same department rule as the reject methods, applied after the title and step copies;
            // the order has no effect because each block writes a different column.
            if (rTemp.Table.Columns.Contains("DEPT_ID"))
            {
                if (row.Table.Columns.Contains("REQ_ID"))
                {
                    if (row.Table.Columns.Contains("VAC_ID"))
                    {
                        if (DepartmentManagement.DepartmentService.CheckBrand(row["REQ_ID"].ToString(), row["VAC_ID"].ToString()))
                        {
                            rTemp["DEPT_ID"] = row["VAC_ID"];
                        }
                    }
                }
            }
            

            // Every row in the table, without any key filter, is moved to CHECKED.
            foreach (DataRow item in base.DataTable.Rows)
            {
                DataRow row1 = item;

                row1["JOB_TRAN_STATUS"] = Job_Tran_Status.CHECKED;
            }

            return rTemp;
        }


        #endregion method
    }
}
