/*
 * Builds the column list for the Hr_Candidates_Position_View object. It replaces FieldCollection
 * with a new list and fills it in a fixed order, one FieldInfo per column name, each obtained from
 * GARRERIAMain.FieldManager.GetFieldInfo using this.TableName and a DbType of Int32, String,
 * DateTime or Boolean. Four of the added names are also merged into ExcludedFieldList, each right
 * after its own Add call. FieldCollection is reset at the start, but ExcludedFieldList is only
 * merged onto and never cleared in this method, so the two lists behave differently if LoadFields
 * runs more than once.
 */
using System.Collections.Generic;
using System.Data;
using GARRERIA.Base.Classes;

namespace GARRERIA.HRMBusiness.Recruitment
{
    public partial class Hr_Candidates_Position_View : ObjectBase
    {
        /// <summary>
        /// Overrides the ObjectBase hook and returns nothing. All of its output is written into the
        /// inherited FieldCollection and ExcludedFieldList, so callers read the result from those
        /// base members after the call. Each entry goes through this.GARRERIAMain.FieldManager, so
        /// a null GARRERIAMain or FieldManager throws a NullReferenceException at the first Add.
        /// </summary>
        public override void LoadFields()
        {
            // A fresh list is assigned before any Add, so a second call starts from an empty
            // collection instead of appending a second copy of every column. Because this
            // assignment happens first, an exception thrown by any later GetFieldInfo call leaves
            // FieldCollection holding only the entries added before the failing one.
            base.FieldCollection = new List<GARRERIA.Base.Systems.FieldInfo>();

            // List<T>.Add appends, so each entry's position is the order of these calls: strID
            // lands at index 0, strCompanyID at 1 and strCandidates_ID at 2. Every call passes
            // this.TableName first and true last, so only the column name and the DbType change
            // from line to line.
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, strID, DbType.Int32, true));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, strCompanyID, DbType.Int32, true));
            // The DbType argument is the only type information this call passes for a column. A
            // column whose stored type changes needs a matching change here; nothing else in the
            // method checks or adjusts it.
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, strCandidates_ID, DbType.Int32, true));
            // The first, second and last name parts are split across two groups of calls but are
            // all registered as DbType.String. The blank lines between groups only separate the
            // calls visually and have no effect on the list or its order.
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, strFirstName_EN, DbType.String, true));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, strSecondName_EN, DbType.String, true));

            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, strLastName_EN, DbType.String, true));
            // strGender_ID is registered here as Int32, and strGender is added much later as a
            // separate Int32 entry. Two different names always produce two entries, because
            // List<T>.Add neither merges nor rejects them.
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, strGender_ID, DbType.Int32, true));
            // The department key is an Int32 followed directly by its String name column. The same
            // key-then-name pattern recurs for position, race, birth place, military service,
            // education and employee level, so each key and its text sit in adjacent slots, for
            // example strPosition_ID at index 9 and strPosition_Name at index 10.
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, strDepartment_ID, DbType.Int32, true));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, strDepartment_Name, DbType.String, true));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, strPosition_ID, DbType.Int32, true));

            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, strPosition_Name, DbType.String, true));
            // strStatus is registered as Int32, while strCanStatus further down is registered as
            // String. Each entry takes its type solely from its own argument, not from any
            // similarity between names.
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, strStatus, DbType.Int32, true));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, strHr_Candidates_Position_ID, DbType.Int32, true));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, strMarita_Status_ID, DbType.Int32, true));
            // strBirth_Date is the first DateTime entry. The other DateTime entries are
            // strNationalId_Date, strPipelineStepDueDate, strReleaseDate and strBirth_Date39.
            // strBirthDateToString is registered separately as a String, so both forms appear in
            // the collection.
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, strBirth_Date, DbType.DateTime, true));

            // Every Formatted_-prefixed name in this method is registered as DbType.String,
            // including the ones whose names end in _ID, such as strFormatted_Native_Address_ID
            // and strFormatted_Per_Address_ID.
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, strFormatted_Native_Address_ID, DbType.String, true));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, strFormatted_Present_Address_ID, DbType.String, true));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, strContact_Email, DbType.String, true));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, strNote, DbType.String, true));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, strCountry_ID, DbType.Int32, true));

            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, strNationality_ID, DbType.Int32, true));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, strOpenJob_ID, DbType.String, true));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, strID_Number, DbType.String, true));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, strFormatted_Address_ID, DbType.String, true));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, strPresent_Home_Phone, DbType.String, true));

            // Here the order is reversed: strRecruitment_SourceName (String) is added just before
            // its Int32 key strRecruitment_Source, so the name comes before the key in the
            // collection. strRecruitment_SourceNameEN is added much later as its own String entry.
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, strRecruitment_SourceName, DbType.String, true));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, strRecruitment_Source, DbType.Int32, true));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, strRecruitment_Detail, DbType.String, true));
            // strPresent_Village and strNational_Village are Int32 keys, but their String names,
            // strPresent_VillageName and strNational_VillageName, are added well after them. Not
            // every key and name pair is adjacent, so code that walks the list by position cannot
            // assume the pairing.
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, strPresent_Village, DbType.Int32, true));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, strNational_Village, DbType.Int32, true));

            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, strCitizen_Local, DbType.Int32, true));
            // strRace (Int32) and strRaceName (String) are adjacent. strReligion (Int32) and
            // strRelegionName (String) are registered far apart, and the name is added before the
            // key.
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, strRace, DbType.Int32, true));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, strRaceName, DbType.String, true));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, strSource_Address, DbType.String, true));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, strPresent_Mobile_Phone, DbType.String, true));

            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, strNative_Mobile_Phone, DbType.String, true));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, strFacebook_Account, DbType.String, true));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, strTwitter_Account, DbType.String, true));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, strWeChat_Account, DbType.String, true));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, strNative_Home_Phone, DbType.String, true));

            // The CV group registers four String entries in a row: name, content, path and
            // formatted form. Later, strCandidate_CvPath39 and strCandidate_Cv_ID are added as
            // independent String entries.
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, strCandidate_CvName, DbType.String, true));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, strCandidate_Cv, DbType.String, true));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, strCandidate_CvPath, DbType.String, true));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, strFormatted_Candidate_Cv, DbType.String, true));
            // strTown, strPresent_Town and strNational_Town are Int32 keys. Their String names
            // (strTownName, strPresent_TownName, strNational_TownName) and strTownNameEN come much
            // later in the collection.
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, strTown, DbType.Int32, true));

            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, strPresent_Town, DbType.Int32, true));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, strNational_Town, DbType.Int32, true));
            // strCountryOrigin (Int32) is followed by strCountryOrigin_Name (String), and
            // strCountryOriginName is added further down as a separate String entry. Two names
            // that differ only by an underscore still give two entries.
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, strCountryOrigin, DbType.Int32, true));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, strCountryOrigin_Name, DbType.String, true));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, strSrcAddressFlag_Label, DbType.String, true));

            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, strBirthPlace, DbType.Int32, true));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, strBirthPlaceName, DbType.String, true));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, strMilitaryService, DbType.Int32, true));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, strMilitaryServiceName, DbType.String, true));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, strHighestEducation, DbType.Int32, true));

            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, strHighestEducationName, DbType.String, true));
            // strAdopted_Child and strParentFamily are the first Boolean entries. The Boolean
            // entries in this method are strAdopted_Child, strParentFamily, strDecision,
            // strSelectedRecruitment39, strReject_Status, strIsAcceptCashTransfer, strCommitment
            // and strEmailStatus.
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, strAdopted_Child, DbType.Boolean, true));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, strParentFamily, DbType.Boolean, true));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, strNationalId_Date, DbType.DateTime, true));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, strEmpName, DbType.String, true));

            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, strEmpLevelType, DbType.Int32, true));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, strEmpLevelTypeName, DbType.String, true));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, strEmpLevel, DbType.Int32, true));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, strEmpLevelName, DbType.String, true));
            // "Orientation" is the only entry passed as a string literal rather than a
            // str-prefixed name. Renaming that column means editing this literal directly, since
            // no named member here carries the value.
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Orientation", DbType.String, true));

            // strEmpType (Int32) and strEmpTypeName (String) are adjacent. strEmpTypeNameEN is
            // added much later as a separate String entry, so each language variant of a name is
            // its own column.
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, strEmpType, DbType.Int32, true));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, strEmpTypeName, DbType.String, true));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, strDecision, DbType.Boolean, true));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, strOpenJobName, DbType.String, true));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, strContact_Phone, DbType.String, true));

            // strContact_Email1 is a separate entry from strContact_Email, which is registered
            // earlier. strEmail, added near the end, is yet another String entry.
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, strContact_Email1, DbType.String, true));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, strNationalityName, DbType.String, true));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, strCountryName, DbType.String, true));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, strTownName, DbType.String, true));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, strVillageName, DbType.String, true));

            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, strPresent_TownName, DbType.String, true));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, strPresent_VillageName, DbType.String, true));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, strNational_TownName, DbType.String, true));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, strNational_VillageName, DbType.String, true));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, strCountryOriginName, DbType.String, true));

            // This run ends with strAge, registered as Int32, followed by the Formatted_ phone
            // columns, all registered as String.
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, strCitizen_LocalName, DbType.String, true));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, strMarita_StatusName, DbType.String, true));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, strAge, DbType.Int32, true));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, strFormatted_Native_Mobile_Phone, DbType.String, true));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, strFormatted_Present_Mobile_Phone, DbType.String, true));

            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, strFormatted_Native_Home_Phone, DbType.String, true));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, strFormatted_Present_Home_Phone, DbType.String, true));
            // The 39-suffixed names are independent entries with their own types. strEmpLevel39
            // (Int32) sits next to strEmpLevelName39 (String), mirroring strEmpLevel and
            // strEmpLevelName above. Adding or removing one variant does not touch the other.
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, strEmpLevel39, DbType.Int32, true));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, strEmpLevelName39, DbType.String, true));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, strOpenJobEmpLevel, DbType.Int32, true));

            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, strOpenJobEmpLevelName, DbType.String, true));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, strOpenJobEmpLevel39, DbType.Int32, true));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, strOpenJobEmpLevelName39, DbType.String, true));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, strRecruitment_SourceNameEN, DbType.String, true));
            // strSelectedRecruitment39 is added to FieldCollection first and excluded only
            // afterwards. The name therefore stays in the collection as a Boolean entry and is
            // also listed in ExcludedFieldList.
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, strSelectedRecruitment39, DbType.Boolean, true));
            // Merge receives the current ExcludedFieldList and one column name, and its return
            // value is written back, so each exclusion builds on the previous ones.
            // ExcludedFieldList is not reset in this method, so a repeated call passes the same
            // name to Merge again, and the outcome then depends on how Merge treats a name that is
            // already present.
            base.ExcludedFieldList = GARRERIA.Base.Utilities.Functions.Merge(base.ExcludedFieldList, strSelectedRecruitment39);

            // strETS_Transaction_Status is registered as Int32 and strETS_Transaction_Info as
            // String. They are added together, right after the first exclusion, and neither is
            // merged into ExcludedFieldList.
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, strETS_Transaction_Status, DbType.Int32, true));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, strETS_Transaction_Info, DbType.String, true));
            // strReject_Status is a Boolean followed by strReject_Note as a String. These two are
            // separate entries, so the flag and its note can be read independently.
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, strReject_Status, DbType.Boolean, true));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, strReject_Note, DbType.String, true));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, strFormatted_Per_Address_ID, DbType.String, true));

            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, strBirthDateToString, DbType.String, true));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, strOriginPhone, DbType.String, true));
            // strOriginPhone and strOriginMobile are both added as String. Only strOriginMobile is
            // merged into ExcludedFieldList on the next step, so the phone variant of this pair
            // stays unexcluded.
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, strOriginMobile, DbType.String, true));

            // As with the other exclusions, the merge follows the Add. Moving it before the Add
            // would not remove the entry from FieldCollection, because the two lists are
            // maintained separately.
            base.ExcludedFieldList = GARRERIA.Base.Utilities.Functions.Merge(base.ExcludedFieldList, strOriginMobile);
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, strMaritaStatusNameEN, DbType.String, true));
            // The Can-prefixed group mixes Int32 keys (strCanID, strCanRec, strCanCanID,
            // strCanPipelineID) with String text (strCanName, strCanStatus). Each is typed
            // individually by its own argument.
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, strCanID, DbType.Int32, true));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, strCanRec, DbType.Int32, true));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, strCanName, DbType.String, true));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, strCanCanID, DbType.Int32, true));

            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, strCanStatus, DbType.String, true));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, strCanPipelineID, DbType.Int32, true));
            // strPipelineStepDueDate is a DateTime between strCanPipelineID (Int32) and
            // strStepStatusID (Int32). strStepStatusName (String) follows as the text for the step
            // status key.
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, strPipelineStepDueDate, DbType.DateTime, true));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, strStepStatusID, DbType.Int32, true));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, strStepStatusName, DbType.String, true));

            // Candidate-side and Position-side organisation code, level name and job name are
            // registered as six String entries. Candidate-side entries come first, except that
            // strPositionEmpLevelName is added before strPositionOrgCode.
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, strCandidateOrgCode, DbType.String, true));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, strCandidateEmpLevelName, DbType.String, true));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, strCandidateJobName, DbType.String, true));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, strPositionEmpLevelName, DbType.String, true));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, strPositionOrgCode, DbType.String, true));

            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, strPositionJobName, DbType.String, true));
            // strWorkingPlace_ID is registered as String, and strWorkingPlaceName follows it.
            // strWorkingPlace_Name and strWorkingPlace_Code are added later as further String
            // entries, so similarly named working-place columns each get their own slot.
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, strWorkingPlace_ID, DbType.String, true));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, strWorkingPlaceName, DbType.String, true));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, strCheckListName, DbType.String, true));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, strCanCheckListName, DbType.String, true));

            // strCheckListTypeID is Int32. strCheckListName and strCanCheckListName, added just
            // before it, are String, as are the later strCheckListNameEN and the pass-related
            // checklist names.
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, strCheckListTypeID, DbType.Int32, true));
            // strRecruitmentAdvertise_ID is the Int32 key and strAdvertisementName its String
            // text. The job description and job specification names and file identifiers that
            // follow are all String.
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, strRecruitmentAdvertise_ID, DbType.Int32, true));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, strAdvertisementName, DbType.String, true));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, strJobDescriptionName, DbType.String, true));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, strJobDescriptionIDFile, DbType.String, true));

            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, strJobSpecificationName, DbType.String, true));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, strJobScecificationIDFile, DbType.String, true));
            // The ID card front and back columns and their names are String. Their Formatted_
            // variants are added later as separate String entries.
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, strIDCardFront, DbType.String, true));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, strIDCardBack, DbType.String, true));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, strIDCardFrontName, DbType.String, true));

            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, strIDCardBackName, DbType.String, true));
            // strCanTitleID (Int32) is followed by strCanTitleName (String), another adjacent key
            // and name pair.
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, strCanTitleID, DbType.Int32, true));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, strCanTitleName, DbType.String, true));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, strRelegionName, DbType.String, true));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, strAbbreviations, DbType.String, true));

            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, strWorkingPlace_Name, DbType.String, true));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, strWorkingPlace_Code, DbType.String, true));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, strFormatted_Candidate_IDCardFront, DbType.String, true));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, strFormatted_Candidate_IDCardBack, DbType.String, true));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, strZaloAccount, DbType.String, true));

            // The candidate bank, tax and insurance columns are all String except
            // strIsAcceptCashTransfer, which is registered as Boolean.
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, strCandidate_Cv_ID, DbType.String, true));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, strCandidateBankName, DbType.String, true));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, strCandidateBankAccount, DbType.String, true));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, strCandidatePITCode, DbType.String, true));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, strCandidateInsuranceSerialNumber, DbType.String, true));

            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, strIsAcceptCashTransfer, DbType.Boolean, true));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, strCandidateBankBranch, DbType.String, true));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, strCandidateBankCode, DbType.String, true));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, strCandidateEmpCode, DbType.String, true));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, strCandidateEmpMail, DbType.String, true));

            // Many EN-suffixed names follow here as String entries, each next to or near its
            // non-EN counterpart. For example, strBirth_AddressName and strBirth_AddressNameEN
            // occupy adjacent slots.
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, strMaritalStatusName, DbType.String, true));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, strBirth_AddressName, DbType.String, true));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, strBirth_AddressNameEN, DbType.String, true));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, strVillageNameEN, DbType.String, true));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, strTownNameEN, DbType.String, true));

            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, strCountryNameEN, DbType.String, true));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, strProvinceName, DbType.String, true));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, strProvinceNameEN, DbType.String, true));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, strJobSpecificationNameEN, DbType.String, true));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, strJobDescriptionNameEN, DbType.String, true));

            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, strNationalityNameEN, DbType.String, true));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, strCheckListNameEN, DbType.String, true));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, strDepartment_NameEN, DbType.String, true));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, strEmpLevelNameEN, DbType.String, true));
            // strEmpLevelName391 and strEmpLevelName39 are distinct names and therefore distinct
            // String entries, each added by its own call.
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, strEmpLevelName391, DbType.String, true));

            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, strEmpLevelNameEN39, DbType.String, true));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, strEmpTypeNameEN, DbType.String, true));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, strPosition_NameEN, DbType.String, true));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, strTelephone, DbType.String, true));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, strCode, DbType.String, true));

            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, strCommitment, DbType.Boolean, true));
            // strProvinceID and strDistrictID are Int32 keys with no adjacent name columns.
            // strProvinceName and strProvinceNameEN were added earlier as String.
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, strProvinceID, DbType.Int32, true));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, strDistrictID, DbType.Int32, true));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, strReleaseDate, DbType.DateTime, true));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, strReleasePlace, DbType.String, true));

            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, strReleasePlaceName, DbType.String, true));
            // strNationalIdReleasePlace is an Int32 key with strNationalIdReleasePlaceName as its
            // String text. The similarly named strReleasePlace, added just before, is registered
            // as String rather than Int32.
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, strNationalIdReleasePlace, DbType.Int32, true));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, strNationalIdReleasePlaceName, DbType.String, true));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, strReligion, DbType.Int32, true));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, strEmpLevelTypeID, DbType.String, true));

            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, strCV_PersonalProfile, DbType.String, true));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, strMST, DbType.String, true));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, strEmail, DbType.String, true));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, strHealthBHYT, DbType.String, true));
            // strBirth_Date39 is the last DateTime entry and is separate from strBirth_Date. Each
            // date column is typed only by its own argument.
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, strBirth_Date39, DbType.DateTime, true));

            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, strFamilyRegisteredAddress, DbType.String, true));
            // strPermanentProvinceID, strPermanentDistrictID and strPermanentVillage are Int32
            // keys added together. strPermanentOrg (Int32) and strPermanentCode (String) appear
            // shortly after.
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, strPermanentProvinceID, DbType.Int32, true));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, strPermanentDistrictID, DbType.Int32, true));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, strPermanentVillage, DbType.Int32, true));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, strGender, DbType.Int32, true));

            // strBirth_Country and strEthnic are Int32. strBHXH, added a few entries later, is
            // registered as String.
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, strBirth_Country, DbType.Int32, true));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, strEthnic, DbType.Int32, true));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, strPermanentOrg, DbType.Int32, true));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, strBHXH, DbType.String, true));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, strCandidate_CvPath39, DbType.String, true));

            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, strOrgName, DbType.String, true));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, strTimekeepingCode, DbType.String, true));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, strRefName, DbType.String, true));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, strPermanentCode, DbType.String, true));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, strLinkProfile, DbType.String, true));

            // The checklist pass columns are all String, including strCheckListNamePassStatus,
            // which is registered as String rather than Boolean.
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, strRecruitmentAdvertiseFind, DbType.String, true));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, strCheckListNamePass, DbType.String, true));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, strCheckListNamePassStatus, DbType.String, true));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, strCheckListCodePass, DbType.String, true));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, strNationalityCode, DbType.String, true));

            // strEmailStatus is the last Boolean entry and is excluded immediately after being
            // added. As with the other exclusions, it remains in FieldCollection.
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, strEmailStatus, DbType.Boolean, true));

            base.ExcludedFieldList = GARRERIA.Base.Utilities.Functions.Merge(base.ExcludedFieldList, strEmailStatus);

            // strHr_Candidates_Request_ID (Int32) is kept unexcluded, while its String name
            // strHr_Candidates_Request_Name is merged into ExcludedFieldList. Of this pair, only
            // the name column is excluded.
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, strHr_Candidates_Request_ID, DbType.Int32, true));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, strHr_Candidates_Request_Name, DbType.String, true));

            base.ExcludedFieldList = GARRERIA.Base.Utilities.Functions.Merge(base.ExcludedFieldList, strHr_Candidates_Request_Name);

            // strEmpLevelType39 (Int32) and strEmpLevelTypeName39 (String) are the last two
            // entries and follow the final exclusion. New columns appended after them leave the
            // index of every existing entry unchanged, while inserting earlier shifts every later
            // index by one.
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, strEmpLevelType39, DbType.Int32, true));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, strEmpLevelTypeName39, DbType.String, true));
        }
    }
}
