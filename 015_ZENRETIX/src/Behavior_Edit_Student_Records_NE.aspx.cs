/*
 * Builds a student's discipline record lists and drives the record editor's combo-box events.
 * LoadDisciplineList reads the school year from session and the state from the first building
 * spec, and asks Discipline for the behavior table and column names. It then runs a single query
 * that splits records into finished and draft lists, binds both list boxes, and opens the first
 * draft or finished record through LoadStudentDiscipline. HighlightRecordFromDisciplineList uses
 * the hidden field hdn_lbox_working_in to choose which list box gets the selection. The action
 * combo-box handlers share ActionSelectedIndexChanged, which relabels and shows or hides fields
 * for both action slots on every change.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;
using Telerik.Web.UI;
using System.Data.SqlClient;
using PrireTia;
using TelveRen;
using GalmeNia;
using TelmeLio;

public partial class Discipline_Edit_Student_Records_NE : System.Web.UI.Page
{
    #region Behavorial
    /// <summary>
    /// Fills lbox_discpRecs with finished records and lbox_draft_discpRecs with drafts, sets
    /// pStuRecNumDisc and loads one record into the editor. It also sets the visibility of
    /// ph_drafts and btn_email_selected.
    /// </summary>
    protected void LoadDisciplineList(string StuRefNum)
    {
        // The selected school year picks both the behavior table layout and the description branch
        // at the year check further down.
        int intSchoolYear_Selected = Convert.ToInt32(HttpContext.Current.Session["schoolSpecsYear"]);
        string state = Lic_Specs.GetABuildingSpecsByIndex(0).lic_State;
        string tablename_behavior = "";
        string field_behavior_id = "";
        string field_behavior_descr = "";
        string field_bh_conditions = "";
        string field_behavior_and_conditions = "";
        string field_behavior_other = "";
        // The names come back through the ref parameters. Every later query is built by joining
        // these strings, so an empty name yields broken SQL.
        Discipline.GetBehaviorTableAndFieldNames(state, intSchoolYear_Selected,
            ref tablename_behavior, ref field_behavior_id, ref field_behavior_descr,
            ref field_bh_conditions, ref field_behavior_and_conditions, ref field_behavior_other, "");

        string state_bh = "PBIS";
        string tablename_bh_bh = "";
        string field_bh_id_bh = "";
        string field_bh_descr_bh = "";
        string field_bh_where_bh = "";
        string field_bh_conditions_bh = "";
        string field_bh_other_bh = "";
        // A second lookup with the fixed key "PBIS" gives the table whose codes are merged into
        // the description list below.
        Discipline.GetBehaviorTableAndFieldNames(state_bh, intSchoolYear_Selected, ref tablename_bh_bh, ref field_bh_id_bh, ref field_bh_descr_bh, ref field_bh_where_bh, ref field_bh_conditions_bh, ref field_bh_other_bh, "");

        string str_disc_tables = SqlTableDefinitions.GetYearAndBuildingNumTablename("Discipline");
        string str_violation_t = SqlTableDefinitions.GetYearAndBuildingNumTablename("Violations");

        long stuRefNumValue;
        // Only a whole number reaches the SQL; anything else becomes "0". For example, "00123"
        // becomes "123" and "12a" becomes "0", which matches no student.
        string sqlStuRefNum = long.TryParse(StuRefNum, out stuRefNumValue) ? stuRefNumValue.ToString() : "0";

        // Gets each distinct ViolationCode the student has that joins to the PBIS table under its
        // conditions. field_bh_conditions_bh follows the WHERE test directly, so it has to be
        // empty or start with its own connector such as AND.
        DataTable dt = DataAccess.RunSqlQuerywithDataTable("SELECT d.ViolationCode " +
                " FROM " + str_disc_tables + " d " +
                " JOIN " + tablename_bh_bh + " beh " +
                        " ON d.ViolationCode = beh." + field_bh_id_bh + " " +
                " WHERE d.StuRefNum = " + sqlStuRefNum +
                        " " + field_bh_conditions_bh + " " +
                " GROUP BY d.ViolationCode;");
        string str_UNION_v1 = "";

        // With no matching codes, str_UNION_v1 stays empty and the main query reads only the state
        // list and the user-defined violations.
        if (dt.Rows.Count > 0)
        {
            #region Build Union SQL
            // Get selected violations
            str_UNION_v1 = "UNION " +
                " SELECT " + field_bh_id_bh + " AS Vvalue " +
                        ", (CONCAT('^', " + field_bh_descr_bh + ")) AS Vtext " +
                        ", 'P' AS type " +
                " FROM " + tablename_bh_bh + " ";
            str_UNION_v1 += "WHERE " + field_bh_id_bh + " IN (";
            // Builds a comma list from the codes. For codes 5 and 12 the clause becomes "IN (5,
            // 12)". The values are pasted in as they are, so they have to be numeric for the
            // clause to be valid.
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                string code = dt.Rows[i]["ViolationCode"].ToString();
                if (i == 0)
                {
                    str_UNION_v1 += code;
                }
                else
                {
                    str_UNION_v1 += ", " + code;
                }
            }
            str_UNION_v1 += ") " +
                        field_bh_conditions_bh + " ";
            #endregion
        }

        //Query to load the student's discipline records
        string sql = "SELECT AutoSequenceID ";
        // Sets the list text for each record. Victim records show "03/14/21 (Victim)". Records
        // with a matched code show the date and the description. Records with no match show "(Not
        // Specified)". The date format is MySQL DATE_FORMAT.
        sql = sql + ", (CASE WHEN v.PerpetratorOrVictim = 'V' THEN CONCAT(DATE_FORMAT(v.DateAndTime, '%m/%d/%y'),' (', 'Victim', ')') " +
            "WHEN v1.Vtext IS NOT NULL THEN CONCAT(DATE_FORMAT(v.DateAndTime, '%m/%d/%y'), ' (', v1.Vtext, ')') " +
            "ELSE CONCAT(DATE_FORMAT(v.DateAndTime, '%m/%d/%y'), ' (Not Specified)') END) AS Violation ";

        // The LEFT JOIN keeps every discipline row even when its ViolationCode is in none of the
        // unioned lists.
        sql = sql + ", v.IsFinished FROM " + str_disc_tables + " v " +
                "LEFT JOIN (";

        // From 2019 on, a BehaviorDescriptor of 0 shows the V3 text as it is, a null descriptor
        // shows the older text with a '^' prefix and " - obsolete", and any other value shows the
        // V3 text with a '*' prefix.
        if (intSchoolYear_Selected >= 2019)
        {
            sql = sql +
                    " SELECT " + field_behavior_id + " AS Vvalue, (CASE WHEN BehaviorDescriptor = 0 THEN BehaviorDescriptionV3 " +
                    " WHEN BehaviorDescriptor IS NULL THEN (CONCAT('^', BehaviorDescription, ' - obsolete')) " +
                    " ELSE (CONCAT('*', BehaviorDescriptionV3)) END) AS Vtext, 'P' AS type ";
        }
        else
        {
            sql = sql + " SELECT " + field_behavior_id + " AS Vvalue, CONCAT('*', BehaviorDescription" +
                    ") AS Vtext, 'P' AS type ";
        }
        // field_bh_conditions comes right after the table name with no WHERE of its own, so it has
        // to be empty or supply a whole clause.
        sql = sql + "FROM " + tablename_behavior + " " + field_bh_conditions + " ";
        sql = sql + str_UNION_v1;

        // User-defined violations come from the per-year Violations table with type 'U', and blank
        // names are skipped. UNION also drops exact duplicate rows across the three sources.
        sql = sql + "UNION SELECT ViolationNumber AS Vvalue" +
            ", Violation AS Vtext, 'U' AS type FROM " + str_violation_t + " " +
            "WHERE Violation <> '') v1 ON v.ViolationCode = v1.Vvalue WHERE v.StuRefNum = " + sqlStuRefNum + " ORDER BY v.DateAndTime ASC;";

        // The rows are sorted by date, oldest first, so row 0 of each filtered table is the
        // student's earliest record of that kind.
        DataTable dv = DataAccess.RunSqlQuerywithDataTable(sql);

        DataView dv_details = new DataView(dv);
        // The two filters split the result by IsFinished. A row whose IsFinished is null matches
        // neither filter and shows in neither list.
        dv_details.RowFilter = "IsFinished = True";

        DataView dv_drafts = new DataView(dv);
        dv_drafts.RowFilter = "IsFinished = False";

        DataTable dv_details_table = null;
        DataTable dv_drafts_table = null;
        // ToTable copies the filtered rows, so each list box binds to its own table with the sort
        // order kept.
        dv_details_table = dv_details.ToTable();
        dv_drafts_table = dv_drafts.ToTable();

        int draft_count = dv_drafts_table.Rows.Count;
        int item_count = dv_details_table.Rows.Count;

        // Load audited discipline records
        this.lbox_discpRecs.DataTextField = "Violation";
        this.lbox_discpRecs.DataValueField = "AutoSequenceID";
        this.lbox_discpRecs.DataSource = dv_details_table;
        this.lbox_discpRecs.DataBind();

        // Load draft discipline records
        this.lbox_draft_discpRecs.DataTextField = "Violation";
        this.lbox_draft_discpRecs.DataValueField = "AutoSequenceID";
        this.lbox_draft_discpRecs.DataSource = dv_drafts_table;
        this.lbox_draft_discpRecs.DataBind();

        // Drafts come first. If any draft exists, the earliest draft opens and the email button is
        // hidden. The button is shown only when there are finished records and no drafts.
        if (draft_count > 0)
        {
            // Show list of draft discipline records
            ph_drafts.Visible = true;
            btn_email_selected.Visible = false;

            // And set the first item in this list as selected
            this.lbox_draft_discpRecs.SelectedIndex = 0;
            if (lbox_draft_discpRecs.SelectedValue == "")
            {
                lbox_draft_discpRecs.SelectedIndex = 0;
            }
            // pStuRecNumDisc is set from the list box value, which is the AutoSequenceID of row 0,
            // the same record passed to LoadStudentDiscipline.
            pStuRecNumDisc = Convert.ToInt32(lbox_draft_discpRecs.SelectedValue);

            // Than show the first item in the draft discipline list
            int AutoSequenceID = Convert.ToInt32(dv_drafts_table.Rows[0]["AutoSequenceID"].ToString());
            LoadStudentDiscipline(StuRefNum, AutoSequenceID);
        }
        else
        {
            if (item_count > 0)
            {
                // Don't show the list of draft discipline records
                ph_drafts.Visible = false;
                btn_email_selected.Visible = true;

                // And set the first item in this list as selected
                lbox_discpRecs.SelectedIndex = 0;
                if (lbox_discpRecs.SelectedValue == "")
                {
                    lbox_discpRecs.SelectedIndex = 0;
                }
                pStuRecNumDisc = Convert.ToInt32(lbox_discpRecs.SelectedValue);

                // Than show the first item in the discipline list
                int AutoSequenceID = Convert.ToInt32(dv_details_table.Rows[0]["AutoSequenceID"].ToString());
                LoadStudentDiscipline(StuRefNum, AutoSequenceID);
            }
            else
            {
                // Don't show the list of draft discipline records
                ph_drafts.Visible = false;
                btn_email_selected.Visible = false;

                // With no records at all, 0 is passed as the record id and both list boxes stay
                // empty.
                LoadStudentDiscipline(StuRefNum, 0);
            }
        }
    }
    /// <summary>
    /// Returns false for a database null. Otherwise it uses Convert.ToBoolean, so a nonzero number
    /// gives true and 0 gives false.
    /// </summary>
    protected bool CheckValue(object obj)
    {
        return (!obj.Equals(System.DBNull.Value) && Convert.ToBoolean(obj));
    }
    /// <summary>
    /// Sets the selection in one of the two list boxes. recordID is either one of the constants
    /// kSelectNothing or kSelectFirstRecord, or an AutoSequenceID.
    /// </summary>
    protected void HighlightRecordFromDisciplineList(int recordID)
    {
        // The hidden field has to hold "True" or "False", since Convert.ToBoolean parses it. True
        // means the finished list is in use, and its selection also clears the draft list.
        if (Convert.ToBoolean(this.hdn_lbox_working_in.Value))
        {
            if (recordID == this.kSelectNothing) // no selection
            {
                // clear the listbox selection
                this.lbox_discpRecs.SelectedIndex = -1;
            }
            else if (recordID == this.kSelectFirstRecord) // no specific record id to select. so just select the first record
            {
                if (this.lbox_discpRecs.Items.Count > 0)
                    this.lbox_discpRecs.SelectedIndex = 0;
                else
                    this.lbox_discpRecs.SelectedIndex = -1;
            }
            else // specific record id to select
            {
                // Scans the list for the id. If it is not found, the current selection stays as it
                // was.
                for (short i = 0; i < this.lbox_discpRecs.Items.Count; i++)
                {
                    int recNumInList = Convert.ToInt32(this.lbox_discpRecs.Items[i].Value);
                    if (recNumInList == recordID)
                    {
                        this.lbox_discpRecs.SelectedValue = Convert.ToString(recordID);
                        break;
                    }
                }
            }

            // (de)select all items in this discipline draft records listbox
            this.lbox_draft_discpRecs.SelectedIndex = -1;
        }
        else
        {
            // In draft mode only the draft list changes. Any selection in the finished list is
            // left as it is.
            if (recordID == this.kSelectNothing) // no selection
            {
                // clear the listbox selection
                this.lbox_draft_discpRecs.SelectedIndex = -1;
            }
            else if (recordID == this.kSelectFirstRecord) // no specific record id to select. so just select the first record
            {
                if (this.lbox_draft_discpRecs.Items.Count > 0)
                    this.lbox_draft_discpRecs.SelectedIndex = 0;
                else
                    this.lbox_draft_discpRecs.SelectedIndex = -1;
            }
            else // specific record id to select
            {
                for (short i = 0; i < this.lbox_draft_discpRecs.Items.Count; i++)
                {
                    int recNumInList = Convert.ToInt32(this.lbox_draft_discpRecs.Items[i].Value);
                    if (recNumInList == recordID)
                    {
                        this.lbox_draft_discpRecs.SelectedValue = Convert.ToString(recordID);
                        break;
                    }
                }
            }
        }
    }
    #endregion

    #region Preferences
    /// <summary>
    /// Restores the past-year view option and falls back to "Current" when no preference is stored.
    /// It uses the same key that SavePastYearsDisciplineRecordViewSettings writes.
    /// </summary>
    protected void LoadPastYearsDisciplineRecordViewSettings()
    {
        this.ddl_past_year_view_options.SelectedValue = Common.LoadPreference("DisciplineRecords_ViewOption", "Current");
    }
    protected void SavePastYearsDisciplineRecordViewSettings()
    {
        Common.SavePreference("DisciplineRecords_ViewOption", this.ddl_past_year_view_options.SelectedValue);
    }
    #endregion

    #region EVENTS

    /// <summary>
    /// Ajax event fires as student enters data into the Problem Behavior Field
    /// This Event will return matching Behavior Descriptions from the DB
    /// </summary>
    protected void rcb_problem_behavior_ItemsRequested(object sender, RadComboBoxItemsRequestedEventArgs e)
    {
        RadComboBox rcbProblemBehavior = (RadComboBox)sender;
        // The new empty DropDownList goes in as the second argument, so only the combo box gets
        // the matching items.
        DropDownList ddl = new DropDownList(); // empty input to search on all codes
        // The typed text goes through StringCleaner before it is used as the search filter.
        LoadBehaviorList(rcbProblemBehavior, ddl, pStuRefNum, 0, GalmeNia.Common_thread_safe.StringCleaner(e.Text));
    }

    /// <summary>
    /// Ajax event fires as student enters data into the Action Field
    /// This Event will return matching Action Descriptions from the DB
    /// </summary>
    protected void rcb_action1_ItemsRequested(object sender, RadComboBoxItemsRequestedEventArgs e)
    {
        RadComboBox rcbActionBox = (RadComboBox)sender;
        DropDownList ddl = new DropDownList(); // empty input to search on all codes
        // Differs from the second action handler only in the slot argument, 1 here and 2 there.
        LoadActionList(rcbActionBox, ddl, pStuRefNum, 0, 1, GalmeNia.Common_thread_safe.StringCleaner(e.Text));
    }
    /// <summary>
    /// Ajax event fires as student enters data into the Action Field
    /// This Event will return matching Action Descriptions from the DB
    /// </summary>
    protected void rcb_action2_ItemsRequested(object sender, RadComboBoxItemsRequestedEventArgs e)
    {
        RadComboBox rcbActionBox = (RadComboBox)sender;
        DropDownList ddl = new DropDownList(); // empty input to search on all codes
        LoadActionList(rcbActionBox, ddl, pStuRefNum, 0, 2, GalmeNia.Common_thread_safe.StringCleaner(e.Text));
    }

    protected void rcb_problem_behavior_SelectedIndexChanged(object sender, RadComboBoxSelectedIndexChangedEventArgs e)
    {
        Telerik.Web.UI.RadComboBox rcb = (Telerik.Web.UI.RadComboBox)sender;
        // An empty SelectedValue means the typed text did not become a list item, so the text is
        // cleared and focus returns for another try.
        if (rcb.SelectedValue == "")
        {
            rcb.Text = "";
            rcb.Focus();
        }
    }
    protected void rcb_action1_SelectedIndexChanged(object sender, RadComboBoxSelectedIndexChangedEventArgs e)
    {
        ActionSelectedIndexChanged(sender);
    }
    protected void rcb_action2_SelectedIndexChanged(object sender, RadComboBoxSelectedIndexChangedEventArgs e)
    {
        ActionSelectedIndexChanged(sender);
    }
    /// <summary>
    /// Runs for a change in either action box, but it recomputes labels and dependent controls for
    /// both slots each time.
    /// </summary>
    protected void ActionSelectedIndexChanged(object sender)
    {
        Telerik.Web.UI.RadComboBox rcb = (Telerik.Web.UI.RadComboBox)sender;
        string state = Lic_Specs.GetABuildingSpecsByIndex(0).lic_State;

        if (rcb.SelectedValue == "")
        {
            rcb.Text = "";
            rcb.Focus();
        }

        DropDownList ddl_removal1 = (DropDownList)fv_main.FindControl("ddl_removal_length_1_time_units");
        DropDownList ddl_removal_actual = (DropDownList)fv_main.FindControl("ddl_actual_removal_length_1_time_units");

        // For a state-reportable action, both removal time-unit drop-downs are forced to "D" and
        // locked. Otherwise they are unlocked and keep their value.
        bool hideControl_grpBoard1 = TelveRen.Discipline.IsStateReportableDisciplineAction(rcb.SelectedValue, state);

        if (hideControl_grpBoard1)
        {
            ddl_removal1.SelectedValue = "D";
            ddl_removal_actual.SelectedValue = "D";
        }
        ddl_removal1.Enabled = !hideControl_grpBoard1;
        ddl_removal_actual.Enabled = !hideControl_grpBoard1;

        string perpOrVict = ((DropDownList)fv_main.FindControl("ddl_perpetrator_or_victim")).SelectedValue;

        DropDownList lbox1 = (DropDownList)fv_main.FindControl("ddl_action1");
        Telerik.Web.UI.RadComboBox rcb1 = (Telerik.Web.UI.RadComboBox)fv_main.FindControl("rcb_action1");
        string action1 = "";
        // Each action slot can be rendered as a DropDownList or a RadComboBox. The DropDownList
        // wins if both exist, and the value is "" if neither exists.
        if (lbox1 != null)
        {
            action1 = lbox1.SelectedValue;
        }
        else if (rcb1 != null)
        {
            action1 = rcb1.SelectedValue;
        }

        DropDownList lbox2 = (DropDownList)fv_main.FindControl("ddl_action2");
        Telerik.Web.UI.RadComboBox rcb2 = (Telerik.Web.UI.RadComboBox)fv_main.FindControl("rcb_action2");
        string action2 = "";
        if (lbox2 != null)
        {
            action2 = lbox2.SelectedValue;
        }
        else if (rcb2 != null)
        {
            action2 = rcb2.SelectedValue;
        }

        Label lbl_action_date1 = (Label)fv_main.FindControl("lbl_action_date");
        // The caption follows the code; for example, "2004" gives "Expulsion Date:" and "Expulsion
        // Length:".
        lbl_action_date1.Text = GetActionDateLabel(action1);

        Label lbl_removal1 = (Label)fv_main.FindControl("lbl_removal_length");
        lbl_removal1.Text = GetActionLengthLabel(action1);

        PlaceHolder ph_action1_modified = (PlaceHolder)fv_main.FindControl("ph_action1_expulsion_modified");
        // The expulsion-modified option appears only for perpetrator records ("P") whose action
        // IsExpulsion accepts. For other actions its checkbox is unchecked, so a stale tick is not
        // kept.
        ph_action1_modified.Visible = perpOrVict == "P" && IsExpulsion(action1);

        CheckBox cb_mod1 = (CheckBox)fv_main.FindControl("cb_expulsion_modified");
        cb_mod1.Checked = IsExpulsion(action1) ? cb_mod1.Checked : false;


        var exclusion1 = fv_main.FindControl("ph_action_1_emergency_exclusion_reason");
        // The emergency exclusion reason appears only for perpetrator records with action "2010".
        // Any other action resets the reason to "Not Specified".
        exclusion1.Visible = perpOrVict == "P" && action1 == "2010";
        DropDownList ddl_exclusion1 = (DropDownList)(object)fv_main.FindControl("ddl_emergency_exclusion_reason_1");
        ddl_exclusion1.SelectedValue = action1 == "2010" ? ddl_exclusion1.SelectedValue : "Not Specified";


        // The second slot repeats the first slot's steps with its own controls.
        Label lbl_action_date2 = (Label)fv_main.FindControl("lbl_action_date2");
        lbl_action_date2.Text = GetActionDateLabel(action2);

        Label lbl_removal2 = (Label)fv_main.FindControl("lbl_removal_length2");
        lbl_removal2.Text = GetActionLengthLabel(action2);

        PlaceHolder ph_action2_modified = (PlaceHolder)fv_main.FindControl("ph_action2_expulsion_modified");
        ph_action2_modified.Visible = perpOrVict == "P" && IsExpulsion(action2);

        CheckBox cb_mod2 = (CheckBox)fv_main.FindControl("cb_expulsion_modified_2");
        cb_mod2.Checked = IsExpulsion(action2) ? cb_mod2.Checked : false;

        var exclusion2 = fv_main.FindControl("ph_action_2_emergency_exclusion_reason");
        exclusion2.Visible = perpOrVict == "P" && action2 == "2010";
        DropDownList ddl_exclusion2 = (DropDownList)(object)fv_main.FindControl("ddl_emergency_exclusion_reason_2");
        ddl_exclusion2.SelectedValue = action2 == "2010" ? ddl_exclusion2.SelectedValue : "Not Specified";
    }

    /// <summary>
    /// Maps an action code to the date caption. Codes not listed, including "", get the generic
    /// caption.
    /// </summary>
    protected string GetActionDateLabel(string action)
    {
        string ret = "";
        switch (action)
        {
            case "2010":
                ret = "Exclusion Date:";
                break;
            case "2004":
            case "2005":
                ret = "Expulsion Date:";
                break;
            case "2002":
            case "2003":
                ret = "Suspension Date:";
                break;
            default:
                ret = "Action Assigned Date:";
                break;
        }
        return ret;
    }

    /// <summary>
    /// Uses the same code groups as GetActionDateLabel, so both captions of a slot always refer to
    /// the same kind of action.
    /// </summary>
    protected string GetActionLengthLabel(string action)
    {
        string ret = "";
        switch (action)
        {
            case "2010":
                ret = "Exclusion Duration:";
                break;
            case "2004":
            case "2005":
                ret = "Expulsion Length:";
                break;
            case "2002":
            case "2003":
                ret = "Suspension Length:";
                break;
            default:
                ret = "Action Length:";
                break;
        }
        return ret;
    }

    #endregion
}
