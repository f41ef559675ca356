/*
 * Pulls local education agencies, schools and special-education program associations from an API
 * client and rewrites year-scoped MySQL tables with them. Each update method first gathers the
 * complete list, then deletes that year's rows and inserts one row per record, so a partial fetch
 * never reaches the delete. Progress is reported through the ref text and percentage parameters,
 * and every page fetch, saved record and summary appends a row to the shared dt_detail table
 * through the reporting helpers. SQL is built by string concatenation, with text values passed
 * through EscapeSqlText or a cleaner before being quoted.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Data;
using System.Web.UI;
using System.Web.UI.WebControls;
using MySql.Data.MySqlClient;
using MelbeLix.Sdk.Api.Resources;
using MelbeLix.Sdk.Api.Metadata;
using MelbeLix.Sdk.Api.DataManagement;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.Models.Resources;
using Tools = MelbeLix.Sdk.Client.Tools;
using Communications;
using BririVio;
using System.Diagnostics;
using static TelmeLio.DataAccess;
using static PrireTia.Common;

/// <summary>
/// Class to transform data from external sources into the ZENRETIX database
/// </summary>
public partial class ralvobex_ne : ralvobex_zenretix
{
    /// <summary>
    /// Fetches every local education agency page by page and keeps them in memory. Only when more
    /// than one was received and the count equals the expected total does it clear the year's LEA
    /// rows and insert them again. One detail row is written per page fetched and per agency saved,
    /// and the run ends with a summary row. The year is taken from the last two digits of yearXXYY:
    /// "2324" gives YearAsOf "2024".
    /// </summary>
    public static void UpdateAllLocalEducationAgencies(MySqlConnection myConnection, string yearXXYY, MelbeLix.Sdk.Client.Configuration clientConfigV7, ref System.Data.DataTable dt_detail, ref string progressmsg, ref int progress2)
    {


        // The stopwatch is restarted after each detail row, so every row's ZENRETIX_RunDuration
        // covers only the work since the previous row.
        System.Diagnostics.Stopwatch sw = System.Diagnostics.Stopwatch.StartNew();
        // Keeps the caller's starting message so each progress update replaces only the suffix and
        // does not keep appending to it.
        string progressmessage = progressmsg;
        progress2 = 0;
        // Stays -1 until a response arrives, so a failure on the first call is reported with error
        // code -1.
        int statuscode = -1;
        string LEAversion = "static_RalvoBex_LEAs";
        string YearAsOf = "20" + yearXXYY.Substring(2, 2);

        // Offset of the next page. It is also the loop's progress measure against
        // TotalCountHeader.
        int offset = 0;
        string tml_response;
        int TotalCountHeader = 0;
        Dictionary<string, string> tmlheaders = new Dictionary<string, string>();

        List<RalvoBexLocalEducationAgency> LEAlist = new List<RalvoBexLocalEducationAgency>();
        string ElapsedMillisecondsHeader = "";
        string RetriesInvoked = "";
        string HttpStatusCodesHeader = "";
        // Running totals across all pages. They feed the final summary line, while each page row
        // gets only that page's header values.
        int RetriesInvokedTotal = 0;
        string HttpStatusCodesTotal = "";
        int TotalElapsedMiliseconds = 0;

        progressmsg = progressmessage + " - Fetching LEAS: ";
        LocalEducationAgenciesApi ralvoBexLocalEduAgency = new LocalEducationAgenciesApi(clientConfigV7);

        do
        {
            // Each page gets its own detail row, filled in by the try, catch and finally blocks
            // below and then added after them.
            DataRow row_detail = dt_detail.NewRow();

            int count = 0;
            try
            {
                // Requests one page of at most apiLimit records starting at offset. When
                // requestTotalCount is set, the server is asked for a Total-Count header.
                ApiResponse<List<RalvoBexLocalEducationAgency>> response =
                    ralvoBexLocalEduAgency.GetLocalEducationAgenciesWithHttpInfo(
                        offset: offset,
                        limit: apiLimit,
                        totalCount: requestTotalCount);

                statuscode = response.StatusCode;
                Dictionary<string, string> headers = (Dictionary<string, string>)response.Headers;
                count = response.Data.Count;
                // Without a Total-Count header, the expected total falls back to the records
                // already held plus this page. The branches below then decide whether another page
                // is needed.
                TotalCountHeader = headers.TryGetValue("Total-Count", out tml_response) ? int.Parse(tml_response) : (LEAlist.Count + count);
                // If one of these headers is absent, its variable is left null. The int.Parse
                // calls below then throw, which sends control to the catch and ends paging.
                headers?.TryGetValue("ElapsedMilliseconds", out ElapsedMillisecondsHeader);
                headers?.TryGetValue("RetriesInvoked", out RetriesInvoked);
                headers?.TryGetValue("HttpStatusCodes", out HttpStatusCodesHeader);
                TotalElapsedMiliseconds = TotalElapsedMiliseconds + int.Parse(ElapsedMillisecondsHeader);
                RetriesInvokedTotal = RetriesInvokedTotal + int.Parse(RetriesInvoked);
                HttpStatusCodesTotal = HttpStatusCodesTotal + HttpStatusCodesHeader;


                LEAlist.AddRange(response.Data);
                // The next request starts right after the last record received.
                offset = LEAlist.Count;

                // A short page is the last one. Setting the offset and the total to the list size
                // ends the loop. Example with a limit of 100 and 250 records: pages return 100,
                // 100 and 50, and after the third both values become 250.
                if (count > 0 && count < apiLimit)
                {
                    offset = TotalCountHeader = LEAlist.Count;
                }
                else if (!requestTotalCount && count > 0 && count == apiLimit)
                {
                    // With no total header, a full page may not be the last. Making the total one
                    // more than the offset keeps the loop running until a short or empty page
                    // arrives.
                    TotalCountHeader = offset + 1;
                }
                else if (count == 0)
                {
                    // An empty page while the header promised more means the header and the data
                    // disagree. The exception goes to the catch, which ends the loop with the list
                    // shorter than the total, so nothing is saved.
                    if (requestTotalCount)
                    {
                        throw new Exception("Total Count Header cannot be trusted.");
                    }
                    else
                    {
                        // With no total requested, an empty page means the previous page was
                        // exactly the end of the data.
                        offset = TotalCountHeader = LEAlist.Count;
                    }
                }

                progressmsg = progressmessage + " - Fetching LEAS: "
                    + LEAlist.Count + " of " + TotalCountHeader + " Expected Records.";



            }
            catch (Exception ex)
            {
                // On any failure, the message is recorded, and moving the offset to the expected
                // total stops the do-while. If the very first call fails, both values are 0 and
                // the loop also ends.
                row_detail["ERROR"] = ex.Message;
                offset = TotalCountHeader;
            }
            finally
            {
                // Runs on success and failure alike, so every page row carries the last HTTP
                // status seen, or -1.
                row_detail["ERROR_CODE"] = statuscode.ToString();
            }
            // These are the values from this page's headers. If this page failed before reading
            // them, they can still hold the previous page's values.
            row_detail["API_RunDuration"] = ElapsedMillisecondsHeader;
            row_detail["RetriesInvoked"] = RetriesInvoked;
            row_detail["HttpStatusCodes"] = HttpStatusCodesHeader;
            row_detail["ZENRETIX_RunDuration"] = sw.ElapsedMilliseconds.ToString();
            sw.Restart();

            IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(row_detail, IxteZa.Reporting.RalvoBexResourceTypes.LocalEducationAgency,
                            IxteZa.Reporting.ReportMessageTypes.Get, ref dt_detail, "UpdateAllLocalEducationAgencies");

        } while (offset < TotalCountHeader);

        // The table is rebuilt only when the whole list arrived. With zero or one agency, or a
        // count that differs from the expected total, the existing rows for the year are left
        // untouched and a mismatch summary is written instead.
        if (LEAlist.Count > 1 && TotalCountHeader == LEAlist.Count)
        {
            //  destroy and rebuild the db table here
            //delete all applicable records by year

            progressmsg = progressmessage + " - Preparing Database Table.";
            // The delete must come first: the year's rows are fully replaced, starting with a 'Not
            // Specified' placeholder row whose numeric columns are 0.
            SolviVex.DataAccess_thread_safe.RunNonQueryTransaction("DELETE FROM " + LEAversion + " WHERE YearAsOfSpring=" + YearAsOf + ";", myConnection);

            //add not indicated row to list table
            SolviVex.DataAccess_thread_safe.RunNonQueryTransaction(" INSERT INTO " + LEAversion + " VALUES (" + YearAsOf + ", 'Not Specified', 0,0,0);", myConnection);

            progressmsg = progressmessage + " - Saving LEAS to zenretix.";
            int leaidx = -1;
            foreach (RalvoBexLocalEducationAgency lea in LEAlist)
            {
                leaidx++;

                // Percentage of agencies saved so far, rounded down. For example, the 3rd of 200
                // gives floor(3 / 200 * 100) = 1, and the last gives 100.
                progress2 = (int)Math.Floor(Convert.ToDouble(leaidx + 1) / Convert.ToDouble(LEAlist.Count) * 100);

                // Only the first identification code is used as the district number, which stays
                // empty when the list has no entries. The list itself is expected to be non-null.
                List<RalvoBexEducationOrganizationIdentificationCode> eduOrgId = lea.IdentificationCodes;
                string districtNumber = "";
                if (eduOrgId.Count > 0)
                {
                    districtNumber = eduOrgId[0].IdentificationCode;
                }
                string districtName = lea.NameOfInstitution;
                // The name is put into the SQL in quotes after this cleaner, not after
                // EscapeSqlText.
                districtName = GalmeNia.Common_thread_safe.StringCleaner(districtName);

                var ralvobexAgencyId = lea.LocalEducationAgencyId;
                var zenretixAgencyNumber = ralvobexAgencyId.ToString();
                // An agency id of 0 is stored as the six-character text "000000" rather than "0".
                if (zenretixAgencyNumber == "0")
                {
                    zenretixAgencyNumber = "000000";
                }

                // Writes a per-agency detail row with code "004" listing the name, id and district
                // number that are about to be inserted.
                DataRow row_detail = dt_detail.NewRow();
                row_detail["ERROR_STU"] = "School: " + lea.NameOfInstitution;
                row_detail["ERROR"] = "LEA: " + lea.NameOfInstitution + " LEA ID:" + zenretixAgencyNumber + "  DistNum:" + districtNumber;
                row_detail["ERROR_CODE"] = "004";

                IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(row_detail, IxteZa.Reporting.RalvoBexResourceTypes.LocalEducationAgency,
                                IxteZa.Reporting.ReportMessageTypes.None, ref dt_detail, "UpdateAllLocalEducationAgencies");

                // The agency number fills both the third and the fourth column. Every value is
                // inserted as quoted text.
                SolviVex.DataAccess_thread_safe.RunNonQueryTransaction(" INSERT INTO " + LEAversion + " VALUES ( '" + YearAsOf + "' , '" + districtName + "', '" + zenretixAgencyNumber + "', '" + zenretixAgencyNumber + "', '" + EscapeSqlText(districtNumber) + "');", myConnection);

            }
            // The summary carries the API time, retry and status totals gathered across all pages,
            // plus the time spent saving.
            IxteZa.Reporting.addSummaryLineToDetail("Total Local Education Agencies Found :" + LEAlist.Count,
                ref dt_detail, IxteZa.Reporting.RalvoBexResourceTypes.LocalEducationAgency, "001", false, TotalElapsedMiliseconds.ToString(), RetriesInvokedTotal.ToString(), HttpStatusCodesTotal, sw.ElapsedMilliseconds.ToString());
            sw.Restart();
            // The timestamp year comes from the first two digits of yearXXYY ("2324" gives 2023),
            // unlike YearAsOf, which uses the last two.
            UpdateTimeStamp(Convert.ToInt16("20" + yearXXYY.Substring(0, 2)), "lbl_RalvoBex_update_all_local_education_agencies_timestamp", myConnection);
        }
        else
        {
            // Mismatch path: records how many agencies were received against the expected total.
            // No database rows are changed.
            IxteZa.Reporting.addSummaryLineToDetail("LEA list size retrieved (" + LEAlist.Count + ") does not match header indicated size :" + TotalCountHeader,
                ref dt_detail, IxteZa.Reporting.RalvoBexResourceTypes.LocalEducationAgency, "0", false, TotalElapsedMiliseconds.ToString(), RetriesInvokedTotal.ToString(), HttpStatusCodesTotal, sw.ElapsedMilliseconds.ToString());
            sw.Restart();
        }

        // Progress is forced to 100 on both paths so the caller sees the step as finished.
        progressmsg = progressmessage + " - Fetching LEAS Done ";
        progress2 = 100;
    }

    /// <summary>
    /// Takes the school list from QuerySchools and, when it holds more than one school, replaces
    /// that year's school rows with a 'Not Specified' placeholder plus one row per school. A detail
    /// row is added per school saved, followed by a summary row. YearAsOf uses the last two digits
    /// of yearXXYY and the timestamp uses the first two.
    /// </summary>
    public static void UpdateAllSchools(MySqlConnection myConnection, string yearXXYY
        , MelbeLix.Sdk.Client.Configuration clientConfigV7, ref System.Data.DataTable dt_detail, ref string progressmsg, ref int progress2)
    {
        System.Diagnostics.Stopwatch sw = System.Diagnostics.Stopwatch.StartNew();
        string schoolsVersion = "static_RalvoBex_schools";
        string YearAsOf = "20" + yearXXYY.Substring(2, 2);

        string progressmessage = progressmsg;
        progress2 = 0;
        string LEAversion = SqlTableDefinitions_Thread_Safe.GetAYearTablename("static_RalvoBex_LEAs", yearXXYY);

        int schoolOffset = 0;

        List<RalvoBexSchool> schoolsInfo = new List<RalvoBexSchool>();

        progressmsg = progressmessage + " - Fetching Schools: ";
        //GET RALVOBEX SCHOOLS
        schoolsInfo = QuerySchools(clientConfigV7, ref dt_detail);

        // The table is cleared and refilled only when more than one school was returned. With zero
        // or one, the existing rows stay and a size summary is logged instead.
        if (schoolsInfo.Count > 1)
        {
            //  destroy and rebuild the db table here
            //delete all applicable records by year
            progressmsg = progressmessage + " - Preparing Database Table.";

            // Removes only the rows for YearAsOf, so other years' schools are kept.
            SolviVex.DataAccess_thread_safe.RunNonQueryTransaction("DELETE FROM " + schoolsVersion + " WHERE YearAsOfSpring=" + YearAsOf + ";", myConnection);


            //Add not specified school to be used as data pushes pull not specified instead of empty enrolled school

            SolviVex.DataAccess_thread_safe.RunNonQueryTransaction(" INSERT INTO " + schoolsVersion + " VALUES (" + YearAsOf + ", 'Not Specified', 0,0,0);", myConnection);

            progressmsg = progressmessage + " - Saving schools to zenretix.";
            int schIndex = -1;
            foreach (RalvoBexSchool schoolRalvoBex in schoolsInfo)
            {
                schIndex++;

                // Rounded-down percentage of schools written, reaching 100 on the last school.
                progress2 = (int)Math.Floor(Convert.ToDouble(schIndex + 1) / Convert.ToDouble(schoolsInfo.Count) * 100);

                List<RalvoBexEducationOrganizationIdentificationCode> eduOrgId = schoolRalvoBex.IdentificationCodes;

                // The building number is built here as a finished SQL literal: the unquoted 0 when
                // there are no identification codes, otherwise the first code escaped and quoted.
                string buildingNumber = "0";
                if (eduOrgId.Count > 0)
                {
                    buildingNumber = "'" + EscapeSqlText(eduOrgId[0].IdentificationCode) + "'";
                }

                string schoolName = schoolRalvoBex.NameOfInstitution;
                schoolName = GalmeNia.Common_thread_safe.StringCleaner(schoolName);

                // Falls back to 0 when the school has no agency reference. The value is inserted
                // without quotes, as a number.
                string districtNumber = "0";
                if (schoolRalvoBex.LocalEducationAgencyReference != null)
                {
                    districtNumber = schoolRalvoBex.LocalEducationAgencyReference.LocalEducationAgencyId.ToString();
                }
                DataRow row_detail = dt_detail.NewRow();
                row_detail["ERROR_STU"] = "School: " + schoolRalvoBex.NameOfInstitution;
                row_detail["ERROR"] = "School: " + schoolRalvoBex.NameOfInstitution + " School ID:" + schoolRalvoBex.SchoolId.ToString() + " LEA ID:" + districtNumber + "  BldgNum:" + buildingNumber;
                row_detail["ERROR_CODE"] = "004";

                IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(row_detail, IxteZa.Reporting.RalvoBexResourceTypes.School,
                                IxteZa.Reporting.ReportMessageTypes.None, ref dt_detail, "UpdateAllSchools");

                // SchoolId, district number and building number are placed without extra quotes
                // because each is either numeric or already quoted above.
                SolviVex.DataAccess_thread_safe.RunNonQueryTransaction(" INSERT INTO " + schoolsVersion + " VALUES ( '" + YearAsOf + "' , '" + schoolName + "', " + schoolRalvoBex.SchoolId.ToString() + ", " + districtNumber + ", " + buildingNumber + ");", myConnection);

            }
            // The API timing, retry and status columns are left empty because this method does not
            // read any response headers.
            IxteZa.Reporting.addSummaryLineToDetail("Total Schools Found :" + schoolsInfo.Count,
                ref dt_detail, IxteZa.Reporting.RalvoBexResourceTypes.School, "001", false, "", "", "", sw.ElapsedMilliseconds.ToString());
            sw.Restart();
            UpdateTimeStamp(Convert.ToInt16("20" + yearXXYY.Substring(0, 2)), "lbl_RalvoBex_update_all_schools_timestamp", myConnection);
        }
        else
        {
            IxteZa.Reporting.addSummaryLineToDetail("Schools list size retrieved (" + schoolsInfo.Count + ") does not match header indicated size :" + schoolOffset.ToString(),
                ref dt_detail, IxteZa.Reporting.RalvoBexResourceTypes.School, "0", false, "", "", "", sw.ElapsedMilliseconds.ToString());
        }
    }

    /// <summary>
    /// Rebuilds a year's special-education history rows (RecordType 'SSEPA') and the related child
    /// disability rows. Each program association from the API is matched to exactly one local
    /// student by state id. Its dates, descriptors, service codes and disabilities are converted
    /// into SQL literals, then one history row is inserted. For years 2023 and later, disabilities
    /// of order above 1 are linked to that row through its AutoSequenceID. A final detail row
    /// always reports how many history records were inserted.
    /// </summary>
    public static void UpdateAllStudentSpecialEducationHistoryFromRalvoBexApi(MySqlConnection myConnection, string yearXXYY
            , MelbeLix.Sdk.Client.Configuration clientConfigV7, ref System.Data.DataTable dt_detail)
    {

        // Resolves the year-specific student table name from yearXXYY.
        string StudVersion = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
        string historyVersion = "SpecialEdHistory";
        string disabilitiesVersion = "Disabilities";

        // Fall year from the first two digits of yearXXYY, for example "2324" gives 2023. It
        // scopes every delete and insert below.
        Int16 AsOfYear = Convert.ToInt16("20" + yearXXYY.Substring(0, 2));

        string stateIdVersion = string.Empty;   // Used for joins based on the format of State ID
        // Returns the column expression used as StateId. Through the ref argument it also returns
        // a fragment that is placed right after the student table alias and before WHERE.
        string stateIdColumn = DalmeVia.Utilities.getStateIDColumn(statePostalAbreviation, ref stateIdVersion);

        // The year's disability rows are deleted unconditionally at the start, even if no history
        // is inserted later.
        SolviVex.DataAccess_thread_safe.RunNonQueryTransaction(" DELETE FROM " + disabilitiesVersion + " WHERE YearAsOfFall=" + AsOfYear + ";", myConnection);
        //fetch all students
        DataTable dt_norletro = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT s.StuRefNum " +
               ", s.IsMember " +
               ", Date_Format(s.DateOfBirth, '%m/%d/%Y') AS BirthDate " +
               ", s.DbBuildingNumber " +
               ", s.BuildingNumber " +
               ", s.LastName " +
               ", s.FirstName " +
               ", s.Grade " +
               ", " + stateIdColumn + " AS StateId " +
               " FROM " + StudVersion + " s "
               + stateIdVersion + " WHERE IsIncludeInStateReporting = 1 " +
               " ORDER BY s.LastName, S.FirstName;", myConnection);

        // Counts inserted history rows. It also works as the first-row flag that triggers the
        // history delete below.
        Int16 sseCount = 0;
        if (dt_norletro.Rows.Count > 0)
        {
            // Nothing is fetched or changed unless the database yields a non-zero district id.
            int districtId = GalmeNia.Common_thread_safe.GetLeaId(myConnection, yearXXYY);
            if (districtId != 0)
            {
                List<RalvoBexStudentSpecialEducationProgramAssociation> studentSSEs = QueryStudentSpecialEducationProgramAssociations(clientConfigV7, ref dt_detail);
                foreach (RalvoBexStudentSpecialEducationProgramAssociation programAssociation in studentSSEs)
                {

                    // The year's SSEPA history rows are deleted only when the first association is
                    // being handled. If the API returns no associations, the existing history
                    // stays.
                    if (sseCount == 0)
                    {
                        SolviVex.DataAccess_thread_safe.RunNonQueryTransaction(" DELETE FROM " + historyVersion + " WHERE YearAsOfFall=" + AsOfYear.ToString() + " AND RecordType = 'SSEPA' ", myConnection);
                    }

                    var stuRefNum = "";
                    var stateId = programAssociation.StudentReference.StudentUniqueId;
                    // Single quotes in the state id are doubled so the DataTable.Select filter
                    // string stays valid.
                    string student_where_clause = "StateId ='" + stateId?.Replace("'", "''") + "'";
                    DataRow[] resultStuRow = dt_norletro.Select(student_where_clause);
                    // A history row is written only when exactly one student matches. Several
                    // matches are logged below, and no match is skipped without a log row.
                    if (resultStuRow.Length == 1)
                    {
                        string lastName = resultStuRow[0]["LastName"].ToString();
                        string firstName = resultStuRow[0]["FirstName"].ToString();
                        stuRefNum = resultStuRow[0]["StuRefNum"].ToString();

                        // A missing date converts to DateTime.MinValue. Its text form is compared
                        // here and turned into SQL null, while any other date is reformatted for
                        // MySQL and quoted. The same pattern is repeated for each date below.
                        DateTime startDate = Convert.ToDateTime(programAssociation.BeginDate);
                        string BeginDate = startDate.ToString();
                        if (BeginDate != "" && BeginDate != "1/1/0001 12:00:00 AM")
                        {
                            BeginDate = "'" + GalmeNia.Common_thread_safe.ReformatDateTimeForMySQL(BeginDate) + "'";
                        }
                        else
                        {
                            BeginDate = "null";
                        }

                        DateTime endDate = Convert.ToDateTime(programAssociation.EndDate);
                        string EndDate = endDate.ToString();
                        if (EndDate != "" && EndDate != "1/1/0001 12:00:00 AM")
                        {
                            EndDate = "'" + GalmeNia.Common_thread_safe.ReformatDateTimeForMySQL(EndDate) + "'";
                        }
                        else
                        {
                            EndDate = "null";
                        }

                        DateTime iepBegin = Convert.ToDateTime(programAssociation.IepBeginDate);
                        string IepBeginDate = iepBegin.ToString();
                        if (IepBeginDate != "" && IepBeginDate != "1/1/0001 12:00:00 AM")
                        {
                            IepBeginDate = "'" + GalmeNia.Common_thread_safe.ReformatDateTimeForMySQL(IepBeginDate) + "'";
                        }
                        else
                        {
                            IepBeginDate = "null";
                        }

                        DateTime iepEnd = Convert.ToDateTime(programAssociation.IepEndDate);
                        string IepEndDate = iepEnd.ToString();
                        if (IepEndDate != "" && IepEndDate != "1/1/0001 12:00:00 AM")
                        {
                            IepEndDate = "'" + GalmeNia.Common_thread_safe.ReformatDateTimeForMySQL(IepEndDate) + "'";
                        }
                        else
                        {
                            IepEndDate = "null";
                        }

                        var lastEvalDate = Convert.ToDateTime(programAssociation.LastEvaluationDate);
                        var lastEvaluationDate = lastEvalDate.ToString();
                        if (lastEvaluationDate != "" && lastEvaluationDate != "1/1/0001 12:00:00 AM")
                        {
                            lastEvaluationDate = "'" + GalmeNia.Common_thread_safe.ReformatDateTimeForMySQL(lastEvaluationDate) + "'";
                        }
                        else
                        {
                            lastEvaluationDate = "null";
                        }

                        // Converts the IDEA eligibility value to a boolean. It sets both
                        // SpecialEdStatus and IepStatus to 1 or 0 in the insert.
                        var ieEligibility = Convert.ToBoolean(programAssociation.IdeaEligibility);

                        String statusReasonExited = "";
                        if (programAssociation.ReasonExitedDescriptor != null)
                        {
                            statusReasonExited = programAssociation.ReasonExitedDescriptor;
                        }

                        // An empty reason is stored as an unquoted 0. Otherwise only the text
                        // after the first '#' is kept, for example "abc#12" becomes "12". Without
                        // a '#', IndexOf gives -1, so the whole text is kept.
                        if (statusReasonExited.Trim() == "")
                        {
                            statusReasonExited = "0";
                        }
                        else
                        {
                            statusReasonExited = statusReasonExited.Substring(statusReasonExited.IndexOf("#") + 1);
                            statusReasonExited = "'" + EscapeSqlText(statusReasonExited) + "'";
                        }

                        string settingCode = "";
                        if (programAssociation.SpecialEducationSettingDescriptor != null)
                        {
                            settingCode = programAssociation.SpecialEducationSettingDescriptor;
                        }

                        // Unlike the exit reason, an empty setting becomes SQL null rather than 0.
                        if (settingCode.Trim() == "")
                        {
                            settingCode = "null";
                        }
                        else
                        {
                            settingCode = settingCode.Substring(settingCode.IndexOf("#") + 1);
                            settingCode = "'" + EscapeSqlText(settingCode) + "'";
                        }

                        // Collects at most ten service descriptors, each cut after its '#'. i
                        // counts the filled slots and is passed along so
                        // GetServiceCodeFromServices reads only those.
                        string[] serviceCodeList = new string[10];
                        int i = 0;
                        foreach (RalvoBexStudentSpecialEducationProgramAssociationSpecialEducationProgramService serviceCodes in programAssociation.SpecialEducationProgramServices)
                        {
                            if (i < 10)
                            {
                                string scStr = serviceCodes.SpecialEducationProgramServiceDescriptor;
                                if (scStr != "")
                                {
                                    serviceCodeList[i] = scStr.Substring(scStr.IndexOf("#") + 1);
                                    i++;
                                }
                            }
                        }

                        var serviceCode = GetServiceCodeFromServices(serviceCodeList, i);
                        // A blank combined service code is stored as an unquoted 0.
                        if (serviceCode.Trim() == "")
                        {
                            serviceCode = "0";
                        }


                        // get Disability Codes

                        List<RalvoBexStudentSpecialEducationProgramAssociationDisability> disabilityAssociations = programAssociation.Disabilities;
                        var primaryDisability = "null";
                        // Holds the secondary disabilities, those with order above 1, so they can
                        // be inserted after the parent history row exists and its id is known.
                        DataTable dt_childDisabilities = new DataTable();
                        DataColumn newcolumn;
                        newcolumn = new DataColumn();
                        newcolumn = new DataColumn();
                        newcolumn.DataType = System.Type.GetType("System.String");
                        newcolumn.ColumnName = "DisabilityCode";
                        dt_childDisabilities.Columns.Add(newcolumn);
                        newcolumn = new DataColumn();
                        newcolumn.DataType = System.Type.GetType("System.Int32");
                        newcolumn.ColumnName = "OrderOfDisability";
                        dt_childDisabilities.Columns.Add(newcolumn);

                        foreach (RalvoBexStudentSpecialEducationProgramAssociationDisability disability in disabilityAssociations)
                        {
                            var disabilityCode = disability.DisabilityDescriptor;
                            // When the descriptor contains this URI prefix, the first 44
                            // characters, which is the prefix's length, are removed, leaving the
                            // code.
                            if (disabilityCode.Contains("uri://education.ne.gov/DisabilityDescriptor#"))
                            {
                                disabilityCode = disabilityCode.Substring(44, disabilityCode.Length - 44);
                            }

                            var orderOfDisability = Convert.ToInt32(disability.OrderOfDisability);
                            // An order of 1 sets the primary disability as a quoted, escaped
                            // literal, or null when it is blank. Orders of 0 or below are ignored.
                            if (orderOfDisability == 1)
                            {
                                if (disabilityCode != "")
                                {
                                    primaryDisability = disabilityCode;
                                }

                                if (primaryDisability == null || primaryDisability == "null" || primaryDisability.Trim() == "")
                                {
                                    primaryDisability = "null";
                                }
                                else
                                {
                                    primaryDisability = "'" + EscapeSqlText(primaryDisability) + "'";
                                }

                            }
                            else if (orderOfDisability > 1)
                            {
                                // Secondary disabilities with a blank code are dropped.
                                if (disabilityCode != "")
                                {
                                    DataRow row_childDisabilities = dt_childDisabilities.NewRow();
                                    row_childDisabilities["DisabilityCode"] = disabilityCode;
                                    row_childDisabilities["OrderOfDisability"] = orderOfDisability;
                                    dt_childDisabilities.Rows.Add(row_childDisabilities);
                                }
                            }


                        }
                        // Missing hour values are stored as 0.
                        var specialEducationHoursPerWeek = 0.00;
                        if (programAssociation.SpecialEducationHoursPerWeek != null)
                        {
                            specialEducationHoursPerWeek = Convert.ToDouble(programAssociation.SpecialEducationHoursPerWeek);
                        }

                        var schoolHoursPerWeek = 0.00;
                        if (programAssociation.SchoolHoursPerWeek != null)
                        {
                            schoolHoursPerWeek = Convert.ToDouble(programAssociation.SchoolHoursPerWeek);
                        }


                        // Reads the extension block, which must be present. Its initial entry date
                        // follows the same MinValue-to-null rule as the other dates.
                        var initialSpecialEducationEntryDate = Convert.ToDateTime(programAssociation.Ext.Ne.InitialSpecialEducationEntryDate);
                        var initialEntryDate = initialSpecialEducationEntryDate.ToString();
                        if (initialEntryDate != "" && initialEntryDate != "1/1/0001 12:00:00 AM")
                        {
                            initialEntryDate = "'" + GalmeNia.Common_thread_safe.ReformatDateTimeForMySQL(initialEntryDate) + "'";
                        }
                        else
                        {
                            initialEntryDate = "null";
                        }

                        // Stored as 1 when the alternate-assessment flag is true, and 0 when it is
                        // false or absent.
                        int isTakingAlternateTest = 0;
                        if (programAssociation.Ext.Ne.ToTakeAlternateAssessment != null)
                        {
                            isTakingAlternateTest = Convert.ToBoolean(programAssociation.Ext.Ne.ToTakeAlternateAssessment) ? 1 : 0;
                        }

                        string specialEducationProgramDescriptor = "";
                        if (programAssociation.Ext.Ne.SpecialEducationProgramDescriptor != null)
                        {
                            specialEducationProgramDescriptor = programAssociation.Ext.Ne.SpecialEducationProgramDescriptor;
                        }

                        // A blank program descriptor becomes SQL null. Otherwise the text after
                        // '#' is escaped and quoted, and it fills the ProgramParticipationLevel
                        // column.
                        if (specialEducationProgramDescriptor.Trim() == "")
                        {
                            specialEducationProgramDescriptor = "null";
                        }
                        else
                        {
                            specialEducationProgramDescriptor = specialEducationProgramDescriptor.Substring(specialEducationProgramDescriptor.IndexOf("#") + 1);
                            specialEducationProgramDescriptor = "'" + EscapeSqlText(specialEducationProgramDescriptor) + "'";
                        }

                        string placementTypeDescriptor = "";
                        if (programAssociation.Ext.Ne.PlacementTypeDescriptor != null)
                        {
                            placementTypeDescriptor = programAssociation.Ext.Ne.PlacementTypeDescriptor;
                        }

                        if (placementTypeDescriptor.Trim() == "")
                        {
                            placementTypeDescriptor = "null";
                        }
                        else
                        {
                            placementTypeDescriptor = placementTypeDescriptor.Substring(placementTypeDescriptor.IndexOf("#") + 1);
                            placementTypeDescriptor = "'" + EscapeSqlText(placementTypeDescriptor) + "'";
                        }

                        // Always inserted as SQL null.
                        string partCTransitionDelayReasonDescriptor = "null";

                        // Counted before the insert runs, so the total reflects records attempted
                        // in this loop.
                        sseCount = (Int16)(sseCount + 1);

                        DataRow dr_Outout_Detail;

                        dr_Outout_Detail = dt_detail.NewRow();
                        dr_Outout_Detail["ERROR_CODE"] = "004";
                        dr_Outout_Detail["ERROR_STU"] = "Student: " + lastName + ", " + firstName;
                        dr_Outout_Detail["ERROR"] = "Insert Special Ed History Record with Begin Date: " + startDate.ToShortDateString();
                        IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr_Outout_Detail, IxteZa.Reporting.RalvoBexResourceTypes.SpecialEductionHistory,
                                      IxteZa.Reporting.ReportMessageTypes.None, ref dt_detail, "UpdateAllStudentSpecialEducationHistoryFromRalvoBexApi");

                        // All values were already made into SQL literals above, so they are
                        // concatenated without added quotes. UpdateDate is set by the server's
                        // NOW().
                        string sqlSSEInsert = " INSERT INTO " + historyVersion +
                                     " (StuRefNum,  YearAsOfFall,  RecordType,  SpecialEdStatus,  IepStatus,  SpecialEdBeginDate,  SpecialEdEndDate,  IepBeginDate,  IepEndDate,  LastEvaluationDate,  ReasonExited,  Setting,  PrimaryDisability,  Service,  SpecialEducationHoursPerWeek,  SchoolHoursPerWeek,  InitialSpecialEducationEntryDate,  IsTakingAlternateTest,  ProgramParticipationLevel,  PartCTransitionDelayReasonDescriptor,  UpdateDate) " +
                                    " VALUES(" +
                                       stuRefNum + ", " +
                                       AsOfYear + ", 'SSEPA'," +
                                       (ieEligibility ? "1" : "0") + " , " +
                                       (ieEligibility ? "1" : "0") + " , " +
                                       BeginDate + ", " +
                                       EndDate + ", " +
                                       IepBeginDate + ", " +
                                       IepEndDate + ", " +
                                       lastEvaluationDate + ", " +
                                       statusReasonExited + ", " +
                                       settingCode + ", " +
                                       primaryDisability + ", " +
                                       serviceCode + ", " +
                                       specialEducationHoursPerWeek + ", " +
                                       schoolHoursPerWeek + ", " +
                                       initialEntryDate + ", " +
                                       isTakingAlternateTest + ", " +
                                       specialEducationProgramDescriptor + ", " +
                                       partCTransitionDelayReasonDescriptor +
                                        ", NOW()); ";


                        SolviVex.DataAccess_thread_safe.RunNonQueryTransaction(sqlSSEInsert, myConnection);

                        // Looks up the new row's AutoSequenceID by student, year and begin date.
                        // This id links the child disability rows to their history row.
                        var dt_lastdis = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(" SELECT AutoSequenceID " +
                            " FROM " + historyVersion + " WHERE StuRefNum = " + stuRefNum + " AND YearAsOfFall = " + AsOfYear.ToString() + " AND SpecialEdBeginDate = " + BeginDate + ";", myConnection);
                        // Child disabilities are written only for fall years from 2023 on, and
                        // only when the lookup found exactly one row. Otherwise the secondary
                        // disabilities for this association are not stored.
                        if ((AsOfYear >= 2023) && (dt_lastdis.Rows.Count == 1))
                        {
                            var parentAutoSequenceID = dt_lastdis.Rows[0]["AutoSequenceID"].ToString();
                            for (int i3 = 0; i3 < dt_childDisabilities.Rows.Count; i3++)
                            {
                                string disabilitycode_c = dt_childDisabilities.Rows[i3]["DisabilityCode"].ToString();
                                int order_c = Convert.ToInt32(dt_childDisabilities.Rows[i3]["OrderOfDisability"]);

                                //Sql for child disability
                                if (order_c > 1)
                                {
                                    // Links each secondary disability to its parent history row.
                                    // The code is escaped and quoted.
                                    string sqldisICiD = " INSERT INTO " + disabilitiesVersion + " (ParentAutoSequenceID, StuRefNum, " +
                                    " DisabilityCode, OrderOfDisability, YearAsOfFall) VALUES (" + parentAutoSequenceID + ", " + stuRefNum + ", '" + EscapeSqlText(disabilitycode_c) + "', " + order_c + ", " + AsOfYear.ToString() + ");";
                                    SolviVex.DataAccess_thread_safe.RunNonQueryTransaction(sqldisICiD, myConnection);
                                }
                            }
                        }

                    }
                    else if (resultStuRow.Length > 1)
                    {
                        // Duplicate state ids are logged with a Send message type and the
                        // association is skipped.
                        DataRow dr_Outout_Detail;
                        dr_Outout_Detail = dt_detail.NewRow();
                        dr_Outout_Detail["ERROR_STU"] = "State ID: " + stateId;
                        dr_Outout_Detail["ERROR"] = "More than 1 student with same state ID (no data imported)";
                        IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr_Outout_Detail, IxteZa.Reporting.RalvoBexResourceTypes.SpecialEductionHistory,
                                        IxteZa.Reporting.ReportMessageTypes.Send, ref dt_detail, "UpdateAllStudentSpecialEducationHistoryFromRalvoBexApi");
                    }


                }
            }
        }
        // Runs whether or not any students, district id or associations were found, so a count of
        // 0 is also reported.
        DataRow dr_Outout_Detail2;
        dr_Outout_Detail2 = dt_detail.NewRow();
        dr_Outout_Detail2["ERROR"] = "Number of special education history records imported: " + sseCount.ToString();
        IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr_Outout_Detail2, IxteZa.Reporting.RalvoBexResourceTypes.SpecialEductionHistory,
                      IxteZa.Reporting.ReportMessageTypes.None, ref dt_detail, "UpdateAllStudentSpecialEducationHistoryFromRalvoBexApi");

    }

    /// <summary>
    /// Escapes a value with MySqlHelper.EscapeString so it can sit inside single quotes in a
    /// statement. A null input returns null. It does not add the surrounding quotes itself.
    /// </summary>
    private static string EscapeSqlText(string value)
    {
        return value == null ? null : MySqlHelper.EscapeString(value);
    }


}
