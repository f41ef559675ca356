/*
 * Builds a teacher's attendance report that lists, per student, the period attendance entries
 * whose reason codes the user selected, over a chosen range of school days. On first load the page
 * picks one of two modes, stored in view state: the students of a course section the teacher is
 * assigned to, or the students whose homeroom is this teacher. Page_Load fills the term, section,
 * day and reason lists. btn_search_Click builds one SQL query whose period columns depend on the
 * configured number of school periods, then loads students, contacts and attendance rows into a
 * DataSet linked by StuRefNum. Nested repeaters render that DataSet, and per-student totals are
 * counted from each student's attendance rows.
 */
using System;
using System.Collections.Generic;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;
using BririVio;
using PrireTia;
using TelmeLio;
using FileHelpers;
using MySql.Data;
using MySql.Data.MySqlClient;
using System.Security.Cryptography;
using Telerik.Web.UI;
using AldaTor;
using NorleTros;
using ElsaVo;
using ZENRETIXTeachers;

using System.Web;



public partial class Teacher_Period_Attend_Report : System.Web.UI.Page
{
    /// <summary>
    /// Number of period columns the search handles. btn_search_Click sets it to SchoolPeriods + 1,
    /// and return_Attendence_Count reads it during the same request, so counting depends on a
    /// search having run first. It stays 0 when the admin-info query returns no row.
    /// </summary>
    int period_number;

    /// <summary>
    /// Mode flag kept in ViewState so it survives postbacks after Page_Load sets it on first load.
    /// True means the report covers the teacher's homeroom students instead of one course section's
    /// students. It reads as false until set.
    /// </summary>
    public bool period_Att_By_Adv
    {
        get
        {
            if (ViewState["period_Att_By_Adv"] == null)
            {
                return false;
            }
            else
            {
                return (bool)ViewState["period_Att_By_Adv"];
            }

        }
        set
        {
            ViewState["period_Att_By_Adv"] = value;
        }
    }

    /// <summary>
    /// All setup runs only on the first request. Later postbacks rely on the controls' view state
    /// and on period_Att_By_Adv.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            // A session with a substitute number above zero is sent away unless it also has the
            // gradebook-access flag. Convert.ToInt32 and Convert.ToBoolean turn missing (null)
            // session values into 0 and false.
            if (Convert.ToInt32(Session["SubstituteNumber"]) > 0 && !Convert.ToBoolean(Session["IsSubstituteGradebookAccess"]))
            {
                // Response.Redirect(string) ends the current response, so the rest of Page_Load
                // does not run for a substitute without access.
                HttpContext.Current.Response.Redirect("~/NotAuth.aspx");
            }

            //check to see if Advisory Period based Attendance flag is set in SysInfo_AdminInfo..
            string tmpTableName = SqlTableDefinitions.GetYearAndBuildingNumTablename(PrireTia.GlobalTables.SysInfo_AdminInfo.ToString());
            // IsAllowReasonsCAE is selected here, but only EnableCAEByAdvisor is read below.
            DataTable dtEnableAdv = DataAccess.RunSqlQuerywithDataTable("SELECT EnableCAEByAdvisor, IsAllowReasonsCAE FROM " + tmpTableName + ";");
            // Reads the first row directly, so the admin-info table for the current year and
            // building must hold at least one row. Otherwise Rows[0] throws.
            period_Att_By_Adv = Convert.ToBoolean(dtEnableAdv.Rows[0]["EnableCAEByAdvisor"]);
            if (!period_Att_By_Adv)
            {
                // Section mode: the term list must be filled before the section list, because
                // LoadTeacherCourseSections filters by the selected term.
                LoadCurentTerms();
                if (ddl_CourseTerm.Items.Count == 0)
                {
                    btn_search.Enabled = false;
                    lbox_reasons_list.Enabled = false;
                    lbox_days_from.Enabled = false;
                    lbox_days_to.Enabled = false;
                    ddl_courses.Enabled = false;
                    ddl_CourseTerm.Enabled = false;
                    // With no terms the teacher has no assigned sections. Every search control is
                    // disabled and the method returns before days and reasons are loaded.
                    ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "FirstLastDaysNotDefined", "<script language='javascript'>alert('Teacher does not have any course sections assigned to them.'); </script>", false);
                    return;
                }
                else
                {
                    btn_search.Enabled = true;
                    lbox_reasons_list.Enabled = true;
                    lbox_days_from.Enabled = true;
                    lbox_days_to.Enabled = true;
                    ddl_courses.Enabled = true;
                    ddl_CourseTerm.Enabled = true;
                }

