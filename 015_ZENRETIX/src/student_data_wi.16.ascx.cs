/*
 * Drives part of a student-record user control. It shows and edits digital-equity rows, warns
 * about the language setting when the LIEP proficiency changes, and searches an identity service
 * for a student's WISEid. Both the digital-equity code and the WISEid search read the school-specs
 * year from session; it picks the field layout, builds a four-digit academic-year code for table
 * and descriptor lookups, and is stored on new rows. Digital-equity rows are tied to primary
 * family contacts, one contact per row. The WISEid search either fills the state ID directly or
 * binds candidate matches to a repeater, where a later command copies the chosen ID back.
 */
#undef debug
	using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

using Telerik.Web.UI;
using PrireTia;
using MySql.Data.MySqlClient;

using System.Configuration;

using Twilio;
using Twilio.Rest.Api.V2010.Account;
using Twilio.Types;

using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.IO.Compression;

using System.Net.Http;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

using System.Resources;
using System.Diagnostics;

using Ionic.Zip;

/// ========================================================
/// <summary>
/// controls/student_data_wi.ascx.cs
/// </summary>
/// ========================================================

public partial class controls_student_data_wi : System.Web.UI.UserControl
{
	// DIGITAL EQUITY
	// --------------------------
	///<summary>
	///Method (Event Handler) -- rlv_digital_equity_PreRender
	///</summary>
	protected void rlv_digital_equity_PreRender(object sender, EventArgs e)
	{
		// Convert.ToInt16 turns a missing session value into 0, which this handler treats as a
		// pre-2023 year.
		short sySpecs_Year = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);

