using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

using System.Data.SqlClient;
using MySql.Data.MySqlClient;
using System.Net.Mail;

using System.Net.Sockets;



using Telerik.Web.UI;
using Telerik.Web.UI.Upload;
using Telerik.Web.UI.Calendar;
using Telerik.Web.UI.Calendar.MultiView;

using BririVio;
using GalmeNia;

using Newtonsoft.Json;
using Newtonsoft.Json.Linq;



using System.Linq.Expressions;

using static System.Net.Mime.MediaTypeNames;

namespace Parent
{
    public partial class New_Family_Enrollment_Refresh : System.Web.UI.Page
    {
        protected static int GetLinesNeeded(string theText, int width)
        // Gets the number of add lines needed for the text, given the maximum
        // width of a line. Used to adjust starting elements when there are
        // multiple lines and the pdf must end at the bottom of the page (and
        // do page breaks as needed)
        {
            int n = 0;
            string strLineTest = "";
            string strWordTest = "";

            // Line breaks are flattened to spaces first, so the count reflects wrapped width only
            // and matches how PrintDataToPDF lays out the same text.
            theText = theText.Replace("\r\n", " ").Replace("\r", " ").Replace("\n", " ");

            // Text no longer than width skips the loop and counts as one line. Empty text also
            // counts as one line, because the final increment always runs.
            if (theText.Length > width)                                // long text that will go to mroe than one line
            {
                string[] strSplit;
                strSplit = theText.Split(' ');
                for (int i = 0; i < strSplit.Length; i++)             // loop through words in long text
                {
                    strWordTest = strWordTest + strSplit[i] + " ";
                    // strWordTest carries the current line plus the new word, so this check fires
                    // when adding the word would overflow. Each fired check counts the finished
                    // line before starting a new one.
                    if (strWordTest.Length > width)                    // this next word will cut strLineTest off at width or beyond
                    {
                        if (strLineTest.Length > 0)
                        {
                            n++;
                        }
                        // The overflowing word starts the next line, and both accumulators restart
                        // from it so later words are measured against this line.
                        strLineTest = strWordTest = strSplit[i] + " ";

                        while (strLineTest.Length > width)             // this word is longer than width
                        {                                             // working through the word until it's under width
                            // Each pass drops width - 1 characters, matching the hyphenated slices
                            // PrintDataToPDF prints. For example, with width 10 a 25-character
                            // word (26 with its trailing space) counts 2 lines here and keeps 8
                            // characters as the current line.
                            strLineTest = strLineTest.Substring(width - 1);
                            n++;
                        }
                    }
                    else strLineTest = strLineTest + strSplit[i] + " ";
                }
            }
            // Counts the last partial line, which is always present even when the text fits on one
            // line.
            n++;
            return n;
        }
        /// <summary>
        /// The wrapping mirrors GetLinesNeeded step for step, so a change to one must be made to
        /// the other, or the precomputed line counts stop matching the printed output. Width is a
        /// character count, not a measured font width. Every printed line advances currdrop and may
        /// start a new page.
        /// </summary>
        protected static void PrintDataToPDF(string theText, iTextSharp.text.Document document, iTextSharp.text.Rectangle pageSize, iTextSharp.text.pdf.PdfContentByte canvas, iTextSharp.text.Font font, int fontsize, int width, float start, float end, ref float currdrop, ref float fTop, ref float fBtm, float leadingMult, float linespc, float descent, float bottomPage, float topPage)
        // Adds a string to the pdf. Does not reset currdrop and does
        // not end the line
        {
            string strLineTest = "";
            string strWordTest = "";

            theText = theText.Replace("\r\n", " ").Replace("\r", " ").Replace("\n", " ");

            if (theText.Length > width)
            {
                string[] strSplit;
                strSplit = theText.Split(' ');
                for (int i = 0; i < strSplit.Length; i++)
                {
                    strWordTest = strWordTest + strSplit[i] + " ";
                    if (strWordTest.Length > width)
                    {
                        if (strLineTest.Length > 0)
                        {
                            // Flushes the words gathered so far before the overflowing word starts
                            // a new line.
                            AddToCanvas(canvas, strLineTest.Trim(), font, start, fTop, end, fBtm, leadingMult * (float)System.Convert.ToDouble(fontsize), "Default");
                            NextPDFLine(ref currdrop, linespc, ref fTop, ref fBtm, descent, fontsize, bottomPage, topPage, pageSize, document);
                        }
                        strLineTest = strWordTest = strSplit[i] + " ";

                        while (strLineTest.Length > width)
                        {
                            string strLastHyphen;
                            // Splits an over-long word into slices of width - 1 characters plus a
                            // hyphen, so each printed slice is exactly width characters long.
                            strLastHyphen = strLineTest.Substring(0, width - 1) + "-";
                            strLineTest = strLineTest.Substring(width - 1);
                            AddToCanvas(canvas, strLastHyphen.Trim(), font, start, fTop, end, fBtm, leadingMult * (float)System.Convert.ToDouble(fontsize), "Default");
                            NextPDFLine(ref currdrop, linespc, ref fTop, ref fBtm, descent, fontsize, bottomPage, topPage, pageSize, document);
                        }

                    }
                    else strLineTest = strLineTest + strSplit[i] + " ";
                }
            }
            else
            {
                strLineTest = theText;
            }
            // Always prints the remainder and advances one line, even for empty text. In that case
            // AddToCanvas draws nothing, but the drop still moves down.
            AddToCanvas(canvas, strLineTest.Trim(), font, start, fTop, end, fBtm, leadingMult * (float)System.Convert.ToDouble(fontsize), "Default");
            NextPDFLine(ref currdrop, linespc, ref fTop, ref fBtm, descent, fontsize, bottomPage, topPage, pageSize, document);
        }
        
