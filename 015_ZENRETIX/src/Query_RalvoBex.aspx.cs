/*
 * Drives a building-level discipline query page that lists students whose incident counts meet a
 * chosen threshold, filtered by grade range, problem behaviors, actions and dates. The first
 * request fills the pick lists, restores saved preferences and runs RunQuery, and most control
 * handlers post back and call RunQuery again. RunQuery turns control state into SQL fragments and
 * counts matching incidents per student. It then binds that summary to a grid or, with the detail
 * checkbox on, loads each incident, fills in its descriptions from lookup tables and binds it to a
 * repeater. The detail path also leaves an export table in Session for btn_Export_Click.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using PrireTia;
using TelmeLio;
using TelveRen;
using NorleTro;
using MySql.Data.MySqlClient;


public partial class Discipline_Query_RalvoBex : System.Web.UI.Page
{
    #region Page_Load

    /// <summary>
    /// Setup runs only on the first request. Building-level sessions get their lists and saved
    /// preferences loaded in a fixed order before the first RunQuery. District-level sessions only
    /// switch panels.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        // RegisterPostBackControl makes btn_Export cause a full postback instead of an
        // asynchronous one, so the file written by the export can reach the browser. This runs on
        // every request, not only the first.
        System.Web.UI.ScriptManager.GetCurrent(this.Page).RegisterPostBackControl(btn_Export);

        if (!Page.IsPostBack)
        {
            // LoadGrades is called only on this branch and only on the first request, so later
            // postbacks keep whatever items the grade drop-downs already hold.
            if (Lic_Specs.LoggedIntoDistrict() == false)
            {
                pnl_notindistrict.Visible = true;
                pnl_indistrict.Visible = false;
                LoadGrades();

            }
            else
            {
                // District Level not allowed this page
                pnl_notindistrict.Visible = false;
                pnl_indistrict.Visible = true;
                // Returning here skips all list loading, preference loading and the initial
                // RunQuery for district-level sessions.
                return;
            }
            int userID = CurrentUserSettings.GetCurrentUserPriv(6);

            // The output placeholders start hidden, and RunQuery below decides which of them to
            // show.
            ph_problem_behaviors_output.Visible = false;
            ph_problem_behaviors_Header_output.Visible = false;
            ph_gridview.Visible = false;
            ph_report_header.Visible = false;
            // This unchecked state is overwritten a few lines down by
            // LoadProblemBehaviorDetailCheckPref.
            ckb_Show_Problem_Behavior_detail.Checked = false;

            // The list boxes must be bound before LoadSelectProblemBehaviors and LoadSelectActions
            // run, because those methods select, clear or hide items of these lists.
            LoadProblemBehaviors();
            LoadActions();

            LoadSelectProblemBehaviors();
            LoadSelectActions();
            // Preferences are loaded before RunQuery because the query reads txt_occurences, the
            // detail checkbox and all three sort drop-downs.
            LoadOccurencesPrefs();
            LoadProblemBehaviorDetailCheckPref();
            // The detail panel is enabled to match the restored checkbox, so the page opens in the
            // same mode the user last saved.
            pnl_problem_behavior_detail.Enabled = ckb_Show_Problem_Behavior_detail.Checked;
            LoadSortPrefs();
            // RunQuery hides both list boxes while it works and calls LoadSelectProblemBehaviors
            // and LoadSelectActions again at its end to restore their visibility.
            RunQuery();

        }
    }

    #endregion

    #region Form_Load

    /// <summary>
    /// Fills lbox_problem_behaviors with two groups. The first holds the behavior codes whose table
    /// and column names Discipline.GetBehaviorTableAndFieldNames returns for the state and year,
    /// each text prefixed with '*'. The second holds this building's Violations rows that have a
    /// non-empty name.
    /// </summary>
    protected void LoadProblemBehaviors()
    {
        String schoolYearDisplay = "";
        String tableDiscipline = SqlTableDefinitions.GetYearAndBuildingNumTablename("Discipline");
        String tableViolations = SqlTableDefinitions.GetYearAndBuildingNumTablename("Violations");

        // Convert.ToInt16 turns a missing session value into 0, which would then be passed on as
        // the year.
        Int16 year = Convert.ToInt16(Session["schoolSpecsYear"]);
        // The state always comes from the building at index 0, not from the current building.
        BuildingSpecs building_specs_default = Lic_Specs.GetABuildingSpecsByIndex(0);

        String state = building_specs_default.lic_State.ToString();
        String tableBehaviors = "";
        String fieldBehaviorNumber = "";
        String fieldBehaviorDescription = "";
        String JoinTable = "";
        String fieldIncidentID = "";
        String fieldFlagResultsYesNo = "";
        // The ref strings come back filled with table, column and join text. They are spliced
        // directly into the SQL below, and JoinTable is placed right after the behaviors table
        // name.
        Discipline.GetBehaviorTableAndFieldNames(state, year, ref tableBehaviors, ref fieldBehaviorNumber, ref fieldBehaviorDescription,
                                        ref JoinTable, ref fieldFlagResultsYesNo, ref fieldIncidentID, schoolYearDisplay);

        // The constant SortOrder column puts every state '*' entry (0) ahead of every building
        // violation (1), with each group sorted by description. UNION removes rows identical in
        // all four columns. For example, state code 10 with description Fighting becomes value 10
        // and text *Fighting.
        DataTable dt = DataAccess.RunSqlQuerywithDataTable(
               @"SELECT " +
                    fieldBehaviorNumber + @" as Vvalue , " +
                    "CONCAT('*', " + fieldBehaviorDescription + @") as Vtext ," +
                    fieldBehaviorDescription + @" as BehaviorType ,0 as SortOrder" +
                    " FROM " + tableBehaviors + " " + JoinTable + @" UNION " +
               @" SELECT ViolationNumber as Vvalue , Violation as Vtext ," +
                    "Violation as BehaviorType ,1 as SortOrder" +
                    @" FROM " + tableViolations + @" WHERE Violation <> ''" +
                    " ORDER BY SortOrder, BehaviorType;");



        // Vvalue becomes each item's value, and RunQuery splices that value into d.ViolationCode
        // comparisons. Vtext is the text shown.
        lbox_problem_behaviors.DataValueField = "Vvalue";
        lbox_problem_behaviors.DataTextField = "Vtext";
        lbox_problem_behaviors.DataSource = dt;
        lbox_problem_behaviors.DataBind();
        // The first item starts selected. LoadSelectProblemBehaviors then either clears all
        // selection (VA) or marks further favorite items (VS).
        lbox_problem_behaviors.SelectedIndex = 0;
    }
    /// <summary>
    /// Fills lbox_actions the same way from the state action table, prefixed with '*', plus this
    /// building's non-empty Consequences. There is no ORDER BY, so the item order is whatever the
    /// database returns for the UNION.
    /// </summary>
    protected void LoadActions()
    {
        String tableDiscipline = SqlTableDefinitions.GetYearAndBuildingNumTablename("Discipline");
        String tableConsequences = SqlTableDefinitions.GetYearAndBuildingNumTablename("Consequences");

        Int16 year = Convert.ToInt16(Session["schoolSpecsYear"]);
        BuildingSpecs building_specs_default = Lic_Specs.GetABuildingSpecsByIndex(0);

        String state = building_specs_default.lic_State.ToString();
        String tableActions = "";

        String fieldActionNumber = "";
        String fieldActionDescription = "";
        String JoinTable = "";
        String fieldIncidentID = "";
        Discipline.GetActionTableAndFieldNames(state, year, ref tableActions, ref fieldActionNumber, ref fieldActionDescription,
                                    ref JoinTable, ref fieldIncidentID, "");

        // Values in dvalue become the item values that RunQuery compares with d.ConsequenceCode1
        // and d.ConsequenceCode2.
        DataTable dt = DataAccess.RunSqlQuerywithDataTable(
                @"SELECT " +
                fieldActionNumber + " as dvalue , " +
                "CONCAT('*', " + fieldActionDescription + @") as dtext FROM " + tableActions + @"
                UNION
                    SELECT ConsequenceNumber as dvalue , Consequence as dtext 
                        FROM " + tableConsequences + @"
                        WHERE Consequence <> ''; ");
        lbox_actions.DataValueField = "dvalue";
        lbox_actions.DataTextField = "dtext";
        lbox_actions.DataSource = dt;
        lbox_actions.DataBind();
        lbox_actions.SelectedIndex = 0;
    }
    protected void rpt_student_ItemDataBound(Object sender, RepeaterItemEventArgs e)
    {
    }
    /// <summary>
    /// Applies the mode chosen in rbl_problem_behaviors. VA clears the selection and hides the
    /// list. VS shows the list and marks every item whose value appears in the comma-separated
    /// favorites preference. Any other value leaves the list unchanged.
    /// </summary>
    protected void LoadSelectProblemBehaviors()
    {
        String value = rbl_problem_behaviors.SelectedValue.ToString();
        // The preference is read with the session year plus one as its first argument. An empty
        // default gives no favorites.
        String favs = Common.LoadPreference((Convert.ToInt16(Session["schoolSpecsYear"]) + 1), "Frequently_Used_Discipline_Problems", "");
        switch (value)
        {
            case "VA": lbox_problem_behaviors.SelectedIndex = -1; lbox_problem_behaviors.Visible = false; break;
            case "VS":
                lbox_problem_behaviors.Visible = true;
                // Split on ',' followed by an exact string match means "12,40" marks the items
                // valued 12 and 40. A token such as " 40" with a leading space matches nothing.
                string[] tokens = favs.Split(',');
                for (int i = 0; i < lbox_problem_behaviors.Items.Count; i++)

                {
                    string value1 = lbox_problem_behaviors.Items[i].Value.ToString();
                    if (Array.IndexOf(tokens, value1) > -1)
                    {
                        // Items are only ever set to selected here, never cleared, so earlier
                        // selections stay in place alongside the favorites.
                        lbox_problem_behaviors.Items[i].Selected = true;
                    }
                }
                break;
        }
    }
    /// <summary>
    /// Applies the rbl_actions mode. CA clears and hides the action list, and CS shows it. There is
    /// no favorites preference for actions.
    /// </summary>
    protected void LoadSelectActions()
    {
        String value = rbl_actions.SelectedValue.ToString();

        switch (value)
        {

            case "CA": lbox_actions.SelectedIndex = -1; lbox_actions.Visible = false; break;
            case "CS": lbox_actions.Visible = true; break;
        }
    }
    #endregion

    #region Events

    /// <summary>
    /// Writes the text and value of each selected behavior straight into the response stream, ahead
    /// of the rendered page, before rerunning the query.
    /// </summary>
    protected void lbox_problem_behaviors_SelectedIndexChanged(Object sender, EventArgs e)
    {
        foreach (int index in lbox_problem_behaviors.GetSelectedIndices())
        {
            Response.Write(lbox_problem_behaviors.Items[index].Text);
            Response.Write(lbox_problem_behaviors.Items[index].Value);
        }
        RunQuery();
    }

    /// <summary>
    /// Same as the behavior handler: each selected action's text and value are written into the
    /// response, and then the query runs again.
    /// </summary>
    protected void lbox_actions_SelectedIndexChanged(Object sender, EventArgs e)
    {
        foreach (int index in lbox_actions.GetSelectedIndices())
        {
            Response.Write(lbox_actions.Items[index].Text);
            Response.Write(lbox_actions.Items[index].Value);
        }
        RunQuery();
    }
    protected void rbl_problem_behaviors_OnSelectedIndexChanged(Object sender, EventArgs e)
    {
        LoadSelectProblemBehaviors();
        RunQuery();

    }
    /// <summary>
    /// LoadSelectActions has to run first so that a switch to CA clears the selection before
    /// RunQuery builds the action filter.
    /// </summary>
    protected void rbl_actions_OnSelectedIndexChanged(Object sender, EventArgs e)
    {
        LoadSelectActions();
        RunQuery();

    }
    /// <summary>
    /// Reruns the query without writing the selection into the response.
    /// </summary>
    protected void lbox_actions_OnSelectedIndexChanged(Object sender, EventArgs e)
    {
        RunQuery();

    }

    protected void lbox_problem_behaviors_OnSelectedIndexChanged(Object sender, EventArgs e)
    {
        RunQuery();

    }

    /// <summary>
    /// VDF enables both date boxes together with their calendar extenders and image buttons. Any
    /// other choice disables them and also empties the text, so RunQuery falls back to All Dates.
    /// </summary>
    protected void rbl_problem_behavior_dates_OnSelectedIndexChanged(Object sender, EventArgs e)
    {
        if (rbl_problem_behavior_dates.SelectedValue.Equals("VDF"))
        {
            txt_FromDate.Enabled = true;
            CalendarExtender1.Enabled = true;
            img_btn1.Enabled = true;
            txt_ToDate.Enabled = true;
            CalendarExtender2.Enabled = true;
            img_btn2.Enabled = true;
        }
        else
        {
            txt_FromDate.Enabled = false;
            txt_FromDate.Text = "";
            CalendarExtender1.Enabled = false;
            img_btn1.Enabled = false;
            txt_ToDate.Enabled = false;
            txt_ToDate.Text = "";
            CalendarExtender2.Enabled = false;
            img_btn2.Enabled = false;
        }
        RunQuery();
    }

    /// <summary>
    /// The action-field choice (F1, F2 or both) changes which consequence columns RunQuery filters
    /// on, so the query is rerun.
    /// </summary>
    protected void ddl_action_fields_OnSelectedIndexChanged(Object sender, EventArgs e)
    {
        RunQuery();
    }
    protected void txt_dates_OnTextChanged(Object sender, EventArgs e)
    {
        RunQuery();
    }

    protected void ckb_Include_All_CheckedChanged(object sender, EventArgs e)
    {
        RunQuery();
    }
    /// <summary>
    /// The checkbox turns the sort drop-downs, their labels, Include All, the detail panel and the
    /// export button on or off together. The choice is saved before the rerun so that the next
    /// first visit restores it.
    /// </summary>
    protected void ckb_Show_Problem_Behavior_detail_CheckedChanged(object sender, EventArgs e)
    {
        if (ckb_Show_Problem_Behavior_detail.Checked)
        {
            ddl_sort_option1.Enabled = true;
            ddl_sort_option2.Enabled = true;
            ddl_sort_option3.Enabled = true;
            ckb_Include_All.Enabled = true;
            lbl_sort_option1.Enabled = true;
            lbl_sort_option2.Enabled = true;
            lbl_sort_option3.Enabled = true;
            pnl_problem_behavior_detail.Enabled = true;
            btn_Export.Enabled = true;
        }
        else
        {
            ddl_sort_option1.Enabled = false;
            ddl_sort_option2.Enabled = false;
            ddl_sort_option3.Enabled = false;
            ckb_Include_All.Enabled = false;
            lbl_sort_option1.Enabled = false;
            lbl_sort_option2.Enabled = false;
            lbl_sort_option3.Enabled = false;
            pnl_problem_behavior_detail.Enabled = false;
            btn_Export.Enabled = false;
        }
        SaveProblemBehaviorDetailCheckPref();
        RunQuery();
    }
    /// <summary>
    /// Restores the detail checkbox from the saved preference (default false) and enables export
    /// only when it is checked. The sort drop-downs keep their markup state here, and Page_Load
    /// sets the panel separately.
    /// </summary>
    protected void LoadProblemBehaviorDetailCheckPref()
    {
        ckb_Show_Problem_Behavior_detail.Checked = Common.LoadPreference("DisciplineQuery_ProblemBehaviorDetailCheck", false);

        if (ckb_Show_Problem_Behavior_detail.Checked)
        {
            btn_Export.Enabled = true;
        }
        else
        {
            btn_Export.Enabled = false;
        }
    }
    protected void SaveProblemBehaviorDetailCheckPref()
    {
        Common.SavePreference("DisciplineQuery_ProblemBehaviorDetailCheck", ckb_Show_Problem_Behavior_detail.Checked);
    }
    protected void ddl_occurences_OnSelectedIndexChanged(Object sender, EventArgs e)
    {
        RunQuery();
    }
    /// <summary>
    /// Returns the parsed integer, or 0 when parsing fails, so 0 stands for both "0" and
    /// non-numeric text. For example "abc" gives 0 and "-3" gives -3. Callers treat only values
    /// above 0 as valid.
    /// </summary>
    protected int IsInteger(string test)
    {
        int result;
        if (Int32.TryParse(test, out result))
        {
            return result;
        }
        else
        {
            return 0;
        }
    }
    /// <summary>
    /// Checks characters only: each one must be a digit, '/', '-', '.' or a space. "12/31/2024"
    /// passes and "Dec 31" fails, while "99/99" also passes. An empty string passes, so RunQuery
    /// checks for emptiness separately.
    /// </summary>
    protected static bool IsDateText(string text)
    {
        return text.All(ch => Char.IsDigit(ch) || ch == '/' || ch == '-' || ch == '.' || ch == ' ');
    }
    /// <summary>
    /// A positive integer is saved as the preference. Anything else, such as "0", "-1" or "x",
    /// triggers a browser alert and puts back the previously saved value (default "2"). The query
    /// is rerun in both cases.
    /// </summary>
    protected void txt_occurences_OnTextChanged(Object sender, EventArgs e)
    {
        string test;
        test = txt_occurences.Text;
        if (IsInteger(test) > 0)
        {
            SaveOccurencesPref();
        }
        else
        {
            // The last argument is false because the script string already carries its own script
            // tags.
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "OccurrencesIssue", "<script language='javascript'>alert('Occurrences must be a positive integer.'); </script>", false);
            LoadOccurencesPrefs();

        }
        RunQuery();
    }

    protected void LoadOccurencesPrefs()
    {
        // The value is stored as text, and RunQuery passes it through IsInteger before using it in
        // the HAVING clause.
        txt_occurences.Text = Common.LoadPreference("DisciplineQuery_Occurences", "2");
    }
    protected void SaveOccurencesPref()
    {
        Common.SavePreference("DisciplineQuery_Occurences", txt_occurences.Text);
    }
    /// <summary>
    /// All three sort choices are saved whenever any one of them changes.
    /// </summary>
    protected void ddl_sort_options_SelectedIndexChanged(Object sender, EventArgs e)
    {
        SaveSortPrefs();
        RunQuery();
    }
    /// <summary>
    /// Defaults are SN, then DD, then NS. Each saved value must match an item in its drop-down for
    /// the SelectedValue assignment to succeed.
    /// </summary>
    protected void LoadSortPrefs()
    {
        ddl_sort_option1.SelectedValue = Common.LoadPreference("DisciplineQuery_SortOption1", "SN");
        ddl_sort_option2.SelectedValue = Common.LoadPreference("DisciplineQuery_SortOption2", "DD");
        ddl_sort_option3.SelectedValue = Common.LoadPreference("DisciplineQuery_SortOption3", "NS");
    }
    protected void SaveSortPrefs()
    {
        Common.SavePreference("DisciplineQuery_SortOption1", ddl_sort_option1.SelectedValue);
        Common.SavePreference("DisciplineQuery_SortOption2", ddl_sort_option2.SelectedValue);
        Common.SavePreference("DisciplineQuery_SortOption3", ddl_sort_option3.SelectedValue);
    }

    protected void btn_search_Click(Object sender, EventArgs e)
    {
        RunQuery();
    }

    #endregion

    #region Methods 

    /// <summary>
    /// Rebuilds the whole report from current control state on every call. It builds WHERE
    /// fragments for grade, behaviors, dates and actions, plus an ORDER BY for the detail query. It
    /// runs the per-student count query and fills the header labels. It then takes one of three
    /// paths: detail repeater, summary grid, or empty grid.
    /// </summary>
    protected void RunQuery()
    {
        String tableStudent = SqlTableDefinitions.GetAYearTablename("Students");
        String tableDiscipline = SqlTableDefinitions.GetYearAndBuildingNumTablename("Discipline");
        String tableConsequences = SqlTableDefinitions.GetYearAndBuildingNumTablename("Consequences");
        String tableViolations = SqlTableDefinitions.GetYearAndBuildingNumTablename("Violations");
        Int16 year = Convert.ToInt16(Session["schoolSpecsYear"]);

        // Binding an empty table first means the grid shows no rows from an earlier run unless a
        // later path rebinds it.
        ph_gridview.Visible = false;
        ph_problem_behaviors_output.Visible = true;

        // Both list boxes are hidden here and made visible again by the LoadSelect calls at the
        // end of this method when their mode is VS or CS.
        lbox_actions.Visible = false;
        lbox_problem_behaviors.Visible = false;

        DataTable dt = new DataTable();

        gv_Student_ProblemBehaviors.DataSource = dt;
        gv_Student_ProblemBehaviors.DataBind();

        String behaviors = rbl_problem_behaviors.SelectedValue.ToString();
        String behaviors_where_clause = "";
        String output_problem_behaviors = "";

        // The comparison comes from the drop-down and the count from IsInteger. For example, a
        // value of ">=" with text "2" gives ">=2", which is later used as HAVING
        // COUNT(d.StuRefNum) >=2. Non-numeric text becomes 0.
        String lessThanGreater = ddl_occurences.SelectedValue.ToString();
        String occuredmore = IsInteger(txt_occurences.Text).ToString();
        String occurences_where_clause = lessThanGreater + occuredmore;

        String occurences_text = "";
        String grades_text = "";

        String output_actions = "";

        String output_dates = "";

        String sort_options = "";

        occurences_text = "Occurences: " + occurences_where_clause;
        grades_text = "Grade: ";

        String from_grade = ddl_grade_from.SelectedValue;
        String to_grade = ddl_grade_to.SelectedValue;
        String grade_where_clause = "";

        // Kindergarten values carry a 'K' and one more character, which Substring(1, 1) reads.
        // Both values must therefore have at least two characters.
        if (from_grade.Contains("K") && to_grade.Contains("K"))
        {
            string fromNumber = from_grade.Substring(1, 1);
            string toNumber = to_grade.Substring(1, 1);
            // Some Student Systems reserve Kindergartner.Grade=0, put Kindergartners in their own Kindergarten boxes
            if (fromNumber != "0" && toNumber == "0")
            // example KA to K0
            {
                // For example, K2 to K0 gives KindergartenGroup 0 or 2 through 6, with Grade 0.
                grade_where_clause += "AND (s.KindergartenGroup = 0 OR s.KindergartenGroup BETWEEN " + fromNumber + " AND 6) AND s.Grade = 0 ";
            }
            else
            {
                // For example, K1 to K3 gives KindergartenGroup 1 through 3, with Grade 0.
                grade_where_clause += "AND s.KindergartenGroup BETWEEN " + fromNumber + " AND " + toNumber + " AND s.Grade = 0 ";
            }
        }

        // KA to 05   or  K0 to 06 or K2 to 3
        else if (from_grade.Contains("K") && !to_grade.Contains("K"))
        {
            // For example, K2 to 5 matches kindergartners in groups 2 through 6, kindergartners in
            // group 0, and students in grades 1 through 5.
            string Number = from_grade.Substring(1, 1);
            if (Number != "0")
            {
                grade_where_clause += "AND (((s.KindergartenGroup BETWEEN " + Number + " AND 6 AND s.Grade = 0) OR " +
                                            "(s.KindergartenGroup = 0 AND s.Grade = 0)) OR " +
                                      "(s.Grade BETWEEN 1 AND " + to_grade + ")) ";
            }
            else
            {
                // With K0 as the start, only group-0 kindergartners are added to grades 1 through
                // the end grade. For example, K0 to 6 gives group 0 with Grade 0, or Grade 1
                // through 6.
                grade_where_clause += "AND ((s.KindergartenGroup = " + Number + " AND s.Grade = 0) OR " +
                                            "(s.Grade BETWEEN 1 AND " + to_grade + ")) ";
            }
        }

        else
        {
            // Every other combination compares s.Grade directly. For example, 3 to 5 gives "AND
            // s.Grade BETWEEN 3 AND 5".
            grade_where_clause += "AND s.Grade BETWEEN " + from_grade + " AND " + to_grade + " ";
        }
        // The header uses the display text of the grades, not the values used in SQL.
        grades_text += ddl_grade_from.SelectedItem.Text + " to " + ddl_grade_to.SelectedItem.Text;
        switch (behaviors)

        {
            case "VA": output_problem_behaviors = "Any Problem Behaviors"; break;
            case "VS":
                output_problem_behaviors = "Problem Behaviors: ";
                int n = 1;
                // Selected values 10 and 40 produce "AND ( d.ViolationCode = 10 or
                // d.ViolationCode = 40 ) ". The counter n compares with the selection count so
                // that no "or" follows the last term.
                foreach (int index in lbox_problem_behaviors.GetSelectedIndices())
                {
                    if (behaviors_where_clause.Length == 0)
                    {
                        behaviors_where_clause = "AND (";
                    }
                    behaviors_where_clause += " d.ViolationCode = " + lbox_problem_behaviors.Items[index].Value + " ";
                    output_problem_behaviors += lbox_problem_behaviors.Items[index].Text + ", ";
                    // Despite its name, output_dates collects the selected behavior names
                    // separated by <BR>, and it is later shown in lbl_Rpt_problem_behaviors.
                    output_dates += lbox_problem_behaviors.Items[index].Text + "<BR>";
                    if (n < lbox_problem_behaviors.GetSelectedIndices().Length)
                    {
                        behaviors_where_clause += "or ";
                    }
                    n++;
                }
                // With nothing selected, the clause stays empty, so VS with no selection applies
                // no behavior filter.
                if (behaviors_where_clause.Length != 0)
                {
                    behaviors_where_clause += ") ";
                }
                // This trims the trailing ", ". With no selection, the two characters removed are
                // ": ", leaving "Problem Behaviors".
                if (output_problem_behaviors.Length > 2)
                {
                    output_problem_behaviors = output_problem_behaviors.Substring(0, output_problem_behaviors.Length - 2);
                }
                break;
        }
        String FromDate = txt_FromDate.Text;
        String ToDate = txt_ToDate.Text;
        String dates_where_clause = "";
        String dates_text = "";
        // The date filter applies only when VDF is chosen and both boxes are non-empty and pass
        // IsDateText. Otherwise every date is included and the header says All Dates.
        if ((rbl_problem_behavior_dates.SelectedValue.ToString().Equals("VDF")) && (FromDate != "") && (ToDate != "")
            && IsDateText(FromDate) && IsDateText(ToDate))
        {
            // Comparing Date(d.DateAndTime) ignores the time of day, and BETWEEN includes both end
            // dates.
            dates_where_clause = "AND Date(d.DateAndTime) BETWEEN '" + GalmeNia.Common_thread_safe.ReformatDateForMySQL(FromDate) + "' AND '" + GalmeNia.Common_thread_safe.ReformatDateForMySQL(ToDate) + "'  ";
            dates_text = "Dates: from " + FromDate + " to " + ToDate;
        }
        else
        {
            dates_text = "All Dates";
        }

        String actions_type = rbl_actions.SelectedValue.ToString();
        String actions_where_clause2 = "";
        String output_actions1 = "";
        switch (actions_type)

        {
            case "CA": output_actions = "Any Actions"; break;
            case "CS":
                output_actions = "Actions: ";
                int n = 1;
                // F1 tests only ConsequenceCode1, and F2 tests only ConsequenceCode2. Any other
                // value tests both. For example, action 7 under the default gives "
                // d.ConsequenceCode1 = 7 or d.ConsequenceCode2 = 7 ". Several selections are
                // joined with "or" inside one pair of parentheses.
                foreach (int index in lbox_actions.GetSelectedIndices())
                {
                    if (actions_where_clause2.Length == 0)
                    {
                        actions_where_clause2 = "AND (";
                    }
                    // output_actions1 collects the names separated by <BR> for the report label,
                    // and output_actions collects them separated by commas for the header.
                    output_actions1 += lbox_actions.Items[index].Text + "<BR>";
                    output_actions += lbox_actions.Items[index].Text + ", ";
                    if (ddl_action_fields.SelectedValue.ToString().Equals("F1"))
                    {
                        actions_where_clause2 += " d.ConsequenceCode1 = " + lbox_actions.Items[index].Value + " ";
                    }
                    else if (ddl_action_fields.SelectedValue.ToString().Equals("F2"))
                    {
                        actions_where_clause2 += " d.ConsequenceCode2 = " + lbox_actions.Items[index].Value + " ";
                    }
                    else
                    {
                        actions_where_clause2 += " d.ConsequenceCode1 = " + lbox_actions.Items[index].Value + " or d.ConsequenceCode2 = " + lbox_actions.Items[index].Value + " ";
                    }
                    if (n < lbox_actions.GetSelectedIndices().Length)
                    {
                        actions_where_clause2 += "or ";
                    }
                    n++;
                }
                if (actions_where_clause2.Length != 0)
                {
                    actions_where_clause2 += ") ";
                }
                // As with behaviors, this removes the trailing ", ". With no selection it removes
                // ": " from "Actions: ".
                if (output_actions.Length > 2)
                {
                    output_actions = output_actions.Substring(0, output_actions.Length - 2);
                }
                break;
        }


        // The first sort choice starts the ORDER BY used only by the detail query. The summary
        // query has its own fixed ORDER BY. NS, SN and unknown values all sort by last name with
        // apostrophes removed, because '''' in the SQL literal is one single quote.
        switch (ddl_sort_option1.SelectedValue)
        {
            case "NS"	:  sort_options = " ORDER BY REPLACE(s.LastName, '''', '') "; break;
            case "A"    :  sort_options = " ORDER BY Consequence1 "; break;
            case "DA"   :  sort_options = " ORDER BY Date(d.DateAndTime) ASC "; break;
            case "DD"   :  sort_options = " ORDER BY Date(d.DateAndTime) DESC "; break;
            case "G"    :  sort_options = " ORDER BY Grade "; break;
            case "R"    :  sort_options = " ORDER BY Reporting_Person "; break;
            case "PB"   :  sort_options = " ORDER BY Violation "; break;
            case "SN"   :  sort_options = " ORDER BY REPLACE(s.LastName, '''', '') "; break;
            case "AAD"  :  sort_options = "ORDER BY DATE(RemovalDate) DESC "; break; //Date Action 1 Assigned
            case "ACD"  :  sort_options = "ORDER BY DATE(ActionCompletedDate) DESC "; break; //Date Action 1 Completed
            case "AAD2" :  sort_options = "ORDER BY DATE(Removal2Date) DESC "; break; //Date Action 2 Assigned 
            case "ACD2" :  sort_options = "ORDER BY DATE(ActionCompletedDate2) DESC "; break; //Date Action 2 Completed
            default:
                sort_options = " ORDER BY REPLACE(s.LastName, '''', '') ";
                break;
        }

        // Most choices append a secondary key. The four action-date choices instead replace
        // sort_options entirely, so the first choice is dropped. A value with no case, such as NS,
        // adds nothing.
        switch (ddl_sort_option2.SelectedValue)
        {
            case "A": sort_options += ", Consequence1 "; break;
            case "DA": sort_options += ", Date(d.DateAndTime) ASC "; break;
            case "DD": sort_options += ", Date(d.DateAndTime) DESC "; break;
            case "G": sort_options += ", Grade "; break;
            case "R": sort_options += ", Reporting_Person "; break;
            case "PB": sort_options += ", Violation "; break;
            case "SN": sort_options += ", REPLACE(s.LastName, '''', '') "; break;
            case "AAD": sort_options = "ORDER BY DATE(RemovalDate) DESC "; break; //Date Action 1 Assigned
            case "ACD": sort_options = "ORDER BY DATE(ActionCompletedDate) DESC "; break; //Date Action 1 Completed
            case "AAD2": sort_options = "ORDER BY DATE(Removal2Date) DESC "; break; //Date Action 2 Assigned 
            case "ACD2": sort_options = "ORDER BY DATE(ActionCompletedDate2) DESC "; break; //Date Action 2 Completed
        }
        // The third choice ends the clause with a semicolon, and NS adds only "; ". For example,
        // SN, DD, NS gives " ORDER BY REPLACE(s.LastName, '''', '') , Date(d.DateAndTime) DESC ;
        // ". The action-date cases again replace the whole clause and add no semicolon.
        switch (ddl_sort_option3.SelectedValue)
        {
            case "NS": sort_options += "; "; break;
            case "A": sort_options += ", Consequence1; "; break;
            case "DA": sort_options += ", Date(d.DateAndTime) ASC; "; break;
            case "DD": sort_options += ", Date(d.DateAndTime) DESC; "; break;
            case "G": sort_options += ", Grade; "; break;
            case "R": sort_options += ", Reporting_Person; "; break;
            case "PB": sort_options += ", Violation; "; break;
            case "SN": sort_options += ", REPLACE(s.LastName, '''', ''); "; break;
            case "AAD": sort_options = "ORDER BY DATE(RemovalDate) DESC "; break; //Date Action 1 Assigned
            case "ACD": sort_options = "ORDER BY DATE(ActionCompletedDate) DESC "; break; //Date Action 1 Completed
            case "AAD2": sort_options = "ORDER BY DATE(Removal2Date) DESC "; break; //Date Action 2 Assigned 
            case "ACD2": sort_options = "ORDER BY DATE(ActionCompletedDate2) DESC "; break; //Date Action 2 Completed
        }

        Boolean show_in_problem_behavior_output = true;
        // Counts incidents per student at the current building. Students with an empty first or
        // last name are excluded. The date, behavior, action and grade fragments are added to the
        // WHERE. Because those conditions test d columns in the WHERE, students with no matching
        // incident drop out whenever such a filter is present. COUNT(d.StuRefNum) skips the NULLs
        // from unmatched LEFT JOIN rows, so students with no incidents count 0.
        DataTable dt_query =
            
            DataAccess.RunSqlQuerywithDataTable(@"
SELECT 
     s.StuRefNum
    ,s.StudentID
    ,s.Grade
    ,CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS FullName
    ,COUNT(d.StuRefNum) as ViolationCount 
FROM " + tableStudent + @" s
LEFT JOIN " + tableDiscipline + @" d ON s.StuRefNum = d.StuRefNum
WHERE s.LastName <> '' AND s.FirstName <> ''
    AND s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + @" " +
      dates_where_clause + " " + behaviors_where_clause + " " + actions_where_clause2 + " " +
      grade_where_clause +
 @"GROUP BY s.StuRefNum
HAVING COUNT(d.StuRefNum) " + occurences_where_clause + @"
ORDER BY REPLACE(s.LastName, '''', '');");
        // AcceptChanges marks the fetched rows unchanged before the table is bound or added to a
        // DataSet.
        dt_query.AcceptChanges();

        string fields_desc = "";

        // fields_desc describes which action columns were searched. A value other than B, F1 or F2
        // leaves it empty.
        switch (ddl_action_fields.SelectedValue)
        {
            case "B": 
                fields_desc = "1st or 2nd Action";
                break;
            case "F1":
                fields_desc = "1st Action only";
                break;
            case "F2":
                fields_desc = "2nd Action only";
                break;
        }
        lbl_GradeLabel.Text = grades_text;
        lbl_OccurencesLabel.Text = occurences_text;
        lbl_SelectedProblemBehaviors.Text = output_problem_behaviors;
        lbl_SelectedActions.Text = fields_desc + ";  " + output_actions;
        lbl_SelectedDates.Text = dates_text;
        
        ph_report_header.Visible = true;
            // Only a non-empty summary reaches the detail or grid paths. An empty result goes to
            // the final else, which disables printing and export.
            if (dt_query.Rows.Count > 0)
            {
                lbl_Rpt_problem_behaviors.Visible = false;
                lbl_Rpt_problem_behaviors_lbl.Visible = false;
                lbl_Rpt_actions.Visible = false;
                lbl_Rpt_actions_lbl.Visible = false;
                if (ckb_Show_Problem_Behavior_detail.Checked)
                {
                    // Only incidents with IsFinished = 1 are loaded. The students are limited to
                    // those in the summary by an OR list. For example, students 101 and 205 give
                    // "s.StuRefNum=101 or s.StuRefNum=205 ".
                    string discipline_where_clause = "WHERE d.IsFinished = 1 ";
                    string disciplines_where_clause = "";
                    for (int n = 1; n <= dt_query.Rows.Count; n++)
                    {
                        disciplines_where_clause += "s.StuRefNum=" + Convert.ToString(dt_query.Rows[n - 1]["StuRefNum"]) + " ";
                        if (n < dt_query.Rows.Count)
                        {
                            disciplines_where_clause += "or ";
                        }
                    }
                    // With Include All unchecked, the date, behavior and action fragments are
                    // applied again so only matching incidents are listed. With it checked, every
                    // finished incident of those students is listed. The grade filter is not
                    // repeated, since the student list already reflects it.
                    if (!ckb_Include_All.Checked)
                    {
                        discipline_where_clause += "AND (" + disciplines_where_clause + ")" + dates_where_clause + " " + behaviors_where_clause + " " + actions_where_clause2 + " " + sort_options;
                    }
                    else
                    {
                        discipline_where_clause += "AND (" + disciplines_where_clause + ") " + sort_options;
                    }
                    

                    // "PBIS" is passed in place of a state to get a second set of behavior table
                    // and field names.
                    string state_for_pbs = "PBIS";

                    String tableBehaviors = "";
                    String fieldBehaviorNumber = "";
                    String fieldBehaviorDescription = "";
                    String JoinTable = "";
                    String fieldIncidentID = "";
                    String fieldFlagResultsYesNo = "";

                    Discipline.GetBehaviorTableAndFieldNames(state_for_pbs, year, ref tableBehaviors, ref fieldBehaviorNumber, ref fieldBehaviorDescription,
                                                    ref JoinTable, ref fieldFlagResultsYesNo, ref fieldIncidentID, "");

                    // Collects the distinct violation codes in this building's discipline table
                    // that exist in the PBIS behavior table.
                    DataTable dt_violations2 =
                        DataAccess.RunSqlQuerywithDataTable(@"
                SELECT d.ViolationCode
                FROM " + tableDiscipline + @" d
                    JOIN " + tableBehaviors + @" beh ON d.ViolationCode = beh." + fieldBehaviorNumber + @" " + JoinTable + @"
                GROUP BY d.ViolationCode;");
                    String violations_where_clause = "";
                    if (dt_violations2.Rows.Count > 0)
                    {
                        // For example, codes 3 and 8 give " WHERE <field> IN (3, 8) " followed by
                        // the returned flag text. With no codes the clause stays empty, and the
                        // '^' part of the lookup below returns every PBIS row.
                        violations_where_clause = @" WHERE " + fieldBehaviorNumber + @" IN (";
                        for (int n = 0; n < dt_violations2.Rows.Count; n++)
                        {
                            string violation_id = dt_violations2.Rows[n]["ViolationCode"].ToString();
                            if (n == 0)
                            {
                                violations_where_clause += violation_id;
                            }
                            else
                            {
                                violations_where_clause += ", " + violation_id;
                            }
                        }
                        violations_where_clause += ") " + fieldFlagResultsYesNo + " ";
                    }

                    // The state is taken from the building at index 0, as in LoadProblemBehaviors.
                    String state = Lic_Specs.GetABuildingSpecsByIndex(0).lic_State.ToString();
                    string tableBehaviors_default = "";
                    String fieldBehaviorNumber_default = "";
                    String fieldBehaviorDescription_default = "";
                    String JoinTable_default = "";
                    String fieldIncidentID_default = "";
                    String fieldFlagResultsYesNo_default = "";

                    Discipline.GetBehaviorTableAndFieldNames(state, year, ref tableBehaviors_default, ref fieldBehaviorNumber_default, ref fieldBehaviorDescription_default,
                                                    ref JoinTable_default, ref fieldFlagResultsYesNo_default, ref fieldIncidentID_default, "");
                    // The lookup table has three groups: state behaviors marked '*', PBIS
                    // behaviors in use marked '^', and unprefixed building violations. The Select
                    // calls below take the first row with a matching value.
                    DataTable dt_violations =
                        DataAccess.RunSqlQuerywithDataTable(@"
                SELECT " + fieldBehaviorNumber_default + @" as dvalue , " + "CONCAT('*', " + fieldBehaviorDescription_default + @") as dtext 
                    FROM " + tableBehaviors_default + @" " + JoinTable_default + @"
                UNION
                SELECT " + fieldBehaviorNumber + @" as dvalue , CONCAT('^', " + fieldBehaviorDescription + @") as dtext FROM " + tableBehaviors + @" " + violations_where_clause + @"
                UNION 
                SELECT ViolationNumber as dvalue , Violation as dtext
                    FROM " + tableViolations + @"
                    WHERE Violation <> ''; ");

                    string tableActions_default = "";
                    String fieldActionNumber_default = "";
                    String fieldActionDescription_default = "";
                    String JoinTable_default2 = "";
                    String fieldIncidentID_default2 = "";
                    // The action lookups follow the same pattern: PBIS names first, limited to
                    // codes found in ConsequenceCode1, then state names and building consequences.
                    Discipline.GetActionTableAndFieldNames(state_for_pbs, year, ref tableActions_default, ref fieldActionNumber_default, ref fieldActionDescription_default,
                        ref JoinTable_default2, ref fieldIncidentID_default2, "");
                    DataTable dt_actions2 =
                        DataAccess.RunSqlQuerywithDataTable(@"
                SELECT d.ConsequenceCode1 FROM " + tableDiscipline + @" d
                    JOIN " + tableActions_default + @" act ON d.ConsequenceCode1 = act." + fieldActionNumber_default + @"
                GROUP BY d.ViolationCode;");
                    String actions_where_clause = "";
                    if (dt_actions2.Rows.Count > 0)
                    {
                        actions_where_clause = @"WHERE " + fieldActionNumber_default + @" IN (";
                        for (int n = 0; n < dt_actions2.Rows.Count; n++)
                        {
                            string action_id = dt_actions2.Rows[n]["ConsequenceCode1"].ToString();
                            if (n == 0)
                            {
                                actions_where_clause += action_id;
                            }
                            else
                            {
                                actions_where_clause += ", " + action_id;
                            }
                        }
                        // The text returned in fieldIncidentID_default2 is appended right after
                        // the closing parenthesis of the IN list.
                        actions_where_clause += ") " + fieldIncidentID_default2 + " ";
                    }
                    String tableActions = "";
                    String fieldActionCode = "";
                    String fieldActionDescription = "";
                    String fieldIncidentId = "";
                    String JoinTable2 = "";
                    Discipline.GetActionTableAndFieldNames(state, year, ref tableActions, ref fieldActionCode, ref fieldActionDescription,
                        ref JoinTable2, ref fieldIncidentId, "");
                    // One lookup serves both action columns, with '*' marking state actions, '^'
                    // marking PBIS actions and no prefix for building consequences.
                    DataTable dt_consequences2 =
                        DataAccess.RunSqlQuerywithDataTable(@"
                SELECT " + fieldActionCode + @" as dvalue , " + "CONCAT('*', " + fieldActionDescription + @") as dtext 
                FROM " + tableActions + @" " + JoinTable2 + @"
                UNION 
                SELECT " + fieldActionNumber_default + @" as dvalue , " + "CONCAT('^', " + fieldActionDescription_default + @") as dtext 
                FROM " + tableActions_default + @" " + actions_where_clause + @"
                UNION
                SELECT ConsequenceNumber as dvalue , Consequence as dtext
                FROM " + tableConsequences + @"
                WHERE Consequence <> '';");

                    // load weapons descriptors
                    string tableWeaponDescriptors = "";
                    String fieldWeaponCode = "";
                    String fieldWeaponDescription = "";
                    String fieldWeaponNoValue = "";
                    // The code meaning "no weapon" depends on state and year. IA, WI and unlisted
                    // states use "N". MN uses "0" from 2025 and "N" before that. NE uses an empty
                    // code from 2022 and "N" before that.
                    switch (state)
                    {
                        case "IA": { fieldWeaponNoValue = "N"; break; }
                        case "MN": if (year >= 2025) { fieldWeaponNoValue = "0"; } else{ fieldWeaponNoValue = "N"; } break;
                        case "NE": if (year >= 2022) { fieldWeaponNoValue = ""; } else { fieldWeaponNoValue = "N"; } break;
                        case "WI": { fieldWeaponNoValue = "N"; break; }
                        default: { fieldWeaponNoValue = "N"; break; }
                    }

                    string fieldWeaponDate = "";
                    DataTable dt_weaponDescriptors = new DataTable();

                    // Except for NE from 2023, descriptors come from the weapons table. Every
                    // description gets a '*' prefix except the one whose code equals
                    // fieldWeaponNoValue.
                    if ((!((state == "NE") && (year >= 2023)))) // NO WEAPONS NE 2023+
                    {
                    Discipline.GetWeaponsTableAndFieldNames(state, year, ref tableWeaponDescriptors,
                        ref fieldWeaponCode, ref fieldWeaponDescription, ref fieldWeaponDate);

                    dt_weaponDescriptors = DataAccess.RunSqlQuerywithDataTable(
                    @"SELECT " +
                        fieldWeaponCode + @" as dvalue , " +
                        @"(CASE WHEN " + fieldWeaponCode + @" = '" + fieldWeaponNoValue + @"' THEN " + fieldWeaponDescription + @" ELSE (CONCAT('*', " +
                        fieldWeaponDescription + @")) END) AS dtext " +
                     " FROM " + tableWeaponDescriptors + @" " + fieldWeaponDate + @";" );
                    }
                    else
                    {
                        // The collection name is two two-digit year parts: 2024 gives "2425" and
                        // 2099 gives "9900".
                        string ralvobex_collection = string.Format("{0:00}{1:00}", year % 100, (year + 1) % 100);
                        MySqlConnection ralvobex_connection = new MySqlConnection(DataAccess.ConnectionString());
                        // These descriptor rows use codeValue and description columns instead of
                        // dvalue and dtext, which is why the lookup loop below has a separate
                        // branch for this case.
                        dt_weaponDescriptors = ralvobex_zenretix.LoadDescriptorsIntoDataTable(ralvobex_collection, ralvobex_connection, 
                                                                                        "WeaponDescriptors");
                    }

                    // load incident locations
                    string tableIncidentLocations = "";
                    string fieldIncidentLocationCode = "";
                    string fieldIncidentLocationDescription = "";

                    Discipline.GetLocationsTableAndFieldNames(state, year, ref tableIncidentLocations, ref fieldIncidentLocationCode, ref fieldIncidentLocationDescription);

                    // This location lookup maps d.IncidentLocation codes to text.
                    DataTable dt_locations = DataAccess.RunSqlQuerywithDataTable(
                        @"SELECT " +
                        fieldIncidentLocationCode + @" as dvalue ," + fieldIncidentLocationDescription + @" AS dtext 
                    FROM " + tableIncidentLocations + @" ;");

                    // Violation, Consequence1, Consequence2, IncidentLocationDescription and
                    // WeaponDescription are returned as single-space placeholders and filled in by
                    // the loop below. '%c/%e/%Y' gives month/day/year without leading zeros, such
                    // as 3/7/2024. The inner JOIN keeps only students that have discipline rows.
                    DataTable dt_discipline = DataAccess.RunSqlQuerywithDataTable(@"
                SELECT s.StuRefNum
                    , AutoSequenceID
                    , BehaviorIncidentNumber AS IncidentID
                    , d.ViolationCode AS ViolationNumber
                    , d.ConsequenceCode1 AS ConsequenceNumber1
                    , d.ConsequenceCode2 AS ConsequenceNumber2
                    , s.StudentID
                    , s.Grade
                    , CONCAT(s.LastName,', ',s.FirstName,' ',IFNULL(s.MiddleName,'')) AS FullName
                    , ' ' AS Violation
                    , ' ' AS Consequence1
                    , ' ' AS Consequence2
                    , DATE_FORMAT(d.DateAndTime, '%c/%e/%Y') AS Violation_Date
                    , d.Locations AS LocationDetails
                    , d.IncidentLocation
                    , ' ' AS IncidentLocationDescription
                    , d.ReportingPerson AS Reporting_Person
                    , d.WeaponType
                    , ' ' AS WeaponDescription
                    , DATE_FORMAT(d.RemovalDate, '%c/%e/%Y') AS ActionAssignedDate
                    , DATE_FORMAT(d.ActionCompletedDate, '%c/%e/%Y') AS ActionCompletedDate
                    , DATE_FORMAT(d.Removal2Date, '%c/%e/%Y') AS ActionAssignedDate2
                    , DATE_FORMAT(d.ActionCompletedDate2, '%c/%e/%Y') AS ActionCompletedDate2
                    , d.Comment1
                    , d.Comment2
                FROM " + tableStudent + @" s 
                    JOIN " + tableDiscipline + @" d ON s.StuRefNum = d.StuRefNum " + discipline_where_clause);
                    // For each incident, every code is looked up with a DataTable.Select filter
                    // such as "dvalue = '12'". Only the first match is used. A code with no match
                    // keeps the single-space placeholder.
                    for (int i = 0; i < dt_discipline.Rows.Count; i++)
                    {
                        string searchExpression = "dvalue = '" + dt_discipline.Rows[i]["ViolationNumber"].ToString() + "'";
                        DataRow[] dr_violations = dt_violations.Select(searchExpression);
                        if (dr_violations.Length != 0)
                        {
                            dt_discipline.Rows[i]["Violation"] = (dr_violations[0]["dtext"].ToString());
                        }
                        string searchExpression2 = "dvalue = '" + dt_discipline.Rows[i]["ConsequenceNumber1"].ToString() + "'";
                        DataRow[] dr_actions = dt_consequences2.Select(searchExpression2);
                        if (dr_actions.Length != 0)
                        {
                            dt_discipline.Rows[i]["Consequence1"] = dr_actions[0]["dtext"].ToString();
                        }

                        string searchExpression3 = "dvalue = '" + dt_discipline.Rows[i]["ConsequenceNumber2"].ToString() + "'";
                        DataRow[] dr_actions2 = dt_consequences2.Select(searchExpression3);
                        if (dr_actions2.Length != 0)
                        {
                            dt_discipline.Rows[i]["Consequence2"] = dr_actions2[0]["dtext"].ToString();
                        }

                    // This repeats the branch condition used when loading weapon descriptors, so
                    // the lookup uses the column names of the table that was actually loaded.
                    if ((!((state == "NE") && (year >= 2023))))
                    {
                        string searchExpression4 = "dvalue = '" + dt_discipline.Rows[i]["WeaponType"].ToString() + "'";
                        DataRow[] dr_weapon_descs = dt_weaponDescriptors.Select(searchExpression4);
                        if (dr_weapon_descs.Length != 0)
                        {
                            dt_discipline.Rows[i]["WeaponDescription"] = dr_weapon_descs[0]["dtext"].ToString();
                        }
                    }
                    else
                    {
                        string searchExpression4 = "codeValue = '" + dt_discipline.Rows[i]["WeaponType"].ToString() + "'";
                        DataRow[] dr_weapon_descs = dt_weaponDescriptors.Select(searchExpression4);
                        if (dr_weapon_descs.Length != 0)
                        {
                            dt_discipline.Rows[i]["WeaponDescription"] = dr_weapon_descs[0]["description"].ToString();
                        }
                    }

                        string searchExpression5 = "dvalue = '" + dt_discipline.Rows[i]["IncidentLocation"].ToString() + "'";
                        DataRow[] dr_incidet_locations = dt_locations.Select(searchExpression5);
                        if (dr_incidet_locations.Length != 0)
                        {
                            dt_discipline.Rows[i]["IncidentLocationDescription"] = dr_incidet_locations[0]["dtext"].ToString();
                        }
                    }

                    // Create dataset data table for csv export (used in btn_export which runs afterwards)
                    CreateExportDataTable(dt_discipline);

                    if (show_in_problem_behavior_output)
                    {
                        // The DataRelation adds constraints by default. Each Student StuRefNum
                        // must be unique, which GROUP BY guarantees. Each Discipline StuRefNum
                        // must exist among the students, which the OR list in
                        // discipline_where_clause guarantees.
                        DataSet dataSet = new DataSet();
                        dataSet.Tables.Add(dt_query);
                        dataSet.Tables[0].TableName = "Student";
                        dataSet.Tables.Add(dt_discipline);
                        dataSet.Tables[1].TableName = "Discipline";
                        DataRelation relation = new DataRelation(
                            "StuRefNum1",
                            dataSet.Tables["Student"].Columns["StuRefNum"],
                            dataSet.Tables["Discipline"].Columns["StuRefNum"]);
                        dataSet.Relations.Add(relation);
                        
                        // enable or disable export button based on recordset
                        if (dt_query.Rows.Count > 0)
                        {
                            btn_print.Enabled = true;
                        }
                        else
                        {
                            btn_print.Enabled = false;
                            btn_Export.Enabled = false;
                        }
                        // The repeater is bound to the incident rows, the Discipline table, not to
                        // the student summary.
                        rpt_problem_behaviors_output_Student.DataSource = dataSet.Tables[1].DefaultView;
                        rpt_problem_behaviors_output_Student.DataBind();

                        // This shows the occurrences clause as built, for example ">=2".
                        lbl_LessThenGreat.Text = occurences_where_clause;
                        switch (behaviors)
                        {
                            case "VA":
                                lbl_Rpt_problem_behaviors.Visible = false;
                                lbl_Rpt_problem_behaviors_lbl.Visible = false;
                                break;
                            case "VS":
                                lbl_Rpt_problem_behaviors.Visible = true;
                                lbl_Rpt_problem_behaviors_lbl.Visible = true;
                                // Here output_dates holds the selected behavior names separated by
                                // <BR>.
                                lbl_Rpt_problem_behaviors.Text = output_dates;
                                break;
                        }
                        switch (actions_type)
                        {
                            case "CA":
                                lbl_Rpt_actions.Visible = false;
                                lbl_Rpt_actions_lbl.Visible = false;
                                break;
                            case "CS":
                                lbl_Rpt_actions.Visible = true;
                                lbl_Rpt_actions_lbl.Visible = true;
                                lbl_Rpt_actions.Text = output_actions1;
                                break;
                        }
                        ph_gridview.Visible = false;
                        ph_problem_behaviors_output.Visible = true;
                        ph_problem_behaviors_Header_output.Visible = true;
                    }
                }
                else
                {
                   
                    // enable or disable export button based on recordset
                    if (dt_query.Rows.Count > 0)
                    {
                        btn_print.Enabled = true;
                    }
                    else
                    {
                        btn_print.Enabled = false;
                        btn_Export.Enabled = false;
                    }

                    // Summary mode binds the per-student rows: StuRefNum, StudentID, Grade,
                    // FullName and ViolationCount.
                    gv_Student_ProblemBehaviors.DataSource = dt_query;
                    gv_Student_ProblemBehaviors.DataBind();
                    ph_gridview.Visible = true;
                    ph_problem_behaviors_output.Visible = false;
                    ph_problem_behaviors_Header_output.Visible = false;
                }
            }
            else
            {
                // With no matching students, printing and export are disabled and the empty result
                // is bound to the grid.
                btn_print.Enabled = false;
                btn_Export.Enabled = false;
                ph_problem_behaviors_output.Visible = false;
                ph_problem_behaviors_Header_output.Visible = false;
                ph_gridview.Visible = true;
                
                gv_Student_ProblemBehaviors.DataSource = dt_query;
                gv_Student_ProblemBehaviors.DataBind();
            }

        // These calls restore the list boxes hidden at the start. In VS mode they also mark the
        // favorites again, on top of the current selection.
        LoadSelectProblemBehaviors();
        LoadSelectActions();
    }
    /// <summary>
    /// Reruns the query so the export reflects the current controls. Common.ExportFile_To_Text then
    /// reads the file name, delimiter, table and header count from Session. Only the detail path
    /// refreshes the export table.
    /// </summary>
    protected void btn_Export_Click(Object sender, EventArgs e)
    {
        RunQuery();
        bool rtn = Common.ExportFile_To_Text();
    }
    /// <summary>
    /// Copies incident rows into an all-string table whose column order, set here, fixes the CSV
    /// column order. Violation_Date, Consequence1/2 and Reporting_Person are renamed to
    /// ViolationDate, Action 1/2 and Reporter. ToString() turns database nulls into empty strings.
    /// </summary>
    private void CreateExportDataTable(DataTable dt_discipline)
    {
        // Along with ExportFileDataTable and ExportFileHeaderRowCount set below, these session
        // values are what the export reads.
        Session["ExportFileName"] = "Discipline_Query.csv";
        Session["ExportFileDelimiter"] = ",";
        DataTable dt = new DataTable();

        DataColumn dc = new DataColumn();
        dc.DataType = Type.GetType("System.String");
        dc.ColumnName = "FullName";
        dt.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = Type.GetType("System.String");
        dc.ColumnName = "StudentID";
        dt.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = Type.GetType("System.String");
        dc.ColumnName = "Grade";
        dt.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = Type.GetType("System.String");
        dc.ColumnName = "Violation";
        dt.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = Type.GetType("System.String");
        dc.ColumnName = "ViolationDate";
        dt.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = Type.GetType("System.String");
        dc.ColumnName = "IncidentID";
        dt.Columns.Add(dc);        

        dc = new DataColumn();
        dc.DataType = Type.GetType("System.String");
        dc.ColumnName = "Action 1";
        dt.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = Type.GetType("System.String");
        dc.ColumnName = "Action 1 Assigned Date";
        dt.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = Type.GetType("System.String");
        dc.ColumnName = "Action 1 Completed Date";
        dt.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = Type.GetType("System.String");
        dc.ColumnName = "Action 2";
        dt.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = Type.GetType("System.String");
        dc.ColumnName = "Action 2 Assigned Date";
        dt.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = Type.GetType("System.String");
        dc.ColumnName = "Action 2 Completed Date";
        dt.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = Type.GetType("System.String");
        dc.ColumnName = "LocationDetails";
        dt.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = Type.GetType("System.String");
        dc.ColumnName = "IncidentLocationDescription";
        dt.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = Type.GetType("System.String");
        dc.ColumnName = "Reporter";
        dt.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = Type.GetType("System.String");
        dc.ColumnName = "WeaponDescription";
        dt.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = Type.GetType("System.String");
        dc.ColumnName = "Comment1";
        dt.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = Type.GetType("System.String");
        dc.ColumnName = "Comment2";
        dt.Columns.Add(dc);

        // Cells are filled by column name, so the order of these assignments does not affect the
        // CSV layout.
        for (int i = 0; i < dt_discipline.Rows.Count; i++)
        {
            DataRow dr = dt.NewRow();
            dr["FullName"] = dt_discipline.Rows[i]["FullName"].ToString();
            dr["StudentID"] = dt_discipline.Rows[i]["StudentID"].ToString();
            dr["Grade"] = dt_discipline.Rows[i]["Grade"].ToString();
            dr["ViolationDate"] = dt_discipline.Rows[i]["Violation_Date"].ToString();
            dr["IncidentID"] = dt_discipline.Rows[i]["IncidentID"].ToString();
            dr["Violation"] = dt_discipline.Rows[i]["Violation"].ToString();
            dr["Action 1"] = dt_discipline.Rows[i]["Consequence1"].ToString();
            dr["Action 2"] = dt_discipline.Rows[i]["Consequence2"].ToString();
            dr["Action 1 Assigned Date"] = dt_discipline.Rows[i]["ActionAssignedDate"].ToString();
            dr["Action 2 Assigned Date"] = dt_discipline.Rows[i]["ActionAssignedDate2"].ToString();
            dr["Action 1 Completed Date"] = dt_discipline.Rows[i]["ActionCompletedDate"].ToString();
            dr["Action 2 Completed Date"] = dt_discipline.Rows[i]["ActionCompletedDate2"].ToString();
            dr["IncidentLocationDescription"] = dt_discipline.Rows[i]["IncidentLocationDescription"].ToString();
            dr["LocationDetails"] = dt_discipline.Rows[i]["LocationDetails"].ToString();
            dr["Reporter"] = dt_discipline.Rows[i]["Reporting_Person"].ToString();
            dr["WeaponDescription"] = dt_discipline.Rows[i]["WeaponDescription"].ToString();
            dr["Comment1"] = dt_discipline.Rows[i]["Comment1"].ToString();
            dr["Comment2"] = dt_discipline.Rows[i]["Comment2"].ToString();
            dt.Rows.Add(dr);
        }
        Session["ExportFileDataTable"] = dt;
        Session["ExportFileHeaderRowCount"] = "0";
    }
    /// <summary>
    /// Binds the same grade table to both drop-downs. From starts at the first grade and To at the
    /// last, so the initial range covers every listed grade. GradeNumber values feed the grade SQL
    /// built in RunQuery.
    /// </summary>
    protected void LoadGrades()
    {
        DataTable dt_grades_from_to = Student.LoadGradesAllBuilding(false);
        ddl_grade_from.DataTextField = "Grade";
        ddl_grade_from.DataValueField = "GradeNumber";
        ddl_grade_from.DataSource = dt_grades_from_to;
        ddl_grade_from.DataBind();
        ddl_grade_from.SelectedIndex = 0;
        ddl_grade_to.DataTextField = "Grade";
        ddl_grade_to.DataValueField = "GradeNumber";
        ddl_grade_to.DataSource = dt_grades_from_to;
        ddl_grade_to.DataBind();
        ddl_grade_to.SelectedIndex = ddl_grade_to.Items.Count - 1;
    }
    #endregion
}
