/*
 * Runs an administrator page for organization-wide messaging settings: name and address, logo
 * images, phone account details, text-to-voice voice, access code, outgoing caller ID, saved phone
 * recordings and password rules. On the first request, Page_Load checks the session and then calls
 * each loader, which reads from the database or the PhoneSMS and Security helpers and fills
 * labels, dropdowns and images. Each Save handler writes one setting, calls the matching loader
 * again so the page shows the stored value, and registers a startup script that closes or opens
 * the matching client-side editor. Cancel handlers only reload, which throws away whatever the
 * user typed. LoadBuildingCallerID falls back to the account phone label that LoadPhoneSettings
 * fills, so LoadPhoneSettings must run first.
 */
using System;
using System.Data;
using System.Text;

using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using MySql.Data.MySqlClient;
using ZENRETIX_File_Management;
using EvroVex;
using ZENRETIX.Material_UI_Controls;
using GalmeNia;
using TelmeLio;
using GalvoNor;
using plan_VDOE;
using ZENRETIXGlobals;
using Resource_Settings_thread_safe;
using Member_Data;
using static System.Web.Security.Membership;
using System.Data.SqlTypes;
using System.Net.Http;
using LoginSecurity;
using static GalmeNia.Common_thread_safe;
using AutoComplete_Name_thread_safe;
using MySql.Data.Types;


namespace Community_Message_Center
{
    public partial class Admin_District_Settings : System.Web.UI.Page
    {
        /// <summary>
        /// Handles the first GET and every postback differently: the full load runs only once, and
        /// postbacks refresh just the building logo.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            
            // On a postback the controls keep their values, so only the first request runs the
            // loaders.
            if (!Page.IsPostBack)
            {
                // A missing or empty user ID in the session sends the visitor to the login page
                // instead.
                if (!string.IsNullOrEmpty(Session["UserAutoSequenceID"] as string))
                {
                    // Non-administrators are redirected; Response.Redirect(url) ends the response,
                    // so none of the loaders below run for them.
                    if (Convert.ToInt32(Session["IsAdministrator"]) == 0)
                        Response.Redirect("~/Default.aspx");

                    // The order matters: LoadBuildingCallerID reads lbl_Account_phone_number_data,
                    // which LoadPhoneSettings sets just before it.
                    LoadSchoolSettings();
                    LoadLogo();
                    LoadPhoneSettings();
                    LoadBuildingCallerID();
                    BuildSavedMessaged();
                    LoadSecuritySettings();



                    // Reads the settings a second time, only to decide whether the page labels
                    // should say "Organization" rather than district wording.
                    var settings = PhoneSMS.LoadSettings();

                    // IsStandaloneCM goes through Convert.ToBoolean, so it may be stored as a
                    // bool, a number or a "True"/"False" string.
                    if (Convert.ToBoolean(settings.IsStandaloneCM))
                    {
                        lbl_header.Text = "Organization settings";
                        lbl_logo.Text = "Organization logo";
                        lbl_District_Name.Text = "Organization name";
                        lbl_District_Address.Text = "Organization address";
                        lbl_Message_settings_header_msg.Text = "This is where you can manage your organization’s communication preferences. Any change that you make here will be reflected across all of your organization’s Community Messenger accounts.";
                    }
                }
                else
                {
                    Response.Redirect("~/Login.aspx");
                }
            }
            else
            {
                // Refreshes the logo on every postback, because LoadLogo builds a new timestamped
                // URL each time.
                LoadLogo();
            }
        }

