/*
 * Builds an Aspire roster CSV for the current building from students enrolled in chosen course
 * sections within a grade range. On first load the page fills the grade, term and teacher
 * dropdowns and the list of available course sections. Term and teacher changes reload that list.
 * The two list boxes let the user build a selection of sections, each encoded as course number,
 * "X", section ID. Check_Errors runs a per-section student query and lists students whose state ID
 * is empty, while btn_export_Click runs a similar query grouped to one row per student, writes the
 * CSV to a temp file and streams it as a download; both rebuild the same section filter from the
 * selected list box, which is the state shared between the steps.
 */
using System;
using System.Data;
using System.IO;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

public class export_aspire_roster : System.Web.UI.Page 
{
    /// <summary>
    /// Refreshed at the end of the first load in Page_Load, after the grade, term, teacher and
    /// section controls have been bound.
    /// </summary>
    protected UpdatePanel update_panel_settings;
    protected Label lbl_graderange;
    protected Label lbl_grade_from;
    protected DropDownList ddl_grade_from;
    protected Label lbl_grade_to;
    protected DropDownList ddl_grade_to;
    protected UpdatePanel update_panel_range;
    protected Label lbl_course_sections;
    protected PlaceHolder ph_course_section;
    protected Label lbl_course_section_term;
    protected DropDownList ddl_course_section_term;
    protected Label lbl_course_section_teacher;
    protected DropDownList ddl_course_section_teacher;
    protected Label lbl_course_section_available;
    protected Label lbl_course_section_selected;
    /// <summary>
    /// Source list filled by LoadCourseSections; each item's value has the form course number, X,
    /// section ID, such as 1234X5, and its text is the display label.
    /// </summary>
    protected ListBox lbox_course_section_available;
    protected Button btn_add_all;
    protected Button btn_remove_all;
    /// <summary>
    /// Read by both Check_Errors and btn_export_Click to build the section filter; when it is
    /// empty, no section filter is added and every section passing the other conditions is used.
    /// </summary>
    protected ListBox lbox_course_section_selected;
    protected Button btn_check_errors;
    protected Button btn_export;
    protected UpdatePanel update_panel_summary;
    protected Panel pnl_summary;
    protected Label lbl_summary;
    protected Repeater rpt_summary;
    protected Label lbl_state_id_errors;
    protected Repeater rpt_state_id_errors;
    protected progress ucProgress;

    protected void Page_Load(object sender, EventArgs e)
    {
        // The export button must cause a full postback rather than an asynchronous UpdatePanel
        // one, because btn_export_Click replaces the response with a file download, which a
        // partial-page update cannot deliver.
        ScriptManager.GetCurrent(Page).RegisterPostBackControl(btn_export);
        
        if (!Page.IsPostBack)
        {
            CurrentUserSettings.GetCurrentUserPriv(3);
            LoadGrades();
            LoadCourseSectionTermCodes();
            LoadTeachers();
            // Term 0 and teacher -1 are the "All" values inserted by LoadCourseSectionTermCodes
            // and LoadTeachers, so this first fill matches the values those two methods put at the
            // top of their dropdowns.
            LoadCourseSections(0, -1);
            update_panel_settings.Update();
        }
    }

    /// <summary>
    /// Binds the same grade table to both dropdowns, with "from" on the first grade and "to" on the
    /// last, so the initial range covers every listed grade.
    /// </summary>
    protected void LoadGrades()
    {
        DataTable dt_grades = NorleTro.Student.LoadGradesBuilding();
        ddl_grade_from.DataTextField = "Grade";
        ddl_grade_from.DataValueField = "Grade";
        ddl_grade_from.DataSource = dt_grades;
        ddl_grade_from.DataBind();
        ddl_grade_from.SelectedIndex = 0;

        ddl_grade_to.DataTextField = "Grade";
        ddl_grade_to.DataValueField = "Grade";
        ddl_grade_to.DataSource = dt_grades;
        ddl_grade_to.DataBind();
        ddl_grade_to.SelectedIndex = ddl_grade_to.Items.Count - 1;  // Select the last Grade in the dropdown box
    }

    /// <summary>
    /// Shared handler for the term and teacher dropdowns: it reads both current values and reloads
    /// the available list, so the list reflects the combination of both filters; the selected list
    /// is left untouched.
    /// </summary>
    protected void term_teacher_OnSelectedIndexChanged(Object sender, EventArgs e)
    {
        int course_section_term = Convert.ToInt32(ddl_course_section_term.SelectedValue);
        int teacher_number = Convert.ToInt32(ddl_course_section_teacher.SelectedValue);

        LoadCourseSections(course_section_term, teacher_number);
    }

    /// <summary>
    /// Copies the clicked available section into the selected list as a new item; the available
    /// list keeps its item, so the same section can be added more than once, which only repeats an
    /// OR clause in the later filter.
    /// </summary>
    protected void lbox_course_section_available_SelectedIndexChanged(object sender, EventArgs e)
    {
        ListItem li = new ListItem();
        li.Value = lbox_course_section_available.SelectedItem.Value;
        li.Text = lbox_course_section_available.SelectedItem.Text;
        lbox_course_section_selected.Items.Add(li);
        lbox_course_section_selected.DataBind();

        // SelectedIndexChanged fires only when the selection changes, so a single available item
        // would stay selected and could not be picked again; clearing the selection lets the next
        // click on it raise the event.
        if (lbox_course_section_available.Items.Count == 1) lbox_course_section_available.SelectedIndex = -1;

    }

