namespace GARRERIA.HRMBusiness.Hrm_Job
{
    /// <summary>
    /// Định nghĩa các loại JobTran
    /// </summary>
    public static partial class Dm_Job_Tran
    {
        /// <summary>
        /// Check in out mapping cũ
        /// </summary>
        public const string CHECK_IN_OUT_MAP = "CHECK_IN_OUT_MAP";

        /// <summary>
        /// Check in out mapping mới
        /// </summary>
        public const string CHECK_IN_OUT_MAP_V2 = "CHECK_IN_OUT_MAP_V2";

        /// <summary>
        /// Muộn về sớm
        /// </summary>
        public const string EDIT_CHECK_IN_OUT = "EDIT_CHECK_IN_OUT";

        // kiểm tra xem máy nào được phép đăng ký dùm chấm công ...
        /// <summary>
        /// Loại máy chấm công phép đăng ký dùm
        /// </summary>
        public const string REG_CHECK_IN_OUT = "REG_CHECK_IN_OUT";

        // Xin cap nhat thong tin cham cong
        /// <summary>
        /// Đăng ký lỗi chấm công
        /// </summary>
        public const string HR_REQUEST_ERR = "HR_REQUEST_ERR";

        /// <summary>
        /// Quên chấm công
        /// </summary>
        public const string REQUEST_ERR_FORGOT = "REQUEST_ERR_FORGOT";

        /// <summary>
        /// Lỗi kỹ thuật chấm công
        /// </summary>
        public const string REQUEST_ERR_TECH = "REQUEST_ERR_TECH";

        /// <summary>
        /// Cả tháng chấm công
        /// </summary>
        public const string REQUEST_ERR_MONTH = "REQUEST_ERR_MONTH";

        /// <summary>
        /// Xin nghỉ đột xuất
        /// </summary>
        public const string HR_UNEXPECTED_LEAVE = "HR_UNEXPECTED_LEAVE";

        /// <summary>
        /// Xin làm online
        /// </summary>
        public const string HR_WORK_ONLINE = "HR_WORK_ONLINE";

        /// <summary>
        /// Loại Job cho hợp đồng lao động
        /// </summary>
        public const string HR_CONTRACT = "HR_CONTRACT";

        /// <summary>
        /// Loại Job cho phụ lục hợp đồng lao động
        /// </summary>
        public const string HR_CONTRACT_APPENDIX = "HR_CONTRACT_APPENDIX";

        /// <summary>
        /// Thay đổi trạng thái của nhân viên (nhân viên mùa vụ)
        /// </summary>
        public const string HR_EMPLOYEE_STATUS = "HR_EMPLOYEE_STATUS";

        /// <summary>
        /// Tờ trình đến firm mua hàng
        /// </summary>
        public const string ASM_RO_TYPE_BUY = "ASM_RO_TYPE_BUY";

        /// <summary>
        /// Tờ trình piss hoá chất
        /// </summary>
        public const string ASM_PR_ISCHEMICAL = "ASM_PR_ISCHEMICAL";

        /// <summary>
        /// Phiếu đề nghị mua hàng
        /// </summary>
        public const string ASM_REQUEST_PURCHASE = "ASM_REQUEST_PURCHASE";

        /// <summary>
        /// Phiếu đề nghị kết quả
        /// </summary>
        public const string ASM_PURCHASE_REPOSNE = "ASM_PURCHASE_REPOSNE";

        /// <summary>
        /// Loại Job đánh giá KPI
        /// </summary>
        public const string EVALUATION_KPI = "EVALUATION_KPI";

        /// <summary>
        /// Loại Job đánh giá Kaizen
        /// </summary>
        public const string EVALUATION_KAIZEN = "EVALUATION_KAIZEN";

        /// <summary>
        /// KPI đơn vị
        /// </summary>
        public const string EVALUATION_KPI_ORG = "EVALUATION_KPI_ORG";

        // đóng dấu
        /// <summary>
        /// Giấy xin đóng dấu
        /// </summary>
        public const string ASK_TRAN = "ASK_TRAN";


        /// <summary>
        /// Đánh giá hồ sơ năng lực
        /// </summary>
        public const string EVALUATION_PROFILE = "EVALUATION_PROFILE";

        // MBO 
        /// <summary>
        /// Lập lịch tuần
        /// </summary>
        public const string MBO_STAFF_PLAN = "MBO_STAFF_PLAN";

        /// <summary>
        /// Lập biên bản tuần
        /// </summary>
        public const string MBO_STAFF_REPORT = "MBO_STAFF_REPORT";

        /// <summary>
        /// Chọn các goal chung
        /// </summary>
        public const string MBO_COMPANY = "MBO_COMPANY";

        // Đề nghị trình duyệt
        /// <summary>
        /// Đề nghị trình duyệt
        /// </summary>
        public const string RQ_SUBMMISSION = "RQ_SUBMMISSION";

