/*
 * Fills the lookup lists of a student discipline editing page and drives its view switching,
 * insert buttons and FormView events. Each Load…List helper binds a code/description query,
 * aliased as dvalue and dtext, to a list. It then reads the stored code for one student
 * (StuRefNum) and one record (AutoSequenceID) from the year-and-building Discipline table and
 * selects the matching item. The DataBound handlers of fv_main, fv_main_classic and fv_Removals
 * read the record number from a text box, using -1 when it is blank, and call these helpers. The
 * insert handlers put a FormView into Insert mode and lock the record list boxes, and the
 * ModeChanged handlers hide the insert buttons in any mode other than ReadOnly.
 * fv_Removals_ItemCommand runs the edit, delete, update and cancel steps for removal records,
 * keeping isEditing and the insert button's visibility (via EditAllowed) in step.
 */
using System;
using System.Data;
using System.Diagnostics.Eventing.Reader;
using System.Drawing;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using TelmeLio;
using Telerik.Web.UI;
using LanroVan;
using MySql.Data.MySqlClient;


public partial class Discipline_Edit_Student_Records_MN : System.Web.UI.Page {
    #region Discipline Support  Functions
    /// <summary>
    /// Wraps the value in single quotes after MySqlHelper.EscapeString has escaped its quote and
    /// backslash characters, so the result can stand as a MySQL string literal; null is treated as
    /// empty and gives ''.
    /// </summary>
    private static string ToSqlLiteral(string value)
    {
        return "'" + MySqlHelper.EscapeString(value ?? "") + "'";
    }

