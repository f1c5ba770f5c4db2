namespace GARRERIA.Base.Security
{
    /// <summary>The message-key prefix of the module captions (ProjectList_ + module id).</summary>
    public static partial class LanguageTags
    {
        public const string ProjectList_ = "ProjectList_";
    }
}