        /// <summary>
        /// Loại Job đánh giá kế hoạch nhân viên đánh giá (hệ thống Sx)
        /// </summary>
        public const string EVALUATION_PLAN = "EVALUATION_PLAN";

        /// <summary> Loại Job đánh giá kế hoạch cấp tổ chức(phòng/bộ phận/tổ) </summary>
        public const string EVALUATION_PLAN_ORG = "EVALUATION_PLAN_ORG";

        /// <summary>
        /// Loại Job Kết quả đánh giá của nhân viên đánh giá (hệ thống Sx)
        /// </summary>
        public const string EVALUATION_PRO = "EVALUATION_PRO";

        /// <summary>
        /// Biên bản lỗi
        /// </summary>
        public const string REPORT_PROTOCOL = "REPORT_PROTOCOL";

        // Đánh giá ứng viên phỏng vấn
        /// <summary>
        /// Đánh giá ứng viên phỏng vấn
        /// </summary>
        public const string EVALUATION_CANDIDATE = "EVALUATION_CANDIDATE";

        // Ứng viên không đạt
        /// <summary>
        /// Ứng viên không đạt
        /// </summary>
        public const string CANDIDATE_NOT_PASS = "CANDIDATE_NOT_PASS";


        // Loại Job vi phạm nhân viên
        /// <summary>
        /// Vi phạm nhân viên
        /// </summary>
        public const string EVALUATION_VIOLATION = "EVALUATION_VIOLATION";


        /// <summary>
        /// Hồ sơ cá nhân
        /// </summary>
        public const string HR_EMPLOYEE_INFO = "HR_EMPLOYEE_INFO";


        /// <summary>
        /// Update thông tin nhân viên
        /// </summary>
        public const string HR_EM_UPDATE_INFO = "HR_EM_UPDATE_INFO";

        // Xin cập nhật thông tin Trạng thái nhân viên
        /// <summary>
        /// Yêu cầu trạng thái nhân viên
        /// </summary>
        public const string HR_EM_STATUS_OFF = "HR_EM_STATUS_OFF";

        // Yêu cầu điều chuyển nội bộ
        /// <summary>
        /// Yêu cầu điều chuyển nội bộ
        /// </summary>
        public const string HR_TRANSFER = "HR_TRANSFER";

        // Và điều chuyển nội bộ nhiều nhân viên
        /// <summary>
        /// Yêu cầu điều chuyển nội bộ nhiều nhân viên
        /// </summary>
        public const string HR_TRANSFER_INTERNAL = "HR_TRANSFER_INTERNAL";

        /// <summary>
        /// Phiếu giao nhận công việc
        /// </summary>
        public const string HRM_JOB = "HRM_JOB";

        /// <summary>
        /// Dự án
        /// </summary>
        public const string DM_PROJECT = "DM_PROJECT";

        /// <summary>
        /// Giao việc
        /// </summary>
        public const string TASK_ASSIGN = "TASK_ASSIGN";

        /// <summary>
        /// Giao việc chi tiết
        /// </summary>
        public const string TASK_ASSIGN_DETAIL = "TASK_ASSIGN_DETAIL";

        /// <summary>
        /// Công việc sản xuất
        /// </summary>
        public const string PRODUCT_JOB = "PRODUCT_JOB";

        /// <summary>
        /// Kế hoạch công việc sản xuất
        /// </summary>
        public const string PRODUCT_JOB_DETAIL = "PRODUCT_JOB_DETAIL";

        // có lương và không lương
        /// <summary>
        /// Đăng ký nghỉ ngày
        /// </summary>
        public const string EMPLOYEE_LEAVE = "EMPLOYEE_LEAVE";

        /// <summary>
        /// Đăng ký nghỉ Có lương ngày
        /// </summary>
        public const string EMPLOYEE_LEAVE_ADAY = "EMPLOYEE_LEAVE_ADAY";

        /// <summary>
        /// Đăng ký nghỉ không lương ngày
        /// </summary>
        public const string EMPLOYEE_LEAVE_NDAY = "EMPLOYEE_LEAVE_NDAY";

        /// <summary>
        /// Công văn  nghỉ phép ngày
        /// </summary>
        public const string EMPLOYEE_LEAVE_NEW = "EMPLOYEE_LEAVE_NEW";

        /// <summary>
        /// Đăng ký nghỉ có lương không lương giờ
        /// </summary>
        public const string EMP_LEAVE_NEW_HOUR = "EMP_LEAVE_NEW_HOUR";

        /// <summary>
        /// Đăng ký nghỉ có lương không lương giờ
        /// </summary>
        public const string EMPLOYEE_LEAVE_V2 = "EMPLOYEE_LEAVE_V2";

        /// <summary>
        /// Xin ưu tiên nghỉ
        /// </summary>
        public const string EMPLOYEE_PRIORITY = "EMPLOYEE_PRIORITY";

