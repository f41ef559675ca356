/*
 * Runs a page where staff review incoming discipline referrals and either reject them or merge
 * them into the building's discipline records, optionally emailing a summary. On the first request
 * it caches the district time zone in view state, decides which state-specific fields to show,
 * fills the referral list and loads the selected referral into the form. Changing the selection,
 * the pending/completed filter or certain dropdowns reloads or re-checks parts of the form through
 * the Load* helpers, which build their SQL from table names chosen by school year, building and
 * state. Accept inserts a discipline row, marks the referral completed, then builds, sends and
 * logs an email and shows per-recipient results. Reject marks the referral completed without
 * inserting a discipline row.
 */
using System;
using System.Configuration;
using System.Data;
using System.Net.Mail;
using System.Web.UI;
using System.Web.UI.WebControls;
using Telerik.Web.UI;
using MySql.Data.MySqlClient;
using System.Collections.Generic;
using GalmeNia;
using PrireTia;
using TelmeLio;
using DalmeVia;
using TelveRen;
using RenteRio;

public partial class merge_discipline_referrals : System.Web.UI.Page
{

    // ----------------- V A R I A B L E S -----------------
    public string pDistrictTimeZoneValue
    {
        // Holds the district time zone that the queries in LoadDisciplineInfo and
        // LoadBehaviorIncidents pass as the target zone of MySQL's CONVERT_TZ. It lives in
        // ViewState so the value read once in Page_Load survives postbacks. Before it is set, or
        // if ViewState lacks it, the getter returns an empty string instead of null.
        get
        {
            string return_value = (string)ViewState["pDistrictTimeZoneValue"];
            if (return_value != null)
            {
                return return_value;
            }
            else {
                return string.Empty;
            }
        }
        set { ViewState["pDistrictTimeZoneValue"] = value; }
    }
    /// <summary>
    /// Holds the district time zone as an id for TimeZoneInfo.FindSystemTimeZoneById. Reset uses it
    /// to show the district's current date and time, and btn_accept_Click uses it to turn the
    /// entered incident time into server local time. Like pDistrictTimeZoneValue, it is filled only
    /// on the first request, kept in ViewState, and read as an empty string when unset.
    /// </summary>
    public string pDistrictTimeZoneText
    {
        get
        {
            string return_value = (string)ViewState["pDistrictTimeZoneText"];
            if (return_value != null)
            {
                return return_value;
            }
            else
            {
                return string.Empty;
            }
        }
        set { ViewState["pDistrictTimeZoneText"] = value; }
    }
    // ------------------ P R O C E D U R E S -----------------
    protected void Page_Load(object sender, System.EventArgs e)
    {
        // All setup below runs only on the first request. Postbacks rely on control state and the
        // ViewState-backed time zones, and only repeat the privilege check.
        if(!Page.IsPostBack)
        {
            // At district level the page only swaps panels and returns. In that case none of the
            // time zones, field visibility or referral lists below are loaded.
            if (Lic_Specs.LoggedIntoDistrict())
            {
                pnl_notindistrict.Visible = false;
                pnl_indistrict.Visible = true;
                return;
            }
            else
            {
                pnl_notindistrict.Visible = true;
                pnl_indistrict.Visible = false;
            }
            // Users without privilege 6 are sent to NotAuth.aspx before any data is read.
            // Response.Redirect with only a URL ends the current response.
            if (!CurrentUserSettings.GetCurrentUserPriv(6)) { Context.Response.Redirect("~/NotAuth.aspx"); }

            // Timezone
            int year = 0;
            // Only the first row of the admin info table is read, and both time zone forms come
            // from it.
            string admininfoTableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_AdminInfo", year);
            DataTable dtTimeZone = DataAccess.RunSqlQuerywithDataTable("SELECT TimeZoneValue, TimeZoneText FROM " + admininfoTableName + ";");
            pDistrictTimeZoneValue = dtTimeZone.Rows[0]["TimeZoneValue"].ToString();
            pDistrictTimeZoneText = dtTimeZone.Rows[0]["TimeZoneText"].ToString();

            //These values identify the current school and state of the user
            string schoolState = Lic_Specs.GetABuildingSpecsByIndex(0).lic_State.ToString();
            // The session year is the school year as of fall. The preference lookup uses the next
            // year as its client version, so a session year of 2024 reads preferences stored under
            // 2025.
            short year_as_of_fall = Convert.ToInt16(Context.Session["schoolSpecsYear"]);
            int current_client_ver = Convert.ToInt32(Context.Session["schoolSpecsYear"]) + 1;
            MySqlConnection conn = new MySqlConnection(DataAccess.ConnectionString());

            string schoolNum = Lic_Specs.CurrentBuildingSpecs().lic_Number.ToString();
            // The preference key is the building number zero-padded to three digits plus a fixed
            // suffix. For example, building 7 reads "007Discipline_OptionalField_Severity", with
            // "false" as the fallback. Convert.ToBoolean then needs the stored text to read as
            // true or false.
            bool showOptionalSeverityField = Convert.ToBoolean(Common_thread_safe.LoadKeyValueFromPreference(current_client_ver,
                -1, schoolNum.PadLeft(3, '0') + "Discipline_OptionalField_Severity", "false", conn));

            // Incident location is shown only from the 2016 school year on. Severity is shown for
            // states that IsPbisDisciplineState accepts, or when the building preference turns it
            // on.
            ph_incident_location.Visible = year_as_of_fall >= 2016;
            ph_pbis_severity.Visible = IsPbisDisciplineState(schoolState) | showOptionalSeverityField;

            ph_pbis_motivation.Visible = IsPbisDisciplineState(schoolState);

            ph_seclusion_restraint.Visible = IsPbisDisciplineState(schoolState);
            ph_expulsion_zero_tolerance.Visible = IsPbisDisciplineState(schoolState);
            ph_unsafe_school_choice.Visible = (schoolState == "IA");
            // LoadDisciplineInfo, called below, sets most of these same placeholders again and
            // adds the pending-status condition, so its rules decide what is finally visible.
            ph_perpetrator_or_victim.Visible = TelveRen.Discipline.IsVictimOrPerpetratorState(schoolState);
            // LoadDisciplineReferrals selects the first entry when any exist. The selection is
            // then cleared, so only a matching ReferralID in the query string picks a referral.
            // With no match, the form is reset.
            LoadDisciplineReferrals();
            lbox_students.SelectedIndex = -1;            
            // The query string value is compared as text against the list values. For example,
            // ?ReferralID=42 selects the entry whose value is "42"; an id not in the current list
            // leaves nothing selected.
            if (Request.QueryString["ReferralID"] != null)
            {
                string p = Request.QueryString["ReferralID"].ToString();
                foreach (ListItem l in lbox_students.Items)
                {
                    if(l.Value == p)
                    {
                        lbox_students.Items.FindByValue(p).Selected = true;
                        break;
                    }
                }
            }//end if not null
            // With a selection, this fills the form from that referral. With none, SelectedValue
            // is empty and LoadDisciplineInfo calls Reset instead.
            LoadDisciplineInfo();
            // Reject is hidden outright for clients that are not allowed to reject. Elsewhere the
            // code only toggles its Enabled state.
            if (!Lic_Specs.IsAllowRejectMergeDisciplineReferralsClient())
            {
                btn_reject.Visible = false;
            }
            // The page starts in merge mode with the email results hidden. The reply-to box is
            // pre-filled from the preference saved the last time an accepted merge sent email.
            ph_merge.Visible = true;
            ph_emails.Visible = false;
            txt_reply_to.Text = Common.LoadPreference("MergeDisciplineReferrals_ReplyTo", "");
        }
        else
        {
            if (!CurrentUserSettings.GetCurrentUserPriv(6)) { Context.Response.Redirect("~/NotAuth.aspx"); }
        }
    }

    /// <summary>
    /// Returns false for WI, NE and MN, and true for every other state code, including an empty
    /// one. The result drives the motivation, seclusion/restraint, expulsion and severity
    /// placeholders.
    /// </summary>
    protected bool IsPbisDisciplineState(string state)
    {
        bool isStdDisciplineState = true;
        if (state == "WI" || state == "NE" || state == "MN")
        {
            isStdDisciplineState = false;
        }
        return isStdDisciplineState;
    }


    /// <summary>
    /// Picking a referral reloads the whole form from it and returns to merge mode. The explicit
    /// Update refreshes the update panel for this partial postback.
    /// </summary>
    protected void lbox_students_SelectedIndexChanged(object sender, System.EventArgs e)
    {
        LoadDisciplineInfo();
        ph_merge.Visible = true;
        ph_emails.Visible = false;
        update_panel_main.Update();
    }

    /// <summary>
    /// Clears the form back to defaults when no referral is selected. Email choices are turned off,
    /// text fields emptied, and each dropdown that has items goes back to its first item. The
    /// incident date and time are set to now in the district zone, history is cleared, and the form
    /// and both buttons are disabled. The state picks the default weapon code using the same rules
    /// as LoadWeaponTypeList.
    /// </summary>
    protected void Reset(String state)
    {
        //Reset Email controls
        cb_email_primary_contact.Checked = false;
        cb_email_referring_teacher.Checked = false;
        cb_email_other.Checked = false;
        cb_email_advisor.Checked = false;
        cb_email_student.Checked = false;
        txt_email_to.Text = "";
        //Reset DisciplineInfo Fields
        lbl_submission_datetime.Text = "";
        txt_referred_by.Text = "";
        lbl_incident_date.Text = "";       
        // DateTime.Now is server local time, so converting it to the zone named by
        // pDistrictTimeZoneText gives the district's current time. For example, 9:00 on the server
        // becomes 8:00 for a district one hour behind.
        DateTime dtNow = TimeZoneInfo.ConvertTime(DateTime.Now, TimeZoneInfo.FindSystemTimeZoneById(pDistrictTimeZoneText));
        rad_incident_date.SelectedDate = dtNow.Date;
        rad_incident_time.SelectedTime = dtNow.TimeOfDay;
        txt_behavior_incident_number.Text = "";
        txt_referred_by.Text = "";
        txt_referred_by.Text = "";
        txt_location_detail.Text = "";
        // The Items.Count guards keep SelectedIndex = 0 from throwing on a list that has never
        // been bound, as when no referral has been loaded yet.
        if (ddl_problem_behavior.Items.Count > 0)
        {
            ddl_problem_behavior.SelectedIndex = 0;
        }
        cb_bodily_injury.Checked = false;
        if (ddl_incident_location.Items.Count > 0)
        {
            ddl_incident_location.SelectedIndex = 0;
        }
        if (ddl_severity.Items.Count > 0)
        {
            ddl_severity.SelectedIndex = 0;
        }

        // weapon type: "N" is the default, except Ralsavio from 2025 ("0")
        // and Nebraska from 2022, where there is no applicable code.
        short school_year_as_of_fall = Convert.ToInt16(Context.Session["schoolSpecsYear"]);
        string defaultWeaponIdForState = "";
        // Default weapon code by state and fall year. IA, WI and any other state use "N". MN uses
        // "0" from 2025 and "N" before that. NE uses "N" before 2022 and an empty code after; for
        // example, NE with year 2023 gets the empty code.
        switch (state)
        {
            case "IA":
                defaultWeaponIdForState = "N";
                break;
            case "MN":
                if (school_year_as_of_fall >= 2025)
                {
                    defaultWeaponIdForState = "0";
                }
                else
                {
                    defaultWeaponIdForState = "N";
                }
                break;
            case "NE":
                if (school_year_as_of_fall < 2022)
                {
                    defaultWeaponIdForState = "N";
                }
                else
                {
                    defaultWeaponIdForState = "";
                }
                break;
            case "WI":
            default:
                defaultWeaponIdForState = "N";
                break;
        }
        // Setting SelectedValue to a value that is not among the items of a bound list throws, so
        // this depends on the weapon list containing the chosen default.
        if (ddl_weapon.Items.Count > 0)
        {
            ddl_weapon.SelectedValue = defaultWeaponIdForState;
        }

        if (ddl_motivation.Items.Count > 0)
        {
            ddl_motivation.SelectedIndex = 0;
        }
        if (ddl_action1.Items.Count > 0)
        {
            ddl_action1.SelectedIndex = 0;
        }
        if (ddl_action2.Items.Count > 0)
        {
            ddl_action2.SelectedIndex = 0;
        }
        if (ddl_seclusion_restraint.Items.Count > 0)
        {
            ddl_seclusion_restraint.SelectedIndex = 0;
        }
        if (ddl_expulsion_zero_tolerance.Items.Count > 0)
        {
            ddl_expulsion_zero_tolerance.SelectedIndex = 0;
        }
        if (ddl_unsafe_choice.Items.Count > 0)
        {
            ddl_unsafe_choice.SelectedIndex = 0;
        }
        txt_removal_length.Text = "";
        txt_removal_date.Text = "";
        txt_comment1.Text = "";
        txt_comment2.Text = "";
        //Reset DisciplineHistory Control
        lbl_no_data2.Visible = true;
        // Clearing the repeater and showing the no-data label makes sure no discipline history
        // from a previously shown student remains.
        rpt_disc_history.DataSource = null;
        rpt_disc_history.DataBind();
        //Disable Controls
        pnl_main.Enabled = false;
        // With nothing selected, the form and both buttons are disabled, so Accept or Reject
        // cannot run against an empty selection.
        btn_accept.Enabled = false;
        btn_reject.Enabled = false;
    }

