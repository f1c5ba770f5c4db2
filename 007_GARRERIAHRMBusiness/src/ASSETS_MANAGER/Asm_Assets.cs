/*
 * Holds one asset record of data object type Asm_Assets on top of ObjectBase, as a mix of plain
 * public fields and auto-properties. The constructor hands the main object and that type to the
 * base, sets IsCheckId from a global setting, then calls LoadData and then LoadFields.
 */
using GARRERIA.Base;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System;

namespace GARRERIA.HRMBusiness.ASSETS_MANAGER
{
    public partial class Asm_Assets : ObjectBase
    {
        public string InitOrganization;
        public string Assets_No;
        public string View_Position;

        public string Employee_ID_Manager { get; set; }

        /// <summary>
        /// Assets_Group_Id and Assets_Type_Id are fields that are separate from the Asset_Group_Id
        /// and Asset_Type_Id properties, so values set on one are not seen through the other.
        /// </summary>
        public string Assets_Group_Id;
        public string Assets_Type_Id;

        public string DepreciationMethod { get; set; }
        public string Origin_Price_Type { get; set; }
        public string Asset_Status_Id { get; set; }

        public string Asset_Source_Id { get; set; }


        public string Asset_Class_Id { get; set; }
        public string Asset_Type_Id { get; set; }
        public string Asset_Group_Id { get; set; }

        public string Data;
        public string Warranty_period;
        public bool Status_BH;
        public string Inspection_period;
        public bool Status_KD;
        /// <summary>
        /// Until assigned, StartDate and EndDate hold DateTime.MinValue, and the bool fields hold
        /// false.
        /// </summary>
        public DateTime StartDate;
        public DateTime EndDate;
        public bool Is_Import;
        public string WARRANTY_STATUS_ID;
        public bool Is_Parent;
        public string TYPE_ASSETS;
        public string Pr_Organization_Id_DSV;
        public string mPr_Organization_Id;
        public string Block_id_search;
        public string Room_id_search;
        public string Status_id;
        public string Pr_Organization_id;
        public string group_id;

        public Asm_Assets(GARRERIAMain ftsmain)
            : base(ftsmain, DataObjectType.Asm_Assets)
        {
            // Any nonzero RandomNumberLevel turns IsCheckId on; a level of 0 leaves it false.
            IsCheckId = GARRERIASettings.RandomNumberLevel != 0;
            LoadData();
            LoadFields();
        }
    }
}
