/*
 * Drives the special-education history list on a student data control, and deletes rows from that
 * list. Before rendering, the PreRender handler reads an integration row for the current school
 * year and then walks every list item. It shows or hides each field by record type and school
 * year, using label values for read-only items and input controls for the item being edited. The
 * delete handler checks that both ids are numeric, runs a DELETE on SpecialEdHistory, and may log
 * a real-time event. It then reloads the list and turns any failure into a browser alert. Both
 * handlers take the school year from the session key schoolSpecsYear.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using MySql.Data.MySqlClient;
using DalmeVia;
using PrinoTec;
using GalmeNia;
using TelmeLio;
using SolviVex;
using Newtonsoft.Json;
using Ionic.Zip;
using Telerik.Web.UI;
using RestSharp;

public partial class controls_student_data_wi : System.Web.UI.UserControl {

	/// <summary>
	/// Runs just before the list renders, so the Visible settings made here are the ones the page
	/// output uses. Each control name looked up below must exist in the matching item template, or
	/// the Visible assignment throws a NullReferenceException.
	/// </summary>
	protected void rlv_special_ed_history_PreRender(object sender, EventArgs e) {
        // A missing session value converts to 0, which gives the suffix "0001" below.
        short schoolYear = Convert.ToInt16(Context.Session["schoolSpecsYear"]);
        // Builds a four-digit suffix from the two-digit forms of the school year and the next
        // year. For 2023 this is "2324", and for 2099 it is "9900" because 2100 % 100 is 0.
        string yearSuffix = String.Format("{0:00}{1:00}", schoolYear % 100, (schoolYear + 1) % 100);

        // The Integrations table name depends on the year suffix, so each school year reads its
        // own integration settings.
        string IntegrationsTable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Integrations", yearSuffix);

        // Only rows with IsEnabled=1 and VendorID=5 are returned. Of all the selected columns,
        // just IsSpecialEdEnabled is used in this method.
        DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT VendorID, VendorName, IsEnabled, IsSpecialEdEnabled, OauthUrl, ApiUrl, ClientKey, ClientSecret, Profile FROM " + IntegrationsTable + " WHERE IsEnabled=1 AND VendorID=5;");

		// Stays false when no matching integration row exists. Edit and delete buttons then appear
		// only on SEORA rows.
		bool vendorIsSpecialEdEnabled = false;

        // Only the first returned row is used when several match.
        if (dt.Rows.Count > 0) {
            // A NULL in IsSpecialEdEnabled would make Convert.ToBoolean throw here.
            vendorIsSpecialEdEnabled = Convert.ToBoolean(dt.Rows[0]["IsSpecialEdEnabled"]);
		}

		// Only the first edit item is passed on, even if several items are in edit mode.
		if (this.rlv_special_ed_history.EditItems.Count > 0) {
            RadListViewEditableItem dataItem = this.rlv_special_ed_history.EditItems[0] as RadListViewEditableItem;

            // Called before the visibility loop, so any Visible values this call sets on the edit
            // item are later replaced by the loop's own assignments for the same controls.
            this.rlv_special_ed_history_RowEditing(dataItem);
        }

		// Items holds both read-only and edit-mode items. The branch below handles each kind with
		// a different set of control names.
		if (this.rlv_special_ed_history.Items.Count > 0) {
			foreach(RadListViewItem item in this.rlv_special_ed_history.Items) {
				// Read-only items take the record type from a label. Edit-mode items take it from
				// a text box, because their templates contain different controls.
				if (!item.IsInEditMode) {
					// The exact text drives every rule below. "SEORA" shows one responsibility
					// date from 2022 onward. "SSEPEA" shows the evaluation fields from 2022
					// onward. "SSEPA" shows the main special-ed fields in any year, the
					// exit-reason block from 2018, and parentally placed private only before 2019.
					// Any other text hides all of these.
					string history_event_type = ((Label)item.FindControl("lbl_record_type")).Text;

					(item.FindControl("btnEdit") as Control).Visible = vendorIsSpecialEdEnabled || history_event_type == "SEORA";
					(item.FindControl("btnDelete") as Control).Visible = vendorIsSpecialEdEnabled || history_event_type == "SEORA";

					// Labels
					(item.FindControl("lbl_Head_responsibility_begin_date") as Control).Visible = (history_event_type == "SEORA") && (schoolYear >= 2022);
					(item.FindControl("lbl_responsibility_begin_date") as Control).Visible = (history_event_type == "SEORA") && (schoolYear >= 2022);

					(item.FindControl("lbl_Head_consent_to_evaluation_received_date") as Control).Visible = (history_event_type == "SSEPEA") && (schoolYear >= 2022);
					(item.FindControl("lbl_consent_to_evaluation_received_date") as Control).Visible = (history_event_type == "SSEPEA") && (schoolYear >= 2022);

					(item.FindControl("lbl_Head_eligibility_determination_date") as Control).Visible = (history_event_type == "SSEPEA") && (schoolYear >= 2022);
					(item.FindControl("lbl_eligibility_determination_date") as Control).Visible = (history_event_type == "SSEPEA") && (schoolYear >= 2022);

					(item.FindControl("lbl_Head_evaluation_complete_indicator") as Control).Visible = (history_event_type == "SSEPEA") && (schoolYear >= 2022);
					(item.FindControl("cb_evaluation_complete_indicator") as Control).Visible = (history_event_type == "SSEPEA") && (schoolYear >= 2022);

	 				(item.FindControl("lbl_Head_evaluation_delay_reason") as Control).Visible = (history_event_type == "SSEPEA") && (schoolYear >= 2022);
					(item.FindControl("lbl_evaluation_delay_reason") as Control).Visible = (history_event_type == "SSEPEA") && (schoolYear >= 2022);

					(item.FindControl("lbl_Head_evaluation_late_reason") as Control).Visible = (history_event_type == "SSEPEA") && (schoolYear >= 2022);
					(item.FindControl("lbl_evaluation_late_reason") as Control).Visible = (history_event_type == "SSEPEA") && (schoolYear >= 2022);

					(item.FindControl("lbl_Head_idea_indicator") as Control).Visible = (history_event_type == "SSEPEA") && (schoolYear >= 2022);
					(item.FindControl("cb_idea_indicator") as Control).Visible = (history_event_type == "SSEPEA") && (schoolYear >= 2022);
					
					(item.FindControl("lbl_Head_special_ed") as Control).Visible = (history_event_type == "SSEPA");
					(item.FindControl("cb_Head_special_ed") as Control).Visible = (history_event_type == "SSEPA");

					(item.FindControl("lbl_Head_special_ed_begin_date") as Control).Visible = (history_event_type == "SSEPA");
					(item.FindControl("lbl_special_ed_begin_date") as Control).Visible = (history_event_type == "SSEPA");

					(item.FindControl("lbl_Head_special_ed_end_date") as Control).Visible = (history_event_type == "SSEPA");
					(item.FindControl("lbl_special_ed_end_date") as Control).Visible = (history_event_type == "SSEPA");

					(item.FindControl("ph_special_ed_reason_exited") as Control).Visible = (history_event_type == "SSEPA") && (schoolYear >= 2018);

					(item.FindControl("lbl_Head_last_evaluation_date") as Control).Visible = (history_event_type == "SSEPA");
					(item.FindControl("lbl_last_evaluation_date") as Control).Visible = (history_event_type == "SSEPA");

					(item.FindControl("lbl_Head_iep") as Control).Visible = (history_event_type == "SSEPA");
					(item.FindControl("cb_Head_iep") as Control).Visible = (history_event_type == "SSEPA");

					(item.FindControl("lbl_Head_iep_begin_date") as Control).Visible = (history_event_type == "SSEPA");
					(item.FindControl("lbl_iep_begin_date") as Control).Visible = (history_event_type == "SSEPA");

					(item.FindControl("lbl_Head_iep_end_date") as Control).Visible = (history_event_type == "SSEPA");
					(item.FindControl("lbl_iep_end_date") as Control).Visible = (history_event_type == "SSEPA");

                    (item.FindControl("lbl_Head_parentally_placed_private") as Control).Visible = (history_event_type == "SSEPA") && (schoolYear < 2019);
                    (item.FindControl("cb_parentally_placed_private") as Control).Visible = (history_event_type == "SSEPA") && (schoolYear < 2019);

                    (item.FindControl("lbl_Head_fape_responsible_school") as Control).Visible = (history_event_type == "SSEPA");
                    (item.FindControl("lbl_fape_responsible_school") as Control).Visible = (history_event_type == "SSEPA");

                    (item.FindControl("lbl_Head_setting") as Control).Visible = (history_event_type == "SSEPA");
                    (item.FindControl("lbl_setting") as Control).Visible = (history_event_type == "SSEPA");

                    (item.FindControl("lbl_shortened_school_day") as Control).Visible = (history_event_type == "SSEPA");
                    (item.FindControl("cb_shortened_school_day") as Control).Visible = (history_event_type == "SSEPA");
					// The shortened-day details appear only when the bound checkbox is checked, so
					// an SSEPA row with the box unchecked hides them.
					CheckBox cb_shortened_school_day = (CheckBox)item.FindControl("cb_shortened_school_day");
					(item.FindControl("ph_shortened_school_day") as Control).Visible = (history_event_type == "SSEPA") && cb_shortened_school_day.Checked;

                    (item.FindControl("lbl_Head_rcc_placement_type") as Control).Visible = (history_event_type == "SSEPA");
                    (item.FindControl("lbl_rcc_placement_type") as Control).Visible = (history_event_type == "SSEPA");
					// The provider block is hidden when the placement label reads "NA". Any other
					// text, including an empty one, shows it for SSEPA rows.
					Label lbl_rcc_placement_type = (Label)item.FindControl("lbl_rcc_placement_type");
					(item.FindControl("ph_rcc_provider_type") as Control).Visible = (history_event_type == "SSEPA") && (lbl_rcc_placement_type.Text != "NA");
					// "I" shows only the in-state provider block and "O" only the out-of-state
					// one. Any other provider text hides both, even when the provider-type block
					// is visible.
					Label lbl_rcc_provider_type = (Label)item.FindControl("lbl_rcc_provider_type");
					(item.FindControl("ph_rcc_provider_in_state") as Control).Visible = (history_event_type == "SSEPA") && (lbl_rcc_placement_type.Text != "NA") && (lbl_rcc_provider_type.Text == "I");
					(item.FindControl("ph_rcc_provider_out_of_state") as Control).Visible = (history_event_type == "SSEPA") && (lbl_rcc_placement_type.Text != "NA") && (lbl_rcc_provider_type.Text == "O");

					(item.FindControl("lbl_Head_primary_disability") as Control).Visible = (history_event_type == "SSEPA");
					(item.FindControl("lbl_primary_disability") as Control).Visible = (history_event_type == "SSEPA");

					// Each secondary disability block is hidden when its label text starts with
					// "N". An empty label does not start with "N", so its block stays visible on
					// SSEPA rows.
					string lbl_secondary_disability_1 = ((Label)item.FindControl("lbl_secondary_disability_1")).Text;
					(item.FindControl("ph_secondary_disability_1") as PlaceHolder).Visible = (!lbl_secondary_disability_1.StartsWith("N")) && (history_event_type == "SSEPA");

					// Same rule as the first secondary disability, applied to the second.
					string lbl_secondary_disability_2 = ((Label)item.FindControl("lbl_secondary_disability_2")).Text;
					(item.FindControl("ph_secondary_disability_2") as PlaceHolder).Visible = (!lbl_secondary_disability_2.StartsWith("N")) && (history_event_type == "SSEPA");

					// Same rule, applied to the third.
					string lbl_secondary_disability_3 = ((Label)item.FindControl("lbl_secondary_disability_3")).Text;
					(item.FindControl("ph_secondary_disability_3") as PlaceHolder).Visible = (!lbl_secondary_disability_3.StartsWith("N")) && (history_event_type == "SSEPA");

					// Same rule, applied to the fourth.
					string lbl_secondary_disability_4 = ((Label)item.FindControl("lbl_secondary_disability_4")).Text;
					(item.FindControl("ph_secondary_disability_4") as PlaceHolder).Visible = (!lbl_secondary_disability_4.StartsWith("N")) && (history_event_type == "SSEPA");

					// Same rule, applied to the fifth.
					string lbl_secondary_disability_5 = ((Label)item.FindControl("lbl_secondary_disability_5")).Text;
					(item.FindControl("ph_secondary_disability_5") as PlaceHolder).Visible = (!lbl_secondary_disability_5.StartsWith("N")) && (history_event_type == "SSEPA");
				}
				else {
					// Inside the edit branch, field labels use the lbl_Head_Edit_ names, and each
					// date field also has an img_btn control that is shown and hidden together
					// with its text box.
					string history_event_type = ((TextBox)item.FindControl("txt_record_type")).Text;

					// Editable Controls
					(item.FindControl("lbl_Head_Edit_responsibility_begin_date") as Control).Visible = (history_event_type == "SEORA") && (schoolYear >= 2022);
					(item.FindControl("txt_responsibility_begin_date") as Control).Visible = (history_event_type == "SEORA") && (schoolYear >= 2022);
					(item.FindControl("img_btn111") as Control).Visible = (history_event_type == "SEORA") && (schoolYear >= 2022);

					(item.FindControl("lbl_Head_Edit_consent_to_evaluation_received_date") as Control).Visible = (history_event_type == "SSEPEA") && (schoolYear >= 2022);
					(item.FindControl("txt_consent_to_evaluation_received_date") as Control).Visible = (history_event_type == "SSEPEA") && (schoolYear >= 2022);
					(item.FindControl("img_btn112") as Control).Visible = (history_event_type == "SSEPEA") && (schoolYear >= 2022);

					(item.FindControl("lbl_Head_Edit_eligibility_determination_date") as Control).Visible = (history_event_type == "SSEPEA") && (schoolYear >= 2022);
					(item.FindControl("txt_eligibility_determination_date") as Control).Visible = (history_event_type == "SSEPEA") && (schoolYear >= 2022);
					(item.FindControl("img_btn113") as Control).Visible = (history_event_type == "SSEPEA") && (schoolYear >= 2022);

					(item.FindControl("lbl_Head_Edit_evaluation_complete_indicator") as Control).Visible = (history_event_type == "SSEPEA") && (schoolYear >= 2022);
					(item.FindControl("cb_evaluation_complete_indicator") as Control).Visible = (history_event_type == "SSEPEA") && (schoolYear >= 2022);

					(item.FindControl("lbl_Head_Edit_evaluation_delay_reason") as Control).Visible = (history_event_type == "SSEPEA") && (schoolYear >= 2022);
					(item.FindControl("ddl_evaluation_delay_reason") as Control).Visible = (history_event_type == "SSEPEA") && (schoolYear >= 2022);

					(item.FindControl("lbl_Head_Edit_evaluation_late_reason") as Control).Visible = (history_event_type == "SSEPEA") && (schoolYear >= 2022);
					(item.FindControl("txt_evaluation_late_reason") as Control).Visible = (history_event_type == "SSEPEA") && (schoolYear >= 2022);

					(item.FindControl("lbl_Head_Edit_idea_indicator") as Control).Visible = (history_event_type == "SSEPEA") && (schoolYear >= 2022);
					(item.FindControl("cb_idea_indicator") as Control).Visible = (history_event_type == "SSEPEA") && (schoolYear >= 2022);

					(item.FindControl("lbl_Head_Edit_special_ed_status") as Control).Visible = (history_event_type == "SSEPA");
					(item.FindControl("cb_special_ed_status") as Control).Visible = (history_event_type == "SSEPA");

					(item.FindControl("lbl_Head_Edit_special_ed_begin_date") as Control).Visible = (history_event_type == "SSEPA");
					(item.FindControl("txt_special_ed_begin_date") as Control).Visible = (history_event_type == "SSEPA");
					(item.FindControl("img_btn101") as Control).Visible = (history_event_type == "SSEPA");

					(item.FindControl("lbl_Head_Edit_special_ed_end_date") as Control).Visible = (history_event_type == "SSEPA");
					(item.FindControl("txt_special_ed_end_date") as Control).Visible = (history_event_type == "SSEPA");
					(item.FindControl("img_btn102") as Control).Visible = (history_event_type == "SSEPA");

					(item.FindControl("ph_special_ed_reason_exited") as Control).Visible = (history_event_type == "SSEPA") && (schoolYear >= 2018);

					(item.FindControl("lbl_Head_Edit_last_evaluation_date") as Control).Visible = (history_event_type == "SSEPA");
					(item.FindControl("txt_last_evaluation_date") as Control).Visible = (history_event_type == "SSEPA");
					(item.FindControl("img_btn105") as Control).Visible = (history_event_type == "SSEPA");

					(item.FindControl("lbl_Head_Edit_iep_status") as Control).Visible = (history_event_type == "SSEPA");
					(item.FindControl("cb_iep_status") as Control).Visible = (history_event_type == "SSEPA");

					(item.FindControl("lbl_Head_Edit_iep_begin_date") as Control).Visible = (history_event_type == "SSEPA");
					(item.FindControl("txt_iep_begin_date") as Control).Visible = (history_event_type == "SSEPA");
					(item.FindControl("img_btn103") as Control).Visible = (history_event_type == "SSEPA");

					(item.FindControl("lbl_Head_Edit_iep_end_date") as Control).Visible = (history_event_type == "SSEPA");
					(item.FindControl("txt_iep_end_date") as Control).Visible = (history_event_type == "SSEPA");
					(item.FindControl("img_btn104") as Control).Visible = (history_event_type == "SSEPA");

					(item.FindControl("lbl_Head_Edit_parentally_placed_private") as Control).Visible = (history_event_type == "SSEPA") && (schoolYear < 2019);
					(item.FindControl("cb_parentally_placed_private") as Control).Visible = (history_event_type == "SSEPA") && (schoolYear < 2019);

					(item.FindControl("lbl_Head_Edit_fape_responsible_school") as Control).Visible = (history_event_type == "SSEPA");
					(item.FindControl("txt_fape_responsible_school") as Control).Visible = (history_event_type == "SSEPA");

					(item.FindControl("lbl_Head_Edit_setting") as Control).Visible = (history_event_type == "SSEPA");
					(item.FindControl("ddl_setting") as Control).Visible = (history_event_type == "SSEPA");

					(item.FindControl("lbl_shortened_school_day") as Control).Visible = (history_event_type == "SSEPA");
					(item.FindControl("cb_shortened_school_day") as Control).Visible = (history_event_type == "SSEPA");
					// The checkbox state read here is the one it holds at PreRender. When the user
					// changes it in edit mode, the change takes effect only after a postback.
					CheckBox cb_shortened_school_day = (CheckBox)item.FindControl("cb_shortened_school_day");
					(item.FindControl("ph_shortened_school_day") as Control).Visible = (history_event_type == "SSEPA") && cb_shortened_school_day.Checked;

					(item.FindControl("lbl_Head_Edit_rcc_placement_type") as Control).Visible = (history_event_type == "SSEPA");
					(item.FindControl("ddl_rcc_placement_type") as Control).Visible = (history_event_type == "SSEPA");
					// Visibility in edit mode follows the txt_rcc_placement_type text box and not
					// the ddl_rcc_placement_type dropdown shown above. The two must hold the same
					// value for the provider blocks to match the selection.
					TextBox txt_rcc_placement_type = (TextBox)item.FindControl("txt_rcc_placement_type");
					(item.FindControl("ph_rcc_provider_type") as Control).Visible = (history_event_type == "SSEPA") && (txt_rcc_placement_type.Text != "NA");
					// Same "I" and "O" rule as the read-only branch, taken from the text box
					// value.
					TextBox txt_rcc_provider_type = (TextBox)item.FindControl("txt_rcc_provider_type");
					(item.FindControl("ph_rcc_provider_in_state") as Control).Visible = (history_event_type == "SSEPA") && (txt_rcc_placement_type.Text != "NA") && (txt_rcc_provider_type.Text == "I");
					(item.FindControl("ph_rcc_provider_out_of_state") as Control).Visible = (history_event_type == "SSEPA") && (txt_rcc_placement_type.Text != "NA") && (txt_rcc_provider_type.Text == "O");
										
					(item.FindControl("lbl_Head_Edit_primary_disability") as Control).Visible = (history_event_type == "SSEPA");
					(item.FindControl("ddl_primary_disability") as Control).Visible = (history_event_type == "SSEPA");

					(item.FindControl("lbl_Head_Edit_secondary_disability_1") as Control).Visible = (history_event_type == "SSEPA");
					(item.FindControl("ddl_secondary_disability_1") as Control).Visible = (history_event_type == "SSEPA");

					(item.FindControl("lbl_Head_Edit_secondary_disability_2") as Control).Visible = (history_event_type == "SSEPA");
					(item.FindControl("ddl_secondary_disability_2") as Control).Visible = (history_event_type == "SSEPA");

					(item.FindControl("lbl_Head_Edit_secondary_disability_3") as Control).Visible = (history_event_type == "SSEPA");
					(item.FindControl("ddl_secondary_disability_3") as Control).Visible = (history_event_type == "SSEPA");

					(item.FindControl("lbl_Head_Edit_secondary_disability_4") as Control).Visible = (history_event_type == "SSEPA");
					(item.FindControl("ddl_secondary_disability_4") as Control).Visible = (history_event_type == "SSEPA");

					(item.FindControl("lbl_Head_Edit_secondary_disability_5") as Control).Visible = (history_event_type == "SSEPA");
					(item.FindControl("ddl_secondary_disability_5") as Control).Visible = (history_event_type == "SSEPA");

					// Unlike read-only mode, all five secondary disability dropdowns are shown for
					// SSEPA whatever their current value. Only the record-type dropdown gets a
					// client handler.
					DropDownList ddl_record_type = (DropDownList)item.FindControl("ddl_record_type");
					// Passes the dropdown's rendered ClientID, not its server ID, so the client
					// script can find the element in the generated page.
					ddl_record_type.Attributes.Add("onchange", "ShowHideSpecialEdHistoryItems('" + ddl_record_type.ClientID + "')");
				}
			}
		}
	}

	/// <summary>
	/// Deletes one history row, identified by the student reference number and the row's sequence
	/// label.
	/// </summary>
	protected void rlv_special_ed_history_RowDelete(RadListViewDataItem row) {
		// Unlike the Integrations table read in PreRender, this table name has no year suffix.
		string tableName = "SpecialEdHistory";
		// The sequence id comes from the row's label text. Any text that is not a valid long stops
		// the delete.
		string iSequenceID = ((Label)row.FindControl("lbl_SequenceID")).Text;
		long stuRefNumValue;
		long sequenceIdValue;
		// The single & makes both TryParse calls run. When a value fails to parse, its variable is
		// set to 0 and idsAreNumeric is false.
		bool idsAreNumeric = long.TryParse(this.pStuRefNum, out stuRefNumValue) & long.TryParse(iSequenceID, out sequenceIdValue);
		// The statement is built from the parsed long values, not from the raw strings. For
		// pStuRefNum "123" and sequence "45", the WHERE clause is StuRefNum = 123 AND
		// AutoSequenceID = 45.
		string sql = "DELETE FROM " + tableName + " WHERE StuRefNum = " + stuRefNumValue.ToString() + " AND AutoSequenceID = " + sequenceIdValue.ToString() + ";";

		// Every step from the id check to the reload sits inside this try. Any exception leads to
		// the same alert, and its details are discarded here.
		try {
            // When a value fails, the prebuilt SQL holds zeros, but the throw happens before it
            // can run. For example, sequence "abc" leads straight to the alert.
            if (!idsAreNumeric) {
                throw new FormatException("Student reference number and sequence id must be numeric.");
            }

            // If logging or reloading fails after this point, the row is already deleted, yet the
            // user still sees the error alert and the list is not reloaded.
            TelmeLio.DataAccess.RunNonQueryTransaction(sql);

            //Real-time Event Logging
            short schoolYear = Convert.ToInt16(Context.Session["schoolSpecsYear"]);
            // Same year-suffix rule as in PreRender, so 2023 gives "2324".
            string yearSuffix = String.Format("{0:00}{1:00}", schoolYear % 100, (schoolYear + 1) % 100);
            // Real-time logging happens only when this check returns true. Otherwise the method
            // goes straight to the reload.
            if (Common_thread_safe.IsInterestingRalvoBexStudent(pStuRefNum, yearSuffix) == true) {
                // One connection object is passed to both the state-id lookup and the event
                // logger.
                MySqlConnection conn = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());
                // The session must hold a CurrentUserSettings object. A missing or different
                // object throws, and the user sees the delete alert even though the row was
                // already removed.
                string editedByUser = ((CurrentUserSettings)Session["currUserObject"]).UserName;

                // The license state of the current building is passed on so the state id can be
                // resolved for that state.
                string lic_State = Lic_Specs.CurrentBuildingSpecs().lic_State;
                string stateId = DalmeVia.Utilities.GetStateIdFromRefNum(conn, pStuRefNum, yearSuffix, lic_State);
                // The event is logged with the fixed values "UPDATE" and "SSEPA", whatever record
                // type the deleted row had.
                RalvoBexEvents.LogRalvoBexStudentEvent_realTime(conn, "UPDATE", "SSEPA", true, stateId, pStuRefNum, editedByUser, yearSuffix, "Student Data - Delete Special Ed History: ");
            }
            // Rebinds the list so the deleted row no longer shows. This step is skipped when
            // anything above it throws.
            LoadSpecialEdHistory();
        }
        catch {
			// The last argument is false because the script string already includes its own script
			// tags. The "DeleteHistory" key registers the alert only once per request.
			System.Web.UI.ScriptManager.RegisterClientScriptBlock(this, typeof(System.Web.UI.Page), "DeleteHistory", "<script language='javascript'>alert('There was an error while trying to delete this Special Ed History row.  Please see error log file.'); </script>", false);
		}
	}
}
