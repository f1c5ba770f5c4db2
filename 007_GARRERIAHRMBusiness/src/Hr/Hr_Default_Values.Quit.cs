using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;

namespace GARRERIA.HRMBusiness.HR
{
    partial class Hr_Default_Values
    {
        /// <summary>
        /// The statuses of staff who have left (the PER_WORKING_STATUS_WORKOFF setting, as GetEmployee_Status_WorkOff reads
        /// it) as a quoted list for an IN ( ... ) filter, as Pr_Employee_Salary_Update.cs uses it.
        /// </summary>
        public static string GetEmployee_Status_Quit_Default(GARRERIAMain ftsmain)
        {
            return Functions.PopulateString(GetEmployee_Status_WorkOff(ftsmain));
        }

        /// <summary>The display name of one of these values: the resource Hr_Default_Values.name, the name itself when there is none (Hr_Employee_Contract_Exp_View.cs).</summary>
        public static string GetName(GARRERIAMain ftsmain, string name)
        {
            return ftsmain.ResourceManager.GetLocalizedText("Hr_Default_Values." + name, name);
        }
    }
}