        /// <summary>
        /// Fills the phone account panel and both long-message logo previews from
        /// PhoneSMS.LoadSettings and phonesms_settings; the save and cancel handlers call it again
        /// to show the stored values.
        /// </summary>
        protected void LoadPhoneSettings()
        {
            //load the settings for the organizational communication settings
            string Settings_table = "phonesms_settings";

            // Set before the two fixed voice entries are added, because this method runs again
            // after each save or cancel.
            ddm_voice.Clear = true;

            ddm_voice.AddItem("Woman", "alice");
            ddm_voice.AddItem("Man", "man");

            PhoneSMSSettings settings = PhoneSMS.LoadSettings();

            // The same phone number goes through two formatters: the shared Material_UI_Helpers
            // one for the account label and this page's FormatPhoneNumber for the recording
            // instructions.
            lbl_Account_phone_number_data.Text = Material_UI_Helpers.FormatPhoneNumber(settings.PhoneNumber.ToString());
            lbl_recording_data.Text = settings.AccessCode.ToString();
            txt_access_code.Text = settings.AccessCode.ToString();
            // The trailing comma and period let these labels fit into a sentence of instruction
            // text on the page.
            lbl_newRecordingText_AccessCode.Text = settings.AccessCode.ToString() + ",";
            lbl_newRecordingText_Phone.Text = FormatPhoneNumber(settings.PhoneNumber) + ".";

            // Maps the stored voice code to a display word: "alice" becomes "Woman", and any other
            // value, including null or empty, becomes "Man".
            string voiceType = settings.DefaultVoice;
            if (voiceType == "alice")
                voiceType = "Woman";
            else
                voiceType = "Man";


            lbl_voice_Type.Text = voiceType;
            // The dropdown is matched by the raw stored code, not the display word.
            ddm_voice.SelectedValue = settings.DefaultVoice;


            //load the settings for the organizational logo settings

            DataTable dtSchoolLogo = new DataTable();

            // Reads the logo from the enabled settings row; if several rows are enabled, only the
            // first returned row is used.
            dtSchoolLogo = DataAccess.RunSqlQuerywithDataTable("SELECT SchoolLogo FROM " + Settings_table + " s WHERE (IsEnabled=1);");

            // A null logo column, no enabled row, or any exception while reading or converting the
            // bytes all fall back to the default logo URL.
            try
            {
                if (dtSchoolLogo.Rows.Count > 0)
                {
                    if (Convert.IsDBNull(dtSchoolLogo.Rows[0]["SchoolLogo"]))
                    {
                        img_long_message_logo.ImageUrl = "https://assets.example/Logo.png";
                        img_client_long_message_logo.ImageUrl = "https://assets.example/Logo.png";
                    }
                    else
                    {
                        // Turns the stored bytes into Base64 and hands them to the helper, which
                        // builds an image string for the ImageUrl, so no separate image request is
                        // needed.
                        img_long_message_logo.ImageUrl = Material_UI_Helpers.Base64StringImageString(Convert.ToBase64String((byte[])dtSchoolLogo.Rows[0]["SchoolLogo"]));
                        img_client_long_message_logo.ImageUrl = Material_UI_Helpers.Base64StringImageString(Convert.ToBase64String((byte[])dtSchoolLogo.Rows[0]["SchoolLogo"]));
                    }


                }
                else
                {
                    img_long_message_logo.ImageUrl = "https://assets.example/Logo.png";
                    img_client_long_message_logo.ImageUrl = "https://assets.example/Logo.png";
                }
            }
            catch
            {
                img_long_message_logo.ImageUrl = "https://assets.example/Logo.png";
                img_client_long_message_logo.ImageUrl = "https://assets.example/Logo.png";
            }
        }

        /// <summary>
        /// Formats a digit string by its length: "15551234567" gives "1 (555) 123-4567",
        /// "5551234567" gives "(555) 123-4567", "5551234" gives "555-1234", and any other length
        /// comes back unchanged. A null argument throws when Length is read.
        /// </summary>
        protected string FormatPhoneNumber(string number)
        {
            if (number.Length == 11)
            {
                return number.Substring(0, 1) + " (" + number.Substring(1, 3) + ") " + number.Substring(4, 3) + "-" + number.Substring(7, 4) + "";
            }
            else if (number.Length == 10)
            {
                return "(" + number.Substring(0, 3) + ") " + number.Substring(3, 3) + "-" + number.Substring(6, 4) + "";
            }
            else if (number.Length == 7)
            {
                return number.Substring(0, 3) + "-" + number.Substring(3, 4) + "";
            }
            else
            {
                return number;
            }
        }

        /// <summary>
        /// Shows the caller ID for the district's first licensed building, or the account phone
        /// number when that building has none stored; nothing changes when the current year has no
        /// buildings.
        /// </summary>
        protected void LoadBuildingCallerID()
        {
            MySqlConnection myConn = new MySqlConnection(DataAccess.ConnectionString());
            string currentYear;
            short currentSchoolYear;
            // Gets the current year string and school-year number through out parameters; only the
            // string is used below.
            Common_thread_safe.GetCurrentYearVars(out currentYear, out currentSchoolYear, myConn);

            if (Lic_Specs.GetBuildings(currentYear).Rows.Count > 0)
            {
                short buildings = 0;
                Lic_Specs_thread_safe.SchoolSpecsData[] _school_specs = new Lic_Specs_thread_safe.SchoolSpecsData[Lic_Specs_thread_safe.MAX_BUILDINGS_IN_DISTRICT];

                // Replaces the array allocated just above with the one GetNuggetSpecs returns;
                // element 0 is taken as the first building.
                _school_specs = Lic_Specs.GetNuggetSpecs(currentYear, out buildings);

                // Pads the license number to three digits, for example "7" becomes "007", to match
                // the buildingNum keys that SaveVerifiedCallerID writes as "000".
                string firstBuilding = _school_specs[0].lic_Number.PadLeft(3, '0');

                string callerID = GetBuildingCallerID(firstBuilding);

                // The extension box is always cleared; only the number is loaded back.
                txt_callerID_extension.Text = "";

                if (callerID.Length > 0)
                {
                    lbl_callerID.Text = Material_UI_Helpers.FormatPhoneNumber(callerID);
                    txt_callerID_number.Text = Material_UI_Helpers.FormatPhoneNumber(callerID);
                }
                else
                {
                    // With no stored caller ID, the account number label that LoadPhoneSettings
                    // already formatted is copied in.
                    lbl_callerID.Text = lbl_Account_phone_number_data.Text;
                    txt_callerID_number.Text = lbl_Account_phone_number_data.Text;
                }
            }
        }

