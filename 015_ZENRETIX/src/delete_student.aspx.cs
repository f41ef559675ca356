/*
 * Lets a user pick one student from a list and remove that student's records from the session's
 * school year. Page_Load gates the page on privilege 8, wires the client-side list filter, fills
 * the list through LoadStudents and may disable deletion when the session year is in the past.
 * btn_delete_Click maps the StudentID to a StuRefNum and building. It refuses with an alert while
 * lunch, fee, attendance or schedule data remains, and logs outbound events. It then runs one
 * semicolon-separated SQL batch over year, building and per-building discipline tables, ending
 * with the student row and sometimes contact rows. Finally it logs, reloads the list and resets
 * the controls.
 */
using System;
using System.Data;
using System.Transactions;
using System.Web;
using System.Web.UI;

using PrireTia;
using GalmeNia;
using TelmeLio;
using PrinoTec;
using ZENRETIXSecurity;
using DalmeVia;
using NorleTro;

using MySql.Data.MySqlClient;


public partial class delete_student : System.Web.UI.Page
{
    /// <summary>
    /// Setup runs only on the first GET. Postbacks keep the list contents and button state from
    /// view state, so a delete click does not reset them before the handler runs.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!Page.IsPostBack)
        {
            // This only toggles which panel is visible. The rest of the setup runs in either case.
            if (!Lic_Specs.LoggedIntoDistrict())
            {
                pnl_notindistrict.Visible = true;
                pnl_indistrict.Visible = false;
            }
            else
            {
                pnl_notindistrict.Visible = false;
                pnl_indistrict.Visible = true;
            }

            // Users without privilege 8 skip all setup and reach the Redirect in the else branch.
            if (CurrentUserSettings.GetCurrentUserPriv(8))
            {
                // This is only a starting value. The lines below enable the button again, and the
                // year check decides its final state.
                btn_delete.Enabled = false;

                // ClientID gives the rendered HTML ids, which the ListBoxFind script needs to find
                // the textbox and listbox in the browser on every key release.
                String sFindId = txt_find.ClientID.ToString();
                String sSListId = lbox_students.ClientID.ToString();

                // Add event to textbox
                txt_find.Attributes.Add("onkeyup", "return ListBoxFind('" + sFindId + "' , '" + sSListId + "');");

                LoadStudents();

                // Today's date is rebuilt from its month, day and year text and parsed the same
                // way as the cutoff. This drops the time of day, so the comparison below is on
                // whole days.
                DateTime dt_startdate = Convert.ToDateTime("7/1/2026");
                String month = DateTime.Now.Date.Month.ToString();
                String day = DateTime.Now.Date.Day.ToString();
                String year = DateTime.Now.Date.Year.ToString();

                String currdate_str = month + "/" + day + "/" + year;

                DateTime curr_date = Convert.ToDateTime(currdate_str);

                // These are the defaults: deletion allowed and no warning. They stand whenever
                // today is before the cutoff in dt_startdate.
                ph_no_delete.Visible = false;
                btn_delete.Enabled = true;

                // Starting in July 2026 we are going to put a check in to prevent deleting
                // a student for prior years.
                if (curr_date >= dt_startdate)
                {
                    // This is the school year the session is working in, stored as its starting
                    // calendar year. Convert.ToInt16 of a missing session value gives 0.
                    Int16 sessionSchoolSpecsYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
                    int currentTimelineYear = 0;

                    // School years start in month 7. In months 1 to 6 the running school year
                    // began in the previous calendar year: in month 3 of year Y the result is Y-1,
                    // and in month 7 or later it is Y.
                    if (DateTime.Now.Date.Month < 7)
                    {
                        currentTimelineYear = DateTime.Now.Date.Year - 1;
                    }
                    else
                    {
                        currentTimelineYear = DateTime.Now.Date.Year;
                    }

                    // A session year older than the running school year shows ph_no_delete and
                    // disables the button. The same or a later year keeps deletion available.
                    // Example: running year Y with session year Y-1 is blocked.
                    if (currentTimelineYear > sessionSchoolSpecsYear)
                    {
                        ph_no_delete.Visible = true;
                        btn_delete.Enabled = false;
                    }
                    else
                    {
                        ph_no_delete.Visible = false;
                        btn_delete.Enabled = true;
                    }
                }
            }
            else
            {
                Response.Redirect("~/NotAuth.aspx");
            }
        }

