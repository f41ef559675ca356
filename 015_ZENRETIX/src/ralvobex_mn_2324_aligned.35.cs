/*
 * Synchronizes one school year's state-reportable students with the RalvoBex service in one
 * long-running job. The job first confirms that the year uses the version 3 client and that an
 * enabled integration row exists. It then refreshes code tables whose stored timestamps are
 * missing or stale and sends parents. After that it walks the students grouped by state ID,
 * deleting and resending each student's associations for every building row they have. Progress
 * values, status text and every logged result leave through the ref parameters, with dt_detail
 * collecting all detail lines. An idempotence key lets a cancelled run save the state IDs it has
 * not reached, so a later call can resume from them, and the run ends by logging one event per
 * distinct action and resource pair in dt_detail.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Threading;
using MySql.Data.MySqlClient;
using MySql.Data.Types;
using SolviVex;
using GalmeNia;
using IxteZa;
using PrinoTec;
using DalmeVia;

public partial class ralvobex_mn_2324_aligned : ralvobex_zenretix
{
    /// <summary>
    /// runfor_school_yearXXYY is a four-digit year code such as "1819". A p_grade_level_filter of
    /// "A" adds no grade clause. selected_stateIds narrows the run to those state IDs, and an
    /// idempotenceKey above zero turns on resume and finish bookkeeping. Callers read progress,
    /// progressmsg, progress2, dt_detail and dt_summary while the run is going and after it ends.
    /// </summary>
    public static void SyncAllStudents(MySqlConnection myConnection, string runfor_school_yearXXYY, string p_grade_level_filter, bool DoDeletes, bool SendAttendance, bool skipTableUpdates, ref System.Data.DataTable dt_detail, ref System.Data.DataTable dt_summary, ref int progress, ref string progressmsg, ref int progress2, string login_user, CancellationToken cancellationToken, List<string> selected_stateIds = null, int idempotenceKey = -1)
    {
        // The first two characters of the code become the century-prefixed start year, so "1819"
        // gives "2018" and then 2018. The year-based checks further down compare against this
        // number.
        short int_School_Year = Convert.ToInt16("20" + runfor_school_yearXXYY.Substring(0, 2)); // example "19" + "18"
        string School_YearCode = runfor_school_yearXXYY;
        DataTable outer_dt = new DataTable();

        // The value -1 means the student loop never started. The cancellation message near the end
        // checks that loop is inside the row range before it reads a state ID.
        short loop = -1;
        bool crdcSchoolYear = Is_CRDC_ReportingYear(int_School_Year);

        string sidt_columns_limit = string.Empty;
        // Besides returning the column expression used as StateId, this call fills
        // sidt_columns_limit. That SQL fragment is placed right after the FROM/JOIN clauses in
        // both student queries below, so it must stay valid SQL at that point.
        string studentIdColumn = DalmeVia.Utilities.getStateIDColumn(statePostalAbreviation, ref sidt_columns_limit);

        string LEA = Common_thread_safe.GetLeaId(myConnection, School_YearCode);

        // Both summary lines are written before the version and integration checks, so a run that
        // returns early still leaves them in dt_summary.
        IxteZa.Reporting.addLineToSummary(stateDataSystemBrandname + " SyncAll", ref dt_summary, true);
        IxteZa.Reporting.addLineToSummary("School Year: " + runfor_school_yearXXYY + " Grades: " + p_grade_level_filter, ref dt_summary, true);
        RalvoBex.MN.Sdk.Client.Configuration clientConfig = null;
        // If the year does not use the version 3 client, the method returns without writing any
        // detail line, and clientConfig is never built.
        if (!UseRalvoBexVersion3(runfor_school_yearXXYY))
        {
            return;
        }
        clientConfig = GetclientConfigV7(myConnection, School_YearCode);

        //determine if sped off
        //check integrations RalvoBex to see what is turned off
        var integrationTable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Integrations", School_YearCode);
        // Only the first row is read. When no enabled row matches, the method returns at the else
        // branch below.
        DataTable dtArr = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT VendorID, ImplementationStatus , IsSpecialEdEnabled, IsMcccEnabled, Profile FROM " + integrationTable + " WHERE IsEnabled=1 AND VendorID=" + 5 + ";", myConnection);
        // p_profile is set here and is not reassigned anywhere in this method, so every p_profile
        // == "Public" test later in the run passes.
        string p_profile = "Public";
        string implementationStatus = "0";
        bool is_spedstop_off = false;
        bool mcccEnabled = false;
        bool mcccPrepDone = false;
        if (dtArr.Rows.Count > 0)
        {
            // Despite its name, is_spedstop_off holds the IsSpecialEdEnabled flag. When it is
            // true, the SSEPA delete and send steps and the two extra progress steps are switched
            // on.
            is_spedstop_off = Convert.ToBoolean(dtArr.Rows[0]["IsSpecialEdEnabled"]);
            implementationStatus = dtArr.Rows[0]["ImplementationStatus"].ToString();
            // The column is turned into text and compared with "True", so only a value whose
            // string form is exactly "True" enables the MCCC section and grade sends.
            mcccEnabled = dtArr.Rows[0]["IsMcccEnabled"].ToString() == "True";
            // The MCCC start-year prep check only runs when an integration row exists. Section
            // associations and grades are sent only when both this flag and mcccEnabled are true.
            mcccPrepDone = DalmeVia.Utilities.StartYearPrepDoneForMCCC(int_School_Year, myConnection);
        }
        else
        {
            // Without an enabled integration row the whole sync stops here, before any code table,
            // parent or student work is done.
            return;
        }
        if (!is_spedstop_off)
        {
            IxteZa.Reporting.addLineToSummary("SSEPA disabled in RalvoBex Settings", ref dt_summary, false);
        }
        // The first and last school-day numbers come from the settings table for building 0 of the
        // year.
        var buildingSettingsTable = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("SysInfo_AdminInfo", runfor_school_yearXXYY, 0);

        DataTable First_Last_dates_dt = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT FirstSchoolDayNumber, LastSchoolDayNumber FROM " + buildingSettingsTable + ";", myConnection);



        string idSlist = "";
        // A null list means no restriction. Otherwise the IDs are escaped, joined with commas and
        // tested with FIND_IN_SET, and the same fragment is added to the parent query and to both
        // student queries.
        if (selected_stateIds!=null)
        {
            idSlist = " AND FIND_IN_SET(" + studentIdColumn + ", '" + MySqlHelper.EscapeString(String.Join(",", selected_stateIds)) + "') != 0 ";
        }
        // The descriptor cache is loaded before the timestamps are read because runDesc also needs
        // at least one cached row. An empty cache therefore forces a descriptor refresh even when
        // a timestamp exists.
        DataTable DescriptorsArr = LoadDescriptorsCache(runfor_school_yearXXYY, myConnection);
        // This loads the building settings for the year before any code-table or student sends
        // run. Nothing is kept from the call in this method.
        LoadBuildingSettingsCache(runfor_school_yearXXYY, myConnection);

        // The sync only runs when the first settings row exists and both day numbers are non-zero.
        // Each of the three failure cases is reported by its own branch at the end.
        if (First_Last_dates_dt.Rows.Count > 0 && Convert.ToInt16(First_Last_dates_dt.Rows[0]["FirstSchoolDayNumber"]) != 0 && Convert.ToInt16(First_Last_dates_dt.Rows[0]["LastSchoolDayNumber"]) != 0)
        {
            // The licence client number is read once and passed to the SSA, SEOA, early education,
            // section association and SSEPA senders for every student.
            int client_num = Lic_Specs_thread_safe.GetClientSpecs(runfor_school_yearXXYY, myConnection).lic_ClientNum;

            string grade_level_filter_logic = "";

            // Any filter other than "A" becomes an escaped equality test on s.Grade. It limits the
            // parents and the list of state IDs, but not detailsDt.
            if (p_grade_level_filter != "A")
            {
                grade_level_filter_logic = " AND s.Grade='" + MySqlHelper.EscapeString(p_grade_level_filter) + "' ";
            }

            int progressbumper = 22;
            progress = 0;
            // The division is integer math done before the decimal cast, so 100 / 22 gives 4.
            // progress2 therefore rises by 4 on each of the 22 passes and ends at 88.
            int multiplier = ((int)(Math.Floor((decimal)(100 / progressbumper))));
            progress2 = 0;

            bool sunday = false;
            // Sunday is decided once at the start, so a run that crosses midnight keeps the day it
            // began on.
            sunday = DateTime.Now.DayOfWeek == DayOfWeek.Sunday;

            progressmsg = "Looking for code-table Updates";

            // These starting values only last when the matching TryParse is skipped. A failed
            // TryParse overwrites its out value with DateTime.MinValue, and its bool then reports
            // the failure.
            DateTime ModRalvoBexTimeStampDesc = DateTime.Now;
            DateTime ModRalvoBexTimeStampEdu = DateTime.Now;
            DateTime ModRalvoBexTimeStampSch = DateTime.Now;
            DateTime ModRalvoBexTimeStampCal = DateTime.Now;
            DateTime ModRalvoBexTimeStampClsPrd = DateTime.Now;
            DateTime ModRalvoBexTimeStampGrdPrd = DateTime.Now;
            DateTime ModRalvoBexTimeStampLoc = DateTime.Now;
            DateTime ModRalvoBexTimeStampCalDate = DateTime.Now;
            DateTime ModRalvoBexTimeStampSes = DateTime.Now;
            DateTime ModRalvoBexTimeStampCourse = DateTime.Now;
            DateTime ModRalvoBexTimeStampCourseOffer = DateTime.Now;
            DateTime ModRalvoBexTimeStampSection = DateTime.Now;
            DateTime ModRalvoBexTimeStampStfEdOrg = DateTime.Now;
            DateTime ModRalvoBexTimeStampStfSch = DateTime.Now;
            DateTime ModRalvoBexTimeStampStfSec = DateTime.Now;
            DateTime ModRalvoBexTimeStampStfEdOrgCAs = DateTime.Now;

            // Each flag is true only when the stored timestamp text parses as a date. A missing or
            // unreadable timestamp leaves the flag false, which later forces that table to
            // refresh.
            bool runDesc = DateTime.TryParse(GetTimeStamp(int_School_Year, "lbl_RalvoBex_update_all_descriptors_timestamp", myConnection), out ModRalvoBexTimeStampDesc) && DescriptorsArr.Rows.Count > 0;
            bool updateEduAgency = DateTime.TryParse(GetTimeStamp(int_School_Year, "lbl_RalvoBex_update_all_local_education_agencies_timestamp", myConnection), out ModRalvoBexTimeStampEdu);
            bool updateSchools = DateTime.TryParse(GetTimeStamp(int_School_Year, "lbl_RalvoBex_update_all_schools_timestamp", myConnection), out ModRalvoBexTimeStampSch);
            bool sendCalendar = DateTime.TryParse(GetTimeStamp(int_School_Year, "lbl_RalvoBex_send_calendar_timestamp", myConnection), out ModRalvoBexTimeStampCal);
            bool sendClasPeriod = DateTime.TryParse(GetTimeStamp(int_School_Year, "lbl_RalvoBex_send_class_periods_timestamp", myConnection), out ModRalvoBexTimeStampClsPrd);
            bool sendGradingPeriod = DateTime.TryParse(GetTimeStamp(int_School_Year, "lbl_RalvoBex_send_grading_periods_timestamp", myConnection), out ModRalvoBexTimeStampGrdPrd);
            bool sendLocations = DateTime.TryParse(GetTimeStamp(int_School_Year, "lbl_RalvoBex_send_locations_timestamp", myConnection), out ModRalvoBexTimeStampLoc);
            bool sendCalendarDates = DateTime.TryParse(GetTimeStamp(int_School_Year, "lbl_RalvoBex_send_calendar_dates_timestamp", myConnection), out ModRalvoBexTimeStampCalDate);
            bool sendSessions = DateTime.TryParse(GetTimeStamp(int_School_Year, "lbl_RalvoBex_send_sessions_timestamp", myConnection), out ModRalvoBexTimeStampSes);
            bool sendCourses = DateTime.TryParse(GetTimeStamp(int_School_Year, "lbl_RalvoBex_update_all_courses_timestamp", myConnection), out ModRalvoBexTimeStampCourse);
            bool sendOfferings = DateTime.TryParse(GetTimeStamp(int_School_Year, "lbl_RalvoBex_send_course_offerings_timestamp", myConnection), out ModRalvoBexTimeStampCourseOffer);
            bool sendSections = DateTime.TryParse(GetTimeStamp(int_School_Year, "lbl_RalvoBex_send_sections_timestamp", myConnection), out ModRalvoBexTimeStampSection);
            // The class-period, grading-period, location, calendar-date, session, section and
            // staff timestamps only feed the gate on the refresh loop. The switch below has no
            // case that sends them.
            bool sendStfEdOrgAssns = DateTime.TryParse(GetTimeStamp(int_School_Year, "lbl_RalvoBex_send_staff_ed_org_assignment_associations_timestamp", myConnection), out ModRalvoBexTimeStampStfEdOrg);
            bool sendStfSchAssn = DateTime.TryParse(GetTimeStamp(int_School_Year, "lbl_RalvoBex_send_staff_school_associations_timestamp", myConnection), out ModRalvoBexTimeStampStfSch);
            bool sendStfSecAssn = DateTime.TryParse(GetTimeStamp(int_School_Year, "lbl_RalvoBex_send_staff_section_associations_timestamp", myConnection), out ModRalvoBexTimeStampStfSec);
            // The staff contact-association timestamp is only required in a CRDC reporting year.
            // In any other year the flag is simply true, so it cannot block the skip.
            bool sendStfEdOrgAssnsCAs = crdcSchoolYear ? DateTime.TryParse(GetTimeStamp(int_School_Year, "lbl_RalvoBex_send_staff_ed_org_contact_associations_timestamp", myConnection), out ModRalvoBexTimeStampStfEdOrgCAs) : true;

            // The refresh loop is skipped only when skipTableUpdates is set and every timestamp
            // parsed. For example, with skipTableUpdates true and the schools timestamp missing,
            // the loop still runs, and each case then decides on its own timestamp.
            if (!skipTableUpdates || !(runDesc && updateEduAgency && updateSchools && sendCalendar && sendClasPeriod && sendGradingPeriod && sendLocations && sendCalendarDates && sendSessions && sendCourses && sendOfferings && sendSections && sendStfEdOrgAssns && sendStfSchAssn && sendStfSecAssn && sendStfEdOrgAssnsCAs))
            {
                // The passes run from 1 to 22, and only some values of i have work. The others
                // fall through and only advance progress2. The order of the cases fixes the
                // refresh order: descriptors, agencies, schools, calendars, courses, then course
                // offerings.
                for (int i = 1; i <= progressbumper; i++)
                {
                    progressmsg = "Looking for code-table Updates";
                    progress2 = 0;
                    // Cancelling during the refresh ends the method at once, before parents and
                    // students. No idempotence data is saved on this path.
                    if (cancellationToken.IsCancellationRequested)
                    {
                        progressmsg = "Cancellation Requested.";
                        IxteZa.Reporting.addAttemptLineToDetail("Job Cancelled", "SyncAll Job has been cancelled and is shutting down during Agency / SchoolLevel Gets, lOOP: " + i, IxteZa.Reporting.RalvoBexResourceTypes.None, "None", ref dt_detail);
                        return;
                    }
                    switch (i)
                    {
                        case 1: //descriptors
                            // Descriptors refresh when the timestamp is missing, when it is Sunday
                            // and the stored date is before today, or when updates are not skipped
                            // and seven days have passed. For example, stored on the 1st and
                            // checked on the 8th: 1 + 7 <= 8, so it refreshes.
                            if (!runDesc || ((sunday && DateTime.Now.Date > ModRalvoBexTimeStampDesc.Date) || (!skipTableUpdates && runDesc && ModRalvoBexTimeStampDesc.Date.AddDays(7) <= DateTime.Now.Date)))//after 7 days
                            {
                                progressmsg = "Updating Descriptors";
                                GetAllDescriptors(myConnection, School_YearCode, clientConfig, ref dt_detail, ref progressmsg, ref progress2);
                                // The cache is reloaded after the refresh so that parents and
                                // students sent later in this run use the new descriptor rows.
                                DescriptorsArr = LoadDescriptorsCache(runfor_school_yearXXYY, myConnection);
                            }
                            break;
                        case 7://Local Education Agencies
                            if (!updateEduAgency || ((sunday && DateTime.Now.Date > ModRalvoBexTimeStampEdu.Date) || (!skipTableUpdates && updateEduAgency && ModRalvoBexTimeStampEdu.Date.AddDays(7) <= DateTime.Now.Date)))//after 7 days
                            {
                                progressmsg = "Updating Local Education Agencies";
                                UpdateAllLocalEducationAgencies(myConnection, School_YearCode, clientConfig, ref dt_detail, ref progressmsg, ref progress2);
                            }
                            break;
                        case 8: //schools -------------------------------------
                            if (!updateSchools || ((sunday && DateTime.Now.Date > ModRalvoBexTimeStampSch.Date) || (!skipTableUpdates && updateSchools && ModRalvoBexTimeStampSch.Date.AddDays(7) <= DateTime.Now.Date)))//after 7 days
                            {
                                progressmsg = "Updating Schools";
                                UpdateAllSchools(myConnection, School_YearCode, clientConfig, ref dt_detail, ref progressmsg, ref progress2);
                            }
                            break;
                        case 9: //calendars -------------------------------------
                            if (!sendCalendar || ((sunday && DateTime.Now.Date > ModRalvoBexTimeStampCal.Date) || (!skipTableUpdates && sendCalendar && ModRalvoBexTimeStampCal.Date.AddDays(7) <= DateTime.Now.Date)))//after 7 days
                            {
                                progressmsg = "Sending Calendars";
                                SendAllCalendars(myConnection, School_YearCode, clientConfig, ref dt_detail, ref progressmsg, ref progress2);
                            }
                            break;
                        case 15:
                            // Unlike the other refresh steps, SendAllCourses gets no progress
                            // references, so progressmsg and progress2 stay put until this pass
                            // ends.
                            if (p_profile == "Public" && (!sendCourses || ((sunday && DateTime.Now.Date > ModRalvoBexTimeStampCourse.Date) || (!skipTableUpdates && sendCourses && ModRalvoBexTimeStampCourse.Date.AddDays(7) <= DateTime.Now.Date))))//after 7 days
                            {
                                progressmsg = "Updating Course Codes";
                                SendAllCourses(myConnection, School_YearCode, clientConfig, ref dt_detail);
                            }
                            break;
                        case 17:
                            if (p_profile == "Public" && (!sendOfferings || ((sunday && DateTime.Now.Date > ModRalvoBexTimeStampCourseOffer.Date) || (!skipTableUpdates && sendOfferings && ModRalvoBexTimeStampCourseOffer.Date.AddDays(7) <= DateTime.Now.Date))))//after 7 days
                            {
                                progressmsg = "Sending Course Offerings";
                                SendAllCourseOfferings(myConnection, School_YearCode, clientConfig, ref dt_detail, ref progressmsg, ref progress2);
                            }
                            break;
                        case 18:
                            break;
                        case 19:
                            break;
                        case 20:
                            break;
                        case 21:
                            break;
                        case 22:
                            break;
                        case 23:
                            break;
                    }//end case
                    // The step is added after every pass, including passes with no case, so the
                    // visible progress moves evenly.
                    progress2 += multiplier;

                }//end schools & agencies & Calendars
            }

            //-----------------------------------
            //Parent
            progressmsg = "Sending Parents";
            // Parents are sent on every run whether or not the code tables were refreshed. They
            // use the same state-ID and grade restrictions as the students, joined into one SQL
            // fragment.
            SendAllParents(myConnection, ref DescriptorsArr, School_YearCode, clientConfig, ref dt_detail, ref progressmsg, ref progress2, idSlist + " " + grade_level_filter_logic);
            // The parents timestamp is only stamped after an unrestricted run, meaning no state-ID
            // list and no grade filter, because a partial send does not cover every parent.
            if (selected_stateIds == null && grade_level_filter_logic == "")
            {
                SetTimeStamp(int_School_Year, "lbl_ralvobex_update_parents_timestamp", myConnection);
            }

            //---------------------------------------
            //STUDENT

            //we need to get a list of students to process
            var studentsTablename = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", School_YearCode);

            //restart on idempotence
            if (idempotenceKey > 0)
            {
                // The stored idempotence data is either empty, the marker "isFinished", or a JSON
                // array of the state IDs still to process.
                var groupDetails = getIdempotenceData(idempotenceKey, myConnection);

                if (!string.IsNullOrEmpty(groupDetails))
                {
                    //already finished return
                    if (groupDetails == "isFinished")
                    {
                        return;
                    }
                    // The saved state IDs are loaded into a one-column StateId table, so resuming
                    // uses the saved list in place of a new query.
                    var idempotenceChunk = Newtonsoft.Json.JsonConvert.DeserializeObject<string[]>(groupDetails);
                    outer_dt.Columns.Add("StateId");

                    foreach (var studentid in idempotenceChunk)
                    {
                        outer_dt.Rows.Add(new object[] { studentid });
                    }

                }
            }

            // A new run, or a resume whose saved list was empty, builds the list from the Students
            // table instead.
            if (outer_dt.Rows.Count <= 0)
            {
                // GROUP BY returns one row per state ID, so a student with several building rows
                // is handled once. The grade filter and the ID list limit which IDs are picked.
                outer_dt = DataAccess_thread_safe.RunSqlQuerywithDataTable(@"SELECT " +
                  " " + studentIdColumn + @" AS StateId " +
                  " FROM " + studentsTablename + @" s " + sidt_columns_limit +
                  " WHERE s.IsIncludeInStateReporting = 1 " +
                  " AND s.Grade!=98 " + grade_level_filter_logic + idSlist +
                  " GROUP BY " + studentIdColumn + @" " +
                  " ORDER BY " + studentIdColumn, myConnection);
            }
            //processing var
            var gradeLevelTablename = "static_kindergartengroups";
            var myearlyedTablename = "earlyeducation_mn";
            var stateReportingBuildingsTablename = SqlTableDefinitions_Thread_Safe.GetAYearTablename("static_buildings", School_YearCode);
            // All reportable rows are fetched once and filtered in memory per state ID. Only the
            // ID list is applied, not the grade filter, so a picked student brings every one of
            // their building rows. The inner JOIN drops rows whose building has no state-reporting
            // entry. GradeName pads numeric grades, so 5 becomes "05", and grade 0 uses the
            // kindergarten group description.
            var detailsDt = DataAccess_thread_safe.RunSqlQuerywithDataTable(@"SELECT s.StuRefNum " +
                ", s.IsMember " +
                ", Date_Format(s.DateOfBirth, '%m/%d/%Y') AS BirthDate " +
                ", s.BuildingNumber " +
                ", s.DbBuildingNumber " +
                ", s.Grade " +
                ", CONCAT_WS(', ',s.LastName,  s.FirstName,  s.MiddleName) AS FullName " +
                ", CONCAT_WS(', ',s.LegalLastName, s.LegalFirstName, s.LegalMiddleName) AS LegalName " +
                ", s.StudentID AS LocalId " +
                ", s.LastName " +
                ", s.FirstName " +
                ", IFNULL(s.MiddleName, '') AS MiddleName " +
                ", IFNULL(s.SuffixName, '') AS SuffixName " +
                ", s.LegalLastName " +
                ", s.LegalFirstName " +
                ", IFNULL(s.LegalMiddleName, '') AS LegalMiddleName " +
                ", IFNULL(s.LegalSuffixName, '') AS LegalSuffixName " +
                ", s.DateOfBirth " +
                ", " + studentIdColumn + " AS StateId " +
                ", (SELECT COUNT(ees.AutoSequenceID) FROM " + myearlyedTablename + " ees where s.StuRefNum = ees.StuRefNum AND ees.Year = " + int_School_Year + ") as EarlyEdCount " +
                ", CASE WHEN s.Grade=0 THEN s.KindergartenGroup ELSE 0 END AS KindergartenGroup " +
                ", CASE WHEN s.Grade=0 THEN skg.KindergartenGroupTypeDescription ELSE LPAD(CAST( s.Grade AS CHAR), 2, '0') END AS GradeName" +
                ", IFNULL(sb.SchoolId, 0) AS SchoolId " +
                ", (CASE WHEN s.Gender = 'M' THEN 'Male' ELSE 'Female' END) AS Gender " +
                " FROM " + studentsTablename + @" s " +
                " JOIN " + stateReportingBuildingsTablename + @" sb ON sb.BuildingNumber = s.BuildingNumber " +
                " LEFT JOIN " + gradeLevelTablename + @" skg on(s.KindergartenGroup = skg.KindergartenGroupType) " +
                sidt_columns_limit +
                " WHERE s.IsIncludeInStateReporting = 1 " +
                " AND s.Grade!=98 " + idSlist +
                " ORDER BY " + studentIdColumn + ";", myConnection);

            if (outer_dt.Rows.Count > 0)
            {
                // The scheduled term details are loaded once before the student loop, ahead of the
                // section and grade sends.
                ScheduleUtils_thread_safe.GetAllScheduledTermDetails(myConnection, School_YearCode);
                loop = 0;

                // loop was declared outside this block so that the cancellation code after the
                // loop can see where processing stopped.
                for (; loop < outer_dt.Rows.Count; loop++)
                {
                    // This is the only check that leaves the outer loop. The breaks further down
                    // leave only the building loop, and this check then stops with loop pointing
                    // at the next student, so the student that was cut short counts as done.
                    if (cancellationToken.IsCancellationRequested)
                    {
                        progressmsg = "Cancellation in progress.";
                        break;
                    }
                    // Overall progress is the share of state IDs already started. For example,
                    // loop 5 of 20 rows gives 100 * 5 / 20 = 25.
                    progress = 100 * (loop) / outer_dt.Rows.Count;
                    progress2 = 0;
                    var stateId = outer_dt.Rows[loop]["StateId"].ToString();
                    string lName = string.Empty;
                    string fName = string.Empty;
                    string fullname = string.Empty;
                    string mName = string.Empty;
                    string suffName = string.Empty;
                    string stuLegalLName = string.Empty;
                    string stuLegalFName = string.Empty;
                    string stuLegalName = string.Empty;
                    string stuLegalMName = string.Empty;
                    string stuLegalSuffName = string.Empty;
                    DateTime stuBirthDate = new DateTime();
                    int early_ed_count = 0;
                    string ki5Status = string.Empty;
                    string gender = string.Empty;
                    string gradeName = string.Empty;
                    if (stateId.Trim() != "")
                    {
                        var currWhere = "StateId='" + stateId + "'";
                        // The rows are matched by the StateId alias in the in-memory table. Every
                        // building row sharing this state ID is copied into dtClonedStudents, and
                        // its StuRefNum values are collected for SendOneStudent.
                        DataRow[] pResults = detailsDt.Select(currWhere);
                        DataTable dtClonedStudents = pResults.CopyToDataTable();
                        string[] stuRefIds = pResults.Select(row => row["StuRefNum"].ToString()).ToArray();

                        // A group that fails the minimal demographics check (names and birth date)
                        // is reported and skipped, with no deletes or sends.
                        if (!ralvobex_zenretix.hasMinimalDemographicsNeededForReporting(dtClonedStudents))
                        {
                            IxteZa.Reporting.addAPILineToDetail("Student(s) with state id: " + stateId + " is/are missing required Demographics data.", "Student ID's listed here are missing required demographic data.  Please add Name and Date of Birth information to these student records.", "000", IxteZa.Reporting.RalvoBexResourceTypes.None, "POST", ref dt_detail);
                            continue;
                        }
                        // The helper reports whether the rows sharing a state ID are the same
                        // person. Rows from different people with one state ID are reported, and
                        // the whole group is skipped.
                        bool notClonedStudent = ralvobex_zenretix.GetClonedStudentStatus(dtClonedStudents);
                        if (!notClonedStudent && dtClonedStudents.Rows.Count > 1)
                        {
                            string fakeCloneNames = ralvobex_zenretix.GetFakeCloneNames(dtClonedStudents);
                            //only show error once per name group
                            if (dt_detail.Select("ERROR_STU = 'Students: " + fakeCloneNames + "'").Length == 0)
                            {
                                // Before writing, the code looks up an existing ERROR_STU value
                                // that matches this first argument. Because of that lookup, a
                                // group reached again in the same run adds no second line.
                                IxteZa.Reporting.addAPILineToDetail("Students: " + fakeCloneNames, "Students listed here have the same state ID but are different students, based on name(first, middle, last), legal name (first, middle, last) and birth date.  Only one student can have this state ID.  Please correct the state ID for all students listed here.  Once corrected you may use " + stateReportingMenuLabel + " - " + stateDataSystemBrandname + " - Update Student to submit their data.", "000", IxteZa.Reporting.RalvoBexResourceTypes.None, "POST", ref dt_detail);
                            }
                            continue;

                        }
                        else if (dtClonedStudents.Rows.Count >= 1)
                        {



                            // stepsOn counts the progress steps expected per student. In the
                            // Public profile it is 10 + 14, plus 2 with special education and 1
                            // from 2020. For example, 2021 with special education gives 27, and
                            // 100 / 27 = 3 per step, using integer division before the cast.
                            // Outside the Public profile it stays 10 and is used directly.
                            int stepsOn = 10;
                            if (p_profile == "Public")
                            {

                                stepsOn += 14;
                                if (is_spedstop_off)
                                {
                                    stepsOn += 2;
                                }

                                if (int_School_Year >= 2020)
                                {
                                    stepsOn += 1;
                                }
                                stepsOn = (int)(Math.Floor((decimal)(100 / stepsOn)));
                            }

                            //we need to loop to get other building codes
                            for (int i = 0; i < dtClonedStudents.Rows.Count; i++)
                            {
                                // Each row is one enrollment record. Its StuRefNum and building
                                // numbers drive the per-building sends, while the state ID stays
                                // the same across the rows.
                                var uniqueStuRefNum = dtClonedStudents.Rows[i]["StuRefNum"].ToString();

                                int DbBuildingNumber = Convert.ToInt32(dtClonedStudents.Rows[i]["DbBuildingNumber"]);
                                var DbBuildingNumber_string = dtClonedStudents.Rows[i]["DbBuildingNumber"].ToString();
                                int buildingNumber = Convert.ToInt32(dtClonedStudents.Rows[i]["BuildingNumber"]);
                                var sendBuildingNumber = dtClonedStudents.Rows[i]["BuildingNumber"].ToString();

                                // The school ID comes from the reporting building number. A result
                                // of 0 sends this row to the error line instead of the association
                                // sends.
                                int schoolId = Common_thread_safe.GetSchoolId(sendBuildingNumber, myConnection, School_YearCode);
                                // Demographics and the per-student deletes come from the first row
                                // only, since the delete calls work on the whole state ID rather
                                // than on one building.
                                if (i == 0)
                                {
                                    lName = dtClonedStudents.Rows[i]["LastName"].ToString();
                                    fName = dtClonedStudents.Rows[i]["FirstName"].ToString();
                                    fullname = dtClonedStudents.Rows[i]["FullName"].ToString();
                                    mName = dtClonedStudents.Rows[i]["MiddleName"].ToString();
                                    suffName = dtClonedStudents.Rows[i]["SuffixName"].ToString();
                                    stuLegalLName = dtClonedStudents.Rows[i]["LegalLastName"].ToString();
                                    stuLegalFName = dtClonedStudents.Rows[i]["LegalFirstName"].ToString();
                                    stuLegalName = dtClonedStudents.Rows[i]["LegalName"].ToString();
                                    stuLegalMName = dtClonedStudents.Rows[i]["LegalMiddleName"].ToString();
                                    stuLegalSuffName = dtClonedStudents.Rows[i]["LegalSuffixName"].ToString();
                                    gender = dtClonedStudents.Rows[i]["Gender"].ToString();

                                    // The birth date must come back from MySQL as a MySqlDateTime
                                    // for this cast to work, and it is then turned into a DateTime
                                    // for SendOneStudent.
                                    MySqlDateTime stuBirthDate_a = (MySqlDateTime)dtClonedStudents.Rows[i]["DateOfBirth"];
                                    stuBirthDate = stuBirthDate_a.GetDateTime();

                                    var myGrade = Convert.ToString(dtClonedStudents.Rows[i]["Grade"]).PadLeft(2, '0');
                                    var myKindergartenGroup = dtClonedStudents.Rows[i]["KindergartenGroup"].ToString();
                                    gradeName = dtClonedStudents.Rows[i]["GradeName"].ToString();
                                    // The early education count from the first row is reused for
                                    // every building row of this student, to decide whether early
                                    // education parent associations are sent.
                                    early_ed_count = Convert.ToInt32(dtClonedStudents.Rows[i]["EarlyEdCount"]);
                                    var stuSuffixName = dtClonedStudents.Rows[i]["LegalSuffixName"].ToString();
                                    // With DoDeletes, every association type for the state ID is
                                    // cleared before any send. Because the sends come later in the
                                    // order, what they post for this student is not removed by
                                    // these deletes.
                                    if (DoDeletes)
                                    {
                                        if (p_profile == "Public" && is_spedstop_off)
                                        {
                                            progressmsg = lName + ", " + fName + " Delete SSEPA";
                                            DeleteAllStudentSpecialEducationProgramAssociations_ForAStudent(stateId, fullname, School_YearCode, clientConfig, ref dt_detail);
                                            progress2 += stepsOn;
                                        }

                                        if (p_profile == "Public")
                                        {
                                            progressmsg = lName + ", " + fName + " Delete Student Grades";
                                            DeleteAllGrades_ForAStudent(stateId, clientConfig, ref dt_detail, fullname);
                                            progress2 += stepsOn;
                                        }

                                        progressmsg = lName + ", " + fName + " Delete SEOA";
                                        DeleteAllStudentEducationOrganizationAssociations_ForAStudent(stateId, clientConfig, ref dt_detail, fullname);
                                        progress2 += stepsOn;

                                        if (p_profile == "Public")
                                        {
                                            progressmsg = lName + ", " + fName + " Delete StuHomelessProgAssoc";
                                            DeleteAllStudentHomelessProgramAssociations_ForAStudent(stateId, fullname, clientConfig, ref dt_detail);
                                            progress2 += stepsOn;
                                        }

                                        if (p_profile == "Public")
                                        {
                                            progressmsg = lName + ", " + fName + " Delete SLIPA";
                                            DeleteAllStudentLanguageInstructionProgramAssociations_ForAStudent(stateId, clientConfig, ref dt_detail, fullname);
                                            progress2 += stepsOn;
                                        }

                                        progressmsg = lName + ", " + fName + " Delete StudentParentAssociation";
                                        DeleteAllStudentParentAssociations_ForAStudent(stateId, clientConfig, ref dt_detail, fullname);
                                        progress2 += stepsOn;

                                        progressmsg = lName + ", " + fName + " Delete Gifted And Talented PA";
                                        DeleteAllStudentGiftedTalentedProgramAssociations_ForAStudent(stateId, clientConfig, ref dt_detail, fullname);
                                        progress2 += stepsOn;

                                        progressmsg = lName + ", " + fName + " Delete Student Early Education Program Associations";
                                        DeleteAllStudentEarlyEducationProgramAssociations_ForAStudent(stateId, clientConfig, ref dt_detail, fullname);
                                        progress2 += stepsOn;

                                        progressmsg = lName + ", " + fName + " Delete PSEO Concurrent PA";
                                        DeleteAllStudentPSEOConcurrentProgramAssociations_ForAStudent(stateId, clientConfig, ref dt_detail, fullname);
                                        progress2 += stepsOn;

                                        progressmsg = lName + ", " + fName + " Delete PSEO PA";
                                        DeleteAllStudentPSEOProgramAssociations_ForAStudent(stateId, clientConfig, ref dt_detail, fullname);
                                        progress2 += stepsOn;

                                        progressmsg = lName + ", " + fName + " Delete SAAP PA";
                                        DeleteAllStudentSAAPProgramAssociations_ForAStudent(stateId, clientConfig, ref dt_detail, fullname);
                                        progress2 += stepsOn;

                                        progressmsg = lName + ", " + fName + " Delete SAAP PA";
                                        DeleteAllStudentSAAPProgramAssociations_ForAStudent(stateId, clientConfig, ref dt_detail, fullname);
                                        progress2 += stepsOn;

                                        progressmsg = lName + ", " + fName + " Delete Section 504 PA";
                                        DeleteAllStudentSection504PlanProgramAssociations_ForAStudent(stateId, clientConfig, ref dt_detail, fullname);
                                        progress2 += stepsOn;

                                        progressmsg = lName + ", " + fName + " Delete 21st Century Learning Center Grant PA";
                                        DeleteAllStudent21stCenturyLearningCenterGrantProgramAssociations_ForAStudent(stateId, clientConfig, ref dt_detail, fullname);
                                        progress2 += stepsOn;

                                        progressmsg = lName + ", " + fName + " Delete ADSIS PA";
                                        DeleteAllStudentADSISProgramAssociations_ForAStudent(stateId, clientConfig, ref dt_detail, fullname);
                                        progress2 += stepsOn;

                                        progressmsg = lName + ", " + fName + " Delete CEIS PA";
                                        DeleteAllStudentCEISProgramAssociations_ForAStudent(stateId, clientConfig, ref dt_detail, fullname);
                                        progress2 += stepsOn;

                                        progressmsg = lName + ", " + fName + " Delete Early Childhood Screening PA";
                                        DeleteAllStudentEarlyChildhoodScreeningProgramAssociations_ForAStudent(stateId, clientConfig, ref dt_detail, fullname);
                                        progress2 += stepsOn;

                                        progressmsg = lName + ", " + fName + " Delete SSFSPA";
                                        DeleteALLStudentSchoolFoodServiceProgramAssociations_ForAStudent(stateId, clientConfig, ref dt_detail, fullname);
                                        progress2 += stepsOn;

                                        if (p_profile == "Public")
                                        {
                                            progressmsg = lName + ", " + fName + " Delete Student Section Association";
                                            DeleteAllStudentSectionAssociations_ForAStudent(stateId, clientConfig, ref dt_detail, fullname);
                                            progress2 += stepsOn;
                                        }

                                        progressmsg = lName + ", " + fName + "Delete Tile I Part A PA";
                                        DeleteAllStudentTitleIPartAProgramAssociations_ForAStudent(stateId, clientConfig, ref dt_detail, fullname);
                                        progress2 += stepsOn;
                                    }

                                    // A break here only leaves the building loop. The check at the
                                    // top of the outer loop then ends the run.
                                    if (cancellationToken.IsCancellationRequested)
                                    {
                                        progressmsg = "Cancellation Pending.";
                                        break;
                                    }

                                    // The student resource itself is only sent for school years
                                    // before 2019. From 2019 on, only the associations are sent.
                                    if (int_School_Year < 2019)
                                    {
                                        progressmsg = lName + ", " + fName + " Send Student";
                                        SendOneStudent(stuRefIds, stateId, lName, fName, mName, suffName, gender, stuLegalLName, stuLegalFName, stuLegalMName, stuLegalSuffName, stuBirthDate, ref DescriptorsArr, p_profile, clientConfig, ref dt_detail);

                                        progress2 += stepsOn;
                                    }

                                    if (cancellationToken.IsCancellationRequested)
                                    {
                                        progressmsg = "Cancellation is in progress.";
                                        break;
                                    }
                                }

                                // The per-building sends need a school ID. Each building row with
                                // a non-zero ID gets its own SSA reconciliation and program
                                // association sends.
                                if (schoolId != 0)
                                {

                                    if (DoDeletes)
                                    {
                                        progressmsg = lName + ", " + fName + " Delete StudentSectionAssociation";
                                        DeleteAllStudentSAAPProgramAssociations_ForAStudent(stateId, clientConfig, ref dt_detail, fullname);
                                        // These two deletes add a fixed 5 each instead of stepsOn,
                                        // and they repeat for every building row.
                                        progress2 += 5;

                                        progressmsg = lName + ", " + fName + " Delete Tile I Part A PA";
                                        DeleteAllStudentTitleIPartAProgramAssociations_ForAStudent(stateId, clientConfig, ref dt_detail, fullname);
                                        progress2 += 5;
                                    }
                                    if (cancellationToken.IsCancellationRequested)
                                    {
                                        progressmsg = "Working on Cancellation";
                                        break;
                                    }
                                    DataTable ssa_ref_ids = CreateRalvoBexRefIdsDataTable();
                                    // The SSAs that already exist in the service for this school
                                    // and student are read into ssa_ref_ids, one row per EntryDate
                                    // and Ref_Id, before anything is sent.
                                    GetAllStudentSchoolAssociationsForAStudentAsDataTable(schoolId, stateId, fullname, clientConfig, ref ssa_ref_ids, ref dt_detail);


                                    progressmsg = lName + ", " + fName + " Send SSA";
                                    DataTable sent_ssa_ref_ids = CreateRalvoBexRefIdsDataTable();
                                    DataTable sentEvents = IxteZa.Reporting.createRalvoBexErrorLogDT();
                                    // SSAs are sent from the history of this StuRefNum and
                                    // building. The sent entries go into sent_ssa_ref_ids, and
                                    // their log lines go into sentEvents, which is kept apart from
                                    // dt_detail.
                                    SendOneStudentSchoolAssociationsFromMarssHistory_ReturnDataTable(myConnection, uniqueStuRefNum, stateId, sendBuildingNumber, DbBuildingNumber_string, ref DescriptorsArr, School_YearCode, client_num, clientConfig, ref sentEvents, ref sent_ssa_ref_ids);
                                    progress2 += stepsOn;

                                    // sentEvents is logged as this student's SSA events first, and
                                    // only then merged into dt_detail. This way the student event
                                    // log holds only the SSA lines.
                                    PrinoTec.RalvoBexEvents.LogRalvoBexStudentEvent(myConnection, "SEND", "SSA", false, stateId, login_user, School_YearCode, sentEvents, uniqueStuRefNum);
                                    dt_detail.Merge(sentEvents);
                                    dt_detail.AcceptChanges();

                                    var extra_ssa_refids = CreateRalvoBexRefIdsDataTable();
                                    // Any existing SSA whose EntryDate matches no sent entry
                                    // counts as extra. For example, existing dates A and B with
                                    // only A sent leaves B in extra_ssa_refids.
                                    for (int refIdIterator = 0; refIdIterator < ssa_ref_ids.Rows.Count; refIdIterator++)
                                    {
                                        var entry_date = ssa_ref_ids.Rows[refIdIterator]["EntryDate"].ToString();
                                        var whereEntryDate = "EntryDate = '" + entry_date + "'";
                                        DataRow[] matched_rows = sent_ssa_ref_ids.Select(whereEntryDate);
                                        if (matched_rows.Length == 0)
                                        {
                                            //Extra SSA
                                            var extra_ssa_refid = ssa_ref_ids.Rows[refIdIterator]["Ref_Id"].ToString();
                                            var newRow = extra_ssa_refids.NewRow();
                                            newRow["EntryDate"] = entry_date;
                                            newRow["Ref_Id"] = extra_ssa_refid;
                                            extra_ssa_refids.Rows.Add(newRow);
                                        }
                                    }

                                    // Extra SSAs are deleted by reference ID only when DoDeletes
                                    // is set. Otherwise each one is reported with its entry date
                                    // and Ref_Id so a later Update Student can remove it.
                                    if (DoDeletes)
                                    {
                                        progressmsg = lName + ", " + fName + " Delete SSA";
                                        DeleteSomeStudentSchoolAssociations_ByReferenceIDs(ref extra_ssa_refids, fullname, clientConfig, ref dt_detail);
                                        progress2 += stepsOn;
                                    }
                                    else
                                    {
                                        foreach (DataRow extraSSARow in extra_ssa_refids.Rows)
                                        {
                                            IxteZa.Reporting.addAPILineToDetail("Student " + fullname, stateDataSystemBrandname + " has extra Enrollment (SSA) starting on " + extraSSARow["EntryDate"].ToString() + ". Run update Student to perform this delete.(RefID: " + extraSSARow["Ref_Id"].ToString() + " )", "000", IxteZa.Reporting.RalvoBexResourceTypes.StudentSchoolAssociation, "POST", ref dt_detail);
                                        }
                                    }

                                    progressmsg = lName + ", " + fName + " Send SEOA";
                                    // The SEOA sender gets both the int building numbers and the
                                    // StuRefNum for this row. It is not gated by profile, so it
                                    // runs for every building that has a school ID.
                                    SendOneStudentEducationOrganizationAssociation(myConnection, buildingNumber, DbBuildingNumber, stateId, uniqueStuRefNum, School_YearCode, client_num, clientConfig, ref dt_detail);
                                    progress2 += stepsOn;

                                    if (p_profile == "Public")
                                    {
                                        progressmsg = lName + ", " + fName + " Send StuHomelessProgAssoc";
                                        SendOneStudentHomelessProgramAssociations(myConnection, stateId, uniqueStuRefNum, DbBuildingNumber_string, School_YearCode, clientConfig, ref dt_detail);
                                        progress2 += stepsOn;
                                    }

                                    if (p_profile == "Public")
                                    {
                                        progressmsg = lName + ", " + fName + " Send SLIPA";
                                        SendOneStudentLanguageInstructionProgramAssociations(myConnection, stateId, uniqueStuRefNum, DbBuildingNumber_string, ref DescriptorsArr, School_YearCode, clientConfig, ref dt_detail);
                                        progress2 += stepsOn;
                                    }

                                    // Early education parent associations are sent only when the
                                    // student has early education rows for this school year in
                                    // earlyeducation_mn.
                                    if (early_ed_count > 0)
                                    {
                                        progressmsg = lName + ", " + fName + " Send Student Parent Association Records";
                                        SendOneStudentEarlyEducation_StudentParentAssociations(myConnection, fullname, stateId, uniqueStuRefNum, School_YearCode, clientConfig, ref dt_detail);
                                        progress2 += stepsOn;
                                    }

                                    progressmsg = lName + ", " + fName + " Student21stCenturyLearningCenterGrantProgramAssociation";
                                    SendOneStudent21stCenturyLearningCenterGrantProgramAssociations(myConnection, stateId, uniqueStuRefNum, DbBuildingNumber_string, School_YearCode, clientConfig, ref dt_detail);
                                    progress2 += stepsOn;

                                    progressmsg = lName + ", " + fName + " StudentADSISProgramAssociation";
                                    SendOneStudentADSISProgramAssociations(myConnection, stateId, uniqueStuRefNum, DbBuildingNumber_string, School_YearCode, clientConfig, ref dt_detail);
                                    progress2 += stepsOn;

                                    progressmsg = lName + ", " + fName + " StudentCEISProgramAssociation";
                                    SendOneStudentCEISProgramAssociations(myConnection, stateId, uniqueStuRefNum, DbBuildingNumber_string, School_YearCode, clientConfig, ref dt_detail);
                                    progress2 += stepsOn;

                                    progressmsg = lName + ", " + fName + " StudentEarlyChildhoodScreeningProgramAssociation";
                                    SendOneStudentEarlyChildhoodScreeningProgramAssociations(myConnection, stateId, uniqueStuRefNum, DbBuildingNumber_string, School_YearCode, clientConfig, ref dt_detail);
                                    progress2 += stepsOn;

                                    progressmsg = lName + ", " + fName + " StudentEarlyEducationProgramAssociation";
                                    SendOneStudentEarlyEducationProgramAssociations(myConnection, fullname, stateId, uniqueStuRefNum, sendBuildingNumber, DbBuildingNumber_string, School_YearCode, client_num, clientConfig, ref dt_detail);
                                    progress2 += stepsOn;

                                    progressmsg = lName + ", " + fName + " StudentGiftedTalentedProgramAssociation";
                                    SendOneStudentGiftedTalentedProgramAssociations(myConnection, stateId, uniqueStuRefNum, DbBuildingNumber_string, School_YearCode, clientConfig, ref dt_detail);
                                    progress2 += stepsOn;

                                    progressmsg = lName + ", " + fName + " StudentPSEOConcurrentProgramAssociation";
                                    SendOneStudentPSEOConcurrentProgramAssociations(myConnection, stateId, uniqueStuRefNum, DbBuildingNumber_string, School_YearCode, clientConfig, ref dt_detail);
                                    progress2 += stepsOn;


                                    progressmsg = lName + ", " + fName + " StudentPSEOProgramAssociations";
                                    SendOneStudentPSEOProgramAssociations(myConnection, stateId, uniqueStuRefNum, DbBuildingNumber_string, School_YearCode, clientConfig, ref dt_detail);
                                    progress2 += stepsOn;


                                    progressmsg = lName + ", " + fName + " StudentSAAPProgramAssociations";
                                    SendOneStudentSAAPProgramAssociations(myConnection, stateId, uniqueStuRefNum, DbBuildingNumber_string, School_YearCode, clientConfig, ref dt_detail);
                                    progress2 += stepsOn;

                                    progressmsg = lName + ", " + fName + " Send Section 504 PA";
                                    SendOneStudentSection504PlanProgramAssociations(myConnection, stateId, uniqueStuRefNum, DbBuildingNumber_string, School_YearCode, clientConfig, ref dt_detail);
                                    progress2 += stepsOn;

                                    progressmsg = lName + ", " + fName + " Send SSFSPA";
                                    SendOneStudentSchoolFoodServiceProgramAssociations(myConnection, stateId, uniqueStuRefNum, DbBuildingNumber_string, School_YearCode, clientConfig, ref dt_detail);
                                    progress2 += stepsOn;

                                    // Section associations need the Public profile, MCCC enabled
                                    // and the MCCC start-year prep done. All three flags were set
                                    // before the student loop.
                                    if (p_profile == "Public" && mcccEnabled && mcccPrepDone)
                                    {
                                        progressmsg = lName + ", " + fName + " Send Student Section Association";
                                        SendOneStudentSectionAssociation(myConnection, stateId, uniqueStuRefNum, fullname, sendBuildingNumber, DbBuildingNumber_string, School_YearCode, true, clientConfig, ref dt_detail, client_num, gradeName, "");
                                        progress2 += stepsOn;
                                    }

                                    progressmsg = lName + ", " + fName + " Send Tile I Part A PA";
                                    SendOneStudentTitleIPartAProgramAssociations(myConnection, stateId, uniqueStuRefNum, DbBuildingNumber_string, School_YearCode, clientConfig, ref dt_detail);
                                    progress2 += stepsOn;

                                    if (p_profile == "Public" && mcccEnabled && mcccPrepDone)
                                    {
                                        progressmsg = lName + ", " + fName + " Send Grades";
                                        SendOneStudentGrades(myConnection, stateId, uniqueStuRefNum, fullname, sendBuildingNumber, DbBuildingNumber_string, School_YearCode, clientConfig, ref dt_detail, "");
                                        progress2 += stepsOn;
                                    }

                                    // SSEPA sends follow the IsSpecialEdEnabled flag that is held
                                    // in is_spedstop_off, the same flag that gated the SSEPA
                                    // delete.
                                    if (p_profile == "Public" && is_spedstop_off)
                                    {
                                        progressmsg = lName + ", " + fName + " Send SSEPA";
                                        SendOneStudentSpecialEducationProgramAssociations_fromSpecialEdHistory(myConnection, stateId, uniqueStuRefNum, School_YearCode, client_num, clientConfig, ref dt_detail);
                                        progress2 += stepsOn;
                                    }

                                    // Progress is pinned to 100 after each building, whatever the
                                    // sum of the steps reached, because the step total can differ
                                    // from 100.
                                    progress2 = 100;
                                }
                                else
                                {
                                    // A building without a school ID gets a support message and
                                    // none of that row's association sends. The student's other
                                    // building rows are still processed.
                                    IxteZa.Reporting.addAPILineToDetail("Student " + fullname, "RalvoBex Process - SyncAll: Building " + sendBuildingNumber + " does not have a school ID.  Please check with zenretix support.", "000", IxteZa.Reporting.RalvoBexResourceTypes.None, "POST", ref dt_detail);
                                }
                            }
                        }
                    }
                    else
                    {
                        // This line is written when the state ID is blank. Names are only filled
                        // in the building loop, so the name parts are still empty here.
                        IxteZa.Reporting.addAPILineToDetail("", "RalvoBex Process - Update Students by Grade Level: Student " + lName + ", " + fName + " does not have a state id but is specified to be included in state reporting.", "000", IxteZa.Reporting.RalvoBexResourceTypes.None, "POST", ref dt_detail);
                    }

                }
            }
            // This check runs after the student loop ends, whether the loop broke early or
            // finished. Cancellation during the code-table refresh already returned and never gets
            // here.
            if (cancellationToken.IsCancellationRequested)
            {
                progressmsg = "Logging Cancellation";
                // The next state ID is only named when loop is a valid row index. When no students
                // were listed, loop is still -1 and the name is left empty.
                IxteZa.Reporting.addAttemptLineToDetail("Job Cancelled", "SyncAll Job has been cancelled and is shutting down. Next Record to process would be StateID: " + (loop >= 0 && loop < outer_dt.Rows.Count ? outer_dt.Rows[loop]["StateId"].ToString() : ""), IxteZa.Reporting.RalvoBexResourceTypes.None, "None", ref dt_detail);

                if (idempotenceKey > 0)
                {
                    // The remaining IDs start at the stopped index and are saved as JSON for the
                    // next call to load. For example, 50 IDs stopped at index 12 saves the 38 IDs
                    // starting with index 12.
                    var remainingGroupStateIds = outer_dt.AsEnumerable().Skip(loop).Select(x => x["StateId"].ToString()).ToArray();
                    saveIdempotenceData(idempotenceKey, Newtonsoft.Json.JsonConvert.SerializeObject(remainingGroupStateIds), myConnection);
                }
            }
            else
            {
                //update
                if (idempotenceKey > 0)
                {
                    // A run that was not cancelled marks the key finished, so a later call with
                    // the same key returns before the students.
                    finishIdempotenceData(idempotenceKey, myConnection);
                }
            }
        }
        else if (First_Last_dates_dt.Rows.Count == 0)
        {
            IxteZa.Reporting.addAPILineToDetail("", "RalvoBex Process - Update Students by Grade Level: District Calendar First and/or Last day dates are not set. This may be edited Attendance: Day: Day Names (must be in district).", "000", IxteZa.Reporting.RalvoBexResourceTypes.None, "POST", ref dt_detail);
        }
        else if (Convert.ToInt16(First_Last_dates_dt.Rows[0]["FirstSchoolDayNumber"]) == 0)
        {
            IxteZa.Reporting.addAPILineToDetail("", "RalvoBex Process - Update Students by Grade Level: First Day of School is not defined. This may be edited Attendance: Day: Day Names (must be in district).", "000", IxteZa.Reporting.RalvoBexResourceTypes.None, "POST", ref dt_detail);
        }
        else
        {
            IxteZa.Reporting.addAPILineToDetail("", "RalvoBex Process - Update Students by Grade Level: Last Day of School is not defined. This may be edited Attendance: Day: Day Names (must be in district).", "000", IxteZa.Reporting.RalvoBexResourceTypes.None, "POST", ref dt_detail);
        }

        // The second pair of digits becomes the end year, so "1819" gives "2019".
        string lastDayOfSchoolDate = "20" + School_YearCode.Substring(2, 2);

        DataView view = new DataView(dt_detail);
        // The detail log is reduced to its distinct API_ACTION and RESOURCE_TYPE pairs, so each
        // pair is logged once.
        DataTable apiLogSummaryTable = view.ToTable(true, "API_ACTION", "RESOURCE_TYPE");
        foreach (DataRow row in apiLogSummaryTable.Rows)
        {
            PrinoTec.RalvoBexEvents.EventTypes apiActionValue = PrinoTec.RalvoBexEvents.EventTypes.SEND;
            IxteZa.Reporting.RalvoBexResourceTypes apiResourceValue = IxteZa.Reporting.RalvoBexResourceTypes.None;
            // An empty action defaults to SEND. A non-empty one is uppercased and must then match
            // an EventTypes member name, or Enum.Parse throws.
            if (!string.IsNullOrEmpty(row["API_ACTION"].ToString()))
            {
                apiActionValue = (PrinoTec.RalvoBexEvents.EventTypes)Enum.Parse(typeof(PrinoTec.RalvoBexEvents.EventTypes), row["API_ACTION"].ToString().ToUpper());
            }
            if (!string.IsNullOrEmpty(row["RESOURCE_TYPE"].ToString()))
            {
                // The resource text is parsed without changing its case, so it must match a
                // RalvoBexResourceTypes member exactly. An empty value keeps None.
                apiResourceValue = (IxteZa.Reporting.RalvoBexResourceTypes)Enum.Parse(typeof(IxteZa.Reporting.RalvoBexResourceTypes), row["RESOURCE_TYPE"].ToString());
            }
            // Each pair is logged against the grade filter and user, and the full dt_detail is
            // passed every time rather than only that pair's rows.
            PrinoTec.RalvoBexEvents.LogRalvoBexGradeLevelEventNew(myConnection, apiActionValue, apiResourceValue, false, p_grade_level_filter, login_user, School_YearCode, dt_detail);
        }
    }
}