    /// <summary>
    /// Binds the severity codes, then selects the code stored on the student's record. For a new
    /// record RecordNum is -1, no row matches, and the list keeps its default first item.
    /// </summary>
    protected void LoadSeverityList(System.Web.UI.WebControls.DropDownList ddl, string StuRefNum, int RecordNum)
    {
        string myyrbldg1_tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Discipline");
        string myyrbldg2_tablename = "static_discipline_severity";

        DataTable dt = DataAccess.RunSqlQuerywithDataTable("SELECT SeverityCode AS dvalue , SeverityType AS dtext FROM " + myyrbldg2_tablename + ";");
        ddl.DataTextField = "dtext";
        ddl.DataValueField = "dvalue";
        ddl.DataSource = dt;
        ddl.DataBind();

        // Only StuRefNum goes through ToSqlLiteral; RecordNum is an int and is concatenated as a
        // number.
        DataTable dt_select = DataAccess.RunSqlQuerywithDataTable("SELECT Severity FROM " + myyrbldg1_tablename + " WHERE StuRefNum = " + ToSqlLiteral(StuRefNum) + " AND AutoSequenceID = " + RecordNum + ";");
        if (dt_select.Rows.Count > 0)
        {
            for (int i = 0; i < dt_select.Rows.Count; i++)
            {
                // Field<Int16> unboxes the column directly, so Severity must come back as a
                // non-null 16-bit integer.
                Int16 sev_value = (Int16)dt_select.Rows[i].Field<Int16>("Severity");
                for (int j = 0; j < ddl.Items.Count; j++)
                {
                    // Each item's value is parsed with Convert.ToInt16, so every code in the
                    // static table must be a numeric string in the Int16 range.
                    if (System.Convert.ToInt16(ddl.Items[j].Value) == sev_value)
                    {
                        ddl.Items[j].Selected = true;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Same bind-then-select steps as LoadSeverityList, using the seclusion/restraint code table
    /// and the SeclusionRestraint column.
    /// </summary>
    protected void LoadSeclusionRestraintList(System.Web.UI.WebControls.DropDownList ddl, string StuRefNum, int RecordNum)
    {
        string myyrbldg1_tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Discipline");
        string myyrbldg2_tablename = "static_discipline_seclusion_restraint_type";

        DataTable dt = DataAccess.RunSqlQuerywithDataTable("SELECT SeclusionRestraintCode AS dvalue , SeclusionRestraintType AS dtext FROM " + myyrbldg2_tablename + ";");
        ddl.DataTextField = "dtext";
        ddl.DataValueField = "dvalue";
        ddl.DataSource = dt;
        ddl.DataBind();

        DataTable dt_select = DataAccess.RunSqlQuerywithDataTable("SELECT SeclusionRestraint FROM " + myyrbldg1_tablename + " WHERE StuRefNum = " + ToSqlLiteral(StuRefNum) + " AND AutoSequenceID = " + RecordNum + ";");
        if (dt_select.Rows.Count > 0)
        {
            for (int i = 0; i < dt_select.Rows.Count; i++)
            {
                // SeclusionRestraint must come back as a non-null 16-bit integer for Field<Int16>
                // to unbox it.
                Int16 sev_value = (Int16)dt_select.Rows[i].Field<Int16>("SeclusionRestraint");
                for (int j = 0; j < ddl.Items.Count; j++)
                {
                    if (System.Convert.ToInt16(ddl.Items[j].Value) == sev_value)
                    {
                        ddl.Items[j].Selected = true;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Same bind-then-select steps as LoadSeverityList, using the motivation code table and the
    /// Motivation column.
    /// </summary>
    protected void LoadMotivationList(System.Web.UI.WebControls.DropDownList ddl, string StuRefNum, int RecordNum)
    {
        string myyrbldg1_tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Discipline");
        string myyrbldg2_tablename = "static_discipline_motiviation";

        DataTable dt = DataAccess.RunSqlQuerywithDataTable("SELECT MotivationCode AS dvalue , MotivationType AS dtext FROM " + myyrbldg2_tablename + "; ");
        ddl.DataTextField = "dtext";
        ddl.DataValueField = "dvalue";
        ddl.DataSource = dt;
        ddl.DataBind();

        DataTable dt_select = DataAccess.RunSqlQuerywithDataTable("SELECT Motivation FROM " + myyrbldg1_tablename + " WHERE StuRefNum = " + ToSqlLiteral(StuRefNum) + " AND AutoSequenceID = " + RecordNum + ";");
        if (dt_select.Rows.Count > 0)
        {
            for (int i = 0; i < dt_select.Rows.Count; i++)
            {
                Int16 sev_value = (Int16)dt_select.Rows[i].Field<Int16>("Motivation");
                for (int j = 0; j < ddl.Items.Count; j++)
                {
                    if (System.Convert.ToInt16(ddl.Items[j].Value) == sev_value)
                    {
                        ddl.Items[j].Selected = true;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Weapon codes are strings, so unlike the numeric lists the stored value is compared as text
    /// and never parsed.
    /// </summary>
    protected void LoadWeaponTypeList(System.Web.UI.WebControls.DropDownList ddl, string StuRefNum, int RecordNum)
    {
        string myyrbldg1_tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Discipline");
        string myyrbldg2_tablename = "static_weapontypes_ia";

        // FIND_IN_SET gives each code's 1-based position in the literal list, so the list is
        // ordered N first and O last; for example R sorts third. A code that is not in the list
        // gets 0 and sorts ahead of N.
        DataTable dt = DataAccess.RunSqlQuerywithDataTable("SELECT WeaponType AS dvalue , " +
            "WeaponTypeDescription AS dtext " +
            "FROM " + myyrbldg2_tablename   +
            " ORDER BY FIND_IN_SET(WeaponType,\"N,H,R,F,K,B,L,O\");");
        ddl.DataTextField = "dtext";
        ddl.DataValueField = "dvalue";
        ddl.DataSource = dt;
        ddl.DataBind();

        DataTable dt_select = DataAccess.RunSqlQuerywithDataTable("SELECT WeaponType FROM " + myyrbldg1_tablename + " WHERE StuRefNum = " + ToSqlLiteral(StuRefNum) + " AND AutoSequenceID = " + RecordNum + ";");
        if (dt_select.Rows.Count > 0)
        {
            for (int i = 0; i < dt_select.Rows.Count; i++)
            {
                // ToString on a DBNull value yields an empty string, so a null stored weapon type
                // only matches an item whose value is empty.
                string weap_value = (string)dt_select.Rows[i]["WeaponType"].ToString();
                for (int j = 0; j < ddl.Items.Count; j++)
                {
                    if (ddl.Items[j].Value == weap_value)
                    {
                        ddl.Items[j].Selected = true;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Builds one list from the state action codes and the building's named consequences, filtered
    /// by filterString, and binds it to whichever of rcb and ddl is not null. It then selects the
    /// code stored in column ConsequenceCode{consequenceNum} of the student's record, so
    /// consequenceNum 1 reads ConsequenceCode1.
    /// </summary>
    protected void LoadActionsList(RadComboBox rcb, System.Web.UI.WebControls.DropDownList ddl, string stuRefNum, int recordNum, int consequenceNum, string filterString)
    {
        string myyrbldg1_tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Consequences");
        string myyrbldg2_tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Discipline");
        string myyrbldg3_tablename = "static_discipline_action_taken";
        // The filter goes inside LIKE '%…%'; a null or empty filter becomes '%%', which matches
        // every non-null dtext.
        string safeFilter = MySqlHelper.EscapeString(filterString ?? "");

        
        string sqlString = " SELECT ActionCode AS dvalue ";
        // Only the first Ralsavio action marks codes 1001-1006 with "**" and shows the state
        // code. Code 0 always shows its bare text, as the no-action entry.
        if (Lic_Specs.CurrentBuildingSpecs().lic_StateRpting == (int)TelmeLio.HelperFunctions.States.Ralsavio
            && consequenceNum == 1)
        {
            // Example: code 1003 gives "** " + StateCode + " - " + ActionType, code 5 gives "* " +
            // StateCode + " - " + ActionType, and code 0 gives just ActionType.
            sqlString += ", (CASE WHEN ActionCode IN (1001,1002,1003,1004,1005,1006) THEN"
                + " (CONCAT('** ', StateCode, ' - ', ActionType)) "
                + "WHEN ActionCode = 0 THEN ActionType ELSE "
                +" (CONCAT('* ', StateCode, ' - ', ActionType)) END) AS dtext ";
        }
        else
        {
            // Every nonzero code gets a bare "*" prefix and no state code, so an ActionType of
            // "Detention" is shown as "*Detention".
            sqlString += ", (CASE WHEN ActionCode = 0 THEN ActionType ELSE " +
                " (CONCAT('*', ActionType)) END) AS dtext ";
        }

        // HAVING is used rather than WHERE so the filter can test the dtext alias computed in the
        // select list. UNION adds the consequence rows and drops exact duplicate (dvalue, dtext)
        // pairs. Action codes and consequence numbers share the dvalue column, so if the two sets
        // hold the same number, both entries carry that value.
        sqlString += "FROM " + myyrbldg3_tablename + " HAVING (dtext LIKE '%" + safeFilter + "%')" +
                     " UNION SELECT ConsequenceNumber AS dvalue , " +
                     "Consequence AS dtext FROM " + myyrbldg1_tablename + " WHERE Consequence <> '' " +
                     "HAVING (dtext LIKE '%" + safeFilter + "%');";

        DataTable dt = DataAccess.RunSqlQuerywithDataTable(sqlString);
        // Either control may be passed as null; when both are given they bind to the same
        // DataTable.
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
        // The column name is built from consequenceNum, so only values that name a real
        // ConsequenceCode column (1 or 2 here) work.
        DataTable dt_select = DataAccess.RunSqlQuerywithDataTable("SELECT ConsequenceCode" 
            + consequenceNum + " FROM " + myyrbldg2_tablename + " WHERE StuRefNum = " + ToSqlLiteral(stuRefNum) + " AND AutoSequenceID = " + recordNum + ";");
        if (dt_select.Rows.Count > 0)
        {
            for (int i = 0; i < dt_select.Rows.Count; i++)
            {
                if (rcb != null) { 
                    // Sets the selection by value; with several rows, the last row's code is the
                    // one left selected.
                    rcb.SelectedValue = dt_select.Rows[i]["ConsequenceCode" + consequenceNum].ToString();
                }
                if (ddl != null)
                {
                    // A DropDownList rejects a SelectedValue that is not among its items, so the
                    // stored code has to appear in the bound list. An empty filter keeps every
                    // entry available for this.
                    ddl.SelectedValue = dt_select.Rows[i]["ConsequenceCode" + consequenceNum].ToString();
                }
            }
        }
    }

    /// <summary>
    /// Classic-view counterpart of LoadActionsList. It lists only the building's consequences
    /// behind a leading "Not Specified" entry and returns the stored
    /// ConsequenceCode{ConsequenceNum}, or 0 when no record row is found.
    /// </summary>
    protected int LoadConsequenceList(System.Web.UI.WebControls.DropDownList ddl, string StuRefNum, int RecordNum, int ConsequenceNum)
    {
        int consequenceCode = 0;
        string myyrbldg1_tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Consequences");
        string myyrbldg2_tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Discipline");
         
        // The literal first SELECT adds value 0 as "Not Specified", so a stored code of 0 still
        // finds an item to select.
        DataTable dt = DataAccess.RunSqlQuerywithDataTable("SELECT 0 AS dvalue , 'Not Specified' AS dtext UNION SELECT ConsequenceNumber AS dvalue , Consequence AS dtext FROM " + myyrbldg1_tablename + " WHERE Consequence <> ''; ");
        ddl.DataTextField = "dtext";
        ddl.DataValueField = "dvalue";
        ddl.DataSource = dt;
        ddl.DataBind();

        DataTable dt_select = DataAccess.RunSqlQuerywithDataTable("SELECT ConsequenceCode"+ConsequenceNum+" FROM " + myyrbldg2_tablename + " WHERE StuRefNum = " + ToSqlLiteral(StuRefNum) + " AND AutoSequenceID = " + RecordNum + ";");
        if (dt_select.Rows.Count>0)
        {
            for (int i = 0; i < dt_select.Rows.Count; i++)
            {
                // With several matching rows, the last row's code is the one returned; the column
                // must come back as a non-null 16-bit integer.
                consequenceCode = (Int16)dt_select.Rows[i].Field<Int16>("ConsequenceCode"+ConsequenceNum);
                for (int j = 0; j < ddl.Items.Count; j++)
                {
                    if (System.Convert.ToInt16(ddl.Items[j].Value) == consequenceCode)
                    {
                        ddl.Items[j].Selected = true;
                    }
                }
            }
        }
        return consequenceCode;
    }
    
    #endregion > Discipline Support Functions

    #region Event Handlers

    /// <summary>
    /// Switches between the "Full" and "Classic" entry forms. Any other selected value hides both
    /// placeholders and all four buttons.
    /// </summary>
    protected void ddl_view_selectedIndexChanged(
        object     sender, 
        EventArgs  e)
    {
        // keep track of view preference
        //
        Save_DisciplineEditStudentView_Prefs();
        
        // show or hide the proper data entry placeholders
        //
        ph_pbis_version.Visible     = ddl_view.SelectedValue == "Full";
        ph_original_discipline.Visible = ddl_view.SelectedValue == "Classic";

        // show or hide the proper Insert buttons
        //
        btn_insert.Visible = EditAllowed()
            && (ddl_view.SelectedValue == "Full");
        // The insert buttons also need EditAllowed, but the email buttons below depend only on the
        // view.
        btn_insert_classic.Visible = EditAllowed()
            && (ddl_view.SelectedValue == "Classic");
        btn_email_selected.Visible         = (ddl_view.SelectedValue == "Full");
        btn_email_selected_classic.Visible = (ddl_view.SelectedValue == "Classic");
    }

    /// <summary>
    /// Copies the chosen incident's number into the text box, then parses the item's visible text,
    /// which is expected to be space-separated as number, date, time and an optional referrer. It
    /// fills the date, time and referred-by fields from these parts.
    /// </summary>
    protected void ddl_behavior_incident_number_SelectedIndexChanged(object sender, EventArgs e)
    {
        System.Web.UI.WebControls.DropDownList ddl = (System.Web.UI.WebControls.DropDownList)sender;
        FormView currView = (FormView)ddl.NamingContainer;
        TextBox tbReferredBy = (TextBox)currView.FindControl("txt_referred_by");
        TextBox tbBehaviorIncidentNum = (TextBox)currView.FindControl("txt_behavior_incident_number");
        RadComboBox rcbReferredBy = (RadComboBox)currView.FindControl("wc_teachers");
        // An empty value is the blank entry, which clears the incident fields in the else branch.
        if (!string.IsNullOrEmpty(ddl.SelectedItem.Value))
        {
            tbBehaviorIncidentNum.Text = ddl.SelectedValue;
            string t = ddl.SelectedItem.Text;
            // The text must hold at least three space-separated parts, or tValues[1] or tValues[2]
            // is out of range.
            string[] tValues = t.Split(' ');
            string tVisibleBehaviorIncidentNum = tValues[0];
            string tVisibleDate = tValues[1];
            TextBox tbDate = (TextBox)currView.FindControl("txt_date");
            tbDate.Text = tVisibleDate.Trim();
            string tVisibleTime = tValues[2];
            TextBox tbTime = (TextBox)currView.FindControl("txt_time");
            tbTime.Text = tVisibleTime.Trim();
            // The + 3 counts the three separating spaces. Example: number "12" (2 chars), an
            // 8-char date and time "10:15" (5 chars) give 2 + 8 + 5 + 3 = 18, so the referrer text
            // starts at index 18.
            int tUntilReferredBy = tVisibleBehaviorIncidentNum.Length + tVisibleDate.Length + tVisibleTime.Length + 3;
            if (t.Length > tUntilReferredBy)
            {
                string tReferredBy = t.Substring(tUntilReferredBy, t.Length - tUntilReferredBy);
                tReferredBy = tReferredBy.Trim();
                tbReferredBy.Text = tReferredBy;
                // When a referrer is found, the text box is enabled and whitened and the combo box
                // is cleared, so the referrer is held only in the text box.
                tbReferredBy.Enabled = true;
                tbReferredBy.BackColor = System.Drawing.Color.White;
                rcbReferredBy.SelectedIndex = -1;
                rcbReferredBy.Text = "";
            }
            else
            {
                // clear it out
                tbReferredBy.Text = "";
            }
        }
        else
        {
            // clear it out
            tbBehaviorIncidentNum.Text = "";
            // Choosing the blank entry re-enables the referred-by text box and clears the combo
            // box, but leaves txt_date and txt_time as they were.
            tbReferredBy.Enabled = true;
            tbReferredBy.BackColor = System.Drawing.Color.White;
            rcbReferredBy.SelectedIndex = -1;
            rcbReferredBy.Text = "";
        }
    }

    /// <summary>
    /// Choosing a past-year view option only stores the preference here.
    /// </summary>
    protected void ddl_past_year_view_options_SelectedIndexChanged(object sender, EventArgs e)
    {
        Save_DisciplineEditStudentView_Prefs();
    }

    protected void btn_insert_OnClick(
        object      sender, 
        EventArgs   e)
    {
        // The Full-view insert marks the page as editing before it sets up the new record.
        isEditing = true;
        string stuRefNum = pStuRefNum;
        // DateTime.Now.ToString() follows the server culture, so the key's format, including
        // spaces and separators, depends on that culture.
        string strLd = DateTime.Now.ToString();

        // The session must hold a CurrentUserSettings under "currUserObject"; otherwise the cast
        // or the UserName access fails.
        string fileKey = ((CurrentUserSettings)Session["currUserObject"]).UserName + "_" + stuRefNum + "_" + strLd;

        lbl_file_key.Text = fileKey;

        // Binding null empties the pending-file and remove-file repeaters, so files listed for an
        // earlier record do not carry over into the new one.
        rpt_pending_files.DataSource = null;
        rpt_pending_files.DataBind();
        rpt_remove_files.DataSource = null;
        rpt_remove_files.DataBind();
        up_upload_file.Update();

        // disable the visit selection box until Submit or Cancel 
        lbox_discpRecs.Attributes.Add("disabled", "");
        // Both the final and the draft record lists are locked, and their tooltips explain why
        // they can't be used.
        lbox_draft_discpRecs.Attributes.Add("disabled", "");
        lbox_discpRecs.ToolTip       = "Please save the edited record to be able to change records.";
        lbox_draft_discpRecs.ToolTip = "Please save the edited record to be able to change records.";

        fv_main.ChangeMode(FormViewMode.Insert);

        // The insert and email buttons are hidden here directly, as well as by
        // fv_main_ModeChanged.
        btn_insert.Visible      = false;
        btn_email_selected.Visible = false;

        HighlightRecordFromDisciplineList(kSelectNothing);

        // Refreshes the student-info UpdatePanel during the partial postback so the locked lists
        // and hidden buttons reach the browser.
        update_panel_student_info.Update();
    }

    /// <summary>
    /// Same steps as btn_insert_OnClick, but for fv_main_classic and without resetting the file
    /// repeaters.
    /// </summary>
    protected void btn_insert_classic_OnClick(
        object      sender, 
        EventArgs   e)
    {        
        string stuRefNum = pStuRefNum;
        string strLd = DateTime.Now.ToString();

        // The file key is built the same way as in the Full-view insert.
        string fileKey = ((CurrentUserSettings)Session["currUserObject"]).UserName + "_" + stuRefNum + "_" + strLd;

        lbl_file_key.Text = fileKey;

        // disable the visit selection box until Submit or Cancel 
        lbox_discpRecs.Attributes.Add("disabled", "");
        lbox_draft_discpRecs.Attributes.Add("disabled", "");
        lbox_discpRecs.ToolTip        = "Please save the edited record to be able to change records.";
        lbox_draft_discpRecs.ToolTip  = "Please save the edited record to be able to change records.";

        fv_main_classic.ChangeMode(FormViewMode.Insert);

        btn_insert_classic.Visible       = false;
        btn_email_selected_classic.Visible  = false;             

        HighlightRecordFromDisciplineList(kSelectNothing);

        update_panel_student_info.Update();
    }

    /// <summary>
    /// Starts a new removal record: Insert mode, hidden insert button, no list entry highlighted,
    /// then a refresh of the removal detail panel.
    /// </summary>
    protected void btn_Removal_insert_OnClick(
        object      sender, 
        EventArgs   e)
    {
        fv_Removals.ChangeMode(FormViewMode.Insert);

        btn_Removal_insert.Visible = false;

        HighlightRecordFromRemovalList(kSelectNothing);

        update_panel_Removal_detail.Update();
    }
    
    /// <summary>
    /// Returns the page's edit_allowed flag, which gates each insert button when it is made visible
    /// again.
    /// </summary>
    protected bool EditAllowed()
    {
        return edit_allowed;
    }

    /// <summary>
    /// Converts server local time into the district zone named by pDistrictTimeZoneText;
    /// FindSystemTimeZoneById throws if that ID is unknown. The result joins the short date and the
    /// short time of the current culture.
    /// </summary>
    protected string CurrDateTime()
    {
        DateTime localTimeNow = TimeZoneInfo.ConvertTime(
                        DateTime.Now,
                        TimeZoneInfo.FindSystemTimeZoneById(pDistrictTimeZoneText));
        return localTimeNow.ToShortDateString() + " " + localTimeNow.ToShortTimeString();
    }

    protected string CurrDate()
    {
        // Uses server local time directly, without the district-zone conversion applied by
        // CurrDateTime and CurrTime.
        return DateTime.Now.ToShortDateString();
    }

    protected string CurrTime()
    {
        // "HH:mm" is 24-hour time, so 2:05 PM in the district zone is returned as "14:05".
        return TimeZoneInfo.ConvertTime(
            DateTime.Now,
            TimeZoneInfo.FindSystemTimeZoneById(pDistrictTimeZoneText)).ToString("HH:mm");
    }

    protected string CurrStudent()
    {
        return pStuRefNum;
    }

    protected string CurrUserName()
    {
        // Needs the same CurrentUserSettings session object as the insert handlers.
        return ((CurrentUserSettings)Session["currUserObject"]).UserName;
    }
    #endregion Event Handlers

#region Removal FormView Event Handlers
    /// <summary>
    /// Fills the three removal lookup lists for the bound removal record and adds a delete
    /// confirmation.
    /// </summary>
    protected void fv_Removals_DataBound( object    sender, EventArgs    e)
    {
        FormViewRow currRow;
        currRow = fv_Removals.Row;

        if (currRow.RowType == DataControlRowType.EmptyDataRow)
        {
            //There is no data in the DataTable object, so no action is necessary
        }
        else
        {
            //Get current RecordNumber
            string strRecNum = ((TextBox)currRow.FindControl("txt_recordnumber_removal")).Text;
            int recNumInt = -1;
            // Convert.ToInt16 accepts only values up to 32767; a blank number stays -1, which
            // matches no stored row.
            if (strRecNum.Length > 0) { recNumInt = System.Convert.ToInt16(strRecNum); }

            //Get Lookup values based on state and set up datasource with this data.
            DropDownList ddl_removaltype = (DropDownList)currRow.FindControl("ddl_removal_type");
            LoadRemovalTypeList(ddl_removaltype, pStuRefNum, recNumInt);

            DropDownList ddl_removalreason = (DropDownList)currRow.FindControl("ddl_removal_reason");
            LoadRemovalReasonList(ddl_removalreason, pStuRefNum, recNumInt);

            DropDownList ddl_removalWeapon = (DropDownList)currRow.FindControl("ddl_removal_weapon");
            LoadRemovalWeaponList(ddl_removalWeapon, pStuRefNum, recNumInt);

            // set the attributes for the javascript confirms
            //
            Button deleteButton = (Button)currRow.FindControl("btn_delete_removal");
            if (deleteButton != null)
            {
                // Returning false from confirm cancels the button's postback, so the delete only
                // runs when the user accepts.
                deleteButton.Attributes["onClick"] = "return confirm('Are you sure you want to delete this entry?');";
            }
        }
    }

    /// <summary>
    /// This event procedure is fired when a record is bound to the FormView.
    /// It sets up the labels, the client-side checks and the lookup lists of the incident.
    /// </summary>
    protected void fv_main_DataBound(
        object          sender, 
        EventArgs       e)
    {
        // Convert.ToInt16 on a missing session value gives 0, which then counts as a year before
        // 2015 in every check below.
        Int16 schoolYear  = System.Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);

        FormViewRow currRow = fv_main.Row;
        if (currRow.RowType == DataControlRowType.EmptyDataRow)
        {
            //There is no data in the DataTable object, so no action is necessary
        }
        else
        {
            // set the appropriate fields with the right labels
            //
            ((PlaceHolder)((FormView)sender).FindControl("ph_pbis_1")).Visible = (schoolYear >= 2015);
            ((PlaceHolder)((FormView)sender).FindControl("ph_pbis_2")).Visible = (schoolYear >= 2015);
            ((PlaceHolder)((FormView)sender).FindControl("ph_pbis_3")).Visible = (schoolYear >= 2015);
            ((PlaceHolder)((FormView)sender).FindControl("ph_incident_location")).Visible = (schoolYear >= 2016);

            // These labels are relabelled by school year and state further down.
            Label lbl_violation        = (Label)((FormView)sender).FindControl("lbl_problem_behavior");
            Label lbl_consequence1     = (Label)((FormView)sender).FindControl("lbl_action1");
            Label lbl_consequence2     = (Label)((FormView)sender).FindControl("lbl_action2");
            Label lbl_referred_by      = (Label)((FormView)sender).FindControl("lbl_referred_by");
            Label lbl_location_by      = (Label)((FormView)sender).FindControl("lbl_location_by");
            Label lbl_removal_date     = (Label)((FormView)sender).FindControl("lbl_removal_date");
            Label lbl_removal_length   = (Label)((FormView)sender).FindControl("lbl_removal_length");
            Label lbl_expulsion_zero   = (Label)((FormView)sender).FindControl("lbl_expulsion_zero_tolerance");
            Label lbl_weapon           = (Label)((FormView)sender).FindControl("lbl_weapon");
            Label lbl_unsafe_choice    = (Label)((FormView)sender).FindControl("lbl_unsafe_choice");
            Label lbl_behavior_incident_number = (Label)((FormView)sender).FindControl("lbl_behavior_incident_number");

            // Set up the javascript checks for the date/time fields to validate entries
            //
            TextBox txt_removal_date = (TextBox)fv_main.Row.FindControl("txt_removal_date");
            TextBox txt_removal_date_expire2014 = (TextBox)fv_main.Row.FindControl("txt_removal_date2");
            TextBox txt_action_completed_date = (TextBox)fv_main.Row.FindControl("txt_action_completed_date");
            TextBox txt_action_completed_date2 = (TextBox)fv_main.Row.FindControl("txt_action_completed_date2");

            // The client ID is passed so the script can find the text box as rendered in the page,
            // not by its server ID.
            txt_removal_date.Attributes.Add("onblur", "return ValidateCustomData('" + txt_removal_date.ClientID.ToString() + "');");
            txt_removal_date_expire2014.Attributes.Add("onblur", "return ValidateCustomData('" + txt_removal_date_expire2014.ClientID.ToString() + "');");
            txt_action_completed_date.Attributes.Add("onblur", "return ValidateCustomData('" + txt_action_completed_date.ClientID.ToString() + "');");
            txt_action_completed_date2.Attributes.Add("onblur", "return ValidateCustomData('" + txt_action_completed_date2.ClientID.ToString() + "');");

            // Set up Javascript check for Removal Length fields
            TextBox txt_removal_length = (TextBox)fv_main.Row.FindControl("txt_removal_length");
            TextBox txt_removal_length_expire2009 = (TextBox)fv_main.Row.FindControl("txt_removal_length2");
            // Both removal-length boxes get the same day-length check when they lose focus.
            txt_removal_length.Attributes.Add("onblur", "return ValidateLengthInDays('" + txt_removal_length.ClientID.ToString() + "');");
            txt_removal_length_expire2009.Attributes.Add("onblur", "return ValidateLengthInDays('" + txt_removal_length_expire2009.ClientID.ToString() + "');");

            // Set up javascript check for Comments
            TextBox txt_comment1 = (TextBox)fv_main.Row.FindControl("txt_comment1");
            TextBox txt_comment2 = (TextBox)fv_main.Row.FindControl("txt_comment2");
            // The comment length is checked on each key release.
            txt_comment1.Attributes.Add("onkeyup", "return CheckCommentLength('" + txt_comment1.ClientID.ToString() + "');");
            txt_comment2.Attributes.Add("onkeyup", "return CheckCommentLength('" + txt_comment2.ClientID.ToString() + "');");

            // Years before 2015 get the older labels. The IA block that follows runs afterwards,
            // so for IA its coded labels replace these.
            if (schoolYear < 2015)
            {
                lbl_violation.Text = "Violation:";
                lbl_consequence1.Text = "Consequence 1:";
                lbl_consequence2.Text = "Consequence 2:";
                lbl_referred_by.Text = "Referred By:";
                lbl_location_by.Text = "Location:";
            }

            if (Lic_Specs.CurrentBuildingSpecs().lic_State == "IA")
            {
                lbl_violation.Text = "Problem Behavior (E0022):";
                lbl_consequence1.Text = "Action 1 (E0012):";
                lbl_removal_date.Text = "Removal Date (E0050):";
                lbl_removal_length.Text = "Removal Length (E0040):";
                lbl_expulsion_zero.Text = "Expulsion Zero Tolerance (E0025):";
                lbl_weapon.Text = "Weapon Type (E0060):";
                
                // The unsafe-choice label is changed only for IA years before 2017; in later years
                // it keeps its markup text.
                if (schoolYear < 2017 )
                {
                    lbl_unsafe_choice.Text = "Unsafe School Choice Offense (E0072):";
                }

                lbl_behavior_incident_number.Text = "Behavior Incident Number (E0005):";
            }
                                                
            // Get current RecordNumber
            string strRecNum = ((TextBox)currRow.FindControl("txt_recordnumber")).Text;
            int recNumInt = -1;
            // Same record-number rule as for removals: blank gives -1, and the value must fit in
            // Int16.
            if ( strRecNum.Length > 0){recNumInt = System.Convert.ToInt16(strRecNum);}

            // Get Lookup values based on state and set up datasource with this data.
            //
            DropDownList ddl_behavior = (DropDownList)currRow.FindControl("ddl_problem_behavior");
            // The combo box is looked up on the FormView, while the drop-down is looked up on the
            // row; both are passed so LoadBehaviorList can fill either one.
            RadComboBox rcb_behavior =
                (RadComboBox)((FormView)sender).FindControl("rcb_problem_behavior");
            LoadBehaviorList(rcb_behavior, ddl_behavior, pStuRefNum, recNumInt, "");
            
            DropDownList ddl_action1 = (DropDownList)currRow.FindControl("ddl_action1");
            RadComboBox rcb_action1 = (RadComboBox)((FormView)sender).FindControl("rcb_action1");
            // 1 and 2 select ConsequenceCode1 and ConsequenceCode2; only action 1 gets the
            // Ralsavio state-code formatting.
            LoadActionsList(rcb_action1, ddl_action1, pStuRefNum, recNumInt, 1, "");

            DropDownList ddl_action2 = (DropDownList)currRow.FindControl("ddl_action2");
            RadComboBox rcb_action2 = (RadComboBox)((FormView)sender).FindControl("rcb_action2");
            // Action 2 always gets the plain "*" formatting, since only consequence 1 takes the
            // Ralsavio branch.
            LoadActionsList(rcb_action2, ddl_action2, pStuRefNum, recNumInt, 2, "");

            DropDownList ddl_weapon = (DropDownList)currRow.FindControl("ddl_weapon");
            LoadWeaponTypeList(ddl_weapon, pStuRefNum, recNumInt);

            DropDownList ddl_motivation = (DropDownList)currRow.FindControl("ddl_motivation");
            LoadMotivationList(ddl_motivation, pStuRefNum, recNumInt);

            DropDownList ddl_incidentNum = (DropDownList)currRow.FindControl("ddl_behavior_incident_number");
            // The incident list is loaded without the record number, so its initial selection is
            // not set from the record here.
            LoadBehaviorIncidents(ddl_incidentNum);

            DropDownList ddl_incidentLocation = (DropDownList)currRow.FindControl("ddl_incident_location");
            LoadIncidentLocationList(ddl_incidentLocation, pStuRefNum, recNumInt);

            DropDownList ddl_instructionalFormat = (DropDownList)currRow.FindControl("ddl_instructional_format");
            LoadInstructionalFormatList(ddl_instructionalFormat, pStuRefNum, recNumInt);

            DropDownList ddl_expzerotolerance = (DropDownList)currRow.FindControl("ddl_expulsion_zero_tolerance");
            LoadExpulsionZeroToleranceList(ddl_expzerotolerance, pStuRefNum, recNumInt, "");

            DropDownList ddl_expzerotolerance2 = (DropDownList)currRow.FindControl("ddl_expulsion_zero_tolerance2");
            // The same loader is called twice, with suffix "" and "2", for the two expulsion
            // zero-tolerance lists.
            LoadExpulsionZeroToleranceList(ddl_expzerotolerance2, pStuRefNum, recNumInt, "2");

            DropDownList ddl_severity = (DropDownList)currRow.FindControl("ddl_severity");
            LoadSeverityList(ddl_severity, pStuRefNum, recNumInt);

            DropDownList ddl_seclusionrestraint = (DropDownList)currRow.FindControl("ddl_seclusion_restraint");
            LoadSeclusionRestraintList(ddl_seclusionrestraint, pStuRefNum, recNumInt);

            DropDownList ddl_unsafechoice = (DropDownList)currRow.FindControl("ddl_unsafe_choice");
            LoadUnsafeChoiceList(ddl_unsafechoice,pStuRefNum, recNumInt);
            
            // set the attributes for the javascript confirms
            //
            Button deleteButton = (Button)currRow.FindControl("btn_delete");
            if (deleteButton != null)
            {
                deleteButton.Attributes["onClick"] = "return confirm('Are you sure you want to delete this entry?');";
            }

            TextBox txt_referredBy = (TextBox)currRow.FindControl("txt_referred_by");
            // The referred-by box calls client scripts on key release and on focus.
            txt_referredBy.Attributes.Add("onKeyUp", "EnableOrDisableDropDown()");
            txt_referredBy.Attributes.Add("onFocus", "SetCursorToEnd('" + txt_referredBy.ClientID + "')");
        }
    }

    protected void fv_main_ModeChanging(object sender, FormViewModeEventArgs e)
    {
        // Refreshes the incident UpdatePanel so a mode switch is rendered during a partial
        // postback.
        update_panel_incident_detail.Update();
    }
    protected void fv_Removals_ModeChanging(object sender, FormViewModeEventArgs e)
    {
        // Same refresh for the removal detail panel.
        update_panel_Removal_detail.Update();
    }
    
    protected void fv_main_ModeChanged(object sender, EventArgs e)
    {
        // Any mode other than ReadOnly hides the insert and email buttons; this handler never
        // shows them again.
        if (fv_main.CurrentMode != FormViewMode.ReadOnly)
        {
            btn_insert.Visible = false;
            btn_email_selected.Visible = false;
        }
    }
    
    /// <summary>
    /// Classic-view counterpart of fv_main_DataBound: it fills the violation list and both
    /// consequence lists for the bound record.
    /// </summary>
    protected void fv_main_classic_DataBound(
        object      sender, 
        EventArgs   e)
    {
        FormViewRow currRow;
        currRow = fv_main_classic.Row;

        if (currRow.RowType == DataControlRowType.EmptyDataRow)
        {
            //There is no data in the DataTable object, so no action is necessary
        }
        else
        {
            // Get current RecordNumber
            string strRecNum = ((TextBox)currRow.FindControl("txt_recordnumber")).Text;
            int recNumInt = -1;
            if (strRecNum.Length > 0) { recNumInt = System.Convert.ToInt16(strRecNum); }

            // Get Lookup values based on state and set up datasource with this data.
            DropDownList ddl_Violation = (DropDownList)currRow.FindControl("ddl_Violations");
            LoadViolationList(ddl_Violation, pStuRefNum, recNumInt);
                        
            DropDownList ddl_submittedBy = (DropDownList)currRow.FindControl("ddl_consequence1");
            // ddl_consequence1 and ddl_consequence2 read ConsequenceCode1 and ConsequenceCode2;
            // the returned code is not used here.
            LoadConsequenceList(ddl_submittedBy, pStuRefNum, recNumInt, 1);
            DropDownList ddl_location = (DropDownList)currRow.FindControl("ddl_consequence2");
            LoadConsequenceList(ddl_location, pStuRefNum, recNumInt, 2);
          
            // set the attribute for the javascript confirm
            //
            Button deleteButton = (Button)currRow.FindControl("btn_delete");
            if (deleteButton != null)
            {
                deleteButton.Attributes["onClick"] = "return confirm('Are you sure you want to delete this entry?');";
            }
         }
    }

    protected void fv_main_classic_ModeChanging(object sender, FormViewModeEventArgs e)
    {
        // Refreshes the classic detail panel when its mode changes.
        update_panel_visit_detail_classic.Update();
    }
    
    protected void fv_main_classic_ModeChanged(object sender, EventArgs e)
    {
        // Outside ReadOnly mode the classic insert and email buttons stay hidden.
        if (fv_main_classic.CurrentMode != FormViewMode.ReadOnly)
        {
            btn_insert_classic.Visible      = false;
            btn_email_selected_classic.Visible = false;
        }
    }
        
    protected void fv_Removals_ModeChanged(object sender, EventArgs e)
    {
        // Outside ReadOnly mode the removal insert button stays hidden.
        if (fv_Removals.CurrentMode != FormViewMode.ReadOnly)
        {
            btn_Removal_insert.Visible = false;
        }
    }
    #endregion
    // end of Discipline Visit Specific Event handlers  ===========   

    protected void fv_Removals_ItemCommand(object sender, FormViewCommandEventArgs e)
    {
        // Both values come from text boxes in the current row before the switch runs, so the
        // record-number text must parse as an Int16 for every command.
        string stuRefNum = ((TextBox)fv_Removals.Row.FindControl("txt_sturefnum_removal")).Text;
        int recNum = System.Convert.ToInt16(((TextBox)fv_Removals.Row.FindControl("txt_recordnumber_removal")).Text);

        switch (e.CommandName)
        {
            // runs when EDIT button is pushed
            case "EditData":
                fv_Removals.ChangeMode(FormViewMode.Edit);                
                btn_Removal_insert.Visible = false;
                // Edit mode marks the page as editing and reloads the removal so the edit fields
                // hold its stored values.
                isEditing = true;
                LoadStudentRemoval(stuRefNum, recNum);
                break;

            // runs when DELETE button is pushed
            case "DeleteData":
                isEditing = false;
                // A delete clears the editing flag first, then removes the record.
                DeleteStudentRemovalRec(stuRefNum, recNum);
                break;
            
            // runs when UPDATE button is pushed
            case "UpdateEdit":
                // The returned index is used afterwards to highlight the saved record in the list.
                int updatedIndex = UpdateStudentRemoval(stuRefNum, recNum);
                fv_Removals.ChangeMode(FormViewMode.ReadOnly);
                // After any save or cancel, the insert button comes back only when editing is
                // allowed.
                btn_Removal_insert.Visible = EditAllowed();
                isEditing = false;
                LoadStudentRemoval(stuRefNum, recNum);
                HighlightRecordFromRemovalList(updatedIndex);
                break;
                
            // runs when CANCEL button is pushed
            case "CancelEdit":
                fv_Removals.ChangeMode(FormViewMode.ReadOnly);
                btn_Removal_insert.Visible = EditAllowed();
                isEditing = false;
                LoadStudentRemoval(stuRefNum, recNum);
                break;

            // runs to SAVE a new entry
            case "UpdateInsert":
                // A new record is saved by the same method as an edit; afterwards the list box's
                // selected record is reloaded instead of recNum.
                int insertedIndex = UpdateStudentRemoval(stuRefNum, recNum);
                fv_Removals.ChangeMode(FormViewMode.ReadOnly);
                btn_Removal_insert.Visible = EditAllowed();
                isEditing = false;
                LoadStudentRemoval(stuRefNum,
                        System.Convert.ToInt16(lbox_RemovalRecs.SelectedValue));
                HighlightRecordFromRemovalList(insertedIndex);
                break;
            
            // runs to CANCEL a new entry
            case "CancelInsert":
                fv_Removals.ChangeMode(FormViewMode.ReadOnly);
                btn_Removal_insert.Visible = EditAllowed();
                isEditing = false;
                // With records present, cancelling selects the first record, stores its number in
                // pStuRecNumRemove and shows it. With none, the original record number is
                // reloaded.
                if (lbox_RemovalRecs.Items.Count > 0)
                {
                    HighlightRecordFromRemovalList(kSelectFirstRecord);
                    pStuRecNumRemove = System.Convert.ToInt16(lbox_RemovalRecs.SelectedValue);
                    LoadStudentRemoval(stuRefNum, pStuRecNumRemove);
                }
                else
                {
                    LoadStudentRemoval(stuRefNum, recNum);
                }
                break;
        }

    }
}
