namespace GARRERIA.HRMBusiness.TR
{
    // Client, kế thừa từ tầng <Đối tượng nền tảng>
    public class Dm_Tr_Client : GARRERIA.Base.Classes.ObjectBase
    {
        // Khởi tạo
        public Dm_Tr_Client(GARRERIA.Base.Systems.GARRERIAMain ftsmain) : base(ftsmain, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(157954))
        {
            // The default constructor always loads the rows first and then builds the field list.
            LoadData();
            LoadFields();
        }
        /// <summary>
        /// When isempty is true, no rows are loaded, but LoadFields still runs, so the field
        /// metadata is there even for an empty object.
        /// </summary>
        public Dm_Tr_Client(GARRERIA.Base.Systems.GARRERIAMain ftsmain, bool isempty) : base(ftsmain, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(157954))
        {
            // With isempty false this constructor does the same as the default one.
            if (!isempty)
                LoadData();
            LoadFields();
        }

        /// <summary>
        /// Ties this object to its CRUD permission entry, which controls what the user may do with
        /// client records.
        /// </summary>
        public override void SetRole()
        {
            mMIRORIAFunction = GARRERIA.Base.Security.MIRORIAFunctionCollection.CRUD_DM_TR_CLIENT;
        }

        /// <summary>
        /// A new list is built on every call, so calling this again replaces the field set rather
        /// than adding duplicate fields. Fields appear in the collection in the order they are
        /// added below.
        /// </summary>
        public override void LoadFields()
        {
            // Xác định các field mặc định cho biến FieldCollection 
            FieldCollection = new System.Collections.Generic.List<GARRERIA.Base.Systems.FieldInfo>();

            #region Định nghĩa field

            // Each field takes two flags from an integer table, where any nonzero value counts as
            // true. This first field is the one that receives the marker and the generated code.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(154702), System.Data.DbType.String, A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(7952) != 0));       // Client ID Client ID
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(147211), System.Data.DbType.String, A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(7960) != 0));    // Debtor ID Debtor ID
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(151427), System.Data.DbType.String, A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(7968) != 0));    // Mã ID Type Mã ID Type
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(154721), System.Data.DbType.String, A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(7976) != 0));      // Mã ID Mã ID
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(154744), System.Data.DbType.String, A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(7984) != 0));   // Tên Client Tên Client
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(154773), System.Data.DbType.String, A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(7992) != 0));       // Ngôn ngữ Ngôn ngữ
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(154796), System.Data.DbType.String, A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(8000) != 0));       // SĐT di động SĐT di động
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(154809), System.Data.DbType.String, A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(8008) != 0));     // SĐT cố định SĐT cố định
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(154834), System.Data.DbType.String, A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(8016) != 0));      // Fax Fax
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(151489), System.Data.DbType.String, A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(8024) != 0));    // Email Email
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(154867), System.Data.DbType.String, A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(8032) != 0));      // Website Website
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(154888), System.Data.DbType.String, A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(8040) != 0));      // Chức vụ người đại diện Chức vụ người đại diện
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(154923), System.Data.DbType.String, A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(8048) != 0));    // Họ tên liên lạc Họ tên liên lạc
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(154934), System.Data.DbType.String, A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(8056) != 0));    // Chức vụ người liên lạc Chức vụ người liên lạc
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(154941), System.Data.DbType.String, A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(8064) != 0));    // EMail người liên lạc EMail người liên lạc
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(154952), System.Data.DbType.String, A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(8072) != 0));    // Điện thoại văn phòng Điện thoại văn phòng
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(154985), System.Data.DbType.String, A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(8080) != 0));     // mail người đại diện mail người đại diện
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(155040), System.Data.DbType.String, A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(8088) != 0));    // Ghi chú Ghi chú
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(155081), System.Data.DbType.Decimal, A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(8096) != 0));     // Lương bình quân(USD) (triệu đồng) Lương bình quân (USD) (triệu đồng)
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(155120), System.Data.DbType.Int32, A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(8104) != 0));      // Số lượng nhân viên Số lượng nhân viên
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(155157), System.Data.DbType.String, A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(8112) != 0));    // Ngành làm thue Ngành làm thue
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(155186), System.Data.DbType.String, A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(8120) != 0));   // Ngành nghề thực tế Ngành nghề thực tế
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(155223), System.Data.DbType.String, A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(8128) != 0));    // Nhóm ngành nghề thực tế Nhóm ngành nghề thực tế
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(155274), System.Data.DbType.String, A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(8136) != 0));    // Phân ngành doanh nghiệp Phân ngành doanh nghiệp
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(155323), System.Data.DbType.String, A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(8144) != 0));    // Ngành phụ Ngành phụ
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(155352), System.Data.DbType.String, A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(8152) != 0));    // Nhóm ngành phụ Nhóm ngành phụ
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(155389), System.Data.DbType.Int32, A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(8160) != 0));      // Doanh nghiệp thức bao nhiêu nhân viên Doanh nghiệp thức bao nhiêu nhân viên
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(155440), System.Data.DbType.String, A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(8168) != 0));    // Cấp bậc cấp làm thuê Cấp bậc cấp làm thuê
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(155489), System.Data.DbType.String, A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(8176) != 0));    // Cấp bậc cấp thực tế Cấp bậc cấp thực tế
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(155534), System.Data.DbType.String, A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(8184) != 0));    // Doanh nghiệp thức đang hoạt động Doanh nghiệp thức đang hoạt động
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(155587), System.Data.DbType.String, A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(8192) != 0));    // Năm doanh thu gần nhất Năm doanh thu gần nhất
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(155620), System.Data.DbType.String, A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(8200) != 0));    // Ngành hoạt động gần nhất Ngành hoạt động gần nhất
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(155671), System.Data.DbType.String, A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(8208) != 0));    // Nhóm ngành hoạt động gần nhất Nhóm ngành hoạt động gần nhất
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(155730), System.Data.DbType.Decimal, A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(8216) != 0));     // Tổng số nhân viên (người) Tổng số nhân viên (người)
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(155789), System.Data.DbType.Decimal, A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(8224) != 0));     // Tổng cộng doanh thu (triệu đồng) Tổng cộng doanh thu (triệu đồng)
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(155814), System.Data.DbType.Decimal, A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(8232) != 0));     // Tổng cộng thu nhập làm thuê (triệu đồng) Tổng cộng thu nhập làm thuê (triệu đồng)
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(155839), System.Data.DbType.Decimal, A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(8240) != 0));     // Tổng cộng lương thực tế chi trả (triệu đồng) Tổng cộng lương thực tế chi trả (triệu đồng)
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(153666), System.Data.DbType.String, A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(8248) != 0));    // Thực tế/ cam kết Thực tế/ cam kết
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(155870), System.Data.DbType.String, A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(8256) != 0));    // Thực tế Thực tế
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(155911), System.Data.DbType.Int32, A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(8264) != 0));      // LĐ Nam Lao động nam
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(155944), System.Data.DbType.Int32, A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(8272) != 0));      // LĐ Nữ Lao động Nữ
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(155969), System.Data.DbType.Decimal, A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(8280) != 0));     // Thu nhập làm thuê (Lương) - Nam Thu nhập làm thuê (Lương) - Nam
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(156002), System.Data.DbType.Decimal, A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(8288) != 0));     // Thu nhập làm thuê (Lương) - Nữ Thu nhập làm thuê (Lương) - Nữ
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(156031), System.Data.DbType.Decimal, A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(8296) != 0));     // Thu nhập làm thuê (Lương) - Tỷ VND Thu nhập làm thuê (Lương) - Tỷ VND
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(156058), System.Data.DbType.Decimal, A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(8304) != 0));     // Lương thực tế chi trả - Nam Lương thực tế chi trả - Nam
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(156093), System.Data.DbType.Decimal, A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(8312) != 0));     // Lương thực tế chi trả - Nữ Lương thực tế chi trả - Nữ
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(156122), System.Data.DbType.Decimal, A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(8320) != 0));     // Lương thực tế chi trả - Tỷ VND Lương thực tế chi trả - Tỷ VND
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(156149), System.Data.DbType.Decimal, A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(8328) != 0));     // MST Công ty KT MST Công ty KT
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(153600), System.Data.DbType.String, A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(8336) != 0));    // MST Công ty UT1 MST Công ty UT1
            // This field and the other DateTime fields take date values. Two of them, added
            // further down, are the ones stamped by UpdateData.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(156186), System.Data.DbType.DateTime, A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(8344) != 0));    // Ngày thành lập Ngày thành lập
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(156233), System.Data.DbType.String, A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(8352) != 0));    // Giờ gặp dự kiến Giờ gặp dự kiến
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(156286), System.Data.DbType.DateTime, A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(8360) != 0));    // Ngày gặp dự kiến Ngày gặp dự kiến
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(156329), System.Data.DbType.Decimal, A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(8368) != 0));     // Tỷ lệ lương thực tế/ lương kê TNCN Tỷ lệ lương thực tế/ lương kê TNCN
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(156388), System.Data.DbType.Decimal, A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(8376) != 0));     // Số lượng lao động đóng BHXH (người) Số lượng lao động đóng BHXH (người)
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(12172), System.Data.DbType.String, A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(8384) != 0));       // Người viết Người viết
            // This flag and the next one are Boolean fields. The second one decides in UpdateData
            // whether the second completion date is still updated.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(11982), System.Data.DbType.Boolean, A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(8392) != 0));     // Tìm gấp Tìm gấp
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(12435), System.Data.DbType.Boolean, A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(8400) != 0));     // Đã hoàn thành Đã hoàn thành
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(156435), System.Data.DbType.String, A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(8408) != 0));    // Phần thông tin không phù hợp Phần thông tin không phù hợp
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(156472), System.Data.DbType.String, A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(8416) != 0));    // Năm tài chính Năm tài chính
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(156505), System.Data.DbType.DateTime, A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(8424) != 0));    // Ngày khoá sổ năm tài chính Ngày khoá sổ năm tài chính
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(156532), System.Data.DbType.DateTime, A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(8432) != 0));    // Ngày đăng ký tuyển dụng Ngày đăng ký tuyển dụng
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(84668), System.Data.DbType.Int32, A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(8440) != 0));      // Loại nhu cầu Loại nhu cầu
            // This date is overwritten with today's date on every save of an added or modified
            // row.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(156569), System.Data.DbType.DateTime, A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(8448) != 0));    // Ngày hoàn thành yêu cầu Ngày hoàn thành yêu cầu
            // This date is set to today only while the completion flag is false.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(156596), System.Data.DbType.DateTime, A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(8456) != 0));    // Ngày hoàn thành yêu cầu (Tự do) Ngày hoàn thành yêu cầu (Tự do)
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(156623), System.Data.DbType.String, A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(8464) != 0));    // LĐ Explan Lao động Explan
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(156644), System.Data.DbType.String, A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(8472) != 0));    // LĐ Explan - nhóm LĐ Explan - nhóm

            #endregion
        }

        /// <summary>
        /// AddNew seeds the code field with a marker value instead of a real code, so no number is
        /// taken for a row that is later discarded. CheckBusinessRules and UpdateData both look for
        /// this exact marker, so all three places must use the same value.
        /// </summary>
        public override System.Data.DataRow AddNew()
        {
            // The base row is filled first, and the marker is written after it so that any default
            // the base gives this column is overwritten.
            System.Data.DataRow addrow = base.AddNew();
            addrow[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(154702)] = A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(156663);
            // EndEdit commits the marker so the row is not left open in edit mode when it is
            // returned.
            addrow.EndEdit();
            return addrow;
        }

        /// <summary>
        /// The base rules run first. After that, only rows in the Added state that still hold the
        /// AddNew marker get a code built from a fixed prefix and a formatted GetPr_key number.
        /// </summary>
        public override void CheckBusinessRules()
        {
            base.CheckBusinessRules();
            // Added rows whose marker has been replaced here no longer match in UpdateData, so
            // they do not get a second code there.
            foreach (System.Data.DataRow dr in DataTable.Rows)
            {
                System.Data.DataRow row = (dr);
                if (row.RowState == System.Data.DataRowState.Added)
                {
                    // Rows where the user typed their own code keep it, because only the exact
                    // marker is replaced.
                    if (row[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(154702)].ToString() == A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(156663))
                    {
                        row[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(154702)] = A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(156680) + GARRERIA.Base.Utilities.Functions.GetPr_key(A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(156683), GARRERIAMain, A.cf027be657bcb16aabc59862d553fad18.c7a4c285f65396d2fcd374cf49aa4c9d6).ToString(A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(156716));
                    }
                }
            }
        }

        /// <summary>
        /// Cap nhat du lieu truoc khi luu
        /// </summary>
        public override void UpdateData()
        {
            // Rows that still hold the AddNew marker get a real code here, and every added or
            // modified row gets its date fields stamped. All of this must happen before
            // base.UpdateData runs, or the values would not be part of the save.
            foreach (System.Data.DataRow dr in DataTable.Rows)
            {
                System.Data.DataRow row = (dr);
                // Deleted rows are skipped because reading a column of a deleted DataRow throws
                // DeletedRowInaccessibleException.
                if (row.RowState != System.Data.DataRowState.Deleted)
                {
                    // The marker check does not look at RowState, so any row that has not been
                    // deleted and still holds the marker gets a code, not only added rows.
                    if (row[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(154702)].ToString() == A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(156663))
                    {
                        // A new number is taken from GetPr_key for each row that needs one, so
                        // saving two new rows uses two numbers.
                        string serialNo = GARRERIA.Base.Utilities.Functions.GetPr_key(A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(156727), GARRERIAMain, A.cf027be657bcb16aabc59862d553fad18.c7a4c285f65396d2fcd374cf49aa4c9d6).ToString(A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(156756));
                        string head = string.Empty;
                        // If the SystemVars lookup or its ToString throws, head stays empty and
                        // the code is the formatted number alone.
                        try
                        {
                            head = GARRERIAMain.SystemVars[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(156765)].ToString().Trim();
                        }
                        catch { }
                        // Writing the code puts an unchanged row into the Modified state, so the
                        // RowState test just below also stamps its dates.
                        row[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(154702)] = head + serialNo;
                    }
                    // Both dates use DateTime.Today, which has no time part, so every save on the
                    // same day writes the same value.
                    if (row.RowState == System.Data.DataRowState.Added || row.RowState == System.Data.DataRowState.Modified)
                    {
                        // This date is overwritten on every save of an added or modified row, so
                        // it holds the date of the last save rather than the date the row was
                        // first stored.
                        row[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(156569)] = System.DateTime.Today;
                        // Convert.ToBoolean throws InvalidCastException on DBNull, so the flag
                        // column must hold a value on every row that reaches this point.
                        if (!System.Convert.ToBoolean(row[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(12435)]))
                        {
                            // The second date is set only while the flag is false. Once the flag
                            // is true this date is no longer changed and keeps its last stamped
                            // value.
                            row[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(156596)] = System.DateTime.Today;
                        }
                    }
                }
            }
            // The base save runs last, after all generated codes and dates are in place.
            base.UpdateData();
        }

        // Hàm lấy các dữ liệu khác liên quan đến bảng Dm_Tr_Client
        public override void LoadOtherDm()
        {
            //chi nhánh có quyền truy cập
            if (DataSet.Tables.IndexOf(A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(151502)) < A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(8496))
            {
                // Lookup tables that TableManager builds all use the same two extra arguments, so
                // they share one loading pattern.
                System.Data.DataTable ligne_ChiNhanh = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(151502), A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5553), A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(37454));
            }
            // Ngôn ngữ
            if (DataSet.Tables.IndexOf(A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(156800)) < A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(8500))
            {
                System.Data.DataTable ligne_Language = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(156800), A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5553), A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(37454));
            }
            if (DataSet.Tables.IndexOf(A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(151541)) < A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(8504))
            {
                System.Data.DataTable dm_City = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(151541), A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5553), A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(37454));
            }
            if (DataSet.Tables.IndexOf(A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(156847)) < A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(8508))
            {
                System.Data.DataTable dm_MID = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(156847), A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5553), A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(37454));
            }
            // Kiểu loại doanh nghiệp
            if (DataSet.Tables.IndexOf(A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(156878)) < A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(8512))
            {
                // The three type lists (business kind, ownership and business nature) use the same
                // SQL text before and after the category constant and differ only in the
                // Dm_Ows_Type value joined between them. The constant goes straight into the SQL
                // text, so it has to be a fixed value defined in code.
                GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(156917) + Dm_Ows_Type.TYPE_OF_BUSINESS + A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(157014)), DataSet, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(156878));
            }
            // Kiểu sở hữu doanh nghiệp
            if (DataSet.Tables.IndexOf(A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(157043)) < A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(8516))
            {
                // Same query shape as the list above, filtered by the ownership category.
                GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(156917) + Dm_Ows_Type.TYPE_OF_OWNER + A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(157014)), DataSet, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(157043));
            }
            // Ngành nghề
            if (DataSet.Tables.IndexOf(A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(157076)) < A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(8520))
            {
                // Same query shape again, filtered by the nature-of-business category.
                GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(156917) + Dm_Ows_Type.NATURE_OF_BUSINESS + A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(157014)), DataSet, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(157076));
            }
            // Người viết
            if (DataSet.Tables.IndexOf(A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(157119)) < A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(8524))
            {
                // This list comes from its own fixed SQL text rather than from TableManager.
                System.String sSQL = A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(157150);
                GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(sSQL), DataSet, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(157119));
            }
            //Ngành nghề được yêu cầu
            if (DataSet.Tables.IndexOf(A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(157822)) < A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(8528))
            {
                // The required business line list and its group list below are separate tables,
                // each loaded only when it is missing.
                System.Data.DataTable ligne_Business_Line = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(157822), A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5553), A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(37454));
            }
            // Nhóm ngành nghề được yêu cầu
            if (DataSet.Tables.IndexOf(A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(157847)) < A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(8532))
            {
                System.Data.DataTable ligne_Line_Group = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(157847), A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5553), A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(37454));
            }

            // Ngành nghề phụ
            if (DataSet.Tables.IndexOf(A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(157892)) < A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(8536))
            {
                // The secondary line and secondary group lists follow the same pattern as the
                // required line and group lists above.
                System.Data.DataTable ligne_Secondary = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(157892), A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5553), A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(37454));
            }

            // Nhóm ngành phụ
            if (DataSet.Tables.IndexOf(A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(157925)) < A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(8540))
            {
                System.Data.DataTable ligne_Secondary_Group = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(157925), A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5553), A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(37454));
            }
        }
    }
}
