/*
 * Handles the primary-contact and new-student steps of a family enrollment form, and writes the
 * primary contact to the database. The click handlers copy control values into page-level
 * DataTables (dt_PrimaryContact, dt_NewChildren) and refresh the review labels and repeaters
 * through updateReviewPanel. They then register a one-shot client script that calls SwitchPanels,
 * so the browser lands on the right panel after the partial postback. SaveNewPrimaryContactInfo
 * reads the text boxes and check boxes directly rather than dt_PrimaryContact, so those controls
 * must still hold the entered values when it is called.
 */
using System;
using System.Data;
using System.Web.UI;
using System.Web.UI.WebControls;
using GalmeNia;
using TelmeLio;
using BririVio;
using MySql.Data.MySqlClient;

namespace Parent
{
    public partial class New_Family_Enrollment_Refresh : System.Web.UI.Page
    {
        /// <summary>
        /// Save primary contact info to the database
        /// </summary>
        protected void SaveNewPrimaryContactInfo(int EnrollmentAutoSequenceID)
        {
            // The target table name is concatenated straight into the SQL text, so it must stay a
            // fixed local value and never come from input.
            string table = "IncomingNewContacts";
            // Every row inserted here gets ContactID 1; the value is concatenated into the VALUES
            // list rather than passed as a parameter.
            int ContactID = 1;
            // Title has no control on this form, so it is always whatever ChangeBlankToNULL
            // returns for an empty string. Throughout this method, a result equal to the literal
            // "NULL" is the marker that becomes DBNull further down.
            string title = ChangeBlankToNULL("");
            string Relationship = ChangeBlankToNULL(txt_relationship_pc.Text.Trim());
            string FirstName = ChangeBlankToNULL(txt_first_name_pc.Text.Trim());
            string LastName = ChangeBlankToNULL(txt_last_name_pc.Text.Trim());
            string Address = ChangeBlankToNULL(txt_address_pc.Text.Trim());
            string Address2 = ChangeBlankToNULL(txt_address2_pc.Text.Trim());
            string City = ChangeBlankToNULL(txt_city_pc.Text.Trim());
            // The state comes from the drop-down's SelectedValue, not from typed text, so it is
            // whatever value string the list item carries.
            string State = ChangeBlankToNULL(ddl_states_pc.SelectedValue);
            string Zip = ChangeBlankToNULL(txt_zip_pc.Text.Trim());
            // The date picker's SelectedDate is turned into a string first. Only a value that is
            // not the "NULL" marker is reformatted for MySQL, which keeps the marker intact for
            // the DBNull check on the @StartDate parameter.
            string StartDate = ChangeBlankToNULL(dp_anticipated_start_date.SelectedDate.ToString().Trim());
            if (StartDate != "NULL")
            {
                StartDate = Common_thread_safe.ReformatDateForMySQL(StartDate);
            }
            string Email = ChangeBlankToNULL(txt_email1_pc.Text.Trim());
            string Email2 = ChangeBlankToNULL(txt_email2_pc.Text.Trim());
            // Email slots 3 to 8 have no inputs on this form and are all built from empty strings,
            // so they go to the database as NULL whenever the blank marker is produced.
            string Email3 = ChangeBlankToNULL("");
            string Email4 = ChangeBlankToNULL("");
            string Email5 = ChangeBlankToNULL("");
            string Email6 = ChangeBlankToNULL("");
            string Email7 = ChangeBlankToNULL("");
            string Email8 = ChangeBlankToNULL("");
            string phoneNum1 = ChangeBlankToNULL(txt_phone_1_pc.Text.Trim());
            // Each phone flag is forced to 0 when its number is blank, so a box ticked beside an
            // empty phone field is not stored. Convert.ToInt16 on a bool gives 1 for checked and 0
            // otherwise; for example, an entered number with only the SMS box ticked yields
            // IsSMS_1 = 1 and the other three flags = 0.
            int IsSMS_1 = phoneNum1 == "NULL" ? 0 : Convert.ToInt16(cb_phone_IsSMS_1.Checked);
            int IsEmergency_1 = phoneNum1 == "NULL" ? 0 : Convert.ToInt16(cb_phone_IsEmergency_1.Checked);
            int IsStudentRelated_1 = phoneNum1 == "NULL" ? 0 : Convert.ToInt16(cb_phone_IsStudentRelated_1.Checked);
            int IsGeneralInfo_1 = phoneNum1 == "NULL" ? 0 : Convert.ToInt16(cb_phone_IsGeneralInfo_1.Checked);
            // The description follows the same rule: with no number it is the "NULL" marker no
            // matter what was typed beside it.
            string phoneDesc1 = phoneNum1 == "NULL" ? "NULL" : ChangeBlankToNULL(txt_phone_desc_1_pc.Text.Trim());
            string phoneNum2 = ChangeBlankToNULL(txt_phone_2_pc.Text.Trim());
            int IsSMS_2 = phoneNum2 == "NULL" ? 0 : Convert.ToInt16(cb_phone_IsSMS_2.Checked);
            int IsEmergency_2 = phoneNum2 == "NULL" ? 0 : Convert.ToInt16(cb_phone_IsEmergency_2.Checked);
            int IsStudentRelated_2 = phoneNum2 == "NULL" ? 0 : Convert.ToInt16(cb_phone_IsStudentRelated_2.Checked);
            int IsGeneralInfo_2 = phoneNum2 == "NULL" ? 0 : Convert.ToInt16(cb_phone_IsGeneralInfo_2.Checked);
            string phoneDesc2 = phoneNum2 == "NULL" ? "NULL" : ChangeBlankToNULL(txt_phone_desc_2_pc.Text.Trim());
            // Phone slots 3 to 8 exist only to fill the eight-slot columns of the table. Both
            // branches of each conditional give 0 and every input is an empty string, so these
            // slots always carry zero flags and the blank-derived number and description.
            string phoneNum3 = ChangeBlankToNULL("");
            int IsSMS_3 = phoneNum3 == "NULL" ? 0 : 0;
            int IsEmergency_3 = phoneNum3 == "NULL" ? 0 : 0;
            int IsStudentRelated_3 = phoneNum3 == "NULL" ? 0 : 0;
            int IsGeneralInfo_3 = phoneNum3 == "NULL" ? 0 : 0;
            string phoneDesc3 = phoneNum3 == "NULL" ? "NULL" : ChangeBlankToNULL("");
            string phoneNum4 = ChangeBlankToNULL("");
            int IsSMS_4 = phoneNum4 == "NULL" ? 0 : 0;
            int IsEmergency_4 = phoneNum4 == "NULL" ? 0 : 0;
            int IsStudentRelated_4 = phoneNum4 == "NULL" ? 0 : 0;
            int IsGeneralInfo_4 = phoneNum4 == "NULL" ? 0 : 0;
            string phoneDesc4 = phoneNum4 == "NULL" ? "NULL" : ChangeBlankToNULL("");
            string phoneNum5 = ChangeBlankToNULL("");
            int IsSMS_5 = phoneNum5 == "NULL" ? 0 : 0;
            int IsEmergency_5 = phoneNum5 == "NULL" ? 0 : 0;
            int IsStudentRelated_5 = phoneNum5 == "NULL" ? 0 : 0;
            int IsGeneralInfo_5 = phoneNum5 == "NULL" ? 0 : 0;
            string phoneDesc5 = phoneNum5 == "NULL" ? "NULL" : ChangeBlankToNULL("");
            string phoneNum6 = ChangeBlankToNULL("");
            int IsSMS_6 = phoneNum6 == "NULL" ? 0 : 0;
            int IsEmergency_6 = phoneNum6 == "NULL" ? 0 : 0;
            int IsStudentRelated_6 = phoneNum6 == "NULL" ? 0 : 0;
            int IsGeneralInfo_6 = phoneNum6 == "NULL" ? 0 : 0;
            string phoneDesc6 = phoneNum6 == "NULL" ? "NULL" : ChangeBlankToNULL("");
            string phoneNum7 = ChangeBlankToNULL("");
            int IsSMS_7 = phoneNum7 == "NULL" ? 0 : 0;
            int IsEmergency_7 = phoneNum7 == "NULL" ? 0 : 0;
            int IsStudentRelated_7 = phoneNum7 == "NULL" ? 0 : 0;
            int IsGeneralInfo_7 = phoneNum7 == "NULL" ? 0 : 0;
            string phoneDesc7 = phoneNum7 == "NULL" ? "NULL" : ChangeBlankToNULL("");
            string phoneNum8 = ChangeBlankToNULL("");
            int IsSMS_8 = phoneNum8 == "NULL" ? 0 : 0;
            int IsEmergency_8 = phoneNum8 == "NULL" ? 0 : 0;
            int IsStudentRelated_8 = phoneNum8 == "NULL" ? 0 : 0;
            int IsGeneralInfo_8 = phoneNum8 == "NULL" ? 0 : 0;
            string phoneDesc8 = phoneNum8 == "NULL" ? "NULL" : ChangeBlankToNULL("");
            // The comment is trimmed before the blank check, so a comment made only of spaces is
            // treated as empty.
            string comment = ChangeBlankToNULL(txt_comment.Text.Trim());


            // The command is built with no connection attached; it is handed whole to
            // DataAccess.SendMySQLCommand at the end.
            MySqlCommand cmd = new MySqlCommand();
            // The column list and the VALUES list are matched purely by position: eight emails,
            // eight phones, eight PhoneType columns that always receive literal NULL, eight
            // descriptions, then four groups of eight flags. Adding or removing a column in one
            // list without the same change at the same place in the other shifts every later
            // value. The flags and EnrollmentAutoSequenceID are integers concatenated as text;
            // DateTime is set by the server with NOW().
            cmd.CommandText = "INSERT INTO "
                + table
                + " (ContactID , DateTime , EnrollmentAutoSequenceID "
                + ", Relationship "
                + ", Title , FirstName , LastName , Address , Address2 , City , State , Zip , StartDate "
                + ", Email, Email2, Email3, Email4, Email5, Email6, Email7, Email8 "
                + ", Phone1, Phone2, Phone3, Phone4, Phone5, Phone6, Phone7, Phone8 "
                + ", PhoneType1, PhoneType2, PhoneType3, PhoneType4, PhoneType5, PhoneType6, PhoneType7, PhoneType8 "
                + ", Description1, Description2, Description3, Description4, Description5, Description6, Description7, Description8 "
                + ", IsSMS1, IsSMS2, IsSMS3, IsSMS4, IsSMS5, IsSMS6, IsSMS7, IsSMS8 "
                + ", IsEmergency1, IsEmergency2, IsEmergency3, IsEmergency4, IsEmergency5, IsEmergency6, IsEmergency7, IsEmergency8 "
                + ", IsStudentRelated1, IsStudentRelated2, IsStudentRelated3, IsStudentRelated4, IsStudentRelated5, IsStudentRelated6, IsStudentRelated7, IsStudentRelated8 "
                + ", IsGeneralInfo1, IsGeneralInfo2, IsGeneralInfo3, IsGeneralInfo4, IsGeneralInfo5, IsGeneralInfo6, IsGeneralInfo7, IsGeneralInfo8 "
                + ", Comment ) VALUES ("

                + ContactID.ToString() + ", NOW(), " + EnrollmentAutoSequenceID.ToString() + ", @Relationship, @title, @first_name, @last_name, @address, @address2, @city, @state_code, @zip, @StartDate, @email1, @email2, @email3, @email4, @email5, @email6, @email7, @email8, @phoneNum1, @phoneNum2, @phoneNum3, @phoneNum4, @phoneNum5, @phoneNum6, @phoneNum7, @phoneNum8,NULL,NULL,NULL,NULL,NULL,NULL,NULL,NULL, @phoneDesc1, @phoneDesc2, @phoneDesc3, @phoneDesc4, @phoneDesc5, @phoneDesc6, @phoneDesc7, @phoneDesc8, " + IsSMS_1.ToString() + ", " + IsSMS_2.ToString() + ", " + IsSMS_3.ToString() + ", " + IsSMS_4.ToString() + ", " + IsSMS_5.ToString() + ", " + IsSMS_6.ToString() + ", " + IsSMS_7.ToString() + ", " + IsSMS_8.ToString() + ", " + IsEmergency_1.ToString() + ", " + IsEmergency_2.ToString() + ", " + IsEmergency_3.ToString() + ", " + IsEmergency_4.ToString() + ", " + IsEmergency_5.ToString() + ", " + IsEmergency_6.ToString() + ", " + IsEmergency_7.ToString() + ", " + IsEmergency_8.ToString() + ", " + IsStudentRelated_1.ToString() + ", " + IsStudentRelated_2.ToString() + ", " + IsStudentRelated_3.ToString() + ", " + IsStudentRelated_4.ToString() + ", " + IsStudentRelated_5.ToString() + ", " + IsStudentRelated_6.ToString() + ", " + IsStudentRelated_7.ToString() + ", " + IsStudentRelated_8.ToString() + ", " + IsGeneralInfo_1.ToString() + ", " + IsGeneralInfo_2.ToString() + ", " + IsGeneralInfo_3.ToString() + ", " + IsGeneralInfo_4.ToString() + ", " + IsGeneralInfo_5.ToString() + ", " + IsGeneralInfo_6.ToString() + ", " + IsGeneralInfo_7.ToString() + ", " + IsGeneralInfo_8.ToString() + ", @comment"

                + ");";

            // Each "NULL" marker is swapped for DBNull.Value so the column receives SQL NULL
            // rather than the four-letter text; any other value is bound as a string parameter.
            cmd.Parameters.AddWithValue("@Relationship", Relationship == "NULL" ? (object)DBNull.Value : Relationship);
            cmd.Parameters.AddWithValue("@title", title == "NULL" ? (object)DBNull.Value : title);
            cmd.Parameters.AddWithValue("@first_name", FirstName == "NULL" ? (object)DBNull.Value : FirstName);
            cmd.Parameters.AddWithValue("@last_name", LastName == "NULL" ? (object)DBNull.Value : LastName);
            cmd.Parameters.AddWithValue("@address", Address == "NULL" ? (object)DBNull.Value : Address);
            cmd.Parameters.AddWithValue("@address2", Address2 == "NULL" ? (object)DBNull.Value : Address2);
            cmd.Parameters.AddWithValue("@city", City == "NULL" ? (object)DBNull.Value : City);
            cmd.Parameters.AddWithValue("@state_code", State == "NULL" ? (object)DBNull.Value : State);
            cmd.Parameters.AddWithValue("@zip", Zip == "NULL" ? (object)DBNull.Value : Zip);
            cmd.Parameters.AddWithValue("@StartDate", StartDate == "NULL" ? (object)DBNull.Value : StartDate);
            cmd.Parameters.AddWithValue("@email1", Email == "NULL" ? (object)DBNull.Value : Email);
            cmd.Parameters.AddWithValue("@email2", Email2 == "NULL" ? (object)DBNull.Value : Email2);
            cmd.Parameters.AddWithValue("@email3", Email3 == "NULL" ? (object)DBNull.Value : Email3);
            cmd.Parameters.AddWithValue("@email4", Email4 == "NULL" ? (object)DBNull.Value : Email4);
            cmd.Parameters.AddWithValue("@email5", Email5 == "NULL" ? (object)DBNull.Value : Email5);
            cmd.Parameters.AddWithValue("@email6", Email6 == "NULL" ? (object)DBNull.Value : Email6);
            cmd.Parameters.AddWithValue("@email7", Email7 == "NULL" ? (object)DBNull.Value : Email7);
            cmd.Parameters.AddWithValue("@email8", Email8 == "NULL" ? (object)DBNull.Value : Email8);
            cmd.Parameters.AddWithValue("@phoneNum1", phoneNum1 == "NULL" ? (object)DBNull.Value : phoneNum1);
            cmd.Parameters.AddWithValue("@phoneNum2", phoneNum2 == "NULL" ? (object)DBNull.Value : phoneNum2);
            cmd.Parameters.AddWithValue("@phoneNum3", phoneNum3 == "NULL" ? (object)DBNull.Value : phoneNum3);
            cmd.Parameters.AddWithValue("@phoneNum4", phoneNum4 == "NULL" ? (object)DBNull.Value : phoneNum4);
            cmd.Parameters.AddWithValue("@phoneNum5", phoneNum5 == "NULL" ? (object)DBNull.Value : phoneNum5);
            cmd.Parameters.AddWithValue("@phoneNum6", phoneNum6 == "NULL" ? (object)DBNull.Value : phoneNum6);
            cmd.Parameters.AddWithValue("@phoneNum7", phoneNum7 == "NULL" ? (object)DBNull.Value : phoneNum7);
            cmd.Parameters.AddWithValue("@phoneNum8", phoneNum8 == "NULL" ? (object)DBNull.Value : phoneNum8);
            cmd.Parameters.AddWithValue("@phoneDesc1", phoneDesc1 == "NULL" ? (object)DBNull.Value : phoneDesc1);
            cmd.Parameters.AddWithValue("@phoneDesc2", phoneDesc2 == "NULL" ? (object)DBNull.Value : phoneDesc2);
            cmd.Parameters.AddWithValue("@phoneDesc3", phoneDesc3 == "NULL" ? (object)DBNull.Value : phoneDesc3);
            cmd.Parameters.AddWithValue("@phoneDesc4", phoneDesc4 == "NULL" ? (object)DBNull.Value : phoneDesc4);
            cmd.Parameters.AddWithValue("@phoneDesc5", phoneDesc5 == "NULL" ? (object)DBNull.Value : phoneDesc5);
            cmd.Parameters.AddWithValue("@phoneDesc6", phoneDesc6 == "NULL" ? (object)DBNull.Value : phoneDesc6);
            cmd.Parameters.AddWithValue("@phoneDesc7", phoneDesc7 == "NULL" ? (object)DBNull.Value : phoneDesc7);
            cmd.Parameters.AddWithValue("@phoneDesc8", phoneDesc8 == "NULL" ? (object)DBNull.Value : phoneDesc8);
            cmd.Parameters.AddWithValue("@comment", comment == "NULL" ? (object)DBNull.Value : comment);

            // The insert is sent once, with no check here on the result.
            DataAccess.SendMySQLCommand(cmd);

        }

