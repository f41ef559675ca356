/*
 * Filters completed discipline records for the current building by grade range, problem behaviors,
 * actions, dates, incident location and an occurrence count, then shows either per-student counts
 * in a grid or per-incident detail in a repeater. On the first request Page_Load binds the list
 * boxes and drop-downs, restores per-user preferences and calls RunQuery; almost every control
 * event afterwards just calls RunQuery again, which rebuilds all SQL from the current control
 * state. RunQuery runs a grouped count query first, and the student numbers it returns scope a
 * detail query whose codes are turned into names through two lookup tables held in memory.
 * CreateExportDataTable leaves a flattened copy in Session for the export button, so lists must be
 * bound before the selection helpers run and preferences loaded before RunQuery reads the
 * controls.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data.SqlTypes;
using MySql.Data.MySqlClient;

    public partial class Discipline_Query : System.Web.UI.Page
    {
        /// <summary>
        /// Runs on every request. The export registration below happens on postbacks too;
        /// everything else happens only on the first request, after which control state comes back
        /// from view state.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            // The export handler writes a file into the response, which a partial update cannot
            // deliver, so this button must trigger a full postback on every request, not just the
            // first.
            ScriptManager.GetCurrent(Page).RegisterPostBackControl(btn_Export); //Reqd to run full postback for file download/export

            // Setup only on the first request; repeating it on postbacks would rebind the lists
            // and wipe the user's selections before the change handlers read them.
            if (!IsPostBack)
            {
                // if not in district, show select students panel
                if (!Lic_Specs.LoggedIntoDistrict())
                {
                    // Building mode: the query panel is shown and the grade drop-downs are filled,
                    // since the grade filter in RunQuery reads them.
                    this.pnl_notindistrict.Visible = true;
                    this.pnl_indistrict.Visible = false;
                    LoadGrades();
                }
                else
                {
                    this.pnl_notindistrict.Visible = false;
                    this.pnl_indistrict.Visible = true;

                    // In district mode nothing below runs, so the lists stay empty and RunQuery is
                    // not called on the first request.
                    return;  /// don't load anything if logged into district
                }

                CurrentUserSettings.GetCurrentUserPriv(6);

                // All output areas start hidden; RunQuery later decides which of the grid or the
                // repeater becomes visible.
                ph_problem_behaviors_output.Visible = false;

                ph_problem_behaviors_Header_output.Visible = false;

                ph_gridview.Visible = false;

                ph_report_header.Visible = false;

                ckb_Show_Problem_Behavior_detail.Checked = false;

                // Both list boxes must be bound before LoadSelectProblemBehaviors and
                // LoadSelectActions, which walk the bound items to set selection and visibility.
                LoadProblemBehaviors();

                LoadActions();

                // Applies the radio choices to the freshly bound lists; for selected behaviors
                // this marks the stored preferred items.
                LoadSelectProblemBehaviors();
                LoadSelectActions();
                LoadSelectIncidentLocation();
                FillIncidentLocationDropDown();

                // The occurrence text must be restored before RunQuery, which turns it into the
                // HAVING comparison.
                LoadOccurencesPrefs();
                LoadProblemBehaviorDetailCheckPref();      // do this before setting enabled status of Problem Behavior detail panel

                pnl_problem_behavior_detail.Enabled = ckb_Show_Problem_Behavior_detail.Checked;  //disable or enable Problem Behavior Detail Panel

                // Restores the three sort codes; they are the same codes RunQuery's three sort
                // switches read.
                LoadSortPrefs();

                // First query run, with the restored preferences and the default radio choices.
                RunQuery();


                // RunQuery turns the export button on or off from its results; this final
                // assignment overrides that, so on first load the button follows only the detail
                // checkbox.
                btn_Export.Enabled = ckb_Show_Problem_Behavior_detail.Checked;
            }

        }

        /// <summary>
        /// Fills lbox_problem_behaviors from up to three UNIONed selects: state-table rows in the
        /// user's preferred list (SortOrder 0), the building's own Violations rows with a non-empty
        /// name (SortOrder 1), and the remaining state-table rows (SortOrder 2). Rows are ordered
        /// by SortOrder, then name, so preferred behaviors appear at the top. With no stored
        /// preference the first select has no IN restriction and the third is left out, so every
        /// state-table row gets SortOrder 0.
        /// </summary>
        protected void LoadProblemBehaviors()
        {
            // Use year TI table or year custom table based on year
            string ccVtableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("Violations");

            // The school year comes from Session and is passed to the lookup helper along with the
            // state of the first building.
            Int16 schoolYear = Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]);
            string stateMNWI = Lic_Specs.GetABuildingSpecsByIndex(0).lic_State.ToString();

            // Get table name to use for pulling violations into list
            string tableName = "";
            string LookupTableIDField = ""; // not needed here; only used for Actions Lookup
            string ViolationsIDField = "";
            string TIjoin = "";
            string TExtendedNameField = "";
            string ExtendedNameField = "";
            // The helper fills the table name, id field, name fields and join text by ref; these
            // strings are spliced directly into the SQL below, so they must be valid column and
            // table expressions.
            TelveRen.Discipline.GetBehaviorTableAndFieldNames(stateMNWI, schoolYear, ref tableName, ref ViolationsIDField, ref ExtendedNameField, ref TIjoin, ref TExtendedNameField, ref LookupTableIDField, "");

            // The preference is read under the school year plus one, and ToIntegerList keeps only
            // whole-number entries; for a stored "3, x,7" the result is "3,7", which becomes IN
            // (3,7) below.
            string lbox_problem_beavior_preferences = ToIntegerList(PrireTia.Common.LoadPreference(Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]) + 1, "Frequently_Used_Discipline_Problems", ""));     ///  default string is "" if no pref

            // State-table names get a leading asterisk, except the row whose id is 1000; rows from
            // the building's own table have no asterisk, so users can tell the two sources apart
            // in the list.
            string sqlPreferences = "SELECT " + (ViolationsIDField + " as Vvalue, (CASE WHEN " + ViolationsIDField + " = 1000 THEN " + ExtendedNameField + 
                                           " ELSE (CONCAT('*', " + ExtendedNameField + ")) END) AS Vtext ");

            // For this state reporting system the state code is shown too, giving text of the form
            // "* CODE - Name" for state-table rows.
            if (Lic_Specs.CurrentBuildingSpecs().lic_StateRpting == PrireTia.Entity.StateReportingSystem.Ralsavio)
            {
                sqlPreferences = "SELECT " + (ViolationsIDField + " as Vvalue, (CASE WHEN " + ViolationsIDField + " = 1000 THEN " + ExtendedNameField +
                                                " ELSE (CONCAT('* ', StateCode, ' - ', " + ExtendedNameField + ")) END) AS Vtext ");
            }

            // These stay empty when there are no preferences, which drops the IN and NOT IN
            // restrictions and the third select.
            string sqlPrefWhere = "";
            string sqlNotPrefWhere = "";
            string sqlNotPrefUnion = "";
            // The same integer list drives both IN and NOT IN, so a state-table row lands in
            // exactly one of SortOrder 0 or 2.
            if (lbox_problem_beavior_preferences.Length > 0)
            {
                sqlPrefWhere = "AND " + ViolationsIDField + " IN (" + lbox_problem_beavior_preferences + ") ";
                sqlNotPrefWhere = "AND " + ViolationsIDField + " NOT IN (" + lbox_problem_beavior_preferences + ") ";

                // Non-preferred state rows; BehaviorType repeats the name so ORDER BY can sort by
                // the plain name without the asterisk.
                sqlNotPrefUnion += "UNION " + sqlPreferences + " ," + ExtendedNameField + " as BehaviorType ,2 as SortOrder FROM " + tableName + " " + TIjoin + " " + sqlNotPrefWhere;
            }

            // load preference behavior first, then remaining behaviors
            string sql = sqlPreferences + " ," + ExtendedNameField + " as BehaviorType ,0 as SortOrder FROM " + tableName + " " + TIjoin + " " + sqlPrefWhere +
                            " UNION " +
                         "SELECT ViolationNumber as Vvalue , Violation as Vtext ,Violation as BehaviorType , 1 as SortOrder FROM " + ccVtableName + " WHERE Violation <> '' " + sqlNotPrefUnion +
                         " ORDER BY SortOrder, BehaviorType";

            // Each UNION part returns the same four columns in the same order, which UNION
            // requires; adding a column to one select means adding it to all of them.
            DataTable data = TelmeLio.DataAccess.RunSqlQuerywithDataTable(sql);

            lbox_problem_behaviors.DataValueField = "Vvalue";
            lbox_problem_behaviors.DataTextField = "Vtext";

            lbox_problem_behaviors.DataSource = data;

            lbox_problem_behaviors.DataBind();

            // Starts with the first item selected; LoadSelectProblemBehaviors may clear this (all
            // behaviors) or add preferred items (selected behaviors).
            lbox_problem_behaviors.SelectedIndex = 0;
        }

        /// <summary>
        /// Fills lbox_actions from the state action table for the building's state and year,
        /// UNIONed with the building's own Consequences rows that have a non-empty name. Unlike the
        /// behavior list there is no preference ordering or asterisk.
        /// </summary>
        protected void LoadActions()
        {
            // Use year TI table or year custom table based on year
            //
            string ccCtableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("Consequences");

            string stateMNWI = Lic_Specs.GetABuildingSpecsByIndex(0).lic_State.ToString();
            Int16 schoolYear = Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]);

            // Get table name to use for pulling ACtions into list
            string tableName = "";
            string TableIDField = "";
            string TableNameField = "";
            string TIjoin = "";
            string ExtendedNameField = "";
            // Fills the table, id field, name field and join text by ref; TableNameField is not
            // used in the SQL built here.
            TelveRen.Discipline.GetActionTableAndFieldNames(stateMNWI, schoolYear, ref tableName, ref TableIDField, ref ExtendedNameField, ref TIjoin, ref TableNameField, "");

            // UI-98: Discipline: Query Screen indexedness not matching the database
            string sql = "SELECT " + TableIDField + " AS dvalue , " + ExtendedNameField + " AS dtext FROM " + tableName + " " + TIjoin +
                            " UNION " +
                         "SELECT ConsequenceNumber AS dvalue , Consequence AS dtext FROM " + ccCtableName + " WHERE Consequence <> '';";


            // Duplicate value/text pairs across the two sources collapse into one row because
            // UNION removes identical rows.
            DataTable data = TelmeLio.DataAccess.RunSqlQuerywithDataTable(sql);

            lbox_actions.DataValueField = "dvalue";
            lbox_actions.DataTextField = "dtext";

            lbox_actions.DataSource = data;

            lbox_actions.DataBind();

            // Starts with the first action selected; LoadSelectActions clears it when all actions
            // are chosen.
            lbox_actions.SelectedIndex = 0;
        }

        protected void rpt_student_ItemDataBound(Object sender, RepeaterItemEventArgs e)
        {
        }

        /// <summary>
        /// Shows or hides the behavior list to match the radio choice: "VA" clears every selection
        /// and hides it, "VS" shows it and adds the stored preferred behaviors to the current
        /// selection. Items already selected stay selected because this only ever sets Selected to
        /// true. Any other radio value leaves the list as it is.
        /// </summary>
        protected void LoadSelectProblemBehaviors()
        {
            // If ALL violations, unselect all in list
            string rblVal = rbl_problem_behaviors.SelectedValue.ToString();

            // The raw preference string is used here, not the ToIntegerList form, so an item
            // matches only when its value equals a comma-separated entry exactly, spaces included.
            string lbox_problem_beavior_preferences = PrireTia.Common.LoadPreference(Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]) + 1, "Frequently_Used_Discipline_Problems", "");     ///  default string is "" if no pref

            switch (rblVal)
            {
                case "VA":  //all violations
                    lbox_problem_behaviors.SelectedIndex = -1;
                    lbox_problem_behaviors.Visible = false;
                    break;
                case "VS":  //selected violations
                    lbox_problem_behaviors.Visible = true;

                    string[] b_array = lbox_problem_beavior_preferences.Split(',');

                    // Walks every bound item; Array.IndexOf gives -1 when the value is not among
                    // the preference entries.
                    for (int i = 0; i < lbox_problem_behaviors.Items.Count; i++)
                    {
                        string value = lbox_problem_behaviors.Items[i].Value.ToString();

                        if (Array.IndexOf(b_array, value) > -1)
                        {
                            lbox_problem_behaviors.Items[i].Selected = true;
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// Shows or hides the action list to match the radio choice: "CA" clears the selection and
        /// hides the list, "CS" shows it without changing what is selected.
        /// </summary>
        protected void LoadSelectActions()
        {

            // If ALL actions, unselect all in list
            string rblVal = rbl_actions.SelectedValue.ToString();

            switch (rblVal)
            {
                case "CA":  //all actions
                    lbox_actions.SelectedIndex = -1;

                    lbox_actions.Visible = false;

                    break;
                case "CS":  //selected actions

                    lbox_actions.Visible = true;

                    break;
            }
        }

        /// <summary>
        /// Writes each selected item's text and value into the response output, then rebuilds the
        /// report from the new selection.
        /// </summary>
        protected void lbox_problem_behaviors_SelectedIndexChanged(object sender, EventArgs e)
        {
            foreach (int i in lbox_problem_behaviors.GetSelectedIndices())
            {
                Response.Write(lbox_problem_behaviors.Items[i].Text);

                Response.Write(lbox_problem_behaviors.Items[i].Value);
            }

            RunQuery();
        }

        protected void lbox_actions_SelectedIndexChanged(object sender, EventArgs e)
        {
            foreach (int i in lbox_actions.GetSelectedIndices())
            {
                Response.Write(lbox_actions.Items[i].Text);
                Response.Write(lbox_actions.Items[i].Value);
            }
            RunQuery();
        }


        /// <summary>
        /// LoadSelectProblemBehaviors runs first so the list's selection matches the new radio
        /// choice before RunQuery reads GetSelectedIndices.
        /// </summary>
        protected void rbl_problem_behaviors_OnSelectedIndexChanged(Object sender, EventArgs e)
        {
            LoadSelectProblemBehaviors();
            RunQuery();
        }

        /// <summary>
        /// Same order as the behavior radio: selection state first, then the query that reads it.
        /// </summary>
        protected void rbl_actions_OnSelectedIndexChanged(Object sender, EventArgs e)
        {
            LoadSelectActions();
            RunQuery();
        }

        protected void lbox_actions_OnSelectedIndexChanged(Object sender, EventArgs e)
        {
            RunQuery();
        }

        protected void lbox_problem_behaviors_OnSelectedIndexChanged(Object sender, EventArgs e)
        {
            RunQuery();
        }

        /// <summary>
        /// Choosing "VDF" unlocks both date boxes and their calendar pickers; any other choice
        /// locks them and clears the text. Clearing matters because RunQuery adds the date filter
        /// only when the choice is "VDF" and both boxes are non-empty.
        /// </summary>
        protected void rbl_problem_behavior_dates_OnSelectedIndexChanged(Object sender, EventArgs e)
        {
            if (rbl_problem_behavior_dates.SelectedValue.Equals("VDF"))
            {
                // Enable date textboxes and their calendar select options

                txt_FromDate.Enabled = true;
                CalendarExtender1.Enabled = true;
                img_btn1.Enabled = true;
                
                txt_ToDate.Enabled = true;
                CalendarExtender2.Enabled = true;
                img_btn2.Enabled = true;
            }
            else
            {
                // Disable date textboxes and their calendar select options

                txt_FromDate.Enabled = false;
                // Emptied text means an old range cannot come back if the user picks "VDF" again
                // without entering new dates.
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
        /// Changing which action field is matched (first, second or either) only changes the SQL,
        /// so rerunning the query is all that is needed.
        /// </summary>
        protected void ddl_action_fields_OnSelectedIndexChanged(Object sender, EventArgs e)
        {
            RunQuery();
        }

        protected void txt_dates_OnTextChanged(Object sender, EventArgs e)
        {
            RunQuery();
        }

        protected void ckb_Include_All_CheckedChanged(Object sender, EventArgs e)
        {
            RunQuery();
        }

        /// <summary>
        /// Turns the sort drop-downs, their labels, the Include All box, the detail panel and the
        /// export button on or off together with the detail checkbox. The choice is then saved as a
        /// preference and the query rerun, which switches the output between the count grid and the
        /// detail repeater.
        /// </summary>
        protected void ckb_Show_Problem_Behavior_detail_CheckedChanged(Object sender, EventArgs e)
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

            // Saving before RunQuery keeps the stored preference in step even if the query fails.
            SaveProblemBehaviorDetailCheckPref();
            RunQuery();
        }

        /// <summary>
        /// Restores the detail checkbox from the user's preference, false when none is stored. When
        /// checked, Include All and export are enabled; when unchecked, only export is disabled.
        /// </summary>
        protected void LoadProblemBehaviorDetailCheckPref()
        {
            ckb_Show_Problem_Behavior_detail.Checked = PrireTia.Common.LoadPreference("DisciplineQuery_ProblemBehaviorDetailCheck", false);

            if (ckb_Show_Problem_Behavior_detail.Checked)
            {
                ckb_Include_All.Enabled = true;
                btn_Export.Enabled = true;
            } else
            {
                btn_Export.Enabled = false;
            }
        }

        /// <summary>
        /// Stores the checkbox state under the same key LoadProblemBehaviorDetailCheckPref reads.
        /// </summary>
        protected void SaveProblemBehaviorDetailCheckPref()
        {
            PrireTia.Common.SavePreference("DisciplineQuery_ProblemBehaviorDetailCheck", ckb_Show_Problem_Behavior_detail.Checked);
        }

        protected void ddl_occurences_OnSelectedIndexChanged(Object sender, EventArgs e)
        {
            RunQuery();
        }

        /// <summary>
        /// Keeps only comma-separated entries that parse as integers and re-joins them with commas,
        /// trimmed and normalized: " 3, x,007" gives "3,7". An empty input splits into one empty
        /// entry that fails to parse, so the result is "" and callers treat that as no preferences.
        /// </summary>
        private static string ToIntegerList(string list)
        {
            var values = new System.Collections.Generic.List<string>();
            foreach (string item in list.Split(','))
            {
                int num;
                if (int.TryParse(item.Trim(), out num))
                {
                    values.Add(num.ToString());
                }
            }
            return string.Join(",", values);
        }

        /// <summary>
        /// Returns the parsed integer, or 0 when the text is not a whole number, so "12" gives 12,
        /// "abc" gives 0 and "-3" gives -3. Callers use 0 as the invalid case and splice the number
        /// into SQL as digits.
        /// </summary>
        protected int IsInteger(string test)
        {
            int num;
            bool isNum = int.TryParse(test, out num);

            if (isNum)
            {
                return num;
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// A value above 0 is stored as the new preference. Anything else, such as "0", "-1" or
        /// "two", triggers a browser alert and puts the last stored value back in the box, so the
        /// query below runs with that value instead of the rejected one.
        /// </summary>
        protected void txt_occurences_OnTextChanged(Object sender, EventArgs e)
        {
            string occurrences = txt_occurences.Text;
            int validateInt = IsInteger(occurrences);

            if (validateInt > 0)
            {
                SaveOccurencesPref();
            } else
            {
                //Dialog box informing the user about what they can change
                ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "OccurrencesIssue", "<script language='javascript'>alert('Occurrences must be a positive integer.'); </script>", false);
                // Restoring here means RunQuery never sees a rejected value from this handler.
                LoadOccurencesPrefs();
            }

            RunQuery();
        }

        /// <summary>
        /// The default of "2" applies when no preference has been saved.
        /// </summary>
        protected void LoadOccurencesPrefs()
        {
            txt_occurences.Text = PrireTia.Common.LoadPreference("DisciplineQuery_Occurences", "2");
        }

        protected void SaveOccurencesPref()
        {
            PrireTia.Common.SavePreference("DisciplineQuery_Occurences", txt_occurences.Text);
        }

        /// <summary>
        /// Shared by all three sort drop-downs: all three codes are saved together, then the detail
        /// query is rebuilt with the new ORDER BY.
        /// </summary>
        protected void ddl_sort_options_SelectedIndexChanged(Object sender, EventArgs e)
        {
            SaveSortPrefs();
            RunQuery();
        }

        /// <summary>
        /// Defaults are last name first, newest date second and "NS" third; "NS" in the third slot
        /// only closes the statement.
        /// </summary>
        protected void LoadSortPrefs()
        {
            ddl_sort_option1.SelectedValue = PrireTia.Common.LoadPreference("DisciplineQuery_SortOption1", "SN");
            ddl_sort_option2.SelectedValue = PrireTia.Common.LoadPreference("DisciplineQuery_SortOption2", "DD");
            ddl_sort_option3.SelectedValue = PrireTia.Common.LoadPreference("DisciplineQuery_SortOption3", "NS");
        }

        /// <summary>
        /// Writes the three codes under the keys LoadSortPrefs reads.
        /// </summary>
        protected void SaveSortPrefs()
        {
            PrireTia.Common.SavePreference("DisciplineQuery_SortOption1", ddl_sort_option1.SelectedValue);
            PrireTia.Common.SavePreference("DisciplineQuery_SortOption2", ddl_sort_option2.SelectedValue);
            PrireTia.Common.SavePreference("DisciplineQuery_SortOption3", ddl_sort_option3.SelectedValue);
        }


        protected void btn_search_Click(object sender, EventArgs e)
        {
            RunQuery();
        }

        /// <summary>
        /// Rebuilds the whole report from the current controls. It builds WHERE fragments for
        /// grade, behaviors, dates, actions and location, and an ORDER BY from the three sort
        /// drop-downs. It then runs a grouped count per student, filtered by the occurrence
        /// comparison. With results and the detail box checked, it loads each listed student's
        /// incidents, fills in names from lookup tables, stores the export and binds the repeater;
        /// without the detail box it binds the count grid. It ends by restoring list visibility,
        /// which it hides at the start.
        /// </summary>
        protected void RunQuery()
        {
            // Student and teacher tables are resolved by year; discipline and the two custom
            // lookup tables by year and building number.
            string tbl_Student = SqlTableDefinitions.GetAYearTablename("Students");

            // Use year TI table or year custom table based on year
            string tbl_Teacher = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers");
            string tbl_Discipline = SqlTableDefinitions.GetYearAndBuildingNumTablename("Discipline");
            string ccCtable = SqlTableDefinitions.GetYearAndBuildingNumTablename("Consequences");
            string ccVtable = SqlTableDefinitions.GetYearAndBuildingNumTablename("Violations");

            // Name of the shared location lookup table, joined in the detail query.
            string static_discipline_incident_location = "static_discipline_incident_location";

            // Both output areas are reset here; the branches below switch on only the one that
            // matches the results.
            ph_gridview.Visible = false;

            ph_problem_behaviors_output.Visible = true;

            // Both lists are hidden here, and the LoadSelect calls at the end of this method show
            // them again according to the radio choices.
            lbox_actions.Visible = false;
            lbox_problem_behaviors.Visible = false;

            /// be sure to reset viewstate for gridview in nonstudent selection 

            DataTable bindingTable = new DataTable();

            // Binding an empty table clears the rows the grid kept in view state from the previous
            // run.
            gv_Student_ProblemBehaviors.DataSource = bindingTable;

            gv_Student_ProblemBehaviors.DataBind();


            //Build parameters for each report section

            //Problem Behavior Selection

            string sReq_Violations = rbl_problem_behaviors.SelectedValue.ToString();

            string problem_behavior_filter = "";

            // The drop-down value is placed directly after COUNT(...) in the HAVING clause, so it
            // must be a SQL comparison operator.
            string filter_occurences_symbol = ddl_occurences.SelectedValue.ToString();

            // Non-numeric text becomes "0" through IsInteger, so the comparison always ends in
            // digits.
            string filter_occurences_value = IsInteger(txt_occurences.Text).ToString();

            // For example, a symbol of ">=" and text "2" give ">=2", which becomes HAVING
            // COUNT(d.StuRefNum) >=2.
            string filter_occurences = filter_occurences_symbol + filter_occurences_value;

            string filter_behaviors = "";

            string rpt_Violations = "";

            string rpt_Occurences = "Occurences: " + filter_occurences;


            string rpt_Grade = "Grade: ";

            string sReq_Locations = rbl_incident_location.SelectedValue.ToString();

            string filter_locations = "";

            string rpt_Locations = "";



            //loop through selected grades and build sql filters

            string grade_from = ddl_grade_from.SelectedValue;

            // Grade values are either plain numbers or "K" followed by one digit; the digit is a
            // kindergarten group, and all such students have Grade 0.
            string grade_to = ddl_grade_to.SelectedValue;

            /// Grade Filtering
            string sql_Grades = "";

            // Both ends are kindergarten: "K2" to "K4" gives group BETWEEN 2 AND 4 with Grade 0.
            // When the upper end is "K0" and the lower is not, group 0 is combined with groups
            // from the lower bound up to 6, so "K2" to "K0" covers groups 0 and 2 through 6.
            if (grade_from.Contains("K") && grade_to.Contains("K"))
            {
                var gradeFrom = IsInteger(grade_from.Substring(1, 1)).ToString();
                var gradeTo = IsInteger(grade_to.Substring(1, 1)).ToString();

                if (gradeFrom != "0" && gradeTo == "0")
                {
                    sql_Grades += "AND (s.KindergartenGroup = 0 OR s.KindergartenGroup BETWEEN " + gradeFrom + " AND 6) AND s.Grade = 0 ";
                } else
                {
                    sql_Grades += "AND s.KindergartenGroup BETWEEN " + gradeFrom + " AND " + gradeTo + " AND s.Grade = 0 ";
                }
            }
            else if (grade_from.Contains("K") && !grade_to.Contains("K"))
            {
                // Kindergarten to a numbered grade: "K1" to "5" matches groups 1 to 6 or group 0
                // (all with Grade 0), or Grade 1 to 5; "K0" to "5" matches group 0 with Grade 0,
                // or Grade 1 to 5.
                var gradeKFrom = IsInteger(grade_from.Substring(1, 1)).ToString();

                if (gradeKFrom != "0")
                {
                    sql_Grades += "AND (((s.KindergartenGroup BETWEEN " + gradeKFrom + " AND 6 AND s.Grade = 0) OR (s.KindergartenGroup = 0 AND s.Grade = 0)) OR (s.Grade BETWEEN 1 AND " + IsInteger(grade_to) + ")) ";
                } else
                {
                    sql_Grades += "AND ((s.KindergartenGroup = " + gradeKFrom + " AND s.Grade = 0) OR (s.Grade BETWEEN 1 AND " + IsInteger(grade_to) + ")) ";
                }                
            }
            else
            {
                // Both ends are numbered grades, so the range is inclusive: "3" to "6" gives Grade
                // BETWEEN 3 AND 6.
                sql_Grades += "AND s.Grade BETWEEN " + IsInteger(grade_from) + " AND " + IsInteger(grade_to) + " ";
            }

            // The header uses the display text of the drop-downs, not the values used in SQL.
            rpt_Grade += ddl_grade_from.SelectedItem.Text + " to " + ddl_grade_to.SelectedItem.Text;




            // determine if selecting by ALL or SELECTED problem_behavior
            switch (sReq_Violations)
            {
                // All behaviors: no behavior restriction is added.
                case "VA":
                    problem_behavior_filter = "";
                    rpt_Violations = "Any Problem Behaviors";

                    break;
                // Each selected behavior adds one equality, joined by "or" and wrapped in
                // parentheses so the ORs do not escape the surrounding AND chain. Selecting codes
                // 3 and 7 gives "AND ( d.ViolationCode = 3 or  d.ViolationCode = 7 ) ".
                case "VS":
                    rpt_Violations = "Problem Behaviors: ";

                    {
                        // j counts the items written so far; "or" is added only while more
                        // selected items remain.
                        int j = 1;

                        int[] selection = lbox_problem_behaviors.GetSelectedIndices();

                        for (int i = 0; i < selection.Length; i++)
                        {
                            int selected_row_index = selection[i];

                            // The opening "AND (" is written once, before the first item.
                            if (problem_behavior_filter.Length == 0)
                            {
                                problem_behavior_filter = "AND (";
                            }

                            // IsInteger turns the list value into digits before it goes into the
                            // SQL.
                            problem_behavior_filter += " d.ViolationCode = " +
                                IsInteger(lbox_problem_behaviors.Items[selected_row_index].Value) + " ";

                            rpt_Violations += lbox_problem_behaviors.Items[selected_row_index].Text + ", ";

                            // The <BR>-separated list is shown in the detail header label later.
                            filter_behaviors += lbox_problem_behaviors.Items[selected_row_index].Text + "<BR>";

                            if (j < lbox_problem_behaviors.GetSelectedIndices().Length)
                            {
                                problem_behavior_filter = problem_behavior_filter + "or ";
                                j++;
                            }
                            else
                            {
                                break;
                            }
                        }

                        // With no selected items the filter stays empty, so "VS" with nothing
                        // selected filters nothing.
                        if (problem_behavior_filter.Length != 0)
                        {
                            problem_behavior_filter = problem_behavior_filter + ") ";
                        }

                        // Removes the trailing ", " after the last name; with nothing selected
                        // "Problem Behaviors: " loses its last two characters and becomes "Problem
                        // Behaviors".
                        if (rpt_Violations.Length > 2)
                        {
                            rpt_Violations = rpt_Violations.Substring(0, rpt_Violations.Length - 2);
                        }
                    }
                    break;
            }

            // build filter and report info for dates
            string txt_d1 = txt_FromDate.Text;
            string txt_d2 = txt_ToDate.Text;
            string date_filter = "";
            string rpt_Dates = "";

            // The date range applies only for "VDF" with both boxes filled; otherwise every date
            // is included.
            if (rbl_problem_behavior_dates.SelectedValue.ToString().Equals("VDF") && txt_d1 != "" && txt_d2 != "")
            {
                // Each date is reformatted for MySQL and escaped before quoting; BETWEEN on the
                // date part includes both end days.
                date_filter = "AND Date(d.DateAndTime) BETWEEN '" + MySqlHelper.EscapeString(GalmeNia.Common_thread_safe.ReformatDateForMySQL(txt_d1)) + "' AND '" + MySqlHelper.EscapeString(GalmeNia.Common_thread_safe.ReformatDateForMySQL(txt_d2)) + "'  ";
                rpt_Dates = "Dates: from " + txt_d1 + " to " + txt_d2;
            }
            else
            {
                rpt_Dates = "All Dates";
            }


            // determine action filter and report info
            string action_filter = "";

            string filter_action_fields = "";

            string rpt_Actions = "";

            string sReq_Actions = rbl_actions.SelectedValue.ToString();

            // The action filter is built like the behavior filter, but which consequence column is
            // compared depends on ddl_action_fields.
            switch (sReq_Actions)
            {
                case "CA":
                    action_filter = "";
                    rpt_Actions = "Any Actions";
                    break;
                // Selecting actions 4 and 9 with the either-field choice gives "AND (
                // d.ConsequenceCode1 = 4 or d.ConsequenceCode2 = 4 or  d.ConsequenceCode1 = 9 or
                // d.ConsequenceCode2 = 9 ) ".
                case "CS":      //Actions will be a display header
                    rpt_Actions = "Actions: ";

                    {
                        int j = 1;

                        int[] selection = lbox_actions.GetSelectedIndices();

                        for (int i = 0; i < selection.Length; i++)
                        {
                            int selected_row_index = selection[i];

                            if (action_filter.Length == 0) { action_filter = "AND ("; }

                            filter_action_fields += lbox_actions.Items[selected_row_index].Text + "<BR>";

                            rpt_Actions += lbox_actions.Items[selected_row_index].Text + ", ";

                            int actionValue = IsInteger(lbox_actions.Items[selected_row_index].Value);

                            // "F1" compares only the first action column and "F2" only the second;
                            // any other value matches either column.
                            if (ddl_action_fields.SelectedValue.ToString().Equals("F1"))
                            {
                                action_filter += " d.ConsequenceCode1 = " + actionValue + " ";
                            }
                            else if (ddl_action_fields.SelectedValue.ToString().Equals("F2"))
                            {
                                action_filter += " d.ConsequenceCode2 = " + actionValue + " ";
                            }
                            else
                            {
                                action_filter += " d.ConsequenceCode1 = " + actionValue + " or d.ConsequenceCode2 = " + actionValue + " ";
                            }

                            // Same "or" joining as the behavior loop: nothing is added after the
                            // last selected item.
                            if (j < lbox_actions.GetSelectedIndices().Length)
                            {
                                action_filter = action_filter + "or ";
                                j++;
                            }
                            else
                            {
                                break;
                            }
                        }

                        if (action_filter.Length != 0)
                        {
                            action_filter = action_filter + ") ";
                        }

                        if (rpt_Actions.Length > 2)
                        {
                            rpt_Actions = rpt_Actions.Substring(0, rpt_Actions.Length - 2);
                        }
                    }
                    break;
            }


            // determine location filter

            switch (sReq_Locations)
            {
                // Any location: no filter, only header text.
                case "ILA": //Any Location

                    rpt_Locations = "Any Locations";

                    break;
                // A single selected location adds one equality on d.IncidentLocation. With any
                // other radio value the header text stays empty and no filter is added.
                case "ILS": //Selected Location

                    string incidentLocationID = ddl_incident_location.SelectedItem.Value;

                    string incidentLocationName = ddl_incident_location.SelectedItem.Text;

                    rpt_Locations = "Location: " + incidentLocationName;

                    // The drop-down value passes through IsInteger, so a non-numeric value becomes
                    // 0.
                    filter_locations += " AND (d.IncidentLocation = " + IsInteger(incidentLocationID) + ") ";

                    break;
            }


            // Build rpt_sort_options section

            string rpt_sort_options = "";

            // The ORDER BY is used only by the detail query; its column names, such as
            // Consequence1, Reporting_Person and SeverityType, are aliases from that query, not
            // from the count query.
            string sql_sort_options_P1 = ddl_sort_option1.SelectedValue;

            // The first choice opens the clause; "NS", "SN" and unknown codes all sort by last
            // name with apostrophes removed ('''' in SQL is one quote character).
            switch (sql_sort_options_P1)
            {
                case "NS":
                    rpt_sort_options = "ORDER BY REPLACE(s.LastName, '''', '') ";
                    break;
                case "A":
                    rpt_sort_options = "ORDER BY Consequence1 ";
                    break;
                case "DA":
                    rpt_sort_options = "ORDER BY DATE(d.DateAndTime) ASC ";
                    break;
                case "DD":
                    rpt_sort_options = "ORDER BY DATE(d.DateAndTime) DESC ";
                    break;
                case "G":
                    rpt_sort_options = "ORDER BY Grade ";
                    break;
                case "R":
                    rpt_sort_options = "ORDER BY Reporting_Person ";
                    break;
                case "PB":
                    rpt_sort_options = "ORDER BY Violation ";
                    break;
                case "S":
                    rpt_sort_options = "ORDER BY SeverityType ";
                    break;
                case "SN":
                    rpt_sort_options = "ORDER BY REPLACE(s.LastName, '''', '') ";
                    break;
                case "RL":
                    rpt_sort_options = "ORDER BY RemovalLength DESC ";
                    break;
                case "RD":
                    rpt_sort_options = "ORDER BY DATE(RemovalDate) DESC ";
                    break;
                case "AAD":
                    rpt_sort_options = "ORDER BY DATE(RemovalDate) DESC ";
                    break;
                case "MV":
                    rpt_sort_options = "ORDER BY Motivation ";
                    break;
                case "ADV":
                    rpt_sort_options = "ORDER BY Advisor ";
                    break;
                case "ADV2":
                    rpt_sort_options = "ORDER BY Advisor2 ";
                    break;
                case "ACD":
                    rpt_sort_options = "ORDER BY DATE(ActionCompletedDate) DESC ";
                    break;

                // Any code not listed above still gives a valid ORDER BY, so the second and third
                // choices always have a clause to append to.
                default:
                    rpt_sort_options = "ORDER BY REPLACE(s.LastName, '''', '') ";
                    break;
            }

            // The second choice appends a comma and a column; "NS" has no case here, so it adds
            // nothing.
            string sql_sort_options_P2 = ddl_sort_option2.SelectedValue;

            switch (sql_sort_options_P2)
            {
                case "A":
                    rpt_sort_options += ", Consequence1 ";
                    break;
                case "DA":
                    rpt_sort_options += ", DATE(d.DateAndTime) ASC ";
                    break;
                case "DD":
                    rpt_sort_options += ", DATE(d.DateAndTime) DESC ";
                    break;
                case "G":
                    rpt_sort_options += ", Grade ";
                    break;
                case "R":
                    rpt_sort_options += ", Reporting_Person ";
                    break;
                case "PB":
                    rpt_sort_options += ", Violation ";
                    break;
                case "S":
                    rpt_sort_options += ", SeverityType ";
                    break;
                case "SN":
                    rpt_sort_options += ", " + "REPLACE(s.LastName, '''', '') ";
                    break;
                case "RL":
                    rpt_sort_options += ", RemovalLength DESC ";
                    break;
                case "RD":
                    rpt_sort_options += ", DATE(d.RemovalDate) DESC ";
                    break;
                case "AAD":
                    rpt_sort_options += ", DATE(d.RemovalDate) DESC ";
                    break;
                case "MV":
                    rpt_sort_options += ", Motivation ";
                    break;
                case "ADV":
                    rpt_sort_options += ", Advisor ";
                    break;
                case "ADV2":
                    rpt_sort_options += ", Advisor2 ";
                    break;
                case "ACD":
                    rpt_sort_options = "ORDER BY DATE(ActionCompletedDate) DESC ";
                    break;
            }

            // The third choice appends the last column, and most cases also end the statement with
            // a semicolon; "NS" adds only the semicolon.
            string sql_sort_options_P3 = ddl_sort_option3.SelectedValue;

            switch (sql_sort_options_P3)
            {
                case "NS":
                    rpt_sort_options += "; ";
                    break;
                case "A":
                    rpt_sort_options += ", Consequence1; ";
                    break;
                case "DA":
                    rpt_sort_options += ", DATE(d.DateAndTime) ASC; ";
                    break;
                case "DD":
                    rpt_sort_options += ", DATE(d.DateAndTime) DESC; ";
                    break;
                case "G":
                    rpt_sort_options += ", Grade; ";
                    break;
                case "R":
                    rpt_sort_options += ", Reporting_Person; ";
                    break;
                case "PB":
                    rpt_sort_options += ", Violation; ";
                    break;
                case "S":
                    rpt_sort_options += ", SeverityType; ";
                    break;
                case "SN":
                    rpt_sort_options += ", REPLACE(s.LastName, '''', ''); ";
                    break;
                case "RL":
                    rpt_sort_options += ", RemovalLength DESC; ";
                    break;
                case "RD":
                    rpt_sort_options += ", DATE(d.RemovalDate) DESC; ";
                    break;
                case "AAD":
                    rpt_sort_options += ", DATE(d.RemovalDate) DESC; ";
                    break;
                case "MV":
                    rpt_sort_options += ", Motivation ";
                    break;
                case "ADV":
                    rpt_sort_options += ", Advisor ";
                    break;
                case "ADV2":
                    rpt_sort_options += ", Advisor2 ";
                    break;
                case "ACD":
                    rpt_sort_options = "ORDER BY DATE(ActionCompletedDate) DESC ";
                    break;
            }

            /// Compose the  Student Violation Count listing
            bool inclSingleStudentCount = true;
            // Per-student count of completed discipline records matching all filters. Because
            // d.IsFinished = 1 is in WHERE, students with no matching record drop out despite the
            // LEFT JOIN, so every row has a ViolationCount of at least 1. Grouping by StuRefNum
            // gives one row per student, and HAVING then keeps only counts that satisfy the
            // occurrence comparison.
            string gridview_student_violation_query = 

                "SELECT s.StuRefNum , s.StudentID , s.Grade , CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS FullName, "
                + "COUNT(d.StuRefNum) AS ViolationCount "
                + "FROM " + tbl_Student + " s LEFT JOIN " + tbl_Discipline + " d ON s.StuRefNum = d.StuRefNum "
                 + "WHERE s.LastName <> '' AND s.FirstName <> '' "
                + "AND s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + " "
                + "AND d.IsFinished = 1 "
                + date_filter + " "
                + problem_behavior_filter
                + action_filter
                + filter_locations
                + sql_Grades
                + "GROUP BY s.StuRefNum "
                , sqlHAVING = "HAVING COUNT(d.StuRefNum) " + filter_occurences
                , sqlORDERBY = " ORDER BY REPLACE(s.LastName, '''', '');";

            // Pull down result set for violation count which determines if there are Students or not
            DataTable studentOccurrencesCount = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
                gridview_student_violation_query + sqlHAVING + sqlORDERBY);

            studentOccurrencesCount.AcceptChanges();

            string rpt_Header_filter = "";

            string sReq_Actions_Fields = ddl_action_fields.SelectedValue;

            // The header text for which action field is searched; a value other than B, F1 or F2
            // leaves it empty.
            switch (sReq_Actions_Fields)
            {
                case "B":
                    rpt_Header_filter = "1st or 2nd Action";
                    break;
                case "F1":
                    rpt_Header_filter = "1st Action only";
                    break;
                case "F2":
                    rpt_Header_filter = "2nd Action only";
                    break;
            }

            lbl_GradeLabel.Text = rpt_Grade;
            lbl_OccurencesLabel.Text = rpt_Occurences;


            lbl_SelectedProblemBehaviors.Text = rpt_Violations;

            // Combines the field choice and the action list, for example "1st Action only;
            // Actions: Detention".
            lbl_SelectedActions.Text = rpt_Header_filter + ";  " + rpt_Actions;
            lbl_SelectedDates.Text = rpt_Dates;

            lbl_incident_location_data.Text = rpt_Locations;

            ph_report_header.Visible = true;      // display report header with selection criteria               

            // Any student rows at all decide between the detail or count output and the
            // empty-result branch.
            if (studentOccurrencesCount.Rows.Count > 0)             // if there are Students with violations in query criteria 
            { 
                lbl_Rpt_problem_behaviors.Visible = false;
                lbl_Rpt_problem_behaviors_lbl.Visible = false;
                lbl_Rpt_actions.Visible = false;
                lbl_Rpt_actions_lbl.Visible = false;

                // Detail mode: loads every matching incident for the listed students instead of
                // just their counts.
                if (ckb_Show_Problem_Behavior_detail.Checked)
                {
                    // Build studentIDlist used to scope problem behavior detail queries within Repeater and CSV export
                    string sqlStudentIDFilter = "";
                    // Builds one OR chain from the count rows, for example "s.StuRefNum=12 or
                    // s.StuRefNum=40 ". Counting i from 1 puts "or" between entries but not after
                    // the last one.
                    for (int i = 1; i <= studentOccurrencesCount.Rows.Count; i++)
                    {
                        sqlStudentIDFilter += "s.StuRefNum=" + Convert.ToString(studentOccurrencesCount.Rows[i - 1]["StuRefNum"]) + " ";

                        if (i < studentOccurrencesCount.Rows.Count)
                        {
                            sqlStudentIDFilter += "or ";
                        }
                    }

                    string sqlWhere;

                    // Unchecked Include All repeats the date, behavior, action and location
                    // filters, so only matching incidents appear. The grade filter is not repeated
                    // because the student list already satisfies it.
                    if (!ckb_Include_All.Checked)
                    {
                        sqlWhere = "WHERE (" + sqlStudentIDFilter + ")" + date_filter + " " + problem_behavior_filter + action_filter + " " +
                            filter_locations + " " + rpt_sort_options;
                    }
                    else   // "Include All" is checked.  Include all violations for students who have at least one matching violation:
                    {
                        // Include All keeps only the student restriction and shows every completed
                        // incident of each listed student, including ones that did not match the
                        // filters.
                        sqlWhere = "WHERE (" + sqlStudentIDFilter + ") " + rpt_sort_options;
                    }

                    // Load lookup tables for problem behavior and action names
                    Int16 schoolYear = Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]);
                    // Lookup tables are loaded here because the detail query returns only codes
                    // for behaviors and actions; the names are filled in below.
                    string stateMNWI = Lic_Specs.GetABuildingSpecsByIndex(0).lic_State.ToString();

                    string vTableName = "";
                    string vIDField = "";
                    string vNameField = "";
                    string vTIjoin = "";
                    string vExtendedNameField = "";
                    string vLookupTableIDField = "";
                    TelveRen.Discipline.GetBehaviorTableAndFieldNames(stateMNWI, schoolYear, ref vTableName, ref vIDField, ref vNameField, ref vTIjoin, ref vExtendedNameField, ref vLookupTableIDField, "");

                    // Code-to-name table for behaviors: state table rows UNIONed with the
                    // building's own non-empty Violations rows.
                    DataTable lk_violations_dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
                        "SELECT " + vIDField + " AS dvalue , " + vNameField + " AS dtext FROM " + vTableName + " " + vTIjoin +
                        "UNION SELECT ViolationNumber AS dvalue , Violation AS dtext FROM " + ccVtable + " WHERE Violation <> '';");

                    string cTableName = "";
                    string cIDField = "";
                    string cNameField = "";
                    string cTIjoin = "";
                    string cTableNameField = "";
                    TelveRen.Discipline.GetActionTableAndFieldNames(stateMNWI, schoolYear, ref cTableName, ref cIDField, ref cNameField, ref cTIjoin, ref cTableNameField, "");

                    // Code-to-name table for actions, built the same way from the action tables
                    // and the building's Consequences rows.
                    DataTable lk_consequences_dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
                        "SELECT " + cIDField + " AS dvalue , " + cNameField + " AS dtext FROM " + cTableName + " " + cTIjoin +
                        "UNION SELECT ConsequenceNumber AS dvalue , Consequence AS dtext FROM " + ccCtable + " WHERE Consequence <> ''; ");

                    // One row per completed incident for the listed students. Violation,
                    // Consequence1 and Consequence2 come back as a single space and are filled
                    // from the lookup tables in the loop below. Severity, location and both
                    // teacher joins are LEFT JOINs and give NULLs when nothing matches. The
                    // motivation join is an inner JOIN, so an incident appears only when its
                    // Motivation code has a row in that table. Advisor falls back to the Teacher
                    // field when LastName is null or empty.
                    string sql_Query =
                        // Constructing a table of discipline violations
                        "SELECT s.StuRefNum , AutoSequenceID , d.ViolationCode AS ViolationNumber , " +
                        "d.ConsequenceCode1 AS ConsequenceNumber1 , " +
                        "d.ConsequenceCode2 AS ConsequenceNumber2 , s.StudentID , s.Grade , " +
                        "CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS FullName , " +
                        "' ' AS Violation , ' ' AS Consequence1 , ' ' AS Consequence2 , " +
                        "DATE_FORMAT(d.DateAndTime, ' %c/%e/%Y %h:%i%p') AS Violation_Date , " +
                        "d.Locations AS Location , " +
                        "loc.LocationName AS Disc_Location , d.ReportingPerson AS Reporting_Person , " +
                        "d.Severity , sev.SeverityType , d.Comment1 , d.Comment2 , " +
                        "dm.MotivationType AS Motivation, " +
                        "DATE_FORMAT(d.RemovalDate, '%c/%e/%Y') AS RemovalDate , " +
                        "CONCAT(d.LengthInDays, ' days') AS RemovalLength , " +
                        "DATE_FORMAT(d.RemovalDate, '%c/%e/%Y') AS ActionAssignedDate , " +
                        "DATE_FORMAT(d.ActionCompletedDate, '%c/%e/%Y') AS ActionCompletedDate , " +

                        // using static_discipline_severity until state reporting specific severity lookup table has been defined and loaded

                        "CASE WHEN t.LastName IS NULL OR t.LastName = '' THEN t.Teacher ELSE CONCAT(t.LastName, ', ', t.FirstName) END " +
                        "AS Advisor , CASE WHEN t2.LastName IS NULL OR t2.LastName = '' THEN t2.Teacher ELSE " +
                        "CONCAT(t2.LastName, ', ', t2.FirstName) END AS Advisor2 FROM " +

                        tbl_Student + " s JOIN " + tbl_Discipline + " d ON s.StuRefNum = d.StuRefNum " +
                        "AND d.IsFinished = 1 " +
                        "LEFT JOIN static_discipline_severity sev ON d.Severity = sev.SeverityCode " +
                        "LEFT JOIN " + static_discipline_incident_location + " loc ON d.IncidentLocation = loc.LocationCode JOIN static_discipline_motiviation dm ON dm.MotivationCode=d.Motivation LEFT JOIN " + tbl_Teacher + " t ON s.HomeRoom = t.TeacherNumber LEFT JOIN " + tbl_Teacher + " t2" +
                        " ON s.HomeRoom2 = t2.TeacherNumber " +
                        sqlWhere;

                    // Queries the Problem Behavior / Violation detail
                    DataTable student_problemBehavior_dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(sql_Query);


                    // build from Vlookups
                    //
                    for (int i = 0; i < student_problemBehavior_dt.Rows.Count; i++)
                    {
                        // Note that ViolationCode,ConsequenceCode1,ConsequenceCode2
                        // from discipline table actually maps to ViolationNumber,
                        // ConsequenceNumber1,ConsequenceNumber2 from lookup table; the names
                        // on the ViolationTypeCode/ConseqTypeCode fields in the 
                        // lookup table are confusing and are really ViolationIDField/ConseqIDField.
                        //
                        string filter_cmd_violation = "dvalue = " + student_problemBehavior_dt.Rows[i]["ViolationNumber"].ToString();

                        // DataTable.Select with "dvalue = 5" returns every lookup row with that
                        // code. When both sources hold the same code with different names, both
                        // survive the UNION and the first row Select returns supplies the name.
                        DataRow[] lookuprow_violation = lk_violations_dt.Select(filter_cmd_violation);

                        // An unmatched code leaves the single-space placeholder in place.
                        if (lookuprow_violation.Length > 0)
                        {
                            student_problemBehavior_dt.Rows[i]["Violation"] = lookuprow_violation[0]["dtext"].ToString();
                        }

                        string filter_cmd_consequence1 = "dvalue = " + student_problemBehavior_dt.Rows[i]["ConsequenceNumber1"].ToString();

                        DataRow[] lookuprow_consequence1 = lk_consequences_dt.Select(filter_cmd_consequence1);

                        if (lookuprow_consequence1.Length > 0)
                        {
                            student_problemBehavior_dt.Rows[i]["Consequence1"] = lookuprow_consequence1[0]["dtext"].ToString();
                        }

                        string filter_cmd_consequence2 = "dvalue = " + student_problemBehavior_dt.Rows[i]["ConsequenceNumber2"].ToString();

                        DataRow[] lookuprow_consequence2 = lk_consequences_dt.Select(filter_cmd_consequence2);

                        if (lookuprow_consequence2.Length > 0)
                        {
                            student_problemBehavior_dt.Rows[i]["Consequence2"] = lookuprow_consequence2[0]["dtext"].ToString();
                        }
                    }

                    // Export is built from the enriched rows, after names are filled in, so the
                    // file has names rather than codes.
                    CreateExportDataTable(student_problemBehavior_dt, true);       //--  export table contains all student discipline fields needed

                    //Entire result-set we want for Student Violation table will reside in the dataset 
                    //JOIN relationship between the source TableName "Student", and the destination TableName("Discipline").
                    if (inclSingleStudentCount)
                    {
                        // The count rows become the "Student" table and the incident rows the
                        // "Discipline" table, linked on StuRefNum. Adding the relation also
                        // creates constraints by default, so each Discipline StuRefNum must appear
                        // in Student. The student filter above guarantees this, and grouping by
                        // StuRefNum keeps the parent keys unique.
                        var dsStudentViolationCountResultSet = new DataSet();

                        dsStudentViolationCountResultSet.Tables.Add(studentOccurrencesCount);

                        dsStudentViolationCountResultSet.Tables[0].TableName = "Student";

                        dsStudentViolationCountResultSet.Tables.Add(student_problemBehavior_dt);

                        dsStudentViolationCountResultSet.Tables[1].TableName = "Discipline";

                        DataRelation relationship_stu_state = new DataRelation(

                                "StuRefNum1",                                                //String                                    

                                dsStudentViolationCountResultSet.Tables["Student"].Columns["StuRefNum"],                    //DataColumn 

                                dsStudentViolationCountResultSet.Tables["Discipline"].Columns["StuRefNum"]);                //DataColumn

                        dsStudentViolationCountResultSet.Relations.Add(relationship_stu_state);



                        if (studentOccurrencesCount.Rows.Count > 0)
                        {
                            btn_print.Enabled = true;
                            btn_Export.Enabled = true;
                        }
                        else
                        {
                            btn_print.Enabled = false;
                            btn_Export.Enabled = false;
                        }

                        // The repeater is bound to the incident rows (Tables[1]), one item per
                        // incident; the StuRefNum1 relation links each item to its student count
                        // row.
                        rpt_problem_behaviors_output_Student.DataSource = dsStudentViolationCountResultSet.Tables[1].DefaultView;

                        rpt_problem_behaviors_output_Student.DataBind();

                        // Shows the occurrence comparison as built, for example ">=2".
                        lbl_LessThenGreat.Text = filter_occurences;

                        // For selected behaviors or actions, the <BR>-separated lists are shown as
                        // extra header labels; for the "all" choices those labels stay hidden.
                        switch (sReq_Violations)
                        {
                            case "VA":
                                lbl_Rpt_problem_behaviors.Visible = false;
                                lbl_Rpt_problem_behaviors_lbl.Visible = false;
                                break;
                            case "VS":
                                lbl_Rpt_problem_behaviors.Visible = true;
                                lbl_Rpt_problem_behaviors_lbl.Visible = true;
                                lbl_Rpt_problem_behaviors.Text = filter_behaviors;
                                break;
                        }
                        switch (sReq_Actions)
                        {
                            case "CA":
                                lbl_Rpt_actions.Visible = false;
                                lbl_Rpt_actions_lbl.Visible = false;
                                break;
                            case "CS":
                                lbl_Rpt_actions.Visible = true;
                                lbl_Rpt_actions_lbl.Visible = true;
                                lbl_Rpt_actions.Text = filter_action_fields;
                                break;
                        }

                        ph_gridview.Visible = false;
                        ph_problem_behaviors_output.Visible = true;
                        ph_problem_behaviors_Header_output.Visible = true;
                    }
                }
                else                                          /// Student counts only
                {
                    if (studentOccurrencesCount.Rows.Count > 0)
                    { 
                        // Count mode exports only name, student id, grade and count.
                        CreateExportDataTable(studentOccurrencesCount, false);    //--Violation and Student counts are add'l columns.  

                        btn_print.Enabled = true;
                    }
                    else
                    {
                        btn_Export.Enabled = false;
                        btn_print.Enabled = false;
                    }

                    // Count mode shows one grid row per student with their count.
                    gv_Student_ProblemBehaviors.DataSource = studentOccurrencesCount;        // student and count of problemBehaviors
                    gv_Student_ProblemBehaviors.DataBind();

                    ph_gridview.Visible = true;

                    ph_problem_behaviors_output.Visible = false;
                    ph_problem_behaviors_Header_output.Visible = false;
                }
            }

            else                                              /// Table ROW COUNT = 0 ... No Violations
            {
                // No student met the filters: print and export are turned off, and the grid is
                // shown bound to the empty result.
                btn_print.Enabled = false;
                btn_Export.Enabled = false;

                ph_problem_behaviors_output.Visible = false;
                ph_problem_behaviors_Header_output.Visible = false;

                ph_gridview.Visible = true;

                gv_Student_ProblemBehaviors.DataSource = studentOccurrencesCount;
                gv_Student_ProblemBehaviors.DataBind();
            }


            // Restores list visibility and the preferred behavior selections, since this method
            // hid both lists at its start.
            LoadSelectProblemBehaviors();

            LoadSelectActions();

            LoadSelectIncidentLocation();

        }

        /// <summary>
        /// RunQuery runs again first, so the Session export table reflects the current controls at
        /// the moment of the click. That needs the full postback registered in Page_Load.
        /// </summary>
        protected void btn_Export_Click(object sender, EventArgs e)
        {
            RunQuery();     // reloads datatable in memory and triggers CreateExportDataTable

            PrireTia.Common.ExportFile_To_Text();
        }

        /// <summary>
        /// Copies only the report columns, all as strings, and renames several of them:
        /// Consequence1 and Consequence2 become "Action 1" and "Action 2", Disc_Location becomes
        /// Location, the free-text Location becomes LocationDetails, Reporting_Person becomes
        /// Reporter and SeverityType becomes Severity. Count mode adds only ViolationCount. The
        /// file name, a comma delimiter and a header row count of "0" are stored in Session
        /// alongside the table, replacing whatever an earlier run left there.
        /// </summary>
        private void CreateExportDataTable(DataTable dt, bool ShowDetail)   //Will create a DataTable with the columns we specifically call. It's added to the Session variables later.
        {
            Session["ExportFileName"] = "Discipline_Query.csv";
            Session["ExportFileDelimiter"] = ",";

            //  Create a dataTable and columns
            DataTable dtExport = new DataTable();

            DataColumn fieldFullName = new DataColumn();
            fieldFullName.DataType = System.Type.GetType("System.String");
            fieldFullName.ColumnName = "FullName";
            dtExport.Columns.Add(fieldFullName);
            
            DataColumn fieldStudentID = new DataColumn();
            fieldStudentID.DataType = System.Type.GetType("System.String");
            fieldStudentID.ColumnName = "StudentID";
            dtExport.Columns.Add(fieldStudentID);
            
            DataColumn fieldGrade = new DataColumn();
            fieldGrade.DataType = System.Type.GetType("System.String");
            fieldGrade.ColumnName = "Grade";
            dtExport.Columns.Add(fieldGrade);

            if (ShowDetail)
            {
                DataColumn fieldViolation = new DataColumn();
                fieldViolation.DataType = System.Type.GetType("System.String");
                fieldViolation.ColumnName = "Violation";
                dtExport.Columns.Add(fieldViolation);

                DataColumn fieldViolationDate = new DataColumn();
                fieldViolationDate.DataType = System.Type.GetType("System.String");
                fieldViolationDate.ColumnName = "ViolationDate";
                dtExport.Columns.Add(fieldViolationDate);

                DataColumn fieldAction1 = new DataColumn();
                fieldAction1.DataType = System.Type.GetType("System.String");
                fieldAction1.ColumnName = "Action 1";
                dtExport.Columns.Add(fieldAction1);

                DataColumn fieldAction2 = new DataColumn();
                fieldAction2.DataType = System.Type.GetType("System.String");
                fieldAction2.ColumnName = "Action 2";
                dtExport.Columns.Add(fieldAction2);

                DataColumn fieldLocation = new DataColumn();
                fieldLocation.DataType = System.Type.GetType("System.String");
                fieldLocation.ColumnName = "Location";
                dtExport.Columns.Add(fieldLocation);

                DataColumn fieldLocationDetails = new DataColumn();
                fieldLocationDetails.DataType = System.Type.GetType("System.String");
                fieldLocationDetails.ColumnName = "LocationDetails";
                dtExport.Columns.Add(fieldLocationDetails);

                DataColumn fieldReporter = new DataColumn();
                fieldReporter.DataType = System.Type.GetType("System.String");
                fieldReporter.ColumnName = "Reporter";
                dtExport.Columns.Add(fieldReporter);

                DataColumn fieldSeverity = new DataColumn();
                fieldSeverity.DataType = System.Type.GetType("System.String");
                fieldSeverity.ColumnName = "Severity";
                dtExport.Columns.Add(fieldSeverity);

                DataColumn fieldComment1 = new DataColumn();
                fieldComment1.DataType = System.Type.GetType("System.String");
                fieldComment1.ColumnName = "Comment1";
                dtExport.Columns.Add(fieldComment1);

                DataColumn fieldComment2 = new DataColumn();
                fieldComment2.DataType = System.Type.GetType("System.String");
                fieldComment2.ColumnName = "Comment2";
                dtExport.Columns.Add(fieldComment2);

                DataColumn fieldMotivation = new DataColumn();
                fieldMotivation.DataType = System.Type.GetType("System.String");
                fieldMotivation.ColumnName = "Motivation";
                dtExport.Columns.Add(fieldMotivation);
            } else
            {
                DataColumn fieldViolationCount = new DataColumn();
                fieldViolationCount.DataType = System.Type.GetType("System.String");
                fieldViolationCount.ColumnName = "ViolationCount";
                dtExport.Columns.Add(fieldViolationCount);
            }    
            
            // The source columns read here must exist in the table passed in: detail mode expects
            // the detail query's aliases and count mode expects ViolationCount.
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                DataRow newRow = dtExport.NewRow();

                newRow["FullName"] = dt.Rows[i]["FullName"].ToString();
                newRow["StudentID"] = dt.Rows[i]["StudentID"].ToString();
                newRow["Grade"] = dt.Rows[i]["Grade"].ToString();

                if (ShowDetail)
                {
                    newRow["ViolationDate"] = dt.Rows[i]["Violation_Date"].ToString();
                    newRow["Violation"] = dt.Rows[i]["Violation"].ToString();
                    newRow["Action 1"] = dt.Rows[i]["Consequence1"].ToString();
                    newRow["Action 2"] = dt.Rows[i]["Consequence2"].ToString();
                    newRow["Location"] = dt.Rows[i]["Disc_Location"].ToString();
                    newRow["LocationDetails"] = dt.Rows[i]["Location"].ToString();
                    newRow["Reporter"] = dt.Rows[i]["Reporting_Person"].ToString();
                    newRow["Severity"] = dt.Rows[i]["SeverityType"].ToString();
                    newRow["Comment1"] = dt.Rows[i]["Comment1"].ToString();
                    newRow["Comment2"] = dt.Rows[i]["Comment2"].ToString();
                    newRow["Motivation"] = dt.Rows[i]["Motivation"].ToString();
                } else
                {
                    newRow["ViolationCount"] = dt.Rows[i]["ViolationCount"].ToString();
                }

                dtExport.Rows.Add(newRow);
            }

            Session["ExportFileDataTable"] = dtExport;
            Session["ExportFileHeaderRowCount"] = "0";
        }

        /// <summary>
        /// Both grade drop-downs bind the same table. The lower bound starts at the first grade and
        /// the upper at the last, so the default range covers every grade listed.
        /// </summary>
        protected void LoadGrades()
        {
            DataTable dt = NorleTro.Student.LoadGradesAllBuilding(false);

            ddl_grade_from.DataTextField = "Grade";
            ddl_grade_from.DataValueField = "GradeNumber";
            ddl_grade_from.DataSource = dt;
            ddl_grade_from.DataBind();
            ddl_grade_from.SelectedIndex = 0;

            ddl_grade_to.DataTextField = "Grade";
            ddl_grade_to.DataValueField = "GradeNumber";
            ddl_grade_to.DataSource = dt;
            ddl_grade_to.DataBind();
            ddl_grade_to.SelectedIndex = ddl_grade_to.Items.Count - 1;
        }

        protected void rbl_incident_location_SelectedIndexChanged(Object sender, EventArgs e)
        {
            LoadSelectIncidentLocation();
            RunQuery();
        }

        /// <summary>
        /// "ILA" resets the drop-down to its first item and hides it; "ILS" shows it. RunQuery adds
        /// a location filter only for "ILS", so the hidden value does not affect the query.
        /// </summary>
        protected void LoadSelectIncidentLocation()
        {
            string sReq_Locations = rbl_incident_location.SelectedValue.ToString();

            switch (sReq_Locations)
            {
                case "ILA":  //all locations
                    ddl_incident_location.SelectedIndex = 0;
                    ddl_incident_location.Visible = false;
                    break;
                case "ILS":  //selected location
                    ddl_incident_location.Visible = true;
                    break;
            }
        }

        //Loads specific incident locations into the dropdown
        protected void FillIncidentLocationDropDown()
        {
            // Fills the location drop-down from the same table the detail query joins, so a
            // selected code always has a name to show in the report.
            string static_discipline_incident_location = "static_discipline_incident_location";

            string sql = "SELECT LocationCode AS dvalue , LocationName AS dtext FROM " + static_discipline_incident_location + ";";

            DataTable data = TelmeLio.DataAccess.RunSqlQuerywithDataTable(sql);

            ddl_incident_location.DataTextField = "dtext";

            ddl_incident_location.DataValueField = "dvalue";

            ddl_incident_location.DataSource = data;

            ddl_incident_location.DataBind();
        }

        /// <summary>
        /// Changing the chosen location only changes the filter value, so the query is simply run
        /// again.
        /// </summary>
        protected void ddl_incident_location_SelectedIndexChanged(object sender, EventArgs e)
        {
            RunQuery();
        }
    }