    /// <summary>
    /// Fills the whole merge form for the selected referral, or calls Reset when nothing is
    /// selected. First it sets field visibility from the merge-status filter, resets the email
    /// choices and relabels fields for IA. It then reads the referral joined to its student,
    /// reporting teacher and behavior text. Each stored code is handed to a Load* helper that binds
    /// the matching dropdown and selects that code.
    /// </summary>
    protected void LoadDisciplineInfo() 
    {
        string studentsTableName = SqlTableDefinitions.GetAYearTablename("Students");
        string disciplineReferralsTableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("IncomingDisciplineReferrals");
        string violationsTableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("Violations");
        string teachersTableName = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers");

        short year_as_of_fall = Convert.ToInt16(Context.Session["schoolSpecsYear"]);
        string schoolState = Lic_Specs.GetABuildingSpecsByIndex(0).lic_State.ToString();
        string optionalJoinTableName = "";
        string optionalJoinVId = "";
        string optionalJoinVText = "";
        string behaviorTableName = "";
        string behaviorIdWhere = "";
        string behaviorOrderBy = "";
        // GetBehaviorTableAndFieldNames fills the ref strings with the state- and year-specific
        // behavior table, its id column, its text expression and an optional join. Every method
        // that needs behavior text makes the same call, so these names stay consistent across the
        // page's queries.
        Discipline.GetBehaviorTableAndFieldNames(schoolState, year_as_of_fall, ref behaviorTableName, ref behaviorIdWhere, ref behaviorOrderBy,
                        ref optionalJoinTableName, ref optionalJoinVId, ref optionalJoinVText);

        // State behavior rows get a leading asterisk on their text (text T appears as "*T"). This
        // sets them apart from the school's own violation rows in the union below.
        string getStudensQuery = "SELECT " + behaviorIdWhere + " AS Vvalue , CONCAT('*', " + behaviorOrderBy + ") AS Vtext ";
        string mergedStatus = ddl_mergStatus.SelectedValue;

        //Fields shown for pending referrals only
        ph_behavior_incident_number.Visible = mergedStatus == "0";
        // Status "0" is the pending view. For completed referrals these state-reporting fields are
        // hidden, while both action placeholders stay visible.
        ph_perpetrator_or_victim.Visible = mergedStatus == "0" && Discipline.IsVictimOrPerpetratorState(schoolState);
        // ShowFieldsForAppropriateBehaviors_IA reads ddl_problem_behavior as it stands before
        // LoadBehaviorList rebinds it further down. ddl_problem_behavior_SelectedIndexChanged
        // recomputes these two placeholders when the user changes the behavior.
        ph_assault_propertyDamage.Visible = mergedStatus == "0" && schoolState == "IA" && Discipline.ShowFieldsForAppropriateBehaviors_IA(ddl_problem_behavior.SelectedValue);
        ph_pbis_bodily_injury.Visible = mergedStatus == "0" && (schoolState == "WI" || (schoolState == "IA" && Discipline.ShowFieldsForAppropriateBehaviors_IA(ddl_problem_behavior.SelectedValue)));
        ph_weapon.Visible = mergedStatus == "0";
        ph_pbis_motivation.Visible = mergedStatus == "0" && IsPbisDisciplineState(schoolState);
        ph_action1.Visible = true;
        ph_seclusion_restraint.Visible = mergedStatus == "0" && IsPbisDisciplineState(schoolState);
        ph_expulsion_zero_tolerance.Visible = mergedStatus == "0" && IsPbisDisciplineState(schoolState);
        ph_unsafe_school_choice.Visible = mergedStatus == "0" && schoolState == "IA";
        ph_action2.Visible = true;
        ph_removal_single_date.Visible = mergedStatus == "0";
        ph_internal_comment.Visible = mergedStatus == "0";

        //Reset Email controls
        cb_email_primary_contact.Checked = false;
        // The email choices are cleared for every referral shown, so a checkbox ticked for one
        // student is not carried over to the next.
        cb_email_referring_teacher.Checked = false;
        cb_email_other.Checked = false;
        cb_email_advisor.Checked = false;
        cb_email_student.Checked = false;
        txt_email_to.Text = "";
        // The To and Reply-To boxes start with the read-only style until ManageEmailControls
        // enables them from the checkbox state.
        txt_email_to.CssClass = "textbox_readonly";
        txt_reply_to.CssClass = "textbox_readonly";

        // For IA buildings the labels carry their state reporting codes in parentheses. Other
        // states keep the labels defined in the markup.
        if (Lic_Specs.CurrentBuildingSpecs().lic_State == "IA")
        {
            lbl_time.Text = "Time (MTSS):";
            lbl_incident_reporter.Text = "Incident Reporter (MTSS):";
            lbl_incident_location.Text = "Incident Location (MTSS):";
            lbl_perpetrator_or_victim.Text = "Perpetrator/Victim (MTSS):";
            lbl_problem_behavior.Text = "Problem Behavior (E0022):";
            lbl_severity.Text = "Severity (MTSS):";
            lbl_weapon.Text = "Weapon Type (E0060):";
            lbl_motivation.Text = "Motivation (MTSS):";
            lbl_seclusion_restraint.Text = "Seclusion/Restraint (MTSS):";
            lbl_action1.Text = "Action 1 (E0012):";
            lbl_action2.Text = "Action 2 (E0012):";
            lbl_removal_date.Text = "Action 1 Removal Date (E0050):";
            lbl_removal_length.Text = "Action 1 Removal Length (E0040):";
            lbl_expulsion_zero_tolerance.Text = "Action 1 Expulsion Zero Tolerance (E0025):";
            lbl_behavior_incident_number.Text = "Behavior Incident Number (E0005):";
            lbl_bodily_injury.Text = "Serious Bodily Injury (E0036):";
        }

        // The listbox value is the IncomingDisciplineReferralID, so the parsed number identifies
        // one referral row; it is not a student number.
        if (lbox_students.SelectedValue != "")
        {
            int studentID = Convert.ToInt32(lbox_students.SelectedValue);
            // SystemTimeZoneDefault from the app settings is passed as the source zone of
            // CONVERT_TZ. The stored DateAndTime is shifted from it into the district zone for
            // display.
            string systemTimeZoneDefault = ConfigurationManager.AppSettings["SystemTimeZoneDefault"].ToString();
            // Reads the referral with its student name and teacher email. A stored time of exactly
            // midnight gives an empty dTime; otherwise the time is shown in the district zone as
            // HH:mm, e.g. 14:05. The date uses %c/%e/%Y without leading zeros, e.g. 3/5/2024. A
            // ViolationCode of 0 reads as Not Specified. Any other code takes its text from the
            // union of state behaviors (type P) and the school's non-blank violations (type U).
            DataTable dtStudent = DataAccess.RunSqlQuerywithDataTable("SELECT i.IncomingDisciplineReferralID " +
                        ", i.StuRefNum " +
                        ", i.ViolationCode " +
                        ", (CASE WHEN i.ViolationCode = 0 THEN 'Not Specified' ELSE v1.Vtext END) AS ViolationText " +
                        ", i.DateAndTime " +
                        ", DATE_FORMAT(i.DateAndTime, '%c/%e/%Y') AS dDate " +
                        ", (CASE WHEN TIME(i.DateAndTime) = '00:00:00' THEN '' ELSE DATE_FORMAT(CONVERT_TZ(i.DateAndTime, '" + systemTimeZoneDefault + "', '" + pDistrictTimeZoneValue + "'), '%H:%i') END) AS dTime " +
                        ", i.Locations " +
                        ", i.ConsequenceCode1 " +
                        ", i.ConsequenceCode2 " +
                        ", i.Severity " +
                        ", i.Motivation " +
                        ", i.IncidentLocation " +
                        ", i.TeacherNumber " +
                        ", i.Teacher AS ReportingPerson " +
                        ", t.Email " +
                        ", i.Comment " +
                        ", i.UpdateDate " +
                        ", CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS FullNameLF " +
                        "FROM " + disciplineReferralsTableName + " i " +
                        "JOIN " + studentsTableName + " s  " +
                            "ON i.StuRefNum = s.StuRefNum " +
                        "LEFT JOIN " + teachersTableName + " t  " +
                            "ON i.TeacherNumber = t.TeacherNumber " +
                        "LEFT JOIN (" + getStudensQuery + ", 'P' AS type FROM " + behaviorTableName + " " + optionalJoinTableName + "UNION " +
                        "SELECT ViolationNumber AS Vvalue, Violation AS Vtext, 'U' AS type FROM " + violationsTableName +
                        " WHERE Violation <> '') v1 ON i.ViolationCode = v1.Vvalue " +
                        "WHERE i.IncomingDisciplineReferralID = " + studentID + ";");            

            // Values shown here are reused on Accept. lbl_sturefnum gives the student number for
            // the insert, and lbl_teacher_email and lbl_student_name feed the email.
            lbl_submission_datetime.Text = dtStudent.Rows[0]["UpdateDate"].ToString();
            lbl_date_and_time.Text = dtStudent.Rows[0]["DateAndTime"].ToString();
            lbl_sturefnum.Text = dtStudent.Rows[0]["StuRefNum"].ToString();
            lbl_student_name.Text = dtStudent.Rows[0]["FullNameLF"].ToString();
            lbl_teacher_email.Text = dtStudent.Rows[0]["Email"].ToString();
            // A TeacherNumber of -1 hides the referring-teacher email option; any other number
            // shows it.
            if(Convert.ToInt16(dtStudent.Rows[0]["TeacherNumber"]) == -1)
            {
                cb_email_referring_teacher.Visible = false;
            }
            else
            {
                cb_email_referring_teacher.Visible = true;
            }
            // The text boxes keep the formatted date and time strings, while the Telerik pickers
            // receive parsed values. Accept reads the pickers, not the text boxes.
            txt_incident_date.Text = dtStudent.Rows[0]["dDate"].ToString();
            rad_incident_date.SelectedDate = Convert.ToDateTime(txt_incident_date.Text).Date;
            txt_incident_time.Text = dtStudent.Rows[0]["dTime"].ToString();
            DateTime dtValue = Convert.ToDateTime(txt_incident_time.Text);
            rad_incident_time.SelectedTime = dtValue.TimeOfDay;
            txt_referred_by.Text = dtStudent.Rows[0]["ReportingPerson"].ToString();
            // Each Load* helper rebinds its dropdown and selects the stored code. A code not
            // present in the list leaves the first item showing.
            LoadBehaviorIncidents(ddl_behavior_incident_number);
            LoadBehaviorList(ddl_problem_behavior, Convert.ToInt32(dtStudent.Rows[0]["ViolationCode"]));
            // The location code is read as a 16-bit value and widened to int for
            // LoadIncidentLocationList.
            int incL = Convert.ToInt16(dtStudent.Rows[0]["IncidentLocation"]);
            LoadIncidentLocationList(incL);
            //Actions/Consequences
            LoadConsequencesList(Convert.ToInt32(dtStudent.Rows[0]["ConsequenceCode1"]), 1);
            // Both action dropdowns are built by the same query. The second argument picks which
            // dropdown is bound and receives its stored code.
            LoadConsequencesList(Convert.ToInt32(dtStudent.Rows[0]["ConsequenceCode2"]), 2);
            LoadSeverityList(Convert.ToInt32(dtStudent.Rows[0]["Severity"]));
            LoadMotivationList(Convert.ToInt32(dtStudent.Rows[0]["Motivation"]));
            //Notes
            txt_location_detail.Text = dtStudent.Rows[0]["Locations"].ToString();            
            //AdminComment
            txt_comment1.Text = dtStudent.Rows[0]["Comment"].ToString();
            //InternalComment
            txt_comment2.Text = "";
            //Seclusion/Restraint
            LoadExpulsionZeroToleranceList();
            // The expulsion and seclusion lists are bound without a stored value, so they start at
            // their first item. The weapon list selects the state default rather than anything
            // from the referral.
            LoadSeclusionRestraintList();
            LoadWeaponTypeList(schoolState, year_as_of_fall);

            // Shows the student's finished discipline history, counted per violation.
            GetViolationTotals(dtStudent.Rows[0]["StuRefNum"].ToString());

            // The form and both buttons are editable only for pending referrals, so completed ones
            // are shown read-only.
            if (dtStudent.Rows.Count > 0 && Convert.ToInt16(ddl_mergStatus.SelectedValue) == 0)
            {
                pnl_main.Enabled = true;
                btn_accept.Enabled = true;
                btn_reject.Enabled = true;
            }
            else
            {
                pnl_main.Enabled = false;
                btn_accept.Enabled = false;
                btn_reject.Enabled = false;
            }

        }
        else//Reset Controls
        {
            Reset(schoolState);
        }

        // One explicit Update covers both the loaded and the reset branch.
        update_panel_main.Update();

    }

    /// <summary>
    /// Fills the referral listbox with the referrals whose Completed flag matches the merge-status
    /// filter, oldest incident date first, and sets the count and the pending/completed labels.
    /// Each entry reads like "Doe, Jane (7) - 03/05/24 (Not Specified)": name, grade, incident date
    /// and behavior text, with Not Specified when the code matches no behavior. The first entry is
    /// selected when any exist.
    /// </summary>
    protected void LoadDisciplineReferrals() 
    {
        string studentsTableName = SqlTableDefinitions.GetAYearTablename("Students");
        string disciplineReferralsTableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("IncomingDisciplineReferrals");
        string violationsTableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("Violations");

        short year_as_of_fall = Convert.ToInt16(Context.Session["schoolSpecsYear"]);
        string schoolState = Lic_Specs.GetABuildingSpecsByIndex(0).lic_State.ToString();
        string optionalJoinTableName = "";
        string optionalJoinVId = "";
        string optionalJoinVText = "";
        string behaviorTableName = "";
        string behaviorIdWhere = "";
        string behaviorOrderBy = "";
        Discipline.GetBehaviorTableAndFieldNames(schoolState, year_as_of_fall, ref behaviorTableName, ref behaviorIdWhere, ref behaviorOrderBy,
                        ref optionalJoinTableName, ref optionalJoinVId, ref optionalJoinVText);

        string getStudensQuery = "SELECT " + behaviorIdWhere + " AS Vvalue, " +
                        "CONCAT('*', " + behaviorOrderBy + ") AS Vtext ";

        // Only 0 or 1 is ever placed in the SQL. A filter of 1 gives the completed list, and any
        // other value gives the pending list.
        string mergedStatus = "0";
        if (Convert.ToInt16(ddl_mergStatus.SelectedValue) == 1)
        {
            mergedStatus = "1";
        }

        DataTable dtStudents = DataAccess.RunSqlQuerywithDataTable(
            "SELECT i.IncomingDisciplineReferralID , i.StuRefNum " +
                ", CONCAT(IFNULL(s.LastName,''), ', ', IFNULL(s.FirstName,''), ' (', s.Grade, ')', ' - ', DATE_FORMAT(i.DateAndTime, '%m/%d/%y'), ' (', IFNULL(v1.Vtext, 'Not Specified'), ')') AS StudentNameViolation  " +
                "FROM " + disciplineReferralsTableName + " i  " +
                    "JOIN " + studentsTableName + " s  " +
                        "ON i.StuRefNum = s.StuRefNum  " +
                    "LEFT JOIN (" + getStudensQuery + ", 'P' AS type FROM " + behaviorTableName + " " + optionalJoinTableName + "UNION " +
                    "SELECT ViolationNumber AS Vvalue , Violation AS Vtext , 'U' AS type " +
                    "FROM " + violationsTableName + " WHERE Violation <> '') v1 " +
                        "ON i.ViolationCode = v1.Vvalue " +
                "WHERE i.Completed = " + mergedStatus + " " +
                "ORDER BY DATE(i.DateAndTime) ASC;");

        lbox_students.DataTextField = "StudentNameViolation";
        lbox_students.DataValueField = "IncomingDisciplineReferralID";
        lbox_students.DataSource = dtStudents;
        lbox_students.DataBind();
        // Selecting index 0 lets Reject and Accept move straight on to the next pending referral
        // after they reload the list.
        if (dtStudents.Rows.Count > 0)
        {
            lbox_students.SelectedIndex = 0;
            pnl_main.Enabled = true;
            btn_accept.Enabled = true;
            btn_reject.Enabled = true;
        }

        // This block overrides the button state set just above. A completed list, or an empty one,
        // disables both buttons and switches the labels to Completed.
        if (dtStudents.Rows.Count > 0 && Convert.ToInt16(ddl_mergStatus.SelectedValue) == 0)
        {
            lbl_pending_files.Text = "Pending Files:";
            lbl_Pending_Records.Text = "Pending Discipline Records:";
            btn_accept.Enabled = true;
            btn_reject.Enabled = true;
        }
        else
        {
            lbl_pending_files.Text = "Completed Files:";
            lbl_Pending_Records.Text = "Completed Discipline Records:";
            btn_accept.Enabled = false;
            btn_reject.Enabled = false;
        }
        // The count shows how many referrals match the current filter, e.g. 0 once every pending
        // referral has been merged or rejected.
        lbl_pending_files_number.Text = dtStudents.Rows.Count.ToString();
        update_panel_main.Update();
    }

