/*
 * Rebuilds a building's transcript tables from one school year's live data and, when the
 * transcript linker flag is on, recalculates cumulative data across a range of years. Page_Load
 * checks district login and privileges, then tells the user which years a run will cover.
 * btn_Update_OnClick captures session and license values, stores a background worker in the
 * session and starts worker_Run_BringUpToDate with those values as arguments. For each year the
 * worker refreshes transcript courses, grades, students, SCED codes and attendance in that order,
 * and reports progress that GetProgress returns to the page. The linker flag is written back to
 * the processed years' admin tables only after the loop ends, and only when the flag was on.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using MySql.Data.MySqlClient;

using TelmeLio;
using SolviVex;
using GalmeNia;
using DorneNia;
using System.Web.Services;
using GarlaVik;
using ElsaVo;
using RalraTo;

public class bring_up_to_date : System.Web.UI.Page
{
    protected Panel pnl_indistrict;
    protected Label lbl_indistrict;
    protected Panel pnl_notindistrict;
    protected UpdatePanel update_panel_search;
    protected progress ucProgress;
    protected Label lbl_info;
    protected Button btn_Update;
    protected HiddenField hdn_check_progress;
    protected System.Web.UI.HtmlControls.HtmlGenericControl dlg_progress;
    protected UpdatePanel UpdatePanel1;
    protected Label lbl_total_years;
    protected Telerik.Web.UI.RadProgressBar rpb_progress;
    protected Label lbl_reloadmessage;
    protected Telerik.Web.UI.RadProgressBar rpb_progress2;

    /// <summary>
    /// Snapshot returned to the page by GetProgress. In worker_Run_BringUpToDate, progress tracks
    /// the share of years finished and progress2 the stage within the current year, both on a 0 to
    /// 100 scale. progressmsg names the step currently running.
    /// </summary>
    public class DoubleProgress
    {
        public int progress;
        public string progressmsg;
        public int progress2;
    }

    /// <summary>
    /// Static page method, so client script can call it without a postback. It needs
    /// btn_Update_OnClick to have run first in the same session, because it reads that worker from
    /// the session without a null check.
    /// </summary>
    [WebMethod]
    public static DoubleProgress GetProgress()
    {
        BackgroundWorker_DoubleProgress worker = (BackgroundWorker_DoubleProgress)HttpContext.Current.Session["BringUpToDateWorkerThread"];
        return new DoubleProgress() { progress = worker.Progress, progressmsg = worker.ProgressMsg, progress2 = worker.Progress2 };
    }

    protected void Page_Load(object sender, EventArgs e)
    {

        bool isPostback = Page.IsPostBack;

        // Users outside a district see only the notice panel, and the method returns before any
        // session or database access.
        if (Lic_Specs.LoggedIntoDistrict() == false)
        {
            pnl_notindistrict.Visible = true;
            pnl_indistrict.Visible = false;
            return;
        }
        else
        {
            pnl_notindistrict.Visible = false;
            pnl_indistrict.Visible = true;
        }

        CurrentUserSettings user_obj = (CurrentUserSettings)HttpContext.Current.Session["currUserObject"];
        // A missing user object is treated as an expired session. Users with GradesPriv 2 or 3 are
        // sent to the not-authorized page instead.
        if (user_obj == null) { HttpContext.Current.Response.Redirect("~/Session_Time_out.aspx"); }
        if (user_obj.GradesPriv == 3 || user_obj.GradesPriv == 2) { HttpContext.Current.Response.Redirect("~/NotAuth.aspx"); }

        // The selected school year is the fall year, so 2024 is shown as 2024-2025. The admin
        // table name is built from the session's current year and building.
        int schoolYear = Convert.ToInt32(HttpContext.Current.Session["schoolSpecsYear"]);
        string tableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_AdminInfo");

        string q = "SELECT IsEnableTransCumLink FROM " + tableName + ";";
        DataTable dt = DataAccess.RunSqlQuerywithDataTable(q);

        // Only the first row of the admin table is read, and its text must parse as a Boolean. An
        // empty table or an unparseable value throws here.
        bool istranslink = Convert.ToBoolean(dt.Rows[0]["IsEnableTransCumLink"].ToString());

        // These branches mirror the range chosen in worker_Run_BringUpToDate. With the flag on,
        // 2026 itself is described as a single-year run. A year no more than five before 2026
        // (2023, since 2026 - 2023 = 3) is described as a run through 2026-2027. Older years get a
        // message asking for year-by-year runs.
        if (istranslink)
        {
            if (2026 - schoolYear <= 5)
            {
                if (2026 == schoolYear)
                {
                    lbl_info.Text = "The Transcript Linker is set to ON for the year: " + schoolYear + "-" + ((schoolYear) + 1) + ".";
                    lbl_info.Text += " <br/> Clicking button will bring the transcript data up to date and calculate cumulative data for the year.";
                }
                else
                {
                    lbl_info.Text = "The Transcript Linker is set to ON for the year: " + schoolYear + "-" + ((schoolYear) + 1) + ".";
                    lbl_info.Text += " <br/> Clicking button will set the Transcript Linker to ON, bring the transcript data up to date, and calculate cumulative data for the years: ";
                    lbl_info.Text += schoolYear + "-" + (schoolYear + 1) + " to " + 2026 + "-" + 2027 + ".";
                }
            }
            else
            {
                lbl_info.Text = "The Transcript Linker is set to ON for the year: " + schoolYear + "-" + ((schoolYear) + 1) + " and is prior to the 5 year limit.";
                lbl_info.Text += "  <br/> You must perform year by year \'Bring Up To Date\' (Clicking button will bring the transcript data up to date and calculate cumulative data for the year: ";
                lbl_info.Text += schoolYear + "-" + (schoolYear + 1) + ").";
            }
        }
        else
        {
            // With the flag off, the run covers only the selected year and skips the cumulative
            // step.
            lbl_info.Text = "The Transcript Linker is set to OFF for the year: " + schoolYear + "-" + ((schoolYear) + 1) + ".";
            lbl_info.Text += "  <br/> Clicking button will bring the transcript data up to date (and will NOT calculate cumulative data) for the year: ";
            lbl_info.Text += schoolYear + "-" + (schoolYear + 1) + ".";
        }

    }

    /// <summary>
    /// Every session, license and client-setting value is read here on the request and passed on as
    /// worker arguments. The worker method and its helpers therefore take everything from
    /// parameters and the given connection rather than from the session. The login name goes
    /// through StringCleaner once here and is reused unchanged in every statement the helpers
    /// build.
    /// </summary>
    protected void btn_Update_OnClick(object sender, EventArgs e)
    {
        MySqlConnection myConnection = new MySqlConnection(DataAccess.ConnectionString());
        Int16 schoolYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        // yearXXYY joins the last two digits of the fall and spring years. 2024 gives "2425", and
        // 2099 gives "9900" because (2099 + 1) % 100 is 0.
        string yearXXYY = string.Format("{0:00}{1:00}", schoolYear % 100, (schoolYear + 1) % 100);
        Int32 dbBldgNum = Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number);
        Int32 clientNum = Lic_Specs.GetClientNumAsLong();
        Int32 GPADecimals = Lic_Specs.RoundGPAToXPlacesClientSetting(clientNum);
        string state = Lic_Specs.GetABuildingSpecsByIndex(0).lic_State;
        string login_user = Common_thread_safe.StringCleaner(((CurrentUserSettings)Session["currUserObject"]).UserName);

        BackgroundWorker_DoubleProgress worker = new BackgroundWorker_DoubleProgress();
        worker.DoWork += new BackgroundWorker_DoubleProgress.DoWorkEventHandler(worker_Run_BringUpToDate);
        // The worker is stored under this session key before it starts, so GetProgress can find
        // it. A later click replaces the stored worker with a new one.
        Session["BringUpToDateWorkerThread"] = worker;

        // This argument order is the order in which worker_Run_BringUpToDate reads arguments[0]
        // through arguments[7]. Changing one side without the other breaks the casts there.
        worker.RunWorker(myConnection, schoolYear, clientNum, GPADecimals, yearXXYY, dbBldgNum, login_user, state);

        // hdn_check_progress is set to "1", and both bars restart at 0 of 100, the same scale on
        // which the worker reports progress and progress2.
        hdn_check_progress.Value = "1";
        rpb_progress.MaxValue = 100;
        rpb_progress.Value = 0;
        rpb_progress2.MaxValue = 100;
        rpb_progress2.Value = 0;
    }

    /// <summary>
    /// Runs the whole update for a range of years and reports through the ref parameters. Within
    /// each year, progress2 steps through 5, 10 and 20, then through the student, SCED and
    /// attendance bands to 80, and ends at 100. progress is set after each finished year.
    /// </summary>
    private static void worker_Run_BringUpToDate(
    ref int progress, ref string progressmsg,
    ref int progress2,
    ref object result,
    params object[] arguments)
    {

        //create the needed local variables:
        MySqlConnection myConnection = (MySqlConnection)arguments[0];
        // schoolYear arrives boxed as Int16 and is widened here. yearXXYY is the selected year's
        // suffix and is only used to find the admin table holding the linker flag.
        int schoolYear = Convert.ToInt32(arguments[1]);
        int clientNum = Convert.ToInt32(arguments[2]);
        int GPADecimals = Convert.ToInt32(arguments[3]);
        string yearXXYY = arguments[4].ToString();
        int dbBldgNum = Convert.ToInt32(arguments[5]);
        string login_user = arguments[6].ToString();
        string state = arguments[7].ToString();

        int iStart = 0;
        int iFinish = 0;

        //check if translink is on or off
        string dbName = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("SysInfo_AdminInfo", yearXXYY, dbBldgNum);
        DataTable dt;
        dt = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT IsEnableTransCumLink FROM " + dbName + ";", myConnection);
        bool istranslink = false;

        // The flag is parsed with the same first-row Boolean rule as in Page_Load.
        istranslink = Convert.ToBoolean(dt.Rows[0]["IsEnableTransCumLink"].ToString());

        // With the flag on, the range starts at the selected year and ends at 2026, and both
        // non-2026 branches set the same bounds. A selected year after 2026 gives iStart greater
        // than iFinish, so the loop below runs zero times. With the flag off, only the selected
        // year is processed.
        if (istranslink)
        {
            if (2026 - schoolYear <= 5)
            {
                if (2026 == schoolYear)
                {
                    iStart = schoolYear;
                    iFinish = schoolYear;
                }
                else
                {
                    iStart = schoolYear;
                    iFinish = 2026;
                }
            }
            else
            {
                iStart = schoolYear; //year they selected
                iFinish = 2026;
            }
        }
        else
        {
            iStart = schoolYear;
            iFinish = schoolYear;
        }

        // year_range_difference stays 1 for a single year. For 2024 to 2026 it is 2, so the first
        // year reports (2024 - 2024 + 1) / 2 * 100 = 50 in progress.
        int year_range_difference = 1;
        if (iStart != iFinish)
        {
            year_range_difference = iFinish - iStart;
        }

        /*---------------------------------------*/
        //Begin of main loops
        /*---------------------------------------*/

        string EndOfRunCmd = "";

        // Each year runs the same fixed sequence of helpers, and they all share one connection. A
        // year without data is skipped before progress is touched, so progress keeps the value of
        // the last finished year.
        for (int school_year_as_of_fall = iStart; school_year_as_of_fall <= iFinish; school_year_as_of_fall++)
        {
            //check for the target year's data 
            if (!SqlGenericFunctions_thread_safe.DoesSchoolYearDataExist(Convert.ToInt16(school_year_as_of_fall), myConnection)) { continue; }

            int progress_percent_range = Convert.ToInt32((school_year_as_of_fall - iStart + 1d) / year_range_difference * 100d);
            progress2 = 5;

            // The loop year gets its own suffixes: 2025 gives "2526" for table names and "25-26"
            // for messages.
            string yearXXYY_local = string.Format("{0:00}{1:00}", school_year_as_of_fall % 100, (school_year_as_of_fall + 1) % 100);
            string yearXXYYFull_local = string.Format("{0:00}-{1:00}", school_year_as_of_fall % 100, (school_year_as_of_fall + 1) % 100);

            progressmsg = "Bring-up-to-date started for " + yearXXYYFull_local + ".";
            //--Courses
            progressmsg = "Updating Transcript Courses for " + yearXXYYFull_local + ".";
            UpdateTransCourses(school_year_as_of_fall, yearXXYY_local, dbBldgNum, myConnection, login_user);
            progress2 = 10;
            //--Grades
            progressmsg = "Updating Transcript Grades for " + yearXXYYFull_local + ".";
            UpdateTransGrades(school_year_as_of_fall, yearXXYY_local, dbBldgNum, myConnection, login_user);
            progress2 = 20;
            //--Students
            progressmsg = "Updating Transcript Students for " + yearXXYYFull_local + ".";
            // The last two arguments are the progress2 band the helper fills in proportion to its
            // rows. The fixed assignment afterwards pins progress2 to the band's end, even when
            // the helper had no rows.
            UpdateTransStudents(school_year_as_of_fall, yearXXYY_local, dbBldgNum, myConnection, login_user, state, ref progress2, 20, 40);
            progress2 = 40;
            //--Finish filling in sced codes not mapped due to cross years on downloads
            progressmsg = "Filling in Sced Codes on Students from Transfer Courses for " + yearXXYYFull_local + ".";
            FillTransStudentsScedCodes(school_year_as_of_fall, yearXXYY_local, dbBldgNum, myConnection, login_user, ref progress2, 40, 60);
            progress2 = 60;
            //--Attendance
            progressmsg = "Updating Transcript Attendance for " + yearXXYYFull_local + ".";
            UpdateTransAttendance(school_year_as_of_fall, yearXXYY_local, dbBldgNum, myConnection, login_user, ref progress2, 60, 80);
            progress2 = 80;

            //prepare the batch for bulk update of "IsEnableTransCumLink" at the end of the updates if needed
            if (istranslink)
            {
                //--Calculate the Cumulative using the transcript data for selected year and not others
                progressmsg = "Calculating Cumulative Data for " + yearXXYYFull_local + ".";
                // Cumulative data is calculated from the transcript tables just rebuilt, for this
                // year only. The leading zero and "0" arguments are passed as they stand.
                Grades.UseTranscriptDataAll(0, "0", "0", school_year_as_of_fall, clientNum, GPADecimals, dbBldgNum, yearXXYY_local, myConnection);

                // The flag update is collected rather than run now, and only for years whose admin
                // table exists. If any year throws before the loop ends, the collected statements
                // never execute.
                string yrTableName = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("SysInfo_AdminInfo", yearXXYY_local, dbBldgNum);
                if (SqlGenericFunctions_thread_safe.TableExists(yrTableName, myConnection))
                {
                    EndOfRunCmd += "UPDATE " + yrTableName + " SET IsEnableTransCumLink = 1;";
                }
            }

            progressmsg = "Bring-up-to-date completed for " + yearXXYYFull_local + ".";

            progress2 = 100;
            progress = Convert.ToInt32(progress_percent_range);

        }

        //update the year tables for the flag if needed
        if (EndOfRunCmd != "")
        {
            // One call applies every collected UPDATE. Nothing runs when the flag was off or no
            // admin table was found.
            DataAccess_thread_safe.RunNonQueryTransaction(EndOfRunCmd, myConnection);
        }

    }

    /// <summary>
    /// Copies SCED codes from transcript courses onto the same year's transcript student rows that
    /// have none. The CourseNum range is the complement of the one
    /// DeleteExistingTranscriptsStudents clears. From transcript year 2022 on it reads courses 1 to
    /// 999 while the rebuild deletes 1000 and up; before 2022 it reads courses above 599 while the
    /// rebuild deletes 599 and below.
    /// </summary>
    private static void FillTransStudentsScedCodes(
    int school_year_as_of_fall,
    string yearXXYY,
    int dbBldgNum,
    MySqlConnection myConnection,
    string login_user,
    ref int progress2, int v1, int v2)
    {
        // Transcript rows are keyed by the spring year, so fall 2024 is stored as Year 2025.
        int year = school_year_as_of_fall + 1;

        string tbl_transcourses = SqlTableDefinitions_Thread_Safe.GetABuildingNumTablename("Transcript_Courses", dbBldgNum);
        string tbl_transstudents = SqlTableDefinitions_Thread_Safe.GetABuildingNumTablename("Transcript_Students", dbBldgNum);
        
        string Q = "SELECT tc.CourseNum, tc.UserCourseID, tc.ScedCode, tc.RalvoBexCourseCode FROM " + tbl_transcourses + " tc ";
        // A code counts as present only if it is not NULL, not blank after trimming and not '0'.
        // The student update below uses the same three tests to decide which rows still lack a
        // code.
        Q += "WHERE tc.Year = " + year + " AND tc.ScedCode IS NOT NULL AND TRIM(tc.ScedCode) <> '' AND TRIM(tc.ScedCode) <> '0'";

        if (year >= 2022)
        {
            Q += " AND tc.CourseNum <= " + 999 + " AND tc.CourseNum >= " + 1 + ";";
        }
        else
        {
            Q += " AND tc.CourseNum > " + 599 + ";";
        }

        DataTable dt = DataAccess_thread_safe.RunSqlQuerywithDataTable(Q, myConnection);
        string CleanUpBatch;
        CleanUpBatch = "";

        // One UPDATE per course is appended to a single batch. Its WHERE clause skips student rows
        // that already have a code, so existing codes are never overwritten, and a second run
        // finds nothing left to change.
        foreach (DataRow r in dt.Rows)
        {
            CleanUpBatch += "UPDATE " + tbl_transstudents + " ts ";
            CleanUpBatch += "SET ts.ScedCode = '" + MySqlHelper.EscapeString(r["ScedCode"].ToString()) + "', ts.UpdateUsername = '" + login_user + "' , ts.UpdateDate =  NOW()  ";
            CleanUpBatch += "WHERE ts.CourseNum = " + r["CourseNum"].ToString() + " AND ts.Year = " + year + " ";
            CleanUpBatch += "AND ( ts.ScedCode IS NULL OR TRIM(ts.ScedCode) = '' OR TRIM(ts.ScedCode) = '0' );";
        }

        // An empty course list sends no statement.
        if (CleanUpBatch.Length > 0)
        {
            DataAccess_thread_safe.RunNonQueryTransaction(CleanUpBatch, myConnection);
        }
    }

    /// <summary>
    /// Replaces one year's transcript courses with rows copied from that year's Courses table,
    /// joined to static_gradingschemes for the divisor. Nothing happens if the year's Courses table
    /// does not exist. If it exists but is empty, the range delete still runs and no rows are
    /// inserted.
    /// </summary>
    private static void UpdateTransCourses(int school_year_as_of_fall, string yearXXYY, int dbBldgNum, MySqlConnection myConnection, string login_user)
    {

        Int32 year = school_year_as_of_fall + 1;

        string tbl_courses = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Courses", yearXXYY, dbBldgNum);
        string tbl_transcourses = SqlTableDefinitions_Thread_Safe.GetABuildingNumTablename("Transcript_Courses", dbBldgNum);
        string tbl_gradingscheme = "static_gradingschemes";

        if (SqlGenericFunctions_thread_safe.TableExists(tbl_courses, myConnection))
        {
            // The read comes before DeleteExistingCourses, so if this query throws, the delete is
            // never reached.
            DataTable dt = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT c.CourseNum , c.UserCourseID , c.CourseName , c.Weight , c.GradCreditVal , c.GpaVal , c.IsReportCard , c.GradingSchemeID , c.GradingScale , c.ScedCode , c.RalvoBexCourseCode , c.CourseType , c.AccredProgramArea , c.CommonCourseNumber , gs.Divisor , c.IncludeInStateReporting FROM " + tbl_courses + " c LEFT JOIN " + tbl_gradingscheme + " gs ON c.GradingSchemeID = gs.GradingSchemeID ORDER BY c.CourseNum;", myConnection);

            DeleteExistingCourses(school_year_as_of_fall, dbBldgNum, myConnection);

            string CreateCourses = "INSERT INTO " + tbl_transcourses + " (CourseNum, UserCourseID, Year, CourseName, CourseWeight, Divisor, IsCourseInGPA, IsCourseInGCR, IsCourseOnReportCard, GradingScaleType, CourseArea, CourseTitle, CourseSite, AccredProgArea, ScedCode, RalvoBexCourseCode, CommonCourseNumber,IncludeInStateReporting, UpdateUsername, UpdateDate) VALUES ";
            string vals = "";

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                DataRow r = dt.Rows[i];
                Int32 CourseNum = Convert.ToInt16(r["CourseNum"]);
                // A GradCreditVal of 13 turns IsCourseInGCR off, and a GPAVal of 14 turns
                // IsCourseInGPA off. Any other value leaves them on.
                bool IsCourseInGCR = !(Convert.ToInt16(r["GradCreditVal"]) == 13);
                bool IsCourseInGPA = !(Convert.ToInt16(r["GPAVal"]) == 14);
                // Empty columns fall back to defaults, including a scheme missing from the LEFT
                // JOIN. Divisor becomes 1, numeric codes 0, strings empty and IsReportCard false.
                int Divisor = (r["Divisor"].ToString() == "") ? 1 : Convert.ToInt16(r["Divisor"]);
                string ScedCode = (r["ScedCode"].ToString() == "") ? "" : r["ScedCode"].ToString();
                int RalvoBexCode = (r["RalvoBexCourseCode"].ToString() == "") ? 0 : Convert.ToInt16(r["RalvoBexCourseCode"]);
                string CourseName = (r["CourseName"].ToString() == "") ? "" : r["CourseName"].ToString();
                CourseName = Common_thread_safe.StringCleaner(CourseName);
                double Weight = (r["Weight"].ToString() == "") ? 0 : Convert.ToDouble(r["Weight"]);
                bool IsReportCard = !(r["IsReportCard"].ToString() == "") && Convert.ToBoolean(r["IsReportCard"]);
                int AccredProgramArea = (r["AccredProgramArea"].ToString() == "") ? 0 : Convert.ToInt16(r["AccredProgramArea"]);
                int CourseType = (r["CourseType"].ToString() == "") ? 0 : Convert.ToInt16(r["CourseType"]);
                int GradingScale = (r["GradingScale"].ToString() == "") ? 0 : Convert.ToInt16(r["GradingScale"]);
                string UserCourseID = (r["UserCourseID"].ToString() == "") ? "" : r["UserCourseID"].ToString();
                string CommonCourseNumber = r["CommonCourseNumber"].ToString();
                bool IncludeInStateReporting = Convert.ToBoolean(r["IncludeInStateReporting"]);

                // Values are concatenated into one multi-row INSERT. C# Booleans print as True or
                // False, which MySQL reads as 1 and 0. CourseArea and CourseTitle are always
                // written as 0, and the CourseSite column receives CourseType. Each row ends with
                // a comma, and the last one is removed before the statement runs.
                vals += "(" + CourseNum + ", '" + MySqlHelper.EscapeString(UserCourseID) + "', " + year + ", '" + CourseName + "', " + Weight + ", " + Divisor + ", " + IsCourseInGPA + ", " + IsCourseInGCR + ", " + IsReportCard + ", " + GradingScale + ",0,0, " + CourseType + ", " + AccredProgramArea + ", '" + MySqlHelper.EscapeString(ScedCode) + "', " + RalvoBexCode + ", '" + MySqlHelper.EscapeString(CommonCourseNumber) + "', " + IncludeInStateReporting + ", '" + login_user + "' , NOW()),";
            }

            if (vals.Length > 0)
            {
                CreateCourses += vals.Remove(vals.Length - 1, 1);

                DataAccess_thread_safe.RunNonQueryTransaction(CreateCourses, myConnection);
            }
        }
    }

    /// <summary>
    /// Replaces all transcript grade rows of one year with a copy of that year's
    /// SysInfo_GradeValues, done in SQL with INSERT ... SELECT. If the source table is missing, the
    /// old rows stay. Unlike courses and students there is no CourseNum range, so every row of the
    /// year is deleted.
    /// </summary>
    private static void UpdateTransGrades(int school_year_as_of_fall, string yearXXYY, int dbBldgNum, MySqlConnection myConnection, string login_user)
    {
        Int32 year = school_year_as_of_fall + 1;

        string tbl_transgrades = SqlTableDefinitions_Thread_Safe.GetABuildingNumTablename("Transcript_Grades", dbBldgNum);
        string tbl_sys_gradevalues = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("SysInfo_GradeValues", yearXXYY, dbBldgNum);
        
        if (SqlGenericFunctions_thread_safe.TableExists(tbl_sys_gradevalues, myConnection))
        { 

            DataAccess_thread_safe.RunNonQueryTransaction("DELETE FROM " + tbl_transgrades + " WHERE Year = " + year, myConnection);
            // LineNumber becomes GradeNumber, Name becomes GradeName, Value becomes GradeValue,
            // IsInGPA becomes IsGradeInGPA and IsCredit becomes IsGradeInGCR. The delete and the
            // insert are sent as two separate calls.
            DataAccess_thread_safe.RunNonQueryTransaction("INSERT INTO " + tbl_transgrades +
            " (Year, GradeNumber, GradeName, GradeValue, IsGradeInGPA, IsGradeInGCR, "
            + "RaisedValue, LoweredValue, UpdateUsername, UpdateDate) "
            + "SELECT " + year + ", LineNumber, Name, Value, IsInGPA, IsCredit"
            + ", RaisedValue, LoweredValue, '" + login_user + "' , NOW() FROM " + tbl_sys_gradevalues + " ORDER BY LineNumber;", myConnection);

        }
    }

    /// <summary>
    /// Rebuilds one year's non-transfer transcript student rows from the year's schedule grades. It
    /// writes one row per term entry that GetCumGPACourse returns for each course and student. Old
    /// comments are read before the delete and matched back by course, student and term number, so
    /// a rebuilt row keeps the comment of the row it replaces.
    /// </summary>
    private static void UpdateTransStudents(int school_year_as_of_fall, string yearXXYY, int dbBldgNum, MySqlConnection myConnection, string login_user, string state, ref int progress2, int stu_start_percent, int stu_end_percent)
    {
        Int32 year = school_year_as_of_fall + 1;

        // ScheduleGrades and Students are per-year tables without a building number. The building
        // is limited instead through s.DbBuildingNumber in the query.
        string tbl_schedule = SqlTableDefinitions_Thread_Safe.GetAYearTablename("ScheduleGrades", yearXXYY);
        string tbl_transstudents = SqlTableDefinitions_Thread_Safe.GetABuildingNumTablename("Transcript_Students", dbBldgNum);
        string tbl_courses = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Courses", yearXXYY, dbBldgNum);
        string tbl_coursesections = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("CourseSections", yearXXYY, dbBldgNum);
        string tbl_students = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
        string tbl_gradingscheme = "static_gradingschemes";
        string tbl_gradingschemesdetail = "static_GradingSchemesDetail";

        string tbl_terms = "Static_Terms";

        if (SqlGenericFunctions_thread_safe.TableExists(tbl_coursesections, myConnection))
        {
            if (SqlGenericFunctions_thread_safe.TableExists(tbl_coursesections, myConnection))
            {
                // Only report-card courses are kept, with a nonzero SectionID and TermCode, a
                // Period other than 255, and a student in this building. Because the WHERE tests
                // columns from the LEFT JOINs, a schedule row with no matching student, course or
                // section drops out.
                DataTable dt = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT sg.AutoSequenceId, sg.StuRefNum, sg.Courses , sg.YearGrade, sg.Qtr1Grade, sg.Qtr2Grade, sg.Qtr3Grade, sg.Qtr4Grade , sg.Sem1Grade,  sg.Sem2Grade, sg.Tri1Grade,  sg.Tri2Grade, sg.Tri3Grade , sg.Hex1Grade, sg.Hex2Grade, sg.Hex3Grade, sg.Hex4Grade, sg.Hex5Grade, sg.Hex6Grade , sg.SummerGrade , sg.CreditsAttemptedOverride, sg.CreditsEarnedOverride , c.CourseName, c.CourseTermType, c.GradingSchemeID, c.GPAVal, c.GradCreditVal, c.IsReportCard , gs.IsSubTerm1Gr, gs.IsSubTerm3Gr, gs.IsTermGrade, gs.IsYearSem1Gr , IFNULL(gs.Divisor, 0) AS Divisor , cs.SectionID, cs.TermCode , st.TermCodeDescShort , s.Grade , cs.InstitutionProviding , c.CommonCourseNumber , c.ScedCode , IFNULL(sgsd.IsInvertedScheme, 0) AS IsInvertedScheme "
                + "FROM " + tbl_schedule + " sg LEFT JOIN " + tbl_courses + " c ON sg.Courses = c.CourseNum "
                + "LEFT JOIN " + tbl_coursesections + " cs ON sg.Courses = cs.CourseNum AND sg.Sections = cs.SectionId "
                + "LEFT JOIN " + tbl_terms + " st ON cs.TermCode = st.TermCode "
                + "LEFT JOIN " + tbl_gradingscheme + " gs ON c.GradingSchemeID = gs.GradingSchemeID "
                + "LEFT JOIN " + tbl_students + " s ON sg.StuRefNum = s.StuRefNum "
                + "LEFT JOIN " + tbl_gradingschemesdetail + " sgsd on sgsd.TermType = c.CourseTermType and c.GradingSchemeID = sgsd.GradingSchemeID "
                + "WHERE cs.SectionID <> '0' AND cs.SectionID IS NOT NULL AND cs.TermCode <> '0' AND cs.TermCode IS NOT NULL "
                + "AND cs.Period <> '255' AND cs.Period IS NOT NULL AND c.IsReportCard = 1 AND s.DbBuildingNumber = " + dbBldgNum + ";", myConnection);


                // Comments must be read before DeleteExistingTranscriptsStudents, since the delete
                // removes the rows that hold them.
                DataTable preserveComments = PreserveComments(school_year_as_of_fall, dbBldgNum, myConnection);



                DeleteExistingTranscriptsStudents(school_year_as_of_fall, dbBldgNum, myConnection);

                int GradeLevel = 3; //SIS grade levels

                int CourseNum;
                long StuRefNum;
                int SectionID = 0;
                int TermCode = 0;
                int CourseTermType;
                int[] GradeNumbers;
                int[] TermNumbers;
                bool IsYearSem1Gr;
                bool IsTermGrade;
                bool IsSubTerm1Gr;
                bool IsSubTerm3Gr;

                bool IsTransferGrade = false;
                string InstitutionProviding;
                int Divisor;
                string CreditsAttemptedOverride;
                string CreditsEarnedOverride;
                bool IsGPA, IsGCr;

                //build the first part of the query for the stored table
                string qry = "INSERT INTO " + tbl_transstudents + " (CourseNum, Year, StuRefNum, TermNumber, GradeNumber, IsStudentInGPA, IsStudentInGCR, IsTransferGrade, GradeLevel, Comment, InstitutionProviding, CreditsAttemptedOverride, CreditsEarnedOverride, ScedCode, UpdateUsername, UpdateDate) VALUES ";

                string sched_row_vals = "";

                //Parse the query by row and add each set of inserts for the rows needed
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    DataRow r = dt.Rows[i];
                    // progress2 moves linearly through the band. With the band 20 to 40 and 200
                    // rows, row 100 gives 20 + (int)(0.5 * 20) = 30. It never reaches the band's
                    // end inside the loop; the caller sets that afterwards.
                    double progress_percent = (double)i / (double)dt.Rows.Count;
                    
                    progress2 = stu_start_percent + (int)(progress_percent * (stu_end_percent - stu_start_percent));

                    IsTransferGrade = false;

                    // The query already filters on these values. This check also turns an empty
                    // value into false or 0, so Convert is not called on an empty column for these
                    // three.
                    bool IsReportCard = !(r["IsReportCard"].ToString() == "") && Convert.ToBoolean(r["IsReportCard"]);
                    SectionID = ((r["SectionID"].ToString() == "") ? 0 : Convert.ToInt32(r["SectionID"]));
                    TermCode = ((r["TermCode"].ToString() == "") ? 0 : Convert.ToInt32(r["TermCode"]));

                    if (IsReportCard && SectionID != 0 && TermCode != 0)
                    {
                        GradeNumbers = new int[6];
                        TermNumbers = new int[6];
                        CourseTermType = (r["CourseTermType"].ToString() == "") ? 0 : Convert.ToInt32(r["CourseTermType"]);
                        IsYearSem1Gr = !(r["IsYearSem1Gr"].ToString() == "") && Convert.ToBoolean(r["IsYearSem1Gr"]);
                        IsTermGrade = !(r["IsTermGrade"].ToString() == "") && Convert.ToBoolean(r["IsTermGrade"]);
                        IsSubTerm1Gr = !(r["IsSubTerm1Gr"].ToString() == "") && Convert.ToBoolean(r["IsSubTerm1Gr"]);
                        IsSubTerm3Gr = !(r["IsSubTerm3Gr"].ToString() == "") && Convert.ToBoolean(r["IsSubTerm3Gr"]);
                        CourseNum = Convert.ToInt32(r["Courses"]);
                        StuRefNum = Convert.ToInt64(r["StuRefNum"]);
                        // Grade is the student's grade level from the Students table, or 0 when
                        // empty. It decides the two flags below and is also stored in the
                        // GradeLevel column.
                        int GradeValue = (r["Grade"].ToString() == "") ? 0 : Convert.ToInt32(r["Grade"]);
                        int GpaVal = Convert.ToInt32(r["GPAVal"]);
                        // IsGPA is true when the grade level is at least GpaVal and GpaVal is
                        // neither 13 nor 14. IsGCr needs the grade level to be at least
                        // GradCreditVal, with GradCreditVal not 13. For grade 10, a GpaVal of 9
                        // gives true and a GpaVal of 11 gives false.
                        IsGPA = (!(GradeValue < GpaVal || GpaVal == 14 || GpaVal == 13)) ? true : false;
                        int GradVal = Convert.ToInt32(r["GradCreditVal"]);
                        IsGCr = (!(GradeValue < GradVal || GradVal == 13)) ? true : false;
                        InstitutionProviding = r["InstitutionProviding"].ToString();
                        Divisor = Convert.ToInt32(r["Divisor"]);
                        CreditsAttemptedOverride = r["CreditsAttemptedOverride"].ToString();
                        // An empty override is written as the bare word NULL, so the column gets
                        // SQL NULL. A present value is inserted unquoted, exactly as read.
                        if (CreditsAttemptedOverride == "")
                        {
                            CreditsAttemptedOverride = "NULL";
                        }
                        CreditsEarnedOverride = r["CreditsEarnedOverride"].ToString();
                        if (CreditsEarnedOverride == "")
                        {
                            CreditsEarnedOverride = "NULL";
                        }

                        //get the SummaryGrades Terms For One Course and one Student and populate the array values
                        Grades.GetCumGPACourse(GradeLevel, CourseTermType, TermCode, IsYearSem1Gr, IsTermGrade, IsSubTerm1Gr, IsSubTerm3Gr, ref GradeNumbers, ref TermNumbers);

                        string sced_code_local = r["ScedCode"].ToString();
                        //if the building is in Iowa and the course has any value, convert it within the scope of the course's term data
                        if (state == "IA" && sced_code_local.Length >= 2)
                        {
                            // Conversion happens only when the state of building index 0 is "IA"
                            // and the code has at least two characters. CourseTermType 1 is passed
                            // as the first-semester flag and 17 as the second. IsInvertedScheme
                            // defaults to 0 in the query when no scheme detail row matches.
                            bool isSem1 = (CourseTermType == 1);
                            bool isSem2 = (CourseTermType == 17);
                            bool isInvertedScheme = Convert.ToBoolean(r["IsInvertedScheme"]);
                            sced_code_local = Courses.Determine_SIF_SCED_Code_IA(TermCode.ToString(), sced_code_local, isSem1, isSem2, isInvertedScheme, CourseTermType);
                        }


                        // One transcript row is produced per term entry, so a course with four
                        // entries yields four rows for the student.
                        for (int g = 1; g <= GradeNumbers[0]; g++)
                        {
                            int GradeValueToUse = GetGradeNumber(GradeNumbers[g], r);

                            //look into the comments
                            string comment = "";
                            // The comment search is a linear scan over the preserved rows. A
                            // matched row is deleted, so each old comment is reused at most once.
                            // AcceptChanges then removes deleted rows from the table, because
                            // reading a field of a row still in the Deleted state throws on the
                            // next scan.
                            foreach (DataRow rcmt in preserveComments.Rows)
                            {
                                if ((Convert.ToInt32(rcmt["CourseNum"]) == CourseNum) && (Convert.ToInt64(rcmt["StuRefNum"]) == StuRefNum) && (Convert.ToInt32(rcmt["TermNumber"]) == TermNumbers[g]))
                                {
                                    comment = rcmt["Comment"].ToString();
                                    rcmt.Delete();
                                    break;
                                }
                            }
                            preserveComments.AcceptChanges();

                            // The grade read by GetGradeNumber goes into GradeNumber, and the
                            // student's grade level goes into GradeLevel. The comment passes
                            // through StringCleaner before insertion.
                            sched_row_vals += "(" + CourseNum + ", " + year + ", " + StuRefNum + ", " + TermNumbers[g] + ", " + GradeValueToUse + ", "
                            + IsGPA + ", " + IsGCr + ", " + IsTransferGrade + ", " + GradeValue + ",'" + Common_thread_safe.StringCleaner(comment) + "', '"
                            + MySqlHelper.EscapeString(InstitutionProviding) + "', " + CreditsAttemptedOverride + " , " + CreditsEarnedOverride + " , '" + MySqlHelper.EscapeString(sced_code_local) + "' , '" + login_user + "' , NOW() ),";
                        }

                    }
                }

                // All rows of the year go into one INSERT once the trailing comma is removed. If
                // no row qualified, the year keeps only the rows the range delete left.
                if (sched_row_vals.Length > 0)
                {
                    qry += sched_row_vals.Remove(sched_row_vals.Length - 1, 1);

                    DataAccess_thread_safe.RunNonQueryTransaction(qry, myConnection);
                }

            }
        }
    }

    /// <summary>
    /// Maps a term code to the matching grade column of the schedule row. 100 and 101 are Sem1 and
    /// Sem2, 102 to 105 are Qtr1 to Qtr4, 106 to 108 are Tri1 to Tri3, and 109 to 114 are Hex1 to
    /// Hex6. 116 is YearGrade and 117 is SummerGrade. Any other code, 115 included, yields 0; for
    /// example, 103 returns Qtr2Grade.
    /// </summary>
    private static int GetGradeNumber(int gradeTerms, DataRow r)
    {
        int newGradeVal = 0;
        switch (gradeTerms)
        {
            case 100:
                newGradeVal = Convert.ToInt32(r["Sem1Grade"]);
                break;
            case 101:
                newGradeVal = Convert.ToInt32(r["Sem2Grade"]);
                break;
            case 102:
                newGradeVal = Convert.ToInt32(r["Qtr1Grade"]);
                break;
            case 103:
                newGradeVal = Convert.ToInt32(r["Qtr2Grade"]);
                break;
            case 104:
                newGradeVal = Convert.ToInt32(r["Qtr3Grade"]);
                break;
            case 105:
                newGradeVal = Convert.ToInt32(r["Qtr4Grade"]);
                break;
            case 106:
                newGradeVal = Convert.ToInt32(r["Tri1Grade"]);
                break;
            case 107:
                newGradeVal = Convert.ToInt32(r["Tri2Grade"]);
                break;
            case 108:
                newGradeVal = Convert.ToInt32(r["Tri3Grade"]);
                break;
            case 109:
                newGradeVal = Convert.ToInt32(r["Hex1Grade"]);
                break;
            case 110:
                newGradeVal = Convert.ToInt32(r["Hex2Grade"]);
                break;
            case 111:
                newGradeVal = Convert.ToInt32(r["Hex3Grade"]);
                break;
            case 112:
                newGradeVal = Convert.ToInt32(r["Hex4Grade"]);
                break;
            case 113:
                newGradeVal = Convert.ToInt32(r["Hex5Grade"]);
                break;
            case 114:
                newGradeVal = Convert.ToInt32(r["Hex6Grade"]);
                break;
            case 117:
                newGradeVal = Convert.ToInt32(r["SummerGrade"]);
                break;
            case 116:
                newGradeVal = Convert.ToInt32(r["YearGrade"]);
                break;
            default:
                newGradeVal = 0;
                break;
        }
        return newGradeVal;
    }

    /// <summary>
    /// Returns every transcript student row of the spring year, including transfer rows and rows
    /// outside the delete range. Only the three key columns and Comment are selected, which are
    /// what UpdateTransStudents matches on.
    /// </summary>
    private static DataTable PreserveComments(int school_year_as_of_fall, int bldgNum, MySqlConnection myConnection)
    {

        Int32 year = school_year_as_of_fall + 1;
        string tbl_transstudents = SqlTableDefinitions_Thread_Safe.GetABuildingNumTablename("Transcript_Students", bldgNum);

        return DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT CourseNum, StuRefNum, TermNumber, Comment FROM " + tbl_transstudents + " WHERE Year = " + year + ";", myConnection);
    }


    /// <summary>
    /// Clears only non-transfer rows within the CourseNum range the rebuild owns: 1000 and up for
    /// transcript years from 2022, 599 and below before that. Fall 2021 maps to Year 2022 and
    /// therefore takes the first branch.
    /// </summary>
    private static void DeleteExistingTranscriptsStudents(int school_year_as_of_fall, int bldgNum, MySqlConnection myConnection)
    {
        Int32 year = school_year_as_of_fall + 1;
        string tbl_transstudents = SqlTableDefinitions_Thread_Safe.GetABuildingNumTablename("Transcript_Students", bldgNum);
        string DeleteStatement = "";

        if (year >= 2022)
        {
            DeleteStatement = "DELETE FROM " + tbl_transstudents + " WHERE Year = " + year + " AND CourseNum >= " + 1000 + " AND IsTransferGrade = 0;";
        }
        else
        {
            DeleteStatement = "DELETE FROM " + tbl_transstudents + " WHERE Year = " + year + " AND CourseNum <= " + 599 + " AND IsTransferGrade = 0;";
        }

        DataAccess_thread_safe.RunNonQueryTransaction(DeleteStatement, myConnection);
    }

    /// <summary>
    /// Uses the same year split and CourseNum ranges as DeleteExistingTranscriptsStudents but has
    /// no transfer filter. Every course row in range for that Year is removed.
    /// </summary>
    private static void DeleteExistingCourses(int school_year_as_of_fall, int dbBldgNum, MySqlConnection myConnection)
    {
        Int32 year = school_year_as_of_fall + 1;

        string tbl_transcourses = SqlTableDefinitions_Thread_Safe.GetABuildingNumTablename("Transcript_Courses", dbBldgNum);

        string DeleteStatement = "";
        if (year >= 2022)
        {
            DeleteStatement = "DELETE tc FROM " + tbl_transcourses + " tc WHERE tc.Year = " + year + " AND tc.CourseNum >= " + 1000 + ";";
        }
        else
        {
            DeleteStatement = "DELETE tc FROM " + tbl_transcourses + " tc WHERE tc.Year = " + year + " AND tc.CourseNum <= " + 599 + ";";
        }

        DataAccess_thread_safe.RunNonQueryTransaction(DeleteStatement, myConnection);
    }

    /// <summary>
    /// Recomputes each attending student's yearly attendance totals in half-day units and writes
    /// them to the transcript attendance table. Days are walked from the year's first to last
    /// school day number. A day with code 5 in either half closes the running totals into a stored
    /// span. A student's spans are summed and written with one INSERT or UPDATE per student.
    /// </summary>
    private static void UpdateTransAttendance(int school_year_as_of_fall, string yearXXYY, int dbBldgNum, MySqlConnection myConnection, string login_user, ref int progress2, int att_start_percent, int att_end_percent)
    {

        Int32 year = school_year_as_of_fall + 1;

        string tbl_transatt = SqlTableDefinitions_Thread_Safe.GetABuildingNumTablename("Transcript_Attendance", dbBldgNum);
        string tbl_students = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
        string tbl_daynames = SqlTableDefinitions_Thread_Safe.GetAYearTablename("DayNames", yearXXYY);
        string tbl_attendance = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Attendance", yearXXYY);


        // Only non-transfer rows of the year are deleted. Rows kept here can be found again by the
        // existence check at the end.
        DataAccess_thread_safe.RunNonQueryTransaction("DELETE FROM " + tbl_transatt + " WHERE Year = " + year + " AND IsTransferAttendance = 0;", myConnection);


        //We need the First and Last DayNumber to limit the amount of downloaded attendance data to only the days that we need.
        string yearTablename = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("SysInfo_AdminInfo", yearXXYY, 0);
        // The day range is read from the building-0 admin table for the year, and only its first
        // row is used.
        DataTable dtDayNums = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT FirstSchoolDayNumber, LastSchoolDayNumber FROM " + yearTablename + ";", myConnection);
        Int16 firstDayNum = Convert.ToInt16(dtDayNums.Rows[0]["FirstSchoolDayNumber"]);
        Int16 lastDayNum = Convert.ToInt16(dtDayNums.Rows[0]["LastSchoolDayNumber"]);

        // AttQ lists each eligible student once, with grade and, for grade 0 only, the
        // kindergarten group. Eligible students have a first and last name, IncludeInAttendance =
        // 1, this building number and a Grade other than 98.
        string AttQ = "SELECT DISTINCT s.StuRefNum , s.Grade , CASE WHEN s.Grade=0 THEN s.KindergartenGroup ELSE 0 END AS KindergartenGroup FROM " + tbl_students + " s "
        + "LEFT JOIN " + tbl_attendance + " a ON s.StuRefNum = a.StuRefNum "
        + "WHERE s.LastName <> '' AND s.FirstName <> '' AND s.DbBuildingNumber = " + dbBldgNum + " AND s.IncludeInAttendance = 1 AND s.Grade <> " + 98 + ";";

        // attStringQ only returns days where the AM or PM code is nonzero, reading NULL codes as
        // 0. A day missing from this result is therefore scored in the loop as if both halves had
        // code 0.
        string attStringQ = "SELECT DISTINCT s.StuRefNum , a.DayNumber , (CASE WHEN a.AMcode IS NULL THEN 0 ELSE a.AMcode END) AS AMcode , (CASE WHEN a.PMcode IS NULL THEN 0 ELSE a.PMcode END) AS PMcode "
        + "FROM " + tbl_students + " s LEFT JOIN " + tbl_attendance + " a ON s.StuRefNum = a.StuRefNum "
        + "LEFT JOIN " + tbl_daynames + " d ON a.DayNumber = d.DayNumber "
        + "WHERE s.LastName <> '' AND s.FirstName <> '' AND s.DbBuildingNumber = " + dbBldgNum + " AND s.IncludeInAttendance = 1 AND s.Grade <> " + 98 + " AND (a.AMcode <> " + 0
        + " OR a.PMcode <> " + 0 + ");";

        // School days are read from DayNames within the range. The loop skips day numbers that
        // have no row here or whose AttCode is 3.
        string SchoolDayQ = "SELECT DayNumber , DayDate , AttCode "
        + "FROM " + tbl_daynames + " WHERE DayNumber BETWEEN " + firstDayNum + " AND " + lastDayNum + ";";

        DataTable allAttStu = DataAccess_thread_safe.RunSqlQuerywithDataTable(AttQ, myConnection);
        DataTable allAttStu_Values = DataAccess_thread_safe.RunSqlQuerywithDataTable(attStringQ, myConnection);
        DataTable allSchoolDayData = DataAccess_thread_safe.RunSqlQuerywithDataTable(SchoolDayQ, myConnection);

        //create the datatable for the member data needed
        DataTable dtCounts = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT StuRefNum , Year , DaysAbsent , DaysAbsentExcused , DaysAbsentUnexcused , DaysTardy , DaysTardyExcused , DaysTardyUnexcused , DaysPresent , DaysEnrolled , IsTransferAttendance FROM " + tbl_transatt + " WHERE 1 = 2;", myConnection);

        //local variables
        DataRow[] dayRow;
        long stu_temp;
        Int16 grade_temp, kgroup_temp, dayNum_temp, specialDayType, amCode, pmCode;
        // Each half of a day adds 0.5 to present or to an absence total. A tardy half adds a whole
        // 1 to its tardy counter as well as 0.5 present.
        double count = 0, daysAbsent, daysAbsentExcused, daysAbsentUnexcused, daysTardy, daysTardyExcused, daysTardyUnexcused, daysPresent, daysEnrolled;
        // sw is true while a span of counted days is open. isSpecialDay is set by the code-5 day
        // that closes a span and triggers storing it.
        bool sw = false;
        bool isSpecialDay = false;

        //manual read of the special attendance types
        DataTable[] mySpecialAttTypes_thread_safe = Attendance_thread_safe.InMemInit_ReadAllSpecialAtt(dbBldgNum, yearXXYY, myConnection);

        // With no school days in range nothing is computed. dtCounts, created above with WHERE 1 =
        // 2 to get the transcript columns without rows, stays empty, so no student is written,
        // although the delete has already run.
        if (allSchoolDayData.Rows.Count > 0)
        {
            for (Int16 stuIndex = 0; stuIndex < allAttStu.Rows.Count; stuIndex++)
            {
                //pop up the current job status
                double attendance_year_progress_percent = (double)stuIndex / (double)allAttStu.Rows.Count;
                // Attendance fills its progress band in proportion to students processed, in the
                // same way as the student rebuild.
                progress2 = att_start_percent + (int)(attendance_year_progress_percent * (att_end_percent - att_start_percent));


                stu_temp = Convert.ToInt64(allAttStu.Rows[stuIndex]["StuRefNum"]);

                // Each student starts with no open span and all counters at zero.
                sw = false;
                count = 0;
                daysAbsent = daysAbsentExcused = daysAbsentUnexcused = daysTardy = daysTardyExcused = daysTardyUnexcused = daysPresent = daysEnrolled = 0;
                for (Int16 dayNdx = firstDayNum; dayNdx <= lastDayNum; dayNdx++)
                {
                    DataRow[] rowsFromSchoolDays = allSchoolDayData.Select("DayNumber = " + dayNdx);
                    // A day is scored only if DayNames has a row for it and that row's AttCode is
                    // not 3.
                    if (!(rowsFromSchoolDays.Length == 0) && !(Convert.ToInt16(rowsFromSchoolDays[0]["AttCode"]) == 3))
                    {
                        //----------------------
                        grade_temp = Convert.ToInt16(allAttStu.Rows[stuIndex]["Grade"]);
                        kgroup_temp = Convert.ToInt16(allAttStu.Rows[stuIndex]["KindergartenGroup"]);
                        dayNum_temp = dayNdx;
                        // The special day type for the student's grade and kindergarten group
                        // decides which halves count. Type 1 skips the AM half, type 2 skips the
                        // PM half, type 3 skips both, and any other value counts both.
                        specialDayType = Attendance_thread_safe.InMemGet_OneSpecialAttDayValue(grade_temp, kgroup_temp, dayNum_temp, mySpecialAttTypes_thread_safe, myConnection);

                        dayRow = allAttStu_Values.Select("StuRefNum = " + stu_temp + " AND DayNumber = " + dayNum_temp);

                        // No row means both halves had code 0. The first such day opens a span.
                        // The day adds 0.5 present for each half that counts, so with a type that
                        // counts both halves it adds 1.0 present and one to count.
                        if (dayRow.Length == 0)
                        {
                            if (!sw)
                            {
                                count = 0;
                                daysAbsent = daysAbsentExcused = daysAbsentUnexcused = daysTardy = daysTardyExcused = daysTardyUnexcused = daysPresent = daysEnrolled = 0;
                                sw = true;
                            }

                            switch (specialDayType)
                            {
                                case 1:
                                    {
                                        break;
                                    }
                                case 3:
                                    {
                                        break;
                                    }
                                default:
                                    {
                                        daysPresent = daysPresent + 0.5;
                                        break;
                                    }
                            }

                            if (!(specialDayType == 2) && !(specialDayType == 3))
                            {
                                daysPresent = daysPresent + 0.5;
                            }
                            count++;
                        }
                        else if (dayRow.Length == 1)
                        {
                            // A single row supplies the AM and PM codes. If the same day has more
                            // than one row, it falls through both branches and is not counted.
                            amCode = Convert.ToInt16(dayRow[0]["AmCode"]);
                            pmCode = Convert.ToInt16(dayRow[0]["PmCode"]);
                            // Inside an open span, a code 5 in either half ends the span without
                            // counting the day. Otherwise both halves are scored.
                            if (sw)
                            {
                                if (amCode == 5 || pmCode == 5)
                                {
                                    isSpecialDay = true;
                                    sw = false;
                                }
                                else
                                {
                                    //first half (am)
                                    switch (specialDayType)
                                    {
                                        case 1:
                                            {
                                                break;
                                            }
                                        case 3:
                                            {
                                                break;
                                            }
                                        default:
                                            {
                                                // AM code 0 adds 0.5 present, 1 adds 0.5 excused
                                                // absence and 2 adds 0.5 unexcused absence. Codes 3
                                                // and 4 add one excused or unexcused tardy plus 0.5
                                                // present. Any other code adds nothing.
                                                if (amCode == 0)
                                                {
                                                    daysPresent = daysPresent + 0.5;
                                                }
                                                else if (amCode == 1)
                                                {
                                                    daysAbsentExcused = daysAbsentExcused + 0.5;
                                                }
                                                else if (amCode == 2)
                                                {
                                                    daysAbsentUnexcused = daysAbsentUnexcused + 0.5;
                                                }
                                                else if (amCode == 3)
                                                {
                                                    daysTardyExcused++;
                                                    daysPresent = daysPresent + 0.5;
                                                }
                                                else if (amCode == 4)
                                                {
                                                    daysTardyUnexcused++;
                                                    daysPresent = daysPresent + 0.5;
                                                }
                                                break;
                                            }
                                    }

                                    // The PM half follows the same code rules as the AM half and
                                    // is skipped for types 2 and 3.
                                    if (!(specialDayType == 2) && !(specialDayType == 3))
                                    {
                                        //second half (pm)
                                        if (pmCode == 0)
                                        {
                                            daysPresent = daysPresent + 0.5;
                                        }
                                        else if (pmCode == 1)
                                        {
                                            daysAbsentExcused = daysAbsentExcused + 0.5;
                                        }
                                        else if (pmCode == 2)
                                        {
                                            daysAbsentUnexcused = daysAbsentUnexcused + 0.5;
                                        }
                                        else if (pmCode == 3)
                                        {
                                            daysTardyExcused++;
                                            daysPresent = daysPresent + 0.5;
                                        }
                                        else if (pmCode == 4)
                                        {
                                            daysTardyUnexcused++;
                                            daysPresent = daysPresent + 0.5;
                                        }
                                    }
                                    count++;
                                }
                            }

                            else
                            {
                                // With no open span, a day whose codes include 5 is ignored. Any
                                // other day resets the counters, opens a new span and is scored
                                // the same way.
                                if (!(amCode == 5) && !(pmCode == 5))
                                {
                                    count = 0;
                                    daysAbsent = daysAbsentExcused = daysAbsentUnexcused = daysTardy = daysTardyExcused = daysTardyUnexcused = daysPresent = daysEnrolled = 0;
                                    sw = true;

                                    //first half (am)
                                    switch (specialDayType)
                                    {
                                        case 1:
                                            {
                                                break;
                                            }
                                        case 3:
                                            {
                                                break;
                                            }
                                        default:
                                            {
                                                if (amCode == 0)
                                                {
                                                    daysPresent = daysPresent + 0.5;
                                                }
                                                else if (amCode == 1)
                                                {
                                                    daysAbsentExcused = daysAbsentExcused + 0.5;
                                                }
                                                else if (amCode == 2)
                                                {
                                                    daysAbsentUnexcused = daysAbsentUnexcused + 0.5;
                                                }
                                                else if (amCode == 3)
                                                {
                                                    daysTardyExcused++;
                                                    daysPresent = daysPresent + 0.5;
                                                }
                                                else if (amCode == 4)
                                                {
                                                    daysTardyUnexcused++;
                                                    daysPresent = daysPresent + 0.5;
                                                }
                                                break;
                                            }
                                    }

                                    if (!(specialDayType == 2) && !(specialDayType == 3))
                                    {
                                        //second half (pm)
                                        if (pmCode == 0)
                                        {
                                            daysPresent = daysPresent + 0.5;
                                        }
                                        else if (pmCode == 1)
                                        {
                                            daysAbsentExcused = daysAbsentExcused + 0.5;
                                        }
                                        else if (pmCode == 2)
                                        {
                                            daysAbsentUnexcused = daysAbsentUnexcused + 0.5;
                                        }
                                        else if (pmCode == 3)
                                        {
                                            daysTardyExcused++;
                                            daysPresent = daysPresent + 0.5;
                                        }
                                        else if (pmCode == 4)
                                        {
                                            daysTardyUnexcused++;
                                            daysPresent = daysPresent + 0.5;
                                        }

                                    }
                                    count++;
                                }
                            }
                        }

                        // A closing code-5 day stores the span. Enrolled is present plus both
                        // absence kinds; tardies are not added again because each already counted
                        // 0.5 present. One plain day and one day with AM 1 and PM 0 give present
                        // 1.5, excused 0.5, absent 0.5 and enrolled 2.0.
                        if (isSpecialDay)
                        {
                            //store that myDay
                            daysEnrolled = daysPresent + daysAbsentExcused + daysAbsentUnexcused;
                            daysAbsent = daysAbsentExcused + daysAbsentUnexcused;
                            daysTardy = daysTardyExcused + daysTardyUnexcused;

                            DataRow newDr = dtCounts.NewRow();
                            newDr["StuRefNum"] = stu_temp;
                            newDr["Year"] = year;
                            newDr["DaysAbsent"] = daysAbsent;
                            newDr["DaysAbsentExcused"] = daysAbsentExcused;
                            newDr["DaysAbsentUnexcused"] = daysAbsentUnexcused;
                            newDr["DaysTardy"] = daysTardy;
                            newDr["DaysTardyExcused"] = daysTardyExcused;
                            newDr["DaysTardyUnexcused"] = daysTardyUnexcused;
                            newDr["DaysPresent"] = daysPresent;
                            newDr["DaysEnrolled"] = daysEnrolled;
                            newDr["IsTransferAttendance"] = 0;

                            dtCounts.Rows.Add(newDr);

                            count = 0;
                            daysAbsent = daysAbsentExcused = daysAbsentUnexcused = daysTardy = daysTardyExcused = daysTardyUnexcused = daysPresent = daysEnrolled = 0;
                            isSpecialDay = false;
                        }
                    }
                }
                // Whatever span is still open when the day range ends is stored the same way.
                // count > 0 means that span holds at least one day.
                if (count > 0)
                {
                    daysEnrolled = daysPresent + daysAbsentExcused + daysAbsentUnexcused;
                    daysAbsent = daysAbsentExcused + daysAbsentUnexcused;
                    daysTardy = daysTardyExcused + daysTardyUnexcused;

                    DataRow newDr = dtCounts.NewRow();
                    newDr["StuRefNum"] = stu_temp;
                    newDr["Year"] = year;
                    newDr["DaysAbsent"] = daysAbsent;
                    newDr["DaysAbsentExcused"] = daysAbsentExcused;
                    newDr["DaysAbsentUnexcused"] = daysAbsentUnexcused;
                    newDr["DaysTardy"] = daysTardy;
                    newDr["DaysTardyExcused"] = daysTardyExcused;
                    newDr["DaysTardyUnexcused"] = daysTardyUnexcused;
                    newDr["DaysPresent"] = daysPresent;
                    newDr["DaysEnrolled"] = daysEnrolled;
                    newDr["IsTransferAttendance"] = 0;
                    dtCounts.Rows.Add(newDr);
                }
            }
        }

        string allTableInserts = "";
        string allTableUpdates = "";
        // The second pass walks the same student list and writes only for students with stored
        // spans. The Select check skips the others, for whom Compute would return DBNull.
        for (int stuIndex = 0; stuIndex < allAttStu.Rows.Count; stuIndex++)
        {
            stu_temp = Convert.ToInt64(allAttStu.Rows[stuIndex]["StuRefNum"]);

            //If the row does exist!
            if (dtCounts.Select("StuRefNum = " + stu_temp).Length != 0)
            {
                // Compute sums each counter over all of the student's spans. Spans with 40.5 and
                // 30 present days give 70.5.
                daysAbsent = Convert.ToDouble(dtCounts.Compute("SUM(daysAbsent)", "StuRefNum = " + stu_temp));
                daysAbsentExcused = Convert.ToDouble(dtCounts.Compute("SUM(daysAbsentExcused)", "StuRefNum = " + stu_temp));
                daysAbsentUnexcused = Convert.ToDouble(dtCounts.Compute("SUM(daysAbsentUnexcused)", "StuRefNum = " + stu_temp));
                daysTardy = Convert.ToDouble(dtCounts.Compute("SUM(DaysTardy)", "StuRefNum = " + stu_temp));
                daysTardyExcused = Convert.ToDouble(dtCounts.Compute("SUM(DaysTardyExcused)", "StuRefNum = " + stu_temp));
                daysTardyUnexcused = Convert.ToDouble(dtCounts.Compute("SUM(DaysTardyUnexcused)", "StuRefNum = " + stu_temp));
                daysPresent = Convert.ToDouble(dtCounts.Compute("SUM(DaysPresent)", "StuRefNum = " + stu_temp));
                daysEnrolled = Convert.ToDouble(dtCounts.Compute("SUM(DaysEnrolled)", "StuRefNum = " + stu_temp));

                // A row found here is one the earlier delete kept. It is updated in place with the
                // new totals and IsTransferAttendance set to 0; otherwise a new row is inserted.
                DataTable dt = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT * FROM " + tbl_transatt + " WHERE Year = " + year + " AND StuRefNum = " + stu_temp + ";", myConnection);
                if (dt.Rows.Count == 0)
                {
                    allTableInserts = "INSERT INTO " + tbl_transatt +
                    " (StuRefNum, Year , DaysAbsent, DaysAbsentExcused, DaysAbsentUnexcused , DaysTardy, DaysTardyExcused, DaysTardyUnexcused , DaysPresent, DaysEnrolled, IsTransferAttendance, UpdateUsername, UpdateDate) "
                    + "VALUES (" + stu_temp + ", " + year + ", " + daysAbsent + ", " + daysAbsentExcused + ", " + daysAbsentUnexcused + ", " + daysTardy + ", " + daysTardyExcused + ", " + daysTardyUnexcused + ", " + daysPresent + ", " + daysEnrolled + ", 0, '" + login_user + "', NOW());";
                }
                else
                {
                    allTableUpdates = "UPDATE " + tbl_transatt + " SET DaysAbsent = " + daysAbsent + ", DaysAbsentExcused = " + daysAbsentExcused + ", DaysAbsentUnexcused = " + daysAbsentUnexcused
                    + ", DaysTardy = " + daysTardy + ", DaysTardyExcused = " + daysTardyExcused + ", DaysTardyUnexcused = " + daysTardyUnexcused + ", DaysPresent = " + daysPresent
                    + ", DaysEnrolled = " + daysEnrolled + ", IsTransferAttendance = 0 , UpdateUsername = '" + login_user + "', UpdateDate = NOW() WHERE Year = " + year + " AND StuRefNum = " + stu_temp + ";";
                }

            }
            // Each student's statement is sent on its own, and both strings are cleared before the
            // next student.
            if (allTableInserts != "" || allTableUpdates != "")
            {
                DataAccess_thread_safe.RunNonQueryTransaction(allTableInserts + allTableUpdates, myConnection);
                allTableInserts = "";
                allTableUpdates = "";
            }
        }
    }
}
