/*
 * Saves one emergency contact edited on the student submission page into the
 * IncomingEmergencyContactSubmissions table. The caller passes a key made of a contact ID, the
 * letter X, and a family reference number; the method splits that key, then compares every
 * on-screen field with its hidden original copy and returns true at once when nothing differs.
 * When something changed, it turns each field into SQL text, checks the required fields and the
 * email formats, and on the first failed check shows a browser alert, focuses that box and returns
 * false without writing anything. A positive contact ID updates that existing row; otherwise new
 * rows are inserted, for the current student or for every student of the family, and the contact
 * list is reloaded.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using GalmeNia;
using ZENRETIXSecurity;

public partial class student_submission : System.Web.UI.Page
{
    /// <summary>
    /// Returns false only when a validation step stops the save, and true both after a write and
    /// when no field changed, so a caller cannot tell those two outcomes apart from the result. The
    /// argument must hold an X with digits on each side, because the parsing just below throws
    /// before any control is read if it does not. The method reads many page controls and the
    /// page's pStuRefNum and studentsOfParent members, so the form must already hold posted values
    /// when it is called.
    /// </summary>
    protected bool SaveEmergencyContactInfo(string emergency_contact_value)
    {
        // Each statement built below names the table through this one variable, so the UPDATE and
        // both INSERT forms always target the same table.
        string tblIncomingEmergencyContactSubmissions = "IncomingEmergencyContactSubmissions";

        // IndexOf returns the first X, so the text before it becomes the contact ID and the text
        // after it becomes the family reference number. With no X it returns -1, and Substring(0,
        // -1) on the ID line then throws ArgumentOutOfRangeException.
        int pos_x = emergency_contact_value.IndexOf("X");

        // The family part starts one character past the X and runs to the end of the string. For
        // "57X12345", pos_x is 2, the slice starts at index 3, and its length is 8 - 3 = 5, which
        // gives 12345.
        int stringStructureBegIndex = pos_x + 1;
        // The length is taken from the whole argument, so the family part always ends at the last
        // character, and any trailing spaces would reach Convert.ToInt64 and make it throw.
        int stringStructureEndIndex = emergency_contact_value.Length;
        // The ID is the text before the X: "57X12345" gives 57 and "0X12345" gives 0. Only a value
        // above zero later selects the UPDATE of an existing row; zero or a negative ID selects
        // the insert path. An X in the first position leaves an empty string, and Convert.ToInt32
        // then throws FormatException.
        int emergency_contact_ID = Convert.ToInt32(emergency_contact_value.Substring(0, pos_x));

        //get family reference number of for whom matches emergency contact ID
        Int64 emergency_contact_family_reference_number = Convert.ToInt64(emergency_contact_value.Substring(stringStructureBegIndex, stringStructureEndIndex - stringStructureBegIndex));

        // Starts false and is only ever set to true, never back to false. Any single field that
        // differs from its hidden original is enough to trigger the save, and the later checks
        // just repeat the assignment without stopping early.
        bool isDataModified = false;
        // Text boxes are compared after trimming both the current value and the original, so
        // adding or removing only leading or trailing spaces does not count as a change. The !=
        // operator compares strings ordinally, so a change in letter case alone does count.
        if (txt_title_ec.Text.Trim() != txt_title_ec_original.Text.Trim()) isDataModified = true;
        // Last name is checked before first name here, but the required-field alerts further down
        // test first name first, so this order has no effect on which message the user sees.
        if (txt_last_name_ec.Text.Trim() != txt_last_name_ec_original.Text.Trim()) isDataModified = true;
        if (txt_first_name_ec.Text.Trim() != txt_first_name_ec_original.Text.Trim()) isDataModified = true;
        // Both address lines, the city and the zip follow the same trimmed comparison, so clearing
        // a box that only held spaces is not detected as an edit.
        if (txt_address_ec.Text.Trim() != txt_address_ec_original.Text.Trim()) isDataModified = true;
        if (txt_address2_ec.Text.Trim() != txt_address2_ec_original.Text.Trim()) isDataModified = true;
        if (txt_city_ec.Text.Trim() != txt_city_ec_original.Text.Trim()) isDataModified = true;
        if (txt_zip_ec.Text.Trim() != txt_zip_ec_original.Text.Trim()) isDataModified = true;
        // The state drop-down is compared through its SelectedValue with the stored original text,
        // and neither side is trimmed. The original box therefore has to hold the exact item value
        // rather than its display text; otherwise every contact would be seen as modified.
        if (ddl_states_ec.SelectedValue != txt_states_ec_original.Text) isDataModified = true;
        // Each of the eight email boxes is compared on its own, so moving an address from one slot
        // to another counts as a change, even though the set of addresses stays the same.
        if (txt_email1_ec.Text.Trim() != txt_email1_ec_original.Text.Trim()) isDataModified = true;
        if (txt_email2_ec.Text.Trim() != txt_email2_ec_original.Text.Trim()) isDataModified = true;
        if (txt_email3_ec.Text.Trim() != txt_email3_ec_original.Text.Trim()) isDataModified = true;
        if (txt_email4_ec.Text.Trim() != txt_email4_ec_original.Text.Trim()) isDataModified = true;
        if (txt_email5_ec.Text.Trim() != txt_email5_ec_original.Text.Trim()) isDataModified = true;
        if (txt_email6_ec.Text.Trim() != txt_email6_ec_original.Text.Trim()) isDataModified = true;
        if (txt_email7_ec.Text.Trim() != txt_email7_ec_original.Text.Trim()) isDataModified = true;
        if (txt_email8_ec.Text.Trim() != txt_email8_ec_original.Text.Trim()) isDataModified = true;
        // Phones 1 to 8 each add seven checks: number, type, description, and the four flag check
        // boxes. A new field added to the form needs its own comparison here, or an edit to that
        // field alone will never reach the database.
        if (txt_phone_1_ec.Text.Trim() != txt_phone_1_ec_original.Text.Trim()) isDataModified = true;
        // The phone type drop-down is compared by SelectedValue with an original text box, as the
        // state is, so the original must hold the item value exactly.
        if (ddl_phone_type_1_ec.SelectedValue != txt_phone_type_1_ec_original.Text) isDataModified = true;
        if (txt_phone_desc_1_ec.Text.Trim() != txt_phone_desc_1_ec_original.Text.Trim()) isDataModified = true;
        // Flags are compared with hidden check boxes rather than text, so a flag counts as changed
        // whenever its Checked value differs from the matching _original check box.
        if (cb_phone_IsSMS_1_ec.Checked != cb_phone_IsSMS_1_ec_original.Checked) isDataModified = true;
        if (cb_phone_IsEmergency_1_ec.Checked != cb_phone_IsEmergency_1_ec_original.Checked) isDataModified = true;
        if (cb_phone_IsStudentRelated_1_ec.Checked != cb_phone_IsStudentRelated_1_ec_original.Checked) isDataModified = true;
        if (cb_phone_IsGeneralInfo_1_ec.Checked != cb_phone_IsGeneralInfo_1_ec_original.Checked) isDataModified = true;
        // Phone 2 repeats the phone 1 pattern. Only the number, type and description are text
        // comparisons; the four flags are boolean comparisons.
        if (txt_phone_2_ec.Text.Trim() != txt_phone_2_ec_original.Text.Trim()) isDataModified = true;
        if (ddl_phone_type_2_ec.SelectedValue != txt_phone_type_2_ec_original.Text) isDataModified = true;
        if (txt_phone_desc_2_ec.Text.Trim() != txt_phone_desc_2_ec_original.Text.Trim()) isDataModified = true;
        if (cb_phone_IsSMS_2_ec.Checked != cb_phone_IsSMS_2_ec_original.Checked) isDataModified = true;
        if (cb_phone_IsEmergency_2_ec.Checked != cb_phone_IsEmergency_2_ec_original.Checked) isDataModified = true;
        if (cb_phone_IsStudentRelated_2_ec.Checked != cb_phone_IsStudentRelated_2_ec_original.Checked) isDataModified = true;
        if (cb_phone_IsGeneralInfo_2_ec.Checked != cb_phone_IsGeneralInfo_2_ec_original.Checked) isDataModified = true;
        if (txt_phone_3_ec.Text.Trim() != txt_phone_3_ec_original.Text.Trim()) isDataModified = true;
        if (ddl_phone_type_3_ec.SelectedValue != txt_phone_type_3_ec_original.Text) isDataModified = true;
        if (txt_phone_desc_3_ec.Text.Trim() != txt_phone_desc_3_ec_original.Text.Trim()) isDataModified = true;
        if (cb_phone_IsSMS_3_ec.Checked != cb_phone_IsSMS_3_ec_original.Checked) isDataModified = true;
        if (cb_phone_IsEmergency_3_ec.Checked != cb_phone_IsEmergency_3_ec_original.Checked) isDataModified = true;
        if (cb_phone_IsStudentRelated_3_ec.Checked != cb_phone_IsStudentRelated_3_ec_original.Checked) isDataModified = true;
        if (cb_phone_IsGeneralInfo_3_ec.Checked != cb_phone_IsGeneralInfo_3_ec_original.Checked) isDataModified = true;
        if (txt_phone_4_ec.Text.Trim() != txt_phone_4_ec_original.Text.Trim()) isDataModified = true;
        if (ddl_phone_type_4_ec.SelectedValue != txt_phone_type_4_ec_original.Text) isDataModified = true;
        if (txt_phone_desc_4_ec.Text.Trim() != txt_phone_desc_4_ec_original.Text.Trim()) isDataModified = true;
        if (cb_phone_IsSMS_4_ec.Checked != cb_phone_IsSMS_4_ec_original.Checked) isDataModified = true;
        if (cb_phone_IsEmergency_4_ec.Checked != cb_phone_IsEmergency_4_ec_original.Checked) isDataModified = true;
        if (cb_phone_IsStudentRelated_4_ec.Checked != cb_phone_IsStudentRelated_4_ec_original.Checked) isDataModified = true;
        if (cb_phone_IsGeneralInfo_4_ec.Checked != cb_phone_IsGeneralInfo_4_ec_original.Checked) isDataModified = true;
        if (txt_phone_5_ec.Text.Trim() != txt_phone_5_ec_original.Text.Trim()) isDataModified = true;
        if (ddl_phone_type_5_ec.SelectedValue != txt_phone_type_5_ec_original.Text) isDataModified = true;
        if (txt_phone_desc_5_ec.Text.Trim() != txt_phone_desc_5_ec_original.Text.Trim()) isDataModified = true;
        if (cb_phone_IsSMS_5_ec.Checked != cb_phone_IsSMS_5_ec_original.Checked) isDataModified = true;
        if (cb_phone_IsEmergency_5_ec.Checked != cb_phone_IsEmergency_5_ec_original.Checked) isDataModified = true;
        if (cb_phone_IsStudentRelated_5_ec.Checked != cb_phone_IsStudentRelated_5_ec_original.Checked) isDataModified = true;
        if (cb_phone_IsGeneralInfo_5_ec.Checked != cb_phone_IsGeneralInfo_5_ec_original.Checked) isDataModified = true;
        // Phones 6, 7 and 8 use the same seven comparisons; a blank slot whose original is also
        // blank and whose flags are unchanged adds nothing to the result.
        if (txt_phone_6_ec.Text.Trim() != txt_phone_6_ec_original.Text.Trim()) isDataModified = true;
        if (ddl_phone_type_6_ec.SelectedValue != txt_phone_type_6_ec_original.Text) isDataModified = true;
        if (txt_phone_desc_6_ec.Text.Trim() != txt_phone_desc_6_ec_original.Text.Trim()) isDataModified = true;
        if (cb_phone_IsSMS_6_ec.Checked != cb_phone_IsSMS_6_ec_original.Checked) isDataModified = true;
        if (cb_phone_IsEmergency_6_ec.Checked != cb_phone_IsEmergency_6_ec_original.Checked) isDataModified = true;
        if (cb_phone_IsStudentRelated_6_ec.Checked != cb_phone_IsStudentRelated_6_ec_original.Checked) isDataModified = true;
        if (cb_phone_IsGeneralInfo_6_ec.Checked != cb_phone_IsGeneralInfo_6_ec_original.Checked) isDataModified = true;
        if (txt_phone_7_ec.Text.Trim() != txt_phone_7_ec_original.Text.Trim()) isDataModified = true;
        if (ddl_phone_type_7_ec.SelectedValue != txt_phone_type_7_ec_original.Text) isDataModified = true;
        if (txt_phone_desc_7_ec.Text.Trim() != txt_phone_desc_7_ec_original.Text.Trim()) isDataModified = true;
        if (cb_phone_IsSMS_7_ec.Checked != cb_phone_IsSMS_7_ec_original.Checked) isDataModified = true;
        if (cb_phone_IsEmergency_7_ec.Checked != cb_phone_IsEmergency_7_ec_original.Checked) isDataModified = true;
        if (cb_phone_IsStudentRelated_7_ec.Checked != cb_phone_IsStudentRelated_7_ec_original.Checked) isDataModified = true;
        if (cb_phone_IsGeneralInfo_7_ec.Checked != cb_phone_IsGeneralInfo_7_ec_original.Checked) isDataModified = true;
        if (txt_phone_8_ec.Text.Trim() != txt_phone_8_ec_original.Text.Trim()) isDataModified = true;
        if (ddl_phone_type_8_ec.SelectedValue != txt_phone_type_8_ec_original.Text) isDataModified = true;
        if (txt_phone_desc_8_ec.Text.Trim() != txt_phone_desc_8_ec_original.Text.Trim()) isDataModified = true;
        if (cb_phone_IsSMS_8_ec.Checked != cb_phone_IsSMS_8_ec_original.Checked) isDataModified = true;
        if (cb_phone_IsEmergency_8_ec.Checked != cb_phone_IsEmergency_8_ec_original.Checked) isDataModified = true;
        if (cb_phone_IsStudentRelated_8_ec.Checked != cb_phone_IsStudentRelated_8_ec_original.Checked) isDataModified = true;
        // After this last check the flag reflects 72 comparisons in total: eight name and address
        // fields, eight emails, and seven for each of the eight phones.
        if (cb_phone_IsGeneralInfo_8_ec.Checked != cb_phone_IsGeneralInfo_8_ec_original.Checked) isDataModified = true;

        // With no change detected the whole block is skipped. Nothing is validated, nothing is
        // written, the contact list is not reloaded, and control falls through to return true.
        // Validation therefore runs only for contacts that were actually edited.
        if (isDataModified)
        {
            //get title
            string title_value = txt_title_ec.Text.Trim();
            // Title is optional. Like the other text fields, it becomes the exact fragment that is
            // pasted into the statement: a non-empty value becomes a quoted literal, and an empty
            // value becomes the NULL keyword.
            if (title_value != "")
            {
                // The quotes are added around whatever StringCleaner returns, and the quotes stay
                // part of the variable. A cleaned value of Dr is therefore held as 'Dr', and the
                // statement builders below concatenate it without adding their own quotes.
                title_value = "'" + Common_thread_safe.StringCleaner(title_value) + "'";
            }
            else
            {
                // NULL is kept without quotes so that the column receives a database null rather
                // than the four-letter text NULL.
                title_value = "NULL";
            }

            //get first name
            string first_name_value = txt_first_name_ec.Text.Trim();
            // First name is required. The value is tested after trimming, so a box that holds only
            // spaces counts as empty and triggers the alert below.
            if (first_name_value != "")
            {
                // A non-empty first name is cleaned and quoted exactly as the title is, so the
                // UPDATE and the INSERT statements receive it in the same form.
                first_name_value = "'" + Common_thread_safe.StringCleaner(first_name_value) + "'";
            }
            else if (first_name_value.Length <= 0)
            {
                // The alert is registered as a script block for the response rather than run at
                // once. The key keeps it distinct from the other messages in this method, and
                // since the method returns right after, a call emits at most one of these
                // messages.
                ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "EmergencyContactFirstNameRequired", "<script language='javascript'>alert('Emergency Contact First Name is required.'); </script>", false);
                // Focus is placed on the failing box so the user lands on the field the alert
                // refers to when the page comes back.
                txt_first_name_ec.Focus();
                // Returning false here leaves the database untouched. Values prepared earlier in
                // this block are discarded, and the fields that come later in this order are not
                // checked at all.
                return false;
            }

            //get last name
            string last_name_value = txt_last_name_ec.Text.Trim();
            // Last name is also required. Because it is tested after first name, a form with both
            // names blank shows only the first-name alert, and the last-name alert appears on the
            // next attempt.
            if (last_name_value != "")
            {
                last_name_value = "'" + Common_thread_safe.StringCleaner(last_name_value) + "'";
            }
            else if (last_name_value.Length <= 0)
            {
                // This message uses its own script key, so a first-name alert and a last-name
                // alert are never registered under the same name.
                ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "EmergencyContactLastNameRequired", "<script language='javascript'>alert('Emergency Contact Last Name is required.'); </script>", false);
                txt_last_name_ec.Focus();
                return false;
            }

            //get street address 1
            string street_address_1_value = txt_address_ec.Text.Trim();
            // The first street address line is optional and becomes NULL when blank, which clears
            // any address already stored for an existing contact on the update path.
            if (street_address_1_value != "")
            {
                street_address_1_value = "'" + Common_thread_safe.StringCleaner(street_address_1_value) + "'";
            }
            else
            {
                street_address_1_value = "NULL";
            }

            //get street address 2
            string street_address_2_value = txt_address2_ec.Text.Trim();
            // The second address line follows the same rule, and it is stored whether or not the
            // first line is present.
            if (street_address_2_value != "")
            {
                street_address_2_value = "'" + Common_thread_safe.StringCleaner(street_address_2_value) + "'";
            }
            else
            {
                street_address_2_value = "NULL";
            }

            //get city
            string city_value = txt_city_ec.Text.Trim();
            // City is optional and is treated the same way, so a blank city writes NULL rather
            // than keeping an older stored value.
            if (city_value != "")
            {
                city_value = "'" + Common_thread_safe.StringCleaner(city_value) + "'";
            }
            else
            {
                city_value = "NULL";
            }

            //get state
            string state_value = ddl_states_ec.SelectedValue;
            // The state comes from the drop-down's value rather than typed text; selecting an item
            // whose value is empty stores NULL, and any other value is cleaned and quoted like
            // typed text.
            if (state_value != "")
            {
                state_value = "'" + Common_thread_safe.StringCleaner(state_value) + "'";
            }
            else
            {
                state_value = "NULL";
            }

            //get zip
            string zip_value = txt_zip_ec.Text.Trim();
            // Zip is kept as quoted text rather than a number, so a value such as 02134 keeps its
            // leading zero in the statement.
            if (zip_value != "")
            {
                zip_value = "'" + Common_thread_safe.StringCleaner(zip_value) + "'";
            }
            else
            {
                zip_value = "NULL";
            }

            //get email
            string email_value = txt_email1_ec.Text.Trim();
            // Email boxes are optional, but a non-empty one must pass IsValidEmailAddress. The
            // check runs on the trimmed text before cleaning, and only a value that passes is
            // cleaned and quoted.
            if (email_value != "")
            {
                // The validity test comes first so that a rejected address never reaches the
                // statement; the user must correct it or clear the box to get past this point.
                if (Common_thread_safe.IsValidEmailAddress(email_value))
                {
                    email_value = "'" + Common_thread_safe.StringCleaner(email_value) + "'";
                }
                else
                {
                    // Each email has its own script key but shares the same message text, so the
                    // user can tell which box is wrong only from the focus set on the next line.
                    ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "EmergencyContactEmail1Validatation", "<script language='javascript'>alert('Enter a vaild email address.'); </script>", false);
                    txt_email1_ec.Focus();
                    return false;
                }
            }
            else
            {
                // A blank email slot stores NULL, so the eight slots do not need to be filled in
                // order; for example, slots 1 and 3 can be filled while slot 2 stays null.
                email_value = "NULL";
            }

            //get email2
            string email2_value = txt_email2_ec.Text.Trim();
            // The second email is checked only after the first one passes or is blank, so at most
            // one invalid address is reported per attempt.
            if (email2_value != "")
            {
                if (Common_thread_safe.IsValidEmailAddress(email2_value))
                {
                    email2_value = "'" + Common_thread_safe.StringCleaner(email2_value) + "'";
                }
                else
                {
                    ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "EmergencyContactEmail2Validatation", "<script language='javascript'>alert('Enter a vaild email address.'); </script>", false);
                    txt_email2_ec.Focus();
                    return false;
                }
            }
            else
            {
                email2_value = "NULL";
            }

            //get email3
            string email3_value = txt_email3_ec.Text.Trim();
            // Emails 3 to 7 repeat the same optional-but-valid rule, each with its own alert key
            // and focus target.
            if (email3_value != "")
            {
                if (Common_thread_safe.IsValidEmailAddress(email3_value))
                {
                    email3_value = "'" + Common_thread_safe.StringCleaner(email3_value) + "'";
                }
                else
                {
                    ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "EmergencyContactEmail3Validatation", "<script language='javascript'>alert('Enter a vaild email address.'); </script>", false);
                    txt_email3_ec.Focus();
                    return false;
                }
            }
            else
            {
                email3_value = "NULL";
            }

            //get email4
            string email4_value = txt_email4_ec.Text.Trim();
            if (email4_value != "")
            {
                if (Common_thread_safe.IsValidEmailAddress(email4_value))
                {
                    email4_value = "'" + Common_thread_safe.StringCleaner(email4_value) + "'";
                }
                else
                {
                    ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "EmergencyContactEmail4Validatation", "<script language='javascript'>alert('Enter a vaild email address.'); </script>", false);
                    txt_email4_ec.Focus();
                    return false;
                }
            }
            else
            {
                email4_value = "NULL";
            }

            //get email5
            string email5_value = txt_email5_ec.Text.Trim();
            if (email5_value != "")
            {
                if (Common_thread_safe.IsValidEmailAddress(email5_value))
                {
                    email5_value = "'" + Common_thread_safe.StringCleaner(email5_value) + "'";
                }
                else
                {
                    ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "EmergencyContactEmail5Validatation", "<script language='javascript'>alert('Enter a vaild email address.'); </script>", false);
                    txt_email5_ec.Focus();
                    return false;
                }
            }
            else
            {
                email5_value = "NULL";
            }

            //get email6
            string email6_value = txt_email6_ec.Text.Trim();
            if (email6_value != "")
            {
                if (Common_thread_safe.IsValidEmailAddress(email6_value))
                {
                    email6_value = "'" + Common_thread_safe.StringCleaner(email6_value) + "'";
                }
                else
                {
                    ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "EmergencyContactEmail6Validatation", "<script language='javascript'>alert('Enter a vaild email address.'); </script>", false);
                    txt_email6_ec.Focus();
                    return false;
                }
            }
            else
            {
                email6_value = "NULL";
            }

            //get email7
            string email7_value = txt_email7_ec.Text.Trim();
            if (email7_value != "")
            {
                if (Common_thread_safe.IsValidEmailAddress(email7_value))
                {
                    email7_value = "'" + Common_thread_safe.StringCleaner(email7_value) + "'";
                }
                else
                {
                    ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "EmergencyContactEmail7Validatation", "<script language='javascript'>alert('Enter a vaild email address.'); </script>", false);
                    txt_email7_ec.Focus();
                    return false;
                }
            }
            else
            {
                email7_value = "NULL";
            }

            //get email8
            string email8_value = txt_email8_ec.Text.Trim();
            // Email 8 is the last email check. A bad address in any slot stops the save here,
            // before the required phone number is even looked at.
            if (email8_value != "")
            {
                if (Common_thread_safe.IsValidEmailAddress(email8_value))
                {
                    email8_value = "'" + Common_thread_safe.StringCleaner(email8_value) + "'";
                }
                else
                {
                    // The key ends with the slot number, which keeps the eight email alerts from
                    // sharing one registration name.
                    ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "EmergencyContactEmail8Validatation", "<script language='javascript'>alert('Enter a vaild email address.'); </script>", false);
                    txt_email8_ec.Focus();
                    return false;
                }
            }
            else
            {
                email8_value = "NULL";
            }

            //get phone_1
            string phone_1_value = txt_phone_1_ec.Text.Trim();
            // Phone 1 is the only required phone. The trimmed value must be non-empty, and it is
            // then quoted like the other text fields.
            if (phone_1_value != "")
            {
                phone_1_value = "'" + Common_thread_safe.StringCleaner(phone_1_value) + "'";
            }
            else if (phone_1_value.Length <= 0)
            {
                // The missing-number alert is the last validation in the method, so reaching it
                // means the names and all the emails have already passed.
                ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "EmergencyContactPhoneNumber1Required", "<script language='javascript'>alert('Emergency Contact Phone Number 1 is required.'); </script>", false);
                txt_phone_1_ec.Focus();
                return false;
            }

            //get phone_type_1
            string phone_type_1_value = ddl_phone_type_1_ec.SelectedValue;

            //get description_1
            string description_1_value = txt_phone_desc_1_ec.Text.Trim();
            // The phone description is optional. It becomes NULL when blank, so a description can
            // be cleared without clearing the number.
            if (description_1_value != "")
            {
                description_1_value = "'" + Common_thread_safe.StringCleaner(description_1_value) + "'";
            }
            else
            {
                description_1_value = "NULL";
            }

            //get phone_id_1
            string phone_id_1_value = txt_phone_id_1_ec.Text;

            //get phone_sms_1
            int phone_sms_1_value = Convert.ToInt16(cb_phone_IsSMS_1_ec.Checked);
            // Convert.ToInt16 maps true to 1 and false to 0, and ToString later writes that digit
            // into the statement, so each flag is stored as a bare 1 or 0 with no quotes.
            int phone_emergency_1_value = Convert.ToInt16(cb_phone_IsEmergency_1_ec.Checked);
            // The student-related and general-info flags for phone 1 are converted the same way;
            // the four flags are independent, so any combination of them can be stored.
            int phone_studentrelated_1_value = Convert.ToInt16(cb_phone_IsStudentRelated_1_ec.Checked);
            int phone_info_1_value = Convert.ToInt16(cb_phone_IsGeneralInfo_1_ec.Checked);

            //get phone_2
            string phone_2_value = txt_phone_2_ec.Text.Trim();
            // Phones 2 to 8 are optional, unlike phone 1. A blank number becomes NULL, but its
            // type, description and flags are still written for that slot.
            if (phone_2_value != "")
            {
                phone_2_value = "'" + Common_thread_safe.StringCleaner(phone_2_value) + "'";
            }
            else
            {
                phone_2_value = "NULL";
            }

            //get phone_type_2
            string phone_type_2_value = ddl_phone_type_2_ec.SelectedValue;

            //get description_2
            string description_2_value = txt_phone_desc_2_ec.Text.Trim();
            // The description for phone 2 is stored even when the number itself is blank, because
            // each field is converted on its own.
            if (description_2_value != "")
            {
                description_2_value = "'" + Common_thread_safe.StringCleaner(description_2_value) + "'";
            }
            else
            {
                description_2_value = "NULL";
            }

            //get phone_id_2
            string phone_id_2_value = txt_phone_id_2_ec.Text;

            //get phone_sms_2
            int phone_sms_2_value = Convert.ToInt16(cb_phone_IsSMS_2_ec.Checked);
            // Unticked flags write 0, not NULL, so every flag column always receives a value, even
            // for an empty phone slot.
            int phone_emergency_2_value = Convert.ToInt16(cb_phone_IsEmergency_2_ec.Checked);
            int phone_studentrelated_2_value = Convert.ToInt16(cb_phone_IsStudentRelated_2_ec.Checked);
            int phone_info_2_value = Convert.ToInt16(cb_phone_IsGeneralInfo_2_ec.Checked);

            //get phone_3
            string phone_3_value = txt_phone_3_ec.Text.Trim();
            // Phone 3 repeats the optional pattern: the number is quoted when present and written
            // as NULL when blank.
            if (phone_3_value != "")
            {
                phone_3_value = "'" + Common_thread_safe.StringCleaner(phone_3_value) + "'";
            }
            else
            {
                phone_3_value = "NULL";
            }

            //get phone_type_3
            string phone_type_3_value = ddl_phone_type_3_ec.SelectedValue;

            //get description_3
            string description_3_value = txt_phone_desc_3_ec.Text.Trim();
            if (description_3_value != "")
            {
                description_3_value = "'" + Common_thread_safe.StringCleaner(description_3_value) + "'";
            }
            else
            {
                description_3_value = "NULL";
            }

            //get phone_id_3
            string phone_id_3_value = txt_phone_id_3_ec.Text;

            //get phone_sms_3
            int phone_sms_3_value = Convert.ToInt16(cb_phone_IsSMS_3_ec.Checked);
            int phone_emergency_3_value = Convert.ToInt16(cb_phone_IsEmergency_3_ec.Checked);
            int phone_studentrelated_3_value = Convert.ToInt16(cb_phone_IsStudentRelated_3_ec.Checked);
            int phone_info_3_value = Convert.ToInt16(cb_phone_IsGeneralInfo_3_ec.Checked);

            //get phone_4
            string phone_4_value = txt_phone_4_ec.Text.Trim();
            // Phone 4 follows the same rule; no check ties the type or description to whether a
            // number was entered.
            if (phone_4_value != "")
            {
                phone_4_value = "'" + Common_thread_safe.StringCleaner(phone_4_value) + "'";
            }
            else
            {
                phone_4_value = "NULL";
            }

            //get phone_type_4
            string phone_type_4_value = ddl_phone_type_4_ec.SelectedValue;

            //get description_4
            string description_4_value = txt_phone_desc_4_ec.Text.Trim();
            if (description_4_value != "")
            {
                description_4_value = "'" + Common_thread_safe.StringCleaner(description_4_value) + "'";
            }
            else
            {
                description_4_value = "NULL";
            }

            //get phone_id_4
            string phone_id_4_value = txt_phone_id_4_ec.Text;

            //get phone_sms_4
            int phone_sms_4_value = Convert.ToInt16(cb_phone_IsSMS_4_ec.Checked);
            int phone_emergency_4_value = Convert.ToInt16(cb_phone_IsEmergency_4_ec.Checked);
            int phone_studentrelated_4_value = Convert.ToInt16(cb_phone_IsStudentRelated_4_ec.Checked);
            int phone_info_4_value = Convert.ToInt16(cb_phone_IsGeneralInfo_4_ec.Checked);

            //get phone_5
            string phone_5_value = txt_phone_5_ec.Text.Trim();
            // Phone 5 is handled exactly like phones 2 to 4.
            if (phone_5_value != "")
            {
                phone_5_value = "'" + Common_thread_safe.StringCleaner(phone_5_value) + "'";
            }
            else
            {
                phone_5_value = "NULL";
            }

            //get phone_type_5
            string phone_type_5_value = ddl_phone_type_5_ec.SelectedValue;

            //get description_5
            string description_5_value = txt_phone_desc_5_ec.Text.Trim();
            if (description_5_value != "")
            {
                description_5_value = "'" + Common_thread_safe.StringCleaner(description_5_value) + "'";
            }
            else
            {
                description_5_value = "NULL";
            }

            //get phone_id_5
            string phone_id_5_value = txt_phone_id_5_ec.Text;

            //get phone_sms_5
            int phone_sms_5_value = Convert.ToInt16(cb_phone_IsSMS_5_ec.Checked);
            int phone_emergency_5_value = Convert.ToInt16(cb_phone_IsEmergency_5_ec.Checked);
            int phone_studentrelated_5_value = Convert.ToInt16(cb_phone_IsStudentRelated_5_ec.Checked);
            int phone_info_5_value = Convert.ToInt16(cb_phone_IsGeneralInfo_5_ec.Checked);

            //get phone_6
            string phone_6_value = txt_phone_6_ec.Text.Trim();
            // Phone 6 is handled the same way, so all eight phone slots reach the statement in
            // their numbered positions.
            if (phone_6_value != "")
            {
                phone_6_value = "'" + Common_thread_safe.StringCleaner(phone_6_value) + "'";
            }
            else
            {
                phone_6_value = "NULL";
            }

            //get phone_type_6
            string phone_type_6_value = ddl_phone_type_6_ec.SelectedValue;

            //get description_6
            string description_6_value = txt_phone_desc_6_ec.Text.Trim();
            if (description_6_value != "")
            {
                description_6_value = "'" + Common_thread_safe.StringCleaner(description_6_value) + "'";
            }
            else
            {
                description_6_value = "NULL";
            }

            //get phone_id_6
            string phone_id_6_value = txt_phone_id_6_ec.Text;

            //get phone_sms_6
            int phone_sms_6_value = Convert.ToInt16(cb_phone_IsSMS_6_ec.Checked);
            int phone_emergency_6_value = Convert.ToInt16(cb_phone_IsEmergency_6_ec.Checked);
            int phone_studentrelated_6_value = Convert.ToInt16(cb_phone_IsStudentRelated_6_ec.Checked);
            int phone_info_6_value = Convert.ToInt16(cb_phone_IsGeneralInfo_6_ec.Checked);

            //get phone_7
            string phone_7_value = txt_phone_7_ec.Text.Trim();
            // Phone 7 is handled the same way.
            if (phone_7_value != "")
            {
                phone_7_value = "'" + Common_thread_safe.StringCleaner(phone_7_value) + "'";
            }
            else
            {
                phone_7_value = "NULL";
            }

            //get phone_type_7
            string phone_type_7_value = ddl_phone_type_7_ec.SelectedValue;

            //get description_7
            string description_7_value = txt_phone_desc_7_ec.Text.Trim();
            if (description_7_value != "")
            {
                description_7_value = "'" + Common_thread_safe.StringCleaner(description_7_value) + "'";
            }
            else
            {
                description_7_value = "NULL";
            }

            //get phone_id_7
            string phone_id_7_value = txt_phone_id_7_ec.Text;

            //get phone_sms_7
            int phone_sms_7_value = Convert.ToInt16(cb_phone_IsSMS_7_ec.Checked);
            int phone_emergency_7_value = Convert.ToInt16(cb_phone_IsEmergency_7_ec.Checked);
            int phone_studentrelated_7_value = Convert.ToInt16(cb_phone_IsStudentRelated_7_ec.Checked);
            int phone_info_7_value = Convert.ToInt16(cb_phone_IsGeneralInfo_7_ec.Checked);

            //get phone_8
            string phone_8_value = txt_phone_8_ec.Text.Trim();
            // Phone 8 is the last slot. Beyond its flags no further input is read, apart from the
            // assign-to-all check box on the insert path.
            if (phone_8_value != "")
            {
                phone_8_value = "'" + Common_thread_safe.StringCleaner(phone_8_value) + "'";
            }
            else
            {
                phone_8_value = "NULL";
            }

            //get phone_type_8
            string phone_type_8_value = ddl_phone_type_8_ec.SelectedValue;

            //get description_8
            string description_8_value = txt_phone_desc_8_ec.Text.Trim();
            if (description_8_value != "")
            {
                description_8_value = "'" + Common_thread_safe.StringCleaner(description_8_value) + "'";
            }
            else
            {
                description_8_value = "NULL";
            }

            //get phone_id_8
            string phone_id_8_value = txt_phone_id_8_ec.Text;

            //get phone_sms_8
            int phone_sms_8_value = Convert.ToInt16(cb_phone_IsSMS_8_ec.Checked);
            // The emergency flag for phone 8 is converted just as for the other slots; all 32 flag
            // values are ready once this group ends.
            int phone_emergency_8_value = Convert.ToInt16(cb_phone_IsEmergency_8_ec.Checked);
            int phone_studentrelated_8_value = Convert.ToInt16(cb_phone_IsStudentRelated_8_ec.Checked);
            // At this point every value is a ready-made SQL fragment: quoted text, NULL, a
            // drop-down value, or a 0 or 1 digit.
            int phone_info_8_value = Convert.ToInt16(cb_phone_IsGeneralInfo_8_ec.Checked);

            //check contact object of student or not.
            if (emergency_contact_ID > 0)
            {
                // Update path for a contact that already has a row, matched by AutoSequenceID.
                // Every data column is overwritten with the current form values, not only the ones
                // that changed, and DateTime is reset with the database's NOW(). StuRefNum and
                // FamRefNum are not in this SET list, so they keep their stored values. The phone
                // types are placed exactly as selected, without quotes, unlike the text fields.
                TelmeLio.DataAccess.RunNonQueryTransaction("UPDATE " + tblIncomingEmergencyContactSubmissions + " SET " +
                    "DateTime = NOW() " +
                    ", Title = " + title_value +
                    ", FirstName = " + first_name_value +
                    ", LastName = " + last_name_value +
                    ", Address = " + street_address_1_value +
                    ", Address2 = " + street_address_2_value +
                    ", City = " + city_value +
                    ", State = " + state_value +
                    ", Zip = " + zip_value +
                    ", Email = " + email_value +
                    ", Email2 = " + email2_value +
                    ", Email3 = " + email3_value +
                    ", Email4 = " + email4_value +
                    ", Email5 = " + email5_value +
                    ", Email6 = " + email6_value +
                    ", Email7 = " + email7_value +
                    ", Email8 = " + email8_value +
                    ", Phone1 = " + phone_1_value +
                    ", Phone2 = " + phone_2_value +
                    ", Phone3 = " + phone_3_value +
                    ", Phone4 = " + phone_4_value +
                    ", Phone5 = " + phone_5_value +
                    ", Phone6 = " + phone_6_value +
                    ", Phone7 = " + phone_7_value +
                    ", Phone8 = " + phone_8_value +
                    ", PhoneType1 = " + phone_type_1_value +
                    ", PhoneType2 = " + phone_type_2_value +
                    ", PhoneType3 = " + phone_type_3_value +
                    ", PhoneType4 = " + phone_type_4_value +
                    ", PhoneType5 = " + phone_type_5_value +
                    ", PhoneType6 = " + phone_type_6_value +
                    ", PhoneType7 = " + phone_type_7_value +
                    ", PhoneType8 = " + phone_type_8_value +
                    ", Description1 = " + description_1_value +
                    ", Description2 = " + description_2_value +
                    ", Description3 = " + description_3_value +
                    ", Description4 = " + description_4_value +
                    ", Description5 = " + description_5_value +
                    ", Description6 = " + description_6_value +
                    ", Description7 = " + description_7_value +
                    ", Description8 = " + description_8_value +
                    ", IsSMS1 = " + phone_sms_1_value.ToString() +
                    ", IsSMS2 = " + phone_sms_2_value.ToString() +
                    ", IsSMS3 = " + phone_sms_3_value.ToString() +
                    ", IsSMS4 = " + phone_sms_4_value.ToString() +
                    ", IsSMS5 = " + phone_sms_5_value.ToString() +
                    ", IsSMS6 = " + phone_sms_6_value.ToString() +
                    ", IsSMS7 = " + phone_sms_7_value.ToString() +
                    ", IsSMS8 = " + phone_sms_8_value.ToString() +
                    ", IsEmergency1 = " + phone_emergency_1_value.ToString() +
                    ", IsEmergency2 = " + phone_emergency_2_value.ToString() +
                    ", IsEmergency3 = " + phone_emergency_3_value.ToString() +
                    ", IsEmergency4 = " + phone_emergency_4_value.ToString() +
                    ", IsEmergency5 = " + phone_emergency_5_value.ToString() +
                    ", IsEmergency6 = " + phone_emergency_6_value.ToString() +
                    ", IsEmergency7 = " + phone_emergency_7_value.ToString() +
                    ", IsEmergency8 = " + phone_emergency_8_value.ToString() +
                    ", IsStudentRelated1 = " + phone_studentrelated_1_value.ToString() +
                    ", IsStudentRelated2 = " + phone_studentrelated_2_value.ToString() +
                    ", IsStudentRelated3 = " + phone_studentrelated_3_value.ToString() +
                    ", IsStudentRelated4 = " + phone_studentrelated_4_value.ToString() +
                    ", IsStudentRelated5 = " + phone_studentrelated_5_value.ToString() +
                    ", IsStudentRelated6 = " + phone_studentrelated_6_value.ToString() +
                    ", IsStudentRelated7 = " + phone_studentrelated_7_value.ToString() +
                    ", IsStudentRelated8 = " + phone_studentrelated_8_value.ToString() +
                    ", IsGeneralInfo1 = " + phone_info_1_value.ToString() +
                    ", IsGeneralInfo2 = " + phone_info_2_value.ToString() +
                    ", IsGeneralInfo3 = " + phone_info_3_value.ToString() +
                    ", IsGeneralInfo4 = " + phone_info_4_value.ToString() +
                    ", IsGeneralInfo5 = " + phone_info_5_value.ToString() +
                    ", IsGeneralInfo6 = " + phone_info_6_value.ToString() +
                    ", IsGeneralInfo7 = " + phone_info_7_value.ToString() +
                    ", IsGeneralInfo8 = " + phone_info_8_value.ToString() +
                    " WHERE AutoSequenceID = " + emergency_contact_ID.ToString() + ";");
            }
            else
            {
                // Insert path for a contact with no row yet. With the check box clear, one row is
                // written for the current student; with it ticked, one row is written for each
                // student in studentsOfParent, and all of those rows share the same contact values
                // and family number.
                bool isClicked_assignToAllStudentInFamily = cb_assign_to_all_students_in_family.Checked;
                // Starts empty so that the family loop below can append one statement per student;
                // the single-student branch simply replaces it with one statement.
                string queryString = "";
                //single student is with this contact person.
                if (!isClicked_assignToAllStudentInFamily)
                {
                    // Single insert for pStuRefNum. The column list and the VALUES list must match
                    // in order and in count, 75 each from DateTime to IsGeneralInfo8. Adding a
                    // column means adding it to both lists here and to the copy in the loop below.
                    queryString = "INSERT INTO " + tblIncomingEmergencyContactSubmissions +
                       " (" +
                       "DateTime" +
                       " , StuRefNum " +
                       " , FamRefNum " +
                       " , Title" +
                       " , FirstName" +
                       " , LastName" +
                       " , Address" +
                       " , Address2" +
                       " , City" +
                       " , State" +
                       " , Zip" +
                       " , Email" +
                       ", Email2" +
                       ", Email3" +
                       ", Email4" +
                       ", Email5" +
                       ", Email6" +
                       ", Email7" +
                       ", Email8" +
                       " , Phone1" +
                       ", Phone2" +
                       ", Phone3" +
                       ", Phone4" +
                       ", Phone5" +
                       ", Phone6" +
                       ", Phone7" +
                       ", Phone8 " +
                       " , PhoneType1" +
                       ", PhoneType2" +
                       ", PhoneType3" +
                       ", PhoneType4" +
                       ", PhoneType5" +
                       ", PhoneType6" +
                       ", PhoneType7" +
                       ", PhoneType8 " +
                       " , Description1" +
                       ", Description2" +
                       ", Description3" +
                       ", Description4" +
                       ", Description5" +
                       ", Description6" +
                       ", Description7" +
                       ", Description8 " +
                       " , IsSMS1" +
                       ", IsSMS2" +
                       ", IsSMS3" +
                       ", IsSMS4" +
                       ", IsSMS5" +
                       ", IsSMS6" +
                       ", IsSMS7" +
                       ", IsSMS8 " +
                       " , IsEmergency1" +
                       ", IsEmergency2" +
                       ", IsEmergency3" +
                       ", IsEmergency4" +
                       ", IsEmergency5" +
                       ", IsEmergency6" +
                       ", IsEmergency7" +
                       ", IsEmergency8 " +
                       " , IsStudentRelated1" +
                       ", IsStudentRelated2" +
                       ", IsStudentRelated3" +
                       ", IsStudentRelated4" +
                       ", IsStudentRelated5" +
                       ", IsStudentRelated6" +
                       ", IsStudentRelated7" +
                       ", IsStudentRelated8 " +
                       " , IsGeneralInfo1" +
                       ", IsGeneralInfo2" +
                       ", IsGeneralInfo3" +
                       ", IsGeneralInfo4" +
                       ", IsGeneralInfo5" +
                       ", IsGeneralInfo6" +
                       ", IsGeneralInfo7" +
                       ", IsGeneralInfo8 " +
                       ") VALUES (" +
                       "NOW()" +
                       ", " + pStuRefNum +
                       ", " + emergency_contact_family_reference_number.ToString() +
                       ", " + title_value +
                       ", " + first_name_value +
                       ", " + last_name_value +
                       ", " + street_address_1_value +
                       ", " + street_address_2_value +
                       ", " + city_value +
                       ", " + state_value +
                       ", " + zip_value +
                       ", " + email_value +
                       ", " + email2_value +
                       ", " + email3_value +
                       ", " + email4_value +
                       ", " + email5_value +
                       ", " + email6_value +
                       ", " + email7_value +
                       ", " + email8_value +
                       ", " + phone_1_value +
                       " , " + phone_2_value +
                       " , " + phone_3_value +
                       " , " + phone_4_value +
                       " , " + phone_5_value +
                       " , " + phone_6_value +
                       " , " + phone_7_value +
                       " , " + phone_8_value +
                       " , " + phone_type_1_value +
                       " , " + phone_type_2_value +
                       " , " + phone_type_3_value +
                       " , " + phone_type_4_value +
                       " , " + phone_type_5_value +
                       " , " + phone_type_6_value +
                       " , " + phone_type_7_value +
                       " , " + phone_type_8_value +
                       " , " + description_1_value +
                       " , " + description_2_value +
                       " , " + description_3_value +
                       " , " + description_4_value +
                       " , " + description_5_value +
                       " , " + description_6_value +
                       " , " + description_7_value +
                       " , " + description_8_value +
                       " , " + phone_sms_1_value.ToString() +
                       ", " + phone_sms_2_value.ToString() +
                       ", " + phone_sms_3_value.ToString() +
                       ", " + phone_sms_4_value.ToString() +
                       ", " + phone_sms_5_value.ToString() +
                       ", " + phone_sms_6_value.ToString() +
                       ", " + phone_sms_7_value.ToString() +
                       ", " + phone_sms_8_value.ToString() +
                       " , " + phone_emergency_1_value.ToString() +
                       ", " + phone_emergency_2_value.ToString() +
                       ", " + phone_emergency_3_value.ToString() +
                       ", " + phone_emergency_4_value.ToString() +
                       ", " + phone_emergency_5_value.ToString() +
                       ", " + phone_emergency_6_value.ToString() +
                       ", " + phone_emergency_7_value.ToString() +
                       ", " + phone_emergency_8_value.ToString() +
                       " , " + phone_studentrelated_1_value.ToString() +
                       ", " + phone_studentrelated_2_value.ToString() +
                       ", " + phone_studentrelated_3_value.ToString() +
                       ", " + phone_studentrelated_4_value.ToString() +
                       ", " + phone_studentrelated_5_value.ToString() +
                       ", " + phone_studentrelated_6_value.ToString() +
                       ", " + phone_studentrelated_7_value.ToString() +
                       ", " + phone_studentrelated_8_value.ToString() +
                       " , " + phone_info_1_value.ToString() +
                       ", " + phone_info_2_value.ToString() +
                       ", " + phone_info_3_value.ToString() +
                       ", " + phone_info_4_value.ToString() +
                       ", " + phone_info_5_value.ToString() +
                       ", " + phone_info_6_value.ToString() +
                       ", " + phone_info_7_value.ToString() +
                       ", " + phone_info_8_value.ToString() +
                       ");";
                }
                else //assigning all students in parent
                {
                    // Reads the page's studentsOfParent table into a local variable. Each row must
                    // carry a StuRefNum column that converts to a 64-bit integer.
                    DataTable studentsOfParent = this.studentsOfParent;
                    // For a family of three students, three INSERT statements are concatenated,
                    // each ending in a semicolon, and all are sent in the single call below. With
                    // no rows, nothing is appended.
                    for (int i = 0; i < studentsOfParent.Rows.Count; i++)
                    {
                        // Convert.ToInt64 accepts a numeric or numeric-text cell. A DBNull cell
                        // throws InvalidCastException, which stops the whole batch before anything
                        // is sent.
                        long stuRefNum = Convert.ToInt64(studentsOfParent.Rows[i]["StuRefNum"]);

                        // This is the same statement as the single-student insert, except that
                        // StuRefNum comes from the current row; the two copies must be edited
                        // together to keep their columns and values aligned.
                        queryString = queryString + "INSERT INTO " + tblIncomingEmergencyContactSubmissions +
                      " (" +
                      "DateTime" +
                      " , StuRefNum " +
                      " , FamRefNum " +
                      " , Title" +
                      " , FirstName" +
                      " , LastName" +
                      " , Address" +
                      " , Address2" +
                      " , City" +
                      " , State" +
                      " , Zip" +
                      " , Email" +
                      ", Email2" +
                      ", Email3" +
                      ", Email4" +
                      ", Email5" +
                      ", Email6" +
                      ", Email7" +
                      ", Email8" +
                      " , Phone1" +
                      ", Phone2" +
                      ", Phone3" +
                      ", Phone4" +
                      ", Phone5" +
                      ", Phone6" +
                      ", Phone7" +
                      ", Phone8 " +
                      " , PhoneType1" +
                      ", PhoneType2" +
                      ", PhoneType3" +
                      ", PhoneType4" +
                      ", PhoneType5" +
                      ", PhoneType6" +
                      ", PhoneType7" +
                      ", PhoneType8 " +
                      " , Description1" +
                      ", Description2" +
                      ", Description3" +
                      ", Description4" +
                      ", Description5" +
                      ", Description6" +
                      ", Description7" +
                      ", Description8 " +
                      " , IsSMS1" +
                      ", IsSMS2" +
                      ", IsSMS3" +
                      ", IsSMS4" +
                      ", IsSMS5" +
                      ", IsSMS6" +
                      ", IsSMS7" +
                      ", IsSMS8 " +
                      " , IsEmergency1" +
                      ", IsEmergency2" +
                      ", IsEmergency3" +
                      ", IsEmergency4" +
                      ", IsEmergency5" +
                      ", IsEmergency6" +
                      ", IsEmergency7" +
                      ", IsEmergency8 " +
                      " , IsStudentRelated1" +
                      ", IsStudentRelated2" +
                      ", IsStudentRelated3" +
                      ", IsStudentRelated4" +
                      ", IsStudentRelated5" +
                      ", IsStudentRelated6" +
                      ", IsStudentRelated7" +
                      ", IsStudentRelated8 " +
                      " , IsGeneralInfo1" +
                      ", IsGeneralInfo2" +
                      ", IsGeneralInfo3" +
                      ", IsGeneralInfo4" +
                      ", IsGeneralInfo5" +
                      ", IsGeneralInfo6" +
                      ", IsGeneralInfo7" +
                      ", IsGeneralInfo8 " +
                      ") VALUES (" +
                      "NOW()" +
                      ", " + stuRefNum.ToString() +
                      ", " + emergency_contact_family_reference_number.ToString() +
                      ", " + title_value +
                      ", " + first_name_value +
                      ", " + last_name_value +
                      ", " + street_address_1_value +
                      ", " + street_address_2_value +
                      ", " + city_value +
                      ", " + state_value +
                      ", " + zip_value +
                      ", " + email_value +
                      ", " + email2_value +
                       ", " + email3_value +
                       ", " + email4_value +
                       ", " + email5_value +
                       ", " + email6_value +
                       ", " + email7_value +
                       ", " + email8_value +
                      ", " + phone_1_value +
                      " , " + phone_2_value +
                       " , " + phone_3_value +
                       " , " + phone_4_value +
                       " , " + phone_5_value +
                       " , " + phone_6_value +
                       " , " + phone_7_value +
                       " , " + phone_8_value +
                       " , " + phone_type_1_value +
                      " , " + phone_type_2_value +
                       " , " + phone_type_3_value +
                       " , " + phone_type_4_value +
                       " , " + phone_type_5_value +
                       " , " + phone_type_6_value +
                       " , " + phone_type_7_value +
                       " , " + phone_type_8_value +
                       " , " + description_1_value +
                       " , " + description_2_value +
                       " , " + description_3_value +
                       " , " + description_4_value +
                       " , " + description_5_value +
                       " , " + description_6_value +
                       " , " + description_7_value +
                       " , " + description_8_value +
                       " , " + phone_sms_1_value.ToString() +
                      ", " + phone_sms_2_value.ToString() +
                        ", " + phone_sms_3_value.ToString() +
                        ", " + phone_sms_4_value.ToString() +
                        ", " + phone_sms_5_value.ToString() +
                        ", " + phone_sms_6_value.ToString() +
                        ", " + phone_sms_7_value.ToString() +
                        ", " + phone_sms_8_value.ToString() +
                        " , " + phone_emergency_1_value.ToString() +
                      ", " + phone_emergency_2_value.ToString() +
                      ", " + phone_emergency_3_value.ToString() +
                      ", " + phone_emergency_4_value.ToString() +
                      ", " + phone_emergency_5_value.ToString() +
                      ", " + phone_emergency_6_value.ToString() +
                      ", " + phone_emergency_7_value.ToString() +
                      ", " + phone_emergency_8_value.ToString() +
                      " , " + phone_studentrelated_1_value.ToString() +
                      ", " + phone_studentrelated_2_value.ToString() +
                      ", " + phone_studentrelated_3_value.ToString() +
                      ", " + phone_studentrelated_4_value.ToString() +
                      ", " + phone_studentrelated_5_value.ToString() +
                      ", " + phone_studentrelated_6_value.ToString() +
                      ", " + phone_studentrelated_7_value.ToString() +
                      ", " + phone_studentrelated_8_value.ToString() +
                      " , " + phone_info_1_value.ToString() +
                      ", " + phone_info_2_value.ToString() +
                       ", " + phone_info_3_value.ToString() +
                       ", " + phone_info_4_value.ToString() +
                       ", " + phone_info_5_value.ToString() +
                       ", " + phone_info_6_value.ToString() +
                       ", " + phone_info_7_value.ToString() +
                       ", " + phone_info_8_value.ToString() +
                      ");";
                    }
                }

                // Both insert forms go through this one RunNonQueryTransaction call, so in the
                // family case every per-student insert travels as one batch string. The update
                // path made its own call above and does not reach this line. Only this insert path
                // then calls LoadEmergencyContacts, so a newly created contact appears in the
                // list.
                TelmeLio.DataAccess.RunNonQueryTransaction(queryString);

                //load emergency contact if it is new saved contact on website.
                LoadEmergencyContacts();
            }
        }
        // Reached both when nothing changed and after a write. No try or catch appears in this
        // method, so an exception from the parsing or from a data call propagates to the caller
        // instead of becoming a false result.
        return true;
    }
}
