/*
 * Builds and sends the store's HTML emails over SMTP, and sends class reminders for community
 * education sessions that start soon. SendEmail is the single send path: it wraps an already built
 * HTML body in a MailMessage, tries to deliver it, retries some failures once, and logs the rest.
 * The many Get…Email methods each choose a subject and a content fragment, nest the fragment in
 * the shared page template from GetEmailTemplateHtml, and run ReplaceSettingsPlaceholders over the
 * result. Callers then fill the per-message tokens such as {{OrderNumber}} or {{FirstName}} and
 * pass subject and body to SendEmail. SendClassReminderEmail runs that whole chain for each
 * pending class registration and stamps the database on success.
 */
using GalmeNia;
using SolviVex;
using MySql.Data.MySqlClient;
using System;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Net.Mail;
using System.Threading;

namespace IxlaRex
{
	public partial class GeneralStore
	{
		#region Email.cs
		public partial class Email
		{
			/// <summary>
			/// Sends one HTML message to contactEmail and reports whether the caller may treat it
			/// as delivered. It returns false either when there is no recipient or when a failure
			/// was written to the error log. It returns true when the send call returned or when
			/// one of the single retries below ran without throwing. Callers such as
			/// SendClassReminderEmail use the result to decide whether to record the message as
			/// sent.
			/// </summary>
			public static bool SendEmail(MySqlConnection myConnection, string subject, string body, string contactEmail, string replyToEmail = "")
			{
				// A null or empty recipient returns false before any database or SMTP work, so an
				// account with no email address is reported as not sent.
				if (string.IsNullOrEmpty(contactEmail))
				{
					return false;
				}

				// Starts as the success result. Only the two logging branches below set it to
				// false.
				bool retryFlag = true;

				string safeCurrentYear;
				short iCurrentYearNumber;
				SmtpClient smtp;
				MailMessage message;
				string appContactEmail;

				// The year values come from the connection and are passed straight to the SMTP
				// client factory on the next line.
				Common_thread_safe.GetCurrentYearVars(out safeCurrentYear, out iCurrentYearNumber, myConnection);
				// Builds the client used by every send attempt in this method, including the
				// retries.
				smtp = Common_thread_safe.New_SmtpClient_AllowZenretixSendFromNoReply_No_Session(safeCurrentYear, 0, myConnection, true);

				appContactEmail = "noreply@school-store.example";

				message = new MailMessage();
				// The sender is always the fixed no-reply address. Replies go wherever the
				// Reply-To list points.
				message.From = new MailAddress(appContactEmail);

				// Set Reply-To header if replyToEmail is provided, otherwise use appContactEmail
				if (replyToEmail != "")
				{
					// The test is against the empty string only. A null replyToEmail also takes
					// this branch and is handed to ReplyToList.Add.
					message.ReplyToList.Add(replyToEmail);
				}
				else
				{
					message.ReplyToList.Add(appContactEmail);
				}

				// Exactly one recipient is added, so the failed-recipient handling below deals
				// with this one address.
				message.To.Add(contactEmail);
				message.Subject = subject;
				message.Body = body;
				// Every body passed in is expected to be HTML built from GetEmailTemplateHtml, so
				// plain-text rendering is never used.
				message.IsBodyHtml = true;
				message.Priority = MailPriority.Normal;

				retryFlag = true;

				try
				{
					// Send the email.
					smtp.Send(message);
				}
				catch (SmtpFailedRecipientsException ex)
				{
					// Each inner exception describes one recipient that failed. The status code of
					// each one decides whether to retry or to log.
					for (int i = 0; i < ex.InnerExceptions.Length; i++)
					{
						SmtpStatusCode status = ex.InnerExceptions[i].StatusCode;

						// A busy or unavailable mailbox counts as temporary. The method waits
						// three seconds and resends the whole message, once for each such entry.
						if (status == SmtpStatusCode.MailboxBusy || status == SmtpStatusCode.MailboxUnavailable)
						{
							Console.WriteLine("Delivery failed - retrying in 3 seconds.");
							Thread.Sleep(3000);
							// This resend sits outside any try block, so an exception from it
							// propagates to the caller, and retryFlag is never set to false for
							// it.
							smtp.Send(message);
						}
						else
						{
							// Writes the exception to a log file derived from the connection's
							// database name, then marks the send as failed.
							SqlGenericFunctions_thread_safe.WriteToErrorLogFile(
									SqlGenericFunctions_thread_safe.BuildExceptionLogPath(myConnection.Database),
									$"MESSAGE: {ex.Message}\r\nSOURCE: {ex.Source}\r\nTARGETSITE: {ex.TargetSite}\r\nSTACKTRACE: {ex.StackTrace}\r\n",
									myConnection.Database
								);

							Console.WriteLine("Failed to deliver message to {0}", ex.InnerExceptions[i].FailedRecipient);

							retryFlag = false;
						}
					}
				}
				catch (Exception ex)
				{
					// Matches the exception by its message text. Only this text leads to a
					// one-second wait and a single resend; every other exception is logged.
					if (ex.Message.Contains("Sender already specified"))
					{
						Thread.Sleep(1000);
						// As with the mailbox retry, an exception from this second attempt is not
						// caught here.
						smtp.Send(message);
					}
					else
					{
						// Any other failure, such as a connection or authentication error, is
						// logged the same way and reported as not sent.
						SqlGenericFunctions_thread_safe.WriteToErrorLogFile(
							SqlGenericFunctions_thread_safe.BuildExceptionLogPath(myConnection.Database),
							$"MESSAGE: {ex.Message}\r\nSOURCE: {ex.Source}\r\nTARGETSITE: {ex.TargetSite}\r\nSTACKTRACE: {ex.StackTrace}\r\n",
							myConnection.Database
						);

						retryFlag = false;
					}
				}

				// True after a normal send or a retry that did not throw, false after a logged
				// failure.
				return retryFlag;
			}

