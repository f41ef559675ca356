/*
 * Lets a user who holds the address-submission privilege review pending contact-change
 * submissions, see which stored contact and phone fields each would change, and either apply the
 * ticked fields or discard the submission. LoadContactInfo runs one wide join for the selected
 * submission, shows only the differing fields with their boxes pre-ticked, and keeps both value
 * sets in labels and the phone ranks in view state. btn_accept_Click reads those labels and ticks
 * back, archives the prior address, rewrites the contact and its eight phone slots in one batch,
 * and deletes the submission. LoadOldAddresses and rpt_replace_address list and restore archived
 * addresses for the family held in hdn_FamRefNum.
 */
namespace ZENRETIX {
    using System;
    using System.Data;
    using System.Linq;
    using System.Web;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    using Telerik.Web.UI;
    using TelmeLio;
    using PushSharp;
    using PushSharp.Apple;
    using System.Security.Cryptography.X509Certificates;
    using GalmeNia;
    
    
    /// <summary>
    /// The protected fields below are the page's server controls, which ASP.NET assigns by matching
    /// control IDs. Nearly all page state lives in them and in view state, not in C# fields. A
    /// postback handler can therefore only work with values an earlier load wrote into labels,
    /// checkboxes, the hidden field or the phone_rank_original_N properties.
    /// </summary>
    public class merge_contact_submissions : System.Web.UI.Page {
        
        protected progress ucProgress;
        
        /// <summary>
        /// LoadContactInfo, LoadContactSubmissions and rpt_replace_address call Update() on this
        /// panel after they change the submission list or the detail rows. That call is what sends
        /// their new content back on a partial postback.
        /// </summary>
        protected System.Web.UI.UpdatePanel update_panel_main;
        
        protected System.Web.UI.WebControls.Label Label1;
        
        protected System.Web.UI.WebControls.Label lbl_pending_files;
        
        /// <summary>
        /// LoadContactSubmissions sets this to the row count of its query. Because that query
        /// inner-joins Contacts, a submission whose FamRefNum matches no stored contact is neither
        /// listed nor counted.
        /// </summary>
        protected System.Web.UI.WebControls.Label lbl_pending_files_number;
        
        /// <summary>
        /// Holds the pending submissions, oldest first. Each item's value is the submission's
        /// AutoSequenceID and its text is the stored contact's "Last, First". SelectedValue is the
        /// key that LoadContactInfo, btn_reject_Click and btn_accept_Click use to find the
        /// submission, and an empty value means there is nothing to display.
        /// </summary>
        protected System.Web.UI.WebControls.ListBox lbox_contacts;
        
        protected System.Web.UI.WebControls.Panel pnl_contact;
        
        /// <summary>
        /// LoadContactInfo builds this header from the stored contact, not from the submission, as
        /// "LastName, FirstName". The reviewer therefore sees the current name even when the
        /// submission renames the contact.
        /// </summary>
        protected System.Web.UI.WebControls.Label lbl_contact_name;
        
        protected System.Web.UI.WebControls.Label lbl_contact_address;
        
        /// <summary>
        /// Despite its name, this label holds the stored city, state and zip, formatted as "City,
        /// State  Zip" with two spaces before the zip. Address2 never appears in the header.
        /// </summary>
        protected System.Web.UI.WebControls.Label lbl_contact_address2;
        
        protected System.Web.UI.WebControls.Label Label2;
        
        /// <summary>
        /// The text arrives already formatted by MySQL Date_Format with the pattern
        /// month/day/four-digit year, then a 12-hour clock hour and minutes with AM or PM. No .NET
        /// culture formatting is applied to it.
        /// </summary>
        protected System.Web.UI.WebControls.Label lbl_contact_submission_datetime;
        
        protected System.Web.UI.WebControls.Label lbl_students_with_contact;
        
        /// <summary>
        /// LoadContactStudents binds this list to the family's students across all years. The item
        /// text comes from StudentNameGrade and the value from StuRefNum.
        /// </summary>
        protected System.Web.UI.WebControls.ListBox lbox_students;
        
        protected System.Web.UI.WebControls.Panel pnl_print;
        
        protected System.Web.UI.WebControls.Label lbl_note;
        
        /// <summary>
        /// LoadContactInfo fills this box with the submission's Comment. On accept, the trimmed
        /// text replaces the contact's Comment column, and a blank box sets that column to NULL.
        /// </summary>
        protected System.Web.UI.WebControls.TextBox txt_note;
        
        protected System.Web.UI.WebControls.Label lbl_modifications;
        
        protected System.Web.UI.WebControls.Panel pnl_main;
        
        /// <summary>
        /// Carries the FamRefNum of the submission on screen across postbacks. LoadContactInfo must
        /// set it first. btn_accept_Click then parses it as Int64 for every write, and
        /// LoadOldAddresses and rpt_replace_address filter the archive table by it.
        /// </summary>
        protected System.Web.UI.WebControls.HiddenField hdn_FamRefNum;
        
        /// <summary>
        /// Every contact field uses the same quartet of controls. The PlaceHolder is shown only
        /// when the stored and submitted values differ. The CheckBox decides which value
        /// btn_accept_Click writes. The _original and _merge labels hold the two values.
        /// </summary>
        protected System.Web.UI.WebControls.PlaceHolder ph_title;
        
        /// <summary>
        /// When ticked, btn_accept_Click writes lbl_title_merge. When unticked, it writes
        /// lbl_title_original back. LoadContactInfo ticks the box exactly when the two titles
        /// differ.
        /// </summary>
        protected System.Web.UI.WebControls.CheckBox cb_title;
        
        protected System.Web.UI.WebControls.Label lbl_title;
        
        /// <summary>
        /// These labels are more than display. Their text is saved in view state, and
        /// btn_accept_Click reads it back on the accept postback instead of querying the submission
        /// and the contact again.
        /// </summary>
        protected System.Web.UI.WebControls.Label lbl_title_original;
        
        protected System.Web.UI.WebControls.Label lbl_title_merge;
        
        /// <summary>
        /// When the two first names match, LoadContactInfo hides the row and unticks its box.
        /// Accepting then writes the stored first name back unchanged.
        /// </summary>
        protected System.Web.UI.WebControls.PlaceHolder ph_first_name;
        
        protected System.Web.UI.WebControls.CheckBox cb_first_name;
        
        protected System.Web.UI.WebControls.Label lbl_first_name;
        
        protected System.Web.UI.WebControls.Label lbl_first_name_original;
        
        protected System.Web.UI.WebControls.Label lbl_first_name_merge;
        
        protected System.Web.UI.WebControls.PlaceHolder ph_last_name;
        
        protected System.Web.UI.WebControls.CheckBox cb_last_name;
        
        protected System.Web.UI.WebControls.Label lbl_last_name;
        
        protected System.Web.UI.WebControls.Label lbl_last_name_original;
        
        protected System.Web.UI.WebControls.Label lbl_last_name_merge;
        
        /// <summary>
        /// Besides the per-field choice, btn_accept_Click reads the submitted address labels to
        /// decide whether to archive the current address. That check looks at these labels whether
        /// or not the address boxes are ticked.
        /// </summary>
        protected System.Web.UI.WebControls.PlaceHolder ph_address;
        
        protected System.Web.UI.WebControls.CheckBox cb_address;
        
        protected System.Web.UI.WebControls.Label lbl_address;
        
        protected System.Web.UI.WebControls.Label lbl_address_original;
        
        protected System.Web.UI.WebControls.Label lbl_address_merge;
        
        protected System.Web.UI.WebControls.PlaceHolder ph_address2;
        
        protected System.Web.UI.WebControls.CheckBox cb_address2;
        
        protected System.Web.UI.WebControls.Label lbl_address2;
        
        protected System.Web.UI.WebControls.Label lbl_address2_original;
        
        protected System.Web.UI.WebControls.Label lbl_address2_merge;
        
        protected System.Web.UI.WebControls.PlaceHolder ph_city;
        
        protected System.Web.UI.WebControls.CheckBox cb_city;
        
        protected System.Web.UI.WebControls.Label lbl_city;
        
        protected System.Web.UI.WebControls.Label lbl_city_original;
        
        protected System.Web.UI.WebControls.Label lbl_city_merge;
        
        protected System.Web.UI.WebControls.PlaceHolder ph_state;
        
        protected System.Web.UI.WebControls.CheckBox cb_state;
        
        protected System.Web.UI.WebControls.Label lbl_state;
        
        protected System.Web.UI.WebControls.Label lbl_state_original;
        
        protected System.Web.UI.WebControls.Label lbl_state_merge;
        
        protected System.Web.UI.WebControls.PlaceHolder ph_zip;
        
        protected System.Web.UI.WebControls.CheckBox cb_zip;
        
        protected System.Web.UI.WebControls.Label lbl_zip;
        
        protected System.Web.UI.WebControls.Label lbl_zip_original;
        
        protected System.Web.UI.WebControls.Label lbl_zip_merge;
        
        /// <summary>
        /// Email slots add an _Invalid label. LoadContactInfo shows it, and colours the submitted
        /// value red, when Common_thread_safe.CheckEmail rejects a non-empty submitted address.
        /// </summary>
        protected System.Web.UI.WebControls.PlaceHolder ph_email;
        
        protected System.Web.UI.WebControls.CheckBox cb_email;
        
        protected System.Web.UI.WebControls.Label lbl_email;
        
        protected System.Web.UI.WebControls.Label lbl_email_original;
        
        protected System.Web.UI.WebControls.Label lbl_email_merge;
        
        /// <summary>
        /// Visible only while the current submission's first email fails the check. LoadContactInfo
        /// hides it again before each check, so a warning from an earlier submission does not carry
        /// over.
        /// </summary>
        protected System.Web.UI.WebControls.Label lbl_email_Invalid;
        
        /// <summary>
        /// Slots two through eight mirror the first email slot. They map one-to-one onto the Email2
        /// through Email8 columns of Contacts.
        /// </summary>
        protected System.Web.UI.WebControls.PlaceHolder ph_email2;
        
        protected System.Web.UI.WebControls.CheckBox cb_email2;
        
        protected System.Web.UI.WebControls.Label lbl_email2;
        
        protected System.Web.UI.WebControls.Label lbl_email2_original;
        
        protected System.Web.UI.WebControls.Label lbl_email2_merge;
        
        protected System.Web.UI.WebControls.Label lbl_email2_Invalid;
        
        protected System.Web.UI.WebControls.PlaceHolder ph_email3;
        
        protected System.Web.UI.WebControls.CheckBox cb_email3;
        
        protected System.Web.UI.WebControls.Label lbl_email3;
        
        protected System.Web.UI.WebControls.Label lbl_email3_original;
        
        protected System.Web.UI.WebControls.Label lbl_email3_merge;
        
        protected System.Web.UI.WebControls.Label lbl_email3_Invalid;
        
        protected System.Web.UI.WebControls.PlaceHolder ph_email4;
        
        protected System.Web.UI.WebControls.CheckBox cb_email4;
        
        protected System.Web.UI.WebControls.Label lbl_email4;
        
        protected System.Web.UI.WebControls.Label lbl_email4_original;
        
        protected System.Web.UI.WebControls.Label lbl_email4_merge;
        
        protected System.Web.UI.WebControls.Label lbl_email4_Invalid;
        
        protected System.Web.UI.WebControls.PlaceHolder ph_email5;
        
        protected System.Web.UI.WebControls.CheckBox cb_email5;
        
        protected System.Web.UI.WebControls.Label lbl_email5;
        
        protected System.Web.UI.WebControls.Label lbl_email5_original;
        
        protected System.Web.UI.WebControls.Label lbl_email5_merge;
        
        protected System.Web.UI.WebControls.Label lbl_email5_Invalid;
        
        protected System.Web.UI.WebControls.PlaceHolder ph_email6;
        
        protected System.Web.UI.WebControls.CheckBox cb_email6;
        
        protected System.Web.UI.WebControls.Label lbl_email6;
        
        protected System.Web.UI.WebControls.Label lbl_email6_original;
        
        protected System.Web.UI.WebControls.Label lbl_email6_merge;
        
        protected System.Web.UI.WebControls.Label lbl_email6_Invalid;
        
        protected System.Web.UI.WebControls.PlaceHolder ph_email7;
        
        protected System.Web.UI.WebControls.CheckBox cb_email7;
        
        protected System.Web.UI.WebControls.Label lbl_email7;
        
        protected System.Web.UI.WebControls.Label lbl_email7_original;
        
        protected System.Web.UI.WebControls.Label lbl_email7_merge;
        
        protected System.Web.UI.WebControls.Label lbl_email7_Invalid;
        
        protected System.Web.UI.WebControls.PlaceHolder ph_email8;
        
        protected System.Web.UI.WebControls.CheckBox cb_email8;
        
        protected System.Web.UI.WebControls.Label lbl_email8;
        
        protected System.Web.UI.WebControls.Label lbl_email8_original;
        
        protected System.Web.UI.WebControls.Label lbl_email8_merge;
        
        protected System.Web.UI.WebControls.Label lbl_email8_Invalid;
        
        /// <summary>
        /// Phone slot 1 of 8. Each slot has seven rows: number, type, description, and the four
        /// flags SMS, emergency, student-related and general info. A slot corresponds to the
        /// ContactsPhones row whose ID equals the slot number.
        /// </summary>
        protected System.Web.UI.WebControls.PlaceHolder ph_phone1;
        
        protected System.Web.UI.WebControls.CheckBox cb_phone1;
        
        protected System.Web.UI.WebControls.Label lbl_phone1;
        
        protected System.Web.UI.WebControls.Label lbl_phone1_original;
        
        protected System.Web.UI.WebControls.Label lbl_phone1_merge;
        
        protected System.Web.UI.WebControls.PlaceHolder ph_phone_type1;
        
        protected System.Web.UI.WebControls.CheckBox cb_phone_type1;
        
        protected System.Web.UI.WebControls.Label lbl_phone_type1;
        
        /// <summary>
        /// Type rows show both the description looked up in static_phonetypes and the numeric code.
        /// Only the numeric label is read back on accept, where Convert.ToInt32 parses it.
        /// </summary>
        protected System.Web.UI.WebControls.Label lbl_phone_type_desc1_original;
        
        protected System.Web.UI.WebControls.Label lbl_phone_type1_original;
        
        protected System.Web.UI.WebControls.Label lbl_phone_type_desc1_merge;
        
        protected System.Web.UI.WebControls.Label lbl_phone_type1_merge;
        
        protected System.Web.UI.WebControls.PlaceHolder ph_phone_description1;
        
        protected System.Web.UI.WebControls.CheckBox cb_phone_description1;
        
        protected System.Web.UI.WebControls.Label lbl_phone_description1;
        
        protected System.Web.UI.WebControls.Label lbl_phone_description1_original;
        
        protected System.Web.UI.WebControls.Label lbl_phone_description1_merge;
        
        /// <summary>
        /// Flag rows hold "True" or "False" text in their labels. LoadContactInfo produces it with
        /// Convert.ToBoolean(...).ToString(), and btn_accept_Click turns it back into 1 or 0.
        /// </summary>
        protected System.Web.UI.WebControls.PlaceHolder ph_IsSMS1;
        
        protected System.Web.UI.WebControls.CheckBox cb_IsSMS1;
        
        protected System.Web.UI.WebControls.Label lbl_IsSMS1;
        
        protected System.Web.UI.WebControls.Label lbl_IsSMS1_original;
        
        protected System.Web.UI.WebControls.Label lbl_IsSMS1_merge;
        
        protected System.Web.UI.WebControls.PlaceHolder ph_IsEmergency1;
        
        protected System.Web.UI.WebControls.CheckBox cb_IsEmergency1;
        
        protected System.Web.UI.WebControls.Label lbl_IsEmergency1;
        
        protected System.Web.UI.WebControls.Label lbl_IsEmergency1_original;
        
        protected System.Web.UI.WebControls.Label lbl_IsEmergency1_merge;
        
        protected System.Web.UI.WebControls.PlaceHolder ph_IsStudentRelated1;
        
        protected System.Web.UI.WebControls.CheckBox cb_IsStudentRelated1;
        
        protected System.Web.UI.WebControls.Label lbl_IsStudentRelated1;
        
        /// <summary>
        /// This label family is named Student_Related, while its checkbox is named
        /// cb_IsStudentRelated1. btn_accept_Click pairs them by hand, so renaming one side means
        /// updating the other as well.
        /// </summary>
        protected System.Web.UI.WebControls.Label lbl_Student_Related1_original;
        
        protected System.Web.UI.WebControls.Label lbl_Student_Related1_merge;
        
        protected System.Web.UI.WebControls.PlaceHolder ph_IsGeneralInfo1;
        
        protected System.Web.UI.WebControls.CheckBox cb_IsGeneralInfo1;
        
        protected System.Web.UI.WebControls.Label lbl_IsGeneralInfo1;
        
        protected System.Web.UI.WebControls.Label lbl_IsGeneralInfo1_original;
        
        protected System.Web.UI.WebControls.Label lbl_IsGeneralInfo1_merge;
        
        /// <summary>
        /// Slot 2 mirrors slot 1 and maps to ContactsPhones ID 2. When no stored phone has that ID,
        /// btn_accept_Click falls back to rank "2".
        /// </summary>
        protected System.Web.UI.WebControls.PlaceHolder ph_phone2;
        
        protected System.Web.UI.WebControls.CheckBox cb_phone2;
        
        protected System.Web.UI.WebControls.Label lbl_phone2;
        
        protected System.Web.UI.WebControls.Label lbl_phone2_original;
        
        protected System.Web.UI.WebControls.Label lbl_phone2_merge;
        
        protected System.Web.UI.WebControls.PlaceHolder ph_phone_type2;
        
        protected System.Web.UI.WebControls.CheckBox cb_phone_type2;
        
        protected System.Web.UI.WebControls.Label lbl_phone_type2;
        
        protected System.Web.UI.WebControls.Label lbl_phone_type_desc2_original;
        
        protected System.Web.UI.WebControls.Label lbl_phone_type2_original;
        
        protected System.Web.UI.WebControls.Label lbl_phone_type_desc2_merge;
        
        protected System.Web.UI.WebControls.Label lbl_phone_type2_merge;
        
        protected System.Web.UI.WebControls.PlaceHolder ph_phone_description2;
        
        protected System.Web.UI.WebControls.CheckBox cb_phone_description2;
        
        protected System.Web.UI.WebControls.Label lbl_phone_description2;
        
        protected System.Web.UI.WebControls.Label lbl_phone_description2_original;
        
        protected System.Web.UI.WebControls.Label lbl_phone_description2_merge;
        
        protected System.Web.UI.WebControls.PlaceHolder ph_IsSMS2;
        
        protected System.Web.UI.WebControls.CheckBox cb_IsSMS2;
        
        protected System.Web.UI.WebControls.Label lbl_IsSMS2;
        
        protected System.Web.UI.WebControls.Label lbl_IsSMS2_original;
        
        protected System.Web.UI.WebControls.Label lbl_IsSMS2_merge;
        
        protected System.Web.UI.WebControls.PlaceHolder ph_IsEmergency2;
        
        protected System.Web.UI.WebControls.CheckBox cb_IsEmergency2;
        
        protected System.Web.UI.WebControls.Label lbl_IsEmergency2;
        
        protected System.Web.UI.WebControls.Label lbl_IsEmergency2_original;
        
        protected System.Web.UI.WebControls.Label lbl_IsEmergency2_merge;
        
        protected System.Web.UI.WebControls.PlaceHolder ph_IsStudentRelated2;
        
        protected System.Web.UI.WebControls.CheckBox cb_IsStudentRelated2;
        
        protected System.Web.UI.WebControls.Label lbl_IsStudentRelated2;
        
        protected System.Web.UI.WebControls.Label lbl_Student_Related2_original;
        
        protected System.Web.UI.WebControls.Label lbl_Student_Related2_merge;
        
        protected System.Web.UI.WebControls.PlaceHolder ph_IsGeneralInfo2;
        
        protected System.Web.UI.WebControls.CheckBox cb_IsGeneralInfo2;
        
        protected System.Web.UI.WebControls.Label lbl_IsGeneralInfo2;
        
        protected System.Web.UI.WebControls.Label lbl_IsGeneralInfo2_original;
        
        protected System.Web.UI.WebControls.Label lbl_IsGeneralInfo2_merge;
        
        /// <summary>
        /// Slot 3 maps to ContactsPhones ID 3 and falls back to rank "3". Its controls follow the
        /// same seven-row layout as slot 1.
        /// </summary>
        protected System.Web.UI.WebControls.PlaceHolder ph_phone3;
        
        protected System.Web.UI.WebControls.CheckBox cb_phone3;
        
        protected System.Web.UI.WebControls.Label lbl_phone3;
        
        protected System.Web.UI.WebControls.Label lbl_phone3_original;
        
        protected System.Web.UI.WebControls.Label lbl_phone3_merge;
        
        protected System.Web.UI.WebControls.PlaceHolder ph_phone_type3;
        
        protected System.Web.UI.WebControls.CheckBox cb_phone_type3;
        
        protected System.Web.UI.WebControls.Label lbl_phone_type3;
        
        protected System.Web.UI.WebControls.Label lbl_phone_type_desc3_original;
        
        protected System.Web.UI.WebControls.Label lbl_phone_type3_original;
        
        protected System.Web.UI.WebControls.Label lbl_phone_type_desc3_merge;
        
        protected System.Web.UI.WebControls.Label lbl_phone_type3_merge;
        
        protected System.Web.UI.WebControls.PlaceHolder ph_phone_description3;
        
        protected System.Web.UI.WebControls.CheckBox cb_phone_description3;
        
        protected System.Web.UI.WebControls.Label lbl_phone_description3;
        
        protected System.Web.UI.WebControls.Label lbl_phone_description3_original;
        
        protected System.Web.UI.WebControls.Label lbl_phone_description3_merge;
        
        protected System.Web.UI.WebControls.PlaceHolder ph_IsSMS3;
        
        protected System.Web.UI.WebControls.CheckBox cb_IsSMS3;
        
        protected System.Web.UI.WebControls.Label lbl_IsSMS3;
        
        protected System.Web.UI.WebControls.Label lbl_IsSMS3_original;
        
        protected System.Web.UI.WebControls.Label lbl_IsSMS3_merge;
        
        protected System.Web.UI.WebControls.PlaceHolder ph_IsEmergency3;
        
        protected System.Web.UI.WebControls.CheckBox cb_IsEmergency3;
        
        protected System.Web.UI.WebControls.Label lbl_IsEmergency3;
        
        protected System.Web.UI.WebControls.Label lbl_IsEmergency3_original;
        
        protected System.Web.UI.WebControls.Label lbl_IsEmergency3_merge;
        
        protected System.Web.UI.WebControls.PlaceHolder ph_IsStudentRelated3;
        
        protected System.Web.UI.WebControls.CheckBox cb_IsStudentRelated3;
        
        protected System.Web.UI.WebControls.Label lbl_IsStudentRelated3;
        
        protected System.Web.UI.WebControls.Label lbl_Student_Related3_original;
        
        protected System.Web.UI.WebControls.Label lbl_Student_Related3_merge;
        
        protected System.Web.UI.WebControls.PlaceHolder ph_IsGeneralInfo3;
        
        protected System.Web.UI.WebControls.CheckBox cb_IsGeneralInfo3;
        
        protected System.Web.UI.WebControls.Label lbl_IsGeneralInfo3;
        
        protected System.Web.UI.WebControls.Label lbl_IsGeneralInfo3_original;
        
        protected System.Web.UI.WebControls.Label lbl_IsGeneralInfo3_merge;
        
        /// <summary>
        /// Slot 4 maps to ContactsPhones ID 4 and falls back to rank "4".
        /// </summary>
        protected System.Web.UI.WebControls.PlaceHolder ph_phone4;
        
        protected System.Web.UI.WebControls.CheckBox cb_phone4;
        
        protected System.Web.UI.WebControls.Label lbl_phone4;
        
        protected System.Web.UI.WebControls.Label lbl_phone4_original;
        
        protected System.Web.UI.WebControls.Label lbl_phone4_merge;
        
        protected System.Web.UI.WebControls.PlaceHolder ph_phone_type4;
        
        protected System.Web.UI.WebControls.CheckBox cb_phone_type4;
        
        protected System.Web.UI.WebControls.Label lbl_phone_type4;
        
        protected System.Web.UI.WebControls.Label lbl_phone_type_desc4_original;
        
        protected System.Web.UI.WebControls.Label lbl_phone_type4_original;
        
        protected System.Web.UI.WebControls.Label lbl_phone_type_desc4_merge;
        
        protected System.Web.UI.WebControls.Label lbl_phone_type4_merge;
        
        protected System.Web.UI.WebControls.PlaceHolder ph_phone_description4;
        
        protected System.Web.UI.WebControls.CheckBox cb_phone_description4;
        
        protected System.Web.UI.WebControls.Label lbl_phone_description4;
        
        protected System.Web.UI.WebControls.Label lbl_phone_description4_original;
        
        protected System.Web.UI.WebControls.Label lbl_phone_description4_merge;
        
        protected System.Web.UI.WebControls.PlaceHolder ph_IsSMS4;
        
        protected System.Web.UI.WebControls.CheckBox cb_IsSMS4;
        
        protected System.Web.UI.WebControls.Label lbl_IsSMS4;
        
        protected System.Web.UI.WebControls.Label lbl_IsSMS4_original;
        
        protected System.Web.UI.WebControls.Label lbl_IsSMS4_merge;
        
        protected System.Web.UI.WebControls.PlaceHolder ph_IsEmergency4;
        
        protected System.Web.UI.WebControls.CheckBox cb_IsEmergency4;
        
        protected System.Web.UI.WebControls.Label lbl_IsEmergency4;
        
        protected System.Web.UI.WebControls.Label lbl_IsEmergency4_original;
        
        protected System.Web.UI.WebControls.Label lbl_IsEmergency4_merge;
        
        protected System.Web.UI.WebControls.PlaceHolder ph_IsStudentRelated4;
        