                // Index 0 is the first term in term-code order. It has to be selected explicitly,
                // because LoadTeacherCourseSections converts the selected value to an int.
                ddl_CourseTerm.SelectedIndex = 0;
                LoadTeacherCourseSections();
            }
            else
            {
                //hide course listbox as we are using advisory students' attendance
                lbl_course_number.Visible = false;
                ddl_courses.Visible = false;
                lbl_course_Term.Visible = false;
                ddl_CourseTerm.Visible = false;
                //show advisory period listbox
                lbl_Adv_Period.Visible = true;
                ddl_Adv_Period.Visible = true;
                // Advisor mode fills the period list from 0 up to SchoolPeriods. The result of
                // LoadStudentsOfThisAdvisor is not kept here; btn_search_Click calls it again when
                // searching.
                LoadAdvPeriods();
                LoadStudentsOfThisAdvisor();
            }

            // Runs in both modes. An empty day list means the school calendar has no days, so
            // every control is disabled and an alert is shown. The alert key is the same one used
            // above, which is harmless because either path returns right after registering it.
            LoadDays();
            if (lbox_days_from.Items.Count == 0)
            {
                btn_search.Enabled = false;
                lbox_reasons_list.Enabled = false;
                lbox_days_from.Enabled = false;
                lbox_days_to.Enabled = false;
                ddl_courses.Enabled = false;
                ddl_CourseTerm.Enabled = false;
                ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "FirstLastDaysNotDefined", "<script language='javascript'>alert('Admin user needs to log into ZENRETIX Office (District) and define the First and Last Day of School in Attendance->Calendar->Days.'); </script>", false);
                return;
            }
            else
            {
                btn_search.Enabled = true;
                lbox_reasons_list.Enabled = true;
                lbox_days_from.Enabled = true;
                lbox_days_to.Enabled = true;
                ddl_courses.Enabled = true;
                ddl_CourseTerm.Enabled = true;
            }
            // Reasons and the shared visibility table are prepared only once the page is usable.
            LoadReasons();
            LoadVisiTable();

            // Today's date is passed as month/day/year without zero padding. FindClosestDayNumber
            // maps it to a school day number, which becomes the default for both ends of the
            // range.
            string reqDayNum = PrireTia.Common.FindClosestDayNumber(DateTime.Now.Date.Month.ToString() + "/" + DateTime.Now.Date.Day.ToString() + "/" + DateTime.Now.Date.Year.ToString(), false).ToString();

            // Setting SelectedValue to a value that is not in the list makes ASP.NET throw, so the
            // returned day number has to be one of the loaded DayNumber values.
            lbox_days_from.SelectedValue = reqDayNum;
            lbox_days_to.SelectedValue = reqDayNum;

        }
    }
    /// <summary>
    /// Fills the advisory period list with the numbers 0 through SchoolPeriods inclusive. For
    /// example, SchoolPeriods = 7 gives eight items, "0" to "7", with text and value equal. If the
    /// admin-info table has no row, nothing is added.
    /// </summary>
    protected void LoadAdvPeriods()
    {
        string tmpTableName = SqlTableDefinitions.GetYearAndBuildingNumTablename(PrireTia.GlobalTables.SysInfo_AdminInfo.ToString());
        string strSQL = "SELECT r.SchoolPeriods FROM " + tmpTableName + " r ";
        DataTable dt = DataAccess.RunSqlQuerywithDataTable(strSQL);

        if (dt.Rows.Count > 0)
        {
            int schoolPeriods = Convert.ToInt32(dt.Rows[0].ItemArray.GetValue(0).ToString());
            for (int i = 0; i < schoolPeriods + 1; i++)
            {
                ListItem newListItem = new ListItem(i.ToString(), i.ToString());
                ddl_Adv_Period.Items.Add(newListItem);
            }
        }
    }

    /// <summary>
    /// Both day lists are bound to the same DataTable (value DayNumber, text DayName) and start on
    /// the first day. Page_Load treats an empty result as a calendar that has not been set up yet.
    /// </summary>
    protected void LoadDays()
    {
        DataTable dt = Common.LoadDays();
        lbox_days_from.DataValueField = "DayNumber";
        lbox_days_from.DataTextField = "DayName";
        lbox_days_from.DataSource = dt;
        lbox_days_from.DataBind();
        lbox_days_from.SelectedIndex = 0;
        lbox_days_to.DataValueField = "DayNumber";
        lbox_days_to.DataTextField = "DayName";
        lbox_days_to.DataSource = dt;
        lbox_days_to.DataBind();
        lbox_days_to.SelectedIndex = 0;
    }

    /// <summary>
    /// Fills the term list with each distinct term in which the current teacher has a section. The
    /// teacher counts either as the section's main teacher or as AdditionalTeacher1 when
    /// Teacher2GradebookAccess is 1 or 2.
    /// </summary>
    protected void LoadCurentTerms()
    {
        int currentTeacherNum = AldaTor.Gradebook.GetCurrentTeacherNum();

        string Courses = SqlTableDefinitions.GetYearAndBuildingNumTablename(GlobalTables.Courses.ToString());
        string CourseSections = SqlTableDefinitions.GetYearAndBuildingNumTablename(GlobalTables.CourseSections.ToString());
        string Terms = GlobalTables.Static_Terms.ToString();  //Static_Terms doesn't vary with year/building..

        // Sections with a null or zero term code, or with a blank course name, are left out.
        // DISTINCT over description and code gives one item per term even when the teacher has
        // several sections in it.
        DataTable dt = DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT tc.TermCodeDesc , tc.TermCode FROM " + Courses + " c LEFT JOIN " + CourseSections + " cs ON c.CourseNum = cs.CourseNum JOIN " + Terms + " tc ON tc.TermCode = cs.TermCode WHERE (cs.Teacher = " + currentTeacherNum + " OR (cs.AdditionalTeacher1 = " + currentTeacherNum + " AND cs.Teacher2GradebookAccess IN (1,2))) AND c.CourseName <> '' AND cs.TermCode IS NOT NULL AND cs.TermCode <> 0 ORDER BY cs.TermCode, c.CourseNum;");

        ddl_CourseTerm.DataSource = dt;
        ddl_CourseTerm.DataValueField = "TermCode";
        ddl_CourseTerm.DataTextField = "TermCodeDesc";
        ddl_CourseTerm.DataBind();
    }
    /// <summary>
    /// Rebuilds the section list for the selected term. It runs on first load and each time the
    /// term changes. The list value packs course, section and period so that
    /// LoadStudentsOfThisSection can split it again.
    /// </summary>
    protected void LoadTeacherCourseSections()
    {
        int currentTeacherNum = AldaTor.Gradebook.GetCurrentTeacherNum();

        string Courses = SqlTableDefinitions.GetYearAndBuildingNumTablename(GlobalTables.Courses.ToString());
        string CourseSections = SqlTableDefinitions.GetYearAndBuildingNumTablename(GlobalTables.CourseSections.ToString());
        string Terms = GlobalTables.Static_Terms.ToString();  //Static_Terms doesn't vary with year/building..

        string CourseSectionsDays = SqlTableDefinitions.GetYearAndBuildingNumTablename(GlobalTables.CourseSectionsDays.ToString());
        string SysInfoDays = SqlTableDefinitions.GetYearAndBuildingNumTablename(GlobalTables.SysInfo_DaysCycle.ToString());
        string Teacher = SqlTableDefinitions.GetAYearTablename(PrireTia.GlobalTables.SysInfo_Teachers.ToString()); //annual var not included in SqlTableDef
        // Converting to int and back keeps the term filter a bare number. It throws if no term is
        // selected, which is why Page_Load selects index 0 first.
        string termCode = Convert.ToInt32(ddl_CourseTerm.SelectedValue).ToString();

        // The value looks like CourseNum + "X" + SectionID + "Y" + Period, for example "101X2Y3".
        // The text is the course name, " - Per " and the period, with a null period shown as 0. "
        // - Teacher: " and the main teacher's name are added only when the current teacher is not
        // that section's main teacher.
        DataTable dt = DataAccess.RunSqlQuerywithDataTable("SELECT CONCAT(CAST(c.CourseNum AS CHAR), 'X', CAST(cs.SectionID AS CHAR), 'Y', CAST(cs.Period AS CHAR)) AS CourseNumberSection , CONCAT(c.CourseName, ' - Per ', CAST(IFNULL(cs.Period, 0) AS CHAR), (CASE WHEN cs.Teacher <> " + currentTeacherNum + " THEN CONCAT(' - Teacher: ', t.Teacher) ELSE '' END)) AS CourseSectionName , c.CourseNum , c.CourseName , c.CourseTermType , c.GradingSchemeID , c.IsTermExam , cs.SectionID , cs.Period , cs.TermCode , tc.TermCodeDesc FROM " + Courses + " c LEFT JOIN " + CourseSections + " cs ON c.CourseNum = cs.CourseNum LEFT JOIN " + Terms + " tc ON tc.TermCode = cs.TermCode LEFT JOIN " + Teacher + " t ON t.TeacherNumber = cs.Teacher WHERE (cs.Teacher = " + currentTeacherNum + " OR (cs.AdditionalTeacher1 = " + currentTeacherNum + " AND cs.Teacher2GradebookAccess IN (1,2))) AND cs.TermCode = " + termCode + " AND c.CourseName <> '' ORDER BY cs.TermCode, cs.Period;");
        // Both day tables are loaded whole, once, and handed to GetScheduledSectionDaysMetString
        // for each row, so there is no query per section.
        DataTable csDays = DataAccess.RunSqlQuerywithDataTable("SELECT * FROM " + CourseSectionsDays + ";");
        DataTable sysDays = DataAccess.RunSqlQuerywithDataTable("SELECT * FROM " + SysInfoDays  + ";");

        for (int r = 0; r < dt.Rows.Count; r++)
        {
            // Sets the display-name column to at most 64 characters. A DataColumn with MaxLength
            // rejects longer strings, so the name plus the appended day text must stay within that
            // limit.
            dt.Columns[1].MaxLength = 64;
            DataRow row = dt.Rows[r];
            // CourseNum and SectionID go through Convert.ToInt16, so both must fit in a 16-bit
            // signed integer or the conversion throws.
            row["CourseSectionName"] = row["CourseSectionName"] + GetScheduledSectionDaysMetString(Convert.ToInt16(dt.Rows[r]["CourseNum"].ToString()), Convert.ToInt16(dt.Rows[r]["SectionID"].ToString()), csDays, sysDays);
        }

        ddl_courses.DataSource = dt;
        ddl_courses.DataValueField = "CourseNumberSection";
        ddl_courses.DataTextField = "CourseSectionName";
        ddl_courses.DataBind();
    }

    /// <summary>
    /// Builds the day suffix for one section by joining the DayLabels of every weekday line the
    /// section meets on. Lines run from 1 to the number of days in the week. For a 5-day week with
    /// single-letter labels and days 1, 3 and 5 met, the result is " - (Days " + those three labels
    /// + ")". A section that meets on no day gets " - (Days )".
    /// </summary>
    private string GetScheduledSectionDaysMetString(Int16 in_crsNum, Int16 in_sectionID, DataTable dt_courseSectionsDays, DataTable dt_sysinfodays)
    {
        //get the actual day labels
        Int16 i;
        string daystring = "";
        int daysPerWeek = ScheduleUtils.GetDaysInWeek();

        for (i = 1; i < (daysPerWeek + 1); i++)
        {
            // GrabOneCourseSectionDay returns the row for this course, section and day line, and
            // its IsDayMet column decides whether the label is added.
            if (Convert.ToBoolean(ElsaVo.Courses.GrabOneCourseSectionDay(in_crsNum, in_sectionID, i, dt_courseSectionsDays)["IsDayMet"]))
            {
                //need to get LineNumber * from sysinfo_daycycle
                DataRow[] rows = dt_sysinfodays.Select("LineNumber = " + i.ToString());
                // Takes the first match and assumes the day-cycle table has a row with this
                // LineNumber. If none matches, rows[0] throws.
                daystring = daystring + rows[0]["DayLabels"].ToString();
            }
        }

        // The test compares the string's length with the day count. It therefore means "every day
        // met" only when each label is a single character.
        if (daystring.Length == daysPerWeek)
        {//remove blank days list if all days are selected..
            daystring = "";
        }
        else
        {
            daystring = " - (Days " + daystring + ")";
        }

        return daystring;

    }

    /// <summary>
    /// A new term means a different set of sections, so the section list is rebuilt from the
    /// database.
    /// </summary>
    protected void ddl_CourseTerm_SelectedIndexChanged(object sender, EventArgs e)
    {
        LoadTeacherCourseSections();
    }

    /// <summary>
    /// Moving the start day also moves the end day to the same position, so the range starts as a
    /// single day. The user can then widen it.
    /// </summary>
    protected void lbox_days_from_OnSelectedIndexChanged(object sender, EventArgs e)
    {
        lbox_days_to.SelectedIndex = lbox_days_from.SelectedIndex;
    }

    /// <summary>
    /// Static, so one instance is shared by every request and every page instance in the
    /// application. It holds only the ten string columns isVisible0 to isVisible9 and never any
    /// rows. Merging it into a result table adds those columns, which are then filled with CSS
    /// visibility text.
    /// </summary>
    private static DataTable visibleTable = new DataTable();

    /// <summary>
    /// Creates the ten columns only while the shared table has none, so later page loads reuse the
    /// columns that already exist.
    /// </summary>
    protected void LoadVisiTable()
    {
        if (visibleTable.Columns.Count < 1)
        {
            DataColumn col1 = new DataColumn("isVisible0");
            DataColumn col2 = new DataColumn("isVisible1");
            DataColumn col3 = new DataColumn("isVisible2");
            DataColumn col4 = new DataColumn("isVisible3");
            DataColumn col5 = new DataColumn("isVisible4");
            DataColumn col6 = new DataColumn("isVisible5");
            DataColumn col7 = new DataColumn("isVisible6");
            DataColumn col8 = new DataColumn("isVisible7");
            DataColumn col9 = new DataColumn("isVisible8");
            DataColumn col10 = new DataColumn("isVisible9");
            col1.DataType = System.Type.GetType("System.String");
            col2.DataType = System.Type.GetType("System.String");
            col3.DataType = System.Type.GetType("System.String");
            col4.DataType = System.Type.GetType("System.String");
            col5.DataType = System.Type.GetType("System.String");
            col6.DataType = System.Type.GetType("System.String");
            col7.DataType = System.Type.GetType("System.String");
            col8.DataType = System.Type.GetType("System.String");
            col9.DataType = System.Type.GetType("System.String");
            col10.DataType = System.Type.GetType("System.String");
            visibleTable.Columns.Add(col1);
            visibleTable.Columns.Add(col2);
            visibleTable.Columns.Add(col3);
            visibleTable.Columns.Add(col4);
            visibleTable.Columns.Add(col5);
            visibleTable.Columns.Add(col6);
            visibleTable.Columns.Add(col7);
            visibleTable.Columns.Add(col8);
            visibleTable.Columns.Add(col9);
            visibleTable.Columns.Add(col10);
        }

    }

    // This function will find all the teacher's students that are linked to this course section with sqlquery.
    // Return value will be a list with student refnums
    public String LoadStudentsOfThisSection()
    {
        string Students = SqlTableDefinitions.GetAYearTablename(GlobalTables.Students.ToString());
        string ScheduleGrades = SqlTableDefinitions.GetAYearTablename(GlobalTables.ScheduleGrades.ToString());
        string CourseSections = SqlTableDefinitions.GetYearAndBuildingNumTablename(GlobalTables.CourseSections.ToString());
        string Courses = SqlTableDefinitions.GetYearAndBuildingNumTablename(GlobalTables.Courses.ToString());

        int currentTeacherNum = AldaTor.Gradebook.GetCurrentTeacherNum();

        string teacher_course_section_dd_value = ddl_courses.SelectedValue;
            //1X1Y1 - X and Y split data format for course dropdownlist
        int first_semicolon = teacher_course_section_dd_value.IndexOf("X");
        // The section starts one character after the X. For "101X2Y3", X is at index 3, so the
        // course number is "101" and the section is read from index 4 up to the Y at index 5,
        // giving "2".
        int second_semicolon_startsearch = first_semicolon + 1;
        int second_semicolon = teacher_course_section_dd_value.IndexOf("Y");
        string enrolled_course_number = Convert.ToInt32(teacher_course_section_dd_value.Substring(0, first_semicolon)).ToString();
        // The period after the Y is never read; course number and section are enough to find the
        // enrolled students. Both parts go through Convert.ToInt32, which throws if the value
        // lacks the X/Y format.
        string enrolled_course_section_number = Convert.ToInt32(teacher_course_section_dd_value.Substring(second_semicolon_startsearch, (second_semicolon - second_semicolon_startsearch))).ToString();
        // Matches students to the section through ScheduleGrades, using the same teacher rule as
        // the term and section lists. Only students in the current licensed building who are
        // included in attendance are kept, in last-name order with apostrophes ignored.
        DataTable all_students = DataAccess.RunSqlQuerywithDataTable("SELECT s.StuRefNum , CONCAT(s.LastName, ', ', s.FirstName) AS StudentName FROM " + Students + " s JOIN " + ScheduleGrades + " sg ON s.StuRefNum = sg.StuRefNum JOIN " + CourseSections + " cs ON cs.CourseNum = sg.Courses AND cs.SectionID = sg.Sections JOIN " + Courses + " c ON c.CourseNum = cs.CourseNum WHERE c.CourseNum = " + enrolled_course_number + " AND (cs.Teacher = " + currentTeacherNum + " OR (cs.AdditionalTeacher1 = " + currentTeacherNum + " AND cs.Teacher2GradebookAccess IN (1,2))) AND cs.SectionID = " + enrolled_course_section_number + " AND s.IncludeInAttendance = 1 AND s.DbBuildingNumber = " + Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number).ToString() + " ORDER BY REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;");
        string student_refnums = "";
        string student_refnums2 = "";
        foreach (DataRow dataRow in all_students.Rows)
        {
            student_refnums = student_refnums + dataRow["StuRefNum"] + ",";
        }
        // The loop adds a comma after every id, so the last character is removed. With no students
        // the result is "", which btn_search_Click treats as "nothing to report".
        if (student_refnums.Length > 0)
        {
            student_refnums2 = student_refnums.Remove(student_refnums.Length - 1, 1);
        }

        return student_refnums2;
    }

    /// <summary>
    /// Returns the comma-separated StuRefNum list of included students whose HomeRoom or HomeRoom2
    /// is the current teacher, or "" when there are none. Unlike the section version, this query
    /// has no building filter.
    /// </summary>
    public String LoadStudentsOfThisAdvisor()
    {
        string Students = SqlTableDefinitions.GetAYearTablename(GlobalTables.Students.ToString());
        string Attendance = SqlTableDefinitions.GetYearAndBuildingNumTablename(GlobalTables.PeriodAttendance.ToString());

        int currentTeacherNum = AldaTor.Gradebook.GetCurrentTeacherNum();
        // Homeroom membership comes straight from the student table, so no course or section
        // selection is needed in advisor mode.
        DataTable all_students = DataAccess.RunSqlQuerywithDataTable("SELECT StuRefNum , CONCAT(LastName, ', ', FirstName) AS StudentName FROM " + Students + " WHERE (HomeRoom = " + currentTeacherNum.ToString() + " OR HomeRoom2 = " + currentTeacherNum.ToString() + ") AND IncludeInAttendance = 1 ORDER BY REPLACE(LastName, '''', ''), FirstName, MiddleName;");
        string student_refnums = "";
        foreach (DataRow dataRow in all_students.Rows)
        {
            student_refnums = student_refnums + dataRow["StuRefNum"] + ",";
        }
        if (student_refnums.Length == 0)
        {
            return student_refnums;
        }
        return student_refnums.Remove(student_refnums.Length - 1, 1);
    }
    /// <summary>
    /// Fills the reason list from the reason table for the current year and building, skipping
    /// lines with a null or blank reason. Every item is then selected, so a search by default
    /// includes every reason.
    /// </summary>
    protected void LoadReasons()
    {
        string tmpTable_SysInfo_Reasons = SqlTableDefinitions.GetYearAndBuildingNumTablename(GlobalTables.SysInfo_Reasons.ToString());
        // The displayed text is the line number, two spaces and the reason, while the value is
        // just the line number that btn_search_Click uses to filter.
        DataTable dtReasons = DataAccess.RunSqlQuerywithDataTable("SELECT LineNumber, CAST(CONCAT(LineNumber, '  ', Reasons) AS CHAR) AS Reasons FROM " + tmpTable_SysInfo_Reasons + " WHERE Reasons IS NOT NULL AND Reasons <> '' ORDER BY LineNumber;");

        // Add Reasons
        lbox_reasons_list.DataValueField = "LineNumber";
        lbox_reasons_list.DataTextField = "Reasons";
        lbox_reasons_list.DataSource = dtReasons;
        lbox_reasons_list.DataBind();

        for (Int16 i = 0; i < lbox_reasons_list.Items.Count; i++)
        {
            lbox_reasons_list.Items[i].Selected = true;
        }

    }

    /// <summary>
    /// Runs the report. It picks the student set for the current mode, builds the period-dependent
    /// attendance query from the selected reasons and day range, loads student, contact and
    /// attendance tables, and binds them through relations on StuRefNum. When the student list is
    /// empty, every table stays empty and the output panel is hidden.
    /// </summary>
    protected void btn_search_Click(object sender, EventArgs e)
    {
        string Students = SqlTableDefinitions.GetAYearTablename(GlobalTables.Students.ToString());
        string Attendance = SqlTableDefinitions.GetYearAndBuildingNumTablename(GlobalTables.PeriodAttendance.ToString());
        string tmpTable_SysInfo_AdminInfo = SqlTableDefinitions.GetYearAndBuildingNumTablename(GlobalTables.SysInfo_AdminInfo.ToString());
        string Attendance_View = SqlTableDefinitions.GetAYearTablename(GlobalTables.Attendance_View.ToString());
        string AttLastLocation = SqlTableDefinitions.GetAYearTablename(GlobalTables.AttLastLocation.ToString());
        string Contacts = GlobalTables.Contacts.ToString();
        string StuContactRef = GlobalTables.StuContactRef.ToString();
        string DayNames = SqlTableDefinitions.GetAYearTablename(GlobalTables.DayNames.ToString());
        string ContactsPhones= GlobalTables.ContactsPhones.ToString();
        string Reasons = SqlTableDefinitions.GetYearAndBuildingNumTablename(GlobalTables.SysInfo_Reasons.ToString());
        string AmPmCodes = "static_attendanceampmcodes";


        // The licensed building number is reduced to an int and back to a string so that it can be
        // placed straight into the WHERE clauses below.
        string reqblgnum = Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number).ToString();
        string student_list = "";

        // period_Att_By_Adv comes from ViewState, so the mode chosen on first load applies to
        // every later search.
        if (!period_Att_By_Adv)
        {
            student_list = LoadStudentsOfThisSection();
        }
        else
        {
            student_list = LoadStudentsOfThisAdvisor();
        }

        DataTable dtStu = new DataTable();
        DataTable dtCon = new DataTable();
        DataTable dtAttend = new DataTable();
        DataTable dtCount = new DataTable();

        // The whole query block is skipped when there are no students, leaving four empty
        // DataTables with no columns.
        if (student_list != "")
        {
            string student_refnums_query = "";
            string order_by = "";
            // The same IN filter and StudentID ordering are added to the student and contact
            // queries, and the IN filter also to the attendance query.
            student_refnums_query = "AND s.StuRefNum IN (" + student_list + ") ";
            order_by = "ORDER BY s.StudentID;";

            string tmpAdmInfo = "";

            // period_number counts period 0 as well. SchoolPeriods = 7 makes period_number 8.
            DataTable dtAdmInfo = DataAccess.RunSqlQuerywithDataTable("SELECT r.SchoolPeriods FROM " + tmpTable_SysInfo_AdminInfo + " r ");
            if (dtAdmInfo.Rows.Count > 0)
            {
                tmpAdmInfo = dtAdmInfo.Rows[0].ItemArray.GetValue(0).ToString();
                period_number = Convert.ToInt32(tmpAdmInfo);
                period_number = period_number + 1;
            }

            Boolean isFirstreason = true;
            Int16 li;
            Int16 cnt = 0; ;
            string reqreasons = "";
            // Collects the selected reason line numbers as a quoted list such as "'1','3'", which
            // goes into every IN test below. Each value passes through Int16, so a non-numeric
            // value throws.
            for (Int16 i = 0; i < lbox_reasons_list.Items.Count; i++)
            {
                if (lbox_reasons_list.Items[i].Selected)
                {
                    li = Convert.ToInt16(lbox_reasons_list.Items[i].Value);

                    if (isFirstreason)
                    {
                        reqreasons = "'" + li.ToString() + "'";
                        isFirstreason = false;
                    }
                    else
                    {
                        reqreasons = reqreasons + ",'" + li.ToString() + "'";
                    }
                    cnt = (Int16)(cnt + 1);
                }
            }
            // Without at least one reason the IN lists would be empty, so the search stops with a
            // message.
            if (cnt == 0)
            {
                PrireTia.SqlGenericFunctions.DisplayError("no_reasons", "Please select one or more reasons from the list.", this);
                return;
            }
            string dyn_col1 = "";
            string dyn_col2 = "";
            string dyn_col3 = "";
            string dyn_col4 = "";
            string dyn_col5 = "";
            string dyn_col6 = "";
            string dyn_joins1 = "";
            string dyn_joins2 = "";
            string dyn_condii = "";

            // The nested ifs add real columns and joins for each period index from 0 up to
            // period_number, capped at 9. Each period joins its PerNNReason column to the reason
            // table (aliases res1 to res10) and its PerNNAttendCode column to the code table (x1
            // to x10). Trace for period_number = 8: periods 0 through 8 get joins, and the branch
            // for period 9 fails, so its columns are filled with blank literals.
            if (period_number >= 0)
            {
                // A code description shows only when that period's reason is one of the selected
                // reasons. Otherwise it is NULL, which is how return_Attendence_Count ends up
                // counting only selected reasons.
                dyn_col1 = ", (CASE WHEN res1.LineNumber IN (" + reqreasons + ") THEN x1.AmPmDescription ELSE NULL END) AS 0_code_desc ";
                dyn_col2 = ", (CASE WHEN res1.LineNumber IN (" + reqreasons + ") THEN res1.LineNumber ELSE NULL END) AS 0_reason ";
                // dyn_col3 and dyn_col4 gather the raw code and reason columns. Each else branch
                // below builds dyn_col5 and dyn_col6 from them plus blank columns for the
                // remaining periods.
                dyn_col3 = ", x1.AmPmCode ";
                dyn_col4 = ", res1.LineNumber ";
                dyn_col5 = ", x1.AmPmCode ";
                dyn_col6 = ", res1.LineNumber ";
                dyn_joins1 = "LEFT JOIN " + Reasons + " res1 ON a.Per00Reason = res1.LineNumber ";
                dyn_joins2 = "LEFT JOIN " + AmPmCodes + " x1 ON a.Per00AttendCode = x1.AmPmCode ";
                // dyn_condii is later wrapped in parentheses, so a row is kept only if at least
                // one joined period has a nonzero attendance code.
                dyn_condii = "x1.AmPmCode <> 0 ";
                if (period_number >= 1)
                {
                    dyn_col1 = dyn_col1 + ", (CASE WHEN res2.LineNumber IN (" + reqreasons + ") THEN x2.AmPmDescription ELSE NULL END) AS 1_code_desc ";
                    dyn_col2 = dyn_col2 + ", (CASE WHEN res2.LineNumber IN (" + reqreasons + ") THEN res2.LineNumber ELSE NULL END) AS 1_reason ";
                    dyn_col3 = dyn_col3 + ", x2.AmPmCode ";
                    dyn_col4 = dyn_col4 + ", res2.LineNumber ";
                    dyn_joins1 = dyn_joins1 + "LEFT JOIN " + Reasons + " res2 ON a.Per01Reason = res2.LineNumber ";
                    dyn_joins2 = dyn_joins2 + "LEFT JOIN " + AmPmCodes + " x2 ON  a.Per01AttendCode = x2.AmPmCode ";
                    dyn_condii = dyn_condii + " OR x2.AmPmCode <> 0 ";
                    if (period_number >= 2)
                    {
                        dyn_col1 = dyn_col1 + ", (CASE WHEN res3.LineNumber IN (" + reqreasons + ") THEN x3.AmPmDescription ELSE NULL END) AS 2_code_desc ";
                        dyn_col2 = dyn_col2 + ", (CASE WHEN res3.LineNumber IN (" + reqreasons + ") THEN res3.LineNumber ELSE NULL END) AS 2_reason ";
                        dyn_col3 = dyn_col3 + ", x3.AmPmCode ";
                        dyn_col4 = dyn_col4 + ", res3.LineNumber ";
                        dyn_joins1 = dyn_joins1 + "LEFT JOIN " + Reasons + " res3 ON a.Per02Reason = res3.LineNumber ";
                        dyn_joins2 = dyn_joins2 + "LEFT JOIN " + AmPmCodes + " x3 ON  a.Per02AttendCode = x3.AmPmCode ";
                        dyn_condii = dyn_condii + " OR x3.AmPmCode <> 0 ";
                        if (period_number >= 3)
                        {
                            dyn_col1 = dyn_col1 + ", (CASE WHEN res4.LineNumber IN (" + reqreasons + ") THEN x4.AmPmDescription ELSE NULL END) AS 3_code_desc ";
                            dyn_col2 = dyn_col2 + ", (CASE WHEN res4.LineNumber IN (" + reqreasons + ") THEN res4.LineNumber ELSE NULL END) AS 3_reason ";
                            dyn_col3 = dyn_col3 + ", x4.AmPmCode ";
                            dyn_col4 = dyn_col4 + ", res4.LineNumber ";
                            dyn_joins1 = dyn_joins1 + "LEFT JOIN " + Reasons + " res4 ON a.Per03Reason = res4.LineNumber ";
                            dyn_joins2 = dyn_joins2 + "LEFT JOIN " + AmPmCodes + " x4 ON  a.Per03AttendCode = x4.AmPmCode ";
                            dyn_condii = dyn_condii + " OR x4.AmPmCode <> 0 ";
                            if (period_number >= 4)
                            {
                                dyn_col1 = dyn_col1 + ", (CASE WHEN res5.LineNumber IN (" + reqreasons + ") THEN x5.AmPmDescription ELSE NULL END) AS 4_code_desc ";
                                dyn_col2 = dyn_col2 + ", (CASE WHEN res5.LineNumber IN (" + reqreasons + ") THEN res5.LineNumber ELSE NULL END) AS 4_reason ";
                                dyn_col3 = dyn_col3 + ", x5.AmPmCode ";
                                dyn_col4 = dyn_col4 + ", res5.LineNumber ";
                                dyn_joins1 = dyn_joins1 + "LEFT JOIN " + Reasons + " res5 ON a.Per04Reason = res5.LineNumber ";
                                dyn_joins2 = dyn_joins2 + "LEFT JOIN " + AmPmCodes + " x5 ON  a.Per04AttendCode = x5.AmPmCode ";
                                dyn_condii = dyn_condii + " OR x5.AmPmCode <> 0 ";
                                if (period_number >= 5)
                                {
                                    dyn_col1 = dyn_col1 + ", (CASE WHEN res6.LineNumber IN (" + reqreasons + ") THEN x6.AmPmDescription ELSE NULL END) AS 5_code_desc ";
                                    dyn_col2 = dyn_col2 + ", (CASE WHEN res6.LineNumber IN (" + reqreasons + ") THEN res6.LineNumber ELSE NULL END) AS 5_reason ";
                                    dyn_col3 = dyn_col3 + ", x6.AmPmCode ";
                                    dyn_col4 = dyn_col4 + ", res6.LineNumber ";
                                    dyn_joins1 = dyn_joins1 + "LEFT JOIN " + Reasons + " res6 ON a.Per05Reason = res6.LineNumber ";
                                    dyn_joins2 = dyn_joins2 + "LEFT JOIN " + AmPmCodes + " x6 ON  a.Per05AttendCode = x6.AmPmCode ";
                                    dyn_condii = dyn_condii + " OR x6.AmPmCode <> 0 ";
                                    if (period_number >= 6)
                                    {
                                        dyn_col1 = dyn_col1 + ", (CASE WHEN res7.LineNumber IN (" + reqreasons + ") THEN x7.AmPmDescription ELSE NULL END) AS 6_code_desc ";
                                        dyn_col2 = dyn_col2 + ", (CASE WHEN res7.LineNumber IN (" + reqreasons + ") THEN res7.LineNumber ELSE NULL END) AS 6_reason ";
                                        dyn_col3 = dyn_col3 + ", x7.AmPmCode ";
                                        dyn_col4 = dyn_col4 + ", res7.LineNumber ";
                                        dyn_joins1 = dyn_joins1 + "LEFT JOIN " + Reasons + " res7 ON a.Per06Reason = res7.LineNumber ";
                                        dyn_joins2 = dyn_joins2 + "LEFT JOIN " + AmPmCodes + " x7 ON  a.Per06AttendCode = x7.AmPmCode ";
                                        dyn_condii = dyn_condii + " OR x7.AmPmCode <> 0 ";
                                        if (period_number >= 7)
                                        {
                                            dyn_col1 = dyn_col1 + ", (CASE WHEN res8.LineNumber IN (" + reqreasons + ") THEN x8.AmPmDescription ELSE NULL END) AS 7_code_desc ";
                                            dyn_col2 = dyn_col2 + ", (CASE WHEN res8.LineNumber IN (" + reqreasons + ") THEN res8.LineNumber ELSE NULL END) AS 7_reason ";
                                            dyn_col3 = dyn_col3 + ", x8.AmPmCode ";
                                            dyn_col4 = dyn_col4 + ", res8.LineNumber ";
                                            dyn_joins1 = dyn_joins1 + "LEFT JOIN " + Reasons + " res8 ON a.Per07Reason = res8.LineNumber ";
                                            dyn_joins2 = dyn_joins2 + "LEFT JOIN " + AmPmCodes + " x8 ON  a.Per07AttendCode = x8.AmPmCode ";
                                            dyn_condii = dyn_condii + " OR x8.AmPmCode <> 0 ";
                                            if (period_number >= 8)
                                            {
                                                dyn_col1 = dyn_col1 + ", (CASE WHEN res9.LineNumber IN (" + reqreasons + ") THEN x9.AmPmDescription ELSE NULL END) AS 8_code_desc ";
                                                dyn_col2 = dyn_col2 + ", (CASE WHEN res9.LineNumber IN (" + reqreasons + ") THEN res9.LineNumber ELSE NULL END) AS 8_reason ";
                                                dyn_col3 = dyn_col3 + ", x9.AmPmCode ";
                                                dyn_col4 = dyn_col4 + ", res9.LineNumber ";
                                                dyn_joins1 = dyn_joins1 + "LEFT JOIN " + Reasons + " res9 ON a.Per08Reason = res9.LineNumber ";
                                                dyn_joins2 = dyn_joins2 + "LEFT JOIN " + AmPmCodes + " x9 ON  a.Per08AttendCode = x9.AmPmCode ";
                                                dyn_condii = dyn_condii + " OR x9.AmPmCode <> 0 ";
                                                if (period_number >= 9)
                                                {
                                                    dyn_col1 = dyn_col1 + ", (CASE WHEN res10.LineNumber IN (" + reqreasons + ") THEN x10.AmPmDescription ELSE NULL END) AS 9_code_desc ";
                                                    dyn_col2 = dyn_col2 + ", (CASE WHEN res10.LineNumber IN (" + reqreasons + ") THEN res10.LineNumber ELSE NULL END) AS 9_reason ";
                                                    dyn_col3 = dyn_col3 + ", x10.AmPmCode ";
                                                    dyn_col4 = dyn_col4 + ", res10.LineNumber ";
                                                    dyn_joins1 = dyn_joins1 + "LEFT JOIN " + Reasons + " res10 ON a.Per09Reason = res10.LineNumber ";
                                                    dyn_joins2 = dyn_joins2 + "LEFT JOIN " + AmPmCodes + " x10 ON  a.Per09AttendCode = x10.AmPmCode ";
                                                    dyn_condii = dyn_condii + " OR x10.AmPmCode <> 0 ";
                                                }
                                                else
                                                {
                                                    // In each else branch, dyn_col1 and dyn_col2 get one
                                                    // blank column for the first missing period.
                                                    // dyn_col5 and dyn_col6 get blanks for every period
                                                    // from there up to 9. Blank columns are five spaces
                                                    // rather than NULL.
                                                    dyn_col5 = dyn_col3 + ", '     ' AS 9_code_desc ";
                                                    dyn_col1 = dyn_col1 + ", '     ' AS 9_code_desc ";
                                                    dyn_col2 = dyn_col2 + ", '     ' AS 9_reason ";
                                                    dyn_col6 = dyn_col4 + ", '     ' AS 9_reason ";
                                                }
                                            }
                                            else
                                            {
                                                dyn_col5 = dyn_col3 + ", '     ' AS 8_code_desc , '     ' AS 9_code_desc ";
                                                dyn_col1 = dyn_col1 + ", '     ' AS 8_code_desc ";
                                                dyn_col2 = dyn_col2 + ", '     ' AS 8_reason ";
                                                dyn_col6 = dyn_col4 + ", '     ' AS 8_reason , '     ' AS 9_reason ";
                                            }
                                        }
                                        else
                                        {
                                            dyn_col5 = dyn_col3 + ", '     ' AS 7_code_desc , '     ' AS 8_code_desc , '     ' AS 9_code_desc ";
                                            dyn_col1 = dyn_col1 + ", '     ' AS 7_code_desc ";
                                            dyn_col2 = dyn_col2 + ", '     ' AS 7_reason ";
                                            dyn_col6 = dyn_col4 + ", '     ' AS 7_reason , '     ' AS 8_reason , '     ' AS 9_reason ";
                                        }
                                    }
                                    else
                                    {
                                        dyn_col5 = dyn_col3 + ", '     ' AS 6_code_desc , '     ' AS 7_code_desc , '     ' AS 8_code_desc , '     ' AS 9_code_desc ";
                                        dyn_col1 = dyn_col1 + ", '     ' AS 6_code_desc ";
                                        dyn_col2 = dyn_col2 + ", '     ' AS 6_reason ";
                                        dyn_col6 = dyn_col4 + ", '     ' AS 6_reason , '     ' AS 7_reason , '     ' AS 8_reason , '     ' AS 9_reason ";
                                    }
                                }
                                else
                                {
                                    dyn_col5 = dyn_col3 + ", '     ' AS 5_code_desc , '     ' AS 6_code_desc , '     ' AS 7_code_desc , '     ' AS 8_code_desc , '     ' AS 9_code_desc ";
                                    dyn_col1 = dyn_col1 + ", '     ' AS 5_code_desc ";
                                    dyn_col2 = dyn_col2 + ", '     ' AS 5_reason ";
                                    dyn_col6 = dyn_col4 + ", '     ' AS 5_reason , '     ' AS 6_reason , '     ' AS 7_reason , '     ' AS 8_reason , '     ' AS 9_reason ";
                                }
                            }
                            else
                            {
                                dyn_col5 = dyn_col3 + ", '     ' AS 4_code_desc , '     ' AS 5_code_desc , '     ' AS 6_code_desc , '     ' AS 7_code_desc , '     ' AS 8_code_desc , '     ' AS 9_code_desc ";
                                dyn_col1 = dyn_col1 + ", '     ' AS 4_code_desc ";
                                dyn_col2 = dyn_col2 + ", '     ' AS 4_reason ";
                                dyn_col6 = dyn_col4 + ", '     ' AS 4_reason , '     ' AS 5_reason , '     ' AS 6_reason , '     ' AS 7_reason , '     ' AS 8_reason , '     ' AS 9_reason ";
                            }
                        }
                        else
                        {
                            dyn_col5 = dyn_col3 + ", '     ' AS 3_code_desc , '     ' AS 4_code_desc , '     ' AS 5_code_desc , '     ' AS 6_code_desc , '     ' AS 7_code_desc , '     ' AS 8_code_desc , '     ' AS 9_code_desc ";
                            dyn_col1 = dyn_col1 + ", '     ' AS 3_code_desc ";
                            dyn_col2 = dyn_col2 + ", '     ' AS 3_reason ";
                            dyn_col6 = dyn_col4 + ", '     ' AS 3_reason , '     ' AS 4_reason , '     ' AS 5_reason , '     ' AS 6_reason , '     ' AS 7_reason , '     ' AS 8_reason , '     ' AS 9_reason ";
                        }
                    }
                    else
                    {
                        dyn_col5 = dyn_col3 + ", '     ' AS 2_code_desc , '     ' AS 3_code_desc , '     ' AS 4_code_desc , '     ' AS 5_code_desc , '     ' AS 6_code_desc , '     ' AS 7_code_desc , '     ' AS 8_code_desc , '     ' AS 9_code_desc ";
                        dyn_col1 = dyn_col1 + ", '     ' AS 2_code_desc ";
                        dyn_col2 = dyn_col2 + ", '     ' AS 2_reason ";
                        dyn_col6 = dyn_col4 + ", '     ' AS 2_reason , '     ' AS 3_reason , '     ' AS 4_reason , '     ' AS 5_reason , '     ' AS 6_reason , '     ' AS 7_reason , '     ' AS 8_reason , '     ' AS 9_reason ";
                    }
                }
                else
                {
                    dyn_col5 = dyn_col3 + ", '     ' AS 1_code_desc , '     ' AS 2_code_desc , '     ' AS 3_code_desc , '     ' AS 4_code_desc , '     ' AS 5_code_desc , '     ' AS 6_code_desc , '     ' AS 7_code_desc , '     ' AS 8_code_desc , '     ' AS 9_code_desc ";
                    dyn_col1 = dyn_col1 + ", '     ' AS 1_code_desc ";
                    dyn_col2 = dyn_col2 + ", '     ' AS 1_reason ";
                    dyn_col6 = dyn_col4 + ", '     ' AS 1_reason , '     ' AS 2_reason , '     ' AS 3_reason , '     ' AS 4_reason , '     ' AS 5_reason , '     ' AS 6_reason , '     ' AS 7_reason , '     ' AS 8_reason , '     ' AS 9_reason ";
                }
            }
            // end of dynamic query preparation

            string dyn_or_attend = "";
            Boolean isFirstAttend = true;
            Int16 k;
            // Builds an OR of reason tests over the aliases res1 to res{period_number}. A day row
            // survives only if at least one of those periods carries a selected reason.
            for (k = 1; k <= period_number; k++)
            {

                if (isFirstAttend)
                {
                    dyn_or_attend = dyn_or_attend + "(res" + k.ToString() + ".LineNumber IN (" + reqreasons + "))";
                    isFirstAttend = false;
                }
                else
                {
                    dyn_or_attend = dyn_or_attend + " OR (res" + k.ToString() + ".LineNumber IN (" + reqreasons + "))";
                }
            }


            // Both ends of the range are converted to int and placed into the ON clause of the
            // join to students as DayNum BETWEEN from AND to.
            string attend_day_from = Convert.ToInt32(lbox_days_from.SelectedValue).ToString();
            string attend_day_to = Convert.ToInt32(lbox_days_to.SelectedValue).ToString();


            // The day range sits in a LEFT JOIN's ON clause, but WHERE requires s.LastName <> '',
            // and that is not true for the NULLs of unmatched rows, so days outside the range are
            // dropped. The leading columns are StudentID, StuRefNum, Daynum, Day, FullNameLF and
            // Grade (indices 0 to 5). The per-period descriptions therefore start at index 6, the
            // position return_Attendence_Count expects. Day reads as the day number, a
            // three-letter weekday and the date in %m/%d/%Y form.
            dtAttend = DataAccess.RunSqlQuerywithDataTable("SELECT s.StudentID , a.StuRefNum , a.DayNum AS Daynum , CONCAT(CAST((CASE WHEN a.DayNum IS NULL THEN 0 ELSE a.DayNum END) AS CHAR), ' ', SUBSTRING(DayName(DayDate), 1, 3), ' ', CAST(Date_Format(DayDate, '%m/%d/%Y') AS CHAR)) AS Day"
                                                           + ", CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS FullNameLF , Grade " + dyn_col1 + dyn_col2 + dyn_col5 + dyn_col6
                                                           + "FROM " + Attendance + " a LEFT JOIN " + Students + " s ON a.StuRefNum = s.StuRefNum AND a.DayNum BETWEEN " + attend_day_from + " AND " + attend_day_to + " LEFT JOIN " + DayNames + " d ON a.DayNum = d.DayNumber " + dyn_joins1 + dyn_joins2
                                                           + "WHERE s.LastName <> '' AND (" + dyn_condii + ") AND s.DbBuildingNumber = " + reqblgnum + " AND s.IncludeInAttendance = 1 AND (" + dyn_or_attend + ") " + student_refnums_query
                                                           + "ORDER BY a.DayNum;");




            // Printing is allowed only when some attendance row matched. The later check on
            // student rows can still change this.
            if (dtAttend.Rows.Count > 0)
            {
                btn_print.Enabled = true;
            }
            else
            {
                btn_print.Enabled = false;
            }


            // The footer grid lists every defined reason as a legend and is hidden when there are
            // no matching attendance rows.
            DataTable temp_dt = DataAccess.RunSqlQuerywithDataTable("SELECT LineNumber, Reasons FROM " + Reasons + " WHERE Reasons IS NOT NULL AND Reasons <> '' ORDER BY LineNumber;");
            gv_footer.DataSource = temp_dt;
            if (btn_print.Enabled.CompareTo(false) == 0)
            {
                gv_footer.Visible = false;
            }
            gv_footer.DataBind();

            // One row per student via DISTINCT. It yields nine columns (StuRefNum through
            // Homeroom), so the merged visibility columns start at index 9. KindergartenGroup is 0
            // for any grade other than 0.
            dtStu = DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT s.StuRefNum , s.StudentID , s.FirstName , s.LastName , CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS FullName , Date_Format(DateOfBirth, '%m/%d/%Y') AS DateOfBirth , s.Grade , CASE WHEN s.Grade=0 THEN s.KindergartenGroup ELSE 0 END as KindergartenGroup, s.Homeroom FROM " + Students + " s LEFT JOIN " + Attendance_View + " a ON s.StuRefNum = a.StuRefNum AND a.DayNumber BETWEEN " + attend_day_from + " AND " + attend_day_to + " WHERE s.LastName <> '' AND s.FirstName <> '' AND s.DbBuildingNumber = " + reqblgnum + " AND s.IncludeInAttendance = 1 " + student_refnums_query + " " + order_by);

            // Lists each student's report-included contacts of record type 1. Each contact's phone
            // is the one with the lowest Rank, ties broken by lowest id, through the correlated
            // LIMIT 1 subquery.
            dtCon = DataAccess.RunSqlQuerywithDataTable("SELECT s.StuRefNum , c.FamRefNum , CONCAT(IFNULL(c.FirstName, ''), ' ', IFNULL(c.LastName, '')) AS ContactName , c.Address , c.Address2 , p.number AS Phone , CONCAT(c.City, ', ', c.State, '  ', c.Zip) AS CityStateZip FROM " + Contacts + " c JOIN " + StuContactRef + " sc ON c.FamRefNum = sc.FamRefNum JOIN " + Students + " s ON sc.StuRefNum = s.StuRefNum LEFT JOIN " + ContactsPhones + " p ON p.famrefnum = c.famrefnum AND p.id=(SELECT id FROM " + ContactsPhones + " WHERE famrefnum = c.famrefnum ORDER BY `Rank`,id limit 1) WHERE s.LastName <> '' AND s.FirstName <> '' AND s.DbBuildingNumber=" + reqblgnum + " AND s.IncludeInAttendance = 1 AND sc.IsIncludeInReports = 1 AND sc.RecordType = 1 " + student_refnums_query);
            
            int dr_max;
            dr_max = dtStu.Rows.Count;

            // Merge adds the ten isVisible columns from the shared table. The shared table has no
            // rows, so no rows are added.
            dtStu.Merge(visibleTable, false);

            for (int j = 0; j < dr_max; j++)
            {
                for (int col = 9; col < dtStu.Columns.Count; col++)
                {
                    // The first period_number visibility columns get "visibility: visible;" and
                    // the rest get "visibility: hidden;". With period_number = 8, columns 9 to 16
                    // are visible and 17 and 18 are hidden.
                    if (col < (period_number + 9))
                    {
                        dtStu.Rows[j].SetField(col, "visibility: visible;");
                    }
                    else
                    {
                        dtStu.Rows[j].SetField(col, "visibility: hidden;");
                    }
                }
            }

            dtAttend.Merge(visibleTable, false);

            int dtAttend_rowCount = dtAttend.Rows.Count;
            // The merged visibility columns are always the last ten, so this index is the position
            // of isVisible0 whatever the dynamic query produced.
            int colCount = dtAttend.Columns.Count - 10;
            for (int j = 0; j < dtAttend_rowCount; j++)
            {
                for (int col = colCount; col < dtAttend.Columns.Count; col++)
                {
                    if (col < (period_number + colCount))
                    {
                        dtAttend.Rows[j].SetField(col, "visibility: visible;");
                    }
                    else
                    {
                        dtAttend.Rows[j].SetField(col, "visibility: hidden;");
                    }
                }
            }

            // Counts over every student's attendance rows together. The four total rows carry the
            // StuRefNum of the first attendance row. The per-student totals shown in the page are
            // recomputed in rpt_student_parent_ItemDataBound.
            dtCount = return_Attendence_Count(dtAttend.AsDataView());
            // return_Attendence_Count already merged and filled these columns. This merge adds no
            // new columns because the names match, and the loop below writes the same values
            // again.
            dtCount.Merge(visibleTable, false);
            int dtCount_rowCount = dtCount.Rows.Count;
            for (int j = 0; j < dtCount_rowCount; j++)
            {
                for (int col = 12; col < 22; col++)
                {
                    if (col < (period_number + 12))
                    {
                        dtCount.Rows[j].SetField(col, "visibility: visible;");
                    }
                    else
                    {
                        dtCount.Rows[j].SetField(col, "visibility: hidden;");
                    }
                }
            }
        }

        // Tables are added in a fixed order, Student, Contact, Attendance, count. The repeater
        // binds to index 0 and the relations below use these names.
        DataSet dsStuGrd = new DataSet();

        dsStuGrd.Tables.Add(dtStu);
        dsStuGrd.Tables[0].TableName = "Student";
        dsStuGrd.Tables.Add(dtCon);
        dsStuGrd.Tables[1].TableName = "Contact";

        dsStuGrd.Tables.Add(dtAttend);
        dsStuGrd.Tables[2].TableName = "Attendance";
        dsStuGrd.Tables.Add(dtCount);
        dsStuGrd.Tables[3].TableName = "count";

        // Relations are built only when students exist. With an empty student list the tables have
        // no StuRefNum column and the relations could not be created. Passing false for
        // constraints means no unique key is forced on Student.StuRefNum and no foreign-key check
        // is made on child rows.
        if (dtStu.Rows.Count > 0)
        {
            DataRelation drStuCon = new DataRelation("StuRefNum1", dsStuGrd.Tables["Student"].Columns["StuRefNum"],
                dsStuGrd.Tables["Contact"].Columns["StuRefNum"], false);
            DataRelation drStuAtt = new DataRelation("StuRefNum2", dsStuGrd.Tables["Student"].Columns["StuRefNum"],
                dsStuGrd.Tables["Attendance"].Columns["StuRefNum"], false);
            DataRelation drStuCount = new DataRelation("StuRefNum3", dsStuGrd.Tables["Student"].Columns["StuRefNum"],
                dsStuGrd.Tables["count"].Columns["StuRefNum"], false);

            dsStuGrd.Relations.Add(drStuCon);
            dsStuGrd.Relations.Add(drStuAtt);
            dsStuGrd.Relations.Add(drStuCount);

            ph_student_output.Visible = true;

            btn_print.Enabled = true;
        }
        else
        {

            ph_student_output.Visible = false;
            btn_print.Enabled = false;
        }
        // Binding the parent repeater raises rpt_student_parent_ItemDataBound for each student.
        // That handler reaches the children through the relation names StuRefNum1 and StuRefNum2.
        rpt_student_parent.DataSource = dsStuGrd.Tables[0].DefaultView;
        rpt_student_parent.DataBind();


        lbl_day_from_s.Text = lbox_days_from.SelectedItem.Text;
        lbl_day_to_s.Text = lbox_days_to.SelectedItem.Text;

        // Both update panels are refreshed, so the partial postback re-renders the results and the
        // search controls, including the changed print button.
        update_panel_data.Update();
        update_panel_search.Update();
    }
    /// <summary>
    /// Counts excused and unexcused absences and tardies per period from a view of attendance rows.
    /// It returns a table with StuRefNum, a Totals label and Per0 to Per9 counts, plus the ten
    /// visibility columns. Column mapping: the description for period p is at index 6 + p and its
    /// count goes to index 2 + p (Per{p}). With an empty view it returns a single row with zero
    /// counts and null StuRefNum and Totals.
    /// </summary>
    protected DataTable return_Attendence_Count(DataView dv_attend)
    {
        DataTable dtCount = new DataTable();
        DataColumn col0 = new DataColumn("StuRefNum");
        DataColumn col1 = new DataColumn("Totals");
        DataColumn col2 = new DataColumn("Per0");
        DataColumn col3 = new DataColumn("Per1");
        DataColumn col4 = new DataColumn("Per2");
        DataColumn col5 = new DataColumn("Per3");
        DataColumn col6 = new DataColumn("Per4");
        DataColumn col7 = new DataColumn("Per5");
        DataColumn col8 = new DataColumn("Per6");
        DataColumn col9 = new DataColumn("Per7");
        DataColumn col10 = new DataColumn("Per8");
        DataColumn col11 = new DataColumn("Per9");
        col0.DataType = System.Type.GetType("System.Int64");
        col1.DataType = System.Type.GetType("System.String");
        col2.DataType = System.Type.GetType("System.Int64");
        col3.DataType = System.Type.GetType("System.Int64");
        col4.DataType = System.Type.GetType("System.Int64");
        col5.DataType = System.Type.GetType("System.Int64");
        col6.DataType = System.Type.GetType("System.Int64");
        col7.DataType = System.Type.GetType("System.Int64");
        col8.DataType = System.Type.GetType("System.Int64");
        col9.DataType = System.Type.GetType("System.Int64");
        col10.DataType = System.Type.GetType("System.Int64");
        col11.DataType = System.Type.GetType("System.Int64");
        // Starting every count at 0 means Field<long> normally succeeds, so the catch branches
        // below run only when a cell cannot be read as a long.
        col2.DefaultValue = 0;
        col3.DefaultValue = 0;
        col4.DefaultValue = 0;
        col5.DefaultValue = 0;
        col6.DefaultValue = 0;
        col7.DefaultValue = 0;
        col8.DefaultValue = 0;
        col9.DefaultValue = 0;
        col10.DefaultValue = 0;
        col11.DefaultValue = 0;
        dtCount.Columns.Add(col0);
        dtCount.Columns.Add(col1);
        dtCount.Columns.Add(col2);
        dtCount.Columns.Add(col3);
        dtCount.Columns.Add(col4);
        dtCount.Columns.Add(col5);
        dtCount.Columns.Add(col6);
        dtCount.Columns.Add(col7);
        dtCount.Columns.Add(col8);
        dtCount.Columns.Add(col9);
        dtCount.Columns.Add(col10);
        dtCount.Columns.Add(col11);

        // The view is copied to a table so that rows can be read by index, with the same row order
        // and count as the view.
        DataTable tempTable = dv_attend.ToTable();

        // The first row is always added, so the repeater always has at least one row to show. The
        // other three are added only when there is data.
        dtCount.Rows.Add(dtCount.NewRow());
        if (dv_attend.Count > 0)
        {
            // Each total row takes the StuRefNum of the first attendance row. For a single
            // student's child view every row shares that number.
            long stuRefNum = Convert.ToInt64(tempTable.Rows[0]["StuRefNum"]);
            dtCount.Rows.Add(dtCount.NewRow());
            dtCount.Rows.Add(dtCount.NewRow());
            dtCount.Rows.Add(dtCount.NewRow());

            dtCount.Rows[0].SetField(1, "Abs Ex");
            dtCount.Rows[1].SetField(1, "Abs Unex");
            dtCount.Rows[2].SetField(1, "Tdy Ex");
            dtCount.Rows[3].SetField(1, "Tdy Unex");
            dtCount.Rows[0].SetField(0, stuRefNum);
            dtCount.Rows[1].SetField(0, stuRefNum);
            dtCount.Rows[2].SetField(0, stuRefNum);
            dtCount.Rows[3].SetField(0, stuRefNum);
        }
        for (int i = 0; i < dv_attend.Count; i++)
        {
            DataRow dr = tempTable.Rows[i];
            string attendance_code = "";
            // Reads only the first period_number description columns. For period_number = 8, j
            // runs from 6 to 13, covering periods 0 through 7.
            for (int j = 6; j < (period_number + 6); j++)
            {
                try
                {
                    // These reads throw if the view lacks the Day or FullNameLF column. A thrown
                    // read, like a description column that is missing or not a string, ends this
                    // row's period loop through the catch below.
                    dr["Day"].ToString();
                    dr["FullNameLF"].ToString();
                    attendance_code = dr.Field<string>(j);
                }
                catch
                {
                    break;
                }
                // A NULL description means that period's reason was not selected, so it is not
                // counted.
                if (attendance_code != null)
                {
                    // Only these four exact descriptions are counted, into rows 0 to 3 in that
                    // order. Example: two rows with "Abs U" at index 8 (period 2) raise Rows[1] at
                    // index 4, Per2, from 0 to 1 and then to 2.
                    if (attendance_code.CompareTo("Abs E") == 0)
                    {
                        Boolean valueExists = true;
                        long count_value = 0;
                        try
                        {
                            count_value = dtCount.Rows[0].Field<long>(j - 4);
                        }
                        catch
                        {
                            // When the existing cell cannot be read as a long, the count starts
                            // over at 1 for this occurrence.
                            dtCount.Rows[0].SetField(j - 4, 1L);
                            valueExists = false;
                        }
                        if (valueExists)
                        {
                            dtCount.Rows[0].SetField(j - 4, count_value + 1);
                        }
                    }
                    if (attendance_code.CompareTo("Abs U") == 0)
                    {
                        Boolean valueExists = true;
                        long count_value = 0;
                        try
                        {
                            count_value = dtCount.Rows[1].Field<long>(j - 4);
                        }
                        catch
                        {
                            dtCount.Rows[1].SetField(j - 4, 1L);
                            valueExists = false;
                        }
                        if (valueExists)
                        {
                            dtCount.Rows[1].SetField(j - 4, count_value + 1);
                        }
                    }
                    if (attendance_code.CompareTo("Tdy E") == 0)
                    {
                        Boolean valueExists = true;
                        long count_value = 0;
                        try
                        {
                            count_value = dtCount.Rows[2].Field<long>(j - 4);
                        }
                        catch
                        {
                            dtCount.Rows[2].SetField(j - 4, 1L);
                            valueExists = false;
                        }
                        if (valueExists)
                        {
                            dtCount.Rows[2].SetField(j - 4, count_value + 1);
                        }
                    }
                    if (attendance_code.CompareTo("Tdy U") == 0)
                    {
                        Boolean valueExists = true;
                        long count_value = 0;
                        try
                        {
                            count_value = dtCount.Rows[3].Field<long>(j - 4);
                        }
                        catch
                        {
                            dtCount.Rows[3].SetField(j - 4, 1L);
                            valueExists = false;
                        }
                        if (valueExists)
                        {
                            dtCount.Rows[3].SetField(j - 4, count_value + 1);
                        }
                    }
                }

            }
        }
        // Adds the ten visibility columns, which land at indices 12 to 21 after the twelve count
        // columns.
        dtCount.Merge(visibleTable, false);

        int dtCount_rowCount = dtCount.Rows.Count;
        for (int j = 0; j < dtCount_rowCount; j++)
        {
            for (int col = 12; col < 22; col++)
            {
                // Period columns below 12 + period_number are made visible. period_number = 0
                // hides all ten.
                if (col < (period_number + 12))
                {
                    dtCount.Rows[j].SetField(col, "visibility: visible;");
                }
                else
                {
                    dtCount.Rows[j].SetField(col, "visibility: hidden;");
                }
            }
        }
        return dtCount;
    }

    /// <summary>
    /// For each student row, binds the contact and attendance child repeaters through the DataSet
    /// relations. It binds a totals repeater to counts computed from that student's attendance rows
    /// alone.
    /// </summary>
    protected void rpt_student_parent_ItemDataBound(object sender, RepeaterItemEventArgs e)
    { //populate the attendance and the contacts repeaters
        if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
        {
            ((Repeater)e.Item.FindControl("rpt_contact_child")).DataSource = ((DataRowView)e.Item.DataItem).CreateChildView("StuRefNum1");
            ((Repeater)e.Item.FindControl("rpt_contact_child")).DataBind();

            // CreateChildView filters the Attendance table to this student's StuRefNum through the
            // StuRefNum2 relation.
            DataView dv = ((DataRowView)e.Item.DataItem).CreateChildView("StuRefNum2");
            // The totals are computed from this student's child view, so each student's counts
            // cover only their own rows. This uses period_number, which is set earlier in the same
            // search request.
            DataTable dt_attendHeader = return_Attendence_Count(dv);
            DataTable mydt = dv.ToTable();
            ((Repeater)e.Item.FindControl("rpt_attendance_child")).DataSource = mydt;
            ((Repeater)e.Item.FindControl("rpt_attendance_child")).DataBind();

            DataView dv1 = ((DataRowView)e.Item.DataItem).CreateChildView("StuRefNum3");

            ((Repeater)e.Item.FindControl("rpt_attendance_child_display")).DataSource = dt_attendHeader;
            ((Repeater)e.Item.FindControl("rpt_attendance_child_display")).DataBind();

        }

        // On the footer of an empty parent repeater, the "no data" label is shown. There is no try
        // here, so the footer template must contain lbl_no_data_s or the cast result is null and
        // setting Visible throws.
        if (((Repeater)sender).Items.Count < 1 && e.Item.ItemType == ListItemType.Footer)
        {
            Label lblEmpty = ((Label)e.Item.FindControl("lbl_no_data_s"));
            ((Label)lblEmpty).Visible = true;
        }

    }

    protected void rpt_attendance_child_display_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        // Same empty-footer handling for the totals repeater. The empty catch covers a footer
        // without the label, where FindControl returns null and setting Visible throws.
        if (((Repeater)sender).Items.Count < 1 && e.Item.ItemType == ListItemType.Footer)
        {
            try
            {
                Label lblEmpty = ((Label)e.Item.FindControl("lbl_no_data_s"));
                ((Label)lblEmpty).Visible = true;
            }
            catch { }
        }
    }
    /// <summary>
    /// Same empty-footer handling for the per-student attendance repeater, ignoring a footer that
    /// lacks the label.
    /// </summary>
    protected void rpt_attendance_child_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        if (((Repeater)sender).Items.Count < 1 && e.Item.ItemType == ListItemType.Footer)
        {
            try
            {
                Label lblEmpty = ((Label)e.Item.FindControl("lbl_no_data_s"));
                ((Label)lblEmpty).Visible = true;
            }
            catch { }
        }
    }
    /// <summary>
    /// Sends the user to the teacher attendance entry page. Like the redirect in Page_Load, it ends
    /// the current response.
    /// </summary>
    protected void lb_Edit_Attendance_OnClick(object sender, EventArgs e)
    {
        HttpContext.Current.Response.Redirect("~/CAE/Enter_Teacher_Attend.aspx");
    }
}
