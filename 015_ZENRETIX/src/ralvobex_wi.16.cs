/*
 * Sends one school year's parents, course sections, sessions, staff contact associations, staff
 * school and staff section associations, student academic records and course transcripts to the
 * remote API, with one batch method for each resource. Each method reads rows from year-specific
 * MySQL tables, whose names come from GetAYearTablename. It then either builds and posts resources
 * itself, or loops over buildings or students and hands each one to a per-building or per-student
 * sender. Every outcome is appended to the dt_detail table passed by ref, and descriptor lookups
 * share dt_AllDescriptors the same way. Six of the eight methods write a year timestamp label once
 * their own condition is met.
 */
using DormeRel.Sdk.Api.Resources;
using DormeRel.Sdk.Client;
using DormeRel.Sdk.Models.Resources;
using GalmeNia;
using SolviVex;
using IxteZa;
using DalmeVia;
using MySql.Data.MySqlClient;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Linq;
using ParentsApi = DormeRel.Sdk.v6.Api.Resources.ParentsApi;
using RalvoBexParent = DormeRel.Sdk.v6.Models.Resources.RalvoBexParent;
using RalvoBexParentAddress = DormeRel.Sdk.v6.Models.Resources.RalvoBexParentAddress;
using RalvoBexParentElectronicMail = DormeRel.Sdk.v6.Models.Resources.RalvoBexParentElectronicMail;
using RalvoBexParentTelephone = DormeRel.Sdk.v6.Models.Resources.RalvoBexParentTelephone;