    /// <summary>
    /// Rejecting marks the selected referral completed without creating a discipline record, so it
    /// leaves the pending list.
    /// </summary>
    protected void btn_reject_Click(object sender, System.EventArgs e)
    {
        string disciplineReferralsTableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("IncomingDisciplineReferrals");
        int disciplineID = Convert.ToInt32(lbox_students.SelectedValue);
        DataAccess.RunSqlQuerywithDataTable("UPDATE " + disciplineReferralsTableName + " SET Completed= '1' WHERE(IncomingDisciplineReferralID= " + disciplineID + ");");
        // The list is reloaded before the form, so the form shows the new first pending referral
        // that LoadDisciplineReferrals selects.
        LoadDisciplineReferrals();
        LoadDisciplineInfo();
    }

    /// <summary>
    /// Merges the selected referral. It reads the edited form, turns each value into a SQL literal
    /// or NULL, inserts a finished discipline row and, when the insert returns a positive id, marks
    /// the referral completed. If any email option is checked and the district has a valid sender
    /// address, it builds an HTML summary, collects recipients, sends it and logs the result. It
    /// can also record the email on the student's communication log before showing the
    /// per-recipient outcome table.
    /// </summary>
    protected void btn_accept_Click(object sender, System.EventArgs e)
    {
        string disciplineTableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("Discipline");
        string disciplineReferralsTableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("IncomingDisciplineReferrals");
        string communicationTableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("Communication");
        String admininfoTableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_AdminInfo");
        // The user name comes from the session user object and is written to the external
        // communication log.
        string username = ((CurrentUserSettings)(Session["currUserObject"])).UserName;

        //gets the school name and number.
        String schoolName = Lic_Specs.CurrentBuildingSpecs().lic_Name;
        // The school name and number label the email log entry, and the number also picks the
        // sender display name.
        String schoolNumber = Lic_Specs.CurrentBuildingSpecs().lic_Number;

        // The student number inserted is the one LoadDisciplineInfo put on the form from the
        // referral.
        Int64 studentRefNum = Convert.ToInt64(lbl_sturefnum.Text);
        // The date is formatted as MM/dd/yyyy, e.g. 03/05/2024. Joined with the time as HH:mm:ss,
        // it forms a full date-time string such as "03/05/2024 14:30:00".
        DateTime dtIncidentDate = Convert.ToDateTime(rad_incident_date.SelectedDate.ToString());
        string sIncidentDate = dtIncidentDate.ToString("MM/dd/yyyy");
        string incidentDateTime = "";
        if (sIncidentDate.Length > 0)
        {
            incidentDateTime = sIncidentDate;
        }
        else
        {
            incidentDateTime = "NULL";
        }
        string sIncidentTime = rad_incident_time.SelectedTime.ToString();
        sIncidentTime = sIncidentTime.Trim();
        string sIncidentDateTime = "";
        if (!sIncidentTime.Equals("") && !incidentDateTime.Equals("NULL"))
        {
            DateTime dtIncidentTime = Convert.ToDateTime(sIncidentTime);
            sIncidentDateTime = dtIncidentTime.ToString("HH:mm:ss");
            incidentDateTime = incidentDateTime + " " + sIncidentDateTime;
        }
        // The entered date-time is taken as district time and converted to server local time
        // before saving. For example, 14:30 in a zone one hour behind the server becomes 15:30.
        // ReformatDateTimeForMySQL then rewrites it for the query, and it is wrapped in quotes.
        if (!incidentDateTime.Equals("NULL"))
        {
            System.DateTime savedDateTime = TimeZoneInfo.ConvertTime(Convert.ToDateTime(incidentDateTime), TimeZoneInfo.FindSystemTimeZoneById(pDistrictTimeZoneText), TimeZoneInfo.Local);
            incidentDateTime = "'" + Common_thread_safe.ReformatDateTimeForMySQL(savedDateTime.ToString()) + "'";
        }
        // Each dropdown's selected value is parsed as an int, so every one of these lists needs a
        // selected item with numeric text.
        int violationCode = Convert.ToInt32(ddl_problem_behavior.SelectedItem.Value);
        string dateTimeCreated = "";
        string reporterID = "";
        // Text values go through StringCleaner before being quoted into the SQL. Empty optional
        // text becomes an unquoted NULL, so the column is left null rather than set to an empty
        // string.
        string reporterName = "'" + Common_thread_safe.StringCleaner(txt_referred_by.Text) + "'";
        int location = Convert.ToInt32(ddl_incident_location.SelectedItem.Value);
        string locationdetails = txt_location_detail.Text;
        string removalDate = txt_removal_date.Text;
        string behaviorIncidentNumber = txt_behavior_incident_number.Text;
        string lengthOfRemoval = txt_removal_length.Text;
        // The weapon code is quoted because it is a text code such as "N" or "0". The other
        // dropdown values are inserted as numbers.
        string weapon = "'" + ddl_weapon.SelectedItem.Value + "'";
        int unSafeChoice = Convert.ToInt32(ddl_unsafe_choice.SelectedItem.Value);
        int severity = Convert.ToInt32(ddl_severity.SelectedItem.Value);        
        int motivation = Convert.ToInt32(ddl_motivation.SelectedItem.Value);
        int seclusionRestraint = Convert.ToInt32(ddl_seclusion_restraint.SelectedItem.Value);
        int expulsionZeroTolerance = Convert.ToInt32(ddl_expulsion_zero_tolerance.SelectedItem.Value);
        int action1 = Convert.ToInt32(ddl_action1.SelectedItem.Value);
        int action2 = Convert.ToInt32(ddl_action2.SelectedItem.Value);

        Boolean bodilyInjury = cb_bodily_injury.Checked;

        if (locationdetails != "")
        {
            locationdetails = "'" + Common_thread_safe.StringCleaner(locationdetails) + "'";
        }
        else
        {
            locationdetails = "NULL";
        }
        // A removal date is rewritten by ReformatDateForMySQL and quoted; an empty box stores
        // NULL.
        if (removalDate != "")
        {
            removalDate = "'" + Common_thread_safe.ReformatDateForMySQL(removalDate) + "'";
        }
        else
        {
            removalDate = "NULL";
        }
        behaviorIncidentNumber = Common_thread_safe.StringCleaner(behaviorIncidentNumber);
        MySqlConnection conn = new MySqlConnection(DataAccess.ConnectionString());
        short year_as_of_fall = Convert.ToInt16(Context.Session["schoolSpecsYear"]);
        // For IA, when no incident number was entered and Action 1 passes
        // IsInterestingDisciplineRecordForSRI, a new number comes from
        // GetNextAvailableBehaviorIncidentNumber. Otherwise an empty number stores null, and an
        // entered one is quoted after cleaning.
        string schoolState = Lic_Specs.GetABuildingSpecsByIndex(0).lic_State;

        //if no behavior incident number, get a new one
        if (behaviorIncidentNumber == "" && (schoolState == "IA") && Discipline.IsInterestingDisciplineRecordForSRI(action1.ToString()))
        {
            behaviorIncidentNumber = Discipline.GetNextAvailableBehaviorIncidentNumber(conn, year_as_of_fall);
            behaviorIncidentNumber = "'" + behaviorIncidentNumber + "'";
        }
        else if (behaviorIncidentNumber == "")
        {
            behaviorIncidentNumber = "null";
        }
        else
        {
            behaviorIncidentNumber = "'" + behaviorIncidentNumber + "'";
        }
        if (lengthOfRemoval != "")
        {
            lengthOfRemoval = "'" + Common_thread_safe.StringCleaner(lengthOfRemoval) + "'";
        }
        else
        {
            lengthOfRemoval = "NULL";
        }
        string admincomment = txt_comment1.Text;
        if (admincomment != "")
        {
            admincomment = "'" + Common_thread_safe.StringCleaner(admincomment) + "'";
        }
        else
        {
            admincomment = "NULL";
        }
        string internalcomment = txt_comment2.Text;
        if (internalcomment != "")
        {
            internalcomment = "'" + Common_thread_safe.StringCleaner(internalcomment) + "'";
        }
        else
        {
            internalcomment = "NULL";
        }


        // The column order in the INSERT must match the VALUES list one for one. IsFinished is set
        // true and UpdateDate comes from the database clock. The bool bodilyInjury is concatenated
        // as True or False, which MySQL reads as boolean literals.
        string query1 = "INSERT INTO " + disciplineTableName + " (StuRefNum, ViolationCode, ConsequenceCode1, ConsequenceCode2, DateAndTime, " +
            "Locations, IncidentLocation , ReportingPerson, Comment1, Comment2, RemovalDate, BehaviorIncidentNumber, LengthInDays, WeaponType, " +
            "UnSafeChoice, Severity, Motivation, SeclusionRestraint, ExpulsionZeroTolerance, SeriousBodilyInjury, IsFinished, UpdateDate)  " +
            "VALUES (" + studentRefNum + " , " + violationCode + " , " + action1 + " , " + action2 + " , "
            + incidentDateTime + " , " + locationdetails + " , " + location + " , " + reporterName + " , " + admincomment + " , "
            + internalcomment + " , " + removalDate + " , " + behaviorIncidentNumber + " , " + lengthOfRemoval + " , " + weapon + " , "
            + unSafeChoice + " , " + severity + " , " + motivation + " , " + seclusionRestraint + " , " + expulsionZeroTolerance + " , "
            + bodilyInjury + " , true , " + "NOW());";
        // dateTimeCreated carries the quoted reporter name into the ReportingPerson column of the
        // communication record written later.
        dateTimeCreated = reporterName;
        // reportingTeacher holds the selected listbox value, which is the referral id marked
        // completed by query3.
        int reportingTeacher  = Convert.ToInt32(lbox_students.SelectedValue);
        string query3 = "UPDATE " + disciplineReferralsTableName + " SET Completed = '1' WHERE(IncomingDisciplineReferralID = " + reportingTeacher + ");";
        // The referral is marked completed only when the returned id is positive; otherwise it
        // stays pending. The same id later links the communication record to the discipline row.
        int autoSequenceID = DataAccess.RunInsertTranReturnIdentity(query1);
        if (autoSequenceID > 0)
        {
            DataAccess.RunNonQueryTransaction(query3);
        }

        // Students for whom IsInterestingSifStudent is true get an ADD event for the new incident.
        if (Common.IsInterestingSifStudent(studentRefNum.ToString()))
        {
            Common.Insert_SIF_Event(studentRefNum.ToString(), "ADD", "DisciplineIncident", "A", "New Incident.");
        }


        //BEGIN EMAIL LOGIC
        Boolean email_PrimaryContact = cb_email_primary_contact.Checked;
        // Each checkbox adds one recipient group below. Their combined state decides whether any
        // email work happens at all.
        Boolean email_Teacher = cb_email_referring_teacher.Checked;
        Boolean email_Advisor = cb_email_advisor.Checked;
        Boolean email_Student = cb_email_student.Checked;
        Boolean email_Other = cb_email_other.Checked;
        // Email work starts only if at least one recipient option is checked. Otherwise the lists
        // are reloaded at the end.
        if (email_PrimaryContact || email_Teacher || email_Other || email_Advisor || email_Student)
        {
            // The sender is the first row's SendFromEmailAddress. An invalid sender skips all
            // email work and shows an alert before the lists are reloaded.
            DataTable dtAdmin = DataAccess.RunSqlQuerywithDataTable("SELECT SendFromEmailAddress FROM " + admininfoTableName + ";");
            if (dtAdmin.Rows.Count != 0)
            {
                String fromEmailAddress = dtAdmin.Rows[0]["SendFromEmailAddress"].ToString();
                if (Common_thread_safe.IsValidEmailAddress(fromEmailAddress))
                {
                    String emailToGood = "";
                    String emailToBad = "";
                    string sentCCContacts = "";
                    string sentCCTeacher = "";
                    string districtState = Lic_Specs.CurrentBuildingSpecs().lic_City + " " + Lic_Specs.CurrentBuildingSpecs().lic_State + "  " + Lic_Specs.CurrentBuildingSpecs().lic_Zip;
                    int ClientVersion = Convert.ToInt32(Context.Session["schoolSpecsYear"]);
                    // The year range reads like "2024-2025" for session year 2024 and labels the
                    // log entry.
                    string ClientVersionYearRange = ClientVersion.ToString() + "-" + (ClientVersion + 1).ToString();
                    string[] dateParts = { DateTime.Now.Date.Month.ToString(), "/", DateTime.Now.Date.Day.ToString(), "/", DateTime.Now.Date.Year.ToString() };
                    string dateString = string.Concat(dateParts);
                    String subject = "New Discipline Record";
                    String body = "";
                    Boolean emailIsBodyHtml = true;
                    String EmailReplyTo = txt_reply_to.Text;
                    // The reply-to text is saved as a preference before sending. Page_Load reads
                    // it from there as the default next time.
                    Common.SavePreference("MergeDisciplineReferrals_ReplyTo", Common_thread_safe.StringCleaner(txt_reply_to.Text));

                    // The body is an HTML table. Rows for optional fields are added only when
                    // their placeholder is visible, so the email matches what the form showed.
                    body = "<table><tr><td>This email is to inform you a discipline record has been created for " + lbl_student_name.Text.Trim() + ".  The details are listed below.</td></tr></table><br />" +
                        "<big>Incident Details:</big>" +
                        "<table><tr><td width=\"40\">&nbsp;</td><td>";
                    body = body + "<table cellpadding=\"2\">" +
                    "<tr><td align=\"right\">Problem Behavior</td><td>" + ddl_problem_behavior.SelectedItem.Text + "</td></tr>" +
                    "<tr><td align=\"right\">Date</td><td>" + lbl_incident_date.Text + " " + rad_incident_time.SelectedTime.ToString() + "</td></tr>" +
                    "<tr><td align=\"right\">Behavior Incident Number</td><td>" + txt_behavior_incident_number.Text + "</td></tr>" +
                    "<tr><td align=\"right\">Incident Reporter</td><td>" + txt_referred_by.Text + "</td></tr>";
                    if (ph_incident_location.Visible)
                    {
                        body = body + "<tr><td align=\"right\">Location</td><td>" + ddl_incident_location.SelectedItem.Text + "</td></tr>";
                    }
                    body = body + "<tr><td align=\"right\">Location Detail</td><td>" + txt_location_detail.Text + "</td></tr>";
                    if (ph_pbis_bodily_injury.Visible)
                    {
                        body = body + "<tr><td align=\"right\">Serious Bodily Injury</td><td>" + ((cb_bodily_injury.Checked)? "Yes" : "No") + "</td></tr>";
                    }
                    if (ph_pbis_severity.Visible)
                    {
                        body = body + "<tr><td align=\"right\">Severity</td><td>" + ddl_severity.SelectedItem.Text + "</td></tr>";
                    }
                    // The weapon row is left out only when the selected text is exactly "Not
                    // applicable". Any other text, including an asterisk-prefixed one, is listed.
                    if (!ddl_weapon.SelectedItem.Text.Equals("Not applicable"))
                    {
                        body = body + "<tr><td align=\"right\">Weapon Type</td><td>" + ddl_weapon.SelectedItem.Text + "</td></tr>";
                    }
                    if (ph_pbis_motivation.Visible)
                    {
                        body = body + "<tr><td align=\"right\">Motivation</td><td>" + ddl_motivation.SelectedItem.Text + "</td></tr>";
                    }
                    body = body + "<tr><td align=\"right\">Action 1</td><td>" + ddl_action1.SelectedItem.Text + "</td></tr>";                    
                    if (ph_seclusion_restraint.Visible)
                    {
                        body = body + "<tr><td align=\"right\">Seclusion/Restraint</td><td>" + ddl_seclusion_restraint.SelectedItem.Text + "</td></tr>";
                    }
                    if (ph_expulsion_zero_tolerance.Visible)
                    {
                        body = body + "<tr><td align=\"right\">Expulsion Zero Tolerance</td><td>" + ddl_expulsion_zero_tolerance.SelectedItem.Text + "</td></tr>";
                    }
                    if (ph_unsafe_school_choice.Visible)
                    {
                        body = body + "<tr><td align=\"right\">Unsafe School Choice Offense</td><td>" + ddl_unsafe_choice.SelectedItem.Text + "</td></tr>";
                    }
                    // Removal length and removal date are listed together, both under the single
                    // removal placeholder.
                    if (ph_removal_single_date.Visible)
                    {
                        body = body + "<tr><td align=\"right\">Action 1 Removal Length</td><td>" + txt_removal_length.Text + "</td></tr>" +
                        "<tr><td align=\"right\">Action 1 Removal Date</td><td>" + txt_removal_date.Text + "</td></tr>";
                    }
                    body = body + "<tr><td align=\"right\">Action 2</td><td>" + ddl_action2.SelectedItem.Text + "</td></tr>";
                    body = body + "<tr><td align=\"right\">Comment 1</td><td>" + txt_comment1.Text + "</td></tr>";
                    body = body + "</table>";

                    // Recipients are split between To and CC. Only the Other box feeds To;
                    // advisor, contacts, student and teacher go to CC.
                    MailMessage email = new MailMessage();
                    email.From = new MailAddress(fromEmailAddress, Common.GetSenderDisplayName(Convert.ToInt16(schoolNumber)));

                    string emailTeacher = "";
                    // dtEmailBad gets one row per recipient that could not be used, recording who
                    // it was, the address and why. A final row holds the overall send status, and
                    // the table becomes the results list shown after the merge.
                    DataTable dtEmailBad = new DataTable();
                    DataColumn colData = new DataColumn();

                    colData = new DataColumn();
                    colData.DataType = Type.GetType("System.String");
                    colData.ColumnName = "EmailTo";
                    dtEmailBad.Columns.Add(colData);

                    colData = new DataColumn();
                    colData.DataType = Type.GetType("System.String");
                    colData.ColumnName = "EmailAddress";
                    dtEmailBad.Columns.Add(colData);

                    colData = new DataColumn();
                    colData.DataType = Type.GetType("System.String");
                    colData.ColumnName = "Status";
                    dtEmailBad.Columns.Add(colData);

                    // The advisor is the teacher whose number matches the student's HomeRoom and
                    // whose Email is not blank; only the first such row is used. emailTeacher
                    // keeps that address for the log even when it is rejected as invalid.
                    if (email_Advisor)
                    {
                        string studentsTableName = SqlTableDefinitions.GetAYearTablename("Students");
                        String teachersTableName = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers");
                        string strSQL = "SELECT t.Teacher AS AdvisorName , t.Email FROM " + studentsTableName + " s " +
                                    "JOIN " + teachersTableName + " t ON s.HomeRoom = t.TeacherNumber " +
                                    "WHERE s.StuRefNum = " + studentRefNum + " AND t.Email != '';";
                        DataTable dtGetAdvisor = DataAccess.RunSqlQuerywithDataTable(strSQL);
                        if (dtGetAdvisor.Rows.Count > 0)
                        {
                            string advisorName = dtGetAdvisor.Rows[0]["AdvisorName"].ToString();
                            emailTeacher = dtGetAdvisor.Rows[0]["Email"].ToString();
                            if (Common_thread_safe.IsValidEmailAddress(emailTeacher))
                            {
                                email.CC.Add(emailTeacher);
                            }
                            else
                            {
                                DataRow drBad = dtEmailBad.NewRow();
                                drBad["EmailTo"] = "Advisor: " + advisorName;
                                drBad["EmailAddress"] = emailTeacher;
                                drBad["Status"] = "Invalid Email Address";
                                dtEmailBad.Rows.Add(drBad);
                            }
                        }
                    }
                    // Primary contacts are the StuContactRef links with RecordType 1 for this
                    // student, and each contact has eight email columns. A contact with all eight
                    // blank gets one No Emails row. Otherwise each valid address goes to CC and
                    // sentCCContacts, and each non-blank invalid one gets its own row. For
                    // example, one valid and one malformed address give one CC entry and one bad
                    // row.
                    if (email_PrimaryContact)
                    {
                        //pgr = Primary Guardian
                        string scrTableName = "StuContactRef";
                        string contactsTableName = "Contacts";
                        string strSQL = "SELECT c.FamRefNum , CONCAT(c.FirstName, c.LastName) AS ContactName , Email AS ContactEmail1 , Email2 AS ContactEmail2 , Email3 AS ContactEmail3 , Email4 AS ContactEmail4 , Email5 AS ContactEmail5 , Email6 AS ContactEmail6 , Email7 AS ContactEmail7 , Email8 AS ContactEmail8 " +
                                        "FROM " + contactsTableName + " c " +
                                        "JOIN " + scrTableName + " scr ON c.FamRefNum = scr.FamRefNum " +
                                        "WHERE scr.RecordType = 1 " +
                                        "AND scr.StuRefNum = " + studentRefNum + ";";
                        DataTable dtGetContacts = DataAccess.RunSqlQuerywithDataTable(strSQL);
                        for (int i = 0; i < dtGetContacts.Rows.Count; i++)
                        {
                            String contactName = dtGetContacts.Rows[i]["ContactName"].ToString();
                            String[] contactEmail = { dtGetContacts.Rows[i]["ContactEmail1"].ToString(),
                                                dtGetContacts.Rows[i]["ContactEmail2"].ToString(),
                                                dtGetContacts.Rows[i]["ContactEmail3"].ToString(),
                                                dtGetContacts.Rows[i]["ContactEmail4"].ToString(),
                                                dtGetContacts.Rows[i]["ContactEmail5"].ToString(),
                                                dtGetContacts.Rows[i]["ContactEmail6"].ToString(),
                                                dtGetContacts.Rows[i]["ContactEmail7"].ToString(),
                                                dtGetContacts.Rows[i]["ContactEmail8"].ToString()};

                            if (contactEmail[0].Trim() == "" &&
                                contactEmail[1].Trim() == "" &&
                                contactEmail[2].Trim() == "" &&
                                contactEmail[3].Trim() == "" &&
                                contactEmail[4].Trim() == "" &&
                                contactEmail[5].Trim() == "" &&
                                contactEmail[6].Trim() == "" &&
                                contactEmail[7].Trim() == "")
                            {
                                DataRow drBad = dtEmailBad.NewRow();
                                drBad["EmailTo"] = "Primary Contact: " + contactName;
                                drBad["EmailAddress"] = "";
                                drBad["Status"] = "No Emails.";
                                dtEmailBad.Rows.Add(drBad);
                            }
                            else
                            {
                                for (int j = 0; j <= 7; j++)
                                {
                                    if (Common_thread_safe.IsValidEmailAddress(contactEmail[j].Trim()))
                                    {
                                        email.CC.Add(contactEmail[j].Trim());
                                        // sentCCContacts gathers these addresses with a trailing
                                        // comma after each. The last comma is trimmed before
                                        // logging, so "A,B," becomes "A,B".
                                        sentCCContacts += contactEmail[j].Trim() + ",";
                                    }
                                    else
                                    {
                                        if (contactEmail[j].Trim() != "")
                                        {
                                            DataRow drBad = dtEmailBad.NewRow();
                                            drBad["EmailTo"] = "Primary Contact: " + contactName;
                                            drBad["EmailAddress"] = contactEmail[j].Trim();
                                            drBad["Status"] = "Invalid Email Address";
                                            dtEmailBad.Rows.Add(drBad);
                                        }
                                    }
                                }
                            }
                            
                        }
                    }
                    // The student's own address is the first StuContactRefOther row for the
                    // student number on the form. A student with no row adds neither a recipient
                    // nor an error row.
                    if (email_Student)
                    {
                        //StuConRefOther
                        String contactsTableName = "StuContactRefOther";
                        string strSQL = "SELECT scro.EmailAddress "+
                                        "FROM " + contactsTableName + " scro " +
                                        "WHERE scro.StuRefNum = "+lbl_sturefnum.Text;
                        DataTable dtGetContacts = DataAccess.RunSqlQuerywithDataTable(strSQL);
                        if(dtGetContacts.Rows.Count > 0)
                        {
                            String contactEmail = dtGetContacts.Rows[0]["EmailAddress"].ToString();
                            String contactName = lbl_student_name.Text;
                            if (Common_thread_safe.IsValidEmailAddress(contactEmail))
                            {
                                email.CC.Add(contactEmail);
                            }
                            else
                            {
                                DataRow drBad = dtEmailBad.NewRow();
                                drBad["EmailTo"] = "Advisor: " + contactName;
                                drBad["EmailAddress"] = contactEmail;
                                drBad["Status"] = "Invalid Email Address";
                                dtEmailBad.Rows.Add(drBad);
                            }
                        }
                    }
                    // The Other box may hold several comma-separated addresses. Each trimmed valid
                    // one goes to To and is also collected in emailToBad, which later fills the To
                    // line of the log. Each invalid one gets an error row.
                    if (email_Other)
                    {
                        emailToGood = txt_email_to.Text;
                        if (emailToGood != "")
                        {
                            string[] emailToAddressees = emailToGood.Split(',');
                            for (int i = 0; i < emailToAddressees.Length; i++)
                            {
                                if (Common_thread_safe.IsValidEmailAddress(emailToAddressees[i].Trim()))
                                {
                                    email.To.Add(emailToAddressees[i].Trim());
                                    emailToBad = emailToBad + emailToAddressees[i].Trim() + ",";
                                }
                                else
                                {
                                    DataRow drBad = dtEmailBad.NewRow();
                                    drBad["EmailTo"] = "Other";
                                    drBad["EmailAddress"] = emailToAddressees[i].Trim();
                                    drBad["Status"] = "Invalid Email Address";
                                    dtEmailBad.Rows.Add(drBad);
                                }
                            }
                        }
                    }
                    // The referring teacher's address is the one LoadDisciplineInfo put in
                    // lbl_teacher_email. An empty or invalid address is recorded as a bad row.
                    if (email_Teacher)
                    {
                        sentCCTeacher = lbl_teacher_email.Text.Trim();
                        if (Common_thread_safe.IsValidEmailAddress(sentCCTeacher))
                        {
                            email.CC.Add(sentCCTeacher);
                        }
                        else
                        {
                            DataRow drBad = dtEmailBad.NewRow();
                            drBad["EmailTo"] = "Referring Teacher";
                            drBad["EmailAddress"] = sentCCTeacher;
                            drBad["Status"] = "Invalid Email Address";
                            dtEmailBad.Rows.Add(drBad);
                        }
                    }
                    // An invalid reply-to address is recorded under Email From, and the message is
                    // sent without a Reply-To.
                    if (Common_thread_safe.IsValidEmailAddress(EmailReplyTo))
                    {
                        email.ReplyToList.Add(EmailReplyTo);
                    }
                    else
                    {
                        DataRow drBad = dtEmailBad.NewRow();
                        drBad["EmailTo"] = "Email From";
                        drBad["EmailAddress"] = EmailReplyTo;
                        drBad["Status"] = "Invalid Email Address";
                        dtEmailBad.Rows.Add(drBad);
                    }
                    // The sender's office signature, looked up by the current user's id, is
                    // appended after the HTML table.
                    string emailSignature = Common_thread_safe.GetEmailSignatureOffice(CurrentUserSettings.GetCurrentUserSettings().UserID, conn);
                    string emailBody = body + "\n\n" + emailSignature;
                    email.Subject = subject;
                    email.Body = emailBody;
                    email.IsBodyHtml = emailIsBodyHtml;
                    email.Priority = MailPriority.Normal;
                    string sendError = "";
                    string sendStatus = "";
                    DataRow drError = dtEmailBad.NewRow();
                    // emailsDelivered lists From, then To and CC when each is non-empty, separated
                    // by semicolons. It is the address text shown in the final results row.
                    string emailsDelivered = email.From.ToString() + ";";
                    if (email.To.ToString() != "")
                    {
                        emailsDelivered += email.To.ToString() + ";";
                    }
                    if (email.CC.ToString() != "")
                    {
                        emailsDelivered += email.CC.ToString();
                    }
                    // On failure the error text from SendEmail is shown in an alert and stored as
                    // the status. Either way one summary row is added, so the results table ends
                    // with the send outcome.
                    if (!Common.SendEmail(email, ref sendError))//This is the shared Common function for sending emails.
                    {
                        ScriptManager.RegisterClientScriptBlock(this, this.GetType(), "EmailError", "<script language='javascript'>alert('Email not sent. Error: " + sendError + "'); </script>", false);
                        sendStatus = "Email Error:  " + sendError;
                        drError["EmailTo"] = "Email List:";
                        drError["EmailAddress"] = emailsDelivered;
                        drError["Status"] = sendStatus;

                    }
                    else
                    {
                        ScriptManager.RegisterClientScriptBlock(this, this.GetType(), "EmailSuccess", "<script language='javascript'>alert('Email sent!'); </script>", false);
                        sendStatus = "Email Success";
                        drError["EmailTo"] = "Email List:";
                        drError["EmailAddress"] = emailsDelivered;
                        drError["Status"] = sendStatus;

                    }
                    dtEmailBad.Rows.Add(drError);
                    // Trailing commas are trimmed so the log shows plain comma-separated lists.
                    if(emailToBad != "")
                    {
                        emailToBad = emailToBad.Remove(emailToBad.Length - 1, 1);
                    }
                    if(sentCCContacts != "")
                    {
                        sentCCContacts = sentCCContacts.Remove(sentCCContacts.Length - 1, 1);
                    }
                    // The log entry records the year range, school name and padded number, the
                    // user, each checkbox's label and state, From, Reply-To, subject, the address
                    // lists, the full body and the send status.
                    string resultStatus = "<table><tr><td><b>" + ClientVersionYearRange + " " + schoolName + "(" + schoolNumber.PadLeft(3, '0') + ") Merge Discipline Referral Email sent by user: </b>" + username + ". " +
                        "</td></tr><tr><td><b>" + cb_email_primary_contact.Text + ":  " + "</b>" + cb_email_primary_contact.Checked.ToString() + "</td></tr><tr><td><b>" + cb_email_referring_teacher.Text + ":  " + "</b>" + cb_email_referring_teacher.Checked.ToString() + "</td></tr><tr><td><b>" +
                        cb_email_advisor.Text + ":  " + "</b>" + cb_email_advisor.Checked.ToString() + "</td></tr><tr><td><b>" +
                        cb_email_student.Text + ":  " + "</b>" + cb_email_student.Checked.ToString() + "</td></tr><tr><td><b>" +
                        cb_email_other.Text + ":  " + "</b>" + cb_email_other.Checked.ToString() + "</td></tr><tr><td><b>" + "From:  " + "</b>" + fromEmailAddress + "</td></tr><tr><td><b>" +
                        "Reply To Address:  " + "</b>" + EmailReplyTo + "</td></tr><tr><td><b>" + "Subject:  " + "</b>" + subject + "</td></tr><tr><td><b>" +
                        "To:  " + "</b>" + emailToBad + "</td></tr><tr><td><b>" +
                        "Cc:  " + "</b>" + sentCCTeacher + ";" + emailTeacher + "</td></tr><tr><td><b>" +
                        "Bcc:  " + "</b>" + sentCCContacts + "</td></tr><tr><td><b>" +
                        "Body:  " + "</b>" + emailBody + "</td></tr><tr><td><b>" +
                        "Status:  " + "</b>" + sendStatus + "</td></tr></table>";
                    // The entry goes to the external communication detail log with the padded
                    // school number and year range. The numeric arguments are passed as they
                    // stand.
                    SqlGenericFunctions.WriteToExternalCommunicationDetailLogTable(1, schoolNumber.PadLeft(3, '0'), ClientVersionYearRange, resultStatus, 6, username);
                    // When requested, a communication row is linked to the new discipline row
                    // through autoSequenceID. It reuses the converted incident date-time and the
                    // quoted reporter name as its date and reporting person.
                    if (cb_communication_record.Checked)
                    {
                        //Insert discipline log to student file here.
                        DataAccess.RunNonQueryTransaction("INSERT INTO " + communicationTableName + " (StuRefNum, DateAndTime, ReportingPerson, " +
                                                                    "Reason, `Action`, Detail, DisciplineID , UpdateDate) " +
                                                             "VALUES (" + studentRefNum + " , " + incidentDateTime + " , " + dateTimeCreated + " , '" +
                                                                subject + "' , 'Email Sent Status:  " + Common_thread_safe.StringCleaner(sendStatus) + "' , '" +
                                                                Common_thread_safe.StringCleaner("To:  " + emailToBad + "  Cc:  " + sentCCTeacher + ";" + emailTeacher +
                                                                "  Bcc:  " + sentCCContacts) + "' , "
                                                                + autoSequenceID + " , NOW()); ");
                    }
                    //END EMAIL LOGIC
                    rpt_emails.DataSource = dtEmailBad;
                    // The results table replaces the merge form: ph_merge is hidden, ph_emails is
                    // shown, and the referral list is reloaded.
                    rpt_emails.DataBind();
                    ph_merge.Visible = false;
                    ph_emails.Visible = true;
                    LoadDisciplineReferrals();
                    
                    // The selection is cleared after the reload. LoadDisciplineInfo is not called
                    // here, so the form keeps its last contents behind the results panel.
                    lbox_students.SelectedIndex = -1;
                    update_panel_main.Update();
                }
                else
                {
                    // With an invalid sender address the merge still stands but no email is sent.
                    // The form moves on to the next pending referral.
                    ScriptManager.RegisterClientScriptBlock(this, this.GetType(), "alertScript", "<script language='javascript'>alert('Your school currently does not have a SMS gateway defined, email not sent.'); </script>", false);
                    LoadDisciplineReferrals();
                    LoadDisciplineInfo();
                }
            }
        }
        else
        {
            // Without any email option the merge is complete, and the form moves on to the next
            // pending referral.
            LoadDisciplineReferrals();
            LoadDisciplineInfo();
        }
    }