        protected System.Web.UI.WebControls.CheckBox cb_IsStudentRelated4;
        
        protected System.Web.UI.WebControls.Label lbl_IsStudentRelated4;
        
        protected System.Web.UI.WebControls.Label lbl_Student_Related4_original;
        
        protected System.Web.UI.WebControls.Label lbl_Student_Related4_merge;
        
        protected System.Web.UI.WebControls.PlaceHolder ph_IsGeneralInfo4;
        
        protected System.Web.UI.WebControls.CheckBox cb_IsGeneralInfo4;
        
        protected System.Web.UI.WebControls.Label lbl_IsGeneralInfo4;
        
        protected System.Web.UI.WebControls.Label lbl_IsGeneralInfo4_original;
        
        protected System.Web.UI.WebControls.Label lbl_IsGeneralInfo4_merge;
        
        /// <summary>
        /// Slot 5 maps to ContactsPhones ID 5 and falls back to rank "5".
        /// </summary>
        protected System.Web.UI.WebControls.PlaceHolder ph_phone5;
        
        protected System.Web.UI.WebControls.CheckBox cb_phone5;
        
        protected System.Web.UI.WebControls.Label lbl_phone5;
        
        protected System.Web.UI.WebControls.Label lbl_phone5_original;
        
        protected System.Web.UI.WebControls.Label lbl_phone5_merge;
        
        protected System.Web.UI.WebControls.PlaceHolder ph_phone_type5;
        
        protected System.Web.UI.WebControls.CheckBox cb_phone_type5;
        
        protected System.Web.UI.WebControls.Label lbl_phone_type5;
        
        protected System.Web.UI.WebControls.Label lbl_phone_type_desc5_original;
        
        protected System.Web.UI.WebControls.Label lbl_phone_type5_original;
        
        protected System.Web.UI.WebControls.Label lbl_phone_type_desc5_merge;
        
        protected System.Web.UI.WebControls.Label lbl_phone_type5_merge;
        
        protected System.Web.UI.WebControls.PlaceHolder ph_phone_description5;
        
        protected System.Web.UI.WebControls.CheckBox cb_phone_description5;
        
        protected System.Web.UI.WebControls.Label lbl_phone_description5;
        
        protected System.Web.UI.WebControls.Label lbl_phone_description5_original;
        
        protected System.Web.UI.WebControls.Label lbl_phone_description5_merge;
        
        protected System.Web.UI.WebControls.PlaceHolder ph_IsSMS5;
        
        protected System.Web.UI.WebControls.CheckBox cb_IsSMS5;
        
        protected System.Web.UI.WebControls.Label lbl_IsSMS5;
        
        protected System.Web.UI.WebControls.Label lbl_IsSMS5_original;
        
        protected System.Web.UI.WebControls.Label lbl_IsSMS5_merge;
        
        protected System.Web.UI.WebControls.PlaceHolder ph_IsEmergency5;
        
        protected System.Web.UI.WebControls.CheckBox cb_IsEmergency5;
        
        protected System.Web.UI.WebControls.Label lbl_IsEmergency5;
        
        protected System.Web.UI.WebControls.Label lbl_IsEmergency5_original;
        
        protected System.Web.UI.WebControls.Label lbl_IsEmergency5_merge;
        
        protected System.Web.UI.WebControls.PlaceHolder ph_IsStudentRelated5;
        
        protected System.Web.UI.WebControls.CheckBox cb_IsStudentRelated5;
        
        protected System.Web.UI.WebControls.Label lbl_IsStudentRelated5;
        
        protected System.Web.UI.WebControls.Label lbl_Student_Related5_original;
        
        protected System.Web.UI.WebControls.Label lbl_Student_Related5_merge;
        
        protected System.Web.UI.WebControls.PlaceHolder ph_IsGeneralInfo5;
        
        protected System.Web.UI.WebControls.CheckBox cb_IsGeneralInfo5;
        
        protected System.Web.UI.WebControls.Label lbl_IsGeneralInfo5;
        
        protected System.Web.UI.WebControls.Label lbl_IsGeneralInfo5_original;
        
        protected System.Web.UI.WebControls.Label lbl_IsGeneralInfo5_merge;
        
        /// <summary>
        /// Slot 6 maps to ContactsPhones ID 6 and falls back to rank "6".
        /// </summary>
        protected System.Web.UI.WebControls.PlaceHolder ph_phone6;
        
        protected System.Web.UI.WebControls.CheckBox cb_phone6;
        
        protected System.Web.UI.WebControls.Label lbl_phone6;
        
        protected System.Web.UI.WebControls.Label lbl_phone6_original;
        
        protected System.Web.UI.WebControls.Label lbl_phone6_merge;
        
        protected System.Web.UI.WebControls.PlaceHolder ph_phone_type6;
        
        protected System.Web.UI.WebControls.CheckBox cb_phone_type6;
        
        protected System.Web.UI.WebControls.Label lbl_phone_type6;
        
        protected System.Web.UI.WebControls.Label lbl_phone_type_desc6_original;
        
        protected System.Web.UI.WebControls.Label lbl_phone_type6_original;
        
        protected System.Web.UI.WebControls.Label lbl_phone_type_desc6_merge;
        
        protected System.Web.UI.WebControls.Label lbl_phone_type6_merge;
        
        protected System.Web.UI.WebControls.PlaceHolder ph_phone_description6;
        
        protected System.Web.UI.WebControls.CheckBox cb_phone_description6;
        
        protected System.Web.UI.WebControls.Label lbl_phone_description6;
        
        protected System.Web.UI.WebControls.Label lbl_phone_description6_original;
        
        protected System.Web.UI.WebControls.Label lbl_phone_description6_merge;
        
        protected System.Web.UI.WebControls.PlaceHolder ph_IsSMS6;
        
        protected System.Web.UI.WebControls.CheckBox cb_IsSMS6;
        
        protected System.Web.UI.WebControls.Label lbl_IsSMS6;
        
        protected System.Web.UI.WebControls.Label lbl_IsSMS6_original;
        
        protected System.Web.UI.WebControls.Label lbl_IsSMS6_merge;
        
        protected System.Web.UI.WebControls.PlaceHolder ph_IsEmergency6;
        
        protected System.Web.UI.WebControls.CheckBox cb_IsEmergency6;
        
        protected System.Web.UI.WebControls.Label lbl_IsEmergency6;
        
        protected System.Web.UI.WebControls.Label lbl_IsEmergency6_original;
        
        protected System.Web.UI.WebControls.Label lbl_IsEmergency6_merge;
        
        protected System.Web.UI.WebControls.PlaceHolder ph_IsStudentRelated6;
        
        protected System.Web.UI.WebControls.CheckBox cb_IsStudentRelated6;
        
        protected System.Web.UI.WebControls.Label lbl_IsStudentRelated6;
        
        protected System.Web.UI.WebControls.Label lbl_Student_Related6_original;
        
        protected System.Web.UI.WebControls.Label lbl_Student_Related6_merge;
        
        protected System.Web.UI.WebControls.PlaceHolder ph_IsGeneralInfo6;
        
        protected System.Web.UI.WebControls.CheckBox cb_IsGeneralInfo6;
        
        protected System.Web.UI.WebControls.Label lbl_IsGeneralInfo6;
        
        protected System.Web.UI.WebControls.Label lbl_IsGeneralInfo6_original;
        
        protected System.Web.UI.WebControls.Label lbl_IsGeneralInfo6_merge;
        
        /// <summary>
        /// Slot 7 maps to ContactsPhones ID 7 and falls back to rank "7".
        /// </summary>
        protected System.Web.UI.WebControls.PlaceHolder ph_phone7;
        
        protected System.Web.UI.WebControls.CheckBox cb_phone7;
        
        protected System.Web.UI.WebControls.Label lbl_phone7;
        
        protected System.Web.UI.WebControls.Label lbl_phone7_original;
        
        protected System.Web.UI.WebControls.Label lbl_phone7_merge;
        
        protected System.Web.UI.WebControls.PlaceHolder ph_phone_type7;
        
        protected System.Web.UI.WebControls.CheckBox cb_phone_type7;
        
        protected System.Web.UI.WebControls.Label lbl_phone_type7;
        
        protected System.Web.UI.WebControls.Label lbl_phone_type_desc7_original;
        
        protected System.Web.UI.WebControls.Label lbl_phone_type7_original;
        
        protected System.Web.UI.WebControls.Label lbl_phone_type_desc7_merge;
        
        protected System.Web.UI.WebControls.Label lbl_phone_type7_merge;
        
        protected System.Web.UI.WebControls.PlaceHolder ph_phone_description7;
        
        protected System.Web.UI.WebControls.CheckBox cb_phone_description7;
        
        protected System.Web.UI.WebControls.Label lbl_phone_description7;
        
        protected System.Web.UI.WebControls.Label lbl_phone_description7_original;
        
        protected System.Web.UI.WebControls.Label lbl_phone_description7_merge;
        
        protected System.Web.UI.WebControls.PlaceHolder ph_IsSMS7;
        
        protected System.Web.UI.WebControls.CheckBox cb_IsSMS7;
        
        protected System.Web.UI.WebControls.Label lbl_IsSMS7;
        
        protected System.Web.UI.WebControls.Label lbl_IsSMS7_original;
        
        protected System.Web.UI.WebControls.Label lbl_IsSMS7_merge;
        
        protected System.Web.UI.WebControls.PlaceHolder ph_IsEmergency7;
        
        protected System.Web.UI.WebControls.CheckBox cb_IsEmergency7;
        
        protected System.Web.UI.WebControls.Label lbl_IsEmergency7;
        
        protected System.Web.UI.WebControls.Label lbl_IsEmergency7_original;
        
        protected System.Web.UI.WebControls.Label lbl_IsEmergency7_merge;
        
        protected System.Web.UI.WebControls.PlaceHolder ph_IsStudentRelated7;
        
        protected System.Web.UI.WebControls.CheckBox cb_IsStudentRelated7;
        
        protected System.Web.UI.WebControls.Label lbl_IsStudentRelated7;
        
        protected System.Web.UI.WebControls.Label lbl_Student_Related7_original;
        
        protected System.Web.UI.WebControls.Label lbl_Student_Related7_merge;
        
        protected System.Web.UI.WebControls.PlaceHolder ph_IsGeneralInfo7;
        
        protected System.Web.UI.WebControls.CheckBox cb_IsGeneralInfo7;
        
        protected System.Web.UI.WebControls.Label lbl_IsGeneralInfo7;
        
        protected System.Web.UI.WebControls.Label lbl_IsGeneralInfo7_original;
        
        protected System.Web.UI.WebControls.Label lbl_IsGeneralInfo7_merge;
        
        /// <summary>
        /// Slot 8 is the last slot the query joins. It maps to ContactsPhones ID 8 and falls back
        /// to rank "8". The same numbering governs the delete-and-insert batch in btn_accept_Click.
        /// </summary>
        protected System.Web.UI.WebControls.PlaceHolder ph_phone8;
        
        protected System.Web.UI.WebControls.CheckBox cb_phone8;
        
        protected System.Web.UI.WebControls.Label lbl_phone8;
        
        protected System.Web.UI.WebControls.Label lbl_phone8_original;
        
        protected System.Web.UI.WebControls.Label lbl_phone8_merge;
        
        protected System.Web.UI.WebControls.PlaceHolder ph_phone_type8;
        
        protected System.Web.UI.WebControls.CheckBox cb_phone_type8;
        
        protected System.Web.UI.WebControls.Label lbl_phone_type8;
        
        protected System.Web.UI.WebControls.Label lbl_phone_type_desc8_original;
        
        protected System.Web.UI.WebControls.Label lbl_phone_type8_original;
        
        protected System.Web.UI.WebControls.Label lbl_phone_type_desc8_merge;
        
        protected System.Web.UI.WebControls.Label lbl_phone_type8_merge;
        
        protected System.Web.UI.WebControls.PlaceHolder ph_phone_description8;
        
        protected System.Web.UI.WebControls.CheckBox cb_phone_description8;
        
        protected System.Web.UI.WebControls.Label lbl_phone_description8;
        
        protected System.Web.UI.WebControls.Label lbl_phone_description8_original;
        
        protected System.Web.UI.WebControls.Label lbl_phone_description8_merge;
        
        protected System.Web.UI.WebControls.PlaceHolder ph_IsSMS8;
        
        protected System.Web.UI.WebControls.CheckBox cb_IsSMS8;
        
        protected System.Web.UI.WebControls.Label lbl_IsSMS8;
        
        protected System.Web.UI.WebControls.Label lbl_IsSMS8_original;
        
        protected System.Web.UI.WebControls.Label lbl_IsSMS8_merge;
        
        protected System.Web.UI.WebControls.PlaceHolder ph_IsEmergency8;
        
        protected System.Web.UI.WebControls.CheckBox cb_IsEmergency8;
        
        protected System.Web.UI.WebControls.Label lbl_IsEmergency8;
        
        protected System.Web.UI.WebControls.Label lbl_IsEmergency8_original;
        
        protected System.Web.UI.WebControls.Label lbl_IsEmergency8_merge;
        
        protected System.Web.UI.WebControls.PlaceHolder ph_IsStudentRelated8;
        
        protected System.Web.UI.WebControls.CheckBox cb_IsStudentRelated8;
        
        protected System.Web.UI.WebControls.Label lbl_IsStudentRelated8;
        
        protected System.Web.UI.WebControls.Label lbl_Student_Related8_original;
        
        protected System.Web.UI.WebControls.Label lbl_Student_Related8_merge;
        
        protected System.Web.UI.WebControls.PlaceHolder ph_IsGeneralInfo8;
        
        protected System.Web.UI.WebControls.CheckBox cb_IsGeneralInfo8;
        
        protected System.Web.UI.WebControls.Label lbl_IsGeneralInfo8;
        
        protected System.Web.UI.WebControls.Label lbl_IsGeneralInfo8_original;
        
        protected System.Web.UI.WebControls.Label lbl_IsGeneralInfo8_merge;
        
        /// <summary>
        /// Shown when none of the compared fields differ. Accepting then writes the stored values
        /// back and still deletes the submission.
        /// </summary>
        protected System.Web.UI.WebControls.PlaceHolder ph_nochange;
        
        protected System.Web.UI.WebControls.Label lbl_nochange;
        
        /// <summary>
        /// Reset disables this button together with btn_accept and btn_print.
        /// LoadContactSubmissions enables all three only when at least one submission exists, and
        /// LoadContactInfo's Reset path disables them again once the list empties.
        /// </summary>
        protected System.Web.UI.WebControls.Button btn_reject;
        
        /// <summary>
        /// Its handler reads the selected submission, the hidden FamRefNum and every label and
        /// checkbox of the current display, so it relies on LoadContactInfo having run for the same
        /// selection.
        /// </summary>
        protected System.Web.UI.WebControls.Button btn_accept;
        
        protected System.Web.UI.WebControls.Button btn_print;
        
        /// <summary>
        /// Telerik window that hosts the archived-address list. LoadOldAddresses refreshes it
        /// through up_old_addresses.
        /// </summary>
        protected Telerik.Web.UI.RadWindow rw_old_addresses;
        
        protected System.Web.UI.UpdatePanel up_old_addresses;
        
        protected System.Web.UI.WebControls.Panel pnl_old_addresses;
        
        /// <summary>
        /// LoadOldAddresses binds this repeater to the family's OldAddresses rows, newest
        /// UpdateDate first. rpt_replace_address handles its item commands and reads each row's
        /// hdn_old_addresses_id hidden field.
        /// </summary>
        protected System.Web.UI.WebControls.Repeater rpt_old_addresses;
        
        protected System.Web.UI.WebControls.Panel pnl_nothing_to_show;
        
        protected System.Web.UI.WebControls.Label lbl_nothing_here;
        
        protected System.Web.UI.WebControls.Button btn_close_old_addresses;
        
        protected System.Web.UI.WebControls.Button btn_print_old_addresses;
        
        /// <summary>
        /// Second Telerik window, holding the printable copy of the archive list, which
        /// up_print_old_address refreshes.
        /// </summary>
        protected Telerik.Web.UI.RadWindow rw_print_old_address;
        
        protected System.Web.UI.UpdatePanel up_print_old_address;
        
        protected System.Web.UI.WebControls.Panel pnl_old_address_print;
        
        /// <summary>
        /// LoadOldAddresses binds this repeater to the same DataTable as rpt_old_addresses in the
        /// same call, so the printable list always matches the one on screen.
        /// </summary>
        protected System.Web.UI.WebControls.Repeater rpt_print;
        
        protected System.Web.UI.WebControls.LinkButton lb_old_addresses;

        /// <summary>
        /// Rank of the stored phone in slot 1, kept in view state between the display request and
        /// the accept postback. LoadContactInfo stores cp1.Rank here, which is empty when the
        /// family has no phone with ID 1. btn_accept_Click then substitutes "1" before inserting.
        /// </summary>
        public string phone_rank_original_1 {
            get {
                // The view state indexer gives null for a key that was never set, for example when
                // the submission list is empty. Casting that null to string is valid, and the
                // getter then returns string.Empty.
                string value = ((string)(ViewState["phone_rank_original_1"]));
                if ((value != null)) {
                    return value;
                }
                return string.Empty;
            }
            set {
                // The value is kept in the page's view state and round-trips with it.
                // btn_accept_Click's rank defaulting also writes through this setter.
                ViewState["phone_rank_original_1"] = value;
            }
        }
        
        /// <summary>
        /// Rank of the stored phone with ID 2, read from cp2.Rank. btn_accept_Click uses "2" when
        /// this is empty.
        /// </summary>
        public string phone_rank_original_2 {
            get {
                // As in slot 1, a missing key becomes string.Empty, never null, so the == "" tests
                // in btn_accept_Click cover both cases.
                string value = ((string)(ViewState["phone_rank_original_2"]));
                if ((value != null)) {
                    return value;
                }
                return string.Empty;
            }
            set {
                ViewState["phone_rank_original_2"] = value;
            }
        }
        
        /// <summary>
        /// Rank of the stored phone with ID 3, empty when no such row exists. The default rank is
        /// "3".
        /// </summary>
        public string phone_rank_original_3 {
            get {
                string value = ((string)(ViewState["phone_rank_original_3"]));
                if ((value != null)) {
                    return value;
                }
                return string.Empty;
            }
            set {
                ViewState["phone_rank_original_3"] = value;
            }
        }
        
        /// <summary>
        /// Rank of the stored phone with ID 4. The default rank is "4".
        /// </summary>
        public string phone_rank_original_4 {
            get {
                string value = ((string)(ViewState["phone_rank_original_4"]));
                if ((value != null)) {
                    return value;
                }
                return string.Empty;
            }
            set {
                ViewState["phone_rank_original_4"] = value;
            }
        }
        
        /// <summary>
        /// Rank of the stored phone with ID 5. The default rank is "5".
        /// </summary>
        public string phone_rank_original_5 {
            get {
                string value = ((string)(ViewState["phone_rank_original_5"]));
                if ((value != null)) {
                    return value;
                }
                return string.Empty;
            }
            set {
                ViewState["phone_rank_original_5"] = value;
            }
        }
        
        /// <summary>
        /// Rank of the stored phone with ID 6. The default rank is "6".
        /// </summary>
        public string phone_rank_original_6 {
            get {
                string value = ((string)(ViewState["phone_rank_original_6"]));
                if ((value != null)) {
                    return value;
                }
                return string.Empty;
            }
            set {
                ViewState["phone_rank_original_6"] = value;
            }
        }
        
        /// <summary>
        /// Rank of the stored phone with ID 7. The default rank is "7".
        /// </summary>
        public string phone_rank_original_7 {
            get {
                string value = ((string)(ViewState["phone_rank_original_7"]));
                if ((value != null)) {
                    return value;
                }
                return string.Empty;
            }
            set {
                ViewState["phone_rank_original_7"] = value;
            }
        }
        
        /// <summary>
        /// Rank of the stored phone with ID 8, the last slot. LoadContactInfo overwrites all eight
        /// ranks each time it shows a submission, so no rank from an earlier submission survives
        /// into the next accept.
        /// </summary>
        public string phone_rank_original_8 {
            get {
                string value = ((string)(ViewState["phone_rank_original_8"]));
                if ((value != null)) {
                    return value;
                }
                return string.Empty;
            }
            set {
                ViewState["phone_rank_original_8"] = value;
            }
        }
        
        /// <summary>
        /// Runs only the initial load. Postback handlers call the load methods themselves, in the
        /// same order, after each change.
        /// </summary>
        protected void Page_Load(object sender, System.EventArgs e) {
            // On postbacks the controls restore from view state, so rebuilding here would
            // overwrite the reviewer's checkbox choices before btn_accept_Click reads them.
            if (!Page.IsPostBack) {
                // The check applies when GetCurrentUserPriv reports that the current user lacks
                // the Edit_Mail_Merge_Address_Submissions privilege.
                if (!CurrentUserSettings.GetCurrentUserPriv(SecurityAccess.Edit_Mail_Merge_Address_Submissions)) {
                    // Response.Redirect with its default endResponse ends the request here, so the
                    // loads below do not run for such a user.
                    HttpContext.Current.Response.Redirect("~/NotAuth.aspx");
                }
                // Reset must come before LoadContactSubmissions. Reset disables the action buttons
                // and LoadContactSubmissions re-enables them when rows exist, so the reverse order
                // would leave them disabled.
                Reset();
                LoadContactSubmissions();
                // LoadContactInfo relies on the selection that LoadContactSubmissions just made,
                // and it sets hdn_FamRefNum. LoadOldAddresses reads that field, so it must run
                // after LoadContactInfo.
                LoadContactInfo();
                LoadOldAddresses();
            }
        }
        
        /// <summary>
        /// Fires on a postback when the reviewer picks another submission. It calls no Reset,
        /// because LoadContactInfo sets the visibility and tick of every field row itself.
        /// </summary>
        protected void lbox_contacts_SelectedIndexChanged(object sender, System.EventArgs e) {
            LoadContactInfo();
            LoadOldAddresses();
        }
        
        /// <summary>
        /// Fills lbox_students for one family. The DataTable returned by
        /// TalveLia.Contact.LoadContactStudentsAllYears must contain StudentNameGrade and StuRefNum
        /// columns, or DataBind throws.
        /// </summary>
        protected void LoadContactStudents(string famRefNum) {
            DataTable dt = TalveLia.Contact.LoadContactStudentsAllYears(famRefNum);
            this.lbox_students.DataTextField = "StudentNameGrade";
            this.lbox_students.DataValueField = "StuRefNum";
            this.lbox_students.DataSource = dt;
            this.lbox_students.DataBind();
        }

        /// <summary>
        /// Returns the detail area to its empty state. It hides every field row and the no-change
        /// notice, clears the header labels and the note, and disables the three action buttons.
        /// </summary>
        protected void Reset() {

            // Only visibility is reset. The _original and _merge labels and the checkboxes keep
            // their previous values until LoadContactInfo overwrites them.
            this.ph_title.Visible = false;
            this.ph_first_name.Visible = false;
            this.ph_last_name.Visible = false;
            this.ph_address.Visible = false;
            this.ph_address2.Visible = false;
            this.ph_city.Visible = false;
            this.ph_state.Visible = false;
            this.ph_zip.Visible = false;
            this.ph_email.Visible = false;
            this.ph_email2.Visible = false;
            this.ph_email3.Visible = false;
            this.ph_email4.Visible = false;
            this.ph_email5.Visible = false;
            this.ph_email6.Visible = false;
            this.ph_email7.Visible = false;
            this.ph_email8.Visible = false;
            this.ph_phone1.Visible = false;
            this.ph_phone_type1.Visible = false;
            this.ph_phone_description1.Visible = false;
            this.ph_IsSMS1.Visible = false;
            this.ph_IsEmergency1.Visible = false;
            this.ph_IsStudentRelated1.Visible = false;
            this.ph_IsGeneralInfo1.Visible = false;
            this.ph_phone2.Visible = false;
            this.ph_phone_type2.Visible = false;
            this.ph_phone_description2.Visible = false;
            this.ph_IsSMS2.Visible = false;
            this.ph_IsEmergency2.Visible = false;
            this.ph_IsStudentRelated2.Visible = false;
            this.ph_IsGeneralInfo2.Visible = false;
            this.ph_phone3.Visible = false;
            this.ph_phone_type3.Visible = false;
            this.ph_phone_description3.Visible = false;
            this.ph_IsSMS3.Visible = false;
            this.ph_IsEmergency3.Visible = false;
            this.ph_IsStudentRelated3.Visible = false;
            this.ph_IsGeneralInfo3.Visible = false;
            this.ph_phone4.Visible = false;
            this.ph_phone_type4.Visible = false;
            this.ph_phone_description4.Visible = false;
            this.ph_IsSMS4.Visible = false;
            this.ph_IsEmergency4.Visible = false;
            this.ph_IsStudentRelated4.Visible = false;
            this.ph_IsGeneralInfo4.Visible = false;
            this.ph_phone5.Visible = false;
            this.ph_phone_type5.Visible = false;
            this.ph_phone_description5.Visible = false;
            this.ph_IsSMS5.Visible = false;
            this.ph_IsEmergency5.Visible = false;
            this.ph_IsStudentRelated5.Visible = false;
            this.ph_IsGeneralInfo5.Visible = false;
            this.ph_phone6.Visible = false;
            this.ph_phone_type6.Visible = false;
            this.ph_phone_description6.Visible = false;
            this.ph_IsSMS6.Visible = false;
            this.ph_IsEmergency6.Visible = false;
            this.ph_IsStudentRelated6.Visible = false;
            this.ph_IsGeneralInfo6.Visible = false;
            this.ph_phone7.Visible = false;
            this.ph_phone_type7.Visible = false;
            this.ph_phone_description7.Visible = false;
            this.ph_IsSMS7.Visible = false;
            this.ph_IsEmergency7.Visible = false;
            this.ph_IsStudentRelated7.Visible = false;
            this.ph_IsGeneralInfo7.Visible = false;
            this.ph_phone8.Visible = false;
            this.ph_phone_type8.Visible = false;
            this.ph_phone_description8.Visible = false;
            this.ph_IsSMS8.Visible = false;
            this.ph_IsEmergency8.Visible = false;
            this.ph_IsStudentRelated8.Visible = false;
            this.ph_IsGeneralInfo8.Visible = false;
            // Also hidden, so an empty submission list shows neither field rows nor the no-change
            // message.
            this.ph_nochange.Visible = false;
                      
            // The student list and the archive panels are left untouched. LoadOldAddresses decides
            // on its own what to show when nothing is selected.
            this.lbl_contact_name.Text = "";
            this.lbl_contact_address.Text = "";
            this.lbl_contact_address2.Text = "";
            this.lbl_contact_submission_datetime.Text = "";
            this.txt_note.Text = "";
            // All three buttons are disabled here. Only LoadContactSubmissions turns them back on,
            // and only when it finds pending rows.
            this.btn_accept.Enabled = false;
            this.btn_reject.Enabled = false;
            this.btn_print.Enabled = false;
        }