			/// <summary>
			/// Emails a reminder for each registration whose session starts within the next 48
			/// hours and has not been reminded yet. It then records the reminder time so later runs
			/// skip that registration. For example, a session starting in 30 hours is picked up
			/// now, while one starting in 50 hours waits for a later run. A failed send leaves the
			/// registration unstamped, so a later run retries it while the session is still inside
			/// the window.
			/// </summary>
			public static void SendClassReminderEmail(MySqlConnection myConnection)
			{
				// One row per distinct family, class and session combination that is pending and
				// has reminders enabled. The SQL pre-formats display text. DaysOfWeek joins the
				// flagged days, for example "Mon, Wed". DateRange shows a single day when start
				// and end fall on the same date. TimeRange is the lowercase start and end times.
				DataTable communityEdRemindersDT = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT DISTINCT ce.CommunityEducationID, odce.SessionID, ce.CommunityEducationName, odce.FamRefNum, o.UserEmail, ce.CommunityEducationImage, ce.ItemsNeeded, s.SessionNumber, ce.Fee, c.FirstName, c.LastName, CONCAT_WS(', ', CASE WHEN s.IsSunday = 1 THEN 'Sun' END, CASE WHEN s.IsMonday = 1 THEN 'Mon' END, CASE WHEN s.IsTuesday = 1 THEN 'Tue' END, CASE WHEN s.IsWednesday = 1 THEN 'Wed' END, CASE WHEN s.IsThursday = 1 THEN 'Thu' END, CASE WHEN s.IsFriday = 1 THEN 'Fri' END, CASE WHEN s.IsSaturday = 1 THEN 'Sat' END) AS DaysOfWeek, CASE WHEN DATE(s.StartDate) != DATE(s.EndDate) THEN CONCAT(DATE_FORMAT(s.StartDate, '%b %e'), ' - ', DATE_FORMAT(s.EndDate, '%b %e')) ELSE DATE_FORMAT(s.StartDate, '%b %e') END AS DateRange, CONCAT(LOWER(DATE_FORMAT(s.StartDate, '%l:%i %p')), ' - ', LOWER(DATE_FORMAT(s.EndDate, '%l:%i %p'))) AS TimeRange FROM Contacts c LEFT JOIN generalstore_orders o ON c.FamRefNum = o.UserID LEFT JOIN generalstore_order_details_community_education odce ON o.OrderID = odce.OrderID LEFT JOIN generalstore_community_education_sessions s ON odce.SessionID = s.SessionID LEFT JOIN generalstore_community_education ce ON s.CommunityEducationID = ce.CommunityEducationID LEFT JOIN generalstore_users_children uc ON odce.StoreFamilyMemberID = uc.AutoSequenceID WHERE ReminderEmailSent IS NULL AND HasClassReminders = 1 AND StartDate <= DATE_ADD(NOW(), INTERVAL 48 HOUR) AND StartDate >= NOW() ;", myConnection);

				// Each pending row produces one email to that row's UserEmail, so two sessions for
				// the same family send two messages.
				for (int i = 0; i < communityEdRemindersDT.Rows.Count; i++)
				{
					string communityEducationID = communityEdRemindersDT.Rows[i]["CommunityEducationID"].ToString();
					string sessionID = communityEdRemindersDT.Rows[i]["SessionID"].ToString();
					string famRefNum = communityEdRemindersDT.Rows[i]["FamRefNum"].ToString();
					DataTable attendeesDT;

					// Lists who from this family attends this class session. A nonzero
					// StoreFamilyMemberID names the matching child; zero names the contact
					// themselves.
					attendeesDT = DataAccess_thread_safe.RunSqlQuerywithDataTable
					(
							"SELECT DISTINCT CASE WHEN odce.StoreFamilyMemberID != 0 THEN CONCAT(children.FirstName, ' ', children.LastName) ELSE CONCAT(c.FirstName, ' ', c.LastName) END AS FullName FROM generalstore_order_details_community_education odce LEFT JOIN Contacts c ON c.FamRefNum = odce.FamRefNum LEFT JOIN generalstore_users_children children ON odce.FamRefNum = children.FamRefNum AND children.AutoSequenceID = odce.StoreFamilyMemberID WHERE c.FamRefNum = @famRefNum AND odce.CommunityEducationID = @communityEducationID AND odce.SessionID = @sessionID ; ", myConnection,
							new MySqlParameter("@famRefNum", famRefNum),
							new MySqlParameter("@communityEducationID", communityEducationID),
							new MySqlParameter("@sessionID", sessionID)
					);

					DataTable requiredFormsDT;

					// Only the number of rows is used: any form at all adds the required-forms
					// block to the email.
					requiredFormsDT = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT FormID FROM generalstore_community_education_forms WHERE CommunityEducationID = @communityEducationID;", myConnection, new MySqlParameter("@communityEducationID", communityEducationID));

					// A relative image address. Size and cache parameters are appended and it is
					// made absolute during template filling below.
					string imageUrl = "GetSpecificLogo.asmx/GetGeneralStoreCommunityEducationImage?id=" + communityEducationID;

					string productName = communityEdRemindersDT.Rows[i]["CommunityEducationName"].ToString();
					string dateRange = communityEdRemindersDT.Rows[i]["DateRange"].ToString();
					string daysOfWeek = communityEdRemindersDT.Rows[i]["DaysOfWeek"].ToString();
					string rangeOfTime = communityEdRemindersDT.Rows[i]["TimeRange"].ToString();
					// The fee is converted to a whole number before being formatted as US
					// currency, so 25 becomes "$25.00" and 25.4 also becomes "$25.00".
					string price = Convert.ToUInt32(communityEdRemindersDT.Rows[i]["Fee"]).ToString("C", CultureInfo.GetCultureInfo("en-US"));
					string studentNamesOfClassAttendees = "";

					// The product card fragment whose {{Product…}} tokens are filled here and then
					// inserted into the reminder body.
					string productTemplate = GetProductTemplateHtml();

					// One "Attendee: name" line per row. An empty attendee result leaves this part
					// blank.
					for (int j = 0; j < attendeesDT.Rows.Count; j++)
					{
						studentNamesOfClassAttendees += "Attendee: " + attendeesDT.Rows[j]["FullName"].ToString() + "\n";
					}

					// Combine date range, days, time, price and attendees for Details field, each on separate line
					string combinedDetails = dateRange + "\n" + daysOfWeek + "\n" + rangeOfTime + "\n" + price + "\n" + studentNamesOfClassAttendees;

					// Each value is HTML-encoded before it goes into the card. The Ticks value
					// changes on every run, so each image URL differs.
					productTemplate = productTemplate
										.Replace("{{ProductImageURL}}", WebUtility.HtmlEncode(GetAbsoluteUrl(imageUrl + "&width=" + ProductImageSizes.Thumb.Width + "&height=" + ProductImageSizes.Thumb.Height + "&t=" + DateTime.Now.Ticks)))
										.Replace("{{ProductName}}", System.Net.WebUtility.HtmlEncode(productName))
										.Replace("{{ProductDescription}}", System.Net.WebUtility.HtmlEncode(combinedDetails));

					string productDetailURL;
					string requiredFormsHtml;
					string subject;
					string body;

					productDetailURL = WebUtility.HtmlEncode(GetAbsoluteUrl("/Store/My_classes.aspx"));
					requiredFormsHtml = "";

					// When there are no forms the placeholder is replaced with an empty string, so
					// no token text is left in the email.
					if (requiredFormsDT.Rows.Count > 0)
					{
						requiredFormsHtml = GetCommEdRequiredFormsHtml();
					}

					// Gets the reminder subject and a body whose template and settings
					// placeholders are already filled; only the per-row tokens remain.
					GetCommEdClassReminderEmail(out subject, out body, myConnection);

					// The greeting name comes from the contact row and is encoded because it is
					// user-entered text.
					body = body.Replace("{{FirstName}}", WebUtility.HtmlEncode(communityEdRemindersDT.Rows[i]["FirstName"].ToString()));
					// The card is inserted as is, because its own values were already encoded
					// above.
					body = body.Replace("{{CommEdDetails}}", productTemplate);
					body = body.Replace("{{ProductDetailURL}}", WebUtility.HtmlEncode(GetAbsoluteUrl(productDetailURL)));
					body = body.Replace("{{RequiredFormsHtml}}", requiredFormsHtml);

					// An empty reply-to makes SendEmail use the no-reply address for replies.
					bool didReminderEmailSendSuccessfully = SendEmail(myConnection, subject, body, communityEdRemindersDT.Rows[i]["UserEmail"].ToString(), "");

					if (didReminderEmailSendSuccessfully == true)
					{
						// Stamps every detail row for this family, class and session, so the next
						// run's ReminderEmailSent IS NULL filter excludes them. The stamp happens
						// only after a send that reported success.
						DataAccess_thread_safe.RunNonQueryTransaction("UPDATE generalstore_order_details_community_education SET ReminderEmailSent = NOW() WHERE FamRefNum = @FamRefNum AND CommunityEducationID = @CommunityEducationID AND SessionID = @SessionID ", myConnection,
							new MySqlParameter("@FamRefNum", famRefNum),
							new MySqlParameter("@CommunityEducationID", communityEducationID),
							new MySqlParameter("@SessionID", sessionID)
						);
					}
				}
			}