        /// <summary>
        /// Returns the CallerID of the first row for the building, or an empty string when no row
        /// matches, which LoadBuildingCallerID treats as "use the account number".
        /// </summary>
        protected string GetBuildingCallerID(string buildingNum)
        {
            string CallerID = "";

            string SQLComText = "SELECT CallerID FROM " + "phone_CallerID_Settings" + " WHERE buildingNum='" + MySqlHelper.EscapeString(buildingNum) + "';";
            DataTable dtPhone_CallerID_Settings = DataAccess.RunSqlQuerywithDataTable(SQLComText);

            if (dtPhone_CallerID_Settings.Rows.Count > 0)
            {
                CallerID = dtPhone_CallerID_Settings.Rows[0]["CallerID"].ToString();
            }

            return CallerID;
        }

        /// <summary>
        /// Fills the organization name, client number, address and map link from the first
        /// building's license data, and always shows the application build date.
        /// </summary>
        protected void LoadSchoolSettings()
        {
            MySqlConnection myConn = new MySqlConnection(DataAccess.ConnectionString());
            string szCurrentYear;
            short nCurrentSchoolYear;
            Common_thread_safe.GetCurrentYearVars(out szCurrentYear, out nCurrentSchoolYear, myConn);


            // The license fields are filled only when data exists for the current school year;
            // otherwise the labels keep their markup defaults.
            if (SqlGenericFunctions.DoesSchoolYearDataExist(nCurrentSchoolYear))
            {
                short buildings;

                Lic_Specs_thread_safe.SchoolSpecsData[] _school_specs = new Lic_Specs_thread_safe.SchoolSpecsData[Lic_Specs_thread_safe.MAX_BUILDINGS_IN_DISTRICT];


                _school_specs = Lic_Specs.GetNuggetSpecs(szCurrentYear, out buildings);

                //this is what shows on the organizational settings page
                if (_school_specs.Length != 0)
                {
                    // Only element 0 is shown, so a multi-building district displays its first
                    // building's details.
                    lbl_ClientNumData.Text = "#" + _school_specs[0].lic_ClientNum.ToString();
                    lbl_schoolNameData.Text = _school_specs[0].lic_Name;
                    lbl_SMS_preview_title.Text = _school_specs[0].lic_Name;
                    lbl_schoolAddressData.Text = _school_specs[0].lic_Address;
                    lbl_schoolAddressCSZ.Text = _school_specs[0].lic_City + ", " + _school_specs[0].lic_State + " " + _school_specs[0].lic_Zip;
                    // The map query is built from the address labels set just above, so those two
                    // lines must run first.
                    addressLink.HRef = SafeBase64UrlEncoder.DecodeBase64Url("http://maps.google.com/?q=" + lbl_schoolAddressData.Text + ", " + lbl_schoolAddressCSZ.Text);
                }
            }


            // Application["BuildDate"] must hold a parseable date string; a missing value throws a
            // NullReferenceException here, and a bad format throws in Parse.
            DateTime dateVal = DateTime.Parse(Application["BuildDate"].ToString());
            lbl_BuildDateData.Text = dateVal.ToString("MM/dd/yyyy");
        }

        /// <summary>
        /// Sets the building logo image and refreshes its update panel. It is called on the first
        /// load and on every postback.
        /// </summary>
        protected void LoadLogo()
        {
            string table = "Community_Message_Center_Admin_Settings";
            string szSQLText = "SELECT BuildingLogo AS Logo FROM " + table;

            try
            {
                DataTable tbl = DataAccess.RunSqlQuerywithDataTable(szSQLText);
                // No row, a null Logo column, or any exception all show the add-a-photo
                // placeholder icon.
                if (tbl.Rows.Count > 0)
                {
                    if (Convert.IsDBNull(tbl.Rows[0]["Logo"]))
                    {
                        img_school_logo.ImageUrl = "ZENRETIX_Styles\\material_ui\\add_a_photo.svg";

                    }

                    else
                    {
                        // The logo comes from the web service, and the current tick count in the
                        // query string gives a new URL on each load, so the browser fetches the
                        // image again after an upload.
                        img_school_logo.ImageUrl = "GetUserAvatar.asmx/GetLogo?t=" + DateTime.Now.Ticks.ToString();
                    }
                }
                else
                {
                    img_school_logo.ImageUrl = "ZENRETIX_Styles\\material_ui\\add_a_photo.svg";

                }
            }
            catch
            {
                img_school_logo.ImageUrl = "ZENRETIX_Styles\\material_ui\\add_a_photo.svg";

            }

            // Pushes the new image URL to the client during partial postbacks.
            up_logo.Update();
        }

