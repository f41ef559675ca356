/*
 * Builds the HTML bodies of the store's emails from three private pieces. Block wraps text in a
 * styled paragraph, Heading adds a bold paragraph followed by a divider, and Button draws a
 * rounded link as a one-cell table. Each public method joins pieces and bare placeholders and
 * passes the result to Finish_HTML once. The methods keep no state and do not call one another. A
 * placeholder written outside any piece, such as {{ProductList}} or {{HelpMessage}}, is inserted
 * where it stands, so the caller supplies complete block markup there; a placeholder inside a
 * Block takes text.
 */
namespace IxlaRex
{
	public partial class GeneralStore
	{
		// The store email bodies that Email.2.cs and ZENRETIXPayments call but no file of the first commit holds,
		// written in the form of the templates in GeneralStore_Functions.aspx.cs: the {{...}} placeholders are
		// filled by the caller, the [[...]] style tokens by Finish_HTML.
		public partial class Email
		{
			/// <summary>
			/// Uses the same [[BLOCK]] pair as every other piece, with the [[TEXT]] style token.
			/// The text is joined in unchanged, so placeholders and markup such as &lt;br&gt;
			/// inside it pass through.
			/// </summary>
			private static string Block(string text)
			{
				return @"[[BLOCK]]<p style=""[[TEXT]]"">" + text + "</p>[[/BLOCK]]";
			}

			/// <summary>
			/// The link sits in a presentation table with a fixed dark background and a 100px
			/// radius, and its own style comes from the [[BTN]] token. Callers pass placeholders
			/// such as {{ProductDetailURL}} as url, to be filled in the finished body.
			/// </summary>
			private static string Button(string url, string label)
			{
				return @"[[BLOCK]]<table role=""presentation"" cellpadding=""0"" cellspacing=""0"" border=""0""><tr><td align=""center"" bgcolor=""#46464A"" style=""border-radius:100px;""><a href=""" + url + @""" target=""_blank"" style=""[[BTN]]"">" + label + "</a></td></tr></table>[[/BLOCK]]";
			}

			/// <summary>
			/// The [[DIVIDER]] token is inside the same block as the bold paragraph, so the divider
			/// always comes directly under the heading text.
			/// </summary>
			private static string Heading(string text)
			{
				return @"[[BLOCK]]<p style=""[[TEXTBOLD]]"">" + text + "</p>[[DIVIDER]][[/BLOCK]]";
			}

			/// <summary>One product: {{ProductImageURL}}, {{ProductName}}, {{ProductDescription}}, {{ProductDetailURL}}.</summary>
			public static string GetProductTemplateHtml()
			{
				// The image and the name link both use {{ProductDetailURL}}. "&amp;mode=cover" is
				// appended with an ampersand, so it joins a query string the image URL carries.
				// white-space:pre-line keeps line breaks typed into the description.
				return Finish_HTML(@"[[BLOCK]]<table role=""presentation"" width=""100%"" cellpadding=""0"" cellspacing=""0"" border=""0""><tr>
						<td width=""100"" valign=""top"" style=""padding-right:16px;""><a href=""{{ProductDetailURL}}"" target=""_blank""><img src=""{{ProductImageURL}}&amp;mode=cover"" width=""100"" height=""100"" alt="""" style=""display:block;width:100px;height:100px;border-radius:12px;border:0;""></a></td>
						<td valign=""top""><p style=""[[TEXTBOLD]]padding-bottom:8px;"">{{ProductName}}</p><p style=""[[TEXT]]white-space:pre-line;"">{{ProductDescription}}</p></td>
						</tr></table>[[/BLOCK]]");
			}

