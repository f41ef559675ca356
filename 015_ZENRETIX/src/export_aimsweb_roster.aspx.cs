/*
 * Builds a tab-separated roster of enrolled students and their scheduled course sections for a
 * chosen grade range, and sends it to the browser as a file download. On the first request the
 * page fills the grade, term and teacher dropdowns, restores the user's saved export settings and
 * lists the available course sections. Changing the term or teacher re-queries that list. Sections
 * are moved into the "selected" list box, whose values ("course number X section ID") become the
 * course filter of the export query. On export the settings are saved back, one MySQL query runs,
 * and each returned row becomes one 34-column line; grade-0 students get their grade text from the
 * kindergarten-group translation dropdowns.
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
using System.Data.SqlClient;
using System.Security.Cryptography;
using MySql.Data.MySqlClient;
using PrireTia;
using GalmeNia;
using ElsaVo;
using TelmeLio;
using NorleTro;

public class export_aimsweb_roster : Page
{
    /// <summary>
    /// The protected control fields are wired by ASP.NET to the controls of the same ID in the page
    /// markup, so each name here must match an ID there.
    /// </summary>
    protected System.Web.UI.WebControls.Panel pnl_indistrict;
    protected System.Web.UI.WebControls.Label lbl_indistrict;
    protected System.Web.UI.WebControls.Panel pnl_notindistrict;
    protected System.Web.UI.UpdatePanel update_panel_settings;
    protected System.Web.UI.WebControls.Label lbl_district_name;
    protected System.Web.UI.WebControls.TextBox txt_district_name;
    protected System.Web.UI.WebControls.Label lbl_school_name;
    protected System.Web.UI.WebControls.TextBox txt_school_name;
    protected System.Web.UI.WebControls.Label lbl_studentid;
    protected System.Web.UI.WebControls.DropDownList ddl_studentid;
    protected System.Web.UI.WebControls.Label lbl_graderange;
    protected System.Web.UI.WebControls.Label lbl_grade_from;
    protected System.Web.UI.WebControls.DropDownList ddl_grade_from;
    protected System.Web.UI.WebControls.Label lbl_grade_to;
    protected System.Web.UI.WebControls.DropDownList ddl_grade_to;
    /// <summary>
    /// Holds the kindergarten-group translation dropdowns; it is shown only while the "from" grade
    /// is 0 or 00.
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
        // Registering the export button forces a full postback for it even inside an UpdatePanel,
        // because the file download written to Response in btn_export_Click cannot be delivered
        // through a partial-page (async) response.
        ScriptManager sm = System.Web.UI.ScriptManager.GetCurrent(Page);
        sm.RegisterPostBackControl(btn_export);
        // Dropdowns and list boxes are filled only on the first request; on later postbacks their
        // items and selections come back from view state.
        if (!IsPostBack)
        {
            // Check to be sure we are logged into a district - Security Risk
            if (!Lic_Specs.LoggedIntoDistrict())
            {
                pnl_indistrict.Visible = false;
                pnl_notindistrict.Visible = true;
            }
            else
            {
                pnl_indistrict.Visible = true;
                pnl_notindistrict.Visible = false;
                return;
            }

            CurrentUserSettings.GetCurrentUserPriv(3);
            // LoadGrades must bind the grade lists before the preferences are applied, because a
            // dropdown can only select a value that exists among its items.
            LoadGrades();
            Load_AIMSWeb_Roster_Prefs();
            LoadCourseSectionTermCodes();
            LoadTeachers();
            // Term code 0 and teacher -1 are the values of the "All" entries inserted in
            // LoadCourseSectionTermCodes and LoadTeachers, so the first list shows every section.
            LoadCourseSections(0, -1);

            // Deal with the stupid Pompian Shrub invisibility...
            ph_grade_zero_group_translation.Visible = false;
            // Grades 0 and 00 both start the range at kindergarten, so the group translations only
            // matter in that case.
            if (ddl_grade_from.SelectedValue == "0" || ddl_grade_from.SelectedValue == "00")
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
    /// Same visibility rule as in Page_Load, reapplied whenever the "from" grade changes so the
    /// kindergarten translation choices appear or disappear with it.
    /// </summary>
    protected void ddl_grade_from_OnSelectedIndexChanged(Object sender, EventArgs e)
    {
        // Deal with the stupid Pompian Shrub invisibility...
        ph_grade_zero_group_translation.Visible = false;
        if (ddl_grade_from.SelectedValue == "0" || ddl_grade_from.SelectedValue == "00")
        {
            ph_grade_zero_group_translation.Visible = true;
        }
        else
        {
            ph_grade_zero_group_translation.Visible = false;
        }
    }

    /// <summary>
    /// Each key has a default used when the user has no saved value: "studentid" matches a case of
    /// the student-ID switch in btn_export_Click, and grades default to 0 through 12; the keys must
    /// stay identical to those in Save_AIMSWeb_Roster_Prefs.
    /// </summary>
    protected void Load_AIMSWeb_Roster_Prefs()
    {
        // Get the logged in users's roster export settings from their preferences.
        txt_district_name.Text = Common.LoadPreference("ExportAIMSWebRoster_DistrictName", "");
        txt_school_name.Text = Common.LoadPreference("ExportAIMSWebRoster_SchoolName", "");
        ddl_studentid.SelectedValue = Common.LoadPreference("ExportAIMSWebRoster_StudentID", "studentid");
        ddl_grade_from.SelectedValue = Common.LoadPreference("ExportAIMSWebRoster_FromGrade", "0");
        ddl_grade_to.SelectedValue = Common.LoadPreference("ExportAIMSWebRoster_ToGrade", "12");
        ddl_ka_translation.SelectedValue = Common.LoadPreference("ExportAIMSWebRoster_KATranslation", "");
        ddl_kb_translation.SelectedValue = Common.LoadPreference("ExportAIMSWebRoster_KBTranslation", "");
        ddl_kc_translation.SelectedValue = Common.LoadPreference("ExportAIMSWebRoster_KCTranslation", "");
        ddl_kd_translation.SelectedValue = Common.LoadPreference("ExportAIMSWebRoster_KDTranslation", "");
        ddl_ec_translation.SelectedValue = Common.LoadPreference("ExportAIMSWebRoster_ECTranslation", "");
        ddl_hk_translation.SelectedValue = Common.LoadPreference("ExportAIMSWebRoster_HKTranslation", "");
        ddl_kg_translation.SelectedValue = Common.LoadPreference("ExportAIMSWebRoster_KGTranslation", "");
    }

    /// <summary>
    /// Shared handler for the term and teacher dropdowns; both values are read on every change so
    /// the section list always reflects the combination.
    /// </summary>
    protected void term_teacher_OnSelectedIndexChanged(Object sender, EventArgs e)
    {
        int the_term_code = Convert.ToInt32(ddl_course_section_term.SelectedValue);
        int the_teacher_num = Convert.ToInt32(ddl_course_section_teacher.SelectedValue);
        // For example term "All" (0) with teacher 12 selects the teacher-only query branch in
        // LoadCourseSections, while term 3 with teacher "All" (-1) selects the term-only branch.
        LoadCourseSections(the_term_code, the_teacher_num);
    }

    /// <summary>
    /// Copies the clicked section into the selected list as a new ListItem, so the available list
    /// keeps its own item; clicking the same section again adds another copy.
    /// </summary>
    protected void lbox_course_section_available_SelectedIndexChanged(Object sender, EventArgs e)
    {
        ListItem item = new ListItem();
        item.Value = lbox_course_section_available.SelectedItem.Value;
        item.Text = lbox_course_section_available.SelectedItem.Text;
        lbox_course_section_selected.Items.Add(item);
        lbox_course_section_selected.DataBind();
        // With a single entry its selection could not change again, so no further change event
        // would fire; clearing it lets the user add that section once more.
        if (lbox_course_section_available.Items.Count == 1)
        {
            lbox_course_section_available.SelectedIndex = -1;
        }
    }

    /// <summary>
    /// ListItem equality compares Value and Text, so removing a freshly built item with the same
    /// pair removes the first matching entry, one copy per click when duplicates exist.
    /// </summary>
    protected void lbox_course_section_selected_SelectedIndexChanged(Object sender, EventArgs e)
    {
        ListItem item = new ListItem();
        item.Value = lbox_course_section_selected.SelectedItem.Value;
        item.Text = lbox_course_section_selected.SelectedItem.Text;
        lbox_course_section_selected.Items.Remove(item);
    }

    /// <summary>
    /// Adds the same ListItem instances that the available list holds, after any entries already
    /// selected, so pressing it twice duplicates every section.
    /// </summary>
    protected void btn_add_all_Click(object sender, EventArgs e)
    {
        foreach (ListItem item in lbox_course_section_available.Items)
        {
            lbox_course_section_selected.Items.Add(item);
        }
        lbox_course_section_selected.DataBind();
        // The copied items keep their Selected flag from the available list; clearing the index
        // unselects them in both lists, since the instances are shared.
        lbox_course_section_selected.SelectedIndex = -1;
    }

    protected void btn_remove_all_Click(object sender, EventArgs e)
    {
        lbox_course_section_selected.Items.Clear();
    }

    /// <summary>
    /// Both grade dropdowns are bound to the same table, using the district-wide grade list when
    /// logged into a district and the building list otherwise.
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
        // These first/last defaults only hold when no saved preference replaces them in
        // Load_AIMSWeb_Roster_Prefs.
        ddl_grade_from.SelectedIndex = 0;

        ddl_grade_to.DataTextField = "Grade";
        ddl_grade_to.DataValueField = "Grade";
        ddl_grade_to.DataSource = dt_grades;
        ddl_grade_to.DataBind();
        // Default the grades we query against to the last grade in the dropdown since that is probably going to be the max number.
        ddl_grade_to.SelectedIndex = ddl_grade_to.Items.Count - 1;
    }

    /// <summary>
    /// Binds term codes for the section filter, dropping the entries whose values are 1 and 17 from
    /// the choices.
    /// </summary>
    protected void LoadCourseSectionTermCodes()
    {
        ddl_course_section_term.DataSource = Courses.LoadCourseSectionTermCodes();
        ddl_course_section_term.DataValueField = "TermCode";
        ddl_course_section_term.DataTextField = "TermCodeDesc";
        ddl_course_section_term.DataBind();
        ddl_course_section_term.Items.Remove(ddl_course_section_term.Items.FindByValue("1"));
        ddl_course_section_term.Items.Remove(ddl_course_section_term.Items.FindByValue("17"));
        // Value 0 is treated as "all terms" by LoadCourseSections.
        ddl_course_section_term.Items.Insert(0, new ListItem("All", "0"));
    }

    protected void LoadTeachers()
    {
        // Teachers are loaded for the current building number, which Convert.ToInt32 requires to
        // be numeric.
        DataTable dt_advisors = Student.LoadAdvisors(Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number));
        ddl_course_section_teacher.DataSource = dt_advisors;
        ddl_course_section_teacher.DataValueField = "TeacherNumber";
        ddl_course_section_teacher.DataTextField = "Teacher";
        ddl_course_section_teacher.DataBind();
        // The list must contain a teacher whose value is 0, because FindByValue returns null
        // otherwise and setting Text then throws.
        ddl_course_section_teacher.Items.FindByValue("0").Text = "0";
        // Value -1 is treated as "all teachers" by LoadCourseSections.
        ddl_course_section_teacher.Items.Insert(0, new ListItem("All", "-1"));
    }

    /// <summary>
    /// Picks one of four query shapes from term (0 = all, above 0 = that term) and teacher (-1 =
    /// all, above -1 = that teacher); any other pair, such as a negative term code, matches no
    /// branch and leaves the query string empty.
    /// </summary>
    protected void LoadCourseSections(int course_section_term_code, int teacher_number)
    {
        string courses_table = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");
        string course_sections_table = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections");
        string term_types_table = "Static_TermTypes";
        string terms_table = "Static_Terms";

        string sqlstring_stuff = "";
        if (course_section_term_code == 0 && teacher_number == -1)
        {
            // The value column joins course number and section with 'X', for example course 101
            // section 3 gives "101X3", which btn_export_Click splits again; the text reads like
            // "101  Algebra S1 P2". The inner join to the term-types table keeps only courses
            // whose term type exists there, and sections with no term, term 0, a missing period or
            // period 255 are left out.
            sqlstring_stuff = "SELECT CONCAT(CAST(c.CourseNum AS CHAR), 'X', CAST(cs.SectionID AS CHAR)) AS CourseNumberSection "
                           + ", CONCAT(CAST(c.CourseNum AS CHAR), '  ', c.CourseName, ' ', cs2.TermCodeDescShort, ' P', CAST(cs.Period AS CHAR)) "
                           + "AS CourseSectionName FROM " + courses_table + " c "
                           + "JOIN " + course_sections_table + " cs ON c.CourseNum = cs.CourseNum "
                           + "JOIN " + term_types_table + " cs1 ON cs1.TermTypeID = c.CourseTermType "
                           + "JOIN " + terms_table + " cs2 ON cs2.TermCode = cs.TermCode "
                           + "WHERE c.CourseName <> '' AND cs.TermCode <> 0 AND cs.TermCode IS NOT NULL AND cs.Period <> 255 "
                           + "AND cs.Period IS NOT NULL "
                           + "ORDER BY c.CourseName, cs.TermCode;";
        }
        if (course_section_term_code == 0 && teacher_number > -1)
        {
            sqlstring_stuff = "SELECT CONCAT(CAST(c.CourseNum AS CHAR), 'X', CAST(cs.SectionID AS CHAR)) AS CourseNumberSection "
                            + ", CONCAT(CAST(c.CourseNum AS CHAR), '  ', c.CourseName, ' ', cs2.TermCodeDescShort, ' P', CAST(cs.Period AS CHAR)) "
                            + "AS CourseSectionName FROM " + courses_table + " c "
                            + "JOIN " + course_sections_table + " cs ON c.CourseNum = cs.CourseNum "
                            + "JOIN " + term_types_table + " cs1 ON cs1.TermTypeID = c.CourseTermType "
                            + "JOIN " + terms_table + " cs2 ON cs2.TermCode = cs.TermCode "
                            + "WHERE c.CourseName <> '' AND cs.TermCode <> 0 AND cs.TermCode IS NOT NULL AND cs.Period <> 255 "
                            + "AND cs.Period IS NOT NULL AND cs.Teacher = " + teacher_number.ToString() + " "
                            + "ORDER BY c.CourseName, cs.TermCode;";
        }
        // A specific term code replaces the term-0 and null checks, since equality with a positive
        // code already rules those out.
        if (course_section_term_code > 0 && teacher_number > -1)
        {
            sqlstring_stuff = "SELECT CONCAT(CAST(c.CourseNum AS CHAR), 'X', CAST(cs.SectionID AS CHAR)) AS CourseNumberSection "
                            + ", CONCAT(CAST(c.CourseNum AS CHAR), '  ', c.CourseName, ' ', cs2.TermCodeDescShort, ' P', CAST(cs.Period AS CHAR)) "
                            + "AS CourseSectionName FROM " + courses_table + " c "
                            + "JOIN " + course_sections_table + " cs ON c.CourseNum = cs.CourseNum "
                            + "JOIN " + term_types_table + " cs1 ON cs1.TermTypeID = c.CourseTermType "
                            + "JOIN " + terms_table + " cs2 ON cs2.TermCode = cs.TermCode "
                            + "WHERE c.CourseName <> '' AND cs.TermCode = " + course_section_term_code.ToString() + " AND cs.Period <> 255 "
                            + "AND cs.Period IS NOT NULL AND cs.Teacher = " + teacher_number.ToString() + " "
                            + "ORDER BY c.CourseName, cs.TermCode;";
        }
        if (course_section_term_code > 0 && teacher_number == -1)
        {
            sqlstring_stuff = "SELECT CONCAT(CAST(c.CourseNum AS CHAR), 'X', CAST(cs.SectionID AS CHAR)) AS CourseNumberSection "
                            + ", CONCAT(CAST(c.CourseNum AS CHAR), '  ', c.CourseName, ' ', cs2.TermCodeDescShort, ' P', CAST(cs.Period AS CHAR)) "
                            + "AS CourseSectionName FROM " + courses_table + " c "
                            + "JOIN " + course_sections_table + " cs ON c.CourseNum = cs.CourseNum "
                            + "JOIN " + term_types_table + " cs1 ON cs1.TermTypeID = c.CourseTermType "
                            + "JOIN " + terms_table + " cs2 ON cs2.TermCode = cs.TermCode WHERE c.CourseName <> '' AND "
                            + "cs.TermCode = " + course_section_term_code.ToString() + " AND cs.Period <> 255 "
                            + "AND cs.Period IS NOT NULL ORDER BY c.CourseName, cs.TermCode;";
        }

        // Rebinding replaces the whole available list, while sections already moved into the
        // selected list are kept.
        DataTable dt = DataAccess.RunSqlQuerywithDataTable(sqlstring_stuff);
        // Bind Course Sections box
        lbox_course_section_available.DataSource = dt;
        lbox_course_section_available.DataTextField = "CourseSectionName";
        lbox_course_section_available.DataValueField = "CourseNumberSection";
        lbox_course_section_available.DataBind();
    }

    /// <summary>
    /// Builds the roster file in a temp file, then streams it as the whole response.
    /// </summary>
    protected void btn_export_Click(object sender, EventArgs e)
    {
        CurrentUserSettings.GetCurrentUserPriv(3);
        string students_table = SqlTableDefinitions.GetAYearTablename("Students");
        string student_contact_refraw_table = "StuContactRefOther";
        string shedxgrades_table = SqlTableDefinitions.GetAYearTablename("ScheduleGrades");
        string courses_table = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");
        string course_sections_table = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections");
        string teachers_table = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers");
        string lunch_table = SqlTableDefinitions.GetAYearTablename("StudentLunch");
        string kindergarten_table = "static_kindergartengroups";

        // The building's state value is used both in the file name and to choose the state-ID
        // column.
        string district_code = Lic_Specs.CurrentBuildingSpecs().lic_State;
        int building_number = Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number);

        // Settings are saved before the query runs, so they persist even if the export itself
        // fails later.
        Save_AIMSWeb_Roster_Prefs();

        string from_student_id = ddl_studentid.SelectedValue;
        // Grade values "0" and "00" both convert to 0; a "from" grade above the "to" grade makes
        // the BETWEEN filter match no students, giving a file with only the header line.
        int from_grade = Convert.ToInt32(ddl_grade_from.SelectedValue);
        int to_grade = Convert.ToInt32(ddl_grade_to.SelectedValue);
        string dist_num = Lic_Specs.CurrentBuildingSpecs().lic_DistNum;
        // For example state "AB" and district number "0042" give AB_0042_AIMSWebStudents.txt.
        string filename = district_code + "_" + dist_num + "_AIMSWebStudents.txt";
        string school_name = txt_school_name.Text;
        string district_name = txt_district_name.Text;

        // ##########  Create the file ###########################################

        string tmpFile = System.IO.Path.GetTempFileName();

        // GetTempFileName already creates an empty file; FileMode.Create opens it for writing from
        // the start.
        System.IO.StreamWriter file_to_send = new System.IO.StreamWriter(new System.IO.FileStream(tmpFile, System.IO.FileMode.Create));

        string query_stuff = "SELECT s.StuRefNum,";
        // The dropdown must hold one of these two values, because the row loop reads a StudentID
        // column that only these cases add.
        switch (from_student_id)
        {
            case "studentid":
                query_stuff = query_stuff + "s.StudentID AS StudentID,";
                break;
            case "stateid":
                query_stuff = query_stuff + DalmeVia.Utilities.getStateIDColumn(district_code) + " AS StudentID,";
                break;
        }
        query_stuff = query_stuff + "s.LastName,s.FirstName,IFNULL(s.MiddleName, '') AS MiddleName,DATE_FORMAT(s.DateofBirth, '%m/%d/%y') AS Birth,"
                               + "DATE_FORMAT(s.DateofBirth, '%m/%d/%Y') AS Birth_MMDDCCYY,"
                               + "s.Grade,gzg.KindergartenGroupTypeDescription as KindergartenGroup,"
                               + "s.Gender,s.Race"
                               + ",s.BuildingNumber"
                               + ",(CASE WHEN s.IsGifted > 0 THEN 'Yes' ELSE 'No' END) as GiftedTalented"
                               + ",(CASE WHEN s.IsHas504Plan > 0 THEN 'Yes' ELSE 'No' END) as Has504Plan"
                               + ",(CASE WHEN s.LepPart > 0 THEN 'Yes' ELSE 'No' END) as LepParticipation"
                               + ",(CASE WHEN s.IepValue > 0 THEN 'Yes' ELSE 'No' END) as HasIEP"
                               + ",c.CourseName,cs.Period,";
        // Stays a single space when no sections are selected, so every scheduled section of the
        // matching students is exported.
        string query_stuff_2 = " ";
        // Get the course list
        if (lbox_course_section_selected.Items.Count > 0)
        {
            for (int i = 0; i < lbox_course_section_selected.Items.Count; i++)
            {
                string stuff = lbox_course_section_selected.Items[i].Value;
                int stuff_length = stuff.Length;
                // Splits each "courseXsection" value at its first 'X'; for "101X3" the index is 3,
                // giving course "101" and section substring from 4 with length 5 - 4 = 1, "3".
                int stuff_index = stuff.IndexOf("X");
                int stuff_index_first = stuff_index + 1;
                string course_num = MySqlHelper.EscapeString(stuff.Substring(0, stuff_index));
                string section_id = MySqlHelper.EscapeString(stuff.Substring(stuff_index_first, (stuff_length - stuff_index_first)));
                if (i == 0)
                {
                    // The first pair opens "AND ((...)" and later pairs add "OR (...)"; the
                    // closing parenthesis appended after the loop completes the group, giving for
                    // two sections AND ((c.CourseNum = '101' AND cs.SectionID = '3') OR
                    // (c.CourseNum = '205' AND cs.SectionID = '1') ).
                    query_stuff_2 = query_stuff_2 + "AND ((c.CourseNum = '" + course_num + "' AND cs.SectionID = '" + section_id + "') ";
                }
                else
                {
                    query_stuff_2 = query_stuff_2 + "OR (c.CourseNum = '" + course_num + "' AND cs.SectionID = '" + section_id + "') ";
                }
            }
            query_stuff_2 = query_stuff_2 + ")";
        }
        // Produces one row per student per scheduled section. Students without a
        // StuContactRefOther row are dropped by the inner join, while missing kindergarten group,
        // lunch or teacher rows come back as nulls that ToString turns into empty fields. Only
        // members of the current building within the grade range are included, sorted by grade,
        // name, term and period.
        query_stuff = query_stuff + "t.LastName AS tchrLastName, t.FirstName AS tchrFirstName, t.Username AS TeacherUserName, t.Email AS TeacherEmailAddress"
                                  + ", l.LunchStatus "
                                  + ", scro.EmailAddress AS StudentEmailAddress "
                                  + "FROM " + students_table + " s "
                                  + "JOIN " + student_contact_refraw_table + " scro"
                                  + "	ON s.StuRefNum = scro.StuRefNum "
                                  + "LEFT JOIN " + kindergarten_table + " gzg"
                                  + "	ON s.KindergartenGroup = gzg.KindergartenGroupType "
                                  + "JOIN " + shedxgrades_table + " sg "
                                  + "			ON s.StuRefNum = sg.StuRefNum "
                                  + "JOIN " + course_sections_table + " cs"
                                  + "			ON cs.CourseNum = sg.Courses AND cs.SectionID = sg.Sections "
                                  + "JOIN " + courses_table + " c"
                                  + "						ON c.CourseNum = cs.CourseNum "
                                  + "LEFT JOIN " + lunch_table + " l"
                            + "			ON s.StuRefNum = l.StuRefNum "
                            + "LEFT JOIN " + teachers_table + " t"
                                + "					ON t.TeacherNumber = cs.Teacher "
                            + "WHERE "
                            + "s.DbBuildingNumber = " + building_number + " AND "
                            + "s.Grade BETWEEN " + from_grade + " AND " + to_grade + " AND s.IsMember = 1 AND "
                            + "cs.TermCode <> 0 AND cs.TermCode IS NOT NULL AND cs.Period <> 255 "
                            + "AND cs.Period IS NOT NULL " + query_stuff_2 + " "
                            + "ORDER BY Grade,s.LastName,s.FirstName,cs.TermCode,cs.Period;";

        DataTable dt = DataAccess.RunSqlQuerywithDataTable(query_stuff);

        // Write the Header
        file_to_send.Write("DistrictName" + "\t");
        file_to_send.Write("SchoolName" + "\t");
        file_to_send.Write("TeacherFirstName" + "\t");
        file_to_send.Write("TeacherMiddleInitial" + "\t");
        file_to_send.Write("TeacherLastName" + "\t");
        file_to_send.Write("TeacherTitle" + "\t");
        file_to_send.Write("TeacherPhone" + "\t");
        file_to_send.Write("TeacherEmail" + "\t");
        file_to_send.Write("ClassName" + "\t");
        file_to_send.Write("StudentFirstName" + "\t");
        file_to_send.Write("StudentMiddleName" + "\t");
        file_to_send.Write("StudentLastName" + "\t");
        file_to_send.Write("UniqueIdentifier" + "\t");
        file_to_send.Write("StudentEmail" + "\t");
        file_to_send.Write("Grade" + "\t");
        file_to_send.Write("EnrollmentGrade" + "\t");
        file_to_send.Write("Gender" + "\t");
        file_to_send.Write("DOB" + "\t");
        file_to_send.Write("MealStatus" + "\t");
        file_to_send.Write("ServiceCode" + "\t");
        file_to_send.Write("Ethnicity" + "\t");
        file_to_send.Write("IDEA" + "\t");
        file_to_send.Write("ESL" + "\t");
        file_to_send.Write("Section504" + "\t");
        file_to_send.Write("GiftedTalented" + "\t");
        file_to_send.Write("BehavioralDisorder" + "\t");
        file_to_send.Write("Correctional" + "\t");
        file_to_send.Write("SummerSchool" + "\t");
        file_to_send.Write("AfterSchool" + "\t");
        file_to_send.Write("Mobility" + "\t");
        file_to_send.Write("RFEP" + "\t");
        file_to_send.Write("IEPGoal" + "\t");
        file_to_send.Write("InterventionLevel" + "\t");
        file_to_send.Write("FederalDisabilityCategory" + "\r\n");
        // Write the file
        for (int i = 0; i < dt.Rows.Count; i++)
        {
            // District and school names come from the text boxes, so they are the same on every
            // line.
            file_to_send.Write(district_name + "\t");
            file_to_send.Write(school_name + "\t");
            file_to_send.Write(dt.Rows[i]["tchrFirstName"].ToString() + "\t");
            // Middle initial, title and phone are written as empty fields to keep the column
            // positions.
            file_to_send.Write("" + "\t");
            file_to_send.Write(dt.Rows[i]["tchrLastName"].ToString() + "\t");
            file_to_send.Write("" + "\t");
            file_to_send.Write("" + "\t");
            file_to_send.Write(dt.Rows[i]["TeacherEmailAddress"].ToString() + "\t");
            file_to_send.Write(dt.Rows[i]["CourseName"].ToString() + "\t");
            file_to_send.Write(dt.Rows[i]["FirstName"].ToString() + "\t");
            // Only the middle name goes through StripForeignChars and trimming; the other name
            // fields are written as returned by the query.
            string middle_name = Common_thread_safe.StripForeignChars(dt.Rows[i]["MiddleName"].ToString()).Trim();
            file_to_send.Write(middle_name + "\t");
            file_to_send.Write(dt.Rows[i]["LastName"].ToString() + "\t");
            file_to_send.Write(dt.Rows[i]["StudentID"].ToString() + "\t");
            file_to_send.Write(dt.Rows[i]["StudentEmailAddress"].ToString() + "\t");
            string grade_and_translation = dt.Rows[i]["Grade"].ToString();
            // Only grade "0" is translated: the student's kindergarten group picks the matching
            // translation dropdown, so grade 0 with group "KB" writes the KB choice. A student
            // with no group, or a group not listed here, keeps "0".
            if (grade_and_translation == "0")
            {
                switch (dt.Rows[i]["KindergartenGroup"].ToString())
                {
                    case "KA":
                        grade_and_translation = ddl_ka_translation.SelectedValue;
                        break;
                    case "KB":
                        grade_and_translation = ddl_kb_translation.SelectedValue;
                        break;
                    case "KC":
                        grade_and_translation = ddl_kc_translation.SelectedValue;
                        break;
                    case "KD":
                        grade_and_translation = ddl_kd_translation.SelectedValue;
                        break;
                    case "EC":
                        grade_and_translation = ddl_ec_translation.SelectedValue;
                        break;
                    case "HK":
                        grade_and_translation = ddl_hk_translation.SelectedValue;
                        break;
                    case "KG":
                        grade_and_translation = ddl_kg_translation.SelectedValue;
                        break;
                }
            }
            file_to_send.Write(grade_and_translation + "\t");
            // EnrollmentGrade is written empty.
            file_to_send.Write("" + "\t");
            file_to_send.Write(dt.Rows[i]["Gender"].ToString() + "\t");
            file_to_send.Write(dt.Rows[i]["Birth_MMDDCCYY"].ToString() + "\t");
            file_to_send.Write(dt.Rows[i]["LunchStatus"].ToString() + "\t");
            // ServiceCode, Ethnicity and IDEA are written as the constants "General Ed", "Unknown"
            // and "No" for every student.
            file_to_send.Write("General Ed" + "\t");
            file_to_send.Write("Unknown" + "\t");
            file_to_send.Write("No" + "\t");
            // ESL, Section504 and GiftedTalented take the Yes/No values the query derived from
            // flags greater than 0.
            file_to_send.Write(dt.Rows[i]["LepParticipation"].ToString() + "\t");
            file_to_send.Write(dt.Rows[i]["Has504Plan"].ToString() + "\t");
            file_to_send.Write(dt.Rows[i]["GiftedTalented"].ToString() + "\t");
            // BehavioralDisorder, Correctional, SummerSchool, AfterSchool, Mobility and RFEP are
            // all written as "No".
            file_to_send.Write("No" + "\t");
            file_to_send.Write("No" + "\t");
            file_to_send.Write("No" + "\t");
            file_to_send.Write("No" + "\t");
            file_to_send.Write("No" + "\t");
            file_to_send.Write("No" + "\t");
            // IEPGoal takes HasIEP; the last two columns, InterventionLevel and
            // FederalDisabilityCategory, are empty, and the final one ends the line with CRLF.
            file_to_send.Write(dt.Rows[i]["HasIEP"].ToString() + "\t");
            file_to_send.Write("" + "\t");
            file_to_send.Write("" + "\r\n");
        }
        // Closing flushes the writer so the whole file is on disk before Response reads it.
        file_to_send.Close();

        // Send file
        System.IO.FileInfo temp_file = new System.IO.FileInfo(tmpFile);
        // Clearing the buffered output keeps page markup out of the download.
        Response.Clear();
        Response.AppendHeader("content-disposition", "attachment;filename=" + filename);
        Response.ContentType = "application/octet-stream";
        Response.WriteFile(temp_file.FullName);
        // Flushing pushes the file contents to the client before the temp file is deleted.
        Response.Flush();
        temp_file.Delete(); //delete the temp file after download
        // Ending the response stops further page processing, so no page HTML is appended after the
        // file.
        Response.End();

    }

    /// <summary>
    /// Maps a one-letter race code to a description; "W" and "C" both give "Caucasian", and any
    /// code not listed also falls to "Caucasian".
    /// </summary>
    protected string GetRaceAggregateDescriptionFromCode(string the_code)
    {
        string the_description = "";
        switch (the_code)
        {
            case "A":
                the_description = "Asian or Pacific Islander";
                break;
            case "B":
                the_description = "Black";
                break;
            case "I":
                the_description = "American Indian or Alaskan Native";
                break;
            case "H":
                the_description = "Hispanic";
                break;
            case "W":
                the_description = "Caucasian";
                break;
            case "C":
                the_description = "Caucasian";
                break;
            case "T":
                the_description = "Multiple";
                break;
            default:
                the_description = "Caucasian";
                break;
        }
        return the_description;
    }

    /// <summary>
    /// Stores the current settings under the same keys Load_AIMSWeb_Roster_Prefs reads, so the next
    /// visit restores them.
    /// </summary>
    protected void Save_AIMSWeb_Roster_Prefs()
    {
        Common.SavePreference("ExportAIMSWebRoster_DistrictName", txt_district_name.Text);
        Common.SavePreference("ExportAIMSWebRoster_SchoolName", txt_school_name.Text);
        Common.SavePreference("ExportAIMSWebRoster_StudentID", ddl_studentid.SelectedValue);
        Common.SavePreference("ExportAIMSWebRoster_FromGrade", ddl_grade_from.SelectedValue);
        Common.SavePreference("ExportAIMSWebRoster_ToGrade", ddl_grade_to.SelectedValue);
        Common.SavePreference("ExportAIMSWebRoster_KATranslation", ddl_ka_translation.SelectedValue);
        Common.SavePreference("ExportAIMSWebRoster_KBTranslation", ddl_kb_translation.SelectedValue);
        Common.SavePreference("ExportAIMSWebRoster_KCTranslation", ddl_kc_translation.SelectedValue);
        Common.SavePreference("ExportAIMSWebRoster_KDTranslation", ddl_kd_translation.SelectedValue);
        Common.SavePreference("ExportAIMSWebRoster_ECTranslation", ddl_ec_translation.SelectedValue);
        Common.SavePreference("ExportAIMSWebRoster_HKTranslation", ddl_hk_translation.SelectedValue);
        Common.SavePreference("ExportAIMSWebRoster_KGTranslation", ddl_kg_translation.SelectedValue);
    }
}