        /// <summary>
        /// Saves the selected voice code to the enabled settings row, reloads the phone panel, and
        /// closes the text-to-voice editor.
        /// </summary>
        protected void btn_Save_TTVC_Click(object sender, EventArgs e)
        {
            string Settings_table = "phonesms_settings";

            DataAccess.RunNonQueryTransaction("UPDATE " + Settings_table + " SET DefaultVoice='" + MySqlHelper.EscapeString(ddm_voice.SelectedValue) + "' WHERE(IsEnabled= '1')");

            LoadPhoneSettings();

            // The function adds itself to the client load event and removes itself when it runs,
            // so the editor toggle fires once, after this async postback has been applied. The
            // other handlers use the same pattern.
            string javaScriptCode = "function f(){ShowHideText_to_Voicecall_Edit(); Sys.Application.remove_load(f);}Sys.Application.add_load(f);";
            ScriptManager.RegisterStartupScript(this.Page, this.Page.GetType(), "CloseTTVC_edit", javaScriptCode, true);
        }



        /// <summary>
        /// Stores an uploaded long-message logo for administrators, then refreshes the preview
        /// images; the editor-closing script is registered for every caller.
        /// </summary>
        protected void fu_edit_SMS_logo_DataUploaded(object sender, EventArgs e)
        {
            if (Convert.ToInt32(Session["IsAdministrator"]) == 1)
            {
                if (fu_edit_SMS_logo.GetBytes != null)
                {
                    // SaveLogoFile returns true on failure, so the alert appears only when the
                    // database update did not complete.
                    if (SaveLogoFile(fu_edit_SMS_logo.GetBytes))
                    {
                        //bad io
                        ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "alertScript", "<script language='javascript'>alert('There was an issue saving the file.'); </script>", false);
                    }
                }

                // Clears the upload control's data even when nothing was saved, so the same bytes
                // are not processed again.
                fu_edit_SMS_logo.ClearData();

                LoadPhoneSettings();
                up_long_message_logo.Update();

            }
            string javaScriptCode = "function f(){Close_EditSMSLogo(); Sys.Application.remove_load(f);}Sys.Application.add_load(f);";

