/*
 * Builds and posts student school association records for one student at one database building. It
 * reads that student's enrollment history rows for a school year from MySQL and turns each row
 * into a request through the MelbeLix SDK. Each history row is checked in turn for an entry date,
 * a building and a district of residence. A row that passes is resolved to descriptor values,
 * school, student and calendar references and a residency extension, then posted. Every outcome
 * (success, API error or skipped row) is appended to dt_detail as a report row, and each attempted
 * post also adds a row to dt_SSA. One stopwatch times the work between report rows, and descriptor
 * lookups share dt_AllDescriptors and dt_detail with the caller by reference.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Linq;
using System.Net.Http;
using System.Runtime.InteropServices;
using System.Web;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.Models;
using MelbeLix.Sdk.Models.Resources;
using Ical.Net;
using static IxteZa.Reporting;

namespace ZENRETIX
{
    public partial class ralvobex_ne : ralvobex_zenretix
    {

        /// <summary>
        /// yearXXYY is a four-digit year pair, and grade "00" switches the grade and session lookup
        /// to kindergartenGroup. Results come back only through the ref tables: report rows in
        /// dt_detail and entry dates of attempted posts in dt_SSA.
        /// </summary>
        public static void SendOneStudentSchoolAssociationsFromEnrollmentHistory_ReturnDataTable(MySql.Data.MySqlClient.MySqlConnection myConnection, string stuRefNum, string stateId, int dbBldgNum, ref System.Data.DataTable dt_AllDescriptors, string yearXXYY, MelbeLix.Sdk.Client.Configuration clientConfigV7, ref System.Data.DataTable dt_detail, ref System.Data.DataTable dt_SSA, string grade, string kindergartenGroup)
        {
            // The stopwatch is restarted after every report row, so each ZENRETIX_RunDuration
            // value covers only the time since the previous row was written.
            System.Diagnostics.Stopwatch watch1 = new System.Diagnostics.Stopwatch();
            watch1.Start();

            // Year-specific table names all come from the same yearXXYY, while the resident status
            // table name is fixed for every year.
            string ayrTablename_EnrollmentHistory = SqlTableDefinitions_Thread_Safe.GetAYearTablename("EnrollmentHistory_NE", yearXXYY);
            string ayrTablename_Student = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);

            string Students_ResidentStatusCode_TableName = "static_residentstatuscodes_ne";
            string ayrTablename_Buildings = SqlTableDefinitions_Thread_Safe.GetAYearTablename("static_buildings", yearXXYY);

            // For yearXXYY "2122", endYear becomes 2021 and schoolYear 2022. endYear filters the
            // resident status join and gates the FTE value, and schoolYear goes into the calendar
            // reference. A string shorter than four characters throws here.
            short endYear = Convert.ToInt16("20" + yearXXYY.Substring(0, 2));
            short schoolYear = Convert.ToInt16("20" + yearXXYY.Substring(2, 2));

            // An empty state ID skips all queries and records a single report row naming the
            // student reference number.
            if (stateId != "")
            {
                long stuRefNumValue;
                // If stuRefNum is not numeric the parse fails and leaves 0, so the query below
                // filters on StuRefNum=0.
                long.TryParse(stuRefNum, out stuRefNumValue);

                // One row comes back per enrollment history record for this student at dbBldgNum.
                // The two left joins keep a record even when no resident status code falls in the
                // year range or the building has no row; in the second case CalendarCodeSuffix
                // comes back empty.
                System.Data.DataTable dt_students = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("Select " +
                    "s.StuRefNum" +
                    ", s.IsMember" +
                    ", Date_Format(s.DateOfBirth, '%m/%d/%Y') AS BirthDate" +
                    ", s.BuildingNumber" +
                    ", s.LastName" +
                    ", s.FirstName" +
                    ", IFNULL(s.MiddleName, '') AS MiddleName" +
                    ", IFNULL(s.SuffixName, '') AS SuffixName" +
                    ", s.StudentID AS LocalId" +
                    ", e.SequenceID" +
                    ", e.DbBuildingNumber" +
                    ", e.IsCalculatedAttendance" +
                    ", e.StudentDaysEnrolled" +
                    ", e.DistrictOfResidence" +
                    ", e.SchoolOfResidence" +
                    ", e.ExpectedHighSchoolOfGraduation" +
                    ", e.EntryDate" +
                    ", e.ExitDate" +
                    ", e.EntryCode" +
                    ", e.ExitCode" +
                    ", e.ResidencyStatus" +
                    ", e.FTE" +
                    ", b.CalendarCodeSuffix " +
                    " FROM " + ayrTablename_EnrollmentHistory + " e " +
                    " JOIN " + ayrTablename_Student + " s ON s.StuRefNum = e.StuRefNum " +
                    " LEFT JOIN " + Students_ResidentStatusCode_TableName +
                    " res " +
                    " ON res.ResidentStatusCode = s.ResidentStatus " +
                    " AND (res.StartYearAsOfFall IS NULL OR res.StartYearAsOfFall <= " + endYear.ToString() + ") " +
                    " AND (res.EndYearAsOfFall IS NULL OR res.EndYearAsOfFall >= " + endYear.ToString() + ") " +
                    " LEFT JOIN " + ayrTablename_Buildings + " b " +
                    " ON b.BuildingNumber = s.BuildingNumber " +
                    " WHERE s.IsIncludeInStateReporting = 1 " +
                    " AND e.DbBuildingNumber = " + dbBldgNum.ToString() +
                    " AND s.StuRefNum=" + stuRefNumValue.ToString() + " AND s.Grade!=98;" , myConnection);

                // One API client is created per call and reused for every history row.
                MelbeLix.Sdk.Api.Resources.StudentSchoolAssociationsApi studentSchoolAssociationsApi = new MelbeLix.Sdk.Api.Resources.StudentSchoolAssociationsApi(clientConfigV7);

                // The day table is loaded before the loop because the last school date lookup
                // converts a day number through it. With no days, no student row is processed and
                // one report row is written instead.
                var dtDays = GalmeNia.Common_thread_safe.LoadDays(yearXXYY, myConnection);
                if (dtDays.Rows.Count > 0)
                {
                    for (int x = 0; x < dt_students.Rows.Count; x++)
                    {
                        string lastName = dt_students.Rows[x]["LastName"].ToString();
                        string firstName = dt_students.Rows[x]["FirstName"].ToString(); ;
                        string entryDate = dt_students.Rows[x]["EntryDate"].ToString();

                        // Rows failing a check are not posted. Each failed check adds its own
                        // report row and the loop moves on to the next history record.
                        if (entryDate != "")
                        {
                            string currentDbBldg = dt_students.Rows[x]["DbBuildingNumber"].ToString();
                            if (currentDbBldg != "")
                            {
                                int dbBldg = System.Convert.ToInt32(currentDbBldg);

                                string entryCode = dt_students.Rows[x]["EntryCode"].ToString();
                                string residentCode = dt_students.Rows[x]["ResidencyStatus"].ToString();
                                string districtOfResidence = dt_students.Rows[x]["DistrictOfResidence"].ToString();
                                string schoolOfResidence = dt_students.Rows[x]["SchoolOfResidence"].ToString();
                                string calendarCodeSuffix = dt_students.Rows[x]["CalendarCodeSuffix"].ToString();

                                // These conversions expect the columns to hold values. The FTE is
                                // held as a whole number, such as 75, and scaled further down.
                                bool isAttendance = Convert.ToBoolean(dt_students.Rows[x]["IsCalculatedAttendance"]);
                                double enrollmentDays = Convert.ToDouble(dt_students.Rows[x]["StudentDaysEnrolled"]);
                                int fte = Convert.ToInt16(dt_students.Rows[x]["FTE"]);

                                string gradeCode = "";
                                string sessionName = "";
                                // Kindergarten students take their grade code and session name
                                // from their group at this building; for other grades the grade
                                // string serves as both.
                                if (grade == "00")
                                {
                                    //find cgroup grade
                                    gradeCode = GetKindergartenGroupRalvobexGradeLevelCode(myConnection, kindergartenGroup, dbBldg, yearXXYY, out sessionName);
                                }
                                else
                                {
                                    gradeCode = grade;
                                    sessionName = grade;
                                }

                                // Grade and residency codes are left-padded to two digits before
                                // lookup, so "5" is looked up as "05", while entry and exit codes
                                // are passed as stored.
                                string gradeString = GetDescriptorURLandValue("GradeLevelDescriptor", gradeCode.PadLeft(2,'0'), DateTime.Now, ref dt_AllDescriptors, ref dt_detail, "");
                                string entryCodeString = GetDescriptorURLandValue("EntryTypeDescriptor", entryCode, DateTime.Now, ref dt_AllDescriptors, ref dt_detail, "");
                                // The last school day is looked up for the history row's building
                                // and the session name, then turned into a date string through the
                                // day table loaded above.
                                var lastSchoolDateDay = QuaneNia.Calendar.GetLastSchoolDayOfYearDayNumberForBuildingAndGradeName(myConnection, dbBldg , yearXXYY, sessionName);
                                var lastSchoolDate = GetDateStrFromDayNumber(lastSchoolDateDay, dtDays);

                                // Inside this branch entryDate is never empty, so the parse always
                                // replaces the current-time default.
                                DateTime enterdt = DateTime.Now;
                                if (entryDate != "") enterdt = DateTime.Parse(entryDate);

                                // The school ID is resolved from the student's BuildingNumber
                                // column, not from the history row's DbBuildingNumber.
                                int schoolId = GalmeNia.Common_thread_safe.GetSchoolId(dt_students.Rows[x]["BuildingNumber"].ToString(), myConnection, yearXXYY);
                                var schref = new RalvoBexSchoolReference(schoolId);
                                var sref = new RalvoBexStudentReference(stateId);

                                // The calendar code is the two-digit session name followed by the
                                // building's suffix when one is set; session "5" with suffix "A"
                                // gives "05 A".
                                string calendarSuffix = sessionName.PadLeft(2, '0');
                                if (!string.IsNullOrEmpty(calendarCodeSuffix)) calendarSuffix = calendarSuffix + " " + calendarCodeSuffix;
                                var cref = new RalvoBexCalendarReference(calendarSuffix, schoolId, schoolYear);

                                // Only the calendar, school, student, grade and entry type
                                // references and the entry date are set through the constructor;
                                // other members start null and some are filled in below.
                                var body = new RalvoBexStudentSchoolAssociation(
                                    new Guid().ToString(),
                                    enterdt,
                                    cref,
                                    null,
                                    null,
                                    null,
                                    schref,
                                    null,
                                    sref,
                                    null,
                                    null,
                                    null,
                                    null,
                                    gradeString,
                                    null,
                                    entryCodeString,
                                    null,
                                    null,
                                    null,
                                    null,
                                    null,
                                    null,
                                    null,
                                    null,
                                    null,
                                    null,
                                    null,
                                    null,
                                    null,
                                    null
                                    );

                                string exitDate = dt_students.Rows[x]["ExitDate"].ToString();
                                string exitCode = dt_students.Rows[x]["ExitCode"].ToString();
                                body.ResidencyStatusDescriptor = GetDescriptorURLandValue("ResidencyStatusDescriptor", residentCode.PadLeft(2, '0'), DateTime.Now, ref dt_AllDescriptors, ref dt_detail, "");
                                // Exit date and exit type are optional, and an exit code of "0" is
                                // treated the same as no exit code.
                                if (exitDate != "")
                                    body.ExitWithdrawDate = System.DateTime.Parse(exitDate);
                                if (exitCode != "" && exitCode != "0")
                                    body.ExitWithdrawTypeDescriptor = GetDescriptorURLandValue("ExitWithdrawTypeDescriptor", exitCode, DateTime.Now, ref dt_AllDescriptors, ref dt_detail, "");


                                // FTE is sent only when endYear is 2021 or later. It is divided by
                                // 100 and rounded to two places, so a stored 75 becomes 0.75.
                                if (endYear >= 2021)
                                {
                                    body.FullTimeEquivalency = Math.Round(Convert.ToDouble(fte)/100.0, 2, MidpointRounding.AwayFromZero);
                                }

                                // A post is attempted only when the district of residence is set
                                // and not "0"; otherwise the row is reported and skipped.
                                if (districtOfResidence != "" && districtOfResidence != "0")
                                {
                                    var dor = new RalvoBexLocalEducationAgencyReference(Convert.ToInt32(districtOfResidence));
                                    var bor = new RalvoBexSchoolReference(schoolId);

                                    // The district reference uses the district number, and the
                                    // second school reference reuses the enrolled schoolId. A
                                    // non-zero schoolOfResidence then sets the resident school
                                    // reference to its own school.
                                    var neSSAext = new NeStudentSchoolAssociationExtension(null, dor, bor, null);
                                    if (schoolOfResidence != "" && schoolOfResidence != "0")
                                    {
                                        var sor = new RalvoBexSchoolReference(Convert.ToInt32(schoolOfResidence));
                                        neSSAext.ResidentSchoolReference = sor;
                                    }

                                    if (!isAttendance) //only if using the days enrolled not state attendance
                                    {
                                        neSSAext.StudentDaysEnrolled = enrollmentDays;
                                    }
                                    body.Ext = new StudentSchoolAssociationExtensions(neSSAext);



                                    // These defaults let the report row below be written whether
                                    // the post succeeds or throws. Only ApiException is caught, so
                                    // any other exception ends the method.
                                    int respCode = 0;
                                    string errMess = "";
                                    IDictionary<string, string> heads = new Dictionary<string, string>();
                                    try
                                    {
                                        // On success the status code and headers come from the
                                        // response; on ApiException the headers stay as the empty
                                        // dictionary created above.
                                        var apiResponse = studentSchoolAssociationsApi.PostStudentSchoolAssociationWithHttpInfo(body);
                                        respCode = apiResponse.StatusCode;
                                        heads = apiResponse.Headers;
                                    }
                                    catch (MelbeLix.Sdk.Client.ApiException myEx)
                                    {
                                        respCode = myEx.ErrorCode;
                                        errMess = myEx.Message;
                                    }

                                    // Every attempted post writes a report row with the JSON that
                                    // was sent, whether or not it succeeded; errMess stays empty
                                    // on success.
                                    System.Data.DataRow dr = dt_detail.NewRow();
                                    dr["ERROR_STU"] = "Student: " + lastName + ", " + firstName + " Entry Date:" + entryDate.ToString();
                                    dr["ERROR"] = " SendOneSSA " + errMess;
                                    dr["ERROR_CODE"] = respCode.ToString();
                                    dr["JSON_SENT"] = body.ToJson();
                                    string runDuration = "";
                                    string retryCount = "";
                                    string httpStatusCodes = "";
                                    // These header names are read as returned by the API client,
                                    // and the null-conditional call guards against a null headers
                                    // collection.
                                    heads?.TryGetValue("ElapsedMilliseconds", out runDuration);
                                    heads?.TryGetValue("RetriesInvoked", out retryCount);
                                    heads?.TryGetValue("HttpStatusCodes", out httpStatusCodes);
                                    dr["API_RunDuration"] = runDuration;
                                    dr["ZENRETIX_RunDuration"] = watch1.ElapsedMilliseconds.ToString();
                                    watch1.Restart();
                                    dr["RetriesInvoked"] = retryCount;
                                    dr["HttpStatusCodes"] = httpStatusCodes;
                                    AddCountableRowToRalvoBexReportWithDefaults(dr, RalvoBexResourceTypes.StudentSchoolAssociations, "POST", ref dt_detail);
                                    // An entry date row is added to dt_SSA after each attempted
                                    // post, regardless of the response code, with only EntryDate
                                    // filled.
                                    DataRow dr1 = dt_SSA.NewRow();

                                    DateTime enr = Convert.ToDateTime(entryDate);
                                    // The entry date is rewritten with zero-padded month and day,
                                    // so 8/5/2021 becomes 08/05/2021.
                                    string enrollString = enr.Month.ToString().PadLeft(2, '0') + "/" + enr.Day.ToString().PadLeft(2, '0') + "/" + enr.Year.ToString();
                                    dr1["EntryDate"] = enrollString; // tryint og get it the same as entry date from source history table.
                                    dt_SSA.Rows.Add(dr1);
                                }
                                else
                                {
                                    DataRow dr = dt_detail.NewRow();
                                    dr["ERROR_STU"] = "Student: " + lastName + ", " + firstName + " Entry Date:" + entryDate.ToString();
                                    dr["ERROR"] = "RalvoBex Process - Send One Student School Association: District of Residence is not defined in enrollment history.";
                                    dr["ZENRETIX_RunDuration"] = watch1.ElapsedMilliseconds.ToString();
                                    watch1.Restart();
                                    AddCountableRowToRalvoBexReportWithDefaults(dr, RalvoBexResourceTypes.StudentSchoolAssociations, "Post", ref dt_detail);
                                }
                            }
                            else
                            {
                                DataRow dr = dt_detail.NewRow();
                                dr["ERROR_STU"] = "Student: " + lastName + ", " + firstName + " Entry Date:" + entryDate.ToString();
                                dr["ERROR"] = "RalvoBex Process - Send One Student School Association: Building Number is not defined for this enrollment history record.";
                                dr["ZENRETIX_RunDuration"] = watch1.ElapsedMilliseconds.ToString();
                                watch1.Restart();
                                AddCountableRowToRalvoBexReportWithDefaults(dr, RalvoBexResourceTypes.StudentSchoolAssociations, "Post", ref dt_detail);
                            }
                        }
                        else
                        {
                            DataRow dr = dt_detail.NewRow();
                            dr["ERROR_STU"] = "Student: " + lastName + ", " + firstName + " Entry Date:" + entryDate.ToString();
                            dr["ERROR"] = "RalvoBex Process - Send One Student School Association: Entry Date for an enrollment history record is not specified.";
                            dr["ZENRETIX_RunDuration"] = watch1.ElapsedMilliseconds.ToString();
                            watch1.Restart();
                            AddCountableRowToRalvoBexReportWithDefaults(dr, RalvoBexResourceTypes.StudentSchoolAssociations, "Post", ref dt_detail);
                        }
                    }
                }
                else
                {
                    DataRow dr = dt_detail.NewRow();
                    dr["ERROR_STU"] = "RalvoBex Process - Send One Student School Association: Day 1 is not defined";
                    dr["ZENRETIX_RunDuration"] = watch1.ElapsedMilliseconds.ToString();
                    watch1.Restart();
                    AddCountableRowToRalvoBexReportWithDefaults(dr, RalvoBexResourceTypes.StudentSchoolAssociations, "POST", ref dt_detail);
                }

            }
            else
            {
                DataRow dr = dt_detail.NewRow();
                dr["ERROR_STU"] = "Student: " + stuRefNum;
                dr["ERROR"] = "RalvoBex Process - Send One Student School Association: Student does not have a state ID.";
                dr["ZENRETIX_RunDuration"] = watch1.ElapsedMilliseconds.ToString();
                watch1.Restart();
                AddCountableRowToRalvoBexReportWithDefaults(dr, RalvoBexResourceTypes.StudentSchoolAssociations, "Post", ref dt_detail);
            }

            // The closing debug row is written on every path and records the time since the last
            // report row.
            addDebugLineToDetail("Student: " + stuRefNum.ToString(), "SendOneStudentSchoolAssociationsFromEnrollmentHistory_ReturnDataTable Completed", RalvoBexResourceTypes.Students, "None", ref dt_detail, watch1.ElapsedMilliseconds);
            watch1.Stop();
        }

    }
}
