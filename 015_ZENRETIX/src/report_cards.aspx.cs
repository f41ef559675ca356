/*
 * Sets up a report card page on its first request. It fills the term-type list and term choices,
 * the student selection mode, the formatting and per-grade message tabs, and the GPA, attendance,
 * include and option check boxes. The values come from saved preferences and from tables named per
 * year and building. Page_Load drives everything, and LoadFormats and LoadMessages each run one
 * query and copy values by fixed row position into the tab controls. Several preferences take
 * Session["schoolSpecsYear"] plus one as their first argument. On postbacks Page_Load only
 * reapplies the script manager settings.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;

public partial class report_cards : System.Web.UI.Page
{
    #region Constants and Codes
    /// <summary>
    /// Grade codes run consecutively from 100 through 116, so they never collide with the term
    /// codes below, which stay between 0 and 35.
    /// </summary>
    public const Int32 SEM1_GRADE = 100;
    public const Int32 SEM2_GRADE = 101;
    public const Int32 QTR1_GRADE = 102;
    public const Int32 QTR2_GRADE = 103;
    public const Int32 QTR3_GRADE = 104;
    public const Int32 QTR4_GRADE = 105;
    public const Int32 TRI1_GRADE = 106;
    public const Int32 TRI2_GRADE = 107;
    public const Int32 TRI3_GRADE = 108;
    public const Int32 HEX1_GRADE = 109;
    public const Int32 HEX2_GRADE = 110;
    public const Int32 HEX3_GRADE = 111;
    public const Int32 HEX4_GRADE = 112;
    public const Int32 HEX5_GRADE = 113;
    public const Int32 HEX6_GRADE = 114;
    public const Int32 EXAM_GRADE = 115;
    public const Int32 YEAR_GRADE = 116;

    /// <summary>
    /// Term codes double as item values of the term lists. Page_Load removes Year and YrTris from
    /// ddl_term_types by value and uses Sem1, Qtr1, Tri1 and Hex1 as default selected values.
    /// LoadMessages uses Tri3, Hex1, Hex2 and Hex3 as the row indexes 10 to 13.
    /// </summary>
    public const Int32 none = 0;
    public const Int32 Year = 1;
    public const Int32 Sem1 = 2;
    public const Int32 Sem2 = 3;
    public const Int32 Qtr1 = 4;
    public const Int32 Qtr2 = 5;
    public const Int32 Qtr3 = 6;
    public const Int32 Qtr4 = 7;
    public const Int32 Tri1 = 8;
    public const Int32 Tri2 = 9;
    public const Int32 Tri3 = 10;
    public const Int32 Hex1 = 11;
    public const Int32 Hex2 = 12;
    public const Int32 Hex3 = 13;
    public const Int32 Hex4 = 14;
    public const Int32 Hex5 = 15;
    public const Int32 Hex6 = 16;
    public const Int32 YrTris = 17;
    public const Int32 Summer = 35;
    #endregion

    #region Controls
    /// <summary>
    /// pnl_indistrict and pnl_notindistrict are set opposite each other on the first request, so
    /// exactly one of them is shown.
    /// </summary>
    protected Panel pnl_indistrict;
    protected Label lbl_indistrict;
    protected Panel pnl_notindistrict;

    protected Panel pnl_search;
    protected UpdatePanel update_panel_search;

    // term selection
    protected Panel pnl_term_end_day;
    protected Label lbl_term_type;
    /// <summary>
    /// Bound from the loaded term types with TermTypeID as the value. The Year and YrTris removals
    /// and the Qtr1 default find their items only if those IDs equal the term code constants.
    /// </summary>
    protected DropDownList ddl_term_types;

    /// <summary>
    /// Each term list gets its saved choice on first load, with defaults "4" (Qtr1), "2" (Sem1),
    /// "8" (Tri1) and "11" (Hex1), so each list needs an item with that value. rbl_summer simply
    /// starts at its first item.
    /// </summary>
    protected RadioButtonList rbl_Quarters;
    protected RadioButtonList rbl_Semesters;
    protected RadioButtonList rbl_Trimesters;
    protected RadioButtonList rbl_Weeks;
    protected RadioButtonList rbl_summer;
    protected RadioButtonList rbl_select;

    protected PlaceHolder ph_sequential;
    protected Label lbl_student;
    protected Label lbl_student_from;
    protected TextBox txt_student_from;
    protected Label lbl_student_to;
    protected TextBox txt_student_to;

    protected PlaceHolder ph_grade;
    protected Label lbl_grade;
    protected Label lbl_grade_from;
    protected DropDownList ddl_grade_from;
    protected Label lbl_grade_to;
    protected DropDownList ddl_grade_to;

    protected PlaceHolder ph_advisor;
    protected Label lbl_advisor;
    protected Label lbl_advisor_from;
    protected TextBox txt_advisor_from;
    protected Label lbl_advisor_to;
    protected TextBox txt_advisor_to;

    protected PlaceHolder ph_random;
    protected Label lbl_find;
    protected Telerik.Web.UI.RadComboBox wc_students;
    protected ListBox lbox_student_sub;

    protected Label lbl_gpas;
    protected Label lbl_grading;
    protected Label lbl_attendance;
    protected Label lbl_options;

    /// <summary>
    /// Items are addressed by index in Page_Load, and each index is paired there with one
    /// preference key; for example cbl_gpa index 0 takes ReportCards_CUMGPA, 1 ReportCards_TermGPA
    /// and 2 ReportCards_YearGPA. Reordering items in the markup pairs them with the wrong saved
    /// settings.
    /// </summary>
    protected CheckBoxList cbl_gpa;
    protected CheckBoxList cbl_include;
    protected CheckBoxList cbl_attendance;
    protected CheckBoxList cbl_options;

    // email options
    protected Panel pnl_EmailSettings;
    /// <summary>
    /// On first load every email control starts disabled or hidden, and the reply-to box is the
    /// only one that gets a saved value.
    /// </summary>
    protected UpdatePanel up_Email;
    protected CheckBox cb_email;
    protected CheckBox cb_email_student;
    protected Label lbl_reply_to;
    protected TextBox txt_reply_to;
    protected PlaceHolder ph_cc;
    protected Label lbl_cc;
    protected TextBox txt_cc;
    protected Label lbl_bcc;
    protected TextBox txt_bcc;
    protected Label lbl_email_attachments;
    protected FileUpload FileUpload1;
    protected FileUpload FileUpload2;

    protected PlaceHolder ph_email_message;
    protected Label lbl_Email_Message;
    protected Telerik.Web.UI.RadEditor rad_editor_email_body;

    // buttons row
    protected Button btn_search;
    /// <summary>
    /// btn_print and btn_Export are registered in Page_Load as full postback controls, so they do
    /// not run as partial updates inside the update panels.
    /// </summary>
    protected Button btn_print;
    protected Button btn_Export;
    protected progress ucProgress;

    // tabs
    protected AjaxControlToolkit.TabContainer TabContainer1;
    protected AjaxControlToolkit.TabPanel TabPanel_sections;
    protected Panel pnl_data;
    protected UpdatePanel update_panel_data;
    protected Repeater rpt_student;

    // formatting tab
    protected AjaxControlToolkit.TabPanel TabPanel_format;
    protected Panel pnl_formatting;
    protected UpdatePanel update_panel_format;
    protected Label lbl_form_height;
    protected Label lbl_font_size;
    protected Label lbl_line_spacing;
    protected RadioButtonList rbl_form_height;
    protected DropDownList ddl_font_size;
    protected DropDownList ddl_line_spacing;

    protected Label lbl_line1_header1;
    protected Label lbl_line1_header2;
    protected Label lbl_line1_header3;
    protected Label lbl_line1_header4;
    protected Label lbl_line1_header5;
    protected Label lbl_line1_header6;
    protected Label lbl_line1_header7;
    protected Label lbl_line1_header8;
    protected Label lbl_line1_header9;
    protected Label lbl_line1_header10;
    protected Label lbl_line1_header11;
    protected TextBox txt_line1_header1;
    protected TextBox txt_line1_header2;
    protected TextBox txt_line1_header3;
    protected TextBox txt_line1_header4;
    protected TextBox txt_line1_header5;
    protected TextBox txt_line1_header6;
    protected TextBox txt_line1_header7;
    protected TextBox txt_line1_header8;
    protected TextBox txt_line1_header9;
    protected TextBox txt_line1_header10;
    protected TextBox txt_line1_header11;

    protected Label lbl_line2_header1;
    protected Label lbl_line2_header2;
    protected Label lbl_line2_header3;
    protected Label lbl_line2_header4;
    protected Label lbl_line2_header5;
    protected Label lbl_line2_header6;
    protected Label lbl_line2_header7;
    protected Label lbl_line2_header8;
    protected Label lbl_line2_header9;
    protected Label lbl_line2_header10;
    protected Label lbl_line2_header11;
    protected Label lbl_line2_header12;
    protected Label lbl_line2_header13;
    protected Label lbl_line2_header14;
    protected TextBox txt_line2_header1;
    protected TextBox txt_line2_header2;
    protected TextBox txt_line2_header3;
    protected TextBox txt_line2_header4;
    protected TextBox txt_line2_header5;
    protected TextBox txt_line2_header6;
    protected TextBox txt_line2_header7;
    protected TextBox txt_line2_header8;
    protected TextBox txt_line2_header9;
    protected TextBox txt_line2_header10;
    protected TextBox txt_line2_header11;
    protected TextBox txt_line2_header12;
    protected TextBox txt_line2_header13;
    protected TextBox txt_line2_header14;

    protected Label lbl_line3_header1;
    protected Label lbl_line3_header2;
    protected Label lbl_line3_header3;
    protected Label lbl_line3_header4;
    protected Label lbl_line3_header5;
    protected Label lbl_line3_header6;
    protected Label lbl_line3_header7;
    protected Label lbl_line3_header8;
    protected Label lbl_line3_header9;
    protected Label lbl_line3_header10;
    protected Label lbl_line3_header11;
    protected Label lbl_line3_header12;
    protected Label lbl_line3_header13;
    protected TextBox txt_line3_header1;
    protected TextBox txt_line3_header2;
    protected TextBox txt_line3_header3;
    protected TextBox txt_line3_header4;
    protected TextBox txt_line3_header5;
    protected TextBox txt_line3_header6;
    protected TextBox txt_line3_header7;
    protected TextBox txt_line3_header8;
    protected TextBox txt_line3_header9;
    protected TextBox txt_line3_header10;
    protected TextBox txt_line3_header11;
    protected TextBox txt_line3_header12;
    protected TextBox txt_line3_header13;

    protected Button btn_defaults;
    protected Button btn_update_format;

    // messages tab
    protected AjaxControlToolkit.TabPanel TabPanel_messages;
    protected Panel pnl_messages;
    protected UpdatePanel update_panel_messages;
    protected Label lbl_print_message;
    protected Label lbl_message;
    /// <summary>
    /// One check box and text box per grade 0 to 12 plus one pair for all grades, filled by
    /// LoadMessages from fourteen message rows.
    /// </summary>
    protected CheckBox cb_grade_all;
    protected TextBox txt_message_grade_all;
    protected CheckBox cb_grade_0;
    protected TextBox txt_message_grade_0;
    protected CheckBox cb_grade_1;
    protected TextBox txt_message_grade_1;
    protected CheckBox cb_grade_2;
    protected TextBox txt_message_grade_2;
    protected CheckBox cb_grade_3;
    protected TextBox txt_message_grade_3;
    protected CheckBox cb_grade_4;
    protected TextBox txt_message_grade_4;
    protected CheckBox cb_grade_5;
    protected TextBox txt_message_grade_5;
    protected CheckBox cb_grade_6;
    protected TextBox txt_message_grade_6;
    protected CheckBox cb_grade_7;
    protected TextBox txt_message_grade_7;
    protected CheckBox cb_grade_8;
    protected TextBox txt_message_grade_8;
    protected CheckBox cb_grade_9;
    protected TextBox txt_message_grade_9;
    protected CheckBox cb_grade_10;
    protected TextBox txt_message_grade_10;
    protected CheckBox cb_grade_11;
    protected TextBox txt_message_grade_11;
    protected CheckBox cb_grade_12;
    protected TextBox txt_message_grade_12;
    protected Button btn_clear;
    protected Button btn_update_messages;
    #endregion
    #region Page_Load
    /// <summary>
    /// Runs on every request. Postbacks only get the script manager setup, and everything inside
    /// the IsPostBack check happens on the first request.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        ScriptManager scriptManager = ScriptManager.GetCurrent(this.Page);
        // AsyncPostBackTimeout is in seconds, so a partial postback may run up to 900 seconds (15
        // minutes) before it times out.
        scriptManager.AsyncPostBackTimeout = 900;
        // Registering these buttons makes them trigger a full postback even inside an UpdatePanel,
        // so their handlers return a normal full response rather than a partial one.
        scriptManager.RegisterPostBackControl(btn_Export);
        scriptManager.RegisterPostBackControl(btn_print);
        if (!Page.IsPostBack)
        {
            // The two branches show one panel and hide the other, and the else branch returns at
            // once, so the setup below runs only after the first branch.
            if (!Lic_Specs.LoggedIntoDistrict())
            {
                pnl_notindistrict.Visible = true;
                pnl_indistrict.Visible = false;
            }
            else
            {
                pnl_notindistrict.Visible = false;
                pnl_indistrict.Visible = true;
                return;
            }
            CurrentUserSettings.GetCurrentUserPriv(3);
            // Term types come from the data layer and bind with TermTypeID as the value, which is
            // what the term code constants are compared against.
            ddl_term_types.DataSource = ElsaVo.Courses.LoadTermTypes();
            ddl_term_types.DataValueField = "TermTypeID";
            ddl_term_types.DataTextField = "TermTypeDescription";
            ddl_term_types.DataBind();
            // Removal is by value, so the items valued "1" and "17" disappear and every other term
            // type stays selectable.
            ddl_term_types.Items.Remove(ddl_term_types.Items.FindByValue(Year.ToString()));
            ddl_term_types.Items.Remove(ddl_term_types.Items.FindByValue(YrTris.ToString()));
            // Restores the saved term type for the year after Session["schoolSpecsYear"],
            // defaulting to "4". Convert.ToInt16 on a missing session value yields 0, which makes
            // the year argument 1. Setting a value that is absent from a filled list throws
            // ArgumentOutOfRangeException.
            ddl_term_types.SelectedValue = PrireTia.Common.LoadPreference(Convert.ToInt16(Session["schoolSpecsYear"]) + 1, "ReportCards_CurrentTermType", Qtr1.ToString());

            // ManageTerms runs after the term type is chosen and before the term radio lists get
            // their saved values, so it sees the final term type.
            ManageTerms();
            // Each term list restores its own saved choice with the same year argument; with no
            // saved quarter, for example, the default "4" selects the item valued Qtr1.
            rbl_Semesters.SelectedValue = PrireTia.Common.LoadPreference(Convert.ToInt16(Session["schoolSpecsYear"]) + 1, "ReportCards_CurrentSem", Sem1.ToString());
            rbl_Quarters.SelectedValue = PrireTia.Common.LoadPreference(Convert.ToInt16(Session["schoolSpecsYear"]) + 1, "ReportCards_CurrentQtr", Qtr1.ToString());
            rbl_Trimesters.SelectedValue = PrireTia.Common.LoadPreference(Convert.ToInt16(Session["schoolSpecsYear"]) + 1, "ReportCards_CurrentTri", Tri1.ToString());
            rbl_Weeks.SelectedValue = PrireTia.Common.LoadPreference(Convert.ToInt16(Session["schoolSpecsYear"]) + 1, "ReportCards_CurrentHex", Hex1.ToString());
            rbl_summer.SelectedIndex = 0;

            // The selection mode is set to "G" before ManageSelect runs, so ManageSelect always
            // sees that value on first load.
            rbl_select.SelectedValue = "G";
            ManageSelect();

            // Both loaders index rows directly and throw if their tables hold fewer rows than they
            // read.
            LoadFormats();
            LoadMessages();

            // Email starts off: the checkbox, recipients, student option and uploads are disabled,
            // the boxes carry the readonly CSS class, and the message editor is hidden.
            cb_email.Enabled = false;
            txt_reply_to.Enabled = false;
            txt_reply_to.CssClass = "textbox_readonly";
            // Uses the LoadPreference overload without the year argument, with an empty reply-to
            // as the fallback.
            txt_reply_to.Text = PrireTia.Common.LoadPreference("ReportCards_ReplyTo", "");

            txt_cc.Enabled = false;
            txt_cc.CssClass = "textbox_readonly";
            txt_bcc.Enabled = false;
            txt_bcc.CssClass = "textbox_readonly";
            cb_email_student.Enabled = false;
            cb_email_student.Checked = false;
            FileUpload1.Enabled = false;
            FileUpload2.Enabled = false;
            ph_email_message.Visible = false;

            btn_print.Enabled = true;

            // Without the lic_StdsAndBenchmarks flag, options item 1 is only hidden by CSS. It
            // stays in the list, its Selected state is still loaded below from
            // ReportCards_IncludeBenchmarkInstances, and a browser still posts it when checked.
            if(!Lic_Specs.CurrentBuildingSpecs().lic_StdsAndBenchmarks)
            {
                cbl_options.Items[1].Attributes.Add("style", "display:none");
            }

            // Each item takes a boolean preference, with true passed as the fallback.
            cbl_include.Items[0].Selected= PrireTia.Common.LoadPreference("ReportCards_IncludeClassRank", true);
            cbl_include.Items[1].Selected = PrireTia.Common.LoadPreference("ReportCards_IncludeHonorRoll", true);
            cbl_include.Items[2].Selected = PrireTia.Common.LoadPreference("ReportCards_IncludeGradCredit", true);

            // GPA items are set out of index order, but each index has its own key, so the order
            // of these three assignments does not matter.
            cbl_gpa.Items[1].Selected = PrireTia.Common.LoadPreference("ReportCards_TermGPA", true);
            cbl_gpa.Items[2].Selected = PrireTia.Common.LoadPreference("ReportCards_YearGPA", true);
            cbl_gpa.Items[0].Selected = PrireTia.Common.LoadPreference("ReportCards_CUMGPA", true);

            cbl_attendance.Items[0].Selected = PrireTia.Common.LoadPreference("ReportCards_ShowAttendance", true);
            cbl_attendance.Items[1].Selected = PrireTia.Common.LoadPreference("ReportCards_SplitExUnexAtt", true);
            cbl_attendance.Items[2].Selected = PrireTia.Common.LoadPreference("ReportCards_IncludeExTardies", true);
            // With attendance display off, the three dependent items are cleared and disabled,
            // overriding the split and tardy preferences just loaded. Item 3 has no preference of
            // its own and is only changed here.
            if (!cbl_attendance.Items[0].Selected)
            {
                cbl_attendance.Items[1].Selected = false;
                cbl_attendance.Items[2].Selected = false;
                cbl_attendance.Items[3].Selected = false;

                cbl_attendance.Items[1].Enabled = false;
                cbl_attendance.Items[2].Enabled = false;
                cbl_attendance.Items[3].Enabled = false;
            }

            // This preference comes through a different helper that takes an explicit connection
            // and the leading arguments 0 and -1, and returns text with "True" as the fallback.
            // bool.Parse accepts "True" or "False" in any letter case and throws FormatException
            // on anything else.
            MySql.Data.MySqlClient.MySqlConnection connection = new MySql.Data.MySqlClient.MySqlConnection(TelmeLio.DataAccess.ConnectionString());
            cbl_options.Items[0].Selected = bool.Parse(GalmeNia.Common_thread_safe.LoadKeyValueFromPreference(0, -1, "ReportCards_UseLegalName", true.ToString(), connection));
            // The benchmark and contact-sort options fall back to false, unlike the preferences
            // above.
            cbl_options.Items[1].Selected = PrireTia.Common.LoadPreference("ReportCards_IncludeBenchmarkInstances", false);
            cbl_options.Items[2].Selected = PrireTia.Common.LoadPreference("ReportCards_SortByPrimaryContact", false);
        }
    }
    #endregion
    #region Format Report
    /// <summary>
    /// Copies the formatting options and header series for the current year and building into the
    /// formatting tab. It needs at least one options row and three header rows.
    /// </summary>
    protected void LoadFormats()
    {
        // Both table names come from GetYearAndBuildingNumTablename, so each year and building has
        // its own pair of tables.
        string headerTableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_ReportCardFormattingOptionsHeaderSeries");
        string optionsTableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_ReportCardFormattingOptions");

        // Only the first options row is read. Its FormHeight, FontSize and LineSpacing must each
        // match an item value in the matching control, or setting SelectedValue throws.
        System.Data.DataTable optionTable =  TelmeLio.DataAccess.RunSqlQuerywithDataTable(string.Concat("SELECT IsFormattingInitialized, FormHeight, FontSize, LineSpacing FROM ", optionsTableName,";"));
        rbl_form_height.SelectedValue = optionTable.Rows[0]["FormHeight"].ToString();
        ddl_font_size.SelectedValue = optionTable.Rows[0]["FontSize"].ToString();
        ddl_line_spacing.SelectedValue= optionTable.Rows[0]["LineSpacing"].ToString();

        System.Data.DataTable dtHeadersSeries;
        // ORDER BY LineNumber puts the first header line in row 0, the second in row 1 and the
        // third in row 2. The assignments below depend on that position.
        dtHeadersSeries = TelmeLio.DataAccess.RunSqlQuerywithDataTable(string.Concat("SELECT LineNumber ",
                                                                                     ", HeaderSeries01 ",
                                                                                     ", HeaderSeries02 ",
                                                                                     ", HeaderSeries03 ",
                                                                                     ", HeaderSeries04 ",
                                                                                     ", HeaderSeries05 ",
                                                                                     ", HeaderSeries06 ",
                                                                                     ", HeaderSeries07 ",
                                                                                     ", HeaderSeries08 ",
                                                                                     ", HeaderSeries09 ",
                                                                                     ", HeaderSeries10 ",
                                                                                     ", HeaderSeries11 ",
                                                                                     ", HeaderSeries12 ",
                                                                                     ", HeaderSeries13 ",
                                                                                     ", HeaderSeries14 ",
                                                                        " FROM ", headerTableName,
                                                                        " ORDER BY LineNumber;"
                                                                      )
                                                            );
        
        txt_line1_header1.Text = dtHeadersSeries.Rows[0]["HeaderSeries01"].ToString();
        txt_line1_header2.Text = dtHeadersSeries.Rows[0]["HeaderSeries02"].ToString();
        txt_line1_header3.Text = dtHeadersSeries.Rows[0]["HeaderSeries03"].ToString();
        txt_line1_header4.Text = dtHeadersSeries.Rows[0]["HeaderSeries04"].ToString();
        txt_line1_header5.Text = dtHeadersSeries.Rows[0]["HeaderSeries05"].ToString();
        txt_line1_header6.Text = dtHeadersSeries.Rows[0]["HeaderSeries06"].ToString();
        txt_line1_header7.Text = dtHeadersSeries.Rows[0]["HeaderSeries07"].ToString();
        txt_line1_header8.Text = dtHeadersSeries.Rows[0]["HeaderSeries08"].ToString();
        txt_line1_header9.Text = dtHeadersSeries.Rows[0]["HeaderSeries09"].ToString();
        txt_line1_header10.Text = dtHeadersSeries.Rows[0]["HeaderSeries10"].ToString();
        txt_line1_header11.Text = dtHeadersSeries.Rows[0]["HeaderSeries11"].ToString();

        txt_line2_header1.Text = dtHeadersSeries.Rows[1]["HeaderSeries01"].ToString();
        txt_line2_header2.Text = dtHeadersSeries.Rows[1]["HeaderSeries02"].ToString();
        txt_line2_header3.Text = dtHeadersSeries.Rows[1]["HeaderSeries03"].ToString();
        txt_line2_header4.Text = dtHeadersSeries.Rows[1]["HeaderSeries04"].ToString();
        txt_line2_header5.Text = dtHeadersSeries.Rows[1]["HeaderSeries05"].ToString();
        txt_line2_header6.Text = dtHeadersSeries.Rows[1]["HeaderSeries06"].ToString();
        txt_line2_header7.Text = dtHeadersSeries.Rows[1]["HeaderSeries07"].ToString();
        txt_line2_header8.Text = dtHeadersSeries.Rows[1]["HeaderSeries08"].ToString();
        txt_line2_header9.Text = dtHeadersSeries.Rows[1]["HeaderSeries09"].ToString();
        txt_line2_header10.Text = dtHeadersSeries.Rows[1]["HeaderSeries10"].ToString();
        txt_line2_header11.Text = dtHeadersSeries.Rows[1]["HeaderSeries11"].ToString();
        txt_line2_header12.Text = dtHeadersSeries.Rows[1]["HeaderSeries12"].ToString();
        txt_line2_header13.Text = dtHeadersSeries.Rows[1]["HeaderSeries13"].ToString();
        txt_line2_header14.Text = dtHeadersSeries.Rows[1]["HeaderSeries14"].ToString();

        txt_line3_header1.Text = dtHeadersSeries.Rows[2]["HeaderSeries01"].ToString();
        txt_line3_header2.Text = dtHeadersSeries.Rows[2]["HeaderSeries02"].ToString();
        txt_line3_header3.Text = dtHeadersSeries.Rows[2]["HeaderSeries03"].ToString();
        txt_line3_header4.Text = dtHeadersSeries.Rows[2]["HeaderSeries04"].ToString();
        txt_line3_header5.Text = dtHeadersSeries.Rows[2]["HeaderSeries05"].ToString();
        txt_line3_header6.Text = dtHeadersSeries.Rows[2]["HeaderSeries06"].ToString();
        txt_line3_header7.Text = dtHeadersSeries.Rows[2]["HeaderSeries07"].ToString();
        txt_line3_header8.Text = dtHeadersSeries.Rows[2]["HeaderSeries08"].ToString();
        txt_line3_header9.Text = dtHeadersSeries.Rows[2]["HeaderSeries09"].ToString();
        txt_line3_header10.Text = dtHeadersSeries.Rows[2]["HeaderSeries10"].ToString();
        txt_line3_header11.Text = dtHeadersSeries.Rows[2]["HeaderSeries11"].ToString();
        txt_line3_header12.Text = dtHeadersSeries.Rows[2]["HeaderSeries12"].ToString();
        txt_line3_header13.Text = dtHeadersSeries.Rows[2]["HeaderSeries13"].ToString();
    }
    #endregion
    #region Messages
    /// <summary>
    /// Fills the messages tab with a print flag and a message text for each grade. Rows are matched
    /// to grades by position, not by GradeNum.
    /// </summary>
    protected void LoadMessages()
    {
        string messageTableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("ReportCardMessages"); 

        // The query has no ORDER BY, so the table must return its fourteen rows in grade order for
        // each box to get its own grade's message.
        System.Data.DataTable messagesTable = TelmeLio.DataAccess.RunSqlQuerywithDataTable(string.Concat("SELECT GradeNum, IsPrintMessage, TheMessage FROM ", messageTableName, ";"));
        // grade 0
        cb_grade_0.Checked = Convert.ToBoolean(messagesTable.Rows[0]["IsPrintMessage"]);
        cb_grade_1.Checked = Convert.ToBoolean(messagesTable.Rows[1]["IsPrintMessage"]);
        cb_grade_2.Checked = Convert.ToBoolean(messagesTable.Rows[2]["IsPrintMessage"]);
        cb_grade_3.Checked = Convert.ToBoolean(messagesTable.Rows[3]["IsPrintMessage"]);
        cb_grade_4.Checked = Convert.ToBoolean(messagesTable.Rows[4]["IsPrintMessage"]);
        cb_grade_5.Checked = Convert.ToBoolean(messagesTable.Rows[5]["IsPrintMessage"]);
        cb_grade_6.Checked = Convert.ToBoolean(messagesTable.Rows[6]["IsPrintMessage"]);
        cb_grade_7.Checked = Convert.ToBoolean(messagesTable.Rows[7]["IsPrintMessage"]);
        cb_grade_8.Checked = Convert.ToBoolean(messagesTable.Rows[8]["IsPrintMessage"]);
        cb_grade_9.Checked = Convert.ToBoolean(messagesTable.Rows[9]["IsPrintMessage"]);
        // Rows past 9 are indexed with term constants whose values line up: Tri3 is 10, Hex1 is 11
        // and Hex2 is 12, so grades 10 to 12 read rows 10 to 12.
        cb_grade_10.Checked = Convert.ToBoolean(messagesTable.Rows[Tri3]["IsPrintMessage"]);
        cb_grade_11.Checked = Convert.ToBoolean(messagesTable.Rows[Hex1]["IsPrintMessage"]);
        cb_grade_12.Checked = Convert.ToBoolean(messagesTable.Rows[Hex2]["IsPrintMessage"]);
        // The all-grades flag comes from row 13, the value of Hex3.
        cb_grade_all.Checked = Convert.ToBoolean(messagesTable.Rows[Hex3]["IsPrintMessage"]);


        // Message text uses the same row-to-grade mapping as the flags above.
        txt_message_grade_0.Text = messagesTable.Rows[0]["TheMessage"].ToString();
        txt_message_grade_1.Text = messagesTable.Rows[1]["TheMessage"].ToString();
        txt_message_grade_2.Text = messagesTable.Rows[2]["TheMessage"].ToString();
        txt_message_grade_3.Text = messagesTable.Rows[3]["TheMessage"].ToString();
        txt_message_grade_4.Text = messagesTable.Rows[4]["TheMessage"].ToString();
        txt_message_grade_5.Text = messagesTable.Rows[5]["TheMessage"].ToString();
        txt_message_grade_6.Text = messagesTable.Rows[6]["TheMessage"].ToString();
        txt_message_grade_7.Text = messagesTable.Rows[7]["TheMessage"].ToString();
        txt_message_grade_8.Text = messagesTable.Rows[8]["TheMessage"].ToString();
        txt_message_grade_9.Text = messagesTable.Rows[9]["TheMessage"].ToString();
        txt_message_grade_10.Text = messagesTable.Rows[Tri3]["TheMessage"].ToString();
        txt_message_grade_11.Text = messagesTable.Rows[Hex1]["TheMessage"].ToString();
        txt_message_grade_12.Text = messagesTable.Rows[Hex2]["TheMessage"].ToString();
        txt_message_grade_all.Text = messagesTable.Rows[Hex3]["TheMessage"].ToString();

        // Update() refreshes this panel's content during an asynchronous postback. When called
        // from Page_Load on the first request, the whole page renders anyway.
        update_panel_messages.Update();
    }
    #endregion
}
