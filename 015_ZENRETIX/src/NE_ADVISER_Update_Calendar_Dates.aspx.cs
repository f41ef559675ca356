/*
 * Sends school calendar dates to the NE ADVISER service for one chosen day or all days and a grade
 * level, then shows and prints the results. The first load reads the vendor 5 integration row to
 * decide which panels show, and fills the day list, the grade list and the event history. The send
 * button builds a configuration and starts a background worker. The worker writes summary and
 * detail tables into session, and GetProgress exposes its counters to page script. A separate
 * post-back button reads those tables, binds them, keeps a DataSet in ViewState for printing and
 * swaps the panels.
 */
using Ionic.Zip;
using UpdatePanel = System.Web.UI.UpdatePanel;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.Model;
using Hangfire;
using Hangfire.Processing;
using GarlaVik;
using PrireTia;
using GalmeNia;
using TelmeLio;
using SolviVex;
using IxteZa;
using DalmeVia;
using Microsoft.CSharp.RuntimeBinder;
using MySql.Data.MySqlClient;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using RestSharp;
using System;
using System.Data;
using System.Linq;
using System.Threading;
using System.Transactions;
using System.Web;
using System.Web.Script.Serialization;
using System.Web.Security;
using System.Web.Services;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Telerik.Web.UI;

public partial class NE_ADVISER_Update_CalendarDates : System.Web.UI.Page
{
	/// <summary>
	/// Held in ViewState so the report data survives the post-backs between showing the summary and
	/// pressing print. It is null before any send and after cancel.
	/// </summary>
	private DataSet ds_pdfData
	{
		get
		{
			return (DataSet)ViewState["ds_pdfData"];
		}

		set
		{
			ViewState["ds_pdfData"] = value;
		}
	}

	protected void Page_Load(object sender, EventArgs e)
	{
		short year_to_use = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
		// The pre-certification panel is the inverse of the certification check for the session
		// year.
		pnl_precertification.Visible = !Certification.IsNebraskaCertified(year_to_use);
		ScriptManager scriptManager = ScriptManager.GetCurrent(this.Page);
		// Registering these buttons makes them do full post-backs instead of partial update-panel
		// post-backs.
		scriptManager.RegisterPostBackControl(this.btn_summary_cancel);
		scriptManager.RegisterPostBackControl(this.btn_summary_print);

		// always add the manager control. this is to set the Asynchronous post back duration.
		MySqlConnection thisConnection = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());
		// The stored preference is in seconds and falls back to "900". Convert.ToInt32 throws if
		// the stored value is not numeric.
		int asyncPostBackTimeout = Convert.ToInt32(Common_thread_safe.LoadKeyValueFromPreference(0, -1, "RalvoBex_AsyncPostBackTimeout", "900", thisConnection));
		scriptManager.AsyncPostBackTimeout = asyncPostBackTimeout;

		// Users without privilege 7 are redirected. By default Response.Redirect ends the
		// response, so the code below does not run for them.
		if (!CurrentUserSettings.GetCurrentUserPriv(7))
		{
			HttpContext.Current.Response.Redirect("~/NotAuth.aspx");
		}

