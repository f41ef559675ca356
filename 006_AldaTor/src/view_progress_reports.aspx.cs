/*
 * Lets a teacher look up a student, list that student's classes and open stored progress report
 * HTML for a chosen entry. On the first request Page_Load checks the license and substitute
 * access, sets the checkbox defaults and shows ph_all_students only when the admin settings allow
 * it. Typing in wc_students calls LoadStudents, which builds one MySQL UNION query from the two
 * checkboxes, the current teacher number and the typed text. Picking a student stores its
 * StuRefNum and name in fields for that request, binds the class list and clears any shown report.
 * rpt_schedule_OnItemDataBound then picks which label of each column pair is visible. A link
 * command loads report rows into rpt_progress, and the object-taking helpers turn bound values
 * into display text.
 */
using System;
using System.Data;
using System.Web.UI;
using System.Web.UI.WebControls;
using Telerik.Web.UI;
using GalmeNia = BririVio.Common_thread_safe;
using TelmeLio = BririVio.DataAccess;
using AldaTor = BririVio.Gradebook;
using DorneNia = BririVio.Grades;
using Lic_Specs = TS_License_Specs.License_Specs;


public partial class view_progress_reports : System.Web.UI.Page
{
    /// <summary>
    /// Set by wc_students_SelectedIndexChanged. A plain field on the page instance lasts only for
    /// one request, so it is null on any postback where no student was just chosen.
    /// </summary>
    private string sturefnum;
    /// <summary>
    /// Holds "LastName, FirstName" from the same lookup as sturefnum, with the same one-request
    /// lifetime.
    /// </summary>
    private string studentname;