        // Nhân viên có kinh nghiệm làm việc trên phần mềm TLE
        /// <summary>
        /// Nhân viên có kinh nghiệm làm việc trên phần mềm TLE
        /// </summary>
        public const string HR_EMPLOYEE_TLE = "HR_EMPLOYEE_TLE";

        /// <summary>
        /// Xem chi phí làm thêm
        /// </summary>
        public const string CLAIM_OT = "CLAIM_OT";

        /// <summary>
        /// Kế hoạch làm thêm
        /// </summary>
        public const string HR_PLAN_OVERTIME = "HR_PLAN_OVERTIME";

        /// <summary>
        /// Kế hoạch làm thêm cuối tuần
        /// </summary>
        public const string HR_HOLIDAY_OVERTIME = "HR_HOLIDAY_OVERTIME";

        /// <summary>
        /// Làm thêm giờ phát sinh trong ngày
        /// </summary>
        public const string HR_INCURRED_OVERTIME = "HR_INCURRED_OVERTIME";
        /// <summary>
        /// Báo cáo làm thêm tạo cho đăng ký nghỉ bù
        /// </summary>
        public const string WORKDAY_OVERTIME_A = "WORKDAY_OVERTIME_A";

        /// <summary>
        /// Xin làm thêm giờ(thay đổi layout mới)
        /// </summary>
        public const string OVERTIME_NEW_V1 = "OVERTIME_NEW_V1";

        /// <summary>
        /// Chi tiết xin làm thêm giờ(thay đổi layout mới)
        /// </summary>
        public const string OT_NEW_V1_DETAIL = "OT_NEW_V1_DETAIL";

        /// <summary>
        /// Làm thêm giờ theo ca ngày ,giờ(thay đổi layout mới)
        /// </summary>
        public const string HR_PLAN_OVERTIME_V2 = "HR_PLAN_OVERTIME_V2";

        /// <summary>
        /// Phiếu kế hoạch
        /// </summary>
        public const string OT_PLAN = "OT_PLAN";

        /// <summary>
        /// Phiếu TK thực tế
        /// </summary>
        public const string OT_REAL = "OT_REAL";

        /// <summary>
        /// Phiếu Result đơn vị
        /// </summary>
        public const string OT_PLAN_ORG = "OT_PLAN_ORG";

        /// <summary>
        /// Phiếu thông kê thực tế đơn vị
        /// </summary>
        public const string OT_REAL_ORG = "OT_REAL_ORG";

        /// <summary>
        /// Kế hoạch đổi ca
        /// </summary>
        public const string SWITCH_SHIFT_PLAN = "SWITCH_SHIFT_PLAN";

        /// <summary>
        /// Kế hoạch đổi ca control mới
        /// </summary>
        public const string SWITCH_SHIFT_PLAN_V2 = "SWITCH_SHIFT_PLAN_V2";

        /// <summary>
        /// Kể hoạch Đào tạo From Word
        /// </summary>
        public const string TRAINING_DOCUMENT = "TRAINING_DOCUMENT";

        /// <summary>
        /// Chỉnh sửa Kể hoạch Đào tạo
        /// </summary>
        public const string EDIT_TRAINING_DOC = "EDIT_TRAINING_DOC";

        /// <summary>
        /// Đề xuất ứng viên tham gia vào khoá học
        /// </summary>
        public const string TRAINING_EMPLOYEE = "TRAINING_EMPLOYEE";
        /// <summary>
        /// Khoá đào tạo
        /// </summary>
        public const string TRAINING_COURSE = "TRAINING_COURSE";

        /// <summary>
        /// Xác nhận khoá học
        /// </summary>
        public const string TRAINING_CONFIRM = "TRAINING_CONFIRM";

        /// <summary>
        /// Thiết lập kế hoạch sử dụng đát tạo từ nhu cầu của Ứng viên
        /// </summary>
        public const string TRAINING_NEED = "TRAINING_NEED";

        /// <summary>
        /// Đào tạo nhóm
        /// </summary>
        public const string TRAIN_GROUP_PLAN = "TRAIN_GROUP_PLAN";

        /// <summary>
        /// Chuyển sản xuất1
        /// </summary>
        public const string JOB_REQUEST = "JOB_REQUEST";

        /// <summary>
        /// Thanh toán tiền tình trạm xăng
        /// </summary>
        public const string REQUEST_PAYMENT = "REQUEST_PAYMENT";

        /// <summary>
        /// Tạm ứng thanh toán tình trạm xăng
        /// </summary>
        public const string REQUEST_ADVANCE = "REQUEST_ADVANCE";

        /// <summary>
        /// Phiếu công tác
        /// </summary>
        public const string HR_TRAVEL_BUSSINESS = "HR_TRAVEL_BUSSINESS";

        /// <summary>
        /// Phiếu phiên dịch
        /// </summary>
        public const string HR_BS_TRAVEL_A = "HR_BS_TRAVEL_A";

