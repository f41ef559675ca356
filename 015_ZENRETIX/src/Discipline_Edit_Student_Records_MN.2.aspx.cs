/*
 * Code-behind for a page that edits a student's discipline records and lists their removal
 * records. UpdateStudentDiscipline_Classic reads the classic form view and builds a MySQL date
 * literal, shifted from the district time zone to server time. It then inserts a row or, after an
 * optional UpdateDate concurrency check, updates one, and calls LoadDisciplineList. That method
 * splits records into finished and draft list boxes, picks a record and hands it to
 * LoadStudentDiscipline, which dispatches on ddl_view to the Full or Classic loader. The highlight
 * helpers keep at most one discipline list selected, and the preference helpers persist dropdown
 * choices.
 */
using System;
using System.Web;
using System.Web.UI;
using Telerik.Web.UI;
using System.Data;
using System.Configuration;
using System.Web.UI.WebControls;
using MySql.Data.MySqlClient;
using System.Web.UI.HtmlControls;
using TelmeLio;
using PrireTia;
using GalmeNia;
using BririVio.SIS.Students;
using BririVio.Misc;
using BririVio.Permissions;
using BririVio.SIS.Students.ralvobex;
using BririVio.Misc.ralvobex;

public partial class Discipline_Edit_Student_Records_MN : System.Web.UI.Page
{
    #region methods

