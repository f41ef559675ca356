/*
 * Shows one student's schedule rows in a grid, lets the user edit each row's from and to dates,
 * and saves those edits only when no one else has changed the row in the meantime. On first load
 * it reads the sort preference, fills the grade filter and student picker, and picks a student.
 * ChangingStudents fills the header labels and calls LoadStudentGrades, which queries the
 * schedule, puts it in term order, caches section, enrollment and days-met tables in Session and
 * binds gv_main. Binding each row calls gv_main_OnRowDataBound, which uses LoadCourseSections
 * (reading those Session tables) to label the section and draws border lines between term groups.
 * Saving compares the dates in each row with hidden copies, checks each row's UpdateDate, runs all
 * accepted updates in one transaction, then rebinds and paints conflicting rows red. ViewState,
 * Session keys and two hidden fields carry state between postbacks, so LoadStudentGrades must run
 * before any grid binding.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data.SqlClient;
using System.Configuration;
using System.Web.Security;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls.WebParts;
using System.Drawing;
using NorleTro;
using ElsaVo;
using TelmeLio;

using Telerik.Web.UI;

public partial class edit_schedules_with_day_span : System.Web.UI.Page
{
    /// <summary>
    /// Current student's StudentID, kept in ViewState so it survives postbacks; returns an empty
    /// string until it is first set. ChangingStudents sets it, LoadStudentGrades turns it into the
    /// query key, and the previous/next buttons use it to find the current position in the student
    /// list.
    /// </summary>
    public string pStuIDNum
    {
        get
        {
            string sTeacherID = (string)ViewState["pStuIDNum"];
            if (sTeacherID != null)
            {
                return sTeacherID;
            }
            else
            {
                return string.Empty;
            }
        }
        set
        {
            ViewState["pStuIDNum"] = value;
        }
    }
    /// <summary>
    /// Term grouping preference, kept in ViewState and 0 when unset. Page_Load copies the admin
    /// setting here and into hdn_sort_schedule_by; LoadStudentGrades passes this value to the
    /// SemTri calculation, and row binding reads the hidden field to choose semester (0), trimester
    /// (1), quarter (2) or hexter (3) grouping.
    /// </summary>
    public int SortSchedulesBy
    {
        get
        {
            if (ViewState["SortSchedulesBy"] == null)
            {
                return 0;
            }
            else
            {
                return (int)ViewState["SortSchedulesBy"];
            }
        }
        set
        {
            ViewState["SortSchedulesBy"] = value;
        }
    }
    /// <summary>
    /// All setup happens only on the first request; later postbacks are handled by the control
    /// event handlers, which depend on the ViewState and Session values stored here.
    /// </summary>
    protected void Page_Load(object sender, System.EventArgs e)
    {
        if (!(IsPostBack))
        {
            // A district login only gets the in-district panel; the rest of this method runs for a
            // building login.
            if (!(BririVio.Lic_Specs.LoggedIntoDistrict()))
            {
                this.pnl_notindistrict.Visible = true;
                this.pnl_indistrict.Visible = false;
            }
            else
            {
                this.pnl_notindistrict.Visible = false;
                this.pnl_indistrict.Visible = true;
                // Ends setup here for a district login, so nothing below runs in that case.
                return;
            }
            //check if the admin is loged in user
            CurrentUserSettings curr_user_object = ((CurrentUserSettings)(HttpContext.Current.Session["currUserObject"]));
            // The user object is placed in Session at sign-in; without it the user goes to the
            // timeout page. Response.Redirect(url) ends the response, so the privilege check below
            // does not run on a null object.
            if (curr_user_object == null)
            {
                HttpContext.Current.Response.Redirect("~/Session_Time_out.aspx");
            }
            //---check the authorization 
            //if the user has 3 meaning 'Unauthorized User' no access to grades then end the session.
            if (curr_user_object.GradesPriv == 3 || curr_user_object.SchedulesPriv == 3)
            {
                HttpContext.Current.Response.Redirect("~/NotAuth.aspx");
            }
            //check if user has right to view this page
            bool blnCanSeeSch = CurrentUserSettings.GetCurrentUserPriv(BririVio.CurrentUserSettings.CON_PRIV_SCHEDULES);

            // Reads the first admin settings row; the sort value goes into both the hidden field
            // (read by row binding) and ViewState (read by LoadStudentGrades), and both must be
            // set before the first bind below.
            DataTable tblAdminSettings = PrireTia.Common.LoadAdminSettings();
            int sort_by = Convert.ToInt32(tblAdminSettings.Rows[0]["SortScheduleByPreference"]);
            hdn_sort_schedule_by.Value = sort_by.ToString();
            this.SortSchedulesBy = sort_by;
            // The grade list must be bound first because LoadStudents reads
            // ddl_grades.SelectedValue; with "All" inserted at index 0, the first load lists all
            // students.
            LoadGrades();
            String StartingStudentId = LoadStudents();
            string testsession = "0";
            // "0" means no student has been chosen earlier in this session.
            if (Session["studentID"] == null)
            {
                testsession = "0";
            }
            else
            {
                testsession = Session["studentID"].ToString();
            }
            // With no earlier choice, the first student of the current list is shown.
            if (testsession == "0")
            {
                this.wc_students.SelectedValue = StartingStudentId;
            }
            else
            {
                this.wc_students.SelectedValue = testsession;
                this.pnl_student.Visible = true;
                // If the combo has no selected value after the stored ID is assigned, the page
                // falls back to the first student of the list.
                if (wc_students.SelectedValue == "")
                {
                    this.wc_students.SelectedValue = StartingStudentId;
                }
            }

            // Keeps the session in step with what is shown, so the picker's empty-selection path
            // can reload the same student.
            this.Session["studentID"] = wc_students.SelectedValue;
            // Loads labels, the schedule grid and the cached section tables for the chosen
            // student.
            ChangingStudents(wc_students.SelectedValue.ToString());
            // Row binding counts empty rows in this hidden field; setting it to 0 lets the next
            // bind treat its first empty row as the first one.
            hdn_empty_row_counter.Value = "0";
            this.update_panel_search.Update();
            string student_id, student_name = "";
            student_id = this.lbl_student_id_data.Text;
            student_name = this.lbl_student_name_data.Text;
            // The print links carry the displayed student ID and name in the query string;
            // ChangingStudents builds them again whenever the student changes.
            lb_print_schedule.PostBackUrl = "print_schedules.aspx?esg=1&StudentID=" + student_id + "&StudentName=" + student_name;
            lb_print_transcript.PostBackUrl = "print_transcripts.aspx?esg=1&StudentID=" + student_id + "&StudentName=" + student_name;
            wc_students.Focus();
        }
    }

    /// <summary>
    /// Returns the course and section columns for one course number and one section ID, with a
    /// missing grading scheme or term code given as 0. The inner JOIN means no row is returned when
    /// the section does not exist for that course.
    /// </summary>
    protected DataTable LoadCourseSectionInfo(int course_number, int course_section_id)
    {
        // used for write-in course
        string strCourseTablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");
        // Both table names come from the year-and-building helper, so the lookup is limited to the
        // current year and building tables.
        string strCourseSectionTablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections");
        return TelmeLio.DataAccess.RunSqlQuerywithDataTable
            (
            "SELECT " +
                "c.CourseNum " +
                ", c.CourseTermType " +
                ", c.IsTermExam " +
                ", IFNULL(c.GradingSchemeID, 0) AS GradingSchemeID" +
                ", cs.SectionID AS SectionID " +
                ", cs.Period " +
                ", IFNULL(cs.TermCode, 0) AS TermCode " +
             "FROM " + strCourseTablename + " c " +
             "JOIN " + strCourseSectionTablename + " cs " +
             "ON c.CourseNum = cs.CourseNum " +
             "WHERE c.CourseNum = " + course_number.ToString() +
             " AND cs.SectionID = " + course_section_id.ToString() + ";"
            );
    }
    /// <summary>
    /// Changing the grade filter rebuilds the list and jumps to the first student in it;
    /// Session["studentID"] is not changed here.
    /// </summary>
    protected void ddl_grades_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Returns "0" when the new filter matches no student, and ChangingStudents then takes its
        // not-found branch.
        String StartingStudentId = LoadStudents();
        ChangingStudents(StartingStudentId);
        this.wc_students.Focus();
    }
    /// <summary>
    /// Fills the grade filter from district-wide or building grades depending on the login; Grade
    /// serves as both the text and the value of each item.
    /// </summary>
    protected void LoadGrades()
    {
        DataTable grades = new DataTable();
        if (Lic_Specs.LoggedIntoDistrict())
        {
            grades = Student.LoadGradesDistrict();
        }
        else
        {
            grades = Student.LoadGradesBuilding();
        }
        this.ddl_grades.DataTextField = "Grade";
        this.ddl_grades.DataValueField = "Grade";

        this.ddl_grades.DataSource = grades;
        this.ddl_grades.DataBind();

        // "All" is added after binding so it sits first and is the default selection that
        // LoadStudents tests for.
        this.ddl_grades.Items.Insert(0, "All");
    }
    protected void LoadStudentGrades()
    {

        // load student grades
        // no term code range condition on the section join, so rows for course terms skipped in the middle are not blocked out

        string strStudentTablename = SqlTableDefinitions.GetAYearTablename("Students");
        // The year tables (GetAYearTablename) hold students and their schedule rows; course,
        // section and room tables are per year and building.
        string strStuGradesTablename = SqlTableDefinitions.GetAYearTablename("ScheduleGrades");
        string strOptionGradesTablename = SqlTableDefinitions.GetAYearTablename("ScheduleGradesOther");
        string strCourseTablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");
        string strCourseSectionTablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections");
        String strTeacherTablename = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers");
        String strRoomsTablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_Rooms");
        string strTermCodesTablename = "Static_Terms";
        string strTermTypesTablename = "Static_TermTypes";
        string strStudentGradesTablename = SqlTableDefinitions.GetAYearTablename("ScheduleGrades");
        string strStudentsTablename = SqlTableDefinitions.GetAYearTablename("Students");

        // Building number of the current license, used to limit the enrollment counts to this
        // building.
        int iBuildingNum = Convert.ToInt16(Lic_Specs.CurrentBuildingSpecs().lic_Number);

        DataTable dtStudentInfo;
        // Student key for the main query; it comes from the ViewState value set by
        // ChangingStudents.
        int pStudentID = Convert.ToInt32(this.pStuIDNum);
        // Each LEFT JOIN starts from the student, so a student with no schedule rows still yields
        // one row with CourseNum, SectionID, TermCode and AutoSequenceID of 0; row binding draws
        // that row as an empty placeholder. SemTri comes back as 0 and is filled in the loop
        // below.
        dtStudentInfo = TelmeLio.DataAccess.RunSqlQuerywithDataTable
            (
            "SELECT " +
                "s.StuRefNum " +
                ", s.Grade " +
                ", IFNULL(s.ResidentStatus, 0) AS ResidentStatus " +
                ", IFNULL(c.CourseNum, 0) AS CourseNum " +
                ", c.CourseName " +
                ", c.IsTermExam " +
                ", c.CourseTermType " +
                ", IFNULL(c.GradingSchemeID, 0) AS GradingSchemeID " +
                ", IFNULL(cs.TermCode, 0) AS TermCode " +
                ", IFNULL(cs.SectionID, 0) AS SectionID " +
                ", 0 AS SemTri  " +
                ", DATE_FORMAT(sg.FromDate, '%c/%e/%Y') AS FromDate " +
                ", DATE_FORMAT(sg.ToDate, '%c/%e/%Y') AS ToDate " +
                ", CAST((CASE WHEN cs.Period IS NULL THEN '-' ELSE cs.Period END) AS CHAR) AS Period " +
                ", (CASE WHEN cs.Capacity IS NULL THEN 0 ELSE cs.Capacity END) AS Capacity " +
                ", (CASE WHEN sg.SectionLock IS NULL THEN 0 ELSE sg.SectionLock END) AS SectionLock " +
                ", (CASE WHEN sg.AutoSequenceID IS NULL THEN 0 ELSE sg.AutoSequenceID END) AS AutoSequenceID " +
                ", x1.TermCodeDesc " +
                ", cs.Teacher AS TeacherNumber " +
                ", xt.Teacher " +
                ", cs.Room AS RoomNumber " +
                ", xr.Room " +
                ", DATE_FORMAT(sg.UpdateDate, '%c/%e/%Y %T %p') AS UpdateDate " +
             "FROM " + strStudentTablename + " s " +
             "LEFT JOIN " + strStuGradesTablename + " sg " +
             "ON s.StuRefNum = sg.StuRefNum " +
             "LEFT JOIN " + strCourseTablename + " c " +
             "ON c.CourseNum = sg.Courses " +
             "LEFT JOIN " + strCourseSectionTablename + " cs " +
             "ON cs.CourseNum = c.CourseNum " +
                 "AND cs.SectionID = sg.Sections " +
             "LEFT JOIN " + strTeacherTablename + " xt " +
             "ON cs.Teacher = xt.TeacherNumber " +
             "LEFT JOIN " + strRoomsTablename + " xr " +
             "ON cs.Room = xr.RoomNumber " +
             "LEFT JOIN " + strTermCodesTablename + " x1 " +
             "ON cs.TermCode = x1.TermCode " +
             "WHERE s.StudentID = " + pStudentID + " AND " +
                "s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + " " +
             "ORDER BY cs.TermCode, cs.Period;"
            );
        // SemTri is worked out in C# from the term code and the sort preference. Rows with term
        // code 0 get 99 so they sort after rows with a lower computed value.
        foreach (DataRow dr in dtStudentInfo.Rows)

        {
            if (Convert.ToInt16(dr["TermCode"]) == 0)
                dr["SemTri"] = 99;
            else
                dr["SemTri"] = ScheduleUtils_thread_safe.DetermineSemTriFromTermCode(Convert.ToInt32(this.SortSchedulesBy), Convert.ToInt16(dr["TermCode"]));
        }

        // Needs at least one row, which the LEFT JOIN provides whenever the student exists in this
        // building.
        Int64 OldStudentID = Convert.ToInt64(dtStudentInfo.Rows[0]["StuRefNum"]);
        // The SQL ORDER BY cannot use SemTri, so the rows are sorted again in memory; ToTable
        // copies them in the new order so the grid binds in that order.
        dtStudentInfo.DefaultView.Sort = "SemTri, Period, TermCode, CourseName";
        dtStudentInfo = dtStudentInfo.DefaultView.ToTable();

        string all_courses = "";
        List<int> li_all_courses = new List<int>();
        
        // Builds a comma list of the student's course numbers for the IN clauses below, for
        // example courses 101 and 205 give "101,205"; rows with course 0 are left out and a value
        // that fails the short conversion is skipped.
        for (short i = 0; i < dtStudentInfo.Rows.Count; i++)
        {
            try
            {
                short iCourse = Convert.ToInt16(dtStudentInfo.Rows[i]["CourseNum"]);
                if (iCourse > 0)
                {
                    if (all_courses.Length == 0)
                    {
                        all_courses = Convert.ToString(iCourse);
                    }
                    else
                    {
                        all_courses = all_courses + "," + Convert.ToString(iCourse);
                    }
                    // The same course numbers as integers, for the days-met helper.
                    li_all_courses.Add(Convert.ToInt32(iCourse));
                }
            }
            catch { }
        }
        
        string course_termcode_query = "";
        string section_query = "";
        string CourseSectionStudentCount = "";
        // With no courses the queries below match CourseNum 0 instead of an IN list, so they still
        // run and return tables with the expected columns for the Session cache.
        if (all_courses.Length > 0)
        {
            // Distinct course and term code pairs for this student's courses, ordered by course
            // and term.
            course_termcode_query = "SELECT CourseNum, TermCode FROM " + strCourseSectionTablename + " WHERE CourseNum IN (" + all_courses + ") GROUP BY CourseNum, TermCode ORDER BY CourseNum ASC, TermCode ASC;";
            // Every section of the student's courses with display fields; a teacher or room number
            // of 0 shows as "-". LoadCourseSections filters this table by course when the grid
            // binds.
            section_query = "SELECT cs.SectionID " +
                                ", c.CourseTermType " +
                                ", c.CourseNum " +
                                ", cs.Period " +
                                ", cs.TermCode " +
                                ", IFNULL(x2.TermTypeDescShort, '-') AS TermTypeDescShort " +
                                ", IFNULL(x1.TermCodeDesc, '-') AS TermCodeDesc " +
                                ", CASE WHEN cs.Teacher = 0 THEN '-' ELSE xt.Teacher END AS Teacher " +
                                ", CASE WHEN cs.Room = 0 THEN '-' ELSE xr.Room END AS Room " +
                            "FROM " + strCourseTablename + " c " +
                            "JOIN " + strCourseSectionTablename + " cs " +
                            "ON c.CourseNum = cs.CourseNum " +
                            "LEFT JOIN " + strTeacherTablename + " xt " +
                            "ON cs.Teacher = xt.TeacherNumber " +
                            "LEFT JOIN " + strRoomsTablename + " xr " +
                            "ON cs.Room = xr.RoomNumber " +
                            "LEFT JOIN " + strTermCodesTablename + " x1 " +
                            "ON cs.TermCode = x1.TermCode " +
                            "LEFT JOIN " + strTermTypesTablename + " x2 " +
                             "ON c.CourseTermType = x2.TermTypeID " +
                            "WHERE c.CourseNum IN (" + all_courses + ") " +
                            "ORDER BY c.CourseNum ASC, cs.TermCode ASC, cs.Period ASC, xt.Teacher ASC; ";

        // Counts distinct member students in this building for each course and section, which
        // becomes the "Enr" number in the section labels.
        CourseSectionStudentCount = "SELECT sg.Courses " +
                                        ", sg.Sections  " +
                                        ", COUNT(DISTINCT sg.StuRefNum) AS StuCount " +
                                    "FROM " + strStudentGradesTablename + " sg " +
                                    "JOIN " + strStudentsTablename + " s " +
                                    "ON sg.StuRefNum = s.StuRefNum " +
                                    "WHERE s.DbBuildingNumber = " + iBuildingNum + " " +
                                        "AND s.IsMember > 0 " +
                                        "AND sg.Courses IN (" + all_courses + ") " +
                                    "GROUP BY sg.Courses, sg.Sections;";
        }
        else
        {
            course_termcode_query = "SELECT CourseNum,TermCode FROM " + strCourseSectionTablename + " WHERE CourseNum = 0 GROUP BY CourseNum, TermCode ORDER BY CourseNum ASC, TermCode ASC;";
            section_query = "SELECT cs.SectionID " +
                                ", c.CourseNum " +
                                ", cs.Period " +
                                ", cs.TermCode " +
                                ", IFNULL(x2.TermTypeDescShort, '-') AS TermTypeDescShort " +
                                ", IFNULL(x1.TermCodeDesc, '-') AS TermCodeDesc " +
                                ", CASE WHEN cs.Teacher = 0 THEN '-' ELSE xt.Teacher END AS Teacher " +
                                ", CASE WHEN cs.Room = 0 THEN '-' ELSE xr.Room END AS Room " +
                            "FROM " + strCourseTablename + " c " +
                            "JOIN " + strCourseSectionTablename + " cs " +
                            "ON c.CourseNum = cs.CourseNum " +
                            "LEFT JOIN " + strTeacherTablename + " xt " +
                            "ON cs.Teacher = xt.TeacherNumber " +
                            "LEFT JOIN " + strRoomsTablename + " xr " +
                            "ON cs.Room = xr.RoomNumber " +
                            "LEFT JOIN " + strTermCodesTablename + " x1 " +
                            "ON cs.TermCode = x1.TermCode " +
                            "LEFT JOIN " + strTermTypesTablename + " x2 " +
                            "ON c.CourseTermType = x2.TermTypeID " +
                            "WHERE c.CourseNum = 0 " +
                            "ORDER BY c.CourseNum ASC, cs.TermCode ASC, cs.Period ASC, xt.Teacher ASC; ";

            CourseSectionStudentCount = "SELECT sg.Courses " +
                                            ", sg.Sections  " +
                                            ", COUNT(DISTINCT sg.StuRefNum) AS StuCount " +
                                        "FROM " + strStudentGradesTablename + " sg " +
                                        "JOIN " + strStudentsTablename + " s " +
                                        "ON sg.StuRefNum = s.StuRefNum " +
                                        "WHERE s.DbBuildingNumber = " + iBuildingNum + " " +
                                            "AND s.IsMember > 0 " +
                                            "AND sg.Courses = 0 " +
                                        "GROUP BY sg.Courses, sg.Sections;";
        }

        DataTable dtCourseTerms = TelmeLio.DataAccess.RunSqlQuerywithDataTable(course_termcode_query);
        DataTable dtSection = TelmeLio.DataAccess.RunSqlQuerywithDataTable(section_query);
        DataTable dtCourseSectionToStudentCount = TelmeLio.DataAccess.RunSqlQuerywithDataTable(CourseSectionStudentCount);
        // Days-met data for all listed courses at once, so the label for each section can be read
        // from memory.
        DataTable dtDaysMetInfo = Courses.InMem_InitDaysMetForACourseSection(li_all_courses);

        // These Session tables must be stored before the DataBind below, because binding calls
        // LoadCourseSections, which reads SectionDDL, StudentSectionCount and DaysMetAllCourses.
        Session["AllSectionTermsThisStudent"] = dtCourseTerms;
        Session["SectionDDL"] = dtSection;
        Session["StudentSectionCount"] = dtCourseSectionToStudentCount;
        Session["DaysMetAllCourses"] = dtDaysMetInfo;

        // The grid binds only when there are rows, and its visibility follows the row count; the
        // midterm grid stays hidden here.
        if (dtStudentInfo.Rows.Count > 0)
        {
            gv_main.DataSource = dtStudentInfo;
            gv_main.DataBind();
        }

        gv_main.Visible = (dtStudentInfo.Rows.Count > 0);
        gv_main_midterm.Visible = false;
    }
    /// <summary>
    /// Fires when a student is picked in the combo. An empty selection reloads the student kept in
    /// Session, which Page_Load sets on the first request.
    /// </summary>
    protected void wc_students_SelectedIndexChanged(object o, RadComboBoxSelectedIndexChangedEventArgs e)
    {
        // Resets the empty-row counter before the grid is bound again for the new student.
        hdn_empty_row_counter.Value = "0";
        String req = wc_students.SelectedValue;
        if (req != "")
        {
            this.Session["studentID"] = req;
            // Clears the typed search text so the combo shows cleanly after loading.
            wc_students.Text = "";
            ChangingStudents(req);
            wc_students.Focus();
        }
        else
        {
            ChangingStudents(Session["studentID"].ToString());
            wc_students.Focus();
        }
    }
    /// <summary>
    /// Loads one student into the page. The ID goes into pStuIDNum before LoadStudentGrades runs
    /// because that method reads it; an ID with no matching student disables the picker, filter and
    /// action controls.
    /// </summary>
    protected void ChangingStudents(string loadStudentWithID)
    {
        //bool flag of write and read priv for current user object
        bool blnCanSeeSch = CurrentUserSettings.GetCurrentUserPriv(BririVio.CurrentUserSettings.CON_PRIV_SCHEDULES);
        // Editing privilege comes from the grades privilege, and the scheduling flag from the
        // schedules privilege.
        bool blnCanEditSch = CurrentUserSettings.GetCurrentUserPriv(BririVio.CurrentUserSettings.CON_PRIV_GRADES);
        
        this.pStuIDNum = loadStudentWithID;
        DataTable dtStudents;
        dtStudents = Student.LoadStudentInfoByID(this.pStuIDNum);

        if (dtStudents.Rows.Count > 0)
        {
            this.lbl_student_name_data.Text = dtStudents.Rows[0]["FullName"].ToString();
            this.lbl_grade_data.Text = dtStudents.Rows[0]["Grade"].ToString();
            this.lbl_student_id_data.Text = dtStudents.Rows[0]["StudentID"].ToString();
            // The confidential icon appears whenever the ConfidentialComments field is not empty.
            if (dtStudents.Rows[0]["ConfidentialComments"].ToString() != "")
            {
                this.img_confidential.Visible = true;
            }
            else
            {
                this.img_confidential.Visible = false;
            }
            this.pnl_student.Visible = true;
            // Queries, sorts, caches and binds this student's schedule; the Session tables used
            // during row binding are refreshed here.
            LoadStudentGrades();
            this.btn_print.Enabled = true;
            this.btn_save.Enabled = true;
            DataTable dtAdminSettings = PrireTia.Common.LoadAdminSettings();
            if (dtAdminSettings.Rows.Count > 0)
            {
                Convert.ToBoolean(dtAdminSettings.Rows[0]["IsEnableTransCumLink"]);
            }
            wc_students.Text = "";
            // The later checks override the earlier label text. With only one privilege missing,
            // the label names that area and saving stays enabled; with both missing it reads "Read
            // Only" and Save is disabled.
            if (blnCanSeeSch == false)
            {
                lbl_Read_Only.Visible = true;
                lbl_Read_Only.Text = "Read Only (Scheduling)";
            }
            if (blnCanEditSch == false)
            {
                lbl_Read_Only.Visible = true;
                lbl_Read_Only.Text = "Read Only (Grading)";
            }
            if (blnCanEditSch == false && blnCanSeeSch == false)
            {
                lbl_Read_Only.Visible = true;
                lbl_Read_Only.Text = "Read Only";
                btn_save.Enabled = false;
            }
            this.update_panel_search.Update();
            this.update_panel_data.Update();
            // Stores the internal StuRefnum of the shown student under its own Session key,
            // separate from the StudentID kept in studentID.
            Session["studentQuickViewRefNum"] = dtStudents.Rows[0]["StuRefnum"].ToString();

            string student_id, student_name = "";
            student_id = this.lbl_student_id_data.Text;
            student_name = this.lbl_student_name_data.Text;
            // Print links rebuilt with the newly shown student's ID and name.
            lb_print_schedule.PostBackUrl = "print_schedules.aspx?esg=1&StudentID=" + student_id + "&StudentName=" + student_name;
            lb_print_transcript.PostBackUrl = "print_transcripts.aspx?esg=1&StudentID=" + student_id + "&StudentName=" + student_name;
        }
        else
        {
            // No student row was found, so navigation and every action control on the page is
            // disabled.
            this.wc_students.Enabled = false;
            this.ddl_grades.Enabled = false;
            this.btn_print.Enabled = false;
            this.btn_save.Enabled = false;
            this.btn_next_student.Enabled = false;
            this.btn_previous_student.Enabled = false;
            this.lb_print_schedule.Enabled = false;
            this.lb_print_transcript.Enabled = false;
            this.lb_student_scope.Enabled = false;
            this.lb_student_data.Enabled = false;
        }
        // The links panel is refreshed in both branches so the enabled state and URLs reach the
        // browser in partial postbacks.
        this.update_panel_links.Update();
    }
    /// <summary>
    /// Returns the StudentID of the first student for the current grade filter, or "0" when the
    /// list is empty. "All" chooses the district or building list by login; any other value filters
    /// by that grade.
    /// </summary>
    protected string LoadStudents()
    {
        string sSelectedSchool = this.ddl_grades.SelectedValue;
        DataTable StudentIdNames = new DataTable(); ;
        if (sSelectedSchool == "All")
        {
            bool isSql = true;
            if (Lic_Specs.LoggedIntoDistrict())
            {
                StudentIdNames = Student.LoadStudentNamesDistrict(isSql, true, true);
            }
            else
            {
                StudentIdNames = Student.LoadStudentNamesBuilding(isSql, true, true);
            }
        }
        else
        {
            StudentIdNames = Student.LoadStudentNamesByGrade(sSelectedSchool, false);
        }
        if (StudentIdNames.Rows.Count > 0)
        {
            return StudentIdNames.Rows[0]["StudentID"].ToString();
        }
        else
        {
            return "0";
        }
    }
    /// <summary>
    /// Same choice of source as LoadStudents(), but with a SQL limit and a search expression passed
    /// through, and the whole table returned. The previous and next buttons pass empty strings to
    /// get the full list.
    /// </summary>
    protected DataTable LoadStudents(string limit, string expression)
    {
        string sSelectedSchool = this.ddl_grades.SelectedValue;
        DataTable StudentIdNames = new DataTable(); ;
        if (sSelectedSchool == "All")
        {
            bool isSql = true;
            if (Lic_Specs.LoggedIntoDistrict())
            {
                StudentIdNames = Student.LoadStudentNamesDistrict(isSql, limit, expression, true, true);
            }
            else
            {
                StudentIdNames = Student.LoadStudentNamesBuilding(isSql, limit, expression, true, true);
            }
        }
        else
        {
            StudentIdNames = Student.LoadStudentNamesByGrade(sSelectedSchool, limit, expression, false);
        }
        return StudentIdNames;
    }
    /// <summary>
    /// Fills the combo's items on demand from the typed text, at most 150 rows. The text is passed
    /// through StringCleaner before it is used as the search expression.
    /// </summary>
    protected void wc_student_ItemsRequested(object sender, RadComboBoxItemsRequestedEventArgs e)
    {
        short max_sql_query = 150;
        // Produces "LIMIT 150", passed on as the limit argument.
        string limit = "" + "LIMIT " + max_sql_query.ToString();
        DataTable results = LoadStudents(limit, GalmeNia.Common_thread_safe.StringCleaner(e.Text));
        wc_students.DataTextField = "FullName";
        wc_students.DataValueField = "StudentID";
        wc_students.DataSource = results;
        wc_students.DataBind();
    }
    /// <summary>
    /// Saves edited from/to dates with an optimistic check. For each grid row with a real
    /// AutoSequenceID whose dates differ from the hidden copies, it reads the row's current
    /// UpdateDate, formatted as LoadStudentGrades formats it, and compares it with the one shown. A
    /// match adds an UPDATE to the batch and a mismatch records the row as a conflict. All updates
    /// then run in one transaction, the grid is reloaded, and conflicting rows are painted red.
    /// </summary>
    protected void btn_save_Click(object sender, EventArgs e)
    {
        string strStuGradesTablename = SqlTableDefinitions.GetAYearTablename("ScheduleGrades");
        string strOptionGradesTablename = SqlTableDefinitions.GetAYearTablename("ScheduleGradesOther");
        // The user name stored on each updated row comes from the Session user object.
        string UpdateUsername = ((CurrentUserSettings)(HttpContext.Current.Session["currUserObject"])).UserName;
        string SQLString1 = "";
        string SQLString2 = "";
        int[] conflictingRecord = new int[0];
        int cntConflicting = 0;
        // One slot per grid row, indexed by row position; unused slots stay 0, and rows with ID 0
        // are skipped when painting, so a 0 cannot mark a row.
        conflictingRecord = new int[gv_main.Rows.Count];

        for (int grid_row_counter = 0; grid_row_counter < gv_main.Rows.Count; grid_row_counter++)
        {
            int sequence_id = Convert.ToInt32(((Label)gv_main.Rows[grid_row_counter].FindControl("lbl_autosequence_id")).Text);
            string update_date_gui = Convert.ToString(((Label)gv_main.Rows[grid_row_counter].FindControl("lbl_update_date")).Text);
            Int64 grid_stuRefnum = Convert.ToInt64(((Label)gv_main.Rows[grid_row_counter].FindControl("lbl_sturefnum")).Text);
            HiddenField grid_courses = (HiddenField)gv_main.Rows[grid_row_counter].FindControl("hdn_ddl_section_Value");
            int grid_sections = Convert.ToInt32(((Label)gv_main.Rows[grid_row_counter].FindControl("lbl_course_section_id")).Text);
            string grid_from_date = ((TextBox)gv_main.Rows[grid_row_counter].FindControl("txt_from_date")).Text;
            string grid_to_date = ((TextBox)gv_main.Rows[grid_row_counter].FindControl("txt_to_date")).Text;
            string update_sql = "";
            DataTable tbl_changed_data;
            // Rows with AutoSequenceID 0 are empty placeholders with nothing to save.
            if (sequence_id > 0)
            {
                int viewstate_grid_sections = Convert.ToInt32(grid_courses.Value);
                string viewstate_grid_from_date = ((HiddenField)gv_main.Rows[grid_row_counter].FindControl("hdn_txt_from_date_Value")).Value;
                string viewstate_grid_to_date = ((HiddenField)gv_main.Rows[grid_row_counter].FindControl("hdn_txt_to_date_Value")).Value;
                // Only rows whose date text changed since the grid was rendered are checked and
                // written.
                if (viewstate_grid_from_date != grid_from_date || viewstate_grid_to_date != grid_to_date)
                {
                    tbl_changed_data = DataAccess.RunSqlQuerywithDataTable
                        (
                        "SELECT DATE_FORMAT(UpdateDate, '%c/%e/%Y %T %p') AS UpdateDate " +
                            "FROM " + strStuGradesTablename + " " +
                         "WHERE AutoSequenceID = " + sequence_id.ToString() + ";"
                        );
                    // Uses the same DATE_FORMAT as the grid so the two strings can be compared
                    // directly.
                    string actual_update_date = Convert.ToString(tbl_changed_data.Rows[0]["UpdateDate"]);
                    // Equal stamps mean no one has saved this row since the page was rendered. For
                    // example, a stamp of "9/1/2020 10:00:00 AM" on screen against "9/1/2020
                    // 10:05:00 AM" in the table counts as a conflict.
                    if (update_date_gui == actual_update_date)
                    {

                        // An empty box clears the column with SQL NULL; otherwise the date is
                        // reformatted for MySQL, escaped and quoted.
                        if (grid_from_date == "") { grid_from_date = "NULL"; }
                        else
                        {
                            grid_from_date = GalmeNia.Common_thread_safe.ReformatDateForMySQL(grid_from_date);
                            grid_from_date = "'" + MySql.Data.MySqlClient.MySqlHelper.EscapeString(grid_from_date) + "'";
                        }
                        if (grid_to_date == "") { grid_to_date = "NULL"; }
                        else
                        {
                            grid_to_date = GalmeNia.Common_thread_safe.ReformatDateForMySQL(grid_to_date);
                            grid_to_date = "'" + MySql.Data.MySqlClient.MySqlHelper.EscapeString(grid_to_date) + "'";
                        }

                        update_sql = "";
                        update_sql += "UPDATE " + strStuGradesTablename + " SET ";

                        update_sql += " FromDate = " + grid_from_date + "";
                        update_sql += ", ToDate = " + grid_to_date + "";

                        update_sql += ", UpdateUsername = '" + MySql.Data.MySqlClient.MySqlHelper.EscapeString(UpdateUsername) + "' ";
                        // Setting UpdateDate to NOW() changes the stamp, so another page that
                        // still shows the old stamp will find a conflict on its next save.
                        update_sql += ", UpdateDate = NOW() WHERE AutoSequenceId = " + sequence_id.ToString() + ";";
                        SQLString1 += update_sql;
                    }
                    else
                    {
                        conflictingRecord[grid_row_counter] = sequence_id;
                        cntConflicting++;
                    }
                }
            }
        }
        // Holds only the rows that passed the check; nothing is sent when no row changed.
        string QueryString = SQLString1 + SQLString2;
        if (QueryString != "")
        {
            //Update for Transactions
            TelmeLio.DataAccess.RunNonQueryTransaction(QueryString);
        }
        // Reloading rebinds the grid, and the row order can change, so conflicts are matched by
        // AutoSequenceID below rather than by row position.
        LoadStudentGrades();
        int[] intConflict = conflictingRecord;

        for (int gridRow = 0; gridRow < gv_main.Rows.Count; gridRow++)
        {
            int intSequenceId = Convert.ToInt32(((Label)gv_main.Rows[gridRow].FindControl("lbl_autosequence_id")).Text);
            if (intSequenceId > 0)
            {
                foreach (int value in intConflict) {
                    if (intSequenceId == value) {
                        gv_main.Rows[gridRow].BackColor = System.Drawing.Color.Red;
                        break;
                    }
                }
            }
        }
        // One alert covers all conflicting rows, registered so it runs after the partial postback.
        if(cntConflicting > 0)
        {
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "concurrencyScript", "<script language='javascript'>alert('The rows in red have been updated by another user.'); </script>", false);
        }
        update_panel_data.Update();
    }
    /// <summary>
    /// Builds the section choices for one course: a first "0"/"-" row, then one row per section
    /// with short and long labels. It reads the three Session tables cached by LoadStudentGrades,
    /// so that method must have run earlier in the session. Each label is period, "Enr" count, days
    /// met, teacher and room; for example, period 3 with 24 students gives "3 Enr 24 " followed by
    /// days met, teacher and room.
    /// </summary>
    protected DataTable LoadCourseSections(int course_number)
    {
        DataTable DDLSections = new DataTable();
        DataRow row;
        DataColumn col = new DataColumn();
        col = new DataColumn();
        col.DataType = System.Type.GetType("System.String");
        col.ColumnName = "SectionID";
        DDLSections.Columns.Add(col);
        col = new DataColumn();
        col.DataType = System.Type.GetType("System.String");
        col.ColumnName = "SectionText";
        DDLSections.Columns.Add(col);
        col = new DataColumn();
        col.DataType = System.Type.GetType("System.String");
        col.ColumnName = "SectionTextLong";
        DDLSections.Columns.Add(col);
        col = new DataColumn();
        col.DataType = System.Type.GetType("System.Int32");
        col.ColumnName = "CourseTermType";
        DDLSections.Columns.Add(col);
        col = new DataColumn();
        col.DataType = System.Type.GetType("System.Int32");
        col.ColumnName = "SectionTermCode";
        DDLSections.Columns.Add(col);

        // Placeholder row with ID "0" and text "-", ahead of the real sections.
        row = DDLSections.NewRow();
        row["SectionID"] = "0";
        row["SectionText"] = "-";
        row["SectionTextLong"] = "-";
        row["CourseTermType"] = 0;
        row["SectionTermCode"] = 0;
        DDLSections.Rows.Add(row);
        // ALL SECTIONS AVAILABLE

        DataTable dtAllSectionTermsThisStudent = (DataTable)Session["SectionDDL"];

        // Section rows for this course only, copied into a table with the same columns.
        DataRow[] dr_all = dtAllSectionTermsThisStudent.Select("CourseNum = " + course_number.ToString());
        DataTable dtAllSectionTermsForCourse = dtAllSectionTermsThisStudent.Clone();
        for (short i = 0; i < dr_all.Length; i++)
        {
            dtAllSectionTermsForCourse.ImportRow(dr_all[i]);
        }

        // Num student linked to each section
        DataTable dtSectionStudentMembers;
        dtSectionStudentMembers = (DataTable)Session["StudentSectionCount"];

        // Enrollment rows for this course, matched on the Courses column of the count query.
        DataRow[] dr_all1 = dtSectionStudentMembers.Select("Courses = " + course_number.ToString());
        DataTable dtSectionStudentMembers1 = dtSectionStudentMembers.Clone();
        for (short i = 0; i < dr_all1.Length; i++)
        {
            dtSectionStudentMembers1.ImportRow(dr_all1[i]);
        }
        // Days Met for each section
        DataTable dtDaysMetInfo = (DataTable)Session["DaysMetAllCourses"];  

        // Days-met rows for this course, passed to the lookup helper for each section.
        DataRow[] dr_all2 = dtDaysMetInfo.Select("CourseNum = " + course_number.ToString());
        DataTable dtDaysMetInfo1 = dtDaysMetInfo.Clone();
        for (short i = 0; i < dr_all2.Length; i++)
        {
            dtDaysMetInfo1.ImportRow(dr_all2[i]);
        }
        // reorganize tbl to add 'visibility' of sections to client (sequenceid/classroom# /period # combo)
        for (int row_counter = 0; row_counter < dtAllSectionTermsForCourse.Rows.Count; row_counter++)
        {
            int SectionID = Convert.ToInt32(dtAllSectionTermsForCourse.Rows[row_counter]["SectionID"]);
            int CourseTermType = Convert.ToInt32(dtAllSectionTermsForCourse.Rows[row_counter]["CourseTermType"]);
            int CourseTermCode = 0;
            // A null term code is treated as 0, which matches none of the cases in the label
            // switch.
            if (Convert.IsDBNull(dtAllSectionTermsForCourse.Rows[row_counter]["TermCode"]))
            {
                CourseTermCode = 0;
            }
            else
            {
                CourseTermCode = Convert.ToInt32(dtAllSectionTermsForCourse.Rows[row_counter]["TermCode"]);
            }
            string txtclassperiod = Convert.ToString(dtAllSectionTermsForCourse.Rows[row_counter]["Period"]);
            // An empty period shows as "-".
            if (txtclassperiod == "") { txtclassperiod = "-"; }
            string txtclassteacher = Convert.ToString(dtAllSectionTermsForCourse.Rows[row_counter]["Teacher"]);
            string txtclassroom = Convert.ToString(dtAllSectionTermsForCourse.Rows[row_counter]["Room"]);
            // Sections with no count row show 0 enrolled.
            DataRow[] dr = dtSectionStudentMembers1.Select("Sections=" + SectionID.ToString());
            int NumStudLinkedToSection = 0;
            if (dr.Length != 0)
            {
                NumStudLinkedToSection = Convert.ToInt32(dr[0]["StuCount"].ToString());
            }
            // Days Met for each section
            string daysmet = Courses.InMem_GetDaysMetForACourseSection(dtDaysMetInfo1, course_number, SectionID);

             string txtClassDescriptionLong = txtclassperiod.ToString()
                        + " Enr " + NumStudLinkedToSection.ToString()
                        + " " + daysmet
                        + " " + txtclassteacher
                        + " " + txtclassroom
                        + "";
            row = DDLSections.NewRow();
            row["SectionID"] = SectionID.ToString();
            row["CourseTermType"] = CourseTermType;
            row["SectionTermCode"] = CourseTermCode;
            // Picks the label prefix from the course term type and the section's term code. Types
            // 1 and 17 accept every term code from 1 to 17 with "Yr" in the long text; type 2
            // accepts 2–3, type 4 accepts 4–7, type 8 accepts 8–10 and type 11 accepts 11–16.
            // Other combinations leave both text columns unset, but the row is still added.
            switch (CourseTermType)
            {
                case 1:
                case 17:

                    switch (CourseTermCode)
                    {
                        case 1://Yr
                            row["SectionText"] = "Yr " + txtClassDescriptionLong;
                            row["SectionTextLong"] = "Yr Per " + txtClassDescriptionLong;
                            break;
                        // For example, term type 1 with term code 2 gives "S1 …" and "Yr Sem 1 Per
                        // …", while term type 2 with code 2 gives "S1 …" and "Sem 1 Per …".
                        case 2://S1
                            row["SectionText"] = "S1 " + txtClassDescriptionLong;
                            row["SectionTextLong"] = "Yr Sem 1 Per " + txtClassDescriptionLong;
                            break;
                        case 3:
                            row["SectionText"] = "S2 " + txtClassDescriptionLong;
                            row["SectionTextLong"] = "Yr Sem 2 Per " + txtClassDescriptionLong;
                            break;
                        case 4:
                            row["SectionText"] = "Q1 " + txtClassDescriptionLong;
                            row["SectionTextLong"] = "Yr Qtr 1 Per " + txtClassDescriptionLong;
                            break;
                        case 5:
                            row["SectionText"] = "Q2 " + txtClassDescriptionLong;
                            row["SectionTextLong"] = "Yr Qtr 2 Per " + txtClassDescriptionLong;
                            break;
                        case 6:
                            row["SectionText"] = "Q3 " + txtClassDescriptionLong;
                            row["SectionTextLong"] = "Yr Qtr 3 Per " + txtClassDescriptionLong;
                            break;
                        case 7:
                            row["SectionText"] = "Q4 " + txtClassDescriptionLong;
                            row["SectionTextLong"] = "Yr Qtr 4 Per " + txtClassDescriptionLong;
                            break;
                        case 8:
                            row["SectionText"] = "T1 " + txtClassDescriptionLong;
                            row["SectionTextLong"] = "Yr Tri 1 Per " + txtClassDescriptionLong;
                            break;
                        case 9:
                            row["SectionText"] = "T2 " + txtClassDescriptionLong;
                            row["SectionTextLong"] = "Yr Tri 2 Per " + txtClassDescriptionLong;
                            break;
                        case 10:
                            row["SectionText"] = "T3 " + txtClassDescriptionLong;
                            row["SectionTextLong"] = "Yr Tri 3 Per " + txtClassDescriptionLong;
                            break;
                        case 11:
                            row["SectionText"] = "H1 " + txtClassDescriptionLong;
                            row["SectionTextLong"] = "Yr Hex 1 Per " + txtClassDescriptionLong;
                            break;
                        case 12:
                            row["SectionText"] = "H2 " + txtClassDescriptionLong;
                            row["SectionTextLong"] = "Yr Hex 2 Per " + txtClassDescriptionLong;
                            break;
                        case 13:
                            row["SectionText"] = "H3 " + txtClassDescriptionLong;
                            row["SectionTextLong"] = "Yr Hex 3 Per " + txtClassDescriptionLong;
                            break;
                        case 14:
                            row["SectionText"] = "H4 " + txtClassDescriptionLong;
                            row["SectionTextLong"] = "Yr Hex 4 Per " + txtClassDescriptionLong;
                            break;
                        case 15:
                            row["SectionText"] = "H5 " + txtClassDescriptionLong;
                            row["SectionTextLong"] = "Yr Hex 5 Per " + txtClassDescriptionLong;
                            break;
                        case 16:
                            row["SectionText"] = "H6 " + txtClassDescriptionLong;
                            row["SectionTextLong"] = "Yr Hex 6 Per " + txtClassDescriptionLong;
                            break;
                        case 17://Yr
                            row["SectionText"] = "Yr " + txtClassDescriptionLong;
                            row["SectionTextLong"] = "Yr Per " + txtClassDescriptionLong;
                            break;
                    }
                    break;
                case 2:
                    switch (CourseTermCode)
                    {
                        case 2://S1
                            row["SectionText"] = "S1 " + txtClassDescriptionLong;
                            row["SectionTextLong"] = "Sem 1 Per " + txtClassDescriptionLong;
                            break;
                        case 3:
                            row["SectionText"] = "S2 " + txtClassDescriptionLong;
                            row["SectionTextLong"] = "Sem 2 Per " + txtClassDescriptionLong;
                            break;
                    }
                    break;
                case 4:
                    switch (CourseTermCode)
                    {
                        case 4:
                            row["SectionText"] = "Q1 " + txtClassDescriptionLong;
                            row["SectionTextLong"] = "Qtr 1 Per " + txtClassDescriptionLong;
                            break;
                        case 5:
                            row["SectionText"] = "Q2 " + txtClassDescriptionLong;
                            row["SectionTextLong"] = "Qtr 2 Per " + txtClassDescriptionLong;
                            break;
                        case 6:
                            row["SectionText"] = "Q3 " + txtClassDescriptionLong;
                            row["SectionTextLong"] = "Qtr 3 Per " + txtClassDescriptionLong;
                            break;
                        case 7:
                            row["SectionText"] = "Q4 " + txtClassDescriptionLong;
                            row["SectionTextLong"] = "Qtr 4 Per " + txtClassDescriptionLong;
                            break;
                    }
                    break;
                case 8:
                    switch (CourseTermCode)
                    {
                        case 8:
                            row["SectionText"] = "T1 " + txtClassDescriptionLong;
                            row["SectionTextLong"] = "Tri 1 Per " + txtClassDescriptionLong;
                            break;
                        case 9:
                            row["SectionText"] = "T2 " + txtClassDescriptionLong;
                            row["SectionTextLong"] = "Tri 2 Per " + txtClassDescriptionLong;
                            break;
                        case 10:
                            row["SectionText"] = "T3 " + txtClassDescriptionLong;
                            row["SectionTextLong"] = "Tri 3 Per " + txtClassDescriptionLong;
                            break;
                    }
                    break;
                case 11:
                    switch (CourseTermCode)
                    {
                        case 11:
                            row["SectionText"] = "H1 " + txtClassDescriptionLong;
                            row["SectionTextLong"] = "Hex 1 Per " + txtClassDescriptionLong;
                            break;
                        case 12:
                            row["SectionText"] = "H2 " + txtClassDescriptionLong;
                            row["SectionTextLong"] = "Hex 2 Per " + txtClassDescriptionLong;
                            break;
                        case 13:
                            row["SectionText"] = "H3 " + txtClassDescriptionLong;
                            row["SectionTextLong"] = "Hex 3 Per " + txtClassDescriptionLong;
                            break;
                        case 14:
                            row["SectionText"] = "H4 " + txtClassDescriptionLong;
                            row["SectionTextLong"] = "Hex 4 Per " + txtClassDescriptionLong;
                            break;
                        case 15:
                            row["SectionText"] = "H5 " + txtClassDescriptionLong;
                            row["SectionTextLong"] = "Hex 5 Per " + txtClassDescriptionLong;
                            break;
                        case 16:
                            row["SectionText"] = "H6 " + txtClassDescriptionLong;
                            row["SectionTextLong"] = "Hex 6 Per " + txtClassDescriptionLong;
                            break;
                    }
                    break;
            }
            DDLSections.Rows.Add(row);
        }
        return DDLSections;
    }
    /// <summary>
    /// Runs for each grid row during DataBind. It attaches a client-side date check to both date
    /// boxes, blanks empty placeholder rows, sets the visible section label and the hidden section
    /// ID for real rows, and draws a border on the row above where a term group begins.
    /// </summary>
    protected void gv_main_OnRowDataBound(Object sender, GridViewRowEventArgs e)
    {
        string grid_id = ((GridView)sender).ID;
        // The empty-row count is written back to the hidden field at the end, so it carries from
        // one row event to the next; callers reset it to "0" before a rebind.
        int iEmptyRowCounter = Convert.ToInt32(hdn_empty_row_counter.Value);
        int iSortScheduleBy = Convert.ToInt32(hdn_sort_schedule_by.Value);

        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            int sqncid = Convert.ToInt32(((Label)e.Row.FindControl("lbl_autosequence_id")).Text);
            DropDownList grid_course = (DropDownList)e.Row.FindControl("ddl_courses");

            Label grid_course_number = (Label)e.Row.FindControl("lbl_course_number");
            Label grid_course_name = (Label)e.Row.FindControl("lbl_course_name");
            Label grid_course_type = (Label)e.Row.FindControl("lbl_course_term_type");
            Label grid_course_section_term_code = (Label)e.Row.FindControl("lbl_course_section_term_code");
            Label grid_course_section_period = (Label)e.Row.FindControl("lbl_course_section_period");

            HiddenField grid_sections = (HiddenField)e.Row.FindControl("hdn_ddl_section_Value");
            Label grid_course_section_pk_lbl = (Label)e.Row.FindControl("lbl_course_section_id");
            string grid_course_section_id_as_string = grid_course_section_pk_lbl.Text;

            TextBox grid_from_date = (TextBox)e.Row.FindControl("txt_from_date");
            string grid_from_date_clientid = grid_from_date.ClientID.ToString();
            // Each date box gets an onblur call to IsDate with its own client ID.
            grid_from_date.Attributes.Add("onblur", "return IsDate('" + grid_from_date_clientid + "');");
            TextBox grid_to_date = (TextBox)e.Row.FindControl("txt_to_date");
            string grid_to_date_clientid = grid_to_date.ClientID.ToString();
            grid_to_date.Attributes.Add("onblur", "return IsDate('" + grid_to_date_clientid + "');");
            if (sqncid == 0)
            {
                // Only the first empty row (counter still 0), and only when it is not the top row,
                // puts a border under the row above it.
                if (iEmptyRowCounter == 0 && e.Row.RowIndex > 0)
                {
                    // Earlier rows are already in gv_main.Rows while later rows are still binding,
                    // so the row above can be styled from here.
                    gv_main.Rows[e.Row.RowIndex - 1].CssClass = "borderline";
                    foreach (TableCell cell in gv_main.Rows[e.Row.RowIndex - 1].Cells)
                    {
                        cell.CssClass = "borderline";
                    }
                }
                // only space needed, no values
                grid_course_number.Visible = false;
                grid_course_name.Visible = false;
                // Zeros in these labels make an empty row look like term code 0 to the next row's
                // comparison.
                grid_course_number.Text = "0";
                grid_course_section_pk_lbl.Text = "0";
                grid_course_section_period.Text = "0";
                grid_course_section_term_code.Text = "0";
                grid_course_type.Text = "0";

                iEmptyRowCounter += 1;

            }
            else
            {
                grid_course_number.Visible = true;
                grid_course_name.Visible = true;
                int this_course_number = Convert.ToInt32(grid_course_number.Text);
                int viewstate_grid_course_section_id = Convert.ToInt32(grid_course_section_term_code.Text);
                // 999 stands for "no previous row"; each Figure method maps it to its default of
                // 1. A top row gets no border in any case, because of the RowIndex check below.
                int iPrev_course_term_code = 999;
                if (e.Row.RowIndex > 0)
                {
                    iPrev_course_term_code = Convert.ToInt32(((Label)(gv_main.Rows[e.Row.RowIndex - 1].FindControl("lbl_course_section_term_code"))).Text);
                }
                DataTable dtSections = new DataTable();

                // Builds the full section table for this course on every data row.
                dtSections = LoadCourseSections(this_course_number);


                Label grid_display_section_id = (Label)e.Row.FindControl("lbl_visible_section_id");
                grid_display_section_id.Text = "";
                // SectionID is a string column, so the value is quoted in the filter; a section
                // not in the table leaves the label blank.
                DataRow[] dr = dtSections.Select("SectionID = '" + grid_course_section_id_as_string + "'");
                if (dr.Length != 0)
                {
                    grid_display_section_id.Text = dr[0]["SectionText"].ToString();
                }

                // Keeps the bound section ID in the hidden field read by the save handler.
                grid_sections.Value = grid_course_section_pk_lbl.Text;

                // The border decision is made only when the term code differs from the row above.
                // For example, with codes 4 then 5: under sort 0 both map to semester 1, so no
                // border is drawn; under sort 2 they map to quarters 1 and 2, so a border is
                // drawn.
                if (viewstate_grid_course_section_id != iPrev_course_term_code)
                {
                    bool term_mismatch = false;
                    if (iSortScheduleBy == 0)
                    {
                        term_mismatch = !(FigureSemFromTerm(iPrev_course_term_code) == FigureSemFromTerm(viewstate_grid_course_section_id));
                    }
                    if (iSortScheduleBy == 1)
                    {
                        term_mismatch = !(FigureTriFromTerm(iPrev_course_term_code) == FigureTriFromTerm(viewstate_grid_course_section_id));
                    }
                    if (iSortScheduleBy == 2)
                    {
                        term_mismatch = !(FigureQtrFromTerm(iPrev_course_term_code) == FigureQtrFromTerm(viewstate_grid_course_section_id));
                    }
                    if (iSortScheduleBy == 3)
                    {
                        term_mismatch = !(FigureHexFromTerm(iPrev_course_term_code) == FigureHexFromTerm(viewstate_grid_course_section_id));
                    }
                    if (term_mismatch == true)
                    {
                        if (e.Row.RowIndex > 0)
                        {
                            gv_main.Rows[e.Row.RowIndex - 1].CssClass = "borderline";
                            foreach (TableCell cell in gv_main.Rows[e.Row.RowIndex - 1].Cells)
                            {
                                cell.CssClass = "borderline";
                            }
                        }
                    }
                }

            }
        }
        // Stores the running count for the next row event.
        hdn_empty_row_counter.Value = iEmptyRowCounter.ToString(); ;
    }
    /// <summary>
    /// Normalizes a date string and reports which form it matched. An empty string becomes today's
    /// date. Each RegexStringValidator throws on a mismatch, so a successful match sets datetype,
    /// and a later match overwrites an earlier one. Forms: 0 for m/d/yyyy or m/d/yy, 1 for m/yyyy
    /// or m/yy, 2 for yyyy or yy, and -1 for none.
    /// </summary>
    protected void ParseImmunizationDate(ref string imm_date, out short datetype)
    {
        imm_date = imm_date.Trim();
        if (imm_date == "") { imm_date = DateTime.Today.ToShortDateString(); }
        datetype = -1;
        string patternmmddyyyy = @"^(([1-9])|(0[1-9])|(1[0-2]))/(([0-9])|([0-2][0-9])|(3[0-1]))/(([0-9][0-9])|((19|20)[0-9][0-9]))$";
        string patternmmddyy = @"^(([1-9])|(0[1-9])|(1[0-2]))/(([0-9][0-9])|((19|20)[0-9][0-9]))$";
        string patternddyy = @"^(([0-9][0-9])|((19|20)[0-9][0-9]))$";
        RegexStringValidator regexValidator1 = new RegexStringValidator(patternmmddyyyy);
        RegexStringValidator regexValidator2 = new RegexStringValidator(patternmmddyy);
        RegexStringValidator regexValidator3 = new RegexStringValidator(patternddyy);
        try
        {
            regexValidator1.Validate(imm_date); datetype = 0;
        }
        catch {; }
        try
        {
            regexValidator2.Validate(imm_date); datetype = 1;
        }
        catch {; }
        try { regexValidator3.Validate(imm_date); datetype = 2; }
        catch {; }
        // For example, "3/15/2012" gives type 0 and a full date, "3/2012" gives type 1 and the
        // no-day form, and "2012" gives type 2 and the year-only form, each wrapped in single
        // quotes. A type of -1 leaves the trimmed text unquoted.
        if (imm_date.Length > 0)
        {
            if (datetype == 0)

            {
                //VALID DATE: considered mm/dd/yyyy
                imm_date = "'" + GalmeNia.Common_thread_safe.ReformatDateForMySQL(imm_date) + "'";
            }
            else if (datetype == 1)
            {
                //VALID DATE: considered mm/yyyy
                imm_date = "'" + GalmeNia.Common_thread_safe.ReformatDateForMySQL_NoDay(imm_date) + "'";
            }
            else if (datetype == 2)
            {
                //VALID DATE: considered yyyy
                imm_date = "'" + GalmeNia.Common_thread_safe.ReformatDateForMySQL_NoDayOrMonth(imm_date) + "'";
            }

        }
        else
        {
            //no date in box, so use today
            imm_date = "'" + DateTime.Today.ToShortDateString() + "'";
        }
    }
    /// <summary>
    /// Maps a term code to the semester it belongs to for row grouping: 1 or 2, 3 for code 0, and 1
    /// for any code not listed. For example, code 5 (Q2 in the section labels) gives 1 and code 6
    /// (Q3) gives 2.
    /// </summary>
    protected int FigureSemFromTerm(int term)
    {
        int retTerm = 1;
        switch (term)
        {
            case 2: retTerm = 1; break;
            case 4: retTerm = 1; break;
            case 5: retTerm = 1; break;
            case 8: retTerm = 1; break;
            case 9: retTerm = 1; break;
            case 11: retTerm = 1; break;
            case 12: retTerm = 1; break;
            case 13: retTerm = 1; break;
            case 1: retTerm = 2; break;
            case 3: retTerm = 2; break;
            case 6: retTerm = 2; break;
            case 7: retTerm = 2; break;
            case 10: retTerm = 2; break;
            case 14: retTerm = 2; break;
            case 15: retTerm = 2; break;
            case 16: retTerm = 2; break;
            case 17: retTerm = 2; break;
            case 0: retTerm = 3; break;
        }
        return retTerm;
    }
    /// <summary>
    /// Maps a term code to a trimester group 1–3, 4 for code 0, and 1 for unlisted codes. For
    /// example, 9 (T2) gives 2 and 17 gives 3.
    /// </summary>
    protected int FigureTriFromTerm(int term)
    {
        int retTerm = 1;
        switch (term)
        {
            case 2: retTerm = 1; break;
            case 4: retTerm = 1; break;
            case 5: retTerm = 1; break;
            case 8: retTerm = 1; break;
            case 11: retTerm = 1; break;
            case 12: retTerm = 1; break;
            case 3: retTerm = 2; break;
            case 6: retTerm = 2; break;
            case 9: retTerm = 2; break;
            case 13: retTerm = 2; break;
            case 14: retTerm = 2; break;
            case 1: retTerm = 3; break;
            case 7: retTerm = 3; break;
            case 10: retTerm = 3; break;
            case 15: retTerm = 3; break;
            case 16: retTerm = 3; break;
            case 17: retTerm = 3; break;
            case 0: retTerm = 4; break;
        }
        return retTerm;
    }
    /// <summary>
    /// Maps a term code to a quarter group 1–4, 5 for code 0, and 1 for unlisted codes. For
    /// example, 13 (H3) gives 2 and 3 (S2) gives 3.
    /// </summary>
    protected int FigureQtrFromTerm(int term)
    {
        int retTerm = 1;
        switch (term)
        {
            case 2: retTerm = 1; break;
            case 4: retTerm = 1; break;
            case 8: retTerm = 1; break;
            case 11: retTerm = 1; break;
            case 12: retTerm = 1; break;
            case 5: retTerm = 2; break;
            case 9: retTerm = 2; break;
            case 13: retTerm = 2; break;
            case 3: retTerm = 3; break;
            case 6: retTerm = 3; break;
            case 10: retTerm = 3; break;
            case 14: retTerm = 3; break;
            case 15: retTerm = 3; break;
            case 1: retTerm = 4; break;
            case 7: retTerm = 4; break;
            case 16: retTerm = 4; break;
            case 17: retTerm = 4; break;
            case 0: retTerm = 5; break;
        }
        return retTerm;
    }
    /// <summary>
    /// Maps a term code to a hexter group 1–6, 7 for code 0, and 1 for unlisted codes. For example,
    /// 5 (Q2) and 12 (H2) both give 2, so adjacent rows with those codes share a group.
    /// </summary>
    protected int FigureHexFromTerm(int term)
    {
        int retTerm = 1;
        switch (term)
        {
            case 2: retTerm = 1; break;
            case 4: retTerm = 1; break;
            case 8: retTerm = 1; break;
            case 11: retTerm = 1; break;
            case 5: retTerm = 2; break;
            case 12: retTerm = 2; break;
            case 9: retTerm = 3; break;
            case 13: retTerm = 3; break;
            case 3: retTerm = 4; break;
            case 6: retTerm = 4; break;
            case 14: retTerm = 4; break;
            case 7: retTerm = 5; break;
            case 10: retTerm = 5; break;
            case 15: retTerm = 5; break;
            case 1: retTerm = 6; break;
            case 16: retTerm = 6; break;
            case 17: retTerm = 6; break;
            case 0: retTerm = 7; break;
        }
        return retTerm;
    }
    /// <summary>
    /// Moves to the previous student in the full list for the current grade filter, wrapping to the
    /// last one. An ID not found in the list leaves the index at 0, which also wraps; for example,
    /// with 5 students and the current one at index 0, row 4 is loaded.
    /// </summary>
    protected void btn_previous_student_Click(object sender, EventArgs e)
    {
        DataTable all_students = LoadStudents("", "");
        int student_count = all_students.Rows.Count - 1;
        int this_student_index = 0;
        string checkStudentIdAgainst = "";
        for (int i = 0; i < all_students.Rows.Count; i++)
        {
            checkStudentIdAgainst = all_students.Rows[i]["StudentID"].ToString();
            if (this.pStuIDNum == checkStudentIdAgainst)
            {
                this_student_index = i;
                break;
            }
        }
        string candidate_as_next_student_stuid = "";
        if (this_student_index == 0) // top of list
        {
            candidate_as_next_student_stuid = all_students.Rows[student_count]["StudentID"].ToString(); //wrap arround to end of list
        }
        else // elsewhere
        {
            candidate_as_next_student_stuid = all_students.Rows[(this_student_index - 1)]["StudentID"].ToString();
        }
        // Resets the empty-row counter before the rebind inside ChangingStudents.
        hdn_empty_row_counter.Value = "0";
        this.wc_students.SelectedValue = candidate_as_next_student_stuid;
        this.Session["studentID"] = candidate_as_next_student_stuid;
        ChangingStudents(candidate_as_next_student_stuid);
        this.wc_students.Focus();

    }
    /// <summary>
    /// Moves to the next student in the full list for the current grade filter, wrapping to the
    /// first. An ID not found in the list leaves the index at 0, so row 1 is loaded; with 5
    /// students and the current one at index 4, row 0 is loaded.
    /// </summary>
    protected void btn_next_student_Click(object sender, EventArgs e)
    {
        DataTable all_students = LoadStudents("", "");
        int student_count = all_students.Rows.Count - 1;
        int this_student_index = 0;
        string checkStudentIdAgainst = "";
        for (int i = 0; i < all_students.Rows.Count; i++)
        {
            checkStudentIdAgainst = all_students.Rows[i]["StudentID"].ToString();
            if (this.pStuIDNum == checkStudentIdAgainst)
            {
                this_student_index = i;
                break;
            }
        }
        string candidate_as_next_student_stuid = "";
        if (this_student_index == student_count) // bottom of list
        {
            candidate_as_next_student_stuid = all_students.Rows[0]["StudentID"].ToString(); //wrap arround to top of list
        }
        else // elsewhere
        {
            candidate_as_next_student_stuid = all_students.Rows[(this_student_index + 1)]["StudentID"].ToString();
        }
        hdn_empty_row_counter.Value = "0";
        // Picker, Session and grid are updated together so later postbacks agree on the current
        // student.
        this.wc_students.SelectedValue = candidate_as_next_student_stuid;
        this.Session["studentID"] = candidate_as_next_student_stuid;
        ChangingStudents(candidate_as_next_student_stuid);
        this.wc_students.Focus();
    }
}