    /// <summary>
    /// Handles a choice in the behavior incident number list. "-1" (Get New Incident ID) allocates
    /// a new number, a positive value reuses an existing incident, and an empty value (Not
    /// Specified) clears the number and unlocks the reporter box. In state-reportable states, a
    /// perpetrator record outside IA must pass each check in turn. The first failing check shows an
    /// alert and puts the list back on Not Specified.
    /// </summary>
    protected void ddl_behavior_incident_number_SelectedIndexChanged(object sender, System.EventArgs e)
    {
        System.Web.UI.WebControls.DropDownList ddl = (System.Web.UI.WebControls.DropDownList)sender;
        string behavior = ddl.SelectedItem.Value;
        // A ddl_perpetrator_or_victim value of "P" marks a perpetrator record, and only those
        // records face the state-reportable checks below.
        string student = ddl_perpetrator_or_victim.SelectedValue;
        string problemBehavior = ddl_problem_behavior.SelectedValue;
        string action1 = ddl_action1.SelectedValue;
        string removalDate = txt_removal_date.Text;
        string removalLength = txt_removal_length.Text;
        string schoolState = Lic_Specs.GetABuildingSpecsByIndex(0).lic_State;
        if (Utilities.IsStateReportableState(schoolState))
        {
            // Checks run in a fixed order: problem behavior, Action 1, removal date, then removal
            // length. Only the first failure is reported; for example, a reportable behavior and
            // action with no removal date gets only the date alert.
            if (behavior == "-1")
            {
                //new incident id selected, verify another one can be generated
                if (!Discipline.IsStateReportableDisciplineProblemBehavior(problemBehavior, schoolState) && student == "P" && schoolState != "IA")
                {
                    ScriptManager.RegisterClientScriptBlock(this, this.GetType(), "notStateReportableBehavior", "<script language='javascript'>alert('Incident IDs are only assigned for state-reportable discipline incidents. Please select a state-reportable Problem Behavior.  State-reportable problem behaviors are marked with an asterisk.'); </script>", false);
                    ddl.SelectedIndex = 0;
                }
                else if (!Discipline.IsStateReportableDisciplineAction(action1, schoolState) && student == "P" && schoolState != "IA")
                {
                    ScriptManager.RegisterClientScriptBlock(this, this.GetType(), "notStateReportableAction", "<script language='javascript'>alert('Incident IDs are only assigned for state-reportable discipline incidents. Please select a state-reportable Action 1.  State-reportable actions are marked with an asterisk.'); </script>", false);
                    ddl.SelectedIndex = 0;
                }
                else if ((string.IsNullOrEmpty(removalDate.Trim()) && student == "P" && schoolState != "IA"))
                {
                    ScriptManager.RegisterClientScriptBlock(this, this.GetType(), "perpNeedsActionDate", "<script language='javascript'>alert('Incident IDs are only assigned for state-reportable discipline incidents. Please enter an Action Assigned Date for Action 1 if you want to make this record state-reportable.'); </script>", false);
                    ddl.SelectedIndex = 0;
                }
                else if (string.IsNullOrEmpty(removalLength.Trim()) && student == "P" && schoolState != "IA")
                {
                    ScriptManager.RegisterClientScriptBlock(this, this.GetType(), "perpNeedsActionDate", "<script language='javascript'>alert('Incident IDs are only assigned for state-reportable discipline incidents. Please enter a Removal Length for Action 1 if you want to make this record state-reportable.'); </script>", false);
                    ddl.SelectedIndex = 0;
                }
                else
                {
                    //succeeded. Get an unused Behavior Incident number and fill in.
                    short dist_yr_asof_fall = Convert.ToInt16(Context.Session["schoolSpecsYear"]);
                    MySqlConnection conn = new MySqlConnection(DataAccess.ConnectionString());
                    // Two numbers are drawn. The one without a state argument fills the text box,
                    // and the one for this state becomes a new list item. The new item's text
                    // joins that number with the incident date, time, student name and, for
                    // perpetrators, the behavior code. It is selected at the index it was appended
                    // at.
                    string newBehaviorIncidentId = Discipline.GetNextAvailableBehaviorIncidentNumber(conn, dist_yr_asof_fall);
                    txt_behavior_incident_number.Text = newBehaviorIncidentId;
                    string newBehaviorIncidentNumberThisState = Discipline.GetNextAvailableBehaviorIncidentNumber(conn, dist_yr_asof_fall, schoolState);
                    //Add it to the list of incidents so part 2 can get its value and autofill as neessary.
                    int newListIndex = ddl_behavior_incident_number.Items.Count;
                    ddl_behavior_incident_number.Items.Add(new ListItem(newBehaviorIncidentNumberThisState + " " + txt_incident_date.Text + " " + txt_incident_time.Text + " " + lbl_student_name.Text + " " + (student == "P" ? problemBehavior : ""), newBehaviorIncidentNumberThisState));
                    ddl_behavior_incident_number.SelectedIndex = newListIndex;
                }
            }
            else if (!string.IsNullOrEmpty(behavior))
            {
                //old incident id selected, drop autofill data
                if (Convert.ToInt32(behavior) > 0)
                {
                    //find if the incidentdate selected matches the incidentdate of this form.
                    string formIncidentDate = txt_incident_date.Text;
                    // Reusing an existing incident first requires its date, read from the item
                    // text, to match the form's incident date. It then goes through the same
                    // reportable checks as a new number.
                    if (!Discipline.IncidentDateMatchesDisciplineRecordDate(ddl.SelectedItem.Text, formIncidentDate))
                    {
                        ScriptManager.RegisterClientScriptBlock(this, this.GetType(), "datesDontMatch", "<script language='javascript'>alert('Date of incident selected is different from the date of this discipline record.'); </script>", false);
                        ddl.SelectedIndex = 0;
                    }
                    else if (!Discipline.IsStateReportableDisciplineProblemBehavior(problemBehavior, schoolState) && student == "P" && schoolState != "IA")
                    {
                        ScriptManager.RegisterClientScriptBlock(this, this.GetType(), "notStateReportableBehavior", "<script language='javascript'>alert('Incident IDs are only assigned for state-reportable discipline incidents. Please select a state-reportable Problem Behavior.  State-reportable problem behaviors are marked with an asterisk.'); </script>", false);
                        ddl.SelectedIndex = 0;
                    }
                    else if (!Discipline.IsStateReportableDisciplineAction(action1, schoolState) && student == "P" && schoolState != "IA")
                    {
                        ScriptManager.RegisterClientScriptBlock(this, this.GetType(), "notStateReportableAction", "<script language='javascript'>alert('Incident IDs are only assigned for state-reportable discipline incidents. Please select a state-reportable Action 1.  State-reportable actions are marked with an asterisk.'); </script>", false);
                        ddl.SelectedIndex = 0;
                    }
                    else if ((string.IsNullOrEmpty(removalDate.Trim()) && student == "P" && schoolState != "IA"))
                    {
                        ScriptManager.RegisterClientScriptBlock(this, this.GetType(), "perpNeedsActionDate", "<script language='javascript'>alert('Incident IDs are only assigned for state-reportable discipline incidents. Please enter an Action Assigned Date for Action 1 if you want to make this record state-reportable.'); </script>", false);
                        ddl.SelectedIndex = 0;
                    }
                    else if (string.IsNullOrEmpty(removalLength.Trim()) && student == "P" && schoolState != "IA")
                    {
                        ScriptManager.RegisterClientScriptBlock(this, this.GetType(), "perpNeedsActionDate", "<script language='javascript'>alert('Incident IDs are only assigned for state-reportable discipline incidents. Please enter a Removal Length for Action 1 if you want to make this record state-reportable.'); </script>", false);
                        ddl.SelectedIndex = 0;
                    }
                    else
                    {
                        //fill in the behaviorIncidentNumber
                        txt_behavior_incident_number.Text = behavior;
                    }
                }
            }
            else//Empty value is an option. This will enable a user to wipe out autofill data.
            {
                // Clearing the number also unlocks txt_referred_by and clears the teacher combo
                // box, undoing the lock that wc_teachers_SelectedIndexChanged sets.
                txt_behavior_incident_number.Text = "";
                txt_referred_by.Enabled = true;
                txt_referred_by.BackColor = System.Drawing.Color.White;
                wc_teachers.SelectedIndex = -1;
                wc_teachers.Text = "";
            }
        }
        else
        {
            //EXCEPT FOR IOWA we still need to auto-fill the Behavior Number field if it's one that's already in use.
            if (Convert.ToInt32(behavior) > 0)
            {
                //find if the incidentdate selected matches the incidentdate of this form.
                string formIncidentDate = txt_incident_date.Text;
                // Outside state-reportable states, only this date check guards reuse of an
                // existing number. Values of 0 or below draw a new number instead.
                if (!Discipline.IncidentDateMatchesDisciplineRecordDate(ddl.SelectedItem.Text, formIncidentDate))
                {
                    ScriptManager.RegisterClientScriptBlock(this, this.GetType(), "datesDontMatch", "<script language='javascript'>alert('Date of incident selected is different from the date of this discipline record.'); </script>", false);
                    ddl.SelectedIndex = 0;
                }
                else//fill in the behaviorIncidentNumber
                {
                    txt_behavior_incident_number.Text = behavior;
                }
            }
            else //either 0 or -1. Either way we're getting a new number
            {
                // Same two-number allocation as the state-reportable branch, but without the
                // reportable checks.
                short dist_yr_asof_fall = Convert.ToInt16(Context.Session["schoolSpecsYear"]);
                MySqlConnection conn = new MySqlConnection(DataAccess.ConnectionString());
                string newBehaviorIncidentId = Discipline.GetNextAvailableBehaviorIncidentNumber(conn, dist_yr_asof_fall);
                txt_behavior_incident_number.Text = newBehaviorIncidentId;
                string newBehaviorIncidentNumberThisState = Discipline.GetNextAvailableBehaviorIncidentNumber(conn, dist_yr_asof_fall, schoolState);
                //Add it to the list of incidents so part 2 can get its value and autofill as neessary.
                int newListIndex = ddl_behavior_incident_number.Items.Count;
                ddl_behavior_incident_number.Items.Add(new ListItem(newBehaviorIncidentNumberThisState + " " + txt_incident_date.Text + " " + txt_incident_time.Text + " " + lbl_student_name.Text + " " + (student == "P" ? problemBehavior : ""), newBehaviorIncidentNumberThisState));
                ddl_behavior_incident_number.SelectedIndex = newListIndex;
            }
        }
    }

