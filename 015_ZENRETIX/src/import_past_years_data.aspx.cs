/*
 * Copies student-linked data (health records, test scores, contacts and contact links) from a
 * source database into a destination database, leaving out what a reference database already
 * holds. In Prior Year mode it also copies custom fields, templates, list reports, credit
 * requirements and version rows. The operator picks mode "P" (Prior Year) or "M" (Move up), names
 * the databases, and presses Verify, whose checks enable either Delete or Start Import. Each
 * request builds a new page object, so every button handler re-runs CheckOkayToImport to refill
 * the names, shared-building list and grade lists that later steps read.
 */
using System;
using System.Collections;
using System.Data;
using System.Text.RegularExpressions;
using System.Web.UI.WebControls;
using TelmeLio;

/// <summary>
/// Each request gets a fresh instance of this page, so the private fields and the string fields at
/// the end of the class start from their initializers on every postback. Only control values carry
/// over between requests. That is why each handler rebuilds its state through CheckOkayToImport,
/// and BuildTableNames where needed, before running any SQL.
/// </summary>
public class import_past_years_data : System.Web.UI.Page {

   /// <summary>
   /// Names of source tables that match the 13-character "_students" pattern. Only
   /// BuildListOfPastYearsStudentsTables fills this, and only in Prior Year mode. The Prior Year
   /// Copy methods turn it into a UNION DISTINCT subquery of StuRefNums. In Move up mode it stays
   /// null and is not read.
   /// </summary>
   private ArrayList al_source_students_tables;
   private ArrayList al_reference_students_tables;
   /// <summary>
   /// Start year for each entry of al_source_students_tables, at the same index; for example
   /// "2122_Students" gives 2021. CopyDatabaseVersionRecords copies one DatabaseVersion year per
   /// entry.
   /// </summary>
   private ArrayList al_source_years;
   private ArrayList al_reference_years;
   /// <summary>
   /// Buildings whose BuildingNumber appears in both the source and the reference building lists,
   /// filled by BuildSharedBuildingsList during CheckOkayToImport. Every loop over custom-field
   /// tables walks this table.
   /// </summary>
   private DataTable dt_shared_buildings_list;

   protected Label lbl_import_type;
   protected RadioButtonList rbl_import_type;
   protected PlaceHolder ph_district_converted_client_choice;
   protected Label lbl_district_converted_client;
   protected RadioButtonList rbl_district_converted_client;
   protected PlaceHolder ph_overwrite_stucontactref_choice;
   protected Label lbl_return_student_header;
   protected Label lbl_overwrite_stucontactref;
   protected RadioButtonList rbl_overwrite_stucontactref;
   protected Label ph_overwrite_stucontactrefother_choice;
   protected RadioButtonList rbl_overwrite_stucontactrefother;
   protected Label lbl_source_column;
   protected Label lbl_source_column_description;
   protected TextBox txt_source_db;
   protected Label lbl_reference_column;
   protected Label lbl_reference_column_description;
   protected TextBox txt_reference_db;
   protected Label lbl_destination_column;
   protected Label lbl_destination_column_description;
   protected TextBox txt_destination_db;
   protected PlaceHolder ph_moveup_db;
   protected Label lbl_moveup_column;
   protected Label lbl_moveup_column_description;
   protected TextBox txt_moveup_db;
   protected Label lbl_student_grades;
   protected Label lbl_student_grades_from;
   protected TextBox txt_student_grades_from;
   protected Label lbl_student_grades_to;
   protected TextBox txt_student_grades_to;
   protected Button btn_verify;
   protected Button btn_delete;
   protected Label lbl_delete_message;
   protected Button btn_start_import;
   protected Label lbl_database_version;
   protected PlaceHolder ph_scr_delete_syntax;
   protected TextBox txt_delete_syntax;
   protected Label lbl_import_status;
   protected Label lbl_syntax_reminder;

   //Local functions.

   protected void Page_Load(object sender, EventArgs e)
   {
      // Runs only on the first request of a visit, not on postbacks. The access checks, default
      // values and the YearInd reset below therefore happen once per page visit.
      if(!IsPostBack)
      {
         // A session whose flag is missing or not "1" is sent to the next-year preparation page.
         // Response.Redirect(url) ends the response, so nothing below runs for that user,
         // including the schema reset.
         if(Session["USER_IS_ZENRETIX"] == null || Session["USER_IS_ZENRETIX"].ToString() != "1")
         {//ZENRETIX personnel access only.
            System.Web.HttpContext.Current.Response.Redirect("~/Utilities/PrepareForNextYear.aspx");
         }
         txt_source_db.Text="";
         txt_reference_db.Text="";
         // The destination is fixed to YearInd and cannot be edited, which the schema reset below
         // depends on: the import always writes into the schema this page has just emptied.
         txt_destination_db.Text="YearInd";        //Default to "YearInd".
         txt_destination_db.Enabled=false;

         txt_moveup_db.Text="_moveup";             //Default to "_moveup" to cover all foreseeable moveups.
         // A user failing privilege check 3 is redirected here, still before the schema below is
         // touched.
         if(!CurrentUserSettings.GetCurrentUserPriv(3))//UserPrivCode.SECURITY_SETUP
         {
            System.Web.HttpContext.Current.Response.Redirect("~/NotAuth.aspx"); //"You are not authorized to view that page."
         }

         // In MySQL a schema is a database. Dropping and recreating YearInd makes the destination
         // start empty on every fresh visit, so anything a previous import left there is discarded
         // when the page is reopened.
         TelmeLio.DataAccess.RunNonQueryTransaction("DROP SCHEMA YearInd;");
         TelmeLio.DataAccess.RunNonQueryTransaction("CREATE SCHEMA YearInd;");
      }

      // Every request first hides the optional panels, then reopens them from the current radio
      // selections. Switching the import type on a postback therefore also hides the panels that
      // belong to the other type.
      ph_moveup_db.Visible=false;
      ph_overwrite_stucontactref_choice.Visible=false;
      ph_scr_delete_syntax.Visible=false;

      if(rbl_import_type.SelectedValue == "M")//Move up from last year.
      {
         ph_moveup_db.Visible=true;
         ph_overwrite_stucontactref_choice.Visible=true;
         // The DELETE-statement box is shown when either overwrite answer is Y. In that case
         // CopyStuContactRefOther and CopyContactData append DELETE statements to
         // txt_delete_syntax for the operator.
         if(rbl_overwrite_stucontactref.SelectedValue == "Y" || rbl_overwrite_stucontactrefother.SelectedValue == "Y")
         {
            ph_scr_delete_syntax.Visible=true;
         }
      }

      ph_district_converted_client_choice.Visible=false;
      if(rbl_import_type.SelectedValue == "P")//Prior Year.
      {
         // The district-converted answer only matters in Prior Year mode, where OK_OnClick uses it
         // to decide whether test scores, immunizations, health history and contacts are copied.
         ph_district_converted_client_choice.Visible=true;
      }

      // Status, version label and both action buttons are reset on every request. Button Click
      // events run after Load, so verify_OnClick can re-enable a button later in the same request.
      // Any other request, including a Delete click, leaves both buttons disabled until Verify is
      // pressed again.
      lbl_import_status.Text="";
      lbl_database_version.Visible=false;

      btn_delete.Enabled=false;
      lbl_delete_message.Visible=false;
      btn_start_import.Enabled=false;
   }

   /// <summary>
   /// Joins a database name and a table name into the "database.table" strings used in the SQL. It
   /// reads source_database, reference_database, destination_database and moveup_database, so it
   /// must run after CheckOkayToImport has filled them. In Move up mode it also needs
   /// tablename_moveup_students and tablename_source_prior_year_students from that method. For
   /// example, a source database named olddb and "HealthHistory" give "olddb.HealthHistory". Names
   /// that belong to the mode not selected keep their field initializers.
   /// </summary>
   private void BuildTableNames()
   {
      //18.30Q3.89. Name changes.
      if(rbl_import_type.SelectedValue == "P")//Prior Year.
      {
         source_database_version=source_database + "." + tablename_database_version;
         source_templates_reportcards=source_database + "." + tablename_templates_reportcards;
         source_templates_snbforms=source_database + "." + tablename_templates_snbforms;
         source_templates_stuinfoforms=source_database + "." + tablename_templates_stuinfoforms;
         source_credreqs_gradyears=source_database + "." + tablename_credreqs_gradyears;
         source_credreqs_subgroups=source_database + "." + tablename_credreqs_subgroups;
         source_credreqs_subjectareas=source_database + "." + tablename_credreqs_subjectareas;
         source_credreqs_courses=source_database + "." + tablename_credreqs_courses;
         source_list_reports=source_database + "." + tablename_list_reports;
         source_list_report_details=source_database + "." + tablename_list_report_details;

         reference_templates_reportcards=reference_database + "." + tablename_templates_reportcards;
         reference_templates_snbforms=reference_database + "." + tablename_templates_snbforms;
         reference_templates_stuinfoforms=reference_database + "." + tablename_templates_stuinfoforms;
         reference_credreqs_gradyears=reference_database + "." + tablename_credreqs_gradyears;
         reference_credreqs_subgroups=reference_database + "." + tablename_credreqs_subgroups;
         reference_credreqs_subjectareas=reference_database + "." + tablename_credreqs_subjectareas;
         reference_credreqs_courses=reference_database + "." + tablename_credreqs_courses;
         reference_list_reports=reference_database + "." + tablename_list_reports;
         reference_list_report_details=reference_database + "." + tablename_list_report_details;

         destination_database_version=destination_database + "." + tablename_database_version;
         destination_templates_reportcards=destination_database + "." + tablename_templates_reportcards;
         destination_templates_snbforms=destination_database + "." + tablename_templates_snbforms;
         destination_templates_stuinfoforms=destination_database + "." + tablename_templates_stuinfoforms;
         destination_credreqs_gradyears=destination_database + "." + tablename_credreqs_gradyears;
         destination_credreqs_subgroups=destination_database + "." + tablename_credreqs_subgroups;
         destination_credreqs_subjectareas=destination_database + "." + tablename_credreqs_subjectareas;
         destination_credreqs_courses=destination_database + "." + tablename_credreqs_courses;
         destination_list_reports=destination_database + "." + tablename_list_reports;
         destination_list_report_details=destination_database + "." + tablename_list_report_details;
      }

      // moveup_students points at the Students table found in the move-up database.
      // source_prior_year_students points at the source table for the school year before it, as
      // derived by BuildLastYearsStudentsTableName.
      if(rbl_import_type.SelectedValue == "M")//Move up from last year.
      {
         source_prior_year_students=source_database + "." + tablename_source_prior_year_students;

         moveup_students=moveup_database + "." + tablename_moveup_students;

         reference_stu_contact_ref_cleared=reference_database + "." + tablename_stu_contact_ref_cleared;
         reference_stu_contact_ref_other_cleared=reference_database + "." + tablename_stu_contact_ref_other_cleared;
      }

      // These names are built in both modes because the Copy methods that use them run in both.
      // The destination also gets the staging names Contacts2 and ContactsPhones2, which have no
      // source or reference counterpart.
      source_health_history=source_database + "." + tablename_health_history;
      source_health_immunizations=source_database + "." + tablename_health_immunizations;
      source_health_notes=source_database + "." + tablename_health_notes;
      source_test_scores=source_database + "." + tablename_test_scores;
      source_contacts=source_database + "." + tablename_contacts;
      source_contacts_phones=source_database + "." + tablename_contacts_phones;
      source_stu_contact_ref=source_database + "." + tablename_stu_contact_ref;
      source_stu_contact_ref_other=source_database + "." + tablename_stu_contact_ref_other;

      reference_health_history=reference_database + "." + tablename_health_history;
      reference_health_immunizations=reference_database + "." + tablename_health_immunizations;
      reference_health_notes=reference_database + "." + tablename_health_notes;
      reference_test_scores=reference_database + "." + tablename_test_scores;
      reference_contacts=reference_database + "." + tablename_contacts;
      reference_contacts_phones=reference_database + "." + tablename_contacts_phones;
      reference_stu_contact_ref=reference_database + "." + tablename_stu_contact_ref;
      reference_stu_contact_ref_other=reference_database + "." + tablename_stu_contact_ref_other;

      destination_health_history=destination_database + "." + tablename_health_history;
      destination_health_immunizations=destination_database + "." + tablename_health_immunizations;
      destination_health_notes=destination_database + "." + tablename_health_notes;
      destination_test_scores=destination_database + "." + tablename_test_scores;
      destination_contacts=destination_database + "." + tablename_contacts;
      destination_contacts2=destination_database + "." + tablename_contacts2;
      destination_contacts_phones=destination_database + "." + tablename_contacts_phones;
      destination_contacts_phones2=destination_database + "." + tablename_contacts_phones2;
      destination_stu_contact_ref=destination_database + "." + tablename_stu_contact_ref;
      destination_stu_contact_ref_other=destination_database + "." + tablename_stu_contact_ref_other;
   }
   /// <summary>
   /// Sets the base and qualified custom-field table names for one building; the base name comes
   /// from GetABuildingNumTablename. The fields are overwritten on each call, so each caller loops
   /// over dt_shared_buildings_list and uses the names before the next call. The qualified names
   /// need the database-name fields, which CheckOkayToImport assigns before it builds the shared
   /// list.
   /// </summary>
   private void BuildTableNamesForCustomFields(int building_number)
   {
      tablename_customfields_studentdata=SqlTableDefinitions_Thread_Safe.GetABuildingNumTablename("CustomFields_StudentData", building_number);
      tablename_customfields_tabledescriptions=SqlTableDefinitions_Thread_Safe.GetABuildingNumTablename("CustomFields_TableDescriptions", building_number);

      //This must be executed after calling function BuildSharedBuildingsList().
      source_customfields_studentdata=source_database + "." + tablename_customfields_studentdata;
      source_customfields_tabledescriptions=source_database + "." + tablename_customfields_tabledescriptions;

      reference_customfields_studentdata=reference_database + "." + tablename_customfields_studentdata;
      reference_customfields_tabledescriptions=reference_database + "." + tablename_customfields_tabledescriptions;

      destination_customfields_studentdata=destination_database + "." + tablename_customfields_studentdata;
      destination_customfields_tabledescriptions=destination_database + "." + tablename_customfields_tabledescriptions;
   }

   /// <summary>
   /// Runs three checks in order and stops at the first that fails; each check writes its own
   /// reason into lbl_import_status. Start Import is enabled only when all checks pass and the
   /// destination holds no tables to clear. If the destination holds only tables this import
   /// creates, Delete is enabled instead. If it also holds other tables, both buttons stay
   /// disabled.
   /// </summary>
   protected void verify_OnClick(Object sender, EventArgs e)
   {
      bool can_delete_tables=false;

      //Reset. Assume it is okay to import.
      lbl_import_status.Text="";

      //Reset
      txt_delete_syntax.Text="";
      lbl_syntax_reminder.Visible=false;

      lbl_database_version.Visible=false;

      btn_delete.Enabled=false;
      lbl_delete_message.Visible=false;
      btn_start_import.Enabled=false;

      if(CheckOkayToImport())
      {
         if(CheckOkayDatabaseVersions())
         {
            // CheckAreTablesToDelete returns true when something blocks the import. If the
            // destination holds HealthNotes and TestScores and nothing else, it returns true with
            // can_delete_tables true. One unrelated extra table gives true with false. An empty
            // destination gives false, which enables Start Import.
            if(CheckAreTablesToDelete(out can_delete_tables))
            {
               if(can_delete_tables == true)
               {
                  btn_delete.Enabled=true;
                  lbl_delete_message.Visible=true;
               }
            }
            else
            {
               btn_start_import.Enabled=true;
            }
         }
      }
   }

