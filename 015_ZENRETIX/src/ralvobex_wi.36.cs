/*
 * Builds StudentSchoolAssociation resources for one student in one building from local enrollment
 * history and posts them through the SDK client, adding WI extension data: grade level, exit,
 * attendance, term completion, expected transfer and count-date receiving services. Year-specific
 * table names, the school profile and the building's special count dates are read once at the
 * start. Each enrollment row then drives lookups, attendance calculations, a POST and a report
 * row. Values calculated for a row are gathered as SET fragments, and the UPDATE statements built
 * from them run only after the loop. The caller shares the descriptor table and the detail and SSA
 * report tables by reference.
 */
using DormeRel.Sdk.Client;
using DormeRel.Sdk.v3.Models.Resources;
using HtmlAgilityPack;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Web;
using System.Xml.Serialization;
using static IxteZa.Reporting;

public partial class ralvobex_wi : ralvobex_zenretix
{

    #region Student School Association
    /// <summary>
    /// Builds and posts one StudentSchoolAssociation to the RalvoBex API for each enrollment history
    /// row of the given student in building dbBldgNum. Each row is computed, sent and logged in
    /// turn. Every row, sent or skipped, adds one row to dt_detail. A sent row also adds its entry
    /// date to dt_SSA. Calculated attendance and count date statuses are queued as UPDATE
    /// statements and written back to the enrollment history table after all rows are done.
    /// </summary>
    public static void SendOneStudentSchoolAssociationsFromEnrollmentHistory_ReturnDataTable_v3(MySql.Data.MySqlClient.MySqlConnection myConnection,
        string stuRefNum, string stateId, int dbBldgNum, ref DataTable dt_AllDescriptors, string yearXXYY, Configuration clientConfigV7,
        ref DataTable dt_detail, ref DataTable dt_SSA, string grade, string kindergartenGroup)
    {
        // Started before any query, and its elapsed time goes into every report row.
        // ZENRETIX_RunDuration is therefore the time since the method began, growing across rows,
        // not the time taken by one row.
        Stopwatch stopWatch01 = new Stopwatch();
        stopWatch01.Start();
        // Enrollment history, students and the attendance view are per-year tables whose names
        // come from yearXXYY. The school data table name also depends on dbBldgNum, so the count
        // dates read below belong to that building.
        string SqlTable_EnrollmentHistory = SqlTableDefinitions_Thread_Safe.GetAYearTablename("EnrollmentHistory_WI", yearXXYY);
        string SqlTable_Students = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
        string SqlTable_Attendance = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Attendance_View", yearXXYY);
        string SqlTableSysInfo_SchoolData = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("SysInfo_SchoolData", yearXXYY, dbBldgNum);
        // These lookup tables are not year-specific and are joined by their fixed names.
        string Static_AttendanceDropCodes_WI = "Static_AttendanceDropCodes_WI";
        string Static_KindergartenGroups = "static_kindergartengroups";
        string SqlTable_static_completedtermcodes_wi = "static_completedtermcodes_wi";
        string SqlTable_static_programschedulecodes_WI = "static_programschedulecodes_WI";

        // Holds one UPDATE per enrollment row that calculated something. The statements run at the
        // end of the method, in row order, after every POST has been attempted.
        List<string> SqlUpdates = new List<string>();
        // schoolType is compared below only to "Public" and "Choice". Any other value gets neither
        // the public-only FTE, residency and membership elements nor the Choice-only participant
        // flag, but still sends the repeat grade indicator.
        string schoolType = GetProfile(myConnection, yearXXYY);

        // stuRefNum is placed into the SQL text, so only a value that parses as a long is used,
        // rewritten from the parsed number. For example "00123" becomes "123", and an empty or
        // non-numeric value becomes "0".
        string stuRefNumSql = long.TryParse(stuRefNum, out long stuRefNumValue) ? stuRefNumValue.ToString() : "0";

        // Reads the building's special dates. Only row 0 is read later. When there is no row, the
        // per-row loop is skipped and a single "Day 1 is not defined" report row is written
        // instead.
        DataTable dt_AllDays = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(@"SELECT ThirdFridayDate, OctoberOneChildCountDate, MembershipThirdFridayDate, MembershipSecondFridayJanDate, MembershipFirstFridayMayDate FROM " + SqlTableSysInfo_SchoolData + @";", myConnection);
        // Joins the student's enrollment rows in this building to the student record, and through
        // a LEFT JOIN to the drop-code table. ExitCode is therefore the alpha drop code, or empty
        // when the stored exit code has no match. IsPrimaryEnrollment is 1 only for EnrollmentType
        // 'P'. Rows are limited to students flagged for state reporting, to the given building and
        // student, and to Grade other than 98.
        DataTable dt_CEH = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(@"" +
                   "Select s.StuRefNum " +
                   ", s.IsMember " +
                   ", Date_Format(s.DateOfBirth, '%m/%d/%Y') AS BirthDate " +
                   ", s.BuildingNumber " +
                   ", s.LastName " +
                   ", s.FirstName " +
                   ", IFNULL(s.MiddleName, '') AS MiddleName " +
                   ", IFNULL(s.SuffixName, '') AS SuffixName " +
                   ", s.StudentID AS LocalId " +
                   ", s.Credential " +
                   ", e.SequenceID " +
                   ", e.DbBuildingNumber " +
                   ", e.EnrollmentType " +
                   ", (CASE WHEN e.EnrollmentType = 'P' THEN 1 ELSE 0 END ) AS IsPrimaryEnrollment" +
                   ", e.IsRepeatGrade " +
                   ", e.IsCompletedSchoolTerm " +
                   ", e.IsPrivateSchoolChoiceParticipant " +
                   ", e.IsCalculatedAttendance " +
                   ", e.ActualDaysAttendance " +
                   ", e.PossibleDaysAttendance " +
                   ", e.EntryCode " +
                   ", d.DropCodeAlpha AS ExitCode " +
                   ", e.EntryDate " +
                   ", e.ExitDate " +
                   ", e.ExpectedTransferEducationOrganization " +
                   ", e.ExpectedTransferSchool " +
                   ", e.IsCalculatedTFS " +
                   ", e.OverrideTFS " +
                   ", e.IsCalculatedOCT1 " +
                   ", e.OverrideOCT1 " +
                   ", e.IsCalculatedMembershipTFS " +
                   ", e.OverrideMembershipTFS " +
                   ", e.IsCalculatedMembershipSFJ " +
                   ", e.OverrideMembershipSFJ " +
                   ", e.IsCalculatedMembershipFFM " +
                   ", e.OverrideMembershipFFM " +
                   ", e.ResidencyStatus" +
                   ", e.FTE" +
                   ", e.partTimeInstructionalMinutes" +
                   ", e.IncludeInSR " +
                   " FROM " + SqlTable_EnrollmentHistory + " e " +
                   " JOIN " + SqlTable_Students + " s ON s.StuRefNum = e.StuRefNum " +
                   " LEFT JOIN " + Static_AttendanceDropCodes_WI + " d ON d.DropCode = e.ExitCode " +
                   " WHERE s.IsIncludeInStateReporting = 1 " +
                   " AND e.DbBuildingNumber = " + dbBldgNum.ToString() +
                   " AND s.StuRefNum=" + stuRefNumSql +
                   " AND s.Grade!=98;", myConnection);
        // yearXXYY holds two two-digit years, so "2223" gives schoolYearShortNum 2022 and
        // schoolYearShortNum1 2023. The first value gates the public FTE, residency and membership
        // elements from 2022 on. The second chooses where term completion is sent.
        short schoolYearShortNum = Convert.ToInt16("20" + yearXXYY.Substring(0, 2));
        short schoolYearShortNum1 = Convert.ToInt16("20" + yearXXYY.Substring(2, 2));


        if (dt_AllDays.Rows.Count > 0)
        {
            // Each enrollment row is handled on its own and ends either in a POST or in a skip
            // report row. Its own sqlUpdatesPart list becomes at most one UPDATE.
            for (int i = 0; i < dt_CEH.Rows.Count; i++)
            {

                string lastName = dt_CEH.Rows[i]["LastName"].ToString();
                string firstName = dt_CEH.Rows[i]["FirstName"].ToString();
                string stuRef = dt_CEH.Rows[i]["StuRefNum"].ToString();
                string credential = dt_CEH.Rows[i]["Credential"].ToString();

                string entryDate = dt_CEH.Rows[i]["EntryDate"].ToString();
                // SequenceID, together with StuRefNum, identifies the enrollment row that the
                // UPDATE built at the end of this iteration writes back to.
                int sequenceId = Convert.ToInt16(dt_CEH.Rows[i]["SequenceID"]);

                // Collects fragments such as "OverrideTFS = 'A'" for this row only. They are
                // joined with commas into one SET clause when the row is finished, whatever the
                // POST returned.
                List<string> sqlUpdatesPart = new List<string>();

               
                // A row with IncludeInSR false is not sent. It gets a report row with ERROR_CODE
                // "003" and queues no update, because the fragment list stays empty.
                if (Convert.ToBoolean(dt_CEH.Rows[i]["IncludeInSR"]))
                {

                    // An empty EntryDate stops the row before any lookup. A null column also
                    // converts to "". The association's entry date and every day-number range
                    // below are built from this value.
                    if (entryDate != "")    //Entry Date is required
                    {
                        string studentDbBuildingNum = dt_CEH.Rows[i]["DbBuildingNumber"].ToString();


                        // DbBuildingNumber drives the grade, calendar and attendance lookups. An
                        // empty value produces a report row instead of a POST.
                        if (studentDbBuildingNum != "")  //database building number is required
                        {
                            int studentDatabaseBuildingNum = Convert.ToInt32(studentDbBuildingNum);

                            string gradeLevelDescriptor = "";
                            string gradelevelName = "";

                            // Grade "00" takes both the grade level descriptor and the grade name
                            // from the kindergarten group, so the calendar lookup below uses the
                            // group's name. Every other grade uses the grade code for both.
                            if (grade == "00")
                            {
                                gradeLevelDescriptor =
                                    GetKindergartenGroupRalvobexGradeLevelCode(myConnection, kindergartenGroup,
                                        studentDatabaseBuildingNum, yearXXYY, out gradelevelName);

                                string programscheduleDescriptor = GetProgramScheduleDescription(myConnection,
                                    kindergartenGroup, studentDatabaseBuildingNum, yearXXYY);
                            }
                            else
                            {
                                gradeLevelDescriptor = GetGradeLevelDescriptorValueFromCode(myConnection, yearXXYY,
                                    grade);
                                gradelevelName = grade;
                            }

                            // Resolves the descriptor value to the gradeLevelUrl sent on the
                            // association. The descriptor table and the detail report are both
                            // passed to the helper by reference.
                            string gradeLevelUrl = GetDescriptorURLandValue("GradeLevelDescriptors",
                                gradeLevelDescriptor, DateTime.Now, ref dt_AllDescriptors, ref dt_detail);


                            // lastDayOfYear is a day number held as a string. It bounds the
                            // attendance queries when it is non-empty; when empty, those queries
                            // join every attendance day. schoolYear0curDate is that day turned
                            // back into a date string using dt_AllDays.
                            string lastDayOfYear = QuaneNia.Calendar.GetLastSchoolDayOfYearDayNumberForBuildingAndGradeName(myConnection, studentDatabaseBuildingNum, yearXXYY, gradelevelName);
                            string schoolYear0curDate = GetDateStrFromDayNumber(lastDayOfYear, dt_AllDays);

                            // entryDate was already checked to be non-empty, so the parsed entry
                            // date always replaces the DateTime.Now default.
                            DateTime entryDateTime = DateTime.Now;
                            if (entryDate != "")
                                entryDateTime = DateTime.Parse(entryDate);

                            string exitDate = dt_CEH.Rows[i]["ExitDate"].ToString();
                            string exitCode = dt_CEH.Rows[i]["ExitCode"].ToString();

                            // The school reference is looked up from the student record's
                            // BuildingNumber, not from the enrollment's DbBuildingNumber. The
                            // student reference uses the stateId argument rather than a column of
                            // the row.
                            DormeRel.Sdk.v3.Models.Resources.RalvoBexSchoolReference ralvobexSchoolRef =
                        new DormeRel.Sdk.v3.Models.Resources.RalvoBexSchoolReference(GalmeNia.Common_thread_safe.GetSchoolId(dt_CEH.Rows[i]["BuildingNumber"].ToString(), myConnection, yearXXYY), null);

                            DormeRel.Sdk.v3.Models.Resources.RalvoBexStudentReference ralvobexStudentRef = new DormeRel.Sdk.v3.Models.Resources.RalvoBexStudentReference(stateId);


                            // A fresh Guid is the resource id on every POST, so no two rows or
                            // runs share one. Every optional member starts as null and is filled
                            // below only when the source data has a value.
                            RalvoBexStudentSchoolAssociation ralvobexStuEnrollment = new RalvoBexStudentSchoolAssociation(Guid.NewGuid().ToString(),
                                entryDateTime, null, null, null, ralvobexSchoolRef, null, ralvobexStudentRef, null, null,
                                null, gradeLevelUrl, null, null, null, null, null, null, null, null, null, null, null, null);

                            // ExitWithdrawDate and the exit type descriptor are each set only when
                            // their own column is non-empty, so an open enrollment is sent with no
                            // exit data. The descriptor suffix is the alpha drop code from the
                            // join.
                            if (exitDate != "")
                                ralvobexStuEnrollment.ExitWithdrawDate = System.Convert.ToDateTime(exitDate);
                            if (exitCode != "")
                                ralvobexStuEnrollment.ExitWithdrawTypeDescriptor = "uri://dpi.wi.gov/exitWithdrawTypeDescriptor#" + exitCode;

                            //determine if Primary or Non-Primary School
                            //this is required for WI so we do not need to check for existence of value
                            bool isprimarySchool = Convert.ToBoolean(dt_CEH.Rows[i]["IsPrimaryEnrollment"]);
                            // The CASE in the query gives false for any EnrollmentType other than
                            // 'P'. This flag also decides below whether term completion is sent at
                            // all.
                            ralvobexStuEnrollment.PrimarySchool = isprimarySchool;

                            // Left null for Choice schools; every other profile sends
                            // IsRepeatGrade.
                            if (schoolType != "Choice")
                            {
                                ralvobexStuEnrollment.RepeatGradeIndicator = Convert.ToBoolean(dt_CEH.Rows[i]["IsRepeatGrade"]);
                            }


                            if (schoolType == "Public" && schoolYearShortNum >= 2022)
                            {
                                // FTE is divided by 100, so 50 is sent as 0.5 and 100 as 1. A
                                // value that does not parse, including an empty one, sends 0.
                                ralvobexStuEnrollment.FullTimeEquivalency = (Double.TryParse(dt_CEH.Rows[i]["FTE"].ToString(), out double newd) ? newd / 100 : 0);
                                string residencyStatus = dt_CEH.Rows[i]["ResidencyStatus"].ToString();
                                // The residency descriptor is only added when the column is
                                // non-empty, so an empty residency leaves the member null.
                                if (residencyStatus != "")
                                    ralvobexStuEnrollment.ResidencyStatusDescriptor = "uri://dpi.wi.gov/ResidencyStatusDescriptor#" + residencyStatus;
                            }

                            //extension
                            WiStudentSchoolAssociationExtension ralvobexStuAssociationExtension = new WiStudentSchoolAssociationExtension();


                            // Assigned and used only for Choice schools. Other profiles leave
                            // PrivateSchoolChoiceProgramParticipant unset on the extension.
                            bool isPrivateSchoolChoiceParticipant_bool;
                            if (schoolType == "Choice")
                            {
                                isPrivateSchoolChoiceParticipant_bool = Convert.ToBoolean(dt_CEH.Rows[i]["IsPrivateSchoolChoiceParticipant"]);
                                ralvobexStuAssociationExtension.PrivateSchoolChoiceProgramParticipant = isPrivateSchoolChoiceParticipant_bool;
                            }

                            //The number of hours/days that the student is absent from school will only be captured and used for WISEdata and will be included in the calculations for the DPI Student Attendance, Truancy, and Dropout (WSADDS) Report.
                            // If ( Calculated Attendance data is true )
                            if (Convert.ToBoolean(dt_CEH.Rows[i]["IsCalculatedAttendance"]))
                            {


                                // The calculated path rebuilds attendance from daily records
                                // instead of sending the stored ActualDaysAttendance and
                                // PossibleDaysAttendance, and it queues the results to be written
                                // back to the enrollment row.
                                DataTable dt_ATT_Days;

                                string SQLSTR1 = "";
                                // The two query forms differ only in the attendance join. With a
                                // last school day, only day numbers 1 through that day join;
                                // without one, every attendance day for the student joins. The
                                // LEFT JOIN's NULL day numbers and AM/PM codes become 0, so a
                                // student with no attendance still returns a row.
                                if (lastDayOfYear.Length > 0)
                                {
                                    SQLSTR1 = "SELECT s.StuRefNum " +
                                         ", s.FirstName, s.LastName, s.Grade " +
                                         ", CASE WHEN s.Grade=0 THEN s.KindergartenGroup ELSE 0 END AS KindergartenGroup " +
                                                       ", a.DayNumber AS dummydaynum" +
                                                       ", (CASE WHEN a.DayNumber IS NULL THEN 0 ELSE a.DayNumber END) AS DayNumber" +
                                                       ", (CASE WHEN a.AmCode IS NULL THEN 0 ELSE a.AmCode END) AS AMcode " +
                                                       ", (CASE WHEN a.PmCode IS NULL THEN 0 ELSE a.PmCode END) AS PMcode " +
                                                       ", a.DropCode " +
                                                       " FROM " + SqlTable_Students + " s " +
                                                       " LEFT JOIN " + SqlTable_Attendance + " a ON s.StuRefNum = a.StuRefNum AND a.DayNumber BETWEEN 1 AND " + lastDayOfYear + " " +
                                                       " WHERE s.StuRefNum = " + stuRef + " ORDER BY DayNumber;";
                                }
                                else
                                {
                                    SQLSTR1 = "SELECT s.StuRefNum " +
                                                    ", s.FirstName, s.LastName, s.Grade " +
                                                    ", CASE WHEN s.Grade=0 THEN s.KindergartenGroup ELSE 0 END AS KindergartenGroup " +
                                                   ", a.DayNumber AS dummydaynum" +
                                                   ", (CASE WHEN a.DayNumber IS NULL THEN 0 ELSE a.DayNumber END) AS DayNumber" +
                                                   ", (CASE WHEN a.AmCode IS NULL THEN 0 ELSE a.AmCode END) AS AMcode " +
                                                   ", (CASE WHEN a.PmCode IS NULL THEN 0 ELSE a.PmCode END) AS PMcode " +
                                                   ", a.DropCode " +
                                                   " FROM " + SqlTable_Students + " s " +
                                                   " LEFT JOIN " + SqlTable_Attendance + " a ON s.StuRefNum = a.StuRefNum " +
                                                   " WHERE s.StuRefNum = " + stuRef + " ORDER BY DayNumber;";
                                }
                                // The raw day rows are passed with the building and year to the
                                // helper. The table it returns is the day input for
                                // WISEdata_CalcAttendance below.
                                dt_ATT_Days = RalraTo.Attendance_thread_safe.CalcAttendanceSpecialDays_WISEdata(SQLSTR1, studentDatabaseBuildingNum, yearXXYY, myConnection);

                                // The second query supplies the student row with tardy, absence,
                                // present and non-member totals set to 0.0, for the calculation to
                                // fill. The attendance join adds no columns, and DISTINCT
                                // collapses the repeated rows it produces into one.
                                string SQLSTR2 = "";
                                if (lastDayOfYear.Length > 0)
                                {
                                    SQLSTR2 = "SELECT DISTINCT   CONCAT(s.LastName, ', ', s.FirstName, ' ',IFNULL(s.MiddleName, '')) AS FullName " +
                                                  ", s.StudentID" +
                                                  ", s.FirstName" +
                                                  ", s.LastName" +
                                                  ", s.Grade" +
                                                  ", 0.0 AS TdyE" +
                                                  ", 0.0 AS TdyU" +
                                                  ", 0.0 AS TdyT" +
                                                  ", 0.0 AS AbsE" +
                                                  ", 0.0 AS AbsU" +
                                                  ", 0.0 AS AbsT" +
                                                   ", 0.0 AS PresT" +
                                                   ", 0.0 AS NonmT" +
                                                  ", s.County" +
                                                  ", s.Homeroom" +
                                                  ", s.StuRefNum" +
                                                  " FROM " + SqlTable_Students + " s " +
                                                  " LEFT JOIN " + SqlTable_Attendance + " a ON s.StuRefNum = a.StuRefNum AND a.DayNumber BETWEEN 1 AND " + lastDayOfYear + " " +
                                                  " WHERE s.StuRefNum = " + stuRef + ";";
                                }
                                else
                                {
                                    SQLSTR2 = "SELECT DISTINCT   CONCAT(s.LastName, ', ', s.FirstName, ' ',IFNULL(s.MiddleName, '')) AS FullName " +
                                                   ", s.StudentID" +
                                                   ", s.FirstName" +
                                                   ", s.LastName" +
                                                   ", s.Grade" +
                                                   ", 0.0 AS TdyE" +
                                                   ", 0.0 AS TdyU" +
                                                   ", 0.0 AS TdyT" +
                                                   ", 0.0 AS AbsE" +
                                                   ", 0.0 AS AbsU" +
                                                   ", 0.0 AS AbsT" +
                                                    ", 0.0 AS PresT" +
                                                    ", 0.0 AS NonmT" +
                                                   ", s.County" +
                                                   ", s.Homeroom" +
                                                   ", s.StuRefNum" +
                                                   " FROM " + SqlTable_Students + " s " +
                                                   " LEFT JOIN " + SqlTable_Attendance + " a ON s.StuRefNum = a.StuRefNum " +
                                                   " WHERE s.StuRefNum = " + stuRef + ";";
                                }

                                DataTable dt_Students = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(SQLSTR2, myConnection);

                                // Stays 0 only for an empty entryDate, which cannot reach this
                                // point after the entry-date check above.
                                int dayNumEntryDate = 0;
                                if (entryDate.Length > 0)
                                {
                                    dayNumEntryDate = GetDayNumForEntryDate(ref dt_AllDays, entryDate);
                                }

                                // exitDate may be empty for an open enrollment. The last school
                                // day, converted to a number, is passed with it to the helper that
                                // picks the exit day number.
                                int dayNumExitDate = GetDayNumForExitDate(ref dt_AllDays, exitDate, Convert.ToInt16(lastDayOfYear));

                                DataTable dt_AttendanceCalcs = new DataTable();

                                // Totals are computed over the entry-to-exit day numbers, and only
                                // row 0 of the result is read.
                                dt_AttendanceCalcs = RalraTo.Attendance_thread_safe.WISEdata_CalcAttendance(dt_ATT_Days, dt_Students, dayNumEntryDate, dayNumExitDate);

                                if (dt_AttendanceCalcs.Rows.Count > 0)
                                {
                                    // Possible days are absent plus present. With AbsT 4.5 and
                                    // PresT 170.5, PossibleDaysAttendance is 175 and
                                    // ActualDaysAttendance is 170.5, and both are queued for
                                    // write-back. If the result has no rows, both stay unset and
                                    // nothing is queued.
                                    double dbl_AbsT = Convert.ToDouble(dt_AttendanceCalcs.Rows[0]["AbsT"]);
                                    double dbl_PresT = Convert.ToDouble(dt_AttendanceCalcs.Rows[0]["PresT"]);
                                    double dbl_Poss = dbl_AbsT + dbl_PresT;


                                    ralvobexStuAssociationExtension.ActualDaysAttendance = dbl_PresT;
                                    ralvobexStuAssociationExtension.PossibleDaysAttendance = dbl_Poss;

                                    sqlUpdatesPart.Add("ActualDaysAttendance = " + dbl_PresT + ", PossibleDaysAttendance = " + dbl_Poss);
                                }

                            }
                            else
                            {
                                // When attendance is not calculated, the stored columns are sent
                                // unchanged and no attendance update is queued.
                                ralvobexStuAssociationExtension.ActualDaysAttendance = Convert.ToDouble(dt_CEH.Rows[i]["ActualDaysAttendance"]);
                                ralvobexStuAssociationExtension.PossibleDaysAttendance = Convert.ToDouble(dt_CEH.Rows[i]["PossibleDaysAttendance"]);
                            }

                            // Term completion is sent only for the primary enrollment. If the
                            // school year ends in 2020 or earlier (schoolYearShortNum1 <= 2020,
                            // e.g. "1920"), it goes on the WI extension as CompletedSchoolTerm.
                            // From "2021" on, it goes on the core TermCompletionIndicator.
                            if (isprimarySchool)
                            {
                                if (schoolYearShortNum1 <= 2020)
                                {
                                    ralvobexStuAssociationExtension.CompletedSchoolTerm = Convert.ToBoolean(dt_CEH.Rows[i]["IsCompletedSchoolTerm"]);
                                }
                                else
                                {
                                    ralvobexStuEnrollment.TermCompletionIndicator = Convert.ToBoolean(dt_CEH.Rows[i]["IsCompletedSchoolTerm"]);
                                }

                            }

                            // The raw EnrollmentType code becomes the suffix of one enrollment
                            // type descriptor. EnrollmentType 'P', for example, yields a
                            // one-element list whose descriptor ends in "#P".
                            string enrollmentType = dt_CEH.Rows[i]["EnrollmentType"].ToString();
                            List<WiStudentSchoolAssociationEnrollmentType> lst_EnrollmentType =
                                   new List<WiStudentSchoolAssociationEnrollmentType>();
                            WiStudentSchoolAssociationEnrollmentType enrtype =
                                new WiStudentSchoolAssociationEnrollmentType("uri://dpi.wi.gov/EnrollmentTypeDescriptor#" + enrollmentType);
                            lst_EnrollmentType.Add(enrtype);
                            ralvobexStuAssociationExtension.EnrollmentTypes = lst_EnrollmentType;

                            //ExpectedTransferEducationOrganization
                            String expectedTransferEducationOrganization
                                        = dt_CEH.Rows[i]["ExpectedTransferEducationOrganization"].ToString();
                            // An empty value or "0" means no expected transfer agency. Any other
                            // value is converted with Convert.ToInt32 to build the agency
                            // reference.
                            if (expectedTransferEducationOrganization.Length > 0 && (expectedTransferEducationOrganization != "0"))
                            {
                                DormeRel.Sdk.v3.Models.Resources.RalvoBexLocalEducationAgencyReference
                                    ralvoBexLocalEducationAgencyReference = new DormeRel.Sdk.v3.Models.Resources.RalvoBexLocalEducationAgencyReference(Convert.ToInt32(expectedTransferEducationOrganization));
                                ralvobexStuAssociationExtension.ExpectedTransferLocalEducationAgencyReference = ralvoBexLocalEducationAgencyReference;
                            }

                            //ExpectedTransferSchool
                            String expectedTransferSchool
                                        = dt_CEH.Rows[i]["ExpectedTransferSchool"].ToString();
                            // The same rule applies to the expected transfer school: empty or "0"
                            // is skipped, and any other value is converted to an Int32 school id.
                            if (expectedTransferSchool.Length > 0 && (expectedTransferSchool != "0"))
                            {
                                DormeRel.Sdk.v3.Models.Resources.RalvoBexSchoolReference
                                    ralvoBexSchoolReference = new DormeRel.Sdk.v3.Models.Resources.RalvoBexSchoolReference(Convert.ToInt32(expectedTransferSchool));
                                ralvobexStuAssociationExtension.ExpectedTransferSchoolReference = ralvoBexSchoolReference;
                            }



                            // Builds the count-date receiving services. This is the same condition
                            // as the outer entry-date check, so every row that reaches here enters
                            // the block.
                            if (dt_CEH.Rows[i]["EntryDate"].ToString() != "")
                            {

                                //DETERMINE Receiving Services
                                //if Entry Date <= 3FS value <= Exit Date THEN GET COUNT DATE STATUS AND ADD TO SEND

                                int entryDateDayNumber = GalmeNia.Common_thread_safe.FindClosestDayNumber(dt_CEH.Rows[i]["EntryDate"].ToString(), yearXXYY, true, myConnection);

                                // useDate picks the default end of the range when there is no exit
                                // date.
                                string useDate = "";
                                DateTime afdcurdate = Convert.ToDateTime(schoolYear0curDate);
                                DateTime afsjdate = Convert.ToDateTime(entryDate);

                                // If the year's last day is later than the entry date, the default
                                // end day is the entry date's own day; otherwise it is the last
                                // school day. For entry 09/06 and a last day of 06/09 in the next
                                // year, useDate is 09/06. A non-empty exitDate always replaces
                                // this default just below.
                                if (DateTime.Compare(afdcurdate.Date, afsjdate.Date) > 0)
                                    useDate = entryDate;
                                else
                                    useDate = schoolYear0curDate;

                                int exitDateDayNumber = GalmeNia.Common_thread_safe.FindClosestDayNumber(useDate, yearXXYY, true, myConnection);

                                if (exitDate.Length > 0)
                                    exitDateDayNumber = GalmeNia.Common_thread_safe.FindClosestDayNumber(exitDate, yearXXYY, true, myConnection);

                                // Count dates are only evaluated when the entry day is not after
                                // the end day. Otherwise the row gets no receiving services, no
                                // part-time minutes and no count-date updates.
                                if (entryDateDayNumber <= exitDateDayNumber)
                                {

                                    //for those programs that determine day number by using a third Friday and and October 1 st
                                    DataTable dt_AttendanceDaysforCOUNTDATES = RalraTo.Attendance_thread_safe.CalcAttendanceSpecialDays(
                                       "SELECT s.StuRefNum, " +
                                            " s.DbBuildingNumber AS Building, " +
                                            " s.BuildingNumber, s.FirstName, s.LastName, s.IsMember, s.IsIncludeInStateReporting, s.IncludeInAttendance, " +
                                            " s.Grade, " +
                                            " CASE WHEN s.Grade=0 THEN s.KindergartenGroup ELSE 0 END AS KindergartenGroup " +
                                            ", s.DateOfBirth, a.DayNumber as dummydaynum," +
                                            "(CASE WHEN a.DayNumber IS NULL THEN 0 ELSE a.DayNumber END) AS DayNumber," +
                                            "(CASE WHEN a.AMcode IS NULL THEN 0 ELSE a.AMcode END) AS AMcode, " +
                                            "(CASE WHEN a.PMcode IS NULL THEN 0 ELSE a.PMcode END) AS PMcode, " +
                                            "'000' AS CNT_DATE_STATUS, " +
                                            "ct.CompletedTermCode AS COMPLETED_TERM " +
                                            " FROM " + SqlTable_Students + " s " +
                                            " LEFT JOIN " + SqlTable_Attendance + " a ON s.StuRefNum = a.StuRefNum AND a.DayNumber BETWEEN " + entryDateDayNumber + " AND " + exitDateDayNumber + " " +
                                            " LEFT JOIN " + SqlTable_static_completedtermcodes_wi + " ct ON s.CompletedTerm = ct.CompletedTermCode " +
                                              " LEFT JOIN " + SqlTable_static_programschedulecodes_WI + " psc ON s.KindergartenGroup = psc.CodeNumber " +
                                            " WHERE s.StuRefNum=" + stuRef + ";", studentDatabaseBuildingNum, yearXXYY, myConnection);


                                    // Student row for the same range, with all totals set to zero.
                                    // GradeName is the kindergarten group description when Grade
                                    // is 0 and the grade otherwise. This table is shared by the
                                    // count-date CalcAttendance call and by every membership
                                    // recheck below.
                                    DataTable dt_Students = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(
                                                        "SELECT DISTINCT    CONCAT(s.LastName, ', ', s.FirstName, ' ',IFNULL(s.MiddleName, '')) AS FullName,  s.StudentID, " +
                                            " s.StuRefNum, s.FirstName, s.LastName, s.Grade " +
                                            ", s.BuildingNumber, s.DbBuildingNumber " +
                                            ", CAST((CASE WHEN s.Grade = 0 THEN kg.KindergartenGroupTypeDescription ELSE s.Grade END) AS CHAR) AS GradeName " +
                                            ", s.IsMember, s.IsIncludeInStateReporting, s.IncludeInAttendance, 0.0 AS TdyE, 0.0 AS TdyU" +
                                            ", 0.0 AS TdyT, 0.0 AS AbsE, 0.0 AS AbsU, 0.0 AS AbsT, 0.0 AS PresT, 0.0 AS NonmT, " +
                                            "s.ExpectedTransferEducationOrganization, s.ExpectedTransferSchool, " +
                                            "s.County, s.Homeroom, ct.CompletedTermCode AS COMPLETED_TERM " +
                                            " FROM " + SqlTable_Students + " s " +
                                            " LEFT JOIN " + SqlTable_Attendance + " a " +
                                            " ON s.StuRefNum = a.StuRefNum AND a.DayNumber BETWEEN " + entryDateDayNumber + " AND " + exitDateDayNumber + " " +
                                            " LEFT JOIN " + SqlTable_static_completedtermcodes_wi + " ct ON s.CompletedTerm = ct.CompletedTermCode " +
                                            " LEFT JOIN " + Static_KindergartenGroups + " kg ON kg.KindergartenGroupType = s.KindergartenGroup " +
                                            " WHERE s.StuRefNum=" + stuRef + ";", myConnection);


                                    // Each IsCalculated flag chooses between working out a
                                    // count-date status here and sending the stored override. The
                                    // override strings start from the stored values and are
                                    // replaced only on the calculated paths.
                                    bool isCalcOverrideTFS = Convert.ToBoolean(dt_CEH.Rows[i]["IsCalculatedTFS"]);
                                    bool isCalcOverrideOCT1 = Convert.ToBoolean(dt_CEH.Rows[i]["IsCalculatedOCT1"]);
                                    bool isCalcOverrideMSTFS = Convert.ToBoolean(dt_CEH.Rows[i]["IsCalculatedMembershipTFS"]);
                                    bool isCalcOverrideMSJS = Convert.ToBoolean(dt_CEH.Rows[i]["IsCalculatedMembershipSFJ"]);
                                    bool isCalcOverrideMSFG = Convert.ToBoolean(dt_CEH.Rows[i]["IsCalculatedMembershipFFM"]);

                                    string overrideTFS = dt_CEH.Rows[i]["OverrideTFS"].ToString();
                                    string overrideOCT1 = dt_CEH.Rows[i]["OverrideOCT1"].ToString();
                                    string overrideMSTFS = dt_CEH.Rows[i]["OverrideMembershipTFS"].ToString();
                                    string overrideMSSJS = dt_CEH.Rows[i]["OverrideMembershipSFJ"].ToString();
                                    string overrideMSFFM = dt_CEH.Rows[i]["OverrideMembershipFFM"].ToString();

                                    // The five special dates come from row 0 of dt_AllDays. An
                                    // empty date leaves its day number at 0, which skips both its
                                    // calculation and its calculated send.
                                    string specialDaysnew = dt_AllDays.Rows[0]["ThirdFridayDate"].ToString();
                                    int fsdnumnew = 0;
                                    string specialDaysnew_oc1 = dt_AllDays.Rows[0]["OctoberOneChildCountDate"].ToString();
                                    int fsdnumnew_oc1 = 0;
                                    string specialDaysnew_mwtff = dt_AllDays.Rows[0]["MembershipThirdFridayDate"].ToString();
                                    int fsdnumnew_mwtff = 0;

                                    string specialDaysnew_mwsff = dt_AllDays.Rows[0]["MembershipSecondFridayJanDate"].ToString();
                                    int fsdnumnew_mwsff = 0;

                                    string specialDaysnew_mwffm = dt_AllDays.Rows[0]["MembershipFirstFridayMayDate"].ToString();
                                    int fsdnumnew_mwffm = 0;


                                    List<DormeRel.Sdk.v3.Models.Resources.WiStudentSchoolAssociationReceivingService> lst_StudentReceivingServices = new List<WiStudentSchoolAssociationReceivingService>();

                                    int lstStudentCount = 0;


                                    // These count-date day numbers are looked up with the helper's
                                    // flag set to false, unlike the entry and end days above,
                                    // which pass true.
                                    if (specialDaysnew.Length > 0)
                                    {
                                        // Wisconsin-Specific Elements - Attendance Data
                                        // For each of the listed Calculated attendance days - find the count day status

                                        // Third Friday in September
                                        fsdnumnew = GalmeNia.Common_thread_safe.FindClosestDayNumber(specialDaysnew, yearXXYY, false, myConnection);


                                    }
                                    if (specialDaysnew_oc1.Length > 0)
                                    {
                                        //October 1 Child Count to meet October 1 reporting date
                                        fsdnumnew_oc1 = GalmeNia.Common_thread_safe.FindClosestDayNumber(specialDaysnew_oc1, yearXXYY, false, myConnection);


                                    }
                                    if (specialDaysnew_mwtff.Length > 0)
                                    {
                                        //Third Friday in September for Membership
                                        fsdnumnew_mwtff = GalmeNia.Common_thread_safe.FindClosestDayNumber(specialDaysnew_mwtff, yearXXYY, false, myConnection);

                                    }

                                    if (specialDaysnew_mwsff.Length > 0)
                                    {
                                        //second Friday in January for Membership
                                        fsdnumnew_mwsff = GalmeNia.Common_thread_safe.FindClosestDayNumber(specialDaysnew_mwsff, yearXXYY, false, myConnection);
                                    }

                                    if (specialDaysnew_mwffm.Length > 0)
                                    {
                                        //First Friday in May Count Date for Wisconsin Membership
                                        fsdnumnew_mwffm = GalmeNia.Common_thread_safe.FindClosestDayNumber(specialDaysnew_mwffm, yearXXYY, false, myConnection);
                                    }
                                    // All calculated statuses hang on the third Friday day number.
                                    // When fsdnumnew is 0, none of the five is calculated or sent
                                    // through the calculated rules, even if its own date resolves.
                                    // Only the stored overrides further down can still be sent.
                                    if (fsdnumnew > 0)
                                        if (isCalcOverrideTFS || isCalcOverrideOCT1 || isCalcOverrideMSTFS || isCalcOverrideMSJS || isCalcOverrideMSFG)
                                        {
                                            // Attendance over the entry-to-end range is used here
                                            // only as a gate. If the result has no rows, or no row
                                            // for this student, every override keeps its stored
                                            // value and is then sent under the calculated send
                                            // rules below.
                                            DataTable dt_AttendanceCalcsforCOUNTDATES = RalraTo.Attendance_thread_safe.CalcAttendance(dt_AttendanceDaysforCOUNTDATES, dt_Students, entryDateDayNumber, exitDateDayNumber);


                                            if (dt_AttendanceCalcsforCOUNTDATES.Rows.Count > 0)  //common error - found empty student record
                                            {

                                                // Filter expression on the sturefnum column for
                                                // DataTable.Select.
                                                string searchExpression = "sturefnum = '" + stuRef + "'";

                                                DataRow[] foundRows;
                                                foundRows = dt_AttendanceCalcsforCOUNTDATES.Select(searchExpression);
                                                if (foundRows.Length != 0)
                                                {

                                                    // Third Friday status. If the membership third
                                                    // Friday date also resolves, a window applies: the
                                                    // entry day must be non-zero and before the count
                                                    // day, and the count day must be before the end day,
                                                    // all strictly. Outside the window the status
                                                    // becomes empty. Inside it, the status is the one as
                                                    // of that day, or always "A" when yearXXYY is
                                                    // "2021". If the membership date does not resolve,
                                                    // the status is calculated with no window check.
                                                    if (fsdnumnew > 0)
                                                        if (isCalcOverrideTFS)
                                                            if ((fsdnumnew_mwtff > 0) && (specialDaysnew_mwtff != ""))
                                                            {
                                                                if (yearXXYY != "2021")
                                                                {

                                                                    if (entryDateDayNumber != 0 && entryDateDayNumber < fsdnumnew && fsdnumnew < exitDateDayNumber)
                                                                    {
                                                                        overrideTFS = GetCountDateStatusAsOfDay(myConnection, Convert.ToInt64(stuRef), fsdnumnew, yearXXYY);
                                                                    }
                                                                    else
                                                                        overrideTFS = "";

                                                                }
                                                                else
                                                                {
                                                                    if (entryDateDayNumber != 0 && entryDateDayNumber < fsdnumnew && fsdnumnew < exitDateDayNumber)
                                                                        overrideTFS = "A";  //override: DPI asked to not calculated this and return "A"

                                                                    else
                                                                        overrideTFS = "";
                                                                }
                                                            }
                                                            else
                                                            {
                                                                overrideTFS = GetCountDateStatusAsOfDay(myConnection, Convert.ToInt64(stuRef), fsdnumnew, yearXXYY);
                                                            }

                                                    // October 1 status is taken as of its day. When that
                                                    // day resolves, the status is cleared unless
                                                    // CheckForSpecialSituationsForOctoberOneStatus
                                                    // returns true for the student. When fsdnumnew_oc1
                                                    // is 0, the helper is still called, with day 0.
                                                    if (isCalcOverrideOCT1)
                                                        if ((fsdnumnew_oc1 > 0) && (specialDaysnew_oc1 != ""))
                                                        {
                                                            overrideOCT1 = GetCountDateStatusAsOfDay(myConnection, Convert.ToInt64(stuRef), fsdnumnew_oc1, yearXXYY);

                                                            if (!CheckForSpecialSituationsForOctoberOneStatus(myConnection, stuRef, yearXXYY))
                                                                overrideOCT1 = "";
                                                        }
                                                        else
                                                        {
                                                            overrideOCT1 = GetCountDateStatusAsOfDay(myConnection, Convert.ToInt64(stuRef), fsdnumnew_oc1, yearXXYY);
                                                        }

                                                    // Membership third Friday uses the same strict
                                                    // window and the same "2021" rule. A computed "A" is
                                                    // not kept as is: it is cleared, and then restored
                                                    // only if the student has PresT above 0 both before
                                                    // and after the count day. With entry day 5, count
                                                    // day 15 and end day 120, the two ranges are 5–15
                                                    // and 16–120.
                                                    if (isCalcOverrideMSTFS)
                                                        if ((fsdnumnew_mwtff > 0) && (specialDaysnew_mwtff != ""))
                                                        {
                                                            if (yearXXYY != "2021")
                                                            {

                                                                if (entryDateDayNumber != 0 && entryDateDayNumber < fsdnumnew_mwtff && fsdnumnew_mwtff < exitDateDayNumber)
                                                                {
                                                                    overrideMSTFS = GetCountDateStatusAsOfDay(myConnection, Convert.ToInt64(stuRef), fsdnumnew_mwtff, yearXXYY);
                                                                    if (overrideMSTFS == "A")
                                                                    {
                                                                        overrideMSTFS = "";

                                                                        // Row 0 of each result is read. As the note below
                                                                        // says, PresT here carries membership, not presence.
                                                                        DataTable dt_AttendanceDaysMWTFF = RalraTo.Attendance_thread_safe.CalcAttendance_WiMembership(stuRef,
                                                                            dt_Students, entryDateDayNumber, fsdnumnew_mwtff, studentDatabaseBuildingNum, yearXXYY, myConnection);

                                                                        DataTable dt_AttendanceDaysMWTFFS = RalraTo.Attendance_thread_safe.CalcAttendance_WiMembership(stuRef,
                                                                            dt_Students, fsdnumnew_mwtff + 1, exitDateDayNumber, studentDatabaseBuildingNum, yearXXYY, myConnection);

                                                                        // note that it is a Presenct field, but returns code of student membership
                                                                        if ((Convert.ToInt32(dt_AttendanceDaysMWTFF.Rows[0]["PresT"] ?? 0) > 0)
                                                                            && (Convert.ToInt32(dt_AttendanceDaysMWTFFS.Rows[0]["PresT"] ?? 0) > 0))
                                                                        {
                                                                            // Restored only when both ranges show membership. If
                                                                            // either shows none, the status stays empty, so no
                                                                            // M-3FS service is sent and no update is queued for
                                                                            // it.
                                                                            overrideMSTFS = "A";
                                                                        }
                                                                    }
                                                                }
                                                                else
                                                                    overrideMSTFS = "";

                                                            }
                                                            else
                                                            {
                                                                if (entryDateDayNumber != 0 && entryDateDayNumber < fsdnumnew_mwtff && fsdnumnew_mwtff < exitDateDayNumber)
                                                                    overrideMSTFS = "A"; //No Match During Data Collection Timeframe.  DPI asked to not calculated this and return "A"
                                                                else
                                                                    overrideMSTFS = "";
                                                            }


                                                        }
                                                        else
                                                        {
                                                            // When the membership third Friday day does not
                                                            // resolve, the status is taken directly for that day
                                                            // with no window check and no recheck.
                                                            overrideMSTFS = GetCountDateStatusAsOfDay(myConnection, Convert.ToInt64(stuRef), fsdnumnew_mwtff, yearXXYY);
                                                        }

                                                    // Second Friday of January membership follows the
                                                    // same rules as the membership third Friday, using
                                                    // fsdnumnew_mwsff: the strict window, "A" for year
                                                    // "2021", and the two-range PresT recheck when the
                                                    // status is "A".
                                                    if (isCalcOverrideMSJS)
                                                        if ((fsdnumnew_mwsff > 0) && (specialDaysnew_mwsff != ""))
                                                        {
                                                            if (yearXXYY != "2021")
                                                            {

                                                                if (entryDateDayNumber != 0 && entryDateDayNumber < fsdnumnew_mwsff && fsdnumnew_mwsff < exitDateDayNumber)
                                                                {
                                                                    overrideMSSJS = GetCountDateStatusAsOfDay(myConnection, Convert.ToInt64(stuRef), fsdnumnew_mwsff, yearXXYY);
                                                                    if (overrideMSSJS == "A")
                                                                    {
                                                                        overrideMSSJS = "";
                                                                        // The ranges split at the count day: entry day
                                                                        // through fsdnumnew_mwsff, then fsdnumnew_mwsff + 1
                                                                        // through the end day.
                                                                        DataTable dt_AttendanceDaysMWTFFS =
                                                                            RalraTo.Attendance_thread_safe.CalcAttendance_WiMembership(stuRef,
                                                                                dt_Students, entryDateDayNumber, fsdnumnew_mwsff, studentDatabaseBuildingNum, yearXXYY, myConnection);

                                                                        DataTable dt_AttendanceDaysMWSFS =
                                                                            RalraTo.Attendance_thread_safe.CalcAttendance_WiMembership(stuRef,
                                                                                dt_Students, fsdnumnew_mwsff + 1, exitDateDayNumber, studentDatabaseBuildingNum, yearXXYY, myConnection);

                                                                        // note that it is a Presenct field, but returns code of student membership
                                                                        if ((Convert.ToInt32(dt_AttendanceDaysMWTFFS.Rows[0]["PresT"] ?? 0) > 0)
                                                                            && (Convert.ToInt32(dt_AttendanceDaysMWSFS.Rows[0]["PresT"] ?? 0) > 0))
                                                                        {
                                                                            overrideMSSJS = "A";
                                                                        }
                                                                    }
                                                                }
                                                                else
                                                                    overrideMSSJS = "";

                                                            }
                                                            else
                                                            {
                                                                if (entryDateDayNumber != 0 && entryDateDayNumber < fsdnumnew_mwsff && fsdnumnew_mwsff < exitDateDayNumber)
                                                                    overrideMSSJS = "A"; //No Match During Data Collection Timeframe.  DPI asked to not calculated this and return "A"
                                                                else
                                                                    overrideMSSJS = "";
                                                            }


                                                        }
                                                        else
                                                        {
                                                            overrideMSSJS = GetCountDateStatusAsOfDay(myConnection, Convert.ToInt64(stuRef), fsdnumnew_mwsff, yearXXYY);
                                                        }



                                                    // First Friday of May membership repeats the same
                                                    // pattern with fsdnumnew_mwffm, including the
                                                    // two-range PresT recheck split at that day.
                                                    if (isCalcOverrideMSFG)
                                                        if ((fsdnumnew_mwffm > 0) && (specialDaysnew_mwffm != ""))
                                                        {
                                                            if (yearXXYY != "2021")
                                                            {

                                                                if (entryDateDayNumber != 0 && entryDateDayNumber < fsdnumnew_mwffm && fsdnumnew_mwffm < exitDateDayNumber)
                                                                {
                                                                    overrideMSFFM = GetCountDateStatusAsOfDay(myConnection, Convert.ToInt64(stuRef), fsdnumnew_mwffm, yearXXYY);
                                                                    if (overrideMSFFM == "A")
                                                                    {
                                                                        overrideMSFFM = "";

                                                                        DataTable dt_AttendanceDaysMWFF = RalraTo.Attendance_thread_safe.CalcAttendance_WiMembership(stuRef,
                                                                            dt_Students, entryDateDayNumber, fsdnumnew_mwffm, studentDatabaseBuildingNum, yearXXYY, myConnection);

                                                                        DataTable dt_AttendanceDaysMWFFS = RalraTo.Attendance_thread_safe.CalcAttendance_WiMembership(stuRef,
                                                                            dt_Students, fsdnumnew_mwffm + 1, exitDateDayNumber, studentDatabaseBuildingNum, yearXXYY, myConnection);

                                                                        // note that it is a Presenct field, but returns code of student membership
                                                                        if ((Convert.ToInt32(dt_AttendanceDaysMWFF.Rows[0]["PresT"] ?? 0) > 0)
                                                                            && (Convert.ToInt32(dt_AttendanceDaysMWFFS.Rows[0]["PresT"] ?? 0) > 0))
                                                                        {
                                                                            overrideMSFFM = "A";
                                                                        }
                                                                    }
                                                                }
                                                                else
                                                                    overrideMSFFM = "";

                                                            }
                                                            else
                                                            {
                                                                if (entryDateDayNumber != 0 && entryDateDayNumber < fsdnumnew_mwffm && fsdnumnew_mwffm < exitDateDayNumber)
                                                                    overrideMSFFM = "A"; //No Match During Data Collection Timeframe.  DPI asked to not calculated this and return "A"
                                                                else
                                                                    overrideMSFFM = "";
                                                            }


                                                        }
                                                        else
                                                        {
                                                            overrideMSFFM = GetCountDateStatusAsOfDay(myConnection, Convert.ToInt64(stuRef), fsdnumnew_mwffm, yearXXYY);
                                                        }


                                                }


                                            }

                                            //if fsdnum3F is between entryDateDayNumber and exitDateDayNumber then there are 3FS

                                            if (overrideTFS != "" && fsdnumnew > 0) // 3FS
                                                if (entryDateDayNumber <= fsdnumnew && fsdnumnew <= exitDateDayNumber)
                                                {

                                                    // A third Friday service needs a non-empty status
                                                    // and the count day inside entry..end, inclusive,
                                                    // while the calculation above used strict bounds.
                                                    // The else belongs to the inner range check.
                                                    // OverrideTFS is therefore set to NULL only when a
                                                    // status exists but its day lies outside the range;
                                                    // an empty status queues nothing for this column.
                                                    string countDateTypeDescriptor3FS =
                                                        "uri://dpi.wi.gov/CountDateNameDescriptor#3FS";
                                                    string countDateReceivingServiceDescriptor =
                                                        "uri://dpi.wi.gov/CountDateReceivingServiceDescriptor#" + overrideTFS;
                                                    WiStudentSchoolAssociationReceivingService receive3FS =
                                                        new WiStudentSchoolAssociationReceivingService(
                                                        countDateTypeDescriptor3FS, countDateReceivingServiceDescriptor);
                                                    lst_StudentReceivingServices.Add(receive3FS);
                                                    lstStudentCount += 1;

                                                    // Queues the status that was sent, calculated or
                                                    // taken from the stored OverrideTFS, so the
                                                    // enrollment row holds it after the run.
                                                    sqlUpdatesPart.Add("OverrideTFS = '" + overrideTFS + "'");
                                                }
                                                else
                                                {
                                                    // A status whose day lies outside the enrollment is
                                                    // cleared on the enrollment row rather than sent.
                                                    sqlUpdatesPart.Add("OverrideTFS = NULL");
                                                }

                                            //http://dpi.wi.gov/cst/reporting/
                                            // 14.1.3. October 1st Week Statis Code
                                            // Receiving Services
                                            // For primary counts, schools can receive services other than the K-12 dates. PreK and K5 celebrate
                                            // the 6th day of attendance, so the code of S needs to be used if the student's enrollment includes the 6th day of attendance

                                            if (overrideOCT1 != "" && fsdnumnew_oc1 > 0 && schoolType == "Public") //October 1
                                                if (entryDateDayNumber <= fsdnumnew_oc1 && fsdnumnew_oc1 <= exitDateDayNumber)
                                                {
                                                    // October 1 is sent only for Public schools. The
                                                    // special-situation check runs again at send time.
                                                    // If it fails for a day inside the range, neither a
                                                    // service nor an update is queued, and the stored
                                                    // OverrideOCT1 is left as it was.
                                                    if (CheckForSpecialSituationsForOctoberOneStatus(myConnection, stuRef, yearXXYY))
                                                    {
                                                        string countDateTypeDescriptorO1 =
                                                            "uri://dpi.wi.gov/CountDateNameDescriptor#O1";
                                                        string countDateReceivingServiceDescriptor =
                                                            "uri://dpi.wi.gov/CountDateReceivingServiceDescriptor#" + overrideOCT1;
                                                        WiStudentSchoolAssociationReceivingService receiveO1 =
                                                            new WiStudentSchoolAssociationReceivingService(
                                                            countDateTypeDescriptorO1, countDateReceivingServiceDescriptor);
                                                        lst_StudentReceivingServices.Add(receiveO1);
                                                        lstStudentCount += 1;
                                                        sqlUpdatesPart.Add("OverrideOCT1 = '" + overrideOCT1 + "'");
                                                    }
                                                }
                                                else
                                                {
                                                    // NULL is written only when an October 1 status
                                                    // exists and its day lies outside the range.
                                                    sqlUpdatesPart.Add("OverrideOCT1 = NULL");
                                                }

                                            //DETERMINE PAYMENT
                                            // Third Friday (Of September)
                                            if (schoolType == "Public" && schoolYearShortNum >= 2022)
                                            {
                                                // Membership count dates are sent only by Public
                                                // schools from the 2022 school year on. For other
                                                // profiles or earlier years, the calculated
                                                // membership statuses are dropped and no update is
                                                // queued for them.
                                                if (overrideMSTFS != "" && fsdnumnew_mwtff > 0)
                                                    if (entryDateDayNumber <= fsdnumnew_mwtff && fsdnumnew_mwtff <= exitDateDayNumber)
                                                    {
                                                        string countDateTypeDescriptor3FS =
                                                            "uri://dpi.wi.gov/CountDateNameDescriptor#M-3FS";
                                                        string countDateReceivingServiceDescriptor =
                                                            "uri://dpi.wi.gov/CountDateReceivingServiceDescriptor#" + overrideMSTFS;
                                                        WiStudentSchoolAssociationReceivingService receive3FSM =
                                                            new WiStudentSchoolAssociationReceivingService(
                                                            countDateTypeDescriptor3FS, countDateReceivingServiceDescriptor);
                                                        lst_StudentReceivingServices.Add(receive3FSM);
                                                        lstStudentCount += 1;
                                                        sqlUpdatesPart.Add("OverrideMembershipTFS = '" + overrideMSTFS + "'");


                                                    }
                                                    else
                                                    {
                                                        // A membership third Friday status whose day falls
                                                        // outside entry..end is cleared on the enrollment
                                                        // row.
                                                        sqlUpdatesPart.Add("OverrideMembershipTFS = NULL");
                                                    }
                                            }

                                            // Second Friday of January (of the current calendar year)
                                            if (schoolType == "Public" && schoolYearShortNum >= 2022)
                                            {
                                                // The second Friday of January is sent under the
                                                // M-2FJ name with the same inclusive range test; a
                                                // status outside the range is cleared to NULL.
                                                if (overrideMSSJS != "" && fsdnumnew_mwsff > 0)
                                                    if (entryDateDayNumber <= fsdnumnew_mwsff && fsdnumnew_mwsff <= exitDateDayNumber)
                                                    {
                                                        string countDateTypeDescriptor2FJ =
                                                            "uri://dpi.wi.gov/CountDateNameDescriptor#M-2FJ";
                                                        string countDateReceivingServiceDescriptor =
                                                            "uri://dpi.wi.gov/CountDateReceivingServiceDescriptor#" + overrideMSSJS;
                                                        WiStudentSchoolAssociationReceivingService receive3FSJ =
                                                            new WiStudentSchoolAssociationReceivingService(
                                                            countDateTypeDescriptor2FJ, countDateReceivingServiceDescriptor);
                                                        lst_StudentReceivingServices.Add(receive3FSJ);
                                                        lstStudentCount += 1;

                                                        sqlUpdatesPart.Add("OverrideMembershipSFJ = '" + overrideMSSJS + "'");
                                                    }
                                                    else
                                                    {
                                                        sqlUpdatesPart.Add("OverrideMembershipSFJ = NULL");
                                                    }
                                            }

                                            //First Friday of May (of the current calendar year)

                                            if (schoolType == "Public" && schoolYearShortNum >= 2022)
                                            {
                                                // The first Friday of May is sent under the M-1FM
                                                // name with the same inclusive range test and NULL
                                                // clearing.
                                                if (overrideMSFFM != "" && fsdnumnew_mwffm > 0)
                                                    if (entryDateDayNumber <= fsdnumnew_mwffm && fsdnumnew_mwffm <= exitDateDayNumber)
                                                    {
                                                        string countDateTypeDescriptor1FM =
                                                            "uri://dpi.wi.gov/CountDateNameDescriptor#M-1FM";
                                                        string countDateReceivingServiceDescriptor =
                                                            "uri://dpi.wi.gov/CountDateReceivingServiceDescriptor#" + overrideMSFFM;
                                                        WiStudentSchoolAssociationReceivingService receive3FFFM =
                                                            new WiStudentSchoolAssociationReceivingService(
                                                            countDateTypeDescriptor1FM, countDateReceivingServiceDescriptor);
                                                        lst_StudentReceivingServices.Add(receive3FFFM);
                                                        lstStudentCount += 1;

                                                        sqlUpdatesPart.Add("OverrideMembershipFFM = '" + overrideMSFFM + "'");
                                                    }
                                                    else
                                                    {
                                                        sqlUpdatesPart.Add("OverrideMembershipFFM = NULL");
                                                    }
                                            }
                                        }
                                    // When a flag is not set to calculated, its stored override is
                                    // sent as is if non-empty. There is no range check and no
                                    // update is queued. These checks run whether or not the
                                    // calculated block above ran, as long as the entry day is not
                                    // after the end day.
                                    if (!isCalcOverrideTFS)
                                        if (!String.IsNullOrEmpty(overrideTFS))
                                        {
                                            string countDateTypeDescriptor3FS =
                                                "uri://dpi.wi.gov/CountDateNameDescriptor#3FS";
                                            string countDateReceivingServiceDescriptor =
                                                "uri://dpi.wi.gov/CountDateReceivingServiceDescriptor#" + overrideTFS;
                                            WiStudentSchoolAssociationReceivingService receive3FS =
                                                new WiStudentSchoolAssociationReceivingService(
                                                countDateTypeDescriptor3FS, countDateReceivingServiceDescriptor);
                                            lst_StudentReceivingServices.Add(receive3FS);
                                            lstStudentCount += 1;

                                        }

                                    if (!isCalcOverrideOCT1)
                                        if (!String.IsNullOrEmpty(overrideOCT1))
                                        {
                                            string countDateTypeDescriptorO1 =
                                                "uri://dpi.wi.gov/CountDateNameDescriptor#O1";
                                            string countDateReceivingServiceDescriptor =
                                                "uri://dpi.wi.gov/CountDateReceivingServiceDescriptor#" + overrideOCT1;
                                            WiStudentSchoolAssociationReceivingService receiveO1 =
                                                new WiStudentSchoolAssociationReceivingService(
                                                countDateTypeDescriptorO1, countDateReceivingServiceDescriptor);
                                            lst_StudentReceivingServices.Add(receiveO1);
                                            lstStudentCount += 1;
                                        }

                                    // Stored membership overrides have the same Public,
                                    // 2022-onward gate as the calculated ones.
                                    if (schoolType == "Public" && schoolYearShortNum >= 2022)
                                    {
                                        if (!isCalcOverrideMSTFS)
                                            if (!String.IsNullOrEmpty(overrideMSTFS))
                                            {
                                                string countDateTypeDescriptor3FS =
                                                    "uri://dpi.wi.gov/CountDateNameDescriptor#M-3FS";
                                                string countDateReceivingServiceDescriptor =
                                                    "uri://dpi.wi.gov/CountDateReceivingServiceDescriptor#" + overrideMSTFS;
                                                WiStudentSchoolAssociationReceivingService receive3FS =
                                                    new WiStudentSchoolAssociationReceivingService(
                                                    countDateTypeDescriptor3FS, countDateReceivingServiceDescriptor);
                                                lst_StudentReceivingServices.Add(receive3FS);
                                                lstStudentCount += 1;
                                            }

                                        if (!isCalcOverrideMSJS)
                                            if (!String.IsNullOrEmpty(overrideMSSJS))
                                            {
                                                string countDateTypeDescriptorO1 =
                                                    "uri://dpi.wi.gov/CountDateNameDescriptor#M-2FJ";
                                                string countDateReceivingServiceDescriptor =
                                                    "uri://dpi.wi.gov/CountDateReceivingServiceDescriptor#" + overrideMSSJS;
                                                WiStudentSchoolAssociationReceivingService receiveO1 =
                                                    new WiStudentSchoolAssociationReceivingService(
                                                    countDateTypeDescriptorO1, countDateReceivingServiceDescriptor);
                                                lst_StudentReceivingServices.Add(receiveO1);
                                                lstStudentCount += 1;
                                            }
                                        if (!isCalcOverrideMSFG)
                                            if (!String.IsNullOrEmpty(overrideMSFFM))
                                            {
                                                string countDateTypeDescriptor3FM =
                                                    "uri://dpi.wi.gov/CountDateNameDescriptor#M-1FM";
                                                string countDateReceivingServiceDescriptor =
                                                    "uri://dpi.wi.gov/CountDateReceivingServiceDescriptor#" + overrideMSFFM;
                                                WiStudentSchoolAssociationReceivingService receive3FM =
                                                    new WiStudentSchoolAssociationReceivingService(
                                                    countDateTypeDescriptor3FM, countDateReceivingServiceDescriptor);
                                                lst_StudentReceivingServices.Add(receive3FM);
                                                lstStudentCount += 1;
                                            }
                                        int partTimeInstructionalMinutes;
                                        // Part-time minutes are set only here. They are sent only
                                        // for Public schools from 2022 whose row passed the
                                        // entry/end day check. A value that does not parse,
                                        // including an empty one, sends 0.
                                        ralvobexStuAssociationExtension.PartTimeInstructionalMinutes = int.TryParse(dt_CEH.Rows[i]["partTimeInstructionalMinutes"].ToString(), out partTimeInstructionalMinutes) ? partTimeInstructionalMinutes : 0;

                                    }


                                    // lstStudentCount follows the number of services added. With
                                    // none, ReceivingServices stays unset rather than holding an
                                    // empty list.
                                    if (lstStudentCount > 0)
                                        ralvobexStuAssociationExtension.ReceivingServices = lst_StudentReceivingServices;



                                }
                            }
                            //adds the StudentSchoolAssociation if it does not already exist
                            StudentSchoolAssociationExtensions ext = new StudentSchoolAssociationExtensions(null);
                            // The WI extension is attached here, just before the POST, so every
                            // change to it has to be made above this point.
                            ext.Wi = ralvobexStuAssociationExtension;
                            ralvobexStuEnrollment.Ext = ext;

                            //CALL POST
                            var postStatusCode = 0;
                            string postErrorReturnMessage = "";
                            IDictionary<string, string> extendedTimingData = new Dictionary<string, string>();

                            // A new API object is created for each row from the shared client
                            // configuration passed in.
                            var strapiV3 = new DormeRel.Sdk.v3.Api.Resources.StudentSchoolAssociationsApi(clientConfigV7);

                            try
                            {
                                // The WithHttpInfo form returns the status code and the response
                                // headers. The headers supply the timing values read into the
                                // report row below.
                                var myMeta_v3 = strapiV3.PostStudentSchoolAssociationWithHttpInfo(ralvobexStuEnrollment);
                                postStatusCode = myMeta_v3.StatusCode;
                                extendedTimingData = myMeta_v3.Headers;
                            }
                            catch (DormeRel.Sdk.Client.ApiException ax)
                            {
                                // An API error reports the SDK's error code and message, and any
                                // other exception is recorded as status 99 with its message.
                                // Neither is rethrown, so the loop goes on to the next row, and
                                // this row's queued updates still run.
                                postStatusCode = ax.ErrorCode;
                                postErrorReturnMessage = ax.Message;
                            }
                            catch (Exception ax)
                            {
                                postStatusCode = 99;
                                postErrorReturnMessage = ax.Message;
                            }

                            #region reporting

                            //start reporting
                            DataRow dr = dt_detail.NewRow();
                            // ERROR holds the status code followed by the message, which is empty
                            // on success. JSON_SENT is the serialized resource exactly as posted.
                            dr["ERROR_STU"] = "Student: " + lastName + ", " + firstName + " Entry Date:" + entryDate.ToString();

                            dr["ERROR"] = postStatusCode.ToString() + " " + postErrorReturnMessage;
                            dr["ERROR_CODE"] = postStatusCode.ToString();
                            dr["JSON_SENT"] = ralvobexStuEnrollment.ToJson();

                            string APIRunDuration = "";
                            string RetriesInvoked = "";
                            string HttpStatusCodes = "";

                            // The ?. skips the header lookups when no headers were captured, as
                            // after an exception, so the three values keep their empty-string
                            // defaults.
                            extendedTimingData?.TryGetValue("ElapsedMilliseconds", out APIRunDuration);
                            extendedTimingData?.TryGetValue("RetriesInvoked", out RetriesInvoked);
                            extendedTimingData?.TryGetValue("HttpStatusCodes", out HttpStatusCodes);

                            dr["API_RunDuration"] = APIRunDuration;
                            dr["ZENRETIX_RunDuration"] = stopWatch01.ElapsedMilliseconds.ToString();
                            dr["RetriesInvoked"] = RetriesInvoked;
                            dr["HttpStatusCodes"] = HttpStatusCodes;

                            // Adds the row to dt_detail through the shared helper, tagged with the
                            // resource type, the verb and this method's name.
                            AddCountableRowToRalvoBexReportWithDefaults(dr, RalvoBexResourceTypes.StudentSchoolAssociation, "POST", ref dt_detail, "SendOneStudentSchoolAssociationsFromEnrollmentHistory_ReturnDataTable_v3");

                            // The SSA row carries only the entry date, as two-digit month,
                            // two-digit day and year: 2022-09-06 becomes "09/06/2022". It is added
                            // after every POST attempt, whatever the status code.
                            DataRow dr_SSA = dt_SSA.NewRow();
                            DateTime dat01 = Convert.ToDateTime(entryDate); ;
                            string datestr = ((dat01.Month).ToString()).PadLeft(2, '0').ToString() + "/" + ((dat01.Day).ToString()).PadLeft(2, '0').ToString() + "/" + ((dat01.Year).ToString()).ToString();
                            dr_SSA["EntryDate"] = datestr;
                            dt_SSA.Rows.Add(dr_SSA);

                            #endregion
                        }
                        else
                        {
                            // Reached when DbBuildingNumber is empty; the row is reported and
                            // nothing is posted for it.
                            DataRow dr = dt_detail.NewRow();
                            dr["ERROR_STU"] = "Student: " + lastName + ", " + firstName + " Entry Date:" + entryDate.ToString();
                            dr["ERROR"] = "RalvoBex Process - Send One Student School Association: Building Number is not defined for this enrollment history record";
                            dr["ZENRETIX_RunDuration"] = stopWatch01.ElapsedMilliseconds.ToString();
                            AddCountableRowToRalvoBexReportWithDefaults(dr, RalvoBexResourceTypes.StudentSchoolAssociation, "POST", ref dt_detail, "SendOneStudentSchoolAssociationsFromEnrollmentHistory_ReturnDataTable_v3");
                        }

                    }
                    else
                    { //entry Date is required
                        // Reached when EntryDate is empty; the row is reported and nothing is
                        // posted or queued for it.
                        DataRow dr = dt_detail.NewRow();
                        dr["ERROR_STU"] = "Student: " + lastName + ", " + firstName + " Entry Date:" + entryDate.ToString();
                        dr["ERROR"] = "RalvoBex Process - Send One Student School Association: Entry Date for an enrollment history record is not specified.";
                        dr["ZENRETIX_RunDuration"] = stopWatch01.ElapsedMilliseconds.ToString();
                        AddCountableRowToRalvoBexReportWithDefaults(dr, RalvoBexResourceTypes.StudentSchoolAssociation, "POST", ref dt_detail, "SendOneStudentSchoolAssociationsFromEnrollmentHistory_ReturnDataTable_v3");
                    }
                }
                else
                {
                    //record proccessing metrics
                    DataRow dr = dt_detail.NewRow();
                    dr["ERROR_STU"] = "Student: " + lastName + ", " + firstName + " Entry Date:" + entryDate.ToString();
                    dr["ERROR_CODE"] = "003";
                    dr["ERROR"] = "RalvoBex Process - Send One Student School Association: enrollment history record is Disabled for State Reporting.";
                    dr["ZENRETIX_RunDuration"] = stopWatch01.ElapsedMilliseconds.ToString();
                    AddCountableRowToRalvoBexReportWithDefaults(dr, RalvoBexResourceTypes.StudentSchoolAssociation, "POST", ref dt_detail, "SendOneStudentSchoolAssociationsFromEnrollmentHistory_ReturnDataTable_v3");
                }

                //update the WISE DATA file with any issues discovered during the SSA creation process
                if (sqlUpdatesPart.Count > 0)
                {
                    // Builds one statement per row from its fragments. "ActualDaysAttendance =
                    // 170.5, PossibleDaysAttendance = 175" plus "OverrideTFS = 'A'" becomes a
                    // single UPDATE with that SET list, keyed by StuRefNum and SequenceID.
                    string updateSqlStr = " UPDATE " + SqlTable_EnrollmentHistory + " SET " + String.Join(",", sqlUpdatesPart) +
                        " WHERE StuRefNum=" + stuRef + " AND SequenceID=" + sequenceId + ";";
                    SqlUpdates.Add(updateSqlStr);
                }


            }
        }
        else
        {
            // Without the building's special dates no enrollment row is processed, so this is the
            // only report row for the call.
            DataRow dr = dt_detail.NewRow();
            dr["ERROR_STU"] = "RalvoBex Process - Send One Student School Association: Day 1 is not defined";
            dr["ZENRETIX_RunDuration"] = stopWatch01.ElapsedMilliseconds.ToString();
            AddCountableRowToRalvoBexReportWithDefaults(dr, RalvoBexResourceTypes.StudentSchoolAssociation, "POST", ref dt_detail, "SendOneStudentSchoolAssociationsFromEnrollmentHistory_ReturnDataTable_v3");
        }

        //update the WISE DATA table with any SSA-related issues occured during processing
        foreach (string sqlStr in SqlUpdates)
        {
            // Run one at a time after the loop, so nothing is written back for any row until every
            // row has been posted or skipped.
            SolviVex.DataAccess_thread_safe.RunNonQueryTransaction(sqlStr, myConnection);
        }
        #region reporting
        // Final debug row for the student, carrying the total elapsed milliseconds for the whole
        // call.
        addDebugLineToDetail("Student: " + stuRefNum.ToString(), "SendOneStudentSchoolAssociationsFromEnrollmentHistory_ReturnDataTable Completed", RalvoBexResourceTypes.None, "None", ref dt_detail, stopWatch01.ElapsedMilliseconds, null);
#endregion

        // Stopped only after the write-backs and the final debug row, so the times in the report
        // include them.
        stopWatch01.Stop();
    }

    #endregion
}