    /// <summary>
    /// Removes the clicked entry by building an item with the same value and text and passing it to
    /// Remove, which finds the entry by ListItem equality on value and text rather than by
    /// reference.
    /// </summary>
    protected void lbox_course_section_selected_SelectedIndexChanged(object sender, EventArgs e)
    {
        ListItem li = new ListItem();
        li.Value = lbox_course_section_selected.SelectedItem.Value;
        li.Text = lbox_course_section_selected.SelectedItem.Text;
        lbox_course_section_selected.Items.Remove(li);
    }

    /// <summary>
    /// Adds every available item, including ones already in the selected list, then clears the
    /// selected index so no item is left highlighted there.
    /// </summary>
    protected void btn_add_all_Click(object sender, EventArgs e)
    {
        foreach (ListItem li in lbox_course_section_available.Items)
        {
            lbox_course_section_selected.Items.Add(li);
        }

        lbox_course_section_selected.DataBind();
        lbox_course_section_selected.SelectedIndex = -1;
    }

    protected void btn_remove_all_Click(object sender, EventArgs e)
    {
        lbox_course_section_selected.Items.Clear();
    }

    /// <summary>
    /// Binds term codes with TermCode values and TermCodeDesc text, drops the entries valued 1 and
    /// 17, and puts "All" with value 0 at the top, which LoadCourseSections treats as no term
    /// filter.
    /// </summary>
    protected void LoadCourseSectionTermCodes()
    {
        ddl_course_section_term.DataSource = ElsaVo.Courses.LoadCourseSectionTermCodes();
        ddl_course_section_term.DataValueField = "TermCode";
        ddl_course_section_term.DataTextField = "TermCodeDesc";
        ddl_course_section_term.DataBind();
        ddl_course_section_term.Items.Remove(ddl_course_section_term.Items.FindByValue("1"));   // Remove year long entries
        ddl_course_section_term.Items.Remove(ddl_course_section_term.Items.FindByValue("17"));
        ddl_course_section_term.Items.Insert(0, new ListItem("All", "0"));
    }

    protected void LoadTeachers()
    {
        // Teacher # -1 will work with the LoadCourseSections function to return all teacher course sections.
        DataTable dt_teachers = NorleTro.Student.LoadAdvisors(Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number));

