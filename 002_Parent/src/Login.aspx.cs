/*
 * Runs the parent login page. On the first request it styles the form for mobile or desktop, fills
 * the school-year list, restores the year and language from cookies, and loads the password
 * policy. It also sets the session values that later postbacks read. The login and change-password
 * handlers first throttle by client address and user name, then compare the AES-encrypted password
 * with the stored one and load the family's linked students into the session. On success they
 * issue a forms-authentication cookie carrying the family reference number and redirect. The reset
 * and recovery handlers look a contact up by user name and/or any of eight email columns, then
 * email either a link built on a random token saved to the contact row or the user name itself.
 * Session["DefaultLanguage"] is written during first load and read with ToString by almost every
 * handler, so those handlers depend on first load having run in the same session.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Net.Mail;
using System.Text;
using System.Threading;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using CommonCode;
using PrireTia;
using PrireTia_NoAccess;
using GalmeNia; 
using TalveLia;
using TelmeLio;
using LantaVo;
using NorleTro_Thread_Safe;
using NorleTro;
using Lic_Specs_thread_safe; 
using LoginSecurity;
using MySql.Data.MySqlClient;

public partial class Login : System.Web.UI.Page
{
    private const bool USE_SECURITY = true;

    #region "Page Load"

    /// <summary>
    /// Does all its setup only on the first GET; postbacks rely on view state for the controls and
    /// only rebuild the school specs when the session lost them. The order matters: the year must
    /// be chosen before the specs are set, and the language session value must exist before
    /// LoadAppSecuritySettings reads it.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        //Set Focus on Username Field
        if (!Page.IsPostBack)
        {
            //ADM-2944 Hide specific controls in a mobile device
            if (Common.DetermineMobile() == true)
            {
                //Desktop size for Form controls are different
                //Change control size for mobile.
                txt_username.Attributes.Add("class", "mlogin_input");
                txt_password.Attributes.Add("class", "mlogin_input"); 
                // Mobile browsers get a viewport meta tag added to the page header that fixes the
                // width to the device and stops zooming, so the narrower mobile input classes and
                // the 330px table lay out as intended.
                HtmlMeta metatag = new HtmlMeta();
                metatag.Name = "viewport";
                metatag.Content = "width=device-width, initial-scale=1.0, maximum-scale=1.0, user-scalable=0";
                Header.Controls.Add(metatag);

                //Change controls to use 
                wrapper.Attributes.Add("Style", "background-image: url('./images/LoginMobile.jpg');background-repeat: no-repeat;background-position: center center;");
                // The mobile branch sets an inline background image on the wrapper and a fixed
                // table width; the desktop branch below removes those inline styles so the
                // stylesheet classes apply instead.
                LoginTable.Attributes.Add("Style", "width:330px"); 

            }
            else
            {
                //Desktop size for Form controls are different
                //Change control size for mobile.
                txt_username.Attributes.Add("class", "login_input");
                txt_password.Attributes.Add("class", "login_input");
                //Use a different CSS background than was in the master page, and disable setting in master page. 
                wrapper.Attributes.Remove("Style");
                LoginTable.Attributes.Remove("Style");  
            
            }

            // Computes the school year that contains today, with the year boundary at the start of
            // July. Example: any day in March 2025 gives month 3 < 7, so school_year = 2024; any
            // day in August 2025 gives 2025.
            int school_year = 0;

            // School year will start at midnight June 30th
            if (DateTime.Now.Date.Month < 7)
                school_year = DateTime.Now.Date.Year - 1;
            else
                school_year = DateTime.Now.Date.Year;

            // Records whether the computed school year is among the years that actually have data,
            // so the selection below can fall back when it is not.
            bool found_year = false;
            // Only years 2024 through 2027 are offered, and a year is added only when
            // DoesSchoolYearDataExist reports data for it. Each item shows "2024-2025" and carries
            // the value "2024", which every later Convert.ToInt16(SelectedValue) depends on.
            for (int i = 2024; i <= 2027; i++)
            {
                var year = SqlGenericFunctions.DoesSchoolYearDataExist(Convert.ToInt16(i));
                if (year == true)
                {
                    ddl_schoolyear.Items.Add(new ListItem(i + "-" + (i + 1), i.ToString()));
                    if (school_year == i)
                    {
                        found_year = true;
                    }
                }
            }

            // When today's school year has no data, the last item is chosen; because the loop adds
            // years in ascending order, that is the latest year with data.
            if (found_year)
            {
                //Selected current school year according to the date
                ddl_schoolyear.SelectedValue = Convert.ToString(school_year);
            }
            else
            {
                //Selected the most recent year form db
                ddl_schoolyear.SelectedIndex = ddl_schoolyear.Items.Count - 1;
            }

            //check parent cookie for school year
            if (Request.Cookies["Default_Parent_School_Year_Cookie"] != null)
            {
                // A saved year cookie overrides both the date-based choice and the fallback, so a
                // returning parent sees the year they last logged in with. Login_Click and
                // btn_ChangePassword_Click write this cookie on success.
                ddl_schoolyear.SelectedValue =
                    System.Convert.ToString(Request.Cookies["Default_Parent_School_Year_Cookie"].Value);
            }

            // Colors the closed dropdown with the palette entry for the selected year;
            // ChangeSchoolYearDropdownColor repeats this and also colors each item.
            ddl_schoolyear.BackColor =
                ColorTranslator.FromHtml(GetYearColor(System.Convert.ToInt16(ddl_schoolyear.SelectedValue)));

            // Loads the school specs for the chosen year into the session; the client-number
            // switch and LoadMobilePin below read from those specs, so this call must come first.
            Lic_Specs.SetSessionSchoolSpecsForYear(System.Convert.ToInt16(ddl_schoolyear.SelectedValue));
            //found it easier to change the color of the school year dropdown coloration here    
            ChangeSchoolYearDropdownColor(System.Convert.ToInt16(ddl_schoolyear.SelectedValue));

            //ADM-51-Hide change password at this school.
            int cn = Lic_Specs.GetClientNumAsLong();
            // Hides the change-password checkbox for three specific client numbers; every other
            // client keeps it visible.
            switch (cn)
            {
                case 88:
                case 112:
                case 165:
                    cb_change_password.Visible = false;
                    break;
            }

            //check if school offers language code is set to False but will still allow Spanish translation
            if (LantaVo.Language.IsOfferLanguageClient() == false)
            {
                // When the client does not offer language choice, the language controls are hidden
                // and the session is pinned to English, so every later language switch takes its
                // default branch.
                lbl_language.Visible = false;
                ddl_language.Visible = false;

                //set the default language session variable to english
                Session["DefaultLanguage"] = "en";
            }
            else
            { 
                //check parent cookie for language
                if (Request.Cookies["Default_Parent_Language_Cookie"] != null)
                {
                    // Restores the saved language into the dropdown and session, then relabels the
                    // page through SetDefaultLanguage. Setting SelectedValue to a value the
                    // dropdown lacks raises an exception.
                    ddl_language.SelectedValue = Convert.ToString(Request.Cookies["Default_Parent_Language_Cookie"].Value);
                    Session["DefaultLanguage"] = ddl_language.SelectedValue;

                    SetDefaultLanguage();
                }
                else
                {
                    //create the default cookie for language
                    HttpCookie myNewCookie = new HttpCookie("Default_Parent_Language_Cookie");
                    // With no cookie yet, English is stored for one year and the session is set to
                    // match; the labels keep their English markup text, so SetDefaultLanguage is
                    // not needed here.
                    myNewCookie.Value = "en";
                    myNewCookie.Expires = DateTime.Now.AddYears(1);
                    Response.SetCookie(myNewCookie);
                    //set the default language session variable to english
                    Session["DefaultLanguage"] = "en";
                }
            }

            //Set Focus on Username Field
            txt_username.Focus();

            // Must run after Session["DefaultLanguage"] is assigned above, because
            // LoadAppSecuritySettings calls ToString on that session value to pick the message
            // language.
            LoadAppSecuritySettings();

            // Application["BuildDate"] has to be set elsewhere before this page runs; ToString on
            // a missing entry would throw.
            lbl_BuildDate.Text = "Build Date: " + Application["BuildDate"].ToString() + " ";

            // Shows the client number of the building at index 0, left-padded with zeros to four
            // digits: 88 becomes "0088", while a number of five or more digits is shown unchanged.
            LoadMobilePin();

        }
        else if (Session["Specs"] == null)  
        {
            // On a postback after the session lost its specs, they are rebuilt from the year still
            // held in the dropdown's view state, so the click handlers that follow see specs for
            // the selected year.
            Lic_Specs.SetSessionSchoolSpecsForYear(System.Convert.ToInt16(ddl_schoolyear.SelectedValue));
        }
    }

    /// <summary>
    /// Loads the password policy for application 3 (the same number this page passes to the
    /// throttle, validation and login-log calls) and turns it into hidden-field values and
    /// localized rule labels for the change-password dialog.
    /// </summary>
    protected void LoadAppSecuritySettings()
    {
        var ss = LoginSecurity.Security.LoadAppSecuritySettings(3);

        
        // Copies each minimum count into a hidden field so the values are rendered with the page
        // and can be read client-side alongside the server-side ValidatePassword check.
        hdn_MinPasswordLength.Value = ss.MinPasswordLength.ToString();
        hdn_MinSymbolCharacters.Value = ss.MinSymbolCharacters.ToString();
        hdn_MinimumNumericCharacters.Value = ss.MinNumericCharacters.ToString();
        hdn_MinimumLowerCaseCharacters.Value = ss.MinLowerCaseCharacters.ToString();
        hdn_MinimumUpperCaseCharacters.Value = ss.MinUpperCaseCharacters.ToString();

        // Only "es" selects Spanish; any other session value, including an unexpected one, falls
        // to English.
        bool isEnglish = true;
        switch (Session["DefaultLanguage"].ToString())
        {
            case "es":
                isEnglish = false;
                break;
            default:
                isEnglish = true;
                break;
        }

        if (isEnglish)
        {
            // Builds the length rule line, for example MinPasswordLength 8 gives "&#9679 Minimum 8
            // characters in length".
            lbl_change_passwordLengthMessage.Text = "&#9679 Minimum " + ss.MinPasswordLength.ToString() + " characters in length";
        }
        else
        {
            lbl_change_passwordLengthMessage.Text = "&#9679 Mínimo " + ss.MinPasswordLength.ToString() + " caracteres de largo";
        }

        // Becomes true as soon as any one of the four character-class minimums is above zero; each
        // class at zero has its own label hidden instead. Example: lower 1, upper 0, numeric 2,
        // symbol 0 shows "- 1 Lowercase Characters" and "- 2 Numeric Characters" and sets this
        // flag.
        bool optional = false;
        if (ss.MinLowerCaseCharacters > 0)
        {
            if (isEnglish)
            {
                lbl_change_passwordLowerMessage.Text = "- " + ss.MinLowerCaseCharacters.ToString() + " Lowercase Characters";
            }
            else
            {
                lbl_change_passwordLowerMessage.Text = "- " + ss.MinLowerCaseCharacters.ToString() + " caracteres en minúscula";
            }
            optional = true;
        }
        else
        {
            lbl_change_passwordLowerMessage.Visible = false;
        }

        if (ss.MinUpperCaseCharacters > 0)
        {
            if (isEnglish)
            {
                lbl_change_passwordUpperMessage.Text = "- " + ss.MinUpperCaseCharacters.ToString() + " Uppercase Characters";
            }
            else
            {
                lbl_change_passwordUpperMessage.Text = "- " + ss.MinUpperCaseCharacters.ToString() + " caracteres en mayúsculas";
            }
            optional = true;
        }
        else
        {
            lbl_change_passwordUpperMessage.Visible = false;
        }

        if (ss.MinNumericCharacters > 0)
        {
            if (isEnglish)
            {
                lbl_change_passwordNumbersMessage.Text = "- " + ss.MinNumericCharacters.ToString() + " Numeric Characters";
            }
            else
            {
                lbl_change_passwordNumbersMessage.Text = "- " + ss.MinNumericCharacters.ToString() + " caracteres numéricos";
            }
            optional = true;
        }
        else
        {
            lbl_change_passwordNumbersMessage.Visible = false;
        }

        if (ss.MinSymbolCharacters > 0)
        {
            if (isEnglish)
            {
                lbl_change_passwordSymbolMessage.Text = "- " + ss.MinSymbolCharacters.ToString() + " Symbol Characters";
            }
            else
            {
                lbl_change_passwordSymbolMessage.Text = "- " + ss.MinSymbolCharacters.ToString() + " personajes de simbolos";
            }
            optional = true;
        }
        else
        {
            lbl_change_passwordSymbolMessage.Visible = false;
        }

        // The extra message label is shown only when at least one class rule line is visible, so
        // it never appears above an empty list.
        if (optional)
        {
            lbl_change_passwordExtraMessage.Visible = true;
        }
        else
        {
            lbl_change_passwordExtraMessage.Visible = false;
        }
    }
    #endregion

    #region "School Year and Color Choices"

    /// <summary>
    /// Handles a year change by reloading the session specs for the new year before recoloring; the
    /// year is not saved to the cookie until a successful login.
    /// </summary>
    protected void ddl_schoolyear_SelectedIndexChanged(object sender, EventArgs e)
    {
        Lic_Specs.SetSessionSchoolSpecsForYear(System.Convert.ToInt16(ddl_schoolyear.SelectedValue));
        ChangeSchoolYearDropdownColor(System.Convert.ToInt16(ddl_schoolyear.SelectedValue));
    }
    //Change the colors of the dropdown list
    protected void ChangeSchoolYearDropdownColor(short school_year)
    {
        // Sets the closed dropdown color, then gives each option its own background so the open
        // list shows every year's color.
        ddl_schoolyear.BackColor = ColorTranslator.FromHtml(GetYearColor(school_year));

        // ListItem attributes are not stored in view state, so these per-item styles only render
        // on a response where this method runs; it is called both on first load and on every year
        // change for that reason.
        foreach (ListItem li in ddl_schoolyear.Items)
        {
            var yearli = System.Convert.ToInt16(li.Value);
            // Every case does the same thing, so the effect is that any item valued 2009 through
            // 2028 gets its palette color and items outside that range get no style.
            // Convert.ToInt16 relies on each item value being the numeric year added in Page_Load.
            switch (yearli)
            {
                case 2009:
                    li.Attributes.Add("style", "background-color:" + GetYearColor(yearli));
                    break;
                case 2010:
                    li.Attributes.Add("style", "background-color:" + GetYearColor(yearli));
                    break;
                case 2011:
                    li.Attributes.Add("style", "background-color:" + GetYearColor(yearli));
                    break;
                case 2012:
                    li.Attributes.Add("style", "background-color:" + GetYearColor(yearli));
                    break;
                case 2013:
                    li.Attributes.Add("style", "background-color:" + GetYearColor(yearli));
                    break;
                case 2014:
                    li.Attributes.Add("style", "background-color:" + GetYearColor(yearli));
                    break;
                case 2015:
                    li.Attributes.Add("style", "background-color:" + GetYearColor(yearli));
                    break;
                case 2016:
                    li.Attributes.Add("style", "background-color:" + GetYearColor(yearli));
                    break;
                case 2017:
                    li.Attributes.Add("style", "background-color:" + GetYearColor(yearli));
                    break;
                case 2018:
                    li.Attributes.Add("style", "background-color:" + GetYearColor(yearli));
                    break;
                case 2019:
                    li.Attributes.Add("style", "background-color:" + GetYearColor(yearli));
                    break;
                case 2020:
                    li.Attributes.Add("style", "background-color:" + GetYearColor(yearli));
                    break;
                case 2021:
                    li.Attributes.Add("style", "background-color:" + GetYearColor(yearli));
                    break;
                case 2022:
                    li.Attributes.Add("style", "background-color:" + GetYearColor(yearli));
                    break;
                case 2023:
                    li.Attributes.Add("style", "background-color:" + GetYearColor(yearli));
                    break;
                case 2024:
                    li.Attributes.Add("style", "background-color:" + GetYearColor(yearli));
                    break;
                case 2025:
                    li.Attributes.Add("style", "background-color:" + GetYearColor(yearli));
                    break;
                case 2026:
                    li.Attributes.Add("style", "background-color:" + GetYearColor(yearli));
                    break;
                case 2027:
                    li.Attributes.Add("style", "background-color:" + GetYearColor(yearli));
                    break;
                case 2028:
                    li.Attributes.Add("style", "background-color:" + GetYearColor(yearli));
                    break;

            }

        }
    }

    /// <summary>
    /// Maps a school year to an HTML hex color string, used both for the dropdown's BackColor
    /// through ColorTranslator and for the item style attributes.
    /// </summary>
    protected string GetYearColor(short school_year)
    {
        switch (school_year)
        {
            // The palette repeats on a ten-year cycle: 2019 matches 2009, 2020 matches 2010, and
            // so on through 2028 matching 2018. So 2025 returns "#00FFFF", the same as 2015.
            case 2009:
                return "#FFFF00"; //Yellow
            case 2010:
                return "#FAAFBA"; //Pink
            case 2011:
                return "#348017"; //Green
            case 2012:
                return "#D4A017"; //Gold
            case 2013:
                return "#FF6347"; //Red
            case 2014:
                return "#BA55D3"; //Purple
            case 2015:
                return "#00FFFF"; //Teal
            case 2016:
                return "#E9967A"; //Darmon
            case 2017:
                return "#4EEE94"; //Sea Foam
            case 2018:
                return "#EC7E1A"; //Orange
            case 2019:
                return "#FFFF00"; //Yellow
            case 2020:
                return "#FAAFBA"; //Pink 
            case 2021:
                return "#348017"; //Green
            case 2022:
                return "#D4A017"; //Gold
            case 2023:
                return "#FF6347"; //Red
            case 2024:
                return "#BA55D3"; //Purple
            case 2025:
                return "#00FFFF"; //Teal
            case 2026:
                return "#E9967A";
            case 2027:
                return "#4EEE94";
            case 2028:
                return "#EC7E1A"; //Orange
            // Years outside 2009 through 2028 get white, which keeps ColorTranslator.FromHtml
            // working for any year.
            default:
                return "#FFFFFF";
        }
    }
    #endregion

    #region "Login Click Event and Cookie"

    /// <summary>
    /// Handles the main login button. In order it throttles, encrypts the password, loads the
    /// single matching account, confirms the stored password, loads the family's member students,
    /// applies an optional password change, and may force a change dialog. Otherwise it records the
    /// login in session and cookies and redirects with an authentication cookie.
    /// </summary>
    protected void Login_Click(object sender, EventArgs e)
    {
        //Variables
        string contactsTable = "Contacts";
        string contactRefMapTable = "StuContactRef";
        // The students table name depends on the school year in effect, while the contacts, link
        // and kindergarten tables use fixed names.
        string studentTable = SqlTableDefinitions.GetAYearTablename("Students");
        string kindergartenGroupTable = "static_kindergartengroups";

        string username = txt_username.Text;
        string password = txt_password.Text;

        // Throttling is checked before any database lookup, keyed on the client address and the
        // typed user name; a denied attempt is logged as "Throttled" and shows the throttle's own
        // message.
        var loginThrottle = LoginSecurity.Security.CheckLoginThrottle(3, Request.UserHostAddress, username);
        if (loginThrottle.Allowed == false)
        {
            Log_LoginEvent(0, username, false, "Throttled");
            lbl_status.Text = loginThrottle.Message;
            return;
        }

        string encryptedPassword = "";
        // An empty password is left as an empty string rather than encrypted; such a login then
        // fails the length check below.
        if (!(password == ""))
        {
            //AES encrypt the password text
            encryptedPassword = AESEncryption.EcryptPassword(password, Convert.ToInt16(AESEncryption.AppAESIDs.Parent));
        }
        
        try
        {
            //ADM-3543 Sec: Prevent SQL Injection
            DataTable dtLogin = Contact.LoadContactLoginAccount(username, encryptedPassword);

            
            // Requires exactly one account row plus a non-empty user name and password; zero or
            // several rows fall to the generic "incorrect" message.
            if (dtLogin.Rows.Count == 1 && username.Length > 0 && password.Length > 0)
            {
                var userPass = dtLogin.Rows[0]["ParentPassword"].ToString();

                // Accepts the stored value when it equals the encrypted input either exactly or
                // ignoring case. The case-only match is caught again later by
                // TempAllowInsensitive, which forces a password change.
                if (userPass.Equals(encryptedPassword) || userPass.Equals(encryptedPassword, StringComparison.OrdinalIgnoreCase) )
                {
                    string famRefNumStr = dtLogin.Rows[0]["FamRefNum"].ToString();

                    // Loads the family's students linked by RecordType 1 with non-empty names and
                    // IsMember = 1. Grade 0 shows the kindergarten group description, and
                    // composite keys are built such as StuRefNum 1234 in building 2, grade 5
                    // giving "1234-2" and "1234-2-5". The inner join on the kindergarten table
                    // drops any student whose KindergartenGroup has no row there, and the sort
                    // ignores apostrophes in last names.
                    MySqlCommand mySqlCommandStudents = new MySqlCommand(
                            "SELECT DISTINCT " +
                            "CAST(sc.StuRefNum AS SIGNED ) AS StuRefNum " +
                            ", s.DbBuildingNumber , s.Grade " +
                            ", CAST((CASE WHEN s.Grade = 0 THEN xk.KindergartenGroupTypeDescription " +
                                "ELSE s.Grade END) AS CHAR) AS GradeLevelDisplayed " +
                            ", CONCAT(CAST(sc.StuRefNum AS CHAR), '-', " +
                                "CAST(s.DbBuildingNumber AS CHAR)) AS StuRefBuilding " +
                            ", CONCAT(CAST(sc.StuRefNum AS CHAR), '-', CAST(s.DbBuildingNumber AS CHAR), '-', " +
                                "CAST(s.Grade AS CHAR)) AS StuRefBuildingGrade " +
                            ", (CASE WHEN s.IsMember = 1 THEN CONCAT(s.LastName, ', ', s.FirstName, ' ', " +
                                "IFNULL(s.MiddleName, '')) ELSE CONCAT(s.LastName, ', ', s.FirstName, ' ', " +
                                "IFNULL(s.MiddleName, ''), '*') END) AS FullName , s.FirstName " +
                            ", IFNULL(s.MiddleName,'') AS MiddleName , s.LastName , s.IsMember " +
                            ", IFNULL(s.ISASPClaimCode, 'No Claim Code Saved') AS ISASPClaimCode " +
                            " FROM " + contactRefMapTable + " sc " +
                            " JOIN " + contactsTable + " c ON c.FamRefNum = sc.FamRefNum " +
                            " JOIN " + studentTable + " s ON sc.StuRefNum = s.StuRefNum " +
                            " JOIN " + kindergartenGroupTable + " xk ON xk.KindergartenGroupType = s.KindergartenGroup " +
                            " WHERE s.LastName <> '' AND s.FirstName <> '' AND sc.RecordType = 1 AND sc.FamRefNum = @famRefNum" +
                            " AND s.IsMember = 1 ORDER BY REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;");
                    // Only the family number is passed as a parameter; the table names are joined
                    // into the text from the variables above.
                    mySqlCommandStudents.Parameters.AddWithValue("@famRefNum", famRefNumStr);
                    var dtStudents = DataAccess.RunQueryCommandwithDataTable(mySqlCommandStudents);
                   
                    //set student sessions or QueryString
                    if (dtStudents.Rows.Count > 0)
                    {
                        // The student table is stored in the session before any password-change or
                        // forced-change exit, so it is present even when this request returns
                        // without redirecting.
                        Session["StudentsOfParent"] = dtStudents;

                        // With the change box checked, a new password must pass the policy before
                        // the login can continue; a failing one stops the login with a localized
                        // strength message.
                        if (cb_change_password.Checked)
                        {
                            // The new password is trimmed before validation and encryption, so
                            // leading or trailing spaces are never part of the saved password.
                            if (Security.ValidatePassword(txt_NewPassText.Text.Trim(), 3))
                            {
                                string newText = txt_NewPassText.Text.Trim();
                                string encryptedPasswordUpdate = "";
                                if (!(newText == ""))
                                {
                                    //AES encrypt the password text
                                    encryptedPasswordUpdate = AESEncryption.EcryptPassword(newText, Convert.ToInt16(AESEncryption.AppAESIDs.Parent));
                                }
                                // Update Command
                                MySqlCommand mySqlCommandSel = new MySqlCommand("UPDATE " + contactsTable + " SET ParentPassword = @password WHERE FamRefNum = @famRefNum;");
                                mySqlCommandSel.Parameters.AddWithValue("@password", encryptedPasswordUpdate); 
                                mySqlCommandSel.Parameters.AddWithValue("@famRefNum", famRefNumStr); 
                                DataAccess.SendMySQLCommand(mySqlCommandSel);
                            }
                            else {
                                switch (Session["DefaultLanguage"].ToString())
                                {
                                    case "es":
                                        lbl_status.Text = "La contraseña no cumple con la fuerza recomendada.";
                                        break;
                                    default:
                                        lbl_status.Text = "Password does not meet recommended strength.";
                                        break;
                                }
                                return; 
                            }
                        }//ADM-3917 Warn about moving implementing AES password and force to change if an insenstive AES entry.

                        // Forces the change-password dialog when the stored password matched only
                        // ignoring case, or when the typed password no longer meets the current
                        // policy. The user name and year are kept in hidden fields for the dialog
                        // and no authentication cookie is issued.
                        if (TempAllowInsensitive(userPass, encryptedPassword) //ADM-3917 Always use hashed password, Warn of change.
                            || !Security.ValidatePassword(password, 3)) //ADM-2470 Password Check is configured.
                        {
                            hdn_username.Value = username;
                            hdn_schoolYear.Value = ddl_schoolyear.SelectedValue;
                            update_panel_require_Password.Update(); 
                            // Registers a client script call to ShowChangePassRequired that runs
                            // when the response loads, after the update panel has been refreshed.
                            ScriptManager.RegisterStartupScript(this, GetType(), "RequirePasswordChangeScript", "ShowChangePassRequired();", true);
                            return; //Exit login and wait for a change password.
                        }
                        else
                        {
                            // The parent log entry is written only on the first login in a
                            // session, detected by FamRefNum not yet being set; repeated logins in
                            // the same session skip it.
                            if (Session["FamRefNum"] == null)
                            {
                                SqlGenericFunctions.LogToParentLog(Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]),
                                    famRefNumStr);
                            }

                            // Resets the building index to the first building and records the
                            // family number, which SetAuthenticationCookieAndRedirect also puts
                            // into the ticket.
                            Session["buildingIndex"] = 0;
                            Session["FamRefNum"] = famRefNumStr;

                            // Saves the year used for this login for one year, which Page_Load
                            // reads back on the next visit to preselect it.
                            HttpCookie myNewCookie = new HttpCookie("Default_Parent_School_Year_Cookie");
                            myNewCookie.Value = ddl_schoolyear.SelectedValue;
                            myNewCookie.Expires = DateTime.Now.AddYears(1);
                            Response.SetCookie(myNewCookie);

                            Log_LoginEvent(0, username, true, "Success");
                            // Logins from this page always use a non-persistent authentication
                            // cookie.
                            SetAuthenticationCookieAndRedirect(username, false, famRefNumStr);
                        }
                    }
                    else
                    { // no students
                        // The English text is set first so the login log always records English,
                        // then it is replaced with the localized text shown to the user.
                        lbl_status.Text = "You currently have no access to any students.";
                        Log_LoginEvent(0, username, false, lbl_status.Text);
                        switch (Session["DefaultLanguage"].ToString())
                        {
                            case "es":
                                lbl_status.Text = "Usted actualmente no tiene acceso a los estudiantes.";
                                break;
                            default:
                                lbl_status.Text = "You currently have no access to any students.";
                                break;

                        }
                    }

                }
                else
                {
                    //password does not match 
                    lbl_status.Text = "Username or Password is incorrect.";
                    // A row was found but the stored value did not match; the same text is shown
                    // as when no single row was found.
                    Log_LoginEvent(0, username, false, lbl_status.Text);
                    switch (Session["DefaultLanguage"].ToString())
                    {
                        case "es":
                            lbl_status.Text = "Nombre de usuario o contraseña es incorrecta.";
                            break;
                        default:
                            lbl_status.Text = "Username or Password is incorrect.";
                            break;
                    }
                }
            }
            else
            {
                lbl_status.Text = "Username or Password is incorrect.";
                Log_LoginEvent(0, username, false, lbl_status.Text);
                switch (Session["DefaultLanguage"].ToString())
                {
                    case "es":
                        lbl_status.Text = "Nombre de usuario o contraseña es incorrecta.";
                        break;
                    default:
                        lbl_status.Text = "Username or Password is incorrect.";
                        break;
                }
            }
        }
        catch (Exception ex)
        {
            // Any exception ends the handler with only its message written to the console, leaving
            // lbl_status as it was. Response.Redirect inside the try ends the request with a
            // ThreadAbortException, which the runtime raises again after this catch, so the
            // redirect still completes.
            Console.WriteLine(ex.Message.ToString());
        }
    }

    /// <summary>
    /// Opens the change-password dialog instead of acting as a login option: it shows the user name
    /// field, stores the selected year, and registers the same startup script used for forced
    /// changes.
    /// </summary>
    protected void cb_change_password_CheckedChanged(object sender, EventArgs e)
    {
        lbl_changeUsername.Visible = true;
        txt_changeUserName.Attributes.Add("style", "disply:block");

        hdn_schoolYear.Value = ddl_schoolyear.SelectedValue;

        ScriptManager.RegisterStartupScript(this, GetType(), "RequirePasswordChangeScript", "ShowChangePassRequired();", true);

        lbl_passwordMessage1.Visible = false;
        // Clearing the box means Login_Click's change-password branch runs only if the box is
        // posted back checked, and a later check raises CheckedChanged again.
        cb_change_password.Checked = false;
        update_panel_require_Password.Update();
    }

    /// <summary>
    /// Builds the standard forms-authentication cookie for the user, then replaces its ticket with
    /// one identical in version, name, dates and persistence but carrying the family reference
    /// number as UserData.
    /// </summary>
    protected void SetAuthenticationCookieAndRedirect(string username, bool createPersistentCookie, string famRefNumStr)
    {

        string userData = famRefNumStr;

        HttpCookie authenCookie = FormsAuthentication.GetAuthCookie(username, createPersistentCookie);
        // The cookie produced by GetAuthCookie holds an encrypted ticket, so it is decrypted to
        // copy its fields, because a ticket's UserData cannot be changed in place.
        FormsAuthenticationTicket prevAuthenticationTicket = FormsAuthentication.Decrypt(authenCookie.Value);

        FormsAuthenticationTicket newAuthenticationTicket = new FormsAuthenticationTicket(prevAuthenticationTicket.Version, prevAuthenticationTicket.Name, prevAuthenticationTicket.IssueDate, prevAuthenticationTicket.Expiration, prevAuthenticationTicket.IsPersistent, userData);
        // Re-encrypting the rebuilt ticket is what makes the FamRefNum in UserData readable by
        // forms authentication on later requests.
        authenCookie.Value = FormsAuthentication.Encrypt(newAuthenticationTicket);

        Response.Cookies.Add(authenCookie);

        //Set Forms Authentication Ticket
        string redirectUrl = FormsAuthentication.GetRedirectUrl(username, createPersistentCookie);
        // GetRedirectUrl returns the page requested before login, or the configured default URL
        // when there was none.
        Response.Redirect(redirectUrl);
    }

    #endregion

    #region "Language Dropdown"

    /// <summary>
    /// Saves the newly picked language in a one-year cookie and the session, then relabels the
    /// page; the cookie lets Page_Load restore the choice on the next visit.
    /// </summary>
    protected void ddl_language_SelectedIndexChanged(object sender, EventArgs e)
    {
        //create the default cookie for language
        HttpCookie myNewCookie = new HttpCookie("Default_Parent_Language_Cookie");
        myNewCookie.Value = ddl_language.SelectedValue;
        myNewCookie.Expires = DateTime.Now.AddYears(1);
        Response.SetCookie(myNewCookie);

        //set the default language session variable to selected value
        Session["DefaultLanguage"] = myNewCookie.Value;

        SetDefaultLanguage();
    }

    /// <summary>
    /// Relabels every localized control on the login, change-password and reset dialogs from the
    /// session language; "es" gives Spanish and any other value English.
    /// </summary>
    protected void SetDefaultLanguage()
    {
        switch (Session["DefaultLanguage"].ToString())
        {
            case "es":
                lbl_schoolyear.Text = "Año escolar:";
                lbl_username.Text = "Nombre de usuario:";
                usernameFieldValidator.ErrorMessage = "Nombre de usuario es requerido.";
                lbl_password.Text = "Contraseña:";
                passwordFieldValidator1.ErrorMessage = "Se requiere una contraseña.";
                cb_change_password.Text = "Cambiar contraseña";
                lbl_changeUsername.Text = "Nombre de usuario:";
                lbl_Orig_Pass.Text = "Introducir la contraseña actual:";
                lbl_password1.Text = "Introduzca nueva contraseña:";
                lbl_password2.Text = "Repita la nueva contraseña:";
                btn_ChangePassword.Text = "Cambia la contraseña";
                lbl_language.Text = "Idioma:";
                hpl_PasswordReset.Text = "¿Olvidaste tu contraseña?";
                hdn_Email_validation.Value = "Introduzca una dirección válida de correo electrónico.";
                lbl_forgotpassmes.Text = "Si ha olvidado su contraseña, puede restablecerla aquí.";
                lbl_reset_username.Text = "Nombre de usuario:";
                lbl_EmailAddress.Text = "Dirección de correo electrónico:";
                break;
            default:
                lbl_schoolyear.Text = "School Year:";
                lbl_username.Text = "Username:";
                usernameFieldValidator.ErrorMessage = "Username is required.";
                lbl_password.Text = "Password:";
                passwordFieldValidator1.ErrorMessage = "Password is required.";
                cb_change_password.Text = "Change password";
                lbl_changeUsername.Text = "Username:";
                lbl_Orig_Pass.Text = "Enter current password:";
                lbl_password1.Text = "Enter new password:";
                lbl_password2.Text = "Repeat new password:";
                btn_ChangePassword.Text = "Change Password";
                lbl_language.Text = "Language:";
                hpl_PasswordReset.Text = "Forgot your password?";
                hdn_Email_validation.Value = "Enter a valid email address.";
                lbl_forgotpassmes.Text = "If you have forgotten your password you can reset it here.";
                lbl_reset_username.Text = "Username:";
                lbl_EmailAddress.Text = "Email Address:";
                break;
        }

        // Both update panels are refreshed explicitly so a partial postback from the language
        // dropdown re-renders the relabeled controls in each of them.
        up_EditContact.Update();
        update_panel_login.Update();
    }

    #endregion

    #region "Reset Password"

    //Send Email on Password Reset Button (on small dialog box click event)
    protected void btn_resetPass_Click(object sender, EventArgs e)
    {
        // The panels are swapped before any check, so the completion panel shows whatever message
        // follows, including the throttle message.
        pnl_forgotPassMain.Style.Add("display", "none");
        pnl_forgotPassDone.Style.Add("display", "block");

        var username = txt_reset_username.Text.Trim();
        // Reset requests are throttled by client address and the typed user name, the same way as
        // logins.
        var loginThrottle = LoginSecurity.Security.CheckLoginThrottle(3, Request.UserHostAddress, username);
        if (loginThrottle.Allowed == false) 
        {
            Log_LoginEvent(0, username, false, "Throttled");
            lbl_completeMess.Text = loginThrottle.Message;
            up_EditContact.Update();
            return;
        }

        //the ResetPassword return true if the email is sent.
        bool resetAttempt = ResetPassword();
        // When ResetPassword returns false, this branch overwrites any text ResetPassword placed
        // in lbl_completeMess, so the user sees the general failure message.
        if (resetAttempt == true)
        {
            switch (Session["DefaultLanguage"].ToString())
            {
                case "es":
                    // The email address is HTML-encoded because it is typed by the user and placed
                    // into label text.
                    lbl_completeMess.Text = "Su solicitud de restablecimiento de contraseña se ha enviado por correo electrónico a: " + HttpUtility.HtmlEncode(txt_email.Text);
                    break;
                default:
                    lbl_completeMess.Text = "Your password reset request has been emailed to: " + HttpUtility.HtmlEncode(txt_email.Text);
                    break;
            }
        }
        else
        {
            switch (Session["DefaultLanguage"].ToString())
            {
                case "es":
                    lbl_completeMess.Text =
                        "No se puede enviar la solicitud de reinicio por favor comuníquese con la escuela de su hijo para cambiar su contraseña.";
                    break;
                default:
                    lbl_completeMess.Text =
                        "Unable to email reset request. Please contact your child's school to change your password.";
                    break;
            }
        }

        up_EditContact.Update();
    }

    /// <summary>
    /// Finds one contact whose user name matches and whose address appears in any of the eight
    /// email columns. It stores a new reset token on that contact and emails it, returning true
    /// only when SendEmail reports success.
    /// </summary>
    protected bool ResetPassword()
    {
        bool returnVal = false;
        string contactsTable = "Contacts";

        var username = txt_reset_username.Text.Trim();
        var email = txt_email.Text.Trim();
        MySqlCommand mySqlCommandSelFam = new MySqlCommand(
            "SELECT FamRefNum FROM " + contactsTable +
            " WHERE Username = @username AND (Email = @email OR Email2 = @email OR Email3 = @email OR Email4 = @email OR Email5 = @email OR Email6 = @email OR Email7 = @email OR Email8 = @email);");
        // Both values pass through CleanForParameter before binding, while the length checks below
        // use the trimmed, uncleaned text.
        mySqlCommandSelFam.Parameters.AddWithValue("@username", CleanForParameter(username));
        mySqlCommandSelFam.Parameters.AddWithValue("@email", CleanForParameter(email));
        // Select Command
        DataTable dtSelFam = DataAccess.RunQueryCommandwithDataTable(mySqlCommandSelFam);

        // Exactly one matching contact is required; two contacts sharing a user name and address,
        // or none, take the "unique user not found" branch.
        if (dtSelFam.Rows.Count == 1 && username.Length > 0 && email.Length > 0)
        {
            // A contact found but with an address that fails the format check returns false
            // without setting any message here.
            if (Common_thread_safe.IsValidEmailAddress(email))
            {
                string famRefNumStr = dtSelFam.Rows[0]["FamRefNum"].ToString();

                // The token is the 8 bytes of the current time in DateTime.ToBinary form followed
                // by the 16 bytes of a new GUID, 24 bytes in all.
                byte[] timeBytes = BitConverter.GetBytes(DateTime.Now.ToBinary());
                byte[] guidBytes = Guid.NewGuid().ToByteArray();
                byte[] concatenatedByteArray = timeBytes.Concat(guidBytes).ToArray();

                // Base64 of 24 bytes is exactly 32 characters with no padding, since 24 divides by
                // 3; it can still contain '+' and '/', which SendEmail encodes for the URL.
                string tokenStr = Convert.ToBase64String(concatenatedByteArray);

                // The token is written before the email is sent, so it replaces any earlier token
                // even when sending then fails.
                MySqlCommand mySqlCommandUpdReset = new MySqlCommand("UPDATE " + contactsTable + " SET PasswordResetToken = @token WHERE FamRefNum = @famRefNum;");
                mySqlCommandUpdReset.Parameters.AddWithValue("@token", tokenStr);
                mySqlCommandUpdReset.Parameters.AddWithValue("@famRefNum", famRefNumStr);
                DataAccess.SendMySQLCommand(mySqlCommandUpdReset);

                if (SendEmail(tokenStr, email)) returnVal = true;
            }
        }
        else
        {
            switch (Session["DefaultLanguage"].ToString())
            {
                case "es":
                    lbl_completeMess.Text =
                        "No se puede restablecer la contraseña. Usuario no encontrado.Póngase en contacto con la escuela de su hijo para corregir su cuenta.";
                    break;
                default:
                    lbl_completeMess.Text =
                        "Unable to reset your password. Unique user not found. Please contact your child's school to correct your account.";
                    break;
            }
            up_EditContact.Update();
        }

        return returnVal;
    }

    /// <summary>
    /// Looks up user names by an email address in any of the eight email columns and emails the
    /// user name only when exactly one contact matches. It sets a localized message for the
    /// too-many and not-found cases.
    /// </summary>
    protected bool RecoverUsername()
    {
        bool returnVal = false;
        string contactsTable = "Contacts";

        // Unlike ResetPassword, the address is not trimmed, so surrounding spaces stay in the
        // lookup value after cleaning.
        string email = txt_username_email.Text;
        MySqlCommand mySqlCommandSelFam = new MySqlCommand("SELECT Username FROM " + contactsTable + " WHERE (Email = @email OR Email2 = @email OR Email3 = @email OR Email4 = @email OR Email5 = @email OR Email6 = @email OR Email7 = @email OR Email8 = @email);");
        mySqlCommandSelFam.Parameters.AddWithValue("@email", CleanForParameter(email));
        DataTable dtSelFam = DataAccess.RunQueryCommandwithDataTable(mySqlCommandSelFam);

        // One match with an invalid address format returns false with no message, and an empty
        // address sets no message at all.
        if (dtSelFam.Rows.Count == 1 && email.Length > 0)
        {
            if (Common_thread_safe.IsValidEmailAddress(email))
            {
                string username = dtSelFam.Rows[0]["Username"].ToString();

                if (SendUsernameEmail(username, email))
                    returnVal = true;
            }
        }
        else
        {
            // Several contacts sharing the address cannot be told apart, so no user name is sent.
            if (dtSelFam.Rows.Count > 1 && email.Length > 0)
            {
                switch (Session["DefaultLanguage"].ToString())
                {
                    case "es":
                        lbl_username_recover_complete.Text =
                            "No se puede recuperar su nombre de usuario. Demasiados usuarios asociados con este correo electrónico. Comuníquese con la escuela de su hijo para recuperar su cuenta.";
                        break;
                    default:
                        lbl_username_recover_complete.Text =
                            "Unable to recover your username. Too many users associated with this email. Please contact your child's school to recover your account.";
                        break;
                }
            }
            else
            if (dtSelFam.Rows.Count == 0 && email.Length > 0)
            {
                switch (Session["DefaultLanguage"].ToString())
                {
                    case "es":
                        lbl_username_recover_complete.Text =
                            "No se puede recuperar su nombre de usuario. Usuario único no encontrado. Comuníquese con la escuela de su hijo para recuperar su cuenta.";
                        break;
                    default:
                        lbl_username_recover_complete.Text =
                            "Unable to recover your username. Unique user not found. Please contact your child's school to recover your account.";
                        break;
                }

            }
        }

        // Refreshes the recovery panel so the message set here renders on a partial postback; the
        // caller may still change the label text before rendering.
        up_usernameRecover.Update();

        return returnVal;
    }

    /// <summary>
    /// Records a login attempt through the LoginSecurity library, always with application 3 and the
    /// building number given (0 from every caller on this page), plus the cleaned client address
    /// and a browser name.
    /// </summary>
    private void Log_LoginEvent(short buildingNum, string UserName, bool isLoggedIn, string status)
    {
        //check and see if there are special characters
        string ipAddress = Common_thread_safe.StringCleaner(HttpContext.Current.Request.UserHostAddress.ToString());
        string userAgents;
        // Any user agent containing "Chrome" is logged as "Chrome"; other browsers use the name
        // from ASP.NET's browser capabilities.
        if (Convert.ToString(HttpContext.Current.Request.UserAgent).Contains("Chrome"))
            userAgents = "Chrome";
        else
            userAgents = HttpContext.Current.Request.Browser.Browser.ToString();

        LoginSecurity.Security.Log_LoginEvent(3, buildingNum, ipAddress, UserName, userAgents, isLoggedIn, status);       
    }

    /// <summary>
    /// Runs the shared string cleaner, then drops each backslash that has a character after it and
    /// keeps that character. Example: a\c becomes ac, a\\c becomes a\c, and a trailing backslash as
    /// in ab\ is kept.
    /// </summary>
    private static string CleanForParameter(string value)
    {
        string cleanVal = Common_thread_safe.StringCleaner(value);
        StringBuilder sb = new StringBuilder(cleanVal.Length);
        for (int i = 0; i < cleanVal.Length; i++)
        {
            // Skipping ahead by one means the character after a backslash is appended without
            // being checked, so a doubled backslash leaves a single one.
            if (cleanVal[i] == '\\' && (i + 1) < cleanVal.Length)
                ++i;
            sb.Append(cleanVal[i]);
        }
        return sb.ToString();
    }
    #endregion

    #region "Email Functions"

    /// <summary>
    /// Sends the reset-link email. It chooses the From address, builds a link to
    /// Reset_Password.aspx on the current host, writes a localized HTML body, and returns false
    /// only for failed recipients with other status codes or for exceptions other than the
    /// sender-header case.
    /// </summary>
    protected bool SendEmail(string token, string contactEmail)
    {
        // Configure the sending Email address
        bool returnVal = false;
        string use_this_email = "";
        //SysInfo table has SendFromEmailAddress column - we check if it's a valid email for No-Reply address settings
        string SysInfo_AdminInfo_tblname = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_AdminInfo");
        // Reads the configured sender address from the year-and-building SysInfo_AdminInfo table
        // and uses only its first row.
        DataTable dtSysInfo_AdminInfo = DataAccess.RunSqlQuerywithDataTable("SELECT SendFromEmailAddress FROM " + SysInfo_AdminInfo_tblname + ";");

        //fancy foot work here customer complained emails did not show from's email address and would block - so whitelist SMTP Server and use configured.
        //use no-reply for all SSL for whitelisted servers
        SmtpClient smtpClient = PrireTia.Common.New_SmtpClient_AllowZenretixSendFromNoReply();

        // The configured sender is used only when the SMTP client's host is not the one named here
        // and the address passes the format check; otherwise a fixed no-reply address is used.
        if (smtpClient.Host != "MAIL.SCHOOLPORTAL.EXAMPLE" && Common_thread_safe.IsValidEmailAddress(dtSysInfo_AdminInfo.Rows[0]["SendFromEmailAddress"].ToString()))
        {
            use_this_email = dtSysInfo_AdminInfo.Rows[0]["SendFromEmailAddress"].ToString();
        }
        else
        {
            use_this_email = "noreply@schoolportal.example";
        }

        MailMessage message = new MailMessage();
        message.From = new MailAddress(use_this_email);
        //ADM-1809 Use a from address that does not receive replies.
        // Doc: System.Net.Mail.MailMessage.ReplyToList
        message.ReplyToList.Add(use_this_email);
        // The reply-to is set to the same address as From, so replies go to the sender address
        // rather than to a separate mailbox.
        message.To.Add(contactEmail);

        string ResetUrl;
        // The link reuses the scheme and host of the current request and adds the port only when
        // it is non-default, for example :8080 is kept while 443 over https is omitted.
        if (Request.Url.IsDefaultPort)
        {
            ResetUrl = Request.Url.Scheme + "://" + Request.Url.Host + "/Parent/Reset_Password.aspx?Token=" + SafeBase64UrlEncoder.EncodeBase64Url(token);
        }
        else
        {
            ResetUrl = Request.Url.Scheme + "://" + Request.Url.Host + ":" + Request.Url.Port + "/Parent/Reset_Password.aspx?Token=" + SafeBase64UrlEncoder.EncodeBase64Url(token);
        }


        switch (Session["DefaultLanguage"].ToString())
        {
            case "es":
                message.Subject = "Su contraseña zenretix en línea restablecer";
                // The time format does not pad minutes, so 3:05 PM prints as "3:5 PM".
                message.Body = "Recibimos una solicitud el\u00A0" + DateTime.Now.ToString("MM-dd-yy h:m tt") +
                               ",\u00A0para restablecer su contraseña en línea ZENRETIX." + "<br><br>" +
                               "El enlace restablecer contraseña es:<br><br> " +
                               "<a href='" + ResetUrl + "'>" + ResetUrl + "</a> " +
                               "<br><p><em>Nota: este enlace expira en 24 horas.</em></p>" +
                               "<br> Si no ha pedido que se restablezca su contraseña, puede eliminar este mensaje de forma segura. Su contraseña no se cambiará a menos que haga clic en este enlace y establezca una nueva contraseña.\u00A0" +
                               "<br><br> Por favor, no responda a este mensaje. Las respuestas a este mensaje son enviadas a un buzón de correo sin control. " +
                               "Si tiene alguna pregunta por favor póngase en contacto con la escuela de su hijo." +
                               "<br> ";
                break;
            default:
                message.Subject = "Your zenretix Online Password Reset";
                message.Body = "<p>We received a request on\u00A0" + DateTime.Now.ToString("MM-dd-yy h:m tt") +
                               ",\u00A0to reset your ZENRETIX\u00A0online password." + "<br><br>" +
                               "Your reset password link is:<br><br> " +
                               "<a href='" + ResetUrl + "'>" + ResetUrl + "</a> " +
                               "<br><p><em>Note: This link expires within 24 hours.</em></p>" +
                               "<br> If you did not ask to have your password reset, you can safely delete this email. Your password won't be changed unless you click this link and set a new password." +
                               "<br><br> Please do not reply to this message. Replies to this message are routed to an unmonitored mailbox. " +
                               "If you have questions please contact your child's school." +
                               "<br> ";
                break;
        }

        message.IsBodyHtml = true;

        message.Priority = MailPriority.Normal;

        // Success is assumed before sending; only the catch blocks below set it back to false.
        returnVal = true;

        // Send Email
        try
        {
            smtpClient.Send(message);
        }
        catch (SmtpFailedRecipientsException ex)
        {
            // Each failed recipient with a busy or unavailable mailbox triggers a resend of the
            // whole message after three seconds, once per such recipient. An exception from a
            // resend inside a catch block is not caught here and propagates to the caller.
            for (int i = 0; i < ex.InnerExceptions.Length; i++)
            {
                SmtpStatusCode status = ex.InnerExceptions[i].StatusCode;

                if (status == SmtpStatusCode.MailboxBusy ||
                    status == SmtpStatusCode.MailboxUnavailable)
                {
                    Console.WriteLine("Delivery failed - retrying in 3 seconds.");
                    System.Threading.Thread.Sleep(3000);
                    smtpClient.Send(message);
                }
                else
                {
                    Console.WriteLine("Failed to deliver message to {0}", ex.InnerExceptions[i].FailedRecipient);
                    string error_msg = ex.Message;
                    returnVal = false;
                }
            }
        }
        catch(Exception ex)
        {
            // An error whose message mentions the sender already being specified is answered with
            // one more send after one second; any other exception makes the method return false.
            if(ex.Message.Contains("Sender already specified"))
            {
                //ADM-6538  The 'Sender' header has already been specified.
                System.Threading.Thread.Sleep(1000);
                smtpClient.Send(message);
            }
            else
            {
                returnVal = false;
            }
        }
        return returnVal;
    }

    /// <summary>
    /// Sends the recovered user name by email using the same sender lookup, headers, HTML body,
    /// priority and retry handling as SendEmail.
    /// </summary>
    protected bool SendUsernameEmail(String userName, string contactEmail)
    {
        bool returnVal = false;
        string use_this_email = "";
        //SysInfo table has SendFromEmailAddress column - we check if it's a valid email for No-Reply address settings
        string SysInfo_AdminInfo_tblname = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_AdminInfo");
        DataTable dtSysInfo_AdminInfo = DataAccess.RunSqlQuerywithDataTable("SELECT SendFromEmailAddress FROM " + SysInfo_AdminInfo_tblname + ";");


        //use no-reply for all SSL for whitelisted servers
        SmtpClient smtpClient = PrireTia.Common.New_SmtpClient_AllowZenretixSendFromNoReply();


        // Here the configured sender address is used whenever it passes the format check, with no
        // SMTP host condition, unlike SendEmail.
        if (Common_thread_safe.IsValidEmailAddress(dtSysInfo_AdminInfo.Rows[0]["SendFromEmailAddress"].ToString()))
        {
            use_this_email = dtSysInfo_AdminInfo.Rows[0]["SendFromEmailAddress"].ToString();
        }
        else
        {
            use_this_email = "noreply@schoolportal.example";
        }

        MailMessage message = new MailMessage();
        message.From = new MailAddress(use_this_email);
        //ADM-1809 Use a from address that does not receive replies.
        // Doc: System.Net.Mail.MailMessage.ReplyToList
        message.ReplyToList.Add(use_this_email);
        message.To.Add(contactEmail);

        switch (Session["DefaultLanguage"].ToString())
        {
            case "es":
                message.Subject = "Su recuperación de nombre de usuario en línea de ZENRETIX";
                message.Body = "Recibimos una solicitud el\u00A0" + DateTime.Now.ToString("MM-dd-yy h:m tt") +
                               ",\u00A0recuperar su nombre de usuario en línea ZENRETIX." + "<br><br>" +
                               "Tu nombre de usuario es: <b>" + userName + "</b>" +
                               "<br><br> Si no solicitó la recuperación de su nombre de usuario, puede eliminar este correo electrónico de manera segura. Tu nombre de usuario no será cambiado." +
                               "<br><br> Por favor, no responda a este mensaje. Las respuestas a este mensaje son enviadas a un buzón de correo sin control. " +
                               "Si tiene alguna pregunta por favor póngase en contacto con la escuela de su hijo." +
                               "<br>";
                break;
            default:
                message.Subject = "Your zenretix Online Username Recovery";
                // The user name is placed in bold inside the HTML body as it was read from the
                // contacts table.
                message.Body = "<p>We received a request on " + DateTime.Now.ToString("MM-dd-yy h:m tt") + ", to recover your zenretix Family Username." + "<br><br>" +
                               "Your Username is: <b>" + userName + "</b>" +
                               "<br><br> If you did not ask to have your username recovery, you can safely delete this email. Your username won't be changed." +
                               "<br><br> Please do not reply to this message. Replies to this message are routed to an unmonitored mailbox. " +
                               "If you have questions please contact your child's school." +
                               "<br> ";
                break;
        }
        message.IsBodyHtml = true;

        message.Priority = MailPriority.Normal;

        returnVal = true;

        // Send Email
        try
        {
            smtpClient.Send(message);
        }
        catch (SmtpFailedRecipientsException ex)
        {
            // Retry rules match SendEmail: busy or unavailable mailboxes are resent after three
            // seconds, other failed recipients make the result false.
            for (int i = 0; i < ex.InnerExceptions.Length; i++)
            {
                SmtpStatusCode status = ex.InnerExceptions[i].StatusCode;

                if (status == SmtpStatusCode.MailboxBusy ||
                    status == SmtpStatusCode.MailboxUnavailable)
                {
                    Console.WriteLine("Delivery failed - retrying in 3 seconds.");
                    System.Threading.Thread.Sleep(3000);
                    smtpClient.Send(message);
                }
                else
                {
                    Console.WriteLine("Failed to deliver message to {0}", ex.InnerExceptions[i].FailedRecipient);
                    string error_msg = ex.Message;
                    returnVal = false;
                }
            }
        }
        catch (Exception ex)
        {
            if (ex.Message.Contains("Sender already specified"))
            {
                //ADM-6538  The 'Sender' header has already been specified.
                System.Threading.Thread.Sleep(1000);
                smtpClient.Send(message);
            }
            else
            {
                returnVal = false;
            }
        }
        return returnVal;
    }
    #endregion

    #region "Change Password Click Events"

    /// <summary>
    /// Handles the change-password dialog. It checks the current credentials, saves a new password
    /// that passes the policy, and then logs the user in the same way as Login_Click, without the
    /// forced-change checks.
    /// </summary>
    protected void btn_ChangePassword_Click(object sender, EventArgs e)
    {
        //Variables
        string contactsTable = "Contacts";
        string contactRefMapTable = "StuContactRef";
        string studentTable = SqlTableDefinitions.GetAYearTablename("Students");
        string kindergartenGroupTable = "static_kindergartengroups";

        // The user name is upper-cased here, while Login_Click passes the typed text unchanged.
        string username = txt_changeUserName.Text.ToUpper();
        string password = txt_Orig_Pass.Text;

        var loginThrottle = LoginSecurity.Security.CheckLoginThrottle(3, Request.UserHostAddress, username);
        if (loginThrottle.Allowed == false)
        {
            Log_LoginEvent(0, username, false, "Throttled");
            lbl_newstatus.Text = loginThrottle.Message;
            return;
        }

        string encryptedPassword = "";
        if (!(password == ""))
        {
            encryptedPassword = AESEncryption.EcryptPassword(password, Convert.ToInt16(AESEncryption.AppAESIDs.Parent));
        }

        try
        {
            // The query already requires the encrypted password to equal the stored value, so the
            // comparison below only rechecks what the database matched under its own collation.
            MySqlCommand mySqlCommandSel = new MySqlCommand("SELECT FamRefNum, ParentPassword FROM " + contactsTable + " WHERE UserName = @userName AND ParentPassword = @password;");
            mySqlCommandSel.Parameters.AddWithValue("@userName", CleanForParameter(username));
            mySqlCommandSel.Parameters.AddWithValue("@password", encryptedPassword);
            DataTable dtLogin = DataAccess.RunQueryCommandwithDataTable(mySqlCommandSel);

            if (dtLogin.Rows.Count == 1 && username.Length > 0 && password.Length > 0)
            {
                var userPass = dtLogin.Rows[0]["ParentPassword"].ToString();

                if (userPass.Equals(encryptedPassword) || userPass.Equals(encryptedPassword, StringComparison.OrdinalIgnoreCase))
                {
                    string famRefNumStr = dtLogin.Rows[0]["FamRefNum"].ToString();
                    
                    // Same student query as Login_Click except that it has no IsMember = 1 filter,
                    // so non-member students are included and their FullName ends with '*'.
                    MySqlCommand mySqlCommandStudents = new MySqlCommand(
                            "SELECT DISTINCT " +
                            "CAST(sc.StuRefNum AS SIGNED ) AS StuRefNum " +
                            ", s.DbBuildingNumber , s.Grade " +
                            ", CAST((CASE WHEN s.Grade = 0 THEN xk.KindergartenGroupTypeDescription " +
                                "ELSE s.Grade END) AS CHAR) AS GradeLevelDisplayed " +
                            ", CONCAT(CAST(sc.StuRefNum AS CHAR), '-', " +
                                "CAST(s.DbBuildingNumber AS CHAR)) AS StuRefBuilding " +
                            ", CONCAT(CAST(sc.StuRefNum AS CHAR), '-', CAST(s.DbBuildingNumber AS CHAR), '-', " +
                                "CAST(s.Grade AS CHAR)) AS StuRefBuildingGrade " +
                            ", (CASE WHEN s.IsMember = 1 THEN CONCAT(s.LastName, ', ', s.FirstName, ' ', " +
                                "IFNULL(s.MiddleName, '')) ELSE CONCAT(s.LastName, ', ', s.FirstName, ' ', " +
                                "IFNULL(s.MiddleName, ''), '*') END) AS FullName , s.FirstName " +
                            ", IFNULL(s.MiddleName,'') AS MiddleName , s.LastName , s.IsMember " +
                            ", IFNULL(s.ISASPClaimCode, 'No Claim Code Saved') AS ISASPClaimCode " +
                            " FROM " + contactRefMapTable + " sc " +
                            " JOIN " + contactsTable + " c ON c.FamRefNum = sc.FamRefNum " +
                            " JOIN " + studentTable + " s ON sc.StuRefNum = s.StuRefNum " +
                            " JOIN " + kindergartenGroupTable + " xk ON xk.KindergartenGroupType = s.KindergartenGroup " +
                            " WHERE s.LastName <> '' AND s.FirstName <> '' AND sc.RecordType = 1 AND sc.FamRefNum = @famRefNum" +
                            " ORDER BY REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;");
                    mySqlCommandStudents.Parameters.AddWithValue("@famRefNum", famRefNumStr);
                    var dtStudents = DataAccess.RunQueryCommandwithDataTable(mySqlCommandStudents);
                   
                    //set student sessions or QueryString
                    if (dtStudents.Rows.Count > 0)
                    {
                        Session["StudentsOfParent"] = dtStudents;

                        //ADM-4784
                        bool validatedPassword = Security.ValidatePassword(txt_NewPassText1.Text, 3);

                        if (validatedPassword)
                        {
                            string newText = txt_NewPassText1.Text;
                            string encryptedPasswordUpdate = "";
                            if (!(newText == ""))
                            {
                                encryptedPasswordUpdate = AESEncryption.EcryptPassword(newText,
                                    Convert.ToInt16(AESEncryption.AppAESIDs.Parent));
                            }

                            MySqlCommand mySqlCommandUpd = new MySqlCommand("UPDATE " + contactsTable +
                                                                            " SET ParentPassword = @password WHERE FamRefNum = @famRefNum;");
                            mySqlCommandUpd.Parameters.AddWithValue("@password", encryptedPasswordUpdate);
                            mySqlCommandUpd.Parameters.AddWithValue("@famRefNum", famRefNumStr);
                            DataAccess.SendMySQLCommand(mySqlCommandUpd);
                        }
                        else
                        {
                            switch (Session["DefaultLanguage"].ToString())
                            {
                                case "es":
                                    lbl_newstatus.Text = "La contraseña no cumple con la fuerza recomendada.";
                                    break;
                                default:
                                    lbl_newstatus.Text = "Password does not meet recommended strength.";
                                    break;
                            }

                            // A weak new password stops the handler after the student table was
                            // already stored in the session, without logging the user in.
                            return;
                        }

                        // From here the steps mirror a successful Login_Click: first-login log,
                        // session values, year cookie, success log, then the authentication cookie
                        // and redirect.
                        if (Session["FamRefNum"] == null)
                        {
                            SqlGenericFunctions.LogToParentLog(Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]),famRefNumStr);
                        }

                        Session["buildingIndex"] = 0;
                        Session["FamRefNum"] = famRefNumStr;

                        HttpCookie myNewCookie = new HttpCookie("Default_Parent_School_Year_Cookie");
                        myNewCookie.Value = ddl_schoolyear.SelectedValue;
                        myNewCookie.Expires = DateTime.Now.AddYears(1);
                        Response.SetCookie(myNewCookie);

                        Log_LoginEvent(0, username, true, "Success");
                        SetAuthenticationCookieAndRedirect(username, false, famRefNumStr);
                    }
                    else
                    {
                        // no students
                        lbl_newstatus.Text = "You currently have no access to any students.";
                        Log_LoginEvent(0, username, false, lbl_newstatus.Text);
                        switch (Session["DefaultLanguage"].ToString())
                        {
                            case "es":
                                lbl_newstatus.Text = "Usted actualmente no tiene acceso a los estudiantes.";
                                break;
                            default:
                                lbl_newstatus.Text = "You currently have no access to any students.";
                                break;

                        }
                    }

                }
                else
                {
                    //password does not match 
                    lbl_newstatus.Text = "Username or Password is incorrect.";
                    Log_LoginEvent(0, username, false, lbl_newstatus.Text);
                    switch (Session["DefaultLanguage"].ToString())
                    {
                        case "es":
                            lbl_newstatus.Text = "Nombre de usuario o contraseña es incorrecta.";
                            break;
                        default:
                            lbl_newstatus.Text = "Username or Password is incorrect.";
                            break;
                    }
                }
            }
            else
            {
                lbl_newstatus.Text = "Username or Password is incorrect.";
                Log_LoginEvent(0, username, false, lbl_newstatus.Text);
                switch (Session["DefaultLanguage"].ToString())
                {
                    case "es":
                        lbl_newstatus.Text = "Nombre de usuario o contraseña es incorrecta.";
                        break;
                    default:
                        lbl_newstatus.Text = "Username or Password is incorrect.";
                        break;
                }
            }

        }
        catch (Exception ex)
        {
            // Exceptions end the handler with only the message written to the console; the
            // Response.Redirect abort is raised again after this catch, as in Login_Click.
            Console.WriteLine(ex.Message.ToString());
        }
    }

    //ADM-6650 Given the new AES Encryption Rule is to always create a Unique Salt for every Home page, the password must be case-sensitive going forward. We should not be using the current equal.OrdinalIgnoreCase code when doing comparisons of the current encrypted password and the form entered encrypted password.
    //This fix should allow any python-> c# formerly insensitive account that has not switched password. 
    protected bool TempAllowInsensitive(String comparePass, String form_password)
    {
        // Fixed cutoff date; before it the method always returns false.
        var date = Convert.ToDateTime("07/01/2019"); //Java UAT started 6/? or 7/1/2019

        // True only when the two encrypted strings differ exactly yet match ignoring case, so
        // Login_Click forces a change for such accounts. Example: stored "AbC=" against entered
        // "abc=" gives true, while identical strings give false.
        return (DateTime.Today >= date.Date && !comparePass.Equals(form_password) && comparePass.Equals(form_password, StringComparison.OrdinalIgnoreCase));
    }

    #endregion

    #region "Recover Username Click Events"

    /// <summary>
    /// Handles the username recovery button: swaps the recovery panels, throttles using the typed
    /// email in place of a user name, then reports the result of RecoverUsername.
    /// </summary>
    protected void btn_recoverUsername_Click(object sender, EventArgs e)
    {
        pnl_forgotUsernameMain.Style.Add("display", "none");
        pnl_forgotUsernameDone.Style.Add("display", "block");

        // The email text is passed as the user-name key both for throttling and for the
        // "Throttled" log entry.
        var loginThrottle = LoginSecurity.Security.CheckLoginThrottle(3, Request.UserHostAddress, txt_username_email.Text);
        if (loginThrottle.Allowed == false)
        {
            Log_LoginEvent(0, txt_username_email.Text, false, "Throttled");
            lbl_username_recover_complete.Text = loginThrottle.Message;
            up_usernameRecover.Update();
            return;
        }

        //the RecoverUsername return true if the email is sent.
        if (RecoverUsername())
        {
            // These results are English only, and the failure text replaces any localized message
            // RecoverUsername set for the too-many or not-found cases.
            lbl_username_recover_complete.Text = "Your username has been successfully emailed to you.";
        }
        else
        {
            lbl_username_recover_complete.Text = "There was a problem sending the recovery email.";
        }
    }

    #endregion

    /// <summary>
    /// ASM-4146: Mobile pin for webinspect server
    /// </summary>
    public void LoadMobilePin()
    {
        //4 digit zero fill the building client number. 
        lbl_MobilePin.Text = Lic_Specs.GetABuildingSpecsByIndex(0).lic_ClientNum.ToString().PadLeft(4, '0').ToString();
    } 
}
