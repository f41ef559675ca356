/*
 * Runs the admin page for phone and SMS messaging settings. It reads one stored settings row
 * through PhoneSMS.LoadSettings into the form, and saves by deleting and reinserting that row.
 * Page_Load turns away sessions whose IsAdministrator value converts to 0, fills the voice list
 * and loads preferences. It then applies a lock that hides the admin panel until an administrator
 * session or a correct unlock code lifts it. Load_Prefs is the refresh step called after saves and
 * caller ID changes, and it rebuilds the per-building caller ID grid when messaging is enabled.
 * The grid's edit events keep one caller ID per building in phone_CallerID_Settings, and the logo
 * buttons clear the logo or open an upload for it.
 */
using System;
using System.Web.UI;

namespace Community_Message_Center
{
    public partial class Message_Center_Settings : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // MaxLength is set on every request, postbacks included, and matches the exact length
            // of 5 that btn_Save_Click requires before saving.
            txt_AccessCode.MaxLength = 5;
            if (!Page.IsPostBack)
            {
                // A missing session value converts to 0, so it redirects as well;
                // Response.Redirect ends the request, so nothing below runs for these sessions.
                if (Convert.ToInt32(Session["IsAdministrator"]) == 0)
                {
                    Response.Redirect("~/Default.aspx");
                }
                ddl_Default_Voice.AddItem("Woman", "alice");
                ddl_Default_Voice.AddItem("Man", "man");
                ddl_Default_Voice.SelectedIndex = 0;

                Load_Prefs();
                // These checkboxes start disabled on first load; only a correct unlock code
                // re-enables them, and that state carries across later postbacks through view
                // state.
                cb_enabled.Enabled = false;
                cb_isStandaloneCM.Enabled = false;
                btn_unlock.Visible = true;
                cb_IsMultiLanguage.Enabled = false;

                // Only a session value converting to 1 skips the unlock code; any other nonzero
                // value stays locked until btn_ok_unlock_password_Click succeeds.
                if (Convert.ToInt16(Session["IsAdministrator"]) == 1)
                {
                    btn_unlock.Visible = false;
                }

                // LoadLockStatus decides from btn_unlock.Visible, so it must run after the lines
                // above; when unlocked it re-enables cb_enabled despite the earlier line.
                LoadLockStatus();

                // Get your building number
                string currentSQLYear;
                short ryear;
                // The connection is handed to GetCurrentYearVars, and the year string it returns
                // is the argument GetBuildings needs.
                MySql.Data.MySqlClient.MySqlConnection conn = new MySql.Data.MySqlClient.MySqlConnection(TelmeLio.DataAccess.ConnectionString());
                GalmeNia.Common_thread_safe.GetCurrentYearVars(out currentSQLYear, out ryear, conn);
                System.Data.DataTable dtBuilding = Lic_Specs.GetBuildings(currentSQLYear);
                // Only the first building's client number is shown; with no rows the label keeps
                // its markup text.
                if (dtBuilding.Rows.Count > 0)
                {
                    lbl_clientNum.Text = "Client #: " + dtBuilding.Rows[0]["BuildingClientNumber"].ToString();
                }
                up_smsImage.Update();
            }
        }


        /// <summary>
        /// Copies the stored settings into the form and sets up the caller ID area, then refreshes
        /// udp_main so partial postbacks that call it redraw the main panel.
        /// </summary>
        protected void Load_Prefs()
        {
            PhoneSMSSettings settings = PhoneSMS.LoadSettings();

            cb_enabled.Checked = Convert.ToBoolean(settings.IsEnabled);
            cb_isStandaloneCM.Checked = Convert.ToBoolean(settings.IsStandaloneCM);
            txt_Phone.Text = EvroVex.Material_UI_Helpers.FormatPhoneNumber(settings.PhoneNumber.ToString());
            txt_AccountId.Text = settings.AccountSid;
            txt_AuthToken.Text = settings.AuthToken;
            txt_AccessCode.Text = settings.AccessCode;
            ddl_Default_Voice.SelectedValue = settings.DefaultVoice;
            txt_AppUrl.Text = settings.AppUrl;
            txt_TextToVoiceBinID.Text = settings.TextToVoiceTwiMLBin;
            txt_RecordingBinID.Text = settings.RecordingTwiMLBin;
            lbl_dev_override.Visible = settings.IsDevCredentialOverride;
            cb_IsMultiLanguage.Checked = Convert.ToBoolean(settings.IsMultiLanguageClient);

            // When messaging is disabled the grid is not rebound and the add caller ID button is
            // disabled.
            if (cb_enabled.Checked)
            {
                LoadBuildingCallerID();

                if (settings.CallerIDNum.Length > 0)
                {
                    // A stored caller ID is checked through PhoneSMS.VerifyOutgoingCallerId; only
                    // the exact string "success" counts as verified.
                    if (PhoneSMS.VerifyOutgoingCallerId(settings.CallerIDNum).Equals("success"))
                    {
                        // Both outcomes set the status text and colour but keep the status label,
                        // current number and remove button hidden.
                        lbl_CurrentCallerID.Visible = false;
                        lbl_CurrentCallerID.Text = settings.CallerIDNum;
                        btn_new_CallerID.Text = "Add Caller ID Number";
                        lbl_CallerStatus.Text = "Verified";
                        lbl_CallerStatus.CssClass = "label_green";
                        lbl_CallerStatus.Visible = false;
                        btn_removeCallerID.Visible = false;
                    }
                    else
                    {
                        lbl_CurrentCallerID.Visible = false;
                        lbl_CurrentCallerID.Text = settings.CallerIDNum;
                        btn_new_CallerID.Text = "Add Caller ID Number";
                        lbl_CallerStatus.Text = "Un-Verified";
                        lbl_CallerStatus.CssClass = "label_red";
                        lbl_CallerStatus.Visible = false;
                        btn_removeCallerID.Visible = false;
                    }
                }
                else
                {
                    btn_new_CallerID.Text = "Add Caller ID Number";
                    lbl_CallerStatus.Visible = false;
                    btn_removeCallerID.Visible = false;
                }
            }
            else
            {
                btn_new_CallerID.Enabled = false;
                btn_removeCallerID.Visible = false;
            }

            udp_main.Update();
        }

        /// <summary>
        /// Compares the typed code with one that LoginSecurity.Security.DateHash derives from a
        /// fixed prefix and the first building's client number; with no building rows the number
        /// stays 0.
        /// </summary>
        protected void btn_ok_unlock_password_Click(object sender, EventArgs e)
        {
            int buildingNum = 0;
            string passwordEntered = txt_unlock_password.Text;

            // Get your building number
            string currentSQLYear;
            short ryear;
            MySql.Data.MySqlClient.MySqlConnection conn = new MySql.Data.MySqlClient.MySqlConnection(TelmeLio.DataAccess.ConnectionString());
            GalmeNia.Common_thread_safe.GetCurrentYearVars(out currentSQLYear, out ryear, conn);
            System.Data.DataTable dtBuilding = Lic_Specs.GetBuildings(currentSQLYear);
            if (dtBuilding.Rows.Count > 0)
            {
                buildingNum = Convert.ToInt32(dtBuilding.Rows[0]["BuildingClientNumber"]);
            }

            string secretCode = LoginSecurity.Security.DateHash("JMCADMIN", buildingNum);

            // Both sides are upper-cased, so letter case is ignored.
            if (passwordEntered.ToUpper() == secretCode.ToUpper())
            {
                cb_enabled.Enabled = true;
                cb_isStandaloneCM.Enabled = true;
                // btn_unlock is hidden before LoadLockStatus runs because that method reads its
                // visibility to choose the unlocked layout.
                btn_unlock.Visible = false;
                cb_IsMultiLanguage.Enabled = true;
                LoadLockStatus();
                udp_main.Update();
            }
            else
            {
                string message = "Incorrect password.";
                EvroVex.Material_UI_Helpers.OpenDialogWindow(this.Page, "Rad_Window_Icon_sad_face", "Oopsie!", message, "436", "282");
            }
        }

        /// <summary>
        /// Replaces the single settings row: it checks the access code length, reads values the
        /// form does not hold, deletes every row, inserts one built from the form, then restores
        /// the logo.
        /// </summary>
        protected void btn_Save_Click(object sender, EventArgs e)
        {
            string PhoneID = "5555555555";

            if (PhoneID.Length > 0)
            {
                // The access code must be exactly 5 characters; "1234" shows the alert and nothing
                // is saved.
                if (txt_AccessCode.Text.ToString().Length == 5)
                {
                    // Current settings are loaded before the delete because CallerIDNum is not on
                    // this form and must be copied into the new row.
                    PhoneSMSSettings settings = PhoneSMS.LoadSettings();

                    string strTable = "phonesms_settings";

                    // The logo is read before the DELETE wipes it; only a logo on a row with
                    // IsEnabled=1 is carried over.
                    System.Data.DataTable dtLogo = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT SchoolLogo FROM " + strTable + " s WHERE (IsEnabled=1);");

                    // Remove the one line record we have which will erase any settings
                    MySql.Data.MySqlClient.MySqlCommand saveCmd = new MySql.Data.MySqlClient.MySqlCommand();
                    // DELETE and INSERT share one command text, so afterwards the table holds just
                    // the row built here, stamped with the database's NOW().
                    saveCmd.CommandText = "DELETE FROM " + strTable + ";" +
                        "INSERT INTO " + strTable + " (IsEnabled, IsStandaloneCM, AccountSid, AuthToken, PhoneNumber, AccessCode, DefaultVoice, CallerIDNum, AppUrl, TextToVoiceTwiMLBin, RecordingTwiMLBin, IsMultiLanguageClient, UpdateDate) " +
                        "VALUES (@IsEnabled, @IsStandaloneCM, @AccountSid, @AuthToken, @PhoneNumber, @AccessCode, @DefaultVoice, @CallerIDNum, @AppUrl, @TextToVoiceTwiMLBin, @RecordingTwiMLBin, @IsMultiLanguageClient, NOW());";
                    saveCmd.Parameters.AddWithValue("@IsEnabled", cb_enabled.Checked);
                    saveCmd.Parameters.AddWithValue("@IsStandaloneCM", cb_isStandaloneCM.Checked);
                    saveCmd.Parameters.AddWithValue("@AccountSid", txt_AccountId.Text);
                    saveCmd.Parameters.AddWithValue("@AuthToken", txt_AuthToken.Text);
                    saveCmd.Parameters.AddWithValue("@PhoneNumber", PhoneID);
                    saveCmd.Parameters.AddWithValue("@AccessCode", txt_AccessCode.Text);
                    saveCmd.Parameters.AddWithValue("@DefaultVoice", ddl_Default_Voice.SelectedValue.ToString());
                    saveCmd.Parameters.AddWithValue("@CallerIDNum", settings.CallerIDNum.ToString());
                    saveCmd.Parameters.AddWithValue("@AppUrl", txt_AppUrl.Text);
                    saveCmd.Parameters.AddWithValue("@TextToVoiceTwiMLBin", txt_TextToVoiceBinID.Text.ToString().Trim());
                    saveCmd.Parameters.AddWithValue("@RecordingTwiMLBin", txt_RecordingBinID.Text.ToString().Trim());
                    saveCmd.Parameters.AddWithValue("@IsMultiLanguageClient", cb_IsMultiLanguage.Checked);
                    TelmeLio.DataAccess.SendMySQLCommand(saveCmd);

                    // The logo goes back in a second command matched on the AccountSid and
                    // AuthToken just saved, so it lands on the new row; a null or empty logo is
                    // not restored.
                    if (dtLogo.Rows.Count > 0 && dtLogo.Rows[0]["SchoolLogo"] != DBNull.Value)
                    {
                        byte[] bytes = (byte[])dtLogo.Rows[0]["SchoolLogo"];
                        if (bytes.Length > 0)
                        {
                            // Update your Logo
                            MySql.Data.MySqlClient.MySqlCommand cmd = new MySql.Data.MySqlClient.MySqlCommand();
                            cmd.CommandText = "UPDATE " + strTable + " SET SchoolLogo = @PictureData , UpdateDate = NOW() WHERE AccountSid = @AccountSid AND AuthToken = @AuthToken;";
                            cmd.Parameters.AddWithValue("@PictureData", bytes);
                            cmd.Parameters.AddWithValue("@AccountSid", txt_AccountId.Text);
                            cmd.Parameters.AddWithValue("@AuthToken", txt_AuthToken.Text);
                            TelmeLio.DataAccess.SendMySQLCommand(cmd);
                        }
                    }

                    // Registering through ScriptManager lets the alert run after both full and
                    // partial postbacks.
                    ScriptManager.RegisterClientScriptBlock(this, typeof(System.Web.UI.Page), "InsertScript", "<script language='javascript'>alert('Your changes have been saved.'); </script>", false);
                }
                else
                {
                    ScriptManager.RegisterClientScriptBlock(this, typeof(System.Web.UI.Page), "AccessCode", "<script language='javascript'>alert('Please enter a 5 digit access code.'); </script>", false);
                }
            }
            else
            {
                ScriptManager.RegisterClientScriptBlock(this, typeof(System.Web.UI.Page), "InsertError", "<script language='javascript'>alert('Account not found please check your AccountId and AuthToken to make sure they are correct.'); </script>", false);

            }

            // Rereading the stored row makes the form show what was saved, including the
            // reformatted phone number.
            Load_Prefs();
            udp_main.Update();

        }

        /// <summary>
        /// Registers the typed number and extension through PhoneSMS.AddOutgoingCallerId. When the
        /// returned status equals "21450" the inputs are cleared and preferences reloaded; any
        /// other status is shown as the verification code, with the number panel swapped for the
        /// code panel.
        /// </summary>
        protected void btn_verifyNumber_Click(object sender, EventArgs e)
        {
            string status = PhoneSMS.AddOutgoingCallerId(txt_verifyNumber.Text, txt_verify_Extention.Text);

            if (status.Equals("21450"))
            {
                txt_verifyNumber.Text = "";
                txt_verify_Extention.Text = "";
                Load_Prefs();
            }
            else
            {
                pnl_verifyNumber.Style.Remove("display");
                pnl_verifyNumber.Style["display"] = "none";
                pnl_verifyCode.Style["display"] = "block";
                lbl_verification_Code.Text = status;
            }

            udp_callerID.Update();
        }

        /// <summary>
        /// After reloading preferences, returns the caller ID area to its starting layout: add/view
        /// panel shown, both verify panels hidden, inputs cleared.
        /// </summary>
        protected void btn_Verify_Click(object sender, EventArgs e)
        {
            Load_Prefs();
            pnl_addViewCallerID.Style.Remove("display");
            pnl_addViewCallerID.Style["display"] = "block";
            pnl_verifyNumber.Style.Remove("display");
            pnl_verifyNumber.Style["display"] = "none";
            pnl_verifyCode.Style.Remove("display");
            pnl_verifyCode.Style["display"] = "none";
            txt_verifyNumber.Text = "";
            txt_verify_Extention.Text = "";
            udp_callerID.Update();
        }

        protected void btn_removeCallerID_Click(object sender, EventArgs e)
        {

            string strTable = "phonesms_settings";

            // Blanks the stored caller ID on the enabled settings row only; a row with IsEnabled
            // other than 1 is left unchanged.
            TelmeLio.DataAccess.RunNonQueryTransaction("UPDATE " + strTable + " SET `CallerIDNum`='' WHERE (`IsEnabled`='1');");

            ScriptManager.RegisterClientScriptBlock(this, typeof(System.Web.UI.Page), "InsertScript", "<script language='javascript'>alert('Your changes have been saved.'); </script>", false);

            // The label is cleared here as well because Load_Prefs only sets it when a caller ID
            // is stored.
            lbl_CurrentCallerID.Text = "";

            Load_Prefs();
            udp_main.Update();
            udp_callerID.Update();

        }

        protected void btn_change_logo_Click(object sender, EventArgs e)
        {
            // Load credentials for Async Upload to get a reference to building logo bin
            AsyncUploadSchoolLogoConfiguration config = radUpload.CreateDefaultUploadConfiguration<AsyncUploadSchoolLogoConfiguration>();
            // The upload configuration takes the stored AccountSid and AuthToken, not the form
            // values, so unsaved credential edits have no effect on it.
            PhoneSMSSettings settings = PhoneSMS.LoadSettings();
            config.AccountSid = settings.AccountSid;
            config.AuthToken = settings.AuthToken;
            // Apply settings to control
            radUpload.UploadConfiguration = config;

            // Show AspUpload control
            lbl_LongSMS.Visible = false;
            // The explanatory labels are hidden while the upload placeholder is shown; the cancel,
            // redraw and no-logo handlers show them again.
            lbl_Message.Visible = false;
            ph_logo.Visible = true;
            btn_change_logo.Visible = false;
            up_smsImage.Update();

        }

        protected void btn_no_Logo_Click(object sender, EventArgs e)
        {

            string strTable = "phonesms_settings";

            // Clears the logo on the enabled settings row, so a later btn_Save_Click finds nothing
            // to carry over.
            TelmeLio.DataAccess.RunNonQueryTransaction("UPDATE " + strTable + " SET SchoolLogo=NULL WHERE (`IsEnabled`='1');");

            lbl_LongSMS.Visible = true;
            lbl_Message.Visible = true;
            up_smsImage.Update();
        }

        protected void btn_cancel_Logo_select_Click(object sender, EventArgs e)
        {

            // Only the labels are restored; ph_logo and btn_change_logo keep the visibility set by
            // btn_change_logo_Click.
            lbl_LongSMS.Visible = true;
            lbl_Message.Visible = true;
            up_smsImage.Update();

        }

        protected void btn_redraw_Logo_Click(object sender, EventArgs e)
        {
            // Same effect as the cancel handler: only the labels are shown again.
            lbl_LongSMS.Visible = true;
            lbl_Message.Visible = true;
            up_smsImage.Update();

        }

        /// <summary>
        /// Rebuilds the per-building caller ID grid for the session's year, one row per building
        /// with its stored caller ID or an empty string.
        /// </summary>
        protected void LoadBuildingCallerID()
        {
            // The year comes from session state here, not from GetCurrentYearVars; a missing
            // session value makes ToString throw.
            string currentSQLYear = System.Web.HttpContext.Current.Session["currentSQLYear"].ToString();

            System.Data.DataTable dt = new System.Data.DataTable();

            dt.Columns.Add("DbBuildingNumber", typeof(string));
            dt.Columns.Add("BuildingName", typeof(string));
            dt.Columns.Add("CallerID", typeof(string));

            // With no buildings the grid is neither rebound nor refreshed and keeps whatever it
            // held.
            if (Lic_Specs.GetBuildings(currentSQLYear).Rows.Count > 0)
            {
                short buildingCount;
                Lic_Specs_thread_safe.SchoolSpecsData[] schoolSpecs = new Lic_Specs_thread_safe.SchoolSpecsData[Lic_Specs_thread_safe.MAX_BUILDINGS_IN_DISTRICT];
                schoolSpecs = Lic_Specs.GetNuggetSpecs(currentSQLYear, out buildingCount);

                // The loop is bounded by the buildingCount that GetNuggetSpecs reports, not by the
                // array length.
                for (short i = 0; i < buildingCount; i++)
                {
                    System.Data.DataRow row = dt.NewRow();
                    // Numbers are left-padded to three digits, e.g. "7" becomes "007" while "1234"
                    // stays as is; the padded form is what GetBuildingCallerID looks up.
                    string sNum = schoolSpecs[i].lic_Number.PadLeft(3, '0');
                    row["DbBuildingNumber"] = sNum;
                    row["BuildingName"] = schoolSpecs[i].lic_Name.ToString();
                    // Each building costs one database query through GetBuildingCallerID.
                    row["CallerID"] = GetBuildingCallerID(sNum);
                    dt.Rows.Add(row);
                }

                gv_buildingCallerID.DataSource = dt;
                gv_buildingCallerID.DataBind();
                update_panel_callerID.Update();
            }
        }

        protected void gv_buildingCallerID_RowEditing(object sender, System.Web.UI.WebControls.GridViewEditEventArgs e)
        {
            // Set the edit index.
            gv_buildingCallerID.EditIndex = e.NewEditIndex;

            // The grid is rebound after EditIndex is set so the edit row's template controls exist
            // before FindControl looks for them.
            LoadBuildingCallerID();

            System.Web.UI.WebControls.GridViewRow row = gv_buildingCallerID.Rows[gv_buildingCallerID.EditIndex];
            System.Web.UI.WebControls.DropDownList ddl_VerifiedCallerID = (System.Web.UI.WebControls.DropDownList)row.FindControl("ddl_VerifiedCallerID");
            System.Web.UI.WebControls.HiddenField hdn_Orig_CallerID = (System.Web.UI.WebControls.HiddenField)row.FindControl("hdn_Orig_CallerID");


            System.Data.DataTable dt = PhoneSMS.GetAllVerifiedOutgoingCallerIds();
            System.Data.DataRow dr = dt.NewRow();
            // The "-" entry is the choice for no caller ID; RowUpdating turns it into a plain
            // delete.
            dr["PhoneNumber"] = "-";
            dt.Rows.Add(dr);
            // Sorting the DefaultView and copying it with ToTable gives a table whose rows are in
            // sorted order for binding.
            dt.DefaultView.Sort = "PhoneNumber ASC";
            dt = dt.DefaultView.ToTable();

            ddl_VerifiedCallerID.DataSource = dt;
            ddl_VerifiedCallerID.DataValueField = "PhoneNumber";
            ddl_VerifiedCallerID.DataTextField = "PhoneNumber";
            ddl_VerifiedCallerID.DataBind();

            // Starts on the value in hdn_Orig_CallerID, or "-" when it is empty; SelectedValue
            // must match a bound number, so a stored ID missing from the verified list makes the
            // assignment throw.
            if (hdn_Orig_CallerID.Value.Length > 0)
            {
                ddl_VerifiedCallerID.SelectedValue = hdn_Orig_CallerID.Value;
            }
            else
            {
                ddl_VerifiedCallerID.SelectedValue = "-";
            }
        }

        protected void gv_buildingCallerID_RowCancelingEdit(object sender, System.Web.UI.WebControls.GridViewCancelEditEventArgs e)
        {
            // Reset the edit index.
            gv_buildingCallerID.EditIndex = -1;
            // Resetting EditIndex to -1 and rebinding puts every row back in display mode.
            LoadBuildingCallerID();
        }

        /// <summary>
        /// Saves one building's choice by deleting its rows and, unless "-" was picked, inserting
        /// the new caller ID, so this path leaves at most one row per building.
        /// </summary>
        protected void gv_buildingCallerID_RowUpdating(object sender, System.Web.UI.WebControls.GridViewUpdateEventArgs e)
        {
            string strTable = "phone_CallerID_Settings";

            System.Web.UI.WebControls.GridViewRow row = gv_buildingCallerID.Rows[e.RowIndex];

            System.Web.UI.WebControls.HiddenField hdn_buildingNum = (System.Web.UI.WebControls.HiddenField)row.FindControl("hdn_BuildingNum");
            string DbBuildingNum = hdn_buildingNum.Value;
            System.Web.UI.WebControls.DropDownList ddl_VerifiedCallerID = (System.Web.UI.WebControls.DropDownList)row.FindControl("ddl_VerifiedCallerID");
            string DbCallerID = ddl_VerifiedCallerID.SelectedValue;
            string cmd = "";

            // Picking "-" for building "007" runs only the DELETE, which is how a building's
            // caller ID is cleared.
            if (DbCallerID != "-")
            {
                cmd = "DELETE FROM " + strTable + " WHERE buildingNum = @buildingNum; INSERT INTO " + strTable + " (buildingNum, CallerID) VALUES (@buildingNum, @CallerID);";
            }
            else
            {
                cmd = "DELETE FROM " + strTable + " WHERE buildingNum = @buildingNum; ";
            }

            MySql.Data.MySqlClient.MySqlCommand command = new MySql.Data.MySqlClient.MySqlCommand();
            command.CommandText = cmd;
            command.Parameters.AddWithValue("@buildingNum", DbBuildingNum);
            command.Parameters.AddWithValue("@CallerID", DbCallerID);
            TelmeLio.DataAccess.SendMySQLCommand(command);

            // Reset the edit index.
            gv_buildingCallerID.EditIndex = -1;
            // Rebinding after the reset shows the saved value in display mode.
            LoadBuildingCallerID();
        }

        /// <summary>
        /// Returns the CallerID of the first row for the padded building number, or an empty string
        /// when none exists.
        /// </summary>
        protected string GetBuildingCallerID(string buildingNum)
        {
            string DbCallerID = "";
            string strTable = "phone_CallerID_Settings";

            System.Data.DataTable dtCallerID = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT CallerID FROM " + strTable + " WHERE buildingNum='" + buildingNum + "';");
            if (dtCallerID.Rows.Count > 0)
            {
                DbCallerID = dtCallerID.Rows[0]["CallerID"].ToString();
            }
            return DbCallerID;
        }

        protected void LoadLockStatus()
        {
            // A visible unlock button means locked: the admin panel is hidden and the credential
            // fields disabled; otherwise the panel is shown and those fields enabled.
            if (btn_unlock.Visible)
            {
                pnl_adminSettings.Visible = false;
                cb_enabled.Enabled = false;
                txt_Phone.Enabled = false;
                txt_AccountId.Enabled = false;
                txt_AuthToken.Enabled = false;
                txt_AppUrl.Enabled = false;
                txt_TextToVoiceBinID.Enabled = false;
                txt_RecordingBinID.Enabled = false;
            }
            else
            {
                pnl_adminSettings.Visible = true;
                cb_enabled.Enabled = true;
                txt_AccountId.Enabled = true;
                txt_AuthToken.Enabled = true;
                txt_AppUrl.Enabled = true;
                txt_TextToVoiceBinID.Enabled = true;
                txt_RecordingBinID.Enabled = true;
            }
        }
    }
}