        protected static void AddToCanvas(iTextSharp.text.pdf.PdfContentByte canvas, string theText, iTextSharp.text.Font font, float lft, float top, float rgt, float btm, float leading, string strAlign)
        // Adds text to the pdf, using the simple column method
        {
            // Blank text is skipped, because ColumnText would otherwise be handed an empty phrase.
            theText = theText.Trim();
            if (theText != "")
            {
                iTextSharp.text.pdf.ColumnText ct = new iTextSharp.text.pdf.ColumnText(canvas);
                // The leading passed in is leadingMult times fontsize, so line spacing inside the
                // column scales with the font.
                ct.SetSimpleColumn(new iTextSharp.text.Phrase(theText, font), lft, top, rgt, btm, leading, GetElementAlignment(strAlign));
                ct.Go();
            }
        }

        /// <summary>
        /// Only the exact strings "Right" and "Center" are recognised. Anything else, including
        /// null or other casing, falls back to left alignment.
        /// </summary>
        protected static int GetElementAlignment(string fontAlignment)
        // Converts the alignment string, e.g., Left, to the integer comptible
        // with column text objects
        {
            int intAlign;
            switch (fontAlignment)
            {
                case "Right":
                    intAlign = iTextSharp.text.Element.ALIGN_RIGHT;
                    break;
                case "Center":
                    intAlign = iTextSharp.text.Element.ALIGN_CENTER;
                    break;
                default:
                    intAlign = iTextSharp.text.Element.ALIGN_LEFT;
                    break;
            }
            return intAlign;
        }

        protected static void NextPDFLine(ref float currdrop, float linespc, ref float fTop, ref float fBtm, float descent, int fontsize, float bottom, float top, iTextSharp.text.Rectangle pageSize, iTextSharp.text.Document document)
        // Adjusts the drop for the next line. If it is below the bottom of the page
        // starts a new page
        {
            // currdrop is a distance measured down from the top of the page. fTop and fBtm turn it
            // into page coordinates: fTop sits fontsize + 3 below the drop and fBtm at the drop,
            // both shifted by the descent.
            currdrop += linespc;
            fTop = pageSize.GetTop(currdrop + (fontsize + 3)) - descent;
            fBtm = pageSize.GetTop((float)currdrop) - descent;
            // The drop has already advanced before this check, so the line that crossed bottom is
            // placed on the new page rather than below the margin.
            if (currdrop >= bottom)
            {
                NewPDFPage(ref currdrop, linespc, ref fTop, ref fBtm, descent, fontsize, top, pageSize, document);
            }
        }

        protected static void NewPDFPage(ref float currdrop, float linespc, ref float fTop, ref float fBtm, float descent, int fontsize, float top, iTextSharp.text.Rectangle pageSize, iTextSharp.text.Document document)
        // Sets up for a new page
        {
            // Restarts at the top margin and then adds one line spacing, so the first line on the
            // new page sits one step below top.
            currdrop = top;
            document.NewPage();
            currdrop += linespc;
            fTop = pageSize.GetTop(currdrop + (fontsize + 3)) - descent;
            fBtm = pageSize.GetTop((float)currdrop) - descent;
        }