        /// <summary>
        /// Loads the selected submission next to the stored contact and its eight phone slots,
        /// decides which rows differ, pre-ticks those rows, and writes both value sets into labels
        /// for btn_accept_Click. With nothing selected it falls back to Reset.
        /// </summary>
        protected void LoadContactInfo() {
            
            // Table names are held in locals and concatenated into the SQL. The x1–x8 joins,
            // however, spell static_phonetypes directly, so renaming that table means editing both
            // places.
            string tableContacts = "Contacts";
            string tableContactsPhones = "ContactsPhones";
            string tableMergeIncomingContactSubmission = "IncomingContactSubmissions";
            string tablePhoneType = "static_phonetypes";

            // An empty SelectedValue means the list is empty or nothing is selected, which sends
            // control to the Reset branch below.
            if (lbox_contacts.SelectedValue != "") {
                // The value was bound from AutoSequenceID by LoadContactSubmissions, so it parses
                // as an integer and is the only value spliced into the query's WHERE.
                int incoming_id = Convert.ToInt32(lbox_contacts.SelectedValue);
                // The query inner-joins the submission (i) to its contact (c). It left-joins
                // ContactsPhones eight times as cp1–cp8 by ID 1–8, with x1–x8 giving the stored
                // type descriptions and z1–z8 the submitted type descriptions. IFNULL sets phone
                // types to 0, descriptions to '' and stored flags to 0 when no row exists.
                // Numbers, descriptions and submitted flags stay NULL-able.
                DataTable dt_merge_data = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT c.FamRefNum , c.Title AS TitleOriginal , i.Title AS TitleMerge , c.FirstName AS FirstNameOriginal , i.FirstName AS FirstNameMerge , c.LastName AS LastNameOriginal , i.LastName AS LastNameMerge , c.Address AS AddressOriginal , i.Address AS AddressMerge , c.Address2 AS Address2Original , i.Address2 AS Address2Merge , c.City AS CityOriginal , i.City AS CityMerge , c.State AS StateOriginal , i.State AS StateMerge , c.Zip AS ZipOriginal , i.Zip AS ZipMerge , c.Email AS EmailOriginal , i.Email AS EmailMerge , c.Email2 AS Email2Original , i.Email2 AS Email2Merge , c.Email3 AS Email3Original , i.Email3 AS Email3Merge , c.Email4 AS Email4Original , i.Email4 AS Email4Merge , c.Email5 AS Email5Original , i.Email5 AS Email5Merge , c.Email6 AS Email6Original , i.Email6 AS Email6Merge , c.Email7 AS Email7Original , i.Email7 AS Email7Merge , c.Email8 AS Email8Original , i.Email8 AS Email8Merge , Date_Format(i.DateTime, '%c/%e/%Y %h:%i %p') AS DateTime , IFNULL(cp1.Type, 0) AS PhoneType1Original , IFNULL(x1.PhoneTypeDescription, '') AS PhoneTypeDesc1Original , IFNULL(i.PhoneType1, 0) AS PhoneType1Merge , IFNULL(z1.PhoneTypeDescription, '') AS PhoneTypeDesc1Merge , cp1.Number AS PhoneNumber1Original , i.Phone1 AS PhoneNumber1Merge , cp1.Description AS PhoneDescription1Original , i.Description1 AS PhoneDescription1Merge , IFNULL(cp2.Type, 0) AS PhoneType2Original , IFNULL(x2.PhoneTypeDescription, '') AS PhoneTypeDesc2Original , IFNULL(i.PhoneType2, 0) AS PhoneType2Merge , IFNULL(z2.PhoneTypeDescription, '') AS PhoneTypeDesc2Merge , cp2.Number AS PhoneNumber2Original , i.Phone2 AS PhoneNumber2Merge , cp2.Description AS PhoneDescription2Original , i.Description2 AS PhoneDescription2Merge , IFNULL(cp3.Type, 0) AS PhoneType3Original , IFNULL(x3.PhoneTypeDescription, '') AS PhoneTypeDesc3Original , IFNULL(i.PhoneType3, 0) AS PhoneType3Merge , IFNULL(z3.PhoneTypeDescription, '') AS PhoneTypeDesc3Merge , cp3.Number AS PhoneNumber3Original , i.Phone3 AS PhoneNumber3Merge , cp3.Description AS PhoneDescription3Original , i.Description3 AS PhoneDescription3Merge , IFNULL(cp4.Type, 0) AS PhoneType4Original , IFNULL(x4.PhoneTypeDescription, '') AS PhoneTypeDesc4Original , IFNULL(i.PhoneType4, 0) AS PhoneType4Merge , IFNULL(z4.PhoneTypeDescription, '') AS PhoneTypeDesc4Merge , cp4.Number AS PhoneNumber4Original , i.Phone4 AS PhoneNumber4Merge , cp4.Description AS PhoneDescription4Original , i.Description4 AS PhoneDescription4Merge , IFNULL(cp5.Type, 0) AS PhoneType5Original , IFNULL(x5.PhoneTypeDescription, '') AS PhoneTypeDesc5Original , IFNULL(i.PhoneType5, 0) AS PhoneType5Merge , IFNULL(z5.PhoneTypeDescription, '') AS PhoneTypeDesc5Merge , cp5.Number AS PhoneNumber5Original , i.Phone5 AS PhoneNumber5Merge , cp5.Description AS PhoneDescription5Original , i.Description5 AS PhoneDescription5Merge , IFNULL(cp6.Type, 0) AS PhoneType6Original , IFNULL(x6.PhoneTypeDescription, '') AS PhoneTypeDesc6Original , IFNULL(i.PhoneType6, 0) AS PhoneType6Merge , IFNULL(z6.PhoneTypeDescription, '') AS PhoneTypeDesc6Merge , cp6.Number AS PhoneNumber6Original , i.Phone6 AS PhoneNumber6Merge , cp6.Description AS PhoneDescription6Original , i.Description6 AS PhoneDescription6Merge , IFNULL(cp7.Type, 0) AS PhoneType7Original , IFNULL(x7.PhoneTypeDescription, '') AS PhoneTypeDesc7Original , IFNULL(i.PhoneType7, 0) AS PhoneType7Merge , IFNULL(z7.PhoneTypeDescription, '') AS PhoneTypeDesc7Merge , cp7.Number AS PhoneNumber7Original , i.Phone7 AS PhoneNumber7Merge , cp7.Description AS PhoneDescription7Original , i.Description7 AS PhoneDescription7Merge , IFNULL(cp8.Type, 0) AS PhoneType8Original , IFNULL(x8.PhoneTypeDescription, '') AS PhoneTypeDesc8Original , IFNULL(i.PhoneType8, 0) AS PhoneType8Merge , IFNULL(z8.PhoneTypeDescription, '') AS PhoneTypeDesc8Merge , cp8.Number AS PhoneNumber8Original , i.Phone8 AS PhoneNumber8Merge , cp8.Description AS PhoneDescription8Original , i.Description8 AS PhoneDescription8Merge , cp1.`Rank` AS PhoneRankOriginal1 , cp2.`Rank` AS PhoneRankOriginal2 , cp3.`Rank` AS PhoneRankOriginal3 , cp4.`Rank` AS PhoneRankOriginal4 , cp5.`Rank` AS PhoneRankOriginal5 , cp6.`Rank` AS PhoneRankOriginal6 , cp7.`Rank` AS PhoneRankOriginal7 , cp8.`Rank` AS PhoneRankOriginal8 , IFNULL(cp1.IsSMS,0) AS Phone_IsSMSOriginal_1 , IFNULL(cp2.IsSMS,0) AS Phone_IsSMSOriginal_2 , IFNULL(cp3.IsSMS,0) AS Phone_IsSMSOriginal_3 , IFNULL(cp4.IsSMS,0) AS Phone_IsSMSOriginal_4 , IFNULL(cp5.IsSMS,0) AS Phone_IsSMSOriginal_5 , IFNULL(cp6.IsSMS,0) AS Phone_IsSMSOriginal_6 , IFNULL(cp7.IsSMS,0) AS Phone_IsSMSOriginal_7 , IFNULL(cp8.IsSMS,0) AS Phone_IsSMSOriginal_8 , IFNULL(cp1.IsEmergency, 0) AS Phone_IsEmergencyOriginal_1 , IFNULL(cp2.IsEmergency, 0) AS Phone_IsEmergencyOriginal_2 , IFNULL(cp3.IsEmergency, 0) AS Phone_IsEmergencyOriginal_3 , IFNULL(cp4.IsEmergency, 0) AS Phone_IsEmergencyOriginal_4 , IFNULL(cp5.IsEmergency, 0) AS Phone_IsEmergencyOriginal_5 , IFNULL(cp6.IsEmergency, 0) AS Phone_IsEmergencyOriginal_6 , IFNULL(cp7.IsEmergency, 0) AS Phone_IsEmergencyOriginal_7 , IFNULL(cp8.IsEmergency, 0) AS Phone_IsEmergencyOriginal_8 , IFNULL(cp1.IsStudentRelated, 0) AS Phone_IsStudentRelatedOriginal_1 , IFNULL(cp2.IsStudentRelated, 0) AS Phone_IsStudentRelatedOriginal_2 , IFNULL(cp3.IsStudentRelated, 0) AS Phone_IsStudentRelatedOriginal_3 , IFNULL(cp4.IsStudentRelated, 0) AS Phone_IsStudentRelatedOriginal_4 , IFNULL(cp5.IsStudentRelated, 0) AS Phone_IsStudentRelatedOriginal_5 , IFNULL(cp6.IsStudentRelated, 0) AS Phone_IsStudentRelatedOriginal_6 , IFNULL(cp7.IsStudentRelated, 0) AS Phone_IsStudentRelatedOriginal_7 , IFNULL(cp8.IsStudentRelated, 0) AS Phone_IsStudentRelatedOriginal_8 , IFNULL(cp1.IsGeneralInfo, 0) AS Phone_IsGeneralInfoOriginal_1 , IFNULL(cp2.IsGeneralInfo, 0) AS Phone_IsGeneralInfoOriginal_2 , IFNULL(cp3.IsGeneralInfo, 0) AS Phone_IsGeneralInfoOriginal_3 , IFNULL(cp4.IsGeneralInfo, 0) AS Phone_IsGeneralInfoOriginal_4 , IFNULL(cp5.IsGeneralInfo, 0) AS Phone_IsGeneralInfoOriginal_5 , IFNULL(cp6.IsGeneralInfo, 0) AS Phone_IsGeneralInfoOriginal_6 , IFNULL(cp7.IsGeneralInfo, 0) AS Phone_IsGeneralInfoOriginal_7 , IFNULL(cp8.IsGeneralInfo, 0) AS Phone_IsGeneralInfoOriginal_8 , i.IsSMS1 AS IsSMS1Merge , i.IsSMS2 AS IsSMS2Merge , i.IsSMS3 AS IsSMS3Merge , i.IsSMS4 AS IsSMS4Merge , i.IsSMS5 AS IsSMS5Merge , i.IsSMS6 AS IsSMS6Merge , i.IsSMS7 AS IsSMS7Merge , i.IsSMS8 AS IsSMS8Merge , i.IsEmergency1 AS IsEmergency1Merge , i.IsEmergency2 AS IsEmergency2Merge , i.IsEmergency3 AS IsEmergency3Merge , i.IsEmergency4 AS IsEmergency4Merge , i.IsEmergency5 AS IsEmergency5Merge , i.IsEmergency6 AS IsEmergency6Merge , i.IsEmergency7 AS IsEmergency7Merge , i.IsEmergency8 AS IsEmergency8Merge , i.IsStudentRelated1 AS IsStudentRelated1Merge , i.IsStudentRelated2 AS IsStudentRelated2Merge , i.IsStudentRelated3 AS IsStudentRelated3Merge , i.IsStudentRelated4 AS IsStudentRelated4Merge , i.IsStudentRelated5 AS IsStudentRelated5Merge , i.IsStudentRelated6 AS IsStudentRelated6Merge , i.IsStudentRelated7 AS IsStudentRelated7Merge , i.IsStudentRelated8 AS IsStudentRelated8Merge , i.IsGeneralInfo1 AS IsGeneralInfo1Merge , i.IsGeneralInfo2 AS IsGeneralInfo2Merge , i.IsGeneralInfo3 AS IsGeneralInfo3Merge , i.IsGeneralInfo4 AS IsGeneralInfo4Merge , i.IsGeneralInfo5 AS IsGeneralInfo5Merge , i.IsGeneralInfo6 AS IsGeneralInfo6Merge , i.IsGeneralInfo7 AS IsGeneralInfo7Merge , i.IsGeneralInfo8 AS IsGeneralInfo8Merge , i.Comment AS CommentMerge FROM " + tableMergeIncomingContactSubmission + " i JOIN " + tableContacts + " c ON i.FamRefNum = c.FamRefNum LEFT JOIN " + tablePhoneType + " z1 ON i.PhoneType1 = z1.PhoneType LEFT JOIN " + tablePhoneType + " z2 ON i.PhoneType2 = z2.PhoneType LEFT JOIN " + tablePhoneType + " z3 ON i.PhoneType3 = z3.PhoneType LEFT JOIN " + tablePhoneType + " z4 ON i.PhoneType4 = z4.PhoneType LEFT JOIN " + tablePhoneType + " z5 ON i.PhoneType5 = z5.PhoneType LEFT JOIN " + tablePhoneType + " z6 ON i.PhoneType6 = z6.PhoneType LEFT JOIN " + tablePhoneType + " z7 ON i.PhoneType7 = z7.PhoneType LEFT JOIN " + tablePhoneType + " z8 ON i.PhoneType8 = z8.PhoneType LEFT JOIN " + tableContactsPhones + " cp1 ON c.FamRefNum = cp1.FamRefNum AND cp1.ID = 1 LEFT JOIN static_phonetypes x1 ON cp1.Type = x1.PhoneType LEFT JOIN " + tableContactsPhones + " cp2 ON c.FamRefNum = cp2.FamRefNum AND cp2.ID = 2 LEFT JOIN static_phonetypes x2 ON cp2.Type = x2.PhoneType LEFT JOIN " + tableContactsPhones + " cp3 ON c.FamRefNum = cp3.FamRefNum AND cp3.ID = 3 LEFT JOIN static_phonetypes x3 ON cp3.Type = x3.PhoneType LEFT JOIN " + tableContactsPhones + " cp4 ON c.FamRefNum = cp4.FamRefNum AND cp4.ID = 4 LEFT JOIN static_phonetypes x4 ON cp4.Type = x4.PhoneType LEFT JOIN " + tableContactsPhones + " cp5 ON c.FamRefNum = cp5.FamRefNum AND cp5.ID = 5 LEFT JOIN static_phonetypes x5 ON cp5.Type = x5.PhoneType LEFT JOIN " + tableContactsPhones + " cp6 ON c.FamRefNum = cp6.FamRefNum AND cp6.ID = 6 LEFT JOIN static_phonetypes x6 ON cp6.Type = x6.PhoneType LEFT JOIN " + tableContactsPhones + " cp7 ON c.FamRefNum = cp7.FamRefNum AND cp7.ID = 7 LEFT JOIN static_phonetypes x7 ON cp7.Type = x7.PhoneType LEFT JOIN " + tableContactsPhones + " cp8 ON c.FamRefNum = cp8.FamRefNum AND cp8.ID = 8 LEFT JOIN static_phonetypes x8 ON cp8.Type = x8.PhoneType WHERE i.AutoSequenceID = " + incoming_id.ToString() + ";");
                // The code reads Rows[0] without a count check, so the submission must join to
                // exactly one existing contact. DBNull values become "" through ToString, which is
                // why an absent value and an empty string compare equal below.
                lbl_contact_name.Text = dt_merge_data.Rows[0]["LastNameOriginal"].ToString() + ", " + dt_merge_data.Rows[0]["FirstNameOriginal"].ToString();
                lbl_contact_address.Text = dt_merge_data.Rows[0]["AddressOriginal"].ToString();
                lbl_contact_address2.Text = dt_merge_data.Rows[0]["CityOriginal"].ToString() + ", " + dt_merge_data.Rows[0]["StateOriginal"].ToString() + "  " + dt_merge_data.Rows[0]["ZipOriginal"].ToString();
                lbl_contact_submission_datetime.Text = dt_merge_data.Rows[0]["DateTime"].ToString();
                // The submission's comment is only a starting point. The reviewer can edit it, and
                // btn_accept_Click stores whatever the box holds.
                txt_note.Text = dt_merge_data.Rows[0]["CommentMerge"].ToString();
                // Set before LoadContactStudents and before the caller runs LoadOldAddresses,
                // since both work from this key.
                hdn_FamRefNum.Value = dt_merge_data.Rows[0]["FamRefNum"].ToString(); ;

                LoadContactStudents(hdn_FamRefNum.Value);

                // ORIGINAL VALUES
                bool anythingnew = false;
                // The title opens the compare pattern used for every field: ordinal,
                // case-sensitive string comparison of the two column texts. For example, stored
                // "Ms." against submitted "MS." counts as a change, so the row is shown and
                // ticked, and anythingnew records that something differs.
                string title_original = dt_merge_data.Rows[0]["TitleOriginal"].ToString();
                string title_merge = dt_merge_data.Rows[0]["TitleMerge"].ToString();
                if (title_original != title_merge) {
                    ph_title.Visible = true;
                    // Pre-ticking means accepting without touching the boxes applies every
                    // difference the submission contains.
                    cb_title.Checked = true;
                    anythingnew = true;
                } else {
                    ph_title.Visible = false;
                    // The box is explicitly unticked when the values match, because checkbox state
                    // survives postbacks and could otherwise carry a tick over from the previous
                    // submission.
                    cb_title.Checked = false;
                }

                // The stored first name shown here is also the one used in the header label above.
                string firstname_original = dt_merge_data.Rows[0]["FirstNameOriginal"].ToString();
                string firstname_merge = dt_merge_data.Rows[0]["FirstNameMerge"].ToString();
                if (firstname_original != firstname_merge)
                {
                    ph_first_name.Visible = true;
                    cb_first_name.Checked = true;
                    anythingnew = true;
                }
                else
                {
                    ph_first_name.Visible = false;
                    cb_first_name.Checked = false;
                }

                // Same pattern for the last name. A changed surname shows in this row, while the
                // list entry and the header keep the stored one until the change is accepted.
                string lastname_original = dt_merge_data.Rows[0]["LastNameOriginal"].ToString();
                string lastname_merge = dt_merge_data.Rows[0]["LastNameMerge"].ToString();
                if (lastname_original != lastname_merge)
                {
                    ph_last_name.Visible = true;
                    cb_last_name.Checked = true;
                    anythingnew = true;
                }
                else
                {
                    ph_last_name.Visible = false;
                    cb_last_name.Checked = false;
                }

                string address_original = dt_merge_data.Rows[0]["AddressOriginal"].ToString();
                string address_merge = dt_merge_data.Rows[0]["AddressMerge"].ToString();
                if (address_original != address_merge)
                {
                    ph_address.Visible = true;
                    cb_address.Checked = true;
                    anythingnew = true;
                }
                else
                {
                    ph_address.Visible = false;
                    cb_address.Checked = false;
                }

                // A NULL stored Address2 and an empty submitted Address2 are both "", so the row
                // stays hidden in that case.
                string address2_original = dt_merge_data.Rows[0]["Address2Original"].ToString();
                string address2_merge = dt_merge_data.Rows[0]["Address2Merge"].ToString();
                if (address2_original != address2_merge)
                {
                    ph_address2.Visible = true;
                    cb_address2.Checked = true;
                    anythingnew = true;
                }
                else
                {
                    ph_address2.Visible = false;
                    cb_address2.Checked = false;
                }

                // The city is compared exactly, with no trimming or case folding.
                string city_original = dt_merge_data.Rows[0]["CityOriginal"].ToString();
                string city_merge = dt_merge_data.Rows[0]["CityMerge"].ToString();
                if (city_original != city_merge)
                {
                    ph_city.Visible = true;
                    cb_city.Checked = true;
                    anythingnew = true;
                }
                else
                {
                    ph_city.Visible = false;
                    cb_city.Checked = false;
                }

                // The comparison is exact here, so "ca" against "CA" counts as a change. The
                // archive check in btn_accept_Click upper-cases both sides instead.
                string state_original = dt_merge_data.Rows[0]["StateOriginal"].ToString();
                string state_merge = dt_merge_data.Rows[0]["StateMerge"].ToString();
                if (state_original != state_merge)
                {
                    ph_state.Visible = true;
                    cb_state.Checked = true;
                    anythingnew = true;
                }
                else
                {
                    ph_state.Visible = false;
                    cb_state.Checked = false;
                }

                // The zip is compared as text, so "02134" and "2134" differ.
                string zip_original = dt_merge_data.Rows[0]["ZipOriginal"].ToString();
                string zip_merge = dt_merge_data.Rows[0]["ZipMerge"].ToString();
                if (zip_original != zip_merge)
                {
                    ph_zip.Visible = true;
                    cb_zip.Checked = true;
                    anythingnew = true;
                }
                else
                {
                    ph_zip.Visible = false;
                    cb_zip.Checked = false;
                }

                // Email rows add a validity step. A changed submitted address is pre-ticked, then
                // unticked and flagged when it is non-empty and Common_thread_safe.CheckEmail
                // rejects it, so by default the stored address is kept.
                string email_original = dt_merge_data.Rows[0]["EmailOriginal"].ToString();
                string email_merge = dt_merge_data.Rows[0]["EmailMerge"].ToString();
                if (email_original != email_merge)
                {
                    ph_email.Visible = true;
                    cb_email.Checked = true;
                    // The warning label and the colour are reset first, because both survive
                    // postbacks and might still show a failure from an earlier submission.
                    lbl_email_Invalid.Visible = false;
                    lbl_email_merge.ForeColor = System.Drawing.Color.Black;
                    anythingnew = true;
                    // An empty submitted email means the submission clears the address. It skips
                    // validation and stays ticked, so accepting writes NULL to that column.
                    if (!string.IsNullOrEmpty(email_merge))
                    {
                        if(Common_thread_safe.CheckEmail(email_merge))
                        {
                            cb_email.Checked = true;
                        }
                        else
                        {
                            // The reviewer can still tick the box to force the rejected address
                            // through; the check only changes the default.
                            lbl_email_merge.ForeColor = System.Drawing.Color.Red;
                            lbl_email_Invalid.Visible = true;
                            cb_email.Checked = false;
                        }
                    }

                }
                else
                {
                    ph_email.Visible = false;
                    cb_email.Checked = false;
                }

                // The second email slot follows the same rules, with its own warning label.
                string email2_original = dt_merge_data.Rows[0]["Email2Original"].ToString();
                string email2_merge = dt_merge_data.Rows[0]["Email2Merge"].ToString();
                if (email2_original != email2_merge)
                {
                    ph_email2.Visible = true;
                    cb_email2.Checked = true;
                    lbl_email2_Invalid.Visible = false;
                    lbl_email2_merge.ForeColor = System.Drawing.Color.Black;
                    anythingnew = true;
                    if (!string.IsNullOrEmpty(email2_merge))
                    {
                        if (Common_thread_safe.CheckEmail(email2_merge))
                        {
                            cb_email2.Checked = true;
                        }
                        else
                        {
                            lbl_email2_merge.ForeColor = System.Drawing.Color.Red;
                            lbl_email2_Invalid.Visible = true;
                            cb_email2.Checked = false;
                        }
                    }
                }
                else
                {
                    ph_email2.Visible = false;
                    cb_email2.Checked = false;
                }

                // Third email slot, with the same compare-then-validate flow.
                string email3_original = dt_merge_data.Rows[0]["Email3Original"].ToString();
                string email3_merge = dt_merge_data.Rows[0]["Email3Merge"].ToString();
                if (email3_original != email3_merge)
                {
                    ph_email3.Visible = true;
                    cb_email3.Checked = true;
                    lbl_email3_Invalid.Visible = false;
                    lbl_email3_merge.ForeColor = System.Drawing.Color.Black;
                    anythingnew = true;
                    if (!string.IsNullOrEmpty(email3_merge))
                    {
                        if (Common_thread_safe.CheckEmail(email3_merge))
                        {
                            cb_email3.Checked = true;
                        }
                        else
                        {
                            lbl_email3_merge.ForeColor = System.Drawing.Color.Red;
                            lbl_email3_Invalid.Visible = true;
                            cb_email3.Checked = false;
                        }
                    }
                }
                else
                {
                    ph_email3.Visible = false;
                    cb_email3.Checked = false;
                }

                // Fourth email slot.
                string email4_original = dt_merge_data.Rows[0]["Email4Original"].ToString();
                string email4_merge = dt_merge_data.Rows[0]["Email4Merge"].ToString();
                if (email4_original != email4_merge)
                {
                    ph_email4.Visible = true;
                    cb_email4.Checked = true;
                    lbl_email4_Invalid.Visible = false;
                    lbl_email4_merge.ForeColor = System.Drawing.Color.Black;
                    anythingnew = true;
                    if (!string.IsNullOrEmpty(email4_merge))
                    {
                        if (Common_thread_safe.CheckEmail(email4_merge))
                        {
                            cb_email4.Checked = true;
                        }
                        else
                        {
                            lbl_email4_merge.ForeColor = System.Drawing.Color.Red;
                            lbl_email4_Invalid.Visible = true;
                            cb_email4.Checked = false;
                        }
                    }
                }
                else
                {
                    ph_email4.Visible = false;
                    cb_email4.Checked = false;
                }

                // Fifth email slot.
                string email5_original = dt_merge_data.Rows[0]["Email5Original"].ToString();
                string email5_merge = dt_merge_data.Rows[0]["Email5Merge"].ToString();
                if (email5_original != email5_merge)
                {
                    ph_email5.Visible = true;
                    cb_email5.Checked = true;
                    lbl_email5_Invalid.Visible = false;
                    lbl_email5_merge.ForeColor = System.Drawing.Color.Black;
                    anythingnew = true;
                    if (!string.IsNullOrEmpty(email5_merge))
                    {
                        if (Common_thread_safe.CheckEmail(email5_merge))
                        {
                            cb_email5.Checked = true;
                        }
                        else
                        {
                            lbl_email5_merge.ForeColor = System.Drawing.Color.Red;
                            lbl_email5_Invalid.Visible = true;
                            cb_email5.Checked = false;
                        }
                    }
                }
                else
                {
                    ph_email5.Visible = false;
                    cb_email5.Checked = false;
                }

                // Sixth email slot.
                string email6_original = dt_merge_data.Rows[0]["Email6Original"].ToString();
                string email6_merge = dt_merge_data.Rows[0]["Email6Merge"].ToString();
                if (email6_original != email6_merge)
                {
                    ph_email6.Visible = true;
                    cb_email6.Checked = true;
                    lbl_email6_Invalid.Visible = false;
                    lbl_email6_merge.ForeColor = System.Drawing.Color.Black;
                    anythingnew = true;
                    if (!string.IsNullOrEmpty(email6_merge))
                    {
                        if (Common_thread_safe.CheckEmail(email6_merge))
                        {
                            cb_email6.Checked = true;
                        }
                        else
                        {
                            lbl_email6_merge.ForeColor = System.Drawing.Color.Red;
                            lbl_email6_Invalid.Visible = true;
                            cb_email6.Checked = false;
                        }
                    }
                }
                else
                {
                    ph_email6.Visible = false;
                    cb_email6.Checked = false;
                }

                // Seventh email slot.
                string email7_original = dt_merge_data.Rows[0]["Email7Original"].ToString();
                string email7_merge = dt_merge_data.Rows[0]["Email7Merge"].ToString();
                if (email7_original != email7_merge)
                {
                    ph_email7.Visible = true;
                    cb_email7.Checked = true;
                    lbl_email7_Invalid.Visible = false;
                    lbl_email7_merge.ForeColor = System.Drawing.Color.Black;
                    anythingnew = true;
                    if (!string.IsNullOrEmpty(email7_merge))
                    {
                        if (Common_thread_safe.CheckEmail(email7_merge))
                        {
                            cb_email7.Checked = true;
                        }
                        else
                        {
                            lbl_email7_merge.ForeColor = System.Drawing.Color.Red;
                            lbl_email7_Invalid.Visible = true;
                            cb_email7.Checked = false;
                        }
                    }
                }
                else
                {
                    ph_email7.Visible = false;
                    cb_email7.Checked = false;
                }

                // Eighth email slot, the last email column on Contacts.
                string email8_original = dt_merge_data.Rows[0]["Email8Original"].ToString();
                string email8_merge = dt_merge_data.Rows[0]["Email8Merge"].ToString();
                if (email8_original != email8_merge)
                {
                    ph_email8.Visible = true;
                    cb_email8.Checked = true;
                    lbl_email8_Invalid.Visible = false;
                    lbl_email8_merge.ForeColor = System.Drawing.Color.Black;
                    anythingnew = true;
                    if (!string.IsNullOrEmpty(email8_merge))
                    {
                        if (Common_thread_safe.CheckEmail(email8_merge))
                        {
                            cb_email8.Checked = true;
                        }
                        else
                        {
                            lbl_email8_merge.ForeColor = System.Drawing.Color.Red;
                            lbl_email8_Invalid.Visible = true;
                            cb_email8.Checked = false;
                        }
                    }
                }
                else
                {
                    ph_email8.Visible = false;
                    cb_email8.Checked = false;
                }

                // Ranks are captured for all eight slots whether or not the slot changed, because
                // btn_accept_Click rebuilds every phone row and needs each one's rank. A slot with
                // no stored row stores "".
                phone_rank_original_1 = dt_merge_data.Rows[0]["PhoneRankOriginal1"].ToString();
                phone_rank_original_2 = dt_merge_data.Rows[0]["PhoneRankOriginal2"].ToString();
                phone_rank_original_3 = dt_merge_data.Rows[0]["PhoneRankOriginal3"].ToString();
                phone_rank_original_4 = dt_merge_data.Rows[0]["PhoneRankOriginal4"].ToString();
                phone_rank_original_5 = dt_merge_data.Rows[0]["PhoneRankOriginal5"].ToString();
                phone_rank_original_6 = dt_merge_data.Rows[0]["PhoneRankOriginal6"].ToString();
                phone_rank_original_7 = dt_merge_data.Rows[0]["PhoneRankOriginal7"].ToString();
                phone_rank_original_8 = dt_merge_data.Rows[0]["PhoneRankOriginal8"].ToString();
                // Stored and submitted numbers are compared as raw text. With no stored phone 1,
                // cp1.Number is NULL and reads as "", so the row appears only if the submission
                // supplies a number.
                string phone1_original = dt_merge_data.Rows[0]["PhoneNumber1Original"].ToString();
                string phone1_merge = dt_merge_data.Rows[0]["PhoneNumber1Merge"].ToString();
                if (phone1_original != phone1_merge) {
                    ph_phone1.Visible = true;
                    cb_phone1.Checked = true;
                    anythingnew = true;
                }
                else {
                    ph_phone1.Visible = false;
                    cb_phone1.Checked = false;
                }

                // Both sides were defaulted to 0 in SQL. A missing stored phone combined with a
                // submitted type 0 therefore looks unchanged, while a submitted type 2 shows "0"
                // against "2".
                string phone_type1_original = dt_merge_data.Rows[0]["PhoneType1Original"].ToString();
                string phone_type1_merge = dt_merge_data.Rows[0]["PhoneType1Merge"].ToString();
                if (phone_type1_original != phone_type1_merge) {
                    ph_phone_type1.Visible = true;
                    cb_phone_type1.Checked = true;
                    anythingnew = true;
                }
                else {
                    ph_phone_type1.Visible = false;
                    cb_phone_type1.Checked = false;
                }

                // The description gets no IFNULL, so NULL and empty match, but a space-only
                // description differs from an empty one.
                string phone_description1_original = dt_merge_data.Rows[0]["PhoneDescription1Original"].ToString();
                string phone_description1_merge = dt_merge_data.Rows[0]["PhoneDescription1Merge"].ToString();
                if (phone_description1_original != phone_description1_merge) {
                    ph_phone_description1.Visible = true;
                    cb_phone_description1.Checked = true;
                    anythingnew = true;
                }
                else {
                    ph_phone_description1.Visible = false;
                    cb_phone_description1.Checked = false;
                }

                // The stored flag was defaulted to 0 and the submitted one was not. The two are
                // compared by their string forms as returned from the database.
                string IsSMS1_original = dt_merge_data.Rows[0]["Phone_IsSMSOriginal_1"].ToString();
                string IsSMS1_merge = dt_merge_data.Rows[0]["IsSMS1Merge"].ToString();
                if (IsSMS1_original != IsSMS1_merge)
                {
                    ph_IsSMS1.Visible = true;
                    cb_IsSMS1.Checked = true;
                    anythingnew = true;
                }
                else {
                    ph_IsSMS1.Visible = false;
                    cb_IsSMS1.Checked = false;
                }

                // The emergency flag uses the same string comparison.
                string IsEmergency1_original = dt_merge_data.Rows[0]["Phone_IsEmergencyOriginal_1"].ToString();
                string IsEmergency1_merge = dt_merge_data.Rows[0]["IsEmergency1Merge"].ToString();
                if (IsEmergency1_original != IsEmergency1_merge) {
                    ph_IsEmergency1.Visible = true;
                    cb_IsEmergency1.Checked = true;
                    anythingnew = true;
                }
                else {
                    ph_IsEmergency1.Visible = false;
                    cb_IsEmergency1.Checked = false;
                }

                // The student-related flag. The row's controls are named IsStudentRelated, while
                // the labels filled later are named Student_Related.
                string IsStudentRel1_original = dt_merge_data.Rows[0]["Phone_IsStudentRelatedOriginal_1"].ToString();
                string IsStudentRel1_merge = dt_merge_data.Rows[0]["IsStudentRelated1Merge"].ToString();
                if (IsStudentRel1_original != IsStudentRel1_merge) {
                    ph_IsStudentRelated1.Visible = true;
                    cb_IsStudentRelated1.Checked = true;
                    anythingnew = true;
                }
                else {
                    ph_IsStudentRelated1.Visible = false;
                    cb_IsStudentRelated1.Checked = false;
                }

                // The general-info flag, the last of slot 1's seven rows.
                string IsGenInfo1_original = dt_merge_data.Rows[0]["Phone_IsGeneralInfoOriginal_1"].ToString();
                string IsGenInfo1_merge = dt_merge_data.Rows[0]["IsGeneralInfo1Merge"].ToString();
                if (IsGenInfo1_original != IsGenInfo1_merge) {
                    ph_IsGeneralInfo1.Visible = true;
                    cb_IsGeneralInfo1.Checked = true;
                    anythingnew = true;
                }
                else {
                    ph_IsGeneralInfo1.Visible = false;
                    cb_IsGeneralInfo1.Checked = false;
                }

                // Slot 2 repeats the seven comparisons against cp2 and the submission's "2"
                // columns.
                string phone2_original = dt_merge_data.Rows[0]["PhoneNumber2Original"].ToString();
                string phone2_merge = dt_merge_data.Rows[0]["PhoneNumber2Merge"].ToString();
                if (phone2_original != phone2_merge) {
                    ph_phone2.Visible = true;
                    cb_phone2.Checked = true;
                    anythingnew = true;
                }
                else {
                    ph_phone2.Visible = false;
                    cb_phone2.Checked = false;
                }

                // Slot 2 type: both codes default to 0 when absent.
                string phone_type2_original = dt_merge_data.Rows[0]["PhoneType2Original"].ToString();
                string phone_type2_merge = dt_merge_data.Rows[0]["PhoneType2Merge"].ToString();
                if (phone_type2_original != phone_type2_merge) {
                    ph_phone_type2.Visible = true;
                    cb_phone_type2.Checked = true;
                    anythingnew = true;
                }
                else {
                    ph_phone_type2.Visible = false;
                    cb_phone_type2.Checked = false;
                }

                // Slot 2 description.
                string phone_description2_original = dt_merge_data.Rows[0]["PhoneDescription2Original"].ToString();
                string phone_description2_merge = dt_merge_data.Rows[0]["PhoneDescription2Merge"].ToString();
                if (phone_description2_original != phone_description2_merge) {
                    ph_phone_description2.Visible = true;
                    cb_phone_description2.Checked = true;
                    anythingnew = true;
                }
                else {
                    ph_phone_description2.Visible = false;
                    cb_phone_description2.Checked = false;
                }

                // Slot 2 SMS flag.
                string IsSMS2_original = dt_merge_data.Rows[0]["Phone_IsSMSOriginal_2"].ToString();
                string IsSMS2_merge = dt_merge_data.Rows[0]["IsSMS2Merge"].ToString();
                if (IsSMS2_original != IsSMS2_merge) {
                    ph_IsSMS2.Visible = true;
                    cb_IsSMS2.Checked = true;
                    anythingnew = true;
                }
                else {
                    ph_IsSMS2.Visible = false;
                    cb_IsSMS2.Checked = false;
                }

                // Slot 2 emergency flag.
                string IsEmergency2_original = dt_merge_data.Rows[0]["Phone_IsEmergencyOriginal_2"].ToString();
                string IsEmergency2_merge = dt_merge_data.Rows[0]["IsEmergency2Merge"].ToString();
                if (IsEmergency2_original != IsEmergency2_merge) {
                    ph_IsEmergency2.Visible = true;
                    cb_IsEmergency2.Checked = true;
                    anythingnew = true;
                }
                else {
                    ph_IsEmergency2.Visible = false;
                    cb_IsEmergency2.Checked = false;
                }

                // Slot 2 student-related flag.
                string IsStudentRel2_original = dt_merge_data.Rows[0]["Phone_IsStudentRelatedOriginal_2"].ToString();
                string IsStudentRel2_merge = dt_merge_data.Rows[0]["IsStudentRelated2Merge"].ToString();
                if (IsStudentRel2_original != IsStudentRel2_merge) {
                    ph_IsStudentRelated2.Visible = true;
                    cb_IsStudentRelated2.Checked = true;
                    anythingnew = true;
                }
                else {
                    ph_IsStudentRelated2.Visible = false;
                    cb_IsStudentRelated2.Checked = false;
                }

                // Slot 2 general-info flag.
                string IsGenInfo2_original = dt_merge_data.Rows[0]["Phone_IsGeneralInfoOriginal_2"].ToString();
                string IsGenInfo2_merge = dt_merge_data.Rows[0]["IsGeneralInfo2Merge"].ToString();
                if (IsGenInfo2_original != IsGenInfo2_merge) {
                    ph_IsGeneralInfo2.Visible = true;
                    cb_IsGeneralInfo2.Checked = true;
                    anythingnew = true;
                }
                else {
                    ph_IsGeneralInfo2.Visible = false;
                    cb_IsGeneralInfo2.Checked = false;
                }



                // Slot 3 against cp3 and the submission's "3" columns.
                string phone3_original = dt_merge_data.Rows[0]["PhoneNumber3Original"].ToString();
                string phone3_merge = dt_merge_data.Rows[0]["PhoneNumber3Merge"].ToString();
                if (phone3_original != phone3_merge) {
                    ph_phone3.Visible = true;
                    cb_phone3.Checked = true;
                    anythingnew = true;
                }
                else {
                    ph_phone3.Visible = false;
                    cb_phone3.Checked = false;
                }

                // Slot 3 type code.
                string phone_type3_original = dt_merge_data.Rows[0]["PhoneType3Original"].ToString();
                string phone_type3_merge = dt_merge_data.Rows[0]["PhoneType3Merge"].ToString();
                if (phone_type3_original != phone_type3_merge) {
                    ph_phone_type3.Visible = true;
                    cb_phone_type3.Checked = true;
                    anythingnew = true;
                }
                else {
                    ph_phone_type3.Visible = false;
                    cb_phone_type3.Checked = false;
                }

                // Slot 3 description.
                string phone_description3_original = dt_merge_data.Rows[0]["PhoneDescription3Original"].ToString();
                string phone_description3_merge = dt_merge_data.Rows[0]["PhoneDescription3Merge"].ToString();
                if (phone_description3_original != phone_description3_merge) {
                    ph_phone_description3.Visible = true;
                    cb_phone_description3.Checked = true;
                    anythingnew = true;
                }
                else {
                    ph_phone_description3.Visible = false;
                    cb_phone_description3.Checked = false;
                }

                // Slot 3 SMS flag.
                string IsSMS3_original = dt_merge_data.Rows[0]["Phone_IsSMSOriginal_3"].ToString();
                string IsSMS3_merge = dt_merge_data.Rows[0]["IsSMS3Merge"].ToString();
                if (IsSMS3_original != IsSMS3_merge) {
                    ph_IsSMS3.Visible = true;
                    cb_IsSMS3.Checked = true;
                    anythingnew = true;
                }
                else {
                    ph_IsSMS3.Visible = false;
                    cb_IsSMS3.Checked = false;
                }

                string IsEmergency3_original = dt_merge_data.Rows[0]["Phone_IsEmergencyOriginal_3"].ToString();
                string IsEmergency3_merge = dt_merge_data.Rows[0]["IsEmergency3Merge"].ToString();
                if (IsEmergency3_original != IsEmergency3_merge) {
                    ph_IsEmergency3.Visible = true;
                    cb_IsEmergency3.Checked = true;
                    anythingnew = true;
                }
                else {
                    ph_IsEmergency3.Visible = false;
                    cb_IsEmergency3.Checked = false;
                }

                string IsStudentRel3_original = dt_merge_data.Rows[0]["Phone_IsStudentRelatedOriginal_3"].ToString();
                string IsStudentRel3_merge = dt_merge_data.Rows[0]["IsStudentRelated3Merge"].ToString();
                if (IsStudentRel3_original != IsStudentRel3_merge) {
                    ph_IsStudentRelated3.Visible = true;
                    cb_IsStudentRelated3.Checked = true;
                    anythingnew = true;
                }
                else {
                    ph_IsStudentRelated3.Visible = false;
                    cb_IsStudentRelated3.Checked = false;
                }

                string IsGenInfo3_original = dt_merge_data.Rows[0]["Phone_IsGeneralInfoOriginal_3"].ToString();
                string IsGenInfo3_merge = dt_merge_data.Rows[0]["IsGeneralInfo3Merge"].ToString();
                if (IsGenInfo3_original != IsGenInfo3_merge) {
                    ph_IsGeneralInfo3.Visible = true;
                    cb_IsGeneralInfo3.Checked = true;
                    anythingnew = true;
                }
                else {
                    ph_IsGeneralInfo3.Visible = false;
                    cb_IsGeneralInfo3.Checked = false;
                }

                // Slot 4 against cp4.
                string phone4_original = dt_merge_data.Rows[0]["PhoneNumber4Original"].ToString();
                string phone4_merge = dt_merge_data.Rows[0]["PhoneNumber4Merge"].ToString();
                if (phone4_original != phone4_merge) {
                    ph_phone4.Visible = true;
                    cb_phone4.Checked = true;
                    anythingnew = true;
                }
                else {
                    ph_phone4.Visible = false;
                    cb_phone4.Checked = false;
                }

                // Slot 4 type code.
                string phone_type4_original = dt_merge_data.Rows[0]["PhoneType4Original"].ToString();
                string phone_type4_merge = dt_merge_data.Rows[0]["PhoneType4Merge"].ToString();
                if (phone_type4_original != phone_type4_merge) {
                    ph_phone_type4.Visible = true;
                    cb_phone_type4.Checked = true;
                    anythingnew = true;
                }
                else {
                    ph_phone_type4.Visible = false;
                    cb_phone_type4.Checked = false;
                }

                string phone_description4_original = dt_merge_data.Rows[0]["PhoneDescription4Original"].ToString();
                string phone_description4_merge = dt_merge_data.Rows[0]["PhoneDescription4Merge"].ToString();
                if (phone_description4_original != phone_description4_merge) {
                    ph_phone_description4.Visible = true;
                    cb_phone_description4.Checked = true;
                    anythingnew = true;
                }
                else {
                    ph_phone_description4.Visible = false;
                    cb_phone_description4.Checked = false;
                }

                // Slot 4 SMS flag.
                string IsSMS4_original = dt_merge_data.Rows[0]["Phone_IsSMSOriginal_4"].ToString();
                string IsSMS4_merge = dt_merge_data.Rows[0]["IsSMS4Merge"].ToString();
                if (IsSMS4_original != IsSMS4_merge) {
                    ph_IsSMS4.Visible = true;
                    cb_IsSMS4.Checked = true;
                    anythingnew = true;
                }
                else {
                    ph_IsSMS4.Visible = false;
                    cb_IsSMS4.Checked = false;
                }

                string IsEmergency4_original = dt_merge_data.Rows[0]["Phone_IsEmergencyOriginal_4"].ToString();
                string IsEmergency4_merge = dt_merge_data.Rows[0]["IsEmergency4Merge"].ToString();
                if (IsEmergency4_original != IsEmergency4_merge) {
                    ph_IsEmergency4.Visible = true;
                    cb_IsEmergency4.Checked = true;
                    anythingnew = true;
                }
                else {
                    ph_IsEmergency4.Visible = false;
                    cb_IsEmergency4.Checked = false;
                }

                string IsStudentRel4_original = dt_merge_data.Rows[0]["Phone_IsStudentRelatedOriginal_4"].ToString();
                string IsStudentRel4_merge = dt_merge_data.Rows[0]["IsStudentRelated4Merge"].ToString();
                if (IsStudentRel4_original != IsStudentRel4_merge) {
                    ph_IsStudentRelated4.Visible = true;
                    cb_IsStudentRelated4.Checked = true;
                    anythingnew = true;
                }
                else {
                    ph_IsStudentRelated4.Visible = false;
                    cb_IsStudentRelated4.Checked = false;
                }

                string IsGenInfo4_original = dt_merge_data.Rows[0]["Phone_IsGeneralInfoOriginal_4"].ToString();
                string IsGenInfo4_merge = dt_merge_data.Rows[0]["IsGeneralInfo4Merge"].ToString();
                if (IsGenInfo4_original != IsGenInfo4_merge) {
                    ph_IsGeneralInfo4.Visible = true;
                    cb_IsGeneralInfo4.Checked = true;
                    anythingnew = true;
                }
                else {
                    ph_IsGeneralInfo4.Visible = false;
                    cb_IsGeneralInfo4.Checked = false;
                }

                // Slot 5 against cp5.
                string phone5_original = dt_merge_data.Rows[0]["PhoneNumber5Original"].ToString();
                string phone5_merge = dt_merge_data.Rows[0]["PhoneNumber5Merge"].ToString();
                if (phone5_original != phone5_merge) {
                    ph_phone5.Visible = true;
                    cb_phone5.Checked = true;
                    anythingnew = true;
                }
                else {
                    ph_phone5.Visible = false;
                    cb_phone5.Checked = false;
                }

                // Slot 5 type code.
                string phone_type5_original = dt_merge_data.Rows[0]["PhoneType5Original"].ToString();
                string phone_type5_merge = dt_merge_data.Rows[0]["PhoneType5Merge"].ToString();
                if (phone_type5_original != phone_type5_merge) {
                    ph_phone_type5.Visible = true;
                    cb_phone_type5.Checked = true;
                    anythingnew = true;
                }
                else {
                    ph_phone_type5.Visible = false;
                    cb_phone_type5.Checked = false;
                }

                string phone_description5_original = dt_merge_data.Rows[0]["PhoneDescription5Original"].ToString();
                string phone_description5_merge = dt_merge_data.Rows[0]["PhoneDescription5Merge"].ToString();
                if (phone_description5_original != phone_description5_merge) {
                    ph_phone_description5.Visible = true;
                    cb_phone_description5.Checked = true;
                    anythingnew = true;
                }
                else {
                    ph_phone_description5.Visible = false;
                    cb_phone_description5.Checked = false;
                }

                // Slot 5 SMS flag.
                string IsSMS5_original = dt_merge_data.Rows[0]["Phone_IsSMSOriginal_5"].ToString();
                string IsSMS5_merge = dt_merge_data.Rows[0]["IsSMS5Merge"].ToString();
                if (IsSMS5_original != IsSMS5_merge) {
                    ph_IsSMS5.Visible = true;
                    cb_IsSMS5.Checked = true;
                    anythingnew = true;
                }
                else {
                    ph_IsSMS5.Visible = false;
                    cb_IsSMS5.Checked = false;
                }

                string IsEmergency5_original = dt_merge_data.Rows[0]["Phone_IsEmergencyOriginal_5"].ToString();
                string IsEmergency5_merge = dt_merge_data.Rows[0]["IsEmergency5Merge"].ToString();
                if (IsEmergency5_original != IsEmergency5_merge) {
                    ph_IsEmergency5.Visible = true;
                    cb_IsEmergency5.Checked = true;
                    anythingnew = true;
                }
                else {
                    ph_IsEmergency5.Visible = false;
                    cb_IsEmergency5.Checked = false;
                }

                string IsStudentRel5_original = dt_merge_data.Rows[0]["Phone_IsStudentRelatedOriginal_5"].ToString();
                string IsStudentRel5_merge = dt_merge_data.Rows[0]["IsStudentRelated5Merge"].ToString();
                if (IsStudentRel5_original != IsStudentRel5_merge) {
                    ph_IsStudentRelated5.Visible = true;
                    cb_IsStudentRelated5.Checked = true;
                    anythingnew = true;
                }
                else {
                    ph_IsStudentRelated5.Visible = false;
                    cb_IsStudentRelated5.Checked = false;
                }

                string IsGenInfo5_original = dt_merge_data.Rows[0]["Phone_IsGeneralInfoOriginal_5"].ToString();
                string IsGenInfo5_merge = dt_merge_data.Rows[0]["IsGeneralInfo5Merge"].ToString();
                if (IsGenInfo5_original != IsGenInfo5_merge) {
                    ph_IsGeneralInfo5.Visible = true;
                    cb_IsGeneralInfo5.Checked = true;
                    anythingnew = true;
                }
                else {
                    ph_IsGeneralInfo5.Visible = false;
                    cb_IsGeneralInfo5.Checked = false;
                }

                // Slot 6 against cp6.
                string phone6_original = dt_merge_data.Rows[0]["PhoneNumber6Original"].ToString();
                string phone6_merge = dt_merge_data.Rows[0]["PhoneNumber6Merge"].ToString();
                if (phone6_original != phone6_merge) {
                    ph_phone6.Visible = true;
                    cb_phone6.Checked = true;
                    anythingnew = true;
                }
                else {
                    ph_phone6.Visible = false;
                    cb_phone6.Checked = false;
                }

                // Slot 6 type code.
                string phone_type6_original = dt_merge_data.Rows[0]["PhoneType6Original"].ToString();
                string phone_type6_merge = dt_merge_data.Rows[0]["PhoneType6Merge"].ToString();
                if (phone_type6_original != phone_type6_merge) {
                    ph_phone_type6.Visible = true;
                    cb_phone_type6.Checked = true;
                    anythingnew = true;
                }
                else {
                    ph_phone_type6.Visible = false;
                    cb_phone_type6.Checked = false;
                }

                string phone_description6_original = dt_merge_data.Rows[0]["PhoneDescription6Original"].ToString();
                string phone_description6_merge = dt_merge_data.Rows[0]["PhoneDescription6Merge"].ToString();
                if (phone_description6_original != phone_description6_merge) {
                    ph_phone_description6.Visible = true;
                    cb_phone_description6.Checked = true;
                    anythingnew = true;
                }
                else {
                    ph_phone_description6.Visible = false;
                    cb_phone_description6.Checked = false;
                }

                // Slot 6 SMS flag.
                string IsSMS6_original = dt_merge_data.Rows[0]["Phone_IsSMSOriginal_6"].ToString();
                string IsSMS6_merge = dt_merge_data.Rows[0]["IsSMS6Merge"].ToString();
                if (IsSMS6_original != IsSMS6_merge) {
                    ph_IsSMS6.Visible = true;
                    cb_IsSMS6.Checked = true;
                    anythingnew = true;
                }
                else {
                    ph_IsSMS6.Visible = false;
                    cb_IsSMS6.Checked = false;
                }

                string IsEmergency6_original = dt_merge_data.Rows[0]["Phone_IsEmergencyOriginal_6"].ToString();
                string IsEmergency6_merge = dt_merge_data.Rows[0]["IsEmergency6Merge"].ToString();
                if (IsEmergency6_original != IsEmergency6_merge) {
                    ph_IsEmergency6.Visible = true;
                    cb_IsEmergency6.Checked = true;
                    anythingnew = true;
                }
                else {
                    ph_IsEmergency6.Visible = false;
                    cb_IsEmergency6.Checked = false;
                }

                string IsStudentRel6_original = dt_merge_data.Rows[0]["Phone_IsStudentRelatedOriginal_6"].ToString();
                string IsStudentRel6_merge = dt_merge_data.Rows[0]["IsStudentRelated6Merge"].ToString();
                if (IsStudentRel6_original != IsStudentRel6_merge) {
                    ph_IsStudentRelated6.Visible = true;
                    cb_IsStudentRelated6.Checked = true;
                    anythingnew = true;
                }
                else {
                    ph_IsStudentRelated6.Visible = false;
                    cb_IsStudentRelated6.Checked = false;
                }

                string IsGenInfo6_original = dt_merge_data.Rows[0]["Phone_IsGeneralInfoOriginal_6"].ToString();
                string IsGenInfo6_merge = dt_merge_data.Rows[0]["IsGeneralInfo6Merge"].ToString();
                if (IsGenInfo6_original != IsGenInfo6_merge) {
                    ph_IsGeneralInfo6.Visible = true;
                    cb_IsGeneralInfo6.Checked = true;
                    anythingnew = true;
                }
                else {
                    ph_IsGeneralInfo6.Visible = false;
                    cb_IsGeneralInfo6.Checked = false;
                }

                // Slot 7 against cp7.
                string phone7_original = dt_merge_data.Rows[0]["PhoneNumber7Original"].ToString();
                string phone7_merge = dt_merge_data.Rows[0]["PhoneNumber7Merge"].ToString();
                if (phone7_original != phone7_merge) {
                    ph_phone7.Visible = true;
                    cb_phone7.Checked = true;
                    anythingnew = true;
                }
                else {
                    ph_phone7.Visible = false;
                    cb_phone7.Checked = false;
                }

                // Slot 7 type code.
                string phone_type7_original = dt_merge_data.Rows[0]["PhoneType7Original"].ToString();
                string phone_type7_merge = dt_merge_data.Rows[0]["PhoneType7Merge"].ToString();
                if (phone_type7_original != phone_type7_merge) {
                    ph_phone_type7.Visible = true;
                    cb_phone_type7.Checked = true;
                    anythingnew = true;
                }
                else {
                    ph_phone_type7.Visible = false;
                    cb_phone_type7.Checked = false;
                }

                string phone_description7_original = dt_merge_data.Rows[0]["PhoneDescription7Original"].ToString();
                string phone_description7_merge = dt_merge_data.Rows[0]["PhoneDescription7Merge"].ToString();
                if (phone_description7_original != phone_description7_merge) {
                    ph_phone_description7.Visible = true;
                    cb_phone_description7.Checked = true;
                    anythingnew = true;
                }
                else {
                    ph_phone_description7.Visible = false;
                    cb_phone_description7.Checked = false;
                }

                // Slot 7 SMS flag.
                string IsSMS7_original = dt_merge_data.Rows[0]["Phone_IsSMSOriginal_7"].ToString();
                string IsSMS7_merge = dt_merge_data.Rows[0]["IsSMS7Merge"].ToString();
                if (IsSMS7_original != IsSMS7_merge) {
                    ph_IsSMS7.Visible = true;
                    cb_IsSMS7.Checked = true;
                    anythingnew = true;
                }
                else {
                    ph_IsSMS7.Visible = false;
                    cb_IsSMS7.Checked = false;
                }

                string IsEmergency7_original = dt_merge_data.Rows[0]["Phone_IsEmergencyOriginal_7"].ToString();
                string IsEmergency7_merge = dt_merge_data.Rows[0]["IsEmergency7Merge"].ToString();
                if (IsEmergency7_original != IsEmergency7_merge) {
                    ph_IsEmergency7.Visible = true;
                    cb_IsEmergency7.Checked = true;
                    anythingnew = true;
                }
                else {
                    ph_IsEmergency7.Visible = false;
                    cb_IsEmergency7.Checked = false;
                }

                string IsStudentRel7_original = dt_merge_data.Rows[0]["Phone_IsStudentRelatedOriginal_7"].ToString();
                string IsStudentRel7_merge = dt_merge_data.Rows[0]["IsStudentRelated7Merge"].ToString();
                if (IsStudentRel7_original != IsStudentRel7_merge) {
                    ph_IsStudentRelated7.Visible = true;
                    cb_IsStudentRelated7.Checked = true;
                    anythingnew = true;
                }
                else {
                    ph_IsStudentRelated7.Visible = false;
                    cb_IsStudentRelated7.Checked = false;
                }

                string IsGenInfo7_original = dt_merge_data.Rows[0]["Phone_IsGeneralInfoOriginal_7"].ToString();
                string IsGenInfo7_merge = dt_merge_data.Rows[0]["IsGeneralInfo7Merge"].ToString();
                if (IsGenInfo7_original != IsGenInfo7_merge) {
                    ph_IsGeneralInfo7.Visible = true;
                    cb_IsGeneralInfo7.Checked = true;
                    anythingnew = true;
                }
                else {
                    ph_IsGeneralInfo7.Visible = false;
                    cb_IsGeneralInfo7.Checked = false;
                }



                // Slot 8 against cp8, the last joined phone row.
                string phone8_original = dt_merge_data.Rows[0]["PhoneNumber8Original"].ToString();
                string phone8_merge = dt_merge_data.Rows[0]["PhoneNumber8Merge"].ToString();
                if (phone8_original != phone8_merge) {
                    ph_phone8.Visible = true;
                    cb_phone8.Checked = true;
                    anythingnew = true;
                }
                else {
                    ph_phone8.Visible = false;
                    cb_phone8.Checked = false;
                }

                // Slot 8 type code.
                string phone_type8_original = dt_merge_data.Rows[0]["PhoneType8Original"].ToString();
                string phone_type8_merge = dt_merge_data.Rows[0]["PhoneType8Merge"].ToString();
                if (phone_type8_original != phone_type8_merge) {
                    ph_phone_type8.Visible = true;
                    cb_phone_type8.Checked = true;
                    anythingnew = true;
                }
                else {
                    ph_phone_type8.Visible = false;
                    cb_phone_type8.Checked = false;
                }

                string phone_description8_original = dt_merge_data.Rows[0]["PhoneDescription8Original"].ToString();
                string phone_description8_merge = dt_merge_data.Rows[0]["PhoneDescription8Merge"].ToString();
                if (phone_description8_original != phone_description8_merge) {
                    ph_phone_description8.Visible = true;
                    cb_phone_description8.Checked = true;
                    anythingnew = true;
                }
                else {
                    ph_phone_description8.Visible = false;
                    cb_phone_description8.Checked = false;
                }

                // Slot 8 SMS flag.
                string IsSMS8_original = dt_merge_data.Rows[0]["Phone_IsSMSOriginal_8"].ToString();
                string IsSMS8_merge = dt_merge_data.Rows[0]["IsSMS8Merge"].ToString();
                if (IsSMS8_original != IsSMS8_merge) {
                    ph_IsSMS8.Visible = true;
                    cb_IsSMS8.Checked = true;
                    anythingnew = true;
                }
                else {
                    ph_IsSMS8.Visible = false;
                    cb_IsSMS8.Checked = false;
                }

                string IsEmergency8_original = dt_merge_data.Rows[0]["Phone_IsEmergencyOriginal_8"].ToString();
                string IsEmergency8_merge = dt_merge_data.Rows[0]["IsEmergency8Merge"].ToString();
                if (IsEmergency8_original != IsEmergency8_merge) {
                    ph_IsEmergency8.Visible = true;
                    cb_IsEmergency8.Checked = true;
                    anythingnew = true;
                }
                else {
                    ph_IsEmergency8.Visible = false;
                    cb_IsEmergency8.Checked = false;
                }

                string IsStudentRel8_original = dt_merge_data.Rows[0]["Phone_IsStudentRelatedOriginal_8"].ToString();
                string IsStudentRel8_merge = dt_merge_data.Rows[0]["IsStudentRelated8Merge"].ToString();
                if (IsStudentRel8_original != IsStudentRel8_merge) {
                    ph_IsStudentRelated8.Visible = true;
                    cb_IsStudentRelated8.Checked = true;
                    anythingnew = true;
                }
                else
                {
                    ph_IsStudentRelated8.Visible = false;
                    cb_IsStudentRelated8.Checked = false;
                }

                string IsGenInfo8_original = dt_merge_data.Rows[0]["Phone_IsGeneralInfoOriginal_8"].ToString();
                string IsGenInfo8_merge = dt_merge_data.Rows[0]["IsGeneralInfo8Merge"].ToString();
                if (IsGenInfo8_original != IsGenInfo8_merge) {
                    ph_IsGeneralInfo8.Visible = true;
                    cb_IsGeneralInfo8.Checked = true;
                    anythingnew = true;
                }
                else {
                    ph_IsGeneralInfo8.Visible = false;
                    cb_IsGeneralInfo8.Checked = false;
                }

                // anythingnew is true as soon as any one of the comparisons above found a
                // difference. Only when none did is the notice shown, telling the reviewer that
                // accepting changes no field.
                if (!(anythingnew)) {
                    ph_nochange.Visible = true;
                }
                else {
                    ph_nochange.Visible = false;
                }

                // Load the Labels
                lbl_title_original.Text = title_original;
                // The labels receive the same strings that were compared. What the reviewer sees
                // is therefore exactly what btn_accept_Click will read back and write.
                lbl_title_merge.Text = title_merge;
                lbl_first_name_original.Text = firstname_original;
                lbl_first_name_merge.Text = firstname_merge;
                lbl_last_name_original.Text = lastname_original;
                lbl_last_name_merge.Text = lastname_merge;
                lbl_address_original.Text = address_original;
                lbl_address_merge.Text = address_merge;
                lbl_address2_original.Text = address2_original;
                lbl_address2_merge.Text = address2_merge;
                lbl_city_original.Text = city_original;
                lbl_city_merge.Text = city_merge;
                lbl_state_original.Text = state_original;
                lbl_state_merge.Text = state_merge;
                lbl_zip_original.Text = zip_original;
                lbl_zip_merge.Text = zip_merge;
                lbl_email_original.Text = email_original;
                // The submitted email text is shown even when it failed validation, so the
                // reviewer can judge it in red.
                lbl_email_merge.Text = email_merge;
                lbl_email2_original.Text = email2_original;
                lbl_email2_merge.Text = email2_merge;
                lbl_email3_original.Text = email3_original;
                lbl_email3_merge.Text = email3_merge;
                lbl_email4_original.Text = email4_original;
                lbl_email4_merge.Text = email4_merge;
                lbl_email5_original.Text = email5_original;
                lbl_email5_merge.Text = email5_merge;
                lbl_email6_original.Text = email6_original;
                lbl_email6_merge.Text = email6_merge;
                lbl_email7_original.Text = email7_original;
                lbl_email7_merge.Text = email7_merge;
                lbl_email8_original.Text = email8_original;
                lbl_email8_merge.Text = email8_merge;
                lbl_phone1_original.Text = phone1_original;
                lbl_phone1_merge.Text = phone1_merge;
                // Type descriptions are for display only. btn_accept_Click never reads the _desc
                // labels.
                lbl_phone_type_desc1_original.Text = dt_merge_data.Rows[0]["PhoneTypeDesc1Original"].ToString();
                // The numeric type text, "0" when absent, is the value btn_accept_Click parses
                // with Convert.ToInt32.
                lbl_phone_type1_original.Text = phone_type1_original;
                lbl_phone_type_desc1_merge.Text = dt_merge_data.Rows[0]["PhoneTypeDesc1Merge"].ToString();
                lbl_phone_type1_merge.Text = phone_type1_merge;
                lbl_phone_description1_original.Text = phone_description1_original;
                lbl_phone_description1_merge.Text = phone_description1_merge;
                // The flag is converted to a bool and printed as "True" or "False". For example, a
                // family with no phone 1 has IFNULL(cp1.IsSMS,0) = 0, which shows "False" and is
                // read back as 0 on accept.
                lbl_IsSMS1_original.Text = Convert.ToBoolean(dt_merge_data.Rows[0]["Phone_IsSMSOriginal_1"]).ToString();
                // The submitted flag is converted the same way, so both labels of a pair always
                // use the same text form.
                lbl_IsSMS1_merge.Text = Convert.ToBoolean(dt_merge_data.Rows[0]["IsSMS1Merge"]).ToString();
                lbl_IsEmergency1_original.Text = Convert.ToBoolean(dt_merge_data.Rows[0]["Phone_IsEmergencyOriginal_1"]).ToString();
                lbl_IsEmergency1_merge.Text = Convert.ToBoolean(dt_merge_data.Rows[0]["IsEmergency1Merge"]).ToString();
                lbl_Student_Related1_original.Text = Convert.ToBoolean(dt_merge_data.Rows[0]["Phone_IsStudentRelatedOriginal_1"]).ToString();
                lbl_Student_Related1_merge.Text = Convert.ToBoolean(dt_merge_data.Rows[0]["IsStudentRelated1Merge"]).ToString();
                lbl_IsGeneralInfo1_original.Text = Convert.ToBoolean(dt_merge_data.Rows[0]["Phone_IsGeneralInfoOriginal_1"]).ToString();
                lbl_IsGeneralInfo1_merge.Text = Convert.ToBoolean(dt_merge_data.Rows[0]["IsGeneralInfo1Merge"]).ToString();
                // The slot 2 labels follow, in the same order as slot 1.
                lbl_phone2_original.Text = phone2_original;
                lbl_phone2_merge.Text = phone2_merge;
                lbl_phone_type_desc2_original.Text = dt_merge_data.Rows[0]["PhoneTypeDesc2Original"].ToString();
                lbl_phone_type2_original.Text = phone_type2_original;
                lbl_phone_type_desc2_merge.Text = dt_merge_data.Rows[0]["PhoneTypeDesc2Merge"].ToString();
                lbl_phone_type2_merge.Text = phone_type2_merge;
                lbl_phone_description2_original.Text = phone_description2_original;
                lbl_phone_description2_merge.Text = phone_description2_merge;
                // Slot 2 flags, formatted as "True"/"False" for the round trip through
                // btn_accept_Click.
                lbl_IsSMS2_original.Text = Convert.ToBoolean(dt_merge_data.Rows[0]["Phone_IsSMSOriginal_2"]).ToString();
                lbl_IsSMS2_merge.Text = Convert.ToBoolean(dt_merge_data.Rows[0]["IsSMS2Merge"]).ToString();
                lbl_IsEmergency2_original.Text = Convert.ToBoolean(dt_merge_data.Rows[0]["Phone_IsEmergencyOriginal_2"]).ToString();
                lbl_IsEmergency2_merge.Text = Convert.ToBoolean(dt_merge_data.Rows[0]["IsEmergency2Merge"]).ToString();
                lbl_Student_Related2_original.Text = Convert.ToBoolean(dt_merge_data.Rows[0]["Phone_IsStudentRelatedOriginal_2"]).ToString();
                lbl_Student_Related2_merge.Text = Convert.ToBoolean(dt_merge_data.Rows[0]["IsStudentRelated2Merge"]).ToString();
                lbl_IsGeneralInfo2_original.Text = Convert.ToBoolean(dt_merge_data.Rows[0]["Phone_IsGeneralInfoOriginal_2"]).ToString();
                lbl_IsGeneralInfo2_merge.Text = Convert.ToBoolean(dt_merge_data.Rows[0]["IsGeneralInfo2Merge"]).ToString();
                // Slot 3 labels.
                lbl_phone3_original.Text = phone3_original;
                lbl_phone3_merge.Text = phone3_merge;
                lbl_phone_type_desc3_original.Text = dt_merge_data.Rows[0]["PhoneTypeDesc3Original"].ToString();
                lbl_phone_type3_original.Text = phone_type3_original;
                lbl_phone_type_desc3_merge.Text = dt_merge_data.Rows[0]["PhoneTypeDesc3Merge"].ToString();
                lbl_phone_type3_merge.Text = phone_type3_merge;
                lbl_phone_description3_original.Text = phone_description3_original;
                lbl_phone_description3_merge.Text = phone_description3_merge;
                // Slot 3 flags.
                lbl_IsSMS3_original.Text = Convert.ToBoolean(dt_merge_data.Rows[0]["Phone_IsSMSOriginal_3"]).ToString();
                lbl_IsSMS3_merge.Text = Convert.ToBoolean(dt_merge_data.Rows[0]["IsSMS3Merge"]).ToString();
                lbl_IsEmergency3_original.Text = Convert.ToBoolean(dt_merge_data.Rows[0]["Phone_IsEmergencyOriginal_3"]).ToString();
                lbl_IsEmergency3_merge.Text = Convert.ToBoolean(dt_merge_data.Rows[0]["IsEmergency3Merge"]).ToString();
                lbl_Student_Related3_original.Text = Convert.ToBoolean(dt_merge_data.Rows[0]["Phone_IsStudentRelatedOriginal_3"]).ToString();
                lbl_Student_Related3_merge.Text = Convert.ToBoolean(dt_merge_data.Rows[0]["IsStudentRelated3Merge"]).ToString();
                lbl_IsGeneralInfo3_original.Text = Convert.ToBoolean(dt_merge_data.Rows[0]["Phone_IsGeneralInfoOriginal_3"]).ToString();
                lbl_IsGeneralInfo3_merge.Text = Convert.ToBoolean(dt_merge_data.Rows[0]["IsGeneralInfo3Merge"]).ToString();
                // Slot 4 labels.
                lbl_phone4_original.Text = phone4_original;
                lbl_phone4_merge.Text = phone4_merge;
                lbl_phone_type_desc4_original.Text = dt_merge_data.Rows[0]["PhoneTypeDesc4Original"].ToString();
                lbl_phone_type4_original.Text = phone_type4_original;
                lbl_phone_type_desc4_merge.Text = dt_merge_data.Rows[0]["PhoneTypeDesc4Merge"].ToString();
                lbl_phone_type4_merge.Text = phone_type4_merge;
                lbl_phone_description4_original.Text = phone_description4_original;
                lbl_phone_description4_merge.Text = phone_description4_merge;
                // Slot 4 flags.
                lbl_IsSMS4_original.Text = Convert.ToBoolean(dt_merge_data.Rows[0]["Phone_IsSMSOriginal_4"]).ToString();
                lbl_IsSMS4_merge.Text = Convert.ToBoolean(dt_merge_data.Rows[0]["IsSMS4Merge"]).ToString();
                lbl_IsEmergency4_original.Text = Convert.ToBoolean(dt_merge_data.Rows[0]["Phone_IsEmergencyOriginal_4"]).ToString();
                lbl_IsEmergency4_merge.Text = Convert.ToBoolean(dt_merge_data.Rows[0]["IsEmergency4Merge"]).ToString();
                lbl_Student_Related4_original.Text = Convert.ToBoolean(dt_merge_data.Rows[0]["Phone_IsStudentRelatedOriginal_4"]).ToString();
                lbl_Student_Related4_merge.Text = Convert.ToBoolean(dt_merge_data.Rows[0]["IsStudentRelated4Merge"]).ToString();
                lbl_IsGeneralInfo4_original.Text = Convert.ToBoolean(dt_merge_data.Rows[0]["Phone_IsGeneralInfoOriginal_4"]).ToString();
                lbl_IsGeneralInfo4_merge.Text = Convert.ToBoolean(dt_merge_data.Rows[0]["IsGeneralInfo4Merge"]).ToString();
                // Slot 5 labels.
                lbl_phone5_original.Text = phone5_original;
                lbl_phone5_merge.Text = phone5_merge;
                lbl_phone_type_desc5_original.Text = dt_merge_data.Rows[0]["PhoneTypeDesc5Original"].ToString();
                lbl_phone_type5_original.Text = phone_type5_original;
                lbl_phone_type_desc5_merge.Text = dt_merge_data.Rows[0]["PhoneTypeDesc5Merge"].ToString();
                lbl_phone_type5_merge.Text = phone_type5_merge;
                lbl_phone_description5_original.Text = phone_description5_original;
                lbl_phone_description5_merge.Text = phone_description5_merge;
                // Slot 5 flags.
                lbl_IsSMS5_original.Text = Convert.ToBoolean(dt_merge_data.Rows[0]["Phone_IsSMSOriginal_5"]).ToString();
                lbl_IsSMS5_merge.Text = Convert.ToBoolean(dt_merge_data.Rows[0]["IsSMS5Merge"]).ToString();
                lbl_IsEmergency5_original.Text = Convert.ToBoolean(dt_merge_data.Rows[0]["Phone_IsEmergencyOriginal_5"]).ToString();
                lbl_IsEmergency5_merge.Text = Convert.ToBoolean(dt_merge_data.Rows[0]["IsEmergency5Merge"]).ToString();
                lbl_Student_Related5_original.Text = Convert.ToBoolean(dt_merge_data.Rows[0]["Phone_IsStudentRelatedOriginal_5"]).ToString();
                lbl_Student_Related5_merge.Text = Convert.ToBoolean(dt_merge_data.Rows[0]["IsStudentRelated5Merge"]).ToString();
                lbl_IsGeneralInfo5_original.Text = Convert.ToBoolean(dt_merge_data.Rows[0]["Phone_IsGeneralInfoOriginal_5"]).ToString();
                lbl_IsGeneralInfo5_merge.Text = Convert.ToBoolean(dt_merge_data.Rows[0]["IsGeneralInfo5Merge"]).ToString();
                // Slot 6 labels.
                lbl_phone6_original.Text = phone6_original;
                lbl_phone6_merge.Text = phone6_merge;
                lbl_phone_type_desc6_original.Text = dt_merge_data.Rows[0]["PhoneTypeDesc6Original"].ToString();
                lbl_phone_type6_original.Text = phone_type6_original;
                lbl_phone_type_desc6_merge.Text = dt_merge_data.Rows[0]["PhoneTypeDesc6Merge"].ToString();
                lbl_phone_type6_merge.Text = phone_type6_merge;
                lbl_phone_description6_original.Text = phone_description6_original;
                lbl_phone_description6_merge.Text = phone_description6_merge;
                // Slot 6 flags.
                lbl_IsSMS6_original.Text = Convert.ToBoolean(dt_merge_data.Rows[0]["Phone_IsSMSOriginal_6"]).ToString();
                lbl_IsSMS6_merge.Text = Convert.ToBoolean(dt_merge_data.Rows[0]["IsSMS6Merge"]).ToString();
                lbl_IsEmergency6_original.Text = Convert.ToBoolean(dt_merge_data.Rows[0]["Phone_IsEmergencyOriginal_6"]).ToString();
                lbl_IsEmergency6_merge.Text = Convert.ToBoolean(dt_merge_data.Rows[0]["IsEmergency6Merge"]).ToString();
                lbl_Student_Related6_original.Text = Convert.ToBoolean(dt_merge_data.Rows[0]["Phone_IsStudentRelatedOriginal_6"]).ToString();
                lbl_Student_Related6_merge.Text = Convert.ToBoolean(dt_merge_data.Rows[0]["IsStudentRelated6Merge"]).ToString();
                lbl_IsGeneralInfo6_original.Text = Convert.ToBoolean(dt_merge_data.Rows[0]["Phone_IsGeneralInfoOriginal_6"]).ToString();
                lbl_IsGeneralInfo6_merge.Text = Convert.ToBoolean(dt_merge_data.Rows[0]["IsGeneralInfo6Merge"]).ToString();
                // Slot 7 labels.
                lbl_phone7_original.Text = phone7_original;
                lbl_phone7_merge.Text = phone7_merge;
                lbl_phone_type_desc7_original.Text = dt_merge_data.Rows[0]["PhoneTypeDesc7Original"].ToString();
                lbl_phone_type7_original.Text = phone_type7_original;
                lbl_phone_type_desc7_merge.Text = dt_merge_data.Rows[0]["PhoneTypeDesc7Merge"].ToString();
                lbl_phone_type7_merge.Text = phone_type7_merge;
                lbl_phone_description7_original.Text = phone_description7_original;
                lbl_phone_description7_merge.Text = phone_description7_merge;
                // Slot 7 flags.
                lbl_IsSMS7_original.Text = Convert.ToBoolean(dt_merge_data.Rows[0]["Phone_IsSMSOriginal_7"]).ToString();
                lbl_IsSMS7_merge.Text = Convert.ToBoolean(dt_merge_data.Rows[0]["IsSMS7Merge"]).ToString();
                lbl_IsEmergency7_original.Text = Convert.ToBoolean(dt_merge_data.Rows[0]["Phone_IsEmergencyOriginal_7"]).ToString();
                lbl_IsEmergency7_merge.Text = Convert.ToBoolean(dt_merge_data.Rows[0]["IsEmergency7Merge"]).ToString();
                lbl_Student_Related7_original.Text = Convert.ToBoolean(dt_merge_data.Rows[0]["Phone_IsStudentRelatedOriginal_7"]).ToString();
                lbl_Student_Related7_merge.Text = Convert.ToBoolean(dt_merge_data.Rows[0]["IsStudentRelated7Merge"]).ToString();
                lbl_IsGeneralInfo7_original.Text = Convert.ToBoolean(dt_merge_data.Rows[0]["Phone_IsGeneralInfoOriginal_7"]).ToString();
                lbl_IsGeneralInfo7_merge.Text = Convert.ToBoolean(dt_merge_data.Rows[0]["IsGeneralInfo7Merge"]).ToString();
                // Slot 8 labels, the last group the accept handler reads.
                lbl_phone8_original.Text = phone8_original;
                lbl_phone8_merge.Text = phone8_merge;
                lbl_phone_type_desc8_original.Text = dt_merge_data.Rows[0]["PhoneTypeDesc8Original"].ToString();
                lbl_phone_type8_original.Text = phone_type8_original;
                lbl_phone_type_desc8_merge.Text = dt_merge_data.Rows[0]["PhoneTypeDesc8Merge"].ToString();
                lbl_phone_type8_merge.Text = phone_type8_merge;
                lbl_phone_description8_original.Text = phone_description8_original;
                lbl_phone_description8_merge.Text = phone_description8_merge;
                // Slot 8 flags.
                lbl_IsSMS8_original.Text = Convert.ToBoolean(dt_merge_data.Rows[0]["Phone_IsSMSOriginal_8"]).ToString();
                lbl_IsSMS8_merge.Text = Convert.ToBoolean(dt_merge_data.Rows[0]["IsSMS8Merge"]).ToString();
                lbl_IsEmergency8_original.Text = Convert.ToBoolean(dt_merge_data.Rows[0]["Phone_IsEmergencyOriginal_8"]).ToString();
                lbl_IsEmergency8_merge.Text = Convert.ToBoolean(dt_merge_data.Rows[0]["IsEmergency8Merge"]).ToString();
                lbl_Student_Related8_original.Text = Convert.ToBoolean(dt_merge_data.Rows[0]["Phone_IsStudentRelatedOriginal_8"]).ToString();
                lbl_Student_Related8_merge.Text = Convert.ToBoolean(dt_merge_data.Rows[0]["IsStudentRelated8Merge"]).ToString();
                lbl_IsGeneralInfo8_original.Text = Convert.ToBoolean(dt_merge_data.Rows[0]["Phone_IsGeneralInfoOriginal_8"]).ToString();
                lbl_IsGeneralInfo8_merge.Text = Convert.ToBoolean(dt_merge_data.Rows[0]["IsGeneralInfo8Merge"]).ToString();

            }
            else {
                // With nothing selected, the detail area is cleared and the buttons are disabled.
                // This is also how the page settles after the last submission is accepted or
                // rejected.
                Reset();
            }
            // Runs on both branches, so a partial postback always re-renders the detail area.
            update_panel_main.Update();
        }
        