public partial class ralvobex_wi : ralvobex_zenretix {
    /// <summary>
    /// Posts one parent resource per student-contact row found for the year, with home and optional
    /// mailing addresses, up to four phones and up to two emails. Every row, whether it succeeds or
    /// fails, adds a detail row to dt_detail. progressmsg and progress2 are updated in place so a
    /// caller polling them can show progress.
    /// </summary>
    public static void SendAllParents(MySqlConnection myConnection, ref DataTable dt_AllDescriptors, string yearXXYY, Configuration clientConfigV7, ref DataTable dt_detail, ref string progressmsg, ref int progress2, string selected_stateIds_filter = null) {
        Stopwatch.StartNew();
        string allYearTablename = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
        string text = "StuContactRef";
        string text2 = "Contacts";
        string text3 = "ContactsPhones";
        string text4 = "static_phonetypes";
        // School year as a number, taken from the first two digits of yearXXYY: "2526" gives "20"
        // + "25" = 2025. It chooses between the short descriptor codes and the long ones (2026 and
        // later) and is also the timestamp year.
        short num = Convert.ToInt16("20" + yearXXYY.Substring(0, 2));
        string text5 = string.Empty;
        // The call fills text5 with a SQL fragment that is spliced into the FROM clause right
        // before "JOIN Contacts". That fragment must therefore be empty or end in whitespace.
        string stateIDExpression = Utilities.getStateIDColumn(statePostalAbreviation, ref text5);
        // Null is normalised to empty so the filter can be concatenated into the query and trimmed
        // at the end without a null check.
        if (selected_stateIds_filter == null) {
            selected_stateIds_filter = string.Empty;
        }
        // The caller's message prefix is kept so later progress messages replace the suffix
        // instead of piling up.
        string text6 = progressmsg;
        progressmsg = progressmsg + " - Fetching Parents.";
        int leaId = Common_thread_safe.GetLeaId(myConnection, yearXXYY);
        // Each result row pairs a student with a contact. The contact qualifies when its link has
        // RecordType 1, or RecordType 2 with either the lives-with or the legal-guardian flag set.
        // FamRefNum is cast to an unsigned integer, and the same family can appear once per linked
        // student.
        DataTable dataTable = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT CAST(c.FamRefNum AS UNSIGNED INTEGER) AS FamRefNum , s.StuRefNum , scf.FamilyNumber , scf.IsIncludeInMailings , " + stateIDExpression + " AS StateId , CONCAT(s.LastName, ', ', s.FirstName) AS StudentName , CONCAT(IFNULL(c.FirstName, ''), ' ', IFNULL(c.LastName, '')) AS ContactName , c.FirstName , c.LastName , c.Address , c.City , c.State , c.Zip , c.Email , c.Email2 FROM " + allYearTablename + " s JOIN " + text + " scf ON s.StuRefNum = scf.StuRefNum " + text5 + "JOIN " + text2 + " c ON c.FamRefNum = scf.FamRefNum WHERE ((scf.RecordType=1) OR (scf.RecordType=2 AND (scf.IsLivesWith=1 OR scf.IsLegalGuardian=1))) AND s.IsIncludeInStateReporting = 1 " + selected_stateIds_filter + " AND s.Grade!=98;", myConnection);
        progressmsg = text6 + " - Found " + dataTable.Rows.Count.ToString() + " records.";
        progress2 = 0;
        // All phones for contacts linked with RecordType 1 to member students. The LEFT JOINs keep
        // families with no phone as a single row with a null Phone, which trims to "" and is
        // skipped below. A null Rank becomes Priority 1, and DISTINCT collapses the duplicates
        // produced when a family is linked to several students.
        DataTable dataTable2 = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT DISTINCT cp.FamRefNum , IFNULL(cp.Rank, 1) AS Priority, cp.Number AS Phone , cp.Type , CONCAT(x.PhoneTypeDescription, ':  ', (CASE WHEN cp.Description <> '' THEN CONCAT(cp.Number, ' (', cp.Description, ')') ELSE cp.Number END)) AS PhoneNumber FROM " + allYearTablename + " s JOIN " + text + " scr ON s.StuRefNum = scr.StuRefNum AND scr.RecordType = 1 JOIN " + text2 + " c ON scr.FamRefNum = c.FamRefNum LEFT JOIN " + text3 + " cp ON cp.FamRefNum = c.FamRefNum LEFT JOIN " + text4 + " x ON cp.Type = x.PhoneType WHERE s.IsMember = 1 AND s.Grade <> 98 ORDER BY cp.Rank;", myConnection);
        ParentsApi parentsApi = new ParentsApi(clientConfigV7);
        new Dictionary<string, string>();
        for (int i = 0; i < dataTable.Rows.Count; i++) {
            // Percent of rows handled, floored: with 3 rows, i = 0 gives floor(1/3*100) = 33 and
            // the last row gives 100.
            progress2 = (int)Math.Floor((double)(i + 1) / (double)dataTable.Rows.Count * 100.0);
            string item = dataTable.Rows[i]["StudentName"].ToString();
            string last = dataTable.Rows[i]["LastName"].ToString();
            string text7 = dataTable.Rows[i]["FirstName"].ToString();
            string text8 = dataTable.Rows[i]["Address"].ToString().Trim();
            string text9 = dataTable.Rows[i]["City"].ToString().Trim();
            string text10 = dataTable.Rows[i]["State"].ToString().Trim();
            string text11 = dataTable.Rows[i]["Zip"].ToString().Trim();
            string text12 = dataTable.Rows[i]["Email"].ToString().Trim();
            string text13 = dataTable.Rows[i]["Email2"].ToString().Trim();
            string text14 = dataTable.Rows[i]["FamRefNum"].ToString();
            bool flag = Convert.ToBoolean(dataTable.Rows[i]["IsIncludeInMailings"]);
            Guid empty = Guid.Empty;
            // The id is sent as the all-zero Guid string. The parent's unique id is the LEA id and
            // FamRefNum joined by a dash, for example LEA 1234 and family 57 give "1234-57", so
            // the same family always maps to the same parent.
            RalvoBexParent ralvoBexParent = new RalvoBexParent(empty.ToString(), leaId.ToString() + "-" + text14, null, null, null, text7, null, null, null, null, last, null, null, null, null, null, null, null, null, null);
            // Addresses are attached only when at least one of street, city, state or zip is
            // non-blank. Otherwise Addresses stays as the constructor left it.
            if (text8 != "" || text9 != "" || text10 != "" || text11 != "") {
                // The ref tables let the descriptor helper reuse and extend the cached descriptor
                // list and log lookups into dt_detail.
                string descriptorURLandValue = ralvobex_zenretix.GetDescriptorURLandValue("AddressTypeDescriptor", (num >= 2026) ? "Home" : "H", DateTime.Now, ref dt_AllDescriptors, ref dt_detail, "");
                string descriptorURLandValue2 = ralvobex_zenretix.GetDescriptorURLandValue("StateAbbreviationDescriptor", text10, DateTime.Now, ref dt_AllDescriptors, ref dt_detail, "");
                string city = text9;
                string postalCode = text11;
                string streetNumberName = text8;
                List<RalvoBexParentAddress> list = new List<RalvoBexParentAddress> {
                    new RalvoBexParentAddress(descriptorURLandValue, descriptorURLandValue2, city, postalCode, streetNumberName, null, null, null, null, null, null, null, null, null, null)
                };
                // A contact flagged IsIncludeInMailings gets a second address with the same
                // street, city, state and zip but the mailing type.
                if (flag) {
                    // These two lookups use the overload that takes the year and connection rather
                    // than the ref descriptor and detail tables.
                    string descriptorURLandValue3 = GetDescriptorURLandValue("AddressTypeDescriptor", (num >= 2026) ? "Mailing" : "M", DateTime.Now, yearXXYY, myConnection);
                    string descriptorURLandValue4 = GetDescriptorURLandValue("StateAbbreviationDescriptor", text10, DateTime.Now, yearXXYY, myConnection);
                    string city2 = text9;
                    string postalCode2 = text11;
                    string streetNumberName2 = text8;
                    list.Add(new RalvoBexParentAddress(descriptorURLandValue3, descriptorURLandValue4, city2, postalCode2, streetNumberName2, null, null, null, null, null, null, null, null, null, null));
                }
                ralvoBexParent.Addresses = list;
            }
            // Picks this family's phone rows from the phone table by FamRefNum. No match leaves
            // Telephones unset.
            DataRow[] array = dataTable2.Select("FamRefNum=" + text14);
            if (array.Length != 0) {
                List<RalvoBexParentTelephone> list2 = new List<RalvoBexParentTelephone>();
                // Counts the phones actually added. Only non-blank numbers count, and at most four
                // are attached however many rows the family has.
                int num2 = 0;
                for (int j = 0; j < array.Length; j++) {
                    string text15 = array[j]["Phone"].ToString().Trim();
                    string text16 = array[j]["Type"].ToString();
                    // The stored phone type is first mapped to the API's code for the year, and
                    // only then looked up as a descriptor.
                    text16 = GetRalvoBexPhoneType_WI(text16, yearXXYY);
                    // Priority is always present because the query defaults a null Rank to 1. It
                    // becomes the telephone's order value.
                    int order = Convert.ToInt16(array[j]["Priority"]);
                    if (text15 != "" && num2 < 4) {
                        string descriptorURLandValue5 = ralvobex_zenretix.GetDescriptorURLandValue("TelephoneNumberTypeDescriptor", text16, DateTime.Now, ref dt_AllDescriptors, ref dt_detail, "");
                        list2.Add(new RalvoBexParentTelephone(descriptorURLandValue5, text15, null, order, null));
                        num2++;
                    }
                }
                ralvoBexParent.Telephones = list2;
            }
            List<RalvoBexParentElectronicMail> list3 = new List<RalvoBexParentElectronicMail>();
            // The second email is considered only when the first is non-blank, so a contact with
            // only Email2 sends no emails. Both addresses get the same home or personal type.
            if (text12 != "") {
                string descriptorURLandValue6 = ralvobex_zenretix.GetDescriptorURLandValue("ElectronicMailTypeDescriptor", (num >= 2026) ? "Home/Personal" : "H", DateTime.Now, ref dt_AllDescriptors, ref dt_detail, "");
                list3.Add(new RalvoBexParentElectronicMail(descriptorURLandValue6, text12, null, null));
                if (text13 != "") {
                    string descriptorURLandValue7 = ralvobex_zenretix.GetDescriptorURLandValue("ElectronicMailTypeDescriptor", (num >= 2026) ? "Home/Personal" : "H", DateTime.Now, ref dt_AllDescriptors, ref dt_detail, "");
                    list3.Add(new RalvoBexParentElectronicMail(descriptorURLandValue7, text13, null, null));
                }
                ralvoBexParent.ElectronicMails = list3;
            }
            int num3 = 0;
            string text17 = "";
            try {
                // Only the HTTP status code is kept from a successful post.
                num3 = parentsApi.PostParentWithHttpInfo(ralvoBexParent).StatusCode;
            } catch (ApiException ex) {
                num3 = ex.ErrorCode;
                text17 = ex.Message;
            } catch (Exception ex2) {
                num3 = 0;
                text17 = ex2.Message + " ; " + ex2.StackTrace;
            }
            DataRow dataRow = dt_detail.NewRow();
            // Identifies the row by student and parent name so a failure can be traced back. The
            // JSON payload sent is stored alongside it.
            dataRow["ERROR_STU"] = "Student: " + item + "  Parent: " + last + ", " + text7;
            dataRow["ERROR"] = num3 + " " + text17;
            dataRow["ERROR_CODE"] = num3.ToString();
            dataRow["JSON_SENT"] = ralvoBexParent.ToJson();
            // Adds the filled row to dt_detail as a countable "Send" entry, tagged with this
            // method's name.
            Reporting.AddCountableRowToRalvoBexReportWithDefaults(dataRow, Reporting.RalvoBexResourceTypes.StaffEducationOrganizationAssignmentAssociation, "Send", ref dt_detail, "SendAllParents");
        }
        // The parents timestamp is written only on an unfiltered run, so a partial send for
        // selected students doesn't mark the whole year as sent.
        if (string.IsNullOrEmpty(selected_stateIds_filter.Trim())) {
            UpdateTimeStamp(num, "lbl_RalvoBex_send_parents_timestamp", myConnection);
        }
        progressmsg = text6 + " - Done.";
        progress2 = 100;
    }
    /// <summary>
    /// Sends course sections building by building for buildings that have a non-zero SchoolId. It
    /// then logs a summary line with the total elapsed milliseconds.
    /// </summary>
    public static void SendAllSections(MySqlConnection myConnection, string yearXXYY, Configuration clientConfigV7, ref DataTable dt_detail, ref string progressmsg, ref int progress2) {
        Stopwatch stopwatch = Stopwatch.StartNew();
        progress2 = 0;
        string text = progressmsg;
        progressmsg = text + " - Sending Course Sections: Gathering Buildings";
        string allYearTablename = SqlTableDefinitions_Thread_Safe.GetAYearTablename("static_buildings", yearXXYY);
        // DbBuildingNumber falls back to BuildingNumber when it is null, so both numbers are
        // always available for the per-building send.
        DataTable dataTable = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT b.BuildingNumber, IFNULL(b.DbBuildingNumber,b.BuildingNumber) AS DbBuildingNumber , IFNULL(SchoolId, 0) as SchoolId  FROM " + allYearTablename + " b  WHERE IFNULL(SchoolId, 0) <> 0 ;", myConnection);
        int rowCount = dataTable.Rows.Count;
        if (rowCount > 0) {
            for (int i = 0; i < rowCount; i++) {
                // Convert.ToInt16 throws if a building number exceeds 32767.
                int num = Convert.ToInt16(dataTable.Rows[i]["DbBuildingNumber"]);
                int num2 = Convert.ToInt16(dataTable.Rows[i]["BuildingNumber"]);
                progressmsg = text + " - Sending Course Sections for Building:" + num2.ToString();
                // SendSections receives the same ref progress values, so it can overwrite
                // progressmsg and progress2 for each building.
                SendSections(myConnection, num2, num, yearXXYY, clientConfigV7, ref dt_detail, ref progressmsg, ref progress2);
            }
            // The timestamp is written only when at least one building qualified. The year comes
            // from the first two digits of yearXXYY.
            SetTimeStamp(Convert.ToInt16("20" + yearXXYY.Substring(0, 2)), "lbl_RalvoBex_send_sections_timestamp", myConnection);
        }
        // The summary line is always added, even when no building was found.
        Reporting.addSummaryLineToDetail("SendAllSections Finished", ref dt_detail, Reporting.RalvoBexResourceTypes.Section, "001", true, "", "", "", stopwatch.ElapsedMilliseconds.ToString());
        progressmsg = text + " - Done.";
        progress2 = 100;
    }
    /// <summary>
    /// Sends sessions for every building in the year's building table, with no SchoolId filter.
    /// </summary>
    public static void SendAllSessions(MySqlConnection myConnection, ref DataTable dt_AllDescriptors, string yearXXYY, string profile, Configuration clientConfigV7, ref DataTable dt_detail) {
        // School year from the first two digits: "2425" gives 24 + 2000 = 2024.
        int num = Convert.ToInt32(yearXXYY.Substring(0, 2)) + 2000;
        string allYearTablename = SqlTableDefinitions_Thread_Safe.GetAYearTablename("static_buildings", yearXXYY);
        DataTable dataTable = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT b.BuildingNumber, IFNULL(b.DbBuildingNumber,b.BuildingNumber) AS DbBuildingNumber  FROM " + allYearTablename + " b;", myConnection);
        int rowCount = dataTable.Rows.Count;
        if (rowCount > 0) {
            for (int i = 0; i < rowCount; i++) {
                int num2 = Convert.ToInt16(dataTable.Rows[i]["DbBuildingNumber"]);
                int buildingNumberLocal = Convert.ToInt16(dataTable.Rows[i]["BuildingNumber"]);
                // Years up to 2024 go through the _v6 sender, so "2425" uses the _v6 variant and
                // "2526" uses the other one.
                if (num <= 2024) {
                    SendOneBuildingSessions_v6(myConnection, buildingNumberLocal, num2, ref dt_AllDescriptors, yearXXYY, profile, clientConfigV7, ref dt_detail);
                } else {
                    SendOneBuildingSessions(myConnection, buildingNumberLocal, num2, ref dt_AllDescriptors, yearXXYY, profile, clientConfigV7, ref dt_detail);
                }
            }
            // Written only when the building table has rows.
            SetTimeStamp(Convert.ToInt16("20" + yearXXYY.Substring(0, 2)), "lbl_RalvoBex_send_sessions_timestamp", myConnection);
        }
    }
    /// <summary>
    /// Posts one contact association per teacher, linking the staff member to the LEA by email. A
    /// teacher without an email gets an error row instead of a post.
    /// </summary>
    public static void SendAllStaffEducationOrganizationContactAssociations(MySqlConnection myConnection, ref DataTable dt_AllDescriptors, string yearXXYY, Configuration clientConfigV7, ref DataTable dt_detail) {
        Stopwatch stopwatch = Stopwatch.StartNew();
        Common_thread_safe.LoadDays(yearXXYY, myConnection);
        // Takes the last two digits and subtracts one: "2526" gives 2026 - 1 = 2025. For
        // consecutive-year codes this is the same year the other methods derive from the first two
        // digits.
        int stateYearXX = Convert.ToInt16("20" + yearXXYY.Substring(2, 2)) - Convert.ToInt16(1);
        int leaId = Common_thread_safe.GetLeaId(myConnection, yearXXYY);
        // One reference to the LEA is shared by every association posted below.
        RalvoBexEducationOrganizationReference educationOrganizationReference = new RalvoBexEducationOrganizationReference(leaId, null);
        string allYearTablename = SqlTableDefinitions_Thread_Safe.GetAYearTablename("SysInfo_Teachers", yearXXYY);
        _ = SqlTableDefinitions_Thread_Safe.GetAYearTablename("SysInfo_Teachers_Buildings", yearXXYY);
        // Only teachers with a positive TeacherNumber, a non-blank Teacher value and a non-blank
        // WISEid are read.
        DataTable dataTable = DataAccess_thread_safe.RunSqlQuerywithDataTable(" SELECT t.LastName, t.Firstname, t.Email, t.WISEid  FROM " + allYearTablename + " t  WHERE t.TeacherNumber>0 AND t.Teacher!=''  AND t.WISEid != '' ", myConnection);
        if (dataTable.Rows.Count == 0) {
            // With no teachers, the loop below does nothing and no timestamp is written.
            Reporting.addSummaryLineToDetail("No Staff/Teachers found for reporting", ref dt_detail, "001", false);
        }
        StaffEducationOrganizationContactAssociationsApi contactAssociationsApi = new StaffEducationOrganizationContactAssociationsApi(clientConfigV7);
        Dictionary<string, string> dictionary = new Dictionary<string, string>();
        string contents = "";
        string contents2 = "";
        string contents3 = "";
        // Counts posts that returned without an exception. It gates the timestamp at the end.
        int num = 0;
        DataRow dataRow;
        foreach (DataRow mydr in dataTable.Rows) {
            string text = mydr["LastName"].ToString();
            string text2 = mydr["FirstName"].ToString();
            string text3 = mydr["WISEid"].ToString();
            string text4 = mydr["Email"].ToString();
            // The staff member is identified by WISEid.
            RalvoBexStaffReference staffReference = new RalvoBexStaffReference(text3, null);
            if (text4 != "") {
                // The association carries the all-zero Guid as id, the literal "Teacher", the
                // shared LEA reference and the teacher's email.
                RalvoBexStaffEducationOrganizationContactAssociation association = new RalvoBexStaffEducationOrganizationContactAssociation(Guid.Empty.ToString(), "Teacher", educationOrganizationReference, staffReference, null, null, text4, null, null, null);
                int num2 = 0;
                string text5 = "";
                // The header values are reset before each post so values from the previous teacher
                // never reach this teacher's row.
                dictionary.Clear();
                contents = "";
                contents2 = "";
                contents3 = "";
                try {
                    ApiResponse<object> apiResponse = contactAssociationsApi.PostStaffEducationOrganizationContactAssociationWithHttpInfo(association);
                    num2 = apiResponse.StatusCode;
                    num++;
                    // Response headers are read for timing and retry details. TryGetValue sets the
                    // out string to null when a header is absent.
                    dictionary = (Dictionary<string, string>)(object)apiResponse.Headers;
                    dictionary?.TryGetValue("ElapsedMilliseconds", out contents);
                    dictionary?.TryGetValue("RetriesInvoked", out contents2);
                    dictionary?.TryGetValue("HttpStatusCodes", out contents3);
                } catch (ApiException ex) {
                    num2 = ex.ErrorCode;
                    text5 = ex.Message;
                }
                dataRow = dt_detail.NewRow();
                dataRow["ERROR_STU"] = "Teacher: " + text + ", " + text2 + "  LEA: " + leaId.ToString();
                dataRow["ERROR"] = num2 + " " + text5;
                dataRow["ERROR_CODE"] = num2.ToString();
                dataRow["JSON_SENT"] = association.ToJson();
                dataRow["API_RunDuration"] = contents;
                dataRow["RetriesInvoked"] = contents2;
                dataRow["HttpStatusCodes"] = contents3;
                // The stopwatch is restarted after each row, so this is the time spent on one
                // teacher. The first teacher's time also includes loading days and running the
                // query.
                dataRow["ZENRETIX_RunDuration"] = stopwatch.ElapsedMilliseconds.ToString();
                stopwatch.Restart();
                Reporting.AddCountableRowToRalvoBexReportWithDefaults(dataRow, Reporting.RalvoBexResourceTypes.StaffEducationOrganizationContactAssociation, "post", ref dt_detail, "SendAllStaffEducationOrganizationContactAssociations");
            } else {
                dataRow = dt_detail.NewRow();
                dataRow["ERROR_STU"] = "Teacher: " + text + ", " + text2 + "  LEA: " + leaId.ToString();
                dataRow["ERROR"] = "Email address is missing for Teacher.";
                dataRow["ERROR_CODE"] = "";
                dataRow["ZENRETIX_RunDuration"] = stopwatch.ElapsedMilliseconds.ToString();
                stopwatch.Restart();
                Reporting.AddCountableRowToRalvoBexReportWithDefaults(dataRow, Reporting.RalvoBexResourceTypes.StaffEducationOrganizationContactAssociation, "post", ref dt_detail, "SendAllStaffEducationOrganizationContactAssociations");
            }
        }
        // The timestamp is written only if at least one post completed without an API error.
        if (num > 0) {
            SetTimeStamp(stateYearXX, "lbl_RalvoBex_send_staff_ed_org_contact_associations_timestamp", myConnection);
        }
    }
    /// <summary>
    /// Sends staff school associations for every building in the year's building table, one
    /// building at a time. The timestamp is written once afterwards if any buildings exist.
    /// </summary>
    public static void SendAllStaffSchoolAssociations(MySqlConnection myConnection, ref DataTable dt_AllDescriptors, string yearXXYY, Configuration clientConfigV7, ref DataTable dt_detail) {
        string allYearTablename = SqlTableDefinitions_Thread_Safe.GetAYearTablename("static_buildings", yearXXYY);
        DataTable dataTable = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT b.BuildingNumber, IFNULL(b.DbBuildingNumber,b.BuildingNumber) AS DbBuildingNumber  FROM " + allYearTablename + " b;", myConnection);
        int rowCount = dataTable.Rows.Count;
        if (rowCount > 0) {
            for (int i = 0; i < rowCount; i++) {
                int dbBuildingNumber = Convert.ToInt16(dataTable.Rows[i]["DbBuildingNumber"]);
                int num = Convert.ToInt16(dataTable.Rows[i]["BuildingNumber"]);
                SendOneBuildingStaffSchoolAssociations(myConnection, ref dt_AllDescriptors, num, dbBuildingNumber, yearXXYY, clientConfigV7, ref dt_detail);
            }
            SetTimeStamp(Convert.ToInt16("20" + yearXXYY.Substring(0, 2)), "lbl_RalvoBex_send_staff_school_associations_timestamp", myConnection);
        }
    }
    /// <summary>
    /// Sends staff section associations building by building, using a staff list fetched from the
    /// API once.
    /// </summary>
    public static void SendAllStaffSectionAssociations(MySqlConnection myConnection, ref DataTable dt_AllDescriptors, string yearXXYY, Configuration clientConfigV7, ref DataTable dt_detail) {
        string allYearTablename = SqlTableDefinitions_Thread_Safe.GetAYearTablename("static_buildings", yearXXYY);
        DataTable dataTable = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT b.BuildingNumber, IFNULL(b.DbBuildingNumber,b.BuildingNumber) AS DbBuildingNumber  FROM " + allYearTablename + " b;", myConnection);
        int rowCount = dataTable.Rows.Count;
        // The staff list is queried once, even when there are no buildings, and the same list is
        // shared by every building's send.
        List<RalvoBexStaff> staffApi = QueryStaff(clientConfigV7, ref dt_detail);
        if (rowCount > 0) {
            for (int i = 0; i < rowCount; i++) {
                int num = Convert.ToInt16(dataTable.Rows[i]["DbBuildingNumber"]);
                int num2 = Convert.ToInt16(dataTable.Rows[i]["BuildingNumber"]);
                SendStaffSectionAssociations(myConnection, num2, num, ref dt_AllDescriptors, staffApi, yearXXYY, clientConfigV7, ref dt_detail);
            }
            SetTimeStamp(Convert.ToInt16("20" + yearXXYY.Substring(0, 2)), "lbl_RalvoBex_send_staff_section_associations_timestamp", myConnection);
        }
    }
    /// <summary>
    /// Sends one academic record per student who has a non-blank StateId in StuContactRefOther.
    /// Students are ordered by building, grade and name.
    /// </summary>
    public static void SendAllStudentAcademicRecords(MySqlConnection myConnection, string grade_level, string grade_level_cutoff, ref DataTable dt_AllDescriptors, string yearXXYY, Configuration clientConfigV7, ref DataTable dt_detail) {
        string allYearTablename = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
        string text = "StuContactRefOther";
        string text2 = " AND s.Grade != 98 ";
        // "A" selects all grades except 98. Any other value is escaped and matched exactly against
        // Grade.
        if (grade_level != "A") {
            text2 = " AND s.Grade = '" + MySqlHelper.EscapeString(grade_level ?? string.Empty) + "' ";
        }
        DataTable dataTable = DataAccess_thread_safe.RunSqlQuerywithDataTable("Select s.StuRefNum , s.IsMember , Date_Format(s.DateOfBirth, '%m/%d/%Y') AS BirthDate , s.BuildingNumber , s.DbBuildingNumber , s.Grade , s.LastName , s.FirstName , IFNULL(s.MiddleName, '') AS MiddleName , IFNULL(s.SuffixName, '') AS SuffixName , scro.StateId FROM " + allYearTablename + " s  JOIN " + text + " scro ON s.StuRefNum = scro.StuRefNum  WHERE s.IsIncludeInStateReporting = 1  AND scro.StateId <> '' " + text2 + " ORDER BY s.BuildingNumber, s.Grade, s.LastName, s.FirstName, s.MiddleName;", myConnection);
        string allYearTablename2 = SqlTableDefinitions_Thread_Safe.GetAYearTablename("static_buildings", yearXXYY);
        DataTable dataTable2 = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT b.BuildingNumber, IFNULL(b.DbBuildingNumber,b.BuildingNumber) AS DbBuildingNumber  FROM " + allYearTablename2 + " b;", myConnection);
        // The loop counter is a short.
        for (short num = 0; num < dataTable.Rows.Count; num++) {
            string text3 = dataTable.Rows[num]["StuRefNum"].ToString();
            string text4 = dataTable.Rows[num]["DbBuildingNumber"].ToString();
            string text5 = dataTable.Rows[num]["BuildingNumber"].ToString();
            string text6 = dataTable.Rows[num]["StateId"].ToString();
            int num2 = Convert.ToInt16(text4);
            _ = Convert.ToInt16(text5);
            // The building number is matched as a quoted string filter against the year's building
            // table.
            string filterExpression = "BuildingNumber = '" + text5 + "'";
            // Students whose building is missing from the building table are not sent. Instead
            // they get a summary line with code "000".
            if (dataTable2.Select(filterExpression).Length != 0) {
                SendOneStudentAcademicRecord(myConnection, text6, text3, grade_level_cutoff, num2, ref dt_AllDescriptors, yearXXYY, clientConfigV7, ref dt_detail);
            } else {
                Reporting.addSummaryLineToDetail("Student's Building with no match: " + filterExpression, ref dt_detail, "000", false);
            }
        }
    }
    /// <summary>
    /// Sends course transcripts student by student for students included in state reporting,
    /// filtered by grade in the same way as the academic records.
    /// </summary>
    public static void SendAllStudentCourseTranscripts(MySqlConnection myConnection, string grade_level, string grade_level_cutoff, ref DataTable dt_AllDescriptors, string yearXXYY, Configuration clientConfigV7, ref DataTable dt_detail) {
        Convert.ToInt16("20" + yearXXYY.Substring(2, 2));
        // School year from the first two digits of yearXXYY, used below to choose the sender
        // version.
        int num = Convert.ToInt32(yearXXYY.Substring(0, 2)) + 2000;
        SqlTableDefinitions_Thread_Safe.GetAYearTablename("static_buildings", yearXXYY);
        string allYearTablename = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
        string text = " AND s.Grade != 98 ";
        if (grade_level != "A") {
            text = " AND s.Grade = '" + MySqlHelper.EscapeString(grade_level ?? string.Empty) + "' ";
        }
        // "A" repeats the built-in Grade<>98 condition; any other grade narrows it to that exact
        // grade.
        DataTable dataTable = DataAccess_thread_safe.RunSqlQuerywithDataTable(" SELECT s.StuRefNum , s.LastName, s.FirstName, s.DbBuildingNumber, s.MiddleName, s.SuffixName as Suffix FROM " + allYearTablename + " s  WHERE s.Grade<>98 " + text + " AND s.IsIncludeInStateReporting=1;", myConnection);
        // No students means nothing is sent and nothing is logged.
        if (dataTable.Rows.Count <= 0) {
            return;
        }
        for (int i = 0; i < dataTable.Rows.Count; i++) {
            string stuRefNum = dataTable.Rows[i]["StuRefNum"].ToString();
            int dbBuildingNumber = Convert.ToInt32(dataTable.Rows[i]["DbBuildingNumber"]);
            // Years up to 2024 use the _v6 transcript sender and later years use the other one, in
            // the same way as the session split above.
            if (num <= 2024) {
                SendOneStudentCourseTranscripts_v6(myConnection, stuRefNum, grade_level_cutoff, dbBuildingNumber, ref dt_AllDescriptors, yearXXYY, clientConfigV7, ref dt_detail);
            } else {
                SendOneStudentCourseTranscripts(myConnection, stuRefNum, grade_level_cutoff, dbBuildingNumber, ref dt_AllDescriptors, yearXXYY, clientConfigV7, ref dt_detail);
            }
        }
    }
}
