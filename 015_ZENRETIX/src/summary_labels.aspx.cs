/*
 * Builds the selection screen for printing student summary labels. On first load it shows either
 * the district notice or the working panel, restores label margins and last-used term choices from
 * per-year preferences, and fills the term-type list. The selection-mode radio list (student ID
 * range, hand-picked students, grade range or advisor range) drives ManageSelect, which shows the
 * matching placeholder and loads the list that mode needs. The search button turns the chosen mode
 * into an extra WHERE fragment and runs one student query for the current building. It then hands
 * the rows to CheckGradDates, which lists seniors without a graduation date when a final term is
 * selected. Printing saves the term and checkbox choices back as preferences and passes output to
 * summary_labels_output along with the master page's main content placeholder.
 */
using System;
using System.Data;
using System.Web.UI;
using System.Web.UI.WebControls;

public partial class summary_labels : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // Makes the print button cause a full postback instead of an asynchronous partial one, so
        // its click handler runs with a normal page response.
        ScriptManager.GetCurrent(this.Page).RegisterPostBackControl(btn_print_label);

        // Setup runs only on the first request; later postbacks keep control state in view state
        // and rely on the event handlers below.
        if (!this.Page.IsPostBack)
        {
            // Check if we are logged into a district (valid files).
            if (Lic_Specs.LoggedIntoDistrict())
            {
                pnl_notindistrict.Visible = false;
                pnl_indistrict.Visible = true;
            }
            else
            {
                pnl_notindistrict.Visible = true;
                pnl_indistrict.Visible = false;
                // Returning here leaves every selection control unfilled, because nothing is set
                // up outside a district.
                return;
            }

            // check privilege of current user
            CurrentUserSettings.GetCurrentUserPriv(3);

            // Preferences are keyed by the session's schoolSpecsYear plus one. The stored top
            // margin gets 0.5 added before display, so a stored "0.0" shows as 0.5 and a stored
            // "0.25" shows as 0.75.
            double top_mrg = Convert.ToDouble(PrireTia.Common.LoadPreference(Convert.ToInt16(Session["schoolSpecsYear"]) + 1, "summary_labels_top", "0.0"));
            top_mrg = top_mrg + 0.5;
            txt_top_margin.Text = top_mrg.ToString();
            // The left, gutter and top-to-top values are shown exactly as stored, with no offset
            // like the one on the top margin.
            txt_left_margin.Text = PrireTia.Common.LoadPreference(Convert.ToInt16(Session["schoolSpecsYear"]) + 1, "summary_labels_left", "0.5");
            txt_gutter_margin.Text = PrireTia.Common.LoadPreference(Convert.ToInt16(Session["schoolSpecsYear"]) + 1, "summary_labels_gutter", "0.5");
            txt_label_top_to_next_top.Text = PrireTia.Common.LoadPreference(Convert.ToInt16(Session["schoolSpecsYear"]) + 1, "summary_labels_top_to_top", "2.0");

            // The list's values are TermTypeID strings, and those IDs are what ManageTerms and
            // CheckGradDates switch on.
            ddl_term_types.DataSource = ElsaVo.Courses.LoadTermTypes();
            ddl_term_types.DataValueField = "TermTypeID";
            ddl_term_types.DataTextField = "TermTypeDescription";
            ddl_term_types.DataBind();
            //Remove old style TriMester (1) and Six 6-week terms (17) 
            ddl_term_types.Items.Remove(ddl_term_types.Items.FindByValue("1"));
            ddl_term_types.Items.Remove(ddl_term_types.Items.FindByValue("17"));

            string textboxID = txt_find.ClientID.ToString();
            string listBoxID = lbox_student_names.ClientID.ToString();
            // Wires the find box to the client-side ListBoxFind script, passing both controls'
            // rendered client IDs so the script can reach them in the browser.
            txt_find.Attributes.Add("onkeyup", "return ListBoxFind('" + textboxID + "' , '" + listBoxID + "');");


            // Load last used preferences
            ddl_term_types.SelectedValue = PrireTia.Common.LoadPreference(Convert.ToInt16(Session["schoolSpecsYear"]) + 1, "ReportCards_CurrentTermType", ddl_term_types.Items[0].Value);
            // These keys are the ones written by btn_print_label_Click. When a key has no saved
            // value, the semester, quarter, trimester and six-week lists fall back to the values
            // "2", "4", "8" and "11".
            rbl_Semesters.SelectedValue = PrireTia.Common.LoadPreference(Convert.ToInt16(Session["schoolSpecsYear"]) + 1, "ReportCards_CurrentSem", "2");
            rbl_Quarters.SelectedValue = PrireTia.Common.LoadPreference(Convert.ToInt16(Session["schoolSpecsYear"]) + 1, "ReportCards_CurrentQtr", "4");            
            rbl_Trimesters.SelectedValue = PrireTia.Common.LoadPreference(Convert.ToInt16(Session["schoolSpecsYear"]) + 1, "ReportCards_CurrentTri", "8");
            rbl_Weeks.SelectedValue = PrireTia.Common.LoadPreference(Convert.ToInt16(Session["schoolSpecsYear"]) + 1, "ReportCards_CurrentHex", "11");
            // The summer choice is never saved, so it always starts at its first item.
            rbl_Summer.SelectedIndex = 0;
            // Must run after the term type's selection is restored, because it shows the radio
            // list for whichever type is selected.
            ManageTerms();



            // These two checkbox preferences use the overload without a year, unlike the term
            // preferences above.
            cb_print_attendance.Checked = PrireTia.Common.LoadPreference("SummaryLabels_PrintAttendance", true);
            cb_print_gpa_credits_rank.Checked = PrireTia.Common.LoadPreference("SummaryLabels_PrintGPAAndRank", true);

            // Grade range is the default mode; ManageSelect then binds both grade lists.
            rbl_select.SelectedValue = "G";
            ManageSelect();

            // The graduation status option is shown only when the current building's licence state
            // is exactly "MN".
            string lic_state = Lic_Specs.CurrentBuildingSpecs().lic_State;
            if (lic_state == "MN")
                ph_mn_grad_status_option.Visible = true;
            else
                ph_mn_grad_status_option.Visible = false;
        }
    }
    /// <summary>
    /// Fills the pick list for the hand-picked mode, showing FullName and keeping StudentID as the
    /// value that btn_search_Click later places in its IN list.
    /// </summary>
    protected void LoadStudents()
    {
        lbox_student_names.DataTextField = "FullName";
        lbox_student_names.DataValueField = "StudentID";

        DataTable dt_students;
        dt_students = NorleTro.Student.LoadStudentNamesBuilding(true, true, true);
        lbox_student_names.DataSource = dt_students;
        lbox_student_names.DataBind();

    }
    /// <summary>
    /// Binds both grade drop-downs to the same table. "From" starts at the first row and "to" at
    /// the last, so the default covers every grade. The GradeNumber values go through GradeValue,
    /// which accepts a number or K followed by a digit.
    /// </summary>
    protected void LoadGrades()
    {
        DataTable dt_grades;
        dt_grades = NorleTro.Student.LoadGradesAllBuilding(false);

        ddl_grade_from.DataTextField = "Grade";
        ddl_grade_from.DataValueField = "GradeNumber";
        ddl_grade_from.DataSource = dt_grades;
        ddl_grade_from.DataBind();
        ddl_grade_from.SelectedIndex = 0;

        ddl_grade_to.DataTextField = "Grade";
        ddl_grade_to.DataValueField = "GradeNumber";
        ddl_grade_to.DataSource = dt_grades;
        ddl_grade_to.DataBind();
        ddl_grade_to.SelectedIndex = ddl_grade_to.Items.Count - 1;
    }

    protected void rbl_select_OnSelectedIndexChanged(object sender, EventArgs e)
    {
        ManageSelect();
    }
    /// <summary>
    /// Each click in the full list appends a copy of that student to lbox_student_sub, so the same
    /// student can appear there more than once.
    /// </summary>
    protected void lbox_student_names_SelectedIndexChanged(object sender, EventArgs e)
    {
        ListItem li = new ListItem();
        li.Value = lbox_student_names.SelectedItem.Value;
        li.Text = lbox_student_names.SelectedItem.Text;
        lbox_student_sub.Items.Add(li);
        lbox_student_sub.DataBind();
    }
    /// <summary>
    /// The new ListItem has the clicked item's Value and Text, and ListItem equality compares both
    /// of those. Remove therefore deletes the first matching entry in the list.
    /// </summary>
    protected void lbox_student_sub_SelectedIndexChanged(object sender, EventArgs e)
    {
        ListItem li = new ListItem();
        li.Value = lbox_student_sub.SelectedItem.Value;
        li.Text = lbox_student_sub.SelectedItem.Text;
        lbox_student_sub.Items.Remove(li);
    }
    /// <summary>
    /// Shows exactly one of the four placeholders and resets that mode's inputs. S and A clear
    /// their from/to boxes, R empties the picked list and reloads all students, and G rebinds the
    /// grade lists. A value outside these four leaves visibility unchanged.
    /// </summary>
    protected void ManageSelect()
    {
        switch (rbl_select.SelectedValue.ToString())
        {
            case "S":
                ph_sequential.Visible = true;
                txt_student_from.Text = "";
                txt_student_to.Text = "";
                ph_random.Visible = false;
                ph_grade.Visible = false;
                ph_advisor.Visible = false;
                break;
            case "R":
                ph_sequential.Visible = false;
                ph_random.Visible = true;
                lbox_student_sub.Items.Clear();
                LoadStudents();
                ph_grade.Visible = false;
                ph_advisor.Visible = false;
                break;
            case "G":
                ph_sequential.Visible = false;
                ph_random.Visible = false;
                ph_grade.Visible = true;
                ph_advisor.Visible = false;
                LoadGrades();
                break;
            case "A":
                ph_sequential.Visible = false;
                ph_random.Visible = false;
                ph_grade.Visible = false;
                ph_advisor.Visible = true;
                txt_advisor_from.Text = "";
                txt_advisor_to.Text = ""; 
                break;
        }


    }

    /// <summary>
    /// Only the specific last-period value in each term type's radio list sets final_term; the
    /// summer type sets it regardless of selection. Any other term type leaves it false, which
    /// leads to the informational branch.
    /// </summary>
    protected void CheckGradDates(DataTable dt_stu)
    {
        //check whether a final term is selected and list the seniors without a graduation date

        string term_type = ddl_term_types.SelectedItem.Value;
        bool final_term = false;

        switch (term_type)
        {
            case "4":// qtr
                if (rbl_Quarters.SelectedValue == "7") //4Q ***
                    final_term = true;
                break;
            case "2":// sem
                if (rbl_Semesters.SelectedValue == "3") //2S ***
                    final_term = true;
                break;
            case "8":// tri
                if (rbl_Trimesters.SelectedValue == "10") //3T ***
                    final_term = true;
                break;
            case "11":// hex
                if (rbl_Weeks.SelectedValue == "16") //6H Fourth 6-Wks **
                    final_term = true;
                break;
            case "35":// sum
                final_term = true;
                break;
        }

        // Starts with no columns; both branches replace it with a clone of dt_stu's schema so the
        // repeater binds the same column set.
        DataTable dt_no_graduation = new DataTable();
        if (final_term)
        {
            // DataTable.Select evaluates this filter in memory. GraduationDate is also null for
            // students whose LEFT JOIN found no contact row, so those seniors are listed too.
            string filter = "Grade = 12 AND GraduationDate IS NULL";
            DataRow[] rows = dt_stu.Select(filter);
            if (rows.Length > 0)
            {
                // Clone copies only the schema, and ImportRow then copies each matching row into
                // it.
                dt_no_graduation = dt_stu.Clone();
                for (int i = 0; i < rows.Length; i++)
                {
                    dt_no_graduation.ImportRow(rows[i]);
                }
            }
            // The message and repeater are shown whenever a final term is selected, even when no
            // senior matched and the table is empty.
            lbl_grad_dates_error.Text = "The following Seniors have not been assigned a graduation date.";
            lbl_grad_dates_error.Visible = true;
            rpt_grad_dates_error.DataSource = dt_no_graduation;
            rpt_grad_dates_error.DataBind();
            rpt_grad_dates_error.Visible = true;
            // Only this branch enables btn_print; the other branch leaves its state untouched.
            btn_print.Enabled = true;

            // Refreshes the update panel holding these controls during the asynchronous postback.
            update_panel_data.Update();
        }
        else
        {
            // Binding an empty clone clears any list left from an earlier search.
            dt_no_graduation = dt_stu.Clone();
            lbl_grad_dates_error.Text = "No error checking is available unless a final term is selected.";
            lbl_grad_dates_error.Visible = true;
            rpt_grad_dates_error.DataSource = dt_no_graduation;
            rpt_grad_dates_error.DataBind();
            rpt_grad_dates_error.Visible = true;
            update_panel_data.Update();

        }
    }

    /// <summary>
    /// Every numeric input is parsed as a long and only the re-printed number goes into the query.
    /// For example, "0123" becomes "123", while empty or non-numeric text such as "abc" becomes
    /// "0".
    /// </summary>
    protected void btn_search_Click(object sender, EventArgs e)
    {

        string grade_from = GradeValue(ddl_grade_from.SelectedValue);
        string grade_to = GradeValue(ddl_grade_to.SelectedValue);


        string stu_from;
        long stu_from_number;
        if (long.TryParse(txt_student_from.Text, out stu_from_number))
        {
            stu_from = stu_from_number.ToString();
        }
        else
        {
            stu_from = "0";
        }

        string stu_to;
        long stu_to_number;
        if (long.TryParse(txt_student_to.Text, out stu_to_number))
        {
            stu_to = stu_to_number.ToString();
        }
        else
        {
            stu_to = "0";
        }

        string adv_from;
        long adv_from_number;
        if (long.TryParse(txt_advisor_from.Text, out adv_from_number))
        {
            adv_from = adv_from_number.ToString();
        }
        else
        {
            adv_from = "0";
        }

        string adv_to;
        long adv_to_number;
        if (long.TryParse(txt_advisor_to.Text, out adv_to_number))
        {
            adv_to = adv_to_number.ToString();
        }
        else
        {
            adv_to = "0";
        }

        string selected_stu_value = "";
        string students = "";
        // Joins the picked students' values with commas, skipping any value that does not parse as
        // a number. For picks 5 and 9 the loop yields "5,9,", and the last character is then
        // removed to give "5,9".
        if (lbox_student_sub.Items.Count > 0)
        {
            for (int x = 0; x < lbox_student_sub.Items.Count; x++)
            {
                selected_stu_value = lbox_student_sub.Items[x].Value;
                long selected_stu_number;
                if (long.TryParse(selected_stu_value, out selected_stu_number))
                {
                    students += selected_stu_number.ToString() + ',';
                }
            }
            if (students.Length > 0)
            {
                students = students.Remove(students.Length - 1, 1);
            }
        }

        // Every fragment starts with AND because it is appended after the building condition. The
        // hand-picked mode is the only one without the IsMember = 1 filter.
        string select_val = rbl_select.SelectedValue;
        string query_where = "";
        switch (select_val)
        {
            case "S":
                query_where = "AND s.StudentID BETWEEN " + stu_from + " AND " + stu_to + " AND s.IsMember = 1 ";

                break;
            case "R":
                query_where = "AND s.StudentID IN (" + students + ") ";

                break;
            case "G":
                query_where = "AND s.IsMember = 1 ";
                // Kindergarten values arrive from GradeValue as "K" plus one digit, and that digit
                // is matched against KindergartenGroup with Grade = 0. Group 0 counts as coming
                // after groups 1 to 6, so from K3 to K0 selects group 0 or groups 3 to 6.
                if (grade_from.Contains("K") && grade_to.Contains("K"))
                {
                    string kg_from = grade_from.Substring(1, 1);
                    string kg_to = grade_to.Substring(1, 1);
                    if (kg_from != "0" && kg_to == "0")
                    {
                        // Start with higher KG, and end below the lowest KG.
                        query_where = query_where + "AND (s.KindergartenGroup = 0 OR s.KindergartenGroup BETWEEN " + kg_from + " AND 6) AND s.Grade = 0 ";
                    }
                    else
                    {
                        query_where = query_where + "AND s.KindergartenGroup BETWEEN " + kg_from + " AND " + kg_to + " AND s.Grade = 0 ";
                    }


                }
                else if (grade_from.Contains("K") && !grade_to.Contains("K"))
                {
                    string kg_from = grade_from.Substring(1, 1);
                    if (kg_from != "0")
                    {
                        query_where = query_where + "AND (((s.KindergartenGroup BETWEEN " + kg_from + " AND 6 AND s.Grade = 0) OR (s.KindergartenGroup = 0 AND s.Grade = 0)) OR (s.Grade BETWEEN 1 AND " + grade_to + ")) ";
                    }
                    else
                    {
                        query_where = query_where + "AND ((s.KindergartenGroup = " + kg_from + " AND s.Grade = 0) OR (s.Grade BETWEEN 1 AND " + grade_to + ")) ";
                    }
                }
                else
                {
                    query_where = query_where + "AND s.Grade BETWEEN " + grade_from + " AND " + grade_to + " ";
                }

             break;

            case "A":
                query_where = "AND s.Homeroom BETWEEN " + adv_from + " AND " + adv_to + " AND s.IsMember = 1 ";
                break;

        }



        // Students and teachers resolve to year-specific table names, while the contact reference
        // table is used under a fixed name.
        string studentsTable = SqlTableDefinitions.GetAYearTablename("Students");
        string teachersTable = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers");
        string stuContactRefTable = "StuContactRefOther";


        // Every row gets a constant 0 as stu_index. The LEFT JOINs keep students who have no
        // contact or homeroom-teacher row, leaving those columns null. The ORDER BY strips
        // apostrophes from the last name, so O'Brien sorts as OBrien.
        DataTable dt_stu = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT 000000 AS stu_index " + 
                ", s.StuRefNum , StudentID , CONCAT(s.LastName, ', ', s.FirstName) AS StudentName " +
                ", s.Grade , scr.MarssAlternateID , t.Teacher , scr.GraduationDate " +
                "FROM " + studentsTable + " s " +
                "LEFT JOIN " + stuContactRefTable + " scr ON s.StuRefNum = scr.StuRefNum " +
                "LEFT JOIN " + teachersTable + " t ON t.TeacherNumber = s.Homeroom " +
                "WHERE s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + " " + query_where + " ORDER BY REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;");

        // Only a non-empty result reaches CheckGradDates; otherwise the browser shows an alert and
        // the previous graduation list stays as it was.
        if (dt_stu.Rows.Count > 0)
        {
            CheckGradDates(dt_stu);
        }
        else
        {

            ScriptManager.RegisterClientScriptBlock(this, typeof(ContentPlaceHolder), "NoMatchScript", "<script language='javascript'>alert('No students matched the selection criteria.'); </script>", false);
        }

    }

    /// <summary>
    /// Normalizes a grade value. "K" followed by a digit keeps only those two characters, so "K2x"
    /// becomes "K2". An integer string is re-printed, so "07" becomes "7". Anything else, including
    /// null or empty, becomes "0".
    /// </summary>
    private static string GradeValue(string value)
    {
        int number;
        if (value != null && value.StartsWith("K") && value.Length > 1 && char.IsDigit(value[1]))
        {
            return "K" + value[1];
        }
        if (int.TryParse(value, out number))
        {
            return number.ToString();
        }
        return "0";
    }

    protected void rpt_attendance_child_ItemDataBound(Object sender, RepeaterItemEventArgs e)
    {
    }

    /// <summary>
    /// The attendance placeholder is revealed on every item when the checkbox is checked. For data
    /// items, the nested repeater is bound to the child rows reached through the "StuRefNum1"
    /// relation, so the bound DataSet must define that relation.
    /// </summary>
    protected void rpt_student_parent_ItemDataBound(Object sender, RepeaterItemEventArgs e)
    {
        if (cb_print_attendance.Checked)
        {
            ((PlaceHolder)e.Item.FindControl("ph_attend")).Visible = true;
        }


        //Find nested repeater and pass data to it
        if ((e.Item.ItemType == ListItemType.Item) || (e.Item.ItemType == ListItemType.AlternatingItem))
        {
            ((Repeater)e.Item.FindControl("rpt_attendance_child")).DataSource = ((System.Data.DataRowView)e.Item.DataItem).CreateChildView("StuRefNum1");
            ((Repeater)e.Item.FindControl("rpt_attendance_child")).DataBind();
        }
    }

    /// <summary>
    /// Shows only the radio list for the selected term type and enables search. Each type except
    /// summer also sets the data panel height; summer leaves the height as it was. A term type with
    /// no case changes nothing.
    /// </summary>
    protected void ManageTerms()
    {
        string tbl_endingdays = SqlTableDefinitions.GetYearAndBuildingNumTablename("EndingDays");
        DataTable endingdays = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT LineNumber, Value FROM " + tbl_endingdays + ";");

        switch (ddl_term_types.SelectedItem.Value)
        {
            case "4":// qtr
                rbl_Quarters.Visible = true;
                rbl_Semesters.Visible = false;
                rbl_Trimesters.Visible = false;
                rbl_Weeks.Visible = false;
                rbl_Summer.Visible = false;
                btn_search.Enabled = true;
                pnl_data.Height = 350;
                break;
            case "2":// sem
                rbl_Quarters.Visible = false;
                rbl_Semesters.Visible = true;
                rbl_Trimesters.Visible = false;
                rbl_Weeks.Visible = false;
                rbl_Summer.Visible = false;
                btn_search.Enabled = true;
                pnl_data.Height = 370;
                break;
            case "8":// tri
                rbl_Quarters.Visible = false;
                rbl_Semesters.Visible = false;
                rbl_Trimesters.Visible = true;
                rbl_Weeks.Visible = false;
                rbl_Summer.Visible = false;
                btn_search.Enabled = true;
                pnl_data.Height = 370;
                break;
            case "11":// hex
                rbl_Quarters.Visible = false;
                rbl_Semesters.Visible = false;
                rbl_Trimesters.Visible = false;
                rbl_Weeks.Visible = true;
                rbl_Summer.Visible = false;
                btn_search.Enabled = true;
                pnl_data.Height = 300;
                break;
            case "35":// sum
                rbl_Quarters.Visible = false;
                rbl_Semesters.Visible = false;
                rbl_Trimesters.Visible = false;
                rbl_Weeks.Visible = false;
                rbl_Summer.Visible = true;
                btn_search.Enabled = true;
                break;
        }
    }

    /// <summary>
    /// Changing the term type re-runs ManageTerms so the matching term list appears.
    /// </summary>
    protected void ddl_term_types_SelectedIndexChanged(object sender, EventArgs e)
    {
        ManageTerms();
    }


    /// <summary>
    /// Preferences are saved before the output runs, so the next first load restores these choices;
    /// the summer choice is not saved.
    /// </summary>
    protected void btn_print_label_Click(object sender, EventArgs e)
    {
        // Set 'Last' preference for selected terms
        PrireTia.Common.SavePreference(Convert.ToInt16(Session["schoolSpecsYear"]) + 1, "ReportCards_CurrentTermType", ddl_term_types.SelectedValue);
        PrireTia.Common.SavePreference(Convert.ToInt16(Session["schoolSpecsYear"]) + 1, "ReportCards_CurrentSem", rbl_Semesters.SelectedValue);
        PrireTia.Common.SavePreference(Convert.ToInt16(Session["schoolSpecsYear"]) + 1, "ReportCards_CurrentQtr", rbl_Quarters.SelectedValue);
        PrireTia.Common.SavePreference(Convert.ToInt16(Session["schoolSpecsYear"]) + 1, "ReportCards_CurrentTri", rbl_Trimesters.SelectedValue);
        PrireTia.Common.SavePreference(Convert.ToInt16(Session["schoolSpecsYear"]) + 1, "ReportCards_CurrentHex", rbl_Weeks.SelectedValue);

        PrireTia.Common.SavePreference("SummaryLabels_PrintAttendance", cb_print_attendance.Checked);
        PrireTia.Common.SavePreference("SummaryLabels_PrintGPAAndRank", cb_print_gpa_credits_rank.Checked);

        // A new summary_labels_output instance does the output, given the main content placeholder
        // found on this page's master page.
        summary_labels_output page = new summary_labels_output();
        page.do_summary_labels_output((ContentPlaceHolder)this.Page.Master.FindControl("ContentPlaceHolder_main"));

    }
    protected void TermType_Changed_SelectedIndexChanged(object sender, EventArgs e)
    {
        ManageTerms();
    }

}
