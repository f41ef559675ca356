/*
 * Runs the office login page and its sign-in flow. On the first request it fills a school-year
 * dropdown and a building dropdown from license specs, restores earlier choices from cookies and
 * session, and shows the password-strength rules in hidden fields and labels. Login_Click checks
 * the typed credentials against the privs table, or against the building's admin info table for
 * the fixed admin name. It then either forces a password change, emails a two-factor passcode, or
 * saves year and building cookies, stores the user object in session and issues a forms
 * authentication ticket. btn_ChangePassword_Click repeats the same check, stores a new password
 * hash, and continues down the same two-factor and sign-in path. Session keys "buildingIndex",
 * "Specs", "numOfZENRETIX_Buildings" and "currUserObject" link these steps to other pages.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;
using LoginSecurity;
using CurrentUserSettingsClass;
using PrireTia;
using TelmeLio;
using GalmeNia;
using System.Threading;
using Telerik.Web.UI;
using System.Drawing;

/// <summary>
/// Code-behind for the login page; the protected fields below are the page's server controls, bound
/// by name to the controls in the markup.
/// </summary>
public class Login : System.Web.UI.Page
{
    protected System.Web.UI.HtmlControls.HtmlHead Head1;
    protected System.Web.UI.HtmlControls.HtmlForm form1;
    protected System.Web.UI.ScriptManager ScriptManager1;
    /// <summary>
    /// These hidden fields receive the password rule counts in LoadAppSecuritySettings so client
    /// script can read them.
    /// </summary>
    protected System.Web.UI.WebControls.HiddenField hdn_MinPasswordLength;
    protected System.Web.UI.WebControls.HiddenField hdn_MinSymbolCharacters;
    protected System.Web.UI.WebControls.HiddenField hdn_MinimumNumericCharacters;
    protected System.Web.UI.WebControls.HiddenField hdn_MinimumLowerCaseCharacters;
    protected System.Web.UI.WebControls.HiddenField hdn_MinimumUpperCaseCharacters;
    protected System.Web.UI.HtmlControls.HtmlGenericControl div_RequirePasswordChange;
    protected System.Web.UI.UpdatePanel update_panel_require_Password;
    /// <summary>
    /// Receives the selected school year whenever the password change dialog is opened, by either
    /// Login_Click or cb_change_password_CheckedChanged.
    /// </summary>
    protected System.Web.UI.WebControls.HiddenField hdn_schoolYear;
    protected System.Web.UI.HtmlControls.HtmlGenericControl Div1;
    protected System.Web.UI.WebControls.HiddenField HiddenField1;
    protected System.Web.UI.WebControls.Label lbl_passwordMessage1;
    protected System.Web.UI.WebControls.Label lbl_passwordMessageHead;
    protected System.Web.UI.WebControls.Label lbl_change_passwordLengthMessage;
    protected System.Web.UI.WebControls.Label lbl_change_passwordExtraMessage;
    protected System.Web.UI.WebControls.Label lbl_change_passwordUpperMessage;
    protected System.Web.UI.WebControls.Label lbl_change_passwordLowerMessage;
    protected System.Web.UI.WebControls.Label lbl_change_passwordNumbersMessage;
    protected System.Web.UI.WebControls.Label lbl_change_passwordSymbolMessage;
    protected System.Web.UI.WebControls.Label lbl_changeUsername;
    /// <summary>
    /// Holds the username for the password change dialog; btn_ChangePassword_Click reads the user
    /// from here, not from txt_username.
    /// </summary>
    protected Telerik.Web.UI.RadTextBox txt_changeUserName;
    protected System.Web.UI.WebControls.Label lbl_Orig_Pass;
    protected Telerik.Web.UI.RadTextBox txt_Orig_Pass;
    protected System.Web.UI.WebControls.Label lbl_password1;
    protected Telerik.Web.UI.RadTextBox txt_NewPassText1;
    protected System.Web.UI.WebControls.Label lbl_password2;
    protected Telerik.Web.UI.RadTextBox txt_NewPassText2;
    protected System.Web.UI.WebControls.Label lbl_newstatus;
    protected System.Web.UI.WebControls.Button btn_ChangePassword;
    protected System.Web.UI.WebControls.Label lbl_schoolyear;
    protected System.Web.UI.WebControls.DropDownList ddl_schoolyear;
    protected System.Web.UI.WebControls.Label lbl_school;
    protected System.Web.UI.WebControls.DropDownList ddl_buildings;
    protected System.Web.UI.WebControls.Label lbl_username;
    protected System.Web.UI.WebControls.TextBox txt_username;
    protected System.Web.UI.WebControls.RequiredFieldValidator usernameFieldValidator;
    protected System.Web.UI.WebControls.Label lbl_password;
    protected System.Web.UI.WebControls.TextBox txt_password;
    protected System.Web.UI.WebControls.RequiredFieldValidator passwordFieldValidator1;
    protected System.Web.UI.UpdatePanel UpdatePanel1;
    protected System.Web.UI.WebControls.CheckBox cb_change_password;
    protected System.Web.UI.WebControls.Label lbl_status;
    protected System.Web.UI.WebControls.ImageButton Login_Button1;
    protected System.Web.UI.WebControls.Label lbl_clientNum;
    protected System.Web.UI.WebControls.Label lbl_BuildDate;

    /// <summary>
    /// The first request builds both dropdowns and the rule labels. A postback only rebuilds the
    /// session specs when they are gone, and leaves the controls to view state.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!Page.IsPostBack)
        {
            // Signing out here drops the existing forms authentication cookie, so reaching the
            // login page always ends the previous signed-in state for the next request.
            if (Request.IsAuthenticated)
            {
                System.Web.Security.FormsAuthentication.SignOut();
            }

            // The true argument ends the response at once, so nothing below runs while the
            // database is being updated.
            if (Global_Updating.DbUpdateRequired || Global_Updating.UpdatingDB)
            {
                Response.Redirect("~/AppUpdating.aspx", true);
            }

            // The school year is treated as starting in July. For example, March 2024 gives
            // yearNum 2023 (the 2023-2024 year), while September 2024 gives 2024.
            int yearNum = 0;
            DateTime now = DateTime.Now;
            now = now.Date;

            if (now.Month < 7)
            {
                now = DateTime.Now;
                now = now.Date;
                yearNum = now.Year - 1;
            }
            else
            {
                now = DateTime.Now;
                now = now.Date;
                yearNum = now.Year;
            }

            bool isYearFound = false;

            // ADD SCHOOL YEARS TO DROPDOWN
            for (int i = 2009; i <= 2026; i++)
            {
                // Only years with stored data are listed. Each item shows "2015-2016" as text and
                // keeps "2015" as its value, which the Convert.ToInt16 calls below depend on.
                if (SqlGenericFunctions.DoesSchoolYearDataExist(Convert.ToInt16(i)))
                {
                    ddl_schoolyear.Items.Add(new ListItem(i.ToString() + "-" + (i + 1).ToString(), i.ToString()));
                    if (yearNum == i)
                    {
                        isYearFound = true;
                    }
                }
            }

            // If the computed current year has no data, the last listed year is selected, which is
            // the latest year that has data.
            if (isYearFound)
            {
                ddl_schoolyear.SelectedValue = Convert.ToString(yearNum);
            }
            else
            {
                ddl_schoolyear.SelectedIndex = ddl_schoolyear.Items.Count - 1;
            }

            // A year saved by a previous login or year change overrides the date-based default.
            if (Request.Cookies["Default_Office_School_Year_Cookie"] != null)
            {
                ddl_schoolyear.SelectedValue = Request.Cookies["Default_Office_School_Year_Cookie"].Value;
            }


            ddl_schoolyear.BackColor = System.Drawing.ColorTranslator.FromHtml(GetYearColor(Convert.ToInt16(ddl_schoolyear.SelectedValue)));
            // The session specs for the chosen year are loaded before the building count and
            // building specs are read below.
            Lic_Specs.SetSessionSchoolSpecsForYear(Convert.ToInt16(ddl_schoolyear.SelectedValue));
            // Besides the dropdown's own color, this also styles every option with its year's
            // color.
            ChangeSchoolYearDropdownColor(Convert.ToInt16(ddl_schoolyear.SelectedValue));

            //ADD BUILDINGS TO DROPDOWN
            short numOfZENRETIX_Buildings = (short)HttpContext.Current.Session["numOfZENRETIX_Buildings"];

            // The item index of each building equals the index passed to
            // Lic_Specs.GetABuildingSpecsByIndex. Every later lookup through
            // ddl_buildings.SelectedIndex relies on this.
            for (short i = 0; i < numOfZENRETIX_Buildings; i++)
            {
                ddl_buildings.Items.Add(Lic_Specs.GetABuildingSpecsByIndex(i).lic_Name);
            }

            // Convert.ToInt16 turns a missing session value into 0. An index past the end, for
            // example 4 with 3 buildings, is reset to 1.
            if (Convert.ToInt16(Session["buildingIndex"]) >= numOfZENRETIX_Buildings) // this happens then user clicks back on the browser after login to this page.
            {
                Session["buildingIndex"] = 1;
            }

            ddl_buildings.SelectedIndex = Convert.ToInt16(Session["buildingIndex"]);
            // A non-empty building cookie wins over the session index. A cookie value past the end
            // also falls back to index 1, so with 3 buildings a cookie of "5" selects index 1.
            if (Request.Cookies["Default_Office_Building_cookie"] != null)
            {
                if (Convert.ToString(Request.Cookies["Default_Office_Building_cookie"].Value) != "")
                {
                    if (Convert.ToInt16(Request.Cookies["Default_Office_Building_cookie"].Value) >= numOfZENRETIX_Buildings)
                    {
                        ddl_buildings.SelectedIndex = 1;
                    }
                    else
                    {
                        ddl_buildings.SelectedIndex = Convert.ToInt16(Request.Cookies["Default_Office_Building_cookie"].Value);
                    }

                    // The session index is kept equal to the shown selection, because other code
                    // reads the building from the session.
                    Session["buildingIndex"] = (short)ddl_buildings.SelectedIndex;
                }
            }

            // The client number shown is the one for the selected building, and it changes again
            // in both dropdown handlers.
            lbl_clientNum.Text = "Client #: " + (Lic_Specs.GetABuildingSpecsByIndex(ddl_buildings.SelectedIndex).lic_ClientNum).ToString();
            lbl_BuildDate.Text = "Build Date: " + Application["BuildDate"].ToString() + " ";
            txt_username.Focus();
            // This runs only on the first request. The labels it fills keep their text and
            // visibility through view state on postbacks.
            LoadAppSecuritySettings();
        }
        else
        {
            // When the session has lost its specs, for example because the session cookie was not
            // kept, they are rebuilt from the posted dropdown values. This lets the click handlers
            // still read building specs.
            if (Session["Specs"] == null) // Make sure that if the Cookies are disabled that the session is re-loaded as long as they are on the Login page.
            {
                if (Global_Updating.DbUpdateRequired || Global_Updating.UpdatingDB)
                {
                    Response.Redirect("~/AppUpdating.aspx", true);
                }

                // Uses the year the user posted rather than the date-based default.
                Lic_Specs.SetSessionSchoolSpecsForYear(Convert.ToInt16(ddl_schoolyear.SelectedValue));
                Session["buildingIndex"] = (short)ddl_buildings.SelectedIndex;
            }
        }
    }


    /// <summary>
    /// Loads settings record 1, the same id that is passed to Security.ValidatePassword and
    /// Security.Log_LoginEvent. It copies each count into a hidden field and builds one label per
    /// rule. A rule with a count of zero hides its label, and the extra-rules heading shows only
    /// when at least one count is above zero. For example, with MinUpperCaseCharacters 2 and the
    /// other three at 0, only "- 2 Uppercase Characters" and the heading are visible.
    /// </summary>
    protected void LoadAppSecuritySettings()
    {
        AppSecuritySettings appSecuritySettings = Security.LoadAppSecuritySettings(1);

        hdn_MinPasswordLength.Value = appSecuritySettings.MinPasswordLength.ToString();
        hdn_MinSymbolCharacters.Value = appSecuritySettings.MinSymbolCharacters.ToString();
        hdn_MinimumNumericCharacters.Value = appSecuritySettings.MinNumericCharacters.ToString();
        hdn_MinimumLowerCaseCharacters.Value = appSecuritySettings.MinLowerCaseCharacters.ToString();
        hdn_MinimumUpperCaseCharacters.Value = appSecuritySettings.MinUpperCaseCharacters.ToString();

        // The length rule is always shown, even when its minimum is zero.
        lbl_change_passwordLengthMessage.Text = "&#9679 Minimum " + appSecuritySettings.MinPasswordLength.ToString() + " characters in length";
        bool ExtraMessagesExists = false;
        if (appSecuritySettings.MinLowerCaseCharacters > 0)
        {
            lbl_change_passwordLowerMessage.Text = "- " + appSecuritySettings.MinLowerCaseCharacters.ToString() + " Lowercase Characters";
            ExtraMessagesExists = true;
        }
        else
        {
            lbl_change_passwordLowerMessage.Visible = false;
        }

        if (appSecuritySettings.MinUpperCaseCharacters > 0)
        {
            lbl_change_passwordUpperMessage.Text = "- " + appSecuritySettings.MinUpperCaseCharacters.ToString() + " Uppercase Characters";
            ExtraMessagesExists = true;
        }
        else
        {
            lbl_change_passwordUpperMessage.Visible = false;
        }

        if (appSecuritySettings.MinNumericCharacters > 0)
        {
            lbl_change_passwordNumbersMessage.Text = "- " + appSecuritySettings.MinNumericCharacters.ToString() + " Numeric Characters";
            ExtraMessagesExists = true;
        }
        else
        {
            lbl_change_passwordNumbersMessage.Visible = false;
        }

        if (appSecuritySettings.MinSymbolCharacters > 0)
        {
            lbl_change_passwordSymbolMessage.Text = "- " + appSecuritySettings.MinSymbolCharacters.ToString() + " Symbol Characters";
            ExtraMessagesExists = true;
        }
        else
        {
            lbl_change_passwordSymbolMessage.Visible = false;
        }

        // Set explicitly either way, so the heading's visibility always follows the four checks
        // above.
        if (ExtraMessagesExists)
        {
            lbl_change_passwordExtraMessage.Visible = true;
        }
        else
        {
            lbl_change_passwordExtraMessage.Visible = false;
        }
    }

    /// <summary>
    /// Colors the closed dropdown with the selected year's color and gives each option an inline
    /// background style. ListItem attributes are not saved in view state, so the option colors show
    /// only on requests that call this method.
    /// </summary>
    protected void ChangeSchoolYearDropdownColor(Int16 school_year)
    {
        ddl_schoolyear.BackColor = System.Drawing.ColorTranslator.FromHtml(GetYearColor(school_year));

        foreach (ListItem k in ddl_schoolyear.Items)
        {
            Int16 kyear = Convert.ToInt16(k.Value);
            // Every case does the same thing; only values from 2009 to 2028 get a style, and any
            // other option is left unstyled.
            switch (kyear)
            {
                case 2009:
                    k.Attributes.Add("style", "background-color:" + GetYearColor(kyear));
                    break;
                case 2010:
                    k.Attributes.Add("style", "background-color:" + GetYearColor(kyear));
                    break;
                case 2011:
                    k.Attributes.Add("style", "background-color:" + GetYearColor(kyear));
                    break;
                case 2012:
                    k.Attributes.Add("style", "background-color:" + GetYearColor(kyear));
                    break;
                case 2013:
                    k.Attributes.Add("style", "background-color:" + GetYearColor(kyear));
                    break;
                case 2014:
                    k.Attributes.Add("style", "background-color:" + GetYearColor(kyear));
                    break;
                case 2015:
                    k.Attributes.Add("style", "background-color:" + GetYearColor(kyear));
                    break;
                case 2016:
                    k.Attributes.Add("style", "background-color:" + GetYearColor(kyear));
                    break;
                case 2017:
                    k.Attributes.Add("style", "background-color:" + GetYearColor(kyear));
                    break;
                case 2018:
                    k.Attributes.Add("style", "background-color:" + GetYearColor(kyear));
                    break;
                case 2019:
                    k.Attributes.Add("style", "background-color:" + GetYearColor(kyear));
                    break;
                case 2020:
                    k.Attributes.Add("style", "background-color:" + GetYearColor(kyear));
                    break;
                case 2021:
                    k.Attributes.Add("style", "background-color:" + GetYearColor(kyear));
                    break;
                case 2022:
                    k.Attributes.Add("style", "background-color:" + GetYearColor(kyear));
                    break;
                case 2023:
                    k.Attributes.Add("style", "background-color:" + GetYearColor(kyear));
                    break;
                case 2024:
                    k.Attributes.Add("style", "background-color:" + GetYearColor(kyear));
                    break;
                case 2025:
                    k.Attributes.Add("style", "background-color:" + GetYearColor(kyear));
                    break;
                case 2026:
                    k.Attributes.Add("style", "background-color:" + GetYearColor(kyear));
                    break;
                case 2027:
                    k.Attributes.Add("style", "background-color:" + GetYearColor(kyear));
                    break;
                case 2028:
                    k.Attributes.Add("style", "background-color:" + GetYearColor(kyear));
                    break;
            }

        }
    }

    /// <summary>
    /// Maps a year to a "#RRGGBB" string that ColorTranslator.FromHtml can parse. The palette
    /// repeats every ten years, so 2019 matches 2009 and 2028 matches 2018. Any year outside 2009
    /// to 2028 gets white.
    /// </summary>
    protected string GetYearColor(Int16 school_year)
    {
        switch (school_year)
        {
            case 2009:
                return "#FFFF00";
            case 2010:
                return "#FAAFBA";
            case 2011:
                return "#348017";
            case 2012:
                return "#D4A017";
            case 2013:
                return "#FF6347";
            case 2014:
                return "#BA55D3";
            case 2015:
                return "#00FFFF";
            case 2016:
                return "#E9967A";
            case 2017:
                return "#4EEE94";
            case 2018:
                return "#EC7E1A";
            case 2019:
                return "#FFFF00";
            case 2020:
                return "#FAAFBA";
            case 2021:
                return "#348017";
            case 2022:
                return "#D4A017";
            case 2023:
                return "#FF6347";
            case 2024:
                return "#BA55D3";
            case 2025:
                return "#00FFFF";
            case 2026:
                return "#E9967A";
            case 2027:
                return "#4EEE94";
            case 2028:
                return "#EC7E1A";
            default:
                return "#FFFFFF";
        }
    }

    /// <summary>
    /// Checks the credentials for the selected building and year. It then ends in one of three
    /// ways: a forced password change dialog, a two-factor email with a redirect to the passcode
    /// page, or sign-in with cookies, session and forms ticket. Each failure sets lbl_status and
    /// writes a login event.
    /// </summary>
    protected void Login_Click(object sender, EventArgs e)
    {
        string SQLcmd;

        // The username is upper-cased before both the table lookup and the hashing. The password
        // keeps its case.
        string User = txt_username.Text.ToUpper();
        string Pass = txt_password.Text;

        // The building number is padded to three digits to build the table name prefix. For
        // example, building 7 gives "007_" followed by the year table name.
        short bnum = Convert.ToInt16(Lic_Specs.GetABuildingSpecsByIndex(ddl_buildings.SelectedIndex).lic_Number);
        string tablebnum = bnum.ToString();
        tablebnum = tablebnum.PadLeft(3, '0');

        try
        {
            string privstable = "privs";

            // No admin info rows for this building and year means there is no user data to check
            // against, and this leads to the message in the final else branch.
            SQLcmd = "SELECT * FROM " + tablebnum + "_" + SqlTableDefinitions.GetAYearTablename("SysInfo_AdminInfo");
            if (DataAccess.RunSqlQuerywithDataTable(SQLcmd).Rows.Count > 0)
            {
                // The fixed admin name is checked against the building's admin info row. Every
                // other user needs an active privs row (IsNotInUse=0) whose upper-cased username
                // matches.
                if (!User.Equals("JMCADMIN"))
                {
                    SQLcmd = "SELECT * FROM " + privstable + " WHERE UPPER(Username) = '" +Common_thread_safe.StringCleaner(User) + "' AND IsNotInUse=0";
                }
                else
                {
                    SQLcmd = "SELECT * FROM " + tablebnum + "_" + SqlTableDefinitions.GetAYearTablename("SysInfo_AdminInfo");
                }

                DataTable privTable = DataAccess.RunSqlQuerywithDataTable(SQLcmd);

                // An empty username or password gets the same generic message as an unknown user.
                if (privTable.Rows.Count > 0 && User.Length > 0 && Pass.Length > 0)
                {
                    // Both the exact password and its upper-cased form are hashed, so a stored
                    // hash made from the upper-case form still matches. The hash bytes are turned
                    // into ASCII strings so they can be compared with the stored column read as
                    // text.
                    string trstPasswordUPPER = System.Text.Encoding.ASCII.GetString(Security.HashPassword(User, Pass.ToUpper()));
                    string trstPassword = System.Text.Encoding.ASCII.GetString(Security.HashPassword(User, Pass));
                    // This value is generated from the user name and the building's client number.
                    // It is accepted only for the fixed admin name, typed either exactly or in any
                    // case.
                    string makepassword = Security.DateHash(User.ToUpper(), Lic_Specs.GetABuildingSpecsByIndex(ddl_buildings.SelectedIndex).lic_ClientNum);

                    string comparePassword;
                    // Regular users compare against privs.password and the admin compares against
                    // AdminPassword, so each path uses the column of the row fetched for it.
                    if (!User.Equals("JMCADMIN"))
                    {
                        comparePassword = privTable.Rows[0]["password"].ToString();
                    }
                    else
                    {
                        comparePassword = privTable.Rows[0]["AdminPassword"].ToString();
                    }

                    if (trstPassword.Equals(comparePassword) || trstPasswordUPPER.Equals(comparePassword) || (User.Equals("JMCADMIN") && Pass.Equals(makepassword)) || (User.Equals("JMCADMIN") && Pass.ToUpper().Equals(makepassword)))
                    {
                        //set up user session variables and echo class data
                        string officeUserRecordNum = "";
                        // The user settings object is loaded for the chosen year. The admin uses
                        // record number -1, and that same value becomes the ticket's user data.
                        CurrentUserSettings CUC = new CurrentUserSettings();
                        if (!User.Equals("JMCADMIN"))
                        {
                            officeUserRecordNum = privTable.Rows[0]["RecordNum"].ToString();
                            bool stat = false;

                            // If the user session cannot be loaded, the page redirects back to the
                            // login page. Response.Redirect with one argument ends the response,
                            // so the steps after it do not run.
                            stat = CUC.LoadNewUser(Convert.ToInt32(officeUserRecordNum), Convert.ToInt16(ddl_schoolyear.SelectedValue));

                            if (!stat)
                            {
                                ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "cannotestablishUserScript", "<script language='javascript'>alert('Unable to create new user session please login again.'); </script>", false);
                                HttpContext.Current.Response.Redirect("~/Login.aspx");
                            }
                        }
                        else
                        {
                            officeUserRecordNum = "-1";
                            bool stat = false;
                            stat = CUC.LoadNewUser(Convert.ToInt32(officeUserRecordNum), Convert.ToInt16(ddl_schoolyear.SelectedValue));

                            if (!stat)
                            {
                                ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "cannotestablishUserScript", "<script language='javascript'>alert('Unable to create new user session please login again.'); </script>", false);
                                HttpContext.Current.Response.Redirect("~/Login.aspx");
                            }
                        }

                        // Only an upper-cased match of the generated admin value skips the
                        // strength check below. An exact match still goes through it.
                        if (!((User.Equals("JMCADMIN")) && (Pass.ToUpper().Equals(makepassword))))
                        {
                            // A change is forced when only the upper-cased hash matched, or when
                            // the typed password fails the current rules. For example, if the
                            // stored hash is of "SPRING1" and the user types "spring1", the exact
                            // hash differs but the upper-cased one matches, so the dialog opens.
                            if ((!trstPassword.Equals(comparePassword) && trstPasswordUPPER.Equals(comparePassword)) || (Security.ValidatePassword(Pass, 1) == false))
                            {
                                // Security requirements are not met
                                txt_changeUserName.Text = User;
                                hdn_schoolYear.Value = ddl_schoolyear.SelectedValue;
                                lbl_changeUsername.Visible = false;
                                lbl_passwordMessage1.Visible = true;
                                // The username box is hidden because the user is already known.
                                // The value copied into it above is what btn_ChangePassword_Click
                                // reads.
                                txt_changeUserName.Attributes.Add("style", "display:none");
                                update_panel_require_Password.Update();
                                // The return below leaves before any cookie or ticket is set, so
                                // the user is not signed in until the change succeeds.
                                ScriptManager.RegisterStartupScript(this, this.GetType(), "RequirePasswordChangeScript", "ShowChangePassRequired();", true);
                                return;
                            }
                        }

                        // 2FA CODE BEGIN
                        string userEmail = "";
                        string user2FA_cookie_val = "";

                        // The two-factor flag comes from the first row of the admin info table and
                        // is stored in the session for other pages to read.
                        bool is2FactorAuthentication = Convert.ToBoolean(DataAccess.RunSqlQuerywithDataTable("SELECT IsTwoFactorAuthentication FROM " + SqlTableDefinitions_Thread_Safe.Table_sysinfo_admininfo + ";").Rows[0]["IsTwoFactorAuthentication"]);
                        Session["IsTwoFactorAuthentication"] = is2FactorAuthentication;
                        // The fixed admin account never goes through two-factor checks.
                        if (is2FactorAuthentication && !User.Equals("JMCADMIN"))
                        {
                            userEmail = privTable.Rows[0]["EmailAddress"].ToString();
                            user2FA_cookie_val = privTable.Rows[0]["2FA_CookieValue"].ToString();
                            string userCookieValue = "";

                            //  Get the User 2FA cookie
                            if(!string.IsNullOrEmpty(privTable.Rows[0]["2FA_CookieExpirationDate"].ToString()))
                            {
                                // The stored expiry date is reformatted and then parsed. While it
                                // is still in the future, the browser's two-factor cookie is read
                                // for comparison.
                                DateTime cookieExpires = Convert.ToDateTime(Common_thread_safe.ReformatDateTimeForMySQL(privTable.Rows[0]["2FA_CookieExpirationDate"].ToString()));
                                DateTime now = DateTime.Now;
                                if (cookieExpires.ToUniversalTime() > now.ToUniversalTime())
                                {
                                    if (Request.Cookies["Office_TwoFactorAuthentication_Cookie"] != null)
                                    {
                                        userCookieValue = Request.Cookies["Office_TwoFactorAuthentication_Cookie"].Value;
                                    }
                                }
                                else
                                {
                                    // Once the stored date has passed, the stored cookie value and
                                    // expiry are cleared, so any old browser cookie no longer
                                    // matches.
                                    DataAccess.RunNonQueryTransaction("UPDATE " + privstable + " SET 2FA_CookieValue=NULL, 2FA_CookieExpirationDate = NULL WHERE RecordNum = " + officeUserRecordNum + ";");
                                }
                            }


                            // A missing browser cookie, or one that differs from the stored value,
                            // starts a new passcode round.
                            if (userCookieValue == "" || userCookieValue != user2FA_cookie_val)
                            {
                                // 2FACOOKIE NOT EXIST OR INVALID
                                string guid2FA = "";
                                // The token is 8 bytes from the current DateTime's binary form
                                // followed by 16 random Guid bytes, 24 bytes in all, so the Base64
                                // result is 32 characters long.
                                byte[] DateTimePart = BitConverter.GetBytes(DateTime.Now.ToBinary());
                                byte[] GuidPart =  Guid.NewGuid().ToByteArray(); 
                                guid2FA = Convert.ToBase64String(DateTimePart.Concat(GuidPart).ToArray());
                                
                                // The full token is stored on the user's row before the email is
                                // sent.
                                DataAccess.RunNonQueryTransaction("UPDATE " + privstable + " SET 2FA_PasswordCode = '" + guid2FA + "' WHERE RecordNum = " + officeUserRecordNum + ";");
                                // Response.Redirect ends the response after a successful send. The
                                // return that follows is only reached when sending fails, and the
                                // user then stays on this page without being signed in.
                                if (Send2FAEmail(Convert.ToInt32(officeUserRecordNum), ddl_schoolyear.SelectedValue, ddl_buildings.SelectedIndex, guid2FA, userEmail))
                                {
                                    Response.Redirect("~/TwoFactorAuthentication.aspx?SchoolYearSelected=" + ddl_schoolyear.SelectedValue + "&BuildingIndexSelected=" + ddl_buildings.SelectedIndex.ToString());
                                }
                                return;
                            }
                        }
                        // 2FA CODE END

                        // SETUP THE INITIAL SCHOOLYEAR AND BUILDING SELECTION
                        HttpCookie yearCookie = new HttpCookie("Default_Office_School_Year_Cookie");
                        // The chosen year is kept for one year, and Page_Load selects it on the
                        // next visit.
                        yearCookie.Value = ddl_schoolyear.SelectedValue;
                        yearCookie.Expires = DateTime.Now.AddYears(1);
                        Response.SetCookie(yearCookie);

                        //SET UP THE INITIAL BUILDING
                        HttpCookie useridentential = new HttpCookie("Default_Office_Building_cookie");
                        // The building cookie stores the dropdown index, not the building number.
                        // Page_Load and ddl_schoolyear_SelectedIndexChanged read it back as an
                        // index.
                        useridentential.Value = ddl_buildings.SelectedIndex.ToString();
                        useridentential.Expires = DateTime.Now.AddYears(1);
                        Response.SetCookie(useridentential);
                        Session["buildingIndex"] = (short)ddl_buildings.SelectedIndex;

                        // ADD THE OBJECT TO THE SESSION
                        Session["currUserObject"] = CUC; 

                        // Only after the login event is logged does the ticket get issued.
                        // SetAuthenticationCookieAndRedirect then leaves the page.
                        Log_LoginEvent(bnum, User, true, "Success");
                        SetAuthenticationCookieAndRedirect(User, false, officeUserRecordNum);
                    }
                    else
                    {
                        //login failed
                        lbl_status.Text = "Username or Password is incorrect.";
                        // A known user with a wrong password gets the same text as an unknown
                        // user.
                        Log_LoginEvent(bnum, User, false, lbl_status.Text);
                    }
                }
                else
                {
                    //no user record, username or password
                    lbl_status.Text = "Username or Password is incorrect.";
                    Log_LoginEvent(bnum, User, false, lbl_status.Text);
                }
            }
            else
            {
                //no sys info found
                lbl_status.Text = "There is no user information in the database. This building may not have been moved up.";
                // This message is shown when the admin info table for the selected building and
                // year has no rows.
                Log_LoginEvent(bnum, User, false, lbl_status.Text);
            }
        }
        catch (Exception ex)
        {
            // Response.Redirect ends the response by raising ThreadAbortException, which is also
            // caught here. The runtime raises it again when this block ends, so the redirects
            // above still take effect.
            Console.WriteLine(ex.Message.ToString());
        }
    }

    /// <summary>
    /// Checks the original password the same way Login_Click does, using the dialog's username and
    /// txt_Orig_Pass. It then checks and stores the trimmed new password and continues down the
    /// same two-factor and sign-in steps. Each outcome message goes to lbl_newstatus.
    /// </summary>
    protected void btn_ChangePassword_Click(object sender, EventArgs e)
    {
        string SQLcmd;
        // This is the name Login_Click copied into the dialog, or the name the user typed when the
        // dialog was opened from the checkbox.
        string User = txt_changeUserName.Text.ToUpper();
        string Pass = txt_Orig_Pass.Text;

        short bnum = Convert.ToInt16(Lic_Specs.GetABuildingSpecsByIndex(ddl_buildings.SelectedIndex).lic_Number);
        string tablebnum = bnum.ToString();
        tablebnum = tablebnum.PadLeft(3, '0');

        try
        {
            string privstable = "privs";

            SQLcmd = "SELECT * FROM " + tablebnum + "_" + SqlTableDefinitions.GetAYearTablename("SysInfo_AdminInfo");
            if (DataAccess.RunSqlQuerywithDataTable(SQLcmd).Rows.Count > 0)
            {
                if (!User.Equals("JMCADMIN"))
                {
                    SQLcmd = "SELECT * FROM " + privstable + " WHERE UPPER(Username) = '" + Common_thread_safe.StringCleaner(User) + "' AND IsNotInUse=0";
                }
                else
                {
                    SQLcmd = "SELECT * FROM " + tablebnum + "_" + SqlTableDefinitions.GetAYearTablename("SysInfo_AdminInfo");
                }

                DataTable privTable = DataAccess.RunSqlQuerywithDataTable(SQLcmd);

                if (privTable.Rows.Count > 0 && User.Length > 0 && Pass.Length > 0)
                {
                    string trstPasswordUPPER = System.Text.Encoding.ASCII.GetString(Security.HashPassword(User, Pass.ToUpper()));
                    string trstPassword = System.Text.Encoding.ASCII.GetString(Security.HashPassword(User, Pass));
                    string makepassword = Security.DateHash(User.ToUpper(), Lic_Specs.GetABuildingSpecsByIndex(ddl_buildings.SelectedIndex).lic_ClientNum);

                    string comparePassword;
                    if (!User.Equals("JMCADMIN"))
                    {
                        comparePassword = privTable.Rows[0]["password"].ToString();
                    }
                    else
                    {
                        comparePassword = privTable.Rows[0]["AdminPassword"].ToString();
                    }

                    // The same four match rules as Login_Click decide whether the original
                    // password is accepted.
                    if (trstPassword.Equals(comparePassword) || trstPasswordUPPER.Equals(comparePassword) || (User.Equals("JMCADMIN") && Pass.Equals(makepassword))|| (User.Equals("JMCADMIN") && Pass.ToUpper().Equals(makepassword)))
                    {

                        //set up user session variables and echo class data
                        string officeUserRecordNum = "";
                        CurrentUserSettings CUC = new CurrentUserSettings();
                        if (!User.Equals("JMCADMIN"))
                        {
                            officeUserRecordNum = privTable.Rows[0]["RecordNum"].ToString();
                            //update the password
                            string passnew = txt_NewPassText1.Text.Trim();
                            
                            // The new password must meet rules record 1 before anything is
                            // written. If it fails, the method returns and the old hash stays in
                            // place.
                            if (Security.ValidatePassword(passnew, 1))
                            {
                                // The hash is written as a hexadecimal binary literal (0x...) on
                                // the user's own privs row.
                                DataAccess.RunNonQueryTransaction("UPDATE " + privstable + " SET Password = 0x" + Security.ByteArrayToHexString(Security.HashPassword(User, passnew)) + " WHERE (RecordNum = " + officeUserRecordNum + ")");
                            }
                            else
                            {
                                lbl_newstatus.Text = "Password does not meet required strength.";
                                return; // We do not want to continue if the password is not in compliance with the App Security settings.
                            }
                            
                            bool stat = false;
                            stat = CUC.LoadNewUser(Convert.ToInt32(officeUserRecordNum), Convert.ToInt16(ddl_schoolyear.SelectedValue));

                            if (!stat)
                            {
                                ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "cannotestablishUserScript", "<script language='javascript'>alert('Unable to create new user session please login again.'); </script>", false);
                                HttpContext.Current.Response.Redirect("~/Login.aspx");
                            }
                        }
                        else
                        {
                            officeUserRecordNum = "-1";
                            //update the password
                            string passnew = txt_NewPassText1.Text.Trim();
                            
                            if (Security.ValidatePassword(passnew, 1))
                            {
                                // The admin's new hash goes into AdminPassword of the
                                // year-and-building admin info table. The statement has no row
                                // filter, so it sets the column on every row of that table.
                                DataAccess.RunNonQueryTransaction("UPDATE " + SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_AdminInfo") + " SET AdminPassword = 0x" + Security.ByteArrayToHexString(Security.HashPassword(User, passnew)));
                            }
                            else
                            {
                                lbl_newstatus.Text = "Password does not meet required strength.";
                                return; // We do not want to continue if the password is not in compliance with the App Security settings.
                            }
                            
                            bool stat = false;
                            stat = CUC.LoadNewUser(Convert.ToInt32(officeUserRecordNum), Convert.ToInt16(ddl_schoolyear.SelectedValue));

                            if (!stat)
                            {
                                ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "cannotestablishUserScript", "<script language='javascript'>alert('Unable to create new user session please login again.'); </script>", false);
                                HttpContext.Current.Response.Redirect("~/Login.aspx");
                            }
                        }

                        string emailAddress = "";
                        string user2FA_cookie_val = "";
                        string user2FA_cookie_expires = "";
                        // Unlike Login_Click, this path does not copy the two-factor flag into the
                        // session.
                        bool is2FactorAuthentication = Convert.ToBoolean(DataAccess.RunSqlQuerywithDataTable("SELECT IsTwoFactorAuthentication FROM " + SqlTableDefinitions_Thread_Safe.Table_sysinfo_admininfo).Rows[0]["IsTwoFactorAuthentication"]);
                        if (is2FactorAuthentication && !User.Equals("JMCADMIN"))
                        {
                            emailAddress = privTable.Rows[0]["EmailAddress"].ToString();
                            user2FA_cookie_val = privTable.Rows[0]["2FA_CookieValue"].ToString();
                            user2FA_cookie_expires = privTable.Rows[0]["2FA_CookieExpirationDate"].ToString();
                            string userCookieValue = "";

                            //  Get the User 2FA cookie
                            if (Request.Cookies["Office_TwoFactorAuthentication_Cookie"] != null)
                            {
                                DateTime cookieExpires = Convert.ToDateTime(Common_thread_safe.ReformatDateForMySQL(user2FA_cookie_expires));
                                DateTime now = DateTime.Now;
                                if (cookieExpires.ToUniversalTime() > now.ToUniversalTime())
                                {
                                    userCookieValue = Request.Cookies["Office_TwoFactorAuthentication_Cookie"].Value;
                                }
                            }


                            // Same new-passcode steps as in Login_Click: a new 24-byte token is
                            // stored, emailed, and the page redirects to the passcode page.
                            if (userCookieValue == "" || userCookieValue != user2FA_cookie_val)
                            {
                                // 2FACOOKIE NOT EXIST OR INVALID
                                string guid2FA = "";
                                byte[] DateTimePart = BitConverter.GetBytes(DateTime.Now.ToBinary());
                                byte[] GuidPart = Guid.NewGuid().ToByteArray();
                                guid2FA = Convert.ToBase64String(DateTimePart.Concat(GuidPart).ToArray());

                                DataAccess.RunNonQueryTransaction("UPDATE " + privstable + " SET 2FA_PasswordCode = '" + guid2FA + "' WHERE RecordNum = " + officeUserRecordNum + ";");
                                if (Send2FAEmail(Convert.ToInt32(officeUserRecordNum), ddl_schoolyear.SelectedValue, ddl_buildings.SelectedIndex, guid2FA, emailAddress))
                                {
                                    Response.Redirect("~/TwoFactorAuthentication.aspx?SchoolYearSelected=" + ddl_schoolyear.SelectedValue + "&BuildingIndexSelected=" + ddl_buildings.SelectedIndex.ToString());
                                }
                                return;
                            }
                        }

                        // SETUP THE INITIAL SCHOOLYEAR AND BUILDING SELECTION
                        HttpCookie yearCookie = new HttpCookie("Default_Office_School_Year_Cookie");
                        // From here on the steps match the end of Login_Click, so a password
                        // change that needs no passcode signs the user in directly.
                        yearCookie.Value = ddl_schoolyear.SelectedValue;
                        yearCookie.Expires = DateTime.Now.AddYears(1);
                        Response.SetCookie(yearCookie);

                        //SET UP THE INITIAL BUILDING
                        HttpCookie useridentential = new HttpCookie("Default_Office_Building_cookie");
                        useridentential.Value = ddl_buildings.SelectedIndex.ToString();
                        useridentential.Expires = DateTime.Now.AddYears(1);
                        Response.SetCookie(useridentential);
                        Session["buildingIndex"] = (short)ddl_buildings.SelectedIndex;

                        // ADD THE OBJECT TO THE SESSION
                        Session["currUserObject"] = CUC;

                        Log_LoginEvent(bnum, User, true, "Success");
                        SetAuthenticationCookieAndRedirect(User, false, officeUserRecordNum);
                    }
                    else
                    {
                        //login failed
                        lbl_newstatus.Text = "Username or Password is incorrect.";
                        Log_LoginEvent(bnum, User, false, lbl_newstatus.Text);
                    }
                }
                else
                {
                    //no user record, username or password
                    lbl_newstatus.Text = "Username or Password is incorrect.";
                    Log_LoginEvent(bnum, User, false, lbl_newstatus.Text);
                }
            }
            else
            {
                //no sys info found
                lbl_newstatus.Text = "There is no user information in the database. This building may not have been moved up.";
                Log_LoginEvent(bnum, User, false, lbl_newstatus.Text);
            }
        }
        catch (Exception ex)
        {
            Console.WriteLine(ex.Message.ToString());
        }
    }

    /// <summary>
    /// Records one login attempt under settings id 1. The caller's IP is passed through
    /// StringCleaner, and the browser is logged as "Chrome" whenever the user agent contains that
    /// word; otherwise the name from the browser capabilities is used.
    /// </summary>
    private void Log_LoginEvent(Int16 buildingNum, string UserName, bool isLoggedIn, string status)
    {
        string userip = Common_thread_safe.StringCleaner(HttpContext.Current.Request.UserHostAddress.ToString());
        string browser_type = (HttpContext.Current.Request.UserAgent.ToString().Contains("Chrome")) ? "Chrome" : HttpContext.Current.Request.Browser.Browser.ToString();
        Security.Log_LoginEvent(1, buildingNum, userip, UserName, browser_type, isLoggedIn, status);
    }

    /// <summary>
    /// Opens the password dialog on the user's own request: the username label and box stay visible
    /// so a name can be typed. The checkbox is cleared so that checking it again raises this event
    /// again.
    /// </summary>
    protected void cb_change_password_CheckedChanged(object sender, EventArgs e)
    {
        lbl_changeUsername.Visible = true;
        // The style attribute set here replaces the "display:none" that Login_Click may have
        // added.
        txt_changeUserName.Attributes.Add("style", "disply:block");
        hdn_schoolYear.Value = ddl_schoolyear.SelectedValue;
        ScriptManager.RegisterStartupScript(this, this.GetType(), "RequirePasswordChangeScript", "ShowChangePassRequired();", true);
        lbl_passwordMessage1.Visible = false;
        cb_change_password.Checked = false;
        update_panel_require_Password.Update();
    }

    /// <summary>
    /// A new year can have a different building list, so the session specs are reloaded first and
    /// the building list is rebuilt. It then uses the same index rules as Page_Load, saves the year
    /// cookie, and refreshes the client number.
    /// </summary>
    protected void ddl_schoolyear_SelectedIndexChanged(object sender, EventArgs e)
    {
        Lic_Specs.SetSessionSchoolSpecsForYear(Convert.ToInt16(ddl_schoolyear.SelectedValue));

        ChangeSchoolYearDropdownColor(Convert.ToInt16(ddl_schoolyear.SelectedValue));

        // The old items are cleared so the list does not keep buildings from the previous year.
        ddl_buildings.Items.Clear();
        short numOfZENRETIX_Buildings = (short)HttpContext.Current.Session["numOfZENRETIX_Buildings"];

        for (short i = 0; i < numOfZENRETIX_Buildings; i++)
        {
            ddl_buildings.Items.Add(Lic_Specs.GetABuildingSpecsByIndex(i).lic_Name);
        }

        if (Convert.ToInt16(Session["buildingIndex"]) >= numOfZENRETIX_Buildings) // this happens then user clicks back on the browser after login to this page.
        {
            Session["buildingIndex"] = 1;
        }

        ddl_buildings.SelectedIndex = Convert.ToInt16(Session["buildingIndex"]);
        // Unlike Page_Load, this does not skip an empty cookie value before converting it.
        if (Request.Cookies["Default_Office_Building_cookie"] != null)
        {
            if (Convert.ToInt16(Request.Cookies["Default_Office_Building_cookie"].Value) >= numOfZENRETIX_Buildings)
            {
                ddl_buildings.SelectedIndex = 1;
            }
            else
            {
                ddl_buildings.SelectedIndex = Convert.ToInt16(Request.Cookies["Default_Office_Building_cookie"].Value);
            }

            Session["buildingIndex"] = (short)ddl_buildings.SelectedIndex;
        }

        HttpCookie yearCookie = new HttpCookie("Default_Office_School_Year_Cookie");
        yearCookie.Value = ddl_schoolyear.SelectedValue;
        yearCookie.Expires = DateTime.Now.AddYears(1);
        // The year is saved as soon as it is picked, even though no login has happened yet.
        Response.SetCookie(yearCookie);
        lbl_clientNum.Text = "Client #: " + (Lic_Specs.GetABuildingSpecsByIndex(ddl_buildings.SelectedIndex).lic_ClientNum).ToString();

    }

    protected void ddl_buildings_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Keeps the session index in step with the dropdown, because the click handlers and
        // SetSessionSchoolSpecsForYear recovery read the selection from here.
        Session["buildingIndex"] = (short)ddl_buildings.SelectedIndex;
        lbl_clientNum.Text = "Client #: " + (Lic_Specs.GetABuildingSpecsByIndex(ddl_buildings.SelectedIndex).lic_ClientNum).ToString();
    }

    /// <summary>
    /// Builds the standard forms cookie, decrypts it to copy its fields, and re-creates the ticket
    /// with the user record number as its user data. The admin gets "-1". The ticket is encrypted
    /// again before it is sent, and the redirect goes to the return URL from the query string or to
    /// the configured default page.
    /// </summary>
    protected void SetAuthenticationCookieAndRedirect(string username, Boolean createPersistentCookie, string officeUserRecordNum)
    {
        string login_record_num = officeUserRecordNum;   //Login Record Num is the same as the UserID

        // This only builds the cookie; it is not sent until it is added to Response.Cookies below.
        HttpCookie authCookie = System.Web.Security.FormsAuthentication.GetAuthCookie(username, createPersistentCookie);

        System.Web.Security.FormsAuthenticationTicket ticket = System.Web.Security.FormsAuthentication.Decrypt(authCookie.Value);
        System.Web.Security.FormsAuthenticationTicket new_Ticket = new System.Web.Security.FormsAuthenticationTicket(
               ticket.Version, ticket.Name, ticket.IssueDate, ticket.Expiration, ticket.IsPersistent, login_record_num);

        // Update Authentication Ticket.                       
        authCookie.Value = System.Web.Security.FormsAuthentication.Encrypt(new_Ticket);
        
        // Add the Authentication Cookie to the response cookies
        Response.Cookies.Add(authCookie);

        // Read the Authentication Ticket and redirect
        string redirectUrl = System.Web.Security.FormsAuthentication.GetRedirectUrl(username, createPersistentCookie);
        Response.Redirect(redirectUrl);
    }

    /// <summary>
    /// Emails the first six characters of the token as the passcode, with a link to the passcode
    /// page that carries the year, the building index and the URL-encoded passcode. It returns true
    /// unless a send fails in a way handled below.
    /// </summary>
    protected bool Send2FAEmail(Int32 user_record_number, string schoolyear, Int32 buildingIndex, string token, string user_email)
    {
        string normalPassCode = token.Substring(0, 6);
        bool d = false;
        string from_email_address = "";

        string sysinfo_admin_table = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_AdminInfo");
        System.Net.Mail.SmtpClient SmtpServer = Common.New_SmtpClient_AllowZenretixSendFromNoReply();

        DataTable settings = DataAccess.RunSqlQuerywithDataTable("SELECT SendFromEmailAddress FROM " + sysinfo_admin_table + ";");
        // The sender address comes from the building's admin info when that value is a valid
        // address; otherwise a fixed no-reply sender is used.
        if (Common_thread_safe.IsValidEmailAddress(settings.Rows[0]["SendFromEmailAddress"].ToString()))
        {
            from_email_address = settings.Rows[0]["SendFromEmailAddress"].ToString();
        }
        else
        {
            from_email_address = "noreply@school-office.example";
        }

        string eMessgaeUrl = "";

        if (Request.Url.IsDefaultPort)
        {
            eMessgaeUrl = Request.Url.Scheme.ToString() + "://" + Request.Url.Host.ToString() + "/ZENRETIX/TwoFactorAuthentication.aspx?SchoolYearSelected=" + schoolyear + "&BuildingIndexSelected=" + buildingIndex.ToString()  + "&Passcode=" + SafeBase64UrlEncoder.EncodeBase64Url(normalPassCode);
        }
        else
        {
            if (Request.Url.Host.ToString().Contains("localhost"))
            {
                eMessgaeUrl = Request.Url.Scheme.ToString() + "://" + Request.Url.Host.ToString() + ":" + Request.Url.Port.ToString() + "/TwoFactorAuthentication.aspx?SchoolYearSelected=" + schoolyear + "&BuildingIndexSelected=" + buildingIndex.ToString() + "&Passcode=" + SafeBase64UrlEncoder.EncodeBase64Url(normalPassCode);
            }
            else
            {
                eMessgaeUrl = Request.Url.Scheme.ToString() + "://" + Request.Url.Host.ToString() + ":" + Request.Url.Port.ToString() + "/ZENRETIX/TwoFactorAuthentication.aspx?SchoolYearSelected=" + schoolyear + "&BuildingIndexSelected=" + buildingIndex.ToString() + "&Passcode=" + SafeBase64UrlEncoder.EncodeBase64Url(normalPassCode);
            }
        }


        // Instantiate a new instance of MailMessage
        System.Net.Mail.MailMessage mail = new System.Net.Mail.MailMessage();
        // Set the sender address of the mail message
        mail.From = new System.Net.Mail.MailAddress(from_email_address);
        // Replies go to the same address as the sender.
        mail.ReplyToList.Add(from_email_address);
        // Set the recepient address of the mail message
        mail.To.Add(user_email);
        // Set the subject of the mail message
        mail.Subject = "zenretix Office Two-Factor Authentication Notice";

        // Set the body of the mail message
        mail.Body = "<p>Your school district requires Two-Factor Authentication, which will require you to enter a passcode to gain access to zenretix Office." + "<p>The passcode is:  <a href='" + eMessgaeUrl + "'>" + normalPassCode + "</a><p>" + "<p><em>Note: This passcode expires in 20 minutes.</em></p>" + "<br> Please do not reply to this message. Replies to this message are routed to an unmonitored mailbox. If you have questions please contact your zenretix administrator." + "<br> ";

        // Set the format of the mail message body as HTML
        mail.IsBodyHtml = true;
        // Set the priority of the mail message to normal
        mail.Priority = System.Net.Mail.MailPriority.Normal;
        //send the mail
        d = true;
        // The result is set to true before sending; only the failure branches below set it back to
        // false.
        try
        {
            SmtpServer.Send(mail);
        }
        catch (System.Net.Mail.SmtpFailedRecipientsException ex)
        {
            // Each failed recipient is checked in turn. A busy or unavailable mailbox leads to a
            // 3-second wait and another send of the whole message. Any other status marks the send
            // as failed.
            for (int i = 0; i < ex.InnerExceptions.Length; i++)
            {
                System.Net.Mail.SmtpStatusCode status = ex.InnerExceptions[i].StatusCode;
                if (status == System.Net.Mail.SmtpStatusCode.MailboxBusy ||
                    status == System.Net.Mail.SmtpStatusCode.MailboxUnavailable)
                {
                    Console.WriteLine("Delivery failed - retrying in 3 seconds.");
                    Thread.Sleep(3000);
                    SmtpServer.Send(mail);
                }
                else
                {
                    Console.WriteLine("Failed to deliver message to {0}",
                        ex.InnerExceptions[i].FailedRecipient);

                    d = false;
                }
            }
        }
        catch (Exception e)
        {
            string emessage = e.Message;

            // An exception whose message contains "Sender already specified" leads to a 1-second
            // wait and one more send, with the result left true. Any other exception marks the
            // send as failed. In both cases the exception text is shown in lbl_status.
            if (emessage.Contains("Sender already specified"))
            {
                Thread.Sleep(1000);
                SmtpServer.Send(mail);
            }
            else
            {
                d = false;
            }
            lbl_status.Text = "Email Passcode Failed:  " + emessage;
        }


        // Login_Click and btn_ChangePassword_Click redirect to the passcode page only when this is
        // true.
        return d;
    }
}
