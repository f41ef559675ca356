/*
 * Builds and posts student-school association records for one student, one per enrollment-history
 * row in the given building, using the year's enrollment, attendance, calendar and residency
 * tables. Each row gets a grade-level descriptor, attendance totals (calculated or stored),
 * count-date receiving services (calculated or stored overrides), optional residency periods and
 * an exit or transfer reference, and is then posted through StudentSchoolAssociationsApi. Every
 * outcome, success, API error or skipped row, becomes a report row in the shared dt_detail table,
 * and each post attempt also adds an entry-date row to dt_SSA. Calculated attendance and
 * count-date values are queued as UPDATE statements and written back to the enrollment-history
 * table only after every row has been handled.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Diagnostics;
using System.Data;
using pathUtils = System.IO.Path;
using fileUtils = System.IO.File;
using util = GalmeNia.globalVariables;
using os = Microsoft.Win32;
using System.Globalization;
using Ical.Net;
using Ical.Net.DataTypes;
using Ical.Net.CalendarComponents;
using SolviVex;


using MySql.Data;
using MySql.Data.MySqlClient;

/// <summary>
/// Summary description for ralvobex_wi
/// </summary>
public partial class ralvobex_wi : ralvobex_zenretix
{




    /// <summary>
    /// Sends one student's associations for the building dbBldgNum and the school year yearXXYY,
    /// where yearXXYY is two two-digit years such as "2425". The grade and kindergartenGroup
    /// arguments come from the caller, not from each enrollment row, so every row of the student
    /// uses the same grade. dt_AllDescriptors and dt_detail are passed by ref and shared with the
    /// descriptor lookups and reporting helpers, and dt_SSA receives one row per post attempt. The
    /// method returns nothing; all results are rows added to these tables and UPDATEs run against
    /// the database.
    /// </summary>
    public static void SendOneStudentSchoolAssociationsFromEnrollmentHistory_ReturnDataTable_v7(MySqlConnection myConnection, string stuRefNum, string stateId, int dbBldgNum,
                                                                                    ref DataTable dt_AllDescriptors, string yearXXYY, DormeRel.Sdk.Client.Configuration clientConfigV7, ref DataTable dt_detail,ref DataTable dt_SSA,
                                                                                    string grade, string kindergartenGroup)

    {

        //v6.52.04
        var clientPluginRuntime = new Stopwatch();
        // The stopwatch runs for the whole call, and its elapsed value is copied into each report
        // row's ZENRETIX_RunDuration and into the final debug line, so those numbers are
        // cumulative from the start of the call, not per row.
        clientPluginRuntime.Start();



        // Year-specific table names come from GetAYearTablename with yearXXYY, so the same code
        // reads a different set of tables for each school year.
        string tbl_enrollmenthistory = SqlTableDefinitions_Thread_Safe.GetAYearTablename("EnrollmentHistory_WI", yearXXYY);
        string tbl_students = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
        // Fixed table, not year-specific; it is joined only to require a non-blank StateId for the
        // student.
        string tbl_StuRefCntRelMain = "StuContactRefOther";
        string tbl_Attendance = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Attendance_View", yearXXYY);
        // The SysInfo table name also carries the building number, so the five count dates read
        // from it are specific to both the year and dbBldgNum.
        string tbl_SysInfo = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("SysInfo_SchoolData", yearXXYY, dbBldgNum);
        // These static lookup tables have fixed names and are shared by all years.
        string tbl_attendancedropcodes = "Static_AttendanceDropCodes_WI";
        string tbl_KindergartenGroups = "static_kindergartengroups";
        string tbl_completedTermCodes = "static_completedtermcodes_wi";
        string tbl_programScheduleCodes = "static_programschedulecodes_WI";
        // The descriptor mapping table is used only by the residency query, to turn a stored
        // residency status id into a descriptor code value.
        string DescriptorMappingTable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("code_descriptor_mappings", yearXXYY);
        // The schools table supplies the LEA_ID to SchoolID lookup used when an ETC exit names an
        // organization but no school.
        string tbl_static_RalvoBex_schools = SqlTableDefinitions_Thread_Safe.GetAYearTablename("static_RalvoBex_schools", yearXXYY);

        // betaTesting gates every path that computes or sends the M-1FM membership count date; all
        // other count dates ignore it.
        var betaTesting = BririVio.BetaTesting_thread_safe.isParticipatingInBetaTest("0", myConnection);


        // Holds one UPDATE statement per enrollment row that produced write-back values; the
        // statements run only after the loop, and only in the branch where stateId is non-empty.
        List<string> strSql = new List<string>();
        // The profile string decides which optional parts are sent: "Public" enables FTE, the
        // membership count dates, October count emission and residency periods, and "Choice"
        // enables the school-choice flag.
        string profile = GetProfile(myConnection,yearXXYY);




        // A student with an empty stateId gets one warning row and nothing else: no enrollment
        // query, no post and no write-back.
        if (stateId != "")
        {

            //WI: dates used for edge case eligibility of overriden Reporting Period.

            DataTable dtCustomDatesForWi = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT ThirdFridayDate, OctoberOneChildCountDate, MembershipThirdFridayDate, MembershipSecondFridayJanDate, MembershipFirstFridayMayDate FROM " +
                tbl_SysInfo + ";", myConnection);



            string sql;
            DataTable dt0;

            // Returns one row per enrollment-history record of this student in dbBldgNum, limited
            // to students marked for state reporting, not in grade 98 and with a non-blank
            // StateId. The drop-code table is LEFT JOINed, so exit_ralvobex_codeValue is null when
            // the exit code has no match, and IsPrimaryEnrollment is 1 only when EnrollmentType is
            // 'P'.
            sql = "Select s.StuRefNum " +
                ", s.IsMember " +
                ", Date_Format(s.DateOfBirth, '%m/%d/%Y') AS BirthDate " +
                ", s.BuildingNumber " +
                ", s.LastName " +
                ", s.FirstName " +
                ", IFNULL(s.MiddleName, '') AS MiddleName " +
                ", IFNULL(s.SuffixName, '') AS SuffixName " +
                ", s.StudentID AS LocalId" +
                ", s.Credential" +
                ", e.SequenceID" +
                ", e.DbBuildingNumber" +
                ", e.EnrollmentType" +
                ", (CASE WHEN e.EnrollmentType = 'P' THEN 1 ELSE 0 END ) AS IsPrimaryEnrollment" +
                ", e.IsRepeatGrade" +
                ", e.IsCompletedSchoolTerm" +
                ", e.IsPrivateSchoolChoiceParticipant" +
                ", e.IsCalculatedAttendance" +
                ", e.ActualDaysAttendance" +
                ", e.PossibleDaysAttendance" +
                ", d.DropCodeAlpha AS exit_ralvobex_codeValue" +
                ", e.EntryDate" +
                ", e.ExitDate" +
                ", e.ExpectedTransferEducationOrganization" +
                ", e.ExpectedTransferSchool" +
                ", e.IsCalculatedTFS" +
                ", e.OverrideTFS" +
                ", e.IsCalculatedOCT1" +
                ", e.OverrideOCT1" +
                ", e.IsCalculatedMembershipTFS" +
                ", e.OverrideMembershipTFS" +
                ", e.IsCalculatedMembershipSFJ" +
                ", e.OverrideMembershipSFJ" +
                ", e.IsCalculatedMembershipFFM" +
                ", e.OverrideMembershipFFM" +
                ", e.ResidencyStatus" +
                ", e.FTE" +
                ", e.partTimeInstructionalMinutes" +
                ", e.IncludeInSR " +
                ", e.NextYearGrade " +
                " FROM " + tbl_enrollmenthistory + " e " +
                " JOIN " + tbl_students + " s ON s.StuRefNum = e.StuRefNum " +
                " JOIN " + tbl_StuRefCntRelMain + " scro ON s.StuRefNum = scro.StuRefNum " +
                " LEFT JOIN " + tbl_attendancedropcodes + " d ON d.DropCode = e.ExitCode " +
                " WHERE s.IsIncludeInStateReporting = 1 " +
                " AND e.DbBuildingNumber = " + dbBldgNum +
                " AND s.StuRefNum=@stuRefNum" +
                " AND s.Grade!=98 " + //v6.40.06 
                " AND scro.StateId <> '' " + //v6.40.02 
                " ;";

            // Only this enrollment query binds the student number as a parameter; later queries in
            // the method build the number into the SQL text from sturefnum.
            MySqlCommand cmdEnrollment = new MySqlCommand(sql);
            cmdEnrollment.Parameters.AddWithValue("@stuRefNum", stuRefNum);
            dt0 = DataAccess_thread_safe.RunQueryCommandwithDataTable(cmdEnrollment, myConnection);


            DataTable dt2;
            // The whole schools table is loaded once per call and filtered in memory, so its rows
            // are shared by every enrollment row of this student.
            sql = "SELECT NameOfInstitution, SchoolID, LEA_ID FROM " + tbl_static_RalvoBex_schools;
            dt2 = DataAccess_thread_safe.RunSqlQuerywithDataTable(sql, myConnection);



            // Example: yearXXYY "2425" gives ppYear 2024 and Year 2025. ppYear controls the
            // feature gates below: next-grade padding before 2026, FTE and membership count dates
            // from 2022, and residency periods from 2023.
            short ppYear = Convert.ToInt16("20" + yearXXYY.Substring(0, 2));
            short Year = Convert.ToInt16("20" + yearXXYY.Substring(2, 2));


            var SchoolsApi1 = new DormeRel.Sdk.Api.Resources.StudentsApi(clientConfigV7);
            // SsaApi is the only client that sends data in this method; one POST is made for each
            // enrollment row that gets past the checks.
            var SsaApi = new DormeRel.Sdk.Api.Resources.StudentSchoolAssociationsApi(clientConfigV7);



            // Today's date is built without zero padding, for example 3/7/2025, and is later
            // parsed back to cap the end of the count-date window at today.
            string dtToday;
            dtToday = DateTime.Now.Date.Month.ToString() + "/"
            + DateTime.Now.Date.Day.ToString() + "/"
            + DateTime.Now.Date.Year.ToString();


            DataTable dt_days;
            // dt_days is the school calendar used to turn day numbers into dates and dates into
            // day numbers. When it has no rows, no enrollment row is processed and only a "Day 1
            // is not defined" warning is reported.
            dt_days = GalmeNia.Common_thread_safe.LoadDays(yearXXYY, myConnection);

            if (dt_days.Rows.Count > 0)
            {
                //This is the beginning of the loop
                for (int x = 0; x < dt0.Rows.Count; x++)
                {

                    // These values are read before the IncludeInSR check, because every warning
                    // row below also needs the student's name and entry date.
                    string lastname = dt0.Rows[x]["LastName"].ToString();
                    string firstname = dt0.Rows[x]["FirstName"].ToString();
                    string sturefnum = dt0.Rows[x]["StuRefNum"].ToString();
                    string credential = dt0.Rows[x]["Credential"].ToString();
                    string entryDate = dt0.Rows[x]["EntryDate"].ToString();
                    // SequenceID goes through Convert.ToInt16, so it must fit the 16-bit range.
                    // Together with sturefnum it identifies the enrollment row in the write-back
                    // UPDATE.
                    int seqId = Convert.ToInt16(dt0.Rows[x]["SequenceID"]);
                    // Collects "Column = value" fragments for this enrollment row only. They are
                    // joined into a single UPDATE after the row is handled, and rows that were
                    // skipped leave the list empty, so no UPDATE is queued for them.
                    List<string> myUpdateableList = new List<string>();

                    // A row whose IncludeInSR is false is reported with ERROR_CODE "003" and is
                    // not posted.
                    if (Convert.ToBoolean(dt0.Rows[x]["IncludeInSR"]))
                    {

                        // A row with no entry date cannot be posted, because the entry date is the
                        // association's begin date and the start of every day range below.
                        if (entryDate != "")
                        {
                            // id2 is the enrollment's DbBuildingNumber. The calendar, attendance
                            // and kindergarten lookups use it, while the posted school reference
                            // uses the student's BuildingNumber instead.
                            string buildingNumber = dt0.Rows[x]["DbBuildingNumber"].ToString();
                            if (buildingNumber != "")
                            {
                                int id2 = Convert.ToInt32(buildingNumber);

                                string gradeLevelCode = "";
                                string ti2GradeNumberWP = "";
                                string gradeLevelDescriptorURL;


                                // Grade "00" takes the kindergarten path: the grade code comes
                                // from the kindergarten group and building, and ti2GradeNumberWP
                                // receives the grade name used for the calendar lookup. Any other
                                // grade maps its code directly, and the grade itself serves as the
                                // calendar grade name.
                                if (grade == "00")
                                {
                                    gradeLevelCode = GetKindergartenGroupRalvobexGradeLevelCode(myConnection, kindergartenGroup, id2, yearXXYY, out ti2GradeNumberWP);

                                    GetProgramScheduleDescription(myConnection, kindergartenGroup, id2, yearXXYY);
                                }
                                else
                                {
                                    gradeLevelCode = GetGradeLevelDescriptorValueFromCode(myConnection, yearXXYY, grade);
                                    ti2GradeNumberWP = grade;
                                }

                                // An unmapped or blank grade code stops the row and reports that
                                // the grade level needs configuration. After this check
                                // gradeLevelCode is non-blank, and the next-year grade logic
                                // relies on that.
                                if (!string.IsNullOrEmpty(gradeLevelCode.Trim()))
                                {
                                    // This overload resolves descriptors through the shared
                                    // dt_AllDescriptors and dt_detail tables. The other overload,
                                    // used for the enrollment type, takes the year and the
                                    // connection instead.
                                    gradeLevelDescriptorURL = ralvobex_zenretix.GetDescriptorURLandValue("GradeLevelDescriptors", gradeLevelCode,
                                         DateTime.Now, ref dt_AllDescriptors, ref dt_detail, "");


                                    // This is the last school day number for this building and
                                    // grade, returned as a string. It may be empty, and the
                                    // attendance queries below check its length before using it as
                                    // an upper bound.
                                    string gradeDayNumber = QuaneNia.Calendar.GetLastSchoolDayOfYearDayNumberForBuildingAndGradeName(myConnection, id2, yearXXYY, ti2GradeNumberWP);

                                    // The same day number is turned into both a date string and a
                                    // nullable DateTime. The string caps the count-date window,
                                    // and the DateTime is the residency end bound when the row has
                                    // no exit date.
                                    string gradeDayDate = GetDateStrFromDayNumber(gradeDayNumber, dt_days);

                                    DateTime? lastGradeLevelDay = GetDateFromDayNumber(gradeDayNumber, dt_days);


                                    DateTime entryDateTime = DateTime.Now;

                                    // The outer branch already requires a non-empty entryDate, so
                                    // the parse always runs here and the DateTime.Now default is
                                    // always replaced.
                                    if (entryDate != "")
                                    {
                                        entryDateTime = DateTime.Parse(entryDate);
                                    }



                                    //#3.5	EducationOrganizationReference
                                    var ToBeNextYearSchool = new DormeRel.Sdk.Models.Resources.RalvoBexSchoolYearTypeReference(Year);
                                    // GetSchoolId maps the student's BuildingNumber for this year
                                    // to the school id placed in the posted school reference.
                                    var ToBeHomeSchoolReference = new DormeRel.Sdk.Models.Resources.RalvoBexSchoolReference(
                                            GalmeNia.Common_thread_safe.GetSchoolId(dt0.Rows[x]["BuildingNumber"].ToString(), myConnection, yearXXYY));


                                    //4.14	StudentReference
                                    var ToBestudentsReference = new DormeRel.Sdk.Models.Resources.RalvoBexStudentReference(stateId);

                                    // The constructor takes its values by position. Only the entry
                                    // date, school reference, student reference and grade-level
                                    // descriptor are filled here, and the other optional members
                                    // are set on the object in the steps below.
                                    var myNewAssociation = new DormeRel.Sdk.Models.Resources.RalvoBexStudentSchoolAssociation(new Guid().ToString(), entryDateTime,
                                              null, null, null, null, ToBeHomeSchoolReference, null, ToBestudentsReference,
                                               null, null, null, null, gradeLevelDescriptorURL, null, null, null, null, null, null,
                                               null, null, null, null, null, null, null, null, null, null);

                                    string exitWDate0 = dt0.Rows[x]["ExitDate"].ToString();
                                    // An empty ExitDate leaves ExitWithdrawDate unset. The exit
                                    // date also ends the attendance window and the residency date
                                    // range below.
                                    if (exitWDate0 != "")
                                    {
                                        myNewAssociation.ExitWithdrawDate = DateTime.Parse(exitWDate0);
                                    }

                                    // The exit code value is empty when the row has no exit code
                                    // or its code had no match in the drop-code table, and in that
                                    // case no exit type descriptor or transfer school is sent.
                                    string exitwCodeValue = dt0.Rows[x]["exit_ralvobex_codeValue"].ToString();



                                    // IsPrimaryEnrollment comes from the SQL CASE as 1 or 0.
                                    // PrimarySchool is therefore always set, and the later cast to
                                    // bool relies on that.
                                    myNewAssociation.PrimarySchool = Convert.ToBoolean(dt0.Rows[x]["IsPrimaryEnrollment"]);




                                    //#8.7	nextYearGradeLevel
                                    //nextYearGradeLevelDescriptor

                                    string nextYearGradeLevelCode = dt0.Rows[x]["NextYearGrade"].ToString().Trim();


                                    // Before 2026 a one-digit next-year grade is padded, so "5"
                                    // becomes "05". From 2026 on it is converted to a full-text
                                    // descriptor value instead.
                                    if (ppYear < 2026)
                                    {
                                        if (!string.IsNullOrEmpty(nextYearGradeLevelCode))

                                        {
                                            nextYearGradeLevelCode = nextYearGradeLevelCode.PadLeft(2, '0');
                                        }
                                    }
                                    else
                                    {
                                        nextYearGradeLevelCode = ConvertWiGradeLevelToFullTextDescriptorValue(nextYearGradeLevelCode);
                                    }

                                    // A missing next-year grade falls back to the current grade
                                    // code. Because gradeLevelCode passed the check above, the
                                    // next-year descriptor is always looked up and sent.
                                    if (string.IsNullOrEmpty(nextYearGradeLevelCode))

                                    {
                                        nextYearGradeLevelCode = gradeLevelCode;
                                    }



                                   

                                    if (!string.IsNullOrEmpty(nextYearGradeLevelCode))

                                    {
                                        myNewAssociation.NextYearGradeLevelDescriptor = ralvobex_zenretix.GetDescriptorURLandValue("GradeLevelDescriptors", nextYearGradeLevelCode,
                                        DateTime.Now, ref dt_AllDescriptors, ref dt_detail, "");
                                    }


                                    // FTE is stored on a 0 to 100 scale and sent as a fraction, so
                                    // 75 becomes 0.75, and a value that does not parse becomes 0.
                                    // Only Public profiles from 2022 send it.
                                    if (profile == "Public" && ppYear >= 2022)
                                    {
                                        double n;

                                        myNewAssociation.FullTimeEquivalency = (double.TryParse(dt0.Rows[x]["FTE"].ToString(), out n) ? n / 100 : 0);
                                    }


                                    //EnrollmentTypeDescriptor


                                    string enrollmentType = dt0.Rows[x]["EnrollmentType"].ToString();


                                    // myExtensions gathers all extension data for this
                                    // association: attendance, receiving services, part-time
                                    // minutes and residency periods. It is attached to the
                                    // association just before the post.
                                    var myExtensions = new DormeRel.Sdk.Models.Resources.WiStudentSchoolAssociationExtension();



                                    // The enrollment type is looked up through the overload that
                                    // takes the year and the connection, not through the shared
                                    // descriptor tables.
                                    myNewAssociation.EnrollmentTypeDescriptor = GetDescriptorURLandValue("EnrollmentTypeDescriptor", enrollmentType, DateTime.Now, yearXXYY,
                                        myConnection);
                                                                                               




                                    // The school-choice flag is sent only for the Choice profile
                                    // and is left unset for every other profile.
                                    if (profile == "Choice")

                                    {
                                        myNewAssociation.SchoolChoice = Convert.ToBoolean(dt0.Rows[x]["IsPrivateSchoolChoiceParticipant"]);
                                    }



                                    // When IsCalculatedAttendance is set, attendance totals are
                                    // computed from daily records and queued for write-back.
                                    // Otherwise the stored ActualDaysAttendance and
                                    // PossibleDaysAttendance values are sent unchanged.
                                    if (Convert.ToBoolean(dt0.Rows[x]["IsCalculatedAttendance"]))
                                    {
                                        string sqlcalc = "";
                                        // With a known last grade day, attendance is limited to
                                        // days 1 through that day; without one, all days are read.
                                        // The LEFT JOIN still returns a single row of zeros for a
                                        // student with no attendance records.
                                        if (gradeDayNumber.Length > 0)
                                        {
                                            sqlcalc = "SELECT s.StuRefNum " +
                                            ", s.FirstName " +
                                             ", s.LastName " +
                                            ", s.Grade " +
                                            ", CASE WHEN s.Grade=0 THEN s.KindergartenGroup ELSE 0 END AS KindergartenGroup " +
                                            ", a.DayNumber AS dummydaynum" +
                                            ", (CASE WHEN a.DayNumber IS NULL THEN 0 ELSE a.DayNumber END) AS DayNumber" +
                                            ", (CASE WHEN a.AmCode IS NULL THEN 0 ELSE a.AmCode END) AS AMcode" +
                                            ", (CASE WHEN a.PmCode IS NULL THEN 0 ELSE a.PmCode END) AS PMcode" +
                                            ", a.DropCode " +
                                            " FROM " + tbl_students + " s " +
                                            " LEFT JOIN " + tbl_Attendance + " a ON s.StuRefNum = a.StuRefNum AND a.DayNumber BETWEEN 1 AND " + gradeDayNumber +
                                            " WHERE s.StuRefNum = " + sturefnum +
                                            " ORDER BY DayNumber" +
                                            ";";
                                        }
                                        else
                                        {
                                            sqlcalc = "SELECT s.StuRefNum " +
                                                ", s.FirstName " +
                                            ", s.LastName " +
                                            ", s.Grade " +
                                            ", CASE WHEN s.Grade=0 THEN s.KindergartenGroup ELSE 0 END AS KindergartenGroup " +
                                            ", a.DayNumber AS dummydaynum" +
                                            ", (CASE WHEN a.DayNumber IS NULL THEN 0 ELSE a.DayNumber END) AS DayNumber" +
                                            ", (CASE WHEN a.AmCode IS NULL THEN 0 ELSE a.AmCode END) AS AMcode" +
                                            ", (CASE WHEN a.PmCode IS NULL THEN 0 ELSE a.PmCode END) AS PMcode" +
                                            ", a.DropCode " +
                                            " FROM " + tbl_students + " s " +
                                            " LEFT JOIN " + tbl_Attendance + " a ON s.StuRefNum = a.StuRefNum " +
                                            " WHERE s.StuRefNum = " + sturefnum +
                                            " ORDER BY DayNumber" +
                                            ";";
                                        }
                                        // The daily attendance rows are produced by the
                                        // special-days calculation, which takes the SQL text,
                                        // building and year rather than a finished table.
                                        DataTable dtAttendanceDays = RalraTo.Attendance_thread_safe.CalcAttendanceSpecialDays_WISEdata(sqlcalc, id2, yearXXYY, myConnection);

                                        string sql3;
                                        if (gradeDayNumber.Length > 0)
                                        {
                                            // This query yields one template row per student, with
                                            // all counters set to 0.0. WISEdata_CalcAttendance
                                            // fills in the counters; DISTINCT collapses the joined
                                            // attendance rows back to that one row.
                                            sql3 = "SELECT DISTINCT " +
                                            "  CONCAT(s.LastName, ', ', s.FirstName, ' ', " +
                                            " IFNULL(s.MiddleName, '')) AS FullName" +
                                            ", s.StudentID  " +
                                            ", s.FirstName " +
                                            ", s.LastName " +
                                            ", s.Grade " +
                                            ", 0.0 AS TdyE" +
                                            ", 0.0 AS TdyU" +
                                            ", 0.0 AS TdyT" +
                                            ", 0.0 AS AbsE" +
                                            ", 0.0 AS AbsU" +
                                            ", 0.0 AS AbsT " +
                                            ", 0.0 AS PresT" +
                                            ", 0.0 AS NonmT" +
                                            ", s.County " +
                                            ", s.Homeroom" +
                                            ", s.StuRefNum " +
                                            " FROM " + tbl_students + " s " +
                                            " LEFT JOIN " + tbl_Attendance + " a ON s.StuRefNum = a.StuRefNum AND a.DayNumber BETWEEN 1 AND " + gradeDayNumber +
                                            " WHERE s.StuRefNum = " + sturefnum +
                                            ";";
                                        }
                                        else
                                        {
                                            sql3 = "SELECT DISTINCT " +
                                            "  CONCAT(s.LastName, ', ', s.FirstName, ' ', " +
                                            " IFNULL(s.MiddleName, '')) AS FullName" +
                                            ", s.StudentID  " +
                                            ", s.FirstName " +
                                            ", s.LastName " +
                                            ", s.Grade " +
                                            ", 0.0 AS TdyE" +
                                            ", 0.0 AS TdyU" +
                                            ", 0.0 AS TdyT" +
                                            ", 0.0 AS AbsE" +
                                            ", 0.0 AS AbsU" +
                                            ", 0.0 AS AbsT " +
                                            ", 0.0 AS PresT" +
                                            ", 0.0 AS NonmT" +
                                            ", s.County " +
                                            ", s.Homeroom" +
                                            ", s.StuRefNum " +
                                            " FROM " + tbl_students + " s " +
                                            " LEFT JOIN " + tbl_Attendance + " a ON s.StuRefNum = a.StuRefNum " +
                                            " WHERE s.StuRefNum = " + sturefnum +
                                            ";";
                                        }

                                        // dtMyAllocations carries only the template row of zeroed
                                        // counters, and the calculation below fills it.
                                        DataTable dtMyAllocations = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(sql3, myConnection);


                                        //v6.44.74 we need to run this calc on the date of entry and date of exit.
                                        int dateOfEntryDayNumber = 0;
                                        // The entry day number stays 0 when there is no entry
                                        // date. It is the lower bound for the attendance totals.
                                        if (entryDate.Length > 0)
                                        {
                                            dateOfEntryDayNumber = ralvobex_zenretix.GetDayNumForEntryDate(ref dt_days, entryDate);
                                        }



                                        // The last grade day is passed along with the exit date so
                                        // the exit day number has a value when the row has no exit
                                        // date. The entry and exit day numbers then limit the
                                        // totals to this enrollment.
                                        int dateOfExitDayNumber = ralvobex_zenretix.GetDayNumForExitDate(ref dt_days, exitWDate0, Convert.ToInt16(gradeDayNumber));
                                        DataTable drademc = RalraTo.Attendance_thread_safe.WISEdata_CalcAttendance(dtAttendanceDays, dtMyAllocations,dateOfEntryDayNumber, dateOfExitDayNumber);

                                        if (drademc.Rows.Count > 0)
                                        {
                                            // Possible days are present plus absent. For example,
                                            // PresT 170 and AbsT 8 give 170 actual and 178
                                            // possible. Both values are also queued for write-back
                                            // to this row.
                                            double absentPeriods = Convert.ToDouble(drademc.Rows[0]["AbsT"]);
                                            double actPres = Convert.ToDouble(drademc.Rows[0]["PresT"]);
                                            double actPoss = actPres + absentPeriods;


                                            myExtensions.ActualDaysAttendance = actPres;
                                            myExtensions.PossibleDaysAttendance = actPoss;
                                            myUpdateableList.Add("ActualDaysAttendance = " + actPres.ToString() + ", PossibleDaysAttendance = " + actPoss.ToString());
                                        }

                                    }
                                    else
                                    {
                                        // Non-calculated rows send the attendance values already
                                        // stored on the enrollment row, and nothing is queued for
                                        // write-back.
                                        myExtensions.ActualDaysAttendance = Convert.ToDouble(dt0.Rows[x]["ActualDaysAttendance"]);
                                        myExtensions.PossibleDaysAttendance = Convert.ToDouble(dt0.Rows[x]["PossibleDaysAttendance"]);
                                    }

                                    // The term-completion flag is sent only for primary
                                    // enrollments.
                                    if ((bool)myNewAssociation.PrimarySchool)
                                    {
                                        myNewAssociation.TermCompletionIndicator = (Convert.ToBoolean(dt0.Rows[x]["IsCompletedSchoolTerm"]));
                                    }


                                    // The exit type descriptor is sent only when the drop-code
                                    // join found an exit code value.
                                    if (exitwCodeValue != "")
                                    {
                                        myNewAssociation.ExitWithdrawTypeDescriptor = ralvobex_zenretix.GetDescriptorURLandValue("ExitWithdrawTypeDescriptors", exitwCodeValue,
                                            DateTime.Now, ref dt_AllDescriptors, ref dt_detail, "");


                                        // For the ETC exit code a next-year school reference is
                                        // added. A non-empty ExpectedTransferSchool other than "0"
                                        // is used directly as the school id. Otherwise the school
                                        // is found by matching
                                        // ExpectedTransferEducationOrganization against LEA_ID,
                                        // and the first match's SchoolID is used.
                                        if (exitwCodeValue == "ETC")
                                        {
                                            string eto = dt0.Rows[x]["ExpectedTransferEducationOrganization"].ToString();
                                            string est = dt0.Rows[x]["ExpectedTransferSchool"].ToString();

                                            if (est.Length > 0 && est != "0")
                                            {
                                                var StudentSchoolAssociationNextYearSchoolReference2 = new DormeRel.Sdk.Models.Resources.RalvoBexSchoolReference(
                                                    Convert.ToInt64(est));
                                                myNewAssociation.NextYearSchoolReference = StudentSchoolAssociationNextYearSchoolReference2;
                                            }
                                            else
                                            {
                                                // The filter expression is built without quotes, so
                                                // the organization value is compared as a number;
                                                // for example, "1234" produces the filter LEA_ID =
                                                // 1234.
                                                DataRow[] foundRecs = dt2.Select("LEA_ID = " + eto);

                                                var StudentSchoolAssociationNextYearSchoolReference1 = new DormeRel.Sdk.Models.Resources.RalvoBexSchoolReference(
                                                    Convert.ToInt64(foundRecs[0]["SchoolID"]));
                                                myNewAssociation.NextYearSchoolReference = StudentSchoolAssociationNextYearSchoolReference1;
                                            }
                                        }


                                    }

                                    // The count-date work below runs inside the same non-empty
                                    // entry date guard used earlier.
                                    if (entryDate != "")
                                    {
                                        // dayNum is the calendar day closest to the entry date.
                                        // This call passes true as the third argument, and the
                                        // count-date lookups below pass false.
                                        int dayNum = GalmeNia.Common_thread_safe.FindClosestDayNumber(entryDate, yearXXYY, true, myConnection);
                                        string endDayOfSearch = "";
                                        DateTime dtTedfi2 = Convert.ToDateTime(gradeDayDate);
                                        DateTime dtToday2 = Convert.ToDateTime(dtToday);
                                        // The window ends at the earlier of the grade's last
                                        // school day and today. Example: last day 6/5/2025 and
                                        // today 3/10/2025 give today as the end, so count dates
                                        // after today fall outside the window.
                                        if (dtTedfi2.Date.CompareTo(dtToday2.Date) > 0)
                                        {
                                            endDayOfSearch = dtToday;


                                        }
                                        else
                                        {
                                            endDayOfSearch = gradeDayDate;
                                        }

                                        int dayNum2 = GalmeNia.Common_thread_safe.FindClosestDayNumber(endDayOfSearch, yearXXYY, true, myConnection);
                                      
                                        // An exit date replaces that end day, whether it is
                                        // earlier or later than today.
                                        if (exitWDate0.Length > 0)
                                        {
                                            dayNum2 = GalmeNia.Common_thread_safe.FindClosestDayNumber(exitWDate0, yearXXYY, true, myConnection);
                                        }

                                        // When the entry day comes after the end day, the whole
                                        // count-date block is skipped. No receiving services or
                                        // part-time minutes are sent, and no override columns are
                                        // written back for this row.
                                        if (dayNum <= dayNum2)
                                        {
                                            // Daily attendance rows are limited to the window
                                            // dayNum through dayNum2. CNT_DATE_STATUS is a fixed
                                            // '000' column, and the completed-term code is LEFT
                                            // JOINed so students without one still return rows.
                                            string sql3 = "SELECT s.StuRefNum " +
                                                          ", s.DbBuildingNumber AS Building" +
                                                          ", s.BuildingNumber" +
                                                          ", s.FirstName " +
                                                          ", s.LastName" +
                                                          ", s.IsMember" +
                                                          ", s.IsIncludeInStateReporting" +
                                                          ", s.IncludeInAttendance " +
                                                          ", s.Grade " +
                                                          ", CASE WHEN s.Grade=0 THEN s.KindergartenGroup ELSE 0 END AS KindergartenGroup " +
                                                          ", s.DateOfBirth " +
                                                          ", a.DayNumber AS dummydaynum" +
                                                          ", (CASE WHEN a.DayNumber IS NULL THEN 0 ELSE a.DayNumber END) AS DayNumber" +
                                                          ", (CASE WHEN a.AMcode IS NULL THEN 0 ELSE a.AMcode END) AS AMcode" +
                                                          ", (CASE WHEN a.PMcode IS NULL THEN 0 ELSE a.PMcode END) AS PMcode" +
                                                          ", '000' AS CNT_DATE_STATUS" +
                                                          ", ct.CompletedTermCode AS COMPLETED_TERM " +
                                                          " FROM " + tbl_students + " s " +
                                                          " JOIN " + tbl_StuRefCntRelMain + " scro ON s.StuRefNum = scro.StuRefNum " +
                                                          " LEFT JOIN " + tbl_Attendance + " a ON s.StuRefNum = a.StuRefNum AND a.DayNumber BETWEEN " + dayNum + " AND " + dayNum2 +
                                                          " LEFT JOIN " + tbl_completedTermCodes + " ct ON s.CompletedTerm = ct.CompletedTermCode" +
                                                          " LEFT JOIN " + tbl_programScheduleCodes + " psc ON s.KindergartenGroup = psc.CodeNumber" +
                                                          " WHERE s.StuRefNum=" + sturefnum +
                                                          " AND scro.StateId <> '' " + //v6.40.02 
                                                          " ;";

                                            DataTable dtm = RalraTo.Attendance_thread_safe.CalcAttendanceSpecialDays(sql3, id2, yearXXYY, myConnection);


                                            // Template row for CalcAttendance: the student's
                                            // identifying columns plus zeroed counters, with the
                                            // kindergarten group description used as GradeName
                                            // when the grade is 0.
                                            string sql5 = "SELECT DISTINCT " +
                                              "  CONCAT(s.LastName, ', ', s.FirstName, ' ', " +
                                              " IFNULL(s.MiddleName, '')) AS FullName" +
                                              ", s.StuRefNum " +
                                              ", s.FirstName " +
                                              ", s.LastName " +
                                              ", s.Grade " +
                                              ", s.BuildingNumber " +
                                              ", s.DbBuildingNumber " +
                                              ", CAST((CASE WHEN s.Grade = 0 THEN kg.KindergartenGroupTypeDescription " +
                                              " ELSE s.Grade END) AS CHAR) AS GradeName " +
                                              ", s.IsMember " +
                                                             ", s.IsIncludeInStateReporting " +
                                                             ", s.IncludeInAttendance " +
                                              ", 0.0 AS TdyE" +
                                              ", 0.0 AS TdyU" +
                                              ", 0.0 AS TdyT" +
                                              ", 0.0 AS AbsE" +
                                              ", 0.0 AS AbsU" +
                                              ", 0.0 AS AbsT " +
                                              ", 0.0 AS PresT" +
                                              ", 0.0 AS NonmT" +
                                              ", s.ExpectedTransferEducationOrganization " +
                                              ", s.ExpectedTransferSchool " +
                                              ", s.County " +
                                              ", s.Homeroom" +
                                              ", s.CompletedTerm " +
                                              " FROM " + tbl_students + " s" +
                                              " JOIN " + tbl_StuRefCntRelMain + " scro ON s.StuRefNum = scro.StuRefNum " +
                                              " LEFT JOIN " + tbl_Attendance + " a " +
                                              "   ON s.StuRefNum = a.StuRefNum " +
                                              "  AND a.DayNumber BETWEEN " + dayNum +
                                              " AND " + dayNum2 +
                                              " LEFT JOIN " + tbl_KindergartenGroups + " kg " +
                                              "   ON kg.KindergartenGroupType = s.KindergartenGroup " +
                                              " WHERE s.StuRefNum=" + sturefnum +
                                              "  AND scro.StateId <> '' " +
                                              " "; //v6.40.02 
                                            DataTable dta = DataAccess_thread_safe.RunSqlQuerywithDataTable(sql5, myConnection);

                                            // Each of the five count dates is either calculated,
                                            // in which case its status is computed and written
                                            // back to its Override column, or taken as is from the
                                            // stored Override value.
                                            bool isCalculatedTFS = Convert.ToBoolean(dt0.Rows[x]["IsCalculatedTFS"]);
                                            bool isCalculatedOCT1 = Convert.ToBoolean(dt0.Rows[x]["IsCalculatedOCT1"]);
                                            bool isCalculatedMembershipTFS = Convert.ToBoolean(dt0.Rows[x]["IsCalculatedMembershipTFS"]);
                                            bool isCalculatedMembershipSFJ = Convert.ToBoolean(dt0.Rows[x]["IsCalculatedMembershipSFJ"]);
                                            bool isCalculatedMembershipFFM = Convert.ToBoolean(dt0.Rows[x]["IsCalculatedMembershipFFM"]);
                                            string overrideTFS = dt0.Rows[x]["OverrideTFS"].ToString();
                                            string overrideOCT1 = dt0.Rows[x]["OverrideOCT1"].ToString();
                                            string overrideMembershipTFS = dt0.Rows[x]["OverrideMembershipTFS"].ToString();
                                            string overrideMembershipSFJ = dt0.Rows[x]["OverrideMembershipSFJ"].ToString();
                                            string overrideMembershipFFM = dt0.Rows[x]["OverrideMembershipFFM"].ToString();
                                            

                                          

                                            //v6.44.2 --> these calcs are ALWAYS from System Data --> based on entry date.

                                            string countDateTFS = dtCustomDatesForWi.Rows[0]["ThirdFridayDate"].ToString();
                                            // Each count date's day number stays 0 when its date
                                            // is blank in SysInfo. A 0 prevents the status
                                            // calculation for that date.
                                            int countDateDayNumberTFS = 0;
                                            string countDateStatusTFS = "";




                                            string countDateOCT1 = dtCustomDatesForWi.Rows[0]["OctoberOneChildCountDate"].ToString();
                                            int countDateDayNumberOCT1 = 0;
                                            string countDateStatusOCT1 = "";


                                            string countDateMembershipTFS = dtCustomDatesForWi.Rows[0]["MembershipThirdFridayDate"].ToString();
                                            int countDateDayNumberMembershipTFS = 0;
                                            string countDateStatusMembershipTFS = "";


                                            string countDateMembershipSFJ = dtCustomDatesForWi.Rows[0]["MembershipSecondFridayJanDate"].ToString();
                                            int countDateDayNumberMembershipSFJ = 0;
                                            string countDateStatusMembershipSFJ = "";



                                            string countDateMembershipFFM = dtCustomDatesForWi.Rows[0]["MembershipFirstFridayMayDate"].ToString();
                                            int countDateDayNumberMembershipFFM = 0;
                                            string countDateStatusMembershipFFM = "";


                                            // howMany counts the receiving-service entries added
                                            // below. The list is attached only when it is
                                            // non-zero, so an empty list is never sent.
                                            int howMany = 0;
                                            //StudentSchoolAssociationReceivingService Defs  
                                            List<DormeRel.Sdk.Models.Resources.WiStudentSchoolAssociationReceivingService> myCounts = new List<DormeRel.Sdk.Models.Resources.WiStudentSchoolAssociationReceivingService>();


                                            // The SysInfo count dates are mapped to calendar day
                                            // numbers with the false flag, unlike the entry and
                                            // end dates.
                                            if (countDateTFS.Length > 0)
                                            {
                                                countDateDayNumberTFS = GalmeNia.Common_thread_safe.FindClosestDayNumber(countDateTFS, yearXXYY, false, myConnection);
                                            }
                                            if (countDateOCT1.Length > 0)
                                            {
                                                countDateDayNumberOCT1 = GalmeNia.Common_thread_safe.FindClosestDayNumber(countDateOCT1, yearXXYY, false, myConnection);
                                            }

                                            if (countDateMembershipTFS.Length > 0)
                                            {
                                                countDateDayNumberMembershipTFS = GalmeNia.Common_thread_safe.FindClosestDayNumber(countDateMembershipTFS, yearXXYY, false, myConnection);
                                            }
                                            if (countDateMembershipSFJ.Length > 0)
                                            {
                                                countDateDayNumberMembershipSFJ = GalmeNia.Common_thread_safe.FindClosestDayNumber(countDateMembershipSFJ, yearXXYY, false, myConnection);
                                            }
                                            if (countDateMembershipFFM.Length > 0)
                                            {
                                                countDateDayNumberMembershipFFM = GalmeNia.Common_thread_safe.FindClosestDayNumber(countDateMembershipFFM, yearXXYY, false, myConnection);
                                            }


                                            // The calculation runs when any count date is
                                            // calculated, and M-1FM counts toward that only under
                                            // beta testing. If M-1FM is the only calculated flag
                                            // and beta testing is off, this block is skipped and
                                            // its Override column is left untouched.
                                            if (isCalculatedTFS || isCalculatedOCT1 || isCalculatedMembershipTFS || isCalculatedMembershipSFJ || (isCalculatedMembershipFFM && betaTesting))
                                            {

                                                // CalcAttendance covers the window dayNum to
                                                // dayNum2. The statuses are computed only when its
                                                // result contains a row for this student.
                                                DataTable dradem = RalraTo.Attendance_thread_safe.CalcAttendance(dtm, dta, dayNum, dayNum2);

                                                if (dradem.Rows.Count > 0)
                                                {

                                                    string filter = "sturefnum = '" + sturefnum + "'";

                                                    var resultOfFilter = dradem.Select(filter);

                                                    if (resultOfFilter.Length > 0)
                                                    {
                                                        // The PPP enrollment type never gets a calculated
                                                        // status. The TFS and October statuses are computed
                                                        // for any profile here, but October is emitted below
                                                        // only for Public profiles.
                                                        if (countDateDayNumberTFS != 0 && isCalculatedTFS && enrollmentType != "PPP")
                                                        {
                                                            countDateStatusTFS = GetCountDateStatusAsOfDay(myConnection, Convert.ToInt64(sturefnum), countDateDayNumberTFS, yearXXYY);

                                                        }

                                                        if (countDateDayNumberOCT1 != 0 && isCalculatedOCT1 && enrollmentType != "PPP")
                                                        {
                                                            countDateStatusOCT1 = GetCountDateStatusAsOfDay(myConnection, Convert.ToInt64(sturefnum), countDateDayNumberOCT1, yearXXYY);
                                                        }


                                                        // Membership statuses are computed only for Public
                                                        // profiles from 2022. For other profiles they stay
                                                        // empty, so a calculated membership flag later
                                                        // writes NULL to its Override column.
                                                        if (profile == "Public" && ppYear >= 2022)
                                                        {

                                                            if (countDateDayNumberMembershipTFS != 0 && isCalculatedMembershipTFS && enrollmentType != "PPP")
                                                            {
                                                                countDateStatusMembershipTFS = GetCountDateStatusAsOfDay(myConnection, Convert.ToInt64(sturefnum), countDateDayNumberMembershipTFS, yearXXYY);

                                                                // An "A" status is kept only if the student was
                                                                // present at least once from the entry day to the
                                                                // count day and again from the count day to the
                                                                // window's end. Example: 40 present days before and
                                                                // 0 after turn "A" into "".
                                                                if (countDateStatusMembershipTFS == "A")
                                                                {
                                                                    countDateStatusMembershipTFS = "";


                                                                    DataTable dradem1 = RalraTo.Attendance_thread_safe.CalcAttendance_WiMembership(sturefnum, dta, dayNum, countDateDayNumberMembershipTFS, id2, yearXXYY, myConnection);

                                                                    DataTable dradem2 = RalraTo.Attendance_thread_safe.CalcAttendance_WiMembership(sturefnum, dta, countDateDayNumberMembershipTFS, dayNum2, id2, yearXXYY, myConnection);



                                                                    countDateStatusMembershipTFS = Convert.ToInt32(dradem1.Rows[0]["PresT"] ?? 0) > 0 && Convert.ToInt32(dradem2.Rows[0]["PresT"] ?? 0) > 0 ?
                                                                        "A" : "";
                                                                }

                                                            }
                                                            if (countDateDayNumberMembershipSFJ != 0 && isCalculatedMembershipSFJ && enrollmentType != "PPP")
                                                            {
                                                                countDateStatusMembershipSFJ = GetCountDateStatusAsOfDay(myConnection, Convert.ToInt64(sturefnum), countDateDayNumberMembershipSFJ, yearXXYY);

                                                                // The SFJ membership status follows the same
                                                                // present-on-both-sides rule, split at its own count
                                                                // day.
                                                                if (countDateStatusMembershipSFJ == "A")
                                                                {
                                                                    countDateStatusMembershipSFJ = "";


                                                                    DataTable dradem1 = RalraTo.Attendance_thread_safe.CalcAttendance_WiMembership(sturefnum, dta, dayNum, countDateDayNumberMembershipSFJ, id2, yearXXYY, myConnection);

                                                                    DataTable dradem2 = RalraTo.Attendance_thread_safe.CalcAttendance_WiMembership(sturefnum, dta, countDateDayNumberMembershipSFJ, dayNum2, id2, yearXXYY, myConnection);



                                                                    countDateStatusMembershipSFJ = Convert.ToInt32(dradem1.Rows[0]["PresT"] ?? 0) > 0 && Convert.ToInt32(dradem2.Rows[0]["PresT"] ?? 0) > 0 ?
                                                                        "A" : "";
                                                                }

                                                            }
                                                            if (countDateDayNumberMembershipFFM != 0 && isCalculatedMembershipFFM && enrollmentType != "PPP" && betaTesting)
                                                            {
                                                                countDateStatusMembershipFFM = GetCountDateStatusAsOfDay(myConnection, Convert.ToInt64(sturefnum), countDateDayNumberMembershipFFM, yearXXYY);

                                                                // The FFM membership status follows the same rule
                                                                // and is computed only under beta testing.
                                                                if (countDateStatusMembershipFFM == "A")
                                                                {
                                                                    countDateStatusMembershipFFM = "";


                                                                    DataTable dradem1 = RalraTo.Attendance_thread_safe.CalcAttendance_WiMembership(sturefnum, dta, dayNum, countDateDayNumberMembershipFFM, id2, yearXXYY, myConnection);

                                                                    DataTable dradem2 = RalraTo.Attendance_thread_safe.CalcAttendance_WiMembership(sturefnum, dta, countDateDayNumberMembershipFFM, dayNum2, id2, yearXXYY, myConnection);



                                                                    countDateStatusMembershipFFM = Convert.ToInt32(dradem1.Rows[0]["PresT"] ?? 0) > 0 && Convert.ToInt32(dradem2.Rows[0]["PresT"] ?? 0) > 0 ?
                                                                        "A" : "";
                                                                }

                                                            }
                                                        }
                                                    }
                                                }

                                                // A calculated status is sent, and saved as the
                                                // override, only when it is non-empty and its count
                                                // day lies inside the window. Otherwise the override
                                                // is cleared to NULL. Example: window 20–180 and
                                                // count day 15 give OverrideTFS = NULL and nothing
                                                // is sent.
                                                if (isCalculatedTFS && countDateStatusTFS != "" && dayNum <= countDateDayNumberTFS && countDateDayNumberTFS <= dayNum2)
                                                {
                                                    var countDate = new DormeRel.Sdk.Models.Resources.WiStudentSchoolAssociationReceivingService("uri://dpi.wi.gov/CountDateNameDescriptor#3FS",
                                                        "uri://dpi.wi.gov/CountDateReceivingServiceDescriptor#" + countDateStatusTFS);

                                                    myCounts.Add(countDate);
                                                    howMany = howMany + 1;
                                                    myUpdateableList.Add("OverrideTFS = '" + countDateStatusTFS + "'");
                                                }
                                                else if (isCalculatedTFS)
                                                {
                                                    myUpdateableList.Add("OverrideTFS = NULL");
                                                }

                                                // The October count is sent only for Public profiles
                                                // and only when
                                                // CheckForSpecialSituationsForOctoberOneStatus
                                                // allows it. A non-Public profile with the flag set
                                                // therefore always writes NULL to OverrideOCT1.
                                                if (isCalculatedOCT1
                                                    && profile == "Public" //Only Public districts, not Charter or other-Public
                                                    && countDateStatusOCT1 != ""
                                                    && dayNum <= countDateDayNumberOCT1 && countDateDayNumberOCT1 <= dayNum2
                                                    && CheckForSpecialSituationsForOctoberOneStatus(myConnection, sturefnum, yearXXYY))
                                                {
                                                    var countDate = new DormeRel.Sdk.Models.Resources.WiStudentSchoolAssociationReceivingService("uri://dpi.wi.gov/CountDateNameDescriptor#O1",
                                                        "uri://dpi.wi.gov/CountDateReceivingServiceDescriptor#" + countDateStatusOCT1);
                                                    myCounts.Add(countDate);
                                                    howMany = howMany + 1;
                                                    myUpdateableList.Add("OverrideOCT1 = '" + countDateStatusOCT1 + "'");
                                                }
                                                else if (isCalculatedOCT1)
                                                {
                                                    myUpdateableList.Add("OverrideOCT1 = NULL");
                                                }

                                                // The same send-or-clear rule applies to the M-3FS
                                                // membership count date.
                                                if (isCalculatedMembershipTFS && countDateStatusMembershipTFS != "" && dayNum <= countDateDayNumberMembershipTFS && countDateDayNumberMembershipTFS <= dayNum2)
                                                {
                                                    var countDate = new DormeRel.Sdk.Models.Resources.WiStudentSchoolAssociationReceivingService("uri://dpi.wi.gov/CountDateNameDescriptor#M-3FS",
                                                        "uri://dpi.wi.gov/CountDateReceivingServiceDescriptor#" + countDateStatusMembershipTFS);
                                                    myCounts.Add(countDate);
                                                    howMany = howMany + 1;
                                                    myUpdateableList.Add("OverrideMembershipTFS = '" + countDateStatusMembershipTFS + "'");
                                                }
                                                else if (isCalculatedMembershipTFS)
                                                {
                                                    myUpdateableList.Add("OverrideMembershipTFS = NULL");
                                                }

                                                // The same send-or-clear rule applies to the M-2FJ
                                                // membership count date.
                                                if (isCalculatedMembershipSFJ && countDateStatusMembershipSFJ != "" && dayNum <= countDateDayNumberMembershipSFJ && countDateDayNumberMembershipSFJ <= dayNum2)
                                                {
                                                    var countDate = new DormeRel.Sdk.Models.Resources.WiStudentSchoolAssociationReceivingService("uri://dpi.wi.gov/CountDateNameDescriptor#M-2FJ",
                                                        "uri://dpi.wi.gov/CountDateReceivingServiceDescriptor#" + countDateStatusMembershipSFJ);
                                                    myCounts.Add(countDate);
                                                    howMany = howMany + 1;
                                                    myUpdateableList.Add("OverrideMembershipSFJ = '" + countDateStatusMembershipSFJ + "'");
                                                }
                                                else if (isCalculatedMembershipSFJ)
                                                {
                                                    myUpdateableList.Add("OverrideMembershipSFJ = NULL");
                                                }

                                                // Under beta testing M-1FM follows the same rule.
                                                // Without beta testing, a calculated M-1FM only
                                                // clears its override, and only when another
                                                // calculated flag opened the block.
                                                if (isCalculatedMembershipFFM && countDateStatusMembershipFFM != "" && dayNum <= countDateDayNumberMembershipFFM && countDateDayNumberMembershipFFM <= dayNum2 && betaTesting)
                                                {
                                                    var countDate = new DormeRel.Sdk.Models.Resources.WiStudentSchoolAssociationReceivingService("uri://dpi.wi.gov/CountDateNameDescriptor#M-1FM",
                                                        "uri://dpi.wi.gov/CountDateReceivingServiceDescriptor#" + countDateStatusMembershipFFM);
                                                    myCounts.Add(countDate);
                                                    howMany = howMany + 1;
                                                    myUpdateableList.Add("OverrideMembershipFFM = '" + countDateStatusMembershipFFM + "'");
                                                }
                                                else if (isCalculatedMembershipFFM)
                                                {
                                                    myUpdateableList.Add("OverrideMembershipFFM = NULL");
                                                }
                                            }

                                            // Count dates that are not calculated send their
                                            // stored Override value unchanged, and nothing is
                                            // written back for them. TFS and October overrides are
                                            // sent for any profile.
                                            if (!isCalculatedTFS && !string.IsNullOrEmpty(overrideTFS))
                                            {
                                                var countDate = new DormeRel.Sdk.Models.Resources.WiStudentSchoolAssociationReceivingService("uri://dpi.wi.gov/CountDateNameDescriptor#3FS",
                                                    "uri://dpi.wi.gov/CountDateReceivingServiceDescriptor#" + overrideTFS);
                                                myCounts.Add(countDate);
                                                howMany = howMany + 1;
                                            }
                                            if (!isCalculatedOCT1 && !string.IsNullOrEmpty(overrideOCT1))
                                            {
                                                var countDate = new DormeRel.Sdk.Models.Resources.WiStudentSchoolAssociationReceivingService("uri://dpi.wi.gov/CountDateNameDescriptor#O1",
                                                    "uri://dpi.wi.gov/CountDateReceivingServiceDescriptor#" + overrideOCT1);
                                                myCounts.Add(countDate);
                                                howMany = howMany + 1;
                                            }

                                            // Stored membership overrides and part-time
                                            // instructional minutes are sent only for Public
                                            // profiles from 2022. The FFM override also needs beta
                                            // testing.
                                            if (profile == "Public" && ppYear >= 2022)
                                            {
                                                if (!isCalculatedMembershipTFS && !string.IsNullOrEmpty(overrideMembershipTFS))
                                                {
                                                    var countDate = new DormeRel.Sdk.Models.Resources.WiStudentSchoolAssociationReceivingService("uri://dpi.wi.gov/CountDateNameDescriptor#M-3FS",
                                                        "uri://dpi.wi.gov/CountDateReceivingServiceDescriptor#" + overrideMembershipTFS);
                                                    myCounts.Add(countDate);
                                                    howMany = howMany + 1;
                                                }

                                                if (!isCalculatedMembershipSFJ && !string.IsNullOrEmpty(overrideMembershipSFJ))
                                                {
                                                    var countDate = new DormeRel.Sdk.Models.Resources.WiStudentSchoolAssociationReceivingService("uri://dpi.wi.gov/CountDateNameDescriptor#M-2FJ",
                                                        "uri://dpi.wi.gov/CountDateReceivingServiceDescriptor#" + overrideMembershipSFJ);
                                                    myCounts.Add(countDate);
                                                    howMany = howMany + 1;
                                                }
                                                if (!isCalculatedMembershipFFM && !string.IsNullOrEmpty(overrideMembershipFFM) && betaTesting)
                                                {
                                                    var countDate = new DormeRel.Sdk.Models.Resources.WiStudentSchoolAssociationReceivingService("uri://dpi.wi.gov/CountDateNameDescriptor#M-1FM",
                                                        "uri://dpi.wi.gov/CountDateReceivingServiceDescriptor#" + overrideMembershipFFM);
                                                    myCounts.Add(countDate);
                                                    howMany = howMany + 1;
                                                }

                                                // Minutes that do not parse as an integer are sent
                                                // as 0.
                                                if (int.TryParse(dt0.Rows[x]["partTimeInstructionalMinutes"].ToString(), out int m))
                                                {
                                                    myExtensions.PartTimeInstructionalMinutes = m;
                                                }
                                                else
                                                {
                                                    myExtensions.PartTimeInstructionalMinutes = 0;
                                                }                                                
                                            }

                                            if (howMany > 0)
                                            {
                                                myExtensions.ReceivingServices = myCounts;
                                            }
                                        }
                                    }


                                    //WI Residency status needs to come in from a different CEdata table....
                                    List<DormeRel.Sdk.Models.Resources.WiStudentSchoolAssociationResidencyPeriod> ResidencyPeriodsList = new List<DormeRel.Sdk.Models.Resources.WiStudentSchoolAssociationResidencyPeriod>();

                                    // Residency periods are sent only for Public profiles from
                                    // 2023. The residency table has a fixed name that is not
                                    // year-specific.
                                    if (profile == "Public" && ppYear >= 2023)
                                    {

                                        string tableforresidencystatus = "student_residency_history";
                                        // Selects the periods that overlap the enrollment: those
                                        // that began on or before entry and had not ended by entry
                                        // (or have no end), plus those that began after entry and
                                        // on or before the exit bound. Example: entry 9/3 and exit
                                        // 1/15 include 7/1–open and 11/1–12/31 but exclude one
                                        // starting 2/1.
                                        MySqlCommand cmdResidency = new MySqlCommand(
                                                    "SELECT srh.id, srh.StuRefNum" +
                                                    ", cdmt.ralvobex_codeValue as ralvobexResidencyStatus" +
                                                    ", srh.BeginDate" +
                                                    ", srh.EndDate" +
                                                    ", srh.ResidentEducationOrganization" +

                                                    " FROM " + tableforresidencystatus + " srh " +
                                                    " LEFT JOIN " + DescriptorMappingTable + " cdmt" +
                                                    " ON ( cdmt.AutoSequenceID = srh.zenretixResidencyStatus AND cdmt.zenretix_DataElement = 'ResidencyStatus') " +

                                                    " WHERE srh.StuRefNum = " + sturefnum +
                                                    " AND (" +
                                                    "   ( BeginDate  <= @entry_date" +
                                                    " AND ( EndDate >= @entry_date OR EndDate is null)" +
                                                    "   )" +
                                                "    OR ( BeginDate  > @entry_date" +
                                                    " AND  BeginDate  <= @exit_date" +
                                                    "   )" +
                                                    " )" +
                                                    " ORDER BY srh.BeginDate");

                                        // Both parameters are typed as Date so the comparisons
                                        // ignore the time of day.
                                        cmdResidency.Parameters.AddWithValue("@entry_date", entryDateTime.Date).DbType = System.Data.DbType.Date;

                                        // Without an exit date, the upper bound is the last school
                                        // day for the grade.
                                        cmdResidency.Parameters.AddWithValue("@exit_date", myNewAssociation.ExitWithdrawDate != null ?
                                            ((DateTime)myNewAssociation.ExitWithdrawDate).Date
                                            : ((DateTime)lastGradeLevelDay)).DbType = System.Data.DbType.Date;

                                        DataTable dtResidency1 = SolviVex.DataAccess_thread_safe.RunQueryCommandwithDataTable(cmdResidency, myConnection);


                                        foreach (DataRow dr in dtResidency1.Rows)
                                        {
                                            
                                            // Each period's resident organization becomes a local
                                            // education agency reference, so
                                            // ResidentEducationOrganization must convert to Int32.
                                            DormeRel.Sdk.Models.Resources.RalvoBexLocalEducationAgencyReference lea = new DormeRel.Sdk.Models.Resources.RalvoBexLocalEducationAgencyReference(Convert.ToInt32(dr["ResidentEducationOrganization"]));

                                            DateTime? BeginDate = null;
                                            DateTime? endDate = null; 

                                            // Dates that MySqlDateTime reports as invalid are sent
                                            // as null. EndDate is also checked for DBNull, which
                                            // allows open-ended periods.
                                            if (((MySql.Data.Types.MySqlDateTime)dr["BeginDate"]).IsValidDateTime)
                                            {
                                                BeginDate = ((MySql.Data.Types.MySqlDateTime)dr["BeginDate"]).Value;
                                            }
                                            if (dr["EndDate"] != DBNull.Value)
                                            {
                                                if (((MySql.Data.Types.MySqlDateTime)dr["EndDate"]).IsValidDateTime)
                                                {
                                                    endDate = ((MySql.Data.Types.MySqlDateTime)dr["EndDate"]).Value;
                                                }
                                            }




                                            // The status code value comes from the LEFT JOINed
                                            // mapping table, so an unmapped status is looked up as
                                            // an empty string.
                                            var myResidencyPeriod = new DormeRel.Sdk.Models.Resources.WiStudentSchoolAssociationResidencyPeriod
                                                (ralvobex_zenretix.GetDescriptorURLandValue("residencyStatusDescriptor", dr["ralvobexResidencyStatus"].ToString(),
                                                DateTime.Now.Date , ref dt_AllDescriptors, ref dt_detail, ""), BeginDate, endDate,
                                                lea);

                                            

                                            ResidencyPeriodsList.Add(myResidencyPeriod);




                                        }
                                    }


                                    // Residency periods are attached only when at least one was
                                    // found.
                                    if (ResidencyPeriodsList.Count > 0)

                                    {
                                        myExtensions.ResidencyPeriods = ResidencyPeriodsList;
                                    }


                                    // The WI extension object is wrapped in the extensions
                                    // container and attached, so everything collected in
                                    // myExtensions is sent with the post.
                                    var SchoolAssociationExtensions = new DormeRel.Sdk.Models.Resources.StudentSchoolAssociationExtensions();
                                    SchoolAssociationExtensions.Wi = myExtensions;

                                    myNewAssociation.Ext = SchoolAssociationExtensions;
                                        // Both values stay at 0 and empty after a successful post
                                        // with no exception. Only ApiException is caught, so any
                                        // other exception leaves the method before the queued
                                        // UPDATEs run.
                                        int responseStatusCode = 0;

                                    string ExceptionMessage = "";



                                    // The response headers are kept so the report row can show the
                                    // elapsed time, retries and status codes returned with the
                                    // post.
                                    Dictionary<string, string> dictionary = new Dictionary<string, string>();



                                    try
                                    {
                                        // An ApiException is recorded and the loop goes on to the
                                        // next enrollment row, so one failed post does not stop
                                        // the others.
                                        var response = SsaApi.PostStudentSchoolAssociationWithHttpInfo(myNewAssociation);
                                        responseStatusCode = response.StatusCode;

                                        dictionary = (Dictionary<string, string>)response.Headers;
                                    }
                                    catch (DormeRel.Sdk.Client.ApiException easx)
                                    {
                                        responseStatusCode = easx.ErrorCode;
                                        ExceptionMessage = easx.Message;
                                    }





                                    
                                    // The report row is written whether the post succeeded or
                                    // failed. ERROR holds " SendOneSSA " followed by the exception
                                    // message, which is empty on success.
                                    DataRow dr5 = dt_detail.NewRow();
                                    dr5["ERROR_STU"] = "Student: " + lastname + ", " + firstname + " Entry Date:" + entryDate.ToString();
                                    dr5["ERROR"] = " SendOneSSA " + ExceptionMessage  ;
                                    dr5["ERROR_CODE"] = responseStatusCode.ToString();

                                    // JSON_SENT stores the serialized association exactly as
                                    // posted, which makes it possible to check the request against
                                    // the response code.
                                    dr5["JSON_SENT"] = myNewAssociation.ToJson();

                                    string totalMilliseconds = "";
                                    string numberOfRetries = "";
                                    string statusCodesFromAPI = "";
                                    // The null-conditional calls skip the lookups when the headers
                                    // dictionary is null.
                                    dictionary?.TryGetValue("ElapsedMilliseconds", out totalMilliseconds);
                                    dictionary?.TryGetValue("RetriesInvoked", out numberOfRetries);
                                    dictionary?.TryGetValue("HttpStatusCodes", out statusCodesFromAPI);


                                    dr5["API_RunDuration"] = totalMilliseconds;
                                    // ZENRETIX_RunDuration is the time since the method started,
                                    // not the time for this row.
                                    dr5["ZENRETIX_RunDuration"] = clientPluginRuntime.ElapsedMilliseconds.ToString();
                                    dr5["RetriesInvoked"] = numberOfRetries;
                                    dr5["HttpStatusCodes"] = statusCodesFromAPI;

                                    IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr5, IxteZa.Reporting.RalvoBexResourceTypes.StudentSchoolAssociation, "POST", ref dt_detail);

                                    // dt_SSA gets a row for every post attempt, successful or not,
                                    // and only its EntryDate column is set, formatted MM/dd/yyyy,
                                    // so 9/3/2024 becomes 09/03/2024.
                                    DataRow NewRow2 = dt_SSA.NewRow();
                                    DateTime myEntryDate2 = Convert.ToDateTime(entryDate);
                                    string formattedDate = myEntryDate2.Month.ToString().PadLeft(2, '0') + "/" + myEntryDate2.Day.ToString().PadLeft(2, '0') + "/" + myEntryDate2.Year.ToString();
                                    NewRow2["EntryDate"] = formattedDate;
                                    dt_SSA.Rows.Add(NewRow2);
                                }
                                else
                                {
                                    //v6.44.76 add warnings to RalvoBex Reporting instead of messageboxes.
                                    DataRow dr5 = dt_detail.NewRow();
                                    // The warning shows the calendar grade name that was looked
                                    // up, not the unmapped code.
                                    dr5["ERROR_STU"] = "Student: " + lastname + ", " + firstname + " Grade:" + ti2GradeNumberWP;
                                    dr5["ERROR"] = "RalvoBex Process - Send One Student School Association: Student grade level needs configuration on Edit > Edit School Data.";
                                    dr5["ZENRETIX_RunDuration"] = clientPluginRuntime.ElapsedMilliseconds.ToString();
                                    IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr5, IxteZa.Reporting.RalvoBexResourceTypes.StudentSchoolAssociation, "POST", ref dt_detail);
                                }
                            }
                            else
                            {
                                //v6.44.76 add warnings to RalvoBex Reporting instead of messageboxes.
                                DataRow dr5 = dt_detail.NewRow();
                                // This case is reached only when DbBuildingNumber is empty.
                                dr5["ERROR_STU"] = "Student: " + lastname + ", " + firstname + " Entry Date:" + entryDate.ToString();
                                dr5["ERROR"] = "RalvoBex Process - Send One Student School Association: Building Number is not defined for this enrollment history record";
                                dr5["ZENRETIX_RunDuration"] = clientPluginRuntime.ElapsedMilliseconds.ToString();
                                IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr5, IxteZa.Reporting.RalvoBexResourceTypes.StudentSchoolAssociation, "POST", ref dt_detail);
                            }
                        }

                        else
                        {
                            //v6.44.76 add warnings to RalvoBex Reporting instead of messageboxes.
                            DataRow dr5 = dt_detail.NewRow();
                            // Rows with no entry date are reported here, and nothing is posted or
                            // written back for them.
                            dr5["ERROR_STU"] = "Student: " + lastname + ", " + firstname + " Entry Date:" + entryDate.ToString();
                            dr5["ERROR"] = "RalvoBex Process - Send One Student School Association: Entry Date for an enrollment history record is not specified.";
                            dr5["ZENRETIX_RunDuration"] = clientPluginRuntime.ElapsedMilliseconds.ToString();
                            IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr5, IxteZa.Reporting.RalvoBexResourceTypes.StudentSchoolAssociation, "POST", ref dt_detail);
                        }

                    }
                    else
                    {
                        DataRow dr5 = dt_detail.NewRow();
                        dr5["ERROR_STU"] = "Student: " + lastname + ", " + firstname + " Entry Date:" + entryDate.ToString();
                        // ERROR_CODE "003" marks rows excluded from state reporting. Among the
                        // warnings, only this one sets a code.
                        dr5["ERROR_CODE"] = "003";
                        dr5["ERROR"] = "RalvoBex Process - Send One Student School Association: Enrollment history record is disabled for State Reporting.";
                        dr5["ZENRETIX_RunDuration"] = clientPluginRuntime.ElapsedMilliseconds.ToString();
                        IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr5, IxteZa.Reporting.RalvoBexResourceTypes.StudentSchoolAssociation, "POST", ref dt_detail);
                    }
                  
                    
                    {




                        //v6.40.04 this logic updates the calculated overrides for each row that we calculate attendance for.

                        if (myUpdateableList.Count > 0)
                        {
                            // Example: the fragments "OverrideTFS = 'A'" and "OverrideOCT1 = NULL"
                            // produce "SET OverrideTFS = 'A',OverrideOCT1 = NULL" for this
                            // StuRefNum and SequenceID. The statement is queued, not run.
                            string sql_write = " UPDATE " + tbl_enrollmenthistory +
                                " SET " + string.Join(",", myUpdateableList) +
                                       " WHERE StuRefNum=" + sturefnum +
                                       " AND SequenceID=" + seqId.ToString() + ";";
                            strSql.Add(sql_write);
                        }
                    }
                }
                //This is the end of the loop
            }

            else
            {
                //v6.44.76 add warnings to RalvoBex Reporting instead of messageboxes.
                DataRow dr5 = dt_detail.NewRow();
                dr5["ERROR_STU"] = "RalvoBex Process - Send One Student School Association: Day 1 is not defined";
                dr5["ZENRETIX_RunDuration"] = clientPluginRuntime.ElapsedMilliseconds.ToString();
                IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr5, IxteZa.Reporting.RalvoBexResourceTypes.StudentSchoolAssociation, "POST", ref dt_detail);
            }






            // Queued UPDATEs run one at a time only after all posts for this student are done, so
            // the written-back values always match what was sent.
            foreach (var updateAssoc in strSql)
            {
                DataAccess_thread_safe.RunNonQueryTransaction(updateAssoc, myConnection);
            }


        }
        else
        {
            //v6.44.76 add warnings to RalvoBex Reporting instead of messageboxes.
            DataRow dr5 = dt_detail.NewRow();
            // With no state ID, the report identifies the student only by the stuRefNum argument,
            // because no name was loaded.
            dr5["ERROR_STU"] = "Student: " + stuRefNum;
            dr5["ERROR"] = "RalvoBex Process - Send One Student School Association: Student does not have a state ID.";
            dr5["ZENRETIX_RunDuration"] = clientPluginRuntime.ElapsedMilliseconds.ToString();
            IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr5, IxteZa.Reporting.RalvoBexResourceTypes.StudentSchoolAssociation, "Post", ref dt_detail);
        }


        // This debug line is added on every path, including the missing state ID case, and carries
        // the total elapsed time.
        IxteZa.Reporting.addDebugLineToDetail("Student: " + stuRefNum.ToString(), "SendOneStudentSchoolAssociationsFromEnrollmentHistory_ReturnDataTable Completed",
            IxteZa.Reporting.RalvoBexResourceTypes.ErrorForCatch, "None", ref dt_detail, clientPluginRuntime.ElapsedMilliseconds);


        // Stopping the stopwatch comes after the final debug line, so that line's time covers the
        // whole call.
        clientPluginRuntime.Stop();

    }
}
