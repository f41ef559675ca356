using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Telerik.Web.UI;
using GalmeNia;
using System.Collections.Generic;
using System.Data;
using System.Net.Mail;

namespace ZENRETIX
{

    public partial class app_security : System.Web.UI.Page
    {
        /// <summary>
        /// Read only by SaveUserPrivs, where a nonzero value turns on the UpdateDate comparison
        /// between the form view and the stored row; zero skips that comparison entirely.
        /// </summary>
        private int concurrency_check_flag;
        /// <summary>
        /// Selects which population ValidateTwoFactorSetup and the popup work on: Office checks the
        /// privs table, Teacher checks the year-specific teacher and substitute tables.
        /// </summary>
        private enum TwoFactorValidationScope
        {
            Office,
            Teacher
        }

        /// <summary>
        /// Outcome of ValidateTwoFactorSetup. IsValid starts true and is cleared by either failed
        /// check, InvalidEmailUsers is always a table (possibly with zero rows) built by
        /// CreateTwoFactorEmailValidationTable, and ErrorMessageHtml is HTML meant for the error
        /// labels.
        /// </summary>
        private class TwoFactorValidationResult
        {
            public bool IsValid { get; set; }
            public DataTable InvalidEmailUsers { get; set; }
            public string ErrorMessageHtml { get; set; }
        }

        /// <summary>
        /// Splits on access: the admin branch runs when the current UserID is -1 or
        /// GetCurrentUserPrivNoRedirect(18) returns true, otherwise only the user's own settings
        /// load. All setup happens on the first GET; postbacks rely on view state and the session
        /// privilege array.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            // Makes the export button do a full postback even inside an UpdatePanel, since the CSV
            // file download cannot be delivered through an asynchronous partial-page response.
            ScriptManager.GetCurrent(this.Page).RegisterPostBackControl(this.btn_Export);

            if (CurrentUserSettings.GetCurrentUserSettings().UserID == -1 || CurrentUserSettings.GetCurrentUserPrivNoRedirect(18))
            {
                //load building names from license specs
                if (!Page.IsPostBack)
                {
                    // The building dropdown is located by its full unique ID through the master
                    // page content placeholder rather than by field reference.
                    DropDownList ddl_Bldg = (DropDownList)FindControl("ctl00$ContentPlaceHolder_main$ddl_buildings");
                    // The session value is unboxed straight to short, so it must have been stored
                    // as a short; a boxed int or a missing entry would throw here. Each index from
                    // 0 to count-1 adds that building's licensed name to both building dropdowns,
                    // so list position plus one is the building number.
                    short num_ZENRETIX_Buildings = (short)HttpContext.Current.Session["numOfZENRETIX_Buildings"];
                    for (int i = 0; i < num_ZENRETIX_Buildings; i++)
                    {
                        ddl_Bldg.Items.Add(Lic_Specs.GetABuildingSpecsByIndex(i).lic_Name);
                        ddl_user_settings_buildings.Items.Add(Lic_Specs.GetABuildingSpecsByIndex(i).lic_Name);
                    }

                    // Both dropdowns start on the building index kept in session, so the privilege
                    // grid and user settings open on the same building the rest of the app is
                    // using.
                    ddl_Bldg.SelectedIndex = Convert.ToInt16(Session["buildingIndex"]);
                    ddl_user_settings_buildings.SelectedIndex = Convert.ToInt16(Session["buildingIndex"]);

                    // Order matters: the user list must be bound before an item can be selected,
                    // LoadUserPrivs reads lbox_users.SelectedValue to fill the session array, and
                    // LoadBuilding_Privs then reads that array. With no users, none of these
                    // privilege loads run.
                    LoadUsersList();
                    if (lbox_users.Items.Count > 0)
                    {
                        lbox_users.SelectedIndex = 0;
                        LoadUserPrivs();
                        // Example: SelectedIndex 0 passes building 1, which LoadBuilding_Privs
                        // turns back into array index 0 and license index 0.
                        LoadBuilding_Privs(ddl_Bldg.SelectedIndex + 1); // selectedIndex + 1 converts to the correct building number
                    }

                    // The user-settings list is bound from the same table by LoadUsersList, so its
                    // first entry is the same user as in lbox_users; its signature and device
                    // button are loaded here.
                    if (listb_user_settings.Items.Count > 0)
                    {
                        listb_user_settings.SelectedIndex = 0;
                        int recordNumber = Convert.ToInt32(listb_user_settings.SelectedValue);

                        LoadUserSpecifics(recordNumber, listb_user_settings.SelectedItem.Text);
                    }

                    //hide non-admin ui stuff
                    ph_nonAdmin.Visible = false;

                    // Loads the application-1 password rules into the hidden fields and
                    // requirement labels used by the new-user and change-password panels.
                    LoadUserPrivsAppSecuritySettings();

                    ph_new_user.Visible = false;
                    ph_change_password.Visible = false;

                    update_panel_users_info.Update();
                    update_panel_user_detail.Update();

                    //pass security_setting settings to ui controls
                    LoadSecuritySettings();

                    //handle switching the settings panel as we enter the page
                    ShowHideUserSettings_Admin(rcb_user_settings_admin.SelectedValue);
                }
            }
            else if (!Page.IsPostBack) // load privs for non-admin
            {
                // Non-admins are limited to the user-settings tab and always work on their own
                // record, identified by the current UserID; an empty username gives the device
                // button its generic label.
                LoadNonAdminUserSettings();

                int recordNumber = CurrentUserSettings.GetCurrentUserSettings().UserID;

                LoadUserSpecifics(recordNumber, "");

                ShowHideUserSettings_NonAdmin(rcb_user_settings_nonadmin.SelectedValue);
            }
        }

        /// <summary>
        /// Always reads the settings for application 1, whatever is selected in
        /// rcb_App_SecuritySetting, and mirrors them into hidden fields and two parallel label sets
        /// (one for the new-user panel, one for the set-password panel). Each character-class line
        /// appears only when its minimum is above zero, and the extra message shows only if at
        /// least one of them does. Example: lower 0, upper 0, numeric 2, symbol 0 hides the lower,
        /// upper and symbol lines, shows "- 2 Numeric Characters" and makes the extra message
        /// visible.
        /// </summary>
        protected void LoadUserPrivsAppSecuritySettings()
        {
            LoginSecurity.AppSecuritySettings settings = LoginSecurity.Security.LoadAppSecuritySettings(1);
            hdn_MinPasswordLength.Value = settings.MinPasswordLength.ToString();
            hdn_MinSymbolCharacters.Value = settings.MinSymbolCharacters.ToString();
            hdn_MinimumNumericCharacters.Value = settings.MinNumericCharacters.ToString();
            hdn_MinimumLowerCaseCharacters.Value = settings.MinLowerCaseCharacters.ToString();
            hdn_MinimumUpperCaseCharacters.Value = settings.MinUpperCaseCharacters.ToString();

            lbl_passwordLengthMessage.Text = "&#9679 Minimum " + settings.MinPasswordLength.ToString() + " characters in length";
            lbl_setpasswordLengthMessage.Text = lbl_passwordLengthMessage.Text;
            // Becomes true as soon as any character-class minimum is positive; it alone decides
            // whether the extra message labels are shown.
            bool flag = false;
            if (settings.MinLowerCaseCharacters > 0)
            {
                lbl_passwordLowerMessage.Text = "- " + settings.MinLowerCaseCharacters.ToString() + " Lowercase Characters";
                lbl_setpasswordLowerMessage.Text = lbl_passwordLowerMessage.Text;
                flag = true;
            }
            else
            {
                lbl_passwordLowerMessage.Visible = false;
                lbl_setpasswordLowerMessage.Visible = false;
            }

            if (settings.MinUpperCaseCharacters > 0)
            {
                lbl_passwordUpperMessage.Text = "- " + settings.MinUpperCaseCharacters.ToString() + " Uppercase Characters";
                lbl_setpasswordUpperMessage.Text = lbl_passwordUpperMessage.Text;
                flag = true;
            }
            else
            {
                lbl_passwordUpperMessage.Visible = false;
                lbl_setpasswordUpperMessage.Visible = false;
            }

            if (settings.MinNumericCharacters > 0)
            {
                lbl_passwordNumbersMessage.Text = "- " + settings.MinNumericCharacters.ToString() + " Numeric Characters";
                lbl_setpasswordNumbersMessage.Text = lbl_passwordNumbersMessage.Text;
                flag = true;
            }
            else
            {
                lbl_passwordNumbersMessage.Visible = false;
                lbl_setpasswordNumbersMessage.Visible = false;
            }

            if (settings.MinSymbolCharacters > 0)
            {
                lbl_passwordSymbolMessage.Text = "- " + settings.MinSymbolCharacters.ToString() + " Symbol Characters";
                lbl_setpasswordSymbolMessage.Text = lbl_passwordSymbolMessage.Text;
                flag = true;
            }
            else
            {
                lbl_passwordSymbolMessage.Visible = false;
                lbl_setpasswordSymbolMessage.Visible = false;
            }

            if (flag)
            {
                lbl_passwordExtraMessage.Visible = true;
                lbl_setpasswordExtraMessage.Visible = true;
            }
            else
            {
                lbl_passwordExtraMessage.Visible = false;
                lbl_setpasswordExtraMessage.Visible = false;
            }

            // The labels sit inside update_panel_users_info, so that panel must be refreshed for
            // the new text and visibility to reach the browser on a partial postback.
            update_panel_users_info.Update();
        }

        /// <summary>
        /// Binds every privs row, sorted by username, to both the privileges list and the
        /// user-settings list with RecordNum as the value, so the two lists share positions and
        /// values. The edit buttons are enabled only when at least one user exists, because each of
        /// them reads a selected record number.
        /// </summary>
        protected void LoadUsersList()
        {
            String table_privs = "privs";

            string sqlcmd_users = "SELECT RecordNum, Username FROM " + table_privs + " ORDER BY Username;";

            DataTable UsersDataTable = TelmeLio.DataAccess.RunSqlQuerywithDataTable(sqlcmd_users);
            lbox_users.DataTextField = "UserName";
            lbox_users.DataValueField = "RecordNum";
            lbox_users.DataSource = UsersDataTable;
            lbox_users.DataBind();

            listb_user_settings.DataTextField = "UserName";
            listb_user_settings.DataValueField = "RecordNum";
            listb_user_settings.DataSource = UsersDataTable;
            listb_user_settings.DataBind();

            if(UsersDataTable.Rows.Count > 0)
            {
                btn_ChangePW.Enabled = true;
                btn_Remove.Enabled = true;
                btn_Save.Enabled = true;
                btn_CopyUser.Enabled = true;
            }
            else
            {
                btn_ChangePW.Enabled = false;
                btn_Remove.Enabled = false;
                btn_Save.Enabled = false;
                btn_CopyUser.Enabled = false;
            }
        }
        
        /// <summary>
        /// Convenience overload for the privileges list: loads the selected user's privileges and
        /// also fills the name, email and disabled fields. It needs a selected item, since
        /// Convert.ToInt32 of an empty SelectedValue throws.
        /// </summary>
        protected void LoadUserPrivs()
        {
            LoadUserPrivs(Convert.ToInt32(lbox_users.SelectedValue), true);
        }

