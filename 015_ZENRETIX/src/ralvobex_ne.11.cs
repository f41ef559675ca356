/*
 * Pushes district data from a MySQL database to a remote REST service, one resource kind per
 * method: class periods, cohorts, course offerings, grading periods and locations are sent per
 * building, while contacts and parents are built record by record from student, contact and phone
 * tables. The building-based methods read the year's building table, or the license specs for
 * cohorts, and hand each building to a per-building sender. Most of them then write a "last sent"
 * timestamp keyed on the school year. Every method appends its results to the shared dt_detail
 * report table passed by ref. The contact and parent methods also update a caller-owned progress
 * message and percentage while they work.
 */
using GalmeNia;
using SolviVex;
using IxteZa;
using BririVio;
using DalmeVia;
using MySql.Data.MySqlClient;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Linq;

public partial class ralvobex_ne : ralvobex_zenretix
{
    /// <summary>
    /// Sends class periods for every building in the year's building table, after first writing a
    /// report row with the building count. The timestamp is written only if at least one building
    /// was found.
    /// </summary>
    public static void SendAllClassPeriods(MySql.Data.MySqlClient.MySqlConnection myConnection, String yearXXYY, MelbeLix.Sdk.Client.Configuration clientConfigV7, ref DataTable dt_detail)
    {
        string sql;
        // Both building numbers come from one query. DbBuildingNumber falls back to BuildingNumber
        // when it is NULL, so a building with no separate database number is sent under its own
        // number.
        string buildingTable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("static_buildings", yearXXYY);
        sql = "SELECT b.BuildingNumber, IFNULL(b.DbBuildingNumber,b.BuildingNumber) AS DbBuildingNumber  FROM " + buildingTable + " b;";
        DataTable dt_bldg = DataAccess_thread_safe.RunSqlQuerywithDataTable(sql, myConnection);
        int countBuildings = dt_bldg.Rows.Count;

        // report how many
        DataRow newRow = dt_detail.NewRow();
        // Code "001" marks an informational count row rather than an HTTP status. It is added even
        // when the count is zero.
        newRow["ERROR_CODE"] = "001";
        newRow["ERROR"] = "SendAllClassPeriods found " + countBuildings.ToString() + " buildings to send";
        Reporting.AddCountableRowToRalvoBexReportWithDefaults(newRow, Reporting.RalvoBexResourceTypes.ClassPeriod, "Send", ref dt_detail);

        // With zero buildings nothing is sent and the timestamp is left unchanged.
        if (countBuildings > 0)
        {
            for (int i = 0; i < countBuildings; i++)
            {
                // Convert.ToInt16 throws OverflowException for building numbers outside
                // -32768..32767. A NULL BuildingNumber, for which the IFNULL fallback is NULL too,
                // makes Convert throw InvalidCastException and stops the whole loop.
                int buildingDbNumber = Convert.ToInt16(dt_bldg.Rows[i]["DbBuildingNumber"]);
                int buildingnumber = Convert.ToInt16(dt_bldg.Rows[i]["BuildingNumber"]);
                SendOneBuildingClassPeriods(myConnection, buildingnumber, buildingDbNumber, yearXXYY, clientConfigV7, ref dt_detail);
            }
            // The calendar year is built from the first two characters of yearXXYY: "2324" gives
            // "23", then "2023", then 2023.
            UpdateTimeStamp(Int16.Parse("20" + yearXXYY.Substring(0, 2)), "lbl_RalvoBex_send_class_periods_timestamp", myConnection);
        }
    }
    /// <summary>
    /// Sends cohorts for each building listed in the license specs. It writes no timestamp and no
    /// summary row of its own.
    /// </summary>
    public static void SendAllCohorts(MySql.Data.MySqlClient.MySqlConnection myConnection, String yearXXYY, string login_user, MelbeLix.Sdk.Client.Configuration clientConfigV7, ref DataTable dt_detail)
    {
        // The row count of GetBuildings only decides whether to go on. The buildings actually
        // looped over come from GetNuggetSpecs.
        int myCountBuildings = Lic_Specs_thread_safe.GetBuildings(yearXXYY, myConnection).Rows.Count;

        if (myCountBuildings > 0)
        {
            short myCountSpec = 0;
            Lic_Specs_thread_safe.SchoolSpecsData[] mySpecs = new Lic_Specs_thread_safe.SchoolSpecsData[Lic_Specs_thread_safe.MAX_BUILDINGS_IN_DISTRICT];
            // GetNuggetSpecs returns the array to use, replacing the one just allocated, and
            // reports through myCountSpec how many of its entries are filled. The loop reads only
            // that many.
            mySpecs = Lic_Specs_thread_safe.GetNuggetSpecs(yearXXYY, out myCountSpec, myConnection);

            for (Int16 c = 0; c < myCountSpec; c++)
            {
                // Each spec's lic_Number serves as the building database number, under the same
                // Int16 range limit as elsewhere.
                int buildingDbNumber = Convert.ToInt16(mySpecs[c].lic_Number);
                SendOneBuildingCohorts(myConnection, buildingDbNumber, yearXXYY, login_user, clientConfigV7, ref dt_detail);
            } // end of all buildings in a district
        } // there is at least 1 building

    } // SendAllCohorts
    /// <summary>
    /// Builds one contact resource per qualifying student–contact row and posts it. Each attempt,
    /// success or failure, is logged to dt_detail. Progress goes to progressmsg and progress2,
    /// which the caller reads.
    /// </summary>
    public static void SendAllContacts(MySql.Data.MySqlClient.MySqlConnection myConnection, ref DataTable dt_AllDescriptors, String yearXXYY,
       MelbeLix.Sdk.Client.Configuration clientConfigV7, ref DataTable dt_detail, ref string progressmsg, ref int progress2, string selected_stateIds_filter = null)
    {
        const string tableStudents = "Students";

        // A null filter becomes empty so it can be concatenated into the SQL and trimmed later. A
        // non-empty filter is pasted straight after the state-reporting condition, so it must
        // start with its own AND.
        if (selected_stateIds_filter == null) selected_stateIds_filter = string.Empty;
        // The caller's message is kept so that each later update replaces only the suffix instead
        // of piling suffixes onto one another.
        string outerMsg = progressmsg;
        progressmsg += " - Fetching Contacts.";

        string studentsTable = SqlTableDefinitions_Thread_Safe.GetAYearTablename(tableStudents, yearXXYY);
        // tables "raw" from SIS
        string stuRefTable = "StuContactRef";
        string stuRefOthers = "StuContactRefOther";
        string contacts = "Contacts";
        string contactsPhone = "ContactsPhones";
        string descriptorPhoneTypesTable = "static_phonetypes";


        // The LEA id prefixes every contact identifier, for example leaId 1234 and FamRefNum 56
        // give "1234-56".
        int leaId = Common_thread_safe.GetLeaId(myConnection, yearXXYY);

        // get emergency contacts from studentsTable
        string sqlStr = "SELECT CAST(c.FamRefNum AS UNSIGNED INTEGER) AS FamRefNum , s.StuRefNum , scf.FamilyNumber , scf.IsIncludeInMailings , " +
                        "scro.StateId , CONCAT(s.LastName, ', ', s.FirstName) AS StudentName , CONCAT(IFNULL(c.FirstName, ''), ' ', IFNULL(c.LastName, '')) AS ContactName , " +
                        "c.FirstName , c.LastName , c.Address , c.City , c.State , c.Zip , c.Email , c.Email2 " +
                        "FROM " + studentsTable + " s JOIN " + stuRefTable + " scf ON s.StuRefNum = scf.StuRefNum " +
                        "JOIN " + stuRefOthers + " scro ON s.StuRefNum = scro.StuRefNum " +
                        "JOIN " + contacts + " c ON c.FamRefNum = scf.FamRefNum " +
                        "WHERE ((scf.RecordType=1) " +
                        "OR (scf.RecordType=2 " +
                        "AND (scf.IsLivesWith=1 OR scf.IsLegalGuardian=1))) " +
                        "AND s.IsIncludeInStateReporting = 1 " + selected_stateIds_filter + " AND s.Grade!=98;";

        // The query keeps RecordType 1 links, and RecordType 2 links where the contact lives with
        // the student or is a legal guardian. It only includes students flagged for state
        // reporting with a grade other than 98. It has no grouping, so a contact linked to several
        // students yields one row, and one post, per student.
        DataTable dt_contacts = DataAccess_thread_safe.RunSqlQuerywithDataTable(sqlStr, myConnection);
        progressmsg = outerMsg + " - Found " + dt_contacts.Rows.Count.ToString() + " records.";
        // progress2 is reset to 0 because it now tracks the per-contact loop that follows.
        progress2 = 0;

        // now get phone numbers to allow lookup
        sqlStr =
                "SELECT DISTINCT cp.FamRefNum , " +
                "IFNULL(cp.Rank, 1) AS Priority, " +
                "cp.Number AS Phone , " +
                "cp.Type , " +
                "CONCAT(x.PhoneTypeDescription, ':  ', (CASE WHEN cp.Description <> '' THEN CONCAT(cp.Number, ' (', cp.Description, ')') ELSE cp.Number END)) AS PhoneNumber " +
                "FROM " + studentsTable + " s " +
                "JOIN " + stuRefTable + " scr ON s.StuRefNum = scr.StuRefNum AND scr.RecordType = 1 " +
                "JOIN " + contacts + " c ON scr.FamRefNum = c.FamRefNum " +
                "LEFT JOIN " + contactsPhone + " cp ON cp.FamRefNum = c.FamRefNum " +
                "LEFT JOIN " + descriptorPhoneTypesTable + " x ON cp.Type = x.PhoneType " +
                "WHERE s.IsMember = 1 AND s.Grade <> 98 " +
                "ORDER BY cp.Rank;";

        // Phones are gathered only for families linked with RecordType 1 to member students. Rows
        // are ordered by Rank, and a NULL Rank is reported as Priority 1. Because the phone table
        // is left-joined, a family without phones gives a row whose phone columns are NULL, and
        // the FamRefNum filter below never matches it.
        DataTable dt_phones = DataAccess_thread_safe.RunSqlQuerywithDataTable(sqlStr, myConnection);

        // One API client is created for the whole run and reused for every post.
        MelbeLix.Sdk.Api.Resources.ContactsApi x1 = new MelbeLix.Sdk.Api.Resources.ContactsApi(clientConfigV7);

        for (int i = 0; i < dt_contacts.Rows.Count; i++)
        {
            // Progress is the share of rows done, rounded down. With 3 rows it reads 33, 66 and
            // 100 after each of them.
            progress2 = (int)Math.Floor((Convert.ToDouble(i) + 1) / Convert.ToDouble(dt_contacts.Rows.Count) * 100);
            string myStudent = dt_contacts.Rows[i]["StudentName"].ToString();
            string sFirst = dt_contacts.Rows[i]["FirstName"].ToString();
            string sLast = dt_contacts.Rows[i]["LastName"].ToString();
            string strStreetNum = dt_contacts.Rows[i]["Address"].ToString().Trim();
            string strCity = dt_contacts.Rows[i]["City"].ToString().Trim();
            string sState = dt_contacts.Rows[i]["State"].ToString().Trim();
            string sPostalCode = dt_contacts.Rows[i]["Zip"].ToString().Trim();
            string sEmail = dt_contacts.Rows[i]["Email"].ToString().Trim();
            string sEmail2 = dt_contacts.Rows[i]["Email2"].ToString().Trim();
            string iFamNum = dt_contacts.Rows[i]["FamRefNum"].ToString();
            bool mailInd = Convert.ToBoolean(dt_contacts.Rows[i]["IsIncludeInMailings"]);

            // The resource gets a fixed LEA-FamRefNum identifier plus first and last name. All
            // other constructor slots are left null.
            MelbeLix.Sdk.Models.Resources.RalvoBexContact studContact = new MelbeLix.Sdk.Models.Resources.RalvoBexContact(
                new Guid().ToString(),
                leaId.ToString() + "-" + iFamNum,
                null, null, null,
                sFirst,
                null, null, null, null, null,
                sLast,
                null, null, null, null, null, null, null, null, null, null, null,
                null);

            //addresses
            List<MelbeLix.Sdk.Models.Resources.RalvoBexContactAddress> addresses = new List<MelbeLix.Sdk.Models.Resources.RalvoBexContactAddress>();
            // An address is attached if any one of street, city, state or zip is non-empty. The
            // state descriptor is looked up even when the state is blank.
            if (strStreetNum != "" || strCity != "" || sState != "" || sPostalCode != "")
            {
                // Every address is typed "Physical". The state abbreviation is turned into a
                // descriptor value by the same lookup routine, which also receives dt_detail.
                string elemDesc = ralvobex_ne.GetDescriptorURLandValue("AddressTypeDescriptor", "Physical", DateTime.Now, ref dt_AllDescriptors, ref dt_detail);
                string addtypedesc = ralvobex_ne.GetDescriptorURLandValue("StateAbbreviationDescriptor", sState, DateTime.Now, ref dt_AllDescriptors, ref dt_detail);
                string mcity = strCity;
                string mpostalcode = sPostalCode;
                string mstreetnumbername = strStreetNum;

                MelbeLix.Sdk.Models.Resources.RalvoBexContactAddress address = new MelbeLix.Sdk.Models.Resources.RalvoBexContactAddress
                    (
                        elemDesc,
                        addtypedesc,
                        mcity,
                        mpostalcode,
                        mstreetnumbername,
                        null, null, null, null, null,
                        null,
                        null, null, null,
                        null
                    );
                addresses.Add(address);
                // The Addresses list is set only inside this branch, so a contact with no address
                // data is sent without one.
                studContact.Addresses = addresses;
            } // address street number not empty

            // phone numbers
            if (dt_contacts.Rows.Count > 0)
            {
                // FamRefNum is numeric from the SQL CAST, so the filter compares numbers, for
                // example "FamRefNum=56".
                DataRow[] rows = dt_phones.Select("FamRefNum=" + iFamNum);

                if (rows.Length > 0)
                {
                    List<MelbeLix.Sdk.Models.Resources.RalvoBexContactTelephone> telephones = new List<MelbeLix.Sdk.Models.Resources.RalvoBexContactTelephone>();

                    // cellCount counts the phones actually kept. Together with the check below it
                    // caps each contact at four telephones, and blank numbers do not count toward
                    // the cap.
                    int cellCount = 0;
                    for (int r = 0; r < rows.Length; r++)
                    {
                        string numbr = rows[r]["Phone"].ToString().Trim();
                        string type = rows[r]["Type"].ToString();
                        type = ralvobex_ne.GetRalvoBexPhoneType(type);
                        // Priority is never NULL here thanks to the IFNULL in the phone query.
                        // Convert.ToInt16 still throws on a rank outside the Int16 range.
                        int mrank = Convert.ToInt16(rows[r]["Priority"]);
                        // Example: if the rows hold numbers "", "A", "B", "C", "D", "E", only A
                        // through D are sent.
                        if (numbr != "" && cellCount < 4)
                        {
                            string telephoneNumberType = ralvobex_ne.GetDescriptorURLandValue("TelephoneNumberTypeDescriptor", type, DateTime.Now, ref dt_AllDescriptors, ref dt_detail);
                            MelbeLix.Sdk.Models.Resources.RalvoBexContactTelephone telephone = new MelbeLix.Sdk.Models.Resources.RalvoBexContactTelephone(
                                                    telephoneNumberType,
                                                    numbr,
                                                    null,
                                                    mrank,
                                                    null);


                            telephones.Add(telephone);
                            cellCount++;
                        }
                    } // for phones

                    // A family with matching phone rows that are all blank still gets an empty
                    // Telephones list assigned, rather than none.
                    studContact.Telephones = telephones;
                } // find some phones                
            } // dt_phones

            //email stuff here  

            List<MelbeLix.Sdk.Models.Resources.RalvoBexContactElectronicMail> electronicMails = new List<MelbeLix.Sdk.Models.Resources.RalvoBexContactElectronicMail>();

            // Email2 is considered only when Email is present. The first address is typed
            // "Home/Personal" and the second "Other".
            if (sEmail != "")
            {
                string temailtypedesc = ralvobex_ne.GetDescriptorURLandValue("ElectronicMailTypeDescriptor", "Home/Personal", DateTime.Now, ref dt_AllDescriptors, ref dt_detail);
                MelbeLix.Sdk.Models.Resources.RalvoBexContactElectronicMail primaryemail = new MelbeLix.Sdk.Models.Resources.RalvoBexContactElectronicMail
                    (
                        temailtypedesc,
                        sEmail,
                        null,
                        null);
                electronicMails.Add(primaryemail);

                if (sEmail2 != "")
                {
                    string temailtypedesc2 = ralvobex_ne.GetDescriptorURLandValue("ElectronicMailTypeDescriptor", "Other", DateTime.Now, ref dt_AllDescriptors, ref dt_detail);
                    MelbeLix.Sdk.Models.Resources.RalvoBexContactElectronicMail email2 = new MelbeLix.Sdk.Models.Resources.RalvoBexContactElectronicMail
                        (
                            temailtypedesc2,
                            sEmail2,
                            null,
                            null);
                    electronicMails.Add(email2);
                }
                // ElectronicMails is set only when there is a primary email.
                studContact.ElectronicMails = electronicMails;
            }

            int statusCode = 0;
            string errorReport = "";
            // Each post has its own try, so one failed contact is reported and the loop carries on
            // with the next.
            try
            {
                // last call to the REST API
                statusCode = x1.PostContactWithHttpInfo(studContact).StatusCode;
            }
            catch (MelbeLix.Sdk.Client.ApiException ex)
            {
                // For an API exception the error code stands in as the status code, with the
                // exception message as the detail text.
                statusCode = ex.ErrorCode;
                errorReport = ex.Message;
            }
            catch (Exception E)
            {
                // For any other failure the stack trace is kept as well, to help track down
                // failures outside the API client.
                statusCode = 0; // we want to not match any expected HTTP status codes
                errorReport = E.Message + " ; " + E.StackTrace;
            }
            // 200 is "updated" 201 is "created"  this is making the detail report

            DataRow newRow = dt_detail.NewRow();
            // ERROR_STU names both the student and the contact, because the same contact can
            // appear once for each student.
            newRow["ERROR_STU"] = "Student: " + myStudent + "  Contact: " + sLast + ", " + sFirst;
            newRow["ERROR"] = statusCode.ToString() + " " + errorReport;
            newRow["ERROR_CODE"] = statusCode.ToString();
            // The exact JSON sent is stored for every row, successful or not, so a failure can be
            // checked against its payload.
            newRow["JSON_SENT"] = studContact.ToJson();

            // The row is added as countable under the Contact resource type with action "Send".
            Reporting.AddCountableRowToRalvoBexReportWithDefaults(newRow, Reporting.RalvoBexResourceTypes.Contact, "Send", ref dt_detail);
        } // for loop on contacts

        // bookmark the district table so we know the date last sent
        if (string.IsNullOrEmpty(selected_stateIds_filter.Trim()))
        {
            // The timestamp is written only when the filter is empty or whitespace, that is for a
            // full run. A run limited by state IDs leaves it alone.
            UpdateTimeStamp(Convert.ToInt16("20" + yearXXYY.Substring(0, 2)), "lbl_RalvoBex_send_parents_timestamp", myConnection);
        }

        // progress2 is forced to 100, which also covers the case of zero contacts, where the loop
        // never sets it.
        progressmsg = outerMsg + " - Done.";
        progress2 = 100;
    } // SendAllContacts

