/*
 * Builds two reports about credit overrides on students' schedule grade rows for the current
 * building. The first lists students whose rows carry an earned or attempted credit override. The
 * second, "suggested" report lists weighted courses with neither override whose attendance add day
 * falls late in the term. Page_Load fills the term type and student selection controls.
 * GetSQLfilter, GetSQL_OrderBy and GetCurrentTermList turn the chosen mode, inputs and term into
 * SQL fragments that both search handlers append to their queries. Each handler links a parent
 * Students table to a child Schedules table by StuRefNum and binds nested repeaters from that
 * relation.
 */
using System;
using System.Data;
using System.Data.Sql;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Globalization;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using PrireTia;
using ElsaVo;
using NorleTro;
using ZENRETIXTerms;
using TelmeLio;
using ZENRETIXReport;
using AjaxControlToolkit;
using ZipUtil;

using Telerik.Web.UI;
using GalmeNia;

public partial class report_student_schedules_credit_override : System.Web.UI.Page
{
    /// <summary>
    /// Setup runs only on the first request, and later postbacks keep control state from view
    /// state. When the user is not logged into a district, the not-in-district panel is shown and
    /// setup continues below. Otherwise the in-district panel is shown and the method returns
    /// before any list is filled.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        ScriptManager scriptManager = ScriptManager.GetCurrent(this.Page);
        if (!Page.IsPostBack)
        {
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

            int siteID = 2;
            NorleTro.CurrentUserSettings.GetCurrentUserPriv(siteID);
            // set up the Term Types - also resets the TermTypes to default settings
            ddl_term_types.DataSource = ElsaVo.Courses.LoadTermTypes();
            ddl_term_types.DataValueField = "TermTypeID";
            ddl_term_types.DataTextField = "TermTypeDescription";
            ddl_term_types.DataBind();

            // Term type values 1 and 17 are removed after binding, so they can never be selected
            // and ManageTerms and GetCurrentTermList never receive them as a type.
            ddl_term_types.Items.Remove(ddl_term_types.Items.FindByValue("1"));
            ddl_term_types.Items.Remove(ddl_term_types.Items.FindByValue("17"));

            // ManageTerms reads ddl_term_types.SelectedItem, so it has to run after the bind and
            // the removals above, when the first remaining item is the selected one.
            ManageTerms();
            // Grade mode is the starting selection, so LoadSelect shows the grade placeholder and
            // fills both grade lists with their full range.
            rbl_select.SelectedValue = "G";
            LoadSelect();
            wc_students.Text = "";
        }
    }


    //
    // Student Select Methods
    //
    protected void LoadGrades()
    {
        // Both lists bind to the same DataTable. The from list starts at the first grade and the
        // to list at the last, so the default range spans every loaded grade. The GradeNumber
        // values become the list values that GetSQLfilter reads, and it treats any value
        // containing "K" as a kindergarten group.
        DataTable dt_grade_labels = NorleTro.Student.LoadGradesAllBuilding(false);

        ddl_grade_from.DataTextField = "Grade";
        ddl_grade_from.DataValueField = "GradeNumber";
        ddl_grade_from.DataSource = dt_grade_labels;
        ddl_grade_from.DataBind();
        ddl_grade_from.SelectedIndex = 0;

        ddl_grade_to.DataTextField = "Grade";
        ddl_grade_to.DataValueField = "GradeNumber";
        ddl_grade_to.DataSource = dt_grade_labels;
        ddl_grade_to.DataBind();
        ddl_grade_to.SelectedIndex = ddl_grade_to.Items.Count - 1;
    }


    protected void rbl_select_OnSelectedIndexChanged(object sender, EventArgs e)
    {
        LoadSelect();
    }


    /// <summary>
    /// Clicking a picked student removes that student from the list. ListItemCollection.Remove
    /// matches items by both value and text, so a new ListItem carrying the selected pair finds the
    /// existing entry.
    /// </summary>
    protected void lbox_student_sub_SelectedIndexChanged(object sender, EventArgs e)
    {
        ListItem itemToRemove = new ListItem();
        itemToRemove.Value = lbox_student_sub.SelectedItem.Value;
        itemToRemove.Text = lbox_student_sub.SelectedItem.Text;
        lbox_student_sub.Items.Remove(itemToRemove);
    }

    /// <summary>
    /// Shows exactly one of the four selection placeholders for the chosen mode and resets only
    /// that mode's inputs. "S" clears the student ID range, "R" empties the picked list, "G"
    /// rebinds the grades to the full range and "A" clears the advisor range. Inputs of hidden
    /// modes keep their old values, but GetSQLfilter only uses the active mode's inputs, so those
    /// leftovers do not affect the query. An unknown value changes nothing.
    /// </summary>
    protected void LoadSelect()
    {
        string selected = rbl_select.SelectedValue.ToString();

        switch (selected)
        {
            case "S":
                ph_sequential.Visible = true;
                txt_student_from.Text = "";
                txt_student_to.Text = "";
                ph_random.Visible = false;
                ph_grade.Visible = false;
                ph_advisor.Visible = false;
                txt_student_from.Focus();
                break;
            case "R":
                ph_sequential.Visible = false;
                ph_random.Visible = true;
                lbox_student_sub.Items.Clear();
                LoadStudents("", "");
                ph_grade.Visible = false;
                ph_advisor.Visible = false;
                wc_students.Focus();
                break;
            case "G":
                ph_sequential.Visible = false;
                ph_random.Visible = false;
                ph_grade.Visible = true;
                ph_advisor.Visible = false;
                LoadGrades();
                ddl_grade_from.Focus();
                break;
            case "A":
                ph_sequential.Visible = false;
                ph_random.Visible = false;
                ph_grade.Visible = false;
                ph_advisor.Visible = true;
                txt_advisor_from.Text = "";
                txt_advisor_to.Text = "";
                txt_advisor_from.Focus();
                break;
            default: break;
        }
    }
 
    //
    // Term Control Events
    //
    protected void ddl_term_types_SelectedIndexChanged(object sender, EventArgs e)
    {
        ManageTerms();
    }

    /// <summary>
    /// Each known term type shows only its own radio list (4 quarters, 2 semesters, 8 trimesters,
    /// 11 weeks, 35 summer), enables search and reads that list's code. Any other type leaves
    /// term_code at 0 for LoadTermDates. GetCurrentTermList repeats this type-to-list mapping, so
    /// the two switches must change together.
    /// </summary>
    protected void ManageTerms()
    {
        int term_type = Convert.ToInt32(ddl_term_types.SelectedItem.Value);
        int term_code = 0;

        switch (term_type)
        {
            case 4:
                rbl_Quarters.Visible = true;
                rbl_Semesters.Visible = false;
                rbl_Trimesters.Visible = false;
                rbl_Weeks.Visible = false;
                rbl_summer.Visible = false;
                btn_search.Enabled = true;
                // The radio list for the chosen type needs a selected item here, because
                // SelectedItem is null when nothing is selected.
                term_code = Convert.ToInt32(rbl_Quarters.SelectedItem.Value);
                break;
            case 2:
                rbl_Quarters.Visible = false;
                rbl_Semesters.Visible = true;
                rbl_Trimesters.Visible = false;
                rbl_Weeks.Visible = false;
                rbl_summer.Visible = false;
                btn_search.Enabled = true;
                term_code = Convert.ToInt32(rbl_Semesters.SelectedItem.Value);
                break;
            case 8:
                rbl_Quarters.Visible = false;
                rbl_Semesters.Visible = false;
                rbl_Trimesters.Visible = true;
                rbl_Weeks.Visible = false;
                rbl_summer.Visible = false;
                btn_search.Enabled = true;
                term_code = Convert.ToInt32(rbl_Trimesters.SelectedItem.Value);
                break;
            case 11:
                rbl_Quarters.Visible = false;
                rbl_Semesters.Visible = false;
                rbl_Trimesters.Visible = false;
                rbl_Weeks.Visible = true;
                rbl_summer.Visible = false;
                btn_search.Enabled = true;
                term_code = Convert.ToInt32(rbl_Weeks.SelectedItem.Value);
                break;
            case 35:
                rbl_Quarters.Visible = false;
                rbl_Semesters.Visible = false;
                rbl_Trimesters.Visible = false;
                rbl_Weeks.Visible = false;
                rbl_summer.Visible = true;
                btn_search.Enabled = true;
                term_code = Convert.ToInt32(rbl_summer.SelectedItem.Value);
                break;
            default: break;
        }

        //After selecting a term Load end Dates
        LoadTermDates(term_code);
    }


    /// <summary>
    /// This one handler serves all five term radio lists. It takes the code from whichever list
    /// raised the event, so it needs no term type switch.
    /// </summary>
    protected void TermChanged(Object sender, EventArgs e)
    {
        //get term_code
        string code_str = ((RadioButtonList)sender).SelectedValue;
        int term_code = Convert.ToInt32(code_str);

        //After selecting a term Load end Dates
        LoadTermDates(term_code);
    }


    /// <summary>
    /// One query fetches the chosen code together with code 1. Sorting TermCode descending puts the
    /// chosen term in row 0 and the code 1 row in row 1 whenever the chosen code is above 1. For
    /// example, term_code 5 returns rows for 5 and then 1. If row 0 has both dates empty, the
    /// labels show row 1's dates, and any date still empty shows "No Data.".
    /// </summary>
    protected void LoadTermDates(int term_code)
    {
        // The table name is derived from the current year and building, so the dates come from
        // that context's term table.
        string sysinfo_termdates_tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Sysinfo_TermDates");

        //
        //PULL BACK SEMESTER AND TERM DATE - could be differing lenght terms
        //
        DataTable term_set = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT " + 
                                                                    "DATE_FORMAT(StartDate, '%m/%d/%Y') AS StartDate , " + 
                                                                    "DATE_FORMAT(EndDate, '%m/%d/%Y') AS EndDate " +
                                                                    "FROM " + sysinfo_termdates_tablename + " " +
                                                                    "WHERE TermCode IN (1, " + term_code.ToString() + ") " + 
                                                                    "ORDER BY TermCode DESC;");

        string start_date = term_set.Rows[0]["StartDate"].ToString();
        string end_date = term_set.Rows[0]["EndDate"].ToString();

        // The fallback runs only when both dates are blank; a single blank date is displayed as it
        // is.
        if (start_date == "" && end_date == "")
        {
            //Semester's not defined - show full year dates instead
            start_date = term_set.Rows[1]["StartDate"].ToString();
            end_date = term_set.Rows[1]["EndDate"].ToString();
           
            if (start_date == "") start_date = "No Data.";
            if (end_date == "") end_date = "No Data.";
        }

        lbl_term_start_date_data.Text = start_date;
        lbl_term_end_date_data.Text = end_date;
        // The labels sit in an update panel, so it is refreshed explicitly to render the new dates
        // on an async postback.
        update_panel_search.Update();
    }

    // Only plain numbers go into the SQL text; anything else becomes NULL
    protected static string NumericOrNull(string value)
    {
        // Trimmed text passes only if it parses as a decimal with an optional leading sign and a
        // dot as the decimal point, under the invariant culture. Thousands separators, exponents
        // and inner spaces are rejected. For example, " 1203 " returns "1203" and "-4.5" returns
        // "-4.5", while "12a" or "" returns "NULL". A BETWEEN bound of NULL matches no rows. The
        // trimmed text is returned rather than the parsed number, so "007" stays "007".
        string trimmed = (value ?? "").Trim();
        decimal parsed;
        if (decimal.TryParse(trimmed, NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out parsed))
        {
            return trimmed;
        }
        return "NULL";
    }

    /// <summary>
    /// Returns a fragment starting with "AND" that is appended after each query's fixed WHERE
    /// conditions, or "" for an unknown mode. Inputs for all four modes are read, but only the
    /// active mode's values end up in the fragment.
    /// </summary>
    protected string GetSQLfilter()
    {
        //get grade filter
        string gr_from = ddl_grade_from.SelectedValue;
        string gr_to = ddl_grade_to.SelectedValue;

        //get seq filter
        string stu_from = NumericOrNull(txt_student_from.Text);
        string stu_to = NumericOrNull(txt_student_to.Text);

        //get advisor filter
        string adv_from = NumericOrNull(txt_advisor_from.Text);
        string adv_to = NumericOrNull(txt_advisor_to.Text);

        //get random filter
        string stu_val = "";
        string stu_lis = "";
        if (lbox_student_sub.Items.Count > 0)
        {
            for (int i = 0; i < lbox_student_sub.Items.Count; i++)
            {
                stu_val = lbox_student_sub.Items[i].Value;
                // Each picked StudentID passes through NumericOrNull, so a non-numeric value
                // appears as NULL in the IN list, which matches no student.
                stu_lis = stu_lis + NumericOrNull(stu_val) + ",";
            }

            //remove the trailing , to end the last set
            stu_lis = stu_lis.Remove(stu_lis.Length - 1, 1);
        }

        //Get report type
        string report_type = rbl_select.SelectedValue;

        //Set filter definition
        string filter = "";

        switch (report_type)
        {
            case "S":
                // Sequential mode also requires membership and excludes Grade 98, besides the
                // StudentID range.
                filter = "AND s.IsMember = 1 AND s.Grade != 98 AND s.StudentID BETWEEN " + stu_from + " AND " + stu_to + " ";
                break;
            case "R":
                filter = "AND s.StudentID IN (" + stu_lis + ") ";
                break;
            case "G":
                filter = "AND s.IsMember = 1 ";

                // For a value containing "K", Substring(1, 1) takes the single character after the
                // first, for example "2" from "K2". Students in a kindergarten group are matched
                // with Grade 0 plus their KindergartenGroup.
                if (gr_from.Contains("K") && gr_to.Contains("K"))
                {
                    string kg_from = gr_from.Substring(1, 1);
                    string kg_to = gr_to.Substring(1, 1);

                    // A to-group of 0 with a nonzero from-group is handled as group 0 plus groups
                    // kg_from through 6. For example, "K4" to "K0" matches groups 0, 4, 5 and 6 at
                    // Grade 0.
                    if (kg_from != "0" && kg_to == "0")
                    {
                        filter = filter + "AND (s.KindergartenGroup = 0 OR s.KindergartenGroup BETWEEN " + kg_from + " AND 6) AND s.Grade = 0 ";
                    }
                    else
                    {
                        // Otherwise the groups form a plain range. For example, "K1" to "K3"
                        // matches groups 1 to 3, and "K0" to "K2" matches groups 0 to 2, all at
                        // Grade 0.
                        filter = filter + "AND s.KindergartenGroup BETWEEN " + kg_from + " AND " + kg_to + " AND s.Grade = 0 ";
                    }
                }
                else if(gr_from.Contains("K") && !gr_to.Contains("K"))
                {
                    string kg_from = gr_from.Substring(1, 1);

                    if(kg_from != "0")
                    {
                        filter = filter + "AND (((s.KindergartenGroup BETWEEN " + kg_from + " AND 6 AND s.Grade = 0) OR (s.KindergartenGroup = 0 AND s.Grade = 0)) OR (s.Grade BETWEEN 1 AND " + gr_to + ")) ";
                    }
                    else
                    {
                        filter = filter + "AND ((s.KindergartenGroup = " + kg_from + " AND s.Grade = 0) OR (s.Grade BETWEEN 1 AND " + gr_to + ")) ";
                    }
                }
                else
                {
                    // Every other pair lands here. The grade values come from the bound list and
                    // go into the SQL without NumericOrNull.
                    filter = filter + "AND s.Grade BETWEEN " + gr_from + " AND " + gr_to + " ";
                }

                break;
            case "A":
                // Advisor mode filters on the Homeroom range, with the same membership and Grade
                // 98 exclusions as sequential mode.
                filter = "AND s.IsMember = 1 AND s.Grade != 98 AND s.Homeroom BETWEEN " + adv_from + " AND " + adv_to + " ";
                break;
            default: break;
        }

        return filter;
    }


    /// <summary>
    /// Builds the ORDER BY clause that pairs with GetSQLfilter's mode. In the name sorts, the
    /// doubled quotes produce a SQL literal of one apostrophe, which REPLACE strips from LastName,
    /// so O'Neil sorts as ONeil. Grade and advisor modes group by Grade or Homeroom before the
    /// names.
    /// </summary>
    protected string GetSQL_OrderBy()
    {
        //get grade filter
        string gr_from = ddl_grade_from.SelectedValue;
        string gr_to = ddl_grade_to.SelectedValue;

        //get seq filter
        string stu_from = txt_student_from.Text;
        string stu_to = txt_student_to.Text;

        //get advisor filter
        string adv_from = txt_advisor_from.Text;
        string adv_to = txt_advisor_to.Text;

        //get random filter
        string stu_val = "";
        string stu_lis = "";
        if (lbox_student_sub.Items.Count > 0)
        {
            for (int i = 0; i < lbox_student_sub.Items.Count; i++)
            {
                stu_val = lbox_student_sub.Items[i].Value;
                stu_lis = stu_lis + NumericOrNull(stu_val) + ",";
            }
            stu_lis = stu_lis.Remove(stu_lis.Length - 1, 1);
        }

        //Get report type
        string report_type = rbl_select.SelectedValue;

        //Set filter definition
        string order_by = "";

        switch (report_type)
        {
            case "S":
                order_by = "ORDER BY REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName ";
                break;
            case "R":
                // FIND_IN_SET returns the 1-based position of StudentID in the picked list string.
                // For example, with "300,120", student 300 sorts before 120, so the report follows
                // the order in which students were picked.
                order_by = "ORDER BY FIND_IN_SET(s.StudentID, '" + stu_lis + "') ";
                break;
            case "G":
                order_by = "ORDER BY s.Grade, REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName ";

                break;
            case "A":
                order_by = "ORDER BY s.Homeroom, REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName ";
                break;
            default: break;
        }

        return order_by;
    }

    /// <summary>
    /// Runs two queries with the same joins and filters. The outer query returns one row per
    /// student who has at least one override row in the current building and the overlapping terms.
    /// The inner query returns each overriding course row. Because the inner query's conditions
    /// include all of the outer one's, each child row's StuRefNum also appears among the parents.
    /// Both queries exclude TermCode 0 or null, Period 255 or null, and blank names.
    /// </summary>
    protected void btn_search_Click(object sender, EventArgs e)
    {
        //------------------------
        //Query for Existing Schedule
        //------------------------

        //
        // Table Names
        // 
        string students_table = SqlTableDefinitions.GetAYearTablename("Students");
        string teachers_table = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers");
        string static_terms_table = "Static_Terms";
        string schedule_grades_table = SqlTableDefinitions.GetAYearTablename("ScheduleGrades");
        string courses_table = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");
        string course_sections_table = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections");

        //
        // Get Year
        //
        short cur_year_val = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);

        //get school day
        DateTime toDay = DateTime.Now;
        string school_day = toDay.Date.ToString("yyyy-MM-dd");

        // The selected term expands to every overlapping code. For example, code 11 gives "AND
        // cs.TermCode IN (1,2,4,8,11,17,18,19,21,25,28,34)".
        string termcode_filter = "AND cs.TermCode IN (" + GetCurrentTermList() + ")";

        //////
        ////// SQL to Load the students that have credit overrides
        //////
        string outer_sql = "SELECT DISTINCT s.StuRefNum , s.StudentID , s.Grade , " +
                           "CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS FullName " +
                           "FROM " + schedule_grades_table + " sg " +
                           "JOIN " + students_table + " s " +
                           "ON sg.StuRefNum = s.StuRefNum " +
                           "JOIN " + course_sections_table + " cs " +
                           "ON sg.Courses = cs.CourseNum AND sg.Sections = cs.SectionID " +
                           "JOIN " + courses_table + " c " +
                           "ON cs.CourseNum = c.CourseNum " +
                           "LEFT JOIN " + static_terms_table + " st " +
                           "ON cs.TermCode = st.TermCode " +
                           "WHERE s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + " " +
                           "AND cs.TermCode <> 0 AND cs.TermCode IS NOT NULL AND cs.Period <> 255 " +
                           "AND cs.Period IS NOT NULL AND s.LastName <> '' AND s.FirstName <> '' " +
			               "AND (sg.CreditsEarnedOverride IS NOT NULL OR sg.CreditsAttemptedOverride IS NOT NULL) " +
                           GetSQLfilter() +
                           termcode_filter + " " +
                           GetSQL_OrderBy() + ";";

        //Pull back table
        DataTable in1 = TelmeLio.DataAccess.RunSqlQuerywithDataTable(outer_sql);

        // Schedules Sub Table
        string sql_sub = "SELECT sg.StuRefNum ";
        // Course labels use UserCourseID when the session year is at or above the threshold and
        // CourseNum below it. The rest of the label is the same in both branches.
        if (cur_year_val >= 2021)
        {
            sql_sub += ", CONCAT(c.UserCourseID, ' ', c.CourseName, ' ', st.TermCodeDescShort, ' P', CAST(IFNULL(cs.Period, 0) AS CHAR)" + //Course Name and Period
                             ", ' - ', t.teacher) AS CourseSectionName ";
        }
        else
        {
            sql_sub += ", CONCAT(c.CourseNum, ' ', c.CourseName, ' ', st.TermCodeDescShort, ' P', CAST(IFNULL(cs.Period, 0) AS CHAR)" + //Course Name and Period
                             ", ' - ', t.teacher) AS CourseSectionName ";
        }
        // FORMAT(x, 3) renders three decimals, so a weight of 0.5 shows as 0.500. IFNULL makes the
        // override that is not set display as 0.000 when only the other one is present.
        sql_sub += ", FORMAT(c.Weight,3) As CourseCredits " + //course credits
                             ", FORMAT(IFNULL(sg.CreditsEarnedOverride,0),3) AS CreditsEarnedOverride " + 
                             ", FORMAT(IFNULL(sg.CreditsAttemptedOverride,0),3) AS CreditsAttemptedOverride " +
                       "FROM " + schedule_grades_table + " sg " +
                       "JOIN " + students_table + " s " +
                       "ON sg.StuRefNum = s.StuRefNum " +
                       "JOIN " + course_sections_table + " cs " +
                       "ON sg.Courses = cs.CourseNum AND sg.Sections = cs.SectionID " +
                       "JOIN " + courses_table + " c " +
                       "ON cs.CourseNum = c.CourseNum " +
                       "LEFT JOIN " + teachers_table + " t " +
                       "ON cs.Teacher = t.TeacherNumber " +
                       "JOIN " + static_terms_table + " st " +
                       "ON cs.TermCode = st.TermCode " +
                       "WHERE s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + " " +
                       "AND cs.TermCode <> 0 AND cs.TermCode IS NOT NULL AND cs.Period <> 255 " +
                       "AND cs.Period IS NOT NULL AND s.LastName <> '' AND s.FirstName <> '' " +
                       "AND (sg.CreditsEarnedOverride IS NOT NULL OR sg.CreditsAttemptedOverride IS NOT NULL) " +
                       GetSQLfilter() +
                       termcode_filter +
                       " ORDER BY FIND_IN_SET(IFNULL(cs.TermCode, 0), " +
                          "'2,4,5,8,11,12,9,13,14,3,6,7,10,15,16,1,17,0,35'), " +
                          "cs.Period, c.CourseName;";

        // Child rows are sorted by each TermCode's position in the fixed FIND_IN_SET list, so code
        // 2 comes first and 35 last. Codes not in the list get position 0 and sort ahead of them.
        // Ties are broken by period, then course name.
        DataTable in2 = TelmeLio.DataAccess.RunSqlQuerywithDataTable(sql_sub);

        //
        // Create Repeater
        //
        DataSet ds = new DataSet();

        ds.Tables.Add(in1);
        ds.Tables[0].TableName = "Students";
        ds.Tables.Add(in2);
        ds.Tables[1].TableName = "Schedules";

        // The relation name "StuRefNum" is the name rpt_students_ItemDataBound passes to
        // CreateChildView, so the two must match. Passing false creates no constraints, so
        // duplicate parent keys or unmatched child rows do not throw.
        DataRelation rel_key = new DataRelation("StuRefNum", ds.Tables[0].Columns["StuRefNum"], ds.Tables[1].Columns["StuRefNum"], false);
        ds.Relations.Add(rel_key);

        // Binding the parent view raises rpt_students_ItemDataBound once per student row, and that
        // handler fills the nested course repeater.
        rpt_students.DataSource = ds.Tables[0].DefaultView;
        rpt_students.DataBind();

        //print out the report in the HTML section
        update_panel_data.Update();
    }

    /// <summary>
    /// Lists weighted courses (c.Weight &gt; 0) with neither override, joined to attendance rows
    /// that have an add code. It keeps only rows whose attendance day lies between days_late school
    /// days after the term start and the term end. A single query feeds both tables: the rows
    /// themselves become Schedules, and a distinct projection of them becomes Students.
    /// </summary>
    protected void btn_search_suggested_Click(object sender, EventArgs e)
    {
        //Query for Suggested Schedule

        // 
        // Table Names
        // 
        string students_table = SqlTableDefinitions.GetAYearTablename("Students");
        string teachers_table = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers");
        string static_terms_table = "Static_Terms";
        string schedule_grades_table = SqlTableDefinitions.GetAYearTablename("ScheduleGrades");
        string courses_table = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");
        string course_sections_table = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections");
        string attendance_table = SqlTableDefinitions.GetAYearTablename("Attendance_View");
        string day_names_table = SqlTableDefinitions.GetAYearTablename("DayNames");

        string state_abbrev = Lic_Specs.GetABuildingSpecsByIndex(0).lic_State;
        string attendance_add_table = RalraTo.Attendance_thread_safe.GetAttendanceAddCodesTableNameByState(state_abbrev);
        string attendance_drop_table = RalraTo.Attendance_thread_safe.GetAttendanceDropCodesTableNameByState(state_abbrev);

        //get school day
        DateTime toDay = DateTime.Now;
        string school_day = toDay.Date.ToString("yyyy-MM-dd");

        string sysinfo_termdates_tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Sysinfo_TermDates");

        // The code 1 dates are read once and used for any row whose term has no dates. Rows[0]
        // requires that a code 1 row exists.
        DataTable fy_term_set = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT " +
                                                                            "DATE_FORMAT(StartDate, '%m/%d/%Y') AS StartDate , " +
                                                                            "DATE_FORMAT(EndDate, '%m/%d/%Y') AS EndDate " +
                                                                            "FROM " + sysinfo_termdates_tablename + " " +
                                                                            "WHERE TermCode = 1;");
        string fy_start_date = fy_term_set.Rows[0]["StartDate"].ToString();
        string fy_end_date = fy_term_set.Rows[0]["EndDate"].ToString();

        // txt_days_late must hold a whole number; text such as "" or "2.5" makes Convert.ToInt32
        // throw a FormatException.
        int days_late = Convert.ToInt32(txt_days_late.Text);

        string termcode_filter = "AND cs.TermCode IN (" + GetCurrentTermList() + ")";

        //Get Suggested Data
        DataTable dt_suggested = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT s.StuRefNum , s.StudentID , s.Grade , " +
                                                                             "CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS FullName , " +
                                                                             "CONCAT(c.CourseNum, ' ', c.CourseName, ' ', st.TermCodeDescShort, ' P', CAST(IFNULL(cs.Period, 0) AS CHAR)" + //Course Name and Period
                                                                               ", ' - ', t.teacher) AS CourseSectionName , " +
                                                                             "FORMAT(c.Weight,3) As CourseCredits , " + //course credits
                                                                             "a.DayNumber , " +
                                                                             "DATE_FORMAT(d.DayDate, '%m/%d/%Y') AS StudentAddDate , " +
                                                                             "DATE_FORMAT(td.StartDate, '%m/%d/%Y') AS TermStartDate , " +
                                                                             "DATE_FORMAT(td.EndDate, '%m/%d/%Y') AS TermEndDate " +
                                                                             "FROM " + students_table + " s " +
                                                                             "JOIN " + schedule_grades_table + " sg " +
                                                                             "ON s.StuRefNum = sg.StuRefNum " +
                                                                             "JOIN " + attendance_table + " a " +
                                                                             "ON a.StuRefNum = s.StuRefNum " +
                                                                             "JOIN " + day_names_table + " d " +
                                                                             "ON a.DayNumber = d.DayNumber " +
                                                                             "JOIN " + course_sections_table + " cs " +
                                                                             "ON sg.Courses = cs.CourseNum AND sg.Sections = cs.SectionID " +
                                                                             "JOIN " + courses_table + " c " +
                                                                             "ON c.CourseNum = cs.CourseNum " +
                                                                             "JOIN " + static_terms_table + " st " +
                                                                             "ON cs.TermCode = st.TermCode " +
                                                                             "JOIN " + sysinfo_termdates_tablename + " td " +
                                                                             "ON cs.TermCode = td.TermCode " +
                                                                             "LEFT JOIN " + teachers_table + " t " +
                                                                             "ON cs.Teacher = t.TeacherNumber " +
                                                                             "WHERE s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + " " +
                                                                             "AND s.LastName <> '' AND s.FirstName <> '' " + 
                                                                             GetSQLfilter() +
                                                                             "AND (sg.CreditsEarnedOverride IS NULL AND sg.CreditsAttemptedOverride IS NULL) " +
                                                                             "AND cs.TermCode <> 0 AND cs.TermCode IS NOT NULL AND cs.Period <> 255 " +
                                                                             "AND cs.Period IS NOT NULL AND a.AddCode IS NOT NULL AND c.Weight > 0 " +
                                                                             termcode_filter + " " +
                                                                             GetSQL_OrderBy() + ", " +
                                                                             "FIND_IN_SET(IFNULL(cs.TermCode, 0), " +
                                                                                "'2,4,5,8,11,12,9,13,14,3,6,7,10,15,16,1,17,0,35'), " +
                                                                                "cs.Period, " +
                                                                                "c.CourseName; ");

        //When you add a course midsemester, if those courses end midsemester can you go back and add the outstanding FY or Semester.
        for (int x = 0; x < dt_suggested.Rows.Count; x++)
        {
            var start_date_term = dt_suggested.Rows[x]["TermStartDate"].ToString();
            var end_date_term = dt_suggested.Rows[x]["TermEndDate"].ToString();

            // When both term dates are blank, the code 1 range is written into the row as well, so
            // the displayed term dates match the range used for filtering.
            if(start_date_term == "" && end_date_term == "")
            {
                dt_suggested.Rows[x]["TermStartDate"] = fy_start_date;
                start_date_term = fy_start_date;

                dt_suggested.Rows[x]["TermEndDate"] = fy_end_date;
                end_date_term = fy_end_date;
            }
            // Both term dates are converted to school day numbers so they can be compared with the
            // attendance DayNumber.
            int start_date = PrireTia.Common.FindClosestDayNumber(start_date_term, false);
            int end_date = PrireTia.Common.FindClosestDayNumber(end_date_term, false);
            int att_day = Convert.ToInt32(dt_suggested.Rows[x]["DayNumber"]);

            //remove rows added before the late cutoff or after the term end
            if(att_day < (start_date+days_late) || att_day > end_date)
            {
                // For example, with a start day of 20, days_late 10 and an end day of 60, an add
                // day of 25 is removed, days 30 through 60 are kept and day 61 is removed. The
                // AcceptChanges call after the loop runs before the copy, so the parent list is
                // built from the rows that remain.
                dt_suggested.Rows[x].Delete();
            }
        }

        //force the edit
        dt_suggested.AcceptChanges();

        //Distinct Table
        DataTable dt_suggested_distinct = dt_suggested.Copy();
        // The parent list is made from a copy of the filtered rows, using the name, StuRefNum,
        // StudentID, grade and add date columns. StuRefNum must be among them for the relation
        // below. A parent row's child view still returns every remaining row for that StuRefNum,
        // whatever its add date.
        dt_suggested_distinct = Common_thread_safe.SelectDistinct(dt_suggested_distinct, new string[] { "FullName", "StuRefNum" , "StudentID", "Grade" , "StudentAddDate" });

        //
        // Create Repeater
        //
        DataSet ds_suggested = new DataSet();

        ds_suggested.Tables.Add(dt_suggested_distinct);
        ds_suggested.Tables[0].TableName = "Students";
        ds_suggested.Tables.Add(dt_suggested);
        ds_suggested.Tables[1].TableName = "Schedules";

        // This relation uses the same name that rpt_students_suggested_ItemDataBound passes to
        // CreateChildView, again without constraints.
        DataRelation rel_key_suggested = new DataRelation("StuRefNum", ds_suggested.Tables[0].Columns["StuRefNum"], ds_suggested.Tables[1].Columns["StuRefNum"], false);
        ds_suggested.Relations.Add(rel_key_suggested);

        rpt_students_suggested.DataSource = ds_suggested.Tables[0].DefaultView;
        rpt_students_suggested.DataBind();

        //print out the report in the HTML section
        update_panel_data_suggested.Update();
    }

    //DataSet out data to HTML
    protected void rpt_students_ItemDataBound(Object Sender, RepeaterItemEventArgs e)
    {
        // For each data item, binds the nested rpt_courses repeater to that student's Schedules
        // rows through the "StuRefNum" relation. Items.Count counts the data items already
        // created, and by the time the footer is bound that is all of them. So lbl_no_data becomes
        // visible only when the student list was empty.
        Repeater rep_focus = (Repeater)Sender;

        if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
        {
            DataView child_view = ((DataRowView)e.Item.DataItem).CreateChildView("StuRefNum");

            ((Repeater)e.Item.FindControl("rpt_courses")).DataSource = child_view;
            ((Repeater)e.Item.FindControl("rpt_courses")).DataBind();
        }

        if (rep_focus.Items.Count < 1)
        {
            if (e.Item.ItemType == ListItemType.Footer)
            {
                Label lbl_focus = (Label)e.Item.FindControl("lbl_no_data");
                lbl_focus.Visible = true;
            }
        }
    }

    //DataSet out data to HTML
    protected void rpt_students_suggested_ItemDataBound(Object Sender, RepeaterItemEventArgs e)
    {
        // Mirrors rpt_students_ItemDataBound for the suggested report. It binds
        // rpt_courses_suggested to each student's child rows and shows the footer's lbl_no_data
        // only when no student rows were bound.
        Repeater rep_focus = (Repeater)Sender;

        if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
        {
            DataView child_view = ((DataRowView)e.Item.DataItem).CreateChildView("StuRefNum");

            ((Repeater)e.Item.FindControl("rpt_courses_suggested")).DataSource = child_view;
            ((Repeater)e.Item.FindControl("rpt_courses_suggested")).DataBind();
        }

        if (rep_focus.Items.Count < 1)
        {
            if (e.Item.ItemType == ListItemType.Footer)
            {
                Label lbl_focus = (Label)e.Item.FindControl("lbl_no_data");
                lbl_focus.Visible = true;
            }
        }
    }

    /// <summary>
    /// Passes the limit clause text and the search expression straight through to the student name
    /// loader for the current building.
    /// </summary>
    protected DataTable LoadStudents(string limit, string expression)
    {
        //get students
        return NorleTro.Student.LoadStudentNamesBuilding(true, limit, expression, true, true);
    }

    protected void wc_student_ItemsRequested(object sender, RadComboBoxItemsRequestedEventArgs e)
    {
        // Builds the clause "LIMIT 150", so each request returns at most 150 matches for the typed
        // text. The typed text is passed through StringCleaner before the search.
        string limit = "LIMIT " + ((short?)150).ToString();

        DataTable dt_res_students = LoadStudents(limit, GalmeNia.Common_thread_safe.StringCleaner(e.Text));

        wc_students.DataTextField = "FullName";
        wc_students.DataValueField = "StudentID";
        wc_students.DataSource = dt_res_students;
        wc_students.DataBind();
    }

    
    /// <summary>
    /// Appends the chosen student to the picked list, using the combo's StudentID value and its
    /// display text, for use by the "R" filter and sort. Picking the same student twice adds two
    /// entries, and both end up in the IN list and the FIND_IN_SET string. The combo is then
    /// cleared and refocused for the next pick.
    /// </summary>
    protected void wc_students_SelectedIndexChanged(object o, RadComboBoxSelectedIndexChangedEventArgs e)
    {
        string student_ref_num = wc_students.SelectedValue;

        //Add to list of student
        if (student_ref_num != "")
        {
            ListItem item = new ListItem();
            item.Value = student_ref_num;
            item.Text = wc_students.Text;
            lbox_student_sub.Items.Add(item);
            lbox_student_sub.DataBind();
        }

        wc_students.Text = "";
        wc_students.Focus();
    }

    /// <summary>
    /// Uses the same type-to-radio-list mapping as ManageTerms to get the selected code, then
    /// returns a fixed comma list of codes for SQL IN clauses. For example, code 4 gives
    /// "1,2,4,8,11,12,17,18,19,21,25,28,29,34".
    /// </summary>
    protected string GetCurrentTermList()
    {
        int term_type = Convert.ToInt32(ddl_term_types.SelectedItem.Value);
        int term_code = 0;
        switch (term_type)
        {
            case 4:
                term_code = Convert.ToInt32(rbl_Quarters.SelectedItem.Value);
                break;
            case 2:
                term_code = Convert.ToInt32(rbl_Semesters.SelectedItem.Value);
                break;
            case 8:
                term_code = Convert.ToInt32(rbl_Trimesters.SelectedItem.Value);
                break;
            case 11:
                term_code = Convert.ToInt32(rbl_Weeks.SelectedItem.Value);
                break;
            case 35:
                term_code = Convert.ToInt32(rbl_summer.SelectedItem.Value);
                break;
            default: break;
        }

        // Term codes that overlap the selected term
        // FN-4885: Credit Override filter to include earned SUMMER credits.
        string term_list = "";
        // Codes 1 and 17 give every code from 1 to 34. Each list for codes 2 through 16 contains
        // the code itself plus 1, 17, 18 and 34, and none of them contains 35. Code 35 gives only
        // "35". Any other code, including 0 from an unknown type, returns "".
        switch (term_code)
        {
            case 1:
            case 17:
                term_list = "1,2,3,4,5,6,7,8,9,10,11,12,13,14,15,16,17,18,19,20,21,22,23,24,25,26,27,28,29,30,31,32,33,34";
                break;
            case 2:
                term_list = "1,2,4,5,8,9,11,12,13,17,18,19,21,22,25,26,28,29,30,34";
                break;
            case 3:
                term_list = "1,3,6,7,9,10,14,15,16,17,18,20,23,24,26,27,31,32,33,34";
                break;
            case 4:
                term_list = "1,2,4,8,11,12,17,18,19,21,25,28,29,34";
                break;
            case 5:
                term_list = "1,2,5,8,9,12,13,17,18,19,22,25,26,29,30,34";
                break;
            case 6:
                term_list = "1,3,6,9,10,14,15,17,18,20,23,26,27,31,32,34";
                break;
            case 7:
                term_list = "1,3,7,10,15,16,17,18,20,24,33,34";
                break;
            case 8:
                term_list = "1,2,4,5,8,11,12,17,18,19,21,22,25,28,29,34";
                break;
            case 9:
                term_list = "1,2,3,5,6,9,13,14,17,18,19,22,23,26,27,30,31,34";
                break;
            case 10:
                term_list = "1,3,6,7,10,15,16,17,18,20,23,24,27,32,33,34";
                break;
            case 11:
                term_list = "1,2,4,8,11,17,18,19,21,25,28,34";
                break;
            case 12:
                term_list = "1,2,4,5,8,12,17,18,19,21,22,25,29,34";
                break;
            case 13:
                term_list = "1,2,5,9,13,17,18,19,22,26,30,34";
                break;
            case 14:
                term_list = "1,3,6,9,14,17,18,20,23,26,31,34";
                break;
            case 15:
                term_list = "1,3,6,7,10,15,17,18,20,23,24,27,32,34";
                break;
            case 16:
                term_list = "1,3,7,10,16,17,18,20,24,27,33,34";
                break;
            case 35:
                term_list = "35";
                break;
            default: break;
        }
        return term_list;
    }
}
