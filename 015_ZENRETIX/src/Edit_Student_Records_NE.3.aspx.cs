/*
 * Code-behind for a page that edits one student's discipline records. A FormView, fv_main, shows
 * the records, and this code fills and checks its lookup lists. When fv_main binds a row,
 * fv_main_DataBound reads the record number from the form and calls the Load* methods. Each of
 * those binds a list and then selects the value stored for pStuRefNum and that record, read
 * through RunStudentRecordQuery. The action lists merge state-reportable, local and
 * district-defined consequence codes into one sorted list. Choosing an incident number first
 * checks that the record qualifies as state-reportable. btn_insert_OnClick and the mode-change
 * handlers switch fv_main into insert mode and hide or lock the controls that would leave an
 * unsaved edit.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using MySql.Data.MySqlClient;
using System.Data.Sql;
using ClassLibrary_ConfigSpecs;
using Telerik.Web.UI;
using FileHelpers;
using Telerik.Licensing;

public partial class Discipline_Edit_Student_Records_NE : System.Web.UI.Page
{

    private static DataTable RunStudentRecordQuery(string sql, string stuRefNum, int recordNum)
    {
        using (MySqlConnection conn = new MySqlConnection(TelmeLio.DataAccess.ConnectionString()))
        using (MySqlCommand cmd = new MySqlCommand(sql, conn))
        {
            cmd.Parameters.AddWithValue("@StuRefNum", stuRefNum);
            cmd.Parameters.AddWithValue("@RecordNum", recordNum);
            DataTable dt = new DataTable();
            using (MySqlDataAdapter da = new MySqlDataAdapter(cmd))
            {
                // The adapter opens the closed connection for the fill and closes it afterwards,
                // so the connection is never opened explicitly; the using blocks dispose it.
                da.Fill(dt);
            }
            return dt;
        }
    }

    /// <summary>
    /// Builds one list of consequence codes for action slot consequenceNum (1 or 2) and binds it to
    /// whichever of rcb and ddl is non-null. It then selects the code stored in
    /// ConsequenceCode&lt;consequenceNum&gt; for this record. filterString narrows every part of
    /// the list to items whose display text contains it.
    /// </summary>
    protected void LoadActionList(RadComboBox rcb, DropDownList ddl, string stuRefNum, int recordNum, int consequenceNum, string filterString)
    {
        // Both table names come from GetYearAndBuildingNumTablename, so the queries below read the
        // tables for the current year and building rather than fixed names.
        string sConsequenceTablename = SqlTablesFunctions.SqlTableDefinitions.GetYearAndBuildingNumTablename("Consequences");
        string sDisciplineTableName = SqlTablesFunctions.SqlTableDefinitions.GetYearAndBuildingNumTablename("Discipline");
        int lClientNum = ZENRETIXRalvoBex.ConfigSpecsInterface.Lic_Specs.GetClientNumAsLong();
        // Convert.ToInt16 turns a missing session value (null) into 0, so a session without
        // schoolSpecsYear still runs, with year 0.
        short nCurrentSpecsYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        // The state abbreviation is taken from the first building spec (index 0) and decides which
        // state-reportable code table is used.
        string sStateAbbrev = ConfigSpecsInterface.Lic_Specs.GetABuildingSpecsByIndex(0).lic_State;
        // The filter is escaped because it is pasted inside the single-quoted LIKE patterns below;
        // null becomes an empty filter, and '%%' then matches every non-null text.
        string sSafeFilter = MySqlHelper.EscapeString(filterString ?? "");

        // get parameters for state-reportable discpline code list
        string sFidsActionTableName = "";
        string sFidsActionValueField = "";
        string sFidsActionTextField = "";
        string sFidsActionOrderByField = "";
        string sFidsActionWhereClause = "";
        string sFidsActionJoinClause = "";
        // The table, field, order-by and where names used in step 2b come back through these ref
        // arguments. The join-clause variable is not among the arguments, so it stays an empty
        // string when the query is built.
        TelveRen.Discipline.GetActionTableAndFieldNames(sStateAbbrev, nCurrentSpecsYear, ref sFidsActionTableName, ref sFidsActionValueField, ref sFidsActionTextField, ref sFidsActionOrderByField, ref sFidsActionWhereClause, "");

        // get parameters for non-state-reportable discipline code list

        string sLocalState = "PBIS";
        string sLocalActionTableName = "";
        string sLocalActionValueField = "";
        string sLocalActionTextField = "";
        string sLocalActionOrderByField = "";
        string sLocalActionWhereClause = "";
        string sLocalActionJoinClause = "";
        // Same lookup, but with the literal "PBIS" in place of the state abbreviation, which
        // yields the table and fields for the local code list used in step 2a.
        TelveRen.Discipline.GetActionTableAndFieldNames(sLocalState, nCurrentSpecsYear, ref sLocalActionTableName, ref sLocalActionValueField, ref sLocalActionTextField, ref sLocalActionOrderByField, ref sLocalActionWhereClause, "");

        // ACTION List 2a) loads RAW PBIS codes IF FID style codes are LOCAL

        DataTable dt = RunStudentRecordQuery("SELECT DISTINCT d.ConsequenceCode" + consequenceNum.ToString() + " FROM " + sDisciplineTableName + " d JOIN " + sLocalActionTableName + " act ON d.ConsequenceCode1 = act.ConsequenceNumber WHERE d.StuRefNum = @StuRefNum AND d.AutoSequenceID = @RecordNum;", stuRefNum, recordNum);
        string sLocalCodes = "";
        // The local part of the list exists only when the record already holds a matching local
        // code; new records (record number -1) normally get none.
        if (dt.Rows.Count > 0)
        {
            // Local codes get SortOrder 1 and a '^' prefix on their text, which marks them apart
            // from the '*' state codes and the unprefixed district codes.
            sLocalCodes = "SELECT " + sLocalActionValueField + " AS dvalue , (CONCAT('^', " + sLocalActionTextField + ")) AS dtext , 1 AS SortOrder FROM " + sLocalActionTableName + " WHERE " + sLocalActionValueField + " IN (";
            // Joins the fetched codes into a comma list. For example, rows 12 and 15 give "IN (12,
            // 15"; the closing parenthesis is added after the loop.
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                string rowValue = dt.Rows[i]["ConsequenceCode" + consequenceNum.ToString()].ToString();
                if (i == 0)
                {
                    sLocalCodes += rowValue;
                }
                else
                {
                    sLocalCodes += ", " + rowValue;
                };
            };
            // The local where clause follows straight after the IN list, so it is expected to
            // begin with its own connective (such as AND) or be empty.
            sLocalCodes += ") " + sLocalActionWhereClause + " ";
            // HAVING is used instead of WHERE because MySQL lets HAVING refer to the alias dtext
            // without a GROUP BY.
            sLocalCodes += "HAVING dtext LIKE '%" + sSafeFilter + "%' ";
        }

        // Action 2b) Load PBIS codes

        string sFidsActionCodes = "";
        // For this one client number, the state-reportable query is left empty, and the list holds
        // only local and district codes.
        if (lClientNum != 7187)
        {
            // Every state code except value 0 gets a '*' prefix. The alerts elsewhere on this page
            // tell users that state-reportable entries are marked with an asterisk.
            sFidsActionCodes = "SELECT " + sFidsActionValueField + " AS dvalue , (CASE WHEN " + sFidsActionValueField + " = 0 THEN " + sFidsActionTextField + " ELSE (CONCAT('*', " + sFidsActionTextField + ")) END) AS dtext , 1 AS SortOrder FROM " + sFidsActionTableName + " " + sFidsActionJoinClause + " HAVING dtext LIKE '%" + sSafeFilter + "%' ";
        }

        // Action 2c) append PBIS codes onto FID style codes for complete unified local list

        if ((sLocalCodes != "") && (sFidsActionCodes != ""))
        {
            // UNION (not UNION ALL) drops rows that are identical in all three columns across the
            // two parts.
            sFidsActionCodes = sFidsActionCodes + "UNION " + sLocalCodes;
        }
        else
        {
            // Here at most one part is non-empty, so plain concatenation gives either that part
            // alone or an empty string.
            sFidsActionCodes = sFidsActionCodes + sLocalCodes;
        };


        // Action 3) get any unified codes that a district creates for local usage

        if (sFidsActionCodes != "")
        {
            // The trailing UNION is added only when an earlier part exists, so the district query
            // can also stand alone as the whole statement.
            sFidsActionCodes = sFidsActionCodes + "UNION ";
        }
        // District codes get SortOrder 2, and blank Consequence names are excluded. The final
        // ORDER BY sorts the whole union, so state and local codes (order 1) come first and
        // district codes follow, each group alphabetical by display text. A typical full statement
        // reads: state codes UNION local codes UNION district codes ORDER BY SortOrder, dtext.
        sFidsActionCodes = sFidsActionCodes + "SELECT ConsequenceNumber AS dvalue , Consequence AS dtext , 2 AS SortOrder FROM " + sConsequenceTablename + " WHERE Consequence <> '' HAVING dtext LIKE '%" + sSafeFilter + "%' ORDER BY SortOrder, dtext";

        // Action 4) combine lists of codes and fill list widget

        dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(sFidsActionCodes);

        // Either control may be passed as null, so callers can fill only the Telerik combo, only
        // the plain dropdown, or both with the same table.
        if (rcb != null)
        {
            rcb.DataTextField = "dtext";
            rcb.DataValueField = "dvalue";
            rcb.DataSource = dt;
            rcb.DataBind();
        }

        if (ddl != null)
        {
            ddl.DataTextField = "dtext";
            ddl.DataValueField = "dvalue";
            ddl.DataSource = dt;
            ddl.DataBind();
        }

        // ACTION 5) SET VALUE OF RCB OR DDL TO VALUE
        DataTable selected_dt = RunStudentRecordQuery("SELECT ConsequenceCode" + consequenceNum.ToString() + " FROM " + sDisciplineTableName + " WHERE StuRefNum = @StuRefNum AND AutoSequenceID = @RecordNum;", stuRefNum, recordNum);
        // With a stored record, its saved code becomes the selection. When no row matches, for
        // example on a new record, "0" is selected instead.
        if (selected_dt.Rows.Count > 0)
        {
            string discp_code = selected_dt.Rows[0]["ConsequenceCode" + consequenceNum.ToString()].ToString();
            if (rcb != null)
            {
                rcb.SelectedValue = discp_code;
            }

            if (ddl != null)
            {
                ddl.SelectedValue = discp_code;
            }
        }
        else
        {
            if (rcb != null)
            {
                rcb.SelectedValue = "0";
            }

            if (ddl != null)
            {
                ddl.SelectedValue = "0";
            }
        }
    }



    /// <summary>
    /// Fills ddl with three fixed choices (codes "00", "01", "02") and selects the value stored for
    /// this record. num is appended to the column name: "" reads UnilateralRemoval and "2" reads
    /// UnilateralRemoval2.
    /// </summary>
    protected void LoadUnilateralRemovalList(DropDownList ddl, string StuRefNum, int RecordNum, string num)
    {
        string sDisciplineTableName = SqlTablesFunctions.SqlTableDefinitions.GetYearAndBuildingNumTablename("Discipline");
        ddl.Items.Clear();
        ddl.Items.Add(new ListItem("Not Applicable", "00"));
        ddl.Items.Add(new ListItem("Unilateral Removal by School District", "01"));
        ddl.Items.Add(new ListItem("Unilateral Removal by State Level Hearing Officer", "02"));
        // num is concatenated into the column name, so it must be "" or a suffix that names an
        // existing column.
        DataTable dt = RunStudentRecordQuery("SELECT UnilateralRemoval" + num + " FROM " + sDisciplineTableName + " WHERE StuRefNum = @StuRefNum AND AutoSequenceID = @RecordNum;", StuRefNum, RecordNum);

        if (dt.Rows.Count > 0)
        {
            string _unilateral = dt.Rows[0]["UnilateralRemoval" + num].ToString();
            // The stored value is selected as-is; it has to be one of the three codes added above
            // for the selection to take.
            ddl.SelectedValue = _unilateral;
        }
        else
        {
            ddl.SelectedValue = "00";
        }
    }

    /// <summary>
    /// Binds the full time-unit list to ddl and selects the unit stored in
    /// Removal&lt;num&gt;_Length_TimeUnits. For action 1, it also locks both length-unit dropdowns
    /// when that action is state-reportable.
    /// </summary>
    protected void LoadRemovalLengthTimeUnits(DropDownList ddl, string StuRefNum, int RecordNum, string num)
    {
        string sDisciplineTableName = SqlTablesFunctions.SqlTableDefinitions.GetYearAndBuildingNumTablename("Discipline");
        string sTimeUnitsTableName = "Static_TimeUnits";
        string stateAbbrev = ConfigSpecsInterface.Lic_Specs.GetABuildingSpecsByIndex(0).lic_State;

        ddl.Items.Clear();

        // The same unfiltered Static_TimeUnits list (UnitId as value, UnitText as text) is bound
        // to every time-unit dropdown on the form.
        DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT UnitId AS Value, UnitText As Text FROM " + sTimeUnitsTableName + ";");
        if (ddl != null)
        {
            ddl.DataTextField = "Text";
            ddl.DataValueField = "Value";
            ddl.DataSource = dt;
            ddl.DataBind();
        }

        // ConsequenceCode<num> is read together with the unit so that the action-1 case below can
        // test state-reportability without a second query.
        DataTable dt2 = RunStudentRecordQuery("SELECT Removal" + num + "_Length_TimeUnits , ConsequenceCode" + num + " FROM " + sDisciplineTableName + "  WHERE StuRefNum = @StuRefNum  AND AutoSequenceID = @RecordNum;", StuRefNum, RecordNum);
        if (dt2.Rows.Count > 0)
        {
            string _timeUnits = dt2.Rows[0]["Removal" + num + "_Length_TimeUnits"].ToString();
            ddl.SelectedValue = _timeUnits;

            // Only action 1 is checked; action 2's unit dropdowns stay editable whatever its code
            // is.
            if (num == "1")
            {
                bool dspAction1IsStateReportable = TelveRen.Discipline.IsStateReportableDisciplineAction(dt2.Rows[0]["ConsequenceCode1"].ToString(), stateAbbrev);
                FormViewRow formViewRow = fv_main.Row;

                // These controls are looked up by fixed ID in fv_main's current row. For num "1",
                // the first one is the same control that was passed in as ddl.
                DropDownList ddlRemovalLength1TimeUnits = (DropDownList)(object)formViewRow.FindControl("ddl_removal_length_1_time_units");
                DropDownList ddlActualRemovalLength1TimeUnits = (DropDownList)(object)formViewRow.FindControl("ddl_actual_removal_length_1_time_units");

                if (dspAction1IsStateReportable)
                {
                    // Only allow state-reportable removals to be measured in Days
                    ddlRemovalLength1TimeUnits.SelectedValue = "D";
                    // fv_main_DataBound calls LoadActualRemovalLengthTimeUnits for action 1 after
                    // this method. That call rebinds the actual-length list and sets its selection
                    // from the stored column, but the Enabled value set here stays.
                    ddlActualRemovalLength1TimeUnits.SelectedValue = "D";
                }

                // A state-reportable action disables both dropdowns; otherwise both are
                // re-enabled.
                ddlRemovalLength1TimeUnits.Enabled = !dspAction1IsStateReportable;
                ddlActualRemovalLength1TimeUnits.Enabled = !dspAction1IsStateReportable;
            }
        }
        else
        {
            // With no stored record, the selection is set to an empty value.
            ddl.SelectedValue = "";
        }

    }


    /// <summary>
    /// Same as LoadRemovalLengthTimeUnits but for Removal&lt;num&gt;_Actual_Length_TimeUnits, with
    /// no state-reportable lock.
    /// </summary>
    protected void LoadActualRemovalLengthTimeUnits(DropDownList ddl, string StuRefNum, int RecordNum, string num)
    {
        string sDisciplineTableName = SqlTablesFunctions.SqlTableDefinitions.GetYearAndBuildingNumTablename("Discipline");
        string sTimeUnitsTableName = "Static_TimeUnits";

        ddl.Items.Clear();

        DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT UnitId AS Value, UnitText As Text FROM " + sTimeUnitsTableName + ";");
        if (ddl != null)
        {
            ddl.DataTextField = "Text";
            ddl.DataValueField = "Value";
            ddl.DataSource = dt;
            ddl.DataBind();
        }

        DataTable dt2 = RunStudentRecordQuery("SELECT Removal" + num + "_Actual_Length_TimeUnits FROM " + sDisciplineTableName + " WHERE StuRefNum = @StuRefNum AND AutoSequenceID = @RecordNum;", StuRefNum, RecordNum);
        if (dt2.Rows.Count > 0)
        {
            string _timeUnits = dt2.Rows[0]["Removal" + num + "_Actual_Length_TimeUnits"].ToString();
            ddl.SelectedValue = _timeUnits;
        }
        else
        {
            ddl.SelectedValue = "";
        }
    }





    /// <summary>
    /// Handles a choice in the incident-number dropdown. The value "-1" requests a new number, a
    /// positive value links to an existing incident, and an empty value clears the link. For a
    /// perpetrator (role "P"), a number is assigned or linked only after the problem behavior and
    /// action 1 are state-reportable and the action date and both action-1 removal lengths are
    /// filled in.
    /// </summary>
    protected void ddl_behavior_incident_number_SelectedIndexChanged(object sender, EventArgs e)
    {
        DropDownList ddl = (DropDownList)(sender);
        FormView fv = (FormView)ddl.NamingContainer;
        TextBox referring_staff_member = (TextBox)fv.FindControl("txt_referred_by");
        RadComboBox referring_staff_record = (RadComboBox)fv.FindControl("wc_teachers");
        TextBox incident_num = (TextBox)fv.FindControl("txt_behavior_incident_number");
        DropDownList incident_num_ddl = (DropDownList)fv.FindControl("ddl_behavior_incident_number");
        RadComboBox pb_rcb = (RadComboBox)fv.FindControl("rcb_problem_behavior");
        RadComboBox act1_rcb = (RadComboBox)fv.FindControl("rcb_action1");
        DropDownList rv_ddl = (DropDownList)fv.FindControl("ddl_perpetrator_or_victim");
        TextBox date_txt = (TextBox)fv.FindControl("txt_date");
        TextBox time_txt = (TextBox)fv.FindControl("txt_time");
        TextBox action_date_txt = (TextBox)fv.FindControl("txt_action_date");
        TextBox removal_length1_txt = (TextBox)fv.FindControl("txt_removal_length");
        TextBox actual_removal_length1_txt = (TextBox)fv.FindControl("txt_actual_removal_length_1");

        // All inputs are read from the form before any check, so each check below tests the values
        // as posted.
        string seldValue = ddl.SelectedItem.Value;
        string role = rv_ddl.SelectedValue;
        string pbCode = pb_rcb.SelectedValue;
        string act1Code = act1_rcb.SelectedValue;
        string actionDate = action_date_txt.Text;
        string removalLength1 = removal_length1_txt.Text;
        string actualRemovalLength1 = actual_removal_length1_txt.Text;
        string stateAbbrev = ConfigSpecsInterface.Lic_Specs.GetABuildingSpecsByIndex(0).lic_State;

        // see if the push-button is selected

        if (seldValue == "-1")
        {
            // push-button is selected, get new incident number

            if (!TelveRen.Discipline.IsStateReportableDisciplineProblemBehavior(pbCode, stateAbbrev) && role == "P")
            {
                // Each failed check shows a browser alert, puts the dropdown back on its first
                // item and returns before any number is written. The checks run in a fixed order,
                // so the user sees only the first problem found.
                ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "notStateReportableBehavior", "<script language='javascript'>alert('Incident IDs are only assigned for state-reportable discipline incidents. Please select a state-reportable Problem Behavior.  State-reportable problem behaviors are marked with an asterisk.'); </script>", false);
                ddl.SelectedIndex = 0;
                return;
            }

            if (!TelveRen.Discipline.IsStateReportableDisciplineAction(act1Code, stateAbbrev) && role == "P")
            {
                ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "notStateReportableAction", "<script language='javascript'>alert('Incident IDs are only assigned for state-reportable discipline incidents. Please select a state-reportable Action 1.  State-reportable actions are marked with an asterisk.'); </script>", false);
                ddl.SelectedIndex = 0;
                return;
            }

            if (String.IsNullOrEmpty(actionDate.Trim()) && role == "P")
            {
                ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "perpNeedsActionDate", "<script language='javascript'>alert('Incident IDs are only assigned for state-reportable discipline incidents. Please enter an Action Assigned Date for Action 1 if you want to make this record state-reportable.'); </script>", false);
                ddl.SelectedIndex = 0;
                return;
            }

            if (String.IsNullOrEmpty(removalLength1.Trim()) && role == "P")
            {
                ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "perpNeedsActionDate", "<script language='javascript'>alert('Incident IDs are only assigned for state-reportable discipline incidents. Please enter a Removal Length for Action 1 if you want to make this record state-reportable.'); </script>", false);
                ddl.SelectedIndex = 0;
                return;
            }

            if (String.IsNullOrEmpty(actualRemovalLength1.Trim()) && role == "P")
            {
                ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "perpNeedsActionDate", "<script language='javascript'>alert('Incident IDs are only assigned for state-reportable discipline incidents. Please enter an Actual Removal Length for Action 1 if you want to make this record state-reportable.'); </script>", false);
                ddl.SelectedIndex = 0;
                return;
            }

            // The new numbers depend on the session's school specs year.
            short nCurrentSpecsYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
            MySqlConnection conn = new MySql.Data.MySqlClient.MySqlConnection(TelmeLio.DataAccess.ConnectionString());

            // Two numbers are requested. The one without a state abbreviation goes into the
            // txt_behavior_incident_number text box; the state-specific one becomes the new
            // dropdown item's value.
            string internal_id = TelveRen.Discipline.GetNextAvailableBehaviorIncidentNumber(conn, nCurrentSpecsYear);
            incident_num.Text = internal_id;

            string inc_num = TelveRen.Discipline.GetNextAvailableBehaviorIncidentNumber(conn, nCurrentSpecsYear, stateAbbrev);
            // The count before Add is the index the new item will get, so it can be selected right
            // after adding.
            int newItemIndex = incident_num_ddl.Items.Count;

            // The item text joins the number, the incident date and time, the student name and,
            // for a perpetrator, the problem behavior code. The value is the number itself.
            incident_num_ddl.Items.Add(new ListItem(inc_num + " " + date_txt.Text + " " + time_txt.Text + " " + lbl_student_name_data.Text + " " + ((role == "P") ? pbCode : ""), inc_num));
            incident_num_ddl.SelectedIndex = newItemIndex;
        }
        else
        {
            // not a push-button selection

            if (!String.IsNullOrEmpty(seldValue))
            {
                // Only positive values link to an existing incident. A zero or other non-positive
                // value (other than "-1") leaves the incident number text box unchanged.
                if (Convert.ToInt32(seldValue) > 0)
                {
                    string incidentDate = date_txt.Text;
                    // The incident date is compared with the selected item's display text, which
                    // holds the date as built for new items above.
                    if (!TelveRen.Discipline.IncidentDateMatchesDisciplineRecordDate(ddl.SelectedItem.Text, incidentDate))
                    {
                        ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "datesDontMatch", "<script language='javascript'>alert('Date of incident selected is different from the date of this discipline record.'); </script>", false);
                        ddl.SelectedIndex = 0;
                        return;
                    }

                    if (!TelveRen.Discipline.IsStateReportableDisciplineProblemBehavior(pbCode, stateAbbrev) && role == "P")
                    {
                        ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "notStateReportableBehavior", "<script language='javascript'>alert('Incident IDs are only assigned for state-reportable discipline incidents. Please select a state-reportable Problem Behavior.  State-reportable problem behaviors are marked with an asterisk.'); </script>", false);
                        ddl.SelectedIndex = 0;
                        return;
                    }

                    if (!TelveRen.Discipline.IsStateReportableDisciplineAction(act1Code, stateAbbrev) && role == "P")
                    {
                        ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "notStateReportableAction", "<script language='javascript'>alert('Incident IDs are only assigned for state-reportable discipline incidents. Please select a state-reportable Action 1.  State-reportable actions are marked with an asterisk.'); </script>", false);
                        ddl.SelectedIndex = 0;
                        return;
                    }

                    if (String.IsNullOrEmpty(actionDate.Trim()) && role == "P")
                    {
                        ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "perpNeedsActionDate", "<script language='javascript'>alert('Incident IDs are only assigned for state-reportable discipline incidents. Please enter an Action Assigned Date for Action 1 if you want to make this record state-reportable.'); </script>", false);
                        ddl.SelectedIndex = 0;
                        return;
                    }

                    if (String.IsNullOrEmpty(removalLength1.Trim()) && role == "P")
                    {
                        ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "perpNeedsActionDate", "<script language='javascript'>alert('Incident IDs are only assigned for state-reportable discipline incidents. Please enter a Removal Length for Action 1 if you want to make this record state-reportable.'); </script>", false);
                        ddl.SelectedIndex = 0;
                        return;
                    }

                    if (String.IsNullOrEmpty(actualRemovalLength1.Trim()) && role == "P")
                    {
                        ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "perpNeedsActionDate", "<script language='javascript'>alert('Incident IDs are only assigned for state-reportable discipline incidents. Please enter an Actual Removal Length for Action 1 if you want to make this record state-reportable.'); </script>", false);
                        ddl.SelectedIndex = 0;
                        return;
                    }

                    // if user selected "Not Applicable", then incident_num.text = "";
                    // otherwise assign incident_num.text to selected value from id field
                    incident_num.Text = seldValue;
                }
            }
            else
            {
                // Clearing the incident link also re-enables the referred-by text box and empties
                // the teacher combo's selection and text.
                incident_num.Text = "";

                referring_staff_member.Enabled = true;
                referring_staff_record.SelectedIndex = -1;
                referring_staff_record.Text = "";
            }
        }
    }

    /// <summary>
    /// The past-year view settings are saved before the body is refreshed, so the refresh uses the
    /// newly chosen option.
    /// </summary>
    protected void ddl_past_year_view_options_SelectedIndexChanged(object sender, EventArgs e)
    {
        SavePastYearsDisciplineRecordViewSettings();
        refreshFormalBody();
    }


    /// <summary>
    /// Starts a new record. It builds a key for pending file uploads, empties both file repeaters,
    /// disables the two record list boxes and switches fv_main to Insert mode.
    /// </summary>
    protected void btn_insert_OnClick(object sender, EventArgs e)
    {
        isEditing = true;
        string studentRefNum = pStuRefNum;
        string dateTimeStr = Convert.ToString(DateTime.Now);
        string userName = ((CurrentUserSettings)Session["currUserObject"]).UserName;
        // The key has the form UserName_StuRefNum_<current DateTime as text>. It is kept in
        // lbl_file_key so that files uploaded before saving can be matched to this new record.
        string keyString = userName + "_" + studentRefNum + "_" + dateTimeStr;

        lbl_file_key.Text = keyString;
        rpt_pending_files.DataSource = null;
        rpt_pending_files.DataBind();
        rpt_remove_files.DataSource = null;
        rpt_remove_files.DataBind();
        up_upload_file.Update();

        // The disabled attribute is written into the rendered HTML, so the lists cannot be used in
        // the browser until the record is saved.
        lbox_discpRecs.Attributes.Add("disabled", "");
        lbox_draft_discpRecs.Attributes.Add("disabled", "");

        lbox_discpRecs.ToolTip = "Please save the edited record to be able to change records.";
        lbox_draft_discpRecs.ToolTip = "Please save the edited record to be able to change records.";

        fv_main.ChangeMode(System.Web.UI.WebControls.FormViewMode.Insert);
        btn_insert.Visible = false;
        btn_email_selected.Visible = false;
        // Clears any highlighted row in the discipline list, since the new record has none yet.
        HighlightRecordFromDisciplineList(kSelectNothing);
        update_panel_student_info.Update();
    }

    /// <summary>
    /// Returns the page's edit_allowed flag, so markup can bind to it.
    /// </summary>
    protected bool EditAllowed()
    {
        return edit_allowed;
    }

    /// <summary>
    /// Converts the server's current time into the district time zone named by
    /// pDistrictTimeZoneText and returns short date plus short time. FindSystemTimeZoneById throws
    /// if that ID is not known on the server.
    /// </summary>
    protected string CurrDateTime()
    {
        DateTime dateTime = System.TimeZoneInfo.ConvertTime(DateTime.Now,
        System.TimeZoneInfo.FindSystemTimeZoneById(pDistrictTimeZoneText));
        string dateTimeString = dateTime.ToShortDateString() + " " + dateTime.ToShortTimeString();
        return dateTimeString;
    }

    protected string CurrDate()
    {
        // Uses the server's local clock with no time-zone conversion, unlike CurrDateTime and
        // CurrTime.
        string dateString = DateTime.Now.ToShortDateString();
        return dateString;
    }

    protected string CurrTime()
    {
        // Returns the district-local time as 24-hour hours and minutes, for example 14:05.
        string timeString = System.TimeZoneInfo.ConvertTime(DateTime.Now, System.TimeZoneInfo.FindSystemTimeZoneById(pDistrictTimeZoneText)).ToString("HH:mm");
        return timeString;
    }

    /// <summary>
    /// Returns the current student's reference number, so markup can bind to it.
    /// </summary>
    protected string CurrStudent()
    {
        string studText = pStuRefNum;
        return studText;
    }

    /// <summary>
    /// Reads the user name from the CurrentUserSettings object stored in session under
    /// "currUserObject".
    /// </summary>
    protected string CurrUserName()
    {
        string userName = ((CurrentUserSettings)Session["currUserObject"]).UserName;
        return userName;
    }

    /// <summary>
    /// Runs after fv_main binds a row in any mode. It fills every lookup control for the current
    /// record, sets special-education visibility, attaches client-side validators and checks off
    /// stored restraints. The record number read from the form is what every Load* call uses to
    /// find stored values.
    /// </summary>
    protected void fv_main_DataBound(object sender, EventArgs e)
    {

        short nCurrentSpecsYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);

        FormViewRow formViewRow = fv_main.Row;

        // The empty-data template has none of these controls, so all lookups are skipped for it.
        if (formViewRow.RowType != DataControlRowType.EmptyDataRow)
        {
            string recordNumber = ((TextBox)(object)formViewRow.FindControl("txt_recordnumber")).Text;
            int newRecordNum = -1;
            if (recordNumber.Length > 0)
            {
                // An empty record number (a new record) stays -1, so every per-record query finds
                // nothing and the lists fall back to their default selections.
                newRecordNum = Convert.ToInt16(recordNumber);
            }

            // populate behavior code RCB and DDL
            DropDownList ddl_problem_behavior = (DropDownList)(object)formViewRow.FindControl("ddl_problem_behavior");
            RadComboBox rcb_problem_behavior = (RadComboBox)(object)formViewRow.FindControl("rcb_problem_behavior");

            // Load 'problem behavior' dropdown and radcombo
            this.LoadBehaviorList(rcb_problem_behavior, ddl_problem_behavior, pStuRefNum, newRecordNum, "");

            // load nonstatereportable discipline 1
            DropDownList ddl_action1 = (DropDownList)(object)formViewRow.FindControl("ddl_action1");
            RadComboBox rcb_action1 = (RadComboBox)(object)formViewRow.FindControl("rcb_action1");
            // Action slots 1 and 2 use the same builder and differ only in consequenceNum, which
            // picks the ConsequenceCode column.
            this.LoadActionList(rcb_action1, ddl_action1, pStuRefNum, newRecordNum, 1, "");

            // load nonstatereportable discipline 2
            DropDownList ddl_action2 = (DropDownList)(object)formViewRow.FindControl("ddl_action2");
            RadComboBox rcb_action2 = (RadComboBox)(object)formViewRow.FindControl("rcb_action2");
            this.LoadActionList(rcb_action2, ddl_action2, pStuRefNum, newRecordNum, 2, "");

            // load weapon type used DDL
            DropDownList ddl_weapon = (DropDownList)(object)formViewRow.FindControl("ddl_weapon");
            this.LoadWeaponTypeList(ddl_weapon, pStuRefNum, newRecordNum);

            //load behavior incident numbers DDL
            DropDownList ddl_behavior_incident_number = (DropDownList)(object)formViewRow.FindControl("ddl_behavior_incident_number");
            string behavior_incident_number = ((TextBox)(object)formViewRow.FindControl("txt_behavior_incident_number")).Text;
            LoadBehaviorIncidents(ddl_behavior_incident_number);
            // Setting SelectedValue to a value not among the dropdown's items throws, so an
            // incident number missing from the list falls back to "0".
            try
            {
                ddl_behavior_incident_number.SelectedValue = behavior_incident_number.ToString();
            }
            catch
            {
                ddl_behavior_incident_number.SelectedValue = "0";
            }

            // load ddl_incident_location_school
            DropDownList ddl_incident_location_school = (DropDownList)(object)formViewRow.FindControl("ddl_incident_location_school");
            LoadIncidentLocationSchoolList(ddl_incident_location_school, pStuRefNum, newRecordNum);

            // load ddl_incident_location
            DropDownList ddl_incident_location = (DropDownList)(object)formViewRow.FindControl("ddl_incident_location");
            LoadIncidentLocationList(ddl_incident_location, pStuRefNum, newRecordNum);

            // see whether or not incident is serious (only valid is student is special ed on day of incident)
            string incidentDate = ((TextBox)(object)fv_main.FindControl("txt_date")).Text;
            ((PlaceHolder)(object)fv_main.FindControl("ph_serious_bodily_injury")).Visible = QualaRix.SpecialEducation.StudentIsSpecialEdOnDate(pStuRefNum, incidentDate);

            // unilateral removal fields only valid if student is Special Ed
            ((PlaceHolder)(object)fv_main.FindControl("ph_action1_unilateral_removal")).Visible = QualaRix.SpecialEducation.StudentIsSpecialEdOnDate(pStuRefNum, incidentDate);
            ((PlaceHolder)(object)fv_main.FindControl("ph_action2_unilateral_removal")).Visible = QualaRix.SpecialEducation.StudentIsSpecialEdOnDate(pStuRefNum, incidentDate);

            // load ddl_unilateral_removal
            DropDownList ddl_unilateral_removal = (DropDownList)(object)formViewRow.FindControl("ddl_unilateral_removal");
            // "" and "2" pick the UnilateralRemoval and UnilateralRemoval2 columns.
            LoadUnilateralRemovalList(ddl_unilateral_removal, pStuRefNum, newRecordNum, "");

            // load ddl_unilateral_removal_2
            DropDownList ddl_unilateral_removal_2 = (DropDownList)(object)formViewRow.FindControl("ddl_unilateral_removal_2");
            LoadUnilateralRemovalList(ddl_unilateral_removal_2, pStuRefNum, newRecordNum, "2");

            // load ddl_emergency_exclusion_reason_1
            DropDownList ddl_emergency_exclusion_reason_1 = (DropDownList)(object)formViewRow.FindControl("ddl_emergency_exclusion_reason_1");
            LoadEmergencyExclusionReasonList(ddl_emergency_exclusion_reason_1, pStuRefNum, newRecordNum, "1");

            // load ddl_emergency_exclusion_reason_2
            DropDownList ddl_emergency_exclusion_reason_2 = (DropDownList)(object)formViewRow.FindControl("ddl_emergency_exclusion_reason_2");
            LoadEmergencyExclusionReasonList(ddl_emergency_exclusion_reason_2, pStuRefNum, newRecordNum, "2");

            // load time units for removal length fields
            DropDownList ddl_removal_length_1_time_units = (DropDownList)(object)formViewRow.FindControl("ddl_removal_length_1_time_units");
            // The action-1 calls run in this order: LoadRemovalLengthTimeUnits may lock both
            // action-1 unit dropdowns, then LoadActualRemovalLengthTimeUnits rebinds the
            // actual-length one and sets its stored selection.
            LoadRemovalLengthTimeUnits(ddl_removal_length_1_time_units, pStuRefNum, newRecordNum, "1");
            DropDownList ddl_actual_removal_length_1_time_units = (DropDownList)(object)formViewRow.FindControl("ddl_actual_removal_length_1_time_units");
            LoadActualRemovalLengthTimeUnits(ddl_actual_removal_length_1_time_units, pStuRefNum, newRecordNum, "1");

            DropDownList ddl_removal_length_2_time_units = (DropDownList)(object)formViewRow.FindControl("ddl_removal_length_2_time_units");
            LoadRemovalLengthTimeUnits(ddl_removal_length_2_time_units, pStuRefNum, newRecordNum, "2");

            DropDownList ddl_actual_removal_length_2_time_units = (DropDownList)(object)formViewRow.FindControl("ddl_actual_removal_length_2_time_units");
            LoadActualRemovalLengthTimeUnits(ddl_actual_removal_length_2_time_units, pStuRefNum, newRecordNum, "2");

            TextBox txt_action_date = (TextBox)(object)fv_main.Row.FindControl("txt_action_date");
            TextBox txt_action_date2 = (TextBox)(object)fv_main.Row.FindControl("txt_action_date2");
            TextBox txt_action_completed_date = (TextBox)(object)fv_main.Row.FindControl("txt_action_completed_date");
            TextBox txt_action_completed_date2 = (TextBox)(object)fv_main.Row.FindControl("txt_action_completed_date2");
            // Each handler gets the control's rendered ClientID, because the FormView changes
            // control IDs in the HTML.
            txt_action_date.Attributes.Add("onblur", "return ValidateCustomData('" + txt_action_date.ClientID.ToString() + "');");
            txt_action_date2.Attributes.Add("onblur", "return ValidateCustomData('" + txt_action_date2.ClientID.ToString() + "');");
            txt_action_completed_date.Attributes.Add("onblur", "return ValidateCustomData('" + txt_action_completed_date.ClientID.ToString() + "');");
            txt_action_completed_date2.Attributes.Add("onblur", "return ValidateCustomData('" + txt_action_completed_date2.ClientID.ToString() + "');");

            TextBox txt_removal_length = (TextBox)(object)fv_main.Row.FindControl("txt_removal_length");
            TextBox txt_actual_removal_length_1 = (TextBox)(object)fv_main.Row.FindControl("txt_actual_removal_length_1");
            TextBox txt_removal_length2 = (TextBox)(object)fv_main.Row.FindControl("txt_removal_length2");
            TextBox txt_actual_removal_length_2 = (TextBox)(object)fv_main.Row.FindControl("txt_actual_removal_length_2");
            txt_removal_length.Attributes.Add("onblur", "return ValidateLengthInDays('" + txt_removal_length.ClientID.ToString() + "');");
            txt_actual_removal_length_1.Attributes.Add("onblur", "return ValidateLengthInDays('" + txt_actual_removal_length_1.ClientID.ToString() + "');");
            txt_removal_length2.Attributes.Add("onblur", "return ValidateLengthInDays('" + txt_removal_length2.ClientID.ToString() + "');");
            txt_actual_removal_length_2.Attributes.Add("onblur", "return ValidateLengthInDays('" + txt_actual_removal_length_2.ClientID.ToString() + "');");

            TextBox txt_comment1 = (TextBox)(object)fv_main.Row.FindControl("txt_comment1");
            TextBox txt_comment2 = (TextBox)(object)fv_main.Row.FindControl("txt_comment2");
            txt_comment1.Attributes.Add("onkeyup", "return CheckCommentLength('" + txt_comment1.ClientID.ToString() + "');");
            txt_comment2.Attributes.Add("onkeyup", "return CheckCommentLength('" + txt_comment2.ClientID.ToString() + "');");


            // load PBIS restraints
            RadComboBox rcb_restraint = (RadComboBox)(object)formViewRow.FindControl("rcb_restraint");
            // The restraint choices depend on the specs year. Each item's value is a
            // RestraintCode.
            DataTable pbis_restraints_dt = NorleTro.Student.LoadRestraintList(nCurrentSpecsYear);
            rcb_restraint.DataTextField = "RestraintDescription";
            rcb_restraint.DataValueField = "RestraintCode";
            rcb_restraint.DataSource = pbis_restraints_dt;
            rcb_restraint.DataBind();

            // check off any restraints selected for this record
            DataTable student_restraints_dt = NorleTro.Student.LoadRestraintsForOneDisciplineRecord(recordNumber, nCurrentSpecsYear);
            foreach (RadComboBoxItem rcbi in rcb_restraint.Items)
            {
                string item_value = rcbi.Value;
                // Looks up each combo item's code among this record's stored restraints; one or
                // more matches checks the item.
                DataRow[] foundRow = student_restraints_dt.Select("RestraintCode='" + item_value + "'");
                rcbi.Checked = (foundRow.Length != 0) ? true : false;
                // Checkboxes can be changed only in Edit or Insert mode; in read-only mode they
                // show the stored state but are disabled.
                rcbi.Enabled = ((fv_main.CurrentMode == System.Web.UI.WebControls.FormViewMode.Edit) || (fv_main.CurrentMode == System.Web.UI.WebControls.FormViewMode.Insert)) ? true : false;
            }

            PlaceHolder ph_alternative_placement = (PlaceHolder)(object)formViewRow.FindControl("ph_alternative_placement");
            if (ph_alternative_placement != null)
            {
                // Alternative placement is shown only for specs years before 2020: 2019 shows it,
                // 2020 hides it.
                ph_alternative_placement.Visible = (nCurrentSpecsYear < 2020);
            }

            // edit and insert button AddHandlers
            Button btn_delete = (Button)(object)formViewRow.FindControl("btn_delete");
            if (btn_delete != null)
            {
                // The client confirm runs first; cancelling it returns false and stops the
                // postback.
                btn_delete.Attributes["onClick"] = "return confirm('Are you sure you want to delete this entry?');";
            }

            TextBox referredTextBox = (TextBox)(object)formViewRow.FindControl("txt_referred_by");
            // Typing in the referred-by box runs a client script that switches the staff dropdown
            // on or off.
            referredTextBox.Attributes.Add("onKeyUp", "EnableOrDisableDropDown()");
            referredTextBox.Attributes.Add("onFocus", "SetCursorToEnd('" + referredTextBox.ClientID + "')");

            string victimPerp = ((DropDownList)(object)fv_main.FindControl("ddl_perpetrator_or_victim")).SelectedValue;
        }
    }


    protected void fv_main_ModeChanging(object sender, FormViewModeEventArgs e)
    {
        // Refreshes the incident-detail update panel when the mode changes, so the newly chosen
        // template is sent back on a partial postback.
        update_panel_incident_detail.Update();
    }

    protected void fv_main_ModeChanged(object sender, EventArgs e)
    {
        // In Edit or Insert mode, the insert and email buttons are hidden. Nothing here shows them
        // again on return to read-only mode.
        if (fv_main.CurrentMode != FormViewMode.ReadOnly)
        {
            btn_insert.Visible = false;
            btn_email_selected.Visible = false;
        }
    }

}