        protected void DrawLine(iTextSharp.text.pdf.PdfContentByte canvas, float lft, float top, float rgt, float btm, bool isGrey)
        // Draws a line on the pdf
        {
            if (isGrey)
            {
                // The colour is written as hex ARGB text, and ToInt32 with base 16 reads it as a
                // signed int, which includes the alpha byte.
                canvas.SetColorStroke(new iTextSharp.text.Color(System.Convert.ToInt32("0xFFC1C5C8", 16)));
            }
            canvas.MoveTo(lft, btm);
            canvas.LineTo(rgt, btm);
            canvas.Stroke();
            // The stroke colour is reset after every line so that a grey line never leaves later
            // strokes grey.
            canvas.SetColorStroke(new iTextSharp.text.Color(System.Convert.ToInt32("0xFF1B1B1F", 16)));            // black color
        }

        protected string GetCommunityName()
        {
	        string community_name = "";
	        MySqlConnection cnn = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());
	        string SchoolYear;
	        short CurrentYear;

	        Common_thread_safe.GetCurrentYearVars(out SchoolYear, out CurrentYear, cnn);

	        // The community name stays empty when there is no data for the current school year, or
	        // when no buildings are returned.
	        if (SqlGenericFunctions.DoesSchoolYearDataExist(CurrentYear))
	        {
		        short TempBuildingCount;
		        // This preallocated array is replaced by the GetNuggetSpecs result on the next
		        // line, so only the returned array's length matters.
		        Lic_Specs_thread_safe.SchoolSpecsData[] TheCCDS = new Lic_Specs_thread_safe.SchoolSpecsData[Lic_Specs_thread_safe.MAX_BUILDINGS_IN_DISTRICT];
		        TheCCDS = Lic_Specs.GetNuggetSpecs(SchoolYear, out TempBuildingCount);

		        if (TheCCDS.Length > 0)
			        community_name = TheCCDS[0].lic_Name;
	        }
	        return community_name;
        }

        protected void toggleShapesBackground(bool displayShapes)
        {
            if (displayShapes) // Turns the shapes background ON
            {
                div_floater1.Style.Add("display", "block");
                div_floater2.Style.Add("display", "block");
                div_floater3.Style.Add("display", "block");
            }
            else // Turns the shapes background OFF
            {
                div_floater1.Style.Add("display", "none");
                div_floater2.Style.Add("display", "none");
                div_floater3.Style.Add("display", "none");
            }

        }

        protected void btn_cancel_student_Click(object sender, EventArgs e)
        {
         	//reset the add students repeater
            rpt_students.DataSource = dt_NewChildren;
            rpt_students.DataBind();
            SetChildAdd_Styles();

            //rebind the review panel repeaters and call update review panel
            rpt_review_children.DataSource = dt_NewChildren;
            rpt_review_children.DataBind();
            updateReviewPanel();

            //ClearPanels then reveal and scroll to the correct panel based on the index
            ClearPanels();
            pnl_students.Style.Add("display", "block");
            progress_bar_wrapper.Style.Add("display", "flex");
            string scrollScript; // Register the startup script
                                 // Check the currentActiveIndex value to determine the appropriate callback
            if (currentActiveIndex.Value != "5")
            {
                // If the review panel is not active, scroll to the default callback button
                scrollScript = "function f(){" +
                                    "SwitchPanels(" + btn_contacts_next.ClientID + ", 'students'); " +
                               "Sys.Application.remove_load(f);" +
                               "}" +
                               "Sys.Application.add_load(f);";
            }
            else
            {
                // If the review panel is active, scroll to the alternate callback button
                scrollScript = "function f(){" +
                                   "SwitchPanels(" + img_edit_review_children.ClientID + ", 'students'); " +
                                  "Sys.Application.remove_load(f);" +
                                  "}" +
                                  "Sys.Application.add_load(f);";
            }
            // Every cancel handler registers under the same key, "firstContact", so at most one of
            // these scroll scripts is emitted per response.
            System.Web.UI.ScriptManager.RegisterStartupScript(this.Page, Page.GetType(), "firstContact", scrollScript, true);
            // Turn the shapes background OFF
            toggleShapesBackground(false);
        }