			/// <summary>As GetProductTemplateHtml, with the price ({{ProductPrice}}) at the right.</summary>
			public static string GetProductWithPriceTemplateHtml()
			{
				// Same layout with a third, right-aligned column for {{ProductPrice}}. Here the
				// image is not wrapped in a link, and {{ProductDetailURL}} is not used.
				return Finish_HTML(@"[[BLOCK]]<table role=""presentation"" width=""100%"" cellpadding=""0"" cellspacing=""0"" border=""0""><tr>
						<td width=""100"" valign=""top"" style=""padding-right:16px;""><img src=""{{ProductImageURL}}&amp;mode=cover"" width=""100"" height=""100"" alt="""" style=""display:block;width:100px;height:100px;border-radius:12px;border:0;""></td>
						<td valign=""top""><p style=""[[TEXTBOLD]]padding-bottom:8px;"">{{ProductName}}</p><p style=""[[TEXT]]white-space:pre-line;"">{{ProductDescription}}</p></td>
						<td align=""right"" valign=""top""><p style=""[[TEXT]]"">{{ProductPrice}}</p></td>
						</tr></table>[[/BLOCK]]");
			}

			public static string GetCommEdRequiredFormsHtml()
			{
				// The forms button reuses the {{ProductDetailURL}} placeholder rather than one of
				// its own.
				return Finish_HTML(Block("This class has forms that must be completed before it starts.") + Button("{{ProductDetailURL}}", "Complete forms"));
			}

			/// <summary>The order's items ({{ProductList}}) and who picks them up.</summary>
			public static string GetPickupOrderHtml()
			{
				// {{ProductList}} sits bare between the heading and the pickup blocks, so the
				// caller passes ready block markup there. The two pickup lines share one
				// paragraph, split by <br>.
				return Finish_HTML(Heading("Order {{OrderNumber}}") + "{{ProductList}}" +
					Block("Pickup person: {{PickupPersonName}} ({{PickupPersonEmail}})") +
					Block("Pickup location: {{PickupLocation}}<br>Pickup time: {{PickupHours}}"));
			}

			public static string GetAccountCreatedCodeEmailHtml()
			{
				// The code gets its own bold line, with the 28px size appended after the
				// [[TEXTBOLD]] token in the same style attribute. The reset-code body below uses
				// the same markup.
				return Finish_HTML(Block("Use this code to finish creating your account:") + @"[[BLOCK]]<p style=""[[TEXTBOLD]]font-size:28px;line-height:34px;"">{{Code}}</p>[[/BLOCK]]" + "{{HelpMessage}}");
			}

			public static string GetAccountCreatedConfirmationEmailHtml()
			{
				return Finish_HTML(Block("Hi {{FirstName}}, your account has been created.") + Button("{{SchoolWebsite}}", "Visit the store") + "{{HelpMessage}}");
			}

			public static string GetForgotUsernameEmailHtml()
			{
				return Finish_HTML(Block("Your username is {{UserName}}.") + "{{HelpMessage}}");
			}

			public static string GetPasswordUpdateEmailHtml()
			{
				// The family account note is a separate bare slot after the notice, so filling it
				// with an empty string leaves no empty paragraph behind.
				return Finish_HTML(Block("Your password was updated on {{Date}}. If you did not make this change, please contact the school.") + "{{FamilyAccountMessage}}");
			}

			public static string GetPasswordUpdateEmailZenretixFamilyHtml()
			{
				return Finish_HTML(Block("This password is also the password of your family account at {{SchoolName}}."));
			}

			public static string GetForgotPasswordResetVerificationCodeEmailHtml()
			{
				return Finish_HTML(Block("Use this code to reset your password:") + @"[[BLOCK]]<p style=""[[TEXTBOLD]]font-size:28px;line-height:34px;"">{{Code}}</p>[[/BLOCK]]" + "{{HelpMessage}}");
			}

			public static string GetProductSharedEmailHtml()
			{
				// {{Message}} has its own Block, so an empty message still leaves an empty
				// paragraph. The item goes into the bare {{ProductTemplate}} slot, followed by a
				// button to {{ProductDetailURL}}.
				return Finish_HTML(Block("Hi {{FirstName}}, {{SenderName}} shared this item with you.") + Block("{{Message}}") + "{{ProductTemplate}}" + Button("{{ProductDetailURL}}", "View item"));
			}

			public static string GetPurchaseConfirmationEmailHtml()
			{
				// Body order: greeting, order heading, item list, totals, alternate pickup person,
				// order history button, help text. The three middle slots are bare, so each takes
				// block markup or an empty string.
				return Finish_HTML(Block("Hi {{FirstName}}, thank you for your order. A receipt was sent to {{PurchaseEmail}}.") +
					Heading("Order {{OrderNumber}}") + "{{ProductList}}" + "{{TotalTemplateHtml}}" + "{{AlternatePickupPersonTemplate}}" +
					Button("{{OrderHistoryURL}}", "View order") + "{{HelpMessage}}");
			}

			public static string GetPaymentFailedEmailHtml()
			{
				return Finish_HTML(Block("Hi {{FirstName}}, the payment for order {{OrderNumber}} did not go through, so the order was not placed.") + "{{ProductList}}" + "{{HelpMessage}}");
			}

			public static string GetPartialOrderReadyForPickupEmailHtml()
			{
				// The part that is ready goes into the bare {{PickupOrder}} slot. The part that is
				// not follows under its own heading.
				return Finish_HTML(Block("Hi {{FirstName}}, part of your order {{OrderNumber}} is ready for pickup.") + "{{PickupOrder}}" +
					Heading("Not ready yet") + "{{ProductListNotReady}}");
			}

			public static string GetOrderReadyForPickupEmailHtml()
			{
				return Finish_HTML(Block("Hi {{FirstName}}, your order {{OrderNumber}} is ready for pickup.") + "{{PickupOrder}}");
			}

			public static string GetOrderPickupMistakeEmailHtml()
			{
				return Finish_HTML(Block("Hi {{FirstName}}, we sent you a pickup notice for order {{OrderNumber}} by mistake. These items are not ready yet:") +
					"{{ProductListNotReady}}" + Block("We will let you know when they are ready."));
			}

			public static string GetCommEdClassRegistrationEmailHtml()
			{
				// {{SchoolDistricName}} is spelled as written here. A caller's replacement must
				// use the same spelling, or the placeholder text stays in the sent mail.
				return Finish_HTML(Block("Hi {{FirstName}}, you are registered for the following classes at {{SchoolDistricName}}.") + "{{ProductList}}" + "{{ProductTemplate}}" + "{{RequiredFormsHtml}}" + "{{HelpMessage}}");
			}

			public static string GetCommEdClassReminderEmailHtml()
			{
				// The button reuses {{ProductDetailURL}}, labelled here as the link to the
				// recipient's classes.
				return Finish_HTML(Block("Hi {{FirstName}}, this is a reminder that your class at {{SchoolName}} starts soon.") + "{{CommEdDetails}}" + "{{RequiredFormsHtml}}" +
					Button("{{ProductDetailURL}}", "View my classes") + "{{HelpMessage}}");
			}

			public static string GetCommEdClassCancelationEmailHtml()
			{
				// {{CancellationReason}} continues the first paragraph after the class sentence,
				// so the caller supplies its own punctuation. The refund amount gets a Block of
				// its own.
				return Finish_HTML(Block("Hi {{FirstName}}, {{ClassName}} has been cancelled. {{CancellationReason}}") + Block("Refund: {{RefundAmount}}") + "{{HelpMessage}}");
			}

			public static string GetDonationOrderConfirmationEmailHtml()
			{
				// Uses the same {{SchoolDistricName}} spelling as the registration body. Unlike
				// most bodies here, it has no {{HelpMessage}} slot.
				return Finish_HTML(Block("Hi {{FirstName}}, thank you for your donation to {{SchoolDistricName}}.") + "{{ProductTemplate}}");
			}
		}
	}
}