        /// <summary>
        /// Reads one privs row and rebuilds the session privilege array from it. The query aliases
        /// each PrivBldgNN column to a short name plus the two-digit building number, and the loop
        /// reads them back by the same aliases into slot NN-1. If no row matches, the array keeps
        /// default zeros and is still stored, replacing any previous user's data. With
        /// load_user_details false, only privilege values change, which is how copying privileges
        /// leaves the new-user form blank.
        /// </summary>
        protected void LoadUserPrivs(int privs_record_number, bool load_user_details)
        {
            String table_privs = "privs";
            // Sized by MAX_BUILDINGS_IN_DISTRICT, the same bound used by every loop over
            // buildings, so index i-1 always holds building i.
            myPrivRecs[] myPrivsArray = new myPrivRecs[Lic_Specs_thread_safe.MAX_BUILDINGS_IN_DISTRICT];

            //build query
            string sqlcmd = "SELECT IsNotInUse , Username , EmailAddress ";
            // The {0:00} format pads the building number to two digits: i = 3 yields
            // PrivBldg03_Attendance AS attendancePriv03, matching the stored column names
            // PrivBldg01 through PrivBldgNN.
            for (int i = 1; i <= Lic_Specs_thread_safe.MAX_BUILDINGS_IN_DISTRICT; i++)
            {
                sqlcmd = sqlcmd + ", PrivBldg" + string.Format("{0:00}", i) + "_Attendance AS attendancePriv" + string.Format("{0:00}", i) +
                    ", PrivBldg" + string.Format("{0:00}", i) + "_Schedules AS schedulesPriv" + string.Format("{0:00}", i) +
                    ", PrivBldg" + string.Format("{0:00}", i) + "_Grades AS gradesPriv" + string.Format("{0:00}", i) +
                    ", PrivBldg" + string.Format("{0:00}", i) + "_PeriodAttendance AS periodAttPriv" + string.Format("{0:00}", i) +
                    ", PrivBldg" + string.Format("{0:00}", i) + "_Health AS healthPriv" + string.Format("{0:00}", i) +
                    ", PrivBldg" + string.Format("{0:00}", i) + "_Discipline AS disciplinePriv" + string.Format("{0:00}", i) +
                    ", PrivBldg" + string.Format("{0:00}", i) + "_StateReporting AS stateRptPriv" + string.Format("{0:00}", i) +
                    ", PrivBldg" + string.Format("{0:00}", i) + "_StuGenData AS genDataPriv" + string.Format("{0:00}", i) +
                    ", PrivBldg" + string.Format("{0:00}", i) + "_Lunch AS lunchPriv" + string.Format("{0:00}", i) +
                    ", PrivBldg" + string.Format("{0:00}", i) + "_Activities AS activitiesPriv" + string.Format("{0:00}", i) +
                    ", PrivBldg" + string.Format("{0:00}", i) + "_Passwords AS passwordPriv" + string.Format("{0:00}", i) +
                    ", PrivBldg" + string.Format("{0:00}", i) + "_Sensitive AS sensitivePriv" + string.Format("{0:00}", i) +
                     ", PrivBldg" + string.Format("{0:00}", i) + "_Standards AS standardsPriv" + string.Format("{0:00}", i) +
                    ", PrivBldg" + string.Format("{0:00}", i) + "_Communication AS communicationPriv" + string.Format("{0:00}", i) +
                    ", PrivBldg" + string.Format("{0:00}", i) + "_Fee AS feePriv" + string.Format("{0:00}", i) +
                    ", PrivBldg" + string.Format("{0:00}", i) + "_MessageCenter AS MessageCenterPriv" + string.Format("{0:00}", i) +
                    ", PrivBldg" + string.Format("{0:00}", i) + "_GeneralStore AS GeneralStorePriv" + string.Format("{0:00}", i) +
                    ", PrivBldg" + string.Format("{0:00}", i) + "_WebPOS AS WebPOSPriv" + string.Format("{0:00}", i) +
                    ", PrivBldg" + string.Format("{0:00}", i) + "_Administrator AS AdministratorPriv" + string.Format("{0:00}", i);
            }
            // The record number is an int, so the WHERE clause always receives a plain integer;
            // UpdateDate is fetched once per row and copied into every building slot below.
            sqlcmd = sqlcmd + ", UpdateDate FROM " + table_privs + " WHERE RecordNum = " + privs_record_number.ToString() + ";";

            //get queried info
            DataTable myPrivsData = TelmeLio.DataAccess.RunSqlQuerywithDataTable(sqlcmd);

            //organize downloaded privs
            if (myPrivsData.Rows.Count > 0)
            {
                // Each alias read here must match one built in the query loop; renaming either
                // side makes the DataRow indexer throw for a missing column.
                for (int i = 1; i <= Lic_Specs_thread_safe.MAX_BUILDINGS_IN_DISTRICT; i++)
                {
                    myPrivsArray[i - 1].Attendance = Convert.ToInt16(myPrivsData.Rows[0]["attendancePriv" + string.Format("{0:00}", i)]);
                    myPrivsArray[i - 1].Schedules = Convert.ToInt16(myPrivsData.Rows[0]["schedulesPriv" + string.Format("{0:00}", i)]);
                    myPrivsArray[i - 1].Grades = Convert.ToInt16(myPrivsData.Rows[0]["gradesPriv" + string.Format("{0:00}", i)]);
                    myPrivsArray[i - 1].PeriodAttendance = Convert.ToInt16(myPrivsData.Rows[0]["periodAttPriv" + string.Format("{0:00}", i)]);
                    myPrivsArray[i - 1].Health = Convert.ToInt16(myPrivsData.Rows[0]["healthPriv" + string.Format("{0:00}", i)]);
                    myPrivsArray[i - 1].Discipline = Convert.ToInt16(myPrivsData.Rows[0]["disciplinePriv" + string.Format("{0:00}", i)]);
                    myPrivsArray[i - 1].StateReporting = Convert.ToInt16(myPrivsData.Rows[0]["stateRptPriv" + string.Format("{0:00}", i)]);
                    myPrivsArray[i - 1].StuGenData = Convert.ToInt16(myPrivsData.Rows[0]["genDataPriv" + string.Format("{0:00}", i)]);
                    myPrivsArray[i - 1].Lunch = Convert.ToInt16(myPrivsData.Rows[0]["lunchPriv" + string.Format("{0:00}", i)]);
                    myPrivsArray[i - 1].Fee = Convert.ToInt16(myPrivsData.Rows[0]["feePriv" + string.Format("{0:00}", i)]);
                    myPrivsArray[i - 1].Activities = Convert.ToInt16(myPrivsData.Rows[0]["activitiesPriv" + string.Format("{0:00}", i)]);
                    myPrivsArray[i - 1].Passwords = Convert.ToInt16(myPrivsData.Rows[0]["passwordPriv" + string.Format("{0:00}", i)]);
                    myPrivsArray[i - 1].Sensitive = Convert.ToInt16(myPrivsData.Rows[0]["sensitivePriv" + string.Format("{0:00}", i)]);
                    myPrivsArray[i - 1].Standards = Convert.ToInt16(myPrivsData.Rows[0]["standardsPriv" + string.Format("{0:00}", i)]);
                    myPrivsArray[i - 1].Communication = Convert.ToInt16(myPrivsData.Rows[0]["communicationPriv" + string.Format("{0:00}", i)]);
                    myPrivsArray[i - 1].MessageCenter = Convert.ToInt16(myPrivsData.Rows[0]["MessageCenterPriv" + string.Format("{0:00}", i)]);
                    myPrivsArray[i - 1].GeneralStore = Convert.ToInt16(myPrivsData.Rows[0]["GeneralStorePriv" + string.Format("{0:00}", i)]);
                    myPrivsArray[i - 1].WebPOS = Convert.ToInt16(myPrivsData.Rows[0]["WebPOSPriv" + string.Format("{0:00}", i)]);
                    myPrivsArray[i - 1].Administrator = Convert.ToInt16(myPrivsData.Rows[0]["AdministratorPriv" + string.Format("{0:00}", i)]);


                    // UpdateDate is copied only when loading full details; a copied user's slots
                    // keep a null UpdateDate, so the form view shows no last-update time for the
                    // new record.
                    if (load_user_details)
                    {
                        myPrivsArray[i - 1].UpdateDate = myPrivsData.Rows[0]["UpdateDate"].ToString();
                    }
                }

                // The account fields are filled only for full loads, so a copy never puts the
                // source user's name, email or disabled flag into the new-user form.
                if (load_user_details)
                {
                    cb_Account_Disabled.Checked = Convert.ToBoolean(myPrivsData.Rows[0]["IsNotInUse"]);
                    txt_UserName.Text = myPrivsData.Rows[0]["Username"].ToString();
                    txt_email.Text = myPrivsData.Rows[0]["EmailAddress"].ToString();
                }
            }

            //put myPrivsArray into session
            HttpContext.Current.Session["PrivsStruct"] = myPrivsArray;
        }

        /// <summary>
        /// Binds one building's privileges for the selected user to fv_main as a single-row
        /// DataTable, with license flags as extra columns for the form view template to read by
        /// name. buildingIndex is 1-based: building 2 reads array slot 1 and license specs index 1.
        /// It needs Session["PrivsStruct"] to hold an array, so LoadUserPrivs or the new-user setup
        /// must have run first.
        /// </summary>
        protected void LoadBuilding_Privs(int buildingIndex)
        {

            // Fees and Communication licensing come from global license checks, not from the
            // building's specs, so they are the same for every building.
            Boolean lic_Fees_result = Lic_Specs.Lic_Fees();
            Boolean lic_Communication_result = Lic_Specs.Lic_Communication();

            FormViewRow row = fv_main.Row;

            // Columns and the values passed to Rows.Add below are matched by position; adding a
            // privilege means adding both a column here and a value in the same place in that
            // call.
            DataTable Result2 = new DataTable();
            Result2.Columns.Add("attendancePriv", typeof(Int32));
            Result2.Columns.Add("schedulesPriv", typeof(Int32));
            Result2.Columns.Add("gradesPriv", typeof(Int32));
            Result2.Columns.Add("periodAttPriv", typeof(Int32));
            Result2.Columns.Add("healthPriv", typeof(Int32));
            Result2.Columns.Add("disciplinePriv", typeof(Int32));
            Result2.Columns.Add("stateRptPriv", typeof(Int32));
            Result2.Columns.Add("genDataPriv", typeof(Int32));
            Result2.Columns.Add("lunchPriv", typeof(Int32));
            Result2.Columns.Add("feePriv", typeof(Int32));
            Result2.Columns.Add("activitiesPriv", typeof(Int32));
            Result2.Columns.Add("passwordPriv", typeof(Int32));
            Result2.Columns.Add("sensitivePriv", typeof(Int32));
            Result2.Columns.Add("standardsPriv", typeof(Int32));
            Result2.Columns.Add("communicationPriv", typeof(Int32));
            Result2.Columns.Add("MessageCenterPriv", typeof(Int32));
            Result2.Columns.Add("GeneralStorePriv", typeof(Int32));
            Result2.Columns.Add("WebPOSPriv", typeof(Int32));
            Result2.Columns.Add("AdministratorPriv", typeof(Int32));
            Result2.Columns.Add("UpdateDate", typeof(String));
            Result2.Columns.Add("lic_ATTENDANCE_ONLY", typeof(bool));
            Result2.Columns.Add("lic_StateRpting", typeof(bool));
            Result2.Columns.Add("lic_PERIOD_ATT", typeof(bool));
            Result2.Columns.Add("lic_Health", typeof(bool));
            Result2.Columns.Add("lic_Discipline", typeof(bool));
            Result2.Columns.Add("lic_Lunch", typeof(bool));
            Result2.Columns.Add("lic_Fee", typeof(bool));
            Result2.Columns.Add("lic_StdsAndBenchmarks", typeof(bool));
            Result2.Columns.Add("lic_Communication", typeof(bool));

            // The lic_ATTENDANCE_ONLY column receives the negation of the building's flag, so true
            // in the form view means the building is not attendance-only.
            bool lic_ATTENDANCE_ONLY = Convert.ToBoolean(Lic_Specs.GetABuildingSpecsByIndex(buildingIndex - 1).lic_ATTENDANCE_ONLY);
            lic_ATTENDANCE_ONLY = Convert.ToBoolean(!lic_ATTENDANCE_ONLY);

            Lic_Specs_thread_safe.SchoolSpecsData specs = Lic_Specs.GetABuildingSpecsByIndex(buildingIndex - 1);
            // Every value is read from the session array through loadmyPrivs for the building's
            // slot, plus the license flags computed above, in the same order as the columns.
            Result2.Rows.Add(loadmyPrivs()[buildingIndex - 1].Attendance, loadmyPrivs()[buildingIndex - 1].Schedules, loadmyPrivs()[buildingIndex - 1].Grades,
                        loadmyPrivs()[buildingIndex - 1].PeriodAttendance, loadmyPrivs()[buildingIndex - 1].Health, loadmyPrivs()[buildingIndex - 1].Discipline,
                        loadmyPrivs()[buildingIndex - 1].StateReporting, loadmyPrivs()[buildingIndex - 1].StuGenData, loadmyPrivs()[buildingIndex - 1].Lunch,
                        loadmyPrivs()[buildingIndex - 1].Fee, loadmyPrivs()[buildingIndex - 1].Activities, loadmyPrivs()[buildingIndex - 1].Passwords,
                        loadmyPrivs()[buildingIndex - 1].Sensitive, loadmyPrivs()[buildingIndex - 1].Standards, loadmyPrivs()[buildingIndex - 1].Communication,
                        loadmyPrivs()[buildingIndex - 1].MessageCenter, loadmyPrivs()[buildingIndex - 1].GeneralStore, loadmyPrivs()[buildingIndex - 1].WebPOS,
                        loadmyPrivs()[buildingIndex - 1].Administrator, loadmyPrivs()[buildingIndex - 1].UpdateDate, lic_ATTENDANCE_ONLY,
                        specs.lic_StateRpting, specs.lic_PERIOD_ATT, specs.lic_Health, specs.lic_Discipline, specs.lic_Lunch, lic_Fees_result,
                        specs.lic_StdsAndBenchmarks, lic_Communication_result);

            // Binding replaces whatever the form view showed, so a building or user switch always
            // shows the current session values, including unsaved edits.
            fv_main.DataSource = Result2;
            fv_main.DataBind();
        }

        /// <summary>
        /// Returns the privilege array held under Session["PrivsStruct"]; the new array built on
        /// the first line is discarded by the assignment that follows. Callers index the result and
        /// assign struct fields directly, which updates the array element itself because array
        /// indexing yields the element rather than a copy.
        /// </summary>
        public static myPrivRecs[] loadmyPrivs()
        {
            myPrivRecs[] myPrivsArray = new myPrivRecs[Lic_Specs_thread_safe.MAX_BUILDINGS_IN_DISTRICT];
            myPrivsArray = (myPrivRecs[])HttpContext.Current.Session["PrivsStruct"];
            return myPrivsArray;
        }

        /// <summary>
        /// One building's privilege levels for one user, one int per PrivBldgNN column plus the
        /// row's UpdateDate as text. LoadPrivString renders 1 as Full Access, 2 as Read Access and
        /// 3 as No Access; a default-constructed record holds zeros, which render as empty text.
        /// </summary>
        public struct myPrivRecs
        {
            public int Attendance;
            public int Schedules;
            public int Grades;
            public int PeriodAttendance;
            public int Health;
            public int Discipline;
            public int StateReporting;
            public int StuGenData;
            public int Lunch;
            public int Fee;
            public int Activities;
            public int Passwords;
            public int Sensitive;
            public int Standards;
            public int Communication;
            public int MessageCenter;
            public int GeneralStore;
            public int WebPOS;   
            public int Administrator;
            public string UpdateDate;
        }