			#region Account

			/// <summary>
			/// Each account builder below follows the same order. It merges the help message into
			/// the content, nests the content in the page template, and only then runs the settings
			/// pass, which therefore also reaches tokens inside the inserted fragments.
			/// </summary>
			public static void GetAccountCreatedCodeEmail(out string subject, out string body, MySqlConnection myConnection)
			{
				// The settings pass runs on the subject too, so the school name appears in the
				// subject line.
				subject = ReplaceSettingsPlaceholders("Your {{SchoolName}} account verification code", myConnection);

				body = GetEmailTemplateHtml()
							.Replace("{{Title}}", WebUtility.HtmlEncode(subject))
							.Replace("{{EmailContent}}", GetAccountCreatedCodeEmailHtml().Replace("{{HelpMessage}}", GetStandardHelpMessageHtml()));
				body = ReplaceSettingsPlaceholders(body, myConnection);
			}

			public static void GetAccountCreatedConfirmationEmail(out string subject, out string body, MySqlConnection myConnection)
			{
				subject = ReplaceSettingsPlaceholders("Welcome to {{SchoolName}}!", myConnection);

				body = GetEmailTemplateHtml()
							.Replace("{{Title}}", WebUtility.HtmlEncode(subject))
							.Replace("{{EmailContent}}", GetAccountCreatedConfirmationEmailHtml().Replace("{{HelpMessage}}", GetStandardHelpMessageHtml()));
				body = ReplaceSettingsPlaceholders(body, myConnection);
			}

