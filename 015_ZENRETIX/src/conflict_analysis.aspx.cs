/*
 * Finds which other courses share students with a set of chosen courses, and lets the user drill
 * into the students behind one such overlap. The page first fills a course picker and grade range;
 * client script moves courses between the two lists and writes the chosen ones into a hidden field
 * for the analyze postback. btn_analyze_Click counts shared students per pair of chosen and
 * candidate course, clears pairs whose sections never meet in the same day part, and keeps
 * candidates whose total stays within the user's limit. It stores its arrays in Session so that
 * lbox_conflicts_SelectedIndexChanged can later list the students for one candidate course, which
 * means analysis must run before that handler.
 */
using System;
using System.Data;
using System.Globalization;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using TelmeLio;
using NorleTro;

public partial class conflict_analysis : System.Web.UI.Page
{
    /// <summary>
    /// Holds hid_state parsed on every load; hid_state is set to "1" when a new selection starts
    /// and to "0" after an analysis.
    /// </summary>
    private int analysis_state;

    protected void Page_Load(object sender, EventArgs e)
    {
        // Convert.ToInt16 accepts only values in the Int16 range, so hid_state must always hold a
        // short integer.
        analysis_state = Convert.ToInt16(hid_state.Value);
        if (!Page.IsPostBack)
        {
            if (Lic_Specs.LoggedIntoDistrict() == false)
            {
                pnl_notindistrict.Visible = true;
                pnl_indistrict.Visible = false;
            }
            else
            {
                pnl_notindistrict.Visible = false;
                pnl_indistrict.Visible = true;
                // Because this branch returns, the setup below runs only on a first request where
                // LoggedIntoDistrict is false.
                return;
            }

            // get user's admin priv || autho priv
            CurrentUserSettings.GetCurrentUserPriv(2);

            // Each script call gets the rendered client ids of both lists, because server ids
            // differ from the ids in the page markup.
            lbox_course_main.Attributes.Add("onClick", "return SelectCourse('" + lbox_course_main.ClientID + "','" + lbox_selected_courses.ClientID + "');");
            lbox_selected_courses.Attributes.Add("onClick", "return UnselectCourse('" + lbox_course_main.ClientID + "','" + lbox_selected_courses.ClientID + "');");
            // The hidden field passed here is the one btn_analyze_Click parses, so this script
            // must fill it before the postback for the analysis to see any courses.
            btn_analyze.Attributes.Add("onClick", "return Preselect('" + lbox_selected_courses.ClientID + "','" + hdn_selected_courses.ClientID + "');");

            // An empty selection puts every named course in the main list and none in the selected
            // list.
            LoadCourses("");
            LoadGrades();

            // Stays disabled until btn_select_new_Click enables the selection controls.
            btn_analyze.Enabled = false;
        }
    }

    protected void rbl_select_timeframe_OnSelectedIndexChanged(object sender, System.EventArgs e)
    {
        // Reloading with an empty selection discards any courses already moved to the selected
        // list.
        LoadCourses("");
    }

    /// <summary>
    /// Binds the same grade table to both range lists, reading district grades when logged into a
    /// district and building grades otherwise.
    /// </summary>
    protected void LoadGrades()
    {
        DataTable dt = new DataTable();
        if (Lic_Specs.LoggedIntoDistrict() == true)
            { dt = Student.LoadGradesDistrict(); }
        else { dt = Student.LoadGradesBuilding(); }

        ddl_student_from.DataTextField = "Grade";
        ddl_student_from.DataValueField = "Grade";
        ddl_student_from.DataSource = dt;
        ddl_student_from.DataBind();

        ddl_student_to.DataTextField = "Grade";
        ddl_student_to.DataValueField = "Grade";
        ddl_student_to.DataSource = dt;
        ddl_student_to.DataBind();

        // Starts with the widest range: the first grade as lower bound and the last as upper
        // bound.
        ddl_student_from.SelectedIndex = 0;
        ddl_student_to.SelectedIndex = ddl_student_to.Items.Count - 1;
    }