        return;
    }


    /// <summary>
    /// Fills the list from a district-wide or a building-only query, depending on login scope. The
    /// returned table must have FullNameID and StudentID columns for the bindings below. It is
    /// called on the first load and again after a successful delete, so the removed student drops
    /// out.
    /// </summary>
    protected void LoadStudents()
    {
        var tmp_dt = new DataTable();
        bool isTransferRequest = false;

        if (Lic_Specs.LoggedIntoDistrict())
        {
            tmp_dt = Student.LoadStudentNamesDistrict(isTransferRequest, true, true);
        }
        else
        {
            tmp_dt = Student.LoadStudentNamesBuilding(isTransferRequest, true, true);
        }

        lbox_students.DataTextField = "FullNameID";
        lbox_students.DataValueField = "StudentID";
        lbox_students.DataSource = tmp_dt;
        lbox_students.DataBind();
    }


    /// <summary>
    /// Enables delete whenever the selection changes, and calls Update so the new button state
    /// reaches the browser in the partial postback.
    /// </summary>
    protected void lbox_students_SelectedIndexChanged(object sender, EventArgs e)
    {
        btn_delete.Enabled = true;
        update_panel_main.Update();
        return;
    }

    /// <summary>
    /// Runs the whole delete in one pass: it resolves keys and table names, queries the blocking
    /// conditions, returns on the first one that matches, logs outbound events, builds the delete
    /// batch, runs it, and resets the page.
    /// </summary>
    protected void btn_delete_Click(object sender, EventArgs e)
    {
        // get all the tables with student ref num controls
        String txt_studentstablename = SqlTableDefinitions.GetAYearTablename("Students");
        String txt_schedulegradestablename = SqlTableDefinitions.GetAYearTablename("ScheduleGrades");
        String txt_schedulegradesothertablename = SqlTableDefinitions.GetAYearTablename("ScheduleGradesOther");
        String txt_attendancetablename = SqlTableDefinitions.GetAYearTablename("Attendance");
        String txt_attlastlocationtablename = SqlTableDefinitions.GetAYearTablename("AttLastLocation");
        String txt_lunchbuddiestablename = SqlTableDefinitions.GetAYearTablename("StudentLunch");
        String txt_lunchtranstablename = SqlTableDefinitions.GetAYearTablename("StudentLunchTransactions");
        String txt_enrollmentHistoryTable = SqlTableDefinitions.GetAYearTablename("EnrollmentHistoryV3");
        String txt_removalstablename = SqlTableDefinitions.GetAYearTablename("Removals");
        String txt_marsstablename = SqlTableDefinitions.GetAYearTablename("Marss");
        String txt_studentcontacttable = "StuContactRef";
        String txt_studentcontactothertable = "StuContactRefOther";
        String txt_studentfeetransactionstablename = SqlTableDefinitions.GetAYearTablename("StudentFeeTransactions");
        // SelectedValue is the StudentID bound in LoadStudents. With nothing selected it is empty,
        // TryParse fails and the click does nothing.
        String stuId = lbox_students.SelectedValue.ToString();

        long stuIdNumber;
        if (!long.TryParse(stuId, out stuIdNumber))
        {
            return;
        }

        // Every other table is keyed by StuRefNum, so that key is fetched here along with the
        // student's building. If no row matches, Rows[0] throws.
        var tmp_dt = DataAccess.RunSqlQuerywithDataTable("SELECT StuRefNum, DbBuildingNumber FROM " + txt_studentstablename + " WHERE StudentID = " + stuIdNumber.ToString() + ";");
        String stuRefNumId = tmp_dt.Rows[0]["StuRefNum"].ToString();
        String dbBuildingNumber = tmp_dt.Rows[0]["DbBuildingNumber"].ToString();

        int iBldgNum = Convert.ToInt32(tmp_dt.Rows[0]["DbBuildingNumber"]);
        // Gradebook, incoming and standards-result tables are split per building. Their names come
        // from the student's own building number, not the logged-in building.
        string txt_gradebookgradestablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Grades", iBldgNum);
        string txt_gradebookscorestablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Scores", iBldgNum);
        string txt_gradebookmissingscorestablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_MissingScores_Publish", iBldgNum);
        string txt_gradebookprcommentstablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_ProgressReport_Comments", iBldgNum);
        string txt_gradebookpradditcommentstablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_ProgressReport_AdditionalComments", iBldgNum);
        string txt_gradebookpcoursestudentstablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_ProgressReport_CourseStudents", iBldgNum);
        string txt_gradebookprofficetablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_ProgressReports_Office", iBldgNum);
        string txt_gradebookprpublishtablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_ProgressReports_Publish", iBldgNum);
        string txt_gradebookbmresultstablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_SB_BenchmarkResults", iBldgNum);
        string txt_gradebookstdresultstablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_SB_StandardResults", iBldgNum);
        string txt_gradebookseatingchartstablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_SeatingCharts", iBldgNum);

        string txt_incomingbmresultstablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Incoming_BenchmarkResults", iBldgNum);
        string txt_incomingbmresultscalctablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Incoming_BenchmarkResultsCalculated", iBldgNum);
        string txt_incomingstdresultstablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Incoming_StandardResults", iBldgNum);
        string txt_incomingstdresultscalctablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Incoming_StandardResultsCalculated", iBldgNum);
        string txt_incominggradestablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("IncomingGrades", iBldgNum);

        string txt_incomingbmresultsacceptancetablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Incoming_BenchmarkResultsAcceptance", iBldgNum);
        string txt_incomingstdresultsacceptancetablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Incoming_StandardResultsAcceptance", iBldgNum);
        string txt_incominggradesacceptancetablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("IncomingGradesAcceptance", iBldgNum);

        string txt_bmresultstablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_BenchmarkResults", iBldgNum);
        string txt_bmresultscalctablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_BenchmarkResultsCalculated", iBldgNum);
        string txt_stdresultstablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_StandardResults", iBldgNum);
        string txt_stdresultscalctablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_StandardResultsCalculated", iBldgNum);

        string txt_customfieldstablename = SqlTableDefinitions_Thread_Safe.GetABuildingNumTablename("CustomFields_StudentData", iBldgNum);

        string txt_periodattendancetablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("PeriodAttendance", iBldgNum);

        string txt_currentschoolyear_lunchbalance_v_tablename = SqlTableDefinitions.GetAYearTablename("StudentLunchBalance_View");
        string txt_currentschoolyear_feebalance_v_tablename = SqlTableDefinitions.GetAYearTablename("StudentFeeBalance_View");

        // Building 0's SysInfo admin table supplies the first and last school-day numbers. These
        // bound the daily attendance check.
        string txt_sysinfotablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_AdminInfo", 0);

        DataTable tmp_sysinfo_dt = new DataTable();
        tmp_sysinfo_dt = DataAccess.RunSqlQuerywithDataTable("SELECT FirstSchoolDayNumber, LastSchoolDayNumber FROM " + txt_sysinfotablename + ";");

        int firstSchoolDay = Convert.ToInt32(tmp_sysinfo_dt.Rows[0]["FirstSchoolDayNumber"]);
        int lastSchoolDay = Convert.ToInt32(tmp_sysinfo_dt.Rows[0]["LastSchoolDayNumber"]);

        Int16 sessionSchoolSpecsYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);

        // The user name travels with the RalvoBex event further down.
        String userName = ((CurrentUserSettings)Session["currUserObject"]).UserName;

        // check for lunch transactions
        var lunch_trans_dt = DataAccess.RunSqlQuerywithDataTable("SELECT * FROM " + txt_lunchtranstablename + " WHERE TransactionType NOT IN (0,21,22,23,2,3,4,5,6,7,8,9,10,11,12,13,14,20) AND IsBeenDeleted=0 AND StuRefNum = " + stuRefNumId + ";");

        // check for lunch account balance
        var lunch_balance_dt = DataAccess.RunSqlQuerywithDataTable("SELECT * FROM " + txt_currentschoolyear_lunchbalance_v_tablename + " WHERE Balance > 0 AND StuRefNum = " + stuRefNumId + ";");

        // check for fee transactions
        var fee_trans_dt = DataAccess.RunSqlQuerywithDataTable("SELECT * FROM " + txt_studentfeetransactionstablename + " WHERE TransactionType >= 500 AND IsBeenDeleted = 0 AND StuRefNum = " + stuRefNumId + ";");

        // check for fee account balance
        var fee_balance_dt = DataAccess.RunSqlQuerywithDataTable("SELECT * FROM " + txt_currentschoolyear_feebalance_v_tablename + " WHERE Balance > 0 AND StuRefNum = " + stuRefNumId + ";");

        // check for attendance records
        var attendance_dt = DataAccess.RunSqlQuerywithDataTable("SELECT * FROM " + txt_attendancetablename + " WHERE (AmCode <> 0 OR PmCode <> 0) AND DayNumber >= " + firstSchoolDay.ToString() + " AND DayNumber <= " + lastSchoolDay.ToString() + " AND StuRefNum = " + stuRefNumId + ";");

        // check for period attendance records
        string attendancePeriodSelectString = "SELECT * FROM " + txt_periodattendancetablename + " WHERE ";
        // A period attendance row counts if any of the ten codes Per00 to Per09 is nonzero. Unlike
        // daily attendance, this check is not limited to the school-day range.
        attendancePeriodSelectString += " (Per00AttendCode <> 0 OR Per01AttendCode <> 0 OR Per02AttendCode <> 0 ";
        attendancePeriodSelectString += " OR Per03AttendCode <> 0 OR Per04AttendCode <> 0 OR Per05AttendCode <> 0 ";
        attendancePeriodSelectString += " OR Per06AttendCode <> 0 OR Per07AttendCode <> 0 OR Per08AttendCode <> 0 ";
        attendancePeriodSelectString += " OR Per09AttendCode <> 0) ";
        attendancePeriodSelectString += " AND StuRefNum = " + stuRefNumId + ";";
        var attendanceperiod_dt = DataAccess.RunSqlQuerywithDataTable(attendancePeriodSelectString);

        // check for schedule records
        var schedule_dt = DataAccess.RunSqlQuerywithDataTable("SELECT * FROM " + txt_schedulegradestablename + " WHERE StuRefNum = " + stuRefNumId + ";");

        // defer the deletion of related records
        bool deleteAllowed = true;

        // Each guard shows its own alert and returns at once, so only the first matching condition
        // is reported, in the order written. Transaction guards ignore rows flagged IsBeenDeleted
        // and the type codes in their filters. Balance guards trigger only on a positive Balance.
        if (lunch_trans_dt.Rows.Count > 0)
        {
            deleteAllowed = false;
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "deleteStudentLunchTransExistScript", "<script language='javascript'>alert('This student has lunch transactions which cannot be deleted.  You may make this student inactive on the Edit Student Data page.'); </script>", false);

            return;
        }
        if (lunch_balance_dt.Rows.Count > 0)
        {
            deleteAllowed = false;
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "deleteStudentLunchBalanceExistScript", "<script language='javascript'>alert('This student has a balance in their lunch account.  You must deal with their account balance first if you wish to delete this student.  Otherwise, you may make this student inactive on the Edit Student Data page.'); </script>", false);

            return;
        }
        if (fee_trans_dt.Rows.Count > 0)
        {
            deleteAllowed = false;
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "deleteStudentFeeTransExistScript", "<script language='javascript'>alert('This student has fee transactions.  You must deal with their fee transactions first if you wish to delete this student.  Otherwise, you may make this student inactive on the Edit Student Data page.'); </script>", false);

            return;
        }
        if (fee_balance_dt.Rows.Count > 0)
        {
            deleteAllowed = false;
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "deleteStudentFeeBalanceExistScript", "<script language='javascript'>alert('This student has a balance in their fee account.  You must deal with their account balance first if you wish to delete this student.  Otherwise, you may make this student inactive on the Edit Student Data page.'); </script>", false);

            return;
        }
        // Daily attendance blocks only when AmCode or PmCode is nonzero on a DayNumber inside
        // firstSchoolDay to lastSchoolDay, both ends included.
        if (attendance_dt.Rows.Count > 0)
        {
            deleteAllowed = false;
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "deleteStudentAttendanceExistScript", "<script language='javascript'>alert('This student has attendance records.  You may make this student inactive on the Edit Student Data page.'); </script>", false);

            return;
        }
        if (attendanceperiod_dt.Rows.Count > 0)
        {
            deleteAllowed = false;
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "deleteStudentPeriodAttendanceExistScript", "<script language='javascript'>alert('This student has period attendance records.  You may make this student inactive on the Edit Student Data page.'); </script>", false);

            return;
        }
        // Any ScheduleGrades row blocks the delete, whatever its content. The alert sends the user
        // to remove schedule records first.
        if (schedule_dt.Rows.Count > 0)
        {
            deleteAllowed = false;
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "deleteStudentSchedulesExistScript", "<script language='javascript'>alert('This student has schedule grade records.  You must delete the student schedule records before deleting this student.'); </script>", false);

            return;
        }

        // Every branch that sets deleteAllowed to false returns first, so this block runs whenever
        // all seven guards pass.
        if (deleteAllowed)
        {
            // insert deletion event in SIF Transaction table (related tables will need to be removed at the time of deletion)
            if (Common.IsInterestingSifStudent(stuRefNumId))
            {
                // Outbound events are queued before any row is deleted. SIF events are used for
                // SIF-interesting students; otherwise the RalvoBex branch runs if the state check
                // is true, so the two never both run.
                Common.Insert_SIF_Student_Schedule_Event(stuRefNumId, "UPDATE", "StudentSectionEnrollment", "A", "Student Deleted");
                Common.Insert_SIF_Event(stuRefNumId, "UPDATE", "StudentSchoolEnrollment", "A", "Student Deleted");
                Common.Insert_SIF_Event(stuRefNumId, "UPDATE", "StudentPersonal", "A", "Student Deleted");
            }
            else if (Common.IsRalvoBexState())
            {
                // insert deletion event in RalvoBex Transaction table
                string firstSchoolYearString = String.Format("{0:00}{1:00}", (sessionSchoolSpecsYear % 100), ((sessionSchoolSpecsYear + 1) % 100));
                // This connection is passed to the RalvoBex helpers but is never opened or disposed
                // here.
                MySqlConnection conn = new MySqlConnection(DataAccess.ConnectionString());
                // The state code of the logged-in building, used to resolve the student's local
                // state id.
                string currentBuildingStateId = Lic_Specs.CurrentBuildingSpecs().lic_State;

                // The event is logged only for a student who is interesting for this school-year
                // string. The local id is looked up first so the event carries it.
                if (Common_thread_safe.IsInterestingRalvoBexStudent(stuRefNumId, firstSchoolYearString))
                {
                    string localStudentId = Utilities.GetStateIdFromRefNum(conn, stuRefNumId, firstSchoolYearString, currentBuildingStateId);

                    RalvoBexEvents.LogRalvoBexStudentEvent_realTime(conn, "DELETE", "StudentExpanded", true, localStudentId, stuRefNumId, userName, firstSchoolYearString, "Student Data - Delete Student: ");
                }
            }


            // build the delete sql statements
            // delete gradebook tables content per building number.
            String deletesqlstatement = "DELETE FROM " + txt_schedulegradestablename + " WHERE StuRefNum = " + stuRefNumId + ";";
            // Statements are appended to one string and run later as a single batch. Order: year
            // tables, the student's building gradebook tables, seating-chart cleanup, incoming
            // acceptance tables, standards results, then discipline tables, with the student row
            // last.
            deletesqlstatement += "DELETE FROM " + txt_schedulegradesothertablename + " WHERE StuRefNum = " + stuRefNumId + ";";
            deletesqlstatement += "DELETE FROM " + txt_attendancetablename + " WHERE StuRefNum = " + stuRefNumId + ";";
            deletesqlstatement += "DELETE FROM " + txt_attlastlocationtablename + " WHERE StuRefNum = " + stuRefNumId + ";";
            deletesqlstatement += "DELETE FROM " + txt_lunchbuddiestablename + " WHERE StuRefNum = " + stuRefNumId + ";";
            deletesqlstatement += "DELETE FROM " + txt_lunchtranstablename + " WHERE StuRefNum = " + stuRefNumId + ";";
            deletesqlstatement += "DELETE FROM " + txt_enrollmentHistoryTable + " WHERE StuRefNum = " + stuRefNumId + ";";
            deletesqlstatement += "DELETE FROM " + txt_removalstablename + " WHERE StuRefNum = " + stuRefNumId + ";";
            deletesqlstatement += "DELETE FROM " + txt_marsstablename + " WHERE StuRefNum = " + stuRefNumId + ";";

            deletesqlstatement += "DELETE FROM " + txt_gradebookgradestablename + " WHERE StuRefNum = " + stuRefNumId + ";";
            deletesqlstatement += "DELETE FROM " + txt_gradebookscorestablename + " WHERE StuRefNum = " + stuRefNumId + ";";
            deletesqlstatement += "DELETE FROM " + txt_gradebookmissingscorestablename + " WHERE StuRefNum = " + stuRefNumId + ";";
            deletesqlstatement += "DELETE FROM " + txt_gradebookprcommentstablename + " WHERE StuRefNum = " + stuRefNumId + ";";
            deletesqlstatement += "DELETE FROM " + txt_gradebookpradditcommentstablename + " WHERE StuRefNum = " + stuRefNumId + ";";
            deletesqlstatement += "DELETE FROM " + txt_gradebookpcoursestudentstablename + " WHERE StuRefNum = " + stuRefNumId + ";";
            deletesqlstatement += "DELETE FROM " + txt_gradebookprofficetablename + " WHERE StuRefNum = " + stuRefNumId + ";";
            deletesqlstatement += "DELETE FROM " + txt_gradebookprpublishtablename + " WHERE StuRefNum = " + stuRefNumId + ";";
            deletesqlstatement += "DELETE FROM " + txt_gradebookbmresultstablename + " WHERE StuRefNum = " + stuRefNumId + ";";
            deletesqlstatement += "DELETE FROM " + txt_gradebookstdresultstablename + " WHERE StuRefNum = " + stuRefNumId + ";";
            // Seating charts are kept. Each of the twelve Seat_n columns that holds this StuRefNum
            // is set to NULL, and other seats stay as they are.
            deletesqlstatement += "UPDATE " + txt_gradebookseatingchartstablename + " SET Seat_1 = NULL WHERE Seat_1 = " + stuRefNumId + ";";
            deletesqlstatement += "UPDATE " + txt_gradebookseatingchartstablename + " SET Seat_2 = NULL WHERE Seat_2 = " + stuRefNumId + ";";
            deletesqlstatement += "UPDATE " + txt_gradebookseatingchartstablename + " SET Seat_3 = NULL WHERE Seat_3 = " + stuRefNumId + ";";
            deletesqlstatement += "UPDATE " + txt_gradebookseatingchartstablename + " SET Seat_4 = NULL WHERE Seat_4 = " + stuRefNumId + ";";
            deletesqlstatement += "UPDATE " + txt_gradebookseatingchartstablename + " SET Seat_5 = NULL WHERE Seat_5 = " + stuRefNumId + ";";
            deletesqlstatement += "UPDATE " + txt_gradebookseatingchartstablename + " SET Seat_6 = NULL WHERE Seat_6 = " + stuRefNumId + ";";
            deletesqlstatement += "UPDATE " + txt_gradebookseatingchartstablename + " SET Seat_7 = NULL WHERE Seat_7 = " + stuRefNumId + ";";
            deletesqlstatement += "UPDATE " + txt_gradebookseatingchartstablename + " SET Seat_8 = NULL WHERE Seat_8 = " + stuRefNumId + ";";
            deletesqlstatement += "UPDATE " + txt_gradebookseatingchartstablename + " SET Seat_9 = NULL WHERE Seat_9 = " + stuRefNumId + ";";
            deletesqlstatement += "UPDATE " + txt_gradebookseatingchartstablename + " SET Seat_10 = NULL WHERE Seat_10 = " + stuRefNumId + ";";
            deletesqlstatement += "UPDATE " + txt_gradebookseatingchartstablename + " SET Seat_11 = NULL WHERE Seat_11 = " + stuRefNumId + ";";
            deletesqlstatement += "UPDATE " + txt_gradebookseatingchartstablename + " SET Seat_12 = NULL WHERE Seat_12 = " + stuRefNumId + ";";

            deletesqlstatement += "DELETE FROM " + txt_incomingbmresultsacceptancetablename + " WHERE StuRefNum = " + stuRefNumId + ";";
            deletesqlstatement += "DELETE FROM " + txt_incomingstdresultsacceptancetablename + " WHERE StuRefNum = " + stuRefNumId + ";";
            deletesqlstatement += "DELETE FROM " + txt_incominggradesacceptancetablename + " WHERE StuRefNum = " + stuRefNumId + ";";

            deletesqlstatement += "DELETE FROM " + txt_bmresultstablename + " WHERE StuRefNum = " + stuRefNumId + ";";
            deletesqlstatement += "DELETE FROM " + txt_bmresultscalctablename + " WHERE StuRefNum = " + stuRefNumId + ";";
            deletesqlstatement += "DELETE FROM " + txt_stdresultstablename + " WHERE StuRefNum = " + stuRefNumId + ";";
            deletesqlstatement += "DELETE FROM " + txt_stdresultscalctablename + " WHERE StuRefNum = " + stuRefNumId + ";";

            string disciplinesqlstatement = "";

            // Discipline tables exist per building, and the student may have incidents in any of
            // them. The loop appends a delete for each licensed building from the session count.
            Int16 numOfBuildings = (Int16)HttpContext.Current.Session["numOfZENRETIX_Buildings"];
            for (int i = 0; i < numOfBuildings; i++)
            {
                int bldgNumStr = Convert.ToInt32(Lic_Specs.GetABuildingSpecsByIndex(i).lic_Number);

                // Building number 0 gets no discipline delete.
                if (bldgNumStr != 0)
                {
                    string txt_bldg_disciplinetablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Discipline", bldgNumStr);
                    disciplinesqlstatement += "DELETE FROM " + txt_bldg_disciplinetablename + " WHERE StuRefNum = " + stuRefNumId + ";";
                }
            }

            // delete student record
            String studentsqlstatement = "DELETE FROM " + txt_studentstablename + " WHERE StuRefNum = " + stuRefNumId + ";";
            // The student row delete is placed after all dependent deletes. Contact deletes, when
            // added, come after it.
            String txt_currentsqlstatement = deletesqlstatement + disciplinesqlstatement + studentsqlstatement;
            // Contact tables have no year in their names and are shared across years. They are
            // added to the batch only when the scan below finds no other year holding the student.
            String student_contact_record_delete_statement = "DELETE FROM " + txt_studentcontactothertable + " WHERE StuRefNum = " + stuRefNumId + ";";
            String mainstudentcontactrecordstatement = "DELETE FROM " + txt_studentcontacttable + " WHERE StuRefNum = " + stuRefNumId + ";";

            // MUST DELETE NON-YEAR SPECIFIC STUDENT CONTACT RECORDS ONLY IF IN FINAL YEAR!!!!!!!!!!!!!
            // need to check to see if this isn't the student final year for which we wish to delete this student.
            int tmpFirstSchoolYear = 2009;
            // The scan covers every year from tmpFirstSchoolYear to tmpLastSchoolYear, both ends
            // included.
            int tmpLastSchoolYear = 2026;  // after July 2026 only updating 26-27 and future years...no more changes to prior years.

            bool studentInALaterYear = false;
            for (int tmpYear = tmpFirstSchoolYear; tmpYear <= tmpLastSchoolYear; tmpYear++)
            {
                // Builds the two-digit start-and-end suffix. A year ending in 99 gives "9900",
                // because (Y+1)%100 wraps to 0 and {0:00} pads it.
                String sftYearStr = String.Format("{0:00}{1:00}", (tmpYear % 100), ((tmpYear + 1) % 100));
                String tmpStudentsTable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", sftYearStr);

                // Years whose Students table does not exist are skipped, so gaps in the range
                // cause no error.
                if (SqlGenericFunctions.TableExists(tmpStudentsTable) == true)
                {
                    var later_year_dt = DataAccess.RunSqlQuerywithDataTable("SELECT * FROM " + tmpStudentsTable + " WHERE StuRefNum = " + stuRefNumId + ";");
                    // Exactly one matching row counts as present, and the first hit ends the scan.
                    // If no year has one, both contact deletes are appended.
                    if (later_year_dt.Rows.Count == 1)
                    {
                        studentInALaterYear = true;
                        break;
                    }
                }
            }

            if (studentInALaterYear == false)
            {
                txt_currentsqlstatement = txt_currentsqlstatement + student_contact_record_delete_statement;
                txt_currentsqlstatement = txt_currentsqlstatement + mainstudentcontactrecordstatement;
            }

            // The whole batch goes through the same RunNonQueryTransaction helper the midterms
            // page uses for its single UPDATE.
            DataAccess.RunNonQueryTransaction(txt_currentsqlstatement);
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "deleteStudentScript", "<script language='javascript'>alert('The student has been deleted.'); </script>", false);

            // debug check
            int year = Convert.ToInt32(HttpContext.Current.Session["schoolSpecsYear"]);
            int yearp1 = year + 1;

            String cur_timeline = String.Format("{0:00}-{1:00}", (year % 100), (yearp1 % 100));
            SqlGenericFunctions.WriteToErrorLogFile(SqlGenericFunctions.BuildGeneralLogPath(), "Student has been deleted StuRefNum " + stuRefNumId + " in year " + cur_timeline + ".");

            // enter event in SIF Transaction table
            if (Common.IsInterestingSifStudent(stuRefNumId))
            {
                Common.Insert_SIF_Event(stuRefNumId, "DELETE", "DisciplineIncident", "A", "Delete Student.");
            }

            // restore the original of everything ;)
            LoadStudents();
            txt_find.Text = "";
            btn_delete.Enabled = false;
            update_panel_main.Update();
        }

        return;
    }
}
