using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Web;
using System.Web.UI.WebControls;
using Newtonsoft.Json;
using System.Web.UI;
using System.Data;
using MySql.Data.MySqlClient;
using Telerik.Web.UI;
using System.IO;
using Community_Message_Center;
using AjaxControlToolkit;
using GalmeNia;
using ZENRETIX.Classes;

namespace ZENRETIX
{
    public partial class MessageCenter : System.Web.UI.Page

    {

        protected void Page_Load(object sender, EventArgs e)
        {
            // Everything below runs only on the first request. Postbacks keep control state
            // through view state, so running this again would reset the user's audience, message
            // type and text.
            if (!Page.IsPostBack){

                // set page permissions
                CurrentUserSettings.GetCurrentUserPriv(16);

                //Setting the wartermark "find" behaviour to set the values in the list.
                string callerID = txt_find.ClientID.ToString();
                // ListBoxFind runs in the browser and needs the rendered ClientIDs of the filter
                // box and its list box. Inside naming containers these differ from the server IDs.
                string calendID = lbox_student_names.ClientID.ToString();
                txt_find.Attributes.Add("onkeyup", "return ListBoxFind('" + callerID + "' , '" + calendID + "');");

                // The same client-side filtering is wired for the contact picker used by the
                // contacts ('O') audience.
                string callerID2 = txt_find_contact.ClientID.ToString();
                string calendID2 = lbox_contact_names.ClientID.ToString();
                txt_find_contact.Attributes.Add("onkeyup", "return ListBoxFind('" + callerID2 + "' , '" + calendID2 + "');");

                //Calling a java script function base on the click option
                cb_email_primary_contact.Attributes.Add("onclick", "return CheckEmailType('contact');");
                cb_email_student.Attributes.Add("onclick", "return CheckEmailType('student');");

                // Each text/phone audience checkbox calls CheckTPRType with its own key, and the
                // browser script handles how the three interact. ToggleCheckboxes can later lock
                // these boxes on the server for the contacts audience.
                cb_tpr_contacts.Attributes.Add("onclick", "return CheckTPRType('contacts');");
                cb_tpr_contacts_primary_only.Attributes.Add("onclick", "return CheckTPRType('contacts_primary_only');");
                cb_tpr_students.Attributes.Add("onclick", "return CheckTPRType('students');");

                // The format checkboxes report their choice to CheckEmailFormat. ResetPage starts
                // with HTML checked, so LoadMessagingData reads the editor's Content (markup)
                // rather than its Text unless the user switches.
                cb_email_text.Attributes.Add("onclick", "return CheckEmailFormat('text');");
                cb_email_html.Attributes.Add("onclick", "return CheckEmailFormat('html');");               

                //Hide check box if no license is available.
                if (!Lic_Specs.GetABuildingSpecsByIndex(0).lic_CommunityMessenger)
                {
                    //Uncheck the message center checkbox.
                    cb_Community_message.Checked = false;

                    //Hide the panel community message center.
                    pnl_CommunityMessageCenter.Visible = false;
                }                                         

                // District logins lose the audience option with value 'A', so LoadSelect's 'A'
                // case and the advisor range fields cannot be reached there.
                if (Lic_Specs.LoggedIntoDistrict())
                {
                    //by each building
                    rbl_select.Items.Remove(rbl_select.Items.FindByValue("A"));
                }

                // Value 'C' is removed at district level and for attendance-only building
                // licenses. Course selection, and the teacher-CC lookup in btn_ok_Click that
                // depends on it, are therefore not offered in those cases.
                if (Lic_Specs.LoggedIntoDistrict() || (Lic_Specs.CurrentBuildingSpecs()).lic_ATTENDANCE_ONLY)
                {
                    //by activity
                    rbl_select.Items.Remove(rbl_select.Items.FindByValue("C"));
                }

                // Email ('E') is the starting channel. LoadSelectMessageType and LoadMessagingData
                // both branch on this value.
                rbl_Select_MesgType.SelectedValue = "E";

                rbl_scheduleTime.SelectedValue = "0"; //Send now
                // The date and time pickers stay hidden until
                // rbl_scheduleTime_SelectedIndexChanged receives value '1' (schedule later).
                pnl_DateTime.Visible = false;
                // These phone/SMS settings decide which message types can be chosen and whether
                // the app URL check below runs.
                PhoneSMSSettings phoneSMSSettings = PhoneSMS.LoadSettings();

                if (!Convert.ToBoolean(phoneSMSSettings.IsEnabled))
                {
                    // With phone/SMS turned off, items at indexes 1 through 5 are disabled and
                    // only the first item stays selectable. These fixed indexes assume the list
                    // holds at least six items.
                    this.rbl_Select_MesgType.Items[1].Enabled = false;
                    this.rbl_Select_MesgType.Items[2].Enabled = false;
                    this.rbl_Select_MesgType.Items[3].Enabled = false;
                    this.rbl_Select_MesgType.Items[4].Enabled = false;
                    this.rbl_Select_MesgType.Items[5].Enabled = false;
                }
                else
                {
                    if (Convert.ToBoolean(phoneSMSSettings.IsSMSOnly))
                    {
                        // In SMS-only mode index 1 stays enabled and indexes 2 through 5 are
                        // disabled. The first item is left as it is in either mode.
                        this.rbl_Select_MesgType.Items[1].Enabled = true;
                        this.rbl_Select_MesgType.Items[2].Enabled = false;
                        this.rbl_Select_MesgType.Items[3].Enabled = false;
                        this.rbl_Select_MesgType.Items[4].Enabled = false;
                        this.rbl_Select_MesgType.Items[5].Enabled = false;
                    }
                }

                if (Convert.ToBoolean(phoneSMSSettings.IsEnabled))
                {
                    // If the feature is on but CheckPhoneSMSAppUrl finds no stored URL and cannot
                    // store a default, an alert asks the user to enter one. The rest of the page
                    // still loads.
                    if (!CheckPhoneSMSAppUrl())
                    {
                        ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "concurrencyContactScript", "<script language='javascript'>alert('Please Enter a External App Url in File Administrator Option Phone Settings.'); </script>", false);
                    }
                }

                // The session value is used only for the isTagInUse call. GetCurrentYearVars
                // overwrites bldgNum a few lines below.
                string bldgNum = System.Web.HttpContext.Current.Session["currentSQLYear"].ToString();
                // This single connection object is passed to every lookup below that accepts a
                // connection argument.
                MySql.Data.MySqlClient.MySqlConnection conmessage = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());

                // The 'By Tag' audience (value 'T') is appended only when tags are in use. That
                // makes LoadSelect's 'T' case and FilterTagGroupDDLChoices reachable.
                if (GalmeNia.Common_thread_safe.isTagInUse(bldgNum, conmessage))
                {
                    rbl_select.Items.Add(new ListItem("By Tag", "T"));
                }

                short currentYr = 0;
                string state = "";

                // Fills bldgNum and currentYr from the database. state stays empty unless data
                // exists for currentYr.
                GalmeNia.Common_thread_safe.GetCurrentYearVars(out bldgNum, out currentYr, conmessage);

                bool showXoption = false;

                if (SqlGenericFunctions_thread_safe.DoesSchoolYearDataExist(currentYr, "", conmessage))
                {
                    short actualNumBuildings = 0;
                    // This preallocated array is replaced by the one GetNuggetSpecs returns. Only
                    // the first entry's lic_State is read from it.
                    Lic_Specs_thread_safe.SchoolSpecsData[] schoolSpecsData = new Lic_Specs_thread_safe.SchoolSpecsData[Lic_Specs_thread_safe.MAX_BUILDINGS_IN_DISTRICT];

                    schoolSpecsData = Lic_Specs_thread_safe.GetNuggetSpecs(bldgNum,out actualNumBuildings, conmessage);

                    state = schoolSpecsData[0].lic_State;
                }

                showXoption = GalmeNia.Common_thread_safe.IsShowGenderXForClient(conmessage);

                // All three conditions must hold for the extra gender option: currentYr of 2021 or
                // later, state exactly 'IA', and the client flag. A blank state, which means no
                // year data, never qualifies.
                if (currentYr >= 2021 && state == "IA" && showXoption)
                {
                    //if IOWA
                    ddl_gender.Items.Add(new ListItem("X", "X"));
                }
                // Order matters here. LoadSelectMessageType applies the default 'E' panels,
                // ResetPage then resets every control and reloads the grade audience, and a
                // FamRefNum query value finally overrides that with the contacts audience.
                LoadSelectMessageType();
                ResetPage();

                // A non-empty FamRefNum in the query string preselects that contact. A missing or
                // empty value leaves the grade audience set by ResetPage.
                if (Request.QueryString["FamRefNum"] != null && Request.QueryString["FamRefNum"] != string.Empty)
                {
                    RedirectEmailContact(Request.QueryString["FamRefNum"].ToString());
                }

