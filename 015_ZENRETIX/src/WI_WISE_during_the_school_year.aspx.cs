/*
 * Runs an administrative page that sends school-year data to an external API, or pulls reference
 * data from it, through the ralvobex_wi helpers, and then shows a summary and a detail report of
 * the result. Most button handlers follow one sequence: they derive a four-digit year key from
 * Session, build an OAuth configuration, make one helper call that fills an error-detail table,
 * log the event, build summary rows with IxteZa.Reporting, bind two repeaters and swap
 * pnl_controls for pnl_summary. Page_Load reads the integration settings on the first request and
 * shows or hides controls by profile and school year through EnableButtons and
 * EnableDisablePageItems; checkbox postbacks rerun EnableButtons. Report data meant for PDF
 * printing is kept in ViewState between postbacks, and SetTimeLabels and LoadRalvoBexEvents
 * refresh the last-run timestamps and the event list after each run.
 */
using System;
using System.Configuration;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Telerik.Web.UI;
using TelmeLio;
using SolviVex;
using PrireTia;
using GalmeNia;
using ZENRETIXFileHelpers;
using MySql.Data.MySqlClient;
using DormeRel.Sdk.Api;
using DormeRel.Sdk.Client;
using DormeRel.Sdk.Model;
using JMCFKB_Interface;
using GarlaVik;
using System.IO;

public partial class WI_WISEdata_DuringTheSchoolYear : System.Web.UI.Page {
	#region Helper Classes
	/// <summary>
	/// Result type of GetProgress. Its public fields are what the client script receives when the
	/// page method returns, so renaming them changes the names the client reads. progress and
	/// progress2 carry the worker's two counters and progressmsg its message text, as they stood at
	/// the moment of the call.
	/// </summary>
	public class DoubleProgress {
		public int progress = 0;
		public int progress2 = 0;
		public String progressmsg;
	}
	#endregion

	#region Local Variables

	/// <summary>
	/// Report data for the PDF print button. It is kept in ViewState so it survives from the
	/// postback that ran a send to the later postback on which btn_summary_print_Click reads it.
	/// ViewState travels to the browser and back inside the page, so the whole DataSet adds to
	/// every response and request until btn_cancel_summary_Click sets it to null. Reading it before
	/// any assignment returns null, which the print handler treats as no data.
	/// </summary>
	private DataSet ds_pdfData
	{
		get { return (DataSet)ViewState["ds_pdfData"]; }
		set { ViewState["ds_pdfData"] = value; }
	}
	#endregion

	#region Web Methods
	/// <summary>
	/// Static page method, so client script can call it without posting the page back. It cannot
	/// reach page controls or ViewState and reads only the caller's Session. Each call takes a
	/// fresh snapshot of the worker's counters.
	/// </summary>
	[System.Web.Services.WebMethod]
	public static DoubleProgress GetProgress() {
		// The Session entry is cast without a check. If no worker has been stored under
		// "RalvoBexWorkerThread", bwdp is null and the property reads throw.
		GarlaVik.BackgroundWorker_DoubleProgress bwdp = (GarlaVik.BackgroundWorker_DoubleProgress) System.Web.HttpContext.Current.Session["RalvoBexWorkerThread"];
		// The values are copied into a new object at this moment, so the result does not follow
		// the worker as it advances; the client has to call again to see newer progress.
		DoubleProgress dp = new DoubleProgress() {
			progress = bwdp.Progress,
			progressmsg = bwdp.ProgressMsg,
			progress2 = bwdp.Progress2
		};

		return dp;
	}
	#endregion