        /// <summary>
        /// Phiếu tài xế
        /// </summary>
        public const string HR_BS_TRAVEL_B = "HR_BS_TRAVEL_B";

        /// <summary>
        /// Đăng ký tủ Shift
        /// </summary>
        public const string DM_SHIFT_LOCKER = "DM_SHIFT_LOCKER";

        /// <summary>
        /// Tin tức PQ
        /// </summary>
        public const string NEWS_CHECK = "NEWS_CHECK";

        /// <summary>
        /// Tài liệu Office
        /// </summary>
        public const string OFM_DOCUMENT = "OFM_DOCUMENT";

        /// <summary>
        /// Its value differs from OFM_DOCUMENT's, so code that compares codes for equality treats
        /// the two as separate kinds. Being a const, the string is copied into every assembly that
        /// uses it at compile time, so changing it needs those assemblies rebuilt as well.
        /// </summary>
        public const string OFM_DOC = "OFM_DOC";

        /// <summary>
        /// Phiếu công khai giờ công
        /// </summary>
        public const string TIMESHEET_DETAIL = "TIMESHEET_DETAIL";

        /// <summary>
        /// Phiếu phạt
        /// </summary>
        public const string DEDUCTION_SLIP = "DEDUCTION_SLIP";

        /// <summary>
        /// Phiếu đổi công thường
        /// </summary>
        public const string CONTSHIP = "CONTSHIP";

        /// <summary>
        /// Phiếu đổi công quản lý
        /// </summary>
        public const string SUPERVION = "SUPERVION";

        /// <summary>
        /// Làm bài Test (Module đánh giá năng lực)
        /// </summary>
        public const string QS_TEST = "QS_TEST";

        /// <summary>
        /// Phòng họp công ty
        /// </summary>
        public const string MEETING_ROOM = "MEETING_ROOM";

        /// <summary>
        /// Phòng họp dịch vụ
        /// </summary>
        public const string MEETING_ROOM_SERVICE = "MEETING_ROOM_SERVICE";

        /// <summary>
        /// Tài liệu quản lý
        /// </summary>
        public const string DOCUMENT_MANAGEMENT = "DOCUMENT_MANAGEMENT";

        /// <summary>
        /// Dán tem in chính
        /// </summary>
        public const string MES_BARCODE = "MES_BARCODE";

        /// <summary>
        ///  Dán tem in Cứng sản phẩm điện
        /// </summary>
        public const string MES_BOM = "MES_BOM";

        /// <summary>
        /// In barcode nhân viên
        /// </summary>
        public const string EMPLOYEE_BARCODE = "EMPLOYEE_BARCODE";

        /// <summary>
        /// Thiết lập phiếu đánh giá trên hại kế hoạch sx
        /// </summary>
        public const string HIS_RATE = "HIS_RATE";

        /// <summary>
        /// Quy định về đồng phục
        /// </summary>
        public const string UNIFORM = "UNIFORM";

        /// <summary>
        /// Kế hoạch làm thêm giờ phát sinh phục vụ sản xuất
        /// </summary>
        public const string PLAN_OT_ITEM = "PLAN_OT_ITEM";

        /// <summary>
        /// Khách hàng xuất ăn ngoài giờ
        /// </summary>
        public const string MEAL_CUSTOMER = "MEAL_CUSTOMER";

        /// <summary>
        /// Đăng ký sổ tiếp phiên dịch biển
        /// </summary>
        public const string OFM_TRAN_BOOKING = "OFM_TRAN_BOOKING";

        /// <summary>
        /// Phiếu Vote & Đánh giá
        /// </summary>
        public const string HR_VOTE_CREATE = "HR_VOTE_CREATE";

        /// <summary>
        /// Thông Tin ngày Công (Tách biệt LTS&HLD)
        /// </summary>
        public const string OFM_WORK_INFOR = "OFM_WORK_INFOR";

        /// <summary>
        /// Thông Tin ngày Công (Tách biệt Special)
        /// </summary>
        public const string OFM_WORK_INFOR_SP = "OFM_WORK_INFOR_SP";

        /// <summary>
        /// Thông Tin ngày Công Mới (Công số liệu - Deposit)
        /// </summary>
        public const string OFM_WORK_INFOR_OTHER = "OFM_WORK_INFOR_OTHER";

        /// <summary>
        /// Thông Tin ngày Công Mới (Công số liệu - Deposit)
        /// </summary>
        public const string OFM_WORK_OTHER_2 = "OFM_WORK_OTHER_2";


        /// <summary>
        /// Phiếu ý kiến phản hồi
        /// </summary>
        public const string HR_FEEDBACK = "HR_FEEDBACK";

        /// <summary>
        /// Bảng Lương
        /// </summary>
        public const string PR_SA_PAYROLL = "PR_SA_PAYROLL";

