/*
 * Runs a step-by-step assistant that places course sections into terms and periods for one
 * building and school year. The first step checks the course term setup and counts how many
 * students in the chosen grade range request each pair of courses, storing the counts in a
 * course-by-course matrix. It then scores every usable section by its overlap with the other
 * sections and writes them to a work-area table, ranked first by whether the section is fixed to
 * one slot and then by score. Each later Next or Back postback reads that table, takes the next
 * unprocessed section (or the last processed one), and lists candidate term and period slots. The
 * slots are ranked by shared-student score and flagged for teacher, room and load conflicts. The
 * matrix is kept in session state and in a matrix table so that an interrupted run can continue.
 * Done copies the chosen slots into the course sections table and empties the work area.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data.Common;
using NorleTro;
using TelmeLio;

/// <summary>
/// Code-behind for the page; the protected control fields below are bound by the page framework to
/// the server controls with the same IDs in the markup, and a new page instance is created for
/// every request, so plain fields do not carry values between postbacks.
/// </summary>
public class scheduling_aid : System.Web.UI.Page
{
    // structure to hold a teacher's or room's load.
    // Array index values here will be 1-based to match what is used elsewhere in
    // this application.
    protected class TeacherRoomLoad
    {
        /// <summary>
        /// Number of days DayCount adds up, read once when the object is built.
        /// </summary>
        private int dayct;
        // note:  just returns the looping limit
        public static int GetSchoolPeriodsPerDay()
        {
            // Static because the array field initializer below calls it, and a field initializer
            // cannot call instance members.
            return ScheduleUtils.GetPeriodsPerDay();
        }

        // this 3D matrix array stores a teachers/rooms
        // workload by Grading Period, By Period, and By Day of the week
        private int[, ,] threeWeekLoad = new int[13, GetSchoolPeriodsPerDay() + 1, ScheduleUtils.GetDaysInWeek() + 1];
     
        
        /// <summary>
        /// Captures the day count so DayCount loops over the same days the array was sized for.
        /// </summary>
        public TeacherRoomLoad()
        {
            dayct = ScheduleUtils.GetDaysInWeek();
        }

        /// <summary>
        /// Direct cell access with no checks of its own, so an index past any dimension fails with
        /// the array's own IndexOutOfRangeException.
        /// </summary>
        public int this[int prt, int per, int day]
        {
            get { return this.threeWeekLoad[prt,per,day]; }
            set { this.threeWeekLoad[prt, per, day] = value; }
        }
        /// <summary>
        /// Adds one meeting of the teacher or room in that part, period and day;
        /// GetCurrentTeacherLoad and GetCurrentRoomLoad call it once per matching day.
        /// </summary>
        public void Increment(int prt, int per, int day)
        {
            this.threeWeekLoad[prt, per, day]++;
        }

        /// <summary>
        /// Totals one part and period across days 1 to dayct, skipping day index 0. For example,
        /// counts 1,0,1,0,1 for part 3, period 2 give 3, which the load chart shows and
        /// CurrentTeacherWouldBeOverInTerm adds up.
        /// </summary>
        public int DayCount(int prt, int per)
        {
            int ct = 0;
            for (int i = 1; i <= dayct; i++)
                ct += threeWeekLoad[prt, per, i];
            return ct;
        }
    }



    // structure to hold course-section work area values for GetSchedulingAid
    protected class WorkAreaStruct
    {
        /// <summary>
        /// Section counts per term slot: slot 0 holds a one-term course or the first part of a year
        /// course, and slots 1 and 2 hold the later parts. GetSchedulingAid fills them, and the
        /// scoring in GetSchedAid2 and BuildDataForSectionDisplay divides by them.
        /// </summary>
        public int[] numOfSections;
        /// <summary>
        /// Indexed by SectionID, so section IDs from 0 to 200 fit; a section is marked true when it
        /// counts for the chosen timeframe.
        /// </summary>
        public bool[] useSectionIDs;
        /// <summary>
        /// Number of student schedule rows naming this course; only courses with a tally above zero
        /// get section counts.
        /// </summary>
        public int tally;
        public WorkAreaStruct()
        {
            numOfSections = new int[3];
            useSectionIDs = new bool[201];
            tally = 0;
        }
    }
    /// <summary>
    /// Carries the first course that failed a validation check, with its name and display number
    /// for the error text; crsFound false means the check passed.
    /// </summary>
    protected class ErrCourse
    {
        public bool crsFound;
        public int crsNum;
        public string CourseNumDisplay;
        public string crsName;

        public ErrCourse()
        {
            crsFound = false;
            crsNum = 0;
            CourseNumDisplay = "";
            crsName = "";
        }
    }


    /// <summary>
    /// Filled by GetSchedulingAid in the same click that runs GetSchedAid2 and GetSchedAid3.
    /// Tables[0] is sections joined to courses, 1 is section terms, 2 is days, 3 is periods, and 4
    /// is the term parts covered by each section's eligible terms.
    /// </summary>
    private DataSet ds_courses_master;
    private DataTable dt_courses;
    private DataTable dt_students;
    private DataTable dt_allstuscheds;

    /// <summary>
    /// Names of the year- and building-specific work-area and matrix tables, set in Page_Load
    /// before any event handler runs.
    /// </summary>
    private string schedule_aid_temp;
    private string schedule_aid_matrix;

    // stores the work area
    private WorkAreaStruct[] work_area = new WorkAreaStruct[3001];
    // storage for memory copy of conflicts array
    private int[,] smallMatrix = new int[3001, 3001];
    /// <summary>
    /// Cell [course, section] holds the shared-student count between the section being scored and
    /// that other section; it is cleared before each section is scored.
    /// </summary>
    private int[,] scoreCourseMatrix = new int[3001, 201];

    // storage for array of days in a week and count of days
    private int day_ct;

    // storage for array limit period per day
    private int school_periods_per_day;

    /// <summary>
    /// Server controls, one field per control ID in the markup.
    /// </summary>
    protected Panel pnl_indistrict;
    protected Label lbl_indistrict;
    protected Panel pnl_notindistrict;
    protected UpdatePanel update_panel_search;
    protected HiddenField hdn_state;
    protected Panel pnl_process_criteria;
    protected Label lbl_timeframe;
    protected RadioButtonList rbl_select_timeframe;
    protected Label lbl_gradehdr;
    protected DropDownList ddl_grade_from;
    protected Label lbl_gradeto;
    protected DropDownList ddl_grade_to;
    protected CheckBox chk_automode;
    protected Label lvl_teacher;
    protected TextBox txt_teacher;
    protected CheckBox chk_yearsems_same_period;
    protected Button btn_show_report;
    protected Panel pnl_privaro;
    protected Button btn_TCUHS_CopyCrsData;
    protected Label lbl_continue;
    protected Button btn_continue;
    protected Label errLabel1;
    protected Label errLabel2;
    protected UpdatePanel update_panel_progress;
    protected HiddenField hdn_course;
    protected HiddenField hdn_section;
    protected HiddenField hdn_maxload;
    protected HiddenField hdn_auto;
    protected LinkButton lb_autonext;
    protected Panel pnl_progress;
    protected ListBox lbx_coursesections_processed;
    protected Label lbl_coursecount;
    protected Label lbl_currentcourse;
    protected Button btn_next;
    protected Button btn_back;
    protected Button btn_quit;
    protected Label lbl_terms;
    protected Label lbl_curr_sec_term;
    protected Label lbl_periods;
    protected Label lbl_curr_sec_per;
    protected Label lbl_days;
    protected Label lbl_curr_sec_days;
    protected Label lbl_teacher;
    protected DropDownList ddl_curr_sec_teacher;
    protected Label lbl_room;
    protected DropDownList ddl_curr_sec_room;
    protected Label lbl_section_hdr;
    protected ListBox lbx_sections;
    protected Label lbl_day_load_hdr;
    protected Label lbl_day_load_desc;
    protected Panel pnl_day_load;
    protected Repeater rpt_day_load;
    protected progress ucProgress;
    protected LinkButton lb_student_data;
    protected LinkButton lb_report_for_day;
    protected LinkButton lb_report_by_student;
    protected LinkButton lb_contacts;

    // control gui settings
    public bool ThisIsLanlalixHS
    {
        get
        {
            // Kept in ViewState so the value set on first load survives the later postbacks that
            // build section displays; it reads as false until it has been set.
            if (ViewState["ThisIsLanlalixHS"] == null)
            {
                return false;
            }
            return (bool)ViewState["ThisIsLanlalixHS"];
        }
        set { ViewState["ThisIsLanlalixHS"] = value; }
    }

    // need to use a session variable to store the two dimensional array
    public int[,] SmallMatrixSaved
    {
        // Session storage gets a one-dimensional copy: element [i, j] goes to position i * 3001 +
        // j, so [1000, 1002] lands at 3,001,002, giving 9,006,001 ints in total.
        set
        {
            int[] x = new int[3001 * 3001];
            int ctr = 0;
            int[,] y = value;
            for (int i = 0; i <= 3000; i++)
            {
                for (int j = 0; j <= 3000; j++)
                {
                    x[ctr] = y[i, j];
                    ctr++;
                }
            }
            Session["smallMatrix"] = x;
        }

        // Rebuilds the 3001 by 3001 matrix in the same row-major order; when the session has no
        // entry, the result is all zeros, which is what Page_Load assigns on a fresh session.
        get
        {
            int[,] y = new int[3001, 3001];
            if (Session["smallMatrix"] != null)
            {
                int ctr = 0;
                int[] x = (int[])Session["smallMatrix"];
                for (int i = 0; i <= 3000; i++)
                {
                    for (int j = 0; j <= 3000; j++)
                    {
                        y[i, j] = x[ctr];
                        ctr++;
                    }
                }
            }
            return y;
        }
    }
    protected void Page_Load(object sender, EventArgs e)
    {
        // Allows a partial postback to run for up to 600 seconds, because one click can build the
        // conflict matrix and insert thousands of rows.
        System.Web.UI.ScriptManager.GetCurrent(this.Page).AsyncPostBackTimeout = 600;
        // Sets a page script variable named dirty: true when a run starts or continues, false on
        // quit.
        btn_show_report.Attributes.Add("onclick", "dirty = true");
        btn_continue.Attributes.Add("onclick", "dirty = true");
        btn_quit.Attributes.Add("onclick", "dirty = false");

        // Both table names depend on the current year and building, so every query below reaches
        // that building's own work area.
        schedule_aid_temp = SqlTableDefinitions.GetYearAndBuildingNumTablename("schedulingaidworkarea");
        schedule_aid_matrix = SqlTableDefinitions.GetYearAndBuildingNumTablename("schedulingaidmatrix");
        school_periods_per_day = ScheduleUtils.GetPeriodsPerDay();
        day_ct = ScheduleUtils.GetDaysInWeek();

        // hdn_state is a hidden field, so it survives postbacks: "1" shows the criteria panel, and
        // any other value shows the section-by-section panel.
        if (hdn_state.Value == "1")
        {
            pnl_process_criteria.Visible = true;
            pnl_progress.Visible = false;
        }
        else
        {
            pnl_progress.Visible = true;
            pnl_process_criteria.Visible = false;
        }
        // Reloads the conflict counts on every request, because the page instance is new each time
        // and the slot scoring in BuildDataForSectionDisplay reads smallMatrix.
        smallMatrix = SmallMatrixSaved;
        if (!Page.IsPostBack)
        {
            // Users outside the district see only the notice panel; when the district check
            // passes, the method returns here, so the continue check, grade lists and client
            // options below run only on the other branch.
            if (!Lic_Specs.LoggedIntoDistrict())
            {
                pnl_notindistrict.Visible = true;
                pnl_indistrict.Visible = false;
            }
            else
            {
                pnl_notindistrict.Visible = false;
                pnl_indistrict.Visible = true;
                return;
            }

            // SUM over no rows gives NULL, so FlagCount is converted only when TotalCount is above
            // zero.
            DataTable dt = DataAccess.RunSqlQuerywithDataTable("SELECT SUM(ProcessedFlag) AS FlagCount, COUNT(*) AS TotalCount FROM " + schedule_aid_temp + ";");

            if (dt.Rows.Count > 0)
            {
                int fct = 0;
                int tct = System.Convert.ToInt32(dt.Rows[0]["TotalCount"]);

                if (tct > 0)
                {
                    fct = System.Convert.ToInt32(dt.Rows[0]["FlagCount"]);
                }

                // Continue is offered only for a run that is part done. For example, 12 of 40
                // sections processed shows it, while 0 of 40 or 40 of 40 hides it.
                if (fct > 0 && fct < tct)
                {
                    btn_continue.Visible = true;
                    lbl_continue.Visible = true;
                }
            }

            LoadGrades();
            chk_yearsems_same_period.Checked = false;
            ThisIsLanlalixHS = false;  // this client can behave quite differently
            // than other clients.
            switch (Lic_Specs.GetClientNumAsLong())
            {
                // These client numbers get the option to keep both halves of a year course in the
                // same period; every client not listed in this switch has it hidden.
                case 1005:
                case 1212:
                case 1696:
                case 2640:
                    chk_yearsems_same_period.Visible = true;
                    break;
                // For this client the option and the ThisIsLanlalixHS behavior apply only when the
                // session school year is 2017; any other year leaves the checkbox at its default
                // visibility.
                case 1079:
                    if (Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]) == 2017)
                    {
                        chk_yearsems_same_period.Visible = true;
                        ThisIsLanlalixHS = true; // yes, the checkbox is made available
                    }
                    break;
                default:
                    chk_yearsems_same_period.Visible = false;
                    break;
            }
            // Shows the course-copy panel only for the client tested in IsTCUHS.
            if (IsTCUHS())
            {
                pnl_privaro.Visible = true;
            }
        }
    }

    protected void LoadGrades()
    {
        // Both lists bind to the same grade table; "from" starts at the first grade and "to" at
        // the last, so the default range covers every grade in the building.
        DataTable dt = Student.LoadGradesBuilding();

        ddl_grade_from.DataTextField = "Grade";
        ddl_grade_from.DataValueField = "Grade";
        ddl_grade_from.DataSource = dt;
        ddl_grade_from.DataBind();
        ddl_grade_from.SelectedIndex = 0;

        ddl_grade_to.DataTextField = "Grade";
        ddl_grade_to.DataValueField = "Grade";
        ddl_grade_to.DataSource = dt;
        ddl_grade_to.DataBind();
        ddl_grade_to.SelectedIndex = ddl_grade_to.Items.Count - 1;
    }

    // Continue in-progress scheduling session
    protected void btn_continue_Click(object sender, EventArgs e)
    {
        // Rebuilds the conflict matrix from the matrix table instead of recounting students, then
        // resumes at the next unprocessed section of the existing work area.
        int i, j, p, q;
        int k, m;
        string ix = "";
        // Each stored row is one course number, and its ConflictString lists the counts for
        // columns 1000 to 3000, separated by commas.
        string qry = "SELECT CourseNumber, ConflictString FROM " + schedule_aid_matrix;

        foreach (DataRow dr in DataAccess.RunSqlQuerywithDataTable(qry).Rows)
        {
            i = Convert.ToInt32(dr["CourseNumber"]);
            ix = dr["ConflictString"].ToString();
            // p is the column number and q the read position. For example, "0,3,1" gives
            // [i,1000]=0, [i,1001]=3 and [i,1002]=1.
            p = 1000;
            q = 0;
            while (q >= 0)
            {
                // When no comma remains, IndexOf returns -1, so the rest of the string is the last
                // value and q = -1 ends the loop.
                k = ix.IndexOf(",", q);
                if (k > 0)
                {
                    smallMatrix[i, p] = Convert.ToInt32(ix.Substring(q, k - q));
                    q = k + 1;
                }
                else
                {
                    smallMatrix[i, p] = Convert.ToInt32(ix.Substring(q));
                    q = -1;
                }
                p++;
            }
        }
        // hdn_maxload keeps the per-day teacher load limit for later postbacks; it is later passed
        // through Convert.ToInt32, so the box must hold a whole number.
        hdn_state.Value = "2";
        hdn_maxload.Value = txt_teacher.Text;
        if (chk_automode.Checked)
        {
            hdn_auto.Value = "1";
        }
        // direct 1 picks the highest-ranked unprocessed section of the existing work area.
        BuildDataForSectionDisplay(1, chk_automode.Checked);
        // Saves the rebuilt matrix to session before any automatic postback, because the next
        // request reads it back in Page_Load.
        SmallMatrixSaved = smallMatrix;
        if (chk_automode.Checked)
        {
            // Only in auto mode: queues a client postback of the Next button.
            KickOffAutoProcessing();
        }
    }

    /// <summary>
    /// Steps: check the lock setting against the requested timeframe, back up the course tables,
    /// then validate and count, score, and fill the work area. After that it shows the first
    /// section, saves the conflict matrix, and starts auto mode if needed.
    /// </summary>
    protected void btn_show_report_Click(object sender, EventArgs e)
    {

        // The lock value and the timeframe radio value are both small codes; the switch below
        // lists the pairs that may run.
        int schedlocked = ScheduleUtils.GetScheduleLockingValue();
        int reqtimeframe = System.Convert.ToInt32(rbl_select_timeframe.SelectedValue);
        bool can_run_schedaid = false;

        // With no lock, any timeframe may run. With a lock, the allowed pairs are: timeframe 1
        // with lock 2 or 3, timeframe 2 with lock 3, and timeframe 3 with lock 2, 3 or 4.
        // Timeframe 0 is refused under any lock.
        if (schedlocked == 0)
        {
            can_run_schedaid = true;
        }
        else
        {
            switch (reqtimeframe)
            {
                // user requested semester 1
                case 0:
                    can_run_schedaid = false;
                    break;
                // user requested semester 2:   - these are the requirements
                case 1:
                    switch (schedlocked)
                    {
                        // tri 1 is locked :
                        case 2:
                        // tri 2 and tri 3 are both locked.
                        case 3:
                            can_run_schedaid = true;
                            break;

                        default:
                            break;

                    }
                    break;
                // user requested tri 1:  -- these are the requirements
                case 2:
                    switch (schedlocked)
                    {
                        // tri 3 is locked but other two tri are unlocked -- we need both.
                        case 3:
                            can_run_schedaid = true;
                            break;

                        default:
                            break;

                    }
                    break;
                // user has selected tri 3;
                case 3:
                    switch (schedlocked)
                    {
                        // only year courses are locked
                        case 4:
                        // semester 2 is locked or...
                        case 2:
                        // tri 2 and both tri 3 are locked.
                        case 3:
                            can_run_schedaid = true;
                            break;

                        default:
                            break;
                    }
                    break;
                // these are not valid values for rbl_timeframe
                default:
                    // leave can_run_schedaid set to false
                    break;
            }


        }
   

        // A refused combination shows an alert and changes no data.
        if (!can_run_schedaid)
        {
            ForceUserAlert("Schedule information is locked for the timeframe you selected.  Use Locking Options to unlock schedule information and continue.");
            return;
        }

        string tablename_courses = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");
        string tablename_coursesections = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections");

        // Copies of the courses and sections tables are made before anything is changed for this
        // run.
        SqlGenericFunctions.CreateTableBackup(tablename_courses);
        SqlGenericFunctions.CreateTableBackup(tablename_coursesections);

        // GetSchedulingAid returns false after showing its own error text, which stops the run.
        // GetSchedAid2 returns true on every path, so GetSchedAid3 runs whenever validation
        // passes.
        if (GetSchedulingAid())
        {
            if (GetSchedAid2())
            {
                GetSchedAid3();
            }

            // Moves the page into section-by-section mode and keeps the load limit and auto flag
            // in hidden fields for later postbacks.
            hdn_state.Value = "2";
            hdn_maxload.Value = txt_teacher.Text;
            if (chk_automode.Checked)
            {
                hdn_auto.Value = "1";
            }
            // status is true only when a section was shown and no alert stopped the run; auto mode
            // continues only on true.
            bool status = BuildDataForSectionDisplay(1, chk_automode.Checked);
            // Resets the label, because Next reads "Done" to mean save and exit.
            btn_next.Text = "Next";

            // now store the sparse matrix in the table
            DataAccess.RunNonQueryTransaction("DELETE FROM " + schedule_aid_matrix);
            // After the old matrix rows are deleted, one INSERT per course from 1000 to 3000 is
            // built; that is 2001 rows of 2001 comma-separated counts each.
            string insert_update_sql="";
            // The session copy is written here as well, so Next postbacks in this run have the
            // counts without reading the table.
            SmallMatrixSaved = smallMatrix;
            int i, j;
            string s;
            // Only rows and columns 1000 to 3000 are written, so btn_continue_Click restores that
            // block and leaves cells for lower course numbers at zero.
            for (i = 1000; i <= 3000; i++)
            {
                s = "";
                for (j = 1000; j <= 3000; j++)
                {
                    if (j > 1000)
                    {
                        s += ",";
                    }
                    s += smallMatrix[i, j].ToString();
                }
                // Statements end in ';' because DoBigQuery splits the text on that character.
                insert_update_sql += "INSERT INTO " + schedule_aid_matrix + " (CourseNumber,ConflictString) VALUES (" + i.ToString() + ",'" + s + "');";
            }
            // Sent in batches rather than as one very large command.
            DoBigQuery(insert_update_sql);
            if (chk_automode.Checked)
            {
                // Auto mode starts only when the first section display raised no alert.
                if (status)
                {
                    KickOffAutoProcessing();
                }
            }
        }

     }


    /// <summary>
    /// Splits the text on ';' and sends groups of 50 statements per call. For example, 2001 inserts
    /// go out as 40 calls of 50 and one call of 1. The piece after the last semicolon is dropped,
    /// and no value may contain a semicolon, since each one splits.
    /// </summary>
    protected void DoBigQuery(string insert_update_sql)
    {
        if (insert_update_sql.Length > 0)
        {
            string x = "";
            string[] sx = insert_update_sql.Split(';');
            int ct = 0;
            for (int i = 0; i < sx.Length - 1; i++)
            {
                x += sx[i] + ";";
                ct++;
                // x != "" guards against sending an empty batch.
                if (ct >= 50 && x != "")
                {
                    DataAccess.RunNonQueryTransaction(x);
                    x = "";
                    ct = 0;
                }
            }
            // Sends the leftover statements that did not fill a group of 50.
            if (ct > 0 && x != "")
            {
                DataAccess.RunNonQueryTransaction(x);
                x = "";
                ct = 0;
            }
        }
    }


    // if in "automode"  then the user will select a max load
    // and then click the process button.   We move to each course-section
    // and immediately call the process button's procedure until
    // it declares the job complete or until it errors with
    // an over-loaded schedule.
    protected void KickOffAutoProcessing()
    {
        // The client script posts back as if the Next button were clicked, so each auto step is a
        // separate request that runs btn_next_Click.
        string script = "<script language='javascript'>__doPostBack('" + btn_next.UniqueID + "','OnClick')</script>";
        System.Web.UI.ScriptManager.RegisterClientScriptBlock(this, typeof(System.Web.UI.Page), "concurrencyScript", script, false);

    }

    // user has changed the room value
    protected void ddl_curr_sec_room_Changed(object sender, EventArgs e)
    {
        // Stores the chosen room for the section in the hidden fields, then redisplays. That
        // section is still unprocessed and ranks first, so it comes back with conflicts recomputed
        // for the new room.
        DataAccess.RunNonQueryTransaction("UPDATE " + schedule_aid_temp + " SET NewRoom = " + SqlIntValue(ddl_curr_sec_room.SelectedValue) + " WHERE CourseNumber = " + SqlIntValue(hdn_course.Value) + " AND SectionID = " + SqlIntValue(hdn_section.Value) + ";");
        BuildDataForSectionDisplay(1, false);
    }

    protected void ddl_curr_sec_teacher_Changed(object sender, EventArgs e)
    {
        // Same as the room handler, for the teacher: the saved NewTeacher becomes the suggested
        // teacher when the section is shown again.
        DataAccess.RunNonQueryTransaction("UPDATE " + schedule_aid_temp + " SET NewTeacher = " + SqlIntValue(ddl_curr_sec_teacher.SelectedValue) + " WHERE CourseNumber = " + SqlIntValue(hdn_course.Value) + " AND SectionID = " + SqlIntValue(hdn_section.Value) + ";");
        BuildDataForSectionDisplay(1, false);
    }

    protected void lb_autonext_Click(object sender, EventArgs e)
    {
        // Gives the hidden link button the same behavior as Next.
        btn_next_Click(sender, e);
    }

    protected void btn_next_Click(object sender, EventArgs e)
    {
        // When no slot is selected, these strings go into the UPDATE as column names, so NewPeriod
        // and NewTerm copy the section's existing Period and TermCode columns.
        string period = "Period";
        string term = "TermCode";

        // The button reads "Done" only after the last section was placed; it then saves and
        // returns to the criteria panel.
        if (btn_next.Text.Equals("Done"))
        {
            SaveDataAndExit();
            pnl_process_criteria.Visible = true;
            pnl_progress.Visible = false;
            update_panel_progress.Update();
            update_panel_search.Update();
            return;
        }
        string nxt_sec = lbx_sections.SelectedValue;
        if (nxt_sec.Length > 0)
        {
            // ValueRef is "term,period", as built in BuildDataForSectionDisplay; for example "3,4"
            // gives term 3 and period 4, each passed through SqlIntValue.
            int p = nxt_sec.IndexOf(",");
            term = SqlIntValue(nxt_sec.Substring(0, p));
            period = SqlIntValue(nxt_sec.Substring(p + 1));
        }
        // Marks the current section processed with the chosen teacher, room and slot;
        // BuildDataForSectionDisplay then finds the next unprocessed section.
        DataAccess.RunNonQueryTransaction("UPDATE " + schedule_aid_temp + " SET ProcessedFlag = 1 , NewTeacher = " + SqlIntValue(ddl_curr_sec_teacher.SelectedValue) + " , NewRoom = " + SqlIntValue(ddl_curr_sec_room.SelectedValue) + " , NewPeriod = " + period + " , NewTerm = " + term + " WHERE CourseNumber = " + SqlIntValue(hdn_course.Value) + " AND SectionID = " + SqlIntValue(hdn_section.Value) + ";");
        // In auto mode the chain continues only while the next display returns true; any alert or
        // the last section ends it.
        if (hdn_auto.Value == "1")
        {
            if (BuildDataForSectionDisplay(1, true))
            {
                KickOffAutoProcessing();
             }
        }
        else
        {
            BuildDataForSectionDisplay(1, false);
        }
    }

    protected void btn_back_Click(object sender, EventArgs e)
    {
        // Clears the choices of the section on screen and leaves it unprocessed.
        DataAccess.RunNonQueryTransaction("UPDATE " + schedule_aid_temp + " SET ProcessedFlag = 0 , NewTeacher = 0 , NewRoom = 0 , NewPeriod = NULL , NewTerm = NULL WHERE CourseNumber = " + SqlIntValue(hdn_course.Value) + " AND SectionID = " + SqlIntValue(hdn_section.Value) + ";");
        // direct -1 reopens the most recently processed section, keeping its stored teacher and
        // room as suggestions.
        BuildDataForSectionDisplay(-1, false);
    }

    protected void btn_abort_Click(object sender, EventArgs e)
    {
        // Only the work area is emptied; the matrix table and the session copy are left as they
        // are.
        DataAccess.RunNonQueryTransaction("DELETE FROM " + schedule_aid_temp);
        hdn_auto.Value = "0";
        hdn_state.Value = "1";

        ForceUserAlert("Scheduling Aid Process aborted.  All selections made during this session have been cleared.");

        pnl_process_criteria.Visible = true;
        pnl_progress.Visible = false;
        update_panel_progress.Update();
        update_panel_search.Update();
    }

    /// <summary>
    /// Load chart cells show "." for zero or less; for example, 2 shows "2".
    /// </summary>
    protected string AltDisplayCount(int val)
    {
        string sx = ".";
        if (val > 0)
        {
            sx = val.ToString();
        }
        return sx;

    }

    // returns the header row needed for the first headline
    // of the teacher load report.
    // specific values are used below for the various semester Term Types
    // 0 is the 'holding' period value
    protected string ChartHeader(object termtype, object pernum)
    {
        string returnstring = "";
        int tt = Convert.ToInt32(termtype);
        int pn = Convert.ToInt32(pernum);
        // Only the period 0 row gets a header, so the header appears once above the chart. Every
        // layout spans 12 part columns: 2×6, 4×3, 3×4 or 6×2. Term types not listed fall back to
        // the semester layout.
        if (pn == 0)
        {
            switch (tt)
            {
                // Semester schedules
                case 1:
                case 2:
                    returnstring = "<tr><th>Per</th>";
                    returnstring += "<th colspan=6>====&nbsp;Sem&nbsp;1&nbsp;====</th>";
                    returnstring += "<th colspan=6>====&nbsp;Sem&nbsp;2&nbsp;====</th>";
                    break;

                // 4 grading periods - need an alternate row with 4 colspans
                case 4:
                    returnstring = "<tr><th>Per</th>";
                    returnstring += "<th colspan=3>==&nbsp;Q1&nbsp;==</th>";
                    returnstring += "<th colspan=3>==&nbsp;Q2&nbsp;==</th>";
                    returnstring += "<th colspan=3>==&nbsp;Q3&nbsp;==</th>";
                    returnstring += "<th colspan=3>==&nbsp;Q4&nbsp;==</th>";
                    break;

                // 3 grading periods - need an alternate row with 3 colspans
                case 8:
                case 17:
                    returnstring = "<tr><th>Per</th>";
                    returnstring += "<th colspan=4>===&nbsp;Tri1&nbsp;===</th>";
                    returnstring += "<th colspan=4>===&nbsp;Tri2&nbsp;===</th>";
                    returnstring += "<th colspan=4>===&nbsp;Tri3&nbsp;===</th>";
                    break;

                // 6 grading periods - need an alternate row with 6 colspans
                case 11:
                    returnstring = "<tr><th>Per</th>";
                    returnstring += "<th colspan=2>==H1==</th>";
                    returnstring += "<th colspan=2>==H2==</th>";
                    returnstring += "<th colspan=2>==H3==</th>";
                    returnstring += "<th colspan=2>==H4==</th>";
                    returnstring += "<th colspan=2>==H5==</th>";
                    returnstring += "<th colspan=2>==H6==</th>";
                    break;
                default:
                    returnstring = "<tr><th>Per</th>";
                    returnstring += "<th colspan=6>====&nbsp;Sem&nbsp;1&nbsp;====</th>";
                    returnstring += "<th colspan=6>====&nbsp;Sem&nbsp;2&nbsp;====</th>";
                    break;
            }
            returnstring += "</tr>";

        }
        return returnstring;
    }


    // BIG Whammy here...
    //
    // because we cannot be sure of all the factors taken into consideration
    // that may have changed / will be changing with regards to any course
    // once we've calculated its score.  We simply must do a pass over
    // the entire data table before saving it off for future editing.
    protected void SaveDataAndExit()
    {
        // Runs only when Next reads "Done". Unprocessed rows are not copied, and the DELETE at the
        // end discards them.
        int crs, sec, termcd, teach, room;
        string term, per;
        string tablename_coursesections = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections");

        foreach (DataRow dr in DataAccess.RunSqlQuerywithDataTable("SELECT * FROM " + schedule_aid_temp + " WHERE ProcessedFlag = 1 ORDER BY CourseNumber, SectionID;").Rows)
        {
            crs = Convert.ToInt32(dr["CourseNumber"]);
            sec = Convert.ToInt32(dr["SectionID"]);
            teach = Convert.ToInt32(dr["NewTeacher"]);
            room = Convert.ToInt32(dr["NewRoom"]);
            // A NULL term or period is written as SQL NULL rather than as an empty string.
            if (Convert.IsDBNull(dr["NewTerm"]))
            {
                term = "NULL";
            }
            else
            {
                term = dr["NewTerm"].ToString();
            }
            if (Convert.IsDBNull(dr["NewPeriod"]))
            {
                per = "NULL";
            }
            else
            {
                per = dr["NewPeriod"].ToString();
            }

            // One UPDATE per processed section, matched on course number and section ID.
            DataAccess.RunNonQueryTransaction("UPDATE " + tablename_coursesections + " SET TermCode = " + term + " , Teacher = " + teach.ToString() + " , Room = " + room.ToString() + " , Period = " + per + " WHERE CourseNum = " + crs.ToString() + " AND SectionID = " + sec.ToString() + ";");
        }
        // Emptying the work area also hides the Continue option the next time the page loads.
        DataAccess.RunNonQueryTransaction("DELETE FROM " + schedule_aid_temp + ";");
        hdn_state.Value = "1";
       ForceUserAlert("Scheduling data saved.");
    }


    /// <summary>
    /// Returns false after showing an error when any year course has a bad term setup, otherwise
    /// true. It also fills work_area with section counts per term slot and loads dt_students and
    /// dt_allstuscheds for GetSchedAid2.
    /// </summary>
    protected bool GetSchedulingAid()
    {
        int j;
        bool indiscrete;
        string f1 = "", f2 = "", f3 = "";
        ErrCourse errcrs = new ErrCourse();
        int verifycount = 0;
        int verifyct = 0;
        string crsname;
        // Timeframe codes: 0 is the whole year, and 1, 2 and 3 are the later timeframes checked in
        // TestTermInTimeFrame.
        int tt_crscode = Convert.ToInt32(rbl_select_timeframe.SelectedValue);
        int grade_from = Convert.ToInt32(ddl_grade_from.SelectedValue);
        int grade_to = Convert.ToInt32(ddl_grade_to.SelectedValue);

        // This is the success result; failures return false directly.
        indiscrete = true;
        verifycount = 0;
        verifyct = 0;

        // Get course / section data and verify timeframe and section defintions.
        ds_courses_master = LoadCourseSections();

        // Only the first failing section is reported, and the run stops before anything is
        // counted.
        errcrs = MakeSureYearCoursesHaveATerm(ds_courses_master.Tables[0]);

        if (errcrs.crsFound)
        {
            f1 = "At least one year course (" + errcrs.CourseNumDisplay.ToString() + " " + errcrs.crsName.Trim() + ")";
            f1 += " has a section with an undetermined term.";
            f2 = "Please use Course Data List->Scheduling Info to find and fix such sections.";
            ProcessError(f1, f2);
            return false;
        }
        // The second check requires a section's own TermCode to be one of its eligible terms.
        errcrs = MakeSureYearCoursesHaveCorrectTerm(ds_courses_master);
        if (errcrs.crsFound)
        {
            f1 = "At least one year course (" + errcrs.CourseNumDisplay.ToString() + " " + errcrs.crsName.Trim() + ")";
            f1 += " has a section with inconsistent constraints.";
            f2 = "Please use Course Data List->Scheduling Info to find and fix such sections.";
            ProcessError(f1, f2);
            return false;
        }

        // Sets TermCount on each section row before the section counting below reads it.
        TallyTermCount(ds_courses_master, tt_crscode);

        // A fresh work area per run, so tallies and section flags never carry over from an earlier
        // click.
        for (j = 0; j <= 3000; j++)
        {
            // storage for array of array values
            work_area[j] = new WorkAreaStruct();
        }

        // Students and schedule rows use the same grade range, and schedule rows are limited to
        // the timeframe.
        dt_students = LoadStudentsInGradeRange(grade_from, grade_to);
        dt_allstuscheds = LoadAllStudentSchedsForTimeframe(grade_from, grade_to, tt_crscode);

        int k, lim;
        foreach (DataRow dr in dt_allstuscheds.Rows)
        {
            // The course number is used as an array index, so it must be between 0 and 3000.
            k = Convert.ToInt16(dr["Courses"]);
            work_area[k].tally++;
        }

        // Only course numbers 1000 to 3000 are examined; tallies for lower numbers are not used.
        for (k = 1000; k <= 3000; k++)
        {
            if (work_area[k].tally > 0)
            {
                crsname = "";
                // The first section row of the course supplies course-level values: term type,
                // name and display number.
                DataRow[] cat = ds_courses_master.Tables[0].Select("CourseNumber=" + k.ToString());
                if (cat.Length > 0)
                {
                    verifyct = Convert.ToInt16(cat[0]["CourseTermType"]);
                    f1 = cat[0]["CourseName"].ToString();
                    crsname = cat[0]["CourseNumDisplay"].ToString();
                    // Term type 1 courses are split across terms 2 and 3, and type 17 across 8, 9
                    // and 10. Each timeframe counts only the parts it includes; every other type
                    // counts sections in GetNumberOfTimeFrameSections.
                    switch (verifyct)
                    {
                        case 1:
                            switch (tt_crscode)
                            {
                                // Whole year: slot 0 counts term-2 sections and slot 1 counts
                                // term-3 sections, and both sets are marked usable.
                                case 0:
                                    work_area[k].numOfSections[0] = GetYearCourseNumOfSections(k, 2, work_area[k], ds_courses_master.Tables[0]);
                                    if (work_area[k].numOfSections[0] > 0)
                                    {
                                        verifycount = work_area[k].numOfSections[0];
                                    }
                                    work_area[k].numOfSections[1] = GetYearCourseNumOfSections(k, 3, work_area[k], ds_courses_master.Tables[0]);
                                    if (work_area[k].numOfSections[1] > 0)
                                    {
                                        verifycount += work_area[k].numOfSections[1];
                                    }
                                    break;
                                // Timeframes 1 and 2 count only the term-3 sections of a type 1
                                // course.
                                case 1:
                                    work_area[k].numOfSections[0] = 0;
                                    work_area[k].numOfSections[1] = GetYearCourseNumOfSections(k, 3, work_area[k], ds_courses_master.Tables[0]);
                                    if (work_area[k].numOfSections[1] > 0)
                                    {
                                        verifycount += work_area[k].numOfSections[1];
                                    }
                                    break;
                                case 2:
                                    work_area[k].numOfSections[0] = 0;
                                    work_area[k].numOfSections[1] = GetYearCourseNumOfSections(k, 3, work_area[k], ds_courses_master.Tables[0]);
                                    if (work_area[k].numOfSections[1] > 0)
                                    {
                                        verifycount += work_area[k].numOfSections[1];
                                    }
                                    break;
                                // Timeframe 3 leaves no section of a type 1 course usable, so none
                                // of them is scored or placed.
                                case 3:
                                    work_area[k].numOfSections[0] = 0;
                                    work_area[k].numOfSections[1] = 0;
                                    verifycount = 0;
                                    break;
                                default:
                                    break;
                            }
                            break;
                        case 17:
                            switch (tt_crscode)
                            {
                                // Whole year: slots 0, 1 and 2 count the sections in terms 8, 9
                                // and 10.
                                case 0:
                                    work_area[k].numOfSections[0] = GetYearCourseNumOfSections(k, 8, work_area[k], ds_courses_master.Tables[0]);
                                    if (work_area[k].numOfSections[0] > 0)
                                    {
                                        verifycount = work_area[k].numOfSections[0];
                                    }
                                    work_area[k].numOfSections[1] = GetYearCourseNumOfSections(k, 9, work_area[k], ds_courses_master.Tables[0]);
                                    if (work_area[k].numOfSections[1] > 0)
                                    {
                                        verifycount += work_area[k].numOfSections[1];
                                    }
                                    work_area[k].numOfSections[2] = GetYearCourseNumOfSections(k, 10, work_area[k], ds_courses_master.Tables[0]);
                                    if (work_area[k].numOfSections[2] > 0)
                                    {
                                        verifycount += work_area[k].numOfSections[2];
                                    }
                                    break;
                                case 1:
                                    work_area[k].numOfSections[0] = 0;
                                    work_area[k].numOfSections[1] = GetYearCourseNumOfSections(k, 9, work_area[k], ds_courses_master.Tables[0]);
                                    if (work_area[k].numOfSections[1] > 0)
                                    {
                                        verifycount += work_area[k].numOfSections[1];
                                    }
                                    work_area[k].numOfSections[2] = GetYearCourseNumOfSections(k, 10, work_area[k], ds_courses_master.Tables[0]);
                                    if (work_area[k].numOfSections[2] > 0)
                                    {
                                        verifycount += work_area[k].numOfSections[2];
                                    }
                                    break;
                                case 2:
                                    work_area[k].numOfSections[0] = 0;
                                    work_area[k].numOfSections[1] = GetYearCourseNumOfSections(k, 9, work_area[k], ds_courses_master.Tables[0]);
                                    if (work_area[k].numOfSections[1] > 0)
                                    {
                                        verifycount += work_area[k].numOfSections[1];
                                    }
                                    work_area[k].numOfSections[2] = GetYearCourseNumOfSections(k, 10, work_area[k], ds_courses_master.Tables[0]);
                                    if (work_area[k].numOfSections[2] > 0)
                                    {
                                        verifycount += work_area[k].numOfSections[2];
                                    }
                                    break;
                                // Timeframe 3 counts only term-10 sections.
                                case 3:
                                    work_area[k].numOfSections[0] = 0;
                                    work_area[k].numOfSections[1] = 0;
                                    work_area[k].numOfSections[2] = GetYearCourseNumOfSections(k, 10, work_area[k], ds_courses_master.Tables[0]);
                                    if (work_area[k].numOfSections[2] > 0)
                                    {
                                        verifycount += work_area[k].numOfSections[2];
                                    }
                                    break;
                                default:
                                    break;
                            }
                            break;
                        default:
                            // Counts sections whose term fits the timeframe and marks them usable
                            // in work_area.
                            lim = GetNumberOfTimeFrameSections(k, tt_crscode, work_area[k], ds_courses_master);
                            if (lim >= 0)
                            {
                                work_area[k].numOfSections[0] = lim;
                                if (work_area[k].numOfSections[0] > 0)
                                {
                                    verifycount += lim;
                                }
                            }
                            else
                            {
                                verifycount = -1;
                            }
                            break;
                    }

                    // verifycount is tested only for a negative value, which ends the run with the
                    // error text.
                    if (verifycount < 0)
                    {
                        f1 = "At least one year course (" + crsname + " " + f1.Trim() + ")";
                        f1 += " has a section with inconsistent constraints.";
                        f2 = "Please use Course Data List->Scheduling Info to find and fix such sections.";
                        ProcessError(f1, f2);
                        return false;
                    }

                }
            }
        }
        return indiscrete;
    }



    // counts, for each pair of courses, the students requesting both,
    // then scores each section by its conflicts with the other sections
    // that share terms and days with it.
    protected bool GetSchedAid2()
    {
        // Requires GetSchedulingAid to have run in this request, since it reads dt_students,
        // dt_allstuscheds, work_area and ds_courses_master.
        string s;
        int crs, sec, ct;
        int mt, i2, l2;
        bool btx, bty;
        int sgrade, ogrdTm, sectiontermcount;
        int ct2, ty, lim, lim2;
        int tt_crscode = Convert.ToInt32(rbl_select_timeframe.SelectedValue);

        // Works one student at a time so that each student adds one count per course pair.
        foreach (DataRow dr in dt_students.Rows)
        {
            s = dr["StuRefNum"].ToString();
            // Sorting by course then section puts a student's rows for the same course next to
            // each other, which the duplicate check below relies on.
            dt_allstuscheds.DefaultView.RowFilter = "StuRefNum=" + s;
            dt_allstuscheds.DefaultView.Sort = "Courses, Sections";
            DataTable dt = dt_allstuscheds.DefaultView.ToTable();
            int last_crs = 0, sd1;
            int tcd;
            // Whole year only: a student's second or later row for the same year course (type 1 or
            // 17) is flagged and skipped. For example, rows 1200, 1200, 1305 flag the second 1200,
            // so the student counts once.
            if (tt_crscode == 0)
            {
                foreach (DataRow dr2 in dt.Rows)
                {
                    sd1 = Convert.ToInt16(dr2["Courses"]);
                    tcd = Convert.ToInt16(dr2["CourseTermType"]);
                    if (tcd == 1 || tcd == 17)
                    {
                        if (sd1 == last_crs)
                        {
                            dr2["IgnoreYrDupsFlag"] = 1;
                        }
                    }
                    last_crs = sd1;
                }
            }
            // ToTable made a separate copy, so the flags set above change only this per-student
            // table.
            dt.DefaultView.RowFilter = "IgnoreYrDupsFlag=0";
            // Every ordered pair of the student's rows is counted, including a row with itself.
            // Courses A and B add one each to [A,A], [A,B], [B,A] and [B,B].
            foreach (DataRowView drv in dt.DefaultView)
            {
                crs = Convert.ToInt16(drv["Courses"]);
                if (crs> 0)
                {
                    for (int i = 0; i < dt.DefaultView.Count; i++)
                    {
                        sd1 = Convert.ToInt16(dt.DefaultView[i]["Courses"]);
                        if (sd1 > 0)
                        {
                            smallMatrix[crs, sd1]++;
                        }
                    }
                }
            }
        }

        // flag the sections not in use for the timeframe
        foreach (DataRow dr in ds_courses_master.Tables[0].Rows)
        {
            // Sections not marked usable for the timeframe get ProcessedFlag -1, which the filter
            // below excludes.
            sec = Convert.ToInt32(dr["SectionID"]);
            crs = Convert.ToInt32(dr["CourseNumber"]);
            if (!work_area[crs].useSectionIDs[sec])
            {
                dr["ProcessedFlag"] = -1;
            }
        }

        // dt_courses is a copy of the usable sections; scores and masks are written to it and then
        // saved by GetSchedAid3.
        ds_courses_master.Tables[0].DefaultView.RowFilter = "ProcessedFlag=0";
        dt_courses = ds_courses_master.Tables[0].DefaultView.ToTable();
        foreach (DataRow tdr in dt_courses.Rows)
        {
            // TermMask sets bit i for each term part i, from 1 to 12, covered by an eligible term.
            // For example, parts 1 to 6 give 2+4+8+16+32+64 = 126.
            DataRow[] mathdr = ds_courses_master.Tables[4].Select("CourseNum=" + tdr["CourseNumber"].ToString() + " AND SectionID=" + tdr["SectionID"].ToString());
            lim = 0;
            if (mathdr.Length > 0)
            {
                for (int i = 1; i <= 12; i++)
                {
                    if (Convert.ToBoolean(mathdr[0]["IsPart" + i.ToString()]))
                    {
                        lim += (int)Math.Pow( (double) 2, (double)i) ;
                    }
                }
            }
            tdr["TermMask"] = lim;

            // DaysMask sets bit d for each day the section meets; days 1, 3 and 5 give 2+8+32 =
            // 42.
            DataRow[] mathdr2 = ds_courses_master.Tables[2].Select("CourseNum=" + tdr["CourseNumber"].ToString() + " AND SectionID=" + tdr["SectionID"].ToString() + " AND IsDayMet>0");
            lim2 = 0;
            foreach (DataRow testdr in mathdr2)
            {
                i2 = Convert.ToInt32(testdr["DayNumber"]);
                lim2 += (int)Math.Pow((double)2, (double)i2);
            }
            tdr["DaysMask"] = lim2;

            // PeriodMask sets bit p for each eligible period, and period 0 uses bit 0; periods 2
            // and 4 give 4+16 = 20.
            DataRow[] mathdr3 = ds_courses_master.Tables[3].Select("CourseNum=" + tdr["CourseNumber"].ToString() + " AND SectionID=" + tdr["SectionID"].ToString() + " AND IsEligible>0");
            lim = 0;
            foreach (DataRow testdr in mathdr3)
            {
                i2 = Convert.ToInt32(testdr["Period"]);
                lim += (int)Math.Pow((double)2, (double)i2);
            }
            tdr["PeriodMask"] = lim;

        }

        // Scores each usable section against every usable section of other courses.
        foreach (DataRow cdr in dt_courses.Rows)
        {
            // Cleared for each section, so only overlaps with the section being scored remain.
            Array.Clear(scoreCourseMatrix, 0, scoreCourseMatrix.Length);
            
            crs = Convert.ToInt32(cdr["CourseNumber"]);
            sec = Convert.ToInt32(cdr["SectionID"]);
            tt_crscode = Convert.ToInt32(cdr["CourseTermType"]);
            // A section with no fixed term gets 0 here.
            if (Convert.IsDBNull(cdr["TermCode"]))
            {
                sgrade = 0;
            }
            else
            {
                sgrade = Convert.ToInt32(cdr["TermCode"]);
            }
            // TermCount divides the score below, so a section eligible for more terms in the
            // timeframe scores lower.
            sectiontermcount = Convert.ToInt32(cdr["TermCount"]);

            for (int j = 0; j < dt_courses.Rows.Count; j++)
            {
                DataRow tstdr = dt_courses.Rows[j];
                int k = Convert.ToInt32(tstdr["CourseNumber"]);
                ct = Convert.ToInt32(tstdr["SectionID"]);
                // Other sections of the same course are never compared.
                if (k != crs)
                {
                    ct2 = smallMatrix[crs, k];
                    btx = false;
                    bty = false;
                    // An overlap is recorded only when both sections share a term part and a
                    // meeting day, found by AND-ing the masks; the cell gets the pair's
                    // shared-student count.
                    if ( (Convert.ToInt32(cdr["TermMask"]) & Convert.ToInt32(tstdr["TermMask"])) > 0)
                    {
                        btx = true;
                    }
                    if (btx)
                    {
                        if ((Convert.ToInt32(cdr["DaysMask"]) & Convert.ToInt32(tstdr["DaysMask"])) > 0)
                        {
                            bty = true;
                        }
                        if (bty)
                        {
                            if (sgrade > 0)
                            {
                                scoreCourseMatrix[k, ct] = ct2;
                            }
                            else
                            {
                                scoreCourseMatrix[k, ct] = ct2;
                            }
                        }
                    }
                }
            }

            // lim is the number of sections in this section's term slot, and mt records that slot
            // (0, 1 or 2) as TermFlag. For example, a type 17 section in term 9 uses slot 1.
            lim = work_area[crs].numOfSections[0];
            mt = 0;
            if (tt_crscode == 17 && sgrade == 10)
            {
                lim = work_area[crs].numOfSections[2];
                mt = 2;
            }

            if (tt_crscode == 17 && sgrade == 9)
            {
                lim = work_area[crs].numOfSections[1];
                mt = 1;
            }
            if (tt_crscode == 1 && sgrade == 3)
            {
                lim = work_area[crs].numOfSections[1];
                mt = 1;
            }

            // For each overlapping section, l2 adds shared × 100 / n / n / TermCount, where n is
            // the section count of the other course's slot. For example, 30 shared students with n
            // = 3 and TermCount 1 add 3000/3/3/1 = 333 with integer division.
            l2 = 0;
            if (lim > 0)
            {
                for (int j = 0; j < dt_courses.Rows.Count; j++)
                {
                    DataRow tstdr = dt_courses.Rows[j];
                    int k = Convert.ToInt32(tstdr["CourseNumber"]);
                    ct = Convert.ToInt32(tstdr["SectionID"]);
                    int othertermcount = Convert.ToInt32(tstdr["TermCount"]);

                    if (k != crs)
                    {
                        // Slots 0 and 1 of the other course each add their own term when their
                        // count is above zero.
                        if (work_area[k].numOfSections[0] > 0)
                        {
                            // ct = other section
                            ct2 = scoreCourseMatrix[k, ct];
                            if (ct2 > 0)
                            {
                                l2 += (ct2 * 100) / work_area[k].numOfSections[0] / work_area[k].numOfSections[0] / othertermcount;
                            }
                        }
                        if (work_area[k].numOfSections[1] > 0)
                        {
                            ct2 = scoreCourseMatrix[k, ct];
                            if (ct2 > 0)
                            {
                                l2 += (ct2 * 100) / work_area[k].numOfSections[1] / work_area[k].numOfSections[1] / othertermcount;
                            }
                        }
                        if (work_area[k].numOfSections[2] > 0)
                        {
                            ct2 = scoreCourseMatrix[k, ct];
                        }
                    }
                }

                // The total is scaled down by this section's own count. For example, l2 = 333 with
                // lim = 2 and TermCount 1 gives 333/2/2 = 83; a TermCount of 0 skips that last
                // division.
                if (sectiontermcount > 0)
                {
                    ty = (l2 / lim / lim / sectiontermcount);
                }
                else
                {
                    ty = (l2 / lim / lim);
                }
                // Sections whose slot has no sections keep Score 0, TermFlag 0 and
                // ForcedIntoTermAndPeriod 0.
                cdr["Score"] = ty;
                cdr["TermFlag"] = mt;
                // Stored as a flag so that sections with only one possible slot are ordered ahead
                // of all others.
                cdr["ForcedIntoTermAndPeriod"] = SectionIsForcedIntoPeriodAndTerm(crs, sec, sectiontermcount, ds_courses_master.Tables[3]);
            }
        }
        return true;
    }


    protected bool GetSchedAid3()
    {
        // Empties the work area, then adds one row per usable section with its New* choices at 0.
        DataAccess.RunNonQueryTransaction("DELETE FROM " + schedule_aid_temp + ";");

        // BuildDataForSectionDisplay orders the work-area rows in its own queries using these same
        // keys.
        dt_courses.DefaultView.Sort = "ForcedIntoTermAndPeriod DESC, Score DESC, CourseNumber, SectionID";
        int sec;
        foreach (DataRow cdr in dt_courses.Rows)
        {
            // This variable holds the course number, which picks the course's work_area entry for
            // the section count columns.
            sec = Convert.ToInt32(cdr["CourseNumber"]);
            string crsname = cdr["CourseName"].ToString();
            if (crsname != "")
            {
                // Single quotes are doubled so the name stays one SQL string literal; for example,
                // Writer's Lab becomes 'Writer''s Lab'.
                if (crsname.Contains("'"))
                {
                    crsname = crsname.Replace("'", "''");
                }
                crsname = "'" + crsname + "'";
            }
            else
            {
                crsname = "NULL";
            }
            // A DBNull value converts to an empty string, which is sent as SQL NULL.
            string trm = cdr["TermCode"].ToString();
            if (trm == "")
            {
                trm = "NULL";
            }
            string prd = cdr["Period"].ToString();
            if (prd == "")
            {
                prd = "NULL";
            }

            // ProcessedFlag is inserted as 0, since only rows passing the ProcessedFlag=0 filter
            // reach dt_courses, and SectionCount1 to 3 copy the course's section counts for later
            // scoring.
            DataAccess.RunNonQueryTransaction("INSERT INTO " + schedule_aid_temp + "(CourseNumber, CourseNumDisplay, SectionID, CourseName, CourseTermType, TermCode, Period, BlockLength, Teacher, Room, TermCount, TermFlag, Score, ForcedIntoTermAndPeriod, ProcessedFlag, DaysMask, TermMask, PeriodMask, NewTerm, NewPeriod, NewTeacher, NewRoom, SectionCount1, SectionCount2, SectionCount3) VALUES (" + cdr["CourseNumber"].ToString() + ", '" + cdr["CourseNumDisplay"].ToString() + "', " + cdr["SectionID"].ToString() + ", " + crsname + ", " + cdr["CourseTermType"].ToString() + ", " + trm + ", " + prd + ", " + cdr["BlockLength"].ToString() + ", " + cdr["Teacher"].ToString() + ", " + cdr["Room"].ToString() + ", " + cdr["TermCount"].ToString() + ", " + cdr["TermFlag"].ToString() + ", " + cdr["Score"].ToString() + ", " + cdr["ForcedIntoTermAndPeriod"].ToString() + ", " + cdr["ProcessedFlag"].ToString() + ", " + cdr["DaysMask"].ToString() + ", " + cdr["TermMask"].ToString() + ", " + cdr["PeriodMask"].ToString() + ", 0, 0, 0, 0, " + work_area[sec].numOfSections[0].ToString() + ", " + work_area[sec].numOfSections[1].ToString() + ", " + work_area[sec].numOfSections[2].ToString() + ");");
        }
        return true;
    }


    // this is called each time we are moving through the sequence of selecting course sections.
    protected bool BuildDataForSectionDisplay(int direct, bool autoMode)
    {
        string[] daystrs = new string[12];
        string guitermstr;
        int currentcourse, currentsection, currentterm, t, currentroom, i, j;
        string currentteacher, curnm;
        int currentperiod, d;
        // x, y and z mark a teacher, room or load conflict for the candidate slot being built.
        bool x = false;
        bool y = false;
        bool z = false;
        bool no_terms_available = true;
        int p, per;
        int idx, score, cmp, days, suggterm, suggteacher, suggden, suggroom, suggper, teachDisplayOrder, roomDisplayOrder, loadDisplayOrder;
        int mt, tt_crscode, otherdays;
        // NoRefOtherSectionCount holds the current section's course slot counts, and
        // RefSectionCount holds those of each placed section being compared.
        int[] NoRefOtherSectionCount = new int[3];
        int[] RefSectionCount = new int[3];
        int lim = 0;
        TeacherRoomLoad tchlod;
        string tablename_coursesectionsterms = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSectionsTerms");
        string tablename_sysinfo_daycycle = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_DaysCycle");
        string tablename_sysinfo_teacher = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers");
        string tablename_sysinfo_teacher_bldg = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers_Buildings");
        string tablename_sysinfo_rooms = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_Rooms");
        // Static_Terms maps each term code to the term parts 1 to 12 it covers.
        string tablename_static_terms = "Static_Terms";
        int this_building_number = Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number);
        // Placed sections with their chosen slots, in the same order as the forward walk; they
        // feed the processed list and the slot conflict checks.
        DataTable dt_processed = DataAccess.RunSqlQuerywithDataTable("SELECT CourseName , CourseNumber , CourseTermType , SectionID , TermCode , Period , BlockLength , DaysMask , NewTerm , NewPeriod , NewTeacher , NewRoom , TermFlag , SectionCount1 , SectionCount2 , SectionCount3 , SPACE(40) AS CourseDescr FROM " + schedule_aid_temp + " WHERE ProcessedFlag > 0 ORDER BY ForcedIntoTermAndPeriod DESC, Score DESC, CourseNumber, SectionID;");
        foreach (DataRow dr in dt_processed.Rows)
        {
            curnm = dr["CourseName"].ToString();
            guitermstr = ScheduleUtils_thread_safe.GenerateTermDisplayName(0, Convert.ToInt32(dr["NewTerm"]));
            // Keeps the first and fourth characters of the term display name, so the name must be
            // at least four characters long.
            guitermstr = guitermstr.Substring(0, 1) + guitermstr.Substring(3, 1);
            curnm = curnm + " " + guitermstr + " ";
            curnm += dr["NewPeriod"].ToString();
            dr["CourseDescr"] = curnm;
        }

        DataTable dt;
        // if direct is a plus 1, then we are in an operation moving to the next sec
        // if direct is a minus 1, then we are in an operation deleting a section
        // and restoring it to the eligible section list for the next operation.
        if (direct == 1)
        {
            // Forward: the highest-ranked section not yet processed.
            dt = DataAccess.RunSqlQuerywithDataTable("SELECT * FROM " + schedule_aid_temp + " WHERE ProcessedFlag = 0 ORDER BY ForcedIntoTermAndPeriod DESC, Score DESC, CourseNumber, SectionID LIMIT 1;");
        }
        else
        {
            // Backward: the most recently processed section, using the forward order reversed on
            // every key.
            dt = DataAccess.RunSqlQuerywithDataTable("SELECT * FROM " + schedule_aid_temp + " WHERE ProcessedFlag = 1 ORDER BY ForcedIntoTermAndPeriod, Score, CourseNumber DESC, SectionID DESC LIMIT 1;");
        }

        // Moving to Next Step
        if (dt.Rows.Count == 0)
        {
            // No section left: the fields are zeroed, the button becomes Done, and the method
            // returns false.
            currentcourse = 0;
            currentteacher = "";
            curnm = "PROCESS COMPLETE";
            currentperiod = 0;
            per = 0;
            d = 0;
            currentterm = 0;
            currentroom = 0;
            t = 0;
            suggterm = 0;
            suggden = 0;
            suggper = 0;
            days = 0;
            NoRefOtherSectionCount[0] = 0;
            NoRefOtherSectionCount[1] = 0;
            NoRefOtherSectionCount[2] = 0;
            currentsection = 0;
            currentroom = 0;
            ForceUserAlert("Congratulations!  You have placed the last section.  Please press the Done button to save the changes to the master schedule and exit, or use the Back button to return to a previous section to edit.");
            btn_next.Text = "Done";
            no_terms_available = false;
        }
        else
        {
            // Several variables are reused here: currentteacher holds the display course number,
            // suggper the block length, suggterm the term slot, currentperiod the days mask, per
            // the period mask, currentterm the course term type, and d the room.
            currentcourse = Convert.ToInt32(dt.Rows[0]["CourseNumber"]);
            currentteacher = dt.Rows[0]["CourseNumDisplay"].ToString();
            curnm = dt.Rows[0]["CourseName"].ToString();
            currentsection = Convert.ToInt32(dt.Rows[0]["SectionID"]);
            // suggden starts as the section's current teacher and is replaced by a teacher already
            // chosen in this run; d does the same for the room through NewRoom.
            suggden = Convert.ToInt32(dt.Rows[0]["Teacher"]);
            suggteacher = Convert.ToInt32(dt.Rows[0]["NewTeacher"]);
            suggper = Convert.ToInt32(dt.Rows[0]["BlockLength"]);
            suggterm = Convert.ToInt32(dt.Rows[0]["TermFlag"]);
            NoRefOtherSectionCount[0] = Convert.ToInt32(dt.Rows[0]["SectionCount1"]);
            NoRefOtherSectionCount[1] = Convert.ToInt32(dt.Rows[0]["SectionCount2"]);
            NoRefOtherSectionCount[2] = Convert.ToInt32(dt.Rows[0]["SectionCount3"]);
            currentperiod = Convert.ToInt32(dt.Rows[0]["DaysMask"]);
            per = Convert.ToInt32(dt.Rows[0]["PeriodMask"]);
            currentterm = Convert.ToInt32(dt.Rows[0]["CourseTermType"]);
            d = Convert.ToInt32(dt.Rows[0]["Room"]);
            days = Convert.ToInt32(dt.Rows[0]["NewRoom"]);
            if (suggteacher > 0)
            {
                suggden = suggteacher;
            }
            if (days > 0)
            {
                d = days;
            }
            // Going back reopens the section, so it is shown again as the next one to place.
            if (direct < 0)
            {
                DataAccess.RunNonQueryTransaction("UPDATE " + schedule_aid_temp + " SET ProcessedFlag = 0  WHERE CourseNumber = " + currentcourse.ToString() + " AND SectionID = " + currentsection.ToString() + ";");
            }
        }


        // sets up top part - this is the way current course/section data is sent to be displayed
        DataTable trm = DataAccess.RunSqlQuerywithDataTable("SELECT COUNT(*) AS Total , SUM(ProcessedFlag)+1 AS Curr , 0 AS CourseNumber , SPACE(12) AS CourseNumDisplay , 0 AS SectionID , SPACE(40) AS CourseName , SPACE(20) AS TermString , SPACE(20) AS PeriodString , SPACE(20) AS DayString FROM " + schedule_aid_temp + ";");
        // Curr is the processed count plus one, giving the position of the section on screen. For
        // example, 12 of 40 processed shows "13/40".
        trm.Rows[0]["CourseNumber"] = currentcourse; ;
        trm.Rows[0]["CourseNumDisplay"] = currentteacher; ;
        trm.Rows[0]["SectionID"] = currentsection;
        trm.Rows[0]["CourseName"] = curnm;

        // Day labels are stored by line number so bit j of the days mask maps to label j.
        foreach (DataRow dr in DataAccess.RunSqlQuerywithDataTable("SELECT * FROM " + tablename_sysinfo_daycycle).Rows)
        {
            daystrs[Convert.ToInt32(dr["LineNumber"])] = dr["DayLabels"].ToString();
        }

        // show days
        i = currentperiod;
        // Each day in the mask shows its label and each other day shows "."; mask 42 over 5 days
        // shows labels 1, 3 and 5 with dots for days 2 and 4.
        curnm = "";
        for (j = 1; j <= day_ct; j++)
        {
            if ((Convert.ToInt32(Math.Pow((double)2, (double)j)) & i) > 0)
            {
                curnm += daystrs[j];
            }
            else
            {
                curnm += ".";
            }
        }
        trm.Rows[0]["DayString"] = curnm;


        // show periods
        j = per;
        // Periods 0 to the last period; mask 20 with 6 periods shows ". . 2 . 4 . . ".
        curnm = "";
        for (i = 0; i <= school_periods_per_day; i++)
        {
            if ((Convert.ToInt32(Math.Pow((double)2, (double)i)) & j) > 0)
            {
                curnm += i.ToString() + " ";
            }
            else
            {
                curnm += ". ";
            }
        }
        trm.Rows[0]["PeriodString"] = curnm;

        // show terms
        DataTable dt_terms = DataAccess.RunSqlQuerywithDataTable("SELECT TermCode FROM " + tablename_coursesectionsterms + " WHERE CourseNum = " + currentcourse.ToString() + " AND SectionID = " + currentsection.ToString() + " AND IsEligible = 1 ORDER BY TermCode;");
        // Lists the short codes of the section's eligible terms.
        curnm = "";
        foreach (DataRow dr in dt_terms.Rows)
        {
            guitermstr = ScheduleUtils_thread_safe.GenerateTermDisplayName(0, Convert.ToInt32(dr["TermCode"]));
            guitermstr = guitermstr.Substring(0, 1) + guitermstr.Substring(3, 1);
            curnm = curnm + guitermstr + " ";
        }
        trm.Rows[0]["TermString"] = curnm;

        // makes the popdown list for teacher selection
        //
        // gets all the teachers for this building
        string qry_t = "SELECT t.TeacherNumber , t.Teacher , (t.TeacherNumber <> " + suggden.ToString() + ") AS SortOrder FROM "
            + tablename_sysinfo_teacher + " t JOIN " + tablename_sysinfo_teacher_bldg
            + " tb ON t.TeacherNumber = tb.TeacherNumber WHERE tb.BuildingNumber = " + this_building_number.ToString()
            + " AND TRIM(t.Teacher) <> '' ";
        // SortOrder is 0 only for the suggested teacher, so that teacher comes first. With no
        // suggestion, every row gets 1 and the placeholder added below, numbered 0, comes first.
        if (suggden > 0)
        {
            qry_t += "ORDER BY t.TeacherNumber <> " + suggden.ToString() + ", t.TeacherNumber;";
        }
        else
        {
            qry_t += "ORDER BY t.TeacherNumber;";
        }
        DataTable dt_teachers = DataAccess.RunSqlQuerywithDataTable(qry_t);
                
        // A placeholder row with number 0 sorts after the suggested teacher and before the others.
        DataRow dr1 = dt_teachers.NewRow();
        dr1["TeacherNumber"] = 0;
        dr1["Teacher"] = "========";
        dr1["SortOrder"] = 1;
        dt_teachers.Rows.Add(dr1);
        // The sort is applied later, through DefaultView.ToTable when the list is bound.
        dt_teachers.DefaultView.Sort = "SortOrder, TeacherNumber";

        // gets all the rooms
        string qry_r = "SELECT RoomNumber, Room, (RoomNumber<>" + d.ToString() + ") AS SortOrder FROM " + tablename_sysinfo_rooms + " WHERE TRIM(Room)<>''";
        // Rooms follow the same ordering as teachers, with the suggested room d first.
        if (d > 0)
        {
            qry_r += " ORDER BY RoomNumber<>" + d.ToString() + ", RoomNumber";
        }
        else
        {
            qry_r += " ORDER BY RoomNumber";
        }
        DataTable dt_rooms = DataAccess.RunSqlQuerywithDataTable(qry_r);
        // Room placeholder numbered 0, placed the same way as the teacher placeholder.
        DataRow dr2 = dt_rooms.NewRow();
        dr2["RoomNumber"] = 0;
        dr2["Room"] = "========";
        dr2["SortOrder"] = 1;
        dt_rooms.Rows.Add(dr2);
        dt_rooms.DefaultView.Sort = "SortOrder, RoomNumber";


        // gets current teacher load
        tchlod = GetCurrentTeacherLoad(suggden);

        // gets current room load
        GetCurrentRoomLoad(d);

        // One chart row per period from 0 to the last period, with twelve part cells showing how
        // many days the suggested teacher is already busy in that part and period.
        DataTable dt_chart_header_sem = DataAccess.RunSqlQuerywithDataTable("SELECT 0 AS Period, 0 AS CourseTermType, SPACE(3) AS Part1, SPACE(3) AS Part2, SPACE(3) AS Part3, SPACE(3) AS Part4, SPACE(3) AS Part5, SPACE(3) AS Part6, SPACE(3) AS Part7, SPACE(3) AS Part8, SPACE(3) AS Part9, SPACE(3) AS Part10, SPACE(3) AS Part11, SPACE(3) AS Part12;");
        // loads the teacher datatable
        dt_chart_header_sem.Clear();
        DataRow dr_tohx;
        for (i = 0; i <= school_periods_per_day; i++)
        {
            // i = the Per value to use during Load Creation
            dr_tohx = dt_chart_header_sem.NewRow();
            dr_tohx["Period"] = i;
            dr_tohx["CourseTermType"] = currentterm;
            // j = term part
            for (j = 1; j <= 12; j++)
            {
                // DayCount sums days 1 to day_ct, and AltDisplayCount shows 0 as ".".
                dr_tohx["Part" + j.ToString()] = AltDisplayCount(tchlod.DayCount(j,i));
            }
            dt_chart_header_sem.Rows.Add(dr_tohx);

        }


        // Candidate terms are the section's eligible terms, and candidate periods are the bits set
        // in its period mask.
        DataTable dt_eligible_terms = DataAccess.RunSqlQuerywithDataTable("SELECT TermCode FROM " + tablename_coursesectionsterms + " WHERE CourseNum = " + currentcourse.ToString() + " AND SectionID = " + currentsection.ToString() + " AND IsEligible > 0;");
        DataTable dt_terms2 = DataAccess.RunSqlQuerywithDataTable("SELECT TermCode, IsPart1, IsPart2, IsPart3, IsPart4, IsPart5, IsPart6 , IsPart7, IsPart8, IsPart9, IsPart10, IsPart11, IsPart12 FROM " + tablename_static_terms + ";");
        // One row per candidate term and period, with its score, conflict flags, label and
        // "term,period" value.
        DataTable stsel = DataAccess.RunSqlQuerywithDataTable("SELECT 0 AS Score, 0 AS Term, 0 AS Period, false AS TeacherConflict, false AS RoomConflict, false AS LoadConflict, SPACE(40) AS SecDescr, SPACE(10) AS ValueRef");
        stsel.Clear();
        foreach (DataRow dr_3 in dt_eligible_terms.Rows)
        {
            j = Convert.ToInt32(dr_3["TermCode"]);
            for (i = 0; i <= school_periods_per_day; i++)
            {
                // Only periods allowed by the section's period mask become candidates.
                if ((per & Convert.ToInt32(Math.Pow((double)2, (double)i))) > 0)
                {
                    score = 0;
                    x = false;
                    y = false;
                    z = false;


                    // Load check for the suggested teacher, using the per-day limit kept in
                    // hdn_maxload.
                    z = CurrentTeacherWouldBeOverInTerm(Convert.ToInt32(hdn_maxload.Value), j, i, currentperiod, suggper, tchlod);

                    // Placed sections whose block covers this period: NewPeriod ≤ i ≤ NewPeriod +
                    // BlockLength. For example, a section placed at period 3 with block length 1
                    // covers periods 3 and 4.
                    foreach (DataRow dr_2 in dt_processed.Select("NewPeriod<=" + i.ToString() + " AND NewPeriod+BlockLength>=" + i.ToString()))
                    {
                        lim = Convert.ToInt32(dr_2["CourseNumber"]);
                        t = Convert.ToInt32(dr_2["NewTerm"]);
                        otherdays = Convert.ToInt32(dr_2["DaysMask"]);
                        suggteacher = Convert.ToInt32(dr_2["NewTeacher"]);
                        suggroom = Convert.ToInt32(dr_2["NewRoom"]);

                        RefSectionCount[0] = Convert.ToInt32(dr_2["SectionCount1"]);
                        RefSectionCount[1] = Convert.ToInt32(dr_2["SectionCount2"]);
                        RefSectionCount[2] = Convert.ToInt32(dr_2["SectionCount3"]);

                        cmp = 0;
                        // Different term codes overlap when both cover a common term part in
                        // Static_Terms; the same code always overlaps.
                        if (j != t)
                        {
                            DataRow[] drx;
                            DataRow[] dry;
                            drx = dt_terms2.Select("TermCode=" + t.ToString());
                            dry = dt_terms2.Select("TermCode=" + j.ToString());
                            for (int k = 1; k <= 12; k++)
                            {
                                if ( Convert.ToBoolean( drx[0]["IsPart" + k.ToString()] ) && Convert.ToBoolean( dry[0]["IsPart" + k.ToString()] ))
                                {
                                    cmp = 1;
                                }
                            }
                        }
                        else
                        {
                            cmp = 1;
                        }
                        if (cmp > 0)
                        {
                            // Shared meeting days: the shared students add to the score, and a
                            // match on teacher or room marks a conflict.
                            if ((currentperiod & otherdays) > 0)
                            {
                                idx = Convert.ToInt32(dr_2["TermFlag"]);
                                // The placed section's TermFlag picks which of its course's slot
                                // counts to divide by.
                                tt_crscode = RefSectionCount[idx];
                                // lim = the course already placed
                                if (tt_crscode > 0 && NoRefOtherSectionCount[suggterm] > 0)
                                {
                                    mt = smallMatrix[currentcourse, lim];
                                    // For example, 20 shared students, with 2 sections in the
                                    // placed course's slot and 4 in the current one, add 2000/2/4
                                    // = 250; a zero count on either side adds nothing.
                                    score += (mt * 100) / tt_crscode / NoRefOtherSectionCount[suggterm] ;
                                }

                                // if the suggested teacher or suggested room is
                                // the same then there is a time conflict here.
                                if (suggden>0)
                                {
                                    if (suggteacher == suggden)
                                    {
                                        x = true;
                                    }
                                }
                                if (d > 0) 
                                {
                                    if (suggroom == d)
                                    {
                                        y = true;
                                    }
                                }
                            }
                            else
                            {
                                // no common days: the shared students can take both
                                idx = Convert.ToInt32(dr_2["TermFlag"]);
                                // With no common day the same amount is subtracted, so slots that
                                // avoid shared students' days rank better.
                                tt_crscode = RefSectionCount[idx];
                                if (tt_crscode > 0 && NoRefOtherSectionCount[suggterm] > 0)
                                {
                                    mt = smallMatrix[ currentcourse, lim ];
                                    score -= (mt * 100) / tt_crscode / NoRefOtherSectionCount[suggterm];
                                }
                            }
                        }
                    }

                    // getting GUI name
                    guitermstr = ScheduleUtils_thread_safe.GenerateTermDisplayName(0, j);

                    // The label is the full term name, a dash and the period.
                    guitermstr  += " - " + i.ToString();
                    
                    curnm = "";

                    if (x)
                    {
                        curnm += "Tchr";
                    }
                    if (y)
                    {
                        if (curnm.Length > 0)
                        {
                            curnm += " & ";
                        }
                        curnm += "Room";
                    }
                    if (z)
                    {
                        if (curnm.Length > 0)
                        {
                            curnm += " & ";
                        }
                        curnm += "Load";
                    }
                    // adds context to the string;
                    // if all are false, then nothing is appended
                    if (curnm.Length > 0)
                    {
                        // For example, a slot with teacher and room clashes gets " *Tchr & Room
                        // Conflict" added to its label.
                        guitermstr = guitermstr + " *" + curnm + " Conflict";
                    }
                    // add termcode to datafield
                    // later, when the string is selected from the combobox
                    // we pull it off and store it properly in a 'term' variable
                    DataRow drt = stsel.NewRow();
                    drt["Score"] = score;
                    drt["Term"] = j;
                    drt["Period"] = i;
                    drt["TeacherConflict"] = x;
                    drt["RoomConflict"] = y;
                    drt["LoadConflict"] = z;
                    drt["SecDescr"] = guitermstr;
                    // btn_next_Click splits this value at the comma into term and period.
                    drt["ValueRef"] = j.ToString() + "," + i.ToString();
                    stsel.Rows.Add(drt);
                }
            }
        }
        // Ascending: the lowest score, meaning the fewest conflicting shared students, comes
        // first.
        stsel.DefaultView.Sort = "Score";
        curnm = "";
        // currentroom is reused as the index of the slot to select in the sorted list; -1 means
        // none found yet.
        currentroom = -1;  // index of the selected time slot
        teachDisplayOrder = 1;
        roomDisplayOrder = 1;
        loadDisplayOrder = 1;

        // here we check to see if the two year classes are meeting
        // in the same period; and try out the time slots the other half
        // is meeting in to find the first one the teacher and room
        // are free for.
        if (chk_yearsems_same_period.Checked && currentterm == 1)
        {
            // Applies only to type 1 year courses when the same-period option is checked; with
            // ThisIsLanlalixHS, only the listed course numbers qualify.
            bool select_this_row = true;
            if (ThisIsLanlalixHS)
            {
                select_this_row = LanlalixInterestingCourseNumber(currentcourse);

            }

            if (select_this_row)
            {
                // The term of the first candidate row added decides which half this is: term 3
                // looks for placed term-2 sections of the same course, and any other term looks
                // for placed term-3 sections.
                short firstTerm = Convert.ToInt16(stsel.Rows[0]["Term"]);

                bool we_found_something = false;
                // Periods where the other half of the course is already placed.
                List<int> thelist = new List<int>(); // collector of periods
                if (firstTerm == 3)
                {
                    // this section is semester 2; look for the semester 1 half
                    foreach (DataRow dr4 in dt_processed.Rows)
                    {
                        short othrCrs = Convert.ToInt16(dr4["CourseNumber"]);
                        short othrTrm = Convert.ToInt16(dr4["NewTerm"]);

                        if (currentcourse == othrCrs && othrTrm == 2)
                        {
                            thelist.Add(Convert.ToInt16(dr4["NewPeriod"]));
                            we_found_something = true;
                        }
                    }

                    if (we_found_something)
                    {
                        i = 0;
                        // Takes the lowest-score term-3 slot that has no teacher or room conflict
                        // and matches one of the other half's periods. A load conflict does not
                        // block this choice.
                        foreach (DataRowView drv in stsel.DefaultView)
                        {
                            if (Convert.ToInt32(drv["TeacherConflict"]) == 0 && Convert.ToInt32(drv["RoomConflict"]) == 0)
                            {
                                if (currentroom < 0 && Convert.ToInt16(drv["Term"]) == 3)
                                {
                                    if (thelist.Contains(Convert.ToInt16(drv["Period"])))
                                    {
                                        currentroom = i;
                                        teachDisplayOrder = Convert.ToInt32(drv["TeacherConflict"]);
                                        roomDisplayOrder = Convert.ToInt32(drv["RoomConflict"]);
                                        loadDisplayOrder = Convert.ToInt32(drv["LoadConflict"]);
                                    }
                                }
                            }
                            i++;
                        }
                    }
                }
                else
                {
                    foreach (DataRow dr4 in dt_processed.Rows)
                    {
                        // look for the semester 2 half
                        short othrCrs = Convert.ToInt16(dr4["CourseNumber"]);
                        short othrTrm = Convert.ToInt16(dr4["NewTerm"]);

                        if (currentcourse == othrCrs && othrTrm == 3)
                        {
                            thelist.Add(Convert.ToInt16(dr4["NewPeriod"]));
                            we_found_something = true;
                        }
                    }
                    if (we_found_something)
                    {
                        i = 0;
                        // Same search for the term-2 half against placed term-3 sections.
                        foreach (DataRowView drv in stsel.DefaultView)
                        {
                            if (Convert.ToInt32(drv["TeacherConflict"]) == 0 && Convert.ToInt32(drv["RoomConflict"]) == 0)
                            {
                                if (currentroom < 0 && Convert.ToInt16(drv["Term"]) == 2)
                                {
                                    if (thelist.Contains(Convert.ToInt16(drv["Period"])))
                                    {
                                        currentroom = i;
                                        teachDisplayOrder = Convert.ToInt32(drv["TeacherConflict"]);
                                        roomDisplayOrder = Convert.ToInt32(drv["RoomConflict"]);
                                        loadDisplayOrder = Convert.ToInt32(drv["LoadConflict"]);
                                    }
                                }
                            }
                            i++;
                        }
                    }
                }
            }
        } // end if checkbox has been selected and we're working on a year class.

        // Fallback: the lowest-score slot with no teacher or room conflict, even if it has a load
        // conflict.
        if (currentroom < 0)
        {
            i = 0;
            foreach (DataRowView drv in stsel.DefaultView)
            {
                if (Convert.ToInt32(drv["TeacherConflict"]) == 0 && Convert.ToInt32(drv["RoomConflict"]) == 0 )
                {
                    if (currentroom < 0)
                    {
                        currentroom = i;
                        teachDisplayOrder = Convert.ToInt32(drv["TeacherConflict"]);
                        roomDisplayOrder = Convert.ToInt32(drv["RoomConflict"]);
                        loadDisplayOrder = Convert.ToInt32(drv["LoadConflict"]);
                    }
                }
                i++;
            }
        }
        // When every slot conflicts, the lowest-score slot is selected and its flags decide the
        // alert below; with no slots, the flags stay at 1.
        if (currentroom < 0)
        {
            currentroom = 0;
            if (stsel.Rows.Count > 0)
            {
                teachDisplayOrder = Convert.ToInt32(stsel.DefaultView[0]["TeacherConflict"]);
                roomDisplayOrder = Convert.ToInt32(stsel.DefaultView[0]["RoomConflict"]);
                loadDisplayOrder = Convert.ToInt32(stsel.DefaultView[0]["LoadConflict"]);
            }
        }
        DataRow trm1 = trm.Rows[0];
        // Hidden fields carry the section on screen to the Next, Back, teacher and room handlers.
        hdn_course.Value = trm1["CourseNumber"].ToString();
        hdn_section.Value = trm1["SectionID"].ToString();
        // Curr and Total come from the count query above.
        lbl_coursecount.Text = trm1["Curr"].ToString() + "/" + trm1["Total"].ToString() + " Sections to Schedule";
        lbl_currentcourse.Text = trm1["CourseNumDisplay"].ToString() + " " + trm1["CourseName"].ToString();
        lbl_curr_sec_days.Text = trm1["DayString"].ToString();
        lbl_curr_sec_per.Text = trm1["PeriodString"].ToString();
        lbl_curr_sec_term.Text = trm1["TermString"].ToString();


        lbx_coursesections_processed.DataSource = dt_processed;
        lbx_coursesections_processed.DataTextField = "CourseDescr";
        lbx_coursesections_processed.DataBind();
        p = dt_processed.Rows.Count;
        // Selects the last placed section; with none placed the index is -1, which leaves nothing
        // selected.
        lbx_coursesections_processed.SelectedIndex = (p - 1);

        // The sorted view is copied so the dropdown keeps its ordering, with the suggested teacher
        // or the placeholder first.
        ddl_curr_sec_teacher.DataSource = dt_teachers.DefaultView.ToTable();
        ddl_curr_sec_teacher.DataTextField = "Teacher";
        ddl_curr_sec_teacher.DataValueField = "TeacherNumber";
        ddl_curr_sec_teacher.DataBind();


        ddl_curr_sec_room.DataSource = dt_rooms.DefaultView.ToTable();
        ddl_curr_sec_room.DataTextField = "Room";
        ddl_curr_sec_room.DataValueField = "RoomNumber";
        ddl_curr_sec_room.DataBind();

        lbx_sections.DataSource = stsel.DefaultView.ToTable();
        lbx_sections.DataTextField = "SecDescr";
        lbx_sections.DataValueField = "ValueRef";
        lbx_sections.DataBind();
        // Highlights the chosen slot, so Next stores it unless the user picks another.
        if (lbx_sections.Items.Count > 0)
        {
            lbx_sections.SelectedIndex = currentroom;
        }

        rpt_day_load.DataSource = dt_chart_header_sem;
        rpt_day_load.DataBind();

        // we always have to do this = it's the first thing checked in btn_next.
        btn_next.Enabled = true;

        // back button - we also need to not let the button be
        // clicked on the first section because there is no way to
        // deselect the one we are currently looking at.
        if (trm1["Curr"].ToString() == "1")
        {
            // Back needs a processed section to reopen, so it is disabled when nothing has been
            // processed.
            btn_back.Enabled = false;
        }
        else
        {
            btn_back.Enabled = true;
        }

        // controlling alert messages if the section conflicts 
        // for all terms in all periods.
        if (dt.Rows.Count > 0)
        {
            // not automode
            if (!autoMode)
            {
                // Manual mode warns about load first, then about teacher or room; each alert also
                // makes the method return false.
                if (loadDisplayOrder == 1)
                {
                    ForceUserAlert("The best time time to offer this section would put the teacher over the load limit.");
                    no_terms_available = false;
                }
                else if ((teachDisplayOrder == 1) || (roomDisplayOrder == 1))
                {
                    ForceUserAlert("There are no open periods for this teacher and room.");
                    no_terms_available = false;
                }
            }

            // if automode
            else
            {
                // Auto mode stops with an alert when the section has no teacher or no room, then
                // for load, then for teacher or room conflicts.
                if ((suggden == 0) && (d == 0))
                {
                    ForceUserAlert("Please select a teacher and room for this section.");
                    no_terms_available = false;
                }
                else if (d == 0)
                {
                    ForceUserAlert("Please select a room for this section.");
                    no_terms_available = false;
                }
                else if (suggden == 0)
                {
                    ForceUserAlert("Please select a teacher for this section.");
                    no_terms_available = false;
                }
                else if (loadDisplayOrder == 1)
                {
                    ForceUserAlert("Auto-mode has stopped because the best time to offer this section would put the teacher over the load limit.");
                    no_terms_available = false;
                }
                else if ((teachDisplayOrder == 1) || (roomDisplayOrder == 1))
                {
                    ForceUserAlert("Auto-mode has stopped because there are no open periods for this teacher and room.");
                    no_terms_available = false;
                }
            }
        }
        else
        {
            // No section on screen: return false so auto mode ends.
            no_terms_available = false;
        }


        // Both buttons are disabled while an automatic Next postback is pending; the next call
        // enables Next again.
        if (autoMode & no_terms_available)
        {
            btn_back.Enabled = false;
            btn_next.Enabled = false;
        }
        pnl_progress.Visible = true;
        pnl_process_criteria.Visible = false;
        update_panel_progress.Update();
        update_panel_search.Update();
        // True only when a section was shown and no alert was raised, which tells auto mode to
        // continue.
        return no_terms_available;
    }

    /// <summary>
    /// Returns true only for the course numbers listed; it is used only when ThisIsLanlalixHS is
    /// set, to decide whether a year course gets same-period pairing.
    /// </summary>
    private bool LanlalixInterestingCourseNumber(int courseNum)
    {
        bool acceptableCourseForYrClass = false;
        switch (courseNum)
        {
            case 30:
            case 31:
            case 34:
            case 35:
            case 51:
            case 52:
            case 53:
            case 54:
            case 55:
            case 56:
            case 58:
            case 75:
            case 77:
            case 78:
            case 79:
            case 80:
            case 81:
            case 82:
            case 86:
            case 125:
            case 126:
            case 130:
            case 131:
            case 132:
            case 150:
            case 151:
            case 153:
            case 175:
            case 350:
            case 352:
            case 353:
            case 376:
            case 378:
            case 379:
            case 531:
                acceptableCourseForYrClass = true;
                break;
        }
        return acceptableCourseForYrClass;
    }

    protected void ForceUserAlert(string txt)
    {
        // The message is placed inside a single-quoted script string, so it must not contain an
        // apostrophe or line break. Scripts registered under the same type and key count as
        // duplicates, so only one alert per response is emitted.
        string script = "<script language='javascript'>alert('" + txt + "'); </script>";
        ScriptManager.RegisterClientScriptBlock(this, typeof(System.Web.UI.Page), "conflictnotice", script, false);
    }

    // keeps only a whole number from a posted value for use in sql text
    protected static string SqlIntValue(string val)
    {
        // Parses the value with int.TryParse and writes the number back; for example, "12" stays
        // "12" and "" or "abc" becomes "0".
        int n;
        if (int.TryParse(val, out n))
        {
            return n.ToString();
        }
        return "0";
    }

    // pulled into smaller method
    protected TeacherRoomLoad GetCurrentTeacherLoad(int cur_teacher)
    {
        string tablename_static_terms = "Static_Terms";
        // Counts the teacher's placed sections into a load grid: each part covered by the
        // section's term, at its starting period, on each meeting day. For example, a term
        // covering parts 1 to 6 on days 1 and 3 adds 12 counts.
        TeacherRoomLoad toldle = new TeacherRoomLoad();
        DataTable dtf = DataAccess.RunSqlQuerywithDataTable("SELECT s.NewTerm , s.NewPeriod , s.DaysMask , t.IsPart1, t.IsPart2, t.IsPart3, t.IsPart4, t.IsPart5, t.IsPart6 , t.IsPart7, t.IsPart8, t.IsPart9, t.IsPart10, t.IsPart11, t.IsPart12 FROM " + schedule_aid_temp + " s JOIN " + tablename_static_terms + " t ON s.NewTerm = t.TermCode WHERE s.NewTeacher = " + cur_teacher.ToString() + " AND s.ProcessedFlag > 0;");
        int std1 = 0, dp2 = 0;
        foreach (DataRow dr_4 in dtf.Rows)
        {
            // Only the starting period NewPeriod is counted; block length is not.
            std1 = Convert.ToInt32(dr_4["NewPeriod"]);
            dp2 = Convert.ToInt32(dr_4["DaysMask"]);

            // A part counts when Static_Terms marks it for the section's term.
            for ( int l7 = 1; l7 <= 12; l7++)
            {
                if (Convert.ToBoolean(dr_4["IsPart" + l7.ToString()]) ) {
                    for (int l71 = 1; l71 <= day_ct; l71++)
                    {
                        if ((dp2 & Convert.ToInt32(Math.Pow((double)2, (double)l71))) > 0)
                        {
                            toldle.Increment(l7, std1, l71);
                        }
                    }
                }
            }
        }

        return toldle;
    }


    // pulled into smaller method
    //
    // note:  might want to combine this into one method that
    // can return either room or teacher.
    protected TeacherRoomLoad GetCurrentRoomLoad(int cur_room)
    {
        string tablename_static_terms = "Static_Terms";
        // Same grid as the teacher load, built from sections whose NewRoom matches.
        TeacherRoomLoad toldle = new TeacherRoomLoad();
        DataTable dtf = DataAccess.RunSqlQuerywithDataTable("SELECT s.NewTerm , s.NewPeriod , s.DaysMask , t.IsPart1, t.IsPart2, t.IsPart3, t.IsPart4, t.IsPart5, t.IsPart6 , t.IsPart7, t.IsPart8, t.IsPart9, t.IsPart10, t.IsPart11, t.IsPart12 FROM " + schedule_aid_temp + " s JOIN " + tablename_static_terms + " t ON s.NewTerm = t.TermCode WHERE s.NewRoom = " + cur_room.ToString() + " AND s.ProcessedFlag > 0;");
        int std1 = 0, dp2 = 0;
        foreach (DataRow dr_4 in dtf.Rows)
        {
            std1 = Convert.ToInt32(dr_4["NewPeriod"]);
            dp2 = Convert.ToInt32(dr_4["DaysMask"]);

            for ( int l7 = 1; l7 <= 12; l7++)
            {
                if (Convert.ToBoolean(dr_4["IsPart" + l7.ToString()]) )
                {
                    for ( int l71 = 1; l71 <= day_ct; l71++)
                    {
                        if ((dp2 & Convert.ToInt32(Math.Pow((double)2, (double)l71))) > 0)
                        {
                            toldle.Increment(l7, std1, l71);
                        }
                    }
                }
            }
        }

        return toldle;
    }

    protected bool CurrentTeacherWouldBeOverInTerm(int PerDayLimit, int suggTerm, int suggPer, int dayMask, int blcklen, TeacherRoomLoad tchr)
    {
        // cl and ck are the first and last term part of the proposed term; a term code not listed
        // leaves both at 0, so only part 0, which is never filled, is checked.
        int cl = 0, ck = 0;

        // tchr is the TeacherRoomLoad object returned from GetCurrentTeacherLoad
        //
        // cl / ck = first and last term part of the suggested term
           switch (suggTerm)
        {
            case 2: // S1
                cl = 1;
                ck = 6;
                break;
            case 3: // S2
                cl = 7;
                ck = 12;
                break;
            case 4: // Q1
                cl = 1;
                ck = 3;
                break;
            case 5: // Q2
                cl = 4;
                ck = 6;
                break;
            case 6: // Q3
                cl = 7;
                ck = 9;
                break;
            case 7: // Q4
                cl = 10;
                ck = 12;
                break;
            case 8: // Tri1
                cl = 1;
                ck = 4;
                break;
            case 9: // Tri2
                cl = 5;
                ck = 8;
                break;
            case 10: // Tri3
                cl = 9;
                ck = 12;
                break;
            case 11: // H1
                cl = 1;
                ck = 2;
                break;
            case 12: // H2
                cl = 3;
                ck = 4;
                break;
            case 13: // H3
                cl = 5;
                ck = 6;
                break;
            case 14: // H4
                cl = 7;
                ck = 8;
                break;
            case 15: // H5
                cl = 9;
                ck = 10;
                break;
            case 16: // H6
                cl = 11;
                ck = 12;
                break;
            default:
                break;
        }

        // ctr adds up meetings and lim the allowance, over every part of the term.
        int ctr = 0;
        int lim = 0;


        // For each part, all existing meetings in every period are added, plus one for each
        // proposed day when the period matches suggPer.
        for (int i = cl; i <= ck; i++)
        {
            for (int j = 0; j <= school_periods_per_day; j++)
            {
                ctr += tchr.DayCount(i, j);
                for (int k = 0; k <= day_ct; k++)
                {
                    if ( (dayMask & Convert.ToInt32(Math.Pow((double)2, (double)k))) > 0)
                    {
                        if (j == suggPer)
                        {
                            ctr++;
                        }
                    }
                }
            }

            // The allowance is PerDayLimit × days for each part. For example, the six parts of
            // term 2 with limit 5 and 5 days give 150; a load of 140 plus 3 proposed days per part
            // gives 158, which is over.
            lim += PerDayLimit * day_ct;
        }

        // Equal to the limit is still allowed; only a larger count is over.
        if (ctr > lim)
        {
            return true;
        }
        else
        {
            return false;
        }
    }




    protected DataSet LoadCourseSections()
    {
        // Builds the five tables of ds_courses_master, in the order the other methods index them.
        string tablename_courses = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");
        string tablename_coursesections = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections");
        string tablename_coursesectionsterms = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSectionsTerms");
        string tablename_coursesectionsdays = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSectionsDays");
        string tablename_coursesectionsperiods = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSectionsPeriods");
        string tablename_static_terms = "Static_Terms";
        string qry = "SELECT cs.CourseNum AS CourseNumber ";
        // From school year 2021 on, the display number comes from the user course ID cast to an
        // integer; before that, it is the course number.
        if (Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]) >= 2021)
        {
            qry += ", CAST(c.UserCourseID AS SIGNED) AS CourseNumDisplay ";
        }
        else
        {
            qry += ", c.CourseNum AS CourseNumDisplay ";
        }
        // The zero columns are placeholders that TallyTermCount, GetSchedAid2 and the section
        // flagging fill in later.
        qry += ", cs.SectionID , c.CourseName , c.CourseTermType , cs.TermCode , cs.Period , cs.Teacher , cs.Room , c.BlockLength , 0 AS TermCount , 0 AS TermFlag , 0 AS Score , 0 AS ForcedIntoTermAndPeriod , 0 AS ProcessedFlag , 0 AS TermMask , 0 AS DaysMask , 0 AS PeriodMask";
        qry += " FROM " + tablename_coursesections;
        qry += " cs JOIN " + tablename_courses + " c ON cs.CourseNum = c.CourseNum;";

        DataTable dt_sects = DataAccess.RunSqlQuerywithDataTable(qry);
        DataTable dt_terms = DataAccess.RunSqlQuerywithDataTable("SELECT * FROM " + tablename_coursesectionsterms + ";");
        DataTable dt_days = DataAccess.RunSqlQuerywithDataTable("SELECT * FROM " + tablename_coursesectionsdays + ";");
        DataTable dt_periods = DataAccess.RunSqlQuerywithDataTable("SELECT * FROM " + tablename_coursesectionsperiods + ";");

        // Builds the MAX expressions for parts 1 to 12, so the grouped query gives 1 for a part
        // when any eligible term of the section covers it.
        string x_qry = "";
        for ( int i=1; i <= 12; i++){
            x_qry += ", MAX(CAST(st.IsPart" + i.ToString() + " AS SIGNED)) AS IsPart" + i.ToString() +  " ";
        }

        DataTable dt_terms2 = DataAccess.RunSqlQuerywithDataTable("SELECT cst.CourseNum , cst.SectionID " + x_qry + "FROM " + tablename_coursesectionsterms + " cst JOIN " + tablename_static_terms + " st ON cst.TermCode = st.TermCode AND cst.IsEligible <> 0 GROUP BY cst.CourseNum, cst.SectionID;");
        // Table positions: 0 sections, 1 terms, 2 days, 3 periods, 4 part coverage.
        return new DataSet() { Tables = { dt_sects, dt_terms, dt_days, dt_periods, dt_terms2 } };
    }


    protected DataTable LoadStudentsInGradeRange(int gfrom, int gto)
    {
        // Students of the current building in the inclusive grade range with IsMember above zero;
        // for the client tested by IsTCUHS, building 10 is added.
        int ix = Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number);
        string tablename_students = SqlTableDefinitions.GetAYearTablename("Students");

        string qry = "SELECT * FROM " + tablename_students + " WHERE DbBuildingNumber= " + ix.ToString() + " AND Grade >= " + gfrom.ToString() + " AND Grade <= " + gto.ToString() + " AND IsMember > 0;";
        if (IsTCUHS())
        {
            qry = "SELECT * FROM " + tablename_students + " WHERE DbBuildingNumber IN (10," + ix.ToString() + ") AND Grade >= " + gfrom.ToString() + " AND Grade <= " + gto.ToString() + " AND IsMember > 0;";
        }

        return DataAccess.RunSqlQuerywithDataTable(qry);
    }


    protected DataTable LoadStudentSchedForTimeframe(string sturefnum, int timeFrame)
    {
        // Loads one student's request rows; TermCodeNorm is 0 when the section has no term or no
        // matching section row.
        string tablename_schedulegrades = SqlTableDefinitions.GetAYearTablename("ScheduleGrades");
        string tablename_coursesections = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections");
        DataTable dt_stu_scheds = DataAccess.RunSqlQuerywithDataTable("SELECT sg.Courses, IF(ISNULL(cs.TermCode),0,cs.TermCode) AS TermCodeNorm , 1 AS InTimeFrame FROM " + tablename_schedulegrades + " sg LEFT JOIN " + tablename_coursesections + " cs ON sg.Courses = cs.CourseNum AND sg.Sections = cs.SectionID WHERE sg.StuRefNum = " + sturefnum + ";");


        // Timeframe 0 keeps every row; timeframes 1 to 3 keep only rows whose term passes the
        // matching term test.
        foreach (DataRow dr in dt_stu_scheds.Rows)
        {
            int x = Convert.ToInt16(dr["TermCodeNorm"]);
            switch (timeFrame)
            {
                case 1:
                    
                    if (!ScheduleUtils_thread_safe.IsSem2Term(x))
                    {
                        dr["InTimeFrame"] = 0;
                    }
                    break;
                case 2:
                    if (!ScheduleUtils_thread_safe.IsTri2orTri3Term(x))
                    {
                        dr["InTimeFrame"] = 0;
                    }
                    break;
                case 3:
                    if (!ScheduleUtils_thread_safe.IsTri3Term(x))
                    {
                        dr["InTimeFrame"] = 0;
                    }
                    break;
            }
        }
        // The filtered copy is returned, so rows marked out of timeframe are dropped.
        dt_stu_scheds.DefaultView.RowFilter = "InTimeFrame>0";
        return dt_stu_scheds.DefaultView.ToTable();
    }


    protected DataTable LoadAllStudentSchedsForTimeframe(int gfrom, int gto, int timeFrame)
    {
        // Loads the request rows of all students in the range in one query, with the course term
        // type and an IgnoreYrDupsFlag column of 0 for the duplicate check in GetSchedAid2.
        string tablename_schedulegrades = SqlTableDefinitions.GetAYearTablename("ScheduleGrades");
        string tablename_students = SqlTableDefinitions.GetAYearTablename("Students");
        string tablename_coursesections = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections");
        string tablename_courses = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");
        int ix = Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number);

        // Same building, grade and member filter as LoadStudentsInGradeRange, so both tables cover
        // the same students.
        string qry = "SELECT sg.StuRefNum , sg.Courses , sg.Sections , IF(ISNULL(cs.TermCode),0,cs.TermCode) AS TermCodeNorm , c.CourseTermType , 1 AS InTimeFrame , 0 AS IgnoreYrDupsFlag FROM " + tablename_schedulegrades + " sg JOIN " + tablename_students + " s ON sg.StuRefNum=s.StuRefNum JOIN " + tablename_courses + " c ON sg.Courses=c.CourseNum LEFT JOIN " + tablename_coursesections + " cs ON sg.Courses = cs.CourseNum AND sg.Sections=cs.SectionID WHERE s.DbBuildingNumber = " + ix.ToString() + " AND s.Grade >= " + gfrom.ToString() + " AND s.Grade <= " + gto.ToString() + " AND s.IsMember > 0;";
        if (IsTCUHS())
        {
            qry = "SELECT sg.StuRefNum , sg.Courses , sg.Sections , IF(ISNULL(cs.TermCode),0,cs.TermCode) AS TermCodeNorm , c.CourseTermType , 1 AS InTimeFrame , 0 AS IgnoreYrDupsFlag FROM " + tablename_schedulegrades + " sg JOIN " + tablename_students + " s ON sg.StuRefNum=s.StuRefNum JOIN " + tablename_courses + " c ON sg.Courses=c.CourseNum LEFT JOIN " + tablename_coursesections + " cs ON sg.Courses = cs.CourseNum AND sg.Sections=cs.SectionID WHERE s.DbBuildingNumber IN (10," + ix.ToString() + ") AND s.Grade >= " + gfrom.ToString() + " AND s.Grade <= " + gto.ToString() + " AND s.IsMember > 0;";
        }
        DataTable dt_stu_scheds = DataAccess.RunSqlQuerywithDataTable(qry);

        // Timeframe filtering works as in LoadStudentSchedForTimeframe; term code 0 is passed to
        // the same tests.
        foreach (DataRow dr in dt_stu_scheds.Rows)
        {
            int x = Convert.ToInt16(dr["TermCodeNorm"]);
            switch (timeFrame)
            {
                case 1:
                    if (!ScheduleUtils_thread_safe.IsSem2Term(x))
                    {
                        dr["InTimeFrame"] = 0;
                    }
                    break;
                case 2:
                    if (!ScheduleUtils_thread_safe.IsTri2orTri3Term(x))
                    {
                        dr["InTimeFrame"] = 0;
                    }
                    break;
                case 3:
                    if (!ScheduleUtils_thread_safe.IsTri3Term(x))
                    {
                        dr["InTimeFrame"] = 0;
                    }
                    break;
            }
        }
        dt_stu_scheds.DefaultView.RowFilter = "InTimeFrame>0";
        return dt_stu_scheds.DefaultView.ToTable();
    }


    protected ErrCourse MakeSureYearCoursesHaveATerm(DataTable dt_crssec)
    {
        int vct, termcd;
        // Stops at the first bad row: type 1 needs term 2 or 3, type 17 needs 8, 9 or 10, and
        // other types are not checked.
        ErrCourse errcrs = new ErrCourse();
        errcrs.crsFound = false;
        foreach (DataRow dr in dt_crssec.Rows)
        {
            vct = Convert.ToInt16(dr["CourseTermType"]);
            if (Convert.IsDBNull(dr["TermCode"]))
            {
                termcd = 0;
            }
            else
            {
                termcd = Convert.ToInt16(dr["TermCode"]);
            }
            if (vct == 1)
            {
                // semester year courses need a sem 1 or sem 2 term code
                if (termcd != 2 && termcd != 3)
                {
                    errcrs.crsName = dr["CourseName"].ToString();
                    errcrs.crsNum = Convert.ToInt16(dr["CourseNumber"]);
                    errcrs.CourseNumDisplay = dr["CourseNumDisplay"].ToString();
                    errcrs.crsFound = true;
                    break;
                }
            }
            else if (vct== 17)
            {
                // term 8,9,10
                // tri 1,2,3
                if (termcd != 8 && termcd != 9 && termcd != 10)
                {
                    errcrs.crsName = dr["CourseName"].ToString();
                    errcrs.crsNum = Convert.ToInt16(dr["CourseNumber"]);
                    errcrs.CourseNumDisplay = dr["CourseNumDisplay"].ToString();
                    errcrs.crsFound = true;
                    break;
                }
            }
        }
        return errcrs;
    }


    protected ErrCourse MakeSureYearCoursesHaveCorrectTerm(DataSet ds_courses)
    {

        int vct;
        int termcd;
        // Every type 1 or 17 section must have its own TermCode listed as eligible in the terms
        // table. For example, a type 1 section with TermCode 3 but no eligible term-3 row fails.
        ErrCourse errcrs = new ErrCourse();
        string qry;
        errcrs.crsFound = false;

        foreach (DataRow dr in ds_courses.Tables[0].Rows)
        {
            vct = Convert.ToInt16(dr["CourseTermType"]);
            if (Convert.IsDBNull(dr["TermCode"]))
            {
                termcd = 0;
            }
            else
            {
                termcd = Convert.ToInt16(dr["TermCode"]);
            }
            // The filter is built per section and extended with the term code and eligibility.
            qry = "CourseNum=" + dr["CourseNumber"].ToString();
            qry += " AND SectionID=" + dr["SectionID"].ToString();
            if (vct == 1)
            {
                switch (termcd)
                {
                    case 2:
                        qry += " AND TermCode=" + 2 + " AND IsEligible>0";
                        if (ds_courses.Tables[1].Select(qry).Length == 0)
                        {
                            errcrs.crsName = dr["CourseName"].ToString();
                            errcrs.crsNum = Convert.ToInt16(dr["CourseNumber"]);
                            errcrs.CourseNumDisplay = dr["CourseNumDisplay"].ToString();
                            errcrs.crsFound = true;
                        }
                        break;
                    case 3:  // Semesters
                        qry += " AND TermCode=" + 3 + " AND IsEligible>0";
                        if (ds_courses.Tables[1].Select(qry).Length == 0)
                        {
                            errcrs.crsName = dr["CourseName"].ToString();
                            errcrs.crsNum = Convert.ToInt16(dr["CourseNumber"]);
                            errcrs.CourseNumDisplay = dr["CourseNumDisplay"].ToString();
                            errcrs.crsFound = true;
                        }
                        break;
                    // A year course with any other term code fails at once, including 0 for no
                    // term.
                    default:
                        errcrs.crsName = dr["CourseName"].ToString();
                        errcrs.crsNum = Convert.ToInt16(dr["CourseNumber"]);
                        errcrs.CourseNumDisplay = dr["CourseNumDisplay"].ToString();
                        errcrs.crsFound = true;
                        break;
                }
            }
            if (vct == 17)
            {
                switch (termcd)
                {
                    case 8:
                        qry += " AND TermCode=" + 8 + " AND IsEligible>0";
                        if (ds_courses.Tables[1].Select(qry).Length == 0)
                        {
                            errcrs.crsName = dr["CourseName"].ToString();
                            errcrs.crsNum = Convert.ToInt16(dr["CourseNumber"]);
                            errcrs.CourseNumDisplay = dr["CourseNumDisplay"].ToString();
                            errcrs.crsFound = true;
                        }
                        break;
                    case 9:
                        qry += " AND TermCode=" + 9 + " AND IsEligible>0";
                        if (ds_courses.Tables[1].Select(qry).Length == 0)
                        {
                            errcrs.crsName = dr["CourseName"].ToString();
                            errcrs.crsNum = Convert.ToInt16(dr["CourseNumber"]);
                            errcrs.CourseNumDisplay = dr["CourseNumDisplay"].ToString();
                            errcrs.crsFound = true;
                        }
                        break;
                    case 10:
                        qry += " AND TermCode=" + 10 + " AND IsEligible>0";
                        if (ds_courses.Tables[1].Select(qry).Length == 0)
                        {
                            errcrs.crsName = dr["CourseName"].ToString();
                            errcrs.crsNum = Convert.ToInt16(dr["CourseNumber"]);
                            errcrs.CourseNumDisplay = dr["CourseNumDisplay"].ToString();
                            errcrs.crsFound = true;
                        }
                        break;
                    default:
                        errcrs.crsName = dr["CourseName"].ToString();
                        errcrs.crsNum = Convert.ToInt16(dr["CourseNumber"]);
                        errcrs.CourseNumDisplay = dr["CourseNumDisplay"].ToString();
                        errcrs.crsFound = true;
                        break;
                }
            }
            // Stops at the first failure, so only one course is reported.
            if (errcrs.crsFound)
            {
                break;
            }
        }
        return errcrs;
    }


    protected void TallyTermCount(DataSet ds_courses, int theTimeframe)
    {
        // TermCount is the number of eligible terms that fall in the timeframe; with timeframe 0,
        // a section eligible for three terms gets 3.
        int ct;
        foreach (DataRow cdr in ds_courses.Tables[0].Rows)
        {
            string qry = "CourseNum=" + cdr["CourseNumber"].ToString();
            qry += " AND SectionID=" + cdr["SectionID"].ToString();
            qry += " AND IsEligible>0";
            DataRow[] datx = ds_courses.Tables[1].Select(qry);
            ct = 0;
            foreach (DataRow sdr in datx)
            {
                int x = Convert.ToInt16(sdr["TermCode"]);
                // Uses the same term tests as TestTermInTimeFrame.
                switch (theTimeframe)
                {
                    case 0:
                        ct++;
                        break;
                    case 1:
                        if (ScheduleUtils_thread_safe.IsSem2Term(x))
                        {
                            ct++;
                        }
                        break;
                    case 2:
                        if (ScheduleUtils_thread_safe.IsTri2orTri3Term(x))
                        {
                            ct++;
                        }
                        break;
                    case 3:
                        if (ScheduleUtils_thread_safe.IsTri3Term(x))
                        {
                            ct++;
                        }
                        break;
                }
            }
            cdr["TermCount"] = ct;
        }
    }

    protected int GetYearCourseNumOfSections(int crs, int termcode, WorkAreaStruct cwa, DataTable dt_course)
    {
        // Counts the course's sections with exactly this TermCode and marks each one usable; for
        // example, three sections in term 2 return 3.
        int ct = 0;
        int v;
        DataRow[] dra = dt_course.Select("CourseNumber=" + crs.ToString() + " AND TermCode=" + termcode.ToString());
        if (dra.Length > 0)
        {
            foreach (DataRow cdr in dra)
            {
                v = Convert.ToInt32(cdr["SectionID"]);
                cwa.useSectionIDs[v] = true;
                ct++;
            }
        }
        return ct;
    }

    protected int GetNumberOfTimeFrameSections(int crs, int timeframe, WorkAreaStruct cwa, DataSet ds_course_data)
    {
        // Walks the course's sections, counting and marking those that fit the timeframe.
        int rslt = 0;
        rslt = 0;
        int secid, crstrmc;
        DataRow[] sec_rows;
        sec_rows = ds_course_data.Tables[0].Select("CourseNumber=" + crs.ToString());
        foreach (DataRow cdr in sec_rows)
        {
            if (Convert.IsDBNull(cdr["TermCode"]))
            {
                crstrmc = 0;
            }
            else
            {
                crstrmc = Convert.ToInt32(cdr["TermCode"]);
            }
            secid = Convert.ToInt32(cdr["SectionID"]);
            DataRow[] termca = ds_course_data.Tables[1].Select("CourseNum=" + crs.ToString() +
                " AND SectionID=" + secid.ToString() + " AND IsEligible>0");
            // A section without a fixed term counts when at least one eligible term fits the
            // timeframe.
            if (crstrmc == 0)
            {
                if (termca.Length > 0)
                {
                    foreach (DataRow tdr in termca)
                    {
                        if (TestTermInTimeFrame(timeframe, Convert.ToInt32(tdr["TermCode"])))
                        {
                            cwa.useSectionIDs[secid] = true;
                            rslt++;
                            break;
                        }
                    }
                }
                // A section just marked moves on to the next one; otherwise the loop ends, and the
                // remaining sections are not examined.
                if (cwa.useSectionIDs[secid])
                {
                    continue;
                }
                break;
            }
            else
            {
                // A fixed-term section counts only when its term fits and TermCount is above zero;
                // a fitting term with TermCount 0 ends the loop.
                if (TestTermInTimeFrame(timeframe, crstrmc))
                {
                    if (Convert.ToInt32(cdr["TermCount"]) > 0)
                    {
                        cwa.useSectionIDs[secid] = true;
                        rslt++;
                    }
                    else
                    {
                        break;
                    }
                }
            }
        }
        return rslt;
    }


    protected bool TestTermInTimeFrame(int timeframe, int termcode)
    {
        // Timeframe 0 accepts every term, and codes other than 0 to 3 accept none.
        bool ok = false;
        switch (timeframe)
        {
            case 0:
                ok = true;
                break;
            case 1:
                ok = ScheduleUtils_thread_safe.IsSem2Term(termcode);
                break;
            case 2:
                ok = ScheduleUtils_thread_safe.IsTri2orTri3Term(termcode);
                break;
            case 3:
                ok = ScheduleUtils_thread_safe.IsTri3Term(termcode);
                break;
        }
        return ok;
    }


    protected bool SectionIsForcedIntoPeriodAndTerm(int crs, int sec, int termcount, DataTable dt_periods)
    {
        // A section is fixed to one slot only when exactly one term counts in the timeframe and
        // exactly one period is eligible.
        bool ok = false;
        bool ok2 = false;
        if (termcount == 1)
        {
            ok = true;
            if (dt_periods.Select("CourseNum=" + crs.ToString() + " AND SectionID=" + sec.ToString() + " AND IsEligible>0").Length == 1)
            {
                ok2 = true;
            }
        }
        return ok && ok2;
    }


    protected void ProcessError(string str1, string str2)
    {
        // Shows the two lines of error text and refreshes the criteria panel.
        errLabel1.Text = str1;
        errLabel2.Text = str2;
        update_panel_search.Update();
    }

    // TCUHS = 1204
    protected bool IsTCUHS()
    {
        // The client number is compared against a single value.
        return (Lic_Specs.GetClientNumAsLong() == 1204);
    }
    protected void btn_TCUHS_CopyCrsData_Click(object sender, EventArgs e)
    {
        // Replaces the building-10 section rows of shared courses with the current building's rows
        // for those courses.
        string tablename_students = SqlTableDefinitions.GetAYearTablename("Students");
        string tablename_schedulegrades = SqlTableDefinitions.GetAYearTablename("ScheduleGrades");
        string hs_tablename_courses = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");
        string hs_tablename_coursesections = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections");
        // Building 10 tables are named through the building overload of the table-name helper.
        int ms_bld = 10;  // Middle School  Building number
        string ms_tablename_courses = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses", ms_bld);
        string ms_tablename_coursesections = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections", ms_bld);

        // back up the table
        SqlGenericFunctions.CreateTableBackup(ms_tablename_coursesections);

        // The building-10 sections table is backed up before its rows are deleted.
        string qry;
        int cn;

        // first, go and delete all the sections from the MS data file
        // for courses that exist in the HS file
        qry = "SELECT DISTINCT hscs.CourseNum FROM " + hs_tablename_coursesections
            + " hscs JOIN " + tablename_schedulegrades
            + " sg ON sg.Courses = hscs.CourseNum JOIN "
            + tablename_students
            + " s ON s.sturefnum=sg.sturefnum JOIN " + hs_tablename_courses
            + " hsc ON hsc.CourseNum=hscs.CourseNum JOIN "
            + ms_tablename_courses + " msc ON msc.CourseNum=hsc.CourseNum AND msc.CourseName=hsc.CourseName WHERE s.dbbuildingnumber="
            + ms_bld.ToString() + " GROUP BY courses;";
        // Courses picked are those requested by building-10 students and present in both
        // buildings' course tables with the same number and name; all of their building-10
        // sections are deleted.
        foreach (DataRow dr in DataAccess.RunSqlQuerywithDataTable(qry).Rows)
        {
            cn = Convert.ToInt32(dr["CourseNum"]);
            DataAccess.RunNonQueryTransaction("DELETE FROM " + ms_tablename_coursesections + " WHERE CourseNum = " + cn.ToString() + ";");
        }
        // then copy the HS sections of those courses into the MS file
        qry = "INSERT INTO " + ms_tablename_coursesections + " SELECT hscs.* FROM " + hs_tablename_coursesections + " hscs JOIN (SELECT DISTINCT hscs.CourseNum FROM " + hs_tablename_coursesections + " hscs JOIN " + tablename_schedulegrades + " sg ON sg.Courses = hscs.CourseNum JOIN " + tablename_students + " s ON s.sturefnum=sg.sturefnum JOIN " + hs_tablename_courses + " hsc ON hsc.CourseNum=hscs.CourseNum JOIN " + ms_tablename_courses + " msc ON msc.CourseNum=hsc.CourseNum AND msc.CourseName=hsc.CourseName WHERE s.dbbuildingnumber=" + ms_bld.ToString() + " GROUP BY courses ) crss ON crss.CourseNum=hscs.CourseNum;";
        DataAccess.RunNonQueryTransaction(qry);

        // Registered under its own key, so this confirmation does not collide with the
        // conflictnotice alerts.
        string Fscript = "<script language='javascript'>alert('The course data has been copied.'); </script>";
        ScriptManager.RegisterClientScriptBlock(this, typeof(System.Web.UI.Page), "CopyCourseData", Fscript, false);
    }
}
