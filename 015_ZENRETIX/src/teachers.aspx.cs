/*
 * Code-behind for an ASP.NET WebForms page that shows one teacher record from the year-specific
 * teacher table at a time and edits it together with that teacher's link row for the selected
 * building. On the first request Page_Load fixes the building, the user's privileges and the first
 * teacher in ViewState, and LoadTeacherInfo fills every edit control plus a matching "_original"
 * control from one query. On save, btn_update_Click re-reads the row, compares it with those
 * originals, writes only when nothing changed in between, and then reloads. Other handlers move
 * between teachers, add, clear or transfer teachers, manage the photo, export a CSV, and look up
 * or request state IDs through the RalvoBex SDK.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;
using System.Web.UI.HtmlControls;
using System.Configuration;
using MN = RalvoBex.MN;
using NE = MelbeLix;
using WI = DormeRel;
using RalvoBexSdk = DormeRel.Sdk;
using Telerik.Web.UI;

using hwe = BririVio.HardwareSideObjectCodes;
using MySql.Data.MySqlClient;

/// <summary>
/// Handlers share state only through the ViewState-backed properties below and the values that
/// server controls carry across postbacks, so every postback handler depends on Page_Load having
/// run its first-request branch once.
/// </summary>
public class teachers : System.Web.UI.Page
{
    /// <summary>
    /// Values of the three-state race columns as stored in SQL: 0 for not set, 1 for no and 2 for
    /// yes. Convert_SQLTo_Ethnicity_Boolean reads these and Convert_ethnicity_Boolean_To_SQL writes
    /// them.
    /// </summary>
    private const Int16 RaceEthn_SQL_NotSet = 0;
    private const Int16 RaceEthn_SQL_No = 1;
    private const Int16 RaceEthn_SQL_Yes = 2;

    /// <summary>
    /// Return values for the race conversion; only a stored value of 2 turns into
    /// RaceEthn_Bool_True.
    /// </summary>
    private const bool RaceEthn_Bool_False = false;
    private const bool RaceEthn_Bool_True = true;

    /// <summary>
    /// Control fields whose names match control IDs in the page markup; ASP.NET assigns them when
    /// it builds the control tree, so they can be used from Page_Load onward.
    /// </summary>
    protected Label lbl_Read_Only;
    /// <summary>
    /// Hidden fields that carry the password rules loaded by LoadAppSecuritySettings to the
    /// browser, where client script can check a new password before the postback.
    /// </summary>
    protected HiddenField hdn_MinPasswordLength;
    protected HiddenField hdn_MinSymbolCharacters;
    protected HiddenField hdn_MinimumNumericCharacters;
    protected HiddenField hdn_MinimumLowerCaseCharacters;
    protected HiddenField hdn_MinimumUpperCaseCharacters;
    protected progress ucProgress;
    protected UpdatePanel update_panel_TransferSections;
    protected Label lbl_Transfer_Find;
    protected RadComboBox wc_transfer_teacher;
    protected Button btn_close_transfer_sections;
    protected Button btn_ok_transfer_sections;
    protected UpdatePanel update_panel_WhyChange;
    protected Label lbl_why;
    protected RadioButtonList rbl_why_change;
    protected Label lbl_existing_teacher;
    protected DropDownList ddl_existing_teacher;
    protected Button btn_cancel_WhyChange;
    protected Button btn_ok_WhyChange;
    protected UpdatePanel update_panel_teachers;
    protected Label lbl_find;
    protected RadComboBox wc_teachers;
    protected Button btn_previous_teacher;
    protected Button btn_next_teacher;
    protected PlaceHolder ph_building;
    protected Label lbl_Building;
    protected DropDownList ddl_buildings;
    protected Button btn_print;
    protected Button btn_export;
    protected Button btn_add_teacher;
    protected Button btn_remove_teacher;
    protected Panel pnl_teachers;
    /// <summary>
    /// Client IDs of the name boxes and the names as loaded, written by Page_Load and
    /// LoadTeacherInfo so client script can reach them.
    /// </summary>
    protected HiddenField hdn_lastname_clientid;
    protected HiddenField hdn_firstname_clientid;
    protected HiddenField hdn_displayname_clientid;
    protected HiddenField hdn_orig_lastname;
    protected HiddenField hdn_orig_firstname;
    protected HiddenField hdn_orig_birthdate;
    protected HiddenField hdn_orig_displayname;
    /// <summary>
    /// Holds the license state code read from building index 0 on the first request.
    /// </summary>
    protected HiddenField hdn_state;
    protected Label lbl_access;
    protected CheckBox cb_access;
    /// <summary>
    /// Each control ending in _original keeps the value as LoadTeacherInfo read it.
    /// btn_update_Click compares these with a fresh read of the database to detect edits someone
    /// else made in between.
    /// </summary>
    protected CheckBox cb_access_original;
    protected PlaceHolder ph_conferences;
    protected Label lbl_conferences;
    protected CheckBox cb_conferences;
    protected CheckBox cb_conferences_original;
    protected Label lbl_teacher_number;
    protected Label lbl_teacher_number_data;
    protected Label lbl_display_name;
    protected TextBox txt_display_name;
    protected TextBox txt_display_name_original;
    protected Label lbl_last;
    protected TextBox txt_teacher_lastname;
    protected TextBox txt_teacher_lastname_original;
    protected Label lbl_former_last;
    protected TextBox txt_teacher_formerlastname;
    protected TextBox txt_teacher_formerlastname_original;
    protected Label lbl_first;
    protected TextBox txt_teacher_firstname;
    protected TextBox txt_teacher_firstname_original;
    protected Label lbl_username;
    protected TextBox txt_username;
    protected TextBox txt_username_original;
    protected Label lbl_password;
    protected RadTextBox txt_password;
    protected RadToolTip rtt_password;
    protected HtmlGenericControl dlg_PasswordMessage;
    protected Label lbl_passwordMessage;
    protected Label lbl_passwordLengthMessage;
    protected Label lbl_passwordExtraMessage;
    protected Label lbl_passwordUpperMessage;
    protected Label lbl_passwordLowerMessage;
    protected Label lbl_passwordNumbersMessage;
    protected Label lbl_passwordSymbolMessage;
    protected TextBox txt_password_original;
    protected Label lbl_email;
    protected TextBox txt_email;
    protected TextBox txt_email_original;
    protected PlaceHolder ph_file_folder_number;
    protected Label lbl_file_folder_number;
    protected TextBox txt_file_folder_number;
    protected TextBox txt_file_folder_number_original;
    protected PlaceHolder ph_wisconsin;
    protected Label lbl_birthdate;
    protected TextBox txt_teacher_birthdate;
    protected ImageButton img_btn_birthdateCalendar;
    protected AjaxControlToolkit.CalendarExtender Cal_Ext_birthdateCalendar;
    protected TextBox txt_teacher_birthdate_original;
    protected Label lbl_gender;
    protected DropDownList ddl_gender;
    protected TextBox txt_gender_original;
    protected Label lbl_hispanic;
    protected DropDownList ddl_hispanic;
    protected TextBox txt_hispanic_original;
    protected Label lbl_races;
    protected CheckBox cb_american_indian;
    protected CheckBox cb_asian;
    protected CheckBox cb_black;
    protected CheckBox cb_pacific;
    protected CheckBox cb_white;
    /// <summary>
    /// Unlike the cb_ race checkboxes, these original race controls keep the raw stored value (0, 1
    /// or 2) in their Text rather than a Checked state, because the concurrency check compares them
    /// as strings with the columns.
    /// </summary>
    protected CheckBox txt_american_indian_original;
    protected CheckBox txt_asian_original;
    protected CheckBox txt_black_original;
    protected CheckBox txt_pacific_original;
    protected CheckBox txt_white_original;
    protected Label lbl_wiseid;
    protected TextBox txt_wiseid;
    protected Button btn_get_state_id;
    protected TextBox txt_wiseid_original;
    protected PlaceHolder ph_nebraska;
    protected Label lbl_nde_state_id;
    protected TextBox txt_nde_state_id;
    protected TextBox txt_nde_state_id_original;
    protected Label lbl_teacher_id;
    protected TextBox txt_teacherid;
    protected TextBox txt_teacherid_original;
    protected Label lbl_employee_id;
    protected TextBox txt_employeeid;
    protected TextBox txt_employeeid_original;
    protected Label lbl_sort_priority;
    protected TextBox txt_sort_order;
    protected TextBox txt_sort_order_original;
    protected PlaceHolder ph_staff;
    protected Label lbl_staff_type_1;
    protected DropDownList ddl_staff_type_1;
    protected TextBox txt_staff_type_1_original;
    protected Label lbl_staff_type_2;
    protected DropDownList ddl_staff_type_2;
    protected TextBox txt_staff_type_2_original;
    protected Label lbl_staff_type_3;
    protected DropDownList ddl_staff_type_3;
    protected TextBox txt_staff_type_3_original;
    protected Label lbl_staff_type_4;
    protected DropDownList ddl_staff_type_4;
    protected TextBox txt_staff_type_4_original;
    protected Label lbl_staff_type_5;
    protected DropDownList ddl_staff_type_5;
    protected TextBox txt_staff_type_5_original;
    protected PlaceHolder ph_contact_type;
    protected Label lbl_contact_type;
    protected RadComboBox rcb_contact_type;
    /// <summary>
    /// Three original contact codes, matching the up to three checked items that btn_update_Click
    /// saves from rcb_contact_type.
    /// </summary>
    protected TextBox txt_contact_type_1_original;
    protected TextBox txt_contact_type_2_original;
    protected TextBox txt_contact_type_3_original;
    protected PlaceHolder ph_iowa;
    protected Label lbl_sif_refid;
    protected TextBox txt_sif_refid;
    protected TextBox txt_sif_refid_original;
    protected Label lbl_active;
    protected CheckBox cb_active;
    protected CheckBox cb_active_original;
    protected Label lbl_TeacherPhoto;
    protected Panel pnl_photo;
    protected UpdatePanel up_photo;
    protected System.Web.UI.WebControls.Image img_TeacherPhoto;
    protected Button btn_change_photo;
    protected PlaceHolder ph_photo;
    protected RadAsyncUpload radUpload;
    protected LinkButton lb_no_photo;
    protected Button btn_cancel_photo_select;
    protected Button btn_redraw_photo;
    protected Label lbl_notes;
    protected TextBox txt_notes;
    protected Button btn_update;
    protected Button btn_transfer_sections;
    /// <summary>
    /// Dialog for state ID lookups. btn_get_state_id_Click fills its matches, summary and detail
    /// repeaters, and ClearIdentityRepeater empties them again.
    /// </summary>
    protected RadWindow rw_Identity;
    protected UpdatePanel up_Identity;
    protected Panel pnl_mainIdentity;
    protected Label lbl_working;
    protected Label lbl_no_results;
    protected Repeater rpt_identity_matches;
    protected Label lbl_summary;
    protected Repeater rpt_summary;
    protected Label lbl_detail;
    protected Repeater rpt_detail;
    protected Label lbl_search_status;
    protected Button btn_cancel_Identity;
    protected Button btn_create_new_wiseid;
    protected UpdatePanel up_links;
    /// <summary>
    /// LoadTeacherInfo sets up the link of this name that it finds in the master page's right
    /// placeholder, and it does not go through this field.
    /// </summary>
    protected LinkButton lb_MakeTeacherSub;


    #region "Page Variables"

    /// <summary>
    /// True when the user has edit level 1 in at least one of the four privileges. It is stored in
    /// ViewState so the value set on the first request survives postbacks, and it reads as false
    /// when never set.
    /// </summary>
    public bool edit_allowed
    {
        get
        {
            if (ViewState["edit_allowed"] == null)
            {
                return false;
            }
            else
            {
                return (bool)ViewState["edit_allowed"];
            }
        }
        set
        {
            ViewState["edit_allowed"] = value;
        }
    }

    /// <summary>
    /// False only when pw_priv is 3; Page_Load sets it from the user's password privilege.
    /// </summary>
    public bool pw_priv_Allowed
    {
        get
        {
            if (ViewState["pw_priv_Allowed"] == null)
            {
                return false;
            }
            else
            {
                return (bool)ViewState["pw_priv_Allowed"];
            }
        }
        set
        {
            ViewState["pw_priv_Allowed"] = value;
        }
    }

    /// <summary>
    /// Password privilege level from the user object. Levels 1 and 2 show decrypted passwords, only
    /// 1 saves them, and 3 masks them. It defaults to 3 when unset, so a missing value gives the
    /// most restricted view.
    /// </summary>
    public int pw_priv
    {
        get
        {
            if (ViewState["pw_priv"] == null)
            {
                return 3;
            }
            else
            {
                return (int)ViewState["pw_priv"];
            }
        }
        set
        {
            ViewState["pw_priv"] = value;
        }
    }

    /// <summary>
    /// Building whose link rows (access, staff types, contact types, conferences) are read and
    /// written. It stays 0 until Page_Load or the building dropdown sets it.
    /// </summary>
    public int p_building_number
    {
        get
        {
            if (ViewState["p_building_number"] == null)
            {
                return 0;
            }
            else
            {
                return (int)ViewState["p_building_number"];
            }
        }
        set
        {
            ViewState["p_building_number"] = value;
        }
    }

    /// <summary>
    /// Number of the teacher on screen, kept as text because it is concatenated straight into WHERE
    /// clauses. Handlers that take it from user input parse it as a number before assigning it. It
    /// defaults to "0" when unset.
    /// </summary>
    public string pTeacherNumber
    {
        get
        {
            if (ViewState["pTeacherNumber"] == null)
            {
                return "0";
            }
            else
            {
                return (string)ViewState["pTeacherNumber"];
            }
        }
        set
        {
            ViewState["pTeacherNumber"] = value;
        }
    }

    /// <summary>
    /// Search key returned by the last identity lookup, which btn_create_new_wiseid_Click needs to
    /// request a new ID. With nothing stored, the getter yields Guid.Empty rather than null.
    /// </summary>
    private Guid? pWISEidSearchKey
    {
        get
        {
            if (ViewState["pWISEidSearchKey"] == null)
            {
                return Guid.Empty;
            }
            else
            {
                return (Guid?)ViewState["pWISEidSearchKey"];
            }
        }
        set
        {
            ViewState["pWISEidSearchKey"] = value;
        }
    }
    #endregion

    #region "Page Loads & Events"

    #region "Page Load"

    /// <summary>
    /// Runs on every request. The export button is registered for a full postback each time. On the
    /// first request only, the method fixes the building, privileges, first teacher, state-specific
    /// layout and password rules; postbacks rely on ViewState for all of these.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
	{
        // Make sure to register the export button as a ScriptManager PostbackControl.
        // This allows the button to perform a full postback, even when in an UpdatePanel.
        ScriptManager.GetCurrent(this.Page).RegisterPostBackControl(btn_export);

		// Everything in this branch runs once per page visit; on later postbacks the values live
		// on in ViewState and in the controls.
		if (!this.Page.IsPostBack)
		{
            // The state code comes from building index 0 and decides which placeholders, labels
            // and gender list appear.
            string sliLicState = Lic_Specs.GetABuildingSpecsByIndex(0).lic_State;
            hdn_state.Value = sliLicState;

            // A user logged into a single building gets no building picker and works only with
            // that building's number.
            if (!Lic_Specs.LoggedIntoDistrict())
            {
                // The picker is hidden, so ddl_building_SelectedIndexChanged cannot fire for this
                // user.
                ph_building.Visible = false;
                p_building_number = Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number);
            }
            else
            {
                ph_building.Visible = true;
                // The dropdown is found by its full unique name. Items start at building index 1,
                // so the entry at index 0 is never offered. For example, with a session count of 4
                // the list holds indexes 1, 2 and 3.
                DropDownList ddl1 = (DropDownList)this.FindControl("ctl00$ContentPlaceHolder_main$ddl_buildings");
                for (short i = 1, loopTo = (short)HttpContext.Current.Session["numOfZENRETIX_Buildings"]; i < loopTo; i++)
                    ddl1.Items.Add(new ListItem(Lic_Specs.GetABuildingSpecsByIndex(i).lic_Name, Lic_Specs.GetABuildingSpecsByIndex(i).lic_Number));

                // The session's building index is used directly as the dropdown position, and the
                // selected item's value becomes p_building_number.
                ddl1.SelectedIndex = Convert.ToInt16(Session["buildingIndex"]);
                p_building_number = Convert.ToInt32(ddl1.SelectedValue);
            }

            // A missing user object means the session is gone. Response.Redirect with one argument
            // ends the request, so the privilege checks below are not reached.
            CurrentUserSettings currUserObject = (CurrentUserSettings)HttpContext.Current.Session["currUserObject"];

            if (currUserObject == null)
            {
                HttpContext.Current.Response.Redirect("~/Session_Time_out.aspx");
            }

            // A level of 3 in all four privileges means no access to this page. For example,
            // attendance at 2 with the other three at 3 passes this test, but it leaves
            // edit_allowed false, so the page opens read-only.
            if ((currUserObject.AttendancePriv == 3 & currUserObject.SchedulesPriv == 3 & currUserObject.GradesPriv == 3 & currUserObject.PeriodAttendancePriv == 3))
            {
                HttpContext.Current.Response.Redirect("~/NotAuth.aspx");
            }
            else
            {
                // One privilege at level 1 is enough for editing; the bitwise | evaluates all four
                // comparisons, which makes no difference for plain bools.
                edit_allowed = (currUserObject.AttendancePriv == 1 | currUserObject.SchedulesPriv == 1 | currUserObject.GradesPriv == 1 | currUserObject.PeriodAttendancePriv == 1);
                if (!edit_allowed)
                {
                    lbl_Read_Only.Visible = true;
                }

                // The raw password level is kept as well, because LoadTeacherInfo,
                // btn_update_Click and btn_export_Click tell level 1 apart from level 2.
                pw_priv = currUserObject.PasswordsPriv;
                if (pw_priv == 3)
                {
                    pw_priv_Allowed = false;
                }
                else
                {
                    pw_priv_Allowed = true;
                }

                // LoadFirstTeacher gives the lowest teacher number other than 0, or an empty
                // string when there is none. An empty result leaves the panel disabled and skips
                // LoadTeacherInfo.
                pTeacherNumber = LoadFirstTeacher();
                wc_teachers.SelectedValue = pTeacherNumber;
                if (wc_teachers.SelectedValue != "")
                {
                    LoadTeacherInfo();

                    // Add the on blur event handler for the custom data validation check.
                    string teacherid_ClientID = txt_teacherid.ClientID.ToString();
                    // The blur handlers call client-side functions with each box's generated
                    // client ID, which is known only on the server.
                    txt_teacherid.Attributes.Add("onblur", "return ValidateCustomData('" + teacherid_ClientID + "');");

                    string wiseid_ClientID = txt_wiseid.ClientID.ToString();
                    txt_wiseid.Attributes.Add("onblur", "return ValidateCustomData('" + wiseid_ClientID + "');");

                    // Add the on blur event handler to force the integer pattern for SortOrder.
                    string sortOrder_ClientID = txt_sort_order.ClientID.ToString();
                    txt_sort_order.Attributes.Add("onblur", "return IsIntegerTextBox('" + sortOrder_ClientID + "');");

                    // Displays the file/folder and wisconsin only fields.
                    ph_file_folder_number.Visible = sliLicState == "NE" ? false : true;
                    // The file folder shows for every state except NE. NE edits the same column
                    // through the NDE state ID box, as LoadTeacherInfo and btn_update_Click show.
                    ph_wisconsin.Visible = sliLicState == "WI";
                    ph_nebraska.Visible = sliLicState == "NE";
                    ph_iowa.Visible = sliLicState == "IA";
                    // Staff type dropdowns appear for IA and NE only, matching LoadStaffType,
                    // which returns rows for just those two states.
                    ph_staff.Visible = sliLicState == "IA" || sliLicState == "NE";
                    ph_contact_type.Visible = sliLicState == "NE";

                    // NE relabels the staff dropdowns as classifications and widens the labels to
                    // fit the longer text.
                    if (sliLicState == "NE")
                    {
                        lbl_staff_type_1.Text = "Staff Classification 1:";
                        lbl_staff_type_2.Text = "Staff Classification 2:";
                        lbl_staff_type_3.Text = "Staff Classification 3:";
                        lbl_staff_type_4.Text = "Staff Classification 4:";
                        lbl_staff_type_5.Text = "Staff Classification 5:";
                        lbl_staff_type_1.Width = 130;
                        lbl_staff_type_2.Width = 130;
                        lbl_staff_type_3.Width = 130;
                        lbl_staff_type_4.Width = 130;
                        lbl_staff_type_5.Width = 130;
                        lbl_teacher_id.Width = 130;
                        lbl_sort_priority.Width = 130;
                        lbl_active.Width = 130;
                    }                    

                    // Client IDs go to script through hidden fields so it can read the name boxes.
                    hdn_lastname_clientid.Value = txt_teacher_lastname.ClientID.ToString();
                    hdn_firstname_clientid.Value = txt_teacher_firstname.ClientID.ToString();
                    hdn_displayname_clientid.Value = txt_display_name.ClientID.ToString();

                    pnl_teachers.Enabled = true;
                    // The why-change dialog starts on "S" with the existing-teacher picker hidden.
                    // btn_update_Click acts only on "N" or "E".
                    rbl_why_change.SelectedValue = "S";
                    lbl_existing_teacher.Visible = false;
                    ddl_existing_teacher.SelectedValue = "";
                    ddl_existing_teacher.Visible = false;
                    update_panel_WhyChange.Update();
                }
                else
                {
                    // With no teacher rows at all, the edit panel stays disabled and none of the
                    // per-teacher setup above runs.
                    pnl_teachers.Enabled = false;
                }
            }

            // Password rules load whether or not a teacher was found.
            LoadAppSecuritySettings();

            // Turn on/off the Conference Scheduler fields.
            if (Lic_Specs.CurrentBuildingSpecs().lic_TeacherConferenceScheduler)
                ph_conferences.Visible = true;
            else
                ph_conferences.Visible = false;

            // Only WI replaces the gender items, with values from the database for this client and
            // school year.
            if(sliLicState == "WI")
            {
                int sliClientNumber = Lic_Specs.GetABuildingSpecsByIndex(0).lic_ClientNum;
                // The school year kept in the session is used as a number for the gender lookup.
                Int16 intCurrentSchoolSpecsYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);

                // Load the appropriate genders for this client.
                MySqlConnection myConn = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());
                ddl_gender.DataSource = BririVio.Person.GetZENRETIXGendersShortDescription(intCurrentSchoolSpecsYear, sliLicState, sliClientNumber, myConn);
                ddl_gender.DataValueField = "Value";
                ddl_gender.DataTextField = "Text";
                ddl_gender.DataBind();
            }
        }

		// The teacher update panel refreshes on every request, including partial postbacks.
		update_panel_teachers.Update();
	}
    #endregion

    /// <summary>
    /// Reads the password rules for the teacher web application and shows them in two ways: as
    /// numbers in hidden fields for script, and as lines of the password help message. Lines whose
    /// rule is zero are hidden.
    /// </summary>
    protected void LoadAppSecuritySettings()
    {
        // Load the current security settings.
        // The application code to retrieve from web.config for each app.
        LoginSecurity.AppSecuritySettings objAppSecurity = LoginSecurity.Security.LoadAppSecuritySettings(Convert.ToInt16(LoginSecurity.Security.eApplications.SLI_Teacher_Web));

        // Update the hidden fields with the DB values
        hdn_MinPasswordLength.Value = objAppSecurity.MinPasswordLength.ToString();
        // The rule values are written as plain numbers so client script can parse them.
        hdn_MinSymbolCharacters.Value = objAppSecurity.MinSymbolCharacters.ToString();
        hdn_MinimumNumericCharacters.Value = objAppSecurity.MinNumericCharacters.ToString();
        hdn_MinimumLowerCaseCharacters.Value = objAppSecurity.MinLowerCaseCharacters.ToString();
        hdn_MinimumUpperCaseCharacters.Value = objAppSecurity.MinUpperCaseCharacters.ToString();

        // Set the basic rule for the password
        lbl_passwordLengthMessage.Text = "&#9679 Minimum " + objAppSecurity.MinPasswordLength.ToString() + " characters in length";

        // Only show these options if the numbers are greater than zero
        bool bShowAdvancedOptions = false;

        // The upper and lower case lines only show as a pair. For example, MinLowerCaseCharacters
        // 1 with MinUpperCaseCharacters 0 hides both lines.
        if (objAppSecurity.MinLowerCaseCharacters > 0 && objAppSecurity.MinUpperCaseCharacters > 0)
        {
            lbl_passwordUpperMessage.Text = "- " + objAppSecurity.MinUpperCaseCharacters.ToString() + " Uppercase Characters";
            lbl_passwordLowerMessage.Text = "- " + objAppSecurity.MinLowerCaseCharacters.ToString() + " Lowercase Characters";
            bShowAdvancedOptions = true;
        }
        else
        {
            lbl_passwordUpperMessage.Visible = false;
            lbl_passwordLowerMessage.Visible = false;
        }

        // The numeric line shows only for a minimum above zero; the symbol check below follows the
        // same rule.
        if (objAppSecurity.MinNumericCharacters > 0)
        {
            lbl_passwordNumbersMessage.Text = "- " + objAppSecurity.MinNumericCharacters.ToString() + " Numeric Characters";
            bShowAdvancedOptions = true;
        }
        else
        {
            lbl_passwordNumbersMessage.Visible = false;
        }

        if (objAppSecurity.MinSymbolCharacters > 0)
        {
            lbl_passwordSymbolMessage.Text = "- " + objAppSecurity.MinSymbolCharacters.ToString() + " Symbol Characters";
            bShowAdvancedOptions = true;
        }
        else
        {
            lbl_passwordSymbolMessage.Visible = false;
        }

        // The extra heading appears when at least one of the upper/lower, numeric or symbol lines
        // is shown.
        if (bShowAdvancedOptions)
        {
            lbl_passwordExtraMessage.Visible = true;
        }
        else
        {
            lbl_passwordExtraMessage.Visible = false;
        }
    }

    /// <summary>
    /// Loads pTeacherNumber with its link row for p_building_number in one query. It copies each
    /// column into its edit control and into the matching _original control, then refreshes the
    /// staff and contact lists, the substitute link, the photo and the state ID button. Every save,
    /// rejection and navigation path ends by calling it.
    /// </summary>
    protected void LoadTeacherInfo()
    {
		string syInfo_teachers = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers");
        string syInfo_teachersbuildings = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers_Buildings");
        // The staff type and classification tables have fixed names, unlike the per-year tables
        // looked up through SqlTableDefinitions.
        string static_stafftypes_IA = "static_stafftypes_ia";
        string sLicState = Lic_Specs.GetABuildingSpecsByIndex(0).lic_State;
        string static_staffclassifications_NE = "static_staffclassifications_ne";
        string sriTable = SqlTableDefinitions.GetAYearTablename("SIF_RefIds");

        // The query below provides if the access to the building will be checked or not.
        // If there is a record for the teacher in tb then there will automatically be access.

        // Cannot compare booleans to '1' or '0', so force Access = 1 when access is granted.
        // This allows the boolean CheckBox to be checked and sorted.

        bool userHasPassworPriv = ((pw_priv == 1 | pw_priv == 2));

        string query_load_teacher = "SELECT tchr.TeacherNumber , tchr.Teacher , tchr.Username ";
        // With privilege 1 or 2, the stored ciphertext is selected for decryption below. Otherwise
        // SQL replaces any non-empty password with nine asterisks, so only the masked text reaches
        // the page.
        if (userHasPassworPriv)
        {
            query_load_teacher += ", tchr.TeacherPassword ";
        }
        else
        {
            query_load_teacher += ", (CASE WHEN tchr.TeacherPassword = '' THEN tchr.TeacherPassword ELSE '*********' END) AS TeacherPassword ";
        }
        // FileFolder is selected twice, and the NDE_StateID alias lets the NE box read the same
        // column. BeginDate and EndDate are formatted in SQL as month/day/year without leading
        // zeros.
        query_load_teacher += ", (CASE WHEN tchr.TeacherPassword = '' THEN tchr.TeacherPassword ELSE '*********' END) AS TeacherPasswordMask , tchr.Email , tchr.FirstName , tchr.LastName , tchr.FormerLastName , tchr.FileFolder , tchr.FileFolder AS NDE_StateID , tchr.WISEid , tchr.TeacherID , Date_Format(tchr.BeginDate, '%c/%e/%Y') AS BeginDate, Date_Format(tchr.EndDate, '%c/%e/%Y') AS EndDate, tchr.SortOrder , tb.StaffType1 , tb.StaffType2 , tb.StaffType3 , tb.StaffType4 , tb.StaffType5 , tb.ContactType1 , tb.ContactType2 , tb.ContactType3 , tchr.Notes , tchr.BirthDate , tchr.Gender , tchr.EthnicityHispanic , tchr.EthnicityAsian , tchr.EthnicityPacificIslander , tchr.EthnicityBlack , tchr.EthnicityWhite , tchr.EthnicityNorthAmericanIndian , tchr.EmployeeID ";

        // Staff descriptions come from the NE classification table for NE and from the IA table
        // for every other state.
        if (sLicState == "NE")
        {
            query_load_teacher += ", sc1.StaffClassificationDescription as StaffType1Desc , sc2.StaffClassificationDescription as StaffType2Desc , sc3.StaffClassificationDescription as StaffType3Desc , sc4.StaffClassificationDescription as StaffType4Desc , sc5.StaffClassificationDescription as StaffType5Desc ";
        }
        else
        {
            query_load_teacher += ", st1.StaffTypeDescription as StaffType1Desc , st2.StaffTypeDescription as StaffType2Desc , st3.StaffTypeDescription as StaffType3Desc , st4.StaffTypeDescription as StaffType4Desc , st5.StaffTypeDescription as StaffType5Desc ";
        }

        // The building condition sits in the LEFT JOIN's ON clause, so the teacher row comes back
        // even without a link row. In that case HasAccess is 0, IncludeInConferences defaults to
        // 0, and the staff and contact columns are null.
        query_load_teacher += ", sri.RefID AS SIFRefID , tchr.Active , (CASE WHEN tb.BuildingNumber IS NOT NULL THEN 1 ELSE 0 END) AS HasAccess , IFNULL(tb.IncludeInConferences, 0) AS IncludeInConferences FROM " + syInfo_teachers + " tchr LEFT JOIN " + syInfo_teachersbuildings + " tb ON tchr.TeacherNumber = tb.TeacherNumber AND tb.BuildingNumber = " + p_building_number.ToString() + " ";

        if (sLicState == "NE")
        {
            query_load_teacher += "LEFT JOIN " + static_staffclassifications_NE + " sc1 ON sc1.StaffClassificationCode = tb.StaffType1 LEFT JOIN " + static_staffclassifications_NE + " sc2 ON sc2.StaffClassificationCode = tb.StaffType2 LEFT JOIN " + static_staffclassifications_NE + " sc3 ON sc3.StaffClassificationCode = tb.StaffType3 LEFT JOIN " + static_staffclassifications_NE + " sc4 ON sc4.StaffClassificationCode = tb.StaffType4 LEFT JOIN " + static_staffclassifications_NE + " sc5 ON sc5.StaffClassificationCode = tb.StaffType5 ";
        }
        else
        {
            query_load_teacher += "LEFT JOIN " + static_stafftypes_IA + " st1 ON st1.StaffTypeCode = tb.StaffType1 LEFT JOIN " + static_stafftypes_IA + " st2 ON st2.StaffTypeCode = tb.StaffType2 LEFT JOIN " + static_stafftypes_IA + " st3 ON st3.StaffTypeCode = tb.StaffType3 LEFT JOIN " + static_stafftypes_IA + " st4 ON st4.StaffTypeCode = tb.StaffType4 LEFT JOIN " + static_stafftypes_IA + " st5 ON st5.StaffTypeCode = tb.StaffType5 ";
        }

        // SIF RefIDs for teachers are rows with ObjectType 5 whose PrimaryKey is the teacher
        // number.
        query_load_teacher += "LEFT JOIN " + sriTable + " sri ON sri.PrimaryKey = tchr.TeacherNumber AND sri.ObjectType = 5 WHERE tchr.TeacherNumber = " + pTeacherNumber + " ORDER BY HasAccess DESC, tchr.SortOrder, tchr.TeacherNumber;";

        // Rows[0] is read below without a count check, so pTeacherNumber must match an existing
        // teacher row.
        DataTable dt_teacher = TelmeLio.DataAccess.RunSqlQuerywithDataTable(query_load_teacher);

        cb_access.Checked = Convert.ToBoolean(dt_teacher.Rows[0]["HasAccess"]);
        cb_conferences.Checked = Convert.ToBoolean(dt_teacher.Rows[0]["IncludeInConferences"]);
        // Conferences can only be chosen while building access is on. cb_access_CheckedChanged
        // applies the same rule when the box is toggled.
        if (cb_access.Checked)
        {
            cb_conferences.Enabled = true;
        }
        else
        {
            cb_conferences.Checked = false;
            cb_conferences.Enabled = false;
        }

        lbl_teacher_number_data.Text = dt_teacher.Rows[0]["TeacherNumber"].ToString();
        txt_display_name.Text = dt_teacher.Rows[0]["Teacher"].ToString();
        txt_teacher_lastname.Text = dt_teacher.Rows[0]["LastName"].ToString();
        txt_teacher_formerlastname.Text = dt_teacher.Rows[0]["FormerLastName"].ToString();
        txt_teacher_firstname.Text = dt_teacher.Rows[0]["FirstName"].ToString();
        txt_username.Text = dt_teacher.Rows[0]["Username"].ToString();
        txt_notes.Text = dt_teacher.Rows[0]["Notes"].ToString();

        // Set teacher birthdate, gender, states, etc. since these fields were added a little later.
        txt_teacher_birthdate.Text = dt_teacher.Rows[0]["BirthDate"].ToString();

        // A stored "X" gender shows as the blank item when this client does not offer X; any other
        // value is selected as stored.
        var dbGender = dt_teacher.Rows[0]["Gender"].ToString();

        if (!GalmeNia.Common_thread_safe.IsShowGenderXForClient(new MySqlConnection(TelmeLio.DataAccess.ConnectionString())) && dbGender == "X")
            ddl_gender.SelectedValue = "";
        else
            ddl_gender.SelectedValue = dbGender;

        // An empty Hispanic value is shown as "0", the same default used for txt_hispanic_original
        // and in btn_update_Click, so all three stay comparable.
        ddl_hispanic.SelectedValue = String.IsNullOrEmpty(dt_teacher.Rows[0]["EthnicityHispanic"].ToString()) ? "0" : dt_teacher.Rows[0]["EthnicityHispanic"].ToString();
        // Each race box is checked only when the stored value is 2. Both 0 (not set) and 1 (no)
        // leave it clear.
        cb_american_indian.Checked = Convert_SQLTo_Ethnicity_Boolean(dt_teacher.Rows[0], "EthnicityNorthAmericanIndian");
        cb_asian.Checked = Convert_SQLTo_Ethnicity_Boolean(dt_teacher.Rows[0], "EthnicityAsian");
        cb_black.Checked = Convert_SQLTo_Ethnicity_Boolean(dt_teacher.Rows[0], "EthnicityBlack");
        cb_pacific.Checked = Convert_SQLTo_Ethnicity_Boolean(dt_teacher.Rows[0], "EthnicityPacificIslander");
        cb_white.Checked = Convert_SQLTo_Ethnicity_Boolean(dt_teacher.Rows[0], "EthnicityWhite");

        txt_employeeid.Text = dt_teacher.Rows[0]["EmployeeID"].ToString();

        // Only users with the password privilege (PW_Priv 1 or 2) get the decrypted password; everyone else gets the masked value.
        string tchr_teacherpw = "";
        if (userHasPassworPriv)
        {
            string tchr_teachpw_encrypted = dt_teacher.Rows[0]["TeacherPassword"].ToString();
            // An empty stored password stays empty and is not passed to decryption.
            if (tchr_teachpw_encrypted != "")
            {
                // default(AESEncryption.AppAESIDs) is the enum's zero value, so key ID 0 is used.
                // btn_update_Click and btn_export_Click pass the same ID.
                tchr_teacherpw = AESEncryption.DecryptPassword(tchr_teachpw_encrypted, Convert.ToInt16(default(AESEncryption.AppAESIDs)));
            }
		}
        else
        {
            // Without the privilege, the masked text from SQL is shown, either empty or nine
            // asterisks.
            tchr_teacherpw = dt_teacher.Rows[0]["TeacherPassword"].ToString();
		}
        txt_password.Text = tchr_teacherpw;

        txt_email.Text = dt_teacher.Rows[0]["Email"].ToString();

        txt_file_folder_number.Text = dt_teacher.Rows[0]["FileFolder"].ToString();

        txt_wiseid.Text = dt_teacher.Rows[0]["WISEid"].ToString();

        txt_nde_state_id.Text = dt_teacher.Rows[0]["NDE_StateID"].ToString();

        txt_teacherid.Text = dt_teacher.Rows[0]["TeacherID"].ToString();

        txt_email.Text = dt_teacher.Rows[0]["Email"].ToString();

        txt_sort_order.Text = dt_teacher.Rows[0]["SortOrder"].ToString();

        // Each of the five dropdowns binds to its own LoadStaffType call, which queries the static
        // table again. Binding has to come before the selections below so the stored codes exist
        // as items.
        ddl_staff_type_1.DataValueField = "StaffTypeCode";
        ddl_staff_type_1.DataTextField = "StaffTypeDescription";
        ddl_staff_type_1.DataSource = LoadStaffType();
        ddl_staff_type_1.DataBind();

        ddl_staff_type_2.DataValueField = "StaffTypeCode";
        ddl_staff_type_2.DataTextField = "StaffTypeDescription";
        ddl_staff_type_2.DataSource = LoadStaffType();
        ddl_staff_type_2.DataBind();

        ddl_staff_type_3.DataValueField = "StaffTypeCode";
        ddl_staff_type_3.DataTextField = "StaffTypeDescription";
        ddl_staff_type_3.DataSource = LoadStaffType();
        ddl_staff_type_3.DataBind();

        ddl_staff_type_4.DataValueField = "StaffTypeCode";
        ddl_staff_type_4.DataTextField = "StaffTypeDescription";
        ddl_staff_type_4.DataSource = LoadStaffType();
        ddl_staff_type_4.DataBind();

        ddl_staff_type_5.DataValueField = "StaffTypeCode";
        ddl_staff_type_5.DataTextField = "StaffTypeDescription";
        ddl_staff_type_5.DataSource = LoadStaffType();
        ddl_staff_type_5.DataBind();

        // Selections use the link row's codes. With no link row for this building, the codes are
        // empty strings.
        ddl_staff_type_1.SelectedValue = dt_teacher.Rows[0]["StaffType1"].ToString();
        ddl_staff_type_2.SelectedValue = dt_teacher.Rows[0]["StaffType2"].ToString();
        ddl_staff_type_3.SelectedValue = dt_teacher.Rows[0]["StaffType3"].ToString();
        ddl_staff_type_4.SelectedValue = dt_teacher.Rows[0]["StaffType4"].ToString();
        ddl_staff_type_5.SelectedValue = dt_teacher.Rows[0]["StaffType5"].ToString();

        // Binds the contact combo and checks the stored contact types; the returned table is
        // discarded here.
        LoadContactType();

        txt_sif_refid.Text = dt_teacher.Rows[0]["SIFRefID"].ToString();

        cb_active.Checked = Convert.ToBoolean(dt_teacher.Rows[0]["Active"]);

        // Snapshot for the concurrency check. The password snapshot is the decrypted or masked
        // text that was shown, which matches how btn_update_Click prepares the current value
        // before comparing.
        cb_access_original.Checked = Convert.ToBoolean(dt_teacher.Rows[0]["HasAccess"]);
        cb_conferences_original.Checked = Convert.ToBoolean(dt_teacher.Rows[0]["IncludeInConferences"]);
        txt_display_name_original.Text = dt_teacher.Rows[0]["Teacher"].ToString();
        txt_teacher_lastname_original.Text = dt_teacher.Rows[0]["LastName"].ToString();
        txt_teacher_formerlastname_original.Text = dt_teacher.Rows[0]["FormerLastName"].ToString();
        txt_teacher_firstname_original.Text = dt_teacher.Rows[0]["FirstName"].ToString();
        txt_username_original.Text = dt_teacher.Rows[0]["Username"].ToString();
        txt_password_original.Text = tchr_teacherpw;
        txt_email_original.Text = dt_teacher.Rows[0]["Email"].ToString();
        txt_file_folder_number_original.Text = dt_teacher.Rows[0]["FileFolder"].ToString();
        txt_wiseid_original.Text = dt_teacher.Rows[0]["WISEid"].ToString();
        txt_nde_state_id_original.Text = dt_teacher.Rows[0]["NDE_StateID"].ToString();
        txt_teacherid_original.Text = dt_teacher.Rows[0]["TeacherID"].ToString();
        txt_email_original.Text = dt_teacher.Rows[0]["Email"].ToString();
        txt_sort_order_original.Text = dt_teacher.Rows[0]["SortOrder"].ToString();
        txt_staff_type_1_original.Text = dt_teacher.Rows[0]["StaffType1"].ToString();
        txt_staff_type_2_original.Text = dt_teacher.Rows[0]["StaffType2"].ToString();
        txt_staff_type_3_original.Text = dt_teacher.Rows[0]["StaffType3"].ToString();
        txt_staff_type_4_original.Text = dt_teacher.Rows[0]["StaffType4"].ToString();
        txt_staff_type_5_original.Text = dt_teacher.Rows[0]["StaffType5"].ToString();
        txt_sif_refid_original.Text = dt_teacher.Rows[0]["SIFRefID"].ToString();
        txt_contact_type_1_original.Text = dt_teacher.Rows[0]["ContactType1"].ToString();
        txt_contact_type_2_original.Text = dt_teacher.Rows[0]["ContactType2"].ToString();
        txt_contact_type_3_original.Text = dt_teacher.Rows[0]["ContactType3"].ToString();
        cb_active_original.Checked = Convert.ToBoolean(dt_teacher.Rows[0]["Active"]);

        // The name originals also go into hidden fields for client script.
        hdn_orig_lastname.Value = txt_teacher_lastname_original.Text;
        hdn_orig_firstname.Value = txt_teacher_firstname_original.Text;
        hdn_orig_displayname.Value = txt_display_name_original.Text;

        // Store the original value of teacher birthdate, gender, states, etc. since these fields were added a little later.
        txt_teacher_birthdate_original.Text = dt_teacher.Rows[0]["BirthDate"].ToString();
        // Gender and race originals keep the raw column text. Only Hispanic gets the "0" default,
        // matching the current values built in btn_update_Click.
        txt_gender_original.Text = dt_teacher.Rows[0]["Gender"].ToString();
        txt_hispanic_original.Text = String.IsNullOrEmpty(dt_teacher.Rows[0]["EthnicityHispanic"].ToString()) ? "0" : dt_teacher.Rows[0]["EthnicityHispanic"].ToString();
        txt_american_indian_original.Text = dt_teacher.Rows[0]["EthnicityNorthAmericanIndian"].ToString();
        txt_asian_original.Text = dt_teacher.Rows[0]["EthnicityAsian"].ToString();
        txt_black_original.Text = dt_teacher.Rows[0]["EthnicityBlack"].ToString();
        txt_pacific_original.Text = dt_teacher.Rows[0]["EthnicityPacificIslander"].ToString();
        txt_white_original.Text = dt_teacher.Rows[0]["EthnicityWhite"].ToString();
        txt_employeeid_original.Text = dt_teacher.Rows[0]["EmployeeID"].ToString();

        // Detect if there are any links to the Make Teacher Sub page
        ContentPlaceHolder right_cph = (ContentPlaceHolder)this.Page.Master.FindControl("ContentPlaceHolder_right");
        // The substitute link lives in the master page's right content placeholder and is
        // refreshed through that placeholder's own update panel.
        LinkButton lb_MakeTeacherSub = (LinkButton)right_cph.FindControl("lb_MakeTeacherSub");

        UpdatePanel upLinks = (UpdatePanel)right_cph.FindControl("up_links");

        // If the teacher number is 0, we don't want to give them access to make them a sub since they will
        // be pulling up the data for all students that have 0 as their teacher number. So, we will disable the hyperlink!
        if (pTeacherNumber == "0")
        {
            // Teacher 0 gets a disabled link styled as plain data, with a tooltip asking for a
            // valid teacher.
            lb_MakeTeacherSub.Enabled = false;
            lb_MakeTeacherSub.PostBackUrl = "~/substitute_teachers.aspx?TeacherNumber=" + pTeacherNumber;
            lb_MakeTeacherSub.ToolTip = "Select a valid teacher to utilize this link.";
            lb_MakeTeacherSub.CssClass = "data";
            upLinks.Update();
        }
        else
        {
            // For any other teacher the link is active, and its tooltip uses the display name just
            // loaded.
            lb_MakeTeacherSub.Enabled = true;
            lb_MakeTeacherSub.PostBackUrl = "~/substitute_teachers.aspx?TeacherNumber=" + pTeacherNumber;
            lb_MakeTeacherSub.ToolTip = "Create " + txt_display_name.Text + " a Substitute Account.";
            lb_MakeTeacherSub.CssClass = "linkbutton";
            upLinks.Update();
        }

        // LoadTeacherPhoto also hides the upload panel and shows the change button, which resets
        // any half-finished photo change.
        LoadTeacherPhoto();

        // Set the Get ID button text based on the existence of a WISEid.
        if (txt_wiseid.Text.Trim().Length == 0)
        {
            // An empty WISEid offers a new lookup, and an existing one offers verification; both
            // go through btn_get_state_id_Click.
            btn_get_state_id.Text = "Get ID";
        }
        else
        {
            btn_get_state_id.Text = "Verify ID";
        }

        // The panel is refreshed so that partial postbacks render the newly loaded values.
        update_panel_teachers.Update();
	}

    /// <summary>
    /// Saves the edited teacher in this order: gather inputs, make the IA SIF RefID changes,
    /// re-read the stored row, compare it with the _original snapshot, validate the username and
    /// password, build the teacher update plus optional display-name renames and the building link
    /// change, run them in one transaction, save the password separately, raise SIF events, then
    /// reload. A mismatch or a failed check shows an alert and returns before the transaction.
    /// </summary>
    protected void btn_update_Click(object sender, EventArgs e)
	{
		string syInfo_teachers = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers");
        string syInfo_teachersbuildings = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers_Buildings");

        // The name of the person saving, written to UpdateUserName.
        string userName = ((CurrentUserSettings)Session["currUserObject"]).UserName; //right off the user object

        string licState = Lic_Specs.GetABuildingSpecsByIndex(0).lic_State;

        string tchr_number = lbl_teacher_number_data.Text;
        string tchr_displayname = txt_display_name.Text;
        string tchr_lastname = txt_teacher_lastname.Text;
        string tchr_formerlastname = txt_teacher_formerlastname.Text;
        string tchr_firstname = txt_teacher_firstname.Text;
        string tchr_username = txt_username.Text;
        string tchr_password = txt_password.Text;
        // Email and notes are cleaned now; the names and username are cleaned only after the
        // concurrency check passes.
        string tchr_email = GalmeNia.Common_thread_safe.StringCleaner(txt_email.Text);
        string tchr_file_folder_number = txt_file_folder_number.Text;
        string tchr_notes = GalmeNia.Common_thread_safe.StringCleaner(txt_notes.Text);
        string tchr_wiseid = txt_wiseid.Text;
        string tchr_teacherid = txt_teacherid.Text;
        string tchr_employeeid = txt_employeeid.Text;

        // The TeacherBirthdate must be a valid date or the textbox must be empty.
        // Empty becomes NULL. Date is saved as 'yyyy-mm-dd'.
        string sliTeacherBirthdate = txt_teacher_birthdate.Text.Trim();
        // Blank input and the two all-zero forms become the SQL keyword NULL. Any other text is
        // reformatted and wrapped in quotes so it drops straight into the UPDATE. For example,
        // "0/0/0000" gives NULL.
        if (sliTeacherBirthdate != "" && sliTeacherBirthdate != "0/0/0000" && sliTeacherBirthdate != "00/00/0000")
            sliTeacherBirthdate = "'" + GalmeNia.Common_thread_safe.ReformatDateForMySQL(sliTeacherBirthdate) + "'";
        else
            sliTeacherBirthdate = "NULL";

        // Get the gender for the drop-down as a string.
        string teacherGender = GalmeNia.Common_thread_safe.StringCleaner(ddl_gender.SelectedValue);

        // Cast the hispanic drop-down item as an Int16 by default since all values are available.
        // Cast the race values as an Int16 based on the checked value.
        Int16 teacherHispanic = Convert.ToInt16(ddl_hispanic.SelectedValue);
        // The Hispanic value is parsed from the dropdown. Race boxes convert to 2 when checked and
        // 1 when clear, so saving turns any not-set (0) race value into 1.
        Int16 teacherNorthAmericanIndian = Convert_ethnicity_Boolean_To_SQL(cb_american_indian.Checked, "EthnicityNorthAmericanIndian");
        Int16 teacherAsian = Convert_ethnicity_Boolean_To_SQL(cb_asian.Checked, "EthnicityAsian");
        Int16 teacherBlack = Convert_ethnicity_Boolean_To_SQL(cb_black.Checked, "EthnicityBlack");
        Int16 teacherPacific = Convert_ethnicity_Boolean_To_SQL(cb_pacific.Checked, "EthnicityPacificIslander");
        Int16 teacherWhite = Convert_ethnicity_Boolean_To_SQL(cb_white.Checked, "EthnicityWhite");

        // NE keeps its state ID in FileFolder, so the NDE box overrides the file folder text.
        if (licState == "NE")
        {
            tchr_file_folder_number = txt_nde_state_id.Text;
        }

        string tchr_sort_order = txt_sort_order.Text;
        string new_staff_type_1 = GalmeNia.Common_thread_safe.StringCleaner(ddl_staff_type_1.SelectedValue.ToString());
        string new_staff_type_2 = GalmeNia.Common_thread_safe.StringCleaner(ddl_staff_type_2.SelectedValue.ToString());
        string new_staff_type_3 = GalmeNia.Common_thread_safe.StringCleaner(ddl_staff_type_3.SelectedValue.ToString());
        string new_staff_type_4 = GalmeNia.Common_thread_safe.StringCleaner(ddl_staff_type_4.SelectedValue.ToString());
        string new_staff_type_5 = GalmeNia.Common_thread_safe.StringCleaner(ddl_staff_type_5.SelectedValue.ToString());
        string new_contact_type_1 = "";
        string new_contact_type_2 = "";
        string new_contact_type_3 = "";

        // Contact types take the first three checked items in the combo's order. A fourth or later
        // item is dropped, and unused slots stay empty. For example, items B and D checked give B,
        // D and an empty third slot.
        int contactCheckCount = 0;
        foreach (RadComboBoxItem contactItem in rcb_contact_type.CheckedItems)
        {
            contactCheckCount++;
            string contactItemValue = GalmeNia.Common_thread_safe.StringCleaner(contactItem.Value);

            switch (contactCheckCount)
            {
                case 1:
                    new_contact_type_1 = contactItemValue;
                    break;
                case 2:
                    new_contact_type_2 = contactItemValue;
                    break;
                case 3:
                    new_contact_type_3 = contactItemValue;
                    break;
            }
        }

        string tchr_sif_refid = txt_sif_refid.Text;
        bool tchr_active = cb_active.Checked;
        bool tchr_access = cb_access.Checked;
        bool tchr_conferences = cb_conferences.Checked;

        // Snapshot values restored from the _original controls that were posted back with the
        // page.
        string orig_display_name = txt_display_name_original.Text;
        string orig_lastname = txt_teacher_lastname_original.Text;
        string orig_formerlastname = txt_teacher_formerlastname_original.Text;
        string orig_firstname = txt_teacher_firstname_original.Text;
        string orig_username = txt_username_original.Text;
        string orig_password = txt_password_original.Text;
        string orig_email = txt_email_original.Text;
        string orig_file_folder_number = txt_file_folder_number_original.Text;
        string orig_wiseid = txt_wiseid_original.Text;
        string orig_teacherid = txt_teacherid_original.Text;
        string orig_sort_order = txt_sort_order_original.Text;
        string orig_staff_type_1 = txt_staff_type_1_original.Text;
        string orig_staff_type_2 = txt_staff_type_2_original.Text;
        string orig_staff_type_3 = txt_staff_type_3_original.Text;
        string orig_staff_type_4 = txt_staff_type_4_original.Text;
        string orig_staff_type_5 = txt_staff_type_5_original.Text;
        string orig_contact_type_1 = txt_contact_type_1_original.Text;
        string orig_contact_type_2 = txt_contact_type_2_original.Text;
        string orig_contact_type_3 = txt_contact_type_3_original.Text;
        bool orig_tchr_active = cb_active_original.Checked;
        bool orig_tchr_access = cb_access_original.Checked;
        bool orig_tchr_conferences = cb_conferences_original.Checked;

        // Same privilege test as LoadTeacherInfo, so the current value read below takes the same
        // form as the snapshot.
        bool userHasPasswordPriv = (pw_priv == 1 || pw_priv == 2);

        // This has to happen even if the building access is removed, otherwise the Why Change dialog will not show up when checked again.
        // Iowa only, as the other states don't put multi-building codes in the same SIS database.
        // This has to be placed before the code that deletes the teacher from the building, otherwise SIF will throw an error.
        if (licState == "IA")
        {
            // Only go through here if the name has been changed.
            if (tchr_lastname != orig_lastname || tchr_firstname != orig_firstname || tchr_displayname != orig_display_name)
            {
                // Runs only for IA when the last, first or display name changed. It runs before
                // every check below and writes on its own, outside the main transaction. "N" drops
                // the current-year RefID, "E" copies last year's RefID from the chosen existing
                // teacher, and "S" changes nothing.
                string why_change = rbl_why_change.SelectedValue;
                if (why_change == "N")
                {
                    // Delete the current year's SIF RefID Entry
                    DeleteCurrentYearSIFRefID(tchr_number);
                }
                else if (why_change == "E")
                {
                    // Insert/Update current year's SIF RefID Entry
                    string existing_tchr_number = ddl_existing_teacher.SelectedValue;
                    // The existing teacher's number is written into SQL unquoted, so it must parse
                    // as a number before InsertOrUpdateRefID is called.
                    long parsedExistingTeacherNumber;
                    if (long.TryParse(existing_tchr_number, out parsedExistingTeacherNumber))
                    {
                        InsertOrUpdateRefID(tchr_number, existing_tchr_number);
                    }
                }
            }
        }

        string orig_teacher_birthdate = txt_teacher_birthdate_original.Text.Trim();
        string orig_gender = txt_gender_original.Text;
        string orig_employeeid = txt_employeeid_original.Text;
        string orig_hispanic = txt_hispanic_original.Text;
        string orig_american_indian = txt_american_indian_original.Text;
        string orig_asian = txt_asian_original.Text;
        string orig_black = txt_black_original.Text;
        string orig_pacific = txt_pacific_original.Text;
        string orig_white = txt_white_original.Text;

        // Re-reads the stored row with the same building join and password masking as
        // LoadTeacherInfo, so each value has the same form as its snapshot.
        string query_teachers_existing_info = "SELECT t.Teacher , t.Username ";

        if (userHasPasswordPriv)
        {
            query_teachers_existing_info += ", t.TeacherPassword ";
        }
        else
        {
            query_teachers_existing_info += ", (CASE WHEN t.TeacherPassword = '' THEN t.TeacherPassword ELSE '*********' END) AS TeacherPassword ";
        }

        query_teachers_existing_info += ", t.Email , t.FirstName , t.LastName , t.FormerLastName , t.FileFolder , t.FileFolder AS NDE_StateID " +
                ", t.WISEid , t.TeacherID , t.SortOrder , t.Notes , tb.StaffType1 , tb.StaffType2 , tb.StaffType3 , tb.StaffType4 , tb.StaffType5 " +
                ", tb.ContactType1 , tb.ContactType2 , tb.ContactType3 , t.Active " +
                ", (CASE WHEN tb.BuildingNumber IS NULL THEN 0 ELSE 1 END) AS HasAccess " +
                ", IFNULL(tb.IncludeInConferences, 0) AS IncludeInConferences " +
                ", t.BirthDate , t.Gender , t.EthnicityHispanic " +
                ", t.EthnicityNorthAmericanIndian , t.EthnicityAsian , t.EthnicityPacificIslander " +
                ", t.EthnicityBlack , t.EthnicityWhite , t.EmployeeID " +
                "FROM " + syInfo_teachers + " t LEFT JOIN " + syInfo_teachersbuildings + " tb " +
                "ON t.TeacherNumber = tb.TeacherNumber AND tb.BuildingNumber = " + p_building_number.ToString() + " " +
                "WHERE t.TeacherNumber = " + tchr_number + ";";

        // Rows[0] below assumes the teacher still exists.
        DataTable dt_current_info = TelmeLio.DataAccess.RunSqlQuerywithDataTable(query_teachers_existing_info);

        string current_tchr_displayname = dt_current_info.Rows[0]["Teacher"].ToString();
        string current_tchr_lastname = dt_current_info.Rows[0]["LastName"].ToString();
        string current_tchr_formerlastname = dt_current_info.Rows[0]["FormerLastName"].ToString();
        string current_tchr_firstname = dt_current_info.Rows[0]["FirstName"].ToString();
        string current_tchr_username = dt_current_info.Rows[0]["Username"].ToString();

        // Compare the old password to the new password as plain text.
        string current_tchr_password = "";
        // With privilege, the current password is decrypted with the same key ID so it can be
        // compared as plain text with the decrypted snapshot.
        if (userHasPasswordPriv)
        {
            string orig_tchr_encrypted_pass = dt_current_info.Rows[0]["TeacherPassword"].ToString();
            if (orig_tchr_encrypted_pass != "")
            {
                current_tchr_password = AESEncryption.DecryptPassword(orig_tchr_encrypted_pass, Convert.ToInt16(default(AESEncryption.AppAESIDs)));
            }
        }
        else
        {
            // Without privilege both sides hold masked text, so only a change between empty and
            // non-empty is detected.
            current_tchr_password = dt_current_info.Rows[0]["TeacherPassword"].ToString();
        }

        string current_tchr_email = dt_current_info.Rows[0]["Email"].ToString();
        string current_tchr_file_folder_number = dt_current_info.Rows[0]["FileFolder"].ToString();
        string current_tchr_wiseid = dt_current_info.Rows[0]["WISEid"].ToString();
        string current_tchr_teacherid = dt_current_info.Rows[0]["TeacherID"].ToString();
        string current_tchr_sort_order = dt_current_info.Rows[0]["SortOrder"].ToString();
        string current_tchr_staff_type_1 = dt_current_info.Rows[0]["StaffType1"].ToString();
        string current_tchr_staff_type_2 = dt_current_info.Rows[0]["StaffType2"].ToString();
        string current_tchr_staff_type_3 = dt_current_info.Rows[0]["StaffType3"].ToString();
        string current_tchr_staff_type_4 = dt_current_info.Rows[0]["StaffType4"].ToString();
        string current_tchr_staff_type_5 = dt_current_info.Rows[0]["StaffType5"].ToString();
        string current_tchr_contact_type_1 = dt_current_info.Rows[0]["ContactType1"].ToString();
        string current_tchr_contact_type_2 = dt_current_info.Rows[0]["ContactType2"].ToString();
        string current_tchr_contact_type_3 = dt_current_info.Rows[0]["ContactType3"].ToString();
        // Active, access and conferences are converted to bool to match the snapshot checkboxes.
        bool current_tchr_active = Convert.ToBoolean(dt_current_info.Rows[0]["Active"]);
        bool current_tchr_access = Convert.ToBoolean(dt_current_info.Rows[0]["HasAccess"]);
        bool current_tchr_conferences = Convert.ToBoolean(dt_current_info.Rows[0]["IncludeInConferences"]);

        // Store the original values of teacher birthdate, gender, states, etc. since these fields were added a little later.
        string current_teacher_birthdate = dt_current_info.Rows[0]["BirthDate"].ToString();
        string current_gender = dt_current_info.Rows[0]["Gender"].ToString();
        // Hispanic gets the same "0" default as txt_hispanic_original, so an empty column still
        // equals its snapshot.
        string current_hispanic = String.IsNullOrEmpty(dt_current_info.Rows[0]["EthnicityHispanic"].ToString()) ? "0" : dt_current_info.Rows[0]["EthnicityHispanic"].ToString();
        string current_american_indian = dt_current_info.Rows[0]["EthnicityNorthAmericanIndian"].ToString();
        string current_asian = dt_current_info.Rows[0]["EthnicityAsian"].ToString();
        string current_black = dt_current_info.Rows[0]["EthnicityBlack"].ToString();
        string current_pacific = dt_current_info.Rows[0]["EthnicityPacificIslander"].ToString();
        string current_white = dt_current_info.Rows[0]["EthnicityWhite"].ToString();
        string current_employeeid = dt_current_info.Rows[0]["EmployeeID"].ToString();

        //'-------------------------------------------------------------------
        //'--------------HERE WE SEE IF ANY INFORMATION ON THE PAGE CHANGED FROM WHAT WAS ON IT WHEN WE FIRST LOADED IT
        //'--------------IF IT DID, THE ELSE FIRES, WE GO BACK, RELOAD THE PAGE, AND LET THEM SAVE THEIR INFORMATION AGAIN AFTER WE DID OUR DATA CHECK
        //'-------------------------------------------------------------------
        if (orig_display_name == current_tchr_displayname 
            && orig_lastname == current_tchr_lastname
            && orig_formerlastname == current_tchr_formerlastname
            && orig_firstname == current_tchr_firstname
            && orig_username == current_tchr_username
            && orig_password == current_tchr_password
            && orig_email == current_tchr_email
            && orig_file_folder_number == current_tchr_file_folder_number
            && orig_wiseid == current_tchr_wiseid
            && orig_teacherid == current_tchr_teacherid
            && orig_sort_order == current_tchr_sort_order
            && orig_staff_type_1 == current_tchr_staff_type_1
            && orig_staff_type_2 == current_tchr_staff_type_2
            && orig_staff_type_3 == current_tchr_staff_type_3
            && orig_staff_type_4 == current_tchr_staff_type_4
            && orig_staff_type_5 == current_tchr_staff_type_5
            && orig_contact_type_1 == current_tchr_contact_type_1
            && orig_contact_type_2 == current_tchr_contact_type_2
            && orig_contact_type_3 == current_tchr_contact_type_3
            && orig_tchr_active == current_tchr_active
            && orig_tchr_conferences == current_tchr_conferences
            && orig_tchr_access == current_tchr_access
            && orig_teacher_birthdate == current_teacher_birthdate
            && orig_gender == current_gender
            && orig_hispanic == current_hispanic
            && orig_american_indian == current_american_indian
            && orig_asian == current_asian
            && orig_black == current_black
            && orig_pacific == current_pacific
            && orig_white == current_white
            && orig_employeeid == current_employeeid
            )
        {
            // Protect against SQL Injection
            tchr_displayname = GalmeNia.Common_thread_safe.StringCleaner(tchr_displayname);
            // The names and username are cleaned only once the save goes ahead.
            tchr_username = GalmeNia.Common_thread_safe.StringCleaner(tchr_username);
            tchr_firstname = GalmeNia.Common_thread_safe.StringCleaner(tchr_firstname);
            tchr_lastname = GalmeNia.Common_thread_safe.StringCleaner(tchr_lastname);
            tchr_formerlastname = GalmeNia.Common_thread_safe.StringCleaner(tchr_formerlastname);

            // A blank username skips the duplicate and strength checks, and the password is
            // blanked.
            if (tchr_username != "")
            {
                // Check for an existing user with the same username, but a different number.
                string user_Check_Sql = "SELECT TeacherNumber FROM " + syInfo_teachers + " WHERE Username = '" + tchr_username + "' AND TeacherNumber <> " + tchr_number + ";";
                // Any other teacher number with this username blocks the save. The typed values
                // stay on screen because the page is not reloaded before returning.
                DataTable dt_same_userName = TelmeLio.DataAccess.RunSqlQuerywithDataTable(user_Check_Sql);
                if (dt_same_userName.Rows.Count > 0)
                {
                    // Show a message box.
                    ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "InsertDuplicateUsername", "<script language='javascript'>alert('The username entered already exists.'); </script>", false);
                    txt_username.Focus();
                    return;
                }

                //Password strength checker
                // Only run the password strength algorithm if the password has been changed.  The "orig_password" value is encrypted in the database, so store the original decrypted value and compare against it.
                if (!orig_password.Equals(tchr_password))
                {
                    // The strength rules are checked only when the password text differs from the
                    // snapshot, so an unchanged masked or stored password is not validated again.
                    bool bValidatedPassword = LoginSecurity.Security.ValidatePassword(tchr_password, (int)LoginSecurity.Security.eApplications.SLI_Teacher_Web);
                    if (bValidatedPassword == false)
                    {
                        string popupScript = "<script language='javascript'>alert('Password does not meet recommended strength. Minimum 6 characters in length, Uppercase Letters, Lowercase Letters, and Number'); </script>";
                        ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "passwordStrengthScript", popupScript, false);
                        txt_password.Focus();
                        return;
                    }
                }
            }
            else
            {
                // No login name means no password; this blank value is what gets stored when
                // pw_priv is 1.
                tchr_password = "";
            }
            // If the teacher ID is empty, it will be null in the DB and error if we leave it a ""
            long parsedTeacherId;
            // Non-numeric teacher IDs also become NULL, because the value is written unquoted. For
            // example, "A12" fails the parse and writes NULL.
            if (tchr_teacherid == "" || !long.TryParse(tchr_teacherid, out parsedTeacherId))
            {
                tchr_teacherid = "NULL";
            }

            // The sort order is written into the statement as a number.
            int parsedSortOrder;
            // A sort order that does not parse becomes 0. For example, "abc" or "" writes 0, since
            // the value is written unquoted.
            if (!int.TryParse(tchr_sort_order, out parsedSortOrder))
            {
                tchr_sort_order = "0";
            }

            // NE only: when the state ID changes to a non-empty value, RalvoBex resources stored
            // under the old ID are deleted before the save.
            if (licState == "NE" && (tchr_file_folder_number != current_tchr_file_folder_number) && (tchr_file_folder_number != ""))
            {
                MySqlConnection myConn = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());

                Int16 intCurrentSchoolSpecsYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
                // The year code joins the last two digits of the year and of the next year. For
                // example, 2023 gives "2324" and 2099 gives "9900".
                string sliYearCode = string.Format("{0:00}{1:00}", intCurrentSchoolSpecsYear % 100, (intCurrentSchoolSpecsYear + 1) % 100);

                // Delete all the old staff RalvoBex resources.
                ralvobex_ne.DeleteAllStaffRalvoBexResources(myConn, current_tchr_file_folder_number, tchr_firstname, tchr_lastname,
                    userName, intCurrentSchoolSpecsYear, sliYearCode);
            }

            // The main teacher UPDATE. The password is not part of it; pw_priv 1 saves it with its
            // own statement later.
            string query_teachers_update = "UPDATE " + syInfo_teachers + " SET Teacher = '" + tchr_displayname + "' , UserName = '" + tchr_username + "' , Email = '" + tchr_email + "' , FirstName = '" + tchr_firstname + "' , LastName = '" + tchr_lastname + "' , FormerLastName = '" + tchr_formerlastname + "' , FileFolder = '" + GalmeNia.Common_thread_safe.StringCleaner(tchr_file_folder_number) + "' , WISEid = '" + GalmeNia.Common_thread_safe.StringCleaner(tchr_wiseid) + "' , TeacherID = " + tchr_teacherid + " , SortOrder = " + tchr_sort_order + " , Active = " + Convert.ToInt32(tchr_active) + " , Notes = '" + tchr_notes + "' , UpdateUserName = '" + GalmeNia.Common_thread_safe.StringCleaner(userName) + "' , UpdateDate = NOW() , BirthDate  = " + sliTeacherBirthdate + " , Gender  = '" + teacherGender + "' , EthnicityHispanic  = " + teacherHispanic + " , EthnicityNorthAmericanIndian  = " + teacherNorthAmericanIndian + " , EthnicityAsian  = " + teacherAsian + " , EthnicityPacificIslander  = " + teacherPacific + " , EthnicityBlack  = " + teacherBlack + " , EthnicityWhite  = " + teacherWhite + " , EmployeeID  = '" + GalmeNia.Common_thread_safe.StringCleaner(tchr_employeeid) + "' WHERE TeacherNumber = " + tchr_number + ";";


            // If the formatted title changes, update it through all the tables for every building.
            string sql_update_other_databases = "";
            // The old display name is cleaned the same way as the new one, so the two compare as
            // they would appear in SQL.
            string orig_tchr_displayname = GalmeNia.Common_thread_safe.StringCleaner(orig_display_name);
            // Score tables store the teacher as display-name text, so a renamed teacher must be
            // renamed there as well, matching rows on the old name.
            if (tchr_displayname != orig_tchr_displayname)
            {
                // Run the updates for every building that exists on the server.
                Int16 intNumberOfClientBuildings = (Int16)HttpContext.Current.Session["numOfZENRETIX_Buildings"];
                // Walks every building index from 0 to the count minus one and skips building
                // number 0. Each remaining building adds thirteen UPDATE statements to the batch.
                for (int i = 0, loopTo = intNumberOfClientBuildings - 1; i <= loopTo; i++)
                {
                    int buildingNumber = Convert.ToInt32(Lic_Specs.GetABuildingSpecsByIndex(i).lic_Number);

                    // Verify that this is an actual building (ignore buildingnumber = 000).
                    if (buildingNumber != 0)
                    {
                        // Create variables for the database tables of concern.
                        string benchmarkResultsTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_BenchmarkResults", buildingNumber);
                        string benchmarkResultsCalculatedTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_BenchmarkResultsCalculated", buildingNumber);
                        string standardResultsTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_StandardResults", buildingNumber);
                        string standardResultsCalculatedTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_StandardResultsCalculated", buildingNumber);
                        string gradebookBenchmarkResultsTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_SB_BenchmarkResults", buildingNumber);
                        string gradebookStandardResultsTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_SB_StandardResults", buildingNumber);
                        string gradebookCompetencyBenchmarkResultsTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("gradebook_competency_benchmarkresults", buildingNumber);
                        string incomingBenchmarkResultsTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("Incoming_BenchmarkResults", buildingNumber);
                        string incomingBenchmarkResultsCalcTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("Incoming_BenchmarkResultsCalculated", buildingNumber);
                        string incomingBenchmarkResultsAcceptanceTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("Incoming_BenchmarkResultsAcceptance", buildingNumber);
                        string incomingStandardResultsTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("Incoming_StandardResults", buildingNumber);
                        string incomingStandardResultsCalcTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("Incoming_StandardResultsCalculated", buildingNumber);
                        string incomingStandardResultsAcceptanceTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("Incoming_StandardResultsAcceptance", buildingNumber);

                        // Create SQL statements to update the name for all the given databases.
                        // Note that the name field is different for some of the Incoming tables used for Scores.
                        sql_update_other_databases += "UPDATE " + benchmarkResultsTable + " SET Teacher = '" + tchr_displayname + "' WHERE Teacher = '" + orig_tchr_displayname + "';";
                        // Benchmark, standard, gradebook and competency tables name the column
                        // Teacher.
                        sql_update_other_databases += "UPDATE " + benchmarkResultsCalculatedTable + " SET Teacher = '" + tchr_displayname + "' WHERE Teacher = '" + orig_tchr_displayname + "';";
                        sql_update_other_databases += "UPDATE " + standardResultsTable + " SET Teacher = '" + tchr_displayname + "' WHERE Teacher = '" + orig_tchr_displayname + "';";
                        sql_update_other_databases += "UPDATE " + standardResultsCalculatedTable + " SET Teacher = '" + tchr_displayname + "' WHERE Teacher = '" + orig_tchr_displayname + "';";
                        sql_update_other_databases += "UPDATE " + gradebookBenchmarkResultsTable + " SET Teacher = '" + tchr_displayname + "' WHERE Teacher = '" + orig_tchr_displayname + "';";
                        sql_update_other_databases += "UPDATE " + gradebookStandardResultsTable + " SET Teacher = '" + tchr_displayname + "' WHERE Teacher = '" + orig_tchr_displayname + "';";
                        sql_update_other_databases += "UPDATE " + gradebookCompetencyBenchmarkResultsTable + " SET Teacher = '" + tchr_displayname + "' WHERE Teacher = '" + orig_tchr_displayname + "';";
                        // The Incoming tables keep the name in TeacherName instead of Teacher.
                        sql_update_other_databases += "UPDATE " + incomingBenchmarkResultsTable + " SET TeacherName = '" + tchr_displayname + "' WHERE TeacherName = '" + orig_tchr_displayname + "';";
                        sql_update_other_databases += "UPDATE " + incomingBenchmarkResultsCalcTable + " SET TeacherName = '" + tchr_displayname + "' WHERE TeacherName = '" + orig_tchr_displayname + "';";
                        sql_update_other_databases += "UPDATE " + incomingBenchmarkResultsAcceptanceTable + " SET TeacherName = '" + tchr_displayname + "' WHERE TeacherName = '" + orig_tchr_displayname + "';";
                        sql_update_other_databases += "UPDATE " + incomingStandardResultsTable + " SET TeacherName = '" + tchr_displayname + "' WHERE TeacherName = '" + orig_tchr_displayname + "';";
                        sql_update_other_databases += "UPDATE " + incomingStandardResultsCalcTable + " SET TeacherName = '" + tchr_displayname + "' WHERE TeacherName = '" + orig_tchr_displayname + "';";
                        sql_update_other_databases += "UPDATE " + incomingStandardResultsAcceptanceTable + " SET TeacherName = '" + tchr_displayname + "' WHERE TeacherName = '" + orig_tchr_displayname + "';";
                    }
                }
            }

            // Update or Insert Teacher Building Security.
            // 1. First check whether the teacher currently has access to the given building.
            string sql_teacher_buildings_insert_or_update = "";
            // Whether a link row exists decides between INSERT and UPDATE when access stays on.
            string sql_main_teacher_buildings_check = "SELECT TeacherNumber, BuildingNumber FROM " + syInfo_teachersbuildings + " WHERE TeacherNumber = " + tchr_number + " AND BuildingNumber = " + p_building_number.ToString() + ";";
            DataTable dt_tb_check = TelmeLio.DataAccess.RunSqlQuerywithDataTable(sql_main_teacher_buildings_check);

            // 2. Removing access deletes the building row. Building access cannot be removed while the teacher
            // is a student advisor or is linked to course sections in this building.
            if (!tchr_access)
            {
                //==========================================
                // CODED ADDED 01/10/2021 - START
                // First we need to ensure that the teacher does not have any advisees
                string query_check_for_advisees = "SELECT StuRefNum FROM " + SqlTableDefinitions.GetAYearTablename("Students") + 
                    " WHERE Homeroom = " + tchr_number +
                   " AND DbBuildingNumber = " + p_building_number.ToString() + ";";

                // A student in this building whose Homeroom is this teacher blocks removal of
                // access.
                DataTable dt_advisee = TelmeLio.DataAccess.RunSqlQuerywithDataTable(query_check_for_advisees);
                if (dt_advisee.Rows.Count > 0)
                {
                    // Show a message box that the teacher cannot be removed from this building because the teacher is a student advisor.
                    ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "alertScript", "<script language='javascript'>alert('Cannot remove building access from this teacher because they are a student advisor.'); </script>", false);
                    // The reload discards the user's edits and shows the stored values again
                    // before returning, so nothing from the main save is written.
                    LoadTeacherInfo(); // Reset the Data Field Panel.
                                       //reload teacher/courses info
                    return;
                }
                // CODED ADDED 01/10/2021 - STOP
                //==========================================

                //==========================================
                // CODED ADDED 01/17/2021 - START
                // Check to see if this teacher is assigned to courses and reject if so.
                // Get a list of all sections and courses for this teacher and this building. If any results, we have a problem.
                String sliSectionsTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections", p_building_number);
                String sliCoursesTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses", p_building_number);

                // Only this building's sections are checked here; btn_remove_teacher_Click checks
                // every building.
                string query_check_for_courses = "SELECT DISTINCT " + p_building_number.ToString() + " AS BuildingNumber " +
                    ", cs.CourseNum , c.UserCourseID , c.CourseName " +
                    "FROM " + sliSectionsTable + " cs " +
                    "JOIN " + sliCoursesTable + " c " +
                    "ON cs.CourseNum = c.CourseNum " +
                    "WHERE cs.Teacher = " + tchr_number + " " +
                    "ORDER BY BuildingNumber, CAST(c.UserCourseID AS SIGNED);";

                // Any section in this building that names the teacher blocks removal, and the
                // alert lists each blocking course.
                DataTable dt_courses = TelmeLio.DataAccess.RunSqlQuerywithDataTable(query_check_for_courses);
                if (dt_courses.Rows.Count > 0)
                {
                    // This teacher is assigned to courses, so we cannot remove them from this building.
                    // Prepare an alert message that contains which building/course combinations are blocking this.

                    var alertMessage = "";
                    // Each line is made usable inside a single-quoted JavaScript string: CR is
                    // removed, LF becomes backslash-n, and apostrophes are escaped. For example, a
                    // course named Art's Lab appears as Art\'s Lab.
                    for (int tempCounter = 0; tempCounter < dt_courses.Rows.Count; tempCounter++)
                    {
                        var tempBuilding = dt_courses.Rows[tempCounter]["BuildingNumber"].ToString();
                        var tempUserCourseId = dt_courses.Rows[tempCounter]["UserCourseID"].ToString();
                        var tempCourseName = dt_courses.Rows[tempCounter]["CourseName"].ToString();

                        var courseLine = "Building: " + tempBuilding + " Course #: " + tempUserCourseId + 
                            " Name: " + tempCourseName + "\r\n";

                        // Revise the string to facilitate multi-line alert messages in Javascript.
                        alertMessage += courseLine.Replace("\r", "").Replace("\n", "\\n").Replace("'", "\\'");
                    }

                    // The heading goes through the same escaping, so it ends with a line break
                    // inside the alert.
                    var firstPartOfMessage = "Cannot remove building access from this teacher because they are linked to " +
                        "sections in the following courses:\r\n";

                    // Revise the string to facilitate multi-line alert messages in Javascript.
                    firstPartOfMessage = firstPartOfMessage.Replace("\r", "").Replace("\n", "\\n").Replace("'", "\\'");

                    // Show a message box that the teacher cannot be removed from this building because they are linked to courses.
                    ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "alertScript", 
                        "<script language='javascript'>alert('" + firstPartOfMessage + alertMessage + "'); </script>", false);
                    // As with the advisee check, the reload shows the stored values again and
                    // nothing is saved.
                    LoadTeacherInfo(); // Reset the Data Field Panel.
                                       //reload teacher/courses info
                    return;
                }
                // CODED ADDED 01/17/2021 - STOP
                //==========================================

                sql_teacher_buildings_insert_or_update = "DELETE FROM " + syInfo_teachersbuildings + " WHERE TeacherNumber = " + tchr_number + " AND BuildingNumber = " + p_building_number.ToString() + ";";
            }
            else
            {
                // With no link row yet, a new row is inserted with the staff, contact and
                // conference values; otherwise those columns are updated. The bool conference flag
                // is concatenated as True or False, which MySQL reads as its boolean literals.
                if (dt_tb_check.Rows.Count == 0)
                {
                    sql_teacher_buildings_insert_or_update = "INSERT INTO " + syInfo_teachersbuildings + " (TeacherNumber, BuildingNumber, StaffType1, StaffType2, StaffType3, StaffType4, StaffType5, ContactType1, ContactType2, ContactType3, IncludeInConferences) VALUES (" + tchr_number + ", " + p_building_number.ToString() + ", '" + new_staff_type_1 + "' , '" + new_staff_type_2 + "' , '" + new_staff_type_3 + "' , '" + new_staff_type_4 + "' , '" + new_staff_type_5 + "' , '" + new_contact_type_1 + "' , '" + new_contact_type_2 + "' , '" + new_contact_type_3 + "' , " + tchr_conferences + " );";
                }
                else
                {
                    sql_teacher_buildings_insert_or_update = "UPDATE " + syInfo_teachersbuildings + " SET StaffType1 = '" + new_staff_type_1 + "' , StaffType2 = '" + new_staff_type_2 + "' , StaffType3 = '" + new_staff_type_3 + "' , StaffType4 = '" + new_staff_type_4 + "' , StaffType5 = '" + new_staff_type_5 + "' , ContactType1 = '" + new_contact_type_1 + "' , ContactType2 = '" + new_contact_type_2 + "' , ContactType3 = '" + new_contact_type_3 + "' , IncludeInConferences = " + tchr_conferences + " WHERE TeacherNumber = " + tchr_number + " AND BuildingNumber = " + p_building_number.ToString() + ";";
                }
            }

            // One transaction holds the teacher row, then the building link, then the optional
            // renames, which may be an empty string.
            TelmeLio.DataAccess.RunNonQueryTransaction(query_teachers_update + sql_teacher_buildings_insert_or_update + sql_update_other_databases);

            // Encrypt and save the password if the user has permission.
            if (pw_priv == 1)
            {
                // Only privilege 1 saves the password; privilege 2 can see it but not save it. An
                // empty password is stored as an empty string rather than encrypted.
                string tchr_teacherpw_encrypted = "";
                if (tchr_password != "")
                {
                    tchr_teacherpw_encrypted = AESEncryption.EcryptPassword(tchr_password, Convert.ToInt16(default(AESEncryption.AppAESIDs)));
                }
                // Create the update statement separately since you can't get the password value above.
                string administratorPasswordUpdate = "UPDATE " + syInfo_teachers + " SET TeacherPassword = '" + tchr_teacherpw_encrypted + "' , UpdateUserName = '" + GalmeNia.Common_thread_safe.StringCleaner(userName) + "' , UpdateDate = NOW() WHERE TeacherNumber = " + tchr_number + ";";
                // The password statement runs as its own transaction after the main one.
                TelmeLio.DataAccess.RunNonQueryTransaction(administratorPasswordUpdate);
            }

            if (Lic_Specs.IsSIFEnabledClient())
            {
                // The SIF event type follows the display name: empty before and set now is ADD,
                // set before and empty now is DELETE, and anything else is UPDATE. For example,
                // going from "" to a name sends ADD for both staff objects.
                if (IsNewTeacher(tchr_displayname, orig_display_name))
                {
                    PrireTia.Common.Insert_SIF_Teacher_Event(tchr_number, "ADD", "StaffAssignment", "A", "Add Teacher");
                    PrireTia.Common.Insert_SIF_Teacher_Event(tchr_number, "ADD", "StaffPersonal", "A", "Add Teacher");
                }
                else if (IsDeletedTeacher(tchr_displayname, orig_display_name))
                {
                    PrireTia.Common.Insert_SIF_Teacher_Event(tchr_number, "DELETE", "StaffAssignment", "A", "Delete Teacher");
                    PrireTia.Common.Insert_SIF_Teacher_Event(tchr_number, "DELETE", "StaffPersonal", "A", "Delete Teacher");
                }
                else
                {
                    PrireTia.Common.Insert_SIF_Teacher_Event(tchr_number, "UPDATE", "StaffAssignment", "A", "Update Teacher");
                    PrireTia.Common.Insert_SIF_Teacher_Event(tchr_number, "UPDATE", "StaffPersonal", "A", "Update Teacher");
                }
            }
        }
        else
        {
            // Show a message box that the data has changed.
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "concurrencyScript", "<script language='javascript'>alert('The data has already been updated by another user.'); </script>", false);
            // Concurrency rejection: the reload shows the other user's change so this user can
            // edit and save again.
            LoadTeacherInfo(); // Reset the Data Field Panel.
                                //reload teacher/courses info
            return;
        }

        // The reload makes the snapshot match the saved values, so the next save compares against
        // them.
        LoadTeacherInfo(); // Reset the Data Field Panel.
        //reload teacher/courses info

        update_panel_teachers.Update();
	}

    /// <summary>
    /// Function returns true if the staff member is eligible. Returns the state id if the staff member is eligible.
    /// </summary>
    protected bool IsElligibleStaff(string file_folder_number, string wise_id, string state, out string state_id)
    {
        // Returns WISEid for WI when one is given; otherwise it uses a non-empty file folder
        // number; with neither, it returns false and state_id stays empty. For example, state NE,
        // wise_id "" and file folder "45" give true and "45".
        bool is_eligible = false;
        state_id = "";

        if (state == "WI" && wise_id != "")
        {
            state_id = wise_id;
            is_eligible = true;
        }
        else if (file_folder_number != "")
        {
            state_id = file_folder_number;
            is_eligible = true;
        }

        return is_eligible;
    }

    /// <summary>
    /// True only when the saved name is empty and the current name is not; btn_update_Click uses it
    /// to choose ADD events.
    /// </summary>
    protected bool IsNewTeacher(string teacher_name_current, string teacher_name_saved)
    {
        bool is_new_teacher = false;

        if (teacher_name_current.Length > 0)
        {
            if (teacher_name_saved.Length == 0)
            {
                is_new_teacher = true;
            }
        }

        return is_new_teacher;
    }

    /// <summary>
    /// The mirror of IsNewTeacher: true only when a saved name has been cleared.
    /// </summary>
    protected bool IsDeletedTeacher(string teacher_name_current, string teacher_name_saved)
    {
        bool is_deleted_teacher = false;

        if (teacher_name_current.Length == 0)
        {
            if (teacher_name_saved.Length > 0)
            {
                is_deleted_teacher = true;
            }
        }

        return is_deleted_teacher;
    }

    /// <summary>
    /// Returns code and description columns named StaffTypeCode and StaffTypeDescription for both
    /// NE and IA, so one binding fits both. Other states get an empty table with no columns.
    /// </summary>
    protected DataTable LoadStaffType()
    {
        string syInfo_static_stafftypes_IA = "static_stafftypes_ia";
        string syInfo_static_staffclassifications_NE = "static_staffclassifications_ne";

        string licState = Lic_Specs.GetABuildingSpecsByIndex(0).lic_State;

        Int16 intCurrentSchoolSpecsYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);

        DataTable dt_staff_type = new DataTable();

        if (licState == "NE")
        {
            dt_staff_type = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT StaffClassificationCode AS StaffTypeCode, StaffClassificationDescription AS StaffTypeDescription  FROM " + syInfo_static_staffclassifications_NE + " ORDER BY StaffClassificationDescription;");
        }
        else if (licState == "IA")
        {
            // IA types are limited to those valid in the current school year, and a null start or
            // end year means no limit on that side. For example, year 2023 keeps a type starting
            // in 2020 with a null end and drops one that ended in 2022.
            dt_staff_type = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT StaffTypeCode, StaffTypeDescription FROM " + syInfo_static_stafftypes_IA + " WHERE  (StartYearAsOfFall IS NULL OR StartYearAsOfFall <= " + intCurrentSchoolSpecsYear.ToString() + ") AND (EndYearAsOfFall IS NULL OR EndYearAsOfFall >= " + intCurrentSchoolSpecsYear.ToString() + ") ORDER BY SortOrder;");
        }

        return dt_staff_type;
    }

    /// <summary>
    /// Binds the contact combo from the NE contact table. For NE it then checks every item whose
    /// code appears in any of the teacher's three contact slots.
    /// </summary>
    protected DataTable LoadContactType()
    {
        string syInfo_static_staffcontacttypes_NE = "static_staffContactTypes_ne";
        string licState = Lic_Specs.GetABuildingSpecsByIndex(0).lic_State;

        string query_load_staffcontacttypes_ne = "SELECT ContactTypeCode, ContactTypeDescriptor FROM " + syInfo_static_staffcontacttypes_NE + ";";

        DataTable dt_staff_contact_type = TelmeLio.DataAccess.RunSqlQuerywithDataTable(query_load_staffcontacttypes_ne);

        rcb_contact_type.DataValueField = "ContactTypeCode";
        rcb_contact_type.DataTextField = "ContactTypeDescriptor";
        rcb_contact_type.DataSource = dt_staff_contact_type;
        rcb_contact_type.DataBind();

        string syInfo_teachers_buildings = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers_Buildings");

        // This query has no building filter, so a code stored on any of the teacher's building
        // link rows checks the item.
        string query_load_staffcontacttypes_ne_sel = "SELECT ContactType1, ContactType2, ContactType3 FROM " + syInfo_teachers_buildings + " WHERE TeacherNumber = " + pTeacherNumber + ";";


        DataTable dt_staff_contact_type_sel = TelmeLio.DataAccess.RunSqlQuerywithDataTable(query_load_staffcontacttypes_ne_sel);

        if (licState == "NE")
        {
            bool selectedFirst = false;
            foreach (RadComboBoxItem contactItem in rcb_contact_type.Items)
            {
                string contactValue = contactItem.Value;
                if (contactValue != "")
                {
                    // Each slot is tested separately; an item found in more than one slot is
                    // simply checked.
                    if (dt_staff_contact_type_sel.Select("ContactType1='" + contactValue + "'").Length != 0)
                    {
                        contactItem.Checked = true;
                        selectedFirst = true;
                    }
                    if (dt_staff_contact_type_sel.Select("ContactType2='" + contactValue + "'").Length != 0)
                    {
                        contactItem.Checked = true;
                        selectedFirst = true;
                    }
                    if (dt_staff_contact_type_sel.Select("ContactType3='" + contactValue + "'").Length != 0)
                    {
                        contactItem.Checked = true;
                        selectedFirst = true;
                    }
                }
            }

            // If no contact type was checked, default to the first option
            if(!selectedFirst)
            {
                // With nothing matched, the first item is checked, so a teacher with no stored
                // types shows the first type, and a save then stores it.
                rcb_contact_type.Items[0].Checked = true;
            }
        }

        return dt_staff_contact_type;
    }

    /// <summary>
    /// Builds the teacher export as a DataTable and hands it to ExportFile_To_Text through session
    /// keys. It depends on the full postback registered in Page_Load so the file can be sent to the
    /// browser.
    /// </summary>
    protected void btn_export_Click(object sender, EventArgs e)
    {
        // The file name and delimiter go into the session before the generic export reads them.
        Session["ExportFileName"] = "Teachers.csv";
        Session["ExportFileDelimiter"] = ",";

        string syInfo_teachers = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers");
        string syInfo_teachersbuildings = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers_Buildings");
        string static_buildings = SqlTableDefinitions.GetAYearTablename("static_buildings");
        string static_stafftypes_IA = "static_stafftypes_ia";
        string static_staffclassifications_NE = "static_staffclassifications_ne";
        string licState = Lic_Specs.GetABuildingSpecsByIndex(0).lic_State;
        string sriTable = SqlTableDefinitions.GetAYearTablename("SIF_RefIds");

        bool userHasPasswordPriv = (pw_priv == 1 || pw_priv == 2);

        string query_load_teachers = "SELECT tchr.TeacherNumber , tchr.Teacher , tchr.Username ";
        
        // The password column appears only with privilege 1 or 2, and it is decrypted further
        // down.
        if (userHasPasswordPriv)
        {
            query_load_teachers += ", tchr.TeacherPassword ";
        }
            
        query_load_teachers += ", tchr.Email , tchr.FirstName , tchr.LastName , tchr.FormerLastName ";

        // The identifier columns depend on the state: IA and MN export FileFolder, NE exports it
        // as NDE_StateID, WI adds WISEid, and other states export none.
        if (licState == "IA" || licState == "MN")
        {
            query_load_teachers += ", tchr.FileFolder AS 'FileFolder'";
        }
        else if (licState == "NE")
        {
            query_load_teachers += ", tchr.FileFolder AS NDE_StateID ";
        }
        else if (licState == "WI")
        {
            query_load_teachers += ", tchr.FileFolder AS 'FileFolder', tchr.WISEid ";
        }

        query_load_teachers += ", tchr.TeacherID , tchr.SortOrder AS SortPriority ";

        if (licState == "NE")
        {
            query_load_teachers += ", tb.StaffType1 AS StaffClassification1, tb.StaffType2 AS StaffClassification2, tb.StaffType3 AS StaffClassification3, tb.StaffType4 AS StaffClassification4, tb.StaffType5 AS StaffClassification5, sc1.StaffClassificationDescription AS StaffClassification1Desc , sc2.StaffClassificationDescription AS StaffClassification2Desc , sc3.StaffClassificationDescription AS StaffClassification3Desc , sc4.StaffClassificationDescription AS StaffClassification4Desc , sc5.StaffClassificationDescription AS StaffClassification5Desc ";
        }
        else if (licState == "IA")
        {
            query_load_teachers += ", tb.StaffType1 , tb.StaffType2 , tb.StaffType3 , tb.StaffType4 , tb.StaffType5 , st1.StaffTypeDescription as StaffType1Desc , st2.StaffTypeDescription as StaffType2Desc , st3.StaffTypeDescription as StaffType3Desc , st4.StaffTypeDescription as StaffType4Desc , st5.StaffTypeDescription as StaffType5Desc , sri.RefID AS SIFRefID ";
        }
        // There is no WHERE clause, so every teacher in the year table is exported, and HasAccess
        // tells whether each one links to the current building. orgSourcedIds starts empty and is
        // filled in below.
        query_load_teachers += ", (CASE WHEN tb.BuildingNumber IS NULL THEN 0 ELSE 1 END) AS HasAccess , IncludeInConferences , '' AS orgSourcedIds FROM " + syInfo_teachers + " tchr LEFT JOIN " + syInfo_teachersbuildings + " tb ON tchr.TeacherNumber = tb.TeacherNumber AND tb.BuildingNumber = " + p_building_number.ToString() + " ";
        if (licState == "NE")
        {
            query_load_teachers += "LEFT JOIN " + static_staffclassifications_NE + " sc1 ON sc1.StaffClassificationCode = tb.StaffType1 LEFT JOIN " + static_staffclassifications_NE + " sc2 ON sc2.StaffClassificationCode = tb.StaffType2 LEFT JOIN " + static_staffclassifications_NE + " sc3 ON sc3.StaffClassificationCode = tb.StaffType3 LEFT JOIN " + static_staffclassifications_NE + " sc4 ON sc4.StaffClassificationCode = tb.StaffType4 LEFT JOIN " + static_staffclassifications_NE + " sc5 ON sc5.StaffClassificationCode = tb.StaffType5 ";
        }
        else if (licState == "IA")
        {
            query_load_teachers += "LEFT JOIN " + static_stafftypes_IA + " st1 ON st1.StaffTypeCode = tb.StaffType1 LEFT JOIN " + static_stafftypes_IA + " st2 ON st2.StaffTypeCode = tb.StaffType2 LEFT JOIN " + static_stafftypes_IA + " st3 ON st3.StaffTypeCode = tb.StaffType3 LEFT JOIN " + static_stafftypes_IA + " st4 ON st4.StaffTypeCode = tb.StaffType4 LEFT JOIN " + static_stafftypes_IA + " st5 ON st5.StaffTypeCode = tb.StaffType5 ";
        }
        query_load_teachers += "LEFT JOIN " + sriTable + " sri ON sri.PrimaryKey = tchr.TeacherNumber AND sri.ObjectType = 5 ORDER BY tchr.SortOrder, tchr.TeacherNumber;";

        DataTable dt_teachers = TelmeLio.DataAccess.RunSqlQuerywithDataTable(query_load_teachers);

        // Edited to be versatile with Wisconsin, query string names needs to be the same for both Wisconsin and MN
        string idColName = "FileFolder";
        // The crosswalk is matched on the same identifier the export carries. States without an
        // identifier column fall back to TeacherNumber, which the crosswalk reads as
        // t.TeacherNumber.
        string idSqlReference = "FileFolder";
        if (licState == "NE")
        {
            idColName = "NDE_StateID";
        }
        else if (licState != "MN" && licState != "WI" && licState != "IA" && licState != "NE")           
        {
            idColName = "TeacherNumber";
            idSqlReference = "t.TeacherNumber";
        }


        // Add the orgSourcedIds. We'll get the relational tablerows and add the unique
        // relevant strings to a local "orgSourcedId" field.
        var query_building_crosswalk = " SELECT " + idSqlReference + " AS '" + idColName + "', " +
            "b.BuildingNumber AS 'orgSourcedId' " +
            "FROM " + syInfo_teachers + " t JOIN " + syInfo_teachersbuildings + " tb " +
            "ON tb.TeacherNumber = t.TeacherNumber " +
            " JOIN (SELECT IFNULL(DbBuildingNumber, BuildingNumber) AS DbBuildingNumber, BuildingNumber FROM " + static_buildings + ") b" +
            " ON b.DbBuildingNumber = tb.BuildingNumber WHERE t.Username != '';";

        // The crosswalk lists every building link for teachers with a username. Each link's
        // building number is translated through static_buildings, whose DbBuildingNumber falls
        // back to BuildingNumber when null.
        DataTable dt_teachers_building_crosswalk = TelmeLio.DataAccess.RunSqlQuerywithDataTable(query_building_crosswalk);

        // Each export row gets the comma-separated building numbers of its crosswalk matches. For
        // example, an identifier that matches rows for buildings 10 and 20 gives "10,20", while an
        // empty identifier leaves the field empty.
        for (int i = 0; i < dt_teachers.Rows.Count; i++)
        {
            var idColValue = dt_teachers.Rows[i][idColName].ToString();
            if (!String.IsNullOrEmpty(idColValue))
            {
                // Get all rows that have a match to the file folder number (or the unique stored number identifier used in the system)
                DataRow[] matches = dt_teachers_building_crosswalk.Select(
                    idColName + " = '" + idColValue + "'");

                string orgSourcedIdList = "";
                foreach (var match in matches)
                {
                    // Add a comma if there is already an orgSourcedId in the list
                    if (orgSourcedIdList.Length > 0)
                    {
                        orgSourcedIdList += ",";

                    }
                    orgSourcedIdList += match["orgSourcedId"].ToString();
                }
                // Put the orgSourcedId in the export datatable
                dt_teachers.Rows[i]["orgSourcedIds"] = orgSourcedIdList;
            }
        }

        if (userHasPasswordPriv)
        {
            foreach (DataRow dr in dt_teachers.Rows)
            {
                string tchr_password = "";
                // Decrypts in place so the file holds plain text; empty values stay empty.
                string tchr_teachpw_encr = dr["TeacherPassword"].ToString();
                if (tchr_teachpw_encr != "")
                {
                    tchr_password = AESEncryption.DecryptPassword(tchr_teachpw_encr, Convert.ToInt16(default(AESEncryption.AppAESIDs)));
                }
                dr["TeacherPassword"] = tchr_password;
            }
        }

        Session["ExportFileDataTable"] = dt_teachers;
        // A header row count of "0" turns off header rows in the export.
        Session["ExportFileHeaderRowCount"] = "0"; // disable the headers

        // The shared export reads the table, name and delimiter from the session keys set above.
        PrireTia.Common.ExportFile_To_Text(); // Call the generic function for all grids that pushes a file to the browser.
    }

    /// <summary>
    /// Switching buildings resets to the first teacher and reloads, because access, staff and
    /// conference data depend on the building.
    /// </summary>
    protected void ddl_building_SelectedIndexChanged(object sender, EventArgs e)
    {
        p_building_number = Convert.ToInt32(ddl_buildings.SelectedValue);
        pTeacherNumber = LoadFirstTeacher();
        wc_teachers.SelectedValue = pTeacherNumber;
        if (wc_teachers.SelectedValue != "")
        {
            LoadTeacherInfo();
        }
    }

    #region "Transfer Sections Combo Box"

    /// <summary>
    /// The transfer OK button is usable only after a teacher has been chosen.
    /// </summary>
    protected void wc_transfer_teacher_SelectedIndexChanged(object o, Telerik.Web.UI.RadComboBoxSelectedIndexChangedEventArgs e)
    {
        if (wc_transfer_teacher.SelectedValue != "")
        {
            btn_ok_transfer_sections.Enabled = true;
        }
        else
        {
            btn_ok_transfer_sections.Enabled = false;
        }

        wc_transfer_teacher.Focus();
    }

    /// <summary>
    /// Fills the transfer combo as the user types. The 150-row limit applies to typed text; with
    /// empty text, LoadTeachers replaces it with 1000.
    /// </summary>
    protected void wc_transfer_teacher_ItemsRequested(object sender, Telerik.Web.UI.RadComboBoxItemsRequestedEventArgs e)
    {
        //If text is empty, load top 1000
        //If text has been entered, load up to 150 matches
        //We want to limit the teachers to ensure the load time isn't too bad

        string sliLimit = "LIMIT ";
        short maxRows_IfPossible = 150;

        sliLimit += maxRows_IfPossible.ToString();
        // The typed text is cleaned here, and LoadTeachers cleans it again.
        DataTable dt_teacher = LoadTeachers(sliLimit, GalmeNia.Common_thread_safe.StringCleaner(e.Text));

        wc_transfer_teacher.DataTextField = "Teacher";
        wc_transfer_teacher.DataValueField = "TeacherNumber";
        wc_transfer_teacher.DataSource = dt_teacher;
        wc_transfer_teacher.DataBind();
    }

    /// <summary>
    /// Moves everything linked to the teacher on screen over to the chosen teacher. This covers
    /// sections and the gradebook, progress report, seating chart, score and incoming acceptance
    /// rows in every building, and rewrites name columns where a table has them.
    /// </summary>
    protected void btn_ok_transfer_sections_click(object sender, System.EventArgs e)
    {
        //working variables
        string current_teacher = pTeacherNumber;
        string new_teacher = wc_transfer_teacher.SelectedValue;
        // If the user selects a person, but does not use the drop-down list, set the variable to the person selected.
        string newTeacher_Name = wc_transfer_teacher.Text;
        // Name columns get the combo text in quotes, or NULL when the text is empty.
        if (newTeacher_Name == "")
        {
            newTeacher_Name = "NULL";
        }
        else
        {
            newTeacher_Name = "'" + GalmeNia.Common_thread_safe.StringCleaner(newTeacher_Name) + "'";
        }

        // The selected teacher number is written into the statements, so it must be a number.
        long newTeacherNumber;
        // Nothing happens unless the chosen value parses as a number, since it is written into the
        // statements unquoted.
        if (new_teacher != "" && long.TryParse(new_teacher, out newTeacherNumber))
        {
            int questionRecordsAffected = 0;

            // Buildings numbered 0 are skipped.
            Int16 numOfBuildings = (Int16)HttpContext.Current.Session["numOfZENRETIX_Buildings"];
            for (int i = 0; i < numOfBuildings; i++)
            {
                int buildingNumber = Convert.ToInt32(Lic_Specs.GetABuildingSpecsByIndex(i).lic_Number);
                // Verify that this is an actual building (ignore buildingnumber = 000).
                if (buildingNumber != 0)
                {
                    string sliSectionsTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections", buildingNumber);
                    string section_Update_Sql = "UPDATE " + sliSectionsTable + " SET Teacher = " + new_teacher + " WHERE Teacher = " + current_teacher + ";";

                    // update gradebook tables
                    string grades_crs_table = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Courses", buildingNumber);
                    string tchrid_crs_update = "UPDATE " + grades_crs_table + " SET TeacherNumber = " + new_teacher + " WHERE TeacherNumber = " + current_teacher + ";";

                    string grades_cat_table = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Categories", buildingNumber);
                    string tchrid_cat_update = "UPDATE " + grades_cat_table + " SET TeacherNumber = " + new_teacher + " WHERE TeacherNumber = " + current_teacher + ";";

                    string grades_cut_table = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_GradeCutoffs", buildingNumber);
                    string tchrid_cut_update = "UPDATE " + grades_cut_table + " SET TeacherNumber = " + new_teacher + " WHERE TeacherNumber = " + current_teacher + ";";

                    string grades_cal_table = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_GradeCalculation", buildingNumber);
                    string tchrid_cal_update = "UPDATE " + grades_cal_table + " SET TeacherNumber = " + new_teacher + " WHERE TeacherNumber = " + current_teacher + ";";

                    string grades_lpl_table = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_LessonPlans", buildingNumber);
                    string tchrid_lpl_update = "UPDATE " + grades_lpl_table + " SET TeacherNumber = " + new_teacher + " WHERE TeacherNumber = " + current_teacher + ";";

                    string grades_mis_table = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_MissingScores_Publish", buildingNumber);
                    string tchr_mis_update = "UPDATE " + grades_mis_table + " SET TeacherNumber = " + new_teacher + " , TeacherName = " + newTeacher_Name + " WHERE TeacherNumber = " + current_teacher + ";";

                    // All of the progress report tables have a TeacherNumber field, so change the teacher number in each of them.
                    string grades_pro_table = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_ProgressReports", buildingNumber);
                    string teacherUpdatePro = "UPDATE " + grades_pro_table + " SET TeacherNumber = " + new_teacher + " WHERE TeacherNumber = " + current_teacher + ";";
                    string grades_pro_table_off = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_ProgressReports_Office", buildingNumber);
                    string teacherUpdatePro_off = "UPDATE " + grades_pro_table_off + " SET TeacherNumber = " + new_teacher + " WHERE TeacherNumber = " + current_teacher + ";";
                    string grades_pro_table_pu = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_ProgressReports_Publish", buildingNumber);
                    string teacherUpdatePro_pu = "UPDATE " + grades_pro_table_pu + " SET TeacherNumber = " + new_teacher + " WHERE TeacherNumber = " + current_teacher + ";";
                    string grades_pro_table_temp = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_ProgressReports_Temp", buildingNumber);
                    string teacherUpdatePro_temp = "UPDATE " + grades_pro_table_temp + " SET TeacherNumber = " + new_teacher + " WHERE TeacherNumber = " + current_teacher + ";";

                    string grades_sea_table = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_SeatingCharts", buildingNumber);
                    string teacherUpdateSea = "UPDATE " + grades_sea_table + " SET TeacherNumber = " + new_teacher + " WHERE TeacherNumber = " + current_teacher + ";";
                    string grades_sea_tableV2 = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_SeatingChartsV2", buildingNumber);
                    string teacherUpdateSeaV2 = "UPDATE " + grades_sea_tableV2 + " SET TeacherNumber = " + new_teacher + " WHERE TeacherNumber = " + current_teacher + ";";

                    string gcb_table = SqlTableDefinitions.GetYearAndBuildingNumTablename("gradebook_competency_benchmarkresults", buildingNumber);
                    string tchr_gcb_update = "UPDATE " + gcb_table + " SET TeacherNumber = " + new_teacher + " , Teacher = " + newTeacher_Name + " WHERE TeacherNumber = " + current_teacher + ";";

                    string gbr_table = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_SB_BenchmarkResults", buildingNumber);
                    string tchr_gbr_update = "UPDATE " + gbr_table + " SET TeacherNumber = " + new_teacher + " , Teacher = " + newTeacher_Name + " WHERE TeacherNumber = " + current_teacher + ";";

                    string gsr_table = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_SB_StandardResults", buildingNumber);
                    string tchr_gsr_update = "UPDATE " + gsr_table + " SET TeacherNumber = " + new_teacher + " , Teacher = " + newTeacher_Name + " WHERE TeacherNumber = " + current_teacher + ";";

                    // update the incoming tables
                    string incoming_br_fin = "";
                    string incoming_sr_fin = "";
                    string incoming_gr_fin = "";

                    string br_fin_table = SqlTableDefinitions.GetYearAndBuildingNumTablename("Incoming_BenchmarkResultsAcceptance", buildingNumber);
                    incoming_br_fin = "UPDATE " + br_fin_table + " SET TeacherNumber = " + new_teacher + " , TeacherName = " + newTeacher_Name + " WHERE TeacherNumber = " + current_teacher + ";";

                    string sr_fin_table = SqlTableDefinitions.GetYearAndBuildingNumTablename("Incoming_StandardResultsAcceptance", buildingNumber);
                    incoming_sr_fin = "UPDATE " + sr_fin_table + " SET TeacherNumber = " + new_teacher + " , TeacherName = " + newTeacher_Name + " WHERE TeacherNumber = " + current_teacher + ";";

                    string gr_fin_table = SqlTableDefinitions.GetYearAndBuildingNumTablename("IncomingGradesAcceptance", buildingNumber);
                    incoming_gr_fin = "UPDATE " + gr_fin_table + " SET TeacherNumber = " + new_teacher + " , TeacherName = " + newTeacher_Name + " WHERE TeacherNumber = " + current_teacher + ";";


                    // Each building's nineteen statements run as one transaction, and the
                    // affected-row counts add up across buildings.
                    questionRecordsAffected += TelmeLio.DataAccess.RunNonQueryTransaction(section_Update_Sql +
                        tchrid_crs_update +
                        tchrid_cat_update +
                        tchrid_cut_update +
                        tchrid_cal_update +
                        tchrid_lpl_update +
                        tchr_mis_update +
                        teacherUpdatePro +
                        teacherUpdatePro_off +
                        teacherUpdatePro_pu +
                        teacherUpdatePro_temp +
                        teacherUpdateSea +
                        teacherUpdateSeaV2 +
                        tchr_gcb_update +
                        tchr_gbr_update +
                        tchr_gsr_update +
                        incoming_br_fin +
                        incoming_sr_fin +
                        incoming_gr_fin);
                }
            }

            // Show a message box that the teacher was updated.
            if (questionRecordsAffected > 0)
            {
                // The alert appears only when at least one row changed.
                ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "alertScript", "<script language='javascript'>alert('Updated " + questionRecordsAffected.ToString() + " records.'); </script>", false);
            }
        }
    }

    #endregion

    /// <summary>
    /// Returns the smallest teacher number other than 0 as text, or an empty string when none
    /// exists. The unfiltered LEFT JOIN may repeat a teacher once per building row, which does not
    /// change the first row.
    /// </summary>
    protected string LoadFirstTeacher()
    {
        string syInfo_teachers_year = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers");
		string syInfo_teachersbuildings_year = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers_Buildings");

        // WARNING: This list includes all teachers, regardless of building access or if the teacher is a current teacher.
        string query_load_teachers = "SELECT tchr.TeacherNumber , tchr.Teacher , tchr.FirstName , tchr.LastName FROM " + syInfo_teachers_year + " tchr LEFT JOIN " + syInfo_teachersbuildings_year + " tb ON tchr.TeacherNumber = tb.TeacherNumber WHERE tchr.TeacherNumber <> 0 ORDER BY TeacherNumber;";

        DataTable dt_teacher = TelmeLio.DataAccess.RunSqlQuerywithDataTable(query_load_teachers);

        if (dt_teacher.Rows.Count > 0)
        {
            return dt_teacher.Rows[0]["TeacherNumber"].ToString();
        }
        else
        {
            return "";
        }
    }

	/// <summary>
	/// Searches teachers by display name, first name, last name or number. The limit is a full
	/// LIMIT clause or empty. A blank filter with a limit becomes LIMIT 1000, a blank filter with
	/// no limit becomes LIMIT 100000, and a typed filter keeps the limit it was given.
	/// </summary>
	protected DataTable LoadTeachers(string limit, string filterString)
    {
        // Default to a max of 1000 teachers if the user didn't type anything to filter by. Otherwise, the request might time out.
        if (filterString.Length == 0 && limit.Length > 0)
        {
            limit = "LIMIT 1000";
        }
            
        else if (filterString.Length == 0 && limit.Length == 0)
        {
            limit = "LIMIT 100000";
        }

        filterString = GalmeNia.Common_thread_safe.StringCleaner(filterString);
        // Contains-match and exact-match conditions built from the cleaned filter. An empty filter
        // makes the contains pattern '%%', which matches every non-null value.
        String normalSearch_Where = "AND (tchr.Teacher LIKE '%" + filterString + "%' OR tchr.FirstName LIKE '%" + filterString + "%' OR tchr.LastName LIKE '%" + filterString + "%' OR tchr.TeacherNumber LIKE '%" + filterString + "%') ";
        String exactSearch_Where = "AND (tchr.Teacher LIKE '" + filterString + "' OR tchr.FirstName LIKE '" + filterString + "' OR tchr.LastName LIKE '" + filterString + "' OR tchr.TeacherNumber LIKE '" + filterString + "') ";

		string syInfo_teachers_year = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers");
		string syInfo_teachersbuildings_year = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers_Buildings");


        //WARNING: This list includes all teachers, regardless of building access or if the teacher is a current teacher.
        //Get a list of teachers based on exact word/number match first
        //Then get any just LIKE matches, not exact so we don't get duplicates
        string query_load_teachers = "SELECT tchr.TeacherNumber, tchr.Teacher, tchr.FirstName, tchr.LastName " +
            "FROM " + syInfo_teachers_year + " tchr LEFT JOIN " + syInfo_teachersbuildings_year + " tb " +
            "ON tchr.TeacherNumber = tb.TeacherNumber WHERE tchr.TeacherNumber <> 0 " + exactSearch_Where +
            "UNION " +
            "SELECT tchr.TeacherNumber, tchr.Teacher, tchr.FirstName, tchr.LastName " +
            "FROM " + syInfo_teachers_year + " tchr LEFT JOIN " + syInfo_teachersbuildings_year + " tb " +
            "ON tchr.TeacherNumber = tb.TeacherNumber WHERE tchr.TeacherNumber <> 0 " + normalSearch_Where +
            "ORDER BY TeacherNumber " + limit + ";";

        // UNION removes the duplicate rows produced by the building join and by the overlap
        // between exact and contains matches. The final ORDER BY and LIMIT apply to the combined
        // set, so results come back in teacher-number order.
        DataTable dt_teacher = TelmeLio.DataAccess.RunSqlQuerywithDataTable(query_load_teachers);

        return dt_teacher;
    }

    /// <summary>
    /// "E" shows the existing-teacher picker that btn_update_Click uses for IA name changes; any
    /// other choice hides it.
    /// </summary>
    protected void rbl_why_change_SelectedIndexChanged(object sender, System.EventArgs e)
    {
        if (rbl_why_change.SelectedValue == "E")
        {
            lbl_existing_teacher.Visible = true;
            ddl_existing_teacher.Visible = true;
        }
        else
        {
            lbl_existing_teacher.Visible = false;
            ddl_existing_teacher.Visible = false;
        }
        update_panel_WhyChange.Update();
    }

    /// <summary>
    /// Copies last year's RefID for lyTeacherNumber onto cyTeacherNumber in this year's table,
    /// updating an existing row or inserting a new one. Nothing is written when last year has no
    /// RefID for that teacher.
    /// </summary>
    protected void InsertOrUpdateRefID(string cyTeacherNumber, string lyTeacherNumber)
    {
        // Find the Teacher Number in Last Years Teacher Table
        string lyTeacherTable = SqlTableDefinitions.GetALastYearTablename("SIF_RefIds");
        string lyCheckQuery = "SELECT RefID FROM " + lyTeacherTable + " WHERE PrimaryKey=" + lyTeacherNumber + " AND ObjectType=5;";

        DataTable lyTeacherDt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(lyCheckQuery);

        // Find the RefID
        if (lyTeacherDt.Rows.Count > 0)
        {
            // Check if you have already a RefID for that teacher in the CurrentYear table
            // (if so, do an update; if not do an insert)
            string cyTeacherTable = SqlTableDefinitions.GetAYearTablename("SIF_RefIds");
            string check_sql = "SELECT RefID FROM " + cyTeacherTable + " WHERE PrimaryKey=" + cyTeacherNumber + " AND ObjectType=5;";

            DataTable cyTeacherDt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(check_sql);

            // An existing current-year row is overwritten rather than duplicated.
            if (cyTeacherDt.Rows.Count > 0)
            {
                // The subquery reads the RefID from last year's table again inside the statement.
                string update_sql = "UPDATE " + cyTeacherTable + " SET RefID=(SELECT lysri.RefID FROM " + lyTeacherTable + " lysri WHERE lysri.ObjectType=5 and lysri.PrimaryKey=" + lyTeacherNumber + ") WHERE ObjectType=5 AND PrimaryKey=" + cyTeacherNumber + ";";

                TelmeLio.DataAccess.RunNonQueryTransaction(update_sql);
            }
            else
            {
                string insert_sql = "INSERT INTO " + cyTeacherTable + " SET RefID=(SELECT lysri.RefID FROM " + lyTeacherTable + " lysri WHERE lysri.ObjectType=5 and lysri.PrimaryKey=" + lyTeacherNumber + "), ObjectType=5, PrimaryKey=" + cyTeacherNumber + ";";

                TelmeLio.DataAccess.RunNonQueryTransaction(insert_sql);
            }
        }
    }

    /// <summary>
    /// Removes this year's teacher RefID rows for the given number.
    /// </summary>
    protected void DeleteCurrentYearSIFRefID(string cyTeacherNumber)
    {
        // Delete RefID from the current year SIF table
        string cyTeacherTable = SqlTableDefinitions.GetAYearTablename("SIF_RefIds");
        string sql = "DELETE FROM " + cyTeacherTable + " WHERE PrimaryKey=" + cyTeacherNumber + " AND ObjectType=5;";

        TelmeLio.DataAccess.RunNonQueryTransaction(sql);
    }

    /// <summary>
    /// The same lookup as wc_transfer_teacher_ItemsRequested, used to fill the main teacher combo.
    /// </summary>
    protected void wc_teachers_ItemsRequested(object sender, Telerik.Web.UI.RadComboBoxItemsRequestedEventArgs e)
    {
        //If text is empty, load top 1000
        //If text has been entered, load up to 150 matches
        //We want to limit the teachers to ensure the load time isn't too bad
        string sliLimit = "LIMIT ";
        short maxRows_IfPossible = 150;

        sliLimit += maxRows_IfPossible.ToString();
        DataTable dt_teacher = LoadTeachers(sliLimit, GalmeNia.Common_thread_safe.StringCleaner(e.Text));

        wc_teachers.DataTextField = "Teacher";
        wc_teachers.DataValueField = "TeacherNumber";
        wc_teachers.DataSource = dt_teacher;
        wc_teachers.DataBind();


    }

    protected void wc_teachers_SelectedIndexChanged(object o, Telerik.Web.UI.RadComboBoxSelectedIndexChangedEventArgs e)
    {
        // The teacher number is written into queries, so only accept a number.
        long selectedTeacherNumber;
        // A valid numeric selection becomes the current teacher; anything else reloads the teacher
        // already shown. The typed search text is cleared afterward.
        if (wc_teachers.SelectedValue != "" && long.TryParse(wc_teachers.SelectedValue, out selectedTeacherNumber))
        {
            pTeacherNumber = wc_teachers.SelectedValue;
        }
        else
        {
            pTeacherNumber = lbl_teacher_number_data.Text;
        }

        wc_teachers.Text = "";
        LoadTeacherInfo();

        wc_teachers.Focus();
    }

    /// <summary>
    /// Steps to the previous teacher in number order, wrapping from the first to the last. For
    /// example, with the list 5, 7, 9, current 5 gives 9 and current 7 gives 5. A teacher missing
    /// from the list counts as row 0 and also jumps to the last. The list must have at least one
    /// row.
    /// </summary>
    protected void btn_previous_teacher_Click(object sender, System.EventArgs e)
    {
        DataTable search_tchr = LoadTeachers("", "");

        // Index of the last row; for a three-row list this is 2.
        int max_teacher_rows = search_tchr.Rows.Count - 1;

        //Get the teacher number and the row number of the teacher
        int row_selected = 0;
        string currentRowTchrNumber = "";
        for (int i = 0; i < search_tchr.Rows.Count; i++)
        {
            currentRowTchrNumber = search_tchr.Rows[i]["TeacherNumber"].ToString();
            if (pTeacherNumber == currentRowTchrNumber)
            {
                row_selected = i;
                break;
            }
        }

        //Calcuate the row for the new teacher
        string newTeacherNumber = "";

        //If first teacher, go to last
        if ((row_selected == 0))
        {
            newTeacherNumber = search_tchr.Rows[max_teacher_rows]["TeacherNumber"].ToString();
        }
        //Else go up a row
        else
        {
            newTeacherNumber = search_tchr.Rows[row_selected - 1]["TeacherNumber"].ToString();
        }

        // Setting both the combo and pTeacherNumber keeps the search box and the loaded record in
        // step.
        wc_teachers.SelectedValue = newTeacherNumber;
        pTeacherNumber = newTeacherNumber;
        LoadTeacherInfo();
        wc_teachers.Focus();
    }

    /// <summary>
    /// Steps to the next teacher, wrapping from the last to the first. For example, with the list
    /// 5, 7, 9, current 9 gives 5. A missing teacher counts as row 0, so it moves to the second
    /// row, or stays on row 0 when the list has a single row.
    /// </summary>
    protected void btn_next_teacher_Click(object sender, System.EventArgs e)
    {
        DataTable search_tchr = LoadTeachers("", "");

        int max_teacher_rows = search_tchr.Rows.Count - 1;

        //Get the teacher number and the row number of the teacher
        int row_selected = 0;
        string currentRowTchrNumber = "";
        for (int i = 0; i < search_tchr.Rows.Count; i++)
        {
            currentRowTchrNumber = search_tchr.Rows[i]["TeacherNumber"].ToString();
            if (pTeacherNumber == currentRowTchrNumber)
            {
                row_selected = i;
                break;
            }
        }

        //Calcuate the row for the new teacher
        string newTeacherNumber = "";

        //If last teacher, got to first
        if ((row_selected == max_teacher_rows))
        {
            newTeacherNumber = search_tchr.Rows[0]["TeacherNumber"].ToString();
        }
        //Else go down a row
        else
        {
            newTeacherNumber = search_tchr.Rows[row_selected + 1]["TeacherNumber"].ToString();
        }

        wc_teachers.SelectedValue = newTeacherNumber;
        pTeacherNumber = newTeacherNumber;
        LoadTeacherInfo();
        wc_teachers.Focus();
    }

	/// <summary>
	/// Picks the lowest teacher number whose row has no name, login, password, email or notes, and
	/// loads it for editing. Nothing is written until btn_update_Click saves it.
	/// btn_remove_teacher_Click clears rows to exactly this empty form, so removed numbers get
	/// reused.
	/// </summary>
	protected void btn_add_teacher_Click(object sender, System.EventArgs e)
	{
        string syInfo_teachers_year = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers");
        string syInfo_teachersbuildings_year = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers_Buildings");

        // Find the first unused teacher number (a record with no name, login, email or notes).
        DataTable dt_teacher = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT MIN(TeacherNumber) AS TeacherNumber FROM " + syInfo_teachers_year + " WHERE (Teacher IS NULL OR Teacher = '') AND (Username IS NULL OR Username = '') AND (TeacherPassword IS NULL OR TeacherPassword = '') AND (Email IS NULL OR Email = '') AND (FirstName IS NULL OR FirstName = '') AND (LastName IS NULL OR LastName = '') AND (Notes IS NULL OR Notes = '');");

        // MIN returns one row even when no empty record exists; its value is then DBNull, which
        // becomes an empty string.
        pTeacherNumber = dt_teacher.Rows[0]["TeacherNumber"].ToString();
        LoadTeacherInfo();
	}

	/// <summary>
	/// Clears the teacher rather than deleting the row, and only when no section in any building
	/// names the teacher. The link to the current building is removed in the same transaction.
	/// </summary>
	protected void btn_remove_teacher_Click(object sender, System.EventArgs e)
	{
        string syInfo_teachers_year = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers");
        string syInfo_teachersbuildings_year = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers_Buildings");

        string SLIUserName = ((CurrentUserSettings)Session["currUserObject"]).UserName;

        string tchr_number = lbl_teacher_number_data.Text;

        // CHECK TO MAKE SURE THE TEACHER DOESN'T EXIST IN A COURSE
        // Check to make sure the teacher is not currently assigned to a section in any building/course
        DataTable course_table = new DataTable();

        // Every building index is checked, including index 0; the padded number test below skips
        // building 000.
        Int16 numOfBuildings = (Int16)HttpContext.Current.Session["numOfZENRETIX_Buildings"];
        for (int i = 0; i < numOfBuildings; i++)
        {
            // Get a list of all sections and courses for this teacher and this building. If any results, we have a problem.
            string user_courses_year_sch = SqlTableDefinitions.GetAYearTablename("CourseSections");
            string user_Courses_year = SqlTableDefinitions.GetAYearTablename("Courses");
            string buildingNumber = (Lic_Specs.GetABuildingSpecsByIndex(i).lic_Number);
            // Required for correct table name
            buildingNumber = buildingNumber.PadLeft(3, '0');

            // Per-building table names are built by putting the padded building number in front.
            // For example, building "7" becomes "007", an underscore, then the year table name.
            user_Courses_year = buildingNumber + "_" + user_Courses_year;
            user_courses_year_sch = buildingNumber + "_" + user_courses_year_sch;

            // Skip the district entry (building 000).
            if (buildingNumber != "000")
            {
                string query_load_courses_section = "SELECT DISTINCT " + buildingNumber + " AS BuildingNumber , cs.CourseNum , c.UserCourseID , c.CourseName FROM " + user_courses_year_sch + " cs JOIN " + user_Courses_year + " c ON cs.CourseNum = c.CourseNum WHERE cs.Teacher = " + tchr_number + " ORDER BY BuildingNumber, CAST(c.UserCourseID AS SIGNED);";

                DataTable course_table_temp = TelmeLio.DataAccess.RunSqlQuerywithDataTable(query_load_courses_section);
                // Merge into the empty table takes the columns of the first result, so
                // course_table ends up holding every blocking row from all buildings.
                course_table.Merge(course_table_temp);
            }
        }

        // Any blocking section stops the removal, and the alert lists each building and course,
        // escaped the same way as in btn_update_Click.
        if (course_table.Rows.Count > 0)
        {
            // This teacher is assigned to courses, so we cannot delete them.
            // Prepare an alert message that contains which building/course combinations are blocking this.
            var alertMessage = "";
            for (int tempCounter = 0; tempCounter < course_table.Rows.Count; tempCounter++)
            {
                var tempBuilding = course_table.Rows[tempCounter]["BuildingNumber"].ToString();
                var tempUserCourseId = course_table.Rows[tempCounter]["UserCourseID"].ToString();
                var tempCourseName = course_table.Rows[tempCounter]["CourseName"].ToString();

                var courseLine = "Building: " + tempBuilding + " Course #: " + tempUserCourseId +
                    " Name: " + tempCourseName + "\r\n";

                // Revise the string to facilitate multi-line alert messages in Javascript.
                alertMessage += courseLine.Replace("\r", "").Replace("\n", "\\n").Replace("'", "\\'");
            }

            var firstPartOfMessage = "Cannot remove this teacher because they are linked to " +
                "sections in the following courses:\r\n";

            // Revise the string to facilitate multi-line alert messages in Javascript.
            firstPartOfMessage = firstPartOfMessage.Replace("\r", "").Replace("\n", "\\n").Replace("'", "\\'");

            // Show a message box that the teacher cannot be removed because they are linked to courses.
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "alertScript",
                "<script language='javascript'>alert('" + firstPartOfMessage + alertMessage + "'); </script>", false);
            LoadTeacherInfo(); // Reset the Data Field Panel.
                               //reload teacher/courses info
            return;
        }
        else
        {
            // If not assigned to courses, clear this teacher's record in the current year only.
            string empty_FileFolder = "NULL";

            // TeacherID is set to the teacher number and WISEid to an empty string. The other
            // personal fields become NULL, and sort order and active go back to 1.
            string tchr_teacherid = "";
            string query_teacher_update = "UPDATE " + syInfo_teachers_year +
                    " SET Teacher = NULL" +
                    ", Username = NULL" +
                    ", TeacherPassword = NULL" +
                    ", Email = NULL" +
                    ", FirstName = NULL" +
                    ", LastName = NULL" +
                    ", FileFolder = " + empty_FileFolder +
                    ", WISEid = '" + tchr_teacherid + "'" +
                    ", TeacherID = " + tchr_number +
                    ", SortOrder = 1" +
                    ", Active = 1" +
                    ", FormerLastName = ''" +
                    ", BeginDate = NULL" +
                    ", EndDate = NULL" +
                    ", Notes = NULL" +
                    ", TeacherPhoto = NULL" +
                    ", UpdateUserName = '" + GalmeNia.Common_thread_safe.StringCleaner(SLIUserName) + "'" +
                    ", UpdateDate = NOW()" +
                    ", Birthdate = NULL" +
                    " WHERE TeacherNumber = " + tchr_number + ";";


            // Teachers Building Table
            string query_teacher_building_update = "DELETE FROM " + syInfo_teachersbuildings_year + " WHERE TeacherNumber = " + tchr_number + " AND BuildingNumber = " + p_building_number.ToString() + ";";

            // Only the current building's link row is deleted; links to other buildings remain.
            TelmeLio.DataAccess.RunNonQueryTransaction(query_teacher_update + query_teacher_building_update);

            // SIF clients get DELETE events for both staff objects, as in btn_update_Click when a
            // name is cleared.
            if (Lic_Specs.IsSIFEnabledClient())
            {
                PrireTia.Common.Insert_SIF_Teacher_Event(tchr_number, "DELETE", "StaffAssignment", "A", "Delete Teacher");
                PrireTia.Common.Insert_SIF_Teacher_Event(tchr_number, "DELETE", "StaffPersonal", "A", "Delete Teacher");
            }


            // Blank out the DataFieldPanel
            LoadTeacherInfo(); // Reset the Data Field Panel.

        }
	}

	/// <summary>
	/// Puts the current teacher number into the uploader's configuration so the number travels with
	/// the upload, then shows the file picker in place of the change button.
	/// </summary>
	protected void btn_change_photo_Click(object sender, System.EventArgs e)
	{
        // Pass teacher number into details to the upload teacher photo configuration
        // which will allow on the server which teacher to update with the uploaded
        // teacher photo
        var teacherNumber = pTeacherNumber;

        // Initialize a new configuration with the teacher number and set it
        // to be used by the asynchronous uploader at upload time
        var uploadConfiguration = this.radUpload.CreateDefaultUploadConfiguration<AsyncUploadTeacherPhotoConfiguration>();
        uploadConfiguration.TeacherNumber = teacherNumber;
        this.radUpload.UploadConfiguration = uploadConfiguration;

        // Make the images selection panel visible for the teacher to now select an
        // image to upload
        ph_photo.Visible = true;
        btn_change_photo.Visible = false;
	}

    /// <summary>
    /// Clears the stored photo and reloads the image, which then falls back to a generated avatar.
    /// </summary>
    protected void btn_no_photo_Click(object sender, EventArgs e)
    {
        // Just pass the teacher number
        var teacherNumber = pTeacherNumber;

        // Get the username of the logged in user and update into the sql
        var userName = ((CurrentUserSettings)Session["currUserObject"]).UserName;

        // Clear out the teacher photo in the SysInfo_Teachers table for the given
        // teacher
        string teacherTable = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers");
        // TeacherPhoto becomes NULL, and the change is stamped with the current user and time.
        var m_str_sql = "UPDATE " + teacherTable + " " +
            "SET TeacherPhoto = NULL, " +
            "UpdateUserName = '" + GalmeNia.Common_thread_safe.StringCleaner(userName) + "', " +
            "UpdateDate = NOW() " +
            "WHERE TeacherNumber = " + teacherNumber + " ";
        TelmeLio.DataAccess.RunNonQueryTransaction(m_str_sql);

        // Reload the teacher photo and the page data
        this.LoadTeacherPhoto();
    }

    /// <summary>
    /// Hides the picker and restores the change button without touching stored data.
    /// </summary>
    protected void btn_cancel_photo_select_Click(object sender, System.EventArgs e)
	{
        // Hide the photo select panel
        ph_photo.Visible = false;
        btn_change_photo.Visible = true;
	}

	protected void btn_redraw_photo_Click(object sender, EventArgs e)
	{
        // Reload the teacher photo
		LoadTeacherPhoto();
	}

    /// <summary>
    /// Shows the stored photo as a PNG data URI. A null or empty photo becomes a generated avatar,
    /// and any exception shows the static no-photo image.
    /// </summary>
    protected void LoadTeacherPhoto()
    {
        string teacherTable = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers");

        byte[] byteArray = null;

        string query_teacher_info = "SELECT TeacherPhoto, FirstName, LastName, Teacher FROM " + teacherTable + " WHERE TeacherNumber = " + pTeacherNumber + ";";
        try
        {
            DataTable m_dt_teacher_photo = TelmeLio.DataAccess.RunSqlQuerywithDataTable(query_teacher_info);

            // With no row for the teacher, the else branch calls LoadNoTeacherPhoto, whose Rows[0]
            // read throws, and the catch handles it.
            if (m_dt_teacher_photo.Rows.Count > 0 && m_dt_teacher_photo.Rows[0]["TeacherPhoto"] != DBNull.Value)
            {
                byteArray = (byte[])m_dt_teacher_photo.Rows[0]["TeacherPhoto"];
                if (byteArray.Length != 0)
                {
                    img_TeacherPhoto.ImageUrl = "data:image/png;base64," + Convert.ToBase64String(byteArray);
                }
                else
                {
                    img_TeacherPhoto.ImageUrl = "data:image/png;base64," + LoadNoTeacherPhoto(m_dt_teacher_photo);
                }
            }
            else
            {
                img_TeacherPhoto.ImageUrl = "data:image/png;base64," + LoadNoTeacherPhoto(m_dt_teacher_photo);
            }
        }
        catch (Exception)
        {
            img_TeacherPhoto.ImageUrl = "~/images/NoStuPhoto.png";
        }


        up_photo.Update();

        // Make sure the photo selection panel is hidden
        ph_photo.Visible = false;

        // Show the change photo button
        btn_change_photo.Visible = true;
    }

    /// <summary>
    /// Builds an avatar from the names. The first name falls back to the display name when
    /// FirstName is empty, but not when it is null; the last name is empty when null.
    /// </summary>
    public static string LoadNoTeacherPhoto(DataTable dt_main)
    {
        string sliFirstName = string.Empty;
        string sliLastName = string.Empty;

        if (dt_main.Rows[0]["FirstName"] != DBNull.Value)
        {
            if (dt_main.Rows[0]["FirstName"].ToString().Length > 0)
            {
                sliFirstName = dt_main.Rows[0]["FirstName"].ToString();
            }
            else
            {
                sliFirstName = dt_main.Rows[0]["Teacher"].ToString();
            }
        }

        if (dt_main.Rows[0]["LastName"] != DBNull.Value)
        {
            sliLastName = dt_main.Rows[0]["LastName"].ToString();

        }

        var rnd = new Random();
        // Next(0, 6) picks a color index from 0 to 5 inclusive, using a new Random on each call.
        int randomColorChoice = rnd.Next(0, 6);
        return Convert.ToBase64String(GalvoNor.Graphics_Utilities.Generate_Avatar(sliFirstName, sliLastName, randomColorChoice));

    }

    /// <summary>
    /// Looks up the teacher's state identity through RalvoBex. It needs first and last name,
    /// birthdate and employee ID, an enabled integration row for vendor 5 with all six settings,
    /// and a configuration; each failure shows an alert and returns. A single match scored 100
    /// whose quality is not Incomplete fills WISEid and closes the dialog; otherwise the matches
    /// are listed.
    /// </summary>
    protected void btn_get_state_id_Click(System.Object sender, System.EventArgs e)
    {
        // Check to see if the necessary fields are set
        if (txt_teacher_birthdate.Text.Trim().Length == 0 || txt_teacher_firstname.Text.Trim().Length == 0 || txt_teacher_lastname.Text.Trim().Length == 0 || txt_employeeid.Text.Trim().Length == 0)
        {
            // The employee ID is required here, although btn_create_new_wiseid_Click does not ask
            // for it.
            ScriptManager.RegisterClientScriptBlock(btn_get_state_id, btn_get_state_id.GetType(), "EmptyFields", "<script language='javascript'>alert('Please enter a first name, last name, birthdate and Employee ID before searching for a WISEid.'); </script>", false);
            return;
        }
        
        MySqlConnection conn = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());
        Int16 intCurrentSchoolSpecsYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        // Same two-digit year code as in btn_update_Click, for example "2324" for 2023.
        string yearCode = string.Format("{0:00}{1:00}", (intCurrentSchoolSpecsYear % 100), ((intCurrentSchoolSpecsYear + 1) % 100));

        // Get the RalvoBex settings
        string integrationsTable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Integrations", yearCode);

        // Only an enabled row for vendor 5 is read; when there is none, every setting stays empty
        // and the check below stops the lookup.
        DataTable integrationDT = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT VendorID, VendorName, " +
            "IsEnabled, OauthUrl, ApiUrl, IdentityUrl, ClientKey, ClientSecret, Profile " +
            "FROM " + integrationsTable + " WHERE IsEnabled=1 AND VendorID=5;", conn);

        String ralvoBex_AuthUrl = "";
        String ralvoBex_ApiUrl = "";
        String ralvoBex_identityUrl = "";
        String ralvoBex_ClientKey = "";
        String ralvoBex_ClientSecret = "";
        String ralvoBex_Profile = "";
        if (integrationDT.Rows.Count > 0)
        {
            ralvoBex_ApiUrl = integrationDT.Rows[0]["ApiUrl"].ToString();
            ralvoBex_AuthUrl = integrationDT.Rows[0]["OauthUrl"].ToString();
            ralvoBex_identityUrl = integrationDT.Rows[0]["IdentityUrl"].ToString();
            ralvoBex_ClientKey = integrationDT.Rows[0]["ClientKey"].ToString();
            ralvoBex_ClientSecret = integrationDT.Rows[0]["ClientSecret"].ToString();
            ralvoBex_Profile = integrationDT.Rows[0]["Profile"].ToString();
        }

        // Perform no action if the RalvoBex settings are not found
        if (ralvoBex_ApiUrl == "" || ralvoBex_AuthUrl == "" || ralvoBex_identityUrl == "" || ralvoBex_ClientKey == "" || ralvoBex_ClientSecret == "" || ralvoBex_Profile == "")
        {
            ScriptManager.RegisterClientScriptBlock(btn_get_state_id, btn_get_state_id.GetType(), "NoAuth", "<script language='javascript'>alert('Please set your RalvoBex Settings on the Administrator Options page.'); </script>", false);
            return;
        }

        RalvoBexSdk.Client.Configuration objConfiguration = null;


        // The configuration is built from the stored settings for identity calls; null means no
        // usable token.
        objConfiguration = ralvobex_wi_configuration.GetOpenAPIConfiguration(conn, yearCode, ralvobex_wi_configuration.apiModes.identity);
        if (objConfiguration == null)
        {
            ScriptManager.RegisterClientScriptBlock(btn_get_state_id, btn_get_state_id.GetType(), "NoAuth", "<script language='javascript'>alert('An error occurred obtaining an authorization token.'); </script>", false);
            return;
        }


        // The details table gets one row naming the process, so it is not empty when bound to
        // rpt_summary.
        DataTable detailTable = IxteZa.Reporting.createRalvoBexDetailsDT();
        DataTable RalvoBexSummaryTable = IxteZa.Reporting.createRalvoBexDetailsDT();

        // The details table needs a row with a non-null error field.
        DataRow newDetailsLine = detailTable.NewRow();
        newDetailsLine["ERROR_STU"] = "RalvoBex Process - IdentitiesSearch";
        detailTable.Rows.Add(newDetailsLine);


        string quality = "";
        // The current WISEid is passed as well, so a stored ID can be verified. The quality comes
        // back through the out parameter.
        RalvoBexSdk.Models.Identities.IdentitySearchResponse response = ralvobex_wi.LookupIdentity(objConfiguration, RalvoBexSummaryTable, 
            txt_teacher_lastname.Text, txt_teacher_firstname.Text, txt_teacher_birthdate.Text, 
            txt_employeeid.Text, 
            GalmeNia.Common_thread_safe.GetLeaId(conn, yearCode), out quality, null, null, ddl_gender.SelectedValue, 
            null, null, null, null, txt_wiseid.Text);

        // A response counts as having matches only when it exists and its first search response
        // holds at least one identity.
        if (response != null && response.SearchResponses.Count > 0 && response.SearchResponses[0].Responses.Count > 0)
        {
            // A single complete match with a perfect score is taken right away.
            if (response.SearchResponses[0].Responses.Count == 1)
            {
                // Score is nullable, so a missing score fails the comparison with 100.
                double? singleScore = response.SearchResponses[0].Responses[0].Score;
                if (singleScore == 100 && quality != "Incomplete")
                {
                    string uniqueId = response.SearchResponses[0].Responses[0].UniqueId;
                    // An empty unique ID falls through to the list, even with a perfect score.
                    if (uniqueId != "")
                    {
                        txt_wiseid.Text = uniqueId;
                        update_panel_teachers.Update();
                        ScriptManager.RegisterClientScriptBlock(btn_get_state_id, btn_get_state_id.GetType(), "WISEid", "<script language='javascript'>Close_IdentityDlg();</script>", false);
                        return;
                    }
                }
            }

            lbl_search_status.Text = response.Status.ToString();
            // The search key is kept in ViewState for a later request to create a new ID.
            pWISEidSearchKey = response.SearchKey;

            // Display the message in the dialog box
            DataTable identity_matches = new DataTable();

            // Columns for the match repeater. Score is a double, so the sort below is numeric.
            DataColumn col = new DataColumn();
            col.DataType = System.Type.GetType("System.String");
            col.ColumnName = "FullName";
            identity_matches.Columns.Add(col);

            col = new DataColumn();
            col.DataType = System.Type.GetType("System.Double");
            col.ColumnName = "Score";
            identity_matches.Columns.Add(col);

            col = new DataColumn();
            col.DataType = System.Type.GetType("System.String");
            col.ColumnName = "UniqueId";
            identity_matches.Columns.Add(col);

            col = new DataColumn();
            col.DataType = System.Type.GetType("System.String");
            col.ColumnName = "BirthDate";
            identity_matches.Columns.Add(col);

            col = new DataColumn();
            col.DataType = System.Type.GetType("System.String");
            col.ColumnName = "BirthLocation";
            identity_matches.Columns.Add(col);

            col = new DataColumn();
            col.DataType = System.Type.GetType("System.String");
            col.ColumnName = "BirthOrder";
            identity_matches.Columns.Add(col);

            col = new DataColumn();
            col.DataType = System.Type.GetType("System.String");
            col.ColumnName = "MultipleBirthIndicator";
            identity_matches.Columns.Add(col);

            col = new DataColumn();
            col.DataType = System.Type.GetType("System.String");
            col.ColumnName = "SexType";
            identity_matches.Columns.Add(col);

            col = new DataColumn();
            col.DataType = System.Type.GetType("System.String");
            col.ColumnName = "RaceKey";
            identity_matches.Columns.Add(col);

            col = new DataColumn();
            col.DataType = System.Type.GetType("System.String");
            col.ColumnName = "RaceCodes";
            identity_matches.Columns.Add(col);

            col = new DataColumn();
            col.DataType = System.Type.GetType("System.String");
            col.ColumnName = "IsHispanicLatino";
            identity_matches.Columns.Add(col);

            col = new DataColumn();
            col.DataType = System.Type.GetType("System.String");
            col.ColumnName = "InactiveUniqueIds";
            identity_matches.Columns.Add(col);

            col = new DataColumn();
            col.DataType = System.Type.GetType("System.String");
            col.ColumnName = "Names";
            identity_matches.Columns.Add(col);

            col = new DataColumn();
            col.DataType = System.Type.GetType("System.String");
            col.ColumnName = "ParentGuardianNames";
            identity_matches.Columns.Add(col);

            col = new DataColumn();
            col.DataType = System.Type.GetType("System.String");
            col.ColumnName = "Enrollments";
            identity_matches.Columns.Add(col);

            col = new DataColumn();
            col.DataType = System.Type.GetType("System.String");
            col.ColumnName = "Locals";
            identity_matches.Columns.Add(col);

            // One row per returned identity, with optional parts left empty when the response
            // lacks them.
            for (int i1 = 0; i1 < response.SearchResponses[0].Responses.Count; i1++)
            {
                RalvoBexSdk.Models.Identities.IdentityResponse student = response.SearchResponses[0].Responses[i1];
                DataRow match = identity_matches.NewRow();

                // FullName has the form "Last, First", followed by the middle name and generation
                // suffix when present.
                match["FullName"] = student.LastSurname + ", " + student.FirstName;
                if (student.MiddleName != null)
                {
                    match["FullName"] += " " + student.MiddleName;
                }
                if (student.GenerationCodeSuffix != null)
                {
                    match["FullName"] += " " + student.GenerationCodeSuffix.ToString();
                }

                if (student.Score != null)
                {
                    match["Score"] = student.Score;
                }

                match["UniqueId"] = student.UniqueId;

                if (student.BirthDate != null)
                {
                    match["BirthDate"] = Convert.ToDateTime(student.BirthDate).ToString("MM/dd/yyyy");
                }

                // The birth location parts are joined with single spaces.
                match["BirthLocation"] = student.BirthLocation.County + " " + student.BirthLocation.City + " " + student.BirthLocation.StateAbbreviation + " " + student.BirthLocation.Country + " " + student.BirthLocation.InternationalProvince;

                if (student.BirthOrder != null)
                {
                    match["BirthOrder"] = student.BirthOrder.ToString();
                }

                if (student.MultipleBirthIndicator != null)
                {
                    match["MultipleBirthIndicator"] = student.MultipleBirthIndicator.ToString();
                }

                if (student.SexType != null)
                {
                    match["SexType"] = student.SexType.ToString();
                }

                if (student.RaceKey != null)
                {
                    match["RaceKey"] = student.RaceKey.ToString();
                }

                if (student.RaceCodes.Count > 0)
                {
                    match["RaceCodes"] = String.Join(",", student.RaceCodes.ToArray());
                }

                if (student.IsHispanicLatino != null)
                {
                    match["IsHispanicLatino"] = student.IsHispanicLatino;
                }

                if (student.InactiveUniqueIds.Count > 0)
                {
                    match["InactiveUniqueIds"] = String.Join(",", student.InactiveUniqueIds.ToArray());
                }

                if (student.Names.Count > 0)
                {
                    // Alternate names are separated by " ; ".
                    for (int j = 0; j < student.Names.Count; j++)
                    {
                        if (j > 0)
                        {
                            match["Names"] += " ; ";
                        }
                        match["Names"] += student.Names[j].LastSurname + ", " + student.Names[j].FirstName;
                        if (student.Names[j].MiddleName != null)
                        {
                            match["Names"] += " " + student.Names[j].MiddleName;
                        }
                    }
                }

                if (student.ParentGuardianNames != null)
                {
                    for (int j = 0; j < student.ParentGuardianNames.Count; j++)
                    {
                        if (j > 0)
                        {
                            match["ParentGuardianNames"] += " ; ";
                        }
                        match["ParentGuardianNames"] += student.ParentGuardianNames[j].LastSurname + ", " + student.ParentGuardianNames[j].FirstName;
                        if (student.ParentGuardianNames[j].MiddleName != null)
                        {
                            match["ParentGuardianNames"] += " " + student.ParentGuardianNames[j].MiddleName;
                        }

                        // The guardian type is appended in parentheses when present.
                        if (student.ParentGuardianNames[j].TypeDescription != null)
                        {
                            match["ParentGuardianNames"] += " (" + student.ParentGuardianNames[j].TypeDescription.ToString() + ")";
                        }
                    }
                }

                if (student.Enrollments != null)
                {
                    // Each enrollment becomes a block of labeled lines ending in CR LF, and blocks
                    // are separated by an extra CR LF.
                    for (int j = 0; j < student.Enrollments.Count; j++)
                    {
                        if (j > 0)
                        {
                            match["Enrollments"] += "\r\n";
                        }

                        string enroll = "";

                        if (student.Enrollments[j].SchoolYear != null)
                        {
                            enroll += "School Year: " + student.Enrollments[j].SchoolYear.ToString() + "\r\n";
                        }

                        if (student.Enrollments[j].School.SchoolId != null)
                        {
                            enroll += "School ID: " + student.Enrollments[j].School.SchoolId.ToString() + "\r\n";
                        }

                        enroll += "School Name: " + student.Enrollments[j].School.NameOfInstitution + "\r\n";

                        if (student.Enrollments[j].School.LocalEducationAgency.LocalEducationAgencyId != null)
                        {
                            enroll += "LEAID: " + student.Enrollments[j].School.LocalEducationAgency.LocalEducationAgencyId.ToString() + "\r\n";
                        }

                        enroll += "LEA Name: " + student.Enrollments[j].School.LocalEducationAgency.NameOfInstitution + "\r\n";
                        enroll += "Entry Grade Level Descriptor: " + student.Enrollments[j].EntryGradeLevelDescriptor + "\r\n";

                        if (student.Enrollments[j].EntryDate != null)
                        {
                            enroll += "Entry Date: " + Convert.ToDateTime(student.Enrollments[j].EntryDate).ToString("MM/dd/yyyy") + "\r\n";
                        }

                        if (student.Enrollments[j].ExitWithdrawDate != null)
                        {
                            enroll += "Exit Withdraw Date: " + Convert.ToDateTime(student.Enrollments[j].ExitWithdrawDate).ToString("MM/dd/yyyy") + "\r\n";
                        }

                        match["Enrollments"] += enroll;
                    }
                }

                if (student.Locals != null)
                {
                    for (int j = 0; j < student.Locals.Count; j++)
                    {
                        if (j > 0)
                        {
                            match["Locals"] += "\r\n";
                        }
                        // Local entries are kept as their JSON text, one per line.
                        match["Locals"] += student.Locals[j].ToJson();
                    }
                }

                identity_matches.Rows.Add(match);
            }

            // Sort by score in decreasing order
            DataView identity_matches_dv = identity_matches.DefaultView;
            // Highest score first.
            identity_matches_dv.Sort = "Score DESC";
            identity_matches = identity_matches_dv.ToTable();
            rpt_identity_matches.DataSource = identity_matches;
            rpt_identity_matches.DataBind();

            lbl_working.Visible = false;
            lbl_no_results.Visible = false;
            // With matches listed, creating a new ID is allowed.
            btn_create_new_wiseid.Enabled = true;
        }
        else
        {
            lbl_working.Visible = false;
            lbl_no_results.Visible = true;
            // A new state ID can only be created when a SearchKey was returned.
            btn_create_new_wiseid.Enabled = false;
            // Creating a new ID needs a search key, so the button is enabled only when the
            // response carried one.
            if (response != null)
            {
                if (response.SearchKey != null)
                {
                    pWISEidSearchKey = response.SearchKey;
                    btn_create_new_wiseid.Enabled = true;
                }
            }
        }

        // show any errors
        rpt_detail.Visible = (RalvoBexSummaryTable.Rows.Count > 0);
        // rpt_detail shows the rows the SDK added to RalvoBexSummaryTable; it is visible only when
        // there are any.
        rpt_detail.DataSource = RalvoBexSummaryTable;
        rpt_detail.DataBind();

        // show any summary issues
        rpt_summary.Visible = false;
        // rpt_summary is bound to the details table but kept hidden here.
        rpt_summary.DataSource = detailTable;
        rpt_summary.DataBind();

        up_Identity.Update();
    }

    /// <summary>
    /// Clears the dialog first, then takes the unique ID from the hidden field in the clicked
    /// repeater item and puts it into the WISEid box.
    /// </summary>
    protected void rpt_use_indentity_match(object source, System.Web.UI.WebControls.RepeaterCommandEventArgs e)
    {
        // cast to hidden fields
        ClearIdentityRepeater();

        String identity_match_id = ((System.Web.UI.WebControls.HiddenField)e.Item.FindControl("hdn_identity_match_id")).Value;

        if (identity_match_id != "")
        {
            txt_wiseid.Text = identity_match_id;
            update_panel_teachers.Update();
        }
    }

    protected void btn_cancel_new_wiseid_Click(object sender, System.EventArgs e)
    {
        ClearIdentityRepeater();
    }

    /// <summary>
    /// Requests a new state ID using the search key from the last lookup. It needs first and last
    /// name, birthdate, a search key, complete integration settings and a configuration. It also
    /// requires Hispanic to be set and at least one race to be checked, and logs an error row
    /// otherwise.
    /// </summary>
    protected void btn_create_new_wiseid_Click(object sender, System.EventArgs e)
    {
        ClearIdentityRepeater();

        if (txt_teacher_birthdate.Text.Trim().Length == 0 || txt_teacher_firstname.Text.Trim().Length == 0 || txt_teacher_lastname.Text.Trim().Length == 0)
        {
            ScriptManager.RegisterClientScriptBlock(btn_get_state_id, btn_get_state_id.GetType(), "EmptyFields", "<script language='javascript'>alert('Please enter a first name, last name, and birthdate before searching for a WISEid.'); </script>", false);
            return;
        }

        // The getter yields Guid.Empty when nothing is stored, so this test only catches a null
        // value that was explicitly stored.
        if (pWISEidSearchKey == null)
        {
            ScriptManager.RegisterClientScriptBlock(btn_get_state_id, btn_get_state_id.GetType(), "EmptyFields", "<script language='javascript'>alert('An error occurred creating a WISEid.'); </script>", false);
            return;
        }

        // Hispanic is true only for the value "2"; the guardian list is sent empty.
        bool hisp = (ddl_hispanic.SelectedValue == "2");
        List<RalvoBexSdk.Models.Identities.ParentGuardianName> vals = new List<RalvoBexSdk.Models.Identities.ParentGuardianName>();

        MySqlConnection conn = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());
        Int16 intCurrentSchoolSpecsYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        string yearCode = string.Format("{0:00}{1:00}", (intCurrentSchoolSpecsYear % 100), ((intCurrentSchoolSpecsYear + 1) % 100));

        // Get the RalvoBex settings
        string integrationsTable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Integrations", yearCode);

        DataTable integrationDT = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT VendorID, VendorName, " +
            "IsEnabled, OauthUrl, ApiUrl, ClientKey, ClientSecret, Profile " +
            "FROM " + integrationsTable + " WHERE IsEnabled=1 AND VendorID=5;", conn);

        String ralvoBex_AuthUrl = "";
        String ralvoBex_ApiUrl = "";
        String ralvoBex_ClientKey = "";
        String ralvoBex_ClientSecret = "";
        String ralvoBex_Profile = "";
        if (integrationDT.Rows.Count > 0)
        {
            ralvoBex_ApiUrl = integrationDT.Rows[0]["ApiUrl"].ToString();
            ralvoBex_AuthUrl = integrationDT.Rows[0]["OauthUrl"].ToString();
            ralvoBex_ClientKey = integrationDT.Rows[0]["ClientKey"].ToString();
            ralvoBex_ClientSecret = integrationDT.Rows[0]["ClientSecret"].ToString();
            ralvoBex_Profile = integrationDT.Rows[0]["Profile"].ToString();
        }

        // Perform no action if the RalvoBex settings are not found
        if (ralvoBex_ApiUrl == "" || ralvoBex_AuthUrl == "" || ralvoBex_ClientKey == "" || ralvoBex_ClientSecret == "" || ralvoBex_Profile == "")
        {
            // Unlike the lookup, this check does not require IdentityUrl.
            ScriptManager.RegisterClientScriptBlock(btn_get_state_id, btn_get_state_id.GetType(), "NoAuth", "<script language='javascript'>alert('Please set your RalvoBex Settings on the Administrator Options page.'); </script>", false);
            return;
        }

        RalvoBexSdk.Client.Configuration objConfiguration;

        // Same identity-mode configuration as the lookup.
        objConfiguration = ralvobex_wi_configuration.GetOpenAPIConfiguration(conn, yearCode, ralvobex_wi_configuration.apiModes.identity);
        if (objConfiguration == null)
        {
            ScriptManager.RegisterClientScriptBlock(btn_get_state_id, btn_get_state_id.GetType(), "NoAuth", "<script language='javascript'>alert('An error occurred obtaining an authorization token.'); </script>", false);
            return;
        }


        string new_wiseid;

        // The error log gets a process summary line first, so it holds at least that row.
        DataTable RalvoBexErrorLogTable = IxteZa.Reporting.createRalvoBexErrorLogDT();
        DataTable RalvoBexSummaryTable = IxteZa.Reporting.createRalvoBexErrorLogDT();

        // Summary lines added to the data tables
        IxteZa.Reporting.addLineToSummary("RalvoBex Process - IdentitiesSearch", ref RalvoBexErrorLogTable, true);

        // Hispanic "0" means not set. That check comes first, so a teacher missing both Hispanic
        // and race gets only the Hispanic error.
        if (ddl_hispanic.SelectedValue == "0")
        {
            DataRow newErrorLine = RalvoBexErrorLogTable.NewRow();
            newErrorLine["ERROR"] = "No ethnicity (Hispanic/Latino) for this teacher, required for " +
                "creating a state ID.";
            RalvoBexErrorLogTable.Rows.Add(newErrorLine);
        }
        else if (!cb_american_indian.Checked && !cb_asian.Checked && !cb_black.Checked &&
            !cb_pacific.Checked && !cb_white.Checked)
        {
            // At least one of the five race boxes must be checked.
            DataRow newErrorLine = RalvoBexErrorLogTable.NewRow();
            newErrorLine["ERROR"] = "No race (Black, White, Asian...) for this teacher, required " +
                "for creating a state ID.  You must select at least one race for this teacher.";
            RalvoBexErrorLogTable.Rows.Add(newErrorLine);
        }
        else
        {
            // Create WISEid - make the call to ralvobex_wi with the teacher's specific data.
            new_wiseid = ralvobex_wi.RequestNewStateId(objConfiguration, RalvoBexSummaryTable, pWISEidSearchKey, 
                txt_employeeid.Text, txt_teacher_lastname.Text, txt_teacher_firstname.Text,
                ddl_gender.SelectedValue, txt_teacher_birthdate.Text, cb_asian.Checked, cb_black.Checked,
                cb_american_indian.Checked, cb_pacific.Checked, cb_white.Checked, hisp, 
                GalmeNia.Common_thread_safe.GetLeaId(conn, yearCode), vals);

            // New WISEid was successfully created - display it and leave the dialog.
            if (new_wiseid != null && new_wiseid != "")
            {
                // Whitespace and surrounding double quotes are stripped. For example, X1 wrapped
                // in double quotes with a trailing space becomes X1.
                txt_wiseid.Text = new_wiseid.Trim().Trim(new char[]{ '"' });
                update_panel_teachers.Update();
                ScriptManager.RegisterClientScriptBlock(btn_get_state_id, btn_get_state_id.GetType(), "WISEid", "<script language='javascript'>Close_IdentityDlg();</script>", false);
                return;
            }
        }

        // Reached after a validation error or an empty result.
        lbl_working.Visible = false;

        // show the summary errors
        rpt_summary.DataSource = RalvoBexErrorLogTable;
        // Each repeater shows only when its table has rows.
        rpt_summary.DataBind();
        rpt_summary.Visible = (RalvoBexErrorLogTable.Rows.Count > 0);

        // show RalvoBex errors
        rpt_detail.DataSource = RalvoBexSummaryTable;
        rpt_detail.DataBind();
        rpt_detail.Visible = (RalvoBexSummaryTable.Rows.Count > 0);
    }

    /// <summary>
    /// Empties all three repeaters and returns the dialog to its working state, with creation
    /// disabled until a lookup enables it again.
    /// </summary>
    protected void ClearIdentityRepeater()
    {
        rpt_identity_matches.DataSource = null;
        rpt_identity_matches.DataBind();

        rpt_summary.DataSource = null;
        rpt_summary.DataBind();

        rpt_detail.DataSource = null;
        rpt_detail.DataBind();

        lbl_working.Visible = true;
        lbl_no_results.Visible = false;
        btn_create_new_wiseid.Enabled = false;
        lbl_search_status.Text = "";
    }

    #region "Race/Ethnicity Conversions"

    /// <summary>
    /// Converts SQL enum field query to a boolean for use with checkbox checked.
    /// </summary>
    /// <param name="dr_teacher">Data Row from datatable that holds the query results for the teacher.</param>
    /// <param name="raceFieldName">Is a 3-enum 0:Not Set,1:No,2:Yes</param>
    /// <returns>Boolean value for assignment to check box.</returns>
    /// <remarks></remarks>
    protected bool Convert_SQLTo_Ethnicity_Boolean(DataRow dr_teacher, string raceFieldName)
    {
        // Check argument against known list.
        if ((raceFieldName == "EthnicityNorthAmericanIndian" || raceFieldName == "EthnicityAsian"
            || raceFieldName == "EthnicityBlack" || raceFieldName == "EthnicityPacificIslander" || raceFieldName == "EthnicityWhite"))
        {
            // Convert Field data to integer.
            Int16 raceValSQL = Convert.ToInt16(dr_teacher[raceFieldName]);

            // Set local variable to return based on Sql integer value.
            if (raceValSQL == RaceEthn_SQL_NotSet)
            {
                // For example, a stored 0 or 1 returns false and a 2 returns true. A DBNull value
                // makes Convert.ToInt16 throw before this point.
                return RaceEthn_Bool_False;
            }
            else if (raceValSQL == RaceEthn_SQL_No)
            {
                return RaceEthn_Bool_False;
            }
            else if (raceValSQL == RaceEthn_SQL_Yes)
            {
                return RaceEthn_Bool_True;
            }
            else
            {
                // Any other number, such as 5, also returns false.
                return RaceEthn_Bool_False;
            }
        }
        else
        {
            // An unknown field name triggers PromptProgrammer and returns false.
            SqlGenericFunctions.PromptProgrammer("Invalid type to pass in here.");
            return RaceEthn_Bool_False;
        }
    }

    /// <summary>
    /// Converts Boolean value from checkbox to Int16 for writing to SQL field of type enum (0:Not Set, 1:No, 2:Yes).
    /// </summary>
    /// <param name="checkBoxValue">Checked = True, Unchecked = False</param>
    /// <param name="raceFieldName">Used for argument checking; should be one of the racial identifiers from the table.</param>
    /// <returns>Int16 value that can be passed to the database as a enum type with values (0:Not Set, 1:No, 2:Yes).</returns>
    /// <remarks></remarks>
    protected Int16 Convert_ethnicity_Boolean_To_SQL(bool checkBoxValue, string raceFieldName)
    {
        // Check argument against known list.
        if ((raceFieldName == "EthnicityNorthAmericanIndian" || raceFieldName == "EthnicityAsian"
            || raceFieldName == "EthnicityBlack" || raceFieldName == "EthnicityPacificIslander" || raceFieldName == "EthnicityWhite"))
        {
            // Process value and convert to return type.
            if (checkBoxValue == false)
            {
                // A bool has only two values, so unchecked gives 1 and checked gives 2.
                return RaceEthn_SQL_No;
            }
            else if (checkBoxValue == true)
            {
                return RaceEthn_SQL_Yes;
            }
            else
            {
                return RaceEthn_SQL_NotSet;
            }
        }
        else
        {
            // An unknown field name gives 0 after the prompt.
            SqlGenericFunctions.PromptProgrammer("Invalid type to pass in here.");
            return RaceEthn_SQL_NotSet;
        }
    }

    #endregion

    #region "Access Level Checkbox Logic"

    /// <summary>
    /// Unchecking access clears and locks conferences, because the conference flag lives on the
    /// building link row that btn_update_Click deletes when access is off.
    /// </summary>
    protected void cb_access_CheckedChanged(object sender, System.EventArgs e)
    {
        if (cb_access.Checked)
        {
            cb_conferences.Enabled = true;
        }
        else
        {
            cb_conferences.Checked = false;
            cb_conferences.Enabled = false;
        }
    }

    #endregion

    #endregion
}