			public static void GetForgotUsernameEmail(out string subject, out string body, MySqlConnection myConnection)
			{
				subject = ReplaceSettingsPlaceholders("Your {{SchoolName}} username", myConnection);

				body = GetEmailTemplateHtml()
							.Replace("{{Title}}", WebUtility.HtmlEncode(subject))
							.Replace("{{EmailContent}}", GetForgotUsernameEmailHtml().Replace("{{HelpMessage}}", GetStandardHelpMessageHtml()));
				body = ReplaceSettingsPlaceholders(body, myConnection);
			}

			/// <summary>
			/// Builds the password-change notice, with an extra paragraph and subject suffix when
			/// the account is also a family account.
			/// </summary>
			public static void GetPasswordUpdateEmail(bool isFamilyAccount, out string subject, out string body, MySqlConnection myConnection)
			{
				subject = ReplaceSettingsPlaceholders("Password updated for your {{SchoolName}}", myConnection);

				DateTime dt = DateTime.Now;
				// Formats the local time of the change as weekday, month name, day, "at", then
				// hour and minute, for example ending "at 3:07".
				string dateText = dt.ToString("dddd, MMMM d 'at' h:mm", CultureInfo.InvariantCulture);
				// The am/pm marker is lowercased and appended with no space, giving text such as
				// "at 3:07pm".
				string amPm = dt.ToString("tt", CultureInfo.InvariantCulture).ToLowerInvariant();

				// The title is a fixed phrase, not the subject, and this content gets no help
				// message.
				body = GetEmailTemplateHtml()
							.Replace("{{Title}}", "Password updated")
							.Replace("{{EmailContent}}", GetPasswordUpdateEmailHtml().Replace("{{Date}}", WebUtility.HtmlEncode(dateText + amPm)));
				body = ReplaceSettingsPlaceholders(body, myConnection);

				// The family paragraph is inserted after the body's settings pass, so it needs its
				// own settings pass to have its tokens filled.
				if (isFamilyAccount)
				{
					subject = subject + " and zenretix Family accounts";
					body = body.Replace("{{FamilyAccountMessage}}", ReplaceSettingsPlaceholders(GetPasswordUpdateEmailZenretixFamilyHtml(), myConnection));
				}
				else
				{
					// Removes the token so the placeholder text does not appear in a non-family
					// email.
					body = body.Replace("{{FamilyAccountMessage}}", "");
				}
			}

