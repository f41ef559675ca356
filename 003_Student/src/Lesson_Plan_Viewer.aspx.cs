/*
 * Shows one student's lesson plans on a month calendar, with one checkbox row per scheduled course
 * section that controls which sections appear. On the first load it checks two session flags,
 * copies the student table from session into ViewState, binds the section grid with a color per
 * section (also kept in session as "LPColor"), and loads the lesson plans for the checked sections
 * into session as "LessonPlansForAStu". Calendar1_DayRender then reads both session tables to draw
 * one colored, clickable panel per lesson plan on each day. SetStudentSchedule must run before
 * LoadLessonPlansForStu, because the latter reads the checkboxes of the grid rows the former
 * binds.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;
using TelmeLio;
using System.Drawing;
using System.Web.UI.HtmlControls;
using Telerik.Web.UI;

public partial class Lesson_Plan_Viewer : System.Web.UI.Page
{
    /// <summary>
    /// Palette of 49 hex colors, indexed in SetStudentSchedule by row position modulo 49, so the
    /// 50th schedule row reuses the first color.
    /// </summary>
    private string[] favoriteColorArray = new string[] { "#8C66D9", "#65AD89",  "#7EC225", "#E6804D", "#AD2D2D", "#DD4477", "#536CA6",
        "#D96666", "#59BFB3", "#E0C240", "#8997A5", "#3C995B", "#65AD89",
        "#603F99", "#B373B3", "#3640AD", "#737373", "#E67399", "#B5515D",
        "#914D14", "#668CD9", "#006600", "#0000FF", "#999966", "#CC33CC",
        "#009966", "#6633CC", "#CCFFCC", "#006666", "#330099", "#33FFFF",
        "#6633FF", "#996600", "#996699", "#66FF00", "#9966CC", "#99CCCC",
        "#FF99FF", "#3300CC", "#0099CC", "#66FF99", "#003300", "#FF6600",
        "#0066CC", "#99FFFF", "#33CC00", "#FF0033", "#FFFF00", "#99CC99"
        
    };
    #region Properties
    /// <summary>
    /// Fallback returned when ViewState holds no value, so the getter yields an empty string before
    /// the first set.
    /// </summary>
    private string _str_StuRefNum = string.Empty;
    /// <summary>
    /// Kept in ViewState so postbacks still have the student's reference number after Page_Load
    /// skips its first-load block.
    /// </summary>
    public string str_StuRefNum
    {
        get
        {
            object obj = ViewState["str_StuRefNum"];
            if (obj != null) { return (string)obj; }
            return _str_StuRefNum;
        }
        set
        {
            ViewState["str_StuRefNum"] = value;
        }
    }
    /// <summary>
    /// Fallback for the getter, so the property is null until a table has been stored in ViewState.
    /// </summary>
    private DataTable _studentDt = null;
    /// <summary>
    /// Holds the student table across postbacks; LoadLessonPlansForStu and SetStudentSchedule read
    /// the building number and reference number from row 0.
    /// </summary>
    public DataTable p_studentDt
    {
        get
        {
            object obj = ViewState["OnlineStudentDT"];
            if (obj != null) { return (DataTable)obj; }
            return _studentDt;

        }
        set
        {
            ViewState["OnlineStudentDT"] = value;
        }
    }
    #endregion
    /// <summary>
    /// The master page can only be changed during PreInit, so the mobile or desktop master is
    /// chosen here, before the page builds its controls.
    /// </summary>
    protected void Page_PreInit(object sender, EventArgs e)
    {

        if (PrireTia.Common.DetermineMobile())
        {
            Page.MasterPageFile = "~/Mobile.master";
        }
        else
        {
            Page.MasterPageFile = "~/ZENRETIX_online_Student.master";
        }
    }
    protected void Page_Load(object sender, EventArgs e)
    {
        // Setup runs only on the first request; later postbacks rely on ViewState and the session
        // tables stored here.
        if (!Page.IsPostBack)
        {
            // Convert.ToBoolean turns a missing session value (null) into false, so absent flags
            // lead to the no-access branch.
            bool IsLessonPlanCheck = Convert.ToBoolean(Session["IsStudentLessonPlanCheck"]);
            bool IsScheduleCheckScheduleCheck = Convert.ToBoolean(Session["IsScheduleCheck"]);
            if (IsLessonPlanCheck && IsScheduleCheckScheduleCheck)
            {
                ph_access.Visible = true;
                ph_no_access.Visible = false;
                // Row 0 of this session table is taken as the student whose plans are shown.
                p_studentDt = (DataTable)ObveRel.Student.GetSessionObj("OnlineStudentDT");
                if (p_studentDt != null)
                {
                    // This reference number is concatenated into the schedule query in
                    // SetStudentSchedule.
                    str_StuRefNum = p_studentDt.Rows[0]["StuRefNum"].ToString();
                    //populate details
                    SetStudentSchedule();
                    // Runs after SetStudentSchedule because it reads the SelectedCheckBox state of
                    // the grid rows just bound.
                    LoadLessonPlansForStu();
                    // Gives Calendar1_DayRender today's date as the reference when it decides
                    // which other-month days to hide.
                    Calendar1.SelectedDate = System.DateTime.Now;
                }
                else
                {
                    HttpContext.Current.Response.Redirect("~/Session_Time_out.aspx");
                }
            }
            else
            {
                ph_access.Visible = false;
                ph_no_access.Visible = true;
                // When both flags are off, the schedule message takes priority over the general
                // one.
                if (!IsScheduleCheckScheduleCheck)
                {
                    lbl_no_access.Text = "Schedule information is currently disabled at this student's building.";
                }
                else
                {
                    lbl_no_access.Text = "This feature has been disabled at this student's building.";
                }
            }
            // Refreshes the update panel so the chosen placeholder and grid reach the browser.
            update_panel_main.Update();
        }
    }
    /// <summary>
    /// Builds an OR filter from the checked grid rows and stores the matching lesson plans in
    /// session for Calendar1_DayRender.
    /// </summary>
    protected void LoadLessonPlansForStu()
    {
        short buildingID = Convert.ToInt16(p_studentDt.Rows[0]["DbBuildingNumber"]);
        string lesson_table = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_LessonPlans", buildingID);
        string courses_table = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses", buildingID);
        string courseSections_table = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections", buildingID);
        string Teacher_table = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers");
        string[] courseSection;
        List<string> lst_Courses = new List<string>();
        List<string> lst_Sections = new List<string>();

        foreach (GridViewRow row in gv_sections.Rows)
        {
            if (((CheckBox)(row.FindControl("SelectedCheckBox"))).Checked)
            {
                // The text is expected as course-section, e.g. "101-2" splits into "101" and "2".
                courseSection = ((TextBox)row.FindControl("txt_CourseSection")).Text.Split('-');
                long courseNumber;
                long sectionID;
                // Rows whose parts do not both parse as longs are skipped, so they add nothing to
                // the filter.
                if (long.TryParse(courseSection[0], out courseNumber) && long.TryParse(courseSection[1], out sectionID))
                {
                    // Values are re-stringified from the parsed longs, so only digits go into the
                    // condition text.
                    lst_Courses.Add(courseNumber.ToString());
                    lst_Sections.Add(sectionID.ToString());
                }
            }
        }

        string condition = "";
        // Example: checked "101-2" and "205-1" give "(lp.courseNumber=101 AND lp.SectionID=2) OR
        // (lp.courseNumber=205 AND lp.SectionID=1)".
        for (int i = 0; i < lst_Courses.Count; i++)
        {
            condition += "(lp.courseNumber=" + lst_Courses[i] + " AND lp.SectionID=" + lst_Sections[i] + ")";
            // Adds " OR " between terms but not after the last one.
            if (i + 1 != lst_Courses.Count)
                condition += " OR ";
        }

        DataTable dt;
        // An empty condition means no section is checked; the query is skipped because "WHERE"
        // followed by nothing would be invalid SQL.
        if (condition.Length > 0)
        {
            // LessonPlanDateString is formatted as mm/dd/yyyy so Calendar1_DayRender can filter on
            // it per day; rows come back in date order.
            dt = DataAccess.RunSqlQuerywithDataTable("SELECT c.CourseName, c.CourseNum, cs.SectionID, cs.Period, t.Teacher, lp.LessonPlanDate " +
                                             ", Date_Format(lp.LessonPlanDate, '%m/%d/%Y') AS LessonPlanDateString " +
                                             ", lp.LessonPlanText " +
                                             "FROM " + lesson_table + " lp " +
                                             "LEFT JOIN " + courseSections_table + " cs ON lp.CourseNumber = cs.CourseNum " +
                                             "AND lp.SectionID = cs.SectionID " +
                                             "LEFT JOIN " + courses_table + " c ON cs.CourseNum = c.CourseNum  " +
                                             "LEFT JOIN " + Teacher_table + " t ON cs.Teacher = t.TeacherNumber WHERE " + condition +
                                             " ORDER BY lp.LessonPlanDate ASC;");

            Session["LessonPlansForAStu"] = dt;
        }
        else
        {
            // An empty table keeps the session key set, but Calendar1_DayRender then finds no rows
            // and draws no panels.
            DataTable newDT = new DataTable();
            Session["LessonPlansForAStu"] = newDT;
        }
    }
    protected void ddl_student_names_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Same order as in Page_Load: rebind the grid, then reload plans from its checkboxes.
        SetStudentSchedule();
        LoadLessonPlansForStu();
        update_panel_main.Update();
    }
    protected void Calendar1_DayRender(object sender, DayRenderEventArgs e)
    {
        // first check if the calender is showing current month or previous ot next month roll over.
        if (e.Day.IsOtherMonth)
        {
            // if the day is in previous or next month of the current selected month then dont show any assignment in those dates.
            if (e.Day.Date > Calendar1.SelectedDate)
            {
                // Other-month days after the selected date are hidden, e.g. with a March date
                // selected the trailing April cells vanish, while leading February cells stay
                // visible but get no panels.
                e.Cell.Text = "";
                e.Cell.Visible = false;
            }
        }
        else
        {
            // Table stored by LoadLessonPlansForStu; read again for every day cell rendered.
            DataTable Dt = (DataTable)ObveRel.Student.GetSessionObj("LessonPlansForAStu");
            // checks to see if the count for the Lesson dates is atleast 1

            if (Dt.Rows.Count > 0)
            {
                // search the Lesson dates for the date on current cell and retreive date/dates that fall on this day.
                Dt.DefaultView.RowFilter = "LessonPlanDateString >= #" + e.Day.Date.ToShortDateString() + "# AND LessonPlanDateString < #" + e.Day.Date.AddDays(1).ToShortDateString() + "#";
                // ToTable copies only the rows passing the one-day filter, which keeps dates from
                // the cell's day up to, but not including, the next day.
                DataTable filterDT = Dt.DefaultView.ToTable();
                // loop for the number of selected Lesson dates for a given day
                for (int i = 0; i < filterDT.Rows.Count; i++)
                {
                    // create a custom panel for a given day
                    Panel p = new Panel();
                    // format the panel to meet requirements!
                    p.Attributes.Add("ScrollBars", "Vertical");
                    // Fixed 30-unit height for each lesson plan panel in the day cell.
                    p.Height = 30;
                    p.Attributes.Add("Width", "100%");
                    p.BorderColor = Color.Black;
                    p.CssClass = "rounded_corners";
                    p.BorderWidth = 1;
                    // Parsing "Solid" yields BorderStyle.Solid.
                    p.BorderStyle = (BorderStyle)Enum.Parse(typeof(BorderStyle), "Solid");
                    //prepare and add course name to panel
                    // generate a random number to avoid IDs being the same for controls
                    Random r = new Random();
                    // Next(10) returns 0 through 9; the value is used as the suffix for both the
                    // panel ID and the course box ID.
                    int randomID = r.Next(10);
                    p.ID = "CalPanel" + randomID.ToString();

                    // Schedule table from SetStudentSchedule; its Color column supplies the
                    // background for a section.
                    DataTable LPColor = (DataTable)ObveRel.Student.GetSessionObj("LPColor");
                    // Matches on the string columns CourseNum and Section that SetStudentSchedule
                    // filled.
                    string condition = "CourseNum='" + filterDT.Rows[i]["CourseNum"].ToString() + "' AND Section='" + filterDT.Rows[i]["SectionID"].ToString() + "'";
                    DataRow[] foundRows;
                    foundRows = LPColor.Select(condition);
                    // With no matching schedule row, the panel keeps its default background.
                    if (foundRows.Length != 0)
                    {
                        p.BackColor = ColorTranslator.FromHtml(foundRows[0]["Color"].ToString());
                    }

                    TextBox Course_text = new TextBox();
                    // Example text: course "Algebra" in period 3 gives "Algebra Per 3".
                    Course_text.Text = filterDT.Rows[i]["CourseName"].ToString() + " Per " + filterDT.Rows[i]["Period"].ToString();
                    Course_text.ToolTip = filterDT.Rows[i]["CourseName"].ToString() + " Per " + filterDT.Rows[i]["Period"].ToString();
                    Course_text.Font.Bold = true;
                    Course_text.ForeColor = Color.Black;
                    Course_text.Wrap = true;
                    Course_text.ID = "CourseName" + randomID.ToString();
                    Course_text.Attributes.Add("Width", "100%");
                    Course_text.CssClass = "label";
                    TextBox Lesson_text = new TextBox();
                    Lesson_text.Text = filterDT.Rows[i]["LessonPlanText"].ToString();
                    Lesson_text.ToolTip = filterDT.Rows[i]["LessonPlanText"].ToString();
                    Lesson_text.Font.Bold = false;
                    Lesson_text.ForeColor = Color.Black;
                    Lesson_text.Attributes.Add("Width", "100%");
                    Lesson_text.Wrap = true;
                    Lesson_text.CssClass = "label";
                    // MaxLength limits what a user can type into the box.
                    Lesson_text.MaxLength = 100;
                    p.Controls.Add(Course_text);
                    p.Controls.Add(Lesson_text);

                    string courseName = filterDT.Rows[i]["CourseName"].ToString();
                    // JavaScriptStringEncode escapes quotes and backslashes so each value can sit
                    // inside a single-quoted argument of the onclick call.
                    courseName = HttpUtility.JavaScriptStringEncode(courseName);

                    string period = HttpUtility.JavaScriptStringEncode(filterDT.Rows[i]["Period"].ToString());
                    string lessonPlanDate = HttpUtility.JavaScriptStringEncode(filterDT.Rows[i]["LessonPlanDate"].ToString());

                    string lessonPlanText = filterDT.Rows[i]["LessonPlanText"].ToString();
                    // HTML-encoding happens before the newline replacement, so the inserted <br />
                    // tags are the only markup in the text.
                    lessonPlanText = HttpUtility.HtmlEncode(lessonPlanText);
                    // Environment.NewLine is replaced first so a "\r\n" pair becomes one break
                    // rather than two.
                    lessonPlanText = lessonPlanText.Replace(System.Environment.NewLine, "<br />");
                    lessonPlanText = lessonPlanText.Replace("\n", "<br />");
                    lessonPlanText = lessonPlanText.Replace("\r", "<br />");
                    lessonPlanText = HttpUtility.JavaScriptStringEncode(lessonPlanText);

                    string teacher = filterDT.Rows[i]["Teacher"].ToString();
                    teacher = HttpUtility.JavaScriptStringEncode(teacher);
                    // The click opens the lesson plan via the client-side ShowLessonPlan function;
                    // "return false" stops the browser's default click handling.
                    p.Attributes["onclick"] = "ShowLessonPlan('" + courseName + "' , '" + period + "' , '" + lessonPlanDate + "' , '" + lessonPlanText + "' , '" + teacher + "');return false;";

                    //add panel to cell for day
                    e.Cell.Controls.Add(p);
                }
            }

        }
    }
    // retreives the courses that are currently displayed on the page
    protected void SetStudentSchedule()
    {
        // Loads the student's course sections, binds them to gv_sections with a palette color
        // each, and stores the same table in session as "LPColor".
        short buildingID = Convert.ToInt16(p_studentDt.Rows[0]["DbBuildingNumber"]);
        string students_table = SqlTableDefinitions.GetAYearTablename("Students");
        string personnel_table = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers");
        string ScheduleGrades_table = SqlTableDefinitions.GetAYearTablename("ScheduleGrades");
        string courses_table = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses", buildingID);
        string courseSections_table = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections", buildingID);
        string rooms_table = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_Rooms", buildingID);
        string terms_table = "Static_Terms";
        // Rows need a period that is not null and not 255, a member student with non-empty names,
        // and are grouped so each course-section appears once.
        DataTable dt = DataAccess.RunSqlQuerywithDataTable("SELECT sg.StuRefNum " +
                                             ", CONCAT(CAST(sg.Courses AS CHAR), '-', CAST(sg.Sections AS CHAR)) AS CourseNumSection " +
                                             ", sg.Courses AS CourseNum " +
                                             ", sg.Sections " +
                                             ", cs.Period " +
                                             ", c.CourseName, c.BlockLength " +
                                             ", cs.TermCode, st.TermCodeDescShort AS TermName " +
                                             ", t.Teacher, r.Room " +
                                             " FROM " + ScheduleGrades_table + " sg " +
                                             " JOIN " + students_table + " s ON sg.StuRefNum = s.StuRefNum " +
                                             " LEFT JOIN " + courseSections_table + " cs ON sg.Courses = cs.CourseNum " +
                                             " AND sg.Sections = cs.SectionID " +
                                             " LEFT JOIN " + courses_table + " c ON cs.CourseNum = c.CourseNum " +
                                             " LEFT JOIN " + personnel_table + " t ON cs.Teacher = t.TeacherNumber " +
                                             " LEFT JOIN " + rooms_table + " r ON cs.Room = r.RoomNumber " +
                                             " LEFT JOIN " + terms_table + " st ON cs.TermCode = st.TermCode " +
                                             " WHERE cs.Period IS NOT NULL " +
                                             " AND cs.Period <> 255 " +
                                             " AND s.IsMember = 1 " +
                                             " AND s.StuRefNum = " + str_StuRefNum +
                                             " AND s.LastName <> '' " +
                                             " AND s.FirstName <> '' " +
                                             " GROUP BY sg.StuRefNum, sg.Courses, sg.Sections " +
                                             " ORDER BY sg.StuRefNum, cs.TermCode, cs.Period;");
        // Every column is a string, so lookups in Calendar1_DayRender compare text.
        DataTable scheduleDt = new DataTable();
        DataColumn CourseNum = new DataColumn("CourseNum");
        DataColumn CourseNumSection = new DataColumn("CourseNumSection");
        DataColumn TermName = new DataColumn("TermName");
        DataColumn Period = new DataColumn("Period");
        // Named "Section" here although the query returns "Sections"; Calendar1_DayRender selects
        // on "Section".
        DataColumn Section = new DataColumn("Section");
        DataColumn CourseName = new DataColumn("CourseName");
        DataColumn Color = new DataColumn("Color");

        CourseNum.DataType = System.Type.GetType("System.String");
        CourseNumSection.DataType = System.Type.GetType("System.String");
        TermName.DataType = System.Type.GetType("System.String");
        Period.DataType = System.Type.GetType("System.String");
        Section.DataType = System.Type.GetType("System.String");
        CourseName.DataType = System.Type.GetType("System.String");
        Color.DataType = System.Type.GetType("System.String");
        scheduleDt.Columns.Add(CourseNum);
        scheduleDt.Columns.Add(CourseNumSection);
        scheduleDt.Columns.Add(TermName);
        scheduleDt.Columns.Add(Period);
        scheduleDt.Columns.Add(Section);
        scheduleDt.Columns.Add(CourseName);
        scheduleDt.Columns.Add(Color);

        // Row index into scheduleDt, incremented once per query row.
        short i = 0;
        foreach (DataRow dr in dt.Rows)
        {
            scheduleDt.Rows.Add(scheduleDt.NewRow());
            scheduleDt.Rows[i]["CourseNum"] = dr["CourseNum"].ToString();
            scheduleDt.Rows[i]["CourseNumSection"] = dr["CourseNumSection"].ToString();
            scheduleDt.Rows[i]["TermName"] = dr["TermName"].ToString();
            scheduleDt.Rows[i]["Period"] = dr["Period"].ToString();
            scheduleDt.Rows[i]["Section"] = dr["Sections"].ToString();
            scheduleDt.Rows[i]["CourseName"] = dr["CourseName"].ToString();
            // Example: the row at index 50 gets color 50 % 49 = 1, the second palette entry.
            scheduleDt.Rows[i]["Color"] = favoriteColorArray[i % 49].ToString();
            i++;
        }
        gv_sections.DataSource = scheduleDt;
        // Binding raises gv_sections_RowDataBound for each row, which paints the row's color
        // swatch.
        gv_sections.DataBind();
        // Stored for Calendar1_DayRender, which looks up each lesson plan's color here.
        Session["LPColor"] = scheduleDt;
    }
    /// <summary>
    /// Sets each data row's PanelColor background from the hex text bound into txt_Color.
    /// </summary>
    protected void gv_sections_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            TextBox color_code = (TextBox)e.Row.FindControl("txt_Color");
            Panel myPanel = (Panel)e.Row.FindControl("PanelColor");
            // Rows without a PanelColor control are left unchanged.
            if (myPanel != null)
            {
                myPanel.BackColor = ColorTranslator.FromHtml(color_code.Text);
            }
        }
    }
    // fires when next month tab is clicked
    protected void MonthChanged(object sender, MonthChangedEventArgs e)
    {
        // Moves the selected date into the new month so Calendar1_DayRender hides the other-month
        // cells relative to that month.
        Calendar1.SelectedDate = e.NewDate;
        update_panel_main.Update();
    }
    protected void SelectedCheckBox_Changed(object sender, EventArgs e)
    {
        // Reloads plans for the current set of checked sections before the calendar is rebound and
        // redrawn.
        LoadLessonPlansForStu();
        Calendar1.DataBind();
        update_panel_main.Update();
    }
}