    /// <summary>
    /// Fills the given list with one entry per existing behavior incident number in this building's
    /// discipline table, newest first, in district time, e.g. "&lt;number&gt; 03/05/24 14:30
    /// &lt;reporter&gt;". Binding errors are swallowed so the list still gets its fixed items.
    /// Inserting both fixed items at index 0 in turn leaves Not Specified first, then Get New
    /// Incident ID, then the incidents. These match the "" and "-1" values the change handler
    /// tests.
    /// </summary>
    protected void LoadBehaviorIncidents(System.Web.UI.WebControls.DropDownList ddl)
    {
        string disciplineTableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("Discipline");
        string studentsTableName = SqlTableDefinitions.GetAYearTablename("Students");
        //Get the year
        short year_as_of_fall = Convert.ToInt16(Context.Session["schoolSpecsYear"]);
        string systemTimeZoneDefault = ConfigurationManager.AppSettings["SystemTimeZoneDefault"].ToString();
        //The state 
        string schoolState = Lic_Specs.GetABuildingSpecsByIndex(0).lic_State.ToString();

        string optionalJoinTableName = "";
        string optionalJoinVId = "";
        string optionalJoinVText = "";
        string behaviorTableName = "";
        string behaviorIdWhere = "";
        string behaviorOrderBy = "";
        Discipline.GetBehaviorTableAndFieldNames(schoolState, year_as_of_fall, ref behaviorTableName, ref behaviorIdWhere, ref behaviorOrderBy,
                        ref optionalJoinTableName, ref optionalJoinVId, ref optionalJoinVText);

        // Rows with a blank incident number are excluded. GROUP BY folds several discipline rows
        // that share a number into a single entry.
        string getListQuery = "SELECT d.BehaviorIncidentNumber , d.ReportingPerson , DATE_FORMAT(CONVERT_TZ(d.DateAndTime, '" + systemTimeZoneDefault + "', '" + pDistrictTimeZoneValue + "'), '%Y/%m/%d %H:%i') AS IncidentDateAndTime , CONCAT(d.BehaviorIncidentNumber, ' ', DATE_FORMAT(CONVERT_TZ(d.DateAndTime, '" + systemTimeZoneDefault + "', '" + pDistrictTimeZoneValue + "'), '%m/%d/%y %H:%i'), ' ', d.ReportingPerson) AS Description  " +
                                "FROM " + disciplineTableName + " d  " +
                                "JOIN " + studentsTableName + " s  " +
                                    "ON s.StuRefNum = d.StuRefNum  " +
                                "LEFT JOIN " + behaviorTableName + " b  " +
                                    "ON b." + behaviorIdWhere + " = d.ViolationCode " + optionalJoinVId + 
                                " WHERE d.BehaviorIncidentNumber != ''  " +
                                "GROUP BY d.BehaviorIncidentNumber  " +
                                "ORDER BY d.DateAndTime DESC;";
        DataTable dtIncidents = DataAccess.RunSqlQuerywithDataTable(getListQuery);
        ddl.DataTextField = "Description";
        ddl.DataValueField = "BehaviorIncidentNumber";
        ddl.DataSource = dtIncidents;
        try
        {
            ddl.DataBind();
        }
        catch (Exception)
        {
        }
        ddl.Items.Insert(0, new ListItem("Get New Incident ID", "-1"));
        ddl.Items.Insert(0, new ListItem("Not Specified", ""));
    }

