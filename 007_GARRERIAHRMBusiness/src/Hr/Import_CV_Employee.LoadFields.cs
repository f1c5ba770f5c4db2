/*
 * Builds the list of field descriptors for this object's table and the list of field names to
 * exclude. LoadFields overrides the base method and replaces FieldCollection with a new list of
 * 174 entries, each fetched from GARRERIAMain.FieldManager.GetFieldInfo. It then sets
 * ExcludedFieldList to six names joined by COMMA. Every request passes the same TableName,
 * DbType.String and GARRERIAString.flaginf, so only the field-name constant changes from line to
 * line. The FieldInfo alias in the usings makes that name mean GARRERIA.Base.Systems.FieldInfo,
 * because System.Reflection is imported too and also has a FieldInfo type, so the bare name would
 * be ambiguous.
 */
#region System 

using System;
using System.Data;
using System.Reflection;
using System.Collections.Generic;

#endregion

#region GARRERIA

using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;

using GARRERIA.Tools;
using FieldInfo = GARRERIA.Base.Systems.FieldInfo;

#endregion

#region Business


#endregion

namespace GARRERIA.HRMBusiness.HR
{
    public partial class Import_CV_Employee : ObjectBase
    {
        /// <summary>
        /// Being an override, this body runs for any call to LoadFields made through an ObjectBase
        /// reference to this class. It takes no arguments and returns nothing. Within it, the only
        /// assignments are to FieldCollection and ExcludedFieldList, and the rest is 174 calls to
        /// GetFieldInfo, so changes to the field set belong here.
        /// </summary>
        public override void LoadFields()
        {
            // A fresh list is assigned rather than appended to, so calling LoadFields twice still
            // leaves 174 entries, not 348. After this line FieldCollection is never null, and
            // entries a caller added to the previous list do not carry over.
            FieldCollection = new List<FieldInfo>();

            // Each line asks GetFieldInfo for one descriptor using TableName and one name
            // constant, and appends the result to the end of the list. List<T> keeps insertion
            // order, so m_txt sits at index 0 and every later entry's index equals its line's
            // offset from here. For example, m_lastname lands at index 101 and m_telexpno3 at 173.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAString.m_txt, DbType.String, GARRERIAString.flaginf));
            // The run from address to postnumber registers six address-style entries in this
            // order. List.Add performs no duplicate check, so if two constants here held the same
            // text, the list would carry two descriptors for that name.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAString.address, DbType.String, GARRERIAString.flaginf));
            // Every line, this one included, passes DbType.String, the System.Data type for
            // variable-length Unicode text. That includes later names such as year1, weight, gpa
            // and m_birthdate. Giving any one field another type means changing the DbType
            // argument on that line alone, since nothing here derives the type from the name.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAString.housenumber, DbType.String, GARRERIAString.flaginf));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAString.district, DbType.String, GARRERIAString.flaginf));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAString.m_subdistrict, DbType.String, GARRERIAString.flaginf));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAString.m_province, DbType.String, GARRERIAString.flaginf));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAString.postnumber, DbType.String, GARRERIAString.flaginf));
            // From m_religonname through defaultcardtypename, thirteen entries (indexes 7 to 19)
            // use constants ending mostly in name. Like every other line they are string-typed
            // with flaginf, so the arguments give no way to tell them apart from the plain value
            // entries further down.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAString.m_religonname, DbType.String, GARRERIAString.flaginf));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAString.marriedstatusname, DbType.String, GARRERIAString.flaginf));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAString.nationalityname, DbType.String, GARRERIAString.flaginf));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAString.sexname, DbType.String, GARRERIAString.flaginf));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAString.church, DbType.String, GARRERIAString.flaginf));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAString.defaultaddressname, DbType.String, GARRERIAString.flaginf));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAString.defaultcontactnumbername, DbType.String, GARRERIAString.flaginf));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAString.defaultemailaddressname, DbType.String, GARRERIAString.flaginf));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAString.birthcountryname, DbType.String, GARRERIAString.flaginf));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAString.birthdistrictname, DbType.String, GARRERIAString.flaginf));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAString.birthprovincename, DbType.String, GARRERIAString.flaginf));
            // bloodgroupname, registered here at index 18, and bloodgroup, registered at index
            // 146, are two distinct constants. They produce two separate descriptors; removing one
            // does not affect the other.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAString.bloodgroupname, DbType.String, GARRERIAString.flaginf));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAString.defaultcardtypename, DbType.String, GARRERIAString.flaginf));
            // The education entries come in numbered runs. The first is eduname1, m_place, year1,
            // month1 and m_degree. The second repeats the same five with suffix 2. The third has
            // only eduname3, year3 and degree3. Adding a place or month entry to the third run
            // means inserting lines here, which shifts the index of every later entry.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAString.eduname1, DbType.String, GARRERIAString.flaginf));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAString.m_place, DbType.String, GARRERIAString.flaginf));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAString.year1, DbType.String, GARRERIAString.flaginf));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAString.month1, DbType.String, GARRERIAString.flaginf));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAString.m_degree, DbType.String, GARRERIAString.flaginf));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAString.eduname2, DbType.String, GARRERIAString.flaginf));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAString.m_place2, DbType.String, GARRERIAString.flaginf));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAString.year2, DbType.String, GARRERIAString.flaginf));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAString.month2, DbType.String, GARRERIAString.flaginf));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAString.m_degree2, DbType.String, GARRERIAString.flaginf));
            // degree3 has no m_ prefix, unlike m_degree and m_degree2 above. A search for the
            // m_degree pattern will not find it, so constants must be matched as written.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAString.eduname3, DbType.String, GARRERIAString.flaginf));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAString.year3, DbType.String, GARRERIAString.flaginf));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAString.degree3, DbType.String, GARRERIAString.flaginf));
            // recommendby is a single entry between the education and numbered-description runs,
            // at index 33.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAString.recommendby, DbType.String, GARRERIAString.flaginf));
            // From no1 through no4, each numbered entry is followed by its descriptions. no1 is
            // paired with benefitproddesc1. no2 and no3 are each followed by a certificatedesc and
            // certificateofname of the same suffix. no4 is paired with benefitproddesc4. Keeping a
            // number and its descriptions adjacent keeps their indexes consecutive.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAString.no1, DbType.String, GARRERIAString.flaginf));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAString.benefitproddesc1, DbType.String, GARRERIAString.flaginf));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAString.no2, DbType.String, GARRERIAString.flaginf));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAString.certificatedesc2, DbType.String, GARRERIAString.flaginf));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAString.certificateofname2, DbType.String, GARRERIAString.flaginf));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAString.no3, DbType.String, GARRERIAString.flaginf));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAString.certificatedesc3, DbType.String, GARRERIAString.flaginf));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAString.certificateofname3, DbType.String, GARRERIAString.flaginf));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAString.no4, DbType.String, GARRERIAString.flaginf));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAString.benefitproddesc4, DbType.String, GARRERIAString.flaginf));
            // m_period is a single entry at index 44. It sits directly before the first empname
            // run.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAString.m_period, DbType.String, GARRERIAString.flaginf));
            // From empname to jobdescription4 the list holds four runs of empname, telexpno,
            // positiondesc and jobdescription. no5, no6 and no7 stand before the second, third and
            // fourth runs. The first run, at indexes 45 to 48, has no number entry of its own.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAString.empname, DbType.String, GARRERIAString.flaginf));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAString.telexpno, DbType.String, GARRERIAString.flaginf));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAString.positiondesc, DbType.String, GARRERIAString.flaginf));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAString.jobdescription, DbType.String, GARRERIAString.flaginf));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAString.no5, DbType.String, GARRERIAString.flaginf));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAString.empname2, DbType.String, GARRERIAString.flaginf));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAString.telexpno2, DbType.String, GARRERIAString.flaginf));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAString.positiondesc2, DbType.String, GARRERIAString.flaginf));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAString.jobdescription2, DbType.String, GARRERIAString.flaginf));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAString.no6, DbType.String, GARRERIAString.flaginf));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAString.empname3, DbType.String, GARRERIAString.flaginf));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAString.telexpno3, DbType.String, GARRERIAString.flaginf));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAString.positiondesc3, DbType.String, GARRERIAString.flaginf));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAString.jobdescription3, DbType.String, GARRERIAString.flaginf));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAString.no7, DbType.String, GARRERIAString.flaginf));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAString.empname4, DbType.String, GARRERIAString.flaginf));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAString.telexpno4, DbType.String, GARRERIAString.flaginf));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAString.positiondesc4, DbType.String, GARRERIAString.flaginf));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAString.jobdescription4, DbType.String, GARRERIAString.flaginf));
            // no8 and benefitproddesc8 follow the fourth employment run, then m_year1 at index 66.
            // m_year1 is a separate constant from year1 at index 22, so the two are independent
            // entries.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAString.no8, DbType.String, GARRERIAString.flaginf));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAString.benefitproddesc8, DbType.String, GARRERIAString.flaginf));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAString.m_year1, DbType.String, GARRERIAString.flaginf));
            // The language entries alternate a level-name constant with a practice constant.
            // languagelevelname1 comes with langpractice, unsuffixed languagelevelname with
            // langpractice2, and levels 3 to 5 with langpractice3 to 5. Positions follow line
            // order alone, not the suffixes, so reordering these to line up suffixes would move
            // their indexes.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAString.languagelevelname1, DbType.String, GARRERIAString.flaginf));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAString.langpractice, DbType.String, GARRERIAString.flaginf));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAString.languagelevelname, DbType.String, GARRERIAString.flaginf));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAString.langpractice2, DbType.String, GARRERIAString.flaginf));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAString.languagelevelname3, DbType.String, GARRERIAString.flaginf));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAString.langpractice3, DbType.String, GARRERIAString.flaginf));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAString.languagelevelname4, DbType.String, GARRERIAString.flaginf));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAString.langpractice4, DbType.String, GARRERIAString.flaginf));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAString.languagelevelname5, DbType.String, GARRERIAString.flaginf));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAString.langpractice5, DbType.String, GARRERIAString.flaginf));
            // m_other, m_otherlang and a level name form a triple that repeats four times. Level
            // names 2, 6, 7 and 8 are attached to the first through fourth triples, at indexes 77
            // to 88.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAString.m_other, DbType.String, GARRERIAString.flaginf));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAString.m_otherlang, DbType.String, GARRERIAString.flaginf));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAString.languagelevelname2, DbType.String, GARRERIAString.flaginf));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAString.m_other2, DbType.String, GARRERIAString.flaginf));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAString.m_otherlang2, DbType.String, GARRERIAString.flaginf));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAString.languagelevelname6, DbType.String, GARRERIAString.flaginf));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAString.m_other3, DbType.String, GARRERIAString.flaginf));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAString.m_otherlang3, DbType.String, GARRERIAString.flaginf));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAString.languagelevelname7, DbType.String, GARRERIAString.flaginf));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAString.m_other4, DbType.String, GARRERIAString.flaginf));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAString.m_otherlang4, DbType.String, GARRERIAString.flaginf));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAString.languagelevelname8, DbType.String, GARRERIAString.flaginf));
            // empname5 to empname8 each come with a positiondesc and jobdescription of the same
            // suffix but no telexpno entry, unlike runs 1 to 4 above. telexpno1 and m_telexpno3
            // are registered separately at the end of the list.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAString.empname5, DbType.String, GARRERIAString.flaginf));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAString.positiondesc5, DbType.String, GARRERIAString.flaginf));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAString.jobdescription5, DbType.String, GARRERIAString.flaginf));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAString.empname6, DbType.String, GARRERIAString.flaginf));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAString.positiondesc6, DbType.String, GARRERIAString.flaginf));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAString.jobdescription6, DbType.String, GARRERIAString.flaginf));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAString.empname7, DbType.String, GARRERIAString.flaginf));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAString.positiondesc7, DbType.String, GARRERIAString.flaginf));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAString.jobdescription7, DbType.String, GARRERIAString.flaginf));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAString.empname8, DbType.String, GARRERIAString.flaginf));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAString.positiondesc8, DbType.String, GARRERIAString.flaginf));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAString.jobdescription8, DbType.String, GARRERIAString.flaginf));
            // From m_lastname to name8 the entries come in groups. The first group is just
            // m_lastname and name, at indexes 101 and 102. Each of groups 2 to 8 is m_lnameN,
            // firstnameN, m_lastnameN and nameN. That gives 2 + 7 × 4 = 30 lines covering eight
            // sets.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAString.m_lastname, DbType.String, GARRERIAString.flaginf));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAString.name, DbType.String, GARRERIAString.flaginf));
            // In each numbered group, m_lnameN and m_lastnameN are different constants and give
            // separate descriptors, so a change to one does not carry over to the other.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAString.m_lname2, DbType.String, GARRERIAString.flaginf));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAString.firstname2, DbType.String, GARRERIAString.flaginf));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAString.m_lastname2, DbType.String, GARRERIAString.flaginf));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAString.name2, DbType.String, GARRERIAString.flaginf));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAString.m_lname3, DbType.String, GARRERIAString.flaginf));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAString.firstname3, DbType.String, GARRERIAString.flaginf));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAString.m_lastname3, DbType.String, GARRERIAString.flaginf));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAString.name3, DbType.String, GARRERIAString.flaginf));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAString.m_lname4, DbType.String, GARRERIAString.flaginf));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAString.firstname4, DbType.String, GARRERIAString.flaginf));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAString.m_lastname4, DbType.String, GARRERIAString.flaginf));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAString.name4, DbType.String, GARRERIAString.flaginf));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAString.m_lname5, DbType.String, GARRERIAString.flaginf));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAString.firstname5, DbType.String, GARRERIAString.flaginf));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAString.m_lastname5, DbType.String, GARRERIAString.flaginf));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAString.name5, DbType.String, GARRERIAString.flaginf));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAString.m_lname6, DbType.String, GARRERIAString.flaginf));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAString.firstname6, DbType.String, GARRERIAString.flaginf));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAString.m_lastname6, DbType.String, GARRERIAString.flaginf));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAString.name6, DbType.String, GARRERIAString.flaginf));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAString.m_lname7, DbType.String, GARRERIAString.flaginf));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAString.firstname7, DbType.String, GARRERIAString.flaginf));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAString.m_lastname7, DbType.String, GARRERIAString.flaginf));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAString.name7, DbType.String, GARRERIAString.flaginf));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAString.m_lname8, DbType.String, GARRERIAString.flaginf));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAString.firstname8, DbType.String, GARRERIAString.flaginf));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAString.m_lastname8, DbType.String, GARRERIAString.flaginf));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAString.name8, DbType.String, GARRERIAString.flaginf));
            // m_firstname and lastname, at indexes 131 and 132, are registered apart from the
            // m_lastname and name pair at 101 and 102. The list treats each constant as its own
            // entry whatever its name.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAString.m_firstname, DbType.String, GARRERIAString.flaginf));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAString.lastname, DbType.String, GARRERIAString.flaginf));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAString.m_mobileno, DbType.String, GARRERIAString.flaginf));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAString.m_email, DbType.String, GARRERIAString.flaginf));
            // m_birthdate, weight, height and, a little further down, expectsalary are all
            // declared as DbType.String. Any conversion of their values to DateTime or numeric
            // types is not done by anything in this method.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAString.m_birthdate, DbType.String, GARRERIAString.flaginf));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAString.cardno, DbType.String, GARRERIAString.flaginf));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAString.weight, DbType.String, GARRERIAString.flaginf));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAString.height, DbType.String, GARRERIAString.flaginf));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAString.m_store, DbType.String, GARRERIAString.flaginf));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAString.expectsalary, DbType.String, GARRERIAString.flaginf));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAString.expectpostname, DbType.String, GARRERIAString.flaginf));
            // renivig, scsjtaxcard, ssopassport and start are registered like every other entry,
            // at indexes 142 to 145, and are used here only as names.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAString.renivig, DbType.String, GARRERIAString.flaginf));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAString.scsjtaxcard, DbType.String, GARRERIAString.flaginf));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAString.ssopassport, DbType.String, GARRERIAString.flaginf));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAString.start, DbType.String, GARRERIAString.flaginf));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAString.bloodgroup, DbType.String, GARRERIAString.flaginf));
            // gpa and gpalow carry no suffix while gpa3 and gpalow3 do. All four sit in line order
            // at indexes 147 to 150, and no entry with suffix 2 is registered between them.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAString.gpa, DbType.String, GARRERIAString.flaginf));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAString.gpalow, DbType.String, GARRERIAString.flaginf));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAString.gpa3, DbType.String, GARRERIAString.flaginf));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAString.gpalow3, DbType.String, GARRERIAString.flaginf));
            // These three entries must be looked up by the constant names as written:
            // ceritificatehigh, ceritificatemiddle and ceritificatelow, at indexes 151 to 153.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAString.ceritificatehigh, DbType.String, GARRERIAString.flaginf));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAString.ceritificatemiddle, DbType.String, GARRERIAString.flaginf));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAString.ceritificatelow, DbType.String, GARRERIAString.flaginf));
            // statusgrad, statusgrad2 and statusgrad3 come next, then eduname, year, study and
            // m_status. The unsuffixed eduname at index 157 is separate from eduname1, eduname2
            // and eduname3 at indexes 20, 25 and 30.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAString.statusgrad, DbType.String, GARRERIAString.flaginf));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAString.statusgrad2, DbType.String, GARRERIAString.flaginf));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAString.statusgrad3, DbType.String, GARRERIAString.flaginf));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAString.eduname, DbType.String, GARRERIAString.flaginf));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAString.year, DbType.String, GARRERIAString.flaginf));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAString.study, DbType.String, GARRERIAString.flaginf));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAString.m_status, DbType.String, GARRERIAString.flaginf));
            // numberdesc1 to numberdesc4 are interleaved with benefitproddesc2 and
            // certificatedesc. The order is numberdesc1, benefitproddesc2, numberdesc2,
            // certificatedesc, numberdesc3, numberdesc4, at indexes 161 to 166.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAString.numberdesc1, DbType.String, GARRERIAString.flaginf));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAString.benefitproddesc2, DbType.String, GARRERIAString.flaginf));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAString.numberdesc2, DbType.String, GARRERIAString.flaginf));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAString.certificatedesc, DbType.String, GARRERIAString.flaginf));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAString.numberdesc3, DbType.String, GARRERIAString.flaginf));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAString.numberdesc4, DbType.String, GARRERIAString.flaginf));
            // jobdescription1 is registered here at index 167, apart from the employment runs,
            // followed by textemail, textemail1, languagelevel and languagelevel1. Each is an
            // independent entry, like every line above.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAString.jobdescription1, DbType.String, GARRERIAString.flaginf));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAString.textemail, DbType.String, GARRERIAString.flaginf));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAString.textemail1, DbType.String, GARRERIAString.flaginf));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAString.languagelevel, DbType.String, GARRERIAString.flaginf));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAString.languagelevel1, DbType.String, GARRERIAString.flaginf));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAString.telexpno1, DbType.String, GARRERIAString.flaginf));
            // m_telexpno3 is the last descriptor, at index 173, giving a count of 174. Appending
            // new lines after it gives them indexes from 174 onward without moving any existing
            // entry, while inserting lines above shifts every later index up by one each.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAString.m_telexpno3, DbType.String, GARRERIAString.flaginf));

            // The six constants are joined by plain string concatenation with COMMA between each
            // pair, so the result has five separators and none at either end. With names A to F
            // and COMMA as a comma, it reads A,B,C,D,E,F. The value is assigned rather than
            // appended, so repeated calls give the same text. None of these six constant names is
            // among the 174 passed to GetFieldInfo above.
            ExcludedFieldList = GARRERIAString.usr + COMMA + GARRERIAString.id + COMMA + GARRERIAString.uid + COMMA + GARRERIAString.pdt + COMMA + GARRERIAString.tdt + COMMA + GARRERIAString.xcase;
        }
    }
}