        /// <summary>
        /// Lists every pending submission that has a matching contact, oldest DateTime first, and
        /// sets the pending count. It must run before LoadContactInfo, because that method reads
        /// the selection made here.
        /// </summary>
        protected void LoadContactSubmissions() {

            string tableContacts = "Contacts";
            string tableMergeIncomingContactSubmission = "IncomingContactSubmissions";

            // CONCAT with IFNULL keeps the display text non-NULL. A contact with no first name
            // therefore shows as "Doe, " rather than an empty entry.
            DataTable dt_lbox_data = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT i.AutoSequenceID , i.FamRefNum , CONCAT(IFNULL(c.LastName,''), ', ', IFNULL(c.FirstName,'')) AS ContactNameOriginal FROM " + tableMergeIncomingContactSubmission + " i JOIN " + tableContacts + " c ON i.FamRefNum = c.FamRefNum ORDER BY i.DateTime;");
            // When at least one row exists, the first entry is selected and the three action
            // buttons are enabled. With no rows nothing is changed here, and the Reset branch of
            // LoadContactInfo disables the buttons.
            if (dt_lbox_data.Rows.Count > 0) {
                lbox_contacts.SelectedIndex = 0;
                btn_accept.Enabled = true;
                btn_reject.Enabled = true;
                btn_print.Enabled = true;
            }

            // Text and value fields must be set before DataBind. The value column AutoSequenceID
            // is the key the handlers later parse.
            lbox_contacts.DataTextField = "ContactNameOriginal";
            lbox_contacts.DataValueField = "AutoSequenceID";
            lbox_contacts.DataSource = dt_lbox_data;
            lbox_contacts.DataBind();

            // The count is the number of joined rows, so it matches the list length exactly.
            lbl_pending_files_number.Text = dt_lbox_data.Rows.Count.ToString();
            update_panel_main.Update();
        }
        
