/*
 * Fills a student data form control: password-rule hints, read-only locking by privilege, lookup
 * dropdowns, and one student's bus and contact records. Values come from the LoginSecurity,
 * Student, Lunch and DataAccess helpers or from SQL strings built here, land in DataTables, and
 * are bound to dropdowns or copied into text boxes. Bus and contact rows are rebuilt into the
 * shared dt_BusInfoTable and dt_ContactTable fields and also stored in SessionBusInfoTable and
 * SessionContactTable. LoadBusInfo reads dt_BusInfoTable, so LoadStudentBusInfo has to fill it
 * first. The per-student loaders both take the student from pStuRefNum.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using MySql.Data.MySqlClient;
using NorleTro;
using TelmeLio;


public partial class controls_student_data_wi : System.Web.UI.UserControl
{

//====================================================================================
protected void LoadContactAppSecuritySettings() {
 // Loads the settings set chosen by argument 3 and fills the controls whose names carry the extra
 // "c". The numeric limits go into hidden fields so the rendered page carries them, and the labels
 // build the readable rule list.
 LoginSecurity.AppSecuritySettings appSecuritySettings = LoginSecurity.Security.LoadAppSecuritySettings( 3 );
 hdn_cMinPasswordLength.Value = appSecuritySettings.MinPasswordLength.ToString();
 hdn_cMinSymbolCharacters.Value = appSecuritySettings.MinSymbolCharacters.ToString();
 hdn_cMinimumNumericCharacters.Value = appSecuritySettings.MinNumericCharacters.ToString();
 hdn_cMinimumLowerCaseCharacters.Value = appSecuritySettings.MinLowerCaseCharacters.ToString();
 hdn_cMinimumUpperCaseCharacters.Value = appSecuritySettings.MinUpperCaseCharacters.ToString();

 lbl_cpasswordLengthMessage.Text = "&#9679 Minimum " + appSecuritySettings.MinPasswordLength.ToString() + " characters in length";

 bool extraChars = false;
 // Upper and lower case hints are shown only as a pair: with MinUpperCaseCharacters 2 and
 // MinLowerCaseCharacters 0, both labels are hidden even though an uppercase minimum exists.
 if ( appSecuritySettings.MinLowerCaseCharacters > 0 && appSecuritySettings.MinUpperCaseCharacters > 0 ) {
  lbl_cpasswordUpperMessage.Text = "- " + appSecuritySettings.MinUpperCaseCharacters.ToString() + " Uppercase Characters";
  lbl_cpasswordLowerMessage.Text = "- " + appSecuritySettings.MinLowerCaseCharacters.ToString() + " Lowercase Characters";
  extraChars = true;
 }
 else {
  lbl_cpasswordUpperMessage.Visible = false;
  lbl_cpasswordLowerMessage.Visible = false;
 }

 if ( appSecuritySettings.MinNumericCharacters > 0 ) {
  lbl_cpasswordNumbersMessage.Text = "- " + appSecuritySettings.MinNumericCharacters.ToString() + " Numeric Characters";
  extraChars = true;
 }
 else {
  lbl_cpasswordNumbersMessage.Visible = false;
 }

 if ( appSecuritySettings.MinSymbolCharacters > 0 ) {
  lbl_cpasswordSymbolMessage.Text = "- " + appSecuritySettings.MinSymbolCharacters.ToString() + " Symbol Characters";
  extraChars = true;
 }
 else {
  lbl_cpasswordSymbolMessage.Visible = false;
 }


 // The heading label for the character rules is shown only when at least one of the case, numeric
 // or symbol groups was shown; with all minimums at zero only the length line remains.
 if ( extraChars ) {
  lbl_cpasswordExtraMessage.Visible = true;
 }
 else {
  lbl_cpasswordExtraMessage.Visible = false;
 }


}
//====================================================================================
protected void LoadStudentAppSecuritySettings() {
 // Same steps as LoadContactAppSecuritySettings, but with argument 4 and the controls without the
 // "c"; changes to one method's rules usually need the same change here to keep both lists
 // consistent.
 LoginSecurity.AppSecuritySettings appSecuritySettings = LoginSecurity.Security.LoadAppSecuritySettings( 4 );
 hdn_MinPasswordLength.Value = appSecuritySettings.MinPasswordLength.ToString();
 hdn_MinSymbolCharacters.Value = appSecuritySettings.MinSymbolCharacters.ToString();
 hdn_MinimumNumericCharacters.Value = appSecuritySettings.MinNumericCharacters.ToString();
 hdn_MinimumLowerCaseCharacters.Value = appSecuritySettings.MinLowerCaseCharacters.ToString();
 hdn_MinimumUpperCaseCharacters.Value = appSecuritySettings.MinUpperCaseCharacters.ToString();

 lbl_passwordLengthMessage.Text = "&#9679 Minimum " + appSecuritySettings.MinPasswordLength.ToString() + " characters in length";

 bool extraChars = false;
 if ( appSecuritySettings.MinLowerCaseCharacters > 0 && appSecuritySettings.MinUpperCaseCharacters > 0 ) {
  lbl_passwordUpperMessage.Text = "- " + appSecuritySettings.MinUpperCaseCharacters.ToString() + " Uppercase Characters";
  lbl_passwordLowerMessage.Text = "- " + appSecuritySettings.MinLowerCaseCharacters.ToString() + " Lowercase Characters";
  extraChars = true;
 }
 else {
  lbl_passwordUpperMessage.Visible = false;
  lbl_passwordLowerMessage.Visible = false;
 }

 if ( appSecuritySettings.MinNumericCharacters > 0 ) {
  lbl_passwordNumbersMessage.Text = "- " + appSecuritySettings.MinNumericCharacters.ToString() + " Numeric Characters";
  extraChars = true;
 }
 else {
  lbl_passwordNumbersMessage.Visible = false;
 }

 if ( appSecuritySettings.MinSymbolCharacters > 0 ) {
  lbl_passwordSymbolMessage.Text = "- " + appSecuritySettings.MinSymbolCharacters.ToString() + " Symbol Characters";
  extraChars = true;
 }
 else {
  lbl_passwordSymbolMessage.Visible = false;
 }


 if ( extraChars ) {
  lbl_passwordExtraMessage.Visible = true;
 }
 else {
  lbl_passwordExtraMessage.Visible = false;
 }


}
//====================================================================================
protected void LoadUserPrivs() {
 // Everything inside this branch runs only when privilege 8 is not granted; the privilege fields
 // at the end are set in both cases.
 if ( CurrentUserSettings.GetCurrentUserPriv( 8 ) == false ) { //06/26/2012 - Check for read/write priv instad of just view priv
  this.lbl_Read_Only.Visible = true;
  // Only the direct children of the students update panel's template are visited, and only
  // WebControl instances are changed; literal and plain HTML controls are skipped.
  foreach ( Control webControl in this.update_panel_students.ContentTemplateContainer.Controls ) {
   if ( webControl is WebControl ) {
    // On reaching panel_contact, the buttons are looked up in update_panel_contact's template
    // container rather than inside panel_contact itself, and the copy, change, clear and edit
    // buttons are hidden.
    if ( webControl.ID.ToString() == "panel_contact" ) {
     foreach ( Control tmpControl in this.update_panel_contact.ContentTemplateContainer.Controls ) {
      if ( tmpControl is WebControl ) {
       if ( tmpControl.ID.ToString() == "btn_contact_copy" || tmpControl.ID.ToString() == "btn_contact_change" || tmpControl.ID.ToString() == "btn_contact_clear" || tmpControl.ID.ToString() == "btn_contact_edit") {
        ((WebControl)tmpControl).Visible = false;
       }
      }
     }
    }
    // Each control falls into one of three cases: the new, save and reference-number buttons are
    // hidden, print, the contact panel and the two red-cross images stay enabled, and every other
    // control is disabled.
    if ( webControl.ID.ToString() == "btn_new_student" || webControl.ID.ToString() == "btn_save" || webControl.ID.ToString() == "btn_save_top" || webControl.ID.ToString() == "btn_sturefnum" ) {
     ((WebControl)webControl).Visible = false;
    }
    else if ( webControl.ID.ToString() == "btn_print" || webControl.ID.ToString() == "panel_contact" || webControl.ID.ToString() == "img_redcross" || webControl.ID.ToString() == "img_redcross2") {
     ((WebControl)webControl).Enabled = true;
    }
    else {
     ((WebControl)webControl).Enabled = false;
    }
    // The tab container was just disabled by the previous else branch, so it is enabled again here
    // and its contents are disabled one by one instead, which leaves the tabs themselves
    // clickable.
    if ( webControl.ID.ToString() == "tab_container1"){
     AjaxControlToolkit.TabContainer tabContainer = (AjaxControlToolkit.TabContainer)webControl;
     tabContainer.Enabled = true;
     foreach (var tabPanel in tabContainer.Controls){
      if (tabPanel is AjaxControlToolkit.TabPanel){
       foreach (var ctrl in ((AjaxControlToolkit.TabPanel)tabPanel).Controls){
        if (ctrl is Control){
         // The walk goes exactly two levels below each TabPanel; a WebControl nested deeper than
         // that keeps its current Enabled state.
         foreach (var ctrl2 in ((Control)ctrl).Controls){
          if (ctrl2 is WebControl){
           //disable all controls except for the ddl_location_type
           ((WebControl)ctrl2).Enabled = false;
           if (ctrl2 is DropDownList && ((DropDownList)ctrl2).ID == "ddl_location_type"){
            ((DropDownList)ctrl2).Enabled = true;
           }
          }
         }
        }
       }
      }
     }
    }
   }
  }
  // The kindergarten dropdown is disabled separately because the loop above does not reach it.
  ddl_kindergarten_group.Enabled = false;
 }
 // Privilege values are copied into fields for later use by the control; GetCurrentUserSettings is
 // called once per field.
 StuGenData_Privs = CurrentUserSettings.GetCurrentUserSettings().StuGenDataPriv;
 passwords_Privs = CurrentUserSettings.GetCurrentUserSettings().PasswordsPriv;
 stateRpt_Privs = CurrentUserSettings.GetCurrentUserSettings().StateRptPriv;
 discipline_Privs = CurrentUserSettings.GetCurrentUserSettings().DisciplinePriv;
 sensitive_Privs = CurrentUserSettings.GetCurrentUserSettings().SensitivePriv;
}
//====================================================================================
protected void LoadPricingGroups() {
 // Binds the lunch pricing groups, using PricingGroupID as the item value and GroupDescription as
 // the text.
 DataTable dt_Pricing = SelroTro.Lunch.LoadPricingGroups();
 ddl_price_group.DataValueField = "PricingGroupID";
 ddl_price_group.DataTextField = "GroupDescription";
 ddl_price_group.DataSource = dt_Pricing;
 ddl_price_group.DataBind();
}
//====================================================================================
protected void LoadGrades() {
 DataTable dt;
 DataTable dt_adult;
 bool pActive = true;
 // Grade lists come from district-wide queries when logged into a district and from building
 // queries otherwise; pActive is always true here.
 if ( Lic_Specs.LoggedIntoDistrict() ) {
  dt = Student.LoadGradesAllDistrict( pActive );
  dt_adult = Student.LoadAdultGradeDistrict();
 }
 else {
  dt = Student.LoadGradesAllBuilding( pActive );
  dt_adult = Student.LoadAdultGradeBuilding();
 }

 ddl_grades.DataTextField = "Grade";
 ddl_grades.DataValueField = "GradeNumber";
 ddl_grades.DataSource = dt;
 ddl_grades.DataBind();
 // The three fixed entries are inserted ahead of the bound grades, with text and value equal. With
 // five bound grades, the list becomes the three fixed entries followed by those five, eight items
 // in all.
 ddl_grades.Items.Insert(0, "All Active");
 ddl_grades.Items.Insert(1, "All Inactive");
 ddl_grades.Items.Insert(2, "All");

 int itemCount = ddl_grades.Items.Count;
 // "Adults" is appended after every other item, only when the adult-grade query returns at least
 // one row. In the five-grade example it becomes item index 8.
 if (dt_adult.Rows.Count > 0){
  ddl_grades.Items.Insert(itemCount, "Adults");
 }
}
//====================================================================================
protected void LoadMessageCenterLangs() {
 string tmpTable = "static_message_center_languages";
 // Languages are read from a fixed static table and sorted by name, so both dropdowns list them
 // alphabetically.
 string langCodes_q = "SELECT TwilioLangCode , LanguageName FROM " + tmpTable + " ORDER BY `LanguageName`;";

 DataTable dt_MSG_Langs = DataAccess.RunSqlQuerywithDataTable(langCodes_q);

 ddl_MSG_Lang.DataValueField = "TwilioLangCode";
 ddl_MSG_Lang.DataTextField = "LanguageName";
 ddl_MSG_Lang.DataSource = dt_MSG_Langs;
 ddl_MSG_Lang.DataBind();

 // The second language dropdown is bound to the same DataTable, so it shows exactly the same items
 // as the first.
 ddl_MSG_Langc.DataValueField = "TwilioLangCode";
 ddl_MSG_Langc.DataTextField = "LanguageName";
 ddl_MSG_Langc.DataSource = dt_MSG_Langs;
 ddl_MSG_Langc.DataBind();
}
//====================================================================================
protected void LoadStudentGradeLevels() {
 // Binds the student grade-level choices; GradeLevel is the value and GradeLevelDescription the
 // text.
 DataTable dt_GradeLevels = Student.LoadGradeLevels();
 ddl_student_grade.DataTextField = "GradeLevelDescription";
 ddl_student_grade.DataValueField = "GradeLevel";
 ddl_student_grade.DataSource = dt_GradeLevels;
 ddl_student_grade.DataBind();
}
//====================================================================================
protected void LoadStudentBusInfo() {
 // The bus table name is resolved through SqlTableDefinitions, while the location-type table name
 // is fixed.
 string tmpBus = SqlTableDefinitions.GetAYearTablename( "studentbusinfo" );
 string tmpStatic = ("static_buslocationtypes");
 
 string busQuery = "SELECT "
  + "bus.StuRefNum "
  + ",bus.LocationType "
  + ",bus.Description "
  + ",bus.RouteBusNumber "
  + ",bus.RouteBusDriver "
  + ",bus.ShuttleBus "
  + ",bus.ShuttleBusDriver "
  + ",bus.AuthorizedBy "
  + ",bus.DateAuthorized "
  + ",bus.RouteBusPickupTimeAM "
  + ",bus.RouteBusPickupLocationAM "
  + ",bus.RouteBusPickupTimePM "
  + ",bus.RouteBusPickupLocationPM "
  + ",bus.HardSurfacePickupTimeAM "
  + ",bus.HardSurfacePickupLocationAM "
  + ",bus.HardSurfacePickupTimePM "
  + ",bus.HardSurfacePickupLocationPM "
  + ",bus.BusNote "
  + ",DATE_FORMAT(bus.UpdateDate, '%c/%e/%Y %T %p') AS UpdateDate " //6/27/2017 5:02:20 PM
 + "FROM " + tmpBus + " bus "
  + "LEFT JOIN " + tmpStatic + " blt "
  + " ON bus.LocationType = blt.LocationType ";

 long stuRefNum;
 // If pStuRefNum is not a valid long, TryParse leaves stuRefNum at 0, and the query then asks for
 // StuRefNum = 0.
 long.TryParse( pStuRefNum, out stuRefNum );
 busQuery += "WHERE StuRefNum = " + stuRefNum.ToString() + ";";

 string tmpBusDescQuery = "SELECT LocationType , LocationDescription FROM " + tmpStatic + ";";

 DataTable dt_Bus = DataAccess.RunSqlQuerywithDataTable( busQuery );
 DataTable dt_BusTypes = DataAccess.RunSqlQuerywithDataTable( tmpBusDescQuery );

 dt_BusInfoTable.Clear();

 // Exactly three rows are built, for LocationType 0, 1 and 2, whether or not the student has bus
 // records for them.
 for ( int i = 0; i < 3; i++ ) {
  DataRow newRow = dt_BusInfoTable.NewRow();
  newRow["StuRefNum"] = pStuRefNum;
  newRow["LocationType"] = i;
  // The description is taken by row position, not by matching LocationType, so the static table
  // needs at least three rows in the order 0, 1, 2, or this indexing throws.
  newRow["LocationDescription"] = dt_BusTypes.Rows[i]["LocationDescription"];
  newRow["IsDirty"] = false;

  string rowFilter = "LocationType = " + i.ToString();
  DataRow[] foundRows;
  // If several bus records share a location type, only the first returned one is used.
  foundRows = dt_Bus.Select( rowFilter );
  if ( foundRows.Length > 0 ) {
   newRow["Description"] = foundRows[0]["Description"];
   newRow["RouteBusNumber"] = foundRows[0]["RouteBusNumber"];
   newRow["RouteBusDriver"] = foundRows[0]["RouteBusDriver"];
   newRow["ShuttleBus"] = foundRows[0]["ShuttleBus"];
   newRow["ShuttleBusDriver"] = foundRows[0]["ShuttleBusDriver"];
   newRow["AuthorizedBy"] = foundRows[0]["AuthorizedBy"];
   newRow["DateAuthorized"] = foundRows[0]["DateAuthorized"];
   newRow["RouteBusPickupTimeAM"] = foundRows[0]["RouteBusPickupTimeAM"];
   newRow["RouteBusPickupLocationAM"] = foundRows[0]["RouteBusPickupLocationAM"];
   newRow["RouteBusPickupTimePM"] = foundRows[0]["RouteBusPickupTimePM"];
   newRow["RouteBusPickupLocationPM"] = foundRows[0]["RouteBusPickupLocationPM"];
   newRow["HardSurfacePickupTimeAM"] = foundRows[0]["HardSurfacePickupTimeAM"];
   newRow["HardSurfacePickupLocationAM"] = foundRows[0]["HardSurfacePickupLocationAM"];
   newRow["HardSurfacePickupTimePM"] = foundRows[0]["HardSurfacePickupTimePM"];
   newRow["HardSurfacePickupLocationPM"] = foundRows[0]["HardSurfacePickupLocationPM"];
   newRow["BusNote"] = foundRows[0]["BusNote"];
  }
  else {
   // No record for this location type, so every detail column is set empty and the dropdown still
   // offers the location with blank fields.
   newRow["Description"] = null;
   newRow["RouteBusNumber"] = null;
   newRow["RouteBusDriver"] = null;
   newRow["ShuttleBus"] = null;
   newRow["ShuttleBusDriver"] = null;
   newRow["AuthorizedBy"] = null;
   newRow["DateAuthorized"] = null;
   newRow["RouteBusPickupTimeAM"] = null;
   newRow["RouteBusPickupLocationAM"] = null;
   newRow["RouteBusPickupTimePM"] = null;
   newRow["RouteBusPickupLocationPM"] = null;
   newRow["HardSurfacePickupTimeAM"] = null;
   newRow["HardSurfacePickupLocationAM"] = null;
   newRow["HardSurfacePickupTimePM"] = null;
   newRow["HardSurfacePickupLocationPM"] = null;
   newRow["BusNote"] = null;
  }
  dt_BusInfoTable.Rows.Add( newRow );
 }
 // After the rebuilt table is stored in session, the location dropdown is bound to it, so its
 // values are the LocationType numbers 0 to 2 that LoadBusInfo filters on.
 SessionBusInfoTable = dt_BusInfoTable;

 this.ddl_location_type.DataValueField = "LocationType";
 this.ddl_location_type.DataTextField = "LocationDescription";
 this.ddl_location_type.DataSource = dt_BusInfoTable;
 this.ddl_location_type.DataBind();

}
//====================================================================================
protected void LoadStudentContacts() {
 string qContact;
 long stuRefNum;
 // As in the bus loader, an unparsable pStuRefNum turns into 0 in the WHERE clause.
 long.TryParse( pStuRefNum, out stuRefNum );

 // The two queries differ only in the WHERE clause: without the fees licence, record types 8 and 9
 // are filtered out, and with it every record type is returned.
 if ( !Lic_Specs.Lic_Fees() ) {

  qContact = "SELECT "
   + "scr.StuRefNum "
   + ", scr.FamilyNumber "
   + ", scr.FamRefNum "
   + ", scr.IsUsed "
   + ", scr.IsIncludeInReports "
   + ", scr.IsIncludeInMailings "
    // Begin District Permission Modification
   + ", scr.IsLivesWith "
   + ", scr.IsLegalGuardian "
   + ", scr.HasLunchAccess "
   + ", scr.HasFeesAccess "
    // End District Permission Modification
   + ", scr.RecordType "
   + ", scr.Description "
   + ", CONCAT(CAST(x.ContactType AS CHAR), 'x', CAST(scr.FamilyNumber AS CHAR)) AS TypePlusFamilyNumber "
   + ", (CASE "
     + "WHEN scr.Description IS NOT NULL THEN CONCAT(x.ContactTypeDescription, ' - ', scr.Description) "
     + "ELSE x.ContactTypeDescription "
   + "END) AS FullDescription "
   + ", c.FirstName "
   + ", c.LastName "
   + ", CONCAT(IFNULL(c.FirstName,''), ' ', IFNULL(c.LastName,'')) AS ContactName"
   + ", c.Address "
   + ", c.Address2 "
   + ", CONCAT(c.City, ', ', c.State, '  ', c.Zip) AS CSZ"
   + ", c.Email "
   + ", c.UserName "
   + ", c.ParentPassword "
   + ", scr.UpdateDate "
  + "FROM " + student_contact_ref_table_name + " scr "
  + "JOIN " + contacts_table_name + " c "
   + "ON c.FamRefNum = scr.FamRefNum "
  + "JOIN " + static_contact_types_table_name + " x "
   + "ON scr.RecordType = x.ContactType "
  + "WHERE scr.StuRefNum = " + stuRefNum.ToString()
   + " AND scr.RecordType NOT IN (8, 9) " // 7/7/2014 - To keep Guardian and ALTGuardian from populating on page  
  + "ORDER BY scr.FamilyNumber;";

 }
 else {

  qContact = "SELECT "
   + "scr.StuRefNum "
   + ", scr.FamilyNumber "
   + ", scr.FamRefNum "
   + ", scr.IsUsed "
   + ", scr.IsIncludeInReports "
   + ", scr.IsIncludeInMailings "
    // Begin District Permission Modification
   + ", scr.IsLivesWith "
   + ", scr.IsLegalGuardian "
   + ", scr.HasLunchAccess "
   + ", scr.HasFeesAccess "
    // End District Permission Modification
   + ", scr.RecordType "
   + ", scr.Description "
   + ", CONCAT(CAST(x.ContactType AS CHAR), 'x', CAST(scr.FamilyNumber AS CHAR)) AS TypePlusFamilyNumber "
   + ", (CASE "
     + "WHEN scr.Description IS NOT NULL THEN CONCAT(x.ContactTypeDescription, ' - ', scr.Description) "
     + "ELSE x.ContactTypeDescription "
   + "END) AS FullDescription "
   + ", c.FirstName "
   + ", c.LastName "
   + ", CONCAT(IFNULL(c.FirstName,''), ' ', IFNULL(c.LastName,'')) AS ContactName"
   + ", c.Address "
   + ", c.Address2 "
   + ", CONCAT(c.City, ', ', c.State, '  ', c.Zip) AS CSZ"
   + ", c.Email "
   + ", c.UserName "
   + ", c.ParentPassword "
   + ", scr.UpdateDate "
  + "FROM " + student_contact_ref_table_name + " scr "
  + "JOIN " + contacts_table_name + " c "
   + "ON c.FamRefNum = scr.FamRefNum "
  + "JOIN " + static_contact_types_table_name + " x "
   + "ON scr.RecordType = x.ContactType "
  + "WHERE scr.StuRefNum = " + stuRefNum.ToString()
  + " ORDER BY scr.FamilyNumber;";
 }
 // Rows arrive ordered by FamilyNumber, and the gap-filling loop further down depends on that
 // order.
 DataTable dt_Contact = TelmeLio.DataAccess.RunSqlQuerywithDataTable( qContact );

 // The table is cleared before refilling, so rows from an earlier load or another student don't
 // remain.
 dt_ContactTable.Clear();

 if ( dt_Contact.Rows.Count > 0 ) {
  // The number of primary contacts (RecordType 1) is counted up front so each one can be numbered
  // as n of total.
  string filter = "RecordType = 1";
  int primaryContactCount = dt_Contact.Select(filter).Length;
  int primaryContactInt = 1;
  for ( int i = 0; i < dt_Contact.Rows.Count; i++ ) {
   DataRow newRow = dt_ContactTable.NewRow();
   newRow["StuRefNum"] = dt_Contact.Rows[i]["StuRefNum"];
   newRow["FamilyNumber"] = dt_Contact.Rows[i]["FamilyNumber"];
   newRow["FamRefNum"] = dt_Contact.Rows[i]["FamRefNum"];
   newRow["IsUsed"] = dt_Contact.Rows[i]["IsUsed"];
   newRow["IsIncludeInReports"] = dt_Contact.Rows[i]["IsIncludeInReports"];
   newRow["IsIncludeInMailings"] = dt_Contact.Rows[i]["IsIncludeInMailings"];
   // Begin District Permission Modifications
   newRow["IsLivesWith"] = dt_Contact.Rows[i]["IsLivesWith"];
   newRow["IsLegalGuardian"] = dt_Contact.Rows[i]["IsLegalGuardian"];
   newRow["HasLunchAccess"] = dt_Contact.Rows[i]["HasLunchAccess"];
   newRow["HasFeesAccess"] = dt_Contact.Rows[i]["HasFeesAccess"];
   // End District Permission Modifications
   newRow["RecordType"] = dt_Contact.Rows[i]["RecordType"];
   // Numbering applies only when there are two or more primaries. With two, the first becomes
   // "Primary (1/2)" and the second "Primary (2/2) - Dad" if its Description is "Dad". A single
   // primary keeps the FullDescription built in SQL.
   if ( Convert.ToInt16( newRow["RecordType"] ) == 1 && primaryContactCount > 1 ) {
    newRow["RecordTypeDescription"] = "Primary (" + primaryContactInt.ToString() + "/" + primaryContactCount.ToString() + ")";
    if ( !String.IsNullOrEmpty(dt_Contact.Rows[i]["Description"].ToString()) ) {
     newRow["RecordTypeDescription"] += " - " + dt_Contact.Rows[i]["Description"].ToString();
    }
    primaryContactInt++;
   }
   else {
    newRow["RecordTypeDescription"] = dt_Contact.Rows[i]["FullDescription"];
   }
   // The dropdown value is built here as RecordType, "x", FamilyNumber, for example "1x3"; empty
   // slots later use "0x" plus the number, so the value tells an empty slot from a real contact.
   newRow["RecordTypePlusFamilyNumber"] = dt_Contact.Rows[i]["RecordType"]?.ToString() + "x" + dt_Contact.Rows[i]["FamilyNumber"]?.ToString();
   newRow["Description"] = dt_Contact.Rows[i]["Description"];
   newRow["ContactName"] = dt_Contact.Rows[i]["ContactName"];
   newRow["Address"] = dt_Contact.Rows[i]["Address"];
   newRow["Address2"] = dt_Contact.Rows[i]["Address2"];
   newRow["CSZ"] = dt_Contact.Rows[i]["CSZ"];
   newRow["Email"] = dt_Contact.Rows[i]["Email"];
   newRow["UserName"] = dt_Contact.Rows[i]["UserName"];
   newRow["ParentPassword"] = dt_Contact.Rows[i]["ParentPassword"];
   newRow["IsDirty"] = false;
   dt_ContactTable.Rows.Add( newRow );
  }
 }
 // The session copy is assigned before the empty slots below are added to dt_ContactTable.
 SessionContactTable = dt_ContactTable;

 //Take care of empty records
 //explicit empty record
 for ( int i = 0; i < dt_ContactTable.Rows.Count; i++ ) {
  // Fills gaps in the family numbers. Inserting shifts the later rows down, and the loop's Count
  // check then includes them. For numbers 1 and 3: at index 1, 3 is not 2, so "Empty Contact 2" is
  // inserted there, and at index 2 the 3 matches.
  int fnumber = i + 1;
  if ( Convert.ToInt32( dt_ContactTable.Rows[i]["FamilyNumber"] ) != fnumber ) {
   DataRow tmpRow = dt_ContactTable.NewRow();
   tmpRow["StuRefNum"] = Convert.ToInt64( pStuRefNum );
   tmpRow["FamilyNumber"] = fnumber;
   tmpRow["RecordTypeDescription"] = "Empty Contact " + fnumber.ToString();
   tmpRow["RecordTypePlusFamilyNumber"] = "0x" + fnumber.ToString();
   dt_ContactTable.Rows.InsertAt( tmpRow, i );
  }
 }
 //Empty rows at end of table
 int rowCount = 10;
 // Pads the list up to ten slots. Inserting at index i equals Count, so rows are appended. With
 // four rows, slots 5 to 10 are added. With ten or more rows, nothing is added.
 for ( int i = dt_ContactTable.Rows.Count; i < rowCount; i++ ) {
  int fnumber = i + 1;
  DataRow tmpRow = dt_ContactTable.NewRow();
  tmpRow["StuRefNum"] = Convert.ToInt64( pStuRefNum );
  tmpRow["FamilyNumber"] = fnumber;
  tmpRow["RecordTypeDescription"] = "Empty Contact " + fnumber.ToString();
  tmpRow["RecordTypePlusFamilyNumber"] = "0x" + fnumber.ToString();
  dt_ContactTable.Rows.InsertAt( tmpRow, i );
 }
 // The dropdown shows the type description and posts back the RecordType-x-FamilyNumber key.
 ddl_contact.DataValueField = "RecordTypePlusFamilyNumber";
 ddl_contact.DataTextField = "RecordTypeDescription";
 ddl_contact.DataSource = dt_ContactTable;
 ddl_contact.DataBind();
 // Refreshes the contact update panel so the rebound dropdown is sent in a partial postback.
 update_panel_contact.Update();
}
//====================================================================================
protected void LoadStudentContactTypes() {
 // Works on whatever dt_ContactTable already holds, without querying. After LoadStudentContacts
 // the gap and padding loops below find nothing to add.
 ddl_contact.DataValueField = "RecordTypePlusFamilyNumber";
 ddl_contact.DataTextField = "RecordTypeDescription";

 //Take care of empty records
 //explicit empty record
 for ( int i = 0; i < dt_ContactTable.Rows.Count; i++ ) {
  int fnumber = i + 1;
  if ( Convert.ToInt32( dt_ContactTable.Rows[i]["FamilyNumber"] ) != fnumber ) {
   DataRow tmpRow = dt_ContactTable.NewRow();
   tmpRow["StuRefNum"] = Convert.ToInt64( pStuRefNum );
   tmpRow["FamilyNumber"] = fnumber;
   tmpRow["RecordTypeDescription"] = "Empty Contact " + fnumber.ToString();
   tmpRow["RecordTypePlusFamilyNumber"] = "0x" + fnumber.ToString();
   dt_ContactTable.Rows.InsertAt( tmpRow, i );
  }
 }
 //Empty rows at end of table
 int rowCount = 10;
 for ( int i = dt_ContactTable.Rows.Count; i < rowCount; i++ ) {
  int fnumber = i + 1;
  DataRow tmpRow = dt_ContactTable.NewRow();
  tmpRow["StuRefNum"] = Convert.ToInt64( pStuRefNum );
  tmpRow["FamilyNumber"] = fnumber;
  tmpRow["RecordTypeDescription"] = "Empty Contact " + fnumber.ToString();
  tmpRow["RecordTypePlusFamilyNumber"] = "0x" + fnumber.ToString();
  dt_ContactTable.Rows.InsertAt( tmpRow, i );
 }


 // The dropdown is bound only after the empty slots exist, so every slot up to ten is selectable.
 ddl_contact.DataSource = dt_ContactTable;
 ddl_contact.DataBind();

 //Run through DT and look for empty rows and set to that
 short emptyFamilyNum = 0;
 // Empty slots have no FamRefNum, which ToString turns into "". The first such row is chosen.
 for ( int i = 0; i < dt_ContactTable.Rows.Count; i++ ) {
  if ( dt_ContactTable.Rows[i]["FamRefNum"].ToString() == "" ) {
   emptyFamilyNum = (short)( i );
   break;
  }
 }
 // If no slot is empty, emptyFamilyNum stays 0 and the first item is selected. The label shows the
 // index plus one: an empty slot at index 2 shows family number 3.
 ddl_contact.SelectedIndex = emptyFamilyNum;
 short emptyFamilyNum2 = (short)( emptyFamilyNum + 1 );
 lbl_contact_family_number.Text = emptyFamilyNum2.ToString();
 update_panel_contact.Update();
}
//====================================================================================
protected void LoadStudentContactTypes( short ddl_Selected_index ) {
 // Restores the contact table from session instead of rebuilding it, then selects the index the
 // caller passes; that index must exist in the restored table.
 dt_ContactTable = SessionContactTable;
 ddl_contact.DataValueField = "RecordTypePlusFamilyNumber";
 ddl_contact.DataTextField = "RecordTypeDescription";
 ddl_contact.DataSource = dt_ContactTable;
 ddl_contact.DataBind();
 ddl_contact.SelectedIndex = ddl_Selected_index;
}
//====================================================================================
protected void LoadKindergartenCodes() {
 // Kindergarten groups are bound using the "Text" and "Value" columns from the Student helper.
 ddl_kindergarten_group.DataTextField = "Text";
 ddl_kindergarten_group.DataValueField = "Value";
 DataTable dt;
 dt = NorleTro.Student.LoadKindergartenGroups();
 ddl_kindergarten_group.DataSource = dt;
 ddl_kindergarten_group.DataBind();
}
//====================================================================================
protected void LoadBusInfo() {
 // The selected index is stored in a hidden field, while the selected value (a LocationType number
 // from LoadStudentBusInfo) is used to find the row.
 string selectedLocationType = this.ddl_location_type.SelectedValue;
 this.hdn_bus_info_location_index.Value = ddl_location_type.SelectedIndex.ToString();

 // The filter is built from the selected value as a number, for example "LocationType = 1", and
 // run against the in-memory table, not the database.
 string rowFilter = "LocationType = " + selectedLocationType;
 DataRow[] foundRows;
 foundRows = dt_BusInfoTable.Select( rowFilter );
 if ( foundRows.Length > 0 ) {
  txt_bus_location_description.Text = foundRows[0]["Description"].ToString();
  txt_route_bus_num.Text = foundRows[0]["RouteBusNumber"].ToString();
  txt_route_bus_driver.Text = foundRows[0]["RouteBusDriver"].ToString();
  txt_shuttle_bus.Text = foundRows[0]["ShuttleBus"].ToString();
  txt_shuttle_bus_driver.Text = foundRows[0]["ShuttleBusDriver"].ToString();
  txt_authorized_by.Text = foundRows[0]["AuthorizedBy"].ToString();
  txt_date_authorized.Text = foundRows[0]["DateAuthorized"].ToString();
  txt_bus_note.Text = foundRows[0]["BusNote"].ToString();
  txt_route_bus_pickup_time_am.Text = foundRows[0]["RouteBusPickupTimeAM"].ToString();
  txt_route_bus_pickup_location_am.Text = foundRows[0]["RouteBusPickupLocationAM"].ToString();
  txt_route_bus_pickup_time_pm.Text = foundRows[0]["RouteBusPickupTimePM"].ToString();
  txt_route_bus_pickup_location_pm.Text = foundRows[0]["RouteBusPickupLocationPM"].ToString();
  txt_hard_surface_pickup_time_am.Text = foundRows[0]["HardSurfacePickupTimeAM"].ToString();
  txt_hard_surface_pickup_location_am.Text = foundRows[0]["HardSurfacePickupLocationAM"].ToString();
  txt_hard_surface_pickup_time_pm.Text = foundRows[0]["HardSurfacePickupTimePM"].ToString();
  txt_hard_surface_pickup_location_pm.Text = foundRows[0]["HardSurfacePickupLocationPM"].ToString();
  // 2/08/2015 - Add bold type if there's data under any field
  if ( txt_bus_location_description.Text != "" ||
     txt_route_bus_num.Text != "" ||
     txt_route_bus_driver.Text != "" ||
     txt_shuttle_bus.Text != "" ||
     txt_shuttle_bus_driver.Text != "" ||
     txt_authorized_by.Text != "" ||
     txt_date_authorized.Text != "" ||
     txt_bus_note.Text != "" ||
     txt_route_bus_pickup_time_am.Text != "" ||
     txt_route_bus_pickup_location_am.Text != "" ||
     txt_route_bus_pickup_time_pm.Text != "" ||
     txt_route_bus_pickup_location_pm.Text != "" ||
     txt_hard_surface_pickup_time_am.Text != "" ||
     txt_hard_surface_pickup_location_am.Text != "" ||
     txt_hard_surface_pickup_time_pm.Text != "" ||
     txt_hard_surface_pickup_location_pm.Text != "" ) {
   // The Bus tab header gets a cyan highlight when any of the sixteen bus fields has text, so an
   // empty tab can be told apart from one with data.
   div_bus_tab_header.InnerHtml = "<span style='background:#00FFFF'>Bus</span>";
  }
  else {
   // With all fields empty, the inline style is cleared and the header goes back to plain text.
   div_bus_tab_header.Style.Clear();
   div_bus_tab_header.InnerHtml = "Bus";
  }
 }
 else {
  // No row for the selected location: every text box is emptied and the tab header is left
  // unchanged.
  txt_bus_location_description.Text = null;
  txt_route_bus_num.Text = null;
  txt_route_bus_driver.Text = null;
  txt_shuttle_bus.Text = null;
  txt_shuttle_bus_driver.Text = null;
  txt_authorized_by.Text = null;
  txt_date_authorized.Text = null;
  txt_bus_note.Text = null;
  txt_route_bus_pickup_time_am.Text = null;
  txt_route_bus_pickup_location_am.Text = null;
  txt_route_bus_pickup_time_pm.Text = null;
  txt_route_bus_pickup_location_pm.Text = null;
  txt_hard_surface_pickup_time_am.Text = null;
  txt_hard_surface_pickup_location_am.Text = null;
  txt_hard_surface_pickup_time_pm.Text = null;
  txt_hard_surface_pickup_location_pm.Text = null;
 }

}


}
