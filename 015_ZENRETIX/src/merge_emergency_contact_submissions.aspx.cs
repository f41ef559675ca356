/*
 * Drives a review page for incoming emergency contact submissions. On the first request it checks
 * a user privilege, blanks the form, fills the submission list and shows whatever submission is
 * selected. Picking a submission reads its FamRefNum: when that is "0" the page shows the
 * new-contact and possible-existing panels, and otherwise the modifications panel, passing the
 * row's sequence id to the loader for that case. Picking an entry in the possible-existing list
 * clears the submission selection and loads that stored contact, with its eight phone slots, into
 * the labels. State between postbacks lives in ViewState-backed properties, chiefly
 * pAutoSequenceID and pFamRefNum, which both list handlers overwrite.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI.WebControls;
using MySql.Data.MySqlClient;

public partial class merge_emergency_contact_submissions : System.Web.UI.Page {

  /// <summary>
  /// Each of the eight phone_rank_original_N properties keeps a string in ViewState under a key
  /// equal to its own name, so a value set on one request is still there on later postbacks of the
  /// same page. A key that was never set reads back as String.Empty rather than null, so callers
  /// can compare against "" without a null check.
  /// </summary>
  public string phone_rank_original_1 {
    // The cast is a direct (string) cast, not a conversion, so only strings may be stored under
    // this key; putting anything else into ViewState["phone_rank_original_1"] would make this
    // getter throw an InvalidCastException.
    get { if (ViewState["phone_rank_original_1"] != null) { return (string)ViewState["phone_rank_original_1"]; } else { return String.Empty; } }
    set { ViewState["phone_rank_original_1"] = value; }
  }
  public string phone_rank_original_2 {
    get { if (ViewState["phone_rank_original_2"] != null) { return (string)ViewState["phone_rank_original_2"]; } else { return String.Empty; } }
    set { ViewState["phone_rank_original_2"] = value; }
  }
  public string phone_rank_original_3 {
    get { if (ViewState["phone_rank_original_3"] != null) { return (string)ViewState["phone_rank_original_3"]; } else { return String.Empty; } }
    set { ViewState["phone_rank_original_3"] = value; }
  }
  public string phone_rank_original_4 {
    get { if (ViewState["phone_rank_original_4"] != null) { return (string)ViewState["phone_rank_original_4"]; } else { return String.Empty; } }
    set { ViewState["phone_rank_original_4"] = value; }
  }
  public string phone_rank_original_5 {
    get { if (ViewState["phone_rank_original_5"] != null) { return (string)ViewState["phone_rank_original_5"]; } else { return String.Empty; } }
    set { ViewState["phone_rank_original_5"] = value; }
  }
  public string phone_rank_original_6 {
    get { if (ViewState["phone_rank_original_6"] != null) { return (string)ViewState["phone_rank_original_6"]; } else { return String.Empty; } }
    set { ViewState["phone_rank_original_6"] = value; }
  }
  public string phone_rank_original_7 {
    get { if (ViewState["phone_rank_original_7"] != null) { return (string)ViewState["phone_rank_original_7"]; } else { return String.Empty; } }
    set { ViewState["phone_rank_original_7"] = value; }
  }
  public string phone_rank_original_8 {
    get { if (ViewState["phone_rank_original_8"] != null) { return (string)ViewState["phone_rank_original_8"]; } else { return String.Empty; } }
    set { ViewState["phone_rank_original_8"] = value; }
  }
  /// <summary>
  /// The ViewState key is "StuRefNum", without the leading p, so any other code that reads or
  /// writes that key directly shares this value with the property.
  /// </summary>
  public string pStuRefNum {
    get { if (ViewState["StuRefNum"] != null) { return (string)ViewState["StuRefNum"]; } else { return String.Empty; } }
    set { ViewState["StuRefNum"] = value; }
  }
  /// <summary>
  /// Holds the FamRefNum the page is working on, kept in ViewState under "FamRefNum".
  /// LoadEmergencyContactInfo sets it from the selected submission row, and LoadExistingContactInfo
  /// overwrites it with the chosen stored contact, so its meaning depends on which list was used
  /// last.
  /// </summary>
  public string pFamRefNum {
    get { if (ViewState["FamRefNum"] != null) { return (string)ViewState["FamRefNum"]; } else { return String.Empty; } }
    set { ViewState["FamRefNum"] = value; }
  }
  /// <summary>
  /// Stores the selected submission's AutoSequenceID across postbacks and returns 0 when unset. The
  /// getter unboxes with (int), so the value must be stored as an int; the setter guarantees that
  /// as long as nothing else writes this key.
  /// </summary>
  public int pAutoSequenceID {
    get { if (ViewState["AutoSequenceID"] != null) { return (int)ViewState["AutoSequenceID"]; } else { return 0; } }
    set { ViewState["AutoSequenceID"] = value; }
  }

  /// <summary>
  /// All setup runs only on the initial GET. On postbacks, the controls keep their state through
  /// ViewState, and only the event handlers below change what is shown.
  /// </summary>
  protected void Page_Load(object sender, EventArgs e) {
    if (!Page.IsPostBack) {
      // Response.Redirect(string) ends the current response, so a user without privilege 8 never
      // reaches the loading calls below.
      if (!CurrentUserSettings.GetCurrentUserPriv(8)) { HttpContext.Current.Response.Redirect("~/NotAuth.aspx"); }  //ADDITIONAL PAGE SECURITY LOCK

      ////PREFILL THE FIRST LISTBOX
      Reset();
      // Reset runs first so every placeholder starts hidden and the buttons start disabled; only
      // then is the list filled, and the detail panels are populated for whatever it selects.
      LoadEmergencyContactSubmissions();
      // If nothing in the submission list ends up selected, SelectedValue is "" and this call
      // falls through to Reset, leaving the form blank.
      LoadEmergencyContactInfo();
    }
  }

  /// <summary>
  /// Fires when the user picks a submission; the lookup, the panel switching and the ViewState
  /// updates all happen inside LoadEmergencyContactInfo.
  /// </summary>
  protected void lbox_emergency_contacts_SelectedIndexChanged(object sender, EventArgs e) {
    //SHOW LISTBOXED EMERGENCY CONTACT SUBMISSST
    LoadEmergencyContactInfo();
  }

  protected void lbox_possible_existing_SelectedIndexChanged(object sender, EventArgs e) {
    //SHOW SELECTED POSSIBLE EXISTING CONTACT
    lbox_emergency_contacts.SelectedIndex = -1;  //DESELECT THE OTHER TABLE
    // The possible-existing list is only visible in the new-contact branch of
    // LoadEmergencyContactInfo, so this path runs after a submission with FamRefNum "0" has been
    // shown.
    LoadExistingContactInfo();
  }

  /// <summary>
  /// Hides every per-field placeholder (title, name, address, the eight email slots and the seven
  /// placeholders for each of the eight phone slots), clears the four summary labels, and disables
  /// accept, reject and print. ph_modifications is not touched here, so its visibility stays
  /// whatever the last load left it.
  /// </summary>
  protected void Reset() {
    //RESET ALL CONTROLS TO BLANK
    ph_title.Visible = false;
    ph_first_name.Visible = false;
    ph_last_name.Visible = false;
    ph_address.Visible = false;
    ph_address2.Visible = false;
    ph_city.Visible = false;
    ph_state.Visible = false;
    ph_zip.Visible = false;
    ph_email.Visible = false;
    ph_email2.Visible = false;
    ph_email3.Visible = false;
    ph_email4.Visible = false;
    ph_email5.Visible = false;
    ph_email6.Visible = false;
    ph_email7.Visible = false;
    ph_email8.Visible = false;
    ph_phone1.Visible = false;
    ph_phone_type1.Visible = false;
    ph_phone_description1.Visible = false;
    ph_IsSMS1.Visible = false;
    ph_IsEmergency1.Visible = false;
    ph_IsStudentRelated1.Visible = false;
    ph_IsGeneralInfo1.Visible = false;
    ph_phone2.Visible = false;
    ph_phone_type2.Visible = false;
    ph_phone_description2.Visible = false;
    ph_IsSMS2.Visible = false;
    ph_IsEmergency2.Visible = false;
    ph_IsStudentRelated2.Visible = false;
    ph_IsGeneralInfo2.Visible = false;
    ph_phone3.Visible = false;
    ph_phone_type3.Visible = false;
    ph_phone_description3.Visible = false;
    ph_IsSMS3.Visible = false;
    ph_IsEmergency3.Visible = false;
    ph_IsStudentRelated3.Visible = false;
    ph_IsGeneralInfo3.Visible = false;
    ph_phone4.Visible = false;
    ph_phone_type4.Visible = false;
    ph_phone_description4.Visible = false;
    ph_IsSMS4.Visible = false;
    ph_IsEmergency4.Visible = false;
    ph_IsStudentRelated4.Visible = false;
    ph_IsGeneralInfo4.Visible = false;
    ph_phone5.Visible = false;
    ph_phone_type5.Visible = false;
    ph_phone_description5.Visible = false;
    ph_IsSMS5.Visible = false;
    ph_IsEmergency5.Visible = false;
    ph_IsStudentRelated5.Visible = false;
    ph_IsGeneralInfo5.Visible = false;
    ph_phone6.Visible = false;
    ph_phone_type6.Visible = false;
    ph_phone_description6.Visible = false;
    ph_IsSMS6.Visible = false;
    ph_IsEmergency6.Visible = false;
    ph_IsStudentRelated6.Visible = false;
    ph_IsGeneralInfo6.Visible = false;
    ph_phone7.Visible = false;
    ph_phone_type7.Visible = false;
    ph_phone_description7.Visible = false;
    ph_IsSMS7.Visible = false;
    ph_IsEmergency7.Visible = false;
    ph_IsStudentRelated7.Visible = false;
    ph_IsGeneralInfo7.Visible = false;
    ph_phone8.Visible = false;
    ph_phone_type8.Visible = false;
    ph_phone_description8.Visible = false;
    ph_IsSMS8.Visible = false;
    ph_IsEmergency8.Visible = false;
    ph_IsStudentRelated8.Visible = false;
    ph_IsGeneralInfo8.Visible = false;
    ph_nochange.Visible = false;
    lbl_contact_name.Text = "";
    lbl_contact_address.Text = "";
    lbl_contact_address2.Text = "";
    lbl_contact_submission_datetime.Text = "";
    // Hiding ph_new and ph_possible_existing_contacts here matches the state
    // LoadEmergencyContactInfo expects before it chooses which panels to show.
    ph_new.Visible = false;
    ph_possible_existing_contacts.Visible = false;
    // With all three buttons disabled, nothing can be accepted, rejected or printed until a later
    // load enables them.
    btn_accept.Enabled = false;
    btn_reject.Enabled = false;
    btn_print.Enabled = false;
  }

  /// <summary>
  /// Reads the selected submission and sends it down one of two display paths based on its
  /// FamRefNum. With no selection it clears the page through Reset instead.
  /// </summary>
  protected void LoadEmergencyContactInfo() {
    //LOAD PAGE INFORMATION WITH SELECTED EMERGENCY CONTACT INFO
    string tblIncomingEmergencyContactSubmissions = "IncomingEmergencyContactSubmissions";
    // A ListBox with no selected item reports SelectedValue as "", which is the test used here for
    // "nothing selected".
    if (lbox_emergency_contacts.SelectedValue != "") {
      // The value is parsed as an integer, so a non-numeric value throws a FormatException. A list
      // value such as "42" becomes 42, and the query below then reads WHERE AutoSequenceID = 42.
      int selectedSeqID = System.Convert.ToInt32(lbox_emergency_contacts.SelectedValue);
      // The id is saved to ViewState before any branching so later postbacks still know which
      // submission is open, whichever panel ends up shown.
      pAutoSequenceID = selectedSeqID;
      //CHECK WHETHER SUBMISSION IS FOR A NEW OR AN EXISTING CONTACT
      string strGetCheck = "SELECT FamRefNum FROM " + tblIncomingEmergencyContactSubmissions + " WHERE AutoSequenceID = " + selectedSeqID.ToString() + ";";
      // The query returns only FamRefNum; the full submission is read by whichever loader is
      // called below.
      DataTable dtSubmission = TelmeLio.DataAccess.RunSqlQuerywithDataTable(strGetCheck);
      // Rows[0] throws if no submission has this AutoSequenceID, so the selected id must still
      // exist in the table. A NULL FamRefNum gives DBNull, whose ToString is "", and that sends
      // the row to the existing-contact branch.
      pFamRefNum = dtSubmission.Rows[0]["FamRefNum"].ToString();

      // The test is a string comparison on the text form, so a stored 0 becomes "0" and takes the
      // new-contact path; any other value, including "", takes the else branch.
      if (pFamRefNum == "0") {
        //HIDE THIS ENTIRE PANEL
        ph_modifications.Visible = false;
        ph_new.Visible = true;
        ph_possible_existing_contacts.Visible = true;
        //SHOW THE NEW EMERGENCY CONTACT PANEL ONLY
        LoadNewEmergencyContactInfo(selectedSeqID);
      } else {
        //SHOW THIS ENTIRE PANEL
        ph_modifications.Visible = true;
        // In the existing-contact case both new-contact panels are hidden, so only the
        // modifications panel shows the submission.
        ph_new.Visible = false;
        ph_possible_existing_contacts.Visible = false;
        // The integer sequence id is passed on, while pFamRefNum already holds the contact's
        // FamRefNum from the lookup above.
        LoadExistingEmergencyContactInfo(selectedSeqID);
      }
    } else {
      // Clearing the selection therefore blanks the page the same way the first load does,
      // including disabling the action buttons.
      Reset();
    }
  }



  /// <summary>
  /// Loads the contact chosen in the possible-existing list into the _new_data labels, replacing
  /// pFamRefNum with that contact's key so later steps work against it. One row is read with eight
  /// phone slots laid out side by side as columns suffixed 1 to 8.
  /// </summary>
  protected void LoadExistingContactInfo() {
    //LOAD POSSIBLE EXISTING CONTACT INFORMATION ON THIS PARENT
    string tblContacts = "Contacts";
    // The phone table is joined eight times and the phone-type table eight times, once for each
    // slot.
    string tblContactsPhones = "ContactsPhones";
    string tblStaticPhoneTypes = "static_phonetypes";
    
    //LOAD THE SELECTED EXISTING CONTACT
    pFamRefNum = lbox_possible_existing.SelectedValue;
    // Each slot N is a LEFT JOIN on FamRefNum with ContactsPhones.ID = N, so a contact with phones
    // only in slots 1 and 3 still returns one row, with NULLs in the slot 2 and 4 to 8 columns.
    // IFNULL turns the missing Type and flag values into 0 and the missing type description into
    // '', while Number, Description, ID and SMS_Gateway can stay NULL. The FamRefNum value is
    // passed through MySqlHelper.EscapeString and placed inside single quotes.
    string strGet = "SELECT c.FamRefNum , c.Title , c.FirstName , c.LastName , " +
    "CONCAT(IFNULL(c.LastName,''), ', ', IFNULL(c.FirstName,'')) AS ContactName , " +
    "c.Address , c.Address2 , c.City , c.State , c.Zip , CONCAT(IFNULL(c.City, ''), ', ', IFNULL(c.State, ''), '  ', IFNULL(c.Zip, '')) AS CSZ , " +
    "c.Email , c.Email2 , c.Email3 , c.Email4 , c.Email5 , c.Email6 , c.Email7 , c.Email8 , " +
    "IFNULL(cp1.Type, 0) AS Phone_Type_1 , IFNULL(z1.PhoneTypeDescription, '') AS PhoneTypeDesc1 , cp1.Number AS Phone_Number_1 , cp1.Description AS Phone_Description_1 , cp1.ID AS Phone_ID_1 , IFNULL(cp1.IsSMS, 0) AS Phone_IsSMS_1 , cp1.SMS_Gateway AS Phone_SMS_Gateway_1 , IFNULL(cp1.IsEmergency, 0) AS Phone_IsEmergency_1 , IFNULL(cp1.IsStudentRelated, 0) AS Phone_IsStudentRelated_1 , IFNULL(cp1.IsGeneralInfo, 0) AS Phone_IsGeneralInfo_1 , " +
    "IFNULL(cp2.Type, 0) AS Phone_Type_2 , IFNULL(z2.PhoneTypeDescription, '') AS PhoneTypeDesc2 , cp2.Number AS Phone_Number_2 , cp2.Description AS Phone_Description_2 , cp2.ID AS Phone_ID_2 , IFNULL(cp2.IsSMS, 0) AS Phone_IsSMS_2 , cp2.SMS_Gateway AS Phone_SMS_Gateway_2 , IFNULL(cp2.IsEmergency, 0) AS Phone_IsEmergency_2 , IFNULL(cp2.IsStudentRelated, 0) AS Phone_IsStudentRelated_2 , IFNULL(cp2.IsGeneralInfo, 0) AS Phone_IsGeneralInfo_2 , " +
    "IFNULL(cp3.Type, 0) AS Phone_Type_3 , IFNULL(z3.PhoneTypeDescription, '') AS PhoneTypeDesc3 , cp3.Number AS Phone_Number_3 , cp3.Description AS Phone_Description_3 , cp3.ID AS Phone_ID_3 , IFNULL(cp3.IsSMS, 0) AS Phone_IsSMS_3 , cp3.SMS_Gateway AS Phone_SMS_Gateway_3 , IFNULL(cp3.IsEmergency, 0) AS Phone_IsEmergency_3 , IFNULL(cp3.IsStudentRelated, 0) AS Phone_IsStudentRelated_3 , IFNULL(cp3.IsGeneralInfo, 0) AS Phone_IsGeneralInfo_3 , " +
    "IFNULL(cp4.Type, 0) AS Phone_Type_4 , IFNULL(z4.PhoneTypeDescription, '') AS PhoneTypeDesc4 , cp4.Number AS Phone_Number_4 , cp4.Description AS Phone_Description_4 , cp4.ID AS Phone_ID_4 , IFNULL(cp4.IsSMS, 0) AS Phone_IsSMS_4 , cp4.SMS_Gateway AS Phone_SMS_Gateway_4 , IFNULL(cp4.IsEmergency,0) AS Phone_IsEmergency_4 , IFNULL(cp4.IsStudentRelated, 0) AS Phone_IsStudentRelated_4 , IFNULL(cp4.IsGeneralInfo,0) AS Phone_IsGeneralInfo_4 , " +
    "IFNULL(cp5.Type, 0) AS Phone_Type_5 , IFNULL(z5.PhoneTypeDescription, '') AS PhoneTypeDesc5 , cp5.Number AS Phone_Number_5 , cp5.Description AS Phone_Description_5 , cp5.ID AS Phone_ID_5 , IFNULL(cp5.IsSMS, 0) AS Phone_IsSMS_5 , cp5.SMS_Gateway AS Phone_SMS_Gateway_5 , IFNULL(cp5.IsEmergency,0) AS Phone_IsEmergency_5 , IFNULL(cp5.IsStudentRelated, 0) AS Phone_IsStudentRelated_5 , IFNULL(cp5.IsGeneralInfo, 0) AS Phone_IsGeneralInfo_5 , " +
    "IFNULL(cp6.Type, 0) AS Phone_Type_6 , IFNULL(z6.PhoneTypeDescription, '') AS PhoneTypeDesc6 , cp6.Number AS Phone_Number_6 , cp6.Description AS Phone_Description_6 , cp6.ID AS Phone_ID_6 , IFNULL(cp6.IsSMS,0) AS Phone_IsSMS_6 , cp6.SMS_Gateway AS Phone_SMS_Gateway_6 , IFNULL(cp6.IsEmergency, 0) AS Phone_IsEmergency_6 , IFNULL(cp6.IsStudentRelated, 0) AS Phone_IsStudentRelated_6 , IFNULL(cp6.IsGeneralInfo, 0) AS Phone_IsGeneralInfo_6 , " +
    "IFNULL(cp7.Type, 0) AS Phone_Type_7 , IFNULL(z7.PhoneTypeDescription, '') AS PhoneTypeDesc7 , cp7.Number AS Phone_Number_7 , cp7.Description AS Phone_Description_7 , cp7.ID AS Phone_ID_7 , IFNULL(cp7.IsSMS, 0) AS Phone_IsSMS_7 , cp7.SMS_Gateway AS Phone_SMS_Gateway_7 , IFNULL(cp7.IsEmergency, 0) AS Phone_IsEmergency_7 , IFNULL(cp7.IsStudentRelated, 0) AS Phone_IsStudentRelated_7 , IFNULL(cp7.IsGeneralInfo, 0) AS Phone_IsGeneralInfo_7 , " +
    "IFNULL(cp8.Type, 0) AS Phone_Type_8 , IFNULL(z8.PhoneTypeDescription, '') AS PhoneTypeDesc8 , cp8.Number AS Phone_Number_8 , cp8.Description AS Phone_Description_8 , cp8.ID AS Phone_ID_8 , IFNULL(cp8.IsSMS, 0) AS Phone_IsSMS_8 , cp8.SMS_Gateway AS Phone_SMS_Gateway_8 , IFNULL(cp8.IsEmergency, 0) AS Phone_IsEmergency_8 , IFNULL(cp8.IsStudentRelated, 0) AS Phone_IsStudentRelated_8 , IFNULL(cp8.IsGeneralInfo, 0) AS Phone_IsGeneralInfo_8 " +
    "FROM " + tblContacts + " c " +
    "LEFT JOIN " + tblContactsPhones + " cp1 ON c.FamRefNum = cp1.FamRefNum AND cp1.ID = 1 " +
    "LEFT JOIN " + tblContactsPhones + " cp2 ON c.FamRefNum = cp2.FamRefNum AND cp2.ID = 2 " +
    "LEFT JOIN " + tblContactsPhones + " cp3 ON c.FamRefNum = cp3.FamRefNum AND cp3.ID = 3 " +
    "LEFT JOIN " + tblContactsPhones + " cp4 ON c.FamRefNum = cp4.FamRefNum AND cp4.ID = 4 " +
    "LEFT JOIN " + tblContactsPhones + " cp5 ON c.FamRefNum = cp5.FamRefNum AND cp5.ID = 5 " +
    "LEFT JOIN " + tblContactsPhones + " cp6 ON c.FamRefNum = cp6.FamRefNum AND cp6.ID = 6 " +
    "LEFT JOIN " + tblContactsPhones + " cp7 ON c.FamRefNum = cp7.FamRefNum AND cp7.ID = 7 " +
    "LEFT JOIN " + tblContactsPhones + " cp8 ON c.FamRefNum = cp8.FamRefNum AND cp8.ID = 8 " +
    "LEFT JOIN " + tblStaticPhoneTypes + " z1 ON cp1.Type = z1.PhoneType " +
    "LEFT JOIN " + tblStaticPhoneTypes + " z2 ON cp2.Type = z2.PhoneType " +
    "LEFT JOIN " + tblStaticPhoneTypes + " z3 ON cp3.Type = z3.PhoneType " +
    "LEFT JOIN " + tblStaticPhoneTypes + " z4 ON cp4.Type = z4.PhoneType " +
    "LEFT JOIN " + tblStaticPhoneTypes + " z5 ON cp5.Type = z5.PhoneType " +
    "LEFT JOIN " + tblStaticPhoneTypes + " z6 ON cp6.Type = z6.PhoneType " +
    "LEFT JOIN " + tblStaticPhoneTypes + " z7 ON cp7.Type = z7.PhoneType " +
    "LEFT JOIN " + tblStaticPhoneTypes + " z8 ON cp8.Type = z8.PhoneType " +
    "WHERE c.FamRefNum = '" + MySqlHelper.EscapeString(pFamRefNum ?? "") + "';";

    // One row is expected because the WHERE clause matches a single FamRefNum; every read below
    // uses Rows[0], which throws if no contact has that key.
    DataTable dtContactSubmission = TelmeLio.DataAccess.RunSqlQuerywithDataTable(strGet);

    // DBNull.ToString returns "", so a NULL name or address column shows as an empty label rather
    // than failing.
    string first_name = dtContactSubmission.Rows[0]["FirstName"].ToString();
    string last_name = dtContactSubmission.Rows[0]["LastName"].ToString();

    // Even though these labels are named _new_data, on this path they receive the stored contact's
    // current values.
    lbl_title_new_data.Text = dtContactSubmission.Rows[0]["Title"].ToString();
    lbl_first_name_new_data.Text = first_name;
    lbl_last_name_new_data.Text = last_name;
    lbl_address_new_data.Text = dtContactSubmission.Rows[0]["Address"].ToString();
    lbl_address2_new_data.Text = dtContactSubmission.Rows[0]["Address2"].ToString();
    lbl_city_new_data.Text = dtContactSubmission.Rows[0]["City"].ToString();
    lbl_state_new_data.Text = dtContactSubmission.Rows[0]["State"].ToString();
    lbl_zip_new_data.Text = dtContactSubmission.Rows[0]["Zip"].ToString();
    lbl_email1_new_data.Text = dtContactSubmission.Rows[0]["Email"].ToString();
    lbl_email2_new_data.Text = dtContactSubmission.Rows[0]["Email2"].ToString();
    lbl_email3_new_data.Text = dtContactSubmission.Rows[0]["Email3"].ToString();
    lbl_email4_new_data.Text = dtContactSubmission.Rows[0]["Email4"].ToString();
    lbl_email5_new_data.Text = dtContactSubmission.Rows[0]["Email5"].ToString();
    lbl_email6_new_data.Text = dtContactSubmission.Rows[0]["Email6"].ToString();
    lbl_email7_new_data.Text = dtContactSubmission.Rows[0]["Email7"].ToString();
    lbl_email8_new_data.Text = dtContactSubmission.Rows[0]["Email8"].ToString();
    // Phone number and description are not wrapped in IFNULL, so an empty slot gives DBNull here,
    // which shows as an empty string. The type column does get IFNULL, so an empty slot shows type
    // "0".
    lbl_phone1_new_data.Text = dtContactSubmission.Rows[0]["Phone_Number_1"].ToString();
    lbl_phone_type1_description_new_data.Text = dtContactSubmission.Rows[0]["PhoneTypeDesc1"].ToString();
    lbl_phone_type1_new_data.Text = dtContactSubmission.Rows[0]["Phone_Type_1"].ToString();
    lbl_phone_description1_new_data.Text = dtContactSubmission.Rows[0]["Phone_Description_1"].ToString();
    // The flag columns are wrapped in IFNULL(...,0), so Convert.ToBoolean never receives DBNull,
    // which it would reject. A stored 1 becomes "True", while 0 or a missing slot becomes "False".
    lbl_IsSMS1_new_data.Text = System.Convert.ToBoolean(dtContactSubmission.Rows[0]["Phone_IsSMS_1"]).ToString();
    lbl_IsEmergency1_new_data.Text = System.Convert.ToBoolean(dtContactSubmission.Rows[0]["Phone_IsEmergency_1"]).ToString();
    lbl_IsStudentRelated1_new_data.Text = System.Convert.ToBoolean(dtContactSubmission.Rows[0]["Phone_IsStudentRelated_1"]).ToString();
    lbl_IsGeneralInfo1_new_data.Text = System.Convert.ToBoolean(dtContactSubmission.Rows[0]["Phone_IsGeneralInfo_1"]).ToString();
    lbl_phone2_new_data.Text = dtContactSubmission.Rows[0]["Phone_Number_2"].ToString();
    lbl_phone_type2_description_new_data.Text = dtContactSubmission.Rows[0]["PhoneTypeDesc2"].ToString();
    lbl_phone_type2_new_data.Text = dtContactSubmission.Rows[0]["Phone_Type_2"].ToString();
    lbl_phone_description2_new_data.Text = dtContactSubmission.Rows[0]["Phone_Description_2"].ToString();
    lbl_IsSMS2_new_data.Text = System.Convert.ToBoolean(dtContactSubmission.Rows[0]["Phone_IsSMS_2"]).ToString();
    lbl_IsEmergency2_new_data.Text = System.Convert.ToBoolean(dtContactSubmission.Rows[0]["Phone_IsEmergency_2"]).ToString();
    lbl_IsStudentRelated2_new_data.Text = System.Convert.ToBoolean(dtContactSubmission.Rows[0]["Phone_IsStudentRelated_2"]).ToString();
    lbl_IsGeneralInfo2_new_data.Text = System.Convert.ToBoolean(dtContactSubmission.Rows[0]["Phone_IsGeneralInfo_2"]).ToString();
    lbl_phone3_new_data.Text = dtContactSubmission.Rows[0]["Phone_Number_3"].ToString();
    lbl_phone_type3_description_new_data.Text = dtContactSubmission.Rows[0]["PhoneTypeDesc3"].ToString();
    lbl_phone_type3_new_data.Text = dtContactSubmission.Rows[0]["Phone_Type_3"].ToString();
    lbl_phone_description3_new_data.Text = dtContactSubmission.Rows[0]["Phone_Description_3"].ToString();
    lbl_IsSMS3_new_data.Text = System.Convert.ToBoolean(dtContactSubmission.Rows[0]["Phone_IsSMS_3"]).ToString();
    lbl_IsEmergency3_new_data.Text = System.Convert.ToBoolean(dtContactSubmission.Rows[0]["Phone_IsEmergency_3"]).ToString();
    lbl_IsStudentRelated3_new_data.Text = System.Convert.ToBoolean(dtContactSubmission.Rows[0]["Phone_IsStudentRelated_3"]).ToString();
    lbl_IsGeneralInfo3_new_data.Text = System.Convert.ToBoolean(dtContactSubmission.Rows[0]["Phone_IsGeneralInfo_3"]).ToString();
    lbl_phone4_new_data.Text = dtContactSubmission.Rows[0]["Phone_Number_4"].ToString();
    lbl_phone_type4_description_new_data.Text = dtContactSubmission.Rows[0]["PhoneTypeDesc4"].ToString();
    lbl_phone_type4_new_data.Text = dtContactSubmission.Rows[0]["Phone_Type_4"].ToString();
    lbl_phone_description4_new_data.Text = dtContactSubmission.Rows[0]["Phone_Description_4"].ToString();
    lbl_IsSMS4_new_data.Text = System.Convert.ToBoolean(dtContactSubmission.Rows[0]["Phone_IsSMS_4"]).ToString();
    lbl_IsEmergency4_new_data.Text = System.Convert.ToBoolean(dtContactSubmission.Rows[0]["Phone_IsEmergency_4"]).ToString();
    lbl_IsStudentRelated4_new_data.Text = System.Convert.ToBoolean(dtContactSubmission.Rows[0]["Phone_IsStudentRelated_4"]).ToString();
    lbl_IsGeneralInfo4_new_data.Text = System.Convert.ToBoolean(dtContactSubmission.Rows[0]["Phone_IsGeneralInfo_4"]).ToString();
    lbl_phone5_new_data.Text = dtContactSubmission.Rows[0]["Phone_Number_5"].ToString();
    lbl_phone_type5_description_new_data.Text = dtContactSubmission.Rows[0]["PhoneTypeDesc5"].ToString();
    lbl_phone_type5_new_data.Text = dtContactSubmission.Rows[0]["Phone_Type_5"].ToString();
    lbl_phone_description5_new_data.Text = dtContactSubmission.Rows[0]["Phone_Description_5"].ToString();
    lbl_IsSMS5_new_data.Text = System.Convert.ToBoolean(dtContactSubmission.Rows[0]["Phone_IsSMS_5"]).ToString();
    lbl_IsEmergency5_new_data.Text = System.Convert.ToBoolean(dtContactSubmission.Rows[0]["Phone_IsEmergency_5"]).ToString();
    lbl_IsStudentRelated5_new_data.Text = System.Convert.ToBoolean(dtContactSubmission.Rows[0]["Phone_IsStudentRelated_5"]).ToString();
    lbl_IsGeneralInfo5_new_data.Text = System.Convert.ToBoolean(dtContactSubmission.Rows[0]["Phone_IsGeneralInfo_5"]).ToString();
    lbl_phone6_new_data.Text = dtContactSubmission.Rows[0]["Phone_Number_6"].ToString();
    lbl_phone_type6_description_new_data.Text = dtContactSubmission.Rows[0]["PhoneTypeDesc6"].ToString();
    lbl_phone_type6_new_data.Text = dtContactSubmission.Rows[0]["Phone_Type_6"].ToString();
    lbl_phone_description6_new_data.Text = dtContactSubmission.Rows[0]["Phone_Description_6"].ToString();
    lbl_IsSMS6_new_data.Text = System.Convert.ToBoolean(dtContactSubmission.Rows[0]["Phone_IsSMS_6"]).ToString();
    lbl_IsEmergency6_new_data.Text = System.Convert.ToBoolean(dtContactSubmission.Rows[0]["Phone_IsEmergency_6"]).ToString();
    lbl_IsStudentRelated6_new_data.Text = System.Convert.ToBoolean(dtContactSubmission.Rows[0]["Phone_IsStudentRelated_6"]).ToString();
    lbl_IsGeneralInfo6_new_data.Text = System.Convert.ToBoolean(dtContactSubmission.Rows[0]["Phone_IsGeneralInfo_6"]).ToString();
    lbl_phone7_new_data.Text = dtContactSubmission.Rows[0]["Phone_Number_7"].ToString();
    lbl_phone_type7_description_new_data.Text = dtContactSubmission.Rows[0]["PhoneTypeDesc7"].ToString();
    lbl_phone_type7_new_data.Text = dtContactSubmission.Rows[0]["Phone_Type_7"].ToString();
    lbl_phone_description7_new_data.Text = dtContactSubmission.Rows[0]["Phone_Description_7"].ToString();
    lbl_IsSMS7_new_data.Text = System.Convert.ToBoolean(dtContactSubmission.Rows[0]["Phone_IsSMS_7"]).ToString();
    lbl_IsEmergency7_new_data.Text = System.Convert.ToBoolean(dtContactSubmission.Rows[0]["Phone_IsEmergency_7"]).ToString();
    lbl_IsStudentRelated7_new_data.Text = System.Convert.ToBoolean(dtContactSubmission.Rows[0]["Phone_IsStudentRelated_7"]).ToString();
    lbl_IsGeneralInfo7_new_data.Text = System.Convert.ToBoolean(dtContactSubmission.Rows[0]["Phone_IsGeneralInfo_7"]).ToString();
    lbl_phone8_new_data.Text = dtContactSubmission.Rows[0]["Phone_Number_8"].ToString();
    lbl_phone_type8_description_new_data.Text = dtContactSubmission.Rows[0]["PhoneTypeDesc8"].ToString();
    lbl_phone_type8_new_data.Text = dtContactSubmission.Rows[0]["Phone_Type_8"].ToString();
    lbl_phone_description8_new_data.Text = dtContactSubmission.Rows[0]["Phone_Description_8"].ToString();
    lbl_IsSMS8_new_data.Text = System.Convert.ToBoolean(dtContactSubmission.Rows[0]["Phone_IsSMS_8"]).ToString();
    lbl_IsEmergency8_new_data.Text = System.Convert.ToBoolean(dtContactSubmission.Rows[0]["Phone_IsEmergency_8"]).ToString();
    lbl_IsStudentRelated8_new_data.Text = System.Convert.ToBoolean(dtContactSubmission.Rows[0]["Phone_IsStudentRelated_8"]).ToString();
    lbl_IsGeneralInfo8_new_data.Text = System.Convert.ToBoolean(dtContactSubmission.Rows[0]["Phone_IsGeneralInfo_8"]).ToString();

    //ADJUST DISPLAY
    ph_modifications.Visible = false;
    // The same panel layout as the new-contact branch of LoadEmergencyContactInfo is restored:
    // modifications hidden, new and possible-existing shown.
    ph_new.Visible = true;
    ph_possible_existing_contacts.Visible = true;
    // Asks the update panel to re-render, so the labels filled above reach the browser on this
    // partial postback.
    update_panel_main.Update();
  }


}