        /// <summary>
        /// Discards the selected submission without touching the contact, the phones or the
        /// archive.
        /// </summary>
        protected void btn_reject_Click(object sender, System.EventArgs e) {

            string tableMergeIncomingContactSubmission = "IncomingContactSubmissions";
            // The button is disabled when the list is empty, so a selected value is expected here;
            // an empty one would not parse.
            int incoming_id = Convert.ToInt32(lbox_contacts.SelectedValue);

            // Only the submission row is deleted. Nothing is written to OldAddresses, because no
            // stored data changes.
            TelmeLio.DataAccess.RunNonQueryTransaction("DELETE FROM " + tableMergeIncomingContactSubmission + " WHERE AutoSequenceID = " + incoming_id.ToString() + ";");

            // Reloading in this order moves the selection to the oldest remaining submission,
            // redraws its details and then its archive, or clears everything when none remain.
            LoadContactSubmissions();
            LoadContactInfo();
            LoadOldAddresses();
        }
        
        /// <summary>
        /// Applies the selected submission. It archives the current address if the submitted one
        /// differs, builds every contact column from the ticked/unticked labels, rebuilds all phone
        /// rows, and deletes the submission. Finally it reloads the page state for the next pending
        /// submission.
        /// </summary>
        protected void btn_accept_Click(object sender, System.EventArgs e) {

            // The normal Tables
            string tableContacts = "Contacts";
            // Both table names are reused in the batch SQL at the end of this handler.
            string tableMergeIncomingContactSubmission = "IncomingContactSubmissions";
            // The phone table name is used by both the DELETE and the eight INSERT statements.
            string tableContactsPhones = "ContactsPhones";

            // Other data
            string username = ((CurrentUserSettings)HttpContext.Current.Session["currUserObject"]).UserName;
            // The username comes from the session's currUserObject, which must be a
            // CurrentUserSettings. It is stamped into UpdateUsername on both the archive row and
            // the contact.
            int incoming_id = Convert.ToInt32(lbox_contacts.SelectedValue);
            // The key is taken from the hidden field written by LoadContactInfo, not from the
            // submission row. Contact, phones and archive are therefore all written for the family
            // that was displayed.
            long famRefNum = Convert.ToInt64(hdn_FamRefNum.Value);


            // Insert Into Old Address Before Modification
            string tableOldAddresses = "OldAddresses";
            // The next archive ID is the current number of archive rows for this family. For
            // example, a family with rows 0, 1 and 2 gets ID 3, so IDs count up from 0 for as long
            // as rows are only added.
            int newIDGuardians = DataAccess.RunSqlQuerywithDataTable("SELECT ID FROM " + tableOldAddresses + " WHERE FamRefNum = '" + famRefNum + "';").Rows.Count;
            // Get original data from Contacts
            DataTable dt_Guardians = DataAccess.RunSqlQuerywithDataTable("SELECT FamRefNum, FirstName, LastName, Address, Address2, City, Zip, State FROM " + tableContacts + " WHERE FamRefNum = '" + famRefNum + "';");
            // The current contact is read fresh from Contacts, not from the labels. The archived
            // snapshot is what the database held at accept time.
            string firstname_original = dt_Guardians.Rows[0]["FirstName"].ToString();
            string lastname_original = dt_Guardians.Rows[0]["LastName"].ToString();
            string address_original = dt_Guardians.Rows[0]["Address"].ToString();
            string address2_original = dt_Guardians.Rows[0]["Address2"].ToString();
            string city_original = dt_Guardians.Rows[0]["City"].ToString();
            string state_original = dt_Guardians.Rows[0]["State"].ToString();
            string zip_original = dt_Guardians.Rows[0]["Zip"].ToString();
            // The comparison key is upper-cased, trimmed parts joined by single spaces, with the
            // zip only trimmed. For example, " 12 main st ", "", "springfield", "il", "62701"
            // gives "12 MAIN ST  SPRINGFIELD IL 62701"; the double space comes from the empty
            // Address2, and the stored side is built the same way.
            string address_from_merging = lbl_address_merge.Text.ToUpper().Trim() + " " + lbl_address2_merge.Text.ToUpper().Trim() + " " + lbl_city_merge.Text.ToUpper().Trim() + " " + lbl_state_merge.Text.ToUpper().Trim() + " " + lbl_zip_merge.Text.Trim();
            // The stored side uses the same normalisation. Case or edge-whitespace differences
            // alone therefore do not trigger an archive row, even though LoadContactInfo shows
            // them as changes.
            string address_to_verify = address_original.ToUpper().Trim() + " " + address2_original.ToUpper().Trim() + " " + city_original.ToUpper().Trim() + " " + state_original.ToUpper().Trim() + " " + zip_original.Trim();
            // When both stored address lines are empty there is nothing worth archiving, so the
            // insert is skipped.
            string combine_address_fields = address_original + address2_original;
            // The test uses the submitted labels whether or not the address boxes are ticked. An
            // address change the reviewer declines still archives the current address.
            if (address_from_merging != address_to_verify && !String.IsNullOrEmpty(combine_address_fields))
            {
                // Each archived value passes through Common_thread_safe.StringCleaner before being
                // wrapped in quotes in the INSERT. PageChangedOn records 'Merge Contact
                // Submissions' as the source.
                firstname_original = Common_thread_safe.StringCleaner(firstname_original);
                lastname_original = Common_thread_safe.StringCleaner(lastname_original);
                address_original = Common_thread_safe.StringCleaner(address_original);
                address2_original = Common_thread_safe.StringCleaner(address2_original);
                city_original = Common_thread_safe.StringCleaner(city_original);
                state_original = Common_thread_safe.StringCleaner(state_original);
                zip_original = Common_thread_safe.StringCleaner(zip_original);
                // insert into old addresses
                TelmeLio.DataAccess.RunNonQueryTransaction("INSERT INTO " + tableOldAddresses + "(FamRefNum, FirstName, LastName, Address, Address2, City, State, Zip, UpdateUsername, UpdateDate, PageChangedOn, ID) VALUES('" + famRefNum + "', '" + firstname_original + "', '" + lastname_original + "', '" + address_original +"', '" + address2_original +"', '" + city_original + "', '" + state_original + "', '" + zip_original + "', '" + username + "', NOW(), 'Merge Contact Submissions', '" + newIDGuardians + "');");
            }

            // Begin the modifications

            string modify_title = lbl_title_original.Text;
            // The title opens the field pattern used throughout: take the submitted label if
            // ticked, else the original, then turn the result into a SQL literal.
            string modify_title_merge = lbl_title_merge.Text;
            string modify_title_final = "";
            // The tick decides the value even for hidden rows. Those were unticked by
            // LoadContactInfo, so they write the original back.
            if (cb_title.Checked)
            {
                modify_title_final = modify_title_merge;
            }
            else
            {
                modify_title_final = modify_title;
            }
            // An empty final value becomes the unquoted keyword NULL. Choosing an empty submitted
            // title therefore clears the column rather than storing ''.
            if (modify_title_final != "")
            {
                // A non-empty value is passed through Common_thread_safe.StringCleaner and then
                // wrapped in single quotes to form the literal placed in the UPDATE.
                modify_title_final = "'" + Common_thread_safe.StringCleaner(modify_title_final) + "'";
            }
            else
            {
                modify_title_final = "NULL";
            }

            string modify_firstname = lbl_first_name_original.Text;
            // The first name follows the title pattern. Because the unticked branch writes the
            // label text back, the stored value is the one shown when the submission was loaded,
            // not one read again now.
            string modify_firstname_merge = lbl_first_name_merge.Text;
            string modify_firstname_final = "";
            if (cb_first_name.Checked)
            {
                modify_firstname_final = modify_firstname_merge;
            }
            else
            {
                modify_firstname_final = modify_firstname;
            }
            if (modify_firstname_final != "")
            {
                modify_firstname_final = "'" + Common_thread_safe.StringCleaner(modify_firstname_final) + "'";
            }
            else
            {
                modify_firstname_final = "NULL";
            }

            string modify_lastname = lbl_last_name_original.Text;
            // The last name follows the same pattern. An empty result clears LastName to NULL.
            string modify_lastname_merge = lbl_last_name_merge.Text;
            string modify_lastname_final = "";
            if (cb_last_name.Checked)
            {
                modify_lastname_final = modify_lastname_merge;
            }
            else
            {
                modify_lastname_final = modify_lastname;
            }
            if (modify_lastname_final != "")
            {
                modify_lastname_final = "'" + Common_thread_safe.StringCleaner(modify_lastname_final) + "'";
            }
            else
            {
                modify_lastname_final = "NULL";
            }


            string modify_address = lbl_address_original.Text;
            string modify_address_merge = lbl_address_merge.Text;
            string modify_address_final = "";
            if (cb_address.Checked)
            {
                modify_address_final = modify_address_merge;
            }
            else
            {
                modify_address_final = modify_address;
            }
            if (modify_address_final != "")
            {
                modify_address_final = "'" + Common_thread_safe.StringCleaner(modify_address_final) + "'";
            }
            else
            {
                modify_address_final = "NULL";
            }

            string modify_address2 = lbl_address2_original.Text;
            string modify_address2_merge = lbl_address2_merge.Text;
            string modify_address2_final = "";
            if (cb_address2.Checked)
            {
                modify_address2_final = modify_address2_merge;
            }
            else
            {
                modify_address2_final = modify_address2;
            }
            if (modify_address2_final != "")
            {
                modify_address2_final = "'" + Common_thread_safe.StringCleaner(modify_address2_final) + "'";
            }
            else
            {
                modify_address2_final = "NULL";
            }

            string modify_city = lbl_city_original.Text;
            // City follows the same pattern.
            string modify_city_merge = lbl_city_merge.Text;
            string modify_city_final = "";
            if (cb_city.Checked)
            {
                modify_city_final = modify_city_merge;
            }
            else
            {
                modify_city_final = modify_city;
            }
            if (modify_city_final != "")
            {
                modify_city_final = "'" + Common_thread_safe.StringCleaner(modify_city_final) + "'";
            }
            else
            {
                modify_city_final = "NULL";
            }

            string modify_state = lbl_state_original.Text;
            // State follows the same pattern, with no case change applied, so the submitted casing
            // is stored as is.
            string modify_state_merge = lbl_state_merge.Text;
            string modify_state_final = "";
            if (cb_state.Checked)
            {
                modify_state_final = modify_state_merge;
            }
            else
            {
                modify_state_final = modify_state;
            }
            if (modify_state_final != "")
            {
                modify_state_final = "'" + Common_thread_safe.StringCleaner(modify_state_final) + "'";
            }
            else
            {
                modify_state_final = "NULL";
            }

            string modify_zip = lbl_zip_original.Text;
            // Zip follows the same pattern and is quoted, so leading zeros survive as text.
            string modify_zip_merge = lbl_zip_merge.Text;
            string modify_zip_final = "";
            if (cb_zip.Checked)
            {
                modify_zip_final = modify_zip_merge;
            }
            else
            {
                modify_zip_final = modify_zip;
            }
            if (modify_zip_final != "")
            {
                modify_zip_final = "'" + Common_thread_safe.StringCleaner(modify_zip_final) + "'";
            }
            else
            {
                modify_zip_final = "NULL";
            }

            string modify_email = lbl_email_original.Text;
            // Email slot 1. A submission that failed CheckEmail arrives here unticked unless the
            // reviewer ticked it, so the stored address is kept by default.
            string modify_email_merge = lbl_email_merge.Text;
            string modify_email_final = "";
            if (cb_email.Checked)
            {
                modify_email_final = modify_email_merge;
            }
            else
            {
                modify_email_final = modify_email;
            }
            if (modify_email_final != "")
            {
                modify_email_final = "'" + Common_thread_safe.StringCleaner(modify_email_final) + "'";
            }
            else
            {
                modify_email_final = "NULL";
            }

            string modify_email2 = lbl_email2_original.Text;
            // Email slot 2 follows the same pattern.
            string modify_email2_merge = lbl_email2_merge.Text;
            string modify_email2_final = "";
            if (cb_email2.Checked)
            {
                modify_email2_final = modify_email2_merge;
            }
            else
            {
                modify_email2_final = modify_email2;
            }
            if (modify_email2_final != "")
            {
                modify_email2_final = "'" + Common_thread_safe.StringCleaner(modify_email2_final) + "'";
            }
            else
            {
                modify_email2_final = "NULL";
            }

            string modify_email3 = lbl_email3_original.Text;
            // Email slot 3.
            string modify_email3_merge = lbl_email3_merge.Text;
            string modify_email3_final = "";
            if (cb_email3.Checked)
            {
                modify_email3_final = modify_email3_merge;
            }
            else
            {
                modify_email3_final = modify_email3;
            }
            if (modify_email3_final != "")
            {
                modify_email3_final = "'" + Common_thread_safe.StringCleaner(modify_email3_final) + "'";
            }
            else
            {
                modify_email3_final = "NULL";
            }

            string modify_email4 = lbl_email4_original.Text;
            // Email slot 4.
            string modify_email4_merge = lbl_email4_merge.Text;
            string modify_email4_final = "";
            if (cb_email4.Checked)
            {
                modify_email4_final = modify_email4_merge;
            }
            else
            {
                modify_email4_final = modify_email4;
            }
            if (modify_email4_final != "")
            {
                modify_email4_final = "'" + Common_thread_safe.StringCleaner(modify_email4_final) + "'";
            }
            else
            {
                modify_email4_final = "NULL";
            }

            string modify_email5 = lbl_email5_original.Text;
            // Email slot 5.
            string modify_email5_merge = lbl_email5_merge.Text;
            string modify_email5_final = "";
            if (cb_email5.Checked)
            {
                modify_email5_final = modify_email5_merge;
            }
            else
            {
                modify_email5_final = modify_email5;
            }
            if (modify_email5_final != "")
            {
                modify_email5_final = "'" + Common_thread_safe.StringCleaner(modify_email5_final) + "'";
            }
            else
            {
                modify_email5_final = "NULL";
            }

            string modify_email6 = lbl_email6_original.Text;
            // Email slot 6.
            string modify_email6_merge = lbl_email6_merge.Text;
            string modify_email6_final = "";
            if (cb_email6.Checked)
            {
                modify_email6_final = modify_email6_merge;
            }
            else
            {
                modify_email6_final = modify_email6;
            }
            if (modify_email6_final != "")
            {
                modify_email6_final = "'" + Common_thread_safe.StringCleaner(modify_email6_final) + "'";
            }
            else
            {
                modify_email6_final = "NULL";
            }

            string modify_email7 = lbl_email7_original.Text;
            // Email slot 7.
            string modify_email7_merge = lbl_email7_merge.Text;
            string modify_email7_final = "";
            if (cb_email7.Checked)
            {
                modify_email7_final = modify_email7_merge;
            }
            else
            {
                modify_email7_final = modify_email7;
            }
            if (modify_email7_final != "")
            {
                modify_email7_final = "'" + Common_thread_safe.StringCleaner(modify_email7_final) + "'";
            }
            else
            {
                modify_email7_final = "NULL";
            }

            string modify_email8 = lbl_email8_original.Text;
            // Email slot 8.
            string modify_email8_merge = lbl_email8_merge.Text;
            string modify_email8_final = "";
            if (cb_email8.Checked)
            {
                modify_email8_final = modify_email8_merge;
            }
            else
            {
                modify_email8_final = modify_email8;
            }
            if (modify_email8_final != "")
            {
                modify_email8_final = "'" + Common_thread_safe.StringCleaner(modify_email8_final) + "'";
            }
            else
            {
                modify_email8_final = "NULL";
            }

            // The comment has no original/merge pair. The note box is taken as edited, trimmed,
            // and stored as NULL when blank.
            string modify_comment = txt_note.Text.Trim();
            if (modify_comment != "")
            {
                modify_comment = "'" + Common_thread_safe.StringCleaner(modify_comment) + "'";
            }
            else
            {
                modify_comment = "NULL";
            }


            // For phones the same literal pattern matters twice. Besides feeding the INSERT, a
            // final value of NULL later decides that slot 1 gets no row at all.
            string modify_phone1 = lbl_phone1_original.Text;
            string modify_phone1_merge = lbl_phone1_merge.Text;
            string modify_phone1_final = "";
            if (cb_phone1.Checked)
            {
                modify_phone1_final = modify_phone1_merge;
            }
            else
            {
                modify_phone1_final = modify_phone1;
            }
            if (modify_phone1_final != "")
            {
                modify_phone1_final = "'" + Common_thread_safe.StringCleaner(modify_phone1_final) + "'";
            }
            else
            {
                modify_phone1_final = "NULL";
            }


            // Type codes stay integers and are spliced into the INSERT unquoted. The labels hold
            // numeric text, defaulted to "0" in the query.
            int modify_phone_type1 = Convert.ToInt32(lbl_phone_type1_original.Text);
            int modify_phone_type1_merge = Convert.ToInt32(lbl_phone_type1_merge.Text);
            // The initial 0 never survives, because one of the two branches always overwrites it.
            int modify_phone_type1_final = 0;
            if (cb_phone_type1.Checked)
            {
                modify_phone_type1_final = modify_phone_type1_merge;
            }
            else
            {
                modify_phone_type1_final = modify_phone_type1;
            }

            // The description follows the text pattern, so an empty description is stored as NULL.
            string modify_phone_description1 = lbl_phone_description1_original.Text;
            string modify_phone_description1_merge = lbl_phone_description1_merge.Text;
            string modify_phone_description1_final = "";
            if (cb_phone_description1.Checked)
            {
                modify_phone_description1_final = modify_phone_description1_merge;
            }
            else
            {
                modify_phone_description1_final = modify_phone_description1;
            }
            if (modify_phone_description1_final != "")
            {
                modify_phone_description1_final = "'" + Common_thread_safe.StringCleaner(modify_phone_description1_final) + "'";
            }
            else
            {
                modify_phone_description1_final = "NULL";
            }

            // "True" or "False" from the label goes through Convert.ToBoolean, then
            // Convert.ToInt16, giving 1 or 0, which is later spliced into the INSERT as a bare
            // number.
            int modify_IsSMS1 = Convert.ToInt16(Convert.ToBoolean(lbl_IsSMS1_original.Text));
            int modify_IsSMS1_merge = Convert.ToInt16(Convert.ToBoolean(lbl_IsSMS1_merge.Text));
            // Left unassigned on purpose. Both branches assign it, which satisfies C#'s
            // definite-assignment rule.
            int modify_IsSMS1_final;
            if (cb_IsSMS1.Checked)
            {
                modify_IsSMS1_final = modify_IsSMS1_merge;
            }
            else
            {
                modify_IsSMS1_final = modify_IsSMS1;
            }

            // The emergency flag is converted the same way, to 1 or 0.
            int modify_IsEmergency1 = Convert.ToInt16(Convert.ToBoolean(lbl_IsEmergency1_original.Text));
            int modify_IsEmergency1_merge = Convert.ToInt16(Convert.ToBoolean(lbl_IsEmergency1_merge.Text));
            int modify_IsEmergency1_final;
            if (cb_IsEmergency1.Checked)
            {
                modify_IsEmergency1_final = modify_IsEmergency1_merge;
            }
            else
            {
                modify_IsEmergency1_final = modify_IsEmergency1;
            }

            // The Student_Related labels pair with the cb_IsStudentRelated1 box; keep the two
            // aligned if either is renamed.
            int modify_Student_Related1 = Convert.ToInt16(Convert.ToBoolean(lbl_Student_Related1_original.Text));
            int modify_Student_Related1_merge = Convert.ToInt16(Convert.ToBoolean(lbl_Student_Related1_merge.Text));
            int modify_Student_Related1_final;
            if (cb_IsStudentRelated1.Checked)
            {
                modify_Student_Related1_final = modify_Student_Related1_merge;
            }
            else
            {
                modify_Student_Related1_final = modify_Student_Related1;
            }

            // The general-info flag, the last value of slot 1.
            int modify_IsGeneralInfo1 = Convert.ToInt16(Convert.ToBoolean(lbl_IsGeneralInfo1_original.Text));
            int modify_IsGeneralInfo1_merge = Convert.ToInt16(Convert.ToBoolean(lbl_IsGeneralInfo1_merge.Text));
            int modify_IsGeneralInfo1_final;
            if (cb_IsGeneralInfo1.Checked)
            {
                modify_IsGeneralInfo1_final = modify_IsGeneralInfo1_merge;
            }
            else
            {
                modify_IsGeneralInfo1_final = modify_IsGeneralInfo1;
            }
            

            // Slot 2 repeats the slot 1 pipeline. Its number literal decides whether
            // ContactsPhones ID 2 is re-inserted.
            string modify_phone2 = lbl_phone2_original.Text;
            string modify_phone2_merge = lbl_phone2_merge.Text;
            string modify_phone2_final = "";
            if (cb_phone2.Checked)
            {
                modify_phone2_final = modify_phone2_merge;
            }
            else
            {
                modify_phone2_final = modify_phone2;
            }
            if (modify_phone2_final != "")
            {
                modify_phone2_final = "'" + Common_thread_safe.StringCleaner(modify_phone2_final) + "'";
            }
            else
            {
                modify_phone2_final = "NULL";
            }


            // Slot 2 type code, parsed from numeric label text.
            int modify_phone_type2 = Convert.ToInt32(lbl_phone_type2_original.Text);
            int modify_phone_type2_merge = Convert.ToInt32(lbl_phone_type2_merge.Text);
            int modify_phone_type2_final = 0;
            if (cb_phone_type2.Checked)
            {
                modify_phone_type2_final = modify_phone_type2_merge;
            }
            else
            {
                modify_phone_type2_final = modify_phone_type2;
            }

            // Slot 2 description.
            string modify_phone_description2 = lbl_phone_description2_original.Text;
            string modify_phone_description2_merge = lbl_phone_description2_merge.Text;
            string modify_phone_description2_final = "";
            if (cb_phone_description2.Checked)
            {
                modify_phone_description2_final = modify_phone_description2_merge;
            }
            else
            {
                modify_phone_description2_final = modify_phone_description2;
            }
            if (modify_phone_description2_final != "")
            {
                modify_phone_description2_final = "'" + Common_thread_safe.StringCleaner(modify_phone_description2_final) + "'";
            }
            else
            {
                modify_phone_description2_final = "NULL";
            }

            // Slot 2 flags, converted from "True"/"False" to 1/0.
            int modify_IsSMS2 = Convert.ToInt16(Convert.ToBoolean(lbl_IsSMS2_original.Text));
            int modify_IsSMS2_merge = Convert.ToInt16(Convert.ToBoolean(lbl_IsSMS2_merge.Text));
            int modify_IsSMS2_final;
            if (cb_IsSMS2.Checked)
            {
                modify_IsSMS2_final = modify_IsSMS2_merge;
            }
            else
            {
                modify_IsSMS2_final = modify_IsSMS2;
            }

            int modify_IsEmergency2 = Convert.ToInt16(Convert.ToBoolean(lbl_IsEmergency2_original.Text));
            int modify_IsEmergency2_merge = Convert.ToInt16(Convert.ToBoolean(lbl_IsEmergency2_merge.Text));
            int modify_IsEmergency2_final;
            if (cb_IsEmergency2.Checked)
            {
                modify_IsEmergency2_final = modify_IsEmergency2_merge;
            }
            else
            {
                modify_IsEmergency2_final = modify_IsEmergency2;
            }

            int modify_Student_Related2 = Convert.ToInt16(Convert.ToBoolean(lbl_Student_Related2_original.Text));
            int modify_Student_Related2_merge = Convert.ToInt16(Convert.ToBoolean(lbl_Student_Related2_merge.Text));
            int modify_Student_Related2_final;
            if (cb_IsStudentRelated2.Checked)
            {
                modify_Student_Related2_final = modify_Student_Related2_merge;
            }
            else
            {
                modify_Student_Related2_final = modify_Student_Related2;
            }

            int modify_IsGeneralInfo2 = Convert.ToInt16(Convert.ToBoolean(lbl_IsGeneralInfo2_original.Text));
            int modify_IsGeneralInfo2_merge = Convert.ToInt16(Convert.ToBoolean(lbl_IsGeneralInfo2_merge.Text));
            int modify_IsGeneralInfo2_final;
            if (cb_IsGeneralInfo2.Checked)
            {
                modify_IsGeneralInfo2_final = modify_IsGeneralInfo2_merge;
            }
            else
            {
                modify_IsGeneralInfo2_final = modify_IsGeneralInfo2;
            }


            // Slot 3 number.
            string modify_phone3 = lbl_phone3_original.Text;
            string modify_phone3_merge = lbl_phone3_merge.Text;
            string modify_phone3_final = "";
            if (cb_phone3.Checked)
            {
                modify_phone3_final = modify_phone3_merge;
            }
            else
            {
                modify_phone3_final = modify_phone3;
            }
            if (modify_phone3_final != "")
            {
                modify_phone3_final = "'" + Common_thread_safe.StringCleaner(modify_phone3_final) + "'";
            }
            else
            {
                modify_phone3_final = "NULL";
            }

            // Slot 3 type code.
            int modify_phone_type3 = Convert.ToInt32(lbl_phone_type3_original.Text);
            int modify_phone_type3_merge = Convert.ToInt32(lbl_phone_type3_merge.Text);
            int modify_phone_type3_final = 0;
            if (cb_phone_type3.Checked)
            {
                modify_phone_type3_final = modify_phone_type3_merge;
            }
            else
            {
                modify_phone_type3_final = modify_phone_type3;
            }

            // Slot 3 description.
            string modify_phone_description3 = lbl_phone_description3_original.Text;
            string modify_phone_description3_merge = lbl_phone_description3_merge.Text;
            string modify_phone_description3_final = "";
            if (cb_phone_description3.Checked)
            {
                modify_phone_description3_final = modify_phone_description3_merge;
            }
            else
            {
                modify_phone_description3_final = modify_phone_description3;
            }
            if (modify_phone_description3_final != "")
            {
                modify_phone_description3_final = "'" + Common_thread_safe.StringCleaner(modify_phone_description3_final) + "'";
            }
            else
            {
                modify_phone_description3_final = "NULL";
            }

            // Slot 3 flags.
            int modify_IsSMS3 = Convert.ToInt16(Convert.ToBoolean(lbl_IsSMS3_original.Text));
            int modify_IsSMS3_merge = Convert.ToInt16(Convert.ToBoolean(lbl_IsSMS3_merge.Text));
            int modify_IsSMS3_final;
            if (cb_IsSMS3.Checked)
            {
                modify_IsSMS3_final = modify_IsSMS3_merge;
            }
            else
            {
                modify_IsSMS3_final = modify_IsSMS3;
            }

            int modify_IsEmergency3 = Convert.ToInt16(Convert.ToBoolean(lbl_IsEmergency3_original.Text));
            int modify_IsEmergency3_merge = Convert.ToInt16(Convert.ToBoolean(lbl_IsEmergency3_merge.Text));
            int modify_IsEmergency3_final;
            if (cb_IsEmergency3.Checked)
            {
                modify_IsEmergency3_final = modify_IsEmergency3_merge;
            }
            else
            {
                modify_IsEmergency3_final = modify_IsEmergency3;
            }

            int modify_Student_Related3 = Convert.ToInt16(Convert.ToBoolean(lbl_Student_Related3_original.Text));
            int modify_Student_Related3_merge = Convert.ToInt16(Convert.ToBoolean(lbl_Student_Related3_merge.Text));
            int modify_Student_Related3_final;
            if (cb_IsStudentRelated3.Checked)
            {
                modify_Student_Related3_final = modify_Student_Related3_merge;
            }
            else
            {
                modify_Student_Related3_final = modify_Student_Related3;
            }

            int modify_IsGeneralInfo3 = Convert.ToInt16(Convert.ToBoolean(lbl_IsGeneralInfo3_original.Text));
            int modify_IsGeneralInfo3_merge = Convert.ToInt16(Convert.ToBoolean(lbl_IsGeneralInfo3_merge.Text));
            int modify_IsGeneralInfo3_final;
            if (cb_IsGeneralInfo3.Checked)
            {
                modify_IsGeneralInfo3_final = modify_IsGeneralInfo3_merge;
            }
            else
            {
                modify_IsGeneralInfo3_final = modify_IsGeneralInfo3;
            }


            // Slot 4 number.
            string modify_phone4 = lbl_phone4_original.Text;
            string modify_phone4_merge = lbl_phone4_merge.Text;
            string modify_phone4_final = "";
            if (cb_phone4.Checked)
            {
                modify_phone4_final = modify_phone4_merge;
            }
            else
            {
                modify_phone4_final = modify_phone4;
            }
            if (modify_phone4_final != "")
            {
                modify_phone4_final = "'" + Common_thread_safe.StringCleaner(modify_phone4_final) + "'";
            }
            else
            {
                modify_phone4_final = "NULL";
            }


            // Slot 4 type code.
            int modify_phone_type4 = Convert.ToInt32(lbl_phone_type4_original.Text);
            int modify_phone_type4_merge = Convert.ToInt32(lbl_phone_type4_merge.Text);
            int modify_phone_type4_final = 0;
            if (cb_phone_type4.Checked)
            {
                modify_phone_type4_final = modify_phone_type4_merge;
            }
            else
            {
                modify_phone_type4_final = modify_phone_type4;
            }

            // Slot 4 description.
            string modify_phone_description4 = lbl_phone_description4_original.Text;
            string modify_phone_description4_merge = lbl_phone_description4_merge.Text;
            string modify_phone_description4_final = "";
            if (cb_phone_description4.Checked)
            {
                modify_phone_description4_final = modify_phone_description4_merge;
            }
            else
            {
                modify_phone_description4_final = modify_phone_description4;
            }
            if (modify_phone_description4_final != "")
            {
                modify_phone_description4_final = "'" + Common_thread_safe.StringCleaner(modify_phone_description4_final) + "'";
            }
            else
            {
                modify_phone_description4_final = "NULL";
            }

            // Slot 4 flags.
            int modify_IsSMS4 = Convert.ToInt16(Convert.ToBoolean(lbl_IsSMS4_original.Text));
            int modify_IsSMS4_merge = Convert.ToInt16(Convert.ToBoolean(lbl_IsSMS4_merge.Text));
            int modify_IsSMS4_final;
            if (cb_IsSMS4.Checked)
            {
                modify_IsSMS4_final = modify_IsSMS4_merge;
            }
            else
            {
                modify_IsSMS4_final = modify_IsSMS4;
            }

            int modify_IsEmergency4 = Convert.ToInt16(Convert.ToBoolean(lbl_IsEmergency4_original.Text));
            int modify_IsEmergency4_merge = Convert.ToInt16(Convert.ToBoolean(lbl_IsEmergency4_merge.Text));
            int modify_IsEmergency4_final;
            if (cb_IsEmergency4.Checked)
            {
                modify_IsEmergency4_final = modify_IsEmergency4_merge;
            }
            else
            {
                modify_IsEmergency4_final = modify_IsEmergency4;
            }

            int modify_Student_Related4 = Convert.ToInt16(Convert.ToBoolean(lbl_Student_Related4_original.Text));
            int modify_Student_Related4_merge = Convert.ToInt16(Convert.ToBoolean(lbl_Student_Related4_merge.Text));
            int modify_Student_Related4_final;
            if (cb_IsStudentRelated4.Checked)
            {
                modify_Student_Related4_final = modify_Student_Related4_merge;
            }
            else
            {
                modify_Student_Related4_final = modify_Student_Related4;
            }

            int modify_IsGeneralInfo4 = Convert.ToInt16(Convert.ToBoolean(lbl_IsGeneralInfo4_original.Text));
            int modify_IsGeneralInfo4_merge = Convert.ToInt16(Convert.ToBoolean(lbl_IsGeneralInfo4_merge.Text));
            int modify_IsGeneralInfo4_final;
            if (cb_IsGeneralInfo4.Checked)
            {
                modify_IsGeneralInfo4_final = modify_IsGeneralInfo4_merge;
            }
            else
            {
                modify_IsGeneralInfo4_final = modify_IsGeneralInfo4;
            }


            // Slot 5 number.
            string modify_phone5 = lbl_phone5_original.Text;
            string modify_phone5_merge = lbl_phone5_merge.Text;
            string modify_phone5_final = "";
            if (cb_phone5.Checked)
            {
                modify_phone5_final = modify_phone5_merge;
            }
            else
            {
                modify_phone5_final = modify_phone5;
            }
            if (modify_phone5_final != "")
            {
                modify_phone5_final = "'" + Common_thread_safe.StringCleaner(modify_phone5_final) + "'";
            }
            else
            {
                modify_phone5_final = "NULL";
            }


            // Slot 5 type code.
            int modify_phone_type5 = Convert.ToInt32(lbl_phone_type5_original.Text);
            int modify_phone_type5_merge = Convert.ToInt32(lbl_phone_type5_merge.Text);
            int modify_phone_type5_final = 0;
            if (cb_phone_type5.Checked)
            {
                modify_phone_type5_final = modify_phone_type5_merge;
            }
            else
            {
                modify_phone_type5_final = modify_phone_type5;
            }

            // Slot 5 description.
            string modify_phone_description5 = lbl_phone_description5_original.Text;
            string modify_phone_description5_merge = lbl_phone_description5_merge.Text;
            string modify_phone_description5_final = "";
            if (cb_phone_description5.Checked)
            {
                modify_phone_description5_final = modify_phone_description5_merge;
            }
            else
            {
                modify_phone_description5_final = modify_phone_description5;
            }
            if (modify_phone_description5_final != "")
            {
                modify_phone_description5_final = "'" + Common_thread_safe.StringCleaner(modify_phone_description5_final) + "'";
            }
            else
            {
                modify_phone_description5_final = "NULL";
            }

            // Slot 5 flags.
            int modify_IsSMS5 = Convert.ToInt16(Convert.ToBoolean(lbl_IsSMS5_original.Text));
            int modify_IsSMS5_merge = Convert.ToInt16(Convert.ToBoolean(lbl_IsSMS5_merge.Text));
            int modify_IsSMS5_final;
            if (cb_IsSMS5.Checked)
            {
                modify_IsSMS5_final = modify_IsSMS5_merge;
            }
            else
            {
                modify_IsSMS5_final = modify_IsSMS5;
            }

            int modify_IsEmergency5 = Convert.ToInt16(Convert.ToBoolean(lbl_IsEmergency5_original.Text));
            int modify_IsEmergency5_merge = Convert.ToInt16(Convert.ToBoolean(lbl_IsEmergency5_merge.Text));
            int modify_IsEmergency5_final;
            if (cb_IsEmergency5.Checked)
            {
                modify_IsEmergency5_final = modify_IsEmergency5_merge;
            }
            else
            {
                modify_IsEmergency5_final = modify_IsEmergency5;
            }

            int modify_Student_Related5 = Convert.ToInt16(Convert.ToBoolean(lbl_Student_Related5_original.Text));
            int modify_Student_Related5_merge = Convert.ToInt16(Convert.ToBoolean(lbl_Student_Related5_merge.Text));
            int modify_Student_Related5_final;
            if (cb_IsStudentRelated5.Checked)
            {
                modify_Student_Related5_final = modify_Student_Related5_merge;
            }
            else
            {
                modify_Student_Related5_final = modify_Student_Related5;
            }

            int modify_IsGeneralInfo5 = Convert.ToInt16(Convert.ToBoolean(lbl_IsGeneralInfo5_original.Text));
            int modify_IsGeneralInfo5_merge = Convert.ToInt16(Convert.ToBoolean(lbl_IsGeneralInfo5_merge.Text));
            int modify_IsGeneralInfo5_final;
            if (cb_IsGeneralInfo5.Checked)
            {
                modify_IsGeneralInfo5_final = modify_IsGeneralInfo5_merge;
            }
            else
            {
                modify_IsGeneralInfo5_final = modify_IsGeneralInfo5;
            }


            // Slot 6 number.
            string modify_phone6 = lbl_phone6_original.Text;
            string modify_phone6_merge = lbl_phone6_merge.Text;
            string modify_phone6_final = "";
            if (cb_phone6.Checked)
            {
                modify_phone6_final = modify_phone6_merge;
            }
            else
            {
                modify_phone6_final = modify_phone6;
            }
            if (modify_phone6_final != "")
            {
                modify_phone6_final = "'" + Common_thread_safe.StringCleaner(modify_phone6_final) + "'";
            }
            else
            {
                modify_phone6_final = "NULL";
            }

            // Slot 6 type code.
            int modify_phone_type6 = Convert.ToInt32(lbl_phone_type6_original.Text);
            int modify_phone_type6_merge = Convert.ToInt32(lbl_phone_type6_merge.Text);
            int modify_phone_type6_final = 0;
            if (cb_phone_type6.Checked)
            {
                modify_phone_type6_final = modify_phone_type6_merge;
            }
            else
            {
                modify_phone_type6_final = modify_phone_type6;
            }

            // Slot 6 description.
            string modify_phone_description6 = lbl_phone_description6_original.Text;
            string modify_phone_description6_merge = lbl_phone_description6_merge.Text;
            string modify_phone_description6_final = "";
            if (cb_phone_description6.Checked)
            {
                modify_phone_description6_final = modify_phone_description6_merge;
            }
            else
            {
                modify_phone_description6_final = modify_phone_description6;
            }
            if (modify_phone_description6_final != "")
            {
                modify_phone_description6_final = "'" + Common_thread_safe.StringCleaner(modify_phone_description6_final) + "'";
            }
            else
            {
                modify_phone_description6_final = "NULL";
            }

            // Slot 6 flags.
            int modify_IsSMS6 = Convert.ToInt16(Convert.ToBoolean(lbl_IsSMS6_original.Text));
            int modify_IsSMS6_merge = Convert.ToInt16(Convert.ToBoolean(lbl_IsSMS6_merge.Text));
            int modify_IsSMS6_final;
            if (cb_IsSMS6.Checked)
            {
                modify_IsSMS6_final = modify_IsSMS6_merge;
            }
            else
            {
                modify_IsSMS6_final = modify_IsSMS6;
            }

            int modify_IsEmergency6 = Convert.ToInt16(Convert.ToBoolean(lbl_IsEmergency6_original.Text));
            int modify_IsEmergency6_merge = Convert.ToInt16(Convert.ToBoolean(lbl_IsEmergency6_merge.Text));
            int modify_IsEmergency6_final;
            if (cb_IsEmergency6.Checked)
            {
                modify_IsEmergency6_final = modify_IsEmergency6_merge;
            }
            else
            {
                modify_IsEmergency6_final = modify_IsEmergency6;
            }

            int modify_Student_Related6 = Convert.ToInt16(Convert.ToBoolean(lbl_Student_Related6_original.Text));
            int modify_Student_Related6_merge = Convert.ToInt16(Convert.ToBoolean(lbl_Student_Related6_merge.Text));
            int modify_Student_Related6_final;
            if (cb_IsStudentRelated6.Checked)
            {
                modify_Student_Related6_final = modify_Student_Related6_merge;
            }
            else
            {
                modify_Student_Related6_final = modify_Student_Related6;
            }

            int modify_IsGeneralInfo6 = Convert.ToInt16(Convert.ToBoolean(lbl_IsGeneralInfo6_original.Text));
            int modify_IsGeneralInfo6_merge = Convert.ToInt16(Convert.ToBoolean(lbl_IsGeneralInfo6_merge.Text));
            int modify_IsGeneralInfo6_final;
            if (cb_IsGeneralInfo6.Checked)
            {
                modify_IsGeneralInfo6_final = modify_IsGeneralInfo6_merge;
            }
            else
            {
                modify_IsGeneralInfo6_final = modify_IsGeneralInfo6;
            }


            // Slot 7 number.
            string modify_phone7 = lbl_phone7_original.Text;
            string modify_phone7_merge = lbl_phone7_merge.Text;
            string modify_phone7_final = "";
            if (cb_phone7.Checked)
            {
                modify_phone7_final = modify_phone7_merge;
            }
            else
            {
                modify_phone7_final = modify_phone7;
            }
            if (modify_phone7_final != "")
            {
                modify_phone7_final = "'" + Common_thread_safe.StringCleaner(modify_phone7_final) + "'";
            }
            else
            {
                modify_phone7_final = "NULL";
            }


            // Slot 7 type code.
            int modify_phone_type7 = Convert.ToInt32(lbl_phone_type7_original.Text);
            int modify_phone_type7_merge = Convert.ToInt32(lbl_phone_type7_merge.Text);
            int modify_phone_type7_final = 0;
            if (cb_phone_type7.Checked)
            {
                modify_phone_type7_final = modify_phone_type7_merge;
            }
            else
            {
                modify_phone_type7_final = modify_phone_type7;
            }

            // Slot 7 description.
            string modify_phone_description7 = lbl_phone_description7_original.Text;
            string modify_phone_description7_merge = lbl_phone_description7_merge.Text;
            string modify_phone_description7_final = "";
            if (cb_phone_description7.Checked)
            {
                modify_phone_description7_final = modify_phone_description7_merge;
            }
            else
            {
                modify_phone_description7_final = modify_phone_description7;
            }
            if (modify_phone_description7_final != "")
            {
                modify_phone_description7_final = "'" + Common_thread_safe.StringCleaner(modify_phone_description7_final) + "'";
            }
            else
            {
                modify_phone_description7_final = "NULL";
            }

            // Slot 7 flags.
            int modify_IsSMS7 = Convert.ToInt16(Convert.ToBoolean(lbl_IsSMS7_original.Text));
            int modify_IsSMS7_merge = Convert.ToInt16(Convert.ToBoolean(lbl_IsSMS7_merge.Text));
            int modify_IsSMS7_final;
            if (cb_IsSMS7.Checked)
            {
                modify_IsSMS7_final = modify_IsSMS7_merge;
            }
            else
            {
                modify_IsSMS7_final = modify_IsSMS7;
            }

            int modify_IsEmergency7 = Convert.ToInt16(Convert.ToBoolean(lbl_IsEmergency7_original.Text));
            int modify_IsEmergency7_merge = Convert.ToInt16(Convert.ToBoolean(lbl_IsEmergency7_merge.Text));
            int modify_IsEmergency7_final;
            if (cb_IsEmergency7.Checked)
            {
                modify_IsEmergency7_final = modify_IsEmergency7_merge;
            }
            else
            {
                modify_IsEmergency7_final = modify_IsEmergency7;
            }

            int modify_Student_Related7 = Convert.ToInt16(Convert.ToBoolean(lbl_Student_Related7_original.Text));
            int modify_Student_Related7_merge = Convert.ToInt16(Convert.ToBoolean(lbl_Student_Related7_merge.Text));
            int modify_Student_Related7_final;
            if (cb_IsStudentRelated7.Checked)
            {
                modify_Student_Related7_final = modify_Student_Related7_merge;
            }
            else
            {
                modify_Student_Related7_final = modify_Student_Related7;
            }

            int modify_IsGeneralInfo7 = Convert.ToInt16(Convert.ToBoolean(lbl_IsGeneralInfo7_original.Text));
            int modify_IsGeneralInfo7_merge = Convert.ToInt16(Convert.ToBoolean(lbl_IsGeneralInfo7_merge.Text));
            int modify_IsGeneralInfo7_final;
            if (cb_IsGeneralInfo7.Checked)
            {
                modify_IsGeneralInfo7_final = modify_IsGeneralInfo7_merge;
            }
            else
            {
                modify_IsGeneralInfo7_final = modify_IsGeneralInfo7;
            }


            // Slot 8 number.
            string modify_phone8 = lbl_phone8_original.Text;
            string modify_phone8_merge = lbl_phone8_merge.Text;
            string modify_phone8_final = "";
            if (cb_phone8.Checked)
            {
                modify_phone8_final = modify_phone8_merge;
            }
            else
            {
                modify_phone8_final = modify_phone8;
            }
            if (modify_phone8_final != "")
            {
                modify_phone8_final = "'" + Common_thread_safe.StringCleaner(modify_phone8_final) + "'";
            }
            else
            {
                modify_phone8_final = "NULL";
            }

            // Slot 8 type code.
            int modify_phone_type8 = Convert.ToInt32(lbl_phone_type8_original.Text);
            int modify_phone_type8_merge = Convert.ToInt32(lbl_phone_type8_merge.Text);
            int modify_phone_type8_final = 0;
            if (cb_phone_type8.Checked)
            {
                modify_phone_type8_final = modify_phone_type8_merge;
            }
            else
            {
                modify_phone_type8_final = modify_phone_type8;
            }

            // Slot 8 description.
            string modify_phone_description8 = lbl_phone_description8_original.Text;
            string modify_phone_description8_merge = lbl_phone_description8_merge.Text;
            string modify_phone_description8_final = "";
            if (cb_phone_description8.Checked)
            {
                modify_phone_description8_final = modify_phone_description8_merge;
            }
            else
            {
                modify_phone_description8_final = modify_phone_description8;
            }
            if (modify_phone_description8_final != "")
            {
                modify_phone_description8_final = "'" + Common_thread_safe.StringCleaner(modify_phone_description8_final) + "'";
            }
            else
            {
                modify_phone_description8_final = "NULL";
            }

            // Slot 8 flags.
            int modify_IsSMS8 = Convert.ToInt16(Convert.ToBoolean(lbl_IsSMS8_original.Text));
            int modify_IsSMS8_merge = Convert.ToInt16(Convert.ToBoolean(lbl_IsSMS8_merge.Text));
            int modify_IsSMS8_final;
            if (cb_IsSMS8.Checked)
            {
                modify_IsSMS8_final = modify_IsSMS8_merge;
            }
            else
            {
                modify_IsSMS8_final = modify_IsSMS8;
            }

            int modify_IsEmergency8 = Convert.ToInt16(Convert.ToBoolean(lbl_IsEmergency8_original.Text));
            int modify_IsEmergency8_merge = Convert.ToInt16(Convert.ToBoolean(lbl_IsEmergency8_merge.Text));
            int modify_IsEmergency8_final;
            if (cb_IsEmergency8.Checked)
            {
                modify_IsEmergency8_final = modify_IsEmergency8_merge;
            }
            else
            {
                modify_IsEmergency8_final = modify_IsEmergency8;
            }

            int modify_Student_Related8 = Convert.ToInt16(Convert.ToBoolean(lbl_Student_Related8_original.Text));
            int modify_Student_Related8_merge = Convert.ToInt16(Convert.ToBoolean(lbl_Student_Related8_merge.Text));
            int modify_Student_Related8_final;
            if (cb_IsStudentRelated8.Checked)
            {
                modify_Student_Related8_final = modify_Student_Related8_merge;
            }
            else
            {
                modify_Student_Related8_final = modify_Student_Related8;
            }

            int modify_IsGeneralInfo8 = Convert.ToInt16(Convert.ToBoolean(lbl_IsGeneralInfo8_original.Text));
            int modify_IsGeneralInfo8_merge = Convert.ToInt16(Convert.ToBoolean(lbl_IsGeneralInfo8_merge.Text));
            int modify_IsGeneralInfo8_final;
            if (cb_IsGeneralInfo8.Checked)
            {
                modify_IsGeneralInfo8_final = modify_IsGeneralInfo8_merge;
            }
            else
            {
                modify_IsGeneralInfo8_final = modify_IsGeneralInfo8;
            }


            // Update the contact
            string cmd_update_main = "UPDATE " + tableContacts + " SET Title = " + modify_title_final + " , FirstName = " + modify_firstname_final + " , LastName = " + modify_lastname_final + " , Address = " + modify_address_final + " , Address2 = " + modify_address2_final + " , State = " + modify_state_final + " , City = " + modify_city_final + " , Zip = " + modify_zip_final + " , Email = " + modify_email_final + " , Email2 = " + modify_email2_final + " , Email3 = " + modify_email3_final + " , Email4 = " + modify_email4_final + " , Email5 = " + modify_email5_final + " , Email6 = " + modify_email6_final + " , Email7 = " + modify_email7_final + " , Email8 = " + modify_email8_final + " , UpdateUsername = '" + username + "' , Comment = " + modify_comment + " , UpdateDate = NOW() WHERE FamRefNum = " + famRefNum + ";";
            

            // We need to know if we want to update the phone_sms value based on how we want our phone number to work in the future.
            // If the user checks phone_sms then we need to make sure it is a valid email address.
            // Check first phone
            string phone_sms_address_1 = "";
            // Each slot's SMS address starts empty. It is filled only when the slot ends with SMS
            // on and a gateway address passes validation, and it is inserted quoted, so an empty
            // one is stored as ''.
            string phone_sms_address_2 = "";
            string phone_sms_address_3 = "";
            string phone_sms_address_4 = "";
            string phone_sms_address_5 = "";
            string phone_sms_address_6 = "";
            string phone_sms_address_7 = "";
            string phone_sms_address_8 = "";
            // Receives the out value of every GetPhoneSMSGateway call below, each call overwriting
            // the previous one.
            string phone_sms_gateway;
            // Convert.ToBoolean on an int is true for any non-zero value, so only a final SMS flag
            // of 1 enters the lookup.
            if (Convert.ToBoolean(modify_IsSMS1_final))
            {
                // The gateway address is derived from the slot's final phone value, reformatted by
                // PhoneSMS.FormatPhoneNumber, and returned as a string.
                string gateway1 = PhoneSMS.GetPhoneSMSGateway(PhoneSMS.FormatPhoneNumber(modify_phone1_final), out phone_sms_gateway);
                // Only a gateway that Common_thread_safe.IsValidEmailAddress accepts is kept as
                // the slot's SMS address.
                if (Common_thread_safe.IsValidEmailAddress(gateway1))
                {
                    phone_sms_address_1 = gateway1;
                }
                else
                {
                    // When no valid gateway results, the SMS flag is forced back to 0. The row
                    // inserted below then never claims SMS without an address, even if the
                    // reviewer ticked it.
                    modify_IsSMS1_final = 0;
                }
            }
            // Check second phone
            if (Convert.ToBoolean(modify_IsSMS2_final))
            {
                // Slot 2 goes through the same gateway validation.
                string gateway2 = PhoneSMS.GetPhoneSMSGateway(PhoneSMS.FormatPhoneNumber(modify_phone2_final), out phone_sms_gateway);
                if (Common_thread_safe.IsValidEmailAddress(gateway2))
                {
                    phone_sms_address_2 = gateway2;
                }
                else
                {
                    modify_IsSMS2_final = 0;
                }
            }
            // Check third phone
            if (Convert.ToBoolean(modify_IsSMS3_final))
            {
                // Slot 3.
                string gateway3 = PhoneSMS.GetPhoneSMSGateway(PhoneSMS.FormatPhoneNumber(modify_phone3_final), out phone_sms_gateway);
                if (Common_thread_safe.IsValidEmailAddress(gateway3))
                {
                    phone_sms_address_3 = gateway3;
                }
                else
                {
                    modify_IsSMS3_final = 0;
                }
            }
            // Check fourth phone
            if (Convert.ToBoolean(modify_IsSMS4_final))
            {
                // Slot 4.
                string gateway4 = PhoneSMS.GetPhoneSMSGateway(PhoneSMS.FormatPhoneNumber(modify_phone4_final), out phone_sms_gateway);
                if (Common_thread_safe.IsValidEmailAddress(gateway4))
                {
                    phone_sms_address_4 = gateway4;
                }
                else
                {
                    modify_IsSMS4_final = 0;
                }
            }
            // Check fifth phone
            if (Convert.ToBoolean(modify_IsSMS5_final))
            {
                // Slot 5.
                string gateway5 = PhoneSMS.GetPhoneSMSGateway(PhoneSMS.FormatPhoneNumber(modify_phone5_final), out phone_sms_gateway);
                if (Common_thread_safe.IsValidEmailAddress(gateway5))
                {
                    phone_sms_address_5 = gateway5;
                }
                else
                {
                    modify_IsSMS5_final = 0;
                }
            }
            // Check sixth phone
            if (Convert.ToBoolean(modify_IsSMS6_final))
            {
                // Slot 6.
                string gateway6 = PhoneSMS.GetPhoneSMSGateway(PhoneSMS.FormatPhoneNumber(modify_phone6_final), out phone_sms_gateway);
                if (Common_thread_safe.IsValidEmailAddress(gateway6))
                {
                    phone_sms_address_6 = gateway6;
                }
                else
                {
                    modify_IsSMS6_final = 0;
                }
            }
            // Check seventh phone
            if (Convert.ToBoolean(modify_IsSMS7_final))
            {
                // Slot 7.
                string gateway7 = PhoneSMS.GetPhoneSMSGateway(PhoneSMS.FormatPhoneNumber(modify_phone7_final), out phone_sms_gateway);
                if (Common_thread_safe.IsValidEmailAddress(gateway7))
                {
                    phone_sms_address_7 = gateway7;
                }
                else
                {
                    modify_IsSMS7_final = 0;
                }
            }
            // Check eighth phone
            if (Convert.ToBoolean(modify_IsSMS8_final))
            {
                // Slot 8.
                string gateway8 = PhoneSMS.GetPhoneSMSGateway(PhoneSMS.FormatPhoneNumber(modify_phone8_final), out phone_sms_gateway);
                if (Common_thread_safe.IsValidEmailAddress(gateway8))
                {
                    phone_sms_address_8 = gateway8;
                }
                else
                {
                    modify_IsSMS8_final = 0;
                }
            }



            // Update the phones (First delete the info as precaution then enter again)
            if (phone_rank_original_1 == "")
            { phone_rank_original_1 = "1"; }
            // Slots with no stored phone have an empty rank, which is replaced by the slot number.
            // For example, a family with stored phones 1 and 2 only keeps their ranks, and a new
            // phone in slot 3 gets rank 3. The defaults are written back into view state through
            // the setters.
            if (phone_rank_original_2 == "")
            { phone_rank_original_2 = "2"; }
            if (phone_rank_original_3 == "")
            { phone_rank_original_3 = "3"; }
            if (phone_rank_original_4 == "")
            { phone_rank_original_4 = "4"; }
            if (phone_rank_original_5 == "")
            { phone_rank_original_5 = "5"; }
            if (phone_rank_original_6 == "")
            { phone_rank_original_6 = "6"; }
            if (phone_rank_original_7 == "")
            { phone_rank_original_7 = "7"; }
            if (phone_rank_original_8 == "")
            { phone_rank_original_8 = "8"; }

            // Each command string stays empty unless its slot has a number, so slots without one
            // add nothing to the batch.
            string cmd_update_phone1 = "";
            string cmd_update_phone2 = "";
            string cmd_update_phone3 = "";
            string cmd_update_phone4 = "";
            string cmd_update_phone5 = "";
            string cmd_update_phone6 = "";
            string cmd_update_phone7 = "";
            string cmd_update_phone8 = "";
            // All of the family's phone rows are removed first. The INSERTs below then recreate
            // slot IDs 1–8 from scratch instead of updating rows in place.
            string cmd_reset_phones = "DELETE FROM " + tableContactsPhones + " WHERE FamRefNum = " + famRefNum + ";";
            // The INSERT has no column list. It relies on ContactsPhones taking eleven values in
            // this order: FamRefNum, slot ID, rank, type, number, description, the four flags,
            // then the SMS address.
            if (modify_phone1_final != "NULL") // Only enter a phone number if there is one
                cmd_update_phone1 = "INSERT INTO " + tableContactsPhones + " VALUES(" + famRefNum + ",1, " + phone_rank_original_1 + ", " + modify_phone_type1_final + ", " + modify_phone1_final + ", " + modify_phone_description1_final + ", " + modify_IsSMS1_final + ", " + modify_IsEmergency1_final + ", " + modify_Student_Related1_final + ", " + modify_IsGeneralInfo1_final + ", '" + phone_sms_address_1 + "');";
            // Slot 2 keeps ID 2 even when slot 1 was dropped. For example, numbers only in slots 1
            // and 3 produce rows with IDs 1 and 3 and leave ID 2 unused.
            if (modify_phone2_final != "NULL")
                cmd_update_phone2 = "INSERT INTO " + tableContactsPhones + " VALUES(" + famRefNum + ",2, " + phone_rank_original_2 + ", " + modify_phone_type2_final + ", " + modify_phone2_final + ", " + modify_phone_description2_final + ", " + modify_IsSMS2_final + ", " + modify_IsEmergency2_final + ", " + modify_Student_Related2_final + ", " + modify_IsGeneralInfo2_final + ", '" + phone_sms_address_2 + "');";
            // Slot 3 insert.
            if (modify_phone3_final != "NULL")
                cmd_update_phone3 = "INSERT INTO " + tableContactsPhones + " VALUES(" + famRefNum + ",3, " + phone_rank_original_3 + ", " + modify_phone_type3_final + ", " + modify_phone3_final + ", " + modify_phone_description3_final + ", " + modify_IsSMS3_final + ", " + modify_IsEmergency3_final + ", " + modify_Student_Related3_final + ", " + modify_IsGeneralInfo3_final + ", '" + phone_sms_address_3 + "');";
            // Slot 4 insert.
            if (modify_phone4_final != "NULL")
                cmd_update_phone4 = "INSERT INTO " + tableContactsPhones + " VALUES(" + famRefNum + ",4, " + phone_rank_original_4 + ", " + modify_phone_type4_final + ", " + modify_phone4_final + ", " + modify_phone_description4_final + ", " + modify_IsSMS4_final + ", " + modify_IsEmergency4_final + ", " + modify_Student_Related4_final + ", " + modify_IsGeneralInfo4_final + ", '" + phone_sms_address_4 + "');";
            // Slot 5 insert.
            if (modify_phone5_final != "NULL")
                cmd_update_phone5 = "INSERT INTO " + tableContactsPhones + " VALUES(" + famRefNum + ",5, " + phone_rank_original_5 + ", " + modify_phone_type5_final + ", " + modify_phone5_final + ", " + modify_phone_description5_final + ", " + modify_IsSMS5_final + ", " + modify_IsEmergency5_final + ", " + modify_Student_Related5_final + ", " + modify_IsGeneralInfo5_final + ", '" + phone_sms_address_5 + "');";
            // Slot 6 insert.
            if (modify_phone6_final != "NULL")
                cmd_update_phone6 = "INSERT INTO " + tableContactsPhones + " VALUES(" + famRefNum + ",6, " + phone_rank_original_6 + ", " + modify_phone_type6_final + ", " + modify_phone6_final + ", " + modify_phone_description6_final + ", " + modify_IsSMS6_final + ", " + modify_IsEmergency6_final + ", " + modify_Student_Related6_final + ", " + modify_IsGeneralInfo6_final + ", '" + phone_sms_address_6 + "');";
            // Slot 7 insert.
            if (modify_phone7_final != "NULL")
                cmd_update_phone7 = "INSERT INTO " + tableContactsPhones + " VALUES(" + famRefNum + ",7, " + phone_rank_original_7 + ", " + modify_phone_type7_final + ", " + modify_phone7_final + ", " + modify_phone_description7_final + ", " + modify_IsSMS7_final + ", " + modify_IsEmergency7_final + ", " + modify_Student_Related7_final + ", " + modify_IsGeneralInfo7_final + ", '" + phone_sms_address_7 + "');";
            // Slot 8 insert, the last possible phone row.
            if (modify_phone8_final != "NULL")
                cmd_update_phone8 = "INSERT INTO " + tableContactsPhones + " VALUES(" + famRefNum + ",8, " + phone_rank_original_8 + ", " + modify_phone_type8_final + ", " + modify_phone8_final + ", " + modify_phone_description8_final + ", " + modify_IsSMS8_final + ", " + modify_IsEmergency8_final + ", " + modify_Student_Related8_final + ", " + modify_IsGeneralInfo8_final + ", '" + phone_sms_address_8 + "');";


            // The batch runs in a fixed order. First the contact UPDATE, which sets every listed
            // column, unticked ones to their displayed original values. Then the phone DELETE,
            // then the surviving INSERTs. The DELETE has to precede the INSERTs so that
            // re-inserted slot IDs do not duplicate existing rows.
            string concat_cmd = cmd_update_main + cmd_reset_phones + cmd_update_phone1 + cmd_update_phone2 + cmd_update_phone3 + cmd_update_phone4 + cmd_update_phone5 + cmd_update_phone6 + cmd_update_phone7 + cmd_update_phone8;

            // Deleting the submission comes last in the same batch, so it is issued only together
            // with the contact and phone writes.
            concat_cmd +=  "DELETE FROM " + tableMergeIncomingContactSubmission + " WHERE AutoSequenceID = " + incoming_id + ";";

            // The whole string goes to TelmeLio.DataAccess.RunNonQueryTransaction in one call. The
            // archive INSERT above was a separate, earlier call.
            TelmeLio.DataAccess.RunNonQueryTransaction(concat_cmd);

            // The reload order matches btn_reject_Click: the accepted submission is gone, so the
            // next one is selected, displayed and its archive shown.
            LoadContactSubmissions();
            LoadContactInfo();
            LoadOldAddresses();

        }
        

