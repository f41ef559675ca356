/*
 * Runs the teacher sign-in page. On first load it fills the school-year and building dropdowns
 * from license specs, cookies and the query string, shows the password rules, and either signs in
 * from a one-time AuthKey hand-off or waits for a user name and password. Login_Click encodes the
 * password under two keys and looks the user up both as a teacher and as a substitute in the
 * chosen building. It then forces a password change, mails a two-factor passcode, opens a
 * teacher-choice dialog, or calls LoginFinal, which fills Session, saves cookies and issues the
 * forms ticket. State between postbacks lives in ViewState-backed properties and in the Session
 * keys InProcess and OfficeHandoffValidated, so the dialog handlers only work after Login_Click
 * has run in the same session.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data;
using System.Linq;
using System.Drawing;
using MySql.Data.MySqlClient;
using System.Net;
using System.Net.Mail;
using System.Security.Cryptography;
using PrireTia;
using TelmeLio;
using AldaTor;
using LoginSecurity;

/// <summary>
/// Code-behind for the page. The protected fields below are the server controls that the page
/// markup declares by ID, and ASP.NET assigns them before Page_Load runs.
/// </summary>
public class login : System.Web.UI.Page
{
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    /// <summary>
    /// These five hidden fields carry the password-policy minimums to the browser for client-side
    /// checks. LoadAppSecuritySettings fills them on a normal first load, but not when the hand-off
    /// signs in straight away.
    /// </summary>
    protected global::System.Web.UI.WebControls.HiddenField hdn_MinPasswordLength;
    protected global::System.Web.UI.WebControls.HiddenField hdn_MinSymbolCharacters;
    protected global::System.Web.UI.WebControls.HiddenField hdn_MinimumNumericCharacters;
    protected global::System.Web.UI.WebControls.HiddenField hdn_MinimumLowerCaseCharacters;
    protected global::System.Web.UI.WebControls.HiddenField hdn_MinimumUpperCaseCharacters;
    protected global::System.Web.UI.ScriptManager ScriptManager1;
    /// <summary>
    /// Dialog for choosing which teacher to act for. Login_Click binds ddl_teacher_access and opens
    /// it through client script, and btn_ok_teacher_access_OnClick or
    /// btn_close_teacher_access_click ends it.
    /// </summary>
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl div_MultipleTeacherAccess;
    protected global::System.Web.UI.UpdatePanel update_panel_multiple_teacher_access;
    protected global::System.Web.UI.WebControls.Label lbl_teacher;
    protected global::System.Web.UI.WebControls.DropDownList ddl_teacher_access;
    protected global::System.Web.UI.WebControls.Button btn_ok_teacher_access;
    protected global::System.Web.UI.WebControls.Button btn_close_teacher_access;
    /// <summary>
    /// Forced password-change dialog. Login_Click stores the user name, year and building list
    /// position in the three hidden fields below, and btn_ChangePassword_Click reads them back on
    /// the next postback.
    /// </summary>
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl div_RequirePasswordChange;
    protected global::System.Web.UI.UpdatePanel update_panel_require_Password;
    protected global::System.Web.UI.WebControls.HiddenField hdn_username;
    protected global::System.Web.UI.WebControls.HiddenField hdn_schoolYear;
    protected global::System.Web.UI.WebControls.HiddenField hdn_buidlingIndex;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl Div1;
    protected global::System.Web.UI.WebControls.HiddenField HiddenField1;
    protected global::System.Web.UI.WebControls.Label lbl_passwordMessage1;
    protected global::System.Web.UI.WebControls.Label lbl_passwordMessageHead;
    protected global::System.Web.UI.WebControls.Label lbl_change_passwordLengthMessage;
    protected global::System.Web.UI.WebControls.Label lbl_change_passwordExtraMessage;
    protected global::System.Web.UI.WebControls.Label lbl_change_passwordUpperMessage;
    protected global::System.Web.UI.WebControls.Label lbl_change_passwordLowerMessage;
    protected global::System.Web.UI.WebControls.Label lbl_change_passwordNumbersMessage;
    protected global::System.Web.UI.WebControls.Label lbl_change_passwordSymbolMessage;
    protected global::System.Web.UI.WebControls.Label lbl_Orig_Pass;
    protected global::Telerik.Web.UI.RadTextBox txt_Orig_Pass;
    protected global::System.Web.UI.WebControls.Label lbl_password1;
    protected global::Telerik.Web.UI.RadTextBox txt_NewPassText1;
    protected global::System.Web.UI.WebControls.Label lbl_password2;
    protected global::Telerik.Web.UI.RadTextBox txt_NewPassText2;
    protected global::System.Web.UI.WebControls.Label lbl_newstatus;
    protected global::System.Web.UI.WebControls.Button btn_ChangePassword;
    protected global::System.Web.UI.WebControls.Label lbl_schoolyear;
    protected global::System.Web.UI.WebControls.DropDownList ddl_schoolyear;
    protected global::System.Web.UI.WebControls.Label lbl_school;
    protected global::System.Web.UI.WebControls.DropDownList ddl_buildings;
    protected global::System.Web.UI.WebControls.Label lbl_username;
    protected global::System.Web.UI.WebControls.TextBox txt_username;
    protected global::System.Web.UI.WebControls.RequiredFieldValidator usernameFieldValidator;
    protected global::System.Web.UI.WebControls.Label lbl_password;
    protected global::System.Web.UI.WebControls.TextBox txt_password;
    /// <summary>
    /// Gets the typed password copied into it by Login_Click and btn_ChangePassword_Click before
    /// any lookup runs.
    /// </summary>
    protected global::System.Web.UI.WebControls.HiddenField hdn_password;
    protected global::System.Web.UI.WebControls.RequiredFieldValidator passwordFieldValidator1;
    protected global::System.Web.UI.UpdatePanel UpdatePanel1;
    protected global::System.Web.UI.WebControls.CheckBox cb_change_password;
    protected global::System.Web.UI.WebControls.Label lbl_NewPassLabel;
    protected global::Telerik.Web.UI.RadTextBox txt_NewPassText;
    protected global::Telerik.Web.UI.RadToolTip rtt_password;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl dlg_PasswordMessage;
    /// <summary>
    /// Set to "1" when the change-password box is ticked and to "0" when it is cleared, by
    /// cb_change_password_CheckedChanged.
    /// </summary>
    protected global::System.Web.UI.WebControls.HiddenField hdn_PasswordValidated;
    protected global::System.Web.UI.WebControls.Label lbl_passwordMessage2;
    protected global::System.Web.UI.WebControls.Label lbl_passwordLengthMessage;
    protected global::System.Web.UI.WebControls.Label lbl_passwordExtraMessage;
    protected global::System.Web.UI.WebControls.Label lbl_passwordUpperMessage;
    protected global::System.Web.UI.WebControls.Label lbl_passwordLowerMessage;
    protected global::System.Web.UI.WebControls.Label lbl_passwordNumbersMessage;
    protected global::System.Web.UI.WebControls.Label lbl_passwordSymbolMessage;
    protected global::System.Web.UI.WebControls.Label lbl_NewPassValidation;
    protected global::System.Web.UI.WebControls.Label lbl_status;
    /// <summary>
    /// Enabled or disabled by CheckTeacherAccess from the building's IsAllowTeacherAccess setting.
    /// </summary>
    protected global::System.Web.UI.WebControls.ImageButton Login_Button1;
    protected global::System.Web.UI.WebControls.Label lbl_accessdenied;
    protected global::System.Web.UI.WebControls.Label lbl_BuildDate;
    
    /// <summary>
    /// Upper-cased user name of the latest attempt. It is kept in ViewState so it survives
    /// postbacks, and Log_LoginEvent and SetAuthenticationCookieAndRedirect read it. It returns an
    /// empty string until something assigns it.
    /// </summary>
    public string pUserName
    {
        get
        {
            if (this.ViewState["pUserName"] != null)
            {
                return (string)this.ViewState["pUserName"];
            }
            else
            {
                return string.Empty;
            }
        }
        set
        {
            ViewState["pUserName"] = value;
        }
    }

    /// <summary>
    /// Unlike the string properties, this one has no null check, so reading it before any
    /// assignment unboxes null and throws. Login_Click, btn_ChangePassword_Click or the AuthKey
    /// path must set it before Log_LoginEvent or btn_ok_teacher_access_OnClick use it.
    /// </summary>
    public short pBuildingNumber
    {
        get
        {
            return (short)this.ViewState["pBuildingNumber"];
        }
        set
        {
            ViewState["pBuildingNumber"] = value;
        }
    }

    /// <summary>
    /// 0 after a teacher match and the substitute's number after a substitute match, as set by
    /// Login_Click. Like pBuildingNumber it has no null guard, so it must be assigned before being
    /// read. btn_ok_teacher_access_OnClick uses it to choose between the substitute query and the
    /// teacher query.
    /// </summary>
    public int pSubstituteNumber
    {
        get
        {
            return (int)this.ViewState["pSubstituteNumber"];
        }
        set
        {
            ViewState["pSubstituteNumber"] = value;
        }
    }

    /// <summary>
    /// Marker string. Page_Load sets "-99" for an ordinary first load, the validated AuthKey path
    /// sets "1", and btn_close_teacher_access_click resets it to "-99". Login_Click parses it as
    /// Int16, so it must hold one of these numeric values when a sign-in runs.
    /// </summary>
    public string pOfficeUserID
    {
        get
        {
            if (this.ViewState["pOfficeUserID"] != null)
            {
                return (string)this.ViewState["pOfficeUserID"];
            }
            else
            {
                return string.Empty;
            }
        }
        set
        {
            ViewState["pOfficeUserID"] = value;
        }
    }

    /// <summary>
    /// Filled by Login_Click from the first AdminInfo row, alongside pDistrictTimeZoneText.
    /// </summary>
    public string pDistrictTimeZoneValue
    {
        get
        {
            if (this.ViewState["pDistrictTimeZoneValue"] != null)
            {
                return (string)this.ViewState["pDistrictTimeZoneValue"];
            }
            else
            {
                return string.Empty;
            }
        }
        set
        {
            ViewState["pDistrictTimeZoneValue"] = value;
        }
    }

    /// <summary>
    /// Passed to TimeZoneInfo.FindSystemTimeZoneById, so it must be a system time-zone id or the
    /// lookup throws. btn_ChangePassword_Click reads the value Login_Click stored in ViewState on
    /// an earlier postback of this page.
    /// </summary>
    public string pDistrictTimeZoneText
    {
        get
        {
            if (this.ViewState["pDistrictTimeZoneText"] != null)
            {
                return (string)this.ViewState["pDistrictTimeZoneText"];
            }
            else
            {
                return string.Empty;
            }
        }
        set
        {
            ViewState["pDistrictTimeZoneText"] = value;
        }
    }

    /// <summary>
    /// Builds the page on first load: it picks a school year, lists the years and buildings,
    /// applies cookie overrides and sets the session specs, then runs either the AuthKey hand-off
    /// or a normal first load. On a postback it only rebuilds the session specs when they are gone.
    /// </summary>
    protected void Page_Load(Object sender, EventArgs e)
    {
        if (!this.Page.IsPostBack)
        {
            pOfficeUserID = "-99";
            // A SchoolYear in the query string wins over the saved year cookie. When the year
            // comes from the date instead, the cookie may still override it further down.
            bool UseCookieValue = true;
            int SchoolYear;
            if (Request.QueryString["SchoolYear"] != null && Request.QueryString["SchoolYear"] != "")
            {
                // The first SchoolYear value must parse as Int16, otherwise this throws before any
                // control is filled.
                SchoolYear = Convert.ToInt16(Request.QueryString.GetValues("SchoolYear").GetValue(0));
                UseCookieValue = false;
            }
            else if (DateTime.Now.Date.Month < 7) //July
            {
                // Months before July count toward the school year that began the previous calendar
                // year. So in March of year Y the default is Y−1, and in September it is Y.
                SchoolYear = DateTime.Now.Date.Year - 1; //Start of school year previous calendar year
            }
            else
            {
                SchoolYear = DateTime.Now.Date.Year; //Start of school year current current year
            }

            // How many years back the list reaches, read from a preference that defaults to "3".
            // With 3 the loop tries four years: the fixed last year and the three before it.
            int MaxTeacherLoginYears = Convert.ToInt32(Common.LoadOfficePreferenceFromTeacher("TeacherLoginYears", "3"));
            bool schoolYearSet = false;
            // Years whose data check fails are skipped. Listed years appear oldest first as
            // "start-start+1" text with the start year as the value, and schoolYearSet records
            // whether the default year made it into the list.
            for (int yr = 2027 - MaxTeacherLoginYears; yr <= 2027; yr++)
            {
                if (SqlGenericFunctions.DoesSchoolYearDataExist(Convert.ToInt16(yr)))
                {
                    ddl_schoolyear.Items.Add(new ListItem(yr + "-" + (yr + 1), yr.ToString()));
                    if (SchoolYear == yr)
                    {
                        schoolYearSet = true;
                    }
                }
            }
            // If the default year is not listed, the newest listed year (the last item) is
            // selected instead. Later steps parse SelectedValue as Int16, so at least one year
            // must exist.
            if (schoolYearSet)
            {
                ddl_schoolyear.SelectedValue = Convert.ToString(SchoolYear);
            }
            else
            {
                ddl_schoolyear.SelectedIndex = ddl_schoolyear.Items.Count - 1;
            }

            // The non-short-circuit & evaluates both sides, and the cookie applies only when no
            // query-string year was given. Its value must equal a listed year, because
            // DropDownList throws when SelectedValue names a missing item.
            if ((Request.Cookies["Default_Gradebook_School_Year_Cookie"] != null) & UseCookieValue)
            {
                ddl_schoolyear.SelectedValue = Request.Cookies["Default_Gradebook_School_Year_Cookie"].Value;
            }

            //Change main school year color to match dropdownlist choices
            ddl_schoolyear.BackColor = ColorTranslator.FromHtml(GetYearColor(Convert.ToInt16(ddl_schoolyear.SelectedValue)));

            //Set specs for school year
            Lic_Specs.SetSessionSchoolSpecsForYear(Convert.ToInt16(ddl_schoolyear.SelectedValue));
            // Colors the box and each year item with GetYearColor, after the specs for the
            // selected year have been set into Session.
            ChangeSchoolYearDropdownColor(Convert.ToInt16(ddl_schoolyear.SelectedValue));

            //Load buildings
            short maxBuildingIndex = (short)Gradebook.GetSessionObj("numOfZENRETIX_Buildings");
            // Runs from index 1 up to, but not including, the stored count, so a count of 4 lists
            // buildings 1 to 3. List position p therefore holds building index p+1, which is why
            // every index in this file is shifted by one.
            for (short i = 1; i < maxBuildingIndex; i++)
            {
                // The item text is the building name and the value is lic_Number. The AuthKey path
                // below selects by this value.
                ddl_buildings.Items.Add(new ListItem(Lic_Specs.GetABuildingSpecsByIndex(i).lic_Name, Lic_Specs.GetABuildingSpecsByIndex(i).lic_Number));
            }

            // Convert.ToInt16 turns a missing session value into 0, which falls back to the first
            // building. A stored index of 3 selects list position 2.
            short selectedBuildingIndex = Convert.ToInt16(Gradebook.GetSessionObj("buildingIndex"));
            if (selectedBuildingIndex > 0)
            {
                ddl_buildings.SelectedIndex = selectedBuildingIndex - 1;
            }
            else
            {
                ddl_buildings.SelectedIndex = 0;
            }

            // The building cookie holds the 1-based index that LoginFinal wrote. It overrides the
            // session value, and the choice is then written back into Session["buildingIndex"] so
            // later spec lookups agree with the list. An index past the end of the list makes
            // SelectedIndex throw.
            if (Request.Cookies["Default_Gradebook_Building_cookie"] != null)
            {
                short cookieIndex = Convert.ToInt16(Request.Cookies["Default_Gradebook_Building_cookie"].Value);
                if (cookieIndex > 0)
                {
                    ddl_buildings.SelectedIndex = cookieIndex - 1;
                }
                else
                {
                    ddl_buildings.SelectedIndex = 0;
                }
                Session["buildingIndex"] = (short)(ddl_buildings.SelectedIndex + 1);
            }

            // Needs the application-level BuildDate entry, since ToString on a missing entry
            // throws.
            lbl_BuildDate.Text = "Build Date: " + Application["BuildDate"].ToString() + " ";

            // A non-empty AuthKey starts the hand-off path. BuildingNumber must then also be in
            // the query string and parse as Int16.
            if (Request.QueryString["AuthKey"] != null && Request.QueryString["AuthKey"] != "")
            {
                String authKey = Request.QueryString.GetValues("AuthKey").GetValue(0).ToString();
                pBuildingNumber = Convert.ToInt16(Request.QueryString.GetValues("BuildingNumber").GetValue(0));
                // List values are lic_Number strings, selected here padded to three digits, so
                // building 7 selects the item whose value is "007".
                ddl_buildings.SelectedValue = pBuildingNumber.ToString().PadLeft(3, '0');

                // Row type used for this page's entries in mobile_sessions, both when purging old
                // rows and when matching the key.
                short sessionTypeTeacher = 6;
                // Purges rows of this type more than five minutes old before the lookup, so a key
                // is honored only within five minutes of its UpdateDate.
                DataAccess.RunNonQueryTransaction("DELETE FROM mobile_sessions WHERE UpdateDate < (NOW() - INTERVAL 5 MINUTE) AND Type=" + sessionTypeTeacher.ToString() + ";");

                // A parameterized lookup that repeats the five-minute window, so a row written
                // between the purge and this query is still judged by its age.
                MySqlCommand cmdValid = new MySqlCommand("SELECT * FROM mobile_sessions WHERE AuthKey = @authKey AND Type = @type AND UpdateDate >= (NOW() - INTERVAL 5 MINUTE);");
                cmdValid.Parameters.AddWithValue("@authKey", authKey);
                cmdValid.Parameters.AddWithValue("@type", sessionTypeTeacher);
                if (DataAccess.RunQueryCommandwithDataTable(cmdValid).Rows.Count > 0)
                {
                    // The matched row is deleted so the key works only once. The session then
                    // records the building number as text, and that is what the comparison below
                    // checks.
                    MySqlCommand cmd = new MySqlCommand("DELETE FROM mobile_sessions WHERE AuthKey = @authKey AND Type = @type;");
                    cmd.Parameters.AddWithValue("@authKey", authKey);
                    cmd.Parameters.AddWithValue("@type", sessionTypeTeacher);
                    DataAccess.SendMySQLCommand(cmd);
                    Session["OfficeHandoffValidated"] = pBuildingNumber.ToString();
                    Log_LoginEvent(true, "Office hand-off");
                }

                // The flag also lets a second first load in the same session through without a new
                // key, provided the building matches. Both dialog buttons clear it.
                if (Convert.ToString(Session["OfficeHandoffValidated"]) == pBuildingNumber.ToString())
                {
                    // With pOfficeUserID "1", Login_Click skips throttling and runs with generated
                    // credentials. When these match no account, it reaches the branch that lists
                    // every teacher in the building, and InProcess "YES" lets
                    // btn_ok_teacher_access_OnClick accept the chosen teacher.
                    pOfficeUserID = "1";
                    Session["InProcess"] = "YES";
                    txt_username.Text = RandomString(10);
                    txt_password.Text = RandomString(10);
                    Login_Click(null, null);
                }
                else
                {
                    // Reached when no matching row was found and the session holds no validated
                    // hand-off for this building. The page then falls back to the normal form.
                    lbl_status.Text = "This sign-in link from Office has expired. Open Teacher again from Office, or sign in below.";
                    txt_username.Focus();
                    LoadAppSecuritySettings();
                    CheckTeacherAccess();
                }
            }
            else
            {
                // Normal first load: focus the user-name box, show the password rules, and enable
                // or disable sign-in for the selected year and building.
                txt_username.Focus();
                LoadAppSecuritySettings();
                CheckTeacherAccess();
            }
        }
        else
        {
            // If Session no longer holds Specs, the specs and building index are rebuilt from the
            // posted dropdown values, so event handlers that run after Page_Load find them again.
            if (Session["Specs"] == null)
            {
                Lic_Specs.SetSessionSchoolSpecsForYear(Convert.ToInt16(ddl_schoolyear.SelectedValue));
                Session["buildingIndex"] = (short)(ddl_buildings.SelectedIndex + 1);
            }
        }
    }

    /// <summary>
    /// Copies the Teacher app's password policy into the hidden fields and into two parallel sets
    /// of labels, one set for the sign-in tooltip and one for the change-password dialog.
    /// </summary>
    protected void LoadAppSecuritySettings()
    {
        AppSecuritySettings SecuritySettings = Security.LoadAppSecuritySettings(Security.AppIds.Teacher);
        hdn_MinPasswordLength.Value = SecuritySettings.MinPasswordLength.ToString();
        hdn_MinSymbolCharacters.Value = SecuritySettings.MinSymbolCharacters.ToString();
        hdn_MinimumNumericCharacters.Value = SecuritySettings.MinNumericCharacters.ToString();
        hdn_MinimumLowerCaseCharacters.Value = SecuritySettings.MinLowerCaseCharacters.ToString();
        hdn_MinimumUpperCaseCharacters.Value = SecuritySettings.MinUpperCaseCharacters.ToString();
        // The length rule is always shown, and the change dialog reuses the same text.
        lbl_passwordLengthMessage.Text = "&#9679 Minimum " + SecuritySettings.MinPasswordLength.ToString() + " characters in length";
        lbl_change_passwordLengthMessage.Text = lbl_passwordLengthMessage.Text;
        bool showExtraMessage = false;
        // Each character-class line is shown only when its minimum is above zero. With 0 lowercase
        // and 2 symbols, both lowercase labels are hidden and both symbol labels read "- 2 Symbol
        // Characters".
        if (SecuritySettings.MinLowerCaseCharacters > 0)
        {
            lbl_passwordLowerMessage.Text = "- " + SecuritySettings.MinLowerCaseCharacters.ToString() + " Lowercase Characters";
            lbl_change_passwordLowerMessage.Text = lbl_passwordLowerMessage.Text;
            showExtraMessage = true;
        }
        else
        {
            lbl_passwordLowerMessage.Visible = false;
            lbl_change_passwordLowerMessage.Visible = false;
        }
        if (SecuritySettings.MinUpperCaseCharacters > 0)
        {
            lbl_passwordUpperMessage.Text = "- " + SecuritySettings.MinUpperCaseCharacters.ToString() + " Uppercase Characters";
            lbl_change_passwordUpperMessage.Text = lbl_passwordUpperMessage.Text;
            showExtraMessage = true;
        }
        else
        {
            lbl_passwordUpperMessage.Visible = false;
            lbl_change_passwordUpperMessage.Visible = false;
        }
        if (SecuritySettings.MinNumericCharacters > 0)
        {
            lbl_passwordNumbersMessage.Text = "- " + SecuritySettings.MinNumericCharacters.ToString() + " Numeric Characters";
            lbl_change_passwordNumbersMessage.Text = lbl_passwordNumbersMessage.Text;
            showExtraMessage = true;
        }
        else
        {
            lbl_passwordNumbersMessage.Visible = false;
            lbl_change_passwordNumbersMessage.Visible = false;
        }
        if (SecuritySettings.MinSymbolCharacters > 0)
        {
            lbl_passwordSymbolMessage.Text = "- " + SecuritySettings.MinSymbolCharacters.ToString() + " Symbol Characters";
            lbl_change_passwordSymbolMessage.Text = lbl_passwordSymbolMessage.Text;
            showExtraMessage = true;
        }
        else
        {
            lbl_passwordSymbolMessage.Visible = false;
            lbl_change_passwordSymbolMessage.Visible = false;
        }
        // The extra-requirements heading shows only if at least one character-class line is
        // visible, so a policy with only a length rule shows just the length line.
        if (showExtraMessage)
        {
            lbl_passwordExtraMessage.Visible = true;
            lbl_change_passwordExtraMessage.Visible = true;
        }
        else
        {
            lbl_passwordExtraMessage.Visible = false;
            lbl_change_passwordExtraMessage.Visible = false;
        }
    }

    /// <summary>
    /// Sets the box background to the selected year's color, then adds an inline background-color
    /// style to each item whose value falls within the switch's cases. Every case does the same
    /// thing, and items outside the case range get no style.
    /// </summary>
    protected void ChangeSchoolYearDropdownColor(Int16 school_year)
    {
        //Change main school year color to match dropdownlist choices
        ddl_schoolyear.BackColor = ColorTranslator.FromHtml(GetYearColor(school_year));

        // Each item value must parse as Int16. Page_Load and ddl_schoolyear_SelectedIndexChanged
        // call this after the items exist.
        foreach (ListItem li in ddl_schoolyear.Items)
        {
            Int16 year = Convert.ToInt16(li.Value);
            switch (year)
            {
                case 2009:
                    li.Attributes.Add("style", "background-color:" + GetYearColor(year));
                    break;
                case 2010:
                    li.Attributes.Add("style", "background-color:" + GetYearColor(year));
                    break;
                case 2011:
                    li.Attributes.Add("style", "background-color:" + GetYearColor(year));
                    break;
                case 2012:
                    li.Attributes.Add("style", "background-color:" + GetYearColor(year));
                    break;
                case 2013:
                    li.Attributes.Add("style", "background-color:" + GetYearColor(year));
                    break;
                case 2014:
                    li.Attributes.Add("style", "background-color:" + GetYearColor(year));
                    break;
                case 2015:
                    li.Attributes.Add("style", "background-color:" + GetYearColor(year));
                    break;
                case 2016:
                    li.Attributes.Add("style", "background-color:" + GetYearColor(year));
                    break;
                case 2017:
                    li.Attributes.Add("style", "background-color:" + GetYearColor(year));
                    break;
                case 2018:
                    li.Attributes.Add("style", "background-color:" + GetYearColor(year));
                    break;
                case 2019:
                    li.Attributes.Add("style", "background-color:" + GetYearColor(year));
                    break;
                case 2020:
                    li.Attributes.Add("style", "background-color:" + GetYearColor(year));
                    break;
                case 2021:
                    li.Attributes.Add("style", "background-color:" + GetYearColor(year));
                    break;
                case 2022:
                    li.Attributes.Add("style", "background-color:" + GetYearColor(year));
                    break;
                case 2023:
                    li.Attributes.Add("style", "background-color:" + GetYearColor(year));
                    break;
                case 2024:
                    li.Attributes.Add("style", "background-color:" + GetYearColor(year));
                    break;
                case 2025:
                    li.Attributes.Add("style", "background-color:" + GetYearColor(year));
                    break;
                case 2026:
                    li.Attributes.Add("style", "background-color:" + GetYearColor(year));
                    break;
                case 2027:
                    li.Attributes.Add("style", "background-color:" + GetYearColor(year));
                    break;
                case 2028:
                    li.Attributes.Add("style", "background-color:" + GetYearColor(year));
                    break;
            }
        }
    }

    /// <summary>
    /// Maps a start year to an HTML color string. The sequence repeats after ten entries, so years
    /// ten apart get the same color, and any year outside the table gets white.
    /// </summary>
    protected string GetYearColor(Int16 school_year)
    {
        switch (school_year)
        {
            case 2009: return "#FFFF00";
            case 2010: return "#FAAFBA";
            case 2011: return "#348017";
            case 2012: return "#D4A017";
            case 2013: return "#FF6347";
            case 2014: return "#BA55D3";
            case 2015: return "#00FFFF";
            case 2016: return "#E9967A";
            case 2017: return "#4EEE94";
            case 2018: return "#EC7E1A";
            case 2019: return "#FFFF00";
            case 2020: return "#FAAFBA";
            case 2021: return "#348017";
            case 2022: return "#D4A017";
            case 2023: return "#FF6347";
            case 2024: return "#BA55D3";
            case 2025: return "#00FFFF";
            case 2026: return "#E9967A";
            case 2027: return "#4EEE94";
            case 2028: return "#EC7E1A";
            default: return "#FFFFFF";
        }
    }

    /// <summary>
    /// On a year change this updates an existing year cookie but never creates one here (LoginFinal
    /// does that). It then resets the specs for the new year, rebuilds the building list, reapplies
    /// the saved building choice and rechecks access.
    /// </summary>
    protected void ddl_schoolyear_SelectedIndexChanged(object sender, EventArgs e)
    {
        //Set Cookie
        HttpCookie cDefaultBuilding = Request.Cookies["Default_Gradebook_School_Year_Cookie"];
        // The cookie is only updated if the browser sent it, and its expiry is pushed out one year
        // from now.
        if (cDefaultBuilding != null)
        {
            cDefaultBuilding.Value = ddl_schoolyear.SelectedValue;
            cDefaultBuilding.Expires = DateTime.Now.AddYears(1);
            Response.SetCookie(cDefaultBuilding);
        }

        //Set specs for school year
        Lic_Specs.SetSessionSchoolSpecsForYear(Convert.ToInt16(ddl_schoolyear.SelectedValue));
        // Recolors the items for the new selection, after the session specs for that year have
        // been reset.
        ChangeSchoolYearDropdownColor(Convert.ToInt16(ddl_schoolyear.SelectedValue));

        // The building list is rebuilt with names only, so each item's value equals its text,
        // unlike in Page_Load. The code below selects by index.
        ddl_buildings.Items.Clear();
        // A direct cast, so the session entry must hold a boxed short. The loop bound works as in
        // Page_Load: a count of n lists buildings 1 to n−1.
        short maxBuildingIndex = (short)HttpContext.Current.Session["numOfZENRETIX_Buildings"];
        for (short i = 1; i < maxBuildingIndex; i++)
        {
            ddl_buildings.Items.Add(Lic_Specs.GetABuildingSpecsByIndex(i).lic_Name);
        }

        // Same selection rule as Page_Load: a session index of k selects position k−1, and zero or
        // a missing value selects the first item.
        short selectedBuildingIndex = Convert.ToInt16(Session["buildingIndex"]);
        if (selectedBuildingIndex > 0)
        {
            ddl_buildings.SelectedIndex = selectedBuildingIndex - 1;
        }
        else
        {
            ddl_buildings.SelectedIndex = 0;
        }

        // The building cookie still wins over the session value and is copied back into
        // Session["buildingIndex"] as a short.
        if (Request.Cookies["Default_Gradebook_Building_cookie"] != null)
        {
            short cookieIndex = Convert.ToInt16(Request.Cookies["Default_Gradebook_Building_cookie"].Value);
            if (cookieIndex > 0)
            {
                ddl_buildings.SelectedIndex = cookieIndex - 1;
            }
            else
            {
                ddl_buildings.SelectedIndex = 0;
            }
            Session["buildingIndex"] = (short)(ddl_buildings.SelectedIndex + 1);
        }

        // Access can differ per year and building, so the sign-in button is re-evaluated after
        // both lists change.
        CheckTeacherAccess();
    }

    /// <summary>
    /// Only re-evaluates whether sign-in is allowed. The session building index is set later by
    /// Login_Click and LoginFinal.
    /// </summary>
    protected void ddl_buildings_SelectedIndexChanged(object sender, EventArgs e)
    {
        CheckTeacherAccess();
    }
    
    /// <summary>
    /// Runs one sign-in attempt. It loads the district time zone, encodes the password, throttles
    /// ordinary attempts, and looks up teacher and substitute accounts in the selected building. It
    /// then picks one outcome: a forced password change, a two-factor email and redirect, the
    /// teacher-choice dialog, a direct LoginFinal, or an error message that is also logged.
    /// </summary>
    protected void Login_Click(object sender, EventArgs e)
    {
        // The time-zone pair comes from the AdminInfo table resolved for 0. Only the first row is
        // read, so that table must hold at least one row.
        int SchoolYear_0 = 0;
        string Table_AdminInfo_local = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_AdminInfo", SchoolYear_0);
        DataTable dtLocalDistrictSettings = DataAccess.RunSqlQuerywithDataTable("SELECT TimeZoneValue, TimeZoneText FROM " + Table_AdminInfo_local + ";");
        pDistrictTimeZoneValue = dtLocalDistrictSettings.Rows[0]["TimeZoneValue"].ToString();
        pDistrictTimeZoneText = dtLocalDistrictSettings.Rows[0]["TimeZoneText"].ToString();

        // User names are compared upper-cased, while the password is kept exactly as typed for
        // encoding and policy checks.
        string input_username = txt_username.Text.ToUpper();
        string form_password = txt_password.Text;

        // useJEncrypt marks the no-match hand-off branch. displayAccessLevels means the user must
        // pick a teacher in the dialog instead of signing in directly, and it also skips
        // two-factor here.
        bool useJEncrypt = false;
        bool displayAccessLevels = false;
        hdn_password.Value = form_password;
        string encryptedAESPassword = "";
        string encryptedLegacyPassword = "";
        // An empty password leaves both encodings empty. The later length check rejects such an
        // attempt before any comparison matters.
        if (form_password != "")
        {
            // Teachers and substitutes are stored under different keys, so both encodings are
            // computed. Teachers are checked against the Gradebook one and substitutes against the
            // ZENRETIX_Center one.
            encryptedAESPassword = AESEncryption.EcryptPassword(form_password, Convert.ToInt16(AESEncryption.AppAESIDs.Gradebook));
            encryptedLegacyPassword = AESEncryption.EcryptPassword(form_password, Convert.ToInt16(AESEncryption.AppAESIDs.ZENRETIX_Center));
        }

        // The Lic_Specs index is the list position plus one, so the second item (SelectedIndex 1)
        // reads building spec 2. The building number and upper-cased name are stored for logging
        // and the later handlers.
        short inputBuildingNumber = Convert.ToInt16(Lic_Specs.GetABuildingSpecsByIndex(ddl_buildings.SelectedIndex + 1).lic_Number);
        pBuildingNumber = inputBuildingNumber;
        pUserName = input_username;

        try
        {
            // Only the validated hand-off (marker "1") bypasses the throttle. A refused attempt is
            // logged, shows the throttle's message and stops.
            if (pOfficeUserID != "1")
            {
                LoginThrottleResult loginThrottleResult = Security.CheckLoginThrottle(Security.AppIds.Teacher, Request.UserHostAddress, pUserName);
                if (!loginThrottleResult.Allowed)
                {
                    Log_LoginEvent(false, "Throttled");
                    lbl_status.Text = loginThrottleResult.Message;
                    return;
                }
            }

            //Execute mysql command and store result in a datatable - Teacher check
            string Table_Teachers = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers");
            string Table_Teachers_Buildings = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers_Buildings");
            string Table_Teacher_Preferences = SqlTableDefinitions.GetAYearTablename("Gradebook_TeacherPreferences");
            string Table_Static_Terms = "Static_Terms";
            string Table_Substitutes = SqlTableDefinitions.GetAYearTablename("SysInfo_Substitutes");
            string Table_Substitutes_Buildings = SqlTableDefinitions.GetAYearTablename("SysInfo_Substitutes_Buildings");
            string Table_Substitutes_Teachers = SqlTableDefinitions.GetAYearTablename("SysInfo_Substitutes_Teachers");
            // AdminInfo for the selected building, used only by the scalar subquery in the teacher
            // query below. That subquery must yield a single row.
            string Table_AdminInfo = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_AdminInfo", pBuildingNumber);
            // The two-factor flag goes into Session so btn_ok_teacher_access_OnClick can reuse it
            // after the dialog. That handler casts it straight to bool, so this line must have run
            // first in the session.
            bool IsTwoFactorAuthenticationTeacher = Convert.ToBoolean(DataAccess.RunSqlQuerywithDataTable("SELECT IsTwoFactorAuthenticationTeacher FROM " + SqlTableDefinitions_Thread_Safe.Table_sysinfo_admininfo + ";").Rows[0]["IsTwoFactorAuthenticationTeacher"]);
            Session["IsTwoFactorAuthenticationTeacher"] = IsTwoFactorAuthenticationTeacher;

            // Teachers match only with the exact stored encoding of the password and membership in
            // the selected building. The constant zero columns give the row the same shape as the
            // substitute rows, so LoginFinal can read either.
            MySqlCommand cmdTeacher = new MySqlCommand("SELECT t.TeacherNumber "
                                                        + ", t.Teacher "
                                                        + ", t.UserName "
                                                        + ", t.TeacherPassword "
                                                        + ", t.Email "
                                                        + ", p.DefaultTermCode "
                                                        + ", p.DefaultCAETermCode "
                                                        + ", CASE WHEN x.TermCode=1 THEN 'Year' ELSE x.TermCodeDescLong END AS DefaultTermCodeDesc "
                                                        + ", p.ViewAllOrOne "
                                                        + ", p.SortAssignColumns "
                                                        + ", p.SortNewestOldest "
                                                        + ", p.IsGiveBigScoreWarning "
                                                        + ", p.IsShowScoresAssignmentSummary "
                                                        + ", p.IsRoundToCutoffs "
                                                        + ", p.IsCalcUsesLetterGrades "
                                                        + ", p.IsIncludeExamsInCourseMenus "
                                                        + ", p.IsAllowMultipleAssessmentSetDatesPerTerm "
                                                        + ", p.IsPrPrintScores "
                                                        + ", p.IsPrPrintGrade "
                                                        + ", p.IsShowStudentPhotos "
                                                        + ", (SELECT IsAllowTeacherZENRETIXGoogleClassConnect FROM " + Table_AdminInfo + ") AS IsAllowTeacherZENRETIXGoogleClassConnect "
                                                        + ", p.CBGResultDisplay "
                                                        + ", p.CBGSortAssessmentName "
                                                        + ", p.CBGSortNewestOldest "
                                                        + ", 0 AS SubstituteNumber "
                                                        + ", 0 AS IsGradebookAccess "
                                                        + ", 0 AS IsAttendanceAccess "
                                                        + ", t.2FA_PasswordCode "
                                                        + ", t.2FA_CookieValue "
                                                        + ", t.2FA_CookieExpirationDate "
                                                        + "FROM " + Table_Teachers + " t "
                                                        + "JOIN " + Table_Teachers_Buildings + " tb ON t.TeacherNumber = tb.TeacherNumber "
                                                        + "JOIN " + Table_Teacher_Preferences + " p ON t.TeacherNumber = p.TeacherNumber "
                                                        + "JOIN " + Table_Static_Terms + " x ON x.TermCode = p.DefaultTermCode "
                                                        + "WHERE t.Username = @username "
                                                        + "AND t.TeacherPassword = @password "
                                                        + "AND tb.BuildingNumber = " + pBuildingNumber.ToString() + ";");
            // The name is passed through StringCleaner before binding, and the password parameter
            // is the Gradebook-key encoding.
            cmdTeacher.Parameters.AddWithValue("@username", GalmeNia.Common_thread_safe.StringCleaner(input_username));
            cmdTeacher.Parameters.AddWithValue("@password", encryptedAESPassword);
            DataTable dt_teacher_output = DataAccess.RunQueryCommandwithDataTable(cmdTeacher);

            ///Get current date/string for substitutes not longterm
            DateTime local_time = TimeZoneInfo.ConvertTime(DateTime.Now, TimeZoneInfo.FindSystemTimeZoneById(pDistrictTimeZoneText));
            string strCurrentTime = local_time.ToString();

            //Execute mysql command and store result in a datatable - Substitute check
            MySqlCommand cmdSubstitute = new MySqlCommand("SELECT s.SubstituteNumber "
                                                            + ", s.UserName "
                                                            + ", s.TeacherPassword "
                                                            + ", DATE_FORMAT(st.StartDate, '%c/%e/%Y %l:%i %p') AS StartDate "
                                                            + ", DATE_FORMAT(st.EndDate, '%c/%e/%Y %l:%i %p') AS EndDate "
                                                            + ", st.IsGradebookAccess "
                                                            + ", st.IsAttendanceAccess "
                                                            + ", st.TeacherNumber "
                                                            + ", t.Teacher "
                                                            + ", s.EmailAddress AS Email " //Email from ZENRETIX Office Substitutes
                                                            + ", p.DefaultTermCode "
                                                            + ", p.DefaultCAETermCode "
                                                            + ", CASE WHEN x.TermCode=1 THEN 'Year' ELSE x.TermCodeDescLong END AS DefaultTermCodeDesc "
                                                            + ", p.ViewAllOrOne "
                                                            + ", p.SortAssignColumns "
                                                            + ", p.SortNewestOldest "
                                                            + ", p.IsGiveBigScoreWarning "
                                                            + ", p.IsShowScoresAssignmentSummary "
                                                            + ", p.IsRoundToCutoffs "
                                                            + ", p.IsCalcUsesLetterGrades "
                                                            + ", p.IsIncludeExamsInCourseMenus "
                                                            + ", p.IsAllowMultipleAssessmentSetDatesPerTerm "
                                                            + ", p.IsPrPrintScores "
                                                            + ", p.IsPrPrintGrade "
                                                            + ", p.IsShowStudentPhotos "
                                                            + ", FALSE AS IsAllowTeacherZENRETIXGoogleClassConnect "
                                                            + ", p.CBGResultDisplay "
                                                            + ", p.CBGSortAssessmentName "
                                                            + ", p.CBGSortNewestOldest "
                                                            + ", s.2FA_PasswordCode "
                                                            + ", s.2FA_CookieValue "
                                                            + ", s.2FA_CookieExpirationDate "
                                                            + "FROM " + Table_Substitutes + " s "
                                                            + "JOIN " + Table_Substitutes_Buildings + " sb ON s.SubstituteNumber = sb.SubstituteNumber "
                                                            + "JOIN " + Table_Substitutes_Teachers + " st ON s.SubstituteNumber = st.SubstituteNumber "
                                                            + "JOIN " + Table_Teachers + " t ON st.TeacherNumber = t.TeacherNumber "
                                                            + "JOIN " + Table_Teacher_Preferences + " p ON st.TeacherNumber = p.TeacherNumber "
                                                            + "JOIN " + Table_Static_Terms + " x ON x.TermCode = p.DefaultTermCode "
                                                            + "WHERE s.Username = @username "
                                                            + "AND s.TeacherPassword = @password "
                                                            + "AND sb.BuildingNumber = " + pBuildingNumber.ToString() + ";");
            // Substitutes match on the same cleaned name but on the password encoded under the
            // second key. Each row is one teacher assignment in the selected building, with its
            // start and end turned into text by DATE_FORMAT.
            cmdSubstitute.Parameters.AddWithValue("@username", GalmeNia.Common_thread_safe.StringCleaner(input_username));
            cmdSubstitute.Parameters.AddWithValue("@password", encryptedLegacyPassword);
            DataTable dt_substitute_output_original = DataAccess.RunQueryCommandwithDataTable(cmdSubstitute);

            //Add filter for dates on substitutes
            DataView view_dt_substitute_output_original = dt_substitute_output_original.DefaultView;
            // Keeps only assignments whose window contains the current district time and that
            // grant gradebook or attendance access. In DataView filter syntax, #…# delimits a date
            // literal. With no rows, the filter is skipped and the empty view passes through.
            if (dt_substitute_output_original.Rows.Count > 0)
            {
                //Format: '12/7/2005 11:12:34 AM' 
                string filter = "StartDate <= #" + strCurrentTime + "# AND EndDate >= #" + strCurrentTime + "# AND (IsGradebookAccess = 1 OR IsAttendanceAccess = 1)";
                view_dt_substitute_output_original.RowFilter = filter;
            }

            //Get distinct values
            DataTable dt_substitute_output = GalmeNia.Common_thread_safe.SelectDistinct(view_dt_substitute_output_original.ToTable()
                , "SubstituteNumber"
                , "UserName"
                , "TeacherPassword"
                , "IsGradebookAccess"
                , "IsAttendanceAccess"
                , "Teacher"
                , "TeacherNumber"
                , "Email"
                , "DefaultTermCode"
                , "DefaultCAETermCode"
                , "DefaultTermCodeDesc"
                , "ViewAllOrOne"
                , "SortAssignColumns"
                , "SortNewestOldest"
                , "IsGiveBigScoreWarning"
                , "IsShowScoresAssignmentSummary"
                , "IsRoundToCutoffs"
                , "IsCalcUsesLetterGrades"
                , "IsIncludeExamsInCourseMenus"
                , "IsAllowMultipleAssessmentSetDatesPerTerm"
                , "IsPrPrintScores"
                , "IsPrPrintGrade"
                , "IsShowStudentPhotos"
                , "IsAllowTeacherZENRETIXGoogleClassConnect"
                , "CBGResultDisplay"
                , "CBGSortAssessmentName"
                , "CBGSortNewestOldest"
                , "2FA_PasswordCode" //this is the password that will be send in the email. this is not actually an encrypted password
                , "2FA_CookieValue"
                , "2FA_CookieExpirationDate");

            //Determine which table should logged in
            DataTable dt_output = new DataTable();
            // dt_substitute_output is the filtered view reduced by SelectDistinct to the listed
            // columns, without the date columns. useAES true means the matched account uses the
            // substitute key, so later checks and password writes switch keys and tables.
            bool useAES = true;
            // Exactly one teacher row wins over any substitute match. Two or more teacher rows
            // fall through to the substitute tests.
            if (dt_teacher_output.Rows.Count == 1)
            {
                dt_output = dt_teacher_output;
                useAES = false;
                pSubstituteNumber = 0;
            }
            else if (dt_substitute_output.Rows.Count == 1)
            {
                // A single active assignment signs the substitute in directly as that teacher, and
                // pSubstituteNumber carries the substitute's number forward.
                dt_output = dt_substitute_output;
                pSubstituteNumber = Convert.ToInt32(dt_output.Rows[0]["SubstituteNumber"]);
            }
            else if (dt_substitute_output.Rows.Count > 1)
            {
                // Several active assignments (for example, two teachers covered at once) bind the
                // dropdown to those rows, keyed by TeacherNumber. The user must pick one, and
                // InProcess authorizes btn_ok_teacher_access_OnClick to accept the choice.
                displayAccessLevels = true;
                dt_output = dt_substitute_output;
                pSubstituteNumber = Convert.ToInt32(dt_output.Rows[0]["SubstituteNumber"]);

                ddl_teacher_access.DataSource = dt_output;
                ddl_teacher_access.DataTextField = "Teacher";
                ddl_teacher_access.DataValueField = "TeacherNumber";
                ddl_teacher_access.DataBind();

                Session["InProcess"] = "YES";
            }
            else if (Convert.ToInt16(pOfficeUserID) != -99)
            {
                // No account matched and the marker is not -99, which only the hand-off sets.
                // Every named teacher in the building is offered for selection, ordered by
                // SortOrder and then by name and number.
                useJEncrypt = true;
                displayAccessLevels = true;
                pSubstituteNumber = 0;

                DataTable dtTeacherAccess = DataAccess.RunSqlQuerywithDataTable("SELECT t.TeacherNumber "
                    + ", t.Teacher "
                    + "FROM " + Table_Teachers + " t "
                    + "JOIN " + Table_Teachers_Buildings + " tb ON t.TeacherNumber = tb.TeacherNumber "
                    + "WHERE tb.BuildingNumber = " + pBuildingNumber.ToString() + " "
                    + "AND t.Teacher <> '' "
                    + "AND t.Teacher IS NOT NULL "
                    + "ORDER BY t.SortOrder, t.LastName, t.FirstName, t.TeacherNumber;");

                ddl_teacher_access.DataSource = dtTeacherAccess;
                ddl_teacher_access.DataTextField = "Teacher";
                ddl_teacher_access.DataValueField = "TeacherNumber";
                ddl_teacher_access.DataBind();
            }

            // Requires a matched row plus a non-empty name and password. The hand-off with no
            // match fails this test and lands in the useJEncrypt branch below.
            if ((dt_output.Rows.Count >= 1) && input_username.Length > 0 && form_password.Length > 0)
            {
                // FinalPassword is the key id used to encode a new password, and checkPassword is
                // the encoding compared with the stored value. Both follow the matched table: the
                // Gradebook key for teachers and the other key for substitutes.
                Int16 FinalPassword = Convert.ToInt16(AESEncryption.AppAESIDs.Gradebook);
                string checkPassword = encryptedAESPassword;
                if (useAES == true)
                {
                    FinalPassword = Convert.ToInt16(AESEncryption.AppAESIDs.ZENRETIX_Center);
                    checkPassword = encryptedLegacyPassword;
                }

                // With several substitute rows, the first row's stored password is compared. All
                // rows come from the same substitute account, filtered by the same encoding.
                string dt_password = dt_output.Rows[0]["TeacherPassword"].ToString();
                string dt_userid = dt_output.Rows[0]["TeacherNumber"].ToString();

                // Accepts an exact match or a match that differs only in letter case.
                // TempAllowInsensitive then decides whether the case-only kind forces a password
                // change.
                if (dt_password.Equals(checkPassword) || dt_password.Equals(checkPassword, StringComparison.OrdinalIgnoreCase))
                {
                    // 0 in OfficeUserID marks a sign-in by credentials rather than by hand-off.
                    Session["OfficeUserID"] = 0;
                    // Changing the password while signing in. A new password that fails the policy
                    // stops the attempt with a message and writes nothing.
                    if (cb_change_password.Checked)
                    {
                        String txt_NewPass = txt_NewPassText.Text.Trim();
                        if (LoginSecurity.Security.ValidatePassword(txt_NewPass, LoginSecurity.Security.AppIds.Teacher))
                        {
                            string newPassword = "";
                            // The UPDATE runs only for a non-empty new password, encoded with
                            // FinalPassword and keyed by the row's TeacherNumber.
                            if (txt_NewPass != "")
                            {
                                newPassword = AESEncryption.EcryptPassword(txt_NewPass, FinalPassword);
                                DataAccess.RunNonQueryTransaction("UPDATE " + Table_Teachers + " SET TeacherPassword = '" + newPassword + "' WHERE TeacherNumber = " + dt_userid + ";");
                            }
                        }
                        else
                        {
                            lbl_status.Text = "Password does not meet required strength.";
                            return;
                        }
                    }

                    // A change is forced when the stored value matched only case-insensitively
                    // after the cutoff, or when the password just used no longer meets the current
                    // policy. The old password is what gets checked, even if a new one was set
                    // above.
                    bool requirePasswordChange = false;
                    if (TempAllowInsensitive(dt_password, checkPassword) || !LoginSecurity.Security.ValidatePassword(form_password, LoginSecurity.Security.AppIds.Teacher))
                    {
                        requirePasswordChange = true;
                    }

                    if (requirePasswordChange == false)
                    {
                        // Two-factor applies only when the district flag is on and one account
                        // signs in directly. When a teacher must be chosen, two-factor runs later
                        // in btn_ok_teacher_access_OnClick.
                        if (IsTwoFactorAuthenticationTeacher == true && !displayAccessLevels)
                        {
                            // The passcode step is skipped only when the browser's two-factor
                            // cookie equals the stored 2FA_CookieValue and the stored expiration
                            // is still in the future.
                            string email = dt_output.Rows[0]["Email"].ToString();
                            string storedPasswordCode = dt_output.Rows[0]["2FA_CookieValue"].ToString();
                            string localPasswordCode = "";

                            // An empty stored expiration leaves localPasswordCode empty, so a new
                            // code is always mailed.
                            if (!string.IsNullOrEmpty(dt_output.Rows[0]["2FA_CookieExpirationDate"].ToString()))
                            {
                                DateTime cookieExpirationDate = Convert.ToDateTime(GalmeNia.Common_thread_safe.ReformatDateTimeForMySQL(dt_output.Rows[0]["2FA_CookieExpirationDate"].ToString()));
                                DateTime currentTime = DateTime.Now;
                                //If cookie has not expired get val from cookie
                                if (cookieExpirationDate.ToUniversalTime() > currentTime.ToUniversalTime())
                                {
                                    // Before expiry, a missing browser cookie still leaves
                                    // localPasswordCode empty and forces a new code.
                                    if (Request.Cookies["Gradebook_TwoFactorAuthentication_Cookie"] != null)
                                    {
                                       localPasswordCode = Request.Cookies["Gradebook_TwoFactorAuthentication_Cookie"].Value;
                                    }
                                }
                                else
                                {
                                    //Delete PasswordCode and CookieValue from Database if cookie has expired
                                    string sql_update = "";
                                    // Once the stored expiration has passed, the stored cookie
                                    // value and expiration are cleared on the teacher or the
                                    // substitute row, whichever matched.
                                    if (useAES == false)
                                    {
                                        sql_update = "UPDATE " + Table_Teachers + " SET 2FA_CookieValue = NULL , 2FA_CookieExpirationDate = NULL WHERE TeacherNumber = " + dt_userid + ";";
                                    }
                                    else
                                    {
                                        sql_update = "UPDATE " + Table_Substitutes + " SET 2FA_CookieValue = NULL , 2FA_CookieExpirationDate = NULL WHERE SubstituteNumber = " + pSubstituteNumber.ToString() + ";";
                                    }
                                    DataAccess.RunNonQueryTransaction(sql_update);
                                }
                            }

                            // A missing or different browser cookie means a new passcode is
                            // generated and stored on the matched row before the email goes out.
                            if (localPasswordCode == "" || localPasswordCode != storedPasswordCode)
                            {
                                string PasswordCode = "";
                                // A 32-character Base64 string. Only its first six characters are
                                // mailed, while the full value is stored in 2FA_PasswordCode.
                                PasswordCode = NewPasswordCode();

                                //Update DB
                                string sql_updateCookie = "";
                                if (useAES == false)
                                {
                                    sql_updateCookie = "UPDATE " + Table_Teachers + " SET 2FA_PasswordCode = '" + PasswordCode + "' WHERE TeacherNumber = " + dt_userid + ";";
                                }
                                else
                                {
                                    sql_updateCookie = "UPDATE " + Table_Substitutes + " SET 2FA_PasswordCode = '" + PasswordCode + "' WHERE SubstituteNumber = " + pSubstituteNumber.ToString() + ";";
                                }
                                DataAccess.RunNonQueryTransaction(sql_updateCookie);

                                // Holds the session building index, which is passed both as
                                // Send2FAEmail's building index and as BuildingIndexSelected in
                                // the redirect.
                                short schoolYear = Convert.ToInt16(Session["buildingIndex"]);
                                bool emailSent = Send2FAEmail(ddl_schoolyear.SelectedValue, schoolYear, PasswordCode, email, pSubstituteNumber);
                                // The user goes to the passcode page only when the mail succeeded.
                                // Either way the method returns without calling LoginFinal.
                                if (emailSent)
                                {
                                    Response.Redirect("~/TwoFactorAuthentication.aspx?SchoolYearSelected=" + ddl_schoolyear.SelectedValue + "&BuildingIndexSelected=" + schoolYear.ToString() + "&SubstituteNumber=" + pSubstituteNumber.ToString());
                                }
                                return;
                            }
                            else
                            {
                                LoginFinal(dt_output);
                            }
                        }
                        else if (!displayAccessLevels)
                        {
                            LoginFinal(dt_output);
                        }
                        else
                        {
                            // Several substitute assignments: the client script opens the
                            // teacher-choice dialog, and btn_ok_teacher_access_OnClick finishes
                            // the sign-in.
                            ScriptManager.RegisterStartupScript(this, this.GetType(), "MultipleTeacherAccessScript", "ShowMultipleTeacherAccess();", true);
                            return;
                        }
                    }
                    else
                    {
                        // The dialog's postback runs btn_ChangePassword_Click, which reads these
                        // values: the name, the year and the 0-based building list position.
                        // Refreshing the update panel sends them to the browser before the script
                        // opens the dialog.
                        hdn_username.Value = input_username;
                        hdn_schoolYear.Value = ddl_schoolyear.SelectedValue;
                        hdn_buidlingIndex.Value = ddl_buildings.SelectedIndex.ToString();
                        update_panel_require_Password.Update();
                        ScriptManager.RegisterStartupScript(this, this.GetType(), "RequirePasswordChangeScript", "ShowChangePassRequired();", true);
                        return;
                    }
                }
                else
                {
                    // The lookup returned a row, but the stored password matched neither exactly
                    // nor ignoring case. The attempt is logged as failed.
                    lbl_status.Text = "Username or Password is incorrect.";
                    txt_password.Focus();
                    Log_LoginEvent(false, lbl_status.Text);
                }
            }
            else if (useJEncrypt)
            {
                // Hand-off with no credential match: the marker goes into Session OfficeUserID and
                // the teacher list bound earlier is shown for selection.
                short UncheckedOfficeUserID = Convert.ToInt16(pOfficeUserID);
                if (UncheckedOfficeUserID != -99)
                {
                    Session["OfficeUserID"] = UncheckedOfficeUserID;
                    ScriptManager.RegisterStartupScript(this, this.GetType(), "MultipleTeacherAccessScript", "ShowMultipleTeacherAccess();", true);
                    return;
                }
                else
                {
                    lbl_status.Text = "Username or Password is incorrect.";
                }
            }
            else if (dt_substitute_output_original.Rows.Count > 0)
            {
                // The credentials matched a substitute, but every assignment was filtered out by
                // its date window or access flags.
                lbl_status.Text = "Substitute does not have teacher assignment.";
            }
            else
            {
                lbl_status.Text = "Username or Password is incorrect.";
            }

            // Shared failure tail: focus the password box and log the attempt with whatever status
            // text the branch set.
            txt_password.Focus();
            Log_LoginEvent(false, lbl_status.Text);
        }
        catch (System.Exception ex)
        {
            // Any exception from the lookups ends the click with its message written to the
            // console. The page is then rendered without a new status message.
            System.Console.WriteLine(ex.Message.ToString());
        }
    }
    
    //Finalize login with a forms authentication cookie carrying the teacher number
    protected void SetAuthenticationCookieAndRedirect(bool createPersistentCookie, string teacherNumber, bool isSubstitute)
    {
        // Builds the standard forms cookie for pUserName, decrypts its ticket, and reissues it
        // with the same version, name, dates and persistence but new userData.
        string userName = pUserName;
        //userData TeacherNumber with "SUB" prefix if Substitute or if Teacher just use TeacherNumber
        string userData = (isSubstitute?"SUB":"") + teacherNumber;
        // For teacher number 42, a substitute gets userData "SUB42" and a teacher gets "42". The
        // ticket must be encrypted again before the cookie value is replaced.
        HttpCookie cookie = FormsAuthentication.GetAuthCookie(userName, createPersistentCookie);
        FormsAuthenticationTicket tkt = FormsAuthentication.Decrypt(cookie.Value);

        //Create the cookie.
        FormsAuthenticationTicket newTkt = new FormsAuthenticationTicket(tkt.Version, tkt.Name, tkt.IssueDate, tkt.Expiration, tkt.IsPersistent, userData);
        cookie.Value = FormsAuthentication.Encrypt(newTkt);
        Response.Cookies.Add(cookie);

        // GetRedirectUrl returns the ReturnUrl from the query string when present, and otherwise
        // the configured default page. Response.Redirect then ends this request.
        string redirectUrl = FormsAuthentication.GetRedirectUrl(userName, createPersistentCookie);
        Response.Redirect(redirectUrl);
    }

    /// <summary>
    /// Records one sign-in attempt for the Teacher app, with pUserName, pBuildingNumber, the
    /// cleaned client address, a browser name and the outcome text. pBuildingNumber must be set
    /// before any call.
    /// </summary>
    private void Log_LoginEvent(bool isLoggedIn, string status)
    {
        string user = pUserName;
        short buildingNumber = pBuildingNumber;
        string ipaddress = GalmeNia.Common_thread_safe.StringCleaner(HttpContext.Current.Request.UserHostAddress.ToString());
        string userAgent = HttpContext.Current.Request.UserAgent ?? "";
        // Any user agent containing "Chrome" is reported as Chrome. Other agents use the browser
        // name from the request's capabilities.
        string browser = userAgent.Contains("Chrome") ? "Chrome" : HttpContext.Current.Request.Browser.Browser.ToString();
        Security.Log_LoginEvent(Security.AppIds.Teacher, buildingNumber, ipaddress, user, browser, isLoggedIn, status);
    }

    /// <summary>
    /// Shows the new-password box and marks hdn_PasswordValidated "1" when the box is ticked, and
    /// hides it and resets the field to "0" when it is cleared. Login_Click reads the box only
    /// while the checkbox is ticked.
    /// </summary>
    protected void cb_change_password_CheckedChanged(object sender, EventArgs e)
    {
        if (cb_change_password.Checked)
        {
            hdn_PasswordValidated.Value = "1";
            txt_NewPassText.Visible = true;
            txt_NewPassText.Focus();
            lbl_NewPassLabel.Visible = true;

        }
        else
        {
            hdn_PasswordValidated.Value = "0";
            txt_NewPassText.Visible = false;
            lbl_NewPassLabel.Visible = false;
        }
    }

    /// <summary>
    /// Completes a sign-in from row 0 of a table shaped like the teacher and substitute queries. It
    /// copies the row into the Session keys the rest of the app reads, caches the student list,
    /// saves year and building cookies for a year, logs success, and issues the forms ticket, which
    /// redirects.
    /// </summary>
    protected void LoginFinal(DataTable dt)
    {
        // Terminology comes from the AdminInfo table resolved for 0, and its first row must exist.
        int SchoolYear_0 = 0;
        string Table_AdminInfo_local = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_AdminInfo", SchoolYear_0);
        DataTable dt_local = DataAccess.RunSqlQuerywithDataTable("SELECT CBGAssessmentAreaTerminology, CBGFormativeAssessmentTerminology FROM " + Table_AdminInfo_local + ";");
                        
        string username = dt.Rows[0]["Teacher"].ToString();
        string email = dt.Rows[0]["Email"].ToString();
        int TeacherNumber = Convert.ToInt32(dt.Rows[0]["TeacherNumber"]);
        int defaultTermCode = Convert.ToInt32(dt.Rows[0]["DefaultTermCode"]);
        int defaultCAETermCode = Convert.ToInt32(dt.Rows[0]["DefaultCAETermCode"]);
        string defaultTermCodeDesc = dt.Rows[0]["DefaultTermCodeDesc"].ToString();
        string username1 = dt.Rows[0]["UserName"].ToString();
        bool viewAllOrOne = Convert.ToBoolean(dt.Rows[0]["ViewAllOrOne"]);
        bool sortAssignCols = Convert.ToBoolean(dt.Rows[0]["SortAssignColumns"]);
        bool sortNewestOldest = Convert.ToBoolean(dt.Rows[0]["SortNewestOldest"]);
        bool isGiveBigScoreWarning = Convert.ToBoolean(dt.Rows[0]["IsGiveBigScoreWarning"]);
        bool isRoundToCutoffs = Convert.ToBoolean(dt.Rows[0]["IsRoundToCutoffs"]);
        bool isCalcUsesLetterGrades = Convert.ToBoolean(dt.Rows[0]["IsCalcUsesLetterGrades"]);
        bool isIncludeExamsInCourseMenus = Convert.ToBoolean(dt.Rows[0]["IsIncludeExamsInCourseMenus"]);
        bool isShowStudentPhotos = Convert.ToBoolean(dt.Rows[0]["IsShowStudentPhotos"]);
        bool isShowScoreAssignSummary = Convert.ToBoolean(dt.Rows[0]["IsShowScoresAssignmentSummary"]);
        int CBGResultDisplay = Convert.ToInt32(dt.Rows[0]["CBGResultDisplay"]);
        bool CBGSortAssessmentName = Convert.ToBoolean(dt.Rows[0]["CBGSortAssessmentName"]);
        bool CBGSortNewestOldest = Convert.ToBoolean(dt.Rows[0]["CBGSortNewestOldest"]);
        bool isAllowMultipleAssessmentSetDatesPerTerm = Convert.ToBoolean(dt.Rows[0]["IsAllowMultipleAssessmentSetDatesPerTerm"]);
        int SubstituteNumber = Convert.ToInt32(dt.Rows[0]["SubstituteNumber"]);
        bool IsGradebookAccess = Convert.ToBoolean(dt.Rows[0]["IsGradebookAccess"]);
        bool IsAttendanceAccess = Convert.ToBoolean(dt.Rows[0]["IsAttendanceAccess"]);
        bool IsAllowTeacherZENRETIXGoogleClassConnect = Convert.ToBoolean(dt.Rows[0]["IsAllowTeacherZENRETIXGoogleClassConnect"]);

        // Stored as the 1-based index from the current list position, the same value written to
        // the building cookie below.
        Session["buildingIndex"] = ddl_buildings.SelectedIndex + 1;
        Session["TeacherName"] = username.Trim();
        Session["TeacherNumber"] = TeacherNumber;
        Session["TeacherEmail"] = email;
        Session["DefaultTermCode"] = defaultTermCode;
        Session["DefaultCAETermCode"] = defaultCAETermCode;
        Session["DefaultTermCodeDesc"] = defaultTermCodeDesc;
        Session["IsRoundToDetermineGrades"] = isRoundToCutoffs;
        Session["IsCalcUsingLetterGrades"] = isCalcUsesLetterGrades;
        Session["IsIncludeExamsInCourseMenus"] = isIncludeExamsInCourseMenus;
        Session["IsAllowMultipleAssessmentSetDatesPerTerm"] = isAllowMultipleAssessmentSetDatesPerTerm;
        Session["ShowStudentPhotos"] = isShowStudentPhotos;
        Session["TeacherUserName"] = username1;
        Session["IsShowScoresAssignmentSummary"] = isShowScoreAssignSummary;
        Session["IsAllowTeacherZENRETIXGoogleClassConnect"] = IsAllowTeacherZENRETIXGoogleClassConnect;
        Session["CBGResultDisplay"] = CBGResultDisplay;
        Session["IsCBGSortAssessmentName"] = CBGSortAssessmentName;
        Session["IsCBGSortNewestOldest"] = CBGSortNewestOldest;
        Session["CBGAssessmentAreaTerminology"] = dt_local.Rows[0]["CBGAssessmentAreaTerminology"].ToString();
        Session["CBGFormativeAssessmentTerminology"] = dt_local.Rows[0]["CBGFormativeAssessmentTerminology"].ToString();
        Session["IsViewOneStudent"] = viewAllOrOne;
        Session["IsSortByCategory"] = sortAssignCols;
        Session["IsSortNewestOldest"] = sortNewestOldest;
        Session["IsGiveBigScoreWarning"] = isGiveBigScoreWarning;
        // Per-session view state starts fresh: one-assignment view off and no course section
        // selected.
        Session["IsViewOneAssignment"] = false;
        Session["SubstituteNumber"] = SubstituteNumber;
        Session["IsSubstituteGradebookAccess"] = IsGradebookAccess;
        Session["IsSubstituteAttendanceAccess"] = IsAttendanceAccess;
        Session["CourseNumberSection"] = "";
        // The teacher's student list is the second table of the returned DataSet, so that call
        // must return at least two tables.
        DataTable dt_student_output = Gradebook.ExecuteOfficeToTeacher(TeacherNumber).Tables[1];
        Session["dt_student_output"] = dt_student_output;

        // The year and building cookies last one year. Page_Load reads them back to preselect both
        // dropdowns on the next visit.
        HttpCookie dCookie = new HttpCookie("Default_Gradebook_School_Year_Cookie");
        dCookie.Value = ddl_schoolyear.SelectedValue;
        dCookie.Expires = DateTime.Now.AddYears(1);
        Response.SetCookie(dCookie);
        
        HttpCookie cDefaultBuilding = new HttpCookie("Default_Gradebook_Building_cookie");
        cDefaultBuilding.Value = (ddl_buildings.SelectedIndex + 1).ToString();
        cDefaultBuilding.Expires = DateTime.Now.AddYears(1);
        Response.SetCookie(cDefaultBuilding);
        
        Log_LoginEvent(true, "Success");
        // A positive SubstituteNumber adds the "SUB" prefix to the ticket's user data. The teacher
        // number carried is the covered teacher's.
        bool isSubstitute = SubstituteNumber > 0;
        SetAuthenticationCookieAndRedirect(false, TeacherNumber.ToString(), isSubstitute);
    }

    /// <summary>
    /// Cancels the teacher choice. Resetting the marker and both session flags stops
    /// btn_ok_teacher_access_OnClick and a reloaded hand-off link from proceeding, and the
    /// credential boxes are emptied.
    /// </summary>
    protected void btn_close_teacher_access_click(object sender, EventArgs e)
    {
        pOfficeUserID = "-99";
        Session["InProcess"] = "";
        Session["OfficeHandoffValidated"] = "";
        txt_username.Text = "";
        txt_password.Text = "";
    }

    /// <summary>
    /// Completes a sign-in after the teacher-choice dialog. It reloads the full row for the chosen
    /// teacher as a substitute or as a teacher, then runs two-factor unless this is the hand-off,
    /// and finally calls LoginFinal.
    /// </summary>
    protected void btn_ok_teacher_access_OnClick(object sender, EventArgs e)
    {
        // Runs only while InProcess is "YES", set by Login_Click or the hand-off. Both flags are
        // cleared at once, so a choice is accepted only once.
        if (Convert.ToString(Session["InProcess"]) == "YES")
        {
            Session["InProcess"] = "";
            Session["OfficeHandoffValidated"] = "";
            string Table_Teachers = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers");
            string Table_Teachers_Buildings = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers_Buildings");
            string Table_Teacher_Preferences = SqlTableDefinitions.GetAYearTablename("Gradebook_TeacherPreferences");
            string Table_Static_Terms = "Static_Terms";
            string Table_Substitutes = SqlTableDefinitions.GetAYearTablename("SysInfo_Substitutes");
            string Table_Substitutes_Buildings = SqlTableDefinitions.GetAYearTablename("SysInfo_Substitutes_Buildings");
            string Table_Substitutes_Teachers = SqlTableDefinitions.GetAYearTablename("SysInfo_Substitutes_Teachers");
            // The dropdown value is the TeacherNumber column bound by Login_Click.
            int TeacherNumber = Convert.ToInt32(ddl_teacher_access.SelectedValue);
            string sql = "";
            // Direct cast, so Login_Click must have stored the flag earlier in this session.
            bool IsTwoFactorAuthenticationTeacher = (bool)Session["IsTwoFactorAuthenticationTeacher"];

            // A substitute row must match the substitute from the sign-in, the chosen teacher and
            // the building. The column list mirrors Login_Click's so LoginFinal reads either
            // shape.
            if (pSubstituteNumber > 0)
            {
                sql = "SELECT s.SubstituteNumber "
                    + ", s.UserName "
                    + ", s.TeacherPassword "
                    + ", st.IsGradebookAccess "
                    + ", st.IsAttendanceAccess "
                    + ", st.TeacherNumber "
                    + ", t.Teacher "
                    + ", s.EmailAddress AS Email " //Email from ZENRETIX Office Substitutes
                    + ", p.DefaultTermCode "
                    + ", p.DefaultCAETermCode "
                    + ", CASE WHEN x.TermCode=1 THEN 'Year' ELSE x.TermCodeDescLong END AS DefaultTermCodeDesc "
                    + ", p.ViewAllOrOne "
                    + ", p.SortAssignColumns "
                    + ", p.SortNewestOldest "
                    + ", p.IsGiveBigScoreWarning "
                    + ", p.IsShowScoresAssignmentSummary "
                    + ", p.IsRoundToCutoffs "
                    + ", p.IsCalcUsesLetterGrades "
                    + ", p.IsIncludeExamsInCourseMenus "
                    + ", p.IsAllowMultipleAssessmentSetDatesPerTerm "
                    + ", p.IsPrPrintScores "
                    + ", p.IsPrPrintGrade "
                    + ", p.IsShowStudentPhotos "
                    + ", FALSE AS IsAllowTeacherZENRETIXGoogleClassConnect "
                    + ", p.CBGResultDisplay "
                    + ", p.CBGSortAssessmentName "
                    + ", p.CBGSortNewestOldest "
                    + ", s.2FA_PasswordCode "
                    + ", s.2FA_CookieValue "
                    + ", s.2FA_CookieExpirationDate "
                    + "FROM " + Table_Substitutes + " s "
                    + "JOIN " + Table_Substitutes_Buildings + " sb ON s.SubstituteNumber = sb.SubstituteNumber "
                    + "JOIN " + Table_Substitutes_Teachers + " st ON s.SubstituteNumber = st.SubstituteNumber "
                    + "JOIN " + Table_Teachers + " t ON st.TeacherNumber = t.TeacherNumber "
                    + "JOIN " + Table_Teacher_Preferences + " p ON st.TeacherNumber = p.TeacherNumber "
                    + "JOIN " + Table_Static_Terms + " x ON x.TermCode = p.DefaultTermCode "
                    + "WHERE st.SubstituteNumber = " + pSubstituteNumber.ToString() + " "
                    + "AND st.TeacherNumber = " + TeacherNumber.ToString() + " "
                    + "AND sb.BuildingNumber = " + pBuildingNumber.ToString() + ";";
            }
            else
            {
                // Teacher path, used for the hand-off list: the chosen teacher's row, provided the
                // teacher belongs to the selected building.
                sql = "SELECT 0 AS SubstituteNumber "
                    + ", t.TeacherNumber "
                    + ", t.UserName "
                    + ", t.TeacherPassword "
                    + ", 0 AS IsGradebookAccess "
                    + ", 0 AS IsAttendanceAccess "
                    + ", t.Teacher "
                    + ", t.Email "
                    + ", p.DefaultTermCode "
                    + ", p.DefaultCAETermCode "
                    + ", CASE WHEN x.TermCode=1 THEN 'Year' ELSE x.TermCodeDescLong END AS DefaultTermCodeDesc "
                    + ", p.ViewAllOrOne "
                    + ", p.SortAssignColumns "
                    + ", p.SortNewestOldest "
                    + ", p.IsGiveBigScoreWarning "
                    + ", p.IsShowScoresAssignmentSummary "
                    + ", p.IsRoundToCutoffs "
                    + ", p.IsCalcUsesLetterGrades "
                    + ", p.IsIncludeExamsInCourseMenus "
                    + ", p.IsAllowMultipleAssessmentSetDatesPerTerm "
                    + ", p.IsPrPrintScores "
                    + ", p.IsPrPrintGrade "
                    + ", p.IsShowStudentPhotos "
                    + ", FALSE AS IsAllowTeacherZENRETIXGoogleClassConnect "
                    + ", p.CBGResultDisplay "
                    + ", p.CBGSortAssessmentName "
                    + ", p.CBGSortNewestOldest "
                    + ", t.2FA_PasswordCode "
                    + ", t.2FA_CookieValue "
                    + ", t.2FA_CookieExpirationDate "
                    + "FROM " + Table_Teachers + " t "
                    + "JOIN " + Table_Teachers_Buildings + " tb ON t.TeacherNumber = tb.TeacherNumber "
                    + "JOIN " + Table_Teacher_Preferences + " p ON t.TeacherNumber = p.TeacherNumber "
                    + "JOIN " + Table_Static_Terms + " x ON x.TermCode = p.DefaultTermCode "
                    + "WHERE t.TeacherNumber = " + TeacherNumber.ToString() + " "
                    + "AND tb.BuildingNumber = " + pBuildingNumber.ToString() + ";";
            }

            // Row 0 is read below, so the query must return at least one row. This handler has no
            // try block around it.
            DataTable dt_output = DataAccess.RunSqlQuerywithDataTable(sql);

            // The validated hand-off (marker "1") skips two-factor. Otherwise the steps match
            // Login_Click, with pSubstituteNumber choosing which table is updated.
            if (IsTwoFactorAuthenticationTeacher == true && pOfficeUserID != "1")
            {
                string email = dt_output.Rows[0]["Email"].ToString();
                string storedPasswordCode = dt_output.Rows[0]["2FA_CookieValue"].ToString();
                string localPasswordCode = "";

                // An empty stored expiration leaves the local code empty, so a fresh passcode is
                // mailed.
                if (!string.IsNullOrEmpty(dt_output.Rows[0]["2FA_CookieExpirationDate"].ToString()))
                {
                    DateTime cookieExpirationDate = Convert.ToDateTime(GalmeNia.Common_thread_safe.ReformatDateTimeForMySQL(dt_output.Rows[0]["2FA_CookieExpirationDate"].ToString()));
                    DateTime currentTime = DateTime.Now;
                    //If cookie has not expired get id from cookie
                    if (cookieExpirationDate.ToUniversalTime() > currentTime.ToUniversalTime())
                    {
                        if (Request.Cookies["Gradebook_TwoFactorAuthentication_Cookie"] != null)
                        {
                            localPasswordCode = Request.Cookies["Gradebook_TwoFactorAuthentication_Cookie"].Value;
                        }
                    }
                    else
                    {
                        //Delete PasswordCode and CookieValue from Database if cookie has expired
                        string sql_update = "";
                        // Past expiry, the stored cookie value and expiration are cleared on the
                        // teacher row (substitute number 0) or on the substitute row.
                        if (pSubstituteNumber == 0)
                        {
                            sql_update = "UPDATE " + Table_Teachers + " SET 2FA_CookieValue = NULL , 2FA_CookieExpirationDate = NULL WHERE TeacherNumber = " + TeacherNumber.ToString() + ";";
                        }
                        else
                        {
                            sql_update = "UPDATE " + Table_Substitutes + " SET 2FA_CookieValue = NULL , 2FA_CookieExpirationDate = NULL WHERE SubstituteNumber = " + pSubstituteNumber.ToString() + ";";
                        }
                        DataAccess.RunNonQueryTransaction(sql_update);
                    }
                }

                // A new code is stored and mailed unless the browser cookie matches the stored
                // value while it is still valid.
                if (localPasswordCode == "" || localPasswordCode != storedPasswordCode)
                {
                    string PasswordCode = "";
                    PasswordCode = NewPasswordCode();

                    //Update DB
                    string sql_updateCookie = "";
                    if (pSubstituteNumber == 0)
                    {
                        sql_updateCookie = "UPDATE " + Table_Teachers + " SET 2FA_PasswordCode = '" + PasswordCode + "' WHERE TeacherNumber = " + TeacherNumber.ToString() + ";";
                    }
                    else
                    {
                        sql_updateCookie = "UPDATE " + Table_Substitutes + " SET 2FA_PasswordCode = '" + PasswordCode + "' WHERE SubstituteNumber = " + pSubstituteNumber.ToString() + ";";
                    }
                    DataAccess.RunNonQueryTransaction(sql_updateCookie);

                    // Session building index, passed as the building index to the email and the
                    // redirect.
                    short schoolYear = Convert.ToInt16(Session["buildingIndex"]);
                    bool emailSent = Send2FAEmail(ddl_schoolyear.SelectedValue, schoolYear, PasswordCode, email, pSubstituteNumber);
                    // Redirects only when the mail succeeded. Otherwise the handler ends without
                    // signing in.
                    if (emailSent)
                    {
                        Response.Redirect("~/TwoFactorAuthentication.aspx?SchoolYearSelected=" + ddl_schoolyear.SelectedValue + "&BuildingIndexSelected=" + schoolYear.ToString() + "&SubstituteNumber=" + pSubstituteNumber.ToString());
                    }
                }
                else
                {
                    LoginFinal(dt_output);
                }
            }
            else
            {
                LoginFinal(dt_output);
            }
        }
    }

    /// <summary>
    /// Handles the forced-change dialog. It re-authenticates the stored name with the old password
    /// from the dialog using the same teacher and substitute lookups as Login_Click, writes the new
    /// password under the matched table's key, and closes the dialog through client script. It does
    /// not sign the user in.
    /// </summary>
    protected void btn_ChangePassword_Click(object sender, EventArgs e)
    {
        String input_username = hdn_username.Value.ToUpper();
        string form_password = txt_Orig_Pass.Text;

        hdn_password.Value = form_password;
        string encryptedAESPassword = "";
        string encryptedLegacyPassword = "";
        if (form_password != "")
        {
            encryptedAESPassword = AESEncryption.EcryptPassword(form_password, Convert.ToInt16(AESEncryption.AppAESIDs.Gradebook));
            encryptedLegacyPassword = AESEncryption.EcryptPassword(form_password, Convert.ToInt16(AESEncryption.AppAESIDs.ZENRETIX_Center));
        }

        // hdn_buidlingIndex holds the 0-based list position saved by Login_Click, and adding 1
        // gives the Lic_Specs index.
        short inputBuildingNumber = Convert.ToInt16(Lic_Specs.GetABuildingSpecsByIndex(Convert.ToInt16(hdn_buidlingIndex.Value) + 1).lic_Number);
        pBuildingNumber = inputBuildingNumber;
        pUserName = input_username;

        try
        {
            // Unlike Login_Click, throttling is never skipped here. A refused attempt is logged
            // and its message shown in the dialog.
            LoginThrottleResult loginThrottleResult = Security.CheckLoginThrottle(Security.AppIds.Teacher, Request.UserHostAddress, pUserName);
            if (!loginThrottleResult.Allowed)
            {
                Log_LoginEvent(false, "Throttled");
                lbl_newstatus.Text = loginThrottleResult.Message;
            }
            else
            {
                //Execute mysql command and store result in a datatable - Teacher check
                string Table_Teachers = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers");
                string Table_Teachers_Buildings = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers_Buildings");
                string Table_Teacher_Preferences = SqlTableDefinitions.GetAYearTablename("Gradebook_TeacherPreferences");
                string Table_Static_Terms = "Static_Terms";
                string Table_Substitutes = SqlTableDefinitions.GetAYearTablename("SysInfo_Substitutes");
                string Table_Substitutes_Buildings = SqlTableDefinitions.GetAYearTablename("SysInfo_Substitutes_Buildings");
                string Table_Substitutes_Teachers = SqlTableDefinitions.GetAYearTablename("SysInfo_Substitutes_Teachers");
                string Table_AdminInfo = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_AdminInfo", pBuildingNumber);

                // Same teacher match as Login_Click (name, exact encoding, building), without the
                // two-factor columns.
                MySqlCommand cmdTeacher = new MySqlCommand("SELECT t.TeacherNumber "
                                                            + ", t.Teacher "
                                                            + ", t.UserName "
                                                            + ", t.TeacherPassword "
                                                            + ", t.Email "
                                                            + ", p.DefaultTermCode "
                                                            + ", p.DefaultCAETermCode "
                                                            + ", CASE WHEN x.TermCode=1 THEN 'Year' ELSE x.TermCodeDescLong END AS DefaultTermCodeDesc "
                                                            + ", p.ViewAllOrOne "
                                                            + ", p.SortAssignColumns "
                                                            + ", p.SortNewestOldest "
                                                            + ", p.IsGiveBigScoreWarning "
                                                            + ", p.IsShowScoresAssignmentSummary "
                                                            + ", p.IsRoundToCutoffs "
                                                            + ", p.IsCalcUsesLetterGrades "
                                                            + ", p.IsIncludeExamsInCourseMenus "
                                                            + ", p.IsAllowMultipleAssessmentSetDatesPerTerm "
                                                            + ", p.IsPrPrintScores "
                                                            + ", p.IsPrPrintGrade "
                                                            + ", p.IsShowStudentPhotos "
                                                            + ", (SELECT IsAllowTeacherZENRETIXGoogleClassConnect FROM " + Table_AdminInfo + ") AS IsAllowTeacherZENRETIXGoogleClassConnect "
                                                            + ", p.CBGResultDisplay "
                                                            + ", p.CBGSortAssessmentName "
                                                            + ", p.CBGSortNewestOldest "
                                                            + ", 0 AS SubstituteNumber "
                                                            + ", 0 AS IsGradebookAccess "
                                                            + ", 0 AS IsAttendanceAccess "
                                                            + "FROM " + Table_Teachers + " t "
                                                            + "JOIN " + Table_Teachers_Buildings + " tb ON t.TeacherNumber = tb.TeacherNumber "
                                                            + "JOIN " + Table_Teacher_Preferences + " p ON t.TeacherNumber = p.TeacherNumber "
                                                            + "JOIN " + Table_Static_Terms + " x ON x.TermCode = p.DefaultTermCode "
                                                            + "WHERE t.Username = @username "
                                                            + "AND t.TeacherPassword = @password "
                                                            + "AND tb.BuildingNumber = " + pBuildingNumber.ToString() + ";");
                cmdTeacher.Parameters.AddWithValue("@username", GalmeNia.Common_thread_safe.StringCleaner(input_username));
                cmdTeacher.Parameters.AddWithValue("@password", encryptedAESPassword);
                DataTable dt_teacher_output = DataAccess.RunQueryCommandwithDataTable(cmdTeacher);

                ///Get current date/string for substitutes not longterm
                DateTime local_time = TimeZoneInfo.ConvertTime(DateTime.Now, TimeZoneInfo.FindSystemTimeZoneById(pDistrictTimeZoneText));
                string strCurrentTime = local_time.ToString();

                //Execute mysql command and store result in a datatable - Substitute check
                MySqlCommand cmdSubstitute = new MySqlCommand("SELECT s.SubstituteNumber "
                                                                + ", s.UserName "
                                                                + ", s.TeacherPassword "
                                                                + ", DATE_FORMAT(st.StartDate, '%c/%e/%Y %l:%i %p') AS StartDate "
                                                                + ", DATE_FORMAT(st.EndDate, '%c/%e/%Y %l:%i %p') AS EndDate "
                                                                + ", st.IsGradebookAccess "
                                                                + ", st.IsAttendanceAccess "
                                                                + ", st.TeacherNumber "
                                                                + ", t.Teacher "
                                                                + ", t.Email "
                                                                + ", p.DefaultTermCode "
                                                                + ", p.DefaultCAETermCode "
                                                                + ", CASE WHEN x.TermCode=1 THEN 'Year' ELSE x.TermCodeDescLong END AS DefaultTermCodeDesc "
                                                                + ", p.ViewAllOrOne "
                                                                + ", p.SortAssignColumns "
                                                                + ", p.SortNewestOldest "
                                                                + ", p.IsGiveBigScoreWarning "
                                                                + ", p.IsShowScoresAssignmentSummary "
                                                                + ", p.IsRoundToCutoffs "
                                                                + ", p.IsCalcUsesLetterGrades "
                                                                + ", p.IsIncludeExamsInCourseMenus "
                                                                + ", p.IsAllowMultipleAssessmentSetDatesPerTerm "
                                                                + ", p.IsPrPrintScores "
                                                                + ", p.IsPrPrintGrade "
                                                                + ", p.IsShowStudentPhotos "
                                                                + ", FALSE AS IsAllowTeacherZENRETIXGoogleClassConnect "
                                                                + ", p.CBGResultDisplay "
                                                                + ", p.CBGSortAssessmentName "
                                                                + ", p.CBGSortNewestOldest "
                                                                + "FROM " + Table_Substitutes + " s "
                                                                + "JOIN " + Table_Substitutes_Buildings + " sb ON s.SubstituteNumber = sb.SubstituteNumber "
                                                                + "JOIN " + Table_Substitutes_Teachers + " st ON s.SubstituteNumber = st.SubstituteNumber "
                                                                + "JOIN " + Table_Teachers + " t ON st.TeacherNumber = t.TeacherNumber "
                                                                + "JOIN " + Table_Teacher_Preferences + " p ON st.TeacherNumber = p.TeacherNumber "
                                                                + "JOIN " + Table_Static_Terms + " x ON x.TermCode = p.DefaultTermCode "
                                                                + "WHERE s.Username = @username "
                                                                + "AND s.TeacherPassword = @password "
                                                                + "AND sb.BuildingNumber = " + pBuildingNumber.ToString() + ";");
                // Same substitute match as Login_Click: the cleaned name and the second-key
                // encoding.
                cmdSubstitute.Parameters.AddWithValue("@username", GalmeNia.Common_thread_safe.StringCleaner(input_username));
                cmdSubstitute.Parameters.AddWithValue("@password", encryptedLegacyPassword);
                DataTable dt_substitute_output_original = DataAccess.RunQueryCommandwithDataTable(cmdSubstitute);
                //Add filter for dates on substitutes
                DataView view_dt_substitute_output_original = dt_substitute_output_original.DefaultView;
                // Same date-window and access filter as Login_Click, and it is skipped when no
                // substitute matched.
                if (dt_substitute_output_original.Rows.Count > 0)
                {
                    string filter = "StartDate <= #" + strCurrentTime + "# AND EndDate >= #" + strCurrentTime + "# AND (IsGradebookAccess = 1 OR IsAttendanceAccess = 1)";
                    view_dt_substitute_output_original.RowFilter = filter;
                }

                //Get distinct values
                DataTable dt_substitute_output = GalmeNia.Common_thread_safe.SelectDistinct(view_dt_substitute_output_original.ToTable()
                    , "SubstituteNumber"
                    , "UserName"
                    , "TeacherPassword"
                    , "IsGradebookAccess"
                    , "IsAttendanceAccess"
                    , "Teacher"
                    , "TeacherNumber"
                    , "Email"
                    , "DefaultTermCode"
                    , "DefaultCAETermCode"
                    , "DefaultTermCodeDesc"
                    , "ViewAllOrOne"
                    , "SortAssignColumns"
                    , "SortNewestOldest"
                    , "IsGiveBigScoreWarning"
                    , "IsShowScoresAssignmentSummary"
                    , "IsRoundToCutoffs"
                    , "IsCalcUsesLetterGrades"
                    , "IsIncludeExamsInCourseMenus"
                    , "IsAllowMultipleAssessmentSetDatesPerTerm"
                    , "IsPrPrintScores"
                    , "IsPrPrintGrade"
                    , "IsShowStudentPhotos"
                    , "IsAllowTeacherZENRETIXGoogleClassConnect"
                    , "CBGResultDisplay"
                    , "CBGSortAssessmentName"
                    , "CBGSortNewestOldest");

                //Determine which table should logged in
                DataTable dt_output = new DataTable();
                // The same preference as Login_Click, a single teacher row first, but with no
                // dialog. With several substitute rows, the first row is used.
                bool useAES = true;
                if (dt_teacher_output.Rows.Count == 1)
                {
                    dt_output = dt_teacher_output;
                    useAES = false;
                }
                else if (dt_substitute_output.Rows.Count == 1)
                {
                    dt_output = dt_substitute_output;
                }
                else if (dt_substitute_output.Rows.Count > 1)
                {
                    dt_output = dt_substitute_output;
                }

                // Requires a matched row and a non-empty name and old password. Otherwise one of
                // the messages below is shown.
                if ((dt_output.Rows.Count >= 1) && input_username.Length > 0 && form_password.Length > 0)
                {
                    // The key for the new password follows the matched table: the Gradebook key
                    // for teachers and the other key for substitutes.
                    Int16 FinalPassword = Convert.ToInt16(AESEncryption.AppAESIDs.Gradebook);
                    string checkPassword = encryptedAESPassword;
                    if (useAES == true)
                    {
                        FinalPassword = Convert.ToInt16(AESEncryption.AppAESIDs.ZENRETIX_Center);
                        checkPassword = encryptedLegacyPassword;
                    }

                    string dt_password = dt_output.Rows[0]["TeacherPassword"].ToString();
                    string dt_userid = dt_output.Rows[0]["TeacherNumber"].ToString();

                    // Same acceptance as at sign-in, an exact match or one that differs only in
                    // letter case.
                    if (dt_password.Equals(checkPassword) || dt_password.Equals(checkPassword, StringComparison.OrdinalIgnoreCase))
                    {
                        // The new password comes from the first new-password box and must pass the
                        // Teacher policy before anything is written.
                        String txt_NewPass = txt_NewPassText1.Text.Trim();
                        if (Security.ValidatePassword(txt_NewPass, Security.AppIds.Teacher))
                        {
                            string newPassword = "";
                            // An empty value that still passes the policy writes nothing, but the
                            // dialog is closed anyway.
                            if (txt_NewPass != "")
                            {
                                newPassword = AESEncryption.EcryptPassword(txt_NewPass, FinalPassword);
                                DataAccess.RunNonQueryTransaction("UPDATE " + Table_Teachers + " SET TeacherPassword = '" + newPassword + "' WHERE TeacherNumber = " + dt_userid + ";");
                            }
                        }
                        else
                        {
                            lbl_newstatus.Text = "Password does not meet required strength.";
                            return;
                        }
                        
                        // Success closes the dialog through client script. No session or ticket is
                        // set here.
                        ScriptManager.RegisterStartupScript(this, this.GetType(), "ChangePWSuccessScript", "CloseRequirePasswordChange();", true);
                    }
                    else
                    {
                        // The old password did not match the stored value. The failure is logged.
                        lbl_newstatus.Text = "Username or Password is incorrect.";
                        txt_Orig_Pass.Focus();
                        Log_LoginEvent(false, lbl_status.Text);
                    }
                }
                else
                {
                    // Same outcome messages as Login_Click, shown in the dialog's own label.
                    if (dt_substitute_output_original.Rows.Count > 0)
                    {
                        lbl_newstatus.Text = "Substitute does not have teacher assignment.";
                    }
                    else
                    {
                        lbl_newstatus.Text = "Username or Password is incorrect.";
                    }
                    txt_Orig_Pass.Focus();
                    Log_LoginEvent(false, lbl_newstatus.Text);
                }
            }
        }
        catch (System.Exception ex)
        {
            // Exceptions are written to the console and the dialog stays open unchanged.
            System.Console.WriteLine(ex.Message.ToString());
        }
    }

    /// <summary>
    /// Returns true only on or after the cutoff, and only when the two strings differ exactly but
    /// match ignoring case. So stored "AbC" against "abc" returns true, and "abc" against "abc"
    /// returns false. Login_Click treats true as a reason to force a password change.
    /// </summary>
    protected bool TempAllowInsensitive(string comparePass, string form_password)
    {
        //From this date on, a password that only matches case-insensitively must be changed
        DateTime insensitiveAllowedTill = Convert.ToDateTime("7/1/2019");
        // Before the cutoff, a case-only match is accepted without forcing a change.
        if (DateTime.Today >= insensitiveAllowedTill.Date)
        {
            if (!comparePass.Equals(form_password))
            {
                if (comparePass.Equals(form_password, StringComparison.OrdinalIgnoreCase))
                {
                    return true;
                }
            }
        }
        return false;
    }

    /// <summary>
    /// Enables the sign-in button only when IsAllowTeacherAccess is true for the selected year and
    /// building, and otherwise shows the access-denied label. The AdminInfo table must hold at
    /// least one row.
    /// </summary>
    protected void CheckTeacherAccess()
    {
        // The table suffix comes from the selected start year, as built by ConvertYearSQL.
        string selectedYear = ConvertYearSQL(ddl_schoolyear.SelectedValue);
        // The building number comes from the list position plus one, the same mapping Login_Click
        // uses.
        int buildingNumber = Convert.ToInt16(Lic_Specs.GetABuildingSpecsByIndex(ddl_buildings.SelectedIndex + 1).lic_Number);
        string adminInfotablename = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("SysInfo_AdminInfo", selectedYear, buildingNumber);
        DataTable dt_local = DataAccess.RunSqlQuerywithDataTable("Select IsAllowTeacherAccess from " + adminInfotablename + ";");
        string strIsAllowTeacherAccess = dt_local.Rows[0]["IsAllowTeacherAccess"].ToString();
        // Convert.ToBoolean accepts the stored boolean or numeric value, and a DBNull value makes
        // it throw.
        Boolean IsAllowTeacherAccess = Convert.ToBoolean(dt_local.Rows[0]["IsAllowTeacherAccess"]);
        if (IsAllowTeacherAccess == true)
        {
            Login_Button1.Enabled = true;
            lbl_accessdenied.Visible = false;
        }
        else
        {
            Login_Button1.Enabled = false;
            lbl_accessdenied.Visible = true;
        }
    }

    /// <summary>
    /// Builds a four-character suffix from the last two digits of the start year and of the next
    /// year, so "2015" gives "1516" and "2099" gives "9900". The input must be a four-digit year.
    /// </summary>
    protected string ConvertYearSQL(string year)
    {
        int nextyear = Convert.ToInt16(year);
        nextyear++;
        // Both substrings start at the input's length minus two, which is correct only when the
        // year and the next year both have four digits.
        string NewTableSuffix = year.Substring(year.Length - 2) + nextyear.ToString().Substring(year.Length - 2);
        return NewTableSuffix;
    }

    /// <summary>
    /// Fills 24 bytes from the cryptographic random generator and Base64-encodes them into 32
    /// characters with no padding. Callers store the whole string and mail its first six
    /// characters.
    /// </summary>
    private static string NewPasswordCode()
    {
        byte[] bytes = new byte[24];
        using (RandomNumberGenerator rng = RandomNumberGenerator.Create())
        {
            rng.GetBytes(bytes);
        }
        return Convert.ToBase64String(bytes);
    }

    /// <summary>
    /// Returns a string of the requested length whose characters are drawn from 62 letters and
    /// digits by System.Random. The hand-off uses it for throwaway credentials, and a length of 0
    /// returns an empty string.
    /// </summary>
    public static string RandomString(int length)
    {
        const string chars = "ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz0123456789";
        char[] stringChars = new char[length];
        // A new Random per call, seeded by the runtime's default.
        Random random = new Random();

        for (int i = 0; i < stringChars.Length; i++)
        {
            stringChars[i] = chars[random.Next(chars.Length)];
        }
        return new String(stringChars);
    }

    /// <summary>
    /// Mails the first six characters of token, both as link text and as a Base64Url-encoded
    /// Passcode in a link to the passcode page. It returns false only when a catch path clears
    /// flagMailSent. The token must be at least six characters long.
    /// </summary>
    protected bool Send2FAEmail(string schoolyear, int buildingIndex, string token, string user_email, int SubstituteNumber)
    {
        // NewPasswordCode always supplies 32 characters, so taking six is within bounds.
        string passCode = token.Substring(0, 6);
        bool flagMailSent = false;
        string mailFrom = "";

        // The sender is read from this AdminInfo table. An invalid or empty address falls back to
        // the fixed no-reply sender.
        string Table_AdminInfo = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_AdminInfo");
        SmtpClient smtpClient = Common.New_SmtpClient_AllowZenretixSendFromNoReply();
        DataTable dt_local = DataAccess.RunSqlQuerywithDataTable("SELECT SendFromEmailAddress FROM " + Table_AdminInfo + ";");
        if (GalmeNia.Common_thread_safe.IsValidEmailAddress(dt_local.Rows[0]["SendFromEmailAddress"].ToString()))
        {
            mailFrom = dt_local.Rows[0]["SendFromEmailAddress"].ToString();
        }
        else
        {
            mailFrom = "noreply@school-notices.example";
        }

        string hostPort = "";
        string urlPath = "/Teacher/TwoFactorAuthentication.aspx";
        if (Request.Url.IsDefaultPort)
        {
            hostPort = Request.Url.Scheme + "://" + Request.Url.Host;
        }
        else if (Request.Url.Host.Contains("localhost"))
        {
            hostPort = Request.Url.Scheme + "://" + Request.Url.Host + ":" + Request.Url.Port.ToString();
            urlPath = "/TwoFactorAuthentication.aspx";
        }
        else
        {
            hostPort = Request.Url.Scheme + "://" + Request.Url.Host + ":" + Request.Url.Port.ToString();
        }
        // The year, building index and pSubstituteNumber travel in the link so the passcode page
        // knows which account and building to check.
        string queryData = "?SchoolYearSelected=" + schoolyear + "&BuildingIndexSelected=" + buildingIndex.ToString() + "&Passcode="
            + SafeBase64UrlEncoder.EncodeBase64Url(passCode)
            + "&SubstituteNumber=" + pSubstituteNumber.ToString();

        // The same address is both the sender and the reply-to. The body is HTML, with the
        // passcode as the link text.
        MailMessage message = new MailMessage();
        message.From = new MailAddress(mailFrom);
        message.ReplyToList.Add(mailFrom);
        message.To.Add(user_email);
        message.Subject = "zenretix Teacher Two-Factor Authentication Notice";
        message.Body = "<p>Your school district requires Two-Factor Authentication, which will require you to enter a passcode to gain access to zenretix Teacher.<p>The passcode is:  <a href='" + hostPort + urlPath + queryData + "'>" + passCode + "</a>" 
            + "<p><p><em>Note: This passcode expires in 20 minutes.</em></p>"
            + "<br> Please do not reply to this message. Replies to this message are routed to an unmonitored mailbox. If you have questions please contact your zenretix administrator.<br> ";
        message.IsBodyHtml = true;
        message.Priority = MailPriority.Normal;


        // Assumed sent unless a catch path below clears the flag.
        flagMailSent = true;
        try
        {
            smtpClient.Send(message);
        }
        catch (SmtpFailedRecipientsException ex)
        {
            // For each failed recipient, a busy or unavailable mailbox gets one resend of the
            // whole message after three seconds, while any other status marks the send failed. An
            // exception from a resend leaves this method.
            for (int i = 0; i < ex.InnerExceptions.Length; i++)
            {
                SmtpStatusCode status = ex.InnerExceptions[i].StatusCode;
                if (status == SmtpStatusCode.MailboxBusy || status == SmtpStatusCode.MailboxUnavailable)
                {
                    System.Console.WriteLine("Delivery failed - retrying in 3 seconds.");
                    System.Threading.Thread.Sleep(3000);
                    smtpClient.Send(message);
                }
                else
                {
                    System.Console.WriteLine("Failed to deliver message to {0}", ex.InnerExceptions[i].FailedRecipient);
                    string sResultMessage = ex.Message;
                    flagMailSent = false;
                }
            }
        }
        catch (Exception ex)
        {
            // A "Sender already specified" error gets one resend after one second, and any other
            // exception marks the send failed.
            if (ex.Message.Contains("Sender already specified"))
            {
                System.Threading.Thread.Sleep(1000);
                smtpClient.Send(message);
            }
            else
            {
                flagMailSent = false;
            }
        }

        // True after a send without error or after a retried send. False only when a catch path
        // cleared the flag.
        return flagMailSent;
    }
}
