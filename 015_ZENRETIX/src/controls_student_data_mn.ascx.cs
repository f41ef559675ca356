/*
 * Keeps a student's program history list in a Telerik RadListView in step with the database.
 * AddStudentProgramHistoryData inserts a new open-ended record and then calls LoadProgramHistory.
 * LoadProgramHistory fetches the records, appends language names for two world-language codes,
 * binds the list and shows each row's fields by program code. The item command handler sends Edit
 * and Cancel back through LoadProgramHistory and passes Delete and Update items to row handlers.
 * The program dropdown's change handler writes the chosen code into the edit row's textbox, which
 * the visibility pass reads.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using CheckBox = System.Web.UI.WebControls.CheckBox;
using Label = System.Web.UI.WebControls.Label;
using TextBox = System.Web.UI.WebControls.TextBox;
using MySql.Data.MySqlClient;
using TelmeLio;
using Telerik.Web.UI;
using PelvoDex;
using GalmeNia;



public partial class controls_student_data_mn : System.Web.UI.UserControl {

   /// <summary>
   /// Inserts one program history row for the current student at the building chosen in
   /// ddl_state_reporting_building_number, stamped with the current user. It then reloads the list
   /// so the new row shows. BeginDate and UpdateDate both come from the database's Now(), and
   /// EndDate is left null so the record starts open.
   /// </summary>
   protected void AddStudentProgramHistoryData() {
      string PH_table_name = "ProgramHistory";
      string tablename = SqlTableDefinitions.GetAYearTablename("Students");
      // Convert.ToInt16 turns a missing session value into 0 rather than throwing, and throws
      // OverflowException for a value outside the short range; this year is written to
      // YearAsOfFall.
      short schoolSpecsYear = Convert.ToInt16(Session["schoolSpecsYear"]);
      // Unlike the year above, a missing currentSQLYear session entry throws a
      // NullReferenceException here, before anything is written.
      string curint_SQLYear = Session["currentSQLYear"].ToString();
      MySqlConnection conn = new MySqlConnection(DataAccess.ConnectionString());
      // The cast expects currUserObject to hold a CurrentUserSettings; a missing entry makes the
      // property access throw. The user name ends up in UpdateUsername.
      String sUserName = ((CurrentUserSettings) Session["currUserObject"]).UserName;

      // The program code is turned into a SQL literal: an empty code becomes the bare keyword null
      // and anything else is wrapped in single quotes, so the value N reaches the insert as 'N'.
      string PH_currvalue = "N";
      if (PH_currvalue == "") {
         PH_currvalue = "null";
      }
      else {
         PH_currvalue = "'" + PH_currvalue + "'";
      }

      // The selected value is written to the BuildingNumber column as is, and the same value is
      // passed below to look up a school id.
      string currDistrictIDAndBuildingNumber = ddl_state_reporting_building_number.SelectedValue;
      //Find the school id which corresponds to the selected district id and building number
      String currSchoolId = Common_thread_safe.GetSchoolId(
         currDistrictIDAndBuildingNumber,
         conn,
         curint_SQLYear
      );

      // Column order and value order must match: StuRefNum, the quoted program code, the escaped
      // building number, Now() for BeginDate, null for EndDate, the fall year, the escaped user
      // name and Now() for UpdateDate. The ?? "" guards turn a null dropdown value or user name
      // into an empty string before escaping.
      DataAccess.RunNonQueryTransaction("INSERT INTO " + PH_table_name + " (StuRefNum, ProgramCode, BuildingNumber " +
                                        ", BeginDate, EndDate, YearAsOfFall, UpdateUsername " +
                                        ", UpdateDate) " +
                                        "VALUES (" + pStuRefNum + ", " + PH_currvalue + ", '" +
                                        MySqlHelper.EscapeString(currDistrictIDAndBuildingNumber ?? "") + "', Now(), null, " +
                                        schoolSpecsYear + ", '" + MySqlHelper.EscapeString(sUserName ?? "") + "' " +
                                        ", Now())");

      // Reloading after the insert is what puts the new record in the list and leaves every row
      // read-only.
      LoadProgramHistory();

   }


   /// <summary>
   /// Rebuilds the program history list from the database and resets its display. Rows are fetched,
   /// language names are added for WLGMS and WLPMS rows, and the list is bound with no row in edit
   /// mode. The header is styled, edit and delete buttons are hidden when stateRpt_Privs is 2, and
   /// each item's program-specific fields are shown or hidden. Other handlers call it to refresh
   /// after changes and to leave edit mode.
   /// </summary>
   protected void LoadProgramHistory() {

      // Both session values are read on each load: the first is passed to the fetch, and the
      // second bounds the language year spans below.
      String curint_SQLYear = Session["currentSQLYear"].ToString();
      short schoolSpecsYear = Convert.ToInt16(Session["schoolSpecsYear"]);
      // The returned table must contain a Language column, or the assignment to
      // dt.Rows[i]["Language"] further down throws.
      DataTable dt = ProgramHistory.GetAllRecordsForStudent(
         curint_SQLYear,
         pStuRefNum,
         "MN",
         sensitive_Privs
      );


      // Only rows whose ProgramCode is WLGMS or WLPMS are enriched; every other row keeps its
      // fetched values.
      for (int i = 0; i < dt.Rows.Count; i++) {
         //Modify the Program History to include the Language(s)
         if (dt.Rows[i]["ProgramCode"].ToString() == "WLGMS" || dt.Rows[i]["ProgramCode"].ToString() == "WLPMS") {
            // The subquery collects language codes linked to this program history row and student,
            // limited to seal entries whose year span covers schoolSpecsYear. A null start or end
            // counts as open. For example, with schoolSpecsYear 5, a span from 3 to null matches,
            // while one from 1 to 4 does not.
            DataTable dtLanguage = DataAccess.RunSqlQuerywithDataTable(
                  "SELECT LanguageNameMN " +
                  "FROM static_languages_mn " +
                  "WHERE LanguageCodeMN IN (" +
                  "SELECT LanguageCode " +
                  "FROM WorldLanguage_Multilingual_Languages_MN  " +
                  "WHERE ProgramHistoryAutoSequenceID = " + dt.Rows[i]["AutoSequenceID"].ToString() + "  " +
                  "AND IsLanguageSealMN = 1  " +
                  "AND (StartYearAsOfFall IS NULL OR StartYearAsOfFall <= " + schoolSpecsYear + ")  " +
                  "AND (EndYearAsOfFall IS NULL OR EndYearAsOfFall >= " + schoolSpecsYear + ")  " +
                  "AND StuRefNum = " + pStuRefNum + "  " +
                  "AND ProgramCode = '" + dt.Rows[i]["ProgramCode"].ToString() + "');"
            );


            // With no matching languages the row keeps whatever Language value the fetch returned.
            if (dtLanguage.Rows.Count > 0) {
               // Names are joined in the order the query returns them, separated by a comma and a
               // space; two rows Spanish and French give "Spanish, French".
               String sLanguageNames = dtLanguage.Rows[0]["LanguageNameMN"].ToString();

               for (int j = 1; j < dtLanguage.Rows.Count; j++) {
                  sLanguageNames = sLanguageNames + ", " + dtLanguage.Rows[j]["LanguageNameMN"].ToString();
               }

               // The names are written into the DataTable before binding, so the list shows them
               // without another query.
               dt.Rows[i]["Language"] = sLanguageNames;
            }
         }
      }

      // Clearing EditIndexes between the bind and the Rebind drops any row left in edit mode, so
      // each reload starts with all rows read-only.
      rlv_program_history.DataSource = dt;
      rlv_program_history.DataBind();
      rlv_program_history.EditIndexes.Clear();
      rlv_program_history.Rebind();

      // The header text is highlighted only when the student has at least one record; with none,
      // inline styles are cleared and the plain text is shown.
      if (dt.Rows.Count > 0) {
         div_program_history_header.InnerHtml = "<span style='background:#f2d671'>ProgramHist</span>";
      }
      else {
         div_program_history_header.Style.Clear();
         div_program_history_header.InnerHtml = "ProgramHist";
      }

      // When stateRpt_Privs equals 2, each data item's Edit and Delete buttons are hidden; the
      // item template must contain both buttons, or the Visible assignment throws.
      if (stateRpt_Privs == 2) {

         foreach (RadListViewDataItem lvItem in rlv_program_history.Items) {
            ((Control) (lvItem)).FindControl("btnEdit").Visible = false;
            ((Control) (lvItem)).FindControl("btnDelete").Visible = false;
         }
      }

      // Each item shows only the fields tied to its program code and hides the rest: read-only
      // items use label pairs and edit items use inputs. Every FindControl result is cast and used
      // without a null check, so renaming a control in the markup makes this loop throw at run
      // time.
      foreach (RadListViewItem item in rlv_program_history.Items) {
         if (!item.IsInEditMode) {
            // The program code comes from the item's txt_program textbox; comparisons are exact
            // and case-sensitive, so ECScreen matches but ecscreen shows none of the screener
            // fields.
            string program = ((TextBox) ((Control) (item)).FindControl("txt_program")).Text;
            Label lbl_Head_preschool_screener = (Label) ((Control) (item)).FindControl("lbl_Head_preschool_screener");
            Label lbl_preschool_screener = (Label) ((Control) (item)).FindControl("lbl_preschool_screener");

            // ECScreen shows the screener and exit-status pairs, EconomicInd the economic
            // indicator, GT gifted participation, Homeless unaccompanied youth and night-time
            // residence, SAAP its program, independent study, concurrent and credits fields, SLIPA
            // the learner and language service fields, and 21C attendance days and hours.
            lbl_Head_preschool_screener.Visible = program == "ECScreen";
            lbl_preschool_screener.Visible = program == "ECScreen";

            Label lbl_Head_preschool_screening_exit_status =
               (Label) ((Control) (item)).FindControl("lbl_Head_preschool_screening_exit_status");
            Label lbl_preschool_screening_exit_status =
               (Label) ((Control) (item)).FindControl("lbl_preschool_screening_exit_status");

            lbl_Head_preschool_screening_exit_status.Visible = program == "ECScreen";
            lbl_preschool_screening_exit_status.Visible = program == "ECScreen";

            Label lbl_Head_economic_indicator =
               (Label) ((Control) (item)).FindControl("lbl_Head_economic_indicator");
            Label lbl_economic_indicator =
               (Label) ((Control) (item)).FindControl("lbl_economic_indicator");

            lbl_Head_economic_indicator.Visible = program == "EconomicInd";
            lbl_economic_indicator.Visible = program == "EconomicInd";

            Label lbl_Head_gifted_talented_participation =
               (Label) ((Control) (item)).FindControl("lbl_Head_gifted_talented_participation");
            Label lbl_gifted_talented_participation =
               (Label) ((Control) (item)).FindControl("lbl_gifted_talented_participation");

            lbl_Head_gifted_talented_participation.Visible = program == "GT";
            lbl_gifted_talented_participation.Visible = program == "GT";

            CheckBox cb_Head_unaccompanied_youth =
               (CheckBox) ((Control) (item)).FindControl("cb_Head_unaccompanied_youth");
            Label lbl_Head_unaccompanied_youth =
               (Label) ((Control) (item)).FindControl("lbl_Head_unaccompanied_youth");
            cb_Head_unaccompanied_youth.Visible = program == "Homeless";
            lbl_Head_unaccompanied_youth.Visible = program == "Homeless";

            Label lbl_Head_primary_night_time_residence =
               (Label) ((Control) (item)).FindControl("lbl_Head_primary_night_time_residence");
            Label lbl_primary_night_time_residence =
               (Label) ((Control) (item)).FindControl("lbl_primary_night_time_residence");
            lbl_Head_primary_night_time_residence.Visible = program == "Homeless";
            lbl_primary_night_time_residence.Visible = program == "Homeless";

            Label lbl_Head_saap_program =
               (Label) ((Control) (item)).FindControl("lbl_Head_saap_program");
            Label lbl_saap_program =
               (Label) ((Control) (item)).FindControl("lbl_saap_program");
            lbl_Head_saap_program.Visible = program == "SAAP";
            lbl_saap_program.Visible = program == "SAAP";

            CheckBox cb_Head_independent_study =
               (CheckBox) ((Control) (item)).FindControl("cb_Head_independent_study");
            Label lbl_Head_independent_study =
               (Label) ((Control) (item)).FindControl("lbl_Head_independent_study");

            cb_Head_independent_study.Visible = program == "SAAP";
            lbl_Head_independent_study.Visible = program == "SAAP";

            CheckBox cb_Head_concurrent =
               (CheckBox) ((Control) (item)).FindControl("cb_Head_concurrent");
            Label lbl_Head_concurrent =
               (Label) ((Control) (item)).FindControl("lbl_Head_concurrent");
            cb_Head_concurrent.Visible = program == "SAAP";
            lbl_Head_concurrent.Visible = program == "SAAP";

            Label lbl_Head_credits =
               (Label) ((Control) (item)).FindControl("lbl_Head_credits");
            Label lbl_credits =
               (Label) ((Control) (item)).FindControl("lbl_credits");
            lbl_Head_credits.Visible = program == "SAAP";
            lbl_credits.Visible = program == "SAAP";

            CheckBox cb_Head_english_learner_participant =
               (CheckBox) ((Control) (item)).FindControl("cb_Head_english_learner_participant");
            Label lbl_Head_english_learner_participant =
               (Label) ((Control) (item)).FindControl("lbl_Head_english_learner_participant");
            cb_Head_english_learner_participant.Visible = program == "SLIPA";
            lbl_Head_english_learner_participant.Visible = program == "SLIPA";

            Label lbl_Head_language_instruction_program_service =
               (Label) ((Control) (item)).FindControl("lbl_Head_language_instruction_program_service");
            Label lbl_language_instruction_program_service =
               (Label) ((Control) (item)).FindControl("lbl_language_instruction_program_service");
            lbl_Head_language_instruction_program_service.Visible = program == "SLIPA";
            lbl_language_instruction_program_service.Visible = program == "SLIPA";

            Label lbl_Head_attendance_days =
               (Label) ((Control) (item)).FindControl("lbl_Head_attendance_days");
            Label lbl_attendance_days =
               (Label) ((Control) (item)).FindControl("lbl_attendance_days");
            lbl_Head_attendance_days.Visible = program == "21C";
            lbl_attendance_days.Visible = program == "21C";

            Label lbl_Head_attendance_hours =
               (Label) ((Control) (item)).FindControl("lbl_Head_attendance_hours");
            Label lbl_attendance_hours =
               (Label) ((Control) (item)).FindControl("lbl_attendance_hours");
            lbl_Head_attendance_hours.Visible = program == "21C";
            lbl_attendance_hours.Visible = program == "21C";

            Label lbl_biliteracy_language_label =
               (Label) ((Control) (item)).FindControl("lbl_biliteracy_language_label");
            Label lbl_biliteracy_language =
               (Label) ((Control) (item)).FindControl("lbl_biliteracy_language");

            Label lbl_biliteracy_assesment_label =
               (Label) ((Control) (item)).FindControl("lbl_biliteracy_assesment_label");
            Label lbl_biliteracy_assessment =
               (Label) ((Control) (item)).FindControl("lbl_biliteracy_assessment");

            Label lbl_biliteracy_grade_label =
               (Label) ((Control) (item)).FindControl("lbl_biliteracy_grade_label");
            Label lbl_biliteracy_grade =
               (Label) ((Control) (item)).FindControl("lbl_biliteracy_grade");

            // The chained assignment gives all six biliteracy labels the same value, true for any
            // of the five world-language codes listed; for example WLGMS shows them, while 21C
            // hides them.
            lbl_biliteracy_grade_label.Visible =
            lbl_biliteracy_grade.Visible =
            lbl_biliteracy_assesment_label.Visible =
            lbl_biliteracy_assessment.Visible =
            lbl_biliteracy_language_label.Visible =
            lbl_biliteracy_language.Visible =
                  program == "WLWLP" || program == "WLPBS" || program == "WLGBS" || program == "WLPMS" ||
                  program == "WLGMS";
         }

         else {
            // Edit items read the code from txt_edit_program, which
            // ddl_program_selectedIndexChanged updates when the user picks a different program.
            string program = ((TextBox) ((Control) (item)).FindControl("txt_edit_program")).Text;

            TextBox txt_school_info = (TextBox) ((Control) (item)).FindControl("txt_school_info");

            var dropdown_school_info = (DropDownList) ((Control) (item)).FindControl("ddl_school_info");

            // A blank school field defaults to the building currently chosen on the page, and the
            // dropdown is set to match; that value has to be one of the dropdown's items for the
            // selection to take.
            if (txt_school_info.Text == "") {

               var conn = new MySqlConnection(DataAccess.ConnectionString());
               string curDistrctAndBuildingNum = ddl_state_reporting_building_number.SelectedValue;
               txt_school_info.Text = curDistrctAndBuildingNum;
               dropdown_school_info.SelectedValue = txt_school_info.Text;
            }

            Label lbl_Head_Edit_preschool_screener
               = (Label) ((Control) (item)).FindControl("lbl_Head_Edit_preschool_screener");
            DropDownList ddl_preschool_screener =
               (DropDownList) ((Control) (item)).FindControl("ddl_preschool_screener");
            // The edit branch applies the same code-to-field mapping as the read-only branch, with
            // dropdowns, checkboxes and textboxes in place of the display labels.
            lbl_Head_Edit_preschool_screener.Visible = program == "ECScreen";
            ddl_preschool_screener.Visible = program == "ECScreen";

            Label lbl_Head_Edit_preschool_screening_exit_status =
               (Label) ((Control) (item)).FindControl("lbl_Head_Edit_preschool_screening_exit_status");
            DropDownList ddl_preschool_screening_exit_status =
               (DropDownList) ((Control) (item)).FindControl("ddl_preschool_screening_exit_status");
            lbl_Head_Edit_preschool_screening_exit_status.Visible = program == "ECScreen";
            ddl_preschool_screening_exit_status.Visible = program == "ECScreen";

            Label lbl_Head_Edit_economic_indicator =
               (Label) ((Control) (item)).FindControl("lbl_Head_Edit_economic_indicator");
            DropDownList ddl_economic_indicator =
               (DropDownList) ((Control) (item)).FindControl("ddl_economic_indicator");
            lbl_Head_Edit_economic_indicator.Visible = program == "EconomicInd";
            ddl_economic_indicator.Visible = program == "EconomicInd";

            Label lbl_Head_Edit_gifted_talented_participation =
               (Label) ((Control) (item)).FindControl("lbl_Head_Edit_gifted_talented_participation");

            DropDownList ddl_gifted_talented_participation =
               (DropDownList) ((Control) (item)).FindControl("ddl_gifted_talented_participation");

            lbl_Head_Edit_gifted_talented_participation.Visible = program == "GT";
            ddl_gifted_talented_participation.Visible = program == "GT";

            var cb_unaccompanied_youth
               = (CheckBox) ((Control) (item)).FindControl("cb_unaccompanied_youth");
            Label lbl_Head_Edit_unaccompanied_youth =
               (Label) ((Control) (item)).FindControl("lbl_Head_Edit_unaccompanied_youth");
            cb_unaccompanied_youth.Visible = program == "Homeless";
            lbl_Head_Edit_unaccompanied_youth.Visible = program == "Homeless";

            Label lbl_Head_Edit_primary_night_time_residence =
               (Label) ((Control) (item)).FindControl("lbl_Head_Edit_primary_night_time_residence");

            DropDownList ddl_primary_night_time_residence =
               (DropDownList) ((Control) (item)).FindControl("ddl_primary_night_time_residence");

            lbl_Head_Edit_primary_night_time_residence.Visible = program == "Homeless";
            ddl_primary_night_time_residence.Visible = program == "Homeless";

            Label lbl_Head_Edit_saap_program =
               (Label) ((Control) (item)).FindControl("lbl_Head_Edit_saap_program");
            DropDownList ddl_saap_program =
               (DropDownList) ((Control) (item)).FindControl("ddl_saap_program");

            lbl_Head_Edit_saap_program.Visible = program == "SAAP";
            ddl_saap_program.Visible = program == "SAAP";

            CheckBox cb_independent_study =
               (CheckBox) ((Control) (item)).FindControl("cb_independent_study");

            Label lbl_Head_Edit_independent_study =
               (Label) ((Control) (item)).FindControl("lbl_Head_Edit_independent_study");

            cb_independent_study.Visible = program == "SAAP";
            lbl_Head_Edit_independent_study.Visible = program == "SAAP";

            CheckBox cb_concurrent =
               (CheckBox) ((Control) (item)).FindControl("cb_concurrent");

            Label lbl_Head_Edit_concurrent =
               (Label) ((Control) (item)).FindControl("lbl_Head_Edit_concurrent");

            cb_concurrent.Visible = program == "SAAP";
            lbl_Head_Edit_concurrent.Visible = program == "SAAP";

            Label lbl_Head_Edit_credits =
               (Label) ((Control) (item)).FindControl("lbl_Head_Edit_credits");

            TextBox txt_credits =
               (TextBox) ((Control) (item)).FindControl("txt_credits");

            lbl_Head_Edit_credits.Visible = program == "SAAP";
            txt_credits.Visible = program == "SAAP";

            var cb_english_learner_participant =
               (CheckBox) ((Control) (item)).FindControl("cb_english_learner_participant");
            Label lbl_Head_Edit_english_learner_participant =
               (Label) ((Control) (item)).FindControl("lbl_Head_Edit_english_learner_participant");
            cb_english_learner_participant.Visible = program == "SLIPA";
            lbl_Head_Edit_english_learner_participant.Visible = program == "SLIPA";

            Label lbl_Head_Edit_language_instruction_program_service =
               (Label) ((Control) (item)).FindControl("lbl_Head_Edit_language_instruction_program_service");
            DropDownList ddl_language_instruction_program_service =
               (DropDownList) ((Control) (item)).FindControl("ddl_language_instruction_program_service");
            lbl_Head_Edit_language_instruction_program_service.Visible = program == "SLIPA";
            ddl_language_instruction_program_service.Visible = program == "SLIPA";

            Label lbl_Head_Edit_attendance_days =
               (Label) ((Control) (item)).FindControl("lbl_Head_Edit_attendance_days");

            TextBox txt_attendance_days =
               (TextBox) ((Control) (item)).FindControl("txt_attendance_days");

            lbl_Head_Edit_attendance_days.Visible = program == "21C";
            txt_attendance_days.Visible = program == "21C";

            Label lbl_Head_Edit_attendance_hours =
               (Label) ((Control) (item)).FindControl("lbl_Head_Edit_attendance_hours");

            TextBox txt_attendance_hours =
               (TextBox) ((Control) (item)).FindControl("txt_attendance_hours");

            lbl_Head_Edit_attendance_hours.Visible = program == "21C";
            txt_attendance_hours.Visible = program == "21C";

            Label lbl_biliteracy_language_label =
               (Label) ((Control) (item)).FindControl("lbl_biliteracy_language_label");
            Label lbl_biliteracy_language =
               (Label) ((Control) (item)).FindControl("lbl_biliteracy_language");

            Label lbl_biliteracy_assesment_label =
               (Label) ((Control) (item)).FindControl("lbl_biliteracy_assesment_label");
            Label lbl_biliteracy_assessment =
               (Label) ((Control) (item)).FindControl("lbl_biliteracy_assessment");

            Label lbl_biliteracy_grade_label =
               (Label) ((Control) (item)).FindControl("lbl_biliteracy_grade_label");
            Label lbl_biliteracy_grade =
               (Label) ((Control) (item)).FindControl("lbl_biliteracy_grade");

            // These are the same six biliteracy labels and five codes as the read-only branch, so
            // both modes agree on when they appear.
            lbl_biliteracy_grade_label.Visible =
            lbl_biliteracy_grade.Visible =
            lbl_biliteracy_assesment_label.Visible =
            lbl_biliteracy_assessment.Visible =
            lbl_biliteracy_language_label.Visible =
            lbl_biliteracy_language.Visible =
                  program == "WLWLP" || program == "WLPBS" || program == "WLGBS" || program == "WLPMS" ||
                  program == "WLGMS";
         }
      }


      // Asks the update panel to re-render, so a partial postback sends the rebuilt list and its
      // visibility changes to the browser.
      update_panel_program_history.Update();
   }

   /// <summary>
   /// Copies the value picked in the edit row's program dropdown into that row's txt_edit_program
   /// textbox, which the edit-mode visibility pass reads as the current program.
   /// </summary>
   protected void ddl_program_selectedIndexChanged(Object sender, EventArgs e) {
      var ddl_school_info = (DropDownList) sender;
      string sSelectedValue = ddl_school_info.SelectedValue;
      // NamingContainer is cast to RadListViewEditableItem, so this handler works only for a
      // dropdown whose naming container is a list view editable item; anywhere else the cast
      // throws InvalidCastException.
      var txt_school_info =
         (TextBox) ((Control) ((RadListViewEditableItem) ddl_school_info.NamingContainer)).FindControl(
            "txt_edit_program");
      txt_school_info.Text = sSelectedValue;
   }


   /// <summary>
   /// Routes list view commands by exact, case-sensitive name; any other command name does nothing
   /// here.
   /// </summary>
   protected void rlv_program_history_ItemCommand(object sender, RadListViewCommandEventArgs e) {
      if (e.CommandName.ToString().Equals("Edit")) {
         // The list is reloaded first, which clears every edit index, and only then is the clicked
         // item marked for editing and the list rebound, so this path leaves just the clicked row
         // in edit mode.
         LoadProgramHistory();

         var item3 = (RadListViewDataItem) e.ListViewItem;
         item3.Edit = true;
         rlv_program_history.Rebind();
      }
      else if (e.CommandName.ToString().Equals("Delete")) {
         // Delete and Update pass the clicked item straight to their row handlers without
         // reloading here; Update needs the item to be an editable item for the cast to succeed.
         var item = (RadListViewDataItem) e.ListViewItem;
         rlv_program_history_RowDelete(item);
      }
      else if (e.CommandName.ToString().Equals("Update")) {
         var item2 = (RadListViewEditableItem) e.ListViewItem;
         rlv_program_history_RowUpdating(item2);
      }
      else if (e.CommandName.ToString().Equals("Cancel")) {
         // Cancel only reloads; because the reload clears EditIndexes, the row being edited
         // returns to read-only.
         LoadProgramHistory();
      }
   }
}
