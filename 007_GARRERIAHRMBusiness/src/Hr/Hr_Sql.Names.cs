// Names that Hr_Employee_Contract_Appendix_View.cs reads as Hr_Sql.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class Hr_Sql
    {
        public const string CONTRACT_APPENDIX_VIEW_END = "";
        public const string CONTRACT_APPENDIX_VIEW_PART_1 = "CONTRACT_APPENDIX_VIEW_PART_1";
        public const string CONTRACT_APPENDIX_VIEW_PART_10 = "CONTRACT_APPENDIX_VIEW_PART_10";
        public const string CONTRACT_APPENDIX_VIEW_PART_11 = "CONTRACT_APPENDIX_VIEW_PART_11";
        public const string CONTRACT_APPENDIX_VIEW_PART_12 = "CONTRACT_APPENDIX_VIEW_PART_12";
        public const string CONTRACT_APPENDIX_VIEW_PART_13 = "CONTRACT_APPENDIX_VIEW_PART_13";
        public const string CONTRACT_APPENDIX_VIEW_PART_14 = "CONTRACT_APPENDIX_VIEW_PART_14";
        public const string CONTRACT_APPENDIX_VIEW_PART_15 = "CONTRACT_APPENDIX_VIEW_PART_15";
        public const string CONTRACT_APPENDIX_VIEW_PART_2 = "CONTRACT_APPENDIX_VIEW_PART_2";
        public const string CONTRACT_APPENDIX_VIEW_PART_3 = "CONTRACT_APPENDIX_VIEW_PART_3";
        public const string CONTRACT_APPENDIX_VIEW_PART_4 = "CONTRACT_APPENDIX_VIEW_PART_4";
        public const string CONTRACT_APPENDIX_VIEW_PART_5 = "CONTRACT_APPENDIX_VIEW_PART_5";
        public const string CONTRACT_APPENDIX_VIEW_PART_6 = "CONTRACT_APPENDIX_VIEW_PART_6";
        public const string CONTRACT_APPENDIX_VIEW_PART_7 = "CONTRACT_APPENDIX_VIEW_PART_7";
        public const string CONTRACT_APPENDIX_VIEW_PART_8 = "CONTRACT_APPENDIX_VIEW_PART_8";
        public const string CONTRACT_APPENDIX_VIEW_PART_9 = "CONTRACT_APPENDIX_VIEW_PART_9";
    }
}