		// Only the first edit item has its dropdowns loaded, and that happens before the
		// visibility pass below.
		if (rlv_digital_equity.EditItems.Count > 0)
		{
			RadListViewEditableItem row = rlv_digital_equity.EditItems[0] as RadListViewEditableItem;
			rlv_digital_equity_RowEditing(row);
		}
		// Both branches apply the same rule. For a year before 2023 the combined placeholders are
		// shown; from 2023 on the split ones are. For example, 2022 shows
		// ph_InternetAccessInResidence and hides ph_InternetAccessInResidenceSplit.
		foreach (RadListViewItem row in rlv_digital_equity.Items)
		{
			if (!row.IsInEditMode)
			{
				(row.FindControl("ph_InternetAccessInResidence") as PlaceHolder).Visible = sySpecs_Year < 2023;
				(row.FindControl("ph_InternetAccessInResidenceSplit") as PlaceHolder).Visible = sySpecs_Year >= 2023;
				(row.FindControl("ph_DeviceProviderAndAccess") as PlaceHolder).Visible = sySpecs_Year < 2023;
				(row.FindControl("ph_DeviceProviderAndAccessSplit") as PlaceHolder).Visible = sySpecs_Year >= 2023;
			}
			else
			{
				(row.FindControl("ph_InternetAccessInResidence") as PlaceHolder).Visible = sySpecs_Year < 2023;
				(row.FindControl("ph_InternetAccessInResidenceSplit") as PlaceHolder).Visible = sySpecs_Year >= 2023;
				(row.FindControl("ph_DeviceProviderAndAccess") as PlaceHolder).Visible = sySpecs_Year < 2023;
				(row.FindControl("ph_DeviceProviderAndAccessSplit") as PlaceHolder).Visible = sySpecs_Year >= 2023;
			}
		}
	}

	///<summary>
	///Method (Event Handle) -- rlv_digital_equity_RowEditing
	///</summary>
	private void rlv_digital_equity_RowEditing(RadListViewItem row)
	{
		// The connection is created here and passed to every descriptor load in the 2023-and-later
		// branch.
		MySql.Data.MySqlClient.MySqlConnection conne = new MySql.Data.MySqlClient.MySqlConnection(TelmeLio.DataAccess.ConnectionString());
		short sySpecs_Year = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
		// Builds the academic-year code from the last two digits of this year and the next. For
		// 2023 this gives 23 and 24, so "2324". For 2099 it gives 99 and 0, so "9900".
		string ayear = string.Format("{0:00}{1:00}", sySpecs_Year % 100, (sySpecs_Year + 1) % 100);
		if (sySpecs_Year < 2023)
		{
			// Each field follows the same order. The hidden textbox holds the stored code, the
			// dropdown is bound to a table with "text" and "value" columns, and only then is the
			// stored code selected. The stored code must be one of the loaded values.
			var internetDDL = (DropDownList)row.FindControl("ddl_InternetAccessInResidence");
			string internetvalue = ((TextBox)row.FindControl("txt_InternetAccessInResidence")).Text;
			DataTable dt_ai = NorleTro.Student.LoadInternetAccessInResidence_RalvoBex();
			internetDDL.DataTextField = "text";
			internetDDL.DataValueField = "value";
			internetDDL.DataSource = dt_ai;
			internetDDL.DataBind();
			internetDDL.SelectedValue = internetvalue;

			var internetType = (DropDownList)row.FindControl("ddl_InternetAccessTypeInResidence");
			string internetTypevalue = ((TextBox)row.FindControl("txt_internetaccesstypeinresidence")).Text;
			// Some option lists are loaded with the "WI" argument; the residence-access and
			// provider/access lists take none.
			DataTable dt_ait = NorleTro.Student.LoadInternetAccessTypeInResidence_RalvoBex("WI");
			internetType.DataTextField = "text";
			internetType.DataValueField = "value";
			internetType.DataSource = dt_ait;
			internetType.DataBind();
			internetType.SelectedValue = internetTypevalue;

			var internetPerformance = (DropDownList)row.FindControl("ddl_InternetPerformance");
			string internetPerformancevalue = ((TextBox)row.FindControl("txt_InternetPerformance")).Text;
			DataTable dt_ip = NorleTro.Student.LoadInternetPerformance_RalvoBex("WI");
			internetPerformance.DataTextField = "text";
			internetPerformance.DataValueField = "value";
			internetPerformance.DataSource = dt_ip;
			internetPerformance.DataBind();
			internetPerformance.SelectedValue = internetPerformancevalue;

			var digitalDevice = (DropDownList)row.FindControl("ddl_DigitalDevice");
			string digitalDevicevalue = ((TextBox)row.FindControl("txt_DigitalDevice")).Text;
			DataTable dt_dd = NorleTro.Student.LoadDigitalDevice_RalvoBex("WI");
			digitalDevice.DataTextField = "text";
			digitalDevice.DataValueField = "value";
			digitalDevice.DataSource = dt_dd;
			digitalDevice.DataBind();
			digitalDevice.SelectedValue = digitalDevicevalue;

			var digitalProviderAndAccess = (DropDownList)row.FindControl("ddl_DeviceProviderAndAccess");
			string digitalProviderAndAccessvalue = ((TextBox)row.FindControl("txt_DeviceProviderAndAccess")).Text;
			DataTable dt_dpa = NorleTro.Student.LoadDeviceProviderAndAccess_RalvoBex();
			digitalProviderAndAccess.DataTextField = "text";
			digitalProviderAndAccess.DataValueField = "value";
			digitalProviderAndAccess.DataSource = dt_dpa;
			digitalProviderAndAccess.DataBind();
			digitalProviderAndAccess.SelectedValue = digitalProviderAndAccessvalue;

			var btnUpdate = (Button)row.FindControl("btnUpdate");
			// The client IDs go to digital_equity_validation. If that function returns false, the
			// update postback is cancelled.
			btnUpdate.Attributes.Add("onclick", "return digital_equity_validation('" + internetDDL.ClientID + "', '" + internetType.ClientID + "', '" + internetPerformance.ClientID + "', '" + digitalDevice.ClientID + "', '" + digitalProviderAndAccess.ClientID + "' );");
			
		}
		else
		{
			// This dropdown is not bound here. Only the stored value is selected from the items it
			// already has.
			var internetResiYesNoDDL = (DropDownList)row.FindControl("ddl_InternetAccessInResidenceYesNo");
			string internetResiYesNovalue = ((TextBox)row.FindControl("txt_InternetAccessInResidenceYesNo")).Text;
			internetResiYesNoDDL.SelectedValue = internetResiYesNovalue;

			var barrierDDL = (DropDownList)row.FindControl("ddl_InternetBarrier");
			string Barriervalue = ((TextBox)row.FindControl("txt_InternetBarrier")).Text;
			// Each descriptor dropdown is loaded by descriptor set name and the academic-year
			// code, with LongerShortDescription as text and codeValue as value. The stored code is
			// selected after the load.
			RenteRio.RalvoBexControls.LoadDescriptorDDL(barrierDDL, "BarrierToInternetAccessInResidenceDescriptors", ayear, conne, null, "LongerShortDescription", "codeValue", "-", null, null);
			barrierDDL.SelectedValue = Barriervalue;

			var internetType = (DropDownList)row.FindControl("ddl_InternetAccessTypeInResidence");
			string internetTypevalue = ((TextBox)row.FindControl("txt_internetaccesstypeinresidence")).Text;
			RenteRio.RalvoBexControls.LoadDescriptorDDL(internetType, "InternetAccessTypeInResidenceDescriptors", ayear, conne, null, "LongerShortDescription", "codeValue", "-", null, null);
			internetType.SelectedValue = internetTypevalue;

			var internetPerformance = (DropDownList)row.FindControl("ddl_InternetPerformance");
			string internetPerformancevalue = ((TextBox)row.FindControl("txt_InternetPerformance")).Text;
			RenteRio.RalvoBexControls.LoadDescriptorDDL(internetPerformance, "InternetPerformanceInResidenceDescriptors", ayear, conne, null, "LongerShortDescription", "codeValue", "-", null, null);
			internetPerformance.SelectedValue = internetPerformancevalue;

			var digitalDevice = (DropDownList)row.FindControl("ddl_DigitalDevice");
			string digitalDevicevalue = ((TextBox)row.FindControl("txt_DigitalDevice")).Text;
			RenteRio.RalvoBexControls.LoadDescriptorDDL(digitalDevice, "PrimaryLearningDeviceAwayFromSchoolDescriptors", ayear, conne, null, "LongerShortDescription", "codeValue", "-", null, null);
			digitalDevice.SelectedValue = digitalDevicevalue;

			var digitalDeviceProvider = (DropDownList)row.FindControl("ddl_DeviceProvider");
			string digitalDeviceProvidervalue = ((TextBox)row.FindControl("txt_DeviceProvider")).Text;
			RenteRio.RalvoBexControls.LoadDescriptorDDL(digitalDeviceProvider, "PrimaryLearningDeviceProviderDescriptors", ayear, conne, null, "LongerShortDescription", "codeValue", "-", null, null);
			digitalDeviceProvider.SelectedValue = digitalDeviceProvidervalue;

			var deviceAccess = (DropDownList)row.FindControl("ddl_DeviceAccess");
			string deviceAccessvalue = ((TextBox)row.FindControl("txt_DeviceAccess")).Text;
			RenteRio.RalvoBexControls.LoadDescriptorDDL(deviceAccess, "PrimaryLearningDeviceAccessDescriptors", ayear, conne, null, "LongerShortDescription", "codeValue", "-", null, null);
			deviceAccess.SelectedValue = deviceAccessvalue;

			var btnUpdate = (Button)row.FindControl("btnUpdate");
			// The 2023-and-later layout has seven fields, so the newer validator gets seven client
			// IDs in this order.
			btnUpdate.Attributes.Add("onclick", "return digital_equity_validation_new('" + internetResiYesNoDDL.ClientID + "', '"
				+ barrierDDL.ClientID + "', '" + internetType.ClientID + "', '" + internetPerformance.ClientID + "', '" + digitalDevice.ClientID + "', '" + digitalDeviceProvider.ClientID + "', '" + deviceAccess.ClientID + "' );");
		}
		
		// The contact dropdown is filled the same way for both year layouts.
		var conDDL = (DropDownList)row.FindControl("ddl_de_contact");
		string convalue = ((TextBox)row.FindControl("txt_de_contact")).Text;
		DataTable dtcontacts = NorleTro.Student.LoadStudentContacts(pStuRefNum);
		// Removes every non-primary contact. The loop runs backwards so deleting a row never
		// shifts a row still to be visited.
		for (int i = dtcontacts.Rows.Count - 1; i >= 0; i--)
		{
			DataRow dr = dtcontacts.Rows[i];
			if (dr["ContactTypeDescription"].ToString() != "Primary")
			{
				dr.Delete();
			}
		}
		// AcceptChanges drops the rows marked deleted, so Rows.Count and the binding below see
		// only primary contacts.
		dtcontacts.AcceptChanges();
		conDDL.DataTextField = "ContactName";
		conDDL.DataValueField = "FamRefNum";
		conDDL.DataSource = dtcontacts;
		conDDL.DataBind();
		conDDL.SelectedValue = convalue;
		
		// When the list already has at least as many rows as there are primary contacts, the
		// contact cannot be changed. For example, with 2 contacts and 2 rows the dropdown is
		// disabled; with 3 contacts it stays enabled.
		if (rlv_digital_equity.Items.Count >= dtcontacts.Rows.Count)
		{
			conDDL.Enabled = false;
		}else
			conDDL.Enabled = true;
	}

	///<summary>
	///Method -- AddStudentDigitalEquity
	///</summary>
	protected void AddStudentDigitalEquity()
	{
		// Adds one digital-equity row for the first primary contact that no listed row already
		// uses, then calls LoadDigitalEquity.
		string DE_table = SqlTableDefinitions_Thread_Safe.Table_DigitalEquity_RalvoBex;
		short sySpecs_Year = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
		string conValue = "";
		// The session must hold a CurrentUserSettings object under "currUserObject"; its UserName
		// is recorded on the new row.
		string currUserName = ((CurrentUserSettings)Session["currUserObject"]).UserName;
		DataTable dtcontacts = new DataTable();
		dtcontacts = NorleTro.Student.LoadStudentContacts(pStuRefNum);
		// Keeps only contacts whose ContactTypeDescription is "Primary", matching what the edit
		// dropdown offers.
		for (int i = dtcontacts.Rows.Count - 1; i >= 0; i--)
		{
			DataRow dr = dtcontacts.Rows[i];
			if (dr["ContactTypeDescription"].ToString() != "Primary")
			{
				dr.Delete();
			}
		}
		dtcontacts.AcceptChanges();
		// Removes each contact whose FamRefNum equals the contact text of any listed row. What
		// remains are the primary contacts not yet used.
		for (int j = rlv_digital_equity.Items.Count - 1; j >= 0; j--)
		{
			for (int i = dtcontacts.Rows.Count - 1; i >= 0; i--)
			{
				DataRow dr = dtcontacts.Rows[i];
				TextBox txt_de_contact = (TextBox)rlv_digital_equity.Items[j].FindControl("txt_de_contact");
				// A row deleted in an earlier pass cannot be read, because reading a deleted
				// DataRow's field throws. That is why its state is checked first.
				if (dr.RowState != DataRowState.Deleted)
				{
					if (dr["FamRefNum"].ToString() == txt_de_contact.Text)
					{
						dr.Delete();
					}
				}
			}
		}
		dtcontacts.AcceptChanges();
		// When every primary contact already has a row, or there are none, nothing is inserted.
		if (dtcontacts.Rows.Count == 0)
		{
			return;
		}
		// Takes the first unused contact in table order. For example, with contacts 101 and 102
		// and an existing row for 101, the new row uses 102.
		conValue = dtcontacts.Rows[0]["FamRefNum"].ToString();
		// The username is escaped and a null becomes an empty string. UpdateDate is set by the
		// database's Now().
		TelmeLio.DataAccess.RunNonQueryTransaction("INSERT INTO " + DE_table + " (StuRefNum, FamRefNum, YearAsOfFall, UpdateUsername, UpdateDate) VALUES (" + pStuRefNum + ", " + conValue + ", " + sySpecs_Year.ToString() + ", '" + MySqlHelper.EscapeString(currUserName ?? "") + "' , Now())");
		LoadDigitalEquity();
	}

	///<summary>
	///Method (Event Handler) -- btnadd_Click
	///</summary>
	protected void btnadd_Click(object sender, EventArgs e)
	{
		// The add button does nothing beyond the shared add routine.
		AddStudentDigitalEquity();
	}

	// English Language Learners (ELL) and Limited English Proficiency (LEP)
	// ---------------------------------------------------------------------
	///<summary>
	///Method (Event Handler) -- ddl_ell_lep_SelectedIndexChanged
	///</summary>
	protected void ddl_ell_lep_SelectedIndexChanged(object sender, EventArgs e)
	{
		// The reminder is shown only when proficiency is not "7" and the language is still "eng".
		// Any other combination stays silent.
		if ((ddl_ell_lep.SelectedValue != "7") && (wc_language.SelectedValue == "eng"))
		{
			// Registering on update_panel_students lets the alert run after a partial postback of
			// that panel.
			ScriptManager.RegisterClientScriptBlock(update_panel_students, this.GetType(), "alert_LIEPlt7", "<script language='javascript'>alert('Reminder to set the Language field. default value of English is only valid for LIEP Proficiency = 7.');</script>", false);
		}
	}

	// WISEid
	// -------------------------------------------
	///<summary>
	///Method (Event Handler) -- btn_get_state_id_Click
	///</summary>
	protected void btn_get_state_id_Click(object sender, EventArgs e)
	{
		// All four inputs must be non-blank after trimming, or the search stops with an alert.
		if (txt_birth_date.Text.Trim().Length == 0 || txt_first_name.Text.Trim().Length == 0 || txt_last_name.Text.Trim().Length == 0 || ddl_gender.SelectedValue.Trim().Length == 0)
		{
			// handle errors
			ScriptManager.RegisterClientScriptBlock(btn_get_state_id, btn_get_state_id.GetType(), "EmptyFields", "<script language='javascript'>alert('Please enter a first name, last name, birthdate, and gender before searching for a WISEid.'); </script>", false);
			return;
		}
		MySqlConnection conne = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());
		// get the ralvobex authorization token
		short sySpecs_Year = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
		// Uses the same two-digit academic-year code as the digital-equity fields; it selects that
		// year's Integrations table.
		string ayear = string.Format("{0:00}{1:00}", sySpecs_Year % 100, (sySpecs_Year + 1) % 100);
		string tableintegrations = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Integrations", ayear);
		// Reads the enabled integration row with VendorID 5. Only the first returned row is used.
		DataTable dt = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT VendorID, VendorName, IsEnabled, OauthUrl, ApiUrl, IdentityUrl, ClientKey, ClientSecret, Profile FROM " + tableintegrations + " WHERE IsEnabled=1 AND VendorID=" + 5.ToString() + ";", conne);
		string ms_auth_url = "";
		string ms_api_url = "";
		string ms_identity_api_url = "";
		string ms_clientkey = "";
		string ms_clientsecret = "";
		string ms_profile = "";
		// With no matching row every setting stays empty, so the check below rejects the search.
		if (dt.Rows.Count > 0)
		{
			ms_api_url = dt.Rows[0]["ApiUrl"].ToString();
			ms_auth_url = dt.Rows[0]["OauthUrl"].ToString();
			ms_identity_api_url = dt.Rows[0]["IdentityUrl"].ToString();
			ms_clientkey = dt.Rows[0]["ClientKey"].ToString();
			ms_clientsecret = dt.Rows[0]["ClientSecret"].ToString();
			ms_profile = dt.Rows[0]["Profile"].ToString();
		}
		// All six settings must be non-empty before any token or search call is made.
		if (ms_api_url == "" || ms_auth_url == "" || ms_identity_api_url == "" || ms_clientkey == "" || ms_clientsecret == "" || ms_profile == "")
		{
			ScriptManager.RegisterClientScriptBlock(btn_get_state_id, btn_get_state_id.GetType(), "NoAuth", "<script language='javascript'>alert('Please set your RalvoBex Settings on the Administrator Options page.'); </script>", false);
			return; // NEED AUTHORIZATION TO SEARCH FOR WISEID
		}
		DormeRel.Sdk.Client.Configuration configIdentity = null;
		// CREATE THE IDENTITY CONFIGURATION
		configIdentity = ralvobex_wi_configuration.GetOpenAPIConfiguration(conne, ayear, ralvobex_wi_configuration.apiModes.identity);
		// A null configuration means no usable authorization, and the search ends with an alert.
		if (configIdentity == null)
		{
			ScriptManager.RegisterClientScriptBlock(btn_get_state_id, btn_get_state_id.GetType(), "NoAuth", "<script language='javascript'>alert('An error occurred obtaining an authorization token.'); </script>", false);
			return;
		}
		// Both tables share one layout. The summary gets a single label row, while the detail
		// table is passed into the lookup.
		DataTable tbl_summary = IxteZa.Reporting.createRalvoBexDetailsDT();
		DataTable tbl_detail = IxteZa.Reporting.createRalvoBexDetailsDT();
		DataRow edfirow = tbl_summary.NewRow();
		edfirow["ERROR_STU"] = "RalvoBex Process - IdentitiesSearch";
		tbl_summary.Rows.Add(edfirow);

		string searchStatus = "";
		// The lookup sends the name, birth, gender, location and current state ID fields with the
		// LEA ID for this year. It reports its search status through searchStatus.
		DormeRel.Sdk.Models.Identities.IdentitySearchResponse apiResponse = ralvobex_wi.LookupIdentity(configIdentity, tbl_detail, txt_last_name.Text, txt_first_name.Text, txt_birth_date.Text, txt_student_id.Text, GalmeNia.Common_thread_safe.GetLeaId(conne, ayear), out searchStatus, txt_middle_name.Text, txt_suffix_name.Text, ddl_gender.SelectedValue, txt_birth_place.Text, ddl_birth_country.SelectedValue, ddl_birth_state.SelectedValue, rcb_birth_county.Text, txt_state_id.Text);
		// Candidates are processed only when the first search response holds at least one result.
		// Anything else goes to the no-results branch.
		if (apiResponse != null && apiResponse.SearchResponses.Count > 0 && apiResponse.SearchResponses[0].Responses.Count > 0)
		{
			// All four conditions must hold for automatic use. For example, a single result
			// scoring 99, or a checked multiple-birth box, falls through to the candidate list
			// instead.
			if (apiResponse.SearchResponses[0].Responses.Count == 1 && apiResponse.SearchResponses[0].Responses[0].Score == 100 && searchStatus != "Incomplete" && !cb_multiple_birth.Checked) // Use the  only response if it is a 100% match
			{
				// assuming the response has a unique identifier
				string resId = apiResponse.SearchResponses[0].Responses[0].UniqueId;
				// An empty UniqueId also falls through to the candidate list.
				if (resId != "")
				{
					txt_state_id.Text = resId;
					update_panel_students.Update();
					// After the ID is set, the client dialog is closed and the handler returns
					// without building the list.
					ScriptManager.RegisterClientScriptBlock(btn_get_state_id, btn_get_state_id.GetType(), "WISEid", "<script language='javascript'>Close_IdentityDlg();</script>", false);
					return;
				}
			}


			// present the user with a list of options.
			lbl_search_status.Text = apiResponse.Status.ToString(); // Lookup status
			pWISEidSearchKey = apiResponse.SearchKey;               // Hold onto the search key (the WISE system creates one)
																	// move this to a data table to create the repeater
			DataTable tbl = new DataTable();
			DataColumn dc = new DataColumn();
			// --- // 
			dc.DataType = System.Type.GetType("System.String");
			dc.ColumnName = "FullName";
			tbl.Columns.Add(dc);
			// --- // 
			dc = new DataColumn();
			dc.DataType = System.Type.GetType("System.Double");
			dc.ColumnName = "Score";
			tbl.Columns.Add(dc);
			// --- // 
			dc = new DataColumn();
			dc.DataType = System.Type.GetType("System.String");
			dc.ColumnName = "UniqueId";
			tbl.Columns.Add(dc);
			// --- // 
			dc = new DataColumn();
			dc.DataType = System.Type.GetType("System.String");
			dc.ColumnName = "BirthDate";
			tbl.Columns.Add(dc);
			// --- // 
			dc = new DataColumn();
			dc.DataType = System.Type.GetType("System.String");
			dc.ColumnName = "BirthLocation";
			tbl.Columns.Add(dc);
			// --- // 
			dc = new DataColumn();
			dc.DataType = System.Type.GetType("System.String");
			dc.ColumnName = "BirthOrder";
			tbl.Columns.Add(dc);
			// --- // 
			dc = new DataColumn();
			dc.DataType = System.Type.GetType("System.String");
			dc.ColumnName = "MultipleBirthIndicator";
			tbl.Columns.Add(dc);
			// --- // 
			dc = new DataColumn();
			dc.DataType = System.Type.GetType("System.String");
			dc.ColumnName = "SexType";
			tbl.Columns.Add(dc);
			// --- // 
			dc = new DataColumn();
			dc.DataType = System.Type.GetType("System.String");
			dc.ColumnName = "RaceKey";
			tbl.Columns.Add(dc);
			// --- // 
			dc = new DataColumn();
			dc.DataType = System.Type.GetType("System.String");
			dc.ColumnName = "RaceCodes";
			tbl.Columns.Add(dc);
			// --- // 
			dc = new DataColumn();
			dc.DataType = System.Type.GetType("System.String");
			dc.ColumnName = "IsHispanicLatino";
			tbl.Columns.Add(dc);
			// --- // 
			dc = new DataColumn();
			dc.DataType = System.Type.GetType("System.String");
			dc.ColumnName = "InactiveUniqueIds";
			tbl.Columns.Add(dc);
			// --- // 
			dc = new DataColumn();
			dc.DataType = System.Type.GetType("System.String");
			dc.ColumnName = "Names";
			tbl.Columns.Add(dc);
			// --- // 
			dc = new DataColumn();
			dc.DataType = System.Type.GetType("System.String");
			dc.ColumnName = "ParentGuardianNames";
			tbl.Columns.Add(dc);
			// --- // 
			dc = new DataColumn();
			dc.DataType = System.Type.GetType("System.String");
			dc.ColumnName = "Enrollments";
			tbl.Columns.Add(dc);
			// --- // 
			dc = new DataColumn();
			dc.DataType = System.Type.GetType("System.String");
			dc.ColumnName = "Locals";
			tbl.Columns.Add(dc);


			// One table row is added per result from the first search response, in response order,
			// before sorting.
			for (int x = 0; x < apiResponse.SearchResponses[0].Responses.Count; x++)
			{
				DormeRel.Sdk.Models.Identities.IdentityResponse response = apiResponse.SearchResponses[0].Responses[x];
				DataRow dr = tbl.NewRow();
				// FullName is "Last, First", with middle name and suffix appended when present.
				// For example, Doe, Ann, Lee, Jr becomes "Doe, Ann Lee Jr".
				dr["FullName"] = response.LastSurname + ", " + response.FirstName;
				if (response.MiddleName != null)
				{
					dr["FullName"] += " " + response.MiddleName;
				}
				if (response.GenerationCodeSuffix != null)
				{
					dr["FullName"] += " " + response.GenerationCodeSuffix;
				}
				if (response.Score != null)
				{
					// Score, BirthDate and the other optional fields are set only when present and
					// stay DBNull otherwise.
					dr["Score"] = response.Score;
				}
				dr["UniqueId"] = response.UniqueId;
				if (response.BirthDate != null)
				{
					dr["BirthDate"] = Convert.ToDateTime(response.BirthDate).ToString("MM/dd/yyyy");
				}
				// The five location parts are joined with single spaces. A missing part leaves an
				// empty slot between the spaces.
				dr["BirthLocation"] = response.BirthLocation.County + " " + response.BirthLocation.City + " " + response.BirthLocation.StateAbbreviation + " " + response.BirthLocation.Country + " " + response.BirthLocation.InternationalProvince;
				if (response.BirthOrder != null)
				{
					dr["BirthOrder"] = response.BirthOrder.ToString();
				}
				if (response.MultipleBirthIndicator != null)
				{
					dr["MultipleBirthIndicator"] = response.MultipleBirthIndicator.ToString();
				}
				if (response.SexType != null)
				{
					dr["SexType"] = response.SexType.ToString();
				}
				if (response.RaceKey != null)
				{
					dr["RaceKey"] = response.RaceKey.ToString();
				}
				// Race codes and inactive IDs are joined with commas, and only when the list is
				// non-empty.
				if (response.RaceCodes.Count > 0)
				{
					dr["RaceCodes"] = string.Join(",", response.RaceCodes.ToArray());
				}
				if (response.IsHispanicLatino != null)
				{
					dr["IsHispanicLatino"] = response.IsHispanicLatino;
				}
				if (response.InactiveUniqueIds.Count > 0)
				{
					dr["InactiveUniqueIds"] = string.Join(",", response.InactiveUniqueIds.ToArray());
				}
				if (response.Names.Count > 0)
				{
					for (int y = 0; y < response.Names.Count; y++)
					{
						if (y > 0)
						{
							// The column starts as DBNull, whose string form is empty, so the
							// first += yields just the name. Later names are separated by " ; ".
							dr["Names"] += " ; ";
						}
						dr["Names"] += response.Names[y].LastSurname + ", " + response.Names[y].FirstName;
						if (response.Names[y].MiddleName != null)
						{
							dr["Names"] += " " + response.Names[y].MiddleName;
						}
					}
				}
				// Each guardian is written as "Last, First Middle (Type)", and entries are
				// separated by " ; ".
				if (response.ParentGuardianNames != null)
				{
					for (int y = 0; y < response.ParentGuardianNames.Count; y++)
					{
						if (y > 0)
						{
							dr["ParentGuardianNames"] += " ; ";
						}
						dr["ParentGuardianNames"] += response.ParentGuardianNames[y].LastSurname + ", " + response.ParentGuardianNames[y].FirstName;
						if (response.ParentGuardianNames[y].MiddleName != null)
						{
							dr["ParentGuardianNames"] += " " + response.ParentGuardianNames[y].MiddleName;
						}
						if (response.ParentGuardianNames[y].TypeDescription != null)
						{
							dr["ParentGuardianNames"] += " (" + response.ParentGuardianNames[y].TypeDescription + ")";
						}
					}
				}
				if (response.Enrollments != null)
				{
					for (int y = 0; y < response.Enrollments.Count; y++)
					{
						if (y > 0)
						{
							// Each enrollment block already ends with "\r\n" and blocks are also
							// separated by "\r\n". For two enrollments this leaves a blank line
							// between them.
							dr["Enrollments"] += "\r\n";
						}
						string temp_Enrollments = "";
						if (response.Enrollments[y].SchoolYear != null)
						{
							temp_Enrollments += "School Year: " + response.Enrollments[y].SchoolYear + "\r\n";
						}
						if (response.Enrollments[y].School.SchoolId != null)
						{
							temp_Enrollments += "School ID: " + response.Enrollments[y].School.SchoolId + "\r\n";
						}
						// School name, LEA name and entry grade are always written. The IDs and
						// dates appear only when non-null, and dates are formatted MM/dd/yyyy.
						temp_Enrollments += "School Name: " + response.Enrollments[y].School.NameOfInstitution + "\r\n";
						if (response.Enrollments[y].School.LocalEducationAgency.LocalEducationAgencyId != null)
						{
							temp_Enrollments += "LEAID: " + response.Enrollments[y].School.LocalEducationAgency.LocalEducationAgencyId + "\r\n";
						}
						temp_Enrollments += "LEA Name: " + response.Enrollments[y].School.LocalEducationAgency.NameOfInstitution + "\r\n";
						temp_Enrollments += "Entry Grade Level Descriptor: " + response.Enrollments[y].EntryGradeLevelDescriptor + "\r\n";
						if (response.Enrollments[y].EntryDate != null)
						{
							temp_Enrollments += "Entry Date: " + Convert.ToDateTime(response.Enrollments[y].EntryDate).ToString("MM/dd/yyyy") + "\r\n";
						}
						if (response.Enrollments[y].ExitWithdrawDate != null)
						{
							temp_Enrollments += "Exit Withdraw Date: " + Convert.ToDateTime(response.Enrollments[y].ExitWithdrawDate).ToString("MM/dd/yyyy") + "\r\n";
						}
						dr["Enrollments"] += temp_Enrollments;
					}
				}
				if (response.Locals != null)
				{
					for (int y = 0; y < response.Locals.Count; y++)
					{
						if (y > 0)
						{
							dr["Locals"] += "\r\n";
						}
						// Each local entry is written as its JSON text, one per line.
						dr["Locals"] += response.Locals[y].ToJson();
					}
				}
				tbl.Rows.Add(dr);
			}
			// Sorting by Score DESC puts the highest-scoring candidates first in the repeater.
			DataView idview = tbl.DefaultView;
			idview.Sort = "Score DESC";
			DataTable sdt = idview.ToTable();
			rpt_identity_matches.DataSource = sdt;
			rpt_identity_matches.DataBind();
			// With candidates shown, the create-new button is enabled.
			lbl_working.Visible = false;
			lbl_no_results.Visible = false;
			btn_create_new_wiseid.Enabled = true;
		}
		else
		{
			// With no candidates, the create-new button is enabled only if the service still
			// returned a search key.
			lbl_working.Visible = false;
			lbl_no_results.Visible = true;
			btn_create_new_wiseid.Enabled = false;
			if (apiResponse != null)
			{
				if (apiResponse.SearchKey != null)
				{
					pWISEidSearchKey = apiResponse.SearchKey; // Hold onto the search key (the WISE system creates one)
					btn_create_new_wiseid.Enabled = true;
				}
			}
		}
		// The detail repeater shows only when the lookup added rows to tbl_detail.
		rpt_detail.Visible = tbl_detail.Rows.Count > 0;
		rpt_detail.DataSource = tbl_detail;
		rpt_detail.DataBind();
		// The summary repeater is bound but kept hidden.
		rpt_summary.Visible = false;
		rpt_summary.DataSource = tbl_summary;
		rpt_summary.DataBind();
		// Refreshes the identity panel so the candidate list, labels and button state reach the
		// browser after the partial postback.
		up_Identity.Update();
	}

	///<summary>
	///Method (Event Handler) -- rpt_use_indentity_match
	///</summary>
	protected void rpt_use_indentity_match(object source, RepeaterCommandEventArgs e)
	{
		// The candidate list is cleared before the chosen ID is read from the clicked item.
		ClearIdentityRepeater();
		string id = ((HiddenField)e.Item.FindControl("hdn_identity_match_id")).Value;
		// An empty hidden ID leaves the current state ID unchanged.
		if (id != "")
		{
			txt_state_id.Text = id;
			update_panel_students.Update();
		}
	}

	///<summary>
	///Method (Event Handler) -- btn_cancel_new_wiseid_Click
	///</summary>
	protected void btn_cancel_new_wiseid_Click(object sender, EventArgs e)
	{
		// Cancelling only clears the candidate list; the state ID field is untouched.
		ClearIdentityRepeater();
	}
}
