using System;
using System.Collections.Generic;
using System.Text;

using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;

namespace GARRERIA.HRMBusiness
{
    /// <summary>
    /// Lists the job data type codes and builds a localized combo box list of them.
    /// </summary>
    public class Hr_Job_DataType
    {
        public Hr_Job_DataType()
        {

        }

        #region Hr_Job_DataType

        /// <summary>
        /// The three codes are public static fields rather than constants, so each value is read at
        /// run time.
        /// </summary>
        public static String NOI_BO = "NOI-BO";
        public static String LIEN_PHAN_XUONG = "LIEN-PHAN-XUONG";
        public static String TOAN_NHA_MAY = "TOAN-NHA-MAY";
        
        #endregion

        /// <summary>
        /// Each call builds a new three-item list in the order declared. The lookup keys are string
        /// literals, not the fields, so changing a field does not change its lookup key. A null
        /// ftsmain throws a NullReferenceException when ResourceManager is read.
        /// </summary>
        public static List<ItemCombobox> GetJobDataTypeList(GARRERIAMain ftsmain)
        {
            return new List<ItemCombobox>()
            {
                new ItemCombobox(NOI_BO,ftsmain.ResourceManager.GetLocalizedText("NOI-BO", "NOI_BO")),
                new ItemCombobox(LIEN_PHAN_XUONG,ftsmain.ResourceManager.GetLocalizedText("LIEN-PHAN-XUONG", "LIEN_PHAN_XUONG")),
                new ItemCombobox(TOAN_NHA_MAY,ftsmain.ResourceManager.GetLocalizedText("TOAN-NHA-MAY", "TOAN_NHA_MAY"))
            };
        }
    }
}
