using GARRERIA.Base.Systems;

namespace GARRERIA.Base.Web
{
    public partial class Dm_ESign_Field
    {
        /// <summary>The sign fields of one transaction (both keys set before the load).</summary>
        public Dm_ESign_Field(GARRERIAMain ftsmain, string job_tran_id, string pr_key_tran_no) :
            base(ftsmain, "Dm_ESign_Field")
        {
            Job_Tran_Id = job_tran_id ?? string.Empty;
            Pr_Key_Tran_No = pr_key_tran_no ?? string.Empty;
            LoadData();
            LoadFields();
        }
    }
}