    /// <summary>
    /// Setup runs only on the first request. Later postbacks leave the checkboxes and buttons as
    /// the handlers set them.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!(IsPostBack))
        {
            // Response.Redirect with one argument ends the response, so nothing below runs once
            // the license hides the homeroom module.
            if (Lic_Specs.IsHideHomeroomModuleInTeacherSWClient())
            {
                Response.Redirect("~/Default.aspx");
            }
            // A session with SubstituteNumber above 0 goes to NotAuth.aspx unless
            // IsSubstituteGradebookAccess is true. A missing key converts to 0 or false, so a
            // session without SubstituteNumber passes, while a positive SubstituteNumber without
            // the access key is redirected.
            if ((Convert.ToInt32(Session["SubstituteNumber"]) > 0) && (Convert.ToBoolean(Session["IsSubstituteGradebookAccess"]) == false))
            {
                System.Web.HttpContext.Current.Response.Redirect("~/NotAuth.aspx");
            }

            wc_students.Enabled = true;

            // LoadStudents reads these two checkboxes on every lookup. The defaults mean only the
            // current teacher's students are listed, and only rows with IsMember = 1.
            cb_all_students.Checked = false;
            cb_active_students_only.Checked = true;
            // Decides from the admin settings whether ph_all_students is shown.
            CheckForTeacherAccess();

            // The class print button is enabled once a student is chosen, and the progress print
            // button once a report query returns rows.
            btn_print_classes.Enabled = false;
            btn_print_progress.Enabled = false;

            // This will clear the report
            update_panel_progress.Update();
        }
    }

    /// <summary>
    /// LoadStudents reads cb_all_students.Checked directly, so the new state takes effect on the
    /// next items request from wc_students.
    /// </summary>
    protected void cb_all_students_OnCheckChanged(object sender, EventArgs e)
    {
        var is_checked = cb_all_students.Checked;
    }

    /// <summary>
    /// Like the all-students box, this state is read by LoadStudents on the next lookup and decides
    /// whether "AND s.IsMember = 1" is added.
    /// </summary>
    protected void cb_active_students_only_OnCheckChanged(object sender, EventArgs e)
    {
        var is_checked = cb_active_students_only.Checked;
    }

    /// <summary>
    /// Returns StudentID, StuRefNum, the name parts, FullName, IsMember, Grade and DisplayGrade for
    /// students of the current building, excluding grade 98. The rows are filtered by the
    /// checkboxes and by filterString, sorted by name and capped by limit.
    /// </summary>
    protected DataTable LoadStudents(string limit, string filterString)
    {
        // Students and ScheduleGrades come from year tables, while Courses and CourseSections come
        // from year-and-building tables.
        string tsTableName_Students = SqlTableDefinitions.GetAYearTablename("Students");
        string tsTableName_Courses = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");
        string tsTableName_CourseSections = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections");
        string tsTableName_ScheduleGrades = SqlTableDefinitions.GetAYearTablename("ScheduleGrades");

        // Only the teacher-restricted branch uses this number, to match section teachers and
        // homerooms.
        int teacherNumber = AldaTor.Gradebook.GetCurrentTeacherNum();

        string SQLCommand = "";


        // Setup the runtime options
        if ((filterString.Length == 0) && (limit.Length > 0))
        {
            // The combo box always passes "LIMIT 150". Empty typed text therefore becomes LIMIT
            // 500, and typed text keeps LIMIT 150.
            limit = "LIMIT 500";
        }
        else if ((filterString.Length == 0) && (limit.Length == 0))
        {
            // Reached only when both values are empty. When filter text is present, the caller's
            // limit is used as passed, even if it is empty.
            limit = "LIMIT 100000";
        }



        // Cleaned here as well as by the combo box caller, before the text is spliced into both
        // LIKE patterns below.
        filterString = GalmeNia.Common_thread_safe.StringCleaner(filterString);
        // The name pattern always ends in '*'. For example, LastName X, FirstName Y and no middle
        // name give "X, Y *", which "X, Y" matches. The same text is also matched against
        // StudentID. Empty text makes both patterns '%%', which matches any non-null value.
        string filterStringSQL = " AND ( CONCAT( LastName, ', ', FirstName, ' ', IFNULL( MiddleName, '' ), '*' ) " +
                  "LIKE '%" + filterString + "%' OR StudentID LIKE '%" + filterString + "%') ";

        // Added to both halves of whichever UNION is built, so non-members are dropped from both
        // parts.
        string activeStudentFilter = "";
        if (this.cb_active_students_only.Checked)
        {
            activeStudentFilter = "AND s.IsMember = 1 ";
        }

        // When cb_all_students is checked, the first SELECT takes building students with any
        // schedule row in a matching course section, and the second takes every building student.
        // The union is then all students of the building except grade 98. When it is unchecked,
        // the first half keeps students in sections where the teacher is Teacher, or is
        // AdditionalTeacher1 with Teacher2GradebookAccess = 2. The second half adds students whose
        // Homeroom or Homeroom2 equals the teacher number.
        if (this.cb_all_students.Checked)
            SQLCommand = "SELECT CAST(s.StudentID AS CHAR) AS StudentID , s.StuRefNum , s.LastName , s.FirstName , s.MiddleName , (CASE WHEN s.IsMember = 1 THEN CONCAT( s.LastName, ', ', s.FirstName, ' ', IFNULL( s.MiddleName, '' ) ) ELSE CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL( s.MiddleName, '' ), '*') END) AS FullName , s.IsMember , s.Grade , CAST((CASE WHEN s.Grade=98 THEN 'Adult' ELSE s.Grade END) AS CHAR) AS DisplayGrade FROM " + tsTableName_Students + " s JOIN " + tsTableName_ScheduleGrades + " sg ON sg.StuRefNum = s.StuRefNum JOIN " + tsTableName_CourseSections + " cs ON cs.CourseNum = sg.Courses AND cs.SectionID = sg.Sections WHERE s.DbBuildingNumber = " + Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number).ToString() + " AND s.Grade <> 98 " + activeStudentFilter + " " + filterStringSQL + " GROUP BY s.StuRefNum " +
                             "UNION " +
                             "SELECT CAST(StudentID AS CHAR) AS StudentID , s.StuRefNum , s.LastName , s.FirstName , s.MiddleName , (CASE WHEN s.IsMember = 1 THEN CONCAT( s.LastName, ', ', s.FirstName, ' ', IFNULL( s.MiddleName, '' ) ) ELSE CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL( s.MiddleName, '' ), '*') END) AS FullName , s.IsMember , s.Grade , CAST((CASE WHEN s.Grade=98 THEN 'Adult' ELSE s.Grade END) AS CHAR) AS DisplayGrade FROM " + tsTableName_Students + " s WHERE s.DbBuildingNumber = " + Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number).ToString() + " AND s.Grade <> 98 " + activeStudentFilter + " " + filterStringSQL + " GROUP BY StuRefNum ORDER BY REPLACE( LastName, '''', '' ), FirstName, MiddleName " + limit + ";";
        else
            SQLCommand = "SELECT CAST(s.StudentID AS CHAR) AS StudentID , s.StuRefNum , s.LastName , s.FirstName , s.MiddleName , (CASE WHEN s.IsMember = 1 THEN CONCAT( s.LastName, ', ', s.FirstName, ' ', IFNULL( s.MiddleName, '' ) ) ELSE CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL( s.MiddleName, '' ), '*') END) AS FullName , s.IsMember , s.Grade , CAST((CASE WHEN s.Grade=98 THEN 'Adult' ELSE s.Grade END) AS CHAR) AS DisplayGrade FROM " + tsTableName_Students + " s JOIN " + tsTableName_ScheduleGrades + " sg ON sg.StuRefNum = s.StuRefNum JOIN " + tsTableName_CourseSections + " cs ON cs.CourseNum = sg.Courses AND cs.SectionID = sg.Sections WHERE s.DbBuildingNumber = " + Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number).ToString() + " AND s.Grade <> 98 " + activeStudentFilter + " " +
                             "AND (cs.Teacher = " + teacherNumber.ToString() + " OR (cs.AdditionalTeacher1 = " + teacherNumber.ToString() + " AND cs.Teacher2GradebookAccess = 2)) " + filterStringSQL + " GROUP BY s.StuRefNum " +
                             "UNION " +
                             "SELECT CAST(StudentID AS CHAR) AS StudentID , s.StuRefNum , s.LastName , s.FirstName , s.MiddleName , (CASE WHEN s.IsMember = 1 THEN CONCAT( s.LastName, ', ', s.FirstName, ' ', IFNULL( s.MiddleName, '' ) ) ELSE CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL( s.MiddleName, '' ), '*') END) AS FullName , s.IsMember , s.Grade , CAST((CASE WHEN s.Grade=98 THEN 'Adult' ELSE s.Grade END) AS CHAR) AS DisplayGrade FROM " + tsTableName_Students + " s WHERE s.DbBuildingNumber = " + Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number).ToString() + " AND s.Grade <> 98 " + activeStudentFilter + " " +
                             "AND (s.Homeroom = " + teacherNumber.ToString() + " OR s.Homeroom2 = " + teacherNumber.ToString() + ") " + filterStringSQL + " GROUP BY StuRefNum ORDER BY REPLACE( LastName, '''', '' ), FirstName, MiddleName " + limit + ";";

        // Both halves select the same columns, so UNION drops rows found by both. ORDER BY and the
        // limit apply to the combined result. Sorting removes apostrophes from LastName first.
        // FullName gets a trailing '*' whenever IsMember is not 1.
        return TelmeLio.DataAccess.RunSqlQuerywithDataTable(SQLCommand);
    }


    /// <summary>
    /// Telerik raises this while the user types in wc_students with load-on-demand. e.Text is the
    /// typed text, and the result replaces the drop-down items.
    /// </summary>
    protected void wc_student_ItemsRequested(object sender, RadComboBoxItemsRequestedEventArgs e)
    {
        // Convert.ToInt16(150).ToString() is "150", so this is always "LIMIT 150" before
        // LoadStudents adjusts it.
        string limit = "LIMIT " + Convert.ToInt16(150).ToString();

        DataTable students = this.LoadStudents(limit, GalmeNia.Common_thread_safe.StringCleaner(e.Text));

        // Items show FullName and carry StudentID as their value, which
        // wc_students_SelectedIndexChanged uses to find the student.
        this.wc_students.DataTextField = "FullName";
        this.wc_students.DataValueField = "StudentID";
        this.wc_students.DataSource = students;
        this.wc_students.DataBind();
    }


    /// <summary>
    /// Runs when a student is picked. It loads that student's classes into rpt_schedule, then
    /// resets the picker and the report area for the next choice.
    /// </summary>
    protected void wc_students_SelectedIndexChanged(object o, RadComboBoxSelectedIndexChangedEventArgs e)
    {
        string tsTableName_Students = SqlTableDefinitions.GetAYearTablename("Students");
        // This is the StudentID bound as DataValueField. An empty value leaves the page unchanged.
        string studentNum = this.wc_students.SelectedValue;

        if (studentNum.Length > 0)
        {
            // The StudentID is escaped with MySqlHelper.EscapeString and quoted. If several rows
            // share it, only the first is used below.
            DataTable t = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT StuRefNum, CONCAT(LastName, ', ', FirstName) AS FullName FROM " + tsTableName_Students + " WHERE StudentID='" + MySql.Data.MySqlClient.MySqlHelper.EscapeString(studentNum) + "'");
            if (t.Rows.Count > 0)
            {
                // These fields feed StudentRefNum() and StudentName() while rpt_schedule binds
                // later in this same request.
                sturefnum = t.Rows[0]["StuRefNum"].ToString();
                studentname = t.Rows[0]["FullName"].ToString();

                // Load the Class List
                DataTable dt = DorneNia.Grades.ProgressReportClassListingByStudent(sturefnum);
                // Binding a DataTable uses its DefaultView, so rows appear by PrimaryTerm, then
                // Period, then CourseName. The empty RowFilter hides no rows.
                dt.DefaultView.Sort = "PrimaryTerm, Period, CourseName";
                dt.DefaultView.RowFilter = "";

                rpt_schedule.DataSource = dt;
                rpt_schedule.DataBind();
                // Explicit Update() calls send the new markup of that panel back in the partial
                // postback.
                update_panel_classes.Update();

                // The box is cleared after each pick so the next search starts empty.
                wc_students.SelectedValue = "";
                wc_students.Text = "";

                // Binding null empties the report repeater, so a report from the previous student
                // isn't left beside the new class list.
                this.rpt_progress.DataSource = null;
                this.rpt_progress.DataBind();

                btn_print_classes.Enabled = true;

                // Refreshing the top and progress panels sends the cleared combo box and the
                // emptied report area to the browser.
                update_panel_top.Update();
                update_panel_progress.Update();
            }
        }
    }

    /// <summary>
    /// Returns the StuRefNum found earlier in this request. It is null unless a student was
    /// selected in the same request.
    /// </summary>
    protected string StudentRefNum()
    {
        return sturefnum;
    }

    /// <summary>
    /// Returns the name found with StudentRefNum, under the same one-request rule.
    /// </summary>
    protected string StudentName()
    {
        return studentname;
    }

    /// <summary>
    /// Command handler. CommandArgument, when not empty, is placed after WHERE to choose rows of
    /// the year-and-building Gradebook_ProgressReports_Publish table. An empty argument selects a
    /// one-row message instead.
    /// </summary>
    protected void LinkButton_Cmd(object sender, CommandEventArgs e)
    {
        string tsTableName_Publish = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_ProgressReports_Publish");
        string convertBlob = "";

        string SQLCommand = "";
        if (e.CommandArgument.ToString().Length > 0)
        {
            // When SqlGenericFunctions reports compression enabled, reportHTML is passed through
            // MySQL's UNCOMPRESS. Otherwise the column is read as stored.
            if (SqlGenericFunctions.IsCompressionEnabled())
            {
                convertBlob = "UNCOMPRESS(reportHTML)";
            }
            else
            {
                convertBlob = "reportHTML";
            }
            // The column is aliased back to reportHTML, so the repeater sees the same column name
            // with or without UNCOMPRESS.
            SQLCommand = "SELECT " + convertBlob + " AS reportHTML FROM " + tsTableName_Publish + " WHERE " + e.CommandArgument.ToString();
        }
        else
        {
            // A literal SELECT returns exactly one row, so the repeater shows the message rather
            // than rendering nothing.
            SQLCommand = "SELECT '<b>No progress report found.</b>' AS reportHTML";
        }

        var dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(SQLCommand);
        rpt_progress.DataSource = dt;
        rpt_progress.DataBind();

        // Worked through: the empty-argument message returns one row, so the print button is
        // enabled for it too. Only a condition that matches no rows disables the button.
        if (dt.Rows.Count > 0)
        {
            btn_print_progress.Enabled = true;
        }
        else
        {
            btn_print_progress.Enabled = false;
        }
        // Both panels are refreshed, so the print button state and the report content change
        // together.
        update_panel_button.Update();
        update_panel_progress.Update();
    }

    /// <summary>
    /// Strings pass through unchanged. Any other value is cast to byte[], the form the MySQL
    /// connector uses for BLOB columns, and read as ISO-8859-1 text. A null obj throws at GetType,
    /// and DBNull or another type throws InvalidCastException at the cast.
    /// </summary>
    protected string ConvertBLOBtoString(object obj)
    {
        string SQLResult;

        // Type.GetType("System.String") is typeof(string). The comparison is exact, so only string
        // values take this branch.
        if (obj.GetType() == System.Type.GetType("System.String"))
        {
            SQLResult = obj.ToString();
        }
        else
        {
            byte[] progressReport = (byte[])obj;
            // Converting ISO-8859-1 bytes to UTF-8 and decoding them maps each byte to the
            // character with the same code. For example, byte 0xE9 becomes é, encoded as UTF-8 C3
            // A9, which decodes back to é.
            progressReport = System.Text.Encoding.Convert(System.Text.Encoding.GetEncoding("iso-8859-1"), System.Text.Encoding.UTF8, progressReport);
            SQLResult = System.Text.Encoding.UTF8.GetString(progressReport);
        }
        return SQLResult;
    }

    /// <summary>
    /// Adds a percent sign only to non-empty text, so 85 becomes "85%". DBNull.ToString() is empty,
    /// so a NULL column stays blank rather than showing a lone "%".
    /// </summary>
    protected string FormatPct(object obj)
    {
        string result = obj.ToString();
        if (result.Length > 0)
        {
            result = result + "%";
        }
        return result;
    }

    /// <summary>
    /// Same rule with " = " appended, so 42 becomes "42 = ". Empty or NULL values stay empty.
    /// </summary>
    protected string FormatPoints(object obj)
    {
        string result = obj.ToString();
        if (result.Length > 0)
        {
            result = result + " = ";
        }
        return result;
    }

    /// <summary>
    /// Prefixes non-empty text with an HTML line break so it starts on a new line when rendered.
    /// Empty text adds no break.
    /// </summary>
    protected string FormatMissing(object obj)
    {
        string result = obj.ToString();
        if (result.Length > 0)
        {
            result = " <br /> " + result;
        }
        return result;
    }

    /// <summary>
    /// For each class row, reads 34 per-column flag labels and shows exactly one of the two display
    /// labels for each column.
    /// </summary>
    protected void rpt_schedule_OnItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        // Header, footer and separator items don't hold these labels, so only data rows are
        // handled. Without this check, FindControl would return null for them.
        if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
        {
            // An empty flag label counts as false. Any other text must be "True" or "False" in any
            // letter case, or Convert.ToBoolean throws FormatException and stops binding.
            Label lbl_Col1IsGradeScaleBased = (Label)e.Item.FindControl("lbl_Col1IsGradeScaleBased");
            Boolean col1IsGradeScaleBased = false;
            if (lbl_Col1IsGradeScaleBased.Text != "") { col1IsGradeScaleBased = Convert.ToBoolean(lbl_Col1IsGradeScaleBased.Text); }

            Label lbl_Col2IsGradeScaleBased = (Label)e.Item.FindControl("lbl_Col2IsGradeScaleBased");
            Boolean col2IsGradeScaleBased = false;
            if (lbl_Col2IsGradeScaleBased.Text != "") { col2IsGradeScaleBased = Convert.ToBoolean(lbl_Col2IsGradeScaleBased.Text); }

            Label lbl_Col3IsGradeScaleBased = (Label)e.Item.FindControl("lbl_Col3IsGradeScaleBased");
            Boolean col3IsGradeScaleBased = false;
            if (lbl_Col3IsGradeScaleBased.Text != "") { col3IsGradeScaleBased = Convert.ToBoolean(lbl_Col3IsGradeScaleBased.Text); }

            Label lbl_Col4IsGradeScaleBased = (Label)e.Item.FindControl("lbl_Col4IsGradeScaleBased");
            Boolean col4IsGradeScaleBased = false;
            if (lbl_Col4IsGradeScaleBased.Text != "") { col4IsGradeScaleBased = Convert.ToBoolean(lbl_Col4IsGradeScaleBased.Text); }

            Label lbl_Col5IsGradeScaleBased = (Label)e.Item.FindControl("lbl_Col5IsGradeScaleBased");
            Boolean col5IsGradeScaleBased = false;
            if (lbl_Col5IsGradeScaleBased.Text != "") { col5IsGradeScaleBased = Convert.ToBoolean(lbl_Col5IsGradeScaleBased.Text); }

            Label lbl_Col6IsGradeScaleBased = (Label)e.Item.FindControl("lbl_Col6IsGradeScaleBased");
            Boolean col6IsGradeScaleBased = false;
            if (lbl_Col6IsGradeScaleBased.Text != "") { col6IsGradeScaleBased = Convert.ToBoolean(lbl_Col6IsGradeScaleBased.Text); }

            Label lbl_Col7IsGradeScaleBased = (Label)e.Item.FindControl("lbl_Col7IsGradeScaleBased");
            Boolean col7IsGradeScaleBased = false;
            if (lbl_Col7IsGradeScaleBased.Text != "") { col7IsGradeScaleBased = Convert.ToBoolean(lbl_Col7IsGradeScaleBased.Text); }

            Label lbl_Col8IsGradeScaleBased = (Label)e.Item.FindControl("lbl_Col8IsGradeScaleBased");
            Boolean col8IsGradeScaleBased = false;
            if (lbl_Col8IsGradeScaleBased.Text != "") { col8IsGradeScaleBased = Convert.ToBoolean(lbl_Col8IsGradeScaleBased.Text); }

            Label lbl_Col9IsGradeScaleBased = (Label)e.Item.FindControl("lbl_Col9IsGradeScaleBased");
            Boolean col9IsGradeScaleBased = false;
            if (lbl_Col9IsGradeScaleBased.Text != "") { col9IsGradeScaleBased = Convert.ToBoolean(lbl_Col9IsGradeScaleBased.Text); }

            Label lbl_Col10IsGradeScaleBased = (Label)e.Item.FindControl("lbl_Col10IsGradeScaleBased");
            Boolean col10IsGradeScaleBased = false;
            if (lbl_Col10IsGradeScaleBased.Text != "") { col10IsGradeScaleBased = Convert.ToBoolean(lbl_Col10IsGradeScaleBased.Text); }

            Label lbl_Col11IsGradeScaleBased = (Label)e.Item.FindControl("lbl_Col11IsGradeScaleBased");
            Boolean col11IsGradeScaleBased = false;
            if (lbl_Col11IsGradeScaleBased.Text != "") { col11IsGradeScaleBased = Convert.ToBoolean(lbl_Col11IsGradeScaleBased.Text); }

            Label lbl_Col12IsGradeScaleBased = (Label)e.Item.FindControl("lbl_Col12IsGradeScaleBased");
            Boolean col12IsGradeScaleBased = false;
            if (lbl_Col12IsGradeScaleBased.Text != "") { col12IsGradeScaleBased = Convert.ToBoolean(lbl_Col12IsGradeScaleBased.Text); }

            Label lbl_Col13IsGradeScaleBased = (Label)e.Item.FindControl("lbl_Col13IsGradeScaleBased");
            Boolean col13IsGradeScaleBased = false;
            if (lbl_Col13IsGradeScaleBased.Text != "") { col13IsGradeScaleBased = Convert.ToBoolean(lbl_Col13IsGradeScaleBased.Text); }

            Label lbl_Col14IsGradeScaleBased = (Label)e.Item.FindControl("lbl_Col14IsGradeScaleBased");
            Boolean col14IsGradeScaleBased = false;
            if (lbl_Col14IsGradeScaleBased.Text != "") { col14IsGradeScaleBased = Convert.ToBoolean(lbl_Col14IsGradeScaleBased.Text); }

            Label lbl_Col15IsGradeScaleBased = (Label)e.Item.FindControl("lbl_Col15IsGradeScaleBased");
            Boolean col15IsGradeScaleBased = false;
            if (lbl_Col15IsGradeScaleBased.Text != "") { col15IsGradeScaleBased = Convert.ToBoolean(lbl_Col15IsGradeScaleBased.Text); }

            Label lbl_Col16IsGradeScaleBased = (Label)e.Item.FindControl("lbl_Col16IsGradeScaleBased");
            Boolean col16IsGradeScaleBased = false;
            if (lbl_Col16IsGradeScaleBased.Text != "") { col16IsGradeScaleBased = Convert.ToBoolean(lbl_Col16IsGradeScaleBased.Text); }

            Label lbl_Col17IsGradeScaleBased = (Label)e.Item.FindControl("lbl_Col17IsGradeScaleBased");
            Boolean col17IsGradeScaleBased = false;
            if (lbl_Col17IsGradeScaleBased.Text != "") { col17IsGradeScaleBased = Convert.ToBoolean(lbl_Col17IsGradeScaleBased.Text); }

            Label lbl_Col18IsGradeScaleBased = (Label)e.Item.FindControl("lbl_Col18IsGradeScaleBased");
            Boolean col18IsGradeScaleBased = false;
            if (lbl_Col18IsGradeScaleBased.Text != "") { col18IsGradeScaleBased = Convert.ToBoolean(lbl_Col18IsGradeScaleBased.Text); }

            Label lbl_Col19IsGradeScaleBased = (Label)e.Item.FindControl("lbl_Col19IsGradeScaleBased");
            Boolean col19IsGradeScaleBased = false;
            if (lbl_Col19IsGradeScaleBased.Text != "") { col19IsGradeScaleBased = Convert.ToBoolean(lbl_Col19IsGradeScaleBased.Text); }

            Label lbl_Col20IsGradeScaleBased = (Label)e.Item.FindControl("lbl_Col20IsGradeScaleBased");
            Boolean col20IsGradeScaleBased = false;
            if (lbl_Col20IsGradeScaleBased.Text != "") { col20IsGradeScaleBased = Convert.ToBoolean(lbl_Col20IsGradeScaleBased.Text); }

            Label lbl_Col21IsGradeScaleBased = (Label)e.Item.FindControl("lbl_Col21IsGradeScaleBased");
            Boolean col21IsGradeScaleBased = false;
            if (lbl_Col21IsGradeScaleBased.Text != "") { col21IsGradeScaleBased = Convert.ToBoolean(lbl_Col21IsGradeScaleBased.Text); }

            Label lbl_Col22IsGradeScaleBased = (Label)e.Item.FindControl("lbl_Col22IsGradeScaleBased");
            Boolean col22IsGradeScaleBased = false;
            if (lbl_Col22IsGradeScaleBased.Text != "") { col22IsGradeScaleBased = Convert.ToBoolean(lbl_Col22IsGradeScaleBased.Text); }

            Label lbl_Col23IsGradeScaleBased = (Label)e.Item.FindControl("lbl_Col23IsGradeScaleBased");
            Boolean col23IsGradeScaleBased = false;
            if (lbl_Col23IsGradeScaleBased.Text != "") { col23IsGradeScaleBased = Convert.ToBoolean(lbl_Col23IsGradeScaleBased.Text); }

            Label lbl_Col24IsGradeScaleBased = (Label)e.Item.FindControl("lbl_Col24IsGradeScaleBased");
            Boolean col24IsGradeScaleBased = false;
            if (lbl_Col24IsGradeScaleBased.Text != "") { col24IsGradeScaleBased = Convert.ToBoolean(lbl_Col24IsGradeScaleBased.Text); }

            Label lbl_Col25IsGradeScaleBased = (Label)e.Item.FindControl("lbl_Col25IsGradeScaleBased");
            Boolean col25IsGradeScaleBased = false;
            if (lbl_Col25IsGradeScaleBased.Text != "") { col25IsGradeScaleBased = Convert.ToBoolean(lbl_Col25IsGradeScaleBased.Text); }

            Label lbl_Col26IsGradeScaleBased = (Label)e.Item.FindControl("lbl_Col26IsGradeScaleBased");
            Boolean col26IsGradeScaleBased = false;
            if (lbl_Col26IsGradeScaleBased.Text != "") { col26IsGradeScaleBased = Convert.ToBoolean(lbl_Col26IsGradeScaleBased.Text); }

            Label lbl_Col27IsGradeScaleBased = (Label)e.Item.FindControl("lbl_Col27IsGradeScaleBased");
            Boolean col27IsGradeScaleBased = false;
            if (lbl_Col27IsGradeScaleBased.Text != "") { col27IsGradeScaleBased = Convert.ToBoolean(lbl_Col27IsGradeScaleBased.Text); }

            Label lbl_Col28IsGradeScaleBased = (Label)e.Item.FindControl("lbl_Col28IsGradeScaleBased");
            Boolean col28IsGradeScaleBased = false;
            if (lbl_Col28IsGradeScaleBased.Text != "") { col28IsGradeScaleBased = Convert.ToBoolean(lbl_Col28IsGradeScaleBased.Text); }

            Label lbl_Col29IsGradeScaleBased = (Label)e.Item.FindControl("lbl_Col29IsGradeScaleBased");
            Boolean col29IsGradeScaleBased = false;
            if (lbl_Col29IsGradeScaleBased.Text != "") { col29IsGradeScaleBased = Convert.ToBoolean(lbl_Col29IsGradeScaleBased.Text); }

            Label lbl_Col30IsGradeScaleBased = (Label)e.Item.FindControl("lbl_Col30IsGradeScaleBased");
            Boolean col30IsGradeScaleBased = false;
            if (lbl_Col30IsGradeScaleBased.Text != "") { col30IsGradeScaleBased = Convert.ToBoolean(lbl_Col30IsGradeScaleBased.Text); }

            Label lbl_Col31IsGradeScaleBased = (Label)e.Item.FindControl("lbl_Col31IsGradeScaleBased");
            Boolean col31IsGradeScaleBased = false;
            if (lbl_Col31IsGradeScaleBased.Text != "") { col31IsGradeScaleBased = Convert.ToBoolean(lbl_Col31IsGradeScaleBased.Text); }

            Label lbl_Col32IsGradeScaleBased = (Label)e.Item.FindControl("lbl_Col32IsGradeScaleBased");
            Boolean col32IsGradeScaleBased = false;
            if (lbl_Col32IsGradeScaleBased.Text != "") { col32IsGradeScaleBased = Convert.ToBoolean(lbl_Col32IsGradeScaleBased.Text); }

            Label lbl_Col33IsGradeScaleBased = (Label)e.Item.FindControl("lbl_Col33IsGradeScaleBased");
            Boolean col33IsGradeScaleBased = false;
            if (lbl_Col33IsGradeScaleBased.Text != "") { col33IsGradeScaleBased = Convert.ToBoolean(lbl_Col33IsGradeScaleBased.Text); }

            Label lbl_Col34IsGradeScaleBased = (Label)e.Item.FindControl("lbl_Col34IsGradeScaleBased");
            Boolean col34IsGradeScaleBased = false;
            if (lbl_Col34IsGradeScaleBased.Text != "") { col34IsGradeScaleBased = Convert.ToBoolean(lbl_Col34IsGradeScaleBased.Text); }

            // Col1
            Label lbl_Col1Pct = (Label)e.Item.FindControl("lbl_Col1Pct");
            // Each column N has lbl_ColNPct and lbl_ColNPctN in the item template. If an ID is
            // missing, FindControl returns null and the visibility step below throws.
            Label lbl_Col2Pct = (Label)e.Item.FindControl("lbl_Col2Pct");
            Label lbl_Col3Pct = (Label)e.Item.FindControl("lbl_Col3Pct");
            Label lbl_Col4Pct = (Label)e.Item.FindControl("lbl_Col4Pct");
            Label lbl_Col5Pct = (Label)e.Item.FindControl("lbl_Col5Pct");
            Label lbl_Col6Pct = (Label)e.Item.FindControl("lbl_Col6Pct");
            Label lbl_Col7Pct = (Label)e.Item.FindControl("lbl_Col7Pct");
            Label lbl_Col8Pct = (Label)e.Item.FindControl("lbl_Col8Pct");
            Label lbl_Col9Pct = (Label)e.Item.FindControl("lbl_Col9Pct");
            Label lbl_Col10Pct = (Label)e.Item.FindControl("lbl_Col10Pct");
            Label lbl_Col11Pct = (Label)e.Item.FindControl("lbl_Col11Pct");
            Label lbl_Col12Pct = (Label)e.Item.FindControl("lbl_Col12Pct");
            Label lbl_Col13Pct = (Label)e.Item.FindControl("lbl_Col13Pct");
            Label lbl_Col14Pct = (Label)e.Item.FindControl("lbl_Col14Pct");
            Label lbl_Col15Pct = (Label)e.Item.FindControl("lbl_Col15Pct");
            Label lbl_Col16Pct = (Label)e.Item.FindControl("lbl_Col16Pct");
            Label lbl_Col17Pct = (Label)e.Item.FindControl("lbl_Col17Pct");
            Label lbl_Col18Pct = (Label)e.Item.FindControl("lbl_Col18Pct");
            Label lbl_Col19Pct = (Label)e.Item.FindControl("lbl_Col19Pct");
            Label lbl_Col20Pct = (Label)e.Item.FindControl("lbl_Col20Pct");
            Label lbl_Col21Pct = (Label)e.Item.FindControl("lbl_Col21Pct");
            Label lbl_Col22Pct = (Label)e.Item.FindControl("lbl_Col22Pct");
            Label lbl_Col23Pct = (Label)e.Item.FindControl("lbl_Col23Pct");
            Label lbl_Col24Pct = (Label)e.Item.FindControl("lbl_Col24Pct");
            Label lbl_Col25Pct = (Label)e.Item.FindControl("lbl_Col25Pct");
            Label lbl_Col26Pct = (Label)e.Item.FindControl("lbl_Col26Pct");
            Label lbl_Col27Pct = (Label)e.Item.FindControl("lbl_Col27Pct");
            Label lbl_Col28Pct = (Label)e.Item.FindControl("lbl_Col28Pct");
            Label lbl_Col29Pct = (Label)e.Item.FindControl("lbl_Col29Pct");
            Label lbl_Col30Pct = (Label)e.Item.FindControl("lbl_Col30Pct");
            Label lbl_Col31Pct = (Label)e.Item.FindControl("lbl_Col31Pct");
            Label lbl_Col32Pct = (Label)e.Item.FindControl("lbl_Col32Pct");
            Label lbl_Col33Pct = (Label)e.Item.FindControl("lbl_Col33Pct");
            Label lbl_Col34Pct = (Label)e.Item.FindControl("lbl_Col34Pct");
            // Col1
            Label lbl_Col1PctN = (Label)e.Item.FindControl("lbl_Col1PctN");
            // These are the second label of each pair, shown in place of lbl_ColNPct when column
            // N's flag is true.
            Label lbl_Col2PctN = (Label)e.Item.FindControl("lbl_Col2PctN");
            Label lbl_Col3PctN = (Label)e.Item.FindControl("lbl_Col3PctN");
            Label lbl_Col4PctN = (Label)e.Item.FindControl("lbl_Col4PctN");
            Label lbl_Col5PctN = (Label)e.Item.FindControl("lbl_Col5PctN");
            Label lbl_Col6PctN = (Label)e.Item.FindControl("lbl_Col6PctN");
            Label lbl_Col7PctN = (Label)e.Item.FindControl("lbl_Col7PctN");
            Label lbl_Col8PctN = (Label)e.Item.FindControl("lbl_Col8PctN");
            Label lbl_Col9PctN = (Label)e.Item.FindControl("lbl_Col9PctN");
            Label lbl_Col10PctN = (Label)e.Item.FindControl("lbl_Col10PctN");
            Label lbl_Col11PctN = (Label)e.Item.FindControl("lbl_Col11PctN");
            Label lbl_Col12PctN = (Label)e.Item.FindControl("lbl_Col12PctN");
            Label lbl_Col13PctN = (Label)e.Item.FindControl("lbl_Col13PctN");
            Label lbl_Col14PctN = (Label)e.Item.FindControl("lbl_Col14PctN");
            Label lbl_Col15PctN = (Label)e.Item.FindControl("lbl_Col15PctN");
            Label lbl_Col16PctN = (Label)e.Item.FindControl("lbl_Col16PctN");
            Label lbl_Col17PctN = (Label)e.Item.FindControl("lbl_Col17PctN");
            Label lbl_Col18PctN = (Label)e.Item.FindControl("lbl_Col18PctN");
            Label lbl_Col19PctN = (Label)e.Item.FindControl("lbl_Col19PctN");
            Label lbl_Col20PctN = (Label)e.Item.FindControl("lbl_Col20PctN");
            Label lbl_Col21PctN = (Label)e.Item.FindControl("lbl_Col21PctN");
            Label lbl_Col22PctN = (Label)e.Item.FindControl("lbl_Col22PctN");
            Label lbl_Col23PctN = (Label)e.Item.FindControl("lbl_Col23PctN");
            Label lbl_Col24PctN = (Label)e.Item.FindControl("lbl_Col24PctN");
            Label lbl_Col25PctN = (Label)e.Item.FindControl("lbl_Col25PctN");
            Label lbl_Col26PctN = (Label)e.Item.FindControl("lbl_Col26PctN");
            Label lbl_Col27PctN = (Label)e.Item.FindControl("lbl_Col27PctN");
            Label lbl_Col28PctN = (Label)e.Item.FindControl("lbl_Col28PctN");
            Label lbl_Col29PctN = (Label)e.Item.FindControl("lbl_Col29PctN");
            Label lbl_Col30PctN = (Label)e.Item.FindControl("lbl_Col30PctN");
            Label lbl_Col31PctN = (Label)e.Item.FindControl("lbl_Col31PctN");
            Label lbl_Col32PctN = (Label)e.Item.FindControl("lbl_Col32PctN");
            Label lbl_Col33PctN = (Label)e.Item.FindControl("lbl_Col33PctN");
            Label lbl_Col34PctN = (Label)e.Item.FindControl("lbl_Col34PctN");

            // Col1
            if (col1IsGradeScaleBased == true) { lbl_Col1PctN.Visible = true; lbl_Col1Pct.Visible = false; }
            else { lbl_Col1PctN.Visible = false; lbl_Col1Pct.Visible = true; }
            // For example, flag text "True" for column 2 shows lbl_Col2PctN and hides lbl_Col2Pct.
            // "False" or empty text does the reverse.
            if (col2IsGradeScaleBased == true) { lbl_Col2PctN.Visible = true; lbl_Col2Pct.Visible = false; }
            else { lbl_Col2PctN.Visible = false; lbl_Col2Pct.Visible = true; }
            if (col3IsGradeScaleBased == true) { lbl_Col3PctN.Visible = true; lbl_Col3Pct.Visible = false; }
            else { lbl_Col3PctN.Visible = false; lbl_Col3Pct.Visible = true; }
            if (col4IsGradeScaleBased == true) { lbl_Col4PctN.Visible = true; lbl_Col4Pct.Visible = false; }
            else { lbl_Col4PctN.Visible = false; lbl_Col4Pct.Visible = true; }
            if (col5IsGradeScaleBased == true) { lbl_Col5PctN.Visible = true; lbl_Col5Pct.Visible = false; }
            else { lbl_Col5PctN.Visible = false; lbl_Col5Pct.Visible = true; }
            if (col6IsGradeScaleBased == true) { lbl_Col6PctN.Visible = true; lbl_Col6Pct.Visible = false; }
            else { lbl_Col6PctN.Visible = false; lbl_Col6Pct.Visible = true; }
            if (col7IsGradeScaleBased == true) { lbl_Col7PctN.Visible = true; lbl_Col7Pct.Visible = false; }
            else { lbl_Col7PctN.Visible = false; lbl_Col7Pct.Visible = true; }
            if (col8IsGradeScaleBased == true) { lbl_Col8PctN.Visible = true; lbl_Col8Pct.Visible = false; }
            else { lbl_Col8PctN.Visible = false; lbl_Col8Pct.Visible = true; }
            if (col9IsGradeScaleBased == true) { lbl_Col9PctN.Visible = true; lbl_Col9Pct.Visible = false; }
            else { lbl_Col9PctN.Visible = false; lbl_Col9Pct.Visible = true; }
            if (col10IsGradeScaleBased == true) { lbl_Col10PctN.Visible = true; lbl_Col10Pct.Visible = false; }
            else { lbl_Col10PctN.Visible = false; lbl_Col10Pct.Visible = true; }
            if (col11IsGradeScaleBased == true) { lbl_Col11PctN.Visible = true; lbl_Col11Pct.Visible = false; }
            else { lbl_Col11PctN.Visible = false; lbl_Col11Pct.Visible = true; }
            if (col12IsGradeScaleBased == true) { lbl_Col12PctN.Visible = true; lbl_Col12Pct.Visible = false; }
            else { lbl_Col12PctN.Visible = false; lbl_Col12Pct.Visible = true; }
            if (col13IsGradeScaleBased == true) { lbl_Col13PctN.Visible = true; lbl_Col13Pct.Visible = false; }
            else { lbl_Col13PctN.Visible = false; lbl_Col13Pct.Visible = true; }
            if (col14IsGradeScaleBased == true) { lbl_Col14PctN.Visible = true; lbl_Col14Pct.Visible = false; }
            else { lbl_Col14PctN.Visible = false; lbl_Col14Pct.Visible = true; }
            if (col15IsGradeScaleBased == true) { lbl_Col15PctN.Visible = true; lbl_Col15Pct.Visible = false; }
            else { lbl_Col15PctN.Visible = false; lbl_Col15Pct.Visible = true; }
            if (col16IsGradeScaleBased == true) { lbl_Col16PctN.Visible = true; lbl_Col16Pct.Visible = false; }
            else { lbl_Col16PctN.Visible = false; lbl_Col16Pct.Visible = true; }
            if (col17IsGradeScaleBased == true) { lbl_Col17PctN.Visible = true; lbl_Col17Pct.Visible = false; }
            else { lbl_Col17PctN.Visible = false; lbl_Col17Pct.Visible = true; }
            if (col18IsGradeScaleBased == true) { lbl_Col18PctN.Visible = true; lbl_Col18Pct.Visible = false; }
            else { lbl_Col18PctN.Visible = false; lbl_Col18Pct.Visible = true; }
            if (col19IsGradeScaleBased == true) { lbl_Col19PctN.Visible = true; lbl_Col19Pct.Visible = false; }
            else { lbl_Col19PctN.Visible = false; lbl_Col19Pct.Visible = true; }
            if (col20IsGradeScaleBased == true) { lbl_Col20PctN.Visible = true; lbl_Col20Pct.Visible = false; }
            else { lbl_Col20PctN.Visible = false; lbl_Col20Pct.Visible = true; }
            if (col21IsGradeScaleBased == true) { lbl_Col21PctN.Visible = true; lbl_Col21Pct.Visible = false; }
            else { lbl_Col21PctN.Visible = false; lbl_Col21Pct.Visible = true; }
            if (col22IsGradeScaleBased == true) { lbl_Col22PctN.Visible = true; lbl_Col22Pct.Visible = false; }
            else { lbl_Col22PctN.Visible = false; lbl_Col22Pct.Visible = true; }
            if (col23IsGradeScaleBased == true) { lbl_Col23PctN.Visible = true; lbl_Col23Pct.Visible = false; }
            else { lbl_Col23PctN.Visible = false; lbl_Col23Pct.Visible = true; }
            if (col24IsGradeScaleBased == true) { lbl_Col24PctN.Visible = true; lbl_Col24Pct.Visible = false; }
            else { lbl_Col24PctN.Visible = false; lbl_Col24Pct.Visible = true; }
            if (col25IsGradeScaleBased == true) { lbl_Col25PctN.Visible = true; lbl_Col25Pct.Visible = false; }
            else { lbl_Col25PctN.Visible = false; lbl_Col25Pct.Visible = true; }
            if (col26IsGradeScaleBased == true) { lbl_Col26PctN.Visible = true; lbl_Col26Pct.Visible = false; }
            else { lbl_Col26PctN.Visible = false; lbl_Col26Pct.Visible = true; }
            if (col27IsGradeScaleBased == true) { lbl_Col27PctN.Visible = true; lbl_Col27Pct.Visible = false; }
            else { lbl_Col27PctN.Visible = false; lbl_Col27Pct.Visible = true; }
            if (col28IsGradeScaleBased == true) { lbl_Col28PctN.Visible = true; lbl_Col28Pct.Visible = false; }
            else { lbl_Col28PctN.Visible = false; lbl_Col28Pct.Visible = true; }
            if (col29IsGradeScaleBased == true) { lbl_Col29PctN.Visible = true; lbl_Col29Pct.Visible = false; }
            else { lbl_Col29PctN.Visible = false; lbl_Col29Pct.Visible = true; }
            if (col30IsGradeScaleBased == true) { lbl_Col30PctN.Visible = true; lbl_Col30Pct.Visible = false; }
            else { lbl_Col30PctN.Visible = false; lbl_Col30Pct.Visible = true; }
            if (col31IsGradeScaleBased == true) { lbl_Col31PctN.Visible = true; lbl_Col31Pct.Visible = false; }
            else { lbl_Col31PctN.Visible = false; lbl_Col31Pct.Visible = true; }
            if (col32IsGradeScaleBased == true) { lbl_Col32PctN.Visible = true; lbl_Col32Pct.Visible = false; }
            else { lbl_Col32PctN.Visible = false; lbl_Col32Pct.Visible = true; }
            if (col33IsGradeScaleBased == true) { lbl_Col33PctN.Visible = true; lbl_Col33Pct.Visible = false; }
            else { lbl_Col33PctN.Visible = false; lbl_Col33Pct.Visible = true; }
            // Column 34 is the last pair. A new column needs its flag label, both display labels
            // and a block like this one, with IDs matching the repeater template.
            if (col34IsGradeScaleBased == true) { lbl_Col34PctN.Visible = true; lbl_Col34Pct.Visible = false; }
            else { lbl_Col34PctN.Visible = false; lbl_Col34Pct.Visible = true; }
        }
    }


    /// <summary>
    /// Reads the first row of the SysInfo_AdminInfo table. IsAllowTeachersSelectAllStudents decides
    /// whether ph_all_students is shown, and IsAllowTeacherViewAllDiscipline is returned.
    /// </summary>
    protected int CheckForTeacherAccess()
    {
        string tsTableName_SysInfo_AdminInfo = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_AdminInfo");
        // Returned as is when the settings table has no rows.
        int IsAllowTeacherViewAllDiscipline = 3;

        // Hidden first, so it stays hidden when there is no settings row or the flag is false.
        this.ph_all_students.Visible = false;

        DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT IsAllowTeacherViewAllDiscipline, IsAllowTeachersSelectAllStudents FROM " + tsTableName_SysInfo_AdminInfo + ";");
        if (dt.Rows.Count != 0)
        {
            // Only the first row is read. The Int16 result widens to int for the return value.
            IsAllowTeacherViewAllDiscipline = Convert.ToInt16(dt.Rows[0]["IsAllowTeacherViewAllDiscipline"]);

            if (Convert.ToBoolean(dt.Rows[0]["IsAllowTeachersSelectAllStudents"]))
            {
                this.ph_all_students.Visible = true;
            }
        }

        return IsAllowTeacherViewAllDiscipline;
    }
}