			public static void GetForgotPasswordResetVerificationCodeEmail(out string subject, out string body, MySqlConnection myConnection)
			{
				subject = ReplaceSettingsPlaceholders("Your {{SchoolName}} verification code", myConnection);

				body = GetEmailTemplateHtml()
							.Replace("{{Title}}", WebUtility.HtmlEncode(subject))
							.Replace("{{EmailContent}}", GetForgotPasswordResetVerificationCodeEmailHtml().Replace("{{HelpMessage}}", GetStandardHelpMessageHtml()));
				body = ReplaceSettingsPlaceholders(body, myConnection);
			}
			/// <summary>
			/// Builds the email a shopper sends to share a product, with the product card nested
			/// inside the shared-product content.
			/// </summary>
			public static void GetProductSharedEmail(
				string senderName,
				string recipientsName,
				string message,
				string productImageURL,
				string productName,
				string productDescription,
				string productDetailURL,
				out string subject,
				out string body,
				MySqlConnection myConnection)
			{
				// {{SenderName}} is not a settings token, so it survives this pass and is replaced
				// below.
				subject = ReplaceSettingsPlaceholders("{{SenderName}} shared a product from {{SchoolName}} with you", myConnection);

				// HtmlEncode leaves the braces alone, so the {{SenderName}} token inside the title
				// is still there for the body replacement below.
				body = GetEmailTemplateHtml()
							.Replace("{{Title}}", WebUtility.HtmlEncode(subject))
							.Replace("{{EmailContent}}", GetProductSharedEmailHtml().Replace("{{ProductTemplate}}", GetProductTemplateHtml()));
				body = ReplaceSettingsPlaceholders(body, myConnection);

				subject = subject.Replace("{{SenderName}}", WebUtility.HtmlEncode(senderName));

				// Every caller-supplied value is HTML-encoded before it goes into the body.
				body = body.Replace("{{FirstName}}", WebUtility.HtmlEncode(recipientsName));
				body = body.Replace("{{SenderName}}", WebUtility.HtmlEncode(senderName));
				body = body.Replace("{{Message}}", WebUtility.HtmlEncode(message));
				// Only the image address is made absolute. The detail URL is used exactly as
				// passed.
				body = body.Replace("{{ProductImageURL}}", WebUtility.HtmlEncode(GetAbsoluteUrl(productImageURL)));
				body = body.Replace("{{ProductName}}", WebUtility.HtmlEncode(productName));
				body = body.Replace("{{ProductDescription}}", WebUtility.HtmlEncode(productDescription));
				body = body.Replace("{{ProductDetailURL}}", WebUtility.HtmlEncode(productDetailURL));
			}

			#endregion

			#region Purchase

			/// <summary>
			/// The purchase builders leave tokens such as {{OrderNumber}} in the subject for the
			/// caller to fill.
			/// </summary>
			public static void GetPurchaseConfirmationEmail(out string subject, out string body, MySqlConnection myConnection)
			{
				// The line break splits the order number from the message in the HTML title.
				subject = "Order #{{OrderNumber}}:\nWe've received your order";

				body = GetEmailTemplateHtml()
							.Replace("{{Title}}", WebUtility.HtmlEncode(subject))
							.Replace("{{EmailContent}}", GetPurchaseConfirmationEmailHtml().Replace("{{HelpMessage}}", GetStandardHelpMessageHtml()));
				body = ReplaceSettingsPlaceholders(body, myConnection);
				// Runs after the body is built, so only the subject loses the line break and stays
				// a single line for the mail header.
				subject = subject.Replace("\n", " ");
			}

			/// <summary>
			/// The subject's {{OrderNumber}} is not filled here; the caller must replace it before
			/// sending.
			/// </summary>
			public static void GetPaymentFailedEmail(out string subject, out string body, MySqlConnection myConnection)
			{
				subject = "Payment failed for order #{{OrderNumber}}";

				body = GetEmailTemplateHtml()
							.Replace("{{Title}}", WebUtility.HtmlEncode(subject))
							.Replace("{{EmailContent}}", GetPaymentFailedEmailHtml().Replace("{{HelpMessage}}", GetStandardHelpMessageHtml()));
				body = ReplaceSettingsPlaceholders(body, myConnection);
			}

			/// <summary>
			/// Pickup content gets the shared pickup-order fragment instead of the help message.
			/// </summary>
			public static void GetPartialOrderReadyForPickupEmail(out string subject, out string body, MySqlConnection myConnection)
			{
				subject = "Part of your order is ready for pickup";

				body = GetEmailTemplateHtml()
							.Replace("{{Title}}", WebUtility.HtmlEncode(subject))
							.Replace("{{EmailContent}}", GetPartialOrderReadyForPickupEmailHtml().Replace("{{PickupOrder}}", GetPickupOrderHtml()));
				body = ReplaceSettingsPlaceholders(body, myConnection);
			}