        /// <summary>
        /// Refreshes the archive list on demand by rerunning LoadOldAddresses for the family
        /// currently shown.
        /// </summary>
        protected void btn_old_address_display_Click(object sender, System.EventArgs e) {
            LoadOldAddresses();
        }

        /// <summary>
        /// Shows the archived addresses of the displayed family, newest first, on screen and in the
        /// print copy, or the empty-state panel when none exist. It requires LoadContactInfo to
        /// have set hdn_FamRefNum for the current selection.
        /// </summary>
        protected void LoadOldAddresses()
        {
            // Both the hidden key and a list selection must be present. After the last submission
            // is removed the selection is empty, so the empty state shows even though the hidden
            // field still holds the previous family.
            string selectedIndex = lbox_contacts.SelectedValue;
            if (hdn_FamRefNum.Value != "" && !string.IsNullOrEmpty(selectedIndex))
            {
                // The family key is parsed as Int64, the same width btn_accept_Click uses for it.
                long id = Convert.ToInt64(hdn_FamRefNum.Value);
                string tableOldAddresses = "OldAddresses";

                // ID is selected along with the address columns, which is how the screen repeater
                // can give each row's hdn_old_addresses_id the key that rpt_replace_address reads.
                DataTable dt_old_addresses = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT FirstName, LastName, Address, Address2, City, State, Zip, UpdateUsername, UpdateDate, PageChangedOn, ID FROM " + tableOldAddresses + " WHERE FamRefNum = '" + id + "' ORDER BY UpdateDate DESC;");

                // With rows, both repeaters are bound to the same table, so screen and print
                // always list the same archive entries in the same order.
                if (dt_old_addresses.Rows.Count > 0)
                {
                    pnl_old_addresses.Visible = true;
                    pnl_nothing_to_show.Visible = false;
                    rpt_old_addresses.DataSource = dt_old_addresses;
                    rpt_old_addresses.DataBind();
                    rpt_print.DataSource = dt_old_addresses;
                    rpt_print.DataBind();
                }
                else
                {
                    // Without rows, the repeaters are not rebound. Hiding pnl_old_addresses is
                    // what keeps a previous family's entries out of view.
                    pnl_old_addresses.Visible = false;
                    pnl_nothing_to_show.Visible = true;
                }
            }
            else
            {
                // Nothing selected: only the empty-state panel shows.
                pnl_nothing_to_show.Visible = true;
                pnl_old_addresses.Visible = false;
            }
            // Both update panels are refreshed on every call, so the archive window and its print
            // copy stay in step after accept, reject or restore.
            up_old_addresses.Update();
            up_print_old_address.Update();
        }

