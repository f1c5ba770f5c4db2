/*
 * Describes the columns of an employee information view. LoadFields replaces FieldCollection with
 * a new list and appends one FieldInfo per column. Each FieldInfo comes from
 * GARRERIAMain.FieldManager.GetFieldInfo, which receives TableName, a column name and a
 * System.Data.DbType. After the last Add, ExcludedFieldList is set to a comma-separated string of
 * three names. The method touches only FieldCollection, ExcludedFieldList, TableName and the
 * FieldManager lookup, and it reads TableName on every lookup, so TableName needs to hold its
 * value before LoadFields runs.
 */
using System.Collections.Generic;
using System.Data;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;

namespace GARRERIA.HRMBusiness.HR {
    public partial class Hr_Employee_Info_View : ObjectBase {
        /// <summary>
        /// The method takes no arguments and returns nothing. Its whole effect is the two
        /// assignments to FieldCollection and ExcludedFieldList, and GetFieldInfo supplies all the
        /// column metadata. If any lookup throws, the method stops partway. FieldCollection then
        /// holds only the entries added before the failing line, and ExcludedFieldList keeps its
        /// earlier value because it is assigned last.
        /// </summary>
        public override void LoadFields() {
            // The method assigns a new list instead of clearing the old one, so calling it again
            // rebuilds the schema from nothing with the same entries in the same order, without
            // doubling them. Any reference to FieldCollection taken before this line still points
            // at the old list and does not see the entries added below.
            FieldCollection = new List<FieldInfo>();
            // Entries land in the list in the order these lines are written: EMPLOYEE_ID is at
            // index 0 and EMPLOYEE_CODE at index 1. Code that reads FieldCollection by position
            // depends on this order, and inserting a line shifts every later index by one. Every
            // call in this method passes true as the fourth argument.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EMPLOYEE_ID", DbType.Int64, true));
            // Codes such as EMPLOYEE_CODE, EMPLOYEE_SIN and EMPLOYEE_EIN are mapped as
            // DbType.String, so a value like "007" keeps its leading zeros. An Int64 column would
            // hold that value only as 7 and could not hold letters at all.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EMPLOYEE_CODE", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EMPLOYEE_NAME", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EMPLOYEE_SIN", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EMPLOYEE_EIN", DbType.String, true));
            // Department, sub-department, job type and job position each come as a pair with a
            // shared prefix: an Int64 key column followed by a String _DESC column. JOB_GRADE_ID
            // has no _DESC partner with its own prefix; the next line is JOB_DESC.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DEPARTMENT_ID", DbType.Int64, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DEPARTMENT_DESC", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SUB_DEPARTMENT_ID", DbType.Int64, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SUB_DEPARTMENT_DESC", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "JOB_TYPE_ID", DbType.Int64, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "JOB_TYPE_DESC", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "JOB_POSITION_ID", DbType.Int64, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "JOB_POSITION_DESC", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "JOB_GRADE_ID", DbType.Int64, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "JOB_DESC", DbType.String, true));
            // ALIAS_NAME comes before ALIAS_ID, the reverse of the key-then-description order used
            // above. The difference matters only to code that relies on positions in
            // FieldCollection.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ALIAS_NAME", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ALIAS_ID", DbType.Int64, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "GARRERIA_USER_ID", DbType.Int64, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "GARRERIA_USERNAME", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "GARRERIA_PERSON_ID", DbType.Int64, true));
            // The name is registered both whole, as FULL_NAME, and in parts: first, middle, last,
            // prefix and suffix, all String. Nothing in this method ties the parts to the whole.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FULL_NAME", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FIRST_NAME", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "MIDDLE_NAME", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "LAST_NAME", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PREFIX_DESC", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SUFFIX_DESC", DbType.String, true));
            // DATE_OF_BIRTH is the first DbType.DateTime column. The passport, hire, visa permit,
            // driving licence expiry, termination, dependant expiry and group insurance visa dates
            // below use the same type.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DATE_OF_BIRTH", DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "GENDER_ID", DbType.Int64, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "GENDER_DESC", DbType.String, true));
            // There are three e-mail columns, each registered separately as String: EMAIL_ADDRESS
            // here, and PERSONAL_EMAIL and OFFICIAL_EMAIL further down.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EMAIL_ADDRESS", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EMERGENCY_CONTACT_PERSON", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EMERGENCY_PHONE", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PERSONAL_MOBILE_PHONE", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PERSONAL_HOME_PHONE", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PERSONAL_ADDRESS", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "WORK_PHONE", DbType.String, true));
            // Passport issue and expiry are separate DateTime columns. GetFieldInfo is given no
            // link between them, so this method makes no check that expiry comes after issue.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ISSUE_DATE_PASSPORT", DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EXPIRY_DATE_PASSPORT", DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PASSPORT_NUMBER", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "HIRE_DATE", DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "LOCATION_OF_WORK", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "NATIONALITY_ID", DbType.Int64, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "NATIONALITY_DESC", DbType.String, true));
            // MARITAL_STATUS is an Int64 code whose text is in MARITAL_DESC. This is the same
            // code-plus-description shape as NATIONALITY_ID and NATIONALITY_DESC just above,
            // although the code column's name has no _ID suffix.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "MARITAL_STATUS", DbType.Int64, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "MARITAL_DESC", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "HEIGHT_CM", DbType.Int64, true));
            // BMI_INDEX is the only DbType.Double in this method. A value such as 22.5 keeps its
            // fraction here, whereas the Int64 columns on either side, HEIGHT_CM and WEIGHT_KG,
            // hold only whole numbers and could store 22 or 23 but not 22.5.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "BMI_INDEX", DbType.Double, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "WEIGHT_KG", DbType.Int64, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "NO_DEPENDENTS", DbType.Int64, true));
            // SPONSOR_TYPE is an Int64 code. The visa permit number and position number that
            // follow are String, so any non-digit characters in them are kept.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SPONSOR_TYPE", DbType.Int64, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "VISA_PERMIT_NUMBER", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "VISA_PERMIT_EXPIRY_DATE", DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "VISA_PERMIT_ISSUE_DATE", DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "VISA_PERMIT_POSITION_NO", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DRIVING_LICENSE_CATEGORY", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DRIVING_LICENSE_NO", DbType.String, true));
            // DRIVING_LICENSE_EX_DATE is registered here, but the licence issue date appears much
            // later as DRIVING_LICENSE_ISSUE_DATE. Related columns are not grouped, so search the
            // whole method before adding a column that may already exist.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DRIVING_LICENSE_EX_DATE", DbType.DateTime, true));
            // IMG_NAME is a String, and its companion IMG_PATH is registered far below. The same
            // name-and-path split recurs for the licence photo, the rent contract, the Emirates ID
            // card photo and the basic document columns, all String.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "IMG_NAME", DbType.String, true));
            // The termination block has one DateTime, one String reason and three Int64 codes.
            // This method uses no DbType.Boolean anywhere, so columns whose names read like yes/no
            // values, such as TERMINATION_NOT_ELIGIBLE, ENABLE_BIO, MODIFIED and TRANSFERRED, are
            // Int64 whole numbers.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TERMINATION_DATE", DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TERMINATION_TYPE", DbType.Int64, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TERMINATION_REASON", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TERMINATION_NOT_ELIGIBLE", DbType.Int64, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TERMINATION_PAYMENT_METHOD", DbType.Int64, true));
            // CONTRACT_PERIOD is Int64, but LEAVES_ENTITLEMENT_PERIOD right after it is String.
            // Comparing the two numerically needs the second one converted first.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CONTRACT_PERIOD", DbType.Int64, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "LEAVES_ENTITLEMENT_PERIOD", DbType.String, true));
            // Two bank slots follow, suffixed _1 and _2. Each has the same six columns in the same
            // order and with the same types: bank key, account number, IBAN, SWIFT, account type
            // and salary transfer. A column added to one slot has no counterpart in the other
            // unless it is added there too.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "BANK_ID_1", DbType.Int64, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "BANK_ACCOUNT_NUMBER_1", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "BANK_IBAN_1", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "BANK_SWIFT_1", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "BANK_ACCOUNT_TYPE_1", DbType.Int64, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SALARY_TRANSFER_1", DbType.Int64, true));
            // The second bank slot starts exactly six positions after BANK_ID_1 and mirrors the
            // first slot's lines one for one.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "BANK_ID_2", DbType.Int64, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "BANK_ACCOUNT_NUMBER_2", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "BANK_IBAN_2", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "BANK_SWIFT_2", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "BANK_ACCOUNT_TYPE_2", DbType.Int64, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SALARY_TRANSFER_2", DbType.Int64, true));
            // HIRE_REFERENCE, HIRING_END_DATE and HIRE_STATUS are registered here, far from
            // HIRE_DATE, so hire-related columns are spread across the list.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "HIRE_REFERENCE", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "HIRING_END_DATE", DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "HIRE_STATUS", DbType.Int64, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "MOVE_TO_HR_HISTORY", DbType.Int64, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PERSONAL_NOTES", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PERSONAL_EMAIL", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "OFFICIAL_EMAIL", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DRIVING_LICENSE_ISSUE_DATE", DbType.DateTime, true));
            // Four dependant slots, FIRST to FOURTH, repeat one shape: a String name, a String
            // reference, a DateTime expiry and an Int64 status. That is four columns per slot and
            // sixteen in all. NO_DEPENDENTS, registered earlier as Int64, is not tied to these
            // slots by this method, and the list has no columns for a fifth dependant.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FIRST_DEPENDANT", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FIRST_DEPENDANT_REFERENCE", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FIRST_DEPENDANT_EXP", DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FIRST_DEPENDANT_STATUS", DbType.Int64, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SECOND_DEPENDANT", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SECOND_DEPENDANT_REFERENCE", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SECOND_DEPENDANT_EXP", DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SECOND_DEPENDANT_STATUS", DbType.Int64, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "THIRD_DEPENDANT", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "THIRD_DEPENDANT_REFERENCE", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "THIRD_DEPENDANT_EXP", DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "THIRD_DEPENDANT_STATUS", DbType.Int64, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FOURTH_DEPENDANT", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FOURTH_DEPENDANT_REFERENCE", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FOURTH_DEPENDANT_EXP", DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FOURTH_DEPENDANT_STATUS", DbType.Int64, true));
            // The GROUP_INS_ block registers six columns. Sponsor type and visa status are Int64,
            // visa number and position are String, and the issue and expiry dates are DateTime.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "GROUP_INS_SPONSOR_TYPE", DbType.Int64, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "GROUP_INS_VISA_NO", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "GROUP_INS_VISA_POSITION", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "GROUP_INS_VISA_ISSUE_DATE", DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "GROUP_INS_VISA_EXPIRY_DATE", DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "GROUP_INS_VISA_STATUS", DbType.Int64, true));
            // REVISION is registered like any other column, with the same true fourth argument,
            // and nothing here treats it differently from its neighbours.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "REVISION", DbType.Int64, true));
            // The POLICY_ block follows the same pattern as the visa permit and group insurance
            // blocks: a String position number, DateTime issue and expiry dates, and an Int64
            // status.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "POLICY_POSITION_NO", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "POLICY_ISSUE_DATE", DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "POLICY_EXPIRY_DATE", DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "POLICY_STATUS", DbType.Int64, true));
            // The biometric key and name form an Int64 and String pair, and ENABLE_BIO right after
            // them is an Int64.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "BIOMETRIC_ID", DbType.Int64, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "BIOMETRIC_NAME", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ENABLE_BIO", DbType.Int64, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "IMG_PATH", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DRIVING_LICENSE_BELONG_STATUS", DbType.Int64, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DRIVING_LICENSE_PHOTO", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DRIVING_LICENSE_PHOTO_PATH", DbType.String, true));
            // Eight columns with the EMIRATES_ID_ prefix start here, and the front and back page
            // columns are String. More columns with this prefix appear later: card photo and photo
            // path, front and back expiry dates, barcode, and issue place code and place. The full
            // set is therefore split across three places in the list.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EMIRATES_ID_CARD_NO_FRONT_PAGE", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EMIRATES_ID_CARD_NO", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EMIRATES_ID_CARD_NO_BACK_PAGE", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EMIRATES_ID_CARD_ISSUE_DATE", DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EMIRATES_ID_CARD_STATUS", DbType.Int64, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EMIRATES_ID_CARD_EXP_DATE", DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EMIRATES_ID_CARD_POSITION_NO", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EMIRATES_ID_BELONG_STATUS", DbType.Int64, true));
            // RENT_CONTRACT and RENT_CONTRACT_PATH are both String and follow the name-then-path
            // pairing used for the image and document columns.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "RENT_CONTRACT", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "RENT_CONTRACT_PATH", DbType.String, true));
            // The three car-usage columns and NET_BALANCE are Int64, so they hold only whole
            // numbers; a fractional value such as 2.5 cannot be stored in them.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TOTAL_CAR_USED", DbType.Int64, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "COMMITED_CAR_USED", DbType.Int64, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "OVERRIDE_CAR_USED", DbType.Int64, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "NET_BALANCE", DbType.Int64, true));
            // MODIFIED is a registered column. UPDATED and UPDATED_BY are not in this list; they
            // are named in ExcludedFieldList at the end, and the two sets share no name.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "MODIFIED", DbType.Int64, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PLACE_OF_BIRTH", DbType.Int64, true));
            // CATEGORY_ID and CATEGORY_DESC follow the Int64 key and String description pattern.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CATEGORY_ID", DbType.Int64, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CATEGORY_DESC", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EVALUATION_ID", DbType.Int64, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EVALUATION_DESC", DbType.Int64, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EVALUATION_GROUP_ID", DbType.Int64, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EVALUATION_GROUP_DESC", DbType.Int64, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "LASTCURRENT_LOGIN_DATE", DbType.Int64, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EMRITA_VISA_STATUS", DbType.Int64, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EMIRATES_ID_CARD_PHOTO", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EMIRATES_ID_CARD_PHOTO_PATH", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EMIRATES_ID_EXPIRY_DATE_FRONT", DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EMIRATES_ID_EXPIRY_DATE_BACK", DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EMIRATES_ID_BARCODE", DbType.String, true));
            // RELIGION, and later BLOOD_GROUP and DORMITORY, are Int64 codes with no matching
            // description column in this list, unlike GENDER_ID or NATIONALITY_ID.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "RELIGION", DbType.Int64, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "GROUP_INSURANCE_EFFECTIVE_DATE", DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "POST_TERMINATION_COVERAGE_EXPIR_DATE", DbType.Int64, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "RELATION_TO_FMLY", DbType.Int64, true));
            // EMPLOYEE_NO_ALT, and NAME_ALT further down, are String columns separate from
            // EMPLOYEE_CODE and EMPLOYEE_NAME. Each is registered under its own name.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EMPLOYEE_NO_ALT", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ACCOMODATION_PROVIDER", DbType.Int64, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "GHADAN_CARD", DbType.Int64, true));
            // SALARYIDENTIFICATIONNO and ACCOUNT_NO are String, so leading zeros in them are kept.
            // ACCOMODATION_PROVIDER and ACCOMODATIONTYPE are Int64 codes.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SALARYIDENTIFICATIONNO", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ACCOMODATIONTYPE", DbType.Int64, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EMP_POLICY_ID", DbType.Int64, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "LEAVE_PASSAGE_STATUS", DbType.Int64, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ACCOUNT_NO", DbType.String, true));
            // EXIT_DATE and NOTICE_PERIOD are registered here, EXIT_TYPE, EXIT_SUB_TYPE and
            // REASON_OF_EXIT come later, and RESIGNATION_DATE comes later still. Exit-related
            // columns are therefore spread across three places.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EXIT_DATE", DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "NOTICE_PERIOD", DbType.Int64, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "LABOR_DUMP", DbType.String, true));
            // The visa permit code, issue place code and issuing country code are Int64.
            // VISA_PERMIT_ISSUE_PLACE, next to its code, is the String form.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "VISA_PERMIT_CODE", DbType.Int64, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "COVERAGE_LEVEL", DbType.Int64, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "VISA_PERMIT_ISSUE_PLACE_CODE", DbType.Int64, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "VISA_PERMIT_ISSUE_PLACE", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ISSUING_COUNTRY_CODE", DbType.Int64, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "BLOOD_GROUP", DbType.Int64, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DORMITORY", DbType.Int64, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "REHIRE_STATUS", DbType.Int64, true));
            // EMP_ID is an Int64 column separate from EMPLOYEE_ID at the top of the list. Both are
            // registered, each under its own name.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EMP_ID", DbType.Int64, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EXIT_TYPE", DbType.Int64, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EXIT_SUB_TYPE", DbType.Int64, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "REASON_OF_EXIT", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "IMMIGRATION_FILE_NO", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "NAME_ALT", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TRANSFERRED", DbType.Int64, true));
            // BASIC_DOCUMENT_NAME and BASIC_DOCUMENT_NAME_PATH are a String name-and-path pair
            // like the image and rent contract columns.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "BASIC_DOCUMENT_NAME", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "BASIC_DOCUMENT_NAME_PATH", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "REHIRE_EMP_ARCHIEVE_ID", DbType.Int64, true));
            // The EOS_GRATUITY_ columns give an Int64 process key, an Int64 exception code and a
            // String reason. EOS_GRATUITY_ID is registered separately, after RESIGNATION_DATE.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EOS_GRATUITY_PROCESS_ID", DbType.Int64, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EOS_GRATUITY_EXCEPTION", DbType.Int64, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EOS_GRATUITY_EXCEPTION_REASON", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "RESIGNATION_DATE", DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EOS_GRATUITY_ID", DbType.Int64, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "VISA_PERMIT_APPLICATION_DATE", DbType.DateTime, true));
            // ISSUE_PLACE is a String with no prefix. It is separate from VISA_PERMIT_ISSUE_PLACE
            // and EMIRATES_ID_CARD_ISSUE_PLACE, which each sit next to their own Int64 code
            // column.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ISSUE_PLACE", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EMIRATES_ID_CARD_ISSUE_PLACE_CODE", DbType.Int64, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EMIRATES_ID_CARD_ISSUE_PLACE", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EIN_USED_IN_SCB", DbType.String, true));
            // ROLE_NAME, GROUP_NAME and SITE_NAME are String only, with no key column beside them.
            // SITE_CODE is registered as the very last column.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ROLE_NAME", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "GROUP_NAME", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SITE_NAME", DbType.String, true));
            // SHIFT_ID, SHIFT_CODE and SHIFT_NAME give the Int64 key and two String columns for
            // the same shift.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SHIFT_ID", DbType.Int64, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SHIFT_CODE", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SHIFT_NAME", DbType.String, true));
            // LABEL_MACHINE is Int64, but LABEL_STATUS is String, unlike every other _STATUS
            // column in this list, which are all Int64. Code reading LABEL_STATUS gets text, not a
            // number.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "LABEL_MACHINE", DbType.Int64, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "LABEL_STATUS", DbType.String, true));
            // SCAN_IN and SCAN_OUT are Int64, so their values are whole numbers.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SCAN_IN", DbType.Int64, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SCAN_OUT", DbType.Int64, true));
            // SITE_CODE is the last entry. Counting from EMPLOYEE_ID at index 0, a run that
            // completes leaves 202 entries in FieldCollection, with SITE_CODE at index 201. No
            // column name is listed twice.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SITE_CODE", DbType.String, true));
            // ExcludedFieldList is one comma-separated string, written without spaces, naming
            // BLOB_INFO, UPDATED and UPDATED_BY; none of the three is registered in
            // FieldCollection above. It is assigned only after the last Add, so if an earlier
            // lookup throws, this line does not run.
            ExcludedFieldList = "BLOB_INFO,UPDATED,UPDATED_BY";
        }
    }
}
