// Names that Hr_Frames_Time_Work_V1.cs read as GARRERIA.Base.Security.Fields.X.
namespace GARRERIA.Base.Security
{
    internal static partial class Fields
    {
        public const string CODE = "CODE";
        public const string CREATED_BY = "CREATED_BY";
        public const string CREATED_DATE = "CREATED_DATE";
        public const string DELETED_BY = "";
        public const string DELETED_DATE = "";
        public const string ID = "ID";
        public const string LANGUAGE = "LANGUAGE";
        public const string NAME = "NAME";
        public const string NOTE = "NOTE";
        public const string UPDATED_BY = "";
        public const string UPDATED_DATE = "";
        public const string VERSION_NUM = "VERSION_NUM";
    }
}