        protected void btn_print_old_addresses_click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Restores one archived address onto the displayed contact. Unless that address already
        /// matches, it first archives the current address, then writes the chosen archive row's
        /// name and address into Contacts and reloads the page state.
        /// </summary>
        protected void rpt_replace_address(object source, RepeaterCommandEventArgs e)
        {
            // The family comes from the hidden field, so the restore targets the contact displayed
            // with the submission.
            long id = Convert.ToInt64(hdn_FamRefNum.Value);


            // Insert Into Old Address Before Modification
            string tableOldAddresses = "OldAddresses";
            // Contacts is read and updated under the local name tableGuardians, and the same table
            // is used for the current snapshot.
            string tableGuardians = "Contacts";
            // The username is stamped on both the new archive row and the contact update.
            string username = ((CurrentUserSettings)HttpContext.Current.Session["currUserObject"]).UserName;
            // The repeater row carries its archive ID in a hidden field named
            // hdn_old_addresses_id. An empty value skips the whole restore, including the alert.
            string old_address_id = ((HiddenField)e.Item.FindControl("hdn_old_addresses_id")).Value;
            if (old_address_id != "")
            {
                // As in btn_accept_Click, the next archive ID is the family's current archive row
                // count. The snapshot archived below gets ID n, where n rows already exist.
                int newIDGuardians = DataAccess.RunSqlQuerywithDataTable("SELECT ID FROM " + tableOldAddresses + " WHERE FamRefNum = '" + id + "';").Rows.Count;
                // Get original data from Guardians
                DataTable dt_Guardians = DataAccess.RunSqlQuerywithDataTable("SELECT FamRefNum, FirstName, LastName, Address, Address2, City, Zip, State FROM " + tableGuardians + " WHERE FamRefNum = '" + id + "';");
                // The current contact values are read fresh from the database for the snapshot,
                // while the comparison below uses the displayed labels.
                string firstname_original = dt_Guardians.Rows[0]["FirstName"].ToString();
                string lastname_original = dt_Guardians.Rows[0]["LastName"].ToString();
                string address_original = dt_Guardians.Rows[0]["Address"].ToString();
                string address2_original = dt_Guardians.Rows[0]["Address2"].ToString();
                string city_original = dt_Guardians.Rows[0]["City"].ToString();
                string state_original = dt_Guardians.Rows[0]["State"].ToString();
                string zip_original = dt_Guardians.Rows[0]["Zip"].ToString();
                // Get the selected old address from OldAddresses
                DataTable dt_OldAddresses = DataAccess.RunSqlQuerywithDataTable("SELECT FirstName, LastName, Address, Address2, City, State, Zip FROM " + tableOldAddresses + " WHERE FamRefNum = '" + id + "' AND ID = " + Convert.ToInt64(old_address_id) + ";");
                // The defaults stay empty unless the chosen archive row is found. With no matching
                // row, the seven values remain empty strings and are compared and written as such.
                string firstname_oldaddress = "";
                string lastname_oldaddress = "";
                string address_oldaddress = "";
                string address2_oldaddress = "";
                string city_oldaddress = "";
                string state_oldaddress = "";
                string zip_oldaddress = "";
                // Only the first matching row is read, keyed by FamRefNum together with the
                // archive ID.
                if (dt_OldAddresses.Rows.Count != 0)
                {
                    firstname_oldaddress = dt_OldAddresses.Rows[0]["FirstName"].ToString();
                    lastname_oldaddress = dt_OldAddresses.Rows[0]["LastName"].ToString();
                    address_oldaddress = dt_OldAddresses.Rows[0]["Address"].ToString();
                    address2_oldaddress = dt_OldAddresses.Rows[0]["Address2"].ToString();
                    city_oldaddress = dt_OldAddresses.Rows[0]["City"].ToString();
                    state_oldaddress = dt_OldAddresses.Rows[0]["State"].ToString();
                    zip_oldaddress = dt_OldAddresses.Rows[0]["Zip"].ToString();
                }
                // This key uses a different layout from btn_accept_Click: upper case, no trimming,
                // and a comma before the state. It is only compared with the key built on the next
                // line, which uses the same layout.
                string address_to_verify = address_oldaddress.ToUpper() + " " + address2_oldaddress.ToUpper() + " " + city_oldaddress.ToUpper() + ", " + state_oldaddress.ToUpper() + " " + zip_oldaddress.ToUpper();
                // The current side comes from the _original labels written by LoadContactInfo,
                // i.e. the contact as displayed, not the fresh database read above.
                string address_from_merging = lbl_address_original.Text.ToUpper() + " " + lbl_address2_original.Text.ToUpper() + " " + lbl_city_original.Text.ToUpper() + ", " + lbl_state_original.Text.ToUpper() + " " + lbl_zip_original.Text.ToUpper();
                // If the displayed address lines are both empty, the current address is not
                // archived, but the restore itself still proceeds.
                string combine_address_fields = lbl_address_original.Text + lbl_address2_original.Text;
                // Restoring happens only when the chosen address differs from the displayed one. A
                // match falls through to the alert at the end.
                if (address_from_merging != address_to_verify)
                {
                    if (!String.IsNullOrEmpty(combine_address_fields))
                    {
                        // The snapshot values pass through Common_thread_safe.StringCleaner before
                        // quoting. This archive row is tagged with PageChangedOn 'Student Data',
                        // unlike btn_accept_Click's rows.
                        firstname_original = Common_thread_safe.StringCleaner(firstname_original);
                        lastname_original = Common_thread_safe.StringCleaner(lastname_original);
                        address_original = Common_thread_safe.StringCleaner(address_original);
                        address2_original = Common_thread_safe.StringCleaner(address2_original);
                        city_original = Common_thread_safe.StringCleaner(city_original);
                        state_original = Common_thread_safe.StringCleaner(state_original);
                        zip_original = Common_thread_safe.StringCleaner(zip_original);
                        // insert into old addresses
                        TelmeLio.DataAccess.RunNonQueryTransaction("INSERT INTO " + tableOldAddresses + "(FamRefNum, FirstName, LastName, Address, Address2, City, State, Zip, UpdateUsername, UpdateDate, PageChangedOn, ID) VALUES('" + id + "', '" + firstname_original + "', '" + lastname_original + "', '" + address_original + "', '" + address2_original + "', '" + city_original + "', '" + state_original + "', '" + zip_original + "', '" + username + "', NOW(), 'Student Data', '" + newIDGuardians + "');");
                    }

                    // Get selected address data
                    string firstname_update = Common_thread_safe.StringCleaner(firstname_oldaddress);
                    // The restored values also pass through Common_thread_safe.StringCleaner. They
                    // go into the UPDATE quoted, so empty parts are stored as '' rather than NULL
                    // as btn_accept_Click would store them.
                    string lastname_update = Common_thread_safe.StringCleaner(lastname_oldaddress);
                    string address_update = Common_thread_safe.StringCleaner(address_oldaddress);
                    string address2_update = Common_thread_safe.StringCleaner(address2_oldaddress);
                    string city_update = Common_thread_safe.StringCleaner(city_oldaddress);
                    string state_update = Common_thread_safe.StringCleaner(state_oldaddress);
                    // The UPDATE that follows overwrites first and last name as well as the five
                    // address columns, and stamps UpdateUsername and UpdateDate.
                    string zip_update = Common_thread_safe.StringCleaner(zip_oldaddress);

                    // Update the guardians table with selected address 
                    TelmeLio.DataAccess.RunNonQueryTransaction("UPDATE " + tableGuardians + " SET FirstName = '" + firstname_update + "' , LastName = '" + lastname_update + "' , Address = '" + address_update + "' , Address2 = '" + address2_update + "' , City = '" + city_update + "' , State = '" + state_update + "' , Zip = '" + zip_update + "' , UpdateUsername = '" + username + "' , UpdateDate = NOW() WHERE FamRefNum = '" + id + "';");
                    // Registers a startup script that calls a client function named
                    // CloseEditContactDBox when the response loads; true asks ScriptManager to
                    // wrap it in script tags.
                    ScriptManager.RegisterStartupScript(this.Page, Page.GetType(), "script", "return CloseEditContactDBox();", true);
                    // Update the labels on guardians editing box
                    lbl_first_name.Text = firstname_oldaddress;
                    // The restored raw values, before cleaning, are written into the
                    // lbl_first_name through lbl_zip labels.
                    lbl_last_name.Text = lastname_oldaddress;
                    lbl_address.Text = address_oldaddress;
                    lbl_address2.Text = address2_oldaddress;
                    lbl_city.Text = city_oldaddress;
                    lbl_state.Text = state_oldaddress;
                    lbl_zip.Text = zip_oldaddress;

                    // LoadContactInfo then reloads from the database. The _original labels show
                    // the restored address, and the rows are re-compared against the still-pending
                    // submission.
                    LoadContactInfo();
                    LoadOldAddresses();
                    // Both panels are updated explicitly so the partial postback carries the
                    // refreshed details and archive list.
                    up_old_addresses.Update();
                    update_panel_main.Update();
                    // Returning here skips the "already current" alert below, which applies only
                    // when no restore took place.
                    return;
                }
                // Reached when the chosen archive row matches the displayed address. Nothing is
                // written; the page only shows a browser alert.
                ScriptManager.RegisterClientScriptBlock(this.Page, typeof(Page), "alertScript", "<script language='javascript'>alert('This address is already current.'); </script>", false);
            }

        }
    }
}
