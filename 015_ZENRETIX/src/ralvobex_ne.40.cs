/*
 * For one student, this code reads that student's enrollment-history rows for one building and
 * school year and turns each row into a StudentSchoolAssociation resource. It posts each one
 * through the v7 SDK API. Every post, and every row skipped because data is missing, adds a report
 * row to dt_detail through the reporting helper. Each row that reaches the post also adds its
 * entry date to dt_SSA. Descriptor URIs are resolved by GetDescriptorURLandValue, which shares
 * dt_AllDescriptors and dt_detail by ref. A single stopwatch is read and restarted each time a
 * report row is written, so each reported duration covers only the step since the previous row.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Web.UI;
using System.Linq;
using System.Web.UI.WebControls;
using System.Globalization;
using Google.Apis.Classroom.v1.Data;
using Google.Apis.Classroom.v1;
using Google.Apis.Json;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.Models.Resources;

using static IxteZa.Reporting;
using static SolviVex.sqltable_definitions_thread_safe;
using static GalmeNia.Common_thread_safe;


/// <remarks>
/// ORDER OF CALL NEW RalvoBex API Resources when PROCESSING <seealso cref="MelbeLix.Sdk.Api.Resources" />
/// 
/// <para> Defined as of RALVOBEX DATA MODEL VERSION:   7.1 </para>
/// <para> Defined as of RALVOBEX API VERSION:         7.1 </para>
/// 
/// Current version defined exclusively here:
/// using MelbeLix.Sdk.Api.Resources;  
///     OR
/// using MelbeLix.Sdk.v7.Api.Resources;
/// 
/// ZENRETIX InfoEra Version Available Namespace(s):
/// using MelbeLix.Sdk.Models.Resources;                     
///     AND
/// using MelbeLix.Sdk.v7.Models.Resources;                      
/// </remarks>
/// 

public partial class ralvobex_ne:ralvobex_zenretix {


    /// <summary>
    /// Needs an open MySQL connection and a four-digit yearXXYY such as "2223". A grade of "00"
    /// switches grade and calendar codes to the kindergarten-group lookup; any other grade is used
    /// as given. Only ApiException from the post is caught, so conversion or parse failures on a
    /// row end the whole call.
    /// </summary>
    public static void SendOneStudentSchoolAssociationsFromEnrollmentHistory_ReturnDataTable_v7(MySql.Data.MySqlClient.MySqlConnection myConnection, 
                                                                                 string stuRefNum, string stateId, int dbBldgNum,
                                                                                 ref System.Data.DataTable dt_AllDescriptors, string yearXXYY, MelbeLix.Sdk.Client.Configuration clientConfigV7,
                                                                                 ref System.Data.DataTable dt_detail, ref System.Data.DataTable dt_SSA, string grade, string kindergartenGroup
                                                                                 ) {
        // ZENRETIX_RunDuration in each report row is the time since the last Restart, not since
        // this Start.
        Stopwatch stopWatch = new Stopwatch();
        stopWatch.Start();

        // Year-specific table names come from GetAYearTablename; the residency-code table below is
        // one shared table for all years and is filtered by year inside the query instead.
        string tableName5 = SqlTableDefinitions_Thread_Safe.GetAYearTablename("EnrollmentHistory_NE", yearXXYY);
        string tableName = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
        string tableName3 = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Attendance_View", yearXXYY);

        string tableName9 = "static_residentstatuscodes_ne";
        string tableName11 = SqlTableDefinitions_Thread_Safe.GetAYearTablename("static_buildings", yearXXYY);
        // For "2223", yearMain is 2022 (fall year, used for residency-code validity and the FTE
        // cutoff) and yearEd is 2023 (used as the school year in references). A string shorter
        // than four characters makes Substring throw.
        short yearMain = (Convert.ToInt16("20" + yearXXYY.Substring(0, 2)));       //2022
        short yearEd = (Convert.ToInt16("20" + yearXXYY.Substring(2, 2)));

        // Only an empty string takes the error branch; a null stateId still enters the main path.
        if (stateId != "") {

            // Rows are limited to students flagged for state reporting, to enrollments in
            // dbBldgNum, and to grades other than 98. The numbers are concatenated directly and
            // stuRefNum is escaped. The building join supplies CalendarCodeSuffix; with no
            // matching building it comes back DBNull and reads as "".
            DataTable dtStudent = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable
                    (@"Select s.StuRefNum , s.IsMember , Date_Format(s.DateOfBirth, '%m/%d/%Y') AS BirthDate , s.BuildingNumber , s.LastName , s.FirstName , IFNULL(s.MiddleName, '') AS MiddleName , IFNULL(s.SuffixName, '') AS SuffixName , s.StudentID AS LocalId , e.SequenceID , e.DbBuildingNumber , e.IsCalculatedAttendance , e.StudentDaysEnrolled , e.DistrictOfResidence, e.SchoolOfResidence, e.ExpectedHighSchoolOfGraduation , e.EntryDate , e.ExitDate , e.EntryCode , e.ExitCode , e.ResidencyStatus , e.FTE , b.CalendarCodeSuffix " +

                      " FROM " + tableName5 + " e " +
                      " JOIN " + tableName + " s " +
                      " ON s.StuRefNum = e.StuRefNum " +
                      " LEFT JOIN " + tableName9 + " res " +
                      " ON res.ResidentStatusCode = s.ResidentStatus " +
                      " AND (res.StartYearAsOfFall IS NULL OR res.StartYearAsOfFall <= " + yearMain + ") " +
                      " AND (res.EndYearAsOfFall IS NULL OR res.EndYearAsOfFall >= " + yearMain + ") " +
                      " LEFT JOIN " + tableName11 + " b " +
                      " ON b.BuildingNumber = s.BuildingNumber " +
                      " WHERE s.IsIncludeInStateReporting = 1 " +
                      " AND e.DbBuildingNumber = " + dbBldgNum + " AND s.StuRefNum='" + MySql.Data.MySqlClient.MySqlHelper.EscapeString(stuRefNum ?? "") + "' AND s.Grade!=98;", myConnection);


            MelbeLix.Sdk.Api.Resources.StudentsApi studentsAPI = new MelbeLix.Sdk.Api.Resources.StudentsApi(clientConfigV7);
            // All posts in this call go through this one API client built from clientConfigV7.
            MelbeLix.Sdk.v7.Api.Resources.StudentSchoolAssociationsApi ssaAPI = new MelbeLix.Sdk.v7.Api.Resources.StudentSchoolAssociationsApi(clientConfigV7);

            var today = string.Concat(
                                 new string[] { System.DateTime.Now.Date.Month.ToString(),
                            "/", System.DateTime.Now.Date.Day.ToString(), "/",
                            System.DateTime.Now.Date.Year.ToString()});

            // The year's day table turns day numbers into dates. If it is empty, no association is
            // posted and a single "Day 1 is not defined" row is reported.
            System.Data.DataTable dtYearDays = GalmeNia.Common_thread_safe.LoadDays(yearXXYY, myConnection);

            if (dtYearDays.Rows.Count > 0) {
                // Each enrollment row is handled independently. Rows are checked in order for an
                // entry date, then a building, then a district of residence. The first missing
                // value writes an error row and moves to the next record.
                for (int r = 0; r < dtStudent.Rows.Count; r++) {

                    string lastName = dtStudent.Rows[r]["LastName"].ToString();
                    string firstName = dtStudent.Rows[r]["FirstName"].ToString();
                    string studentRefNum = dtStudent.Rows[r]["StuRefNum"].ToString();
                    string entryDate = dtStudent.Rows[r]["EntryDate"].ToString();

                    List<string> dsList = new System.Collections.Generic.List<string>();


                    Int16 sequenceId = Convert.ToInt16(dtStudent.Rows[r]["SequenceID"]);

                    if (entryDate != "") {

                        string buildingId = dtStudent.Rows[r]["DbBuildingNumber"].ToString();

                        if (buildingId != "") {

                            // The enrollment's building number, as an int, drives the kindergarten
                            // grade lookup and the last-school-day calendar lookup.
                            int BIsRoom = Convert.ToInt32(buildingId);

                            string evtCategoryCode = dtStudent.Rows[r]["EntryCode"].ToString();
                            string residentStatusCode = dtStudent.Rows[r]["ResidencyStatus"].ToString();
                            string districtOfResidence = dtStudent.Rows[r]["DistrictOfResidence"].ToString();
                            string schoolOfResidence = dtStudent.Rows[r]["SchoolOfResidence"].ToString();
                            string expectedHighSchoolOfGraduation = dtStudent.Rows[r]["ExpectedHighSchoolOfGraduation"].ToString();
                            string CalendarCodeSuffix = dtStudent.Rows[r]["CalendarCodeSuffix"].ToString();
                            // These three conversions throw on DBNull, which aborts the remaining
                            // rows because nothing here catches it.
                            bool isCalculatedAttendance = Convert.ToBoolean(dtStudent.Rows[r]["IsCalculatedAttendance"]);
                            double StudentDaysEnrolled = Convert.ToDouble(dtStudent.Rows[r]["StudentDaysEnrolled"]);
                            Int16 FTE = Convert.ToInt16(dtStudent.Rows[r]["FTE"]);

                            string gradeA = "";
                            string gradeV4 = "";

                            // For kindergarten, the helper returns the grade-level code for the
                            // descriptor and, through gradeV4, the code used for calendar lookups.
                            // The two can differ.
                            if (grade == "00") {

                                gradeA = GetKindergartenGroupRalvobexGradeLevelCode(myConnection, kindergartenGroup, BIsRoom, yearXXYY, out gradeV4);

                            }
                            else {
                                gradeA = grade;
                                gradeV4 = grade;
                            }

                            // Grade codes are padded to two characters before the descriptor
                            // lookup, so "5" is looked up as "05".
                            string gradeLevelDescriptor = GetDescriptorURLandValue("GradeLevelDescriptor", gradeA.PadLeft(2, '0'), DateTime.Now,
                                                                                                     ref dt_AllDescriptors, ref dt_detail);

                            string entryTypeDescriptor = GetDescriptorURLandValue("EntryTypeDescriptor", evtCategoryCode, DateTime.Now,
                                                                                                     ref dt_AllDescriptors, ref dt_detail);

                            // Last School Day
                            var lastDayNbr = QuaneNia.Calendar.GetLastSchoolDayOfYearDayNumberForBuildingAndGradeName(myConnection, BIsRoom, yearXXYY, gradeV4);
                            string studentLastDay = GetDateStrFromDayNumber(lastDayNbr, dtYearDays);


                            // the current date ENTRY Date as default;
                            DateTime EntryDateTime = DateTime.Now;
                            if (entryDate != "") {
                                // Parsing uses the current culture and throws on text it can't
                                // read.
                                EntryDateTime = System.DateTime.Parse(entryDate);
                            }

                            // The school year reference uses the ending year, for example 2023 for
                            // "2223".
                            var yearReference = new RalvoBexSchoolYearTypeReference((int)yearEd, null);
                            // The school id comes from the student's own BuildingNumber, not from
                            // the enrollment's DbBuildingNumber.
                            var schoolIdToUse = (long)GalmeNia.Common_thread_safe.GetSchoolId(dtStudent.Rows[r]["BuildingNumber"].ToString(), myConnection, yearXXYY);
                            var schoolRef = new RalvoBexSchoolReference(schoolIdToUse, null);
                            var studentRef = new RalvoBexStudentReference(stateId, null);
                            // The calendar code is the padded grade plus an optional suffix after
                            // a space. For example, gradeV4 "5" with suffix "A" gives "05 A", and
                            // with no suffix gives "05".
                            var calendarCode = gradeV4.PadLeft(2, '0');
                            if (!string.IsNullOrEmpty(CalendarCodeSuffix)) { calendarCode = calendarCode + " " + CalendarCodeSuffix; }
                            var calendarReference = new RalvoBexCalendarReference(calendarCode, schoolIdToUse, (int)yearEd, null);
                            // The association starts with an empty GUID as its id and carries
                            // entry date, calendar, school, student, grade-level and entry-type
                            // descriptors. Residency, exit, FTE and the extension are set on the
                            // object afterward.
                            var ssa = new MelbeLix.Sdk.v7.Models.Resources.RalvoBexStudentSchoolAssociation(System.Guid.Empty.ToString(), EntryDateTime, calendarReference,
                                                                       null, null, null,
                                                                       schoolRef, null, studentRef, null, null,
                                                                       null, null,
                                                                       gradeLevelDescriptor, null, entryTypeDescriptor,
                                                                       null, null, null,
                                                                       null, null, null,
                                                                       null, null, null,
                                                                       null, null, null,
                                                                       null, null);

                            string evtStatusEndDate = dtStudent.Rows[r]["ExitDate"].ToString();
                            string attendBasisCode = dtStudent.Rows[r]["ExitCode"].ToString();
                            // Residency codes are padded to two characters, like grade codes.
                            ssa.ResidencyStatusDescriptor = GetDescriptorURLandValue("ResidencyStatusDescriptor", residentStatusCode.PadLeft(2, '0'), DateTime.Now,
                                                                                   ref dt_AllDescriptors, ref dt_detail);

                            // Without an exit date the association stays open-ended.
                            if (evtStatusEndDate != "") {
                                ssa.ExitWithdrawDate = DateTime.Parse(evtStatusEndDate);
                            }

                            // Both "" and "0" mean no exit code, so no withdraw type is sent.
                            if (attendBasisCode != "" && attendBasisCode != "0") {
                                ssa.ExitWithdrawTypeDescriptor = GetDescriptorURLandValue("ExitWithdrawTypeDescriptor", attendBasisCode, DateTime.Now,
                                                                                        ref dt_AllDescriptors, ref dt_detail);
                            }

                            // Starting in 2021, we started reporting Full Time Equivalency (FTE) at the state level
                            if (yearMain >= 2021) {
                                // FTE is stored as a whole-number percent and sent as a fraction
                                // rounded to two places. For example, 75 becomes 0.75 and 100
                                // becomes 1.0. Years before 2021 leave it unset.
                                ssa.FullTimeEquivalency = Math.Round(Convert.ToDouble(FTE) / 100.0, 2, MidpointRounding.AwayFromZero);
                            }

                            // A district of residence is required. Without one ("" or "0") the
                            // association is not posted and an error row is reported instead. The
                            // state extension, and so the post, exist only inside this branch.
                            if (districtOfResidence != "" && districtOfResidence != "0") {
                                // Convert.ToInt32 throws on non-numeric district text.
                                var ldeRef = new RalvoBexLocalEducationAgencyReference((long)Convert.ToInt32(districtOfResidence), null);
                                var ssaSchRef = new RalvoBexSchoolReference(schoolIdToUse, null);
                                var neExt = new MelbeLix.Sdk.v7.Models.Resources.NeStudentSchoolAssociationExtension(null, ldeRef, null, ssaSchRef, null);

                                // Resident school and expected graduation school are optional; ""
                                // or "0" leaves each reference unset.
                                if (schoolOfResidence != "" && schoolOfResidence != "0") {
                                    var resSchRef = new RalvoBexSchoolReference((long)Convert.ToInt32(schoolOfResidence), null);
                                    neExt.ResidentSchoolReference = resSchRef;
                                }

                                if (expectedHighSchoolOfGraduation != "" && expectedHighSchoolOfGraduation != "0") {
                                    var hsSchRef = new RalvoBexSchoolReference((long)Convert.ToInt32(expectedHighSchoolOfGraduation), null);
                                    neExt.ExpectedHighSchoolOfGraduationSchoolReference = hsSchRef;
                                }

                                // Days enrolled are sent only when attendance is not calculated.
                                if (!isCalculatedAttendance) {
                                    neExt.StudentDaysEnrolled = StudentDaysEnrolled;
                                }

                                var ssaExt = new MelbeLix.Sdk.v7.Models.Resources.StudentSchoolAssociationExtensions(null);
                                ssaExt.Ne = neExt;
                                ssa.Ext = ssaExt;

                                // If the post throws ApiException, httpStatus takes its error
                                // code; miscData stays an empty dictionary.
                                ApiResponse<object> resp;
                                int httpStatus = 0;
                                string respException = "";
                                Dictionary<string, string> miscData = new Dictionary<string, string>();

                                // Any exception other than ApiException propagates out of the
                                // method.
                                try {
                                    resp = ssaAPI.PostStudentSchoolAssociationWithHttpInfo(ssa);
                                    httpStatus = resp.StatusCode;
                                    miscData = (Dictionary<string, string>)resp.Headers;
                                }
                                catch (MelbeLix.Sdk.Client.ApiException ex) {
                                    httpStatus = ex.ErrorCode;
                                    respException = ex.Message;
                                }

                                // A report row is written for every post, success or failure. On
                                // success ERROR holds only the " SendOneSSA " prefix, and
                                // ERROR_CODE holds the HTTP status.
                                DataRow dr1_rep = dt_detail.NewRow();

                                dr1_rep["ERROR_STU"] = "Student: " + lastName + ", " + firstName + " Entry Date:" + entryDate.ToString();
                                dr1_rep["ERROR"] = " SendOneSSA " + respException;
                                dr1_rep["ERROR_CODE"] = httpStatus.ToString();
                                // The serialized resource is kept so a failed post can be
                                // inspected.
                                dr1_rep["JSON_SENT"] = ssa.ToJson();

                                string eTimeMilliseconds = "";
                                string retriesInvoked = "";
                                string httpStatusCodes = "";
                                // These three values are read from the response headers. A key
                                // that isn't present sets the out value to null rather than
                                // leaving the empty string.
                                miscData?.TryGetValue("ElapsedMilliseconds", out eTimeMilliseconds);
                                miscData?.TryGetValue("RetriesInvoked", out retriesInvoked);
                                miscData?.TryGetValue("HttpStatusCodes", out httpStatusCodes);
                                dr1_rep["API_RunDuration"] = eTimeMilliseconds;
                                dr1_rep["ZENRETIX_RunDuration"] = stopWatch.ElapsedMilliseconds.ToString();
                                stopWatch.Restart();
                                dr1_rep["RetriesInvoked"] = retriesInvoked;
                                dr1_rep["HttpStatusCodes"] = httpStatusCodes;

                                // The helper adds the row to dt_detail, tagged as a
                                // StudentSchoolAssociation POST.
                                IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr1_rep, IxteZa.Reporting.RalvoBexResourceTypes.StudentSchoolAssociation, "POST", ref dt_detail);

                                // dt_SSA gets one row per attempted post, whether or not it
                                // succeeded, with only EntryDate filled.
                                DataRow dr1 = dt_SSA.NewRow();
                                DateTime entryDateTime = Convert.ToDateTime(entryDate);

                                // Month and day are zero-padded, so an entry on 3/7/2022 is stored
                                // as "03/07/2022".
                                string entryDateString = entryDateTime.Month.ToString().PadLeft(2,'0') + "/" + entryDateTime.Day.ToString().PadLeft(2, '0') + "/" + entryDateTime.Year.ToString();
                                dr1["EntryDate"] = entryDateString;

                                dt_SSA.Rows.Add(dr1);
                            }
                            else {
                                // The district-of-residence error row, reported as a Post for this
                                // student.
                                DataRow dr = dt_detail.NewRow();
                                dr["ERROR_STU"] = "Student: " + lastName + ", " + firstName + " Entry Date:" + entryDate.ToString();
                                dr["ERROR"] = "RalvoBex Process - Send One Student School Association: District of Residence is not defined in enrollment history.";
                                dr["ZENRETIX_RunDuration"] = stopWatch.ElapsedMilliseconds.ToString();
                                stopWatch.Restart();
                                IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr, IxteZa.Reporting.RalvoBexResourceTypes.StudentSchoolAssociation, "Post", ref dt_detail);
                                continue;
                            }
                        }
                        else {
                            // The building error row is reached only when DbBuildingNumber came
                            // back empty.
                            DataRow dr = dt_detail.NewRow();
                            dr["ERROR_STU"] = "Student: " + lastName + ", " + firstName + " Entry Date:" + entryDate.ToString();
                            dr["ERROR"] = "RalvoBex Process - Send One Student School Association: Building Number is not defined for this enrollment history record.";
                            dr["ZENRETIX_RunDuration"] = stopWatch.ElapsedMilliseconds.ToString();
                            stopWatch.Restart();
                            IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr, IxteZa.Reporting.RalvoBexResourceTypes.StudentSchoolAssociation, "Post", ref dt_detail);
                            continue;
                        }
                    } else {
                        // The entry-date error row is reported for the record with no entry date.
                        DataRow dr = dt_detail.NewRow();
                        dr["ERROR_STU"] = "Student: " + lastName + ", " + firstName + " Entry Date:" + entryDate.ToString();
                        dr["ERROR"] = "RalvoBex Process - Send One Student School Association: " + "Entry Date for an enrollment history record is not specified.";
                        dr["ZENRETIX_RunDuration"] = stopWatch.ElapsedMilliseconds.ToString();
                        stopWatch.Restart();
                        IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr, IxteZa.Reporting.RalvoBexResourceTypes.StudentSchoolAssociation, "Post", ref dt_detail);
                        continue;
                    }

               }
             }
             else {
                // This row has no student name and puts the message in ERROR_STU, since it covers
                // the whole call rather than one record.
                DataRow dr = dt_detail.NewRow();
                dr["ERROR_STU"] = "RalvoBex Process - Send One Student School Association: " + "Day 1 is not defined";
                dr["ZENRETIX_RunDuration"] = stopWatch.ElapsedMilliseconds.ToString();
                stopWatch.Restart();
                AddCountableRowToRalvoBexReportWithDefaults(dr, RalvoBexResourceTypes.StudentSchoolAssociation, "POST", ref dt_detail);
            }
        }
        else {
            // The error row names the student by reference number, because no state ID is
            // available.
            DataRow dr = dt_detail.NewRow();
            dr["ERROR_STU"] = "Student: " + stuRefNum;
            dr["ERROR"] = "RalvoBex Process - Send One Student School Association: " + "Student does not have a state ID.";
            dr["ZENRETIX_RunDuration"] = stopWatch.ElapsedMilliseconds.ToString();
            stopWatch.Restart();
            AddCountableRowToRalvoBexReportWithDefaults(dr, RalvoBexResourceTypes.StudentSchoolAssociation, "Post", ref dt_detail);
        }

        // Every path ends here. A completion line is logged with the time since the last restart,
        // tagged with the AccessControlList resource type.
        addDebugLineToDetail("Student: " + stuRefNum.ToString(), "SendOneStudentSchoolAssociationsFromEnrollmentHistory_ReturnDataTable Completed", RalvoBexResourceTypes.AccessControlList, "None", ref dt_detail, stopWatch.ElapsedMilliseconds);
        stopWatch.Stop();

     }

 }
