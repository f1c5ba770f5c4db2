using GARRERIA.Base.Systems;

namespace GARRERIA.Base.Business
{
    public partial class Sys_Comments
    {
        /// <summary>The comment's status column.</summary>
        public const string cs_Status = AD.SYS_COMMENTS_STATUS;

        /// <summary>The column of the user who wrote the comment.</summary>
        public const string cs_CreateBy = AD.SYS_COMMENTS_CTM_USER;
    }
}