        /// <summary>
        /// Keeps dt_PrimaryContact at a single row. The first click adds a row, and later clicks
        /// overwrite row 0 in place, so editing the primary contact never creates a duplicate.
        /// </summary>
        protected void btn_add_primary_contact_Click(object sender, EventArgs e)
        {
            if (dt_PrimaryContact.Rows.Count == 0)
            {
                DataRow dr = dt_PrimaryContact.NewRow();
                dr["Relationship"] = txt_relationship_pc.Text;
                dr["FirstName"] = txt_first_name_pc.Text;
                dr["Lastname"] = txt_last_name_pc.Text;
                dr["Address"] = txt_address_pc.Text;
                dr["Address2"] = txt_address2_pc.Text;
                dr["City"] = txt_city_pc.Text;
                dr["State"] = ddl_states_pc.SelectedValue;
                dr["Zip"] = txt_zip_pc.Text;
                dr["Email1"] = txt_email1_pc.Text;
                dr["Email2"] = txt_email2_pc.Text;
                dr["Phone1"] = txt_phone_1_pc.Text;
                dr["Description1"] = txt_phone_desc_1_pc.Text;
                dr["Phone2"] = txt_phone_2_pc.Text;
                dr["Description2"] = txt_phone_desc_2_pc.Text;
                // StartDate stores the picker's SelectedDate as-is, unformatted; the review panel
                // later shows it through ToString.
                dr["StartDate"] = dp_anticipated_start_date.SelectedDate;

                dt_PrimaryContact.Rows.Add(dr);
            }
            else
            {
                DataRow dr = dt_PrimaryContact.Rows[0];
                dr["Relationship"] = txt_relationship_pc.Text;
                dr["FirstName"] = txt_first_name_pc.Text;
                dr["Lastname"] = txt_last_name_pc.Text;
                dr["Address"] = txt_address_pc.Text;
                dr["Address2"] = txt_address2_pc.Text;
                dr["City"] = txt_city_pc.Text;
                dr["State"] = ddl_states_pc.SelectedValue;
                dr["Zip"] = txt_zip_pc.Text;
                dr["Email1"] = txt_email1_pc.Text;
                dr["Email2"] = txt_email2_pc.Text;
                dr["Phone1"] = txt_phone_1_pc.Text;
                dr["Description1"] = txt_phone_desc_1_pc.Text;
                dr["Phone2"] = txt_phone_2_pc.Text;
                dr["Description2"] = txt_phone_desc_2_pc.Text;
                dr["StartDate"] = dp_anticipated_start_date.SelectedDate;
            }

            //populate review panels
            updateReviewPanel();


            //determine where we are returning to in the form
            string panelToReturnTo = "";



            ClearPanels();

            // The sender must be a Button that carries a sourceClick attribute. The value "review"
            // returns the user to the review panel, and any other value returns them to the
            // contacts panel.
            if ((sender as Button).Attributes["sourceClick"].ToString() == "review")
            {
                pnl_review.Style.Add("display", "block");
                // The script defines f, hooks it to Sys.Application load, and removes it on its
                // first run, so SwitchPanels fires once after this partial postback and not on
                // every later load.
                panelToReturnTo = "function f(){SwitchPanels(" + btn_parent_info_fields_next.ClientID + ", 'review'); Sys.Application.remove_load(f);}Sys.Application.add_load(f);";
            }
            else
            {
                pnl_contacts.Style.Add("display", "block");
                panelToReturnTo = "function f(){SwitchPanels(" + btn_parent_info_fields_next.ClientID + ", 'contacts'); Sys.Application.remove_load(f);}Sys.Application.add_load(f);";
            }
            // The progress bar wrapper is shown as flex again because ClearPanels runs just before
            // and the chosen panel is the only one shown here.
            progress_bar_wrapper.Style.Add("display", "flex");

            // The key "PrimaryContact" identifies this startup script, so a repeat registration
            // under the same key in one request does not add it twice.
            ScriptManager.RegisterStartupScript(Page, Page.GetType(), "PrimaryContact", panelToReturnTo, true);
            //roman images on main form positioning issue
            toggleShapesBackground(false);

        }