		if (!IsPostBack)
		{
			// We don't want to show these controls for all districts, we need to ensure this district is certified for NE reporting, first.
			pnl_controls.Visible = Certification.IsNebraskaCertified(year_to_use);

			// Vendor 5 = NE ADVISER Web Service
			string dbyear = String.Format("{0:00}{1:00}", year_to_use % 100, (year_to_use + 1) % 100);
			string sqlIntegrations = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Integrations", dbyear);
			// Only the first enabled row for vendor 5 is used. If there is no row, every value
			// stays empty.
			DataTable dtIntegrations = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT VendorID, VendorName, IsEnabled, OauthUrl, ApiUrl, ClientKey, ClientSecret FROM " + sqlIntegrations + " WHERE IsEnabled=1 AND VendorID=" + 5.ToString() + ";", thisConnection);
			string ODSEndPoint = "";
			string OauthEndPoint = "";
			string key = "";
			string secret = "";
			if (dtIntegrations.Rows.Count > 0)
			{
				ODSEndPoint = dtIntegrations.Rows[0]["ApiUrl"].ToString();
				OauthEndPoint = dtIntegrations.Rows[0]["OauthUrl"].ToString();
				key = dtIntegrations.Rows[0]["ClientKey"].ToString();
				secret = dtIntegrations.Rows[0]["ClientSecret"].ToString();
			}

			// A missing endpoint, key or secret hides the controls and shows the settings note.
			// Otherwise the controls are shown. Either way this replaces the certification-based
			// visibility set just above.
			if (ODSEndPoint == "" || OauthEndPoint == "" || key == "" || secret == "")
			{
				lbl_ralvobex_settings_note.Text = "Please set your RalvoBex Settings on the Administrator Options page.";
				pnl_controls.Visible = false;
				pnl_ralvobex_settings.Visible = true;
			}
			else
			{
				pnl_controls.Visible = true;
				pnl_ralvobex_settings.Visible = false;
			}

			LoadDays();
			LoadGradeLevels();
			LoadRalvoBexEvents();
			// The hidden field carries "Summary", "Detail" or "OnlyJSON" to later post-backs and
			// defaults to "Summary". Item binding and printing branch on it.
			hdn_ralvobexReportingPreference.Value = Common_thread_safe.LoadKeyValueFromPreference(0, -1, "RalvoBexReportDetailLevel", "Summary", thisConnection);
		}
	}

	protected void LoadDays()
	{
		string dbYear = HttpContext.Current.Session["currentSQLYear"].ToString();
		DataTable dt = new DataTable();
		// Days come from the current building's license number and the session's SQL year. Each
		// item shows Day and carries DayNumber.
		dt = (PrireTia.Common.LoadDaysByBuilding(Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number), dbYear));

		lbox_days.Items.Clear();
		lbox_days.DataTextField = "Day";
		lbox_days.DataValueField = "DayNumber";
		lbox_days.DataSource = dt;
		lbox_days.DataBind();

		// The "All" item gets "All" as both text and value. The worker compares against that value
		// to decide whether to filter by day.
		lbox_days.Items.Insert(0, "All");
		lbox_days.SelectedIndex = 0;
		DoDaySelectionChanged();
	}

	protected void lbox_days_SelectedIndexChanged(object sender, EventArgs e)
	{
		DoDaySelectionChanged();
	}

	protected void DoDaySelectionChanged()
	{
		MySqlConnection thisConnection = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());

		int yearTouse = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
		string dbyear = String.Format("{0:00}{1:00}", yearTouse % 100, (yearTouse + 1) % 100);
		int dbNum = Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number);

		Lic_Specs_thread_safe.GetBuildings(HttpContext.Current.Session["currentSQLYear"].ToString(), thisConnection);
	}

	/// <summary>
	/// Returns to the controls and drops the print data, so a later print shows the no-data alert.
	/// </summary>
	protected void btn_cancel_summary_Click(object sender, EventArgs e)
	{
		pnl_controls.Visible = true;
		pnl_summary.Visible = false;
		ds_pdfData = null;
	}

	protected void btn_adviser_update_calendar_dates_Click(object sender, EventArgs e)
	{
	}

	protected void btn_adviser_send_calendar_dates_bkg_Click(object sender, EventArgs e)
	{
		MySqlConnection thisConnection = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());
		short year_to_use = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
		string dbYear = String.Format("{0:00}{1:00}", year_to_use % 100, (year_to_use + 1) % 100);
		// Reads the user name from the session user object. The cast fails if that object is
		// missing.
		string user = ((CurrentUserSettings)HttpContext.Current.Session["currUserObject"]).UserName;
		string gradeLevel = ddl_grade_level.SelectedValue;

		RestClient odsApiClient = null;
		Configuration clientConfiguration = null;
			// A configuration is requested only when RalvoBex version 3 applies to this year.
			// Otherwise both client objects stay null.
			if (ralvobex_zenretix.UseRalvoBexVersion3(dbYear))
			{
                //
                // This will not get a valid endpoint or token since this code is only for NE. 
                // No other out of the box state currently implement this report.
                //
                clientConfiguration = ralvobex_ne_configuration.GetOpenAPIConfiguration(thisConnection, dbYear, ralvobex_ne_configuration.apiModes.dataManagementApi);
			}

		// Send nothing unless a configuration was obtained. When UseRalvoBexVersion3 is false for this
		// year, nothing is set and the user gets the token alert.
		if (odsApiClient == null && clientConfiguration == null)
		{
			// Warns the user and stops before any worker is created or stored.
			ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "NoAuth", "<script language='javascript'>alert('An error occurred obtaining an authorization token.'); </script>", false);
			return;
		}

		// The worker goes into session before it starts, so GetProgress can find it as soon as
		// polling begins.
		BackgroundWorker_DoubleProgress worker = new BackgroundWorker_DoubleProgress();
		worker.DoWork += worker_The_Task;
		Session["RalvoBexWorkerThread"] = worker;
		// The array order must match the casts in worker_The_Task. year_to_use is boxed as a
		// short, which the (short) unbox there needs. An int would throw. The session object is
		// passed so the worker can write results without HttpContext.Current.
		worker.RunWorker(new object[] {
			thisConnection,
			year_to_use,
			HttpContext.Current.Session,
			odsApiClient,
			clientConfiguration,
			user,
			gradeLevel,
			cb_do_deletes.Checked,
			lbox_days.SelectedValue,
			lbox_days.SelectedItem.Text
		});
		// Raises the progress flag and resets both bars to 0 of 100.
		hdn_check_progress.Value = "1";
		rpb_progress.MaxValue = 100;
		rpb_progress.Value = 0;
		rpb_progress2.MaxValue = 100;
		rpb_progress2.Value = 0;
	}

	/// <summary>
	/// Runs off the request. The ref parameters are the counters and message that GetProgress reads
	/// back. Its only output is the two tables placed in the passed session.
	/// </summary>
	static private void worker_The_Task(ref int progress, ref string progressmsg, ref int progress2, ref Object result, params object[] arguments)
	{
		MySqlConnection thisConnection = (MySqlConnection)arguments[0];
		// Unboxing must name the boxed type exactly, so this works only because a short was
		// packed.
		short year_to_use = (short)arguments[1];
		HttpSessionState currSession = (HttpSessionState)arguments[2];
		RestClient odsApiClient = (RestClient)arguments[3];
		Configuration clientConfiguration = (Configuration)arguments[4];
		string user = (string) arguments[5];
		string gradeLevel = (string)arguments[6];
		bool doDeletes = (bool)arguments[7];
		string date_selected_value = (string)arguments[8];
		string date_selected_text = (string)arguments[9];

		string dbYear = String.Format("{0:00}{1:00}", year_to_use % 100, (year_to_use + 1) % 100);
		// Summary and detail start from the same error-log schema.
		DataTable dt_summary = Reporting.createRalvoBexErrorLogDT();
		DataTable dt_detail = Reporting.createRalvoBexErrorLogDT();
		// CONFIGURE THE LOOP MAX FOR THE PROGRESS BAR
		int fulltime = Convert.ToInt32("20" + dbYear.Substring(2, 2));
		string tablename = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", dbYear);
		string static_buildings = SqlTableDefinitions_Thread_Safe.GetAYearTablename("static_buildings", dbYear);
		string static_gradelevels = "static_marssgradelevels";
		DataTable dt_gradelevels = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT * FROM " + static_gradelevels + ";", thisConnection);

		if (ralvobex_zenretix.UseRalvoBexVersion3(dbYear))
		{
			// IFNULL falls back to BuildingNumber when DbBuildingNumber is null and to 0 when
			// SchoolId is null.
			string buildingQuery = "SELECT b.BuildingNumber, IFNULL(b.DbBuildingNumber,b.BuildingNumber) AS DbBuildingNumber , IFNULL(b.SchoolId, 0) AS SchoolId";
			buildingQuery += " , CalendarCodeSuffix ";
			buildingQuery += " FROM " + static_buildings + " b ;";

			DataTable dtBuildings = DataAccess_thread_safe.RunSqlQuerywithDataTable(buildingQuery, thisConnection);
			int LoopMax = dtBuildings.Rows.Count;

			// Summary data
			Reporting.addLineToSummary("ADVISER Update Calendar Dates", ref dt_summary, true);
			// The summary header records the date scope: "All" or the chosen day's text.
			Reporting.addLineToSummary("Date(s): " + (date_selected_value == "All" ? "All" : date_selected_text), ref dt_summary, true);

			// "All" sends with a null day filter. Any other value is the DayNumber, which
			// Convert.ToInt32 parses and which throws if it is not numeric. Both calls pass -1 and
			// the delete checkbox value.
			if (date_selected_value == "All")
			{
				CancellationToken cancellationToken = default(CancellationToken);
				ralvobex_ne.SendAllCalendarDates(thisConnection, dbYear, clientConfiguration, ref dt_detail, ref progressmsg, ref progress, ref progress2, cancellationToken, gradeLevel, -1, doDeletes, null);
			}
			else
			{
				ralvobex_ne.SendAllCalendarDates(thisConnection, dbYear, clientConfiguration, ref dt_detail, ref progressmsg, ref progress, ref progress2, new CancellationToken(), gradeLevel, -1, doDeletes, Convert.ToInt32(date_selected_value));
			}
		}

		// Both tables are stored even when version 3 does not apply. In that case they hold no
		// rows.
		currSession["NE_ADVISER_UpdateCalendarDates_dt_summary"] = dt_summary;
		currSession["NE_ADVISER_UpdateCalendarDates_dt_detail"] = dt_detail;

	}

	/// <summary>
	/// Page method for script polling. A send must have run in this session first, or the session
	/// lookup returns null and reading the worker fails.
	/// </summary>
	[WebMethod()]
	public static DoubleProgress GetProgress()
	{
		BackgroundWorker_DoubleProgress worker = (BackgroundWorker_DoubleProgress)HttpContext.Current.Session["RalvoBexWorkerThread"];
		DoubleProgress result = new DoubleProgress();
		result.progress = worker.Progress;
		result.progressmsg = worker.ProgressMsg;
		result.progress2 = worker.Progress2;
		return result;
	}

	/// <summary>
	/// Plain fields so the result serializes directly for the caller.
	/// </summary>
	public class DoubleProgress
	{
		public int progress;
		public string progressmsg;
		public int progress2;
	}

	protected void LoadRalvoBexEvents()
	{
		string displayTable = "RalvoBex_Events";
		string dbYear = HttpContext.Current.Session["currentSQLYear"].ToString();
		// The spring year comes from the last two digits of the SQL year, so "2324" gives "2024".
		string _2YearFiscalYear = "20" + dbYear.Substring(2, 2);

		// UpdateDateSort puts the year first so that string ordering matches time order. The
		// month-first UpdateDate is for display only. Only CalendarDates events for that year are
		// listed, at most 1000.
		DataTable dt_ralvobex_events = DataAccess.RunSqlQuerywithDataTable(
			"SELECT AutoSequenceID, EventType, ResourceType, YearAsOfSpring, GradeLevel, Status, HttpCode, CommentWhenProcessed, UpdateUser "
			+ ", Date_Format(AttendanceDate, '%c/%e/%Y') AS AttendanceDate "
			+ ", Date_Format(UpdateDate, '%m/%d/%Y %T %p') AS UpdateDate "
			+ ", Date_Format(UpdateDate, '%Y/%m/%d %T %p') AS UpdateDateSort "
			+ " FROM " + displayTable
			+ " WHERE ResourceType = 'CalendarDates' "
			+ " AND YearAsOfSpring = " + _2YearFiscalYear
			+ " ORDER BY UpdateDateSort DESC, EventType DESC, ResourceType "
			+ " LIMIT 1000; ");

		rpt_ralvobex_events.DataSource = dt_ralvobex_events;
		rpt_ralvobex_events.DataBind();
		// The update panel is refreshed explicitly so the new rows render on partial post-backs.
		update_panel_export_info.Update();
	}

	/// <summary>
	/// Needs the worker to have finished and stored both session tables. It turns them into the
	/// bound repeaters and the print DataSet.
	/// </summary>
	protected void btn_adviser_send_calendar_dates_bkg_post_Click(object sender, EventArgs e)
	{
		DataTable dt_summary = (DataTable)HttpContext.Current.Session["NE_ADVISER_UpdateCalendarDates_dt_summary"];
		DataTable dt_detail = (DataTable)HttpContext.Current.Session["NE_ADVISER_UpdateCalendarDates_dt_detail"];
		DataSet ds_objects = new DataSet();

		string dbYear = HttpContext.Current.Session["currentSQLYear"].ToString();
		// Both tables are passed by ref so the reporting helper can reshape them for the chosen
		// detail level in "Send" mode, and it fills ds_objects.
		Reporting.ProcessDetailTableForReporting(
				hdn_ralvobexReportingPreference.Value,
				"",
				ref dt_detail,
				ref dt_summary,
				ref ds_objects,
				dbYear,
				"Send"
			);

		// Kept in ViewState for btn_summary_print_Click on a later post-back.
		this.ds_pdfData = ds_objects;

		rpt_summary.DataSource = dt_summary;
		rpt_summary.DataBind();
		rpt_details.DataSource = dt_detail;
		rpt_details.DataBind();

        // Replaces the controls panel with the summary until cancel reverses it.
        pnl_controls.Visible = false;
		pnl_summary.Visible = true;

		LoadRalvoBexEvents();

		// Both update panels are refreshed so the summary and history render on a partial
		// post-back.
		update_panel_student.Update();
		up_Main.Update();
	}

	protected void LoadGradeLevels()
	{
		// The values ("ALL" or two-character codes) are what the worker receives as gradeLevel.
		// The first item is the default.
		ddl_grade_level.Items.Add(new ListItem("All Grades", "ALL"));
		ddl_grade_level.Items.Add(new ListItem("Grade KG", "KG"));
		ddl_grade_level.Items.Add(new ListItem("Grade KA", "KA"));
		ddl_grade_level.Items.Add(new ListItem("Grade KB", "KB"));
		ddl_grade_level.Items.Add(new ListItem("Grade KC", "KC"));
		ddl_grade_level.Items.Add(new ListItem("Grade KD", "KD"));
		ddl_grade_level.Items.Add(new ListItem("Grade EC", "EC"));
		ddl_grade_level.Items.Add(new ListItem("Grade HK", "HK"));
		ddl_grade_level.Items.Add(new ListItem("Grade 1", "01"));
		ddl_grade_level.Items.Add(new ListItem("Grade 2", "02"));
		ddl_grade_level.Items.Add(new ListItem("Grade 3", "03"));
		ddl_grade_level.Items.Add(new ListItem("Grade 4", "04"));
		ddl_grade_level.Items.Add(new ListItem("Grade 5", "05"));
		ddl_grade_level.Items.Add(new ListItem("Grade 6", "06"));
		ddl_grade_level.Items.Add(new ListItem("Grade 7", "07"));
		ddl_grade_level.Items.Add(new ListItem("Grade 8", "08"));
		ddl_grade_level.Items.Add(new ListItem("Grade 9", "09"));
		ddl_grade_level.Items.Add(new ListItem("Grade 10", "10"));
		ddl_grade_level.Items.Add(new ListItem("Grade 11", "11"));
		ddl_grade_level.Items.Add(new ListItem("Grade 12", "12"));
		ddl_grade_level.SelectedIndex = 0;
	}

	/// <summary>
	/// Resource type, sent JSON and time stamp columns appear only at the "Detail" level.
	/// </summary>
	protected void rpt_ralvobex_message_detail_ItemDataBound(object sender, RepeaterItemEventArgs e)
	{
		e.Item.FindControl("col_resource_type").Visible = hdn_ralvobexReportingPreference.Value == "Detail";
		e.Item.FindControl("col_json_sent").Visible = hdn_ralvobexReportingPreference.Value == "Detail";
		e.Item.FindControl("col_time_stamp").Visible = hdn_ralvobexReportingPreference.Value == "Detail";
	}

	protected void btn_summary_print_Click(object sender, EventArgs e)
	{
		short year_to_use = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);

		// There is nothing to print before a send completes or after cancel.
		if (ds_pdfData == null || ds_pdfData.Tables.Count == 0)
		{
			ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "NoDataToPrint", "<script language='javascript'>alert('No data found to print'); </script>", false);
			return;
		}

		string fileNamePrepend = "ADVISER_Update_Calendar_Dates_";

		// Each reporting level maps to one output. "OnlyJSON" writes JSON files instead of a PDF,
		// and any other value gets the settings alert.
		if (hdn_ralvobexReportingPreference.Value == "Detail")
		{
			// The PDF header uses the name of the building at index 0, not the current building.
			Reporting.PrintDetailPDF(ds_pdfData, lbl_summary.Text, lbl_details.Text, Lic_Specs.GetABuildingSpecsByIndex(0).lic_Name, year_to_use, fileNamePrepend + "Detail_Report");
		}
		else if (hdn_ralvobexReportingPreference.Value == "Summary")
		{
			Reporting.PrintSummaryPDF(ds_pdfData, lbl_summary.Text, lbl_details.Text, Lic_Specs.GetABuildingSpecsByIndex(0).lic_Name, year_to_use, fileNamePrepend + "Summary_Report");
		}
		else if (hdn_ralvobexReportingPreference.Value == "OnlyJSON")
		{
			// Request only print JSON - differs from OnlySendJSON which will send as well
			// This only writes the files
			Reporting.CreateDetailJSONFile(ds_pdfData, Session, year_to_use, fileNamePrepend);
		}
		else
		{
			ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "NoDetailLevelSet", "<script language='javascript'>alert('Please set the detail level on the RalvoBex Settings page before attempting to print this report.'); </script>", false);
		}
	}
}
