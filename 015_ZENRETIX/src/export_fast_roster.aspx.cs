/*
 * Builds a roster of enrolled students per course section. It can be downloaded as tab-delimited
 * text in two column layouts, or as a CSV that is handed on through session state. On the first
 * request the page fills the grade, term, teacher and course-section lists and restores saved
 * settings. The term and teacher lists narrow the available sections, and the user moves section
 * values such as "101X3" into a selected list that later filters the export. Each export handler
 * saves the settings and runs one joined query over students, schedules, sections, courses and
 * teachers, limited by building, grade range, membership and the selected sections. It then maps
 * kindergarten groups and race data row by row.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Xml.Linq;
using System.IO;
using System.Collections.Generic;
using System.Net.Mail;
using PrireTia;
using ElsaVo;
using TelmeLio;
using DalmeVia;
using NorleTro;
using ZENRETIXStaff;
using ZENRETIXSystemAdmin;
using PIIEncrypt;

public partial class export_fast_roster : System.Web.UI.Page
{
    #region Page Events

    /// <summary>
    /// Sets up the page: it keeps the export buttons out of partial postbacks and, on the first
    /// request only, shows the district panels, fills every list and restores saved choices.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        ScriptManager theScriptManager = ScriptManager.GetCurrent(this.Page);
        // Both export buttons are registered for full postbacks because their handlers replace the
        // whole response with a file, which an asynchronous UpdatePanel postback cannot deliver.
        theScriptManager.RegisterPostBackControl((Control)btn_export_csv);
        theScriptManager.RegisterPostBackControl((Control)btn_export_text);

        // Lists and selections are built only on the first request. On later postbacks the
        // controls keep their values through view state, so reloading them here would wipe out the
        // user's choices.
        if (!Page.IsPostBack)
        {
            // Shows exactly one of the two panels, depending on whether the session is logged into
            // a district.
            if (!Lic_Specs.LoggedIntoDistrict())
            {
                pnl_notindistrict.Visible = true;
                pnl_indistrict.Visible = false;
            }
            else
            {
                pnl_notindistrict.Visible = false;
                pnl_indistrict.Visible = true;
                // Returning here skips the permission check and all list loading below, so those
                // steps run only when the session is not logged into a district.
                return;
            }

            // The same permission call is made again at the start of each export handler.
            CurrentUserSettings.GetCurrentUserPriv((int)PageSecurityPermissions.STUMGT_MISC_DATA_EXPORT_FILES);

            // LoadGrades must run before Load_FAST_Roster_Prefs. Setting SelectedValue on a bound
            // list to a value that has no item throws ArgumentOutOfRangeException, so the grade
            // items must exist before the saved grades are applied.
            LoadGrades();
            Load_FAST_Roster_Prefs();
            LoadRaceEthnicityTranslation();
            LoadCourseSectionTermCodes();
            LoadTeachers();
            // Term 0 and teacher -1 are the values of the "All" items that
            // LoadCourseSectionTermCodes and LoadTeachers insert, so the first section list is
            // unfiltered.
            LoadCourseSections(0, -1);

            // Both optional sections start hidden. The kindergarten one is shown again below if
            // the restored From grade is kindergarten.
            ph_race_ethnicity_numeric_translation.Visible = false;
            ph_grade_zero_group_translation.Visible = false;


            // "00" is tested as well as "0" because a grade list may hold the two-digit form.
            // Either value means kindergarten groups can appear in the range.
            if ((ddl_grade_from.SelectedValue == "0") || (ddl_grade_from.SelectedValue == "00"))
            {
                ph_grade_zero_group_translation.Visible = true;
            }
            else
            {
                ph_grade_zero_group_translation.Visible = false;
            }

            // Forces the settings UpdatePanel to re-render so the visibility changes above reach
            // the browser.
            update_panel_settings.Update();

        }

    }

    /// <summary>
    /// Keeps the kindergarten group translation section in step with the From grade, using the same
    /// "0"/"00" test as Page_Load. The section is visible only when the range starts at
    /// kindergarten.
    /// </summary>
    protected void ddl_grade_from_OnSelectedIndexChanged(object sender, EventArgs e)
    {
        if ((ddl_grade_from.SelectedValue == "0") || (ddl_grade_from.SelectedValue == "00"))
        {
            ph_grade_zero_group_translation.Visible = true;
        }
        else
        {
            ph_grade_zero_group_translation.Visible = false;
        }
    }

    #endregion

    #region Load methods

    /// <summary>
    /// Restores the settings that Save_FAST_Roster_Prefs stores, key for key, so a user sees the
    /// last choices made before an export. The second argument is the fallback when nothing is
    /// saved: for example, the grades default to "0" through "12" and the teacher ID source to
    /// "teachernum". These assignments replace the first/last selections that LoadGrades made.
    /// </summary>
    protected void Load_FAST_Roster_Prefs()
    {
        txt_district_name.Text = PrireTia.Common.LoadPreference("ExportFASTRoster_DistrictName", "");
        txt_school_name.Text = PrireTia.Common.LoadPreference("ExportFASTRoster_SchoolName", "");
        ddl_teacherid.SelectedValue = PrireTia.Common.LoadPreference("ExportFASTRoster_TeacherID", "teachernum");
        ddl_grade_from.SelectedValue = PrireTia.Common.LoadPreference("ExportFASTRoster_FromGrade", "0");
        ddl_grade_to.SelectedValue = PrireTia.Common.LoadPreference("ExportFASTRoster_ToGrade", "12");
        ddl_studentid.SelectedValue = PrireTia.Common.LoadPreference("ExportFASTRoster_StudentID", "studentid");
        ddl_ka_translation.SelectedValue = PrireTia.Common.LoadPreference("ExportFASTRoster_KATranslation", "");
        ddl_kb_translation.SelectedValue = PrireTia.Common.LoadPreference("ExportFASTRoster_KBTranslation", "");
        ddl_kc_translation.SelectedValue = PrireTia.Common.LoadPreference("ExportFASTRoster_KCTranslation", "");
        ddl_kd_translation.SelectedValue = PrireTia.Common.LoadPreference("ExportFASTRoster_KDTranslation", "");
        ddl_ec_translation.SelectedValue = PrireTia.Common.LoadPreference("ExportFASTRoster_ECTranslation", "");
        ddl_hk_translation.SelectedValue = PrireTia.Common.LoadPreference("ExportFASTRoster_HKTranslation", "");
        ddl_kg_translation.SelectedValue = PrireTia.Common.LoadPreference("ExportFASTRoster_KGTranslation", "");
    }

    /// <summary>
    /// Puts the five ordered race lists into fixed starting positions: In, As, Bl, Hi, Wh. The
    /// exports read the list number holding each code, so these defaults mean a stored Race of "1"
    /// maps as Indian and "5" as White. These positions are not restored from preferences, so each
    /// first load resets them.
    /// </summary>
    protected void LoadRaceEthnicityTranslation()
    {
        ddl_ethnicity1.SelectedValue = "In";
        ddl_ethnicity2.SelectedValue = "As";
        ddl_ethnicity3.SelectedValue = "Bl";
        ddl_ethnicity4.SelectedValue = "Hi";
        ddl_ethnicity5.SelectedValue = "Wh";
    }

    /// <summary>
    /// Fills both grade lists from one table, chosen by district or building login. Both lists bind
    /// the "Grade" column as text and value, so the values match the s.Grade values compared in the
    /// export query.
    /// </summary>
    protected void LoadGrades()
    {
        DataTable dt_grades = new DataTable();

        if (Lic_Specs.LoggedIntoDistrict())
        {
            dt_grades = Student.LoadGradesDistrict();
        }
        else
        {
            dt_grades = Student.LoadGradesBuilding();
        }

        ddl_grade_from.DataTextField = "Grade";
        ddl_grade_from.DataValueField = "Grade";
        ddl_grade_from.DataSource = dt_grades;
        ddl_grade_from.DataBind();
        // Before preferences are applied, the range spans the whole table: From takes the first
        // row and To takes the last.
        ddl_grade_from.SelectedIndex = 0;

        ddl_grade_to.DataTextField = "Grade";
        ddl_grade_to.DataValueField = "Grade";
        ddl_grade_to.DataSource = dt_grades;
        ddl_grade_to.DataBind();
        ddl_grade_to.SelectedIndex = ddl_grade_to.Items.Count - 1;
    }

    /// <summary>
    /// Shows the position-based race section only when the "L" option is chosen. Each export checks
    /// the same "L" value to choose between position matching on s.Race and counting the individual
    /// ethnicity flags.
    /// </summary>
    protected void rbl_ethnicity_OnSelectedIndexChanged(object sender, EventArgs e)
    {
        if (rbl_ethnicity.SelectedValue == "L")
        {
            ph_race_ethnicity_numeric_translation.Visible = true;
        }
        else
        {
            ph_race_ethnicity_numeric_translation.Visible = false;
        }
        update_panel_settings.Update();

    }

    /// <summary>
    /// Rebuilds the available section list whenever the term or teacher filter changes. Both values
    /// must parse as integers; the "All" items carry 0 and -1, which LoadCourseSections treats as
    /// no filter. The selected list is left untouched, so earlier picks survive a filter change.
    /// </summary>
    protected void term_teacher_OnSelectedIndexChanged(object sender, EventArgs e)
    {
        int course_term = Convert.ToInt32(ddl_course_section_term.SelectedValue);
        int teacher = Convert.ToInt32(ddl_course_section_teacher.SelectedValue);
        LoadCourseSections(course_term, teacher);
    }

    /// <summary>
    /// Copies the clicked available section, value and text, into the selected list. The available
    /// item stays where it is, so clicking it again can add a duplicate. A duplicate only repeats
    /// an identical OR clause in the export filter.
    /// </summary>
    protected void lbox_course_section_available_SelectedIndexChanged(object sender, EventArgs e)
    {
        System.Web.UI.WebControls.ListItem selected_cs = new System.Web.UI.WebControls.ListItem();
        selected_cs.Value = lbox_course_section_available.SelectedItem.Value;
        selected_cs.Text = lbox_course_section_available.SelectedItem.Text;
        lbox_course_section_selected.Items.Add(selected_cs);
        lbox_course_section_selected.DataBind();

        // With a single available item, that item stays selected at index 0, so clicking it again
        // would not change the index or raise this event again. Clearing the selection allows it
        // to be added again.
        if (lbox_course_section_available.Items.Count == 1)
        {
            lbox_course_section_available.SelectedIndex = -1;
        }
    }

    /// <summary>
    /// Removes the clicked entry from the selected list. ListItem equality compares both Value and
    /// Text, so Remove finds the first entry equal to this new copy, which is the clicked entry or
    /// an identical duplicate before it.
    /// </summary>
    protected void lbox_course_section_selected_SelectedIndexChanged(object sender, EventArgs e)
    {
        System.Web.UI.WebControls.ListItem selected_cs = new System.Web.UI.WebControls.ListItem();
        selected_cs.Value = lbox_course_section_selected.SelectedItem.Value;
        selected_cs.Text = lbox_course_section_selected.SelectedItem.Text;
        lbox_course_section_selected.Items.Remove(selected_cs);
    }

    /// <summary>
    /// Adds every available section to the selected list, including ones already picked one by one,
    /// then clears the selection so no item is highlighted.
    /// </summary>
    protected void btn_add_all_Click(object sender, EventArgs e)
    {
        foreach (System.Web.UI.WebControls.ListItem item in lbox_course_section_available.Items)
        {
            lbox_course_section_selected.Items.Add(item);
        }
        lbox_course_section_selected.DataBind();
        lbox_course_section_selected.SelectedIndex = -1;
    }

    /// <summary>
    /// Emptying the selected list means the exports add no section clause, so every section that
    /// passes the other filters is exported.
    /// </summary>
    protected void btn_remove_all_Click(object sender, EventArgs e)
    {
        lbox_course_section_selected.Items.Clear();
    }

    /// <summary>
    /// Fills the term filter with TermCode values and TermCodeDesc text. The entries with values
    /// "1" and "17" are removed when present. An "All" entry with value 0 is then put first, which
    /// LoadCourseSections reads as "any nonzero term".
    /// </summary>
    protected void LoadCourseSectionTermCodes()
    {
        ddl_course_section_term.DataSource = Courses.LoadCourseSectionTermCodes();
        ddl_course_section_term.DataValueField = "TermCode";
        ddl_course_section_term.DataTextField = "TermCodeDesc";
        ddl_course_section_term.DataBind();

        ddl_course_section_term.Items.Remove(ddl_course_section_term.Items.FindByValue("1"));
        ddl_course_section_term.Items.Remove(ddl_course_section_term.Items.FindByValue("17"));

        ddl_course_section_term.Items.Insert(0, new ListItem("All", "0"));
    }

    /// <summary>
    /// Fills the teacher filter with the advisors for the current building's license number, using
    /// TeacherNumber as each item's value.
    /// </summary>
    protected void LoadTeachers()
    {
        DataTable teachers = Student.LoadAdvisors(System.Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number));
        ddl_course_section_teacher.DataSource = teachers;
        ddl_course_section_teacher.DataValueField = "TeacherNumber";
        ddl_course_section_teacher.DataTextField = "Teacher";
        ddl_course_section_teacher.DataBind();

        // Requires an entry with value "0" in the advisor table; without one, FindByValue returns
        // null and this assignment throws NullReferenceException. That entry's text is replaced
        // with "0".
        ddl_course_section_teacher.Items.FindByValue("0").Text = "0";
        // The "All" entry uses -1 because 0 is already a real teacher value. LoadCourseSections
        // treats -1 as no teacher filter.
        ddl_course_section_teacher.Items.Insert(0, new ListItem("All", "-1"));
        ddl_course_section_teacher.SelectedValue = "-1";
    }

    /// <summary>
    /// Rebuilds the available section list from one of four queries, chosen by whether the term is
    /// 0 ("All") or positive and whether the teacher is -1 ("All") or zero and above. Every query
    /// keeps only sections with a course name, a valid term and a period other than 255 or NULL.
    /// Each item's value is CourseNum, "X", SectionID (course 101, section 3 gives "101X3"), which
    /// the export handlers split again at the X.
    /// </summary>
    protected void LoadCourseSections(int course_section_term_code, int teacher_number)
    {
        // Courses and sections come from tables named for the current year and building; the term
        // tables are fixed names.
        string courses_table = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");
        string course_sections_table = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections");
        string term_codes_table = "Static_TermTypes";
        string term_codes_desc = "Static_Terms";
        string sql = "";

        // No filter: every section in a nonzero, non-null term, for all teachers. The item text is
        // the course number, two spaces, the course name, the short term description and "P" with
        // the period.
        if ((course_section_term_code == 0) && (teacher_number == -1))
        {
            sql = "SELECT CONCAT(CAST(c.CourseNum AS CHAR), 'X', CAST(cs.SectionID AS CHAR)) AS CourseNumberSection , "
                + "CONCAT(CAST(c.CourseNum AS CHAR), '  ', c.CourseName, ' ', cs2.TermCodeDescShort, ' P', CAST(cs.Period AS CHAR)) AS CourseSectionName FROM " + courses_table + " c "
                + "JOIN " + course_sections_table + " cs ON c.CourseNum = cs.CourseNum "
                + "JOIN " + term_codes_table + " cs1 ON cs1.TermTypeID = c.CourseTermType "
                + "JOIN " + term_codes_desc + " cs2 ON cs2.TermCode = cs.TermCode "
                + "WHERE c.CourseName <> '' AND cs.TermCode <> 0 AND cs.TermCode IS NOT NULL AND cs.Period <> 255 AND cs.Period IS NOT NULL ORDER BY c.CourseName, cs.TermCode;";
        }
        else if ((course_section_term_code == 0) && (teacher_number > -1))
        {
            // Teacher filter only. Teacher 0 falls in this branch, because the test is greater
            // than -1, so it selects sections whose Teacher is 0.
            sql = "SELECT CONCAT(CAST(c.CourseNum AS CHAR), 'X', CAST(cs.SectionID AS CHAR)) AS CourseNumberSection , "
                + "CONCAT(CAST(c.CourseNum AS CHAR), '  ', c.CourseName, ' ', cs2.TermCodeDescShort, ' P', CAST(cs.Period AS CHAR)) AS CourseSectionName FROM " + courses_table + " c "
                + "JOIN " + course_sections_table + " cs ON c.CourseNum = cs.CourseNum "
                + "JOIN " + term_codes_table + " cs1 ON cs1.TermTypeID = c.CourseTermType "
                + "JOIN " + term_codes_desc + " cs2 ON cs2.TermCode = cs.TermCode "
                + "WHERE c.CourseName <> '' AND cs.TermCode <> 0 AND cs.TermCode IS NOT NULL AND cs.Period <> 255 AND cs.Period IS NOT NULL AND cs.Teacher = " + teacher_number.ToString() + " ORDER BY c.CourseName, cs.TermCode;";
        }
        else if ((course_section_term_code > 0) && (teacher_number > -1))
        {
            // Term and teacher filters. Matching cs.TermCode to a positive number already excludes
            // 0 and NULL, so those checks are dropped here.
            sql = "SELECT CONCAT(CAST(c.CourseNum AS CHAR), 'X', CAST(cs.SectionID AS CHAR)) AS CourseNumberSection , "
                + "CONCAT(CAST(c.CourseNum AS CHAR), '  ', c.CourseName, ' ', cs2.TermCodeDescShort, ' P', CAST(cs.Period AS CHAR)) AS CourseSectionName FROM " + courses_table + " c "
                + "JOIN " + course_sections_table + " cs ON c.CourseNum = cs.CourseNum "
                + "JOIN " + term_codes_table + " cs1 ON cs1.TermTypeID = c.CourseTermType "
                + "JOIN " + term_codes_desc + " cs2 ON cs2.TermCode = cs.TermCode "
                + "WHERE c.CourseName <> '' AND cs.TermCode = " + course_section_term_code.ToString() + " AND cs.Period <> 255 AND cs.Period IS NOT NULL AND cs.Teacher = " + teacher_number.ToString() + " ORDER BY c.CourseName, cs.TermCode;";
        }
        else if ((course_section_term_code > 0) && (teacher_number == -1))
        {
            // Term filter only, for every teacher.
            sql = "SELECT CONCAT(CAST(c.CourseNum AS CHAR), 'X', CAST(cs.SectionID AS CHAR)) AS CourseNumberSection , "
                + "CONCAT(CAST(c.CourseNum AS CHAR), '  ', c.CourseName, ' ', cs2.TermCodeDescShort, ' P', CAST(cs.Period AS CHAR)) AS CourseSectionName FROM " + courses_table + " c "
                + "JOIN " + course_sections_table + " cs ON c.CourseNum = cs.CourseNum "
                + "JOIN " + term_codes_table + " cs1 ON cs1.TermTypeID = c.CourseTermType "
                + "JOIN " + term_codes_desc + " cs2 ON cs2.TermCode = cs.TermCode "
                + "WHERE c.CourseName <> '' AND cs.TermCode = " + course_section_term_code.ToString() + " AND cs.Period <> 255 AND cs.Period IS NOT NULL ORDER BY c.CourseName, cs.TermCode;";
        }

        // The text shown comes from CourseSectionName and the value from CourseNumberSection.
        // Those values end up in the selected list that the exports parse.
        DataTable course_sections = TelmeLio.DataAccess.RunSqlQuerywithDataTable(sql);
        lbox_course_section_available.DataSource = course_sections;
        lbox_course_section_available.DataTextField = "CourseSectionName";
        lbox_course_section_available.DataValueField = "CourseNumberSection";
        lbox_course_section_available.DataBind();
    }
    #endregion

    #region Export Methods
    /// <summary>
    /// Writes the tab-delimited roster with a Year column and a special education column, 20 fields
    /// per line. The steps are: save settings, build the position-based race mapping, run the
    /// roster query, map each row, stream a temporary file as an attachment, and end the response.
    /// </summary>
    protected void btn_export_Click(object sender, EventArgs e)
    {
        CurrentUserSettings.GetCurrentUserPriv((int)PageSecurityPermissions.STUMGT_MISC_DATA_EXPORT_FILES);

        // Students, schedules, teachers and Marss use year-specific table names; courses and
        // sections also depend on the building. The contact, kindergarten group and race code
        // tables have fixed names.
        string students_table = SqlTableDefinitions.GetAYearTablename("Students");
        string student_contacts_table = "StuContactRefOther";
        string student_schedule_grades_tn = SqlTableDefinitions.GetAYearTablename("ScheduleGrades");
        string courses_table = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");
        string course_sections_table = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections");
        string teachers_table = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers");
        string kindergarten_group_table = "static_kindergartengroups";
        string special_ed_marss_statuses = SqlTableDefinitions.GetAYearTablename("Marss");

        string static_racecodes_wi = "static_racecodes_wi";
        string static_racecodes_ne = "static_racecodes_ne";

        //Figure out which race and ethinicity translation table to use
        string static_raceccode_tn = "";
        // The race code table joined later is the Wisconsin table only when the building reports
        // to Wisconsin. Every other state uses the other table.
        if (Lic_Specs.CurrentBuildingSpecs().lic_StateRpting == (int)(enum_StateReporting.State_Wisconsin))
        {
            static_raceccode_tn = static_racecodes_wi;
        }
        else
        {
            static_raceccode_tn = static_racecodes_ne;
        }

        // The building number is spliced into the WHERE clause as an integer, so lic_Number must
        // convert with Convert.ToInt32.
        int dbbuildingnumber = System.Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number);

        string districtname = txt_school_name.Text;
        string schoolname = txt_district_name.Text;
        // The settings are saved before the remaining controls are read, so the export and the
        // next page load use the same values.
        Save_FAST_Roster_Prefs();
        string teacherid = ddl_teacherid.SelectedValue;
        string studentid = ddl_studentid.SelectedValue;
        // "00" and "0" both convert to 0. The two numbers bound an inclusive BETWEEN on s.Grade.
        int from_grade = System.Convert.ToInt32(ddl_grade_from.SelectedValue);
        int to_grade = System.Convert.ToInt32(ddl_grade_to.SelectedValue);

        //Set race/ethnicity defaults
        string asian_as_other = "0";
        string other_as_other = "0";
        string indian_as_other = "0";
        string hispanic_as_other = "0";
        string black_as_other = "0";
        string white_as_other = "0";

        //Sort out race and ethnicity translation based on customer selections
        if (rbl_ethnicity.SelectedValue == "L")
        {
            string ethnicity1 = System.Convert.ToString(ddl_ethnicity1.SelectedValue);
            string ethnicity2 = System.Convert.ToString(ddl_ethnicity2.SelectedValue);
            string ethnicity3 = System.Convert.ToString(ddl_ethnicity3.SelectedValue);
            string ethnicity4 = System.Convert.ToString(ddl_ethnicity4.SelectedValue);
            string ethnicity5 = System.Convert.ToString(ddl_ethnicity5.SelectedValue);

            // The same first-match pattern repeats below for Indian, Black, Hispanic, White and
            // Other codes.
            if (ethnicity1 == "As")
            {
                asian_as_other = "1";
            }
            else if (ethnicity2 == "As")
            {
                asian_as_other = "2";
            }
            else if (ethnicity3 == "As")
            {
                asian_as_other = "3";
            }
            else if (ethnicity4 == "As")
            {
                asian_as_other = "4";
            }
            else if (ethnicity5 == "As")
            {
                asian_as_other = "5";
            }

            if (ethnicity1 == "In")
            {
                indian_as_other = "1";
            }
            else if (ethnicity2 == "In")
            {
                indian_as_other = "2";
            }
            else if (ethnicity3 == "In")
            {
                indian_as_other = "3";
            }
            else if (ethnicity4 == "In")
            {
                indian_as_other = "4";
            }
            else if (ethnicity5 == "In")
            {
                indian_as_other = "5";
            }

            if (ethnicity1 == "Bl")
            {
                black_as_other = "1";
            }
            else if (ethnicity2 == "Bl")
            {
                black_as_other = "2";
            }
            else if (ethnicity3 == "Bl")
            {
                black_as_other = "3";
            }
            else if (ethnicity4 == "Bl")
            {
                black_as_other = "4";
            }
            else if (ethnicity5 == "Bl")
            {
                black_as_other = "5";
            }

            if (ethnicity1 == "Hi")
            {
                hispanic_as_other = "1";
            }
            else if (ethnicity2 == "Hi")
            {
                hispanic_as_other = "2";
            }
            else if (ethnicity3 == "Hi")
            {
                hispanic_as_other = "3";
            }
            else if (ethnicity4 == "Hi")
            {
                hispanic_as_other = "4";
            }
            else if (ethnicity5 == "Hi")
            {
                hispanic_as_other = "5";
            }

            if (ethnicity1 == "Wh")
            {
                white_as_other = "1";
            }
            else if (ethnicity2 == "Wh")
            {
                white_as_other = "2";
            }
            else if (ethnicity3 == "Wh")
            {
                white_as_other = "3";
            }
            else if (ethnicity4 == "Wh")
            {
                white_as_other = "4";
            }
            else if (ethnicity5 == "Wh")
            {
                white_as_other = "5";
            }

            if (ethnicity1 == "Ot")
            {
                other_as_other = "1";
            }
            else if (ethnicity2 == "Ot")
            {
                other_as_other = "2";
            }
            else if (ethnicity3 == "Ot")
            {
                other_as_other = "3";
            }
            else if (ethnicity4 == "Ot")
            {
                other_as_other = "4";
            }
            else if (ethnicity5 == "Ot")
            {
                other_as_other = "5";
            }
        }

        // District number, building number and state all come from the current building's license
        // record. The state decides the state ID column, the special education lookup and the file
        // name.
        string stateuniqueschooldistrictid = Lic_Specs.CurrentBuildingSpecs().lic_DistNum;
        string stateuniqueschoolbuildingid = Lic_Specs.CurrentBuildingSpecs().lic_BldgNum;
        string state = Lic_Specs.CurrentBuildingSpecs().lic_State;

        string district_id_prefix = "2";
        // The year label is "2", the fall year padded to three digits, "-", then the next year
        // padded to two digits. A stored value of 5 gives "2" + "005" + "-" + "06" = "2005-06". A
        // three-digit value is not padded and passes through unchanged.
        string building_id_prefix = Lic_Specs.CurrentBuildingSpecs().lic_yearAsOfFall.ToString().PadLeft(3, '0');
        string year_id_suffix = "-";
        int second_half_of_year = Lic_Specs.CurrentBuildingSpecs().lic_yearAsOfFall + 1;
        string year_id_suffix_num = second_half_of_year.ToString().PadLeft(2, '0');
        string year_id_for_export_file = district_id_prefix + building_id_prefix + year_id_suffix + year_id_suffix_num;

        // This value fills the RosterCommand column at the end of each line, so that column is
        // always empty.
        string districtschool = "";
        // Named from the state and the district number, for example state "MN" with district
        // "0123" gives "MN_0123_FAST_Roster.txt".
        string filename = state + "_" + stateuniqueschooldistrictid + "_FAST_Roster.txt";

        // GetTempFileName creates an empty file. FileMode.Create opens it again and truncates it,
        // and the writer then owns the stream until Close.
        string path = System.IO.Path.GetTempFileName();
        System.IO.StreamWriter file = new System.IO.StreamWriter(new System.IO.FileStream(path, System.IO.FileMode.Create));

        //Construct the main query
        string sql = "SELECT s.StuRefNum,";
        // The state ID column expression depends on the state and is aliased StateID for the
        // StudentStateID field.
        sql += Utilities.getStateIDColumn(state) + " AS  StateID,";
        sql += "s.StuRefNum,s.LastName,s.FirstName,"
            + "IFNULL(s.MiddleName, '') AS MiddleName,"
            + "DATE_FORMAT(s.DateofBirth, '%m/%d/%y') AS Birth,"
            + "DATE_FORMAT(s.DateofBirth, '%Y-%m-%d') AS Birth_CCYYdMMdDD,"
            + "s.Grade,"
            + "gzg.KindergartenGroupTypeDescription as KindergartenGroup,";

        sql += "s.Gender,";

        sql += "s.Race,";

        sql += "s.BuildingNumber,"
                + "scro.EthnicityHispanic,scro.EthnicityIndian,scro.EthnicityAsian,scro.EthnicityBlack,scro.EthnicityPacificIslander,scro.EthnicityWhite,"
                + "c.CourseName,cs.CourseNum,cs.SectionID,cs.Period,";

        // The TeacherID alias comes from the column named by the saved choice. For "teachernum",
        // IFNULL turns a missing teacher row into 0, because teachers are LEFT JOINed.
        switch (teacherid)
        {
            case "teachernum":
                sql += "IFNULL(t.TeacherNumber, 0) AS TeacherID,";
                break;
            case "teacherid":
                sql += "t.TeacherID AS TeacherID,";
                break;
            case "filefolder":
                sql += "t.FileFolder AS TeacherID,";
                break;
        }


        // The StudentID alias is either the local ID or the state ID expression again. "blank"
        // adds no StudentID column.
        switch (studentid)
        {
            case "studentid":
                sql += "s.StudentID AS StudentID,";
                break;
            case "stateid":
                sql += Utilities.getStateIDColumn(state) + " AS StudentID,";
                break;
            case "blank":
                break;
        }



        // Turns the selected sections into one parenthesized OR group. For "101X3" and "205X1" it
        // produces " AND ((c.CourseNum = 101 AND cs.SectionID = 3) OR (c.CourseNum = 205 AND
        // cs.SectionID = 1) )". An empty list leaves a single space, so no section filter applies.
        string selected_courses = " ";
        if (lbox_course_section_selected.Items.Count > 0)
        {
            for (int i = 0; i < lbox_course_section_selected.Items.Count; i++)
            {
                string course_section_parsed = lbox_course_section_selected.Items[i].Value;
                int string_length = course_section_parsed.Length;
                // The value is split at its first "X". A value without X gives -1, and the
                // Substring call then throws ArgumentOutOfRangeException.
                int x_position = course_section_parsed.IndexOf("X");
                int section_pos = x_position + 1;
                // Both halves are parsed as 64-bit integers and re-rendered, so only plain numbers
                // are concatenated into the SQL text; non-numeric text throws FormatException.
                string courseparsed = ToSqlInteger(course_section_parsed.Substring(0, x_position));
                string sectionparsed = ToSqlInteger(course_section_parsed.Substring(section_pos, (string_length - section_pos)));

                if (i == 0)
                {
                    selected_courses = selected_courses + "AND ((c.CourseNum = " + courseparsed + " AND cs.SectionID = " + sectionparsed + ") ";
                }
                else
                {
                    selected_courses = selected_courses + "OR (c.CourseNum = " + courseparsed + " AND cs.SectionID = " + sectionparsed + ") ";
                }

            }

            selected_courses = selected_courses + ")";
        }

        // Inner joins require a contact row, a schedule row, a matching section and a course, so
        // unscheduled students drop out. LEFT joins keep rows that have no kindergarten group,
        // teacher or race code match. The race join pairs each table bit with the stored flag
        // minus one: IsAsian 1 pairs with EthnicityAsian 2. The WHERE clause keeps members of this
        // building within the grade range, in valid terms and periods.
        sql = sql + "t.LastName AS tchrLastName, t.FirstName AS tchrFirstName, t.Username AS TeacherUserName, t.Email AS TeacherEmailAddress FROM " + students_table + " s "
            + "JOIN " + student_contacts_table + " scro ON s.StuRefNum = scro.StuRefNum "
            + "LEFT JOIN " + kindergarten_group_table + " gzg ON s.KindergartenGroup = gzg.KindergartenGroupType "
            + "JOIN " + student_schedule_grades_tn + " sg ON s.StuRefNum = sg.StuRefNum "
            + "JOIN " + course_sections_table + " cs ON cs.CourseNum = sg.Courses AND cs.SectionID = sg.Sections "
            + "JOIN " + courses_table + " c ON c.CourseNum = cs.CourseNum "
            + "LEFT JOIN " + teachers_table + " t ON t.TeacherNumber = cs.Teacher "
            + "LEFT JOIN " + static_raceccode_tn + " rcc ON scro.EthnicityAsian = rcc.IsAsian+1 AND scro.EthnicityWhite = rcc.IsWhite+1 AND scro.EthnicityBlack = rcc.IsBlack+1 " +
              "AND scro.EthnicityIndian = rcc.IsIndian+1 AND scro.EthnicityPacificIslander = rcc.IsPacificIslander+1 AND scro.EthnicityHispanic = rcc.IsHispanic+1 " +
            "WHERE s.DbBuildingNumber = " + dbbuildingnumber + " AND s.Grade BETWEEN " + from_grade + " AND " + to_grade + " AND s.IsMember = 1 "
            + "AND cs.TermCode <> 0 AND cs.TermCode IS NOT NULL AND cs.Period <> 255 AND cs.Period IS NOT NULL "
            + selected_courses + " ORDER BY Grade,s.LastName,s.FirstName,cs.TermCode,cs.Period;";


        DataTable roster = TelmeLio.DataAccess.RunSqlQuerywithDataTable(sql);

        // Only Minnesota buildings load special education data. It holds all Marss rows with their
        // student, ordered by SequenceID, so the per-row lookup below can take the last match.
        DataTable dtseddata = new DataTable();
        if (state == "MN")
        {
            dtseddata = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT m.StuRefNum , s.BuildingNumber , s.LastName , s.FirstName , m.SequenceID , m.SpecialEdEvalStatus FROM " + special_ed_marss_statuses + " m LEFT JOIN " + students_table + " s ON s.StuRefNum = m.StuRefNum ORDER BY SequenceID;");
        }


        //Write the header
        file.Write("State" + "\t" + "SchoolDistrict" + "\t" + "School" + "\t" + "Year" + "\t" + "Grade" + "\t" + "Course" + "\t" + "Section" + "\t" + "StudentID" + "\t" + "StudentStateID" + "\t" + "StudentFirstName" + "\t" + "StudentLastName" + "\t" + "StudentGender" + "\t" + "StudentBirthDate" + "\t" + "StudentRace" + "\t" + "StudentSpecialEdStatus" + "\t" + "TeacherID" + "\t" + "TeacherFirstName" + "\t" + "TeacherLastName" + "\t" + "TeacherEmail" + "\t" + "RosterCommand" + "\r\n");

        //Write the Rows
        for (int i = 0; i < roster.Rows.Count; i++)
        {
            // Fields are written in header order, each followed by a tab. The twentieth field,
            // RosterCommand, ends with CRLF.
            file.Write("" + state + "\t");
            file.Write("" + schoolname + "\t");
            file.Write("" + districtname + "\t");
            file.Write("" + year_id_for_export_file + "\t");
            // Kindergarten rows may be relabelled. The group description comes from the LEFT JOIN,
            // and a missing one turns into "" through ToString, so the length check skips it. A
            // two-character group is routed by its second character and then by its full text:
            // "KC" takes the KC list's value, and "EC" is also routed under 'C'. Any other text,
            // such as "KX", leaves the grade at "0".
            string grade = roster.Rows[i]["Grade"].ToString();
            if (grade == "0" || grade == "00")
            {
                string kindergarten_group = roster.Rows[i]["KindergartenGroup"].ToString();
                if (kindergarten_group != null)
                {
                    int grouplength = kindergarten_group.Length;
                    if (grouplength == 2)
                    {
                        switch (kindergarten_group[1])
                        {
                            case 'A': switch (kindergarten_group)
                                {
                                    case "KA":
                                        grade = ddl_ka_translation.SelectedValue;
                                        break;
                                }
                                break;
                            case 'B': switch (kindergarten_group)
                                {
                                    case "KB":
                                        grade = ddl_kb_translation.SelectedValue;
                                        break;
                                }
                                break;
                            case 'C': switch (kindergarten_group)
                                {
                                    case "KC":
                                        grade = ddl_kc_translation.SelectedValue;
                                        break;
                                    case "EC":
                                        grade = ddl_ec_translation.SelectedValue;
                                        break;
                                }
                                break;
                            case 'D': switch (kindergarten_group)
                                {
                                    case "KD":
                                        grade = ddl_kd_translation.SelectedValue;
                                        break;
                                }
                                break;
                            case 'K': switch (kindergarten_group)
                                {
                                    case "HK":
                                        grade = ddl_hk_translation.SelectedValue;
                                        break;
                                }
                                break;
                            case 'G': switch (kindergarten_group)
                                {
                                    case "KG":
                                        grade = ddl_kg_translation.SelectedValue;
                                        break;
                                }
                                break;
                        }
                    }
                }
            }

            file.Write("" + grade + "\t");
            file.Write("" + roster.Rows[i]["CourseName"].ToString() + "\t");
            // The section identifier is "S.", the course number, ".", and the section, for example
            // "S.101.3".
            file.Write("S." + roster.Rows[i]["CourseNum"].ToString() + "." + roster.Rows[i]["SectionID"].ToString() + "\t");
            file.Write("" + roster.Rows[i]["StudentID"].ToString() + "\t");
            file.Write("" + roster.Rows[i]["StateID"].ToString() + "\t");
            file.Write("" + roster.Rows[i]["FirstName"].ToString() + "\t");
            file.Write("" + roster.Rows[i]["LastName"].ToString() + "\t");
            file.Write("" + roster.Rows[i]["Gender"].ToString() + "\t");
            // The birth date uses the ISO form built in the query (year, month and day joined by
            // dashes).
            file.Write("" + roster.Rows[i]["Birth_CCYYdMMdDD"].ToString() + "\t");

            // In "L" mode the student's Race is compared against the list positions in the order
            // Indian, Asian, Black, Hispanic, White, Other, and the first equal value wins. With
            // the default positions, Race "3" writes "1000". A Race matching nothing writes
            // "OTHR". Unplaced categories hold "0", so a Race of "0" takes the first of them in
            // this order.
            if (rbl_ethnicity.SelectedValue == "L")
            {
                string race = Convert.ToString(roster.Rows[i]["Race"]);

                if (race == indian_as_other)
                {
                    file.Write("0998\t");
                }
                else if (race == asian_as_other)
                {
                    file.Write("0999\t");
                }
                else if (race == black_as_other)
                {
                    file.Write("1000\t");
                }
                else if (race == hispanic_as_other)
                {
                    file.Write("HISP\t");
                }
                else if (race == white_as_other)
                {
                    file.Write("1002\t");
                }
                else if (race == other_as_other)
                {
                    file.Write("OTHR\t");
                }
                else
                {
                    file.Write("OTHR\t");
                }
            }
            else
            {
                // In flag mode, a flag counts as set only when its value is "2". Two or more set
                // flags write "MULT". A single flag picks its code in the order Hispanic, White,
                // Black, Asian, Pacific Islander, Indian. No set flag writes "OTHR". For example,
                // Hispanic "2" with White "2" gives a count of 2 and "MULT".
                int ethnicitysum = 0;
                if (roster.Rows[i]["EthnicityHispanic"].ToString() == "2")
                {
                    ethnicitysum += 1;
                }
                if (roster.Rows[i]["EthnicityWhite"].ToString() == "2")
                {
                    ethnicitysum += 1;
                }
                if (roster.Rows[i]["EthnicityBlack"].ToString() == "2")
                {
                    ethnicitysum += 1;
                }
                if (roster.Rows[i]["EthnicityAsian"].ToString() == "2")
                {
                    ethnicitysum += 1;
                }
                if (roster.Rows[i]["EthnicityPacificIslander"].ToString() == "2")
                {
                    ethnicitysum += 1;
                }
                if (roster.Rows[i]["EthnicityIndian"].ToString() == "2")
                {
                    ethnicitysum += 1;
                }


                if (ethnicitysum > 1)
                {
                    file.Write("MULT\t");
                }
                else if (roster.Rows[i]["EthnicityHispanic"].ToString() == "2")
                {
                    file.Write("HISP\t");
                }
                else if (roster.Rows[i]["EthnicityWhite"].ToString() == "2")
                {
                    file.Write("1002\t");
                }
                else if (roster.Rows[i]["EthnicityBlack"].ToString() == "2")
                {
                    file.Write("1000\t");
                }
                else if (roster.Rows[i]["EthnicityAsian"].ToString() == "2")
                {
                    file.Write("0999\t");
                }
                else if (roster.Rows[i]["EthnicityPacificIslander"].ToString() == "2")
                {
                    file.Write("1001\t");
                }
                else if (roster.Rows[i]["EthnicityIndian"].ToString() == "2")
                {
                    file.Write("0998\t");
                }
                else
                {
                    file.Write("OTHR\t");
                }
            }





            // For Minnesota, the student's Marss rows are found with a DataTable filter such as
            // "StuRefNum = 1234". They come back in load order, which follows SequenceID, so the
            // last one holds the status of the highest sequence. Other states, and students
            // without Marss rows, get an empty field.
            string specialedstatus = "";
            if (state == "MN")
            {
                string stu_ref_num = roster.Rows[i]["StuRefNum"].ToString();
                string rel_condition = "StuRefNum = " + stu_ref_num;
                DataRow[] foundrows = dtseddata.Select(rel_condition);
                if (foundrows.Length > 0)
                {
                    specialedstatus = foundrows[foundrows.Length - 1]["SpecialEdEvalStatus"].ToString();
                }
            }

            file.Write("" + specialedstatus + "\t");

            // Teacher fields come from the LEFT JOIN, so a section with no teacher row writes an
            // empty first name, last name and email.
            file.Write("" + roster.Rows[i]["TeacherID"].ToString() + "\t");
            file.Write("" + roster.Rows[i]["tchrFirstName"].ToString() + "\t");
            file.Write("" + roster.Rows[i]["tchrLastName"].ToString() + "\t");
            file.Write("" + roster.Rows[i]["TeacherEmailAddress"].ToString() + "\t");
            file.Write("" + districtschool + "\r\n");
        }

        // Close flushes and releases the file before it is reopened for the response.
        file.Close();
        System.IO.FileInfo outFile = new System.IO.FileInfo(path);
        // Clear discards the page output already buffered. The content-disposition header makes
        // the browser save the body under the built file name.
        Response.Clear();
        Response.AppendHeader("content-disposition", "attachment;filename=" + filename);
        Response.ContentType = "application/octet-stream";
        Response.WriteFile(outFile.FullName);
        // Flush sends the file contents before Delete removes the temporary file. End then stops
        // the page so no page markup is appended to the download.
        Response.Flush();
        outFile.Delete();
        Response.End();
    }



    /// <summary>
    /// Produces the second tab-delimited layout from the same settings, query and mappings as
    /// btn_export_Click. It has 18 fields per line with no Year or special education column. The
    /// teacher fields come before gender, birth date and race. Flag-mode race values are two-letter
    /// codes.
    /// </summary>
    protected void btn_export_txt_Click(object sender, EventArgs e)
    {
        CurrentUserSettings.GetCurrentUserPriv((int)PageSecurityPermissions.STUMGT_MISC_DATA_EXPORT_FILES);

        string students_table = SqlTableDefinitions.GetAYearTablename("Students");
        string student_contacts_table = "StuContactRefOther";
        // The same year- and building-specific table names as in btn_export_Click.
        string student_schedule_grades_tn = SqlTableDefinitions.GetAYearTablename("ScheduleGrades");
        string courses_table = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");
        string course_sections_table = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections");
        string teachers_table = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers");
        string kindergarten_group_table = "static_kindergartengroups";
        string special_ed_marss_statuses = SqlTableDefinitions.GetAYearTablename("Marss");

        string static_racecodes_wi = "static_racecodes_wi";
        string static_racecodes_ne = "static_racecodes_ne";

        //Figure out which race and ethinicity translation table to use
        string static_raceccode_tn = "";
        // The same state-based choice of race code table as in btn_export_Click.
        if (Lic_Specs.CurrentBuildingSpecs().lic_StateRpting == (int)(enum_StateReporting.State_Wisconsin))
        {
            static_raceccode_tn = static_racecodes_wi;
        }
        else
        {
            static_raceccode_tn = static_racecodes_ne;
        }

        int dbbuildingnumber = System.Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number);

        string districtname = txt_school_name.Text;
        string schoolname = txt_district_name.Text;
        // The settings are saved before the remaining controls are read, as in the other exports.
        Save_FAST_Roster_Prefs();
        string teacherid = ddl_teacherid.SelectedValue;
        string studentid = ddl_studentid.SelectedValue;
        int from_grade = System.Convert.ToInt32(ddl_grade_from.SelectedValue);
        int to_grade = System.Convert.ToInt32(ddl_grade_to.SelectedValue);

        //Set race/ethnicity defaults
        string asian_as_other = "0";
        string other_as_other = "0";
        string indian_as_other = "0";
        string hispanic_as_other = "0";
        string black_as_other = "0";
        string white_as_other = "0";

        //Sort out race and ethnicity translation based on customer selections
        if (rbl_ethnicity.SelectedValue == "L")
        {
            string ethnicity1 = System.Convert.ToString(ddl_ethnicity1.SelectedValue);
            string ethnicity2 = System.Convert.ToString(ddl_ethnicity2.SelectedValue);
            string ethnicity3 = System.Convert.ToString(ddl_ethnicity3.SelectedValue);
            string ethnicity4 = System.Convert.ToString(ddl_ethnicity4.SelectedValue);
            string ethnicity5 = System.Convert.ToString(ddl_ethnicity5.SelectedValue);

            if (ethnicity1 == "As")
            {
                asian_as_other = "1";
            }
            else if (ethnicity2 == "As")
            {
                asian_as_other = "2";
            }
            else if (ethnicity3 == "As")
            {
                asian_as_other = "3";
            }
            else if (ethnicity4 == "As")
            {
                asian_as_other = "4";
            }
            else if (ethnicity5 == "As")
            {
                asian_as_other = "5";
            }

            if (ethnicity1 == "In")
            {
                indian_as_other = "1";
            }
            else if (ethnicity2 == "In")
            {
                indian_as_other = "2";
            }
            else if (ethnicity3 == "In")
            {
                indian_as_other = "3";
            }
            else if (ethnicity4 == "In")
            {
                indian_as_other = "4";
            }
            else if (ethnicity5 == "In")
            {
                indian_as_other = "5";
            }

            if (ethnicity1 == "Bl")
            {
                black_as_other = "1";
            }
            else if (ethnicity2 == "Bl")
            {
                black_as_other = "2";
            }
            else if (ethnicity3 == "Bl")
            {
                black_as_other = "3";
            }
            else if (ethnicity4 == "Bl")
            {
                black_as_other = "4";
            }
            else if (ethnicity5 == "Bl")
            {
                black_as_other = "5";
            }

            if (ethnicity1 == "Hi")
            {
                hispanic_as_other = "1";
            }
            else if (ethnicity2 == "Hi")
            {
                hispanic_as_other = "2";
            }
            else if (ethnicity3 == "Hi")
            {
                hispanic_as_other = "3";
            }
            else if (ethnicity4 == "Hi")
            {
                hispanic_as_other = "4";
            }
            else if (ethnicity5 == "Hi")
            {
                hispanic_as_other = "5";
            }

            if (ethnicity1 == "Wh")
            {
                white_as_other = "1";
            }
            else if (ethnicity2 == "Wh")
            {
                white_as_other = "2";
            }
            else if (ethnicity3 == "Wh")
            {
                white_as_other = "3";
            }
            else if (ethnicity4 == "Wh")
            {
                white_as_other = "4";
            }
            else if (ethnicity5 == "Wh")
            {
                white_as_other = "5";
            }

            if (ethnicity1 == "Ot")
            {
                other_as_other = "1";
            }
            else if (ethnicity2 == "Ot")
            {
                other_as_other = "2";
            }
            else if (ethnicity3 == "Ot")
            {
                other_as_other = "3";
            }
            else if (ethnicity4 == "Ot")
            {
                other_as_other = "4";
            }
            else if (ethnicity5 == "Ot")
            {
                other_as_other = "5";
            }
        }

        string stateuniqueschooldistrictid = Lic_Specs.CurrentBuildingSpecs().lic_DistNum;
        string stateuniqueschoolbuildingid = Lic_Specs.CurrentBuildingSpecs().lic_BldgNum;
        string state = Lic_Specs.CurrentBuildingSpecs().lic_State;

        // The year label is built as in btn_export_Click, but this layout never writes it.
        string district_id_prefix = "2";
        string building_id_prefix = Lic_Specs.CurrentBuildingSpecs().lic_yearAsOfFall.ToString().PadLeft(3, '0');
        string year_id_suffix = "-";
        int second_half_of_year = Lic_Specs.CurrentBuildingSpecs().lic_yearAsOfFall + 1;
        string year_id_suffix_num = second_half_of_year.ToString().PadLeft(2, '0');
        string year_id_for_export_file = district_id_prefix + building_id_prefix + year_id_suffix + year_id_suffix_num;

        string districtschool = "";
        // Same ".txt" file name as the other tab export, for example "MN_0123_FAST_Roster.txt".
        string filename = state + "_" + stateuniqueschooldistrictid + "_FAST_Roster.txt";

        // Temporary file handling is identical to btn_export_Click: create, truncate, write, then
        // stream and delete.
        string path = System.IO.Path.GetTempFileName();
        System.IO.StreamWriter file = new System.IO.StreamWriter(new System.IO.FileStream(path, System.IO.FileMode.Create));

        //Construct the main query
        string sql = "SELECT s.StuRefNum,";
        // This query leaves out the month/day/year birth column and keeps only the ISO form.
        sql += Utilities.getStateIDColumn(state) + " AS StateID,";
        sql += "s.StuRefNum,s.LastName,s.FirstName,"
            + "IFNULL(s.MiddleName, '') AS MiddleName,"
            + "DATE_FORMAT(s.DateofBirth, '%Y-%m-%d') AS Birth_CCYYdMMdDD,";
        sql += "s.Grade,gzg.KindergartenGroupTypeDescription as KindergartenGroup,";
        sql += "s.Gender,";

        sql += "s.Race,";

        sql += "s.BuildingNumber,"
                + "scro.EthnicityHispanic,scro.EthnicityIndian,scro.EthnicityAsian,scro.EthnicityBlack,scro.EthnicityPacificIslander,scro.EthnicityWhite," +
                "c.CourseName,cs.CourseNum,cs.SectionID,cs.Period,";

        // Same TeacherID alias choices; IFNULL gives 0 when no teacher row joins under
        // "teachernum".
        switch (teacherid)
        {
            case "teachernum":
                sql += "IFNULL(t.TeacherNumber, 0) AS TeacherID,";
                break;
            case "teacherid":
                sql += "t.TeacherID AS TeacherID,";
                break;
            case "filefolder":
                sql += "t.FileFolder AS TeacherID,";
                break;
        }


        // Same StudentID alias choices; "blank" adds no StudentID column.
        switch (studentid)
        {
            case "studentid":
                sql += "s.StudentID AS StudentID,";
                break;
            case "stateid":
                sql += Utilities.getStateIDColumn(state) + " AS StudentID,";
                break;
            case "blank":
                break;
        }



        // Builds the same OR group of course/section pairs as in btn_export_Click. An empty
        // selection leaves a single space.
        string selected_courses = " ";
        if (lbox_course_section_selected.Items.Count > 0)
        {
            for (int i = 0; i < lbox_course_section_selected.Items.Count; i++)
            {
                string course_section_parsed = lbox_course_section_selected.Items[i].Value;
                int string_length = course_section_parsed.Length;
                // Values are split at the first "X"; a value without one throws in Substring.
                int x_position = course_section_parsed.IndexOf("X");
                int section_pos = x_position + 1;
                string courseparsed = ToSqlInteger(course_section_parsed.Substring(0, x_position));
                string sectionparsed = ToSqlInteger(course_section_parsed.Substring(section_pos, (string_length - section_pos)));

                if (i == 0)
                {
                    selected_courses = selected_courses + "AND ((c.CourseNum = " + courseparsed + " AND cs.SectionID = " + sectionparsed + ") ";
                }
                else
                {
                    selected_courses = selected_courses + "OR (c.CourseNum = " + courseparsed + " AND cs.SectionID = " + sectionparsed + ") ";
                }

            }

            selected_courses = selected_courses + ")";
        }

        // Same joins, filters and ordering as the other exports: one row per enrolled member per
        // valid scheduled section in the grade range.
        sql = sql + "t.LastName AS tchrLastName, t.FirstName AS tchrFirstName, t.Username AS TeacherUserName, t.Email AS TeacherEmailAddress FROM " + students_table + " s "
            + "JOIN " + student_contacts_table + " scro ON s.StuRefNum = scro.StuRefNum "
            + "LEFT JOIN " + kindergarten_group_table + " gzg ON s.KindergartenGroup = gzg.KindergartenGroupType "
            + "JOIN " + student_schedule_grades_tn + " sg ON s.StuRefNum = sg.StuRefNum "
            + "JOIN " + course_sections_table + " cs ON cs.CourseNum = sg.Courses AND cs.SectionID = sg.Sections "
            + "JOIN " + courses_table + " c ON c.CourseNum = cs.CourseNum "
            + "LEFT JOIN " + teachers_table + " t ON t.TeacherNumber = cs.Teacher "
            + "LEFT JOIN " + static_raceccode_tn + " rcc ON scro.EthnicityAsian = rcc.IsAsian+1 AND scro.EthnicityWhite = rcc.IsWhite+1 AND scro.EthnicityBlack = rcc.IsBlack+1 " +
              "AND scro.EthnicityIndian = rcc.IsIndian+1 AND scro.EthnicityPacificIslander = rcc.IsPacificIslander+1 AND scro.EthnicityHispanic = rcc.IsHispanic+1 " +
            "WHERE s.DbBuildingNumber = " + dbbuildingnumber + " AND s.Grade BETWEEN " + from_grade + " AND " + to_grade + " AND s.IsMember = 1 "
            + "AND cs.TermCode <> 0 AND cs.TermCode IS NOT NULL AND cs.Period <> 255 AND cs.Period IS NOT NULL "
            + selected_courses + " ORDER BY Grade,s.LastName,s.FirstName,cs.TermCode,cs.Period;";


        DataTable roster = TelmeLio.DataAccess.RunSqlQuerywithDataTable(sql);

        DataTable dtseddata = new DataTable();
        if (state == "MN")
        {
            dtseddata = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT m.StuRefNum , s.BuildingNumber , s.LastName , s.FirstName , m.SequenceID , m.SpecialEdEvalStatus FROM " + special_ed_marss_statuses + " m LEFT JOIN " + students_table + " s ON s.StuRefNum = m.StuRefNum ORDER BY SequenceID;");
        }

        //Write the header
        file.Write("State" + "\t" + "SchoolDistrict" + "\t" + "School" + "\t"
            + "Grade" + "\t" + "Course" + "\t" + "Section" + "\t"
            + "StudentID" + "\t" + "StudentStateID" + "\t" + "StudentFirstName" + "\t" + "StudentLastName" + "\t"
            + "TeacherID" + "\t" + "TeacherFirstName" + "\t" + "TeacherLastName" + "\t" + "TeacherEmail" + "\t"
            + "StudentGender" + "\t" + "StudentBirthDate" + "\t" + "StudentRace" + "\t" + "RosterCommand" + "\r\n");

        //Write the Rows
        for (int i = 0; i < roster.Rows.Count; i++)
        {
            // Fields are written in header order: state, the two name boxes, grade, course,
            // section, student IDs and names, teacher fields, gender, birth date, race, then the
            // empty RosterCommand.
            file.Write("" + state + "\t");
            file.Write("" + schoolname + "\t");
            file.Write("" + districtname + "\t");

            // Kindergarten relabelling is the same as in btn_export_Click: only grade "0" or "00"
            // with a known two-character group changes.
            string grade = roster.Rows[i]["Grade"].ToString();
            if (grade == "0" || grade == "00")
            {
                string kindergarten_group = roster.Rows[i]["KindergartenGroup"].ToString();
                if (kindergarten_group != null)
                {
                    int grouplength = kindergarten_group.Length;
                    if (grouplength == 2)
                    {
                        switch (kindergarten_group[1])
                        {
                            case 'A': switch (kindergarten_group)
                                {
                                    case "KA":
                                        grade = ddl_ka_translation.SelectedValue;
                                        break;
                                }
                                break;
                            case 'B': switch (kindergarten_group)
                                {
                                    case "KB":
                                        grade = ddl_kb_translation.SelectedValue;
                                        break;
                                }
                                break;
                            case 'C': switch (kindergarten_group)
                                {
                                    case "KC":
                                        grade = ddl_kc_translation.SelectedValue;
                                        break;
                                    case "EC":
                                        grade = ddl_ec_translation.SelectedValue;
                                        break;
                                }
                                break;
                            case 'D': switch (kindergarten_group)
                                {
                                    case "KD":
                                        grade = ddl_kd_translation.SelectedValue;
                                        break;
                                }
                                break;
                            case 'K': switch (kindergarten_group)
                                {
                                    case "HK":
                                        grade = ddl_hk_translation.SelectedValue;
                                        break;
                                }
                                break;
                            case 'G': switch (kindergarten_group)
                                {
                                    case "KG":
                                        grade = ddl_kg_translation.SelectedValue;
                                        break;
                                }
                                break;
                        }
                    }
                }
            }

            file.Write("" + grade + "\t");
            file.Write("" + roster.Rows[i]["CourseName"].ToString() + "\t");
            file.Write("S." + roster.Rows[i]["CourseNum"].ToString() + "." + roster.Rows[i]["SectionID"].ToString() + "\t");
            file.Write("" + roster.Rows[i]["StudentID"].ToString() + "\t");
            file.Write("" + roster.Rows[i]["StateID"].ToString() + "\t");
            file.Write("" + roster.Rows[i]["FirstName"].ToString() + "\t");
            file.Write("" + roster.Rows[i]["LastName"].ToString() + "\t");
            // In this layout the teacher fields come before the student's gender, birth date and
            // race, to match the header above.
            file.Write("" + roster.Rows[i]["TeacherID"].ToString() + "\t");
            file.Write("" + roster.Rows[i]["tchrFirstName"].ToString() + "\t");
            file.Write("" + roster.Rows[i]["tchrLastName"].ToString() + "\t");
            file.Write("" + roster.Rows[i]["TeacherEmailAddress"].ToString() + "\t");
            file.Write("" + roster.Rows[i]["Gender"].ToString() + "\t");
            file.Write("" + roster.Rows[i]["Birth_CCYYdMMdDD"].ToString() + "\t");
            // "L" mode writes the same position-matched codes as btn_export_Click, with "OTHR"
            // when nothing matches.
            if (rbl_ethnicity.SelectedValue == "L")
            {
                string race = Convert.ToString(roster.Rows[i]["Race"]);

                if (race == indian_as_other)
                {
                    file.Write("0998\t");
                }
                else if (race == asian_as_other)
                {
                    file.Write("0999\t");
                }
                else if (race == black_as_other)
                {
                    file.Write("1000\t");
                }
                else if (race == hispanic_as_other)
                {
                    file.Write("HISP\t");
                }
                else if (race == white_as_other)
                {
                    file.Write("1002\t");
                }
                else if (race == other_as_other)
                {
                    file.Write("OTHR\t");
                }
                else
                {
                    file.Write("OTHR\t");
                }
            }
            else
            {
                // The flags are counted as in btn_export_Click, but the result is written as
                // two-letter codes: "MT" for more than one set flag, then HI, WH, AA, AS, NH, AI
                // in that priority, and "OT" when none is set.
                int ethnicitysum = 0;
                if (roster.Rows[i]["EthnicityHispanic"].ToString() == "2")
                {
                    ethnicitysum += 1;
                }
                if (roster.Rows[i]["EthnicityWhite"].ToString() == "2")
                {
                    ethnicitysum += 1;
                }
                if (roster.Rows[i]["EthnicityBlack"].ToString() == "2")
                {
                    ethnicitysum += 1;
                }
                if (roster.Rows[i]["EthnicityAsian"].ToString() == "2")
                {
                    ethnicitysum += 1;
                }
                if (roster.Rows[i]["EthnicityPacificIslander"].ToString() == "2")
                {
                    ethnicitysum += 1;
                }
                if (roster.Rows[i]["EthnicityIndian"].ToString() == "2")
                {
                    ethnicitysum += 1;
                }


                if (ethnicitysum > 1)
                {
                    file.Write("MT\t");
                }
                else if (roster.Rows[i]["EthnicityHispanic"].ToString() == "2")
                {
                    file.Write("HI\t");
                }
                else if (roster.Rows[i]["EthnicityWhite"].ToString() == "2")
                {
                    file.Write("WH\t");
                }
                else if (roster.Rows[i]["EthnicityBlack"].ToString() == "2")
                {
                    file.Write("AA\t");
                }
                else if (roster.Rows[i]["EthnicityAsian"].ToString() == "2")
                {
                    file.Write("AS\t");
                }
                else if (roster.Rows[i]["EthnicityPacificIslander"].ToString() == "2")
                {
                    file.Write("NH\t");
                }
                else if (roster.Rows[i]["EthnicityIndian"].ToString() == "2")
                {
                    file.Write("AI\t");
                }
                else
                {
                    file.Write("OT\t");
                }
            }


            string specialedstatus = "";
            if (state == "MN")
            {
                string stu_ref_num = roster.Rows[i]["StuRefNum"].ToString();
                string rel_condition = "StuRefNum = " + stu_ref_num;
                DataRow[] foundrows = dtseddata.Select(rel_condition);
                if (foundrows.Length > 0)
                {
                    specialedstatus = foundrows[foundrows.Length - 1]["SpecialEdEvalStatus"].ToString();
                }
            }

            // The last field, RosterCommand, is the empty districtschool value followed by CRLF.
            file.Write("" + districtschool + "\r\n");
        }

        // Delivery is the same as in btn_export_Click: close, clear, attachment header, write,
        // flush, delete, end.
        file.Close();
        System.IO.FileInfo outFile = new System.IO.FileInfo(path);
        Response.Clear();
        Response.AppendHeader("content-disposition", "attachment;filename=" + filename);
        Response.ContentType = "application/octet-stream";
        Response.WriteFile(outFile.FullName);
        Response.Flush();
        outFile.Delete();
        Response.End();
    }


    /// <summary>
    /// Builds the CSV roster in memory instead of in a file. A DataTable of 17 text columns, with
    /// no Year, special education or RosterCommand column, is stored in session together with the
    /// file name, the "," delimiter and a header row count. PrireTia.Common.ExportFile_To_Text is
    /// then called with no arguments. Query, kindergarten and race mapping follow
    /// btn_export_txt_Click.
    /// </summary>
    protected void btn_export_csv_Click(object sender, EventArgs e)
    {
        CurrentUserSettings.GetCurrentUserPriv((int)PageSecurityPermissions.STUMGT_MISC_DATA_EXPORT_FILES);

        string students_table = SqlTableDefinitions.GetAYearTablename("Students");
        string student_contacts_table = "StuContactRefOther";
        string student_schedule_grades_tn = SqlTableDefinitions.GetAYearTablename("ScheduleGrades");
        string courses_table = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");
        string course_sections_table = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections");
        string teachers_table = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers");
        string kindergarten_group_table = "static_kindergartengroups";
        string special_ed_marss_statuses = SqlTableDefinitions.GetAYearTablename("Marss");

        string static_racecodes_wi = "static_racecodes_wi";
        string static_racecodes_ne = "static_racecodes_ne";

        //Figure out which race and ethinicity translation table to use
        string static_raceccode_tn = "";
        // The same state-based choice of race code table as in the other exports.
        if (Lic_Specs.CurrentBuildingSpecs().lic_StateRpting == (int)(enum_StateReporting.State_Wisconsin))
        {
            static_raceccode_tn = static_racecodes_wi;
        }
        else
        {
            static_raceccode_tn = static_racecodes_ne;
        }

        int dbbuildingnumber = System.Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number);

        string districtname = txt_school_name.Text;
        string schoolname = txt_district_name.Text;
        // Settings are saved first so the next page load shows what produced this file.
        Save_FAST_Roster_Prefs();
        string teacherid = ddl_teacherid.SelectedValue;
        string studentid = ddl_studentid.SelectedValue;
        int from_grade = System.Convert.ToInt32(ddl_grade_from.SelectedValue);
        int to_grade = System.Convert.ToInt32(ddl_grade_to.SelectedValue);

        //Set race/ethnicity defaults
        string asian_as_other = "0";
        string other_as_other = "0";
        string indian_as_other = "0";
        string hispanic_as_other = "0";
        string black_as_other = "0";
        string white_as_other = "0";

        //Sort out race and ethnicity translation based on customer selections
        if (rbl_ethnicity.SelectedValue == "L")
        {
            string ethnicity1 = System.Convert.ToString(ddl_ethnicity1.SelectedValue);
            string ethnicity2 = System.Convert.ToString(ddl_ethnicity2.SelectedValue);
            string ethnicity3 = System.Convert.ToString(ddl_ethnicity3.SelectedValue);
            string ethnicity4 = System.Convert.ToString(ddl_ethnicity4.SelectedValue);
            string ethnicity5 = System.Convert.ToString(ddl_ethnicity5.SelectedValue);

            if (ethnicity1 == "As")
            {
                asian_as_other = "1";
            }
            else if (ethnicity2 == "As")
            {
                asian_as_other = "2";
            }
            else if (ethnicity3 == "As")
            {
                asian_as_other = "3";
            }
            else if (ethnicity4 == "As")
            {
                asian_as_other = "4";
            }
            else if (ethnicity5 == "As")
            {
                asian_as_other = "5";
            }

            if (ethnicity1 == "In")
            {
                indian_as_other = "1";
            }
            else if (ethnicity2 == "In")
            {
                indian_as_other = "2";
            }
            else if (ethnicity3 == "In")
            {
                indian_as_other = "3";
            }
            else if (ethnicity4 == "In")
            {
                indian_as_other = "4";
            }
            else if (ethnicity5 == "In")
            {
                indian_as_other = "5";
            }

            if (ethnicity1 == "Bl")
            {
                black_as_other = "1";
            }
            else if (ethnicity2 == "Bl")
            {
                black_as_other = "2";
            }
            else if (ethnicity3 == "Bl")
            {
                black_as_other = "3";
            }
            else if (ethnicity4 == "Bl")
            {
                black_as_other = "4";
            }
            else if (ethnicity5 == "Bl")
            {
                black_as_other = "5";
            }

            if (ethnicity1 == "Hi")
            {
                hispanic_as_other = "1";
            }
            else if (ethnicity2 == "Hi")
            {
                hispanic_as_other = "2";
            }
            else if (ethnicity3 == "Hi")
            {
                hispanic_as_other = "3";
            }
            else if (ethnicity4 == "Hi")
            {
                hispanic_as_other = "4";
            }
            else if (ethnicity5 == "Hi")
            {
                hispanic_as_other = "5";
            }

            if (ethnicity1 == "Wh")
            {
                white_as_other = "1";
            }
            else if (ethnicity2 == "Wh")
            {
                white_as_other = "2";
            }
            else if (ethnicity3 == "Wh")
            {
                white_as_other = "3";
            }
            else if (ethnicity4 == "Wh")
            {
                white_as_other = "4";
            }
            else if (ethnicity5 == "Wh")
            {
                white_as_other = "5";
            }

            if (ethnicity1 == "Ot")
            {
                other_as_other = "1";
            }
            else if (ethnicity2 == "Ot")
            {
                other_as_other = "2";
            }
            else if (ethnicity3 == "Ot")
            {
                other_as_other = "3";
            }
            else if (ethnicity4 == "Ot")
            {
                other_as_other = "4";
            }
            else if (ethnicity5 == "Ot")
            {
                other_as_other = "5";
            }
        }

        string stateuniqueschooldistrictid = Lic_Specs.CurrentBuildingSpecs().lic_DistNum;
        string stateuniqueschoolbuildingid = Lic_Specs.CurrentBuildingSpecs().lic_BldgNum;
        string state = Lic_Specs.CurrentBuildingSpecs().lic_State;

        string district_id_prefix = "2";
        string building_id_prefix = Lic_Specs.CurrentBuildingSpecs().lic_yearAsOfFall.ToString().PadLeft(3, '0');
        string year_id_suffix = "-";
        int second_half_of_year = Lic_Specs.CurrentBuildingSpecs().lic_yearAsOfFall + 1;
        string year_id_suffix_num = second_half_of_year.ToString().PadLeft(2, '0');
        string year_id_for_export_file = district_id_prefix + building_id_prefix + year_id_suffix + year_id_suffix_num;

        // The file name ends in ".csv" and, like the delimiter, is put in session for the export
        // call at the end of this handler.
        string filename = state + "_" + stateuniqueschooldistrictid + "_FAST_Roster.csv";
        Session["ExportFileName"] = filename;
        Session["ExportFileDelimiter"] = ",";

        DataTable exportdt = new DataTable();

        //Construct the main query
        string sql = "SELECT s.StuRefNum,";

        // The query is the same as btn_export_Click's, including the unused month/day/year birth
        // column.
        sql += Utilities.getStateIDColumn(state) + " AS StateID,";
        sql += "s.StuRefNum,s.LastName,s.FirstName,"
            + "IFNULL(s.MiddleName, '') AS MiddleName,"
            + "DATE_FORMAT(s.DateofBirth, '%m/%d/%y') AS Birth,"
            + "DATE_FORMAT(s.DateofBirth, '%Y-%m-%d') AS Birth_CCYYdMMdDD,"
            + "s.Grade,"
            + "gzg.KindergartenGroupTypeDescription as KindergartenGroup,";

        sql += "s.Gender,";

        sql += "s.Race,";

        sql += "s.BuildingNumber,"
                + "scro.EthnicityHispanic,scro.EthnicityIndian,scro.EthnicityAsian,scro.EthnicityBlack,scro.EthnicityPacificIslander,scro.EthnicityWhite,"
                + "c.CourseName,cs.CourseNum,cs.SectionID,cs.Period,";

        // Same TeacherID alias choices; IFNULL gives 0 when no teacher row joins under
        // "teachernum".
        switch (teacherid)
        {
            case "teachernum":
                sql += "IFNULL(t.TeacherNumber, 0) AS TeacherID,";
                break;
            case "teacherid":
                sql += "t.TeacherID AS TeacherID,";
                break;
            case "filefolder":
                sql += "t.FileFolder AS TeacherID,";
                break;
        }


        switch (studentid)
        {
            case "studentid":
                sql += "s.StudentID AS StudentID,";
                break;
            case "stateid":
                sql += Utilities.getStateIDColumn(state) + " AS StudentID,";
                break;
            case "blank":
                break;
        }



        // The same OR group of selected course/section pairs; a single space when nothing is
        // selected.
        string selected_courses = " ";
        if (lbox_course_section_selected.Items.Count > 0)
        {
            for (int i = 0; i < lbox_course_section_selected.Items.Count; i++)
            {
                string course_section_parsed = lbox_course_section_selected.Items[i].Value;
                int string_length = course_section_parsed.Length;
                int x_position = course_section_parsed.IndexOf("X");
                int section_pos = x_position + 1;
                // Non-numeric halves make ToSqlInteger throw before any SQL runs.
                string courseparsed = ToSqlInteger(course_section_parsed.Substring(0, x_position));
                string sectionparsed = ToSqlInteger(course_section_parsed.Substring(section_pos, (string_length - section_pos)));

                if (i == 0)
                {
                    selected_courses = selected_courses + "AND ((c.CourseNum = " + courseparsed + " AND cs.SectionID = " + sectionparsed + ") ";
                }
                else
                {
                    selected_courses = selected_courses + "OR (c.CourseNum = " + courseparsed + " AND cs.SectionID = " + sectionparsed + ") ";
                }

            }

            selected_courses = selected_courses + ")";
        }

        // The joins are the same as in the other exports; here the WHERE clause is appended as a
        // separate step.
        sql = sql + "t.LastName AS tchrLastName, t.FirstName AS tchrFirstName, t.Username AS TeacherUserName, t.Email AS TeacherEmailAddress FROM " + students_table + " s "
            + "JOIN " + student_contacts_table + " scro ON s.StuRefNum = scro.StuRefNum "
            + "LEFT JOIN " + kindergarten_group_table + " gzg ON s.KindergartenGroup = gzg.KindergartenGroupType "
            + "JOIN " + student_schedule_grades_tn + " sg ON s.StuRefNum = sg.StuRefNum "
            + "JOIN " + course_sections_table + " cs ON cs.CourseNum = sg.Courses AND cs.SectionID = sg.Sections "
            + "JOIN " + courses_table + " c ON c.CourseNum = cs.CourseNum "
            + "LEFT JOIN " + teachers_table + " t ON t.TeacherNumber = cs.Teacher "
            + "LEFT JOIN " + static_raceccode_tn + " rcc ON scro.EthnicityAsian = rcc.IsAsian+1 AND scro.EthnicityWhite = rcc.IsWhite+1 AND scro.EthnicityBlack = rcc.IsBlack+1 " +
              "AND scro.EthnicityIndian = rcc.IsIndian+1 AND scro.EthnicityPacificIslander = rcc.IsPacificIslander+1 AND scro.EthnicityHispanic = rcc.IsHispanic+1 ";

        // Same filters and ordering: building, inclusive grade range, members only, valid term and
        // period, then the optional section group.
        sql += "WHERE s.DbBuildingNumber = " + dbbuildingnumber + " AND s.Grade BETWEEN " + from_grade + " AND " + to_grade + " AND s.IsMember = 1 AND cs.TermCode <> 0 AND cs.TermCode IS NOT NULL AND cs.Period <> 255 AND cs.Period IS NOT NULL " + selected_courses + " ORDER BY Grade,s.LastName,s.FirstName,cs.TermCode,cs.Period;";

        DataTable roster = TelmeLio.DataAccess.RunSqlQuerywithDataTable(sql);

        DataTable dtseddata = new DataTable();
        if (state == "MN")
        {
            dtseddata = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT m.StuRefNum , s.BuildingNumber , s.LastName , s.FirstName , m.SequenceID , m.SpecialEdEvalStatus FROM " + special_ed_marss_statuses + " m LEFT JOIN " + students_table + " s ON s.StuRefNum = m.StuRefNum ORDER BY SequenceID;");
        }

        // Columns added by name alone are string-typed, and the column order here is the CSV
        // column order.
        exportdt.Columns.Add("State");
        exportdt.Columns.Add("SchoolDistrict");
        exportdt.Columns.Add("School");
        exportdt.Columns.Add("Grade");
        exportdt.Columns.Add("Course");
        exportdt.Columns.Add("Section");
        exportdt.Columns.Add("StudentID");
        exportdt.Columns.Add("StudentStateID");
        exportdt.Columns.Add("StudentFirstName");
        exportdt.Columns.Add("StudentLastName");
        exportdt.Columns.Add("TeacherID");
        exportdt.Columns.Add("TeacherFirstName");
        exportdt.Columns.Add("TeacherLastName");
        exportdt.Columns.Add("TeacherEmail");
        exportdt.Columns.Add("StudentGender");
        exportdt.Columns.Add("StudentBirthDate");
        exportdt.Columns.Add("StudentRace");
        //Write the Rows
        for (int i = 0; i < roster.Rows.Count; i++)
        {
            // Each roster row becomes one export row, so a student enrolled in several sections
            // appears several times.
            DataRow row = exportdt.NewRow();
            row["State"] = state;

            row["SchoolDistrict"] = schoolname;

            // The lowercase "school" still fills the "School" column, because a DataRow column
            // lookup falls back to a case-insensitive match when the exact name is not found.
            row["school"] = districtname;

            // Same kindergarten relabelling: only grade "0" or "00" with a known two-character
            // group takes a translation list's value.
            string grade = roster.Rows[i]["Grade"].ToString();
            if (grade == "0" || grade == "00")
            {
                string kindergarten_group = roster.Rows[i]["KindergartenGroup"].ToString();
                if (kindergarten_group != null)
                {
                    int grouplength = kindergarten_group.Length;
                    if (grouplength == 2)
                    {
                        switch (kindergarten_group[1])
                        {
                            case 'A': switch (kindergarten_group)
                                {
                                    case "KA":
                                        grade = ddl_ka_translation.SelectedValue;
                                        break;
                                }
                                break;
                            case 'B': switch (kindergarten_group)
                                {
                                    case "KB":
                                        grade = ddl_kb_translation.SelectedValue;
                                        break;
                                }
                                break;
                            case 'C': switch (kindergarten_group)
                                {
                                    case "KC":
                                        grade = ddl_kc_translation.SelectedValue;
                                        break;
                                    case "EC":
                                        grade = ddl_ec_translation.SelectedValue;
                                        break;
                                }
                                break;
                            case 'D': switch (kindergarten_group)
                                {
                                    case "KD":
                                        grade = ddl_kd_translation.SelectedValue;
                                        break;
                                }
                                break;
                            case 'K': switch (kindergarten_group)
                                {
                                    case "HK":
                                        grade = ddl_hk_translation.SelectedValue;
                                        break;
                                }
                                break;
                            case 'G': switch (kindergarten_group)
                                {
                                    case "KG":
                                        grade = ddl_kg_translation.SelectedValue;
                                        break;
                                }
                                break;
                        }
                    }
                }
            }

            row["Grade"] = grade;

            row["Course"] = roster.Rows[i]["CourseName"].ToString();

            // Section identifier as in the tab exports, for example "S.101.3".
            row["Section"] = "S." + roster.Rows[i]["CourseNum"].ToString() + "." + roster.Rows[i]["SectionID"].ToString();

            row["StudentID"] = roster.Rows[i]["StudentID"].ToString();

            row["StudentStateID"] = roster.Rows[i]["StateID"].ToString();

            row["StudentFirstName"] = roster.Rows[i]["FirstName"].ToString();

            row["StudentLastName"] = roster.Rows[i]["LastName"].ToString();

            row["TeacherID"] = roster.Rows[i]["TeacherID"].ToString();
            row["TeacherFirstName"] = roster.Rows[i]["tchrFirstName"].ToString();
            row["TeacherLastName"] = roster.Rows[i]["tchrLastName"].ToString();
            row["TeacherEmail"] = roster.Rows[i]["TeacherEmailAddress"].ToString();

            row["StudentGender"] = roster.Rows[i]["Gender"].ToString();

            // The ISO birth string is parsed back into a DateTime. A student with no birth date
            // returns DBNull, and this conversion then throws, ending the export.
            DateTime tempDate = Convert.ToDateTime(roster.Rows[i]["Birth_CCYYdMMdDD"]);
            // Wrapping the date as ="yyyy-MM-dd" makes spreadsheet programs treat the cell as a
            // text formula, so the date keeps its ISO form when the CSV is opened.
            string formatedDate = "=\"" + tempDate.ToString("yyyy-MM-dd") + "\"";
            row["StudentBirthDate"] = formatedDate;

            // "L" mode stores the same position-matched codes as the tab exports, without a tab
            // separator.
            if (rbl_ethnicity.SelectedValue == "L")
            {
                string race = Convert.ToString(roster.Rows[i]["Race"]);

                if (race == indian_as_other)
                {
                    row["StudentRace"] = "0998";
                }
                else if (race == asian_as_other)
                {
                    row["StudentRace"] = "0999";
                }
                else if (race == black_as_other)
                {
                    row["StudentRace"] = "1000";
                }
                else if (race == hispanic_as_other)
                {
                    row["StudentRace"] = "HISP";
                }
                else if (race == white_as_other)
                {
                    row["StudentRace"] = "1002";
                }
                else if (race == other_as_other)
                {
                    row["StudentRace"] = "OTHR";
                }
                else
                {
                    row["StudentRace"] = "OTHR";
                }
            }
            else
            {
                // Flag counting and the two-letter codes match btn_export_txt_Click: "MT" for two
                // or more flags set to "2", then priority HI, WH, AA, AS, NH, AI, and "OT"
                // otherwise.
                int ethnicitysum = 0;
                if (roster.Rows[i]["EthnicityHispanic"].ToString() == "2")
                {
                    ethnicitysum += 1;
                }
                if (roster.Rows[i]["EthnicityWhite"].ToString() == "2")
                {
                    ethnicitysum += 1;
                }
                if (roster.Rows[i]["EthnicityBlack"].ToString() == "2")
                {
                    ethnicitysum += 1;
                }
                if (roster.Rows[i]["EthnicityAsian"].ToString() == "2")
                {
                    ethnicitysum += 1;
                }
                if (roster.Rows[i]["EthnicityPacificIslander"].ToString() == "2")
                {
                    ethnicitysum += 1;
                }
                if (roster.Rows[i]["EthnicityIndian"].ToString() == "2")
                {
                    ethnicitysum += 1;
                }


                if (ethnicitysum > 1)
                {
                    row["StudentRace"] = "MT";
                }
                else if (roster.Rows[i]["EthnicityHispanic"].ToString() == "2")
                {
                    row["StudentRace"] = "HI";
                }
                else if (roster.Rows[i]["EthnicityWhite"].ToString() == "2")
                {
                    row["StudentRace"] = "WH";
                }
                else if (roster.Rows[i]["EthnicityBlack"].ToString() == "2")
                {
                    row["StudentRace"] = "AA";
                }
                else if (roster.Rows[i]["EthnicityAsian"].ToString() == "2")
                {
                    row["StudentRace"] = "AS";
                }
                else if (roster.Rows[i]["EthnicityPacificIslander"].ToString() == "2")
                {
                    row["StudentRace"] = "NH";
                }
                else if (roster.Rows[i]["EthnicityIndian"].ToString() == "2")
                {
                    row["StudentRace"] = "AI";
                }
                else
                {
                    row["StudentRace"] = "OT";
                }
            }

            exportdt.Rows.Add(row);
        }

        // The table and the header row count, stored as the string "0", are the last session
        // values set before the export call.
        Session["ExportFileDataTable"] = exportdt;
        Session["ExportFileHeaderRowCount"] = Convert.ToString(0);
        PrireTia.Common.ExportFile_To_Text();
    }

    /// <summary>
    /// Reparses a number taken from a section value so that only an invariant-culture integer
    /// string is put into SQL. For example, " 0101 " is trimmed, parsed to 101 and returned as
    /// "101". Non-numeric text throws FormatException, values beyond Int64 throw OverflowException,
    /// and a null argument fails at Trim.
    /// </summary>
    private static string ToSqlInteger(string value)
    {
        return System.Convert.ToInt64(value.Trim(), System.Globalization.CultureInfo.InvariantCulture).ToString(System.Globalization.CultureInfo.InvariantCulture);
    }

    /// <summary>
    /// Stores the current screen settings under the same keys that Load_FAST_Roster_Prefs reads.
    /// Each export calls it before querying. The five race position lists and the selected sections
    /// are not saved, so they reset on the next first load.
    /// </summary>
    protected void Save_FAST_Roster_Prefs()
    {
        PrireTia.Common.SavePreference("ExportFASTRoster_DistrictName", txt_district_name.Text);
        PrireTia.Common.SavePreference("ExportFASTRoster_SchoolName", txt_school_name.Text);
        PrireTia.Common.SavePreference("ExportFASTRoster_TeacherID", ddl_teacherid.SelectedValue);
        PrireTia.Common.SavePreference("ExportFASTRoster_FromGrade", ddl_grade_from.SelectedValue);
        PrireTia.Common.SavePreference("ExportFASTRoster_ToGrade", ddl_grade_to.SelectedValue);
        PrireTia.Common.SavePreference("ExportFASTRoster_StudentID", ddl_studentid.SelectedValue);
        PrireTia.Common.SavePreference("ExportFASTRoster_KATranslation", ddl_ka_translation.SelectedValue);
        PrireTia.Common.SavePreference("ExportFASTRoster_KBTranslation", ddl_kb_translation.SelectedValue);
        PrireTia.Common.SavePreference("ExportFASTRoster_KCTranslation", ddl_kc_translation.SelectedValue);
        PrireTia.Common.SavePreference("ExportFASTRoster_KDTranslation", ddl_kd_translation.SelectedValue);
        PrireTia.Common.SavePreference("ExportFASTRoster_ECTranslation", ddl_ec_translation.SelectedValue);
        PrireTia.Common.SavePreference("ExportFASTRoster_HKTranslation", ddl_hk_translation.SelectedValue);
        PrireTia.Common.SavePreference("ExportFASTRoster_KGTranslation", ddl_kg_translation.SelectedValue);
    }

    #endregion

}