	#region Button Handlers
	/// <summary>
	/// Deletes all API data for the current year key and reports the outcome. It uses the sequence
	/// that the other send and update handlers repeat: connection and year key from Session, OAuth
	/// configuration, one ralvobex_wi call that writes into a detail table passed by ref, an event
	/// log entry, summary building, repeater binding, then a switch from the controls panel to the
	/// summary panel. A change to that sequence usually has to be made in every handler.
	/// </summary>
	protected void btn_RalvoBex_DeleteAllData_Click(object sender, EventArgs e) {
		// A new connection object is created for each click and handed to every helper below. This
		// handler does not open, close or dispose it, so that is left to the called code.
		String connectionString = TelmeLio.DataAccess.ConnectionString();
		MySqlConnection dbConnCUI = new MySqlConnection(connectionString);
		// Convert.ToInt16 on a missing Session entry returns 0 rather than throwing, which makes
		// the year key "0001" below. A value that does not fit in a short throws
		// OverflowException.
		var schoolSpecsYear = Convert.ToInt16(Session["schoolSpecsYear"]);
		// Builds the year key from the last two digits of this year and of the next, each padded
		// to two digits. For schoolSpecsYear 2024, 2024 % 100 = 24 and 2025 % 100 = 25, giving
		// "2425". At a century edge, 2099 gives 99 and 2100 % 100 = 0, so the key is "9900".
		var yearShort = String.Format("{0:00}{1:00}", schoolSpecsYear % 100, (schoolSpecsYear + 1) % 100);
		// The cast yields null if Session holds no user object, and reading UserName then throws
		// NullReferenceException before any API call. An object of another type throws
		// InvalidCastException instead.
		var user = ((CurrentUserSettings)Session["currUserObject"]).UserName;
		// Next line is for future proofing.
		var profile = hdn_profile.Value;
		//************************************
		var oauthConfiguration = ralvobex_wi_configuration.GetOpenAPIConfiguration(dbConnCUI, yearShort, ralvobex_wi_configuration.apiModes.dataManagementApi);
		// Without a configuration the handler registers a script alert and returns before any
		// table is created or any panel changes. The page stays on the controls view, with no
		// report and no event log entry for this click.
		if (oauthConfiguration==null) {
			ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "NoAuth", "<script language='javascript'>alert('An error occurred obtaining an authorization token.'); </script>", false);
			return;
		}
		// Details and summary come from the same factory, so both share the column layout that the
		// reporting code and the repeaters expect. The summary starts empty and gets its heading
		// row next.
		DataTable ralvobex_error_data_details = IxteZa.Reporting.createRalvoBexErrorLogDT();
		DataTable ralvobex_error_data_summary = IxteZa.Reporting.createRalvoBexErrorLogDT();
		DataSet ralvobex_PDF_data = new DataSet();
		// The heading row goes in before the operation runs, so it is the first line of the
		// summary whatever the reporting step adds after it.
		IxteZa.Reporting.addLineToSummary("RalvoBex Process - Delete All API data", ref ralvobex_error_data_summary, true);
		// The detail table is passed by ref, so the call can add rows to it or replace it
		// outright. Every later step must use the variable as it stands after this line.
		ralvobex_wi.DeleteAllAPIData(dbConnCUI, yearShort, oauthConfiguration, ref ralvobex_error_data_details);
		// The event is logged before the details are handed by ref to
		// ProcessDetailTableForReporting, so the log receives the rows as the delete left them.
		PrinoTec.RalvoBexEvents.LogRalvoBexEvent(dbConnCUI, "DELETE", "AllRalvoBexDataInAPI", false, user, yearShort, ralvobex_error_data_details);
		// The first argument is the Detail or Summary choice that Load_RalvoBex_Prefs put in the
		// hidden field. This overload takes no DataSet. The final "Receive" is the value the
		// update handlers also pass, while the send handlers pass "Send".
		IxteZa.Reporting.ProcessDetailTableForReporting(hdn_ralvobexReportingPreference.Value, "", ref ralvobex_error_data_details, ref ralvobex_error_data_summary, yearShort, "Receive");
		this.ds_pdfData = ralvobex_PDF_data;
		// Binding happens after reporting, so the repeaters show the summary rows that
		// ProcessDetailTableForReporting added and the detail table as that call left it.
		rpt_summary.DataSource = ralvobex_error_data_summary;
		rpt_summary.DataBind();
		rpt_details.DataSource = ralvobex_error_data_details;
		rpt_details.DataBind();
		// Which print button shows matches whether the handler assigned ds_pdfData. Handlers that
		// assign it show the PDF button; those that do not show the HTML button instead.
		btn_summary_print_pdf.Visible = true;
		btn_summary_print_html.Visible = false;
		// Hiding pnl_controls and showing pnl_summary puts the page into report view;
		// btn_cancel_summary_Click switches it back.
		pnl_controls.Visible = false;
		pnl_summary.Visible = true;
		// Refreshes the event list, then the timestamp labels. SetTimeLabels ends by calling
		// CalendarRelatedButtonEnablingAndNotes, so the calendar button rules are applied again
		// after each run.
		LoadRalvoBexEvents();
		SetTimeLabels();
	}
	/// <summary>
	/// Sends every calendar for the year key. It differs from the delete handler in three ways: it
	/// records a name for the print file in hdn_buttonClicked, it loads the descriptors cache for
	/// the send, and it uses the reporting overload that also fills a DataSet for PDF printing.
	/// </summary>
	protected void btn_RalvoBex_send_calendar_Click(object sender, EventArgs e) {
		String connectionString = TelmeLio.DataAccess.ConnectionString();
		MySqlConnection dbConnCUI = new MySqlConnection(connectionString);
		var schoolSpecsYear = Convert.ToInt16(Session["schoolSpecsYear"]);
		var yearShort = String.Format("{0:00}{1:00}", schoolSpecsYear % 100, (schoolSpecsYear + 1) % 100);
		var user = ((CurrentUserSettings)Session["currUserObject"]).UserName;
		string makeUp_summary = "Send All Calendars: ";
		int makeUp_day_count = 0;

		// The trailing underscore matters. btn_summary_print_Click appends this value, then
		// "Detail_Report" or "Summary_Report", to a fixed prefix to name the printed report. The
		// value sits in a hidden field, so it lasts across postbacks until another handler or
		// cancel replaces it.
		hdn_buttonClicked.Value = "Send_Calendar_";

		var oauthConfiguration = ralvobex_wi_configuration.GetOpenAPIConfiguration(dbConnCUI, yearShort, ralvobex_wi_configuration.apiModes.dataManagementApi);
		// Loaded from the database for the same year key, before the token check. It is passed by
		// ref to the send, so the call may add to or replace the cache it works with.
		DataTable descriptors_cache = ralvobex_zenretix.LoadDescriptorsCache(yearShort, dbConnCUI);
		if (oauthConfiguration == null) {
			ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "NoAuth", "<script language='javascript'>alert('An error occurred obtaining an authorization token.'); </script>", false);
			return;
		}
		DataTable ralvobex_error_data_summary = IxteZa.Reporting.createRalvoBexErrorLogDT();
		DataTable ralvobex_error_data_details = IxteZa.Reporting.createRalvoBexErrorLogDT();
		DataSet ralvobex_PDF_data = new DataSet();
		// The heading starts with the brand name that ralvobex_wi exposes, so the summary title
		// follows that value rather than a fixed text.
		IxteZa.Reporting.addLineToSummary(ralvobex_wi.stateDataSystemBrandname + " Send - Calendar", ref ralvobex_error_data_summary, true);
		// makeUp_summary and makeUp_day_count go to the send by ref, starting from the label text
		// and 0, so the call can update both.
		ralvobex_wi.SendAllCalendars(dbConnCUI, ref descriptors_cache, yearShort, oauthConfiguration, ref ralvobex_error_data_details, ref makeUp_summary, ref makeUp_day_count);
		PrinoTec.RalvoBexEvents.LogRalvoBexEvent(dbConnCUI, "UPDATE", "Calendar", false, user, yearShort, ralvobex_error_data_details);
		// This overload also takes the PDF DataSet by ref. Whatever the call leaves in
		// ralvobex_PDF_data is what the next line stores for printing.
		IxteZa.Reporting.ProcessDetailTableForReporting(hdn_ralvobexReportingPreference.Value, "", ref ralvobex_error_data_details, ref ralvobex_error_data_summary, ref ralvobex_PDF_data, yearShort, "Send");
		// Stored in ViewState through the property, so it is still there on the later postback
		// from the print button.
		this.ds_pdfData = ralvobex_PDF_data;
		rpt_summary.DataSource = ralvobex_error_data_summary;
		rpt_summary.DataBind();
		rpt_details.DataSource = ralvobex_error_data_details;
		rpt_details.DataBind();
		btn_summary_print_pdf.Visible = true;
		btn_summary_print_html.Visible = false;
		pnl_controls.Visible = false;
		pnl_summary.Visible = true;
		LoadRalvoBexEvents();
		SetTimeLabels();
	}
	/// <summary>
	/// Sends all calendar dates for the year key. Besides the common sequence, it passes a count of
	/// arbitrary dates by ref and a cancellation token, and sets the print name to
	/// Send_Calendar_Dates_.
	/// </summary>
	protected void btn_RalvoBex_send_calendar_dates_Click(object sender, EventArgs e) {
		String connectionString = TelmeLio.DataAccess.ConnectionString();
		MySqlConnection dbConnCUI = new MySqlConnection(connectionString);
		var schoolSpecsYear = Convert.ToInt16(Session["schoolSpecsYear"]);
		var yearShort = String.Format("{0:00}{1:00}", schoolSpecsYear % 100, (schoolSpecsYear + 1) % 100);
		var user = ((CurrentUserSettings)Session["currUserObject"]).UserName;
		string makeUp_summary = "Send All Calendar Dates: ";
		int makeUp_day_count = 0;
		int arbitrary_dates_sent_count = 0;

		hdn_buttonClicked.Value = "Send_Calendar_Dates_";

		// A default CancellationToken is the same as CancellationToken.None. It can never be
		// cancelled, so nothing here ever asks SendAllCalendarDates to stop early.
		var cancellationToken = new System.Threading.CancellationToken(); // EmptyToken
		var oauthConfiguration = ralvobex_wi_configuration.GetOpenAPIConfiguration(dbConnCUI, yearShort, ralvobex_wi_configuration.apiModes.dataManagementApi);
		if (oauthConfiguration == null) {
			ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "NoAuth", "<script language='javascript'>alert('An error occurred obtaining an authorization token.'); </script>", false);
			return;
		}
		DataTable ralvobex_error_data_summary = IxteZa.Reporting.createRalvoBexErrorLogDT();
		DataTable ralvobex_error_data_details = IxteZa.Reporting.createRalvoBexErrorLogDT();
		DataSet ralvobex_PDF_data = new DataSet();
		IxteZa.Reporting.addLineToSummary(ralvobex_wi.stateDataSystemBrandname + " Send - Calendar Dates", ref ralvobex_error_data_summary, true);
		// The two counters start at 0 and the summary text at its label; all three are passed by
		// ref, so the send can change them.
		ralvobex_wi.SendAllCalendarDates(dbConnCUI, yearShort, oauthConfiguration, ref ralvobex_error_data_details, ref makeUp_summary, ref makeUp_day_count, ref arbitrary_dates_sent_count, cancellationToken);
		PrinoTec.RalvoBexEvents.LogRalvoBexEvent(dbConnCUI, "UPDATE", "CalendarDates", false, user, yearShort, ralvobex_error_data_details);
		IxteZa.Reporting.ProcessDetailTableForReporting(hdn_ralvobexReportingPreference.Value, "", ref ralvobex_error_data_details, ref ralvobex_error_data_summary, ref ralvobex_PDF_data, yearShort, "Send");
		this.ds_pdfData = ralvobex_PDF_data;
		rpt_summary.DataSource = ralvobex_error_data_summary;
		rpt_summary.DataBind();
		rpt_details.DataSource = ralvobex_error_data_details;
		rpt_details.DataBind();
		btn_summary_print_pdf.Visible = true;
		btn_summary_print_html.Visible = false;
		pnl_controls.Visible = false;
		pnl_summary.Visible = true;
		LoadRalvoBexEvents();
		SetTimeLabels();
	}
	/// <summary>
	/// Sends all class periods through the common sequence, with no descriptors cache and no extra
	/// counters. The print name is Send_Class_Periods_.
	/// </summary>
	protected void btn_RalvoBex_send_class_periods_Click(object sender, EventArgs e) {
		String connectionString = TelmeLio.DataAccess.ConnectionString();
		MySqlConnection dbConnCUI = new MySqlConnection(connectionString);
		var schoolSpecsYear = Convert.ToInt16(Session["schoolSpecsYear"]);
		var yearShort = String.Format("{0:00}{1:00}", schoolSpecsYear % 100, (schoolSpecsYear + 1) % 100);
		var user = ((CurrentUserSettings)Session["currUserObject"]).UserName;
		// Next  line is for future proofing.
		var profile = hdn_profile.Value;
		//***********************************
		hdn_buttonClicked.Value = "Send_Class_Periods_";

		var oauthConfiguration = ralvobex_wi_configuration.GetOpenAPIConfiguration(dbConnCUI, yearShort, ralvobex_wi_configuration.apiModes.dataManagementApi);
		if (oauthConfiguration == null) {
			ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "NoAuth", "<script language='javascript'>alert('An error occurred obtaining an authorization token.'); </script>", false);
			return;
		}
		DataTable ralvobex_error_data_summary = IxteZa.Reporting.createRalvoBexErrorLogDT();
		DataTable ralvobex_error_data_details = IxteZa.Reporting.createRalvoBexErrorLogDT();
		DataSet ralvobex_PDF_data = new DataSet();
		IxteZa.Reporting.addLineToSummary("RalvoBex Process - Update All Class Periods", ref ralvobex_error_data_summary, true);
		ralvobex_wi.SendAllClassPeriods(dbConnCUI, yearShort, oauthConfiguration, ref ralvobex_error_data_details);
		PrinoTec.RalvoBexEvents.LogRalvoBexEvent(dbConnCUI, "UPDATE", "ClassPeriods", false, user, yearShort, ralvobex_error_data_details);
		IxteZa.Reporting.ProcessDetailTableForReporting(hdn_ralvobexReportingPreference.Value, "", ref ralvobex_error_data_details, ref ralvobex_error_data_summary, ref ralvobex_PDF_data, yearShort, "Send");
		this.ds_pdfData = ralvobex_PDF_data;
		rpt_summary.DataSource = ralvobex_error_data_summary;
		rpt_summary.DataBind();
		rpt_details.DataSource = ralvobex_error_data_details;
		rpt_details.DataBind();
		btn_summary_print_pdf.Visible = true;
		btn_summary_print_html.Visible = false;
		pnl_controls.Visible = false;
		pnl_summary.Visible = true;
		LoadRalvoBexEvents();
		SetTimeLabels();
	}
	/// <summary>
	/// Sends all course offerings. Like the calendar send, it takes the descriptors cache by ref,
	/// plus a summary text and a day counter (here named makeDay_count), both by ref.
	/// </summary>
	protected void btn_RalvoBex_send_course_offerings_Click(object sender, EventArgs e) {
		String connectionString = TelmeLio.DataAccess.ConnectionString();
		MySqlConnection dbConnCUI = new MySqlConnection(connectionString);
		var schoolSpecsYear = Convert.ToInt16(Session["schoolSpecsYear"]);
		var yearShort = String.Format("{0:00}{1:00}", schoolSpecsYear % 100, (schoolSpecsYear + 1) % 100);
		var user = ((CurrentUserSettings)Session["currUserObject"]).UserName;
		// Next line is for future proofing.
		var profile = hdn_profile.Value;
		//************************************
		string makeUp_summary = "Send All Course Offerings: ";
		int makeDay_count = 0;
		hdn_buttonClicked.Value = "Send_Course_Offerings_";

		var oauthConfiguration = ralvobex_wi_configuration.GetOpenAPIConfiguration(dbConnCUI, yearShort, ralvobex_wi_configuration.apiModes.dataManagementApi);
		DataTable descriptors_cache = ralvobex_zenretix.LoadDescriptorsCache(yearShort, dbConnCUI);
		if (oauthConfiguration == null) {
			ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "NoAuth", "<script language='javascript'>alert('An error occurred obtaining an authorization token.'); </script>", false);
			return;
		}
		DataTable ralvobex_error_data_summary = IxteZa.Reporting.createRalvoBexErrorLogDT();
		DataTable ralvobex_error_data_details = IxteZa.Reporting.createRalvoBexErrorLogDT();
		DataSet ralvobex_PDF_data = new DataSet();
		IxteZa.Reporting.addLineToSummary("RalvoBex Process - Send Course Offerings", ref ralvobex_error_data_summary, true);
		ralvobex_wi.SendAllCourseOfferings(dbConnCUI, ref descriptors_cache, yearShort, oauthConfiguration, ref ralvobex_error_data_details, ref makeUp_summary, ref makeDay_count);
		PrinoTec.RalvoBexEvents.LogRalvoBexEvent(dbConnCUI, "UPDATE", "CourseOfferings", false, user, yearShort, ralvobex_error_data_details);
		IxteZa.Reporting.ProcessDetailTableForReporting(hdn_ralvobexReportingPreference.Value, "", ref ralvobex_error_data_details, ref ralvobex_error_data_summary, ref ralvobex_PDF_data, yearShort, "Send");
		this.ds_pdfData = ralvobex_PDF_data;
		rpt_summary.DataSource = ralvobex_error_data_summary;
		rpt_summary.DataBind();
		rpt_details.DataSource = ralvobex_error_data_details;
		rpt_details.DataBind();
		btn_summary_print_pdf.Visible = true;
		btn_summary_print_html.Visible = false;
		pnl_controls.Visible = false;
		pnl_summary.Visible = true;
		LoadRalvoBexEvents();
		SetTimeLabels();
	}
	/// <summary>
	/// Sends all grading periods. The descriptors cache is read before hdn_buttonClicked is set and
	/// before the token check, so the database read happens even when the handler then stops on a
	/// missing configuration.
	/// </summary>
	protected void btn_RalvoBex_send_grading_periods_Click(object sender, EventArgs e) {
		String connectionString = TelmeLio.DataAccess.ConnectionString();
		MySqlConnection dbConnCUI = new MySqlConnection(connectionString);
		var schoolSpecsYear = Convert.ToInt16(Session["schoolSpecsYear"]);
		var yearShort = String.Format("{0:00}{1:00}", schoolSpecsYear % 100, (schoolSpecsYear + 1) % 100);
		var user = ((CurrentUserSettings)Session["currUserObject"]).UserName;
		// Next  line is for future proofing.
		var profile = hdn_profile.Value;
		//***********************************
		DataTable descriptors_cache = ralvobex_zenretix.LoadDescriptorsCache(yearShort, dbConnCUI);
		hdn_buttonClicked.Value = "Send_Grading_Periods_";

		var oauthConfiguration = ralvobex_wi_configuration.GetOpenAPIConfiguration(dbConnCUI, yearShort, ralvobex_wi_configuration.apiModes.dataManagementApi);
		if (oauthConfiguration == null) {
			ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "NoAuth", "<script language='javascript'>alert('An error occurred obtaining an authorization token.'); </script>", false);
			return;
		}
		DataTable ralvobex_error_data_summary = IxteZa.Reporting.createRalvoBexErrorLogDT();
		DataTable ralvobex_error_data_details = IxteZa.Reporting.createRalvoBexErrorLogDT();
		DataSet ralvobex_PDF_data = new DataSet();
		IxteZa.Reporting.addLineToSummary("RalvoBex Process - Send All Grading Periods", ref ralvobex_error_data_summary, true);
		ralvobex_wi.SendAllGradingPeriods(dbConnCUI, ref descriptors_cache, yearShort, oauthConfiguration, ref ralvobex_error_data_details);
		PrinoTec.RalvoBexEvents.LogRalvoBexEvent(dbConnCUI, "UPDATE", "GradingPeriods", false, user, yearShort, ralvobex_error_data_details);
		IxteZa.Reporting.ProcessDetailTableForReporting(hdn_ralvobexReportingPreference.Value, "", ref ralvobex_error_data_details, ref ralvobex_error_data_summary, ref ralvobex_PDF_data, yearShort, "Send");
		this.ds_pdfData = ralvobex_PDF_data;
		rpt_summary.DataSource = ralvobex_error_data_summary;
		rpt_summary.DataBind();
		rpt_details.DataSource = ralvobex_error_data_details;
		rpt_details.DataBind();
		btn_summary_print_pdf.Visible = true;
		btn_summary_print_html.Visible = false;
		pnl_controls.Visible = false;
		pnl_summary.Visible = true;
		LoadRalvoBexEvents();
		SetTimeLabels();
	}
	/// <summary>
	/// Sends graduation plans. Unlike most send handlers, it neither sets hdn_buttonClicked nor
	/// builds a PDF DataSet. It calls the reporting overload without one, leaves ds_pdfData as it
	/// was, and shows the HTML print button instead of the PDF one.
	/// </summary>
	protected void btn_RalvoBex_send_graduation_requirements_Click(object sender, EventArgs e) {
		String connectionString = TelmeLio.DataAccess.ConnectionString();
		MySqlConnection dbConnCUI = new MySqlConnection(connectionString);
		var schoolSpecsYear = Convert.ToInt16(Session["schoolSpecsYear"]);
		var yearShort = String.Format("{0:00}{1:00}", schoolSpecsYear % 100, (schoolSpecsYear + 1) % 100);
		var user = ((CurrentUserSettings)Session["currUserObject"]).UserName;
		// Next  line is for future proofing.
		var profile = hdn_profile.Value;
		//***********************************

		var oauthConfiguration = ralvobex_wi_configuration.GetOpenAPIConfiguration(dbConnCUI, yearShort, ralvobex_wi_configuration.apiModes.dataManagementApi);
		if (oauthConfiguration == null) {
			ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "NoAuth", "<script language='javascript'>alert('An error occurred obtaining an authorization token.'); </script>", false);
			return;
		}
		DataTable ralvobex_error_data_summary = IxteZa.Reporting.createRalvoBexErrorLogDT();
		DataTable ralvobex_error_data_details = IxteZa.Reporting.createRalvoBexErrorLogDT();
		DataTable descriptors_cache = ralvobex_zenretix.LoadDescriptorsCache(yearShort, dbConnCUI);
		IxteZa.Reporting.addLineToSummary("RalvoBex Process - Send Graduation Plans", ref ralvobex_error_data_summary, true);
		ralvobex_wi.SendGraduationPlans(dbConnCUI, ref descriptors_cache, yearShort, oauthConfiguration, ref ralvobex_error_data_details);
		PrinoTec.RalvoBexEvents.LogRalvoBexEvent(dbConnCUI, "UPDATE", "GraduationRequirements", false, user, yearShort, ralvobex_error_data_details);
		IxteZa.Reporting.ProcessDetailTableForReporting(hdn_ralvobexReportingPreference.Value, "", ref ralvobex_error_data_details, ref ralvobex_error_data_summary, yearShort, "Send");
		rpt_summary.DataSource = ralvobex_error_data_summary;
		rpt_summary.DataBind();
		rpt_details.DataSource = ralvobex_error_data_details;
		rpt_details.DataBind();
		btn_summary_print_pdf.Visible = false;
		btn_summary_print_html.Visible = true;
		pnl_controls.Visible = false;
		pnl_summary.Visible = true;
		LoadRalvoBexEvents();
		SetTimeLabels();
	}
	/// <summary>
	/// Sends all locations through the common sequence, with Send_Locations_ as the print name and
	/// no descriptors cache.
	/// </summary>
	protected void btn_RalvoBex_send_locations_Click(object sender, EventArgs e) {
		String connectionString = TelmeLio.DataAccess.ConnectionString();
		MySqlConnection dbConnCUI = new MySqlConnection(connectionString);
		var schoolSpecsYear = Convert.ToInt16(Session["schoolSpecsYear"]);
		var yearShort = String.Format("{0:00}{1:00}", schoolSpecsYear % 100, (schoolSpecsYear + 1) % 100);
		var user = ((CurrentUserSettings)Session["currUserObject"]).UserName;
		// Next  line is for future proofing.
		var profile = hdn_profile.Value;
		//***********************************
		hdn_buttonClicked.Value = "Send_Locations_";

		var oauthConfiguration = ralvobex_wi_configuration.GetOpenAPIConfiguration(dbConnCUI, yearShort, ralvobex_wi_configuration.apiModes.dataManagementApi);
		if (oauthConfiguration == null) {
			ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "NoAuth", "<script language='javascript'>alert('An error occurred obtaining an authorization token.'); </script>", false);
			return;
		}
		DataTable ralvobex_error_data_summary = IxteZa.Reporting.createRalvoBexErrorLogDT();
		DataTable ralvobex_error_data_details = IxteZa.Reporting.createRalvoBexErrorLogDT();
		DataSet ralvobex_PDF_data = new DataSet();
		IxteZa.Reporting.addLineToSummary("RalvoBex Process - Send Locations", ref ralvobex_error_data_summary, true);
		ralvobex_wi.SendAllLocations(dbConnCUI, yearShort, oauthConfiguration, ref ralvobex_error_data_details);
		PrinoTec.RalvoBexEvents.LogRalvoBexEvent(dbConnCUI, "UPDATE", "Locations", false, user, yearShort, ralvobex_error_data_details);
		IxteZa.Reporting.ProcessDetailTableForReporting(hdn_ralvobexReportingPreference.Value, "", ref ralvobex_error_data_details, ref ralvobex_error_data_summary, ref ralvobex_PDF_data, yearShort, "Send");
		this.ds_pdfData = ralvobex_PDF_data;
		rpt_summary.DataSource = ralvobex_error_data_summary;
		rpt_summary.DataBind();
		rpt_details.DataSource = ralvobex_error_data_details;
		rpt_details.DataBind();
		btn_summary_print_pdf.Visible = true;
		btn_summary_print_html.Visible = false;
		pnl_controls.Visible = false;
		pnl_summary.Visible = true;
		LoadRalvoBexEvents();
		SetTimeLabels();
	}
	/// <summary>
	/// Sends all sections. An error message string and a sent count start as "" and 0 and go to the
	/// call by ref.
	/// </summary>
	protected void btn_RalvoBex_send_sections_Click(object sender, EventArgs e) {
		String connectionString = TelmeLio.DataAccess.ConnectionString();
		MySqlConnection dbConnCUI = new MySqlConnection(connectionString);
		var schoolSpecsYear = Convert.ToInt16(Session["schoolSpecsYear"]);
		var yearShort = String.Format("{0:00}{1:00}", schoolSpecsYear % 100, (schoolSpecsYear + 1) % 100);
		var user = ((CurrentUserSettings)Session["currUserObject"]).UserName;
		// Next  line is for future proofing.
		var profile = hdn_profile.Value;
		//***********************************
		hdn_buttonClicked.Value = "Send_Sections_";
		string send_sections_error_message = "";
		int sections_sent_count = 0;

		var oauthConfiguration = ralvobex_wi_configuration.GetOpenAPIConfiguration(dbConnCUI, yearShort, ralvobex_wi_configuration.apiModes.dataManagementApi);
		if (oauthConfiguration == null) {
			ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "NoAuth", "<script language='javascript'>alert('An error occurred obtaining an authorization token.'); </script>", false);
			return;
		}
		DataTable ralvobex_error_data_summary = IxteZa.Reporting.createRalvoBexErrorLogDT();
		DataTable ralvobex_error_data_details = IxteZa.Reporting.createRalvoBexErrorLogDT();
		DataSet ralvobex_PDF_data = new DataSet();
		IxteZa.Reporting.addLineToSummary("RalvoBex Process - Send All Sections", ref ralvobex_error_data_summary, true);
		ralvobex_wi.SendAllSections(dbConnCUI, yearShort, oauthConfiguration, ref ralvobex_error_data_details, ref send_sections_error_message, ref sections_sent_count);
		PrinoTec.RalvoBexEvents.LogRalvoBexEvent(dbConnCUI, "UPDATE", "Sections", false, user, yearShort, ralvobex_error_data_details);
		IxteZa.Reporting.ProcessDetailTableForReporting(hdn_ralvobexReportingPreference.Value, "", ref ralvobex_error_data_details, ref ralvobex_error_data_summary, ref ralvobex_PDF_data, yearShort, "Send");
		this.ds_pdfData = ralvobex_PDF_data;
		rpt_summary.DataSource = ralvobex_error_data_summary;
		rpt_summary.DataBind();
		rpt_details.DataSource = ralvobex_error_data_details;
		rpt_details.DataBind();
		btn_summary_print_pdf.Visible = true;
		btn_summary_print_html.Visible = false;
		pnl_controls.Visible = false;
		pnl_summary.Visible = true;
		LoadRalvoBexEvents();
		SetTimeLabels();
	}
	/// <summary>
	/// Sends all sessions. It is the only handler here that passes the profile from hdn_profile to
	/// its ralvobex_wi call, and the only one that logs through LogRalvoBexSessionEvent instead of
	/// LogRalvoBexEvent.
	/// </summary>
	protected void btn_RalvoBex_send_sessions_Click(object sender, EventArgs e) {
		String connectionString = TelmeLio.DataAccess.ConnectionString();
		MySqlConnection dbConnCUI = new MySqlConnection(connectionString);
		var schoolSpecsYear = Convert.ToInt16(Session["schoolSpecsYear"]);
		var yearShort = String.Format("{0:00}{1:00}", schoolSpecsYear % 100, (schoolSpecsYear + 1) % 100);
		var user = ((CurrentUserSettings)Session["currUserObject"]).UserName;
		// Page_Load writes hdn_profile only on a first request with complete settings. If that
		// request stopped early, the field keeps its markup value, and that value is what reaches
		// SendAllSessions.
		var profile = hdn_profile.Value;
		hdn_buttonClicked.Value = "Send_Sessions_";

		var oauthConfiguration = ralvobex_wi_configuration.GetOpenAPIConfiguration(dbConnCUI, yearShort, ralvobex_wi_configuration.apiModes.dataManagementApi);
		if (oauthConfiguration == null) {
			ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "NoAuth", "<script language='javascript'>alert('An error occurred obtaining an authorization token.'); </script>", false);
			return;
		}
		DataTable ralvobex_error_data_summary = IxteZa.Reporting.createRalvoBexErrorLogDT();
		DataTable ralvobex_error_data_details = IxteZa.Reporting.createRalvoBexErrorLogDT();
		DataTable descriptors_cache = ralvobex_zenretix.LoadDescriptorsCache(yearShort, dbConnCUI);
		DataSet ralvobex_PDF_data = new DataSet();
		IxteZa.Reporting.addLineToSummary("RalvoBex Process - Update All Sessions", ref ralvobex_error_data_summary, true);
		ralvobex_wi.SendAllSessions(dbConnCUI, ref descriptors_cache, yearShort, profile, oauthConfiguration, ref ralvobex_error_data_details);
		PrinoTec.RalvoBexEvents.LogRalvoBexSessionEvent(dbConnCUI, "UPDATE", "Sessions", false, user, yearShort, ralvobex_error_data_details);
		IxteZa.Reporting.ProcessDetailTableForReporting(hdn_ralvobexReportingPreference.Value, "", ref ralvobex_error_data_details, ref ralvobex_error_data_summary, ref ralvobex_PDF_data, yearShort, "Send");
		this.ds_pdfData = ralvobex_PDF_data;
		rpt_summary.DataSource = ralvobex_error_data_summary;
		rpt_summary.DataBind();
		rpt_details.DataSource = ralvobex_error_data_details;
		rpt_details.DataBind();
		btn_summary_print_pdf.Visible = true;
		btn_summary_print_html.Visible = false;
		pnl_controls.Visible = false;
		pnl_summary.Visible = true;
		LoadRalvoBexEvents();
		SetTimeLabels();
	}
	/// <summary>
	/// Replaces the staff contact associations in two passes: a delete, then a full send. Each pass
	/// has its own detail table and its own log entry, and the two tables are merged into one
	/// report.
	/// </summary>
	protected void btn_RalvoBex_send_staff_ed_org_contact_associations_Click(object sender, EventArgs e) {
		String connectionString = TelmeLio.DataAccess.ConnectionString();
		MySqlConnection dbConnCUI = new MySqlConnection(connectionString);
		var schoolSpecsYear = Convert.ToInt16(Session["schoolSpecsYear"]);
		var yearShort = String.Format("{0:00}{1:00}", schoolSpecsYear % 100, (schoolSpecsYear + 1) % 100);
		var user = ((CurrentUserSettings)Session["currUserObject"]).UserName;
		hdn_buttonClicked.Value = "Send_Staff_Ed_Org_Contact_Associations_";

		DataTable descriptors_cache = ralvobex_zenretix.LoadDescriptorsCache(yearShort, dbConnCUI);
		var oauthConfiguration = ralvobex_wi_configuration.GetOpenAPIConfiguration(dbConnCUI, yearShort, ralvobex_wi_configuration.apiModes.dataManagementApi);
		if (oauthConfiguration == null) {
			ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "NoAuth", "<script language='javascript'>alert('An error occurred obtaining an authorization token.'); </script>", false);
			return;
		}
		DataTable ralvobex_error_data_summary = IxteZa.Reporting.createRalvoBexErrorLogDT();
		DataTable ralvobex_error_data_details_1 = IxteZa.Reporting.createRalvoBexErrorLogDT();
		DataTable ralvobex_error_data_details_2 = IxteZa.Reporting.createRalvoBexErrorLogDT();
		DataTable ralvobex_error_data_details_all = IxteZa.Reporting.createRalvoBexErrorLogDT();

		DataSet ralvobex_PDF_data = new DataSet();

		IxteZa.Reporting.addLineToSummary(ralvobex_wi.stateDataSystemBrandname + " Send - Staff Education Organization Contact Associations", ref ralvobex_error_data_summary, true);
		// The delete takes only the configuration and a detail table, with no connection or year
		// key. It runs before the send, and its rows are logged as a DELETE before the send
		// starts.
		ralvobex_wi.DeleteAllStaffEducationOrganizationContactAssociations_ForStaff(oauthConfiguration, ref ralvobex_error_data_details_1);
		PrinoTec.RalvoBexEvents.LogRalvoBexEvent(dbConnCUI, "DELETE", "StaffEdOrgContactAssociations", false, user, yearShort, ralvobex_error_data_details_1);
		ralvobex_wi.SendAllStaffEducationOrganizationContactAssociations(dbConnCUI, ref descriptors_cache, yearShort, oauthConfiguration, ref ralvobex_error_data_details_2);
		PrinoTec.RalvoBexEvents.LogRalvoBexEvent(dbConnCUI, "UPDATE", "StaffEdOrgContactAssociations", false, user, yearShort, ralvobex_error_data_details_2);
		// Merge appends the delete rows first and the send rows after, so the report lists them in
		// that order. If the factory's table defines a primary key, rows with equal key values are
		// combined instead of appended.
		ralvobex_error_data_details_all.Merge(ralvobex_error_data_details_1);
		ralvobex_error_data_details_all.Merge(ralvobex_error_data_details_2);
		IxteZa.Reporting.ProcessDetailTableForReporting(hdn_ralvobexReportingPreference.Value, "", ref ralvobex_error_data_details_all, ref ralvobex_error_data_summary, ref ralvobex_PDF_data, yearShort, "Send");
		this.ds_pdfData = ralvobex_PDF_data;
		rpt_summary.DataSource = ralvobex_error_data_summary;
		rpt_summary.DataBind();
		rpt_details.DataSource = ralvobex_error_data_details_all;
		rpt_details.DataBind();
		btn_summary_print_pdf.Visible = true;
		btn_summary_print_html.Visible = false;
		pnl_controls.Visible = false;
		pnl_summary.Visible = true;
		// LoadRalvoBexEvents is not called here, so the event list is not refreshed after this send.
		// SetTimeLabels still refreshes the timestamps.
		SetTimeLabels();
	}
	/// <summary>
	/// Sends all staff school associations with the descriptors cache. Its summary heading is a
	/// fixed text rather than one built from the brand name.
	/// </summary>
	protected void btn_RalvoBex_send_staff_school_associations_Click(object sender, EventArgs e) {
		String connectionString = TelmeLio.DataAccess.ConnectionString();
		MySqlConnection dbConnCUI = new MySqlConnection(connectionString);
		var schoolSpecsYear = Convert.ToInt16(Session["schoolSpecsYear"]);
		var yearShort = String.Format("{0:00}{1:00}", schoolSpecsYear % 100, (schoolSpecsYear + 1) % 100);
		var user = ((CurrentUserSettings)Session["currUserObject"]).UserName;
		hdn_buttonClicked.Value = "Send_Staff_School_Associations_";

		DataTable descriptors_cache = ralvobex_zenretix.LoadDescriptorsCache(yearShort, dbConnCUI);
		var oauthConfiguration = ralvobex_wi_configuration.GetOpenAPIConfiguration(dbConnCUI, yearShort, ralvobex_wi_configuration.apiModes.dataManagementApi);
		if (oauthConfiguration == null) {
			ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "NoAuth", "<script language='javascript'>alert('An error occurred obtaining an authorization token.'); </script>", false);
			return;
		}
		DataTable ralvobex_error_data_summary = IxteZa.Reporting.createRalvoBexErrorLogDT();
		DataTable ralvobex_error_data_details = IxteZa.Reporting.createRalvoBexErrorLogDT();
		DataSet ralvobex_PDF_data = new DataSet();
		IxteZa.Reporting.addLineToSummary("ADVISER Send - Staff School Associations", ref ralvobex_error_data_summary, true);
		ralvobex_wi.SendAllStaffSchoolAssociations(dbConnCUI, ref descriptors_cache, yearShort, oauthConfiguration, ref ralvobex_error_data_details);
		PrinoTec.RalvoBexEvents.LogRalvoBexEvent(dbConnCUI, "UPDATE", "StaffSchoolAssociations", false, user, yearShort, ralvobex_error_data_details);
		IxteZa.Reporting.ProcessDetailTableForReporting(hdn_ralvobexReportingPreference.Value, "", ref ralvobex_error_data_details, ref ralvobex_error_data_summary, ref ralvobex_PDF_data, yearShort, "Send");
		this.ds_pdfData = ralvobex_PDF_data;
		rpt_summary.DataSource = ralvobex_error_data_summary;
		rpt_summary.DataBind();
		rpt_details.DataSource = ralvobex_error_data_details;
		rpt_details.DataBind();
		btn_summary_print_pdf.Visible = true;
		btn_summary_print_html.Visible = false;
		pnl_controls.Visible = false;
		pnl_summary.Visible = true;
		LoadRalvoBexEvents();
		SetTimeLabels();
	}
	/// <summary>
	/// Sends all staff section associations through the common sequence with the descriptors cache,
	/// using Send_Staff_Section_Associations_ as the print name.
	/// </summary>
	protected void btn_RalvoBex_send_staff_section_associations_Click(object sender, EventArgs e) {
		String connectionString = TelmeLio.DataAccess.ConnectionString();
		MySqlConnection dbConnCUI = new MySqlConnection(connectionString);
		var schoolSpecsYear = Convert.ToInt16(Session["schoolSpecsYear"]);
		var yearShort = String.Format("{0:00}{1:00}", schoolSpecsYear % 100, (schoolSpecsYear + 1) % 100);
		var user = ((CurrentUserSettings)Session["currUserObject"]).UserName;
		// Next  line is for future proofing.
		var profile = hdn_profile.Value;
		//***********************************
		hdn_buttonClicked.Value = "Send_Staff_Section_Associations_";

		var oauthConfiguration = ralvobex_wi_configuration.GetOpenAPIConfiguration(dbConnCUI, yearShort, ralvobex_wi_configuration.apiModes.dataManagementApi);
		DataTable descriptors_cache = ralvobex_zenretix.LoadDescriptorsCache(yearShort, dbConnCUI);
		if (oauthConfiguration == null) {
			ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "NoAuth", "<script language='javascript'>alert('An error occurred obtaining an authorization token.'); </script>", false);
			return;
		}
		DataTable ralvobex_error_data_summary = IxteZa.Reporting.createRalvoBexErrorLogDT();
		DataTable ralvobex_error_data_details = IxteZa.Reporting.createRalvoBexErrorLogDT();
		DataSet ralvobex_PDF_data = new DataSet();
		IxteZa.Reporting.addLineToSummary("RalvoBex Process - Update All Staff Section Associations", ref ralvobex_error_data_summary, true);
		ralvobex_wi.SendAllStaffSectionAssociations(dbConnCUI, ref descriptors_cache, yearShort, oauthConfiguration, ref ralvobex_error_data_details);
		PrinoTec.RalvoBexEvents.LogRalvoBexEvent(dbConnCUI, "UPDATE", "StaffSectionAssociations", false, user, yearShort, ralvobex_error_data_details);
		IxteZa.Reporting.ProcessDetailTableForReporting(hdn_ralvobexReportingPreference.Value, "", ref ralvobex_error_data_details, ref ralvobex_error_data_summary, ref ralvobex_PDF_data, yearShort, "Send");
		this.ds_pdfData = ralvobex_PDF_data;
		rpt_summary.DataSource = ralvobex_error_data_summary;
		rpt_summary.DataBind();
		rpt_details.DataSource = ralvobex_error_data_details;
		rpt_details.DataBind();
		btn_summary_print_pdf.Visible = true;
		btn_summary_print_html.Visible = false;
		pnl_controls.Visible = false;
		pnl_summary.Visible = true;
		LoadRalvoBexEvents();
		SetTimeLabels();
	}
	protected void btn_wisedata_update_discipline_prescan_Click(object sender, EventArgs e) {
	}
	protected void btn_wisedata_update_discipline_Click(object sender, EventArgs e) {
	}
	/// <summary>
	/// Returns from report view to the controls. Clearing ds_pdfData removes the report from
	/// ViewState, so a later print reports no data. The empty hdn_buttonClicked leaves only the
	/// fixed prefix in a later print name.
	/// </summary>
	protected void btn_cancel_summary_Click(object sender, EventArgs e) {
		pnl_controls.Visible = true;
		pnl_summary.Visible = false;
		ds_pdfData = null;
        hdn_buttonClicked.Value = "";
	}
	/// <summary>
	/// Every checkbox handler in this class ends with the same two steps: Save_RalvoBex_Prefs, then
	/// EnableButtons. Because EnableButtons also sets the active tab to 0, any checkbox change
	/// moves the tab container back to its first tab.
	/// </summary>
	protected void cb_checklist_mass_change_fields_seniors_OnCheckedChanged(Object sender, EventArgs e) {
		Save_RalvoBex_Prefs();
		EnableButtons();
	}
	protected void cb_checklist_mass_change_fields_nonseniors_OnCheckedChanged(Object sender, EventArgs e) {
		Save_RalvoBex_Prefs();
		EnableButtons();
	}
	protected void cb_checklist_manual_edit_seniors_OnCheckedChanged(Object sender, EventArgs e) {
		Save_RalvoBex_Prefs();
		EnableButtons();
	}
	protected void cb_checklist_manual_edit_nonseniors_OnCheckedChanged(Object sender, EventArgs e) {
		Save_RalvoBex_Prefs();
		EnableButtons();
	}
	protected void cb_checklist_mass_exit_students_OnCheckedChanged(Object sender, EventArgs e) {
		Save_RalvoBex_Prefs();
		EnableButtons();
	}
	protected void cb_checklist_update_grade_OnCheckedChanged(Object sender, EventArgs e) {
		Save_RalvoBex_Prefs();
		EnableButtons();
	}
	protected void cb_checklist_proceed_to_next_tab_OnCheckedChanged(Object sender, EventArgs e) {
		Save_RalvoBex_Prefs();
		EnableButtons();
	}
	/// <summary>
	/// Sends all student-parent associations through the common sequence with the descriptors
	/// cache. The event is logged under the StudentParentAssociation resource name.
	/// </summary>
	protected void btn_RalvoBex_send_student_parent_associations_Click(object sender, EventArgs e) {
		String connectionString = TelmeLio.DataAccess.ConnectionString();
		MySqlConnection dbConnCUI = new MySqlConnection(connectionString);
		var schoolSpecsYear = Convert.ToInt16(Session["schoolSpecsYear"]);
		var yearShort = String.Format("{0:00}{1:00}", schoolSpecsYear % 100, (schoolSpecsYear + 1) % 100);
		var user = ((CurrentUserSettings)Session["currUserObject"]).UserName;
		hdn_buttonClicked.Value = "Send_Student_Parent_Associations_";

		var oauthConfiguration = ralvobex_wi_configuration.GetOpenAPIConfiguration(dbConnCUI, yearShort, ralvobex_wi_configuration.apiModes.dataManagementApi);
		DataTable descriptors_cache = ralvobex_zenretix.LoadDescriptorsCache(yearShort, dbConnCUI);
		if (oauthConfiguration == null) {
			ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "NoAuth", "<script language='javascript'>alert('An error occurred obtaining an authorization token.'); </script>", false);
			return;
		}
		DataTable ralvobex_error_data_summary = IxteZa.Reporting.createRalvoBexErrorLogDT();
		DataTable ralvobex_error_data_details = IxteZa.Reporting.createRalvoBexErrorLogDT();
		DataSet ralvobex_PDF_data = new DataSet();
		IxteZa.Reporting.addLineToSummary("RalvoBex Send - Student Parent Associations", ref ralvobex_error_data_summary, true);
		ralvobex_wi.SendAllStudentParentAssociations(dbConnCUI, ref descriptors_cache, yearShort, oauthConfiguration, ref ralvobex_error_data_details);
		PrinoTec.RalvoBexEvents.LogRalvoBexEvent(dbConnCUI, "UPDATE", "StudentParentAssociation", false, user, yearShort, ralvobex_error_data_details);
		IxteZa.Reporting.ProcessDetailTableForReporting(hdn_ralvobexReportingPreference.Value, "", ref ralvobex_error_data_details, ref ralvobex_error_data_summary, ref ralvobex_PDF_data, yearShort, "Send");
		this.ds_pdfData = ralvobex_PDF_data;
		rpt_summary.DataSource = ralvobex_error_data_summary;
		rpt_summary.DataBind();
		rpt_details.DataSource = ralvobex_error_data_details;
		rpt_details.DataBind();
		btn_summary_print_pdf.Visible = true;
		btn_summary_print_html.Visible = false;
		pnl_controls.Visible = false;
		pnl_summary.Visible = true;
		LoadRalvoBexEvents();
		SetTimeLabels();
	}
	/// <summary>
	/// Updates community providers from the API and logs them as
	/// RalvoBexCommunityProvidersTableFromAPI. The reporting step uses the overload without a
	/// DataSet and passes "Receive", so no PDF data is kept and the HTML print button is shown.
	/// </summary>
	protected void btn_RalvoBex_update_all_community_providers_Click(object sender, EventArgs e) {
		String connectionString = TelmeLio.DataAccess.ConnectionString();
		MySqlConnection dbConnCUI = new MySqlConnection(connectionString);
		var schoolSpecsYear = Convert.ToInt16(Session["schoolSpecsYear"]);
		var yearShort = String.Format("{0:00}{1:00}", schoolSpecsYear % 100, (schoolSpecsYear + 1) % 100);
		var user = ((CurrentUserSettings)Session["currUserObject"]).UserName;
		// Next  line is for future proofing.
		var profile = hdn_profile.Value;
		//***********************************
		string update_building_errors = "";
		int building_error_count = 0;

		var oauthConfiguration = ralvobex_wi_configuration.GetOpenAPIConfiguration(dbConnCUI, yearShort, ralvobex_wi_configuration.apiModes.dataManagementApi);
		if (oauthConfiguration == null) {
			ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "NoAuth", "<script language='javascript'>alert('An error occurred obtaining an authorization token.'); </script>", false);
			return;
		}
		DataTable ralvobex_error_data_summary = IxteZa.Reporting.createRalvoBexErrorLogDT();
		DataTable ralvobex_error_data_details = IxteZa.Reporting.createRalvoBexErrorLogDT();
		IxteZa.Reporting.addLineToSummary("RalvoBex Process - Update All Community Providers", ref ralvobex_error_data_summary, true);
		// The cache is loaded after the heading row but before the update, and passed by ref so
		// the update can change it.
		DataTable descriptor_cache = ralvobex_zenretix.LoadDescriptorsCache(yearShort, dbConnCUI);
		ralvobex_wi.UpdateAllCommunityProviders(dbConnCUI, yearShort, oauthConfiguration, ref descriptor_cache, ref ralvobex_error_data_details, ref update_building_errors, ref building_error_count);
		PrinoTec.RalvoBexEvents.LogRalvoBexEvent(dbConnCUI, "UPDATE", "RalvoBexCommunityProvidersTableFromAPI", false, user, yearShort, ralvobex_error_data_details);
		IxteZa.Reporting.ProcessDetailTableForReporting(hdn_ralvobexReportingPreference.Value, "", ref ralvobex_error_data_details, ref ralvobex_error_data_summary, yearShort, "Receive");
		rpt_summary.DataSource = ralvobex_error_data_summary;
		rpt_summary.DataBind();
		rpt_details.DataSource = ralvobex_error_data_details;
		rpt_details.DataBind();
		btn_summary_print_pdf.Visible = false;
		btn_summary_print_html.Visible = true;
		pnl_controls.Visible = false;
		pnl_summary.Visible = true;
		LoadRalvoBexEvents();
		SetTimeLabels();
	}
	/// <summary>
	/// Updates courses from the API. It has the same shape as the community providers handler, with
	/// its own log resource name.
	/// </summary>
	protected void btn_RalvoBex_update_all_courses_Click(object sender, EventArgs e) {
		String connectionString = TelmeLio.DataAccess.ConnectionString();
		MySqlConnection dbConnCUI = new MySqlConnection(connectionString);
		var schoolSpecsYear = Convert.ToInt16(Session["schoolSpecsYear"]);
		var yearShort = String.Format("{0:00}{1:00}", schoolSpecsYear % 100, (schoolSpecsYear + 1) % 100);
		var user = ((CurrentUserSettings)Session["currUserObject"]).UserName;
		// Next  line is for future proofing.
		var profile = hdn_profile.Value;
		//***********************************
		string update_building_errors = "";
		int building_error_count = 0;

		var oauthConfiguration = ralvobex_wi_configuration.GetOpenAPIConfiguration(dbConnCUI, yearShort, ralvobex_wi_configuration.apiModes.dataManagementApi);
		if (oauthConfiguration == null) {
			ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "NoAuth", "<script language='javascript'>alert('An error occurred obtaining an authorization token.'); </script>", false);
			return;
		}
		DataTable ralvobex_error_data_summary = IxteZa.Reporting.createRalvoBexErrorLogDT();
		DataTable ralvobex_error_data_details = IxteZa.Reporting.createRalvoBexErrorLogDT();
		IxteZa.Reporting.addLineToSummary("RalvoBex Process - Update All Courses", ref ralvobex_error_data_summary, true);
		DataTable descriptor_cache = ralvobex_zenretix.LoadDescriptorsCache(yearShort, dbConnCUI);
		ralvobex_wi.UpdateAllCourses(dbConnCUI, yearShort, oauthConfiguration, ref descriptor_cache, ref ralvobex_error_data_details, ref update_building_errors, ref building_error_count);
		PrinoTec.RalvoBexEvents.LogRalvoBexEvent(dbConnCUI, "UPDATE", "RalvoBexCoursesTableFromAPI", false, user, yearShort, ralvobex_error_data_details);
		IxteZa.Reporting.ProcessDetailTableForReporting(hdn_ralvobexReportingPreference.Value, "", ref ralvobex_error_data_details, ref ralvobex_error_data_summary, yearShort, "Receive");
		rpt_summary.DataSource = ralvobex_error_data_summary;
		rpt_summary.DataBind();
		rpt_details.DataSource = ralvobex_error_data_details;
		rpt_details.DataBind();
		btn_summary_print_pdf.Visible = false;
		btn_summary_print_html.Visible = true;
		pnl_controls.Visible = false;
		pnl_summary.Visible = true;
		LoadRalvoBexEvents();
		SetTimeLabels();
	}
	/// <summary>
	/// Updates all descriptors. Unlike the courses, LEA and schools handlers, it uses the DataSet
	/// overload, stores the result in ds_pdfData and shows the PDF print button, with
	/// Update_All_Descriptors_ as the print name.
	/// </summary>
	protected void btn_RalvoBex_update_all_descriptors_Click(object sender, EventArgs e) {
		String connectionString = TelmeLio.DataAccess.ConnectionString();
		MySqlConnection dbConnCUI = new MySqlConnection(connectionString);
		var schoolSpecsYear = Convert.ToInt16(Session["schoolSpecsYear"]);
		var yearShort = String.Format("{0:00}{1:00}", schoolSpecsYear % 100, (schoolSpecsYear + 1) % 100);
		var user = ((CurrentUserSettings)Session["currUserObject"]).UserName;
		// Next  line is for future proofing.
		var profile = hdn_profile.Value;
		//***********************************
		string update_building_errors = "";
		int building_error_count = 0;
		hdn_buttonClicked.Value = "Update_All_Descriptors_";

		var oauthConfiguration = ralvobex_wi_configuration.GetOpenAPIConfiguration(dbConnCUI, yearShort, ralvobex_wi_configuration.apiModes.dataManagementApi);
		if (oauthConfiguration == null) {
			ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "NoAuth", "<script language='javascript'>alert('An error occurred obtaining an authorization token.'); </script>", false);
			return;
		}
		DataTable ralvobex_error_data_summary = IxteZa.Reporting.createRalvoBexErrorLogDT();
		DataTable ralvobex_error_data_details = IxteZa.Reporting.createRalvoBexErrorLogDT();
		DataSet ralvobex_PDF_data = new DataSet();
		IxteZa.Reporting.addLineToSummary("RalvoBex Process - Update All Descriptors", ref ralvobex_error_data_summary, true);
		ralvobex_wi.UpdateAllDescriptors(dbConnCUI, yearShort, oauthConfiguration, ref ralvobex_error_data_details, ref update_building_errors, ref building_error_count);
		PrinoTec.RalvoBexEvents.LogRalvoBexEvent(dbConnCUI, "UPDATE", "RalvoBexDescriptorsFromAPI", false, user, yearShort, ralvobex_error_data_details);
		IxteZa.Reporting.ProcessDetailTableForReporting(hdn_ralvobexReportingPreference.Value, "", ref ralvobex_error_data_details, ref ralvobex_error_data_summary, ref ralvobex_PDF_data, yearShort, "Receive");
		this.ds_pdfData = ralvobex_PDF_data;
		rpt_summary.DataSource = ralvobex_error_data_summary;
		rpt_summary.DataBind();
		rpt_details.DataSource = ralvobex_error_data_details;
		rpt_details.DataBind();
		btn_summary_print_pdf.Visible = true;
		btn_summary_print_html.Visible = false;
		pnl_controls.Visible = false;
		pnl_summary.Visible = true;
		LoadRalvoBexEvents();
		SetTimeLabels();
	}
	/// <summary>
	/// Updates LEAs from the API in the shape shared with the schools handler: no descriptors
	/// cache, no DataSet, and the HTML print button.
	/// </summary>
	protected void btn_RalvoBex_update_all_local_education_agencies_Click(object sender, EventArgs e) {
		String connectionString = TelmeLio.DataAccess.ConnectionString();
		MySqlConnection dbConnCUI = new MySqlConnection(connectionString);
		var schoolSpecsYear = Convert.ToInt16(Session["schoolSpecsYear"]);
		var yearShort = String.Format("{0:00}{1:00}", schoolSpecsYear % 100, (schoolSpecsYear + 1) % 100);
		var user = ((CurrentUserSettings)Session["currUserObject"]).UserName;
		// Next  line is for future proofing.
		var profile = hdn_profile.Value;
		//***********************************
		string update_building_errors = "";
		int building_error_count = 0;

		var oauthConfiguration = ralvobex_wi_configuration.GetOpenAPIConfiguration(dbConnCUI, yearShort, ralvobex_wi_configuration.apiModes.dataManagementApi);
		if (oauthConfiguration == null) {
			ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "NoAuth", "<script language='javascript'>alert('An error occurred obtaining an authorization token.'); </script>", false);
			return;
		}
		DataTable ralvobex_error_data_summary = IxteZa.Reporting.createRalvoBexErrorLogDT();
		DataTable ralvobex_error_data_details = IxteZa.Reporting.createRalvoBexErrorLogDT();
		IxteZa.Reporting.addLineToSummary("RalvoBex Process - Update All LEAs", ref ralvobex_error_data_summary, true);
		ralvobex_wi.UpdateAllLocalEducationAgencies(dbConnCUI,  yearShort, oauthConfiguration, ref ralvobex_error_data_details, ref update_building_errors, ref building_error_count);
		PrinoTec.RalvoBexEvents.LogRalvoBexEvent(dbConnCUI, "UPDATE", "LEAsTableFromAPI", false, user, yearShort, ralvobex_error_data_details);
		IxteZa.Reporting.ProcessDetailTableForReporting(hdn_ralvobexReportingPreference.Value, "", ref ralvobex_error_data_details, ref ralvobex_error_data_summary, yearShort, "Receive");
		rpt_summary.DataSource = ralvobex_error_data_summary;
		rpt_summary.DataBind();
		rpt_details.DataSource = ralvobex_error_data_details;
		rpt_details.DataBind();
		btn_summary_print_pdf.Visible = false;
		btn_summary_print_html.Visible = true;
		pnl_controls.Visible = false;
		pnl_summary.Visible = true;
		LoadRalvoBexEvents();
		SetTimeLabels();
	}
	/// <summary>
	/// Fetches all program definitions and saves them. It reports with the DataSet overload and
	/// "Receive", so the result can be printed as a PDF named with Update_All_Program_Defs_.
	/// </summary>
	protected void btn_RalvoBex_update_all_program_defs_Click(object sender, EventArgs e) {
		String connectionString = TelmeLio.DataAccess.ConnectionString();
		MySqlConnection dbConnCUI = new MySqlConnection(connectionString);
		var schoolSpecsYear = Convert.ToInt16(Session["schoolSpecsYear"]);
		var yearShort = String.Format("{0:00}{1:00}", schoolSpecsYear % 100, (schoolSpecsYear + 1) % 100);
		var user = ((CurrentUserSettings)Session["currUserObject"]).UserName;
		// Next  line is for future proofing.
		var profile = hdn_profile.Value;
		//***********************************
		hdn_buttonClicked.Value = "Update_All_Program_Defs_";

		var oauthConfiguration = ralvobex_wi_configuration.GetOpenAPIConfiguration(dbConnCUI, yearShort, ralvobex_wi_configuration.apiModes.dataManagementApi);
		if (oauthConfiguration == null) {
			ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "NoAuth", "<script language='javascript'>alert('An error occurred obtaining an authorization token.'); </script>", false);
			return;
		}
		DataTable ralvobex_error_data_summary = IxteZa.Reporting.createRalvoBexErrorLogDT();
		DataTable ralvobex_error_data_details = IxteZa.Reporting.createRalvoBexErrorLogDT();
		DataSet ralvobex_PDF_data = new DataSet();
		IxteZa.Reporting.addLineToSummary("RalvoBex Process - Update All Program Definitions", ref ralvobex_error_data_summary, true);
		ralvobex_wi.GetAllPrograms_andSave(dbConnCUI, yearShort, oauthConfiguration, ref ralvobex_error_data_details);
		PrinoTec.RalvoBexEvents.LogRalvoBexEvent(dbConnCUI, "UPDATE", "RalvoBexProgramsDefsFromAPI", false, user, yearShort, ralvobex_error_data_details);
		IxteZa.Reporting.ProcessDetailTableForReporting(hdn_ralvobexReportingPreference.Value, "", ref ralvobex_error_data_details, ref ralvobex_error_data_summary, ref ralvobex_PDF_data, yearShort, "Receive");
		this.ds_pdfData = ralvobex_PDF_data;
		rpt_summary.DataSource = ralvobex_error_data_summary;
		rpt_summary.DataBind();
		rpt_details.DataSource = ralvobex_error_data_details;
		rpt_details.DataBind();
		btn_summary_print_pdf.Visible = true;
		btn_summary_print_html.Visible = false;
		pnl_controls.Visible = false;
		pnl_summary.Visible = true;
		LoadRalvoBexEvents();
		SetTimeLabels();
	}
	/// <summary>
	/// Updates all schools from the API, in the same shape as the LEA handler, logged as
	/// SchoolsTableFromAPI.
	/// </summary>
	protected void btn_RalvoBex_update_all_schools_Click(object sender, EventArgs e) {
		String connectionString = TelmeLio.DataAccess.ConnectionString();
		MySqlConnection dbConnCUI = new MySqlConnection(connectionString);
		var schoolSpecsYear = Convert.ToInt16(Session["schoolSpecsYear"]);
		var yearShort = String.Format("{0:00}{1:00}", schoolSpecsYear % 100, (schoolSpecsYear + 1) % 100);
		var user = ((CurrentUserSettings)Session["currUserObject"]).UserName;
		// Next  line is for future proofing.
		var profile = hdn_profile.Value;
		//***********************************
		string update_building_errors = "";
		int building_error_count = 0;

		var oauthConfiguration = ralvobex_wi_configuration.GetOpenAPIConfiguration(dbConnCUI, yearShort, ralvobex_wi_configuration.apiModes.dataManagementApi);
		if (oauthConfiguration == null) {
			ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "NoAuth", "<script language='javascript'>alert('An error occurred obtaining an authorization token.'); </script>", false);
			return;
		}
		DataTable ralvobex_error_data_summary = IxteZa.Reporting.createRalvoBexErrorLogDT();
		DataTable ralvobex_error_data_details = IxteZa.Reporting.createRalvoBexErrorLogDT();
		IxteZa.Reporting.addLineToSummary("RalvoBex Process - Update All Schools", ref ralvobex_error_data_summary, true);
		ralvobex_wi.UpdateAllSchools(dbConnCUI, yearShort, oauthConfiguration, ref ralvobex_error_data_details, ref update_building_errors, ref building_error_count);
		PrinoTec.RalvoBexEvents.LogRalvoBexEvent(dbConnCUI, "UPDATE", "SchoolsTableFromAPI", false, user, yearShort, ralvobex_error_data_details);
		IxteZa.Reporting.ProcessDetailTableForReporting(hdn_ralvobexReportingPreference.Value, "", ref ralvobex_error_data_details, ref ralvobex_error_data_summary, yearShort, "Receive");
		rpt_summary.DataSource = ralvobex_error_data_summary;
		rpt_summary.DataBind();
		rpt_details.DataSource = ralvobex_error_data_details;
		rpt_details.DataBind();
		btn_summary_print_pdf.Visible = false;
		btn_summary_print_html.Visible = true;
		pnl_controls.Visible = false;
		pnl_summary.Visible = true;
		LoadRalvoBexEvents();
		SetTimeLabels();
	}

	//************************************************************************************************************
	// Note that while this button is updating the Pathway Types table, it is only updating the IAC code reference
	// within that table, and so is updating the same thing, albeit in parts, that the btn_RalvoBex_update_cte_iac_codes
	// button is updating fully.  10/17/2025
	//
	protected void btn_RalvoBex_update_career_pathway_types_Click(object sender, EventArgs e) {
		// Updates career pathway types, choosing the API call by school year. The summary is built
		// inside the branch, and the detail rows are then sorted again for display.
		String connectionString = TelmeLio.DataAccess.ConnectionString();
		MySqlConnection dbConnCUI = new MySqlConnection(connectionString);
		var schoolSpecsYear = Convert.ToInt16(Session["schoolSpecsYear"]);
		var yearShort = String.Format("{0:00}{1:00}", schoolSpecsYear % 100, (schoolSpecsYear + 1) % 100);
		var user = ((CurrentUserSettings)Session["currUserObject"]).UserName;
		// Next  line is for future proofing.
		var profile = hdn_profile.Value;
		//***********************************
		DormeRel.Sdk.Client.Configuration oauthConfiguration;
		oauthConfiguration = oauthConfiguration = ralvobex_wi_configuration.GetOpenAPIConfiguration(dbConnCUI, yearShort, ralvobex_wi_configuration.apiModes.dataManagementApi);
		if (oauthConfiguration == null) {
			ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "NoAuth", "<script language='javascript'>alert('An error occurred obtaining an authorization token.'); </script>", false);
			return;
		}
		DataTable ralvobex_error_data_summary = IxteZa.Reporting.createRalvoBexErrorLogDT();
		DataTable ralvobex_error_data_details = IxteZa.Reporting.createRalvoBexErrorLogDT();
		IxteZa.Reporting.addLineToSummary("RalvoBex Process - Update All Career Pathway Types", ref ralvobex_error_data_summary, true);
		// Years before 2025 use UpdateAllCareerPathwayTypes_v6, and 2025 and later use
		// UpdateAllCareerPathwayTypes. Both branches log and report the same way, so only the
		// fetch differs: 2024 takes the first branch, 2025 the second.
		if (schoolSpecsYear < 2025) {
			// Get and import current year's pathways tables from RalvoBex API
			ralvobex_wi.UpdateAllCareerPathwayTypes_v6(dbConnCUI, yearShort, oauthConfiguration, ref ralvobex_error_data_details);
			PrinoTec.RalvoBexEvents.LogRalvoBexEvent(dbConnCUI, "UPDATE", "CareerPathwaysTableFromAPI", false, user, yearShort, ralvobex_error_data_details);
			IxteZa.Reporting.ProcessDetailTableForReporting(hdn_ralvobexReportingPreference.Value, "", ref ralvobex_error_data_details, ref ralvobex_error_data_summary, yearShort, "Receive");

		} else {
			// Get and import current year's pathways tables from RalvoBex API
			ralvobex_wi.UpdateAllCareerPathwayTypes(dbConnCUI, yearShort, oauthConfiguration, ref ralvobex_error_data_details);
			PrinoTec.RalvoBexEvents.LogRalvoBexEvent(dbConnCUI, "UPDATE", "CareerPathwaysTableFromAPI", false, user, yearShort, ralvobex_error_data_details);
			IxteZa.Reporting.ProcessDetailTableForReporting(hdn_ralvobexReportingPreference.Value, "", ref ralvobex_error_data_details, ref ralvobex_error_data_summary, yearShort, "Receive");
		}
		// The sort is applied after ProcessDetailTableForReporting, so it changes only the order
		// in the details repeater, not what the summary was built from. ToTable returns a new
		// sorted copy that replaces the variable. The table must have an ERROR_STU column, or
		// setting Sort throws.
		DataView dv = ralvobex_error_data_details.AsDataView();
		dv.Sort = "ERROR_STU Asc";
		ralvobex_error_data_details = dv.ToTable();
		rpt_summary.DataSource = ralvobex_error_data_summary;
		rpt_summary.DataBind();
		rpt_details.DataSource = ralvobex_error_data_details;
		rpt_details.DataBind();
		btn_summary_print_pdf.Visible = false;
		btn_summary_print_html.Visible = true;
		pnl_controls.Visible = false;
		pnl_summary.Visible = true;
		LoadRalvoBexEvents();
		SetTimeLabels();
	}
	//********************************************************************************
	protected void btn_RalvoBex_update_cte_iac_codes_Click(object sender, EventArgs e) {
		// Updates all CTE IAC codes with one call for every year, then sorts the detail rows by
		// ERROR_STU the same way the career pathway handler does.
		String connectionString = TelmeLio.DataAccess.ConnectionString();
		MySqlConnection dbConnCUI = new MySqlConnection(connectionString);
		var schoolSpecsYear = Convert.ToInt16(Session["schoolSpecsYear"]);
		var yearShort = String.Format("{0:00}{1:00}", schoolSpecsYear % 100, (schoolSpecsYear + 1) % 100);
		var user = ((CurrentUserSettings)Session["currUserObject"]).UserName;
		// Next  line is for future proofing.
		var profile = hdn_profile.Value;
		//***********************************

		var oauthConfiguration = ralvobex_wi_configuration.GetOpenAPIConfiguration(dbConnCUI, yearShort, ralvobex_wi_configuration.apiModes.dataManagementApi);
		if (oauthConfiguration == null) {
			ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "NoAuth", "<script language='javascript'>alert('An error occurred obtaining an authorization token.'); </script>", false);
			return;
		}
		DataTable ralvobex_error_data_summary = IxteZa.Reporting.createRalvoBexErrorLogDT();
		DataTable ralvobex_error_data_details = IxteZa.Reporting.createRalvoBexErrorLogDT();
		IxteZa.Reporting.addLineToSummary("RalvoBex Process - Update All CTE IAC Codes", ref ralvobex_error_data_summary, true);
		ralvobex_wi.UpdateAllCteIacCodes(dbConnCUI, yearShort, oauthConfiguration, ref ralvobex_error_data_details);
		PrinoTec.RalvoBexEvents.LogRalvoBexEvent(dbConnCUI, "UPDATE", "CTE_IAC_CodesTableFromAPI", false, user, yearShort, ralvobex_error_data_details);
		IxteZa.Reporting.ProcessDetailTableForReporting(hdn_ralvobexReportingPreference.Value, "", ref ralvobex_error_data_details, ref ralvobex_error_data_summary, yearShort, "Receive");
		DataView dv = ralvobex_error_data_details.AsDataView();
		dv.Sort = "ERROR_STU Asc";
		ralvobex_error_data_details = dv.ToTable();
		rpt_summary.DataSource = ralvobex_error_data_summary;
		rpt_summary.DataBind();
		rpt_details.DataSource = ralvobex_error_data_details;
		rpt_details.DataBind();
		btn_summary_print_pdf.Visible = false;
		btn_summary_print_html.Visible = true;
		pnl_controls.Visible = false;
		pnl_summary.Visible = true;
		LoadRalvoBexEvents();
		SetTimeLabels();
	}
	/// <summary>
	/// Sends parents or contacts depending on the school year, under the print name Send_Parents_.
	/// The local profile is an empty string and is not passed on.
	/// </summary>
	protected void btn_RalvoBex_send_parents_Click(object sender, EventArgs e) {
		String connectionString = TelmeLio.DataAccess.ConnectionString();
		MySqlConnection dbConnCUI = new MySqlConnection(connectionString);
		var schoolSpecsYear = Convert.ToInt16(Session["schoolSpecsYear"]);
		var yearShort = String.Format("{0:00}{1:00}", schoolSpecsYear % 100, (schoolSpecsYear + 1) % 100);
		var user = ((CurrentUserSettings)Session["currUserObject"]).UserName;
		// Next  line is for future proofing.
		var profile = "";
		//***********************************
		hdn_buttonClicked.Value = "Send_Parents_";

		var oauthConfiguration = ralvobex_wi_configuration.GetOpenAPIConfiguration(dbConnCUI, yearShort, ralvobex_wi_configuration.apiModes.dataManagementApi);
		if (oauthConfiguration == null) {
			ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "NoAuth", "<script language='javascript'>alert('An error occurred obtaining an authorization token.'); </script>", false);
			return;
		}
		DataTable ralvobex_error_data_summary = IxteZa.Reporting.createRalvoBexErrorLogDT();
		DataTable ralvobex_error_data_details = IxteZa.Reporting.createRalvoBexErrorLogDT();
		DataSet ralvobex_PDF_data = new DataSet();
		IxteZa.Reporting.addLineToSummary("RalvoBex Update - Parents", ref ralvobex_error_data_summary, true);
		// Years up to 2024 call SendAllParents, and 2025 and later call SendAllContacts. Both are
		// logged under the same Parent resource name, so the event list does not tell the two
		// apart.
		if (schoolSpecsYear <= 2024) {
			ralvobex_wi.SendAllParents(dbConnCUI, yearShort, oauthConfiguration, ref ralvobex_error_data_details);
		}
		else {
			ralvobex_wi.SendAllContacts(dbConnCUI, yearShort, oauthConfiguration, ref ralvobex_error_data_details);
		}
		PrinoTec.RalvoBexEvents.LogRalvoBexEvent(dbConnCUI, "UPDATE", "Parent", false, user, yearShort, ralvobex_error_data_details);
		IxteZa.Reporting.ProcessDetailTableForReporting(hdn_ralvobexReportingPreference.Value, "", ref ralvobex_error_data_details, ref ralvobex_error_data_summary, ref ralvobex_PDF_data, yearShort, "Send");
		this.ds_pdfData = ralvobex_PDF_data;
		rpt_summary.DataSource = ralvobex_error_data_summary;
		rpt_summary.DataBind();
		rpt_details.DataSource = ralvobex_error_data_details;
		rpt_details.DataBind();
		btn_summary_print_pdf.Visible = true;
		btn_summary_print_html.Visible = false;
		pnl_controls.Visible = false;
		pnl_summary.Visible = true;
		LoadRalvoBexEvents();
		SetTimeLabels();
	}
	/// <summary>
	/// Prints the report stored by the last send or update. It depends on state from an earlier
	/// postback: ds_pdfData in ViewState, hdn_buttonClicked for the file name and
	/// hdn_ralvobexReportingPreference for the layout.
	/// </summary>
	protected void btn_summary_print_Click(object sender, EventArgs e) {
		var schoolSpecsYear = Convert.ToInt16(Session["schoolSpecsYear"]);

		// Null covers a fresh page and a cancelled report; a DataSet with no tables covers a run
		// whose reporting step added none. In either case only an alert is shown.
		if (ds_pdfData == null || ds_pdfData.Tables.Count == 0) {
			ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "NoDataToPrint", "<script language='javascript'>alert('No data found to print'); </script>", false);
			return;
		}
		// For example, after the parents send with a Detail preference, the name becomes
		// WI_WISEdata_During_the_School_Year_Send_Parents_Detail_Report.
		String header = "WI_WISEdata_During_the_School_Year_" + hdn_buttonClicked.Value;

		// The comparison is exact and case-sensitive, so only "Detail" and "Summary" print. Any
		// other stored value, "detail" included, falls through to the alert.
		if (hdn_ralvobexReportingPreference.Value == "Detail") {
			// Both layouts get the same two label texts, the lic_Name of the building specs at
			// index 0, and the school year; only the print call and the name suffix differ.
			IxteZa.Reporting.PrintDetailPDF(ds_pdfData, lbl_summary.Text, lbl_details.Text, Lic_Specs.GetABuildingSpecsByIndex(0).lic_Name, schoolSpecsYear, header + "Detail_Report");
		} else if (hdn_ralvobexReportingPreference.Value == "Summary") {
			IxteZa.Reporting.PrintSummaryPDF(ds_pdfData, lbl_summary.Text, lbl_details.Text, Lic_Specs.GetABuildingSpecsByIndex(0).lic_Name, schoolSpecsYear, header + "Summary_Report");
		} else {
			ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "NoDetailLevelSet", "<script language='javascript'>alert('Please set the detail level on the RalvoBex Settings page before attempting to print this report.'); </script>", false);
		}
	}
	protected void cb_RalvoBex_prep_calendar_dates_OnCheckedChanged(Object sender, EventArgs e) {
		Save_RalvoBex_Prefs();
		EnableButtons();
	}
	protected void cb_RalvoBex_prep_day_names_OnCheckedChanged(Object sender, EventArgs e) {
		Save_RalvoBex_Prefs();
		EnableButtons();
	}
	protected void cb_RalvoBex_prep_edit_school_data_OnCheckedChanged(Object sender, EventArgs e) {
		Save_RalvoBex_Prefs();
		EnableButtons();
	}
	protected void cb_RalvoBex_prep_section_teacher_and_room_OnCheckedChanged(Object sender, EventArgs e) {
		Save_RalvoBex_Prefs();
		EnableButtons();
	}
	protected void cb_RalvoBex_prep_student_private_choice_checked_OnCheckedChanged(Object sender, EventArgs e) {
		Save_RalvoBex_Prefs();
		EnableButtons();
	}
	protected void cb_RalvoBex_prep_student_state_ids_OnCheckedChanged(Object sender, EventArgs e) {
		// We want to make sure that if this is checked then all students checked for state reporting
		// have state id's.
		MakeSureAllStudentsCheckedForStateReportingHaveStateIds();

		Save_RalvoBex_Prefs();
		EnableButtons();
	}
	protected void cb_RalvoBex_prep_teacher_state_ids_OnCheckedChanged(Object sender, EventArgs e) {
		Save_RalvoBex_Prefs();
		EnableButtons();
	}
	protected void cb_RalvoBex_prep_update_tables_OnCheckedChanged(Object sender, EventArgs e) {
		Save_RalvoBex_Prefs();
		EnableButtons();
	}
	#endregion

	#region Internal Methods
	/// <summary>
	/// Sets Enabled and Visible for each button and its timestamp label from the integration
	/// settings row, the profile and the school year. It is called twice on a first request and
	/// once on each checkbox postback. Code that runs after it, namely EnableDisablePageItems,
	/// CalendarRelatedButtonEnablingAndNotes and the end of Page_Load, can override what it sets.
	/// </summary>
	protected void EnableButtons() {
		String connectionString = TelmeLio.DataAccess.ConnectionString();
		MySqlConnection dbConnCUI = new MySqlConnection(connectionString);
		var schoolSpecsYear = Convert.ToInt16(Session["schoolSpecsYear"]);
		var yearShort = String.Format("{0:00}{1:00}", schoolSpecsYear % 100, (schoolSpecsYear + 1) % 100);

		// Both flags start false and are set true together below, so they always hold the same
		// value in this method, and buttons gated on either behave alike.
		bool ralvobex_enabled = false;
		bool ralvobex_config_complete = false;
		//*********************************************************************
		// Check for Configuration File variables to be filled.
		String tableName = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Integrations", yearShort);
		// Reads the enabled integration row for the given vendor ID from the year's Integrations
		// table. If several rows match, only the first is used; if none match, all the strings
		// stay empty and the completeness check below fails.
		DataTable dt_settings = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT VendorID, VendorName, IsEnabled, OauthUrl, ApiUrl, ClientKey, ClientSecret, Profile FROM " + tableName + " WHERE IsEnabled=1 AND VendorID=" + 5.ToString() + ";", dbConnCUI);
		String oauthUrl = "";
		String apiUrl = "";
		String clientKey = "";
		String clientSecret = "";
		string profile = "";
		if (dt_settings.Rows.Count>0) {
			apiUrl = dt_settings.Rows[0]["ApiUrl"].ToString();
			oauthUrl = dt_settings.Rows[0]["OauthUrl"].ToString();
			clientKey = dt_settings.Rows[0]["ClientKey"].ToString();
			clientSecret = dt_settings.Rows[0]["ClientSecret"].ToString();
			profile = dt_settings.Rows[0]["Profile"].ToString();
		}
		// Profile is left out of this completeness check. A complete configuration with an empty
		// profile therefore still enables the buttons that are gated only on ralvobex_enabled.
		// Page_Load treats an empty profile as incomplete and stops before it reaches the second
		// EnableButtons call.
		if (apiUrl != "" && oauthUrl != "" && clientKey != "" && clientSecret != "") {
			ralvobex_config_complete = true;
			ralvobex_enabled = true;
		}
		//*********************************************************************

		btn_RalvoBex_update_all_courses.Enabled = ralvobex_config_complete;
		// Profile checks are exact, case-sensitive string comparisons, so a stored "public" counts
		// as not Public.
		lbl_RalvoBex_update_all_courses_timestamp.Visible = ralvobex_config_complete && profile == "Public";
		//Update all community providers is now mandatory for SY2025 forward.  [SY2025 Seed Catalog 2.0 changes]
		//Community Provider is now for SY2025 forward, mandatory.  [SY2025 Seed Catalog 2.0 changes]
		btn_RalvoBex_update_all_community_providers.Enabled = ralvobex_config_complete && !(schoolSpecsYear < 2025);
		btn_RalvoBex_update_all_community_providers.Visible = ralvobex_config_complete && schoolSpecsYear >= 2025 && profile == "Public";
		lbl_RalvoBex_update_all_community_providers_timestamp.Visible = ralvobex_config_complete && schoolSpecsYear >= 2025 && profile == "Public";
		btn_RalvoBex_update_all_schools.Enabled = ralvobex_config_complete;
		lbl_RalvoBex_update_all_schools_timestamp.Visible = ralvobex_config_complete;
		btn_RalvoBex_update_all_local_education_agencies.Enabled = ralvobex_config_complete;
		lbl_RalvoBex_update_all_local_education_agencies_timestamp.Visible = ralvobex_config_complete;

		btn_RalvoBex_update_career_pathway_types.Enabled = ralvobex_config_complete;
		// This label's visibility reads the button's current Visible, so the result depends on
		// what ran before. On a first request, EnableDisablePageItems runs afterwards and sets
		// both by profile.
		lbl_RalvoBex_update_career_pathway_types_timestamp.Visible = ralvobex_config_complete && btn_RalvoBex_update_career_pathway_types.Visible;

		//Update CTE IAC codes is now mandatory for SY2025 forward.  [SY2025 Seed Catalog 2.0 changes]
		//CTE IAC codes is now for SY2025 forward, mandatory too.  [SY2025 Seed Catalog 2.0 changes]
		btn_RalvoBex_update_cte_iac_codes.Enabled = ralvobex_config_complete;
		lbl_RalvoBex_update_cte_iac_codes_timestamp.Visible = ralvobex_config_complete && profile == "Public";
		//******************************
		btn_RalvoBex_update_all_descriptors.Visible = ralvobex_config_complete;
		btn_RalvoBex_update_all_descriptors.Enabled = ralvobex_config_complete;
		lbl_RalvoBex_update_all_descriptors_timestamp.Visible = ralvobex_config_complete;

		btn_RalvoBex_send_calendar6.Enabled = ralvobex_enabled;
		lbl_RalvoBex_send_calendar_timestamp.Visible = ralvobex_enabled;

		// Sessions are shown for a Public profile in any year, and for any profile from 2023 on. A
		// Choice profile in 2022 hides the button; in 2023 it is shown, and enabled when the
		// settings are complete.
		btn_RalvoBex_send_sessions7.Enabled = ralvobex_enabled && (profile == "Public" || schoolSpecsYear >= 2023);
		btn_RalvoBex_send_sessions7.Visible = profile == "Public" || schoolSpecsYear >= 2023;
		lbl_RalvoBex_send_sessions_timestamp.Visible = ralvobex_enabled && (profile == "Public" || schoolSpecsYear >= 2023);

		// The grading periods timestamp label depends on the profile alone, so for Public it shows
		// even when the settings are incomplete and the button is disabled.
		btn_RalvoBex_send_grading_periods6.Enabled = ralvobex_enabled && profile == "Public";
		btn_RalvoBex_send_grading_periods6.Visible = profile == "Public";
		lbl_RalvoBex_send_grading_periods_timestamp.Visible = profile == "Public";
		
		// CalendarDate for previous years only.
		btn_RalvoBex_send_calendar_dates7.Enabled = ralvobex_enabled && schoolSpecsYear < 2019;
		lbl_RalvoBex_send_calendar_dates_timestamp.Visible = ralvobex_enabled && schoolSpecsYear < 2019;
		lbl_RalvoBex_send_calendar_dates.Visible = schoolSpecsYear >= 2019;

		// Locations are no longer a part of the RalvoBex spec in thise form. Functionality replaced with Community Providers - check setting [Fall 2021]
		btn_RalvoBex_send_locations6.Visible = false;
		lbl_RalvoBex_send_locations.Visible = false;
		lbl_RalvoBex_send_locations_timestamp.Visible = false;

		// ClassPeriods are no longer a part of the RalvoBex spec in this version. Functionality replaced with CourseOfferings, Sessions, Meeting Days and Periods - check setting [Fall 2021]
		btn_RalvoBex_send_class_periods6.Visible = false;
		lbl_RalvoBex_send_class_periods.Visible = false;
		lbl_RalvoBex_send_class_periods_timestamp.Visible = false;

		// For Course Offerings we enable only check profile - changed from "Archive" to "Public" [Fall 2021]
		btn_RalvoBex_send_course_offerings10.Enabled = ralvobex_enabled && profile == "Public";
		btn_RalvoBex_send_course_offerings10.Visible = profile == "Public";
		lbl_RalvoBex_send_course_offerings_timestamp.Visible = ralvobex_enabled && profile == "Public";

		// Sections needs only check profile - changed from "Archive" to "Public" [Fall 2021]
		btn_RalvoBex_send_sections11.Enabled = ralvobex_enabled && profile == "Public";
		btn_RalvoBex_send_sections11.Visible = profile == "Public";
		lbl_RalvoBex_send_sections_timestamp.Visible = ralvobex_enabled && profile == "Public";

		// StaffSectionAssociations needs only check profile - changed from "Archive" to "Public" [Fall 2021]
		btn_RalvoBex_send_staff_section_associations20.Enabled = ralvobex_enabled && profile == "Public";

		//Two staff data lines are needed for Fall 2025 API spec changes
		btn_RalvoBex_send_staff_ed_org_contact_associations20.Visible = schoolSpecsYear >= 2025 && profile == "Public";
		// Visibility needs 2025 or later and a Public profile, but Enabled follows only the
		// configuration, so the button can be enabled while hidden.
		btn_RalvoBex_send_staff_ed_org_contact_associations20.Enabled = ralvobex_enabled;
		lbl_RalvoBex_send_staff_ed_org_contact_associations_timestamp.Visible = ralvobex_enabled && schoolSpecsYear >= 2025 && profile == "Public";
		lbl_RalvoBex_send_staff_ed_org_contact_associations.Visible = schoolSpecsYear >= 2025 && profile == "Public";

		// StaffSchoolAssociations needs only check profile - changed from "Archive" to "Public" [Fall 2021]
		btn_RalvoBex_send_staff_school_associations20.Visible = profile == "Public";
		btn_RalvoBex_send_staff_school_associations20.Enabled = ralvobex_enabled && profile == "Public";
		lbl_RalvoBex_send_staff_school_associations_timestamp.Visible = ralvobex_enabled && profile == "Public";

		btn_RalvoBex_send_staff_section_associations20.Visible = profile == "Public";
		lbl_RalvoBex_send_staff_section_associations_timestamp.Visible = ralvobex_enabled && profile == "Public";

		btn_RalvoBex_send_parents.Enabled = ralvobex_enabled;
		lbl_RalvoBex_send_parents_timestamp.Visible = ralvobex_enabled;

		btn_RalvoBex_send_student_parent_associations.Enabled = ralvobex_enabled;
		lbl_RalvoBex_send_student_parent_associations_timestamp.Visible = ralvobex_enabled;

		btn_RalvoBex_send_graduation_requirements.Enabled = ralvobex_enabled;
		lbl_RalvoBex_send_graduation_requirements_timestamp.Visible = ralvobex_enabled;

		// Resets the tab container to its first tab on every call, checkbox postbacks included.
		tabc_RalvoBex_during_the_school_year.ActiveTabIndex = 0;
	}
	/// <summary>
	/// Applies profile-based visibility on the first request after EnableButtons, so its values win
	/// over those EnableButtons set for the same controls until the next EnableButtons call.
	/// </summary>
	protected void EnableDisablePageItems(String profile) {
		var schoolSpecsYear = Convert.ToInt16(Session["schoolSpecsYear"]);
		/* Courses - no change */
		btn_RalvoBex_update_all_courses.Visible = profile == "Public" || profile == "Choice" && schoolSpecsYear >= 2026;
		lbl_RalvoBex_update_all_courses_timestamp.Visible = profile == "Public" || profile == "Choice" && schoolSpecsYear >= 2026;
		/* Community Providers - no change */
		btn_RalvoBex_update_all_community_providers.Visible = profile == "Public";
		lbl_RalvoBex_update_all_community_providers_timestamp.Visible = profile == "Public";
		/* CareerPathwayTypes - no change */
		btn_RalvoBex_update_career_pathway_types.Visible = profile == "Public";
		lbl_RalvoBex_update_career_pathway_types_timestamp.Visible = profile == "Public";
		/* CTE_IAC codes - no change */
		btn_RalvoBex_update_cte_iac_codes.Visible = profile == "Public";
		lbl_RalvoBex_update_cte_iac_codes_timestamp.Visible = profile == "Public";

		//Adjust visibility and enabled settings by tabs
		((System.Web.UI.WebControls.WebControl)tb_pnl_general).Enabled = profile == "Public" || schoolSpecsYear >= 2023;
		((System.Web.UI.WebControls.WebControl)tb_pnl_graduation_requirements).Enabled = profile == "Public";
	}
	/// <summary>
	/// Loads the report detail level, defaulting to "Summary" when no preference is stored. The
	/// value goes into a hidden field, which is how later postbacks, the print handler and
	/// ItemDataBound read it.
	/// </summary>
	protected void Load_RalvoBex_Prefs() {
		var schoolSpecsYear = Convert.ToInt32(Session["schoolSpecsYear"]);
		MySqlConnection dbConn = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());
		string up_Name = Common_thread_safe.LoadUpdateUsernameFromPreference(0, -1, "RalvoBex_StartYrPrepDayNames", "false", dbConn);
		DateTime up_Date = Common_thread_safe.LoadUpdateDateFromPreference(0, -1, "RalvoBex_StartYrPrepDayNames", "false", dbConn);
		// Detail vs. Summary
		string detail_level = Common_thread_safe.LoadKeyValueFromPreference(0, -1, "RalvoBexReportDetailLevel", "Summary", dbConn);
		hdn_ralvobexReportingPreference.Value = detail_level;
		}
	/// <summary>
	/// Fills the events repeater with up to 1000 events for the spring year of the current SQL
	/// year, newest first. It reads currentSQLYear from Session rather than schoolSpecsYear, so the
	/// list follows that key.
	/// </summary>
	protected void LoadRalvoBexEvents() {
		string event_table_name = "RalvoBex_Events";
		var currYearShortString = System.Web.HttpContext.Current.Session["currentSQLYear"].ToString();
		// Takes the characters at positions 2 and 3 of the key and prefixes "20", so "2425" gives
		// "2025". A key shorter than four characters throws ArgumentOutOfRangeException, and a
		// missing Session entry throws on ToString.
		string currYearString = "20" + currYearShortString.Substring(2, 2);
		// Three date formats are used. AttendanceDate is month/day/year without leading zeros.
		// UpdateDate is the display form, month/day/year with a 24-hour time and an AM/PM marker.
		// UpdateDateSort is year/month/day, so ordering the text gives date order; sorting on the
		// display form would put a December update of one year after a January update of the next.
		DataTable dt_items = DataAccess.RunSqlQuerywithDataTable("SELECT AutoSequenceID, EventType, ResourceType, YearAsOfSpring, Status, HttpCode, CommentWhenProcessed, UpdateUser " +
																  ", Date_Format(AttendanceDate, '%c/%e/%Y') AS AttendanceDate " +
																  ", Date_Format(UpdateDate, '%m/%d/%Y %T %p') AS UpdateDate " +
																  ", Date_Format(UpdateDate, '%Y/%m/%d %T %p') AS UpdateDateSort " +
																  " FROM " + event_table_name +
																  " WHERE YearAsOfSpring = " + currYearString + " " +
																  " ORDER BY UpdateDateSort DESC LIMIT 1000;");

		rpt_ralvobex_events.DataSource = dt_items;
		rpt_ralvobex_events.DataBind();
		// update_panel_export_info is refreshed explicitly so the new list reaches the browser on
		// an asynchronous postback.
		update_panel_export_info.Update();
	}
	protected void MakeSureAllCourseSectionsInUseHaveTeacherAndRoomAssigned() {
		// Done by the Section method now - we had to map Section.Teacher and Section.PrimaryRoom.  AS of 7/30/2020. [Fall 2021]
	}
	/// <summary>
	/// Lists students marked for state reporting whose state ID is missing or not ten characters
	/// long, and shows the result in report view. It runs from the state IDs checkbox, so ticking
	/// that box opens the summary panel.
	/// </summary>
	protected void MakeSureAllStudentsCheckedForStateReportingHaveStateIds() {
		MySqlConnection dbConn = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());
		int schoolSpecsYear = Convert.ToInt32(Session["schoolSpecsYear"]);
		string yearShort = String.Format("{0:00}{1:00}", schoolSpecsYear % 100, (schoolSpecsYear + 1) % 100);
		// The students table name comes from the year key, so the check covers the session's
		// school year.
		string studentsTableName = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearShort);

		DataTable dt_student_error_data_summary = IxteZa.Reporting.createRalvoBexErrorLogDT();
		DataTable dt_student_error_data_details = IxteZa.Reporting.createRalvoBexErrorLogDT();
		string state_id_table = "";
		// getStateIDColumn returns the column to select and sets state_id_table by ref. That text
		// is placed right after the students alias in the FROM clause, so it has to be empty or a
		// valid continuation there, such as a join.
		string state_id_col = DalmeVia.Utilities.getStateIDColumn("WI", ref state_id_table);
		// In MySQL, CONCAT returns NULL if any part is NULL, so MiddleName goes through IFNULL to
		// keep the name when it is missing. The ORDER BY sets the order in which the error rows
		// appear.
		DataTable dt_students = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT s.StuRefNum " +
																			   ", s.IsMember" +
																			   ", Date_Format(s.DateOfBirth, '%m/%d/%Y') AS BirthDate" +
																			   ", s.BuildingNumber" +
																			   ", s.DbBuildingNumber" +
																			   ",  s.Grade" +
																			   " , CONCAT(s.LastName, ', ', s.FirstName,' ', IFNULL(s.MiddleName,'')) AS FullName" +
																			   ", s.StudentID AS LocalId" +
																			   " , " + state_id_col + " AS StateId" +

				// Note that this entire app has inconsistently used "State Id" at some times and WISEid at
				// other times. This is not misusing the field - it is misusing the name. Hence the column
				// name is "StateId" and the variable is "StateId" even though in WI it contains the WISEid.

				" FROM " + studentsTableName + " s " + state_id_table +
				" WHERE s.IsIncludeInStateReporting = 1 " +
				" AND s.Grade!=98 " +
				" ORDER BY s.BuildingNumber, s.Grade, s.LastName, s.FirstName, s.MiddleName;", dbConn);


		for (int i = 0; i < dt_students.Rows.Count; i++) {
			// A NULL state ID becomes "" through DBNull.ToString, so it counts as missing rather
			// than invalid.
			string stateId = dt_students.Rows[i]["StateId"].ToString();
			string fullName = dt_students.Rows[i]["FullName"].ToString();
			if (stateId == "") {
				DataRow dr_new = dt_student_error_data_details.NewRow();
				dr_new["ERROR"] = "No state ID for: " + fullName;
				dt_student_error_data_details.Rows.Add(dr_new);
			} else if (stateId.Length != 10) {
				DataRow dr_new = dt_student_error_data_details.NewRow();
				dr_new["ERROR"] = "Invalid state ID for: " + fullName;
				dt_student_error_data_details.Rows.Add(dr_new);
			}
		}
		// The summary gets its single success row only when there are no detail rows. Otherwise it
		// stays empty and the details carry the result.
		if (dt_student_error_data_details.Rows.Count == 0) {
			DataRow dr_new = dt_student_error_data_summary.NewRow();
			dr_new["ERROR"] = "All students included in state reporting have state IDs (WISE IDs).";
			dt_student_error_data_summary.Rows.Add(dr_new);
		}

		rpt_summary.DataSource = dt_student_error_data_summary;
		rpt_summary.DataBind();
		// The details heading label shows only when there is at least one error.
		lbl_details.Visible = dt_student_error_data_details.Rows.Count>0;
		rpt_details.DataSource = dt_student_error_data_details;
		rpt_details.DataBind();
		// No PDF DataSet is built, so the HTML print button is shown. SetTimeLabels is not called,
		// so this check does not refresh the timestamps.
		btn_summary_print_pdf.Visible = false;
		btn_summary_print_html.Visible = true;
		pnl_controls.Visible = false;
		pnl_summary.Visible = true;
		LoadRalvoBexEvents();
	}
	protected void MakeSureAllTeachersAssignedToCourseSectionsHaveStateIDs() {
		// Not done for now, because the finance id can no longer be relied on to be the state id.  Even if
		// the admins are sure in districts with one building, this would not be used with multiple building
		// districts that are Student Number only buildings because the finance ids would be required in those.
	}
	/// <summary>
	/// Registers the action buttons for full postbacks on every request. On a first request it then
	/// checks certification and access rights, loads the report preference and the integration
	/// settings, and sets up the controls, labels and tabs in a fixed order.
	/// </summary>
	protected void Page_Load(object sender, EventArgs e) {
		ScriptManager scriptManager = ScriptManager.GetCurrent(Page);
		// RegisterPostBackControl makes these buttons cause full postbacks even inside an update
		// panel, so their handlers render a complete page. The registration has to be repeated on
		// every request, which is why it sits outside the IsPostBack check.
		scriptManager.RegisterPostBackControl(btn_RalvoBex_update_all_descriptors);
		scriptManager.RegisterPostBackControl(btn_RalvoBex_update_all_local_education_agencies);
		scriptManager.RegisterPostBackControl(btn_RalvoBex_update_all_schools);
		scriptManager.RegisterPostBackControl(btn_RalvoBex_update_career_pathway_types);
		scriptManager.RegisterPostBackControl(btn_RalvoBex_update_cte_iac_codes);
		scriptManager.RegisterPostBackControl(btn_RalvoBex_update_all_courses);
		scriptManager.RegisterPostBackControl(btn_RalvoBex_update_all_community_providers);
		scriptManager.RegisterPostBackControl(btn_RalvoBex_send_calendar6);
		scriptManager.RegisterPostBackControl(btn_RalvoBex_send_locations6);
		scriptManager.RegisterPostBackControl(btn_RalvoBex_send_class_periods6);
		scriptManager.RegisterPostBackControl(btn_RalvoBex_send_grading_periods6);
		scriptManager.RegisterPostBackControl(btn_RalvoBex_send_calendar_dates7);
		scriptManager.RegisterPostBackControl(btn_RalvoBex_send_sessions7);
		scriptManager.RegisterPostBackControl(btn_RalvoBex_send_course_offerings10);
		scriptManager.RegisterPostBackControl(btn_RalvoBex_send_sections11);
		scriptManager.RegisterPostBackControl(btn_RalvoBex_send_staff_ed_org_contact_associations20);
		scriptManager.RegisterPostBackControl(btn_RalvoBex_send_staff_school_associations20);
		scriptManager.RegisterPostBackControl(btn_RalvoBex_send_staff_section_associations20);
		scriptManager.RegisterPostBackControl(btn_RalvoBex_send_graduation_requirements);
		scriptManager.RegisterPostBackControl(btn_RalvoBex_send_parents);
		scriptManager.RegisterPostBackControl(btn_RalvoBex_send_student_parent_associations);
		scriptManager.RegisterPostBackControl(btn_summary_cancel);
		scriptManager.RegisterPostBackControl(btn_summary_print_pdf);

		// Everything below runs only on the first request. Postbacks rely on the control state and
		// hidden fields set here, such as hdn_profile and hdn_ralvobexReportingPreference.
		if (!Page.IsPostBack) {
			var schoolSpecsYear = Convert.ToInt16(Session["schoolSpecsYear"]);
			// The certification check only decides which of the two panels shows; the rest of the
			// setup runs either way.
			pnl_RalvoBex_precertification.Visible = !DalmeVia.Certification.IsWisconsinCertified(schoolSpecsYear);
			pnl_main.Visible = DalmeVia.Certification.IsWisconsinCertified(schoolSpecsYear);

			MySqlConnection dbConn_asyncPbTimeout = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());
			// The preference defaults to "900". AsyncPostBackTimeout is in seconds, so that allows
			// 15 minutes. A stored value that is not an integer makes Convert.ToInt32 throw
			// FormatException.
			int asyncPostBackTimeout = Convert.ToInt32(GalmeNia.Common_thread_safe.LoadKeyValueFromPreference(0, -1, "RalvoBex_AsyncPostBackTimeout", "900", dbConn_asyncPbTimeout));
			scriptManager.AsyncPostBackTimeout = asyncPostBackTimeout;

			// User rights assignments - 7 is access to WI State Reporting.
			if (!CurrentUserSettings.GetCurrentUserPriv(7)) {
				// Response.Redirect with one argument ends the response with a
				// ThreadAbortException, so the setup below does not run for users without the
				// right.
				Response.Redirect("~/NotAuth.aspx");
			}
			// The preference is loaded before the settings check, so
			// hdn_ralvobexReportingPreference is set even when the page then stops on missing
			// settings.
			Load_RalvoBex_Prefs();
			// This first call runs before the settings check, so the buttons reflect the
			// configuration even when the page stops early below.
			EnableButtons();
			//check on buttons
			var yearShort = String.Format("{0:00}{1:00}", schoolSpecsYear % 100, (schoolSpecsYear + 1) % 100);
			String tableName = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Integrations", yearShort);
			// Runs the same query as EnableButtons again, because this path also needs the profile
			// and treats an empty profile as incomplete.
			DataTable dt_settings = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT VendorID, VendorName, IsEnabled, OauthUrl, ApiUrl, ClientKey, ClientSecret, Profile FROM " + tableName + " WHERE IsEnabled=1 AND VendorID=" + 5.ToString() + ";", dbConn_asyncPbTimeout);
			String oauthUrl = "";
			String apiUrl = "";
			String clientKey = "";
			String clientSecret = "";
			String profile = "";
			if (dt_settings.Rows.Count>0) {
				apiUrl = dt_settings.Rows[0]["ApiUrl"].ToString();
				oauthUrl = dt_settings.Rows[0]["OauthUrl"].ToString();
				clientKey = dt_settings.Rows[0]["ClientKey"].ToString();
				clientSecret = dt_settings.Rows[0]["ClientSecret"].ToString();
				profile = dt_settings.Rows[0]["Profile"].ToString();
			}
			// Any empty value, the profile included, shows the settings note instead of the
			// controls and returns. hdn_profile, the event list, the timestamps and the tab
			// enabling below are then skipped on this request.
			if (apiUrl == "" || oauthUrl == "" || clientKey == "" || clientSecret == "" || profile == "") {
				lbl_ralvobex_settings_note.Text = "Please set your RalvoBex Settings on the Administrator Options page.";
				pnl_controls.Visible = false;
				pnl_ralvobex_settings.Visible = true;
				return;
			} else {
				pnl_controls.Visible = true;
				pnl_ralvobex_settings.Visible = false;
			}
			// hdn_profile is written only here, so postbacks read the profile from this first
			// request rather than from the database.
			hdn_profile.Value = profile;

			// Both labels are shown from 2019, but the second EnableButtons call just below sets
			// them hidden again, so on this path they end up hidden.
			lbl_RalvoBex_send_locations.Visible = schoolSpecsYear >= 2019;
			lbl_RalvoBex_send_class_periods.Visible = schoolSpecsYear >= 2019;

			EnableButtons();

			lbl_info1.Text = "The following tables typically require updating from " + ralvobex_wi.stateDepartmentOfEducationAbbreviation + " at the start of the school year ";
			LoadRalvoBexEvents();
			// Runs after the second EnableButtons call so that its profile rules take effect.
			EnableDisablePageItems(profile);

			ph_RalvoBex_update_career_pathway_types.Visible = schoolSpecsYear < 2026; // 2026 replaced Pathways with CIP/CIM

			// Fill in the timestamps.
			SetTimeLabels();

			// Admins can access all areas
			((System.Web.UI.WebControls.WebControl)tb_pnl_tables).Enabled = true;
			((System.Web.UI.WebControls.WebControl)tb_pnl_general).Enabled = true;
			((System.Web.UI.WebControls.WebControl)tb_pnl_students).Enabled = true;
			((System.Web.UI.WebControls.WebControl)tb_pnl_parents).Enabled = false;
		}
	}
	/// <summary>
	/// Shows the resource type, JSON sent and timestamp columns only when the preference is
	/// "Detail". FindControl returns null when an item has no control with that ID, and setting
	/// Visible then throws, so every item this event sees, header and footer included, needs all
	/// three controls.
	/// </summary>
	protected void rpt_ralvobex_message_detail_ItemDataBound(object sender, RepeaterItemEventArgs e) {
		e.Item.FindControl("col_resource_type").Visible = hdn_ralvobexReportingPreference.Value == "Detail";
		e.Item.FindControl("col_json_sent").Visible = hdn_ralvobexReportingPreference.Value == "Detail";
		e.Item.FindControl("col_time_stamp").Visible = hdn_ralvobexReportingPreference.Value == "Detail";
	}
	protected void Save_RalvoBex_Prefs() {
		MySqlConnection dbConn = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());
		// Up_Name
		var up_Name = ((CurrentUserSettings)Session["currUserObject"]).UserName;
		// Up_Date
		string now = System.DateTime.Now.ToString();
		var up_Date = Common_thread_safe.ReformatDateTimeForMySQL(now);
		var schoolSpecsYear = Convert.ToInt32(Session["schoolSpecsYear"]);
	}
	/// <summary>
	/// Sets the calendar send button and its label from two things: the buildings whose
	/// StudentSchoolAttendance setting equals '1' for the current spring year, and the school year.
	/// </summary>
	protected void CalendarRelatedButtonEnablingAndNotes() {
		//*******************************
		// Calendar
		MySqlConnection dbConn = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());
		string currYear = System.Web.HttpContext.Current.Session["currentSQLYear"].ToString();
		var schoolSpecsYear = Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]);
		// The buildings table comes from currentSQLYear in Session, not from schoolSpecsYear,
		// while the visibility below uses schoolSpecsYear.
		string tableName_buildings = SqlTableDefinitions_Thread_Safe.GetAYearTablename("static_buildings", currYear);
		// Same derivation as in LoadRalvoBexEvents: for a key of "2425" this gives "2025". The result
		// must match the YearAsOfSpring column stored in building_settings.
		string currYearString = "20" + currYear.Substring(2, 2);
		string al_tablename = "building_settings";
		//******************************
		DataTable dt_buildings = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT b.BuildingNumber, IFNULL(b.DbBuildingNumber,b.BuildingNumber) AS DbBuildingNumber " +
																		", b.CalendarCodeSuffix " +
																		", b.IsPrivateSchool " +
																		" FROM " + tableName_buildings + " b LEFT JOIN " + al_tablename + " bs ON b.DbBuildingNumber = bs.DbBuildingNumber AND YearAsOfSpring = " + currYearString + " AND SettingName = 'RalvoBex_Building_StudentSchoolAttendance' WHERE IFNULL(bs.Value, '0') = '1'", dbConn);
		// The calendar button is enabled only when at least one building has the
		// StudentSchoolAttendance setting equal to '1'. This overrides the ralvobex_enabled value set
		// in EnableButtons, because SetTimeLabels calls this method afterwards.
		btn_RalvoBex_send_calendar6.Enabled = dt_buildings.Rows.Count > 0;
		// With no such building, the label shows a fixed note in place of the timestamp
		// SetTimeLabels just wrote; with at least one, the timestamp stays.
		if (dt_buildings.Rows.Count == 0) {
			lbl_RalvoBex_send_calendar_timestamp.Text = "Not necessary unless sending Negative Daily Attendance.";
		}
		// From 2024 on, the button and its label are shown; before that both are hidden whatever
		// was decided above.
		btn_RalvoBex_send_calendar6.Visible = schoolSpecsYear >= 2024;
		lbl_RalvoBex_send_calendar_timestamp.Visible = schoolSpecsYear >= 2024;
		//******************************
	}
	/// <summary>
	/// Fills each timestamp label, then applies the calendar rules and refreshes the events update
	/// panel. Handlers call it after every send or update so the labels show the run that just
	/// finished.
	/// </summary>
	protected void SetTimeLabels() {
		MySqlConnection dbConn = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());
		int schoolSpecsYear = Convert.ToInt32(Session["schoolSpecsYear"]);
		
		// Each label's own ID is the key passed to GetTimeStamp, so renaming a label in the markup
		// changes which stored timestamp it shows.
		lbl_RalvoBex_update_all_descriptors_timestamp.Text = ralvobex_zenretix.GetTimeStamp(schoolSpecsYear, lbl_RalvoBex_update_all_descriptors_timestamp.ID, dbConn);
		lbl_RalvoBex_update_all_courses_timestamp.Text = ralvobex_zenretix.GetTimeStamp(schoolSpecsYear, lbl_RalvoBex_update_all_courses_timestamp.ID, dbConn);
		lbl_RalvoBex_update_all_community_providers_timestamp.Text = ralvobex_zenretix.GetTimeStamp(schoolSpecsYear, lbl_RalvoBex_update_all_community_providers_timestamp.ID, dbConn);
		lbl_RalvoBex_update_all_local_education_agencies_timestamp.Text = ralvobex_zenretix.GetTimeStamp(schoolSpecsYear, lbl_RalvoBex_update_all_local_education_agencies_timestamp.ID, dbConn);
		lbl_RalvoBex_update_all_schools_timestamp.Text = ralvobex_zenretix.GetTimeStamp(schoolSpecsYear, lbl_RalvoBex_update_all_schools_timestamp.ID, dbConn);
		lbl_RalvoBex_send_calendar_timestamp.Text = ralvobex_zenretix.GetTimeStamp(schoolSpecsYear, lbl_RalvoBex_send_calendar_timestamp.ID, dbConn);
		lbl_RalvoBex_send_calendar_dates_timestamp.Text = ralvobex_zenretix.GetTimeStamp(schoolSpecsYear, lbl_RalvoBex_send_calendar_dates_timestamp.ID, dbConn);
		// From 2019 the calendar dates button gives way to a plain label, which carries the
		// timestamp as its tooltip.
		if (schoolSpecsYear >= 2019) { lbl_RalvoBex_send_calendar_dates.ToolTip = lbl_RalvoBex_send_calendar_dates_timestamp.Text; }
		lbl_RalvoBex_update_career_pathway_types_timestamp.Text = ralvobex_zenretix.GetTimeStamp(schoolSpecsYear, lbl_RalvoBex_update_career_pathway_types_timestamp.ID, dbConn);
		lbl_RalvoBex_update_cte_iac_codes_timestamp.Text = ralvobex_zenretix.GetTimeStamp(schoolSpecsYear, lbl_RalvoBex_update_cte_iac_codes_timestamp.ID, dbConn);
		lbl_RalvoBex_send_parents_timestamp.Text = ralvobex_zenretix.GetTimeStamp(schoolSpecsYear, lbl_RalvoBex_send_parents_timestamp.ID, dbConn);
		lbl_RalvoBex_send_student_parent_associations_timestamp.Text = ralvobex_zenretix.GetTimeStamp(schoolSpecsYear, lbl_RalvoBex_send_student_parent_associations_timestamp.ID, dbConn);
		lbl_RalvoBex_send_graduation_requirements_timestamp.Text = ralvobex_zenretix.GetTimeStamp(schoolSpecsYear, lbl_RalvoBex_send_graduation_requirements_timestamp.ID, dbConn);
		lbl_RalvoBex_send_class_periods_timestamp.Text = ralvobex_zenretix.GetTimeStamp(schoolSpecsYear, lbl_RalvoBex_send_class_periods_timestamp.ID, dbConn);
		lbl_RalvoBex_send_course_offerings_timestamp.Text = ralvobex_zenretix.GetTimeStamp(schoolSpecsYear, lbl_RalvoBex_send_course_offerings_timestamp.ID, dbConn);
		lbl_RalvoBex_send_grading_periods_timestamp.Text = ralvobex_zenretix.GetTimeStamp(schoolSpecsYear, lbl_RalvoBex_send_grading_periods_timestamp.ID, dbConn);
		lbl_RalvoBex_send_locations_timestamp.Text = ralvobex_zenretix.GetTimeStamp(schoolSpecsYear, lbl_RalvoBex_send_locations_timestamp.ID, dbConn);
		lbl_RalvoBex_send_sections_timestamp.Text = ralvobex_zenretix.GetTimeStamp(schoolSpecsYear, lbl_RalvoBex_send_sections_timestamp.ID, dbConn);
		lbl_RalvoBex_send_sessions_timestamp.Text = ralvobex_zenretix.GetTimeStamp(schoolSpecsYear, lbl_RalvoBex_send_sessions_timestamp.ID, dbConn);
		lbl_RalvoBex_send_staff_section_associations_timestamp.Text = ralvobex_zenretix.GetTimeStamp(schoolSpecsYear, lbl_RalvoBex_send_staff_section_associations_timestamp.ID, dbConn);
		lbl_RalvoBex_send_staff_ed_org_contact_associations_timestamp.Text = ralvobex_zenretix.GetTimeStamp(schoolSpecsYear, lbl_RalvoBex_send_staff_ed_org_contact_associations_timestamp.ID, dbConn);
		lbl_RalvoBex_send_staff_school_associations_timestamp.Text = ralvobex_zenretix.GetTimeStamp(schoolSpecsYear, lbl_RalvoBex_send_staff_school_associations_timestamp.ID, dbConn);

		// Must come after the calendar label is assigned above, because it may replace that
		// label's text with a note.
		CalendarRelatedButtonEnablingAndNotes();
		// Refreshes the update panel so the new label texts reach the browser on an asynchronous
		// postback.
		update_panel_export_info.Update();
	}
	#endregion

}
