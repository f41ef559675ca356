/*
 * Builds a tab-separated STAR roster of students and their course sections for the current
 * building and sends it as a file download. On first view Page_Load fills the grade, term, teacher
 * and course-section lists and restores the saved grade range and kindergarten-group translations.
 * Term and teacher changes reload the available sections, and the list-box handlers and buttons
 * copy sections into the selected list. btn_export_Click saves the settings and turns the grade
 * range and selected sections into one SQL query. It maps kindergarten grades and ethnicity flags
 * to output codes and streams the file; an empty selected list means every section in the grade
 * range.
 */
using System;
using System.Collections.Generic;
using System.Data;

public class export_star_roster : System.Web.UI.Page
{
    protected System.Web.UI.WebControls.Panel pnl_indistrict;
    protected System.Web.UI.WebControls.Label lbl_indistrict;
    protected System.Web.UI.WebControls.Panel pnl_notindistrict;
    protected System.Web.UI.UpdatePanel update_panel_settings;
    protected System.Web.UI.WebControls.Label lbl_graderange;
    protected System.Web.UI.WebControls.Label lbl_grade_from;
    protected System.Web.UI.WebControls.DropDownList ddl_grade_from;
    protected System.Web.UI.WebControls.Label lbl_grade_to;
    protected System.Web.UI.WebControls.DropDownList ddl_grade_to;
    /// <summary>
    /// Holds the seven kindergarten translation drop-downs; it is shown only when the from-grade is
    /// "0" or "00".
    /// </summary>
    protected System.Web.UI.WebControls.PlaceHolder ph_grade_zero_group_translation;
    protected System.Web.UI.WebControls.Panel pnl_grade_zero_group_translation;
    protected System.Web.UI.WebControls.Label lbl_ka;
    protected System.Web.UI.WebControls.DropDownList ddl_ka_translation;
    protected System.Web.UI.WebControls.Label lbl_kb;
    protected System.Web.UI.WebControls.DropDownList ddl_kb_translation;
    protected System.Web.UI.WebControls.Label lbl_kc;
    protected System.Web.UI.WebControls.DropDownList ddl_kc_translation;
    protected System.Web.UI.WebControls.Label lbl_kd;
    protected System.Web.UI.WebControls.DropDownList ddl_kd_translation;
    protected System.Web.UI.WebControls.Label lbl_ec;
    protected System.Web.UI.WebControls.DropDownList ddl_ec_translation;
    protected System.Web.UI.WebControls.Label lbl_hk;
    protected System.Web.UI.WebControls.DropDownList ddl_hk_translation;
    protected System.Web.UI.WebControls.Label lbl_kg;
    protected System.Web.UI.WebControls.DropDownList ddl_kg_translation;
    protected System.Web.UI.UpdatePanel update_panel_range;
    protected System.Web.UI.WebControls.Label lbl_course_sections;
    protected System.Web.UI.WebControls.PlaceHolder ph_course_section;
    protected System.Web.UI.WebControls.Label lbl_course_section_term;
    protected System.Web.UI.WebControls.DropDownList ddl_course_section_term;
    protected System.Web.UI.WebControls.Label lbl_course_section_teacher;
    protected System.Web.UI.WebControls.DropDownList ddl_course_section_teacher;
    protected System.Web.UI.WebControls.Label lbl_course_section_available;
    protected System.Web.UI.WebControls.Label lbl_course_section_selected;
    protected System.Web.UI.WebControls.ListBox lbox_course_section_available;
    protected System.Web.UI.WebControls.Button btn_add_all;
    protected System.Web.UI.WebControls.Button btn_remove_all;
    protected System.Web.UI.WebControls.ListBox lbox_course_section_selected;
    protected System.Web.UI.WebControls.Button btn_export;
    protected progress ucProgress;