    /// <summary>
    /// Returns the record ID: the new identity on insert, or the existing record number on update
    /// or on a concurrency conflict. snum keys the insert and the list refresh, while the update
    /// and the conflict check key on pStuRefNum. isFinished is written through ToString(), so the
    /// SQL receives the bare words True or False.
    /// </summary>
    protected int UpdateStudentDiscipline_Classic(string snum, int rnum, bool isFinished)
    {
        // Discipline and Communication tables are named per year and building, so each call
        // resolves the table for the current session context.
        string discp_tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Discipline");
        string comm_tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Communication");
        // Requires Session["currUserObject"] to hold a CurrentUserSettings; a missing entry makes
        // this line throw.
        string name = ((CurrentUserSettings)Session["currUserObject"]).UserName;
        BuildingSpecs sp = Lic_Specs.CurrentBuildingSpecs();


        BuildingSpecs building_specs = Lic_Specs.CurrentBuildingSpecs();

        int nID = 0;

        // Controls come from the form view's current row; if the template lacks one, FindControl
        // returns null and the later .Text reads throw.
        Label lbl_date = (Label)fv_main_classic.Row.FindControl("lbl_date");
        TextBox txt_date = (TextBox)fv_main_classic.Row.FindControl("txt_date");

        Label lbl_time = (Label)fv_main_classic.Row.FindControl("lbl_time");
        TextBox txt_time = (TextBox)fv_main_classic.Row.FindControl("txt_time");

        Label lbl_referred_by = (Label)fv_main_classic.Row.FindControl("lbl_referred_by");
        TextBox txt_referred_by = (TextBox)fv_main_classic.Row.FindControl("txt_referred_by");

        Label lbl_location_by = (Label)fv_main_classic.Row.FindControl("lbl_location_by");
        TextBox txt_location_by = (TextBox)fv_main_classic.Row.FindControl("txt_location_by");

        Label lbl_violations = (Label)fv_main_classic.Row.FindControl("lbl_violations");
        DropDownList ddl_violations = (DropDownList)fv_main_classic.Row.FindControl("ddl_violations");

        Label lbl_consequence1 = (Label)fv_main_classic.Row.FindControl("lbl_consequence1");
        DropDownList ddl_consequence1 = (DropDownList)fv_main_classic.Row.FindControl("ddl_consequence1");

        Label lbl_consequence2 = (Label)fv_main_classic.Row.FindControl("lbl_consequence2");
        DropDownList ddl_consequence2 = (DropDownList)fv_main_classic.Row.FindControl("ddl_consequence2");

        Label lbl_comment1 = (Label)fv_main_classic.Row.FindControl("lbl_comment1");
        TextBox txt_comment1 = (TextBox)fv_main_classic.Row.FindControl("txt_comment1");

        Label lbl_comment2 = (Label)fv_main_classic.Row.FindControl("lbl_comment2");
        TextBox txt_comment2 = (TextBox)fv_main_classic.Row.FindControl("txt_comment2");

        // DandT ends as a ready-to-splice SQL fragment: a quoted date or date-time literal, or the
        // bare word NULL.
        string DT = txt_date.Text;
        string DandT = "";
        string T = txt_time.Text;
        T = T.Trim();
        string y = "";
        if (DT != "")
        {
            //   Convert time to military time string using Std 24-hour format
            //    Convert given time in local participating district's time zone to server's time zone before saving in Discipline table
            DandT = DT;
            // With a time, Convert.ToDateTime parses it under the current culture and "HH:mm:ss"
            // makes it 24-hour, e.g. "2:30 PM" becomes "14:30:00". The combined value is converted
            // from the zone named by pDistrictTimeZoneText to server local time.
            if (T != "")
            {
                DateTime dtime = System.Convert.ToDateTime(T);
                y = dtime.ToString("HH:mm:ss");
                DandT = DandT + " " + y;
                DandT = Common_thread_safe.ReformatDateTimeForMySQL(TimeZoneInfo.ConvertTime(System.Convert.ToDateTime(DandT), TimeZoneInfo.FindSystemTimeZoneById(pDistrictTimeZoneText), TimeZoneInfo.Local).ToString());
                // The converted value passes through ReformatDateTimeForMySQL a second time before
                // being wrapped in single quotes.
                DandT = "'" + Common_thread_safe.ReformatDateTimeForMySQL(DandT) + "'";
            }
            else
            {
                // A date with no time skips the time-zone conversion, so the stored date is
                // exactly what was typed.
                DandT = "'" + Common_thread_safe.ReformatDateForMySQL(DandT) + "'";
            }
        }
        else
        {
            // Unquoted on purpose, so DateAndTime is stored as SQL NULL rather than as text.
            DandT = "NULL";
        }
        // Free-text fields go through StringCleaner and dropdown values through
        // MySqlHelper.EscapeString before being placed inside single-quoted SQL literals.
        string RP = txt_referred_by.Text.Trim();
        RP = Common_thread_safe.StringCleaner(RP);
        string L = txt_location_by.Text;
        L = Common_thread_safe.StringCleaner(L);
        string V = MySqlHelper.EscapeString(ddl_violations.SelectedValue);
        string C1 = MySqlHelper.EscapeString(ddl_consequence1.SelectedValue);
        string C2 = MySqlHelper.EscapeString(ddl_consequence2.SelectedValue);
        string K1 = txt_comment1.Text;
        K1 = Common_thread_safe.StringCleaner(K1);
        string K2 = txt_comment2.Text;
        K2 = Common_thread_safe.StringCleaner(K2);

        // These text boxes carry the record number and the UpdateDate as it was when the record
        // was loaded; Last_Updated is later compared as text.
        string RecNum = ((TextBox)fv_main_classic.Row.FindControl("txt_recordnumber")).Text;
        string Last_Updated = ((TextBox)fv_main_classic.Row.FindControl("txt_update_date")).Text;

        // rnum of zero or less means a new record; RecNum is not read in this branch.
        if (rnum <= 0)
        {
            // UpdateDate is set by the database's NOW(), so the concurrency check compares against
            // the server clock rather than the browser's.
            nID = DataAccess.RunInsertTranReturnIdentity("INSERT INTO " + discp_tablename + " (StuRefNum, ViolationCode, ConsequenceCode1, ConsequenceCode2, DateAndTime, Locations, ReportingPerson, Comment1, Comment2, IsFinished, UpdateDate) "
        + " VALUES (" + snum + " , '" + V + "' , '" + C1 + "' , '" + C2 + "' , " + DandT + " , '" + L + "' , '" + RP + "' , '" + K1 + "' , '" + K2 + "' , " + (isFinished).ToString() + " , NOW()); ");
            // A SIF event is queued only for students that IsInterestingSifStudent accepts.
            if (Common.IsInterestingSifStudent(snum))
                Common.Insert_SIF_Event(snum, "ADD", "DisciplineIncident", "A", "New Incident.");
        }
        else

        {
            // Convert.ToInt32 throws a FormatException if the record-number box is empty or
            // non-numeric.
            int recNumValue = Convert.ToInt32(RecNum);
            //   Check the individual Discipline record for conflict
            if (concurrency_check_flag != 0)
            {
                // Rows[0] assumes the record still exists; if no row matches, this line throws
                // instead of reporting a conflict.
                string db_Last_Updated = DataAccess.RunSqlQuerywithDataTable("SELECT UpdateDate FROM " + discp_tablename + " WHERE StuRefNum=" + pStuRefNum + " AND AutoSequenceID=" + recNumValue + ";").Rows[0]["UpdateDate"].ToString();
                // Any textual difference counts as a conflict, for example a stored timestamp that
                // moved forward because another user saved.
                if (Last_Updated.CompareTo(db_Last_Updated) != 0)
                {
                    // On conflict the user is alerted and the stored record is reloaded over the
                    // form, and the method returns without saving or refreshing the list.
                    ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "concurrencyScript", "<script language='javascript'>alert('The data has already been updated by another user.'); </script>", false);
                    // Convert.ToInt16 throws an OverflowException for record numbers above 32767.
                    LoadStudentDiscipline(pStuRefNum, System.Convert.ToInt16(RecNum));
                    return Convert.ToInt32(RecNum);
                }
            }

            // Setting UpdateDate=NOW() again makes any other open form that still holds the
            // previous timestamp fail its own check.
            DataAccess.RunNonQueryTransaction("UPDATE " + discp_tablename + "  SET DateAndTime=" + DandT + " , ViolationCode='" + V + "' , ConsequenceCode1='" + C1 + "' , ConsequenceCode2='" + C2 + "' , Locations='" + L + "' , ReportingPerson='" + RP + "' , Comment1='" + K1 + "' , Comment2='" + K2 + "' , IsFinished=" + (isFinished).ToString() + " , UpdateDate=NOW()  WHERE StuRefNum=" + pStuRefNum + "  AND AutoSequenceID=" + recNumValue + ";");
            nID = recNumValue;
            if (Common.IsInterestingSifStudent(pStuRefNum))
                Common.Insert_SIF_Event(pStuRefNum, "UPDATE", "DisciplineIncident", "A", "Update Incident.");
        }

