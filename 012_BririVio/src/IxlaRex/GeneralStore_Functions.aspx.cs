/*
 * Builds the HTML bodies of the store's notification emails: event tickets, rescheduling and
 * cancellation, the return and refund confirmations, and return or cancel requests. Each builder
 * holds a fixed template with [[...]] style tokens and {{...}} fields, and passes it to
 * Finish_HTML. ReplaceSettingsPlaceholders fills the store-wide fields from the first settings
 * row, using GetAbsoluteUrl to make links absolute when a request context exists. Two query
 * helpers load community education session rows and event attendee rows to feed these emails. The
 * small Language and Configuration classes hold a session-backed default language and two fixed
 * flags.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Net;
using MySql.Data.MySqlClient;
using TelmeLio;
using Telerik.Web.UI;
using System.Web.Caching;
using System.Net.Http;
using System.Configuration;
using EvroVex;

namespace IxlaRex
{
    public partial class GeneralStore
    {

        public partial class Email
        {
            /// <summary>
            /// Plain data holder for one cancelled community education line item; it has no logic,
            /// and nothing here sets the units of Cost, CancellationFee or CancellationDeadline.
            /// </summary>
            public class CancelCommunityEdEmailItem
            {
                public string AutoSequenceID { get; set; }
                public string CommunityEducationID { get; set; }
                public string OrderID { get; set; }
                public string Name { get; set; }
                public string Dates { get; set; }
                public string Days { get; set; }
                public string Time { get; set; }
                public double Cost { get; set; }
                public string StartDate { get; set; }
                public bool HasCancellationFee { get; set; }
                public double CancellationFee { get; set; }
                public int CancellationDeadline { get; set; }
                public string Participants { get; set; }
                public string ThumbnailUrl { get; set; }
                public string UserEmail { get; set; }
                public string UserFirstName { get; set; }
            }

            /// <summary>
            /// Groups the cancelled items of one order with the recipient and the refund total;
            /// Items starts as an empty list, so callers can add to it without a null check.
            /// </summary>
            public class CancelCommunityEdEmailModel
            {
                public string OrderNumber { get; set; }
                public string UserFirstName { get; set; }
                public string UserEmail { get; set; }
                public string CommunityEducationID { get; set; }
                public string SessionID { get; set; }

                public double RefundTotal { get; set; }
                public List<CancelCommunityEdEmailItem> Items { get; set; } = new List<CancelCommunityEdEmailItem>();
            }

            /// <summary>
            /// {{EventName}} appears twice here; string.Replace swaps every occurrence, so one
            /// replace fills both. The image source appends "&amp;amp;mode=cover" directly, so
            /// {{ProductImageURL}} must already carry a query string for that to join as a
            /// parameter. {{HelpMessage}} sits outside any block, and GetStandardHelpMessageHtml
            /// output brings its own [[BLOCK]] wrapper for that slot.
            /// </summary>
            public static string GetEventTicketsEmailHtml()
            {
                string html;

                html = @"
						[[BLOCK]]<p style=""[[TEXT]]"">Thank you for purchasing tickets to {{EventName}}. Your order is confirmed, and your tickets are ready.</p>[[/BLOCK]]
						[[BLOCK]]
						<table role=""presentation"" width=""100%"" cellpadding=""0"" cellspacing=""0"" border=""0"">
							<tr>
								<td valign=""middle"" style=""padding-right:16px;white-space:nowrap;"">
									<p style=""[[FONT]]font-size:28px;line-height:34px;font-weight:bold;color:#44464F;margin:0;text-align:center;"">{{EventDate}}</p>
								</td>
								<td width=""100"" valign=""middle"" style=""padding-right:16px;"">
									<img src=""{{ProductImageURL}}&amp;mode=cover"" width=""100"" height=""100"" alt="""" style=""display:block;width:100px;height:100px;border-radius:12px;border:0;"">
								</td>
								<td valign=""middle"" width=""100%"">
									<p style=""[[FONT]]font-size:22px;line-height:28px;color:#44464F;margin:0;"">{{EventName}}</p>
								</td>
							</tr>
						</table>
						[[/BLOCK]]
						[[BLOCK]][[DIVIDER]][[/BLOCK]]
						[[BLOCK]]
						<table role=""presentation"" width=""100%"" cellpadding=""0"" cellspacing=""0"" border=""0"">
							<tr>
								<td width=""33%"" valign=""top"" style=""padding-right:24px;"">
									<p style=""[[TEXTBOLD]]padding-bottom:8px;"">Date and time</p>
									<p style=""[[TEXT]]"">{{DateAndTime}}</p>
								</td>
								<td width=""33%"" valign=""top"" style=""padding-right:24px;"">
									<p style=""[[TEXTBOLD]]padding-bottom:8px;"">Location</p>
									<p style=""[[TEXT]]"">{{Location}}</p>
								</td>
								<td width=""33%"" valign=""top"">
									<p style=""[[TEXTBOLD]]padding-bottom:8px;"">Tickets</p>
									<p style=""[[TEXT]]"">{{Tickets}}</p>
								</td>
							</tr>
						</table>
						[[/BLOCK]]
						[[BLOCK]]
						<table role=""presentation"" cellpadding=""0"" cellspacing=""0"" border=""0"">
							<tr>
								<td align=""center"" bgcolor=""#46464A"" style=""border-radius:100px;"">
									<a href=""{{EventTicketsURL}}"" target=""_blank"" style=""[[BTN]]"">View tickets</a>
								</td>
							</tr>
						</table>
						[[/BLOCK]]
						{{HelpMessage}}";

                return Finish_HTML(html);
            }

            /// <summary>
            /// Only the opening blocks (reason, refund contact {{EventEmail}}, "new date" line)
            /// differ from the tickets template; the header table, detail columns and button below
            /// are a copy of it, so a layout change must be made in both.
            /// </summary>
            public static string GetEventRescheduledEmailHtml()
            {
                string html;

                html = @"
						[[BLOCK]]<p style=""[[TEXT]]"">We wanted to let you know that {{EventName}} has been rescheduled. </p>[[/BLOCK]]
						[[BLOCK]]
						<p style=""[[TEXTBOLD]]padding-bottom:8px;"">Reason for rescheduling</p>
						<p style=""[[TEXT]]"">{{ReschedulingReason}}</p>
						[[/BLOCK]]
						[[BLOCK]]<p style=""[[TEXT]]"">If you can no longer attend, contact us at {{EventEmail}} to request a refund.</p>[[/BLOCK]]
						[[BLOCK]]<p style=""[[TEXT]]"">Here's the new date and time:</p>[[/BLOCK]]
						[[BLOCK]]
						<table role=""presentation"" width=""100%"" cellpadding=""0"" cellspacing=""0"" border=""0"">
							<tr>
								<td valign=""middle"" style=""padding-right:16px;white-space:nowrap;"">
									<p style=""[[FONT]]font-size:28px;line-height:34px;font-weight:bold;color:#44464F;margin:0;text-align:center;"">{{EventDate}}</p>
								</td>
								<td width=""100"" valign=""middle"" style=""padding-right:16px;"">
									<img src=""{{ProductImageURL}}&amp;mode=cover"" width=""100"" height=""100"" alt="""" style=""display:block;width:100px;height:100px;border-radius:12px;border:0;"">
								</td>
								<td valign=""middle"" width=""100%"">
									<p style=""[[FONT]]font-size:22px;line-height:28px;color:#44464F;margin:0;"">{{EventName}}</p>
								</td>
							</tr>
						</table>
						[[/BLOCK]]
						[[BLOCK]][[DIVIDER]][[/BLOCK]]
						[[BLOCK]]
						<table role=""presentation"" width=""100%"" cellpadding=""0"" cellspacing=""0"" border=""0"">
							<tr>
								<td width=""33%"" valign=""top"" style=""padding-right:24px;"">
									<p style=""[[TEXTBOLD]]padding-bottom:8px;"">Date and time</p>
									<p style=""[[TEXT]]"">{{DateAndTime}}</p>
								</td>
								<td width=""33%"" valign=""top"" style=""padding-right:24px;"">
									<p style=""[[TEXTBOLD]]padding-bottom:8px;"">Location</p>
									<p style=""[[TEXT]]"">{{Location}}</p>
								</td>
								<td width=""33%"" valign=""top"">
									<p style=""[[TEXTBOLD]]padding-bottom:8px;"">Tickets</p>
									<p style=""[[TEXT]]"">{{Tickets}}</p>
								</td>
							</tr>
						</table>
						[[/BLOCK]]
						[[BLOCK]]
						<table role=""presentation"" cellpadding=""0"" cellspacing=""0"" border=""0"">
							<tr>
								<td align=""center"" bgcolor=""#46464A"" style=""border-radius:100px;"">
									<a href=""{{EventTicketsURL}}"" target=""_blank"" style=""[[BTN]]"">View tickets</a>
								</td>
							</tr>
						</table>
						[[/BLOCK]]
						{{HelpMessage}}";

                return Finish_HTML(html);
            }

            /// <summary>
            /// Shorter than the other event mails: the date and refund amount sit inside the
            /// opening sentence and there is no ticket table or button, so the caller must fill
            /// {{EventDate}} and {{RefundAmount}} as ready-to-read text.
            /// </summary>
            public static string GetEventCancellationEmailHtml()
            {
                string html;

                html = @"
						[[BLOCK]]<p style=""[[TEXT]]"">We wanted to let you know that {{EventName}} on {{EventDate}} has been cancelled. You will receive a refund of {{RefundAmount}}.</p>[[/BLOCK]]
						[[BLOCK]]
						<p style=""[[TEXTBOLD]]padding-bottom:8px;"">Cancellation reason</p>
						<p style=""[[TEXT]]"">{{CancellationReason}}</p>
						[[/BLOCK]]
						{{HelpMessage}}";

                return Finish_HTML(html);
            }

            /// <summary>
            /// {{HelpMessage}} comes before the item list here, unlike the event templates where it
            /// closes the body. {{ProductList}} sits between blocks, so the caller supplies
            /// complete, already wrapped rows.
            /// </summary>
            public static string GetApparelAccessoriesReturnEmailHtml()
            {
                string html;

                html = @"
						[[BLOCK]]<p style=""[[TEXT]]"">Thank you for returning your items. Your refund has been processed.</p>[[/BLOCK]]
						{{HelpMessage}}
						[[BLOCK]]
						<p style=""[[TEXTBOLD]]"">Items returned</p>
						[[DIVIDER]]
						[[/BLOCK]]
						{{ProductList}}
						[[BLOCK]]
						<table role=""presentation"" width=""100%"" cellpadding=""0"" cellspacing=""0"" border=""0"">
							<tr>
								<td><p style=""[[TEXTBOLD]]"">Total</p></td>
								<td align=""right""><p style=""[[TEXT]]"">{{TotalPrice}}</p></td>
							</tr>
						</table>
						[[/BLOCK]]";

                return Finish_HTML(html);
            }

            /// <summary>
            /// {{ClassName}} is used three times and filled by one replace. The template only lays
            /// out {{ClassFee}}, {{CancellationFee}} and {{TotalPrice}} side by side; any
            /// arithmetic linking them, such as fee minus cancellation fee, is up to the caller.
            /// </summary>
            public static string GetCommunityEdReturnEmailHtml()
            {
                string html;

                html = @"
						[[BLOCK]]<p style=""[[TEXT]]"">This email confirms that you've successfully cancelled your enrollment in {{ClassName}}.</p>[[/BLOCK]]
						{{ProductList}}
						[[BLOCK]]<p style=""[[TEXTBOLD]]"">Order #{{OrderNumber}}</p>[[/BLOCK]]
						[[BLOCK]][[DIVIDER]][[/BLOCK]]
						[[BLOCK]]
						<table role=""presentation"" width=""100%"" cellpadding=""0"" cellspacing=""0"" border=""0"">
							<tr>
								<td style=""padding-bottom:12px;""><p style=""[[TEXTBOLD]]"">{{ClassName}} fee refund </p></td>
								<td align=""right"" style=""padding-bottom:12px;""><p style=""[[TEXT]]"">{{ClassFee}}</p></td>
							</tr>
							<tr>
								<td><p style=""[[TEXTBOLD]]"">{{ClassName}} cancellation fee</p></td>
								<td align=""right""><p style=""[[TEXT]]"">{{CancellationFee}}</p></td>
							</tr>
						</table>
						[[/BLOCK]]
						[[BLOCK]][[DIVIDER]][[/BLOCK]]
						[[BLOCK]]
						<table role=""presentation"" width=""100%"" cellpadding=""0"" cellspacing=""0"" border=""0"">
							<tr>
								<td><p style=""[[TEXTBOLD]]"">Amount to be refunded</p></td>
								<td align=""right""><p style=""[[TEXT]]"">{{TotalPrice}}</p></td>
							</tr>
						</table>
						[[/BLOCK]]
						{{HelpMessage}}";

                return Finish_HTML(html);
            }

            /// <summary>
            /// Same layout as the apparel return template; only the opening sentence differs.
            /// </summary>
            public static string GetFundraiserReturnEmailHtml()
            {
                string html;

                html = @"
						[[BLOCK]]<p style=""[[TEXT]]"">Your refund has been processed.</p>[[/BLOCK]]
						{{HelpMessage}}
						[[BLOCK]]
						<p style=""[[TEXTBOLD]]"">Items returned</p>
						[[DIVIDER]]
						[[/BLOCK]]
						{{ProductList}}
						[[BLOCK]]
						<table role=""presentation"" width=""100%"" cellpadding=""0"" cellspacing=""0"" border=""0"">
							<tr>
								<td><p style=""[[TEXTBOLD]]"">Total</p></td>
								<td align=""right""><p style=""[[TEXT]]"">{{TotalPrice}}</p></td>
							</tr>
						</table>
						[[/BLOCK]]";

                return Finish_HTML(html);
            }

            /// <summary>
            /// Same layout as the apparel and fundraiser return templates, with a ticket-specific
            /// opening sentence.
            /// </summary>
            public static string GetEventsReturnEmailHtml()
            {
                string html;

                html = @"
						[[BLOCK]]<p style=""[[TEXT]]"">Your ticket has been cancelled and your refund has been processed.</p>[[/BLOCK]]
						{{HelpMessage}}
						[[BLOCK]]
						<p style=""[[TEXTBOLD]]"">Items returned</p>
						[[DIVIDER]]
						[[/BLOCK]]
						{{ProductList}}
						[[BLOCK]]
						<table role=""presentation"" width=""100%"" cellpadding=""0"" cellspacing=""0"" border=""0"">
							<tr>
								<td><p style=""[[TEXTBOLD]]"">Total</p></td>
								<td align=""right""><p style=""[[TEXT]]"">{{TotalPrice}}</p></td>
							</tr>
						</table>
						[[/BLOCK]]";

                return Finish_HTML(html);
            }

            /// <summary>
            /// {{PickupLocation}} and {{PickupHours}} are filled by ReplaceSettingsPlaceholders
            /// from the store settings, not by the caller. A divider separates the item list from
            /// the refund amount.
            /// </summary>
            public static string GetReturnRequestedEmailHtml()
            {
                string html;

                html = @"
						[[BLOCK]]<p style=""[[TEXT]]"">Your return has been started. Complete your return by dropping off the items at the school.</p>[[/BLOCK]]
						[[BLOCK]]
						<p style=""[[TEXTBOLD]]"">Dropoff location:</p>
						<p style=""[[TEXT]]"">{{PickupLocation}}</p>
						[[/BLOCK]]
						[[BLOCK]]
						<p style=""[[TEXTBOLD]]"">Dropoff time:</p>
						<p style=""[[TEXT]]"">{{PickupHours}}</p>
						[[/BLOCK]]
						{{HelpMessage}}
						[[BLOCK]]
						<p style=""[[TEXTBOLD]]"">Items to be returned</p>
						[[DIVIDER]]
						[[/BLOCK]]
						{{ProductList}}
						[[BLOCK]][[DIVIDER]][[/BLOCK]]
						[[BLOCK]]
						<table role=""presentation"" width=""100%"" cellpadding=""0"" cellspacing=""0"" border=""0"">
							<tr>
								<td><p style=""[[TEXTBOLD]]"">Amount to be refunded</p></td>
								<td align=""right""><p style=""[[TEXT]]"">{{TotalPrice}}</p></td>
							</tr>
						</table>
						[[/BLOCK]]";

                return Finish_HTML(html);
            }

            /// <summary>
            /// Same shape as the return-requested template without the drop-off blocks.
            /// </summary>
            public static string GetCancelRequestedEmailHtml()
            {
                string html;

                html = @"
						[[BLOCK]]<p style=""[[TEXT]]"">We are processing your cancellation request.</p>[[/BLOCK]]
						{{HelpMessage}}
						[[BLOCK]]
						<p style=""[[TEXTBOLD]]"">Items to be cancelled</p>
						[[DIVIDER]]
						[[/BLOCK]]
						{{ProductList}}
						[[BLOCK]][[DIVIDER]][[/BLOCK]]
						[[BLOCK]]
						<table role=""presentation"" width=""100%"" cellpadding=""0"" cellspacing=""0"" border=""0"">
							<tr>
								<td><p style=""[[TEXTBOLD]]"">Amount to be refunded</p></td>
								<td align=""right""><p style=""[[TEXT]]"">{{TotalPrice}}</p></td>
							</tr>
						</table>
						[[/BLOCK]]";

                return Finish_HTML(html);
            }

            /// <summary>
            /// {{SupportURL}} is filled later by ReplaceSettingsPlaceholders with the absolute
            /// customer service page URL.
            /// </summary>
            public static string GetStandardHelpMessageHtml()
            {
                string html;

                html = @"
						[[BLOCK]]<p style=""[[TEXT]]"">Need help? Please reach out to our <a href=""{{SupportURL}}"" target=""_blank"" style=""[[LINK]]"">Support team</a>.</p>[[/BLOCK]]";

                return Finish_HTML(html);
            }

            /// <summary>
            /// Loads the store settings and reads only row 0. Every local starts as "", so with no
            /// settings rows each settings-based field is replaced by an empty string.
            /// {{SchoolWebsite}} and {{SupportURL}} are still filled, because they come from
            /// GetAbsoluteUrl alone. A field missing from the template makes its Replace a no-op,
            /// so one chain serves every template.
            /// </summary>
            private static string ReplaceSettingsPlaceholders(string html, MySqlConnection myConnection)
            {
                DataTable settings_DT;
                string logoUrl = "";
                string primaryColor = "";
                string schoolName = "";
                string schoolStreet = "";
                string schoolCityStateZip = "";
                string schoolPhone = "";
                string schoolPhoneRaw = "";
                string pickupLocation = "";
                string pickupPhone = "";
                string pickupHours = "";

                settings_DT = GeneralStore.Detail.LoadGeneralStoreSettings(myConnection);

                if (settings_DT.Rows.Count > 0)
                {
                    // The Ticks value makes the logo URL differ on each call, so a cache keyed by
                    // URL will not reuse an older image. Without an HttpContext, GetAbsoluteUrl
                    // hands back this relative path unchanged.
                    logoUrl = GetAbsoluteUrl("GetSpecificLogo.asmx/GetGeneralStoreLogoImage?width=" + ProductImageSizes.Logo.Width + "&height=" + ProductImageSizes.Logo.Height + "&t=" + DateTime.Now.Ticks);
                    primaryColor = settings_DT.Rows[0]["PrimaryColor"].ToString();
                    schoolName = settings_DT.Rows[0]["SchoolName"].ToString();

                    // Each street part is encoded here, not in the replace chain, so that the
                    // "<br>" joining the two lines stays raw HTML; that is why {{SchoolStreet}} is
                    // the one field replaced below without encoding.
                    schoolStreet = WebUtility.HtmlEncode(settings_DT.Rows[0]["SchoolAddress"].ToString());
                    if (settings_DT.Rows[0]["SchoolAddress2"].ToString() != "")
                    {
                        schoolStreet = schoolStreet + "<br>" + WebUtility.HtmlEncode(settings_DT.Rows[0]["SchoolAddress2"].ToString());
                    }

                    // Joined with single spaces, e.g. "Springfield IL 62701"; empty columns still
                    // leave the spaces.
                    schoolCityStateZip =
                        settings_DT.Rows[0]["SchoolCity"].ToString() + " " +
                        settings_DT.Rows[0]["SchoolState"].ToString() + " " +
                        settings_DT.Rows[0]["SchoolZip"].ToString();

                    schoolPhone = Material_UI_Helpers.FormatPhoneNumber(settings_DT.Rows[0]["SchoolPhone"].ToString());
                    // Only prefixes "+1" to the stored value, e.g. "5551234567" becomes
                    // "+15551234567"; a value that already holds a country code would get a second
                    // one.
                    schoolPhoneRaw = "+1" + settings_DT.Rows[0]["SchoolPhone"].ToString();

                    // Pickup Location
                    if (Convert.ToBoolean(settings_DT.Rows[0]["IsUsePickupLocation"]))
                    {
                        // The column must hold a non-null boolean-convertible value, since
                        // Convert.ToBoolean on DBNull throws. Lines are joined with "\n" and the
                        // last line is comma-separated, e.g. "Gym\n1 Main St\nSpringfield, IL,
                        // 62701", unlike the space-joined school line.
                        pickupLocation =
                            settings_DT.Rows[0]["PickupBuilding"].ToString() + "\n" +
                            settings_DT.Rows[0]["PickupAddress"].ToString() + "\n";

                        if (settings_DT.Rows[0]["PickupAddress2"].ToString() != "")
                        {
                            pickupLocation = pickupLocation + settings_DT.Rows[0]["PickupAddress2"].ToString() + "\n";
                        }

                        pickupLocation = pickupLocation +
                            settings_DT.Rows[0]["PickupCity"].ToString() + ", " +
                            settings_DT.Rows[0]["PickupState"].ToString() + ", " +
                            settings_DT.Rows[0]["PickupZip"].ToString();

                    }
                    else
                    {
                        // With no separate pickup location, only the school's city, state and zip
                        // are used, not its street lines.
                        pickupLocation = schoolCityStateZip;
                    }

                    pickupPhone = Material_UI_Helpers.FormatPhoneNumber(settings_DT.Rows[0]["PickupPhone"].ToString());
                    pickupHours = settings_DT.Rows[0]["PickupHours"].ToString();
                }

                // Replaces
                html = html                    
                    .Replace("{{PrimaryColor}}", WebUtility.HtmlEncode(primaryColor))
                    .Replace("{{LogoURL}}", WebUtility.HtmlEncode(logoUrl))
                    .Replace("{{SchoolName}}", WebUtility.HtmlEncode(schoolName))
                    .Replace("{{SchoolStreet}}", schoolStreet)
                    .Replace("{{SchoolCityStateZip}}", WebUtility.HtmlEncode(schoolCityStateZip))
                    .Replace("{{SchoolPhone}}", WebUtility.HtmlEncode(schoolPhone))
                    .Replace("{{SchoolPhoneRaw}}", WebUtility.HtmlEncode(schoolPhoneRaw))
                    .Replace("{{SchoolWebsite}}", WebUtility.HtmlEncode(GetAbsoluteUrl("/Store/Homepage.aspx")))
                    .Replace("{{PickupLocation}}", WebUtility.HtmlEncode(pickupLocation))
                    .Replace("{{PickupPhone}}", WebUtility.HtmlEncode(pickupPhone))
                    .Replace("{{PickupHours}}", WebUtility.HtmlEncode(pickupHours))
                    .Replace("{{SupportURL}}", WebUtility.HtmlEncode(GetAbsoluteUrl("/Store/Customer_service.aspx")));

                return html;
            }

            public static string GetAbsoluteUrl(string relativeUrl)
            {
                if (string.IsNullOrWhiteSpace(relativeUrl))
                    return relativeUrl;

                // Already absolute (http/https or protocol-relative)
                if (Uri.TryCreate(relativeUrl, UriKind.Absolute, out Uri absoluteUri))
                    return absoluteUri.ToString();

                // Without an HttpContext (e.g., email job) the relative URL is returned unchanged
                var ctx = System.Web.HttpContext.Current;
                // This early exit means callers running outside a web request get a relative URL
                // back, not an absolute one.
                if (ctx == null)
                    return relativeUrl;

                var request = ctx.Request;

                // Handle:
                // 1) "~/Folder/Page.aspx?a=1"
                // 2) "/Folder/Page.aspx?a=1"
                // 3) "Folder/Page.aspx?a=1"
                string candidate = relativeUrl;

                // Preserve query string
                string query = "";
                // The query is split off and reattached after resolution, so only the path goes
                // through VirtualPathUtility.ToAbsolute.
                int q = candidate.IndexOf('?');
                if (q >= 0)
                {
                    query = candidate.Substring(q);
                    candidate = candidate.Substring(0, q);
                }

                // Ensure it begins with "~/" so ToAbsolute behaves
                if (!candidate.StartsWith("~/") && !candidate.StartsWith("/"))
                    candidate = "~/" + candidate;

                // "~/" paths gain the application's virtual directory; paths that already start
                // with "/" are treated as rooted at the site.
                string serverRelative = System.Web.VirtualPathUtility.ToAbsolute(candidate); // always "/..."

                // Scheme + host + port + server-relative path + query
                return request.Url.GetLeftPart(UriPartial.Authority) + serverRelative + query;
            }

            /// <summary>
            /// Builds one SQL string with each argument escaped and quoted as a literal. The WHERE
            /// on ce.CommunityEducationID drops rows where the LEFT JOINs found no class. The
            /// session and family filters are skipped only for an exact empty string; a null
            /// argument passes the check and, through ?? "", adds a filter against ''. The family
            /// filter also drops rows with no matching participant.
            /// </summary>
            public static DataTable LoadCommEdSessionInfo(string communityEducationID, string sessionID, string famRefNum)
            {
                string strSQL;

                // SELECT
                strSQL =
                        "SELECT " +
                        "ce.CommunityEducationID, " +
                        "odce.SessionID, " +
                        "ce.CommunityEducationName, " +
                        "odce.FamRefNum, " +
                        "odce.StoreFamilyMemberID, " +
                        "o.UserEmail, " +
                        "ce.CommunityEducationImage, " +
                        "ce.ItemsNeeded, " +
                        "s.SessionNumber, " +
                        "ce.Fee, " +

                        // Participant name
                        "uc.FirstName, " +
                        "uc.LastName, " +

                        // Comma-separated list of active weekday names
                        "CONCAT_WS(', ', " +
                            "CASE WHEN s.IsSunday = 1 THEN 'Sun' END, " +
                            "CASE WHEN s.IsMonday = 1 THEN 'Mon' END, " +
                            "CASE WHEN s.IsTuesday = 1 THEN 'Tue' END, " +
                            "CASE WHEN s.IsWednesday = 1 THEN 'Wed' END, " +
                            "CASE WHEN s.IsThursday = 1 THEN 'Thu' END, " +
                            "CASE WHEN s.IsFriday = 1 THEN 'Fri' END, " +
                            "CASE WHEN s.IsSaturday = 1 THEN 'Sat' END" +
                        ") AS DaysOfWeek, " +

                        // Date range: show two dates if start/end differ, otherwise one date
                        "CASE " +
                            "WHEN DATE(s.StartDate) != DATE(s.EndDate) " +
                            "THEN CONCAT(DATE_FORMAT(s.StartDate, '%b %e'), ' - ', DATE_FORMAT(s.EndDate, '%b %e')) " +
                            "ELSE DATE_FORMAT(s.StartDate, '%b %e') " +
                        "END AS DateRange, " +

                        // Time range
                        "CONCAT(LOWER(DATE_FORMAT(s.StartDate, '%l:%i %p')), ' - ', LOWER(DATE_FORMAT(s.EndDate, '%l:%i %p'))) AS TimeRange " +

                    // SELECT FROM
                    "FROM generalstore_orders o " +

                    // Join the community education order details table
                    "LEFT JOIN generalstore_order_details_community_education odce ON o.OrderID = odce.OrderID " +

                    // Join session details
                    "LEFT JOIN generalstore_community_education_sessions s ON odce.SessionID = s.SessionID " +

                    // Join community education details
                    "LEFT JOIN generalstore_community_education ce ON s.CommunityEducationID = ce.CommunityEducationID " +

                    // Participant details
                    "LEFT JOIN generalstore_users_children uc ON odce.StoreFamilyMemberID = uc.AutoSequenceID " +

                    "WHERE ce.CommunityEducationID = '" + MySqlHelper.EscapeString(communityEducationID ?? "") + "' ";

                if (sessionID != "")
                    strSQL = strSQL + " AND s.SessionID = '" + MySqlHelper.EscapeString(sessionID ?? "") + "' ";
                if (famRefNum != "")
                    strSQL = strSQL + " AND uc.FamRefNum = '" + MySqlHelper.EscapeString(famRefNum ?? "") + "' ";

                strSQL = strSQL + " ; ";

                return DataAccess.RunSqlQuerywithDataTable(strSQL);
            }

            /// <summary>
            /// Starts from Contacts, matching FamRefNum to the order's UserID; the WHERE on
            /// e.EventID keeps only rows joined through to that event. Grouping by user, email,
            /// event name and start date gives one row per user and email, with TotalCost summing
            /// PerTicketCost over all of that user's ticket rows for the event.
            /// OldStartDateFormatted is NULL when StartDateOld is NULL.
            /// </summary>
            public static DataTable LoadEventAttendees(string eventID)
            {
                string strSQL;

                strSQL =
                    "SELECT DISTINCT c.FamRefNum, c.FirstName, o.UserID, o.UserEmail, e.EventName, DATE_FORMAT(e.StartDate, '%b %e') AS EventDateFormatted, DATE_FORMAT(e.StartDate, '%a, %b %e') AS StartDateFormatted, DATE_FORMAT(e.StartDateOld, '%a, %b %e') AS OldStartDateFormatted, SUM(PerTicketCost) AS TotalCost " +
                    "FROM Contacts c " +
                    "LEFT JOIN generalstore_orders o ON c.FamRefNum = o.UserID " +
                    "LEFT JOIN generalstore_order_details_events ed ON o.OrderID = ed.OrderID " +
                    "LEFT JOIN generalstore_event e ON ed.EventID = e.EventID " +
                    "WHERE e.EventID = '" + MySqlHelper.EscapeString(eventID ?? "") + "' " +
                    "GROUP BY o.UserID, o.UserEmail, e.EventName, e.StartDate;";

                return DataAccess.RunSqlQuerywithDataTable(strSQL);
            }
        }

        /// <summary>
        /// Language codes and the per-session default language.
        /// </summary>
        public class Language
        {
            public const string English = "en";
            public const string Spanish = "es";

            /// <summary>
            /// Needs a current request with session state: HttpContext.Current and Session are used
            /// without a null check. The first read stores English in the session, so later reads
            /// return that value until something else sets the key.
            /// </summary>
            public static string GetDefaultLanguage()
            {
                if (System.Web.HttpContext.Current.Session["DefaultLanguage"] == null)
                    System.Web.HttpContext.Current.Session["DefaultLanguage"] = English;

                return System.Web.HttpContext.Current.Session["DefaultLanguage"].ToString();
            }

            public static bool IsOfferLanguageClient()
            {
                // Returns true unconditionally; no input or setting affects it.
                return true;
            }
        }

        public class Configuration
        {
            /// <summary>
            /// Returns false unconditionally, so any branch depending on it never takes the taxing
            /// path.
            /// </summary>
            public static bool StoreChargesTax()
            {
                return false;
            }
        }

    }
}