    protected void Page_Load(object sender, EventArgs e)
    {

        System.Web.UI.ScriptManager scriptMgr = System.Web.UI.ScriptManager.GetCurrent(Page);
        // Export sits inside an update panel; registering it for a full postback lets
        // btn_export_Click replace the response with the file, which a partial postback cannot
        // carry.
        scriptMgr.RegisterPostBackControl(btn_export);

        if (!Page.IsPostBack)
        {

            // When signed in at district level the page shows only the district panel and returns
            // here, so none of the lists below are loaded.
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

            CurrentUserSettings.GetCurrentUserPriv(3);

            // Grades are bound before the saved preferences are applied, because SelectedValue can
            // only pick a value already present in the list.
            LoadGrades();

            Load_STAR_Roster_Prefs();

            LoadCourseSectionTermCodes();
            LoadTeachers();
            // 0 and -1 are the values of the "All" items that LoadCourseSectionTermCodes and
            // LoadTeachers insert, so the first list shows every section.
            LoadCourseSections(0, -1);

            ph_grade_zero_group_translation.Visible = false;

            // Only the from-grade decides visibility: a range that starts at kindergarten shows
            // the translations even when it runs through grade 12.
            if ((ddl_grade_from.SelectedValue == "0") || (ddl_grade_from.SelectedValue == "00"))
            {
                ph_grade_zero_group_translation.Visible = true;
            }
            else
            {
                ph_grade_zero_group_translation.Visible = false;
            }
            update_panel_settings.Update();

        }
    }

    /// <summary>
    /// Reapplies the first-load visibility rule whenever the from-grade changes.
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

    /// <summary>
    /// With nothing saved, the range defaults to 0 through 12 and the translations to empty. The
    /// keys match those written by Save_STAR_Roster_Prefs, so the settings from an export reappear
    /// on the next visit.
    /// </summary>
    protected void Load_STAR_Roster_Prefs()
    {
        ddl_grade_from.SelectedValue = PrireTia.Common.LoadPreference("ExportSTARRoster_FromGrade", "0");
        ddl_grade_to.SelectedValue = PrireTia.Common.LoadPreference("ExportSTARRoster_ToGrade", "12");
        ddl_ka_translation.SelectedValue = PrireTia.Common.LoadPreference("ExportSTARRoster_KATranslation", "");
        ddl_kb_translation.SelectedValue = PrireTia.Common.LoadPreference("ExportSTARRoster_KBTranslation", "");
        ddl_kc_translation.SelectedValue = PrireTia.Common.LoadPreference("ExportSTARRoster_KCTranslation", "");
        ddl_kd_translation.SelectedValue = PrireTia.Common.LoadPreference("ExportSTARRoster_KDTranslation", "");
        ddl_ec_translation.SelectedValue = PrireTia.Common.LoadPreference("ExportSTARRoster_ECTranslation", "");
        ddl_hk_translation.SelectedValue = PrireTia.Common.LoadPreference("ExportSTARRoster_HKTranslation", "");
        ddl_kg_translation.SelectedValue = PrireTia.Common.LoadPreference("ExportSTARRoster_KGTranslation", "");
    }

    protected void LoadGrades()
    {
        // District logins read district-wide grades and other logins read the building's grades;
        // both drop-downs bind to this one table.
        DataTable dt = new DataTable();
        if (Lic_Specs.LoggedIntoDistrict())
        {
            dt = NorleTro.Student.LoadGradesDistrict();
        }
        else
        {
            dt = NorleTro.Student.LoadGradesBuilding();
        }

        ddl_grade_from.DataTextField = "Grade";
        ddl_grade_from.DataValueField = "Grade";
        ddl_grade_from.DataSource = dt;
        ddl_grade_from.DataBind();
        // From starts at the first grade and to at the last, so before any preferences are applied
        // the range covers every listed grade.
        ddl_grade_from.SelectedIndex = 0;

        ddl_grade_to.DataTextField = "Grade";
        ddl_grade_to.DataValueField = "Grade";
        ddl_grade_to.DataSource = dt;
        ddl_grade_to.DataBind();
        ddl_grade_to.SelectedIndex = ddl_grade_to.Items.Count - 1;


    }

