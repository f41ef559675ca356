/*
 * Builds a printable report, per student, of gradebook items dated on or before a chosen date that
 * either have no score row or carry one of four marker score values. The report covers either
 * course sections the current teacher may see or students picked by hand. Page_Load and
 * ManageSelect set up the search controls, while LoadStudents and the combo box handlers fill and
 * check the hand-picked list. btn_search_Click turns the selection into one SQL filter and builds
 * three tables linked by two named DataRelations. The two ItemDataBound handlers then bind nested
 * repeaters through those relation names.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

public partial class missing_scores_report : System.Web.UI.Page
{
    /// <summary>
    /// Setup runs only on the first request; on postbacks the controls keep their view state, so
    /// the date, selections and script attributes set here are not reset.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {

            // A session with a substitute number above zero and no gradebook access flag is
            // redirected; Response.Redirect ends the response by default, so nothing below runs
            // for it. Convert turns a missing session value into 0 or false, so a session with no
            // substitute number passes.
            if (Convert.ToInt32(Session["SubstituteNumber"]) > 0 && !Convert.ToBoolean(Session["IsSubstituteGradebookAccess"]))
            {
                HttpContext.Current.Response.Redirect("~/NotAuth.aspx");
            }

            // Convert.ToString turns a missing session value into an empty string, so the
            // instructions still render without a term description.
            var termdescription = Convert.ToString(AldaTor.Gradebook.GetSessionObj("DefaultTermCodeDesc"));
            lbl_instructions.Text = "This report checks for missing scores (./LX/LI) in " + termdescription + " up through the date entered.";
            string date;
            // Builds today's date as month/day/year without leading zeros, the same text that
            // later goes to ReformatDateForMySQL on search and into the report header.
            date = DateTime.Now.Date.Month.ToString() + "/" + DateTime.Now.Date.Day.ToString() + "/" + DateTime.Now.Date.Year.ToString();
            txt_date.Text = date;
            //==========add JavaScript events=============
            string date_id = txt_date.ClientID.ToString();
            // The onclick returns the script's result, so a false return from IsRequiredDate
            // cancels the postback and btn_search_Click never runs.
            btn_search.Attributes.Add("onclick", "return IsRequiredDate('" + date_id + "');");
            //----------
            string cb_select_all_id;
            string lbox_courses_id;
            cb_select_all_id = cb_select_all.ClientID.ToString();
            lbox_courses_id = lbox_courses.ClientID.ToString();
            // Both scripts get the same pair of client IDs, in opposite order, so each can reach
            // both the check box and the course list box as rendered.
            cb_select_all.Attributes.Add("onclick", "SelectAllListBox('" + cb_select_all_id + "' , '" + lbox_courses_id + "');");
            lbox_courses.Attributes.Add("onchange", "return DeselectCheckBoxListBoxChange('" + lbox_courses_id + "' , '" + cb_select_all_id + "');");
            //---------------------
            rbl_select.SelectedValue = "C";
            // Course mode is the default, so ManageSelect loads the teacher's course sections into
            // lbox_courses on the first request.
            ManageSelect();
            cb_select_all.Checked = false;
            lbox_courses.SelectedIndex = -1;
            cb_message.Checked = false;
            txt_message.Enabled = false;
            cb_page.Checked = false;
            // Printing and the legend stay off until a search has produced a report.
            btn_print.Enabled = false;
            ph_legend.Visible = false;
 
        }

    }

    /// <summary>
    /// Fills lbox_courses with the open sections of the current teacher for the default term, with
    /// exams included when the session flag asks for it. Rows belonging to another teacher whose
    /// Teacher2GradebookAccess flag is 1 are dropped. Each item value is the CourseNumberSection
    /// text that btn_search_Click later splits on X and Y.
    /// </summary>
    protected void LoadTeacherCourseSections()
    {
        var TeacherNumber = AldaTor.Gradebook.GetCurrentTeacherNum();
        var IsIncludeExams = Convert.ToBoolean(AldaTor.Gradebook.GetSessionObj("IsIncludeExamsInCourseMenus"));
        var IsOnlyShowOpen = true;
        var DefaultTermCode = Convert.ToInt32(AldaTor.Gradebook.GetSessionObj("DefaultTermCode"));
        var CourseSections = AldaTor.Gradebook.LoadTeacherCourseSectionsAndSecondarySections(TeacherNumber, IsOnlyShowOpen, DefaultTermCode, IsIncludeExams, 0);
        // Accepting changes first puts every row in the Unchanged state, so Delete in the loop
        // only marks rows as deleted instead of removing them; an Added row would vanish at once
        // and shift the indexes the loop walks.
        CourseSections.AcceptChanges();

        for (int i = 0; i < CourseSections.Rows.Count; i++)
        {
            var CurrentRowTeacherNumber = Convert.ToInt32(CourseSections.Rows[i]["TeacherNumber"]);
            var Teacher2GradebookAccessTypeFlag = Convert.ToInt32(CourseSections.Rows[i]["Teacher2GradebookAccess"]);

            // Rows of the current teacher are always kept; another teacher's row is kept unless
            // its access flag is 1.
            if (TeacherNumber != CurrentRowTeacherNumber)
            {
                if (Teacher2GradebookAccessTypeFlag == 1)
                {
                    CourseSections.Rows[i].Delete();
                }
            }
        }
        // The second AcceptChanges drops the rows marked deleted, so the binding below sees only
        // the kept sections.
        CourseSections.AcceptChanges();

        lbox_courses.DataSource = CourseSections;
        lbox_courses.DataValueField = "CourseNumberSection";
        lbox_courses.DataTextField = "CourseSectionName";
        lbox_courses.DataBind();
        // Update asks for the search update panel to be re-rendered, so the refreshed list reaches
        // the browser in a partial postback.
        update_panel_search.Update();

    }

    /// <summary>
    /// Enables the message box only while the check box is on and clears its text on every change,
    /// so a message typed earlier never carries over after a toggle.
    /// </summary>
    protected void cb_message_CheckedChanged(object sender, EventArgs e)
    {
        if (cb_message.Checked)
        {
            txt_message.Enabled = true;
            txt_message.Text = "";
            return;
        }
        txt_message.Enabled = false;
        txt_message.Text = "";

    }

    /// <summary>
    /// Builds a filter from the chosen students or course sections and reads the existing scores.
    /// It then walks three listing queries that repeat the same date, extra credit and
    /// still-in-class conditions, producing a student table, a student course table and a student
    /// course item table. rlbl_SelectMissing decides which items count. Value 0 reports items with
    /// no score row or a score of 99998, 99997, 99996 or 99995. Any other value reports only 99996
    /// and 99995.
    /// </summary>
    protected void btn_search_Click(object sender, EventArgs e)
    {

        // Student and teacher tables are named per year, gradebook and course tables per year and
        // building; the grade term table has one fixed name.
        var TableStudents = SqlTableDefinitions.GetAYearTablename("Students");
        var TableSysInfoTeachers = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers");
        var TableGradebookCategories = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Categories");
        var TableGradebookAssignments = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Assignments");
        var TableGradebookGrades = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Grades");
        var TableGradebookScores = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Scores");
        var TableCourses = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");
        var TableCourseSections = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections");
        var TableGradeTerms = "static_gradebook_gradeterms";
        // 0 sorts students by name and shows the name label; any other value sorts by student ID
        // and shows the ID label.
        var SortStudentID = Convert.ToInt32(rbl_student.SelectedValue);
        // The entered date is reformatted for MySQL and escaped before it is quoted into each date
        // comparison below; a null result becomes an empty string first.
        var AssignmentDateHTML = MySql.Data.MySqlClient.MySqlHelper.EscapeString(GalmeNia.Common_thread_safe.ReformatDateForMySQL(txt_date.Text) ?? "");
        var TeacherName = Convert.ToString(AldaTor.Gradebook.GetSessionObj("TeacherName"));
        var TeacherNumber = AldaTor.Gradebook.GetCurrentTeacherNum();

        // Get selected students or courses
        var WhereClause = "";
        // Value R means hand-picked students; anything else means course sections. The resulting
        // WhereClause is pasted inside parentheses into every query below, which must therefore
        // keep the aliases st and cat it refers to.
        if (rbl_select.SelectedValue.ToString().Equals("R"))
        {
            var StuRefNum = "";
            var StuRefNums = "";
            // Every item in lbox_student_sub counts, selected or not, because that list holds only
            // the students the user has added.
            if (lbox_student_sub.Items.Count > 0)
            {
                for (int i = 0; i < lbox_student_sub.Items.Count; i++)
                {
                    StuRefNum = lbox_student_sub.Items[i].Value;
                    // Each ID is escaped and quoted; for IDs 123 and 456 the loop builds
                    // '123','456', and the line after drops the trailing comma.
                    StuRefNums = StuRefNums + "'" + MySql.Data.MySqlClient.MySqlHelper.EscapeString(StuRefNum ?? "") + "',";
                }
                StuRefNums = StuRefNums.Remove(StuRefNums.Length - 1, 1);
                WhereClause = "st.StudentID IN (" + StuRefNums + ") ";
            }
        }
        else
        {
            if (lbox_courses.Items.Count > 0)
            {
                for (int i = 0; i < lbox_courses.Items.Count; i++)
                {
                    // Only selected sections contribute, each as one parenthesised condition
                    // followed by OR.
                    if (lbox_courses.Items[i].Selected)
                    {
                        var strAttributes = lbox_courses.Items[i].Value;
                        // The value holds course number, section and grade term separated by X and
                        // Y. For 101X2Y3, Xpos is 3 and Ypos is 5, giving course 101, section 2
                        // and term 3. Convert.ToInt32 throws if a part is not a number.
                        int Xpos = strAttributes.IndexOf("X");
                        int XposStart = Xpos + 1;
                        int Ypos = strAttributes.IndexOf("Y");
                        int YposStart = Ypos + 1;
                        int AttributesEnd = strAttributes.Length;

                        var CourseNumber = Convert.ToInt32(strAttributes.Substring(0, Xpos));
                        var SectionID = Convert.ToInt32(strAttributes.Substring(XposStart, Ypos - XposStart));
                        var GradeTermCode = Convert.ToInt32(strAttributes.Substring(YposStart, AttributesEnd - YposStart));
                        // Categories are matched on the teacher number
                        // GetCourseSectionTeacherNumber returns for the section, not on the
                        // current teacher number.
                        var CourseNumSectionTeacherNum = AldaTor.Gradebook.GetCourseSectionTeacherNumber(CourseNumber, SectionID);

                        WhereClause = WhereClause + "(cat.CourseNumber = " + CourseNumber.ToString() +
                                            " AND cat.SectionID = " + SectionID.ToString() +
                                            " AND cat.GradeTermCode = " + GradeTermCode.ToString() +
                                            " AND cat.TeacherNumber = " + CourseNumSectionTeacherNum.ToString() + ") OR ";
                    }
                }
                // Removes the last three characters, the trailing OR and its space, so two
                // sections give (A) OR (B) followed by one space.
                WhereClause = WhereClause.Remove(WhereClause.Length - 3, 3);
            }
        }

        // Reads the score rows for the filtered categories. The first branch takes scores of items
        // in multi-item categories dated on or before the date, or undated. The second takes
        // scores stored against a single-item category itself, whose AssignmentID is 0. Extra
        // credit categories are left out of both, and UNION drops rows repeated across branches.
        var ds_scores = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
                "SELECT s.ScoresID , s.StuRefNum , s.CategoryID , s.AssignmentID , s.Score " +
                "FROM " + TableGradebookScores + " s " +
                "JOIN " + TableGradebookAssignments  + " ass ON ass.CategoryID = s.CategoryID AND ass.AssignmentID = s.AssignmentID " +
                "JOIN " + TableGradebookCategories  + " cat ON cat.CategoryID = ass.CategoryID " +
                "JOIN " + TableStudents + " st ON st.StuRefNum = s.StuRefNum " +
                "WHERE (" + WhereClause + ") " +
                       "AND cat.IsSingleAssignmentCategory = 0 " +
                       "AND (ass.AssignmentDate <= '" + AssignmentDateHTML + "' OR ass.AssignmentDate IS NULL) " +
                       "AND cat.IsExtraCredit = 0 " +
                "UNION " +
                "SELECT s.ScoresID , s.StuRefNum , s.CategoryID , s.AssignmentID , s.Score " +
                "FROM " + TableGradebookScores + " s " +
                "JOIN " + TableGradebookCategories  + " cat ON cat.CategoryID = s.CategoryID AND s.AssignmentID = 0 " +
                "JOIN " + TableStudents + " st ON st.StuRefNum = s.StuRefNum " +
                "WHERE (" + WhereClause + ") " +
                       "AND (cat.CategoryDate <= '" + AssignmentDateHTML + "' OR cat.CategoryDate IS NULL) " +
                       "AND cat.IsExtraCredit = 0 " +
                       "AND cat.IsSingleAssignmentCategory = 1;");


        //===========================================================
        // Get the missing assignments
        var ds_stu = new DataTable();
        // The columns added below define the student table, one row per reported student, which
        // becomes the parent of the StuRefNum relation.
        var dc_stu = new DataColumn();
        //---------
        dc_stu = new DataColumn();
        dc_stu.DataType = System.Type.GetType("System.Int64");
        dc_stu.ColumnName = "StuRefNum";
        ds_stu.Columns.Add(dc_stu);
        //---------
        dc_stu = new DataColumn();
        dc_stu.DataType = System.Type.GetType("System.Int64");
        dc_stu.ColumnName = "StudentID";
        ds_stu.Columns.Add(dc_stu);
        //---------
        dc_stu = new DataColumn();
        dc_stu.DataType = System.Type.GetType("System.String");
        dc_stu.ColumnName = "StudentName";
        ds_stu.Columns.Add(dc_stu);
        //---------
        dc_stu = new DataColumn();
        dc_stu.DataType = System.Type.GetType("System.String");
        dc_stu.ColumnName = "Advisor";
        ds_stu.Columns.Add(dc_stu);
        
        // Lists every student and item pair the report may include, with the student's name as
        // Last, First and the homeroom teacher as Advisor. The LEFT JOIN keeps students whose
        // homeroom matches no teacher, leaving Advisor null. Students no longer in the section are
        // skipped. Single-item categories appear with AssignmentID 0 so they line up with the
        // score query.
        var dt_1 = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
            "SELECT DISTINCT st.StuRefNum , st.StudentID , CONCAT(st.LastName, ', ', st.FirstName) AS StudentName , tt.Teacher AS Advisor, ass.CategoryID , ass.AssignmentID " +
            "FROM " + TableStudents + " st " +
            "JOIN " + TableGradebookGrades + " g ON st.StuRefNum = g.StuRefNum " +
            "JOIN " + TableGradebookCategories  + " cat ON g.CourseNumber = cat.CourseNumber AND g.SectionID = cat.SectionID " +
            "JOIN " + TableGradebookAssignments  + " ass ON cat.CategoryID = ass.CategoryID " +
            "LEFT JOIN " + TableSysInfoTeachers + " tt ON tt.TeacherNumber = st.Homeroom " +
            "WHERE (" + WhereClause + ") " +
                   "AND cat.IsSingleAssignmentCategory = 0 " +
                   "AND (ass.AssignmentDate <= '" + AssignmentDateHTML + "' OR ass.AssignmentDate IS NULL) " +
                   "AND g.IsStudentStillInClass = 1 " +
                   "AND cat.IsExtraCredit = 0 " +
            "UNION " +
            "SELECT DISTINCT st.StuRefNum , st.StudentID , CONCAT(st.LastName, ', ', st.FirstName) AS StudentName , tt.Teacher AS Advisor, cat.CategoryID , 0 AS AssignmentID " +
            "FROM " + TableStudents + " st " +
            "JOIN " + TableGradebookGrades + " g ON st.StuRefNum = g.StuRefNum " +
            "JOIN " + TableGradebookCategories  + " cat ON g.CourseNumber = cat.CourseNumber AND g.SectionID = cat.SectionID " +
            "LEFT JOIN " + TableSysInfoTeachers + " tt ON tt.TeacherNumber = st.Homeroom " +
            "WHERE (" + WhereClause + ") " +
                   "AND (cat.CategoryDate <= '" + AssignmentDateHTML + "' OR cat.CategoryDate IS NULL) " +
                   "AND cat.IsSingleAssignmentCategory = 1 " +
                   "AND g.IsStudentStillInClass = 1 " +
                   "AND cat.IsExtraCredit = 0 " +
            "ORDER BY StudentName;");

        // A student appears once per candidate item, so ds_stu collects repeated rows until
        // SelectDistinct below.
        for (int i = 0; i < dt_1.Rows.Count; i++)
        {
            var StuRefNum = Convert.ToInt64(dt_1.Rows[i]["StuRefNum"]);
            var StudentID = Convert.ToInt64(dt_1.Rows[i]["StudentID"]);
            var CategoryID = Convert.ToInt32(dt_1.Rows[i]["CategoryID"]);
            var AssignmentID = Convert.ToInt32(dt_1.Rows[i]["AssignmentID"]);
            var Advisor = dt_1.Rows[i]["Advisor"].ToString();
            var StudentName = dt_1.Rows[i]["StudentName"].ToString();
            // DataTable.Select finds this student's scores for this item; only the first match is
            // examined, and no match means the item has no score row at all.
            DataRow[] row = ds_scores.Select("StuRefNum = " + StuRefNum.ToString() + " AND CategoryID = " + CategoryID.ToString() + " AND AssignmentID = " + AssignmentID.ToString());

            if (Convert.ToInt16(rlbl_SelectMissing.SelectedValue) == 0)  // missing assignments
            {
                if (row.Length != 0)
                {
                    // Scores are compared as text, so a marker counts only when ToString yields
                    // exactly these digits; at most one of the four checks can match, and each
                    // adds the same student row.
                    if (row[0]["Score"].ToString() == "99998")
                    {
                        DataRow newStu = ds_stu.NewRow();
                        newStu["StuRefNum"] = StuRefNum;
                        newStu["StudentID"] = StudentID;
                        newStu["StudentName"] = StudentName;
                        newStu["Advisor"] = Advisor;
                        ds_stu.Rows.Add(newStu);
                    }
                    if (row[0]["Score"].ToString() == "99997")
                    {
                        DataRow newStu = ds_stu.NewRow();
                        newStu["StuRefNum"] = StuRefNum;
                        newStu["StudentID"] = StudentID;
                        newStu["StudentName"] = StudentName;
                        newStu["Advisor"] = Advisor;
                        ds_stu.Rows.Add(newStu);
                    }
                    if (row[0]["Score"].ToString() == "99996")
                    {
                        DataRow newStu = ds_stu.NewRow();
                        newStu["StuRefNum"] = StuRefNum;
                        newStu["StudentID"] = StudentID;
                        newStu["StudentName"] = StudentName;
                        newStu["Advisor"] = Advisor;
                        ds_stu.Rows.Add(newStu);
                    }
                    if (row[0]["Score"].ToString() == "99995")
                    {
                        DataRow newStu = ds_stu.NewRow();
                        newStu["StuRefNum"] = StuRefNum;
                        newStu["StudentID"] = StudentID;
                        newStu["StudentName"] = StudentName;
                        newStu["Advisor"] = Advisor;
                        ds_stu.Rows.Add(newStu);
                    }
                }
                else
                {
                    // In this mode an item with no score row at all also puts the student on the
                    // report.
                    DataRow newStu = ds_stu.NewRow();
                    newStu["StuRefNum"] = StuRefNum;
                    newStu["StudentID"] = StudentID;
                    newStu["StudentName"] = StudentName;
                    newStu["Advisor"] = Advisor;
                    ds_stu.Rows.Add(newStu);
                }
            }
            else  // additional info
            {
                // The other mode reports only the 99996 and 99995 markers; items with no score row
                // or with the other two markers are not listed.
                if (row.Length != 0)
                {
                    if (row[0]["Score"].ToString() == "99996")
                    {
                        DataRow newStu = ds_stu.NewRow();
                        newStu["StuRefNum"] = StuRefNum;
                        newStu["StudentID"] = StudentID;
                        newStu["StudentName"] = StudentName;
                        newStu["Advisor"] = Advisor;
                        ds_stu.Rows.Add(newStu);
                    }
                    if (row[0]["Score"].ToString() == "99995")
                    {
                        DataRow newStu = ds_stu.NewRow();
                        newStu["StuRefNum"] = StuRefNum;
                        newStu["StudentID"] = StudentID;
                        newStu["StudentName"] = StudentName;
                        newStu["Advisor"] = Advisor;
                        ds_stu.Rows.Add(newStu);
                    }
                }
            }
        }

        // The StuRefNum relation added later puts a unique constraint on this table's StuRefNum,
        // so by then the table must hold one row per student.
        ds_stu = GalmeNia.Common_thread_safe.SelectDistinct(ds_stu, new string[] {"StuRefNum" , "StudentID" , "StudentName" , "Advisor"});

        // Student course table: child of the student table through StuRefNum and parent of the
        // item table through the four-column relation.
        var ds_stu_course = new DataTable();
        var dc_stu_course = new DataColumn();
        //---------
        dc_stu_course = new DataColumn();
        dc_stu_course.DataType = System.Type.GetType("System.Int64");
        dc_stu_course.ColumnName = "StuRefNum";
        ds_stu_course.Columns.Add(dc_stu_course);
        //---------
        dc_stu_course = new DataColumn();
        dc_stu_course.DataType = System.Type.GetType("System.Int32");
        dc_stu_course.ColumnName = "CourseNumber";
        ds_stu_course.Columns.Add(dc_stu_course);
        //---------
        dc_stu_course = new DataColumn();
        dc_stu_course.DataType = System.Type.GetType("System.Int32");
        dc_stu_course.ColumnName = "SectionID";
        ds_stu_course.Columns.Add(dc_stu_course);
        //---------
        dc_stu_course = new DataColumn();
        dc_stu_course.DataType = System.Type.GetType("System.Int32");
        dc_stu_course.ColumnName = "GradeTermCode";
        ds_stu_course.Columns.Add(dc_stu_course);
        //---------
        dc_stu_course = new DataColumn();
        dc_stu_course.DataType = System.Type.GetType("System.String");
        dc_stu_course.ColumnName = "CourseInfo";
        ds_stu_course.Columns.Add(dc_stu_course);

        // Same candidates as dt_1 but keyed by course section, with CourseInfo joining course
        // name, term description, period and section teacher. These are inner joins, so a section
        // with no matching course, term or teacher row yields no course row.
        var dt_2 = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
            "SELECT DISTINCT st.StuRefNum , cat.CourseNumber , cat.SectionID , cat.GradeTermCode , CONCAT(c.CourseName, ' - ', x.GradeTermCodeDescription, ' - Per ', CAST(cs.Period AS CHAR), ' - Teacher ', t.Teacher, ':') AS CourseInfo , ass.CategoryID , ass.AssignmentID " +
            "FROM " + TableStudents + " st " +
            "JOIN " + TableGradebookGrades + " g ON st.StuRefNum = g.StuRefNum " +
            "JOIN " + TableGradebookCategories  + " cat ON g.CourseNumber = cat.CourseNumber AND g.SectionID = cat.SectionID " +
            "JOIN " + TableGradebookAssignments  + " ass ON cat.CategoryID = ass.CategoryID " +
            "JOIN " + TableCourseSections  + " cs ON cs.CourseNum = g.CourseNumber AND cs.SectionID = g.SectionID " +
            "JOIN " + TableCourses  + " c ON c.CourseNum = cs.CourseNum " +
            "JOIN " + TableGradeTerms  + " x ON x.GradeTermCode = cat.GradeTermCode " +
            "JOIN " + TableSysInfoTeachers + " t ON t.TeacherNumber = cs.Teacher " +
            "WHERE (" + WhereClause + ") " +
                   "AND cat.IsSingleAssignmentCategory = 0 " +
                   "AND (ass.AssignmentDate <= '" + AssignmentDateHTML + "' OR ass.AssignmentDate IS NULL) " +
                   "AND g.IsStudentStillInClass = 1 " +
                   "AND cat.IsExtraCredit = 0 " +
            "UNION " +
            "SELECT DISTINCT st.StuRefNum , cat.CourseNumber , cat.SectionID , cat.GradeTermCode , CONCAT(c.CourseName, ' - ', x.GradeTermCodeDescription, ' - Per ', CAST(cs.Period AS CHAR), ' - Teacher ', t.Teacher, ':') AS CourseInfo , cat.CategoryID , 0 AS AssignmentID " +
            "FROM " + TableStudents + " st " +
            "JOIN " + TableGradebookGrades + " g ON st.StuRefNum = g.StuRefNum " +
            "JOIN " + TableGradebookCategories  + " cat ON g.CourseNumber = cat.CourseNumber AND g.SectionID = cat.SectionID " +
            "JOIN " + TableCourseSections  + " cs ON cs.CourseNum = g.CourseNumber AND cs.SectionID = g.SectionID " +
            "JOIN " + TableCourses  + " c ON c.CourseNum = cs.CourseNum " +
            "JOIN " + TableGradeTerms  + " x ON x.GradeTermCode = cat.GradeTermCode " +
            "JOIN " + TableSysInfoTeachers + " t ON t.TeacherNumber = cs.Teacher " +
            "WHERE (" + WhereClause + ") " +
                   "AND (cat.CategoryDate <= '" + AssignmentDateHTML + "' OR cat.CategoryDate IS NULL) " +
                   "AND g.IsStudentStillInClass = 1 " +
                   "AND cat.IsExtraCredit = 0 " +
                   "AND cat.IsSingleAssignmentCategory = 1;");

        // Mirrors the student loop: the same lookup and marker checks decide whether this
        // student's course section is listed.
        for (int i = 0; i < dt_2.Rows.Count; i++)
        {
            var StuRefNum = Convert.ToInt64(dt_2.Rows[i]["StuRefNum"]);
            var CourseNumber = Convert.ToInt32(dt_2.Rows[i]["CourseNumber"]);
            var SectionID = Convert.ToInt32(dt_2.Rows[i]["SectionID"]);
            var GradeTermCode = Convert.ToInt32(dt_2.Rows[i]["GradeTermCode"]);
            var CategoryID = Convert.ToInt32(dt_2.Rows[i]["CategoryID"]);
            var AssignmentID = Convert.ToInt32(dt_2.Rows[i]["AssignmentID"]);
            var CourseInfo = dt_2.Rows[i]["CourseInfo"].ToString();
            DataRow[] row = ds_scores.Select("StuRefNum = " + StuRefNum.ToString() + " AND CategoryID = " + CategoryID.ToString() + " AND AssignmentID = " + AssignmentID.ToString());

            if (Convert.ToInt16(rlbl_SelectMissing.SelectedValue) == 0)  // missing assignments
            {
                if (row.Length != 0)
                {
                    if (row[0]["Score"].ToString() == "99998")
                    {
                        DataRow newCourse = ds_stu_course.NewRow();
                        newCourse["StuRefNum"] = StuRefNum;
                        newCourse["CourseNumber"] = CourseNumber;
                        newCourse["SectionID"] = SectionID;
                        newCourse["GradeTermCode"] = GradeTermCode;
                        newCourse["CourseInfo"] = CourseInfo;
                        ds_stu_course.Rows.Add(newCourse);
                    }
                    if (row[0]["Score"].ToString() == "99997")
                    {
                        DataRow newCourse = ds_stu_course.NewRow();
                        newCourse["StuRefNum"] = StuRefNum;
                        newCourse["CourseNumber"] = CourseNumber;
                        newCourse["SectionID"] = SectionID;
                        newCourse["GradeTermCode"] = GradeTermCode;
                        newCourse["CourseInfo"] = CourseInfo;
                        ds_stu_course.Rows.Add(newCourse);
                    }
                    if (row[0]["Score"].ToString() == "99996")
                    {
                        DataRow newCourse = ds_stu_course.NewRow();
                        newCourse["StuRefNum"] = StuRefNum;
                        newCourse["CourseNumber"] = CourseNumber;
                        newCourse["SectionID"] = SectionID;
                        newCourse["GradeTermCode"] = GradeTermCode;
                        newCourse["CourseInfo"] = CourseInfo;
                        ds_stu_course.Rows.Add(newCourse);
                    }
                    if (row[0]["Score"].ToString() == "99995")
                    {
                        DataRow newCourse = ds_stu_course.NewRow();
                        newCourse["StuRefNum"] = StuRefNum;
                        newCourse["CourseNumber"] = CourseNumber;
                        newCourse["SectionID"] = SectionID;
                        newCourse["GradeTermCode"] = GradeTermCode;
                        newCourse["CourseInfo"] = CourseInfo;
                        ds_stu_course.Rows.Add(newCourse);
                    }
                }
                else
                {
                    DataRow newCourse = ds_stu_course.NewRow();
                    newCourse["StuRefNum"] = StuRefNum;
                    newCourse["CourseNumber"] = CourseNumber;
                    newCourse["SectionID"] = SectionID; ;
                    newCourse["GradeTermCode"] = GradeTermCode;
                    newCourse["CourseInfo"] = CourseInfo;
                    ds_stu_course.Rows.Add(newCourse);
                }
            }
            else // additional info
            {
                if (row.Length != 0)
                {
                    if (row[0]["Score"].ToString() == "99996")
                    {
                        DataRow newCourse = ds_stu_course.NewRow();
                        newCourse["StuRefNum"] = StuRefNum;
                        newCourse["CourseNumber"] = CourseNumber;
                        newCourse["SectionID"] = SectionID;
                        newCourse["GradeTermCode"] = GradeTermCode;
                        newCourse["CourseInfo"] = CourseInfo;
                        ds_stu_course.Rows.Add(newCourse);
                    }
                    if (row[0]["Score"].ToString() == "99995")
                    {
                        DataRow newCourse = ds_stu_course.NewRow();
                        newCourse["StuRefNum"] = StuRefNum;
                        newCourse["CourseNumber"] = CourseNumber;
                        newCourse["SectionID"] = SectionID;
                        newCourse["GradeTermCode"] = GradeTermCode;
                        newCourse["CourseInfo"] = CourseInfo;
                        ds_stu_course.Rows.Add(newCourse);
                    }
                }
            }
        }

        // The item relation later makes student, course, section and term a unique key on this
        // table, so those four values must not repeat after this call.
        ds_stu_course = GalmeNia.Common_thread_safe.SelectDistinct(ds_stu_course, new string[] { "StuRefNum" , "CourseNumber" , "SectionID" , "GradeTermCode" , "CourseInfo" });

        // Item table: one row per reported item, with the label shown in the Score column.
        var ds_stu_course_assgn = new DataTable();
        var dc_stu_course_assgn = new DataColumn();
        //---------
        dc_stu_course_assgn = new DataColumn();
        dc_stu_course_assgn.DataType = System.Type.GetType("System.Int64");
        dc_stu_course_assgn.ColumnName = "StuRefNum";
        ds_stu_course_assgn.Columns.Add(dc_stu_course_assgn);
        //---------
        dc_stu_course_assgn = new DataColumn();
        dc_stu_course_assgn.DataType = System.Type.GetType("System.Int32");
        dc_stu_course_assgn.ColumnName = "CourseNumber";
        ds_stu_course_assgn.Columns.Add(dc_stu_course_assgn);
        //---------
        dc_stu_course_assgn = new DataColumn();
        dc_stu_course_assgn.DataType = System.Type.GetType("System.Int32");
        dc_stu_course_assgn.ColumnName = "SectionID";
        ds_stu_course_assgn.Columns.Add(dc_stu_course_assgn);
        //---------
        dc_stu_course_assgn = new DataColumn();
        dc_stu_course_assgn.DataType = System.Type.GetType("System.Int32");
        dc_stu_course_assgn.ColumnName = "GradeTermCode";
        ds_stu_course_assgn.Columns.Add(dc_stu_course_assgn);
        //---------
        dc_stu_course_assgn = new DataColumn();
        dc_stu_course_assgn.DataType = System.Type.GetType("System.String");
        dc_stu_course_assgn.ColumnName = "CategoryName";
        ds_stu_course_assgn.Columns.Add(dc_stu_course_assgn);
        //---------
        dc_stu_course_assgn = new DataColumn();
        dc_stu_course_assgn.DataType = System.Type.GetType("System.String");
        dc_stu_course_assgn.ColumnName = "AssignmentName";
        ds_stu_course_assgn.Columns.Add(dc_stu_course_assgn);
        //---------
        dc_stu_course_assgn = new DataColumn();
        // AssignmentDateSort keeps the real date for ordering, while AssignmentDate holds only the
        // display text.
        dc_stu_course_assgn.DataType = System.Type.GetType("System.DateTime");
        dc_stu_course_assgn.ColumnName = "AssignmentDateSort";
        ds_stu_course_assgn.Columns.Add(dc_stu_course_assgn);
        //---------
        dc_stu_course_assgn = new DataColumn();
        dc_stu_course_assgn.DataType = System.Type.GetType("System.String");
        dc_stu_course_assgn.ColumnName = "AssignmentDate";
        ds_stu_course_assgn.Columns.Add(dc_stu_course_assgn);
        //---------
        dc_stu_course_assgn = new DataColumn();
        dc_stu_course_assgn.DataType = System.Type.GetType("System.String");
        dc_stu_course_assgn.ColumnName = "Score";
        ds_stu_course_assgn.Columns.Add(dc_stu_course_assgn);
        //------------
        var dt_3 = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
            "SELECT DISTINCT st.StuRefNum , cat.CategoryID , cat.CategoryName , cat.CourseNumber , cat.SectionID , cat.GradeTermCode , ass.AssignmentID , ass.AssignmentName , ass.AssignmentDate AS AssignmentDateSort, CONCAT('(', Date_Format(ass.AssignmentDate, '%m/%d/%Y'), ')') AS AssignmentDate , '  ' AS Score " +
            "FROM " + TableStudents + " st " +
            "JOIN " + TableGradebookGrades + " g ON st.StuRefNum = g.StuRefNum " +
            "JOIN " + TableGradebookCategories  + " cat ON g.CourseNumber = cat.CourseNumber AND g.SectionID = cat.SectionID " +
            "JOIN " + TableGradebookAssignments  + " ass ON cat.CategoryID = ass.CategoryID " +
            "WHERE (" + WhereClause + ") " +
                   "AND cat.IsSingleAssignmentCategory = 0 " +
                   "AND (ass.AssignmentDate <= '" + AssignmentDateHTML + "' OR ass.AssignmentDate IS NULL) " +
                   "AND g.IsStudentStillInClass = 1 " +
                   "AND cat.IsExtraCredit = 0 " +
            "UNION " +
            "SELECT DISTINCT st.StuRefNum , cat.CategoryID , cat.CategoryName , cat.CourseNumber , cat.SectionID , cat.GradeTermCode , 0 AS AssignmentID , cat.CategoryName AS AssignmentName, cat.CategoryDate AS AssignmentDateSort , CONCAT('(', Date_Format(cat.CategoryDate, '%m/%d/%Y'), ')') AS AssignmentDate , '  ' AS Score " +
            "FROM " + TableStudents + " st " +
            "JOIN " + TableGradebookGrades + " g ON st.StuRefNum = g.StuRefNum " +
            "JOIN " + TableGradebookCategories  + " cat ON g.CourseNumber = cat.CourseNumber AND g.SectionID = cat.SectionID " +
            "WHERE (" + WhereClause + ") " +
                   "AND (cat.CategoryDate <= '" + AssignmentDateHTML + "' OR cat.CategoryDate IS NULL) " +
                   "AND g.IsStudentStillInClass = 1 " +
                   "AND cat.IsExtraCredit = 0 " +
                   "AND cat.IsSingleAssignmentCategory = 1;");

        // dt_3 lists each student's candidate items with names and dates. Single-item categories
        // appear under their own name and date with AssignmentID 0. Date_Format renders a date as
        // (mm/dd/yyyy), and CONCAT yields null for undated items. Each row is then checked against
        // ds_scores as in the two loops above.
        for (int i = 0; i < dt_3.Rows.Count; i++)
        {
            var StuRefNum = Convert.ToInt64(dt_3.Rows[i]["StuRefNum"]);
            var CourseNumber = Convert.ToInt32(dt_3.Rows[i]["CourseNumber"]);
            var SectionID = Convert.ToInt32(dt_3.Rows[i]["SectionID"]);
            var GradeTermCode = Convert.ToInt32(dt_3.Rows[i]["GradeTermCode"]);
            var CategoryID = Convert.ToInt32(dt_3.Rows[i]["CategoryID"]);
            var AssignmentID = Convert.ToInt32(dt_3.Rows[i]["AssignmentID"]);
            var CategoryName = dt_3.Rows[i]["CategoryName"].ToString();
            var AssignmentName = dt_3.Rows[i]["AssignmentName"].ToString();
            var AssignmentDate = dt_3.Rows[i]["AssignmentDate"].ToString();
            var Score = "";
            DataRow[] row = ds_scores.Select("StuRefNum = " + StuRefNum.ToString() + " AND CategoryID = " + CategoryID.ToString() + " AND AssignmentID = " + AssignmentID.ToString());

            if (Convert.ToInt16(rlbl_SelectMissing.SelectedValue) == 0) // missing assignments
            {
                if (row.Length != 0)
                {
                    // Each marker maps to its display label: 99998 to LX, 99997 to LI, 99996 to M
                    // and 99995 to MI; an item with no score row gets a dot.
                    if (row[0]["Score"].ToString() == "99998")
                    {
                        Score = "LX";
                        DataRow newScore = ds_stu_course_assgn.NewRow();
                        newScore["StuRefNum"] = StuRefNum;
                        newScore["CourseNumber"] = CourseNumber;
                        newScore["SectionID"] = SectionID;
                        newScore["GradeTermCode"] = GradeTermCode;
                        newScore["CategoryName"] = CategoryName;
                        newScore["AssignmentName"] = AssignmentName;
                        // The sort date is copied straight from the query row, so an undated item
                        // keeps DBNull instead of being turned into text.
                        newScore["AssignmentDateSort"] = dt_3.Rows[i]["AssignmentDateSort"];
                        newScore["AssignmentDate"] = AssignmentDate;
                        newScore["Score"] = Score;
                        ds_stu_course_assgn.Rows.Add(newScore);
                    }
                    if (row[0]["Score"].ToString() == "99997")
                    {
                        Score = "LI";
                        DataRow newScore = ds_stu_course_assgn.NewRow();
                        newScore["StuRefNum"] = StuRefNum;
                        newScore["CourseNumber"] = CourseNumber;
                        newScore["SectionID"] = SectionID;
                        newScore["GradeTermCode"] = GradeTermCode;
                        newScore["CategoryName"] = CategoryName;
                        newScore["AssignmentName"] = AssignmentName;
                        newScore["AssignmentDateSort"] = dt_3.Rows[i]["AssignmentDateSort"];
                        newScore["AssignmentDate"] = AssignmentDate;
                        newScore["Score"] = Score;
                        ds_stu_course_assgn.Rows.Add(newScore);
                    }
                    if (row[0]["Score"].ToString() == "99996")
                    {
                        Score = "M";
                        DataRow newScore = ds_stu_course_assgn.NewRow();
                        newScore["StuRefNum"] = StuRefNum;
                        newScore["CourseNumber"] = CourseNumber;
                        newScore["SectionID"] = SectionID;
                        newScore["GradeTermCode"] = GradeTermCode;
                        newScore["CategoryName"] = CategoryName;
                        newScore["AssignmentName"] = AssignmentName;
                        newScore["AssignmentDateSort"] = dt_3.Rows[i]["AssignmentDateSort"];
                        newScore["AssignmentDate"] = AssignmentDate;
                        newScore["Score"] = Score;
                        ds_stu_course_assgn.Rows.Add(newScore);
                    }
                    if (row[0]["Score"].ToString() == "99995")
                    {
                        Score = "MI";
                        DataRow newScore = ds_stu_course_assgn.NewRow();
                        newScore["StuRefNum"] = StuRefNum;
                        newScore["CourseNumber"] = CourseNumber;
                        newScore["SectionID"] = SectionID;
                        newScore["GradeTermCode"] = GradeTermCode;
                        newScore["CategoryName"] = CategoryName;
                        newScore["AssignmentName"] = AssignmentName;
                        newScore["AssignmentDateSort"] = dt_3.Rows[i]["AssignmentDateSort"];
                        newScore["AssignmentDate"] = AssignmentDate;
                        newScore["Score"] = Score;
                        ds_stu_course_assgn.Rows.Add(newScore);
                    }
                }
                else
                {
                    Score = ".";
                    DataRow newScore = ds_stu_course_assgn.NewRow();
                    newScore["StuRefNum"] = StuRefNum;
                    newScore["CourseNumber"] = CourseNumber;
                    newScore["SectionID"] = SectionID;
                    newScore["GradeTermCode"] = GradeTermCode;
                    newScore["CategoryName"] = CategoryName;
                    newScore["AssignmentName"] = AssignmentName;
                    newScore["AssignmentDateSort"] = dt_3.Rows[i]["AssignmentDateSort"];
                    newScore["AssignmentDate"] = AssignmentDate;
                    newScore["Score"] = Score;
                    ds_stu_course_assgn.Rows.Add(newScore);
                }
            }
            else  // additional info
            {
                // Only the M and MI labels can appear in this mode.
                if (row.Length != 0)
                {
                    if (row[0]["Score"].ToString() == "99996")
                    {
                        Score = "M";
                        DataRow newScore = ds_stu_course_assgn.NewRow();
                        newScore["StuRefNum"] = StuRefNum;
                        newScore["CourseNumber"] = CourseNumber;
                        newScore["SectionID"] = SectionID;
                        newScore["GradeTermCode"] = GradeTermCode;
                        newScore["CategoryName"] = CategoryName;
                        newScore["AssignmentName"] = AssignmentName;
                        newScore["AssignmentDateSort"] = dt_3.Rows[i]["AssignmentDateSort"];
                        newScore["AssignmentDate"] = AssignmentDate;
                        newScore["Score"] = Score;
                        ds_stu_course_assgn.Rows.Add(newScore);
                    }
                    if (row[0]["Score"].ToString() == "99995")
                    {
                        Score = "MI";
                        DataRow newScore = ds_stu_course_assgn.NewRow();
                        newScore["StuRefNum"] = StuRefNum;
                        newScore["CourseNumber"] = CourseNumber;
                        newScore["SectionID"] = SectionID;
                        newScore["GradeTermCode"] = GradeTermCode;
                        newScore["CategoryName"] = CategoryName;
                        newScore["AssignmentName"] = AssignmentName;
                        newScore["AssignmentDateSort"] = dt_3.Rows[i]["AssignmentDateSort"];
                        newScore["AssignmentDate"] = AssignmentDate;
                        newScore["Score"] = Score;
                        ds_stu_course_assgn.Rows.Add(newScore);
                    }
                }
            }
        }

        // Sort students by name or ID
        DataView studentsdv = new DataView(ds_stu);

        // Sorting a DataView and calling ToTable yields a new table in the chosen order, which the
        // student repeater binds to through its default view.
        if (SortStudentID == 0)
        {
            studentsdv.Sort = "StudentName";
        }
        else
        {
            studentsdv.Sort = "StudentID";
        }
        ds_stu = studentsdv.ToTable();

        // Sort the missing assignments chronologically
        DataView assgndv = new DataView(ds_stu_course_assgn);
        // Ascending by real date; DataView puts null values first, so undated items lead each
        // course's list.
        assgndv.Sort = "AssignmentDateSort";

        // Sorting before the relation is built means each course's child rows come from a table
        // already in date order.
        ds_stu_course_assgn = assgndv.ToTable();

        //============================================================

        // Two parent-child relationships needed

        var ds_data = new DataSet();
        // Order matters: indexes 0, 1 and 2 below mean students, courses and items.
        ds_data.Tables.Add(ds_stu);
        ds_data.Tables.Add(ds_stu_course);
        ds_data.Tables.Add(ds_stu_course_assgn);

        // Student to course relationship
        DataRelation rs = new DataRelation("StuRefNum",
                 ds_data.Tables[0].Columns["StuRefNum"],
                 ds_data.Tables[1].Columns["StuRefNum"]);


        // StudentID-Course to Assignment relationship
        DataColumn[] parentColumnsC = new DataColumn[4];

        // Courses link to items on student, course, section and term together, so a student's
        // items in one section never appear under another section.
        parentColumnsC[0] = ds_data.Tables[1].Columns["StuRefNum"];
        parentColumnsC[1] = ds_data.Tables[1].Columns["CourseNumber"];
        parentColumnsC[2] = ds_data.Tables[1].Columns["SectionID"];
        parentColumnsC[3] = ds_data.Tables[1].Columns["GradeTermCode"];
        DataColumn[] childColumnsC = new DataColumn[4];
        childColumnsC[0] = ds_data.Tables[2].Columns["StuRefNum"];
        childColumnsC[1] = ds_data.Tables[2].Columns["CourseNumber"];
        childColumnsC[2] = ds_data.Tables[2].Columns["SectionID"];
        childColumnsC[3] = ds_data.Tables[2].Columns["GradeTermCode"];
        // The names StuRefNum and ShakeWeight are the keys CreateChildView uses in the two
        // ItemDataBound handlers; renaming a relation means changing its handler too.
        DataRelation rc = new DataRelation("ShakeWeight", parentColumnsC, childColumnsC);

        // Adding a relation also creates, by default, a unique constraint on its parent columns
        // and a foreign key constraint on its child columns. Repeated parent keys, or child rows
        // with no parent, raise an exception here.
        ds_data.Relations.Add(rs);
        ds_data.Relations.Add(rc);

        //=================

        rpt_students.DataSource = ds_data.Tables[0].DefaultView;
        // DataBind raises rpt_students_ItemDataBound for the header and each student row, which in
        // turn binds the course and item repeaters.
        rpt_students.DataBind();
        btn_print.Enabled = true;
        // The legend shows only when the candidate query returned rows and page breaks are off.
        if (dt_1.Rows.Count > 0 && !cb_page.Checked)
        {
            ph_legend.Visible = true;
        }

        // Re-renders the main update panel so the report reaches the browser in a partial
        // postback.
        update_panel_main.Update();
    }

    /// <summary>
    /// Fills the report header and, for each student row, sets the message, page break and name or
    /// ID visibility, then binds that student's courses through the StuRefNum relation.
    /// </summary>
    protected void rpt_students_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        // Settings are read from the controls on each call, so they reflect the values posted with
        // the search.
        var selStudents = Convert.ToInt32(rbl_student.SelectedValue);
        var IsPageBreak = cb_page.Checked;
        var IsExtraMessage = cb_message.Checked;

        // Header 
        if ((e.Item.ItemType == ListItemType.Header))
        {
            Label lbl_summary_title;
            lbl_summary_title = (Label)e.Item.FindControl("lbl_summary_title");
            Label lbl_summary_school;
            lbl_summary_school = (Label)e.Item.FindControl("lbl_summary_school");
            Label lbl_summary_date;
            lbl_summary_date = (Label)e.Item.FindControl("lbl_summary_date");
            Label lbl_report_contents;
            lbl_report_contents = (Label)e.Item.FindControl("lbl_report_contents");

            lbl_summary_title.Text = "Missing Scores for " + AldaTor.Gradebook.GetSessionObj("DefaultTermCodeDesc").ToString();
            lbl_summary_school.Text = Lic_Specs.CurrentBuildingSpecs().lic_Name;
            // The header date is today's server date as full month name, day and year.
            lbl_summary_date.Text = DateTime.Today.ToString("MMMM") + " " + DateTime.Today.Day.ToString() + ", " + DateTime.Today.Year.ToString();
            // Shows the date exactly as typed in txt_date, not the reformatted value the queries
            // use.
            lbl_report_contents.Text = "Includes only assignments with dates on or before " + txt_date.Text + ".";
            
        }

        // Page break and additional message
        if ((e.Item.ItemType == ListItemType.Item) | (e.Item.ItemType == ListItemType.AlternatingItem))
        {
            Label lbl_student_name;
            Label lbl_student_name_data;
            Label lbl_student_id;
            Label lbl_student_id_data;
            PlaceHolder ph_page;
            PlaceHolder ph_message;
            Label lbl_message;

            lbl_student_name = (Label)e.Item.FindControl("lbl_student_name");
            lbl_student_name_data = (Label)e.Item.FindControl("lbl_student_name_data");
            lbl_student_id = (Label)e.Item.FindControl("lbl_student_id");
            lbl_student_id_data = (Label)e.Item.FindControl("lbl_student_id_data");
            ph_page = (PlaceHolder)e.Item.FindControl("ph_page_break");
            ph_message = (PlaceHolder)e.Item.FindControl("ph_extra_message");
            lbl_message = (Label)e.Item.FindControl("lbl_extra_message");

            // The same extra message is copied into every student block, so each student's section
            // carries it.
            if (IsExtraMessage)
            {
                ph_message.Visible = true;
                lbl_message.Text = txt_message.Text;
            }
            else
            {
                ph_message.Visible = false;
            }

            // With cb_page on, each student block gets its own page break placeholder.
            if (IsPageBreak)
            {
                ph_page.Visible = true;
            }
            else
            {
                ph_page.Visible = false;
            }

            // Matches the sort choice: students sorted by name show the name, students sorted by
            // ID show the ID.
            if (selStudents == 0)
            {
                lbl_student_name.Visible = true;
                lbl_student_name_data.Visible = true;
                lbl_student_id.Visible = false;
                lbl_student_id_data.Visible = false;
            }
            else
            {
                lbl_student_name.Visible = false;
                lbl_student_name_data.Visible = false;
                lbl_student_id.Visible = true;
                lbl_student_id_data.Visible = true;
            }

            // CreateChildView with the relation name returns only this student's rows from the
            // course table, which become the nested repeater's data source.
            var ChildView = ((DataRowView)e.Item.DataItem).CreateChildView("StuRefNum");
            Repeater rpt_courses = (Repeater)e.Item.FindControl("rpt_courses");
            rpt_courses.DataSource = ChildView;
            rpt_courses.DataBind();
        }
    }

    /// <summary>
    /// For each course row, prefixes the bound course text and binds the item repeater to that
    /// course's items through the ShakeWeight relation.
    /// </summary>
    protected void rpt_courses_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        if ((e.Item.ItemType == ListItemType.Item) | (e.Item.ItemType == ListItemType.AlternatingItem))
        {
            Label CourseInfo = (Label)e.Item.FindControl("lbl_course_info");
            // ItemDataBound fires after the item's own binding, so the label already holds the
            // course text that is prefixed here.
            string CourseSection = CourseInfo.Text;
            CourseInfo.Text = "Missing scores in " + CourseSection;

            var ChildView = ((DataRowView)e.Item.DataItem).CreateChildView("ShakeWeight");
            Repeater rpt_assignments = (Repeater)e.Item.FindControl("rpt_assignments");
            rpt_assignments.DataSource = ChildView;
            rpt_assignments.DataBind();
        }

    }

    /// <summary>
    /// Switching between course and student mode re-runs ManageSelect, which resets that mode's
    /// controls.
    /// </summary>
    protected void rbl_select_SelectedIndexChanged(object sender, EventArgs e)
    {
        ManageSelect();

    }

    /// <summary>
    /// Shows the controls for the chosen mode. R clears the hand-picked student list each time. C
    /// reloads the teacher's sections and shows either the course list panel or the no-courses
    /// panel. Any other value changes nothing.
    /// </summary>
    protected void ManageSelect()
    {
        var rblsel = rbl_select.SelectedValue.ToString();

        switch (rblsel)
        {
            case "R":  // Searching for students
                ph_random.Visible = true;
                ph_course.Visible = false;
                cb_select_all.Checked = false;
                lbox_student_sub.Items.Clear();
                break;

            case "C":  // Searching for course sections
                ph_random.Visible = false;
                ph_course.Visible = true;
                cb_select_all.Checked = false;
                LoadTeacherCourseSections();
                if (lbox_courses.Items.Count < 1) // no courses loaded
                {
                    pnl_courses_loaded_NOT.Visible = true;
                    pnl_courses_loaded.Visible = false;
                }
                else // course loaded
                {
                    pnl_courses_loaded_NOT.Visible = false;
                    pnl_courses_loaded.Visible = true;
                }
                break;
        }

    }

    /// <summary>
    /// Returns the students the current teacher can pick in the current building, filtered by name
    /// or ID text. These are students in sections the teacher teaches or shares with access flag 2,
    /// plus students whose first or second homeroom is the teacher. limit is SQL text appended at
    /// the end, such as LIMIT 150, or empty.
    /// </summary>
    protected DataTable LoadStudents(string limit, string filterString)
    {
        var TableStudents = SqlTableDefinitions.GetAYearTablename("Students");
        var TableCourseSections = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections");
        var TableScheduleGrades = SqlTableDefinitions.GetAYearTablename("ScheduleGrades");
        var QString = "";
        var TeacherNumber = AldaTor.Gradebook.GetCurrentTeacherNum();
        var filterCondition = "";


        // With no filter the limit is replaced: 500 rows if a limit was passed, 100000 if not.
        // With a filter the passed limit stands, so an empty limit with a filter, as
        // IsStudentInTeacherList passes, returns every match.
        if (filterString.Length == 0 & limit.Length > 0) // choose a student, limit applies
        {
            limit = "LIMIT 500";  // denotes that a filter was not chosen
        }
        else if (filterString.Length == 0 & limit.Length == 0) // multiple students dropdown, show all options or until timeout
        {
            limit = "LIMIT 100000";  // denotes that a filter was not chosen
        }

        // The filter is cleaned and then escaped for MySQL before it goes into two LIKE patterns.
        filterString = GalmeNia.Common_thread_safe.StringCleaner(filterString);
        filterString = MySql.Data.MySqlClient.MySqlHelper.EscapeString(filterString ?? "");
        // The name pattern is Last, First Middle followed by *, so text found anywhere in the name
        // or the ID matches; typing mi matches any last name containing mi.
        filterCondition = " AND (CONCAT(LastName, ', ', FirstName, ' ', IFNULL(MiddleName, ''), '*') LIKE '%" + filterString + "%' " +
                                 "OR StudentID LIKE '%" + filterString + "%')";

        // FullName adds * after the names of students whose IsMember is not 1. StudentID is cast
        // to text so IsStudentInTeacherList can compare it as a string.
        QString = "SELECT CAST(s.StudentID AS CHAR) AS StudentID , s.StuRefNum , s.LastName , s.FirstName , s.MiddleName , (CASE WHEN s.IsMember = 1 THEN CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) " +
                   "ELSE CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, ''), '*') END) AS FullName , s.IsMember , s.Grade , CAST((CASE WHEN s.Grade=98 THEN 'Adult' ELSE s.Grade END) AS CHAR) AS DisplayGrade " +
                   "FROM " + TableStudents + " s " +
                   "JOIN " + TableScheduleGrades + " sg ON sg.StuRefNum = s.StuRefNum " +
                   "JOIN " + TableCourseSections + " cs ON cs.CourseNum = sg.Courses AND cs.SectionID = sg.Sections " +
                   "WHERE s.DbBuildingNumber = " + Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number).ToString() + " " +
                         "AND s.Grade <> 98 ";
        // GROUP BY StuRefNum keeps one row per student within each branch even when the student
        // shares several sections with the teacher; UNION then drops rows both branches return.
        QString = QString +
                         "AND (cs.Teacher = " + TeacherNumber.ToString() + " OR (cs.AdditionalTeacher1 = " + TeacherNumber.ToString() + " AND cs.Teacher2GradebookAccess = 2)) " + filterCondition +
                   " GROUP BY s.StuRefNum " +
                   "UNION " +
                   "SELECT CAST(StudentID AS CHAR) AS StudentID , s.StuRefNum , s.LastName , s.FirstName , s.MiddleName , (CASE WHEN s.IsMember = 1 THEN CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) " +
                   "ELSE CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, ''), '*') END) AS FullName , s.IsMember , s.Grade , CAST((CASE WHEN s.Grade=98 THEN 'Adult' ELSE s.Grade END) AS CHAR) AS DisplayGrade " +
                   "FROM " + TableStudents + " s " +
                   "WHERE s.DbBuildingNumber = " + Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number).ToString() + " " +
                         "AND s.Grade <> 98 ";
        // ORDER BY and LIMIT after the last branch apply to the whole union; REPLACE strips
        // apostrophes, so O'Neil sorts as ONeil.
        QString = QString +
                         "AND (s.Homeroom = " + TeacherNumber.ToString() + " OR s.Homeroom2 = " + TeacherNumber.ToString() + ") " + filterCondition +
                   " GROUP BY StuRefNum ORDER BY REPLACE(LastName, '''', ''), FirstName, MiddleName " + limit + ";";

        return TelmeLio.DataAccess.RunSqlQuerywithDataTable(QString);
    }

    /// <summary>
    /// Runs as the user types in the combo box and lists matching students by FullName, with
    /// StudentID as the value. The list holds up to 150 matches, or 500 when the cleaned text is
    /// empty.
    /// </summary>
    protected void wc_students_ItemsRequested(object sender, Telerik.Web.UI.RadComboBoxItemsRequestedEventArgs e)
    {
        short StudentSearchLimit = 150;
        var limit = "LIMIT " + StudentSearchLimit.ToString();
        DataTable StudentList = LoadStudents(limit, GalmeNia.Common_thread_safe.StringCleaner(e.Text));
        wc_students.DataTextField = "FullName";
        wc_students.DataValueField = "StudentID";
        wc_students.DataSource = StudentList;
        wc_students.DataBind();
    }

    protected void wc_students_SelectedIndexChanged(object o, Telerik.Web.UI.RadComboBoxSelectedIndexChangedEventArgs e)
    {
        // add the students chosen to the lbox_student lsit (sub)
        var Student_Value = wc_students.SelectedValue;
        // The chosen ID is checked again against the teacher's own students before it is added.
        // The same student can be added twice, and the IN list then simply repeats the ID.
        if (Student_Value != "" && IsStudentInTeacherList(Student_Value)) // not the message box
        {
            var li = new ListItem();
            li.Value = Student_Value;
            li.Text = wc_students.Text;
            lbox_student_sub.Items.Add(li);
            lbox_student_sub.DataBind();
        }
        // The combo box is cleared and refocused so the next student can be typed at once.
        wc_students.Text = "";
        wc_students.Focus();
    }

    /// <summary>
    /// Looks up the ID through LoadStudents with no limit and returns true only on an exact text
    /// match, since the LIKE filter also returns students whose name or ID merely contains the
    /// text.
    /// </summary>
    private bool IsStudentInTeacherList(string studentID)
    {
        DataTable StudentList = LoadStudents("", studentID);
        foreach (DataRow dr in StudentList.Rows)
        {
            if (Convert.ToString(dr["StudentID"]) == studentID)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Clicking a student in the list removes that student. A new ListItem works with Remove
    /// because ListItem equality compares Value and Text, so the first item with the same ID and
    /// name is removed.
    /// </summary>
    protected void lbox_student_sub_SelectedIndexChanged(object sender, EventArgs e)
    {
        var li = new ListItem();
        li.Value = lbox_student_sub.SelectedItem.Value;    // A grid row that was chosen for deletion via select button on grid row
        li.Text = lbox_student_sub.SelectedItem.Text;
        lbox_student_sub.Items.Remove(li);
    }


}