        ddl_course_section_teacher.DataSource = dt_teachers;
        ddl_course_section_teacher.DataValueField = "TeacherNumber";
        ddl_course_section_teacher.DataTextField = "Teacher";
        ddl_course_section_teacher.DataBind();
        // The advisor entry with TeacherNumber 0 has its text replaced by "0"; FindByValue returns
        // null when no such entry exists, so this line throws a NullReferenceException if the
        // advisor list has no teacher 0.
        ddl_course_section_teacher.Items.FindByValue("0").Text = "0";
        // "-1" is used for "All" because 0 is a real entry in this list, as the line above shows.
        ddl_course_section_teacher.Items.Insert(0, new ListItem("All", "-1"));
    }

    /// <summary>
    /// Fills the available list for a term and a teacher, where term 0 means any term and teacher
    /// -1 means any teacher; the four branches differ only in their WHERE clauses. Each row's value
    /// joins course number, "X" and section ID, so course 1234 section 5 gives "1234X5", which
    /// Check_Errors and btn_export_Click split apart again. The text joins course number, two
    /// spaces, course name, the short term description, and "P" plus the period. A term below 0 or
    /// a teacher below -1 matches no branch and leaves the query empty.
    /// </summary>
    protected void LoadCourseSections(int course_section_term_code, int teacher_number)
    {
        string courses_tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");
        string coursesections_tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections");
        string staticterms_tablename = "Static_TermTypes";
        string staticterms2_tablename = "Static_Terms";
        string query = "";

        // All terms and all teachers: only sections with a non-empty course name, a nonzero
        // non-null term and a non-null period other than 255 are listed, ordered by course name
        // then term.
        if (course_section_term_code == 0 && teacher_number == -1)
        {
            query = "SELECT CONCAT(CAST(c.CourseNum AS CHAR), 'X', CAST(cs.SectionID AS CHAR)) AS CourseNumberSection " +
                    ", CONCAT(CAST(c.CourseNum AS CHAR), '  ', c.CourseName, ' ', cs2.TermCodeDescShort, ' P', CAST(cs.Period AS CHAR)) AS CourseSectionName FROM " + courses_tablename +
                    " c JOIN " + coursesections_tablename + " cs ON c.CourseNum = cs.CourseNum JOIN " + staticterms_tablename + " cs1 ON cs1.TermTypeID = c.CourseTermType JOIN " + staticterms2_tablename +
                    " cs2 ON cs2.TermCode = cs.TermCode WHERE c.CourseName <> '' AND cs.TermCode <> 0 " +
                    "AND cs.TermCode IS NOT NULL AND cs.Period <> 255 AND cs.Period IS NOT NULL ORDER BY c.CourseName, cs.TermCode;";
        }
        else if (course_section_term_code == 0 && teacher_number > -1) // Using teacher ID rather than user ID so that admins get teacher course sections
        {
            query = "SELECT CONCAT(CAST(c.CourseNum AS CHAR), 'X', CAST(cs.SectionID AS CHAR)) AS CourseNumberSection " +
                    ", CONCAT(CAST(c.CourseNum AS CHAR), '  ', c.CourseName, ' ', cs2.TermCodeDescShort, ' P', CAST(cs.Period AS CHAR)) AS CourseSectionName FROM " + courses_tablename +
                    " c JOIN " + coursesections_tablename + " cs ON c.CourseNum = cs.CourseNum JOIN " + staticterms_tablename + " cs1 ON cs1.TermTypeID = c.CourseTermType JOIN " + staticterms2_tablename +
                    " cs2 ON cs2.TermCode = cs.TermCode WHERE c.CourseName <> '' AND cs.TermCode <> 0 " +
                    "AND cs.TermCode IS NOT NULL " +
                    "AND cs.Period <> 255 AND cs.Period IS NOT NULL " +
                    "AND cs.Teacher = " + teacher_number.ToString() +
                   " ORDER BY c.CourseName, cs.TermCode;";
        }
        else if (course_section_term_code > 0 && teacher_number > -1)
        {
            // With a specific term, "cs.TermCode = n" already excludes null and 0, so the null and
            // zero term checks of the first two branches are not repeated here.
            query = "SELECT CONCAT(CAST(c.CourseNum AS CHAR), 'X', CAST(cs.SectionID AS CHAR)) AS CourseNumberSection " +
                    ", CONCAT(CAST(c.CourseNum AS CHAR), '  ', c.CourseName, ' ', cs2.TermCodeDescShort, ' P', CAST(cs.Period AS CHAR)) AS CourseSectionName FROM " + courses_tablename +
                    " c JOIN " + coursesections_tablename + " cs ON c.CourseNum = cs.CourseNum JOIN " + staticterms_tablename + " cs1 ON cs1.TermTypeID = c.CourseTermType JOIN " + staticterms2_tablename +
                    " cs2 ON cs2.TermCode = cs.TermCode WHERE c.CourseName <> '' AND cs.TermCode = " +
                    course_section_term_code.ToString() +
                    " AND cs.Period <> 255 AND cs.Period IS NOT NULL " +
                    "AND cs.Teacher = " + teacher_number.ToString() +
                   " ORDER BY c.CourseName, cs.TermCode;";
        }
        else if (course_section_term_code > 0 && teacher_number == -1)
        {
            // Same as the previous branch without the teacher condition, so every teacher's
            // sections in the chosen term are listed.
            query = "SELECT CONCAT(CAST(c.CourseNum AS CHAR), 'X', CAST(cs.SectionID AS CHAR)) AS CourseNumberSection " +
                    ", CONCAT(CAST(c.CourseNum AS CHAR), '  ', c.CourseName, ' ', cs2.TermCodeDescShort, ' P', CAST(cs.Period AS CHAR)) AS CourseSectionName FROM " + courses_tablename +
                    " c JOIN " + coursesections_tablename + " cs ON c.CourseNum = cs.CourseNum JOIN " + staticterms_tablename + " cs1 ON cs1.TermTypeID = c.CourseTermType JOIN " + staticterms2_tablename +
                    " cs2 ON cs2.TermCode = cs.TermCode WHERE c.CourseName <> '' AND cs.TermCode = " +
                    course_section_term_code.ToString() +
                    " AND cs.Period <> 255 AND cs.Period IS NOT NULL " +
                   " ORDER BY c.CourseName, cs.TermCode;";
        }

        // The result table is bound directly; an empty result leaves the available list empty.
        DataTable dt_coursesections = TelmeLio.DataAccess.RunSqlQuerywithDataTable(query);
        lbox_course_section_available.DataSource = dt_coursesections;
        lbox_course_section_available.DataTextField = "CourseSectionName";
        lbox_course_section_available.DataValueField = "CourseNumberSection";
        lbox_course_section_available.DataBind();
    }

    /// <summary>
    /// Validates the current selection before export: it runs the per-section student query for the
    /// building, grade range and selected sections, adds one error row for each distinct student
    /// text whose state ID is empty, and shows a summary with the error count. The query has no
    /// GROUP BY, so a student in several matching sections returns several rows; the text check in
    /// the loop keeps such a student to one error entry.
    /// </summary>
    protected void Check_Errors()
    {
        int errorCount = 0;

        DataTable[] arr_errors = loadDT_summary();
        DataTable dt_summary = arr_errors[0];
        // Both tables from loadDT_summary have one string column named ERROR; Clone copies that
        // schema without rows, so this table starts empty.
        DataTable dt_state_id_errors = arr_errors[1].Clone(); // Will hold the list of Students with State ID errors
        // Hidden first and shown again only when at least one error is found, so a clean check
        // hides the previous run's list.
        lbl_state_id_errors.Visible = false;
        rpt_state_id_errors.Visible = false;
        CurrentUserSettings.GetCurrentUserPriv(3);

        // Lunch status codes:	0    No detail
        //                      F    Free lunch
        //                      R    Reduced lunch

        //  IEP Student Status: yes, no
        //  ELL Student Status: yes, no
        //  Migrant Student Status: 0 = n, 1 = y

        //tables used
        string students_tablename = SqlTableDefinitions.GetAYearTablename("Students");
        string scro_tablename = "StuContactRefOther";
        string studentlunch_tablename = SqlTableDefinitions.GetAYearTablename("StudentLunch");
        string grd_tablename = SqlTableDefinitions.GetAYearTablename("ScheduleGrades");
        string courses_tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");
        string coursesections_tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections");
        string teachers_tablename = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers");

        // variables
        string studetail_state = Lic_Specs.CurrentBuildingSpecs().lic_State;
        // lic_Number goes through Convert.ToInt32, so a non-numeric building number throws here
        // before any query runs.
        int studetail_lic = Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number);

        // Both grades feed an inclusive BETWEEN; a "from" grade above the "to" grade matches no
        // students.
        int grade_from = Convert.ToInt32(ddl_grade_from.SelectedValue);
        int grade_to = Convert.ToInt32(ddl_grade_to.SelectedValue);

        // Build SQL query -- set course_section version

        string studetail_query = "SELECT s.StuRefNum,";

        // getStateIDColumn supplies the state-specific column expression that becomes StudentID;
        // the loop below treats an empty value, including a database NULL whose ToString() is
        // empty, as a missing state ID.
        studetail_query = studetail_query + DalmeVia.Utilities.getStateIDColumn(studetail_state) + " AS StudentID,";

        // Lunch status F or R maps to Y, and the LEFT JOIN on StudentLunch keeps students with no
        // lunch row, giving them an empty LunchStatus. IEP is Y when IepValue is above 0, and ELL
        // is Y for LepPart 1 through 5; both are blank otherwise.
        studetail_query += "s.LastName,s.FirstName,IFNULL(s.MiddleName, '') AS MiddleName,DATE_FORMAT(s.DateofBirth, '%m/%d/%y') AS Birth,DATE_FORMAT(s.DateofBirth, '%m/%d/%Y') AS Birth_MMDDCCYY,s.Grade,s.Gender,(CASE WHEN sl.LunchStatus IN ('F','R') THEN 'Y' ELSE '' END) AS LunchStatus, (CASE WHEN s.IepValue>0 THEN 'Y' ELSE '' END) AS IEP, (CASE WHEN s.LepPart IN (1,2,3,4,5) THEN 'Y' ELSE '' END) AS ELL, s.BuildingNumber,";
        // Each ethnicity flag is Y only when its stored value exceeds 1, otherwise N, while
        // Migrant is Y for any value above 0 and blank otherwise.
        studetail_query += "(CASE WHEN scro.EthnicityHispanic>1 THEN 'Y' ELSE 'N' END) AS EthnicityHispanic,(CASE WHEN scro.EthnicityIndian>1 THEN 'Y' ELSE 'N' END) AS EthnicityIndian,(CASE WHEN scro.EthnicityAsian>1 THEN 'Y' ELSE 'N' END) AS EthnicityAsian,(CASE WHEN scro.EthnicityBlack>1 THEN 'Y' ELSE 'N' END) AS EthnicityBlack,(CASE WHEN scro.EthnicityPacificIslander>1 THEN 'Y' ELSE 'N' END) AS EthnicityPacificIslander,(CASE WHEN scro.EthnicityWhite>1 THEN 'Y' ELSE 'N' END) AS EthnicityWhite,(CASE WHEN scro.Migrant>0 THEN 'Y' ELSE '' END) AS Migrant,c.CourseName,cs.Period,";
        
        // Starts as a single space, so with no selected sections it adds only spacing to the WHERE
        // clause.
        string setid_string = " ";

        if (lbox_course_section_selected.Items.Count > 0)
        {
            for (int i = 0; i < lbox_course_section_selected.Items.Count; i++)
            {
                string tword = lbox_course_section_selected.Items[i].Value;
                int tlength = tword.Length;
                // Each value is split at its first X: for "1234X5", tindex is 4, the course part
                // is "1234" and the section part is "5". A value without X gives tindex -1 and
                // Substring throws; a non-numeric part makes Convert.ToInt64 throw a
                // FormatException.
                int tindex = tword.IndexOf("X");
                int num2_start_index = tindex + 1;
                // Converting through Int64 and back to text drops leading zeros, so "0012" is
                // written into the filter as 12.
                string course_num = Convert.ToInt64(tword.Substring(0, tindex)).ToString();
                string section_num = Convert.ToInt64(tword.Substring(num2_start_index, tlength - num2_start_index)).ToString();

                // The first pair opens the group with AND and two parentheses and the rest join
                // with OR; two sections give " AND ((c.CourseNum = 1234 AND cs.SectionID = 5) OR
                // (c.CourseNum = 88 AND cs.SectionID = 2) )".
                if (i == 0)
                {
                    setid_string = setid_string + "AND ((c.CourseNum = " + course_num + " AND cs.SectionID = " + section_num + ") ";
                }
                else
                {
                    setid_string = setid_string + "OR (c.CourseNum = " + course_num + " AND cs.SectionID = " + section_num + ") ";
                }
            }

            // Closes the outer parenthesis opened by the first pair, keeping the OR list grouped
            // so it does not loosen the building, grade and term conditions before it.
            setid_string = setid_string + ")";

        }

        // Teacher columns come through a LEFT JOIN, so sections with no matching teacher still
        // return rows with null teacher fields; the inner joins drop students without a
        // StuContactRefOther row or without a schedule entry in a matching section.
        studetail_query = studetail_query + "t.LastName AS tchrLastName, t.FirstName AS tchrFirstName, t.Username AS TeacherUserName, t.Email AS TeacherEmailAddress " +
            " FROM " + students_tablename + " s " +
            " JOIN " + scro_tablename + " scro ON s.StuRefNum = scro.StuRefNum " +
            " LEFT JOIN " + studentlunch_tablename + " sl " +
            " ON s.StuRefNum = sl.StuRefNum " +
            " JOIN " + grd_tablename + " sg ON s.StuRefNum = sg.StuRefNum " +
            " JOIN " + coursesections_tablename + " cs ON cs.CourseNum = sg.Courses AND cs.SectionID = sg.Sections JOIN " + courses_tablename + " c " +
            " ON c.CourseNum = cs.CourseNum " +
            " LEFT JOIN " + teachers_tablename + " t ON t.TeacherNumber = cs.Teacher ";

        // s.IsMember is tested as a bare truth value here, so any nonzero value counts as a
        // member.
        studetail_query = studetail_query + " WHERE s.DbBuildingNumber=" + studetail_lic.ToString()
            + " AND s.Grade BETWEEN " + grade_from.ToString() + " AND " + grade_to.ToString()
            + " AND s.IsMember " +
            "AND cs.TermCode <> 0 AND cs.TermCode IS NOT NULL " +
            " AND cs.Period <> 255 AND cs.Period IS NOT NULL " +
            setid_string +
            " ORDER BY Grade,s.LastName,s.FirstName,cs.TermCode,cs.Period;";

        DataTable dt_studetail = TelmeLio.DataAccess.RunSqlQuerywithDataTable(studetail_query);

        // Loop through each student and check state ids for State ID errors
        string lname = "";
        string fname = "";
        string mname = "";
        string bday = "";
        string grade = "";
        string error_text = "";
        bool already_recorded = false;

        for (int i = 0; i < dt_studetail.Rows.Count; i++)
        {
            // State ID errors -- Students without State IDs
            if (dt_studetail.Rows[i]["StudentID"].ToString() == "")
            {
                // Grade, name and the two-digit-year birth date identify the student in the error
                // text, and that text is also the key for the duplicate check below.
                lname = dt_studetail.Rows[i]["LastName"].ToString();
                fname = dt_studetail.Rows[i]["FirstName"].ToString();
                mname = dt_studetail.Rows[i]["MiddleName"].ToString();
                bday = dt_studetail.Rows[i]["Birth"].ToString();
                grade = dt_studetail.Rows[i]["Grade"].ToString();

                error_text = "Grade: " + grade + " Student: " + lname + ", " + fname + " " + mname + " DOB: " + bday;
                // Reset for every row with an empty ID, so one student's result does not carry
                // over to the next.
                already_recorded = false;

                // Check so that a double entry is not recorded if StudentIDs exist for multiple state codes (i.e. MN and WI)
                foreach (DataRow r in dt_state_id_errors.Rows)
                {
                    // Contains is used because stored entries have " - invalid State ID " appended
                    // to the error text; two students with the same grade, name and birth date
                    // therefore produce one entry.
                    if (r["ERROR"].ToString().Contains(error_text))
                    {
                        already_recorded = true;
                        break;
                    }
                }

                // Only new entries raise errorCount, so the count equals the number of distinct
                // error texts, not the number of query rows.
                if (!already_recorded)
                {
                    lbl_state_id_errors.Text = "State ID Errors";
                    DataRow r = dt_state_id_errors.NewRow();
                    r["ERROR"] = error_text + " - invalid State ID ";
                    dt_state_id_errors.Rows.Add(r);
                    errorCount += 1;
                }
            }
        }

        // The summary row is added even when errorCount is 0, so every check reports a count.
        DataRow drE = dt_summary.NewRow();
        drE["ERROR"] = "Students with State ID Errors (will not be included in roster): " + errorCount.ToString();
        dt_summary.Rows.Add(drE);

        rpt_summary.DataSource = dt_summary;
        rpt_summary.DataBind();

        if (errorCount > 0)
        {
            lbl_state_id_errors.Visible = true;
            rpt_state_id_errors.Visible = true;
            rpt_state_id_errors.DataSource = dt_state_id_errors;
            rpt_state_id_errors.DataBind();
        }

        // Refreshes the summary panel so the repeaters bound above are rendered in the
        // partial-page response.
        update_panel_summary.Update();
    }

    /// <summary>
    /// Runs the check and then enables the export button; the export rereads the grade range and
    /// selected sections itself, so it uses whatever values are current when it is clicked.
    /// </summary>
    protected void btn_check_errors_Click(object sender, EventArgs e)
    {
        Check_Errors();
        btn_export.Enabled = true;
    }

    /// <summary>
    /// Streams the roster as a CSV download: it writes a 55-column header, then one 55-field line
    /// for each returned student with a non-empty state ID, to a temporary file that is sent and
    /// then deleted. The query matches Check_Errors apart from IEP coming from PrimaryDisability,
    /// an explicit IsMember = 1 test, and a GROUP BY that collapses each student's section rows to
    /// one.
    /// </summary>
    protected void btn_export_Click(object sender, EventArgs e)
    {
        CurrentUserSettings.GetCurrentUserPriv(3);

        // Lunch status codes:	0    No detail
        //                      F    Free lunch
        //                      R    Reduced lunch

        //  IEP Student Status: yes, no
        //  ELL Student Status: yes, no
        //  Migrant Student Status: 0 = n, 1 = y

        //tables used
        string students_tablename = SqlTableDefinitions.GetAYearTablename("Students");
        string scro_tablename = "StuContactRefOther";
        string studentlunch_tablename = SqlTableDefinitions.GetAYearTablename("StudentLunch");
        string grd_tablename = SqlTableDefinitions.GetAYearTablename("ScheduleGrades");
        string courses_tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");
        string coursesections_tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections");
        string teachers_tablename = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers");

        // variables
        string studetail_state = Lic_Specs.CurrentBuildingSpecs().lic_State;
        int studetail_lic = Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number);

        int grade_from = Convert.ToInt32(ddl_grade_from.SelectedValue);
        int grade_to = Convert.ToInt32(ddl_grade_to.SelectedValue);

        //File name for the Aspire Roster file to download:
        string return_name = "AspireData.csv";

        // Build a temp filename for the aspire roster file
        string tempName = System.IO.Path.GetTempFileName();

        // files used
        FileStream fsAspSCHED = new FileStream(tempName, FileMode.Create);
        // The writer wraps the temp-file stream; closing it below flushes the buffered text, which
        // must happen before the file is sent.
        StreamWriter swAspSCHED = new StreamWriter(fsAspSCHED);

        // Build SQL query -- set course_section version

        string studetail_query = "SELECT s.StuRefNum,";

        studetail_query = studetail_query + DalmeVia.Utilities.getStateIDColumn(studetail_state) + " AS StudentID,";

        // IEP here is Y when PrimaryDisability is 1 to 8 or 10 to 12, so a student can be flagged
        // differently from the IepValue test in Check_Errors.
        studetail_query += "s.LastName,s.FirstName,IFNULL(s.MiddleName, '') AS MiddleName,DATE_FORMAT(s.DateofBirth, '%m/%d/%y') AS Birth,DATE_FORMAT(s.DateofBirth, '%m/%d/%Y') AS Birth_MMDDCCYY,s.Grade,s.Gender,(CASE WHEN sl.LunchStatus IN ('F','R') THEN 'Y' ELSE '' END) AS LunchStatus, (CASE WHEN s.PrimaryDisability IN (1,2,3,4,5,6,7,8,10,11,12) THEN 'Y' ELSE '' END) AS IEP, (CASE WHEN s.LepPart IN (1,2,3,4,5) THEN 'Y' ELSE '' END) AS ELL, s.BuildingNumber,";
        studetail_query += "(CASE WHEN scro.EthnicityHispanic>1 THEN 'Y' ELSE 'N' END) AS EthnicityHispanic,(CASE WHEN scro.EthnicityIndian>1 THEN 'Y' ELSE 'N' END) AS EthnicityIndian,(CASE WHEN scro.EthnicityAsian>1 THEN 'Y' ELSE 'N' END) AS EthnicityAsian,(CASE WHEN scro.EthnicityBlack>1 THEN 'Y' ELSE 'N' END) AS EthnicityBlack,(CASE WHEN scro.EthnicityPacificIslander>1 THEN 'Y' ELSE 'N' END) AS EthnicityPacificIslander,(CASE WHEN scro.EthnicityWhite>1 THEN 'Y' ELSE 'N' END) AS EthnicityWhite,(CASE WHEN scro.Migrant>0 THEN 'Y' ELSE '' END) AS Migrant,c.CourseName,cs.Period,";

        string setid_string = " ";

        if (lbox_course_section_selected.Items.Count > 0)
        {
            for (int i = 0; i < lbox_course_section_selected.Items.Count; i++)
            {
                string tword = lbox_course_section_selected.Items[i].Value;
                int tlength = tword.Length;
                int tindex = tword.IndexOf("X");
                int num2_start_index = tindex + 1;
                string course_num = Convert.ToInt64(tword.Substring(0, tindex)).ToString();
                string section_num = Convert.ToInt64(tword.Substring(num2_start_index, tlength - num2_start_index)).ToString();

                if (i == 0)
                {
                    setid_string = setid_string + "AND ((c.CourseNum = " + course_num + " AND cs.SectionID = " + section_num + ") ";
                }
                else
                {
                    setid_string = setid_string + "OR (c.CourseNum = " + course_num + " AND cs.SectionID = " + section_num + ") ";
                }
            }

            setid_string = setid_string + ")";
        }

        studetail_query = studetail_query + "t.LastName AS tchrLastName, t.FirstName AS tchrFirstName, t.Username AS TeacherUserName, t.Email AS TeacherEmailAddress " +
            " FROM " + students_tablename + " s " +
            " JOIN " + scro_tablename + " scro ON s.StuRefNum = scro.StuRefNum " +
            " LEFT JOIN " + studentlunch_tablename + " sl " +
            " ON s.StuRefNum = sl.StuRefNum " +
            " JOIN " + grd_tablename + " sg ON s.StuRefNum = sg.StuRefNum " +
            " JOIN " + coursesections_tablename + " cs ON cs.CourseNum = sg.Courses AND cs.SectionID = sg.Sections JOIN " + courses_tablename + " c " +
            " ON c.CourseNum = cs.CourseNum " +
            " LEFT JOIN " + teachers_tablename + " t ON t.TeacherNumber = cs.Teacher ";

        // GROUP BY s.StuRefNum yields one row per student, so course and period values come from
        // only one of that student's matching sections; the roster writes neither, and students
        // are sorted by grade and name.
        studetail_query = studetail_query + " WHERE s.DbBuildingNumber = " + studetail_lic.ToString()
            + " AND s.Grade BETWEEN " + grade_from.ToString() + " AND " + grade_to.ToString()
            + " AND s.IsMember = 1 " +
            "AND cs.TermCode <> 0 AND cs.TermCode IS NOT NULL " +
            " AND cs.Period <> 255 AND cs.Period IS NOT NULL " +
            setid_string +
            " GROUP BY s.StuRefNum " +
            " ORDER BY Grade,s.LastName,s.FirstName,cs.TermCode,cs.Period;";


        // The header line written next holds 55 quoted column names, and each data line below
        // writes its fields in the same order.
        DataTable dt_studetail = TelmeLio.DataAccess.RunSqlQuerywithDataTable(studetail_query);

        // Headers
        swAspSCHED.Write("\"Update Indicator\"," + "\"State\"," + "\"State District Code\"," + "\"State School Code\"," + "\"ACT High School Code\"," +
            "\"State Student ID\"," + "\"Local ID\"," + "\"First Name\"," +
            "\"Last Name\"," + "\"Middle Initial\"," + "\"DOB\"," + "\"Gender\"," + "\"Actual Grade\"," + "\"English Testing Grade\"," +
            "\"Reading Testing Grade\"," + "\"Math Testing Grade\"," + "\"Science Testing Grade\"," + "\"Writing Testing Grade\"," + "\"Class or Group 1\"," + "\"Class or Group 2\"," +
            "\"Class or Group 3\"," + "\"Class or Group 4\"," + "\"Class or Group 5\"," + "\"Class or Group 6\"," + "\"Class or Group 7\"," + "\"Class or Group 8\"," +
            "\"Class or Group 9\"," + "\"Class or Group 10\"," + "\"Hispanic or Latino\"," +
            "\"American Indian /Alaska Native\"," + "\"Asian\"," + "\"Black/African American\"," + "\"Native Hawaiian / Other Pacific Islander\"," +
            "\"White\"," + "\"Migrant\"," + "\"Economically Disadvantaged\"," + "\"IEP\"," + "\"ELL\"," + "\"Section 504\"," + "\"Other Accoms Plan\"," +
            "\"Gifted\"," + "\"Homeless\"," + "\"Parent in Military\"," + "\"In Foster Care\"," +
            "\"Teacher Email 1\"," + "\"Teacher Email 2\"," + "\"Teacher Email 3\"," + "\"Teacher Email 4\"," + "\"Teacher Email 5\"," + "\"Teacher Email 6\"," + "\"Teacher Email 7\"," + "\"Teacher Email 8\"," + "\"Teacher Email 9\"," + 
            "\"Teacher Email 10\"," + "\"Pearson Student Code\"" + "\r\n");
        


        // Write the ASPIRE data lines
        string district_code_open = Lic_Specs.CurrentBuildingSpecs().lic_DistNum.PadLeft(4, '0');
        // The district code is padded to four digits with zeros, so district "27" becomes "0027";
        // a code of four or more characters is unchanged.
        for (int i = 0; i < dt_studetail.Rows.Count; i++)
        {
            // Students with an empty state ID are skipped, matching the summary line in
            // Check_Errors that says they will not be included; null IDs count as empty because
            // DBNull.ToString() is empty.
            if (dt_studetail.Rows[i]["StudentID"].ToString() != "")
            {
                // aspire school code
                string school_code = "";

                    school_code = dt_studetail.Rows[i]["BuildingNumber"].ToString();

                string in_state = "";
                // The Migrant value fills the Migrant column only outside MN; for MN that column
                // is written empty.
                if (studetail_state != "MN")
                {
                    in_state = dt_studetail.Rows[i]["Migrant"].ToString();
                }

                // Fields follow header order: an empty update indicator, state, district code,
                // school code from BuildingNumber, an empty ACT high school code, state ID, an
                // empty local ID, then first and last name.
                swAspSCHED.Write("\"\",");
                swAspSCHED.Write("\"" + studetail_state + "\",");
                swAspSCHED.Write("\"" + district_code_open + "\",");
                swAspSCHED.Write("\"" + school_code + "\",");
                swAspSCHED.Write("\"\",");
                swAspSCHED.Write("\"" + dt_studetail.Rows[i]["StudentID"].ToString() + "\",");
                swAspSCHED.Write("\"\",");
                swAspSCHED.Write("\"" + dt_studetail.Rows[i]["FirstName"].ToString() + "\",");
                swAspSCHED.Write("\"" + dt_studetail.Rows[i]["LastName"].ToString() + "\",");

                // The middle name goes through StripForeignChars, is trimmed, and is cut to its
                // first character; an empty or fully stripped name gives an empty initial.
                string mName = GalmeNia.Common_thread_safe.StripForeignChars(dt_studetail.Rows[i]["MiddleName"].ToString()).Trim();
                if (mName != "") mName = mName.Substring(0, 1);

                swAspSCHED.Write("\"" + mName + "\",");
                // DOB uses the four-digit-year form, such as 03/07/2009, unlike the two-digit
                // Birth used in the check's error texts.
                swAspSCHED.Write("\"" + dt_studetail.Rows[i]["Birth_MMDDCCYY"].ToString() + "\",");
                swAspSCHED.Write("\"" + dt_studetail.Rows[i]["Gender"].ToString() + "\",");
                swAspSCHED.Write("\"" + dt_studetail.Rows[i]["Grade"].ToString() + "\",");
                // These 15 empty fields fill the five testing-grade columns and Class or Group 1
                // through 10.
                swAspSCHED.Write("\"\",");
                swAspSCHED.Write("\"\",");
                swAspSCHED.Write("\"\",");
                swAspSCHED.Write("\"\",");
                swAspSCHED.Write("\"\",");
                swAspSCHED.Write("\"\",");
                swAspSCHED.Write("\"\",");
                swAspSCHED.Write("\"\",");
                swAspSCHED.Write("\"\",");
                swAspSCHED.Write("\"\",");
                swAspSCHED.Write("\"\",");
                swAspSCHED.Write("\"\",");
                swAspSCHED.Write("\"\",");
                swAspSCHED.Write("\"\",");
                swAspSCHED.Write("\"\",");
                // Ethnicity flags are Y or N from the query; Migrant, Economically Disadvantaged
                // from LunchStatus, IEP and ELL follow as Y or empty.
                swAspSCHED.Write("\"" + dt_studetail.Rows[i]["EthnicityHispanic"].ToString() + "\",");
                swAspSCHED.Write("\"" + dt_studetail.Rows[i]["EthnicityIndian"].ToString() + "\",");
                swAspSCHED.Write("\"" + dt_studetail.Rows[i]["EthnicityAsian"].ToString() + "\",");
                swAspSCHED.Write("\"" + dt_studetail.Rows[i]["EthnicityBlack"].ToString() + "\",");
                swAspSCHED.Write("\"" + dt_studetail.Rows[i]["EthnicityPacificIslander"].ToString() + "\",");
                swAspSCHED.Write("\"" + dt_studetail.Rows[i]["EthnicityWhite"].ToString() + "\",");
                swAspSCHED.Write("\"" + in_state + "\",");
                swAspSCHED.Write("\"" + dt_studetail.Rows[i]["LunchStatus"].ToString() + "\",");
                swAspSCHED.Write("\"" + dt_studetail.Rows[i]["IEP"].ToString() + "\",");
                swAspSCHED.Write("\"" + dt_studetail.Rows[i]["ELL"].ToString() + "\",");
                // These 17 empty fields, the last ending the line with CRLF instead of a comma,
                // fill Section 504 through In Foster Care, Teacher Email 1 to 10 and Pearson
                // Student Code, keeping every line at 55 fields.
                swAspSCHED.Write("\"\",");
                swAspSCHED.Write("\"\",");
                swAspSCHED.Write("\"\",");
                swAspSCHED.Write("\"\",");
                swAspSCHED.Write("\"\",");
                swAspSCHED.Write("\"\",");
                swAspSCHED.Write("\"\",");
                swAspSCHED.Write("\"\",");
                swAspSCHED.Write("\"\",");
                swAspSCHED.Write("\"\",");
                swAspSCHED.Write("\"\",");
                swAspSCHED.Write("\"\",");
                swAspSCHED.Write("\"\",");
                swAspSCHED.Write("\"\",");
                swAspSCHED.Write("\"\",");
                swAspSCHED.Write("\"\",");
                swAspSCHED.Write("\"\"\r\n");
            }
        }

        // Closing the writer also closes its FileStream and flushes pending output, so the file is
        // complete before WriteFile reads it.
        swAspSCHED.Close();

        // For downloading the file
        System.IO.FileInfo _fileInfo = new System.IO.FileInfo(tempName);
        // Clear discards page output already buffered so the body holds only the CSV; the
        // attachment header makes the browser save it as AspireData.csv.
        Response.Clear();
        Response.AppendHeader("content-disposition", "attachment;filename=" + return_name);
        Response.ContentType = "application/octet-stream";
        Response.WriteFile(_fileInfo.FullName);
        Response.Flush();
        // Flush has already pushed the file contents to the client, so the temp file can be
        // deleted here; Response.End then stops page processing so no page markup follows the CSV.
        _fileInfo.Delete();
        Response.End();
    }

    /// <summary>
    /// Creates two empty tables with one string column named ERROR; the second is cloned from the
    /// first, so both share that schema and either slot works for the summary or the error list.
    /// Check_Errors takes slot 0 as the summary and clones slot 1 for the state ID errors.
    /// </summary>
    protected DataTable[] loadDT_summary()
    {
        DataTable dt_summary = new DataTable();
        DataTable dt_state_id_errors = new DataTable();
        DataColumn dc = new DataColumn();
        DataTable[] arr_errors = new DataTable[2];

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "ERROR";
        dt_summary.Columns.Add(dc);

        dt_state_id_errors = dt_summary.Clone();

        arr_errors[0] = dt_state_id_errors;
        arr_errors[1] = dt_summary;

        return arr_errors;
    }

}