    /// <summary>
    /// Shared handler for the term and teacher drop-downs. The "All" values 0 and -1 pass through
    /// unchanged; for example, term All with teacher 12 loads every term for teacher 12.
    /// </summary>
    protected void term_teacher_OnSelectedIndexChanged(object sender, EventArgs e)
    {
        int termcode = Convert.ToInt32(ddl_course_section_term.SelectedValue);
        int teachernumber = Convert.ToInt32(ddl_course_section_teacher.SelectedValue);

        LoadCourseSections(termcode, teachernumber);
    }
    protected void lbox_course_section_available_SelectedIndexChanged(object sender, EventArgs e)
    {
        // A new item with the copied text and value is added, so the section stays in the
        // available list and can be added again, which gives duplicates in the selected list.
        System.Web.UI.WebControls.ListItem li = new System.Web.UI.WebControls.ListItem();
        li.Value = lbox_course_section_available.SelectedItem.Value;
        li.Text = lbox_course_section_available.SelectedItem.Text;

        lbox_course_section_selected.Items.Add(li);
        lbox_course_section_selected.DataBind();

        // With one available item, clearing the selection lets the user pick it again; otherwise
        // the index would not change and no change event would fire.
        if (lbox_course_section_available.Items.Count == 1)
        {
            lbox_course_section_available.SelectedIndex = -1;
        }
    }

    protected void lbox_course_section_selected_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Builds an item with the clicked entry's text and value, then removes the entry in the
        // selected list that has the same value and text.
        System.Web.UI.WebControls.ListItem li = new System.Web.UI.WebControls.ListItem();
        li.Value = lbox_course_section_selected.SelectedItem.Value;
        li.Text = lbox_course_section_selected.SelectedItem.Text;

