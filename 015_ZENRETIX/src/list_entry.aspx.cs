/*
 * Lets a user pick a term and a set of course sections, then view, edit and store each enrolled
 * student's term grades and comment for one section at a time in gv_main. The first request sets
 * up the term and selection controls from saved preferences. The search button builds a SQL filter
 * from the chosen mode (section range, picked sections or teacher), fills ddl_courses with
 * "CourseNumXSectionID" values and loads the first section. LoadStudentGrades queries that
 * section's students, borrows grades from sibling sections for some term types, picks which of
 * grid columns 1–21 are visible from the course's grading scheme and term code, and binds the
 * grid; LoadGradeRows must follow it to fill every row's dropdowns. Saving turns the visible
 * columns into one UPDATE per row, runs them as one transaction and reloads, so column visibility
 * is the state that ties display and save together.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using MySql.Data.MySqlClient;
using TelmeLio;
using ElsaVo;
using DorneNia;
using NorleTro;
using PrireTia;

public partial class list_entry : System.Web.UI.Page
{
    #region events
    /// <summary>
    /// Does its setup only on the first request; later postbacks rely on view state and the event
    /// handlers below. The district check decides which of the two panels is shown.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            // When Lic_Specs.LoggedIntoDistrict() returns true, the in-district panel is shown and
            // the method returns at once. So the privilege check and all control setup below run
            // only on the branch where it returns false.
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
            // A user without the privilege checked by GetCurrentUserPriv(3) is sent to
            // NotAuth.aspx; Response.Redirect ends the response there, so nothing below runs for
            // that user.
            if (!CurrentUserSettings.GetCurrentUserPriv(3))
            {
                HttpContext.Current.Response.Redirect("~/NotAuth.aspx");
            }

            // Term types come from Courses.LoadTermTypes with TermTypeID as the item value; these
            // values are what GetTermCodeList and ManageTerms switch on (4, 2, 8, 11 and 35).
            ddl_term_types.DataSource = Courses.LoadTermTypes();
            ddl_term_types.DataValueField = "TermTypeID";
            ddl_term_types.DataTextField = "TermTypeDescription";
            ddl_term_types.DataBind();

            // Items with values 1 and 17 are removed after binding, so they can't be chosen here.
            // A saved preference equal to either would then match no item.
            ddl_term_types.Items.Remove(ddl_term_types.Items.FindByValue("1"));
            ddl_term_types.Items.Remove(ddl_term_types.Items.FindByValue("17"));

            // The selection mode starts as section range ("S"), so ManageSelect below shows the
            // range boxes and prefills them.
            rbl_select.SelectedValue = "S";
            // Each preference is read under the session year plus one (session 2023 reads key year
            // 2024), the same key btn_ok_search_Click saves under, with a default when nothing is
            // stored; here the default is the first remaining term type. Because the list is
            // already bound, a stored value not among its items makes setting SelectedValue throw.
            ddl_term_types.SelectedValue = PrireTia.Common.LoadPreference((Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]) + 1), "ReportCards_CurrentTermType", ddl_term_types.Items[0].Value);
            // Defaults for the term-code radios are semester "2", quarter "4", trimester "8" and
            // weeks "11"; GetTermCodeList turns the one belonging to the chosen term type into the
            // list of term codes used in the course queries.
            rbl_Semesters.SelectedValue = PrireTia.Common.LoadPreference((Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]) + 1), "ReportCards_CurrentSem", "2");
            rbl_Quarters.SelectedValue = PrireTia.Common.LoadPreference((Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]) + 1), "ReportCards_CurrentQtr", "4");
            rbl_Trimesters.SelectedValue = PrireTia.Common.LoadPreference((Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]) + 1), "ReportCards_CurrentTri", "8");
            rbl_Weeks.SelectedValue = PrireTia.Common.LoadPreference((Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]) + 1), "ReportCards_CurrentHex", "11");
            // ManageTerms must run before ManageSelect, because ManageSelect may load courses for
            // random picking, and that reads the term-code selection through GetTermCodeList.
            ManageTerms();
            ManageSelect();
            // The course list and the save button stay disabled until a search returns sections
            // and LoadStudentGrades finds students.
            ddl_courses.Enabled = false;
            btn_save.Enabled = false;
        }
    }

    protected void ddl_courses_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Reloads the grid for the newly chosen section. LoadGradeRows has to follow
        // LoadStudentGrades, because the dropdowns in the freshly bound rows have no items until
        // LoadGradeRows fills and selects them.
        LoadStudentGrades();
        LoadGradeRows();
        update_panel_data.Update();
    }

    /// <summary>
    /// Builds an extra WHERE fragment for the chosen selection mode, queries the matching sections
    /// for the current term codes, fills ddl_courses and loads the first section, then saves the
    /// term choices as preferences.
    /// </summary>
    protected void btn_ok_search_Click(object sender, EventArgs e)
    {
        string ss_course = rbl_select.SelectedValue;
        string full_course = "";
        // code_list is a comma-separated set of term codes spliced into the IN clause below; it is
        // empty when GetTermCodeList matches no case.
        string code_list = GetTermCodeList();
        short schoolSpecsYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        // A mode other than "S", "R" or "T" leaves full_course empty, so only the term-code and
        // period conditions filter the sections.
        switch (ss_course)
        {
            // Range mode reads both boxes with Convert.ToInt32, so empty or non-numeric text
            // throws FormatException. From 2021 on the range applies to UserCourseID, earlier to
            // CourseNum, the same split LoadCourseRange uses to prefill the boxes. Example: year
            // 2022 with boxes 100 and 250 gives "AND c.UserCourseID BETWEEN 100 AND 250 ".
            case "S": //Section
                int section_start;
                int section_end;
                section_start = Convert.ToInt32(txt_course_from.Text);
                section_end = Convert.ToInt32(txt_course_to.Text);
                if (schoolSpecsYear >= 2021)
                {
                    full_course = "AND c.UserCourseID BETWEEN " + section_start.ToString() + " AND " + section_end.ToString() + " ";
                }
                else
                {
                    full_course = "AND c.CourseNum BETWEEN " + section_start.ToString() + " AND " + section_end.ToString() + " ";
                }

                break;
            // Each chosen item's value has the form "CourseNumXSectionID" built by
            // LoadCoursesForRandom. For "1205X3", IndexOf("X") is 4, the course is the four
            // characters before it, 1205, and the section is the rest after X, 3, giving
            // "(c.CourseNum = 1205 AND cs.SectionID = 3) OR ".
            case "R": //Random
                for (int x = 0; x < lbox_course_sub.Items.Count; x++)
                {
                    String fulltext = lbox_course_sub.Items[x].Value;
                    int index_point = fulltext.IndexOf("X");
                    int result_start = index_point + 1;
                    int result_length = fulltext.Length;
                    // Convert.ToInt32 on both parts throws FormatException when either is not a
                    // number, and the parsed integers go into the SQL text.
                    int course_num = Convert.ToInt32(fulltext.Substring(0, index_point));
                    int section_num = Convert.ToInt32(fulltext.Substring(result_start, (result_length - result_start)));
                    full_course = full_course + "(c.CourseNum = " + course_num.ToString() + " AND cs.SectionID = " + section_num.ToString() + ") OR ";
                }
                // Remove drops the trailing "OR " (three characters) and AND is put in front,
                // leaving "AND (...) OR (...) " with a space before ORDER BY. With no chosen items
                // full_course is empty and Remove gets a start of -3, which throws
                // ArgumentOutOfRangeException.
                full_course = "AND " + full_course.Remove((full_course.Length - 3), 3);
                break;
            // Teacher mode filters on the section's teacher number taken from lbox_teacher.
            // LoadTeachers preselects the first entry; an empty selection gives "" and
            // Convert.ToInt32 throws FormatException.
            case "T": //Teacher
                int teacher_number;
                teacher_number = Convert.ToInt32(lbox_teacher.SelectedValue);
                full_course = "AND cs.Teacher = " + teacher_number.ToString() + " ";
                break;
        }

        // Course and section tables are per year and building, the teacher table per year;
        // SqlTableDefinitions supplies the names, which are concatenated into the query text.
        string tablename_courses = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");
        string tablename_course_sections = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections");
        string tablename_teacher_sys_info = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers");
        string tablename_term_codes = "Static_Terms";

        // Returns one row per section whose term code is in code_list and whose period is neither
        // NULL nor 255, narrowed by the mode fragment. CourseNumberSection is course number, X,
        // section (for example "1205X3"), the value LoadStudentGrades parses back; CourseName
        // reads "name - Per period - term description". The LEFT JOIN keeps sections with no
        // matching teacher row.
        DataTable dt = DataAccess.RunSqlQuerywithDataTable("" +
                                    "SELECT CAST(CONCAT(c.CourseNum, 'X', cs.SectionID) AS CHAR) AS CourseNumberSection " +
                                        ", CAST(CONCAT(c.CourseName, ' - Per ', cs.Period, ' - ', x.TermCodeDesc) AS CHAR) AS CourseName " +
                                    "FROM " + tablename_courses + " c " +
                                    "JOIN " + tablename_course_sections + " cs " +
                                        "ON c.CourseNum = cs.CourseNum " +
                                    "JOIN " + tablename_term_codes + " x " +
                                        "ON x.TermCode = cs.TermCode " +
                                    "LEFT JOIN " + tablename_teacher_sys_info + " t " +
                                        "ON cs.Teacher = t.TeacherNumber " +
                                    "WHERE cs.TermCode IN (" + code_list + ") " +
                                        "AND cs.Period IS NOT NULL " +
                                        "AND cs.Period<>255 " +
                                        full_course +
                                    "ORDER BY c.CourseNum, cs.TermCode, cs.Period;");

        // Binding replaces the list's items; a DropDownList with items and no selection reports
        // its first item as selected, which is the section LoadStudentGrades loads below.
        ddl_courses.DataSource = dt;
        ddl_courses.DataTextField = "CourseName";
        ddl_courses.DataValueField = "CourseNumberSection";
        ddl_courses.DataBind();
        // Only a non-empty result enables the list and loads a section. With no rows the list is
        // emptied, but gv_main and btn_save keep what they showed before.
        if (dt.Rows.Count > 0)
        {
            ddl_courses.Enabled = true;
            LoadStudentGrades();
            LoadGradeRows();
        }
        update_panel_data.Update();
        // Saves the term type and the four radio selections under session year plus one, the key
        // Page_Load reads, so the next first visit restores them. The summer radio's choice is not
        // stored.
        PrireTia.Common.SavePreference((Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]) + 1), "ReportCards_CurrentTermType", ddl_term_types.SelectedValue);
        PrireTia.Common.SavePreference((Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]) + 1), "ReportCards_CurrentSem", rbl_Semesters.SelectedValue);
        PrireTia.Common.SavePreference((Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]) + 1), "ReportCards_CurrentQtr", rbl_Quarters.SelectedValue);
        PrireTia.Common.SavePreference((Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]) + 1), "ReportCards_CurrentTri", rbl_Trimesters.SelectedValue);
        PrireTia.Common.SavePreference((Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]) + 1), "ReportCards_CurrentHex", rbl_Weeks.SelectedValue);
    }

    /// <summary>
    /// Writes the grid back to ScheduleGrades: one UPDATE per row keyed on AutoSequenceID, setting
    /// only the grade fields whose columns are visible, plus the comment, the user name and the
    /// time.
    /// </summary>
    protected void btn_save_Click(object sender, EventArgs e)
    {
        string tablename_student_grades = SqlTableDefinitions.GetAYearTablename("ScheduleGrades");
        // The user name comes from the CurrentUserSettings object kept in session under
        // "currUserObject"; a null name becomes "" and MySqlHelper.EscapeString escapes it before
        // it goes inside the quoted literal.
        string update_user = ((CurrentUserSettings)this.Session["currUserObject"]).UserName;
        string sql = "";
        // Statements for all rows accumulate in one string, so they reach the database together in
        // the single transaction call after the loop.
        for (int x = 0; x < gv_main.Rows.Count; x++)
        {
            // Every optional field below is appended with a leading comma, so each statement
            // starts as "SET , Field = n"; the Replace after the loop strips that first comma.
            sql = sql + "UPDATE " + tablename_student_grades + " SET ";
            // The row key is read from the row's lbl_auto_sequence_id label, whose value the grid
            // gets from sg.AutoSequenceID in LoadStudentGrades.
            int auto_sequence_id = Convert.ToInt32(((Label)gv_main.Rows[x].FindControl("lbl_auto_sequence_id")).Text);

            // Column visibility, set by LoadStudentGrades from grading scheme and term code,
            // decides which fields are written; hidden columns' dropdowns are never read. Each
            // grade is the dropdown's selected LineNumber value from LoadGradeRows, parsed with
            // Convert.ToInt32.
            if (gv_main.Columns[2].Visible == true) //Qtr 1 - c2
            {
                int qtr1_grade = Convert.ToInt32(((DropDownList)gv_main.Rows[x].FindControl("ddl_qtr1_grade")).SelectedValue);
                sql = sql + ", Qtr1Grade = " + qtr1_grade.ToString();
            }

            if (gv_main.Columns[3].Visible == true) //Qtr 2 - c3
            {
                int qtr2_grade = Convert.ToInt32(((DropDownList)gv_main.Rows[x].FindControl("ddl_qtr2_grade")).SelectedValue);
                sql = sql + ", Qtr2Grade = " + qtr2_grade.ToString();
            }

            if (gv_main.Columns[12].Visible == true) //Qtr 3 - c12
            {
                int qtr3_grade = Convert.ToInt32(((DropDownList)gv_main.Rows[x].FindControl("ddl_qtr3_grade")).SelectedValue);
                sql = sql + ", Qtr3Grade = " + qtr3_grade.ToString();
            }

            if (gv_main.Columns[13].Visible == true) //Qtr 4 - c13
            {
                int qtr4_grade = Convert.ToInt32(((DropDownList)gv_main.Rows[x].FindControl("ddl_qtr4_grade")).SelectedValue);
                sql = sql + ", Qtr4Grade = " + qtr4_grade.ToString();
            }

            if (gv_main.Columns[8].Visible == true) //S1 - c8
            {
                int sem1_grade = Convert.ToInt32(((DropDownList)gv_main.Rows[x].FindControl("ddl_sem1_grade")).SelectedValue);
                sql = sql + ", Sem1Grade = " + sem1_grade.ToString();
            }

            if (gv_main.Columns[18].Visible == true) //S2 - c18
            {
                int sem2_grade = Convert.ToInt32(((DropDownList)gv_main.Rows[x].FindControl("ddl_sem2_grade")).SelectedValue);
                sql = sql + ", Sem2Grade = " + sem2_grade.ToString();
            }

            if (gv_main.Columns[6].Visible == true) //Tri 1 - c6
            {
                int tri1_grade = Convert.ToInt32(((DropDownList)gv_main.Rows[x].FindControl("ddl_tri1_grade")).SelectedValue);
                sql = sql + ", Tri1Grade = " + tri1_grade.ToString();
            }

            if (gv_main.Columns[11].Visible == true) //Tri 2 - c11
            {
                int tri2_grade = Convert.ToInt32(((DropDownList)gv_main.Rows[x].FindControl("ddl_tri2_grade")).SelectedValue);
                sql = sql + ", Tri2Grade = " + tri2_grade.ToString();
            }

            if (gv_main.Columns[17].Visible == true) //Tri 3 - c17
            {
                int tri3_grade = Convert.ToInt32(((DropDownList)gv_main.Rows[x].FindControl("ddl_tri3_grade")).SelectedValue);
                sql = sql + ", Tri3Grade = " + tri3_grade.ToString();
            }

            if (gv_main.Columns[4].Visible == true) //Hex 1 - c4
            {
                int hex1_grade = Convert.ToInt32(((DropDownList)gv_main.Rows[x].FindControl("ddl_hex1_grade")).SelectedValue);
                sql = sql + ", Hex1Grade = " + hex1_grade.ToString();
            }

            if (gv_main.Columns[5].Visible == true) //Hex 2 - c5
            {
                int hex2_grade = Convert.ToInt32(((DropDownList)gv_main.Rows[x].FindControl("ddl_hex2_grade")).SelectedValue);
                sql = sql + ", Hex2Grade = " + hex2_grade.ToString();
            }

            if (gv_main.Columns[7].Visible == true) //Hex 3 - c7
            {
                int hex3_grade = Convert.ToInt32(((DropDownList)gv_main.Rows[x].FindControl("ddl_hex3_grade")).SelectedValue);
                sql = sql + ", Hex3Grade = " + hex3_grade.ToString();
            }

            if (gv_main.Columns[9].Visible == true) //Hex 4 - c9
            {
                int hex4_grade = Convert.ToInt32(((DropDownList)gv_main.Rows[x].FindControl("ddl_hex4_grade")).SelectedValue);
                sql = sql + ", Hex4Grade = " + hex4_grade.ToString();
            }

            if (gv_main.Columns[14].Visible == true) //Hex 5 - c14
            {
                int hex5_grade = Convert.ToInt32(((DropDownList)gv_main.Rows[x].FindControl("ddl_hex5_grade")).SelectedValue);
                sql = sql + ", Hex5Grade = " + hex5_grade.ToString();
            }

            if (gv_main.Columns[15].Visible == true) //Hex 6 - c15
            {
                int hex6_grade = Convert.ToInt32(((DropDownList)gv_main.Rows[x].FindControl("ddl_hex6_grade")).SelectedValue);
                sql = sql + ", Hex6Grade = " + hex6_grade.ToString();
            }

            // Four exam columns (1, 10, 16 and 19) all write the single ExamGrade field. When
            // several are visible the assignment repeats in one UPDATE; MySQL applies single-table
            // assignments left to right, so the last visible one in the order 1, 10, 16, 19 wins.
            // Example: grading scheme 2 with term code 3 shows columns 1 and 16, so ExamGrade ends
            // up with the S2/T3 value.
            if (gv_main.Columns[1].Visible == true) //Exam S1/T1 - c1
            {
                int exam1_grade = Convert.ToInt32(((DropDownList)gv_main.Rows[x].FindControl("ddl_exam_grade_s1_t1")).SelectedValue);
                sql = sql + ", ExamGrade = " + exam1_grade.ToString();
            }

            if (gv_main.Columns[10].Visible == true) //Exam T2 - c10
            {
                int exam2_grade = Convert.ToInt32(((DropDownList)gv_main.Rows[x].FindControl("ddl_exam_grade_t2")).SelectedValue);
                sql = sql + ", ExamGrade = " + exam2_grade.ToString();
            }

            if (gv_main.Columns[16].Visible == true) //Exam S2/T3 - c16
            {
                int exam3_grade = Convert.ToInt32(((DropDownList)gv_main.Rows[x].FindControl("ddl_exam_grade_s2_t3")).SelectedValue);
                sql = sql + ", ExamGrade = " + exam3_grade.ToString();
            }

            if (gv_main.Columns[19].Visible == true) //Exam Year - c19
            {
                int exam_year_grade = Convert.ToInt32(((DropDownList)gv_main.Rows[x].FindControl("ddl_exam_grade_year")).SelectedValue);
                sql = sql + ", ExamGrade = " + exam_year_grade.ToString();
            }

            // Column 20 holds the year grade and column 21 the summer grade; the Year and Exam
            // Year columns usually appear together in the schemes that show them.
            if (gv_main.Columns[20].Visible == true) //Year - c20
            {
                int year_grade = Convert.ToInt32(((DropDownList)gv_main.Rows[x].FindControl("ddl_year_grade")).SelectedValue);
                sql = sql + ", YearGrade = " + year_grade.ToString();
            }

            if (gv_main.Columns[21].Visible == true) //Summer - c21
            {
                int summer_grade = Convert.ToInt32(((DropDownList)gv_main.Rows[x].FindControl("ddl_summer_grade")).SelectedValue);
                sql = sql + ", SummerGrade = " + summer_grade.ToString();
            }

            // The comment is written on every row even when no grade column is visible; its
            // dropdown starts with a blank item of value 0 inserted by LoadGradeRows, so an
            // unpicked comment saves 0.
            int comment_number = Convert.ToInt32(((DropDownList)gv_main.Rows[x].FindControl("ddl_comment")).SelectedValue);
            // A row with only Qtr1 visible builds "UPDATE t SET , Qtr1Grade = 5, TermComment = 0,
            // UpdateUsername = 'name' , UpdateDate = NOW() WHERE AutoSequenceID = 42;". With no
            // grade column visible, the comment's own leading comma becomes the one right after
            // SET.
            sql = sql + ", TermComment = " + comment_number.ToString() +
                ", UpdateUsername = '" + MySqlHelper.EscapeString(update_user ?? "") + "' " +
                ", UpdateDate = NOW() " +
                "WHERE AutoSequenceID = " + auto_sequence_id.ToString() + ";";
        }
        // Replace runs once over all the concatenated statements and removes every "SET , ", one
        // per statement, turning the example into "SET Qtr1Grade = 5, ...".
        sql = sql.Replace("SET , ", "SET ");
        // sql is empty only when gv_main has no rows; otherwise all statements go to
        // RunNonQueryTransaction in one call.
        if (sql != "")
        {
            DataAccess.RunNonQueryTransaction(sql);
        }
        // Reloads from the database so the grid shows what was stored, with sibling-section values
        // copied in again and the dropdowns refilled.
        LoadStudentGrades();
        LoadGradeRows();
        update_panel_data.Update();
    }

    /// <summary>
    /// Runs for each row while gv_main.DataBind in LoadStudentGrades binds. For data rows it reads
    /// the course term type and the section term code from the row labels and disables the
    /// dropdowns whose values LoadStudentGrades copied from a sibling section, so those grades are
    /// shown but can't be changed here.
    /// </summary>
    protected void gv_main_OnRowDataBound(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            int dataitem = Convert.ToInt32(((Label)e.Row.FindControl("lbl_course_term_type")).Text);
            // Both labels are parsed with Convert.ToInt32; they carry the CourseTermType and
            // TermCode values that LoadStudentGrades also switches on.
            int dataitemTermCode = Convert.ToInt32(((Label)e.Row.FindControl("lbl_course_section_term_code")).Text);

            DropDownList s1grade = (DropDownList)e.Row.FindControl("ddl_sem1_grade");
            DropDownList q1grade = (DropDownList)e.Row.FindControl("ddl_qtr1_grade");
            DropDownList q2grade = (DropDownList)e.Row.FindControl("ddl_qtr2_grade");
            DropDownList t1grade = (DropDownList)e.Row.FindControl("ddl_tri1_grade");
            DropDownList t2grade = (DropDownList)e.Row.FindControl("ddl_tri2_grade");
            DropDownList h1grade = (DropDownList)e.Row.FindControl("ddl_hex1_grade");
            DropDownList h2grade = (DropDownList)e.Row.FindControl("ddl_hex2_grade");
            DropDownList h3grade = (DropDownList)e.Row.FindControl("ddl_hex3_grade");
            DropDownList h4grade = (DropDownList)e.Row.FindControl("ddl_hex4_grade");
            DropDownList exam1grade = (DropDownList)e.Row.FindControl("ddl_exam_grade_s1_t1");
            DropDownList exam2grade = (DropDownList)e.Row.FindControl("ddl_exam_grade_t2");

            switch (dataitem)
            {
                // Term type 1 with term code 3: the disabled fields (Qtr1, Qtr2, Hex1–Hex3, Sem1
                // and Exam S1/T1) are exactly the ones LoadStudentGrades fills from the student's
                // TermCode 2 row.
                case 1:
                    if (dataitemTermCode == 3)
                    {
                        q1grade.Enabled = false;
                        q2grade.Enabled = false;
                        h1grade.Enabled = false;
                        h2grade.Enabled = false;
                        h3grade.Enabled = false;
                        s1grade.Enabled = false;
                        exam1grade.Enabled = false;
                    }
                    break;
                // Term type 17: code 9 locks the fields copied from the TermCode 8 row (Hex1,
                // Hex2, Tri1, Exam S1/T1); code 10 locks those plus the ones copied from the
                // TermCode 9 row (Hex3, Hex4, Tri2, Exam T2). Any other term type or term code
                // leaves every dropdown enabled.
                case 17:
                    switch (dataitemTermCode)
                    {
                        case 9:
                            h1grade.Enabled = false;
                            h2grade.Enabled = false;
                            t1grade.Enabled = false;
                            exam1grade.Enabled = false;
                            break;
                        case 10:
                            h1grade.Enabled = false;
                            h2grade.Enabled = false;
                            t1grade.Enabled = false;
                            h3grade.Enabled = false;
                            h4grade.Enabled = false;
                            t2grade.Enabled = false;
                            exam2grade.Enabled = false;
                            break;
                    }
                    break;
            }
        }
    }
    #endregion events

    #region search methods

    /// <summary>
    /// Loads the students of the section selected in ddl_courses, overlays grades from sibling
    /// sections, sets which grade columns show, binds gv_main and enables btn_save when rows exist.
    /// Callers must call LoadGradeRows afterwards to fill the row dropdowns.
    /// </summary>
    protected void LoadStudentGrades()
    {
        string tablename_students = SqlTableDefinitions.GetAYearTablename("Students");
        string tablename_schedule_grades = SqlTableDefinitions.GetAYearTablename("ScheduleGrades");
        string tablename_course = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");
        string tablename_course_sections = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections");

        string selected_course = ddl_courses.SelectedValue;

        // The selected value has the form "1205X3": the text before the first X is the course
        // number, the rest after it the section. A value without X makes IndexOf return -1 and
        // Substring(0, -1) throw ArgumentOutOfRangeException.
        int dividing_point_1 = selected_course.IndexOf("X");
        int start_pos = dividing_point_1 + 1;
        int total_textlen = selected_course.Length;
        string left_out = selected_course.Substring(0, dividing_point_1);
        string right_out = selected_course.Substring(start_pos, (total_textlen - start_pos));
        // Both parts are spliced unquoted into the SQL below, so anything other than digits ends
        // the method before any query runs, leaving the grid, columns and save button as they
        // were.
        if (!left_out.All(char.IsDigit) || !right_out.All(char.IsDigit))
        {
            return;
        }
        // ExamGrade is selected four times under different aliases so the Year, S1/T1, T2 and
        // S2/T3 exam columns each bind their own copy, and the loop below can overwrite
        // ExamGradeS1T1 or ExamGradeT2 alone. A NULL GradingSchemeID becomes 0, which no case in
        // the column switch matches. Rows sort by last name with apostrophes removed, so "O'Neil"
        // sorts as "ONeil", then by first and middle name.
        DataTable CurrGradesTbl = DataAccess.RunSqlQuerywithDataTable("" +
            "SELECT s.StuRefNum " +
                ", CONCAT(s.LastName, ', ', s.FirstName) AS StudentName " +
                ", sg.AutoSequenceID " +
                ", sg.ExamGrade AS ExamGradeYear " +
                ", sg.ExamGrade AS ExamGradeS1T1 " +
                ", sg.ExamGrade AS ExamGradeT2 " +
                ", sg.ExamGrade AS ExamGradeS2T3 " +
                ", sg.YearGrade " +
                ", sg.Qtr1Grade " +
                ", sg.Qtr2Grade " +
                ", sg.Qtr3Grade " +
                ", sg.Qtr4Grade " +
                ", sg.Sem1Grade " +
                ", sg.Sem2Grade " +
                ", sg.Tri1Grade " +
                ", sg.Tri2Grade " +
                ", sg.Tri3Grade " +
                ", sg.Hex1Grade " +
                ", sg.Hex2Grade " +
                ", sg.Hex3Grade " +
                ", sg.Hex4Grade " +
                ", sg.Hex5Grade " +
                ", sg.Hex6Grade " +
                ", sg.SummerGrade " +
                ", sg.TermComment " +
                ", c.CourseNum " +
                ", c.CourseTermType " +
                ", (CASE WHEN c.GradingSchemeID IS NULL THEN 0 ELSE c.GradingSchemeID END) AS GradingSchemeID " +
                ", cs.TermCode " +
            "FROM " + tablename_students + " s " +
            "JOIN " + tablename_schedule_grades + " sg " +
                "ON s.StuRefNum = sg.StuRefNum " +
            "JOIN " + tablename_course_sections + " cs " +
                "ON cs.CourseNum = sg.Courses " +
            "AND cs.SectionID = sg.Sections " +
            "JOIN " + tablename_course + " c " +
                "ON c.CourseNum = cs.CourseNum " +
            "WHERE c.CourseNum = " + left_out + " " +
                "AND cs.SectionID = " + right_out + " " +
                "AND s.DbBuildingNumber = " + Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number).ToString() + " " +
            "ORDER BY REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;");

        // This second query drops the SectionID filter, so it returns the course's rows for every
        // section in the building. It serves only as an in-memory lookup of each student's grades
        // in sibling sections, matched by TermCode in the loop below.
        DataTable checkTermCodeTable = DataAccess.RunSqlQuerywithDataTable("" +
            "SELECT s.StuRefNum " +
                ", CONCAT(s.LastName, ', ', s.FirstName) AS StudentName " +
                ", sg.AutoSequenceID " +
                ", sg.ExamGrade " +
                ", sg.YearGrade " +
                ", sg.Qtr1Grade " +
                ", sg.Qtr2Grade " +
                ", sg.Qtr3Grade " +
                ", sg.Qtr4Grade " +
                ", sg.Sem1Grade " +
                ", sg.Sem2Grade " +
                ", sg.Tri1Grade " +
                ", sg.Tri2Grade " +
                ", sg.Tri3Grade " +
                ", sg.Hex1Grade " +
                ", sg.Hex2Grade " +
                ", sg.Hex3Grade " +
                ", sg.Hex4Grade " +
                ", sg.Hex5Grade " +
                ", sg.Hex6Grade " +
                ", sg.SummerGrade " +
                ", sg.TermComment " +
                ", c.CourseNum " +
                ", c.CourseTermType " +
                ", IFNULL(c.GradingSchemeID, 0) AS GradingSchemeID " +
                ", cs.TermCode " +
            "FROM " + tablename_students + " s " +
            "JOIN " + tablename_schedule_grades + " sg " +
                "ON s.StuRefNum = sg.StuRefNum " +
            "JOIN " + tablename_course_sections + " cs " +
                "ON cs.CourseNum = sg.Courses " +
            "AND cs.SectionID = sg.Sections " +
            "JOIN " + tablename_course + " c " +
                "ON c.CourseNum = cs.CourseNum " +
            "WHERE c.CourseNum = " + left_out + " " +
                "AND s.DbBuildingNumber = " + Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number).ToString() + ";");

        // For each student, certain term type and term code pairs take earlier-term grades from
        // the same student's row in another section of the course; when no such row exists those
        // fields are set to 0. Only the DataTable changes here; nothing is written back until
        // btn_save_Click.
        for (int x = 0; x < CurrGradesTbl.Rows.Count; x++)
        {
            long stuRefNum = Convert.ToInt64(CurrGradesTbl.Rows[x]["StuRefNum"]);
            // CourseTermType comes from the course row and TermCode from its section row, the same
            // pair gv_main_OnRowDataBound checks to lock the copied fields.
            int courseTermType = Convert.ToInt32(CurrGradesTbl.Rows[x]["CourseTermType"]);
            int courseSectionTermCode = Convert.ToInt32(CurrGradesTbl.Rows[x]["TermCode"]);

            // Term type 1 with term code 3 copies the first-half fields from the student's
            // TermCode 2 row. Example: if student 5001's TermCode 2 row has Qtr1Grade 7, that 7
            // replaces this row's Qtr1Grade before binding.
            if (courseTermType == 1 && courseSectionTermCode == 3)
            {
                string whereClause = "StuRefNum = " + stuRefNum.ToString() +
                   " AND CourseNum = " + left_out +
                   " AND CourseTermType = " + courseTermType.ToString() +
                   " AND TermCode = 2";
                // DataTable.Select takes a filter in the DataColumn expression syntax; left_out
                // was checked to be digits before this point. When several rows match, only the
                // first is used.
                DataRow[] dr = checkTermCodeTable.Select(whereClause);
                if (dr.Length != 0)
                {
                    CurrGradesTbl.Rows[x]["Qtr1Grade"] = dr[0]["Qtr1Grade"];
                    CurrGradesTbl.Rows[x]["Qtr2Grade"] = dr[0]["Qtr2Grade"];
                    CurrGradesTbl.Rows[x]["Hex1Grade"] = dr[0]["Hex1Grade"];
                    CurrGradesTbl.Rows[x]["Hex2Grade"] = dr[0]["Hex2Grade"];
                    CurrGradesTbl.Rows[x]["Hex3Grade"] = dr[0]["Hex3Grade"];
                    CurrGradesTbl.Rows[x]["Sem1Grade"] = dr[0]["Sem1Grade"];
                    // The sibling row has a single ExamGrade, which goes into the S1/T1 alias
                    // only, so the other three exam aliases keep this section's own value.
                    CurrGradesTbl.Rows[x]["ExamGradeS1T1"] = dr[0]["ExamGrade"];
                }
                else
                {
                    // With no TermCode 2 row the copied fields show 0, and LoadGradeRows then
                    // selects value 0 in each of those dropdowns.
                    CurrGradesTbl.Rows[x]["Qtr1Grade"] = 0;
                    CurrGradesTbl.Rows[x]["Qtr2Grade"] = 0;
                    CurrGradesTbl.Rows[x]["Hex1Grade"] = 0;
                    CurrGradesTbl.Rows[x]["Hex2Grade"] = 0;
                    CurrGradesTbl.Rows[x]["Hex3Grade"] = 0;
                    CurrGradesTbl.Rows[x]["Sem1Grade"] = 0;
                    CurrGradesTbl.Rows[x]["ExamGradeS1T1"] = 0;
                }
            }

            // Term type 17: code 9 takes Hex1, Hex2, Tri1 and the exam (into ExamGradeS1T1) from
            // the TermCode 8 row; code 10 does the same and also takes Hex3, Hex4, Tri2 and the
            // exam (into ExamGradeT2) from the TermCode 9 row.
            if (courseTermType == 17)
            {
                if (courseSectionTermCode == 9)
                {
                    string whereClause = "StuRefNum = " + stuRefNum.ToString() +
                       " AND CourseNum = " + left_out +
                       " AND CourseTermType = " + courseTermType.ToString() +
                       " AND TermCode = 8";
                    DataRow[] dr = checkTermCodeTable.Select(whereClause);
                    if (dr.Length != 0)
                    {
                        CurrGradesTbl.Rows[x]["Hex1Grade"] = dr[0]["Hex1Grade"];
                        CurrGradesTbl.Rows[x]["Hex2Grade"] = dr[0]["Hex2Grade"];
                        CurrGradesTbl.Rows[x]["Tri1Grade"] = dr[0]["Tri1Grade"];
                        CurrGradesTbl.Rows[x]["ExamGradeS1T1"] = dr[0]["ExamGrade"];
                    }
                    else
                    {
                        CurrGradesTbl.Rows[x]["Hex1Grade"] = 0;
                        CurrGradesTbl.Rows[x]["Hex2Grade"] = 0;
                        CurrGradesTbl.Rows[x]["Tri1Grade"] = 0;
                        CurrGradesTbl.Rows[x]["ExamGradeS1T1"] = 0;
                    }
                }

                if (courseSectionTermCode == 10)
                {
                    string whereClause = "StuRefNum = " + stuRefNum.ToString() +
                       " AND CourseNum = " + left_out +
                       " AND CourseTermType = " + courseTermType.ToString() +
                       " AND TermCode = 8";
                    DataRow[] dr = checkTermCodeTable.Select(whereClause);
                    if (dr.Length != 0)
                    {
                        CurrGradesTbl.Rows[x]["Hex1Grade"] = dr[0]["Hex1Grade"];
                        CurrGradesTbl.Rows[x]["Hex2Grade"] = dr[0]["Hex2Grade"];
                        CurrGradesTbl.Rows[x]["Tri1Grade"] = dr[0]["Tri1Grade"];
                        CurrGradesTbl.Rows[x]["ExamGradeS1T1"] = dr[0]["ExamGrade"];
                    }
                    else
                    {
                        CurrGradesTbl.Rows[x]["Hex1Grade"] = 0;
                        CurrGradesTbl.Rows[x]["Hex2Grade"] = 0;
                        CurrGradesTbl.Rows[x]["Tri1Grade"] = 0;
                        CurrGradesTbl.Rows[x]["ExamGradeS1T1"] = 0;
                    }
                    // The second lookup for code 10 reuses whereClause and dr with TermCode 9, so
                    // one student's displayed row can combine values from two different sibling
                    // sections.
                    whereClause = "StuRefNum = " + stuRefNum.ToString() +
                       " AND CourseNum = " + left_out +
                       " AND CourseTermType = " + courseTermType.ToString() +
                       " AND TermCode = 9";
                    dr = checkTermCodeTable.Select(whereClause);
                    if (dr.Length != 0)
                    {
                        CurrGradesTbl.Rows[x]["Hex3Grade"] = dr[0]["Hex3Grade"];
                        CurrGradesTbl.Rows[x]["Hex4Grade"] = dr[0]["Hex4Grade"];
                        CurrGradesTbl.Rows[x]["Tri2Grade"] = dr[0]["Tri2Grade"];
                        CurrGradesTbl.Rows[x]["ExamGradeT2"] = dr[0]["ExamGrade"];
                    }
                    else
                    {
                        CurrGradesTbl.Rows[x]["Hex3Grade"] = 0;
                        CurrGradesTbl.Rows[x]["Hex4Grade"] = 0;
                        CurrGradesTbl.Rows[x]["Tri2Grade"] = 0;
                        CurrGradesTbl.Rows[x]["ExamGradeT2"] = 0;
                    }
                }
            }
        }


        // Grade columns 1–21 are all hidden first, column 0 is left alone, then the switch reveals
        // the set for this course. Per the save code: 1 Exam S1/T1, 2 Qtr1, 3 Qtr2, 4 Hex1, 5
        // Hex2, 6 Tri1, 7 Hex3, 8 S1, 9 Hex4, 10 Exam T2, 11 Tri2, 12 Qtr3, 13 Qtr4, 14 Hex5, 15
        // Hex6, 16 Exam S2/T3, 17 Tri3, 18 S2, 19 Exam Year, 20 Year, 21 Summer.
        gv_main.Columns[1].Visible = false;
        gv_main.Columns[2].Visible = false;
        gv_main.Columns[3].Visible = false;
        gv_main.Columns[4].Visible = false;
        gv_main.Columns[5].Visible = false;
        gv_main.Columns[6].Visible = false;
        gv_main.Columns[7].Visible = false;
        gv_main.Columns[8].Visible = false;
        gv_main.Columns[9].Visible = false;
        gv_main.Columns[10].Visible = false;
        gv_main.Columns[11].Visible = false;
        gv_main.Columns[12].Visible = false;
        gv_main.Columns[13].Visible = false;
        gv_main.Columns[14].Visible = false;
        gv_main.Columns[15].Visible = false;
        gv_main.Columns[16].Visible = false;
        gv_main.Columns[17].Visible = false;
        gv_main.Columns[18].Visible = false;
        gv_main.Columns[19].Visible = false;
        gv_main.Columns[20].Visible = false;
        gv_main.Columns[21].Visible = false;


        // Scheme and term code are read from the first row only; every row shares them, because
        // the query fixes both CourseNum and SectionID and the two values come from those course
        // and section rows. With no rows every grade column stays hidden.
        if (CurrGradesTbl.Rows.Count > 0)
        {
            int gradingSchemeID = Convert.ToInt32(CurrGradesTbl.Rows[0]["GradingSchemeID"]);
            int courseTermCode = Convert.ToInt32(CurrGradesTbl.Rows[0]["TermCode"]);
            // An unlisted scheme (including the 0 from a NULL) or an unlisted term code within a
            // scheme leaves all grade columns hidden, and btn_save then writes only the comment,
            // user and time.
            switch (gradingSchemeID)
            {
                // Schemes 1 to 10 use term codes 2 and 3, and in each of them code 3 shows every
                // column of code 2 plus later-term ones. Example: scheme 1 with code 3 shows 2, 3,
                // 8, 12, 13, 18, 19 and 20, that is Qtr1–Qtr4, S1, S2, Exam Year and Year.
                case 1: //ALL
                    switch (courseTermCode)
                    {
                        case 2: //Q1 S1
                            gv_main.Columns[2].Visible = true;
                            gv_main.Columns[3].Visible = true;
                            gv_main.Columns[8].Visible = true;
                            break;
                        case 3: //S1
                            gv_main.Columns[2].Visible = true;
                            gv_main.Columns[3].Visible = true;
                            gv_main.Columns[8].Visible = true;
                            gv_main.Columns[12].Visible = true;
                            gv_main.Columns[13].Visible = true;
                            gv_main.Columns[18].Visible = true;
                            gv_main.Columns[19].Visible = true;
                            gv_main.Columns[20].Visible = true;
                            break;
                    }
                    break;
                // Same quarter and semester columns as scheme 1, but with the S1/T1 and S2/T3 exam
                // columns (1 and 16) in place of Exam Year and Year (19 and 20).
                case 2:
                    switch (courseTermCode)
                    {
                        case 2: //S1
                            gv_main.Columns[2].Visible = true;
                            gv_main.Columns[3].Visible = true;
                            gv_main.Columns[8].Visible = true;
                            gv_main.Columns[1].Visible = true;
                            break;
                        case 3: //S1
                            gv_main.Columns[2].Visible = true;
                            gv_main.Columns[3].Visible = true;
                            gv_main.Columns[8].Visible = true;
                            gv_main.Columns[1].Visible = true;
                            gv_main.Columns[12].Visible = true;
                            gv_main.Columns[13].Visible = true;
                            gv_main.Columns[18].Visible = true;
                            gv_main.Columns[16].Visible = true;
                            break;
                    }
                    break;
                // Scheme 3 is scheme 1 without the semester columns 8 and 18.
                case 3:
                    switch (courseTermCode)
                    {
                        case 2: //S1
                            gv_main.Columns[2].Visible = true;
                            gv_main.Columns[3].Visible = true;
                            break;
                        case 3: //S1
                            gv_main.Columns[2].Visible = true;
                            gv_main.Columns[3].Visible = true;
                            gv_main.Columns[12].Visible = true;
                            gv_main.Columns[13].Visible = true;
                            gv_main.Columns[19].Visible = true;
                            gv_main.Columns[20].Visible = true;
                            break;
                    }
                    break;
                // Scheme 4 is scheme 2 without the semester columns 8 and 18.
                case 4:
                    switch (courseTermCode)
                    {
                        case 2: //S1
                            gv_main.Columns[2].Visible = true;
                            gv_main.Columns[3].Visible = true;
                            gv_main.Columns[1].Visible = true;
                            break;
                        case 3: //S1
                            gv_main.Columns[2].Visible = true;
                            gv_main.Columns[3].Visible = true;
                            gv_main.Columns[1].Visible = true;
                            gv_main.Columns[12].Visible = true;
                            gv_main.Columns[13].Visible = true;
                            gv_main.Columns[16].Visible = true;
                            break;
                    }
                    break;
                // Schemes 5 to 8 repeat schemes 1 to 4 with hex columns in place of quarters:
                // Hex1, Hex2, Hex3 (4, 5, 7) for the first half and Hex4–Hex6 (9, 14, 15) for the
                // second.
                case 5: //Without Quarter 2
                    switch (courseTermCode)
                    {
                        case 2: //S1
                            gv_main.Columns[4].Visible = true;
                            gv_main.Columns[5].Visible = true;
                            gv_main.Columns[7].Visible = true;
                            gv_main.Columns[8].Visible = true;
                            break;
                        case 3: //S1
                            gv_main.Columns[4].Visible = true;
                            gv_main.Columns[5].Visible = true;
                            gv_main.Columns[7].Visible = true;
                            gv_main.Columns[8].Visible = true;
                            gv_main.Columns[9].Visible = true;
                            gv_main.Columns[14].Visible = true;
                            gv_main.Columns[15].Visible = true;
                            gv_main.Columns[18].Visible = true;
                            gv_main.Columns[19].Visible = true;
                            gv_main.Columns[20].Visible = true;
                            break;
                    }
                    break;
                case 6:
                    switch (courseTermCode)
                    {
                        case 2: //S1
                            gv_main.Columns[4].Visible = true;
                            gv_main.Columns[5].Visible = true;
                            gv_main.Columns[7].Visible = true;
                            gv_main.Columns[8].Visible = true;
                            gv_main.Columns[1].Visible = true;
                            break;
                        case 3: //S1
                            gv_main.Columns[4].Visible = true;
                            gv_main.Columns[5].Visible = true;
                            gv_main.Columns[7].Visible = true;
                            gv_main.Columns[8].Visible = true;
                            gv_main.Columns[1].Visible = true;
                            gv_main.Columns[9].Visible = true;
                            gv_main.Columns[14].Visible = true;
                            gv_main.Columns[15].Visible = true;
                            gv_main.Columns[18].Visible = true;
                            gv_main.Columns[16].Visible = true;
                            break;
                    }
                    break;
                case 7:
                    switch (courseTermCode)
                    {
                        case 2: //S1
                            gv_main.Columns[4].Visible = true;
                            gv_main.Columns[5].Visible = true;
                            gv_main.Columns[7].Visible = true;
                            break;
                        case 3: //S1
                            gv_main.Columns[4].Visible = true;
                            gv_main.Columns[5].Visible = true;
                            gv_main.Columns[7].Visible = true;
                            gv_main.Columns[9].Visible = true;
                            gv_main.Columns[14].Visible = true;
                            gv_main.Columns[15].Visible = true;
                            gv_main.Columns[19].Visible = true;
                            gv_main.Columns[20].Visible = true;
                            break;
                    }
                    break;
                case 8:
                    switch (courseTermCode)
                    {
                        case 2: //S1
                            gv_main.Columns[4].Visible = true;
                            gv_main.Columns[5].Visible = true;
                            gv_main.Columns[7].Visible = true;
                            gv_main.Columns[1].Visible = true;
                            break;
                        case 3: //S1
                            gv_main.Columns[4].Visible = true;
                            gv_main.Columns[5].Visible = true;
                            gv_main.Columns[7].Visible = true;
                            gv_main.Columns[1].Visible = true;
                            gv_main.Columns[9].Visible = true;
                            gv_main.Columns[14].Visible = true;
                            gv_main.Columns[15].Visible = true;
                            gv_main.Columns[16].Visible = true;
                            break;
                    }
                    break;
                // Schemes 9 and 10 show semester columns only; 9 adds Exam Year and Year at code
                // 3, while 10 adds the S1/T1 exam at code 2 and the S2/T3 exam at code 3.
                case 9:
                    switch (courseTermCode)
                    {
                        case 2: //S1
                            gv_main.Columns[8].Visible = true;
                            break;
                        case 3: //S1
                            gv_main.Columns[8].Visible = true;
                            gv_main.Columns[18].Visible = true;
                            gv_main.Columns[19].Visible = true;
                            gv_main.Columns[20].Visible = true;
                            break;
                    }
                    break;
                case 10:
                    switch (courseTermCode)
                    {
                        case 2: //S1
                            gv_main.Columns[8].Visible = true;
                            gv_main.Columns[1].Visible = true;
                            break;
                        case 3: //S1
                            gv_main.Columns[8].Visible = true;
                            gv_main.Columns[18].Visible = true;
                            gv_main.Columns[1].Visible = true;
                            gv_main.Columns[16].Visible = true;
                            break;
                    }
                    break;
                // Schemes 11 and 28 ignore the term code and show only Exam Year and Year; scheme
                // 29 shows only the summer column.
                case 11:
                    gv_main.Columns[19].Visible = true;
                    gv_main.Columns[20].Visible = true;
                    break;
                // In schemes 12 to 16, code 3 shows only second-half columns, not those of code 2;
                // they split schemes 2, 4, 6, 8 and 10 in that order. Example: scheme 12 shows 2,
                // 3, 8, 1 for code 2 and 12, 13, 18, 16 for code 3.
                case 12: //3(5) and 3(9)
                    switch (courseTermCode)
                    {
                        case 2: //S1
                            gv_main.Columns[2].Visible = true;
                            gv_main.Columns[3].Visible = true;
                            gv_main.Columns[8].Visible = true;
                            gv_main.Columns[1].Visible = true;
                            break;
                        case 3: //S1
                            gv_main.Columns[12].Visible = true;
                            gv_main.Columns[13].Visible = true;
                            gv_main.Columns[18].Visible = true;
                            gv_main.Columns[16].Visible = true;
                            break;
                    }
                    break;
                case 13: //3(6) and 3(7)
                    switch (courseTermCode)
                    {
                        case 2: //S1
                            gv_main.Columns[1].Visible = true;
                            gv_main.Columns[2].Visible = true;
                            gv_main.Columns[3].Visible = true;
                            break;
                        case 3: //S1
                            gv_main.Columns[12].Visible = true;
                            gv_main.Columns[13].Visible = true;
                            gv_main.Columns[16].Visible = true;
                            break;
                    }
                    break;
                case 14: //3(5) and 3(6)
                    switch (courseTermCode)
                    {
                        case 2: //S1
                            gv_main.Columns[4].Visible = true;
                            gv_main.Columns[5].Visible = true;
                            gv_main.Columns[7].Visible = true;
                            gv_main.Columns[8].Visible = true;
                            gv_main.Columns[1].Visible = true;
                            break;
                        case 3: //S1
                            gv_main.Columns[9].Visible = true;
                            gv_main.Columns[14].Visible = true;
                            gv_main.Columns[15].Visible = true;
                            gv_main.Columns[18].Visible = true;
                            gv_main.Columns[16].Visible = true;
                            break;
                    }
                    break;
                case 15: //3(6) and 3(7)
                    switch (courseTermCode)
                    {
                        case 2: //S1
                            gv_main.Columns[4].Visible = true;
                            gv_main.Columns[5].Visible = true;
                            gv_main.Columns[7].Visible = true;
                            gv_main.Columns[1].Visible = true;
                            break;
                        case 3: //S1
                            gv_main.Columns[9].Visible = true;
                            gv_main.Columns[14].Visible = true;
                            gv_main.Columns[15].Visible = true;
                            gv_main.Columns[16].Visible = true;
                            break;
                    }
                    break;
                case 16: //3(5) and 3(7)
                    switch (courseTermCode)
                    {
                        case 2: //S1
                            gv_main.Columns[8].Visible = true;
                            gv_main.Columns[1].Visible = true;
                            break;
                        case 3: //S1
                            gv_main.Columns[18].Visible = true;
                            gv_main.Columns[16].Visible = true;
                            break;
                    }
                    break;
                // Scheme 17 uses term codes 4 to 7, each revealing two columns: 4 gives 1 and 2, 5
                // gives 1 and 3, 6 gives 12 and 16, 7 gives 13 and 6.
                case 17: //Trimester B3,4
                    switch (courseTermCode)
                    {
                        case 4: //T1
                            gv_main.Columns[1].Visible = true;
                            gv_main.Columns[2].Visible = true;
                            break;
                        case 5: //T2
                            gv_main.Columns[1].Visible = true;
                            gv_main.Columns[3].Visible = true;
                            break;
                        case 6:
                            gv_main.Columns[12].Visible = true;
                            gv_main.Columns[16].Visible = true;
                            break;
                        case 7:
                            gv_main.Columns[13].Visible = true;
                            gv_main.Columns[6].Visible = true;
                            break;
                    }
                    break;
                // Schemes 18 to 27 use term codes 8, 9 and 10. Schemes 18, 19 and 20 show only
                // that term's columns (18 hexes, trimester and exam; 19 hexes; 20 trimester and
                // exam), while schemes 22 to 27 add each later code's columns to the earlier ones.
                case 18: //5(8)
                    switch (courseTermCode)
                    {
                        case 8:
                            gv_main.Columns[4].Visible = true;
                            gv_main.Columns[5].Visible = true;
                            gv_main.Columns[6].Visible = true;
                            gv_main.Columns[1].Visible = true;
                            break;
                        case 9:
                            gv_main.Columns[7].Visible = true;
                            gv_main.Columns[9].Visible = true;
                            gv_main.Columns[11].Visible = true;
                            gv_main.Columns[10].Visible = true;
                            break;
                        case 10:
                            gv_main.Columns[14].Visible = true;
                            gv_main.Columns[15].Visible = true;
                            gv_main.Columns[17].Visible = true;
                            gv_main.Columns[16].Visible = true;
                            break;
                    }
                    break;
                case 19: //5(9)
                    switch (courseTermCode)
                    {
                        case 8:
                            gv_main.Columns[4].Visible = true;
                            gv_main.Columns[5].Visible = true;
                            break;
                        case 9:
                            gv_main.Columns[7].Visible = true;
                            gv_main.Columns[9].Visible = true;
                            break;
                        case 10:
                            gv_main.Columns[14].Visible = true;
                            gv_main.Columns[15].Visible = true;
                            break;
                    }
                    break;
                case 20: //5(8) and 5(9)
                    switch (courseTermCode)
                    {
                        case 8:
                            gv_main.Columns[6].Visible = true;
                            gv_main.Columns[1].Visible = true;
                            break;
                        case 9:
                            gv_main.Columns[11].Visible = true;
                            gv_main.Columns[10].Visible = true;
                            break;
                        case 10:
                            gv_main.Columns[17].Visible = true;
                            gv_main.Columns[16].Visible = true;
                            break;
                    }
                    break;
                // Scheme 21 uses term codes 11 to 16, each revealing one hex column in order: 11
                // Hex1 (4), 12 Hex2 (5), 13 Hex3 (7), 14 Hex4 (9), 15 Hex5 (14), 16 Hex6 (15).
                case 21: //Grading by 6 exam
                    switch (courseTermCode)
                    {
                        case 11:  //Hex1
                            gv_main.Columns[4].Visible = true;
                            break;
                        case 12:
                            gv_main.Columns[5].Visible = true;
                            break;
                        case 13:
                            gv_main.Columns[7].Visible = true;
                            break;
                        case 14:
                            gv_main.Columns[9].Visible = true;
                            break;
                        case 15:
                            gv_main.Columns[14].Visible = true;
                            break;
                        case 16:
                            gv_main.Columns[15].Visible = true;
                            break;
                    }
                    break;
                // Scheme 22 is cumulative hexes plus trimesters, with Exam Year and Year added at
                // code 10; scheme 23 is the cumulative form of scheme 18.
                case 22:
                    switch (courseTermCode)
                    {
                        case 8:
                            gv_main.Columns[4].Visible = true;
                            gv_main.Columns[5].Visible = true;
                            gv_main.Columns[6].Visible = true;
                            break;
                        case 9:
                            gv_main.Columns[4].Visible = true;
                            gv_main.Columns[5].Visible = true;
                            gv_main.Columns[6].Visible = true;
                            gv_main.Columns[7].Visible = true;
                            gv_main.Columns[9].Visible = true;
                            gv_main.Columns[11].Visible = true;
                            break;
                        case 10:
                            gv_main.Columns[4].Visible = true;
                            gv_main.Columns[5].Visible = true;
                            gv_main.Columns[6].Visible = true;
                            gv_main.Columns[7].Visible = true;
                            gv_main.Columns[9].Visible = true;
                            gv_main.Columns[11].Visible = true;
                            gv_main.Columns[14].Visible = true;
                            gv_main.Columns[15].Visible = true;
                            gv_main.Columns[17].Visible = true;
                            gv_main.Columns[19].Visible = true;
                            gv_main.Columns[20].Visible = true;
                            break;
                    }
                    break;
                case 23:
                    switch (courseTermCode)
                    {
                        case 8:
                            gv_main.Columns[4].Visible = true;
                            gv_main.Columns[5].Visible = true;
                            gv_main.Columns[6].Visible = true;
                            gv_main.Columns[1].Visible = true;
                            break;
                        case 9:
                            gv_main.Columns[4].Visible = true;
                            gv_main.Columns[5].Visible = true;
                            gv_main.Columns[6].Visible = true;
                            gv_main.Columns[1].Visible = true;
                            gv_main.Columns[7].Visible = true;
                            gv_main.Columns[9].Visible = true;
                            gv_main.Columns[11].Visible = true;
                            gv_main.Columns[10].Visible = true;
                            break;
                        case 10:
                            gv_main.Columns[4].Visible = true;
                            gv_main.Columns[5].Visible = true;
                            gv_main.Columns[6].Visible = true;
                            gv_main.Columns[1].Visible = true;
                            gv_main.Columns[7].Visible = true;
                            gv_main.Columns[9].Visible = true;
                            gv_main.Columns[11].Visible = true;
                            gv_main.Columns[10].Visible = true;

                            gv_main.Columns[14].Visible = true;
                            gv_main.Columns[15].Visible = true;
                            gv_main.Columns[17].Visible = true;
                            gv_main.Columns[16].Visible = true;
                            break;
                    }
                    break;
                // Scheme 24 is cumulative hexes with Exam Year and Year at code 10, scheme 25
                // cumulative hexes with the per-term exams, scheme 26 cumulative trimesters with
                // Exam Year and Year, and scheme 27 the cumulative form of scheme 20.
                case 24: //5.9 w B3,4
                    switch (courseTermCode)
                    {
                        case 8:
                            gv_main.Columns[4].Visible = true;
                            gv_main.Columns[5].Visible = true;
                            break;
                        case 9:
                            gv_main.Columns[4].Visible = true;
                            gv_main.Columns[5].Visible = true;
                            gv_main.Columns[7].Visible = true;
                            gv_main.Columns[9].Visible = true;
                            break;
                        case 10:
                            gv_main.Columns[4].Visible = true;
                            gv_main.Columns[5].Visible = true;
                            gv_main.Columns[7].Visible = true;
                            gv_main.Columns[9].Visible = true;
                            gv_main.Columns[14].Visible = true;
                            gv_main.Columns[15].Visible = true;
                            gv_main.Columns[19].Visible = true;
                            gv_main.Columns[20].Visible = true;
                            break;
                    }
                    break;
                case 25: //5.8&5.9
                    switch (courseTermCode)
                    {
                        case 8:
                            gv_main.Columns[4].Visible = true;
                            gv_main.Columns[5].Visible = true;
                            gv_main.Columns[1].Visible = true;
                            break;
                        case 9:
                            gv_main.Columns[4].Visible = true;
                            gv_main.Columns[5].Visible = true;
                            gv_main.Columns[1].Visible = true;
                            gv_main.Columns[7].Visible = true;
                            gv_main.Columns[9].Visible = true;
                            gv_main.Columns[10].Visible = true;
                            break;
                        case 10:
                            gv_main.Columns[4].Visible = true;
                            gv_main.Columns[5].Visible = true;
                            gv_main.Columns[1].Visible = true;
                            gv_main.Columns[7].Visible = true;
                            gv_main.Columns[9].Visible = true;
                            gv_main.Columns[10].Visible = true;
                            gv_main.Columns[14].Visible = true;
                            gv_main.Columns[15].Visible = true;
                            gv_main.Columns[16].Visible = true;
                            break;
                    }
                    break;
                case 26: //5(3) B3,4
                    switch (courseTermCode)
                    {
                        case 8:
                            gv_main.Columns[6].Visible = true;
                            break;
                        case 9:
                            gv_main.Columns[6].Visible = true;
                            gv_main.Columns[11].Visible = true;
                            break;
                        case 10:
                            gv_main.Columns[6].Visible = true;
                            gv_main.Columns[11].Visible = true;
                            gv_main.Columns[17].Visible = true;
                            gv_main.Columns[19].Visible = true;
                            gv_main.Columns[20].Visible = true;
                            break;
                    }
                    break;
                case 27: //5(5) and 5(9)
                    switch (courseTermCode)
                    {
                        case 8:
                            gv_main.Columns[1].Visible = true;
                            gv_main.Columns[6].Visible = true;
                            break;
                        case 9:
                            gv_main.Columns[1].Visible = true;
                            gv_main.Columns[6].Visible = true;
                            gv_main.Columns[11].Visible = true;
                            gv_main.Columns[10].Visible = true;
                            break;
                        case 10:
                            gv_main.Columns[6].Visible = true;
                            gv_main.Columns[1].Visible = true;
                            gv_main.Columns[11].Visible = true;
                            gv_main.Columns[10].Visible = true;
                            gv_main.Columns[17].Visible = true;
                            gv_main.Columns[16].Visible = true;
                            break;
                    }
                    break;
                case 28:
                    gv_main.Columns[19].Visible = true;
                    gv_main.Columns[20].Visible = true;
                    break;
                case 29: //Summer grading
                    gv_main.Columns[21].Visible = true;
                    break;
            }
        }
        // DataBind raises gv_main_OnRowDataBound for each row, which disables the copied fields.
        // Visibility is set before binding so the grid renders with the chosen columns, and
        // btn_save_Click reads the same visibility when saving.
        gv_main.DataSource = CurrGradesTbl;
        gv_main.DataBind();
        // Saving is enabled only when the section has at least one student row.
        if (CurrGradesTbl.Rows.Count > 0)
        {
            btn_save.Enabled = true;
        }
        else
        {
            btn_save.Enabled = false;
        }
        update_panel_data.Update();
    }

    /// <summary>
    /// Fills each of the 21 grade dropdowns and the comment dropdown in every bound row, whether or
    /// not its column is visible, then selects the value held by the row's matching text box.
    /// Grades use the same list everywhere (text Name, value LineNumber); comments use text
    /// Comment, value CommentNumber.
    /// </summary>
    protected void LoadGradeRows()
    {
        // Both tables are loaded once per call and shared as the data source of every row's
        // dropdowns.
        DataTable SchoolGradesDT = Grades.LoadSysInfoGradeValues(12);
        DataTable SchoolCommentsDT = Grades.LoadSysInfoComments();

        for (int x = 0; x < gv_main.Rows.Count; x++)
        {
            DropDownList grade_exam_grade_year = (DropDownList)gv_main.Rows[x].FindControl("ddl_exam_grade_year");
            grade_exam_grade_year.DataSource = SchoolGradesDT;
            grade_exam_grade_year.DataTextField = "Name";
            grade_exam_grade_year.DataValueField = "LineNumber";
            grade_exam_grade_year.DataBind();
            TextBox exam_grade = (TextBox)gv_main.Rows[x].FindControl("txt_exam_grade_year");
            // The text box holds the stored value for that field. Setting SelectedValue to a value
            // not among the bound LineNumber items makes the DropDownList throw
            // ArgumentOutOfRangeException, so each stored grade, including a 0 set by
            // LoadStudentGrades when no sibling row was found, has to be one of the list's values.
            grade_exam_grade_year.SelectedValue = exam_grade.Text;

            DropDownList grade_exam_s1_t1 = (DropDownList)gv_main.Rows[x].FindControl("ddl_exam_grade_s1_t1");
            grade_exam_s1_t1.DataSource = SchoolGradesDT;
            grade_exam_s1_t1.DataTextField = "Name";
            grade_exam_s1_t1.DataValueField = "LineNumber";
            grade_exam_s1_t1.DataBind();
            TextBox exam_grade_s1_t1 = (TextBox)gv_main.Rows[x].FindControl("txt_exam_grade_s1_t1");
            grade_exam_s1_t1.SelectedValue = exam_grade_s1_t1.Text;

            DropDownList grade_exam_t2 = (DropDownList)gv_main.Rows[x].FindControl("ddl_exam_grade_t2");
            grade_exam_t2.DataSource = SchoolGradesDT;
            grade_exam_t2.DataTextField = "Name";
            grade_exam_t2.DataValueField = "LineNumber";
            grade_exam_t2.DataBind();
            TextBox exam_grade_t2 = (TextBox)gv_main.Rows[x].FindControl("txt_exam_grade_t2");
            grade_exam_t2.SelectedValue = exam_grade_t2.Text;

            DropDownList grade_exam_s2_t3 = (DropDownList)gv_main.Rows[x].FindControl("ddl_exam_grade_s2_t3");
            grade_exam_s2_t3.DataSource = SchoolGradesDT;
            grade_exam_s2_t3.DataTextField = "Name";
            grade_exam_s2_t3.DataValueField = "LineNumber";
            grade_exam_s2_t3.DataBind();
            TextBox exam_grade_s2_t3 = (TextBox)gv_main.Rows[x].FindControl("txt_exam_grade_s2_t3");
            grade_exam_s2_t3.SelectedValue = exam_grade_s2_t3.Text;

            DropDownList grade_year_grade = (DropDownList)gv_main.Rows[x].FindControl("ddl_year_grade");
            grade_year_grade.DataSource = SchoolGradesDT;
            grade_year_grade.DataTextField = "Name";
            grade_year_grade.DataValueField = "LineNumber";
            grade_year_grade.DataBind();
            TextBox year_grade = (TextBox)gv_main.Rows[x].FindControl("txt_year_grade");
            grade_year_grade.SelectedValue = year_grade.Text;

            DropDownList grade_qtr1_grade = (DropDownList)gv_main.Rows[x].FindControl("ddl_qtr1_grade");
            grade_qtr1_grade.DataSource = SchoolGradesDT;
            grade_qtr1_grade.DataTextField = "Name";
            grade_qtr1_grade.DataValueField = "LineNumber";
            grade_qtr1_grade.DataBind();
            TextBox qtr1_grade = (TextBox)gv_main.Rows[x].FindControl("txt_qtr1_grade");
            grade_qtr1_grade.SelectedValue = qtr1_grade.Text;

            DropDownList grade_qtr2_grade = (DropDownList)gv_main.Rows[x].FindControl("ddl_qtr2_grade");
            grade_qtr2_grade.DataSource = SchoolGradesDT;
            grade_qtr2_grade.DataTextField = "Name";
            grade_qtr2_grade.DataValueField = "LineNumber";
            grade_qtr2_grade.DataBind();
            TextBox qtr2_grade = (TextBox)gv_main.Rows[x].FindControl("txt_qtr2_grade");
            grade_qtr2_grade.SelectedValue = qtr2_grade.Text;

            DropDownList grade_qtr3_grade = (DropDownList)gv_main.Rows[x].FindControl("ddl_qtr3_grade");
            grade_qtr3_grade.DataSource = SchoolGradesDT;
            grade_qtr3_grade.DataTextField = "Name";
            grade_qtr3_grade.DataValueField = "LineNumber";
            grade_qtr3_grade.DataBind();
            TextBox qtr3_grade = (TextBox)gv_main.Rows[x].FindControl("txt_qtr3_grade");
            grade_qtr3_grade.SelectedValue = qtr3_grade.Text;

            DropDownList grade_qtr4_grade = (DropDownList)gv_main.Rows[x].FindControl("ddl_qtr4_grade");
            grade_qtr4_grade.DataSource = SchoolGradesDT;
            grade_qtr4_grade.DataTextField = "Name";
            grade_qtr4_grade.DataValueField = "LineNumber";
            grade_qtr4_grade.DataBind();
            TextBox qtr4_grade = (TextBox)gv_main.Rows[x].FindControl("txt_qtr4_grade");
            grade_qtr4_grade.SelectedValue = qtr4_grade.Text;

            DropDownList grade_sem1_grade = (DropDownList)gv_main.Rows[x].FindControl("ddl_sem1_grade");
            grade_sem1_grade.DataSource = SchoolGradesDT;
            grade_sem1_grade.DataTextField = "Name";
            grade_sem1_grade.DataValueField = "LineNumber";
            grade_sem1_grade.DataBind();
            TextBox sem1_grade = (TextBox)gv_main.Rows[x].FindControl("txt_sem1_grade");
            grade_sem1_grade.SelectedValue = sem1_grade.Text;

            DropDownList grade_sem2_grade = (DropDownList)gv_main.Rows[x].FindControl("ddl_sem2_grade");
            grade_sem2_grade.DataSource = SchoolGradesDT;
            grade_sem2_grade.DataTextField = "Name";
            grade_sem2_grade.DataValueField = "LineNumber";
            grade_sem2_grade.DataBind();
            TextBox sem2_grade = (TextBox)gv_main.Rows[x].FindControl("txt_sem2_grade");
            grade_sem2_grade.SelectedValue = sem2_grade.Text;

            DropDownList grade_tri1_grade = (DropDownList)gv_main.Rows[x].FindControl("ddl_tri1_grade");
            grade_tri1_grade.DataSource = SchoolGradesDT;
            grade_tri1_grade.DataTextField = "Name";
            grade_tri1_grade.DataValueField = "LineNumber";
            grade_tri1_grade.DataBind();
            TextBox tri1_grade = (TextBox)gv_main.Rows[x].FindControl("txt_tri1_grade");
            grade_tri1_grade.SelectedValue = tri1_grade.Text;

            DropDownList grade_tri2_grade = (DropDownList)gv_main.Rows[x].FindControl("ddl_tri2_grade");
            grade_tri2_grade.DataSource = SchoolGradesDT;
            grade_tri2_grade.DataTextField = "Name";
            grade_tri2_grade.DataValueField = "LineNumber";
            grade_tri2_grade.DataBind();
            TextBox tri2_grade = (TextBox)gv_main.Rows[x].FindControl("txt_tri2_grade");
            grade_tri2_grade.SelectedValue = tri2_grade.Text;

            DropDownList grade_tri3_grade = (DropDownList)gv_main.Rows[x].FindControl("ddl_tri3_grade");
            grade_tri3_grade.DataSource = SchoolGradesDT;
            grade_tri3_grade.DataTextField = "Name";
            grade_tri3_grade.DataValueField = "LineNumber";
            grade_tri3_grade.DataBind();
            TextBox tri3_grade = (TextBox)gv_main.Rows[x].FindControl("txt_tri3_grade");
            grade_tri3_grade.SelectedValue = tri3_grade.Text;

            DropDownList grade_hex1_grade = (DropDownList)gv_main.Rows[x].FindControl("ddl_hex1_grade");
            grade_hex1_grade.DataSource = SchoolGradesDT;
            grade_hex1_grade.DataTextField = "Name";
            grade_hex1_grade.DataValueField = "LineNumber";
            grade_hex1_grade.DataBind();
            TextBox hex1_grade = (TextBox)gv_main.Rows[x].FindControl("txt_hex1_grade");
            grade_hex1_grade.SelectedValue = hex1_grade.Text;

            DropDownList grade_hex2_grade = (DropDownList)gv_main.Rows[x].FindControl("ddl_hex2_grade");
            grade_hex2_grade.DataSource = SchoolGradesDT;
            grade_hex2_grade.DataTextField = "Name";
            grade_hex2_grade.DataValueField = "LineNumber";
            grade_hex2_grade.DataBind();
            TextBox hex2_grade = (TextBox)gv_main.Rows[x].FindControl("txt_hex2_grade");
            grade_hex2_grade.SelectedValue = hex2_grade.Text;

            DropDownList grade_hex3_grade = (DropDownList)gv_main.Rows[x].FindControl("ddl_hex3_grade");
            grade_hex3_grade.DataSource = SchoolGradesDT;
            grade_hex3_grade.DataTextField = "Name";
            grade_hex3_grade.DataValueField = "LineNumber";
            grade_hex3_grade.DataBind();
            TextBox hex3_grade = (TextBox)gv_main.Rows[x].FindControl("txt_hex3_grade");
            grade_hex3_grade.SelectedValue = hex3_grade.Text;

            DropDownList grade_hex4_grade = (DropDownList)gv_main.Rows[x].FindControl("ddl_hex4_grade");
            grade_hex4_grade.DataSource = SchoolGradesDT;
            grade_hex4_grade.DataTextField = "Name";
            grade_hex4_grade.DataValueField = "LineNumber";
            grade_hex4_grade.DataBind();
            TextBox hex4_grade = (TextBox)gv_main.Rows[x].FindControl("txt_hex4_grade");
            grade_hex4_grade.SelectedValue = hex4_grade.Text;

            DropDownList grade_hex5_grade = (DropDownList)gv_main.Rows[x].FindControl("ddl_hex5_grade");
            grade_hex5_grade.DataSource = SchoolGradesDT;
            grade_hex5_grade.DataTextField = "Name";
            grade_hex5_grade.DataValueField = "LineNumber";
            grade_hex5_grade.DataBind();
            TextBox hex5_grade = (TextBox)gv_main.Rows[x].FindControl("txt_hex5_grade");
            grade_hex5_grade.SelectedValue = hex5_grade.Text;

            DropDownList grade_hex6_grade = (DropDownList)gv_main.Rows[x].FindControl("ddl_hex6_grade");
            grade_hex6_grade.DataSource = SchoolGradesDT;
            grade_hex6_grade.DataTextField = "Name";
            grade_hex6_grade.DataValueField = "LineNumber";
            grade_hex6_grade.DataBind();
            TextBox hex6_grade = (TextBox)gv_main.Rows[x].FindControl("txt_hex6_grade");
            grade_hex6_grade.SelectedValue = hex6_grade.Text;

            DropDownList grade_summer_grade = (DropDownList)gv_main.Rows[x].FindControl("ddl_summer_grade");
            grade_summer_grade.DataSource = SchoolGradesDT;
            grade_summer_grade.DataTextField = "Name";
            grade_summer_grade.DataValueField = "LineNumber";
            grade_summer_grade.DataBind();
            TextBox summer_grade = (TextBox)gv_main.Rows[x].FindControl("txt_summer_grade");
            grade_summer_grade.SelectedValue = summer_grade.Text;

            DropDownList grade_comment = (DropDownList)gv_main.Rows[x].FindControl("ddl_comment");
            grade_comment.DataSource = SchoolCommentsDT;
            grade_comment.DataTextField = "Comment";
            grade_comment.DataValueField = "CommentNumber";
            grade_comment.DataBind();
            // A blank item with value "0" is inserted at the top after binding, so a stored
            // comment number of 0 selects it and btn_save_Click writes 0 when no comment is
            // picked.
            grade_comment.Items.Insert(0, new ListItem("", "0"));
            TextBox comment = (TextBox)gv_main.Rows[x].FindControl("txt_comment");
            grade_comment.SelectedValue = comment.Text;
        }
    }
    #endregion search methods

    #region select all/all

    /// <summary>
    /// Turns the chosen term type and its radio selection into a comma-separated list of term codes
    /// for the SQL IN clauses. Example: term type 2 (semester) with radio value "3" yields
    /// "1,3,6,7,9,10,14,15,16,17".
    /// </summary>
    protected string GetTermCodeList()
    {
        // The radio list for the chosen type must have a selected item; with none, SelectedItem is
        // null and reading Value throws NullReferenceException.
        int term_type = Convert.ToInt32(ddl_term_types.SelectedItem.Value);
        int term_code = 0;
        string code_list = "";
        switch (term_type)
        {
            case 4: //quarter
                term_code = Convert.ToInt32(rbl_Quarters.SelectedItem.Value);
                break;
            case 2: //semester
                term_code = Convert.ToInt32(rbl_Semesters.SelectedItem.Value);
                break;
            case 8: //trimester
                term_code = Convert.ToInt32(rbl_Trimesters.SelectedItem.Value);
                break;
            case 11: //weeks
                term_code = Convert.ToInt32(rbl_Weeks.SelectedItem.Value);
                break;
            case 35: //summer
                term_code = Convert.ToInt32(rbl_summer.SelectedItem.Value);
                break;
        }
        // Each list contains the chosen code itself, and every list except "35" also contains 1
        // and 17. A term type or term code outside these cases leaves term_code 0 and the result
        // empty.
        switch (term_code)
        {
            case 1:
            case 17:
                code_list = "1,2,3,4,5,6,7,8,10,11,12,13,14,15,16,17,35";
                break;
            case 2:
                code_list = "1,2,4,5,8,9,11,12,13,17";
                break;
            case 3:
                code_list = "1,3,6,7,9,10,14,15,16,17";
                break;
            case 4:
                code_list = "1,2,4,8,11,12,17";
                break;
            case 5:
                code_list = "1,2,5,8,9,12,13,17";
                break;
            case 6:
                code_list = "1,3,6,9,10,14,15,17";
                break;
            case 7:
                code_list = "1,3,7,10,15,16,17";
                break;
            case 8:
                code_list = "1,2,4,5,8,11,12,17";
                break;
            case 9:
                code_list = "1,2,3,5,6,9,13,14,17";
                break;
            case 10:
                code_list = "1,3,6,7,10,15,16,17";
                break;
            case 11:
                code_list = "1,2,4,8,11,17";
                break;
            case 12:
                code_list = "1,2,4,5,8,12,17";
                break;
            case 13:
                code_list = "1,2,5,9,13,17";
                break;
            case 14:
                code_list = "1,3,6,9,14,17";
                break;
            case 15:
                code_list = "1,3,6,7,10,15,17";
                break;
            case 16:
                code_list = "1,3,7,10,16,17";
                break;
            case 35:
                code_list = "35";
                break;
        }
        return code_list;
    }

    #endregion

    #region course select

    /// <summary>
    /// Changing the selection mode swaps the visible input area and reloads its data through
    /// ManageSelect.
    /// </summary>
    protected void rbl_select_OnSelectedIndexChanged(object sender, EventArgs e)
    {
        ManageSelect();
    }

    /// <summary>
    /// Also rebuilds the selection area through ManageSelect, so the random-mode course list is
    /// reloaded for the current term codes.
    /// </summary>
    protected void rbl_terms_all_OnSelectedIndexChanged(object sender, EventArgs e)
    {
        ManageSelect();
    }

    /// <summary>
    /// Copies the clicked course into the chosen list; its value keeps the "CourseNumXSectionID"
    /// form that btn_ok_search_Click parses. Nothing checks for duplicates, so a value can be added
    /// twice, which only repeats one OR condition in the search.
    /// </summary>
    protected void lbox_course_names_SelectedIndexChanged(object sender, EventArgs e)
    {
        ListItem item = new ListItem();
        item.Value = lbox_course_names.SelectedItem.Value;
        item.Text = lbox_course_names.SelectedItem.Text;
        lbox_course_sub.Items.Add(item);
        lbox_course_sub.DataBind();
        this.update_panel_search.Update();
    }

    /// <summary>
    /// Clicking an entry in the chosen list removes it. ListItemCollection.Remove compares items by
    /// value and text, so the new ListItem built from the selection removes the first equal item.
    /// </summary>
    protected void lbox_course_sub_SelectedIndexChanged(object sender, EventArgs e)
    {
        ListItem item = new ListItem();
        item.Value = lbox_course_sub.SelectedItem.Value;
        item.Text = lbox_course_sub.SelectedItem.Text;
        lbox_course_sub.Items.Remove(item);
        this.update_panel_search.Update();
    }

    /// <summary>
    /// Prefills the range boxes with the first and last course identifiers over all course
    /// sections. The query has no ORDER BY, so first and last follow the row order MySQL returns.
    /// From 2021 on UserCourseID is used, earlier CourseNum, matching the column the range filter
    /// compares; with no rows the boxes stay empty as ManageSelect left them.
    /// </summary>
    protected void LoadCourseRange()
    {
        string tablename_courses = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");
        string tablename_course_sections = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections");
        short schoolSpecsYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);

        DataTable dt = DataAccess.RunSqlQuerywithDataTable(@"SELECT cs.CourseNum " +
            " , c.UserCourseID " +
            "FROM " + tablename_courses + " c JOIN " + tablename_course_sections + " cs ON c.CourseNum = cs.CourseNum " +
            "WHERE cs.CourseNum <> '' " +
            "AND cs.CourseNum IS NOT NULL;");
        int max = dt.Rows.Count;
        if (max > 0)
        {
            if (schoolSpecsYear >= 2021)
            {
                txt_course_from.Text = dt.Rows[0]["UserCourseID"].ToString();
                txt_course_to.Text = dt.Rows[max - 1]["UserCourseID"].ToString();
            }
            else
            {
                txt_course_from.Text = dt.Rows[0]["CourseNum"].ToString();
                txt_course_to.Text = dt.Rows[max - 1]["CourseNum"].ToString();
            }

        }
    }

    /// <summary>
    /// Shows the input area for the current mode and reloads its data: "S" clears and prefills the
    /// range boxes, "R" empties the chosen list and reloads the available sections for the current
    /// term codes, "T" reloads the teachers. Any other value changes nothing except refreshing
    /// update_panel_search.
    /// </summary>
    protected void ManageSelect()
    {
        switch (this.rbl_select.SelectedValue)
        {
            case "S":
                this.txt_course_from.Text = "";
                this.txt_course_to.Text = "";
                this.ph_sequential.Visible = true;
                this.ph_random.Visible = false;
                this.ph_teacher.Visible = false;
                this.LoadCourseRange();
                break;
            case "R":
                this.ph_random.Visible = true;
                this.ph_sequential.Visible = false;
                this.ph_teacher.Visible = false;
                this.lbox_course_sub.Items.Clear();
                this.LoadCoursesForRandom();
                break;
            case "T":
                this.ph_teacher.Visible = true;
                this.ph_sequential.Visible = false;
                this.ph_random.Visible = false;
                this.LoadTeachers();
                break;
        }
        this.update_panel_search.Update();
    }

    /// <summary>
    /// Lists the teachers returned by Student.LoadAdvisors for the current building number, with
    /// TeacherNumber as value, and selects the first so teacher mode has a value for the search.
    /// </summary>
    protected void LoadTeachers()
    {
        DataTable dt = Student.LoadAdvisors(Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number));
        lbox_teacher.DataTextField = "TeacherAndNumber";
        lbox_teacher.DataValueField = "TeacherNumber";
        lbox_teacher.DataSource = dt;
        lbox_teacher.DataBind();
        if (dt.Rows.Count > 0)
        {
            lbox_teacher.SelectedIndex = 0;
        }
        this.update_panel_search.Update();
    }
    /// <summary>
    /// Lists every section matching the current term codes for picking in random mode. Values use
    /// the same "CourseNumXSectionID" form as the search results; labels join course id, short term
    /// description, period, teacher and course name with hyphens.
    /// </summary>
    protected void LoadCoursesForRandom()
    {
        string tablename_courses = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");
        string tablename_course_sections = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections");
        string tablename_teacher_sys_info = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers");
        string tablename_term_codes = "Static_Terms";
        short schoolSpecsYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        string term_code_list = GetTermCodeList();

        string sql = @"SELECT CAST(CONCAT(c.CourseNum, 'X', cs.SectionID) AS CHAR) AS CourseNumberSection ";
        if (schoolSpecsYear >= 2021)
        {
            // The teacher part becomes '' when the LEFT JOIN finds no teacher row, because MySQL's
            // CONCAT returns NULL for the whole label when any argument is NULL.
            sql = sql + ", CAST(CONCAT(c.UserCourseID, '-', tc.TermCodeDescShort, '-', cs.Period, '-', (CASE WHEN t.Teacher IS NULL THEN '' ELSE t.Teacher END), '-', c.CourseName) AS CHAR) AS CourseName ";
        }
        else
        {
            sql = sql + ", CAST(CONCAT(c.CourseNum, '-', tc.TermCodeDescShort, '-', cs.Period, '-', (CASE WHEN t.Teacher IS NULL THEN '' ELSE t.Teacher END), '-', c.CourseName) AS CHAR) AS CourseName ";
        }
        sql = sql + "FROM " + tablename_courses + " c JOIN " + tablename_course_sections + " cs " +
            "ON c.CourseNum = cs.CourseNum JOIN " + tablename_term_codes + " tc ON tc.TermCode = cs.TermCode LEFT JOIN " + tablename_teacher_sys_info + " t " +
            "ON cs.Teacher = t.TeacherNumber WHERE c.CourseName <> '' AND cs.Period IS NOT NULL AND cs.Period <> 255 " +
            "AND cs.TermCode IN (" + term_code_list + ") ";
        if (schoolSpecsYear >= 2021)
        {
            // UserCourseID is cast to SIGNED so the order is numeric, putting 9 before 10, rather
            // than text order where "10" sorts before "9".
            sql = sql + "ORDER BY CAST(c.UserCourseID AS SIGNED);";
        }
        else
        {
            sql = sql + "ORDER BY c.CourseNum;";
        }

        DataTable dt = DataAccess.RunSqlQuerywithDataTable(sql);

        lbox_course_names.DataTextField = "CourseName";
        lbox_course_names.DataValueField = "CourseNumberSection";
        lbox_course_names.DataSource = dt;
        lbox_course_names.DataBind();
    }

    #endregion course select

    #region term code menu management

    /// <summary>
    /// Shows only the radio list belonging to the selected term type (4 quarter, 2 semester, 8
    /// trimester, 11 weeks, 35 summer); any other value leaves visibility as it was.
    /// GetTermCodeList reads the radio list of the same type.
    /// </summary>
    protected void ManageTerms()
    {
        switch (this.ddl_term_types.SelectedItem.Value)
        {
            case "4": //Quarter
                this.rbl_Quarters.Visible = true;
                this.rbl_Semesters.Visible = false;
                this.rbl_Trimesters.Visible = false;
                this.rbl_Weeks.Visible = false;
                this.rbl_summer.Visible = false;
                break;
            case "2": //Semester
                this.rbl_Quarters.Visible = false;
                this.rbl_Semesters.Visible = true;
                this.rbl_Trimesters.Visible = false;
                this.rbl_Weeks.Visible = false;
                this.rbl_summer.Visible = false;
                break;
            case "8": //Trimester
                this.rbl_Quarters.Visible = false;
                this.rbl_Semesters.Visible = false;
                this.rbl_Trimesters.Visible = true;
                this.rbl_Weeks.Visible = false;
                this.rbl_summer.Visible = false;
                break;
            case "11": //Week
                this.rbl_Quarters.Visible = false;
                this.rbl_Semesters.Visible = false;
                this.rbl_Trimesters.Visible = false;
                this.rbl_Weeks.Visible = true;
                this.rbl_summer.Visible = false;
                break;
            case "35": //Summer
                this.rbl_Quarters.Visible = false;
                this.rbl_Semesters.Visible = false;
                this.rbl_Trimesters.Visible = false;
                this.rbl_Weeks.Visible = false;
                this.rbl_summer.Visible = true;
                break;
        }
        this.update_panel_search.Update();
    }

    /// <summary>
    /// Redoes the radios first, then ManageSelect, because the random-mode list and the search
    /// depend on the term-code list derived from the new type.
    /// </summary>
    protected void ddl_term_types_SelectedIndexChanged(object sender, EventArgs e)
    {
        ManageTerms();
        ManageSelect();
    }

    #endregion term code menu management
}