   /// <summary>
   /// Drops from the destination every table this page creates, so a new Verify can find it clear.
   /// CheckOkayToImport runs first because this request needs the database names and
   /// dt_shared_buildings_list refilled. This handler does not call CheckAreTablesToDelete, and
   /// Page_Load has already disabled both buttons. The operator must press Verify again before
   /// Start Import becomes available.
   /// </summary>
   protected void delete_OnClick(Object sender, EventArgs e)
   {
      string database_name;

      //Reconfirm. Assume it is okay to import. Stored in class not Session variable.
      if(!CheckOkayToImport()) { return; }

      //These will refresh. Will not be found if they don't exist. No need to verify.
      //health_history
      //health_immunizations
      //health_notes
      //test_scores
      //contacts
      //contacts2
      //contacts_phones
      //contacts_phones2
      //stu_contact_ref
      //stu_contact_ref_other

      database_name=destination_database;
      // Only bare table names are joined to database_name here, so BuildTableNames does not have
      // to run before this handler.
      TelmeLio.DataAccess.RunNonQueryTransaction("DROP TABLE IF EXISTS " + database_name + "." + tablename_health_history + ";");
      TelmeLio.DataAccess.RunNonQueryTransaction("DROP TABLE IF EXISTS " + database_name + "." + tablename_health_immunizations + ";");
      TelmeLio.DataAccess.RunNonQueryTransaction("DROP TABLE IF EXISTS " + database_name + "." + tablename_health_notes + ";");
      TelmeLio.DataAccess.RunNonQueryTransaction("DROP TABLE IF EXISTS " + database_name + "." + tablename_test_scores + ";");
      TelmeLio.DataAccess.RunNonQueryTransaction("DROP TABLE IF EXISTS " + database_name + "." + tablename_contacts + ";");
      TelmeLio.DataAccess.RunNonQueryTransaction("DROP TABLE IF EXISTS " + database_name + "." + tablename_contacts2 + ";");
      TelmeLio.DataAccess.RunNonQueryTransaction("DROP TABLE IF EXISTS " + database_name + "." + tablename_contacts_phones + ";");
      TelmeLio.DataAccess.RunNonQueryTransaction("DROP TABLE IF EXISTS " + database_name + "." + tablename_contacts_phones2 + ";");
      TelmeLio.DataAccess.RunNonQueryTransaction("DROP TABLE IF EXISTS " + database_name + "." + tablename_stu_contact_ref + ";");
      TelmeLio.DataAccess.RunNonQueryTransaction("DROP TABLE IF EXISTS " + database_name + "." + tablename_stu_contact_ref_other + ";");

   //These will refresh. Will not be found if they don't exist. No need to verify.
      if(rbl_import_type.SelectedValue == "P")//Prior Year.
      {
         //database_version
         TelmeLio.DataAccess.RunNonQueryTransaction("DROP TABLE IF EXISTS " + database_name + "." + tablename_database_version + ";");

       //customfields_studentdata
         //customfields_tabledescriptions
         //templates_reportcards
         //templates_snbforms
         //templates_stuinfoforms
         //creditrequirements_graduationyears
         //creditrequirements_subgroups
         //creditrequirements_subjectareas
         //creditrequirements_courses
         //list_reports
         //list_report_details
         for(short i=0;i<dt_shared_buildings_list.Rows.Count;++i)
         {
            // Custom-field tables exist once per shared building, so each building's names are
            // rebuilt and both of its tables dropped before moving on to the next building.
            int building_number;
            building_number=System.Convert.ToInt32(dt_shared_buildings_list.Rows[i]["BuildingNumber"]);
            BuildTableNamesForCustomFields(building_number);

            TelmeLio.DataAccess.RunNonQueryTransaction("DROP TABLE IF EXISTS " + database_name + "." + tablename_customfields_studentdata + ";");
            TelmeLio.DataAccess.RunNonQueryTransaction("DROP TABLE IF EXISTS " + database_name + "." + tablename_customfields_tabledescriptions + ";");
         }
         TelmeLio.DataAccess.RunNonQueryTransaction("DROP TABLE IF EXISTS " + database_name + "." + tablename_templates_reportcards + ";");
         TelmeLio.DataAccess.RunNonQueryTransaction("DROP TABLE IF EXISTS " + database_name + "." + tablename_templates_snbforms + ";");
         TelmeLio.DataAccess.RunNonQueryTransaction("DROP TABLE IF EXISTS " + database_name + "." + tablename_templates_stuinfoforms + ";");
         TelmeLio.DataAccess.RunNonQueryTransaction("DROP TABLE IF EXISTS " + database_name + "." + tablename_credreqs_gradyears + ";");
         TelmeLio.DataAccess.RunNonQueryTransaction("DROP TABLE IF EXISTS " + database_name + "." + tablename_credreqs_subgroups + ";");
         TelmeLio.DataAccess.RunNonQueryTransaction("DROP TABLE IF EXISTS " + database_name + "." + tablename_credreqs_subjectareas + ";");
         TelmeLio.DataAccess.RunNonQueryTransaction("DROP TABLE IF EXISTS " + database_name + "." + tablename_credreqs_courses + ";");
         TelmeLio.DataAccess.RunNonQueryTransaction("DROP TABLE IF EXISTS " + database_name + "." + tablename_list_reports + ";");
         TelmeLio.DataAccess.RunNonQueryTransaction("DROP TABLE IF EXISTS " + database_name + "." + tablename_list_report_details + ";");
      }

//These will refresh. Will not be found if they don't exist. No need to verify.
      database_name=reference_database;
      // The _cleared copies live in the reference database. The Copy methods create them with a
      // plain CREATE TABLE in move-up overwrite mode and drop them at their end. A copy left
      // behind would make the next such CREATE fail, so dropping them here clears the way.
      TelmeLio.DataAccess.RunNonQueryTransaction("DROP TABLE IF EXISTS " + database_name + "." + tablename_stu_contact_ref_cleared + ";");
      TelmeLio.DataAccess.RunNonQueryTransaction("DROP TABLE IF EXISTS " + database_name + "." + tablename_stu_contact_ref_other_cleared + ";");
   }

   /// <summary>
   /// Re-runs the same gate that Verify ran, on this request, then logs the start, builds table
   /// names and runs the Copy methods. Each gate returns to the page with its reason already in
   /// lbl_import_status. BuildListOfPastYearsStudentsTables must run before the Copy methods,
   /// because the Prior Year queries read the table lists it fills.
   /// </summary>
   protected void OK_OnClick(Object sender, EventArgs e)
   {
      //Ample opportunitities to escape this subroutine before executing its first statement below.
      bool contacts_present=true;
      bool can_delete_tables=false;

      //Reconfirm. Assume it is okay to import. Stored in class not Session variable.
      if(!CheckOkayToImport()) { return; }

      //Build a list of last year's students tables and years.
      if(!BuildListOfPastYearsStudentsTables()) { return; }

      //Verify.
      if(!CheckOkayDatabaseVersions()) { return; }

      //Check for tables to delete, assume we are not deleting tables.
      if(CheckAreTablesToDelete(out can_delete_tables))
      {
         // Any table to clear, recognised or not, stops the import here. The operator must Delete
         // and Verify again.
         return;
      }

      if(rbl_import_type.SelectedValue == "P")//Prior Year.
      {
         SqlGenericFunctions.WriteToErrorLogFile(SqlGenericFunctions.BuildWarningLogPath(), 
              "Started importing past year's data from database " + source_database 
                                                + " into database " + destination_database + ".");
      }
      if(rbl_import_type.SelectedValue == "M")//Moveup from last year.
      {
         SqlGenericFunctions.WriteToErrorLogFile(SqlGenericFunctions.BuildWarningLogPath(), 
                        "Started importing move-up whole grade share data from database " + source_database 
                                                + " into database " + destination_database + ".");
      }

      //Build table names to be referenced in statements to execute. Store them in class. Stateless.
      BuildTableNames();

      // CopyDatabaseVersionRecords, CopyCustomFields, CopyTemplates and CopyCreditRequirements act
      // only in Prior Year mode. CopyStuContactRefOther and CopyHealthNotes run in both modes.
      CopyDatabaseVersionRecords();
      CopyStuContactRefOther();//This needs to be performed before contact info so that it can relate to StuRefNum.
                               //This will not be affected by using an incomplete contacts,contacts phones,stu_contact_ref tables.
      CopyHealthNotes();
      CopyCustomFields();
      CopyTemplates();
      CopyCreditRequirements();

      //Using an incomplete contacts,contacts phones,stu_contact_ref tables would cause trouble with matching.
      if(rbl_import_type.SelectedValue == "P" && rbl_district_converted_client.SelectedValue == "Y"
       ||rbl_import_type.SelectedValue == "M")
      {
         // && binds tighter than ||, so this block runs in Move up mode, and in Prior Year mode
         // only when the district-converted answer is Y. Otherwise contacts_present keeps its
         // initial true and the completion message still appears.
         CopyTestScores();
         CopyImmunizations();
         CopyHealthHistory();
         contacts_present=CopyContactData();
      }

      if(rbl_import_type.SelectedValue == "M")//Moveup from last year.
      {
         // Shown after the copy because only by then have the Copy methods written their DELETE
         // statements into txt_delete_syntax.
         if(rbl_overwrite_stucontactref.SelectedValue == "Y" || rbl_overwrite_stucontactrefother.SelectedValue == "Y")
         {
            lbl_syntax_reminder.Text="Copy the DELETE statement(s) to the top of your backup file!";
            lbl_syntax_reminder.Visible=true;
         }
      }

      if(rbl_import_type.SelectedValue == "P")//Prior Year.
      {
         SqlGenericFunctions.WriteToErrorLogFile(SqlGenericFunctions.BuildWarningLogPath(), 
              "Finished importing past year's data from database " + source_database 
                                                 + " into database " + destination_database + ".");
      }
      if(rbl_import_type.SelectedValue == "M")//Moveup from last year.
      {
         SqlGenericFunctions.WriteToErrorLogFile(SqlGenericFunctions.BuildWarningLogPath(), 
                        "Finished importing move-up whole grade share data from database " + source_database 
                                                 + " into database " + destination_database + ".");
      }

      //Only report completion when the contact data was copied without duplicates.
      if(contacts_present)
      {
         // Shown when CopyContactData found no duplicates or was not called. When it returned
         // false, its own failure text stays in lbl_import_status, even though the finish log line
         // above was written. For a finish at 9:05:07 this reads "Import completed at 09:05 07s.".
         lbl_import_status.Text = string.Format("Import completed at {0:00}:{1:00} {2:00}s. "
                                               +"Data is located in database '{3}'."
                                               , DateTime.Now.Hour
                                               , DateTime.Now.Minute
                                               , DateTime.Now.Second
                                               , destination_database);
      }
   }

   /// <summary>
   /// In Prior Year mode, collects every table in the source and the reference database whose name
   /// ends in "_students" and is exactly 13 characters long, together with its start year. It
   /// returns false with a status message when either database has no such table. In Move up mode
   /// it builds nothing and returns true; only Prior Year code reads these lists.
   /// </summary>
   private bool BuildListOfPastYearsStudentsTables()
   {
      //Build a list of last year's students tables and years.
      if(rbl_import_type.SelectedValue == "P")//Prior Year.
      {
         string database_name="";
         string tablename="";
         short year=0;

         al_source_students_tables=new ArrayList();
         al_reference_students_tables=new ArrayList();
         al_source_years=new ArrayList();
         al_reference_years=new ArrayList();

         database_name=source_database;
         // In the LIKE pattern the backslash escapes the underscore, which would otherwise match
         // any single character. Only names ending in a literal "_students" are returned.
         DataTable dt_tables=(DataTable)TelmeLio.DataAccess.RunSqlQuerywithDataTable("SHOW TABLES IN "
                                                                    +database_name+" LIKE '%\\_students';");
         if(dt_tables.Rows.Count >= 1)
         {
            bool likeTableFound=false;
            for(short i=0;i<dt_tables.Rows.Count;++i)
            {
               tablename=System.Convert.ToString(dt_tables.Rows[i][0]);//Should be of form 2122_Students.
               // A 13-character name fits the form shown in the code comment, "2122_Students" (4 +
               // 1 + 8 characters). Longer or shorter matches are ignored.
               if(tablename.Length == 13)
               {
                  al_source_students_tables.Add(tablename);
                  // The first two characters are read as the start year: "2122_Students" gives
                  // "20" + "2" + "1" = 2021. A non-digit in those positions makes Convert.ToInt16
                  // throw a FormatException.
                  year=System.Convert.ToInt16("20"+tablename[0].ToString()+tablename[1].ToString());
                  al_source_years.Add(year);
                  likeTableFound=true;
               }
            }
            // Reached when some tables matched the pattern but none had the 13-character form.
            if(likeTableFound == false)
            {
               lbl_import_status.Text="Unable to proceed. No valid Students tables in "+database_name+".";
               return(false);
            }
         }
         else
         {
            lbl_import_status.Text="Unable to proceed. No Students tables in "+database_name+".";
            return(false);
         }

         // The reference database goes through the same filter. Both lists are created anew on
         // each call, so a repeated call does not add duplicates.
         database_name=reference_database;
         dt_tables=(DataTable)TelmeLio.DataAccess.RunSqlQuerywithDataTable("SHOW TABLES IN "
                                                                    +database_name+" LIKE '%\\_students';");
         if(dt_tables.Rows.Count >= 1)
         {
            bool likeTableFound=false;
            for(short i=0;i<dt_tables.Rows.Count;++i)
            {
               tablename=System.Convert.ToString(dt_tables.Rows[i][0]);//Should be of form 2223_Students.
               if(tablename.Length == 13)
               {
                  al_reference_students_tables.Add(tablename);
                  year=System.Convert.ToInt16("20"+tablename[0].ToString()+tablename[1].ToString());
                  al_reference_years.Add(year);
                  likeTableFound=true;
               }
            }
            if(likeTableFound == false)
            {
               lbl_import_status.Text="Unable to proceed. No valid Students tables in "+database_name+".";
               return(false);
            }
         }
         else
         {
            lbl_import_status.Text="Unable to proceed. No Students tables in "+database_name+".";
            return(false);
         }
      }

      return(true);
   }

   /// <summary>
   /// Accepts one or more ASCII letters, digits, underscores or dollar signs and nothing else. An
   /// empty name fails, and a name cannot carry a quote, dot, space or semicolon into the SQL text
   /// it is later concatenated into.
   /// </summary>
   private bool IsSafeDatabaseName(string database_name)
   {
      return(Regex.IsMatch(database_name, "^[A-Za-z0-9_$]+$"));
   }

