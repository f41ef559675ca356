/*
 * Prints and emails midterm report cards for the current building. Page_Load fills the term,
 * selection, formatting and message controls from stored preferences and tables, and
 * btn_search_Click binds a preview repeater from GenerateDataset. btn_print_Click first stores
 * each rendered preview card as HTML in a per-user temp table. It then rebuilds the dataset, which
 * joins that HTML back in, and hands it to PrintPDF. GenerateDataset returns one student-contact
 * table plus three course tables, linked by StuRefNum relations. PrintPDF can email cards first,
 * then draws the remaining cards into a PDF, logs the email run and clears the temp rows.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI.WebControls;
using System.Web.UI;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using TelmeLio;
using PrireTia;
using GalmeNia;
using System.Data.SqlClient;
using ElsaVo;
using iTextSharp.xmp;
using iTextSharp.awt.geom;
using iTextSharp.text.pdf.parser;
using NorleTro;


using System.Net.Mail;
using System.Collections.Generic;
using MySql.Data.MySqlClient;

public partial class midterm_report_cards : System.Web.UI.Page
{
    #region "constants"
    /// <summary>
    /// Grade-kind codes 100 through 117 form one consecutive series, one code per term grade plus
    /// exam, year and summer. The series starts above the highest term code declared below (35), so
    /// a value from one series can never equal a value from the other.
    /// </summary>
    public const int SEM1_GRADE = 100;
    public const int SEM2_GRADE = 101;
    public const int QTR1_GRADE = 102;
    public const int QTR2_GRADE = 103;
    public const int QTR3_GRADE = 104;
    public const int QTR4_GRADE = 105;
    public const int TRI1_GRADE = 106;
    public const int TRI2_GRADE = 107;
    public const int TRI3_GRADE = 108;
    public const int HEX1_GRADE = 109;
    public const int HEX2_GRADE = 110;
    public const int HEX3_GRADE = 111;
    public const int HEX4_GRADE = 112;
    public const int HEX5_GRADE = 113;
    public const int HEX6_GRADE = 114;
    public const int EXAM_GRADE = 115;
    public const int YEAR_GRADE = 116;
    public const int SUMMER_GRADE = 117;

    /// <summary>
    /// Term codes. These values are the TermCode numbers that GenerateDataset and
    /// SuppressGradeVisibility switch on, for example Qtr1 = 4 matches the Q1 case there. They are
    /// also the second argument passed to DorneNia.Grades.DisplayOnReportCard when grade names are
    /// chosen. YrTris (17) is grouped with Year (1) in the term filters, and Summer jumps to 35.
    /// </summary>
    public const int none = 0;
    public const int Year = 1;
    public const int Sem1 = 2;
    public const int Sem2 = 3;
    public const int Qtr1 = 4;
    public const int Qtr2 = 5;
    public const int Qtr3 = 6;
    public const int Qtr4 = 7;
    public const int Tri1 = 8;
    public const int Tri2 = 9;
    public const int Tri3 = 10;
    public const int Hex1 = 11;
    public const int Hex2 = 12;
    public const int Hex3 = 13;
    public const int Hex4 = 14;
    public const int Hex5 = 15;
    public const int Hex6 = 16;
    public const int YrTris = 17;

    /// <summary>
    /// Summer is 35 in every place the code checks it. It is the ddl_term_types value that selects
    /// rbl_Summer, the TermCode matched by the summer filter, and the base that PrintPDF subtracts
    /// (value - 34) to print the summer term number.
    /// </summary>
    public const int Summer = 35;
    #endregion

    /// <summary>
    /// Set-up entry point. It registers btn_print for a full postback on every request. All control
    /// loading happens only on the first request. When Lic_Specs.LoggedIntoDistrict() returns true,
    /// the method swaps the two panels and returns before anything else is loaded. Otherwise it
    /// fills term types, saved term choices, formats and messages, and disables the email inputs
    /// until a search finds students.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        // btn_print_Click streams a PDF through Response, which a partial (UpdatePanel) postback
        // cannot deliver. RegisterPostBackControl makes this button always post the whole page so
        // the download can reach the browser.
        ScriptManager.GetCurrent(Page).RegisterPostBackControl(btn_print);
        // Everything inside runs only on the first request. On postbacks the controls keep their
        // view-state values, so edits the user made to terms, headers or messages are not
        // overwritten by stored values.
        if (!IsPostBack)
        {
            if (Lic_Specs.LoggedIntoDistrict())
            {
                pnl_notindistrict.Visible = false;
                pnl_indistrict.Visible = true;
                return;
            }
            // Code past the early return only runs outside the district context. The two panels
            // are set the opposite way from the branch above.
            pnl_notindistrict.Visible = true;
            pnl_indistrict.Visible = false;

            CurrentUserSettings user = CurrentUserSettings.GetCurrentUserPriv(3);

            //load the available term types
            ddl_term_types.DataSource = Courses.LoadTermTypes();
            // Each item shows TermTypeDescription and carries TermTypeID as its value.
            // ManageTerms, GenerateDataset, PrintPDF and rpt_student_ItemDataBound all switch on
            // that value as an integer (2, 4, 8, 11 or 35).
            ddl_term_types.DataValueField = "TermTypeID";
            ddl_term_types.DataTextField = "TermTypeDescription";
            ddl_term_types.DataBind();
            // Values 1 and 17 match the Year and YrTris term codes, so year-long term types cannot
            // be picked here. The switches on the term type elsewhere on this page only handle 2,
            // 4, 8, 11 and 35.
            ddl_term_types.Items.Remove(ddl_term_types.Items.FindByValue("1"));
            ddl_term_types.Items.Remove(ddl_term_types.Items.FindByValue("17"));
            // Preferences are keyed by the session's schoolSpecsYear plus one, so a session year Y
            // reads entries stored under Y + 1. GenerateDataset saves under the same key. The
            // fallback is the first term type left in the list after the removals above.
            ddl_term_types.SelectedValue = Common.LoadPreference(Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]) + 1, "ReportCards_CurrentTermType", ddl_term_types.Items[0].Value);

            // Must follow the line that sets the term type. ManageTerms reads
            // ddl_term_types.SelectedItem to decide which of the five term radio lists is visible.
            ManageTerms();

            // The defaults are the first term of each kind, per the constants: Sem1 = 2, Qtr1 = 4,
            // Tri1 = 8 and Hex1 = 11. rbl_Summer gets no saved value here and keeps whatever the
            // markup selects.
            rbl_Semesters.SelectedValue = Common.LoadPreference(Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]) + 1, "ReportCards_CurrentSem", "2");
            rbl_Quarters.SelectedValue = Common.LoadPreference(Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]) + 1, "ReportCards_CurrentQtr", "4");
            rbl_Trimesters.SelectedValue = Common.LoadPreference(Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]) + 1, "ReportCards_CurrentTri", "8");
            rbl_Weeks.SelectedValue = Common.LoadPreference(Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]) + 1, "ReportCards_CurrentHex", "11");
            // This preference uses the overload without a year key, so the include-benchmarks
            // choice carries over between school years. GenerateDataset saves it the same way.
            cbl_sb.Items[0].Selected = Common.LoadPreference("ReportCards_IncludeBenchmarkInstances", false);
            // LoadFormats, called a few lines below, sets rbl_form_height again from the
            // formatting options table. The table value therefore replaces whatever this
            // preference supplied.
            rbl_form_height.SelectedValue = Common.LoadPreference(Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]) + 1, "MidtermReportCards_FormHeight", ddl_term_types.Items[0].Value);

            // Grade-level selection is the starting mode. ManageSelect shows the grade placeholder
            // and calls LoadGrades, which preselects the whole grade range.
            rbl_select.SelectedValue = "G";
            ManageSelect();
            LoadFormats();
            LoadMessages();

            // The email controls end up disabled and read-only. cb_email is turned on only by
            // btn_search_Click once at least one student row is found. The reply-to, cc, bcc and
            // upload controls follow cb_email_CheckedChanged.
            cb_email.Enabled = true;
            txt_reply_to.Enabled = false;
            txt_reply_to.CssClass = "textbox_readonly";
            // The saved reply-to address is shown even while the box is disabled. PrintPDF saves
            // the value typed here when emails are sent.
            txt_reply_to.Text = Common.LoadPreference("MidtermReportCards_ReplyTo", "");
            txt_cc.Enabled = false;
            txt_cc.CssClass = "textbox_readonly";
            txt_bcc.Enabled = false;
            txt_bcc.CssClass = "textbox_readonly";
            cb_email.Enabled = false;
            cb_email_student.Enabled = false;
            cb_email_student.Checked = false;
            FileUpload1.Enabled = false;
            FileUpload2.Enabled = false;
            ph_email_message.Visible = false;




            btn_print.Enabled = true;
            ph_sb.Visible = false;
            // The standards-and-benchmarks option (cbl_sb) is shown only when the current
            // building's lic_StdsAndBenchmarks flag is set. GenerateDataset reads its first item
            // to decide whether benchmark rows are added to the course tables.
            if (Lic_Specs.CurrentBuildingSpecs().lic_StdsAndBenchmarks)
            {
                ph_sb.Visible = true;
            }
        }
    }

    /// <summary>
    /// Copies the stored form height, font size, line spacing and report header texts into the
    /// formatting controls. Both table names are resolved per year and building by
    /// SqlTableDefinitions. It reads row 0 of the options table and rows 0 to 2 of the header
    /// table, so it needs at least one options row and three header rows. With fewer rows the
    /// Rows[...] index throws. Each line shows only selected HeaderSeries slots, the same slots
    /// btn_update_format_Click writes back.
    /// </summary>
    protected void LoadFormats()
    {
        //-----------Formatting-----
        string lic_sql = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_ReportCardFormattingOptionsHeaderSeries");
        string lic_sql2 = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_ReportCardFormattingOptions");

        DataTable dtf1 = DataAccess.RunSqlQuerywithDataTable("SELECT IsFormattingInitialized, FormHeight, FontSize, LineSpacing FROM " + lic_sql2 + ";");
        // SelectedValue must name an existing list item for the stored FormHeight, FontSize and
        // LineSpacing. PrintPDF later compares the form height to "2" and "3" as text.
        rbl_form_height.SelectedValue = dtf1.Rows[0]["FormHeight"].ToString();
        ddl_font_size.SelectedValue = dtf1.Rows[0]["FontSize"].ToString();
        ddl_line_spacing.SelectedValue = dtf1.Rows[0]["LineSpacing"].ToString();

        DataTable dtf = DataAccess.RunSqlQuerywithDataTable("SELECT LineNumber , HeaderSeries01 , HeaderSeries02 , HeaderSeries03 , HeaderSeries04 , HeaderSeries05 , HeaderSeries06 , HeaderSeries07 , HeaderSeries08 , HeaderSeries09 , HeaderSeries10 , HeaderSeries11 , HeaderSeries12 , HeaderSeries13 , HeaderSeries14  FROM " + lic_sql + " ORDER BY LineNumber;");

        txt_line1_header1.Text = dtf.Rows[0]["HeaderSeries01"].ToString();
        txt_line1_header2.Text = dtf.Rows[0]["HeaderSeries02"].ToString();
        txt_line1_header4.Text = dtf.Rows[0]["HeaderSeries04"].ToString();
        txt_line1_header5.Text = dtf.Rows[0]["HeaderSeries05"].ToString();
        txt_line1_header6.Text = dtf.Rows[0]["HeaderSeries06"].ToString();
        txt_line1_header8.Text = dtf.Rows[0]["HeaderSeries08"].ToString();
        txt_line1_header10.Text = dtf.Rows[0]["HeaderSeries10"].ToString();
        txt_line1_header11.Text = dtf.Rows[0]["HeaderSeries11"].ToString();

        txt_line2_header1.Text = dtf.Rows[1]["HeaderSeries01"].ToString();
        txt_line2_header2.Text = dtf.Rows[1]["HeaderSeries02"].ToString();
        txt_line2_header4.Text = dtf.Rows[1]["HeaderSeries04"].ToString();
        txt_line2_header5.Text = dtf.Rows[1]["HeaderSeries05"].ToString();
        txt_line2_header6.Text = dtf.Rows[1]["HeaderSeries06"].ToString();
        txt_line2_header8.Text = dtf.Rows[1]["HeaderSeries08"].ToString();
        txt_line2_header9.Text = dtf.Rows[1]["HeaderSeries09"].ToString();
        txt_line2_header10.Text = dtf.Rows[1]["HeaderSeries10"].ToString();
        txt_line2_header12.Text = dtf.Rows[1]["HeaderSeries12"].ToString();
        txt_line2_header13.Text = dtf.Rows[1]["HeaderSeries13"].ToString();
        txt_line2_header14.Text = dtf.Rows[1]["HeaderSeries14"].ToString();

        txt_line3_header1.Text = dtf.Rows[2]["HeaderSeries01"].ToString();
        txt_line3_header2.Text = dtf.Rows[2]["HeaderSeries02"].ToString();
        txt_line3_header3.Text = dtf.Rows[2]["HeaderSeries03"].ToString();
        txt_line3_header5.Text = dtf.Rows[2]["HeaderSeries05"].ToString();
        txt_line3_header6.Text = dtf.Rows[2]["HeaderSeries06"].ToString();
        txt_line3_header7.Text = dtf.Rows[2]["HeaderSeries07"].ToString();
        txt_line3_header8.Text = dtf.Rows[2]["HeaderSeries08"].ToString();
        txt_line3_header10.Text = dtf.Rows[2]["HeaderSeries10"].ToString();
        txt_line3_header12.Text = dtf.Rows[2]["HeaderSeries12"].ToString();
        txt_line3_header13.Text = dtf.Rows[2]["HeaderSeries13"].ToString();
    }
    /// <summary>
    /// Loads the per-grade message settings. Rows are taken by position, not by GradeNum: row index
    /// n fills grade n's checkbox and text box for n from 0 to 12, and row index 13 fills the
    /// all-grades pair. btn_update_messages_Click writes the same pairs back under GradeNum 0 to
    /// 13. Fewer than 14 rows makes Rows[...] throw.
    /// </summary>
    protected void LoadMessages()
    {
        //-----------Messages-----
        string lic_sql = SqlTableDefinitions.GetYearAndBuildingNumTablename("ReportCardMessages");

        DataTable dmsg = DataAccess.RunSqlQuerywithDataTable("SELECT GradeNum, IsPrintMessage, TheMessage FROM " + lic_sql + ";");

        // Convert.ToBoolean rejects a DBNull value, so IsPrintMessage must be filled on all 14
        // rows. The checked state decides whether PrintPDF and the preview print that grade's
        // message.
        cb_grade_0.Checked = Convert.ToBoolean(dmsg.Rows[0]["IsPrintMessage"]);
        cb_grade_1.Checked = Convert.ToBoolean(dmsg.Rows[1]["IsPrintMessage"]);
        cb_grade_2.Checked = Convert.ToBoolean(dmsg.Rows[2]["IsPrintMessage"]);
        cb_grade_3.Checked = Convert.ToBoolean(dmsg.Rows[3]["IsPrintMessage"]);
        cb_grade_4.Checked = Convert.ToBoolean(dmsg.Rows[4]["IsPrintMessage"]);
        cb_grade_5.Checked = Convert.ToBoolean(dmsg.Rows[5]["IsPrintMessage"]);
        cb_grade_6.Checked = Convert.ToBoolean(dmsg.Rows[6]["IsPrintMessage"]);
        cb_grade_7.Checked = Convert.ToBoolean(dmsg.Rows[7]["IsPrintMessage"]);
        cb_grade_8.Checked = Convert.ToBoolean(dmsg.Rows[8]["IsPrintMessage"]);
        cb_grade_9.Checked = Convert.ToBoolean(dmsg.Rows[9]["IsPrintMessage"]);
        cb_grade_10.Checked = Convert.ToBoolean(dmsg.Rows[10]["IsPrintMessage"]);
        cb_grade_11.Checked = Convert.ToBoolean(dmsg.Rows[11]["IsPrintMessage"]);
        cb_grade_12.Checked = Convert.ToBoolean(dmsg.Rows[12]["IsPrintMessage"]);
        cb_grade_all.Checked = Convert.ToBoolean(dmsg.Rows[13]["IsPrintMessage"]);


        // TheMessage is shown as stored. A NULL message becomes an empty text box, and PrintPDF
        // skips empty messages because it tests the trimmed length.
        txt_message_grade_0.Text = dmsg.Rows[0]["TheMessage"].ToString();
        txt_message_grade_1.Text = dmsg.Rows[1]["TheMessage"].ToString();
        txt_message_grade_2.Text = dmsg.Rows[2]["TheMessage"].ToString();
        txt_message_grade_3.Text = dmsg.Rows[3]["TheMessage"].ToString();
        txt_message_grade_4.Text = dmsg.Rows[4]["TheMessage"].ToString();
        txt_message_grade_5.Text = dmsg.Rows[5]["TheMessage"].ToString();
        txt_message_grade_6.Text = dmsg.Rows[6]["TheMessage"].ToString();
        txt_message_grade_7.Text = dmsg.Rows[7]["TheMessage"].ToString();
        txt_message_grade_8.Text = dmsg.Rows[8]["TheMessage"].ToString();
        txt_message_grade_9.Text = dmsg.Rows[9]["TheMessage"].ToString();
        txt_message_grade_10.Text = dmsg.Rows[10]["TheMessage"].ToString();
        txt_message_grade_11.Text = dmsg.Rows[11]["TheMessage"].ToString();
        txt_message_grade_12.Text = dmsg.Rows[12]["TheMessage"].ToString();
        txt_message_grade_all.Text = dmsg.Rows[13]["TheMessage"].ToString();
        // Refreshes the messages UpdatePanel so the loaded values appear after a partial postback
        // as well as on a full load.
        update_panel_messages.Update();

    }
    /// <summary>
    /// Saves all 14 message rows in one batch. Each grade's checkbox and trimmed text become an
    /// UPDATE keyed by GradeNum 0 to 12, and the all-grades pair goes to GradeNum 13, the row index
    /// LoadMessages reads it from. Non-empty text is passed through
    /// Common_thread_safe.StringCleaner and wrapped in single quotes. Empty text becomes the empty
    /// literal ''.
    /// </summary>
    protected void btn_update_messages_Click(object sender, EventArgs e)
    {
        //-----------Messages-----
        string lic_sql = SqlTableDefinitions.GetYearAndBuildingNumTablename("ReportCardMessages");

        // Values are captured before any SQL is built, so the batch always reflects the control
        // state at the moment of the click.
        bool printmessageoption_0 = cb_grade_0.Checked;
        bool printmessageoption_1 = cb_grade_1.Checked;
        bool printmessageoption_2 = cb_grade_2.Checked;
        bool printmessageoption_3 = cb_grade_3.Checked;
        bool printmessageoption_4 = cb_grade_4.Checked;
        bool printmessageoption_5 = cb_grade_5.Checked;
        bool printmessageoption_6 = cb_grade_6.Checked;
        bool printmessageoption_7 = cb_grade_7.Checked;
        bool printmessageoption_8 = cb_grade_8.Checked;
        bool printmessageoption_9 = cb_grade_9.Checked;
        bool printmessageoption_10 = cb_grade_10.Checked;
        bool printmessageoption_11 = cb_grade_11.Checked;
        bool printmessageoption_12 = cb_grade_12.Checked;
        bool printmessageoption_all = cb_grade_all.Checked;

        // Trimming first means a message of only spaces is stored as the empty literal '' and not
        // as blanks. Each of the 14 messages follows the same pattern.
        string message0 = txt_message_grade_0.Text;
        message0 = message0.Trim();
        if (message0 != "")
        {
            message0 = "'" + Common_thread_safe.StringCleaner(message0) + "'";
        }
        else
        {
            message0 = "''";
        }
        string message1 = txt_message_grade_1.Text;
        message1 = message1.Trim();
        if (message1 != "")
        {
            message1 = "'" + Common_thread_safe.StringCleaner(message1) + "'";
        }
        else
        {
            message1 = "''";
        }
        string message2 = txt_message_grade_2.Text;
        message2 = message2.Trim();
        if (message2 != "")
        {
            message2 = "'" + Common_thread_safe.StringCleaner(message2) + "'";
        }
        else
        {
            message2 = "''";
        }
        string message3 = txt_message_grade_3.Text;
        message3 = message3.Trim();
        if (message3 != "")
        {
            message3 = "'" + Common_thread_safe.StringCleaner(message3) + "'";
        }
        else
        {
            message3 = "''";
        }
        string message4 = txt_message_grade_4.Text;
        message4 = message4.Trim();
        if (message4 != "")
        {
            message4 = "'" + Common_thread_safe.StringCleaner(message4) + "'";
        }
        else
        {
            message4 = "''";
        }

        string message5 = txt_message_grade_5.Text;
        message5 = message5.Trim();
        if (message5 != "")
        {
            message5 = "'" + Common_thread_safe.StringCleaner(message5) + "'";
        }
        else
        {
            message5 = "''";
        }
        string message6 = txt_message_grade_6.Text;
        message6 = message6.Trim();
        if (message6 != "")
        {
            message6 = "'" + Common_thread_safe.StringCleaner(message6) + "'";
        }
        else
        {
            message6 = "''";
        }
        string message7 = txt_message_grade_7.Text;
        message7 = message7.Trim();
        if (message7 != "")
        {
            message7 = "'" + Common_thread_safe.StringCleaner(message7) + "'";
        }
        else
        {
            message7 = "''";
        }
        string message8 = txt_message_grade_8.Text;
        message8 = message8.Trim();
        if (message8 != "")
        {
            message8 = "'" + Common_thread_safe.StringCleaner(message8) + "'";
        }
        else
        {
            message8 = "''";
        }
        string message9 = txt_message_grade_9.Text;
        message9 = message9.Trim();
        if (message9 != "")
        {
            message9 = "'" + Common_thread_safe.StringCleaner(message9) + "'";
        }
        else
        {
            message9 = "''";
        }
        string message10 = txt_message_grade_10.Text;
        message10 = message10.Trim();
        if (message10 != "")
        {
            message10 = "'" + Common_thread_safe.StringCleaner(message10) + "'";
        }
        else
        {
            message10 = "''";
        }
        string message11 = txt_message_grade_11.Text;
        message11 = message11.Trim();
        if (message11 != "")
        {
            message11 = "'" + Common_thread_safe.StringCleaner(message11) + "'";
        }
        else
        {
            message11 = "''";
        }
        string message12 = txt_message_grade_12.Text;
        message12 = message12.Trim();
        if (message12 != "")
        {
            message12 = "'" + Common_thread_safe.StringCleaner(message12) + "'";
        }
        else
        {
            message12 = "''";
        }
        // message13 is the all-grades text. Its number follows the GradeNum 13 key it is stored
        // under, not a grade level.
        string message13 = txt_message_grade_all.Text;
        message13 = message13.Trim();
        if (message13 != "")
        {
            message13 = "'" + Common_thread_safe.StringCleaner(message13) + "'";
        }
        else
        {
            message13 = "''";
        }

        // The bool values are written with ToString(), giving True or False, which the SQL reads
        // as boolean keywords. All fourteen statements go to RunNonQueryTransaction as one string.
        // An UPDATE whose GradeNum has no row changes nothing and does not create a row, so the
        // table must already hold all 14 rows.
        DataAccess.RunNonQueryTransaction("UPDATE " + lic_sql + " SET IsPrintMessage = " + printmessageoption_0.ToString() + ", TheMessage = " + message0 + " WHERE GradeNum = 0;" +
                    "UPDATE " + lic_sql + " SET IsPrintMessage = " + printmessageoption_1.ToString() + ", TheMessage = " + message1 + " WHERE GradeNum = 1;" +
                    "UPDATE " + lic_sql + " SET IsPrintMessage = " + printmessageoption_2.ToString() + ", TheMessage = " + message2 + " WHERE GradeNum = 2;" +
                    "UPDATE " + lic_sql + " SET IsPrintMessage = " + printmessageoption_3.ToString() + ", TheMessage = " + message3 + " WHERE GradeNum = 3;" +
                    "UPDATE " + lic_sql + " SET IsPrintMessage = " + printmessageoption_4.ToString() + ", TheMessage = " + message4 + " WHERE GradeNum = 4;" +

                    "UPDATE " + lic_sql + " SET IsPrintMessage = " + printmessageoption_5.ToString() + ", TheMessage = " + message5 + " WHERE GradeNum = 5;" +
                    "UPDATE " + lic_sql + " SET IsPrintMessage = " + printmessageoption_6.ToString() + ", TheMessage = " + message6 + " WHERE GradeNum = 6;" +
                    "UPDATE " + lic_sql + " SET IsPrintMessage = " + printmessageoption_7.ToString() + ", TheMessage = " + message7 + " WHERE GradeNum = 7;" +
                    "UPDATE " + lic_sql + " SET IsPrintMessage = " + printmessageoption_8.ToString() + ", TheMessage = " + message8 + " WHERE GradeNum = 8;" +
                    "UPDATE " + lic_sql + " SET IsPrintMessage = " + printmessageoption_9.ToString() + ", TheMessage = " + message9 + " WHERE GradeNum = 9;" +

                    "UPDATE " + lic_sql + " SET IsPrintMessage = " + printmessageoption_10.ToString() + ", TheMessage = " + message10 + " WHERE GradeNum = 10;" +
                    "UPDATE " + lic_sql + " SET IsPrintMessage = " + printmessageoption_11.ToString() + ", TheMessage = " + message11 + " WHERE GradeNum = 11;" +
                    "UPDATE " + lic_sql + " SET IsPrintMessage = " + printmessageoption_12.ToString() + ", TheMessage = " + message12 + " WHERE GradeNum = 12;" +
                    "UPDATE " + lic_sql + " SET IsPrintMessage = " + printmessageoption_all.ToString() + ", TheMessage = " + message13 + " WHERE GradeNum = 13;"
                    );

        // Refreshes the messages panel after saving so the page shows the state that was just
        // stored.
        update_panel_messages.Update();
    }
    /// <summary>
    /// Binds both grade dropdowns to the building's grade list, showing Grade and carrying
    /// GradeNumber as the value. The full range is preselected. GenerateDataset reads these values
    /// as strings: a value containing K is treated as a kindergarten group whose group number is
    /// its second character, and any other value is treated as a numeric grade.
    /// </summary>
    protected void LoadGrades()
    {
        //load the grades, put them in the dropdownlists
        DataTable grades = Student.LoadGradesAllBuilding(false);
        ddl_grade_from.DataTextField = "Grade";
        ddl_grade_from.DataValueField = "GradeNumber";
        ddl_grade_from.DataSource = grades;
        ddl_grade_from.DataBind();
        ddl_grade_from.SelectedIndex = 0;        //K3 or K4

        // The same DataTable feeds both lists, so the "to" list offers exactly the same values as
        // the "from" list.
        ddl_grade_to.DataTextField = "Grade";
        ddl_grade_to.DataValueField = "GradeNumber";
        ddl_grade_to.DataSource = grades;
        ddl_grade_to.DataBind();
        // Selecting the last item makes the default range cover every grade. On an empty list
        // Count - 1 is -1, which clears the selection instead of picking an item.
        ddl_grade_to.SelectedIndex = ddl_grade_to.Items.Count - 1;
    }

  
    /// <summary>
    /// Clears only the message controls. The stored rows change only if btn_update_messages_Click
    /// runs afterwards. PrintPDF and rpt_student_ItemDataBound read these controls directly, so a
    /// cleared but unsaved state still applies to the next preview or print.
    /// </summary>
    protected void btn_clear_messages_Click(object sender, EventArgs e)
    {
        cb_grade_0.Checked = false;
        cb_grade_1.Checked = false;
        cb_grade_2.Checked = false;
        cb_grade_3.Checked = false;
        cb_grade_4.Checked = false;
        cb_grade_5.Checked = false;
        cb_grade_6.Checked = false;
        cb_grade_7.Checked = false;
        cb_grade_8.Checked = false;
        cb_grade_9.Checked = false;
        cb_grade_10.Checked = false;
        cb_grade_11.Checked = false;
        cb_grade_12.Checked = false;
        cb_grade_all.Checked = false;

        txt_message_grade_0.Text = "";
        txt_message_grade_1.Text = "";
        txt_message_grade_2.Text = "";
        txt_message_grade_3.Text = "";
        txt_message_grade_4.Text = "";
        txt_message_grade_5.Text = "";
        txt_message_grade_6.Text = "";
        txt_message_grade_7.Text = "";
        txt_message_grade_8.Text = "";
        txt_message_grade_9.Text = "";
        txt_message_grade_10.Text = "";
        txt_message_grade_11.Text = "";
        txt_message_grade_12.Text = "";
        txt_message_grade_all.Text = "";

        update_panel_messages.Update();
    }
    /// <summary>
    /// Resets the formatting controls to their defaults: the first item of the height, font size
    /// and line spacing lists, and each header text box to the text of its paired lbl_ label.
    /// Nothing is written to the database until btn_update_format_Click runs.
    /// </summary>
    protected void btn_defaults_Click(object sender, EventArgs e)
    {
        // Index 0 is whatever option comes first in the markup. PrintPDF treats a form height of
        // "2" as two cards per page and "3" as the address layout, and any other value as one card
        // per page.
        rbl_form_height.SelectedIndex = 0;
        ddl_font_size.SelectedIndex = 0;
        ddl_line_spacing.SelectedIndex = 0;

        txt_line1_header1.Text = lbl_line1_header1.Text;
        txt_line1_header2.Text = lbl_line1_header2.Text;
        txt_line1_header4.Text = lbl_line1_header4.Text;
        txt_line1_header5.Text = lbl_line1_header5.Text;
        txt_line1_header6.Text = lbl_line1_header6.Text;
        txt_line1_header8.Text = lbl_line1_header8.Text;
        txt_line1_header10.Text = lbl_line1_header10.Text;
        txt_line1_header11.Text = lbl_line1_header11.Text;

        txt_line2_header1.Text = lbl_line2_header1.Text;
        txt_line2_header2.Text = lbl_line2_header2.Text;
        txt_line2_header4.Text = lbl_line2_header4.Text;
        txt_line2_header5.Text = lbl_line2_header5.Text;
        txt_line2_header6.Text = lbl_line2_header6.Text;
        txt_line2_header8.Text = lbl_line2_header8.Text;
        txt_line2_header9.Text = lbl_line2_header9.Text;
        txt_line2_header10.Text = lbl_line2_header10.Text;
        txt_line2_header12.Text = lbl_line2_header12.Text;
        txt_line2_header13.Text = lbl_line2_header13.Text;
        txt_line2_header14.Text = lbl_line2_header14.Text;

        txt_line3_header1.Text = lbl_line3_header1.Text;
        txt_line3_header2.Text = lbl_line3_header2.Text;
        txt_line3_header3.Text = lbl_line3_header3.Text;
        txt_line3_header5.Text = lbl_line3_header5.Text;
        txt_line3_header6.Text = lbl_line3_header6.Text;
        txt_line3_header7.Text = lbl_line3_header7.Text;
        txt_line3_header8.Text = lbl_line3_header8.Text;
        txt_line3_header10.Text = lbl_line3_header10.Text;
        txt_line3_header12.Text = lbl_line3_header12.Text;
        txt_line3_header13.Text = lbl_line3_header13.Text;

        // Refreshes the formatting UpdatePanel so the restored defaults appear without a full page
        // reload.
        update_panel_format.Update();

    }
    /// <summary>
    /// Re-runs the panel switching whenever the selection mode radio list changes.
    /// </summary>
    protected void rbl_select_OnSelectedIndexChanged(object sender, EventArgs e)
    {
        ManageSelect();
    }
    /// <summary>
    /// Removes the clicked student from the hand-picked list. A fresh ListItem with the same Value
    /// and Text is built because ListItemCollection.Remove finds its target by equality, and
    /// ListItem equality compares Value and Text. The matching entry is therefore dropped even
    /// though it is a different object.
    /// </summary>
    protected void lbox_student_sub_SelectedIndexChanged(object sender, EventArgs e)
    {
        ListItem remove_student = new ListItem();
        remove_student.Value = lbox_student_sub.SelectedItem.Value;
        remove_student.Text = lbox_student_sub.SelectedItem.Text;
        lbox_student_sub.Items.Remove(remove_student);
    }
    /// <summary>
    /// Shows the placeholder for the chosen selection mode and resets that mode's inputs: S is a
    /// student ID range, R a hand-picked list, G a grade range, and A an advisor (homeroom) range.
    /// cc and bcc are cleared on every call, and the cc placeholder is visible only in mode R.
    /// GenerateDataset and the email log in PrintPDF switch on the same four codes. Any other value
    /// changes nothing but cc and bcc.
    /// </summary>
    protected void ManageSelect()
    {
        //selection of which students to print the progress reports
        string str_selection = rbl_select.SelectedValue.ToString();

        txt_cc.Text = "";
        txt_bcc.Text = "";
        switch (str_selection)
        {
            case "S": //sequential

                ph_sequential.Visible = true;
                // The ID range boxes are emptied. GenerateDataset passes their values through
                // SqlNumber, so an empty box becomes NULL and matches no students.
                txt_student_from.Text = "";
                txt_student_to.Text = "";
                ph_random.Visible = false;
                ph_grade.Visible = false;
                ph_advisor.Visible = false;

                //focus and make this button active with the enter key
                txt_student_from.Focus();
                ph_cc.Visible = false;

                break;

            case "R": //random
                ph_sequential.Visible = false;
                ph_random.Visible = true;
                // Mode R starts with an empty pick list. Students are added one at a time through
                // wc_students_SelectedIndexChanged and removed by clicking them in
                // lbox_student_sub.
                lbox_student_sub.Items.Clear();
                LoadStudents("", "");
                wc_students.Focus();
                ph_grade.Visible = false;
                ph_advisor.Visible = false;
                ph_cc.Visible = true;
                break;

            case "G": //grade level

                ph_sequential.Visible = false;
                ph_random.Visible = false;
                ph_grade.Visible = true;
                ph_advisor.Visible = false;

                // Rebinding the grade lists on each switch to mode G restores the full
                // first-to-last grade range.
                LoadGrades();

                //focus and make this button active with the enter key
                ddl_grade_from.Focus();
                ph_cc.Visible = false;
                break;

            case "A": //advisor

                ph_sequential.Visible = false;
                ph_random.Visible = false;
                ph_grade.Visible = false;
                ph_advisor.Visible = true;
                // The homeroom range boxes start empty. Like the ID range, empty values become
                // NULL in the SQL and select nobody until filled.
                txt_advisor_from.Text = "";
                txt_advisor_to.Text = "";

                //focus and make this button active with the enter key
                txt_advisor_from.Focus();
                ph_cc.Visible = false;

                break;
        }
    }
    /// <summary>
    /// Writes the formatting back in one batch. It first updates the options table with the three
    /// numbers, then runs one UPDATE per header line keyed by LineNumber 1, 2 and 3. Each header
    /// text is trimmed. Empty text is stored as NULL; other text is escaped with
    /// MySqlHelper.EscapeString and single-quoted. Convert.ToInt32 throws before anything is
    /// written if a list value is not numeric.
    /// </summary>
    protected void btn_update_format_Click(object sender, EventArgs e)
    {
        //-----------Formatting-----
        string lic_sql = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_ReportCardFormattingOptionsHeaderSeries");
        string lic_sql2 = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_ReportCardFormattingOptions");

        int formheight = Convert.ToInt32(rbl_form_height.SelectedValue);
        int fontsize = Convert.ToInt32(ddl_font_size.SelectedValue);
        int linespacing = Convert.ToInt32(ddl_line_spacing.SelectedValue);

        // This UPDATE has no WHERE clause, so it sets the three values on every row of the options
        // table. LoadFormats reads only the first row.
        string secsql = "UPDATE " + lic_sql2 + " SET FormHeight = " + formheight.ToString() + ", FontSize = " + fontsize.ToString() + ", LineSpacing = " + linespacing.ToString() + ";";

        string head1 = txt_line1_header1.Text;
        head1 = head1.Trim();
        if (head1 != "")
        {
            // MySqlHelper.EscapeString escapes quotes and backslashes. A header such as Teacher's
            // Note therefore stays inside the single-quoted literal instead of ending it early.
            head1 = "'" + MySqlHelper.EscapeString(head1) + "'";
        }
        else
        {
            // An empty header is stored as SQL NULL, not as an empty string. LoadFormats turns
            // NULL back into an empty text box through ToString().
            head1 = "NULL";
        }
        string head2 = txt_line1_header2.Text;
        head2 = head2.Trim();
        if (head2 != "")
        {
            head2 = "'" + MySqlHelper.EscapeString(head2) + "'";
        }
        else
        {
            head2 = "NULL";
        }
        string head4 = txt_line1_header4.Text;
        head4 = head4.Trim();
        if (head4 != "")
        {
            head4 = "'" + MySqlHelper.EscapeString(head4) + "'";
        }
        else
        {
            head4 = "NULL";
        }
        string head5 = txt_line1_header5.Text;
        head5 = head5.Trim();
        if (head5 != "")
        {
            head5 = "'" + MySqlHelper.EscapeString(head5) + "'";
        }
        else
        {
            head5 = "NULL";
        }
        string head6 = txt_line1_header6.Text;
        head6 = head6.Trim();
        if (head6 != "")
        {
            head6 = "'" + MySqlHelper.EscapeString(head6) + "'";
        }
        else
        {
            head6 = "NULL";
        }
        string head8 = txt_line1_header8.Text;
        head8 = head8.Trim();
        if (head8 != "")
        {
            head8 = "'" + MySqlHelper.EscapeString(head8) + "'";
        }
        else
        {
            head8 = "NULL";
        }
        string head10 = txt_line1_header10.Text;
        head10 = head10.Trim();
        if (head10 != "")
        {
            head10 = "'" + MySqlHelper.EscapeString(head10) + "'";
        }
        else
        {
            head10 = "NULL";
        }
        string head11 = txt_line1_header11.Text;
        head11 = head11.Trim();
        if (head11 != "")
        {
            head11 = "'" + MySqlHelper.EscapeString(head11) + "'";
        }
        else
        {
            head11 = "NULL";
        }

        string line1sql = "UPDATE " + lic_sql + " SET HeaderSeries01 = " + head1 + " , HeaderSeries02 = " +
        head2 + " , HeaderSeries04 = " +
        head4 + " , HeaderSeries05 = " +
        head5 + " , HeaderSeries06 = " +
        head6 + " , HeaderSeries08 = " +
        head8 + " , HeaderSeries10 = " +
        head10 + " , HeaderSeries11 = " +
        head11 + " WHERE LineNumber = 1;";

        string head1_line2 = txt_line2_header1.Text;
        head1_line2 = head1_line2.Trim();
        if (head1_line2 != "")
        {
            head1_line2 = "'" + MySqlHelper.EscapeString(head1_line2) + "'";
        }
        else
        {
            head1_line2 = "NULL";
        }
        string head2_line2 = txt_line2_header2.Text;
        head2_line2 = head2_line2.Trim();
        if (head2_line2 != "")
        {
            head2_line2 = "'" + MySqlHelper.EscapeString(head2_line2) + "'";
        }
        else
        {
            head2_line2 = "NULL";
        }
        string head4_line2 = txt_line2_header4.Text;
        head4_line2 = head4_line2.Trim();
        if (head4_line2 != "")
        {
            head4_line2 = "'" + MySqlHelper.EscapeString(head4_line2) + "'";
        }
        else
        {
            head4_line2 = "NULL";
        }
        string head5_line2 = txt_line2_header5.Text;
        head5_line2 = head5_line2.Trim();
        if (head5_line2 != "")
        {
            head5_line2 = "'" + MySqlHelper.EscapeString(head5_line2) + "'";
        }
        else
        {
            head5_line2 = "NULL";
        }
        string head6_line2 = txt_line2_header6.Text;
        head6_line2 = head6_line2.Trim();
        if (head6_line2 != "")
        {
            head6_line2 = "'" + MySqlHelper.EscapeString(head6_line2) + "'";
        }
        else
        {
            head6_line2 = "NULL";
        }
        string head8_line2 = txt_line2_header8.Text;
        head8_line2 = head8_line2.Trim();
        if (head8_line2 != "")
        {
            head8_line2 = "'" + MySqlHelper.EscapeString(head8_line2) + "'";
        }
        else
        {
            head8_line2 = "NULL";
        }
        string head9_line2 = txt_line2_header9.Text;
        head9_line2 = head9_line2.Trim();
        if (head9_line2 != "")
        {
            head9_line2 = "'" + MySqlHelper.EscapeString(head9_line2) + "'";
        }
        else
        {
            head9_line2 = "NULL";
        }
        string head10_line2 = txt_line2_header10.Text;
        head10_line2 = head10_line2.Trim();
        if (head10_line2 != "")
        {
            head10_line2 = "'" + MySqlHelper.EscapeString(head10_line2) + "'";
        }
        else
        {
            head10_line2 = "NULL";
        }
        string head12_line2 = txt_line2_header12.Text;
        head12_line2 = head12_line2.Trim();
        if (head12_line2 != "")
        {
            head12_line2 = "'" + MySqlHelper.EscapeString(head12_line2) + "'";
        }
        else
        {
            head12_line2 = "NULL";
        }
        string head13_line2 = txt_line2_header13.Text;
        head13_line2 = head13_line2.Trim();
        if (head13_line2 != "")
        {
            head13_line2 = "'" + MySqlHelper.EscapeString(head13_line2) + "'";
        }
        else
        {
            head13_line2 = "NULL";
        }
        string head14_line2 = txt_line2_header14.Text;
        head14_line2 = head14_line2.Trim();
        if (head14_line2 != "")
        {
            head14_line2 = "'" + MySqlHelper.EscapeString(head14_line2) + "'";
        }
        else
        {
            head14_line2 = "NULL";
        }

        string line2sql = "UPDATE " + lic_sql + " SET HeaderSeries01 = " + head1_line2 + " , HeaderSeries02 = " +
        head2_line2 + " , HeaderSeries04 = " +
        head4_line2 + " , HeaderSeries05 = " +
        head5_line2 + " , HeaderSeries06 = " +
        head6_line2 + " , HeaderSeries08 = " +
        head8_line2 + " , HeaderSeries09 = " +
        head9_line2 + " , HeaderSeries10 = " +
        head10_line2 + " , HeaderSeries12 = " +
        head12_line2 + " , HeaderSeries13 = " +
        head13_line2 + " , HeaderSeries14 = " +
        head14_line2 + " WHERE LineNumber = 2;";

        string head1_line3 = txt_line3_header1.Text;
        head1_line3 = head1_line3.Trim();
        if (head1_line3 != "")
        {
            head1_line3 = "'" + MySqlHelper.EscapeString(head1_line3) + "'";
        }
        else
        {
            head1_line3 = "NULL";
        }
        string head2_line3 = txt_line3_header2.Text;
        head2_line3 = head2_line3.Trim();
        if (head2_line3 != "")
        {
            head2_line3 = "'" + MySqlHelper.EscapeString(head2_line3) + "'";
        }
        else
        {
            head2_line3 = "NULL";
        }
        string head3_line3 = txt_line3_header3.Text;
        head3_line3 = head3_line3.Trim();
        if (head3_line3 != "")
        {
            head3_line3 = "'" + MySqlHelper.EscapeString(head3_line3) + "'";
        }
        else
        {
            head3_line3 = "NULL";
        }
        string head5_line3 = txt_line3_header5.Text;
        head5_line3 = head5_line3.Trim();
        if (head5_line3 != "")
        {
            head5_line3 = "'" + MySqlHelper.EscapeString(head5_line3) + "'";
        }
        else
        {
            head5_line3 = "NULL";
        }
        string head6_line3 = txt_line3_header6.Text;
        head6_line3 = head6_line3.Trim();
        if (head6_line3 != "")
        {
            head6_line3 = "'" + MySqlHelper.EscapeString(head6_line3) + "'";
        }
        else
        {
            head6_line3 = "NULL";
        }
        string head7_line3 = txt_line3_header7.Text;
        head7_line3 = head7_line3.Trim();
        if (head7_line3 != "")
        {
            head7_line3 = "'" + MySqlHelper.EscapeString(head7_line3) + "'";
        }
        else
        {
            head7_line3 = "NULL";
        }
        string head8_line3 = txt_line3_header8.Text;
        head8_line3 = head8_line3.Trim();
        if (head8_line3 != "")
        {
            head8_line3 = "'" + MySqlHelper.EscapeString(head8_line3) + "'";
        }
        else
        {
            head8_line3 = "NULL";
        }
        string head10_line3 = txt_line3_header10.Text;
        head10_line3 = head10_line3.Trim();
        if (head10_line3 != "")
        {
            head10_line3 = "'" + MySqlHelper.EscapeString(head10_line3) + "'";
        }
        else
        {
            head10_line3 = "NULL";
        }
        string head12_line3 = txt_line3_header12.Text;
        head12_line3 = head12_line3.Trim();
        if (head12_line3 != "")
        {
            head12_line3 = "'" + MySqlHelper.EscapeString(head12_line3) + "'";
        }
        else
        {
            head12_line3 = "NULL";
        }
        string head13_line3 = txt_line3_header13.Text;
        head13_line3 = head13_line3.Trim();
        if (head13_line3 != "")
        {
            head13_line3 = "'" + MySqlHelper.EscapeString(head13_line3) + "'";
        }
        else
        {
            head13_line3 = "NULL";
        }

        string line3sql = "UPDATE " + lic_sql + " SET HeaderSeries01 = " + head1_line3 + " , HeaderSeries02 = " +
        head2_line3 + " , HeaderSeries03 = " +
        head3_line3 + " , HeaderSeries05 = " +
        head5_line3 + " , HeaderSeries06 = " +
        head6_line3 + " , HeaderSeries07 = " +
        head7_line3 + " , HeaderSeries08 = " +
        head8_line3 + " , HeaderSeries10 = " +
        head10_line3 + " , HeaderSeries12 = " +
        head12_line3 + " , HeaderSeries13 = " +
        head13_line3 + " WHERE LineNumber = 3;";

        DataAccess.RunNonQueryTransaction(secsql + line1sql + line2sql + line3sql);

        // Refreshes the formatting panel after the save.
        update_panel_format.Update();
    }

    //returns the value as a plain number for use in sql, or NULL when it is not a number
    protected string SqlNumber(string value)
    {
        // TryParse runs on the trimmed text with the default integer style, which allows an
        // optional leading sign. For example, " 42 " gives 42, "0042" gives 42 and "-7" gives -7,
        // while "12a", "" and null give NULL. Only the re-rendered long reaches the SQL, so
        // nothing but digits and a minus sign can appear there.
        long number;
        if (value != null && long.TryParse(value.Trim(), out number))
        {
            return number.ToString();
        }
        // NULL inside a BETWEEN or IN comparison is never true. A blank or non-numeric bound
        // therefore selects no students instead of all of them.
        return "NULL";
    }

    /// <summary>
    /// Builds the DataSet used by both the preview and the print. Table 0 holds one row per
    /// student-contact pair, sorted by the selection mode. Tables 1 to 3 hold report card courses
    /// split by term layout and linked to table 0 through the relations StuRefNum1 to StuRefNum3.
    /// It also saves the term, benchmark and form-height preferences, so every search or print
    /// remembers the current choices.
    /// </summary>
    protected DataSet GenerateDataset(object sender, EventArgs e)
    {
        // The user ID picks this user's rows from the EmailReportCardsMidTerm_Temp table.
        // CreateHtmlForTempTable writes those rows and PrintPDF deletes them.
        int userid = ((CurrentUserSettings)Session["currUserObject"]).UserID;
        DateTime now = DateTime.Today;
        string sqlnow = now.Date.ToString("yyyy-MM-dd");

        string grdfrom = ddl_grade_from.SelectedValue;
        string grdto = ddl_grade_to.SelectedValue;
        string stufrom = txt_student_from.Text;
        string stuto = txt_student_to.Text;
        string advfrom = txt_advisor_from.Text;
        string advto = txt_advisor_to.Text;
        string randoms = "";
        string randomss = "";
        // Joins the picked student IDs into a comma list for the mode R IN clause. Values 12, 7
        // and 30 give "12,7,30", and a non-numeric value becomes NULL inside the list. The loop
        // leaves one trailing comma, which Remove takes off. With no picks, randomss stays empty.
        if (lbox_student_sub.Items.Count > 0)
        {
            for (int i = 0; i < lbox_student_sub.Items.Count; i++)
            {
                randoms = lbox_student_sub.Items[i].Value;
                randomss = randomss + SqlNumber(randoms) + ",";
            }
            randomss = randomss.Remove(randomss.Length - 1, 1);
        }
 
        // The first item of cbl_sb is the include-benchmarks switch. It controls the extra
        // benchmark query below and which version of the three course tables is returned.
        bool bincludebm = cbl_sb.Items[0].Selected; 
        //save student attributes
        Common.SavePreference(Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]) + 1, "ReportCards_CurrentTermType", ddl_term_types.SelectedValue);
        Common.SavePreference(Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]) + 1, "ReportCards_CurrentSem", rbl_Semesters.SelectedValue);
        Common.SavePreference(Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]) + 1, "ReportCards_CurrentQtr", rbl_Quarters.SelectedValue);
        Common.SavePreference(Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]) + 1, "ReportCards_CurrentTri", rbl_Trimesters.SelectedValue);
        Common.SavePreference(Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]) + 1, "ReportCards_CurrentHex", rbl_Weeks.SelectedValue);
        Common.SavePreference("ReportCards_IncludeBenchmarkInstances", bincludebm);
        Common.SavePreference(Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]) + 1, "MidtermReportCards_FormHeight", rbl_form_height.SelectedValue);

        string selection = rbl_select.SelectedValue;
        string limit = "";
        string printexpression = "";

        // Grade value rows map each stored grade number (LineNumber) to its display Name. The loop
        // that names midterm grades looks every grade number up in this table.
        DataTable dg = DataAccess.RunSqlQuerywithDataTable("SELECT LineNumber, Name, Value, IsCredit, IsInGPA, RaisedValue, LoweredValue FROM " + SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_GradeValues") + ";");
        

        // theterm is the term type (2, 4, 8, 11 or 35). termcode, worked out below, is the
        // specific term within that type.
        int theterm = Convert.ToInt32(ddl_term_types.SelectedItem.Value);
        int termcode = 0;

        // limit is an SQL fragment starting with AND. It is appended to the WHERE clause of the
        // student query, the course query and both halves of the benchmark query, all of which
        // alias the Students table as s. printexpression is the DataView sort later applied to
        // table 0.
        switch (selection)
        {
            case "S": //sequential

                //load the student table
                limit = "AND s.StudentID BETWEEN " + SqlNumber(stufrom) + " AND " + SqlNumber(stuto) + " AND s.IsMember=1 AND s.Grade!=98 ";
                printexpression = "StudentName";

                string studentrange = "Sequential Students with Student IDs between " + stufrom + " and " + stuto;
                break;

            case "R": //random

                // Mode R filters on StudentID, the value field of the wc_students combo box, so
                // the picked list and this filter use the same key.
                limit = "AND s.StudentID IN (" + randomss + ") ";
                printexpression = "StudentName";
                break;

            case "G": //grade level

                // Grade mode keeps members only. The grade condition added below depends on
                // whether each bound holds a kindergarten group value containing K.
                limit = "AND s.IsMember = 1 ";

                // Both bounds are kindergarten groups, and only Grade 0 rows match. The group
                // digit is the second character, so a value must be at least two characters long
                // or Substring throws. For example, from K3 to K0 gives (KindergartenGroup = 0 OR
                // KindergartenGroup BETWEEN 3 AND 6), while from K3 to K4 gives KindergartenGroup
                // BETWEEN 3 AND 4.
                if (grdfrom.Contains("K") && grdto.Contains("K"))
                {
                    string KGfrom = grdfrom.Substring(1, 1);
                    string KGto = grdto.Substring(1, 1);

                    if (KGfrom != "0" && KGto == "0")
                    {
                        limit = limit + "AND (s.KindergartenGroup = 0 OR s.KindergartenGroup BETWEEN " + SqlNumber(KGfrom) + " AND 6) AND s.Grade = 0 ";
                    }
                    else
                    {
                        limit = limit + "AND s.KindergartenGroup BETWEEN " + SqlNumber(KGfrom) + " AND " + SqlNumber(KGto) + " AND s.Grade = 0 ";
                    }
                }
                else if (grdfrom.Contains("K") && !grdto.Contains("K"))
                {
                    string KGfrom = grdfrom.Substring(1, 1);
                    if (KGfrom != "0")
                    {
                        limit = limit + "AND (((s.KindergartenGroup BETWEEN " + SqlNumber(KGfrom) + " AND 6 AND s.Grade = 0) OR (s.KindergartenGroup = 0 AND s.Grade = 0)) OR (s.Grade BETWEEN 1 AND " + SqlNumber(grdto) + ")) ";
                    }
                    else
                    {
                        limit = limit + "AND ((s.KindergartenGroup = " + SqlNumber(KGfrom) + " AND s.Grade = 0) OR (s.Grade BETWEEN 1 AND " + SqlNumber(grdto) + ")) ";
                    }

                }
                else
                {
                    // Plain numeric range on Grade. If only the "to" value contains K, SqlNumber
                    // turns it into NULL and the BETWEEN matches no rows.
                    limit = limit + "AND s.Grade BETWEEN " + SqlNumber(grdfrom) + " AND " + SqlNumber(grdto) + " ";
                }

                // Grade mode sorts table 0 by grade, then name, so printed and emailed cards come
                // out grouped by grade.
                printexpression = "StudentGrade, StudentName";
                string gradelevels = "By Grades: " + grdfrom + " to " + grdto;
                break;

            case "A": //advisor

                // Advisor mode matches the student's Homeroom number against the entered range,
                // with the same member and grade conditions as mode S. Cards are sorted by advisor
                // name, then student name.
                limit = "AND s.Homeroom BETWEEN " + SqlNumber(advfrom) + " AND " + SqlNumber(advto) + " AND s.IsMember=1 AND s.Grade!=98 ";
                printexpression = "AdvisorName, StudentName";
                break;
        }

        // Maps the term type to the radio list that holds the chosen term. termcode becomes that
        // list's value: Quarters (4) with the third quarter picked gives the Qtr3 code 6. Any
        // other term type leaves termcode at 0, and then neither the term filter nor the grade
        // blanking below applies.
        switch (theterm)
        {
            case 4: //Quarters
                termcode = Convert.ToInt32(rbl_Quarters.SelectedItem.Value);
                string qtrselect = rbl_Quarters.SelectedItem.Text.ToString();

                break;

            case 2: //Semesters
                termcode = Convert.ToInt32(rbl_Semesters.SelectedItem.Value);
                string semselect = rbl_Semesters.SelectedItem.Text.ToString();
                break;

            case 8: //Trimesters
                termcode = Convert.ToInt32(rbl_Trimesters.SelectedItem.Value);
                string triselect = rbl_Trimesters.SelectedItem.Text.ToString();

                break;

            case 11: //Weeks
                termcode = Convert.ToInt32(rbl_Weeks.SelectedItem.Value);
                string hexselect = rbl_Weeks.SelectedItem.Text.ToString();

                break;
            case 35: //Summer
                termcode = Convert.ToInt32(rbl_Summer.SelectedItem.Value);
                string smrselect = rbl_Summer.SelectedItem.Text.ToString();

                break;
        }

        //get the terms for the selected quarter / sem / trimester / hexamester
        string termstr = "";
        // Turns the chosen term into the section TermCodes whose courses carry a grade for it. For
        // Q1 (4), only sections with codes 2, 4 and 11 are read; codes 1 and 17 read every code.
        // An unlisted termcode, such as 0, leaves termstr empty, so no term condition is added and
        // every section is read.
        switch (termcode)
        {
            case 1:
            case 17:
                termstr = "AND cs.TermCode IN (1,2,3,4,5,6,7,8,9,10,11,12,13,14,15,16,17,35) ";
                
                break;
            case 2: //S1
                termstr = "AND cs.TermCode IN (2,4,5,8,11,12,13) ";
                break;
            case 3: //S2
                termstr = "AND cs.TermCode IN (1,3,6,7,9,10,14,15,16,17) ";
                break;
            case 4: //Q1
                termstr = "AND cs.TermCode IN (2,4,11) ";
                break;
            case 5: //Q2
                termstr = "AND cs.TermCode IN (2,5,8,12,13) ";
                break;
            case 6: //Q3
                termstr = "AND cs.TermCode IN (3,6,9,14) ";
                break;
            case 7: //Q4
                termstr = "AND cs.TermCode IN (1,3,7,10,15,16,17) ";
                break;
            case 8: //T1
                termstr = "AND cs.TermCode IN (4,8,11,12) ";
                break;
            case 9: //T2
                termstr = "AND cs.TermCode IN (2,5,9,13,14) ";
                break;
            case 10: //T3
                termstr = "AND cs.TermCode IN (1,3,6,7,10,15,16,17) ";
                break;
            case 11: //H1     Mid-year hexameter = Qtr1 + Qtr2
                termstr = "AND cs.TermCode IN (2,4,8,11) ";
                break;
            case 12: //H2
                termstr = "AND cs.TermCode IN (2,4,5,8,12) ";
                break;
            case 13: //H3    Mid-year hexameter = Qtr3 + Qtr4
                termstr = "AND cs.TermCode IN (2,5,9,13) ";
                break;
            case 14: //H4
                termstr = "AND cs.TermCode IN (3,9,14) ";
                break;
            case 15: //H5
                termstr = "AND cs.TermCode IN (3,6,15) ";
                break;
            case 16: //H6
                termstr = "AND cs.TermCode IN (1,3,7,9,16,17) ";
                break;
            case 35:
                termstr = "AND cs.TermCode IN (35) ";   
                break;
        }

        //the table of students and contacts to print
        DataTable theDataTable = new DataTable();
        theDataTable.Columns.Add("StuRefNum", typeof(long));
        theDataTable.Columns.Add("FamRefNum", typeof(long));
        theDataTable.Columns.Add("FamilyNumber", typeof(int));
        theDataTable.Columns.Add("StudentName", typeof(string));
        theDataTable.Columns.Add("StudentID", typeof(long));
        theDataTable.Columns.Add("StudentGrade", typeof(int));
        theDataTable.Columns.Add("AdvisorName", typeof(string));
        theDataTable.Columns.Add("ContactName", typeof(string));
        theDataTable.Columns.Add("ContactAddress1", typeof(string));
        theDataTable.Columns.Add("ContactAddress2", typeof(string));
        theDataTable.Columns.Add("ContactCSZ", typeof(string));
        theDataTable.Columns.Add("ContactEmail1", typeof(string));
        theDataTable.Columns.Add("ContactEmail2", typeof(string));
        theDataTable.Columns.Add("ContactEmail3", typeof(string));
        theDataTable.Columns.Add("ContactEmail4", typeof(string));
        theDataTable.Columns.Add("ContactEmail5", typeof(string));
        theDataTable.Columns.Add("ContactEmail6", typeof(string));
        theDataTable.Columns.Add("ContactEmail7", typeof(string));
        theDataTable.Columns.Add("ContactEmail8", typeof(string));
        theDataTable.Columns.Add("ContactEmailSent", typeof(bool));
        theDataTable.Columns.Add("Reason", typeof(string));
        theDataTable.Columns.Add("ReportCardHTML", typeof(byte[]));
        theDataTable.Columns.Add("StudentEmail1", typeof(string));
        theDataTable.Columns.Add("StudentEmail2", typeof(string));
        theDataTable.Columns.Add("StudentEmailSent", typeof(bool));
        theDataTable.Columns.Add("StudentReason", typeof(string));

        // Comment texts are looked up by CommentNumber for every course row below. Reading them
        // once avoids a query per course.
        DataTable midtermcomment = DataAccess.RunSqlQuerywithDataTable("SELECT CommentNumber, Comment FROM " + SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_Comments") + ";");

        // Create Schedule Table

        DataTable ds = DataAccess.RunSqlQuerywithDataTable("  SELECT DISTINCT s.StuRefNum , " +
                                    " IFNULL(scr.FamRefNum, 0) AS FamRefNum " +
                                    " , IF(scr.FamilyNumber IS NULL, 0, scr.FamilyNumber) AS FamilyNumber " +                       
                                    " , s.StudentID " +
                                    " , CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS StudentName " +
                                    " , s.Grade " +
                                    " , o.EmailAddress AS StudentEmail1 " +
                                    " , o.EmailAddress2 AS StudentEmail2 " +
                                    " , t.Teacher " + //select advisor
                                    " , CONCAT(IFNULL(scr.FirstName,''), ' ', IFNULL(scr.LastName,'')) AS ContactName " +
                                    " , scr.Address AS ContactAddress1 " +
                                    " , scr.Address2 AS ContactAddress2 " +
                                    " , CONCAT(scr.City, ', ', scr.State, '  ', scr.Zip) AS ContactCSZ " +
                                    " , scr.Email AS ContactEmail1 " +
                                    " , scr.Email2 AS ContactEmail2 " +
                                    " , scr.Email3 AS ContactEmail3 " +
                                    " , scr.Email4 AS ContactEmail4 " +
                                    " , scr.Email5 AS ContactEmail5 " +
                                    " , scr.Email6 AS ContactEmail6 " +
                                    " , scr.Email7 AS ContactEmail7 " +
                                    " , scr.Email8 AS ContactEmail8 " +
                                    " , 0 AS ContactEmailSent " +
                                    " , 0 AS StudentEmailSent " +
                                    " , SPACE(40) AS Reason " +
                                    " , SPACE(40) AS StudentReason " +
                                    " , IFNULL(r.ReportCardHTML, '     ') AS ReportCardHTML " +
                                    " FROM  " + SqlTableDefinitions.GetAYearTablename("Students") + " s " +
                                    " JOIN  " + "StuContactRefOther" + " o ON o.StuRefNum = s.StuRefNum " +
                                    " LEFT JOIN  " + SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers") + " t ON t.TeacherNumber = s.Homeroom " +
                                    " LEFT JOIN (SELECT scr2.StuRefNum , scr2.FamilyNumber, scr2.IsIncludeInMailings , scr2.RecordType , scr2.IsUsed , c.* " +
                                                " FROM " + SqlTableDefinitions.GetAYearTablename("Students") + " s2 " +
                                                " JOIN " + "StuContactRef" + " scr2 ON s2.StuRefNum = scr2.StuRefNum " +
                                                " JOIN " + "Contacts" + " c ON scr2.FamRefNum = c.FamRefNum " +
                                                " WHERE scr2.IsIncludeInMailings = 1 AND scr2.RecordType = 1 AND scr2.IsUsed = 1 ) scr ON s.StuRefNum = scr.StuRefNum " +
                                    " LEFT JOIN " + SqlTableDefinitions.GetYearAndBuildingNumTablename("EmailReportCardsMidTerm_Temp") + " r ON r.StuRefNum = s.StuRefNum AND r.FamRefNum = scr.FamRefNum AND r.UserRecordNumber = " + userid.ToString() +
                                    " WHERE s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + " " + limit + ";");


        // A course whose schedule row has a FromDate or a ToDate is shown with two asterisks
        // appended. Algebra with a ToDate becomes "Algebra**". A course with both dates NULL keeps
        // its plain name.
        string field_list = ", CASE WHEN ((sg.FromDate is NULL) AND (sg.ToDate is NULL)) THEN c.CourseName ELSE CONCAT(c.CourseName, '**') END AS CourseName ";	


        // Returns one row per scheduled section for the selected students. Each midterm grade
        // number has a two-space Name column beside it, filled in below. Sections with a NULL or 0
        // TermCode, or a NULL or 255 Period, are left out, and termstr limits the codes further.
        // FIND_IN_SET orders rows by the position of TermCode in the listed sequence, then by
        // period and course name, and that order carries into the split tables.
        DataTable results = DataAccess.RunSqlQuerywithDataTable(" SELECT CAST(sg.StuRefNum AS SIGNED) AS StuRefNum " +
                                    " , c.CourseNum " + field_list +
                                    " , c.Weight " +
                                    " , c.GradCreditVal " +
                                    " , c.GpaVal " +
                                    " , c.CourseTermType " +
                                    " , c.GradingSchemeID " +
                                    " , c.IsReportCard " +
                                    " , c.IsTermExam " +
                                    " , c.GradingScale " +
                                    " , cs.SectionID " +
                                    " , cs.Period " +
                                    " , cs.TermCode " +
                                    " , t.Teacher " +
                                    " , gs.IsYearSem1Gr " +
                                    " , gs.IsTermGrade " +
                                    " , gs.IsSubTerm1Gr " +
                                    " , gs.IsSubTerm2Gr " +
                                    " , gs.IsSubTerm3Gr " +
                                    " , sg.Qtr1GradeMid , SPACE(2) AS Qtr1GradeMidName " +
                                    " , sg.Qtr2GradeMid , SPACE(2) AS Qtr2GradeMidName " +
                                    " , sg.Qtr3GradeMid , SPACE(2) AS Qtr3GradeMidName " +
                                    " , sg.Qtr4GradeMid , SPACE(2) AS Qtr4GradeMidName " +
                                    " , sg.Sem1GradeMid , SPACE(2) AS Sem1GradeMidName " +
                                    " , sg.Sem2GradeMid , SPACE(2) AS Sem2GradeMidName " +
                                    " , sg.Tri1GradeMid , SPACE(2) AS Tri1GradeMidName " +
                                    " , sg.Tri2GradeMid , SPACE(2) AS Tri2GradeMidName " +
                                    " , sg.Tri3GradeMid , SPACE(2) AS Tri3GradeMidName " +
                                    " , sg.Hex1GradeMid , SPACE(2) AS Hex1GradeMidName " +
                                    " , sg.Hex2GradeMid , SPACE(2) AS Hex2GradeMidName " +
                                    " , sg.Hex3GradeMid , SPACE(2) AS Hex3GradeMidName " +
                                    " , sg.Hex4GradeMid , SPACE(2) AS Hex4GradeMidName " +
                                    " , sg.Hex5GradeMid , SPACE(2) AS Hex5GradeMidName " +
                                    " , sg.Hex6GradeMid , SPACE(2) AS Hex6GradeMidName " +
				                    " , sg.SummerGradeMid , SPACE(2) AS SummerGradeMidName " +
                                    " , sg.YearGradeMid , SPACE(2) AS YearGradeMidName " +
                                    " , sg.MidTermComment " + 
                                    " , SPACE(40) AS TheComment " +
                                    " , IFNULL(sg.CreditsEarnedOverride, 0) AS CreditsEarnedOverride " +
                                    " , IFNULL(sg.CreditsAttemptedOverride, 0) AS CreditsAttemptedOverride " +
                                    " FROM " + SqlTableDefinitions.GetAYearTablename("Students") + " s " +
                                    " JOIN " +  SqlTableDefinitions.GetAYearTablename("ScheduleGrades") + " sg on s.StuRefNum = sg.StuRefNum " +
                                    " JOIN " + SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections") + " cs " +
                                    " ON cs.CourseNum = sg.Courses AND cs.SectionID = sg.Sections " +
                                    " JOIN " + SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses") + " c ON c.CourseNum = cs.CourseNum " +
                                    " LEFT JOIN " + SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers") + " t " +
                                    " ON t.TeacherNumber = cs.Teacher " +
                                    " JOIN " + "static_gradingschemes" + " gs " +
                                    " ON gs.GradingSchemeID = c.GradingSchemeID " +
                                    " WHERE s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number +
                                    " AND cs.TermCode IS NOT NULL AND cs.TermCode <> 0 AND cs.Period IS NOT NULL AND cs.Period <> 255 " + limit + termstr +
                                    "ORDER BY FIND_IN_SET(IFNULL(cs.TermCode, 0), '2,4,5,8,11,12,9,13,14,3,6,7,10,15,16,1,17,0,35'), cs.Period, c.CourseName;");


        //we need to remove midterm non-ReportCard classes (that  have H1-H6 grading schemes) from the reportcard Midterm.
        //if we don't then the substituting the terms will not work properly.

        for (int i = 0; i < results.Rows.Count; i++)
        {
            // The grading scheme ID picks which rows to drop for the selected term. Rows are only
            // marked with Delete() and stay in the collection until AcceptChanges, so index i
            // keeps pointing at the same row. lgs is read before any Delete in the iteration.
            int lgs = Convert.ToInt32(results.Rows[i]["GradingSchemeID"]);

            // For Q1 and Q3 (codes 4 and 6), courses with grading scheme IDs 9, 10, 11 or 16 are
            // dropped. This test and the switch below never apply to the same termcode, so no row
            // is deleted twice.
            if(termcode == 4 || termcode == 6)
            {
                switch(lgs)
                {
                    case 9:
                    case 10:
                    case 11:
                    case 16:
                        results.Rows[i].Delete();
                        break;
                }
            }

            // For Hex1, Hex3 and Hex5 (codes 11, 13 and 15), courses whose schemes the case
            // comments label H1, H5, H6 and H67 are dropped. All other terms keep every row.
            switch(termcode)
            {
                case 11: //Hex1
                case 13: //Hex3
                case 15: //Hex5

                    switch (lgs)
                    {
                        case 20: //H1
                        case 26: //H5
                        case 27: //H6
                        case 28://H67
                            results.Rows[i].Delete();
                            break;
                    }



                    break;

            }
            
               
                    

        }
        // AcceptChanges removes the rows marked for deletion. This must happen before the next
        // loop, because reading a column of a deleted row throws DeletedRowInaccessibleException.
        results.AcceptChanges();


        //set the grade names
        for (int i = 0; i < results.Rows.Count; i++)
        {
            string cname = results.Rows[i]["CourseName"].ToString();
            string trmcde = results.Rows[i]["TermCode"].ToString();
            //get midterm comment
            int theMidTermComment = Convert.ToInt32(results.Rows[i]["MidTermComment"]);

            //set the grade based on the grade value

            for (int x = 0; x < dg.Rows.Count; x++)
            {
                int lineNumber = Convert.ToInt32(dg.Rows[x]["LineNumber"]);
                string sGradeName = dg.Rows[x]["Name"].ToString();

                // The year grade uses the Year constant (1) as its term argument. Each column
                // below passes its own constant, from Qtr1 (4) to Summer (35).
                if (Convert.ToInt32(results.Rows[i]["YearGradeMid"]) == lineNumber)
                {
                    if (DorneNia.Grades.DisplayOnReportCard(termcode, Year) == true)
                    {
                        results.Rows[i]["YearGradeMidName"] = sGradeName;
                    }

                }
                if (Convert.ToInt32(results.Rows[i]["Qtr1GradeMid"]) == lineNumber)
                {
                    if (DorneNia.Grades.DisplayOnReportCard(termcode, Qtr1) == true)
                    {
                        results.Rows[i]["Qtr1GradeMidName"] = sGradeName;
                    }
                }
                if (Convert.ToInt32(results.Rows[i]["Qtr2GradeMid"]) == lineNumber)
                {
                    if (DorneNia.Grades.DisplayOnReportCard(termcode, Qtr2) == true)
                    {
                        results.Rows[i]["Qtr2GradeMidName"] = sGradeName;
                    }
                }
                if (Convert.ToInt32(results.Rows[i]["Qtr3GradeMid"]) == lineNumber)
                {
                    if (DorneNia.Grades.DisplayOnReportCard(termcode, Qtr3) == true)
                    {
                        results.Rows[i]["Qtr3GradeMidName"] = sGradeName;
                    }
                }
                if (Convert.ToInt32(results.Rows[i]["Qtr4GradeMid"]) == lineNumber)
                {
                    if (DorneNia.Grades.DisplayOnReportCard(termcode, Qtr4) == true)
                    {
                        results.Rows[i]["Qtr4GradeMidName"] = sGradeName;
                    }
                }
                if (Convert.ToInt32(results.Rows[i]["Sem1GradeMid"]) == lineNumber)
                {
                    if (DorneNia.Grades.DisplayOnReportCard(termcode, Sem1) == true)
                    {
                        results.Rows[i]["Sem1GradeMidName"] = sGradeName;
                    }
                }
                if (Convert.ToInt32(results.Rows[i]["Sem2GradeMid"]) == lineNumber)
                {
                    if (DorneNia.Grades.DisplayOnReportCard(termcode, Sem2) == true)
                    {
                        results.Rows[i]["Sem2GradeMidName"] = sGradeName;
                    }
                }
                if (Convert.ToInt32(results.Rows[i]["Tri1GradeMid"]) == lineNumber)
                {
                    if (DorneNia.Grades.DisplayOnReportCard(termcode, Tri1) == true)
                    {
                        results.Rows[i]["Tri1GradeMidName"] = sGradeName;
                    }
                }
                if (Convert.ToInt32(results.Rows[i]["Tri2GradeMid"]) == lineNumber)
                {
                    if (DorneNia.Grades.DisplayOnReportCard(termcode, Tri2) == true)
                    {
                        results.Rows[i]["Tri2GradeMidName"] = sGradeName;
                    }
                }
                if (Convert.ToInt32(results.Rows[i]["Tri3GradeMid"]) == lineNumber)
                {
                    if (DorneNia.Grades.DisplayOnReportCard(termcode, Tri3) == true)
                    {
                        results.Rows[i]["Tri3GradeMidName"] = sGradeName;
                    }
                }
                if (Convert.ToInt32(results.Rows[i]["Hex1GradeMid"]) == lineNumber)
                {
                    if (DorneNia.Grades.DisplayOnReportCard(termcode, Hex1) == true)
                    {
                        results.Rows[i]["Hex1GradeMidName"] = sGradeName;
                    }
                }
                if (Convert.ToInt32(results.Rows[i]["Hex2GradeMid"]) == lineNumber)
                {
                    if (DorneNia.Grades.DisplayOnReportCard(termcode, Hex2) == true)
                    {
                        results.Rows[i]["Hex2GradeMidName"] = sGradeName;
                    }
                }
                if (Convert.ToInt32(results.Rows[i]["Hex3GradeMid"]) == lineNumber)
                {
                    if (DorneNia.Grades.DisplayOnReportCard(termcode, Hex3) == true)
                    {
                        results.Rows[i]["Hex3GradeMidName"] = sGradeName;
                    }
                }
                if (Convert.ToInt32(results.Rows[i]["Hex4GradeMid"]) == lineNumber)
                {
                    if (DorneNia.Grades.DisplayOnReportCard(termcode, Hex4) == true)
                    {
                        results.Rows[i]["Hex4GradeMidName"] = sGradeName;
                    }
                }
                if (Convert.ToInt32(results.Rows[i]["Hex5GradeMid"]) == lineNumber)
                {
                    if (DorneNia.Grades.DisplayOnReportCard(termcode, Hex5) == true)
                    {
                        results.Rows[i]["Hex5GradeMidName"] = sGradeName;
                    }
                }
                if (Convert.ToInt32(results.Rows[i]["Hex6GradeMid"]) == lineNumber)
                {
                    if (DorneNia.Grades.DisplayOnReportCard(termcode, Hex6) == true)
                    {
                        results.Rows[i]["Hex6GradeMidName"] = sGradeName;
                    }
                }
                if (Convert.ToInt32(results.Rows[i]["SummerGradeMid"]) == lineNumber)
                {
                    if (DorneNia.Grades.DisplayOnReportCard(termcode, Summer) == true)
                    {
                        results.Rows[i]["SummerGradeMidName"] = sGradeName;
                    }
                }
            }
            //end midterm grades for the course

            //get the comment
            for (int y = 0; y < midtermcomment.Rows.Count; y++)
            {
                // Linear lookup of the comment text. When several rows share a CommentNumber, the
                // last match wins. With no match, TheComment keeps the 40 spaces from SPACE(40).
                int CommentNumber = Convert.ToInt32(midtermcomment.Rows[y]["CommentNumber"]);
                string theComment = midtermcomment.Rows[y]["Comment"].ToString();
                if (theMidTermComment == CommentNumber)
                {
                    results.Rows[i]["TheComment"] = theComment;
                }
            }

        }


        //Get email addresses of contacts
        for (int i = 0; i < ds.Rows.Count; i++)
        {
            // Copies each query row into theDataTable so the values take the fixed column types,
            // and both sent flags start at 0, which reads as false. The (byte[]) cast requires
            // ReportCardHTML to come back from the query as binary data.
            long stuID = Convert.ToInt64(ds.Rows[i]["StuRefNum"]);
            long famID = Convert.ToInt64(ds.Rows[i]["FamRefNum"]);
            int famNumber = Convert.ToInt32(ds.Rows[i]["FamilyNumber"]);
            long studentID = Convert.ToInt64(ds.Rows[i]["StudentID"]);
            string studentName = ds.Rows[i]["StudentName"].ToString();
            string advisorName = ds.Rows[i]["Teacher"].ToString();
            int grade = Convert.ToInt32(ds.Rows[i]["Grade"]);
            string studentEmail1 = ds.Rows[i]["StudentEmail1"].ToString();
            string studentEmail2 = ds.Rows[i]["StudentEmail2"].ToString();
            string contactName = ds.Rows[i]["ContactName"].ToString();
            string address1 = ds.Rows[i]["ContactAddress1"].ToString();
            string address2 = ds.Rows[i]["ContactAddress2"].ToString();
            string cityStateZip = ds.Rows[i]["ContactCSZ"].ToString();
            string email1 = ds.Rows[i]["ContactEmail1"].ToString();
            string email2 = ds.Rows[i]["ContactEmail2"].ToString();
            string email3 = ds.Rows[i]["ContactEmail3"].ToString();
            string email4 = ds.Rows[i]["ContactEmail4"].ToString();
            string email5 = ds.Rows[i]["ContactEmail5"].ToString();
            string email6 = ds.Rows[i]["ContactEmail6"].ToString();
            string email7 = ds.Rows[i]["ContactEmail7"].ToString();
            string email8 = ds.Rows[i]["ContactEmail8"].ToString();
            byte[] html = (byte[])ds.Rows[i]["ReportCardHTML"];

            DataRow dr = theDataTable.NewRow();
            dr["StuRefNum"] = stuID;
            dr["FamRefNum"] = famID;
            dr["FamilyNumber"] = famNumber;
            dr["AdvisorName"] = advisorName;
            dr["StudentGrade"] = grade;
            dr["StudentName"] = studentName;
            dr["StudentID"] = studentID;
            dr["StudentEmail1"] = studentEmail1;
            dr["StudentEmail2"] = studentEmail2;
            dr["ContactName"] = contactName;
            dr["ContactAddress1"] = address1;
            dr["ContactAddress2"] = address2;
            dr["ContactCSZ"] = cityStateZip;
            dr["ContactEmail1"] = email1;
            dr["ContactEmail2"] = email2;
            dr["ContactEmail3"] = email3;
            dr["ContactEmail4"] = email4;
            dr["ContactEmail5"] = email5;
            dr["ContactEmail6"] = email6;
            dr["ContactEmail7"] = email7;
            dr["ContactEmail8"] = email8;
            dr["ContactEmailSent"] = 0;
            dr["StudentEmailSent"] = 0;
            dr["ReportCardHTML"] = html;
            theDataTable.Rows.Add(dr);
        }



        // Blanking happens after names are set and before the benchmark rows are built. Benchmark
        // pseudo-courses are therefore never blanked by term, while real courses show only the
        // columns that belong to the selected term.
        foreach (DataRow d in results.Rows)
        {
            SuppressGradeVisibility(termcode, d);
        }

        // Clone copies the course table's columns but no rows. Benchmark rows built into BMCourses
        // can then be imported into the split tables with every column in place.
        DataTable BMCourses = results.Clone();

        // Bechmarks as grades.                
        if (bincludebm)
        {
            // The three benchmark tables and three standard tables are resolved per year and
            // building. They feed the two halves of the UNION query below.
            string sql_table_link = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_BenchmarkResults");
            string sql_table_ins = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_BenchmarkInstances");
            string sql_table_bms = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_Benchmarks");

            string sql_table_link_standards = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_StandardResults");
            string sql_table_instances_standards = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_StandardInstances");
            string sql_table_standards = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_Standards");

            // sb_termstr holds the term labels ('Yr', 'S1', 'Q1' and so on) that count for the
            // selected term. It is the label counterpart of the numeric termstr used for courses,
            // and the labels match the cases of the term switch further down.
            string sb_termstr = "";
            switch (termcode)
            {
                case 1:
                case 17:
                    sb_termstr = "'Yr', 'S1' , 'S2' , 'Q1', 'Q2', 'Q3', 'Q4', 'T1', 'T2', 'T3', 'H1', 'H2', 'H3', 'H4', 'H5', 'H6','Smr'";
                    break;
                case 2: //S1
                    sb_termstr = "'Yr', 'S1', 'Q1', 'Q2', 'T1', 'T2', 'H1', 'H2', 'H3'";
                    break;
                case 3: //S2
                    sb_termstr = "'Yr','S2', 'Q3', 'Q4', 'T2', 'T3', 'H4', 'H5', 'H6'";
                    break;
                case 4: //Q1
                    sb_termstr = "'Yr', 'S1', 'Q1', 'T1', 'H1', 'H2'";
                    break;
                case 5: //Q2
                    sb_termstr = "'Yr','S1', 'Q2', 'T1', 'T2', 'H2', 'H3'";
                    break;
                case 6: //Q3
                    sb_termstr = "'Yr','S2', 'Q3', 'T2', 'T3', 'H4', 'H5'";
                    break;
                case 7: //Q4
                    sb_termstr = "'Yr','S2', 'Q4', 'T3', 'H5', 'H6'";
                    break;
                case 8: //T1
                    sb_termstr = "'Yr' , 'S1', 'Q1', 'Q2', 'T1', 'H1', 'H2'";
                    break;
                case 9: //T2
                    sb_termstr = "'Yr', 'S1', 'S2', 'Q2', 'Q3', 'T2', 'H3', 'H4'";
                    break;
                case 10: //T3
                    sb_termstr = "'Yr', 'S2', 'Q3', 'T3', 'H5', 'H6'";
                    break;
                case 11: //H1
                    sb_termstr = "'Yr', 'S1', 'Q1', 'T1', 'H1'";
                    break;
                case 12: //H2
                    sb_termstr = "'Yr', 'S1', 'Q1', 'Q2', 'T1', 'H2'";
                    break;
                case 13: //H3
                    sb_termstr = "'Yr', 'S1', 'Q2', 'T2', 'H3'";
                    break;
                case 14: //H4
                    sb_termstr = "'Yr','S2', 'Q3', 'T2', 'H4'";
                    break;
                case 15: //H5
                    sb_termstr = "'Yr','S2', 'Q3', 'Q4', 'T3', 'H5'";
                    break;
                case 16: //H6
                    sb_termstr = "'Yr', 'S2', 'Q4', 'T3', 'H6'";
                    break;
                case 35:
                    sb_termstr = "'Smr'";                   
                    break;
            }

            // Reads both benchmark results and standard results, each joined to the names of its
            // benchmarks or standards. Only instance IDs starting with C are read. Characters 2 to
            // 4 of the ID are cast to the course number, so an ID beginning C012 gives course 12.
            // limit reuses the student filter through the alias s, and UNION drops duplicate rows
            // between the two halves.
            DataTable dt_bmr = DataAccess.RunSqlQuerywithDataTable(
                        " SELECT DISTINCT CAST(SUBSTRING(br.BenchmarkInstanceId, 2, 3) AS SIGNED) AS CourseNumber " +
                        " , br.ResultID " +
                        " , br.Term " +
                        " , s.StuRefNum " +
                        " , b.Name " +
                        " , b.ID " +
                        " FROM " + SqlTableDefinitions.GetAYearTablename("Students") + " s " +
                        " JOIN " + sql_table_link + " br " +
                        " ON s.StuRefNum = br.StuRefNum " +
                        " JOIN " + sql_table_bms + " b " +
                        " ON br.SubjectAreaID = b.SubjectAreaID " +
                        " AND br.StandardID = b.StandardID " +
                        " AND br.BenchmarkGroupID = b.BenchmarkGroupID " +
                        " AND br.BenchmarkID = b.ID " +
                        " WHERE s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + " " +
                        " AND br.BenchmarkInstanceId like 'C%' AND br.ResultID IS NOT NULL " + limit +
                        " AND br.Term IN (" + sb_termstr + ") " +
                        " UNION " +
                        " SELECT DISTINCT CAST(SUBSTRING(sr.StandardInstanceId, 2, 3) AS SIGNED) AS CourseNumber " +
                        " , sr.ResultID " +
                        " , sr.Term " +
                        " , s.StuRefNum " +
                        " , sbs.Name " +
                        " , sbs.ID " +
                        " FROM " + SqlTableDefinitions.GetAYearTablename("Students") + " s " +
                        " JOIN " + sql_table_link_standards + " sr " +
                        " ON s.StuRefNum = sr.StuRefNum " +
                        " JOIN " + sql_table_standards + " sbs " +
                        " ON sr.SubjectAreaID = sbs.SubjectAreaID " +
                        " AND sr.StandardID = sbs.ID " +
                        " WHERE s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + " " +
                        " AND sr.StandardInstanceId like 'C%' AND sr.ResultID IS NOT NULL " + limit +
                        " AND sr.Term IN (" + sb_termstr + ");");
            // Process distinct data from sql query for Benchmark data
            DataTable newdt = Common_thread_safe.SelectDistinct(dt_bmr, new String[] { "CourseNumber", "ID", "Name", "StuRefNum" });

            for (int i = 0; i < newdt.Rows.Count; i++)
            {
                long stu = Convert.ToInt64(newdt.Rows[i]["StuRefNum"]);
                int coursenum = Convert.ToInt32(newdt.Rows[i]["CourseNumber"]);
                string name = newdt.Rows[i]["Name"].ToString();
                string bmid = newdt.Rows[i]["ID"].ToString();

                // The ID is quoted in the filter because it is compared as text. Every raw row for
                // this course, student and benchmark is found so each of its terms can fill a
                // grade column.
                DataRow[] mrows = dt_bmr.Select("CourseNumber = " + coursenum.ToString() + " AND StuRefNum = " + stu.ToString() + " AND ID = '" + bmid + "'");
                if (mrows.Length > 0)
                {
                    // Only StuRefNum, CourseNum, CourseName and grade name columns are set. The
                    // benchmark name goes into CourseName, so it prints as its own line, and all
                    // other columns stay null.
                    DataRow dr = BMCourses.NewRow();
                    // input all the standard info.
                    dr["StuRefNum"] = mrows[0]["StuRefNum"];
                    dr["CourseNum"] = mrows[0]["CourseNumber"];
                    dr["CourseName"] = mrows[0]["Name"];
                    foreach (DataRow mrow in mrows)
                    {
                        string term = mrow["Term"].ToString();
                        // The term label picks the Name column that receives the ResultID. Several
                        // results for one term overwrite each other, and the last one read wins.
                        // Labels without a case are ignored.
                        switch (term)
                        {
                            case "Q1":
                                dr["Qtr1GradeMidName"] = mrow["ResultID"];
                                break;
                            case "Q2":
                                dr["Qtr2GradeMidName"] = mrow["ResultID"];
                                break;
                            case "Q3":
                                dr["Qtr3GradeMidName"] = mrow["ResultID"];
                                break;
                            case "Q4":
                                dr["Qtr4GradeMidName"] = mrow["ResultID"];
                                break;
                            case "S1":
                                dr["Sem1GradeMidName"] = mrow["ResultID"];
                                break;
                            case "S2":
                                dr["Sem2GradeMidName"] = mrow["ResultID"];
                                break;
                            case "T1":
                                dr["Tri1GradeMidName"] = mrow["ResultID"];
                                break;
                            case "T2":
                                dr["Tri2GradeMidName"] = mrow["ResultID"];
                                break;
                            case "T3":
                                dr["Tri3GradeMidName"] = mrow["ResultID"];
                                break;
                            case "H1":
                                dr["Hex1GradeMidName"] = mrow["ResultID"];
                                break;
                            case "H2":
                                dr["Hex2GradeMidName"] = mrow["ResultID"];
                                break;
                            case "H3":
                                dr["Hex3GradeMidName"] = mrow["ResultID"];
                                break;
                            case "H4":
                                dr["Hex4GradeMidName"] = mrow["ResultID"];
                                break;
                            case "H5":
                                dr["Hex5GradeMidName"] = mrow["ResultID"];
                                break;
                            case "H6":
                                dr["Hex6GradeMidName"] = mrow["ResultID"];
                                break;
                            case "Smr":
                                dr["SummerGradeMidName"] = mrow["ResultID"];
                                break;
                            case "Yr":
                                dr["YearGradeMidName"] = mrow["ResultID"];
                                break;
                        } //switch (term)
                    } //foreach (DataRow mrow in mrows)
                    // The row is added once, after all its terms are set, so each
                    // student-course-benchmark combination gives exactly one printed line.
                    BMCourses.Rows.Add(dr);
                } //if (mrows.Length > 0)
            } //for (int i = 0; i < newdt.Rows.Count->BMgradesAsGrades; i++)
        }  // if(cbl_sb.Items[0].Selected) -> Benchmarks as grades ( PROFICIENT/APPROACHING/NOT YET )

        //add bm as midterm grades

        DataTable dfirsthalf = new DataView(results) { RowFilter = "IsReportCard = 1 AND TermCode IN (4,5,6,7,2,3,1) AND IsSubTerm3Gr = 'False'" }.ToTable();
        DataTable tfirsthalf = new DataTable();
        // With benchmarks included, each course row is copied first and that student's benchmark
        // rows for the same course number follow it. The benchmark lines therefore print directly
        // under their course, in the order the course query sorted.
        if(bincludebm)
        {
            
                tfirsthalf = dfirsthalf.Clone();
                for (int x = 0; x < dfirsthalf.Rows.Count; x++)
                {
                    tfirsthalf.ImportRow(dfirsthalf.Rows[x]);
                    long stu = Convert.ToInt64(dfirsthalf.Rows[x]["StuRefNum"]);
                    int coursenum = Convert.ToInt32(dfirsthalf.Rows[x]["CourseNum"]);

                    DataRow[] mrows = BMCourses.Select("CourseNum = " + coursenum.ToString() + "AND StuRefNum = " + stu.ToString());
                    foreach (DataRow mrow in mrows)
                    {
                        tfirsthalf.ImportRow(mrow);
                    }
                }
            
        }


        // The second table takes codes 8 to 17 and 35 regardless of IsSubTerm3Gr. It is printed
        // with the H1 H2 T1 H3 H4 T2 H5 H6 T3 Yr Smr columns.
        DataTable dsecondhalf = new DataView(results) { RowFilter = "IsReportCard = 1 AND TermCode IN (8,9,10,11,12,13,14,15,16,17,35)" }.ToTable();
        DataTable tsecondhalf = new DataTable();
        // Same interleaving as the first table, so benchmark rows for courses in this group follow
        // their course.
        if (bincludebm)
        {
                tsecondhalf = dsecondhalf.Clone();
                for (int x = 0; x < dsecondhalf.Rows.Count; x++)
                {
                    tsecondhalf.ImportRow(dsecondhalf.Rows[x]);
                    long stu = Convert.ToInt64(dsecondhalf.Rows[x]["StuRefNum"]);
                    int coursenum = Convert.ToInt32(dsecondhalf.Rows[x]["CourseNum"]);

                    DataRow[] mrows = BMCourses.Select("CourseNum = " + coursenum.ToString() + "AND StuRefNum = " + stu.ToString());
                    foreach (DataRow mrow in mrows)
                    {
                        tsecondhalf.ImportRow(mrow);
                    }
                }
            
        }


        // The third table takes semester sections (codes 2 and 3) with IsSubTerm3Gr 'True', the
        // rows the first table's 'False' test excludes. A semester course therefore lands in
        // exactly one of tables 1 and 3, and this one is printed with the H1 H2 H3 S1 H4 H5 H6 S2
        // Yr Smr columns.
        DataTable d3quarterhalf = new DataView(results) { RowFilter = "IsReportCard = 1 AND TermCode IN (2,3) AND IsSubTerm3Gr = 'True'" }.ToTable();
        DataTable t3quarterhalf = new DataTable();
        if (bincludebm)
        {
                t3quarterhalf = d3quarterhalf.Clone();

                for (int x = 0; x < d3quarterhalf.Rows.Count; x++)
                {
                    t3quarterhalf.ImportRow(d3quarterhalf.Rows[x]);
                    long stu = Convert.ToInt64(d3quarterhalf.Rows[x]["StuRefNum"]);
                    int coursenum = Convert.ToInt32(d3quarterhalf.Rows[x]["CourseNum"]);

                    DataRow[] mrows = BMCourses.Select("CourseNum = " + coursenum.ToString() + "AND StuRefNum = " + stu.ToString());
                    foreach (DataRow mrow in mrows)
                    {
                        t3quarterhalf.ImportRow(mrow);
                    }
                }
            
        }



        DataSet mytempds = new DataSet();
        // Table 0 is a sorted copy of theDataTable. Mode G gives StudentGrade, then StudentName
        // order. The order of the Add calls fixes indexes 0 to 3, which the relations, PrintPDF
        // and rpt_student_ItemDataBound rely on.
        DataTable table3 = new DataView(theDataTable) { Sort = printexpression }.ToTable();
        mytempds.Tables.Add(table3);
        // Without benchmarks the filtered tables go in unchanged. With benchmarks their
        // interleaved copies go in instead. Either way the course tables have the same columns.
        if (bincludebm)
        {
            mytempds.Tables.Add(tfirsthalf);
            mytempds.Tables.Add(tsecondhalf);
            mytempds.Tables.Add(t3quarterhalf);
        }
        else
        {
            mytempds.Tables.Add(dfirsthalf);
            mytempds.Tables.Add(dsecondhalf);
            mytempds.Tables.Add(d3quarterhalf);
        }

        //Assign DataRelation for DataTable My DataSet 
        DataRelation relation = new DataRelation("StuRefNum1", mytempds.Tables[0].Columns["StuRefNum"], mytempds.Tables[1].Columns["StuRefNum"], false);
        DataRelation relation2 = new DataRelation("StuRefNum2", mytempds.Tables[0].Columns["StuRefNum"], mytempds.Tables[2].Columns["StuRefNum"], false);
        DataRelation relation3 = new DataRelation("StuRefNum3", mytempds.Tables[0].Columns["StuRefNum"], mytempds.Tables[3].Columns["StuRefNum"], false);

        //Adding DataRelation in DataSet 
        mytempds.Relations.Add(relation);
        mytempds.Relations.Add(relation2);
        mytempds.Relations.Add(relation3);
        return mytempds;

    }

    /// <summary>
    /// Left empty so CreateHtmlForTempTable can call rpt_student.RenderControl outside the page's
    /// normal render. The base method throws when a control that needs a server form is rendered
    /// that way.
    /// </summary>
    public override void VerifyRenderingInServerForm(Control control)
    {
    }
    /// <summary>
    /// Preview. Binds table 0's default view to rpt_student, whose ItemDataBound fills each card
    /// and its three grids from the child relations. Email and print are turned on only when at
    /// least one student row is bound; with no rows they keep their current state.
    /// </summary>
    protected void btn_search_Click(object sender, EventArgs e)
    {
        DataSet ds_results = GenerateDataset(sender, e);

        rpt_student.DataSource = ds_results.Tables[0].DefaultView;
        rpt_student.DataBind();

            if (ds_results.Tables[0].DefaultView.Count > 0)
            {
                cb_email.Enabled = true;
                 cb_email_student.Enabled = true;
                btn_print.Enabled = true;
            }

        // Refreshes the data panel so the new preview and the enabled email options show after the
        // partial postback.
        update_panel_data.Update();
    }
    /// <summary>
    /// Turns the email inputs on or off. When checked, it loads the building's saved message for
    /// the midterm report into the rich editor and enables print only if the preview has items.
    /// When unchecked, it clears cc and bcc, unchecks student email, hides the message editor and
    /// always enables print.
    /// </summary>
    protected void cb_email_CheckedChanged(object sender, EventArgs e)
    {
        if (cb_email.Checked)
        {

            txt_reply_to.CssClass = "textbox";
            txt_reply_to.Enabled = true;
            cb_email_student.Enabled = true;

            txt_cc.CssClass = "textbox";
            txt_cc.Enabled = true;
            txt_bcc.CssClass = "textbox";
            txt_bcc.Enabled = true;

            FileUpload1.Enabled = true;
            FileUpload2.Enabled = true;
            ph_email_message.Visible = true;

             // The body comes from the saved report message for this building and report ID.
             // PrintPDF may save an edited body back under the same keys, so the editor shows the
             // last saved text.
             rad_editor_email_body.Content = Email_reports_preferences.LoadReportMessage(Lic_Specs.CurrentBuildingSpecs().lic_Number, (short)Email_reports_preferences.Email_Report_IDs.Print_Mid_Term_Report_Cards);
            up_Email.Update();

            if (rpt_student.Items.Count > 0)
            {
                btn_print.Enabled = true;
            }
            else
            {
                // Printing with email on depends on the preview, because the email body is each
                // card's HTML rendered from rpt_student. With no preview items, print stays off.
                btn_print.Enabled = false;
            }
        }
        else
        {
            txt_reply_to.CssClass = "textbox_readonly";
            txt_reply_to.Enabled = false;
            cb_email_student.Enabled = false;
            cb_email_student.Checked = false;

            txt_cc.CssClass = "textbox_readonly";
            txt_cc.Enabled = false;
            txt_cc.Text = "";
            txt_bcc.CssClass = "textbox_readonly";
            txt_bcc.Enabled = false;
            txt_bcc.Text = "";

            FileUpload1.Enabled = false;
            FileUpload2.Enabled = false;
            ph_email_message.Visible = false;
            up_Email.Update();

            // Without email, print is enabled whether or not a preview exists, since PrintPDF
            // draws the cards from a freshly generated dataset.
            btn_print.Enabled = true;

        }
    }
    /// <summary>
    /// The order of the three calls is required. CreateHtmlForTempTable stores the current preview
    /// cards in this user's temp rows. GenerateDataset then joins those rows to pick up each card's
    /// HTML, and PrintPDF emails, draws and streams the result. If the repeater holds no cards, no
    /// temp rows exist and ReportCardHTML falls back to five spaces.
    /// </summary>
    protected void btn_print_Click(object sender, EventArgs e)
    {
        CreateHtmlForTempTable();



        DataSet ds_results = GenerateDataset(sender, e);
        PrintPDF(ds_results);
    }

    /// <summary>
    /// Works through the generated dataset in three phases. It optionally emails each contact, and
    /// optionally each student, the stored HTML card. It then draws a PDF card for every
    /// student-contact row whose contact email was not sent, and finally logs the email run,
    /// deletes the temp HTML rows and sends the PDF as a download. With no rows it only shows an
    /// alert.
    /// </summary>
    protected void PrintPDF(DataSet ds_results)
    {
        
        CurrentUserSettings user = (CurrentUserSettings)(Session["currUserObject"]);
        string userName = user.UserName;
        string schoolname = Lic_Specs.CurrentBuildingSpecs().lic_Name;
        string bldgno = Lic_Specs.CurrentBuildingSpecs().lic_Number;
        string schoolcsz = Lic_Specs.CurrentBuildingSpecs().lic_City + " " + Lic_Specs.CurrentBuildingSpecs().lic_State + "  " + Lic_Specs.CurrentBuildingSpecs().lic_Zip;

        // School year label such as Y-Y+1, built from the session's schoolSpecsYear.
        string schyear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]).ToString() + "-" + (Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]) + 1).ToString();
        // The date is built without zero padding, month/day/year. It appears only in the email log
        // page headers.
        string today = DateTime.Now.Date.Month.ToString() + "/" + DateTime.Now.Date.Day.ToString() + "/" + DateTime.Now.Date.Year.ToString();
        string filename = "Midterm_Report_Cards.pdf";

        iTextSharp.text.Document doc = new iTextSharp.text.Document(iTextSharp.text.PageSize.LETTER);
        // The PDF is written to a temp file first, then copied into the response and deleted once
        // it has been flushed to the client.
        string randomFileName = System.IO.Path.GetTempFileName();
        System.IO.FileStream output = new System.IO.FileStream(randomFileName, System.IO.FileMode.Create);
        iTextSharp.text.pdf.PdfWriter writer = iTextSharp.text.pdf.PdfWriter.GetInstance(doc, output);
        // The document must be open before DirectContent is used. Every card is drawn straight
        // onto this canvas at absolute positions, not through the document flow.
        doc.Open();
        iTextSharp.text.Rectangle mypage = doc.PageSize;
        iTextSharp.text.pdf.PdfContentByte canvas = writer.DirectContent;
        float leading = 1.2f;
        float description_font_ty = 0f;
        float description_font_by = 0f;


        //-----------Formatting-----
        int linespacing = Convert.ToInt32(ddl_line_spacing.SelectedValue);
        //Get the fonts
        iTextSharp.text.FontFactory.RegisterDirectory(Server.MapPath("fonts\\"));
        string schname = "";

        // GetTop(0) on a letter page is 792 points (11 inches × 72). lowerthreshold is then 396,
        // the half-page line used for two cards per page.
        float realheight = mypage.GetTop(0f);
        float lowerthreshold = realheight / 2.0f;

        // printheight is the distance in points down from the page top. Cards start at 42. Every
        // height except "2" adds 136.8 points, so a one-card page starts its first card at 178.8.
        float printheight = 42f;
        if (rbl_form_height.SelectedValue != "2") { printheight = printheight + 136.8f; }

        float printheight_save = printheight;
        // The bottom limit for card content is 781 points down on a full page. With form height 2
        // it becomes 385, just above the half-page line, for the upper card.
        float realheight_minusthreshold = realheight - 11f;   //5.5 inches - 0.15in margin
        float printname_row = 0.0f;
        if (rbl_form_height.SelectedValue == "2") { realheight_minusthreshold = lowerthreshold - 11f; }

        //Term things
        string prefix = "";
        int suffix = 0;
        string rqtr = ddl_term_types.SelectedValue;
        // Builds the title suffix from the term's radio value and the type's base code: Quarters
        // with value 6 gives "Qtr 3", Semesters with 3 gives "Sem 2", Trimesters with 9 gives "Tri
        // 2", Weeks with 12 gives "Hex 2", and Summer with 35 gives "Smr 1".
        switch (rqtr)
        {
            case "4":

                prefix = "Qtr";
                suffix = Convert.ToInt16(rbl_Quarters.SelectedValue) - 3;


                break;
            case "2":

                prefix = "Sem";
                suffix = Convert.ToInt16(rbl_Semesters.SelectedValue) - 1;


                break;
            case "8":

                prefix = "Tri";
                suffix = Convert.ToInt16(rbl_Trimesters.SelectedValue) - 7;


                break;
            case "11":

                prefix = "Hex";
                suffix = Convert.ToInt16(rbl_Weeks.SelectedValue) - 10;


                break;
            case "35":

                prefix = "Smr";
                suffix = Convert.ToInt16(rbl_Summer.SelectedValue) - 34;


                break;
        }

        //---end

       
        //Font sizes
        int fntsz = 8;
        // One printed line advances 8 × 1.3 = 10.4 points. Every row step in the drawing code
        // below adds this amount to printheight.
        printname_row = fntsz * 1.3f;
        DataTable ds = ds_results.Tables[0];

        //Initialize the email variables

        string msgsent = "";
        bool isHTMLBodyEmailOnly = true;
        int emailcount = 0; string reason = "";
        int studentemailcount = 0;
        DataTable students = new DataTable();
        string replyto = "";
        string sendfrom = "";
        string cc="";
        string bcc="";
        string strHref = "Midterm Report Card";
        string attachedfilename1 = "";
        string attachedfilename2 = "";
        string[] emailcontact;
        // totalfileSize sums both uploads once, before any email is built, so the 20 MB limit is
        // checked against the combined size and reported only once.
        long totalfileSize = 0;                     //only the total of both files up-front and only warn once the first one
        long allowedmaxFileSize = 20000000;        //20 MB
        //#############################  Email the report cards  ########################################
        if (ds.Rows.Count > 0)
        {


            //Options are there to send an email if option chosen
            if (cb_email.Checked == true)
            {

                replyto = txt_reply_to.Text;
                // The reply-to address is saved as a preference before sending, so the next
                // session starts with it.
                Common.SavePreference("MidTermReportCards_ReplyTo", replyto);
                string htmlbody = rad_editor_email_body.Content;

                // Outside mode R, the edited body is saved as the building's default message if it
                // is at most 5,000,000 UTF-8 bytes. A larger body only raises an alert, but it is
                // still used for this run. In mode R the body is used for this run and not saved.
                if (rbl_select.SelectedValue != "R")
                {
                    if (System.Text.Encoding.UTF8.GetByteCount(htmlbody) > 5000000)
                    {
                        ScriptManager.RegisterClientScriptBlock(this, this.GetType(), "Message Too Large", "<script language='javascript'>alert('The Message is to large to be saved in the database.');</script>", false);

                    }
                    else
                    {
                        Email_reports_preferences.UpdateReportMessage(Lic_Specs.CurrentBuildingSpecs().lic_Number, (short)Email_reports_preferences.Email_Report_IDs.Print_Mid_Term_Report_Cards, htmlbody);
                    }
                }

                cc = txt_cc.Text;
                bcc = txt_bcc.Text;
                strHref = "Midterm Report Card";
                // The sender comes from the first admin settings row. If that address fails
                // validation, the reply-to address is used as the sender.
                sendfrom = Common.LoadAdminSettings().Rows[0]["SendFromEmailAddress"].ToString();
                if (Common_thread_safe.IsValidEmailAddress(sendfrom) == false)
                {
                    sendfrom = replyto;
                }
                if (FileUpload1.HasFile)
                {
                    totalfileSize = totalfileSize + FileUpload1.PostedFile.ContentLength;
                }
                if (FileUpload2.HasFile)
                {
                    totalfileSize = totalfileSize + FileUpload2.PostedFile.ContentLength;
                }

                // If both attachments together exceed 20,000,000 bytes, an alert is registered and
                // the method returns before any email is sent, any card is drawn or the response
                // is written.
                if (totalfileSize > allowedmaxFileSize)
                {
                    ScriptManager.RegisterClientScriptBlock(this, this.GetType(), "Attachment(s) Too Large", "<script language='javascript'>alert('The attachment(s) total size limit is 20MB.');</script>", false);
                    return;
                }


                // One email is sent per table 0 row, so a student with two mailing contacts
                // produces two emails, each addressed to that contact's own addresses. A row needs
                // at least one valid address among ContactEmail1 to 8; otherwise its Reason is set
                // and nothing is sent.
                for (int x = 0; x < ds.Rows.Count; x++)
                {
                    long theID = Convert.ToInt64(ds.Rows[x]["StuRefNum"]);
                    string theName = ds.Rows[x]["StudentName"].ToString();
                    string cname = ds.Rows[x]["ContactName"].ToString();
                    string email1 = ds.Rows[x]["ContactEmail1"].ToString();
                    string email2 = ds.Rows[x]["ContactEmail2"].ToString();
                    string email3 = ds.Rows[x]["ContactEmail3"].ToString();
                    string email4 = ds.Rows[x]["ContactEmail4"].ToString();
                    string email5 = ds.Rows[x]["ContactEmail5"].ToString();
                    string email6 = ds.Rows[x]["ContactEmail6"].ToString();
                    string email7 = ds.Rows[x]["ContactEmail7"].ToString();
                    string email8 = ds.Rows[x]["ContactEmail8"].ToString();

                    if (Common_thread_safe.IsValidEmailAddress(email1) || Common_thread_safe.IsValidEmailAddress(email2) || Common_thread_safe.IsValidEmailAddress(email3) || Common_thread_safe.IsValidEmailAddress(email4) ||
                        Common_thread_safe.IsValidEmailAddress(email5) || Common_thread_safe.IsValidEmailAddress(email6) || Common_thread_safe.IsValidEmailAddress(email7) || Common_thread_safe.IsValidEmailAddress(email8))
                    {
                        //The contact wants an email, so email.
                        byte[] htmlbytes = (byte[])ds.Rows[x]["ReportCardHTML"];
                        // Encoding.Convert reads the stored bytes as ISO-8859-1 and rewrites them
                        // as UTF-8, so the GetString that follows gives the same text as decoding
                        // each byte as one Latin-1 character.
                        htmlbytes = System.Text.Encoding.Convert(System.Text.Encoding.GetEncoding("iso-8859-1"), System.Text.Encoding.UTF8, htmlbytes);
                        string myhtml = System.Text.Encoding.UTF8.GetString(htmlbytes);
                        //******ADD Html Signature
                        int user_ID1 = CurrentUserSettings.GetCurrentUserSettings().UserID;
                        MySqlConnection signature_connection1 = new MySqlConnection(DataAccess.ConnectionString());
                        // The signature is looked up for the logged-in user on a new connection
                        // built from DataAccess.ConnectionString(). It is appended after the card,
                        // so each email carries the sender's office signature.
                        string emailSignature1 = Common_thread_safe.GetEmailSignatureOffice(user_ID1, signature_connection1);
                        // The body order is the editor message, two line breaks, the card HTML,
                        // two line breaks, then the signature.
                        string theMessageAndHTML1 = htmlbody + "<br/><br/>" + myhtml + "<br/><br/>" + emailSignature1;
                        MailMessage mailmsg = new MailMessage();
                        mailmsg.From = new MailAddress(sendfrom, Common.GetSenderDisplayName(Convert.ToInt16(bldgno)));
                        mailmsg.ReplyToList.Add(replyto);
                        mailmsg.Subject = strHref;
                        mailmsg.Body = theMessageAndHTML1;
                        mailmsg.IsBodyHtml = isHTMLBodyEmailOnly;
                        mailmsg.Priority = MailPriority.Normal;
                        if (FileUpload1.HasFile)
                        {
                            attachedfilename1 = System.IO.Path.GetFileName(FileUpload1.PostedFile.FileName);
                            // A new Attachment wraps the same uploaded stream for every email.
                            // Setting Position back to 0 after each attach means the stream is
                            // rewound before the message is sent, even if the previous send read
                            // it to the end.
                            Attachment theAttachment1 = new Attachment(FileUpload1.FileContent, attachedfilename1);
                            mailmsg.Attachments.Add(theAttachment1);
                            FileUpload1.FileContent.Position = 0;
                        }
                        if (FileUpload2.HasFile)
                        {
                            attachedfilename2 = System.IO.Path.GetFileName(FileUpload2.PostedFile.FileName);
                            Attachment theAttachment2 = new Attachment(FileUpload2.FileContent, attachedfilename2);
                            mailmsg.Attachments.Add(theAttachment2);
                            FileUpload2.FileContent.Position = 0;
                        }

                        // cc and bcc are comma-separated lists. Each part is trimmed only for the
                        // validity check, and parts that fail are skipped without notice, so one
                        // bad address does not block the others.
                        if (txt_cc.Text != "")
                        {
                            emailcontact = cc.Split(',');
                            foreach (string address in emailcontact)
                            {
                                string address2 = address.ToString();
                                if (Common_thread_safe.IsValidEmailAddress(address2.Trim()) == true)
                                {
                                    mailmsg.CC.Add(address2);
                                }
                            }
                        }
                        if (txt_bcc.Text != "")
                        {
                            emailcontact = bcc.Split(',');
                            foreach (string address in emailcontact)
                            {
                                string address2 = address.ToString();
                                if (Common_thread_safe.IsValidEmailAddress(address2.Trim()) == true)
                                {
                                    mailmsg.Bcc.Add(address2);
                                }
                            }
                        }

                        // Only addresses that pass validation are added to To, so the recipient
                        // list matches the one printed in the contacts log page.
                        if (Common_thread_safe.IsValidEmailAddress(email1) == true)
                        {
                            mailmsg.To.Add(email1);
                        }
                        if (Common_thread_safe.IsValidEmailAddress(email2) == true)
                        {
                            mailmsg.To.Add(email2);
                        }
                        if (Common_thread_safe.IsValidEmailAddress(email3) == true)
                        {
                            mailmsg.To.Add(email3);
                        }
                        if (Common_thread_safe.IsValidEmailAddress(email4) == true)
                        {
                            mailmsg.To.Add(email4);
                        }
                        if (Common_thread_safe.IsValidEmailAddress(email5) == true)
                        {
                            mailmsg.To.Add(email5);
                        }
                        if (Common_thread_safe.IsValidEmailAddress(email6) == true)
                        {
                            mailmsg.To.Add(email6);
                        }
                        if (Common_thread_safe.IsValidEmailAddress(email7) == true)
                        {
                            mailmsg.To.Add(email7);
                        }
                        if (Common_thread_safe.IsValidEmailAddress(email8) == true)
                        {
                            mailmsg.To.Add(email8);
                        }
                        // On success the row is flagged as sent, which keeps it out of the PDF
                        // cards below. On failure the text returned through msgsent, passed by
                        // ref, becomes the row's Reason for the email log.
                        if (Common.SendEmail(mailmsg, ref msgsent) == true)
                        {
                            ds.Rows[x]["ContactEmailSent"] = 1;
                            emailcount++;
                        }
                        else
                        {
                            reason = msgsent;
                            ds.Rows[x]["Reason"] = reason;
                        }
                    }
                    else
                    {
                        // Rows with no valid contact address keep ContactEmailSent false, so they
                        // still get a printed card below.
                        ds.Rows[x]["Reason"] = "(Invalid Contact email address)";
                    }
                }




                //if students to get emails as well.
                if (cb_email_student.Checked == true)
                {

                    // SelectDistinct is given student-level columns only. These hold the same
                    // values on every contact row of one student, so the student table can have
                    // one row per student even when table 0 has several.
                    students = Common_thread_safe.SelectDistinct(ds, new string[] { "StuRefNum", "StudentName", "StudentEmail1", "StudentEmail2", "StudentEmailSent", "StudentReason" });

                    for (int x = 0; x < students.Rows.Count; x++)
                    {

                        long theID = Convert.ToInt64(students.Rows[x]["StuRefNum"]);
                        string theName = students.Rows[x]["StudentName"].ToString();
                        string email1 = students.Rows[x]["StudentEmail1"].ToString();
                        string email2 = students.Rows[x]["StudentEmail2"].ToString();

                        if (Common_thread_safe.IsValidEmailAddress(email1) || Common_thread_safe.IsValidEmailAddress(email2))
                        {
                            // The card HTML for a student email comes from the first table 0 row
                            // of that student. All of a student's contact rows are built from the
                            // same preview card markers, so the first is used.
                            DataRow[] theDR = ds.Select("StuRefNum=" + theID.ToString());

                            if (theDR.Length > 0)
                            {
                                //The contact wants an email, so email.
                                byte[] htmlbytes = (byte[])theDR[0]["ReportCardHTML"];
                                htmlbytes = System.Text.Encoding.Convert(System.Text.Encoding.GetEncoding("iso-8859-1"), System.Text.Encoding.UTF8, htmlbytes);
                                string myhtml = System.Text.Encoding.UTF8.GetString(htmlbytes);
                                //******ADD Html Signature
                                int user_ID = CurrentUserSettings.GetCurrentUserSettings().UserID;
                                MySqlConnection signature_connection = new MySqlConnection(DataAccess.ConnectionString());
                                string emailSignature = Common_thread_safe.GetEmailSignatureOffice(user_ID, signature_connection);

                                //*******
                                string theMessageAndHTML = htmlbody + "<br/><br/>" + myhtml + "<br/><br/>" + emailSignature;//********combined signature and html






                                MailMessage mailmsg = new MailMessage();
                                mailmsg.From = new MailAddress(sendfrom, Common.GetSenderDisplayName(Convert.ToInt16(bldgno)));
                                mailmsg.ReplyToList.Add(replyto);
                                mailmsg.Subject = strHref;
                                mailmsg.Body = theMessageAndHTML;
                                mailmsg.IsBodyHtml = isHTMLBodyEmailOnly;
                                mailmsg.Priority = MailPriority.Normal;
                                if (FileUpload1.HasFile)
                                {
                                    attachedfilename1 = System.IO.Path.GetFileName(FileUpload1.PostedFile.FileName);
                                    Attachment theAttachment1 = new Attachment(FileUpload1.FileContent, attachedfilename1);
                                    mailmsg.Attachments.Add(theAttachment1);
                                    FileUpload1.FileContent.Position = 0;
                                }
                                if (FileUpload2.HasFile)
                                {
                                    attachedfilename2 = System.IO.Path.GetFileName(FileUpload2.PostedFile.FileName);
                                    Attachment theAttachment2 = new Attachment(FileUpload2.FileContent, attachedfilename2);
                                    mailmsg.Attachments.Add(theAttachment2);
                                    FileUpload2.FileContent.Position = 0;
                                }

                                if (Common_thread_safe.IsValidEmailAddress(email1) == true)
                                {
                                    mailmsg.To.Add(email1);
                                }
                                if (Common_thread_safe.IsValidEmailAddress(email2) == true)
                                {
                                    mailmsg.To.Add(email2);
                                }
                                if (Common.SendEmail(mailmsg, ref msgsent) == true)
                                {
                                    // Success and failure are recorded on the students table. The
                                    // student log page reads from that table, listing only rows
                                    // whose StudentEmailSent is true.
                                    students.Rows[x]["StudentEmailSent"] = 1;
                                    studentemailcount++;
                                }
                                else
                                {
                                    reason = msgsent;
                                    students.Rows[x]["StudentReason"] = reason;
                                }


                            }



                        }


                    }






                } //process student email

            }

            // printheight is reset to the card start position before drawing, because the same
            // starting rule applies whether or not emails were sent.
            printheight = 42f;
            if (rbl_form_height.SelectedValue != "2") { printheight = printheight + 136.8f; }

            // Both fonts are Arial 8. miniFont is the fallback font for course names too wide for
            // the listing font.
            iTextSharp.text.Font theFontListings = GetCurrentFont("Arial", 8, false, false, false);

            iTextSharp.text.Font miniFont = GetCurrentFont("Arial", 8, false, false, false);
            // twelvepoint holds 8, the listing font size, so leading computed from it equals the
            // leading of the normal rows.
            const int twelvepoint = 8;
            // The descent of lowercase letters at size 8 is subtracted from every box position, so
            // text baselines line up the same way on each row.
            float fontDescent = theFontListings.GetCalculatedBaseFont(false).GetDescentPoint("abcdefghijklmnopqrstuvwxyz", 8);

            float printheight_save_save = printheight_save;

            var line = new iTextSharp.text.pdf.draw.LineSeparator();
            // Offset -6 places the separator rule 6 points below the paragraph text it follows in
            // the email log pages.
            line.Offset = -6;

            //Email-specific items

            if (cb_email.Checked == true)
            {
                doc.Open(); //restart document for email log verification
                // Student log page. It gives a title line, the count of student emails, a rule,
                // then a two-column table of student name and addresses for each student whose
                // email was sent.
                if (cb_email_student.Checked == true)
                {
                    iTextSharp.text.Paragraph p_BodyTitle = new iTextSharp.text.Paragraph();
                    p_BodyTitle = new iTextSharp.text.Paragraph(schoolname + "          " + schoolcsz + "          " + schyear + "          " + today + "          Midterm Report Cards (Emailed to students)", theFontListings);
                    p_BodyTitle.Alignment = iTextSharp.text.Element.ALIGN_LEFT;
                    doc.Add(new iTextSharp.text.Paragraph(p_BodyTitle));


                    iTextSharp.text.Paragraph p_Body = new iTextSharp.text.Paragraph();
                    p_Body = new iTextSharp.text.Paragraph("Emailed " + studentemailcount + " midterm report cards to students.", theFontListings);
                    p_Body.Alignment = iTextSharp.text.Element.ALIGN_LEFT;
                    p_Body.Add(line);
                    doc.Add(new iTextSharp.text.Paragraph(p_Body));
                    doc.Add(new iTextSharp.text.Paragraph("\n")); // blank line
                    //write table rows
                    //----------contacts section
                    iTextSharp.text.pdf.PdfPTable table2 = new iTextSharp.text.pdf.PdfPTable(20);
                    table2.HorizontalAlignment = iTextSharp.text.Element.ALIGN_LEFT;
                    iTextSharp.text.pdf.PdfPCell cell000 = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Paragraph("Student Name", theFontListings));
                    cell000.Colspan = 10;
                    cell000.Border = iTextSharp.text.Rectangle.NO_BORDER;
                    cell000.NoWrap = true;
                    table2.AddCell(cell000);

                    iTextSharp.text.pdf.PdfPCell cellx000 = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Paragraph("Student Email Address", theFontListings));
                    cellx000.Colspan = 10;
                    cellx000.Border = iTextSharp.text.Rectangle.NO_BORDER;
                    table2.AddCell(cellx000);




                    // Only students with StudentEmailSent true are listed. Their valid addresses
                    // are joined with semicolons, and the trailing semicolon is removed.
                    for (int x = 0; x < students.Rows.Count; x++)
                    {
                        if (Convert.ToBoolean(students.Rows[x]["StudentEmailSent"]) == true)
                        {
                            string contacts = "";

                            if (Common_thread_safe.IsValidEmailAddress(students.Rows[x]["StudentEmail1"].ToString()) == true)
                            {
                                contacts = contacts + students.Rows[x]["StudentEmail1"].ToString() + ";";
                            }
                            if (Common_thread_safe.IsValidEmailAddress(students.Rows[x]["StudentEmail2"].ToString()) == true)
                            {
                                contacts = contacts + students.Rows[x]["StudentEmail2"].ToString() + ";";
                            }

                            if (contacts != "")
                            {
                                contacts = contacts.Remove(contacts.Length - 1, 1);
                            }

                            iTextSharp.text.pdf.PdfPCell cell00 = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Paragraph(students.Rows[x]["StudentName"].ToString(), theFontListings));
                            cell00.Colspan = 10;
                            cell00.Border = iTextSharp.text.Rectangle.NO_BORDER;
                            table2.AddCell(cell00);

                            iTextSharp.text.pdf.PdfPCell cellx00 = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Paragraph(contacts, theFontListings));
                            cellx00.Colspan = 10;
                            cellx00.Border = iTextSharp.text.Rectangle.NO_BORDER;
                            table2.AddCell(cellx00);


                        }
                    }

                    doc.Add(table2);

                    // A new page keeps the contact log from starting on the same page as the
                    // student log.
                    doc.NewPage();
                } //process students



                // Contact log page. Same layout as the student page, but with three ten-column
                // cells: student name, contact name and email addresses.
                iTextSharp.text.Paragraph p_BodyTitlec = new iTextSharp.text.Paragraph();
                p_BodyTitlec = new iTextSharp.text.Paragraph(schoolname + "          " + schoolcsz + "          " + schyear + "          " + today + "          Midterm Report Cards (Emailed to contacts)", theFontListings);
                p_BodyTitlec.Alignment = iTextSharp.text.Element.ALIGN_LEFT;
                doc.Add(new iTextSharp.text.Paragraph(p_BodyTitlec));


                iTextSharp.text.Paragraph p_Bodyc = new iTextSharp.text.Paragraph();
                p_Bodyc = new iTextSharp.text.Paragraph("Emailed " + emailcount + " midterm report cards to contacts.", theFontListings);
                p_Bodyc.Alignment = iTextSharp.text.Element.ALIGN_LEFT;
                p_Bodyc.Add(line);
                doc.Add(new iTextSharp.text.Paragraph(p_Bodyc));
                doc.Add(new iTextSharp.text.Paragraph("\n")); // blank line
                //write table rows
                //----------contacts section
                iTextSharp.text.pdf.PdfPTable table22 = new iTextSharp.text.pdf.PdfPTable(30);
                table22.HorizontalAlignment = iTextSharp.text.Element.ALIGN_LEFT;
                iTextSharp.text.pdf.PdfPCell cell0000 = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Paragraph("Student Name", theFontListings));
                cell0000.Colspan = 10;
                cell0000.Border = iTextSharp.text.Rectangle.NO_BORDER;
                cell0000.NoWrap = true;
                table22.AddCell(cell0000);

                iTextSharp.text.pdf.PdfPCell cellx0001 = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Paragraph("Contact Name", theFontListings));
                cellx0001.Colspan = 10;
                cellx0001.Border = iTextSharp.text.Rectangle.NO_BORDER;
                cellx0001.NoWrap = true;
                table22.AddCell(cellx0001);

                iTextSharp.text.pdf.PdfPCell cellx0002 = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Paragraph("Email Address", theFontListings));
                cellx0002.Colspan = 10;
                cellx0002.Border = iTextSharp.text.Rectangle.NO_BORDER;
                table22.AddCell(cellx0002);

                // Only rows with ContactEmailSent true are listed, so contacts whose send failed
                // appear only in the stored email log with their reason.
                for (int x = 0; x < ds.Rows.Count; x++)
                {
                    if (Convert.ToBoolean(ds.Rows[x]["ContactEmailSent"]) == true)
                    {
                        string contacts = "";

                        if (Common_thread_safe.IsValidEmailAddress(ds.Rows[x]["ContactEmail1"].ToString()) == true)
                        {
                            contacts = contacts + ds.Rows[x]["ContactEmail1"].ToString() + ";";
                        }
                        if (Common_thread_safe.IsValidEmailAddress(ds.Rows[x]["ContactEmail2"].ToString()) == true)
                        {
                            contacts = contacts + ds.Rows[x]["ContactEmail2"].ToString() + ";";
                        }
                        if (Common_thread_safe.IsValidEmailAddress(ds.Rows[x]["ContactEmail3"].ToString()) == true)
                        {
                            contacts = contacts + ds.Rows[x]["ContactEmail3"].ToString() + ";";
                        }
                        if (Common_thread_safe.IsValidEmailAddress(ds.Rows[x]["ContactEmail4"].ToString()) == true)
                        {
                            contacts = contacts + ds.Rows[x]["ContactEmail4"].ToString() + ";";
                        }
                        if (Common_thread_safe.IsValidEmailAddress(ds.Rows[x]["ContactEmail5"].ToString()) == true)
                        {
                            contacts = contacts + ds.Rows[x]["ContactEmail5"].ToString() + ";";
                        }
                        if (Common_thread_safe.IsValidEmailAddress(ds.Rows[x]["ContactEmail6"].ToString()) == true)
                        {
                            contacts = contacts + ds.Rows[x]["ContactEmail6"].ToString() + ";";
                        }
                        if (Common_thread_safe.IsValidEmailAddress(ds.Rows[x]["ContactEmail7"].ToString()) == true)
                        {
                            contacts = contacts + ds.Rows[x]["ContactEmail7"].ToString() + ";";
                        }
                        if (Common_thread_safe.IsValidEmailAddress(ds.Rows[x]["ContactEmail8"].ToString()) == true)
                        {
                            contacts = contacts + ds.Rows[x]["ContactEmail8"].ToString() + ";";
                        }
                        if (contacts != "")
                        {
                            contacts = contacts.Remove(contacts.Length - 1, 1);
                        }


                        string stu2 = ds.Rows[x]["StudentName"].ToString();
                        string lname2 = ds.Rows[x]["ContactName"].ToString();
                        iTextSharp.text.pdf.PdfPCell cell20 = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Paragraph(stu2, theFontListings));
                        cell20.Colspan = 10;
                        cell20.Border = iTextSharp.text.Rectangle.NO_BORDER;
                        table22.AddCell(cell20);

                        iTextSharp.text.pdf.PdfPCell cell22 = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Paragraph(lname2, theFontListings));
                        cell22.Colspan = 10;
                        cell22.Border = iTextSharp.text.Rectangle.NO_BORDER;
                        table22.AddCell(cell22);


                        iTextSharp.text.pdf.PdfPCell cellx002 = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Paragraph(contacts, theFontListings));
                        cellx002.Colspan = 10;
                        cellx002.Border = iTextSharp.text.Rectangle.NO_BORDER;
                        table22.AddCell(cellx002);


                    }
                }

                doc.Add(table22);

                // The card pages that follow start on a fresh page after the log pages.
                doc.NewPage();


            }


            // Draws one card per table 0 row whose contact email was not sent. Each text box spans
            // the 11 points (font size + 3) below printheight, shifted by the font descent, and
            // every row step adds 10.4 to printheight. For example, with printheight 178.8 the box
            // runs from 792 - 189.8 = 602.2 to 792 - 178.8 = 613.2 points.
            for (int i = 0; i < ds.Rows.Count; i++)
            {

                //do not include the students where the contact email was sent
                if (Convert.ToBoolean(ds.Rows[i]["ContactEmailSent"]) == false)
                {
                    // fields holds the student's StuRefNum as text. It is the filter value for
                    // each Select on the three course tables below.
                    string fields = ds.Rows[i]["StuRefNum"].ToString();

                    //dimensions for pdf file
                    theFontListings = GetCurrentFont("Arial", fntsz, false, false, false);
                    fontDescent = theFontListings.GetCalculatedBaseFont(false).GetDescentPoint("abcdefghijklmnopqrstuvwxyz", fntsz);
                    description_font_ty = mypage.GetTop((printheight + (fntsz + 3))) - fontDescent;
                    description_font_by = mypage.GetTop(printheight) - fontDescent;

                    schname = Lic_Specs.CurrentBuildingSpecs().lic_Name;
                    // Header line: school name at x 20 to 210, school year at 215 to 255, today's
                    // date at 260 to 335, and the centred title at 400 to 550.
                    AddToCanvas(canvas, schname, theFontListings, 20, description_font_ty, 210, description_font_by, leading * Convert.ToSingle(fntsz), "Default");

                    string schyearx = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]).ToString() + "-" + (Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]) + 1).ToString();
                    AddToCanvas(canvas, schyearx, theFontListings, 215, description_font_ty, 255, description_font_by, leading * Convert.ToSingle(6 + 3), "Default");

                    schname = DateTime.Today.ToString("MMMM") + " " + DateTime.Today.ToString("dd") + ", " + DateTime.Today.Year.ToString();
                    AddToCanvas(canvas, schname, theFontListings, 260, description_font_ty, 335, description_font_by, leading * Convert.ToSingle(6 + 3), "Default");
                    schname = "Midterm Report for " + prefix + " " + suffix;
                    AddToCanvas(canvas, schname, theFontListings, 400, description_font_ty, 550, description_font_by, leading * Convert.ToSingle(fntsz), "Center");


                    // Second line: the student's name at x 20 to 200 and the ID right-aligned at
                    // 205 to 240.
                    printheight = printheight + printname_row;
                    description_font_ty = mypage.GetTop((printheight + (fntsz + 3))) - fontDescent;
                    description_font_by = mypage.GetTop(printheight) - fontDescent;
                    string name = ds.Rows[i]["StudentName"].ToString();

                    AddToCanvas(canvas, name, theFontListings, 20, description_font_ty, 200, description_font_by, leading * Convert.ToSingle(fntsz), "Default");


                    string id = ds.Rows[i]["StudentID"].ToString();
                    AddToCanvas(canvas, id, theFontListings, 205, description_font_ty, 240, description_font_by, leading * Convert.ToSingle(fntsz), "Right");


                    printheight = printheight + printname_row;
                    description_font_ty = mypage.GetTop((printheight + (fntsz + 3))) - fontDescent;
                    description_font_by = mypage.GetTop(printheight) - fontDescent;
                    string grade = "Grade " + ds.Rows[i]["StudentGrade"].ToString();
                    AddToCanvas(canvas, grade, theFontListings, 20, description_font_ty, 110, description_font_by, leading * Convert.ToSingle(fntsz), "Left");

                    // An empty row step leaves a blank line between the grade and the advisor
                    // lines.
                    printheight = printheight + printname_row;
                    description_font_ty = mypage.GetTop((printheight + (fntsz + 3))) - fontDescent;
                    description_font_by = mypage.GetTop(printheight) - fontDescent;


                    printheight = printheight + printname_row;
                    description_font_ty = mypage.GetTop((printheight + (fntsz + 3))) - fontDescent;
                    description_font_by = mypage.GetTop(printheight) - fontDescent;
                    // The advisor line is drawn at x 440, on the line after the blank line.
                    string advname = "Adv - " + ds.Rows[i]["AdvisorName"].ToString();
                    AddToCanvas(canvas, advname, theFontListings, 440, description_font_ty, 600, description_font_by, leading * Convert.ToSingle(fntsz), "Left");

                    printheight = printheight + printname_row;
                    description_font_ty = mypage.GetTop((printheight + (fntsz + 3))) - fontDescent;
                    description_font_by = mypage.GetTop(printheight) - fontDescent;

                    DataRow[] foundRows;
                    // Select returns this student's rows from the first course table, in the order
                    // the course query and the interleaving produced.
                    foundRows = ds_results.Tables[1].Select("StuRefNum=" + fields);

                    if (foundRows.Length > 0)
                    {
                        description_font_ty = mypage.GetTop((printheight + (fntsz + 3))) - fontDescent;
                        description_font_by = mypage.GetTop(printheight) - fontDescent;
                        // Column headings for the first layout. Each label's x range is the same
                        // as the grade value drawn under it for every course row, so the two stay
                        // aligned.
                        string q0 = "Q1";
                        AddToCanvas(canvas, q0, theFontListings, 200, description_font_ty, 220, description_font_by, leading * Convert.ToSingle(fntsz), "Left");

                        string q1 = "Q2";
                        AddToCanvas(canvas, q1, theFontListings, 220, description_font_ty, 240, description_font_by, leading * Convert.ToSingle(fntsz), "Left");

                        string q2 = "S1";
                        AddToCanvas(canvas, q2, theFontListings, 260, description_font_ty, 280, description_font_by, leading * Convert.ToSingle(fntsz), "Left");

                        string q3 = "Q3";
                        AddToCanvas(canvas, q3, theFontListings, 300, description_font_ty, 320, description_font_by, leading * Convert.ToSingle(fntsz), "Left");

                        string q4 = "Q4";
                        AddToCanvas(canvas, q4, theFontListings, 320, description_font_ty, 340, description_font_by, leading * Convert.ToSingle(fntsz), "Left");

                        string q5 = "S2";
                        AddToCanvas(canvas, q5, theFontListings, 360, description_font_ty, 380, description_font_by, leading * Convert.ToSingle(fntsz), "Left");

                        string q6 = "Yr";
                        AddToCanvas(canvas, q6, theFontListings, 420, description_font_ty, 440, description_font_by, leading * Convert.ToSingle(fntsz), "Left");

                        string q7 = "Smr";
                        AddToCanvas(canvas, q7, theFontListings, 440, description_font_ty, 460, description_font_by, leading * Convert.ToSingle(fntsz), "Left");



                        // A zero-height rectangle across the page, inset 10 points on each side,
                        // draws the rule under the column headings.
                        canvas.Rectangle(10, description_font_ty - 1, mypage.Width - 20, 0);
                        canvas.FillStroke();

                        // Each course row moves down one line before drawing. printheight grows
                        // even when the row is not drawn, so later sections still start below it.
                        foreach (DataRow foundr in foundRows)
                        {
                            printheight = printheight + printname_row;
                            description_font_ty = mypage.GetTop((printheight + (fntsz + 3))) - fontDescent;
                            description_font_by = mypage.GetTop(printheight) - fontDescent;
                            //course name
                            if (!(rbl_form_height.SelectedValue == "2") || !(printheight > realheight_minusthreshold))
                            {
                                string descrip = foundr["CourseName"].ToString();
                                float margin = 3;
                                // The course name fits when its width in the listing font plus a
                                // 3-point margin is at most 85 points, the width of the x 20 to
                                // 105 box. miniFont is also Arial 8, so the second check measures
                                // the same width. Names that fail both are drawn in a box starting
                                // 12 points lower, and printheight moves down one extra line.
                                if (theFontListings.GetCalculatedBaseFont(false).GetWidthPoint(descrip, theFontListings.Size) + margin <= 85)
                                {
                                    AddToCanvas(canvas, descrip, theFontListings, 20, description_font_ty, 105, description_font_by, leading * Convert.ToSingle(fntsz), "Left");
                                }
                                else
                                {
                                    if (miniFont.GetCalculatedBaseFont(false).GetWidthPoint(descrip, miniFont.Size) + margin <= 85)
                                    {
                                        AddToCanvas(canvas, descrip, miniFont, 20, description_font_ty, 105, description_font_by, leading * Convert.ToSingle(twelvepoint), "Left");
                                    }
                                    else
                                    {
                                        float newsy = description_font_ty - (12);
                                        AddToCanvas(canvas, descrip, miniFont, 20, newsy, 105, description_font_by, leading * Convert.ToSingle(twelvepoint), "Left");
                                        printheight = printheight + printname_row;
                                    }
                                }

                                //teacher
                                string descrip2 = foundr["Teacher"].ToString();
                                // The teacher name sits in the x 110 to 195 box, between the
                                // course name and the first grade column.
                                AddToCanvas(canvas, descrip2, theFontListings, 110, description_font_ty, 195, description_font_by, leading * Convert.ToSingle(fntsz), "Left");

                                //q1
                                string descrip3 = foundr["Qtr1GradeMidName"].ToString();
                                // The grade columns read the GradeMidName values, which were
                                // filled from the grade value table and then blanked by
                                // SuppressGradeVisibility for the selected term.
                                AddToCanvas(canvas, descrip3, theFontListings, 200, description_font_ty, 220, description_font_by, leading * Convert.ToSingle(fntsz), "Left");

                                //q2
                                string descrip4 = foundr["Qtr2GradeMidName"].ToString();
                                AddToCanvas(canvas, descrip4, theFontListings, 220, description_font_ty, 240, description_font_by, leading * Convert.ToSingle(fntsz), "Left");

                                //sem1
                                string descrip5 = foundr["Sem1GradeMidName"].ToString();
                                AddToCanvas(canvas, descrip5, theFontListings, 260, description_font_ty, 280, description_font_by, leading * Convert.ToSingle(fntsz), "Left");

                                //q3
                                string descrip6 = foundr["Qtr3GradeMidName"].ToString();
                                AddToCanvas(canvas, descrip6, theFontListings, 300, description_font_ty, 320, description_font_by, leading * Convert.ToSingle(fntsz), "Left");

                                //q4
                                string descrip7 = foundr["Qtr4GradeMidName"].ToString();
                                AddToCanvas(canvas, descrip7, theFontListings, 320, description_font_ty, 340, description_font_by, leading * Convert.ToSingle(fntsz), "Left");

                                //sem2
                                string descrip8 = foundr["Sem2GradeMidName"].ToString();
                                AddToCanvas(canvas, descrip8, theFontListings, 360, description_font_ty, 380, description_font_by, leading * Convert.ToSingle(fntsz), "Left");

                                //yr
                                string descrip9 = foundr["YearGradeMidName"].ToString();
                                AddToCanvas(canvas, descrip9, theFontListings, 420, description_font_ty, 440, description_font_by, leading * Convert.ToSingle(fntsz), "Left");

                                //smr
                                string descrip10 = foundr["SummerGradeMidName"].ToString();
                                AddToCanvas(canvas, descrip10, theFontListings, 440, description_font_ty, 460, description_font_by, leading * Convert.ToSingle(fntsz), "Left");


                                // The comment runs from x 470 to 10 points short of the page edge.
                                // Text that does not fit the box is not drawn.
                                string descrip11 = foundr["TheComment"].ToString();
                                AddToCanvas(canvas, descrip11, theFontListings, 470, description_font_ty, mypage.Width - 10, description_font_by, leading * Convert.ToSingle(fntsz), "Left");

                                // Page break. When printheight passes 50 points above the bottom
                                // limit (731 on a full page), a new page starts at 0 with a
                                // "continued" note, and the column headings are repeated 33 points
                                // down so the following rows line up under them.
                                if (printheight > (realheight_minusthreshold - 50))	//60 = 2 lines of print – 28 = 1 line of print.
                                {
                                    doc.NewPage();
                                    printheight = 0;
                                    description_font_ty = mypage.GetTop((printheight + (fntsz + 3))) - fontDescent;
                                    description_font_by = mypage.GetTop(printheight) - fontDescent;
                                    string descrip1a = "continued from previous page";
                                    AddToCanvas(canvas, descrip1a, theFontListings, 220, description_font_ty, 420, description_font_by, leading * Convert.ToSingle(fntsz), "Center");

                                    printheight = printheight + 33f;
                                    description_font_ty = mypage.GetTop((printheight + (fntsz + 3))) - fontDescent;
                                    description_font_by = mypage.GetTop(printheight) - fontDescent;
                                    //q1
                                    string q00 = "Q1";
                                    AddToCanvas(canvas, q00, theFontListings, 200, description_font_ty, 220, description_font_by, leading * Convert.ToSingle(fntsz), "Left");

                                    //q2
                                    string q11 = "Q2";
                                    AddToCanvas(canvas, q11, theFontListings, 220, description_font_ty, 240, description_font_by, leading * Convert.ToSingle(fntsz), "Left");

                                    //sem1
                                    string q22 = "S1";
                                    AddToCanvas(canvas, q22, theFontListings, 260, description_font_ty, 280, description_font_by, leading * Convert.ToSingle(fntsz), "Left");

                                    //q3
                                    string q33 = "Q3";
                                    AddToCanvas(canvas, q33, theFontListings, 300, description_font_ty, 320, description_font_by, leading * Convert.ToSingle(fntsz), "Left");

                                    //q4
                                    string q44 = "Q4";
                                    AddToCanvas(canvas, q44, theFontListings, 320, description_font_ty, 340, description_font_by, leading * Convert.ToSingle(fntsz), "Left");

                                    //sem2
                                    string q55 = "S2";
                                    AddToCanvas(canvas, q55, theFontListings, 360, description_font_ty, 380, description_font_by, leading * Convert.ToSingle(fntsz), "Left");

                                    //yr
                                    string q66 = "Yr";
                                    AddToCanvas(canvas, q66, theFontListings, 420, description_font_ty, 440, description_font_by, leading * Convert.ToSingle(fntsz), "Left");

                                    //smr
                                    string q77 = "Smr";
                                    AddToCanvas(canvas, q77, theFontListings, 440, description_font_ty, 460, description_font_by, leading * Convert.ToSingle(fntsz), "Left");


                                    canvas.Rectangle(10, description_font_ty - 1, mypage.Width - 20, 0);
                                    canvas.FillStroke();
                                }
                            }
                        } //end course information

                    }	//if (foundRows.Length > 0)


                    // The gap line between the first course section and the second is added
                    // whether or not the first had any rows.
                    printheight = printheight + printname_row;
                    description_font_ty = mypage.GetTop((printheight + (fntsz + 3))) - fontDescent;
                    description_font_by = mypage.GetTop(printheight) - fontDescent;


                    // The second layout is drawn only while a half-page card still has room, and
                    // always on other heights.
                    if (!(rbl_form_height.SelectedValue == "2") || !(printheight > realheight_minusthreshold))
                    {

                        DataRow[] foundRowsHEX;
                        foundRowsHEX = ds_results.Tables[2].Select("StuRefNum=" + fields);

                        if (foundRowsHEX.Length > 0)
                        {
                            // Headings for the second table: H1 H2 T1 H3 H4 T2 H5 H6 T3, then Yr
                            // at 440 and Smr at 460. Each label's x range is reused for the
                            // matching grade column below.
                            string h0 = "H1";
                            AddToCanvas(canvas, h0, theFontListings, 200, description_font_ty, 220, description_font_by, leading * Convert.ToSingle(fntsz), "Left");

                            string h1 = "H2";
                            AddToCanvas(canvas, h1, theFontListings, 220, description_font_ty, 240, description_font_by, leading * Convert.ToSingle(fntsz), "Left");

                            string h2 = "T1";
                            AddToCanvas(canvas, h2, theFontListings, 260, description_font_ty, 280, description_font_by, leading * Convert.ToSingle(fntsz), "Left");

                            string h3 = "H3";
                            AddToCanvas(canvas, h3, theFontListings, 280, description_font_ty, 300, description_font_by, leading * Convert.ToSingle(fntsz), "Left");

                            string h4 = "H4";
                            AddToCanvas(canvas, h4, theFontListings, 300, description_font_ty, 320, description_font_by, leading * Convert.ToSingle(fntsz), "Left");

                            string h5 = "T2";
                            AddToCanvas(canvas, h5, theFontListings, 340, description_font_ty, 360, description_font_by, leading * Convert.ToSingle(fntsz), "Left");

                            string h6 = "H5";
                            AddToCanvas(canvas, h6, theFontListings, 360, description_font_ty, 380, description_font_by, leading * Convert.ToSingle(fntsz), "Left");

                            string h7 = "H6";
                            AddToCanvas(canvas, h7, theFontListings, 380, description_font_ty, 400, description_font_by, leading * Convert.ToSingle(fntsz), "Left");

                            string h8 = "T3";
                            AddToCanvas(canvas, h8, theFontListings, 420, description_font_ty, 440, description_font_by, leading * Convert.ToSingle(fntsz), "Left");

                            //yr
                            string h9 = "Yr";
                            AddToCanvas(canvas, h9, theFontListings, 440, description_font_ty, 460, description_font_by, leading * Convert.ToSingle(fntsz), "Left");

                            //smr
                            string h10 = "Smr";
                            AddToCanvas(canvas, h10, theFontListings, 460, description_font_ty, 480, description_font_by, leading * Convert.ToSingle(fntsz), "Left");


                            canvas.Rectangle(10, description_font_ty - 1, mypage.Width - 20, 0);
                            canvas.FillStroke();

                            foreach (DataRow foundr in foundRowsHEX)
                            {


                                // Same row stepping, width test and page break as the first
                                // section, but the values come from the Hex, Tri, Year and Summer
                                // name columns.
                                printheight = printheight + printname_row;
                                description_font_ty = mypage.GetTop((printheight + (fntsz + 3))) - fontDescent;
                                description_font_by = mypage.GetTop(printheight) - fontDescent;

                                if (!(rbl_form_height.SelectedValue == "2") || !(printheight > realheight_minusthreshold))
                                {
                                    //course name
                                    string descrip = foundr["CourseName"].ToString();
                                    float margin = 3;
                                    if (theFontListings.GetCalculatedBaseFont(false).GetWidthPoint(descrip, theFontListings.Size) + margin <= 85)
                                    {
                                        AddToCanvas(canvas, descrip, theFontListings, 20, description_font_ty, 105, description_font_by, leading * Convert.ToSingle(fntsz), "Left");
                                    }
                                    else
                                    {
                                        if (miniFont.GetCalculatedBaseFont(false).GetWidthPoint(descrip, miniFont.Size) + margin <= 85)
                                        {
                                            AddToCanvas(canvas, descrip, miniFont, 20, description_font_ty, 105, description_font_by, leading * Convert.ToSingle(twelvepoint), "Left");
                                        }
                                        else
                                        {
                                            float newsy = description_font_ty - (12);
                                            AddToCanvas(canvas, descrip, miniFont, 20, newsy, 105, description_font_by, leading * Convert.ToSingle(twelvepoint), "Left");
                                            printheight = printheight + printname_row;
                                        }
                                    }

                                    //teacher
                                    string descrip2 = foundr["Teacher"].ToString();
                                    AddToCanvas(canvas, descrip2, theFontListings, 110, description_font_ty, 195, description_font_by, leading * Convert.ToSingle(fntsz), "Left");

                                    string descrip3 = foundr["Hex1GradeMidName"].ToString();
                                    AddToCanvas(canvas, descrip3, theFontListings, 200, description_font_ty, 220, description_font_by, leading * Convert.ToSingle(fntsz), "Left");

                                    string descrip4 = foundr["Hex2GradeMidName"].ToString();
                                    AddToCanvas(canvas, descrip4, theFontListings, 220, description_font_ty, 240, description_font_by, leading * Convert.ToSingle(fntsz), "Left");

                                    string descrip5 = foundr["Tri1GradeMidName"].ToString();
                                    AddToCanvas(canvas, descrip5, theFontListings, 260, description_font_ty, 280, description_font_by, leading * Convert.ToSingle(fntsz), "Left");

                                    string descrip6 = foundr["Hex3GradeMidName"].ToString();
                                    AddToCanvas(canvas, descrip6, theFontListings, 280, description_font_ty, 300, description_font_by, leading * Convert.ToSingle(fntsz), "Left");

                                    string descrip7 = foundr["Hex4GradeMidName"].ToString();
                                    AddToCanvas(canvas, descrip7, theFontListings, 300, description_font_ty, 320, description_font_by, leading * Convert.ToSingle(fntsz), "Left");

                                    string descrip8 = foundr["Tri2GradeMidName"].ToString();
                                    AddToCanvas(canvas, descrip8, theFontListings, 340, description_font_ty, 360, description_font_by, leading * Convert.ToSingle(fntsz), "Left");

                                    string descrip85 = foundr["Hex5GradeMidName"].ToString();
                                    AddToCanvas(canvas, descrip85, theFontListings, 360, description_font_ty, 380, description_font_by, leading * Convert.ToSingle(fntsz), "Left");

                                    string descrip9 = foundr["Hex6GradeMidName"].ToString();
                                    AddToCanvas(canvas, descrip9, theFontListings, 380, description_font_ty, 400, description_font_by, leading * Convert.ToSingle(fntsz), "Left");

                                    string descrip10 = foundr["Tri3GradeMidName"].ToString();
                                    AddToCanvas(canvas, descrip10, theFontListings, 420, description_font_ty, 440, description_font_by, leading * Convert.ToSingle(fntsz), "Left");

                                    //yr
                                    string descrip11 = foundr["YearGradeMidName"].ToString();
                                    AddToCanvas(canvas, descrip11, theFontListings, 440, description_font_ty, 460, description_font_by, leading * Convert.ToSingle(fntsz), "Left");

                                    //smr
                                    string descrip12 = foundr["SummerGradeMidName"].ToString();
                                    AddToCanvas(canvas, descrip12, theFontListings, 460, description_font_ty, 480, description_font_by, leading * Convert.ToSingle(fntsz), "Left");

                                    // The comment starts at x 480 in this layout because the Smr
                                    // column ends at 480 here.
                                    string descrip13 = foundr["TheComment"].ToString();
                                    AddToCanvas(canvas, descrip13, theFontListings, 480, description_font_ty, mypage.Width - 10, description_font_by, leading * Convert.ToSingle(fntsz), "Left");


                                    // Same page-break rule as the first section: the "continued"
                                    // note, then the second layout's headings repeated at 33
                                    // points.
                                    if (printheight > (realheight_minusthreshold - 50))	//60 = 2 lines of print – 28 = 1 line of print.
                                    {
                                        doc.NewPage();
                                        printheight = 0;
                                        description_font_ty = mypage.GetTop((printheight + (fntsz + 3))) - fontDescent;
                                        description_font_by = mypage.GetTop(printheight) - fontDescent;
                                        string descrip1a = "continued from previous page";
                                        AddToCanvas(canvas, descrip1a, theFontListings, 220, description_font_ty, 420, description_font_by, leading * Convert.ToSingle(fntsz), "Center");

                                        printheight = printheight + 33f;
                                        description_font_ty = mypage.GetTop((printheight + (fntsz + 3))) - fontDescent;
                                        description_font_by = mypage.GetTop(printheight) - fontDescent;
                                        string h00 = "H1";
                                        AddToCanvas(canvas, h00, theFontListings, 200, description_font_ty, 220, description_font_by, leading * Convert.ToSingle(fntsz), "Left");

                                        string h11 = "H2";
                                        AddToCanvas(canvas, h11, theFontListings, 220, description_font_ty, 240, description_font_by, leading * Convert.ToSingle(fntsz), "Left");

                                        string h22 = "T1";
                                        AddToCanvas(canvas, h22, theFontListings, 260, description_font_ty, 280, description_font_by, leading * Convert.ToSingle(fntsz), "Left");

                                        string h33 = "H3";
                                        AddToCanvas(canvas, h33, theFontListings, 280, description_font_ty, 300, description_font_by, leading * Convert.ToSingle(fntsz), "Left");

                                        string h44 = "H4";
                                        AddToCanvas(canvas, h44, theFontListings, 300, description_font_ty, 320, description_font_by, leading * Convert.ToSingle(fntsz), "Left");

                                        string h55 = "T2";
                                        AddToCanvas(canvas, h55, theFontListings, 340, description_font_ty, 360, description_font_by, leading * Convert.ToSingle(fntsz), "Left");

                                        string h66 = "H5";
                                        AddToCanvas(canvas, h66, theFontListings, 360, description_font_ty, 380, description_font_by, leading * Convert.ToSingle(fntsz), "Left");

                                        string h77 = "H6";
                                        AddToCanvas(canvas, h77, theFontListings, 380, description_font_ty, 400, description_font_by, leading * Convert.ToSingle(fntsz), "Left");



                                        string h88 = "T3";
                                        AddToCanvas(canvas, h88, theFontListings, 420, description_font_ty, 440, description_font_by, leading * Convert.ToSingle(fntsz), "Left");



                                        string h99 = "Yr";
                                        AddToCanvas(canvas, h99, theFontListings, 440, description_font_ty, 460, description_font_by, leading * Convert.ToSingle(fntsz), "Left");



                                        string h100 = "Smr";
                                        AddToCanvas(canvas, h100, theFontListings, 460, description_font_ty, 480, description_font_by, leading * Convert.ToSingle(fntsz), "Left");

                                        canvas.Rectangle(10, description_font_ty - 1, mypage.Width - 20, 0);
                                        canvas.FillStroke();

                                    }
                                }
                            } //end course information
                        }		//end hex courses
                    }



                    // Another gap line separates the second section from the third.
                    printheight = printheight + printname_row;
                    description_font_ty = mypage.GetTop((printheight + (fntsz + 3))) - fontDescent;
                    description_font_by = mypage.GetTop(printheight) - fontDescent;

                    if (!(rbl_form_height.SelectedValue == "2") || !(printheight > realheight_minusthreshold))
                    {

                        DataRow[] foundRowsHEX2;
                        // The third table holds the semester sections flagged IsSubTerm3Gr. They
                        // are printed with three hex columns for each semester.
                        foundRowsHEX2 = ds_results.Tables[3].Select("StuRefNum=" + fields);

                        if (foundRowsHEX2.Length > 0)
                        {
                            // Headings for the third table: H1 H2 H3 S1 H4 H5 H6 S2, then Yr at
                            // 420 and Smr at 440.
                            string h0 = "H1";
                            AddToCanvas(canvas, h0, theFontListings, 200, description_font_ty, 220, description_font_by, leading * Convert.ToSingle(fntsz), "Left");

                            string h1 = "H2";
                            AddToCanvas(canvas, h1, theFontListings, 220, description_font_ty, 240, description_font_by, leading * Convert.ToSingle(fntsz), "Left");

                            string h2 = "H3";
                            AddToCanvas(canvas, h2, theFontListings, 240, description_font_ty, 260, description_font_by, leading * Convert.ToSingle(fntsz), "Left");

                            string h3 = "S1";
                            AddToCanvas(canvas, h3, theFontListings, 280, description_font_ty, 300, description_font_by, leading * Convert.ToSingle(fntsz), "Left");

                            string h4 = "H4";
                            AddToCanvas(canvas, h4, theFontListings, 300, description_font_ty, 320, description_font_by, leading * Convert.ToSingle(fntsz), "Left");

                            string h5 = "H5";
                            AddToCanvas(canvas, h5, theFontListings, 320, description_font_ty, 340, description_font_by, leading * Convert.ToSingle(fntsz), "Left");

                            string h6 = "H6";
                            AddToCanvas(canvas, h6, theFontListings, 340, description_font_ty, 360, description_font_by, leading * Convert.ToSingle(fntsz), "Left");

                            string h7 = "S2";
                            AddToCanvas(canvas, h7, theFontListings, 380, description_font_ty, 400, description_font_by, leading * Convert.ToSingle(fntsz), "Left");



                            string h8 = "Yr";
                            AddToCanvas(canvas, h8, theFontListings, 420, description_font_ty, 440, description_font_by, leading * Convert.ToSingle(fntsz), "Left");



                            string h9 = "Smr";
                            AddToCanvas(canvas, h9, theFontListings, 440, description_font_ty, 460, description_font_by, leading * Convert.ToSingle(fntsz), "Left");




                            canvas.Rectangle(10, description_font_ty - 1, mypage.Width - 20, 0);
                            canvas.FillStroke();



                            foreach (DataRow foundr in foundRowsHEX2)
                            {
                                // Row stepping and half-page cut-off match the other two sections.
                                printheight = printheight + printname_row;
                                description_font_ty = mypage.GetTop((printheight + (fntsz + 3))) - fontDescent;
                                description_font_by = mypage.GetTop(printheight) - fontDescent;

                                if (!(rbl_form_height.SelectedValue == "2") || !(printheight > realheight_minusthreshold))
                                {
                                    //course name
                                    string descrip = foundr["CourseName"].ToString();
                                    float margin = 3;
                                    if (theFontListings.GetCalculatedBaseFont(false).GetWidthPoint(descrip, theFontListings.Size) + margin <= 85)
                                    {
                                        AddToCanvas(canvas, descrip, theFontListings, 20, description_font_ty, 105, description_font_by, leading * Convert.ToSingle(fntsz), "Left");
                                    }
                                    else
                                    {
                                        if (miniFont.GetCalculatedBaseFont(false).GetWidthPoint(descrip, miniFont.Size) + margin <= 85)
                                        {
                                            AddToCanvas(canvas, descrip, miniFont, 20, description_font_ty, 105, description_font_by, leading * Convert.ToSingle(twelvepoint), "Left");
                                        }
                                        else
                                        {
                                            float newsy = description_font_ty - (12);
                                            AddToCanvas(canvas, descrip, miniFont, 20, newsy, 105, description_font_by, leading * Convert.ToSingle(twelvepoint), "Left");
                                            printheight = printheight + printname_row;
                                        }
                                    }

                                    //teacher
                                    string descrip2 = foundr["Teacher"].ToString();
                                    AddToCanvas(canvas, descrip2, theFontListings, 110, description_font_ty, 195, description_font_by, leading * Convert.ToSingle(fntsz), "Left");

                                    string descrip3 = foundr["Hex1GradeMidName"].ToString();
                                    AddToCanvas(canvas, descrip3, theFontListings, 200, description_font_ty, 220, description_font_by, leading * Convert.ToSingle(fntsz), "Left");

                                    string descrip4 = foundr["Hex2GradeMidName"].ToString();
                                    AddToCanvas(canvas, descrip4, theFontListings, 220, description_font_ty, 240, description_font_by, leading * Convert.ToSingle(fntsz), "Left");

                                    // Hex3 takes the x 240 to 260 slot, the place the second
                                    // layout uses for the gap before T1. The x ranges here must
                                    // stay in step with the headings drawn for this table.
                                    string descrip5 = foundr["Hex3GradeMidName"].ToString();
                                    AddToCanvas(canvas, descrip5, theFontListings, 240, description_font_ty, 260, description_font_by, leading * Convert.ToSingle(fntsz), "Left");

                                    string descrip6 = foundr["Sem1GradeMidName"].ToString();
                                    AddToCanvas(canvas, descrip6, theFontListings, 280, description_font_ty, 300, description_font_by, leading * Convert.ToSingle(fntsz), "Left");

                                    string descrip7 = foundr["Hex4GradeMidName"].ToString();
                                    AddToCanvas(canvas, descrip7, theFontListings, 300, description_font_ty, 320, description_font_by, leading * Convert.ToSingle(fntsz), "Left");

                                    string descrip8 = foundr["Hex5GradeMidName"].ToString();
                                    AddToCanvas(canvas, descrip8, theFontListings, 320, description_font_ty, 340, description_font_by, leading * Convert.ToSingle(fntsz), "Left");

                                    string descrip85 = foundr["Hex6GradeMidName"].ToString();
                                    AddToCanvas(canvas, descrip85, theFontListings, 340, description_font_ty, 360, description_font_by, leading * Convert.ToSingle(fntsz), "Left");

                                    string descrip9 = foundr["Sem2GradeMidName"].ToString();
                                    AddToCanvas(canvas, descrip9, theFontListings, 380, description_font_ty, 400, description_font_by, leading * Convert.ToSingle(fntsz), "Left");

                                    //yr
                                    string descrip10 = foundr["YearGradeMidName"].ToString();
                                    AddToCanvas(canvas, descrip10, theFontListings, 420, description_font_ty, 440, description_font_by, leading * Convert.ToSingle(fntsz), "Left");

                                    //smr
                                    string descrip11 = foundr["SummerGradeMidName"].ToString();
                                    AddToCanvas(canvas, descrip11, theFontListings, 440, description_font_ty, 460, description_font_by, leading * Convert.ToSingle(fntsz), "Left");

                                    string descrip13 = foundr["TheComment"].ToString();
                                    AddToCanvas(canvas, descrip13, theFontListings, 470, description_font_ty, mypage.Width - 10, description_font_by, leading * Convert.ToSingle(fntsz), "Left");

                                    // Page break for the third section, repeating this layout's
                                    // headings after the "continued" note.
                                    if (printheight > (realheight_minusthreshold - 50))	//60 = 2 lines of print – 28 = 1 line of print.
                                    {
                                        doc.NewPage();
                                        printheight = 0;
                                        description_font_ty = mypage.GetTop((printheight + (fntsz + 3))) - fontDescent;
                                        description_font_by = mypage.GetTop(printheight) - fontDescent;
                                        string descrip1a = "continued from previous page";
                                        AddToCanvas(canvas, descrip1a, theFontListings, 220, description_font_ty, 420, description_font_by, leading * Convert.ToSingle(fntsz), "Center");

                                        printheight = printheight + 33f;
                                        description_font_ty = mypage.GetTop((printheight + (fntsz + 3))) - fontDescent;
                                        description_font_by = mypage.GetTop(printheight) - fontDescent;
                                        string h00 = "H1";
                                        AddToCanvas(canvas, h00, theFontListings, 200, description_font_ty, 220, description_font_by, leading * Convert.ToSingle(fntsz), "Left");

                                        string h11 = "H2";
                                        AddToCanvas(canvas, h11, theFontListings, 220, description_font_ty, 240, description_font_by, leading * Convert.ToSingle(fntsz), "Left");

                                        string h22 = "H3";
                                        AddToCanvas(canvas, h22, theFontListings, 240, description_font_ty, 260, description_font_by, leading * Convert.ToSingle(fntsz), "Left");

                                        string h33 = "S1";
                                        AddToCanvas(canvas, h33, theFontListings, 280, description_font_ty, 300, description_font_by, leading * Convert.ToSingle(fntsz), "Left");

                                        string h44 = "H4";
                                        AddToCanvas(canvas, h44, theFontListings, 300, description_font_ty, 320, description_font_by, leading * Convert.ToSingle(fntsz), "Left");

                                        string h55 = "H5";
                                        AddToCanvas(canvas, h55, theFontListings, 320, description_font_ty, 340, description_font_by, leading * Convert.ToSingle(fntsz), "Left");

                                        string h66 = "H6";
                                        AddToCanvas(canvas, h66, theFontListings, 340, description_font_ty, 360, description_font_by, leading * Convert.ToSingle(fntsz), "Left");

                                        string h77 = "S2";
                                        AddToCanvas(canvas, h77, theFontListings, 380, description_font_ty, 400, description_font_by, leading * Convert.ToSingle(fntsz), "Left");



                                        string h88 = "Yr";
                                        AddToCanvas(canvas, h88, theFontListings, 420, description_font_ty, 440, description_font_by, leading * Convert.ToSingle(fntsz), "Left");



                                        string h99 = "Smr";
                                        AddToCanvas(canvas, h99, theFontListings, 440, description_font_ty, 460, description_font_by, leading * Convert.ToSingle(fntsz), "Left");


                                        canvas.Rectangle(10, description_font_ty - 1, mypage.Width - 20, 0);
                                        canvas.FillStroke();
                                    }
                                }
                            } //end course information
                        }		//end hex courses

                    }


                    // The message area goes at a fixed spot from the bottom instead of after the
                    // courses. Height 3 puts it at 680 - 31.2 = 648.8. Other heights put it three
                    // lines above the bottom limit: 749.8 on a full page, or 353.8 for an upper
                    // half card.
                    if (rbl_form_height.SelectedValue == "3")
                    {
                        printheight = 680f - (printname_row * 3f);
                    }
                    else
                    {
                        printheight = realheight_minusthreshold - (printname_row * 3f);
                    }


                    printheight_save_save = printheight;

                    description_font_ty = mypage.GetTop((printheight + (fntsz + 3))) - fontDescent;
                    description_font_by = mypage.GetTop(printheight) - fontDescent;

                    // The message block is skipped only for a half-page card already past its
                    // bottom limit.
                    if (!(rbl_form_height.SelectedValue == "2") || !(printheight > realheight_minusthreshold))
                    {


                        // The all-grades message is drawn first, on the message line, when it is
                        // checked and not blank. The grade message follows one line lower.
                        if (cb_grade_all.Checked == true && txt_message_grade_all.Text.Trim().Length > 0) //print the grade all message
                        {
                            string grade_message_all = txt_message_grade_all.Text;
                            AddToCanvas(canvas, grade_message_all, theFontListings, 50, description_font_ty, 500, description_font_by, leading * Convert.ToSingle(fntsz), "Left");
                        }


                        printheight = printheight + printname_row;
                        description_font_ty = mypage.GetTop((printheight + (fntsz + 3))) - fontDescent;
                        description_font_by = mypage.GetTop(printheight) - fontDescent;


                        if (!(rbl_form_height.SelectedValue == "2") || !(printheight > realheight_minusthreshold))
                        {


                            // Grade messages are indexed by the student's grade, from 0 to 12. A
                            // grade outside that range, or an unchecked or blank entry, prints
                            // nothing, because the range test comes first in the condition.
                            int studentgrade = Convert.ToInt16(ds.Rows[i]["StudentGrade"].ToString());
                            bool[] pmo = { cb_grade_0.Checked, cb_grade_1.Checked, cb_grade_2.Checked, cb_grade_3.Checked, cb_grade_4.Checked, cb_grade_5.Checked, cb_grade_6.Checked,
                        cb_grade_7.Checked, cb_grade_8.Checked, cb_grade_9.Checked, cb_grade_10.Checked, cb_grade_11.Checked, cb_grade_12.Checked
                    };

                            string[] msgs = { txt_message_grade_0.Text, txt_message_grade_1.Text, txt_message_grade_2.Text, txt_message_grade_3.Text, txt_message_grade_4.Text, txt_message_grade_5.Text, txt_message_grade_6.Text,
                txt_message_grade_7.Text, txt_message_grade_8.Text, txt_message_grade_9.Text, txt_message_grade_10.Text, txt_message_grade_11.Text, txt_message_grade_12.Text

            };


                            if (studentgrade >= 0 && studentgrade < pmo.Length && pmo[studentgrade] == true && msgs[studentgrade].Trim().Length > 0)
                            {
                                string grade_message_all = msgs[studentgrade];
                                AddToCanvas(canvas, grade_message_all, theFontListings, 50, description_font_ty, 500, description_font_by, leading * Convert.ToSingle(fntsz), "Left");
                            }


                            // Height 3 adds the mailing block. The contact name and address lines
                            // sit at fixed positions 741, 752, 763 and 774 points down, each 11
                            // points tall. When Address2 is empty, the city/state/zip line moves
                            // up into the 763 slot so no blank line appears.
                            if (rbl_form_height.SelectedValue == "3")
                            {
                                canvas.Rectangle(mypage.Width - 30, mypage.GetTop(537f), mypage.Width - 20, 1);
                                canvas.FillStroke();


                                string bname = (ds.Rows[i]["ContactName"].ToString());
                                AddToCanvas(canvas, bname, theFontListings, 85, mypage.GetTop(741f) - fontDescent, 360, mypage.GetTop(730f) - fontDescent, leading * Convert.ToSingle(fntsz), "Default");
                                //----------------
                                string barddress1 = (ds.Rows[i]["ContactAddress1"].ToString());
                                AddToCanvas(canvas, barddress1, theFontListings, 85, mypage.GetTop(752f) - fontDescent, 360, mypage.GetTop(741f) - fontDescent, leading * Convert.ToSingle(fntsz), "Default");
                                //----------------
                                string baddress2 = (ds.Rows[i]["ContactAddress2"].ToString());

                                if (baddress2.Length > 0)
                                {
                                    AddToCanvas(canvas, baddress2, theFontListings, 85, mypage.GetTop(763f) - fontDescent, 360, mypage.GetTop(752f) - fontDescent, leading * Convert.ToSingle(fntsz), "Default");
                                    string bcsz = (ds.Rows[i]["ContactCSZ"].ToString());
                                    AddToCanvas(canvas, bcsz, theFontListings, 85, mypage.GetTop(774f) - fontDescent, 360, mypage.GetTop(763f) - fontDescent, leading * Convert.ToSingle(fntsz), "Default");
                                }
                                else
                                {
                                    string bcsz = (ds.Rows[i]["ContactCSZ"].ToString());
                                    AddToCanvas(canvas, bcsz, theFontListings, 85, mypage.GetTop(763f) - fontDescent, 360, mypage.GetTop(752f) - fontDescent, leading * Convert.ToSingle(fntsz), "Default");
                                }
                            }




                        }


                    }

                    // Height 2 puts two cards on a page. After an upper card (printheight at most
                    // 396), the limit becomes the full-page bottom (781) and the next card starts
                    // at 396 + 42 = 438. After a lower card, a new page starts, the limit returns
                    // to 385 and printing restarts at the saved 42. Every other height starts a
                    // new page for each card.
                    if (rbl_form_height.SelectedValue == "2")
                    {
                        if (printheight > lowerthreshold)
                        {
                            doc.NewPage();
                            realheight_minusthreshold = lowerthreshold - 11f;
                            printheight = printheight_save;
                        }
                        else
                        {
                            realheight_minusthreshold = realheight - 11f;
                            printheight = lowerthreshold + 42f;
                        }
                    }
                    else
                    {
                        doc.NewPage();
                        printheight = printheight_save;
                    }



                } //if contact information has not been emailed
            } //for all records

            // Closing the document finishes the PDF in the temp file so it can be streamed.
            doc.Close();

            FileInfo objFile;
            objFile = new FileInfo(randomFileName);




            // Email log. It describes the run (selection, term, sender, reply-to, cc, bcc,
            // subject, attachments and size) and lists which recipients were and were not emailed.
            // The result is written to the external communication log.
            if (cb_email.Checked == true)
            {
                int filterBy = Convert.ToInt32(ddl_term_types.SelectedItem.Value);
                string term = "";

                switch (filterBy)
                {
                    case 4: //Q
                        term = rbl_Quarters.SelectedItem.Text;
                        break;
                    case 2: //S
                        term = rbl_Semesters.SelectedItem.Text;
                        break;
                    case 8: //T
                        term = rbl_Trimesters.SelectedItem.Text;
                        break;
                    case 11: //QT
                        term = rbl_Weeks.SelectedItem.Text;
                        break;
                    case 35: //S
                        term = rbl_Summer.SelectedItem.Text;
                        break;
                }
                // sname starts as the selection mode's label, and the switch below appends the
                // range or the picked IDs.
                string sname = rbl_select.SelectedItem.Text;
                string srec = rbl_select.SelectedValue;
                string ids = "";
                switch (srec)
                {
                    case "S":
                        sname = sname + " - From:  " + txt_student_from.Text + " to:  " + txt_student_to.Text;
                        break;
                    case "R":
                        string r_selectids = "";
                        string randomids = "";

                        // The picked student IDs are listed as typed, not passed through
                        // SqlNumber, because this text only goes into the log.
                        if (lbox_student_sub.Items.Count > 0)
                        {
                            for (int i = 0; i < lbox_student_sub.Items.Count; i++)
                            {
                                r_selectids = lbox_student_sub.Items[i].Value;
                                randomids = randomids + r_selectids + ",";
                            }
                            randomids = randomids.Remove(randomids.Length - 1, 1);
                        }

                        sname = sname + " - StudentIDs:  " + randomids;
                        break;
                    case "G":
                        sname = sname + " - From:  " + ddl_grade_from.SelectedItem.Text + " to:  " + ddl_grade_to.SelectedItem.Text;
                        break;
                    case "A":
                        sname = sname + " - From:  " + txt_advisor_from.Text + " to: " + txt_advisor_to.Text;

                        break;

                }

                string msgwithstuemailsent = "";
                string msgwithstuemailerror = "";
                //loop through messages and contacts

                for (int eML = 0; eML < ds.Rows.Count; eML++)
                {
                    string mcontacts = "";
                    string mcontactsemail = "";
                    int contactfamnum = Convert.ToInt32(ds.Rows[eML]["FamilyNumber"]);
                    string contactname = ds.Rows[eML]["ContactName"].ToString();

                    if (Common_thread_safe.IsValidEmailAddress(ds.Rows[eML]["ContactEmail1"].ToString()) == true)
                    {
                        mcontactsemail = mcontactsemail + ds.Rows[eML]["ContactEmail1"].ToString() + ";";
                    }
                    if (Common_thread_safe.IsValidEmailAddress(ds.Rows[eML]["ContactEmail2"].ToString()) == true)
                    {
                        mcontactsemail = mcontactsemail + ds.Rows[eML]["ContactEmail2"].ToString() + ";";
                    }
                    if (Common_thread_safe.IsValidEmailAddress(ds.Rows[eML]["ContactEmail3"].ToString()) == true)
                    {
                        mcontactsemail = mcontactsemail + ds.Rows[eML]["ContactEmail3"].ToString() + ";";
                    }
                    if (Common_thread_safe.IsValidEmailAddress(ds.Rows[eML]["ContactEmail4"].ToString()) == true)
                    {
                        mcontactsemail = mcontactsemail + ds.Rows[eML]["ContactEmail4"].ToString() + ";";
                    }
                    if (Common_thread_safe.IsValidEmailAddress(ds.Rows[eML]["ContactEmail5"].ToString()) == true)
                    {
                        mcontactsemail = mcontactsemail + ds.Rows[eML]["ContactEmail5"].ToString() + ";";
                    }
                    if (Common_thread_safe.IsValidEmailAddress(ds.Rows[eML]["ContactEmail6"].ToString()) == true)
                    {
                        mcontactsemail = mcontactsemail + ds.Rows[eML]["ContactEmail6"].ToString() + ";";
                    }
                    if (Common_thread_safe.IsValidEmailAddress(ds.Rows[eML]["ContactEmail7"].ToString()) == true)
                    {
                        mcontactsemail = mcontactsemail + ds.Rows[eML]["ContactEmail7"].ToString() + ";";
                    }
                    if (Common_thread_safe.IsValidEmailAddress(ds.Rows[eML]["ContactEmail8"].ToString()) == true)
                    {
                        mcontactsemail = mcontactsemail + ds.Rows[eML]["ContactEmail8"].ToString() + ";";
                    }
                    bool stuemailset = Convert.ToBoolean(ds.Rows[eML]["ContactEmailSent"]);
                    // Reason is trimmed because its column can hold padding. A blank result is
                    // what the sent test below checks for.
                    string stuemailreason = ds.Rows[eML]["Reason"].ToString().Trim();
                    string stuname = ds.Rows[eML]["StudentName"].ToString();
                    if (Common_thread_safe.IsValidEmailAddress(ds.Rows[eML]["StudentEmail1"].ToString()) == true)
                    {
                        mcontacts = mcontacts + ds.Rows[eML]["StudentEmail1"].ToString() + ";";
                    }
                    if (Common_thread_safe.IsValidEmailAddress(ds.Rows[eML]["StudentEmail2"].ToString()) == true)
                    {
                        mcontacts = mcontacts + ds.Rows[eML]["StudentEmail2"].ToString() + ";";
                    }

                    bool studentemailset = Convert.ToBoolean(ds.Rows[eML]["StudentEmailSent"]);
                    string studentemailreason = ds.Rows[eML]["StudentReason"].ToString().Trim();

                    if (contactfamnum > 0 && mcontactsemail != "")
                    {
                        if (stuemailset == true && stuemailreason == "")
                        {


                            msgwithstuemailsent = msgwithstuemailsent + "<tr><td>" + contactname + ": " + mcontactsemail + "</td></tr>";
                        }
                        else
                        {
                            msgwithstuemailerror = msgwithstuemailerror + "<tr><td>" + contactname + ": " + mcontactsemail + " - Reason: " + stuemailreason + "</td></tr>";
                        }
                    }
                    if (contactfamnum == 0 && mcontacts != "")
                    {
                        if (studentemailset == true && studentemailreason == "")
                        {
                            msgwithstuemailsent = msgwithstuemailsent + "<tr><td>" + stuname + ": " + mcontacts + "</td></tr>";
                        }
                        else
                        {
                            msgwithstuemailerror = msgwithstuemailerror + "<tr><td>" + stuname + ": " + mcontacts + " - Reason: " + studentemailreason + "</td></tr>";
                        }
                    }
                }
                // Attachment names are joined with commas, with "None." when neither upload had a
                // file. The names were recorded during sending, so they come from the uploads
                // actually attached.
                string attachment_description = "";
                if (attachedfilename1 != "")
                {
                    attachment_description = attachment_description + attachedfilename1 + ",";
                }
                if (attachedfilename2 != "")
                {
                    attachment_description = attachment_description + attachedfilename2 + ",";
                }
                if (attachment_description != "")
                {
                    attachment_description = attachment_description.Remove(attachment_description.Length - 1, 1);
                }
                else { attachment_description = "None."; }

                // The log is an HTML table. The building number is padded to three digits, so 7
                // becomes 007. The size is shown in megabytes as bytes / 1,000,000, so 2,500,000
                // bytes shows as 2.5.
                string strSaveMsgs = "<table><tr><td><b>" + schyear + " " + schoolname + "(" + bldgno.PadLeft(3, '0') + ") Midterm Report Card Emails sent by user: </b>" + userName + ". </td></tr><tr><td><b>Selected:  </b>" +
                        sname + "</td></tr><tr><td><b>Term:  </b>" + term + "</td></tr><tr><td><b>" + cb_email_student.Text + ":  </b>" + cb_email_student.Checked.ToString() +
                        "</td></tr><tr><td><b>From:  </b>" + sendfrom + "</td></tr><tr><td><b>Reply To Address:  </b>" + replyto + "</td></tr><tr><td><b>Cc: </b>" + txt_cc.Text + "</td></tr><tr><td><b>Bcc: </b>" + txt_bcc.Text + "</td></tr><tr><td><b>Subject:  </b>" + strHref +
                        "</td></tr><tr><td><b>Attachment(s):  </b>" + attachment_description + "</td></tr><tr><td><b>File Size:  </b>" + (totalfileSize / 1000000f).ToString() + " MB (20 MB max)</td></tr><tr><td><b>Listed names were NOT emailed due to an error:  </b></td></tr>" + msgwithstuemailerror +
                        "<tr><td><b>Listed names were emailed:  </b></td></tr>" + msgwithstuemailsent + "</table>";
                SqlGenericFunctions.WriteToExternalCommunicationDetailLogTable(1, bldgno.PadLeft(3, '0'), schyear, strSaveMsgs, 7, userName);
            }
            //delete from temp email table
            string emailtable = SqlTableDefinitions.GetYearAndBuildingNumTablename("EmailReportCardsMidTerm_Temp");
            int userrecordnumber = user.UserID;
            DataAccess.RunNonQueryTransaction("DELETE FROM " + emailtable + " WHERE UserRecordNumber = " + userrecordnumber.ToString() + ";");
            //finish
            Response.Clear();
            Response.AppendHeader("content-disposition", "attachment;filename=" + filename);
            Response.ContentType = "application/pdf";
            Response.WriteFile(objFile.FullName);
            Response.Flush();
            objFile.Delete();
            Response.End();
            return;

        }
        else
        {



            // With no matching rows only an alert is registered. A one-character paragraph is
            // added before Close because iText cannot close a document that has no content, and
            // the temp file is then deleted.
            ScriptManager.RegisterClientScriptBlock(this, this.GetType(), "NoMatchScript", "<script language='javascript'>alert('No students matched the selection criteria.'); </script>", false);
            doc.Add(new iTextSharp.text.Paragraph("."));
            doc.Close();
            FileInfo objFile;
            objFile = new FileInfo(randomFileName);
            objFile.Delete();
        }
    }

    /// <summary>
    /// This function accepts a PdfContentByte and writes text to it.
    /// </summary>
    protected void AddToCanvas(iTextSharp.text.pdf.PdfContentByte canvas, string theText, iTextSharp.text.Font font, float lft, float top, float rgt, float btm, float leading, string strAlign)
    {


        // Draws one text box straight onto the page. A new ColumnText per call lays the phrase
        // into the rectangle given by lft and rgt and the two y values, with the given leading and
        // alignment, and Go() writes it. Text that does not fit is dropped with the local
        // ColumnText and never carried to another box.
        iTextSharp.text.pdf.ColumnText ct;


        ct = new iTextSharp.text.pdf.ColumnText(canvas);


        ct.SetSimpleColumn(new iTextSharp.text.Phrase(theText, font), lft, top, rgt, btm, leading, GetElementAlignment(strAlign));


        ct.Go();
    }

    /// <summary>
    /// This function returns a font to the calling algorithm.
    /// </summary>
    protected iTextSharp.text.Font GetCurrentFont(string currentFontName, int currentFontSize, bool bold, bool italic, bool underline)
    {


        // FontFactory resolves the name against the fonts registered from the fonts folder in
        // PrintPDF. The style flags are added as bits: bold (1) plus underline (4) gives 5, and
        // all false gives a plain font.
        iTextSharp.text.Font f = iTextSharp.text.FontFactory.GetFont(currentFontName);
        f.SetStyle((bold ? iTextSharp.text.Font.BOLD : 0) + (italic ? iTextSharp.text.Font.ITALIC : 0) + (underline ? iTextSharp.text.Font.UNDERLINE : 0));


        f.Size = currentFontSize;
        return f;
    }


    /// <summary>
    /// Maps the alignment words used by AddToCanvas to iText constants. The match is
    /// case-sensitive: "Right" and "Center" are recognised, and anything else, including "Left",
    /// "Default" and "center", gives left alignment.
    /// </summary>
    protected int GetElementAlignment(string fontAlignment)
    {
        int elementAlignment = 0;


        switch (fontAlignment)
        {
            case "Right":
                elementAlignment = iTextSharp.text.Element.ALIGN_RIGHT;
                break;


            case "Center":
                elementAlignment = iTextSharp.text.Element.ALIGN_CENTER;
                break;


            default:
                elementAlignment = iTextSharp.text.Element.ALIGN_LEFT;
                break;
        }


        return elementAlignment;
    }

    /// <summary>
    /// Copies one term's grade number and grade name between two rows. The prefix names the term,
    /// so "Qtr1" copies Qtr1GradeMid and Qtr1GradeMidName.
    /// </summary>
    protected void MoveGradeData(DataRowView src, DataRowView dest, string pfx)
    {
        dest[pfx + "GradeMid"] = src[pfx + "GradeMid"];
        dest[pfx + "GradeMidName"] = src[pfx + "GradeMidName"];


    }

    /// <summary>
    /// Shows only the radio list for the selected term type and enables the search button. The
    /// ending-days table is read into dt_ending first. A term type outside 2, 4, 8, 11 and 35
    /// leaves visibility as it was.
    /// </summary>
    protected void ManageTerms() 
    {
        //load the ending days for this year
        string lic_sql = SqlTableDefinitions.GetYearAndBuildingNumTablename("EndingDays");
        DataTable dt_ending = DataAccess.RunSqlQuerywithDataTable("SELECT LineNumber, Value FROM " + lic_sql + ";");

        switch (Convert.ToInt32(ddl_term_types.SelectedItem.Value))
        {
            case 4://Quarters
                rbl_Quarters.Visible = true;
                rbl_Semesters.Visible = false;
                rbl_Trimesters.Visible = false;
                rbl_Weeks.Visible = false;
                rbl_Summer.Visible = false;
                btn_search.Enabled = true;
                break;
            case 2://Semesters
                rbl_Quarters.Visible = false;
                rbl_Semesters.Visible = true;
                rbl_Trimesters.Visible = false;
                rbl_Weeks.Visible = false;
                rbl_Summer.Visible = false;
                btn_search.Enabled = true;
                break;
            case 8://Trimesters
                rbl_Quarters.Visible = false;
                rbl_Semesters.Visible = false;
                rbl_Trimesters.Visible = true;
                rbl_Weeks.Visible = false;
                rbl_Summer.Visible = false;
                btn_search.Enabled = true;
                break;
            case 11://Weeks
                rbl_Quarters.Visible = false;
                rbl_Semesters.Visible = false;
                rbl_Trimesters.Visible = false;
                rbl_Weeks.Visible = true;
                rbl_Summer.Visible = false;
                btn_search.Enabled = true;
                break;
            case 35://Summer
                rbl_Quarters.Visible = false;
                rbl_Semesters.Visible = false;
                rbl_Trimesters.Visible = false;
                rbl_Weeks.Visible = false;
                rbl_Summer.Visible = true;
                btn_search.Enabled = true;
                break;
        }
    }


    /// <summary>
    /// Runs when the term type changes, so the matching term radio list appears before the next
    /// search.
    /// </summary>
    protected void ddl_term_types_SelectedIndexChanged(object sender, EventArgs e)
    {
        ManageTerms();
    }

    /// <summary>
    /// Fills each preview card: header labels, the three grids from the child views StuRefNum1 to
    /// StuRefNum3 with headings from the current formatting text boxes, and the grade message
    /// labels. Only Item and AlternatingItem rows are filled. Because CreateHtmlForTempTable stores
    /// this rendered markup, whatever this method puts on a card is what the email contains.
    /// </summary>
    protected void rpt_student_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        int theterm = Convert.ToInt32(ddl_term_types.SelectedItem.Value);
        int height_type = Convert.ToInt32(rbl_form_height.SelectedValue);
        int fontsize = Convert.ToInt32(ddl_font_size.SelectedValue);
        int linespacing = Convert.ToInt32(ddl_line_spacing.SelectedValue);
        //messages
        bool pmo_0 = cb_grade_0.Checked;
        bool pmo_1 = cb_grade_1.Checked;
        bool pmo_2 = cb_grade_2.Checked;
        bool pmo_3 = cb_grade_3.Checked;
        bool pmo_4 = cb_grade_4.Checked;
        bool pmo_5 = cb_grade_5.Checked;
        bool pmo_6 = cb_grade_6.Checked;
        bool pmo_7 = cb_grade_7.Checked;
        bool pmo_8 = cb_grade_8.Checked;
        bool pmo_9 = cb_grade_9.Checked;
        bool pmo_10 = cb_grade_10.Checked;
        bool pmo_11 = cb_grade_11.Checked;
        bool pmo_12 = cb_grade_12.Checked;
        bool pmo_all = cb_grade_all.Checked;

        string pmo_msg0 = txt_message_grade_0.Text;
        string pmo_msg1 = txt_message_grade_1.Text;
        string pmo_msg2 = txt_message_grade_2.Text;
        string pmo_msg3 = txt_message_grade_3.Text;
        string pmo_msg4 = txt_message_grade_4.Text;
        string pmo_msg5 = txt_message_grade_5.Text;
        string pmo_msg6 = txt_message_grade_6.Text;
        string pmo_msg7 = txt_message_grade_7.Text;
        string pmo_msg8 = txt_message_grade_8.Text;
        string pmo_msg9 = txt_message_grade_9.Text;
        string pmo_msg10 = txt_message_grade_10.Text;
        string pmo_msg11 = txt_message_grade_11.Text;
        string pmo_msg12 = txt_message_grade_12.Text;
        string pmo_msg_all = txt_message_grade_all.Text;

        //header labels
        if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
        {
            PlaceHolder ph_ca = ((PlaceHolder)e.Item.FindControl("ph_contact_address"));
            // The contact address block is shown only for height 3 when email is off. Emailed
            // cards therefore never carry the mailing block.
            if (height_type == 3 && cb_email.Checked == false)
            {
                ph_ca.Visible = true;
            }
            else
            {
                ph_ca.Visible = false;
            }

            string rqtr = "";


            // rqtr is the selected term's display text for the card label. Any other term type
            // leaves it empty, giving "Midterm Report Card for ."
            switch (theterm)
            {
                case 4:


                    int termcode = Convert.ToInt32(rbl_Quarters.SelectedItem.Value);
                    rqtr = rbl_Quarters.SelectedItem.Text;

                    break;

                case 2:


                    int termcode2 = Convert.ToInt32(rbl_Semesters.SelectedItem.Value);
                    rqtr = rbl_Semesters.SelectedItem.Text;

                    break;

                case 8:


                    int termcode3 = Convert.ToInt32(rbl_Trimesters.SelectedItem.Value);
                    rqtr = rbl_Trimesters.SelectedItem.Text;

                    break;

                case 11:


                    int termcode4 = Convert.ToInt32(rbl_Weeks.SelectedItem.Value);
                    rqtr = rbl_Weeks.SelectedItem.Text;

                    break;
                case 35:


                    int termcode5 = Convert.ToInt32(rbl_Summer.SelectedItem.Value);
                    rqtr = rbl_Summer.SelectedItem.Text;

                    break;
            }

            Label lbl = ((Label)e.Item.FindControl("lbl_report_card_label"));
            lbl.Text = "Midterm Report Card for " + rqtr + ".";

            // The grade is parsed from the label bound in the card template, so that label must
            // hold an integer or Convert.ToInt32 throws. The value selects the grade message
            // below.
            int grade = Convert.ToInt32(((Label)e.Item.FindControl("lbl_student_grade")).Text);

            Label lbl_schoolname = ((Label)e.Item.FindControl("lbl_school_name"));
            lbl_schoolname.Text = Lic_Specs.CurrentBuildingSpecs().lic_Name;

            Label lbl_schoolyear = ((Label)e.Item.FindControl("lbl_school_year"));
            lbl_schoolyear.Text = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]).ToString() + "-" + (Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]) + 1).ToString();

            Label lbl_today = ((Label)e.Item.FindControl("lbl_todays_date"));
            lbl_today.Text = DateTime.Today.ToString("MMMM") + " " + DateTime.Today.ToString("dd") + ", " + DateTime.Today.Year.ToString();
            //label the rows
            //header 1 labels
            GridView gvcs1 = (GridView)e.Item.FindControl("gv_course_scheme1");
            gvcs1.Columns[2].HeaderText = txt_line1_header1.Text;
            gvcs1.Columns[3].HeaderText = txt_line1_header2.Text;
            gvcs1.Columns[4].HeaderText = txt_line1_header4.Text;
            gvcs1.Columns[5].HeaderText = txt_line1_header5.Text;
            gvcs1.Columns[6].HeaderText = txt_line1_header6.Text;
            gvcs1.Columns[7].HeaderText = txt_line1_header8.Text;
            gvcs1.Columns[8].HeaderText = txt_line1_header10.Text;
            gvcs1.Columns[9].HeaderText = txt_line1_header11.Text;
            //load the gridview with the courses
            gvcs1.DataSource = ((DataRowView)e.Item.DataItem).CreateChildView("StuRefNum1");
            gvcs1.DataBind();

            //----------------------

            //header 2 labels
            GridView gvcs2 = (GridView)e.Item.FindControl("gv_course_scheme2");
            gvcs2.Columns[2].HeaderText = txt_line2_header1.Text;
            gvcs2.Columns[3].HeaderText = txt_line2_header2.Text;
            gvcs2.Columns[4].HeaderText = txt_line2_header4.Text;
            gvcs2.Columns[5].HeaderText = txt_line2_header5.Text;
            gvcs2.Columns[6].HeaderText = txt_line2_header6.Text;
            gvcs2.Columns[7].HeaderText = txt_line2_header8.Text;
            gvcs2.Columns[8].HeaderText = txt_line2_header9.Text;
            gvcs2.Columns[9].HeaderText = txt_line2_header10.Text;
            gvcs2.Columns[10].HeaderText = txt_line2_header12.Text;
            gvcs2.Columns[11].HeaderText = txt_line2_header13.Text;
            gvcs2.Columns[12].HeaderText = txt_line2_header14.Text;
            gvcs2.DataSource = ((DataRowView)e.Item.DataItem).CreateChildView("StuRefNum2");
            gvcs2.DataBind();

            //----------------------

            //header 3 labels
            GridView gvcs3 = (GridView)e.Item.FindControl("gv_course_scheme3");
            gvcs3.Columns[2].HeaderText = txt_line3_header1.Text;
            gvcs3.Columns[3].HeaderText = txt_line3_header2.Text;
            gvcs3.Columns[4].HeaderText = txt_line3_header3.Text;
            gvcs3.Columns[5].HeaderText = txt_line3_header5.Text;
            gvcs3.Columns[6].HeaderText = txt_line3_header6.Text;
            gvcs3.Columns[7].HeaderText = txt_line3_header7.Text;
            gvcs3.Columns[8].HeaderText = txt_line3_header8.Text;
            gvcs3.Columns[9].HeaderText = txt_line3_header10.Text;
            gvcs3.Columns[10].HeaderText = txt_line3_header12.Text;
            gvcs3.Columns[11].HeaderText = txt_line3_header13.Text;
            gvcs3.DataSource = ((DataRowView)e.Item.DataItem).CreateChildView("StuRefNum3");
            gvcs3.DataBind();


            Label lbl_gradeh = ((Label)e.Item.FindControl("lbl_grade_message"));

            // When the all-grades box is checked its text is shown even if empty. PrintPDF, by
            // contrast, skips a blank all-grades message.
            if (pmo_all == true)
            {
                ((Label)e.Item.FindControl("lbl_grade_all_message")).Text = pmo_msg_all;
            }


            // The single & evaluates both sides, which gives the same result for these bools as
            // &&. Only the test whose number equals the grade can match, so at most one grade
            // message is shown.
            if (grade == 0 & pmo_0 == true)
            {
                lbl_gradeh.Text = pmo_msg0;
            }
            if (grade == 1 & pmo_1 == true)
            {
                lbl_gradeh.Text = pmo_msg1;
            }
            if (grade == 2 & pmo_2 == true)
            {
                lbl_gradeh.Text = pmo_msg2;
            }

            if (grade == 3 & pmo_3 == true)
            {
                lbl_gradeh.Text = pmo_msg3;
            }
            if (grade == 4 & pmo_4 == true)
            {
                lbl_gradeh.Text = pmo_msg4;
            }

            if (grade == 5 & pmo_5 == true)
            {
                lbl_gradeh.Text = pmo_msg5;
            }
            if (grade == 6 & pmo_6 == true)
            {
                lbl_gradeh.Text = pmo_msg6;
            }
            if (grade == 7 & pmo_7 == true)
            {
                lbl_gradeh.Text = pmo_msg7;
            }

            if (grade == 8 & pmo_8 == true)
            {
                lbl_gradeh.Text = pmo_msg8;
            }
            if (grade == 9 & pmo_9 == true)
            {
                lbl_gradeh.Text = pmo_msg9;
            }
            if (grade == 10 & pmo_10 == true)
            {
                lbl_gradeh.Text = pmo_msg10;
            }
            if (grade == 11 & pmo_11 == true)
            {
                lbl_gradeh.Text = pmo_msg11;
            }
            if (grade == 12 & pmo_12 == true)
            {
                lbl_gradeh.Text = pmo_msg12;
            }






        }




    }


    /// <summary>
    /// Blanks the grade name columns that should not show for the selected term. Only the Name
    /// columns change; the stored grade numbers stay. Each case keeps the columns belonging to its
    /// term: Q1 (4) keeps Qtr1 and Hex1, for example. A code with no case, such as 0, 1 or 17,
    /// blanks nothing.
    /// </summary>
    protected void SuppressGradeVisibility(int theGPAterm, DataRow drm)
    {

switch (theGPAterm)
        {
            // S1 keeps Qtr1, Qtr2, Sem1, Hex1 to Hex3 and Tri1.
            case 2:  //S1

                drm["Qtr3GradeMidName"] = "";
                drm["Qtr4GradeMidName"] = "";
                drm["Sem2GradeMidName"] = "";
				drm["Hex4GradeMidName"] = "";
                drm["Hex5GradeMidName"] = "";
                drm["Hex6GradeMidName"] = "";
				drm["Tri2GradeMidName"] = "";
                drm["Tri3GradeMidName"] = "";
                drm["YearGradeMidName"] = "";
                drm["SummerGradeMidName"] = "";



                break;

            // S2 keeps Qtr3, Qtr4, Sem2, Hex4 to Hex6, Tri2 and Tri3.
            case 3: //S2

                drm["Qtr1GradeMidName"] = "";
                drm["Qtr2GradeMidName"] = "";
                drm["Sem1GradeMidName"] = "";
				drm["Hex1GradeMidName"] = "";
                drm["Hex2GradeMidName"] = "";
                drm["Hex3GradeMidName"] = "";
				drm["Tri1GradeMidName"] = "";
				drm["YearGradeMidName"] = "";
                drm["SummerGradeMidName"] = "";


                break;

            // Q1 keeps only Qtr1 and Hex1.
            case 4: //Q1

                drm["Qtr2GradeMidName"] = "";
                drm["Qtr3GradeMidName"] = "";
                drm["Qtr4GradeMidName"] = "";
                drm["Sem1GradeMidName"] = "";
                drm["Sem2GradeMidName"] = "";
				drm["Hex2GradeMidName"] = "";
                drm["Hex3GradeMidName"] = "";
                drm["Hex4GradeMidName"] = "";
                drm["Hex5GradeMidName"] = "";
                drm["Hex6GradeMidName"] = "";
				drm["Tri1GradeMidName"] = "";
				drm["Tri2GradeMidName"] = "";
				drm["Tri3GradeMidName"] = "";
                drm["YearGradeMidName"] = "";
                drm["SummerGradeMidName"] = "";

                break;

            // Q2 keeps Qtr2, Sem1, Hex2, Hex3 and Tri1.
            case 5: //Q2

                drm["Qtr1GradeMidName"] = "";
                drm["Qtr3GradeMidName"] = "";
                drm["Qtr4GradeMidName"] = "";
                drm["Sem2GradeMidName"] = "";
                drm["Hex1GradeMidName"] = "";
				drm["Hex4GradeMidName"] = "";
                drm["Hex5GradeMidName"] = "";
                drm["Hex6GradeMidName"] = "";
				drm["Tri2GradeMidName"] = "";
				drm["Tri3GradeMidName"] = "";
				drm["YearGradeMidName"] = "";
                drm["SummerGradeMidName"] = "";




                break;

            // Q3 keeps only Qtr3, Hex4 and Tri2.
            case 6: //Q3

                drm["Qtr1GradeMidName"] = "";
                drm["Qtr2GradeMidName"] = "";
                drm["Qtr4GradeMidName"] = "";
                drm["Sem1GradeMidName"] = "";
                drm["Sem2GradeMidName"] = "";
                drm["Hex1GradeMidName"] = "";
                drm["Hex2GradeMidName"] = "";
                drm["Hex3GradeMidName"] = "";
                drm["Hex5GradeMidName"] = "";
                drm["Hex6GradeMidName"] = "";
				drm["Tri1GradeMidName"] = "";
				drm["Tri3GradeMidName"] = "";
				drm["YearGradeMidName"] = "";
                drm["SummerGradeMidName"] = "";


                break;

            // Q4 keeps Qtr4, Sem2, Hex5, Hex6 and Tri3.
            case 7: //Q4

                drm["Qtr1GradeMidName"] = "";
                drm["Qtr2GradeMidName"] = "";
                drm["Qtr3GradeMidName"] = "";
                drm["Sem1GradeMidName"] = "";
                drm["Hex1GradeMidName"] = "";
                drm["Hex2GradeMidName"] = "";
                drm["Hex3GradeMidName"] = "";
                drm["Hex4GradeMidName"] = "";
                drm["Tri1GradeMidName"] = "";
                drm["Tri2GradeMidName"] = "";
				drm["YearGradeMidName"] = "";
                drm["SummerGradeMidName"] = "";


                break;

            // T1 keeps Qtr1, Hex1, Hex2 and Tri1.
            case 8: //T1

                drm["Qtr2GradeMidName"] = "";
                drm["Qtr3GradeMidName"] = "";
                drm["Qtr4GradeMidName"] = "";
                drm["Sem1GradeMidName"] = "";
                drm["Sem2GradeMidName"] = "";
                drm["Hex3GradeMidName"] = "";
                drm["Hex4GradeMidName"] = "";
				drm["Hex5GradeMidName"] = "";
                drm["Hex6GradeMidName"] = "";
				drm["Tri2GradeMidName"] = "";
				drm["Tri3GradeMidName"] = "";
				drm["YearGradeMidName"] = "";
                drm["SummerGradeMidName"] = "";


                break;

            // T2 keeps Qtr2, Sem1, Hex3, Hex4 and Tri2.
            case 9: //T2

                drm["Qtr1GradeMidName"] = "";
                drm["Qtr3GradeMidName"] = "";
                drm["Qtr4GradeMidName"] = "";
                drm["Sem2GradeMidName"] = "";
                drm["Hex1GradeMidName"] = "";
                drm["Hex2GradeMidName"] = "";
                drm["Hex5GradeMidName"] = "";
				drm["Hex6GradeMidName"] = "";
				drm["Tri1GradeMidName"] = "";
				drm["Tri3GradeMidName"] = "";
				drm["YearGradeMidName"] = "";
                drm["SummerGradeMidName"] = "";


                break;

            // T3 keeps Qtr3, Qtr4, Sem2, Hex5, Hex6 and Tri3.
            case 10: //T3

                drm["Qtr1GradeMidName"] = "";
                drm["Qtr2GradeMidName"] = "";
                drm["Sem1GradeMidName"] = "";
                drm["Hex1GradeMidName"] = "";
                drm["Hex2GradeMidName"] = "";
                drm["Hex3GradeMidName"] = "";
				drm["Hex4GradeMidName"] = "";
				drm["Tri1GradeMidName"] = "";
				drm["Tri2GradeMidName"] = "";
				drm["YearGradeMidName"] = "";
                drm["SummerGradeMidName"] = "";


                break;

            // H1 keeps only Hex1.
            case 11: //H1     Mid-year hexameter = Qtr1 + Qtr2

                drm["Qtr1GradeMidName"] = "";
                drm["Qtr2GradeMidName"] = "";
                drm["Qtr3GradeMidName"] = "";
                drm["Qtr4GradeMidName"] = "";
                drm["Sem1GradeMidName"] = "";
                drm["Sem2GradeMidName"] = "";
				drm["Hex2GradeMidName"] = "";
                drm["Hex3GradeMidName"] = "";
                drm["Hex4GradeMidName"] = "";
                drm["Hex5GradeMidName"] = "";
                drm["Hex6GradeMidName"] = "";
				drm["Tri1GradeMidName"] = "";
                drm["Tri2GradeMidName"] = "";
                drm["Tri3GradeMidName"] = "";
                drm["YearGradeMidName"] = "";
                drm["SummerGradeMidName"] = "";



                break;

            // H2 keeps Qtr1, Hex2 and Tri1.
            case 12: //H2

                drm["Qtr2GradeMidName"] = "";
                drm["Qtr3GradeMidName"] = "";
                drm["Qtr4GradeMidName"] = "";
                drm["Sem1GradeMidName"] = "";
                drm["Sem2GradeMidName"] = "";
				drm["Hex1GradeMidName"] = "";
                drm["Hex3GradeMidName"] = "";
                drm["Hex4GradeMidName"] = "";
                drm["Hex5GradeMidName"] = "";
                drm["Hex6GradeMidName"] = "";
				drm["Tri2GradeMidName"] = "";
				drm["Tri3GradeMidName"] = "";
				drm["YearGradeMidName"] = "";
                drm["SummerGradeMidName"] = "";



                break;

            // H3 keeps Qtr2, Sem1 and Hex3.
            case 13: //H3    Mid-year hexameter =  Qtr3 + Qtr4

                drm["Qtr1GradeMidName"] = "";
                drm["Qtr3GradeMidName"] = "";
                drm["Qtr4GradeMidName"] = "";
                drm["Sem2GradeMidName"] = "";
                drm["Hex1GradeMidName"] = "";
                drm["Hex2GradeMidName"] = "";
                drm["Hex4GradeMidName"] = "";
                drm["Hex5GradeMidName"] = "";
                drm["Hex6GradeMidName"] = "";
				drm["Tri1GradeMidName"] = "";
				drm["Tri2GradeMidName"] = "";
				drm["Tri3GradeMidName"] = "";
				drm["YearGradeMidName"] = "";
                drm["SummerGradeMidName"] = "";


                break;

            // H4 keeps only Hex4 and Tri2.
            case 14: //H4

                drm["Qtr1GradeMidName"] = "";
                drm["Qtr2GradeMidName"] = "";
                drm["Qtr3GradeMidName"] = "";
                drm["Qtr4GradeMidName"] = "";
                drm["Sem1GradeMidName"] = "";
                drm["Sem2GradeMidName"] = "";
                drm["Hex1GradeMidName"] = "";
                drm["Hex2GradeMidName"] = "";
                drm["Hex3GradeMidName"] = "";
                drm["Hex5GradeMidName"] = "";
                drm["Hex6GradeMidName"] = "";
				drm["Tri1GradeMidName"] = "";
				drm["Tri3GradeMidName"] = "";
				drm["YearGradeMidName"] = "";
                drm["SummerGradeMidName"] = "";


                break;

            // H5 keeps only Qtr3 and Hex5.
            case 15: //H5

                drm["Qtr1GradeMidName"] = "";
                drm["Qtr2GradeMidName"] = "";
                drm["Qtr4GradeMidName"] = "";
                drm["Sem1GradeMidName"] = "";
                drm["Sem2GradeMidName"] = "";
                drm["Hex1GradeMidName"] = "";
                drm["Hex2GradeMidName"] = "";
                drm["Hex3GradeMidName"] = "";
				drm["Hex4GradeMidName"] = "";
                drm["Hex6GradeMidName"] = "";
				drm["Tri1GradeMidName"] = "";
				drm["Tri2GradeMidName"] = "";
				drm["Tri3GradeMidName"] = "";
				drm["YearGradeMidName"] = "";
                drm["SummerGradeMidName"] = "";

                break;

            // H6 keeps Qtr4, Sem2, Hex6 and Tri3.
            case 16: //H6

                drm["Qtr1GradeMidName"] = "";
                drm["Qtr2GradeMidName"] = "";
                drm["Qtr3GradeMidName"] = "";
                drm["Sem1GradeMidName"] = "";
                drm["Hex1GradeMidName"] = "";
                drm["Hex2GradeMidName"] = "";
                drm["Hex3GradeMidName"] = "";
                drm["Hex4GradeMidName"] = "";
				drm["Hex5GradeMidName"] = "";
				drm["Tri1GradeMidName"] = "";
				drm["Tri2GradeMidName"] = "";
				drm["YearGradeMidName"] = "";
                drm["SummerGradeMidName"] = "";

                break;

            // Summer (35) keeps only the Summer grade name.
            case 35:

                drm["Qtr1GradeMidName"] = "";
                drm["Qtr2GradeMidName"] = "";
                drm["Qtr3GradeMidName"] = "";
                drm["Qtr4GradeMidName"] = "";
                drm["Sem1GradeMidName"] = "";
                drm["Sem2GradeMidName"] = "";
                drm["Hex1GradeMidName"] = "";
                drm["Hex2GradeMidName"] = "";
                drm["Hex3GradeMidName"] = "";
                drm["Hex4GradeMidName"] = "";
                drm["Hex5GradeMidName"] = "";
                drm["Hex6GradeMidName"] = "";
                drm["Tri1GradeMidName"] = "";
				drm["Tri2GradeMidName"] = "";
				drm["Tri3GradeMidName"] = "";
				drm["YearGradeMidName"] = "";
                break;






        }



    }


    protected string CompressAddressLines(object linenum, object addr1, object addr2)
    {
        int stage = Convert.ToInt32(linenum.ToString());
        string address1 = addr1.ToString();
        string address2 = addr2.ToString();
        string display_address = "";
        //if line 1 or always line 2... no matter which line we are generating, we will not leave anything blank for line 2
        if (stage == 1)
        {
            //if line 1 exists 
            if (address1.Length > 0)
            {
                display_address = address1;
            }
            //if line 2 is all that exists, then display it in place of line 1
            else
            {
                display_address = address2;
            }
        }
        if (stage == 2)
        {
            if (address1.Length > 0)
            {
                display_address = address2;
            }
            else
            {
                display_address = "&nbsp;";
            }
        }

        return display_address;
    }

    /// <summary>
    /// Loads student names for the pick combo box, with all three include flags set. limit and
    /// expression are passed through unchanged.
    /// </summary>
    protected DataTable LoadStudents(string limit, string expression)
    {
        bool incStuName = true;
        bool incSchLoc = true;
        bool incPrivLoc = true;


        return Student.LoadStudentNamesBuilding(incStuName, limit, expression, incSchLoc, incPrivLoc);
    }

    /// <summary>
    /// Fills the combo box as the user types. The search text is passed through
    /// Common_thread_safe.StringCleaner, and at most 150 rows are requested. Items show FullName
    /// and carry StudentID, the key the mode R filter matches.
    /// </summary>
    protected void wc_student_ItemsRequested(object sender, Telerik.Web.UI.RadComboBoxItemsRequestedEventArgs e)
    {
        string limit = "LIMIT ";
        limit = limit + ((short)150).ToString();
        DataTable dt = LoadStudents(limit, Common_thread_safe.StringCleaner(e.Text));

        wc_students.DataTextField = "FullName";
        wc_students.DataValueField = "StudentID";
        wc_students.DataSource = dt;
        wc_students.DataBind();
    }


    /// <summary>
    /// Adds the picked student to the mode R list, then clears the combo box and keeps focus on it
    /// for the next pick. An empty selection is ignored. The same student can be added twice; the
    /// IN list then repeats the ID, which still selects that student once.
    /// </summary>
    protected void wc_students_SelectedIndexChanged(object o, Telerik.Web.UI.RadComboBoxSelectedIndexChangedEventArgs e)
    {
        string theterm = wc_students.SelectedValue;

        if (theterm != "")
        {
            ListItem ni = new ListItem();
            ni.Value = wc_students.SelectedValue;
            ni.Text = wc_students.Text;
            lbox_student_sub.Items.Add(ni);
            lbox_student_sub.DataBind();
        }

        wc_students.Text = "";
        wc_students.Focus();

    }
    /// <summary>
    /// Renders the preview repeater to HTML and cuts it into one chunk per card. It first deletes
    /// this user's old temp rows, then stores each chunk with its StuRefNum and FamRefNum. The
    /// chunks are split on the div_start_record and div_end_record markers, which the card template
    /// must contain.
    /// </summary>
    protected void CreateHtmlForTempTable()
    {
        string tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("EmailReportCardsMidTerm_Temp");
        //1 figure out userid  and delete existing records
        //2 loop through counter
        int userid = ((CurrentUserSettings)Session["currUserObject"]).UserID;

        // The old rows are deleted first, so GenerateDataset only ever joins cards from this
        // render for this user.
        DataAccess.RunNonQueryTransaction("DELETE FROM " + tablename + " WHERE UserRecordNumber = " + userid.ToString() + ";");


        StringBuilder stringBuilder = new StringBuilder();

        HtmlTextWriter hWriter = new HtmlTextWriter(new StringWriter(stringBuilder));

        // RenderControl writes the repeater's current items, built by the last search, into the
        // StringBuilder. VerifyRenderingInServerForm is overridden so this call is allowed.
        rpt_student.RenderControl(hWriter);

        string html1 = stringBuilder.ToString();

        string FAR_BEGINNING = "<div id=\"div_start_record\"";
        string FAR_END = "<div id=\"div_end_record\" style=\"display:none\"></div>";
        string[] separator = new string[] { FAR_BEGINNING, FAR_END };
        // Split removes both markers and drops empty pieces. The text between cards becomes a
        // piece too, but it has no IDs and is skipped below.
        string[] htmlarr = html1.Split(separator, StringSplitOptions.RemoveEmptyEntries);
        for (int cnt1 = 0; cnt1 < htmlarr.Length; cnt1++)
        {
            string tmpstr = htmlarr[cnt1].ToString();

            // Each card's markup must contain StuRefNum='n' FamRefNum='n' with digits only, in
            // that order. A chunk missing either one yields empty groups and is not stored.
            Regex re = new Regex(@"StuRefNum='(?<StuRefNum>[0-9]+)' FamRefNum='(?<FamRefNum>[0-9]+)'", RegexOptions.IgnoreCase);
            Match m = re.Match(tmpstr);


            string studentrefid = m.Groups["StuRefNum"].ToString();
            string familyreffid = m.Groups["FamRefNum"].ToString();


            if (studentrefid != "" && familyreffid != "")
            {
                long StuRefNum1 = Convert.ToInt64(studentrefid);
                long FamRefNum1 = Convert.ToInt64(familyreffid);
                // The start marker is put back in front of the chunk with a space, so the chunk's
                // leftover attributes complete the opening div tag. The end marker is put back
                // after it.
                string html2 = FAR_BEGINNING + " " + tmpstr + FAR_END;
                //single quotes will break the navi
                html2 = MySqlHelper.EscapeString(html2);


                string lic_sql1 = "INSERT INTO " + tablename +
                    " (StuRefNum, FamRefNum, ReportCardHTML, UserRecordNumber, UpdateDate) VALUES (" +
                    StuRefNum1.ToString() + ", " +
                    FamRefNum1.ToString() + ", " +
                    "'" + html2 + "', " + userid.ToString() + ", NOW());";
                // One INSERT per card, stamped with NOW(). GenerateDataset's LEFT JOIN matches
                // these rows on student, contact and user.
                DataAccess.RunNonQueryTransaction(lic_sql1);
            }


        }
    }





}