            ScriptManager.RegisterStartupScript(this.Page, this.Page.GetType(), "CloseSMSLogo", javaScriptCode, true);
        }

        /// <summary>
        /// Resizes the image with a 300 by 300 argument and writes it into SchoolLogo on every
        /// enabled settings row. It returns true when the write failed and false when it succeeded.
        /// </summary>
        protected bool SaveLogoFile(byte[] fileUploaded)
        {
            MySqlConnection myConn = new MySqlConnection(DataAccess.ConnectionString());

            string Settings_table = "phonesms_settings";

            // Starts as true and is cleared only after ExecuteNonQuery returns, so any exception
            // from Open or the update leaves it true.
            bool busyIO = true;


            fileUploaded = Graphics_Utilities.ResizeUploadedImages(fileUploaded, 300, 300);

            try
            {
                myConn.Open();
                using (MySqlCommand myCommand = new MySqlCommand("UPDATE " + Settings_table + " SET SchoolLogo = @PictureData , UpdateDate = NOW() WHERE IsEnabled= '1'", myConn))
                {
                    // The image goes in as a LongBlob parameter instead of being placed in the SQL
                    // text.
                    myCommand.Parameters.Add("@PictureData", MySqlDbType.LongBlob).Value = fileUploaded;
                    myCommand.ExecuteNonQuery();
                }
                myConn.Close();
                busyIO = false;
            }
            catch (Exception)
            {
            }

            return busyIO;
        }


        /// <summary>
        /// Asks PhoneSMS to register the typed number as an outgoing caller ID and handles three
        /// outcomes: a specific code, an already-verified number, or a verification code to show
        /// the user.
        /// </summary>
        protected void btn_save_CallerID_Click(object sender, EventArgs e)
        {
            var result = PhoneSMS.AddOutgoingCallerId(txt_callerID_number.Text, txt_callerID_extension.Text);

            // When this exact result string comes back, both boxes are cleared and no dialog is
            // opened.
            if (result.Equals("21450"))
            {
                txt_callerID_number.Text = "";
                txt_callerID_extension.Text = "";
            }
            else if (result.Equals("Phone number is already verified."))
            {
                // An already-verified number can be stored right away, with no verification step.
                SaveVerifiedCallerID(txt_callerID_number.Text);
                string javaScriptCode = "function f(){ShowHideCallerID_Edit(); Sys.Application.remove_load(f);}Sys.Application.add_load(f);";
                ScriptManager.RegisterStartupScript(this.Page, this.Page.GetType(), "CloseAddCallerID", javaScriptCode, true);
            }
            else
            {
                // Any other result is treated as the code the user must enter during verification,
                // and the add-caller-ID dialog is opened to show it.
                lbl_verification_Code.Text = result;
                string javaScriptCode = "function f(){Show_AddCallerID(); Sys.Application.remove_load(f);}Sys.Application.add_load(f);";
                ScriptManager.RegisterStartupScript(this.Page, this.Page.GetType(), "OpenCallerID", javaScriptCode, true);
            }

            udp_callerID.Update();
        }

        /// <summary>
        /// Replaces the stored caller ID for building "000" with the formatted number, then reloads
        /// the caller ID display.
        /// </summary>
        protected void SaveVerifiedCallerID(string newCallerID)
        {
            string Settings_table = "phone_CallerID_Settings";
            string szBuilding = "000"; //always save 000 because this will be the firstbuilding for all of the clients

            newCallerID = PhoneSMS.FormatPhoneNumber(newCallerID);

            var temp = "";

            // When PhoneSMS.FormatPhoneNumber returns "-", only the delete runs, so the building
            // has no caller ID and the account number is shown after the reload.
            if (newCallerID != "-")
            {
                // Both statements go through one transaction call, so the old row is removed and
                // the new one inserted together.
                temp = "DELETE FROM " + Settings_table + " WHERE buildingNum = '" + szBuilding + "'; " +
               "INSERT INTO " + Settings_table + " (buildingNum, CallerID) VALUES ('" + szBuilding + "', '" + MySqlHelper.EscapeString(newCallerID) + "');";
            }
            else
            {
                temp = "DELETE FROM " + Settings_table + " WHERE buildingNum = '" + szBuilding + "'; ";
            }


            DataAccess.RunNonQueryTransaction(temp);

            LoadBuildingCallerID();

            string javaScriptCode = "function f(){ShowHideCallerID_Edit(); Sys.Application.remove_load(f);}Sys.Application.add_load(f);";
            ScriptManager.RegisterStartupScript(this.Page, this.Page.GetType(), "CloseCallerIDEdit", javaScriptCode, true);
        }

        /// <summary>
        /// Result type returned to client script by IsNumberVerified.
        /// </summary>
        public class CallerID
        {
            public bool IsVerified;
        }

        /// <summary>
        /// Page method that client script can call with a number. It returns IsVerified true when
        /// the number matches any verified outgoing caller ID in PhoneSMS.
        /// </summary>
        [System.Web.Services.WebMethod(EnableSession = true)]
        public static CallerID IsNumberVerified(string phoneNumber)
        {
            CallerID isVerified = new CallerID();

            isVerified.IsVerified = false;

            // Both sides go through PhoneSMS.FormatPhoneNumber, so the same number typed in
            // different formats still matches.
            var formattedNumber = PhoneSMS.FormatPhoneNumber(phoneNumber);

            foreach (DataRow phoneNumberData in PhoneSMS.GetAllVerifiedOutgoingCallerIds().Rows)
            {
                var tempNumber = PhoneSMS.FormatPhoneNumber(phoneNumberData["PhoneNumber"].ToString());

                if (formattedNumber == tempNumber)
                {
                    isVerified.IsVerified = true;
                    // Stops at the first match; if the list is empty or nothing matches, the
                    // result stays false.
                    return isVerified;
                }
            }

            return isVerified;
        }

        /// <summary>
        /// Saves the caller ID directly without going through PhoneSMS verification again; it is
        /// triggered by a hidden button.
        /// </summary>
        protected void btn_hidden_Save_Click(object sender, EventArgs e)
        {
            SaveVerifiedCallerID(txt_callerID_number.Text);
        }

        /// <summary>
        /// Saves the access code to the enabled settings row, reloads the labels that include it,
        /// and closes the recording editor.
        /// </summary>
        protected void btn_save_access_code_Click(object sender, EventArgs e)
        {
            string Settings_table = "phonesms_settings";

            DataAccess.RunNonQueryTransaction("UPDATE " + Settings_table + " SET AccessCode='" + MySqlHelper.EscapeString(txt_access_code.Text) + "' WHERE(IsEnabled= '1');");

            LoadPhoneSettings();

            up_newRecording.Update();

            string javaScriptCode = "function f(){ShowHidePhoneRecordings_Edit(); Sys.Application.remove_load(f);}Sys.Application.add_load(f);";
            ScriptManager.RegisterStartupScript(this.Page, this.Page.GetType(), "ClosePhoneRecordings", javaScriptCode, true);
        }

        /// <summary>
        /// Binds saved recordings to the repeater, newest UpdateDate first, with date and time
        /// split into separate display columns.
        /// </summary>
        public void BuildSavedMessaged()
        {
            string SavedMessages_Table = "phone_saved_recordings";

            string szSQLText2 = "SELECT AutoSequenceID , RecordingName , RecordingID , RecordURL , DATE_FORMAT(UpdateDate, '%m/%d/%Y') AS RecordingDate , TIME(UpdateDate) AS RecordingTime , UpdateDate FROM " + SavedMessages_Table + " ORDER BY UpdateDate DESC;";

            DataTable tbl = DataAccess.RunSqlQuerywithDataTable(szSQLText2);

            // With no rows the repeater is not bound again, so it keeps whatever items it already
            // had.
            if (tbl.Rows.Count > 0)
            {
                rpt_saved_recordings.DataSource = tbl;
                rpt_saved_recordings.DataBind();
            }
        }

        /// <summary>
        /// Wires each row's client-side edit buttons to that row's controls and styles the row by
        /// its position and whether it has a title.
        /// </summary>
        protected void rpt_saved_recordings_ItemDataBound(object sender, RepeaterItemEventArgs e)
        {
            // Reads the DataTable that BuildSavedMessaged assigned as the data source, so rows can
            // be looked up by ItemIndex.
            var rptTable = (DataTable)((Repeater)sender).DataSource;

            var div_savedRecordingsWrapper = (HtmlGenericControl)e.Item.FindControl("div_savedRecordingsWrapper");
            var div_savedRecordings = (HtmlGenericControl)e.Item.FindControl("div_savedRecordings");
            var div_Phone_Recordings_edit_title = (HtmlGenericControl)e.Item.FindControl("div_Phone_Recordings_edit_title");
            var txt_saved_recording_name = (Material_TextBox)e.Item.FindControl("txt_saved_recording_name");
            var btn_add_title = (LinkButton)e.Item.FindControl("btn_add_title");
            var btn_edit_saved_recording = (Button)e.Item.FindControl("btn_edit_saved_recording");
            var ibtn_edit_saved_recording = (ImageButton)e.Item.FindControl("ibtn_edit_saved_recording");
            var btn_cancel_edit_title = (Button)e.Item.FindControl("btn_cancel_edit_title");
            var btn_save_message_title = (Button)e.Item.FindControl("btn_save_message_title");
            var lbl_new_recordings_must_have_a_title = (Label)e.Item.FindControl("lbl_new_recordings_must_have_a_title");

            // The three edit controls share one script call built from this row's ClientIDs, so
            // each row opens only its own title editor; return false stops a postback.
            btn_edit_saved_recording.OnClientClick = ibtn_edit_saved_recording.OnClientClick = btn_add_title.OnClientClick = "ShowPhoneRecordingsEditTitle('" + div_Phone_Recordings_edit_title.ClientID + "', '" + btn_edit_saved_recording.ClientID + "', '" + ibtn_edit_saved_recording.ClientID + "'); return false;";
            btn_cancel_edit_title.OnClientClick = "HidePhoneRecordingsEditTitle('" + div_Phone_Recordings_edit_title.ClientID + "', '" + btn_edit_saved_recording.ClientID + "', '" + ibtn_edit_saved_recording.ClientID + "'); return false;";
            // The save button posts back only when ValidateSavedRecording returns true for this
            // row's name box.
            btn_save_message_title.OnClientClick = "return ValidateSavedRecording('" + txt_saved_recording_name.ClientID + "');";

            if (e.Item.ItemType == ListItemType.Item ||
                e.Item.ItemType == ListItemType.AlternatingItem)
            {
                // Every row except the last gets a bottom border; for three rows, indices 0 and 1
                // get it.
                if (e.Item.ItemIndex < rptTable.Rows.Count - 1)
                {
                    div_savedRecordingsWrapper.Style.Value += " padding-bottom: 20px; border-bottom: solid 1px var(--zenretix_Gray);";
                }

                // An empty RecordingName shows the add-title button and the must-have-a-title
                // notice and highlights the row.
                if (rptTable.Rows[e.Item.ItemIndex]["RecordingName"].ToString() == "")
                {
                    btn_add_title.Visible = lbl_new_recordings_must_have_a_title.Visible = true;

                    div_savedRecordings.Style.Value += " background-color: var(--zenretix_White); border-radius: 20px; padding: 8px; box-sizing: border-box;";
                }
                else
                {
                    btn_add_title.Visible = lbl_new_recordings_must_have_a_title.Visible = false;
                }
            }
        }

        /// <summary>
        /// Saves a new title for the recording in the row whose save button was clicked, then
        /// rebinds the list.
        /// </summary>
        protected void btn_save_message_title_Click(object sender, EventArgs e)
        {
            // The button's NamingContainer is its RepeaterItem, so the FindControl calls below
            // look only in the clicked row.
            var repeaterItem = (RepeaterItem)((Button)sender).NamingContainer;


            var lbl_saved_recordings_id = (Label)repeaterItem.FindControl("lbl_saved_recordings_id");
            var txt_saved_recording_name = (Material_TextBox)repeaterItem.FindControl("txt_saved_recording_name");

            // The name is passed through StringCleaner and the ID through EscapeString before both
            // are placed in the SQL text.
            DataAccess.RunNonQueryTransaction("UPDATE phone_saved_recordings SET RecordingName = '" + Common_thread_safe.StringCleaner(txt_saved_recording_name.Text) + "' WHERE AutoSequenceID = '" + MySqlHelper.EscapeString(lbl_saved_recordings_id.Text) + "' ;");

            BuildSavedMessaged();
        }

        /// <summary>
        /// Loads the password rules for this application into five dropdowns and copies the same
        /// stored values into hidden fields on the page.
        /// </summary>
        protected void LoadSecuritySettings()
        {
            AppSecuritySettings appSecuritySettings = Security.LoadAppSecuritySettings(Convert.ToInt16(ZENRETIXApp.CommunityMessageCenter));

            BindCombo(ddm_minPasswordLength, AppSecuritySettings.AppMinPasswordLength, AppSecuritySettings.MaxPasswordLength, appSecuritySettings.MinPasswordLength);
            BindCombo(ddm_MinimumNumericCharacters, 0, AppSecuritySettings.MaxPasswordLength, appSecuritySettings.MinNumericCharacters);
            BindCombo(ddm_MinimumSymbolCharacters, 0, AppSecuritySettings.MaxPasswordLength, appSecuritySettings.MinSymbolCharacters);
            BindCombo(ddm_MinimumUpperCaseCharacters, 0, AppSecuritySettings.MaxPasswordLength, appSecuritySettings.MinUpperCaseCharacters);
            BindCombo(ddm_MinimumLowerCaseCharacters, 0, AppSecuritySettings.MaxPasswordLength, appSecuritySettings.MinLowerCaseCharacters);

            hdn_MinPasswordLength.Value = appSecuritySettings.MinPasswordLength.ToString();
            hdn_MinimumNumericCharacters.Value = appSecuritySettings.MinNumericCharacters.ToString();
            hdn_MinimumUpperCaseCharacters.Value = appSecuritySettings.MinUpperCaseCharacters.ToString();
            hdn_MinimumLowerCaseCharacters.Value = appSecuritySettings.MinLowerCaseCharacters.ToString();
            hdn_MinSymbolCharacters.Value = appSecuritySettings.MinSymbolCharacters.ToString();

            up_password_requirements.Update();
        }

        /// <summary>
        /// Fills a dropdown with the whole numbers 0 through maxNumber and selects the one equal to
        /// selectedIndex. The minimum length list drops 0, so for maxNumber 4 it offers 1 to 4.
        /// </summary>
        private void BindCombo(Material_DropDownMenu ddm, int minNumber, int maxNumber, int selectedIndex)
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("Index", System.Type.GetType("System.String"));
            dt.Columns.Add("Value", System.Type.GetType("System.String"));

            for (int i = 0; i <= maxNumber; i++)
            {
                dt.Rows.Add(i, i);
            }

            if (ddm.ID == "ddm_minPasswordLength")
            {
                // Row 0 is the value 0; AcceptChanges commits the delete so the row is removed
                // before binding.
                dt.Rows[0].Delete();
                dt.AcceptChanges();
            }

            ddm.BindDataTable(dt, "Index", "Value");
            // Matches by value text, so a stored value outside the generated range has no matching
            // entry.
            ddm.SelectedValue = selectedIndex.ToString();
        }

        /// <summary>
        /// Reads the five selected values as shorts, saves them for this application, reloads the
        /// dropdowns from storage, and closes the editor.
        /// </summary>
        protected void btn_save_password_requiremetns_Click(object sender, EventArgs e)
        {
            short AppID = Convert.ToInt16(ZENRETIXApp.CommunityMessageCenter);
            short minPasswordLength = Convert.ToInt16(ddm_minPasswordLength.SelectedValue);
            short minNumericCharacters = Convert.ToInt16(ddm_MinimumNumericCharacters.SelectedValue);
            short minSymbolCharacters = Convert.ToInt16(ddm_MinimumSymbolCharacters.SelectedValue);
            short minUpperCaseCharacters = Convert.ToInt16(ddm_MinimumUpperCaseCharacters.SelectedValue);
            short minLowerCaseCharacters = Convert.ToInt16(ddm_MinimumLowerCaseCharacters.SelectedValue);

            Security.UpdateCommunityMessageCenterSecuritySettings(AppID, minPasswordLength, minNumericCharacters, minSymbolCharacters, minUpperCaseCharacters, minLowerCaseCharacters);
            LoadSecuritySettings();


            string javaScriptCode = "function f(){ShowHidePasswordRequirements(); Sys.Application.remove_load(f);}Sys.Application.add_load(f);";

            ScriptManager.RegisterStartupScript(this.Page, this.Page.GetType(), "savePasswordSettings", javaScriptCode, true);
        }

        /// <summary>
        /// Reloads the stored values so the dropdowns drop the user's unsaved choices, then closes
        /// the editor.
        /// </summary>
        protected void btn_cancel_password_requirements_Click(object sender, EventArgs e)
        {
            LoadSecuritySettings();
            string javaScriptCode = "function f(){ShowHidePasswordRequirements(); Sys.Application.remove_load(f);}Sys.Application.add_load(f);";

            ScriptManager.RegisterStartupScript(this.Page, this.Page.GetType(), "cancelPasswordSettings", javaScriptCode, true);
        }

        /// <summary>
        /// Reloading rewrites txt_access_code from storage, which discards the edit.
        /// </summary>
        protected void btn_cancel_access_code_Click(object sender, EventArgs e)
        {
            LoadPhoneSettings();
        }

        /// <summary>
        /// Removes a saved recording: first the queued messages, then the saved row, then the
        /// recording itself through PhoneSMS, and finally rebuilds the list.
        /// </summary>
        protected void DeletePhoneRecording(string RecordingToDelete)
        {
            string SavedMessages_Table = "phone_saved_recordings";
            // A null ID becomes an empty string before escaping.
            string safeRecordingToDelete = MySqlHelper.EscapeString(RecordingToDelete ?? "");

            //delete all pending messages in the building(s) that this recording was used for.
            string szSQLText1 = "DELETE FROM message_center_queue WHERE (`RecordingID` = '" + safeRecordingToDelete + "');";
            DataAccess.RunNonQueryTransaction(szSQLText1);

            // The row is read before it is deleted, because its RecordingID is needed afterwards
            // to delete the recording through PhoneSMS.
            string getMessageID = "SELECT * FROM " + SavedMessages_Table + " WHERE AutoSequenceID = '" + safeRecordingToDelete + "';";
            DataTable tempTable = DataAccess.RunSqlQuerywithDataTable(getMessageID);

            //delete the recorded message.
            string szSQLText2 = "DELETE FROM " + SavedMessages_Table + " WHERE AutoSequenceID = '" + safeRecordingToDelete + "';";
            DataAccess.RunNonQueryTransaction(szSQLText2);

            PhoneSMS.DeleteRecordedMessage(tempTable.Rows[0]["RecordingID"].ToString());

            BuildSavedMessaged();
        }

        /// <summary>
        /// Deletes the recording whose ID the client put in hdn_delete_messageID, refreshes the
        /// list panel, and closes the delete dialog.
        /// </summary>
        protected void btn_delete_saved_recording_Click(object sender, EventArgs e)
        {
            DeletePhoneRecording(hdn_delete_messageID.Value);
            up_recordings.Update();

            string javaScriptCode = "function f(){Close_deleteWindow(); ShowHideSavedPhoneRecordings(); Sys.Application.remove_load(f);}Sys.Application.add_load(f);";

            ScriptManager.RegisterStartupScript(this.Page, this.Page.GetType(), "delete", javaScriptCode, true);
        }

        /// <summary>
        /// Restores the stored voice selection, which discards an unsaved dropdown change.
        /// </summary>
        protected void btn_cancel_TTVC_Click(object sender, EventArgs e)
        {
            LoadPhoneSettings();
        }

        /// <summary>
        /// Reloads the stored caller ID into the label and number box and clears the extension box.
        /// </summary>
        protected void btn_cancel_CallerID_Click(object sender, EventArgs e)
        {
            LoadBuildingCallerID();
        }
    }
}