			/// <summary>
			/// Uses the same content fragment as GetOrderReadyForPickupEmail; only the subject
			/// differs.
			/// </summary>
			public static void GetRemainingOrderReadyForPickupEmail(out string subject, out string body, MySqlConnection myConnection)
			{
				subject = "The rest of your order is ready for pickup";

				body = GetEmailTemplateHtml()
							.Replace("{{Title}}", WebUtility.HtmlEncode(subject))
							.Replace("{{EmailContent}}", GetOrderReadyForPickupEmailHtml().Replace("{{PickupOrder}}", GetPickupOrderHtml()));
				body = ReplaceSettingsPlaceholders(body, myConnection);
			}

			public static void GetOrderReadyForPickupEmail(out string subject, out string body, MySqlConnection myConnection)
			{
				subject = "Your order is ready for pickup";

				body = GetEmailTemplateHtml()
							.Replace("{{Title}}", WebUtility.HtmlEncode(subject))
							.Replace("{{EmailContent}}", GetOrderReadyForPickupEmailHtml().Replace("{{PickupOrder}}", GetPickupOrderHtml()));
				body = ReplaceSettingsPlaceholders(body, myConnection);
			}

			/// <summary>
			/// This content gets no help message and no extra fragment.
			/// </summary>
			public static void GetOrderPickupMistakeEmail(out string subject, out string body, MySqlConnection myConnection)
			{
				subject = "Correction: Order #{{OrderNumber}} isn't quite ready yet";

				body = GetEmailTemplateHtml()
							.Replace("{{Title}}", WebUtility.HtmlEncode(subject))
							.Replace("{{EmailContent}}", GetOrderPickupMistakeEmailHtml());
				body = ReplaceSettingsPlaceholders(body, myConnection);
			}

			/// <summary>
			/// The page title is a fixed confirmation phrase that differs from the subject.
			/// </summary>
			public static void GetCommEdClassRegistrationEmail(out string subject, out string body, MySqlConnection myConnection)
			{
				subject = "Your registration is confirmed";

				body = GetEmailTemplateHtml()
							.Replace("{{Title}}", WebUtility.HtmlEncode("Community Education confirmation"))
							.Replace("{{EmailContent}}", GetCommEdClassRegistrationEmailHtml().Replace("{{HelpMessage}}", GetStandardHelpMessageHtml()));
				body = ReplaceSettingsPlaceholders(body, myConnection);
			}

			public static void GetCommEdClassReminderEmail(out string subject, out string body, MySqlConnection myConnection)
			{
				subject = "Class reminder";

				body = GetEmailTemplateHtml()
							.Replace("{{Title}}", WebUtility.HtmlEncode(subject))
							.Replace("{{EmailContent}}", GetCommEdClassReminderEmailHtml().Replace("{{HelpMessage}}", GetStandardHelpMessageHtml()));
				body = ReplaceSettingsPlaceholders(body, myConnection);
			}

			/// <summary>
			/// {{ClassName}} in the subject and title is left for the caller to fill.
			/// </summary>
			public static void GetCommEdClassCancelationEmail(out string subject, out string body, MySqlConnection myConnection)
			{
				subject = "{{ClassName}} has been cancelled";

				body = GetEmailTemplateHtml()
							.Replace("{{Title}}", WebUtility.HtmlEncode(subject))
							.Replace("{{EmailContent}}", GetCommEdClassCancelationEmailHtml().Replace("{{HelpMessage}}", GetStandardHelpMessageHtml()));
				body = ReplaceSettingsPlaceholders(body, myConnection);
			}

			/// <summary>
			/// Produces the same subject, title and content as GetCommEdClassRegistrationEmail.
			/// </summary>
			public static void GetCommEdClassWaitlistSpotHasOpenedEmail(out string subject, out string body, MySqlConnection myConnection)
			{
				subject = "Your registration is confirmed";

				body = GetEmailTemplateHtml()
							.Replace("{{Title}}", WebUtility.HtmlEncode("Community Education confirmation"))
							.Replace("{{EmailContent}}", GetCommEdClassRegistrationEmailHtml().Replace("{{HelpMessage}}", GetStandardHelpMessageHtml()));
				body = ReplaceSettingsPlaceholders(body, myConnection);
			}

			/// <summary>
			/// This content gets no help message.
			/// </summary>
			public static void GetDonationOrderConfirmationEmail(out string subject, out string body, MySqlConnection myConnection)
			{
				subject = "Thank you for your donation";

				body = GetEmailTemplateHtml()
							.Replace("{{Title}}", WebUtility.HtmlEncode(subject))
							.Replace("{{EmailContent}}", GetDonationOrderConfirmationEmailHtml());
				body = ReplaceSettingsPlaceholders(body, myConnection);
			}