        /// <summary>
        /// Nguồn cung cấp
        /// </summary>
        public const string DG_PLAN_SOURCE = "DG_PLAN_SOURCE";

        /// <summary>
        /// Điều độ .XNK(ItemList)
        /// </summary>
        public const string DG_PLAN_IM_EXPORT = "DG_PLAN_IM_EXPORT";

        /// <summary>
        /// Kế hoạch Nhập
        /// </summary>
        public const string DG_PLAN_IMPORT = "DG_PLAN_IMPORT";

        /// <summary>
        /// Kế hoạch Nhập ( Cảng Dung Quất )
        /// </summary>
        public const string DG_PLAN_IMPORT_TO = "DG_PLAN_IMPORT_TO";

        /// <summary>
        /// Kế hoạch Nhập ( Cảng Đã Nẵng )
        /// </summary>
        public const string DG_PLAN_IMPORT_DO = "DG_PLAN_IMPORT_DO";

        /// <summary>
        /// Kế hoạch Nhập ( Cảng Phú Mỹ )
        /// </summary>
        public const string DG_PLAN_IMPORT_FO = "DG_PLAN_IMPORT_FO";


        /// <summary>
        /// Kế hoạch Xuất
        /// </summary>
        public const string DG_EXPORT_ITEM = "DG_EXPORT_ITEM";

        /// <summary>
        /// Kế hoạch Xuất Phú Mỹ
        /// </summary>
        public const string DG_EXPORT_ITEM_FO = "DG_EXPORT_ITEM_FO";

        /// <summary>
        /// Nhập Từ Cảng
        /// </summary>
        public const string DG_IMPORT_BOOK = "DG_IMPORT_BOOK";

        /// <summary>
        /// Xuất Bồn
        /// </summary>
        public const string DG_EXPORT_BOOK = "DG_EXPORT_BOOK";

        /// <summary>
        /// Chuyển sản xuất nội bồn
        /// </summary>
        public const string DG_CHANGE_BOOK = "DG_CHANGE_BOOK";

        /// <summary>
        ///  Kế hoạch Nhập Ethanol 100 Từ Cảng
        /// </summary>
        public const string DG_PLAN_IMPORT_E100 = "DG_PLAN_IMPORT_E100";

        /// <summary>
        /// Chuyển hàng giữa 2 bồn nước
        /// </summary>
        public const string DG_TANK_TRANS = "DG_TANK_TRANS";
        /// <summary>
        /// Chuyển hàng giữa 2 bồn (1)
        /// </summary>
        public const string DG_TANK_TRANS1 = "DG_TANK_TRANS1";

        /// <summary>
        /// Chuyển hàng giữa 2 bồn (2)
        /// </summary>
        public const string DG_TANK_TRANS2 = "DG_TANK_TRANS2";

        /// <summary>
        /// Chuyển hàng giữa 2 bồn (3)
        /// </summary>
        public const string DG_TANK_TRANS3 = "DG_TANK_TRANS3";

        /// <summary>
        /// Công ích
        /// </summary>
        public const string HRM_WIN = "HRM_WIN";

        /// <summary>
        /// Essx
        /// </summary>
        public const string PLAN_STATIONERY = "PLAN_STATIONERY";

        /// <summary>
        /// Tran Essx
        /// </summary>
        public const string TRAN_STATIONERY = "TRAN_STATIONERY";

        /// <summary>
        /// Xử phạt kỷ luật
        /// </summary>
        public const string DISCIPLINARY_TREAT = "DISCIPLINARY_TREAT";

        /// <summary>
        /// Bản tường trình
        /// </summary>
        public const string STATEMENT_INCIDENT = "STATEMENT_INCIDENT";

        /// <summary>
        /// Bản tường tường tự kiểm điểm
        /// </summary>
        public const string SELF_CRITICISM = "SELF_CRITICISM";

        /// <summary>
        /// Biên bản cuộc họp
        /// </summary>
        public const string MINUTES_MEETING = "MINUTES_MEETING";

        /// <summary>
        /// Thư mời
        /// </summary>
        public const string MEETING_INVITATION = "MEETING_INVITATION";

        /// <summary>
        /// Quyết định xử phạt kỷ luật
        /// </summary>
        public const string DISCIPLINARY_ACTION = "DISCIPLINARY_ACTION";

        /// <summary>
        /// Quyết định khen thưởng kỷ luật
        /// </summary>
        public const string DISCIPLINARY_REWARD = "DISCIPLINARY_REWARD";

        /// <summary>
        /// Thư mời
        /// </summary>
        public const string MEETING_REWARD = "MEETING_REWARD";

        /// <summary>
        /// Phiếu điện
        /// </summary>
        public const string MAINTENANCE_TICKET = "MAINTENANCE_TICKET";

        /// <summary>
        /// Phiếu xin / Phiếu chạy KH Mtn
        /// </summary>
        public const string TICKET_PLAN = "TICKET_PLAN";

