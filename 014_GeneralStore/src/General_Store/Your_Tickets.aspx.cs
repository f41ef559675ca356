/*
 * Shows the signed-in user's event tickets with an upcoming/past filter, lets them redeem tickets
 * for one event in a popup, and exports the current list as a PDF. Session holds the user ID, the
 * cached ticket table, the filter-open flag and the ticket chosen for redemption, while ViewState
 * holds the event whose popup is open. Page_Load binds the list on the first request, and the
 * filter checkboxes feed BuildEventTicketFilterSql, which also updates the filter labels. A "r"
 * menu choice fills the popup through LoadEventTickets, and the redeem button stamps RedeemedDate
 * and refills it. The PDF is built in two passes: content goes to one temp file, then each page is
 * copied with a "Page n of N" footer.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Web;
using System.Web.Services;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using iTextSharp.text;
using iTextSharp.text.pdf;
using PrireTia;
using TelmeLio;
using IxlaRex.GeneralStore;
using ZENRETIXGlobalUtilities;
using BririVio.SqlTableDefinitions;
using BririVio.SqlTableDefinitions.Thread_Safe;
using BririVio.View_Builders;
using Material_UI_Controls;
using MySql.Data.MySqlClient;
using GalmeNia;

namespace General_Store
{
    /// <summary>
    /// Code-behind for the tickets page; the protected fields below are bound by name to server
    /// controls in the page markup.
    /// </summary>
    public class Your_Tickets : System.Web.UI.Page
    {
        #region Page Controls

        /// <summary>
        /// Its value "opened" is read by OpenFilterSections on every load to keep the status
        /// section expanded.
        /// </summary>
        protected HiddenField hdn_StatusFilterOpened;
        protected UpdatePanel up_Content;
        protected Label lbl_breadcrumb_my_account;
        protected Label lbl_breadcrumb_seperator_1;
        protected Label lbl_breadcrumb_order_history;
        protected System.Web.UI.WebControls.Image img_back_arrow;
        protected Label lbl_page_title;
        protected Label lbl_filter;
        protected HtmlImage img_filter;
        protected Label lbl_filterMobile;
        protected HtmlImage img_filterMobile;
        protected Label lbl_export;
        protected HtmlImage img_export;
        protected Button btn_export;
        protected UpdatePanel up_FilterList;
        protected Label lbl_filterHide;
        protected HtmlImage img_filterClose;
        protected HtmlGenericControl div_StatusFilter;
        protected UpdatePanel up_StatusFilterTitle;
        protected Label lbl_StatusFilter;
        protected HtmlImage img_StatusArrow;
        protected UpdatePanel up_StatusOptions;
        protected CheckBox cb_upcoming;
        protected CheckBox cb_past;
        protected Button btn_ClearFilters;
        protected Button btn_SeeResults;
        protected UpdatePanel up_Events;
        protected Repeater rpt_events;
        protected HtmlGenericControl div_no_content;
        protected Label lbl_no_content_Title;
        protected Label lbl_no_content_Body;
        protected HtmlGenericControl div_RedeemTickets;
        protected HiddenField hdn_TicketNumber;
        protected UpdatePanel up_RedeemTickets;
        protected ImageButton ib_CloseGateVerification;
        protected System.Web.UI.WebControls.Image img_close;
        protected HtmlGenericControl div_RedeemTicketsContent;
        protected HtmlGenericControl div_RedeemTicket;
        protected Label lbl_share_title;
        protected Repeater rpt_Tabs;
        protected Repeater rpt_Tickets;
        protected HtmlGenericControl div_GateVerification;
        protected System.Web.UI.WebControls.Image img_RedeemTicket;
        protected Label lbl_ShowMessage;
        protected Label lbl_EventNameVerification;
        protected Label lbl_TicketTierVerification;
        protected Label lbl_EventDateAndTimeLabelVerification;
        protected Label lbl_EventDayAndDateVerification;
        protected Label lbl_EventTimeVerification;
        protected Label lbl_PleaseNote;
        protected Button btn_RedeemTicket;
        protected Button btn_DoRedeemTicket;
        protected Button btn_CancelRedeemTicket;
        protected HtmlGenericControl div_Redeemed;
        protected System.Web.UI.WebControls.Image img_share_confirm;
        protected Label lbl_share_confirm_title;

        #endregion Page Controls

        /// <summary>
        /// Returns an empty string rather than null when the session has no user, so IsLoggedIn can
        /// test with IsNullOrEmpty. LoadEventTickets and btn_RedeemTicket_Click also parse this
        /// value as a long, so non-numeric IDs make them do nothing.
        /// </summary>
        public string logged_in_UserID
        {
            get
            {
                string userId = (string)Session["GeneralStoreUserID"];
                if (userId != null)
                    return userId;
                else
                    return string.Empty;
            }
            set { Session["GeneralStoreUserID"] = value; }
        }

        #region Filter Variables

        /// <summary>
        /// Shares its session key with the SetOpenFilterValue page method, so client script can set
        /// it. The value "opened" makes OpenFilter queue a script on every load.
        /// </summary>
        public string OpenFilterValue
        {
            get
            {
                return Session["EventTicketsPageOpenFilter"] == null
                    ? ""
                    : Session["EventTicketsPageOpenFilter"].ToString();
            }
            set
            {
                Session["EventTicketsPageOpenFilter"] = value;
            }
        }

        /// <summary>
        /// Kept in ViewState, so it survives postbacks of this page only. LoadEventTickets sets it,
        /// and btn_RedeemTicket_Click reads it to refill the popup after a redemption.
        /// </summary>
        public string Current_EventID
        {
            get
            {
                return ViewState["GeneralStoreCurrentEventID"] == null
                    ? ""
                    : ViewState["GeneralStoreCurrentEventID"].ToString();
            }
            set { ViewState["GeneralStoreCurrentEventID"] = value; }
        }

        /// <summary>
        /// Uses the same session key as SetCurrentEventTicketIDValue, so the browser can change
        /// which ticket gets redeemed. LoadEventTickets defaults it to the first ticket row of the
        /// opened event.
        /// </summary>
        public string Current_EventTicketID
        {
            get
            {
                return Session["GeneralStoreCurrentEventTicketID"] == null
                    ? ""
                    : Session["GeneralStoreCurrentEventTicketID"].ToString();
            }
            set { Session["GeneralStoreCurrentEventTicketID"] = value; }
        }

        /// <summary>
        /// Returns the table cached by LoadEvents. When the cache is empty it runs the filtered
        /// query again but does not store the result, so each such read queries anew. Each query
        /// path calls BuildEventTicketFilterSql, which also rewrites the filter labels.
        /// </summary>
        public DataTable dt_UserEventTickets
        {
            get
            {
                DataTable dt = (DataTable)Session["GeneralStoreUserEventTickets"];
                if (dt != null)
                {
                    return dt;
                }
                else
                {
                    // IsLoggedIn redirects to the not-authenticated page and ends the response
                    // when there is no user, so the empty-table branch is normally not reached.
                    if (IsLoggedIn())
                        dt = Detail.GetUserTickets(logged_in_UserID, this.BuildEventTicketFilterSql(), "");
                    else
                        dt = new DataTable();
                    return dt;
                }
            }
            set { Session["GeneralStoreUserEventTickets"] = value; }
        }

        #endregion Filter Variables

        #region Event Handlers

        /// <summary>
        /// The list is bound only on the first GET; later postbacks rebind through SortAndFilter,
        /// the menu handler or the redeem flow. The filter panel state is reapplied on every load
        /// so it persists across partial postbacks.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!Page.IsPostBack)
                if (IsLoggedIn())
                    this.LoadEvents();

            if (IsLoggedIn())
            {
                this.OpenFilter();
                this.OpenFilterSections();
            }

            // Removes two page-number entries that share this session, so they start over when
            // read again.
            Session.Remove("ProductsPagePageNumber");
            Session.Remove("OrderHistoryPagePageNumber");
        }

        #endregion Event Handlers

        #region Sub New()

        /// <summary>
        /// Records the current path and query under "LoginRedirect" before redirecting. Because
        /// Response.Redirect with endResponse true stops the request, callers in practice only
        /// continue when the result is true.
        /// </summary>
        protected bool IsLoggedIn()
        {
            bool isLoggedIn = false;
            if (!string.IsNullOrEmpty(logged_in_UserID))
            {
                isLoggedIn = true;
            }
            else
            {
                Session["LoginRedirect"] = Request.Url.PathAndQuery;
                Response.Redirect("~/Not_Authenticated.aspx", true);
            }
            return isLoggedIn;
        }

        /// <summary>
        /// Runs the filtered query, caches the table in session (PDF export reads that cache) and
        /// binds the repeater. It then shows either the list or the empty-state panel and refreshes
        /// both update panels so the change reaches the browser.
        /// </summary>
        private void LoadEvents()
        {
            // The chained assignment stores the table in session first, and the Rows.Count check
            // below reads that same cached table back.
            rpt_events.DataSource = dt_UserEventTickets = Detail.GetUserTickets(logged_in_UserID, this.BuildEventTicketFilterSql(), "");
            rpt_events.DataBind();

            // Clears any display value left from an earlier bind before one of the branches sets
            // it.
            div_no_content.Style.Remove("display");
            if (dt_UserEventTickets.Rows.Count > 0)
            {
                up_Events.Attributes.Add("style", "display: flex");
                div_no_content.Style.Add("display", "none");
            }
            else
            {
                up_Events.Attributes.Add("style", "display: none");
                div_no_content.Style.Add("display", "flex");

                // An empty result with a checkbox ticked means the filter excluded everything;
                // with no filter it means the user has no tickets at all.
                if (cb_upcoming.Checked || cb_past.Checked)
                {
                    lbl_no_content_Title.Text = "No match found";
                    lbl_no_content_Body.Text = "Change your filter choices or select <b>Clear filters</b> to see all tickets.";
                }
                else
                {
                    lbl_no_content_Title.Text = "No tickets yet";
                    lbl_no_content_Body.Text = "Once you purchase your first event ticket it will live here.";
                }
            }

            up_Events.Update();
            up_Content.Update();
        }

        /// <summary>
        /// Both the event ID and the user ID must parse as long, otherwise nothing is bound and the
        /// popup does not open. Only the parsed numbers are placed in the SQL text.
        /// </summary>
        private void LoadEventTickets(string eventID)
        {
            long eventIdValue;
            long userIdValue;
            if (IsLoggedIn() && long.TryParse(eventID, out eventIdValue) && long.TryParse(logged_in_UserID, out userIdValue))
            {
                this.Current_EventID = eventID;
                // Returns one row per ticket this user holds for the event, leaving out cancelled
                // ones. TicketNumber counts 1, 2, 3 in TierID order, for example tiers 4, 4, 7.
                // EventTime is the lowercase start time, or "start - end" such as "07:00 pm -
                // 09:30 pm" when EndDate is set. IsToday is 1 when the start time is no later than
                // three hours after the database clock, which includes events already past, and it
                // enables the redeem button in rpt_Tickets_ItemDataBound.
                string sql = $@"SELECT
									ROW_NUMBER() OVER (ORDER BY TierID) AS TicketNumber,
									tt.TierID,
									tt.Name AS TicketTier,
									e.EventID,
									e.EventName,
									DATE_FORMAT(e.StartDate, '%a, %b %e') AS EventDate,
									CONCAT('GetSpecificLogo.asmx/GetGeneralStoreEventImage?id=', e.EventID) AS EventPhoto,
									CASE
										WHEN e.EndDate IS NULL
											THEN LOWER(DATE_FORMAT(e.StartDate, '%h:%i %p'))
										ELSE CONCAT(
											LOWER(DATE_FORMAT(e.StartDate, '%h:%i %p')),
											' - ',
											LOWER(DATE_FORMAT(e.EndDate, '%h:%i %p'))
										)
									END AS EventTime,
									ut.EventOrderID,
									CASE
										WHEN e.StartDate <= DATE_ADD(NOW(), INTERVAL 3 HOUR)
											THEN 1
										ELSE 0
									END AS IsToday,
									ut.RedeemedDate,
									ut.TicketHolderID
							FROM generalstore_order_details_events ut
							INNER JOIN generalstore_event_ticket_tiers tt ON ut.TierID = tt.TierID
							INNER JOIN generalstore_event e ON e.EventID = ut.EventID
							WHERE ut.EventID = {eventIdValue}
								AND ut.TicketHolderID = {userIdValue}
								AND ut.Status != {Convert.ToInt32(Detail.GeneralStoreStatus.Cancelled)}
							ORDER BY TierID;";

                DataTable dt = DataAccess.RunSqlQuerywithDataTable(sql);

                // Both repeaters bind the same table, so the nth tab and the nth ticket panel come
                // from the same row.
                rpt_Tabs.DataSource = rpt_Tickets.DataSource = dt;

                rpt_Tabs.DataBind();
                rpt_Tickets.DataBind();

                // up_RedeemTickets must be updated explicitly for the new tabs and tickets to
                // reach the browser during a partial postback.
                up_RedeemTickets.Update();

                if (dt.Rows.Count > 0)
                {
                    // Selects the first ticket by default; the client can switch it through
                    // SetCurrentEventTicketIDValue.
                    Current_EventTicketID = dt.Rows[0]["EventOrderID"].ToString();
                }

                // The zero-delay timeout runs the client function OpenRedeemTicket after the
                // current script pass has finished.
                ScriptManager.RegisterStartupScript(this.Page, this.Page.GetType(), "OpenRedeemTicket", "setTimeout(function(){ OpenRedeemTicket(); }, 0);", true);
            }
        }

        /// <summary>
        /// Returns "" when no box is checked, otherwise " WHERE (...) " with the checked date
        /// conditions joined by OR. With both boxes checked it becomes " WHERE  ( e.StartDate &gt;=
        /// CURDATE()  OR  e.StartDate &lt; CURDATE() ) ", which matches every date. Events starting
        /// earlier today count as upcoming, because CURDATE() is today's midnight. As a side effect
        /// it resets the status label and the clear button text and appends the checked count.
        /// </summary>
        private string BuildEventTicketFilterSql()
        {
            string filterSql = "";

            int iNumTypes = 0;
            List<string> theConditionals = new List<string>();
            string strClassTypeCriteria = "";

            // ' **************  Type Filter
            if (cb_upcoming.Checked)
            {
                // The separator is added only when a condition is already present, so the first
                // condition never gets a leading OR.
                if (strClassTypeCriteria != "")
                    strClassTypeCriteria += " OR ";
                strClassTypeCriteria += " e.StartDate >= CURDATE() ";
                iNumTypes += 1;
            }
            if (cb_past.Checked)
            {
                if (strClassTypeCriteria != "")
                    strClassTypeCriteria += " OR ";
                strClassTypeCriteria += " e.StartDate < CURDATE() ";
                iNumTypes += 1;
            }

            if (!string.IsNullOrWhiteSpace(strClassTypeCriteria))
                theConditionals.Add(" (" + strClassTypeCriteria + ") ");

            //Type
            lbl_StatusFilter.Text = "Status";
            btn_ClearFilters.Text = "Clear filters";
            // iNumTypes is 0, 1 or 2; with both boxes checked the texts read "Status (2)" and
            // "Clear filters (2)".
            if (iNumTypes > 0)
            {
                lbl_StatusFilter.Text += $" ({iNumTypes.ToString()})";
                btn_ClearFilters.Text += $" ({iNumTypes.ToString()})";
            }
            // The title panel is refreshed here because this method also runs from the table
            // getter and handlers that do not update it otherwise.
            up_StatusFilterTitle.Update();

            // For our purposes, we can just join filters with "AND".  At worst, we may be narrowing our results more than we need to,
            //   but this is worth it to save some code
            if (theConditionals.Count > 0)
            {
                filterSql = " WHERE " + string.Join(" AND ", theConditionals) + " ";
            }

            return filterSql;
        }

        /// <summary>
        /// Queues a client script that calls OpenFilter on the next client load event and then
        /// unsubscribes itself. Sys.Application load fires after every partial postback as well, so
        /// without the remove_load the call would repeat.
        /// </summary>
        protected void OpenFilter()
        {
            if (OpenFilterValue == "opened")
            {
                string ff = "function f(){OpenFilter(); Sys.Application.remove_load(f);}Sys.Application.add_load(f);";

                ScriptManager.RegisterStartupScript(
                    this.Page,
                    this.Page.GetType(),
                    "OpenFilter",
                    ff, true);
            }
        }

        /// <summary>
        /// The hidden field carries the section's open state across postbacks. When it reads
        /// "opened", the inline style is dropped from the options panel and the arrow is rotated
        /// 180 degrees so the server render matches the open state.
        /// </summary>
        protected void OpenFilterSections()
        {
            string strFromControls = hdn_StatusFilterOpened.Value;
            if (strFromControls == "opened")
            {
                up_StatusOptions.Attributes.Remove("style");
                img_StatusArrow.Style.Add("transform", "rotate(180deg)");
            }
        }

        #endregion Sub New()

        #region Web Methods

        /// <summary>
        /// Page method callable from client script; it writes the same session key that
        /// OpenFilterValue reads and accepts any string.
        /// </summary>
        [System.Web.Services.WebMethod]
        public static void SetOpenFilterValue(string value)
        {
            HttpContext.Current.Session["EventTicketsPageOpenFilter"] = value;
        }

        /// <summary>
        /// Page method that stores whichever ticket ID the client sends; btn_RedeemTicket_Click
        /// ignores values that do not parse as a long.
        /// </summary>
        [WebMethod]
        public static void SetCurrentEventTicketIDValue(string value)
        {
            HttpContext.Current.Session["GeneralStoreCurrentEventTicketID"] = value;
        }

        #endregion Web Methods

        #region Page Event Handlers

        /// <summary>
        /// Rebinding reads the checkbox states through BuildEventTicketFilterSql, so the list
        /// reflects the current filter selection.
        /// </summary>
        public void SortAndFilter(object sender, EventArgs e)
        {
            LoadEvents();
        }

        #endregion  Page Event Handlers

        /// <summary>
        /// The export reads the session-cached table, so the PDF lists what the last LoadEvents
        /// call returned.
        /// </summary>
        protected void ibtn_export_Click(object sender, EventArgs e)
        {
            if (IsLoggedIn())
                PrintEventTicketsPDF();
        }

        /// <summary>
        /// Redirecting to the same URL turns the request into a fresh GET, so the checkboxes return
        /// to their markup defaults and Page_Load reloads the unfiltered list. Session values such
        /// as the filter-open flag are kept.
        /// </summary>
        public void btn_ClearFilters_Click(object sender, EventArgs e)
        {
            Response.Redirect(Request.RawUrl);
        }

        /// <summary>
        /// The UPDATE also matches TicketHolderID, so a ticket ID that belongs to another user
        /// changes no rows. The popup is then refilled for the event stored in ViewState so the
        /// button shows the redeemed date.
        /// </summary>
        protected void btn_RedeemTicket_Click(object sender, EventArgs e)
        {
            long eventTicketID;
            long userIdValue;
            if (long.TryParse(this.Current_EventTicketID, out eventTicketID) && long.TryParse(logged_in_UserID, out userIdValue))
            {
                DataAccess.RunNonQueryTransaction($"UPDATE generalstore_order_details_events SET RedeemedDate = NOW() WHERE EventOrderID = {eventTicketID} AND TicketHolderID = {userIdValue} ; ");
                this.LoadEventTickets(Current_EventID);
            }
        }

        #region Repeater Event Handlers

        /// <summary>
        /// The event ID comes from an "EventID" attribute on the menu control. Only "r" opens the
        /// redeem popup; "t" and any other value fall through. LoadEvents then runs for every
        /// choice and rebinds the list.
        /// </summary>
        protected void ddl_dots_MenuChange(object sender, EventArgs e)
        {
            Material_Menu_Button ddl = (Material_Menu_Button)sender;
            string eventID = (sender as Material_Menu_Button).Attributes["EventID"];
            switch (ddl.SelectedValue)
            {
                case "r":
                    LoadEventTickets(eventID);
                    break;

                case "t":
                default:
                    break;
            }
            LoadEvents();
        }

        /// <summary>
        /// Only data rows are handled; header, footer and separator items are skipped. A row counts
        /// as cancelled when CancelReason is non-empty (a DBNull becomes ""); cancelled rows hide
        /// the event info and get no menu items. Other rows hide the cancelled banner and get a
        /// "Redeem ticket" menu entry.
        /// </summary>
        protected void rpt_events_ItemDataBound(object sender, RepeaterItemEventArgs e)
        {
            if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
            {
                DataRowView drv = (DataRowView)e.Item.DataItem;

                // Get controls needed to make different white space styles apply
                HtmlGenericControl div_EventInfo = (HtmlGenericControl)e.Item.FindControl("div_EventInfo");
                HtmlGenericControl div_Canceled = (HtmlGenericControl)e.Item.FindControl("div_Canceled");
                HtmlGenericControl div_Old = (HtmlGenericControl)e.Item.FindControl("div_Old");

                Material_Menu_Button ddl_dots = (Material_Menu_Button)e.Item.FindControl("ddl_dots");
                Material_Menu_Button ddl_dots_mobile = (Material_Menu_Button)e.Item.FindControl("ddl_dots_mobile");

                Panel pnl_dots = e.Item.FindControl("pnl_dots") as Panel;
                Panel pnl_dots_mobile = e.Item.FindControl("pnl_dots_mobile") as Panel;

                Label lbl_location_address = e.Item.FindControl("lbl_location_address") as Label;
                Label lbl_lcoation_csz = e.Item.FindControl("lbl_lcoation_csz") as Label;

                HtmlGenericControl addressLink = e.Item.FindControl("addressLink") as HtmlGenericControl;

                bool recCanceled = (!string.IsNullOrEmpty(drv["CancelReason"].ToString()));
                // The reschedule block is hidden unless RescheduleReason has text.
                if (string.IsNullOrEmpty(drv["RescheduleReason"].ToString()))
                {
                    div_Old.Style.Remove("display");
                    div_Old.Style.Add("display", "none");
                }

                if (!recCanceled)
                {
                    div_Canceled.Style.Remove("display");
                    div_Canceled.Style.Add("display", "none");

                    if (ddl_dots != null && pnl_dots != null)
                    {
                        ddl_dots.TargetControl = pnl_dots.ClientID;
                        ddl_dots.AddItem("Redeem ticket", "r");
                        // Registering the menu as a postback control makes its change trigger a
                        // full postback instead of an asynchronous one inside the update panel.
                        ScriptManager.GetCurrent(this.Page).RegisterPostBackControl(ddl_dots);
                    }

                    if (ddl_dots_mobile != null && pnl_dots_mobile != null)
                    {
                        ddl_dots_mobile.TargetControl = pnl_dots_mobile.ClientID;
                        ddl_dots_mobile.AddItem("Redeem ticket", "r");
                        ScriptManager.GetCurrent(this.Page).RegisterPostBackControl(ddl_dots_mobile);
                    }
                }
                else
                {
                    div_EventInfo.Style.Remove("display");
                    div_EventInfo.Style.Add("display", "none");
                }

                // Blank address lines are skipped. For example, Address1 "12 Main St", an empty
                // Address2, and City/State/Zip "Springfield", "IL", "62701" give "12 Main St" and
                // "Springfield, IL 62701".
                if (lbl_location_address != null)
                {
                    List<string> addressParts = new List<string>();
                    if (!string.IsNullOrWhiteSpace(drv["Address1"].ToString()))
                        addressParts.Add(drv["Address1"].ToString());

                    if (!string.IsNullOrWhiteSpace(drv["Address2"].ToString()))
                        addressParts.Add(drv["Address2"].ToString());

                    lbl_location_address.Text = string.Join("<br />", addressParts);
                    lbl_lcoation_csz.Text = $"{drv["City"].ToString()}, {drv["State"].ToString()} {drv["Zip"].ToString()}";

                    if (addressLink != null)
                    {
                        // Builds a map search link from the two label texts and opens it in a new
                        // window on click; the pointer cursor marks the element as clickable.
                        string mapLink = SafeBase64UrlEncoder.DecodeBase64Url("http://maps.google.com/?q=" + lbl_location_address.Text + ", " + lbl_lcoation_csz.Text);
                        addressLink.Attributes["onclick"] = $@"window.open('{mapLink}', '_blank');";
                        addressLink.Style["cursor"] = "pointer";
                    }
                }
            }
        }

        /// <summary>
        /// The button is enabled from IsToday. Any RedeemedDate that parses overrides this: the
        /// text becomes "Redeemed" plus the date in M/d/yyyy form and the button is disabled. A
        /// null RedeemedDate becomes "", fails to parse and leaves "Ready to redeem".
        /// </summary>
        protected void rpt_Tickets_ItemDataBound(object sender, RepeaterItemEventArgs e)
        {
            if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
            {
                DataRowView drv = e.Item.DataItem as DataRowView;
                Button btn_ReadyToRedeem = (Button)e.Item.FindControl("btn_ReadyToRedeem");

                btn_ReadyToRedeem.Enabled = Convert.ToBoolean(drv["IsToday"]);

                DateTime redeemedDate;
                if (DateTime.TryParse(drv["RedeemedDate"].ToString(), out redeemedDate))
                {
                    btn_ReadyToRedeem.Text = $"Redeemed {redeemedDate.ToString("M/d/yyyy")}";
                    btn_ReadyToRedeem.Enabled = false;
                }
                else
                {
                    btn_ReadyToRedeem.Text = "Ready to redeem";
                }
            }
        }

        #endregion Repeater Event Handlers

        /// <summary>
        /// Coordinates work like this: currdrop is a distance in points measured down from the top,
        /// and page.GetTop(y) turns it into iText's bottom-up y. On a Letter page (612 × 792) the
        /// margins are 50 on each side, the lower limit is 717, each line is 8 × 1.3 + 4 = 14.4
        /// points, and every text box is fontsize + 3 = 11 points tall.
        /// </summary>
        protected void PrintEventTicketsPDF()
        {
            //
            // First, we need to generate a PDF with however many pages are needed.  Then we do a second pass and
            //   edit each page to include a reference to what page it is out of the total number of pages.  If we
            //   don't do it this way, we don't have the ability to add this type of reference to the bottom of
            //   each page.
            //

            // First we'll save the pdf to a temp file (GetTempFileName).  We do this because we need the temp
            //   file later, and this is the best way to keep it once it is created.
            Document doc = new Document(PageSize.LETTER);
            string tempFileName1 = System.IO.Path.GetTempFileName();
            FileStream fs = new FileStream(tempFileName1, FileMode.Create);
            PdfWriter writer = PdfWriter.GetInstance(doc, fs);
            string strLogoWhere;
            string strSQL;
            int i_class_rows;

            // At the beginning
            doc.Open();

            iTextSharp.text.Rectangle page = doc.PageSize;
            PdfContentByte canvas = writer.DirectContent;

            // Font values
            float mult = 1.2f;

            // Bordered table values added to ticket's PDF
            float topOfTable;
            float bottomOfTable;
            float topOfFooter;
            float bottomOfFooter;

            // Fonts shipped with the site
            string regularFontPath = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "fonts\\Roboto-Regular.ttf");
            string boldFontPath = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "fonts\\Roboto-Bold.ttf");
            string titleFontPath = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "fonts\\RobotoSlab-Bold.ttf");
            BaseFont regularBaseFont = BaseFont.CreateFont(regularFontPath, "Identity-H", true);
            BaseFont boldBaseFont = BaseFont.CreateFont(boldFontPath, "Identity-H", true);
            BaseFont titleBaseFont = BaseFont.CreateFont(titleFontPath, "Identity-H", true);

            int fontsize = 8;
            int titleFontsize = 10;
            int headingFontsize = 12;
            var editorFont = new iTextSharp.text.Font(regularBaseFont, (float)fontsize, iTextSharp.text.Font.NORMAL);
            var editorFontBold = new iTextSharp.text.Font(boldBaseFont, (float)fontsize, iTextSharp.text.Font.NORMAL);
            var eventTitleFont = new iTextSharp.text.Font(titleBaseFont, (float)titleFontsize, iTextSharp.text.Font.NORMAL);
            var headerFont = new iTextSharp.text.Font(titleBaseFont, (float)headingFontsize, iTextSharp.text.Font.NORMAL);

            // The descent of the lowercase alphabet at 8 points shifts every line box so that
            // descenders sit inside it.
            float descent = editorFont.GetCalculatedBaseFont(false).GetDescentPoint("abcdefghijklmnopqrstuvwxyz", 8f);

            float topPage = 50;
            float bottomPage = page.Height - 75;
            float leftOfTable = 50;
            float rightOfTable = page.Width - leftOfTable;

            // Five equal columns of (562 − 50) / 5 = 102.4 points; the event date ends 6 points
            // before the second column, at 146.4.
            float col_width = (rightOfTable - leftOfTable) / 5.0f;
            float Col2 = leftOfTable + col_width;    // Date and time
            float eventDateEnd = Col2 - 6;

            float currdrop = topPage;
            float linespc = fontsize * 1.3f + 4;

            // The first line sits at 50 + 14.4 = 64.4 from the top, so the box spans 716.6 to
            // 727.6 before the descent adjustment. The footer box uses the same offsets measured
            // from the bottom, minus 30: 34.4 to 45.4.
            currdrop += linespc;
            topOfTable = page.GetTop(currdrop + (fontsize + 3)) - descent;
            bottomOfTable = page.GetTop(currdrop) - descent;
            topOfFooter = page.GetBottom(currdrop + (fontsize + 3)) - 30;
            bottomOfFooter = page.GetBottom(currdrop) - 30;

            // These two values only add up to the 7 lines the event block reserves: 5 + 1 + 1.
            int wrap_width = 5;
            int leading_multiple = 1;

            var connection = new MySqlConnection(DataAccess.ConnectionString());
            short iYearLoc = 0;
            string strTerm;
            short iYear;
            // Fills strTerm and iYear from the database using the connection; strTerm then helps
            // name the year-specific admin table below.
            Common_thread_safe.GetCurrentYearVars(out strTerm, out iYear, connection);
            string strCurrentTablename = "SysInfo_AdminInfo";

            string SysInfoTablename = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename(strCurrentTablename, strTerm, iYearLoc);
            string settingsTablename = "generalstore_settings";

            // This will pull the logo from either the store settings (Logo) or SysInfo_AdminInfo (BuildingLogo).
            strLogoWhere = $"SELECT Logo AS LogoToUse FROM {settingsTablename} UNION SELECT BuildingLogo AS LogoToUse FROM {SysInfoTablename};";

            // Any failure, such as a missing table or image bytes that iText cannot read, falls
            // back to the community name. The same fallback is used when no row or a DBNull logo
            // comes back.
            try
            {
                DataTable local = DataAccess.RunSqlQuerywithDataTable(strLogoWhere);
                if (local.Rows.Count > 0)
                {
                    // check if there is a logo image
                    if (Convert.IsDBNull(local.Rows[0]["LogoToUse"]) != true)
                    {
                        // logo is a byte array... convert to iTextSharp.text.Image
                        iTextSharp.text.Image img = iTextSharp.text.Image.GetInstance((byte[])local.Rows[0]["LogoToUse"]);
                        // ScaleToFit keeps the aspect ratio within 168 × 84. A 400 × 100 logo
                        // scales by 0.42 to 168 × 42, is placed at x = (612 − 168) / 2 = 222 and y
                        // = 792 − 42 − 25 = 725, so it is centred 25 points below the top.
                        img.ScaleToFit(168, (float)(42 * 2));
                        img.SetAbsolutePosition((page.Width - img.ScaledWidth) / 2, page.Height - img.ScaledHeight - 25);
                        doc.Add(img);
                    }
                    else
                    {
                        // no logo? Use community name for letterhead as text.
                        canvas.SetColorFill(new iTextSharp.text.Color(Convert.ToInt32("0x1E4488", 16)));
                        strSQL = Detail.GetCommunityName();
                        AddToCanvas(canvas, strSQL, headerFont, leftOfTable, topOfTable, rightOfTable, bottomOfTable, mult * (float)Convert.ToDouble(fontsize), "Center");
                    }
                }
                else
                {
                    // no logo? Use community name for letterhead as text.
                    canvas.SetColorFill(new iTextSharp.text.Color(Convert.ToInt32("0x1E4488", 16)));
                    strSQL = Detail.GetCommunityName();
                    AddToCanvas(canvas, strSQL, headerFont, leftOfTable, topOfTable, rightOfTable, bottomOfTable, mult * (float)Convert.ToDouble(fontsize), "Center");
                }
            }
            catch
            {
                // no logo? Use community name for letterhead as text.
                canvas.SetColorFill(new iTextSharp.text.Color(Convert.ToInt32("0x1E4488", 16)));
                strSQL = Detail.GetCommunityName();
                AddToCanvas(canvas, strSQL, headerFont, leftOfTable, topOfTable, rightOfTable, bottomOfTable, mult * (float)Convert.ToDouble(fontsize), "Center");
            }

            // Sets the fill color for the rest of the text, replacing the one used for the
            // letterhead.
            canvas.SetColorFill(new iTextSharp.text.Color(Convert.ToInt32("0xFF000000", 16)));

            // Move 5 lines down the page
            for (int i = 0; i <= 4; i++)
            {
                NextPDFLine(ref currdrop, linespc, ref topOfTable, ref bottomOfTable, descent, fontsize, bottomPage, topPage, page, doc);
            }

            // Print title
            strSQL = "Event tickets";
            AddToCanvas(canvas, strSQL, headerFont, leftOfTable, topOfTable, rightOfTable, bottomOfTable, mult * (float)Convert.ToDouble(fontsize), "Center");

            for (int i = 0; i < 3; i++)
            {
                NextPDFLine(ref currdrop, linespc, ref topOfTable, ref bottomOfTable, descent, fontsize, bottomPage, topPage, page, doc);
            }

            // Reads the cached list, so the column names used below (EventDate, EventName,
            // EventDateFormatted, Address1, TicketSummary and so on) must be present in the table
            // that Detail.GetUserTickets returns.
            i_class_rows = dt_UserEventTickets.Rows.Count;

            if (i_class_rows > 0)
            {
                int iEventCount = 0;
                foreach (DataRow dr_Tickets in dt_UserEventTickets.Rows)
                {
                    iEventCount++;
                    // Reserving 7 lines before each event, for example 650 + 100.8 ≥ 717, starts a
                    // new page so a date is not left alone at the bottom.
                    EnsureSpaceOrNewPage(wrap_width + leading_multiple + 1, linespc, ref currdrop, ref topOfTable, ref bottomOfTable, descent, fontsize, bottomPage, topPage, page, doc);

                    strSQL = dr_Tickets["EventDate"].ToString();
                    AddToCanvas(canvas, strSQL, eventTitleFont, leftOfTable, topOfTable, eventDateEnd, bottomOfTable, mult * (float)Convert.ToDouble(fontsize), "Default");

                    EnsureSpaceOrNewPage(7, linespc, ref currdrop, ref topOfTable, ref bottomOfTable, descent, fontsize, bottomPage, topPage, page, doc);

                    float eventNameWrap = 75;

                    strSQL = dr_Tickets["EventName"].ToString();

                    // The event name wraps at 75 characters between the second column and the
                    // right margin, and moves down one line for each wrapped line.
                    PrintDataToPDF(strSQL, doc, page, canvas, eventTitleFont, fontsize, (int)eventNameWrap, Col2, rightOfTable, ref currdrop, ref topOfTable, ref bottomOfTable, mult, linespc, descent, bottomPage, topPage, true);

                    NextPDFLine(ref currdrop, linespc, ref topOfTable, ref bottomOfTable, descent, fontsize, bottomPage, topPage, page, doc);
                    PrintClassColumnHeaders(canvas, doc, page, leftOfTable, rightOfTable, ref currdrop, ref topOfTable, ref bottomOfTable, mult, linespc, descent, fontsize, bottomPage, topPage, editorFontBold);

                    NextPDFLine(ref currdrop, linespc, ref topOfTable, ref bottomOfTable, descent, fontsize, bottomPage, topPage, page, doc);
                    PrintClassRow5Columns(dr_Tickets, canvas, doc, page, leftOfTable, rightOfTable, ref currdrop, ref topOfTable, ref bottomOfTable, mult, linespc, descent, fontsize, bottomPage, topPage, editorFont, editorFontBold);

                    // Preparing 2 spots for next loop iteration
                    for (int i = 0; i < 2; i++)
                    {
                        NextPDFLine(ref currdrop, linespc, ref topOfTable, ref bottomOfTable, descent, fontsize, bottomPage, topPage, page, doc);
                    }

                    // If there are more tickets, we need a line to separate this set from the next
                    if (iEventCount < i_class_rows)
                    {
                        DrawLine(canvas, leftOfTable, topOfTable, rightOfTable, bottomOfTable, true);

                        // Preparing 2 spots for next loop iteration
                        for (int i = 0; i < 2; i++)
                        {
                            NextPDFLine(ref currdrop, linespc, ref topOfTable, ref bottomOfTable, descent, fontsize, bottomPage, topPage, page, doc);
                        }
                    }
                }
            }

            // Closing the document writes out the PDF, and closing the stream releases the file so
            // PdfReader can open it below.
            doc.Close();
            fs.Close();

            //
            // We now need to go back and edit the footer with a "Page n of nn" type text.  So let's use the
            //   temporary file we created in "phase-1" above as source, and build another temp file this time
            //   where we edit the bottom of each page.
            //
            string tempFileName2 = System.IO.Path.GetTempFileName();
            FileStream fs2 = new FileStream(tempFileName2, FileMode.Create);

            Document doc2 = new Document(PageSize.LETTER);
            PdfWriter writer2 = PdfWriter.GetInstance(doc2, fs2);
            doc2.Open();

            // The first-pass file is read back so each page can be imported as a template once the
            // total page count is known.
            PdfReader reader = new PdfReader(tempFileName1);

            int numberOfPages = reader.NumberOfPages;

            for (int pageCounter = 1; pageCounter <= numberOfPages; pageCounter++)
            {
                PdfImportedPage ipage;
                PdfContentByte ICanvas;
                doc2.NewPage();

                ipage = writer2.GetImportedPage(reader, pageCounter);

                // The footer text and the imported page both go on the under-content layer; the
                // template is added after the footer text on the same canvas.
                ICanvas = writer2.DirectContentUnder;

                string PageOfPageText = $"Page {pageCounter.ToString()} of {numberOfPages.ToString()}";

                // The footer box reuses the first-pass offsets, about 34 to 45 points above the
                // bottom edge, centred between the margins.
                AddToCanvas(ICanvas, PageOfPageText, editorFont, leftOfTable, topOfFooter, rightOfTable, bottomOfFooter, mult * (float)Convert.ToDouble(fontsize), "Center");

                //Below is required to actually imprint the page we built prior
                //     with the actual PDF page that has the written material on it!
                ICanvas.AddTemplate(ipage, 0, 0);
            }

            doc2.Close();
            fs2.Close();

            // The finished second file is sent as an attachment named EventTickets.pdf. Clear
            // drops output already buffered, and End stops the rest of the page lifecycle so no
            // HTML follows the bytes.
            var tempFile2_Bytes = File.ReadAllBytes(tempFileName2);
            String stringTempFileName2 = "EventTickets";

            Response.Clear();
            Response.Buffer = true;
            Response.AppendHeader("content-disposition", "attachment;filename=" + stringTempFileName2 + ".pdf");
            Response.ContentType = "application/pdf";
            Response.BinaryWrite(tempFile2_Bytes);
            Response.Flush();
            Response.End();
        }

        #region PDF Method Helpers

        /// <summary>
        /// Starts a new page when the requested number of lines would reach the lower limit. For
        /// example, 650 + 7 × 14.4 = 750.8 ≥ 717 moves the cursor to 64.4 on a new page.
        /// </summary>
        protected static void EnsureSpaceOrNewPage(int linesNeeded, float linespc, ref float currdrop, ref float fTop, ref float fBtm, float descent, int fontsize, float bottomPage, float topPage, Rectangle pageSize, Document document)
        {
            if (currdrop + (linesNeeded * linespc) >= bottomPage)
            {
                NewPDFPage(ref currdrop, linespc, ref fTop, ref fBtm, descent, fontsize, topPage, pageSize, document);
            }
        }

        /// <summary>
        /// Columns are equal fifths with a 6-point gap before the next column. The first and last
        /// headers are empty and are skipped, so only three labels are drawn. It draws on the
        /// current line without advancing, so the caller moves down afterwards.
        /// </summary>
        protected void PrintClassColumnHeaders(PdfContentByte canvas, Document document, Rectangle pageSize, float leftPage, float rightPage, ref float currdrop, ref float fTop, ref float fBtm, float leadingMult, float linespc, float descent, int fontsize, float bottomPage, float topPage, iTextSharp.text.Font headerFont)
        {
            float width = (rightPage - leftPage) / 5.0f;
            float[] colStarts = { leftPage, leftPage + width, leftPage + width * 2, leftPage + width * 3, leftPage + width * 4 };
            float[] colEnds = { colStarts[1] - 6, colStarts[2] - 6, colStarts[3] - 6, colStarts[4] - 6, rightPage };

            string[] gridItemHeaders = { "", "Date and time", "Location", "Tickets", "" };

            if (currdrop + linespc >= bottomPage)
                NewPDFPage(ref currdrop, linespc, ref fTop, ref fBtm, descent, fontsize, topPage, pageSize, document);

            for (int i = 0; i < gridItemHeaders.Length; i++)
            {
                if (!string.IsNullOrWhiteSpace(gridItemHeaders[i]))
                {
                    AddToCanvas(canvas, gridItemHeaders[i], headerFont, colStarts[i], fTop, colEnds[i], fBtm, leadingMult * fontsize, "Default");
                }
            }
        }

        /// <summary>
        /// The first column stays empty; date, location and tickets go in columns two to four. The
        /// row height comes from the date and location text. All three columns start from the same
        /// saved position, then the cursor moves down maxLinesNeeded + 1 lines. For example, 2 date
        /// lines and 3 location lines advance 4 × 14.4 = 57.6 points.
        /// </summary>
        private void PrintClassRow5Columns(DataRow dr_Events, PdfContentByte canvas, Document document, Rectangle pageSize, float leftPage, float rightPage, ref float currdrop, ref float fTop, ref float fBtm, float leadingMult, float linespc, float descent, int fontsize, float bottomPage, float topPage, iTextSharp.text.Font font, iTextSharp.text.Font fontBold)
        {
            // Five equal sized columns for info
            float width = (rightPage - leftPage) / 5.0f;
            float Col2 = leftPage + width;    // Date and time
            float subGroupLocStart = leftPage + width * 2; // Location
            float Col3 = leftPage + width * 3;  // Tickets
            float ColRight = leftPage + width * 4;
            float subColDateEnd = subGroupLocStart - 6;  // Date and time
            float subGroupLocEnd = Col3 - 6; // Location
            float subColTktEnd = ColRight - 6;  // Tickets

            int itemWrapWidth = 25;

            string eventDateCol = string.Join("\n", dr_Events["EventDateFormatted"].ToString(), dr_Events["EventTimeFormatted"].ToString());

            List<string> eventLocCol = new List<string>();
            if (!string.IsNullOrWhiteSpace(dr_Events["Address1"].ToString()))
                eventLocCol.Add(dr_Events["Address1"].ToString());

            if (!string.IsNullOrWhiteSpace(dr_Events["Address2"].ToString()))
                eventLocCol.Add(dr_Events["Address2"].ToString());

            eventLocCol.Add($"{dr_Events["City"].ToString()}, {dr_Events["State"].ToString()} {dr_Events["Zip"].ToString()}");

            string eventLocColJoined = string.Join("\n", eventLocCol);
            // Each "<br/>" in TicketSummary becomes a line break, so every ticket entry prints on
            // its own line.
            string eventTktCol = String.IsNullOrWhiteSpace(dr_Events["TicketSummary"].ToString()) ? "" : dr_Events["TicketSummary"].ToString().Replace("<br/>", "\n");

            // ***********  Find the max lines needed
            // Get the column that has the most amount of lines needed
            int maxLinesNeeded = new int[]{
                GetLinesNeeded(eventDateCol.Split('\n'), itemWrapWidth),
                GetLinesNeeded(eventLocColJoined.Split('\n'), itemWrapWidth)}.Max();

            // Ensure space is available for the row, or create new page
            if (currdrop + (linespc * (maxLinesNeeded + 1)) >= bottomPage)
            {
                NewPDFPage(ref currdrop, linespc, ref fTop, ref fBtm, descent, fontsize, topPage, pageSize, document);
            }

            // Store the initial line property values before printing so we can reset as needed for the next column
            float startingDrop = currdrop;
            float startingTop = fTop;
            float startingBottom = fBtm;

            // Print out the "Date" column
            ResetCursor(startingDrop, startingTop, startingBottom, ref currdrop, ref fTop, ref fBtm);
            PrintColumn(eventDateCol, document, pageSize, canvas, font, fontsize, itemWrapWidth, Col2, subColDateEnd, ref currdrop, ref fTop, ref fBtm, leadingMult, linespc, descent, bottomPage, topPage);

            // Print out the "Location" column
            ResetCursor(startingDrop, startingTop, startingBottom, ref currdrop, ref fTop, ref fBtm);
            PrintColumn(eventLocColJoined, document, pageSize, canvas, font, fontsize, itemWrapWidth, subGroupLocStart, subGroupLocEnd, ref currdrop, ref fTop, ref fBtm, leadingMult, linespc, descent, bottomPage, topPage);

            // Print out the "Ticket" column
            ResetCursor(startingDrop, startingTop, startingBottom, ref currdrop, ref fTop, ref fBtm);
            PrintColumn(eventTktCol, document, pageSize, canvas, font, fontsize, itemWrapWidth, Col3, subColTktEnd, ref currdrop, ref fTop, ref fBtm, leadingMult, linespc, descent, bottomPage, topPage);

            // Reset the y position of the row now that we are done printing this column
            ResetCursor(startingDrop, startingTop, startingBottom, ref currdrop, ref fTop, ref fBtm);
            currdrop = startingDrop + (linespc * (maxLinesNeeded + 1));
            fTop = pageSize.GetTop(currdrop + (fontsize + 3)) - descent;
            fBtm = pageSize.GetTop(currdrop) - descent;
        }

        /// <summary>
        /// Each newline-separated piece is trimmed and printed on its own, wrapping at wrapWidth
        /// characters and taking at least one line.
        /// </summary>
        protected void PrintColumn(string text, Document document, Rectangle pageSize, PdfContentByte canvas, iTextSharp.text.Font font, int fontsize, int wrapWidth, float startX, float endX, ref float currdrop, ref float fTop, ref float fBtm, float leadingMult, float linespc, float descent, float bottomPage, float topPage)
        {
            foreach (var line in text.Split('\n'))
            {
                PrintDataToPDF(line.Trim(), document, pageSize, canvas, font, fontsize, wrapWidth, startX, endX, ref currdrop, ref fTop, ref fBtm, leadingMult, linespc, descent, bottomPage, topPage, true);
            }
        }

        /// <summary>
        /// Puts the cursor and line box back to the saved row start before the next column is
        /// printed.
        /// </summary>
        protected void ResetCursor(float startDrop, float startTop, float startBtm, ref float currdrop, ref float fTop, ref float fBtm)
        {
            currdrop = startDrop;
            fTop = startTop;
            fBtm = startBtm;
        }

        /// <summary>
        /// Draws one horizontal rule at the btm y from lft to rgt. When isGrey is set, the first
        /// stroke color is applied before drawing; a second fixed stroke color is set after drawing
        /// for later strokes.
        /// </summary>
        protected void DrawLine(PdfContentByte canvas, float lft, float top, float rgt, float btm, bool isGrey)
        {
            if (isGrey)
                canvas.SetColorStroke(new iTextSharp.text.Color(Convert.ToInt32("0xFFC1C5C8", 16)));

            canvas.MoveTo(lft, btm);
            canvas.LineTo(rgt, btm);
            canvas.Stroke();

            // reset stroke color
            canvas.SetColorStroke(new iTextSharp.text.Color(Convert.ToInt32("0xFF1B1B1F", 16)));
        }

        /// <summary>
        /// Estimates printed lines by character count, word by word, in the same way PrintDataToPDF
        /// wraps. Items no longer than colWidth count as 1. For a single item "1234 Long Street
        /// Name Avenue Apt 5" at width 25, adding "Avenue " pushes the running string to 29
        /// characters, which counts one line, and the rest fits on a second line, giving 2.
        /// </summary>
        protected static int GetLinesNeeded(string[] textArray, int colWidth)
        {
            int DateNumLines;
            DateNumLines = 0;
            string Terms2 = "";
            string wrapString = "";

            for (int i = 0; i < textArray.Length; i++)
            {
                string strItem = textArray[i];

                // Will this item drop to the next line?
                if (strItem.Length > colWidth)
                {
                    string[] wrapList = strItem.Split(' ');

                    // we will go one word at a time
                    for (int ii = 0; ii < wrapList.Length; ii++)
                    {
                        // check the str for length and whether the end
                        // of the word is in the column width.
                        wrapString += wrapList[ii] + " ";
                        if (wrapString.Length > colWidth)
                        {
                            if (Terms2.Length > 0)
                            {
                                DateNumLines += 1;
                            }

                            Terms2 = wrapString = wrapList[ii] + " ";

                            // A single word longer than the width adds one line for every colWidth
                            // − 1 characters removed, matching the hyphen split in PrintDataToPDF.
                            while (Terms2.Length > colWidth)
                            {
                                Terms2 = Terms2.Substring(colWidth - 1);
                                DateNumLines += 1;
                            }
                        }
                        else
                        {
                            Terms2 = Terms2 + wrapList[ii] + " ";
                        }
                    }
                }
                DateNumLines += 1;
            }

            return DateNumLines;
        }

        /// <summary>
        /// Line breaks inside the text become spaces, so each call prints one flowing string. Text
        /// longer than width is wrapped at word boundaries, and each full line is drawn and
        /// followed by NextPDFLine when newline is true. For example, at width 25 a 30-character
        /// word prints its first 24 characters plus "-", and the last 6 carry on into the next
        /// line.
        /// </summary>
        protected static void PrintDataToPDF(string theText, Document document, Rectangle pageSize, PdfContentByte canvas, iTextSharp.text.Font font, int fontsize, int width, float start, float end, ref float currdrop, ref float fTop, ref float fBtm, float leadingMult, float linespc, float descent, float bottomPage, float topPage, bool newline = false, string position = "Default")
        {
            string actLine = "";
            string wrapString = "";

            // Make all linefeeds a space
            theText = theText.Replace("\r\n", " ").Replace("\r", " ").Replace("\n", " ");

            if (theText.Length > width)
            {
                string[] wrapList = theText.Split(' ');

                // we will go one word at a time
                for (int i = 0; i < wrapList.Length; i++)
                {
                    // check the str for length and whether the end
                    // of the word is in the width space.
                    wrapString = wrapString + wrapList[i] + " ";
                    if (wrapString.Length > width)
                    {
                        if (actLine.Length > 0)
                        {
                            AddToCanvas(canvas, actLine.Trim(), font, start, fTop, end, fBtm, leadingMult * (float)Convert.ToDouble(fontsize), position);

                            if (newline)
                            {
                                NextPDFLine(ref currdrop, linespc, ref fTop, ref fBtm, descent, fontsize, bottomPage, topPage, pageSize, document);
                            }
                        }
                        actLine = wrapString = wrapList[i] + " ";

                        while (actLine.Length > width)
                        {
                            // Break a word that is longer than the width and hyphenate it
                            string sbSay = actLine.Substring(0, width - 1) + "-";

                            actLine = actLine.Substring(width - 1);
                            AddToCanvas(canvas, sbSay.Trim(), font, start, fTop, end, fBtm, leadingMult * (float)Convert.ToDouble(fontsize), position);

                            if (newline)
                            {
                                NextPDFLine(ref currdrop, linespc, ref fTop, ref fBtm, descent, fontsize, bottomPage, topPage, pageSize, document);
                            }
                        }
                    }
                    else
                    {
                        actLine = actLine + wrapList[i] + " ";
                    }
                }
            }
            else
            {
                actLine = theText;
            }

            // The remaining text, or the whole text when it fit, is drawn last on the current
            // line.
            AddToCanvas(canvas, actLine.Trim(), font, start, fTop, end, fBtm, leadingMult * (float)Convert.ToDouble(fontsize), position);

            if (newline)
            {
                NextPDFLine(ref currdrop, linespc, ref fTop, ref fBtm, descent, fontsize, bottomPage, topPage, pageSize, document);
            }
        }

        /// <summary>
        /// Moves down one line and recomputes the line box. When the new position reaches the
        /// limit, for example 705.6 + 14.4 = 720 ≥ 717, it starts a new page and continues at 64.4.
        /// </summary>
        protected static void NextPDFLine(ref float currdrop, float linespc, ref float fTop, ref float fBtm, float descent, int fontsize, float bottom, float top, Rectangle pageSize, Document document)
        {
            currdrop = currdrop + linespc;
            fTop = pageSize.GetTop(currdrop + (fontsize + 3)) - descent;
            fBtm = pageSize.GetTop((float)currdrop) - descent;

            // Will this line write off the end of the page?
            if (currdrop >= bottom)
            {
                NewPDFPage(ref currdrop, linespc, ref fTop, ref fBtm, descent, fontsize, top, pageSize, document);
            }
        }

        /// <summary>
        /// Starts the next page and places the cursor one line below the top margin, the same
        /// first-line position as the first page. Later canvas writes go to the new page.
        /// </summary>
        protected static void NewPDFPage(ref float currdrop, float linespc, ref float fTop, ref float fBtm, float descent, int fontsize, float top, Rectangle pageSize, Document document)
        {
            currdrop = top;
            document.NewPage();
            currdrop = currdrop + linespc;
            fTop = pageSize.GetTop(currdrop + (fontsize + 3)) - descent;
            fBtm = pageSize.GetTop((float)currdrop) - descent;
        }

        /// <summary>
        /// ColumnText draws only what fits in the box; with an 11-point tall box that is about one
        /// line, so callers wrap long text before calling.
        /// </summary>
        protected static void AddToCanvas(PdfContentByte canvas, string theText, iTextSharp.text.Font font, float lft, float top, float rgt, float btm, float leading, string strAlign)
        {
            ColumnText ct = new ColumnText(canvas);

            ct.SetSimpleColumn(new Phrase(theText, font),
                lft, top, rgt, btm, leading, GetElementAlignment(strAlign));
            ct.Go();
        }

        /// <summary>
        /// Maps "Right" and "Center" to iText alignments; "Default" and any other string give left
        /// alignment.
        /// </summary>
        protected static int GetElementAlignment(string fontAlignment)
        {
            switch (fontAlignment)
            {
                case "Default":
                    return Element.ALIGN_LEFT;

                case "Right":
                    return Element.ALIGN_RIGHT;

                case "Center":
                    return Element.ALIGN_CENTER;

                default:
                    return Element.ALIGN_LEFT;
            }
        }

        #endregion PDF Method Helpers
    }
}
