/*
 * Shows a parent a month calendar of lesson plans for one of their students, next to a grid of
 * that student's course sections. The grid picks which sections appear on the calendar and what
 * color each one gets. On first load the page fills the student dropdown and checks the building's
 * settings with CheckAccess. SetStudentSchedule then binds the section grid and stores a color
 * table in Session under "LPColor", and LoadLessonPlansForStu reads the grid's checked rows and
 * stores the matching plans under "LessonPlansForAStu". Calendar1_DayRender reads both session
 * tables as it draws each day cell, and every query builds its table names from the building
 * number inside the selected dropdown value.
 */
using System;
using System.Collections.Generic;
using System.Data;
using MySql.Data.MySqlClient;
using System.Web;

using ZENRETIX;
using TelmeLio;
using PrireTia;
using LantaVo;

using System.Drawing;
using System.Linq;
using Telerik.Web.UI;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Runtime.Serialization.Json;
using BririVio.ZENRETIXEntities.ClassModule;



public partial class Lesson_Plan_Viewer : System.Web.UI.Page
{
    /// <summary>
    /// Kept in ViewState so the language read on first load survives postbacks; the getter returns
    /// an empty string until it is set, and the page compares it with "en" and "es".
    /// </summary>
    public string parent_language
    {
        get
        {
            if (ViewState["parent_language"] != null)
            { return (String)ViewState["parent_language"]; }
            else
            { return string.Empty; }
        }
        set { ViewState["parent_language"] = value; }
    }
    /// <summary>
    /// Student reference held in ViewState, empty string when unset; the shown methods take the
    /// current student from the dropdown's selected value instead.
    /// </summary>
    public string seletedStuRef
    {
        get
        {
            if (ViewState["seletedStuRef"] != null)
            { return (String)ViewState["seletedStuRef"]; }
            else
            { return string.Empty; }
        }
        set { ViewState["seletedStuRef"] = value; }
    }
    /// <summary>
    /// Family reference number set on first load, stored under the ViewState key "FamRefNum" rather
    /// than under the property's own name.
    /// </summary>
    public string pFamRefNum
    {
        get
        {
            if (ViewState["FamRefNum"] != null)
            { return (String)ViewState["FamRefNum"]; }
            else
            { return string.Empty; }
        }
        set { ViewState["FamRefNum"] = value; }
    }
    /// <summary>
    /// Students of the signed-in parent, bound to the dropdown; null until first load sets it, and
    /// because it lives in ViewState the whole table travels with the page across postbacks.
    /// </summary>
    public DataTable studentsOfParent
    {
        get
        {
            if (ViewState["studentsOfParent"] != null)
            { return (DataTable)ViewState["studentsOfParent"]; }
            else
            { return null; }
        }
        set { ViewState["studentsOfParent"] = value; }
    }
    /// <summary>
    /// Palette handed out in row order by SetStudentSchedule; it holds 49 entries, matching the
    /// modulus used there.
    /// </summary>
    private string[] favoriteColorArray = new string[] {
        "#8C66D9", "#65AD89", "#7EC225", "#E6804D", "#AD2D2D", "#DD4477", "#536CA6", "#D96666", "#59BFB3", "#E0C240", "#8997A5" ,
        "#3C995B" , "#65AD89" , "#603F99" , "#B373B3" , "#3640AD" , "#737373" , "#E67399" , "#B5515D" , "#914D14" , "#668CD9" ,
        "#006600" , "#0000FF" , "#999966" , "#CC33CC" , "#009966" , "#6633CC" , "#CCFFCC" , "#006666" , "#330099" , "#33FFFF" ,
        "#6633FF" , "#996600" , "#996699" , "#66FF00" , "#9966CC" , "#99CCCC" , "#FF99FF" , "#3300CC" , "#0099CC" , "#66FF99" ,
        "#003300" , "#FF6600" , "#0066CC" , "#99FFFF" , "#33CC00" , "#FF0033" , "#FFFF00" , "#99CC99"
    };

    /// <summary>
    /// The master page can only be switched in PreInit, before the control tree is built; requests
    /// detected as mobile get the mobile master.
    /// </summary>
    protected void Page_PreInit(object sender, EventArgs e)
    {
        if (Common.DetermineMobile())
        {
            this.Page.MasterPageFile = "~/Mobile.master";
        }
        else
        {
            this.Page.MasterPageFile = "~/ZENRETIX_online_parent.master";
        }
    }

