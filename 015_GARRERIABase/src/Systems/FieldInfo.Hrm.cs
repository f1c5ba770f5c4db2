using System;

namespace GARRERIA.Base.Systems
{
    public partial class FieldInfo
    {
        /// <summary>Names of the organization and record-history columns the HRM tables share.</summary>
        public const string FIELD_ORG_ID = "ORG_ID";
        public const string FIELD_REC_CREATED_BY = "REC_CREATED_BY";
        public const string FIELD_REC_CREATED_ON = "REC_CREATED_ON";
        public const string FIELD_REC_UPDATED_BY = "REC_UPDATED_BY";
        public const string FIELD_REC_UPDATED_ON = "REC_UPDATED_ON";
        public const string FIELD_REC_HIST_CREATED_BY = "REC_HIST_CREATED_BY";
        public const string FIELD_REC_HIST_CREATED_ON = "REC_HIST_CREATED_ON";
        public const string FIELD_REC_HIST_MODIFIED_BY = "REC_HIST_MODIFIED_BY";
        public const string FIELD_REC_HIST_MODIFIED_ON = "REC_HIST_MODIFIED_ON";
    }
}
