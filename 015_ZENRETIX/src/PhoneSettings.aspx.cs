/*
 * Runs an admin page for phone and SMS settings. On first load, Page_Load fills the form through
 * Load_Prefs, which also sends users without the needed privilege to another page. btn_Save_Click
 * rewrites the single settings row from the form and carries over any stored logo. Caller IDs work
 * at two levels: an account-wide number that PhoneSMS calls add and verify and a button clears,
 * and per-building numbers edited in a grid that LoadBuildingCallerID rebuilds from license specs
 * and a separate table. The enable and multi-language checkboxes stay locked until the unlock
 * password is entered.
 */
using TelmeLio;
using MySql.Data.MySqlClient;
using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Telerik.Web.UI;
using static Lic_Specs_thread_safe;

public partial class PhoneSettings : Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // Set on every request, not only the first. It matches the five-character length check in
        // btn_Save_Click.
        txt_AccessCode.MaxLength = 5;
        // Runs only on the first request, because on a postback this would overwrite the values
        // the user typed before the click handler reads them.
        if (!Page.IsPostBack)
        {
            Load_Prefs();
            // Both checkboxes start locked, and only btn_ok_unlock_password_Click enables them
            // after a correct password.
            cb_enabled.Enabled = false;
            btn_unlock.Visible = true;
            cb_IsMultiLanguage.Enabled = false;
            lbl_clientNum.Text = "Client #: " + Lic_Specs.CurrentBuildingSpecs().lic_ClientNum;
            up_smsImage.Update();
        }
    }
    protected void Load_Prefs()
    {
        // A user ID of -1 or privilege 18 passes; anyone else is redirected and sees no stored
        // credentials.
        if (CurrentUserSettings.GetCurrentUserSettings().UserID == -1 || CurrentUserSettings.GetCurrentUserPriv(18))
        {
            PhoneSMSSettings settings = PhoneSMS.LoadSettings();
            cb_enabled.Checked = Convert.ToBoolean(settings.IsEnabled);
            txt_Phone.Text = settings.PhoneNumber.ToString();
            txt_AccountId.Text = settings.AccountSid;
            txt_AuthToken.Text = settings.AuthToken;
            txt_AccessCode.Text = settings.AccessCode;
            ddl_Default_Voice.SelectedValue = settings.DefaultVoice;
            txt_AppUrl.Text = settings.AppUrl;
            txt_TextToVoiceBinID.Text = settings.TextToVoiceTwiMLBin;
            txt_RecordingBinID.Text = settings.RecordingTwiMLBin;
            cb_IsMultiLanguage.Checked = Convert.ToBoolean(settings.IsMultiLanguageClient);
            // The caller ID controls depend on the checkbox value just loaded from the stored
            // settings. When it is unchecked, adding a caller ID is disabled.
            if(cb_enabled.Checked == true)
            {
                LoadBuildingCallerID();
                if (settings.CallerIDNum.Length > 0)
                {
                    // Only the exact string "success" counts as verified. Any other return value,
                    // including an error text, is shown as Un-Verified.
                    string caller_status = PhoneSMS.VerifyOutgoingCallerId(settings.CallerIDNum);
                    if (caller_status.Equals("success"))
                    {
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
            
            
        }
        else
        {
            // Response.Redirect with one argument ends the response, so the panel update below is
            // not reached for this user.
            Response.Redirect("~/NotAuth.aspx");
        }
        udp_main.Update();

    }

    protected void btn_ok_unlock_password_Click(object sender, EventArgs e)
    {
        string password = txt_unlock_password.Text;
        // The expected password is computed on each request from a fixed seed and the client
        // number, not stored. Both sides are uppercased, so case is ignored.
        string hashPass = LoginSecurity.Security.DateHash("JMCADMIN", Lic_Specs.GetClientNumAsLong());
        if (password.ToUpper() == hashPass.ToUpper())
        {
            cb_enabled.Enabled = true;
            btn_unlock.Visible = false;
            cb_IsMultiLanguage.Enabled = true;
            
            udp_main.Update();
        }
        else
        {
            // The alert is registered on the update panel so it runs after the partial postback,
            // and the popup is shown again so the user can retry.
            ScriptManager.RegisterClientScriptBlock(udp_main, GetType(), "IncorrectPasswordScript", "<script language='javascript'>alert('Incorrect password.');</script>", false);
            mpe_unlock.Show();
        }
    }

    protected void btn_Save_Click(object sender, EventArgs e)
    {
        // The credentials are checked by asking for the account's phone number, and an empty
        // result means the account was not found. The number saved below is this returned one,
        // never a typed value.
        string phoneNumber = PhoneSMS.GetAccountPhoneNumber(txt_AccountId.Text, txt_AuthToken.Text);
        if (phoneNumber.Length > 0)
        {
            string AccessCode = txt_AccessCode.Text.ToString();
            // Only the length is checked, so a value such as "12ab3" passes.
            if (AccessCode.Length == 5)
            {
                // Stored settings are loaded here only to keep CallerIDNum, which has no field on
                // this form and would otherwise be lost in the rewrite.
                PhoneSMSSettings settings = PhoneSMS.LoadSettings();
                string dbtable = "phonesms_settings";
                // The logo must be read before the statement below, which deletes the row and
                // inserts a new one whose column list has no SchoolLogo.
                DataTable savePhoto= DataAccess.RunSqlQuerywithDataTable("SELECT SchoolLogo FROM " + dbtable + " s " + "WHERE (IsEnabled=1);");
                // The table is emptied and one new row inserted in a single transaction call.
                // Checkbox values go in as the literals True or False, which MySQL reads as 1 or
                // 0.
                DataAccess.RunNonQueryTransaction("DELETE FROM " + dbtable + ";" +
                    "INSERT INTO " + dbtable + " (IsEnabled, AccountSid, AuthToken, PhoneNumber, AccessCode, DefaultVoice, CallerIDNum, AppUrl, TextToVoiceTwiMLBin, RecordingTwiMLBin, IsMultiLanguageClient, UpdateDate) " +
                    "VALUES (" + cb_enabled.Checked.ToString() + ", '" + MySqlHelper.EscapeString(txt_AccountId.Text) + "', '" + MySqlHelper.EscapeString(txt_AuthToken.Text) + "', '" + MySqlHelper.EscapeString(phoneNumber) + "', '" + MySqlHelper.EscapeString(txt_AccessCode.Text) + "', '" + MySqlHelper.EscapeString(ddl_Default_Voice.SelectedValue.ToString()) + "', '" + MySqlHelper.EscapeString(settings.CallerIDNum.ToString()) + "', '" + MySqlHelper.EscapeString(txt_AppUrl.Text) + "', '" + MySqlHelper.EscapeString(txt_TextToVoiceBinID.Text.ToString().Trim()) + "', '" + MySqlHelper.EscapeString(txt_RecordingBinID.Text.ToString().Trim()) + "', " + cb_IsMultiLanguage.Checked.ToString() + ", NOW());");
                // A logo is copied back only if the old row was enabled, its SchoolLogo is not
                // null and the image has at least one byte.
                if (savePhoto.Rows.Count > 0)
                {
                    if(savePhoto.Rows[0]["SchoolLogo"] != DBNull.Value)
                    {
                        byte[] photo = (byte[])savePhoto.Rows[0]["SchoolLogo"];
                        if (photo.Length > 0)
                        {
                            // The UPDATE matches on the AccountSid and AuthToken just inserted, so
                            // it targets the new row. The image bytes are passed as a parameter
                            // rather than built into the SQL text.
                            MySqlCommand update_photo = new MySqlCommand
                            {
                                CommandText = "UPDATE " + dbtable + " SET SchoolLogo = @PictureData , UpdateDate = NOW() WHERE AccountSid = @AccountSid AND AuthToken = @AuthToken;"
                            };
                            update_photo.Parameters.AddWithValue("@PictureData", photo);
                            update_photo.Parameters.AddWithValue("@AccountSid", txt_AccountId.Text);
                            update_photo.Parameters.AddWithValue("@AuthToken", txt_AuthToken.Text);
                            DataAccess.SendMySQLCommand(update_photo);
                        }
                    }
                    

                }
                ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "InsertScript", "<script language='javascript'>alert('Your changes have been saved.'); </script>", false);
            }
            else
            {
                ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "AccessCode", "<script language='javascript'>alert('Please enter a 5 digit access code.'); </script>", false);
            }
        }
        else
        {
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "InsertError", "<script language='javascript'>alert('Account not found please check your AccountId and AuthToken to make sure they are correct.'); </script>", false);
        }
        // Runs after success and failure alike. After a failure the stored values replace whatever
        // the user typed.
        Load_Prefs();
        udp_main.Update();
    }

    protected void btn_verifyNumber_Click(object sender, EventArgs e)
    {
        // verify the number that was provided by the user
        string caller_status = PhoneSMS.AddOutgoingCallerId(txt_verifyNumber.Text, txt_verify_Extention.Text);
        // When the call returns "21450", the inputs are cleared and the settings reloaded. Any
        // other return value is treated as a verification code and shown to the user in the code
        // panel.
        if (caller_status.Equals("21450"))
        {
            txt_verifyNumber.Text = "";
            txt_verify_Extention.Text = "";
            Load_Prefs();
        }
        else
        {
            // The panels are switched with the inline display style rather than Visible, so all of
            // them stay in the rendered markup.
            pnl_verifyNumber.Style.Remove("display");
            pnl_verifyNumber.Style["display"] = "none";
            pnl_verifyCode.Style["display"] = "block";
            lbl_verification_Code.Text = caller_status;
        }
        udp_callerID.Update();
    }

    protected void btn_Verify_Click(object sender, EventArgs e)
    {
        // Resets the caller ID dialog to its starting state: the outer panel is shown, the number
        // and code panels are hidden, and the inputs are emptied.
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
        string dbtable = "phonesms_settings";
        // Clears only the account-wide number on enabled rows. Per-building entries in
        // phone_CallerID_Settings are left as they are.
        DataAccess.RunNonQueryTransaction("UPDATE " + dbtable + " SET `CallerIDNum`='' WHERE (`IsEnabled`='1');");
        ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "InsertScript", "<script language='javascript'>alert('Your changes have been saved.'); </script>", false);
        lbl_CurrentCallerID.Text = "";
        Load_Prefs();
        udp_main.Update();
        udp_callerID.Update();
    }
    protected void btn_change_logo_Click(object sender, EventArgs e)
    {
        // The sid and token come from the stored settings, not the form, so unsaved edits to them
        // are not used by the upload.
        AsyncUploadSchoolLogoConfiguration config = this.radUpload.CreateDefaultUploadConfiguration<AsyncUploadSchoolLogoConfiguration>();
        PhoneSMSSettings settings = PhoneSMS.LoadSettings();
        config.AccountSid = settings.AccountSid;
        config.AuthToken = settings.AuthToken;
        this.radUpload.UploadConfiguration = config;
        lbl_LongSMS.Visible = false;
        lbl_Message.Visible = false;
        ph_logo.Visible = true;
        btn_change_logo.Visible = false;
        up_smsImage.Update();
    }

    protected void btn_no_Logo_Click(object sender, EventArgs e)
    {
        string dbtable = "phonesms_settings";
        // Nulls the logo on enabled rows. Afterward btn_Save_Click finds no image to copy back.
        DataAccess.RunNonQueryTransaction("UPDATE " + dbtable + " SET " +
                    "SchoolLogo=NULL " +
                    "WHERE (`IsEnabled`='1');");
        
        lbl_LongSMS.Visible = true;
        lbl_Message.Visible = true;
        ph_logo.Visible = false;
        btn_change_logo.Visible = true;
        up_smsImage.Update();
    }

    protected void btn_cancel_Logo_select_Click(object sender, EventArgs e)
    {
        
        // Restores the default view without touching stored data.
        lbl_LongSMS.Visible = true;
        lbl_Message.Visible = true;
        ph_logo.Visible = false;
        btn_change_logo.Visible = true;
        up_smsImage.Update();
    }

    protected void btn_redraw_Logo_Click(object sender, EventArgs e)
    {
        // The same visibility reset as cancel, and nothing stored changes.
        lbl_LongSMS.Visible = true;
        lbl_Message.Visible = true;
        ph_logo.Visible = false;
        btn_change_logo.Visible = true;
        up_smsImage.Update();
    }

    protected void LoadBuildingCallerID()
    {
        // Requires the session value; if it is missing, ToString throws.
        string schoolYear = HttpContext.Current.Session["currentSQLYear"].ToString();
        DataTable dataTable = new DataTable();
        dataTable.Columns.Add("DbBuildingNumber", typeof(string));
        dataTable.Columns.Add("BuildingName", typeof(string));
        dataTable.Columns.Add("CallerID", typeof(string));
        // this section gets the specs for ALL building
        if (Lic_Specs.GetBuildings(schoolYear).Rows.Count > 0)
        {
            short numBuildings = 0;
            // The allocated array is replaced by the GetNuggetSpecs result, and numBuildings, not
            // the array length, bounds the loop.
            SchoolSpecsData[] ourBuildings = new SchoolSpecsData[MAX_BUILDINGS_IN_DISTRICT];
            ourBuildings = Lic_Specs.GetNuggetSpecs(schoolYear, out numBuildings);

            for (short b = 0; b < numBuildings; b++)
            {
                DataRow dr = dataTable.NewRow();
                // The building number is left-padded to three characters, for example "7" becomes
                // "007". That form is used both as the lookup key and as the grid value.
                string dbBuildingNumber = ourBuildings[b].lic_Number.PadLeft(3, '0');
                dr["DbBuildingNumber"] = dbBuildingNumber;
                dr["BuildingName"] = ourBuildings[b].lic_Name.ToString();
                // Runs one query per building, and a building with no stored entry gets an empty
                // string.
                dr["CallerID"] = GetBuildingCallerID(dbBuildingNumber);
                dataTable.Rows.Add(dr);
            }
            gv_buildingCallerID.DataSource = dataTable;
            gv_buildingCallerID.DataBind();
            // The grid is rebound only when GetBuildings returns rows; otherwise it keeps its
            // previous contents.
            update_panel_callerID.Update();
        }
    }

    protected void gv_buildingCallerID_RowEditing(object sender, GridViewEditEventArgs e)
    {
        // EditIndex must be set before rebinding so that this row renders with its edit controls,
        // which are looked up just after.
        gv_buildingCallerID.EditIndex = e.NewEditIndex;
        LoadBuildingCallerID();

        GridViewRow row = gv_buildingCallerID.Rows[gv_buildingCallerID.EditIndex];
        DropDownList ddl_verifiedCallerID = (DropDownList)row.FindControl("ddl_VerifiedCallerID");
        HiddenField originalCallerID = (HiddenField)row.FindControl("hdn_Orig_CallerID");
        // this section gets and sets the CallerID options
        DataTable verifiedCallID = PhoneSMS.GetAllVerifiedOutgoingCallerIds();
        // Adds a "-" row to mean no caller ID. It is sorted together with the real numbers and
        // then copied back into a plain table for binding.
        DataRow newRow = verifiedCallID.NewRow();
        newRow["PhoneNumber"] = "-";
        verifiedCallID.Rows.Add(newRow);
        verifiedCallID.DefaultView.Sort = "PhoneNumber ASC";
        verifiedCallID = verifiedCallID.DefaultView.ToTable();
        ddl_verifiedCallerID.DataSource = verifiedCallID;
        ddl_verifiedCallerID.DataValueField = "PhoneNumber";
        ddl_verifiedCallerID.DataTextField = "PhoneNumber";
        ddl_verifiedCallerID.DataBind();
        // if a building has a callerid selected already show it
        if (originalCallerID.Value.Length > 0)
        {
            ddl_verifiedCallerID.SelectedValue = originalCallerID.Value;
        }
        else
        {
            ddl_verifiedCallerID.SelectedValue = "-";
        }
    }

    protected void gv_buildingCallerID_RowCancelingEdit(object sender, GridViewCancelEditEventArgs e)
    {
        gv_buildingCallerID.EditIndex = -1;
        LoadBuildingCallerID();
    }

    protected void gv_buildingCallerID_RowUpdating(object sender, GridViewUpdateEventArgs e)
    {
        string dbtable = "phone_CallerID_Settings";
        GridViewRow row = gv_buildingCallerID.Rows[e.RowIndex];
        int rownum = row.RowIndex;
        string buildingnum = MySqlHelper.EscapeString(((HiddenField)row.FindControl("hdn_BuildingNum")).Value);
        string newCallID = ((DropDownList)row.FindControl("ddl_VerifiedCallerID")).SelectedValue;
        string sqlquery = "";
        // Choosing "-" deletes the building's entry. Any other choice deletes and then inserts, so
        // each building keeps at most one row.
        if (newCallID != "-")
        {
            sqlquery = "DELETE FROM " + dbtable + " WHERE buildingNum = '" + buildingnum + "'; " +
                "INSERT INTO " + dbtable + " (buildingNum, CallerID) VALUES ('" + buildingnum + "', '" + MySqlHelper.EscapeString(newCallID) + "');";
        }
        else
        {
            sqlquery = "DELETE FROM " + dbtable + " WHERE buildingNum = '" + buildingnum + "'; ";
        }

        DataAccess.RunNonQueryTransaction(sqlquery);
        // Leaves edit mode before rebinding so the row shows read-only values again.
        gv_buildingCallerID.EditIndex = -1;
        LoadBuildingCallerID();
    }

    protected string GetBuildingCallerID(string buildingNum)
    {
        // Returns an empty string when no row matches. If there are several rows, only the first
        // is used.
        string CallerID = "";
        string dbtable = "phone_CallerID_Settings";
        DataTable call = DataAccess.RunSqlQuerywithDataTable("SELECT CallerID FROM " + dbtable + " WHERE buildingNum='" + MySqlHelper.EscapeString(buildingNum) + "';");
        if (call.Rows.Count > 0)
        {
            CallerID = call.Rows[0]["CallerID"].ToString();

        }
        return CallerID;
    }

}
