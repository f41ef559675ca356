/*
 * Runs a page that exports student course rosters as a CSV download. On the first request it
 * checks the district login, then fills the grade, option, date and course-section controls,
 * restoring the saved option choices. Postback handlers move course sections between an available
 * list and a selected list, and the server controls keep these choices between requests. The
 * export button saves the options, builds one SQL query from them and the selected sections, and
 * writes one quoted line per student and section to a temp file. It then streams that file as an
 * attachment. The grade lists must be bound before saved preferences are applied, so that the
 * saved values have items to match.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Collections.Generic;
using TelmeLio;
using BririVio;
using BririVio.People;
using System.IO;
using NorleTro;
using GalmeNia;
using DalmeVia;
using PrireTia;
using ElsaVo;


/// <summary>
/// Page class whose server controls hold all state between requests; no fields beyond the controls
/// are kept.
/// </summary>
public class export_nwea_crf : System.Web.UI.Page
{ 
   /// <summary>
   /// Shown instead of pnl_notindistrict once Page_Load confirms a district login; the two panels
   /// are always toggled together.
   /// </summary>
   protected Panel pnl_indistrict;
   protected Label lbl_indistrict;
   protected Panel pnl_notindistrict;
   protected UpdatePanel update_panel_settings;
   protected PlaceHolder ph_detail_options;
   protected PlaceHolder ph_web_school_id;
   protected Label lbl_schoolid;
   protected DropDownList ddl_schoolid;
   protected PlaceHolder ph_studentid;
   protected Label lbl_studentid;
   protected DropDownList ddl_studentid;
   protected Label lbl_teacherid;
   protected DropDownList ddl_teacherid;
   protected PlaceHolder ph_web_teacher_username;
   protected Label lbl_teacher_username;
   protected DropDownList ddl_teacher_username;
   protected Label lbl_graderange;
   protected Label lbl_grade_from;
   protected DropDownList ddl_grade_from;
   protected Label lbl_grade_to;
   protected DropDownList ddl_grade_to;
   protected PlaceHolder ph_non_web;
   protected Label lbl_term;
   protected DropDownList ddl_term;
   protected Label lbl_instrdate;
   protected TextBox txt_begin_inst_date;
   protected ImageButton img_btn1;
   protected AjaxControlToolkit.CalendarExtender CalendarExtender1;
   protected Label lbl_instrdays;
   protected TextBox txt_instrdays;
   protected Label lbl_testingwindowstart;
   protected TextBox txt_test_start_date;
   protected ImageButton img_btn2;
   protected AjaxControlToolkit.CalendarExtender CalendarExtender2;
   protected Label lbl_testingwindowend;
   protected TextBox txt_test_end_date;
   protected ImageButton img_btn3;
   protected AjaxControlToolkit.CalendarExtender CalendarExtender3;
   protected Label lbl_ethnicity;
   protected Label lbl_ethnicity_data;
   protected PlaceHolder ph_race_ethnicity_numeric_translation;
   protected Panel pnl_race_ethnicity_code_translation;
   protected Label lbl_ethnicity1;
   protected DropDownList ddl_ethnicity1;
   protected Label lbl_ethnicity2;
   protected DropDownList ddl_ethnicity2;
   protected Label lbl_ethnicity3;
   protected DropDownList ddl_ethnicity3;
   protected Label lbl_ethnicity4;
   protected DropDownList ddl_ethnicity4;
   protected Label lbl_ethnicity5;
   protected DropDownList ddl_ethnicity5;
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
   /// Filled by LoadCourseSections with values shaped as course number, the letter X, then section
   /// ID, for example "1234X5".
   /// </summary>
   protected ListBox lbox_course_section_available;
   protected Button btn_add_all;
   protected Button btn_remove_all;
   /// <summary>
   /// Holds the sections chosen for export; btn_export_Click splits each value at its first X to
   /// build the section filter, and an empty list means no section filter at all.
   /// </summary>
   protected ListBox lbox_course_section_selected;
   /// <summary>
   /// Registered in Page_Load as a full postback control, so its click makes a normal request whose
   /// response can be replaced by the CSV file instead of a partial update.
   /// </summary>
   protected Button btn_export;
   protected progress ucProgress;

    /// <summary>
    /// Page_Load event
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void Page_Load(object sender, EventArgs e)
    {
        // add the button to the script manager for post backs
        ScriptManager.GetCurrent(Page).RegisterPostBackControl(btn_export);

        // Runs only on the first request; later postbacks rely on view state to keep list contents
        // and selections made here.
        if (!Page.IsPostBack)
        {
            // check to see if logged in
            if (!Lic_Specs.LoggedIntoDistrict())
            {
                // Without a district login only the notice panel is shown and none of the controls
                // below are loaded.
                pnl_notindistrict.Visible = true;
                pnl_indistrict.Visible = false;
                return;
            }

            pnl_notindistrict.Visible = false;
            pnl_indistrict.Visible = true;

            // The license state decides, further down, which extra teacher-ID choices the teacher
            // ID dropdown offers.
            string lic_state = Lic_Specs.CurrentBuildingSpecs().lic_State;

            Common.PrivLevels userPriv = CurrentUserSettings.GetCurrentUserPriv(3);

            // Grades must be bound before Load_NWEA_CRF_Prefs sets the saved grade values, or
            // those values would have no items to select.
            LoadGrades();
            
            Load_NWEA_CRF_Prefs();

            // race/ethnicity translation box
            LoadRaceEthnicityTranslation();

            // load BeginInstDate textbox with first school day
            string day_names_table = SqlTableDefinitions.GetAYearTablename("DayNames");
            // Joins the day-name table to the admin info row on the first school day number and
            // formats that day's date as mm/dd/yyyy for the text box.
            string admin_info_table = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_AdminInfo", false);
            string sql_string = "SELECT DATE_FORMAT(c.DayDate, '%m/%d/%Y') AS DayDate ";
            sql_string += "FROM " + day_names_table + " c ";
            sql_string += "JOIN " + admin_info_table + " a ";
            sql_string += "ON c.DayNumber = a.FirstSchoolDayNumber;";
            DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(sql_string);
            if (dt.Rows.Count > 0)
            {
                // Only the first row is used; with no row the text box keeps whatever its markup
                // holds.
                txt_begin_inst_date.Text = dt.Rows[0]["DayDate"].ToString();    
            }

            // load InstrDays from SysInfo_SchoolData table
            string sys_info_school_table = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_SchoolData");
            // The row with LineNumber 0 supplies YearCapture, which is shown as the number of
            // instructional days; "0" is used when that row is missing.
            sql_string = "SELECT YearCapture FROM " + sys_info_school_table + " WHERE LineNumber=0;";
            DataTable dt2 = TelmeLio.DataAccess.RunSqlQuerywithDataTable(sql_string);
            if (dt2.Rows.Count > 0)
            {
                txt_instrdays.Text = dt2.Rows[0]["YearCapture"].ToString();     
            }
            else
            {
                txt_instrdays.Text = "0";
            }

            // course sections
            LoadCourseSectionTermCodes();
            LoadTeachers();
            // Term 0 and teacher -1 are the values of the "All" items inserted by the two loaders,
            // so the first load lists every section.
            LoadCourseSections(0, -1);

            // WI gets an extra WISEid teacher-ID choice; NE disables the file folder choice and
            // adds an "NDE_StateID" choice, which the export still reads from the teacher's
            // FileFolder column.
            if (lic_state == "WI")
            {
                ListItem wiseiditem = new ListItem();
                wiseiditem.Text = "WISEid";
                wiseiditem.Value = "WISEid";
                ddl_teacherid.Items.Add(wiseiditem);
            }
            else if (lic_state == "NE")
            {
                ddl_teacherid.Items.FindByValue("filefolder").Enabled = false;        
                ListItem wiseiditem = new ListItem();
                wiseiditem.Text = "NDE State ID";
                wiseiditem.Value = "NDE_StateID";
                ddl_teacherid.Items.Add(wiseiditem);
            }

            // The detail options are made visible and the settings update panel is refreshed so
            // the client shows the loaded values.
            ph_detail_options.Visible = true;
            update_panel_settings.Update();
        }
    }

    /// <summary>
    /// Restores each export option from the saved preference of the same key that
    /// Save_NWEA_CRF_Prefs writes, falling back to the given default; grades default to 0 through
    /// 12 when nothing is saved.
    /// </summary>
    protected void Load_NWEA_CRF_Prefs()
    {
        ddl_term.SelectedValue = Common.LoadPreference("ExportNWEACRF_Term", "fall");
        ddl_schoolid.SelectedValue = Common.LoadPreference("ExportNWEACRF_SchoolID", "S");
        ddl_studentid.SelectedValue = Common.LoadPreference("ExportNWEACRF_StudentID", "studentid");
        ddl_teacherid.SelectedValue = Common.LoadPreference("ExportNWEACRF_TeacherID", "teachernum");
        ddl_teacher_username.SelectedValue = Common.LoadPreference("ExportNWEACRF_TeacherUsername", "teacheruser");
        ddl_grade_from.SelectedValue = Common.LoadPreference("ExportNWEACRF_FromGrade", "0");
        ddl_grade_to.SelectedValue = Common.LoadPreference("ExportNWEACRF_ToGrade", "12");
    }
    
    /// <summary>
    /// Sets the five translation dropdowns to fixed codes on every first load; unlike the other
    /// options these are not read from preferences.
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
    /// LoadGrades - Grade From /Grade To dropdowns
    /// </summary>
    protected void LoadGrades()
    {
        // One grade table binds both lists; "from" starts on the first grade and "to" on the last,
        // so the default range covers the whole building before preferences may override it.
        DataTable dt = Student.LoadGradesBuilding();
        ddl_grade_from.DataTextField = "Grade";
        ddl_grade_from.DataValueField = "Grade";
        ddl_grade_from.DataSource = dt;
        ddl_grade_from.DataBind();
        ddl_grade_from.SelectedIndex = 0;

        ddl_grade_to.DataTextField = "Grade";
        ddl_grade_to.DataValueField = "Grade";
        ddl_grade_to.DataSource = dt;
        ddl_grade_to.DataBind();
        ddl_grade_to.SelectedIndex = ddl_grade_to.Items.Count - 1;
    }

    /// <summary>
    /// Shared by the term and teacher dropdowns; both values are reread so the section list always
    /// reflects the pair. For example, term "All" (0) with teacher 12 takes the all-terms,
    /// one-teacher query.
    /// </summary>
    protected void term_teacher_OnSelectedIndexChanged(Object sender, EventArgs e)
    {
        int course_section_term_code = Convert.ToInt32(ddl_course_section_term.SelectedValue);
        int teacher_number = Convert.ToInt32(ddl_course_section_teacher.SelectedValue); 
        LoadCourseSections(course_section_term_code, teacher_number);
    }

    /// <summary>
    /// Copies the clicked section into the selected list; the item stays in the available list, so
    /// choosing it again adds another copy, which only repeats an OR term in the export filter.
    /// </summary>
    protected void lbox_course_section_available_SelectedIndexChanged(Object sender, EventArgs e)
    {
        ListItem listitem = new ListItem();
        listitem.Value = lbox_course_section_available.SelectedItem.Value;
        listitem.Text = lbox_course_section_available.SelectedItem.Text;
        lbox_course_section_selected.Items.Add(listitem);
        lbox_course_section_selected.DataBind();
        // With a single available item the selection is cleared, so a later click on that same
        // item counts as a change and raises this handler again.
        if (lbox_course_section_available.Items.Count == 1)
        {
            lbox_course_section_available.SelectedIndex = -1;
        }
    }

    /// <summary>
    /// Builds an item with the clicked value and text and passes it to Remove on the selected list;
    /// the available list is not touched.
    /// </summary>
    protected void lbox_course_section_selected_SelectedIndexChanged(Object sender, EventArgs e)
    {
        ListItem listitem = new ListItem();
        listitem.Value = lbox_course_section_selected.SelectedItem.Value;
        listitem.Text = lbox_course_section_selected.SelectedItem.Text;
        lbox_course_section_selected.Items.Remove(listitem);
    }

    /// <summary>
    /// Appends every available section to the selected list; sections already selected are kept, so
    /// they can appear twice.
    /// </summary>
    protected void btn_add_all_Click(Object sender, EventArgs e)
    {
        foreach (ListItem listitem in lbox_course_section_available.Items)
        {
           lbox_course_section_selected.Items.Add(listitem);
        }

        lbox_course_section_selected.DataBind();
        lbox_course_section_selected.SelectedIndex = -1;
    }

    protected void btn_remove_all_Click(Object sender, EventArgs e)
    {
        lbox_course_section_selected.Items.Clear();
    }
    
    /// <summary>
    /// Binds the term codes, drops the items valued 1 and 17, and puts "All" with value 0 at the
    /// top, which LoadCourseSections treats as every term.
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

    protected void LoadTeachers()
    {
        // The building license number is converted to an int to load that building's teachers,
        // keyed by TeacherNumber.
        DataTable dt = Student.LoadAdvisors(Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number));

        ddl_course_section_teacher.DataSource = dt;
        ddl_course_section_teacher.DataValueField = "TeacherNumber";
        ddl_course_section_teacher.DataTextField = "Teacher";
        ddl_course_section_teacher.DataBind();
        // The teacher numbered 0 is a real entry, so its text is set to "0" and "All" gets -1
        // instead of 0 to stay distinct.
        ddl_course_section_teacher.Items.FindByValue("0").Text = "0";
        ddl_course_section_teacher.Items.Insert(0, new ListItem("All", "-1"));
    }

    /// <summary>
    /// Picks one of four queries from the sentinel values: term 0 means every term and teacher -1
    /// means every teacher. Any other pair, such as a negative term code, matches no branch and
    /// leaves the query string empty. Each query returns a value like "1234X5" (course 1234,
    /// section 5) and display text of course number, two spaces, name, short term description and
    /// "P" plus period.
    /// </summary>
    protected void LoadCourseSections(int course_section_term_code, int teacher_number)
    {
        string courses_table_name = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");
        string course_sections_table_name = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections");
        string static_term_types_table = "Static_TermTypes";
        string static_terms_table = "Static_Terms";

        string sql_string = "";

        if (course_section_term_code == 0 && teacher_number == -1)
        {
            // all terms and all teachers
            sql_string = "SELECT CONCAT(CAST(c.CourseNum AS CHAR), 'X', CAST(cs.SectionID AS CHAR)) AS CourseNumberSection  ";
            // Display text joins course number, name, short term description and period, for
            // example "1234  <name> <term> P3".
            sql_string += ", CONCAT(CAST(c.CourseNum AS CHAR), '  ', c.CourseName, ' ', cs2.TermCodeDescShort, ' P', CAST(cs.Period AS CHAR)) AS CourseSectionName ";
            sql_string += "FROM " + courses_table_name + " c ";
            sql_string += "JOIN " + course_sections_table_name + " cs ";
            sql_string += "ON c.CourseNum = cs.CourseNum ";
            sql_string += "JOIN " + static_term_types_table + " cs1 ";
            sql_string += "ON cs1.TermTypeID = c.CourseTermType ";
            sql_string += "JOIN " + static_terms_table + " cs2 ";
            sql_string += "ON cs2.TermCode = cs.TermCode ";
            // Keeps only sections with a course name, a nonzero non-null term and a period that is
            // neither 255 nor null.
            sql_string += "WHERE c.CourseName <> '' ";
            sql_string += "AND cs.TermCode <> 0 ";
            sql_string += "AND cs.TermCode IS NOT NULL ";
            sql_string += "AND cs.Period <> 255 ";
            sql_string += "AND cs.Period IS NOT NULL ";
            sql_string += "ORDER BY c.CourseName, cs.TermCode;";
        }
        else if (course_section_term_code == 0 && teacher_number > -1)
        {
            // all terms and 1 specific teacher
            sql_string = "SELECT CONCAT(CAST(c.CourseNum AS CHAR), 'X', CAST(cs.SectionID AS CHAR)) AS CourseNumberSection  ";
            sql_string += ", CONCAT(CAST(c.CourseNum AS CHAR), '  ', c.CourseName, ' ', cs2.TermCodeDescShort, ' P', CAST(cs.Period AS CHAR)) AS CourseSectionName ";
            sql_string += "FROM " + courses_table_name + " c ";
            sql_string += "JOIN " + course_sections_table_name + " cs ";
            sql_string += "ON c.CourseNum = cs.CourseNum ";
            sql_string += "JOIN " + static_term_types_table + " cs1 ";
            sql_string += "ON cs1.TermTypeID = c.CourseTermType ";
            sql_string += "JOIN " + static_terms_table + " cs2 ";
            sql_string += "ON cs2.TermCode = cs.TermCode ";
            sql_string += "WHERE c.CourseName <> '' ";
            sql_string += "AND cs.TermCode <> 0 ";
            sql_string += "AND cs.TermCode IS NOT NULL ";
            sql_string += "AND cs.Period <> 255 ";
            sql_string += "AND cs.Period IS NOT NULL ";
            // The teacher number is an int from the dropdown, appended straight into the WHERE
            // clause.
            sql_string += "AND cs.Teacher = " + teacher_number.ToString() + " ";
            sql_string += "ORDER BY c.CourseName, cs.TermCode;";
        }
        else if (course_section_term_code > 0 && teacher_number > -1)
        {
            // 1 specific term and 1 specific teacher
            sql_string = "SELECT CONCAT(CAST(c.CourseNum AS CHAR), 'X', CAST(cs.SectionID AS CHAR)) AS CourseNumberSection  ";
            sql_string += ", CONCAT(CAST(c.CourseNum AS CHAR), '  ', c.CourseName, ' ', cs2.TermCodeDescShort, ' P', CAST(cs.Period AS CHAR)) AS CourseSectionName ";
            sql_string += "FROM " + courses_table_name + " c ";
            sql_string += "JOIN " + course_sections_table_name + " cs ";
            sql_string += "ON c.CourseNum = cs.CourseNum ";
            sql_string += "JOIN " + static_term_types_table + " cs1 ";
            sql_string += "ON cs1.TermTypeID = c.CourseTermType ";
            sql_string += "JOIN " + static_terms_table + " cs2 ";
            sql_string += "ON cs2.TermCode = cs.TermCode ";
            sql_string += "WHERE c.CourseName <> '' ";
            // With a specific term, equality to that term replaces the nonzero and non-null term
            // checks.
            sql_string += "AND cs.TermCode = " + course_section_term_code.ToString() + " ";
            sql_string += "AND cs.Period <> 255 ";
            sql_string += "AND cs.Period IS NOT NULL ";
            sql_string += "AND cs.Teacher = " + teacher_number.ToString() + " ";
            sql_string += "ORDER BY c.CourseName, cs.TermCode;";
        }
        else if (course_section_term_code > 0 && teacher_number == -1)
        {
            // 1 specific term and all teachers
            sql_string = "SELECT CONCAT(CAST(c.CourseNum AS CHAR), 'X', CAST(cs.SectionID AS CHAR)) AS CourseNumberSection  ";
            sql_string += ", CONCAT(CAST(c.CourseNum AS CHAR), '  ', c.CourseName, ' ', cs2.TermCodeDescShort, ' P', CAST(cs.Period AS CHAR)) AS CourseSectionName ";
            sql_string += "FROM " + courses_table_name + " c ";
            sql_string += "JOIN " + course_sections_table_name + " cs ";
            sql_string += "ON c.CourseNum = cs.CourseNum ";
            sql_string += "JOIN " + static_term_types_table + " cs1 ";
            sql_string += "ON cs1.TermTypeID = c.CourseTermType ";
            sql_string += "JOIN " + static_terms_table + " cs2 ";
            sql_string += "ON cs2.TermCode = cs.TermCode ";
            sql_string += "WHERE c.CourseName <> '' ";
            sql_string += "AND cs.TermCode = " + course_section_term_code.ToString() + " ";
            sql_string += "AND cs.Period <> 255 ";
            sql_string += "AND cs.Period IS NOT NULL ";
            sql_string += "ORDER BY c.CourseName, cs.TermCode;";
        }

        // The available list is rebound each time, replacing its previous contents; the selected
        // list is left unchanged.
        DataTable dt = DataAccess.RunSqlQuerywithDataTable(sql_string);
        lbox_course_section_available.DataSource = dt;
        lbox_course_section_available.DataTextField = "CourseSectionName";
        lbox_course_section_available.DataValueField = "CourseNumberSection";
        lbox_course_section_available.DataBind();
    }

    /// <summary>
    /// btn_export_OnClick
    /// </summary>
    protected void btn_export_Click(object sender, EventArgs e)
    {
        // check user privileges
        Common.PrivLevels userPriv = CurrentUserSettings.GetCurrentUserPriv(3);
        
        // get table names with schema appended
        string students_table_name = SqlTableDefinitions.GetAYearTablename("Students");
        // This demographics table name has no year or building qualifier, unlike the other tables.
        string extended_demographics_table_name = "StuContactRefOther"; 
        string schedulegrades_table_name = SqlTableDefinitions.GetAYearTablename("ScheduleGrades");
        string courses_table_name = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");
        string course_sections_table_name = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections");
        string teachers_table_name = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers");
        string race_aggregate_crosswalk_table_name = "";
        string static_wi_race_codes = "static_racecodes_wi";
        string static_ne_race_codes = "static_racecodes_ne";
        // A state reporting value of 5 picks the WI race crosswalk; any other value picks the NE
        // table.
        if (Lic_Specs.CurrentBuildingSpecs().lic_StateRpting == 5)
        {
            // wise
            race_aggregate_crosswalk_table_name = static_wi_race_codes;
        }
        else
        {
            // nde
            race_aggregate_crosswalk_table_name = static_ne_race_codes;
        }

        // set the schoolspecs year
        int SchoolSpecsYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);

        // The building license number becomes the DbBuildingNumber filter for students.
        int masterbuilding = Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number);
        string sql_string;
        string state = Lic_Specs.CurrentBuildingSpecs().lic_State;
        string schoolname = Lic_Specs.CurrentBuildingSpecs().lic_Name;

        // get school key from system specs
        string districtnum = Lic_Specs.CurrentBuildingSpecs().lic_DistNum.PadLeft(6, '0');
        // The district number is padded to six digits and the building number to three; for
        // example district "12345" and building "7" become "012345" and "007".
        string buildingnum = Lic_Specs.CurrentBuildingSpecs().lic_Number.PadLeft(3, '0');
        string schoolkey = "";
        if (state == "NE")
        {
            // NE uses the fixed key format: with the values above, "01-2345-007". Only the first
            // six characters of the district number are used.
            schoolkey = districtnum.Substring(0, 2) + "-" + districtnum.Substring(2, 4) + "-" + buildingnum;
        }
        else
        {
            // WI does not use a school key, still let them edit, but set it to the masterbuilding
            if (ddl_schoolid.SelectedValue == "DS")
            {
                // "DS" joins district and building, giving "012345007" in the example; "S" gives
                // "007", and any other value leaves the key empty.
                schoolkey = districtnum + buildingnum;
            }
            else if (ddl_schoolid.SelectedValue == "S")
            {
                schoolkey = buildingnum;
            }
        }

        // The options are saved before the export runs, so the next visit restores them through
        // Load_NWEA_CRF_Prefs.
        Save_NWEA_CRF_Prefs();

        // term
        string term = ddl_term.SelectedValue;
        string season;
        // Fall uses the session school-specs year Y; winter, spring and summer use Y+1, giving for
        // example "Fall Y" or "Spring Y+1".
        switch (term)
        {
            case "fall":
                season = "Fall " + (Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"])).ToString();
                break;
            case "winter":
                season = "Winter " + (Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"])+1).ToString();
                break;
            case "spring":
                season = "Spring " + (Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"])+1).ToString();
                break;
            case "summer":
                season = "Summer " + (Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"])+1).ToString();
                break;
        }

        // extra options
        string studentid = ddl_studentid.SelectedValue;
        string teacherid = ddl_teacherid.SelectedValue;
        string teacherusername = ddl_teacher_username.SelectedValue;

        // grade range
        int from_grade = Convert.ToInt32(ddl_grade_from.SelectedValue);
        int to_grade = Convert.ToInt32(ddl_grade_to.SelectedValue);
        
        // BEGIN EXPORT
        string tmpfile = Path.GetTempFileName();
        // The CSV is written to a fresh temp file that is sent and then deleted at the end of this
        // method.
        StreamWriter sw = new StreamWriter(new FileStream(tmpfile, FileMode.Create));

        // The state ID column expression comes from the utility and is used both as the optional
        // StudentID and as StudentStateID.
        string stateid_column = DalmeVia.Utilities.getStateIDColumn(state);

        // SISStudentID is always the internal student ID; the StudentID alias depends on the
        // chosen option, and "blank" adds no column, matching the row loop, which then never reads
        // StudentID.
        sql_string = "SELECT s.StuRefNum,";
        sql_string += "s.StudentID AS SISStudentID,";

        switch (studentid)
        {
            case "studentid":
                sql_string += "s.StudentID AS StudentID,";
                break;
            case "stateid":
                sql_string += " " + stateid_column + " AS StudentID,";
                break;
            case "blank":
                break;
        }

        sql_string += stateid_column + " AS StudentStateID,";

        // Two birth date formats are selected, but the row loop writes only the mm/dd/yyyy form.
        sql_string += "s.LastName,s.FirstName,IFNULL(s.MiddleName, '') AS MiddleName";
        sql_string += ",DATE_FORMAT(s.DateofBirth, '%m/%d/%y') AS Birth,DATE_FORMAT(s.DateofBirth, '%m/%d/%Y') AS Birth_MMDDCCYY";
        sql_string += ",s.Grade,s.Gender,s.BuildingNumber";
        sql_string += ",scro.EthnicityHispanic,scro.EthnicityIndian,scro.EthnicityAsian,scro.EthnicityBlack,scro.EthnicityPacificIslander,scro.EthnicityWhite";
        sql_string += ",scro.Username AS StudentUserName,scro.EmailAddress AS StudentEmailAddress";
        sql_string += ",c.CourseName,cs.Period,";

        // The teacher ID option picks the column aliased as TeacherID; "teachernum" turns a
        // missing teacher into 0, while the other choices give an empty value when the left join
        // finds no teacher.
        switch (teacherid)
        {
            case "teachernum":
                sql_string += "IFNULL(t.TeacherNumber, 0) AS TeacherID,";
                break;
            case "teacherid":
                sql_string += "t.TeacherID AS TeacherID,";
                break;
            case "filefolder":
                sql_string += "t.FileFolder AS TeacherID,";
                break;
            case "WISEid":
                sql_string += " t.WISEid AS TeacherID, ";
                break;
            case "NDE_StateID":
                sql_string += " t.FileFolder AS TeacherID, ";
                break;
        }

        // Only IA, MN, NE and WI add a TeacherStateID column, which the row loop reads for every
        // row.
        switch (state)
        {
            case "IA":
            case "MN":
            case "NE":
                sql_string += "t.FileFolder AS TeacherStateID,";
                break;
            case "WI":
                sql_string += "t.WISEid AS TeacherStateID,";
                break;
        }

        // course sections
        string course_section_where_clause = " ";
        // Builds one OR group from the selected sections. For "1234X5" and "88X2" the clause is "
        // AND ((c.CourseNum = 1234 AND cs.SectionID = 5) OR (c.CourseNum = 88 AND cs.SectionID =
        // 2) )"; with no selection it stays a single space, so no sections are excluded.
        if (lbox_course_section_selected.Items.Count > 0)
        {
            for (int i = 0; i < lbox_course_section_selected.Items.Count; i++)
            {
                string courseid_and_sectionid = lbox_course_section_selected.Items[i].Value;
                int length = courseid_and_sectionid.Length;
                // The value is split at its first X; both parts are parsed as long, so non-numeric
                // text throws before any query runs.
                int separator_position = courseid_and_sectionid.IndexOf('X');
                int section_start = separator_position + 1;
                long course = Convert.ToInt64(courseid_and_sectionid.Substring(0, separator_position));
                long section = Convert.ToInt64(courseid_and_sectionid.Substring(section_start, length - section_start));

                if (i == 0)
                {
                    course_section_where_clause = course_section_where_clause + "AND ((c.CourseNum = " + course.ToString() + " AND cs.SectionID = " + section.ToString() + ") ";
                }
                else
                {
                    course_section_where_clause = course_section_where_clause + "OR (c.CourseNum = " + course.ToString() + " AND cs.SectionID = " + section.ToString() + ") ";
                }
            }

            // Closes the parenthesis opened by the first term, so the OR group binds as a single
            // AND condition.
            course_section_where_clause += ")";
        }
        
        sql_string += "t.LastName AS tchrLastName, t.FirstName AS tchrFirstName, t.Username AS TeacherUserName, t.Email AS TeacherEmailAddress, ";
        sql_string += "rcc.RaceAggregate, ";
        // Derives a one-letter race from the five non-Hispanic flags, which the code compares with
        // 2. Flags 2,2,1,1,1 sum to 7, so the result is 'M'. With 1,1,2,1,1 (Black = 2) the sum is
        // 6, so the Asian and Pacific Islander checks fail and the result is 'B'. The Hispanic
        // flag plays no part, and any other combination falls to 'W'.
        sql_string += "(CASE WHEN(scro.EthnicityIndian + scro.EthnicityAsian + scro.EthnicityBlack + scro.EthnicityPacificIslander + scro.EthnicityWhite) > 6 THEN 'M' ";
        sql_string += "WHEN scro.EthnicityAsian = 2 OR scro.EthnicityPacificIslander = 2 THEN 'A' ";
        sql_string += "WHEN scro.EthnicityBlack = 2 THEN 'B' ";
        sql_string += "WHEN scro.EthnicityIndian = 2 THEN 'I' ";
        sql_string += "WHEN scro.EthnicityWhite = 2 THEN 'W' ";
        sql_string += "ELSE 'W' ";
        sql_string += "END ";
        sql_string += ") AS 'Race' ";
        sql_string += "FROM " + students_table_name + " s ";
        // Inner joins give one row per student per scheduled section and drop students without a
        // demographics row. Teachers are left joined, so a section without a teacher still
        // exports, with empty teacher fields.
        sql_string += "JOIN " + extended_demographics_table_name + " scro ON s.StuRefNum = scro.StuRefNum ";
        sql_string += "JOIN " + schedulegrades_table_name + " sg ON s.StuRefNum = sg.StuRefNum ";
        sql_string += "JOIN " + course_sections_table_name + " cs ON cs.CourseNum = sg.Courses AND cs.SectionID = sg.Sections ";
        sql_string += "JOIN " + courses_table_name + " c ON c.CourseNum = cs.CourseNum ";
        sql_string += "LEFT JOIN " + teachers_table_name + " t ON t.TeacherNumber = cs.Teacher ";
        // The crosswalk row matches only when each of the six student flags equals the crosswalk
        // flag plus one.
        sql_string += "LEFT JOIN " + race_aggregate_crosswalk_table_name + " rcc ";
        sql_string += "    ON scro.EthnicityAsian = rcc.IsAsian+1 ";
        sql_string += "    AND scro.EthnicityWhite = rcc.IsWhite+1 ";
        sql_string += "    AND scro.EthnicityBlack = rcc.IsBlack+1 ";
        sql_string += "    AND scro.EthnicityIndian = rcc.IsIndian+1 ";
        sql_string += "    AND scro.EthnicityPacificIslander = rcc.IsPacificIslander+1 ";
        sql_string += "    AND scro.EthnicityHispanic = rcc.IsHispanic+1 ";
        // Only member students of this building within the grade range are included, with the same
        // term and period filters as the section picker.
        sql_string += "WHERE s.DbBuildingNumber=" + masterbuilding.ToString() + " ";
        sql_string += "AND s.Grade BETWEEN " + from_grade.ToString() + " AND " + to_grade.ToString() + " ";
        sql_string += "AND s.IsMember ";
        sql_string += "AND cs.TermCode <> 0 ";
        sql_string += "AND cs.TermCode IS NOT NULL ";
        sql_string += "AND cs.Period <> 255 ";
        sql_string += "AND cs.Period IS NOT NULL ";
        sql_string += course_section_where_clause;
        
        // ORDER BY
        sql_string += " ORDER BY Grade,s.LastName,s.FirstName,cs.TermCode,cs.Period;";

        // GET THE BIG DATATABLE
        DataTable dt = DataAccess.RunSqlQuerywithDataTable(sql_string);

        // Writes twenty-nine quoted headers; each data row below writes the same twenty-nine
        // fields in the same order, so adding a column needs a change in both places.
        sw.Write("\"School State Code\"");
        sw.Write(",\"School Name\"");
        sw.Write(",\"Previous Instructor ID\"");
        sw.Write(",\"Instructor ID\"");
        sw.Write(",\"Instructor State ID\"");
        sw.Write(",\"Instructor Last Name\"");
        sw.Write(",\"Instructor First Name\"");
        sw.Write(",\"Instructor Middle Initial\"");
        sw.Write(",\"User Name\"");
        sw.Write(",\"Email Address\"");
        sw.Write(",\"Class Name\"");
        sw.Write(",\"Subject\"");
        sw.Write(",\"Previous Student ID\"");
        sw.Write(",\"Student ID\"");
        sw.Write(",\"Student State ID\"");
        sw.Write(",\"Clever ID\"");
        sw.Write(",\"RalvoBex ID\"");
        sw.Write(",\"ClassLink ID\"");
        sw.Write(",\"OneRoster ID\"");
        sw.Write(",\"Student Information System ID\"");
        sw.Write(",\"Student Last Name\"");
        sw.Write(",\"Student First Name\"");
        sw.Write(",\"Student Middle Initial\"");
        sw.Write(",\"Student Date of Birth\"");
        sw.Write(",\"Student Gender\"");
        sw.Write(",\"Student Grade\"");
        sw.Write(",\"Student Ethnic Group Name\"");
        sw.Write(",\"Student User Name\"");
        sw.Write(",\"Student Email\"");
        sw.Write("\r\n");

        // Writes one CSV line per query row, each field wrapped in double quotes and the line
        // ended with CRLF.
        for (int i = 0; i < dt.Rows.Count; i++)
        {
            sw.Write("\"" + schoolkey + "\",");
            sw.Write("\"" + schoolname + "\",");
            // The previous instructor ID column is always empty, as is the instructor middle
            // initial further down.
            sw.Write("\"\",");
            sw.Write("\"" + dt.Rows[i]["TeacherID"].ToString() + "\",");
            sw.Write("\"" + dt.Rows[i]["TeacherStateID"].ToString() + "\",");
            sw.Write("\"" + dt.Rows[i]["tchrLastName"].ToString() + "\",");
            sw.Write("\"" + dt.Rows[i]["tchrFirstName"].ToString() + "\",");
            sw.Write("\"\",");
            
            // The "User Name" column gets the teacher username only for the "teacheruser" option;
            // any other choice writes the email, which then also fills the next column.
            if (teacherusername == "teacheruser")
            {
                sw.Write("\"" + dt.Rows[i]["TeacherUserName"].ToString() + "\",");
            }
            else
            {
                sw.Write("\"" + dt.Rows[i]["TeacherEmailAddress"].ToString() + "\",");
            }

            sw.Write("\"" + dt.Rows[i]["TeacherEmailAddress"].ToString() + "\",");
            sw.Write("\"" + dt.Rows[i]["CourseName"].ToString() + "\",");
            // The Subject and Previous Student ID columns are always empty.
            sw.Write("\"\",");
            sw.Write("\"\",");
            
            // With "blank" the Student ID column stays empty, matching the query, which selected
            // no StudentID column in that case.
            if (studentid == "blank")
            {
                sw.Write("\"\",");
            }
            else
            {
                sw.Write("\"" + dt.Rows[i]["StudentID"].ToString() + "\",");
            }

            // student main id
            sw.Write("\"" + dt.Rows[i]["StudentStateID"].ToString() + "\",");
            // The four columns after Student State ID are always written empty.
            sw.Write("\"\",");
            sw.Write("\"\",");
            sw.Write("\"\",");
            sw.Write("\"\",");
            //integrator id
            sw.Write("\"" + dt.Rows[i]["SISStudentID"].ToString() + "\",");
            sw.Write("\"" + dt.Rows[i]["LastName"].ToString() + "\",");
            sw.Write("\"" + dt.Rows[i]["FirstName"].ToString() + "\",");
            // Reduces the middle name to its first letter after stripping and trimming; for
            // example " Jo " becomes "J", and an empty name stays empty.
            string studentmonames = Common_thread_safe.StripForeignChars(dt.Rows[i]["MiddleName"].ToString()).Trim();
            if (studentmonames.Trim() != "")
            {
                // get first letter only
                studentmonames = studentmonames.Substring(0, 1);
            }

            sw.Write("\"" + studentmonames + "\",");
            sw.Write("\"" + dt.Rows[i]["Birth_MMDDCCYY"].ToString() + "\",");
            sw.Write("\"" + dt.Rows[i]["Gender"].ToString() + "\",");
            sw.Write("\"" + dt.Rows[i]["Grade"].ToString() + "\","); 
            
            // The one-letter code from the CASE expression is turned into the group name written
            // to the file.
            string racecaldecode = dt.Rows[i]["Race"].ToString();
            string racevalue = GetRaceAggregateDescriptionFromCode(racecaldecode);
            sw.Write("\"" + racevalue + "\",");

            sw.Write("\"" + dt.Rows[i]["StudentUserName"].ToString() + "\",");
            sw.Write("\"" + dt.Rows[i]["StudentEmailAddress"].ToString() + "\"");
            
            sw.Write("\r\n");
        }

        // The writer is closed first so all data is flushed to the temp file before it is sent.
        sw.Close();

        FileInfo fi = new FileInfo(tmpfile);
        Response.Clear();
        // The attachment header names the download CRFdata.csv, and the generic binary content
        // type makes the browser save it rather than render it.
        Response.AppendHeader("content-disposition", "attachment;filename=CRFdata.csv");
        Response.ContentType = "application/octet-stream";
        Response.WriteFile(fi.FullName);
        Response.Flush();
        // The temp file is deleted after Flush has sent its contents; Response.End then stops the
        // page so no page markup is appended to the download.
        fi.Delete();
        Response.End();
    }
    
    /// <summary>
    /// Maps a one-letter race code to the group name written in the CSV. "A" gives "Asian or
    /// Pacific Islander", "M" and "T" give "Multiple", and "W", "C" and any unknown code give
    /// "Caucasian".
    /// </summary>
    protected string GetRaceAggregateDescriptionFromCode(string the_code)
    {
        string thedescription;
        switch(the_code)
        {
            case "A":
                thedescription = "Asian or Pacific Islander";
                break;
            case "B":
                thedescription = "Black";
                break;
            case "I":
                thedescription = "American Indian or Alaskan Native";
                break;
            case "H":
                thedescription = "Hispanic";
                break;
            case "W":
                thedescription = "Caucasian";
                break;
            case "C":
                thedescription = "Caucasian";
                break;
            case "M":
            case "T":
                thedescription = "Multiple";
                break;
            default:
                thedescription = "Caucasian"; 
                break;   
        }
        return thedescription;
    }

    /// <summary>
    /// Saves the seven export options under the same keys that Load_NWEA_CRF_Prefs reads, so the
    /// next first load restores them.
    /// </summary>
    protected void Save_NWEA_CRF_Prefs()
    {
      Common.SavePreference("ExportNWEACRF_Term", ddl_term.SelectedValue);
      Common.SavePreference("ExportNWEACRF_SchoolID", ddl_schoolid.SelectedValue);
      Common.SavePreference("ExportNWEACRF_StudentID", ddl_studentid.SelectedValue);
      Common.SavePreference("ExportNWEACRF_TeacherID", ddl_teacherid.SelectedValue);
      Common.SavePreference("ExportNWEACRF_TeacherUsername", ddl_teacher_username.SelectedValue);
      Common.SavePreference("ExportNWEACRF_FromGrade", ddl_grade_from.SelectedValue);
      Common.SavePreference("ExportNWEACRF_ToGrade", ddl_grade_to.SelectedValue);
    }
}