    /// <summary>
    /// Binds the static severity list and selects the item whose numeric code equals the stored
    /// value. With no match, the first item stays selected.
    /// </summary>
    protected void LoadSeverityList(int stuValueFromDB)
    {
        //These values identify the current school and state of the user
        string stateCodesTableName = "static_discipline_severity";
        DataTable dtSeverity =
            DataAccess.RunSqlQuerywithDataTable("SELECT SeverityCode AS dvalue , SeverityType AS dtext "
                                    + "FROM " + stateCodesTableName + ";");

        ddl_severity.DataTextField = "dtext";
        ddl_severity.DataValueField = "dvalue";
        ddl_severity.DataSource = dtSeverity;
        ddl_severity.DataBind();

        // Item values are compared as 16-bit integers, so every value in the list must be numeric
        // text.
        for (int i = 0; i < ddl_severity.Items.Count; i++)
        {
            if (Convert.ToInt16(ddl_severity.Items[i].Value) == stuValueFromDB)
            {
                ddl_severity.Items[i].Selected = true;
            }
        }

    }

    /// <summary>
    /// Chooses the state's default weapon code, then binds the weapon list from one of two sources.
    /// NE from 2023 on uses RalvoBexControls descriptors for the year; every other case uses the
    /// state weapon table from GetWeaponsTableAndFieldNames. For MN from 2025 the list is enabled
    /// only while the problem behavior is "3031", the same rule
    /// ddl_problem_behavior_SelectedIndexChanged applies.
    /// </summary>
    protected void LoadWeaponTypeList(string state, int school_year_as_of_fall)
    {
        // weapon type: "N" is the default, except Ralsavio from 2025 ("0")
        // and Nebraska from 2022, where there is no applicable code.
        string defaultWeaponIdForState = "";
        switch (state)
        {
            case "IA":
                defaultWeaponIdForState = "N";
                break;
            case "MN":
                if (school_year_as_of_fall >= 2025)
                {
                    defaultWeaponIdForState = "0";
                }
                else
                {
                    defaultWeaponIdForState = "N";
                }
                break;
            case "NE":
                if (school_year_as_of_fall < 2022)
                {
                    defaultWeaponIdForState = "N";
                }
                else
                {
                    defaultWeaponIdForState = "";
                }
                break;
            case "WI":
            default:
                defaultWeaponIdForState = "N";
                break;
        }

        string stateCodesTableName = "";
        string codeFieldName = "";
        string descriptionFieldName = "";
        string whereStatement = "";
        DataTable dtWeaponType = new DataTable();

        // NE in 2022 takes this table path with an empty default, while NE in 2023 or later takes
        // the descriptor path.
        if(!(state == "NE" && school_year_as_of_fall >= 2023))
        {
            Discipline.GetWeaponsTableAndFieldNames(state, school_year_as_of_fall, ref stateCodesTableName, 
                                        ref codeFieldName, ref descriptionFieldName, ref whereStatement);
            // Every weapon except the default code gets a leading asterisk. With default "N", the
            // row for N shows its plain description and all others show "*" plus their
            // description.
            dtWeaponType =
                DataAccess.RunSqlQuerywithDataTable("SELECT " + codeFieldName + " as dvalue , " +
                                        "(CASE WHEN " + codeFieldName + " = '" + defaultWeaponIdForState + "' THEN " + descriptionFieldName + " ELSE (CONCAT('*', " + descriptionFieldName + ")) END) AS dtext " +
                                        "FROM " + stateCodesTableName + " " + whereStatement + ";");

            ddl_weapon.DataTextField = "dtext";
            ddl_weapon.DataValueField = "dvalue";
            ddl_weapon.DataSource = dtWeaponType;
            ddl_weapon.DataBind();
            ddl_weapon.SelectedValue = defaultWeaponIdForState;
        }
        else
        {
            ddl_weapon.Items.Clear();
            //needs formatting per RALVOBEX standards (eg. 2122 for school year 2021-2022)
            string dist_yr_formatted = String.Format("{0:00}{1:00}", (school_year_as_of_fall % 100) , ((school_year_as_of_fall + 1) % 100));
            MySqlConnection conn = new MySqlConnection(DataAccess.ConnectionString());
            RenteRio.RalvoBexControls.LoadDescriptorDDL(ddl_weapon, 
                                                            "WeaponDescriptors", 
                                                            dist_yr_formatted, 
                                                            conn, 
                                                            null, 
                                                            "LongerShortDescription", 
                                                            "codeValue",
                                                            "-");
            // If the default code is not among the descriptors, the setter throws and the catch
            // falls back to the empty value.
            try
            {
                ddl_weapon.DataBind();
                ddl_weapon.SelectedValue = defaultWeaponIdForState;
            }
            catch
            {
                //weapon is related to incident (previously named violations), not optional, so it has to be selected somehow.
                ddl_weapon.SelectedValue = "";
            }
            
        }
        if (state == "MN" && school_year_as_of_fall >= 2025)
        {
            ddl_weapon.Enabled = ddl_problem_behavior.SelectedValue == "3031";
        }
    }

    /// <summary>
    /// Same pattern as LoadSeverityList for the static motivation table: bind all rows, then select
    /// the item matching the stored code.
    /// </summary>
    protected void LoadMotivationList(int stuValueFromDB)
    {
        //These values identify the current school and state of the user
        string stateCodesTableName = "static_discipline_motiviation";
        DataTable dtMotivation =
            DataAccess.RunSqlQuerywithDataTable("SELECT MotivationCode AS dvalue , MotivationType AS dtext " +
                                  "FROM " + stateCodesTableName + "; ");

        ddl_motivation.DataTextField = "dtext";
        ddl_motivation.DataValueField = "dvalue";
        ddl_motivation.DataSource = dtMotivation;
        ddl_motivation.DataBind();

        for (int i = 0; i < ddl_motivation.Items.Count; i++)
        {
            if (Convert.ToInt16(ddl_motivation.Items[i].Value) == stuValueFromDB)
            {
                ddl_motivation.Items[i].Selected = true;
            }
        }

    }

    /// <summary>
    /// Binds the static seclusion/restraint list with no preselection. The query has no ORDER BY,
    /// so the first item is whichever row the database returns first.
    /// </summary>
    protected void LoadSeclusionRestraintList()
    {
        //These values identify the current school and state of the user
        string stateCodesTableName = "static_discipline_seclusion_restraint_type";
        DataTable dtIncL =
            DataAccess.RunSqlQuerywithDataTable("SELECT SeclusionRestraintCode AS dvalue , SeclusionRestraintType AS dtext "
                                    + "FROM " + stateCodesTableName + ";");

        ddl_seclusion_restraint.DataTextField = "dtext";
        ddl_seclusion_restraint.DataValueField = "dvalue";
        ddl_seclusion_restraint.DataSource = dtIncL;
        ddl_seclusion_restraint.DataBind();
    }

    /// <summary>
    /// FIND_IN_SET ranks each code by its position in the given list, so the listed codes appear in
    /// that order. Codes not in the list rank 0 and sort ahead of them.
    /// </summary>
    protected void LoadExpulsionZeroToleranceList()
    {
        string stateCodesTableName = "static_discipline_expulsion_zero_tolerance_type";
        DataTable dtExp =
            DataAccess.RunSqlQuerywithDataTable("SELECT ExpulsionCode AS dvalue , ExpulsionType AS dtext " +
                                                "FROM " + stateCodesTableName + " ORDER BY FIND_IN_SET(ExpulsionCode,\"99,0,1\");");

        ddl_expulsion_zero_tolerance.DataTextField = "dtext";
        ddl_expulsion_zero_tolerance.DataValueField = "dvalue";
        ddl_expulsion_zero_tolerance.DataSource = dtExp;
        ddl_expulsion_zero_tolerance.DataBind();
    }

    /// <summary>
    /// Binds the state- and year-specific location list sorted by text, then selects the stored
    /// location code.
    /// </summary>
    protected void LoadIncidentLocationList(int stuValueFromDB)
    {
        short year_as_of_fall = Convert.ToInt16(Context.Session["schoolSpecsYear"]);
        string schoolState = Lic_Specs.GetABuildingSpecsByIndex(0).lic_State.ToString();

        string locationsTableName = "";
        string locationsIdWhere = "";
        string locationsText = "";
        Discipline.GetLocationsTableAndFieldNames(schoolState, year_as_of_fall, ref locationsTableName, ref locationsIdWhere, ref locationsText);

        DataTable dtIncL =
            DataAccess.RunSqlQuerywithDataTable("SELECT " + locationsIdWhere + " AS dvalue , " + locationsText + " AS dtext "
                                    + "FROM " + locationsTableName + " ORDER BY dtext;");

        ddl_incident_location.DataTextField = "dtext";
        ddl_incident_location.DataValueField = "dvalue";
        ddl_incident_location.DataSource = dtIncL;
        ddl_incident_location.DataBind();

        for (int i = 0; i < ddl_incident_location.Items.Count; i++)
        {
            if (Convert.ToInt16(ddl_incident_location.Items[i].Value) == stuValueFromDB)
            {
                ddl_incident_location.Items[i].Selected = true;
            }
        }

    }