        /// <summary>
        /// Tạo bản thu mua nguyên liệu màng thùng
        /// </summary>
        public const string ASM_BUY_MATERIAL = "ASM_BUY_MATERIAL";

        /// <summary>
        /// Bàn giao giữa kíp
        /// </summary>
        public const string DG_SHIFT_HANDOVER = "DG_SHIFT_HANDOVER";

        /// <summary>
        /// Bàn Giao giữa kíp H101
        /// </summary>
        public const string DG_HANDOVER_H101 = "DG_HANDOVER_H101";


        /// <summary>
        /// yêu cầu công việc (TLE)
        /// </summary>
        public const string JOB_TRAN_REQUEST = "JOB_TRAN_REQUEST";


        /// <summary>
        /// đăng ký nghỉ phép
        /// </summary>
        public const string HR_LEAVE_PLAN = "HR_LEAVE_PLAN";
        /// <summary>
        /// Code for editing a leave plan, kept apart from HR_LEAVE_PLAN. An equality check against
        /// one code never matches the other.
        /// </summary>
        public const string HR_EDIT_LEAVE_PLAN = "HR_EDIT_LEAVE_PLAN";

        /// <summary>
        /// công văn đến
        /// </summary>
        public const string IN_DOCUMENT = "IN_DOCUMENT";

        /// <summary>
        /// công văn đi
        /// </summary>
        public const string OUT_DOCUMENT = "OUT_DOCUMENT";

        /// <summary>
        /// Chữ ký số
        /// </summary>
        public const string DOC_SIGNATURE = "DOC_SIGNATURE";


 	    /// <summary>
        /// ứng viên chức danh
        /// </summary>
        public const string CANDIDATES_POSITION = "CANDIDATES_POSITION";

        /// <summary>
        /// ứng viên văn phòng
        /// </summary>
        public const string CANDIDATES_OFFICIAL = "CANDIDATES_OFFICIAL";
        /// <summary>
        /// tạo điều lệnh
        /// </summary>
        public const string DISPATCH_ORDER = "DISPATCH_ORDER";

        /// <summary>
        /// phúc lợi nhân viên
        /// </summary>
        public const string WELFARE_REQUEST = "WELFARE_REQUEST";

        /// <summary>
        /// Đăng ký cấp lại thẻ
        /// </summary>
        public const string CARD_RENEW = "CARD_RENEW";

        /// <summary>
        /// kiểm tra thai sản
        /// </summary>
        public const string PREG_CONFIRM = "PREG_CONFIRM";
        /// <summary>
        /// hủy những loại đơn đã đăng ký
        /// </summary>
        public const string CANCEL_REQUEST = "CANCEL_REQUEST";
        /// <summary>
        /// đăng ký đào tạo
        /// </summary>
        public const string TEST_RESULT = "TEST_RESULT";
        /// <summary>
        /// đăng ký đào tạo
        /// </summary>
        public const string TEST_EXAM = "TEST_EXAM";
        /// <summary>
        /// đăng ký đào tạo
        /// </summary>
        public const string TRAINING_YEAR = "TRAINING_YEAR";

        /// <summary>
        /// video in/ out
        /// </summary>
        public const string EMP_OUT = "EMP_OUT";

        /// <summary>
        /// Each const value here spells out its own name exactly, as elsewhere in this class. A
        /// const can serve as a switch case label or an attribute argument. Callers compiled
        /// against an older value keep that old value until they are rebuilt.
        /// </summary>
        public const string REPARIR_OUTSOURCE = "REPARIR_OUTSOURCE";
        /// <summary>
        /// Electronic contract code, distinct from HR_CONTRACT and HR_CONTRACT_APPENDIX. Equality
        /// checks keep the three apart.
        /// </summary>
        public const string HR_ECONTRACT = "HR_ECONTRACT";
        /// <summary>
        /// Like the other consts in this class, this value can be used in switch case labels,
        /// unlike the static fields in the region below.
        /// </summary>
        public const string RPT_CV_EMPLOYEE = "RPT_CV_EMPLOYEE";
        /// <summary>
        /// This is the last const in the class. From here on, members are static string fields.
        /// </summary>
        public const string MESSAGE_TEMPLATE = "MESSAGE_TEMPLATE";
        #region shared property


        /// <summary>
        /// Template View Dữ liệu yêu cầu khởi tạo Phân quyền người khai báo trên Windows (HRM)
        /// </summary>
        public static string TEMP_INFO_LOGIN_KEY = @"V_HR_ATTACHMENT_INFO_SELECT_UPT";
        /// <summary>
        /// Template View Dữ liệu Phân quyền người khai báo phản hồi (SW)
        /// </summary>
        public static string TEMP_FEEDBACK_LOGIN = @"V_HR_ATTACHMENT_FEED_SELECT_UPT";