                this.rms_buses.Style.Add("font-family", "Verdana");
            }

        }

        /// <summary>
        /// Returns true when an external app URL is already stored. When it is blank and the
        /// request host contains a fixed domain, it writes a default URL built from the scheme and
        /// host into the enabled settings rows and returns true. Any other host returns false,
        /// which makes Page_Load show its alert. The method reads the settings again on its own
        /// instead of taking Page_Load's copy.
        /// </summary>
        public static bool CheckPhoneSMSAppUrl()
        {
            string settingsTablename = "phonesms_settings";
            {
                string appURL;

                bool retVal = false;
                PhoneSMSSettings phoneSMSSettings = PhoneSMS.LoadSettings();
                if (phoneSMSSettings.AppUrl == null || phoneSMSSettings.AppUrl.Length <= 0)
                {
                    //Updating our App Url to the default if not present.
                    appURL = HttpContext.Current.Request.Url.Host;

                    if (appURL.Contains("onlinejmc.com"))
                    {
                        appURL = HttpContext.Current.Request.Url.GetLeftPart(UriPartial.Authority).Substring(0, 8) + appURL;

                        // The URL is escaped with MySqlHelper.EscapeString before it goes into the
                        // UPDATE text. Only rows with IsEnabled=1 are changed.
                        string sqlText = "UPDATE " + settingsTablename + " SET AppUrl='" + MySqlHelper.EscapeString(appURL) + "' WHERE (IsEnabled=" + 1 + ");";

                        TelmeLio.DataAccess.RunNonQueryTransaction(sqlText);
                        retVal = true;
                    }
                    else
                    {
                        retVal = false;
                    }
                }
                else
                {
                    retVal = true;
                }

                return retVal;
            }
        }

        /// <summary>
        /// Puts the scheduling pickers back to a usable start: pop-up buttons shown, the time
        /// preset to the current server time, a 30-minute step in the time list, and dates before
        /// today blocked with today selected. ResetPage calls it, and so does choosing 'schedule
        /// later'.
        /// </summary>
        protected void ResetRadDateTime()
        {
            rad_SchedTime.TimePopupButton.Visible = true;
            rad_SchedTime.ShowPopupOnFocus = true;
            rad_ScheduleDate.ShowPopupOnFocus = true;
            rad_ScheduleDate.DatePopupButton.Visible = true;

            // Seconds are kept. A scheduled message built later carries the seconds of this moment
            // unless the user picks another time slot.
            rad_SchedTime.SelectedTime = new TimeSpan(DateTime.Now.Hour, DateTime.Now.Minute, DateTime.Now.Second);
            rad_SchedTime.TimeView.Interval = new TimeSpan(0, 30, 0);
            rad_SchedTime.TimeView.RenderDirection = RepeatDirection.Vertical;

            rad_ScheduleDate.MinDate = DateTime.Today;
            rad_ScheduleDate.SelectedDate = DateTime.Today;
        }

        /// <summary>
        /// Returns the page to its first-load state: grade audience, primary-contact email, HTML
        /// format, empty email fields, hidden result areas and community messaging off. Page_Load
        /// and the reset button use it.
        /// </summary>
        protected void ResetPage()
        {
            ph_sequential.Visible = true;
            ph_advisor.Visible = false;
            ph_random.Visible = false;
            ph_course.Visible = false;
            ph_grade.Visible = false;
            ph_activity.Visible = false;
            ph_bus.Visible = false;
            ph_contact.Visible = false;

            // Primary contact checked and student unchecked is the starting email audience.
            // LoadMessagingData copies these two boxes into email_primary_contact and
            // email_Students.
            cb_email_primary_contact.Checked = true;
            cb_email_student.Checked = false;
            // Grade ('G') is the default audience. LoadSelect, called further down, acts on this
            // value and loads the grade lists.
            rbl_select.SelectedValue = "G";

            // The compose panel and the four attachment pickers stay disabled until btn_ok_Click
            // finds at least one recipient.
            pnl_data.Enabled = false;

            FileUpload1.Enabled = false;
            FileUpload2.Enabled = false;
            FileUpload3.Enabled = false;
            FileUpload4.Enabled = false;
            txt_reply_to_address.Text = "";
            txt_cc.Text = "";
            txt_bcc.Text = "";
            txt_email_subject.Text = "";
            cb_email_html.Checked = true;
            cb_email_text.Checked = false;
            rad_Text_EmailBody.Content = "";

            rad_Text_EmailBody.Visible = true;
            // The editor's MakeUrlsAbsolute filter is turned on by its name through
            // ParseEditorFilter.
            rad_Text_EmailBody.EnableFilter(ParseEditorFilter("MakeUrlsAbsolute"));
           
            ph_Email_output.Visible = false;
            // div_email is shown again here. SendEmail and CommunitySendEmail hide it with
            // display:none after a send.
            div_email.Attributes.Add("Style", "display:block;");
            ph_no_records_contact.Visible = false;
            ph_no_records_student.Visible = false;
            ph_no_recordsEmail.Visible = false;
            ph_no_recordsText.Visible = false;
            ph_no_recordsPhone.Visible = false;
            ph_SMSOutput.Visible = false;
            ph_Phone_output.Visible = false;
            ph_PhoneRecord_output.Visible = false;
            ph_Multi_output.Visible = false;
            btn_print.Enabled = false;
            cb_tpr_contacts.Checked = false;
            // 'Primary contacts only' is the default audience for text, phone and recording
            // messages.
            cb_tpr_contacts_primary_only.Checked = true;
            cb_tpr_students.Checked = false;
            ph_Community_Email_output.Visible = false;
            ph_Community_SMSOutput.Visible = false;
            ph_Community_Phone_output.Visible = false;
            ph_Community_PhoneRecord_output.Visible = false;
            ph_Community_Multi_output.Visible = false;
            // Setting 'E' and calling LoadSelectMessageType hides every output area and disables
            // btn_send again.
            rbl_Select_MesgType.SelectedValue = "E";
            LoadSelectMessageType();

            //Community messenger set.
            plh_community_Settings.Visible = false;
            // Community messaging is switched off and its audience reset to all ('A'), which keeps
            // the group list hidden.
            cb_Community_message.Checked = false;
            ph_group.Visible = false;
            rbl_comunity_select.SelectedValue = "A";

            // Both update panels are refreshed so that an asynchronous reset redraws their
            // contents.
            update_panel_main.Update();
            update_panel_data.Update();

            // LoadSelect comes after the audience was set to 'G' because it rebinds the grade
            // lists for that value. It also updates the main panel once more.
            LoadSelect();
            ResetRadDateTime();
            //Making the window scrolable again.
            pnl_data.ScrollBars = ScrollBars.None;
        }

        /// <summary>
        /// Maps a filter name to the Telerik EditorFilters enum, ignoring case. A name that matches
        /// no member makes Enum.Parse throw.
        /// </summary>
        private Telerik.Web.UI.EditorFilters ParseEditorFilter(string filterName)
        {
            return (Telerik.Web.UI.EditorFilters)Enum.Parse(typeof(Telerik.Web.UI.EditorFilters), filterName, true);
        }

        /// <summary>
        /// Fills the student picker for the random-student audience ('R') from the current year's
        /// Students table, joined to the kindergarten group table. Non-adult rows obey the
        /// membership and building filters, while adult rows (Grade 98) obey only the building
        /// filter. UNION merges the two sets and drops exact duplicate rows.
        /// </summary>
        protected void LoadStudents()
        {

            // set students table
            string tableStudents    = SqlTableDefinitions.GetAYearTablename("Students");
            string tableGrades      = "static_kindergartengroups"; //static type table
            
            // Formatting the display of the list and bind the table.
            lbox_student_names.DataTextField = "FullName";
            // Values are StudentID strings. LoadMessagingData later joins these values into
            // select_student_id_list.
            lbox_student_names.DataValueField = "StudentID";


            DataTable dt_studentslist = new DataTable();

            // radioButtonCheck is fixed at 1, so only cb_IncludeInactive decides whether the
            // IsMember = 1 condition is added.
            int radioButtonCheck = 1; // all options
            bool flagIncludeInactive = false;
            if (cb_IncludeInactive.Checked)
            {
                flagIncludeInactive = true;
            }

            //set the where clause of the query
            string memberString = "";

            if (radioButtonCheck != 0)
            {
                if (flagIncludeInactive == false)
                {
                    memberString = "AND s.IsMember = 1 ";
                }
            }

            string buildingString = "";

            // In a single building the list is limited to that building's DbBuildingNumber.
            // District logins get no building condition.
            if (Lic_Specs.LoggedIntoDistrict() == false)
            {
                buildingString = "AND s.DbBuildingNumber = " + (Lic_Specs.CurrentBuildingSpecs()).lic_Number + " ";
            }
            
            // Names display as 'Last, First Middle', with '*' added for non-members. IFNULL stops
            // a null middle name from turning the whole CONCAT null. DisplayGrade shows 'Adult'
            // for 98, the kindergarten group description for 0, and the grade number otherwise.
            // The inner JOIN leaves out students whose KindergartenGroup has no matching row, and
            // sorting ignores apostrophes in last names.
            string query = @"SELECT
	            CAST(s.StudentID AS CHAR) AS StudentID ,
	            s.StuRefNum ,
	            s.LastName ,
	            s.FirstName ,
	            s.MiddleName ,
	            (CASE WHEN s.IsMember = 1 THEN CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) ELSE CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, ''), '*') END) AS FullName ,
	            (CASE WHEN s.IsMember = 1 THEN CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, ''), ' (', CAST(s.StudentID AS CHAR), ')') ELSE CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, ''), ' (', CAST(s.StudentID AS CHAR), ')*') END) AS FullNameID ,
	            s.IsMember ,
	            s.Grade ,
	            CAST((CASE WHEN s.Grade=98 THEN 'Adult' WHEN s.Grade=0 THEN x.KindergartenGroupTypeDescription ELSE s.Grade END) AS CHAR) AS DisplayGrade
            FROM
	            " + tableStudents + @" s
            JOIN " + tableGrades + @" x ON
	            s.KindergartenGroup = x.KindergartenGroupType
            WHERE
	            s.LastName <> ''
	            AND s.FirstName <> ''
	            AND s.Grade <> 98
	            " + memberString + buildingString + @"

            UNION

            SELECT
	            CAST(s.StudentID AS CHAR) AS StudentID ,
	            s.StuRefNum ,
	            s.LastName ,
	            s.FirstName ,
	            s.MiddleName ,
         	    (CASE WHEN s.IsMember = 1 THEN CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) ELSE CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, ''), '*') END) AS FullName ,
	            (CASE WHEN s.IsMember = 1 THEN CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, ''), ' (', CAST(s.StudentID AS CHAR), ')') ELSE CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, ''), ' (', CAST(s.StudentID AS CHAR), ')*') END) AS FullNameID ,
	            s.IsMember ,
	            s.Grade ,
	            CAST((CASE WHEN s.Grade=98 THEN 'Adult' WHEN s.Grade=0 THEN x.KindergartenGroupTypeDescription ELSE s.Grade END) AS CHAR) AS DisplayGrade
            FROM
	            " + tableStudents + @" s
            JOIN " + tableGrades + @" x ON
	            s.KindergartenGroup = x.KindergartenGroupType
            WHERE
	            s.LastName <> ''
	            AND s.FirstName <> ''
	            AND s.Grade = 98
		        " + buildingString + @"

            ORDER BY
	            REPLACE(LastName, '''', ''), FirstName, MiddleName;
	        ";


            // The result is bound to lbox_student_names. Picking a name there copies it into
            // lbox_student_sub.
            dt_studentslist = (DataTable)(TelmeLio.DataAccess.RunSqlQuerywithDataTable(query));
            lbox_student_names.DataSource = dt_studentslist;
            lbox_student_names.DataBind();
        }

        /// <summary>
        /// Fills the contact picker for the contacts audience ('O'). A contact is listed when it
        /// has a nonblank last name and at least one StuContactRef row of RecordType 1 linked to a
        /// student in the current year's table. GROUP BY FamRefNum gives one entry per family
        /// reference, and IFNULL keeps a null first name from blanking the display text.
        /// </summary>
        protected void LoadContacts()
        {
            // set contacts table
            string studentTablename = SqlTableDefinitions.GetAYearTablename("Students");
            string tableContacts                        = "Contacts";
            string tableSibs                            = "StuContactRef";

            // Formatting the display of the list and bind the table.
            lbox_contact_names.DataTextField = "ContactName";
            // FamRefNum is the value that LoadMessagingData joins into select_contact_id_list.
            lbox_contact_names.DataValueField = "FamRefNum";

            DataTable dt_contactslist =
            TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT c.FamRefNum, CONCAT(c.LastName, ', ', IFNULL(c.FirstName, '')) AS ContactName FROM " + tableContacts + " c WHERE c.LastName <> '' AND " +
                                    " c.FamRefNum IN ( " +
                                    "       Select scr.FamRefNum " +
                                    "       FROM " + studentTablename + " s JOIN " + tableSibs + " scr ON scr.stuRefNum = s.stuRefNum " +
                                    "       WHERE " +
                                    "         c.LastName <> '' " +
                                    "         AND scr.RecordType = 1 ) " +
                                    " GROUP BY c.FamRefNum ORDER BY REPLACE(c.LastName, '''', ''), c.FirstName;");

            lbox_contact_names.DataSource = dt_contactslist;
            lbox_contact_names.DataBind();
        }

        /// <summary>
        /// Binds the same grade table to the 'from' and 'to' lists and adds an 'Adults' item with
        /// value 98 to each. The widest range is preselected: the first grade in 'from' and Adults
        /// in 'to'.
        /// </summary>
        protected void LoadGrades()
        {
            DataTable dt_gradeslist = new DataTable();

            // District logins list grades from every building; a building login lists only the
            // current building's grades.
            if ((Lic_Specs.LoggedIntoDistrict()) == true) //if logged into district
            {
                dt_gradeslist = NorleTro.Student.LoadGradesAllDistrict(false); //include pre-school
            }
            else
            {
                dt_gradeslist = NorleTro.Student.LoadGradesAllBuilding(false); //include pre-school
            }

            ddl_grade_from.DataTextField = "Grade";
            ddl_grade_from.DataValueField = "GradeNumber";
            ddl_grade_from.DataSource = dt_gradeslist;
            ddl_grade_from.DataBind();

            ddl_grade_from.Items.Add(new ListItem("Adults", "98"));
            ddl_grade_from.SelectedIndex = 0; //pre-school

            ddl_grade_to.DataTextField = "Grade";
            ddl_grade_to.DataValueField = "GradeNumber";
            ddl_grade_to.DataSource = dt_gradeslist;
            ddl_grade_to.DataBind();
            ddl_grade_to.Items.Add(new ListItem("Adults", "98"));
            // The last item is the Adults entry just added, so the default range ends at grade 98.
            ddl_grade_to.SelectedIndex = ddl_grade_to.Items.Count - 1;
        }
        
        /// <summary>
        /// Changing the audience clears all six result labels, so counts from an earlier OK do not
        /// stay on screen. It then redraws the audience panels.
        /// </summary>
        protected void rbl_select_OnSelectedIndexChanged(object sender, EventArgs e)
        {
            lbl_result_student.Text = "";
            lbl_result_contact.Text = "";
            lbl_result_multi_contact.Text = "";
            lbl_result_multi_students.Text = "";
            lbl_result_multi_Community_Members.Text = "";
            lbl_result_community.Text = "";
            LoadSelect();
        }

        /// <summary>
        /// Changing the channel clears the same labels and reapplies the channel panels. This
        /// disables that channel's send button until OK is pressed again.
        /// </summary>
        protected void rbl_Select_MesgType_OnSelectedIndexChanged(object sender, EventArgs e)
        {
            lbl_result_student.Text = "";
            lbl_result_contact.Text = "";
            lbl_result_multi_contact.Text = "";
            lbl_result_multi_students.Text = "";
            lbl_result_multi_Community_Members.Text = "";
            lbl_result_community.Text = "";
            LoadSelectMessageType();
        }

        /// <summary>
        /// Copies the clicked student into lbox_student_sub. There is no check for an existing
        /// entry, so picking the same name twice lists it twice.
        /// </summary>
        protected void lbox_student_names_SelectedIndexChanged(object sender, EventArgs e)
        {
            lbl_result_student.Text = "";
            lbl_result_contact.Text = "";
            lbl_result_multi_contact.Text = "";
            lbl_result_multi_students.Text = "";
            lbl_result_multi_Community_Members.Text = "";
            lbl_result_community.Text = "";
            ListItem linestudents = new ListItem();
            linestudents.Value = lbox_student_names.SelectedItem.Value;
            linestudents.Text = lbox_student_names.SelectedItem.Text;

            lbox_student_sub.Items.Add(linestudents);
            lbox_student_sub.DataBind();

        }

        /// <summary>
        /// Removes the clicked entry. ListItem equality compares Value and Text, so Remove drops
        /// the first item that matches both.
        /// </summary>
        protected void lbox_student_sub_SelectedIndexChanged(object sender, EventArgs e)
        {

            lbl_result_student.Text = "";
            lbl_result_contact.Text = "";
            lbl_result_multi_contact.Text = "";
            lbl_result_multi_students.Text = "";
            lbl_result_multi_Community_Members.Text = "";
            lbl_result_community.Text = "";
            ListItem linestudents = new ListItem();
            linestudents.Value = lbox_student_sub.SelectedItem.Value;
            linestudents.Text = lbox_student_sub.SelectedItem.Text;
            lbox_student_sub.Items.Remove(linestudents);

        }

        /// <summary>
        /// Shows the compose and audience panels for the selected channel and hides every output
        /// area. 'E' shows the email editor and email audience choice. 'T', 'P' and 'R' show their
        /// editors with the text/phone audience checkboxes, and 'R' also rebuilds the recording
        /// list. 'ET' and 'A' show the shared multi-channel panel. Any other value only triggers
        /// the data panel update.
        /// </summary>
        protected void LoadSelectMessageType()
        {

            switch (rbl_Select_MesgType.SelectedValue.ToString())
            {
                case "E":
                    ph_email.Visible = true;
                    ph_SMS.Visible = false;
                    ph_phone.Visible = false;
                    pnl_email_choice.Visible = true;
                    pnl_PhoneChoice.Visible = false;
                    pnl_savedMessages.Visible = false;
                    ph_phone_RecodedMes.Visible = false;
                    ph_Email_output.Visible = false;
                    ph_SMSOutput.Visible = false;
                    ph_Phone_output.Visible = false;
                    ph_PhoneRecord_output.Visible = false;
                    // The channel's send button starts disabled. btn_ok_Click enables it once at
                    // least one recipient is found.
                    btn_send.Enabled = false;
                    pnl_scheduleMessage.Visible = true;
                    pnl_tpr_audience_choice.Visible = false;

                    pnl_EmailTextPhone.Visible = false;
                    ph_Multi_output.Visible = false;
                    ph_Community_Email_output.Visible = false;
                    ph_Community_SMSOutput.Visible = false;
                    ph_Community_Phone_output.Visible = false;
                    ph_Community_PhoneRecord_output.Visible = false;
                    ph_Community_Multi_output.Visible = false;

                    break;
                case "T":
                    ph_email.Visible = false;
                    ph_SMS.Visible = true;
                    ph_phone.Visible = false;
                    pnl_email_choice.Visible = false;
                    pnl_PhoneChoice.Visible = false;
                    pnl_savedMessages.Visible = false;
                    ph_phone_RecodedMes.Visible = false;
                    ph_Email_output.Visible = false;
                    ph_SMSOutput.Visible = false;
                    ph_Phone_output.Visible = false;
                    ph_PhoneRecord_output.Visible = false;
                    btn_SendSMS.Enabled = false;
                    pnl_scheduleMessage.Visible = true;
                    pnl_tpr_audience_choice.Visible = true;

                    pnl_EmailTextPhone.Visible = false;
                    ph_Multi_output.Visible = false;
                    ph_Community_Email_output.Visible = false;
                    ph_Community_SMSOutput.Visible = false;
                    ph_Community_Phone_output.Visible = false;
                    ph_Community_PhoneRecord_output.Visible = false;
                    ph_Community_Multi_output.Visible = false;

                    break;
                case "P":
                    ph_email.Visible = false;
                    ph_SMS.Visible = false;
                    ph_phone.Visible = true;
                    pnl_email_choice.Visible = false;
                    pnl_PhoneChoice.Visible = true;
                    pnl_savedMessages.Visible = false;
                    ph_phone_RecodedMes.Visible = false;
                    ph_Email_output.Visible = false;
                    ph_SMSOutput.Visible = false;
                    ph_Phone_output.Visible = false;
                    ph_PhoneRecord_output.Visible = false;
                    btn_sendPhone.Enabled = false;
                    pnl_scheduleMessage.Visible = true;
                    pnl_tpr_audience_choice.Visible = true;

                    pnl_EmailTextPhone.Visible = false;
                    ph_Multi_output.Visible = false;
                    ph_Community_Email_output.Visible = false;
                    ph_Community_SMSOutput.Visible = false;
                    ph_Community_Phone_output.Visible = false;
                    ph_Community_PhoneRecord_output.Visible = false;
                    ph_Community_Multi_output.Visible = false;

                    break;
                case "R":
                    ph_email.Visible = false;
                    ph_SMS.Visible = false;
                    ph_phone.Visible = false;
                    pnl_email_choice.Visible = false;
                    pnl_PhoneChoice.Visible = true;
                    // The recording list is rebuilt on every switch to 'R', so recordings saved
                    // since the last load appear.
                    BuildSavedMessaged();
                    pnl_savedMessages.Visible = true;
                    ph_phone_RecodedMes.Visible = true;
                    ph_Email_output.Visible = false;
                    ph_SMSOutput.Visible = false;
                    ph_Phone_output.Visible = false;
                    ph_PhoneRecord_output.Visible = false;
                    btn_sendPhoneRecording.Enabled = false;
                    pnl_scheduleMessage.Visible = true;
                    pnl_tpr_audience_choice.Visible = true;

                    pnl_EmailTextPhone.Visible = false;
                    ph_Multi_output.Visible = false;
                    ph_Community_Email_output.Visible = false;
                    ph_Community_SMSOutput.Visible = false;
                    ph_Community_Phone_output.Visible = false;
                    ph_Community_PhoneRecord_output.Visible = false;
                    ph_Community_Multi_output.Visible = false;

                    break;
                // 'ET' and 'A' get the same panel set here. They differ in what LoadMessagingData
                // fills and in which channels the preview and send code goes through.
                case "ET":
                    ph_email.Visible = false;
                    ph_SMS.Visible = false;
                    ph_phone.Visible = false;
                    pnl_email_choice.Visible = false;
                    pnl_PhoneChoice.Visible = false;
                    pnl_savedMessages.Visible = false;
                    ph_phone_RecodedMes.Visible = false;
                    ph_Email_output.Visible = false;
                    ph_SMSOutput.Visible = false;
                    ph_Phone_output.Visible = false;
                    ph_PhoneRecord_output.Visible = false;
                    btn_send.Enabled = false;
                    pnl_scheduleMessage.Visible = true;
                    pnl_tpr_audience_choice.Visible = true;

                    pnl_EmailTextPhone.Visible = true;
                    ph_Multi_output.Visible = false;
                    ph_Community_Email_output.Visible = false;
                    ph_Community_SMSOutput.Visible = false;
                    ph_Community_Phone_output.Visible = false;
                    ph_Community_PhoneRecord_output.Visible = false;
                    ph_Community_Multi_output.Visible = false;

                    break;
                case "A":
                    ph_email.Visible = false;
                    ph_SMS.Visible = false;
                    ph_phone.Visible = false;
                    pnl_email_choice.Visible = false;
                    pnl_PhoneChoice.Visible = false;
                    pnl_savedMessages.Visible = false;
                    ph_phone_RecodedMes.Visible = false;
                    ph_Email_output.Visible = false;
                    ph_SMSOutput.Visible = false;
                    ph_Phone_output.Visible = false;
                    ph_PhoneRecord_output.Visible = false;
                    btn_send.Enabled = false;
                    pnl_scheduleMessage.Visible = true;
                    pnl_tpr_audience_choice.Visible = true;

                    pnl_EmailTextPhone.Visible = true;
                    ph_Multi_output.Visible = false;
                    ph_Community_Email_output.Visible = false;
                    ph_Community_SMSOutput.Visible = false;
                    ph_Community_Phone_output.Visible = false;
                    ph_Community_PhoneRecord_output.Visible = false;
                    ph_Community_Multi_output.Visible = false;

                    break;
                default:
                    break;
            }

            update_panel_data.Update();
        }

        /// <summary>
        /// Turns every row of phone_saved_recordings into a radio item. Each item's value is
        /// AutoSequenceID, and its text embeds that ID, the recording name and an HTML audio
        /// player. The first item is preselected, so a selection exists whenever any recording
        /// exists.
        /// </summary>
        public void BuildSavedMessaged()
        {
            rbl_SavedMessages.Items.Clear();

            string tablename = "phone_saved_recordings";

            DataTable dataTable = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT AutoSequenceID "+
                    ", RecordingName "+
                    ", RecordingID "+
                    ", RecordURL "+
                    ", UpdateDate "+
                    "FROM "+tablename+";");

            if (dataTable.Rows.Count > 0)
            {
                for (int i = 0; i < dataTable.Rows.Count; i++)
                {
                    // The audio element id is 'player' plus the row ID, which gives each recording
                    // its own element. DataRow lookups ignore the case of column names, so
                    // 'RecordUrl' finds the RecordURL column.
                    string audioSource = "<audio id='player" + dataTable.Rows[i]["AutoSequenceID"].ToString() + "' src='" + dataTable.Rows[i]["RecordUrl"].ToString() + "' type='audio/mp3' controls='controls'></audio>";
                    rbl_SavedMessages.Items.Add(new ListItem("<br> Recording ID: " + dataTable.Rows[i]["AutoSequenceID"].ToString() + "<br>Recording Name: " + dataTable.Rows[i]["RecordingName"].ToString() + audioSource, dataTable.Rows[i]["AutoSequenceID"].ToString() ));
                    // The 'label' class is added after the item is added, using the same index i
                    // as the row.
                    rbl_SavedMessages.Items[i].Attributes.Add("class", "label");

                    if (i == 0)
                    {
                        this.rbl_SavedMessages.Items[0].Selected = true;
                    }
                }
            }

        }

        /// <summary>
        /// Shows the single placeholder for the chosen audience, clears or reloads its inputs, and
        /// sets the audience checkboxes through ToggleCheckboxes. btn_ok is enabled first, and
        /// LoadActivities may disable it again when no activities exist.
        /// </summary>
        protected void LoadSelect()
        {
            string selectOptionSelected = rbl_select.SelectedValue.ToString();

            btn_ok.Enabled = true;

            switch (selectOptionSelected)
            {

                case "S":
                    ph_sequential.Visible = true;
                    ph_random.Visible = false;
                    ph_grade.Visible = false;
                    ph_advisor.Visible = false;
                    ph_course.Visible = false;
                    ph_activity.Visible = false;
                    ph_bus.Visible = false;
                    ph_tag.Visible = false;
                    ph_contact.Visible = false;

                    // Every audience case sets the same 400-pixel data panel height.
                    pnl_data.Height = 400;

                    txt_student_from.Text = "";
                    txt_student_to.Text = "";

                    // Every audience except contacts ('O') unlocks the checkboxes without changing
                    // whether they are checked.
                    ToggleCheckboxes(false);

                    break;
                case "R":
                    ph_sequential.Visible = false;
                    ph_random.Visible = true;
                    ph_grade.Visible = false;
                    ph_advisor.Visible = false;
                    ph_course.Visible = false;
                    ph_activity.Visible = false;
                    ph_bus.Visible = false;
                    ph_tag.Visible = false;
                    ph_contact.Visible = false;

                    pnl_data.Height = 400;

                    // Switching to random students empties the chosen list and hides inactive
                    // students before the picker is reloaded.
                    lbox_student_sub.Items.Clear();
                    cb_IncludeInactive.Checked = false;
                    LoadStudents();

                    ToggleCheckboxes(false);

                    break;
                case "G":
                    ph_sequential.Visible = false;
                    ph_random.Visible = false;
                    ph_grade.Visible = true;
                    ph_advisor.Visible = false;
                    ph_course.Visible = false;
                    ph_activity.Visible = false;
                    ph_bus.Visible = false;
                    ph_tag.Visible = false;
                    ph_contact.Visible = false;

                    pnl_data.Height = 400;

                    // Grades are reloaded and gender reset to 'A' each time this audience is
                    // picked, so the range goes back to its widest.
                    LoadGrades();
                    ddl_gender.SelectedValue = "A";

                    ToggleCheckboxes(false);

                    break;
                case "A":
                    ph_sequential.Visible = false;
                    ph_random.Visible = false;
                    ph_grade.Visible = false;
                    ph_advisor.Visible = true;
                    ph_course.Visible = false;
                    ph_activity.Visible = false;
                    ph_bus.Visible = false;
                    ph_tag.Visible = false;
                    ph_contact.Visible = false;

                    pnl_data.Height = 400;

                    txt_advisor_from.Text = "";
                    txt_advisor_to.Text = "";

                    ToggleCheckboxes(false);

                    break;
                case "C":
                    ph_sequential.Visible = false;
                    ph_random.Visible = false;
                    ph_grade.Visible = false;
                    ph_advisor.Visible = false;
                    ph_course.Visible = true;
                    ph_activity.Visible = false;
                    ph_bus.Visible = false;
                    ph_tag.Visible = false;
                    ph_contact.Visible = false;

                    pnl_data.Height = 400;

                    // Chosen courses are cleared. New ones are added through
                    // rcb_courses_SelectedIndexChanged.
                    lbox_selected_courses.Items.Clear();

                    ToggleCheckboxes(false);

                    break;
                case "Y":
                    ph_sequential.Visible = false;
                    ph_random.Visible = false;
                    ph_grade.Visible = false;
                    ph_advisor.Visible = false;
                    ph_course.Visible = false;
                    ph_activity.Visible = true;
                    ph_bus.Visible = false;
                    ph_tag.Visible = false;
                    ph_contact.Visible = false;

                    pnl_data.Height = 400;

                    lbox_activities_sub.Items.Clear();
                    LoadActivities();

                    ToggleCheckboxes(false);

                    break;
                case "B":
                    ph_sequential.Visible = false;
                    ph_random.Visible = false;
                    ph_grade.Visible = false;
                    ph_advisor.Visible = false;
                    ph_course.Visible = false;
                    ph_activity.Visible = false;
                    ph_bus.Visible = true;
                    ph_tag.Visible = false;
                    ph_contact.Visible = false;

                    pnl_data.Height = 400;
                    // Bus numbers are reloaded into rms_buses. Its selections become
                    // RouteBusNumber in LoadMessagingData.
                    LoadBusRoutes();
                    ToggleCheckboxes(false); //by buses

                    break;
                case "T":
                    ph_sequential.Visible = false;
                    ph_random.Visible = false;
                    ph_grade.Visible = false;
                    ph_advisor.Visible = false;
                    ph_course.Visible = false;
                    ph_activity.Visible = false;
                    ph_bus.Visible = false;
                    ph_contact.Visible = false;
                    // The tag list is rebuilt before its placeholder is shown.
                    // FilterTagGroupDDLChoices keeps the earlier tag when it is still listed.
                    FilterTagGroupDDLChoices();
                    ph_tag.Visible = true;

                    pnl_data.Height = 400;

                    ToggleCheckboxes(false);
                    break;
                case "O":
                    ph_sequential.Visible = false;
                    ph_random.Visible = false;
                    ph_grade.Visible = false;
                    ph_advisor.Visible = false;
                    ph_course.Visible = false;
                    ph_activity.Visible = false;
                    ph_bus.Visible = false;
                    ph_tag.Visible = false;
                    ph_contact.Visible = true;

                    pnl_data.Height = 400;

                    lbox_contact_sub.Items.Clear();
                    // Contacts are reloaded, and ToggleCheckboxes(true) locks the audience to
                    // primary contacts only.
                    LoadContacts();
                    ToggleCheckboxes(true); //by contacts

                    break;
            }

            update_panel_main.Update();


        }

        /// <summary>
        /// Loads the distinct route and shuttle bus numbers of students in the year tables. UNION
        /// removes duplicates, so a number used both as a route and as a shuttle appears once. The
        /// merged column keeps the first SELECT's name, RouteBusNumber, which the multi-select uses
        /// for both text and value.
        /// </summary>
        protected void LoadBusRoutes()
        {

            string studentTablename = SqlTableDefinitions.GetAYearTablename("Students");
            string busTablename = SqlTableDefinitions.GetAYearTablename("studentbusinfo");


            string query = "";
            if ((Lic_Specs.LoggedIntoDistrict()) == true)
            {
                query = "SELECT sbi.RouteBusNumber FROM " + studentTablename + " s JOIN " + busTablename + " sbi ON sbi.StuRefNum = s.StuRefNum WHERE sbi.RouteBusNumber IS NOT NULL " +
                        "UNION " +
                        "SELECT sbi.ShuttleBus FROM " + studentTablename + " s JOIN " + busTablename + " sbi ON sbi.StuRefNum = s.StuRefNum WHERE sbi.ShuttleBus IS NOT NULL " +
                        "ORDER BY RouteBusNumber;";
            }
            else
            {
                // In a single building both halves of the UNION are limited to that building's
                // DbBuildingNumber.
                query = "SELECT sbi.RouteBusNumber FROM " + studentTablename + " s JOIN " + busTablename + " sbi ON sbi.StuRefNum = s.StuRefNum WHERE sbi.RouteBusNumber IS NOT NULL AND s.DbBuildingNumber = " + (Lic_Specs.CurrentBuildingSpecs()).lic_Number + " " +
                        "UNION " +
                        "SELECT sbi.ShuttleBus FROM " + studentTablename + " s JOIN " + busTablename + " sbi ON sbi.StuRefNum = s.StuRefNum WHERE sbi.ShuttleBus IS NOT NULL AND s.DbBuildingNumber = " + (Lic_Specs.CurrentBuildingSpecs()).lic_Number + " " +
                        "ORDER BY RouteBusNumber;";
            }

            DataTable buses = TelmeLio.DataAccess.RunSqlQuerywithDataTable(query);
            rms_buses.DataTextField = "RouteBusNumber";
            rms_buses.DataValueField = "RouteBusNumber";
            rms_buses.DataSource = buses;
            rms_buses.DataBind();
        }

        /// <summary>
        /// Lists the building's activity definitions by name, with AutoSequenceID as the value.
        /// With no rows, both activity lists and btn_ok are disabled, so an empty activity audience
        /// cannot be previewed.
        /// </summary>
        protected void LoadActivities()
        {

            string activityTablename = SqlTableDefinitions.GetABuildingNumTablename("Activities_DefsMain");

            DataTable dt_activitieslist =
            TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT AutoSequenceID "+
                                                                    ", ActivityCode "+
                                                                    ", ActivityName "+
                                                                    "FROM "+activityTablename+" ORDER BY ActivityName;");

                lbox_activities.DataTextField = "ActivityName";
                lbox_activities.DataValueField = "AutoSequenceID";
                lbox_activities.DataSource = dt_activitieslist;
                lbox_activities.DataBind();

                if (dt_activitieslist.Rows.Count > 0)
                {
                    lbox_activities.Enabled = true;
                    lbox_activities_sub.Enabled = true;
                    btn_ok.Enabled = true;
                }
                else
                {
                    lbox_activities.Enabled = false;
                    lbox_activities_sub.Enabled = false;
                    btn_ok.Enabled = false;

                }
        }

        /// <summary>
        /// Checks the combined size of the four attachments before any email goes out. For example,
        /// files of 12,000,000 and 9,000,000 bytes total 21,000,000, which is over the 20,000,000
        /// limit, so an alert appears and nothing is sent. Otherwise the regular email is sent
        /// first and the community email second.
        /// </summary>
        protected void btn_send_Click(object sender, EventArgs e)
        {
            float size = 20000000; //Will leave 20MB for attachment.
            float totalSize = 0;

            if (FileUpload1.HasFile)
            {
                totalSize += FileUpload1.PostedFile.ContentLength; 
            }

            if (FileUpload2.HasFile)
            {
                totalSize += FileUpload2.PostedFile.ContentLength;
            }

            if (FileUpload3.HasFile)
            {
                totalSize += FileUpload3.PostedFile.ContentLength;
            }

            if (FileUpload4.HasFile)
            {
                totalSize += FileUpload4.PostedFile.ContentLength;
            }

            if (totalSize > size)
            {
                ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "Attachment(s) Too Large", "<script language='javascript'>alert('The attachment(s) total size limit is 20MB.');</script>", false);
                return;
            }

            // LoadMessagingData, called inside SendEmail, reads the upload streams to their end.
            // LoadCommunityMessagingData rewinds them, so this order lets the community email
            // carry the same files.
            SendEmail();

            //Sending Email a Community Message Senter.
            if (cb_Community_message.Checked)
            {
                CommunitySendEmail();
            }
           

        }

        /// <summary>
        /// Builds the message with sendIt true, sends it through
        /// CalneRex.MessageCenter.SendMessages, and binds the not-sent and sent views to their
        /// repeaters. Afterwards the compose area is hidden and printing is enabled.
        /// </summary>
        protected void SendEmail()
        {

            string moduleName = "Message Center";

            DataTable sentList = new DataTable();
            DataTable notSentList = new DataTable();
            DataView sentView = new DataView();
            DataView notSentView = new DataView();

            CalneRex.MessageCenter.SendMessages(LoadMessagingData(true), moduleName, out sentList, out notSentList, out sentView, out notSentView);

            rpt_not_sent.DataSource = notSentView;
            rpt_not_sent.DataBind();

            rpt_sent.DataSource = sentView;
            rpt_sent.DataBind();

            ph_Email_output.Visible = true;
            // div_email is hidden after the send. ResetPage and btn_ok_Click set it back to
            // display:block.
            div_email.Attributes.Add("Style", "display:none;");
            ph_no_records_contact.Visible = false;
            ph_no_records_student.Visible = false;
            btn_print.Enabled = true;


            update_panel_main.Update();
            update_panel_data.Update();

            rbl_select_TextForLogs();

        }

        /// <summary>
        /// Sends the community version of the email. LoadCommunityMessagingData fills
        /// select_student_id_list from the checked groups when the community audience is 'G'. The
        /// send happens only when that list is non-empty or the audience is all ('A'); a group
        /// choice with no members sends nothing and leaves the result areas unchanged.
        /// </summary>
        protected void CommunitySendEmail()
        {

            string moduleName = "Community Messenger";

            // A new connection is created here and passed to the community sender.
            MySqlConnection messageCenter = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());

            CalneRex.MessageCenter.SendMessageClass mesg = LoadCommunityMessagingData(true);

            DataTable sentList;
            DataView sentView;
            DataView notSentView;


            string selectedProgram = rbl_comunity_select.SelectedValue;
            string userGroupsId = "";
            // email_primary_contact is the literal true for every community send.
            bool email_primary_contact = true;

            //Selecting groups.
            IList<RadListBoxItem> items = lbox_user_groups.CheckedItems;

            // Checked group IDs are joined with commas and the final comma is removed, so groups 3
            // and 7 give '3,7'. With nothing checked the string stays empty.
            if (items.Count > 0)
            {
                foreach (RadListBoxItem item in items)
                {
                    userGroupsId += item.Value + ",";
                }

                //Removing the last coma.
                userGroupsId = userGroupsId.Remove(userGroupsId.Length - 1, 1);
            }


            // The same condition guards every community send and preview in this page: resolved
            // group members, or the 'all' audience.
            if (!string.IsNullOrEmpty(mesg.select_student_id_list) || rbl_comunity_select.SelectedValue == "A")
            {
                //Standar Community Message.
                Community_Message_Center.Message_Center.SendMessages(mesg, moduleName, selectedProgram, userGroupsId, email_primary_contact, messageCenter, out sentList, out sentView, out notSentView);

                rpt_Community_not_sent.DataSource = notSentView;
                rpt_Community_not_sent.DataBind();

                rpt_Community_sent.DataSource = sentView;
                rpt_Community_sent.DataBind();
                ph_Community_Email_output.Visible = true;
                div_email.Attributes.Add("Style", "display:none;");
                ph_no_records_contact.Visible = false;
                btn_print.Enabled = true;
            }
            

            update_panel_main.Update();
            update_panel_data.Update();

            rbl_select_TextForLogs();

        }


    protected void btn_reset_Click(object sender, EventArgs e)
        {

            ResetPage();
        }
        
        /// <summary>
        /// Builds the SendMessageClass for the community audience. Unlike LoadMessagingData it uses
        /// building number '000', user ID '-2', the school year from GetCurrentYearVars and the
        /// community audience choice. It then copies the schedule and content for the chosen
        /// channel, including the attachments for email. sendIt is stored as the string 'True' or
        /// 'False', and btn_ok_Click passes false to get counts only.
        /// </summary>
        protected CalneRex.MessageCenter.SendMessageClass LoadCommunityMessagingData(bool sendIt)
        {

            CalneRex.MessageCenter.SendMessageClass mesg = new CalneRex.MessageCenter.SendMessageClass();
            mesg.sendit = sendIt.ToString();
            mesg.selectedMesgType = rbl_Select_MesgType.SelectedValue.ToString();

            // Any channel other than email sets email_primary_contact to 'True'. For 'E' it is not
            // set in this method.
            if (mesg.selectedMesgType != "E") //Auto force to send to primary contact if text or phone
            {
                string defaultValue = true.ToString(); //set the default
                mesg.email_primary_contact = defaultValue;
            }

            mesg.ZENRETIXUserName = CurrentUserSettings.GetCurrentUserSettings().UserName.ToString();

            mesg.buildingNum = "000";
            //get current school year
            string schoolBuilding = "";
            short currentSchoolYr = 0;
            MySqlConnection mysqlcon = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());

            GalmeNia.Common_thread_safe.GetCurrentYearVars(out schoolBuilding, out currentSchoolYr, mysqlcon);
            short thisSchoolYr = currentSchoolYr;
            // The year is written as two two-digit parts. For example, 2023 gives '2324' (23 and
            // 24), and 2099 gives '9900'.
            mesg.current_school_year = string.Format("{0:00}{1:00}",
                                                        (thisSchoolYr % 100),
                                                        ((thisSchoolYr + 1) % 100));



            mesg.selected = rbl_comunity_select.SelectedValue;

            switch (mesg.selected)
            {
                case "A":
                    break;
                // 'G' turns the checked groups into the distinct IDs of their users. 'A' adds
                // nothing and leaves select_student_id_list empty.
                case "G":

                    string userTable = "Community_Message_Center_Users";
                    string groupTable = "Community_Message_Center_User_Groups";

                    string user_id = "";
                    string select_id = "";
                    string id_list = "";
                    //Selecting groups.
                    IList<RadListBoxItem> items = lbox_user_groups.CheckedItems;

                    if (items.Count > 0)
                    {
                        foreach (RadListBoxItem item in items)
                        {
                            id_list += item.Value + ",";
                        }
                        //Removing the last coma.
                        id_list = id_list.Remove(id_list.Length - 1, 1);
                        // id_list holds group AutoSequenceID values from the list box and goes
                        // into the IN clause as it is. DISTINCT keeps a user who belongs to two
                        // groups from appearing twice.
                        DataTable users = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT u.UserAutoSequenceID FROM " + userTable + " u JOIN " + groupTable + " ug ON u.UserAutoSequenceID = ug.UserAutoSequenceID WHERE ug.GroupID IN (" + id_list + ");");

                        foreach (DataRow dr in users.Rows)
                        {
                            user_id = dr["UserAutoSequenceID"].ToString();
                            select_id += user_id + ",";
                        }

                        // If the groups have no users, the list stays unset and the callers skip
                        // the community send.
                        if (select_id.Length > 0)
                        {
                            //Removing the last coma.
                            select_id = select_id.Remove(select_id.Length - 1, 1);

                            mesg.select_student_id_list = select_id;
                        }
                    }

                    // The group case sets user ID '-2' and an 'Office Message' title with today's
                    // date. The channel blocks below assign the same two values again.
                    mesg.ZENRETIXUserID = "-2";
                    mesg.message_title = "Office Message " + DateTime.Today.ToString("MM/dd/yyyy");

                    break;
                

            }

            if (mesg.selectedMesgType.Equals("E"))
            {
                //Set the date
                DateTime scheduledTime = DateTime.Now;
                // Only when 'later' ('1') is chosen and a date is picked does the picked date and
                // time replace now. The time is rebuilt from hours, minutes and seconds, so 9:05
                // becomes '9:5:0' before Convert.ToDateTime parses the text.
                if (rbl_scheduleTime.SelectedValue.ToString().Equals("1"))
                {
                    DateTime? selectedDate = rad_ScheduleDate.SelectedDate;
                    TimeSpan? selectedTime = rad_SchedTime.SelectedTime;

                    if (selectedDate.HasValue)
                    {
                        scheduledTime = Convert.ToDateTime(selectedDate.Value.ToShortDateString() + " " + selectedTime.Value.Hours.ToString() + ":" + selectedTime.Value.Minutes.ToString() + ":" + selectedTime.Value.Seconds.ToString());
                    }
                }

                // 'H' has no leading zero, so 9:05 is written as '9:05:00' after the date part.
                mesg.scheduledTime = scheduledTime.ToString("yyyy-MM-dd H:mm:ss");


                mesg.reply_to_address = txt_reply_to_address.Text;
                mesg.subject = txt_email_subject.Text;
                mesg.email_message = "";

                bool email_IsHTML = cb_email_html.Checked;
                mesg.email_IsHTML = email_IsHTML.ToString();

                mesg.ZENRETIXUserID = "-2";
                mesg.message_title = "Office Message " + DateTime.Today.ToString("MM/dd/yyyy");

                if (email_IsHTML)
                {
                    // HTML mode sends the editor's markup; text mode sends its plain text.
                    mesg.email_message = rad_Text_EmailBody.Content;
                }
                else
                {
                    mesg.email_message = rad_Text_EmailBody.Text;
                }

                mesg.cc_email_address = txt_cc.Text;
                mesg.bcc_email_address = txt_bcc.Text;

                float size = 0;

                if (FileUpload1.HasFile)
                {
                    //Saving file size for attachment variation.
                    size = FileUpload1.PostedFile.ContentLength;
                    //Rewinding the content.
                    FileUpload1.FileContent.Position = 0;

                    // The stream was rewound just above because LoadMessagingData, called earlier
                    // in the same request, leaves it at its end. Path.GetFileName keeps only the
                    // last part of the posted file name.
                    mesg.email_Attachment_name = Path.GetFileName(FileUpload1.PostedFile.FileName);
                    // ContentLength bytes are read and stored in the message as Base64 text.
                    Byte[] attachmentByte = new BinaryReader(FileUpload1.FileContent).ReadBytes(FileUpload1.PostedFile.ContentLength);
                    mesg.email_Attachment = Convert.ToBase64String(attachmentByte, 0, attachmentByte.Length);
                }

                // Attachments 2 to 4 follow the same rewind, read and encode steps into their
                // numbered fields.
                if (FileUpload2.HasFile)
                {
                    //Saving file size for attachment variation.
                    size += FileUpload2.PostedFile.ContentLength;
                    //Rewinding the content.
                    FileUpload2.FileContent.Position = 0;

                    mesg.email_Attachment_name2 = Path.GetFileName(FileUpload2.PostedFile.FileName);
                    Byte[] attachmentByte = new BinaryReader(FileUpload2.FileContent).ReadBytes(FileUpload2.PostedFile.ContentLength);
                    mesg.email_Attachment2 = Convert.ToBase64String(attachmentByte, 0, attachmentByte.Length);
                }

                if (FileUpload3.HasFile)
                {
                    //Saving file size for attachment variation.
                    size += FileUpload3.PostedFile.ContentLength;
                    //Rewinding the content.
                    FileUpload3.FileContent.Position = 0;

                    mesg.email_Attachment_name3 = Path.GetFileName(FileUpload3.PostedFile.FileName);
                    Byte[] attachmentByte = new BinaryReader(FileUpload3.FileContent).ReadBytes(FileUpload3.PostedFile.ContentLength);
                    mesg.email_Attachment3 = Convert.ToBase64String(attachmentByte, 0, attachmentByte.Length);
                }

                if (FileUpload4.HasFile)
                {
                    //Saving file size for attachment variation.
                    size += FileUpload4.PostedFile.ContentLength;
                    //Rewinding the content.
                    FileUpload4.FileContent.Position = 0;

                    mesg.email_Attachment_name4 = Path.GetFileName(FileUpload4.PostedFile.FileName);
                    Byte[] attachmentByte = new BinaryReader(FileUpload4.FileContent).ReadBytes(FileUpload4.PostedFile.ContentLength);
                    mesg.email_Attachment4 = Convert.ToBase64String(attachmentByte, 0, attachmentByte.Length);
                }
            }

            // A community text message carries only its body, schedule, user ID and title. No
            // audience checkboxes are copied for community recipients.
            if (mesg.selectedMesgType.Equals("T"))
            {
                mesg.sms_message = txt_SMSMessage.Text;

                //Set the date
                DateTime scheduledTime = DateTime.Now;
                if (rbl_scheduleTime.SelectedValue.ToString().Equals("1"))
                {
                    DateTime? selectedDate = rad_ScheduleDate.SelectedDate;
                    TimeSpan? selectedTime = rad_SchedTime.SelectedTime;

                    if (selectedDate.HasValue)
                    {
                        scheduledTime = Convert.ToDateTime(selectedDate.Value.ToShortDateString() + " " + selectedTime.Value.Hours.ToString() + ":" + selectedTime.Value.Minutes.ToString() + ":" + selectedTime.Value.Seconds.ToString());
                    }
                }

                mesg.scheduledTime = scheduledTime.ToString("yyyy-MM-dd H:mm:ss");
                mesg.ZENRETIXUserID = "-2";
                mesg.message_title = "Office Message " + DateTime.Today.ToString("MM/dd/yyyy");

            }

            if (mesg.selectedMesgType.Equals("P"))
            {
                mesg.phone_message = txt_PhoneMessage.Text;

                //Set the date
                DateTime scheduledTime = DateTime.Now;
                if (rbl_scheduleTime.SelectedValue.ToString().Equals("1"))
                {
                    DateTime? selectedDate = rad_ScheduleDate.SelectedDate;
                    TimeSpan? selectedTime = rad_SchedTime.SelectedTime;

                    if (selectedDate.HasValue)
                    {
                        scheduledTime = Convert.ToDateTime(selectedDate.Value.ToShortDateString() + " " + selectedTime.Value.Hours.ToString() + ":" + selectedTime.Value.Minutes.ToString() + ":" + selectedTime.Value.Seconds.ToString());
                    }
                }

                mesg.scheduledTime = scheduledTime.ToString("yyyy-MM-dd H:mm:ss");
                mesg.ZENRETIXUserID = "-2";
                mesg.message_title = "Office Message " + DateTime.Today.ToString("MM/dd/yyyy");


            }


            if (mesg.selectedMesgType.Equals("R"))
            {
                // The recording is identified by the selected AutoSequenceID from
                // BuildSavedMessaged.
                mesg.recordingID = rbl_SavedMessages.SelectedValue.ToString();

                //Set the date
                DateTime scheduledTime = DateTime.Now;
                if (rbl_scheduleTime.SelectedValue.ToString().Equals("1"))
                {
                    DateTime? selectedDate = rad_ScheduleDate.SelectedDate;
                    TimeSpan? selectedTime = rad_SchedTime.SelectedTime;

                    if (selectedDate.HasValue)
                    {
                        scheduledTime = Convert.ToDateTime(selectedDate.Value.ToShortDateString() + " " + selectedTime.Value.Hours.ToString() + ":" + selectedTime.Value.Minutes.ToString() + ":" + selectedTime.Value.Seconds.ToString());
                    }
                }

                mesg.scheduledTime = scheduledTime.ToString("yyyy-MM-dd H:mm:ss");
                mesg.ZENRETIXUserID = "-2";
                mesg.message_title = "Office Message " + DateTime.Today.ToString("MM/dd/yyyy");
            }

            // 'A' fills the email, SMS and phone bodies from one text box, clears CC and BCC, and
            // marks the message as an emergency.
            if(mesg.selectedMesgType.Equals("A"))
            {
                mesg.reply_to_address = txt_Reply_To.Text;
                mesg.subject = txt_Subject.Text;
                mesg.email_message = "";
                mesg.cc_email_address = "";
                mesg.bcc_email_address = "";
                mesg.email_message = txt_message.Text;
                mesg.sms_message = txt_message.Text;
                mesg.phone_message = txt_message.Text;

                //Set the date
                DateTime scheduledTime = DateTime.Now;
                if (rbl_scheduleTime.SelectedValue.ToString().Equals("1"))
                {
                    DateTime? selectedDate = rad_ScheduleDate.SelectedDate;
                    TimeSpan? selectedTime = rad_SchedTime.SelectedTime;

                    if (selectedDate.HasValue)
                    {
                        scheduledTime = Convert.ToDateTime(selectedDate.Value.ToShortDateString() + " " + selectedTime.Value.Hours.ToString() + ":" + selectedTime.Value.Minutes.ToString() + ":" + selectedTime.Value.Seconds.ToString());
                    }
                }

                mesg.scheduledTime = scheduledTime.ToString("yyyy-MM-dd H:mm:ss");
                mesg.ZENRETIXUserID = "-2";
                mesg.message_title = "Office Message " + DateTime.Today.ToString("MM/dd/yyyy");
                mesg.IsEmergency = true.ToString();
            }

            // 'ET' sets the same values as 'A' except the phone body.
            if (mesg.selectedMesgType.Equals("ET"))
            {
                mesg.reply_to_address = txt_Reply_To.Text;
                mesg.subject = txt_Subject.Text;
                mesg.email_message = "";
                mesg.cc_email_address = "";
                mesg.bcc_email_address = "";
                mesg.email_message = txt_message.Text;
                mesg.sms_message = txt_message.Text;
                //Set the date
                DateTime scheduledTime = DateTime.Now;
                if (rbl_scheduleTime.SelectedValue.ToString().Equals("1"))
                {
                    DateTime? selectedDate = rad_ScheduleDate.SelectedDate;
                    TimeSpan? selectedTime = rad_SchedTime.SelectedTime;

                    if (selectedDate.HasValue)
                    {
                        scheduledTime = Convert.ToDateTime(selectedDate.Value.ToShortDateString() + " " + selectedTime.Value.Hours.ToString() + ":" + selectedTime.Value.Minutes.ToString() + ":" + selectedTime.Value.Seconds.ToString());
                    }
                }

                mesg.scheduledTime = scheduledTime.ToString("yyyy-MM-dd H:mm:ss");
                mesg.ZENRETIXUserID = "-2";
                mesg.message_title = "Office Message " + DateTime.Today.ToString("MM/dd/yyyy");
                mesg.IsEmergency = true.ToString();
            }
            return mesg;
			
        }


        /// <summary>
        /// Builds the SendMessageClass for the main audience from the page's controls. It sets the
        /// user, building and school year, then the audience fields for rbl_select's value, then
        /// the content, schedule and recipient flags of the chosen channel. Every flag is stored as
        /// a 'True'/'False' string. Preview calls pass false and send calls pass true.
        /// </summary>
        protected CalneRex.MessageCenter.SendMessageClass LoadMessagingData(bool sendIt)
        {
            CalneRex.MessageCenter.SendMessageClass mesg = new CalneRex.MessageCenter.SendMessageClass();
            mesg.sendit = sendIt.ToString();
            mesg.selectedMesgType = rbl_Select_MesgType.SelectedValue.ToString();

            // Non-email types start with email_primary_contact 'True'. 'E' overwrites it from its
            // checkbox, and 'ET' and 'A' overwrite it from the contact checkboxes.
            if (mesg.selectedMesgType != "E") //Auto force to send to primary contact if text or phone
            {
                string defaultValue = true.ToString(); //set the default
                mesg.email_primary_contact = defaultValue;
            }

            mesg.ZENRETIXUserName = CurrentUserSettings.GetCurrentUserSettings().UserName.ToString();
            
            mesg.building_name = (Lic_Specs.CurrentBuildingSpecs()).lic_Name;
            mesg.buildingNum = (Lic_Specs.CurrentBuildingSpecs()).lic_Number;

            //get current school year
            short thisSchoolYr = Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]);
            // Here the year comes from the schoolSpecsYear session value, not from the database as
            // in the community builder. For example, 2024 becomes '2425'.
            mesg.current_school_year = string.Format("{0:00}{1:00}",
                                                        (thisSchoolYr % 100),
                                                        ((thisSchoolYr + 1) % 100));

            mesg.selected = rbl_select.SelectedValue;

            

            switch (mesg.selected)
            {
                case "S":
                    // 'S' passes the from and to student text exactly as typed.
                    mesg.student_from = txt_student_from.Text;
                    mesg.student_to = txt_student_to.Text;
                    break;
                case "R":

                    string student_sub_id, id_list, select_id;

                    student_sub_id = "";
                    id_list = "";
                    select_id = "";

                    // Chosen student IDs are joined with commas, so 101, 205 and 330 give
                    // '101,205,330'. With nothing chosen the list stays unset.
                    if (lbox_student_sub.Items.Count > 0)
                    {
                        for (int i = 0; i < lbox_student_sub.Items.Count; i++)
                        {
                            student_sub_id = lbox_student_sub.Items[i].Value;
                            select_id = select_id + student_sub_id + ",";
                        }

                        select_id = select_id.Remove(select_id.Length - 1, 1); //Emove the last coma

                        mesg.select_student_id_list = select_id;
                    }

                break;
                case "O":

                    string contact_sub_id, id_list2, select_id2;

                    contact_sub_id = "";
                    id_list2 = "";
                    select_id2 = "";

                    // Contact FamRefNum values are joined the same way into
                    // select_contact_id_list.
                    if (lbox_contact_sub.Items.Count > 0)
                    {
                        for (int i = 0; i < lbox_contact_sub.Items.Count; i++)
                        {
                            contact_sub_id = lbox_contact_sub.Items[i].Value;
                            select_id2 = select_id2 + contact_sub_id + ",";
                        }

                        select_id2 = select_id2.Remove(select_id2.Length - 1, 1); //Emove the last coma

                        mesg.select_contact_id_list = select_id2;
                    }

                break;
                case "G":
                    // Gender and the grade range come straight from the lists. Grade 98 is the
                    // Adults item added in LoadGrades.
                    mesg.gender_filter = ddl_gender.SelectedValue;
                    mesg.grade_from = ddl_grade_from.SelectedValue; 
                    mesg.grade_to = ddl_grade_to.SelectedValue;  
    
                    break;
                case "A":
                    mesg.advisor_from = txt_advisor_from.Text;
                    mesg.advisor_to = txt_advisor_to.Text;
                    break;
                case "C":
                    // Course values are joined with ', ' and the last two characters are dropped,
                    // so '2000X1' and '3100X2' give '2000X1, 3100X2'.
                    string course_number_section = "";

                    for (int i = 0; i < lbox_selected_courses.Items.Count; i++)
                    {
                        string texttemp = lbox_selected_courses.Items[i].Value;
                        course_number_section += texttemp + ", ";
                    }

                    mesg.course_number_section = course_number_section.Substring(0, course_number_section.Length - 2);

                    break;
                case "Y":

                    // Activity IDs and names are built into two parallel comma lists in the same
                    // order. For example, IDs 4 and 9 give '4,9', with their names in the matching
                    // positions.
                    string activity_sub_id, id_list3, select_id3, activity_name, activityname_id_list;

                    activity_sub_id = "";
                    id_list3 = "";
                    select_id3 = "";
                    activity_name = "";
                    activityname_id_list = "";

                    if (lbox_activities_sub.Items.Count > 0)
                    {
                        for (int i = 0; i < lbox_activities_sub.Items.Count; i++)
                        {
                            activity_sub_id = lbox_activities_sub.Items[i].Value; //Select value (AutoSequenceID)
                            id_list3 = id_list3 + activity_sub_id + ",";

                            activity_name = lbox_activities_sub.Items[i].Text; // Show Value (Week1)
                            activityname_id_list = activityname_id_list + activity_name + ",";

                        }

                        id_list3 = id_list3.Remove(id_list3.Length - 1, 1); //Remove the last coma and put how many ids collected
                        mesg.activity_sequence_id = id_list3;

                        activityname_id_list = activityname_id_list.Remove(activityname_id_list.Length - 1, 1);
                        mesg.activity_name = activityname_id_list;
                    }


                break;
                case "B":
                    // The bus numbers selected in rms_buses are turned into text by
                    // GetRadMultiSelectText, which receives ',' and a single quote as arguments.
                    string BusNumbers = Common_thread_safe.GetRadMultiSelectText(rms_buses,",", "'");

                    mesg.RouteBusNumber = BusNumbers;

                    break;
                case "T":
                    // The tag goes out by its display text. The fixed entries go as 'All', 'Any
                    // Tag' or 'No Tag', and real tags go by name.
                    mesg.Student_Tag = ddl_tag.SelectedItem.Text;
                    break;
            }

         
            // Email copies the two email audience checkboxes, reply-to, subject, CC, BCC, format,
            // body and up to four attachments. The upload streams are read from their current
            // position without a rewind.
            if (mesg.selectedMesgType.Equals("E"))
            {
                //Set the date
                DateTime scheduledTime = DateTime.Now;
                if (rbl_scheduleTime.SelectedValue.ToString().Equals("1"))
                {
                    DateTime? selectedDate = rad_ScheduleDate.SelectedDate;
                    TimeSpan? selectedTime = rad_SchedTime.SelectedTime;

                    if (selectedDate.HasValue)
                    {
                        scheduledTime = Convert.ToDateTime(selectedDate.Value.ToShortDateString() + " " + selectedTime.Value.Hours.ToString() + ":" + selectedTime.Value.Minutes.ToString() + ":" + selectedTime.Value.Seconds.ToString());
                    }
                }

                mesg.scheduledTime = scheduledTime.ToString("yyyy-MM-dd H:mm:ss");

                bool email_primary_contact = cb_email_primary_contact.Checked;
                mesg.email_primary_contact = email_primary_contact.ToString();

                bool email_Student = cb_email_student.Checked;
                mesg.email_Students = email_Student.ToString();

                mesg.reply_to_address = txt_reply_to_address.Text;
                mesg.subject = txt_email_subject.Text;
                mesg.email_message = "";

                bool email_IsHTML = cb_email_html.Checked;
                mesg.email_IsHTML = email_IsHTML.ToString();

               

                if (email_IsHTML)
                {
                    mesg.email_message = rad_Text_EmailBody.Content;
                }
                else
                {
                    mesg.email_message = rad_Text_EmailBody.Text;
                }

                mesg.cc_email_address = txt_cc.Text;
                mesg.bcc_email_address = txt_bcc.Text;

                float size = 0;

                if (FileUpload1.HasFile)
                {
                    //Saving file size for attachment variation.
                    size = FileUpload1.PostedFile.ContentLength;

                    mesg.email_Attachment_name = Path.GetFileName(FileUpload1.PostedFile.FileName);
                    // In a send request this is the first read of the upload, because
                    // btn_send_Click only checks ContentLength. Any later read depends on the
                    // rewind in LoadCommunityMessagingData.
                    Byte[] attachmentByte = new BinaryReader(FileUpload1.FileContent).ReadBytes(FileUpload1.PostedFile.ContentLength);
                    mesg.email_Attachment = Convert.ToBase64String(attachmentByte, 0, attachmentByte.Length);
                }

                if (FileUpload2.HasFile)
                {
                    //Saving file size for attachment variation.
                    size += FileUpload2.PostedFile.ContentLength;

                    mesg.email_Attachment_name2 = Path.GetFileName(FileUpload2.PostedFile.FileName);
                    Byte[] attachmentByte = new BinaryReader(FileUpload2.FileContent).ReadBytes(FileUpload2.PostedFile.ContentLength);
                    mesg.email_Attachment2 = Convert.ToBase64String(attachmentByte, 0, attachmentByte.Length);
                }

                if (FileUpload3.HasFile)
                {
                    //Saving file size for attachment variation.
                    size += FileUpload3.PostedFile.ContentLength;

                    mesg.email_Attachment_name3 = Path.GetFileName(FileUpload3.PostedFile.FileName);
                    Byte[] attachmentByte = new BinaryReader(FileUpload3.FileContent).ReadBytes(FileUpload3.PostedFile.ContentLength);
                    mesg.email_Attachment3 = Convert.ToBase64String(attachmentByte, 0, attachmentByte.Length);
                }

                if (FileUpload4.HasFile)
                {
                    //Saving file size for attachment variation.
                    size += FileUpload4.PostedFile.ContentLength;

                    mesg.email_Attachment_name4 = Path.GetFileName(FileUpload4.PostedFile.FileName);
                    Byte[] attachmentByte = new BinaryReader(FileUpload4.FileContent).ReadBytes(FileUpload4.PostedFile.ContentLength);
                    mesg.email_Attachment4 = Convert.ToBase64String(attachmentByte, 0, attachmentByte.Length);
                }
            }

            if (mesg.selectedMesgType.Equals("T"))
            {
                mesg.sms_message = txt_SMSMessage.Text;

                //Set the date
                DateTime scheduledTime = DateTime.Now;
                if (rbl_scheduleTime.SelectedValue.ToString().Equals("1"))
                {
                    DateTime? selectedDate = rad_ScheduleDate.SelectedDate;
                    TimeSpan? selectedTime = rad_SchedTime.SelectedTime;

                    if (selectedDate.HasValue)
                    {
                        scheduledTime = Convert.ToDateTime(selectedDate.Value.ToShortDateString() + " " + selectedTime.Value.Hours.ToString() + ":" + selectedTime.Value.Minutes.ToString() + ":" + selectedTime.Value.Seconds.ToString());
                    }
                }

                mesg.scheduledTime = scheduledTime.ToString("yyyy-MM-dd H:mm:ss");

                // Text, phone and recording messages take their audience from the three text/phone
                // checkboxes, not from the email checkboxes.
                bool Primary_Contacts_Only = cb_tpr_contacts_primary_only.Checked;
                mesg.Primary_Contacts_Only = Primary_Contacts_Only.ToString();

                bool Contacts_Only = cb_tpr_contacts.Checked;
                mesg.Contacts_Only = Contacts_Only.ToString();

                bool Message_Students = cb_tpr_students.Checked;
                mesg.Message_Students = Message_Students.ToString();

            }

            if (mesg.selectedMesgType.Equals("P"))
            {
                mesg.phone_message = txt_PhoneMessage.Text;

                //Set the date
                DateTime scheduledTime = DateTime.Now;
                if (rbl_scheduleTime.SelectedValue.ToString().Equals("1"))
                {
                    DateTime? selectedDate = rad_ScheduleDate.SelectedDate;
                    TimeSpan? selectedTime = rad_SchedTime.SelectedTime;

                    if (selectedDate.HasValue)
                    {
                        scheduledTime = Convert.ToDateTime(selectedDate.Value.ToShortDateString() + " " + selectedTime.Value.Hours.ToString() + ":" + selectedTime.Value.Minutes.ToString() + ":" + selectedTime.Value.Seconds.ToString());
                    }
                }

                mesg.scheduledTime = scheduledTime.ToString("yyyy-MM-dd H:mm:ss");

                bool Primary_Contacts_Only = cb_tpr_contacts_primary_only.Checked;
                mesg.Primary_Contacts_Only = Primary_Contacts_Only.ToString();

                bool Contacts_Only = cb_tpr_contacts.Checked;
                mesg.Contacts_Only = Contacts_Only.ToString();

                bool Message_Students = cb_tpr_students.Checked;
                mesg.Message_Students = Message_Students.ToString();

                // Phone messages add the emergency, student-related and general-info flags from
                // their checkboxes.
                bool IsEmergency = cb_IsEmergency.Checked;
                mesg.IsEmergency = IsEmergency.ToString();

                bool IsStudentRelated = cb_IsStudentRelated.Checked;
                mesg.IsStudentRelated = IsStudentRelated.ToString();

                bool IsGeneralInfo = cb_IsGeneralInfo.Checked;
                mesg.IsGeneralInfo = IsGeneralInfo.ToString();
            }

            if (mesg.selectedMesgType.Equals("R"))
            {
                // Recording messages send the selected AutoSequenceID and the same audience and
                // category flags as phone messages.
                mesg.recordingID = rbl_SavedMessages.SelectedValue.ToString();

                //Set the date
                DateTime scheduledTime = DateTime.Now;
                if (rbl_scheduleTime.SelectedValue.ToString().Equals("1"))
                {
                    DateTime? selectedDate = rad_ScheduleDate.SelectedDate;
                    TimeSpan? selectedTime = rad_SchedTime.SelectedTime;

                    if (selectedDate.HasValue)
                    {
                        scheduledTime = Convert.ToDateTime(selectedDate.Value.ToShortDateString() + " " + selectedTime.Value.Hours.ToString() + ":" + selectedTime.Value.Minutes.ToString() + ":" + selectedTime.Value.Seconds.ToString());
                    }
                }

                mesg.scheduledTime = scheduledTime.ToString("yyyy-MM-dd H:mm:ss");

                bool Primary_Contacts_Only = cb_tpr_contacts_primary_only.Checked;
                mesg.Primary_Contacts_Only = Primary_Contacts_Only.ToString();

                bool Contacts_Only = cb_tpr_contacts.Checked;
                mesg.Contacts_Only = Contacts_Only.ToString();

                bool Message_Students = cb_tpr_students.Checked;
                mesg.Message_Students = Message_Students.ToString();

                bool IsEmergency = cb_IsEmergency.Checked;
                mesg.IsEmergency = IsEmergency.ToString();

                bool IsStudentRelated = cb_IsStudentRelated.Checked;
                mesg.IsStudentRelated = IsStudentRelated.ToString();

                bool IsGeneralInfo = cb_IsGeneralInfo.Checked;
                mesg.IsGeneralInfo = IsGeneralInfo.ToString();

            }

            if (mesg.selectedMesgType.Equals("ET"))
            {
                // For 'ET', contacts receive email when either contact checkbox is checked, and
                // students when cb_tpr_students is checked. IsEmergency is set to 'True' whatever
                // cb_IsEmergency shows.
                if (cb_tpr_contacts_primary_only.Checked || cb_tpr_contacts.Checked)
                {
                    string defaultValue = true.ToString(); //set the default
                    mesg.email_primary_contact = defaultValue;
                }
                else
                {
                    string defaultValue = false.ToString(); //set the default
                    mesg.email_primary_contact = defaultValue;
                }

                bool email_Student = cb_tpr_students.Checked;
                mesg.email_Students = email_Student.ToString();

                mesg.reply_to_address = txt_Reply_To.Text;
                mesg.subject = txt_Subject.Text;
                mesg.email_message = "";
                mesg.cc_email_address = "";
                mesg.bcc_email_address = "";
                mesg.email_message = txt_message.Text;
                mesg.sms_message = txt_message.Text;


                //Set the date
                DateTime scheduledTime = DateTime.Now;
                if (rbl_scheduleTime.SelectedValue.ToString().Equals("1"))
                {
                    DateTime? selectedDate = rad_ScheduleDate.SelectedDate;
                    TimeSpan? selectedTime = rad_SchedTime.SelectedTime;

                    if (selectedDate.HasValue)
                    {
                        scheduledTime = Convert.ToDateTime(selectedDate.Value.ToShortDateString() + " " + selectedTime.Value.Hours.ToString() + ":" + selectedTime.Value.Minutes.ToString() + ":" + selectedTime.Value.Seconds.ToString());
                    }
                }

                mesg.scheduledTime = scheduledTime.ToString("yyyy-MM-dd H:mm:ss");

                bool Primary_Contacts_Only = cb_tpr_contacts_primary_only.Checked;
                mesg.Primary_Contacts_Only = Primary_Contacts_Only.ToString();

                bool Contacts_Only = cb_tpr_contacts.Checked;
                mesg.Contacts_Only = Contacts_Only.ToString();

                bool Message_Students = cb_tpr_students.Checked;
                mesg.Message_Students = Message_Students.ToString();

                bool IsEmergency = true;
                mesg.IsEmergency = IsEmergency.ToString();

                bool IsStudentRelated = cb_IsStudentRelated.Checked;
                mesg.IsStudentRelated = IsStudentRelated.ToString();

                bool IsGeneralInfo = cb_IsGeneralInfo.Checked;
                mesg.IsGeneralInfo = IsGeneralInfo.ToString();
            }

            // 'A' repeats the 'ET' settings and also fills the phone body from the same text box.
            if (mesg.selectedMesgType.Equals("A"))
            {
                if (cb_tpr_contacts_primary_only.Checked || cb_tpr_contacts.Checked)
                {
                    string defaultValue = true.ToString(); //set the default
                    mesg.email_primary_contact = defaultValue;
                }
                else
                {
                    string defaultValue = false.ToString(); //set the default
                    mesg.email_primary_contact = defaultValue;
                }

                bool email_Student = cb_tpr_students.Checked;
                mesg.email_Students = email_Student.ToString();

                mesg.reply_to_address = txt_Reply_To.Text;
                mesg.subject = txt_Subject.Text;
                mesg.email_message = "";
                mesg.cc_email_address = "";
                mesg.bcc_email_address = "";
                mesg.email_message = txt_message.Text;
                mesg.sms_message = txt_message.Text;
                mesg.phone_message = txt_message.Text;


                //Set the date
                DateTime scheduledTime = DateTime.Now;
                if (rbl_scheduleTime.SelectedValue.ToString().Equals("1"))
                {
                    DateTime? selectedDate = rad_ScheduleDate.SelectedDate;
                    TimeSpan? selectedTime = rad_SchedTime.SelectedTime;

                    if (selectedDate.HasValue)
                    {
                        scheduledTime = Convert.ToDateTime(selectedDate.Value.ToShortDateString() + " " + selectedTime.Value.Hours.ToString() + ":" + selectedTime.Value.Minutes.ToString() + ":" + selectedTime.Value.Seconds.ToString());
                    }
                }

                mesg.scheduledTime = scheduledTime.ToString("yyyy-MM-dd H:mm:ss");

                bool Primary_Contacts_Only = cb_tpr_contacts_primary_only.Checked;
                mesg.Primary_Contacts_Only = Primary_Contacts_Only.ToString();

                bool Contacts_Only = cb_tpr_contacts.Checked;
                mesg.Contacts_Only = Contacts_Only.ToString();

                bool Message_Students = cb_tpr_students.Checked;
                mesg.Message_Students = Message_Students.ToString();

                bool IsEmergency = true;
                mesg.IsEmergency = IsEmergency.ToString();

                bool IsStudentRelated = cb_IsStudentRelated.Checked;
                mesg.IsStudentRelated = IsStudentRelated.ToString();

                bool IsGeneralInfo = cb_IsGeneralInfo.Checked;
                mesg.IsGeneralInfo = IsGeneralInfo.ToString();
            }

            return mesg;
			
        }

        /// <summary>
        /// Previews the audience without sending. It builds the message with sendIt false, gets the
        /// matching contacts and students for each channel, shows the counts as links that open the
        /// result lists, and for the course audience fills CC with the teachers' emails. Compose
        /// and send controls open only when some count is above zero.
        /// </summary>
        protected void btn_ok_Click(object sender, EventArgs e)
        {

            string moduleName = "Message Center";
            // This connection is passed to the community sender and to the signature lookup.
            MySqlConnection conn = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());

            ph_Email_output.Visible = false;
            ph_SMSOutput.Visible = false;
            ph_Phone_output.Visible = false;
            ph_PhoneRecord_output.Visible = false;
            ph_Multi_output.Visible = false;
            ph_Community_Email_output.Visible = false;
            ph_Community_SMSOutput.Visible = false;
            ph_Community_Phone_output.Visible = false;
            ph_Community_PhoneRecord_output.Visible = false;
            ph_Community_Multi_output.Visible = false;
            
            string messagingType = rbl_Select_MesgType.SelectedValue.ToString();

            lbl_result_student.Text = "";
            lbl_result_contact.Text = "";
            lbl_result_multi_contact.Text = "";
            lbl_result_multi_students.Text = "";
            lbl_result_multi_Community_Members.Text = "";
            lbl_result_community.Text = "";

            int contactCount = 0;
            int studentCount = 0;
            int communityMembersCount = 0;
            bool email_primary_contact = true;

            // One preview message is reused. For 'ET' and 'A' its selectedMesgType is changed
            // before each channel's call.
            CalneRex.MessageCenter.SendMessageClass mesg = LoadMessagingData(false);

            // Single-channel types ('E', 'T', 'P', 'R') make one call here. The first two out
            // tables are read as contact and student matches.
            if (!messagingType.Equals("A") && !messagingType.Equals("ET"))
            {
                DataTable contactResults;
                DataTable studentResults;
                DataView sentView;
                DataView notSentView;

                //Display Email Messaging Information
                CalneRex.MessageCenter.SendMessages(mesg, moduleName, out contactResults, out studentResults, out sentView, out notSentView);

                // Matches are sorted by name through a DataView copy and bound to the repeater. An
                // empty table skips the binding, so the repeater keeps whatever it showed before.
                if (contactResults.Rows.Count > 0)
                {
                    DataView dv = contactResults.DefaultView;
                    dv.Sort = "ContactName ASC";
                    DataTable sortedDT = dv.ToTable();
                    rpt_contactResults.DataSource = sortedDT;
                    rpt_contactResults.DataBind();

                    up_panel_contact_Results.Update();
                }

                if (studentResults.Rows.Count > 0)
                {
                    DataView dv = studentResults.DefaultView;
                    dv.Sort = "StudentName ASC";
                    DataTable sortedDT = dv.ToTable();
                    rpt_studentResults.DataSource = sortedDT;
                    rpt_studentResults.DataBind();

                    up_panel_student_Results.Update();
                }


                //Sending Email to our Community Messager.
                if (cb_Community_message.Checked)
                {

                    DataTable notSentUsers_community;
                    DataView sentUsers_Community;
                    DataView notSentView_Community;

                    string selectedProgram = rbl_comunity_select.SelectedValue;
                    string userGroupsId = "";

                    //Selecting groups.
                    IList<RadListBoxItem> items = lbox_user_groups.CheckedItems;

                    if (items.Count > 0)
                    {
                        foreach (RadListBoxItem item in items)
                        {
                            userGroupsId += item.Value + ",";
                        }
                    }

                    // The community preview applies the group and schedule logic with sendIt
                    // false. Only the first out table, sorted by FullName, is shown and counted.
                    CalneRex.MessageCenter.SendMessageClass mesg_c = LoadCommunityMessagingData(false);

                    if (!string.IsNullOrEmpty(mesg_c.select_student_id_list) || rbl_comunity_select.SelectedValue == "A")
                    {
                        Community_Message_Center.Message_Center.SendMessages(mesg_c, moduleName, selectedProgram, userGroupsId, email_primary_contact, conn, out notSentUsers_community, out sentUsers_Community, out notSentView_Community);

                        DataView dv = notSentUsers_community.DefaultView;
                        dv.Sort = "FullName ASC";
                        DataTable sortedDT = dv.ToTable();
                        rpt_Community_User_Results.DataSource = sortedDT;
                        rpt_Community_User_Results.DataBind();

                        up_panel_Community_User_Results.Update();

                        int countResults = notSentUsers_community.Rows.Count;

                        communityMembersCount = countResults;

                        if (countResults > 0)
                        {

                            // A positive count becomes a link that calls
                            // ShowCommunityMembersResults in the browser; zero is shown as plain
                            // text.
                            lbl_result_community.Text = "<a href='javascript:ShowCommunityMembersResults()'>" + countResults.ToString() + "</a>" + " Community members records found.";
                        }
                        else
                        {
                            lbl_result_community.Text = countResults.ToString() + " Community members records found.";
                        }

                        ph_no_records_community.Visible = true;
                    }
                    else 
                    {
                        lbl_result_community.Text = "0" + " Community members records found.";
                    }
                }
                else
                {
                    ph_no_records_community.Visible = false;
                }

                // contactCount takes every contact row for the channel, but studentCount stays 0
                // unless a student checkbox is checked. Unchecked students therefore cannot enable
                // sending.
                contactCount = contactResults.Rows.Count;
                studentCount = 0;

                if (messagingType.Equals("E")) //Confirm Widget area for Email Selection
                {
                    //Display Contact Information
                    if (cb_email_primary_contact.Checked)
                    {

                        // Contact count text appears only when the primary-contact box is checked.
                        // The same link and plain-text pattern is used as for community members.
                        if (contactCount > 0)
                        {
                            lbl_result_contact.Text = "<a href='javascript:ShowContactResults()'>" + contactCount.ToString() + "</a>" + " Contact records found.";
                        }
                        else
                        {
                            lbl_result_contact.Text = contactCount.ToString() + " Contact records found.";
                        }

                        ph_no_records_contact.Visible = true;
                    }
                    else
                    {
                        ph_no_records_contact.Visible = false;
                    }

                    //Display Student Information
                    if (cb_email_student.Checked)
                    {

                        studentCount = studentResults.Rows.Count;

                        if (studentCount > 0)
                        {
                            lbl_result_student.Text = "<a href='javascript:ShowStudentResults()'>" + studentCount.ToString() + "</a>" + " Student records found.";
                        }
                        else
                        {
                            lbl_result_student.Text = studentCount.ToString() + " Student records found.";
                        }

                        ph_no_records_student.Visible = true;
                    }
                    else
                    {
                        ph_no_records_student.Visible = false;
                    }

                    // The current user's office signature replaces the email body, placed after
                    // two line breaks. The hidden field receives its length plus 14, so a
                    // 30-character signature stores '44'.
                    string signature = "";
                    signature = GalmeNia.Common_thread_safe.GetEmailSignatureOffice(CurrentUserSettings.GetCurrentUserSettings().UserID,conn);

                    if (signature != "")
                    {
                        hdn_sig_length.Value = (signature.Length + 14).ToString();
                        rad_Text_EmailBody.Content = "<br/><br/>" + signature;
                    }

                    // For the course audience, each chosen section's teacher email is looked up
                    // and added to CC.
                    if (rbl_select.SelectedValue == "C")
                    {
                        string sectionTablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections", Convert.ToInt32(mesg.buildingNum));
                        string teacherstablename = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers");
                        string courseList = mesg.course_number_section;
                        string email = "";

                        string[] process = courseList.Split(',');

                        foreach (string a in process)
                        {
                            // Each entry is split at 'X': '2000X1' gives course '2000' and section
                            // '1'.
                            int x = a.IndexOf('X');


                            string course = a.Substring(0, x);
                            string section = a.Substring((x + 1), (a.Length - (x + 1)));

                            // Course and section are escaped before they go into the query text.
                            string query = "Select cs.CourseNum, cs.SectionID, cs.Teacher, t.Teacher, t.Email " +
                                            "FROM " + sectionTablename + " cs JOIN " + teacherstablename + " t ON cs.Teacher = t.TeacherNumber " +
                                            "WHERE cs.CourseNum = '" + MySqlHelper.EscapeString(course) + "' AND cs.SectionID = '" + MySqlHelper.EscapeString(section) + "';";

                            DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(query);
                            
                            DataSet ds = new DataSet();
                            ds.Tables.Add(dt);

                            foreach (DataRow dr in ds.Tables[0].Rows)
                            {
                                // Blank emails are skipped. An email already in the list, found by
                                // a case-insensitive substring check, is not added again.
                                if (dr["Email"].ToString().Trim().Length > 0 && !email.ToUpper().Contains(dr["Email"].ToString().ToUpper().Trim()))
                                {
                                    email += dr["Email"].ToString() + ",";
                                }
                            }
                        }

                        // The final comma is dropped and the list replaces txt_cc. When no teacher
                        // email is found, txt_cc keeps its current value.
                        if (email.Length > 0)
                        {
                            email = email.Remove(email.Length - 1, 1);
                            txt_cc.Text = email;
                        }

                    }
                }

                // For text, phone and recording, contact counts appear when either contact
                // checkbox is checked, and student counts when cb_tpr_students is checked.
                if (messagingType.Equals("T") || messagingType.Equals("P") || messagingType.Equals("R"))
                {
                    if (cb_tpr_contacts.Checked ||
                          cb_tpr_contacts_primary_only.Checked)
                    {
                        if (contactCount > 0)
                        {
                            lbl_result_contact.Text = "<a href='javascript:ShowContactResults()'>" + contactCount.ToString() + "</a>" + " Contact records found.";

                        }
                        else
                        {
                            lbl_result_contact.Text = contactCount.ToString() + " Contact records found.";

                        }

                        ph_no_records_contact.Visible = true;

                    }
                    else
                    {
                        ph_no_records_contact.Visible = false;
                    }

                    if (cb_tpr_students.Checked)
                    {

                        studentCount = studentResults.Rows.Count;

                        if (studentCount > 0)
                        {
                            lbl_result_student.Text = "<a href='javascript:ShowStudentResults()'>" + studentCount.ToString() + "</a>" + " Student records found.";

                        }
                        else
                        {
                            lbl_result_student.Text = studentCount.ToString() + " Student records found.";

                        }

                        ph_no_records_student.Visible = true;
                    }
                    else
                    {
                        ph_no_records_student.Visible = false;
                    }

                }
            }
            else if(messagingType.Equals("ET"))
            {
                DataTable contactResults;
                DataTable studentResults;
                DataView sentView;
                DataView notSentView;

                ///////////
                //Display Email Information
                ///////////
                mesg.selectedMesgType = "E";
                // The 'ET' preview runs the email channel first. Its counts are appended to the
                // multi-result labels with <br> between lines.
                CalneRex.MessageCenter.SendMessages(mesg, moduleName, out contactResults, out studentResults, out sentView, out notSentView);

                if (contactResults.Rows.Count > 0)
                {
                    DataView dv = contactResults.DefaultView;
                    dv.Sort = "ContactName ASC";
                    DataTable sortedDT = dv.ToTable();
                    rpt_multi_contact_email_Results.DataSource = sortedDT;
                    rpt_multi_contact_email_Results.DataBind();
                    up_multi_contact_email_Results.Update();
                }

                if (studentResults.Rows.Count > 0)
                {
                    DataView dv = studentResults.DefaultView;
                    dv.Sort = "StudentName ASC";
                    DataTable sortedDT = dv.ToTable();
                    rpt_multi_student_email_Results.DataSource = sortedDT;
                    rpt_multi_student_email_Results.DataBind();
                    up_multi_student_email_Results.Update();
                }

                if (cb_tpr_contacts.Checked ||
                      cb_tpr_contacts_primary_only.Checked)
                {
                    // Counts from each channel are added together, so 5 email contacts and 4 text
                    // contacts give a contactCount of 9.
                    contactCount += contactResults.Rows.Count;

                    if (contactResults.Rows.Count > 0)
                    {
                        lbl_result_multi_contact.Text += "<a href='javascript:ShowMultiContactEmailResults()'>" + contactResults.Rows.Count.ToString() + "</a>" + " Contact email records found." + "<br>";
                    }
                    else
                    {
                        lbl_result_multi_contact.Text += contactResults.Rows.Count.ToString() + " Contact email records found." + "<br>";
                    }

                    ph_no_Multi_records_Contacts.Visible = true;
                }
                else
                {
                    ph_no_Multi_records_Contacts.Visible = false;
                }

                if (cb_tpr_students.Checked)
                {

                    studentCount += studentResults.Rows.Count;

                    if (studentResults.Rows.Count > 0)
                    {
                        lbl_result_multi_students.Text += "<a href='javascript:ShowMultiStudentEmailResults()'>" + studentResults.Rows.Count.ToString() + "</a>" + " Student email records found." + "<br>";
                    }
                    else
                    {
                        lbl_result_multi_students.Text += studentResults.Rows.Count.ToString() + " Student email records found." + "<br>";
                    }

                    ph_no_Multi_records_students.Visible = true;
                }
                else
                {
                    ph_no_Multi_records_students.Visible = false;
                }

                ///////////
                //Display Text Information
                ///////////
                mesg.selectedMesgType = "T";
                // The text channel is then previewed with the same message object, and each label
                // gets a second line.
                CalneRex.MessageCenter.SendMessages(mesg, moduleName, out contactResults, out studentResults, out sentView, out notSentView);

                if (contactResults.Rows.Count > 0)
                {
                    DataView dv = contactResults.DefaultView;
                    dv.Sort = "ContactName ASC";
                    DataTable sortedDT = dv.ToTable();
                    rpt_multi_contact_text_Results.DataSource = sortedDT;
                    rpt_multi_contact_text_Results.DataBind();
                    up_multi_contact_text_Results.Update();
                }

                if (studentResults.Rows.Count > 0)
                {
                    DataView dv = studentResults.DefaultView;
                    dv.Sort = "StudentName ASC";
                    DataTable sortedDT = dv.ToTable();
                    rpt_multi_student_text_Results.DataSource = sortedDT;
                    rpt_multi_student_text_Results.DataBind();
                    up_multi_student_text_Results.Update();
                }

                if (cb_tpr_contacts.Checked ||
                     cb_tpr_contacts_primary_only.Checked)
                {
                    contactCount += contactResults.Rows.Count;

                    if (contactResults.Rows.Count > 0)
                    {
                        lbl_result_multi_contact.Text += "<a href='javascript:ShowMultiContactTextResults()'>" + contactResults.Rows.Count.ToString() + "</a>" + " Contact Text records found." + "<br>";
                    }
                    else
                    {
                        lbl_result_multi_contact.Text += contactResults.Rows.Count.ToString() + " Contact Text records found." + "<br>";
                    }

                    ph_no_Multi_records_Contacts.Visible = true;
                }
                else
                {
                    ph_no_Multi_records_Contacts.Visible = false;
                }

                if (cb_tpr_students.Checked)
                {

                    studentCount += studentResults.Rows.Count;

                    if (studentResults.Rows.Count > 0)
                    {
                        lbl_result_multi_students.Text += "<a href='javascript:ShowMultiStudentTextResults()'>" + studentResults.Rows.Count.ToString() + "</a>" + " Student Text records found." + "<br>";
                    }
                    else
                    {
                        lbl_result_multi_students.Text += studentResults.Rows.Count.ToString() + " Student Text records found." + "<br>";
                    }

                    ph_no_Multi_records_students.Visible = true;
                }
                else
                {
                    ph_no_Multi_records_students.Visible = false;
                }

                //Sending Email a Community Message Senter.
                if (cb_Community_message.Checked)
                {

                    DataTable notSentUsers_community;
                    DataView sentUsers_Community;
                    DataView notSentView_Community;

                    string selectedProgram = rbl_comunity_select.SelectedValue;
                    string userGroupsId = "";

                    //Selecting groups.
                    IList<RadListBoxItem> items = lbox_user_groups.CheckedItems;

                    if (items.Count > 0)
                    {
                        foreach (RadListBoxItem item in items)
                        {
                            userGroupsId += item.Value + ",";
                        }
                    }

                    // The community preview for 'ET' runs email and then text.
                    // communityMembersCount ends as the sum of both passes.
                    CalneRex.MessageCenter.SendMessageClass mesg_c = LoadCommunityMessagingData(false);
                    mesg_c.selectedMesgType = "E";

                    if (!string.IsNullOrEmpty(mesg_c.select_student_id_list) || rbl_comunity_select.SelectedValue == "A")
                    {
                        Community_Message_Center.Message_Center.SendMessages(mesg_c, moduleName, selectedProgram, userGroupsId, email_primary_contact, conn, out notSentUsers_community, out sentUsers_Community, out notSentView_Community);

                        DataView dv = notSentUsers_community.DefaultView;
                        dv.Sort = "FullName ASC";
                        DataTable sortedDT = dv.ToTable();

                        rpt_multi_community_email_Results.DataSource = sortedDT;
                        rpt_multi_community_email_Results.DataBind();

                        up_multi_community_email_Results.Update();

                        int countResults = notSentUsers_community.Rows.Count;

                        communityMembersCount = countResults;

                        if (countResults > 0)
                        {
                            lbl_result_multi_Community_Members.Text += "<a href='javascript:ShowMultiCommunityEmailResults()'>" + countResults.ToString() + "</a>" + " Community members Email records found." + "<br>";
                        }
                        else
                        {
                            lbl_result_multi_Community_Members.Text += countResults.ToString() + " Community members Email records found." + "<br>";
                        }


                        mesg_c.selectedMesgType = "T";
                        Community_Message_Center.Message_Center.SendMessages(mesg_c, moduleName, selectedProgram, userGroupsId, email_primary_contact, conn, out notSentUsers_community, out sentUsers_Community, out notSentView_Community);

                        DataView dv2 = notSentUsers_community.DefaultView;
                        dv2.Sort = "FullName ASC";
                        sortedDT = dv2.ToTable();

                        rpt_multi_community_text_Results.DataSource = sortedDT;
                        rpt_multi_community_text_Results.DataBind();

                        up_multi_community_text_Results.Update();

                        countResults = notSentUsers_community.Rows.Count;
                        communityMembersCount += countResults;

                        if (countResults > 0)
                        {
                            lbl_result_multi_Community_Members.Text += "<a href='javascript:ShowMultiCommunityTextResults()'>" + countResults.ToString() + "</a>" + " Community members Text records found." + "<br>";
                        }
                        else
                        {
                            lbl_result_multi_Community_Members.Text += countResults.ToString() + " Community members Text records found." + "<br>";
                        }

                        ph_no_Multi_records_Community_Members.Visible = true;

                    }
                    else
                    {
                        // When no group members were resolved, only a zero line is added.
                        lbl_result_multi_Community_Members.Text += "0" + " Community members Text records found." + "<br>";
                    }
                }
                else
                {
                    ph_no_Multi_records_Community_Members.Visible = false;
                }
            }
            else if(messagingType.Equals("A"))
            {
                DataTable contactResults;
                DataTable studentResults;
                DataView sentView;
                DataView notSentView;

                ///////////
                //Display Email Information
                ///////////
                mesg.selectedMesgType = "E";
                // The 'A' preview runs email, text and phone in turn. The first two passes match
                // 'ET', and the phone pass fills its own repeaters.
                CalneRex.MessageCenter.SendMessages(mesg, moduleName, out contactResults, out studentResults, out sentView, out notSentView);

                if (contactResults.Rows.Count > 0)
                {
                    DataView dv = contactResults.DefaultView;
                    dv.Sort = "ContactName ASC";
                    DataTable sortedDT = dv.ToTable();
                    rpt_multi_contact_email_Results.DataSource = sortedDT;
                    rpt_multi_contact_email_Results.DataBind();
                    up_multi_contact_email_Results.Update();
                }

                if (studentResults.Rows.Count > 0)
                {
                    DataView dv = studentResults.DefaultView;
                    dv.Sort = "StudentName ASC";
                    DataTable sortedDT = dv.ToTable();
                    rpt_multi_student_email_Results.DataSource = sortedDT;
                    rpt_multi_student_email_Results.DataBind();
                    up_multi_student_email_Results.Update();
                }

                if (cb_tpr_contacts.Checked ||
                      cb_tpr_contacts_primary_only.Checked)
                {
                    contactCount += contactResults.Rows.Count;

                    if (contactResults.Rows.Count > 0)
                    {
                        lbl_result_multi_contact.Text += "<a href='javascript:ShowMultiContactEmailResults()'>" + contactResults.Rows.Count.ToString() + "</a>" + " Contact email records found." + "<br>";
                    }
                    else
                    {
                        lbl_result_multi_contact.Text += contactResults.Rows.Count.ToString() + " Contact email records found." + "<br>";
                    }

                    ph_no_Multi_records_Contacts.Visible = true;
                }
                else
                {
                    ph_no_Multi_records_Contacts.Visible = false;
                }

                if (cb_tpr_students.Checked)
                {

                    studentCount += studentResults.Rows.Count;

                    if (studentResults.Rows.Count > 0)
                    {
                        lbl_result_multi_students.Text += "<a href='javascript:ShowMultiStudentEmailResults()'>" + studentResults.Rows.Count.ToString() + "</a>" + " Student email records found." + "<br>";
                    }
                    else
                    {
                        lbl_result_multi_students.Text += studentResults.Rows.Count.ToString() + " Student email records found." + "<br>";
                    }

                    ph_no_Multi_records_students.Visible = true;
                }
                else
                {
                    ph_no_Multi_records_students.Visible = false;
                }

                ///////////
                //Display Text Information
                ///////////
                mesg.selectedMesgType = "T";
                CalneRex.MessageCenter.SendMessages(mesg, moduleName, out contactResults, out studentResults, out sentView, out notSentView);

                if (contactResults.Rows.Count > 0)
                {
                    DataView dv = contactResults.DefaultView;
                    dv.Sort = "ContactName ASC";
                    DataTable sortedDT = dv.ToTable();
                    rpt_multi_contact_text_Results.DataSource = sortedDT;
                    rpt_multi_contact_text_Results.DataBind();
                    up_multi_contact_text_Results.Update();
                }

                if (studentResults.Rows.Count > 0)
                {
                    DataView dv = studentResults.DefaultView;
                    dv.Sort = "StudentName ASC";
                    DataTable sortedDT = dv.ToTable();
                    rpt_multi_student_text_Results.DataSource = sortedDT;
                    rpt_multi_student_text_Results.DataBind();
                    up_multi_student_text_Results.Update();
                }

                if (cb_tpr_contacts.Checked ||
                     cb_tpr_contacts_primary_only.Checked)
                {
                    contactCount += contactResults.Rows.Count;

                    if (contactResults.Rows.Count > 0)
                    {
                        lbl_result_multi_contact.Text += "<a href='javascript:ShowMultiContactTextResults()'>" + contactResults.Rows.Count.ToString() + "</a>" + " Contact Text records found." + "<br>";
                    }
                    else
                    {
                        lbl_result_multi_contact.Text += contactResults.Rows.Count.ToString() + " Contact Text records found." + "<br>";
                    }

                    ph_no_Multi_records_Contacts.Visible = true;
                }
                else
                {
                    ph_no_Multi_records_Contacts.Visible = false;
                }

                if (cb_tpr_students.Checked)
                {

                    studentCount += studentResults.Rows.Count;

                    if (studentResults.Rows.Count > 0)
                    {
                        lbl_result_multi_students.Text += "<a href='javascript:ShowMultiStudentTextResults()'>" + studentResults.Rows.Count.ToString() + "</a>" + " Student Text records found." + "<br>";
                    }
                    else
                    {
                        lbl_result_multi_students.Text += studentResults.Rows.Count.ToString() + " Student Text records found." + "<br>";
                    }

                    ph_no_Multi_records_students.Visible = true;
                }
                else
                {
                    ph_no_Multi_records_students.Visible = false;
                }

                ///////////
                //Display Phone Information
                ///////////
                mesg.selectedMesgType = "P";
                // The phone pass adds a third line to each multi-result label and adds to the
                // running counts.
                CalneRex.MessageCenter.SendMessages(mesg, moduleName, out contactResults, out studentResults, out sentView, out notSentView);

                if (contactResults.Rows.Count > 0)
                {
                    DataView dv = contactResults.DefaultView;
                    dv.Sort = "ContactName ASC";
                    DataTable sortedDT = dv.ToTable();
                    rpt_multi_contact_Phone_Results.DataSource = sortedDT;
                    rpt_multi_contact_Phone_Results.DataBind();
                    up_multi_contact_Phone_Results.Update();
                }

                if (studentResults.Rows.Count > 0)
                {
                    DataView dv = studentResults.DefaultView;
                    dv.Sort = "StudentName ASC";
                    DataTable sortedDT = dv.ToTable();
                    rpt_multi_student_Phone_Results.DataSource = sortedDT;
                    rpt_multi_student_Phone_Results.DataBind();
                    up_multi_student_Phone_Results.Update();
                }

                if (cb_tpr_contacts.Checked ||
                     cb_tpr_contacts_primary_only.Checked)
                {
                    contactCount += contactResults.Rows.Count;

                    if (contactResults.Rows.Count > 0)
                    {
                        lbl_result_multi_contact.Text += "<a href='javascript:ShowMultiContactPhoneResults()'>" + contactResults.Rows.Count.ToString() + "</a>" + " Contact Phone records found." + "<br>";
                    }
                    else
                    {
                        lbl_result_multi_contact.Text += contactResults.Rows.Count.ToString() + " Contact Phone records found." + "<br>";
                    }

                    ph_no_Multi_records_Contacts.Visible = true;
                }
                else
                {
                    ph_no_Multi_records_Contacts.Visible = false;
                }

                if (cb_tpr_students.Checked)
                {

                    studentCount += studentResults.Rows.Count;

                    if (studentResults.Rows.Count > 0)
                    {
                        lbl_result_multi_students.Text += "<a href='javascript:ShowMultiStudentPhoneResults()'>" + studentResults.Rows.Count.ToString() + "</a>" + " Student Phone records found." + "<br>";
                    }
                    else
                    {
                        lbl_result_multi_students.Text += studentResults.Rows.Count.ToString() + " Student Phone records found." + "<br>";
                    }

                    ph_no_Multi_records_students.Visible = true;
                }
                else
                {
                    ph_no_Multi_records_students.Visible = false;
                }

                //Sending Email a Community Message Senter.
                if (cb_Community_message.Checked)
                {

                    DataTable notSentUsers_community;
                    DataView sentUsers_Community;
                    DataView notSentView_Community;

                    string selectedProgram = rbl_comunity_select.SelectedValue;
                    string userGroupsId = "";

                    //Selecting groups.
                    IList<RadListBoxItem> items = lbox_user_groups.CheckedItems;

                    if (items.Count > 0)
                    {
                        foreach (RadListBoxItem item in items)
                        {
                            userGroupsId += item.Value + ",";
                        }
                    }

                    CalneRex.MessageCenter.SendMessageClass mesg_c = LoadCommunityMessagingData(false);
                    mesg_c.selectedMesgType = "E";

                    if (!string.IsNullOrEmpty(mesg_c.select_student_id_list) || rbl_comunity_select.SelectedValue == "A")
                    {
                        Community_Message_Center.Message_Center.SendMessages(mesg_c, moduleName, selectedProgram, userGroupsId, email_primary_contact, conn, out notSentUsers_community, out sentUsers_Community, out notSentView_Community);

                        DataView dv = notSentUsers_community.DefaultView;
                        dv.Sort = "FullName ASC";
                        DataTable sortedDT = dv.ToTable();

                        rpt_multi_community_email_Results.DataSource = sortedDT;
                        rpt_multi_community_email_Results.DataBind();

                        up_multi_community_email_Results.Update();

                        int countResults = notSentUsers_community.Rows.Count;

                        communityMembersCount = countResults;

                        if (countResults > 0)
                        {
                            lbl_result_multi_Community_Members.Text += "<a href='javascript:ShowMultiCommunityEmailResults()'>" + countResults.ToString() + "</a>" + " Community members Email records found." + "<br>";
                        }
                        else
                        {
                            lbl_result_multi_Community_Members.Text += countResults.ToString() + " Community members Email records found." + "<br>";
                        }


                        mesg_c.selectedMesgType = "T";
                        Community_Message_Center.Message_Center.SendMessages(mesg_c, moduleName, selectedProgram, userGroupsId, email_primary_contact, conn, out notSentUsers_community, out sentUsers_Community, out notSentView_Community);

                        DataView dv2 = notSentUsers_community.DefaultView;
                        dv2.Sort = "FullName ASC";
                        sortedDT = dv2.ToTable();

                        rpt_multi_community_text_Results.DataSource = sortedDT;
                        rpt_multi_community_text_Results.DataBind();

                        up_multi_community_text_Results.Update();

                        countResults = notSentUsers_community.Rows.Count;
                        communityMembersCount += countResults;

                        if (countResults > 0)
                        {
                            lbl_result_multi_Community_Members.Text += "<a href='javascript:ShowMultiCommunityTextResults()'>" + countResults.ToString() + "</a>" + " Community members Text records found." + "<br>";
                        }
                        else
                        {
                            lbl_result_multi_Community_Members.Text += countResults.ToString() + " Community members Text records found." + "<br>";
                        }

                        // The community phone pass comes third. communityMembersCount ends as the
                        // sum of the email, text and phone counts.
                        mesg_c.selectedMesgType = "P";

                        Community_Message_Center.Message_Center.SendMessages(mesg_c, moduleName, selectedProgram, userGroupsId, email_primary_contact, conn, out notSentUsers_community, out sentUsers_Community, out notSentView_Community);

                        DataView dv3 = notSentUsers_community.DefaultView;
                        dv3.Sort = "FullName ASC";
                        sortedDT = dv3.ToTable();

                        rpt_multi_community_Phone_Results.DataSource = sortedDT;
                        rpt_multi_community_Phone_Results.DataBind();

                        up_multi_community_Phone_Results.Update();

                        countResults = notSentUsers_community.Rows.Count;
                        communityMembersCount += countResults;

                        if (countResults > 0)
                        {
                            lbl_result_multi_Community_Members.Text += "<a href='javascript:ShowMultiCommunityPhoneResults()'>" + countResults.ToString() + "</a>" + " Community members Phone records found." + "<br>";
                        }
                        else
                        {
                            lbl_result_multi_Community_Members.Text += countResults.ToString() + " Community members Phone records found." + "<br>";
                        }

                        ph_no_Multi_records_Community_Members.Visible = true;

                    }
                    else
                    {
                        lbl_result_multi_Community_Members.Text += "0" + " Community members Text records found." + "<br>";
                    }
                }
                else
                {
                    ph_no_Multi_records_Community_Members.Visible = false;
                }

            }

            
            // Any nonzero count opens the data panel. For example, 0 contacts, 0 students and 3
            // community members still enables sending.
            if (contactCount > 0 || studentCount>0 || communityMembersCount >0)
            {
                pnl_data.Enabled = true;

                switch (messagingType)
                {
                    case "E":
                        // Email enables the four attachment pickers and btn_send, and shows
                        // div_email again.
                        FileUpload1.Enabled = true;
                        FileUpload2.Enabled = true;
                        FileUpload3.Enabled = true;
                        FileUpload4.Enabled = true;
                        btn_send.Enabled = true;
                        div_email.Attributes.Add("Style", "display:block;");
                        ph_SMS.Visible = false;
                        ph_phone.Visible = false;
                        break;
                    case "T":
                        ph_email.Visible = false;
                        ph_SMS.Visible = true;
                        ph_phone.Visible = false;
                        btn_SendSMS.Enabled = true;
                        break;
                    case "P":
                        ph_email.Visible = false;
                        ph_SMS.Visible = false;
                        ph_phone.Visible = true;
                        btn_sendPhone.Enabled = true;
                        break;
                    case "R":
                        ph_email.Visible = false;
                        ph_SMS.Visible = false;
                        ph_phone.Visible = false;
                        ph_phone_RecodedMes.Visible = true;
                        btn_sendPhoneRecording.Enabled = true;
                        break;
                    // 'ET' and 'A' reapply the multi-channel layout. btn_send stays disabled; the
                    // multi-channel send button is not changed here.
                    case "ET":
                        ph_email.Visible = false;
                        ph_SMS.Visible = false;
                        ph_phone.Visible = false;
                        pnl_email_choice.Visible = false;
                        pnl_PhoneChoice.Visible = false;
                        pnl_savedMessages.Visible = false;
                        ph_phone_RecodedMes.Visible = false;
                        ph_Email_output.Visible = false;
                        ph_SMSOutput.Visible = false;
                        ph_Phone_output.Visible = false;
                        ph_PhoneRecord_output.Visible = false;
                        btn_send.Enabled = false;
                        pnl_scheduleMessage.Visible = true;
                        pnl_tpr_audience_choice.Visible = true;

                        pnl_EmailTextPhone.Visible = true;
                        ph_Multi_output.Visible = false;
                        ph_Community_Email_output.Visible = false;
                        ph_Community_SMSOutput.Visible = false;
                        ph_Community_Phone_output.Visible = false;
                        ph_Community_PhoneRecord_output.Visible = false;
                        ph_Community_Multi_output.Visible = false;

                        break;
                    case "A":
                        ph_email.Visible = false;
                        ph_SMS.Visible = false;
                        ph_phone.Visible = false;
                        pnl_email_choice.Visible = false;
                        pnl_PhoneChoice.Visible = false;
                        pnl_savedMessages.Visible = false;
                        ph_phone_RecodedMes.Visible = false;
                        ph_Email_output.Visible = false;
                        ph_SMSOutput.Visible = false;
                        ph_Phone_output.Visible = false;
                        ph_PhoneRecord_output.Visible = false;
                        btn_send.Enabled = false;
                        pnl_scheduleMessage.Visible = true;
                        pnl_tpr_audience_choice.Visible = true;

                        pnl_EmailTextPhone.Visible = true;
                        ph_Multi_output.Visible = false;
                        ph_Community_Email_output.Visible = false;
                        ph_Community_SMSOutput.Visible = false;
                        ph_Community_Phone_output.Visible = false;
                        ph_Community_PhoneRecord_output.Visible = false;
                        ph_Community_Multi_output.Visible = false;

                        break;
                    default:
                        break;
                }
            }
            else
            {
                // With no recipients, every compose area and every single-channel send button is
                // disabled.
                pnl_data.Enabled = false;

                FileUpload1.Enabled = false;
                FileUpload2.Enabled = false;
                FileUpload3.Enabled = false;
                FileUpload4.Enabled = false;
                ph_email.Visible = false;
                ph_SMS.Visible = false;
                ph_phone.Visible = false;
                btn_SendSMS.Enabled = false;
                btn_sendPhone.Enabled = false;
                btn_sendPhoneRecording.Enabled = false;
                btn_send.Enabled = false;
            }

            update_panel_main.Update();
            update_panel_data.Update();

            //Making the window scrolable again.
            pnl_data.ScrollBars = ScrollBars.Vertical;
        }

        /// <summary>
        /// Sends the text message only after ValidateDateTime passes. The community text, when
        /// enabled, follows the regular one.
        /// </summary>
        protected void btn_sendSMS_Click(object sender, EventArgs e)
        {
            if(ValidateDateTime())
            {
                SMSSend();

                //Sending SMS a Community Message Senter.
                if (cb_Community_message.Checked)
                {
                    CommunitySMSSend();
                }
            }
        }

        /// <summary>
        /// Places the phone call only after ValidateDateTime passes. The community call follows
        /// when enabled.
        /// </summary>
        protected void btn_sendPhone_Click(object sender, EventArgs e)
        {
            if (ValidateDateTime())
            {
                MakeACall();

                //Sending SMS a Community Message Senter.
                if (cb_Community_message.Checked)
                {
                    CommunityMakeACall();
                }
            }
        }

        /// <summary>
        /// Sends the saved recording only after ValidateDateTime passes. The community recording
        /// follows when enabled.
        /// </summary>
        protected void btn_sendPhoneRecording_Click(object sender, EventArgs e)
        {
            if (ValidateDateTime())
            {
                SendRecordedCall();

                //Sending SMS a Community Message Senter.
                if (cb_Community_message.Checked)
                {
                    CommunitySendRecordedCall();
                }
            }
        }

        /// <summary>
        /// Returns true for 'send now'. For 'later' ('1') both a date and a time must be picked;
        /// otherwise an alert names the empty part and false is returned. Each alert uses the same
        /// script key and type, so only one such block is registered per response.
        /// </summary>
        protected bool ValidateDateTime()
        {
            bool validGo = false;

            if (rbl_scheduleTime.SelectedValue.ToString().Equals("1"))
            {
                DateTime? selectedDate = rad_ScheduleDate.SelectedDate;
                TimeSpan? selectedTime = rad_SchedTime.SelectedTime;

                if (selectedDate.HasValue)
                {
                    if (selectedTime.HasValue)
                    {
                        validGo = true;
                    }
                    else
                    {
                        ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "concurrencyContactScript", "<script language='javascript'>alert('" + "Please select a valid time." + "'); </script>", false);
                        validGo = false;
                    }
                }
                else
                {
                    ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "concurrencyContactScript", "<script language='javascript'>alert('" + "Please select a valid date." + "'); </script>", false);
                    validGo = false;
                }
            }
            else
            {
                validGo = true;
            }
            return validGo;
        }

        /// <summary>
        /// Sends the chosen recording through CalneRex.MessageCenter.SendMessages and shows the
        /// recording results. With no selected recording it shows an alert instead. Both update
        /// panels refresh in either case.
        /// </summary>
        protected void SendRecordedCall()
        {
            if (rbl_SavedMessages.SelectedValue.ToString() != "")
            {
                string moduleName = "Message Center";

                DataTable sentList;
                DataTable notSentList;
                DataView sentView;
                DataView notSentView;

                CalneRex.MessageCenter.SendMessages(LoadMessagingData(true), moduleName, out sentList, out notSentList, out sentView, out notSentView);

                rpt_PhoneRecord_NotSent.DataSource = notSentView;
                rpt_PhoneRecord_NotSent.DataBind();

                rpt_PhoneRecord_Sent.DataSource = sentView;
                rpt_PhoneRecord_Sent.DataBind();

                ph_Phone_output.Visible = false;
                ph_phone.Visible = false;
                ph_no_records_contact.Visible = false;
                ph_no_records_student.Visible = false;
                ph_phone_RecodedMes.Visible = false;
                ph_PhoneRecord_output.Visible = true;
                btn_print.Enabled = true;
            }
            else
            {
                ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "concurrencyContactScript", "<script language='javascript'>alert('" + "Please select a saved recording." + "'); </script>", false);
            }
            update_panel_main.Update();
            update_panel_data.Update();
        }

        /// <summary>
        /// Works like SendRecordedCall for community recipients. The send happens only when group
        /// members were resolved or the audience is all.
        /// </summary>
        protected void CommunitySendRecordedCall()
        {
            if (rbl_SavedMessages.SelectedValue.ToString() != "")
            {
                string moduleName = "Community Messenger";

                MySqlConnection messageCenter = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());

                CalneRex.MessageCenter.SendMessageClass mesg = LoadCommunityMessagingData(true);

                DataTable sentList;
                DataView sentView;
                DataView notSentView;


                string selectedProgram = rbl_comunity_select.SelectedValue;
                string userGroupsId = "";
                bool email_primary_contact = true;

                //Selecting groups.
                IList<RadListBoxItem> items = lbox_user_groups.CheckedItems;

                // Each checked group ID is followed by a comma, so groups 3 and 7 give '3,7,'.
                if (items.Count > 0)
                {
                    foreach (RadListBoxItem item in items)
                    {
                        userGroupsId += item.Value + ",";
                    }
                }

                if (!string.IsNullOrEmpty(mesg.select_student_id_list) || rbl_comunity_select.SelectedValue == "A")
                {
                    //Standar Community Message.
                    Community_Message_Center.Message_Center.SendMessages(mesg, moduleName, selectedProgram, userGroupsId, email_primary_contact, messageCenter, out sentList, out sentView, out notSentView);

                    rpt_Community_PhoneRecord_NotSent.DataSource = notSentView;
                    rpt_Community_PhoneRecord_NotSent.DataBind();

                    rpt_Community_PhoneRecord_Sent.DataSource = sentView;
                    rpt_Community_PhoneRecord_Sent.DataBind();

                    ph_Community_Phone_output.Visible = false;
                    ph_phone.Visible = false;
                    ph_no_records_community.Visible = false;
                    ph_phone_RecodedMes.Visible = false;
                    ph_Community_PhoneRecord_output.Visible = true;
                    btn_print.Enabled = true;
                }

            }
            else
            {
                ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "concurrencyContactScript", "<script language='javascript'>alert('" + "Please select a saved recording." + "'); </script>", false);
            }
            update_panel_main.Update();
            update_panel_data.Update();
        }

        /// <summary>
        /// Sends the phone message with sendIt true and binds the sent and not-sent views. The
        /// phone editor is hidden in favor of the results.
        /// </summary>
        protected void MakeACall()
        {
            string moduleName = "Message Center";

            DataTable sentList;
            DataTable notSentList;
            DataView sentView;
            DataView notSentView;

            CalneRex.MessageCenter.SendMessages(LoadMessagingData(true), moduleName, out sentList, out notSentList, out sentView, out notSentView);

            rpt_Phone_NotSent.DataSource = notSentView;
            rpt_Phone_NotSent.DataBind();

            rpt_Phone_Sent.DataSource = sentView;
            rpt_Phone_Sent.DataBind();
            ph_Phone_output.Visible = true;
            ph_phone.Visible = false;
            ph_no_records_contact.Visible = false;
            ph_no_records_student.Visible = false;
            btn_print.Enabled = true;
            update_panel_main.Update();
            update_panel_data.Update();
        }

        /// <summary>
        /// Community phone call. It uses the same group and audience guard as the other community
        /// sends and binds the community phone repeaters.
        /// </summary>
        protected void CommunityMakeACall()
        {
            string moduleName = "Community Messenger";

            MySqlConnection messageCenter = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());

            CalneRex.MessageCenter.SendMessageClass mesg = LoadCommunityMessagingData(true);

            DataTable sentList;
            DataView sentView;
            DataView notSentView;


            string selectedProgram = rbl_comunity_select.SelectedValue;
            string userGroupsId = "";
            bool email_primary_contact = true;

            //Selecting groups.
            IList<RadListBoxItem> items = lbox_user_groups.CheckedItems;

            if (items.Count > 0)
            {
                foreach (RadListBoxItem item in items)
                {
                    userGroupsId += item.Value + ",";
                }
            }

            if (!string.IsNullOrEmpty(mesg.select_student_id_list) || rbl_comunity_select.SelectedValue == "A")
            {
                //Standar Community Message.
                Community_Message_Center.Message_Center.SendMessages(mesg, moduleName, selectedProgram, userGroupsId, email_primary_contact, messageCenter, out sentList, out sentView, out notSentView);

                rpt_Community_Phone_NotSent.DataSource = notSentView;
                rpt_Community_Phone_NotSent.DataBind();

                rpt_Community_Phone_Sent.DataSource = sentView;
                rpt_Community_Phone_Sent.DataBind();
                ph_Community_Phone_output.Visible = true;
                ph_phone.Visible = false;
                ph_no_records_community.Visible = false;
                btn_print.Enabled = true;
            }
            

            update_panel_main.Update();
            update_panel_data.Update();

        }

        /// <summary>
        /// Sends the text message with sendIt true and binds its sent and not-sent views. The SMS
        /// editor is hidden in favor of the results.
        /// </summary>
        protected void SMSSend()
        {
            string moduleName = "Message Center";

            DataTable sentList;
            DataTable notSentList;
            DataView sentView;
            DataView notSentView;

            CalneRex.MessageCenter.SendMessages(LoadMessagingData(true), moduleName, out sentList, out notSentList, out sentView, out notSentView);

            rpt_SMS_NotSent.DataSource = notSentView;
            rpt_SMS_NotSent.DataBind();

            rpt_SMS_Sent.DataSource = sentView;
            rpt_SMS_Sent.DataBind();
            ph_SMSOutput.Visible = true;
            ph_SMS.Visible = false;
            ph_no_records_contact.Visible = false;
            ph_no_records_student.Visible = false;
            btn_print.Enabled = true;
            update_panel_main.Update();
            update_panel_data.Update();
        }

        /// <summary>
        /// Community text send, with the same group IDs and guard as the other community sends.
        /// </summary>
        protected void CommunitySMSSend()
        {
            string moduleName = "Community Messenger";

            MySqlConnection messageCenter = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());

            CalneRex.MessageCenter.SendMessageClass mesg = LoadCommunityMessagingData(true);

            DataTable sentList;
            DataView sentView;
            DataView notSentView;


            string selectedProgram = rbl_comunity_select.SelectedValue;
            string userGroupsId = "";
            bool email_primary_contact = true;

            //Selecting groups.
            IList<RadListBoxItem> items = lbox_user_groups.CheckedItems;

            if (items.Count > 0)
            {
                foreach (RadListBoxItem item in items)
                {
                    userGroupsId += item.Value + ",";
                }
            }

            if (!string.IsNullOrEmpty(mesg.select_student_id_list) || rbl_comunity_select.SelectedValue == "A")
            {
                //Standar Community Message.
                Community_Message_Center.Message_Center.SendMessages(mesg, moduleName, selectedProgram, userGroupsId, email_primary_contact, messageCenter, out sentList, out sentView, out notSentView);

                rpt_Community_SMS_NotSent.DataSource = notSentView;
                rpt_Community_SMS_NotSent.DataBind();

                rpt_Community_SMS_Sent.DataSource = sentView;
                rpt_Community_SMS_Sent.DataBind();
                ph_Community_SMSOutput.Visible = true;
                ph_SMS.Visible = false;
                ph_no_records_community.Visible = false;
                btn_print.Enabled = true;
            }


            update_panel_main.Update();
            update_panel_data.Update();

        }

        /// <summary>
        /// '0' (now) hides the date and time panel. '1' (later) shows it and resets the pickers to
        /// today and the current time.
        /// </summary>
        protected void rbl_scheduleTime_SelectedIndexChanged(object sender, EventArgs e)
        {
            string scheduleOptionSelected = rbl_scheduleTime.SelectedValue.ToString();

            switch (scheduleOptionSelected)
            {
                case "0":
                    pnl_DateTime.Visible = false;
                    break;
                case "1":
                    pnl_DateTime.Visible = true;

                    ResetRadDateTime();

                    break;
            }
        }

        /// <summary>
        /// Shape of the JSON that CheckQueuedMessages writes: a single queuedMessages string
        /// holding a row count, for example '5'.
        /// </summary>
        public class ReturnQueuedMessages
        {
            public string queuedMessages;
        }

        /// <summary>
        /// Page method called from browser script. It counts rows in message_center_queue_v2 for
        /// the current building and a numeric type, and writes the count as indented JSON straight
        /// to the response. 'T' maps to '1', 'P' to '2' and 'R' to '3'; any other value, including
        /// 'E', keeps the default '1'.
        /// </summary>
        [System.Web.Services.WebMethod(EnableSession = true)]
        public static void CheckQueuedMessages(string messageType)
        {

            string buildingNumber = (Lic_Specs.CurrentBuildingSpecs()).lic_Number;

            ReturnQueuedMessages rqm = new ReturnQueuedMessages();
               rqm.queuedMessages = "0";

               string SpecificMessageType = "1";

               switch (messageType)
               {
                   case "T":
                       SpecificMessageType = "1";
                       break;
                   case "P":
                       SpecificMessageType = "2";
                       break;
                   case "R":
                       SpecificMessageType = "3";
                       break;
                   default:
                       break;
               }

                // Building number and mapped type go into the query text as quoted strings. Every
                // matching row is fetched, and only its count is used.
                DataTable dt_query =
                    TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT * FROM message_center_queue_v2 WHERE BuildingNumber = '"+buildingNumber+"' AND MessageType = '"+SpecificMessageType+"';");


                rqm.queuedMessages = dt_query.Rows.Count.ToString();

                string serializedObj = JsonConvert.SerializeObject(rqm, Formatting.Indented);

                // The response is cleared, written and ended here, so no page markup follows the
                // JSON. Response.End stops further processing of the request.
                HttpContext.Current.Response.Clear();
                HttpContext.Current.Response.ContentEncoding = System.Text.Encoding.UTF8;
                HttpContext.Current.Response.ContentType = "application/json";

                HttpContext.Current.Response.Write(serializedObj);
                HttpContext.Current.Response.Flush();
                HttpContext.Current.Response.End();
        }

        /// <summary>
        /// Copies the clicked activity into lbox_activities_sub. As with students, picking it again
        /// adds a second copy.
        /// </summary>
        protected void lbox_activities_SelectedIndexChanged(object sender, EventArgs e)
        {

            ListItem line_activities = new ListItem();
            line_activities.Value = lbox_activities.SelectedItem.Value;
            line_activities.Text = lbox_activities.SelectedItem.Text;

            lbox_activities_sub.Items.Add(line_activities);
            lbox_activities_sub.DataBind();
        }

        /// <summary>
        /// Removes the clicked chosen activity by matching Value and Text.
        /// </summary>
        protected void lbox_activities_sub_SelectedIndexChanged(object sender, EventArgs e)
        {
            ListItem line_activities = new ListItem();
            line_activities.Value = lbox_activities_sub.SelectedItem.Value;
            line_activities.Text = lbox_activities_sub.SelectedItem.Text;

            lbox_activities_sub.Items.Remove(line_activities);
        }

        /// <summary>
        /// Builds a readable description of the audience: the selected option's text plus its
        /// parameters. For example, a sequential range gives '… - From:  1001 to:  1050'. Student,
        /// contact and activity IDs are joined as in LoadMessagingData, courses use their display
        /// text instead of their values, and an option not listed returns the option text alone.
        /// </summary>
        protected string rbl_select_TextForLogs()
        {
            string val = rbl_select.SelectedItem.Text;

            switch (rbl_select.SelectedValue)
            {

                case "S":
                    val += " - " + "From: " + " " + txt_student_from.Text + " " + "to: " + " " + txt_student_to.Text;
                    break;
                case "R":

                    string student_sub_id, id_list, select_id;
                    student_sub_id = "";
                    id_list = "";
                    select_id = "";

                    if (lbox_student_sub.Items.Count > 0)
                    {
                        for (int i = 0; i < lbox_student_sub.Items.Count; i++)
                        {
                            student_sub_id = lbox_student_sub.Items[i].Value;
                            select_id = select_id + student_sub_id + ",";
                        }

                        select_id = select_id.Remove(select_id.Length - 1, 1); //Emove the last coma

                    }
                    val += " - " + "StudentIDs: " + " " + select_id;
                break;
                case "O":

                    string contact_sub_id, id_list2, select_id2;
                    contact_sub_id = "";
                    id_list2 = "";
                    select_id2 = "";

                    if (lbox_contact_sub.Items.Count > 0)
                    {
                        for (int i = 0; i < lbox_contact_sub.Items.Count; i++)
                        {
                            contact_sub_id = lbox_contact_sub.Items[i].Value;
                            select_id2 = select_id2 + contact_sub_id + ",";
                        }

                        select_id2 = select_id2.Remove(select_id2.Length - 1, 1); //Emove the last coma

                    }
                        val += " - " + "ContactIDs: " + " " + select_id2;
                    break;
                case "G":
                    val += " - " + "From: " + " " + ddl_grade_from.SelectedItem.Text + " " + "to: " + " " + ddl_grade_to.SelectedItem.Text + 
                    "; Gender: " + " " + ddl_gender.SelectedItem.Text;
                    break;
                case "A":
                    val += " - " + "From: " + " " + txt_advisor_from.Text + " to: " + txt_advisor_to.Text;
                    break;
                case "C":
                    val += " - ";
                    string course_number_section = "";

                    for (int i = 0; i < lbox_selected_courses.Items.Count; i++)
                    {
                        string texttemp = lbox_selected_courses.Items[i].Text;
                        course_number_section += texttemp + ", ";
                    }

                    val += course_number_section.Substring(0, course_number_section.Length - 2);

                    break;
                case "Y":

                    string activity_sub_id, id_list3;
                    activity_sub_id = "";
                    id_list3 = "";

                    if (lbox_activities_sub.Items.Count > 0)
                    {
                        for (int i = 0; i < lbox_activities_sub.Items.Count; i++)
                        {
                            activity_sub_id = lbox_activities_sub.Items[i].Value;
                            id_list3 = id_list3 + activity_sub_id + ",";
                        }

                        id_list3 = id_list3.Remove(id_list3.Length - 1, 1);

                    }
                    val += " - " + id_list3;
                    break;
                case "B":
                    // Each checked bus value is looked up in rms_buses, and its display text is
                    // added with ' - ' after it.
                    IEnumerable<object> checkedItems = rms_buses.Value;
                    string BusNumbers = "";

                    foreach (string id in checkedItems)
                    {
                        MultiSelectItem item = rms_buses.Items.FindChildByValue(id);
                        BusNumbers = BusNumbers + item.Text + " - ";
                    }

                    if (BusNumbers.Length > 0)
                    {
                        BusNumbers = BusNumbers.Remove(BusNumbers.Length - 1, 1);
                    }

                    val += BusNumbers;
                    break;
            }

            return val;
        }

        /// <summary>
        /// Sends the combined message after the schedule check. The community version follows when
        /// enabled.
        /// </summary>
        protected void btn_SendMultiMessage_Click(object sender, EventArgs e)
        {
            if (ValidateDateTime())
            {
                SendMultiMessage();

                //Sending Email a Community Message Senter.
                if (cb_Community_message.Checked)
                {
                    CommunitySendMultiMessage();
                }
            }
            
        }

        /// <summary>
        /// Community send for the combined types. 'A' sends email, text and phone and shows the
        /// call results; 'ET' sends email and text and hides them. Nothing is sent, and the
        /// multi-output area stays as it was, unless group members were resolved or the audience is
        /// all.
        /// </summary>
        protected void CommunitySendMultiMessage()
        {
            string moduleName = "Community Messenger";
            bool email_primary_contact = true;

            MySqlConnection messageCenter = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());

            CalneRex.MessageCenter.SendMessageClass mesg = LoadCommunityMessagingData(true);

            if (!string.IsNullOrEmpty(mesg.select_student_id_list) || rbl_comunity_select.SelectedValue == "A")
            {
                DataTable sentList;
                DataView sentView;
                DataView notSentView;

                if (mesg.selectedMesgType.Equals("A"))
                {
                    // Changing selectedMesgType on the same object between calls sends one message
                    // per channel with the same content and recipients.
                    mesg.selectedMesgType = "E";


                    string selectedProgram = rbl_comunity_select.SelectedValue;
                    string userGroupsId = "";

                    //Selecting groups.
                    IList<RadListBoxItem> items = lbox_user_groups.CheckedItems;

                    if (items.Count > 0)
                    {
                        foreach (RadListBoxItem item in items)
                        {
                            userGroupsId += item.Value + ",";
                        }
                    }

                    //Standar Community Message.
                    Community_Message_Center.Message_Center.SendMessages(mesg, moduleName, selectedProgram, userGroupsId, email_primary_contact, messageCenter, out sentList, out sentView, out notSentView);

                    rpt_Community_not_sent_email.DataSource = notSentView;
                    rpt_Community_not_sent_email.DataBind();

                    rpt_Community_sent_email.DataSource = sentView;
                    rpt_Community_sent_email.DataBind();

                    mesg.selectedMesgType = "T";
                    Community_Message_Center.Message_Center.SendMessages(mesg, moduleName, selectedProgram, userGroupsId, email_primary_contact, messageCenter, out sentList, out sentView, out notSentView);

                    rpt_Community_not_sent_Text.DataSource = notSentView;
                    rpt_Community_not_sent_Text.DataBind();

                    rpt_Community_sent_Text.DataSource = sentView;
                    rpt_Community_sent_Text.DataBind();

                    mesg.selectedMesgType = "P";
                    Community_Message_Center.Message_Center.SendMessages(mesg, moduleName, selectedProgram, userGroupsId, email_primary_contact, messageCenter, out sentList, out sentView, out notSentView);

                    rpt_Community_not_sent_Call.DataSource = notSentView;
                    rpt_Community_not_sent_Call.DataBind();

                    rpt_Community_sent_Call.DataSource = sentView;
                    rpt_Community_sent_Call.DataBind();

                    ph_call_Community_output.Visible = true;

                }
                else if (mesg.selectedMesgType.Equals("ET"))
                {
                    mesg.selectedMesgType = "E";

                    string selectedProgram = rbl_comunity_select.SelectedValue;
                    string userGroupsId = "";

                    //Selecting groups.
                    IList<RadListBoxItem> items = lbox_user_groups.CheckedItems;

                    if (items.Count > 0)
                    {
                        foreach (RadListBoxItem item in items)
                        {
                            userGroupsId += item.Value + ",";
                        }
                    }


                    //Standar Community Message.
                    Community_Message_Center.Message_Center.SendMessages(mesg, moduleName, selectedProgram, userGroupsId, email_primary_contact, messageCenter, out sentList, out sentView, out notSentView);

                    rpt_Community_not_sent_email.DataSource = notSentView;
                    rpt_Community_not_sent_email.DataBind();

                    rpt_Community_sent_email.DataSource = sentView;
                    rpt_Community_sent_email.DataBind();

                    //Text
                    mesg.selectedMesgType = "T";
                    Community_Message_Center.Message_Center.SendMessages(mesg, moduleName, selectedProgram, userGroupsId, email_primary_contact, messageCenter, out sentList, out sentView, out notSentView);

                    rpt_Community_not_sent_Text.DataSource = notSentView;
                    rpt_Community_not_sent_Text.DataBind();

                    rpt_Community_sent_Text.DataSource = sentView;
                    rpt_Community_sent_Text.DataBind();
                    ph_call_Community_output.Visible = false;
                }

                ph_Community_Multi_output.Visible = true;
                pnl_EmailTextPhone.Visible = false;
                ph_no_Multi_records_Contacts.Visible = false;
                btn_print.Enabled = true;
            }
            

            update_panel_main.Update();
            update_panel_data.Update();
        }

        /// <summary>
        /// Sends one message through each channel of a combined type by changing selectedMesgType
        /// between calls on the same object: 'A' sends E, T then P, and 'ET' sends E then T. Each
        /// call's views go to that channel's repeaters. Any other type sends nothing but still
        /// shows the multi-output area and enables printing.
        /// </summary>
        protected void SendMultiMessage()
        {
            string moduleName = "Message Center";

            DataTable sentList;
            DataTable notSentList;
            DataView sentView;
            DataView notSentView;

            CalneRex.MessageCenter.SendMessageClass mesg = LoadMessagingData(true);

            if (mesg.selectedMesgType.Equals("A"))
            {
                mesg.selectedMesgType = "E";
                CalneRex.MessageCenter.SendMessages(mesg, moduleName, out sentList, out notSentList, out sentView, out notSentView);

                rpt_not_sent_email.DataSource = notSentView;
                rpt_not_sent_email.DataBind();

                rpt_sent_email.DataSource = sentView;
                rpt_sent_email.DataBind();

                mesg.selectedMesgType = "T";
                CalneRex.MessageCenter.SendMessages(mesg, moduleName, out sentList, out notSentList, out sentView, out notSentView);

                rpt_not_sent_Text.DataSource = notSentView;
                rpt_not_sent_Text.DataBind();

                rpt_sent_Text.DataSource = sentView;
                rpt_sent_Text.DataBind();

                mesg.selectedMesgType = "P";
                CalneRex.MessageCenter.SendMessages(mesg, moduleName, out sentList, out notSentList, out sentView, out notSentView);

                rpt_not_sent_Call.DataSource = notSentView;
                rpt_not_sent_Call.DataBind();

                rpt_sent_Call.DataSource = sentView;
                rpt_sent_Call.DataBind();

                ph_call_output.Visible = true;

            }
            else if (mesg.selectedMesgType.Equals("ET"))
            {
                mesg.selectedMesgType = "E";
                CalneRex.MessageCenter.SendMessages(mesg, moduleName, out sentList, out notSentList, out sentView, out notSentView);

                rpt_not_sent_email.DataSource = notSentView;
                rpt_not_sent_email.DataBind();

                rpt_sent_email.DataSource = sentView;
                rpt_sent_email.DataBind();

                mesg.selectedMesgType = "T";
                CalneRex.MessageCenter.SendMessages(mesg, moduleName, out sentList, out notSentList, out sentView, out notSentView);

                rpt_not_sent_Text.DataSource = notSentView;
                rpt_not_sent_Text.DataBind();

                rpt_sent_Text.DataSource = sentView;
                rpt_sent_Text.DataBind();
                ph_call_output.Visible = false;
            }
            ph_Multi_output.Visible = true;
            pnl_EmailTextPhone.Visible = false;
            ph_no_Multi_records_Contacts.Visible = false;
            ph_no_Multi_records_students.Visible = false;
            btn_print.Enabled = true;
            update_panel_main.Update();
            update_panel_data.Update();
        }

        /// <summary>
        /// Rebuilds the tag list with 'All' and 'Any Tag' first, then one entry for each tag used
        /// by member students included in attendance. A NULL TagNumber from the LEFT JOIN becomes a
        /// 'No Tag' entry. The earlier selection is restored when its value is still listed;
        /// otherwise 'All' is selected.
        /// </summary>
        public void FilterTagGroupDDLChoices()
        {
            string studentTable = SqlTableDefinitions.GetAYearTablename("Students");
            string tagTable = SqlTableDefinitions.GetAYearTablename("SysInfo_Tags");

            string tempTagVal = ddl_tag.SelectedValue;

            ddl_tag.Items.Clear();

            ddl_tag.Items.Add(new ListItem("All", "All"));

            ddl_tag.Items.Add(new ListItem("Any Tag", "Any Tag"));

            int buildingNum = Convert.ToInt32((Lic_Specs.CurrentBuildingSpecs()).lic_Number);

            string dbBuildingRes = "";
            

            // A building number above zero limits the list to that building. Otherwise students
            // from all buildings count.
            if (buildingNum > 0)
            {
                dbBuildingRes = "AND s.DbBuildingNumber = " + buildingNum + " ";
            }


            DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT tt.TagNumber "+
                                                                                ", tt.Tag "+
                                                                                "FROM "+studentTable+" s "+
                                                                                "LEFT JOIN "+tagTable+" tt ON (tt.TagNumber=s.TagNumber) "+
                                                                                "WHERE 1=1 "+dbBuildingRes+"AND s.IsMember=1 "+
                                                                                "AND s.IncludeInAttendance=1 GROUP BY tt.Tag, tt.TagNumber "+
                                                                                "ORDER BY tt.Tag;");
            for (int rowIndex = 0; rowIndex < dt.Rows.Count; rowIndex++)
            {
                if (String.IsNullOrEmpty(dt.Rows[rowIndex]["TagNumber"].ToString()))
                {
                    ddl_tag.Items.Add(new ListItem("No Tag", "No Tag"));
                }
                else
                {
                    ddl_tag.Items.Add(new ListItem(dt.Rows[rowIndex]["Tag"].ToString(), dt.Rows[rowIndex]["TagNumber"].ToString()));
                }

            }

            ddl_tag.SelectedValue = "All";
            if (tempTagVal != "")
            {
                foreach (ListItem li in ddl_tag.Items)
                {
                    if (li.Value == tempTagVal)
                    {
                        ddl_tag.SelectedValue = li.Value;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Clicking a chosen course removes it. ListItem equality on Value and Text finds the
        /// entry.
        /// </summary>
        protected void lbox_selected_courses_SelectedIndexChanged(object sender, EventArgs e)
        {

            ListItem item = new ListItem();
            item.Value = lbox_selected_courses.SelectedItem.Value;
            item.Text = lbox_selected_courses.SelectedItem.Text;

            lbox_selected_courses.Items.Remove(item);

            update_panel_main.Update();
        }
        
        /// <summary>
        /// Adds the picked course (value such as '2000X1', text the long course label) unless
        /// nothing was picked. The combo box is then cleared and refocused for the next search.
        /// </summary>
        protected void rcb_courses_SelectedIndexChanged(object sender, RadComboBoxSelectedIndexChangedEventArgs e)
        {
            ListItem item = new ListItem();
            item.Value = rcb_courses.SelectedValue;
            item.Text = rcb_courses.Text;

            if (item.Value != "")
            {
                lbox_selected_courses.Items.Add(item);
                lbox_selected_courses.DataBind();
            }

            rcb_courses.SelectedValue = "";
            rcb_courses.Text = "";
            rcb_courses.Focus();
            update_panel_main.Update();
        }

        /// <summary>
        /// Load-on-demand handler. It searches up to 300 sections that match the cleaned typed text
        /// and drops any already in lbox_selected_courses, so the search never offers a section
        /// that is already chosen.
        /// </summary>
        protected void rcb_courses_ItemsRequested(object sender, RadComboBoxItemsRequestedEventArgs e)
        {
            string limit = "LIMIT 300";

            DataTable courseResults = LoadCourses(limit, GalmeNia.Common_thread_safe.StringCleaner(e.Text)); // Using the StringCleaner to remove any potentioal bad character to be use to search

            ////////////////Removing the coures that already exists in the results list and the client window list.
            for (int i = 0; i < lbox_selected_courses.Items.Count; i++)
            {
                string courseNumberSection = (lbox_selected_courses.Items[i]).Value; //"2000X1"

                DataRow[] delrow;
                delrow = courseResults.Select("CourseNumberSection = '" + courseNumberSection + "'");

                if (delrow.Length == 1)
                {
                    // Delete only marks the row. AcceptChanges below removes the marked rows
                    // before binding.
                    delrow[0].Delete();
                }
            }

            courseResults.AcceptChanges();
            rcb_courses.DataTextField = "CourseName";
            rcb_courses.DataValueField = "CourseNumberSection";
            rcb_courses.DataSource = courseResults;
            rcb_courses.DataBind();
        }

        /// <summary>
        /// Builds the course search. Each row is a course joined to its sections, term and teacher,
        /// keyed by CourseNumberSection, which is CourseNum plus 'X' plus SectionID. From the 2021
        /// school year on, the label and search use UserCourseID instead of CourseNum and sort by
        /// its numeric value. Sections with term 0 or null, or period 255 or null, are left out.
        /// The filter matches course name, course ID or teacher.
        /// </summary>
        protected DataTable LoadCourses(string limit, string filterString)
        {
            string courseListTablename  = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");
            string courseSecitonsTablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections");
            string teacherstablename    = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers");
            string termCodeTablename    = "Static_Terms";

            // The filter is escaped before it goes into the LIKE patterns. A null filter becomes
            // empty, and '%%' then matches every row.
            string safeFilter = filterString == null ? "" : MySqlHelper.EscapeString(filterString);

            short thisSchoolYr = Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]);

            string query = "SELECT CAST(CONCAT(c.CourseNum, 'X', cs.SectionID) AS CHAR) AS CourseNumberSection ";
            if (thisSchoolYr >= 2021)
            {
                query += ", CAST(CONCAT(c.UserCourseID, '-', tc.TermCodeDescShort, '-', cs.Period, '-', IFNULL(t.Teacher,''), '-', c.CourseName) AS CHAR) AS CourseName ";
            }
            else
            {
                query += ", CAST(CONCAT(c.CourseNum, '-', tc.TermCodeDescShort, '-', cs.Period, '-', IFNULL(t.Teacher,''), '-', c.CourseName) AS CHAR) AS CourseName ";
            }
            query +=
                ", c.CourseNum AS CourseNumber " +
                ", c.CourseName AS CourseNameShort " +
                ", tc.TermCodeDescShort " +
                ", cs.Period " +
                ", IFNULL(t.Teacher,'') AS Teacher ";
            query +=
                "FROM " + courseListTablename + " c " +
                "LEFT JOIN " + courseSecitonsTablename + " cs ON c.CourseNum = cs.CourseNum " +
                "LEFT JOIN " + termCodeTablename + " tc ON tc.TermCode = cs.TermCode " +
                "LEFT JOIN " + teacherstablename + " t ON cs.Teacher = t.TeacherNumber " +
                "WHERE cs.TermCode <> 0 " +
                "AND cs.TermCode IS NOT NULL " +
                "AND cs.Period <> 255 " +
                "AND cs.Period IS NOT NULL ";
            // Casting UserCourseID to SIGNED makes '10' sort after '9' rather than before it.
            if (thisSchoolYr >= 2021)
            {
                    query += "AND (CONCAT(c.CourseName, '*') LIKE '%" + safeFilter + "%' OR c.UserCourseID LIKE '%" + safeFilter + "%' OR t.Teacher LIKE '%" + safeFilter + "%') " +
                        "ORDER BY CAST(c.UserCourseID AS SIGNED), cs.TermCode, cs.Period " + limit + ";";
            }
            else
            {
                query += "AND (CONCAT(c.CourseName, '*') LIKE '%" + safeFilter + "%' OR c.CourseNum LIKE '%" + safeFilter + "%' OR t.Teacher LIKE '%" + safeFilter + "%') " +
                             "ORDER BY c.CourseNum, cs.TermCode, cs.Period " + limit + ";";
            }

            return (DataTable)(TelmeLio.DataAccess.RunSqlQuerywithDataTable(query));
        }

        /// <summary>
        /// Copies the clicked contact into lbox_contact_sub after clearing the result labels.
        /// Duplicates are not checked.
        /// </summary>
        protected void lbox_contact_names_SelectedIndexChanged(object sender, EventArgs e)
        {

            lbl_result_student.Text = "";
            lbl_result_contact.Text = "";
            lbl_result_multi_contact.Text = "";
            lbl_result_multi_students.Text = "";
            lbl_result_multi_Community_Members.Text = "";
            lbl_result_community.Text = "";

            ListItem linestudents = new ListItem();
            linestudents.Value = lbox_contact_names.SelectedItem.Value;
            linestudents.Text = lbox_contact_names.SelectedItem.Text;

            lbox_contact_sub.Items.Add(linestudents);
            lbox_contact_sub.DataBind();
        }

        /// <summary>
        /// Removes the clicked chosen contact by matching Value and Text, after clearing the result
        /// labels.
        /// </summary>
        protected void lbox_contact_sub_SelectedIndexChanged(object sender, EventArgs e)
        {
            lbl_result_student.Text = "";
            lbl_result_contact.Text = "";
            lbl_result_multi_contact.Text = "";
            lbl_result_multi_students.Text = "";
            lbl_result_multi_Community_Members.Text = "";
            lbl_result_community.Text = "";

            ListItem linestudents = new ListItem();
            linestudents.Value = lbox_contact_sub.SelectedItem.Value;
            linestudents.Text = lbox_contact_sub.SelectedItem.Text;
            lbox_contact_sub.Items.Remove(linestudents);

        }

        /// <summary>
        /// Switches the audience to contacts and loads the contact picker. For any FamRefNum other
        /// than '0', it adds that contact to the chosen list when a Contacts row exists. The value
        /// is escaped before querying, and a FamRefNum with no row adds nothing.
        /// </summary>
        protected void RedirectEmailContact(string famRefNum)
        {
            string tableContacts = "Contacts";

            rbl_select.SelectedValue = "O";

            lbl_result_student.Text = "";
            lbl_result_contact.Text = "";
            lbl_result_multi_contact.Text = "";
            lbl_result_multi_students.Text = "";
            lbl_result_multi_Community_Members.Text = "";
            lbl_result_community.Text = "";

            LoadSelect();

            if (famRefNum != "0")
            {
                DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT CONCAT(IFNULL(LastName,''), ', ', IFNULL(FirstName,'')) AS ContactName FROM " + tableContacts + " WHERE FamRefNum = '" + MySqlHelper.EscapeString(famRefNum) + "' ; ");

                if (dt.Rows.Count > 0)
                {
                    ListItem linestudents = new ListItem();
                    linestudents.Value = famRefNum;
                    linestudents.Text = dt.Rows[0]["ContactName"].ToString();

                    lbox_contact_sub.Items.Add(linestudents);
                }
            }
        }

        /// <summary>
        /// Locks or unlocks the audience checkboxes. true (contacts audience) checks the two
        /// primary-contact boxes, unchecks the student and all-contacts boxes, and disables all of
        /// them. false enables them all and leaves their checked state as it was.
        /// </summary>
        protected void ToggleCheckboxes(bool randomContacts)
        {
            bool enable = true;
            bool disable = false;

            if (randomContacts)
            {
                // The two primary-contact boxes are checked here. The chained assignment then sets
                // every listed Enabled, and the other boxes' Checked, to false, so these two stay
                // checked but locked.
                cb_email_primary_contact.Checked = cb_tpr_contacts_primary_only.Checked = true;
                cb_email_primary_contact.Enabled = 
                cb_tpr_contacts_primary_only.Enabled =
                cb_email_student.Enabled =
                cb_email_student.Checked = 
                cb_tpr_contacts.Enabled =
                cb_tpr_contacts.Checked = 
                cb_tpr_students.Enabled = 
                cb_tpr_students.Checked = disable;

            }
            else
            {
                //Unlocking the nomral functions
                cb_tpr_students.Enabled = enable;
                cb_tpr_contacts_primary_only.Enabled = enable;
                cb_tpr_contacts.Enabled = enable;
                cb_email_primary_contact.Enabled = 
                cb_email_student.Enabled = enable;
            }
  
        }

        /// <summary>
        /// Reloads the student picker so inactive students appear or disappear at once. Students
        /// already chosen stay in lbox_student_sub.
        /// </summary>
        protected void cb_IncludeInactive_CheckedChanged(object sender, EventArgs e)
        {
            LoadStudents();
        }

        protected void rbl_comunity_select_SelectedIndexChanged(object sender, EventArgs e)
        {
            LoadCommunitySelect();
        }

        /// <summary>
        /// The group list is shown and loaded only for the group audience ('G'); 'A' hides it.
        /// btn_ok is enabled in both cases.
        /// </summary>
        protected void LoadCommunitySelect()
        {

            string selectOptionSelected = rbl_comunity_select.SelectedValue.ToString();

            btn_ok.Enabled = true;

            switch (selectOptionSelected)
            {
                case "A":
                    ph_group.Visible = false;
                    break;
                case "G":
                    ph_group.Visible = true;
                    LoadMessage_Center_Groups();
                    break;
            }

            update_panel_main.Update();

        }

        /// <summary>
        /// Loads community groups not marked deleted, sorted by name. Their AutoSequenceID values
        /// are what LoadCommunityMessagingData puts into its group IN clause.
        /// </summary>
        protected void LoadMessage_Center_Groups()
        {
            string tablename = "Community_Message_Center_Groups";


            DataTable dt_results =
            TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT AutoSequenceID "+
                                        ", GroupName " +
                                        "FROM "+tablename+" WHERE IsDeleted=0 ORDER BY GroupName;");

            lbox_user_groups.DataTextField = "GroupName";
            lbox_user_groups.DataValueField = "AutoSequenceID";
            lbox_user_groups.DataSource = dt_results;
            lbox_user_groups.DataBind();
            

        }

        /// <summary>
        /// Shows or hides the community settings as the checkbox changes. The preview and send
        /// handlers read the same checkbox to decide whether to include community recipients.
        /// </summary>
        protected void cb_Community_message_CheckedChanged(object sender, EventArgs e)
        {

            if (cb_Community_message.Checked)
            {
                plh_community_Settings.Visible = true;
            }
            else
            {
                plh_community_Settings.Visible = false;
            }

            update_panel_main.Update();
        }

}
}
