/*
 * Builds the student, contact, sibling and attendance data behind period-based attendance form
 * letters. ReProcessStudentDataTable narrows _dtStudents to the students who pass two checks. The
 * first is an absence, tardy or combined count test done by FilterStudent and ComparePerAttValues.
 * The second is a discipline-record check done by FilterStudent_DisciplineRecord. The kept rows
 * are then sorted by LFName. Contact lookups read _dsContacts by table index (0 to 3), and these
 * indexes match the query order in FillContactsDataSet. GetCurrentStudentContacts picks rows, and
 * LoadStuContactData and GetTypeDescription fill in the details. GetSiblings and every per-student
 * lookup key on the shared _stuRefNum and _famRefNum fields.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Web;
using System.Web.Services;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using iTextSharp.text;
using iTextSharp.text.pdf;
using MySql.Data.MySqlClient;
using FFE = ExceptionManagement;
using TelmeLio;
using GalmeNia;
using VelleLor;


public partial class report_period_form_letter_output : System.Web.UI.Page
{
    #region Members...
    /// <summary>
    /// Key of the student being worked on. GetSiblings, GetDisplayString and
    /// GetCurrentStudentContacts all compare StuRefNum values against it.
    /// </summary>
    string _stuRefNum = "";
    /// <summary>
    /// Family key used to choose among type-1 contact rows. GetCurrentStudentContacts keeps a
    /// type-1 row only when its FamRefNum equals this value.
    /// </summary>
    string _famRefNum = "";
    /// <summary>
    /// Matched against ViolationCode in the discipline query of FilterStudent_DisciplineRecord.
    /// </summary>
    string _Violation = "";
    /// <summary>
    /// Matched against ConsequenceCode1 in the same discipline query.
    /// </summary>
    string _Consequence = "";
    /// <summary>
    /// When set, multi-contact lookups keep type-1 rows only from the _famRefNum family. Rows of
    /// other record types are still kept.
    /// </summary>
    bool _print2 = false;
    /// <summary>
    /// The three mode flags are checked independently, so ReProcessStudentDataTable runs one
    /// filtering pass for each flag that is set. FilterStudent_DisciplineRecord takes its date
    /// range from the first set flag, in the order absence, tardy, absence-tardy.
    /// </summary>
    bool _isAbsence = false;
    bool _isTardy = false;
    bool _isAbsTardy = false;

    /// <summary>
    /// Passed to FilterStudent as countPeriod0InTotal. It decides whether period 0 counts in totals
    /// and in the all-periods check.
    /// </summary>
    bool _include_period_zero = false;

    #endregion

    #region Properties...

    /// <summary>
    /// Returns one line per sibling in the form "Last, First Middle Suffix (Grade)", with the lines
    /// joined by newlines. It returns an empty string when no sibling qualifies.
    /// </summary>
    protected string GetSiblings()
    {
        string siblings = "";
        string FamLastRef = "";
        ArrayList arrFamRef = new ArrayList();
        ArrayList arrStuRef = new ArrayList();
        // First pass: collect the families tied to the current student through type-1 contact
        // rows. Only back-to-back repeats of a FamRefNum are skipped, so a family that shows up
        // again later is added again. The sibling de-duplication below absorbs that.
        foreach (DataRow dtRow in _dsContacts.Tables[0].Rows)
        {
            if (dtRow["StuRefNum"].ToString() == _stuRefNum && dtRow["RecordType"].ToString() == "1")
            {
                if (dtRow["FamRefNum"].ToString() != FamLastRef)
                {
                    FamLastRef = dtRow["FamRefNum"].ToString();
                    arrFamRef.Add(FamLastRef);
                }
            }
        }
        // Second pass: any other student with a type-1 row in one of those families counts as a
        // sibling.
        foreach (string famRef in arrFamRef)
        {
            foreach (DataRow dtRow in _dsContacts.Tables[0].Rows)
            {
                if (famRef == dtRow["FamRefNum"].ToString() && dtRow["RecordType"].ToString() == "1"
                    && dtRow["StuRefNum"].ToString() != _stuRefNum)
                {
                    // Each sibling key is stored once. For example, a sibling listed under two
                    // families is found twice but added only on the first find.
                    if (arrStuRef.Count == 0) { arrStuRef.Add(dtRow["StuRefNum"].ToString()); }
                    else
                    {
                        bool found = false;
                        foreach (string stuRef in arrStuRef) { if (stuRef == dtRow["StuRefNum"].ToString()) { found = true; } }
                        if (!found) { arrStuRef.Add(dtRow["StuRefNum"].ToString()); }
                    }
                }
            }
        }

        // The students and lunch tables are loaded only when _dsSiblings has no tables yet, so
        // later calls reuse the cached set. Table 0 is the student query and table 1 is the lunch
        // query, following the order of stQuery.
        if (_dsSiblings.Tables.Count == 0)
        {
            string stuTable = SqlTableDefinitions.GetAYearTablename("Students");
            string stlunTable = SqlTableDefinitions.GetAYearTablename("StudentLunch");
            string stuSql = "Select StuRefNum, Grade, LastName, FirstName, MiddleName, SuffixName  From " + stuTable + ";";
            string stlunSql = "Select StuRefNum, LunchStatus From " + stlunTable + ";";
            string[] stQuery = { stuSql, stlunSql };
            string[] stTbl = { stuTable, stlunTable };
            _dsSiblings = DataAccess.RunSqlQuerywithDataSet(stQuery, stTbl);
        }

        foreach (string stuRef in arrStuRef)
        {
            // A sibling is left out if any of its lunch rows has LunchStatus "A".
            bool bStuLunch = true;

            foreach (DataRow dtRow in _dsSiblings.Tables[1].Rows)
            {
                if (dtRow["StuRefNum"].ToString() == stuRef && dtRow["LunchStatus"].ToString() == "A") { bStuLunch = false; }
            }
            foreach (DataRow dtRow in _dsSiblings.Tables[0].Rows)
            {
                // Student rows with Grade "98" are never listed.
                if (dtRow["StuRefNum"].ToString() == stuRef && dtRow["Grade"].ToString() != "98")
                {
                    if (bStuLunch)
                    {
                        // Middle and suffix names are added only when present. For example, a row
                        // with last "Doe", first "Ann", no middle or suffix and grade "05" gives
                        // "Doe, Ann (05)".
                        siblings += dtRow["LastName"].ToString() + ", " + dtRow["FirstName"].ToString();
                        if (!string.IsNullOrEmpty(dtRow["MiddleName"].ToString())) { siblings += " " + dtRow["MiddleName"].ToString(); }
                        if (!string.IsNullOrEmpty(dtRow["SuffixName"].ToString())) { siblings += " " + dtRow["SuffixName"].ToString(); }
                        siblings += " (" + dtRow["Grade"].ToString() + ")" + "\n";
                    }
                }
            }
        }
        // Removes the newline after the last sibling so the result does not end in a blank line.
        if (siblings.Length > 0)
        {
            siblings = siblings.Remove(siblings.Length - 1, 1);
        }

        return siblings;
    }

    /// <summary>
    /// Returns column nType from the row of _dtStudents whose StuRefNum matches _stuRefNum. If
    /// several rows match, the last one wins. The result is empty when none match, and nType must
    /// name an existing column.
    /// </summary>
    protected string GetDisplayString(string nType)
    {
        string Response = "";
        if (_dtStudents.Rows.Count > 0)
        {
            foreach (DataRow row in _dtStudents.Rows)
            {
                if (row["StuRefNum"].ToString() == _stuRefNum) { Response = row[nType].ToString(); }
            }
        }
        return Response;
    }

    /// <summary>
    /// Maps a field label to the matching StudentContactData value. Any label not listed returns an
    /// empty string. The two include flags come back as "Y" or "N".
    /// </summary>
    protected string GetContactDisplayText(string nodeType, StudentContactData scd)
    {
        string response = "";
        switch (nodeType)
        {
            case "PhoneHome":
                response = scd.HomePhone;
                break;
            case "PhoneWork1":
                response = scd.WorkPhone1;
                break;
            case "PhoneWork2":
                response = scd.WorkPhone2;
                break;
            case "PhoneCell1":
                response = scd.CellPhone1;
                break;
            case "PhoneCell2":
                response = scd.CellPhone2;
                break;
            case "PhHome Descr":
                response = scd.HomePhDesc;
                break;
            case "PhWork1 Descr":
                response = scd.WkPh1Desc;
                break;
            case "PhWork2 Descr":
                response = scd.WkPh2Desc;
                break;
            case "PhCell1 Descr":
                response = scd.CellPh1Desc;
                break;
            case "PhCell2 Descr":
                response = scd.CellPh2Desc;
                break;
            case "Phone1":
                response = scd.PhoneID_1;
                break;
            case "Phone1 Descr":
                response = scd.PhoneID_1_Desc;
                break;
            case "Phone2":
                response = scd.PhoneID_2;
                break;
            case "Phone2 Descr":
                response = scd.PhoneID_2_Desc;
                break;
            case "Phone3":
                response = scd.PhoneID_3;
                break;
            case "Phone3 Descr":
                response = scd.PhoneID_3_Desc;
                break;
            case "Phone4":
                response = scd.PhoneID_4;
                break;
            case "Phone4 Descr":
                response = scd.PhoneID_4_Desc;
                break;
            case "Email":
                response = scd.Email;
                break;
            case "Password":
                response = scd.Password;
                break;
            case "Type":
                response = scd.TypeDescription;
                break;
            case "Relation":
                response = scd.Relation;
                break;
            case "Name":
                response = scd.Name;
                break;
            case "Address":
                response = scd.Address;
                break;
            case "Address2":
                response = scd.Address2;
                break;
            case "City, State Zip":
                response = scd.CitStaZip;
                break;
            case "City":
                response = scd.City;
                break;
            case "State":
                response = scd.State;
                break;
            case "Zip":
                response = scd.Zip;
                break;
            case "Mailings":
                response = ConvertBool(scd.IsIncludeInMailings);
                break;
            case "Reports":
                response = ConvertBool(scd.IsIncludeInReports);
                break;
        }
        return response;
    }

    /// <summary>
    /// Turns a flag into the "Y"/"N" text used by GetContactDisplayText.
    /// </summary>
    protected string ConvertBool(bool b)
    {
        if (b == false) { return "N"; } else { return "Y"; }
    }

    /// <summary>
    /// Reads five whole tables in one call. The query order sets the table indexes the lookups rely
    /// on: 0 student-contact links, 1 contacts, 2 contact types, 3 contact phones, 4 phone types.
    /// </summary>
    protected DataSet FillContactsDataSet()
    {
        string sqlStuRefContact = "StuContactRef";
        string sqlContacts = "Contacts";
        string sqlContactsPhones = "ContactsPhones";
        string sqlStaticPhoneTypes = "static_phonetypes";
        string sqlStaticContactTypes = "static_contacttypes";
        string sql1 = "SELECT * FROM " + sqlStuRefContact + ";";
        string sql2 = "SELECT * FROM " + sqlContacts + ";";
        string sql3 = "SELECT * FROM " + sqlStaticContactTypes + ";";
        string sql4 = "SELECT * FROM " + sqlContactsPhones + ";";
        string sql5 = "SELECT * FROM " + sqlStaticPhoneTypes + ";";
        string[] s = { sql1, sql2, sql3, sql4, sql5 };
        string[] t = { sqlStuRefContact, sqlContacts, sqlStaticContactTypes, sqlContactsPhones, sqlStaticPhoneTypes };
        return DataAccess.RunSqlQuerywithDataSet(s, t);
    }

    /// <summary>
    /// Chooses contact rows for the current student based on ct.Type. Types 0 and 1 use the main
    /// family link, 2 to 7 use that RecordType, and 8 to 17 use FamilyNumber 1 to 10. A
    /// maxAllowedInBox of 1 returns at most one contact. A larger value returns up to that many in
    /// row order. Zero or less returns an empty list.
    /// </summary>
    protected ArrayList GetCurrentStudentContacts(ContactTypes ct, int maxAllowedInBox)
    {
        ArrayList arrToReturn = new ArrayList();
        int iCount = 0;
        if (maxAllowedInBox == 1)
        {
            // One object is reused across rows in single mode. It is only added to the list, and
            // the loop only stopped, when a row is accepted.
            StudentContactData scd = new StudentContactData();
            foreach (DataRow dtRow in _dsContacts.Tables[0].Rows)
            {
                // Types 0 and 1 look only at type-1 rows for the student. A row is taken only if
                // its family equals _famRefNum, so if no type-1 row belongs to that family,
                // nothing is returned.
                if (ct.Type < 2)
                {
                    if (_stuRefNum == dtRow["StuRefNum"].ToString() && Convert.ToInt16(dtRow["RecordType"]) == 1)
                    {
                        scd.Relation = dtRow["Description"].ToString();
                        scd.Type = (dtRow["RecordType"].ToString() != "" ? Convert.ToInt16(dtRow["RecordType"]) : 6);
                        scd.FamRefNum = dtRow["FamRefNum"].ToString();
                        scd.FamilyNumber = Convert.ToInt16(dtRow["FamilyNumber"]);
                        // An empty flag column is read as false, so a missing setting never turns
                        // on mailings, reports or use.
                        scd.IsIncludeInMailings = (dtRow["IsIncludeInMailings"].ToString() == "" ? false : Convert.ToBoolean(dtRow["IsIncludeInMailings"]));
                        scd.IsIncludeInReports = (dtRow["IsIncludeInReports"].ToString() == "" ? false : Convert.ToBoolean(dtRow["IsIncludeInReports"]));
                        scd.IsUsed = (dtRow["IsUsed"].ToString() == "" ? false : Convert.ToBoolean(dtRow["IsUsed"]));
                        scd.TypeDescription = GetTypeDescription(scd.Type);
                        scd = LoadStuContactData(scd);
                        if (_famRefNum == dtRow["FamRefNum"].ToString()) //if part of the meet criteria family then we will show it instead of mother
                        {
                            arrToReturn.Add(scd);
                            ++iCount;
                            break;
                        }
                    }
                }
                else if (ct.Type < 8 && ct.Type > 1)
                {
                    if (_stuRefNum == dtRow["StuRefNum"].ToString() && Convert.ToInt16(dtRow["RecordType"]) == ct.Type)
                    {
                        scd.Relation = dtRow["Description"].ToString();
                        scd.Type = (dtRow["RecordType"].ToString() != "" ? Convert.ToInt16(dtRow["RecordType"]) : 6);
                        scd.FamRefNum = dtRow["FamRefNum"].ToString();
                        scd.FamilyNumber = Convert.ToInt16(dtRow["FamilyNumber"]);
                        scd.IsIncludeInMailings = (dtRow["IsIncludeInMailings"].ToString() == "" ? false : Convert.ToBoolean(dtRow["IsIncludeInMailings"]));
                        scd.IsIncludeInReports = (dtRow["IsIncludeInReports"].ToString() == "" ? false : Convert.ToBoolean(dtRow["IsIncludeInReports"]));
                        scd.IsUsed = (dtRow["IsUsed"].ToString() == "" ? false : Convert.ToBoolean(dtRow["IsUsed"]));
                        scd.TypeDescription = GetTypeDescription(scd.Type);
                        scd = LoadStuContactData(scd);
                        arrToReturn.Add(scd);
                        ++iCount;
                        break;
                    }
                }
                else
                {
                    // Maps box types 8 to 17 onto FamilyNumber 1 to 10; for example, ct.Type 12
                    // selects FamilyNumber 5. Types of 18 or more leave msType at 0, so they match
                    // nothing.
                    int msType = 0;
                    switch (ct.Type)
                    {
                        case 8: msType = 1; break;
                        case 9: msType = 2; break;
                        case 10: msType = 3; break;
                        case 11: msType = 4; break;
                        case 12: msType = 5; break;
                        case 13: msType = 6; break;
                        case 14: msType = 7; break;
                        case 15: msType = 8; break;
                        case 16: msType = 9; break;
                        case 17: msType = 10; break;
                    }
                    if (msType != 0)
                    {
                        if (_stuRefNum == dtRow["StuRefNum"].ToString() && Convert.ToInt16(dtRow["FamilyNumber"]) == msType)
                        {
                            scd.Relation = dtRow["Description"].ToString();
                            // For FamilyNumber lookups, Type stores the requested box type. The
                            // description is still looked up from the row's own RecordType.
                            scd.Type = ct.Type;
                            scd.FamRefNum = dtRow["FamRefNum"].ToString();
                            scd.FamilyNumber = Convert.ToInt16(dtRow["FamilyNumber"]);
                            scd.IsIncludeInMailings = (dtRow["IsIncludeInMailings"].ToString() == "" ? false : Convert.ToBoolean(dtRow["IsIncludeInMailings"]));
                            scd.IsIncludeInReports = (dtRow["IsIncludeInReports"].ToString() == "" ? false : Convert.ToBoolean(dtRow["IsIncludeInReports"]));
                            scd.IsUsed = (dtRow["IsUsed"].ToString() == "" ? false : Convert.ToBoolean(dtRow["IsUsed"]));
                            scd.TypeDescription = GetTypeDescription(Convert.ToInt16(dtRow["RecordType"]));
                            scd = LoadStuContactData(scd);
                            arrToReturn.Add(scd);
                            ++iCount;
                            break;
                        }
                    }
                }
            }
        }
        // Multi-contact mode creates a new object for each accepted row, so the returned entries
        // are independent.
        if (maxAllowedInBox > 1)
        {
            foreach (DataRow dtRow in _dsContacts.Tables[0].Rows)
            {
                if (ct.Type < 8)
                {
                    // ct.Type 0 accepts every RecordType for the student. Types 1 to 7 require an
                    // exact RecordType match.
                    if (_stuRefNum == dtRow["StuRefNum"].ToString() && (Convert.ToInt16(dtRow["RecordType"]) == ct.Type || ct.Type == 0))
                    {
                        StudentContactData scd = new StudentContactData();
                        scd.Relation = dtRow["Description"].ToString();
                        scd.Type = (dtRow["RecordType"].ToString() != "" ? Convert.ToInt16(dtRow["RecordType"]) : 6);
                        scd.FamRefNum = dtRow["FamRefNum"].ToString();
                        scd.FamilyNumber = Convert.ToInt16(dtRow["FamilyNumber"]);
                        scd.IsIncludeInMailings = (dtRow["IsIncludeInMailings"].ToString() == "" ? false : Convert.ToBoolean(dtRow["IsIncludeInMailings"]));
                        scd.IsIncludeInReports = (dtRow["IsIncludeInReports"].ToString() == "" ? false : Convert.ToBoolean(dtRow["IsIncludeInReports"]));
                        scd.IsUsed = (dtRow["IsUsed"].ToString() == "" ? false : Convert.ToBoolean(dtRow["IsUsed"]));
                        scd.TypeDescription = GetTypeDescription(scd.Type);
                        scd = LoadStuContactData(scd);
                        // Without _print2, every matching row is kept. With _print2, type-1 rows
                        // are kept only from the _famRefNum family, and other types are still
                        // kept. In both cases the list stops growing at maxAllowedInBox. For
                        // example, with a cap of 2 and three matching rows, only the first two in
                        // table order are returned.
                        if (
                            (!_print2 ||                                          //this is NOT print2
                            (_print2 && 
                            ((dtRow["RecordType"].ToString() != "1") ||
                            (_famRefNum == dtRow["FamRefNum"].ToString())))) &&
                            (iCount < maxAllowedInBox)
                            )
                        {
                           arrToReturn.Add(scd);
                           ++iCount;
                        }
                    }
                }
                else
                {
                    int msType = 0;
                    switch (ct.Type)
                    {
                        case 8: msType = 1; break;
                        case 9: msType = 2; break;
                        case 10: msType = 3; break;
                        case 11: msType = 4; break;
                        case 12: msType = 5; break;
                        case 13: msType = 6; break;
                        case 14: msType = 7; break;
                        case 15: msType = 8; break;
                        case 16: msType = 9; break;
                        case 17: msType = 10; break;
                    }
                    if (msType != 0)
                    {
                        // Uses the same type-to-FamilyNumber mapping as single mode. Every
                        // matching row is collected until the cap is reached.
                        if (_stuRefNum == dtRow["StuRefNum"].ToString() && Convert.ToInt16(dtRow["FamilyNumber"]) == msType)
                        {
                            StudentContactData scd = new StudentContactData();
                            scd.Relation = dtRow["Description"].ToString();
                            scd.Type = ct.Type;
                            scd.FamRefNum = dtRow["FamRefNum"].ToString();
                            scd.FamilyNumber = Convert.ToInt16(dtRow["FamilyNumber"]);
                            scd.IsIncludeInMailings = (dtRow["IsIncludeInMailings"].ToString() == "" ? false : Convert.ToBoolean(dtRow["IsIncludeInMailings"]));
                            scd.IsIncludeInReports = (dtRow["IsIncludeInReports"].ToString() == "" ? false : Convert.ToBoolean(dtRow["IsIncludeInReports"]));
                            scd.IsUsed = (dtRow["IsUsed"].ToString() == "" ? false : Convert.ToBoolean(dtRow["IsUsed"]));
                            scd.TypeDescription = GetTypeDescription(Convert.ToInt16(dtRow["RecordType"]));
                            scd = LoadStuContactData(scd);
                            if (iCount < maxAllowedInBox)
                            {
                                arrToReturn.Add(scd);
                                ++iCount;
                            }
                        }
                    }
                }


            }
        }
        return arrToReturn;
    }

    /// <summary>
    /// Fills the name, address, email, password and phone fields of scd from the contacts table (1)
    /// and the phones table (3), matched by FamRefNum. The same object is changed and returned. If
    /// several contact rows share the family key, the later rows overwrite the earlier ones.
    /// </summary>
    protected StudentContactData LoadStuContactData(StudentContactData scd)
    {

        foreach (DataRow dtRow in _dsContacts.Tables[1].Rows)
        {
            if (dtRow["FamRefNum"].ToString() == scd.FamRefNum)
            {
                // A non-empty Title goes in front of the name. For example, Title "Dr", first
                // "Ann", last "Lee" gives "Dr Ann Lee".
                if (dtRow["Title"].ToString().Length > 0)
                {
                    scd.Name = dtRow["Title"].ToString() + " " + dtRow["FirstName"].ToString() + " " + dtRow["LastName"].ToString();
                }
                else
                {
                    scd.Name = dtRow["FirstName"].ToString() + " " + dtRow["LastName"].ToString();
                }

                scd.Address = dtRow["Address"].ToString();
                scd.Address2 = dtRow["Address2"].ToString();
                scd.City = dtRow["City"].ToString();
                scd.State = dtRow["State"].ToString();
                scd.Zip = dtRow["Zip"].ToString();
                // Combined form "City, State Zip". Separators are added even when a part is blank,
                // so an all-empty address becomes ", " followed by a space.
                scd.CitStaZip = dtRow["City"].ToString() + ", " + dtRow["State"].ToString() + " " + dtRow["Zip"].ToString();

                scd.Email = dtRow["Email"].ToString();
                // Joins up to eight email columns, skipping empty ones. A comma goes in only when
                // something is already there. For example, an empty Email followed by "a@x" and
                // "b@y" gives "a@x, b@y".
                if (dtRow["Email2"].ToString() != "") { scd.Email = scd.Email + (scd.Email.Length > 0 ? ", " : "") + dtRow["Email2"].ToString(); }
                if (dtRow["Email3"].ToString() != "") { scd.Email = scd.Email + (scd.Email.Length > 0 ? ", " : "") + dtRow["Email3"].ToString(); }
                if (dtRow["Email4"].ToString() != "") { scd.Email = scd.Email + (scd.Email.Length > 0 ? ", " : "") + dtRow["Email4"].ToString(); }
                if (dtRow["Email5"].ToString() != "") { scd.Email = scd.Email + (scd.Email.Length > 0 ? ", " : "") + dtRow["Email5"].ToString(); }
                if (dtRow["Email6"].ToString() != "") { scd.Email = scd.Email + (scd.Email.Length > 0 ? ", " : "") + dtRow["Email6"].ToString(); }
                if (dtRow["Email7"].ToString() != "") { scd.Email = scd.Email + (scd.Email.Length > 0 ? ", " : "") + dtRow["Email7"].ToString(); }
                if (dtRow["Email8"].ToString() != "") { scd.Email = scd.Email + (scd.Email.Length > 0 ? ", " : "") + dtRow["Email8"].ToString(); }
                //password is encrypted here so convert it
                string sEncPassword = dtRow["ParentPassword"].ToString();
                string sDecPassword = "";
                // Decryption runs only for a non-empty stored value. An empty stored value leaves
                // Password empty.
                if (sEncPassword != "")
                {
                    sDecPassword = AESEncryption.DecryptPassword(sEncPassword, Convert.ToInt16(AESEncryption.AppAESIDs.SIS));
                }
                scd.Password = sDecPassword;
            }
        }

        // Each phone row can fill both an ID slot (1 to 4) and a type slot (Type 10, 20, 21, 30 or
        // 31). When several rows target the same slot, the last one wins.
        foreach (DataRow dtRow in _dsContacts.Tables[3].Rows)
        {
            if (dtRow["FamRefNum"].ToString() == scd.FamRefNum)
            {
                if (dtRow["ID"].ToString() == "1") { scd.PhoneID_1 = dtRow["Number"].ToString(); scd.PhoneID_1_Desc = dtRow["Description"].ToString(); }

                if (dtRow["ID"].ToString() == "2") { scd.PhoneID_2 = dtRow["Number"].ToString(); scd.PhoneID_2_Desc = dtRow["Description"].ToString(); }

                if (dtRow["ID"].ToString() == "3") { scd.PhoneID_3 = dtRow["Number"].ToString(); scd.PhoneID_3_Desc = dtRow["Description"].ToString(); }

                if (dtRow["ID"].ToString() == "4") { scd.PhoneID_4 = dtRow["Number"].ToString(); scd.PhoneID_4_Desc = dtRow["Description"].ToString(); }

                if (dtRow["Type"].ToString() == "10") { scd.HomePhone = dtRow["Number"].ToString(); scd.HomePhDesc = dtRow["Description"].ToString(); }

                if (dtRow["Type"].ToString() == "20") { scd.WorkPhone1 = dtRow["Number"].ToString(); scd.WkPh1Desc = dtRow["Description"].ToString(); }

                if (dtRow["Type"].ToString() == "21") { scd.WorkPhone2 = dtRow["Number"].ToString(); scd.WkPh2Desc = dtRow["Description"].ToString(); }

                if (dtRow["Type"].ToString() == "30") { scd.CellPhone1 = dtRow["Number"].ToString(); scd.CellPh1Desc = dtRow["Description"].ToString(); }

                if (dtRow["Type"].ToString() == "31") { scd.CellPhone2 = dtRow["Number"].ToString(); scd.CellPh2Desc = dtRow["Description"].ToString(); }
            }
        }
        return scd;
    }

    /// <summary>
    /// Returns the description of the last contact-type row whose ContactType equals recType. It
    /// returns "Other" when none matches.
    /// </summary>
    protected string GetTypeDescription(int recType)
    {
        string retVal = "Other";
        foreach (DataRow dtRow in _dsContacts.Tables[2].Rows)
        {
            if (Convert.ToInt16(dtRow["ContactType"]) == recType)
            {
                retVal = dtRow["ContactTypeDescription"].ToString();
            }
        }
        return retVal;
    }

    /// <summary>
    /// Looks up a day number in table 3 of _dsAttendence and formats its date as a short weekday
    /// name plus two-digit month/day/year. The first match is used, and the result is empty when
    /// the day is not found.
    /// </summary>
    protected string GetDetailDayText(Int32 day)
    {
        string detDayText = "";
        foreach (DataRow dtRow in _dsAttendence.Tables[3].Rows)
        {
            if (Convert.ToInt32(dtRow["DayNumber"]) == day)
            {
                detDayText = Convert.ToDateTime(dtRow["DayDate"]).ToString("ddd MM/dd/yy");
                break;
            }
        }
        return detDayText;
    }

    /// <summary>
    /// Keeps only the students that meet the attendance criteria, sorted by name
    /// </summary>
    protected void ReProcessStudentDataTable()
    {
        DataTable resortedDataTable = new DataTable();
        // Clone copies only the columns, so rows can be added below with ItemArray and line up
        // field by field.
        resortedDataTable = _dtStudents.Clone(); //so we copy the fields that the StudentDataTable has so when we add only those who it needs it has the columns to bind
        bool bInclude0inTotals = _include_period_zero;

        // Absence pass: count each student's absences per period, test the counts against
        // _absences, then run the discipline check.
        if (_isAbsence)
        {
            foreach (DataRow dr in _dtStudents.Rows)
            {
                ArrayList arr = new ArrayList();
                PeriodSums ps = new PeriodSums();
                arr = GetAbsenceArray(dr["StuRefNum"].ToString());
                ps = GetPeriodAbsencesCount(arr);
                bool compared = FilterStudent(ps, _absences, bInclude0inTotals);
                if(compared)
                {
                    // The discipline query runs only for students whose counts already qualify, so
                    // students who fail the count test cost no extra query.
                    compared = FilterStudent_DisciplineRecord(dr["StuRefNum"].ToString());
                }
                if (compared)
                {
                    // arrStudentsToPrint is not cleared here. A student is added only if not
                    // already in it, so one who qualifies in several passes appears once.
                    if (arrStudentsToPrint.Count == 0)
                    {
                        arrStudentsToPrint.Add(dr["StuRefNum"].ToString()); //new list for this student
                    }
                    else
                    {
                        bool found = false; //check that a student isn't in the list already
                        foreach (string stuRef in arrStudentsToPrint)
                        {
                            if (stuRef == dr["StuRefNum"].ToString()) { found = true; }
                        }
                        if (!found)
                        {
                            arrStudentsToPrint.Add(dr["StuRefNum"].ToString());
                        }
                    }
                }
            }
        }
        // Tardy pass: same steps as the absence pass, using tardy counts and the _tardies
        // criteria.
        if (_isTardy)
        {
            foreach (DataRow dr in _dtStudents.Rows)
            {
                ArrayList arr = new ArrayList();
                PeriodSums ps = new PeriodSums();
                arr = GetTardyArray(dr["StuRefNum"].ToString());
                ps = GetPeriodTardiesCount(arr);
                bool compared = FilterStudent(ps, _tardies, bInclude0inTotals);
                if (compared)
                {
                    compared = FilterStudent_DisciplineRecord(dr["StuRefNum"].ToString());
                }
                if (compared)
                {
                    if (arrStudentsToPrint.Count == 0)
                    {
                        arrStudentsToPrint.Add(dr["StuRefNum"].ToString()); //new list for this student
                    }
                    else
                    {
                        bool found = false; //check that a student isn't in the list already
                        foreach (string stuRef in arrStudentsToPrint)
                        {
                            if (stuRef == dr["StuRefNum"].ToString()) { found = true; }
                        }
                        if (!found)
                        {
                            arrStudentsToPrint.Add(dr["StuRefNum"].ToString());
                        }
                    }
                }
            }
        }
        // Combined pass: same steps, using absence-and-tardy counts and the _absTardies criteria.
        if (_isAbsTardy)
        {
            foreach (DataRow dr in _dtStudents.Rows)
            {
                ArrayList arr = new ArrayList();
                PeriodSums ps = new PeriodSums();
                arr = GetAbsTardyArray(dr["StuRefNum"].ToString());
                ps = GetPeriodAbsTardiesCount(arr);
                bool compared = FilterStudent(ps, _absTardies, bInclude0inTotals);
                if (compared)
                {
                    compared = FilterStudent_DisciplineRecord(dr["StuRefNum"].ToString());
                }
                if (compared)
                {
                    if (arrStudentsToPrint.Count == 0)
                    {
                        arrStudentsToPrint.Add(dr["StuRefNum"].ToString()); //new list for this student
                    }
                    else
                    {
                        bool found = false; //check that a student isn't in the list already
                        foreach (string stuRef in arrStudentsToPrint)
                        {
                            if (stuRef == dr["StuRefNum"].ToString()) { found = true; }
                        }
                        if (!found)
                        {
                            arrStudentsToPrint.Add(dr["StuRefNum"].ToString());
                        }
                    }
                }
            }
        }

        // Rebuilds the table in list order. Any _dtStudents row whose StuRefNum matches a listed
        // key is copied, so duplicate student rows are carried over as well.
        foreach (string stuRef in arrStudentsToPrint)
        {
            foreach (DataRow dr in _dtStudents.Rows)
            {
                if (stuRef == dr["StuRefNum"].ToString()) resortedDataTable.Rows.Add(dr.ItemArray);
            }
        }

        DataView dv = resortedDataTable.DefaultView;
        // The final order comes from the LFName column, ascending, so _dtStudents must contain
        // that column.
        dv.Sort = "LFName asc";
        DataTable sorted = dv.ToTable();

        // Replaces _dtStudents with the filtered, sorted copy. Later lookups such as
        // GetDisplayString see only the kept students.
        _dtStudents = new DataTable();
        _dtStudents = sorted;
    }
    
    /// <summary>
    /// Checks if student qualifies for this report
    /// </summary>
    protected bool FilterStudent(PeriodSums ps, PeriodAttendanceNode pan, bool countPeriod0InTotal)
    {
        // Unknown comparison codes and unlisted period numbers leave the result false.
        bool compared = false;
        // "Total" mode compares the total count, including or excluding period 0 based on the
        // flag. "LT" and "GT" include the boundary: with value 3 and a total of 3, both "LT" and
        // "GT" pass.
        if (pan.SumType == "Total")
        {
            if (countPeriod0InTotal)
            {
                switch (pan.LessGreaterChoice)
                {
                    case "EQ": compared = ps.PerTotal_includesPeriodZero == pan.LessGreaterValue;
                        break;
                    case "LT": compared = ps.PerTotal_includesPeriodZero <= pan.LessGreaterValue;
                        break;
                    case "GT": compared = ps.PerTotal_includesPeriodZero >= pan.LessGreaterValue;
                        break;
                }
            }
            else
            {
                switch (pan.LessGreaterChoice)
                {
                    case "EQ": compared = ps.PerTotal == pan.LessGreaterValue;
                        break;
                    case "LT": compared = ps.PerTotal <= pan.LessGreaterValue;
                        break;
                    case "GT": compared = ps.PerTotal >= pan.LessGreaterValue;
                        break;
                }
            }
        }
        else
        {
            // Other sum types check per-period counts. A PeriodsToCheck value of 0 to 9 tests only
            // that period, and it ignores the period-0 flag even for period 0.
            switch (pan.PeriodsToCheck)
            {
                case -1: //all ()
                    {
                        // -1 qualifies when any one period meets the test. For example, with "GT"
                        // 2, a Per3Count of 2 and all other counts 0, the student qualifies.
                        // Period 0 joins this test only when countPeriod0InTotal is true.
                        bool p0 = ComparePerAttValues(ps.Per0Count, pan);
                        bool p1 = ComparePerAttValues(ps.Per1Count, pan);
                        bool p2 = ComparePerAttValues(ps.Per2Count, pan);
                        bool p3 = ComparePerAttValues(ps.Per3Count, pan);
                        bool p4 = ComparePerAttValues(ps.Per4Count, pan);
                        bool p5 = ComparePerAttValues(ps.Per5Count, pan);
                        bool p6 = ComparePerAttValues(ps.Per6Count, pan);
                        bool p7 = ComparePerAttValues(ps.Per7Count, pan);
                        bool p8 = ComparePerAttValues(ps.Per8Count, pan);
                        bool p9 = ComparePerAttValues(ps.Per9Count, pan);
                        if (countPeriod0InTotal)
                        {
                            compared = p0 || p1 || p2 || p3 || p4 || p5 || p6 || p7 || p8 || p9;
                        }
                        else
                        {
                            compared = p1 || p2 || p3 || p4 || p5 || p6 || p7 || p8 || p9;
                        }
                        break;
                    }
                case 0:
                    {
                        compared = ComparePerAttValues(ps.Per0Count, pan);
                        break;
                    }
                case 1:
                    {
                        compared = ComparePerAttValues(ps.Per1Count, pan);
                        break;
                    }
                case 2:
                    {
                        compared = ComparePerAttValues(ps.Per2Count, pan);
                        break;
                    }
                case 3:
                    {
                        compared = ComparePerAttValues(ps.Per3Count, pan);
                        break;
                    }
                case 4:
                    {
                        compared = ComparePerAttValues(ps.Per4Count, pan);
                        break;
                    }
                case 5:
                    {
                        compared = ComparePerAttValues(ps.Per5Count, pan);
                        break;
                    }
                case 6:
                    {
                        compared = ComparePerAttValues(ps.Per6Count, pan);
                        break;
                    }
                case 7:
                    {
                        compared = ComparePerAttValues(ps.Per7Count, pan);
                        break;
                    }
                case 8:
                    {
                        compared = ComparePerAttValues(ps.Per8Count, pan);
                        break;
                    }
                case 9:
                    {
                        compared = ComparePerAttValues(ps.Per9Count, pan);
                        break;
                    }
            }
        }

        return compared;
    }

    /// <summary>
    /// Returns true when the student has no finished discipline record with the chosen violation and consequence in the date range
    /// </summary>
    protected bool FilterStudent_DisciplineRecord(string theStuRefNum)
    {
        
        // Discipline table chosen for the current year and building.
        string sYearAndBuildDisciplineTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("Discipline");
        string sqlBeginDate = "";
        string sqlEndDate = "";
        // The date range comes from the first mode flag that is set. If none is set, both dates
        // stay empty and go into the query unchanged.
        if (_isAbsence)
        {
            sqlBeginDate = GetDateForDayNum(_absences.BeginDay.ToString());
            sqlEndDate = GetDateForDayNum(_absences.EndDay.ToString());
        }
        else if (_isTardy)
        {
            sqlBeginDate = GetDateForDayNum(_tardies.BeginDay.ToString());
            sqlEndDate = GetDateForDayNum(_tardies.EndDay.ToString());
        }
        else if (_isAbsTardy)
        {
            sqlBeginDate = GetDateForDayNum(_absTardies.BeginDay.ToString());
            sqlEndDate = GetDateForDayNum(_absTardies.EndDay.ToString());
        }
        // Only non-empty dates are converted to the MySQL date form. An empty value would have
        // nothing to convert.
        if (sqlBeginDate != "")
        {
            sqlBeginDate = Common_thread_safe.ReformatDateForMySQL(sqlBeginDate);
        }
        if (sqlEndDate != "")
        {
            sqlEndDate = Common_thread_safe.ReformatDateForMySQL(sqlEndDate);
        }        
        string sqlViolationFilter = _Violation;
        string sqlConsequence = _Consequence;
        // Both date bounds are inclusive, and only finished records are counted. Each value is
        // passed through EscapeSqlValue before being placed in quotes.
        string sqlDisciplineRecord = "SELECT * FROM " + sYearAndBuildDisciplineTable + " WHERE StuRefNum = '" + EscapeSqlValue(theStuRefNum) + "' AND DateAndTime >= '" + EscapeSqlValue(sqlBeginDate) + "' AND DateAndTime <= '" + EscapeSqlValue(sqlEndDate) + "' AND ViolationCode = '" + EscapeSqlValue(sqlViolationFilter) + "' AND IsFinished = 1 AND ConsequenceCode1 = '" + EscapeSqlValue(sqlConsequence) + "';";
        DataTable dtDiscRec = DataAccess.RunSqlQuerywithDataTable(sqlDisciplineRecord);
        // Returns true when no such record exists. Students who already have a matching finished
        // record therefore drop out of the print list.
        if (dtDiscRec.Rows.Count == 0) { return true; } else { return false; }
    }

    private static string EscapeSqlValue(string value)
    {
        // A null value becomes an empty string. Any other value is escaped with
        // MySqlHelper.EscapeString.
        return value == null ? "" : MySqlHelper.EscapeString(value);
    }

    /// <summary>
    /// Compares a period count with the chosen value
    /// </summary>
    protected bool ComparePerAttValues(double sum, PeriodAttendanceNode pan)
    {
        // "EQ" needs exact double equality. "LT" and "GT" include the boundary, so a sum of 4
        // against value 4 passes both. Any other code returns false.
        bool retBool = false;
        switch (pan.LessGreaterChoice)
        {
            case "EQ": retBool = (sum == pan.LessGreaterValue);
                break;
            case "LT": retBool = sum <= pan.LessGreaterValue;
                break;
            case "GT": retBool = sum >= pan.LessGreaterValue;
                break;
        }
        return retBool;
    }
    #endregion 
}