        /// <summary>
        /// Switches the detail area into new-user mode: blank account fields, no list selection, a
        /// fresh session array with every privilege set to 3, which LoadPrivString shows as No
        /// Access, and the form view bound for the current building. Buttons that act on an
        /// existing user are disabled so they cannot read the cleared selection. btn_CopyUser_Click
        /// reuses this method before overwriting the privileges.
        /// </summary>
        protected void btn_NewUser_Click(object sender, EventArgs e)
        {
            LoadUserPrivsAppSecuritySettings();

            ph_new_user.Visible = true;

            btn_Revert.Enabled = true;
            btn_SaveNew.Visible = true;

            txt_UserName.Text = "";
            txt_Password.Text = "";
            txt_email.Text = "";
            cb_Account_Disabled.Checked = false;

            lbox_users.Enabled = false;
            lbox_users.SelectedIndex = -1;

            // The new array is stored in session before the loop because the loop writes through
            // loadmyPrivs, which reads the session entry; reversing the order would change the
            // previous user's array instead.
            myPrivRecs[] myPrivsArray = new myPrivRecs[Lic_Specs_thread_safe.MAX_BUILDINGS_IN_DISTRICT];
            HttpContext.Current.Session["PrivsStruct"] = myPrivsArray;
            for (int i = 0; i < Lic_Specs_thread_safe.MAX_BUILDINGS_IN_DISTRICT; i++)
            {
                loadmyPrivs()[i].Attendance = 3;
                loadmyPrivs()[i].Schedules = 3;
                loadmyPrivs()[i].Grades = 3;
                loadmyPrivs()[i].PeriodAttendance = 3;
                loadmyPrivs()[i].Health = 3;
                loadmyPrivs()[i].Discipline = 3;
                loadmyPrivs()[i].StateReporting = 3;
                loadmyPrivs()[i].StuGenData = 3;
                loadmyPrivs()[i].Lunch = 3;
                loadmyPrivs()[i].Fee = 3;
                loadmyPrivs()[i].Activities = 3;
                loadmyPrivs()[i].Passwords = 3;
                loadmyPrivs()[i].Sensitive = 3;
                loadmyPrivs()[i].Standards = 3;
                loadmyPrivs()[i].Communication = 3;
                loadmyPrivs()[i].MessageCenter = 3;
                loadmyPrivs()[i].GeneralStore = 3;
                loadmyPrivs()[i].WebPOS = 3;
                loadmyPrivs()[i].Administrator = 3;
            }

            // Rebinds the form view so the default No Access values show for the currently
            // selected building.
            LoadBuilding_Privs(ddl_buildings.SelectedIndex + 1);
            
            btn_Save.Visible = false;
            lbox_users.Enabled = false;

            // disable tile + save pw buttons in case previously clicked
            btn_SavePW.Visible = false;
            ph_change_password.Visible = false;

            //disable for change pw and users
            btn_ChangePW.Enabled = false;
            btn_NewUser.Enabled = false;
            btn_Remove.Enabled = false;
            btn_CopyUser.Enabled = false;

            lbl_CopiedFrom.Text = "";
            lbl_CopiedFrom.Visible = false;

            update_panel_user_detail.Update();
            update_panel_users_info.Update();
        }

        /// <summary>
        /// Starts a new user that inherits another user's privileges. The source record number and
        /// name are captured first because btn_NewUser_Click clears the list selection;
        /// LoadUserPrivs with load_user_details false then replaces the default array with the
        /// source's privileges without touching the blank account fields.
        /// </summary>
        protected void btn_CopyUser_Click(object sender, EventArgs e)
        {
            // Stops with a browser alert when nothing is selected, since the record number below
            // could not be parsed.
            if (lbox_users.SelectedIndex < 0 || lbox_users.SelectedValue == "")
            {
                ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "CopyUserNoSelection", "<script language='javascript'>alert('Select the user to copy privileges from first.'); </script>", false);
                return;
            }

            int recordNumber = Convert.ToInt32(lbox_users.SelectedValue);
            string username = lbox_users.SelectedItem.Text;

            // Reuses the new-user setup for the UI state and blank fields; the default No Access
            // array it stores is overwritten on the next line.
            btn_NewUser_Click(sender, e);

            LoadUserPrivs(recordNumber, false);
            LoadBuilding_Privs(ddl_buildings.SelectedIndex + 1);