			/// <summary>
			/// The title and subject both keep the {{EventName}} token for the caller to fill.
			/// </summary>
			public static void GetEventTicketsEmail(out string subject, out string body, MySqlConnection myConnection)
			{
				subject = "Tickets confirmed for {{EventName}}";

				body = GetEmailTemplateHtml()
							.Replace("{{Title}}", WebUtility.HtmlEncode("Here are your tickets for {{EventName}}"))
							.Replace("{{EmailContent}}", GetEventTicketsEmailHtml().Replace("{{HelpMessage}}", GetStandardHelpMessageHtml()));
				body = ReplaceSettingsPlaceholders(body, myConnection);
			}

			public static void GetEventRescheduledEmail(out string subject, out string body, MySqlConnection myConnection)
			{
				subject = "{{EventName}} has been rescheduled";

				body = GetEmailTemplateHtml()
							.Replace("{{Title}}", WebUtility.HtmlEncode(subject))
							.Replace("{{EmailContent}}", GetEventRescheduledEmailHtml().Replace("{{HelpMessage}}", GetStandardHelpMessageHtml()));
				body = ReplaceSettingsPlaceholders(body, myConnection);
			}

			public static void GetEventCancellationEmail(out string subject, out string body, MySqlConnection myConnection)
			{
				subject = "{{EventName}} has been cancelled";

				body = GetEmailTemplateHtml()
							.Replace("{{Title}}", WebUtility.HtmlEncode(subject))
							.Replace("{{EmailContent}}", GetEventCancellationEmailHtml().Replace("{{HelpMessage}}", GetStandardHelpMessageHtml()));
				body = ReplaceSettingsPlaceholders(body, myConnection);
			}

			/// <summary>
			/// The return builders share one subject pattern and differ only in the content
			/// fragment each one inserts.
			/// </summary>
			public static void GetApparelAccessoriesReturnEmail(out string subject, out string body, MySqlConnection myConnection)
			{
				subject = "Order #{{OrderNumber}} return confirmation";

				body = GetEmailTemplateHtml()
							.Replace("{{Title}}", WebUtility.HtmlEncode(subject))
							.Replace("{{EmailContent}}", GetApparelAccessoriesReturnEmailHtml().Replace("{{HelpMessage}}", GetStandardHelpMessageHtml()));
				body = ReplaceSettingsPlaceholders(body, myConnection);
			}

			/// <summary>
			/// The class-enrollment return subject has no order number, unlike the other return
			/// builders.
			/// </summary>
			public static void GetCommuntiyEdReturnEmail(out string subject, out string body, MySqlConnection myConnection)
			{
				subject = "Your class enrollment has been cancelled";

				body = GetEmailTemplateHtml()
							.Replace("{{Title}}", WebUtility.HtmlEncode(subject))
							.Replace("{{EmailContent}}", GetCommunityEdReturnEmailHtml().Replace("{{HelpMessage}}", GetStandardHelpMessageHtml()));
				body = ReplaceSettingsPlaceholders(body, myConnection);
			}

			public static void GetFundraisersReturnEmail(out string subject, out string body, MySqlConnection myConnection)
			{
				subject = "Order #{{OrderNumber}} return confirmation";

				body = GetEmailTemplateHtml()
							.Replace("{{Title}}", WebUtility.HtmlEncode(subject))
							.Replace("{{EmailContent}}", GetFundraiserReturnEmailHtml().Replace("{{HelpMessage}}", GetStandardHelpMessageHtml()));
				body = ReplaceSettingsPlaceholders(body, myConnection);
			}

			public static void GetEventsReturnEmail(out string subject, out string body, MySqlConnection myConnection)
			{
				subject = "Order #{{OrderNumber}} return confirmation";

				body = GetEmailTemplateHtml()
							.Replace("{{Title}}", WebUtility.HtmlEncode(subject))
							.Replace("{{EmailContent}}", GetEventsReturnEmailHtml().Replace("{{HelpMessage}}", GetStandardHelpMessageHtml()));
				body = ReplaceSettingsPlaceholders(body, myConnection);
			}

			public static void GetReturnRequestedEmail(out string subject, out string body, MySqlConnection myConnection)
			{
				subject = "Order #{{OrderNumber}} return requested";

				body = GetEmailTemplateHtml()
							.Replace("{{Title}}", WebUtility.HtmlEncode(subject))
							.Replace("{{EmailContent}}", GetReturnRequestedEmailHtml().Replace("{{HelpMessage}}", GetStandardHelpMessageHtml()));
				body = ReplaceSettingsPlaceholders(body, myConnection);
			}

			public static void GetCancelRequestedEmail(out string subject, out string body, MySqlConnection myConnection)
			{
				subject = "Order #{{OrderNumber}} cancellation requested";

				body = GetEmailTemplateHtml()
							.Replace("{{Title}}", WebUtility.HtmlEncode(subject))
							.Replace("{{EmailContent}}", GetCancelRequestedEmailHtml().Replace("{{HelpMessage}}", GetStandardHelpMessageHtml()));
				body = ReplaceSettingsPlaceholders(body, myConnection);
			}

