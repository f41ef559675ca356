/*
 * Fills the emergency-contact drop-down for one student and switches the emergency-contact edit
 * fields between editable and read-only. LoadEmergencyContacts merges pending submissions with
 * contacts already linked to the student into one list, and each item value packs a submission id
 * and a family reference. CheckEmergencyContactIsPrimaryContact takes a family reference and asks
 * whether it is linked with RecordType 1 to a student whose IsMember is 1. The answer picks one of
 * two mirror-image methods that set the same controls to opposite states, so a control added to
 * one must be added to the other or it stays stuck after a switch.
 */
using System.Data;
using System.Web.UI;
using System.Web.UI.WebControls;

public partial class student_submission : System.Web.UI.Page {
    /// <summary>
    /// Binds ddl_emergency_contacts to the union of two row sets for the student in pStuRefNum. The
    /// first set is rows from the submissions table, keyed by their own AutoSequenceID. The second
    /// set is contacts joined through StuContactRef rows with RecordType 3, given AutoSequenceID 0
    /// so they can be told apart from submissions.
    /// </summary>
    protected void LoadEmergencyContacts() {
        // The submissions and contacts table names are fixed strings here, while
        // CheckEmergencyContactIsPrimaryContact asks SqlTableDefinitions for its Students table
        // name.
        string changeTableName = "IncomingEmergencyContactSubmissions";
        string contactsAYear = "Contacts";
        string tempByAYear = "StuContactRef";
        // If pStuRefNum does not parse as a long, TryParse leaves stuRefNum at 0, so both halves
        // of the query filter on StuRefNum = 0 instead of throwing.
        long stuRefNum;
        long.TryParse(pStuRefNum, out stuRefNum);
        // Each item value is AutoSequenceID, then "X", then FamRefNum. For example, a submission
        // with id 57 for family 1203 gives "57X1203", and an existing contact for family 1203
        // gives "0X1203". The text is "LastName, FirstName". The second half skips any contact
        // whose FamRefNum appears in any row of the submissions table, without filtering by
        // student, so a family with a submission is listed once, through its submission. UNION
        // without ALL also drops rows that are exactly alike.
        System.Data.DataTable dt_EmergencyContacts = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT i.AutoSequenceID , i.FamRefNum , CONCAT(i.AutoSequenceID, 'X', i.FamRefNum) AS EmergencyContactValue , CONCAT(i.LastName, ', ', i.FirstName) AS EmergencyContactName FROM " + changeTableName + " i WHERE i.StuRefNum = " + stuRefNum.ToString() + " UNION SELECT 0 AS AutoSequenceID , scr.FamRefNum , CONCAT(0, 'X', scr.FamRefNum) AS EmergencyContactValue , CONCAT(c.LastName, ', ', c.FirstName) AS EmergencyContactName FROM " + contactsAYear + " c JOIN " + tempByAYear + " scr ON c.FamRefNum = scr.FamRefNum AND scr.RecordType = 3 WHERE scr.StuRefNum = " + stuRefNum.ToString() + " AND c.FamRefNum NOT IN (SELECT FamRefNum FROM incomingemergencycontactsubmissions);");
        // Code reading the selected value has to split on "X" to recover the submission id and the
        // family reference. A leading 0 means the item came from the existing contacts, not from a
        // submission.
        ddl_emergency_contacts.DataValueField = "EmergencyContactValue";
        ddl_emergency_contacts.DataTextField = "EmergencyContactName";
        ddl_emergency_contacts.DataSource = dt_EmergencyContacts;
        // DataBind replaces the list items with the rows of dt_EmergencyContacts. An empty result
        // leaves the drop-down with no items.
        ddl_emergency_contacts.DataBind();
    }
    /// <summary>
    /// Makes every emergency-contact input read-only and shows lbl_primary_contact_notice. This
    /// covers the title, name, address, city, zip, state, eight emails, and eight phone slots, each
    /// with number, type, description, id and four flag checkboxes. EnableEmergencyContactFields
    /// undoes exactly these settings.
    /// </summary>
    protected void DisableEmergencyContactFields() {
        lbl_primary_contact_notice.Visible = true;
        // The CSS classes change first so disabled fields also look read-only. Text boxes get
        // "textbox_readonly" and drop-downs get "dropdownlist_readonly".
        txt_title_ec.CssClass = "textbox_readonly";
        txt_last_name_ec.CssClass = "textbox_readonly";
        txt_first_name_ec.CssClass = "textbox_readonly";
        txt_address_ec.CssClass = "textbox_readonly";
        txt_address2_ec.CssClass = "textbox_readonly";
        txt_city_ec.CssClass = "textbox_readonly";
        txt_zip_ec.CssClass = "textbox_readonly";
        ddl_states_ec.CssClass = "dropdownlist_readonly";
        txt_email1_ec.CssClass = "textbox_readonly";
        txt_email2_ec.CssClass = "textbox_readonly";
        txt_email3_ec.CssClass = "textbox_readonly";
        txt_email4_ec.CssClass = "textbox_readonly";
        txt_email5_ec.CssClass = "textbox_readonly";
        txt_email6_ec.CssClass = "textbox_readonly";
        txt_email7_ec.CssClass = "textbox_readonly";
        txt_email8_ec.CssClass = "textbox_readonly";
        txt_phone_1_ec.CssClass = "textbox_readonly";
        ddl_phone_type_1_ec.CssClass = "dropdownlist_readonly";
        txt_phone_desc_1_ec.CssClass = "textbox_readonly";
        txt_phone_id_1_ec.CssClass = "textbox_readonly";
        txt_phone_2_ec.CssClass = "textbox_readonly";
        ddl_phone_type_2_ec.CssClass = "dropdownlist_readonly";
        txt_phone_desc_2_ec.CssClass = "textbox_readonly";
        txt_phone_id_2_ec.CssClass = "textbox_readonly";
        txt_phone_3_ec.CssClass = "textbox_readonly";
        ddl_phone_type_3_ec.CssClass = "dropdownlist_readonly";
        txt_phone_desc_3_ec.CssClass = "textbox_readonly";
        txt_phone_id_3_ec.CssClass = "textbox_readonly";
        txt_phone_4_ec.CssClass = "textbox_readonly";
        ddl_phone_type_4_ec.CssClass = "dropdownlist_readonly";
        txt_phone_desc_4_ec.CssClass = "textbox_readonly";
        txt_phone_id_4_ec.CssClass = "textbox_readonly";
        txt_phone_5_ec.CssClass = "textbox_readonly";
        ddl_phone_type_5_ec.CssClass = "dropdownlist_readonly";
        txt_phone_desc_5_ec.CssClass = "textbox_readonly";
        txt_phone_id_5_ec.CssClass = "textbox_readonly";
        txt_phone_6_ec.CssClass = "textbox_readonly";
        ddl_phone_type_6_ec.CssClass = "dropdownlist_readonly";
        txt_phone_desc_6_ec.CssClass = "textbox_readonly";
        txt_phone_id_6_ec.CssClass = "textbox_readonly";
        txt_phone_7_ec.CssClass = "textbox_readonly";
        ddl_phone_type_7_ec.CssClass = "dropdownlist_readonly";
        txt_phone_desc_7_ec.CssClass = "textbox_readonly";
        txt_phone_id_7_ec.CssClass = "textbox_readonly";
        txt_phone_8_ec.CssClass = "textbox_readonly";
        ddl_phone_type_8_ec.CssClass = "dropdownlist_readonly";
        txt_phone_desc_8_ec.CssClass = "textbox_readonly";
        txt_phone_id_8_ec.CssClass = "textbox_readonly";
        // Setting Enabled to false renders the controls as disabled, so the user cannot edit them
        // in the browser. Browsers do not post values from disabled inputs.
        txt_title_ec.Enabled = false;
        txt_last_name_ec.Enabled = false;
        txt_first_name_ec.Enabled = false;
        txt_address_ec.Enabled = false;
        txt_address2_ec.Enabled = false;
        txt_city_ec.Enabled = false;
        txt_zip_ec.Enabled = false;
        ddl_states_ec.Enabled = false;
        txt_email1_ec.Enabled = false;
        txt_email2_ec.Enabled = false;
        txt_email3_ec.Enabled = false;
        txt_email4_ec.Enabled = false;
        txt_email5_ec.Enabled = false;
        txt_email6_ec.Enabled = false;
        txt_email7_ec.Enabled = false;
        txt_email8_ec.Enabled = false;
        txt_phone_1_ec.Enabled = false;
        ddl_phone_type_1_ec.Enabled = false;
        txt_phone_desc_1_ec.Enabled = false;
        txt_phone_id_1_ec.Enabled = false;
        txt_phone_2_ec.Enabled = false;
        ddl_phone_type_2_ec.Enabled = false;
        txt_phone_desc_2_ec.Enabled = false;
        txt_phone_id_2_ec.Enabled = false;
        txt_phone_3_ec.Enabled = false;
        ddl_phone_type_3_ec.Enabled = false;
        txt_phone_desc_3_ec.Enabled = false;
        txt_phone_id_3_ec.Enabled = false;
        txt_phone_4_ec.Enabled = false;
        ddl_phone_type_4_ec.Enabled = false;
        txt_phone_desc_4_ec.Enabled = false;
        txt_phone_id_4_ec.Enabled = false;
        txt_phone_5_ec.Enabled = false;
        ddl_phone_type_5_ec.Enabled = false;
        txt_phone_desc_5_ec.Enabled = false;
        txt_phone_id_5_ec.Enabled = false;
        txt_phone_6_ec.Enabled = false;
        ddl_phone_type_6_ec.Enabled = false;
        txt_phone_desc_6_ec.Enabled = false;
        txt_phone_id_6_ec.Enabled = false;
        txt_phone_7_ec.Enabled = false;
        ddl_phone_type_7_ec.Enabled = false;
        txt_phone_desc_7_ec.Enabled = false;
        txt_phone_id_7_ec.Enabled = false;
        txt_phone_8_ec.Enabled = false;
        ddl_phone_type_8_ec.Enabled = false;
        txt_phone_desc_8_ec.Enabled = false;
        txt_phone_id_8_ec.Enabled = false;
        // The four flag checkboxes per phone slot only have Enabled changed. Their CssClass is
        // never set in either toggle method.
        cb_phone_IsSMS_1_ec.Enabled = false;
        cb_phone_IsEmergency_1_ec.Enabled = false;
        cb_phone_IsStudentRelated_1_ec.Enabled = false;
        cb_phone_IsGeneralInfo_1_ec.Enabled = false;
        cb_phone_IsSMS_2_ec.Enabled = false;
        cb_phone_IsEmergency_2_ec.Enabled = false;
        cb_phone_IsStudentRelated_2_ec.Enabled = false;
        cb_phone_IsGeneralInfo_2_ec.Enabled = false;
        cb_phone_IsSMS_3_ec.Enabled = false;
        cb_phone_IsEmergency_3_ec.Enabled = false;
        cb_phone_IsStudentRelated_3_ec.Enabled = false;
        cb_phone_IsGeneralInfo_3_ec.Enabled = false;
        cb_phone_IsSMS_4_ec.Enabled = false;
        cb_phone_IsEmergency_4_ec.Enabled = false;
        cb_phone_IsStudentRelated_4_ec.Enabled = false;
        cb_phone_IsGeneralInfo_4_ec.Enabled = false;
        cb_phone_IsSMS_5_ec.Enabled = false;
        cb_phone_IsEmergency_5_ec.Enabled = false;
        cb_phone_IsStudentRelated_5_ec.Enabled = false;
        cb_phone_IsGeneralInfo_5_ec.Enabled = false;
        cb_phone_IsSMS_6_ec.Enabled = false;
        cb_phone_IsEmergency_6_ec.Enabled = false;
        cb_phone_IsStudentRelated_6_ec.Enabled = false;
        cb_phone_IsGeneralInfo_6_ec.Enabled = false;
        cb_phone_IsSMS_7_ec.Enabled = false;
        cb_phone_IsEmergency_7_ec.Enabled = false;
        cb_phone_IsStudentRelated_7_ec.Enabled = false;
        cb_phone_IsGeneralInfo_7_ec.Enabled = false;
        cb_phone_IsSMS_8_ec.Enabled = false;
        cb_phone_IsEmergency_8_ec.Enabled = false;
        cb_phone_IsStudentRelated_8_ec.Enabled = false;
        cb_phone_IsGeneralInfo_8_ec.Enabled = false;
    }
    /// <summary>
    /// The mirror of DisableEmergencyContactFields. It hides the notice and restores the "textbox"
    /// and "dropdownlist" classes on the same controls. Enabled and CssClass are kept in view
    /// state, so whichever method ran last stays in force across postbacks until the other one
    /// runs.
    /// </summary>
    protected void EnableEmergencyContactFields() {
        lbl_primary_contact_notice.Visible = false;
        txt_title_ec.CssClass = "textbox";
        txt_last_name_ec.CssClass = "textbox";
        txt_first_name_ec.CssClass = "textbox";
        txt_address_ec.CssClass = "textbox";
        txt_address2_ec.CssClass = "textbox";
        txt_city_ec.CssClass = "textbox";
        txt_zip_ec.CssClass = "textbox";
        ddl_states_ec.CssClass = "dropdownlist";
        txt_email1_ec.CssClass = "textbox";
        txt_email2_ec.CssClass = "textbox";
        txt_email3_ec.CssClass = "textbox";
        txt_email4_ec.CssClass = "textbox";
        txt_email5_ec.CssClass = "textbox";
        txt_email6_ec.CssClass = "textbox";
        txt_email7_ec.CssClass = "textbox";
        txt_email8_ec.CssClass = "textbox";
        txt_phone_1_ec.CssClass = "textbox";
        ddl_phone_type_1_ec.CssClass = "dropdownlist";
        txt_phone_desc_1_ec.CssClass = "textbox";
        txt_phone_id_1_ec.CssClass = "textbox";
        txt_phone_2_ec.CssClass = "textbox";
        ddl_phone_type_2_ec.CssClass = "dropdownlist";
        txt_phone_desc_2_ec.CssClass = "textbox";
        txt_phone_id_2_ec.CssClass = "textbox";
        txt_phone_3_ec.CssClass = "textbox";
        ddl_phone_type_3_ec.CssClass = "dropdownlist";
        txt_phone_desc_3_ec.CssClass = "textbox";
        txt_phone_id_3_ec.CssClass = "textbox";
        txt_phone_4_ec.CssClass = "textbox";
        ddl_phone_type_4_ec.CssClass = "dropdownlist";
        txt_phone_desc_4_ec.CssClass = "textbox";
        txt_phone_id_4_ec.CssClass = "textbox";
        txt_phone_5_ec.CssClass = "textbox";
        ddl_phone_type_5_ec.CssClass = "dropdownlist";
        txt_phone_desc_5_ec.CssClass = "textbox";
        txt_phone_id_5_ec.CssClass = "textbox";
        txt_phone_6_ec.CssClass = "textbox";
        ddl_phone_type_6_ec.CssClass = "dropdownlist";
        txt_phone_desc_6_ec.CssClass = "textbox";
        txt_phone_id_6_ec.CssClass = "textbox";
        txt_phone_7_ec.CssClass = "textbox";
        ddl_phone_type_7_ec.CssClass = "dropdownlist";
        txt_phone_desc_7_ec.CssClass = "textbox";
        txt_phone_id_7_ec.CssClass = "textbox";
        txt_phone_8_ec.CssClass = "textbox";
        ddl_phone_type_8_ec.CssClass = "dropdownlist";
        txt_phone_desc_8_ec.CssClass = "textbox";
        txt_phone_id_8_ec.CssClass = "textbox";
        // Turns editing back on for every field that DisableEmergencyContactFields turned off, in
        // the same order. This lets a maintainer compare the two lists line by line.
        txt_title_ec.Enabled = true;
        txt_last_name_ec.Enabled = true;
        txt_first_name_ec.Enabled = true;
        txt_address_ec.Enabled = true;
        txt_address2_ec.Enabled = true;
        txt_city_ec.Enabled = true;
        txt_zip_ec.Enabled = true;
        ddl_states_ec.Enabled = true;
        txt_email1_ec.Enabled = true;
        txt_email2_ec.Enabled = true;
        txt_email3_ec.Enabled = true;
        txt_email4_ec.Enabled = true;
        txt_email5_ec.Enabled = true;
        txt_email6_ec.Enabled = true;
        txt_email7_ec.Enabled = true;
        txt_email8_ec.Enabled = true;
        txt_phone_1_ec.Enabled = true;
        ddl_phone_type_1_ec.Enabled = true;
        txt_phone_desc_1_ec.Enabled = true;
        txt_phone_id_1_ec.Enabled = true;
        txt_phone_2_ec.Enabled = true;
        ddl_phone_type_2_ec.Enabled = true;
        txt_phone_desc_2_ec.Enabled = true;
        txt_phone_id_2_ec.Enabled = true;
        txt_phone_3_ec.Enabled = true;
        ddl_phone_type_3_ec.Enabled = true;
        txt_phone_desc_3_ec.Enabled = true;
        txt_phone_id_3_ec.Enabled = true;
        txt_phone_4_ec.Enabled = true;
        ddl_phone_type_4_ec.Enabled = true;
        txt_phone_desc_4_ec.Enabled = true;
        txt_phone_id_4_ec.Enabled = true;
        txt_phone_5_ec.Enabled = true;
        ddl_phone_type_5_ec.Enabled = true;
        txt_phone_desc_5_ec.Enabled = true;
        txt_phone_id_5_ec.Enabled = true;
        txt_phone_6_ec.Enabled = true;
        ddl_phone_type_6_ec.Enabled = true;
        txt_phone_desc_6_ec.Enabled = true;
        txt_phone_id_6_ec.Enabled = true;
        txt_phone_7_ec.Enabled = true;
        ddl_phone_type_7_ec.Enabled = true;
        txt_phone_desc_7_ec.Enabled = true;
        txt_phone_id_7_ec.Enabled = true;
        txt_phone_8_ec.Enabled = true;
        ddl_phone_type_8_ec.Enabled = true;
        txt_phone_desc_8_ec.Enabled = true;
        txt_phone_id_8_ec.Enabled = true;
        // The checkboxes are enabled last, matching the disable method, and their CSS class is
        // again left unchanged.
        cb_phone_IsSMS_1_ec.Enabled = true;
        cb_phone_IsEmergency_1_ec.Enabled = true;
        cb_phone_IsStudentRelated_1_ec.Enabled = true;
        cb_phone_IsGeneralInfo_1_ec.Enabled = true;
        cb_phone_IsSMS_2_ec.Enabled = true;
        cb_phone_IsEmergency_2_ec.Enabled = true;
        cb_phone_IsStudentRelated_2_ec.Enabled = true;
        cb_phone_IsGeneralInfo_2_ec.Enabled = true;
        cb_phone_IsSMS_3_ec.Enabled = true;
        cb_phone_IsEmergency_3_ec.Enabled = true;
        cb_phone_IsStudentRelated_3_ec.Enabled = true;
        cb_phone_IsGeneralInfo_3_ec.Enabled = true;
        cb_phone_IsSMS_4_ec.Enabled = true;
        cb_phone_IsEmergency_4_ec.Enabled = true;
        cb_phone_IsStudentRelated_4_ec.Enabled = true;
        cb_phone_IsGeneralInfo_4_ec.Enabled = true;
        cb_phone_IsSMS_5_ec.Enabled = true;
        cb_phone_IsEmergency_5_ec.Enabled = true;
        cb_phone_IsStudentRelated_5_ec.Enabled = true;
        cb_phone_IsGeneralInfo_5_ec.Enabled = true;
        cb_phone_IsSMS_6_ec.Enabled = true;
        cb_phone_IsEmergency_6_ec.Enabled = true;
        cb_phone_IsStudentRelated_6_ec.Enabled = true;
        cb_phone_IsGeneralInfo_6_ec.Enabled = true;
        cb_phone_IsSMS_7_ec.Enabled = true;
        cb_phone_IsEmergency_7_ec.Enabled = true;
        cb_phone_IsStudentRelated_7_ec.Enabled = true;
        cb_phone_IsGeneralInfo_7_ec.Enabled = true;
        cb_phone_IsSMS_8_ec.Enabled = true;
        cb_phone_IsEmergency_8_ec.Enabled = true;
        cb_phone_IsStudentRelated_8_ec.Enabled = true;
        cb_phone_IsGeneralInfo_8_ec.Enabled = true;
    }
    /// <summary>
    /// Decides whether the contact for FamRefNum may be edited. It is locked when StuContactRef
    /// holds at least one RecordType 1 row for that family joined to a Students row with IsMember =
    /// 1, and editable otherwise. The method returns nothing and only changes the state of the
    /// controls.
    /// </summary>
    protected void CheckEmergencyContactIsPrimaryContact(long FamRefNum) {
        // The Students table name comes from SqlTableDefinitions.GetAYearTablename, while
        // StuContactRef is a fixed name. Only the students table is resolved per call.
        string studentsAYear = SqlTableDefinitions.GetAYearTablename("Students");
        string tempByAYear = "StuContactRef";
        // SELECT scr.* is used only for the row count; no column of the result is read. A family
        // linked with RecordType 1 only to students whose IsMember is not 1 gives zero rows.
        System.Data.DataTable dt_temp_name = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT scr.* FROM " + tempByAYear + " scr JOIN " + studentsAYear + " s ON scr.StuRefNum = s.StuRefNum WHERE scr.RecordType = 1 AND s.IsMember = 1 AND scr.FamRefNum = " + FamRefNum.ToString() + ";");
        // One matching row is enough to lock the fields. For example, family 1203 linked with
        // RecordType 1 to a single member student makes Rows.Count 1, which takes the disable
        // branch. No matching rows takes the enable branch.
        if (dt_temp_name.Rows.Count > 0) {
            DisableEmergencyContactFields();
        } else {
            // Calling the enable method explicitly matters when the user moves from a locked
            // contact to another one. Without it the fields would stay disabled from the earlier
            // selection.
            EnableEmergencyContactFields();
        }
    }
}