        /// <summary>
        /// Rebuilds every section of the review step from the current page state: the primary
        /// contact labels, the repeaters bound to the additional-contacts and new-children tables,
        /// and the comment label. Callers run it after each change so the review step stays in
        /// sync.
        /// </summary>
        private void updateReviewPanel()
        {
            //primary applicant
            updatePrimaryApplicantReview();


            //other contacts
            rpt_review_contacts.DataSource = dt_AdditionalContacts;
            // DataBind must follow the DataSource assignment, or the repeater keeps rendering its
            // previous rows.
            rpt_review_contacts.DataBind();

            //students
            rpt_review_children.DataSource = dt_NewChildren;
            rpt_review_children.DataBind();

            //comment
            comment = txt_comment.Text.Trim();
            // The comment is trimmed and HTML-encoded before display, so markup typed by the user
            // shows as text.
            lbl_review_comment.Text = Server.HtmlEncode(txt_comment.Text.Trim());
        }

        /// <summary>
        /// Does nothing when no primary contact row exists yet, leaving the labels as they were.
        /// Each stored value is HTML-encoded, and only the literal "&lt;br /&gt;" separators are
        /// inserted as markup.
        /// </summary>
        private void updatePrimaryApplicantReview()
        {
            if (dt_PrimaryContact.Rows.Count > 0)
            {
                lbl_review_primary_relationship_data.Text = Server.HtmlEncode(dt_PrimaryContact.Rows[0]["Relationship"].ToString());
                lbl_review_primary_name_data.Text = Server.HtmlEncode(dt_PrimaryContact.Rows[0]["FirstName"].ToString() + " " + dt_PrimaryContact.Rows[0]["LastName"].ToString());

                string Address2String = "";
                string CityStateZipString = "";

                // Address2 gets its own line only when non-empty, so a blank second address line
                // leaves no empty gap.
                if (!String.IsNullOrEmpty(dt_PrimaryContact.Rows[0]["Address2"].ToString()))
                {
                    Address2String = "<br />" + Server.HtmlEncode(dt_PrimaryContact.Rows[0]["Address2"].ToString());
                }

                // The city/state/zip line is added when any one of the three is present. The city
                // is followed by ", " only when it exists. For example, City "Springfield", State
                // "IL", Zip "62701" produces "<br />Springfield, IL 62701", while Zip alone
                // produces "<br /> 62701".
                if (!String.IsNullOrEmpty(dt_PrimaryContact.Rows[0]["City"].ToString()) || !String.IsNullOrEmpty(dt_PrimaryContact.Rows[0]["State"].ToString()) || !String.IsNullOrEmpty(dt_PrimaryContact.Rows[0]["Zip"].ToString()))
                {
                    CityStateZipString = "<br />";
                    if (!String.IsNullOrEmpty(dt_PrimaryContact.Rows[0]["City"].ToString()))
                    {
                        CityStateZipString = CityStateZipString + Server.HtmlEncode(dt_PrimaryContact.Rows[0]["City"].ToString()) + ", ";
                    }

                    // A State value of "||" is shown as empty. State and Zip are joined with a
                    // space and encoded together.
                    CityStateZipString = CityStateZipString + Server.HtmlEncode((dt_PrimaryContact.Rows[0]["State"].ToString() == "||" ? "" : dt_PrimaryContact.Rows[0]["State"].ToString()) + " " + dt_PrimaryContact.Rows[0]["Zip"].ToString());
                }

                lbl_review_primary_address_data.Text = Server.HtmlEncode(dt_PrimaryContact.Rows[0]["Address"].ToString()) + Address2String + CityStateZipString;

                lbl_review_primary_email_data.Text = Server.HtmlEncode(dt_PrimaryContact.Rows[0]["Email1"].ToString());
                // The second email is appended on a new line only when present, so a single email
                // shows without a trailing break.
                if (!String.IsNullOrEmpty(dt_PrimaryContact.Rows[0]["Email2"].ToString()))
                {
                    lbl_review_primary_email_data.Text = lbl_review_primary_email_data.Text + "<br />" + Server.HtmlEncode(dt_PrimaryContact.Rows[0]["Email2"].ToString());
                }

                lbl_review_primary_phone_data.Text = Server.HtmlEncode(dt_PrimaryContact.Rows[0]["Phone1"].ToString());
                // Phones follow the same pattern as the emails; phone descriptions are not shown
                // in this summary.
                if (!String.IsNullOrEmpty(dt_PrimaryContact.Rows[0]["Phone2"].ToString()))
                {
                    lbl_review_primary_phone_data.Text = lbl_review_primary_phone_data.Text + "<br />" + Server.HtmlEncode(dt_PrimaryContact.Rows[0]["Phone2"].ToString());
                }
                lbl_review_primary_start_data.Text = Server.HtmlEncode(dt_PrimaryContact.Rows[0]["StartDate"].ToString());
            }
        }