    /// <summary>
    /// All setup runs only on the first request; later changes come through the dropdown, checkbox
    /// and month-change handlers.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!Page.IsPostBack)
        {
            parent_language = Language.GetDefaultLanguage();
            pFamRefNum = Parent.GetOnlineParentRefNum();
            studentsOfParent = Parent.GetOnlineParentStudents(false);

            ddl_student_names.DataTextField = "FullName";
            ddl_student_names.DataValueField = "StuRefBuilding";
            ddl_student_names.DataSource = studentsOfParent;
            ddl_student_names.DataBind();
            // Selecting the first student gives GetStuBuildingNum and GetStuRefNum a value to
            // split for the calls that follow.
            ddl_student_names.SelectedIndex = 0;
            // Both panels start hidden, so a parent with no students sees neither the calendar nor
            // the no-access message.
            ph_access.Visible = false;
            ph_no_access.Visible = false;
            if (studentsOfParent.Rows.Count > 0)
            {
                if (CheckAccess())
                {
                    // SetStudentSchedule must run before LoadLessonPlansForStu, because the latter
                    // reads checkboxes in the grid the former binds.
                    SetStudentSchedule();
                    LoadLessonPlansForStu();
                    // Selecting today sets the reference date that Calendar1_DayRender compares
                    // against to hide next-month days.
                    Calendar1.SelectedDate = System.DateTime.Now;
                }
            }
            // Only Spanish has translations in TranslateLanguage; any other non-English value
            // leaves the labels unchanged.
            if(parent_language != "en")
            {
                 TranslateLanguage();
            }
            update_panel_main.Update();
        }
        
    }
    /// <summary>
    /// Loads the building settings for the selected student and shows either the access panel or
    /// the no-access message. Both the lesson plan flag and the schedule flag must be on for the
    /// calendar panel to show.
    /// </summary>
    protected bool CheckAccess()
    {
        DataTable dt_school_settings = LantaVo.Parent.LoadAdminInfo(GetStuBuildingNum());
        // Only the first settings row is read, so the call expects at least one row for the
        // building.
        bool IsLessonPlanCheck = Convert.ToBoolean(dt_school_settings.Rows[0]["IsLessonPlanCheck"]);
        bool IsStuScheduleCheck = Convert.ToBoolean(dt_school_settings.Rows[0]["IsScheduleCheck"]);
        if (IsLessonPlanCheck && IsStuScheduleCheck)
        {
            ph_access.Visible = true;
            ph_no_access.Visible = false;
            btn_close.Enabled = true;
            btn_print.Enabled = true;
        }
        else
        {
            ph_access.Visible = false;
            ph_no_access.Visible = true;
            // When both flags are off, the schedule message is the one shown.
            if (!IsStuScheduleCheck)
            {
                lbl_no_access.Text = "Schedule information is currently disabled at this student's building.";
            }
            else
            {
                lbl_no_access.Text = "This feature has been disabled at this student's building.";
            }
        }
        // Returns the lesson plan flag alone, so callers go on loading data whenever lesson plans
        // are enabled, even if the schedule flag kept the access panel hidden.
        return IsLessonPlanCheck;
    }
    /// <summary>
    /// Collects the course and section of every checked grid row and runs one query for all their
    /// lesson plans. The joined course, section and teacher rows feed the calendar. The result goes
    /// to Session, where Calendar1_DayRender reads it.
    /// </summary>
    protected void LoadLessonPlansForStu()
    {
        string tablename_LessonPlans = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_LessonPlans", Convert.ToInt16(GetStuBuildingNum()));
        string tablename_Courses = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses", Convert.ToInt16(GetStuBuildingNum()));
        string tablename_CourseSections = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections", Convert.ToInt16(GetStuBuildingNum()));
        string tablename_SysInfo_Teachers = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers");

        string[] CourseSectionList;
        List<string> CourseNumList = new List<string>();
        List<string> SectionList = new List<string>();
        for (int i = 0; i < gv_sections.Rows.Count; i++) //Courses
        {
            GridViewRow row = gv_sections.Rows[i];
            if (((CheckBox)row.FindControl("SelectedCheckBox")).Checked == true)
            {
                // The text has the form "course-section", for example "1203-2", which splits into
                // course 1203 and section 2.
                CourseSectionList = ((TextBox)row.FindControl("txt_CourseSection")).Text.Split('-');
                int courseNum;
                int sectionId;
                // Rows with no dash or with non-numeric parts are skipped, and only the parsed
                // integers are written back into the lists used to build the SQL.
                if (CourseSectionList.Length > 1 && int.TryParse(CourseSectionList[0], out courseNum) && int.TryParse(CourseSectionList[1], out sectionId))
                {
                    CourseNumList.Add(courseNum.ToString());
                    SectionList.Add(sectionId.ToString());
                }
            }
        }


        string strysql4;
        strysql4 = "";
        // Joins the pairs with OR; with pairs (1203,2) and (1410,1) the clause becomes
        // "(lp.courseNumber=1203 AND lp.SectionID=2) OR (lp.courseNumber=1410 AND
        // lp.SectionID=1)".
        for (short z = 0; z < CourseNumList.Count; z++)
        {
            strysql4 = strysql4 + "(lp.courseNumber=" + CourseNumList[z] + " AND lp.SectionID=" + SectionList[z] + ")";
            if ((z + 1) != CourseNumList.Count)
            {
                strysql4 = strysql4 + " OR ";
            }
        }
        DataTable dt_LessonPlansForAStu;
        // With nothing checked no query runs and an empty, column-less table is stored instead.
        // Calendar1_DayRender checks the row count before filtering, so it never needs those
        // columns.
        if (strysql4.Length > 0)
        {
            dt_LessonPlansForAStu = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT " +
                        "c.CourseName , c.CourseNum , cs.SectionID , cs.Period , t.Teacher , lp.LessonPlanDate , DATE_FORMAT(lp.LessonPlanDate, '%m/%d/%Y') AS LessonPlanDateString , lp.LessonPlanText " +
                        "FROM " + tablename_LessonPlans +" lp LEFT JOIN " + tablename_CourseSections + " cs ON lp.CourseNumber = cs.CourseNum AND lp.SectionID = cs.SectionID " +
                        "LEFT JOIN " + tablename_Courses + " c ON cs.CourseNum = c.CourseNum LEFT JOIN " + tablename_SysInfo_Teachers + " t ON cs.Teacher = t.TeacherNumber " +
                        "WHERE " + strysql4 + " ORDER BY lp.LessonPlanDate ASC;");
            Session["LessonPlansForAStu"] = dt_LessonPlansForAStu;
        }
        else
        {
            DataTable dt = new DataTable();
            Session["LessonPlansForAStu"] = dt;
        }
    }
    /// <summary>
    /// Switching students redoes the access check, then rebuilds the section grid and colors before
    /// reloading the plans, in the same order as first load.
    /// </summary>
    protected void ddl_student_names_SelectedIndexChanged(object sender, EventArgs e)
    {
        if (CheckAccess())
        {
            SetStudentSchedule();
            LoadLessonPlansForStu();
            update_panel_main.Update();
        }
    }
    /// <summary>
    /// Runs once per day cell while the calendar renders. It adds one clickable colored panel for
    /// each lesson plan dated that day.
    /// </summary>
    protected void Calendar1_DayRender(object sender, DayRenderEventArgs e)
    {
        // Days from a neighbouring month that fall after the selected date are blanked.
        // Neighbouring days on or before it are left as rendered, with no plans added.
        if (e.Day.IsOtherMonth)
        {
            if (e.Day.Date > Calendar1.SelectedDate)
            {
                e.Cell.Text = "";//hide days on the calendar that do not belong to the current month
                e.Cell.Visible = false;
                return;
            }
        }
        else
        {
            // The table comes from the Session key written by LoadLessonPlansForStu, so plans
            // appear only after that method has run for the current student.
            DataTable dt_LessonPlansForAStu = (DataTable)LantaVo.Parent.GetSessionObj("LessonPlansForAStu");
            if (dt_LessonPlansForAStu.Rows.Count > 0)
            {
                // Keeps rows whose formatted date string lies from this day up to the next day.
                // Both bounds come from ToShortDateString, so they follow the culture of the
                // request thread.
                dt_LessonPlansForAStu.DefaultView.RowFilter = String.Format("LessonPlanDateString >= #{0}# AND LessonPlanDateString < #{1}#", e.Day.Date.ToShortDateString(), e.Day.Date.AddDays(1).ToShortDateString());
                // ToTable copies the filtered rows, so the loop below works on this day's rows
                // only. The shared view still carries the filter until the next cell sets its own.
                DataTable result = dt_LessonPlansForAStu.DefaultView.ToTable();
                for (int i = 0; i < result.Rows.Count; i++)
                {
                    Panel panelWithColor = new Panel();
                    panelWithColor.Attributes.Add("ScrollBars", "Vertical");
                    panelWithColor.Height = 30;
                    panelWithColor.Attributes.Add("Width", "100%");
                    panelWithColor.BorderColor = Color.Black;
                    panelWithColor.CssClass = "rounded_corners";
                    panelWithColor.BorderWidth = 1;
                    panelWithColor.BorderStyle = (BorderStyle)Enum.Parse(typeof(BorderStyle), "Solid");

                    // The ID suffix is a random number from 0 to 9.
                    Random r = new Random();
                    int x = r.Next(10);
                    panelWithColor.ID = "CalPanel" + x.ToString();
                    DataTable dt_SetColors = (DataTable)LantaVo.Parent.GetSessionObj("LPColor");

                    // LPColor stores every column as a string, so the course and section values
                    // are quoted in the filter. The Section column holds the schedule's Sections
                    // value.
                    string Filter = "CourseNum='" + result.Rows[i]["CourseNum"].ToString() + "' AND Section='"
                        + result.Rows[i]["SectionID"].ToString() + "'";
                    DataRow[] foundRow = dt_SetColors.Select(Filter);
                    // When no color row matches, the panel keeps its default background.
                    if (foundRow.Length != 0)
                    {
                        panelWithColor.BackColor = System.Drawing.ColorTranslator.FromHtml(foundRow[0]["Color"].ToString());
                    }

                    TextBox txtCourseName = new TextBox();
                    txtCourseName.Text = result.Rows[i]["CourseName"].ToString() + " Per " + result.Rows[i]["Period"].ToString();
                    txtCourseName.ToolTip = result.Rows[i]["CourseName"].ToString() + " Per " + result.Rows[i]["Period"].ToString();
                    txtCourseName.Font.Bold = true;
                    txtCourseName.ForeColor = Color.Black;
                    txtCourseName.Wrap = true;
                    txtCourseName.ID = "CourseName" + x.ToString();
                    txtCourseName.Attributes.Add("Width", "100%");
                    txtCourseName.CssClass = "label";

                    TextBox txtLessonPlan = new TextBox();
                    txtLessonPlan.Text = result.Rows[i]["LessonPlanText"].ToString();
                    txtLessonPlan.ToolTip = result.Rows[i]["LessonPlanText"].ToString();
                    txtLessonPlan.Font.Bold = false;
                    txtLessonPlan.ForeColor = Color.Black;
                    txtLessonPlan.Attributes.Add("Width", "100%");
                    txtLessonPlan.Wrap = true;
                    txtLessonPlan.CssClass = "label";
                    // MaxLength limits only what can be typed into the box; the full plan text is
                    // still assigned above.
                    txtLessonPlan.MaxLength = 100;

                    panelWithColor.Controls.Add(txtCourseName);
                    panelWithColor.Controls.Add(txtLessonPlan);

                    // The strings are passed as single-quoted JavaScript arguments, so their
                    // quotes are escaped with a backslash.
                    string LP_CN = result.Rows[i]["CourseName"].ToString();
                    LP_CN = LP_CN.Replace("'", @"\'");
                    string LP_Period = result.Rows[i]["Period"].ToString();
                    string LP_Date = result.Rows[i]["LessonPlanDate"].ToString();
                    string LP_Text = result.Rows[i]["LessonPlanText"].ToString();
                    // Line breaks of all three kinds become <br /> so the plan keeps its lines and
                    // the JavaScript string literal is not broken.
                    LP_Text = LP_Text.Replace("\r\n", "<br />");
                    LP_Text = LP_Text.Replace("\n", "<br />");
                    LP_Text = LP_Text.Replace("\r", "<br />");
                    LP_Text = LP_Text.Replace("'", @"\'");
                    string LP_Teacher = result.Rows[i]["Teacher"].ToString();
                    LP_Teacher = LP_Teacher.Replace("'", @"\'");
                    // The click runs ShowLessonPlan with course, period, date, text and teacher,
                    // then returns false from the handler.
                    panelWithColor.Attributes["onclick"] = "ShowLessonPlan('" + LP_CN + "' , '" + LP_Period +
                        "' , '" + LP_Date + "' , '" + LP_Text + "' , '" + LP_Teacher + "');return false;";

                    e.Cell.Controls.Add(panelWithColor);
                }

            }

        }
    }
    /// <summary>
    /// Queries the selected student's scheduled sections and turns them into a color table. That
    /// table both feeds the section grid and is stored in Session as "LPColor" for the calendar's
    /// color lookups.
    /// </summary>
    protected void SetStudentSchedule()
    {
        string tablename_students = SqlTableDefinitions.GetAYearTablename("Students");
        string tablename_SysInfo_Teachers = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers");
        string tablename_ScheduleGrades = SqlTableDefinitions.GetAYearTablename("ScheduleGrades");
        string tablename_Courses = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses", Convert.ToInt16(GetStuBuildingNum()));
        string tablename_CourseSections = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections", Convert.ToInt16(GetStuBuildingNum()));
        string tablename_SysInfo_Rooms = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_Rooms", Convert.ToInt16(GetStuBuildingNum()));
        string tablename_Static_Terms = "Static_Terms";
        // Keeps only sections with a period other than null or 255, and only for a member student
        // with first and last names. It groups by student, course and section so each section
        // appears once. CourseNumSection is built as "course-section", the form
        // LoadLessonPlansForStu splits on '-'.
        DataTable dt_copy = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
        "SELECT sg.StuRefNum , CONCAT(CAST(sg.Courses AS CHAR), '-', CAST(sg.Sections AS CHAR)) AS CourseNumSection , sg.Courses AS CourseNum , sg.Sections , cs.Period , c.CourseName , c.BlockLength , cs.TermCode , st.TermCodeDescShort AS TermName , t.Teacher , r.Room " +
                "FROM " + tablename_ScheduleGrades + " sg" +
                " JOIN " + tablename_students + " s ON sg.StuRefNum = s.StuRefNum" +
                " LEFT JOIN " + tablename_CourseSections + " cs ON sg.Courses = cs.CourseNum AND sg.Sections = cs.SectionID" +
                " LEFT JOIN " + tablename_Courses + " c ON cs.CourseNum = c.CourseNum" +
                " LEFT JOIN " + tablename_SysInfo_Teachers + " t ON cs.Teacher = t.TeacherNumber" +
                " LEFT JOIN " + tablename_SysInfo_Rooms + " r ON cs.Room = r.RoomNumber" +
                " LEFT JOIN " + tablename_Static_Terms + " st ON cs.TermCode = st.TermCode" +
                " WHERE cs.Period IS NOT NULL AND cs.Period <> 255" +
                " AND s.IsMember = 1" +
                " AND s.StuRefNum = " + GetStuRefNum() +
                " AND s.LastName <> '' AND s.FirstName <> ''" +
                " GROUP BY sg.StuRefNum, sg.Courses, sg.Sections" +
                " ORDER BY sg.StuRefNum, cs.TermCode, cs.Period;");

        
        // Every column is typed as string, which is why Calendar1_DayRender quotes its filter
        // values.
        DataTable dt_LPColors = new DataTable();
        DataColumn CourseNumCol = new DataColumn("CourseNum");
        DataColumn CourseNumSectionCol = new DataColumn("CourseNumSection");
        DataColumn TermNameCol = new DataColumn("TermName");
        DataColumn PeriodCol = new DataColumn("Period");
        DataColumn SectionCol = new DataColumn("Section");
        DataColumn CourseNameCol = new DataColumn("CourseName");
        DataColumn ColorCol = new DataColumn("Color");
        CourseNumCol.DataType = System.Type.GetType("System.String");
        CourseNumSectionCol.DataType = System.Type.GetType("System.String");
        TermNameCol.DataType = System.Type.GetType("System.String");
        PeriodCol.DataType = System.Type.GetType("System.String");
        SectionCol.DataType = System.Type.GetType("System.String");
        CourseNameCol.DataType = System.Type.GetType("System.String");
        ColorCol.DataType = System.Type.GetType("System.String");
        dt_LPColors.Columns.Add(CourseNumCol);
        dt_LPColors.Columns.Add(CourseNumSectionCol);
        dt_LPColors.Columns.Add(TermNameCol);
        dt_LPColors.Columns.Add(PeriodCol);
        dt_LPColors.Columns.Add(SectionCol);
        dt_LPColors.Columns.Add(CourseNameCol);
        dt_LPColors.Columns.Add(ColorCol);

        short rowCounter = 0;
        foreach (DataRow Row in dt_copy.Rows)
        {
            dt_LPColors.Rows.Add(dt_LPColors.NewRow());
            dt_LPColors.Rows[rowCounter]["CourseNum"] = Row["CourseNum"].ToString();
            dt_LPColors.Rows[rowCounter]["CourseNumSection"] = Row["CourseNumSection"].ToString();
            dt_LPColors.Rows[rowCounter]["TermName"] = Row["TermName"].ToString();
            dt_LPColors.Rows[rowCounter]["Period"] = Row["Period"].ToString();
            dt_LPColors.Rows[rowCounter]["Section"] = Row["Sections"].ToString();
            dt_LPColors.Rows[rowCounter]["CourseName"] = Row["CourseName"].ToString();
            // Colors repeat after 49 rows; for example the row at counter 49 gets index 49 % 49 =
            // 0, the same color as the first row.
            dt_LPColors.Rows[rowCounter]["Color"] = favoriteColorArray[rowCounter % 49].ToString();//array of 49 colors
            rowCounter++;
        }
        gv_sections.DataSource = dt_LPColors;
        gv_sections.DataBind();
        // Stored after binding so each day cell can find a section's color while the calendar
        // renders.
        Session["LPColor"] = dt_LPColors;
    }
    /// <summary>
    /// Colors each data row's swatch from the text of its txt_Color box. For Spanish it also
    /// relabels header cells 1 to 4, leaving cell 0 as it is.
    /// </summary>
    protected void gv_sections_RowDataBound(object sender, System.Web.UI.WebControls.GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            TextBox txt_Color = (TextBox)e.Row.FindControl("txt_Color");
            Panel PanelColor = (Panel)e.Row.FindControl("PanelColor");
            if (PanelColor != null)
            {
                PanelColor.BackColor = System.Drawing.ColorTranslator.FromHtml(txt_Color.Text);
            }

        }
        if (e.Row.RowType == DataControlRowType.Header)
        {
            if (parent_language != "en")
            {
                if(parent_language == "es")
                {
                    e.Row.Cells[1].Text = "Plazo";
                    e.Row.Cells[2].Text = "Curso";
                    e.Row.Cells[3].Text = "Período";
                    e.Row.Cells[4].Text = "Color";
                }
            }
        }
    }
    /// <summary>
    /// The selected value has the form "studentRef-building"; for "1234-7" this returns "007",
    /// which the callers pass to Convert.ToInt16 to get 7.
    /// </summary>
    protected string GetStuBuildingNum()
    {
        return (ddl_student_names.SelectedValue.ToString().Split('-'))[1].PadLeft(3, '0');
    }
    /// <summary>
    /// For "1234-7" this returns "1234". The string goes into the schedule SQL exactly as it
    /// appears in the dropdown value.
    /// </summary>
    protected string GetStuRefNum()
    {
        return (ddl_student_names.SelectedValue.ToString().Split('-'))[0];
    }
    /// <summary>
    /// Moving the selected date to the new month's date keeps the hide-next-month rule in
    /// Calendar1_DayRender tied to the month now on screen.
    /// </summary>
    protected void MonthChanged(object sender, MonthChangedEventArgs e)
    {
        Calendar1.SelectedDate = e.NewDate;
        update_panel_main.Update();
    }
    /// <summary>
    /// Checking or unchecking a section reloads the plans for the checked set, then rebinds the
    /// calendar so the day cells render again from the new session table.
    /// </summary>
    protected void SelectedCheckBox_Changed(object sender, EventArgs e)
    {
        LoadLessonPlansForStu();
        Calendar1.DataBind();
        update_panel_main.Update();
    }
    /// <summary>
    /// Sets the captions of the lesson plan detail fields; only "es" is handled.
    /// </summary>
    protected void TranslateLanguage()
    {
        if (parent_language == "es")
        {
            lbl_course_name.Text = "Curso: ";
            lbl_period.Text = "Período: ";
            lbl_teacher.Text = "Profesor: ";
            lbl_lesson_plan_date.Text = "Fecha: ";
            lbl_LessonPlan.Text = "Plan de lección: ";
        }
    }
}