    /// <summary>
    /// Builds the problem behavior list as a union of the state behavior table (SortOrder 1) and
    /// the school's non-blank violations (SortOrder 2). Every state item therefore sorts ahead of
    /// every school item, and each group is alphabetical by text. State items are marked with an
    /// asterisk except code 1000 (IA and other states) or code 0 (WI, NE, and MN from 2025). For IA
    /// the mark is "* " plus the state code, as in "* X - T".
    /// </summary>
    protected void LoadBehaviorList(System.Web.UI.WebControls.DropDownList ddl, int violation_code)
    {
        string conqTableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("Violations");
        string mergedDisRefTableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("IncomingDisciplineReferrals");
        string disciplineTableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("Discipline");
        //Get the year
        short year_as_of_fall = Convert.ToInt16(Context.Session["schoolSpecsYear"]);
        //The state 
        string schoolState = Lic_Specs.GetABuildingSpecsByIndex(0).lic_State.ToString();

        string optionalJoinTableName = "";
        string optionalJoinVId = "";
        string optionalJoinVText = "";
        string behaviorTableName = "";
        string behaviorIdWhere = "";
        string behaviorOrderBy = "";
        Discipline.GetBehaviorTableAndFieldNames(schoolState, year_as_of_fall, ref behaviorTableName, ref behaviorIdWhere, ref behaviorOrderBy,
                        ref optionalJoinTableName, ref optionalJoinVId, ref optionalJoinVText);

        string query = "SELECT BehaviorCode AS Vvalue ";
        if(schoolState == "IA")
        {
            query = query + ", (CASE WHEN BehaviorCode = 1000 THEN BehaviorType ELSE (CONCAT('* ', StateCode, ' - ', BehaviorType)) END) AS Vtext ";
        }
        else if(schoolState == "WI")
        {
            query = query + ", (CASE WHEN BehaviorCode = 0 THEN BehaviorDescription ELSE (CONCAT('*', BehaviorDescription)) END) AS Vtext ";
        }
        else if (schoolState == "NE")
        {
            query = query + ", (CASE WHEN BehaviorCode = 0 THEN BehaviorDescription ELSE (CONCAT('*', BehaviorDescription)) END) AS Vtext ";
        }
        else if (schoolState == "MN" && year_as_of_fall >= 2025)
        {
            query = query + ", (CASE WHEN BehaviorCode = 0 THEN BehaviorDescription ELSE (CONCAT('*', BehaviorDescription)) END) AS Vtext ";
        }
        else
        {
            query = query + ", (CASE WHEN BehaviorCode = 1000 THEN BehaviorType ELSE (CONCAT('*', BehaviorType)) END) AS Vtext ";
        }
        //Order By, Not Specified then state words then user codes.
        query = query + ", 1 AS SortOrder FROM " + behaviorTableName + " " + optionalJoinTableName + "UNION " +
            "SELECT ViolationNumber AS Vvalue , Violation AS Vtext , 2 AS SortOrder  FROM " + conqTableName + 
            " WHERE Violation <> '' ORDER BY SortOrder, Vtext;";

        DataTable dtPB =
            DataAccess.RunSqlQuerywithDataTable(query);
            


        ddl.DataTextField = "Vtext";
        ddl.DataValueField = "Vvalue";
        ddl.DataSource = dtPB;
        ddl.DataBind();

        // Only the first matching value is selected. If a state code and a school violation number
        // were equal, both rows would remain and the one earlier in sort order would be chosen.
        for (int i = 0; i < ddl.Items.Count; i++)
        {
            if (Convert.ToInt16(ddl.Items[i].Value) == violation_code)
            {
                ddl.Items[i].Selected = true;
                break;
            }
        }
    }

    /// <summary>
    /// Builds the action list from the state action table and the school's non-blank consequences.
    /// It binds the list to ddl_action1 or ddl_action2 according to action_number and selects the
    /// stored code. For IA, codes 1001 to 1006 show "** " plus state code and type, code 0 shows
    /// its plain type, and the rest show "* " plus state code and type. Other states mark every
    /// nonzero state action with "*".
    /// </summary>
    protected void LoadConsequencesList(int stuValueFromDB, int action_number)
    {
        string conqTableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("Consequences");
        //Get the year
        short year_as_of_fall = Convert.ToInt16(Context.Session["schoolSpecsYear"]);
        //The state 
        string schoolState = Lic_Specs.GetABuildingSpecsByIndex(0).lic_State.ToString();

        string actionsTableName = "";
        string actionsIdWhere = "";
        string actionsText = "";
        string actionsTextShort = "";
        string actionsOrderBy = "";
        Discipline.GetActionTableAndFieldNames(schoolState, year_as_of_fall, ref actionsTableName, ref actionsIdWhere, ref actionsText,
                                ref actionsTextShort, ref actionsOrderBy);

        string query = "SELECT ActionCode AS dvalue ";
        if(schoolState == "IA")
        {
            query = query + ", (CASE WHEN ActionCode IN (1001,1002,1003,1004,1005,1006) THEN (CONCAT('** ', StateCode, ' - ', ActionType)) ";
            query = query + "WHEN ActionCode = 0 THEN ActionType ELSE (CONCAT('* ', StateCode, ' - ', ActionType)) END) AS dtext ";
        }
        else if (schoolState == "WI")
        {
            query = query + ", (CASE WHEN ActionCode = 0 THEN ActionDescription ELSE (CONCAT('*', ActionDescription)) END) AS dtext ";
        }
        else if (schoolState == "NE")
        {
            query = query + ", (CASE WHEN ActionCode = 0 THEN ActionDescription ELSE (CONCAT('*', ActionDescription)) END) AS dtext ";
        }
        else if (schoolState == "MN" && year_as_of_fall >= 2025)
        {
            query = query + ", (CASE WHEN ActionCode = 0 THEN ActionDescription ELSE (CONCAT('*', ActionDescription)) END) AS dtext ";
        }
        else
        {
            query = query + ", (CASE WHEN ActionCode = 0 THEN ActionType ELSE (CONCAT('*', ActionType)) END) AS dtext ";
        }
        //Order By, Not Specified then state words then user codes.
        query = query + ", 1 AS SortOrder FROM " + actionsTableName + " " + actionsTextShort + "UNION " +
            "SELECT ConsequenceNumber AS dvalue , Consequence AS dtext , 1 AS SortOrder  FROM " + conqTableName + " " +
            "WHERE Consequence <> '' ORDER BY SortOrder, dtext;";


        DataTable dtConsequences =
            DataAccess.RunSqlQuerywithDataTable(query);
            
        // An action_number other than 1 or 2 runs the query but binds nothing.
        if (action_number == 1)
        {
            ddl_action1.DataTextField = "dtext";
            ddl_action1.DataValueField = "dvalue";
            ddl_action1.DataSource = dtConsequences;
            ddl_action1.DataBind();
            for (int i = 0; i < ddl_action1.Items.Count; i++)
            {
                if (Convert.ToInt16(ddl_action1.Items[i].Value) == stuValueFromDB)
                {
                    ddl_action1.Items[i].Selected = true;
                }
            }
        }
        if (action_number == 2)
        {
            ddl_action2.DataTextField = "dtext";
            ddl_action2.DataValueField = "dvalue";
            ddl_action2.DataSource = dtConsequences;
            ddl_action2.DataBind();
            for (int i = 0; i < ddl_action2.Items.Count; i++)
            {
                if (Convert.ToInt16(ddl_action2.Items[i].Value) == stuValueFromDB)
                {
                    ddl_action2.Items[i].Selected = true;
                }
            }
        }
    }
    /// <summary>
    /// Keeps the email inputs in step with the checkboxes. Any checked option enables the reply-to
    /// box and the communication-record option, and only Other enables the To box. Unchecking
    /// everything disables all of them, clears the To text and unchecks the communication record.
    /// </summary>
    protected void ManageEmailControls(object sender, EventArgs e)
    {
        if (cb_email_other.Checked || cb_email_primary_contact.Checked || cb_email_referring_teacher.Checked || cb_email_advisor.Checked || cb_email_student.Checked)
        {
            txt_reply_to.CssClass = "textbox";
            txt_reply_to.Enabled = true;

            if (cb_email_other.Checked)
            {
                txt_email_to.CssClass = "textbox";
                txt_email_to.Enabled = true;
            }
            else
            {
                txt_email_to.CssClass = "textbox_readonly";
                txt_email_to.Enabled = false;
                txt_email_to.Text = "";
            }
            cb_communication_record.Enabled = true;
        }
        else
        {

            txt_reply_to.CssClass = "textbox_readonly";
            txt_reply_to.Enabled = false;

            txt_email_to.CssClass = "textbox_readonly";
            txt_email_to.Enabled = false;
            txt_email_to.Text = "";
            cb_communication_record.Enabled = false;
            cb_communication_record.Checked = false;
        }
    }

    /// <summary>
    /// Shows the student's finished discipline history grouped by violation text, most frequent
    /// first. The Violation column is a correlated subquery that looks up each row's code in the
    /// state behavior table and in the school's violations. Rows whose codes resolve to the same
    /// text are counted together.
    /// </summary>
    protected void GetViolationTotals(string StuRefNum)
    {
        string studentsTableName = SqlTableDefinitions.GetAYearTablename("Students");
        string disciplineTableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("Discipline");
        string conqTableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("Consequences");
        string violationsTableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("Violations");
        //Get the year
        short year_as_of_fall = Convert.ToInt16(Context.Session["schoolSpecsYear"]);
        //The state 
        string schoolState = Lic_Specs.GetABuildingSpecsByIndex(0).lic_State.ToString();

        string optionalJoinTableName = "";
        string optionalJoinVId = "";
        string optionalJoinVText = "";
        string behaviorTableName = "";
        string behaviorIdWhere = "";
        string behaviorOrderBy = "";
        Discipline.GetBehaviorTableAndFieldNames(schoolState, year_as_of_fall, ref behaviorTableName, ref behaviorIdWhere, ref behaviorOrderBy,
                        ref optionalJoinTableName, ref optionalJoinVId, ref optionalJoinVText);

        string joinToViolationTables = ", (SELECT " + behaviorOrderBy +
                " AS BehaviorType FROM " + behaviorTableName + " WHERE " + behaviorIdWhere + " = d.ViolationCode " +
                optionalJoinVId + " UNION " +
                "SELECT Violation FROM " + violationsTableName + " WHERE ViolationNumber=d.ViolationCode) AS Violation ";

        DataTable dtViolations =
            DataAccess.RunSqlQuerywithDataTable("SELECT s.StuRefNum , COUNT(s.StuRefNum) AS ViolationTotal "
                                                    + joinToViolationTables
                                                    + ", DATE_FORMAT(d.DateAndTime, '%m/%d/%Y') AS Violation_Date "
                                                    + "FROM " + studentsTableName + " s "
                                                    + "JOIN " + disciplineTableName + " d "
                                                    + "ON s.StuRefNum = d.StuRefNum "
                                                    + "WHERE s.StuRefNum = " + StuRefNum + " "
                                                    + "AND d.IsFinished = 1 "
                                                    + "GROUP BY s.StuRefNum, Violation "
                                                    + "ORDER BY ViolationTotal DESC;");
        // With no rows, the repeater is cleared and the no-data label is shown, so a previous
        // student's history does not remain.
        if (dtViolations.Rows.Count == 0)
        {
            lbl_no_data2.Visible = true;
            rpt_disc_history.DataSource = null;
            rpt_disc_history.DataBind();
        }
        else
        {
            lbl_no_data2.Visible = false;
            rpt_disc_history.DataSource = dtViolations;
            rpt_disc_history.DataBind();
        }
    }

    /// <summary>
    /// Switching between pending and completed reloads the list, then loads the form for its first
    /// entry.
    /// </summary>
    protected void ddl_mergStatus_SelectedIndexChanged(object sender, System.EventArgs e)
    {
        LoadDisciplineReferrals();
        LoadDisciplineInfo();
    }

    /// <summary>
    /// Fills the teacher combo box as the user types, at most 150 rows, using the teacher name as
    /// both text and value. It also locks the free-text reporter box.
    /// </summary>
    protected void wc_teachers_itemsRequested(object sender, RadComboBoxItemsRequestedEventArgs e)
    {
        string limit = "LIMIT " + 150, SearchTIPrefStr = Common_thread_safe.StringCleaner(e.Text);

        DataTable dtSearchTeacher = LoadTeachers(limit, SearchTIPrefStr);
        RadComboBox comboBox = (RadComboBox)sender;
        comboBox.DataTextField = "Teacher";
        comboBox.DataValueField = "Teacher";
        comboBox.DataSource = dtSearchTeacher;
        comboBox.DataBind();
        ((TextBox)comboBox.Parent.FindControl("txt_referred_by")).Enabled = false;
    }

    /// <summary>
    /// A chosen teacher name is copied into txt_referred_by, which is greyed and locked; clearing
    /// the choice unlocks and empties it. Accept reads txt_referred_by, so this box holds what is
    /// saved as ReportingPerson.
    /// </summary>
    protected void wc_teachers_SelectedIndexChanged(object sender, RadComboBoxSelectedIndexChangedEventArgs e)
    {
        RadComboBox c = (RadComboBox)sender;
        TextBox txt_referredby = (TextBox)c.Parent.FindControl("txt_referred_by");
        String s = c.SelectedValue;
        if (!String.IsNullOrEmpty(s))
        {
            txt_referredby.Text = s;
            txt_referredby.BackColor = System.Drawing.Color.LightGray;
            txt_referredby.Enabled = false;
        }
        else
        {
            txt_referredby.Enabled = true;
            txt_referredby.BackColor = System.Drawing.Color.White;
            txt_referredby.Text = "";
            txt_referredby.ReadOnly = false;
        }
    }