			#endregion

			#region Object Builders

			/// <summary>
			/// Swaps the bracketed style tokens for the shared style strings. [[FONT]] is replaced
			/// last, so any [[FONT]] contained in the style strings inserted earlier is resolved as
			/// well.
			/// </summary>
			private static string Finish_HTML(string html)
			{
				return html
					.Replace("[[BLOCK]]", BlockOpen)
					.Replace("[[/BLOCK]]", BlockClose)
					.Replace("[[DIVIDER]]", DividerGray)
					.Replace("[[LEFTBORDER]]", LeftBorderCell)
					.Replace("[[TEXTBOLD]]", TextBoldStyle)
					.Replace("[[TEXT]]", TextStyle)
					.Replace("[[TITLE]]", TitleStyle)
					.Replace("[[LINK]]", LinkStyle)
					.Replace("[[BTN]]", ButtonLinkStyle)
					.Replace("[[FONT]]", FontStack);
			}

			/// <summary>
			/// Returns the outer page that every email is built on. It has a logo, a title, a "Hi
			/// {{FirstName}}," greeting, the {{EmailContent}} slot and a footer with school contact
			/// tokens. The body is a 600px table that the media query widens to full width on
			/// screens narrower than 640px. {{Title}} appears in both the head and the heading, and
			/// String.Replace fills every occurrence.
			/// </summary>
			public static string GetEmailTemplateHtml()
			{
				string html = @"<!DOCTYPE html>
						<html lang=""en"">
						<head>
						<meta charset=""UTF-8"">
						<meta name=""viewport"" content=""width=device-width, initial-scale=1.0"">
						<meta name=""color-scheme"" content=""light dark"">
						<meta name=""supported-color-schemes"" content=""light dark"">
						<title>{{Title}}</title>
						<link href=""https://fonts.googleapis.com/css2?family=Roboto:wght@400;500;700&display=swap"" rel=""stylesheet"">
						<style>
							body { margin:0; padding:0; }
							table { border-collapse:collapse; }
							img { border:0; outline:none; text-decoration:none; }
							@media (max-width:640px){
								.container { width:100% !important; }
								.section { padding-left:16px !important; padding-right:16px !important; }
							}
						</style>
						</head>
						<body style=""margin:0;padding:0;background-color:#FFFFFF;"">
							<table role=""presentation"" width=""100%"" cellpadding=""0"" cellspacing=""0"" border=""0"" style=""background-color:#FFFFFF;"">
								<tr>
									<td align=""center"" style=""padding:24px 0 40px 0;"">
										<table role=""presentation"" class=""container"" width=""600"" cellpadding=""0"" cellspacing=""0"" border=""0"" style=""width:600px;max-width:600px;background-color:#FFFFFF;"">
											<tr>
												<td class=""section"" align=""center"" style=""padding:24px;"">
													<img src=""{{LogoURL}}"" height=""71"" alt=""School Logo"" style=""display:block;margin:0 auto;height:71px;border:0;"">
												</td>
											</tr>
											<tr>
												<td class=""section"" style=""padding:0 24px 24px 24px;"">
													<h1 style=""[[TITLE]]"">{{Title}}</h1>
												</td>
											</tr>
											<tr>
												<td class=""section"" style=""padding:0 24px 24px 24px;"">
													<p style=""[[TEXT]]"">Hi {{FirstName}},</p>
												</td>
											</tr>
											<tr>
												<td class=""section"" style=""padding:0 24px;"">
													{{EmailContent}}
												</td>
											</tr>
										</table>
									</td>
								</tr>
							</table>
							<!-- Footer -->
							<table role=""presentation"" width=""100%"" cellpadding=""0"" cellspacing=""0"" border=""0"" style=""background-color:#F4F4F4;"">
								<tr>
									<td height=""1"" bgcolor=""{{PrimaryColor}}"" style=""height:1px;line-height:1px;font-size:1px;background-color:{{PrimaryColor}};"">&nbsp;</td>
								</tr>
								<tr>
									<td align=""center"" style=""padding:16px 24px;[[FONT]]font-size:14px;line-height:18px;color:#44464F;"">
										<strong><a href=""{{SchoolWebsite}}"" target=""_blank"" style=""[[LINK]]"">{{SchoolName}}</a></strong><br>
										{{SchoolStreet}}<br>
										{{SchoolCityStateZip}}<br>
										<a href=""tel:{{SchoolPhoneRaw}}"" style=""[[LINK]]"">{{SchoolPhone}}</a>
									</td>
								</tr>
							</table>
						</body>
						</html>";
				// Style tokens are resolved here, before callers insert content, so the returned
				// page contains only {{…}} placeholders.
				return Finish_HTML(html);
			}

			#endregion
		}

		#endregion
	}
}