        //   Refresh the Discipline tab
        LoadDisciplineList(snum);
        // The detail panel is refreshed explicitly so the partial postback shows the reloaded
        // record.
        update_panel_visit_detail_classic.Update();

        return nID;

    }
    /// <summary>
    /// Fills the removal list box with this year's removals, each shown as "mm/dd/yy (short type)".
    /// It selects and loads the first removal, or loads record 0 when there are none.
    /// </summary>
    protected void LoadRemovalList(string StuRefNum)
    {
        string Rtable = SqlTableDefinitions.GetAYearTablename("Removals");
        string Rvaluetable = "static_RemovalTypes_IA";

        // A missing session value converts to 0, and the year filters below then compare against
        // 0.
        Int16 schoolyear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);

        // A type with NULL StartYearAsOfFall or EndYearAsOfFall is open-ended on that side, so a
        // type whose end year equals schoolyear still matches.
        DataTable RemovalTable = DataAccess.RunSqlQuerywithDataTable("SELECT AutoSequenceID "
            + " , Concat(DATE_FORMAT(r.RemovalDate, '%m/%d/%y'), ' (', rt.RemovalTypeShortDescription, ')') "
            + " AS RemovalType FROM " + Rtable + " r "
            + " JOIN " + Rvaluetable + " rt ON r.Type = rt.RemovalType "
            + " AND (rt.StartYearAsOfFall IS NULL OR rt.StartYearAsOfFall <= " + schoolyear + ") "
            + " AND (rt.EndYearAsOfFall IS NULL OR rt.EndYearAsOfFall >= " + schoolyear + ") "
            + " WHERE r.StuRefNum = " + StuRefNum + " ORDER BY r.RemovalDate ASC, rt.RemovalTypeShortDescription ASC;");

        int numRows = RemovalTable.Rows.Count;

        lbox_RemovalRecs.DataTextField = "RemovalType";
        lbox_RemovalRecs.DataValueField = "AutoSequenceID";
        lbox_RemovalRecs.DataSource = RemovalTable;
        lbox_RemovalRecs.DataBind();

        if (numRows > 0)
        {
            lbox_RemovalRecs.SelectedIndex = 0;
            // Rows[0] is the same record as list item 0, because the list was bound from this
            // table in the same order.
            Int16 recNum = Convert.ToInt16(RemovalTable.Rows[0]["AutoSequenceID"].ToString());
            LoadStudentRemoval(StuRefNum, recNum);
        }
        else
        {
            LoadStudentRemoval(StuRefNum, 0);
        } //end of if-else

        //Ensures the panels update as the selected value in the dropdown changes.
        update_panel_removalRecs_list.Update();
    }

    /// <summary>
    /// Fills ddl with one entry per BehaviorIncidentNumber, newest first. Times are shifted by
    /// CONVERT_TZ from the SystemTimeZoneDefault app setting to the district zone, e.g. "INC7
    /// 03/04/05 14:30 Smith"-style text. The setting must exist, or ToString() throws.
    /// </summary>
    protected void LoadBehaviorIncidents(DropDownList ddl)
    {
        string discp_tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Discipline");
        string d = System.Configuration.ConfigurationManager.AppSettings["SystemTimeZoneDefault"].ToString();

        // The != '' filter also drops NULL numbers, because a comparison with NULL is never true.
        // GROUP BY gives one row per incident number.
        DataTable dt_behavior_incidents = DataAccess.RunSqlQuerywithDataTable("SELECT BehaviorIncidentNumber"
            + " , ReportingPerson"
            + " , DATE_FORMAT(CONVERT_TZ(DateAndTime, '" + d + "', '" + pDistrictTimeZoneValue + "'), '%Y/%m/%d %H:%i') AS IncidentDateAndTime"
            + " , CONCAT(BehaviorIncidentNumber, ' ', DATE_FORMAT(CONVERT_TZ(DateAndTime, '" + d + "', '" + pDistrictTimeZoneValue + "'), '%m/%d/%y %H:%i'), ' ', ReportingPerson) AS Description"
            + " FROM " + discp_tablename
            + " WHERE BehaviorIncidentNumber != ''" //   Do not include NULL values
            + " GROUP BY BehaviorIncidentNumber"
            + " ORDER BY IncidentDateAndTime DESC;");

        ddl.DataTextField = "Description";
        ddl.DataValueField = "BehaviorIncidentNumber";
        ddl.DataSource = dt_behavior_incidents;
        ddl.DataBind();
        // The blank first item is selected, so no incident is chosen until the user picks one.
        ddl.Items.Insert(0, "");
        ddl.SelectedIndex = 0;
    }

    /// <summary>
    /// Loads all discipline records for the student into the finished and draft list boxes, then
    /// loads one record into the detail view and sets pStuRecNumDisc.
    /// </summary>
    protected void LoadDisciplineList(string StuRefNum)
    {
        string discp_tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Discipline");
        string viol_tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Violations");
        //   No Year column in the violation values table
        string viol_tablename1 = "static_discipline_problem_behavior";
        Int16 schoolyear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);

        // The LEFT JOIN matches the record's ViolationCode against a union of year-filtered
        // problem-behavior codes (text prefixed with '*') and the building's own non-empty
        // violations. A code found in neither list still shows, as "mm/dd/yy (Not Specified)".
        DataTable Ftable = DataAccess.RunSqlQuerywithDataTable("SELECT AutoSequenceID "
            + " , IFNULL(CONCAT(DATE_FORMAT(v.DateAndTime, '%m/%d/%y'), ' (', v1.Vtext, ')'), CONCAT(DATE_FORMAT(v.DateAndTime, '%m/%d/%y'), ' (Not Specified)')) AS Violation, IsFinished "
            + " FROM " + discp_tablename + " v "
            + " LEFT JOIN ("
            + "     SELECT BehaviorCode as Vvalue, Concat('*', BehaviorType) as Vtext, 'P' as type FROM " + viol_tablename1 + "  WHERE (StartYearAsOfFall IS NULL OR StartYearAsOfFall <= " + schoolyear + ") "
            + "     AND (EndYearAsOfFall IS NULL OR EndYearAsOfFall >= " + schoolyear + ") "
            + "     UNION "
            + "     SELECT ViolationNumber as Vvalue, Violation as Vtext, 'U' as type FROM " + viol_tablename + "  WHERE Violation <> '') v1 "
            + " ON v.ViolationCode = v1.Vvalue"
            + " WHERE v.StuRefNum = " + StuRefNum + " ORDER BY v.DateAndTime ASC;");

        // Each DataView filters the same table on IsFinished, and ToTable copies the filtered rows
        // so each list box binds its own table.
        DataView dv_finished = new DataView(Ftable);
        dv_finished.RowFilter = "IsFinished = True";

        DataView dv_drafts = new DataView(Ftable);
        dv_drafts.RowFilter = "IsFinished = False";

        DataTable Ftable_finished = dv_finished.ToTable();
        DataTable Ftable_draft = dv_drafts.ToTable();

        int numRows_draft = Ftable_draft.Rows.Count;
        int numRows_finished = Ftable_finished.Rows.Count;

        lbox_discpRecs.DataTextField = "Violation";
        lbox_discpRecs.DataValueField = "AutoSequenceID";
        lbox_discpRecs.DataSource = Ftable_finished;
        lbox_discpRecs.DataBind();

        lbox_draft_discpRecs.DataTextField = "Violation";
        lbox_draft_discpRecs.DataValueField = "AutoSequenceID";
        lbox_draft_discpRecs.DataSource = Ftable_draft;
        lbox_draft_discpRecs.DataBind();

        // Drafts take precedence: if any draft exists, the first draft is loaded and the finished
        // list is left unselected.
        if (numRows_draft > 0)
        {
            ph_drafts.Visible = true;

            // Only the email button that matches the current view ("Full" or "Classic") is shown.
            btn_email_selected.Visible = false;
            if (ddl_view.SelectedValue == "Full")
                btn_email_selected.Visible = true;
            btn_email_selected_classic.Visible = ddl_view.SelectedValue == "Classic";

            lbox_discpRecs.SelectedIndex = -1;
            lbox_draft_discpRecs.SelectedIndex = 0;
            if (lbox_draft_discpRecs.SelectedValue == "")
                lbox_draft_discpRecs.SelectedIndex = 0;

            // pStuRecNumDisc records which record is now on screen; it must match the record
            // passed to LoadStudentDiscipline below.
            pStuRecNumDisc = System.Convert.ToInt32(lbox_draft_discpRecs.SelectedValue);
            Int16 recNum = Convert.ToInt16(Ftable_draft.Rows[0]["AutoSequenceID"].ToString());
            LoadStudentDiscipline(StuRefNum, recNum);
        }
        else if (numRows_finished > 0)
        {
            ph_drafts.Visible = false;
            btn_email_selected.Visible = false;
            if (ddl_view.SelectedValue == "Full")
                btn_email_selected.Visible = true;
            btn_email_selected_classic.Visible = ddl_view.SelectedValue == "Classic";

            lbox_draft_discpRecs.SelectedIndex = -1;
            lbox_discpRecs.SelectedIndex = 0;
            if (lbox_discpRecs.SelectedValue == "")
                lbox_discpRecs.SelectedIndex = 0;

            pStuRecNumDisc = System.Convert.ToInt32(lbox_discpRecs.SelectedValue);
            Int16 recNum = Convert.ToInt16(Ftable_finished.Rows[0]["AutoSequenceID"].ToString());
            LoadStudentDiscipline(StuRefNum, recNum);
        }
        else
        {
            // With no records at all, both email buttons and the drafts area are hidden and record
            // number 0 is loaded.
            ph_drafts.Visible = false;
            btn_email_selected.Visible = false;
            btn_email_selected_classic.Visible = false;
            LoadStudentDiscipline(StuRefNum, 0);
        } //end of if-else

        //Ensures the panels update as the selected value in the dropdown changes.
        update_panel_discpRecs_lists.Update();
    }

    /// <summary>
    /// Dispatches on ddl_view: "Full" goes to the full loader, and any other value goes to the
    /// classic loader.
    /// </summary>
    protected void LoadStudentDiscipline(string StuRefNum, int iRecNum)

    {
        if (ddl_view.SelectedValue == "Full")
            LoadStudentDiscipline_Full(StuRefNum, iRecNum);
        else
            LoadStudentDiscipline_Classic(StuRefNum, iRecNum);

    }

    /// <summary>
    /// A DBNull value gives false; anything else goes through Convert.ToBoolean, so 1 gives true
    /// and 0 gives false. A plain null throws, because Equals is called on it.
    /// </summary>
    protected bool CheckValue(object obj)
    {
        return ((obj.Equals(DBNull.Value)) ? false : Convert.ToBoolean(obj));
    }

    /// <summary>
    /// hdn_lbox_working_in tells which list is active: "True" means the finished list, and any
    /// other Boolean text means the drafts list. The other list is always cleared, so at most one
    /// record is highlighted. Text that is not a Boolean makes Convert.ToBoolean throw.
    /// </summary>
    protected void HighlightRecordFromDisciplineList(int recordID)
    {
        if (Convert.ToBoolean(hdn_lbox_working_in.Value))
        {
            // kSelectNothing and kSelectFirstRecord are sentinels; any other value is looked up as
            // a record ID.
            if (recordID == kSelectNothing)
            {
                lbox_discpRecs.SelectedIndex = -1;
            }
            else if (recordID == kSelectFirstRecord)
            {
                if (lbox_discpRecs.Items.Count > 0)
                {
                    lbox_discpRecs.SelectedIndex = 0;
                }
                else
                {
                    lbox_discpRecs.SelectedIndex = -1;
                }
            }
            else
            {
                for (int i = 0; i < lbox_discpRecs.Items.Count; i++)
                {
                    // Item values must parse as integers. If no item matches recordID, the current
                    // selection is left as it was.
                    if (Convert.ToInt32(lbox_discpRecs.Items[i].Value) == recordID)
                    {
                        lbox_discpRecs.SelectedValue = Convert.ToString(recordID);
                        break;
                    }
                }
            }
            lbox_draft_discpRecs.SelectedIndex = -1;
        }
        else
        {
            if (recordID == kSelectNothing)
            {
                lbox_draft_discpRecs.SelectedIndex = -1;
            }
            else if (recordID == kSelectFirstRecord)
            {
                if (lbox_draft_discpRecs.Items.Count > 0)
                {
                    lbox_draft_discpRecs.SelectedIndex = 0;
                }
                else
                {
                    lbox_draft_discpRecs.SelectedIndex = -1;
                }
            }
            else
            {
                for (int i = 0; i < lbox_draft_discpRecs.Items.Count; i++)
                {
                    if (Convert.ToInt32(lbox_draft_discpRecs.Items[i].Value) == recordID)
                    {
                        lbox_draft_discpRecs.SelectedValue = Convert.ToString(recordID);
                        break;
                    }
                }
            }
            lbox_discpRecs.SelectedIndex = -1;
        }
    }
    /// <summary>
    /// Works like the finished/draft version but on the single removal list, so there is no second
    /// list to clear.
    /// </summary>
    protected void HighlightRecordFromRemovalList(int recordID)
    {
        if (recordID == kSelectNothing)
        {
            lbox_RemovalRecs.SelectedIndex = -1;
        }
        else if (recordID == kSelectFirstRecord)
        {
            if (lbox_RemovalRecs.Items.Count > 0)
            {
                lbox_RemovalRecs.SelectedIndex = 0;
            }
            else
            {
                lbox_RemovalRecs.SelectedIndex = -1;
            }
        }
        else
        {
            for (int i = 0; i < lbox_RemovalRecs.Items.Count; i++)
            {
                if (Convert.ToInt32(lbox_RemovalRecs.Items[i].Value) == recordID)
                {
                    lbox_RemovalRecs.SelectedValue = Convert.ToString(recordID);
                    break;
                }
            }
        }
    }

    protected void Load_DisciplineEditStudentView_Prefs()
    {
        // The stored preference, or "Full" by default, must be one of the list's values;
        // ListControl throws ArgumentOutOfRangeException otherwise.
        ddl_view.SelectedValue = Common.LoadPreference("DisciplineEditStudentView", "Full");
    }

    protected void Save_DisciplineEditStudentView_Prefs()
    {
        Common.SavePreference("DisciplineEditStudentView", ddl_view.SelectedValue);
    }

    protected void LoadPastYearsDisciplineRecordViewSettings()
    {
        // Defaults to "Current" when the user has no saved preference.
        ddl_past_year_view_options.SelectedValue = Common.LoadPreference("DisciplineRecords_ViewOption", "Current"); //For MN
    }

    protected void SavePastYearsDisciplineRecordViewSettings()
    {
        Common.SavePreference("DisciplineRecords_ViewOption", ddl_past_year_view_options.SelectedValue);
    }

    #endregion
    #region events

    /// <summary>
    /// Load-on-demand handler: the text typed into the combo is cleaned and passed to
    /// LoadBehaviorList as the filter, along with a new, empty DropDownList.
    /// </summary>
    protected void rcb_problem_behavior_ItemsRequested(object sender, RadComboBoxItemsRequestedEventArgs e)
    {
        RadComboBox rcb = (RadComboBox)sender;

        DropDownList ddl_behavior_types = new DropDownList();

        LoadBehaviorList(rcb, ddl_behavior_types, pStuRefNum, 0, Common_thread_safe.StringCleaner(e.Text));
    }

    protected void rcb_action1_ItemsRequested(object sender, RadComboBoxItemsRequestedEventArgs e)
    {
        RadComboBox rcb = (RadComboBox)sender;

        DropDownList ddl_actions_types = new DropDownList();

        // Passes 1 here and 2 in the action2 handler, so the two action combos share
        // LoadActionsList.
        LoadActionsList(rcb, ddl_actions_types, pStuRefNum, 0, 1, Common_thread_safe.StringCleaner(e.Text));
    }

    protected void rcb_action2_ItemsRequested(object sender, RadComboBoxItemsRequestedEventArgs e)
    {
        RadComboBox rcb = (RadComboBox)sender;

        DropDownList ddl_actions_types = new DropDownList();

        LoadActionsList(rcb, ddl_actions_types, pStuRefNum, 0, 2, Common_thread_safe.StringCleaner(e.Text));
    }

    /// <summary>
    /// If the typed text matched no item, SelectedValue is empty; clearing the text and refocusing
    /// keeps unmatched text from staying in the box.
    /// </summary>
    protected void rcb_problem_behavior_SelectedIndexChanged(object sender, Telerik.Web.UI.RadComboBoxSelectedIndexChangedEventArgs e)
    {
        RadComboBox rcb = (RadComboBox)sender;

        if (rcb.SelectedValue == "")
        {
            rcb.Text = "";
            rcb.Focus();
        }
    }

    protected void rcb_action1_SelectedIndexChanged(object sender, Telerik.Web.UI.RadComboBoxSelectedIndexChangedEventArgs e)
    {
        ActionSelectedIndexChanged(sender);
    }

    protected void rcb_action2_SelectedIndexChanged(object sender, Telerik.Web.UI.RadComboBoxSelectedIndexChangedEventArgs e)
    {
        ActionSelectedIndexChanged(sender);
    }

    /// <summary>
    /// Shared by both action combos and works like the problem-behavior handler.
    /// </summary>
    protected void ActionSelectedIndexChanged(object sender)
    {
        RadComboBox rcb = (RadComboBox)sender;

        if (rcb.SelectedValue == "")
        {
            rcb.Text = "";
            rcb.Focus();
        }
    }

    #endregion

}