    /// <summary>
    /// Returns teachers whose name, first name, last name or number match the filter, with exact
    /// matches unioned with contains matches; UNION drops rows found by both. Teacher number 0 is
    /// excluded. The limit is adjusted first: an empty filter with a limit becomes LIMIT 500, and
    /// an empty filter with no limit becomes LIMIT 100000. For example, filter "smi" matches any of
    /// those fields containing smi, ordered by teacher number across both halves.
    /// </summary>
    protected DataTable LoadTeachers(string limit, string filterString)
    {
        if (filterString.Length == 0 && limit.Length > 0)
        {
            limit = "LIMIT 500";
        }
        else if (filterString.Length == 0 && limit.Length == 0)
        {
            limit = "LIMIT 100000";
        }
        filterString = Common_thread_safe.StringCleaner(filterString);
        // filThat wraps the filter in % for a contains match, while filThis uses it bare for an
        // exact match. A % or _ in the filter still acts as a LIKE wildcard in both.
        String filThat = "AND (tchr.Teacher LIKE '%" + filterString + "%' OR tchr.FirstName LIKE '%" + filterString + "%' OR tchr.LastName LIKE '%" + filterString + "%' OR tchr.TeacherNumber LIKE '%" + filterString + "%') ";
        String filThis = "AND (tchr.Teacher LIKE '" + filterString + "' OR tchr.FirstName LIKE '" + filterString + "' OR tchr.LastName LIKE '" + filterString + "' OR tchr.TeacherNumber LIKE '" + filterString + "') ";
        String tchrTableName = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers");
        String tchrBuildingTableName = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers_Buildings");
        DataTable dt = DataAccess.RunSqlQuerywithDataTable("SELECT tchr.TeacherNumber, tchr.Teacher, tchr.FirstName, tchr.LastName FROM " + tchrTableName + " tchr " +
                                                            "LEFT JOIN " + tchrBuildingTableName + " tb ON tchr.TeacherNumber = tb.TeacherNumber " +
                                                            "WHERE tchr.TeacherNumber <> 0 " + filThis +
                                                            "UNION SELECT tchr.TeacherNumber, tchr.Teacher, tchr.FirstName, tchr.LastName FROM " + tchrTableName + " tchr " +
                                                            "LEFT JOIN " + tchrBuildingTableName + " tb ON tchr.TeacherNumber = tb.TeacherNumber " +
                                                            "WHERE tchr.TeacherNumber <> 0 " + filThat +
                                                            "ORDER BY TeacherNumber " + limit + ";");
        return dt;
    }

    /// <summary>
    /// Reloads the Action 1 combo box for the typed text. The new DropDownList is a throwaway that
    /// LoadAction1List also binds. RecordNum 0 makes the preselection look for a discipline row
    /// with AutoSequenceID 0, and otherwise fall back to "0".
    /// </summary>
    protected void rcb_action1_ItemsRequested(object sender, RadComboBoxItemsRequestedEventArgs e)
    {
        RadComboBox c = (RadComboBox)sender;
        System.Web.UI.WebControls.DropDownList d = new System.Web.UI.WebControls.DropDownList();
        LoadAction1List(c, d, lbl_sturefnum.Text, 0, 1, Common_thread_safe.StringCleaner(e.Text));
    }

    /// <summary>
    /// Same as rcb_action1_ItemsRequested, for Action 2.
    /// </summary>
    protected void rcb_action2_ItemsRequested(object sender, RadComboBoxItemsRequestedEventArgs e)
    {
        RadComboBox c = (RadComboBox)sender;
        System.Web.UI.WebControls.DropDownList d = new System.Web.UI.WebControls.DropDownList();
        LoadAction2List(c, d, lbl_sturefnum.Text, 0, 2, Common_thread_safe.StringCleaner(e.Text));
    }

    /// <summary>
    /// Binds the action list, filtered by the typed text, to whichever of the combo box and
    /// dropdown is not null. It then selects the ConsequenceCode1 of the discipline row given by
    /// StuRefNum and RecordNum, or "0" when no such row exists. State actions (SortOrder 1) come
    /// before school consequences (SortOrder 2).
    /// </summary>
    protected void LoadAction1List(RadComboBox rcb, System.Web.UI.WebControls.DropDownList ddl, string StuRefNum, int RecordNum, int ConsequenceNum, string filterString)
    {
        string conqTableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("Consequences");
        string disciplineTableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("Discipline");

        //Get the year
        short year_as_of_fall = Convert.ToInt16(Context.Session["schoolSpecsYear"]);
        //The state 
        string schoolState = Lic_Specs.GetABuildingSpecsByIndex(0).lic_State.ToString();

        string actionsTableName = "";
        string actionsIdWhere = "";
        string actionsText = "";
        string actionsTextShort = "";
        string actionsOrderBy = "";
        Discipline.GetActionTableAndFieldNames(schoolState, year_as_of_fall, ref actionsTableName, ref actionsIdWhere, ref actionsText,
                                ref actionsTextShort, ref actionsOrderBy);
        // The filter is applied with HAVING on the computed dtext, so it matches the displayed
        // text including any leading asterisk. An empty filter gives LIKE '%%', which keeps every
        // non-null text.
        String query = "SELECT " + actionsIdWhere + " AS dvalue , (CASE WHEN " + actionsIdWhere + " = 0 THEN " + actionsText + " ELSE (CONCAT('*', " + actionsText + ")) END) AS dtext , 1 AS SortOrder FROM " + actionsTableName +
            " HAVING dtext LIKE '%" + filterString + "%' UNION " +
            "SELECT ConsequenceNumber AS dvalue , Consequence AS dtext , 2 AS SortOrder FROM " + conqTableName + " WHERE Consequence <> '' " +
            "HAVING dtext LIKE '%" + filterString + "%'" +
            "ORDER BY SortOrder, dtext;";

        DataTable dtAction1 =
            DataAccess.RunSqlQuerywithDataTable(query);
        // Either control may be null, and each one that is not null gets the same data and the
        // same selection.
        if (rcb != null)
        {
            rcb.DataTextField = "dtext";
            rcb.DataValueField = "dvalue";
            rcb.DataSource = dtAction1;
            rcb.DataBind();
        }
        if (ddl != null)
        {
            ddl.DataTextField = "dtext";
            ddl.DataValueField = "dvalue";
            ddl.DataSource = dtAction1;
            ddl.DataBind();
        }

        DataTable dtRef =
            DataAccess.RunSqlQuerywithDataTable("SELECT ConsequenceCode1 FROM " + disciplineTableName
                                                    + " WHERE StuRefNum = " + StuRefNum
                                                    + " AND AutoSequenceID = " + RecordNum + ";");
        if (dtRef.Rows.Count > 0)
        {
            String cons1 = dtRef.Rows[0]["ConsequenceCode1"].ToString();
            if (rcb != null)
            {
                rcb.SelectedValue = cons1;
            }
            if (ddl != null)
            {
                ddl.SelectedValue = cons1;
            }
        }
        else//Set to Not Specified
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
    /// Same as LoadAction1List, except that the preselected value is the row's ConsequenceCode2.
    /// </summary>
    protected void LoadAction2List(RadComboBox rcb, System.Web.UI.WebControls.DropDownList ddl, string StuRefNum, int RecordNum, int ConsequenceNum, string filterString)
    {
        string conqTableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("Consequences");
        string disciplineTableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("Discipline");

        //Get the year
        short year_as_of_fall = Convert.ToInt16(Context.Session["schoolSpecsYear"]);
        //The state 
        string schoolState = Lic_Specs.GetABuildingSpecsByIndex(0).lic_State.ToString();

        string actionsTableName = "";
        string actionsIdWhere = "";
        string actionsText = "";
        string actionsTextShort = "";
        string actionsOrderBy = "";
        Discipline.GetActionTableAndFieldNames(schoolState, year_as_of_fall, ref actionsTableName, ref actionsIdWhere, ref actionsText,
                                ref actionsTextShort, ref actionsOrderBy);
        String query = "SELECT " + actionsIdWhere + " AS dvalue , (CASE WHEN " + actionsIdWhere + " = 0 THEN " + actionsText + " ELSE (CONCAT('*', " + actionsText + ")) END) AS dtext , 1 AS SortOrder FROM " + actionsTableName +
            " HAVING dtext LIKE '%" + filterString + "%' UNION " +
            "SELECT ConsequenceNumber AS dvalue , Consequence AS dtext , 2 AS SortOrder FROM " + conqTableName + " WHERE Consequence <> '' " +
            "HAVING dtext LIKE '%" + filterString + "%'" +
            "ORDER BY SortOrder, dtext;";

        DataTable dtAction1 =
            DataAccess.RunSqlQuerywithDataTable(query);
        if (rcb != null)
        {
            rcb.DataTextField = "dtext";
            rcb.DataValueField = "dvalue";
            rcb.DataSource = dtAction1;
            rcb.DataBind();
        }
        if (ddl != null)
        {
            ddl.DataTextField = "dtext";
            ddl.DataValueField = "dvalue";
            ddl.DataSource = dtAction1;
            ddl.DataBind();
        }

        DataTable dtRef =
            DataAccess.RunSqlQuerywithDataTable("SELECT ConsequenceCode2 FROM " + disciplineTableName
                                                    + " WHERE StuRefNum = " + StuRefNum
                                                    + " AND AutoSequenceID = " + RecordNum + ";");
        if (dtRef.Rows.Count > 0)
        {
            String cons2 = dtRef.Rows[0]["ConsequenceCode2"].ToString();
            if (rcb != null)
            {
                rcb.SelectedValue = cons2;
            }
            if (ddl != null)
            {
                ddl.SelectedValue = cons2;
            }
        }
        else//Set to Not Specified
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
    /// Warns when the removal date is earlier than the incident date in the same FormView. An empty
    /// box becomes DateTime's default, the minimum value. So an empty removal date with any
    /// incident date triggers the alert, while an empty incident date never does.
    /// </summary>
    protected void txt_removal_date_1_OnTextChanged(object sender, EventArgs e)
    {
        TextBox txt = (TextBox)sender;
        string sRemovalDate = txt.Text;
        DateTime dtRemovalDate = new DateTime();
        if (sRemovalDate != "")
        {
            dtRemovalDate = DateTime.Parse(sRemovalDate);
        }
        string sIncidentDate = ((TextBox)((FormView)txt.NamingContainer).FindControl("txt_date")).Text;
        DateTime dtIncidentDate = new DateTime();
        if (sIncidentDate != "")
        {
            dtIncidentDate = DateTime.Parse(sIncidentDate);
        }
        if (DateTime.Compare(dtRemovalDate, dtIncidentDate) < 0)
        {
            ScriptManager.RegisterClientScriptBlock(this, this.GetType(), "IcidentAndRemovalDateCompare", "<script language='javascript'>alert('Removal Date must be on or after the Incident Date.'); </script>", false);
        }
    }

    /// <summary>
    /// The same check for the second removal date box.
    /// </summary>
    protected void txt_removal_date_2_OnTextChanged(object sender, EventArgs e)
    {
        TextBox txt = (TextBox)sender;
        string sRemovalDate = txt.Text;
        DateTime dtRemovalDate = new DateTime();
        if (sRemovalDate != "")
        {
            dtRemovalDate = DateTime.Parse(sRemovalDate);
        }
        string sIncidentDate = ((TextBox)((FormView)txt.NamingContainer).FindControl("txt_date")).Text;
        DateTime dtIncidentDate = new DateTime();
        if (sIncidentDate != "")
        {
            dtIncidentDate = DateTime.Parse(sIncidentDate);
        }
        if (DateTime.Compare(dtRemovalDate, dtIncidentDate) < 0)
        {
            ScriptManager.RegisterClientScriptBlock(this, this.GetType(), "IcidentAndRemovalDateCompare", "<script language='javascript'>alert('Removal Date must be on or after the Incident Date.'); </script>", false);
        }
    }

    /// <summary>
    /// Shows the perpetrator-only fields when the value is "P" and hides them otherwise; the
    /// state-specific ones also need their state condition. The internal comment stays visible
    /// either way.
    /// </summary>
    protected void ddl_perpetrator_or_victim_SelectedIndexChanged(object sender, System.EventArgs e)
    {
        System.Web.UI.WebControls.DropDownList ddl = (System.Web.UI.WebControls.DropDownList)sender;
        bool showPerpetratorFields = (ddl.SelectedValue).Equals("P");
        string schoolState = Lic_Specs.GetABuildingSpecsByIndex(0).lic_State.ToString();
        String status = ddl_mergStatus.SelectedValue;
        ph_incident_reporter.Visible = showPerpetratorFields;
        ph_incident_location.Visible = showPerpetratorFields;
        ph_problem_behavior.Visible = showPerpetratorFields;
        ph_assault_propertyDamage.Visible = (showPerpetratorFields && (schoolState == "IA") && Discipline.ShowFieldsForAppropriateBehaviors_IA(ddl_problem_behavior.SelectedValue));
        ph_pbis_bodily_injury.Visible = (showPerpetratorFields && ((schoolState == "WI") || (schoolState == "IA" && Discipline.ShowFieldsForAppropriateBehaviors_IA(ddl_problem_behavior.SelectedValue))));
        ph_action1.Visible = showPerpetratorFields;
        ph_action2.Visible = showPerpetratorFields;
        ph_seclusion_restraint.Visible = (showPerpetratorFields && IsPbisDisciplineState(schoolState));
        ph_expulsion_zero_tolerance.Visible = (showPerpetratorFields && IsPbisDisciplineState(schoolState));
        ph_unsafe_school_choice.Visible = (showPerpetratorFields && (schoolState == "IA"));
        ph_pbis_severity.Visible = showPerpetratorFields;
        ph_weapon.Visible = showPerpetratorFields;
        ph_pbis_motivation.Visible = showPerpetratorFields;
        ph_removal_single_date.Visible = showPerpetratorFields;        
        ph_internal_comment.Visible = true;
    }

    /// <summary>
    /// Forces the bodily injury, both action and removal date placeholders to visible regardless of
    /// record type.
    /// </summary>
    protected void isWIForm()
    {
        //These fields will always be shown even if it's a reporter record.
        ph_pbis_bodily_injury.Visible = true;
        ph_action1.Visible = true;
        ph_removal_single_date.Visible = true;
        ph_action2.Visible = true;
        
    }

    /// <summary>
    /// Recomputes the fields that depend on the problem behavior. For MN from 2025, any behavior
    /// other than "3031" resets the weapon to "0" and disables the list. The bodily injury and
    /// assault/property damage placeholders are then recomputed for WI and IA. Unlike
    /// LoadDisciplineInfo, these rules ignore the merge status and the record type.
    /// </summary>
    protected void ddl_problem_behavior_SelectedIndexChanged(System.Object sender, System.EventArgs e)
    {
        string schoolState = Lic_Specs.GetABuildingSpecsByIndex(0).lic_State.ToString();
        short year_as_of_fall = Convert.ToInt16(Context.Session["schoolSpecsYear"]);
        if (schoolState == "MN" && year_as_of_fall >= 2025)
        {
            if(ddl_problem_behavior.SelectedValue != "3031")
            {
                ddl_weapon.SelectedValue = "0";
            }            
            ddl_weapon.Enabled = ddl_problem_behavior.SelectedValue == "3031";
        }

        ph_pbis_bodily_injury.Visible = (schoolState == "WI" || (schoolState == "IA" && Discipline.ShowFieldsForAppropriateBehaviors_IA(ddl_problem_behavior.SelectedValue)));
        ph_assault_propertyDamage.Visible = (schoolState == "IA" && Discipline.ShowFieldsForAppropriateBehaviors_IA(ddl_problem_behavior.SelectedValue));
    }

}
