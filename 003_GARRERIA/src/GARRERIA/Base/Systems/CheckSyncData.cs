/*
 * Declares a class whose constructor and virtual Execute method both do nothing, leaving Execute
 * for subclasses to override.
 */
namespace GARRERIA.Base.Systems
{
    public class CheckSyncData
    {
        #region Constructors

        public CheckSyncData()
        {
        }

        #endregion Constructors

        #region Methods

        public virtual void Execute()
        {
        }

        #endregion Methods
    }
}