   /// <summary>
   /// Copies the database names from the text boxes into fields, then checks in order: each name's
   /// form and existence, the shared tables in source and reference, then mode-specific tables and
   /// limits. The first failure writes its reason to lbl_import_status and returns false. It also
   /// fills state that later steps need: dt_shared_buildings_list, the move-up table names, and
   /// both grade lists, which also appear in txt_student_grades_from.
   /// </summary>
   private bool CheckOkayToImport()
   {
      string database_name="";

      source_database=txt_source_db.Text;
      reference_database=txt_reference_db.Text;

      //A default value is provided already.
      destination_database=txt_destination_db.Text;

      if(rbl_import_type.SelectedValue == "M")//Moveup from last year.
      {
         // Read only in Move up mode. Otherwise moveup_database keeps its empty initializer, which
         // nothing outside that mode uses.
         moveup_database=txt_moveup_db.Text;
      }

      //Verify database exist.
      if(source_database.Length > 0)
      {
         // The form check comes before the SHOW DATABASES query because the name is placed inside
         // that query's quotes.
         if(!IsSafeDatabaseName(source_database))
         {
            lbl_import_status.Text="Unable to proceed. Invalid name of Source database.";
            return(false);
         }
         // SHOW DATABASES LIKE returns one row per matching database, so zero rows means no
         // database by that name.
         if(((DataTable)TelmeLio.DataAccess.RunSqlQuerywithDataTable("SHOW DATABASES LIKE '"+source_database+"';")).Rows.Count == 0)
         {
            lbl_import_status.Text="Unable to proceed. Missing database "+source_database+".";
            return(false);
         }
      }
      else
      {
         lbl_import_status.Text="Unable to proceed. Please enter name of Source database.";
         return(false);
      }

      if(reference_database.Length > 0)
      {
         if(!IsSafeDatabaseName(reference_database))
         {
            lbl_import_status.Text="Unable to proceed. Invalid name of Reference database.";
            return(false);
         }
         if(((DataTable)TelmeLio.DataAccess.RunSqlQuerywithDataTable("SHOW DATABASES LIKE '"+reference_database+"';")).Rows.Count == 0)
         {
            lbl_import_status.Text="Unable to proceed. Missing database "+reference_database+".";
            return(false);
         }
      }
      else
      {
         lbl_import_status.Text="Unable to proceed. Please enter name of Reference database.";
         return(false);
      }

      if(destination_database.Length > 0)
      {
         if(!IsSafeDatabaseName(destination_database))
         {
            lbl_import_status.Text="Unable to proceed. Invalid name of Destination database.";
            return(false);
         }
         if(((DataTable)TelmeLio.DataAccess.RunSqlQuerywithDataTable("SHOW DATABASES LIKE '"+destination_database+"';")).Rows.Count == 0)
         {
            lbl_import_status.Text="Unable to proceed. Missing database "+destination_database+".";
            return(false);
         }
      }
      else
      {
         lbl_import_status.Text="Unable to proceed. Please enter name of Destination database.";
         return(false);
      }

      if(rbl_import_type.SelectedValue == "M")//Moveup from last year.
      {
         if(moveup_database.Length > 0)
         {
            if(!IsSafeDatabaseName(moveup_database))
            {
               lbl_import_status.Text="Unable to proceed. Invalid name of Move-up database.";
               return(false);
            }
            if(((DataTable)TelmeLio.DataAccess.RunSqlQuerywithDataTable("SHOW DATABASES LIKE '"+moveup_database+"';")).Rows.Count == 0)
            {
               lbl_import_status.Text="Unable to proceed. Missing database "+moveup_database+".";
               return(false);
            }
         }
         else
         {
            lbl_import_status.Text="Unable to proceed. Please enter name of Move-up database.";
            return(false);
         }
      }

      //Store a list of the buildings shared by both databases.
      //This needs to be performed before calling function BuildTableNamesForCustomFields().
      BuildSharedBuildingsList();

      //If a table is NOT found, abort and name that table.
      database_name=source_database;
      // The tables checked here, in source and then in reference, are the ones every mode reads.
      // DatabaseVersion is read by CheckOkayDatabaseVersions right after this method.
      if(SqlGenericFunctions.TableExists(database_name,tablename_database_version) == false)
      {
         lbl_import_status.Text="Unable to proceed. Missing table "+database_name+"."+tablename_database_version+".";
         return(false);
      }

      if(SqlGenericFunctions.TableExists(database_name,tablename_health_history) == false)
      {
         lbl_import_status.Text="Unable to proceed. Missing table "+database_name+"."+tablename_health_history+".";
         return(false);
      }

      if(SqlGenericFunctions.TableExists(database_name,tablename_health_immunizations) == false)
      {
         lbl_import_status.Text="Unable to proceed. Missing table "+database_name+"."+tablename_health_immunizations+".";
         return(false);
      }

      if(SqlGenericFunctions.TableExists(database_name,tablename_health_notes) == false)
      {
         lbl_import_status.Text="Unable to proceed. Missing table "+database_name+"."+tablename_health_notes+".";
         return(false);
      }

      if(SqlGenericFunctions.TableExists(database_name,tablename_test_scores) == false)
      {
         lbl_import_status.Text="Unable to proceed. Missing table "+database_name+"."+tablename_test_scores+".";
         return(false);
      }

      if(SqlGenericFunctions.TableExists(database_name,tablename_contacts) == false)
      {
         lbl_import_status.Text="Unable to proceed. Missing table "+database_name+"."+tablename_contacts+".";
         return(false);
      }

      if(SqlGenericFunctions.TableExists(database_name,tablename_contacts_phones) == false)
      {
         lbl_import_status.Text="Unable to proceed. Missing table "+database_name+"."+tablename_contacts_phones+".";
         return(false);
      }

      if(SqlGenericFunctions.TableExists(database_name,tablename_stu_contact_ref) == false)
      {
         lbl_import_status.Text="Unable to proceed. Missing table "+database_name+"."+tablename_stu_contact_ref+".";
         return(false);
      }

      if(SqlGenericFunctions.TableExists(database_name,tablename_stu_contact_ref_other) == false)
      {
         lbl_import_status.Text="Unable to proceed. Missing table "+database_name+"."+tablename_stu_contact_ref_other+".";
         return(false);
      }

      database_name=reference_database;
      if(SqlGenericFunctions.TableExists(database_name,tablename_database_version) == false)
      {
         lbl_import_status.Text="Unable to proceed. Missing table "+database_name+"."+tablename_database_version+".";
         return(false);
      }

      if(SqlGenericFunctions.TableExists(database_name,tablename_health_history) == false)
      {
         lbl_import_status.Text="Unable to proceed. Missing table "+database_name+"."+tablename_health_history+".";
         return(false);
      }

      if(SqlGenericFunctions.TableExists(database_name,tablename_health_immunizations) == false)
      {
         lbl_import_status.Text="Unable to proceed. Missing table "+database_name+"."+tablename_health_immunizations+".";
         return(false);
      }

      if(SqlGenericFunctions.TableExists(database_name,tablename_health_notes) == false)
      {
         lbl_import_status.Text="Unable to proceed. Missing table "+database_name+"."+tablename_health_notes+".";
         return(false);
      }

      if(SqlGenericFunctions.TableExists(database_name,tablename_test_scores) == false)
      {
         lbl_import_status.Text="Unable to proceed. Missing table "+database_name+"."+tablename_test_scores+".";
         return(false);
      }

      if(SqlGenericFunctions.TableExists(database_name,tablename_contacts) == false)
      {
         lbl_import_status.Text="Unable to proceed. Missing table "+database_name+"."+tablename_contacts+".";
         return(false);
      }

      if(SqlGenericFunctions.TableExists(database_name,tablename_contacts_phones) == false)
      {
         lbl_import_status.Text="Unable to proceed. Missing table "+database_name+"."+tablename_contacts_phones+".";
         return(false);
      }

      if(SqlGenericFunctions.TableExists(database_name,tablename_stu_contact_ref) == false)
      {
         lbl_import_status.Text="Unable to proceed. Missing table "+database_name+"."+tablename_stu_contact_ref+".";
         return(false);
      }

      if(SqlGenericFunctions.TableExists(database_name,tablename_stu_contact_ref_other) == false)
      {
         lbl_import_status.Text="Unable to proceed. Missing table "+database_name+"."+tablename_stu_contact_ref_other+".";
         return(false);
      }

      // Prior Year also copies custom fields, templates, list reports and credit requirements.
      // Those tables must exist in the source to be copied, and in the reference for the LEFT JOIN
      // comparisons that decide what is new.
      if(rbl_import_type.SelectedValue == "P")//Prior Year.
      {
         database_name=source_database;
         //Verify customfields_studentdata,customfields_tabledescriptions for each shared building.
         for(short i=0;i<dt_shared_buildings_list.Rows.Count;++i)
         {
            int building_number;
            building_number=System.Convert.ToInt32(dt_shared_buildings_list.Rows[i]["BuildingNumber"]);
            // Rebuilds the custom-field names for this building before checking them, since the
            // fields still hold the previous building's names.
            BuildTableNamesForCustomFields(building_number);

            if(SqlGenericFunctions.TableExists(database_name,tablename_customfields_studentdata) == false)
            {
               lbl_import_status.Text="Unable to proceed. Missing table "+database_name+"."+tablename_customfields_studentdata+".";
               return(false);
            }

            if(SqlGenericFunctions.TableExists(database_name,tablename_customfields_tabledescriptions) == false)
            {
               lbl_import_status.Text="Unable to proceed. Missing table "+database_name+"."+tablename_customfields_tabledescriptions+".";
               return(false);
            }
         }

         //Verify templates_reportcards, templates_snbforms, templates_stuinfoforms, credit requirements, list_reports, list_report_details.
         if(SqlGenericFunctions.TableExists(database_name,tablename_templates_reportcards) == false)
         {
            lbl_import_status.Text="Unable to proceed. Missing table "+database_name+"."+tablename_templates_reportcards+".";
            return(false);
         }
         if(SqlGenericFunctions.TableExists(database_name,tablename_templates_snbforms) == false)
         {
            lbl_import_status.Text="Unable to proceed. Missing table "+database_name+"."+tablename_templates_snbforms+".";
            return(false);
         }
         if(SqlGenericFunctions.TableExists(database_name,tablename_templates_stuinfoforms) == false)
         {
            lbl_import_status.Text="Unable to proceed. Missing table "+database_name+"."+tablename_templates_stuinfoforms+".";
            return(false);
         }
         if(SqlGenericFunctions.TableExists(database_name,tablename_credreqs_gradyears) == false)
         {
            lbl_import_status.Text="Unable to proceed. Missing table "+database_name+"."+tablename_credreqs_gradyears+".";
            return(false);
         }
         if(SqlGenericFunctions.TableExists(database_name,tablename_credreqs_subgroups) == false)
         {
            lbl_import_status.Text="Unable to proceed. Missing table "+database_name+"."+tablename_credreqs_subgroups+".";
            return(false);
         }
         if(SqlGenericFunctions.TableExists(database_name,tablename_credreqs_subjectareas) == false)
         {
            lbl_import_status.Text="Unable to proceed. Missing table "+database_name+"."+tablename_credreqs_subjectareas+".";
            return(false);
         }
         if(SqlGenericFunctions.TableExists(database_name,tablename_credreqs_courses) == false)
         {
            lbl_import_status.Text="Unable to proceed. Missing table "+database_name+"."+tablename_credreqs_courses+".";
            return(false);
         }
         if(SqlGenericFunctions.TableExists(database_name,tablename_list_reports) == false)
         {
            lbl_import_status.Text="Unable to proceed. Missing table "+database_name+"."+tablename_list_reports+".";
            return(false);
         }
         if(SqlGenericFunctions.TableExists(database_name,tablename_list_report_details) == false)
         {
            lbl_import_status.Text="Unable to proceed. Missing table "+database_name+"."+tablename_list_report_details+".";
            return(false);
         }

         database_name=reference_database;
         //Verify customfields_studentdata,customfields_tabledescriptions for each shared building.
         for(short i=0;i<dt_shared_buildings_list.Rows.Count;++i)
         {
            int building_number;
            building_number=System.Convert.ToInt32(dt_shared_buildings_list.Rows[i]["BuildingNumber"]);
            BuildTableNamesForCustomFields(building_number);

            if(SqlGenericFunctions.TableExists(database_name,tablename_customfields_studentdata) == false)
            {
               lbl_import_status.Text="Unable to proceed. Missing table "+database_name+"."+tablename_customfields_studentdata+".";
               return(false);
            }

            if(SqlGenericFunctions.TableExists(database_name,tablename_customfields_tabledescriptions) == false)
            {
               lbl_import_status.Text="Unable to proceed. Missing table "+database_name+"."+tablename_customfields_tabledescriptions+".";
               return(false);
            }
         }

         //Verify templates_reportcards, templates_snbforms, templates_stuinfoforms, credit requirements, list_reports, list_report_details.
         if(SqlGenericFunctions.TableExists(database_name,tablename_templates_reportcards) == false)
         {
            lbl_import_status.Text="Unable to proceed. Missing table "+database_name+"."+tablename_templates_reportcards+".";
            return(false);
         }
         if(SqlGenericFunctions.TableExists(database_name,tablename_templates_snbforms) == false)
         {
            lbl_import_status.Text="Unable to proceed. Missing table "+database_name+"."+tablename_templates_snbforms+".";
            return(false);
         }
         if(SqlGenericFunctions.TableExists(database_name,tablename_templates_stuinfoforms) == false)
         {
            lbl_import_status.Text="Unable to proceed. Missing table "+database_name+"."+tablename_templates_stuinfoforms+".";
            return(false);
         }
         if(SqlGenericFunctions.TableExists(database_name,tablename_credreqs_gradyears) == false)
         {
            lbl_import_status.Text="Unable to proceed. Missing table "+database_name+"."+tablename_credreqs_gradyears+".";
            return(false);
         }
         if(SqlGenericFunctions.TableExists(database_name,tablename_credreqs_subgroups) == false)
         {
            lbl_import_status.Text="Unable to proceed. Missing table "+database_name+"."+tablename_credreqs_subgroups+".";
            return(false);
         }
         if(SqlGenericFunctions.TableExists(database_name,tablename_credreqs_subjectareas) == false)
         {
            lbl_import_status.Text="Unable to proceed. Missing table "+database_name+"."+tablename_credreqs_subjectareas+".";
            return(false);
         }
         if(SqlGenericFunctions.TableExists(database_name,tablename_credreqs_courses) == false)
         {
            lbl_import_status.Text="Unable to proceed. Missing table "+database_name+"."+tablename_credreqs_courses+".";
            return(false);
         }
         if(SqlGenericFunctions.TableExists(database_name,tablename_list_reports) == false)
         {
            lbl_import_status.Text="Unable to proceed. Missing table "+database_name+"."+tablename_list_reports+".";
            return(false);
         }
         if(SqlGenericFunctions.TableExists(database_name,tablename_list_report_details) == false)
         {
            lbl_import_status.Text="Unable to proceed. Missing table "+database_name+"."+tablename_list_report_details+".";
            return(false);
         }

         //Verify the custom fields tables of each shared building in both databases once more.
         for(short i=0;i<dt_shared_buildings_list.Rows.Count;++i)
         {
            int building_number;
            building_number=System.Convert.ToInt32(dt_shared_buildings_list.Rows[i]["BuildingNumber"]);
            BuildTableNamesForCustomFields(building_number);

            database_name=source_database;
            if(SqlGenericFunctions.TableExists(database_name,tablename_customfields_studentdata) == false)
            {
               lbl_import_status.Text="Unable to proceed. Missing table "+database_name+"."+tablename_customfields_studentdata+".";
               return(false);
            }

            if(SqlGenericFunctions.TableExists(database_name,tablename_customfields_tabledescriptions) == false)
            {
               lbl_import_status.Text="Unable to proceed. Missing table "+database_name+"."+tablename_customfields_tabledescriptions+".";
               return(false);
            }

            database_name=reference_database;
            if(SqlGenericFunctions.TableExists(database_name,tablename_customfields_studentdata) == false)
            {
               lbl_import_status.Text="Unable to proceed. Missing table "+database_name+"."+tablename_customfields_studentdata+".";
               return(false);
            }

            if(SqlGenericFunctions.TableExists(database_name,tablename_customfields_tabledescriptions) == false)
            {
               lbl_import_status.Text="Unable to proceed. Missing table "+database_name+"."+tablename_customfields_tabledescriptions+".";
               return(false);
            }
         }

         // Because this check sits inside the Prior Year branch, it takes effect only when the
         // district-converted answer is Y. It counts TestScores rows in source and reference and
         // refuses when their product exceeds 400,000,000. For example, 20,000 source rows times
         // 30,000 reference rows is 600,000,000, which is refused.
         if(rbl_import_type.SelectedValue == "P" && rbl_district_converted_client.SelectedValue == "Y"
          ||rbl_import_type.SelectedValue == "M")
         {
            //Guard against a test scores join that would grow too large.
            database_name=source_database;
            DataTable dt_test_scores_count=(DataTable)TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT COUNT(*) AS RecordCount FROM "+database_name+"."+tablename_test_scores+";");
            if(dt_test_scores_count.Rows.Count > 0)
            {
               database_name=reference_database;
               DataTable dt_reference_row_count=(DataTable)TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT COUNT(*) AS RecordCount FROM "+database_name+"."+tablename_test_scores+";");
               if(dt_reference_row_count.Rows.Count > 0)
               {
                  UInt32 source_row_count;            source_row_count=System.Convert.ToUInt32(dt_test_scores_count.Rows[0]["RecordCount"]);
                  UInt32 reference_row_count;         reference_row_count=System.Convert.ToUInt32(dt_reference_row_count.Rows[0]["RecordCount"]);

                  UInt32 max_reference_allowed;      max_reference_allowed=400000000;
                  // The UInt64 cast makes the multiplication 64-bit. In UInt32, 100,000 times
                  // 100,000 would wrap past 4,294,967,295 in an unchecked context and could end up
                  // under the limit.
                  if((UInt64)source_row_count*reference_row_count > max_reference_allowed)
                  {
                     lbl_import_status.Text="Unable to proceed. Too many "+tablename_test_scores+" records. "+source_row_count.ToString()+" in "+source_database+"."+tablename_test_scores+" and "+reference_row_count.ToString()+" in "+reference_database+"."+tablename_test_scores+" (maximum product allowance of "+max_reference_allowed.ToString()+" records).";
                     return(false);
                  }
               }
            }
         }
      }


      // Move up mode finds the Students table in the move-up database, derives last year's
      // Students table name in the source, and checks that each requested target grade has people
      // in both tables.
      if(rbl_import_type.SelectedValue == "M")//Moveup from last year.
      {
         //Get students table name. Verify 'old' tablename is viable. Verify 'new' tablename is viable. Store it in class not Session variable.
         //Verify students table exist
         database_name=moveup_database;
         DataTable dt_tables=(DataTable)TelmeLio.DataAccess.RunSqlQuerywithDataTable("SHOW TABLES IN "
                                                                    +database_name+" LIKE '%\\_students';");
         if(dt_tables.Rows.Count >= 1)
         {
            bool likeTableFound=false;
            for(short i=0;i<dt_tables.Rows.Count;++i)
            {
               tablename_moveup_students=System.Convert.ToString(dt_tables.Rows[i][0]);//Should be of form 2122_Students.
               // The first table with a 13-character name is taken; the break means later matches
               // are never looked at.
               if(tablename_moveup_students.Length == 13)
               {
                  // A move-up table "2223_Students" gives a source table name built from period
                  // "2122". A false result comes from a name of another length or from the
                  // year-rollover guard in that method.
                  if(BuildLastYearsStudentsTableName(tablename_moveup_students,ref tablename_source_prior_year_students) == false)
                  {
                     lbl_import_status.Text="Unable to proceed. Something wrong with the Students table in "+database_name+".";
                     return(false);
                  }
                  likeTableFound=true;
                  break;//Don't see the need for two students tables in the same database.
               }
            }
            if(likeTableFound == false)
            {
               lbl_import_status.Text="Unable to proceed. No valid Students tables in "+database_name+".";
               return(false);
            }
         }
         else
         {
            lbl_import_status.Text="Unable to proceed. No Students tables in "+database_name+".";
            return(false);
         }

         database_name=moveup_database;
         // Confirms through TableExists the table that the SHOW TABLES query returned.
         if(SqlGenericFunctions.TableExists(database_name,tablename_moveup_students) == false)
         {
            lbl_import_status.Text="Unable to proceed. Missing table "+database_name+"."+tablename_moveup_students+".";
            return(false);
         }
         database_name=source_database;
         // The derived name was never listed by any query, so this is the first proof that last
         // year's table exists in the source.
         if(SqlGenericFunctions.TableExists(database_name,tablename_source_prior_year_students) == false)
         {
            lbl_import_status.Text="Unable to proceed. Missing table "+database_name+"."+tablename_source_prior_year_students+".";
            return(false);
         }

         //Verify there is at least one user in our grade levels 'to' and 'from'.
         short upper_grade_level_by_number;
         short lower_grade_level_by_number;

         upper_grade_level_by_number=0;
         lower_grade_level_by_number=0;

         // An empty box splits into one empty token, which fails TryParse and stops with the
         // number-list message.
         string[] tokens=txt_student_grades_to.Text.Split(',');
         for(short i=0;i<System.Linq.Enumerable.Count(tokens);++i)
         {
            // short.TryParse with its default style accepts surrounding spaces and a leading sign.
            // " 5" parses to 5, while "-1" parses and then fails the range test.
            if(short.TryParse(tokens[i], out upper_grade_level_by_number))
            {
               // Allowed targets are 0 through 12, and 98. Each target is then checked against the
               // move-up table, so a grade with nobody in it stops the import.
               if((upper_grade_level_by_number >= 0 && upper_grade_level_by_number <= 12)
                ||upper_grade_level_by_number == 98)
               {
                  // The grade comes from the parsed short, so only digits reach this SQL text.
                  if(((DataTable)TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT StuRefNum FROM "
                              + moveup_database + "." + tablename_moveup_students
                              + " WHERE Grade=" + upper_grade_level_by_number.ToString() + ";")).Rows.Count == 0)
                  {
                     lbl_import_status.Text="No students/adults found in grade " + upper_grade_level_by_number.ToString()
                                                   + " in " + moveup_database + "." + tablename_moveup_students + ".";
                     return(false);
                  }

                  //New X = Old X-1
                  if(upper_grade_level_by_number == 0)
                  {
                     // Target 0 pairs with source grade 0, target 98 with source grade 12, and any
                     // other target n with n - 1; for example, 5 pairs with 4.
                     lower_grade_level_by_number=0;
                  }
                  else if(upper_grade_level_by_number == 98)
                  {
                     lower_grade_level_by_number=12;//Adult
                  }
                  else
                  {
                     lower_grade_level_by_number=System.Convert.ToInt16(upper_grade_level_by_number - 1);
                  }

                  // The paired prior grade must also have students in last year's source Students
                  // table.
                  if(((DataTable)TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT StuRefNum FROM "
                              + source_database + "." + tablename_source_prior_year_students
                              + " WHERE Grade=" + lower_grade_level_by_number.ToString() + ";")).Rows.Count == 0)
                  {
                     lbl_import_status.Text="No students found in grade " + lower_grade_level_by_number.ToString()
                                                   + " in " + source_database + "." + tablename_source_prior_year_students + ".";
                     return(false);
                  }

                  // The first valid token starts both comma lists and later tokens append to them.
                  // Input "1, 98" gives the target list "1,98" and the source list "0,12", and
                  // txt_student_grades_from shows "0,12". The Copy methods later splice these
                  // lists into IN (...) clauses.
                  if(i == 0)
                  {
                     upper_building_grade_level=Convert.ToString(upper_grade_level_by_number);
                     lower_building_grade_level=Convert.ToString(lower_grade_level_by_number);
                     txt_student_grades_from.Text=lower_building_grade_level;
                  }
                  else
                  {
                     upper_building_grade_level=upper_building_grade_level + "," + upper_grade_level_by_number;
                     lower_building_grade_level=lower_building_grade_level + "," + lower_grade_level_by_number;
                     txt_student_grades_from.Text=lower_building_grade_level;
                  }
               }
               else
               {
                  lbl_import_status.Text="Unable to proceed. To Grade must be between 0 and 12 (inclusive) or 98 (Adult).";
                  return(false);
               }
            }
            else
            {
               lbl_import_status.Text="Unable to proceed. To Grade must be a number list separated by commas (0-12 and 98).";
               return(false);
            }
         }
      }

      //All Yes if we got to here.
      return(true);
   }

   /// <summary>
   /// Builds dt_shared_buildings_list from the buildings whose BuildingNumber appears in both the
   /// source and the reference building lists. The result has the source list's columns, follows
   /// source order, and holds the reference row for each match. Source buildings 1, 2, 3 and
   /// reference 2, 3, 4 give rows for 2 and 3. Each source row adds at most one row, since the
   /// inner loop stops at the first match.
   /// </summary>
   private void BuildSharedBuildingsList()
   {
      DataTable dt_shared_buildings_list_source;
      DataTable dt_shared_buildings_list_reference;

      int building_number_source;
      int building_number_reference;

      //Get building number and name for each school year of the two selected databases.
      dt_shared_buildings_list_source=Lic_Specs.CreateBuildingListForAllYears(source_database);
      dt_shared_buildings_list_reference=Lic_Specs.CreateBuildingListForAllYears(reference_database);

      //Compare list of buildings which make up the years for each database.

      dt_shared_buildings_list=new DataTable();
      // Clone copies the columns but no rows, giving an empty table that ImportRow can fill.
      dt_shared_buildings_list=dt_shared_buildings_list_source.Clone();

      for(short i_building_source=0;i_building_source<dt_shared_buildings_list_source.Rows.Count;++i_building_source)
      {
         building_number_source=System.Convert.ToInt32(dt_shared_buildings_list_source.Rows[i_building_source]["BuildingNumber"]);

         for(short i_building_reference=0;i_building_reference<dt_shared_buildings_list_reference.Rows.Count;++i_building_reference)
         {
            building_number_reference=System.Convert.ToInt32(dt_shared_buildings_list_reference.Rows[i_building_reference]["BuildingNumber"]);

            if(building_number_source == building_number_reference)
            {
               dt_shared_buildings_list.ImportRow(
                         dt_shared_buildings_list_reference.Rows[i_building_reference]);//The 'step up' destination table is based on the reference table.
               break;
            }
         }
      }
   }

   /// <summary>
   /// For a 13-character Students table name, writes the Students table name for the school year
   /// before it into the ref argument and returns true. "2223_Students" gives year 2022, prior year
   /// 2021, and period "2122", from 21 and 22 each padded to two digits. From 2098 on, or for a
   /// name of another length, the ref argument is left unchanged and false is returned.
   /// </summary>
   private bool BuildLastYearsStudentsTableName(string current_year_students_tablename, ref string prior_year_students_tablename)
   {
      bool try_successful;

      //Subtract one year from current 'Year'
      try_successful=false;
      if(current_year_students_tablename.Length == 13)
      {
         // In this branch only PromptProgrammer runs and the result stays false, so
         // CheckOkayToImport reports a problem with the Students table.
         if(System.DateTime.Today.Year >= 2098)//The two digit 'Year' is about to roll over.
         {
            SqlGenericFunctions.PromptProgrammer("The Year is about to rollover in BuildLastYearsStudentsTableName(). Need code update.");
         }
         else
         {
            short current_year_students_year;
            short prior_year_students_year;
            string prior_year_students_period;

            current_year_students_year=Convert.ToInt16(Convert.ToInt16("20"+current_year_students_tablename[0].ToString()+current_year_students_tablename[1].ToString()));
            // The two-digit parts use modulo 100. A current table "9900_Students" gives 2099,
            // prior year 2098, and period "9899".
            prior_year_students_year=Convert.ToInt16(current_year_students_year-1);
            //18.30Q3.92.
            prior_year_students_period=string.Format("{0:00}{1:00}",(prior_year_students_year%100),((prior_year_students_year+1)%100));
            prior_year_students_tablename=SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", prior_year_students_period);
            try_successful=true;
         }
      }

      return(try_successful);
   }

   /// <summary>
   /// Requires exactly one row with Year 'ALL' in each DatabaseVersion table, and equal major and
   /// minor numbers in the two rows. On success it shows the version in lbl_database_version;
   /// otherwise it writes the reason and returns false.
   /// </summary>
   private bool CheckOkayDatabaseVersions()
   {
      //Verify boths versions are the same.
      string database_name="";

      database_name=source_database;
      DataTable dt_version=(DataTable)TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT Year,MajorVersion,MinorVersion FROM "
                                                                        +database_name+"."+tablename_database_version
                                                                             +" WHERE Year='ALL';");
      // Zero rows and several 'ALL' rows both fail this test.
      if(dt_version.Rows.Count != 1)
      {
         lbl_import_status.Text="Unable to proceed. Something wrong with "+database_name+"."+tablename_database_version+".";
         return(false);
      }

      database_name=reference_database;
      DataTable dt_check_version=(DataTable)TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT Year,MajorVersion,MinorVersion FROM "
                                                                        +database_name+"."+tablename_database_version
                                                                             +" WHERE Year='ALL';");
      if(dt_check_version.Rows.Count != 1)
      {
         lbl_import_status.Text="Unable to proceed. Something wrong with "+database_name+"."+tablename_database_version+".";
         return(false);
      }

      short src_major_version=System.Convert.ToInt16(dt_version.Rows[0]["MajorVersion"]);
      short src_minor_version=System.Convert.ToInt16(dt_version.Rows[0]["MinorVersion"]);

      short ref_major_version=System.Convert.ToInt16(dt_check_version.Rows[0]["MajorVersion"]);
      short ref_minor_version=System.Convert.ToInt16(dt_check_version.Rows[0]["MinorVersion"]);

      // Major 4 and minor 7 display as "4.07". The padding is for display only; the comparison
      // below uses the numbers.
      string src_version=string.Format("{0:0}.{1:00}",src_major_version,src_minor_version);
      string ref_version=string.Format("{0:0}.{1:00}",ref_major_version,ref_minor_version);

      //Check for matching versions.
      if((src_major_version == ref_major_version)
        &&(src_minor_version == ref_minor_version))
      {
         //Inform the screen user the version matches.
         lbl_database_version.Text=ref_version+" for ALL";
         lbl_database_version.Visible=true;
      }
      else
      {
         lbl_import_status.Text="Unable to proceed. Database version mismatch. Source: "+src_version+" Reference: "+ref_version;
         return(false);
      }

      return(true);
   }

   /// <summary>
   /// Lists and counts every table this import would create that already exists in the destination.
   /// Returns true whenever the import must not start. If the destination holds more tables than
   /// were recognised, can_delete_tables stays false. If some recognised tables exist,
   /// can_delete_tables is true and delete_OnClick can remove them. Returns false only when nothing
   /// was recognised and SHOW TABLES lists no table in the destination.
   /// </summary>
   private bool CheckAreTablesToDelete(out bool can_delete_tables)
   {
      //Assume the worse.
      string str_tables_found;
      int num_tables_found;
      string database_name;

   //Default assumption.
      can_delete_tables=false;

      // These tables are looked for in both modes, matching the ones delete_OnClick drops in both
      // modes.
      database_name=destination_database;

      str_tables_found="";
      num_tables_found=0;

      //health_history
      if(SqlGenericFunctions.TableExists(database_name,tablename_health_history) == true)
      {
         AppendTableName(ref str_tables_found, tablename_health_history, ref num_tables_found);
      }

      //health_immunizations
      if(SqlGenericFunctions.TableExists(database_name,tablename_health_immunizations) == true)
      {
         AppendTableName(ref str_tables_found, tablename_health_immunizations, ref num_tables_found);
      }

      //health_notes
      if(SqlGenericFunctions.TableExists(database_name,tablename_health_notes) == true)
      {
         AppendTableName(ref str_tables_found, tablename_health_notes, ref num_tables_found);
      }

      //test_scores
      if(SqlGenericFunctions.TableExists(database_name,tablename_test_scores) == true)
      {
         AppendTableName(ref str_tables_found, tablename_test_scores, ref num_tables_found);
      }

      //contacts
      if(SqlGenericFunctions.TableExists(database_name,tablename_contacts) == true)
      {
         AppendTableName(ref str_tables_found, tablename_contacts, ref num_tables_found);
      }

      //contacts2
      if(SqlGenericFunctions.TableExists(database_name,tablename_contacts2) == true)
      {
         AppendTableName(ref str_tables_found, tablename_contacts2, ref num_tables_found);
      }

      //contacts_phones
      if(SqlGenericFunctions.TableExists(database_name,tablename_contacts_phones) == true)
      {
         AppendTableName(ref str_tables_found, tablename_contacts_phones, ref num_tables_found);
      }

      //contacts_phones2
      if(SqlGenericFunctions.TableExists(database_name,tablename_contacts_phones2) == true)
      {
         AppendTableName(ref str_tables_found, tablename_contacts_phones2, ref num_tables_found);
      }

      //stu_contact_ref
      if(SqlGenericFunctions.TableExists(database_name,tablename_stu_contact_ref) == true)
      {
         AppendTableName(ref str_tables_found, tablename_stu_contact_ref, ref num_tables_found);
      }

      //stu_contact_ref_other
      if(SqlGenericFunctions.TableExists(database_name,tablename_stu_contact_ref_other) == true)
      {
         AppendTableName(ref str_tables_found, tablename_stu_contact_ref_other, ref num_tables_found);
      }

      //Assume the rest of the included files exist.
      if(rbl_import_type.SelectedValue == "P")//Prior Year.
      {
         //database_version
         if(SqlGenericFunctions.TableExists(database_name,tablename_database_version) == true)
         {
            // Prior Year adds version, custom-field, template, credit-requirement and list-report
            // tables to the search, as its Copy methods create those too.
            AppendTableName(ref str_tables_found, tablename_database_version, ref num_tables_found);
         }

       //customfields_studentdata
         //customfields_tabledescriptions
         for(short i=0;i<dt_shared_buildings_list.Rows.Count;++i)
         {
            //18.30Q3.57.
            int building_number=System.Convert.ToInt32(dt_shared_buildings_list.Rows[i]["BuildingNumber"]);
            // Rebuilds this building's custom-field names before the two existence checks.
            BuildTableNamesForCustomFields(building_number);

            if(SqlGenericFunctions.TableExists(database_name,tablename_customfields_studentdata) == true)
            {
               AppendTableName(ref str_tables_found, tablename_customfields_studentdata, ref num_tables_found);
            }

            if(SqlGenericFunctions.TableExists(database_name,tablename_customfields_tabledescriptions) == true)
            {
               AppendTableName(ref str_tables_found, tablename_customfields_tabledescriptions, ref num_tables_found);
            }
         }

         //templates_reportcards
         if(SqlGenericFunctions.TableExists(database_name,tablename_templates_reportcards) == true)
         {
            AppendTableName(ref str_tables_found, tablename_templates_reportcards, ref num_tables_found);
         }

         //templates_snbforms
         if(SqlGenericFunctions.TableExists(database_name,tablename_templates_snbforms) == true)
         {
            AppendTableName(ref str_tables_found, tablename_templates_snbforms, ref num_tables_found);
         }

         //templates_stuinfoforms
         if(SqlGenericFunctions.TableExists(database_name,tablename_templates_stuinfoforms) == true)
         {
            AppendTableName(ref str_tables_found, tablename_templates_stuinfoforms, ref num_tables_found);
         }

         //creditrequirements_graduationyears
         if(SqlGenericFunctions.TableExists(database_name,tablename_credreqs_gradyears) == true)
         {
            AppendTableName(ref str_tables_found, tablename_credreqs_gradyears, ref num_tables_found);
         }

         //creditrequirements_subgroups
         if(SqlGenericFunctions.TableExists(database_name,tablename_credreqs_subgroups) == true)
         {
            AppendTableName(ref str_tables_found, tablename_credreqs_subgroups, ref num_tables_found);
         }

         //creditrequirements_subjectareas
         if(SqlGenericFunctions.TableExists(database_name,tablename_credreqs_subjectareas) == true)
         {
            AppendTableName(ref str_tables_found, tablename_credreqs_subjectareas, ref num_tables_found);
         }

         //creditrequirements_courses
         if(SqlGenericFunctions.TableExists(database_name,tablename_credreqs_courses) == true)
         {
            AppendTableName(ref str_tables_found, tablename_credreqs_courses, ref num_tables_found);
         }

         //list_reports
         if(SqlGenericFunctions.TableExists(database_name,tablename_list_reports) == true)
         {
            AppendTableName(ref str_tables_found, tablename_list_reports, ref num_tables_found);
         }

         //list_report_details
         if(SqlGenericFunctions.TableExists(database_name,tablename_list_report_details) == true)
         {
            AppendTableName(ref str_tables_found, tablename_list_report_details, ref num_tables_found);
         }
      }

      //Leftover cleared copy in the reference database.
      database_name=reference_database;
      // A leftover cleared StuContactRef copy in the reference database is listed with its
      // database prefix and counted too, so Delete is offered to remove it.
      if(SqlGenericFunctions.TableExists(database_name,tablename_stu_contact_ref_cleared) == true)
      {
         AppendTableName(ref str_tables_found, (database_name+"."+tablename_stu_contact_ref_cleared), ref num_tables_found);
      }

      database_name=destination_database;
      can_delete_tables=false;
      // SHOW TABLES returns one row per table. A row count above the recognised count means at
      // least one table this page does not create is present, and the import is refused without
      // offering Delete.
      if(((DataTable)TelmeLio.DataAccess.RunSqlQuerywithDataTable("SHOW TABLES IN "+database_name+";")).Rows.Count > num_tables_found)
      {
         //Stop the buck here.
         lbl_import_status.Text="Unable to proceed. Unknown table(s) found in database "+database_name+".";
         can_delete_tables=false;
         return(true);
      }
      else if(str_tables_found.Length > 0)
      {
         lbl_import_status.Text="Unable to proceed. Table(s) "+str_tables_found+" need to be removed in database "+database_name+".";
         can_delete_tables=true;
         return(true);
      }

      return(false);
   }

   /// <summary>
   /// Adds a name to a comma-separated list and increments the count, both through ref. Starting
   /// from "", appending "Contacts" and then "TestScores" gives "Contacts, TestScores" and a count
   /// of 2.
   /// </summary>
   void AppendTableName(ref string tables_found_list, string table_to_append, ref int number_of_tables_found)
   {
      if(tables_found_list.Length == 0)
      {
         tables_found_list=table_to_append;
      }
      else
      {
         tables_found_list=tables_found_list+", "+table_to_append;
      }

      ++number_of_tables_found;
   }

   /// <summary>
   /// In Prior Year mode, creates the destination DatabaseVersion table with the source's
   /// structure. It then copies, with one INSERT per entry in al_source_years, the rows whose Year
   /// equals that start year. The Year='ALL' row is not among those years, so it is not copied.
   /// </summary>
   private void CopyDatabaseVersionRecords()
   {
      short year_finite=0;
      if(rbl_import_type.SelectedValue == "P")//Prior Year.
      {
         // CREATE TABLE ... LIKE copies column definitions and indexes but no rows; the INSERTs
         // below supply the data.
         TelmeLio.DataAccess.RunNonQueryTransaction("CREATE TABLE " + destination_database_version + " LIKE " + source_database_version + ";");
         for(short i=0;i<al_source_years.Count;++i)
         {
            year_finite=System.Convert.ToInt16(al_source_years[i]);
            TelmeLio.DataAccess.RunNonQueryTransaction("INSERT INTO "+destination_database_version+" SELECT * FROM "+source_database_version+" WHERE Year='"+year_finite.ToString()+"';");
         }
      }
   }

   /// <summary>
   /// Fills the destination StuContactRefOther table. Prior Year copies the source rows of anyone
   /// in any past Students table who has no row in the reference table. Move up copies rows of
   /// people in the move-up Students table. With overwrite N, only those with no reference row
   /// qualify. With overwrite Y, a cleared copy of the reference table, without the people being
   /// moved up, decides who counts as present, and grade 98 is left out.
   /// </summary>
   private void CopyStuContactRefOther()
   {
      string StuRefNumListVulnerable="";
      uint StuRefNum=0;

      //StuContactRefOther table.
      TelmeLio.DataAccess.RunNonQueryTransaction("CREATE TABLE " + destination_stu_contact_ref_other + " LIKE " + source_stu_contact_ref_other + ";");
      // The cleared copy must exist before the Move up statements below fill and read it.
      if(rbl_import_type.SelectedValue == "M")//Move up from last year.
      {
         if(rbl_overwrite_stucontactrefother.SelectedValue == "Y")
         {
            //For students and adults being moved up, do not overwrite any existing record.
            //For overwriting, drop all StuRefNum's in reference table being overwritten.
            //18.30Q3.94.
            TelmeLio.DataAccess.RunNonQueryTransaction("CREATE TABLE " + reference_stu_contact_ref_other_cleared + " LIKE " + reference_stu_contact_ref_other + ";");
         }
      }

      if(rbl_import_type.SelectedValue == "P")//Prior Year.
      {
         string table_name="";
         string str_sql_clause="";
         bool first_time=false;
         // Builds one subquery returning each StuRefNum found in any past Students table.
         // OK_OnClick only gets here after BuildListOfPastYearsStudentsTables found at least one
         // table, so the subquery text is never empty. The INSERT that follows keeps only source
         // rows for these people whose StuRefNum has no row at all in the reference table.
         for(short i=0;i<al_source_students_tables.Count;++i)
         {
            //Add in table name list for prior years students.
            table_name=System.Convert.ToString(al_source_students_tables[i]);
            if(first_time == false)
            {
               str_sql_clause="SELECT StuRefNum FROM "+source_database+"."+table_name;
               first_time=true;
            }
            //Must use UNION DISTINCT, or you'll get duplicates.
            else
            {
               str_sql_clause=str_sql_clause+" UNION DISTINCT SELECT StuRefNum FROM "+source_database+"."+table_name;
            }
         }

         //StuContactRefOther table.
         TelmeLio.DataAccess.RunNonQueryTransaction(("INSERT INTO " + destination_stu_contact_ref_other 
         + " SELECT scro.* FROM " + source_stu_contact_ref_other + " scro "
         + " INNER JOIN ("+str_sql_clause+" ) stuold ON stuold.StuRefNum=scro.StuRefNum "
         + " LEFT JOIN " + reference_stu_contact_ref_other + " scroold ON scroold.StuRefNum=scro.StuRefNum "
         + " WHERE scroold.StuRefNum IS NULL;"));
      }

      // The overwrite-Y branch first copies every reference row into the cleared table, then
      // removes the people being moved up from that copy before inserting.
      if(rbl_import_type.SelectedValue == "M")//Move up from last year.
      {
         if(rbl_overwrite_stucontactrefother.SelectedValue == "Y")
         {
            //For students and adults being moved up, do not overwrite any existing record.
            //For overwriting STUDENTS, drop all StuRefNum's in reference table being overwritten.
            //Save originals. Use that table to insert new records for StuRefNum's that don't exist.
            TelmeLio.DataAccess.RunNonQueryTransaction("INSERT INTO " + reference_stu_contact_ref_other_cleared + " SELECT scro.* FROM " + reference_stu_contact_ref_other + " scro;");

            //For DELETE statements, can't just do a StuRefNum IN (SELECT StuRefNum FROM...
            //But might be able to use a two-step SELECT query scheme. May not be necessary, but let's do what we can to automate the process.
            System.Data.DataTable dt_stu_ref_numbers_being_overwritten = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT move.StuRefNum FROM "+moveup_students+" move INNER JOIN "+source_prior_year_students+" oldstu ON oldstu.StuRefNum=move.StuRefNum WHERE move.Grade IN ("+upper_building_grade_level+");");
            // Collects the StuRefNums of people who are at a target grade in the move-up table and
            // also appear in last year's source Students table, as a comma list such as
            // "101,205,317".
            for(int i=0;i<dt_stu_ref_numbers_being_overwritten.Rows.Count;++i)
            {
               StuRefNum=System.Convert.ToUInt32(dt_stu_ref_numbers_being_overwritten.Rows[i]["StuRefNum"]);
               if(i == 0)
               {
                  StuRefNumListVulnerable=System.Convert.ToString(StuRefNum);
               }
               else
               {
                  StuRefNumListVulnerable=StuRefNumListVulnerable+","+System.Convert.ToString(StuRefNum);
               }
            }
            // Skipped when nobody matched, since an empty IN () list is a SQL syntax error.
            if(StuRefNumListVulnerable.Length > 0)
            {
               // Removing these people from the cleared copy makes them look absent from the
               // reference, so the INSERT below copies their source rows.
               TelmeLio.DataAccess.RunNonQueryTransaction(("DELETE FROM "+reference_stu_contact_ref_other_cleared
                                                          +" WHERE StuRefNum IN ("+StuRefNumListVulnerable+");"));
               // The statement has no database prefix, so it acts on the default database of
               // whatever session runs it. Statements from this method and from CopyContactData
               // accumulate in txt_delete_syntax.
               string delete_statement
               = ("DELETE FROM "+tablename_stu_contact_ref_other+" WHERE StuRefNum IN ("+StuRefNumListVulnerable+");");
               txt_delete_syntax.Text=txt_delete_syntax.Text + delete_statement;
            }

            //StuContactRefOther table.
            //I assume that the overwrite_stucontactrefother relates only to students, not to "other" adults in other grade levels.
            TelmeLio.DataAccess.RunNonQueryTransaction(("INSERT INTO " + destination_stu_contact_ref_other
            + " SELECT DISTINCT oldscro.* FROM " + source_stu_contact_ref_other + " oldscro "
            + " INNER JOIN " + moveup_students + " newstu ON newstu.StuRefNum=oldscro.StuRefNum "
            + " LEFT JOIN " + reference_stu_contact_ref_other_cleared + " existscro ON existscro.StuRefNum=oldscro.StuRefNum "
            + " WHERE existscro.StuRefNum IS NULL AND newstu.Grade!=98;"));
         }

         // With overwrite N the real reference table decides who is present and no grade filter
         // applies, so grade 98 rows are copied too.
         if(rbl_overwrite_stucontactrefother.SelectedValue == "N")
         {
            //StuContactRefOther table.
            TelmeLio.DataAccess.RunNonQueryTransaction(("INSERT INTO " + destination_stu_contact_ref_other
            + " SELECT scro.* FROM " + source_stu_contact_ref_other + " scro "
            + " INNER JOIN " + moveup_students + " stu ON stu.StuRefNum=scro.StuRefNum "
            + " LEFT JOIN " + reference_stu_contact_ref_other + " scroold ON scroold.StuRefNum=stu.StuRefNum "
            + " WHERE scroold.StuRefNum IS NULL;"));
         }

         //18.30Q3.96.
         if(rbl_overwrite_stucontactrefother.SelectedValue == "Y")
         {
         //IMPORTANT! This MUST not be performed until AFTER all insert statements into the destination TABLE have been performed.

            //Move up from last year. Trying to match original table is its own table anyway. There is no risk to original database.
            TelmeLio.DataAccess.RunNonQueryTransaction("DROP TABLE " + reference_stu_contact_ref_other_cleared + ";");
         }
      }
   }

   /// <summary>
   /// Creates the destination HealthNotes table and copies source notes for people who have no note
   /// at all in the reference table; one reference note keeps all of that person's notes out. Prior
   /// Year takes people from any past Students table; Move up takes people of every grade from the
   /// move-up Students table. Only the four listed columns are inserted, so any other column gets
   /// its default.
   /// </summary>
   private void CopyHealthNotes()
   {
      //Health_notes table.
      TelmeLio.DataAccess.RunNonQueryTransaction(("CREATE TABLE " + destination_health_notes + " LIKE " + source_health_notes + ";"));
      if(rbl_import_type.SelectedValue == "P")//Prior Year.
      {
         string table_name="";
         string str_sql_clause="";
         bool first_time=false;
         // Builds the same UNION DISTINCT subquery of past StuRefNums as the other Prior Year
         // copies.
         for(short i=0;i<al_source_students_tables.Count;++i)
         {
            //Add in table name list for prior years students.
            table_name=System.Convert.ToString(al_source_students_tables[i]);
            if(first_time == false)
            {
               str_sql_clause="SELECT StuRefNum FROM "+source_database+"."+table_name;
               first_time=true;
            }
            //Must use UNION DISTINCT, or you'll get duplicates.
            else
            {
               str_sql_clause=str_sql_clause+" UNION DISTINCT SELECT StuRefNum FROM "+source_database+"."+table_name;
            }
         }

         //Health_Notes table.
         TelmeLio.DataAccess.RunNonQueryTransaction(("INSERT INTO " + destination_health_notes + " ( StuRefNum, Date, Narrative, UpdateDate ) "
         + " SELECT hn.StuRefNum, hn.Date, hn.Narrative, hn.UpdateDate "
         + " FROM " + source_health_notes + " hn "
         + " INNER JOIN ("+str_sql_clause+" ) stuold ON stuold.StuRefNum=hn.StuRefNum "
         + " LEFT JOIN " + reference_health_notes + " hnold ON hnold.StuRefNum=hn.StuRefNum "
         + " WHERE hnold.StuRefNum IS NULL;"));
      }

      // Move up joins on the move-up Students table without a grade filter, so adults and students
      // of every grade are included.
      if(rbl_import_type.SelectedValue == "M")//Move up from last year.
      {
         //Health_Notes table.
         TelmeLio.DataAccess.RunNonQueryTransaction(("INSERT INTO " + destination_health_notes + " ( StuRefNum, Date, Narrative, UpdateDate ) "
         + " SELECT hn.StuRefNum, hn.Date, hn.Narrative, hn.UpdateDate "
         + " FROM " + source_health_notes + " hn "
         + " INNER JOIN " + moveup_students + " stu ON stu.StuRefNum=hn.StuRefNum "
         + " LEFT JOIN " + reference_health_notes + " hnold ON hnold.StuRefNum=stu.StuRefNum "
         + " WHERE hnold.StuRefNum IS NULL;"));
      }
   }

   /// <summary>
   /// Prior Year only. For each shared building, creates both custom-field tables and copies the
   /// data and descriptions of fields that are new to the reference. A CustomFieldNum qualifies
   /// when the source has a description for it with Year other than 0 and neither reference table
   /// holds that number. Descriptions are copied only for fields that have student data, because
   /// both inserts start from the student-data table.
   /// </summary>
   private void CopyCustomFields()
   {
      if(rbl_import_type.SelectedValue == "P")//Prior Year.
      {
         // Prior Year.
         int building_number;
         building_number=0;

         // Each pass rebuilds this building's names before creating and filling its tables, so the
         // fields always refer to the current building.
         for(short i=0;i<dt_shared_buildings_list.Rows.Count;++i)
         {
            building_number=System.Convert.ToInt32(dt_shared_buildings_list.Rows[i]["BuildingNumber"]);
            BuildTableNamesForCustomFields(building_number);

            TelmeLio.DataAccess.RunNonQueryTransaction("CREATE TABLE " + destination_customfields_studentdata + " LIKE " + source_customfields_studentdata + ";");
            // DISTINCT in the inserts below removes the repeats that appear when a field has
            // several description rows in the source.
            TelmeLio.DataAccess.RunNonQueryTransaction("CREATE TABLE " + destination_customfields_tabledescriptions + " LIKE " + source_customfields_tabledescriptions + ";");

            //Customfields_studentdata table.
            TelmeLio.DataAccess.RunNonQueryTransaction(("INSERT INTO " + destination_customfields_studentdata + " "
            + " SELECT DISTINCT sd1.* FROM " + source_customfields_studentdata + " sd1 "
            + " INNER JOIN " + source_customfields_tabledescriptions + " td1 ON td1.CustomFieldNum=sd1.CustomFieldNum AND td1.Year!=0 "
            + " LEFT JOIN " + reference_customfields_studentdata + " sd2 ON sd2.CustomFieldNum=sd1.CustomFieldNum "
            + " LEFT JOIN " + reference_customfields_tabledescriptions + " td2 ON td2.CustomFieldNum=td1.CustomFieldNum "
            + " WHERE sd2.CustomFieldNum IS NULL AND td2.CustomFieldNum IS NULL;"));

            //Customfields_tabledescriptions table.
            TelmeLio.DataAccess.RunNonQueryTransaction(("INSERT INTO " + destination_customfields_tabledescriptions + " "
            + " SELECT DISTINCT td1.* FROM " + source_customfields_studentdata + " sd1 "
            + " INNER JOIN " + source_customfields_tabledescriptions + " td1 ON td1.CustomFieldNum=sd1.CustomFieldNum AND td1.Year!=0 "
            + " LEFT JOIN " + reference_customfields_studentdata + " sd2 ON sd2.CustomFieldNum=sd1.CustomFieldNum "
            + " LEFT JOIN " + reference_customfields_tabledescriptions + " td2 ON td2.CustomFieldNum=td1.CustomFieldNum "
            + " WHERE sd2.CustomFieldNum IS NULL AND td2.CustomFieldNum IS NULL;"));
         }
      }
   }

   /// <summary>
   /// Prior Year only. Creates the three template tables and both list-report tables, and copies
   /// templates and list reports whose name is absent from the reference, plus the details of those
   /// reports. It then renumbers the copied ListReportId values so they start above the ids already
   /// used in the reference.
   /// </summary>
   private void CopyTemplates()
   {
      if(rbl_import_type.SelectedValue == "P")//Prior Year.
      {
         // Prior Year.
         //Templates_reportcards table.
         //18.30Q3.97.
         TelmeLio.DataAccess.RunNonQueryTransaction("CREATE TABLE " + destination_templates_reportcards + " LIKE " + source_templates_reportcards + ";");

         //Templates_snbforms table.
         TelmeLio.DataAccess.RunNonQueryTransaction("CREATE TABLE " + destination_templates_snbforms + " LIKE " + source_templates_snbforms + ";");

         //Templates_stuinfoforms table.
         TelmeLio.DataAccess.RunNonQueryTransaction("CREATE TABLE " + destination_templates_stuinfoforms + " LIKE " + source_templates_stuinfoforms + ";");

         //list_reports table.
         TelmeLio.DataAccess.RunNonQueryTransaction("CREATE TABLE " + destination_list_reports + " LIKE " + source_list_reports + ";");

         //list_report_details table.
         TelmeLio.DataAccess.RunNonQueryTransaction("CREATE TABLE " + destination_list_report_details + " LIKE " + source_list_report_details + ";");

         //Templates_reportcards table.
         TelmeLio.DataAccess.RunNonQueryTransaction(("INSERT INTO " + destination_templates_reportcards + " "
         + " SELECT forms1.* FROM " + source_templates_reportcards + " forms1 "
         + " LEFT JOIN " + reference_templates_reportcards + " forms2 ON forms2.Name=forms1.Name "
         + " WHERE forms2.Name IS NULL;"));

         //Templates_snbforms table.
         TelmeLio.DataAccess.RunNonQueryTransaction(("INSERT INTO " + destination_templates_snbforms + " "
         + " SELECT forms1.* FROM " + source_templates_snbforms + " forms1 "
         + " LEFT JOIN " + reference_templates_snbforms + " forms2 ON forms2.Name=forms1.Name "
         + " WHERE forms2.Name IS NULL;"));

         //Templates_stuinfoforms table.
         TelmeLio.DataAccess.RunNonQueryTransaction(("INSERT INTO " + destination_templates_stuinfoforms + " "
         + " SELECT forms1.* FROM " + source_templates_stuinfoforms + " forms1 "
         + " LEFT JOIN " + reference_templates_stuinfoforms + " forms2 ON forms2.Name=forms1.Name "
         + " WHERE forms2.Name IS NULL;"));

         //list_reports table.
         TelmeLio.DataAccess.RunNonQueryTransaction(("INSERT INTO " + destination_list_reports + " "
         + " SELECT lists1.* FROM " + source_list_reports + " lists1 "
         + " LEFT JOIN " + reference_list_reports + " lists2 ON lists2.ListReportName=lists1.ListReportName "
         + " WHERE lists2.ListReportName IS NULL;"));

         //list_report_details table.
         TelmeLio.DataAccess.RunNonQueryTransaction(("INSERT INTO " + destination_list_report_details + " "
         + " SELECT listdetails.* "
         + " FROM " + source_list_report_details + " listdetails "
         + " INNER JOIN " + source_list_reports + " lists1 ON lists1.ListReportId=listdetails.ListReportID "
         + " LEFT JOIN " + reference_list_reports + " lists2 ON lists2.ListReportName=lists1.ListReportName "
         + " WHERE lists2.ListReportName IS NULL;"));

         //ListReportDetailId is an auto-incrementer, drop it so the rows can be inserted later without key conflicts.
         TelmeLio.DataAccess.RunNonQueryTransaction(("ALTER TABLE " + destination_list_report_details + " "
         + " DROP COLUMN ListReportDetailId, "
         + " DROP PRIMARY KEY;"));

         //Shift the imported ListReportId values above the highest id in use in the reference database.
         DataTable dt_max_number=TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT IFNULL(MAX(ListReportID),0) AS MaxID FROM "+reference_list_reports+";");
         // IFNULL turns a missing maximum, from an empty table, into 0, so each query yields a
         // number.
         if(dt_max_number.Rows.Count > 0)
         {
            DataTable dt_list_report_details_max_number=TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT IFNULL(MAX(ListReportID),0) AS MaxID FROM "+reference_list_report_details+";");
            if(dt_list_report_details_max_number.Rows.Count > 0)
            {
               // Convert.ToUInt16 throws OverflowException for ids above 65,535, so this
               // renumbering works only while the reference ids stay in that range.
               UInt16 list_report_max_id=System.Convert.ToUInt16(dt_max_number.Rows[0]["MaxID"]);
               UInt16 list_report_details_max_id=System.Convert.ToUInt16(dt_list_report_details_max_number.Rows[0]["MaxID"]);

               UInt16 next_available_list_report_id;

               UInt32 dont_overlap_correctly=20000;
               UInt16 buffer_bump=10;

               // Starts from the larger of the two reference maxima, so new ids clear the ids in
               // both tables. A maximum of 57 in ListReports and 60 in ListReportDetails gives 60,
               // and adding buffer_bump gives 70.
               if(list_report_max_id >= list_report_details_max_id)
               {
                  next_available_list_report_id=list_report_max_id;
               }
               else
               {
                  next_available_list_report_id=list_report_details_max_id;
               }
               next_available_list_report_id=System.Convert.ToUInt16(next_available_list_report_id + buffer_bump);

               // Both tables get the same shifts, so each copied detail still points at its
               // report. With a next id of 70, copied ids 1, 2, 3 become 20001, 20002, 20003 and
               // then 71, 72, 73. If ListReportId carries a unique key, MySQL checks it row by row
               // during UPDATE. Lifting every id out of its old range first keeps the second pass
               // from landing on an id another copied row still holds.
               TelmeLio.DataAccess.RunNonQueryTransaction("UPDATE " + destination_list_reports + " SET ListReportId=ListReportId+"+dont_overlap_correctly.ToString()+";");
               TelmeLio.DataAccess.RunNonQueryTransaction("UPDATE " + destination_list_report_details + " SET ListReportId=ListReportId+"+dont_overlap_correctly.ToString()+";");
               TelmeLio.DataAccess.RunNonQueryTransaction("UPDATE " + destination_list_reports + " SET ListReportId=ListReportId-"+dont_overlap_correctly.ToString()+"+"+next_available_list_report_id.ToString()+";");
               TelmeLio.DataAccess.RunNonQueryTransaction("UPDATE " + destination_list_report_details + " SET ListReportId=ListReportId-"+dont_overlap_correctly.ToString()+"+"+next_available_list_report_id.ToString()+";");
            }
         }
      }
   }

   /// <summary>
   /// Prior Year only. Copies the graduation years missing from the reference, and the subgroup,
   /// subject-area and course rows of those same years, found by a subquery repeated in each
   /// insert. The column lists leave AutoSequenceID out of the three detail inserts. Afterwards the
   /// AutoSequenceID column and primary key are dropped from the three detail tables, but not from
   /// the graduation-years table.
   /// </summary>
   private void CopyCreditRequirements()
   {
      if(rbl_import_type.SelectedValue == "P")//Prior Year.
      {
         // Prior Year.
         //creditrequirements_graduationyears table.
         TelmeLio.DataAccess.RunNonQueryTransaction("CREATE TABLE " + destination_credreqs_gradyears + " LIKE " + source_credreqs_gradyears + ";");

         //creditrequirements_subgroups table.
         TelmeLio.DataAccess.RunNonQueryTransaction("CREATE TABLE " + destination_credreqs_subgroups + " LIKE " + source_credreqs_subgroups + ";");

         //creditrequirements_subjectareas table.
         TelmeLio.DataAccess.RunNonQueryTransaction("CREATE TABLE " + destination_credreqs_subjectareas + " LIKE " + source_credreqs_subjectareas + ";");

         //creditrequirements_courses table.
         TelmeLio.DataAccess.RunNonQueryTransaction("CREATE TABLE " + destination_credreqs_courses + " LIKE " + source_credreqs_courses + ";");

         //creditrequirements_graduationyears table. Only graduation years missing from the reference database are copied.
         //The autonumber is still called 'AutoSequenceID', not 'CreditReqId', which would be a much simpler join than the two 'GraduationYear' conditions.
         TelmeLio.DataAccess.RunNonQueryTransaction(("INSERT INTO " + destination_credreqs_gradyears + " "
         + " SELECT oldyr.GraduationYear, oldyr.CreditsRequired "
         + " FROM " + source_credreqs_gradyears + " oldyr "
         + " LEFT JOIN " + reference_credreqs_gradyears + " newyr ON newyr.GraduationYear=oldyr.GraduationYear "
         + " WHERE newyr.GraduationYear IS NULL;"));

         //creditrequirements_subgroups table.
         TelmeLio.DataAccess.RunNonQueryTransaction(("INSERT INTO " + destination_credreqs_subgroups + " "
         + " ( GraduationYear, SubjectID, SubGroupNumber, CreditsRequired ) "
         + " SELECT credreqs.GraduationYear, credreqs.SubjectID, credreqs.SubGroupNumber, credreqs.CreditsRequired "
         + " FROM " + source_credreqs_subgroups + " credreqs "
         + " INNER JOIN "
         + " ("
         + " SELECT oldyr.GraduationYear "
         + " FROM " + source_credreqs_gradyears + " oldyr "
         + " LEFT JOIN " + reference_credreqs_gradyears + " newyr ON newyr.GraduationYear=oldyr.GraduationYear "
         + " WHERE newyr.GraduationYear IS NULL "
         + " ) "
         + " tab ON tab.GraduationYear=credreqs.GraduationYear;"));

         //creditrequirements_subjectareas table.
         TelmeLio.DataAccess.RunNonQueryTransaction(("INSERT INTO " + destination_credreqs_subjectareas + " "
         + " ( GraduationYear, SubjectID, SubjectName, CreditsRequired ) "
         + " SELECT credreqs.GraduationYear, credreqs.SubjectID, credreqs.SubjectName, credreqs.CreditsRequired "
         + " FROM " + source_credreqs_subjectareas + " credreqs "
         + " INNER JOIN "
         + " ("
         + " SELECT oldyr.GraduationYear "
         + " FROM " + source_credreqs_gradyears + " oldyr "
         + " LEFT JOIN " + reference_credreqs_gradyears + " newyr ON newyr.GraduationYear=oldyr.GraduationYear "
         + " WHERE newyr.GraduationYear IS NULL "
         + " ) "
         + " tab ON tab.GraduationYear=credreqs.GraduationYear;"));

         //creditrequirements_courses table.
         TelmeLio.DataAccess.RunNonQueryTransaction(("INSERT INTO " + destination_credreqs_courses + " "
         + " ( GraduationYear, SubjectID, SubGroupNumber, CourseNumber, TranscriptYear ) "
         + " SELECT credreqs.GraduationYear, credreqs.SubjectID, credreqs.SubGroupNumber, credreqs.CourseNumber, credreqs.TranscriptYear "
         + " FROM " + source_credreqs_courses + " credreqs "
         + " INNER JOIN "
         + " ("
         + " SELECT oldyr.GraduationYear "
         + " FROM " + source_credreqs_gradyears + " oldyr "
         + " LEFT JOIN " + reference_credreqs_gradyears + " newyr ON newyr.GraduationYear=oldyr.GraduationYear "
         + " WHERE newyr.GraduationYear IS NULL "
         + " ) "
         + " tab ON tab.GraduationYear=credreqs.GraduationYear;"));

         //Due to special requirements for tables with an AUTO-INCREMENT column make sure there are no values in the destination table 
         //for that column. Otherwise we get a MySQL SQL Runtime error stating a primary key is all ready in use.
         TelmeLio.DataAccess.RunNonQueryTransaction(("ALTER TABLE " + destination_credreqs_courses + " "
         + " DROP COLUMN AutoSequenceID, "
         + " DROP PRIMARY KEY;"));

         TelmeLio.DataAccess.RunNonQueryTransaction(("ALTER TABLE " + destination_credreqs_subgroups + " "
         + " DROP COLUMN AutoSequenceID, "
         + " DROP PRIMARY KEY;"));

         TelmeLio.DataAccess.RunNonQueryTransaction(("ALTER TABLE " + destination_credreqs_subjectareas + " "
         + " DROP COLUMN AutoSequenceID, "
         + " DROP PRIMARY KEY;"));
      }
   }

   /// <summary>
   /// Creates the destination TestScores table and fills it. Move up copies last year's scores for
   /// people now in the source grades. It leaves a row out only when the reference already has an
   /// equal row (same person, date, test, grade and score after IFNULL) for someone now at a target
   /// grade. In both modes NULLs become '', 0 or '0000-00-00', while CreationDate is copied
   /// unchanged.
   /// </summary>
   private void CopyTestScores()
   {
      //TestScores table.
      TelmeLio.DataAccess.RunNonQueryTransaction("CREATE TABLE " + destination_test_scores + " LIKE " + source_test_scores + ";");
      // The Prior Year exclusion is per person: one reference score for a StuRefNum keeps all of
      // that person's source scores out.
      if(rbl_import_type.SelectedValue == "P")//Prior Year.
      {
         string table_name="",str_ststu_tables="";
         bool first_time=false;
         //Switch the test score tables to MyISAM with extra indexes while copying.
         bool TestScore_LockType_MyISAM_false = true;

         //Useful but SLOW optimizations.
         bool TestScore_LockType_MyISAM=TestScore_LockType_MyISAM_false;
         // The flag comes from a constant true, so in Prior Year this block always runs. It
         // switches the source, reference and destination score tables to MyISAM and adds five
         // indexes before the copy. The source and reference tables change in place, and only the
         // block after the INSERT drops the indexes and returns them to InnoDB, so the two blocks
         // must stay paired.
         if(TestScore_LockType_MyISAM)
         {
            TelmeLio.DataAccess.RunNonQueryTransaction("ALTER TABLE "+source_test_scores+" ENGINE=MyISAM;");
            TelmeLio.DataAccess.RunNonQueryTransaction("ALTER TABLE "+reference_test_scores+" ENGINE=MyISAM;");
       TelmeLio.DataAccess.RunNonQueryTransaction("ALTER TABLE "+destination_test_scores+" ENGINE=MyISAM;");
       TelmeLio.DataAccess.RunNonQueryTransaction("ALTER TABLE "+source_test_scores+" ADD INDEX Date (Date), ADD INDEX IsUsed (IsUsed), ADD INDEX "
                                                        +"Grade (Grade), ADD INDEX Score (Score), ADD INDEX TestScoresComment (TestScoresComment);");

            TelmeLio.DataAccess.RunNonQueryTransaction(("ALTER TABLE "+reference_test_scores+" ADD INDEX Date (Date), ADD INDEX IsUsed (IsUsed), ADD INDEX "
                                                             +"Grade (Grade), ADD INDEX Score (Score), ADD INDEX TestScoresComment (TestScoresComment);"));

       TelmeLio.DataAccess.RunNonQueryTransaction(("ALTER TABLE "+destination_test_scores+" ADD INDEX Date (Date), ADD INDEX IsUsed (IsUsed), ADD INDEX "
                                                             +"Grade (Grade), ADD INDEX Score (Score), ADD INDEX TestScoresComment (TestScoresComment);"));
         }

         // The same UNION DISTINCT subquery of past StuRefNums, here named str_ststu_tables.
         for(short i=0;i<al_source_students_tables.Count;++i)
         {
            //Add in table name list for prior years students.
            table_name=System.Convert.ToString(al_source_students_tables[i]);
            if(first_time == false)
            {
               str_ststu_tables="SELECT StuRefNum FROM "+source_database+"."+table_name;
               first_time=true;
            }
            //Must use UNION DISTINCT, or you'll get duplicates.
            else
            {
               str_ststu_tables=str_ststu_tables+" UNION DISTINCT SELECT StuRefNum FROM "+source_database+"."+table_name;
            }
         }
         //Hand calculated these IFULL() sums to mirror any possible autocalculated column in past years. Might save us once done.
         TelmeLio.DataAccess.RunNonQueryTransaction(("INSERT INTO " + destination_test_scores + " ( StuRefNum, Date, IsUsed, TestID, Grade, Score, ScoreType, TestScoresComment, DateType, Result, Percentile, Proficiency, CreationDate ) "
         + " SELECT ts.StuRefNum, IFNULL(ts.Date,'0000-00-00'), IFNULL(ts.IsUsed,0), IFNULL(ts.TestID,''), IFNULL(ts.Grade,''), IFNULL(ts.Score,''), IFNULL(ts.ScoreType,0), IFNULL(ts.TestScoresComment,''), IFNULL(ts.DateType,0), IFNULL(ts.Result,0), IFNULL(ts.Percentile,0), IFNULL(ts.Proficiency,''), ts.CreationDate "
         + " FROM " + source_test_scores + " ts "
         + " INNER JOIN ("+str_ststu_tables+" ) stuold ON stuold.StuRefNum=ts.StuRefNum "
         + " LEFT JOIN " + reference_test_scores + " tsref ON tsref.StuRefNum=stuold.StuRefNum "
         + " WHERE tsref.StuRefNum IS NULL;"));

         // Undoes the block above in reverse order: indexes are dropped first, then all three
         // tables go back to InnoDB.
         if(TestScore_LockType_MyISAM)
         {
            TelmeLio.DataAccess.RunNonQueryTransaction("ALTER TABLE "+source_test_scores+" DROP INDEX Date, DROP INDEX IsUsed, DROP INDEX Grade"
                                                          +", DROP INDEX Score, DROP INDEX TestScoresComment;");

            TelmeLio.DataAccess.RunNonQueryTransaction(("ALTER TABLE "+reference_test_scores+" DROP INDEX Date, DROP INDEX IsUsed, DROP INDEX Grade"
                                                           +", DROP INDEX Score, DROP INDEX TestScoresComment;"));

       TelmeLio.DataAccess.RunNonQueryTransaction(("ALTER TABLE "+destination_test_scores+" DROP INDEX Date, DROP INDEX IsUsed, DROP INDEX Grade"
                                                           +", DROP INDEX Score, DROP INDEX TestScoresComment;"));
            TelmeLio.DataAccess.RunNonQueryTransaction("ALTER TABLE "+source_test_scores+" ENGINE=InnoDB;");
            TelmeLio.DataAccess.RunNonQueryTransaction("ALTER TABLE "+reference_test_scores+" ENGINE=InnoDB;");
            TelmeLio.DataAccess.RunNonQueryTransaction("ALTER TABLE "+destination_test_scores+" ENGINE=InnoDB;");
         }
      }
      // Move up compares row by row instead of per person, so a person keeps getting source scores
      // that the reference does not already hold.
      if(rbl_import_type.SelectedValue == "M")//Move up from last year.
      {
         //Hand calculated these IFULL() sums to mirror any possible autocalculated column in past years. Might save us once done.
         string str_ststu="INSERT INTO " + destination_test_scores + " ( StuRefNum, Date, IsUsed, TestID, Grade, Score, ScoreType, TestScoresComment"
         +", DateType, Result, Percentile, Proficiency, CreationDate ) "
         + " SELECT ts.StuRefNum, IFNULL(ts.Date,'0000-00-00'), IFNULL(ts.IsUsed,0), IFNULL(ts.TestID,''), IFNULL(ts.Grade,''), IFNULL(ts.Score,''), IFNULL(ts.ScoreType,0), IFNULL(ts.TestScoresComment,'')"
         +", IFNULL(ts.DateType,0), IFNULL(ts.Result,0), IFNULL(ts.Percentile,0), IFNULL(ts.Proficiency,''), ts.CreationDate "
         + " FROM " + source_test_scores + " ts "
         + " INNER JOIN " + source_prior_year_students + " stu ON stu.StuRefNum=ts.StuRefNum "
         + " LEFT JOIN "
         + " ( "
         + " SELECT tsold.* FROM " + reference_test_scores + " tsold "
         + " INNER JOIN " + moveup_students + " stuold ON stuold.StuRefNum=tsold.StuRefNum "
         + " WHERE stuold.Grade IN (" + upper_building_grade_level + ") "
         + " ) "
         + " ts2 ON "
         + " ts2.StuRefNum=ts.StuRefNum "
         + " AND IFNULL(ts2.Date,'0000-00-00')=IFNULL(ts.Date,'0000-00-00') "
         + " AND IFNULL(ts2.TestID,'')=IFNULL(ts.TestID,'') "
         + " AND IFNULL(ts2.Grade,'')=IFNULL(ts.Grade,'') "
         + " AND IFNULL(ts2.Score,'')=IFNULL(ts.Score,'') "
         + " WHERE ts2.StuRefNum IS NULL AND stu.Grade IN (" + lower_building_grade_level + ");";
         // Both grade lists come from CheckOkayToImport. stu.Grade is matched against the source
         // list (e.g. "0,12") and the reference subquery against the target list (e.g. "1,98").
         TelmeLio.DataAccess.RunNonQueryTransaction(str_ststu);
      }

      //Due to special requirements for tables with an AUTO-INCREMENT column make sure there are no values in the destination table 
      //for that column. Otherwise we get a MySQL SQL Runtime error stating a primary key is all ready in use.
      TelmeLio.DataAccess.RunNonQueryTransaction(("ALTER TABLE " + destination_test_scores + " "
      + " DROP COLUMN AutoSequenceID, "
      + " DROP PRIMARY KEY;"));
   }

   /// <summary>
   /// Creates the destination Immunizations table and fills it as CopyTestScores does: per person
   /// in Prior Year, per row in Move up. Move up compares person, date, type, date type,
   /// administered-at-school, valid, dose, exemption and source. Comment and UpdateDate are not
   /// compared, so rows differing only there count as already present.
   /// </summary>
   private void CopyImmunizations()
   {
      //Immunizations table.
      TelmeLio.DataAccess.RunNonQueryTransaction(("CREATE TABLE " + destination_health_immunizations + " LIKE " + source_health_immunizations + ";"));
      // Any immunization in the reference for a StuRefNum keeps all of that person's source
      // immunizations out.
      if(rbl_import_type.SelectedValue == "P")//Prior Year.
      {
         string table_name="";
         string str_sql_clause="";
         bool first_time=false;
         // Builds the same UNION DISTINCT subquery of past StuRefNums.
         for(short i=0;i<al_source_students_tables.Count;++i)
         {
            //Add in table name list for prior years students.
            table_name=System.Convert.ToString(al_source_students_tables[i]);
            if(first_time == false)
            {
               str_sql_clause="SELECT StuRefNum FROM "+source_database+"."+table_name;
               first_time=true;

            }
            //Must use UNION DISTINCT, or you'll get duplicates.
            else
            {
               str_sql_clause=str_sql_clause+" UNION DISTINCT SELECT StuRefNum FROM "+source_database+"."+table_name;
            }
         }

         //Hand calculated these IFULL() sums to mirror any autocalculated column in past years. Might save us once done.
         TelmeLio.DataAccess.RunNonQueryTransaction(("INSERT INTO " + destination_health_immunizations + " "
         + " ( StuRefNum, Date, Type, DateType, IsAdministeredAtSchool, IsValid, Dose, Exemption, Source, Comment, UpdateDate ) "
         + " SELECT imm.StuRefNum, IFNULL(imm.Date,'0000-00-00'), IFNULL(imm.Type,0), IFNULL(imm.DateType,0), IFNULL(imm.IsAdministeredAtSchool,0), IFNULL(imm.IsValid,0), IFNULL(imm.Dose,0), IFNULL(imm.Exemption,0), IFNULL(imm.Source,''), IFNULL(imm.Comment,''), imm.UpdateDate "
         + " FROM " + source_health_immunizations + " imm "
         + " INNER JOIN ("+str_sql_clause+" ) stuold ON stuold.StuRefNum=imm.StuRefNum "
         + " LEFT JOIN " + reference_health_immunizations + " immref ON immref.StuRefNum=stuold.StuRefNum "
         + " WHERE immref.StuRefNum IS NULL;"));
      }

      // Restricted to people in the source grades, compared against reference rows of people at
      // the target grades.
      if(rbl_import_type.SelectedValue == "M")//Move up from last year.
      {
         //Hand calculated these IFULL() sums to mirror any autocalculated column in past years. Might save us once done.
         TelmeLio.DataAccess.RunNonQueryTransaction(("INSERT INTO " + destination_health_immunizations + " "
         + " ( StuRefNum, Date, Type, DateType, IsAdministeredAtSchool, IsValid, Dose, Exemption, Source, Comment, UpdateDate ) "
         + " SELECT imm.StuRefNum, IFNULL(imm.Date,'0000-00-00'), IFNULL(imm.Type,0), IFNULL(imm.DateType,0), IFNULL(imm.IsAdministeredAtSchool,0), IFNULL(imm.IsValid,0), IFNULL(imm.Dose,0), IFNULL(imm.Exemption,0), IFNULL(imm.Source,''), IFNULL(imm.Comment,''), imm.UpdateDate "
         + " FROM " + source_health_immunizations + " imm "
         + " INNER JOIN " + source_prior_year_students + " stu ON stu.StuRefNum=imm.StuRefNum "
         + " LEFT JOIN "
         + " ( "
         + " SELECT immold.* FROM " + reference_health_immunizations + " immold "
         + " INNER JOIN " + moveup_students + " stuold ON stuold.StuRefNum=immold.StuRefNum "
         + " WHERE stuold.Grade IN (" + upper_building_grade_level + ") "
         + " ) "
         + " imm2 ON "
         + " imm2.StuRefNum=imm.StuRefNum "
         + " AND IFNULL(imm2.Date,'0000-00-00')=IFNULL(imm.Date,'0000-00-00') "
         + " AND IFNULL(imm2.Type,0)=IFNULL(imm.Type,0) "
         + " AND IFNULL(imm2.DateType,0)=IFNULL(imm.DateType,0) "
         + " AND IFNULL(imm2.IsAdministeredAtSchool,0)=IFNULL(imm.IsAdministeredAtSchool,0) "
         + " AND IFNULL(imm2.IsValid,0)=IFNULL(imm.IsValid,0) "
         + " AND IFNULL(imm2.Dose,0)=IFNULL(imm.Dose,0) "
         + " AND IFNULL(imm2.Exemption,0)=IFNULL(imm.Exemption,0) "
         + " AND IFNULL(imm2.Source,'')=IFNULL(imm.Source,'') "
         + " WHERE imm2.StuRefNum IS NULL AND stu.Grade IN (" + lower_building_grade_level + ");"));
      }

      //Due to special requirements for tables with an AUTO-INCREMENT column make sure there are no values in the destination table 
      //for that column. Otherwise we get a MySQL SQL Runtime error stating a primary key is all ready in use.
      TelmeLio.DataAccess.RunNonQueryTransaction(("ALTER TABLE " + destination_health_immunizations + " "
      + " DROP COLUMN AutoSequenceID, "
      + " DROP PRIMARY KEY;"));
   }

   /// <summary>
   /// Creates the destination HealthHistory table and fills it per person in Prior Year and per row
   /// in Move up. Move up compares person, record type, FieldA, FieldB, date and grade, so rows
   /// differing only in Flag or Comment count as already present.
   /// </summary>
   private void CopyHealthHistory()
   {
      //Health_history table.
      TelmeLio.DataAccess.RunNonQueryTransaction("CREATE TABLE " + destination_health_history + " LIKE " + source_health_history + ";");
      if(rbl_import_type.SelectedValue == "P")//Prior Year.
      {
         string table_name="";
         string str_sql_clause="";
         bool first_time=false;

         //18.30Q3.98.
         bool HealthHistory_LockType_MyISAM_false =true;

         bool HealthHistory_LockType_MyISAM=HealthHistory_LockType_MyISAM_false;
         // The flag comes from a constant true, so in Prior Year a StuRefNum index is always added
         // to all three tables and dropped again after the insert. No engine change happens here.
         if(HealthHistory_LockType_MyISAM)
         {
            TelmeLio.DataAccess.RunNonQueryTransaction("ALTER TABLE "+source_health_history+" ADD INDEX StuRefNum (StuRefNum);");
            TelmeLio.DataAccess.RunNonQueryTransaction("ALTER TABLE "+reference_health_history+" ADD INDEX StuRefNum (StuRefNum);");
            TelmeLio.DataAccess.RunNonQueryTransaction("ALTER TABLE "+destination_health_history+" ADD INDEX StuRefNum (StuRefNum);");
         }

         // Builds the same UNION DISTINCT subquery of past StuRefNums.
         for(short i=0;i<al_source_students_tables.Count;++i)
         {
            //Add in table name list for prior years students.
            table_name=System.Convert.ToString(al_source_students_tables[i]);
            if(first_time == false)
            {
               str_sql_clause="SELECT StuRefNum FROM "+source_database+"."+table_name;
               first_time=true;
            }
            //Must use UNION DISTINCT, or you'll get duplicates.
            else
            {
               str_sql_clause=str_sql_clause+" UNION DISTINCT SELECT StuRefNum FROM "+source_database+"."+table_name;
            }
         }

         //Hand calculated these IFULL() sums to mirror any autocalculated column in past years. Might save us once done.
         TelmeLio.DataAccess.RunNonQueryTransaction(("INSERT INTO " + destination_health_history + " "
         + " ( StuRefNum, RecordType, Flag, FieldA, FieldB, Date, Grade, Comment, UpdateDate ) "
         + " SELECT hhist.StuRefNum, IFNULL(hhist.RecordType,0), IFNULL(hhist.Flag,0), IFNULL(hhist.FieldA,''), IFNULL(hhist.FieldB,''), IFNULL(hhist.Date,'0000-00-00'), IFNULL(hhist.Grade,''), IFNULL(hhist.Comment,''), hhist.UpdateDate "
         + " FROM " + source_health_history + " hhist "
         + " INNER JOIN ("+str_sql_clause+" ) stuold ON stuold.StuRefNum=hhist.StuRefNum "
         + " LEFT JOIN " + reference_health_history + " hhref ON hhref.StuRefNum=stuold.StuRefNum"
         + " WHERE hhref.StuRefNum IS NULL;"));
         // Drops the three indexes added before the insert, returning source and reference to
         // their previous index set.
         if(HealthHistory_LockType_MyISAM)
         {
            TelmeLio.DataAccess.RunNonQueryTransaction("ALTER TABLE "+source_health_history+" DROP INDEX StuRefNum;");
            TelmeLio.DataAccess.RunNonQueryTransaction("ALTER TABLE "+reference_health_history+" DROP INDEX StuRefNum;");
            TelmeLio.DataAccess.RunNonQueryTransaction("ALTER TABLE "+destination_health_history+" DROP INDEX StuRefNum;");
         }
      }

      // Move up uses the same grade lists as CopyTestScores and CopyImmunizations.
      if(rbl_import_type.SelectedValue == "M")//Move up from last year.
      {
         //Hand calculated these IFULL() sums to mirror any autocalculated column in past years. Might save us once done.
         TelmeLio.DataAccess.RunNonQueryTransaction(("INSERT INTO " + destination_health_history + " "
         + " ( StuRefNum, RecordType, Flag, FieldA, FieldB, Date, Grade, Comment, UpdateDate ) "
         + " SELECT hhist.StuRefNum, IFNULL(hhist.RecordType,0), IFNULL(hhist.Flag,0), IFNULL(hhist.FieldA,''), IFNULL(hhist.FieldB,''), IFNULL(hhist.Date,'0000-00-00'), IFNULL(hhist.Grade,''), IFNULL(hhist.Comment,''), hhist.UpdateDate "
         + " FROM " + source_health_history + " hhist "
         + " INNER JOIN " + source_prior_year_students + " stu ON stu.StuRefNum=hhist.StuRefNum "
         + " LEFT JOIN "
         + " ( "
         + " SELECT hhold.* FROM " + reference_health_history + " hhold "
         + " INNER JOIN " + moveup_students + " stuold ON stuold.StuRefNum=hhold.StuRefNum "
         + " WHERE stuold.Grade IN (" + upper_building_grade_level + ") "
         + " ) "
         + " hhist2 ON "
         + " hhist2.StuRefNum=hhist.StuRefNum "
         + " AND IFNULL(hhist2.RecordType,0)=IFNULL(hhist.RecordType,0) "
         + " AND IFNULL(hhist2.FieldA,'')=IFNULL(hhist.FieldA,'') "
         + " AND IFNULL(hhist2.FieldB,'')=IFNULL(hhist.FieldB,'') "
         + " AND IFNULL(hhist2.Date,'0000-00-00')=IFNULL(hhist.Date,'0000-00-00') "
         + " AND IFNULL(hhist2.Grade,'')=IFNULL(hhist.Grade,'') "
         + " WHERE hhist2.StuRefNum IS NULL AND stu.Grade IN (" + lower_building_grade_level + ");"));
      }

      //Due to special requirements for tables with an AUTO-INCREMENT column make sure there are no values in the destination table 
      //for that column. Otherwise we get a MySQL SQL Runtime error stating a primary key is all ready in use.
      TelmeLio.DataAccess.RunNonQueryTransaction(("ALTER TABLE " + destination_health_history + " "
      + " DROP COLUMN AutoSequenceID, "
      + " DROP PRIMARY KEY;"));
   }

   /// <summary>
   /// Copies StuContactRef, Contacts and ContactsPhones for the chosen people, staging contacts in
   /// Contacts2 and ContactsPhones2 first. Staged families matching a reference family on name and
   /// last four phone digits get their StuContactRef rows pointed at the reference FamRefNum. In
   /// Prior Year, a staged or final FamRefNum colliding with a reference one returns false with a
   /// message. In Move up the colliding rows are deleted and the method returns true.
   /// </summary>
   private bool CopyContactData()
   {
      string sql_clause="";
      // These fragments are completed by appending a StuRefNum subquery and sql_common_unknown.
      // sql_common_unknown closes the parenthesis as alias stuold and drops people who already
      // have a reference StuContactRef row. Contacts are reached through the source StuContactRef
      // table's FamRefNum.
      string sql_destination_contacts=" SELECT DISTINCT oldcon.* FROM "+source_contacts+" oldcon INNER JOIN "+source_stu_contact_ref+" oldscr ON oldscr.FamRefNum=oldcon.FamRefNum INNER JOIN (";
      string sql_destination_contacts_phones=" SELECT DISTINCT oldcp.* FROM "+source_contacts_phones+" oldcp INNER JOIN "+source_contacts+" oldcon ON oldcon.FamRefNum=oldcp.FamRefNum INNER JOIN "+source_stu_contact_ref+" oldscr ON oldscr.FamRefNum=oldcon.FamRefNum INNER JOIN (";
      string sql_unknown_destination_stu_contact_ref=" SELECT DISTINCT oldscr.* FROM "+source_stu_contact_ref+" oldscr INNER JOIN (";
      string sql_common_unknown=" ) stuold ON stuold.StuRefNum=oldscr.StuRefNum LEFT JOIN "+reference_stu_contact_ref+" existscr ON existscr.StuRefNum=oldscr.StuRefNum WHERE existscr.StuRefNum IS NULL;";

      bool first_time=false;

      string StuRefNumListVulnerable="";
      uint StuRefNum=0;

      //StuContactRef table.
      TelmeLio.DataAccess.RunNonQueryTransaction("CREATE TABLE " + destination_stu_contact_ref + " LIKE " + source_stu_contact_ref + ";");

      //Contacts table.
      TelmeLio.DataAccess.RunNonQueryTransaction("CREATE TABLE " + destination_contacts + " LIKE " + source_contacts + ";");

      //ContactsPhones table.
      TelmeLio.DataAccess.RunNonQueryTransaction("CREATE TABLE " + destination_contacts_phones + " LIKE " + source_contacts_phones + ";");

      //Contacts2 table.
      TelmeLio.DataAccess.RunNonQueryTransaction("CREATE TABLE " + destination_contacts2 + " LIKE " + source_contacts + ";");

      //ContactsPhones2 table.
      TelmeLio.DataAccess.RunNonQueryTransaction("CREATE TABLE " + destination_contacts_phones2 + " LIKE " + source_contacts_phones + ";");

      // With overwrite Y, the cleared copy of reference StuContactRef is created here. The Move up
      // branch below fills and trims it, and it is dropped after the staging tables.
      if(rbl_import_type.SelectedValue == "M")//Move up from last year.
      {
         //For students and adults being moved up, do not overwrite any existing record.
         //For overwriting STUDENTS, drop all StuRefNum's in reference table being overwritten.
         if(rbl_overwrite_stucontactref.SelectedValue == "Y")
         {
            //Save originals.
            TelmeLio.DataAccess.RunNonQueryTransaction("CREATE TABLE " + reference_stu_contact_ref_cleared + " LIKE " + reference_stu_contact_ref + ";");
         }
      }

      // Prior Year inserts StuContactRef rows and staged contacts and phones for past students
      // without a reference StuContactRef row; the final contact tables are filled further down.
      if(rbl_import_type.SelectedValue == "P")//Prior Year.
      {
         string table_name;      table_name="";
         first_time=false;
         // Builds the same UNION DISTINCT subquery of past StuRefNums, which sql_clause then
         // carries into all three inserts.
         for(short i=0;i<al_source_students_tables.Count;++i)
         {
            //Add in table name list for prior years students.
            table_name=System.Convert.ToString(al_source_students_tables[i]);
            if(first_time == false)
            {
               sql_clause="SELECT StuRefNum FROM "+source_database+"."+table_name;
               first_time=true;
            }
            //Must use UNION DISTINCT, or you'll get duplicates.
            else
            {
               sql_clause=sql_clause+" UNION DISTINCT SELECT StuRefNum FROM "+source_database+"."+table_name;
            }    
         }

         //StuContactRef table.
         TelmeLio.DataAccess.RunNonQueryTransaction(
           "INSERT INTO " + destination_stu_contact_ref
         + sql_unknown_destination_stu_contact_ref + sql_clause + sql_common_unknown);

         //Contacts2 table.
         TelmeLio.DataAccess.RunNonQueryTransaction(
           "INSERT INTO " + destination_contacts2
         + sql_destination_contacts + sql_clause + sql_common_unknown);

         //ContactsPhones2 table.
         TelmeLio.DataAccess.RunNonQueryTransaction(
           "INSERT INTO "+destination_contacts_phones2
         + sql_destination_contacts_phones+sql_clause + sql_common_unknown);
      }

      // Move up skips grade 98 in both overwrite branches, so adults keep their current contact
      // links.
      if(rbl_import_type.SelectedValue == "M")//Move up from last year.
      {
         if(rbl_overwrite_stucontactref.SelectedValue == "Y")
         {
            //Move up from last year. Save originals. Use that table to insert new records for StuRefNum's that don't exist.
            TelmeLio.DataAccess.RunNonQueryTransaction("INSERT INTO " + reference_stu_contact_ref_cleared 
                                                       + " SELECT scr.* FROM " + reference_stu_contact_ref + " scr;");
            //For DELETE statements, can't just do a StuRefNum IN (SELECT StuRefNum FROM...
            //But might be able to use a two-step SELECT query scheme. May not be necessary, but let's do what we can to automate the process.
            System.Data.DataTable dt_stu_ref_numbers_being_overwritten = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT move.StuRefNum FROM "+moveup_students+" move INNER JOIN "+source_prior_year_students+" oldstu ON oldstu.StuRefNum=move.StuRefNum WHERE move.Grade IN ("+upper_building_grade_level+");");
            // Same collection as in CopyStuContactRefOther: people at a target grade in the
            // move-up table who also appear in last year's source Students table.
            for(int i=0;i<dt_stu_ref_numbers_being_overwritten.Rows.Count;++i)
            {
               StuRefNum=System.Convert.ToUInt32(dt_stu_ref_numbers_being_overwritten.Rows[i]["StuRefNum"]);
               if(i == 0)
               {
                  StuRefNumListVulnerable=System.Convert.ToString(StuRefNum);
               }
               else
               {
                  StuRefNumListVulnerable=StuRefNumListVulnerable+","+System.Convert.ToString(StuRefNum);
               }
            }
            // Skipped when nobody matched, since an empty IN () list is a SQL syntax error.
            if(StuRefNumListVulnerable.Length > 0)
            {
               TelmeLio.DataAccess.RunNonQueryTransaction("DELETE FROM "+reference_stu_contact_ref_cleared
                                                             +" WHERE StuRefNum IN ("+StuRefNumListVulnerable+");");
               // Appended after any statement CopyStuContactRefOther wrote earlier, so the box can
               // hold both DELETEs.
               string delete_statement
               ="DELETE FROM "+tablename_stu_contact_ref+" WHERE StuRefNum IN ("+StuRefNumListVulnerable+");";
               txt_delete_syntax.Text=txt_delete_syntax.Text + delete_statement;
            }

            //StuContactRef table.
            TelmeLio.DataAccess.RunNonQueryTransaction(
            " INSERT INTO " + destination_stu_contact_ref + " "
            + " SELECT DISTINCT oldscr.* FROM " + source_stu_contact_ref + " oldscr "
            + " INNER JOIN " + moveup_students + " newstu ON newstu.StuRefNum=oldscr.StuRefNum "
            + " LEFT JOIN " + reference_stu_contact_ref_cleared + " existscr ON existscr.StuRefNum=oldscr.StuRefNum "
            + " WHERE existscr.StuRefNum IS NULL AND newstu.Grade!=98;");
            //Reminder. In this scenario we are not touching the adults StuRefNum in their current grade levels.

            //Contacts2 table.
            TelmeLio.DataAccess.RunNonQueryTransaction(
             //Due to unchanged students relating to multiple contacts this created duplicates, so use DISTINCT.
            " INSERT INTO " + destination_contacts2 + " "
            + " SELECT DISTINCT oldcon.* FROM " + source_contacts + " oldcon "
            + " INNER JOIN " + source_stu_contact_ref + " oldscr ON oldscr.FamRefNum=oldcon.FamRefNum "
            + " INNER JOIN " + moveup_students + " newstu ON newstu.StuRefNum=oldscr.StuRefNum "
            + " LEFT JOIN " + reference_stu_contact_ref_cleared + " existscr ON existscr.StuRefNum=oldscr.StuRefNum "
            + " WHERE existscr.StuRefNum IS NULL AND newstu.Grade!=98;");

            //ContactsPhones2 table.
            TelmeLio.DataAccess.RunNonQueryTransaction(
        " INSERT INTO " + destination_contacts_phones2 + " "
            + " SELECT DISTINCT oldcp.* FROM " + source_contacts_phones + " oldcp "
            + " INNER JOIN " + source_contacts + " oldcon ON oldcon.FamRefNum=oldcp.FamRefNum "
            + " INNER JOIN " + source_stu_contact_ref + " oldscr ON oldscr.FamRefNum=oldcon.FamRefNum "
            + " INNER JOIN " + moveup_students + " newstu ON newstu.StuRefNum=oldscr.StuRefNum "
            + " LEFT JOIN " + reference_stu_contact_ref_cleared + " existscr ON existscr.StuRefNum=oldscr.StuRefNum "
            + " WHERE existscr.StuRefNum IS NULL AND newstu.Grade!=98;");
         }

         // Unlike the StuContactRefOther copy, overwrite N here still leaves out grade 98.
         if(rbl_overwrite_stucontactref.SelectedValue == "N")
         {
            //StuContactRef table.
            TelmeLio.DataAccess.RunNonQueryTransaction(
            " INSERT INTO " + destination_stu_contact_ref + " "
            + " SELECT DISTINCT oldscr.* FROM " + source_stu_contact_ref + " oldscr "
            + " INNER JOIN " + moveup_students + " newstu ON newstu.StuRefNum=oldscr.StuRefNum "
            + " LEFT JOIN " + reference_stu_contact_ref + " existscr ON existscr.StuRefNum=oldscr.StuRefNum "
            + " WHERE existscr.StuRefNum IS NULL AND newstu.Grade!=98;");

            //Contacts2 table.
            TelmeLio.DataAccess.RunNonQueryTransaction(
            //Due to unchanged students relating to multiple contacts this created duplicates, so use DISTINCT.
            " INSERT INTO " + destination_contacts2 + " "
            + " SELECT DISTINCT oldcon.* FROM " + source_contacts + " oldcon "
            + " INNER JOIN " + source_stu_contact_ref + " oldscr ON oldscr.FamRefNum=oldcon.FamRefNum "
            + " INNER JOIN " + moveup_students + " newstu ON newstu.StuRefNum=oldscr.StuRefNum "
            + " LEFT JOIN " + reference_stu_contact_ref + " existscr ON existscr.StuRefNum=oldscr.StuRefNum "
            + " WHERE existscr.StuRefNum IS NULL AND newstu.Grade!=98;");

            //ContactsPhones2 table.
            TelmeLio.DataAccess.RunNonQueryTransaction(
            " INSERT INTO " + destination_contacts_phones2 + " "
            + " SELECT DISTINCT oldcp.* FROM " + source_contacts_phones + " oldcp "
            + " INNER JOIN " + source_contacts + " oldcon ON oldcon.FamRefNum=oldcp.FamRefNum "
            + " INNER JOIN " + source_stu_contact_ref + " oldscr ON oldscr.FamRefNum=oldcon.FamRefNum "
            + " INNER JOIN " + moveup_students + " newstu ON newstu.StuRefNum=oldscr.StuRefNum "
            + " LEFT JOIN " + reference_stu_contact_ref + " existscr ON existscr.StuRefNum=oldscr.StuRefNum "
            + " WHERE existscr.StuRefNum IS NULL AND newstu.Grade!=98;");
         }
      }

      // Prior Year stops when a staged family's FamRefNum already exists in reference Contacts.
      // The return skips the drops below, so Contacts2 and ContactsPhones2 stay in the destination
      // and the next Verify lists them for Delete.
      if(rbl_import_type.SelectedValue == "P")//Prior Year.
      {
         //Check for conflicting contacts.
         //We are attempting to trap changes in ordering because the duplicates are caused by a duplicate FamRefNum, but with a different Phone Number.
         //However the problem that causes this sometimes doesn't happen until a year or two later, so this doesn't always catch the duplicate.
         System.Data.DataTable dt_potential_bad_contact = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT newcon.FamRefNum FROM "+destination_contacts2+" newcon INNER JOIN "+reference_contacts+" oldcon ON oldcon.FamRefNum=newcon.FamRefNum;");
         if(dt_potential_bad_contact.Rows.Count > 0)
         {
            lbl_import_status.Text="Unable to proceed. Contact duplicates found, please contact ZENRETIX.";
            return(false);
         }
      }

      //Match for duplicates.
      //Using last 4 digits of the phone number together with the first and last name.
      //Preferred match.
      TelmeLio.DataAccess.RunNonQueryTransaction(
          " UPDATE " + destination_stu_contact_ref + " scr INNER JOIN "
         + "(SELECT con.FamRefNum, IFNULL(con.FirstName,'') AS FirstName, IFNULL(con.LastName,'') AS LastName,"
         + " RIGHT(conph.Number,4) AS Number FROM "+destination_contacts2+" con INNER JOIN "+destination_contacts_phones2
         + " conph ON conph.FamRefNum=con.FamRefNum GROUP BY con.FirstName,con.LastName,RIGHT(conph.Number,4)) "
         + " dupesbydestination ON dupesbydestination.FamRefNum=scr.FamRefNum INNER JOIN (SELECT con.FamRefNum, "
         + "IFNULL(con.FirstName,'') AS FirstName, IFNULL(con.LastName,'') AS LastName, RIGHT(conph.Number,4) AS Number FROM "
         + reference_contacts + " con INNER JOIN " + reference_contacts_phones + " conph ON conph.FamRefNum=con.FamRefNum GROUP BY "
         + "con.FirstName,con.LastName,RIGHT(conph.Number,4)) dupesbyreference ON dupesbyreference.FirstName=dupesbydestination.FirstName "
         + "AND dupesbyreference.LastName=dupesbydestination.LastName AND RIGHT(dupesbyreference.Number,4)=RIGHT(dupesbydestination.Number,4) "
         + "SET scr.FamRefNum=dupesbyreference.FamRefNum;");

      //Contacts table.
      TelmeLio.DataAccess.RunNonQueryTransaction(
          "INSERT INTO " + destination_contacts + " ( FamRefNum, Title, FirstName, LastName, Address, Address2, City, State, Zip, Email, Email2, Email3, Email4, Email5, "
         +"Email6, Email7, Email8, ParentPassword, UpdateDate ) SELECT con.FamRefNum, con.Title, con.FirstName, con.LastName, con.Address, con.Address2, con.City, con.State, "
         +"con.Zip, con.Email, con.Email2, con.Email3, con.Email4, con.Email5, con.Email6, con.Email7, con.Email8, con.ParentPassword, con.UpdateDate FROM "
         +destination_contacts2 + " con LEFT JOIN ( SELECT * FROM ( SELECT con.FamRefNum, IFNULL(con.FirstName,'') AS FirstName, IFNULL(con.LastName,'') AS LastName, "
         +"IFNULL(con.Address,'') AS Address, RIGHT(conph.Number,4) AS Number FROM "+destination_contacts2+" con INNER JOIN " + destination_contacts_phones2 + " "
         +"conph ON conph.FamRefNum=con.FamRefNum GROUP BY con.FirstName,con.LastName,RIGHT(conph.Number,4) UNION ALL SELECT con.FamRefNum, IFNULL(con.FirstName,'') AS FirstName, "
         +"IFNULL(con.LastName,'') AS LastName, IFNULL(con.Address,'') AS Address, RIGHT(conph.Number,4) AS Number FROM " + reference_contacts + " con INNER JOIN "
         +reference_contacts_phones+" conph ON conph.FamRefNum=con.FamRefNum GROUP BY con.FirstName,con.LastName,RIGHT(conph.Number,4) ) tab GROUP BY "
         +"tab.FirstName,tab.LastName,RIGHT(tab.Number,4) HAVING COUNT(tab.FirstName)>1 ) dupes ON dupes.FamRefNum=con.FamRefNum WHERE dupes.FamRefNum IS NULL;");

      //ContactsPhones table.
      TelmeLio.DataAccess.RunNonQueryTransaction(
          "INSERT INTO " + destination_contacts_phones + " ( FamRefNum, ID, `Rank`, Type, Number, Description ) SELECT cp.FamRefNum, cp.ID, cp.`Rank`, "
         +"cp.Type, cp.Number, cp.Description FROM "
         +destination_contacts_phones2+" cp LEFT JOIN ( SELECT * FROM ( SELECT con.FamRefNum, IFNULL(con.FirstName,'') AS FirstName, IFNULL(con.LastName,'') AS LastName, "
         +"IFNULL(con.Address,'') AS Address, RIGHT(conph.Number,4) AS Number FROM "+destination_contacts2+" con INNER JOIN " + destination_contacts_phones2 + " conph ON conph.FamRefNum=con.FamRefNum "
         +"GROUP BY con.FirstName,con.LastName,RIGHT(conph.Number,4) UNION ALL SELECT con.FamRefNum, IFNULL(con.FirstName,'') AS FirstName, IFNULL(con.LastName,'') AS LastName, "
         +"IFNULL(con.Address,'') AS Address, RIGHT(conph.Number,4) AS Number FROM " + reference_contacts + " con INNER JOIN " + reference_contacts_phones + " conph ON conph.FamRefNum=con.FamRefNum "
         +"GROUP BY con.FirstName,con.LastName,RIGHT(conph.Number,4) ) tab GROUP BY tab.FirstName,tab.LastName,RIGHT(tab.Number,4) HAVING COUNT(tab.FirstName)>1  ) dupes ON dupes.FamRefNum=cp.FamRefNum "
         +"WHERE dupes.FamRefNum IS NULL;");

      // The UPDATE and the two INSERTs above have finished with the staging tables. The UPDATE
      // repoints destination StuContactRef rows to a reference FamRefNum on equal first name, last
      // name and last four phone digits. The INSERTs leave out FamRefNums returned for
      // name-and-digit groups occurring more than once across staged and reference contacts. These
      // queries select FamRefNum without aggregating it, which MySQL allows only when
      // ONLY_FULL_GROUP_BY is off.
      TelmeLio.DataAccess.RunNonQueryTransaction("DROP TABLE " + destination_contacts2 + ";");
      TelmeLio.DataAccess.RunNonQueryTransaction("DROP TABLE " + destination_contacts_phones2 + ";");

      // The cleared StuContactRef copy is dropped only now, after every insert that reads it has
      // run.
      if(rbl_import_type.SelectedValue == "M")//Move up from last year.
      {
         //Drop the saved originals now that all inserts are done.
         if(rbl_overwrite_stucontactref.SelectedValue == "Y")
         {
            //Move up from last year. Trying to match original table is its own table anyway. There is no risk to original database.
            TelmeLio.DataAccess.RunNonQueryTransaction("DROP TABLE " + reference_stu_contact_ref_cleared + ";");
         }
      }

      // Compares the final Contacts rows with reference Contacts on FamRefNum; DISTINCT lists each
      // pairing once.
      System.Data.DataTable dt_dup_fams = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT newcon.FamRefNum,newcon.FirstName,newcon.LastName,oldcon.FirstName,oldcon.LastName FROM "+destination_contacts+" newcon INNER JOIN "+reference_contacts+" oldcon ON oldcon.FamRefNum=newcon.FamRefNum;");
      if(dt_dup_fams.Rows.Count > 0)
      {
         // Prior Year treats any overlap as an error and leaves the final tables in place, so
         // Verify will offer Delete.
         if(rbl_import_type.SelectedValue == "P")//Prior Year, stop this import.
         {
            lbl_import_status.Text="Unable to proceed. Contact duplicates found after conversion, please contact ZENRETIX.";
            return(false);
         }

         //Move up from last year.
         if(rbl_import_type.SelectedValue == "M")
         {
            //Remove in move ups, but not in any other year.
            TelmeLio.DataAccess.RunNonQueryTransaction("DELETE newcon FROM "+destination_contacts+" newcon INNER JOIN "+reference_contacts+" oldcon ON oldcon.FamRefNum=newcon.FamRefNum;");
         }
      }

      //Ditto.
      System.Data.DataTable dt_dup_phone_fams = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT newconph.FamRefNum,newconph.ID,newconph.Number,oldconph.FamRefNum,oldconph.ID,oldconph.Number FROM "+destination_contacts_phones+" newconph INNER JOIN "+reference_contacts_phones+" oldconph ON oldconph.FamRefNum=newconph.FamRefNum AND oldconph.ID=newconph.ID;");
      // Phones collide when both FamRefNum and ID match a reference phone row.
      if(dt_dup_phone_fams.Rows.Count > 0)
      {
         if(rbl_import_type.SelectedValue == "P")//Prior Year, stop this import.
         {
            lbl_import_status.Text="Unable to proceed. Contact Phone duplicates found after conversion, please contact ZENRETIX.";
            return(false);
         }

         //Move up from last year.
         if(rbl_import_type.SelectedValue == "M")
         {
            //Remove in move ups, but not in any other year.
            TelmeLio.DataAccess.RunNonQueryTransaction("DELETE newconph FROM "+destination_contacts_phones+" newconph INNER JOIN "+reference_contacts_phones+" oldconph ON oldconph.FamRefNum=newconph.FamRefNum AND oldconph.ID=newconph.ID;");
         }
      }

      // Also reached in Move up after colliding rows were deleted, so OK_OnClick shows the
      // completion message.
      return(true);
   }

   //BUILDING NUMBER TABLE NAMEs.
   string tablename_database_version           = "DatabaseVersion";           //db_version;
   string tablename_health_history             = "HealthHistory";             //health_history;
   string tablename_health_immunizations       = "Immunizations";
   string tablename_health_notes               = "HealthNotes";               //health_notes;
   string tablename_customfields_studentdata     = "";
   string tablename_customfields_tabledescriptions = "";
   string tablename_templates_reportcards      = "Templates_ReportCardForms"; //templates_reportcards;
   string tablename_templates_snbforms         = "Templates_StandardsBenchmarkForms";         //templates_snbforms;
   string tablename_templates_stuinfoforms     = "Templates_StudentInfoForms";     //templates_stuinfoforms;
   string tablename_credreqs_gradyears         = "creditrequirements_graduationyears";         //crereqs_gradyears;
   string tablename_credreqs_subgroups         = "creditrequirements_subgroups";         //crereqs_subgroups;
   string tablename_credreqs_subjectareas      = "creditrequirements_subjectareas";         //crereqs_subjectareas;
   string tablename_credreqs_courses           = "creditrequirements_courses";         //crereqs_courses;

   //BUILDING NUMBER INDEPENDENT SYNCED TABLE NAMEs.
   string tablename_test_scores                = "TestScores";                //test_scores;
   string tablename_contacts                   = "Contacts";                  //contacts;
   /// <summary>
   /// Contacts2 and ContactsPhones2 are staging tables that CopyContactData creates and drops in
   /// the destination. CheckAreTablesToDelete and delete_OnClick also know them, so a copy left
   /// behind can be cleared.
   /// </summary>
   string tablename_contacts2                  = "Contacts2";
   string tablename_contacts_phones            = "ContactsPhones";            //contacts_phones;
   string tablename_contacts_phones2           = "ContactsPhones2";
   string tablename_stu_contact_ref            = "StuContactRef";             //stu_contact_ref;
   string tablename_stu_contact_ref_other      = "StuContactRefOther";        //stu_contact_ref_other;
   /// <summary>
   /// These exist in the reference database only while a move-up overwrite run is in progress.
   /// </summary>
   string tablename_stu_contact_ref_cleared    = "StuContactRef_cleared";        //stu_contact_ref;
   string tablename_stu_contact_ref_other_cleared     = "StuContactRefOther_cleared";  //stu_contact_ref_other;

   string tablename_list_reports               = "ListReports";               //list_reports;
   string tablename_list_report_details        = "ListReportDetails";         //list_report_details;

   //Source
   string source_database_version                   = ""; 
   string source_health_history                     = ""; 
   string source_health_immunizations               = ""; 
   string source_health_notes                       = ""; 
   string source_customfields_studentdata           = ""; 
   string source_customfields_tabledescriptions     = ""; 
   string source_templates_reportcards              = ""; 
   string source_templates_snbforms                 = ""; 
   string source_templates_stuinfoforms             = ""; 
   string source_credreqs_gradyears                 = ""; 
   string source_credreqs_subgroups                 = ""; 
   string source_credreqs_subjectareas              = ""; 
   string source_credreqs_courses                   = ""; 
   string source_test_scores                        = ""; 
   string source_contacts                           = ""; 
   string source_contacts_phones                    = ""; 
   string source_stu_contact_ref                    = ""; 
   string source_stu_contact_ref_other              = ""; 
   /// <summary>
   /// The list-report names start as bare table names and are qualified by BuildTableNames only in
   /// Prior Year mode, the only mode that reads them.
   /// </summary>
   string source_list_reports                       = "ListReports"; 
   string source_list_report_details                = "ListReportDetails"; 
   string source_prior_year_students                = ""; 
   /// <summary>
   /// Set through the ref argument of BuildLastYearsStudentsTableName during CheckOkayToImport.
   /// BuildTableNames then qualifies it as source_prior_year_students.
   /// </summary>
   string tablename_source_prior_year_students      = ""; 
