/*
 * Builds printable and exportable schedule reference cards for the students of the current
 * building. The user picks students by ID range, a hand-picked list, a grade range or an advisor
 * range, plus a semester or trimester. RunSchedules then queries the student header rows and their
 * course rows, and adds extra rows for periods covered by multi-period blocks. It then works out
 * which periods each student has no course in, adds study-hall rows for those periods, and binds
 * the result to nested repeaters or copies it into session for a CSV export. The field oldSemTri
 * is shared between rpt_students_ItemDataBound, which resets it before each student's schedule is
 * bound, and SemTriBreak, which compares each schedule row against it.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;
using System.Web;
using System.Web.UI.HtmlControls;

public partial class print_reference_cards : System.Web.UI.Page
{
    /// <summary>
    /// Last SemTri value seen by SemTriBreak while one student's schedule is bound; 0 means no row
    /// has been seen yet for that student, so no divider is emitted before the first row.
    /// </summary>
    int       oldSemTri;


    /// <summary>
    /// Sets up the page. Script-manager registration happens on every request; the login check, the
    /// client-side search hook and the initial selection mode happen only on the first load.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {

        // RegisterPostBackControl makes these two buttons cause full postbacks instead of partial
        // update-panel refreshes, which a response that writes a file or PDF needs.
        ScriptManager CurrentScriptManager = ScriptManager.GetCurrent(Page);
        CurrentScriptManager.RegisterPostBackControl(this.btn_Export);   
        CurrentScriptManager.RegisterPostBackControl(this.btn_print);

        // When the user is not logged into a district, only the not-in-district panel is shown and
        // the rest of the setup is skipped.
        if (! Page.IsPostBack) 
        {

            if (! Lic_Specs.LoggedIntoDistrict())
	        {
            	pnl_notindistrict.Visible = true;
            	pnl_indistrict.Visible    = false;
                return;
            }
            else
            {
                pnl_notindistrict.Visible = false;
                pnl_indistrict.Visible    = true;
            }

            CurrentUserSettings.GetCurrentUserPriv(2);

            // Use each control to run each other control's onchange when performing actions in the other.
            string source_control_id   = this.txt_find.ClientID.ToString();
            // ClientID gives the rendered element ids, which can differ from the server ids inside
            // naming containers, so the script receives ids it can find in the page.
            string target_control_id   = this.lbox_student_names.ClientID.ToString();
            // Each key release in the find box calls the client function ListBoxFind with the text
            // box and the master student list, so the search runs in the browser without a
            // postback.
            this.txt_find.Attributes.Add("onkeyup","return ListBoxFind('" + source_control_id + "' , '" + target_control_id + "');");

            // Grade range ("G") is the starting mode; LoadSelect shows its placeholder and fills
            // both grade lists.
            rbl_select.SelectedValue = "G";
            LoadSelect();

            // The warning is shown whenever the locking value is anything other than 1, but the
            // page still loads and reports can still be run.
            if (ScheduleUtils.GetScheduleLockingValue() != 1)
            {
                SqlGenericFunctions.DisplayError("ScheduleLock","Student schedules are not completely locked. Use Schedules->Develop->Locking Options to lock schedules.", this);
            }
        }

    }


    /// <summary>
    /// Fills the master student list for the hand-picked ("R") mode and refreshes the update panel
    /// so the new items reach the browser during a partial postback.
    /// </summary>
    protected void LoadStudents()
    {
       // Each item shows the FullName column and carries StudentID as its value; RunSchedules
       // later filters on s.StudentID with these values.
       lbox_student_names.DataTextField  = "FullName";
       lbox_student_names.DataValueField = "StudentID";

       DataTable dt                      = NorleTro.Student.LoadStudentNamesBuilding(true, true, true);

       lbox_student_names.DataSource     = dt;
       lbox_student_names.DataBind();

       // The list sits in an update panel, so without this explicit Update the rebound list would
       // not be sent back on an asynchronous postback.
       update_panel_data.Update();
    }


    /// <summary>
    /// One grade table feeds both range lists, so "from" and "to" always offer the same grades in
    /// the same order.
    /// </summary>
    protected void LoadGrades()
    {
        // The GradeNumber values bound here are what RunSchedules reads; values containing "K" are
        // handled as kindergarten groups, with the group digit in the second character.
        DataTable dt = NorleTro.Student.LoadGradesAllBuilding(false);

        ddl_grade_from.DataTextField  = "Grade";
        ddl_grade_from.DataValueField = "GradeNumber";
        ddl_grade_from.DataSource     = dt;
        ddl_grade_from.DataBind();
        // Starting with the first grade as "from" and the last as "to" makes the default range
        // cover every grade in the table.
        ddl_grade_from.SelectedIndex  = 0;

        ddl_grade_to.DataTextField    = "Grade";
        ddl_grade_to.DataValueField   = "GradeNumber";
        ddl_grade_to.DataSource       = dt;
        ddl_grade_to.DataBind();
        // Items.Count - 1 selects the last grade; with an empty table this would be -1.
        ddl_grade_to.SelectedIndex    = ddl_grade_to.Items.Count - 1;
    }


    /// <summary>
    /// Changing the selection mode reruns LoadSelect, which switches the visible inputs and reloads
    /// any list the new mode needs.
    /// </summary>
    protected void rbl_select_OnSelectedIndexChanged(object sender, System.EventArgs e)
    {
        LoadSelect();
    }


    /// <summary>
    /// Clicking a name in the master list copies it into the sub list; there is no duplicate check,
    /// so the same student can be added more than once.
    /// </summary>
    protected void lbox_student_names_SelectedIndexChanged(object sender, System.EventArgs e)
    {
        // move from master to sub
        ListItem itm   = new ListItem();
        // A new ListItem is built from the selected item's value and text, so the master list
        // keeps its own item.
        itm.Value      = lbox_student_names.SelectedItem.Value;
        itm.Text       = lbox_student_names.SelectedItem.Text;

        lbox_student_sub.Items.Add(itm);
        lbox_student_sub.DataBind();
    }


    /// <summary>
    /// Clicking a name in the sub list removes it, then enables the print button only while at
    /// least one student remains.
    /// </summary>
    protected void lbox_student_sub_SelectedIndexChanged(object sender, System.EventArgs e)
    {
        // remove from sub
        ListItem itm   = new ListItem();
        itm.Value      = lbox_student_sub.SelectedItem.Value;
        itm.Text       = lbox_student_sub.SelectedItem.Text;
        // ListItemCollection.Remove compares items by value and text, so the freshly built item
        // matches and removes the first entry equal to the selected one.
        lbox_student_sub.Items.Remove(itm);

        if (lbox_student_sub.Items.Count > 0)
        {
            btn_print.Enabled   = true;
        }
        else
        {
            btn_print.Enabled   = false;
        }
    }


    /// <summary>
    /// Switches the visible input placeholder to match the chosen mode and resets that mode's
    /// inputs. Any value other than S, R, G or A leaves every control as it is.
    /// </summary>
    protected void LoadSelect()
    {
        string select   = rbl_select.SelectedValue.ToString();

        switch (select) 
        {
            // Sequential mode: both ID boxes are cleared so a previous range is not reused.
            case "S":
                ph_sequential.Visible               = true;
                txt_student_from.Text               = "";
                txt_student_to.Text                 = "";

                ph_random.Visible                   = false;
                ph_grade.Visible                    = false;
                ph_advisor.Visible                  = false;
                pnl_data.Height                     = 400;
                break;

            // Hand-picked mode: the sub list is emptied and the master list reloaded, so every
            // switch into this mode starts with no students chosen.
            case "R":
                ph_sequential.Visible               = false;
                ph_random.Visible                   = true;
                lbox_student_sub.Items.Clear();
                LoadStudents();

                ph_grade.Visible                    = false;
                ph_advisor.Visible                  = false;
                pnl_data.Height                     = 300;
                break;

            // Grade mode rebinds both grade lists, which also resets them to the full range.
            case "G":
                ph_sequential.Visible               = false;
                ph_random.Visible                   = false;
                ph_grade.Visible                    = true;
                ph_advisor.Visible                  = false;

                LoadGrades();

                pnl_data.Height                     = 400;
                break;

            // Advisor mode clears both homeroom boxes.
            case "A":
                ph_sequential.Visible               = false;
                ph_random.Visible                   = false;
                ph_grade.Visible                    = false;
                ph_advisor.Visible                  = true;

                txt_advisor_from.Text               = "";
                txt_advisor_to.Text                 = "";

                pnl_data.Height                     = 400;
                break;
        }
    }


    /// <summary>
    /// Term type "1" shows the semester choices; any other value shows the trimester choices.
    /// RunSchedules and ReportPeriod read whichever list matches this same test.
    /// </summary>
    protected void ddl_term_type_Changed(object sender, System.EventArgs e)
    {
        if (ddl_term_type.SelectedValue == "1")
        {
            rbl_sem_selected.Visible                = true;
            rbl_tri_selected.Visible                = false;
        }
        else
        {
            rbl_sem_selected.Visible                = false;
            rbl_tri_selected.Visible                = true;
        }
    }


    /// <summary>
    /// Builds the on-screen report without the export grouping, then enables export once a report
    /// has been run.
    /// </summary>
    protected void btn_search_Click(object sender, System.EventArgs e)
    {

        RunSchedules(false);
        btn_Export.Enabled          = true;

    }


    /// <summary>
    /// Turns user text into a whole-number string before it is spliced into SQL. For example, "42"
    /// and " 42" both give "42", and "4a", "" or a value beyond the range of long give "0".
    /// </summary>
    private static string SqlNumber(string value)
    {
        long number;

        // Returning number.ToString() instead of the input puts only the parsed digits and sign
        // into the SQL text.
        if (long.TryParse(value, out number))
        {
            return number.ToString();
        }

        return "0";
    }


    /// <summary>
    /// Runs the whole report. It builds filters from the UI, loads the student headers and course
    /// rows, and expands block courses into extra periods. It then marks every covered period per
    /// student, day and term part, and adds study-hall rows for the gaps. Finally it sorts, counts
    /// each student's lines, links the two tables and binds the repeater. When isExport is true,
    /// student rows are grouped to one per student and the export table is built as well.
    /// </summary>
    protected void RunSchedules(bool isExport)
    {

        // Tables named through SqlTableDefinitions are resolved for the current year, or for the
        // year and building; the others are shared tables used under fixed names.
        string year_stu                             = SqlTableDefinitions.GetAYearTablename("Students");                                // only the current year - these are "students"
        string year_stu_ref_other                   = "StuContactRefOther";                                                             // not year specific
        string year_teachers_roster                 = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers");                        // only the current year - these are "teachers"
        string year_contacts                        = "Contacts";                                                                       // not year specific
        string year_stu_ref                         = "StuContactRef";                                                                  // not year specific
        string year_contacts_phones                 = "ContactsPhones";                                                                 // not year specific - no direct reference to year or building
        string year_rooms                           = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_Rooms");              // already holds year and building data
        string year_terms                           = "Static_Terms";                                                                   // not year specific
        string year_sched_grades                    = SqlTableDefinitions.GetAYearTablename("ScheduleGrades");                          // by year only
        string year_courses                         = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");                    // already holds year and building data
        string year_course_sections                 = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections");             // by year and building
        string year_course_sections_days            = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSectionsDays");         // by year and building
        string year_sysinfo_studydata               = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_StudyData");          // by year and building
        string year_sysinfo_daycycle                = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_DaysCycle");          // by year and building

        // The session year decides, here and in CreateExportDataTable, whether the displayed
        // course number is the user course ID (2021 and later) or the internal course number.
        Int16 yearSpecified                         = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);

        string districtName                         = Lic_Specs.CurrentBuildingSpecs().lic_Name;                                        // For report heading.
        // The cleaned name is later placed inside a single-quoted literal in the student query, so
        // its quotes must be handled first.
        districtName                                = GalmeNia.Common_thread_safe.StringCleaner(districtName);          // clean the quotes for apostrophes

        string districtCSZ                          = Lic_Specs.CurrentBuildingSpecs().lic_City + " " +
                                                      Lic_Specs.CurrentBuildingSpecs().lic_State + "  " +
                                                      Lic_Specs.CurrentBuildingSpecs().lic_Zip;                                         // For report heading.
        districtCSZ                                 = GalmeNia.Common_thread_safe.StringCleaner(districtCSZ);                // clean the quotes for apostrophes

        // A session year Y becomes the heading text "Y-Y+1", with the second year computed as a
        // number.
        string schoolyear                           = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]).ToString() + "-" + (Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]) + 1).ToString();

        // These two counts size the day and period dimensions of every work array below and bound
        // the loops over them.
        int        daysInWeek                           = ScheduleUtils.GetDaysInWeek();
        int        periodsPerDay                        = ScheduleUtils.GetPeriodsPerDay();

        string     grade_from                           = ddl_grade_from.SelectedValue;
        string     grade_to                             = ddl_grade_to.SelectedValue;
        string     student_from                         = txt_student_from.Text;
        string     student_to                           = txt_student_to.Text;
        string     advisor_from                         = txt_advisor_from.Text;
        string     advisor_to                           = txt_advisor_to.Text;
        string     w_students                           = "";
        string     w_student_id                         = "";

        string     w_sem_tri                            = "";
        string     w_is                                 = "";
        string     w_students_list                      = "";
        string     w_students_where                     = "";

        // Final value to use in query looping terms.
        int        terms_wanted_from                    = 0;
        // Terms are split into twelve parts numbered 1 to 12; this pair is the inclusive range of
        // parts the chosen semester or trimester covers.
        int        terms_wanted_to                      = 0;
        bool       isLoop                               = false;

        // Use to manage the work room or indication of contradicting schedules
        bool[,]    isProblem                            = new bool[200, 4]; 
        // isProblem[room, group] and theWorkRoom[room, day, group] are indexed directly by
        // study-hall room number, so room numbers must be below 200; the last dimension holds up
        // to four term groups.
        bool[,,]   theWorkRoom                          = new bool[200, daysInWeek + 1, 4]; 

        string[]   studyhall_block                      = new string[4];
        // One entry per term group; studyhall_block holds that group's description text and
        // studyhall_term the term code its study-hall row gets.
        int[]      studyhall_ask                        = new int[4];            // 0 no, 1 yes, 2 consolidate
        int[]      studyhall_term                       = new int[4];

        string[]   studyhalldisplay                     = new string[200];

        // The sort preference chooses how the twelve parts are grouped: preferences 0 and 2 keep
        // isPartMatch true (four groups of three parts), any other value gives three groups of
        // four parts.
        int        semTriSortPreference                 = GetSemTriSortPreference();
        string     busHeaderField                       = PrireTia.Common.LoadPreference("BusHeader", "Bus");
        string     advHeaderField                       = PrireTia.Common.LoadPreference("AdvHeader", "Adv");
        string     unschedPeriodText                    = PrireTia.Common.LoadAdminSettings().Rows[0]["UnscheduledPeriodText"].ToString();

        // Set by the switch below and read by the grouping and study-hall steps.
        bool isPartMatch                    = true;

        switch (semTriSortPreference)
        {
            case 0:
                break;

            case 2:
                break;

            default:
                isPartMatch  = false;
                break;
        }

        string     counselor_sql_field                  = "";
        string     counselor_sql_table                  = "";
        // An empty preference means no counselor join; a non-empty one names the student column
        // that is matched to a teacher number.
        string     counselor_field_name                 = PrireTia.Common.LoadPreference("CounselorField", "");

        // The alias t2 keeps this second roster join apart from the homeroom teacher join aliased
        // t.
        if (counselor_field_name.Length > 0)
        {
            counselor_sql_field                     = ", t2.Teacher AS Counselor ";
            counselor_sql_table                     = "LEFT JOIN " + year_teachers_roster + " t2 ON s."+counselor_field_name+" = t2.TeacherNumber  ";
        }
        else
        {
            // The constant empty column keeps a Counselor field in the result either way, so the
            // report can always bind to it.
            counselor_sql_field                     = ", '' AS Counselor ";
        }


        // Builds the comma list of hand-picked IDs for the IN and FIND_IN_SET clauses. For
        // sub-list values "12" and "7" the loop gives "12,7," and the trailing comma is then
        // removed; with no items w_students stays empty.
        if (lbox_student_sub.Items.Count > 0)
        {
            for (int lboxEntry = 0; lboxEntry < (lbox_student_sub.Items.Count); lboxEntry++)
            {
                // Each value passes through SqlNumber, so a non-numeric value enters the list as
                // 0.
                w_student_id                        = SqlNumber(lbox_student_sub.Items[lboxEntry].Value.ToString());
                w_students                          = w_students + w_student_id + ",";
            }

            // Trim last comma off. Sql wants "sno1,sno2,sno3"
            w_students                              = w_students.Remove(w_students.Length - 1, 1);
        }


        // Student select to be chosen all, sequential, random.
        string student_select                       = rbl_select.SelectedValue;

        // default to some school year.
        int    schoolyear_from                      = 0;

        // Semester choice: "2" is parts 1 to 6, "3" parts 7 to 12, and "1" the whole year with no
        // term filter. w_is keeps only course sections whose term covers at least one wanted part.
        if (ddl_term_type.SelectedValue == "1")
        {
            // A value other than 1, 2 or 3 leaves the part range at 0 to 0 and w_is empty.
            switch (rbl_sem_selected.SelectedValue)
            {
                case "2":
                    terms_wanted_from                   = 1;                    // sem1
                    terms_wanted_to                     = 6;                    // sem1
                    w_is                                = "AND (st.IsPart1 OR st.IsPart2 OR st.IsPart3 OR st.IsPart4 OR st.IsPart5 OR st.IsPart6) ";
                    break;

                case "3":
                    terms_wanted_from                   = 7;                    // sem2
                    terms_wanted_to                     = 12;                   // sem2
                    w_is                                = "AND (st.IsPart7 OR st.IsPart8 OR st.IsPart9 OR st.IsPart10 OR st.IsPart11 OR st.IsPart12) ";
                    break;

                case "1":
                    terms_wanted_from                   = 1;                    // whole year
                    terms_wanted_to                     = 12;                   // whole year
                    w_is                                = "";
                    break;
            }

            // No 0 option for semester.
            schoolyear_from                             = Convert.ToInt16(rbl_sem_selected.SelectedValue);
        }
        else
        {
            // Trimester choice: "8", "9" and "10" map to parts 1 to 4, 5 to 8 and 9 to 12. The
            // selected value is also kept in schoolyear_from, which picks the consolidation rules
            // later; it must be numeric for Convert.ToInt16.
            switch (rbl_tri_selected.SelectedValue)
            {
                case "8":
                    terms_wanted_from                   = 1;                    // tri1
                    terms_wanted_to                     = 4;                    // tri1
                    w_is                                = "AND (st.IsPart1 OR st.IsPart2 OR st.IsPart3 OR st.IsPart4) ";
                    break;

                case "9":
                    terms_wanted_from                   = 5;                    // tri2
                    terms_wanted_to                     = 8;                    // tri2
                    w_is                                = "AND (st.IsPart5 OR st.IsPart6 OR st.IsPart7 OR st.IsPart8) ";
                    break;

                case "10":
                    terms_wanted_from                   = 9;                    // tri3
                    terms_wanted_to                     = 12;                   // tri3
                    w_is                                = "AND (st.IsPart9 OR st.IsPart10 OR st.IsPart11 OR st.IsPart12) ";
                    break;
            }

            // No 0 option for trimesters.
            schoolyear_from                             = Convert.ToInt16(rbl_tri_selected.SelectedValue);
        }

        // Adds the student filter and ordering for the chosen mode. These same w_students_where
        // text is later added to the course query, so both queries pick the same students.
        switch (student_select) 
        {
            case "S":
                // Sequential mode keeps members whose StudentID lies between the two typed IDs,
                // excluding grade 98, and sorts by last name with apostrophes removed so such
                // names sort by their letters.
                w_students_where                        = "AND s.IsMember = 1 AND s.Grade <> 98 AND s.StudentID BETWEEN " + SqlNumber(student_from) + " AND " + SqlNumber(student_to) + " ";
                w_students_list                         = "ORDER BY REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;"; // no need for field
                break;

            case "R":
                w_students_where                        = "AND s.StudentID IN (" + w_students + ") ";
                // FIND_IN_SET gives each ID its position in the comma list, so the cards come out
                // in the order the students were added to the sub list.
                w_students_list                         = "ORDER BY FIND_IN_SET(s.StudentID, '"+w_students + "');"; // to show final chosen, which can be random order.
                break;

            // Grade mode: kindergarten values carry a group digit after the "K", and kindergarten
            // students are stored as Grade 0 with a KindergartenGroup; group 0 is treated as the
            // group with no number.
            case "G":
                w_students_where                        = "AND s.IsMember = 1 ";

                // Both ends kindergarten: "K1" to "K3" gives groups 1 to 3 in grade 0. "K2" to
                // "K0" takes the other branch and gives group 0 or groups 2 to 6.
                if (grade_from.Contains("K") && grade_to.Contains("K"))
                {
                    // Substring(1,1) reads the second character, so a kindergarten value must be
                    // at least two characters long.
                    string k_from                       = SqlNumber(grade_from.Substring(1,1));                                // kindergarten issues
                    string k_to                         = SqlNumber(grade_to.Substring(1,1));                                  // kindergarten issues

                    if (k_from != "0" && k_to == "0")
                    {
                        w_students_where                = w_students_where + "AND (s.KindergartenGroup = 0 OR s.KindergartenGroup BETWEEN " + k_from + " AND 6) AND s.Grade = 0 ";
                    }
                    else
                    {
                        w_students_where                = w_students_where + "AND s.KindergartenGroup BETWEEN " + k_from + " AND " + k_to + " AND s.Grade = 0 ";
                    }
                }
                else
                {
                    // Kindergarten "from" with a numeric "to". "K2" to "5" keeps grade-0 students
                    // in groups 2 to 6 or group 0, plus grades 1 to 5. "K0" to "5" keeps group 0
                    // of grade 0 plus grades 1 to 5.
                    if (grade_from.Contains("K") && ! grade_to.Contains("K"))
                    {
                        string k_from                   = SqlNumber(grade_from.Substring(1,1));                                // kindergarten issues

                        if (k_from != "0")
                        {
                            w_students_where            = w_students_where + "AND (((s.KindergartenGroup BETWEEN " + k_from + " AND 6 AND s.Grade = 0) OR (s.KindergartenGroup = 0 AND s.Grade = 0)) OR (s.Grade BETWEEN 1 AND " + SqlNumber(grade_to) + ")) ";
                        }
                        else
                        {
                            w_students_where            = w_students_where + "AND ((s.KindergartenGroup = " + k_from + " AND s.Grade = 0) OR (s.Grade BETWEEN 1 AND " + SqlNumber(grade_to) + ")) ";
                        }
                    }
                    else
                    {
                        // Plain numeric range. A numeric "from" with a "K" "to" also lands here,
                        // where SqlNumber turns the "K" value into 0.
                        w_students_where                = w_students_where + "AND s.Grade BETWEEN " + SqlNumber(grade_from) + " AND " + SqlNumber(grade_to) + " ";
                    }
                }

                // Sorting by grade first keeps each grade's cards together.
                w_students_list                         = "ORDER BY s.Grade, REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;";  // need the grade for correct printing 
                break;

            case "A":
                // Advisor mode filters on the Homeroom number range and sorts by homeroom so each
                // advisor's group prints together.
                w_students_where                        = "AND s.IsMember = 1 AND s.Grade <> 98 AND s.Homeroom BETWEEN " + SqlNumber(advisor_from) + " AND " + SqlNumber(advisor_to) + " ";
                w_students_list                         = "ORDER BY s.Homeroom, REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;";  // the selected student in each group
                break;
        }

        // Derived table of every contact linked to a student, keeping links flagged for mailings
        // and links whose flag is null.
        string str_contacts                              = "SELECT scr.StuRefNum, c.* " +
                                                           "FROM " + year_stu_ref + " scr " +
                                                           "LEFT JOIN " + year_contacts + " c ON scr.FamRefNum = c.FamRefNum " +
                                                           "WHERE (scr.IsIncludeInMailings = 1 OR scr.IsIncludeInMailings IS NULL) ";

        // Student header query. Report heading values are inlined as literal columns, LineCount is
        // a placeholder filled later, and the phone join keeps only the family's phone with the
        // lowest Rank, then lowest id, or none. Students with a blank first or last name are
        // excluded. A student with several contacts yields one row per contact.
        string str_students                              = "SELECT s.StuRefNum " + 
                                                           ", '" + districtName  + "' AS SchoolName " +
                                                           ", '" + districtCSZ   + "' AS SchoolAddress " +
                                                           ", '" + schoolyear    + "' AS SchoolYear " +
                                                           ", s.StudentID " +
                                                           ", t.Teacher " +
                                                           ", s.Gender " +
                                                           ", s.Grade " +
                                                           ", s.LockerNumber " +
                                                           ", s.LockerCombination " +
                                                           ", s.BusNumber " +
                                                           ", s.Homeroom " +
                                                           ", scro.MarssAlternateID " +
                                                           ", 0 AS LineCount " +
                                                           ", s.LastName " +
                                                           ", s.FirstName " +
                                                           ", s.MiddleName " +
                                                           ", CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS FullName " +
                                                           ", DATE_FORMAT(DateOfBirth, '%m/%d/%Y') AS DateOfBirth " +
                                                           ", CONCAT(IFNULL(fc.FirstName,''), ' ', IFNULL(fc.LastName,'')) AS ContactName " +
                                                           ", fc.Address AS ContactAddress " +
                                                           ", CONCAT(fc.City, ', ', fc.State, ' ', fc.Zip) AS ContactCSZ " +
                                                           ", cp.Number AS ContactPhone " + counselor_sql_field +
                                                           "FROM " + year_stu + " s " +
                                                           "JOIN " + year_stu_ref_other + " scro ON s.StuRefNum = scro.StuRefNum " +
                                                           "LEFT JOIN " + year_teachers_roster + " t ON s.HomeRoom = t.TeacherNumber " +
                                                           "LEFT JOIN (" + str_contacts + ") fc ON s.StuRefNum = fc.StuRefNum " + counselor_sql_table +
                                                           "LEFT JOIN (SELECT ID, FamRefNum, Number FROM " + year_contacts_phones + " ) cp ON fc.FamRefNum = cp.FamRefNum " +
                                                           "WHERE s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + " AND (cp.id = (SELECT id FROM " + year_contacts_phones + " WHERE FamRefNum = fc.FamRefNum ORDER BY `Rank`,id LIMIT 1) OR cp.id IS NULL) AND s.LastName <> '' AND s.FirstName <> '' ";

        // Export groups by StuRefNum so each student appears once in the CSV; the printed report
        // keeps every student-and-contact row.
        if (isExport)
        {
            str_students                                = str_students + w_students_where + "GROUP BY s.StuRefNum " + w_students_list;
        }
        else
        {
            str_students                                = str_students + w_students_where + w_students_list;
        }

        // The ORDER BY at the end of w_students_list decides the order of cards and export rows.
        DataTable students                              = TelmeLio.DataAccess.RunSqlQuerywithDataTable(str_students);

        // Left Joins for CourseSections, Rooms and Static_Periods handle the event of a schedule change in the same period (sometime it happens).

        string str_course_block_length                  = ", CASE WHEN ((sg.FromDate is NULL) AND (sg.ToDate is NULL)) THEN c.CourseName ELSE CONCAT(c.CourseName, '**') END AS CourseName ";

        // Course query. A section with a FromDate or ToDate gets "**" after its course name, which
        // marks it as dated on the card.
        string str_course_data                          = "SELECT sg.StuRefNum " +
                                                          ", sg.Courses AS CourseNum " +
                                                          ", c.UserCourseID ";
        // Same 2021 cutoff as the export: later years display UserCourseID, earlier years the
        // internal course number.
        if (yearSpecified >= 2021)
        { 
            str_course_data                             += ", c.UserCourseID AS CourseNumDisplay ";
        }
        else
        {
            str_course_data                             += ", sg.Courses AS CourseNumDisplay ";
        }

        // TermName and the later DaysGrid, StudyHallDescr and zero columns are placeholders that
        // exist only so the loop below and the study-hall rows have columns to fill.
        str_course_data                                 = str_course_data +
                                                          ", sg.Sections " +
                                                          ", cs.Period " + str_course_block_length +
                                                          ", c.BlockLength " +
		                                                  ", cs.TermCode " +
		                                                  ", SPACE(12) AS TermName ";

        // Pivots the per-day rows into columns: with five days this adds Day1 to Day5, each the
        // sum of IsDayMet for that day across the section's day rows, grouped per student, course
        // and section.
        for (int dayincrement = 1; dayincrement <= daysInWeek; dayincrement++)
        {
            str_course_data                             = str_course_data + 
                                                          ", SUM(IF(csd.DayNumber=" + dayincrement.ToString() + ", csd.IsDayMet, 0)) AS Day" + dayincrement.ToString();
        }

        // Sections with term code 0 or null, or period 255 or null, are left out, so every
        // remaining row has a real term and period. Rows come back ordered by student, then
        // period.
        str_course_data                                 = str_course_data +
                                                          ", SPACE(12) AS DaysGrid " +
                                                          ", t.Teacher " +
                                                          ", IFNULL(t.TeacherNumber, 0) AS TeacherNumber " +
                                                          ", r.Room " +
                                                          ", r.RoomNumber " +
                                                          ", 0 AS SemTri " +
                                                          ", 0 AS StudyHallFlag " +
                                                          ", SPACE(80) AS StudyHallDescr " +
                                                          ", st.IsPart1, st.IsPart2, st.IsPart3 " +
                                                          ", st.IsPart4, st.IsPart5, st.IsPart6 " +
                                                          ", st.IsPart7, st.IsPart8, st.IsPart9 " +
                                                          ", st.IsPart10, st.IsPart11, st.IsPart12 " +
                                                          "FROM " + year_sched_grades + " sg " +
                                                          "JOIN " + year_stu + " s ON sg.StuRefNum = s.StuRefNum " +
                                                          "LEFT JOIN " + year_course_sections + " cs ON sg.Courses = cs.CourseNum AND sg.Sections = cs.SectionID " +
                                                          "LEFT JOIN " + year_courses + " c ON cs.CourseNum = c.CourseNum " +
                                                          "LEFT JOIN " + year_course_sections_days + " csd ON cs.CourseNum = csd.CourseNum AND cs.SectionID = csd.SectionID " +
                                                          "LEFT JOIN " + year_teachers_roster + " t ON cs.Teacher = t.TeacherNumber " +
                                                          "LEFT JOIN " + year_rooms + " r ON cs.Room = r.RoomNumber " +
                                                          "LEFT JOIN " + year_terms + " st ON cs.TermCode = st.TermCode " +
                                                          "WHERE s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + " AND s.IsMember = 1 AND cs.TermCode <> 0 AND cs.TermCode IS NOT NULL AND cs.Period <> 255 AND cs.Period IS NOT NULL AND s.LastName <> '' AND s.FirstName <> '' " + w_students_where + w_is + 
                                                          "GROUP BY sg.StuRefNum, sg.Courses, sg.Sections " + 
                                                          "ORDER BY sg.StuRefNum, cs.Period;";


        // Clone copies the columns but no rows; the block-period copies are collected here first
        // and merged afterwards.
        DataTable schedules                            = TelmeLio.DataAccess.RunSqlQuerywithDataTable(str_course_data);
        DataTable schedules_complete                   = schedules.Clone();

        // Study-hall assignments, looked up later by grade, term group, zero-based day and
        // zero-based period to find the room for a gap.
        DataTable sysinfo_studydata                    = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT * FROM " + year_sysinfo_studydata);

        // Room table used only to map room numbers to display names for study-hall descriptions.
        DataTable roomh1                               = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT * FROM " + year_rooms);
        Array.Clear(studyhalldisplay, 0, studyhalldisplay.Length);

        // Use list with primary keys, non-nullable.
        foreach (DataRow r in roomh1.Rows)
        {
            // The room number is the array index, so it must be a whole number from 0 to 199.
            int i                                      = Convert.ToInt16(r["RoomNumber"].ToString());
            studyhalldisplay[i]                        = r["Room"].ToString();
        }

        // Optional custom labels per cycle day; a day without a label is shown by its number.
        DataTable daycycle                             = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT LineNumber, DayLabels FROM " + year_sysinfo_daycycle + ";");
        string     alt_display                          = "";
        int        w_w                                  = 0;

        // For each course row this fills DaysGrid and TermName, computes SemTri, and queues one
        // extra row per further period of a block course.
        foreach (DataRow r in schedules.Rows)
        {
            w_sem_tri                                   = "";
            alt_display                                 = "";

            // DaysGrid gets one entry per day: the day's label or number when the section meets, a
            // space when it does not. In a five-day week with days 1 and 3 met and no labels, the
            // result is "1 3  ".
            for (int daycnt = 1; daycnt <= daysInWeek; daycnt++)
            {
                if (Convert.ToBoolean(Convert.ToInt16(r["Day" + daycnt.ToString()].ToString())))
                {
                    // A day counts as met when its summed value is non-zero.
                    DataRow[] daynum                    = daycycle.Select("LineNumber = " + daycnt.ToString());

                    if (daynum.Length != 0)
                    {
                        alt_display                     = daynum[0]["DayLabels"].ToString();
                    }

                    if (alt_display != "")
                    {
                        w_sem_tri                       = w_sem_tri + alt_display;
                    }
                    else
                    {
                        w_sem_tri                       = w_sem_tri + daycnt.ToString();
                    }
                }
                else
                {
                    w_sem_tri                           = w_sem_tri + " ";
                }
            }

            // The same text goes into the study-hall description for normal rows via
            // StudyHallDescription.
            r["DaysGrid"]                               = w_sem_tri;

            // TermCode is reused for both arguments, so the display name covers a single term.
            w_w                                         = Convert.ToInt16(r["TermCode"].ToString());
            w_sem_tri                                   = ScheduleUtils_thread_safe.GenerateTermDisplayName(w_w, w_w);

            r["TermName"]                               = w_sem_tri;
            // SemTri is the grouping key for sorting and for the dividers from SemTriBreak.
            r["SemTri"]                                 = ScheduleUtils_thread_safe.DetermineSemTriFromTermCode(semTriSortPreference, w_w);     // Has to read in admin data, so make separate call.

            // BlockLength counts the extra periods the course fills after its start period; 0
            // means a single period.
            w_w                                         = Convert.ToInt16(r["BlockLength"].ToString());

            if (w_w > 0)
            {
                // Period 3 with BlockLength 2 and seven periods per day adds rows for periods 4
                // and 5; period 6 with BlockLength 2 adds only period 7, because periods past the
                // last one are dropped.
                for (int bl = 1; bl <= w_w; bl++)
                {
                    int      b_p                        = Convert.ToInt16(r["Period"].ToString()) + bl;

                    // Keeps copies within the periods that the work arrays are sized for.
                    if (b_p <= periodsPerDay)
                    {
                        DataRow  dr                     = schedules_complete.NewRow();

                        dr["StuRefNum"]                 = r["StuRefNum"].ToString();
                        dr["CourseNum"]                 = r["CourseNum"].ToString();
                        dr["Sections"]                  = r["Sections"].ToString();
                        dr["Period"]                    = b_p;
                        dr["CourseName"]                = r["CourseName"].ToString();
                        dr["BlockLength"]               = 0;
                        dr["TermCode"]                  = r["TermCode"].ToString();
                        dr["SemTri"]                    = r["SemTri"].ToString();
                        dr["TermName"]                  = r["TermName"].ToString();
                        dr["DaysGrid"]                  = r["DaysGrid"].ToString();
                        dr["Teacher"]                   = r["Teacher"].ToString();
                        dr["TeacherNumber"]             = r["TeacherNumber"].ToString();
                        dr["Room"]                      = r["Room"].ToString();
                        dr["RoomNumber"]                = r["RoomNumber"].ToString();

                        for (int dayincrement = 1; dayincrement <= daysInWeek; dayincrement++)
                        {
                            dr["Day" + dayincrement.ToString()]  = r["Day" + dayincrement.ToString()].ToString();
                        }

                        for (int isparts = 1; isparts <= 12; isparts++)
                        {
                            dr["IsPart" + isparts.ToString()]    = r["IsPart" + isparts.ToString()].ToString();
                        }

                        dr["StudyHallFlag"]             = r["StudyHallFlag"].ToString();
                        // The copies go into schedules_complete, not schedules, because adding
                        // rows to the table being walked by this foreach would invalidate its
                        // enumerator.
                        schedules_complete.Rows.Add(dr);
                    }
                }
            }
        }

        // After the walk ends, the block copies join the original rows so the coverage step sees
        // every period a course fills.
        foreach (DataRow r in schedules_complete.Rows)
        {
            schedules.ImportRow(r);
        }

        // OK, first determine all periods when student or advisee is *not* scheduled

        string[]      tempgrade                        = new string[students.Rows.Count];
        // tempgrade holds each distinct StuRefNum once, in student query order, and grade holds
        // that student's grade at the same index; duplicate contact rows are skipped.
        int[]         grade                            = new int[students.Rows.Count];

        // workarray[student, part, day, period] is true when that slot is covered, either by a
        // course or because the part lies outside the chosen term. Parts run 0 to 12, days are
        // zero-based and periods run 0 to periodsPerDay.
        bool[,,,]     workarray                        = new bool[(students.Rows.Count + 1),13,daysInWeek,(periodsPerDay + 1)];

        int          j                                 = 0;
        // j counts only first occurrences, so after the loop it is the number of distinct
        // students.
        foreach (DataRow r in students.Rows)
        {
            string stuRefNum                            = r["StuRefNum"].ToString();

            if (Array.IndexOf(tempgrade,stuRefNum) < 0)
            {
                tempgrade[j]                            = r["StuRefNum"].ToString();
                grade[j]                                = Convert.ToInt16(r["Grade"].ToString());
                j                                       = j + 1;
            }
        }

        // number of distinct students.
        int        num_students                         = j;

        // clear the workarray for each use, everything is set to false.
        Array.Clear(workarray, 0, workarray.Length);

        // Parts outside the wanted range are pre-marked as covered so they never show up as gaps.
        // For second semester (parts 7 to 12), parts 0 to 6 are all true for every day and period.
        for (int studentloop = 0; studentloop <= students.Rows.Count; studentloop++)
        {
            for (int termloop = 0; termloop <= 12; termloop++)
            {
                for (int dayloop = 0; dayloop < daysInWeek; dayloop++)
                {
                    for (int periodloop = 0; periodloop <= periodsPerDay; periodloop++)
                    {
                        // Part 0 always falls outside a range starting at 1, so it is always
                        // covered.
                        if (termloop < terms_wanted_from || termloop > terms_wanted_to)
                        {
                            workarray[studentloop,termloop,dayloop,periodloop] = true;
                        }
                    }
                }
            }
        }

        // now go thru the schedule load
        foreach (DataRow r2 in schedules.Rows)
        {
            // spot the rest of the workings for this schedule load.
            w_students                                  = r2["StuRefNum"].ToString();
            // The student's position in tempgrade is the first index into workarray; rows for
            // students not in the header table are ignored.
            w_w                                         = Array.IndexOf(tempgrade, w_students);              // here w_w is a counter

            if (w_w >= 0)
            {
                // Only the wanted parts are checked; each IsPart column's text is parsed as a
                // Boolean.
                for (int m = terms_wanted_from; m <= terms_wanted_to; m++)  
                {
                    if (Convert.ToBoolean(r2["IsPart" + m.ToString()].ToString()))
                    {
                        int p                           = Convert.ToInt16(r2["Period"].ToString());
                        // Periods outside 0 to periodsPerDay would fall outside the array, so they
                        // are skipped.
                        if (p >= 0 && p <= periodsPerDay)
                        {
                            for (int view_day = 1; view_day <= daysInWeek; view_day++)
                            {
                                if (Convert.ToBoolean(Convert.ToInt16(r2["Day" + view_day.ToString()].ToString())))
                                {
                                    // Day columns are 1-based and the array's day index is
                                    // 0-based.
                                    workarray[w_w,m,view_day - 1,p]     = true;                        // course IS scheduled, tell target array.
                                }                                                           // if courses are scheduled they are done.
                            }
                        }
                    }
                }
            }
        }

        DataView   dv                                   = new DataView();
        int        roomNo                               = 0;
        bool       isStudyHall                          = false;

        // wrkprn[student, period, day, group] is true when every part in that term group is
        // covered, meaning no study hall is needed there.
        bool[,,,]  wrkprn                               = new bool[(students.Rows.Count + 1),(periodsPerDay + 1),daysInWeek,4];

        // at this point, we have the works, so now go thru each period and see what is union lead or union follow for study hall.
        for (int studentloop = 0; studentloop < num_students; studentloop++)     // don't bother about the last row
        {
            for (int periodloop = 0; periodloop <= periodsPerDay; periodloop++)
            {
                for (int dayloop = 0; dayloop < daysInWeek; dayloop++)
                {
                    // With isPartMatch the groups are parts 1 to 3, 4 to 6, 7 to 9 and 10 to 12. A
                    // course in parts 1 to 6 at Monday period 2 covers groups 0 and 1 for that
                    // slot.
                    if (isPartMatch)
                    {
                        if (workarray[studentloop,1,dayloop,periodloop] & workarray[studentloop,2,dayloop,periodloop] & workarray[studentloop,3,dayloop,periodloop])
                        {
                            wrkprn[studentloop,periodloop,dayloop,0] = true;
                        }

                        if (workarray[studentloop,4,dayloop,periodloop] & workarray[studentloop,5,dayloop,periodloop] & workarray[studentloop,6,dayloop,periodloop])
                        {
                            wrkprn[studentloop,periodloop,dayloop,1] = true;
                        }

                        if (workarray[studentloop,7,dayloop,periodloop] & workarray[studentloop,8,dayloop,periodloop] & workarray[studentloop,9,dayloop,periodloop])
                        {
                            wrkprn[studentloop, periodloop, dayloop, 2] = true;
                        }

                        if (workarray[studentloop,10,dayloop,periodloop] & workarray[studentloop,11,dayloop,periodloop] & workarray[studentloop,12,dayloop,periodloop])
                        {
                            wrkprn[studentloop,periodloop,dayloop,3]     = true;
                        }
                    }
                    else
                    {
                        // Three groups of four parts: 1 to 4, 5 to 8 and 9 to 12. The fourth group
                        // is always marked covered, so it never produces a study hall.
                        if (workarray[studentloop,1,dayloop,periodloop] & workarray[studentloop,2,dayloop,periodloop] & workarray[studentloop,3,dayloop,periodloop] & workarray[studentloop,4,dayloop,periodloop])
                        {
                            wrkprn[studentloop, periodloop, dayloop, 0]     = true;
                        }

                        if (workarray[studentloop,5,dayloop,periodloop] & workarray[studentloop,6,dayloop,periodloop] & workarray[studentloop,7,dayloop,periodloop] & workarray[studentloop,8,dayloop,periodloop])
                        {
                            wrkprn[studentloop, periodloop, dayloop, 1]     = true;
                        }

                        if (workarray[studentloop,9,dayloop,periodloop] & workarray[studentloop,10,dayloop,periodloop] & workarray[studentloop,11,dayloop,periodloop] & workarray[studentloop,12,dayloop,periodloop])
                        {
                            wrkprn[studentloop, periodloop, dayloop, 2]     = true;
                        }

                        // Forcing group 3 to true keeps the gap search below from reporting a
                        // group that does not exist in this layout.
                        wrkprn[studentloop, periodloop, dayloop, 3]     = true;
                    }
                }
            }
        }

        // student not scheduled for moment otherwise unknown.
        for (int studentloop = 0; studentloop < num_students; studentloop++)     // don't bother about the last row
        {
            // Period 0 is never searched for gaps. Each period of each distinct student is handled
            // on its own: its gaps are gathered per room, turned into study-hall rows, and the
            // room arrays are cleared again.
            for (int periodloop = 1; periodloop <= periodsPerDay; periodloop++)
            {
                // isLoop records whether this period had any gap at all.
                isLoop                                  = false;

                for (int termloop = 0; termloop < 4; termloop++)
                {
                    for (int dayloop = 0; dayloop < daysInWeek; dayloop++)
                    {
                        // A false slot is an unscheduled period for that term group and day.
                        if (!wrkprn[studentloop,periodloop,dayloop,termloop])
                        {
                            dv                          = sysinfo_studydata.DefaultView;
                            // Study data is keyed by the term group index, the zero-based day and
                            // the zero-based period, hence periodloop - 1.
                            dv.RowFilter                = "Grade=" + grade[studentloop] + " AND Term=" + termloop + " AND DayOfCycle=" + dayloop + " AND PeriodOfDay=" + (periodloop - 1) + "";

                            dv                          = sysinfo_studydata.DefaultView;
                            roomNo                      = 0;

                            // With no matching study data the gap is recorded against room 0.
                            if (dv.Count > 0)
                            {
                                roomNo                  = Convert.ToInt16(dv[0]["Room"].ToString());                 // the study hall room from the study data
                            }

                            // Both arrays are per room: theWorkRoom keeps which days and groups
                            // use the room, isProblem whether the group uses it at all.
                            theWorkRoom[roomNo,dayloop,termloop]     = true;

                            isProblem[roomNo,termloop]               = true;          // has to be at least one to be a general study hall
                            isLoop                                   = true;
                        }
                    }
                }

                // general study hall
                if (isLoop)
                {
                    // Builds each term group's study-hall text from every room flagged for that
                    // group, in room-number order, and sets whether the group gets a row.
                    for (int termloop = 0; termloop < 4; termloop++)
                    {
                        studyhall_ask[termloop]         = 0;
                        isStudyHall                     = true;

                        // Every one of the 200 room slots is checked, so rooms appear in ascending
                        // number order in the text.
                        for (int roomloop = 0; roomloop < 200; roomloop++)
                        {
                            if (isProblem[roomloop,termloop])
                            {
                                // Only the first flagged room sets the group's term code and marks
                                // the group as needing a row.
                                if (isStudyHall)
                                {
                                    // Part-match groups 0 to 3 get study-hall term codes 4 to 7;
                                    // the other layout gets 8, 9 and 10.
                                    if (isPartMatch)
                                    {
                                        switch (termloop)
                                        {
                                            case 0:
                                                studyhall_term[termloop]   = 4;
                                                break;

                                            case 1:
                                                studyhall_term[termloop]   = 5;
                                                break;

                                            case 2:
                                                studyhall_term[termloop]   = 6;
                                                break;

                                            case 3:
                                                studyhall_term[termloop]   = 7;
                                                break;
                                        }  
                                    }
                                    else
                                    {
                                        switch (termloop)
                                        {
                                            case 0:
                                                studyhall_term[termloop]   = 8;         // SH Tri 1
                                                break;

                                            case 1:
                                                studyhall_term[termloop]   = 9;         // SH Tri 2
                                                break;

                                            case 2:
                                            case 3:
                                                studyhall_term[termloop]   = 10;        // SH Tri 3
                                                break;
                                        }  
                                    }

                                    studyhall_block[termloop]   = "";
                                    studyhall_ask[termloop]     = 1;
                                    isStudyHall                 = false; 
                                } 

                                w_sem_tri                       = "";
                                alt_display                     = "";
                                w_w                             = 0;

                                // Each room adds one entry per day: a label or day number where it
                                // is used, "-" where not. For a five-day week, a room used on days
                                // 1 and 2 with no labels gives "12---".
                                for (int dayloop = 0; dayloop < daysInWeek; dayloop++)
                                {
                                    if (theWorkRoom[roomloop,dayloop,termloop])
                                    {
                                        // Day labels are looked up by 1-based line number, so the
                                        // zero-based day index is shifted by one.
                                        w_w                     = dayloop + 1;
                                        DataRow[] daynum        = daycycle.Select("LineNumber = " + w_w.ToString());

                                        if (daynum.Length != 0)
                                        {
                                            alt_display         = daynum[0]["DayLabels"].ToString();
                                        }

                                        if (alt_display != "")
                                        {
                                            w_sem_tri           = w_sem_tri + alt_display;
                                        }
                                        else
                                        {
                                            w_sem_tri           = w_sem_tri + (dayloop + 1).ToString();
                                        }
                                    }
                                    else
                                    {
                                        w_sem_tri               = w_sem_tri + "-";
                                    }
                                }
                                // Each "^" later becomes &nbsp; in StudyHallDescription, so the
                                // room name is padded by three spaces before it and five after it.
                                // The term group's text is the concatenation of all its rooms.
                                w_sem_tri                       = w_sem_tri + "^^^" + studyhalldisplay[roomloop] + "^^^^^";
                                // Appends this room's text to the group's description.
                                studyhall_block[termloop]       = studyhall_block[termloop] + w_sem_tri;
                            }
                        }
                    }

                    // When two adjacent term groups have identical descriptions, they are merged
                    // into one row: the first becomes consolidated (2) or a single entry (1) and
                    // the second gets no row. The pair checked depends on the selected semester or
                    // trimester value.
                    if (isPartMatch)
                    {
                        switch (schoolyear_from)
                        {
                            // First half (values 2 and 8): groups 0 and 1 are compared.
                            case 2:     // sem1
                            case 8:     // tri1
                                if (studyhall_ask[0] > 0 & studyhall_ask[1] > 0)
                                {
                                    if (studyhall_block[0].Equals(studyhall_block[1]))
                                    {
                                        studyhall_ask[0]         = 2;                        // consolidate
                                        studyhall_ask[1]         = 0;
                                    }
                                }
                                break;

                            case 3:     // sem2
                            case 10:    // tri3
                                if (studyhall_ask[2] > 0 & studyhall_ask[3] > 0)
                                {
                                    if (studyhall_block[2].Equals(studyhall_block[3]))
                                    {
                                        studyhall_ask[2]         = 2;                        // consolidate
                                        studyhall_ask[3]         = 0;
                                    }
                                }
                                break;
                                
                            // Whole year: isPartMatch is true only for preferences 0 and 2, so
                            // this test always holds here. Matching pairs become single entries
                            // relabelled with term code 2 (groups 0 and 1) or 3 (groups 2 and 3).
                            case 1:     // year
                                if (semTriSortPreference == 0 || semTriSortPreference == 2)
                                {
                                    if (studyhall_ask[0] > 0 & studyhall_ask[1] > 0)
                                    {
                                        if (studyhall_block[0].Equals(studyhall_block[1]))
                                        {
                                            studyhall_ask[0]         = 1;                    // single entry
                                            studyhall_ask[1]         = 0;
                                            studyhall_term[0]        = 2;                    // sem1
                                        }
                                    }
                                    if (studyhall_ask[2] > 0 & studyhall_ask[3] > 0)
                                    {
                                        if (studyhall_block[2].Equals(studyhall_block[3]))
                                        {
                                            studyhall_ask[2]         = 1;                    // single entry
                                            studyhall_ask[3]         = 0;
                                            studyhall_term[2]        = 3;                    // sem2
                                        }
                                    }
                                }
                                break;

                            // Middle trimester: groups 1 and 2 are compared.
                            case 9:     // tri2
                                if (studyhall_ask[1] > 0 & studyhall_ask[2] > 0)
                                {
                                    if (studyhall_block[1].Equals(studyhall_block[2]))
                                    {
                                        studyhall_ask[1]         = 2;                        // consolidate
                                        studyhall_ask[2]         = 0;
                                    }
                                }
                                break;
                        }
                    }
                    else
                    {
                        // Four-part layout: values 2 and 5 compare groups 0 and 1; values 3 and 6
                        // compare groups 1 and 2.
                        switch (schoolyear_from)
                        {
                            case 2:     // sem1
                            case 5:
                                if (studyhall_ask[0] > 0 & studyhall_ask[1] > 0)
                                {
                                    if (studyhall_block[0].Equals(studyhall_block[1]))
                                    {
                                        studyhall_ask[0]         = 2;                        // consolidate
                                        studyhall_ask[1]         = 0;
                                    }
                                }
                                break;

                            case 3:     // sem2
                            case 6:
                                if (studyhall_ask[1] > 0 & studyhall_ask[2] > 0)
                                {
                                    if (studyhall_block[1].Equals(studyhall_block[2]))
                                    {
                                        studyhall_ask[1]         = 2;                        // consolidate
                                        studyhall_ask[2]         = 0;
                                    }
                                }
                                break;
                        }
                    }

                    // Adds one study-hall row per group still marked for output. These rows go
                    // straight into schedules because the loop walks arrays, not that table's
                    // rows.
                    for (int termloop = 0; termloop < 4; termloop++)
                    {
                        if (studyhall_ask[termloop] > 0)
                        {
                            // Only the key, period, name, term and study-hall fields are filled;
                            // course, teacher and room fields stay empty.
                            DataRow dr                  = schedules.NewRow();

                            dr["StuRefNum"]             = tempgrade[studentloop];
                            dr["Period"]                = periodloop;
                            dr["CourseName"]            = unschedPeriodText;
                            dr["TermCode"]              = studyhall_term[termloop];


                            // Only single entries get a TermName; consolidated rows leave it
                            // empty.
                            if (studyhall_ask[termloop] == 1)
                            {
                                dr["TermName"]          = ScheduleUtils_thread_safe.GenerateTermDisplayName(studyhall_term[termloop], studyhall_term[termloop]);
                            }

                            // StudyHallFlag is what StudyHallColspan and StudyHallDescription read
                            // to tell study-hall rows from course rows.
                            dr["StudyHallFlag"]         = studyhall_ask[termloop];
                            dr["StudyHallDescr"]        = studyhall_block[termloop];

                            // Has to read in admin data, so make separate call.
                            dr["SemTri"]                = ScheduleUtils_thread_safe.DetermineSemTriFromTermCode(semTriSortPreference, studyhall_term[termloop]);
                            schedules.Rows.Add(dr);
                        }
                    }

                    // Clearing both room arrays keeps this period's rooms from carrying into the
                    // next period. They are cleared only when isLoop is set, since otherwise
                    // nothing was marked.
                    Array.Clear(theWorkRoom, 0, theWorkRoom.Length);
                    Array.Clear(isProblem, 0, isProblem.Length);
                }
            }
        }

        // for the schedules table, we want to order the schedule by semester, period and course code, to simplify the report system func
        schedules.DefaultView.Sort                   = "SemTri, Period, TermCode, CourseName";
        // ToTable returns a new table in the sorted order, replacing the earlier block-copy table,
        // whose rows were already merged into schedules.
        schedules_complete                           = schedules.DefaultView.ToTable();

        string w_persnum                             = "";

        // now go thru all of and count lines so that any schedule is shown together.
        foreach (DataRow r in students.Rows)
        {
            // StuRefNum is used unquoted in the filter, so it is compared as a number.
            w_persnum                                = r["StuRefNum"].ToString();
            // LineCount becomes the number of schedule rows for the student, study halls and block
            // copies included.
            schedules_complete.DefaultView.RowFilter = "StuRefNum=" + w_persnum;

            r["LineCount"]                           = schedules_complete.DefaultView.Count;
        }

        // The filter is cleared so later readers of the default view see every row again.
        schedules_complete.DefaultView.RowFilter     = "";

        // build DataSet to contain 2 tables...
        DataSet ds_Schedules                         = new DataSet();

        // Table 0 is the student headers and table 1 the sorted schedules; the later code refers
        // to them by these positions.
        ds_Schedules.Tables.Add(students);
        ds_Schedules.Tables[0].TableName             = "Students";

        ds_Schedules.Tables.Add(schedules_complete);
        ds_Schedules.Tables[1].TableName             = "Schedules";

        // The relation named "StuRefNum" links each header to its schedule rows. Constraints are
        // off because a student can have several header rows, one per contact, and a unique key on
        // the parent column would not allow that.
        DataRelation primarychild                    = new DataRelation("StuRefNum", ds_Schedules.Tables[0].Columns["StuRefNum"], ds_Schedules.Tables[1].Columns["StuRefNum"], false);
        ds_Schedules.Relations.Add(primarychild);

        // Binding the outer repeater raises rpt_students_ItemDataBound for each student, which
        // binds that student's schedule.
        rpt_students.DataSource                      = ds_Schedules.Tables[0].DefaultView;
        rpt_students.DataBind();

        // The export table is built from the same DataSet as the screen.
        if (isExport)
        {
            CreateExportDataTable(ds_Schedules);
        }

        // Printing is allowed only when the query returned at least one student row.
        if (students.Rows.Count > 0)
        {
            btn_print.Enabled                   = true;
        }
        else
        {
            btn_print.Enabled                   = false;
        }

        // Sends the rebound report back through the update panel.
        update_panel_data.Update();
    }


    /// <summary>
    /// Binds the nested schedule repeater for each student row and shows the "no data" label in the
    /// footer when the outer repeater produced no items.
    /// </summary>
    protected void rpt_students_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
        {
            // Resetting to 0 before the child bind keeps SemTriBreak from drawing a divider above
            // a student's first schedule row.
            this.oldSemTri                              = 0;

            // CreateChildView uses the relation named "StuRefNum" to return only this student's
            // schedule rows.
            DataView childDataView                      = ((DataRowView)e.Item.DataItem).CreateChildView("StuRefNum");

            Repeater rp                                 = (Repeater)e.Item.FindControl("rpt_schedule");
            rp.DataSource                               = childDataView;

            rp.DataBind();
        }

        // The footer is bound after all items, so an item count of zero there means the data
        // source was empty.
        if (((Repeater)sender).Items.Count < 1)
        {     
            if(e.Item.ItemType == ListItemType.Footer)
            {
                Label lblEmpty                          = (Label)e.Item.FindControl("lbl_no_data");
                lblEmpty.Visible                        = true;
            }
        }
    }


    /// <summary>
    /// Shows the empty-data label in this repeater's footer when it bound no items.
    /// </summary>
    protected void rpt_main_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {

        if (((Repeater)sender).Items.Count < 1)
        {     
            if(e.Item.ItemType == ListItemType.Footer)
            {
                Label lblEmpty                          = (Label)e.Item.FindControl("lbl_no_data");
                lblEmpty.Visible                        = true;
            }
        }
    }


    /// <summary>
    /// Returns a full-width divider row whenever the SemTri value changes within one student's
    /// schedule. For the sequence 1, 1, 2 it returns "", "", then the divider before the first row
    /// of 2.
    /// </summary>
    protected string SemTriBreak(object newsemtri)
    {
        string w_w                                      = "";

        int newSemTri                                   = Convert.ToInt16(newsemtri.ToString());
         
        // oldSemTri greater than 0 suppresses the divider for the first row after a reset.
        if (this.oldSemTri != newSemTri && this.oldSemTri > 0)
        {
            w_w                                         = "<tr><td colspan=7><hr></td></tr>";
        }

        // Stored so the next row is compared against this one; the calls must follow the row
        // order.
        this.oldSemTri                                  = newSemTri;

        return w_w;
    }


    /// <summary>
    /// Maps the same term-type and term selections RunSchedules uses to a heading label such as
    /// "Sem 1" or "Tri 2"; unmatched values keep the starting text.
    /// </summary>
    protected string ReportPeriod()
    {
        string w_w                                             = "Sem2";

        if (ddl_term_type.SelectedValue == "1")
        {
            switch (rbl_sem_selected.SelectedValue)
            {
                case "2":
                    w_w                                        = "Sem 1";
                    break;

                case "3":
                    w_w                                        = "Sem 2";
                    break;

                case "1":
                    w_w                                        = "Year";
                    break;
            }
        }
        else
        {
            switch (rbl_tri_selected.SelectedValue)
            {
                case "8":
                    w_w                                        = "Tri 1";
                    break;

                case "9":
                    w_w                                        = "Tri 2";
                    break;

                case "10":
                    w_w                                        = "Tri 3";
                    break;
            }
        }

        return w_w;
    }


    /// <summary>
    /// Today's date in the server's current culture short-date format.
    /// </summary>
    protected string ReportDate()
    {
        return System.DateTime.Now.ToShortDateString();
    }


    /// <summary>
    /// Returns cell spans for the two schedule cells: course rows (flag "0") give 1 and 3,
    /// study-hall rows give 3 and 1, so each pair spans four columns. A study-hall row at position
    /// 0 gets "3".
    /// </summary>
    protected string StudyHallColspan(int position, object shflag)
    {
        string w_w              = shflag.ToString();

        // Position 0 is the first cell; any other position gets the opposite span.
        if (position == 0)
        {
            if (w_w == "0")
            {
                return "1";
            }

            return "3";
        }

        if (w_w == "0")
        {
            return "3";
        }

        return "1";
    }


    /// <summary>
    /// Returns the day grid for course rows, or for study-hall rows the room-and-day text with its
    /// padding markers turned into non-breaking spaces.
    /// </summary>
    protected string StudyHallDescription(object shflag, object shdesc, object daygrid)
    {
        string w_dt    = shflag.ToString();
        string w_sh    = shdesc.ToString();
        string w_dg    = daygrid.ToString();

        // Flag "0" is set on every course row by the course query.
        if (w_dt == "0")
        {
            return w_dg;
        }

        return w_sh.Replace("^", "&nbsp;");
    }


    /// <summary>
    /// Returns the same markup on every call: it closes the current table and adds a paragraph that
    /// forces a printed page break after it. lct must still be numeric text for Convert.ToInt16.
    /// </summary>
    protected string PageHandling(object lct, object pt1, object pt2, object pt3)
    {
        Int16       w_w         =  Convert.ToInt16(lct.ToString());
        string      w_retval    =  "</table>" +
                                   "<p style=\"page-break-after:always\"></p>";

        return w_retval;
    }


    /// <summary>
    /// The report must run with isExport true first, because that fills the session keys that
    /// ExportFile_To_Text reads.
    /// </summary>
    protected void btn_Export_Click(object sender, System.EventArgs e)
    {

        RunSchedules(true);

        // The button is registered for full postbacks in Page_Load, so this response can carry a
        // file.
        PrireTia.Common.ExportFile_To_Text();

    }


    /// <summary>
    /// Flattens the report into one CSV row per schedule row, repeating the student fields on each,
    /// and stores the table and export settings in session for the shared export routine.
    /// </summary>
    private void CreateExportDataTable(DataSet ds_Schedules)
    {
        // Same 2021 cutoff as the course query for choosing which course number to export.
        Int16      world                 = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);

        // File name, delimiter, table and header count are read back from session by the export
        // step.
        Session["ExportFileName"]        = "Student_Schedules.csv";
        Session["ExportFileDelimiter"]   = ",";

        DataTable ResultsTable           = new DataTable();
        DataColumn dcol;

        dcol                             = new DataColumn();
        // Type.GetType("System.String") is typeof(string), so all fifteen columns are text.
        dcol.DataType                    = System.Type.GetType("System.String");
        dcol.ColumnName                  = "Stu Last Name";
        ResultsTable.Columns.Add(dcol);

        dcol                             = new DataColumn();
        dcol.DataType                    = System.Type.GetType("System.String");
        dcol.ColumnName                  = "Stu First Name";
        ResultsTable.Columns.Add(dcol);

        dcol                             = new DataColumn();
        dcol.DataType                    = System.Type.GetType("System.String");
        dcol.ColumnName                  = "Stu Middle Name";
        ResultsTable.Columns.Add(dcol);

        dcol                             = new DataColumn();
        dcol.DataType                    = System.Type.GetType("System.String");
        dcol.ColumnName                  = "Student ID";
        ResultsTable.Columns.Add(dcol);

        dcol                             = new DataColumn();
        dcol.DataType                    = System.Type.GetType("System.String");
        dcol.ColumnName                  = "Grade Level";
        ResultsTable.Columns.Add(dcol);

        dcol                             = new DataColumn();
        dcol.DataType                    = System.Type.GetType("System.String");
        dcol.ColumnName                  = "Term";
        ResultsTable.Columns.Add(dcol);

        dcol                             = new DataColumn();
        dcol.DataType                    = System.Type.GetType("System.String");
        dcol.ColumnName                  = "Period";
        ResultsTable.Columns.Add(dcol);

        dcol                             = new DataColumn();
        dcol.DataType                    = System.Type.GetType("System.String");
        dcol.ColumnName                  = "Course Num";
        ResultsTable.Columns.Add(dcol);

        dcol                             = new DataColumn();
        dcol.DataType                    = System.Type.GetType("System.String");
        dcol.ColumnName                  = "Course Name";
        ResultsTable.Columns.Add(dcol);

        dcol                             = new DataColumn();
        dcol.DataType                    = System.Type.GetType("System.String");
        dcol.ColumnName                  = "Section ID";
        ResultsTable.Columns.Add(dcol);

        dcol                             = new DataColumn();
        dcol.DataType                    = System.Type.GetType("System.String");
        dcol.ColumnName                  = "Days Met";
        ResultsTable.Columns.Add(dcol);

        dcol                             = new DataColumn();
        dcol.DataType                    = System.Type.GetType("System.String");
        dcol.ColumnName                  = "Teacher Num";
        ResultsTable.Columns.Add(dcol);

        dcol                             = new DataColumn();
        dcol.DataType                    = System.Type.GetType("System.String");
        dcol.ColumnName                  = "Teacher Name";
        ResultsTable.Columns.Add(dcol);

        dcol                             = new DataColumn();
        dcol.DataType                    = System.Type.GetType("System.String");
        dcol.ColumnName                  = "Room Num";
        ResultsTable.Columns.Add(dcol);

        dcol                             = new DataColumn();
        dcol.DataType                    = System.Type.GetType("System.String");
        dcol.ColumnName                  = "Room Name";
        ResultsTable.Columns.Add(dcol);

        // In export mode the student query grouped by StuRefNum, so each student is visited once.
        foreach (DataRow s in ds_Schedules.Tables[0].Rows)
        {
            // Select with an unquoted StuRefNum returns that student's rows from the sorted
            // schedule table, in its sorted order.
            foreach (DataRow r in ds_Schedules.Tables[1].Select("StuRefNum=" + s["StuRefNum"].ToString()))
            {
                DataRow newRow               = ResultsTable.NewRow();
                
                newRow["Stu Last Name"]      = s["LastName"].ToString();
                newRow["Stu First Name"]     = s["FirstName"].ToString();
                newRow["Stu Middle Name"]    = s["MiddleName"].ToString();
                newRow["Student ID"]         = s["StudentID"].ToString();
                newRow["Grade Level"]        = s["Grade"].ToString();
                newRow["Term"]               = r["TermName"].ToString();
                newRow["Period"]             = r["Period"].ToString();

                // Study-hall rows carry no course number, so their course, section, teacher and
                // room cells come out empty.
                if (world >= 2021)
                {
                    newRow["Course Num"]         = r["CourseNumDisplay"].ToString();     
                }
                else
                {
                    newRow["Course Num"]         = r["CourseNum"].ToString();    
                }

                newRow["Course Name"]        = r["CourseName"].ToString();
                newRow["Section ID"]         = r["Sections"].ToString();
                newRow["Days Met"]           = r["DaysGrid"].ToString();
                newRow["Teacher Num"]        = r["TeacherNumber"].ToString();
                newRow["Teacher Name"]       = r["Teacher"].ToString();
                newRow["Room Num"]           = r["RoomNumber"].ToString();
                newRow["Room Name"]          = r["Room"].ToString();

                ResultsTable.Rows.Add(newRow);

            }

        }

        // The table stays in session until the export routine reads it.
        Session["ExportFileDataTable"]     = ResultsTable;
        Session["ExportFileHeaderRowCount"]= "0"; // no headers desired
            
    }


    /// <summary>
    /// Builds the PDF through print_reference_cards_output, passing the master page's main content
    /// placeholder. The master page must contain a ContentPlaceHolder with that ID for the cast to
    /// succeed.
    /// </summary>
    protected void btn_print_Click(object sender, System.EventArgs e)
    {
        print_reference_cards_output pdf = new print_reference_cards_output();
        pdf.Do_reference_cards_ExportPDF((ContentPlaceHolder)Page.Master.FindControl("ContentPlaceHolder_main"));
    }


    /// <summary>
    /// Reads SortScheduleByPreference from the year-and-building admin table; with no rows it
    /// returns 0, which keeps the three-part grouping.
    /// </summary>
    protected int GetSemTriSortPreference()
    {
        int semTriSortPreference  = 0;

        string year_and_building_sysinfo_adminnfo = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_AdminInfo");
        DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable("" +
                "SELECT SortScheduleByPreference " +
                "FROM "+year_and_building_sysinfo_adminnfo);

        // Only the first row is used if the table holds more than one.
        if (dt.Rows.Count > 0)
        {
            semTriSortPreference = Convert.ToInt32(dt.Rows[0]["SortScheduleByPreference"].ToString());
        }

        return semTriSortPreference;
    }


    /// <summary>
    /// Shows the alternate ID with a label only when the building's state-reporting flag is 1 and
    /// an ID exists; otherwise it returns a non-breaking space so the cell does not collapse.
    /// </summary>
    protected string MARSSDisplay(object marss)
    {
        string marssdisplay                         = marss.ToString();

        if (Lic_Specs.CurrentBuildingSpecs().lic_StateRpting == 1)
        {
            if (marssdisplay.Length > 0)
            {
                return "MARSS - " + marssdisplay;
            }
            else
            {
                return "&nbsp;";
            }
        }
        else
        {
            return "&nbsp;";
        }
    }


    /// <summary>
    /// A six-character combination is split into three pairs, so "123456" becomes "Comb -
    /// 12-34-56"; other lengths are shown unchanged after the label, and empty text gives a
    /// non-breaking space.
    /// </summary>
    protected string LockerComboDisplay(object lockercombo)
    {
        string combodisplay                         = lockercombo.ToString();

        if (combodisplay.Length > 0)
        {
            if (combodisplay.Length == 6)
            {
                return "Comb - " + combodisplay.Substring(0, 2) + "-" + combodisplay.Substring(2, 2) + "-" + combodisplay.Substring(4, 2);
            }
            else
            {
                return "Comb - " + combodisplay;
            }
        }
        else
        {
            return "&nbsp;";
        }
    }


    /// <summary>
    /// Prefixes the heading only when the value has text; an empty value gives a non-breaking space
    /// instead.
    /// </summary>
    protected string DisplayOnlyIfNotBlank(string hdg, object txt)
    {
        string txtdisplay                           = txt.ToString();

        if (txtdisplay.Length > 0)
        {
            return hdg + txtdisplay;
        }
        else
        {
            return "&nbsp;";
        }
    }

}
