/*
 * Three constructors tie an ObjectBase to the "Job_Tran_Config" name, load its data unless asked
 * not to, and then always call LoadFields.
 */
using System;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
namespace GARRERIA.HRMBusiness.JobOfferManagement
{
    public partial class Job_Tran_Config : ObjectBase
    {
        public Job_Tran_Config(GARRERIAMain ftsmain) : base(ftsmain, "Job_Tran_Config")
        {
            this.LoadData();
            this.LoadFields();
        }

        public Job_Tran_Config(GARRERIAMain ftsmain, Boolean isempty) : base(ftsmain, "Job_Tran_Config")
        {
            // Passing true for isempty skips LoadData, so the object gets its fields set up but no
            // data loaded.
            if (!isempty)
            {
                this.LoadData();
            }

            this.LoadFields();
        }

        /// <summary>
        /// Behaves like the two-argument constructor, and also forwards nodanhmuc to the base
        /// constructor.
        /// </summary>
        public Job_Tran_Config(GARRERIAMain ftsmain, Boolean isempty, Boolean nodanhmuc) : base(ftsmain, "Job_Tran_Config", nodanhmuc)
        {
            if (!isempty)
            {
                this.LoadData();
            }

            this.LoadFields();
        }
    }
}