//Reference
   string reference_health_history                  = ""; 
   string reference_health_immunizations            = ""; 
   string reference_health_notes                    = ""; 
   string reference_customfields_studentdata        = ""; 
   string reference_customfields_tabledescriptions  = ""; 
   string reference_templates_reportcards           = ""; 
   string reference_templates_snbforms              = ""; 
   string reference_templates_stuinfoforms          = ""; 
   string reference_credreqs_gradyears              = ""; 
   string reference_credreqs_subgroups              = ""; 
   string reference_credreqs_subjectareas           = ""; 
   string reference_credreqs_courses                = ""; 
   string reference_test_scores                     = ""; 
   string reference_contacts                        = ""; 
   string reference_contacts_phones                 = ""; 
   string reference_stu_contact_ref                 = ""; 
   /// <summary>
   /// Qualified names of the cleared copies in the reference database, built by BuildTableNames in
   /// Move up mode.
   /// </summary>
   string reference_stu_contact_ref_cleared         = ""; 
   string reference_stu_contact_ref_other           = ""; 
   string reference_stu_contact_ref_other_cleared   = ""; 
   string reference_list_reports                    = "ListReports"; 
   string reference_list_report_details             = "ListReportDetails"; 
//Destination
   string destination_database_version              = ""; 
   string destination_health_history                = ""; 
   string destination_health_immunizations          = ""; 
   string destination_health_notes                  = ""; 
   string destination_customfields_studentdata      = ""; 
   string destination_customfields_tabledescriptions= ""; 
   string destination_templates_reportcards         = ""; 
   string destination_templates_snbforms            = ""; 
   string destination_templates_stuinfoforms        = ""; 
   string destination_credreqs_gradyears            = ""; 
   string destination_credreqs_subgroups            = ""; 
   string destination_credreqs_subjectareas         = ""; 
   string destination_credreqs_courses              = ""; 
   string destination_test_scores                   = ""; 
   string destination_contacts                      = ""; 
   string destination_contacts2                     = ""; 
   string destination_contacts_phones               = ""; 
   string destination_contacts_phones2              = ""; 
   string destination_stu_contact_ref               = ""; 
   string destination_stu_contact_ref_other         = ""; 
   string destination_list_reports                  = "ListReports"; 
   string destination_list_report_details           = "ListReportDetails";
//Move Up
   string moveup_students                           = ""; 
   string tablename_moveup_students                 = ""; 
   /// <summary>
   /// Comma lists from CheckOkayToImport in Move up mode, such as "0,12" for the source grades and
   /// "1,98" for the target grades, in matching order.
   /// </summary>
   string lower_building_grade_level                = ""; 
   string upper_building_grade_level                = ""; 

   //Database names.
   string source_database="";                              //real database.
   string reference_database="";                           //real database.
   string destination_database="";                         //real database.
   string moveup_database="";                              //real database.
}
