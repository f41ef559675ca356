/*
 * Merges one pending emergency-contact submission into a family's stored contact record when the
 * accept button is pressed. For every field the page holds an original label, a submitted (merge)
 * label and a checkbox: the handler takes the merge text where the box is checked and the original
 * text otherwise. Text values are turned into quoted SQL literals or NULL, and phone types and
 * flags are parsed from label text. SMS-enabled phones are then checked for a valid gateway
 * address. Finally one batch string is built: a contacts UPDATE, a DELETE of the family's phones,
 * up to eight phone INSERTs and a DELETE of the submission; it is run in one call and both lists
 * are reloaded.
 */
using Ionic.Zip;
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Telerik.Web.UI;
using Twilio;
using Twilio.Exceptions;
using Twilio.Rest.Api.V2010.Account;
using Twilio.TwiML;
using Twilio.TwiML.Voice;
using Twilio.Types;
using static GalmeNia.Common_thread_safe;


public partial class merge_emergency_contact_submissions : System.Web.UI.Page
{
    /// <summary>
    /// Reads only server-side control values, so every label and checkbox must already hold the
    /// data for the submission selected in lbox_emergency_contacts and for the family in
    /// pFamRefNum. All parsing and choosing happens before any database call. A label that fails to
    /// convert therefore throws and ends the handler with nothing written, and the single database
    /// call comes only after the complete SQL text has been assembled.
    /// </summary>
    protected void btn_accept_Click(object sender, EventArgs e)
    {
        // Receives the contacts UPDATE statement, which is placed first in AllSQL, ahead of the
        // phone delete, the phone inserts and the submission delete.
        string sql;

        // tables we're working with
        string contactsTable = "Contacts";
        // Accepted submissions are removed from this table by AutoSequenceID at the end of the
        // batch.
        string incomingECTable = "IncomingEmergencyContactSubmissions";
        // Phone rows for the family are replaced as a whole: the batch deletes every row with the
        // family's FamRefNum, then inserts one row for each slot whose final phone is not empty.
        string phonesTable = "ContactsPhones";

        // If the session holds no currUserObject, the cast yields null and reading UserName throws
        // NullReferenceException before any SQL is built. The name is written to UpdateUsername in
        // the contacts UPDATE.
        string currusername = ((CurrentUserSettings)Session["currUserObject"]).UserName;
        // SelectedValue is an empty string when nothing is selected, and Convert.ToInt32 throws
        // FormatException on that, so a submission must be selected before accepting. This number
        // is the AutoSequenceID used to delete the submission row at the end of the batch.
        int AutoID = Convert.ToInt32(lbox_emergency_contacts.SelectedValue);

        #region setup columns

        // family table
        #region title
        string final_title;
        // Each field block below follows the same pattern: a checked box takes the submitted text
        // from the merge label, and an unchecked box keeps the stored text from the original
        // label.
        string original_title = lbl_title_original.Text;
        string merge_title = lbl_title_merge.Text;
        if (cb_title.Checked)
            final_title = merge_title;
        else
            final_title = original_title;

        // Empty text becomes the bare word NULL so the column is cleared; other text goes through
        // StringCleaner and is wrapped in single quotes. Example: box unchecked and original title
        // empty gives final_title = NULL, so the UPDATE writes Title = NULL.
        if (final_title != "")
            final_title = "'" + StringCleaner(final_title) + "'";
        else
            final_title = "NULL";
        #endregion
        #region first_name
        // First name uses the same choose-then-quote rule as the title; the result is spliced
        // straight after FirstName = in the UPDATE text.
        string final_first_name;
        string original_first_name = lbl_first_name_original.Text;
        string merge_first_name = lbl_first_name_merge.Text;
        if (cb_first_name.Checked)
            final_first_name = merge_first_name;
        else
            final_first_name = original_first_name;

        // The empty test runs on the chosen side only, so checking the box when the submitted
        // first name is empty clears a stored first name.
        if (final_first_name != "")
            final_first_name = "'" + StringCleaner(final_first_name) + "'";
        else
            final_first_name = "NULL";
        #endregion
        #region last_name
        // Last name follows the title pattern; its literal lands after LastName = in the UPDATE.
        string final_last_name;
        string original_last_name = lbl_last_name_original.Text;
        string merge_last_name = lbl_last_name_merge.Text;
        if (cb_last_name.Checked)
            final_last_name = merge_last_name;
        else
            final_last_name = original_last_name;

        if (final_last_name != "")
            final_last_name = "'" + StringCleaner(final_last_name) + "'";
        else
            final_last_name = "NULL";
        #endregion
        #region Address

        // The choice is made before the empty test. Example: box checked, merge label empty,
        // original label holding an address gives FinalAddress = NULL, so the stored address is
        // cleared rather than kept.
        string FinalAddress;
        string OriginalAddress = lbl_address_original.Text;
        string MergeAddress = lbl_address_merge.Text;
        if (cb_address.Checked)
            FinalAddress = MergeAddress;
        else
            FinalAddress = OriginalAddress;

        if (FinalAddress != "")
            FinalAddress = "'" + StringCleaner(FinalAddress) + "'";
        else
            FinalAddress = "NULL";
        #endregion
        #region Address2

        // Second address line, handled with the same checkbox and NULL rule as the first.
        string FinalAddress2;
        string OriginalAddress2 = lbl_address2_original.Text;
        string MergeAddress2 = lbl_address2_merge.Text;
        if (cb_address2.Checked)
            FinalAddress2 = MergeAddress2;
        else
            FinalAddress2 = OriginalAddress2;

        if (FinalAddress2 != "")
            FinalAddress2 = "'" + StringCleaner(FinalAddress2) + "'";
        else
            FinalAddress2 = "NULL";
        #endregion
        #region city
        // Example: box checked and merge label holding a city name gives a quoted literal built
        // from StringCleaner of that text; box checked and merge label empty gives NULL.
        string FinalCity;
        string OriginalCity = lbl_city_original.Text;
        string MergeCity = lbl_city_merge.Text;
        if (cb_city.Checked)
            FinalCity = MergeCity;
        else
            FinalCity = OriginalCity;

        if (FinalCity != "")
            FinalCity = "'" + StringCleaner(FinalCity) + "'";
        else
            FinalCity = "NULL";
        #endregion
        #region state
        // State is chosen the same way; in the UPDATE it is set before City, which has no effect
        // on the result since SET assignments are independent values here.
        string FinalState;
        string OriginalState = lbl_state_original.Text;
        string MergeState = lbl_state_merge.Text;
        if (cb_state.Checked)
            FinalState = MergeState;
        else
            FinalState = OriginalState;

        if (FinalState != "")
            FinalState = "'" + StringCleaner(FinalState) + "'";
        else
            FinalState = "NULL";
        #endregion
        #region zip
        // Zip is stored as a quoted text literal, not a number, so it is written as the label text
        // after StringCleaner.
        string FinalZip;
        string OriginalZip = lbl_zip_original.Text;
        string MergeZip = lbl_zip_merge.Text;
        if (cb_zip.Checked)
            FinalZip = MergeZip;
        else
            FinalZip = OriginalZip;

        if (FinalZip != "")
            FinalZip = "'" + StringCleaner(FinalZip) + "'";
        else
            FinalZip = "NULL";
        #endregion
        #region Email
        // The eight email slots are handled one by one with identical logic, and each checkbox
        // controls only its own slot. Adding a slot needs its own labels, checkbox, block here and
        // SET clause in the UPDATE.
        string FinalEmail;
        string OriginalEmail = lbl_email_original.Text;
        string MergeEmail = lbl_email_merge.Text;
        if (cb_email.Checked)
            FinalEmail = MergeEmail;
        else
            FinalEmail = OriginalEmail;

        if (FinalEmail != "")
            FinalEmail = "'" + StringCleaner(FinalEmail) + "'";
        else
            FinalEmail = "NULL";
        #endregion
        #region Email2
        // Second email slot; an empty chosen value clears Email2.
        string FinalEmail2;
        string OriginalEmail2 = lbl_email2_original.Text;
        string MergeEmail2 = lbl_email2_merge.Text;
        if (cb_email2.Checked)
            FinalEmail2 = MergeEmail2;
        else
            FinalEmail2 = OriginalEmail2;

        if (FinalEmail2 != "")
            FinalEmail2 = "'" + StringCleaner(FinalEmail2) + "'";
        else
            FinalEmail2 = "NULL";
        #endregion
        #region Email3
        // Third email slot, same choose-then-quote rule.
        string FinalEmail3;
        string OriginalEmail3 = lbl_email3_original.Text;
        string MergeEmail3 = lbl_email3_merge.Text;
        if (cb_email3.Checked)
            FinalEmail3 = MergeEmail3;
        else
            FinalEmail3 = OriginalEmail3;

        if (FinalEmail3 != "")
            FinalEmail3 = "'" + StringCleaner(FinalEmail3) + "'";
        else
            FinalEmail3 = "NULL";
        #endregion
        #region Email4
        // Fourth email slot, same rule.
        string FinalEmail4;
        string OriginalEmail4 = lbl_email4_original.Text;
        string MergeEmail4 = lbl_email4_merge.Text;
        if (cb_email4.Checked)
            FinalEmail4 = MergeEmail4;
        else
            FinalEmail4 = OriginalEmail4;

        if (FinalEmail4 != "")
            FinalEmail4 = "'" + StringCleaner(FinalEmail4) + "'";
        else
            FinalEmail4 = "NULL";
        #endregion
        #region Email5
        // Fifth email slot, same rule.
        string FinalEmail5;
        string OriginalEmail5 = lbl_email5_original.Text;
        string MergeEmail5 = lbl_email5_merge.Text;
        if (cb_email5.Checked)
            FinalEmail5 = MergeEmail5;
        else
            FinalEmail5 = OriginalEmail5;

        if (FinalEmail5 != "")
            FinalEmail5 = "'" + StringCleaner(FinalEmail5) + "'";
        else
            FinalEmail5 = "NULL";
        #endregion
        #region Email6
        // Sixth email slot, same rule.
        string FinalEmail6;
        string OriginalEmail6 = lbl_email6_original.Text;
        string MergeEmail6 = lbl_email6_merge.Text;
        if (cb_email6.Checked)
            FinalEmail6 = MergeEmail6;
        else
            FinalEmail6 = OriginalEmail6;

        if (FinalEmail6 != "")
            FinalEmail6 = "'" + StringCleaner(FinalEmail6) + "'";
        else
            FinalEmail6 = "NULL";
        #endregion
        #region Email7
        // Seventh email slot, same rule.
        string FinalEmail7;
        string OriginalEmail7 = lbl_email7_original.Text;
        string MergeEmail7 = lbl_email7_merge.Text;
        if (cb_email7.Checked)
            FinalEmail7 = MergeEmail7;
        else
            FinalEmail7 = OriginalEmail7;

        if (FinalEmail7 != "")
            FinalEmail7 = "'" + StringCleaner(FinalEmail7) + "'";
        else
            FinalEmail7 = "NULL";
        #endregion
        #region Email8
        // Eighth and last email slot; its literal is the final column value before UpdateUsername
        // in the UPDATE.
        string FinalEmail8;
        string OriginalEmail8 = lbl_email8_original.Text;
        string MergeEmail8 = lbl_email8_merge.Text;
        if (cb_email8.Checked)
            FinalEmail8 = MergeEmail8;
        else
            FinalEmail8 = OriginalEmail8;

        if (FinalEmail8 != "")
            FinalEmail8 = "'" + StringCleaner(FinalEmail8) + "'";
        else
            FinalEmail8 = "NULL";
        #endregion
        //// end family table

        // phones table
        #region phone1
        string FinalPhone1;
        // The quoted-or-NULL form matters more here than for contact fields: the later test
        // FinalPhone1 != "NULL" decides whether slot 1 gets an INSERT. An empty chosen phone
        // therefore means slot 1 has no row once the family's phones are deleted.
        string OriginalPhone1 = lbl_phone1_original.Text;
        string MergePhone1 = lbl_phone1_merge.Text;
        if (cb_phone1.Checked)
            FinalPhone1 = MergePhone1;
        else
            FinalPhone1 = OriginalPhone1;

        if (FinalPhone1 != "")
            FinalPhone1 = "'" + StringCleaner(FinalPhone1) + "'";
        else
            FinalPhone1 = "NULL";
        #endregion
        #region phone type 1
        int final_phone_type_1;
        // Both labels are parsed before the checkbox is consulted, so both must hold integer text
        // even when the slot has no phone. Empty or non-numeric text makes Convert.ToInt32 throw
        // FormatException and aborts the merge. The chosen type is inserted unquoted.
        int original_phone_type_1 = Convert.ToInt32(lbl_phone_type1_original.Text);
        int merge_phone_type_1 = Convert.ToInt32(lbl_phone_type1_merge.Text);
        if (cb_phone_type1.Checked)
            final_phone_type_1 = merge_phone_type_1;
        else
            final_phone_type_1 = original_phone_type_1;
        #endregion
        #region phone description 1
        string final_phone_description_1;
        // Description follows the text rule and is written into the INSERT as a quoted literal or
        // NULL.
        string original_phone_description_1 = lbl_phone_description1_original.Text;
        string merge_phone_description_1 = lbl_phone_description1_merge.Text;
        if (cb_phone_description1.Checked)
            final_phone_description_1 = merge_phone_description_1;
        else
            final_phone_description_1 = original_phone_description_1;

        if (final_phone_description_1 != "")
            final_phone_description_1 = "'" + StringCleaner(final_phone_description_1) + "'";
        else
            final_phone_description_1 = "NULL";
        #endregion
        #region phone 1 SMS, emergency, student related, general info
        // Checked to see if current phone and EC allow SMS communications
        int originalIsSMS1 = Convert.ToInt16(Convert.ToBoolean(lbl_IsSMS1_original.Text));
        // Flag labels must hold text Convert.ToBoolean accepts, such as True or False in any
        // letter case; Convert.ToInt16 then gives 1 or 0, which is what the INSERT writes. Empty
        // label text throws FormatException.
        int mergeIsSMS1 = Convert.ToInt16(Convert.ToBoolean(lbl_IsSMS1_merge.Text));

        int finalPhoneIsSMS1;
        // The SMS flag chosen here is not final: the gateway check further down sets it to 0 when
        // no valid gateway address is found for this phone.
        if (cb_IsSMS1.Checked)
            finalPhoneIsSMS1 = mergeIsSMS1;
        else
            finalPhoneIsSMS1 = originalIsSMS1;

        // The emergency, student-related and general-info flags follow the same choose-by-checkbox
        // rule and go into the INSERT unchanged as 1 or 0.
        int originalIsEmergency1 = Convert.ToInt16(Convert.ToBoolean(lbl_IsEmergency1_original.Text));
        int mergeIsEmergency1 = Convert.ToInt16(Convert.ToBoolean(lbl_IsEmergency1_merge.Text));

        int finalPhoneIsEmergency1;
        if (cb_IsEmergency1.Checked)
            finalPhoneIsEmergency1 = mergeIsEmergency1;
        else
            finalPhoneIsEmergency1 = originalIsEmergency1;

        // Student-related flag for slot 1, parsed from both labels before the choice.
        int originalPhoneIsStudentRelated1 = Convert.ToInt16(Convert.ToBoolean(lbl_Student_Related1_original.Text));
        int mergePhoneIsStudentRelated1 = Convert.ToInt16(Convert.ToBoolean(lbl_Student_Related1_merge.Text));

        int finalPhoneIsStudentRelated1;
        if (cb_IsStudentRelated1.Checked)
            finalPhoneIsStudentRelated1 = mergePhoneIsStudentRelated1;
        else
            finalPhoneIsStudentRelated1 = originalPhoneIsStudentRelated1;

        // General-info flag for slot 1, the last of the four flags written for the row.
        int originalPhoneIsGeneralInfo1 = Convert.ToInt16(Convert.ToBoolean(lbl_IsGeneralInfo1_original.Text));
        int mergePhoneIsGeneralInfo1 = Convert.ToInt16(Convert.ToBoolean(lbl_IsGeneralInfo1_merge.Text));

        int finalPhoneIsGeneralInfo1;
        if (cb_IsGeneralInfo1.Checked)
            finalPhoneIsGeneralInfo1 = mergePhoneIsGeneralInfo1;
        else
            finalPhoneIsGeneralInfo1 = originalPhoneIsGeneralInfo1;
        #endregion

        #region phone2
        string FinalPhone2;
        // Slots 2 to 8 repeat the slot 1 logic with their own labels and checkboxes; each slot's
        // values are used only in that slot's INSERT.
        string OriginalPhone2 = lbl_phone2_original.Text;
        string MergePhone2 = lbl_phone2_merge.Text;
        if (cb_phone2.Checked)
            FinalPhone2 = MergePhone2;
        else
            FinalPhone2 = OriginalPhone2;

        if (FinalPhone2 != "")
            FinalPhone2 = "'" + StringCleaner(FinalPhone2) + "'";
        else
            FinalPhone2 = "NULL";
        #endregion
        #region phone type 2
        int final_phone_type_2;
        // As for slot 1, both type labels must hold integer text even if slot 2 has no phone.
        int original_phone_type_2 = Convert.ToInt32(lbl_phone_type2_original.Text);
        int merge_phone_type_2 = Convert.ToInt32(lbl_phone_type2_merge.Text);
        if (cb_phone_type2.Checked)
            final_phone_type_2 = merge_phone_type_2;
        else
            final_phone_type_2 = original_phone_type_2;
        #endregion
        #region phone description 2
        string final_phone_description_2;
        string original_phone_description_2 = lbl_phone_description2_original.Text;
        string merge_phone_description_2 = lbl_phone_description2_merge.Text;
        if (cb_phone_description2.Checked)
            final_phone_description_2 = merge_phone_description_2;
        else
            final_phone_description_2 = original_phone_description_2;

        if (final_phone_description_2 != "")
            final_phone_description_2 = "'" + StringCleaner(final_phone_description_2) + "'";
        else
            final_phone_description_2 = "NULL";
        #endregion
        #region phone 2 SMS, emergency, student related, general info
        // Checked to see if current phone and EC allow SMS communications
        int originalIsSMS2 = Convert.ToInt16(Convert.ToBoolean(lbl_IsSMS2_original.Text));
        // Slot 2 SMS flag, open to being reset to 0 by the gateway check.
        int mergeIsSMS2 = Convert.ToInt16(Convert.ToBoolean(lbl_IsSMS2_merge.Text));

        int finalPhoneIsSMS2;
        if (cb_IsSMS2.Checked)
            finalPhoneIsSMS2 = mergeIsSMS2;
        else
            finalPhoneIsSMS2 = originalIsSMS2;

        int originalIsEmergency2 = Convert.ToInt16(Convert.ToBoolean(lbl_IsEmergency2_original.Text));
        // Emergency flag for slot 2, chosen by its own checkbox.
        int mergeIsEmergency2 = Convert.ToInt16(Convert.ToBoolean(lbl_IsEmergency2_merge.Text));

        int finalPhoneIsEmergency2;
        if (cb_IsEmergency2.Checked)
            finalPhoneIsEmergency2 = mergeIsEmergency2;
        else
            finalPhoneIsEmergency2 = originalIsEmergency2;

        int originalPhoneIsStudentRelated2 = Convert.ToInt16(Convert.ToBoolean(lbl_Student_Related2_original.Text));
        int mergePhoneIsStudentRelated2 = Convert.ToInt16(Convert.ToBoolean(lbl_Student_Related2_merge.Text));

        int finalPhoneIsStudentRelated2;
        if (cb_IsStudentRelated2.Checked)
            finalPhoneIsStudentRelated2 = mergePhoneIsStudentRelated2;
        else
            finalPhoneIsStudentRelated2 = originalPhoneIsStudentRelated2;

        int originalPhoneIsGeneralInfo2 = Convert.ToInt16(Convert.ToBoolean(lbl_IsGeneralInfo2_original.Text));
        int mergePhoneIsGeneralInfo2 = Convert.ToInt16(Convert.ToBoolean(lbl_IsGeneralInfo2_merge.Text));

        int finalPhoneIsGeneralInfo2;
        if (cb_IsGeneralInfo2.Checked)
            finalPhoneIsGeneralInfo2 = mergePhoneIsGeneralInfo2;
        else
            finalPhoneIsGeneralInfo2 = originalPhoneIsGeneralInfo2;
        #endregion

        #region phone3
        string FinalPhone3;
        // Phone for slot 3; NULL here means no INSERT for slot 3.
        string OriginalPhone3 = lbl_phone3_original.Text;
        string MergePhone3 = lbl_phone3_merge.Text;
        if (cb_phone3.Checked)
            FinalPhone3 = MergePhone3;
        else
            FinalPhone3 = OriginalPhone3;

        if (FinalPhone3 != "")
            FinalPhone3 = "'" + StringCleaner(FinalPhone3) + "'";
        else
            FinalPhone3 = "NULL";
        #endregion
        #region phone type 3
        int final_phone_type_3;
        // Slot 3 type; parsing fails for empty label text on either side.
        int original_phone_type_3 = Convert.ToInt32(lbl_phone_type3_original.Text);
        int merge_phone_type_3 = Convert.ToInt32(lbl_phone_type3_merge.Text);
        if (cb_phone_type3.Checked)
            final_phone_type_3 = merge_phone_type_3;
        else
            final_phone_type_3 = original_phone_type_3;
        #endregion
        #region phone description 3
        string final_phone_description_3;
        string original_phone_description_3 = lbl_phone_description3_original.Text;
        string merge_phone_description_3 = lbl_phone_description3_merge.Text;
        if (cb_phone_description3.Checked)
            final_phone_description_3 = merge_phone_description_3;
        else
            final_phone_description_3 = original_phone_description_3;

        if (final_phone_description_3 != "")
            final_phone_description_3 = "'" + StringCleaner(final_phone_description_3) + "'";
        else
            final_phone_description_3 = "NULL";
        #endregion
        #region phone 3 SMS, emergency, student related, general info
        // Checked to see if current phone and EC allow SMS communications
        int originalIsSMS3 = Convert.ToInt16(Convert.ToBoolean(lbl_IsSMS3_original.Text));
        // Slot 3 SMS flag, converted from True or False text to 1 or 0.
        int mergeIsSMS3 = Convert.ToInt16(Convert.ToBoolean(lbl_IsSMS3_merge.Text));

        int finalPhoneIsSMS3;
        if (cb_IsSMS3.Checked)
            finalPhoneIsSMS3 = mergeIsSMS3;
        else
            finalPhoneIsSMS3 = originalIsSMS3;

        int originalIsEmergency3 = Convert.ToInt16(Convert.ToBoolean(lbl_IsEmergency3_original.Text));
        int mergeIsEmergency3 = Convert.ToInt16(Convert.ToBoolean(lbl_IsEmergency3_merge.Text));

        int finalPhoneIsEmergency3;
        if (cb_IsEmergency3.Checked)
            finalPhoneIsEmergency3 = mergeIsEmergency3;
        else
            finalPhoneIsEmergency3 = originalIsEmergency3;

        int originalPhoneIsStudentRelated3 = Convert.ToInt16(Convert.ToBoolean(lbl_Student_Related3_original.Text));
        int mergePhoneIsStudentRelated3 = Convert.ToInt16(Convert.ToBoolean(lbl_Student_Related3_merge.Text));

        int finalPhoneIsStudentRelated3;
        if (cb_IsStudentRelated3.Checked)
            finalPhoneIsStudentRelated3 = mergePhoneIsStudentRelated3;
        else
            finalPhoneIsStudentRelated3 = originalPhoneIsStudentRelated3;

        int originalPhoneIsGeneralInfo3 = Convert.ToInt16(Convert.ToBoolean(lbl_IsGeneralInfo3_original.Text));
        int mergePhoneIsGeneralInfo3 = Convert.ToInt16(Convert.ToBoolean(lbl_IsGeneralInfo3_merge.Text));

        int finalPhoneIsGeneralInfo3;
        if (cb_IsGeneralInfo3.Checked)
            finalPhoneIsGeneralInfo3 = mergePhoneIsGeneralInfo3;
        else
            finalPhoneIsGeneralInfo3 = originalPhoneIsGeneralInfo3;
        #endregion

        #region phone4
        string FinalPhone4;
        // Phone for slot 4; NULL here means no INSERT for slot 4.
        string OriginalPhone4 = lbl_phone4_original.Text;
        string MergePhone4 = lbl_phone4_merge.Text;
        if (cb_phone4.Checked)
            FinalPhone4 = MergePhone4;
        else
            FinalPhone4 = OriginalPhone4;

        if (FinalPhone4 != "")
            FinalPhone4 = "'" + StringCleaner(FinalPhone4) + "'";
        else
            FinalPhone4 = "NULL";
        #endregion
        #region phone type 4
        int final_phone_type_4;
        // Slot 4 type, parsed from both labels before the choice.
        int original_phone_type_4 = Convert.ToInt32(lbl_phone_type4_original.Text);
        int merge_phone_type_4 = Convert.ToInt32(lbl_phone_type4_merge.Text);
        if (cb_phone_type4.Checked)
            final_phone_type_4 = merge_phone_type_4;
        else
            final_phone_type_4 = original_phone_type_4;
        #endregion
        #region phone description 4
        string final_phone_description_4;
        string original_phone_description_4 = lbl_phone_description4_original.Text;
        string merge_phone_description_4 = lbl_phone_description4_merge.Text;
        if (cb_phone_description4.Checked)
            final_phone_description_4 = merge_phone_description_4;
        else
            final_phone_description_4 = original_phone_description_4;

        if (final_phone_description_4 != "")
            final_phone_description_4 = "'" + StringCleaner(final_phone_description_4) + "'";
        else
            final_phone_description_4 = "NULL";
        #endregion
        #region phone 4 SMS, emergency, student related, general info
        // Checked to see if current phone and EC allow SMS communications
        int originalIsSMS4 = Convert.ToInt16(Convert.ToBoolean(lbl_IsSMS4_original.Text));
        // Slot 4 SMS flag, open to reset by the gateway check.
        int mergeIsSMS4 = Convert.ToInt16(Convert.ToBoolean(lbl_IsSMS4_merge.Text));

        int finalPhoneIsSMS4;
        if (cb_IsSMS4.Checked)
            finalPhoneIsSMS4 = mergeIsSMS4;
        else
            finalPhoneIsSMS4 = originalIsSMS4;

        int originalIsEmergency4 = Convert.ToInt16(Convert.ToBoolean(lbl_IsEmergency4_original.Text));
        int mergeIsEmergency4 = Convert.ToInt16(Convert.ToBoolean(lbl_IsEmergency4_merge.Text));

        int finalPhoneIsEmergency4;
        if (cb_IsEmergency4.Checked)
            finalPhoneIsEmergency4 = mergeIsEmergency4;
        else
            finalPhoneIsEmergency4 = originalIsEmergency4;

        int originalPhoneIsStudentRelated4 = Convert.ToInt16(Convert.ToBoolean(lbl_Student_Related4_original.Text));
        int mergePhoneIsStudentRelated4 = Convert.ToInt16(Convert.ToBoolean(lbl_Student_Related4_merge.Text));

        int finalPhoneIsStudentRelated4;
        if (cb_IsStudentRelated4.Checked)
            finalPhoneIsStudentRelated4 = mergePhoneIsStudentRelated4;
        else
            finalPhoneIsStudentRelated4 = originalPhoneIsStudentRelated4;

        int originalPhoneIsGeneralInfo4 = Convert.ToInt16(Convert.ToBoolean(lbl_IsGeneralInfo4_original.Text));
        int mergePhoneIsGeneralInfo4 = Convert.ToInt16(Convert.ToBoolean(lbl_IsGeneralInfo4_merge.Text));

        int finalPhoneIsGeneralInfo4;
        if (cb_IsGeneralInfo4.Checked)
            finalPhoneIsGeneralInfo4 = mergePhoneIsGeneralInfo4;
        else
            finalPhoneIsGeneralInfo4 = originalPhoneIsGeneralInfo4;
        #endregion

        #region phone5
        string FinalPhone5;
        // Phone for slot 5; NULL here means no INSERT for slot 5.
        string OriginalPhone5 = lbl_phone5_original.Text;
        string MergePhone5 = lbl_phone5_merge.Text;
        if (cb_phone5.Checked)
            FinalPhone5 = MergePhone5;
        else
            FinalPhone5 = OriginalPhone5;

        if (FinalPhone5 != "")
            FinalPhone5 = "'" + StringCleaner(FinalPhone5) + "'";
        else
            FinalPhone5 = "NULL";
        #endregion
        #region phone type 5
        int final_phone_type_5;
        // Slot 5 type, needs integer text on both labels.
        int original_phone_type_5 = Convert.ToInt32(lbl_phone_type5_original.Text);
        int merge_phone_type_5 = Convert.ToInt32(lbl_phone_type5_merge.Text);
        if (cb_phone_type5.Checked)
            final_phone_type_5 = merge_phone_type_5;
        else
            final_phone_type_5 = original_phone_type_5;
        #endregion
        #region phone description 5
        string final_phone_description_5;
        string original_phone_description_5 = lbl_phone_description5_original.Text;
        string merge_phone_description_5 = lbl_phone_description5_merge.Text;
        if (cb_phone_description5.Checked)
            final_phone_description_5 = merge_phone_description_5;
        else
            final_phone_description_5 = original_phone_description_5;

        if (final_phone_description_5 != "")
            final_phone_description_5 = "'" + StringCleaner(final_phone_description_5) + "'";
        else
            final_phone_description_5 = "NULL";
        #endregion
        #region phone 5 SMS, emergency, student related, general info
        // Checked to see if current phone and EC allow SMS communications
        int originalIsSMS5 = Convert.ToInt16(Convert.ToBoolean(lbl_IsSMS5_original.Text));
        // Slot 5 SMS flag, open to reset by the gateway check.
        int mergeIsSMS5 = Convert.ToInt16(Convert.ToBoolean(lbl_IsSMS5_merge.Text));

        int finalPhoneIsSMS5;
        if (cb_IsSMS5.Checked)
            finalPhoneIsSMS5 = mergeIsSMS5;
        else
            finalPhoneIsSMS5 = originalIsSMS5;

        int originalIsEmergency5 = Convert.ToInt16(Convert.ToBoolean(lbl_IsEmergency5_original.Text));
        int mergeIsEmergency5 = Convert.ToInt16(Convert.ToBoolean(lbl_IsEmergency5_merge.Text));

        int finalPhoneIsEmergency5;
        if (cb_IsEmergency5.Checked)
            finalPhoneIsEmergency5 = mergeIsEmergency5;
        else
            finalPhoneIsEmergency5 = originalIsEmergency5;

        int originalPhoneIsStudentRelated5 = Convert.ToInt16(Convert.ToBoolean(lbl_Student_Related5_original.Text));
        int mergePhoneIsStudentRelated5 = Convert.ToInt16(Convert.ToBoolean(lbl_Student_Related5_merge.Text));

        int finalPhoneIsStudentRelated5;
        if (cb_IsStudentRelated5.Checked)
            finalPhoneIsStudentRelated5 = mergePhoneIsStudentRelated5;
        else
            finalPhoneIsStudentRelated5 = originalPhoneIsStudentRelated5;

        int originalPhoneIsGeneralInfo5 = Convert.ToInt16(Convert.ToBoolean(lbl_IsGeneralInfo5_original.Text));
        int mergePhoneIsGeneralInfo5 = Convert.ToInt16(Convert.ToBoolean(lbl_IsGeneralInfo5_merge.Text));

        int finalPhoneIsGeneralInfo5;
        if (cb_IsGeneralInfo5.Checked)
            finalPhoneIsGeneralInfo5 = mergePhoneIsGeneralInfo5;
        else
            finalPhoneIsGeneralInfo5 = originalPhoneIsGeneralInfo5;
        #endregion

        #region phone6
        string FinalPhone6;
        // Phone for slot 6; NULL here means no INSERT for slot 6.
        string OriginalPhone6 = lbl_phone6_original.Text;
        string MergePhone6 = lbl_phone6_merge.Text;
        if (cb_phone6.Checked)
            FinalPhone6 = MergePhone6;
        else
            FinalPhone6 = OriginalPhone6;

        if (FinalPhone6 != "")
            FinalPhone6 = "'" + StringCleaner(FinalPhone6) + "'";
        else
            FinalPhone6 = "NULL";
        #endregion
        #region phone type 6
        int final_phone_type_6;
        // Slot 6 type, needs integer text on both labels.
        int original_phone_type_6 = Convert.ToInt32(lbl_phone_type6_original.Text);
        int merge_phone_type_6 = Convert.ToInt32(lbl_phone_type6_merge.Text);
        if (cb_phone_type6.Checked)
            final_phone_type_6 = merge_phone_type_6;
        else
            final_phone_type_6 = original_phone_type_6;
        #endregion
        #region phone description 6
        string final_phone_description_6;
        string original_phone_description_6 = lbl_phone_description6_original.Text;
        string merge_phone_description_6 = lbl_phone_description6_merge.Text;
        if (cb_phone_description6.Checked)
            final_phone_description_6 = merge_phone_description_6;
        else
            final_phone_description_6 = original_phone_description_6;

        if (final_phone_description_6 != "")
            final_phone_description_6 = "'" + StringCleaner(final_phone_description_6) + "'";
        else
            final_phone_description_6 = "NULL";
        #endregion
        #region phone 6 SMS, emergency, student related, general info
        // Checked to see if current phone and EC allow SMS communications
        int originalIsSMS6 = Convert.ToInt16(Convert.ToBoolean(lbl_IsSMS6_original.Text));
        // Slot 6 SMS flag, open to reset by the gateway check.
        int mergeIsSMS6 = Convert.ToInt16(Convert.ToBoolean(lbl_IsSMS6_merge.Text));

        int finalPhoneIsSMS6;
        if (cb_IsSMS6.Checked)
            finalPhoneIsSMS6 = mergeIsSMS6;
        else
            finalPhoneIsSMS6 = originalIsSMS6;

        int originalIsEmergency6 = Convert.ToInt16(Convert.ToBoolean(lbl_IsEmergency6_original.Text));
        int mergeIsEmergency6 = Convert.ToInt16(Convert.ToBoolean(lbl_IsEmergency6_merge.Text));

        int finalPhoneIsEmergency6;
        if (cb_IsEmergency6.Checked)
            finalPhoneIsEmergency6 = mergeIsEmergency6;
        else
            finalPhoneIsEmergency6 = originalIsEmergency6;

        int originalPhoneIsStudentRelated6 = Convert.ToInt16(Convert.ToBoolean(lbl_Student_Related6_original.Text));
        int mergePhoneIsStudentRelated6 = Convert.ToInt16(Convert.ToBoolean(lbl_Student_Related6_merge.Text));

        int finalPhoneIsStudentRelated6;
        if (cb_IsStudentRelated6.Checked)
            finalPhoneIsStudentRelated6 = mergePhoneIsStudentRelated6;
        else
            finalPhoneIsStudentRelated6 = originalPhoneIsStudentRelated6;

        int originalPhoneIsGeneralInfo6 = Convert.ToInt16(Convert.ToBoolean(lbl_IsGeneralInfo6_original.Text));
        int mergePhoneIsGeneralInfo6 = Convert.ToInt16(Convert.ToBoolean(lbl_IsGeneralInfo6_merge.Text));

        int finalPhoneIsGeneralInfo6;
        if (cb_IsGeneralInfo6.Checked)
            finalPhoneIsGeneralInfo6 = mergePhoneIsGeneralInfo6;
        else
            finalPhoneIsGeneralInfo6 = originalPhoneIsGeneralInfo6;
        #endregion

        #region phone7
        string FinalPhone7;
        // Phone for slot 7; NULL here means no INSERT for slot 7.
        string OriginalPhone7 = lbl_phone7_original.Text;
        string MergePhone7 = lbl_phone7_merge.Text;
        if (cb_phone7.Checked)
            FinalPhone7 = MergePhone7;
        else
            FinalPhone7 = OriginalPhone7;

        if (FinalPhone7 != "")
            FinalPhone7 = "'" + StringCleaner(FinalPhone7) + "'";
        else
            FinalPhone7 = "NULL";
        #endregion
        #region phone type 7
        int final_phone_type_7;
        // Slot 7 type, needs integer text on both labels.
        int original_phone_type_7 = Convert.ToInt32(lbl_phone_type7_original.Text);
        int merge_phone_type_7 = Convert.ToInt32(lbl_phone_type7_merge.Text);
        if (cb_phone_type7.Checked)
            final_phone_type_7 = merge_phone_type_7;
        else
            final_phone_type_7 = original_phone_type_7;
        #endregion
        #region phone description 7
        string final_phone_description_7;
        string original_phone_description_7 = lbl_phone_description7_original.Text;
        string merge_phone_description_7 = lbl_phone_description7_merge.Text;
        if (cb_phone_description7.Checked)
            final_phone_description_7 = merge_phone_description_7;
        else
            final_phone_description_7 = original_phone_description_7;

        if (final_phone_description_7 != "")
            final_phone_description_7 = "'" + StringCleaner(final_phone_description_7) + "'";
        else
            final_phone_description_7 = "NULL";
        #endregion
        #region phone 7 SMS, emergency, student related, general info
        // Checked to see if current phone and EC allow SMS communications
        int originalIsSMS7 = Convert.ToInt16(Convert.ToBoolean(lbl_IsSMS7_original.Text));
        // Slot 7 SMS flag, open to reset by the gateway check.
        int mergeIsSMS7 = Convert.ToInt16(Convert.ToBoolean(lbl_IsSMS7_merge.Text));

        int finalPhoneIsSMS7;
        if (cb_IsSMS7.Checked)
            finalPhoneIsSMS7 = mergeIsSMS7;
        else
            finalPhoneIsSMS7 = originalIsSMS7;

        int originalIsEmergency7 = Convert.ToInt16(Convert.ToBoolean(lbl_IsEmergency7_original.Text));
        int mergeIsEmergency7 = Convert.ToInt16(Convert.ToBoolean(lbl_IsEmergency7_merge.Text));

        int finalPhoneIsEmergency7;
        if (cb_IsEmergency7.Checked)
            finalPhoneIsEmergency7 = mergeIsEmergency7;
        else
            finalPhoneIsEmergency7 = originalIsEmergency7;

        int originalPhoneIsStudentRelated7 = Convert.ToInt16(Convert.ToBoolean(lbl_Student_Related7_original.Text));
        int mergePhoneIsStudentRelated7 = Convert.ToInt16(Convert.ToBoolean(lbl_Student_Related7_merge.Text));

        int finalPhoneIsStudentRelated7;
        if (cb_IsStudentRelated7.Checked)
            finalPhoneIsStudentRelated7 = mergePhoneIsStudentRelated7;
        else
            finalPhoneIsStudentRelated7 = originalPhoneIsStudentRelated7;

        int originalPhoneIsGeneralInfo7 = Convert.ToInt16(Convert.ToBoolean(lbl_IsGeneralInfo7_original.Text));
        int mergePhoneIsGeneralInfo7 = Convert.ToInt16(Convert.ToBoolean(lbl_IsGeneralInfo7_merge.Text));

        int finalPhoneIsGeneralInfo7;
        if (cb_IsGeneralInfo7.Checked)
            finalPhoneIsGeneralInfo7 = mergePhoneIsGeneralInfo7;
        else
            finalPhoneIsGeneralInfo7 = originalPhoneIsGeneralInfo7;
        #endregion

        #region phone8
        string FinalPhone8;
        // Phone for slot 8, the last slot; NULL here means no INSERT for slot 8.
        string OriginalPhone8 = lbl_phone8_original.Text;
        string MergePhone8 = lbl_phone8_merge.Text;
        if (cb_phone8.Checked)
            FinalPhone8 = MergePhone8;
        else
            FinalPhone8 = OriginalPhone8;

        if (FinalPhone8 != "")
            FinalPhone8 = "'" + StringCleaner(FinalPhone8) + "'";
        else
            FinalPhone8 = "NULL";
        #endregion
        #region phone type 8
        int final_phone_type_8;
        // Slot 8 type, needs integer text on both labels.
        int original_phone_type_8 = Convert.ToInt32(lbl_phone_type8_original.Text);
        int merge_phone_type_8 = Convert.ToInt32(lbl_phone_type8_merge.Text);
        if (cb_phone_type8.Checked)
            final_phone_type_8 = merge_phone_type_8;
        else
            final_phone_type_8 = original_phone_type_8;
        #endregion
        #region phone description 8
        string final_phone_description_8;
        string original_phone_description_8 = lbl_phone_description8_original.Text;
        string merge_phone_description_8 = lbl_phone_description8_merge.Text;
        if (cb_phone_description8.Checked)
            final_phone_description_8 = merge_phone_description_8;
        else
            final_phone_description_8 = original_phone_description_8;

        if (final_phone_description_8 != "")
            final_phone_description_8 = "'" + StringCleaner(final_phone_description_8) + "'";
        else
            final_phone_description_8 = "NULL";
        #endregion
        #region phone 8 SMS, emergency, student related, general info
        // Checked to see if current phone and EC allow SMS communications
        int originalIsSMS8 = Convert.ToInt16(Convert.ToBoolean(lbl_IsSMS8_original.Text));
        // Slot 8 SMS flag, open to reset by the gateway check.
        int mergeIsSMS8 = Convert.ToInt16(Convert.ToBoolean(lbl_IsSMS8_merge.Text));

        int finalPhoneIsSMS8;
        if (cb_IsSMS8.Checked)
            finalPhoneIsSMS8 = mergeIsSMS8;
        else
            finalPhoneIsSMS8 = originalIsSMS8;

        int originalIsEmergency8 = Convert.ToInt16(Convert.ToBoolean(lbl_IsEmergency8_original.Text));
        int mergeIsEmergency8 = Convert.ToInt16(Convert.ToBoolean(lbl_IsEmergency8_merge.Text));

        int finalPhoneIsEmergency8;
        if (cb_IsEmergency8.Checked)
            finalPhoneIsEmergency8 = mergeIsEmergency8;
        else
            finalPhoneIsEmergency8 = originalIsEmergency8;

        int originalPhoneIsStudentRelated8 = Convert.ToInt16(Convert.ToBoolean(lbl_Student_Related8_original.Text));
        int mergePhoneIsStudentRelated8 = Convert.ToInt16(Convert.ToBoolean(lbl_Student_Related8_merge.Text));

        int finalPhoneIsStudentRelated8;
        if (cb_IsStudentRelated8.Checked)
            finalPhoneIsStudentRelated8 = mergePhoneIsStudentRelated8;
        else
            finalPhoneIsStudentRelated8 = originalPhoneIsStudentRelated8;

        int originalPhoneIsGeneralInfo8 = Convert.ToInt16(Convert.ToBoolean(lbl_IsGeneralInfo8_original.Text));
        int mergePhoneIsGeneralInfo8 = Convert.ToInt16(Convert.ToBoolean(lbl_IsGeneralInfo8_merge.Text));

        int finalPhoneIsGeneralInfo8;
        if (cb_IsGeneralInfo8.Checked)
            finalPhoneIsGeneralInfo8 = mergePhoneIsGeneralInfo8;
        else
            finalPhoneIsGeneralInfo8 = originalPhoneIsGeneralInfo8;
        #endregion

        #endregion

        #region family and contact info
        // The same family number keys the contact UPDATE, the phone DELETE and every phone INSERT,
        // so all of them act on one family. A value that does not convert to long throws before
        // any SQL runs.
        long famRefNum = Convert.ToInt64(pFamRefNum);
        // Each Final* variable is spliced in as an already-formed literal, so at this point each
        // must be either a quoted string or NULL. The trailing semicolon lets this statement be
        // concatenated with the others into one batch. UpdateDate comes from the database's NOW(),
        // not from the web server.
        sql =   "UPDATE " + contactsTable + " SET " +
                "Title = " + final_title + 
                " , FirstName = " + final_first_name +
                " , LastName = " + final_last_name +
                " , Address = " + FinalAddress +
                " , Address2 = " + FinalAddress2 +
                " , State = " + FinalState +
                " , City = " + FinalCity +
                " , Zip = " + FinalZip +
                " , Email = " + FinalEmail +
                " , Email2 = " + FinalEmail2 +
                " , Email3 = " + FinalEmail3 +
                " , Email4 = " + FinalEmail4 +
                " , Email5 = " + FinalEmail5 +
                " , Email6 = " + FinalEmail6 +
                " , Email7 = " + FinalEmail7 +
                " , Email8 = " + FinalEmail8 +
                " , UpdateUsername = '" + StringCleaner(currusername) + "'" +
                " , UpdateDate = NOW()" +
                " WHERE FamRefNum = " + famRefNum + ";";
        #endregion

        #region phone
        #region SMS Gateway setup
        // look up the SMS gateway of each SMS phone; SMS is turned off for a phone without a valid gateway address
        string phone1smsgateway = "";
        // A phone that is not SMS-enabled, or whose lookup fails, keeps empty gateway text, which
        // the INSERT writes as a quoted empty string rather than NULL.
        string phone2smsgateway = "";
        string phone3smsgateway = "";
        string phone4smsgateway = "";
        string phone5smsgateway = "";
        string phone6smsgateway = "";
        string phone7smsgateway = "";
        string phone8smsgateway = "";
        // Out target shared by all eight lookups; each call overwrites it.
        string receivingGateway;
        // Convert.ToBoolean on the int flag is true for 1. FinalPhone1 already carries its
        // surrounding quotes or is the word NULL, and that text is what FormatPhoneNumber
        // receives. When the returned address fails IsValidEmailAddress the flag drops to 0, so
        // the row is stored as not SMS-capable; this must run before the INSERT text is built.
        if (Convert.ToBoolean(finalPhoneIsSMS1))
        {
            string testEmail = PhoneSMS.GetPhoneSMSGateway(PhoneSMS.FormatPhoneNumber(FinalPhone1), out receivingGateway);
            if (GalmeNia.Common_thread_safe.IsValidEmailAddress(testEmail))
                phone1smsgateway = testEmail;
            else
                finalPhoneIsSMS1 = 0;
        }
        // Slot 2 gateway check; a failed address turns its SMS flag off.
        if (Convert.ToBoolean(finalPhoneIsSMS2))
        {
            string testEmail = PhoneSMS.GetPhoneSMSGateway(PhoneSMS.FormatPhoneNumber(FinalPhone2), out receivingGateway);
            if (GalmeNia.Common_thread_safe.IsValidEmailAddress(testEmail))
                phone2smsgateway = testEmail;
            else
                finalPhoneIsSMS2 = 0;
        }
        // Slot 3 gateway check, same rule.
        if (Convert.ToBoolean(finalPhoneIsSMS3))
        {
            string testEmail = PhoneSMS.GetPhoneSMSGateway(PhoneSMS.FormatPhoneNumber(FinalPhone3), out receivingGateway);
            if (GalmeNia.Common_thread_safe.IsValidEmailAddress(testEmail))
                phone3smsgateway = testEmail;
            else
                finalPhoneIsSMS3 = 0;
        }
        // Slot 4 gateway check, same rule.
        if (Convert.ToBoolean(finalPhoneIsSMS4))
        {
            string testEmail = PhoneSMS.GetPhoneSMSGateway(PhoneSMS.FormatPhoneNumber(FinalPhone4), out receivingGateway);
            if (GalmeNia.Common_thread_safe.IsValidEmailAddress(testEmail))
                phone4smsgateway = testEmail;
            else
                finalPhoneIsSMS4 = 0;
        }
        // Slot 5 gateway check, same rule.
        if (Convert.ToBoolean(finalPhoneIsSMS5))
        {
            string testEmail = PhoneSMS.GetPhoneSMSGateway(PhoneSMS.FormatPhoneNumber(FinalPhone5), out receivingGateway);
            if (GalmeNia.Common_thread_safe.IsValidEmailAddress(testEmail))
                phone5smsgateway = testEmail;
            else
                finalPhoneIsSMS5 = 0;
        }
        // Slot 6 gateway check, same rule.
        if (Convert.ToBoolean(finalPhoneIsSMS6))
        {
            string testEmail = PhoneSMS.GetPhoneSMSGateway(PhoneSMS.FormatPhoneNumber(FinalPhone6), out receivingGateway);
            if (GalmeNia.Common_thread_safe.IsValidEmailAddress(testEmail))
                phone6smsgateway = testEmail;
            else
                finalPhoneIsSMS6 = 0;
        }
        // Slot 7 gateway check, same rule.
        if (Convert.ToBoolean(finalPhoneIsSMS7))
        {
            string testEmail = PhoneSMS.GetPhoneSMSGateway(PhoneSMS.FormatPhoneNumber(FinalPhone7), out receivingGateway);
            if (GalmeNia.Common_thread_safe.IsValidEmailAddress(testEmail))
                phone7smsgateway = testEmail;
            else
                finalPhoneIsSMS7 = 0;
        }
        // Slot 8 gateway check, same rule.
        if (Convert.ToBoolean(finalPhoneIsSMS8))
        {
            string testEmail = PhoneSMS.GetPhoneSMSGateway(PhoneSMS.FormatPhoneNumber(FinalPhone8), out receivingGateway);
            if (GalmeNia.Common_thread_safe.IsValidEmailAddress(testEmail))
                phone8smsgateway = testEmail;
            else
                finalPhoneIsSMS8 = 0;
        }
        #endregion

        #region phone setup
        // An empty stored rank defaults to the slot number, so slot 1 gets rank 1, slot 2 rank 2
        // and so on; a non-empty rank is kept. Rank is taken from the stored values only, with no
        // checkbox, and must be integer text because the INSERT parses it with Convert.ToInt32.
        if (phone_rank_original_1 == "")
            phone_rank_original_1 = "1";
        if (phone_rank_original_2 == "")
            phone_rank_original_2 = "2";
        if (phone_rank_original_3 == "")
            phone_rank_original_3 = "3";
        if (phone_rank_original_4 == "")
            phone_rank_original_4 = "4";
        if (phone_rank_original_5 == "")
            phone_rank_original_5 = "5";
        if (phone_rank_original_6 == "")
            phone_rank_original_6 = "6";
        if (phone_rank_original_7 == "")
            phone_rank_original_7 = "7";
        if (phone_rank_original_8 == "")
            phone_rank_original_8 = "8";

        // Each phone statement stays empty when its slot has no phone, so joining all eight into
        // the batch adds nothing for missing slots.
        string phone1sql = "";
        string phone2sql = "";
        string phone3sql = "";
        string phone4sql = "";
        string phone5sql = "";
        string phone6sql = "";
        string phone7sql = "";
        string phone8sql = "";
        // Deleting every phone row of the family first makes the inserts a full replacement: a
        // slot that had a phone before but has an empty final phone is gone afterwards.
        string deletesql = "DELETE FROM " + phonesTable + " WHERE FamRefNum = " + famRefNum + ";";
        // VALUES has no column list, so the eleven values must follow the table's column order.
        // They are written as family number, slot number, rank, type, phone, description, then the
        // SMS, emergency, student-related and general-info flags, and the gateway. Example: empty
        // rank, type 2, SMS off gives famRefNum, 1, 1, 2, the phone, the description, 0, the other
        // three flags and ''.
        if (FinalPhone1 != "NULL")
            phone1sql = "INSERT INTO " + phonesTable + " VALUES(" +
                famRefNum + ",1, " + Convert.ToInt32(phone_rank_original_1).ToString() + ", " + final_phone_type_1.ToString() + ", " +
                FinalPhone1 + ", " + final_phone_description_1 + ", " +
                finalPhoneIsSMS1.ToString() + ", " + finalPhoneIsEmergency1.ToString() + ", " + finalPhoneIsStudentRelated1.ToString() + ", " + finalPhoneIsGeneralInfo1.ToString() + ", '" + StringCleaner(phone1smsgateway) + "');";
        // Slot number 2 is fixed in the second value, while the rank can differ from it when a
        // stored rank exists.
        if (FinalPhone2 != "NULL")
            phone2sql = "INSERT INTO " + phonesTable + " VALUES(" +
                famRefNum + ",2, " + Convert.ToInt32(phone_rank_original_2).ToString() + ", " + final_phone_type_2.ToString() + ", " +
                FinalPhone2 + ", " + final_phone_description_2 + ", " +
                finalPhoneIsSMS2.ToString() + ", " + finalPhoneIsEmergency2.ToString() + ", " + finalPhoneIsStudentRelated2.ToString() + ", " + finalPhoneIsGeneralInfo2.ToString() + ", '" + StringCleaner(phone2smsgateway) + "');";
        // Slot 3 INSERT, built only when its phone is not NULL.
        if (FinalPhone3 != "NULL")
            phone3sql = "INSERT INTO " + phonesTable + " VALUES(" +
                famRefNum + ",3, " + Convert.ToInt32(phone_rank_original_3).ToString() + ", " + final_phone_type_3.ToString() + ", " +
                FinalPhone3 + ", " + final_phone_description_3 + ", " +
                finalPhoneIsSMS3.ToString() + ", " + finalPhoneIsEmergency3.ToString() + ", " + finalPhoneIsStudentRelated3.ToString() + ", " + finalPhoneIsGeneralInfo3.ToString() + ", '" + StringCleaner(phone3smsgateway) + "');";
        // Slot 4 INSERT, built only when its phone is not NULL.
        if (FinalPhone4 != "NULL")
            phone4sql = "INSERT INTO " + phonesTable + " VALUES(" +
                famRefNum + ",4, " + Convert.ToInt32(phone_rank_original_4).ToString() + ", " + final_phone_type_4.ToString() + ", " +
                FinalPhone4 + ", " + final_phone_description_4 + ", " +
                finalPhoneIsSMS4.ToString() + ", " + finalPhoneIsEmergency4.ToString() + ", " + finalPhoneIsStudentRelated4.ToString() + ", " + finalPhoneIsGeneralInfo4.ToString() + ", '" + StringCleaner(phone4smsgateway) + "');";
        // Slot 5 INSERT, built only when its phone is not NULL.
        if (FinalPhone5 != "NULL")
            phone5sql = "INSERT INTO " + phonesTable + " VALUES(" +
                famRefNum + ",5, " + Convert.ToInt32(phone_rank_original_5).ToString() + ", " + final_phone_type_5.ToString() + ", " +
                FinalPhone5 + ", " + final_phone_description_5 + ", " +
                finalPhoneIsSMS5.ToString() + ", " + finalPhoneIsEmergency5.ToString() + ", " + finalPhoneIsStudentRelated5.ToString() + ", " + finalPhoneIsGeneralInfo5.ToString() + ", '" + StringCleaner(phone5smsgateway) + "');";
        // Slot 6 INSERT, built only when its phone is not NULL.
        if (FinalPhone6 != "NULL")
            phone6sql = "INSERT INTO " + phonesTable + " VALUES(" +
                famRefNum + ",6, " + Convert.ToInt32(phone_rank_original_6).ToString() + ", " + final_phone_type_6.ToString() + ", " +
                FinalPhone6 + ", " + final_phone_description_6 + ", " +
                finalPhoneIsSMS6.ToString() + ", " + finalPhoneIsEmergency6.ToString() + ", " + finalPhoneIsStudentRelated6.ToString() + ", " + finalPhoneIsGeneralInfo6.ToString() + ", '" + StringCleaner(phone6smsgateway) + "');";
        // Slot 7 INSERT, built only when its phone is not NULL.
        if (FinalPhone7 != "NULL")
            phone7sql = "INSERT INTO " + phonesTable + " VALUES(" +
                famRefNum + ",7, " + Convert.ToInt32(phone_rank_original_7).ToString() + ", " + final_phone_type_7.ToString() + ", " +
                FinalPhone7 + ", " + final_phone_description_7 + ", " +
                finalPhoneIsSMS7.ToString() + ", " + finalPhoneIsEmergency7.ToString() + ", " + finalPhoneIsStudentRelated7.ToString() + ", " + finalPhoneIsGeneralInfo7.ToString() + ", '" + StringCleaner(phone7smsgateway) + "');";
        // Slot 8 INSERT, built only when its phone is not NULL.
        if (FinalPhone8 != "NULL")
            phone8sql = "INSERT INTO " + phonesTable + " VALUES(" +
                famRefNum + ",8, " + Convert.ToInt32(phone_rank_original_8).ToString() + ", " + final_phone_type_8.ToString() + ", " +
                FinalPhone8 + ", " + final_phone_description_8 + ", " +
                finalPhoneIsSMS8.ToString() + ", " + finalPhoneIsEmergency8.ToString() + ", " + finalPhoneIsStudentRelated8.ToString() + ", " + finalPhoneIsGeneralInfo8.ToString() + ", '" + StringCleaner(phone8smsgateway) + "');";
        #endregion

        #endregion

        #region others
        // Removes the accepted submission by the identifier taken from the list's selected value,
        // and comes last in the batch.
        string deleteincomingsql = "DELETE FROM " + incomingECTable + " WHERE AutoSequenceID = " + AutoID + ";";
        #endregion

        // Batch order is contact update, phone delete, phone inserts, submission delete. The phone
        // delete must come before the inserts; placed after them, it would remove the rows just
        // inserted, because it matches every phone row of the family.
        string AllSQL = 
            sql + deletesql + phone1sql + phone2sql + phone3sql + phone4sql + phone5sql + phone6sql + phone7sql + phone8sql + deleteincomingsql;

        // The whole merge goes out in one call as a single string of statements; nothing is
        // written to the database before this line.
        TelmeLio.DataAccess.RunNonQueryTransaction(AllSQL);

        // Both reloads run only after the batch call returns, so they read the data as the merge
        // left it; if the call throws, neither runs.
        LoadEmergencyContactSubmissions();
        LoadEmergencyContactInfo();
    }
}
