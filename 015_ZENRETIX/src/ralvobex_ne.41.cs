/*
 * Reports one day's per-period attendance to the remote student attendance API as school-level
 * attendance events. It loads the state-reportable absence categories valid for the fall year and
 * the building's period count, then walks each student row of dt_period_attendance. For each
 * category it counts the scheduled periods marked absent with that code and posts one event whose
 * duration is the fraction of the day missed; it posts one more event with code "04" if any
 * scheduled period shows a tardy. Each post, API failure and skipped student adds a row to
 * dt_detail, and progressmsg and progress2 are updated by ref so a caller can follow progress.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using GalmeNia;
using SolviVex;
using MySql.Data.MySqlClient;

public partial class ralvobex_ne : ralvobex_zenretix
{
	/// <summary>
	/// dt_period_attendance needs StuRefNum, FullNameLFM, StateId, BuildingNumber, Grade and, for
	/// each period number n, columns "n_descriptor" and "n_code_desc". dt_cutoffs needs Grade,
	/// RalvoBex_NumPeriods and RalvoBex_PeriodsString.
	/// </summary>
	public static void SendOneStudentSchoolAttendanceEvents_CalculatedFromPeriodAttendance(MySqlConnection myConnection, string day_num, string attendance_date, string dbBldgNum, ref DataTable dt_AllDescriptors, string yearXXYY, MelbeLix.Sdk.Client.Configuration clientConfigV7, ref DataTable dt_period_attendance, ref DataTable dt_cutoffs, ref DataTable dt_detail, ref string progressmsg, ref int progress2)
	{
        // One stopwatch is restarted after each detail row is written, so each row's
        // ZENRETIX_RunDuration is the time since the previous row, or since the method began for
        // the first row.
        Stopwatch stopwatch = Stopwatch.StartNew();

        // The incoming progressmsg is kept as a prefix, so each later message is the caller's text
        // plus this step's status rather than growing with every update.
        string progressprefix = progressmsg + "Sending School Attendance Events - ";

        progressmsg = progressprefix + "Gathering Configuration.";
        // yearXXYY holds two two-digit years; for "2122", s_year (the ending year) becomes 2022
        // from characters 2-3 and s_year2 (the fall year) becomes 2021 from characters 0-1. A
        // string shorter than four characters or holding non-digits throws here.
        short s_year = Convert.ToInt16("20" + yearXXYY.Substring(2, 2));
        short s_year2 = Convert.ToInt16("20" + yearXXYY.Substring(0, 2));

        string masterdescriptortable = "static_AttendanceEventCategoryDescriptor_NE";
        // Only categories flagged state-reportable whose optional start and end fall years bracket
        // s_year2 are loaded; a NULL bound is open-ended, and each row returned drives at most one
        // post per student.
        DataTable dt_master_descriptor = DataAccess_thread_safe.RunSqlQuerywithDataTable(
            " SELECT Code, ExcusedOrUnexcused, IsStateReportableAbsence, Description" +
            ", StartYearAsOfFall, EndYearAsOfFall " +
            " FROM " + masterdescriptortable +
            " WHERE (StartYearAsOfFall IS NULL OR StartYearAsOfFall <= " + s_year2.ToString() + ") " +
            " AND (EndYearAsOfFall IS NULL OR EndYearAsOfFall >= " + s_year2.ToString() + ") " +
            "  AND IsStateReportableAbsence = 1;", myConnection);

        // dbBldgNum must parse as a 16-bit integer because the admin table name is chosen by year
        // and building.
        string admintable = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("SysInfo_AdminInfo", yearXXYY, Convert.ToInt16(dbBldgNum));
        DataTable dt_admin = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT SchoolPeriods FROM " + admintable + ";", myConnection);

        // With no admin row there is no period count, so the method sends nothing and writes no
        // detail rows.
        if (dt_admin.Rows.Count > 0)
        {
            // get schoolperiods
            int num_periods = Convert.ToInt16(dt_admin.Rows[0]["SchoolPeriods"]);


            // send data using ralvobex framework
            MelbeLix.Sdk.Api.Resources.StudentSchoolAttendanceEventsApi Apipostinstance = new MelbeLix.Sdk.Api.Resources.StudentSchoolAttendanceEventsApi(clientConfigV7);

            // The header dictionary and the three timing strings are shared by all posts and reset
            // before each one, so a failed post does not report the previous post's timings.
            Dictionary<string, string> Dictionary = new Dictionary<string, string>();
            string ET_tot_elapsedtime = "";
            string ET_tot_retriesinvoked = "";
            string ET_tot_statuscodes = "";
            // progress2 is the percentage of student rows finished, reset here and raised after
            // each row.
            progress2 = 0;
            // loop through dt_period_attendance here
            for (int i = 0; i <= dt_period_attendance.Rows.Count - 1; i++)
            {
                // The counter is zero-based, so the first student shows as record 0 of N.
                progressmsg = progressprefix +
                    "Sending Record " + i.ToString() + " of " + dt_period_attendance.Rows.Count.ToString();
                string studentnumber = dt_period_attendance.Rows[i]["StuRefNum"].ToString();
                string studentname = dt_period_attendance.Rows[i]["FullNameLFM"].ToString();
                string studentuniqueid = dt_period_attendance.Rows[i]["StateId"].ToString();
                // The reference is keyed by state ID, which is why a row with an empty StateId is
                // reported and skipped below.
                MelbeLix.Sdk.Models.Resources.RalvoBexStudentReference studentReference = new MelbeLix.Sdk.Models.Resources.RalvoBexStudentReference(studentuniqueid, null);
                {
                    if (studentuniqueid != "")
                    {
                        // find ralvobex school ID
                        int schoolid = Common_thread_safe.GetSchoolId(dt_period_attendance.Rows[i]["BuildingNumber"].ToString(), myConnection, yearXXYY);
                        // get grade and number of periods and periods string here
                        string grade = "0";
                        if (dt_period_attendance.Rows.Count > 0)
                        {
                            grade = dt_period_attendance.Rows[i]["Grade"].ToString();
                        }
                        // Nine periods and an empty period list are the fallbacks when dt_cutoffs
                        // has no row for the grade; with an empty list no period passes the
                        // Contains test, so nothing is counted or sent for that student.
                        int numperiods = 9;
                        string periodstring = "";
                        // The grade text goes into the filter expression unquoted, and only the
                        // first matching cutoff row is used.
                        DataRow[] cutoffs = dt_cutoffs.Select("Grade = " + grade);
                        if (cutoffs.Length > 0)
                        {
                            numperiods = Convert.ToInt32(cutoffs[0]["RalvoBex_NumPeriods"]);
                            periodstring = cutoffs[0]["RalvoBex_PeriodsString"].ToString();
                        }

                        MelbeLix.Sdk.Models.Resources.RalvoBexSchoolReference schoolReference = new MelbeLix.Sdk.Models.Resources.RalvoBexSchoolReference(schoolid);
                        // The session is identified by school, ending year and the fixed name
                        // "Year Round".
                        MelbeLix.Sdk.Models.Resources.RalvoBexSessionReference sessionReference = new MelbeLix.Sdk.Models.Resources.RalvoBexSessionReference(schoolid, Convert.ToInt32(s_year), "Year Round");
                        

                        // this will send absences per attendance event category
                        for (int mdr = 0; mdr < dt_master_descriptor.Rows.Count; mdr++)
                        { 
                            // find how many periods per code

                            string code = dt_master_descriptor.Rows[mdr]["Code"].ToString();
                            // xyany counts this student's scheduled periods that are absences
                            // under the current category code.
                            int xyany = 0;
                            for (int j = 0; j <= num_periods; j++)
                            {
                                // A period counts as scheduled when its number appears anywhere in
                                // periodstring as a substring; with "1234567", periods 1 through 7
                                // pass.
                                if (periodstring.Contains(j.ToString()))
                                {
                                    string thisone = dt_period_attendance.Rows[i][j.ToString() + "_descriptor"].ToString();
                                    // Both tests must hold: the period's description starts with
                                    // "Abs" and its descriptor equals this category's code, so an
                                    // absence with another code is counted under that other
                                    // category instead.
                                    if (dt_period_attendance.Rows[i][j.ToString() + "_code_desc"].ToString().StartsWith("Abs") && thisone == code)
                                    {
                                        xyany = xyany + 1;
                                    }
                                }
                            }
                            // Categories with no matching periods are skipped without a detail
                            // row, so a student gets at most one absence event per category per
                            // day.
                            if (xyany > 0)
                            {
                                string code_to_use = "";
                                
                                // Category codes are posted only for fall years 2021 and later;
                                // earlier years go to the else branch and log a missing-descriptor
                                // message.
                                if (s_year2 >= 2021)
                                {
                                    code_to_use = code;
                                }

                                if (code_to_use != "")
                                {
                                    // The event duration is the share of the day missed, rounded
                                    // to two places; 3 absent periods of 7 gives 0.4285… and is
                                    // sent as 0.43.
                                    double xcutoff = (double)xyany / (double)numperiods;
                                    xcutoff = Math.Round(xcutoff, 2);
                                    Guid g = default(Guid);
                                    // The descriptor value comes from GetDescriptorURLandValue for
                                    // this code, with dt_AllDescriptors and dt_detail passed by
                                    // ref; the event date is parsed from attendance_date, which
                                    // throws if it is not a valid date.
                                    MelbeLix.Sdk.Models.Resources.RalvoBexStudentSchoolAttendanceEvent MyJSONPOST = new MelbeLix.Sdk.Models.Resources.RalvoBexStudentSchoolAttendanceEvent(g.ToString(), GetDescriptorURLandValue("AttendanceEventCategoryDescriptor", code_to_use, System.DateTime.Now, ref dt_AllDescriptors, ref dt_detail), DateTime.Parse(attendance_date), schoolReference, sessionReference, studentReference, null, null, null, null, xcutoff, default(int?));
                                    // now we send our REST POST!!!! 
                                    int poststatus = 0;
                                    string posterrmsg = "";
                                    // send data

                                    Dictionary.Clear();
                                    ET_tot_elapsedtime = ""; ET_tot_retriesinvoked = ""; ET_tot_statuscodes = "";
                                    try
                                    {
                                        // The WithHttpInfo call returns the status code and
                                        // headers; the headers are searched below for
                                        // elapsed-time, retry and status-code entries.
                                        MelbeLix.Sdk.Client.ApiResponse<object> respn = Apipostinstance.PostStudentSchoolAttendanceEventWithHttpInfo(studentSchoolAttendanceEvent: MyJSONPOST);
                                        poststatus = respn.StatusCode;
                                        // If the headers are not a string dictionary the cast
                                        // gives null and the lookups are skipped, leaving the
                                        // timing fields empty; a missing key sets its field to
                                        // null.
                                        Dictionary = respn.Headers as Dictionary<string, string>;
                                        Dictionary?.TryGetValue("ElapsedMilliseconds", out ET_tot_elapsedtime);
                                        Dictionary?.TryGetValue("RetriesInvoked", out ET_tot_retriesinvoked);
                                        Dictionary?.TryGetValue("HttpStatusCodes", out ET_tot_statuscodes);

                                    }
                                    catch (MelbeLix.Sdk.Client.ApiException e)
                                    {
                                        // Only the SDK's ApiException is caught here; its error
                                        // code and message become the logged status, while any
                                        // other exception leaves the method.
                                        poststatus = e.ErrorCode;
                                        posterrmsg = e.Message;
                                    }
                                    // Each post, successful or not, produces one detail row
                                    // holding the student, status, JSON sent and timings.
                                    DataRow detailrow = dt_detail.NewRow();

                                    detailrow["ERROR_STU"] = "Student: " + studentname + "  Date: " + attendance_date;
                                    detailrow["ERROR"] = poststatus.ToString() + " " + posterrmsg;
                                    detailrow["ERROR_CODE"] = poststatus.ToString();
                                    detailrow["JSON_SENT"] = MyJSONPOST.ToJson();
                                    detailrow["API_RunDuration"] = ET_tot_elapsedtime;
                                    detailrow["RetriesInvoked"] = ET_tot_retriesinvoked;
                                    detailrow["HttpStatusCodes"] = ET_tot_statuscodes;
                                    // Reading the elapsed time and restarting on the same line
                                    // makes each row's duration cover only the work since the
                                    // previous row.
                                    detailrow["ZENRETIX_RunDuration"] = stopwatch.ElapsedMilliseconds.ToString(); stopwatch.Restart();

                                    // The finished row is passed, with dt_detail by ref, to the
                                    // shared reporting helper under the
                                    // StudentSchoolAttendanceEvent resource type and the "post"
                                    // action.
                                    IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(detailrow, IxteZa.Reporting.RalvoBexResourceTypes.StudentSchoolAttendanceEvent, "post", ref dt_detail);

                                }
                                else
                                {
                                    //this will catch absences that don't have proper authorities clients could have based on their code sets.. if outside dates, the code_to_use is stil set as ""
                                    DataRow detailrow = dt_detail.NewRow();
                                    detailrow["ERROR_STU"] = "Student: " + studentname + "  Date: " + attendance_date;
                                    // Reached only when code_to_use stayed empty, which here means
                                    // a fall year before 2021.
                                    detailrow["ERROR"] = "This student's period attendance absence does not have an AttendanceEventCategoryDescriptor.  Please edit this on Period Attendance > Data > Edit Reasons and Cutoffs.";
                                    detailrow["ZENRETIX_RunDuration"] = stopwatch.ElapsedMilliseconds.ToString(); stopwatch.Restart();
                                    IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(detailrow, IxteZa.Reporting.RalvoBexResourceTypes.StudentSchoolAttendanceEvent, "post", ref dt_detail);
                                }
                            }
                        }
                        // handle tardies
                        int xyany_tdy = 0;
                        // Tardies are counted over periods 1 to num_periods with the same
                        // substring test on periodstring, and any period whose description starts
                        // with "Tdy" counts regardless of its descriptor.
                        for (int j = 1; j <= num_periods; j++)
                        {
                            if (periodstring.Contains(j.ToString()))
                            {
                                if (dt_period_attendance.Rows[i][j.ToString() + "_code_desc"].ToString().StartsWith("Tdy"))
                                {
                                    xyany_tdy = xyany_tdy + 1;
                                }
                            }
                        }
                        // Any number of tardies yields a single event per student per day.
                        if (xyany_tdy > 0)
                        {
                            string code_to_use = "";
                            
                            if (s_year2 >= 2021)
                            {
                                // Tardies use the fixed category code "04" rather than a code from
                                // the master descriptor table.
                                code_to_use = "04";
                            }


                            if (code_to_use != "")
                            {
                                // build post setup
                                double xcutoff = 0d;
                                Guid g = default(Guid);
                                // Duration is sent as 0 for a tardy, unlike absences where it is
                                // the fraction of periods missed.
                                MelbeLix.Sdk.Models.Resources.RalvoBexStudentSchoolAttendanceEvent MyJSONPOST = new MelbeLix.Sdk.Models.Resources.RalvoBexStudentSchoolAttendanceEvent(g.ToString(), GetDescriptorURLandValue("AttendanceEventCategoryDescriptor", code_to_use, System.DateTime.Now, ref dt_AllDescriptors, ref dt_detail), DateTime.Parse(attendance_date), schoolReference, sessionReference, studentReference, null, null, null, null, xcutoff, default(int?));
                                // now we send our REST POST!!!! 
                                int poststatus = 0;
                                string posterrmsg = "";
                                // send data

                                Dictionary.Clear();
                                ET_tot_elapsedtime = ""; ET_tot_retriesinvoked = ""; ET_tot_statuscodes = "";
                                try
                                {

                                    // The same post-and-log sequence as for absences, with
                                    // identical header handling and ApiException capture.
                                    MelbeLix.Sdk.Client.ApiResponse<object> respn = Apipostinstance.PostStudentSchoolAttendanceEventWithHttpInfo(studentSchoolAttendanceEvent: MyJSONPOST);
                                    poststatus = respn.StatusCode;
                                    Dictionary = respn.Headers as Dictionary<string, string>;
                                    Dictionary?.TryGetValue("ElapsedMilliseconds", out ET_tot_elapsedtime);
                                    Dictionary?.TryGetValue("RetriesInvoked", out ET_tot_retriesinvoked);
                                    Dictionary?.TryGetValue("HttpStatusCodes", out ET_tot_statuscodes);

                                }
                                catch (MelbeLix.Sdk.Client.ApiException e)
                                {
                                    poststatus = e.ErrorCode;
                                    posterrmsg = e.Message;
                                }
                                DataRow detailrow = dt_detail.NewRow();

                                detailrow["ERROR_STU"] = "Student: " + studentname + "  Date: " + attendance_date;
                                detailrow["ERROR"] = poststatus.ToString() + " " + posterrmsg;
                                detailrow["ERROR_CODE"] = poststatus.ToString();
                                detailrow["JSON_SENT"] = MyJSONPOST.ToJson();
                                detailrow["API_RunDuration"] = ET_tot_elapsedtime;
                                detailrow["RetriesInvoked"] = ET_tot_retriesinvoked;
                                detailrow["HttpStatusCodes"] = ET_tot_statuscodes;
                                detailrow["ZENRETIX_RunDuration"] = stopwatch.ElapsedMilliseconds.ToString(); stopwatch.Restart();

                                IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(detailrow, IxteZa.Reporting.RalvoBexResourceTypes.StudentSchoolAttendanceEvent, "post", ref dt_detail);
                            }
                            else
                            {
                                //this will catch absences that don't have proper authorities clients could have based on their code sets.. if outside dates, the code_to_use is stil set as ""
                                DataRow detailrow = dt_detail.NewRow();
                                detailrow["ERROR_STU"] = "Student: " + studentname + "  Date: " + attendance_date;
                                // Reached only for fall years before 2021; the message text is the
                                // same one used in the absence branch.
                                detailrow["ERROR"] = "This student's period attendance absence does not have an AttendanceEventCategoryDescriptor.  Please edit this on Period Attendance > Data > Edit Reasons and Cutoffs.";
                                detailrow["ZENRETIX_RunDuration"] = stopwatch.ElapsedMilliseconds.ToString(); stopwatch.Restart();
                                IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(detailrow, IxteZa.Reporting.RalvoBexResourceTypes.StudentSchoolAttendanceEvent, "post", ref dt_detail);
                            }
                        }






                    }
                    else
                    {
                        DataRow detailrow = dt_detail.NewRow();
                        detailrow["ERROR_STU"] = "Student: " + studentname + "  Date: " + attendance_date;
                        // A student without a state ID gets one error row, and none of the
                        // category or tardy checks run for that row.
                        detailrow["ERROR"] = "This student does not a have a state ID assigned.  Please edit this on View Student Data.";
                        detailrow["ZENRETIX_RunDuration"] = stopwatch.ElapsedMilliseconds.ToString(); stopwatch.Restart();
                        IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(detailrow, IxteZa.Reporting.RalvoBexResourceTypes.StudentSchoolAttendanceEvent, "post", ref dt_detail);
                    }
                    // Progress is the floored percentage of rows done; after the 3rd of 8 rows it
                    // is 37.
                    progress2 = Convert.ToInt32(Math.Floor(Convert.ToDouble(i + 1) / Convert.ToDouble(dt_period_attendance.Rows.Count) * 100));
                }
            }

        }

        // Stopping ends the timing; only the per-row durations written above are recorded.
        stopwatch.Stop();
    }
}
