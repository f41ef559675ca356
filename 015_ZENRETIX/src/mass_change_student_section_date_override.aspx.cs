/*
 * Lets a district user pick one student and a term, then writes start and end override dates for
 * two date spans onto every course section that student has in that term. On first load the page
 * checks the district login, binds the term types, wires a client-side date check onto the four
 * date boxes and defaults to the random selection mode. The term-type dropdown and the term radio
 * lists feed GetTermCode, which both LoadStudentSectionsForTerm and btn_update_Click call, so the
 * summary repeater and the UPDATE work on the same term. The student comes from a load-on-demand
 * combo box, and the summary is rebuilt after each change of student, term or dates. The selection
 * modes also drive GetSQLfilter and GetSQL_OrderBy, which build WHERE and ORDER BY fragments for
 * each mode.
 */
#region Usings

using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using TelmeLio;

using Telerik.Web.UI;
using System.Data.SqlClient;

using MySql.Data.MySqlClient;

using System.Net.Mail;


#endregion using

public partial class mass_change_student_section_date_override : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {

        System.Web.UI.ScriptManager sCurrent = System.Web.UI.ScriptManager.GetCurrent(Page);

        // Setup runs only on the first request; postbacks are handled by the event methods below.
        if (!Page.IsPostBack)
        {

            // Without a district login the page shows only the not-in-district panel and returns
            // here, so none of the lists below are bound.
            if (!Lic_Specs.LoggedIntoDistrict())
            {
                pnl_notindistrict.Visible = true;
                pnl_indistrict.Visible = false;
                return;
            }
            else
            {
                pnl_notindistrict.Visible = false;
                pnl_indistrict.Visible = true;
            }

            CurrentUserSettings.GetCurrentUserPriv(2);




            // Term types are bound first, then the items with values 1 and 17 are removed so they
            // can't be chosen.
            ddl_term_types.DataSource = ElsaVo.Courses.LoadTermTypes();
            ddl_term_types.DataValueField = "TermTypeID";
            ddl_term_types.DataTextField = "TermTypeDescription";
            ddl_term_types.DataBind();
            ddl_term_types.Items.Remove(ddl_term_types.Items.FindByValue("1"));
            ddl_term_types.Items.Remove(ddl_term_types.Items.FindByValue("17"));

            // Client IDs are read because the rendered ids of server controls can differ from
            // their server names. Each of the four boxes passes all four ids to MakeSureDate on
            // blur, so the script sees both date spans whichever box lost focus.
            var cid_start_1 = txt_start_date_override.ClientID.ToString();
            var cid_end_1 = txt_end_date_override.ClientID.ToString();
            var cid_start_2 = txt_start_date_override_span_2.ClientID.ToString();
            var cid_end_2 = txt_end_date_override_span_2.ClientID.ToString();

            {
                txt_start_date_override.Attributes.Add("onblur", "return MakeSureDate('" + cid_start_1 + "', '" + cid_end_1 + "', '" + cid_start_2 + "', '" + cid_end_2 + "');");
                txt_end_date_override.Attributes.Add("onblur", "return MakeSureDate('" + cid_start_1 + "', '" + cid_end_1 + "', '" + cid_start_2 + "', '" + cid_end_2 + "');");
                txt_start_date_override_span_2.Attributes.Add("onblur", "return MakeSureDate('" + cid_start_1 + "', '" + cid_end_1 + "', '" + cid_start_2 + "', '" + cid_end_2 + "');");
                txt_end_date_override_span_2.Attributes.Add("onblur", "return MakeSureDate('" + cid_start_1 + "', '" + cid_end_1 + "', '" + cid_start_2 + "', '" + cid_end_2 + "');");
            }

            // ManageTerms runs after the term types are bound, so the radio list for the selected
            // type is shown and its term dates load.
            ManageTerms();

            // Random mode is the default. The update button stays disabled until
            // wc_students_SelectedIndexChanged receives a non-empty student.
            rbl_select.SelectedValue = "R";
            LoadSelect();

            wc_students.Text = "";
            btn_update.Enabled = false;
        }

    }

    /// <summary>
    /// Both grade lists bind to the same table. The from list starts at its first item and the to
    /// list at its last, so the default range spans every grade the table returns.
    /// </summary>
    protected void LoadGrades()
    {
        DataTable dw = NorleTro.Student.LoadGradesAllBuilding(false);

        ddl_grade_from.DataTextField = "Grade";
        ddl_grade_from.DataValueField = "GradeNumber";
        ddl_grade_from.DataSource = dw;
        ddl_grade_from.DataBind();
        ddl_grade_from.SelectedIndex = 0;

        ddl_grade_to.DataTextField = "Grade";
        ddl_grade_to.DataValueField = "GradeNumber";
        ddl_grade_to.DataSource = dw;
        ddl_grade_to.DataBind();
        ddl_grade_to.SelectedIndex = ddl_grade_to.Items.Count - 1;
    }

    protected void rbl_select_OnSelectedIndexChanged(object sender, EventArgs e)
    {
        LoadSelect();
    }

    /// <summary>
    /// Each mode code (S, R, G, A) makes exactly one of the four placeholders visible and hides the
    /// other three. Any other value leaves visibility unchanged. The S and A cases also clear their
    /// range boxes so an old range is not carried into the new mode.
    /// </summary>
    protected void LoadSelect()
    {
        string selection = rbl_select.SelectedValue.ToString();

        switch (selection)
        {
            case "S":
                // Make Sequential visible.
                ph_sequential.Visible = true;

                // Clear the ID numbers.
                txt_student_from.Text = "";
                txt_student_to.Text = "";

                // Make Random not visible.
                ph_random.Visible = false;

                // Make Grades not visible.
                ph_grade.Visible = false;

                // Make Advisors not visible.
                ph_advisor.Visible = false;

                // Focus on Start ID number.
                txt_student_from.Focus();

                break;

            case "R":
                // Make Sequential not visible.
                ph_sequential.Visible = false;

                // Make Random visible.
                ph_random.Visible = true;

                // LoadStudents is called with an empty limit and an empty search expression.
                LoadStudents("", "");
                wc_students.Focus();

                // Make Grades not visible.
                ph_grade.Visible = false;

                // Make Advisors not visible.
                ph_advisor.Visible = false;

                break;

            case "G":
                // Make Sequential not visible.
                ph_sequential.Visible = false;

                // Make Random not visible.
                ph_random.Visible = false;

                // Make Grades visible.
                ph_grade.Visible = true;

                // Make Advisors not visible.
                ph_advisor.Visible = false;

                // Grades are rebound each time G is chosen, which resets the range to the first
                // and last grade.
                LoadGrades();
                ddl_grade_from.Focus();

                break;

            case "A":
                // Make Sequential not visible.
                ph_sequential.Visible = false;

                // Make Random not visible.
                ph_random.Visible = false;

                // Make Grades not visible.
                ph_grade.Visible = false;

                // Make Advisors visible.
                ph_advisor.Visible = true;

                // Clear the advisor Homerooms.
                txt_advisor_from.Text = "";
                txt_advisor_to.Text = "";

                // Focus on Start Homeroom.
                txt_advisor_from.Focus();

                break;
        }
    }

    protected void ddl_term_types_SelectedIndexChanged(object sender, EventArgs e)
    {
        ManageTerms();
    }

    /// <summary>
    /// The term-type value decides which of the five radio lists is visible: 4 shows Quarters, 2
    /// Semesters, 8 Trimesters, 11 Weeks and 35 summer. The selection in that list becomes the term
    /// code. Any other type value leaves every list as it was and the code at 0, and LoadTermDates
    /// then runs with 0. GetTermCode repeats this mapping without the visibility changes, so the
    /// two must be changed together.
    /// </summary>
    protected void ManageTerms()
    {
        int ddl_multi_value = System.Convert.ToInt32(ddl_term_types.SelectedItem.Value);
        int term_value = 0;

        switch (ddl_multi_value)
        {
            case 4:
                rbl_Quarters.Visible = true;
                rbl_Semesters.Visible = false;
                rbl_Trimesters.Visible = false;
                rbl_Weeks.Visible = false;
                rbl_summer.Visible = false;

                term_value = System.Convert.ToInt32(rbl_Quarters.SelectedItem.Value);

                break;

            case 2:
                rbl_Quarters.Visible = false;
                rbl_Semesters.Visible = true;
                rbl_Trimesters.Visible = false;
                rbl_Weeks.Visible = false;
                rbl_summer.Visible = false;

                term_value = System.Convert.ToInt32(rbl_Semesters.SelectedItem.Value);

                break;

            case 8:
                rbl_Quarters.Visible = false;
                rbl_Semesters.Visible = false;
                rbl_Trimesters.Visible = true;
                rbl_Weeks.Visible = false;
                rbl_summer.Visible = false;

                term_value = System.Convert.ToInt32(rbl_Trimesters.SelectedItem.Value);

                break;

            case 11:
                rbl_Quarters.Visible = false;
                rbl_Semesters.Visible = false;
                rbl_Trimesters.Visible = false;
                rbl_Weeks.Visible = true;
                rbl_summer.Visible = false;

                term_value = System.Convert.ToInt32(rbl_Weeks.SelectedItem.Value);

                break;

            case 35:
                rbl_Quarters.Visible = false;
                rbl_Semesters.Visible = false;
                rbl_Trimesters.Visible = false;
                rbl_Weeks.Visible = false;
                rbl_summer.Visible = true;

                term_value = System.Convert.ToInt32(rbl_summer.SelectedItem.Value);

                break;
        }

        LoadTermDates(term_value);

        // The summary is rebuilt only when a student is selected, because
        // LoadStudentSectionsForTerm filters on that selection.
        if (wc_students.SelectedValue != "")
        {
            DataTable dtx = LoadStudentSectionsForTerm();
            rpt_summary.DataSource = dtx;
            rpt_summary.DataBind();
            update_panel_search.Update();
        }
    }

    /// <summary>
    /// Handles a change in a term radio list. The code comes from the list that raised the event,
    /// so the term-type switch in ManageTerms is not needed here.
    /// </summary>
    protected void TermChanged(object sender, EventArgs e)
    {
        int term_value = System.Convert.ToInt32(((RadioButtonList)sender).SelectedValue);

        LoadTermDates(term_value);

        if (wc_students.SelectedValue != "")
        {
            DataTable dtx = LoadStudentSectionsForTerm();
            rpt_summary.DataSource = dtx;
            rpt_summary.DataBind();
            update_panel_search.Update();
        }
    }

    /// <summary>
    /// Reads the start and end dates for one term code, which MySQL formats as month/day/four-digit
    /// year, and shows them in the labels and hidden fields. Because term_code is an int, only a
    /// number can enter the IN clause.
    /// </summary>
    protected void LoadTermDates(int term_code)
    {
        string yearAndBuildingnum_SysinfoTabledates;
        yearAndBuildingnum_SysinfoTabledates = SqlTableDefinitions.GetYearAndBuildingNumTablename("Sysinfo_TermDates");

        DataTable dw = DataAccess.RunSqlQuerywithDataTable("SELECT DATE_FORMAT(StartDate, '%m/%d/%Y') AS StartDate , DATE_FORMAT(EndDate, '%m/%d/%Y') AS EndDate FROM " + yearAndBuildingnum_SysinfoTabledates + " WHERE TermCode IN (" + term_code + ") ORDER BY TermCode DESC;");

        // A row for the code must exist. The first row supplies both dates, and a NULL date comes
        // back as DBNull, whose ToString is empty.
        string StartDate = dw.Rows[0]["StartDate"].ToString();
        string EndDate = dw.Rows[0]["EndDate"].ToString();

        // The dates become 'No Data.' only when both are blank. If just one date is blank, it is
        // shown blank.
        if (StartDate == "" && EndDate == "")
        {
            if (StartDate == "")
            {
                StartDate = "No Data.";
            }
            if (EndDate == "")
            {
                EndDate = "No Data.";
            }
        }

        lbl_term_start_date_data.Text = StartDate;
        lbl_term_end_date_data.Text = EndDate;
         
        // The hidden fields carry the same text back to the server on postback.
        hdn_term_start_date.Value = StartDate;
        hdn_term_end_date.Value = EndDate;

        // Refreshes update_panel_search so its content is re-rendered on a partial postback.
        update_panel_search.Update();
    }

    /// <summary>
    /// Builds an AND fragment that is appended to a WHERE clause on the students table aliased s,
    /// with one form per selection mode. The ID and homeroom boxes pass through ToSqlNumber, so
    /// blank or non-numeric input becomes NULL and the BETWEEN matches no rows. Grade values are
    /// used exactly as the dropdowns return them.
    /// </summary>
    protected string GetSQLfilter()
    {
        // This method is to get the filter in the students names.
        string ddl_grade_from = this.ddl_grade_from.SelectedValue;
        string ddl_grade_to = this.ddl_grade_to.SelectedValue;

        string txt_student_from = ToSqlNumber(this.txt_student_from.Text);
        string txt_student_to = ToSqlNumber(this.txt_student_to.Text);

        string txt_advisor_from = ToSqlNumber(this.txt_advisor_from.Text);
        string txt_advisor_to = ToSqlNumber(this.txt_advisor_to.Text);

        string random_numbers = "";

        string selection = this.rbl_select.SelectedValue;
        string filter = "";

        switch (selection)
        {
            case "S":

                filter = "AND s.IsMember = 1 AND s.Grade != 98 AND s.StudentID BETWEEN " + txt_student_from + " AND " + txt_student_to + " ";                    
                break;

            case "R":

                filter = "AND s.StudentID IN (" + random_numbers + ") ";
                break;

            case "G":

                filter = "AND s.IsMember = 1 ";

                // Grade values containing K carry the kindergarten group in their second
                // character, which is matched against KindergartenGroup with Grade 0. Example: K2
                // to K0 gives group 0 or groups 2 through 6, while K1 to K3 gives groups 1 through
                // 3.
                if (ddl_grade_from.Contains("K") && ddl_grade_to.Contains("K"))
                {
                    //Kgs.
                    String gf_kg = ddl_grade_from.Substring(1, 1);
                    String gt_kg = ddl_grade_to.Substring(1, 1);

                    if (gf_kg != "0" && gt_kg == "0")
                    {
                        filter = filter + "AND (s.KindergartenGroup = 0 OR s.KindergartenGroup BETWEEN " + gf_kg + " AND 6) AND s.Grade = 0 ";
                    }
                    else
                    {
                        filter = filter + "AND s.KindergartenGroup BETWEEN " + gf_kg + " AND " + gt_kg + " AND s.Grade = 0 ";
                    }
                }
                else if (ddl_grade_from.Contains("K") && !ddl_grade_to.Contains("K"))
                {
                    String gf_kg = ddl_grade_from.Substring(1, 1);

                    if (gf_kg != "0")
                    {
                        filter = filter + "AND (((s.KindergartenGroup BETWEEN " + gf_kg + " AND 6 AND s.Grade = 0) OR (s.KindergartenGroup = 0 AND s.Grade = 0)) OR (s.Grade BETWEEN 1 AND " + ddl_grade_to + ")) ";
                    }
                    else
                    {
                        filter = filter + "AND ((s.KindergartenGroup = " + gf_kg + " AND s.Grade = 0) OR (s.Grade BETWEEN 1 AND " + ddl_grade_to + ")) ";
                    }
                }
                else
                {
                    // Every other pair goes straight into a Grade BETWEEN; for example, 3 to 8
                    // gives grades 3 through 8.
                    filter = filter + "AND s.Grade BETWEEN " + ddl_grade_from + " AND " + ddl_grade_to + " ";
                }

                break;

            case "A":
                // The homeroom range also goes through ToSqlNumber, so only integer homerooms form
                // a range.
                filter = "AND s.IsMember = 1 AND s.Grade != 98 AND s.Homeroom BETWEEN " + txt_advisor_from + " AND " + txt_advisor_to + " ";
                break;
        }

        return filter;
    }

    /// <summary>
    /// Builds the ORDER BY clause for the same modes as GetSQLfilter. REPLACE with '''' strips
    /// single quotes from last names, so a name with an apostrophe sorts as if it had none.
    /// FIND_IN_SET orders rows by their position in the comma-separated list it is given.
    /// </summary>
    protected string GetSQL_OrderBy()
    {
        string ddl_grade_from = this.ddl_grade_from.SelectedValue;
        string ddl_grade_to = this.ddl_grade_to.SelectedValue;

        string txt_student_from = this.txt_student_from.Text;
        string txt_student_to = this.txt_student_to.Text;

        string txt_advisor_from = this.txt_advisor_from.Text;
        string txt_advisor_to = this.txt_advisor_to.Text;

        string random_numbers = "";

        string selection = this.rbl_select.SelectedValue;
        string OrderBy = "";

       
        switch (selection)
        {
            case "S":

                OrderBy = "ORDER BY REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName ";                
                break;

            case "R":

                OrderBy = "ORDER BY FIND_IN_SET(s.StudentID, '" + random_numbers + "') ";
                break;

            case "G":

                OrderBy = "ORDER BY s.Grade, REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName ";

                break;

            case "A":
                OrderBy = "ORDER BY s.Homeroom, REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName ";
                break;
        }

        return OrderBy;

    }



    /// <summary>
    /// Writes the four override dates onto every ScheduleGrades row of the selected student whose
    /// course section carries the selected term code, then rebuilds the summary. A blank box writes
    /// SQL NULL and clears that override. In the summary, a NULL first span falls back to the
    /// term's own dates through IFNULL, while a NULL second span shows blank.
    /// </summary>
    protected void btn_update_Click(object sender, EventArgs e)
    {
        string yearAndBuildingnum_ssa = SqlTableDefinitions.GetAYearTablename("Students");
        string yearAndBuildingnum_schgr = SqlTableDefinitions.GetAYearTablename("ScheduleGrades");
        string yearAndBuildingnum_cs = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections");

        Int16 schoolyear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);

        DateTime dtCurrent = DateTime.Now;
        string date_stamp = "";
        date_stamp = dtCurrent.Date.ToString("yyyy-MM-dd");

        int term_code = GetTermCode();

        // Each non-blank date is reformatted, escaped and wrapped in single quotes. A blank date
        // becomes the unquoted word NULL, so the SET clause accepts either form.
        string FromDate = txt_start_date_override.Text.Trim();
        if(FromDate != "")
        {
            FromDate = "'" + EscapeSql(GalmeNia.Common_thread_safe.ReformatDateForMySQL(FromDate)) + "'";
        }
        else
        {
            FromDate = "NULL";
        }

        string ToDate = txt_end_date_override.Text.Trim();
        if (ToDate != "")
        {
            ToDate = "'" + EscapeSql(GalmeNia.Common_thread_safe.ReformatDateForMySQL(ToDate)) + "'";
        }
        else
        {
            ToDate = "NULL";
        }


        string FromDate2 = txt_start_date_override_span_2.Text.Trim();
        if (FromDate2 != "")
        {
            FromDate2 = "'" + EscapeSql(GalmeNia.Common_thread_safe.ReformatDateForMySQL(FromDate2)) + "'";
        }
        else
        {
            FromDate2 = "NULL";
        }

        string ToDate2 = txt_end_date_override_span_2.Text.Trim();
        if (ToDate2 != "")
        {
            ToDate2 = "'" + EscapeSql(GalmeNia.Common_thread_safe.ReformatDateForMySQL(ToDate2)) + "'";
        }
        else
        {
            ToDate2 = "NULL";
        }


        // UPDATE
        {
            // The student ID goes through ToSqlNumber, so with no student selected the WHERE
            // compares StudentID with NULL and no rows are updated. The join to CourseSections
            // limits the update to sections whose TermCode is the chosen term.
            string RunQuery  = "UPDATE " + yearAndBuildingnum_schgr + " sg "
                + " JOIN " + yearAndBuildingnum_ssa + " s ON sg.StuRefNum = s.StuRefNum "
                + " JOIN " + yearAndBuildingnum_cs + " cs ON cs.CourseNum = sg.Courses AND cs.SectionID = sg.Sections "
                + " SET sg.FromDate = " + FromDate +  ", sg.ToDate = " + ToDate + ", sg.FromDate2 = " + FromDate2 + ", sg.ToDate2 = " + ToDate2
                + " WHERE s.StudentID = " + ToSqlNumber(wc_students.SelectedValue.ToString()) + " AND cs.TermCode = " + term_code + " AND sg.StuRefNum = s.StuRefNum;";


            TelmeLio.DataAccess.RunNonQueryTransaction(RunQuery);
        }

        // Reloads after the update so the repeater shows the dates just stored.
        DataTable dt = LoadStudentSectionsForTerm();
        rpt_summary.DataSource = dt;
        rpt_summary.DataBind();
        update_panel_search.Update();
        


    }



    /// <summary>
    /// For each data row, binds the nested rpt_courses repeater to the row's children through the
    /// DataRelation named StuRefNum, which must exist on the bound table's DataSet. When the footer
    /// is bound and the repeater holds no items, the footer's lbl_no_data label is shown.
    /// </summary>
    protected void rpt_students_ItemDataBound(Object sender, RepeaterItemEventArgs e)
    {
        Repeater rptAccounts = ((Repeater)sender);

        if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
        {
            DataRowView drv = (DataRowView)e.Item.DataItem;

            DataView dv = drv.CreateChildView("StuRefNum");

            ((Repeater)e.Item.FindControl("rpt_courses")).DataSource = dv;
            ((Repeater)e.Item.FindControl("rpt_courses")).DataBind();            
        }

        if(rptAccounts.Items.Count < 1)
        {
            if (e.Item.ItemType == ListItemType.Footer)
            {
                Label lbl = (Label)e.Item.FindControl("lbl_no_data");
                lbl.Visible = true;
            }
        }
    }

    /// <summary>
    /// Works the same way as rpt_students_ItemDataBound, but binds rpt_courses_suggested for the
    /// suggested list.
    /// </summary>
    protected void rpt_students_suggested_ItemDataBound(Object sender, RepeaterItemEventArgs e)
    {
        Repeater rptAccounts = ((Repeater)sender);

        if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
        {
            DataRowView drv = (DataRowView)e.Item.DataItem;

            DataView dv = drv.CreateChildView("StuRefNum");

            ((Repeater)e.Item.FindControl("rpt_courses_suggested")).DataSource = dv;
            ((Repeater)e.Item.FindControl("rpt_courses_suggested")).DataBind();
        }

        if (rptAccounts.Items.Count < 1)
        {
            if (e.Item.ItemType == ListItemType.Footer)
            {
                Label lbl = (Label)e.Item.FindControl("lbl_no_data");
                lbl.Visible = true;
            }
        }
    }

    /// <summary>
    /// Returns student names from LoadStudentNamesBuilding with inactive, non-calendar and
    /// no-section students all included. The limit and the search expression are passed through
    /// exactly as given.
    /// </summary>
    protected DataTable LoadStudents(string limit, string expression)
    {

        bool ShowInactiveStudents = true;
        bool ShowNonSchoolCalendarStudents = true;
        bool ShowNoSectionStudents = true;
        DataTable dwStudents = NorleTro.Student.LoadStudentNamesBuilding(ShowInactiveStudents, limit, expression, ShowNonSchoolCalendarStudents, ShowNoSectionStudents);

        return dwStudents;
    }

    
    /// <summary>
    /// Load-on-demand handler for the student combo box. The typed text is cleaned by StringCleaner
    /// and used as the search expression, and the results are capped with the text LIMIT 150. Items
    /// show FullName and carry StudentID, which later code reads back as SelectedValue.
    /// </summary>
    protected void wc_student_ItemsRequested(object sender, RadComboBoxItemsRequestedEventArgs e)
    {
        string limit = "LIMIT " + (short)150;
 

        DataTable dw = LoadStudents(limit, GalmeNia.Common_thread_safe.StringCleaner(e.Text));

        wc_students.DataTextField = "FullName";
        wc_students.DataValueField = "StudentID";

        wc_students.DataSource = dw;
        wc_students.DataBind();
    }


    /// <summary>
    /// Stores the chosen student in hdn_student_id and lbl_student_name, enables the update button
    /// only for a non-empty value, and reloads the summary for the current term.
    /// </summary>
    protected void wc_students_SelectedIndexChanged(object o, RadComboBoxSelectedIndexChangedEventArgs e)
    {
        string wc_value = wc_students.SelectedValue;

        if (wc_value != "")
        {
            ListItem li = new ListItem();

            hdn_student_id.Value = wc_value;
            lbl_student_name.Text = wc_students.Text;

            btn_update.Enabled = true;
        }

        btn_update.Enabled = (wc_value != "");

        DataTable dt = LoadStudentSectionsForTerm();
        rpt_summary.DataSource = dt;
        rpt_summary.DataBind();


       // The combo text is cleared after the summary has read SelectedValue, so the next search
       // starts empty.
       wc_students.Text = "";
       wc_students.Focus();

    }

    /// <summary>
    /// Returns one row per scheduled section for the selected student in the term from GetTermCode,
    /// with name, course, section and term description. Start and end show the section override
    /// when it is set and the term date otherwise. The second span has no fallback and stays null
    /// when unset. A new MySqlConnection is created here and passed to RunSqlQuerywithDataTable.
    /// </summary>
    protected DataTable LoadStudentSectionsForTerm()
    {
        MySqlConnection connection = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());

        // Get the current Year id.Ex: 1617.
        short school_year_int = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        // Example: a session year of 2016 gives 16 and 17, formatted as 1617. A year of 2099 gives
        // 9900, because the following year wraps to 0.
        string school_year = string.Format("{0:00}{1:00}", school_year_int % 100, (school_year_int + 1) % 100);

        string yearAndBuildingnum_ssa = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", school_year);
        // Static_Terms is a fixed table name, unlike the year-based names built around it.
        string yearAndBuildingnum_tts = "Static_Terms";
        string yearAndBuildingnum_std = SqlTableDefinitions.GetYearAndBuildingNumTablename("Sysinfo_TermDates");
        string yearAndBuildingnum_schgr = SqlTableDefinitions_Thread_Safe.GetAYearTablename("ScheduleGrades", school_year);
        string yearAndBuildingnum_courses = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");
        string yearAndBuildingnum_cs = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections");

        int term_code = GetTermCode();

        string QueryString = ""
            + "SELECT s.StuRefNum "
            + "     , s.StudentID "
            + "     , s.IsMember "
            + "     , s.IncludeInAttendance "
            + "     , s.DbBuildingNumber "
            + "     , CONCAT(s.LastName, ', ', s.FirstName) AS FullName "
            + "     , s.StudentID AS LocalId "
            + "     , s.Grade "
            + "     , s.KindergartenGroup "
            + "     , c.CourseName "
            + "     , cs.SectionID "
            + "     , tt.TermCodeDesc "
            + "     , DATE_FORMAT(IFNULL(sg.FromDate, td.StartDate), '%m/%d/%Y') AS StartDate "
            + "     , DATE_FORMAT(IFNULL(sg.ToDate, td.EndDate), '%m/%d/%Y') AS EndDate "
            + "     , DATE_FORMAT(sg.FromDate2, '%m/%d/%Y') AS StartDate2 "
            + "     , DATE_FORMAT(sg.ToDate2, '%m/%d/%Y') AS EndDate2 "
            + "FROM " + yearAndBuildingnum_ssa + " s "
            + "JOIN " + yearAndBuildingnum_schgr + " sg ON sg.StuRefNum = sg.StuRefNum "
            + "JOIN " + yearAndBuildingnum_cs + " cs ON cs.CourseNum = sg.Courses AND cs.SectionID = sg.Sections "
            + "JOIN " + yearAndBuildingnum_courses + " c ON c.CourseNum = sg.Courses "
            + "JOIN " + yearAndBuildingnum_tts + " tt ON cs.TermCode = tt.TermCode "
            + "JOIN " + yearAndBuildingnum_std + " td ON td.TermCode = cs.TermCode "
            + "WHERE s.StudentID = " + ToSqlNumber(wc_students.SelectedValue.ToString()) + " AND cs.TermCode = " + term_code + " AND sg.StuRefNum = s.StuRefNum "
            + "ORDER BY s.LastName, s.FirstName, cs.Period;"
            ;

        DataTable dw = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(QueryString, connection);

        return dw;
    }


    /// <summary>
    /// Returns the selected value of the radio list that matches the term type, using the same
    /// mapping as ManageTerms. A term type that isn't listed returns 0.
    /// </summary>
    protected int GetTermCode()
    {
        int ddl_multi_value = System.Convert.ToInt16(ddl_term_types.SelectedItem.Value);
        int term_value = 0;
    
        switch (ddl_multi_value)
        {
            case 4:
                term_value = System.Convert.ToInt32(rbl_Quarters.SelectedItem.Value);
                break;

            case 2:
                term_value = System.Convert.ToInt32(rbl_Semesters.SelectedItem.Value);
                break;

            case 8:
                term_value = System.Convert.ToInt32(rbl_Trimesters.SelectedItem.Value);
                break;

            case 11:
                term_value = System.Convert.ToInt32(rbl_Weeks.SelectedItem.Value);
                break;

            case 35:
                term_value = System.Convert.ToInt32(rbl_summer.SelectedItem.Value);
                break;
        }

        return term_value;
    }

    /// <summary>
    /// Turns text into a SQL integer literal. The text is parsed as a 64-bit integer, so blank,
    /// non-numeric or out-of-range text gives NULL. Example: ' 42 ' gives 42, '-7' gives -7 and
    /// '4a' gives NULL. Only an integer or the word NULL reaches the query.
    /// </summary>
    private static string ToSqlNumber(string value)
    {
        long number;
        return long.TryParse(value, out number) ? number.ToString() : "NULL";
    }

    /// <summary>
    /// Null becomes an empty string. Any other text goes through MySqlHelper.EscapeString so it can
    /// sit inside single quotes in a query.
    /// </summary>
    private static string EscapeSql(string value)
    {
        return value == null ? "" : MySqlHelper.EscapeString(value);
    }


}
