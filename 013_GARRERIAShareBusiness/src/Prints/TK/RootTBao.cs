/*
 * Defines dsachTBaoMoi, a record of five strings and a short loaiTBao, and RootTBao, which holds a
 * list of those records. Both use camelCase property names, and RootTBao's list starts null.
 */
using System.Collections.Generic;

namespace GARRERIA.ShareBusiness.Prints.TK
{
    public class dsachTBaoMoi
    {
        #region Khai báo biến
        private string mmst = string.Empty;
        /// <summary>
        /// loaiTBao is a short set to 0, so an unset record reports 0 rather than null.
        /// </summary>
        private short mloaiTBao = 0;
        private string mtenTBao = string.Empty;
        private string mngayTaoTBao = string.Empty;
        private string mmaDViCCapGPhap = string.Empty;
        private string mndungTBao = string.Empty;
        #endregion Khai báo biến
        #region Public Function
        /// <summary>
        /// Every field is a string or a short, so this copy is independent of its source.
        /// </summary>
        public dsachTBaoMoi Copy()
        {
            return (dsachTBaoMoi)this.MemberwiseClone();
        }
        public string mst
        {
            get { return this.mmst; }
            set { this.mmst = value; }
        }
        public short loaiTBao
        {
            get { return this.mloaiTBao; }
            set { this.mloaiTBao = value; }
        }
        public string tenTBao
        {
            get { return this.mtenTBao; }
            set { this.mtenTBao = value; }
        }
        public string ngayTaoTBao
        {
            get { return this.mngayTaoTBao; }
            set { this.mngayTaoTBao = value; }
        }
        public string maDViCCapGPhap
        {
            get { return this.mmaDViCCapGPhap; }
            set { this.mmaDViCCapGPhap = value; }
        }
        public string ndungTBao
        {
            get { return this.mndungTBao; }
            set { this.mndungTBao = value; }
        }
        #endregion Public Function
    }
    public class RootTBao
    {
        #region Khai báo biến
        private List<dsachTBaoMoi> mdsachTBaoMoi;
        #endregion Khai báo biến

        public List<dsachTBaoMoi> dsachTBaoMoi
        {
            get { return this.mdsachTBaoMoi; }
            set { this.mdsachTBaoMoi = value; }
        }
        /// <summary>
        /// Copy shares the list with the original, so appending a dsachTBaoMoi through either
        /// instance is seen by both.
        /// </summary>
        public RootTBao Copy()
        {
            return (RootTBao)this.MemberwiseClone();
        }
    }
}