            // The username is HTML-encoded before going into the label text, so names with markup
            // characters show literally.
            lbl_CopiedFrom.Text = "Privileges copied from " + Server.HtmlEncode(username);
            lbl_CopiedFrom.Visible = true;
            update_panel_user_detail.Update();
            update_panel_users_info.Update();
        }

        /// <summary>
        /// Shows the password panel for the selected user and locks the list and other edit buttons
        /// until Save or Revert, so the record whose password is changed cannot shift underneath.
        /// The application-1 rules are reloaded so the requirement labels match what SaveNewPW will
        /// check.
        /// </summary>
        protected void btn_ChangePW_Click(object sender, EventArgs e)
        {
            LoadUserPrivsAppSecuritySettings();

            ph_change_password.Visible = true;

            btn_Revert.Enabled = true;
            btn_SavePW.Visible = true;
            btn_Save.Visible = false;
            lbox_users.Enabled = false;

            ph_new_user.Visible = false;
            ph_user_detail.Visible = false;

            //disable for add user and users
            btn_ChangePW.Enabled = false;
            btn_NewUser.Enabled = false;
            btn_Remove.Enabled = false;
            btn_CopyUser.Enabled = false;

            pnl_User_info.Enabled = false;

            btn_SaveNew.Visible = false;

            update_panel_users_info.Update();
        }

        /// <summary>
        /// Cancels new-user or password mode, restores the normal buttons and clears every account
        /// text box. It then selects the first user and reloads from the database, so any unsaved
        /// privilege edits in the session array are discarded.
        /// </summary>
        protected void btn_Revert_Click(object sender, EventArgs e)
        {
            ph_change_password.Visible = false;
            ph_new_user.Visible = false;

            ph_user_detail.Visible = true;

            // enable btns, va doy... crap
            btn_Revert.Enabled = false;

            btn_SavePW.Visible = false;
            btn_SaveNew.Visible = false;
            lbox_users.Enabled = true;
            btn_Save.Visible = true;

            btn_ChangePW.Enabled = true;
            btn_NewUser.Enabled = true;
            btn_Remove.Enabled = true;
            btn_CopyUser.Enabled = true;

            pnl_User_info.Enabled = true;

            lbl_CopiedFrom.Text = "";
            lbl_CopiedFrom.Visible = false;

            txt_Password.Text = "";
            txt_setPassword.Text = "";
            txt_UserName.Text = "";
            txt_email.Text = "";
            cb_Account_Disabled.Checked = false;

            lbox_users.SelectedIndex = 0;
            LoadUserPrivs();
            LoadBuilding_Privs(ddl_buildings.SelectedIndex + 1);

            update_panel_users_info.Update();
            update_panel_user_detail.Update();
        }

        /// <summary>
        /// Shared click handler for three buttons, dispatched on the sender's control ID; an ID not
        /// listed only refreshes the two update panels.
        /// </summary>
        protected void btn_Save_Click(object sender, EventArgs e)
        {
            string cmd = ((Control)sender).ID;

            switch (cmd)
            {
                case "btn_SavePW":
                    SaveNewPW();
                    break;
                case "btn_Save":
                    SaveUserPrivs();
                    break;
                case "btn_SaveNew":
                    InsertNewUser();
                    break;
            }

            update_panel_user_detail.Update();
            update_panel_users_info.Update();
        }

        /// <summary>
        /// Sets a new password for the selected user in both tables. It rejects passwords that fail
        /// the application-1 policy with an alert and returns false, leaving the password panel
        /// open. On success it restores the normal UI and rebinds the list with the same user
        /// selected.
        /// </summary>
        protected bool SaveNewPW()
        {
            string table_poweruser_1 = "1617_Privs";
            string table_privs = "privs";
            // Read before anything else; Convert.ToInt32 throws if no user is selected.
            int privileges_record_number = Convert.ToInt32(lbox_users.SelectedValue);

            //assemble query

            string newPassword = txt_setPassword.Text.Trim();

            // The policy number passed is 1, the same application whose rules
            // LoadUserPrivsAppSecuritySettings showed in the labels.
            if (!LoginSecurity.Security.ValidatePassword(newPassword, 1))
            {
                ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "SaveNewPW", "<script language='javascript'>alert('The Password does not meet required strength.'); </script>", false);
                return false;
            }

            // The hash takes the uppercased text of txt_UserName, which LoadUserPrivs filled for
            // the selected user, so that box must still hold that user's name. The hash bytes
            // become a hex literal after 0x, and both tables are updated in one call with the same
            // value and a fresh UpdateDate.
            string sqlcmd = "UPDATE " + table_privs + " " +
                "SET Password=0x" + LoginSecurity.Security.ByteArrayToHexString(LoginSecurity.Security.HashPassword(txt_UserName.Text.ToUpper(),
                newPassword)) + " , UpdateDate = NOW() " +
                "WHERE RecordNum = " + privileges_record_number.ToString() + ";  " +

                "UPDATE " + table_poweruser_1 + " " +
                "SET Password=0x" + LoginSecurity.Security.ByteArrayToHexString(LoginSecurity.Security.HashPassword(txt_UserName.Text.ToUpper(),
                newPassword)) + " , UpdateDate = NOW() " +
                "WHERE RecordNum = " + privileges_record_number.ToString() + ";";

            TelmeLio.DataAccess.RunNonQueryTransaction(sqlcmd);

            txt_setPassword.Text = "";

            //----------------------------------------------
            ph_user_detail.Visible = true;

            ph_change_password.Visible = false;
            ph_new_user.Visible = false;

            btn_Revert.Enabled = false;

            btn_SavePW.Visible = false;
            btn_Save.Visible = true;

            btn_ChangePW.Enabled = true;
            btn_NewUser.Enabled = true;
            btn_Remove.Enabled = true;

            pnl_User_info.Enabled = true;

            lbox_users.Enabled = true;

            // Rebinding the list clears its selection, so the record number saved at the start is
            // reselected afterwards.
            LoadUsersList();

            lbox_users.SelectedValue = privileges_record_number.ToString();

            update_panel_user_detail.Update();
            update_panel_users_info.Update();

            return true;
        }

        /// <summary>
        /// Validates the new-user form and inserts the account into both tables with the same
        /// record number and the privileges held in the session array. Checks run in order: email
        /// presence when two-factor is on, duplicate username, empty username, password strength;
        /// the first failure shows an alert and returns false without writing. Success returns to
        /// the normal view with the new user selected in both lists.
        /// </summary>
        protected bool InsertNewUser()
        {
            String table_poweruser_1 = "1617_Privs";
            String table_privs = "privs";

            // Reads the global two-factor switch from the admininfo table; row 0 must exist, or
            // the indexer throws.
            Boolean twoFactorExists = Convert.ToBoolean(TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT IsTwoFactorAuthentication FROM " + 
                SqlTableDefinitions_Thread_Safe.Table_sysinfo_admininfo).Rows[0]["IsTwoFactorAuthentication"]);
            
            // The creator's name comes from the session user object and is stored in
            // UpdateUsername.
            string updateUserName = ((CurrentUserSettings)HttpContext.Current.Session["currUserObject"]).UserName;

            //text misc...
            String username = txt_UserName.Text.Trim();
            String sqlcmd_getNum;
            String newPassword = txt_Password.Text.Trim();

            // emailAddress becomes a ready SQL value: a cleaned, quoted string when given, the
            // bare word NULL when empty and two-factor is off. An empty address with two-factor on
            // is refused, because two-factor needs an email for every office user.
            string emailAddress = txt_email.Text.Trim();
            if (String.IsNullOrEmpty(emailAddress) == false)
                emailAddress = "'" + Common_thread_safe.StringCleaner(emailAddress) + "'";
            else if (twoFactorExists == false)
                emailAddress = "NULL";
            else
            {
                ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "concurrencyScript", "<script language='javascript'>alert('Email addresses are required for all office users when Two-Factor Authentication is enabled.'); </script>", false);
                return false;
            }

            //check to see if name is a dup
            sqlcmd_getNum = "SELECT RecordNum FROM " + table_privs + " WHERE Username = '" + Common_thread_safe.StringCleaner(username) + "';";

            // Any existing privs row with the same cleaned username blocks the insert.
            if (TelmeLio.DataAccess.RunSqlQuerywithDataTable(sqlcmd_getNum).Rows.Count > 0)
            {
                ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "InsertDuplicateUsername", "<script language='javascript'>alert('The username entered already exists.'); </script>", false);
                return false;
            }

            // Checked after trimming, so a name made only of spaces counts as empty.
            if (username.Length < 1)
            {
                ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "InsertNewUserUsername", "<script language='javascript'>alert('The username entered is too short.'); </script>", false);
                return false;
            }

            if (!LoginSecurity.Security.ValidatePassword(newPassword, 1))
            {
                ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "InsertNewUserPassword", "<script language='javascript'>alert('The Password does not meet required strength.'); </script>", false);
                return false;
            }

            //get next record number
            int record_number = GetNextAvailableUserRecordNum();

            // assemble query
            string[] table_names = { table_poweruser_1, table_privs };
            // The same statement shape runs once per table, 1617_Privs first, each as its own
            // RunNonQueryTransaction call. Two-factor code, cookie and expiry start as NULL, and
            // IsNotInUse is the disabled checkbox as 0 or 1.
            foreach (string table_name in table_names)
            {
                string sqlcmd = "INSERT INTO " + table_name + " SET " +
                    "RecordNum=" + record_number.ToString() + ", " +
                    "Username='" + Common_thread_safe.StringCleaner(username) + "', " +
                    "Password=0x" + LoginSecurity.Security.ByteArrayToHexString(LoginSecurity.Security.HashPassword(username.ToUpper(),
                    newPassword)) + ", " +
                    "EmailAddress=" + emailAddress + ", " +
                    "2FA_PasswordCode=NULL , " +
                    "2FA_CookieValue=NULL , " +
                    "2FA_CookieExpirationDate=NULL , " +
                    "IsNotInUse=" + Convert.ToInt16(cb_Account_Disabled.Checked).ToString() + " ";
                // Appends every building's privileges from the session array as quoted values.
                // Example for i = 1 with defaults: ", PrivBldg01_Attendance='3' ,
                // PrivBldg01_Schedules='3' ..." through PrivBldg01_Administrator.
                for (int i = 1; i <= Lic_Specs_thread_safe.MAX_BUILDINGS_IN_DISTRICT; i++)
                {
                    sqlcmd = sqlcmd + ", PrivBldg" + string.Format("{0:00}", i) + "_Attendance='" + loadmyPrivs()[i - 1].Attendance.ToString() + "' , PrivBldg" + string.Format("{0:00}", i) +
                        "_Schedules='" + loadmyPrivs()[i - 1].Schedules.ToString() + "' , PrivBldg" + string.Format("{0:00}", i) +
                        "_Grades='" + loadmyPrivs()[i - 1].Grades.ToString() + "' , PrivBldg" + string.Format("{0:00}", i) +
                              "_PeriodAttendance='" + loadmyPrivs()[i - 1].PeriodAttendance.ToString() + "' , PrivBldg" + string.Format("{0:00}", i) +
                        "_Health='" + loadmyPrivs()[i - 1].Health.ToString() + "' , PrivBldg" + string.Format("{0:00}", i) +
                        "_Discipline='" + loadmyPrivs()[i - 1].Discipline.ToString() + "' , PrivBldg" + string.Format("{0:00}", i) +
                              "_StateReporting='" + loadmyPrivs()[i - 1].StateReporting.ToString() + "' , PrivBldg" + string.Format("{0:00}", i) +
                        "_StuGenData='" + loadmyPrivs()[i - 1].StuGenData.ToString() + "' , PrivBldg" + string.Format("{0:00}", i) +
                              "_Lunch='" + loadmyPrivs()[i - 1].Lunch.ToString() + "' , PrivBldg" + string.Format("{0:00}", i) +
                        "_Fee='" + loadmyPrivs()[i - 1].Fee.ToString() + "' , PrivBldg" + string.Format("{0:00}", i) +
                              "_Activities='" + loadmyPrivs()[i - 1].Activities.ToString() + "' , PrivBldg" + string.Format("{0:00}", i) +
                        "_Passwords='" + loadmyPrivs()[i - 1].Passwords.ToString() + "' , PrivBldg" + string.Format("{0:00}", i) +
                              "_Sensitive='" + loadmyPrivs()[i - 1].Sensitive.ToString() + "' , PrivBldg" + string.Format("{0:00}", i) +
                        "_Standards='" + loadmyPrivs()[i - 1].Standards.ToString() + "' , PrivBldg" + string.Format("{0:00}", i) +
                              "_Communication='" + loadmyPrivs()[i - 1].Communication.ToString() + "' , PrivBldg" + string.Format("{0:00}", i) +
                              "_MessageCenter='" + loadmyPrivs()[i - 1].MessageCenter.ToString() + "' , PrivBldg" + string.Format("{0:00}", i) +
                              "_GeneralStore='" + loadmyPrivs()[i - 1].GeneralStore.ToString() + "' , PrivBldg" + string.Format("{0:00}", i) +
                              "_WebPOS='" + loadmyPrivs()[i - 1].WebPOS.ToString() + "' , PrivBldg" + string.Format("{0:00}", i) +
                        "_Administrator='" + loadmyPrivs()[i - 1].Administrator.ToString() + "' ";
                }
                sqlcmd = sqlcmd + ", UpdateUsername = '" + Common_thread_safe.StringCleaner(updateUserName) + "', UpdateDate = NOW();";
                TelmeLio.DataAccess.RunNonQueryTransaction(sqlcmd);
            }

            //return to menu state
            ph_new_user.Visible = false;
            ph_change_password.Visible = false;

            btn_Revert.Enabled = false;
            btn_SavePW.Visible = false;
            btn_SaveNew.Visible = false;
            btn_Save.Visible = true;

            btn_ChangePW.Enabled = true;
            btn_NewUser.Enabled = true;
            btn_Remove.Enabled = true;

            pnl_User_info.Enabled = true;

            lbox_users.Enabled = true;

            //load users and select
            LoadUsersList();
            // LoadUsersList has just rebound both lists, so the new record is selected by value in
            // each, and LoadUserSpecifics fills its signature and device controls.
            lbox_users.SelectedValue = record_number.ToString();
            lbox_users.Enabled = true;

            listb_user_settings.SelectedValue = record_number.ToString();
            LoadUserSpecifics(record_number, username);

            update_panel_users_info.Update();
            update_panel_user_detail.Update();
            up_user_settings_admin.Update();
            //--

            return true;
        }

        /// <summary>
        /// Returns the lowest RecordNum from 1 to 1000 not yet in privs. Example: existing 1, 2 and
        /// 4 give 3. An empty table leaves the initial 1.
        /// </summary>
        private int GetNextAvailableUserRecordNum()
        {
            String table_privs = "privs";

            int record_number = 1;

            //query for list of used record numbers
            string sqlcmd_query = "SELECT RecordNum FROM " + table_privs + " ORDER BY RecordNum;";
            DataTable result = TelmeLio.DataAccess.RunSqlQuerywithDataTable(sqlcmd_query);

            //pick available number
            if (result.Rows.Count > 0)
            {
                List<int> RecordNumbers = new List<int>();
                for (int i = 0; i < result.Rows.Count; i++)
                {
                    RecordNumbers.Add(Convert.ToInt32(result.Rows[i]["RecordNum"]));
                }
                // Except removes used numbers from 1..1000 in ascending order, and FirstOrDefault
                // yields 0 when all of them are taken, which triggers the fallback below.
                record_number = Enumerable.Range(1, 1000).Except(RecordNumbers).FirstOrDefault();
            }

            //just in case
            if (record_number == 0)
            {

                // Fallback when 1 through 1000 are all used: one above the current maximum. An
                // empty MAX result (text "") leaves 0.
                DataTable dt_last_num = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT MAX(RecordNum) FROM " + table_privs + ";");
                if (dt_last_num.Rows[0][0].ToString() != "")
                {
                    record_number = Convert.ToInt16(dt_last_num.Rows[0][0]) + 1;
                }
            }
            return record_number;
        }

        /// <summary>
        /// Writes the selected user's disabled flag, email and all building privileges from the
        /// session array to both tables, stamping UpdateDate with NOW(). Username and password are
        /// not changed here. The same two-factor email rule as InsertNewUser applies, and the list
        /// is rebound with the user reselected afterwards.
        /// </summary>
        protected bool SaveUserPrivs()
        {
            String table_poweruser_1 = "1617_Privs";
            String table_privs = "privs";

            Boolean twoFactorExists = Convert.ToBoolean(TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT IsTwoFactorAuthentication FROM " +
                    SqlTableDefinitions_Thread_Safe.Table_sysinfo_admininfo).Rows[0]["IsTwoFactorAuthentication"]);

            // Stays 0 when no user is selected, so the WHERE clause below matches record 0.
            int record_number = 0;

            //sql
            if (lbox_users.SelectedValue != "")
                record_number = Convert.ToInt16(lbox_users.SelectedValue);

            string emailAddress = txt_email.Text.Trim();
            if (String.IsNullOrEmpty(emailAddress) == false)
                emailAddress = "'" + Common_thread_safe.StringCleaner(emailAddress) + "'";
            else if (twoFactorExists == false)
                emailAddress = "NULL";
            else
            {
                ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "concurrencyScript", "<script language='javascript'>alert('Email addresses are required for all office users when Two-Factor Authentication is enabled.'); </script>", false);
                return false;
            }

            // The form view template must contain a TextBox named txt_update_date; it holds the
            // UpdateDate bound by LoadBuilding_Privs.
            String concurrency_check = ((TextBox)fv_main.Row.FindControl("txt_update_date")).Text;

            if (concurrency_check_flag != 0)
            {
                //check for user changes to same entry
                string sqlcmd_Concurrency = "SELECT UpdateDate FROM " + table_privs + " WHERE RecordNum = " + record_number.ToString() + ";";

                // When the check is enabled, the stored UpdateDate is compared as text with the
                // form view's copy, and a difference raises an alert about another user's change.
                DataTable result = TelmeLio.DataAccess.RunSqlQuerywithDataTable(sqlcmd_Concurrency);

                if (concurrency_check.CompareTo(result.Rows[0]["UpdateDate"].ToString()) != 0)
                {
                    ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "concurrencyScript", "<script language='javascript'>alert('The data has already been updated by another user.'); </script>", false);
                }
            }

            // query
            String[] table_names = { table_poweruser_1, table_privs };

            // Both tables receive the same UPDATE, each through its own RunNonQueryTransaction
            // call.
            foreach (string table_name in table_names)
            {
                string sqlcmd = "UPDATE " + table_name + " " +
                           "SET IsNotInUse = " + Convert.ToInt16(cb_Account_Disabled.Checked).ToString() + " , EmailAddress = " + emailAddress;
                for (int i = 1; i <= Lic_Specs_thread_safe.MAX_BUILDINGS_IN_DISTRICT; i++)
                {
                    // Same quoted per-building SET list as in InsertNewUser, read from the session
                    // array for every building, not just the one on screen.
                    sqlcmd = sqlcmd + ", PrivBldg" + string.Format("{0:00}", i) + "_Attendance='" + loadmyPrivs()[i - 1].Attendance.ToString() + "' , PrivBldg" + string.Format("{0:00}", i) +
                    "_Schedules='" + loadmyPrivs()[i - 1].Schedules.ToString() + "' , PrivBldg" + string.Format("{0:00}", i) +
                    "_Grades='" + loadmyPrivs()[i - 1].Grades.ToString() + "' , PrivBldg" + string.Format("{0:00}", i) +
                          "_PeriodAttendance='" + loadmyPrivs()[i - 1].PeriodAttendance.ToString() + "' , PrivBldg" + string.Format("{0:00}", i) +
                    "_Health='" + loadmyPrivs()[i - 1].Health.ToString() + "' , PrivBldg" + string.Format("{0:00}", i) +
                    "_Discipline='" + loadmyPrivs()[i - 1].Discipline.ToString() + "' , PrivBldg" + string.Format("{0:00}", i) +
                          "_StateReporting='" + loadmyPrivs()[i - 1].StateReporting.ToString() + "' , PrivBldg" + string.Format("{0:00}", i) +
                    "_StuGenData='" + loadmyPrivs()[i - 1].StuGenData.ToString() + "' , PrivBldg" + string.Format("{0:00}", i) +
                          "_Lunch='" + loadmyPrivs()[i - 1].Lunch.ToString() + "' , PrivBldg" + string.Format("{0:00}", i) +
                    "_Fee='" + loadmyPrivs()[i - 1].Fee.ToString() + "' , PrivBldg" + string.Format("{0:00}", i) +
                          "_Activities='" + loadmyPrivs()[i - 1].Activities.ToString() + "' , PrivBldg" + string.Format("{0:00}", i) +
                          "_Passwords='" + loadmyPrivs()[i - 1].Passwords.ToString() + "' , PrivBldg" + string.Format("{0:00}", i) +
                          "_Sensitive='" + loadmyPrivs()[i - 1].Sensitive.ToString() + "' , PrivBldg" + string.Format("{0:00}", i) +
                          "_Standards='" + loadmyPrivs()[i - 1].Standards.ToString() + "' , PrivBldg" + string.Format("{0:00}", i) +
                    "_Communication='" + loadmyPrivs()[i - 1].Communication.ToString() + "' , PrivBldg" + string.Format("{0:00}", i) +
                    "_MessageCenter='" + loadmyPrivs()[i - 1].MessageCenter.ToString() + "' , PrivBldg" + string.Format("{0:00}", i) +
                    "_GeneralStore='" + loadmyPrivs()[i - 1].GeneralStore.ToString() + "' , PrivBldg" + string.Format("{0:00}", i) +
                    "_WebPOS='" + loadmyPrivs()[i - 1].WebPOS.ToString() + "' , PrivBldg" + string.Format("{0:00}", i) +
                    "_Administrator='" + loadmyPrivs()[i - 1].Administrator.ToString() + "' ";
                }
                sqlcmd = sqlcmd + ", UpdateDate = NOW() WHERE RecordNum = " + record_number.ToString() + ";";

                TelmeLio.DataAccess.RunNonQueryTransaction(sqlcmd);
            }

            //return to menu state
            LoadUsersList();
            // Rebinding clears the selection, so the saved record is reselected by value.
            lbox_users.SelectedValue = record_number.ToString();

            update_panel_users_info.Update();
            update_panel_user_detail.Update();
            return true;
        }

        /// <summary>
        /// Deletes the selected user from both tables in one call, then moves the selection.
        /// Removing index 3 selects index 2; removing index 0 with users left selects the new first
        /// entry; removing the last user clears both lists and binds fv_main to an empty table so
        /// no stale privileges show. Both lists are moved together because they share positions.
        /// </summary>
        protected void btn_Remove_Click(object sender, EventArgs e)
        {
            String table_poweruser_1 = "1617_Privs";
            String table_privs = "privs";

            //deletes selected user privs from database
            int selectedIndex_RecordNumber = Convert.ToInt32(lbox_users.SelectedValue);
            // The position is kept because LoadUsersList rebinds and clears the selection, and the
            // next selection is computed from it.
            int selectedIndex_lbox = lbox_users.SelectedIndex;

            //SQL query built here
            string sqlcmd = "DELETE FROM " + table_poweruser_1 + " WHERE RecordNum = " + selectedIndex_RecordNumber.ToString() + "; " +
                "DELETE FROM " + table_privs + " WHERE RecordNum = " + selectedIndex_RecordNumber.ToString() + ";";

            //command is executed
            TelmeLio.DataAccess.RunNonQueryTransaction(sqlcmd);

            // After the delete, the rebound lists no longer contain the removed record, so the old
            // index minus one points at the user that was just before it.
            LoadUsersList();

            int new_index = selectedIndex_lbox - 1;
            if(new_index >= 0)
            {
                lbox_users.SelectedIndex = new_index;

                listb_user_settings.SelectedIndex = new_index;
                LoadUserSpecifics(Convert.ToInt16(listb_user_settings.SelectedValue), listb_user_settings.SelectedItem.Text);

                LoadUserPrivs();
                LoadBuilding_Privs(ddl_buildings.SelectedIndex + 1);
            }
            else if (lbox_users.Items.Count > 0) // case where only one user exists
            {
                lbox_users.SelectedIndex = 0;

                listb_user_settings.SelectedIndex = 0;
                LoadUserSpecifics(Convert.ToInt16(listb_user_settings.SelectedValue), listb_user_settings.SelectedItem.Text);

                LoadUserPrivs();
                LoadBuilding_Privs(ddl_buildings.SelectedIndex + 1);
            }
            else // last user removed. show empty form view.
            {
                lbox_users.SelectedIndex = -1;

                listb_user_settings.SelectedIndex = -1;

                //bind data source with blank structure
                DataTable dt = new DataTable();
                fv_main.DataSource = dt;
                fv_main.DataBind();
            }

            update_panel_users_info.Update();
            update_panel_user_detail.Update();
            up_user_settings_admin.Update();
        } 

        /// <summary>
        /// Change handler for every privilege dropdown in the form view. The sender's ID picks the
        /// field, and the value is written into the session array at ddl_buildings.SelectedIndex,
        /// which equals building number minus one. Nothing reaches the database until Save or Save
        /// New. The dropdown's CSS class is then set from its value: value 2 gives PrivsColor2.
        /// Some IDs start with rlb_ and others with rbl_, and each case string must match the ID
        /// exactly, or the change is silently ignored.
        /// </summary>
        public void RadioButtonListChanged(Object sender, EventArgs e)
        {
            switch(((Control)sender).ID)
            {
                case "rbl_Attendance":
                    loadmyPrivs()[ddl_buildings.SelectedIndex].Attendance = Convert.ToInt16(((DropDownList)sender).SelectedValue);
                    break;
                case "rbl_Schedules":
                    loadmyPrivs()[ddl_buildings.SelectedIndex].Schedules = Convert.ToInt16(((DropDownList)sender).SelectedValue);
                    break;
                case "rbl_Grades":
                    loadmyPrivs()[ddl_buildings.SelectedIndex].Grades = Convert.ToInt16(((DropDownList)sender).SelectedValue);
                    break;
                case "rlb_PeriodAttendance":
                    loadmyPrivs()[ddl_buildings.SelectedIndex].PeriodAttendance = Convert.ToInt16(((DropDownList)sender).SelectedValue);
                    break;
                case "rlb_Health":
                    loadmyPrivs()[ddl_buildings.SelectedIndex].Health = Convert.ToInt16(((DropDownList)sender).SelectedValue);
                    break;
                case "rlb_Discipline":
                    loadmyPrivs()[ddl_buildings.SelectedIndex].Discipline = Convert.ToInt16(((DropDownList)sender).SelectedValue);
                    break;
                case "rlb_StateRpt":
                    loadmyPrivs()[ddl_buildings.SelectedIndex].StateReporting = Convert.ToInt16(((DropDownList)sender).SelectedValue);
                    break;
                case "rbl_StuGenData":
                    loadmyPrivs()[ddl_buildings.SelectedIndex].StuGenData = Convert.ToInt16(((DropDownList)sender).SelectedValue);
                    break;
                case "rbl_Lunch":
                    loadmyPrivs()[ddl_buildings.SelectedIndex].Lunch = Convert.ToInt16(((DropDownList)sender).SelectedValue);
                    break;
                case "rbl_Fee":
                    loadmyPrivs()[ddl_buildings.SelectedIndex].Fee = Convert.ToInt16(((DropDownList)sender).SelectedValue);
                    break;
                case "rbl_Activities":
                    loadmyPrivs()[ddl_buildings.SelectedIndex].Activities = Convert.ToInt16(((DropDownList)sender).SelectedValue);
                    break;
                case "rbl_Passwords":
                    loadmyPrivs()[ddl_buildings.SelectedIndex].Passwords = Convert.ToInt16(((DropDownList)sender).SelectedValue);
                    break;
                case "rbl_Sensitive":
                    loadmyPrivs()[ddl_buildings.SelectedIndex].Sensitive = Convert.ToInt16(((DropDownList)sender).SelectedValue);
                    break;
                case "rbl_StandBench":
                    loadmyPrivs()[ddl_buildings.SelectedIndex].Standards = Convert.ToInt16(((DropDownList)sender).SelectedValue);
                    break;
                case "rbl_Communication":
                    loadmyPrivs()[ddl_buildings.SelectedIndex].Communication = Convert.ToInt16(((DropDownList)sender).SelectedValue);
                    break;
                case "rbl_MessageCenter":
                    loadmyPrivs()[ddl_buildings.SelectedIndex].MessageCenter = Convert.ToInt16(((DropDownList)sender).SelectedValue);
                    break;
                case "rbl_GeneralStore":
                    loadmyPrivs()[ddl_buildings.SelectedIndex].GeneralStore = Convert.ToInt16(((DropDownList)sender).SelectedValue);
                    break;
                case "rbl_WebPOS":
                    loadmyPrivs()[ddl_buildings.SelectedIndex].WebPOS = Convert.ToInt16(((DropDownList)sender).SelectedValue);
                    break;
                case "rbl_Administrator":
                    loadmyPrivs()[ddl_buildings.SelectedIndex].Administrator = Convert.ToInt16(((DropDownList)sender).SelectedValue);
                    break;
            }

            ((DropDownList)sender).CssClass = "PrivsColor" + ((DropDownList)sender).SelectedValue;
        }

        /// <summary>
        /// Switching users reloads privileges from the database, so unsaved edits in the session
        /// array for the previous user are lost. It also leaves any new-user or password mode and
        /// restores the normal buttons.
        /// </summary>
        protected void lbox_users_SelectedIndexChanged(object sender, EventArgs e)
        {
            LoadUserPrivs();
            LoadBuilding_Privs(ddl_buildings.SelectedIndex + 1);

            txt_setPassword.Text = "";

            ph_change_password.Visible = false;
            ph_new_user.Visible = false;

            btn_Revert.Enabled = false;
            btn_SavePW.Visible = false;
            btn_Save.Visible = true;

            btn_ChangePW.Enabled = true;
            btn_NewUser.Enabled = true;
            btn_Remove.Enabled = true;
            btn_CopyUser.Enabled = true;

            pnl_User_info.Enabled = true;

            lbl_CopiedFrom.Text = "";
            lbl_CopiedFrom.Visible = false;

            update_panel_users_info.Update();
            update_panel_user_detail.Update();
        }

        /// <summary>
        /// Rebinds for the new building only when there is something to show: a selected user or
        /// the new-user form, which has no list selection but has its session array.
        /// </summary>
        protected void ddl_building_SelectedIndexChanged(object sender, EventArgs e)
        {
            if(lbox_users.SelectedValue != "" || ph_new_user.Visible == true)
            {
                LoadBuilding_Privs(ddl_buildings.SelectedIndex + 1);
            }
        }

        /// <summary>
        /// Refreshes the detail panel so the form view's mode change shows on a partial postback.
        /// </summary>
        protected void fv_main_ModeChanging(object sender, FormViewModeEventArgs e)
        {
            update_panel_user_detail.Update();
        }

        protected void fv_main_ModeChanged(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Fills a dropdown with consecutive integers from minNumber to maxNumber inclusive;
        /// example: 8 and 12 give 8, 9, 10, 11, 12. The selectedIndex argument is used as a value,
        /// not a position. It is set before DataBind and takes effect once the items exist, so it
        /// must fall inside the range.
        /// </summary>
        private void BindCombo(DropDownList combo, int minNumber, int maxNumber, int selectedIndex)
        {
            var values = new int[maxNumber - minNumber + 1];
            for (var i = 0; i < values.Length; i++)
            {
                values[i] = minNumber;
                minNumber++;
            }

            combo.DataSource = values;
            combo.SelectedValue = selectedIndex.ToString();
            combo.DataBind();
        }

        /// <summary>
        /// Rebuilds the two-factor expiry choices; each value is a number of days, with 0 meaning
        /// every login and 0.5 half a day. The stored setting is selected by exact string match, so
        /// it must equal one of these value strings.
        /// </summary>
        private void Bind2FactorDays(DropDownList ddl_2f, string selectedValue)
        {
            ddl_2f.Items.Clear();
            ddl_2f.Items.Insert(0, new ListItem("Every Time", "0"));
            ddl_2f.Items.Insert(1, new ListItem("1/2 Day", "0.5"));
            ddl_2f.Items.Insert(2, new ListItem("1 Day", "1"));
            ddl_2f.Items.Insert(3, new ListItem("1 Week", "7"));
            ddl_2f.Items.Insert(4, new ListItem("1 Month", "30"));
            ddl_2f.Items.Insert(5, new ListItem("2 Months", "60"));
            ddl_2f.Items.Insert(6, new ListItem("3 Months", "90"));
            ddl_2f.Items.Insert(7, new ListItem("4 Months", "120"));
            ddl_2f.Items.Insert(8, new ListItem("5 Months", "150"));
            ddl_2f.Items.Insert(9, new ListItem("6 Months", "180"));
            ddl_2f.Items.Insert(10, new ListItem("7 Months", "210"));
            ddl_2f.Items.Insert(11, new ListItem("8 Months", "240"));
            ddl_2f.Items.Insert(12, new ListItem("9 Months", "270"));
            ddl_2f.Items.Insert(13, new ListItem("10 Months", "300"));
            ddl_2f.Items.Insert(14, new ListItem("11 Months", "330"));
            ddl_2f.Items.Insert(15, new ListItem("1 Year", "365"));

            ddl_2f.SelectedValue = selectedValue;
        }

        /// <summary>
        /// Shows the password rules and, for applications 1 and 2, the two-factor settings of the
        /// application chosen in rcb_App_SecuritySetting. The minimum-length list runs from
        /// AppMinPasswordLength to MaxPasswordLength; the character-class lists start at 0.
        /// Application 1 shows the office panel, 2 the teacher panel, and 3, 4 and 7 hide both; any
        /// other number leaves the panels as they were.
        /// </summary>
        protected void LoadSecuritySettings()
        {
            LoginSecurity.AppSecuritySettings settings = LoginSecurity.Security.LoadAppSecuritySettings(Convert.ToInt16(rcb_App_SecuritySetting.SelectedValue));

            BindCombo(cb_minPasswordLength, LoginSecurity.AppSecuritySettings.AppMinPasswordLength, LoginSecurity.AppSecuritySettings.MaxPasswordLength, settings.MinPasswordLength);
            BindCombo(cb_MinimumNumericCharacters, 0, LoginSecurity.AppSecuritySettings.MaxPasswordLength, settings.MinNumericCharacters);
            BindCombo(cb_MinimumSymbolCharacters, 0, LoginSecurity.AppSecuritySettings.MaxPasswordLength, settings.MinSymbolCharacters);
            BindCombo(cb_MinimumUpperCaseCharacters, 0, LoginSecurity.AppSecuritySettings.MaxPasswordLength, settings.MinUpperCaseCharacters);
            BindCombo(cb_MinimumLowerCaseCharacters, 0, LoginSecurity.AppSecuritySettings.MaxPasswordLength, settings.MinLowerCaseCharacters);

            int appNum = Convert.ToInt16(rcb_App_SecuritySetting.SelectedValue);
            switch (appNum)
            {
                case 1:
                    pnl_OfficeOnly.Visible = true;
                    pnl_Teacher.Visible = false;

                    // Office two-factor state comes from the single admininfo row: the on/off flag
                    // feeds the checkbox and the expiry days select the matching dropdown item.
                    DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT IsTwoFactorAuthentication, TwoFactorExpirationDays FROM " + 
                        SqlTableDefinitions_Thread_Safe.Table_sysinfo_admininfo);
                    cb_is_two_factor_authentication.Checked = Convert.ToBoolean(dt.Rows[0]["IsTwoFactorAuthentication"]);
                    Bind2FactorDays(ddl_2f_Expire, dt.Rows[0]["TwoFactorExpirationDays"].ToString());

                    IsTwoFactorAuthBetaClient();
                    break;
                case 2:
                    pnl_OfficeOnly.Visible = false;
                    pnl_Teacher.Visible = true;

                    // Teacher two-factor uses separate Teacher-suffixed columns in the same
                    // admininfo row.
                    DataTable dt_teacher = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT IsTwoFactorAuthenticationTeacher, TwoFactorExpirationDaysTeacher FROM " + 
                        SqlTableDefinitions_Thread_Safe.Table_sysinfo_admininfo);
                    cb_is_two_factor_authentication_teacher.Checked = Convert.ToBoolean(dt_teacher.Rows[0]["IsTwoFactorAuthenticationTeacher"]);
                    Bind2FactorDays(ddl_2f_Expire_teacher, dt_teacher.Rows[0]["TwoFactorExpirationDaysTeacher"].ToString());

                    IsTwoFactorAuthBetaClient();
                    break;
                case 3:
                    pnl_OfficeOnly.Visible = false;
                    pnl_Teacher.Visible = false;
                    break;
                case 4:
                    pnl_OfficeOnly.Visible = false;
                    pnl_Teacher.Visible = false;
                    break;
                case 7:
                    pnl_OfficeOnly.Visible = false;
                    pnl_Teacher.Visible = false;
                    break;
            }

            update_panel_AppSettings.Update();
        }

        /// <summary>
        /// Saves the five password minimums for the selected application, sending application 7 to
        /// the community message center update and every other application to the general update.
        /// It ends with LoadSecuritySettings so the dropdowns show what was stored.
        /// </summary>
        protected void SaveSecuritySettings(int selected_app)
        {
            Int16 appNum = Convert.ToInt16(rcb_App_SecuritySetting.SelectedValue);
            Int16 minPasswordLength = Convert.ToInt16(cb_minPasswordLength.SelectedValue);
            Int16 minNumericCharacters = Convert.ToInt16(cb_MinimumNumericCharacters.SelectedValue);
            Int16 minSymbolCharacters = Convert.ToInt16(cb_MinimumSymbolCharacters.SelectedValue);
            Int16 minUpperCaseCharacters = Convert.ToInt16(cb_MinimumUpperCaseCharacters.SelectedValue);
            Int16 minLowerCaseCharacters = Convert.ToInt16(cb_MinimumLowerCaseCharacters.SelectedValue);

            if (selected_app == 7)
            {
                LoginSecurity.Security.UpdateCommunityMessageCenterSecuritySettings(appNum, minPasswordLength, minNumericCharacters, minSymbolCharacters, minUpperCaseCharacters, minLowerCaseCharacters);
            }
            else
            {
                LoginSecurity.Security.UpdateAppSecuritySettings(appNum, minPasswordLength, minNumericCharacters, minSymbolCharacters, minUpperCaseCharacters, minLowerCaseCharacters);
            }
            LoadSecuritySettings();
        }

        /// <summary>
        /// A new application choice reloads all rule dropdowns and panels for it.
        /// </summary>
        protected void rcb_App_SecuritySetting_SelectedIndexChanged(object sender, RadComboBoxSelectedIndexChangedEventArgs e)
        {
            LoadSecuritySettings();
        }

        /// <summary>
        /// Enabling office two-factor writes the flag only if ValidateTwoFactorSetup passes; the
        /// following LoadSecuritySettings rereads the stored flag, so a failed attempt leaves the
        /// checkbox unchecked. Disabling always writes the flag and then clears every office user's
        /// code, cookie value and expiry in both tables. Errors are shown after the reload, with
        /// the popup only when some users' emails fail.
        /// </summary>
        protected void cb_is_two_factor_authentication_CheckedChanged(object sender, EventArgs e)
        {
            String table_admininfo = SqlTableDefinitions_Thread_Safe.Table_sysinfo_admininfo;

            string sqlcmd = "UPDATE " + table_admininfo + "  " +
            "SET IsTwoFactorAuthentication = " + Convert.ToInt16(cb_is_two_factor_authentication.Checked).ToString() + ";";

            TwoFactorValidationResult validationResult = null;
            if (cb_is_two_factor_authentication.Checked == true)
            {
                validationResult = ValidateTwoFactorSetup(TwoFactorValidationScope.Office);

                if (validationResult.IsValid == true)
                {
                    TelmeLio.DataAccess.RunNonQueryTransaction(sqlcmd);
                }
            }
            else
            {
                TelmeLio.DataAccess.RunNonQueryTransaction(sqlcmd);

                String table_poweruser_1 = "1617_Privs";
                String table_privs = "privs";

                // No WHERE clause: every office user's two-factor state is cleared, not just one
                // record.
                string sqlcmd_clearCodes = "UPDATE " + table_poweruser_1 + " SET " +
                "2FA_PasswordCode=NULL , 2FA_CookieValue=NULL , 2FA_CookieExpirationDate=NULL ; " +

                "UPDATE " + table_privs + " SET " +
                "2FA_PasswordCode=NULL , 2FA_CookieValue=NULL , 2FA_CookieExpirationDate=NULL ;";

                TelmeLio.DataAccess.RunNonQueryTransaction(sqlcmd_clearCodes);
            }

            LoadSecuritySettings();

            if (validationResult != null && validationResult.IsValid == false)
            {
                lbl_TwoFactorError.Text = validationResult.ErrorMessageHtml;

                if (validationResult.InvalidEmailUsers.Rows.Count > 0)
                {
                    ShowTwoFactorEmailValidationPopup(TwoFactorValidationScope.Office, validationResult.InvalidEmailUsers);
                }
            }
        }

        /// <summary>
        /// Returns false and writes messages to lbl_TwoFactorError when any privs row has an empty
        /// or NULL email or when no user holds the administrator privilege (value 1) in any of the
        /// twenty building columns. The administrator message is appended to the label's existing
        /// text.
        /// </summary>
        protected bool IsTwoFactorCompliant()
        {
            Boolean Result = true;

            String table_privs = "privs";

            //check if all usernames have email addresses
            string sqlcmd_usernameEmail = "SELECT RecordNum, Username, EmailAddress FROM " + table_privs + " " +
                "WHERE EmailAddress = '' OR EmailAddress IS NULL " +
                "ORDER BY Username;";
            // Only missing addresses count here, unlike ValidateTwoFactorSetup, which also checks
            // their format.
            DataTable result_usernameEmail = TelmeLio.DataAccess.RunSqlQuerywithDataTable(sqlcmd_usernameEmail);
            if (result_usernameEmail.Rows.Count > 0)
            {
                lbl_TwoFactorError.Text = "Email addresses are required for all office users to enable Two-Factor Authentication." +
                    "<br>Please add an email address to all users on the User Privileges tab.";
                Result = false;
            }

            //check for at least one zenretix admin - BE = '1'
            string sqlcmd_Administrator = "SELECT RecordNum, Username FROM " + table_privs + " " +
                        "WHERE PrivBldg01_Administrator = 1 OR PrivBldg02_Administrator = 1 OR PrivBldg03_Administrator = 1 OR PrivBldg04_Administrator = 1 OR PrivBldg05_Administrator = 1 OR " +
                        "PrivBldg06_Administrator = 1 OR PrivBldg07_Administrator = 1 OR PrivBldg08_Administrator = 1 OR PrivBldg09_Administrator = 1 OR PrivBldg10_Administrator = 1 OR " +
                        "PrivBldg11_Administrator = 1 OR PrivBldg12_Administrator = 1 OR PrivBldg13_Administrator = 1 OR PrivBldg14_Administrator = 1 OR PrivBldg15_Administrator = 1 OR " +
                        "PrivBldg16_Administrator = 1 OR PrivBldg17_Administrator = 1 OR PrivBldg18_Administrator = 1 OR PrivBldg19_Administrator = 1 OR PrivBldg20_Administrator = 1 " +
                        "ORDER BY Username;";

            // A single row with any PrivBldgNN_Administrator equal to 1 satisfies the check.
            DataTable result_Administrator = TelmeLio.DataAccess.RunSqlQuerywithDataTable(sqlcmd_Administrator);

            if (result_Administrator.Rows.Count <= 0)
            {
                lbl_TwoFactorError.Text = lbl_TwoFactorError.Text + "<br>A zenretix Administrator is required to enable Two-Factor Authentication." +
                    "<br>Please define a user as a zenretix Administrator on the User Privileges tab.";
                Result = false;
            }

            return Result;
        }

        /// <summary>
        /// Change handler for the password-rule dropdowns; every change is saved immediately for
        /// the selected application.
        /// </summary>
        protected void PasswordSettingsSelectedValueChanged(object sender, EventArgs e)
        {
            var appNum = Convert.ToInt16(rcb_App_SecuritySetting.SelectedValue);
            SaveSecuritySettings(appNum);
        }

        /// <summary>
        /// Shows the office two-factor panel only when application 1 is selected.
        /// </summary>
        protected void IsTwoFactorAuthBetaClient()
        {
            if (Convert.ToInt16(rcb_App_SecuritySetting.SelectedValue) == 1)
                pnl_OfficeOnly.Visible = true;
            else
                pnl_OfficeOnly.Visible = false;
        }

        /// <summary>
        /// Builds a CSV of all users' privileges for the building selected in ddl_buildings. One
        /// query aliases that building's columns without a number suffix, each numeric level is
        /// turned into text by LoadPrivString, and the table plus file name, delimiter and header
        /// count are put in session for the shared export routine. The button is registered for
        /// full postback in Page_Load so the file can be sent.
        /// </summary>
        protected void btn_Export_Click(object sender, EventArgs e)
        {
            String table_privs = "privs";

            Boolean lic_Fees_result = Lic_Specs.Lic_Fees();
            Boolean lic_Communication_result = Lic_Specs.Lic_Communication();

            //build query
            string sqlcmd = "SELECT Username , EmailAddress , IsNotInUse ";

            // Dropdown position plus one is the building number; example: index 4 reads the
            // PrivBldg05 columns.
            int selectedbuilding = ddl_buildings.SelectedIndex + 1;

            sqlcmd = sqlcmd + ", PrivBldg" + string.Format("{0:00}", selectedbuilding) + "_Administrator AS AdministratorPriv" + ", PrivBldg" + string.Format("{0:00}", selectedbuilding) + "_Attendance AS attendancePriv" +
            ", PrivBldg" + string.Format("{0:00}", selectedbuilding) + "_Schedules AS schedulesPriv" +
            ", PrivBldg" + string.Format("{0:00}", selectedbuilding) + "_Grades AS gradesPriv" +
            ", PrivBldg" + string.Format("{0:00}", selectedbuilding) + "_PeriodAttendance AS periodAttPriv" +
            ", PrivBldg" + string.Format("{0:00}", selectedbuilding) + "_Health AS healthPriv" +
            ", PrivBldg" + string.Format("{0:00}", selectedbuilding) + "_Discipline AS disciplinePriv" +
            ", PrivBldg" + string.Format("{0:00}", selectedbuilding) + "_StateReporting AS stateRptPriv" +
            ", PrivBldg" + string.Format("{0:00}", selectedbuilding) + "_StuGenData AS genDataPriv" +
            ", PrivBldg" + string.Format("{0:00}", selectedbuilding) + "_Lunch AS lunchPriv" +
            ", PrivBldg" + string.Format("{0:00}", selectedbuilding) + "_Activities AS activitiesPriv" +
            ", PrivBldg" + string.Format("{0:00}", selectedbuilding) + "_Passwords AS passwordPriv" +
            ", PrivBldg" + string.Format("{0:00}", selectedbuilding) + "_Sensitive AS sensitivePriv" +
            ", PrivBldg" + string.Format("{0:00}", selectedbuilding) + "_Standards AS standardsPriv" +
            ", PrivBldg" + string.Format("{0:00}", selectedbuilding) + "_Communication AS communicationPriv" +
            ", PrivBldg" + string.Format("{0:00}", selectedbuilding) + "_Fee AS feePriv" +
            ", PrivBldg" + string.Format("{0:00}", selectedbuilding) + "_MessageCenter AS MessageCenterPriv" +
            ", PrivBldg" + string.Format("{0:00}", selectedbuilding) + "_GeneralStore AS GeneralStorePriv" +
            ", PrivBldg" + string.Format("{0:00}", selectedbuilding) + "_WebPOS AS WebPOSPriv";

            sqlcmd = sqlcmd + ", UpdateDate FROM " + table_privs + " ORDER BY Username;";

            //get queried info
            DataTable result = TelmeLio.DataAccess.RunSqlQuerywithDataTable(sqlcmd);

            //organize downloaded privs into datatable
            DataTable dt = new DataTable();
            // Columns are filled by position from the row built below, so this order sets the CSV
            // column order, with the administrator level right after the account fields.
            dt.Columns.Add("Username", typeof(String));
            dt.Columns.Add("EmailAddress", typeof(String));
            dt.Columns.Add("IsNoInUse", typeof(String));
            dt.Columns.Add("zenretix Administrator", typeof(String));
            dt.Columns.Add("Attendance", typeof(String));
            dt.Columns.Add("Schedules", typeof(String));
            dt.Columns.Add("Grades", typeof(String));
            dt.Columns.Add("Period Attendance", typeof(String));
            dt.Columns.Add("Health", typeof(String));
            dt.Columns.Add("Discipline", typeof(String));
            dt.Columns.Add("State Reporting", typeof(String));
            dt.Columns.Add("Student General Data", typeof(String));
            dt.Columns.Add("Lunch", typeof(String));
            dt.Columns.Add("Fees", typeof(String));
            dt.Columns.Add("Activities", typeof(String));
            dt.Columns.Add("Passwords", typeof(String));
            dt.Columns.Add("Sensitive", typeof(String));
            dt.Columns.Add("Standards and Benchmarks", typeof(String));
            dt.Columns.Add("Communication", typeof(String));
            dt.Columns.Add("Message Center", typeof(String));
            dt.Columns.Add("General Store", typeof(String));
            dt.Columns.Add("WebPOS", typeof(String));

            // Every privs row becomes one CSV line, in username order.
            foreach (DataRow dr in result.Rows)
            {
                dt.Rows.Add(
                    dr["Username"],
                    dr["EmailAddress"],
                    dr["IsNotInUse"],
                    LoadPrivString(Convert.ToInt16(dr["AdministratorPriv"])),
                    LoadPrivString(Convert.ToInt16(dr["attendancePriv"])),
                    LoadPrivString(Convert.ToInt16(dr["schedulesPriv"])),
                    LoadPrivString(Convert.ToInt16(dr["gradesPriv"])),
                    LoadPrivString(Convert.ToInt16(dr["periodAttPriv"])),
                    LoadPrivString(Convert.ToInt16(dr["healthPriv"])),
                    LoadPrivString(Convert.ToInt16(dr["disciplinePriv"])),
                    LoadPrivString(Convert.ToInt16(dr["stateRptPriv"])),
                    LoadPrivString(Convert.ToInt16(dr["genDataPriv"])),
                    LoadPrivString(Convert.ToInt16(dr["lunchPriv"])),
                    LoadPrivString(Convert.ToInt16(dr["feePriv"])),
                    LoadPrivString(Convert.ToInt16(dr["activitiesPriv"])),
                    LoadPrivString(Convert.ToInt16(dr["passwordPriv"])),
                    LoadPrivString(Convert.ToInt16(dr["sensitivePriv"])),
                    LoadPrivString(Convert.ToInt16(dr["standardsPriv"])),
                    LoadPrivString(Convert.ToInt16(dr["communicationPriv"])),
                    LoadPrivString(Convert.ToInt16(dr["MessageCenterPriv"])),
                    LoadPrivString(Convert.ToInt16(dr["GeneralStorePriv"])),
                    LoadPrivString(Convert.ToInt16(dr["WebPOSPriv"]))
                );
            }

            string buildingName = ddl_buildings.SelectedItem.Text;
            // The file name is the building's display name plus _UserPrivileges.csv.
            Session["ExportFileName"] = buildingName + "_UserPrivileges.csv";
            Session["ExportFileDelimiter"] = ",";
            Session["ExportFileDataTable"] = dt;
            Session["ExportFileHeaderRowCount"] = Convert.ToString(0);

            //call export method
            PrireTia.Common.ExportFile_To_Text();
        }

        /// <summary>
        /// Maps a stored privilege level to its export text: 1 Full Access, 2 Read Access, 3 No
        /// Access, and any other value an empty string.
        /// </summary>
        private String LoadPrivString(int value)
        {
            String topReturn = String.Empty;

            switch (value)
            {
                case 1:
                    topReturn = "Full Access";
                    break;
                case 2:
                    topReturn = "Read Access";
                    break;
                case 3:
                    topReturn = "No Access";
                    break;
            }

            return topReturn;
        }

        /// <summary>
        /// Switches the admin settings view between signatures and devices, then reloads the
        /// selected user's values so the shown panel is current. It needs a selected user in
        /// listb_user_settings.
        /// </summary>
        protected void rcb_user_settings_admin_SelectedIndexChanged(object sender, RadComboBoxSelectedIndexChangedEventArgs e)
        {
            string choice = ((RadComboBox)sender).SelectedValue;
            ShowHideUserSettings_Admin(choice);

            Int32 recordNumber = Convert.ToInt32(listb_user_settings.SelectedValue);
            LoadUserSpecifics(recordNumber, listb_user_settings.SelectedItem.Text);
        }

        /// <summary>
        /// Non-admin version: the record is always the current user's own ID, never a list
        /// selection.
        /// </summary>
        protected void rcb_user_settings_nonadmin_SelectedIndexChanged(object sender, RadComboBoxSelectedIndexChangedEventArgs e)
        {
            string choice = ((RadComboBox)sender).SelectedValue;
            ShowHideUserSettings_NonAdmin(choice);

            Int32 recordNumber = CurrentUserSettings.GetCurrentUserSettings().UserID;
            LoadUserSpecifics(recordNumber, "");
        }

        /// <summary>
        /// Rebinds both user lists when a user is selected in the settings list.
        /// </summary>
        protected void ddl_school_buildings_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (listb_user_settings.SelectedValue != "")
            {
                LoadUsersList();
            }
        }

        protected void listb_user_settings_SelectedIndexChanged(object sender, EventArgs e)
        {
            Int32 recordNumber = Convert.ToInt32(listb_user_settings.SelectedValue);
            LoadUserSpecifics(recordNumber, listb_user_settings.SelectedItem.Text);
        }

        /// <summary>
        /// Saves the admin editor's signature and include flag for the user selected in the
        /// settings list, not the user selected on the privileges tab.
        /// </summary>
        protected void btn_user_settings_admin_email_sig_Click(object sender, EventArgs e)
        {
            Int32 userRecordNumber = Convert.ToInt32(listb_user_settings.SelectedValue);
            string emailSignature = rad_user_settings_email_sig_admin.Content;
            bool isIncluded = cb_include_sig_admin.Checked;

            SaveEmailSig(userRecordNumber, emailSignature, isIncluded);
        }

        /// <summary>
        /// Loads a user's signature and include flag into either the admin or non-admin controls,
        /// chosen by the same access test as Page_Load. A missing row clears the controls instead.
        /// In the admin view, a non-empty username is quoted in the forget-devices button text.
        /// </summary>
        protected void LoadUserSpecifics(Int32 privs_record_number, string username)
        {
            String table_privs = "privs";

            //build query
            string sqlcmd = "SELECT EmailSignature, IsIncludeSignature FROM " + table_privs + " WHERE RecordNum = " + privs_record_number.ToString() + ";";

            //get queried info
            DataTable tempPrivsData = TelmeLio.DataAccess.RunSqlQuerywithDataTable(sqlcmd);

            // A missing row is handled by the else branch, so the signature from a previous user
            // never stays on screen.
            if (tempPrivsData.Rows.Count != 0)
            {
                if (CurrentUserSettings.GetCurrentUserSettings().UserID == -1 || CurrentUserSettings.GetCurrentUserPrivNoRedirect(18))
                {
                    rad_user_settings_email_sig_admin.Content = tempPrivsData.Rows[0]["EmailSignature"].ToString();
                    cb_include_sig_admin.Checked = Convert.ToBoolean(tempPrivsData.Rows[0]["IsIncludeSignature"]);
                    up_admin_email_sig.Update();

                    if (username != "")
                    {
                        btn_forget_devices_admin.Text = "Forget devices for user '" + username + "'";
                    }
                    else
                    {
                        btn_forget_devices_admin.Text = "Forget devices";
                    }
                    up_devices_admin.Update();
                }
                else
                {
                    rad_user_settings_email_sig_nonadmin.Content = tempPrivsData.Rows[0]["EmailSignature"].ToString();
                    cb_sig_included_nonadmin.Checked = Convert.ToBoolean(tempPrivsData.Rows[0]["IsIncludeSignature"]);
                    up_non_admin_email_sig.Update();
                    up_devices_nonadmin.Update();
                }
            }
            else
            {
                if (CurrentUserSettings.GetCurrentUserSettings().UserID == -1 || CurrentUserSettings.GetCurrentUserPrivNoRedirect(18))
                {
                    rad_user_settings_email_sig_admin.Content = "";
                    cb_include_sig_admin.Checked = false;
                    up_admin_email_sig.Update();

                    if (username != "")
                    {
                        btn_forget_devices_admin.Text = "Forget devices for user '" + username + "'";
                    }
                    else
                    {
                        btn_forget_devices_admin.Text = "Forget devices";
                    }
                    up_devices_admin.Update();
                }
                else
                {
                    rad_user_settings_email_sig_nonadmin.Content = "";
                    cb_sig_included_nonadmin.Checked = false;
                    up_non_admin_email_sig.Update();
                    up_devices_nonadmin.Update();
                }
            }
        }

        /// <summary>
        /// Hides the first two tabs and the admin page views and selects the third tab, which holds
        /// the user settings, so a non-admin lands on the only part they may use.
        /// </summary>
        protected void LoadNonAdminUserSettings()
        {
            tab_Security.Tabs[0].Visible = false;
            tab_Security.Tabs[1].Visible = false;

            tab_Security.Tabs[2].Selected = true;
            rmp_AppSecurity.SelectedIndex = 2;

            ph_admin.Visible = false;
            RadPageView2.Visible = false;
            RadPageView1.Visible = false;

            rpv_user_settings.Visible = true;
        }

        /// <summary>
        /// Saves the signature for the logged-in user's own record.
        /// </summary>
        protected void btn_nonadmin_save_email_sig_Click(object sender, EventArgs e)
        {
            Int32 userRecordNumber = CurrentUserSettings.GetCurrentUserSettings().UserID;
            string emailSignature = rad_user_settings_email_sig_nonadmin.Content;
            bool isIncluded = cb_sig_included_nonadmin.Checked;

            SaveEmailSig(userRecordNumber, emailSignature, isIncluded);
        }

        /// <summary>
        /// Stores a signature and include flag on one privs row. A signature that is blank after
        /// trimming is stored as NULL; otherwise it is cleaned and quoted. bool.ToString() writes
        /// True or False as bare words, so the database must accept those as boolean literals. Only
        /// the privs table is updated.
        /// </summary>
        protected void SaveEmailSig(Int32 privs_record_number, string emailSignature, bool isIncluded)
        {
            String table_privs = "privs";

            emailSignature = emailSignature.Trim();
            if (String.IsNullOrEmpty(emailSignature) == false)
                emailSignature = "'" + Common_thread_safe.StringCleaner(emailSignature) + "'";
            else
                emailSignature = "NULL";

            string sqlcmd = "UPDATE " + table_privs + " " +
                       "SET EmailSignature = " + emailSignature + ", IsIncludeSignature = " + isIncluded.ToString() + " " +
                       "WHERE RecordNum = " + privs_record_number.ToString() + ";";

            TelmeLio.DataAccess.RunNonQueryTransaction(sqlcmd);
        }

        /// <summary>
        /// Choice "1" shows signatures and hides devices, "2" does the reverse; any other value
        /// leaves both as they were.
        /// </summary>
        protected void ShowHideUserSettings_Admin(string choice)
        {
            switch (choice)
            {
                case "1":
                    ph_email_signatures_admin.Visible = true;
                    ph_devices_admin.Visible = false;
                    break;
                case "2":
                    ph_email_signatures_admin.Visible = false;
                    ph_devices_admin.Visible = true;
                    break;
            }
        }

        protected void ShowHideUserSettings_NonAdmin(string choice)
        {
            switch (choice)
            {
                case "1":
                    ph_email_signatures_nonadmin.Visible = true;
                    ph_devices_nonadmin.Visible = false;
                    break;
                case "2":
                    ph_email_signatures_nonadmin.Visible = false;
                    ph_devices_nonadmin.Visible = true;
                    break;
            }
        }

        /// <summary>
        /// Clears the two-factor code, cookie value and expiry for the user selected in the
        /// settings list, in both tables, then confirms with an alert.
        /// </summary>
        protected void btn_forget_devices_admin_Click(object sender, EventArgs e)
        {
            String table_poweruser_1 = "1617_Privs";
            String table_privs = "privs";
            Int32 privs_record_number = Convert.ToInt32(listb_user_settings.SelectedValue);

            string sqlcmd = "UPDATE " + table_poweruser_1 + " " +
                "SET 2FA_PasswordCode=NULL , 2FA_CookieValue=NULL , 2FA_CookieExpirationDate=NULL " +
                "WHERE RecordNum = " + privs_record_number.ToString() + "; " +

                "UPDATE " + table_privs + " " +
                "SET 2FA_PasswordCode=NULL , 2FA_CookieValue=NULL , 2FA_CookieExpirationDate=NULL " +
                "WHERE RecordNum = " + privs_record_number.ToString() + "; ";

            TelmeLio.DataAccess.RunNonQueryTransaction(sqlcmd);

            ScriptManager.RegisterClientScriptBlock(Page, typeof(Page), "ForgetDevices", "<script language='javascript'>alert('Remembered devices have been cleared for the selected user.'); </script>", false);
        }

        /// <summary>
        /// Same clearing as the admin handler, applied to the logged-in user's own record.
        /// </summary>
        protected void btn_forget_devices_nonadmin_Click(object sender, EventArgs e)
        {
            String table_poweruser_1 = "1617_Privs";
            String table_privs = "privs";
            Int32 privs_record_number = CurrentUserSettings.GetCurrentUserSettings().UserID;

            string sqlcmd = "UPDATE " + table_poweruser_1 + " " +
                "SET 2FA_PasswordCode=NULL , 2FA_CookieValue=NULL , 2FA_CookieExpirationDate=NULL " +
                "WHERE RecordNum = " + privs_record_number.ToString() + ";" +

                "UPDATE " + table_privs + " " +
                "SET 2FA_PasswordCode=NULL , 2FA_CookieValue=NULL , 2FA_CookieExpirationDate=NULL " +
                "WHERE RecordNum = " + privs_record_number.ToString() + ";";

            TelmeLio.DataAccess.RunNonQueryTransaction(sqlcmd);

            ScriptManager.RegisterClientScriptBlock(Page, typeof(Page), "ForgetDevices", "<script language='javascript'>alert('Your remembered devices have been cleared.'); </script>", false);
        }

        /// <summary>
        /// Stores the office two-factor expiry in days and then clears every office user's stored
        /// code, cookie value and expiry in both tables. Example: choosing "1 Week" stores 7.
        /// </summary>
        protected void ddl_2f_Expire_SelectedIndexChanged(object sender, EventArgs e)
        {
            String table_admininfo = SqlTableDefinitions_Thread_Safe.Table_sysinfo_admininfo;
            DropDownList useThis;

            useThis = ddl_2f_Expire;

            // Values such as 0.5 are parsed as double and written back with ToString.
            double selection = Convert.ToDouble(useThis.SelectedItem.Value);

            string sqlcmd = "UPDATE " + table_admininfo + "  " +
                "SET TwoFactorExpirationDays = " + selection.ToString() + ";";

            TelmeLio.DataAccess.RunNonQueryTransaction(sqlcmd);

            string sqlcmd_clearCodes = "";

            String table_poweruser_1 = "1617_Privs";
            String table_privs = "privs";

            sqlcmd_clearCodes = "UPDATE " + table_poweruser_1 + " SET " +
            "2FA_PasswordCode=NULL , 2FA_CookieValue=NULL , 2FA_CookieExpirationDate=NULL ;" +

            "UPDATE " + table_privs + " SET " +
            "2FA_PasswordCode=NULL , 2FA_CookieValue=NULL , 2FA_CookieExpirationDate=NULL ;";

            // Runs as its own call after the expiry update has been written.
            TelmeLio.DataAccess.RunNonQueryTransaction(sqlcmd_clearCodes);

            LoadSecuritySettings();
        }

        /// <summary>
        /// Teacher version of the office two-factor toggle: enabling writes the flag only when
        /// validation passes, and disabling writes it and clears code, cookie and expiry for every
        /// row of the current year's teacher table. LoadSecuritySettings rereads the flag so a
        /// refused enable shows unchecked.
        /// </summary>
        protected void cb_is_two_factor_authentication_teacher_CheckedChanged(object sender, EventArgs e)
        {
            string table_teachers = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers");
            String table_admininfo = SqlTableDefinitions_Thread_Safe.Table_sysinfo_admininfo;
            string sqlcmd = "UPDATE " + table_admininfo + " " +
            "SET IsTwoFactorAuthenticationTeacher = " + Convert.ToInt16(cb_is_two_factor_authentication_teacher.Checked).ToString() + ";";

            TwoFactorValidationResult validationResult = null;
            if (cb_is_two_factor_authentication_teacher.Checked == true)
            {
                validationResult = ValidateTwoFactorSetup(TwoFactorValidationScope.Teacher);

                if (validationResult.IsValid == true)
                {
                    TelmeLio.DataAccess.RunNonQueryTransaction(sqlcmd);
                }
            }
            else
            {
                TelmeLio.DataAccess.RunNonQueryTransaction(sqlcmd);
                // Only the teacher table is cleared here; substitute rows are not touched.
                String sqlcmd_wipe = "UPDATE " + table_teachers + " SET 2FA_PasswordCode = NULL , 2FA_CookieValue = NULL , 2FA_CookieExpirationDate = NULL;";
                TelmeLio.DataAccess.RunNonQueryTransaction(sqlcmd_wipe);
            }

            LoadSecuritySettings();

            if (validationResult != null && validationResult.IsValid == false)
            {
                lbl_TwoFactorError_teacher.Text = validationResult.ErrorMessageHtml;
                if (validationResult.InvalidEmailUsers.Rows.Count > 0)
                {
                    ShowTwoFactorEmailValidationPopup(TwoFactorValidationScope.Teacher, validationResult.InvalidEmailUsers);
                }
            }
        }

        /// <summary>
        /// Stores the teacher expiry days and clears two-factor state in the current year's teacher
        /// table.
        /// </summary>
        protected void ddl_2f_Expire_teacher_SelectedIndexChanged(object sender, EventArgs e)
        {
            String table_teachers = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers");
            String table_admininfo = SqlTableDefinitions_Thread_Safe.Table_sysinfo_admininfo;

            DropDownList useThis;
            useThis = ddl_2f_Expire_teacher;

            double selection = Convert.ToDouble(useThis.SelectedItem.Value);

            string sqlcmd = "UPDATE " + table_admininfo + " " +
                "SET TwoFactorExpirationDaysTeacher = " + selection.ToString() + ";";

            TelmeLio.DataAccess.RunNonQueryTransaction(sqlcmd);

            string sqlcmd_clearCodes = "UPDATE " + table_teachers + " SET " +
                "2FA_PasswordCode = NULL , 2FA_CookieValue = NULL , 2FA_CookieExpirationDate = NULL;";

            TelmeLio.DataAccess.RunNonQueryTransaction(sqlcmd_clearCodes);

            LoadSecuritySettings();
        }

        /// <summary>
        /// Returns false and writes messages to lbl_TwoFactorError_teacher when an active teacher
        /// or any substitute with a username and password lacks an email, or when no office user
        /// has administrator privilege in any building. The administrator requirement still comes
        /// from the privs table.
        /// </summary>
        protected bool IsTwoFactorCompliantTeacher()
        {
            Boolean Result = true;

            String table_privs = "privs";
            string table_teachers = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers");
            string table_subs = SqlTableDefinitions.GetAYearTablename("SysInfo_Substitutes");

            //check if all participating teachers/subs have email addresses
            string sqlcmd_usernameEmail = "SELECT TeacherNumber AS Number , Username , Email " +
                                "FROM " + table_teachers + " " +
                                "WHERE (Email = '' OR Email IS NULL) AND UserName <> '' AND UserName IS NOT NULL AND TeacherPassword <> '' AND TeacherPassword IS NOT NULL AND Active = 1 " +

                                "UNION " +

                                "SELECT SubstituteNumber AS Number , Username , EmailAddress AS Email " +
                                "FROM " + table_subs + " " +
                                "WHERE (EmailAddress = '' OR EmailAddress IS NULL) AND UserName <> '' AND UserName IS NOT NULL AND TeacherPassword <> '' AND TeacherPassword IS NOT NULL;";
            // Teachers must have Active = 1 to be counted; substitutes have no active filter.
            // UNION merges the two lists by renaming the number and email columns to the same
            // aliases.
            DataTable result_usernameEmail = TelmeLio.DataAccess.RunSqlQuerywithDataTable(sqlcmd_usernameEmail);
            if (result_usernameEmail.Rows.Count > 0)
            {
                lbl_TwoFactorError_teacher.Text = "Email addresses are required for all active teachers/substitutes to enable Two-Factor Authentication." +
                    "<br>Please add an email address to all active teachers/substitutes.";
                Result = false;
            }

            //check for at least one zenretix admin - BE = '1'
            string sqlcmd_Administrator = "SELECT RecordNum, Username FROM " + table_privs + " " +
                        "WHERE PrivBldg01_Administrator = 1 OR PrivBldg02_Administrator = 1 OR PrivBldg03_Administrator = 1 OR PrivBldg04_Administrator = 1 OR PrivBldg05_Administrator = 1 OR " +
                        "PrivBldg06_Administrator = 1 OR PrivBldg07_Administrator = 1 OR PrivBldg08_Administrator = 1 OR PrivBldg09_Administrator = 1 OR PrivBldg10_Administrator = 1 OR " +
                        "PrivBldg11_Administrator = 1 OR PrivBldg12_Administrator = 1 OR PrivBldg13_Administrator = 1 OR PrivBldg14_Administrator = 1 OR PrivBldg15_Administrator = 1 OR " +
                        "PrivBldg16_Administrator = 1 OR PrivBldg17_Administrator = 1 OR PrivBldg18_Administrator = 1 OR PrivBldg19_Administrator = 1 OR PrivBldg20_Administrator = 1 " +
                        "ORDER BY Username;";

            DataTable result_Administrator = TelmeLio.DataAccess.RunSqlQuerywithDataTable(sqlcmd_Administrator);

            if (result_Administrator.Rows.Count <= 0)
            {
                lbl_TwoFactorError_teacher.Text = lbl_TwoFactorError_teacher.Text + "<br>A zenretix Administrator is required to enable Two-Factor Authentication." +
                    "<br>Please define a user as a zenretix Administrator on the User Privileges tab.";
                Result = false;
            }

            return Result;
        }

        /// <summary>
        /// Schema of the invalid-email popup grid: five text columns in the order
        /// AddInvalidTwoFactorEmailRow supplies them.
        /// </summary>
        private DataTable CreateTwoFactorEmailValidationTable()
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("UserType", typeof(String));
            dt.Columns.Add("Number", typeof(String));
            dt.Columns.Add("Username", typeof(String));
            dt.Columns.Add("Email", typeof(String));
            dt.Columns.Add("Problem", typeof(String));
            return dt;
        }

        /// <summary>
        /// Accepts an address only if MailAddress parses it, the parsed address equals the trimmed
        /// input ignoring case, and the host contains a dot. Example: a display-name form wrapping
        /// an address fails the equality, and a host with no dot fails the host test. Parsing
        /// exceptions return false.
        /// </summary>
        private bool IsValidTwoFactorEmailAddress(string email)
        {
            if (string.IsNullOrWhiteSpace(email) == true)
                return false;

            try
            {
                MailAddress mailAddress = new MailAddress(email.Trim());
                return (mailAddress.Address.Equals(email.Trim(), StringComparison.OrdinalIgnoreCase) &&
                    mailAddress.Host.Contains("."));
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Adds one popup row; DBNull values become empty text. An email blank after trimming is
        /// labeled missing, anything else invalid format; example: a stored value with no dot in
        /// its host gives "Invalid email format".
        /// </summary>
        private void AddInvalidTwoFactorEmailRow(DataTable invalidUsers, string userType, object number, object username, object email)
        {
            string emailValue = (email == DBNull.Value) ? "" : email.ToString().Trim();
            string problem = string.IsNullOrWhiteSpace(emailValue) ? "Missing email address" : "Invalid email format";

            invalidUsers.Rows.Add(userType,
                (number == DBNull.Value) ? "" : number.ToString(),
                (username == DBNull.Value) ? "" : username.ToString(),
                emailValue,
                problem);
        }

        /// <summary>
        /// Returns every account in the scope whose email fails IsValidTwoFactorEmailAddress.
        /// Office checks all privs rows, including disabled ones. Teacher combines teachers and
        /// substitutes that have both a username and a password, with UNION ALL and no Active
        /// filter, sorted by username.
        /// </summary>
        private DataTable GetInvalidTwoFactorEmailUsers(TwoFactorValidationScope scope)
        {
            DataTable invalidUsers = CreateTwoFactorEmailValidationTable();

            switch (scope)
            {
                case TwoFactorValidationScope.Office:
                    string table_privs = "privs";
                    string sqlcmd_Office = "SELECT RecordNum AS Number, Username, EmailAddress AS Email FROM " + table_privs + " ORDER BY Username;";
                    DataTable result_Office = TelmeLio.DataAccess.RunSqlQuerywithDataTable(sqlcmd_Office);
                    foreach (DataRow dataRow in result_Office.Rows)
                    {
                        string officeEmail = (dataRow["Email"] == DBNull.Value) ? "" : dataRow["Email"].ToString().Trim();
                        if (IsValidTwoFactorEmailAddress(officeEmail) == false)
                        {
                            AddInvalidTwoFactorEmailRow(invalidUsers, "Office User", dataRow["Number"], dataRow["Username"], dataRow["Email"]);
                        }
                    }
                    break;
                case TwoFactorValidationScope.Teacher:
                    string table_teachers = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers");
                    string table_subs = SqlTableDefinitions.GetAYearTablename("SysInfo_Substitutes");
                    string sqlcmd_Teachers = "SELECT 'Teacher' AS UserType, TeacherNumber AS Number, Username, Email FROM " +
                        table_teachers + " WHERE UserName <> '' AND UserName IS NOT NULL AND TeacherPassword <> '' AND TeacherPassword IS NOT NULL UNION ALL " +
                        "SELECT 'Substitute' AS UserType, SubstituteNumber AS Number, Username, EmailAddress AS Email FROM " + table_subs +
                        " WHERE UserName <> '' AND UserName IS NOT NULL AND TeacherPassword <> '' AND TeacherPassword IS NOT NULL ORDER BY Username;";
                    DataTable result_Teachers = TelmeLio.DataAccess.RunSqlQuerywithDataTable(sqlcmd_Teachers);
                    foreach (DataRow dataRow in result_Teachers.Rows)
                    {
                        string teacherEmail = (dataRow["Email"] == DBNull.Value) ? "" : dataRow["Email"].ToString().Trim();
                        if (IsValidTwoFactorEmailAddress(teacherEmail) == false)
                        {
                            AddInvalidTwoFactorEmailRow(invalidUsers, dataRow["UserType"].ToString(), dataRow["Number"], dataRow["Username"], dataRow["Email"]);
                        }
                    }
                    break;
            }

            return invalidUsers;
        }

        /// <summary>
        /// True when at least one privs row has administrator privilege (value 1) in any of the
        /// twenty building columns.
        /// </summary>
        private bool HasZenretixAdministrator()
        {
            string table_privs = "privs";
            string sqlcmd_Administrator = "SELECT RecordNum, Username FROM " + table_privs + " " +
                    "WHERE PrivBldg01_Administrator = 1 OR PrivBldg02_Administrator = 1 OR PrivBldg03_Administrator = 1 OR PrivBldg04_Administrator = 1 OR PrivBldg05_Administrator = 1 OR " +
                    "PrivBldg06_Administrator = 1 OR PrivBldg07_Administrator = 1 OR PrivBldg08_Administrator = 1 OR PrivBldg09_Administrator = 1 OR PrivBldg10_Administrator = 1 OR " +
                    "PrivBldg11_Administrator = 1 OR PrivBldg12_Administrator = 1 OR PrivBldg13_Administrator = 1 OR PrivBldg14_Administrator = 1 OR PrivBldg15_Administrator = 1 OR " +
                    "PrivBldg16_Administrator = 1 OR PrivBldg17_Administrator = 1 OR PrivBldg18_Administrator = 1 OR PrivBldg19_Administrator = 1 OR PrivBldg20_Administrator = 1 " +
                    "ORDER BY Username;";
            DataTable result_Administrator = TelmeLio.DataAccess.RunSqlQuerywithDataTable(sqlcmd_Administrator);
            return result_Administrator.Rows.Count > 0;
        }

        /// <summary>
        /// Combines the email check for the given scope with the administrator check. Either
        /// failure clears IsValid; the email message is set first and the administrator message
        /// appended. When only the administrator check fails, the message starts with a line break.
        /// </summary>
        private TwoFactorValidationResult ValidateTwoFactorSetup(TwoFactorValidationScope scope)
        {
            TwoFactorValidationResult result = new TwoFactorValidationResult();
            result.IsValid = true;
            result.InvalidEmailUsers = GetInvalidTwoFactorEmailUsers(scope);
            result.ErrorMessageHtml = "";

            if (result.InvalidEmailUsers.Rows.Count > 0)
            {
                result.IsValid = false;
                if (scope == TwoFactorValidationScope.Office)
                {
                    result.ErrorMessageHtml = "Email addresses are required for all office users to enable Two-Factor Authentication." +
                        "<br />Please review the popup list and update the users on the User Privileges tab.";
                }
                else
                {
                    result.ErrorMessageHtml = "Email addresses are required for all active teachers/substitutes to enable Two-Factor Authentication." +
                        "<br />Please review the popup list and update the teachers/substitutes.";
                }
            }

            if (HasZenretixAdministrator() == false)
            {
                result.IsValid = false;
                result.ErrorMessageHtml += "<br />A zenretix Administrator is required to enable Two-Factor Authentication." +
                    "<br />Please define a user as a zenretix Administrator on the User Privileges tab.";
            }

            return result;
        }

        /// <summary>
        /// Fills the RadWindow popup with the failing users, refreshes its update panel, and
        /// registers a startup script to open it. The script waits 100 ms and checks that $find
        /// returned the window before calling show, so a not-yet-initialized component is skipped
        /// instead of causing a script error.
        /// </summary>
        private void ShowTwoFactorEmailValidationPopup(TwoFactorValidationScope scope, DataTable invalidUsers)
        {
            string title = (scope == TwoFactorValidationScope.Office)
                ? "Office Users Missing Valid Email Addresses"
                : "Teachers/Substitutes Missing Valid Email Addresses";

            rw_TwoFactorEmailValidation.Title = title;
            // The count shown is the number of rows passed in, one for each failing account.
            lbl_TwoFactorEmailValidationHeader.Text = invalidUsers.Rows.Count.ToString() +
                " user(s) need a valid email address before Two-Factor Authentication can be enabled.";
            gv_TwoFactorEmailValidation.DataSource = invalidUsers;
            gv_TwoFactorEmailValidation.DataBind();
            up_TwoFactorEmailValidationPopup.Update();

            string scriptBlock = "\r\n\t\t\t\twindow.setTimeout(function () {\r\n\t\t\t\t\tvar win = $find('" + rw_TwoFactorEmailValidation.ClientID +
                "');\r\n\r\n\t\t\t\t\tif (win) {\r\n\t\t\t\t\t    win.show();\r\n\t\t\t\t\t}\r\n\t\t\t\t}, 100);";

            ScriptManager.RegisterStartupScript(this.Page, this.Page.GetType(), "ShowTwoFactorEmailValidationPopup", scriptBlock, true);
        }

    }
}
