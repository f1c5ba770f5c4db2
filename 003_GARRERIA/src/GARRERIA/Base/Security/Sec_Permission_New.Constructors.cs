namespace GARRERIA.Base.Security
{
    public partial class Sec_Permission_New
    {
        /// <summary>Loads the permissions with IsActive set first (LoadData reads it).</summary>
        public Sec_Permission_New(GARRERIA.Base.Systems.GARRERIAMain ftsmain, bool isActive)
            : base(ftsmain, TABLE_NAME)
        {
            IsActive = isActive;
            LoadFields();
            LoadData();
        }
    }
}