        protected void btn_cancel_new_student_Click(object sender, EventArgs e)
        {
           
            //reset the add students repeater
            rpt_students.DataSource = dt_NewChildren;
            rpt_students.DataBind();
            SetChildAdd_Styles();

            //rebind the review panel repeaters and call update review panel
            rpt_review_children.DataSource = dt_NewChildren;
            rpt_review_children.DataBind();
            // Forces the UpdatePanel to refresh so the rebound repeaters are sent back in this
            // async response.
            up_nfe_page.Update();

            // The new-student form is cleared before the review panel is updated.
            clearNewStudentsForm();
            updateReviewPanel();

            //ClearPanels then reveal and scroll to the correct panel based on the index
            ClearPanels();
            pnl_students.Style.Add("display", "block");
            progress_bar_wrapper.Style.Add("display", "flex");
            string scrollScript; // Register the startup script
                                 // Check the currentActiveIndex value to determine the appropriate callback
            if (currentActiveIndex.Value != "5")
            {
                // If the review panel is not active, scroll to the default callback button
                scrollScript = "function f(){" +
                                    "SwitchPanels(" + btn_parent_info_fields_next.ClientID + ", 'students'); " +
                               "Sys.Application.remove_load(f);" +
                               "}" +
                               "Sys.Application.add_load(f);";
            }
            else
            {
                // If the review panel is active, scroll to the alternate callback button
                scrollScript = "function f(){" +
                                   "SwitchPanels(" + img_edit_review_children.ClientID + ", 'students'); " +
                                  "Sys.Application.remove_load(f);" +
                                  "}" +
                                  "Sys.Application.add_load(f);";
            }
            System.Web.UI.ScriptManager.RegisterStartupScript(this.Page, Page.GetType(), "firstContact", scrollScript, true);
            // Turn the shapes background OFF
            toggleShapesBackground(false);
        }

        protected void btn_cancel_contact_Click(object sender, EventArgs e)
        {
	        //reset the add contacts repeater
            rpt_contacts.DataSource = dt_AdditionalContacts;
            rpt_contacts.DataBind();
            SetContactAdd_Styles();

            //rebind the review panel repeaters and call update review panel
            rpt_review_contacts.DataSource = dt_AdditionalContacts;
            rpt_review_contacts.DataBind();

            // States are reloaded before the contact form is cleared.
            LoadStates();
            clearNewContactsForm();
            updateReviewPanel();

	        //ClearPanels then reveal and scroll to the correct panel based on the index
	        ClearPanels();
	        pnl_contacts.Style.Add("display", "block");
            progress_bar_wrapper.Style.Add("display", "flex");
            string scrollScript; // Register the startup script
	        // Check the currentActiveIndex value to determine the appropriate callback
	        if (currentActiveIndex.Value != "5")
	        {
		        // If the review panel is not active, scroll to the default callback button
		        scrollScript = "function f(){" +
							        "SwitchPanels(" + btn_parent_info_fields_next.ClientID + ", 'contacts'); " +
							       "Sys.Application.remove_load(f);" +
						       "}" +
						       "Sys.Application.add_load(f);";
	        }
	        else
	        {
		        // If the review panel is active, scroll to the alternate callback button
		        scrollScript = "function f(){" +
							       "SwitchPanels(" + img_edit_review_contacts.ClientID + ", 'contacts'); " +
							      "Sys.Application.remove_load(f);" +
							      "}" +
							      "Sys.Application.add_load(f);";
	        }
	        System.Web.UI.ScriptManager.RegisterStartupScript(this.Page, Page.GetType(), "firstContact", scrollScript, true);
	        // Turn the shapes background OFF
	        toggleShapesBackground(false);
        }

        /// <summary>
        /// Unlike btn_cancel_contact_Click, this handler does not reload states or clear the
        /// new-contact form. It only rebinds and navigates.
        /// </summary>
        protected void btn_cancel_contact_Click_repeater(object sender, EventArgs e)
        {
            //reset the add contacts repeater and set add new form styles to default
            rpt_contacts.DataSource = dt_AdditionalContacts;
            rpt_contacts.DataBind();
            SetContactAdd_Styles();

            //rebind the review panel repeaters and call update review panel
            rpt_review_contacts.DataSource = dt_AdditionalContacts;
            rpt_review_contacts.DataBind();
            updateReviewPanel();

            //ClearPanels then reveal and scroll to the correct panel based on the index
            ClearPanels();
            pnl_contacts.Style.Add("display", "block");
            progress_bar_wrapper.Style.Add("display", "flex");
            string scrollScript; // Register the startup script
                                 // Check the currentActiveIndex value to determine the appropriate callback
            if (currentActiveIndex.Value != "5")
            {
                // If the review panel is not active, scroll to the default callback button
                scrollScript = "function f(){" +
                                    "SwitchPanels(" + btn_parent_info_fields_next.ClientID + ", 'contacts'); " +
                               "Sys.Application.remove_load(f);" +
                               "}" +
                               "Sys.Application.add_load(f);";
            }
            else
            {
                // If the review panel is active, scroll to the alternate callback button
                scrollScript = "function f(){" +
                                   "SwitchPanels(" + img_edit_review_contacts.ClientID + ", 'contacts'); " +
                                  "Sys.Application.remove_load(f);" +
                                  "}" +
                                  "Sys.Application.add_load(f);";
            }
            System.Web.UI.ScriptManager.RegisterStartupScript(this.Page, Page.GetType(), "firstContact", scrollScript, true);
            // Turn the shapes background OFF
            toggleShapesBackground(false);
        }

    }
}