    /// <summary>
    /// Rebinds both result lists to a query that matches only negative course numbers, which leaves
    /// them empty unless such courses exist, and uses the same column names as the real results.
    /// </summary>
    protected void ClearCourses()
    {
        string sqlCourses = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");

        short iSchYear;
        iSchYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]); //district year
        string sql = "SELECT CourseNum ";
        // From school year 2021 on, labels and sorting use UserCourseID cast to a signed number;
        // earlier years pad CourseNum to three digits, so course 7 shows as "007 - Name".
        if (iSchYear >= 2021)
        {
            sql += ", CONCAT(UserCourseID,' - ',TRIM(CourseName)) AS Description " 
            + ", CAST(UserCourseID AS SIGNED) AS CourseNumSort ";
        }
        else
        {
            sql += ", CONCAT(LPAD(CAST(CourseNum AS CHAR), 3, '0'),' - ',TRIM(CourseName)) AS Description " 
            + ", CourseNum AS CourseNumSort ";
        }
        sql += "FROM " + sqlCourses + " WHERE LENGTH(TRIM(CourseName)) > 0 AND (CourseNum < 0) ORDER BY CourseNumSort;";

        DataTable dt = DataAccess.RunSqlQuerywithDataTable(sql);

        lbox_conflicts.DataValueField = "CourseNum";
        lbox_conflicts.DataTextField = "Description";
        lbox_conflicts.DataSource = dt;
        lbox_conflicts.DataBind();

        lbox_students.DataValueField = "CourseNum";
        lbox_students.DataTextField = "Description";
        lbox_students.DataSource = dt;
        lbox_students.DataBind();

        update_panel_search.Update();
    }

    /// <summary>
    /// selected_courses is an SQL condition such as "CourseNum=12 OR CourseNum=40"; courses
    /// matching it go to the selected list and all other named courses to the main list.
    /// </summary>
    protected void LoadCourses(string selected_courses)
    {
        string sqlCourses = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");
        short iSchYear;
        iSchYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]); //district year
        string sqlWhere = "WHERE LENGTH(TRIM(CourseName)) > 0 ";
        if (selected_courses.Length > 0)
            {sqlWhere += " AND NOT (" + selected_courses + ") ";}
        string sql = "SELECT CourseNum ";
        if (iSchYear >= 2021)
        {
            sql += ", CONCAT(UserCourseID,' - ',TRIM(CourseName)) AS Description " 
            + ", CAST(UserCourseID AS SIGNED) AS CourseNumSort ";
        }
        else
        {
            sql+=", CONCAT(LPAD(CAST(CourseNum AS CHAR), 3, '0'),' - ',TRIM(CourseName)) AS Description " 
            + ", CourseNum AS CourseNumSort ";
        }
        sql+="FROM " + sqlCourses + " " + sqlWhere + "ORDER BY CourseNumSort;";
        DataTable dt = DataAccess.RunSqlQuerywithDataTable(sql);
        lbox_course_main.DataValueField = "CourseNum";
        lbox_course_main.DataTextField = "Description";
        lbox_course_main.DataSource = dt;
        lbox_course_main.DataBind();

        string sqlWhere2 = " WHERE LENGTH(TRIM(CourseName)) > 0 ";
        // With nothing chosen, the CourseNum < 0 condition keeps the selected list empty in the
        // usual case.
        if (selected_courses.Length > 0) { sqlWhere2 += " AND (" + selected_courses + ") "; }
        else { sqlWhere2 += " AND (CourseNum < 0) "; }
        sql = "SELECT CourseNum ";
        if (iSchYear >= 2021)
        {
            sql += ", CONCAT(UserCourseID,' - ',TRIM(CourseName)) AS Description " 
            + ", CAST(UserCourseID AS SIGNED) AS CourseNumSort ";
        }
        else
        {
            sql+=", CONCAT(LPAD(CAST(CourseNum AS CHAR), 3, '0'),' - ',TRIM(CourseName)) AS Description " 
            + ", CourseNum AS CourseNumSort ";
        }
        sql+="FROM " + sqlCourses + " " + sqlWhere2 + "ORDER BY CourseNumSort;";
        DataTable dt2 = DataAccess.RunSqlQuerywithDataTable(sql);

        lbox_selected_courses.DataValueField = "CourseNum";
        lbox_selected_courses.DataTextField = "Description";
        lbox_selected_courses.DataSource = dt2;
        lbox_selected_courses.DataBind();

        update_panel_search.Update();
    }

    /// <summary>
    /// Returns the page to selection mode: inputs on, result lists cleared and off, report and
    /// print hidden.
    /// </summary>
    protected void btn_select_new_Click(object sender, EventArgs e)
    {
        hid_state.Value = "1";

        rbl_select_timeframe.Enabled = true;
        lbox_course_main.Enabled = true;
        lbox_selected_courses.Enabled = true;
        txt_max_conflicts.Enabled = true;
        ddl_student_from.Enabled = true;
        ddl_student_to.Enabled = true;
        btn_analyze.Enabled = true;

        ClearCourses();
        lbox_conflicts.Enabled = false;
        lbox_students.Enabled = false;

        btn_select_new.Enabled = false;
        rpt_conflicts_found.Visible = false;
        btn_print.Visible = false;

        update_panel_search.Update();
        update_panel_data.Update();
        update_panel_buttons.Update();
    }

    /// <summary>
    /// Shows the repeater filled by the last analysis; it holds the same rows as lbox_conflicts.
    /// </summary>
    protected void btn_show_report_Click(object sender, EventArgs e)
    {
        rpt_conflicts_found.Visible = true;
        btn_print.Visible = true;
        btn_print.Enabled = true;

        update_panel_data.Update();
        update_panel_buttons.Update();
    }

    /// <summary>
    /// Builds the chosen list and the candidate list, fills conflicts[chosen, candidate] with
    /// shared student counts, zeroes pairs by the day-part check, then filters candidates by total
    /// against the user's limit.
    /// </summary>
    protected void btn_analyze_Click(object sender, EventArgs e)
    {
        string sqlCourses;
        string sqlCourseSections;
        string sqlCourseSectionTerms;
        string sqlCourseSectionDays;
        string sqlStudents;
        string sqlScheduleGrades;
        string sqlTerms;
        int building_num;
        string grade_from;
        string grade_to;
        string where_temp_1;
        string where_temp_2;
        string selected_list;
        string list_item;
        int comma_loc;
        int select_count;
        int compare_count;
        string sql;
        DataTable dt_student_select;
        DataTable dt_student_compare;
        DataTable dt_courses_chosen;
        DataTable dt3;
        string student_refnum;
        int[] check_conflict_count;
        int[] pos_conflict_count;
        int[] student_conflict;
        int[] pos_conflict;
        int[,] conflicts;
        int max_conflicts;
        string current_term;
        DataTable dt_day_count;
        DataTable dt_course_day;
        int[,,] course_day_terms;  //[course][day][partnum]
        int current_day;
        DataRow row1;
        int[] course_day_count;
        int c;
        int d;
        int p;
        int x;
        int t;
        
        sqlCourses = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");
        sqlCourseSections = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections");
        sqlCourseSectionTerms = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSectionsTerms");
        sqlCourseSectionDays = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSectionsDays");
        sqlStudents = SqlTableDefinitions.GetAYearTablename("Students");
        sqlScheduleGrades = SqlTableDefinitions.GetAYearTablename("ScheduleGrades");
        sqlTerms = "Static_Terms";
        short iSchYear;
        iSchYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]); //district year

        // Parsing and reprinting each grade as an invariant integer keeps only digits and a sign
        // in the grade values that go into the SQL text.
        grade_from = int.Parse(ddl_student_from.Text.Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture);
        grade_to = int.Parse(ddl_student_to.Text.Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture);
        where_temp_1 = "";
        where_temp_2 = "";
        selected_list = hdn_selected_courses.Value;
        list_item = "";
        comma_loc = 0;
        select_count = 0;

        // Takes one item per pass from the comma list; "12,40," yields 12, then 40, and when the
        // comma is the last character the list becomes empty and the loop ends.
        while (selected_list.Length>0)
        {
            comma_loc = selected_list.IndexOf(",");
            // An item counts only when a comma follows it and it parses as an integer;
            // select_count grows once per such item.
            if (comma_loc > 0)
            {
                list_item = selected_list.Substring(0, comma_loc);
                int list_value;
                if (int.TryParse(list_item.Trim(), out list_value))
                {
                    list_item = list_value.ToString();

                    if (where_temp_1.Length>0)
                    {
                        where_temp_1 = where_temp_1 + " OR ";
                        where_temp_2 = where_temp_2 + " OR ";
                    }
                    // Two OR chains are built side by side: one filters schedule rows by course,
                    // the other filters the course table.
                    where_temp_1 = where_temp_1 + "sg.Courses=" + list_item;
                    where_temp_2 = where_temp_2 + "CourseNum=" + list_item;

                    select_count++;
                }
            }
            if (comma_loc < selected_list.Length - 1)
            {
                selected_list = selected_list.Substring(comma_loc + 1).Trim();
            }
            else
            {
                selected_list = "";
            }
        }

        sql = "SELECT CourseNum ";
        if (iSchYear >= 2021)
        {
            sql += ", CONCAT(UserCourseID,' - ',TRIM(CourseName)) AS Description " 
            + ", CAST(UserCourseID AS SIGNED) AS CourseNumSort ";
        }
        else
        {
            sql+=", CONCAT(LPAD(CAST(CourseNum AS CHAR),3,'0'),' - ',TRIM(CourseName)) AS Description " 
            + ", CourseNum AS CourseNumSort ";
        }
        // dt_courses_chosen is later read by row index for each of the select_count items, so
        // every chosen number is expected to match exactly one course row.
        sql+="FROM " + sqlCourses + " WHERE " + where_temp_2;
        dt_courses_chosen = DataAccess.RunSqlQuerywithDataTable(sql);
        // Redraws the pickers with the analyzed courses in the selected list.
        LoadCourses(where_temp_2);

        if (where_temp_1.Length>0)
        {
            where_temp_1 = "AND (" + where_temp_1 + ")";
        }

        building_num = Convert.ToInt16(Lic_Specs.CurrentBuildingSpecs().lic_Number);
        // Students who are members, in this building and in the grade range, and who take at least
        // one chosen course, one row each.
        dt_student_select = DataAccess.RunSqlQuerywithDataTable("SELECT s.StuRefNum FROM " + sqlScheduleGrades + " sg "
                                            + " INNER JOIN " + sqlStudents + " s ON sg.StuRefNum=s.StuRefNum "
                                            + " WHERE s.IsMember <> 0 "
                                            + " AND s.DbBuildingNumber = " + building_num.ToString() + " AND s.Grade >= " + grade_from + " AND s.Grade <= " + grade_to + " "
                                            + where_temp_1 + " GROUP BY s.StuRefNum;");

        // Every course taken by any member student in the building and grade range; its row order
        // fixes each candidate's index d.
        dt_student_compare = DataAccess.RunSqlQuerywithDataTable("SELECT sg.Courses, "
                                            + " MIN(s.Grade) AS MinGrade, "
                                            + " MAX(s.Grade) AS MaxGrade, "
                                            + " Count(sg.StuRefNum) AS StuCount "
                                            + " FROM " + sqlScheduleGrades + " sg "
                                            + " INNER JOIN " + sqlStudents + " s "
                                            + " ON sg.StuRefNum=s.StuRefNum "
                                            + " WHERE s.IsMember <> 0 AND s.DbBuildingNumber = " + building_num.ToString() + " AND s.Grade >= " + grade_from + " AND s.Grade <= " + grade_to + " "
                                            + " GROUP BY sg.Courses;");

        compare_count = dt_student_compare.Rows.Count;


        // check_conflict_count holds chosen course numbers and pos_conflict_count candidate
        // numbers; student_conflict and pos_conflict are per-student 0/1 flags with matching
        // indexes.
        check_conflict_count = new int[select_count];
        pos_conflict_count = new int[compare_count];
        student_conflict = new int[select_count];
        pos_conflict = new int[compare_count];

        for (c=0; c<select_count; c++)
        {
            check_conflict_count[c] = Convert.ToInt16(dt_courses_chosen.Rows[c]["CourseNum"].ToString());
        }

        for (c = 0; c < compare_count; c++)
        {
            pos_conflict_count[c] = Convert.ToInt16(dt_student_compare.Rows[c]["Courses"].ToString());
        }

        conflicts = new int[select_count, compare_count];
        for (c = 0; c < select_count; c++)
        {
            for (d = 0; d < compare_count; d++)
            {
                conflicts[c, d] = 0;
            }
        }

        student_refnum = "";
        current_term = rbl_select_timeframe.Text;
        string terms_select = "";

        // Timeframe "1", "2" or "3" restricts sections to terms flagged for that period; a null
        // flag passes, so sections with no matching term row still count. Any other value adds no
        // term filter.
        switch (current_term)
        {
            case "1":
                terms_select = " AND (t.IsSemester2=1 OR t.IsSemester2 is null)";
                break;
            case "2":
                terms_select = " AND (t.IsTrimester2or3=1 OR t.IsTrimester2or3 is null)";
                break;
            case "3":
                terms_select = " AND (t.IsTrimester3=1 OR t.IsTrimester3 is null)";
                break;
        }

        foreach (DataRow crow1 in dt_student_select.Rows)
        {
            student_refnum = crow1["StuRefNum"].ToString();

            // This student's courses, limited to sections in the chosen timeframe.
            dt3 = DataAccess.RunSqlQuerywithDataTable("SELECT Courses FROM " + sqlScheduleGrades + " s "
                                            + " LEFT OUTER JOIN " + sqlCourseSections + " cs "
                                            + "  ON (s.Courses=cs.CourseNum AND s.Sections=cs.SectionID) "
                                            + " LEFT OUTER JOIN " + sqlTerms + " t "
                                            + "  ON cs.TermCode=t.TermCode "
                                            + " WHERE s.StuRefNum=" + student_refnum + terms_select + ";");

            // The flags are reset per student so each student adds at most 1 to any pair.
            for (x=0; x<select_count; x++)
            {
                student_conflict[x] = 0;
            }
            for (x=0; x<compare_count; x++)
            {
                pos_conflict[x] = 0;
            }

            foreach (DataRow crow2 in dt3.Rows)
            {
                t = Convert.ToInt16(crow2["Courses"].ToString());
                for (c=0; c<select_count; c++)
                {
                    if (check_conflict_count[c] == t)
                    {
                        student_conflict[c] = 1;
                    }
                }
                for (d=0; d<compare_count; d++)
                {
                    if (pos_conflict_count[d] == t)
                    {
                        pos_conflict[d] = 1;
                    }
                }
            }

            for (c = 0; c < select_count; c++)
            {
                for (d = 0; d < compare_count; d++)
                {
                    // The product is 1 only when the student takes both courses; a student in
                    // chosen course 12 and candidate 55 adds 1 to that pair.
                    conflicts[c, d] = conflicts[c, d] + (student_conflict[c]*pos_conflict[d]);
                }
            }
        }

        // Day Conflict Logic
        course_day_terms = new int[select_count, 20, 13];
        for (c = 0; c < select_count; c++)
        {
            for (d = 0; d < 20; d++)
            {
                for (p = 0; p < 13; p++)
                {
                    course_day_terms[c, d, p] = 0;
                }
            }
        }

        for (c = 0; c < select_count; c++)
        {
            // Sums each part flag over eligible sections in the timeframe that meet on a day, one
            // row per DayNumber.
            dt_day_count = DataAccess.RunSqlQuerywithDataTable("SELECT d.DayNumber, sum(IsPart1) as P1, "
                                                + " sum(IsPart2) as P2, sum(IsPart3) as P3, "
                                                + " sum(IsPart4) as P4, sum(IsPart5) as P5, sum(IsPart6) as P6, "
                                                + " sum(IsPart7) as P7, sum(IsPart8) as P8, sum(IsPart9) as P9, "
                                                + " sum(IsPart10) as P10, sum(IsPart11) as P11, sum(IsPart12) as P12 "
                                                + " FROM " + sqlCourseSectionTerms + " c "
                                                + " INNER JOIN " + sqlTerms + " t "
                                                + " ON c.TermCode=t.TermCode "
                                                + " INNER JOIN " + sqlCourseSectionDays + " d "
                                                + " ON c.CourseNum=d.CourseNum AND c.SectionID=d.SectionID "
                                                + " WHERE c.IsEligible=1 and d.IsDayMet=1 and c.CourseNum=" + check_conflict_count[c] + terms_select + " GROUP BY d.DayNumber;");

            current_day=0;
            if (dt_day_count.Rows.Count>0)
            {
                foreach (DataRow crow2 in dt_day_count.Rows)
                {
                    current_day = Convert.ToInt16(crow2["DayNumber"].ToString());
                    for (p=1; p<=12; p++)
                    {
                        // Column p of the result is P1 to P12, since column 0 is DayNumber.
                        course_day_terms[c, current_day, p] = Convert.ToInt16(crow2[p].ToString());
                    }
                }
            }
        }

        // For each candidate the score for chosen course c adds, for every returned day row, the
        // chosen course's part counts on that day times the part sums in the first row of
        // dt_course_day.
        course_day_count = new int[select_count];
        for (d = 0; d < compare_count; d++)
        {
            dt_course_day = DataAccess.RunSqlQuerywithDataTable("SELECT d.DayNumber, sum(IsPart1) as P1, "
                                                + " sum(IsPart2) as P2, sum(IsPart3) as P3, "
                                                + " sum(IsPart4) as P4, sum(IsPart5) as P5, sum(IsPart6) as P6, "
                                                + " sum(IsPart7) as P7, sum(IsPart8) as P8, sum(IsPart9) as P9, "
                                                + " sum(IsPart10) as P10, sum(IsPart11) as P11, sum(IsPart12) as P12 "
                                                + " FROM " + sqlCourseSectionTerms + " c "
                                                + " INNER JOIN " + sqlTerms + " t "
                                                + " ON c.TermCode=t.TermCode "
                                                + " INNER JOIN " + sqlCourseSectionDays + " d "
                                                + " ON c.CourseNum=d.CourseNum AND c.SectionID=d.SectionID "
                                                + " WHERE c.IsEligible=1 and d.IsDayMet=1 and c.CourseNum=" + pos_conflict_count[d] + terms_select + " GROUP BY d.DayNumber;");

            current_day = 0;
            for (c = 0; c < select_count; c++)
            {
                course_day_count[c] = 0;
            }
            if (dt_course_day.Rows.Count>0)
            {
                foreach (DataRow crow2 in dt_course_day.Rows)
                {
                    current_day = Convert.ToInt16(crow2["DayNumber"].ToString());
                    for (c = 0; c < select_count; c++)
                    {
                        for (p = 1; p <= 12; p++)
                        {
                            course_day_count[c] = course_day_count[c] + course_day_terms[c, current_day, p] 
                                                        * Convert.ToInt16(dt_course_day.Rows[0][p].ToString());
                        }
                    }
                }
                for (c = 0; c < select_count; c++)
                {
                    // A score of zero or less clears the shared student count for that pair; a
                    // candidate with no day rows keeps its counts unchanged.
                    if (course_day_count[c]<=0)
                    {
                        conflicts[c, d] = 0;
                    }
                }
            }
        }

        // Convert.ToInt16 throws on a blank or non-numeric limit, and on values beyond the Int16
        // range.
        max_conflicts = Convert.ToInt16(txt_max_conflicts.Text);
        sql = "SELECT CourseNum , CourseName ";
        if (iSchYear >= 2021)
        {
            sql += ", CAST(UserCourseID AS CHAR) AS CrsNum " 
            + ", CAST(CONCAT(UserCourseID,' - ',TRIM(CourseName)) AS CHAR(80)) AS CourseLine " 
            + ", CAST(UserCourseID AS SIGNED) AS CourseNumSort ";
        }
        else
        {
            sql+=", CAST(LPAD(CAST(CourseNum AS CHAR),3,'0') AS CHAR(3)) AS CrsNum " 
            + ", CAST(CONCAT(LPAD(CAST(CourseNum AS CHAR),3,'0'),' - ',TRIM(CourseName)) AS CHAR(80)) AS CourseLine " 
            + ", CourseNum AS CourseNumSort ";
        }
        // Every course starts with ConflictCount -5, a negative marker that only candidates within
        // the limit overwrite.
        sql = sql + ", -5 AS ConflictCount FROM " + sqlCourses + " ORDER BY CourseNumSort;";

        DataTable dt4 = DataAccess.RunSqlQuerywithDataTable(sql);
        System.Data.DataColumn[] PrimaryKeyColumns = new System.Data.DataColumn[1];
        PrimaryKeyColumns[0] = dt4.Columns["CourseNum"];
        // CourseNum as primary key lets Rows.Find look up a candidate directly by number.
        dt4.PrimaryKey = PrimaryKeyColumns;

        c = 0;
        for (d = 0; d < compare_count; d++)
        {
            c = 0;
            for (x = 0; x < select_count; x++)
            {
                // Sums the candidate's shared student counts over all chosen courses; counts of 3
                // and 2 give 5, which a limit of 4 excludes and a limit of 5 keeps.
                c += conflicts[x, d];
            }
            if (c<=max_conflicts)
            {
                row1 = dt4.Rows.Find(pos_conflict_count[d]);
                if (row1 != null)
                {
                    row1["ConflictCount"] = c;
                    // The count is added to the label, so "012 - Name" becomes "012 - Name (3)".
                    row1["CourseLine"] = row1["CourseLine"].ToString().Trim() + " (" + c.ToString() + ")";
                }
            }
        }

        foreach (DataRow crow3 in dt4.Rows)
        {
            // Rows still holding the negative marker are the courses that were not accepted
            // candidates, and these are deleted.
            if (Convert.ToInt16(crow3["ConflictCount"].ToString()) < 0)
            {
                crow3.Delete();
            }
        }

        lbox_conflicts.DataValueField = "CourseNum";
        lbox_conflicts.DataTextField = "CourseLine";
        lbox_conflicts.DataSource = dt4;
        lbox_conflicts.DataBind();

        rpt_conflicts_found.DataSource = dt4;
        rpt_conflicts_found.DataBind();

        hid_state.Value = "0";
        rbl_select_timeframe.Enabled = false;
        lbox_course_main.Enabled = false;
        lbox_selected_courses.Enabled = false;
        txt_max_conflicts.Enabled = false;
        ddl_student_from.Enabled = false;
        ddl_student_to.Enabled = false;
        btn_analyze.Enabled = false;

        lbox_conflicts.Enabled = true;
        lbox_students.Enabled = true;
        btn_select_new.Enabled = true;
        btn_show_report.Enabled = true;
        btn_print.Visible = true;

        // These arrays are read back by lbox_conflicts_SelectedIndexChanged, which casts them to
        // the same types.
        Session["ConflictSelectCount"] = select_count;
        Session["ConflictCompareCount"] = compare_count;
        Session["ConflictSelectList"] = check_conflict_count;
        Session["ConflictCompareList"] = pos_conflict_count;
        Session["ConflictArray"] = conflicts;

        update_panel_data.Update();
        update_panel_search.Update();
    }

    /// <summary>
    /// Lists each student in the building who takes the clicked candidate course together with a
    /// chosen course whose pair count from the last analysis is above zero.
    /// </summary>
    protected void lbox_conflicts_SelectedIndexChanged(object sender, EventArgs e)
    {
        string sqlStudents;
        string sqlScheduleGrades;
        string sqlCourseSections;
        string sqlTerms;
        DataRow findRow;
        string workStr;
        string terms_select;

        int building_num;
        int test_course;
        int select_count;
        int compare_count;
        int[] check_conflict_count;
        int[] pos_conflict_count;
        int[,] conflicts;
        int ct;
        int wt;

        sqlStudents = SqlTableDefinitions.GetAYearTablename("Students");
        sqlScheduleGrades = SqlTableDefinitions.GetAYearTablename("ScheduleGrades");
        sqlCourseSections = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections");
        sqlTerms = "Static_Terms";

        building_num = Convert.ToInt16(Lic_Specs.CurrentBuildingSpecs().lic_Number);
        // test_course is the CourseNum of the clicked row, bound as the list value by
        // btn_analyze_Click.
        test_course = Convert.ToInt16(lbox_conflicts.SelectedValue);
        select_count = (int)Session["ConflictSelectCount"];
        compare_count = (int)Session["ConflictCompareCount"];
        check_conflict_count = (int[])Session["ConflictSelectList"];
        pos_conflict_count = (int[])Session["ConflictCompareList"];
        conflicts = (int[,])Session["ConflictArray"];

        ct = 0;
        wt = 0;
        // wt becomes the last candidate index matching the clicked course and stays 0 when none
        // matches.
        for (ct = 0; ct < compare_count; ct++)
        {
            if (pos_conflict_count[ct] == test_course)
            {
                wt = ct;
            }
        }

        workStr = "";
        // Adds one column cmpN per chosen course: a per-student count of that course when its pair
        // with the clicked course is above zero, otherwise a constant 0, so pairs with no overlap
        // never match.
        for (ct = 0; ct < select_count; ct++)
        {
            if (conflicts[ct, wt] > 0)
            {
                workStr = workStr + "SUM(IF(sg.Courses=" + check_conflict_count[ct].ToString() + ",1,0)) AS cmp" + ct.ToString()
                          + ", ";
            }
            else
            {
                workStr = workStr + "0 AS cmp" + ct.ToString()
                          + ", ";
            }
        }

        terms_select = "";
        switch (rbl_select_timeframe.Text)
        {
            case "1":
                terms_select = " AND (t.IsSemester2=1 OR t.IsSemester2 is null)";
                break;
            case "2":
                terms_select = " AND (t.IsTrimester2or3=1 OR t.IsTrimester2or3 is null)";
                break;
            case "3":
                terms_select = " AND (t.IsTrimester3=1 OR t.IsTrimester3 is null)";
                break;
        }

        // One row per member student in the building, with chc counting rows of the clicked
        // course; unlike the analysis, no grade range applies here.
        DataTable dt = DataAccess.RunSqlQuerywithDataTable("SELECT s.StuRefNum, s.LastName, s.FirstName, "
                                         + " CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS StudentName, "
                                         + workStr
                                         + " SUM(IF(sg.Courses=" + test_course.ToString() + ",1,0)) AS chc, "
                                         + " 0 AS SkipFlag "
                                         + " FROM " + sqlScheduleGrades + " sg "
                                         + " INNER JOIN " + sqlStudents + " s "
                                         + " ON sg.StuRefNum=s.StuRefNum "
                                         + " LEFT OUTER JOIN " + sqlCourseSections + " cs "
                                         + "  ON (sg.Courses=cs.CourseNum AND sg.Sections=cs.SectionID) "
                                         + " LEFT OUTER JOIN " + sqlTerms + " t "
                                         + "  ON cs.TermCode=t.TermCode "
                                         + " WHERE s.IsMember<>0"
                                         + " AND s.DbBuildingNumber=" + building_num.ToString()
                                         + terms_select
                                         + " GROUP BY s.StuRefNum, s.LastName, s.FirstName, s.MiddleName "
                                         + " ORDER BY REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;");

        // Rows.Count is read on every pass, so copies appended below are also visited; their
        // SkipFlag of 1 keeps them from being copied again.
        for (int row_index = 0; row_index < dt.Rows.Count; row_index++)
        {
            DataRow crow = dt.Rows[row_index];
            if (Convert.ToInt16(crow["SkipFlag"].ToString()) == 0)
            {
                for (ct = 0; ct < select_count; ct++)
                {
                    // A student who takes the clicked course and two chosen courses gets two
                    // copies, one per matching chosen course.
                    if (Convert.ToInt16(crow["chc"].ToString()) > 0 && Convert.ToInt16(crow["cmp" + ct.ToString()].ToString()) > 0)
                    {
                        findRow = dt.NewRow();
                        findRow["StuRefNum"] = crow["StuRefNum"];
                        findRow["LastName"] = crow["LastName"];
                        findRow["FirstName"] = crow["FirstName"];
                        findRow["StudentName"] = crow["StudentName"];
                        findRow["chc"] = crow["chc"];
                        for (wt = 0; wt < select_count; wt++)
                        {
                            findRow["cmp" + wt.ToString()] = crow["cmp" + wt.ToString()];
                        }
                        findRow["SkipFlag"] = "1";
                        dt.Rows.Add(findRow);
                    }
                }
                // The original is deleted whether or not any copy was made, so students with no
                // match are dropped.
                crow.Delete();
            }
        }

        lbox_students.DataValueField = "StuRefNum";
        lbox_students.DataTextField = "StudentName";
        lbox_students.DataSource = dt;
        lbox_students.DataBind();
        update_panel_search.Update();
    }

}
