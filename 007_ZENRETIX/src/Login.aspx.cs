/*
 * Runs the point-of-sale sign-in page. On first load it works out the current school year from
 * today's month, fills the year and building dropdowns from Lic_Specs data, and hides the form
 * when no data exists for that year. Login_Click and btn_ChangePassword_Click follow the same
 * path: throttle check, user row lookup, hash comparison, loading a CurrentUserSettings object,
 * then a forced password change, a two-factor email and redirect, or default cookies plus a
 * forms-authentication ticket. Session entries buildingIndex, numOfZENRETIX_Buildings and
 * currUserObject carry state between requests. In every handler, the year's specs are loaded
 * through Lic_Specs before any building is read by index.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using PrireTia;
using System.Net.Mail;
using GalmeNia;
using Telerik.Web.UI;
using System.Text;
using System.Web.Security.AntiXss;
using LoginSecurity;



public partial class Login : System.Web.UI.Page
{
    private const bool USE_SECURITY = true;

    protected void Page_Load(object sender, EventArgs e)
    {

        // First load only: build both dropdowns and the page state from scratch. Postbacks skip
        // this block so the user's dropdown choices survive through view state.
        if (!this.Page.IsPostBack)
        {

            MySql.Data.MySqlClient.MySqlConnection Conn = new MySql.Data.MySqlClient.MySqlConnection(TelmeLio.DataAccess.ConnectionString());
            // Reads the preference with a default of "false", so the previous school year is
            // offered only when the preference is explicitly on.
            bool school_years_allowed_SO_transactions = Convert.ToBoolean( GalmeNia.Common_thread_safe.LoadKeyValueFromPreference(0, -1, "allow_lunch_transactions_prior_year", "false", Conn));
            int autoLogCurYear = 0;
            // A school year starts in July. Months 1 to 6 belong to the school year that began in
            // the previous calendar year; months 7 to 12 start a new one. For example, month 3 of
            // year N gives N-1, and the list item reads "(N-1)-N".
            if (DateTime.Now.Date.Month < 7)
            {
                autoLogCurYear = DateTime.Now.Date.Year - 1;
            }
            else
            {
                autoLogCurYear = DateTime.Now.Date.Year;
            }
            bool hasCurrentYear = false;
            // The current year goes into the list only when its data exists. hasCurrentYear later
            // decides whether any login controls are shown at all.
            if (SqlGenericFunctions.DoesSchoolYearDataExist(Convert.ToInt16(autoLogCurYear)))
            {
                ddl_schoolyear.Items.Add(new ListItem(autoLogCurYear.ToString() + "-" + (autoLogCurYear + 1).ToString(), autoLogCurYear.ToString()));
                hasCurrentYear = true;
                // With only one year in the list there is nothing to choose, so the dropdown stays
                // disabled unless the prior-year branch below adds a second item.
                ddl_schoolyear.Enabled = false;
            }
            //Add Previous year and Enable year selection drop down list
            if (school_years_allowed_SO_transactions)
            {
                // The previous year is appended after the current one, so the current year remains
                // the first item.
                Int32 prev_year = autoLogCurYear - 1;
                if (SqlGenericFunctions.DoesSchoolYearDataExist(Convert.ToInt16(prev_year)))
                {
                    ddl_schoolyear.Items.Add(new ListItem(prev_year.ToString() + "-" + (prev_year + 1).ToString(), prev_year.ToString()));
                    // Enabling the dropdown here lets the user switch to the prior year. Selecting
                    // it posts back to ddl_schoolyear_SelectedIndexChanged.
                    ddl_schoolyear.Enabled = true;
                }
            }

            // Without current-year data, the login form stays hidden even if a prior-year item was
            // added above.
            if (hasCurrentYear)
            {
                // The year's specs must be loaded through Lic_Specs before the building loop
                // below, because GetABuildingSpecsByIndex reads the buildings of the selected
                // year.
                ddl_schoolyear.SelectedValue = Convert.ToString(autoLogCurYear);
                ddl_schoolyear.BackColor = System.Drawing.ColorTranslator.FromHtml(GetYearColor(Convert.ToInt16(ddl_schoolyear.SelectedValue)));
                Lic_Specs.SetSessionSchoolSpecsForYear(Convert.ToInt16(ddl_schoolyear.SelectedValue));
                ChangeSchoolYearDropdownColor(Convert.ToInt16(ddl_schoolyear.SelectedValue));

                //Populate building dropdown based on given build count in web config
                Int16 numOfZenretixBuildings = (Int16)System.Web.HttpContext.Current.Session["numOfZENRETIX_Buildings"];

                // Adds one list item per building, in index order, so a building's dropdown index
                // is the same index passed to GetABuildingSpecsByIndex.
                for (Int16 i = 0; i < numOfZenretixBuildings; i++)
                {
                    ddl_buildings.Items.Add(Lic_Specs.GetABuildingSpecsByIndex(i).lic_Name);
                }

                //Reset sessions and cookies to avoid index out of range errors
                if (Convert.ToInt16(Session["buildingIndex"]) >= numOfZenretixBuildings)
                {
                    // A stored index past the end of the list is replaced by 1. For example, with
                    // 3 buildings a stored index of 4 becomes 1, which keeps the SelectedIndex
                    // assignment in range.
                    Session["buildingIndex"] = 1;
                }

                // Convert.ToInt16 turns a missing session entry (null) into 0, so a fresh session
                // selects the first building.
                ddl_buildings.SelectedIndex = Convert.ToInt16(Session["buildingIndex"]);

                // A saved default-building cookie takes precedence over the session value.
                // Out-of-range cookie values fall back to index 1, and the final choice is written
                // back to the session.
                if (Request.Cookies["Default_POS_Building_cookie"] != null)
                {
                    if (Convert.ToInt16(Request.Cookies["Default_POS_Building_cookie"].Value) >= numOfZenretixBuildings)
                    {
                        ddl_buildings.SelectedIndex = 1;
                    }
                    else
                    {
                        ddl_buildings.SelectedIndex = Convert.ToInt16(Request.Cookies["Default_POS_Building_cookie"].Value);
                    }
                    Session["buildingIndex"] = Convert.ToInt16(ddl_buildings.SelectedIndex);
                }

                // Shows or hides the credential fields according to whether the chosen building is
                // licensed for the lunch module.
                Check_Lunch_Lic_Specs(ddl_buildings.SelectedIndex);

                // The client number shown here is the same value later passed to Security.DateHash
                // during login.
                lbl_clientNum.Text = "Client #: " + Lic_Specs.GetABuildingSpecsByIndex(ddl_buildings.SelectedIndex).lic_ClientNum.ToString();
                txt_username.Focus();

                LoadAppSecuritySettings();//We should only need to load these settings when the website first loads

            }
            else
            {
                //year is prohibited hide login capability
                lbl_schoolyear.Style.Add("display", "none");
                // Hides every input and button, so no login or password change can be started
                // until the new school year's data exists.
                ddl_schoolyear.Style.Add("display", "none");
                lbl_school.Style.Add("display", "none");
                ddl_buildings.Style.Add("display", "none");
                lbl_username.Style.Add("display", "none");
                txt_username.Style.Add("display", "none");
                lbl_password.Style.Add("display", "none");
                txt_password.Style.Add("display", "none");
                cb_change_password.Style.Add("display", "none");
                Login_Button1.Style.Add("display", "none");
                // Announces the next school year. For example, when autoLogCurYear is N, the text
                // reads "(N+1)-(N+2)".
                lbl_status.Text = "The Web Point of Sale will be available on July 1 for the " + (autoLogCurYear + 1).ToString() + "-" + (autoLogCurYear + 2).ToString() + " school year.";

            }
            //Display Build Date
            lbl_BuildDate.Text = "Build Date: " + Application["BuildDate"].ToString() + " ";
        }
        else
        {
            // On postback, a session that has lost its specs is reloaded from the dropdown values
            // carried in view state. This lets the click handlers resolve buildings by index.
            if (Session["Specs"] == null)
            {
                // Specs are reloaded first, and the building index is saved next, so later lookups
                // use the year that is currently selected.
                Lic_Specs.SetSessionSchoolSpecsForYear(Convert.ToInt16(ddl_schoolyear.SelectedValue));
                Session["buildingIndex"] = Convert.ToInt16(ddl_buildings.SelectedIndex);
            }

        }
    }

    /// <summary>
    /// Copies the password strength settings into hidden fields and fills the bullet list shown
    /// beside the change-password form.
    /// </summary>
    protected void LoadAppSecuritySettings()
    {
        AppSecuritySettings settings;
        // The argument 1 is the same value passed to Security.ValidatePassword in the login
        // handlers, so the rules shown here match the rules enforced there.
        settings = Security.LoadAppSecuritySettings(1);

        // The hidden fields carry the minimum counts as plain numeric text on the rendered page.
        hdn_MinPasswordLength.Value = settings.MinPasswordLength.ToString();
        hdn_MinSymbolCharacters.Value = settings.MinSymbolCharacters.ToString();
        hdn_MinimumNumericCharacters.Value = settings.MinNumericCharacters.ToString();
        hdn_MinimumLowerCaseCharacters.Value = settings.MinLowerCaseCharacters.ToString();
        hdn_MinimumUpperCaseCharacters.Value = settings.MinUpperCaseCharacters.ToString();

        // The length rule is always shown. Each character-class rule below is shown only when its
        // minimum is above zero.
        lbl_change_passwordLengthMessage.Text = "&#9679 Minimum " + settings.MinPasswordLength.ToString() + " characters in length";

        // Turns true when at least one character-class minimum is above zero. It controls the
        // heading over those extra rules.
        bool hasExtras = false;

        // A minimum of 0 hides the matching label instead of showing a "0 characters" rule. The
        // same applies to the three checks that follow.
        if (settings.MinLowerCaseCharacters > 0)
        {
            lbl_change_passwordLowerMessage.Text = "- " + settings.MinLowerCaseCharacters.ToString() + " Lowercase Characters";
            hasExtras = true;
        }
        else
        {
            lbl_change_passwordLowerMessage.Visible = false;
        }

        if (settings.MinUpperCaseCharacters > 0)
        {
            lbl_change_passwordUpperMessage.Text = "- " + settings.MinUpperCaseCharacters.ToString() + " Uppercase Characters";
            hasExtras = true;
        }
        else
        {
            lbl_change_passwordUpperMessage.Visible = false;
        }

        if (settings.MinNumericCharacters > 0)
        {
            lbl_change_passwordNumbersMessage.Text = "- " + settings.MinNumericCharacters.ToString() + " Numeric Characters";
            hasExtras = true;
        }
        else
        {
            lbl_change_passwordNumbersMessage.Visible = false;
        }

        if (settings.MinSymbolCharacters > 0)
        {
            lbl_change_passwordSymbolMessage.Text = "- " + settings.MinSymbolCharacters.ToString() + " Symbol Characters";
            hasExtras = true;
        }
        else
        {
            lbl_change_passwordSymbolMessage.Visible = false;
        }

        // The extra-rules heading is visible only when at least one of the four rule labels above
        // is shown.
        if (hasExtras)
        {
            lbl_change_passwordExtraMessage.Visible = true;
        }
        else
        {
            lbl_change_passwordExtraMessage.Visible = false;
        }
    }

    /// <summary>
    /// Colors the dropdown itself for the selected year, then gives each list item its own
    /// background so the choices stay distinguishable when the list is open.
    /// </summary>
    protected void ChangeSchoolYearDropdownColor(Int16 school_year)
    {
        ddl_schoolyear.BackColor = System.Drawing.ColorTranslator.FromHtml(GetYearColor(school_year));
        foreach (ListItem li in ddl_schoolyear.Items)
        {
            // Each item's value is the start year as text. Convert.ToInt16 relies on the values
            // written in Page_Load.
            Int16 curr_year = Convert.ToInt16(li.Value);

            // Only items for 2009 through 2016 get an inline style. Items for other years get no
            // style attribute, even though GetYearColor also maps 2017 and 2018.
            switch (curr_year)
            {

                case 2009:
                    li.Attributes.Add("style", "background-color:" + GetYearColor(curr_year));
                    break;
                case 2010:
                    li.Attributes.Add("style", "background-color:" + GetYearColor(curr_year));
                    break;
                case 2011:
                    li.Attributes.Add("style", "background-color:" + GetYearColor(curr_year));
                    break;
                case 2012:
                    li.Attributes.Add("style", "background-color:" + GetYearColor(curr_year));
                    break;
                case 2013:
                    li.Attributes.Add("style", "background-color:" + GetYearColor(curr_year));
                    break;
                case 2014:
                    li.Attributes.Add("style", "background-color:" + GetYearColor(curr_year));
                    break;
                case 2015:
                    li.Attributes.Add("style", "background-color:" + GetYearColor(curr_year));
                    break;
                case 2016:
                    li.Attributes.Add("style", "background-color:" + GetYearColor(curr_year));
                    break;
            }
        }
    }

    /// <summary>
    /// Maps a school start year to an HTML hex color string that ColorTranslator.FromHtml and
    /// inline CSS can both read. Any unlisted year gets the default entry.
    /// </summary>
    protected string GetYearColor(Int16 school_year)
    {
        //Years can be continued here as long as this conversion program is in use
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
            // Years outside 2009 to 2018 all share this value, so their dropdown looks the same
            // for each of them.
            default:
                return "#FFFFFF";
        }
    }

    /// <summary>
    /// Authenticates a user against the selected building and year. Depending on the result, it
    /// sends the user to a forced password change, to two-factor verification, or through forms
    /// authentication to the app.
    /// </summary>
    protected void Login_Click(object sender, EventArgs e)
    {
        string username;
        string password;
        // The username is uppercased so it matches UPPER(`Username`) in the lookup and the
        // "JMCADMIN" comparisons. The password keeps its case because it is hashed both as typed
        // and uppercased.
        username = txt_username.Text.ToUpper();
        password = txt_password.Text;
        // The building number comes from the selected dropdown index, so Page_Load or the postback
        // branch must have loaded specs for the current year.
        Int16 lic_BuildingNum = Convert.ToInt16(Lic_Specs.GetABuildingSpecsByIndex(ddl_buildings.SelectedIndex).lic_Number);

        try
        {

            // The throttle check runs before any database work. A refused attempt is logged as
            // "Throttled", and the message comes from Security.
            LoginThrottleResult throttle = Security.CheckLoginThrottle(5, Request.UserHostAddress, username);
            if (!throttle.Allowed)
            {
                lbl_status.Text = throttle.Message;
                Log_LoginEvent(lic_BuildingNum, username, false, "Throttled");
                return;
            }

            // The year-and-building admininfo table acts as a presence check: no rows means this
            // building has no user data for the chosen year.
            string getAdminpw_Str = SqlTableDefinitions.GetYearAndBuildingNumTablename(SqlTableDefinitions.Table_sysinfo_admininfo, lic_BuildingNum); ;
            string getPW_Str = "";
            getAdminpw_Str = "SELECT * FROM " + getAdminpw_Str; ;
            System.Data.DataTable dtAdmPW = TelmeLio.DataAccess.RunSqlQuerywithDataTable(getAdminpw_Str);

            string table_privs = SqlTableDefinitions_Thread_Safe.Table_privs;
            // Every failure branch below sets lbl_status and logs the attempt with the building
            // number and uppercased username.
            if (dtAdmPW.Rows.Count > 0)//This means there is some user data in the database
            {
                //Set the query string based on username entered
                if (!username.Equals("JMCADMIN"))
                {
                    // Ordinary users are looked up in the privs table by uppercased username. The
                    // "JMCADMIN" username instead reads the building's admininfo table.
                    getPW_Str = "SELECT * FROM " + table_privs + " WHERE UPPER(`Username`) = '" + Common_thread_safe.StringCleaner(username) + "'";
                }
                else
                {
                    getPW_Str = "SELECT * FROM " + SqlTableDefinitions.GetYearAndBuildingNumTablename(SqlTableDefinitions.Table_sysinfo_admininfo, lic_BuildingNum);
                }
                System.Data.DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(getPW_Str);//get user data to ensure that there is a user with that name.
                // A row must exist and both fields must be non-empty. Only the first returned row
                // is used for the comparison.
                if (dt.Rows.Count > 0 && username.Length > 0 && password.Length > 0)
                {
                    //Existing User Section

                    byte[] upper_hashedBytes_Password = Security.HashPassword(username, password.ToUpper());
                    // The hash bytes are turned into ASCII text so they can be compared with the
                    // string form of the stored password column.
                    String upper_hashedPassword = ASCIIEncoding.ASCII.GetString(upper_hashedBytes_Password);

                    // The second hash uses the password exactly as typed. Either form may match
                    // the stored value.
                    byte[] hashedBytes_Password = Security.HashPassword(username, password);
                    String hashedPassword = ASCIIEncoding.ASCII.GetString(hashedBytes_Password);

                    // condi is derived from the username and the building's client number. It is
                    // accepted as a password only for the "JMCADMIN" username.
                    string condi = Security.DateHash(username, Lic_Specs.GetABuildingSpecsByIndex(ddl_buildings.SelectedIndex).lic_ClientNum);

                    if (!username.Equals("JMCADMIN"))
                    {
                        // Ordinary users are checked against the password column; "JMCADMIN" is
                        // checked against AdminPassword.
                        getPW_Str = dt.Rows[0]["password"].ToString();
                    }
                    else
                    {
                        getPW_Str = dt.Rows[0]["AdminPassword"].ToString();

                    }

                    // && binds tighter than ||. Login succeeds when the typed hash matches, when
                    // the uppercased hash matches, or when the username is "JMCADMIN" and the
                    // password equals condi in either case.
                    if (hashedPassword.Equals(getPW_Str) || upper_hashedPassword.Equals(getPW_Str) || username.Equals("JMCADMIN") && (password.Equals(condi) || password.ToUpper().Equals(condi)))
                    {
                        String recordNumber = "";
                        CurrentUserSettings currUserObject = new CurrentUserSettings();

                        if (!username.Equals("JMCADMIN"))
                        {
                            // RecordNum identifies the user in privs. It is later used for the 2FA
                            // updates and is placed in the forms ticket.
                            recordNumber = dt.Rows[0]["RecordNum"].ToString();

                            // Loads the user's settings for the selected year. On failure,
                            // Response.Redirect with one argument ends the response, so no login
                            // steps below run.
                            if (!currUserObject.LoadNewUser(Convert.ToInt32(recordNumber), Convert.ToInt16(ddl_schoolyear.SelectedValue)))//Switch to new user in case of user change
                            {
                                ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "cannotestablishUserScript", "<script language='javascript'>alert('Unable to create new user session please login again.'); </script>", false);
                                HttpContext.Current.Response.Redirect("~/Login.aspx");
                            }
                        }
                        else
                        {
                            // "JMCADMIN" has no privs row, so -1 stands in as its record number
                            // for LoadNewUser and for the authentication ticket.
                            recordNumber = "-1";
                            if (!currUserObject.LoadNewUser(Convert.ToInt32(recordNumber), Convert.ToInt16(ddl_schoolyear.SelectedValue)))//Switch to new user in case of user change
                            {
                                ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "cannotestablishUserScript", "<script language='javascript'>alert('Unable to create new user session please login again.'); </script>", false);
                                HttpContext.Current.Response.Redirect("~/Login.aspx");
                            }
                        }
                        // Only users whose WebPOSPriv equals 1 may continue; every other value
                        // falls through to the "not Authorized" message.
                        if (currUserObject.WebPOSPriv == 1)
                        {
                            // A password change is forced when the stored value matched only the
                            // uppercased hash, or when the typed password fails the current rules.
                            // The only exemption is "JMCADMIN" entering condi.
                            if ((!username.Equals("JMCADMIN") || !password.ToUpper().Equals(condi)) && (!hashedPassword.Equals(getPW_Str) && upper_hashedPassword.Equals(getPW_Str) || !Security.ValidatePassword(password, 1)))
                            {
                                ((RadInputControl)txt_changeUserName).Text = username;
                                // Passes the selected year to the change-password dialog. The
                                // username is prefilled into a field hidden by the style set
                                // below.
                                hdn_schoolYear.Value = ddl_schoolyear.SelectedValue;
                                lbl_changeUsername.Visible = false;
                                lbl_passwordMessage1.Visible = true;
                                txt_changeUserName.Attributes.Add("style", "display:none");

                                // The update panel is refreshed and the client script opens the
                                // change dialog. The return then leaves the user signed out until
                                // btn_ChangePassword_Click succeeds.
                                update_panel_require_Password.Update();
                                ScriptManager.RegisterStartupScript(this, this.GetType(), "RequirePasswordChangeScript", "ShowChangePassRequired();", true);

                                return;
                            }

                            string user_email = "";
                            string twoFAToken = "";
                            // The two-factor switch is read from the first row of the admininfo
                            // table. "JMCADMIN" is never sent through two-factor verification.
                            System.Data.DataTable PrefTable_dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT IsTwoFactorAuthentication FROM " + SqlTableDefinitions_Thread_Safe.Table_sysinfo_admininfo + ";");
                            if (Convert.ToBoolean(PrefTable_dt.Rows[0]["IsTwoFactorAuthentication"]) && !username.Equals("JMCADMIN"))
                            {

                                user_email = dt.Rows[0]["EmailAddress"].ToString();
                                // 2FA_CookieValue holds the token of a remembered device. It is
                                // compared with the browser's
                                // Office_TwoFactorAuthentication_Cookie below.
                                twoFAToken = dt.Rows[0]["2FA_CookieValue"].ToString();
                                string cookieValue = "";
                                // An empty expiration means no remembered device, so cookieValue
                                // stays empty and a new passcode is sent.
                                if (!string.IsNullOrEmpty(dt.Rows[0]["2FA_CookieExpirationDate"].ToString()))
                                {
                                    DateTime cookieExpirationDate = Convert.ToDateTime(Common_thread_safe.ReformatDateTimeForMySQL(dt.Rows[0]["2FA_CookieExpirationDate"].ToString()));
                                    // Both sides are converted to UTC before comparison. A future
                                    // expiration allows the browser cookie to be read as the
                                    // remembered token.
                                    if (cookieExpirationDate.ToUniversalTime() > DateTime.Now.ToUniversalTime())
                                    {
                                        if (Request.Cookies["Office_TwoFactorAuthentication_Cookie"] != null)
                                        {
                                            cookieValue = Request.Cookies["Office_TwoFactorAuthentication_Cookie"].Value;
                                        }
                                    }
                                    else
                                    {
                                        // An expired remembered-device entry is cleared, so the
                                        // next login cannot match it and must go through a
                                        // passcode again.
                                        TelmeLio.DataAccess.RunNonQueryTransaction("UPDATE " + table_privs + " SET 2FA_CookieValue = NULL , 2FA_CookieExpirationDate = NULL WHERE RecordNum = " + recordNumber + ";");
                                    }
                                }
                                // Verification is skipped only when the browser presents the exact
                                // token stored for this user before its expiration.
                                if (cookieValue == "" || cookieValue != twoFAToken)
                                {
                                    // The token is 8 bytes of the timestamp's binary form followed
                                    // by 16 GUID bytes. These 24 bytes give 32 Base64 characters
                                    // with no padding.
                                    byte[] expire_date = BitConverter.GetBytes(DateTime.Now.ToBinary());
                                    byte[] guid = Guid.NewGuid().ToByteArray();
                                    string tfa = Convert.ToBase64String(expire_date.Concat(guid).ToArray());

                                    //Store encoded token to database
                                    TelmeLio.DataAccess.RunNonQueryTransaction("UPDATE " + table_privs + " SET 2FA_PasswordCode = '" + tfa + "' WHERE RecordNum = " + recordNumber + ";");

                                    // The emailed passcode is taken from this same stored token,
                                    // so the verification page can compare them.
                                    if (Send2FAEmail(Convert.ToInt32(recordNumber), ddl_schoolyear.SelectedValue, ddl_buildings.SelectedIndex, tfa, user_email))
                                    {
                                        // Redirects only when the email reports success. Either
                                        // way the return below stops the login, and the session
                                        // and cookies are left unset.
                                        HttpContext.Current.Response.Redirect("~/TwoFactorAuthentication.aspx?SchoolYearSelected=" + ddl_schoolyear.SelectedValue + "&BuildingIndexSelected=" + ddl_buildings.SelectedIndex.ToString());
                                    }
                                    return;

                                }
                            }

                            // Both cookies last one year. Page_Load and
                            // ddl_schoolyear_SelectedIndexChanged use the building cookie to
                            // preselect the building on later visits.
                            HttpCookie schoolYearCookie = new HttpCookie("Default_POS_School_Year_Cookie");
                            schoolYearCookie.Value = ddl_schoolyear.SelectedValue;
                            schoolYearCookie.Expires = System.DateTime.Now.AddYears(1);
                            Response.SetCookie(schoolYearCookie);

                            HttpCookie buildingCookie = new HttpCookie("Default_POS_Building_cookie");
                            buildingCookie.Value = ddl_buildings.SelectedIndex.ToString();
                            buildingCookie.Expires = System.DateTime.Now.AddYears(1);
                            Response.SetCookie(buildingCookie);

                            // currUserObject is stored in the session before the redirect, so the
                            // pages reached after login can read the loaded settings.
                            Session["buildingIndex"] = Convert.ToInt16(ddl_buildings.SelectedIndex);
                            Session["currUserObject"] = currUserObject;
                            Log_LoginEvent(lic_BuildingNum, username, true, "Success");
                            // The record number travels in the ticket's user data;
                            // createPersistentCookie is false, so the auth cookie is not
                            // persistent.
                            SetAuthenticationCookieAndRedirect(username, false, recordNumber);
                        }
                        else
                        {
                            // The message is also used as the log status, so the log records the
                            // reason for the refusal.
                            lbl_status.Text = "You are not Authorized for Point of Sale access for this building. Check with your zenretix Administrator to grant you access.";
                            Log_LoginEvent(lic_BuildingNum, username, false, lbl_status.Text);
                        }
                    }
                    else
                    {
                        lbl_status.Text = "Username or Password is incorrect.";
                        Log_LoginEvent(lic_BuildingNum, username, false, lbl_status.Text);
                    }
                }
                else
                {
                    lbl_status.Text = "Username or Password is incorrect.";
                    Log_LoginEvent(lic_BuildingNum, username, false, lbl_status.Text);
                }
            }
            else
            {
                // Reached when the admininfo table for this year and building is empty.
                lbl_status.Text = "There is no user information in the database. This building may not have been moved up.";
                Log_LoginEvent(lic_BuildingNum, username, false, lbl_status.Text);
            }
        }
        catch (Exception ex)
        {
            // Any exception is written only to the console. The page keeps whatever status text it
            // already had, and the attempt is not logged.
            Console.WriteLine(ex.Message.ToString());
        }
    }

    /// <summary>
    /// Verifies the current password in the same way Login_Click does, stores a new password when
    /// it meets the strength rules, then finishes the same two-factor and ticket path as a normal
    /// login.
    /// </summary>
    protected void btn_ChangePassword_Click(object sender, EventArgs e)
    {
        String username;
        String password;
        // The username comes from the dialog field that Login_Click or
        // cb_change_password_CheckedChanged prepared, and it is uppercased in the same way.
        username = ((RadInputControl)txt_changeUserName).Text.ToUpper();
        password = ((RadInputControl)txt_Orig_Pass).Text;
        Int16 lic_BuildingNum = Convert.ToInt16(Lic_Specs.GetABuildingSpecsByIndex(ddl_buildings.SelectedIndex).lic_Number);
        string building_Num = lic_BuildingNum.ToString();
        // The building number is padded to three digits to form the table prefix. For example,
        // building 7 becomes "007", giving "007_" followed by the year table name.
        building_Num = building_Num.PadLeft(3, '0');

        try
        {

            // Shares the throttle with Login_Click, so change attempts count toward the same limit
            // for the address and username.
            LoginThrottleResult throttle = Security.CheckLoginThrottle(5, Request.UserHostAddress, username);
            if (!throttle.Allowed)
            {
                lbl_newstatus.Text = throttle.Message;
                Log_LoginEvent(lic_BuildingNum, username, false, "Throttled");
                return;
            }

            // The same presence check as in Login_Click, but the table name is built from the
            // padded building number.
            string getAdminpw_Str = building_Num + "_" + SqlTableDefinitions.GetAYearTablename(SqlTableDefinitions.Table_sysinfo_admininfo);
            getAdminpw_Str = "SELECT * FROM " + getAdminpw_Str; ;
            System.Data.DataTable dtAdmPW = TelmeLio.DataAccess.RunSqlQuerywithDataTable(getAdminpw_Str);
            string getPW_Str = "";
            if (dtAdmPW.Rows.Count > 0)//This means there is some user data in the database
            {
                //Set the query string based on username entered
                String condi = Security.DateHash(username, Lic_Specs.GetABuildingSpecsByIndex(ddl_buildings.SelectedIndex).lic_ClientNum);

                if (!username.Equals("JMCADMIN"))
                {
                    // Ordinary users are looked up in the plain `privs` table, not through
                    // SqlTableDefinitions_Thread_Safe.Table_privs.
                    getPW_Str = "SELECT * FROM `privs` WHERE UPPER(`Username`) = '" + Common_thread_safe.StringCleaner(username) + "'";
                }
                else
                {
                    getPW_Str = "SELECT * FROM " + building_Num + "_" + SqlTableDefinitions.GetAYearTablename(SqlTableDefinitions.Table_sysinfo_admininfo);

                }

                System.Data.DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(getPW_Str);
                // Requires a matching row and a non-empty current password before any hashing.
                if (dt.Rows.Count > 0 && username.Length > 0 && password.Length > 0)
                {
                    //Existing User Section
                    byte[] upper_hashedBytes_Password = Security.HashPassword(username, password.ToUpper());
                    String upper_hashedPassword = ASCIIEncoding.ASCII.GetString(upper_hashedBytes_Password);

                    byte[] hashedBytes_Password = Security.HashPassword(username, password);
                    String hashedPassword = ASCIIEncoding.ASCII.GetString(hashedBytes_Password);




                    if (!username.Equals("JMCADMIN"))
                    {
                        getPW_Str = dt.Rows[0]["password"].ToString();
                    }
                    else
                    {
                        getPW_Str = dt.Rows[0]["AdminPassword"].ToString();
                    }

                    // The same acceptance rule as login: the hash as typed, the uppercased hash,
                    // or condi for "JMCADMIN".
                    if (hashedPassword.Equals(getPW_Str) || upper_hashedPassword.Equals(getPW_Str) || username.Equals("JMCADMIN") && (password.Equals(condi) || password.ToUpper().Equals(condi)))
                    {
                        string recordNumber = "";
                        CurrentUserSettings currUserObject = new CurrentUserSettings();
                        if (!username.Equals("JMCADMIN"))
                        {
                            recordNumber = dt.Rows[0]["RecordNum"].ToString();


                            // The new password is trimmed before validation and hashing. Leading
                            // and trailing spaces are therefore never part of the stored value.
                            string newP = ((RadInputControl)txt_NewPassText1).Text.Trim();
                            if (Security.ValidatePassword(newP, 1))
                            {
                                StringBuilder sb = new StringBuilder();
                                // Each hash byte becomes two uppercase hex digits. For example,
                                // bytes 0x1A and 0x0F give "1A0F", written as the binary literal
                                // 0x1A0F.
                                foreach (byte b in Security.HashPassword(username, newP))
                                {
                                    sb.Append(b.ToString("X2"));
                                }
                                string passwordAsHex = sb.ToString();
                                TelmeLio.DataAccess.RunNonQueryTransaction("UPDATE privs SET Password = 0x" + passwordAsHex + " WHERE (RecordNum = " + recordNumber + ");");
                            }
                            else
                            {
                                // A weak new password ends the handler here, before any session or
                                // cookie is set; the stored password is unchanged.
                                lbl_newstatus.Text = "Password does not meet recommended strength.";
                                return;
                            }


                            if (!currUserObject.LoadNewUser(Convert.ToInt32(recordNumber), Convert.ToInt16(ddl_schoolyear.SelectedValue)))//Switch to new user in case of user change
                            {
                                ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "cannotestablishUserScript", "<script language='javascript'>alert('Unable to create new user session please login again.'); </script>", false);
                                HttpContext.Current.Response.Redirect("~/Login.aspx");
                            }
                        }
                        else
                        {
                            recordNumber = "-1";
                            string newP = ((RadInputControl)txt_NewPassText1).Text.Trim();

                            if (Security.ValidatePassword(newP, 1))
                            {
                                StringBuilder sb = new StringBuilder();
                                foreach (byte b in Security.HashPassword(username, newP))
                                {
                                    sb.Append(b.ToString("X2"));
                                }
                                string passwordAsHex = sb.ToString();
                                // This statement has no WHERE clause, so AdminPassword is set on
                                // every row of the year-and-building admininfo table.
                                TelmeLio.DataAccess.RunNonQueryTransaction("UPDATE " + SqlTableDefinitions.GetYearAndBuildingNumTablename(SqlTableDefinitions.Table_sysinfo_admininfo) + " SET AdminPassword=0x" + passwordAsHex);
                            }
                            else
                            {
                                lbl_newstatus.Text = "Password does not meet recommended strength.";
                                return;
                            }




                            // As in Login_Click, a failed LoadNewUser redirects back to this page
                            // and ends the response.
                            if (!currUserObject.LoadNewUser(Convert.ToInt32(recordNumber), Convert.ToInt16(ddl_schoolyear.SelectedValue)))//Switch to new user in case of user change
                            {
                                ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "cannotestablishUserScript", "<script language='javascript'>alert('Unable to create new user session please login again.'); </script>", false);
                                HttpContext.Current.Response.Redirect("~/Login.aspx");
                            }
                        }


                        // The privilege check comes after the password update, so a user without
                        // WebPOSPriv 1 still keeps the new password.
                        if (currUserObject.WebPOSPriv == 1)
                        {
                            string table_privs = SqlTableDefinitions_Thread_Safe.Table_privs;
                            string user_email = "";
                            string twoFAToken = "";
                            System.Data.DataTable PrefTable_dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT IsTwoFactorAuthentication FROM " + SqlTableDefinitions_Thread_Safe.Table_sysinfo_admininfo + ";");
                            // The remembered-device logic below repeats Login_Click's logic.
                            // Changes to one copy must be made to the other to keep both entry
                            // points consistent.
                            if (Convert.ToBoolean(PrefTable_dt.Rows[0]["IsTwoFactorAuthentication"]) && !username.Equals("JMCADMIN"))
                            {

                                user_email = dt.Rows[0]["EmailAddress"].ToString();
                                twoFAToken = dt.Rows[0]["2FA_CookieValue"].ToString();
                                string cookieValue = "";
                                if (!string.IsNullOrEmpty(dt.Rows[0]["2FA_CookieExpirationDate"].ToString()))
                                {
                                    DateTime cookieExpirationDate = Convert.ToDateTime(Common_thread_safe.ReformatDateTimeForMySQL(dt.Rows[0]["2FA_CookieExpirationDate"].ToString()));
                                    if (cookieExpirationDate.ToUniversalTime() > DateTime.Now.ToUniversalTime())
                                    {
                                        if (Request.Cookies["Office_TwoFactorAuthentication_Cookie"] != null)
                                        {
                                            cookieValue = Request.Cookies["Office_TwoFactorAuthentication_Cookie"].Value;
                                        }
                                    }
                                    else
                                    {
                                        TelmeLio.DataAccess.RunNonQueryTransaction("UPDATE " + table_privs + " SET 2FA_CookieValue = NULL , 2FA_CookieExpirationDate = NULL WHERE RecordNum = " + recordNumber + ";");
                                    }
                                }
                                if (cookieValue == "" || cookieValue != twoFAToken)
                                {
                                    byte[] expire_date = BitConverter.GetBytes(DateTime.Now.ToBinary());
                                    byte[] guid = Guid.NewGuid().ToByteArray();
                                    string tfa = Convert.ToBase64String(expire_date.Concat(guid).ToArray());

                                    //Store encoded token to database
                                    TelmeLio.DataAccess.RunNonQueryTransaction("UPDATE " + table_privs + " SET 2FA_PasswordCode = '" + tfa + "' WHERE RecordNum = " + recordNumber + ";");

                                    // A failed email send leaves the new password stored but
                                    // returns without a redirect or a session.
                                    if (Send2FAEmail(Convert.ToInt32(recordNumber), ddl_schoolyear.SelectedValue, ddl_buildings.SelectedIndex, tfa, user_email))
                                    {
                                        HttpContext.Current.Response.Redirect("~/TwoFactorAuthentication.aspx?SchoolYearSelected=" + ddl_schoolyear.SelectedValue + "&BuildingIndexSelected=" + ddl_buildings.SelectedIndex.ToString());
                                    }
                                    return;

                                }
                            }

                            // After a successful change, the same cookies, session entries and
                            // ticket are issued as for a normal login.
                            HttpCookie schoolYearCookie = new HttpCookie("Default_POS_School_Year_Cookie");
                            schoolYearCookie.Value = ddl_schoolyear.SelectedValue;
                            schoolYearCookie.Expires = System.DateTime.Now.AddYears(1);
                            Response.SetCookie(schoolYearCookie);

                            HttpCookie buildingCookie = new HttpCookie("Default_POS_Building_cookie");
                            buildingCookie.Value = ddl_buildings.SelectedIndex.ToString();
                            buildingCookie.Expires = System.DateTime.Now.AddYears(1);
                            Response.SetCookie(buildingCookie);

                            Session["buildingIndex"] = Convert.ToInt16(ddl_buildings.SelectedIndex);
                            Session["currUserObject"] = currUserObject;

                            Log_LoginEvent(lic_BuildingNum, username, true, "Success");
                            SetAuthenticationCookieAndRedirect(username, false, recordNumber);

                        }
                        else
                        {
                            lbl_newstatus.Text = "You are not Authorized for Lunch Point of sale acces for this building. Check with your zenretix Administrator to grant you access.";
                            Log_LoginEvent(lic_BuildingNum, username, false, lbl_newstatus.Text);
                        }
                    }
                    else
                    {
                        lbl_newstatus.Text = "Username or Password is incorrect.";
                        Log_LoginEvent(lic_BuildingNum, username, false, lbl_newstatus.Text);
                    }
                }
                else
                {
                    lbl_newstatus.Text = "Username or Password is incorrect.";
                    Log_LoginEvent(lic_BuildingNum, username, false, lbl_newstatus.Text);
                }
            }
            else
            {
                lbl_newstatus.Text = "There is no user information in the database. This building may not have been moved up.";
                Log_LoginEvent(lic_BuildingNum, username, false, lbl_newstatus.Text);
            }

        }
        catch (Exception ex)
        {
            Console.WriteLine(ex.Message.ToString());
        }

    }

    /// <summary>
    /// Switching years reloads specs for the new year and rebuilds the building list. Building
    /// names and counts can differ between years.
    /// </summary>
    protected void ddl_schoolyear_SelectedIndexChanged(object sender, EventArgs e)
    {
        Lic_Specs.SetSessionSchoolSpecsForYear(Convert.ToInt16(ddl_schoolyear.SelectedValue));
        ChangeSchoolYearDropdownColor(Convert.ToInt16(ddl_schoolyear.SelectedValue));

        //Repopulate Dropdown with new Building Names
        ddl_buildings.Items.Clear();
        // The building count is read from the session after SetSessionSchoolSpecsForYear runs, so
        // the count belongs to the newly chosen year.
        Int16 numOfZenretixBuildings = (Int16)System.Web.HttpContext.Current.Session["numOfZENRETIX_Buildings"];
        for (Int16 i = 0; i < numOfZenretixBuildings; i++)
        {
            ddl_buildings.Items.Add(Lic_Specs.GetABuildingSpecsByIndex(i).lic_Name);
        }

        //Reset sessions and cookies to avoid index out of range errors
        if (Convert.ToInt16(Session["buildingIndex"]) >= numOfZenretixBuildings)
        {
            // The same out-of-range fallback to index 1 as in Page_Load, so an index valid for the
            // old year cannot exceed the new list.
            Session["buildingIndex"] = 1;
        }

        ddl_buildings.SelectedIndex = Convert.ToInt16(Session["buildingIndex"]);

        // The saved building cookie again overrides the session choice, as on first load.
        if (Request.Cookies["Default_POS_Building_cookie"] != null)
        {
            if (Convert.ToInt16(Request.Cookies["Default_POS_Building_cookie"].Value) >= numOfZenretixBuildings)
            {
                ddl_buildings.SelectedIndex = 1;
            }
            else
            {
                ddl_buildings.SelectedIndex = Convert.ToInt16(Request.Cookies["Default_POS_Building_cookie"].Value);
            }
            Session["buildingIndex"] = Convert.ToInt16(ddl_buildings.SelectedIndex);
        }

        //Set Default School Year Cookie
        HttpCookie schoolYearCookie = new HttpCookie("Default_POS_School_Year_Cookie");
        // Remembers the newly chosen year for one year, written before the building checks below.
        schoolYearCookie.Value = ddl_schoolyear.SelectedValue;
        schoolYearCookie.Expires = System.DateTime.Now.AddYears(1);
        Response.SetCookie(schoolYearCookie);

        // The licence check and the client number must be refreshed because the building list now
        // reflects the new year's specs.
        Check_Lunch_Lic_Specs(ddl_buildings.SelectedIndex);

        lbl_clientNum.Text = "Client #: " + Lic_Specs.GetABuildingSpecsByIndex(ddl_buildings.SelectedIndex).lic_ClientNum.ToString();

    }

    protected void ddl_buildings_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Stores the new index so the postback branch of Page_Load and the login handlers use the
        // same building.
        Session["buildingIndex"] = Convert.ToInt16(ddl_buildings.SelectedIndex);
        Check_Lunch_Lic_Specs(ddl_buildings.SelectedIndex);
        lbl_clientNum.Text = "Client #: " + Lic_Specs.GetABuildingSpecsByIndex(ddl_buildings.SelectedIndex).lic_ClientNum.ToString();

    }

    /// <summary>
    /// Shows the credential fields and login button only when the building at this index holds the
    /// lunch licence; otherwise a licence message is shown.
    /// </summary>
    protected void Check_Lunch_Lic_Specs(Int32 selectedBuilding)
    {
        if (Lic_Specs.GetABuildingSpecsByIndex(selectedBuilding).lic_Lunch == true)
        {
            lbl_username.Visible = true;
            txt_username.Visible = true;
            lbl_password.Visible = true;
            txt_password.Visible = true;
            lbl_username.Visible = true;
            // Hiding the placeholder removes the login button, so no login can be submitted for an
            // unlicensed building.
            ph_Login_Button.Visible = true;
            lbl_status.Text = "";
        }
        else
        {
            lbl_username.Visible = false;
            txt_username.Visible = false;
            lbl_password.Visible = false;
            txt_password.Visible = false;
            lbl_username.Visible = false;
            ph_Login_Button.Visible = false;
            // This text replaces any earlier status, including login failures shown for a previous
            // building.
            lbl_status.Text = "This building is not licensed for the zenretix Lunch module. Please contact zenretix to add this module.";
        }
    }

    /// <summary>
    /// Issues the forms-authentication cookie with the user's record number in the ticket's user
    /// data, then redirects to the return URL or the default page.
    /// </summary>
    protected void SetAuthenticationCookieAndRedirect(string username, bool createPersistentCookie, string officeUserRecordNum)
    {

        //Get the preauthcookie to add our userrecnum property to.

        string UserRecNum = officeUserRecordNum;

        // GetAuthCookie builds a cookie whose value is the encrypted ticket. Decrypting it lets
        // the code copy every field except the user data.
        HttpCookie authCookie = FormsAuthentication.GetAuthCookie(username, createPersistentCookie);

        //Decrypt our ticket so we can use it to encode data into.
        FormsAuthenticationTicket formsAuthenticationTicket = FormsAuthentication.Decrypt(authCookie.Value);

        // The new ticket keeps the original version, name, dates and persistence, and replaces
        // only the user data with the record number (-1 for "JMCADMIN").
        FormsAuthenticationTicket updatedFormsAuthTicket =
            new FormsAuthenticationTicket(formsAuthenticationTicket.Version,
                                          formsAuthenticationTicket.Name,
                                          formsAuthenticationTicket.IssueDate,
                                          formsAuthenticationTicket.Expiration,
                                          formsAuthenticationTicket.IsPersistent,
                                          UserRecNum);

        //Encrypt the cookie values so we can use it later:
        authCookie.Value = FormsAuthentication.Encrypt(updatedFormsAuthTicket);

        // The re-encrypted cookie must be added before the redirect; otherwise the response
        // carries no authentication.
        Response.Cookies.Add(authCookie);

        string url = FormsAuthentication.GetRedirectUrl(username, createPersistentCookie);

        // Response.Redirect with one argument ends the response, so nothing after this call runs
        // in the handlers.
        Response.Redirect(url);
    }

    /// <summary>
    /// Opens the change-password dialog with an editable username field. The user enters a
    /// username, unlike the forced-change path in Login_Click, which prefills and hides it.
    /// </summary>
    protected void cb_change_password_CheckedChanged(object sender, EventArgs e)
    {
        lbl_changeUsername.Visible = true;
        txt_changeUserName.Attributes.Add("style", "disply:block");
        hdn_schoolYear.Value = ddl_schoolyear.SelectedValue;
        // The startup script shows the dialog after the partial postback completes.
        ScriptManager.RegisterStartupScript(this, this.GetType(), "RequirePasswordChangeScript", "ShowChangePassRequired();", true);
        lbl_passwordMessage1.Visible = false;
        // Unchecking the box lets a later click raise CheckedChanged again.
        cb_change_password.Checked = false;
        update_panel_require_Password.Update();
    }

    /// <summary>
    /// Records a login attempt with the client address, a browser name and the outcome text, and
    /// passes the same leading value 5 that the throttle checks use.
    /// </summary>
    private void Log_LoginEvent(Int16 buildingNum, string UserName, bool isLoggedIn, string status)
    {
        // The address is passed through StringCleaner before it is handed to the logging call.
        string ipAddress = Common_thread_safe.StringCleaner(HttpContext.Current.Request.UserHostAddress.ToString());

        string userAgent = HttpContext.Current.Request.UserAgent ?? "";
        string browsername;
        if (userAgent.Contains("Chrome"))
        {
            //Because google makes <%User_Browser_Name%> return Safari for Chrome. Use .Contains()
            browsername = "Chrome";
        }
        else
        {
            // Every browser other than Chrome uses ASP.NET's browser capabilities name.
            browsername = HttpContext.Current.Request.Browser.Browser.ToString();
        }
        // isLoggedIn is true only on the two success paths; every refusal also passes its
        // displayed message as the status.
        Security.Log_LoginEvent(Convert.ToInt16(5), buildingNum, ipAddress, UserName, browsername, isLoggedIn, status);
    }

    /// <summary>
    /// Emails the six-character passcode from the token, with a link to the verification page. It
    /// returns false only when delivery is reported as failed.
    /// </summary>
    protected bool Send2FAEmail(Int32 user_record_number, string schoolyear, Int32 buildingIndex, string token, string user_email)
    {

        //Get passcode from the token
        string code = token.Substring(0, 6);
        // The outcome starts false and is set true just before sending. Only the failure branches
        // in the catch blocks set it back to false.
        bool success = false;
        string from_email_addr = "";

        // The sender address comes from the first row of the year-and-building admininfo table. An
        // invalid value falls back to a fixed no-reply address.
        string client_prefs = SqlTableDefinitions.GetYearAndBuildingNumTablename(SqlTableDefinitions.Table_sysinfo_admininfo);
        SmtpClient Message2Client = PrireTia.Common.New_SmtpClient_AllowZenretixSendFromNoReply();

        System.Data.DataTable PrefTable_dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT SendFromEmailAddress FROM " + client_prefs + ";");
        if (Common_thread_safe.IsValidEmailAddress(PrefTable_dt.Rows[0]["SendFromEmailAddress"].ToString()))
        {
            from_email_addr = PrefTable_dt.Rows[0]["SendFromEmailAddress"].ToString();
        }
        else
        {
            from_email_addr = "noreply@pos-mailer.example";
        }

        string url = "";
        // On the default port, the link omits the port and uses the /Lunch path. A localhost host
        // is checked only when the port is not the default.
        if (Request.Url.IsDefaultPort)
        {
            url = Request.Url.Scheme + "://" + Request.Url.Host + "/Lunch/TwoFactorAuthentication.aspx?SchoolYearSelected=" + schoolyear + "&BuildingIndexSelected=" + buildingIndex.ToString() + "&Passcode=" + SafeBase64UrlEncoder.EncodeBase64Url(code);
        }
        else if (Request.Url.Host.Contains("localhost"))
        {
            // A localhost link keeps its port and has no /Lunch segment in the path.
            url = Request.Url.Scheme + "://" + Request.Url.Host + ":" + Request.Url.Port.ToString() + "/TwoFactorAuthentication.aspx?SchoolYearSelected=" + schoolyear + "&BuildingIndexSelected=" + buildingIndex.ToString() + "&Passcode=" + SafeBase64UrlEncoder.EncodeBase64Url(code);
        }
        else
        {
            // Any other non-default port keeps the port and the /Lunch path.
            url = Request.Url.Scheme + "://" + Request.Url.Host + ":" + Request.Url.Port.ToString() + "/Lunch/TwoFactorAuthentication.aspx?SchoolYearSelected=" + schoolyear + "&BuildingIndexSelected=" + buildingIndex.ToString() + "&Passcode=" + SafeBase64UrlEncoder.EncodeBase64Url(code);
        }
        MailMessage Message = new MailMessage();
        Message.From = new MailAddress(from_email_addr);
        Message.ReplyToList.Add(from_email_addr);
        Message.To.Add(user_email);
        Message.Subject = "zenretix Point of Sale Two-Factor Authentication Notice";
        // The passcode is both the link text and a query value. In the query it is Base64-URL
        // encoded so that '+' and '/' characters survive.
        Message.Body = "<p>Your school district requires Two-Factor Authentication, which will require you to enter a passcode to gain access to zenretix Point of Sale." +
                        "<p>The passcode is:  <a href=\'" + url + "\'>" + code + "</a>" +
                        "<p><p><em>Note: This passcode expires in 20 minutes.</em></p>" +
                        "<br> Please do not reply to this message. Replies to this message are routed to an unmonitored mailbox. If you have questions please contact your zenretix administrator." +
                        "<br> ";

        Message.IsBodyHtml = true;
        Message.Priority = MailPriority.Normal;

        success = true;

        try
        {
            Message2Client.Send(Message);
        }
        catch (System.Net.Mail.SmtpFailedRecipientsException ex)
        {
            // Each failed recipient is examined. A busy or unavailable mailbox is retried once
            // after 3 seconds; any other status marks the send as failed.
            for (int i = 0; i < ex.InnerExceptions.Length; i++)
            {
                System.Net.Mail.SmtpStatusCode status = ex.InnerExceptions[i].StatusCode;
                if (status == System.Net.Mail.SmtpStatusCode.MailboxBusy ||
                    status == System.Net.Mail.SmtpStatusCode.MailboxUnavailable)
                {
                    Console.WriteLine("Delivery failed - retrying in 3 seconds.");
                    System.Threading.Thread.Sleep(3000);
                    // This retry resends the whole message. An exception thrown here is not caught
                    // by this method.
                    Message2Client.Send(Message);
                }
                else
                {
                    Console.WriteLine("Failed to deliver message to {0}",
                        ex.InnerExceptions[i].FailedRecipient);
                    success = false;
                }
            }
        }
        catch (Exception ex)
        {
            string s = ex.Message;
            // A "Sender already specified" error gets one more attempt after 1 second. Any other
            // message marks the send as failed.
            if (s.Contains("Sender already specified"))
            {
                //Typically the first attempt sends, retry in a second
                System.Threading.Thread.Sleep(1000);
                Message2Client.Send(Message);
            }
            else
            {
                success = false;
            }
            // The failure text is shown even when the retry above succeeds, because the label is
            // set in both branches.
            lbl_status.Text = "Email Passcode Failed:  " + s;
        }
        // With a single recipient, true means either no exception occurred or the retry path
        // raised nothing.
        return success;
    }
}
