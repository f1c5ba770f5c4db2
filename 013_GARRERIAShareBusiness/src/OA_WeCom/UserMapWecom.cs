/*
 * Holds a user record as five settable properties, an integer error code and four strings, each
 * backed by a private field with no checks, so any value, including null, is stored and returned
 * unchanged.
 */
namespace GARRERIA.ShareBusiness.OA_WeCom
{
    /// <summary>
    /// UserMapWecom
    /// </summary>
    public class UserMapWecom
    {
        public UserMapWecom()
        { }
        #region Model
        private int _errcode;
        /// <summary>
        /// The string fields stay null until their properties are set.
        /// </summary>
        private string _userid;
        private string _password;
        private string _data;
        private string _lang;
        /// <summary>
        /// Reads as zero until assigned, since an int field starts at zero.
        /// </summary>
        public int ErrCode
        {
            set { _errcode = value; }
            get { return _errcode; }
        }
        public string UserID
        {
            set { _userid = value; }
            get { return _userid; }
        }
        public string Password
        {
            set { _password = value; }
            get { return _password; }
        }
        public string Data
        {
            set { _data = value; }
            get { return _data; }
        }
        public string Lang
        {
            set { _lang = value; }
            get { return _lang; }
        }
        #endregion Model

    }
}
