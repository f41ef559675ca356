/*
 * Bulk-sets one course or course-section column in the current building's year tables. The column
 * is picked from a field dropdown and the value comes from a text box or a code dropdown.
 * Page_Load fills the field, grade and bell-schedule lists, and SetInstructionsLabelAndControls
 * swaps the input controls and prompt to suit the chosen field. btn_DoIt_Click checks the value
 * with ValueIsInRange. It then sends course fields through LoadCurrentYearCourses and section
 * fields through LoadCurrentYearCourseSections, and runs one UPDATE per returned row. For
 * calculated instructional minutes it first fills term day counts with CalculateMaxDaysPerTerm and
 * period lengths with LoadClassPeriodsInUse. Updated rows, skipped rows and failures go into
 * one-column tables that are bound to repeaters in the summary panel.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Globalization;
using Telerik.Web.UI;
using MySql.Data.MySqlClient;

using PrireTia;
using TelmeLio;
using ElsaVo;
using ZENRETIXStaff;
using NorleTro;
using ZENRETIXScheduling;
using BririVio;

public partial class Mass_Assign_Course_Data : System.Web.UI.Page
{
    /// <summary>
    /// Runs on every request, but list loading and control setup happen only on the first request;
    /// postbacks keep the dropdown contents from view state.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        // RegisterPostBackControl makes the run and cancel buttons send full postbacks even when
        // they sit inside an UpdatePanel.
        ScriptManager scriptManager = ScriptManager.GetCurrent(this.Page);
        scriptManager.RegisterPostBackControl(this.btn_DoIt);
        scriptManager.RegisterPostBackControl(this.btn_summary_cancel);

        // LoadFieldList adds items with Items.Add, so running this block again on a postback would
        // append a second copy of every field to a list that already holds its view-state items.
        if (!Page.IsPostBack)
        {
            // A district login shows the in-district panel; a building login shows the
            // not-in-district panel, which holds the working controls.
            if (!Lic_Specs.LoggedIntoDistrict())
            {
                this.pnl_notindistrict.Visible = true;
                this.pnl_indistrict.Visible = false;
            }
            else
            {
                this.pnl_notindistrict.Visible = false;
                this.pnl_indistrict.Visible = true;
                // For a district login the method returns here, before the privilege check and
                // before any list is loaded; only a building login continues past this block.
                return;
            }
            // Response.Redirect(string) ends the response, so a user without the privilege never
            // reaches the list loading below.
            if (!CurrentUserSettings.GetCurrentUserPriv(2))
            {
                HttpContext.Current.Response.Redirect("~/NotAuth.aspx");
            }
            // Order matters: grade levels must be bound before SetInstructionsLabelAndControls
            // picks a grade item, and the field list must exist so SelectedValue is its first item
            // (for example "AcadYr" for a Minnesota year before 2023, otherwise "BellSchedule").
            this.LoadBellSchedules();
            this.LoadGradeLevels();
            this.LoadFieldList();
            this.SetInstructionsLabelAndControls(ddl_change_field.SelectedValue);
            short schoolSpecsYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
            // The first view shows the input controls and hides the summary; btn_DoIt_Click
            // reverses this after a run.
            pnl_summary.Visible = false;
            update_panel_controls.Visible = true;
            update_panel_controls.Update();
            update_panel_summary.Visible = false;
            string theSelectedValue = ddl_change_field.SelectedValue;
            // Makes the same grade choice that SetInstructionsLabelAndControls makes for these
            // fields: the last grade item for the per-section codes, and "All" for everything
            // else.
            if (theSelectedValue == "InstrTime" || theSelectedValue == "InstrMethod")
            {
                try
                {
                    ddl_grade_level.SelectedIndex = ddl_grade_level.Items.Count - 1; //on sections
                }
                catch
                {
                    // If setting the last index throws, the selection is cleared instead of
                    // letting the page load fail.
                    ddl_grade_level.SelectedIndex = -1;
                }
            }
            else
            {
                ddl_grade_level.SelectedValue = "All";
            }
        }
    }

    /// <summary>
    /// Builds an empty table with one string column named ERROR, the same layout used for every
    /// message list on this page.
    /// </summary>
    protected DataTable createOutputDT()
    {
        DataTable output_table = new DataTable();
        DataColumn col = new DataColumn();
        col = new DataColumn();
        col.DataType = Type.GetType("System.String");
        col.ColumnName = "ERROR";
        output_table.Columns.Add(col);

        return output_table;
    }

    /// <summary>
    /// Returns two empty tables with the same single ERROR column. Index 0 is a Clone, so it has
    /// the schema but no rows. btn_DoIt_Click uses index 0 as the summary and clones index 1 for
    /// the detail lists.
    /// </summary>
    protected DataTable[] loadDT_summary()
    {
        DataTable output_table = new DataTable();
        DataTable tmp_info = new DataTable();
        DataColumn col = new DataColumn();
        DataTable[] toret = new DataTable[2];

        col = new DataColumn();
        col.DataType = Type.GetType("System.String");
        col.ColumnName = "ERROR";
        output_table.Columns.Add(col);

        // Clone copies only the column definitions, so the two tables share no rows and can be
        // filled on their own.
        tmp_info = output_table.Clone();

        toret[0] = tmp_info;
        toret[1] = output_table;
        return toret;
    }

    /// <summary>
    /// Checks the entered text against the field currently chosen in ddl_change_field, not against
    /// a field passed in. Fields that match no case fall through with false, and btn_DoIt_Click
    /// then reports an invalid value.
    /// </summary>
    protected Boolean ValueIsInRange(string theValue)
    {
        string theValueField = ddl_change_field.SelectedValue;
        Boolean isReasonable = false;
        int value;

        switch (theValueField)
        {
            case "AcadYr":
            case "SeqLim":
            case "SeqNum":
            case "Cal":
            case "InstrLanguage":
            case "InstrMinutesNoncalc":
            case "InstrTimeNoncalc":
                // My_atol turns non-numeric or empty text into 0, so "abc" or "" fails the
                // at-least-1 rule. For example "5" passes and "0" fails.
                value = My_atol(theValue);
                isReasonable = (value >= 1);
                break;

            case "FixedPeriod":
            case "MarkInd":
            case "TchrOfRec":
                // These flag fields accept only 0 or 1. Because unparsable text becomes 0, "x" is
                // accepted here as 0, while "2" is rejected.
                value = My_atol(theValue);
                isReasonable = (value == 0 || value == 1);
                break;

            case "BellSchedule":
            case "InstrMinutes":
            case "InstrMethod":
            case "InstrTime":
            case "Tchr1ClassroomPos":
                // These values come from a dropdown or are calculated per section, so any text is
                // accepted.
                isReasonable = true;
                break;
        } //End Select

        return isReasonable;
    }

    /// <summary>
    /// Fires when the user picks a different field. The prompt is cleared first, and every field
    /// that LoadFieldList can add has a switch case below that sets it again.
    /// </summary>
    protected void ddl_change_field_SelectedIndexChanged(object sender, EventArgs e)
    {
        lbl_value_prompt.Text = "";
        string theValueField = ddl_change_field.SelectedValue;
        this.SetInstructionsLabelAndControls(theValueField);
    }

    /// <summary>
    /// Shows the one input control the field needs and hides the others. It sets the prompt text
    /// and moves the grade dropdown to a default: "All" for typed values and bell schedule, and the
    /// last grade item for calculated minutes and the two code lists. For the code fields it also
    /// loads their dropdowns from the database.
    /// </summary>
    protected void SetInstructionsLabelAndControls(string the_field)
    {
        // Each placeholder is shown only for its own field, so exactly one of the three code or
        // schedule inputs can be visible at a time.
        this.ph_instructional_method.Visible = (the_field == "InstrMethod");
        this.ph_teacher_1_classroom_position.Visible = (the_field == "Tchr1ClassroomPos");
        this.ph_bell_schedule.Visible = (the_field == "BellSchedule");
        // The override dropdown applies only to the calculated minutes and time fields, where
        // btn_DoIt_Click uses it to decide whether manually overridden sections are overwritten.
        this.ph_override.Visible = (the_field == "InstrMinutes" || the_field == "InstrTime");
        // This first value is replaced inside the switch for every field that LoadFieldList
        // offers. For example, FixedPeriod is not a course text field, yet its case turns the text
        // box back on.
        this.ph_normal_stuff.Visible = IsCourseTextField(the_field);

        switch (the_field)
        {
            case "BellSchedule":
                this.lbl_value_prompt.Text = "Select one of the bell schedules from the list.";
                // Bell schedule assignment starts from all grades; the schedule itself is picked
                // from ddl_bell_schedule instead of the text box.
                ddl_grade_level.SelectedValue = "All";
                ph_normal_stuff.Visible = false;
                break;
            case "InstrMinutes":
            case "InstrTime":
                this.lbl_value_prompt.Text = "Calculate this value for all course sections based on Bell Schedule (class period start and end times), Calendar (term start and end dates), Course Section (days met, term), and Course (block length) data ";
                try
                {
                    // LoadGradeLevels inserts "All" at index 0, so Count - 1 is the last grade
                    // bound from the database. When only "All" exists, index 0 selects it.
                    ddl_grade_level.SelectedIndex = ddl_grade_level.Items.Count - 1; //on sections
                }
                catch
                {
                    ddl_grade_level.SelectedIndex = -1;
                }
                ph_normal_stuff.Visible = false;
                break;
            case "FixedPeriod":
            case "MarkInd":
            case "TchrOfRec":
                this.lbl_value_prompt.Text = "Enter 0 for false, 1 for true";
                // Flag fields use the text box and default to every section ("All").
                ddl_grade_level.SelectedValue = "All";
                ph_normal_stuff.Visible = true;
                break;
            case "AcadYr":
            case "Cal":
                this.lbl_value_prompt.Text = "Enter number greater than 0 as listed in the MDE Calendar Export.";
                ddl_grade_level.SelectedValue = "All";
                ph_normal_stuff.Visible = true;
                break;
            case "SeqNum":
            case "SeqLim":
            case "InstrMinutesNoncalc":
            case "InstrTimeNoncalc":
                this.lbl_value_prompt.Text = "Enter number greater than 0.";
                ddl_grade_level.SelectedValue = "All";
                ph_normal_stuff.Visible = true;
                break;
            case "InstrMethod":
                // The method codes are reloaded each time this field is chosen. Items.Clear runs
                // before binding so earlier entries do not stay in the list.
                DataTable dt_method_code = NorleTro.Student.LoadInstructionMethod();
                if (dt_method_code.Rows.Count > 0)
                {
                    ddl_instructional_method.Items.Clear();
                    ddl_instructional_method.DataValueField = "MethodCode";
                    ddl_instructional_method.DataTextField = "MethodDescription";
                    ddl_instructional_method.DataSource = dt_method_code;
                    ddl_instructional_method.DataBind();
                }
                else
                {
                    // When no codes are returned, one item with an empty value is added so the
                    // dropdown still has a selection. Because ValueIsInRange accepts anything for
                    // InstrMethod, that empty value would be written.
                    ListItem NewItem = new ListItem();
                    NewItem.Value = "";
                    NewItem.Text = "No Instructional Method Options Exists";
                    ddl_instructional_method.Items.Clear();
                    ddl_instructional_method.Items.Add(NewItem);
                    ddl_instructional_method.SelectedIndex = 0;
                }
                this.lbl_value_prompt.Text = "Select a valid Instructional Method Code.";
                try
                {
                    ddl_grade_level.SelectedIndex = ddl_grade_level.Items.Count - 1; //on sections
                }
                catch
                {
                    ddl_grade_level.SelectedIndex = -1;
                }
                ph_normal_stuff.Visible = false;
                break;
            case "Tchr1ClassroomPos":
    			// Same loading pattern as the method codes, using position codes. After binding,
    			// the "01" item is preselected; if that value is missing from the data, setting
    			// SelectedValue throws.
    			DataTable dt_classroom_position_code = ElsaVo.Courses.LoadTeacherClassroomPositions();
                if (dt_classroom_position_code.Rows.Count > 0)
                {
                    ddl_teacher_1_classroom_position.Items.Clear();
                    ddl_teacher_1_classroom_position.DataValueField = "PositionCode";
                    ddl_teacher_1_classroom_position.DataTextField = "PositionDescription";
                    ddl_teacher_1_classroom_position.DataSource = dt_classroom_position_code;
                    ddl_teacher_1_classroom_position.DataBind();
                    ddl_teacher_1_classroom_position.SelectedValue = "01"; //Sole Teacher in the Classroom
                }
                else
                {
                    // An empty-valued placeholder item stands in when no position codes exist,
                    // matching the method-code case.
                    ListItem NewItem = new ListItem();
                    NewItem.Value = "";
                    NewItem.Text = "No Classroom Position Options Exists";
                    ddl_teacher_1_classroom_position.Items.Clear();
                    ddl_teacher_1_classroom_position.Items.Add(NewItem);
                    ddl_teacher_1_classroom_position.SelectedIndex = 0;
                }
                this.lbl_value_prompt.Text = "Select a valid Teacher 1 Classroom Position.";
                try
                {
                    ddl_grade_level.SelectedIndex = ddl_grade_level.Items.Count - 1; //on sections
                }
                catch
                {
                    ddl_grade_level.SelectedIndex = -1;
                }
                ph_normal_stuff.Visible = false;
                break;
            case "InstrLanguage":
                this.lbl_value_prompt.Text = "Enter a valid MARSS Language Code.";
                ddl_grade_level.SelectedValue = "All";
                ph_normal_stuff.Visible = true;
                break;
        }
    } // Protected Sub SetInstructionsLabelAndControls(ByVal the_field As String)

    /// <summary>
    /// Fills the bell schedule dropdown from the shared BellSchedules table. It is not year- or
    /// building-specific, and each item's value is ScheduleID. The first schedule is selected, or
    /// none (-1) when the table is empty.
    /// </summary>
    protected void LoadBellSchedules()
    {
        string schedule_table = "BellSchedules";
        short year_school = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);

        // The aliases value and text match the DataValueField and DataTextField set below.
        string query = "SELECT ScheduleID AS value, ScheduleName AS text FROM " + schedule_table + ";";
        Lic_Specs License = Lic_Specs.CurrentBuildingSpecs();
        DataTable dt_bellschedules = TelmeLio.DataAccess.RunSqlQuerywithDataTable(query);
        this.ddl_bell_schedule.DataTextField = "text";
        this.ddl_bell_schedule.DataValueField = "value";
        this.ddl_bell_schedule.DataSource = dt_bellschedules;
        this.ddl_bell_schedule.DataBind();
        this.ddl_bell_schedule.SelectedIndex = ((dt_bellschedules.Rows.Count > 0) ? 0 : -1);
    } //Private Sub LoadBellSchedules()

    /// <summary>
    /// Builds the field choices from the building's state and the session's school year. The order
    /// of Items.Add sets which field is selected by default on first load. A building in any state
    /// other than MN or NE gets only "Bell Schedule".
    /// </summary>
    protected void LoadFieldList()
    {
        short specs_year = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        if (Lic_Specs.CurrentBuildingSpecs().lic_State == "MN")
        {
            // Academic Year is offered for years before 2023, or for 2023 only when the beta
            // participation check passes; from 2024 on it is never added. Calendar below uses the
            // same rule.
            if(specs_year < 2023 || (specs_year == 2023 && BetaTesting.isParticipatingInTest_applicationMem("ZENRETIX-6496")))
            {
                this.ddl_change_field.Items.Add(new ListItem("Academic Year", "AcadYr"));
            }
        }
        this.ddl_change_field.Items.Add(new ListItem("Bell Schedule", "BellSchedule"));
        if (Lic_Specs.CurrentBuildingSpecs().lic_State == "MN")
        {
            if (specs_year < 2023 || (specs_year == 2023 && BetaTesting.isParticipatingInTest_applicationMem("ZENRETIX-6496")))
            {
                this.ddl_change_field.Items.Add(new ListItem("Calendar", "Cal"));
            }
        }

        // Minnesota buildings get the sequence, marking, teacher-of-record and
        // instructional-minutes fields. Nebraska buildings get instructional-time fields and the
        // classroom position, and these map onto the same InstructionMinutesPerTerm column in
        // btn_DoIt_Click.
        if (Lic_Specs.CurrentBuildingSpecs().lic_State == "MN")
        {
            this.ddl_change_field.Items.Add(new ListItem("Fixed Period Indicator", "FixedPeriod"));
            this.ddl_change_field.Items.Add(new ListItem("Instructional Language", "InstrLanguage"));
            this.ddl_change_field.Items.Add(new ListItem("Instructional Method", "InstrMethod"));
            this.ddl_change_field.Items.Add(new ListItem("Instructional Minutes Per Term (calculated)", "InstrMinutes"));
            this.ddl_change_field.Items.Add(new ListItem("Instructional Minutes Per Term (noncalculated)", "InstrMinutesNoncalc"));
            this.ddl_change_field.Items.Add(new ListItem("Marking Indicator", "MarkInd"));
            this.ddl_change_field.Items.Add(new ListItem("Sequence Number", "SeqNum"));
            this.ddl_change_field.Items.Add(new ListItem("Sequence Limit", "SeqLim"));
            this.ddl_change_field.Items.Add(new ListItem("Teacher of Record", "TchrOfRec"));
        }
        else if (Lic_Specs.CurrentBuildingSpecs().lic_State == "NE")
        {
            this.ddl_change_field.Items.Add(new ListItem("Instructional Time Planned (calculated)", "InstrTime"));
            this.ddl_change_field.Items.Add(new ListItem("Instructional Time Planned (noncalculated)", "InstrTimeNoncalc"));
            this.ddl_change_field.Items.Add(new ListItem("Teacher 1 Classroom Position", "Tchr1ClassroomPos"));
        }
    } //Private Sub LoadFieldList()

    /// <summary>
    /// Binds every grade for the district or for the current building, with DataValueField
    /// "GradeNumber". LoadCurrentYearCourseSections then filters sections by this value.
    /// </summary>
    protected void LoadGradeLevels()
    {
        DataTable dt_grades = new DataTable();
        bool showGraduatingClasses = true;
        if (Lic_Specs.LoggedIntoDistrict())
        {
            dt_grades = NorleTro.Student.LoadGradesAllDistrict(showGraduatingClasses);
        }
        else
        {
            dt_grades = NorleTro.Student.LoadGradesAllBuilding(showGraduatingClasses);
        }
        this.ddl_grade_level.DataTextField = "Grade";
        this.ddl_grade_level.DataValueField = "GradeNumber";
        this.ddl_grade_level.DataSource = dt_grades;
        this.ddl_grade_level.DataBind();
        // Insert(0, string) creates an item whose text and value are both "All", so SelectedValue
        // == "All" matches it. It is inserted after DataBind so the binding does not remove it.
        this.ddl_grade_level.Items.Insert(0, "All");
    } // Private Sub LoadGradeLevels()

    /// <summary>
    /// Returns one row per course section with course name, block length, current minutes, override
    /// flag, days met, term, period and the bell schedule's period start and end. For "All" this is
    /// every section; for a grade it is only the sections that students of that grade are scheduled
    /// into.
    /// </summary>
    protected DataTable LoadCurrentYearCourseSections(string grade_level)
    {
        // Course, section, student and schedule-grade tables are per year (and per building where
        // named), while bell schedules and class periods are read from shared tables.
        string table_sched_grades = SqlTableDefinitions.GetAYearTablename("ScheduleGrades");
        string table_course_sections = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections");
        string table_students = SqlTableDefinitions.GetAYearTablename("Students");
        string table_course = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");
        string table_bell_schedule = "BellSchedules";
        string table_class_periods = "ClassPeriods";

        string where_clause = "";
        DataTable dt_survey = new DataTable(); // search query results copied here

        if (grade_level == "All")
        {
            // Only sections with both a term and a period are returned when all grades are chosen;
            // the grade-filtered query below applies no such filter.
            where_clause = " WHERE cs.TermCode IS NOT NULL AND cs.Period IS NOT NULL ";
            // BlockLength is returned plus one, so the stored value 0 comes back as 1 and
            // btn_DoIt_Click treats more than 1 as a multi-period block. The LEFT JOINs keep
            // sections with no bell schedule or no matching period, leaving those columns null.
            dt_survey = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT c.CourseNum " +
                                                                          ", c.CourseName " +
                                                                          ", c.CourseNum as LocalCourseCode" +
                                                                          ", c.UserCourseID AS LocalCourseCode_21 " +
                                                                          ", c.BlockLength+1 AS BlockLength" +
                                                                          ", cs.InstructionMinutesPerTerm " +
                                                                          ", cs.InstructionMinutesPerTermManualOverride " +
                                                                          ", cs.DaysMet " +
                                                                          ", cs.TermCode " +
                                                                          ", cs.Period " +
                                                                          ", cs.BellScheduleID " +
                                                                          ", bs.ScheduleName AS BellScheduleName " +
                                                                          ", cp.StartTimeHour AS StartTimeHour " +
                                                                          ", cp.StartTimeMinute AS StartTimeMinute " +
                                                                          ", cp.EndTimeHour AS EndTimeHour " +
                                                                          ", cp.EndTimeMinute AS EndTimeMinute " +
                                                                          ", cs.SectionID AS Sections " +
                                                                          " FROM " + table_course_sections + " cs " +
                                                                          " JOIN " + table_course + " c " +
                                                                          "ON cs.CourseNum = c.CourseNum " +
                                                                          " LEFT JOIN " + table_bell_schedule + " bs " +
                                                                          "ON cs.BellScheduleID = bs.ScheduleID " +
                                                                          " LEFT JOIN " + table_class_periods + " cp " +
                                                                          "ON cs.BellScheduleID = cp.ScheduleID " +
                                                                          " AND cs.Period = cp.PeriodNumber " +
                                                                          "" + where_clause + " " +
                                                                          "ORDER BY c.CourseName,cs.CourseNum,cs.SectionID;");
        }
        else
        {
            // Values containing "K" are kindergarten groups: the grade is matched as 0, and the
            // character at index 1 of the value is used as KindergartenGroup.
            if (grade_level.Contains("K"))
            {
                string kindergarten_group = MySqlHelper.EscapeString(grade_level.Substring(1, 1));
                where_clause = " WHERE s.Grade = 0 AND s.KindergartenGroup = '" + kindergarten_group + "' ";
            }
            else
            {
                // Any other grade value is compared with Students.Grade as an escaped string
                // literal.
                where_clause = " WHERE s.Grade = '" + MySqlHelper.EscapeString(grade_level) + "' ";
            }
            // Starts from ScheduleGrades, so a section appears only when some student in the grade
            // is scheduled in it. GROUP BY on course and section folds the many student rows of
            // one section into one.
            dt_survey = TelmeLio.DataAccess.RunSqlQuerywithDataTable(" SELECT sg.Courses AS CourseNum " +
                                                                          ", c.CourseName " +
                                                                          ", c.CourseNum as LocalCourseCode" +
                                                                          ", c.UserCourseID AS LocalCourseCode_21 " +
                                                                          ", c.BlockLength+1 AS BlockLength " +
                                                                          ", cs.InstructionMinutesPerTerm " +
                                                                          ", cs.InstructionMinutesPerTermManualOverride " +
                                                                          ", cs.DaysMet " +
                                                                          ", cs.TermCode " +
                                                                          ", cs.Period " +
                                                                          ", cs.BellScheduleID " +
                                                                          ", bs.ScheduleName AS BellScheduleName " +
                                                                          ", cp.StartTimeHour AS StartTimeHour " +
                                                                          ", cp.StartTimeMinute AS StartTimeMinute " +
                                                                          ", cp.EndTimeHour AS EndTimeHour " +
                                                                          ", cp.EndTimeMinute AS EndTimeMinute " +
                                                                          ", sg.Sections" +
                                                                          " FROM " + table_sched_grades + " sg " +
                                                                          " JOIN " + table_course_sections + " cs " +
                                                                          "ON cs.CourseNum = sg.Courses && cs.SectionID = sg.Sections " +
                                                                          " JOIN " + table_students + " s " +
                                                                          "ON sg.StuRefNum = s.StuRefNum " +
                                                                          " JOIN " + table_course + " c " +
                                                                          " ON sg.Courses = c.CourseNum " +
                                                                          " LEFT JOIN " + table_bell_schedule + " bs " +
                                                                          "ON cs.BellScheduleID = bs.ScheduleID " +
                                                                          " LEFT JOIN " + table_class_periods + " cp " +
                                                                          "ON cs.BellScheduleID = cp.ScheduleID " +
                                                                          " AND cs.Period = cp.PeriodNumber " +
                                                                          "" + where_clause + " " +
                                                                          "GROUP BY sg.Courses, sg.Sections " +
                                                                          "ORDER BY c.CourseName,cs.CourseNum,cs.SectionID;");
        }
        return dt_survey;
    } //Private Function LoadCurrentYearCourseSections(ByVal grade_level As String) As DataTable

    /// <summary>
    /// Runs the mass assignment. It loads the cycle, days-met and term data used by the calculated
    /// fields and validates the value. It then updates each course or section row one statement at
    /// a time, records every success and failure as a message row, and switches the page to the
    /// summary view.
    /// </summary>
    protected void btn_DoIt_Click(object sender, EventArgs e)
    {
        // The privilege is checked again because this handler runs on a postback, which skips the
        // first-load check in Page_Load.
        if (!CurrentUserSettings.GetCurrentUserPriv(2))
        {
            HttpContext.Current.Response.Redirect("~/NotAuth.aspx");
        }
        string courses = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");
        string course_sections = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections");
        string sys_info_admin = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_AdminInfo");
        string sql_sys_info_admin = "SELECT SchoolPeriods FROM " + sys_info_admin + ";";
        DataTable dt_admin_total_periods = TelmeLio.DataAccess.RunSqlQuerywithDataTable(sql_sys_info_admin);
        Int16 value = 0;
        if (dt_admin_total_periods.Rows.Count > 0)
        {
            value = Convert.ToInt16(dt_admin_total_periods.Rows[0]["SchoolPeriods"]);
        }

        // The cycle length is the number of rows in the days-cycle table. It stays 0 when the
        // count query returns no row, which later makes every calculated value 0.
        string sys_info_days_cycle = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_DaysCycle");
        DataTable dt_total_num_days_in_cycle = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT count(LineNumber) AS Total FROM " + sys_info_days_cycle + ";");
        int total_num_days_in_cycle = 0;
        if (dt_total_num_days_in_cycle.Rows.Count > 0)
        {
            total_num_days_in_cycle = Convert.ToInt32(dt_total_num_days_in_cycle.Rows[0]["Total"]);
        }
        string course_section_days = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSectionsDays");

        // Only days a section actually meets are loaded, so counting rows per course and section
        // gives the days met per cycle.
        DataTable dt_course_section_info = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT CourseNum, SectionID, DayNumber, IsDayMet"+
                                                                                    " FROM " + course_section_days +
                                                                                    " WHERE IsDayMet = 1 ;");


        string sysinfo_term_dates = SqlTableDefinitions.GetYearAndBuildingNumTablename("Sysinfo_TermDates");
        // Dates are formatted as month/day/year without leading zeros for FindClosestDayNumber.
        // MaxNumDaysInTerm starts at 0 and is filled only by CalculateMaxDaysPerTerm, which runs
        // just for calculated fields.
        DataTable dt_term_data_with_dates = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT TermCode " +
                                                                                      ", Date_Format(StartDate, '%c/%e/%Y') AS StartDate " +
                                                                                      ", Date_Format(EndDate, '%c/%e/%Y') AS EndDate " +
                                                                                      ", 0 AS MaxNumDaysInTerm " +
                                                                                      " FROM " + sysinfo_term_dates);


        Boolean ValueIsReasonable = false;
        // summary holds the run description; the three clones below collect updated sections
        // (dt1), updated courses (dt2) and errors or skipped rows (dt3), all using the single
        // ERROR column.
        DataTable[] dummy_dts = loadDT_summary();
        DataTable summary = dummy_dts[0];
        DataTable dt_tmp = dummy_dts[1];

        DataTable dt1 = dt_tmp.Clone();
        this.lbl_updated_course_records.Visible = false;
        this.rpt_updated_course_records.Visible = false;

        DataTable dt2 = dt_tmp.Clone();
        this.lbl_updated_section_records.Visible = false;
        this.rpt_updated_section_records.Visible = false;

        DataTable dt3 = dt_tmp.Clone();
        this.lbl_update_errors.Visible = false;
        this.rpt_update_errors.Visible = false;

        // Variables
        string field_name = ddl_change_field.SelectedValue;
        string value_list_text = "";
        string grade_level_text = ddl_grade_level.SelectedItem.Text;

        // Bell schedule and instructional method take their value from a dropdown here. Classroom
        // position is read from its dropdown inside the section loop, after the range check has
        // used the text box value.
        string new_value = txt_new_value.Text;
        if (field_name == "BellSchedule")
        {
            new_value = ddl_bell_schedule.SelectedValue;
        }
        else if (field_name == "InstrMethod")
        {
            new_value = this.ddl_instructional_method.SelectedValue;
        }
        else
        {
            new_value = txt_new_value.Text;
        }
        string field_name_text = "";
        string codes_text = "";
        string course_num = "";
        string course_name = "";
        string local_course_code = "";
        string section_id = "";
        int total_records_updated_course = 0;
        int total_records_updated_course_section = 0;
        // The school year chooses the local course code column (2021 and later use UserCourseID)
        // and builds the year string for the calculation tables.
        Int16 schoolSpecsYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);

        // For the calculated, bell schedule and code fields this check always passes. Only typed
        // numbers can stop the run here.
        if (ValueIsInRange(new_value))
        {
            if (this.IsCourseTextField(field_name))
            {
                // Course fields update every named course in the building; the grade level choice
                // is not used on this path.
                DataTable dt_course_grouping = LoadCurrentYearCourses();
                string update_sql = "";
                for (int i = 0; i < dt_course_grouping.Rows.Count; i++)
                {
                    course_num = dt_course_grouping.Rows[i]["CourseNum"].ToString();
                    string sql_setting = "";
                    if (field_name == "AcadYr")
                    {
                        sql_setting += " AcademicYear='" + MySqlHelper.EscapeString(new_value) + "'";
                    }
                    else if (field_name == "Cal")
                    {
                        sql_setting += " Calendar='" + MySqlHelper.EscapeString(new_value) + "'";
                    }
                    else if (field_name == "SeqNum")
                    {
                        sql_setting += " SequenceNumber='" + MySqlHelper.EscapeString(new_value) + "'";
                    }
                    else if (field_name == "SeqLim")
                    {
                        sql_setting += " SequenceLimit='" + MySqlHelper.EscapeString(new_value) + "'";
                    }

                    if (sql_setting != "")
                    {
                        // One UPDATE per course, each run on its own through
                        // RunNonQueryTransaction. A failure becomes an error row and the loop goes
                        // on with the next course.
                        update_sql = "UPDATE " + courses + " SET " + sql_setting + " WHERE CourseNum='" + course_num + "';";
                        try
                        {
                            TelmeLio.DataAccess.RunNonQueryTransaction(update_sql);
                            total_records_updated_course += 1;
                        }
                        catch
                        {
                            lbl_update_errors.Text = "Error updating for course record. ";
                            DataRow newrow1 = dt3.NewRow();
                            // The course number is zero-padded to three characters in the message,
                            // so course 7 shows as "#007".
                            newrow1["ERROR"] = "#" + course_num.PadLeft(3, '0') +
                                               " - " + course_name + "  Update: " + sql_setting;
                            dt3.Rows.Add(newrow1);
                        }
                    }
                } // for-0
            }
            else if (IsCourseSectionField(field_name))
            {
                // Section fields use the grade filter, so only sections in the chosen grade's
                // schedules are touched.
                DataTable dt_course_grouping = LoadCurrentYearCourseSections(ddl_grade_level.SelectedValue);
                DataTable dt_class_periods = new DataTable();

                // The day and period tables are loaded only for calculated minutes or time,
                // because only that path reads them.
                if (field_name == "InstrMinutes" || field_name == "InstrTime")
                {
                    MySqlConnection myConnection = new MySqlConnection(DataAccess.ConnectionString());
                    // The year string is the two-digit current and next year, so 2023 gives "2324"
                    // and 2009 gives "0910".
                    string year = String.Format("{0:00}{1:00}", schoolSpecsYear % 100, (schoolSpecsYear + 1) % 100);
                    DataTable dt_days = GalmeNia.Common_thread_safe.LoadDaysAll(year, myConnection);
                    // Fills MaxNumDaysInTerm in the term table from the school days between each
                    // term's start and end; terms it cannot fill stay at 0.
                    CalculateMaxDaysPerTerm(ref dt_term_data_with_dates, ref dt_days);
                    // Each row carries a bell schedule, a period number and its length in minutes
                    // in the Duration column.
                    dt_class_periods = LoadClassPeriodsInUse(myConnection, year);
                }

                string course_sections_sql = "";
                for (int i = 0; i < dt_course_grouping.Rows.Count; i++)
                {
                    course_num = dt_course_grouping.Rows[i]["CourseNum"].ToString();
                    course_name = dt_course_grouping.Rows[i]["CourseName"].ToString();
                    // BlockLength already includes the +1 from the query, so 1 means a single
                    // period.
                    int block_length = Convert.ToInt32(dt_course_grouping.Rows[i]["BlockLength"]);
                    if (schoolSpecsYear >= 2021)
                    {
                        local_course_code = dt_course_grouping.Rows[i]["LocalCourseCode_21"].ToString();
                    }
                    else
                    {
                        local_course_code = dt_course_grouping.Rows[i]["LocalCourseCode"].ToString();
                    }
                    section_id = dt_course_grouping.Rows[i]["Sections"].ToString();

                    string sql_setting = "";
                    if (field_name == "BellSchedule")
                    {
                        sql_setting += " BellScheduleID='" + MySqlHelper.EscapeString(new_value) + "'";
                        value_list_text = ddl_bell_schedule.SelectedItem.Text;
                    }
                    else if (field_name == "FixedPeriod")
                    {
                        sql_setting += " IsFixedPeriod='" + MySqlHelper.EscapeString(new_value) + "'";
                    }
                    else if (field_name == "InstrLanguage")
                    {
                        sql_setting += " InstructionLanguage='" + MySqlHelper.EscapeString(new_value) + "'";
                    }
                    else if (field_name == "MarkInd")
                    {
                        sql_setting += " IsMarkingIndicator='" + MySqlHelper.EscapeString(new_value) + "'";
                    }
                    else if (field_name == "TchrOfRec")
                    {
                        sql_setting += " IsTeacherOfRecord_Primary='" + MySqlHelper.EscapeString(new_value) + "'";
                    }
                    else if (field_name == "InstrMinutesNoncalc")
                    {
                        // The noncalculated minutes and time fields both write the typed number
                        // straight into InstructionMinutesPerTerm.
                        sql_setting += " InstructionMinutesPerTerm='" + MySqlHelper.EscapeString(new_value) + "'";
                    }
                    else if (field_name == "InstrTimeNoncalc")
                    {
                        sql_setting += " InstructionMinutesPerTerm='" + MySqlHelper.EscapeString(new_value) + "'";
                    }
                    else if (field_name == "InstrMethod")
                    {
                        // field_name_text and codes_text are set only for the two code fields, so
                        // the summary's "New value" line shows the field and code description just
                        // for them.
                        new_value = this.ddl_instructional_method.SelectedValue;
                        field_name_text = ddl_change_field.SelectedItem.Text;
                        codes_text = ddl_instructional_method.SelectedItem.Text;
                        sql_setting += " InstructionMethod='" + MySqlHelper.EscapeString(new_value) + "'";

                    }
                    else if (field_name == "Tchr1ClassroomPos")
                    {
                        new_value = this.ddl_teacher_1_classroom_position.SelectedValue;
                        field_name_text = ddl_change_field.SelectedItem.Text;
                        codes_text = ddl_teacher_1_classroom_position.SelectedItem.Text;
                        sql_setting += " PrimaryTeacherClassroomPosition='" + MySqlHelper.EscapeString(new_value) + "'";

                    }
                    else if (field_name == "InstrMinutes" || field_name == "InstrTime")
                    {
                        // Calculated minutes = school days in the section's term × share of cycle
                        // days the section meets × minutes of its period or block. Sections that
                        // cannot be calculated get an error row and no update.
                        string instruction_minutes = "";
                        int calc_new_value = 0;
                        // A section marked as manually overridden is skipped with a message unless
                        // the override dropdown is set to "OVERWRITE".
                        if (Convert.ToBoolean(dt_course_grouping.Rows[i]["InstructionMinutesPerTermManualOverride"]) && this.ddl_change_or_not.SelectedValue != "OVERWRITE")
                        {
                            DataRow newrow = dt3.NewRow();
                            newrow["ERROR"] = "Course already has manual override: " + local_course_code + " - " + course_name + "  SectionID: " + section_id +
                                                       " for building: " + Lic_Specs.CurrentBuildingSpecs().lic_Name;
                            dt3.Rows.Add(newrow);
                            continue;
                        }

                        // count number of days for regular courses that are met
                        string select_query = "CourseNum = " + course_num + " AND SectionID = " + section_id;
                        // The days-met table is filtered in memory on course and section, and the
                        // number of matching rows is the days met per cycle.
                        int num_days_course_section_met_per_cycle = dt_course_section_info.Select(select_query).Length;
                        decimal num_days_in_cycle_multiple = 0;
                        if (total_num_days_in_cycle != 0)
                        {
                            // A section meeting 3 of a 6-day cycle gives 3 / 6 = 0.5. If the cycle
                            // length is 0, the share stays 0.
                            num_days_in_cycle_multiple = num_days_course_section_met_per_cycle / Convert.ToDecimal(total_num_days_in_cycle);
                        }
                        // Only a bell schedule literally named "Not Specified" is reported as
                        // unassigned here.
                        if (dt_course_grouping.Rows[i]["BellScheduleName"].ToString() != "Not Specified")
                        {
                            string term_code = dt_course_grouping.Rows[i]["TermCode"].ToString();

                            // The 365 start value is replaced before use on every path that
                            // reaches the calculation, since the calculation runs only when a term
                            // row is found.
                            Int16 num_days_in_term = 365;
                            string expression_days_in_term = "TermCode = " + term_code;
                            DataRow[] result_term_dates = dt_term_data_with_dates.Select(expression_days_in_term);
                            if (result_term_dates.Length != 0)
                            {
                                num_days_in_term = Convert.ToInt16(result_term_dates[0]["MaxNumDaysInTerm"]);
                                // A count of 0 means CalculateMaxDaysPerTerm found no school days
                                // for the term, or the term had no dates, and this is reported as
                                // term dates not defined.
                                if (num_days_in_term > 0)
                                {
                                    num_days_in_term = Convert.ToInt16(result_term_dates[0]["MaxNumDaysInTerm"]);

                                    // get schedule_id for course
                                    // add each class length
                                    int duration = 0;
                                    int period_number = Convert.ToInt32(dt_course_grouping.Rows[i]["Period"]);
                                    string expression_class_period = "Period = " + period_number.ToString();
                                    // Class period rows are matched on period number alone, so the
                                    // first row for that period in BellScheduleID order supplies
                                    // the duration.
                                    DataRow[] result_class_period = dt_class_periods.Select(expression_class_period);

                                    if (result_class_period.Length != 0)
                                    {
                                        duration = Convert.ToInt32(result_class_period[0]["Duration"]);
                                        if (block_length > 1)
                                        {
                                            // Adds the periods after the first one in the block.
                                            // With block_length 3 and period 4, the loop adds
                                            // periods 5 and then 6. A following period with no row
                                            // adds nothing.
                                            for (int local_period_number = block_length; local_period_number > 1; local_period_number--)
                                            {
                                                expression_class_period = "Period = " + (period_number + block_length - local_period_number + 1).ToString();
                                                DataRow[] result_class_period_next = dt_class_periods.Select(expression_class_period);
                                                if (result_class_period_next.Length != 0)
                                                {
                                                    duration += Convert.ToInt32(result_class_period_next[0]["Duration"]);
                                                }
                                            }
                                        }
                                        // Example: 90 days × 0.5 × 50 minutes = 2250. Halves round
                                        // away from zero, so 2250.5 would become 2251.
                                        calc_new_value = (int)Math.Round(num_days_in_term * num_days_in_cycle_multiple * duration, 0, MidpointRounding.AwayFromZero);
                                        instruction_minutes = calc_new_value.ToString();
                                        sql_setting += " InstructionMinutesPerTerm='" + instruction_minutes + "'";
                                        // This text appears in the success or error message. The
                                        // cycle share is shown only when it is not 1, and the last
                                        // part says "minute block" for multi-period blocks or
                                        // "minutes/period" otherwise.
                                        value_list_text = " = " + num_days_in_term.ToString() + " days/term * " +
                                            ((num_days_in_cycle_multiple != 1) ? num_days_in_cycle_multiple.ToString() + " proportion of days in cycle * " : "") +
                                            ((block_length > 1) ? " " + duration.ToString() + " minute block " : duration.ToString() + " minutes/period ");
                                    }
                                    else
                                    {
                                        // With no class period row for the section's period, no
                                        // duration can be found, so the section is reported and
                                        // left unchanged.
                                        DataRow newrow = dt3.NewRow();
                                        newrow["ERROR"] = "Problem with Bell Schedule / Class Period definitions for Course: " + local_course_code + " - " + course_name + "  SectionID: " + section_id +
                                                                       " for building: " + Lic_Specs.CurrentBuildingSpecs().lic_Name;
                                        dt3.Rows.Add(newrow);
                                    }
                                }
                                else
                                {
                                    DataRow newrow = dt3.NewRow();
                                    newrow["ERROR"] = "Term dates not defined for Course: " + local_course_code + " - " + course_name + "  SectionID: " + section_id +
                                                                   " for building: " + Lic_Specs.CurrentBuildingSpecs().lic_Name;
                                    dt3.Rows.Add(newrow);
                                }
                            }
                            else
                            {
                                DataRow newrow = dt3.NewRow();
                                newrow["ERROR"] = "Term dates not defined for Course: " + local_course_code + " - " + course_name + "  SectionID: " + section_id +
                                                 " for building: " + Lic_Specs.CurrentBuildingSpecs().lic_Name;
                                dt3.Rows.Add(newrow);
                            }
                        }
                        else
                        {
                            // Every error branch leaves sql_setting empty, so the update step
                            // below skips the section.
                            DataRow newrow = dt3.NewRow();
                            newrow["ERROR"] = "Bell Schedule not assigned to Course: " + local_course_code + " - " + course_name + "  SectionID: " + section_id +
                                                 " for building: " + Lic_Specs.CurrentBuildingSpecs().lic_Name;
                            dt3.Rows.Add(newrow);
                        }
                    }

                    // An empty SET clause means nothing to write, either because of an error above
                    // or because the field had no branch.
                    if (sql_setting != "")
                    {
                        if (field_name == "InstrMinutes" || field_name == "InstrTime")
                        {
                            // Writing a calculated value also clears the manual override flag, so
                            // a later run without "OVERWRITE" will recalculate this section.
                            course_sections_sql = "UPDATE " + course_sections + " SET " + sql_setting + ", InstructionMinutesPerTermManualOverride=0 WHERE CourseNum='" + course_num + "' AND SectionID = " + section_id + ";";
                        }
                        else
                        {
                            course_sections_sql = "UPDATE " + course_sections + " SET " + sql_setting + " WHERE CourseNum='" + course_num + "' AND SectionID = " + section_id + ";";
                        }
                        // Only the message text is renamed for Nebraska, because the SQL was
                        // already built. " InstructionMinutesPerTerm" with its leading space is 26
                        // characters, so " InstructionMinutesPerTerm='2250'" becomes
                        // "InstructionalTimePlanned='2250'".
                        if (sql_setting.Contains("InstructionMinutesPerTerm") && Lic_Specs.CurrentBuildingSpecs().lic_State == "NE")
                        {
                            sql_setting = "InstructionalTimePlanned" + sql_setting.Substring(26, sql_setting.Length - 26);
                        }

                        try
                        {
                            // Each section is updated in its own call. A failure becomes an error
                            // row with the same message, and the loop goes on with the next
                            // section.
                            TelmeLio.DataAccess.RunNonQueryTransaction(course_sections_sql);
                            DataRow newrow = dt1.NewRow();
                            newrow["ERROR"] = " Course: " + local_course_code + " - " + course_name + "  SectionID: " + section_id + "  Update: " + sql_setting + " " + value_list_text;
                            dt1.Rows.Add(newrow);
                            total_records_updated_course_section += 1;
                        }
                        catch
                        {
                            lbl_update_errors.Text = "Error updating for course section record. ";
                            DataRow newrow = dt3.NewRow();
                            newrow["ERROR"] = " Course: " + local_course_code + " - " + course_name + "  SectionID: " + section_id + "  Update: " + sql_setting + " " + value_list_text;
                            dt3.Rows.Add(newrow);
                        }
                    }
                } // for-0
            } //IsCourseSectionField

            // Concatenating SelectedItem uses ListItem's text, so the summary shows the field's
            // display name.
            DataRow newdraws1 = summary.NewRow();
            newdraws1["ERROR"] = "Course data assigned for data element: " +
                                            ddl_change_field.SelectedItem;
            summary.Rows.Add(newdraws1);

            DataRow newdrsummary1 = summary.NewRow();
            newdrsummary1["ERROR"] = "Grade level option specified: " +
                                            grade_level_text;

            summary.Rows.Add(newdrsummary1);

            DataRow newdrsummary2 = summary.NewRow();
            newdrsummary2["ERROR"] = "New value: " + field_name_text + " " +
                                            new_value + " " + codes_text;

            summary.Rows.Add(newdrsummary2);
            // The override choice is reported only for the calculated fields, the only ones that
            // read it.
            if (ddl_change_field.SelectedValue == "InstrMinutes" || ddl_change_field.SelectedValue == "InstrTime")
            {
                DataRow newdrsummary3 = summary.NewRow();
                newdrsummary3["ERROR"] = "Override setting: " +
                                                ddl_change_or_not.SelectedValue;
                summary.Rows.Add(newdrsummary3);
            }

            // The error list is shown whenever any row was skipped or failed, even when other rows
            // were updated.
            lbl_update_errors.Visible = dt3.Rows.Count > 0;
            rpt_update_errors.Visible = dt3.Rows.Count > 0;
            if (dt3.Rows.Count > 0)
            {
                rpt_update_errors.DataSource = dt3;
                rpt_update_errors.DataBind();
            }
            // Counts and detail lists are shown only when at least one course or section row was
            // written; otherwise a single "no records" line is added.
            if ((total_records_updated_course > 0) || (total_records_updated_course_section > 0))
            {
                DataRow newdrsummary4 = summary.NewRow();
                newdrsummary4["ERROR"] = "Number of course records updated: " + total_records_updated_course.ToString() +
                                                " for building: " + Lic_Specs.CurrentBuildingSpecs().lic_Name;
                summary.Rows.Add(newdrsummary4);

                DataRow newdrsummary5 = summary.NewRow();
                newdrsummary5["ERROR"] = "Number of course section records updated: " + total_records_updated_course_section.ToString() +
                                                " for building: " + Lic_Specs.CurrentBuildingSpecs().lic_Name;
                summary.Rows.Add(newdrsummary5);

                lbl_updated_course_records.Visible = (total_records_updated_course > 0);
                rpt_updated_course_records.Visible = (total_records_updated_course > 0);
                if (total_records_updated_course > 0)
                {
                    // dt2 is bound as the course detail list; the course loop adds failures to dt3
                    // and counts successes but adds no rows to dt2.
                    rpt_updated_course_records.DataSource = dt2;
                    rpt_updated_course_records.DataBind();
                }
                lbl_updated_section_records.Visible = (total_records_updated_course_section > 0);
                rpt_updated_section_records.Visible = (total_records_updated_course_section > 0);
                if (total_records_updated_course_section > 0)
                {
                    rpt_updated_section_records.DataSource = dt1;
                    rpt_updated_section_records.DataBind();
                }
            }
            else
            {
                DataRow newrow1 = summary.NewRow();
                newrow1["ERROR"] = "No course or course section records were eligible for updating";
                summary.Rows.Add(newrow1);

            }
            this.rpt_summary.DataSource = summary;
            this.rpt_summary.DataBind();
        }
        else
        {
            // A value that fails ValueIsInRange updates nothing and shows only this line.
            DataRow newrow1 = summary.NewRow();
            newrow1["ERROR"] = "Invalid value specified for mass assignment";
            summary.Rows.Add(newrow1);
            this.rpt_summary.DataSource = summary;
            this.rpt_summary.DataBind();
        }
        // Switches from the input controls to the summary panel; btn_cancel_summary_Click switches
        // back.
        this.pnl_notindistrict.Visible = false;
        this.pnl_summary.Visible = true;
        this.update_panel_controls.Visible = false;
        this.update_panel_summary.Visible = true;
        this.update_panel_summary.Update();
    }

    /// <summary>
    /// For each term with both dates, counts the rows in dt_days whose DayNumber lies between the
    /// day numbers found for the start and end dates, inclusive, and stores that count in
    /// MaxNumDaysInTerm.
    /// </summary>
    protected void CalculateMaxDaysPerTerm(ref DataTable dt_term_dates, ref DataTable dt_days)
    {
        //calculate max days in each term given cycle start and cycle end

        for (int i = 0; i < dt_term_dates.Rows.Count; i++)
        {
            string cycle_start_date = dt_term_dates.Rows[i]["StartDate"].ToString();
            string cycle_end_date = dt_term_dates.Rows[i]["EndDate"].ToString();
            // A term missing either date is skipped and keeps its MaxNumDaysInTerm of 0, which
            // btn_DoIt_Click reports as term dates not defined.
            if ((cycle_start_date != "") && (cycle_end_date != ""))
            {
                // The start date is mapped with the flag false and the end date with true, giving
                // the lower and upper day numbers of the range.
                string cycle_day_number_start = PrireTia.Common.FindClosestDayNumber(cycle_start_date, false).ToString();
                string cycle_day_number_end = PrireTia.Common.FindClosestDayNumber(cycle_end_date, true).ToString();
                // An inclusive range: start 10 and end 54 selects day numbers 10 through 54, so 45
                // rows if every number is present.
                string range_expression = "DayNumber <= " + cycle_day_number_end + " AND DayNumber >= " + cycle_day_number_start;
                DataRow[] range_result = dt_days.Select(range_expression);
                // When no rows fall in the range, the count is not written and the term stays at
                // 0.
                if (range_result.Length != 0)
                {
                    dt_term_dates.Rows[i]["MaxNumDaysInTerm"] = range_result.Length;
                }
            }
        }
        // AcceptChanges commits the filled counts as the table's current values before the
        // caller's Select lookups.
        dt_term_dates.AcceptChanges();
    }

    /// <summary>
    /// Returns one row per bell schedule and period used by any section in the building, with the
    /// period's length in minutes in Duration. The tables are named from the given year string and
    /// the building number, not from the session helper.
    /// </summary>
    protected DataTable LoadClassPeriodsInUse(MySql.Data.MySqlClient.MySqlConnection myConnection, string yearXXYY)
    {
        string buildingNumber = Lic_Specs.CurrentBuildingSpecs().lic_Number;
        string table_course_sections = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("CourseSections",yearXXYY,Convert.ToInt32(buildingNumber));
        string table_course = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Courses",yearXXYY,Convert.ToInt32(buildingNumber));
        string table_bell = "BellSchedules";
        string table_class_period = "ClassPeriods";
        // Duration is selected as an empty placeholder and filled in the loop below. GROUP BY
        // keeps one row per schedule and period however many sections share it.
        DataTable dt_class_periods = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT cs.BellScheduleID " +
                                                                                            ", cs.Period " +
                                                                                            ", cs.CourseNum " +
                                                                                            ", c.CourseName " +
                                                                                            ", bs.ScheduleName AS BellScheduleName " +
                                                                                            ", cp.PeriodName " +
                                                                                            ", cp.PeriodNumber " +
                                                                                            ", cp.ClassPeriodTypeDescriptor " +
                                                                                            ", cp.StartTimeHour " +
                                                                                            ", cp.StartTimeMinute " +
                                                                                            ", cp.EndTimeHour " +
                                                                                            ", cp.EndTimeMinute " +
                                                                                            ", '' AS Duration " +
                                                                                            " FROM " + table_course_sections + " cs " +
                                                                                            " JOIN " + table_bell + " bs " +
                                                                                            " ON bs.ScheduleID = cs.BellScheduleID " +
                                                                                            " JOIN " + table_class_period + " cp " +
                                                                                            " ON cp.ScheduleID = cs.BellScheduleID " +
                                                                                            " AND cp.PeriodNumber = cs.Period " +
                                                                                            " JOIN " + table_course + " c " +
                                                                                            " ON c.CourseNum = cs.CourseNum " +
                                                                                            " GROUP BY cs.BellScheduleID,cs.Period " +
                                                                                            " ORDER BY cs.BellScheduleID,cs.Period;", myConnection);

        // Each duration is the end time minus the start time, built from the hour and minute
        // columns.
        for (int i = 0; i < dt_class_periods.Rows.Count; i++)
        {
            int hour0 = Convert.ToInt16(dt_class_periods.Rows[i]["StartTimeHour"]);
            string min0 = dt_class_periods.Rows[i]["StartTimeMinute"].ToString();
            // Hour 8 and minute 5 become "08:05", which Convert.ToDateTime parses as that time of
            // day.
            DateTime dt0 = Convert.ToDateTime(hour0.ToString().PadLeft(2, '0') + ":" + min0.PadLeft(2, '0'));

            int hour1 = Convert.ToInt16(dt_class_periods.Rows[i]["EndTimeHour"]);
            string min1 = dt_class_periods.Rows[i]["EndTimeMinute"].ToString();
            DateTime dt1 = Convert.ToDateTime(hour1.ToString().PadLeft(2, '0') + ":" + min1.PadLeft(2, '0'));

            // For example 08:05 to 08:55 gives 50 minutes.
            TimeSpan duration0 = dt1 - dt0;
            int minutes = Convert.ToInt32(duration0.TotalMinutes);

            dt_class_periods.Rows[i]["Duration"] = minutes;
        }
        dt_class_periods.AcceptChanges();
        return dt_class_periods;
    } //Protected Function LoadClassPeriodsInUse() As DataTable

    /// <summary>
    /// True for the 11 fields stored on course sections. None of them overlaps the 4 course fields
    /// in IsCourseTextField, so btn_DoIt_Click sends each field to exactly one branch.
    /// </summary>
    protected Boolean IsCourseSectionField(string field)
    {
        Boolean result = false;
        switch (field)
        {
            case "BellSchedule":
            case "InstrMinutes":
            case "FixedPeriod":
            case "InstrMethod":
            case "Tchr1ClassroomPos":
            case "InstrLanguage":
            case "InstrMinutesNoncalc":
            case "InstrTime":
            case "TchrOfRec":
            case "InstrTimeNoncalc":
            case "MarkInd":
                result = true;
                break;
            default:
                break;
        }
        return result;
    } //Protected Function IsCourseSectionField(ByVal field As String) As Boolean

    /// <summary>
    /// True only for AcadYr, Cal, SeqNum and SeqLim, the fields stored on the course record.
    /// </summary>
    protected Boolean IsCourseTextField(string field)
    {
        Boolean result = false;
        if (field == "AcadYr" || field == "Cal" || field == "SeqNum" || field == "SeqLim")
        {
            result = true;
        }
        return result;
    } //Private Function IsCourseTextField(ByVal field As String) As Boolean

    /// <summary>
    /// Loads every course in the building that has a non-empty name, ordered by name;
    /// btn_DoIt_Click uses only CourseNum from it.
    /// </summary>
    protected DataTable LoadCurrentYearCourses()
    {
        string course = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");
        DataTable dt_survey = new DataTable();
        // Courses with an empty or null name are left out, so their records are never changed by
        // the course branch.
        dt_survey = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT CourseNum, CourseName" +
                                                                      ", BlockLength+1 AS BlockLength " +
                                                                      ", ScedCode as StateCourseCode" +
                                                                      ", CourseLevel, RecordType FROM " + course +
                                                                      "  WHERE CourseName != '' and CourseName is not null " +
                                                                      " ORDER BY CourseName;");
        return dt_survey;
    }

    /// <summary>
    /// Hides the summary and shows the input panel again through the controls update panel.
    /// </summary>
    protected void btn_cancel_summary_Click(object sender, EventArgs e)
    {
        pnl_summary.Visible = false;
        update_panel_summary.Visible = false;
        pnl_notindistrict.Visible = true;
        update_panel_controls.Visible = true;
        update_panel_controls.Update();
    }

    /// <summary>
    /// Returns the parsed integer, or 0 when the text is null, empty, non-numeric or outside the
    /// int range; for example "12" gives 12 and "1.5" gives 0.
    /// </summary>
    protected int My_atol(string in_str)
    {
        int return_val;

        if (!Int32.TryParse(in_str, out return_val))
        {
            return_val = 0;
        }

        return return_val;
    }  //Private Function My_atol(ByVal in_str As String) As Integer

    /// <summary>
    /// Same fallback for doubles: text that Double.TryParse rejects under the current culture gives
    /// 0.
    /// </summary>
    protected double My_atof(string in_str)
    {
        double return_val;

        if (!Double.TryParse(in_str, out return_val))
        {
            return_val = 0;
        }

        return return_val;
    } // Private Function My_atof(ByVal in_str As String) As Double
}