        /// <summary>
        /// Template View Dữ liệu Phần mềm xóa ảnh, cmt
        /// </summary>
        public static string TEMP_DEL_ACTIVE = @"V_HR_ATTACHMENT_DEL_SELECT_UPT";



        //TÀI SẢN
        /// <summary>
        /// yêu cầu tài sản
        /// </summary>
        public static string HR_ASSET_RQ = "HR_ASSET_RQ";
        /// <summary>
        /// yêu cầu bảo hành
        /// </summary>
        public static string HR_ASSET_WARRANTY = "HR_ASSET_WARRANTY";
        /// <summary>
        /// Xuất kiểm kê
        /// </summary>
        public static string HR_ASSET_INVENTORY = "HR_ASSET_INVENTORY";
        /// <summary>
        /// yêu cầu kiểm kê
        /// </summary>
        public static string HR_ASSET_INVENTORY_REPORT = "HR_ASSET_INVENTORY_REPORT";
        /// <summary>
        /// xuất kiểm kê
        /// </summary>
        public static string HR_ASSET_INV_RQ = "HR_ASSET_INV_RQ";

        /// <summary>
        /// Yêu cầu luân chuyển tài sản
        /// </summary>
        public static string HR_ASSET_ROTATION = "HR_ASSET_ROTATION";
        /// <summary>
        /// Yêu Cầu Sữa Chữa Tài Sản
        /// </summary>
        public static string HR_ASSET_REPAIR = "HR_ASSET_REPAIR";
        /// <summary>
        /// Yêu Cầu Bàn Giao Tài Sản
        /// </summary>
        public static string ASM_ASSET_INSPECTION = "ASM_ASSET_INSPECTION";
        /// <summary>
        /// Tài Sản 
        /// </summary>
        public static string HR_ASSETS_DETAIL = "HR_ASSETS_DETAIL";
        /// <summary>
        /// Nhật ký
        /// </summary>
        public static string ASM_MAINTENANCE_LOG = "ASM_MAINTENANCE_LOG";
        /// <summary>
        /// Xem thông tin chuyển nhượng tài sản
        /// </summary>
        public static string AS_ASSET_DEP_INFO = "AS_ASSET_DEP_INFO";

        /// <summary>
        /// QH Bảo trì tài sản
        /// </summary>
        public static string ASM_MAINTAIN_PLAN = "ASM_MAINTAIN_PLAN";
        /// <summary>
        /// Loại Phiếu Y/c Cấp Tài Sản
        /// </summary>
        public static string ASM_RO_TYPE_ALLOC = "ASM_RO_TYPE_ALLOC";
        /// <summary>
        /// Loại Phiếu Chuyển Tài Sản
        /// </summary>
        public static string ASM_RO_TYPE_TRANS = "ASM_RO_TYPE_TRANS";
        /// <summary>
        /// Loại Phiếu Mobile Luân chuyển
        /// </summary>
        public static string ASM_ROTATION_MOBILE = "ASM_ROTATION_MOBILE";
        /// <summary>
        /// Loại Phiếu YC Mua Văn Phòng Phẩm
        /// </summary>
        public static string ASM_RO_TYPE_P_LIQ = "ASM_RO_TYPE_P_LIQ";
        /// <summary>
        /// Loại Phiếu YC Thanh Lý
        /// </summary>
        public static string ASM_RO_TYPE_LIQ = "ASM_RO_TYPE_LIQ";
        /// <summary>
        /// Loại Phiếu Y/c Mượn Tài Sản
        /// </summary>
        public static string ASM_RO_TYPE_BORROW = "ASM_RO_TYPE_BORROW";
        /// <summary>
        /// Loại Phiếu Tài Trả Tài Sản
        /// </summary>
        public static string ASM_RO_TYPE_RETURN = "ASM_RO_TYPE_RETURN";
        /// <summary>
        /// Loại Phiếu Cập Nhật Tình Trạng Tài Sản
        /// </summary>
        public static string ASM_RO_TYPE_STUS = "ASM_RO_TYPE_STUS";
        /// <summary>
        /// Yêu cầu kiểm tra thiết bị
        /// </summary>
        public static string TECH_INSPECT_ASSETS = "TECH_INSPECT_ASSETS";
        /// <summary>
        /// Phiếu Mượn Tài Sản
        /// </summary>
        public static string ASM_ASSETS_BORROW = "ASM_ASSETS_BORROW";

        /// <summary>
        /// Báo cáo Sự cố Máy Tính
        /// </summary>
        public static string ASM_MT_CRASH_REPORT = "ASM_MT_CRASH_REPORT";

        //Đánh giá năng lực

        /// <summary>
        /// Đánh giá năng lực nhân viên (Kế hoạch)
        /// </summary>
        public static string EVALUATION = "EVALUATION";


        /// <summary>
        /// Đánh giá năng lực nhân viên (Kết thúc)
        /// </summary>
        public static string EVALUATION_WORK = "EVALUATION_WORK";

