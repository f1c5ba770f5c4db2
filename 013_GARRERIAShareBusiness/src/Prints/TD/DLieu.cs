
/*
 * Declares no fields, so Copy returns a new empty DLieu with nothing else to clone.
 */
namespace GARRERIA.ShareBusiness.Prints.TD
{
    public class DLieu
    {
        #region Public Function
        #region Khởi tạo
        #endregion Khởi tạo
        public DLieu Copy()
        {
            return (DLieu)this.MemberwiseClone();
        }
        #endregion Public Function
    }
}
