/*
 * Runs an end-of-year mass exit for the students of one grade in the current building: it writes a
 * drop code on the end-of-year attendance day, fills the days after it, and closes the student's
 * enrollment history record. Page_Load fills the grade and drop code lists and puts the date of
 * the end-of-year day number into txt_days. btn_drop_Click later reads that text back, so the page
 * must have loaded before the button is used. The click handler validates the data and picks a
 * drop code for each student from "WI" or "NE" rules. It gathers all SQL statements into strings,
 * runs them in one call, and then fills shared two-column result tables that repeaters show in a
 * summary panel, which btn_cancel_summary_Click swaps back to the controls.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;
using DormeRel.Sdk;
using MySql.Data.MySqlClient;


public partial class Attendance_Mass_Exit : System.Web.UI.Page
{
    private string todays_date = DateTime.Now.Date.Month.ToString() + "/" + DateTime.Now.Date.Day.ToString() + "/" + DateTime.Now.Date.Year.ToString();
    /// <summary>
    /// Sets up the page on first load. It checks the district login and user privilege, fills the
    /// selection lists, and shows the date of the building's end-of-year day, or disables the
    /// controls when no calendar days exist.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        // These two buttons are registered as full postback controls, so their clicks post the
        // whole page instead of an asynchronous partial update.
        ScriptManager ajaxScriptManager = ScriptManager.GetCurrent(this.Page);
        ajaxScriptManager.RegisterPostBackControl(btn_drop);
        ajaxScriptManager.RegisterPostBackControl(btn_summary_cancel);
        // Everything below runs only on the first request. On postbacks, Page_Load leaves the
        // dropdowns and txt_days as they are, so btn_drop_Click sees what the user had on screen.
        if (!Page.IsPostBack)
        {
            
            //-------ADMIN Check: BEGIN-------------------------------
            if (!(Lic_Specs.LoggedIntoDistrict()))
            {
                // When the user is not logged into a district, the not-in-district panel is shown
                // and loading goes on to the privilege check and data setup.
                pnl_notindistrict.Visible = true;
                pnl_indistrict.Visible = false;
            }
            else
            {
                // When logged into a district, only the in-district panel is shown and the method
                // returns here, so the privilege check and the list loading below are not reached.
                pnl_notindistrict.Visible = false;
                pnl_indistrict.Visible = true;
                return;
            }

            // Privilege 7 of the current user is required. Without it the response is redirected
            // to NotAuth.aspx.
            if (!CurrentUserSettings.GetCurrentUserPriv(7))
            {
                HttpContext.Current.Response.Redirect("~/NotAuth.aspx");
            }
            //-------END ADMIN CHECK------------------------------------

            string st = Lic_Specs.CurrentBuildingSpecs().lic_State;

            // The lists are filled before the calendar check, so they hold values even when the
            // block below disables them.
            LoadSelectionInfo();
            // An empty result from LoadDays means no school days are defined. In that case every
            // control that can start a mass exit is disabled and an alert is sent to the browser.
            DataTable dt_days = PrireTia.Common.LoadDays();
            if (dt_days.Rows.Count == 0)
            {
                btn_drop.Enabled = false;
                ddl_drop_code.Enabled = false;
                ddl_grade.Enabled = false;
                ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "FirstLastDaysNotDefined", "<script language='javascript'>alert('Please log into the District and define the First and Last Day of School in Attendance->Calendar->Days.'); </script>", false);
            }
            else
            {
                // The stored end-of-year day number is mapped to its calendar date. If the number
                // is empty or matches no row in dt_days, txt_days ends up empty, and
                // btn_drop_Click then refuses to run.
                String day_num = GetEndOfYearDayNumberForBuilding();
                txt_days.Text = Attendance_Mass_Exit.GetDateFromDayNumber(day_num, dt_days);
                btn_drop.Enabled = true;
                ddl_drop_code.Enabled = true;
                ddl_grade.Enabled = true;
                
                // Each state-specific message placeholder is visible only for the building's own
                // state, so at most one of them shows.
                ph_message_wi.Visible = (st == "WI");
                ph_message_ne.Visible = (st == "NE");
            }
        }
    }

    /// <summary>
    /// Returns the YearCapture value from the first row of the year and building specific
    /// SysInfo_SchoolData table as text. It returns an empty string when the table has no rows, and
    /// any later rows are ignored.
    /// </summary>
    public static String GetEndOfYearDayNumberForBuilding()
    {

        String tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_SchoolData");
        // LineNumber is selected but never read; only YearCapture is used.
        DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT s.LineNumber,  s.YearCapture FROM " + tablename + " s;");
        String day_num = "";
        if (dt.Rows.Count > 0)
        {
            day_num = Convert.ToString(dt.Rows[0]["YearCapture"]);
        }
        return day_num;

    }

    /// <summary>
    /// Scans dt_days for rows whose DayNumber text equals day_num and returns that row's DayDate as
    /// text. The loop does not stop at a match, so if two rows share a day number the last one
    /// wins. It returns an empty string when nothing matches, which includes an empty day_num.
    /// </summary>
    public static string GetDateFromDayNumber(string day_num, DataTable dt_days)
    {
        string calDate = "";
        for (int x = 0; x < dt_days.Rows.Count; x++)
        {
            if (dt_days.Rows[x]["DayNumber"].ToString() == day_num && dt_days.Rows[x]["DayNumber"].ToString() != null)
            {
                // DayDate is turned into text with ToString, so its format comes from the column
                // type and the current culture, not from this method.
                calDate = dt_days.Rows[x]["DayDate"].ToString();
            }
        }
        return calDate;
    }

    /// <summary>
    /// Binds the grade dropdown to the grades of the current building, using the Grade column for
    /// both the shown text and the value, and selects the first entry.
    /// </summary>
    protected void LoadGrades()
    {
        ddl_grade.DataTextField = "Grade";
        ddl_grade.DataValueField = "Grade";
        DataTable dt = new DataTable();
        dt = NorleTro.Student.LoadGradesBuilding();
        ddl_grade.DataSource = dt;
        ddl_grade.DataBind();
        ddl_grade.SelectedIndex = 0;
    }

    /// <summary>
    /// Binds the drop code dropdown to the codes for the state of the building at index 0, using
    /// the table's "text" and "value" columns.
    /// </summary>
    protected void LoadAttendanceDropCodes()
    {
        string stateCode = Lic_Specs.GetABuildingSpecsByIndex(0).lic_State;
        DataTable dt = RalraTo.Attendance.LoadAttendanceDropCodesByState(stateCode, false);
        ddl_drop_code.DataTextField = "text";
        ddl_drop_code.DataValueField = "value";
        ddl_drop_code.DataSource = dt;
        ddl_drop_code.DataBind();

    }

    /// <summary>
    /// Fills both selection lists; Page_Load calls this only on the first request.
    /// </summary>
    protected void LoadSelectionInfo()
    {
        LoadAttendanceDropCodes();
        LoadGrades();
    }

    protected void delete()
    {
    }

    protected void btn_delete(object sender, EventArgs e)
    {
        delete();
    }

    /// <summary>
    /// Performs the mass exit for the selected grade. It checks birth dates and the end-of-year
    /// day, builds per-student attendance and enrollment SQL, and runs it as one batch. Then it
    /// always builds the summary, even when a check stopped the writes, in which case the counts
    /// stay zero.
    /// </summary>
    protected void btn_drop_Click(object sender, EventArgs e)
    {
        string students_tablename = SqlTableDefinitions.GetAYearTablename("Students");
        // Expects a CurrentUserSettings object under the "currUserObject" session key. Its escaped
        // UserName is written into the UpdateUsername column of every generated statement.
        string username = MySqlHelper.EscapeString(((CurrentUserSettings)(Session["currUserObject"])).UserName);
        string st = Lic_Specs.GetABuildingSpecsByIndex(0).lic_State;
        int updates = 0;
        int has_students = 0;
        int enrollment_updates = 0;
        int enrollment_existing_exitcode = 0;
        String profile = "";
        bool isSpecialEdEnabled = false;

        // Only "WI" reads the integration settings. For other states profile stays empty and
        // isSpecialEdEnabled stays false, which turns off all the program history checks further
        // down.
        if (st == "WI")
        {
            short schoolYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
            // Two-digit year pairs, where a session year ending in 23 gives "2324". This names the
            // year-specific Integrations table.
            string yearSwitch = string.Format("{0:00}{1:00}", schoolYear % 100, (schoolYear + 1) % 100);
            string integrationsTablename = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Integrations", yearSwitch);
            // Only an enabled row for vendor id 5 counts. The first such row supplies Profile and
            // IsSpecialEdEnabled; with no row, the "Public" and special education checks below are
            // skipped.
            var integration = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT VendorID, VendorName, IsEnabled, IsSpecialEdEnabled, OauthUrl, ApiUrl, ClientKey, ClientSecret, Profile FROM " + integrationsTablename + " WHERE IsEnabled=1 AND VendorID=" + 5.ToString() + ";");
            if (integration.Rows.Count > 0)
            {
                profile = integration.Rows[0]["Profile"].ToString();
                isSpecialEdEnabled = Convert.ToBoolean(integration.Rows[0]["IsSpecialEdEnabled"]);  
            }
        }

        // All six tables share the same two string columns, ERROR_STU for the student name and
        // ERROR for the message, so any of them can be bound to a repeater the same way. Success
        // messages also go into the ERROR column.
        DataTable dt_summary = createSummarySectionDataTable();
        DataTable dt_attendance_updates = createSummarySectionDataTable();
        DataTable dt_attendance_errors = createSummarySectionDataTable();
        DataTable dt_enrollment_history_validation_errors = createSummarySectionDataTable();
        DataTable dt_enrollment_history_exit_warnings = createSummarySectionDataTable();
        DataTable dt_enrollment_history_updates = createSummarySectionDataTable();
        // Expects YearCapture to hold an integer; the same number is the day that receives the
        // drop code and the boundary after which days are filled.
        int eoy_day_num = Convert.ToInt32(GetEndOfYearDayNumberForBuilding());
        string drop_date = txt_days.Text;
        // drop_date is used in SQL text both for the age calculation and for matching enrollment
        // ExitDateString values. Those matches need it in the same year/month/day text form that
        // the enrollment query builds.
        drop_date = MySqlHelper.EscapeString(GalmeNia.Common_thread_safe.ReformatDateForMySQL(drop_date));
        // Apostrophes are stripped from last names only for ordering, so names with and without an
        // apostrophe sort together.
        string order_by_criteria = " ORDER BY REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;";
        string filter_criteria = " AND s.Grade = '" + MySqlHelper.EscapeString(ddl_grade.SelectedValue) + "'  ";
        string filter_campus_criteria = "AND s.DbBuildingNumber = '" + Lic_Specs.CurrentBuildingSpecs().lic_Number + "' ";

        // This first query only serves the birth date check. AgeEOY is whole years at the drop
        // date: for example, 2191 days / 365.25 = 5.998, which TRUNCATE cuts to 5.
        DataTable dt_students = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT s.StuRefNum , s.StudentID , s.FirstName , s.LastName , CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS FullName , s.Grade , s.DateOfBirth , CAST(TRUNCATE(DATEDIFF('"+drop_date+"',s.DateOfBirth)/365.25,0) AS CHAR) AS AgeEOY FROM " + students_tablename + " s WHERE s.LastName <> '' AND s.FirstName <> '' AND s.IncludeInAttendance = '1' AND s.IsMember = '1' AND s.DbBuildingNumber = '" + Lic_Specs.CurrentBuildingSpecs().lic_Number + "' AND s.IsIncludeInStateReporting = '1' " + filter_campus_criteria + filter_criteria + " GROUP BY s.StuRefNum " + order_by_criteria);

        bool birthdatesValid = true;
        string birthdatesErrMessage = "";
        if (dt_students.Rows.Count > 0)
        {
            // Stops at the first student with an empty DateOfBirth, so the alert names only that
            // one student even if several are missing.
            for (int s = 0; s < dt_students.Rows.Count; s++)
            {
                if (dt_students.Rows[s]["DateOfBirth"].ToString() == "")
                {
                    birthdatesValid = false;
                    birthdatesErrMessage = dt_students.Rows[s]["FullName"].ToString();
                    break;
                }
            }
        }

        // The checks run in order, and the writes happen only if all three pass. A missing birth
        // date is reported before a bad day number, and a bad day number before a day with no
        // date.
        if (!birthdatesValid)
        {
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "BirthdatesNotSet", "<script language='javascript'>alert('" + HttpUtility.JavaScriptStringEncode(birthdatesErrMessage) + " does not have a valid birth date specified.'); </script>", false);
        }
        else if (eoy_day_num < 100)
        {
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "SetEndOfYearDayNumber", "<script language='javascript'>alert('Please set end-of-year day number on Edit - Edit School Data.'); </script>", false);
        }
        else if (txt_days.Text == "")
        {
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "SetEndOfYearDayNumber2", "<script language='javascript'>alert('End-of-year day number is set to a day that does not have a defined date.  Please edit end-of-year day number on Edit - Edit School Data.'); </script>", false);
        }
        else
        {
            string attendance_tablename = SqlTableDefinitions.GetAYearTablename("Attendance");
            string attendance_view_tablename = SqlTableDefinitions.GetAYearTablename("Attendance_View");
            string sro_tablename = "StuContactRefOther";
            // This is the working student list. The attendance view is joined and grouped per day,
            // and DISTINCT over the selected student columns then collapses those day groups.
            // GraduationDate comes from StuContactRefOther, formatted as month/day/year for the
            // parsing below.
            DataTable dt_stu_att = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT s.StuRefNum , s.StudentID , s.FirstName , s.LastName , CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS FullName , s.Grade , s.Credential , s.IsMember , s.IsIncludeInStateReporting , Date_Format(scro.GraduationDate, '%m/%d/%Y') AS GraduationDate , TRUNCATE(DATEDIFF('"+drop_date+"',s.DateOfBirth)/365.25,0) AS AgeEOY FROM " + students_tablename + " s LEFT JOIN " + attendance_view_tablename + " a ON s.StuRefNum = a.StuRefNum LEFT JOIN " + sro_tablename + " scro ON s.StuRefNum = scro.StuRefNum WHERE s.LastName <> '' AND s.FirstName <> '' AND s.IncludeInAttendance = 1 AND s.IsMember = 1 AND s.IsIncludeInStateReporting = 1 " + filter_campus_criteria + filter_criteria + " GROUP BY s.StuRefNum, a.DayNumber " + order_by_criteria);
            // has_students is the number of rows in this list; it drives the loop and the "out of"
            // counts in the summary.
            has_students = dt_stu_att.Rows.Count;


            string enroll_tablename_ne = SqlTableDefinitions.GetAYearTablename("EnrollmentHistory_NE");
            string enroll_tablename_wi = SqlTableDefinitions.GetAYearTablename("EnrollmentHistory_WI");
            string ssw_sql_enroll = "";
            // Enrollment history is read for all students of the chosen state at once and sorted
            // by SequenceID from high to low. Because of that, index 0 of any filtered result
            // below is the newest matching record. The "NE" query turns a null ExitCode into '0'.
            if (st == "WI")
            {
                ssw_sql_enroll = "SELECT StuRefNum , SequenceID , ExitCode , Date_Format(ExitDate, '%m/%d/%Y') AS ExitDate , CAST(Date_Format(ExitDate, '%Y/%m/%d') AS CHAR) AS ExitDateString FROM " + enroll_tablename_wi + " ORDER BY SequenceID DESC;";
            }
            else if (st == "NE")
            {
                ssw_sql_enroll = "SELECT StuRefNum , SequenceID , IFNULL(ExitCode, '0') AS ExitCode , Date_Format(ExitDate, '%m/%d/%Y') AS ExitDate , CAST(Date_Format(ExitDate, '%Y/%m/%d') AS CHAR) AS ExitDateString FROM " + enroll_tablename_ne + " ORDER BY SequenceID DESC;";

            }
            DataTable dt_stu_enroll = TelmeLio.DataAccess.RunSqlQuerywithDataTable(ssw_sql_enroll);
            if (has_students > 0)
            {
                string craft_sql_att = "";
                string craft_sql_att_missing = "";
                string craft_sql_drop = "";
                string craft_sql_drop_missing = "";
                string craft_sql_enroll = "";
                string crafted_sql = "";

                // currentSQLYear is expected to have at least four characters. Its third and
                // fourth characters, prefixed by "20", give the year that a graduation date must
                // fall in for "NE"; for example, "2324" gives 2024.
                string currYear = HttpContext.Current.Session["currentSQLYear"].ToString();
                int shortCurrYear = Convert.ToInt32("20" + currYear.Substring(2, 2));
                
                // Each student gets a drop code, is validated, and adds statements to the batch
                // strings. Nothing is written to the database until the loop finishes.
                for (int i = 0; i < has_students; i++)
                {
                    string drop_code = "";
                    if (st == "WI")
                    {
                        // The "WI" rules start with code 50. It becomes 54 when the student has
                        // both a graduation date and a non-empty diploma type from the Credential.
                        // The age check comes last, so a student under 6 gets 59 even with a
                        // graduation date.
                        drop_code = "50";
                        //lookup age
                        int age = Convert.ToInt32(dt_stu_att.Rows[i]["AgeEOY"]);
                        string grad_date = dt_stu_att.Rows[i]["GraduationDate"].ToString();
                        string diploma_type = ralvobex_wi.GetDiplomaTypeFromCredential(dt_stu_att.Rows[i]["Credential"].ToString(),currYear);
                        if (grad_date != "" && diploma_type!="")
                        {
                            drop_code = "54";
                        }
                        if (age < 6)
                        {
                            drop_code = "59";
                        }
                    }
                    else if (st == "NE")
                    {
                        // The "NE" rules start with code 299 and switch to 210 only when the
                        // graduation date parses and its year equals shortCurrYear. A date that
                        // cannot be parsed leaves 299.
                        drop_code = "299";
                        string grad_date = dt_stu_att.Rows[i]["GraduationDate"].ToString().Trim();
                        if(grad_date != "")
                        {
                            try
                            {
                                bool isSameYear = Convert.ToDateTime(grad_date).Year == shortCurrYear;
                                if(isSameYear)
                                {
                                    drop_code = "210";
                                }
                            }
                            catch
                            {
                                drop_code = "299";
                            }
                        }
                    }

                    string stuRefNum = dt_stu_att.Rows[i]["StuRefNum"].ToString();
                    string last_name = dt_stu_att.Rows[i]["LastName"].ToString();
                    string first_name = dt_stu_att.Rows[i]["FirstName"].ToString();


                    // canGo decides whether any statements are built for this student. Only "WI"
                    // can clear it; for "NE" every student in the list is processed.
                    bool canGo = true;
                    if(st == "WI")
                    {
                        int history_records_no_enddate = 0;
                        int special_ed_history_records_no_enddate = 0;
                        int special_ed_bad_exit_info = 0;
                        bool has_appropriate_exit_info_for_grads = true;
                        bool homeless_end_date_correct = true;
                        bool special_ed_end_date_correct = true;
                        // Special education counts are fetched only for the "Public" profile with
                        // special education enabled. Otherwise they stay 0 and cannot block the
                        // student.
                        if(isSpecialEdEnabled == true && profile == "Public")
                        {
                            special_ed_history_records_no_enddate = PelvoDex.ProgramHistory.GetSpecialEdHistoryRecordsWithNoEndDate(stuRefNum);
                            special_ed_bad_exit_info = PelvoDex.ProgramHistory.GetSpecialEdHistoryRecordsWithBadExitInfo(stuRefNum);
                        }
                        // Program history checks run only for the "Public" profile. They add an
                        // error row when records lack end dates or when the drop date fails
                        // ValidateProgramHistoryExitDate.
                        if (profile == "Public")
                        {
                            history_records_no_enddate = PelvoDex.ProgramHistory.GetProgramHistoryRecordsWithNoEndDate(false, stuRefNum);
                            if (history_records_no_enddate > 0)
                            {
                                DataRow dr_att_error = dt_attendance_errors.NewRow();
                                dr_att_error["ERROR"] = "This student has program history records (honeless) that do not have end dates.  You should edit these records to have end dates by using Edit - Student Data.";
                                dr_att_error["ERROR_STU"] = last_name + ", " + first_name;
                                dt_attendance_errors.Rows.Add(dr_att_error);
                            }
                            homeless_end_date_correct = PelvoDex.ProgramHistory.ValidateProgramHistoryExitDate(drop_date, stuRefNum);
                            if(homeless_end_date_correct == false)
                            {
                                DataRow dr_att_error = dt_attendance_errors.NewRow();
                                dr_att_error["ERROR"] = "This student's Drop Date is prior to their Program History (homeless) end date.   Either select a different Drop Date or edit this student's program history (Homeless) by using Edit - Student Data.";
                                dr_att_error["ERROR_STU"] = last_name + ", " + first_name;
                                dt_attendance_errors.Rows.Add(dr_att_error);
                            }
                        }
                        if (isSpecialEdEnabled == true && profile == "Public")
                        {
                            special_ed_end_date_correct = PelvoDex.ProgramHistory.ValidateSpecialEdHistoryExitDate(drop_date, stuRefNum);
                            if (special_ed_end_date_correct == false)
                            {
                                DataRow dr_att_error = dt_attendance_errors.NewRow();
                                dr_att_error["ERROR"] = "This student's Drop Date is prior to their Special Education end date.   Either select a different Drop Date or edit this student's special education history by using Edit - Student Data.";
                                dr_att_error["ERROR_STU"] = last_name + ", " + first_name;
                                dt_attendance_errors.Rows.Add(dr_att_error);
                            }
                        }
                        // This check compares the dropdown's selected value, not the computed
                        // drop_code, against "54".
                        if(isSpecialEdEnabled == true && profile == "Public" && ddl_drop_code.SelectedValue == "54")
                        {
                            has_appropriate_exit_info_for_grads = PelvoDex.ProgramHistory.SpecialEdHistoryHasAppropriateGradExitInfo(stuRefNum);
                            if (has_appropriate_exit_info_for_grads == false)
                            {
                                DataRow dr_att_error = dt_attendance_errors.NewRow();
                                dr_att_error["ERROR"] = "This student has special education history records that do not have appropriate exit information. Graduates must have Special Education History - Reason Exited = Exited district due to enrollment exit code. You should edit this student's special education history to have the appropriate Reason Exited by using Edit - Student Data.";
                                dr_att_error["ERROR_STU"] = last_name + ", " + first_name;
                                dt_attendance_errors.Rows.Add(dr_att_error);
                            }
                        }
                        if (special_ed_history_records_no_enddate > 0)
                        {
                            DataRow dr_att_error = dt_attendance_errors.NewRow();
                            dr_att_error["ERROR"] = "This student has special education history records that do not have end dates.  You should edit these records to have end dates by using Edit - Student Data.";
                            dr_att_error["ERROR_STU"] = last_name + ", " + first_name;
                            dt_attendance_errors.Rows.Add(dr_att_error);
                        }
                        if (special_ed_bad_exit_info > 0)
                        {
                            DataRow dr_att_error = dt_attendance_errors.NewRow();
                            dr_att_error["ERROR"] = "This student has special education history records that do not have appropriate exit information.  Special Ed Exit Date and Reason Exiting Special Education must be set accordingly (both set or neither set).  You should edit this student's special education history record by using Edit - Student Data.";
                            dr_att_error["ERROR_STU"] = last_name + ", " + first_name;
                            dt_attendance_errors.Rows.Add(dr_att_error);
                        }

                        // Any failed "WI" check skips this student entirely: no attendance and no
                        // enrollment changes. The error rows already added stay for the summary.
                        if(history_records_no_enddate > 0 || special_ed_history_records_no_enddate > 0 || special_ed_bad_exit_info > 0 || has_appropriate_exit_info_for_grads == false || special_ed_end_date_correct == false || homeless_end_date_correct == false)
                        {
                            canGo = false;
                        }
                    }

                    if(canGo)
                    {
                        // All attendance rows of this student are loaded once, and the checks
                        // below search this in-memory table instead of querying each day.
                        DataTable dt_stu_att_missing = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT * FROM " + attendance_tablename + " WHERE StuRefNum = " + stuRefNum + ";");

                        // An existing end-of-year day row gets its DropCode updated; otherwise a
                        // new row is inserted with codes 0 and the drop code. In both cases the
                        // statement goes into a separate string so updates and inserts can be
                        // ordered in the final batch.
                        if(dt_stu_att_missing.Select("DayNumber = " + eoy_day_num.ToString()).Length > 0)
                        {
                            craft_sql_drop = craft_sql_drop + "UPDATE " + attendance_tablename + " SET DropCode = " + drop_code + " , UpdateUsername = '" + username + "' , UpdateDate = NOW() WHERE StuRefNum = " + stuRefNum + " AND DayNumber = " + eoy_day_num.ToString() + ";";
                        }
                        else
                        {
                            craft_sql_drop_missing = craft_sql_drop_missing + "INSERT INTO " + attendance_tablename + " (StuRefNum, DayNumber, AmCode, PmCode, AddCode, DropCode, UpdateUsername, UpdateDate) VALUES ( " + stuRefNum + ", " + eoy_day_num.ToString() + ", 0, 0, NULL, " + drop_code + ", '" + username + "',NOW());";
                        }



                        string syst_tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_AdminInfo", 0);
                        // LastSchoolDayNumber is read again for every student from the building-0
                        // SysInfo_AdminInfo table, and the first row must exist.
                        int lastsch_dayno = Convert.ToInt32(TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT LastSchoolDayNumber FROM " + syst_tablename + ";").Rows[0]["LastSchoolDayNumber"]);
                        // Only days after the end-of-year day are touched, and each one gets
                        // AmCode and PmCode 5 with no add or drop code. For example, with
                        // eoy_day_num 170 and lastsch_dayno 180, days 171 to 180 are updated if
                        // present or inserted if missing, and days 1 to 170 are left alone.
                        for (Int16 k = 1; k <= lastsch_dayno; k++)
                        {
                            if (dt_stu_att_missing.Select("DayNumber = " + k.ToString()).Length > 0)
                            {
                                if (k > eoy_day_num)
                                {
                                    craft_sql_att = craft_sql_att + "UPDATE " + attendance_tablename + " SET AmCode = 5 , PmCode = 5 , AddCode = NULL , DropCode = NULL , UpdateUsername = '" + username + "' , UpdateDate = NOW() WHERE StuRefNum = " + stuRefNum + " AND DayNumber = " + k.ToString() + ";";
                                }
                            }
                            else
                            {
                                if (k > eoy_day_num)
                                {
                                    craft_sql_att_missing = craft_sql_att_missing + "INSERT INTO " + attendance_tablename + " (StuRefNum, DayNumber, AmCode, PmCode, AddCode, DropCode, UpdateUsername, UpdateDate) VALUES ( " + stuRefNum + ", " + k.ToString() + ", 5, 5, NULL, NULL, '" + username + "',NOW());";
                                }
                            }
                        }


                        // For "WI" the summary shows the code's DropCodeAlpha text looked up by
                        // GetDropCodeTextFromDropCode, which is empty if there is no match. For
                        // "NE" it shows the numeric code.
                        string drop_code_val = drop_code;
                        if (st == "WI")
                        {
                            drop_code_val = GetDropCodeTextFromDropCode(drop_code_val);
                        }
                        DataRow dr_att_update = dt_attendance_updates.NewRow();
                        dr_att_update["ERROR"] = "Attendance data for this student was updated with exit code:" + drop_code_val + ".";
                        dr_att_update["ERROR_STU"] = last_name + ", " + first_name;
                        dt_attendance_updates.Rows.Add(dr_att_update);

                        // updates counts students whose attendance statements were built. It is
                        // the numerator of the attendance summary line.
                        updates++;


                        int historyOnExitDate = 0;
                        if (st == "NE")
                        {
                            // The enrollment change is attempted only if the state validator
                            // returns true. The validator adds its own rows to
                            // dt_enrollment_history_validation_errors through the ref parameter.
                            if (RalraTo.Attendance.ValidateEnrollmentHistoryRecordForAStudent_NE(stuRefNum, ref dt_enrollment_history_validation_errors))
                            {
                                string enrollment_filter = "StuRefNum = " + stuRefNum + " AND ExitDateString = '" + drop_date + "'";
                                // First, records already dated on the drop date are looked for. If
                                // the newest one has no exit code, it gets the drop code. If it
                                // already has one, a warning is added and nothing is changed.
                                DataRow[] dr_enrolls = dt_stu_enroll.Select(enrollment_filter);
                                if (dr_enrolls.Length > 0)
                                {
                                    string enrollment_exit_code = dr_enrolls[0]["ExitCode"].ToString();
                                    if (enrollment_exit_code == "" || enrollment_exit_code == "0")
                                    {
                                        historyOnExitDate = Convert.ToInt32(dr_enrolls[0]["SequenceID"]);
                                        craft_sql_enroll = craft_sql_enroll + "UPDATE " + enroll_tablename_ne + "  SET ExitCode = " + drop_code + " , UpdateUsername = '" + username + "' , UpdateDate = NOW() WHERE StuRefNum = " + stuRefNum + " AND SequenceID = " + historyOnExitDate.ToString() + ";";
                                        DataRow dr_enroll_update = dt_enrollment_history_updates.NewRow();
                                        dr_enroll_update["ERROR"] = "Enrollment history for this student was exited with code:" + drop_code + ".";
                                        dr_enroll_update["ERROR_STU"] = last_name + ", " + first_name;
                                        dt_enrollment_history_updates.Rows.Add(dr_enroll_update);
                                        enrollment_updates++;
                                    }
                                    else
                                    {
                                        DataRow dr_enroll_ext = dt_enrollment_history_exit_warnings.NewRow();
                                        dr_enroll_ext["ERROR"] = "Enrollment history for this student was previously exited for the specified date with exit code: " + enrollment_exit_code;
                                        dr_enroll_ext["ERROR_STU"] = last_name + ", " + first_name;
                                        dt_enrollment_history_exit_warnings.Rows.Add(dr_enroll_ext);
                                        enrollment_existing_exitcode++;
                                    }
                                }
                                else
                                {
                                    // With no record on the drop date, the newest open record
                                    // (ExitCode 0 or null) is closed. Both its ExitCode and its
                                    // ExitDate are set, the date being drop_date. If no record is
                                    // open, nothing is written and no message is added.
                                    string enrollment_filter_open = "StuRefNum = " + stuRefNum + " AND (ExitCode=0 OR ExitCode is null)";
                                    DataRow[] dr_enrolls_open = dt_stu_enroll.Select(enrollment_filter_open);
                                    if (dr_enrolls_open.Length > 0)
                                    {
                                        historyOnExitDate = Convert.ToInt32(dr_enrolls_open[0]["SequenceID"]);
                                        craft_sql_enroll = craft_sql_enroll + "UPDATE " + enroll_tablename_ne + "  SET ExitCode = " + drop_code + " , ExitDate = '" + drop_date + "' , UpdateUsername = '" + username + "' , UpdateDate = NOW() WHERE StuRefNum = " + stuRefNum + " AND SequenceID = " + historyOnExitDate.ToString() + ";";
                                        DataRow dr_enroll_update = dt_enrollment_history_updates.NewRow();
                                        dr_enroll_update["ERROR"] = "Enrollment history for this student was exited with code:" + drop_code + ".";
                                        dr_enroll_update["ERROR_STU"] = last_name + ", " + first_name;
                                        dt_enrollment_history_updates.Rows.Add(dr_enroll_update);
                                        enrollment_updates++;
                                    }
                                }
                            }
                        }
                        else if (st == "WI")
                        {
                            // The "WI" branch follows the same steps as "NE" but uses the "WI"
                            // enrollment table and shows drop codes as their alpha text in the
                            // messages.
                            if (RalraTo.Attendance.ValidateEnrollmentHistoryRecordForAStudent_WI(stuRefNum, ref dt_enrollment_history_validation_errors))
                            {
                                string enrollment_filter = "StuRefNum = " + stuRefNum + " AND ExitDateString = '" + drop_date + "'";
                                DataRow[] dr_enrolls = dt_stu_enroll.Select(enrollment_filter);
                                if (dr_enrolls.Length > 0)
                                {
                                    string enrollment_exit_code = dr_enrolls[0]["ExitCode"].ToString();
                                    if (enrollment_exit_code == "" || enrollment_exit_code == "0")
                                    {
                                        historyOnExitDate = Convert.ToInt32(dr_enrolls[0]["SequenceID"]);
                                        craft_sql_enroll = craft_sql_enroll + "UPDATE " + enroll_tablename_wi + "  SET ExitCode = " + drop_code + " , UpdateUsername = '" + username + "' , UpdateDate = NOW() WHERE StuRefNum = " + stuRefNum + " AND SequenceID = " + historyOnExitDate.ToString() + ";";

                                        string enroll_drop_code_val = drop_code;
                                        if (st == "WI")
                                        {
                                            enroll_drop_code_val = GetDropCodeTextFromDropCode(enroll_drop_code_val);
                                        }
                                        DataRow dr_enroll_update = dt_enrollment_history_updates.NewRow();
                                        dr_enroll_update["ERROR"] = "Enrollment history for this student was exited with code:" + enroll_drop_code_val + ".";
                                        dr_enroll_update["ERROR_STU"] = last_name + ", " + first_name;
                                        dt_enrollment_history_updates.Rows.Add(dr_enroll_update);
                                        enrollment_updates++;
                                    }
                                    else
                                    {
                                        // The stored exit code is shown as its alpha text in the
                                        // warning; the record itself is not changed.
                                        enrollment_exit_code = GetDropCodeTextFromDropCode(enrollment_exit_code);
                                        DataRow dr_enroll_ext = dt_enrollment_history_exit_warnings.NewRow();
                                        dr_enroll_ext["ERROR"] = "Enrollment history for this student was previously exited for the specified date with exit code: " + enrollment_exit_code;
                                        dr_enroll_ext["ERROR_STU"] = last_name + ", " + first_name;
                                        dt_enrollment_history_exit_warnings.Rows.Add(dr_enroll_ext);
                                        enrollment_existing_exitcode++;
                                    }
                                }
                                else
                                {
                                    string enrollment_filter_open = "StuRefNum = " + stuRefNum + " AND (ExitCode=0 OR ExitCode is null)";
                                    DataRow[] dr_enrolls_open = dt_stu_enroll.Select(enrollment_filter_open);
                                    if (dr_enrolls_open.Length > 0)
                                    {
                                        historyOnExitDate = Convert.ToInt32(dr_enrolls_open[0]["SequenceID"]);
                                        craft_sql_enroll = craft_sql_enroll + "UPDATE " + enroll_tablename_wi + "  SET ExitCode = " + drop_code + " , ExitDate = '" + drop_date + "' , UpdateUsername = '" + username + "' , UpdateDate = NOW() WHERE StuRefNum = " + stuRefNum + " AND SequenceID = " + historyOnExitDate.ToString() + ";";
                                        string enroll_drop_code_val = drop_code;
                                        if (st == "WI")
                                        {
                                            enroll_drop_code_val = GetDropCodeTextFromDropCode(enroll_drop_code_val);
                                        }
                                        DataRow dr_enroll_update = dt_enrollment_history_updates.NewRow();
                                        dr_enroll_update["ERROR"] = "Enrollment history for this student was exited with code:" + enroll_drop_code_val + ".";
                                        dr_enroll_update["ERROR_STU"] = last_name + ", " + first_name;
                                        dt_enrollment_history_updates.Rows.Add(dr_enroll_update);
                                        enrollment_updates++;
                                    }
                                }
                            }
                        }
                    }
                }
                // The batch order is: end-of-year drop updates, end-of-year drop inserts,
                // later-day updates, later-day inserts, then enrollment updates. All of it goes
                // through one RunNonQueryTransaction call, which is skipped when no student
                // produced a statement.
                crafted_sql = craft_sql_drop + craft_sql_drop_missing + craft_sql_att + craft_sql_att_missing + craft_sql_enroll;
                if (!string.IsNullOrEmpty(crafted_sql.Trim()))
                {
                    TelmeLio.DataAccess.RunNonQueryTransaction(crafted_sql);
                }

            }
        }


        //-----------START: SUMMARY PROCESSING-------------------

 
        DataRow dr = dt_summary.NewRow();
        // The summary starts with an attendance heading, a count line, a review hint and a blank
        // spacer row. Only the ERROR column is filled in these rows.
        dr["ERROR"] = "Attendance:";
        dt_summary.Rows.Add(dr);


        //label summary sections
        DataRow drd = dt_summary.NewRow();
        // For example, 12 written out of 15 listed gives "12 out of 15 students in grade …". The
        // difference is made up of students blocked by "WI" checks.
        drd["ERROR"] = updates.ToString() + " out of " + has_students.ToString() + " students in grade " + ddl_grade.SelectedValue + " were exited for date " + txt_days.Text;
        dt_summary.Rows.Add(drd);

        DataRow dre = dt_summary.NewRow();
        dre["ERROR"] = "To review these changes please use Attendance - Reports - Drop/Add.";
        dt_summary.Rows.Add(dre);

        DataRow drf = dt_summary.NewRow();
        drf["ERROR"] = "";
        dt_summary.Rows.Add(drf);


        // The enrollment labels are hidden first and shown again below only if their tables have
        // rows, so a repeated run does not keep labels from an earlier one.
        lbl_enrollment_history_updates.Visible = false;
        lbl_enrollment_history_validation_errors.Visible = false;
        // The enrollment history section is added only for "WI" and "NE", the only states whose
        // enrollment records this handler changes.
        if (st == "WI" || st == "NE")
        {
            DataRow drz = dt_summary.NewRow();
            drz["ERROR"] = "Enrollment History:";
            dt_summary.Rows.Add(drz);

            DataRow drz1 = dt_summary.NewRow();
            drz1["ERROR"] = enrollment_updates.ToString() + " out of " + has_students.ToString() + " students in grade " + ddl_grade.SelectedValue + " were exited for date " + txt_days.Text;
            dt_summary.Rows.Add(drz1);

            DataRow drz2 = dt_summary.NewRow();
            drz2["ERROR"] = "To review these changes please use Edit - Student Data.";
            dt_summary.Rows.Add(drz2);

            if (dt_enrollment_history_updates.Rows.Count > 0)
            {
                lbl_enrollment_history_updates.Visible = true;
                rpt_enrollment_history_updates.DataSource = dt_enrollment_history_updates;
                rpt_enrollment_history_updates.DataBind();
            }

            if (dt_enrollment_history_exit_warnings.Rows.Count > 0)
            {
                lbl_enrollment_history_exited.Visible = true;
                rpt_enrollment_history_exited.DataSource = dt_enrollment_history_exit_warnings;
                rpt_enrollment_history_exited.DataBind();
            }

            if (dt_enrollment_history_validation_errors.Rows.Count > 0)
            {
                lbl_enrollment_history_validation_errors.Visible = true;
                rpt_enrollment_history_validation_errors.DataSource = dt_enrollment_history_validation_errors;
                rpt_enrollment_history_validation_errors.DataBind();
            }

        }

        // The attendance result labels are reset and shown only when their tables have rows.
        lbl_attendance_updates.Visible = false;
        if (dt_attendance_updates.Rows.Count > 0)
        {
            lbl_attendance_updates.Visible = true;
            rpt_attendance_updates.DataSource = dt_attendance_updates;
            rpt_attendance_updates.DataBind();
        }

        lbl_attendance_errors.Visible = false;
        if (dt_attendance_errors.Rows.Count > 0)
        {
            lbl_attendance_errors.Visible = true;
            rpt_attendance_errors.DataSource = dt_attendance_errors;
            rpt_attendance_errors.DataBind();
        }

        

        rpt_summary.DataSource = dt_summary;
        rpt_summary.DataBind();

        // The input panel is hidden and the summary panel shown; btn_cancel_summary_Click reverses
        // this.
        pnl_controls.Visible = false;
        pnl_summary.Visible = true;
    }

    /// <summary>
    /// Looks up the DropCodeAlpha text for a numeric drop code in Static_AttendanceDropCodes_WI. It
    /// returns an empty string when no row matches and uses the first row when several do. It runs
    /// one query per call.
    /// </summary>
    protected string GetDropCodeTextFromDropCode(string drop_code)
    {
        string vendorName = "Static_AttendanceDropCodes_WI";
        string ddl_drop_code_text = "";

        // drop_code is placed into the SQL without quotes, so it is expected to be numeric text.
        DataTable dt_drop_code = TelmeLio.DataAccess.RunSqlQuerywithDataTable(" SELECT DropCodeAlpha  FROM " + vendorName + " WHERE DropCode = " + drop_code + ";");
        if (dt_drop_code.Rows.Count > 0)
        {
            ddl_drop_code_text = dt_drop_code.Rows[0]["DropCodeAlpha"].ToString();
        }

        return ddl_drop_code_text;


    }

    /// <summary>
    /// Shows the input controls again and hides the summary; the dropdowns keep their values.
    /// </summary>
    protected void btn_cancel_summary_Click(object sender, EventArgs e)
    {
        pnl_controls.Visible = true;
        pnl_summary.Visible = false;
    }

    /// <summary>
    /// Builds an empty table with two string columns, ERROR_STU and ERROR. The repeaters on the
    /// page bind to these column names, and every result table in btn_drop_Click comes from this
    /// method.
    /// </summary>
    protected static DataTable createSummarySectionDataTable()
    {
        DataTable dt_summary_detail = new DataTable();
        DataColumn dc_summary_detail;

        dc_summary_detail = new DataColumn();
        dc_summary_detail.DataType = System.Type.GetType("System.String");
        dc_summary_detail.ColumnName = "ERROR_STU";
        dt_summary_detail.Columns.Add(dc_summary_detail);

        dc_summary_detail = new DataColumn();
        dc_summary_detail.DataType = System.Type.GetType("System.String");
        dc_summary_detail.ColumnName = "ERROR";
        dt_summary_detail.Columns.Add(dc_summary_detail);

        return dt_summary_detail;
    }
}