        /// <summary>
        /// Năm kế hoạch Đánh giá năng lực nhân viên
        /// </summary>
        public static string EVALUATION_YEAR = "EVALUATION_YEAR";

        /// <summary>
        /// Đánh giá năng lực nhân viên theo hợp đồng
        /// </summary>
        public static string CONTRACT_EVALUATION = "CONTRACT_EVALUATION";

        /// <summary>
        /// Đánh giá hợp đồng ( mẫu mới )
        /// </summary>
        public static string CONTRACT_EVA_NEW = "CONTRACT_EVA_NEW";

        /// <summary>
        /// Đánh giá năng lực nhân viên theo gói
        /// </summary>
        public static string EVALUATION_BY_SETUP = "EVALUATION_BY_SETUP";

        //Quản lý đất và mua bán hồ sơ đất

        /// <summary>
        /// Quản lý đất
        /// </summary>
        public static string LAND_ASSET = "LAND_ASSET";
        /// <summary>
        /// Ngân hàng hồ sơ đất
        /// </summary>
        public static string LAND_FILES = "LAND_FILES";

        /// <summary>
        /// Xét duyệt ứng viên tuyển dụng
        /// </summary>
        public static string REC_CANDIDATE = "REC_CANDIDATE";

        /// <summary>
        /// Mô Tả Công việc
        /// </summary>
        public static string REC_JOB_DESCRIPTION = "REC_JOB_DESCRIPTION";

        /// <summary>
        /// Kế hoạch tuyển dụng
        /// </summary>
        public static string REC_JOB_YEAR = "REC_JOB_YEAR";
        /// <summary>
        /// Kế hoạch tuyển dụng bổ sung(phát sinh thêm làm mới cái file kế hoạch tuyển) 
        /// </summary>
        public static string REC_JOB_UNEXPECTED = "REC_JOB_UNEXPECTED";
        /// <summary>
        /// Xét duyệt theo kế hoạch tuyển dụng
        /// </summary>
        public static string REC_DETERMINATION = "REC_DETERMINATION";

        /// <summary>
        /// Tuyển dụng phiếu yêu cầu
        /// </summary>
        public static string HR_RECRUITMENT_JOB = "HR_RECRUITMENT_JOB";
        /// <summary>
        /// Bảng Lương
        /// </summary>
        public static string PR_SALARY = "PR_SALARY";
        /// <summary>
        /// Phiếu Lương
        /// </summary>
        public static string PAYSLIP = "PAYSLIP";
        /// <summary>
        /// Xin tạm ứng
        /// </summary>
        public static string PR_SALARY_ADVANCE = "PR_SALARY_ADVANCE";
        /// <summary>
        /// Đăng ký tính lương
        /// </summary>
        public static string PR_PAYROLL = "PR_PAYROLL";

        /// <summary>
        /// Phản hồi thư
        /// </summary>
        public static string HR_VM_MAIL_RESPOND = "HR_VM_MAIL_RESPOND";

        /// <summary>
        /// Đăng ký phòng họp
        /// </summary>
        public static string HR_VM_REGISTER = "HR_VM_REGISTER";

        /// <summary>
        /// Đăng ký phòng họp
        /// </summary>
        public static string HR_VM_REGISTER_IN = "HR_VM_REGISTER_IN";
        /// <summary>
        /// Meeting-room registration code, separate from HR_VM_REGISTER and HR_VM_REGISTER_IN. This
        /// is a static field, not readonly, so any code can reassign it at run time. Callers read
        /// its current value rather than a copy fixed at compile time, and it cannot be used as a
        /// switch case label.
        /// </summary>
        public static string HR_VM_REGISTER_V2 = "HR_VM_REGISTER_V2";   //Phòng họp áp dụng phần mềm TikiClone

        /// <summary>
        /// Thông tin tăng giảm lao động
        /// </summary>
        public static string HR_INFO_TEMP_NEW = "HR_INFO_TEMP_NEW";
        /// <summary>
        /// This static field is mutable like its neighbours in this region. A switch over job codes
        /// has to test it with an if or equality check, not a case label.
        /// </summary>
        public static string CRM_CONTRACT_CHECK = "CRM_CONTRACT_CHECK";
        /// <summary>
        /// Yêu cầu ngoài đơn vị
        /// </summary>
        public static string REC_REQUEST_ORG = "REC_REQUEST_ORG";

        /// <summary>
        /// Phòng họp dịch vụ chi tiết
        /// </summary>
        public static string MEETING_ROOM_DETAIL = "MEETING_ROOM_DETAIL";
        /// <summary>
        /// This static field has no counterpart const. Its value differs from MEETING_ROOM_DETAIL
        /// and MEETING_ROOM_SERVICE, so exact string comparison keeps each of them separate.
        /// </summary>
        public static string MEETING_ROOM_NOTE = "MEETING_ROOM_NOTE";
        #endregion
    }
}