        lbox_course_section_selected.Items.Remove(li);
    }

    protected void btn_add_all_Click(object sender, EventArgs e)
    {
        // Adds the same item objects, not copies, and skips no entries that are already selected,
        // so clicking twice lists each section twice.
        foreach (System.Web.UI.WebControls.ListItem item in lbox_course_section_available.Items)
        {
            lbox_course_section_selected.Items.Add(item);
        }
        lbox_course_section_selected.DataBind();
        lbox_course_section_selected.SelectedIndex = -1;
    }

    protected void btn_remove_all_Click(object sender, EventArgs e)
    {
        // Emptying the selected list removes the section filter, so the export then covers all
        // sections.
        lbox_course_section_selected.Items.Clear();
    }

    protected void LoadCourseSectionTermCodes()
    {
        ddl_course_section_term.DataSource = ElsaVo.Courses.LoadCourseSectionTermCodes();
        ddl_course_section_term.DataValueField = "TermCode";
        ddl_course_section_term.DataTextField = "TermCodeDesc";
        ddl_course_section_term.DataBind();

        // Term codes 1 and 17 are taken out of the choices before "All" (value 0) is placed at the
        // top.
        ddl_course_section_term.Items.Remove(ddl_course_section_term.Items.FindByValue("1"));
        ddl_course_section_term.Items.Remove(ddl_course_section_term.Items.FindByValue("17"));

        ddl_course_section_term.Items.Insert(0, new System.Web.UI.WebControls.ListItem("All", "0"));
    }
    protected void LoadTeachers()
    {
        // Lists advisors for the current building. The entry whose TeacherNumber is 0 gets the
        // text "0"; the code expects that entry to exist because Text is set directly on the
        // FindByValue result.
        DataTable dt = NorleTro.Student.LoadAdvisors(Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number));
        ddl_course_section_teacher.DataSource = dt;
        ddl_course_section_teacher.DataValueField = "TeacherNumber";
        ddl_course_section_teacher.DataTextField = "Teacher";
        ddl_course_section_teacher.DataBind();
        ddl_course_section_teacher.Items.FindByValue("0").Text = "0";

        // -1 stands for every teacher and is preselected, which matches the LoadCourseSections
        // branch that applies no teacher filter.
        ddl_course_section_teacher.Items.Insert(0, new System.Web.UI.WebControls.ListItem("All", "-1"));
        ddl_course_section_teacher.SelectedValue = "-1";
    }

    /// <summary>
    /// Fills the available list from one of four queries chosen by term and teacher. Term 0 accepts
    /// any term that is not null and not zero, and a positive term must match exactly. Teacher -1
    /// skips the teacher test, while 0 or more must equal cs.Teacher. A term below 0 or a teacher
    /// below -1 matches no branch and leaves the query empty. Every branch drops empty course names
    /// and periods that are 255 or NULL, and sorts by course name, then term.
    /// </summary>
    protected void LoadCourseSections(int course_section_term_code, int teacher_number)
    {
        string tablename_courses = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");
        string tablename_sections = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections");
        string tablename_term_types = "Static_TermTypes";
        string tablename_term = "Static_Terms";

        string query = "";

        if (course_section_term_code == 0 && teacher_number == -1)
        {
            // The value is the course number, an X and the section ID, e.g. course 123 section 4
            // gives "123X4", which btn_export_Click splits on the X. The text shows the course
            // number, two spaces, the name, the short term description and "P" plus the period.
            query = "SELECT CONCAT(CAST(c.CourseNum AS CHAR), 'X', CAST(cs.SectionID AS CHAR)) AS CourseNumberSection " +
            ", CONCAT(CAST(c.CourseNum AS CHAR), '  ', c.CourseName, ' ', cs2.TermCodeDescShort, ' P', CAST(cs.Period AS CHAR)) AS CourseSectionName " +
            "FROM " + tablename_courses + " c " +
            "JOIN " + tablename_sections + " cs ON c.CourseNum = cs.CourseNum " +
            "JOIN " + tablename_term_types + " cs1 ON cs1.TermTypeID = c.CourseTermType " +
            "JOIN " + tablename_term + " cs2 ON cs2.TermCode = cs.TermCode " +
            "WHERE c.CourseName <> '' AND cs.TermCode <> 0 AND cs.TermCode IS NOT NULL AND cs.Period <> 255 AND cs.Period IS NOT NULL " +
            "ORDER BY c.CourseName, cs.TermCode;";
        }
        else if (course_section_term_code == 0 && teacher_number > -1)
        {
            query = "SELECT CONCAT(CAST(c.CourseNum AS CHAR), 'X', CAST(cs.SectionID AS CHAR)) AS CourseNumberSection " +
            ", CONCAT(CAST(c.CourseNum AS CHAR), '  ', c.CourseName, ' ', cs2.TermCodeDescShort, ' P', CAST(cs.Period AS CHAR)) AS CourseSectionName " +
            "FROM " + tablename_courses + " c " +
            "JOIN " + tablename_sections + " cs ON c.CourseNum = cs.CourseNum " +
            "JOIN " + tablename_term_types + " cs1 ON cs1.TermTypeID = c.CourseTermType " +
            "JOIN " + tablename_term + " cs2 ON cs2.TermCode = cs.TermCode " +
            "WHERE c.CourseName <> '' AND cs.TermCode <> '0' AND cs.TermCode IS NOT NULL AND cs.Period <> '255' AND cs.Period IS NOT NULL " +
            "AND cs.Teacher = " + teacher_number.ToString() + " ORDER BY c.CourseName, cs.TermCode;";
        }
        else if (course_section_term_code > 0 && teacher_number > -1)
        {
            query = "SELECT CONCAT(CAST(c.CourseNum AS CHAR), 'X', CAST(cs.SectionID AS CHAR)) AS CourseNumberSection " +
            ", CONCAT(CAST(c.CourseNum AS CHAR), '  ', c.CourseName, ' ', cs2.TermCodeDescShort, ' P', CAST(cs.Period AS CHAR)) AS CourseSectionName " +
            "FROM " + tablename_courses + " c " +
            "JOIN " + tablename_sections + " cs ON c.CourseNum = cs.CourseNum " +
            "JOIN " + tablename_term_types + " cs1 ON cs1.TermTypeID = c.CourseTermType " +
            "JOIN " + tablename_term + " cs2 ON cs2.TermCode = cs.TermCode " +
            "WHERE c.CourseName <> '' AND cs.TermCode = " + course_section_term_code.ToString() + " AND cs.Period <> 255 AND cs.Period IS NOT NULL " +
            "AND cs.Teacher = " + teacher_number.ToString() + " ORDER BY c.CourseName, cs.TermCode;";
        }
        else if (course_section_term_code > 0 && teacher_number == -1)
        {
            query = "SELECT CONCAT(CAST(c.CourseNum AS CHAR), 'X', CAST(cs.SectionID AS CHAR)) AS CourseNumberSection " +
            ", CONCAT(CAST(c.CourseNum AS CHAR), '  ', c.CourseName, ' ', cs2.TermCodeDescShort, ' P', CAST(cs.Period AS CHAR)) AS CourseSectionName " +
            "FROM " + tablename_courses + " c " +
            "JOIN " + tablename_sections + " cs ON c.CourseNum = cs.CourseNum " +
            "JOIN " + tablename_term_types + " cs1 ON cs1.TermTypeID = c.CourseTermType " +
            "JOIN " + tablename_term + " cs2 ON cs2.TermCode = cs.TermCode " +
            "WHERE c.CourseName <> '' AND cs.TermCode = " + course_section_term_code.ToString() + " AND cs.Period <> 255 AND cs.Period IS NOT NULL " +
            "ORDER BY c.CourseName, cs.TermCode;";
        }

        DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(query);

        lbox_course_section_available.DataSource = dt;
        lbox_course_section_available.DataTextField = "CourseSectionName";
        lbox_course_section_available.DataValueField = "CourseNumberSection";
        lbox_course_section_available.DataBind();

    }


    /// <summary>
    /// Each output line is one student in one course section, so a student enrolled in six matching
    /// sections produces six lines.
    /// </summary>
    protected void btn_export_Click(object sender, EventArgs e)
    {
        CurrentUserSettings.GetCurrentUserPriv(3);

        string studentTableName = SqlTableDefinitions.GetAYearTablename("Students");
        string attendanceRefOtherTablename = "StuContactRefOther";
        string studentGradesTableName = SqlTableDefinitions.GetAYearTablename("ScheduleGrades");
        string coursesTableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");
        string courseSectionsTableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections");
        string teachersTablename = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers");
        string kindergartenGroupsTableName = "static_kindergartengroups";
        string marssTableName = SqlTableDefinitions.GetAYearTablename("Marss");

        string raceCodesTablename = "";
        string raceCodesWI = "static_racecodes_wi";
        string raceCodesNE = "static_racecodes_ne";
        // A building with state reporting code 5 joins the WI race-code table; any other code
        // joins the NE table.
        if (Lic_Specs.CurrentBuildingSpecs().lic_StateRpting == 5)
        {
            raceCodesTablename = raceCodesWI;
        }
        else
        {
            raceCodesTablename = raceCodesNE;
        }

        int buildingNumber = Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number);

        // The current choices are saved before the file is built, so they are restored on the next
        // visit.
        Save_STAR_Roster_Prefs();

        // Grade values must be numeric; "00" becomes 0, and SQL BETWEEN makes the range inclusive
        // at both ends.
        int grade_from = Convert.ToInt32(ddl_grade_from.SelectedValue);
        int grade_to = Convert.ToInt32(ddl_grade_to.SelectedValue);

        string districtCodeASCII = Lic_Specs.CurrentBuildingSpecs().lic_DistNum;

        string licSchoolState = Lic_Specs.CurrentBuildingSpecs().lic_State;

        // For example, state "MN" and district "0123" give "MN_0123_STAR_Roster.txt".
        string outputFilename = licSchoolState + "_" + districtCodeASCII + "_STAR_Roster" + ".txt";

        string tempFileName = System.IO.Path.GetTempFileName();
        var sw = new System.IO.StreamWriter(
            new System.IO.FileStream(tempFileName, System.IO.FileMode.Create));

        // The state-ID column comes from getStateIDColumn for the building's state. The select
        // list ends with a comma so that the teacher columns appended below complete it.
        string query = "SELECT s.StuRefNum," + DalmeVia.Utilities.getStateIDColumn(licSchoolState) + " AS StateID," +
            "s.StuRefNum,s.LastName,s.FirstName,IFNULL(s.MiddleName, '') AS MiddleName" +
            ",DATE_FORMAT(s.DateofBirth, '%m/%d/%Y') AS BirthDate,s.Grade,gzg.KindergartenGroupTypeDescription as KindergartenGroup,s.Gender,s.Race" +
            ",s.BuildingNumber,scro.EthnicityHispanic,scro.EthnicityIndian,scro.EthnicityAsian,scro.EthnicityBlack" +
            ",scro.EthnicityPacificIslander,scro.EthnicityWhite,c.CourseName,cs.CourseNum,cs.SectionID,cs.Period,";

        string query_section_filter = " ";
        // For "123X4" and "200X1" this builds "AND ((c.CourseNum = 123 AND cs.SectionID = 4) OR
        // (c.CourseNum = 200 AND cs.SectionID = 1) )". With no items the filter stays a single
        // space and adds no condition.
        if (lbox_course_section_selected.Items.Count > 0)
        {
            for (int pos = 0; pos < lbox_course_section_selected.Items.Count; pos++)
            {
                string value = lbox_course_section_selected.Items[pos].Value;
                int vlen = value.Length;
                // Splits at the first X: for "123X4", x_index is 3, the course is "123" (from 0,
                // length 3) and the section is "4" (from 4, length 5 - 4 = 1).
                int x_index = value.IndexOf("X");
                int sectionstartindex = x_index + 1;
                string ccoursenum = value.Substring(0, x_index);
                string ssectionid = value.Substring(sectionstartindex, (vlen - sectionstartindex));

                int courseNumValue;
                int sectionIdValue;
                // Each part is parsed to an int and written back, so only digits reach the SQL; a
                // part that fails to parse becomes 0.
                int.TryParse(ccoursenum, out courseNumValue);
                int.TryParse(ssectionid, out sectionIdValue);
                ccoursenum = courseNumValue.ToString();
                ssectionid = sectionIdValue.ToString();

                if (pos == 0)
                {
                    query_section_filter = query_section_filter +
                    "AND ((c.CourseNum = " + ccoursenum + " AND cs.SectionID = " + ssectionid + ") ";
                }
                else
                {
                    query_section_filter = query_section_filter +
                     "OR (c.CourseNum = " + ccoursenum + " AND cs.SectionID = " + ssectionid + ") ";
                }

            }
            // Closes the parenthesis opened by the first term.
            query_section_filter = query_section_filter + ")";
        }


        // Inner joins keep only students who have a contact row and a schedule row in an existing
        // section. Teachers, kindergarten groups and race codes are left joins, so a missing match
        // gives nulls instead of dropping the row.
        query = query +
        "t.LastName AS tchrLastName, t.FirstName AS tchrFirstName, t.Username AS TeacherUserName, t.Email AS TeacherEmailAddress " +
        " FROM " + studentTableName + " s " +
        "JOIN " + attendanceRefOtherTablename + " scro ON s.StuRefNum = scro.StuRefNum " +
        "LEFT JOIN " + kindergartenGroupsTableName + " gzg " +
        " ON s.KindergartenGroup = gzg.KindergartenGroupType " +
        "JOIN " + studentGradesTableName + " sg ON s.StuRefNum = sg.StuRefNum " +
        "JOIN " + courseSectionsTableName + " cs ON cs.CourseNum = sg.Courses AND cs.SectionID = sg.Sections " +
        "JOIN " + coursesTableName + " c ON c.CourseNum = cs.CourseNum " +
        "LEFT JOIN " + teachersTablename + " t ON t.TeacherNumber = cs.Teacher " +
        "LEFT JOIN " + raceCodesTablename + " rcc " +
        " ON scro.EthnicityAsian = rcc.IsAsian+1 " +
        " AND scro.EthnicityWhite = rcc.IsWhite+1 " +
        " AND scro.EthnicityBlack = rcc.IsBlack+1 " +
        " AND scro.EthnicityIndian = rcc.IsIndian+1 " +
        " AND scro.EthnicityPacificIslander = rcc.IsPacificIslander+1 " +
        " AND scro.EthnicityHispanic = rcc.IsHispanic+1 " +

        " WHERE s.DbBuildingNumber=" + buildingNumber.ToString() + " AND s.Grade BETWEEN " + grade_from.ToString() + " AND " + grade_to.ToString() +
        " AND s.IsMember AND cs.TermCode <> 0 AND cs.TermCode IS NOT NULL " +
        " AND cs.Period <> 255 AND cs.Period IS NOT NULL " +
         query_section_filter +
        " ORDER BY Grade,s.LastName,s.FirstName,cs.TermCode,cs.Period;";



        DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(query);


        // For MN ONLY
        DataTable marssData = new DataTable();
        // For any other state, marssData stays the empty table created above.
        if (licSchoolState == "MN")
        {
            string marssquery = "SELECT m.StuRefNum " +
            ", s.BuildingNumber , s.LastName , s.FirstName " +
            ", m.SequenceID " +
            ", m.SpecialEdEvalStatus " +
            "FROM " + marssTableName + " m " +
            "LEFT JOIN " + studentTableName + " s " +
            "ON s.StuRefNum = m.StuRefNum " +
            "ORDER BY SequenceID;";

            marssData = TelmeLio.DataAccess.RunSqlQuerywithDataTable(marssquery);
        }
        
        // The header names 25 tab-separated columns and ends with CRLF.
        sw.Write("SID\t" +
        "SSTATEID\t" +
        "SFIRST\t" +
        "SMIDDLE\t" +
        "SLAST\t" +
        "SGRADE\t" +
        "SGENDER\t" +
        "SBIRTHDAY\t" +
        "SRACE\t" +
        "SLANGUAGE\t" +
        "SCHARACTERISTICS\t" +
        "SUSERNAME\t" +
        "SPASSWORD\t" +
        "COURSE\t" +
        "CLASS\t" +
        "SUBJECT\t" +
        "TID\t" +
        "TSTATEID\t" +
        "TFIRST\t" +
        "TMIDDLE\t" +
        "TLAST\t" +
        "TGENDER\t" +
        "TPOSITION\t" +
        "TUSERNAME\t" +
        "TPASSWORD\r\n");

        for (int i = 0; i < dt.Rows.Count; i++)
        {
            string grade = dt.Rows[i]["Grade"].ToString();
            // Kindergarten rows (grade "0" or "00") take the translation chosen for their
            // two-letter group, e.g. grade "0" in group "KB" writes the value of
            // ddl_kb_translation. Unlisted groups, or codes that are not two characters long, keep
            // the raw grade.
            if (grade == "0" || grade == "00")
            {
                string k12_kindergarten_group = dt.Rows[i]["KindergartenGroup"].ToString();
                if (k12_kindergarten_group != null)
                {
                    if (k12_kindergarten_group.Length == 2)
                    {
                        switch (k12_kindergarten_group)
                        {
                            case "KA":
                                grade = ddl_ka_translation.SelectedValue; break;
                            case "KB":
                                grade = ddl_kb_translation.SelectedValue; break;
                            case "KC":
                                grade = ddl_kc_translation.SelectedValue; break;
                            case "KD":
                                grade = ddl_kd_translation.SelectedValue; break;
                            case "EC":
                                grade = ddl_ec_translation.SelectedValue; break;
                            case "HK":
                                grade = ddl_hk_translation.SelectedValue; break;
                            case "KG":
                                grade = ddl_kg_translation.SelectedValue; break;
                        }
                    }
                }
            }
            
            // Every field, including the last, is followed by a tab, so data lines end with a tab
            // before CRLF, unlike the header; SID is always empty.
            sw.Write("\t");//SID
            sw.Write(dt.Rows[i]["StateID"].ToString() + "\t"); //SSTATEID
            sw.Write(dt.Rows[i]["FirstName"].ToString() + "\t"); //SFIRST
            sw.Write(dt.Rows[i]["MiddleName"].ToString() + "\t"); //SMIDDLE
            sw.Write(dt.Rows[i]["LastName"].ToString() + "\t"); //SLAST
            sw.Write(grade + "\t"); //SGRADE   
            sw.Write(dt.Rows[i]["Gender"].ToString() + "\t"); //SGENDER
            sw.Write(dt.Rows[i]["BirthDate"].ToString() + "\t"); //SBIRTHDAY

            //If more than one race checked value is "M"
            //Otherwise the first checked race in order from first to last is value. 
            int raceCount = 0;
            // A flag counts when its value is "2".
            if (dt.Rows[i]["EthnicityHispanic"].ToString() == "2")
            {
                raceCount++;
            }
            if (dt.Rows[i]["EthnicityWhite"].ToString() == "2")
            {
                raceCount++;
            }
            if (dt.Rows[i]["EthnicityBlack"].ToString() == "2")
            {
                raceCount++;
            }
            if (dt.Rows[i]["EthnicityAsian"].ToString() == "2")
            {
                raceCount++;
            }
            if (dt.Rows[i]["EthnicityPacificIslander"].ToString() == "2")
            {
                raceCount++;
            }
            if (dt.Rows[i]["EthnicityIndian"].ToString() == "2")
            {
                raceCount++;
            }          
            // Two or more flags write "M", e.g. Hispanic and White both "2". With exactly one, the
            // order below picks the code, and Asian and Pacific Islander both give "A". With none,
            // the field is left empty.
            if (raceCount > 1)
            {
                sw.Write("M\t");
            }
            else if (dt.Rows[i]["EthnicityHispanic"].ToString() == "2")
            {
                sw.Write("H\t"); //SRACE
            }
            else if (dt.Rows[i]["EthnicityWhite"].ToString() == "2")
            {
                sw.Write("C\t"); //SRACE
            }
            else if (dt.Rows[i]["EthnicityBlack"].ToString() == "2")
            {
                sw.Write("B\t"); //SRACE
            }
            else if (dt.Rows[i]["EthnicityAsian"].ToString() == "2")
            {
                sw.Write("A\t"); //SRACE
            }
            else if (dt.Rows[i]["EthnicityPacificIslander"].ToString() == "2")
            {
                sw.Write("A\t"); //SRACE
            }
            else if (dt.Rows[i]["EthnicityIndian"].ToString() == "2")
            {
                sw.Write("I\t"); //SRACE
            }
            else
            {
                sw.Write("\t");//SRACE
            }
            sw.Write("\t"); //SLANGUAGE
            sw.Write("\t"); //SCHARACTERISTICS
            sw.Write("\t"); //SUSERNAME
            sw.Write("\t"); //SPASSWORD
            sw.Write(dt.Rows[i]["CourseName"].ToString() + "\t"); //COURSE
            // CLASS is S, the course number and the section joined by dots, e.g. "S.123.4", so
            // each section is a separate class.
            sw.Write("S." + dt.Rows[i]["CourseNum"].ToString() + "." + dt.Rows[i]["SectionID"].ToString() + "\t"); //CLASS
            sw.Write("\t"); //SUBJECT
            sw.Write("\t"); //TID
            sw.Write("\t"); //TSTATEID
            sw.Write(dt.Rows[i]["tchrFirstName"].ToString() + "\t"); //TFIRST
            sw.Write("\t"); //TMIDDLE
            sw.Write(dt.Rows[i]["tchrLastName"].ToString() + "\t"); //TLAST
            sw.Write("\t"); //TGENDER
            sw.Write("\t"); //TPOSITION
            sw.Write("\t"); //TUSERNAME
            sw.Write("\t"); //TPASSWORD
            sw.Write("\r\n");

        }

        // Closing flushes the writer so the whole roster is on disk before WriteFile reads it.
        sw.Close();

        System.IO.FileInfo fileInfo = new System.IO.FileInfo(tempFileName);

        Response.Clear();
        Response.AppendHeader("content-disposition",
            "attachment;filename=" + outputFilename);
        // The file is always sent as generic binary under its .txt name.
        Response.ContentType = "application/octet-stream";
        Response.WriteFile(fileInfo.FullName);
        // Flush sends the file before it is deleted, and End stops the page so no markup follows
        // the file.
        Response.Flush();
        fileInfo.Delete();
        Response.End();
    }

    /// <summary>
    /// Writes the grade range and the seven translations under the keys that Load_STAR_Roster_Prefs
    /// reads.
    /// </summary>
    protected void Save_STAR_Roster_Prefs()
    {
        PrireTia.Common.SavePreference("ExportSTARRoster_FromGrade", ddl_grade_from.SelectedValue);
        PrireTia.Common.SavePreference("ExportSTARRoster_ToGrade", ddl_grade_to.SelectedValue);
        PrireTia.Common.SavePreference("ExportSTARRoster_KATranslation", ddl_ka_translation.SelectedValue);
        PrireTia.Common.SavePreference("ExportSTARRoster_KBTranslation", ddl_kb_translation.SelectedValue);
        PrireTia.Common.SavePreference("ExportSTARRoster_KCTranslation", ddl_kc_translation.SelectedValue);
        PrireTia.Common.SavePreference("ExportSTARRoster_KDTranslation", ddl_kd_translation.SelectedValue);
        PrireTia.Common.SavePreference("ExportSTARRoster_ECTranslation", ddl_ec_translation.SelectedValue);
        PrireTia.Common.SavePreference("ExportSTARRoster_HKTranslation", ddl_hk_translation.SelectedValue);
        PrireTia.Common.SavePreference("ExportSTARRoster_KGTranslation", ddl_kg_translation.SelectedValue);
    }
}