    /// <summary>
    /// Sends course offerings for every building and writes a summary row with the elapsed
    /// milliseconds, even when there are no buildings.
    /// </summary>
    public static void SendAllCourseOfferings(MySql.Data.MySqlClient.MySqlConnection myConnection,
        String yearXXYY, MelbeLix.Sdk.Client.Configuration clientConfigV7, ref DataTable dt_detail, ref string progressmsg, ref int progress2)
    {
        // The stopwatch runs for the whole method. Its total goes into the summary row at the end.
        System.Diagnostics.Stopwatch mySW = System.Diagnostics.Stopwatch.StartNew();

        progress2 = 0;
        string outerMsg = progressmsg;

        progressmsg = outerMsg + " - Sending Courses: Gathering Buildings";
        string buildingTable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("static_buildings", yearXXYY);
        string sql = "SELECT b.BuildingNumber, IFNULL(b.DbBuildingNumber,b.BuildingNumber) AS DbBuildingNumber  FROM " + buildingTable + " b;";
        DataTable dt_bldg = DataAccess_thread_safe.RunSqlQuerywithDataTable(sql, myConnection);
        int countBuildings = dt_bldg.Rows.Count;

        if (countBuildings > 0)
        {
            for (int i = 0; i < countBuildings; i++)
            {
                // The building number is passed on as its original string, while the database
                // number is converted to Int16 and may overflow the same way as in the other
                // building loops.
                int newBuildingForRalvoBex = Convert.ToInt16(dt_bldg.Rows[i]["DbBuildingNumber"]);
                string bnum = dt_bldg.Rows[i]["BuildingNumber"].ToString();

                progressmsg = outerMsg + " - SendAllCourseOfferings: Working on Building " + bnum.ToString();
                // progressmsg and progress2 are handed on by ref so that the per-building sender
                // can report finer progress under the same caller-visible fields.
                SendCourseOfferings(myConnection, bnum, newBuildingForRalvoBex, yearXXYY, clientConfigV7, ref dt_detail,
                    ref progressmsg, ref progress2);
            }

            // bookmark the district table so we know the date last sent
            SetTimeStamp(Convert.ToInt16("20" + yearXXYY.Substring(0, 2)), "lbl_RalvoBex_send_course_offerings_timestamp", myConnection);
        }

        // The summary row uses code "001" and Course as its resource type. The last argument
        // carries the elapsed milliseconds as text.
        Reporting.addSummaryLineToDetail("SendAllCourseOfferings Finished",
            ref dt_detail, Reporting.RalvoBexResourceTypes.Course, "001", false, "", "", "", mySW.ElapsedMilliseconds.ToString());

        progressmsg = outerMsg + " - Done.";
        progress2 = 100;
    } // SendAllCourseOfferings
    /// <summary>
    /// Sends grading periods for every building. The descriptor cache is passed through to each
    /// building's sender.
    /// </summary>
    public static void SendAllGradingPeriods(MySql.Data.MySqlClient.MySqlConnection myConnection, ref DataTable dt_AllDescriptors, String yearXXYY,
        MelbeLix.Sdk.Client.Configuration clientConfigV7, ref DataTable dt_detail)
    {
        string buildingTable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("static_buildings", yearXXYY);
        string sql = "SELECT b.BuildingNumber, IFNULL(b.DbBuildingNumber,b.BuildingNumber) AS DbBuildingNumber  FROM " + buildingTable + " b;";
        DataTable dt_bldg = DataAccess_thread_safe.RunSqlQuerywithDataTable(sql, myConnection);
        int countBuildings = dt_bldg.Rows.Count;

        if (countBuildings > 0)
        {
            for (int i = 0; i < countBuildings; i++)
            {
                int buildingDbNumber = Convert.ToInt16(dt_bldg.Rows[i]["DbBuildingNumber"]);
                int buildingnumber = Convert.ToInt16(dt_bldg.Rows[i]["BuildingNumber"]);
                // Both building numbers go through the same Int16 conversion as in
                // SendAllClassPeriods. The timestamp below is written only when at least one
                // building exists.
                SendOneBuildingGradingPeriods(myConnection, buildingnumber, buildingDbNumber, ref dt_AllDescriptors, yearXXYY, clientConfigV7, ref dt_detail);

            }
            // bookmark the district table so we know the date last sent
            UpdateTimeStamp(Int16.Parse("20" + yearXXYY.Substring(0, 2)), "lbl_RalvoBex_send_grading_periods_timestamp", myConnection);
        }
    } // SendAllGrading
    /// <summary>
    /// Sends locations for every building, with the same building query and timestamp rule as the
    /// class-period sender.
    /// </summary>
    public static void SendAllLocations(MySql.Data.MySqlClient.MySqlConnection myConnection, String yearXXYY,
        MelbeLix.Sdk.Client.Configuration clientConfigV7, ref DataTable dt_detail)
    {
        string buildingTable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("static_buildings", yearXXYY);
        string sql = "SELECT b.BuildingNumber, IFNULL(b.DbBuildingNumber,b.BuildingNumber) AS DbBuildingNumber  FROM " + buildingTable + " b;";
        DataTable dt_bldg = DataAccess_thread_safe.RunSqlQuerywithDataTable(sql, myConnection);
        int countBuildings = dt_bldg.Rows.Count;

        if (countBuildings > 0)
        {
            for (int i = 0; i < countBuildings; i++)
            {
                int buildingDbNumber = Convert.ToInt16(dt_bldg.Rows[i]["DbBuildingNumber"]);
                int buildingnumber = Convert.ToInt16(dt_bldg.Rows[i]["BuildingNumber"]);

                SendOneBuildingLocations(myConnection, buildingnumber, buildingDbNumber, yearXXYY, clientConfigV7, ref dt_detail);
            }
            UpdateTimeStamp(Int16.Parse("20" + yearXXYY.Substring(0, 2)), "lbl_RalvoBex_send_locations_timestamp", myConnection);
        }
    } // SendAllLocations
    /// <summary>
    /// Convenience overload that loads the descriptor cache itself and then runs an unfiltered
    /// parent send.
    /// </summary>
    public static void SendAllParents(MySql.Data.MySqlClient.MySqlConnection myConnection, String yearXXYY,
       MelbeLix.Sdk.Client.Configuration clientConfigV7, ref DataTable dt_detail)
    {
        // Progress values are locals here, so the progress the full overload reports is discarded
        // once the call returns.
        string progressmsg = null;
        int progress2 = 0;

        DataTable dt_descriptors = ralvobex_zenretix.LoadDescriptorsCache(yearXXYY, myConnection);

        // A null filter means every qualifying parent is sent.
        SendAllParents(myConnection, ref dt_descriptors, yearXXYY, clientConfigV7, ref dt_detail, ref progressmsg, ref progress2, null);
    } // SendAllParents
    /// <summary>
    /// Builds and posts one parent resource per family. The detail row for each post records the
    /// server-side header timings and the local time spent on that parent.
    /// </summary>
    public static void SendAllParents(MySql.Data.MySqlClient.MySqlConnection myConnection, ref DataTable dt_AllDescriptors, String yearXXYY,
      MelbeLix.Sdk.Client.Configuration clientConfigV7, ref DataTable dt_detail, ref string progressmsg,
      ref int progress2, string selected_stateIds_filter = null)
    {
        // The stopwatch is restarted after every parent. Its first reading therefore also includes
        // the queries and setup before the loop.
        System.Diagnostics.Stopwatch mySW = System.Diagnostics.Stopwatch.StartNew();

        const string tableStudents = "Students";

        string studentsTable = SqlTableDefinitions_Thread_Safe.GetAYearTablename(tableStudents, yearXXYY);
        string stuRefTable = "StuContactRef";
        string contacts = "Contacts";
        string contactsPhone = "ContactsPhones";

        string sqlJoin = string.Empty;
        // The state-ID column expression and any extra join it needs come from a helper keyed on
        // statePostalAbreviation. The join text is placed right after the student join in the
        // query below.
        string sqlStuFamJoin = DalmeVia.Utilities.getStateIDColumn(statePostalAbreviation, ref sqlJoin);

        if (selected_stateIds_filter == null) selected_stateIds_filter = string.Empty;
        string outerMsg = progressmsg;
        progressmsg += " - Fetching Parents.";

        int leaId = Common_thread_safe.GetLeaId(myConnection, yearXXYY);

        // get emergency contacts from studentsTable
        string sqlStr = "SELECT DISTINCT CAST(c.FamRefNum AS UNSIGNED INTEGER) AS FamRefNum , scf.FamilyNumber , scf.IsIncludeInMailings , " +
            sqlStuFamJoin + " AS StateId , CONCAT(s.LastName, ', ', s.FirstName) AS StudentName , " +
             "c.FirstName , c.LastName , c.Address , c.City , c.State , " +
                        "c.Zip , c.Email , c.Email2 " +
                        "FROM " + contacts + " c JOIN " + stuRefTable + " scf ON c.FamRefNum = scf.FamRefNum " +
                        "JOIN " + studentsTable + " s " +  "ON s.StuRefNum = scf.StuRefNum " + sqlJoin + 
                        "WHERE scf.RecordType = 1  " +
                        "AND s.IsIncludeInStateReporting != 0 " + selected_stateIds_filter +" AND s.Grade!=98  " +
                        "GROUP BY FamRefNum  " +
                        "ORDER BY c.LastName, c.FirstName;";

        // Only RecordType 1 links are used. The query groups by FamRefNum, so a parent linked to
        // several students is posted once, and StudentName comes from one of those students, which
        // one is not fixed by the query. Rows are ordered by the parent's last and first name.
        DataTable dt_contacts = DataAccess_thread_safe.RunSqlQuerywithDataTable(sqlStr, myConnection);
        progressmsg = outerMsg + " - Found " + dt_contacts.Rows.Count.ToString() + " records.";
        progress2 = 0;

        // now get phone numbers to allow lookup
        sqlStr =
                "SELECT DISTINCT cp.FamRefNum , " +
                "IFNULL(cp.`Rank`, 1) AS Priority, " +
                "cp.Number AS Phone , " +
                "cp.Type " +
                "FROM " + studentsTable + " s " +
                "JOIN " + stuRefTable + " scr ON s.StuRefNum = scr.StuRefNum AND scr.RecordType = 1 " +
                "JOIN " + contacts + " c ON scr.FamRefNum = c.FamRefNum " +
                   "LEFT JOIN " + contactsPhone + " cp ON cp.FamRefNum = c.FamRefNum " +
                   "WHERE s.IsMember = 1 AND s.Grade <> 98 " +
                   "ORDER BY cp.`Rank`;";

        // This phone query matches the one used for contacts, minus the descriptive PhoneNumber
        // column. Rank is back-quoted in this version.
        DataTable dt_phones = DataAccess_thread_safe.RunSqlQuerywithDataTable(sqlStr, myConnection);

        // The client comes from the v6 resource namespace but is built with the same configuration
        // object as the other senders.
        MelbeLix.Sdk.v6.Api.Resources.ParentsApi x1 = new MelbeLix.Sdk.v6.Api.Resources.ParentsApi(clientConfigV7);

        // added 11/28/18
        System.Collections.Generic.Dictionary<string, string> ralvobexHeaderMap = new Dictionary<string, string>();
        // These hold the response header values for the current parent. They are reset before each
        // post.
        string x_runDuration = "";
        string x_retriesInvoked = "";
        string x_HttpStatusCodes = "";

        for (int i = 0; i < dt_contacts.Rows.Count; i++)
        {
            // Progress is computed as in SendAllContacts, so skipped parents still move the
            // percentage forward.
            progress2 = (int)Math.Floor((Convert.ToDouble(i) + 1) / Convert.ToDouble(dt_contacts.Rows.Count) * 100);
            string myStudent = dt_contacts.Rows[i]["StudentName"].ToString();
            string sLast = dt_contacts.Rows[i]["LastName"].ToString();
            string sFirst = dt_contacts.Rows[i]["FirstName"].ToString();
            string strStreetNum = dt_contacts.Rows[i]["Address"].ToString().Trim();
            string strCity = dt_contacts.Rows[i]["City"].ToString().Trim();
            string sState = dt_contacts.Rows[i]["State"].ToString().Trim();
            string sPostalCode = dt_contacts.Rows[i]["Zip"].ToString().Trim();
            string sEmail = dt_contacts.Rows[i]["Email"].ToString().Trim();
            string sEmail2 = dt_contacts.Rows[i]["Email2"].ToString().Trim();
            string iFamNum = dt_contacts.Rows[i]["FamRefNum"].ToString();
            bool mailInd = Convert.ToBoolean(dt_contacts.Rows[i]["IsIncludeInMailings"]);

            // check required fields
            if (String.IsNullOrEmpty(strCity) || String.IsNullOrEmpty(sPostalCode) || String.IsNullOrEmpty(strStreetNum))
            {
                // skip
                DataRow newRow;
                // A parent missing city, postal code or street address is not posted. Instead a
                // countable row with code "000" is recorded, which keeps it apart from HTTP
                // statuses and the exception status 0.
                newRow = dt_detail.NewRow();
                newRow["ERROR_STU"] = "Student: " + myStudent + "  Parent: " + sLast + ", " + sFirst;
                newRow["ERROR"] = "Missing Required Field. City, Postal Code or Street Number";
                newRow["ERROR_CODE"] = "000";
                Reporting.AddCountableRowToRalvoBexReportWithDefaults(newRow, Reporting.RalvoBexResourceTypes.Parent, "Send", ref dt_detail);
                // Skipping before the post means no JSON_SENT or timing columns are filled for
                // this row, and the stopwatch is not restarted. The next parent's duration then
                // includes this one.
                continue;
            }

            // The identifier follows the same LEA-FamRefNum pattern as contacts, for example
            // "1234-56".
            MelbeLix.Sdk.v6.Models.Resources.RalvoBexParent studParent = new MelbeLix.Sdk.v6.Models.Resources.RalvoBexParent(
                                        new Guid().ToString(),
                                        leaId.ToString() + "-" + iFamNum,
                                        null, null, null,
                                        sFirst,
                                        null, null, null, null,
                                        sLast,
                                        null, null, null, null, null, null, null, null, null);

            //addresses
            List<MelbeLix.Sdk.v6.Models.Resources.RalvoBexParentAddress> addresses = new List<MelbeLix.Sdk.v6.Models.Resources.RalvoBexParentAddress>();
            // A parent that passed the required-field check always has a street, so this branch is
            // always taken here.
            if (strStreetNum != "" || strCity != "" || sState != "" || sPostalCode != "")
            {
                string elemDesc = ralvobex_ne.GetDescriptorURLandValue("AddressTypeDescriptor", "Physical", DateTime.Now, ref dt_AllDescriptors, ref dt_detail);
                string addtypedesc = ralvobex_ne.GetDescriptorURLandValue("StateAbbreviationDescriptor", sState, DateTime.Now, ref dt_AllDescriptors, ref dt_detail);
                string mcity = strCity;
                string mpostalcode = sPostalCode;
                string mstreetnumbername = strStreetNum;

                MelbeLix.Sdk.v6.Models.Resources.RalvoBexParentAddress address = new MelbeLix.Sdk.v6.Models.Resources.RalvoBexParentAddress
                    (
                        elemDesc,
                        addtypedesc,
                        mcity,
                        mpostalcode,
                        mstreetnumbername,
                        null, null, null, null, null,
                        null,
                        null, null, null,
                        null
                    );
                addresses.Add(address);
                studParent.Addresses = addresses;
            } // address street number not empty

            // phone numbers
            if (dt_contacts.Rows.Count > 0)
            {
                // The phone lookup and the four-number cap work as in SendAllContacts, using the
                // v6 telephone model.
                DataRow[] rows = dt_phones.Select("FamRefNum=" + iFamNum);

                if (rows.Length > 0)
                {
                    List<MelbeLix.Sdk.v6.Models.Resources.RalvoBexParentTelephone> telephones = new List<MelbeLix.Sdk.v6.Models.Resources.RalvoBexParentTelephone>();

                    int cellCount = 0;
                    for (int r = 0; r < rows.Length; r++)
                    {
                        string numbr = rows[r]["Phone"].ToString().Trim();
                        string type = rows[r]["Type"].ToString();
                        type = ralvobex_ne.GetRalvoBexPhoneType(type);
                        int mrank = Convert.ToInt16(rows[r]["Priority"]);
                        if (numbr != "" && cellCount < 4)
                        {
                            string telephoneNumberType = ralvobex_ne.GetDescriptorURLandValue("TelephoneNumberTypeDescriptor", type, DateTime.Now, ref dt_AllDescriptors, ref dt_detail);
                            MelbeLix.Sdk.v6.Models.Resources.RalvoBexParentTelephone telephone = new MelbeLix.Sdk.v6.Models.Resources.RalvoBexParentTelephone(
                                                    telephoneNumberType,
                                                    numbr,
                                                    null,
                                                    mrank,
                                                    null);


                            telephones.Add(telephone);
                            cellCount++;
                        }
                    } // for phones

                    studParent.Telephones = telephones;
                } // find some phones                
            } // dt_phones

            //email stuff here  
            List<MelbeLix.Sdk.v6.Models.Resources.RalvoBexParentElectronicMail> electronicMails = new List<MelbeLix.Sdk.v6.Models.Resources.RalvoBexParentElectronicMail>();

            // Only the primary email is sent here, typed "Other", with the last constructor
            // argument set to true.
            if (sEmail.Trim() != "")
            {
                string temailtypedesc = ralvobex_ne.GetDescriptorURLandValue("ElectronicMailTypeDescriptor", "Other", DateTime.Now, ref dt_AllDescriptors, ref dt_detail);
                MelbeLix.Sdk.v6.Models.Resources.RalvoBexParentElectronicMail primaryEmail = new MelbeLix.Sdk.v6.Models.Resources.RalvoBexParentElectronicMail(
                                        temailtypedesc,
                                        sEmail,
                                        null,
                                        true);
                electronicMails.Add(primaryEmail);
                studParent.ElectronicMails = electronicMails;
            }

            int statusCode = 0;
            string errorReport = "";

            // last call to the REST API
            // added 11/28/18

            ralvobexHeaderMap.Clear();
            // Clearing these before the call keeps a failed post from showing the previous
            // parent's header values.
            x_runDuration = "";
            x_retriesInvoked = "";
            x_HttpStatusCodes = "";
            try
            {
                // The WithHttpInfo call is used because both the status code and the response
                // headers are needed.
                MelbeLix.Sdk.Client.ApiResponse<object> results = x1.PostParentWithHttpInfo(studParent);

                statusCode = results.StatusCode;

                // added 11/28/18
                ralvobexHeaderMap = (Dictionary<string, string>)results.Headers;
                // TryGetValue sets the output to null when a header is absent. The ?. guard skips
                // all three lookups if there are no headers.
                ralvobexHeaderMap?.TryGetValue("ElapsedMilliseconds", out x_runDuration);
                ralvobexHeaderMap?.TryGetValue("RetriesInvoked", out x_retriesInvoked);
                ralvobexHeaderMap?.TryGetValue("HttpStatusCodes", out x_HttpStatusCodes);
            }
            catch (MelbeLix.Sdk.Client.ApiException ex)
            {
                // A failure leaves the header fields empty, as reset above.
                statusCode = ex.ErrorCode;
                errorReport = ex.Message;
            }
            catch (Exception E)
            {
                statusCode = 0; // we want to not match any expected HTTP status codes
                errorReport = E.Message + " ; " + E.StackTrace;
            }

            // 200 is "updated" 201 is "created"  this is making the detail report
            DataRow detailRow = dt_detail.NewRow();
            // This row carries the same student and parent naming, status and payload columns as
            // the contact report, plus the timing columns below.
            detailRow["ERROR_STU"] = "Student: " + myStudent + "  Parent: " + sLast + ", " + sFirst;
            detailRow["ERROR"] = statusCode.ToString() + " " + errorReport;
            detailRow["ERROR_CODE"] = statusCode.ToString();
            detailRow["JSON_SENT"] = studParent.ToJson();

            // added 11/28/18
            detailRow["API_RunDuration"] = x_runDuration;
            // RetriesInvoked and HttpStatusCodes are copied from the response headers exactly as
            // received.
            detailRow["RetriesInvoked"] = x_retriesInvoked;
            detailRow["HttpStatusCodes"] = x_HttpStatusCodes;

            // Local time spent on this parent, covering descriptor lookups, the post and
            // reporting, is taken before the restart so that the next parent starts from zero.
            detailRow["ZENRETIX_RunDuration"] = mySW.ElapsedMilliseconds.ToString();
            mySW.Restart();

            // The row is added as countable under the Parent resource type with action "Send".
            Reporting.AddCountableRowToRalvoBexReportWithDefaults(detailRow, Reporting.RalvoBexResourceTypes.Parent, "Send", ref dt_detail);
        } // for loop on contacts

        // bookmark the district table so we know the date last sent
        UpdateTimeStamp(Convert.ToInt16("20" + yearXXYY.Substring(0, 2)), "lbl_RalvoBex_send_parents_timestamp",myConnection);
        // The parents timestamp has already been written by this point, and here it is written
        // whether or not a state-ID filter was given.
        progressmsg = outerMsg + " - Done.";
        progress2 = 100;
    } // SendAllParents
}