        /// <summary>
        /// Appends one child row per click; unlike the primary contact, rows are never overwritten
        /// here. Each row's ID is the current int_students_count, which is incremented right after
        /// the add, so IDs are handed out in click order.
        /// </summary>
        protected void btn_add_new_student_Click(object sender, EventArgs e)
        {
            DataRow dr = dt_NewChildren.NewRow();
            dr["ID"] = int_students_count;
            dr["FirstName"] = txt_student_first_name.Text;
            dr["Middlename"] = txt_student_middle_name.Text;
            dr["Lastname"] = txt_student_last_name.Text;
            dr["Grade"] = ddm_grade.SelectedValue;
            dr["DateOfBirth"] = dp_date_of_birth.SelectedDate;
            dr["gender"] = rbl_gender.SelectedValue;
            dr["BirthSex"] = rbl_birthsex.SelectedValue;
            dr["HomeLanguage"] = ddm_home_language.SelectedValue;
            // Both the drop-down's value and its Text are stored, so the review can show the
            // language name alongside the stored code.
            dr["HomeLanguageText"] = ddm_home_language.Text.Trim();
            dr["PreviousSchoolName"] = txt_previous_school_name.Text;
            dr["PreviousSchoolCity"] = txt_previous_school_city.Text;
            dr["PreviousSchoolState"] = ddm_previous_school_state.SelectedValue;
            dr["PreviousSchoolWebSite"] = txt_previous_school_website.Text;
            // Flag columns hold the check boxes' bool values directly rather than 0/1 integers.
            dr["Is504"] = cb_Is504.Checked;
            dr["IsIEP"] = cb_IsIEP.Checked;
            dr["IsGifted"] = cb_IsGifted.Checked;
            dr["NeedsBussing"] = cb_needs_bussing.Checked;
            dr["PreviouslyAttendedDistrict"] = cb_previously_attended.Checked;
            dr["CellPhoneNumber"] = txt_student_cell_phone.Text;

            dt_NewChildren.Rows.Add(dr);
            int_students_count++;

            rpt_students.DataSource = dt_NewChildren;
            // The student list and the review repeater are rebound from the same table, so both
            // show the new row. up_nfe_page.Update() then asks that update panel to re-render in
            // this partial postback.
            rpt_students.DataBind();
            SetChildAdd_Styles();

            rpt_review_children.DataSource = dt_NewChildren;
            rpt_review_children.DataBind();
            up_nfe_page.Update();

            // The form is cleared only after the row has copied every value, since clearing first
            // would store blanks.
            clearNewStudentsForm();

            //populate review panels
            updateReviewPanel();

            //switch back to a panel
            ClearPanels();
            pnl_students.Style.Add("display", "block");
            progress_bar_wrapper.Style.Add("display", "flex");
            string panelToReturnTo = "";
            // The element passed to SwitchPanels depends on currentActiveIndex. When it holds "5",
            // img_edit_review_children is used, otherwise btn_parent_info_fields_next; in both
            // cases the target panel is 'students'.
            if (currentActiveIndex.Value != "5")
            {
                panelToReturnTo = "function f(){SwitchPanels(" + btn_parent_info_fields_next.ClientID + ", 'students'); Sys.Application.remove_load(f);}Sys.Application.add_load(f);";
            }
            else
            {
                panelToReturnTo = "function f(){SwitchPanels(" + img_edit_review_children.ClientID + ", 'students'); Sys.Application.remove_load(f);}Sys.Application.add_load(f);";
            }

            // This one-shot load script follows the same pattern as the primary-contact handler,
            // under its own key "firstContact".
            ScriptManager.RegisterStartupScript(Page, Page.GetType(), "firstContact", panelToReturnTo, true);
            //roman images on main form positioning issue
            toggleShapesBackground(false);
        }

        /// <summary>
        /// Resets every input of the add-student form to its first list item or to empty, so the
        /// next child starts from a clean form. Setting dp_date_of_birth.SelectedDate to "" shows
        /// that the picker's date is held as a string.
        /// </summary>
        private void clearNewStudentsForm()
        {
            txt_student_first_name.Text = "";
            txt_student_middle_name.Text = "";
            txt_student_last_name.Text = "";
            ddm_grade.SelectedIndex = 0;
            rbl_gender.SelectedIndex = 0;
            rbl_birthsex.SelectedIndex = 0;
            ddm_home_language.SelectedIndex = 0;
            txt_previous_school_name.Text = "";
            txt_previous_school_city.Text = "";
            ddm_previous_school_state.SelectedIndex = 0;
            txt_previous_school_website.Text = "";
            cb_Is504.Checked = false;
            cb_IsIEP.Checked = false;
            cb_IsGifted.Checked = false;
            cb_needs_bussing.Checked = false;
            cb_previously_attended.Checked = false;
            txt_student_cell_phone.Text = "";
            dp_date_of_birth.SelectedDate = "";
        }

    }
}
