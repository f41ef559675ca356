using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

public class error : Page {
	protected PlaceHolder ph_general_error;
	protected Label lbl_error_header;
	protected Label lbl_error_message_label;
	protected Label lbl_error_message_data;
	protected Label lbl_error_page_label;
	protected Label lbl_error_page_data;
	protected Label lbl_error_stack_label;
	protected Label lbl_error_stack_data;
	protected Label lbl_error_footer;
	protected PlaceHolder ph_404_error;
	protected Label lbl_404_header;
	protected PlaceHolder ph_database_update_error;
	protected Label lbl_db_update_header;
	protected Label lbl_db_update_successes_label;
	protected Label lbl_db_update_successes_data;
	protected Label lbl_db_update_errors_label;
	protected Label lbl_db_update_errors_data;

	protected void Page_Load( object sender , EventArgs e ) {
		// error code
		short errCode = Convert.ToInt16( HttpContext.Current.Cache[ "ErrorType" ] );

		// server (used to get cache varialble value using host prefix for parsing throughout this page_load routine)
		string server = Request.Url.Host;

		// is this an authenticated user?
		bool isAuthenticatedUser = Request.IsAuthenticated &&
							HttpContext.Current.Session != null &&
							!string.IsNullOrEmpty( Convert.ToString( HttpContext.Current.Session[ "TeacherNumber" ] ) );

		// 404: file does not exist / page not found (12)
		if ( errCode == 12 ) {
			// get page that couldn't be found...
			// if they are authenticated, show the page that couldn't be found so they can inform support, otherwise don't to protect from people attacking like "Pages/_class/..."
			string pageIn = isAuthenticatedUser ? Convert.ToString( HttpContext.Current.Cache[ "PageString_" + server ] ) : "";

			// display appropriate headers
			lbl_404_header.Text = ( pageIn.Length > 0 ) ?
				"The page " + HttpUtility.HtmlEncode( pageIn ) + " does not exist." :
				"The page you requested does not exist.";

			// https://www.tutorialspoint.com/What-is-the-difference-between-HTML-Encode-and-HTML-Decode-in-ASPNET
			ph_404_error.Visible = true;
		}
		// code-behind unhandled exception (11)
		else if ( errCode == 11 ) {
			// only show production error troubleshooting details to authenticated users
			if ( isAuthenticatedUser ) {
				lbl_error_message_data.Text = HttpUtility.HtmlEncode( Convert.ToString( HttpContext.Current.Cache[ "ErrorString_" + server ] ) );
				lbl_error_page_data.Text = HttpUtility.HtmlEncode( Convert.ToString( HttpContext.Current.Cache[ "PageString_" + server ] ) );
				// Encoding runs before the line breaks are turned into <br>, so only the inserted
				// tags are rendered as markup.
				lbl_error_stack_data.Text = HttpUtility.HtmlEncode( Convert.ToString( HttpContext.Current.Cache[ "StackTraceString_" + server ] ) )
																	.Replace( "\r\n" , "<br>" );
			}

			ph_general_error.Visible = true;
		}
		// custom query failure during migration (13)
		else if ( errCode == 13 ) {
			// only show production error troubleshooting details to authenticated users
			if ( isAuthenticatedUser ) {
				lbl_db_update_successes_data.Text = HttpUtility.HtmlEncode( Convert.ToString( HttpContext.Current.Cache[ "DbUpdateSuccesses" ] ) )
																	.Replace( "&lt;br&gt;" , "<br>" );
				lbl_db_update_errors_data.Text = HttpUtility.HtmlEncode( Convert.ToString( HttpContext.Current.Cache[ "DbUpdateErrors" ] ) )
																	.Replace( "&lt;br&gt;" , "<br>" );
				ph_database_update_error.Visible = true;
			}
			else {
				ph_general_error.Visible = true;
			}
		}
		// unknown error code
		else
			SqlGenericFunctions.PromptProgrammer( "Unknown errorType " + errCode.ToString() + "." );

		// errors (lbl_error_*_label/data) are irrelevant if not an authenticated user
		// hide them if not authenticated
		lbl_error_page_label.Visible = false;
		lbl_error_page_data.Visible = false;

		// but if they are authenticated, show them the error since the authenticated user is for admin usage only
		if ( !isAuthenticatedUser ) {
			lbl_error_message_label.Visible = false;
			lbl_error_message_data.Visible = false;
			lbl_error_stack_label.Visible = false;
			lbl_error_stack_data.Visible = false;
		}
	}
}
