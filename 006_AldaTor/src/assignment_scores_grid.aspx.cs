/*
 * Builds an assignment-score grid for the course section chosen in the dropdown: one row per
 * student still in class, a term grade, and one column per assignment in the date range holding
 * each score, with * when it has a note. GenerateMainDataTable does all querying and grade
 * calculation and also fills the header labels and the hidden teacher-name field. The search, CSV
 * export and PDF handlers each call it, then bind, export or draw its result. Page_Load runs setup
 * once per visit, and the PDF path splits assignment columns into bands that fit a landscape page.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;
using System.Linq;
using AldaTor;
using PrireTia;
//extra
using System.IO;
using iTextSharp.text;
using iTextSharp.text.pdf;


public partial class assignment_scores_grid : System.Web.UI.Page
{
    //controls
    protected Panel pnl_courses_loaded_NOT;
    protected Label lbl_run_office_to_teacher;
    protected progress ucProgress;
    protected Panel pnl_courses_loaded;
    protected UpdatePanel update_panel_search;
    /// <summary>
    /// Holds the section teacher's name across postbacks; GenerateMainDataTable writes it on each
    /// run and the export and PDF handlers read it right after, for their titles.
    /// </summary>
    protected HiddenField hdn_teacher_name;
    protected Label lbl_default_term;
    protected Label lbl_instructions;
    protected Label lbl_courses;
    protected DropDownList ddl_courses;
    protected Label lbl_from_date;
    protected TextBox txt_from_date;
    protected ImageButton img_btn1;
    protected AjaxControlToolkit.CalendarExtender CalendarExtender1;
    protected Label lbl_to_date;
    protected TextBox txt_to_date;
    protected ImageButton img_btn2;
    protected AjaxControlToolkit.CalendarExtender CalendarExtender2;
    /// <summary>
    /// Item 0 selected means students are shown by name and sorted by class order and name; any
    /// other choice shows and sorts by StudentID. GenerateMainDataTable drops the unused column,
    /// and the PDF code reads the same choice to pick which column to print.
    /// </summary>
    protected RadioButtonList rbl_student;
    protected Button btn_search;
    protected Button btn_print;
    protected Button btn_print_pdf;
    protected Button btn_export;
    protected Panel pnl_main;
    protected UpdatePanel update_panel_main;
    protected PlaceHolder ph_header;
    protected Label lbl_school;
    protected Label lbl_title;
    protected Label lbl_date_range;
    protected Label lbl_subject;
    protected Label lbl_subject_data;
    protected Label lbl_teacher_name;
    protected Label lbl_teacher_name_data;
    protected Label lbl_period;
    protected Label lbl_period_data;
    protected Label lbl_term;
    protected Label lbl_term_data;
    /// <summary>
    /// Bound to the table from GenerateMainDataTable, whose columns are the student name or ID,
    /// 'Grade ' (with a trailing space), Locked, then one column per assignment.
    /// </summary>
    protected GridView gv_main;
    protected PlaceHolder ph_footer;
    protected Label lbl_legend;

    /// <summary>
    /// Only the script-manager registration runs on every request; everything else runs on the
    /// first GET only, so postbacks keep the user's dropdown and date entries.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        // Export and PDF buttons must cause full postbacks because their handlers replace the
        // response with a file download, which an asynchronous UpdatePanel postback cannot
        // deliver.
        ScriptManager scriptManager = ScriptManager.GetCurrent(Page);
        scriptManager.RegisterPostBackControl(btn_export);
        scriptManager.RegisterPostBackControl(btn_print_pdf);

        if (!IsPostBack)
        {
            //-----below-security--from--another--teacher
            if (Convert.ToInt32(Session["SubstituteNumber"]) > 0 && !Convert.ToBoolean(Session["IsSubstituteGradebookAccess"]))
            {
                // Substitutes without gradebook access are sent away; Response.Redirect with one
                // argument ends the response, so none of the setup below runs for them.
                Context.Response.Redirect("~/NotAuth.aspx");
            }
            //-----above-security--from--another--teacher

            //labels	
            lbl_instructions.Text = "This report prints student scores in a gradebook page format:  assignments across the top, students down the left.  (Only assignments on or before the date entered in the box are printed.)";

            //default term from year
            string default_term = Convert.ToString(Gradebook.GetSessionObj("DefaultTermCodeDesc"));
            lbl_default_term.Text = default_term;

            //defaults for dates
            string end_date = DateTime.Now.Date.Month.ToString() + "/" + DateTime.Now.Date.Day.ToString() + "/" + DateTime.Now.Date.Year.ToString();
            // Defaults the to-date to today as month/day/year without zero padding; the from-date
            // stays blank, which GenerateMainDataTable treats as an open start.
            txt_to_date.Text = end_date;

            //control states at load
            ph_header.Visible = false;
            // Header, footer and print stay off until a search returns at least one row.
            ph_footer.Visible = false;
            btn_print.Enabled = false;

            //load dropdowns
            LoadTeacherCourseSections();

            //pnl enable or disable
            if (ddl_courses.Items.Count < 1)
            {
                pnl_courses_loaded_NOT.Visible = true;
                pnl_courses_loaded.Visible = false;
                // With no courses only the notice panel shows, and returning here also skips
                // restoring the saved course, which would have nothing to select.
                return;
            }

            //load session variables
            string ss_course_sectionnum = (Session["CourseNumberSection"]).ToString();

            //set dropdowns	after screen re-load
            if (ss_course_sectionnum != "") { ddl_courses.SelectedValue = ss_course_sectionnum; } //else leave defaults 

            //hide teacher error msg
            pnl_courses_loaded_NOT.Visible = false;
            pnl_courses_loaded.Visible = true;
        }//load once
    }

    /// <summary>
    /// Fills the course dropdown for the current teacher and the session's default term, then
    /// removes sections owned by another teacher whose Teacher2GradebookAccess flag is 1; the
    /// teacher's own rows, and other teachers' rows with any other flag value, stay.
    /// </summary>
    protected void LoadTeacherCourseSections()
    {
        //header new
        int teacher_num = Gradebook.GetCurrentTeacherNum();
        bool IsIncludeExamsInCourseMenus = Convert.ToBoolean(Gradebook.GetSessionObj("IsIncludeExamsInCourseMenus"));
        bool IsIncludeStudentCount = true;
        int selected_term_code = Convert.ToInt32(Gradebook.GetSessionObj("DefaultTermCode"));

        //get combined course list
        DataTable main_dt = Gradebook.LoadTeacherCourseSectionsAndSecondarySections(teacher_num, IsIncludeStudentCount, selected_term_code, IsIncludeExamsInCourseMenus, 0);

        // Marking every row Unchanged first means Delete below only flags a row instead of
        // removing it at once, so Rows.Count and the index i stay stable while the loop runs.
        main_dt.AcceptChanges();
        for (int i = 0; i < main_dt.Rows.Count; i++)
        {
            int table_tch_num = Convert.ToInt32(main_dt.Rows[i]["TeacherNumber"]);
            int table_tch2_access = Convert.ToInt32(main_dt.Rows[i]["Teacher2GradebookAccess"]);

            if (teacher_num != table_tch_num)
            {
                if (table_tch2_access == 1) //if others course then check gradebookaccess flag in Teacher2 field
                {
                    main_dt.Rows[i].Delete();
                }
            }
        }
        // Only now are the flagged rows actually removed, before the list is bound.
        main_dt.AcceptChanges();

        //at end when done
        ddl_courses.DataSource = main_dt;
        // Each value is three numbers joined by X and Y, which GenerateMainDataTable splits back
        // into course, section and term code.
        ddl_courses.DataValueField = "CourseNumberSection";
        ddl_courses.DataTextField = "CourseSectionName";
        ddl_courses.DataBind();
    }

    /// <summary>
    /// Remembers the chosen section in Session so the next first-time load in Page_Load preselects
    /// it.
    /// </summary>
    protected void ddl_courses_SelectedIndexChanged(object sender, EventArgs e)
    {
        //save for later use
        string course_num_section = ddl_courses.SelectedValue;
        Session["CourseNumberSection"] = course_num_section;
    }

    /// <summary>
    /// Binds the grid and reveals header, footer and print only when rows came back; a search that
    /// returns no rows leaves those controls as a previous search set them.
    /// </summary>
    protected void btn_search_Click(object sender, EventArgs e)
    {
        //main datatable
        string selected_term_desc;
        string selected_course_name;
        string selected_period_num;
        // The out values are not needed here because GenerateMainDataTable already wrote them into
        // the header labels.
        DataTable main_dt = GenerateMainDataTable(out selected_term_desc, out selected_course_name, out selected_period_num);

        //load data
        gv_main.DataSource = main_dt;
        gv_main.DataBind();

        //after data
        if (main_dt.Rows.Count > 0)
        {
            btn_print.Enabled = true;
            ph_header.Visible = true;
            ph_footer.Visible = true;
        }

        //update result panel
        update_panel_main.Update();
    }

    /// <summary>
    /// Exports the same table as CSV: the Locked column is dropped, two title lines are inserted as
    /// data rows above the students, and the table plus file settings go through Session to
    /// Common.ExportFile_To_Text.
    /// </summary>
    protected void btn_export_Click(object sender, EventArgs e)
    {
        //main datatable
        string grade_term_code_desc;
        string course_name;
        string period_number;
        DataTable main_dt = GenerateMainDataTable(out grade_term_code_desc, out course_name, out period_number);

        //clean up datatable for csv including headers
        string approved_by_name = hdn_teacher_name.Value;
        main_dt.Columns.Remove("Locked"); //not needed
        //subtitle
        DataRow dr0 = main_dt.NewRow();
        string title_text = "Assignment Scores Grid for " + grade_term_code_desc;
        // Column 0 is whichever of Student or StudentID GenerateMainDataTable kept, so the title
        // lands in the first CSV cell and every other cell of this row stays empty.
        dr0[0] = title_text;
        main_dt.Rows.InsertAt(dr0, 0);
        //secondary
        DataRow dr1 = main_dt.NewRow();
        // Teacher name comes from the hidden field that GenerateMainDataTable set during the call
        // above, so it matches the section just loaded.
        dr1[0] = ("Subject: " + course_name + ", Period: " + period_number + ", Teacher: " + approved_by_name + ", Term: " + grade_term_code_desc);
        main_dt.Rows.InsertAt(dr1, 1);

        //export to csv - session variables
        Session["ExportFileName"] = ("Scores_Grid.csv");
        Session["ExportFileDelimiter"] = (","); //fixed as csv for now
        Session["ExportFileDataTable"] = (main_dt);
        // Two counts the title rows inserted at positions 0 and 1; change both together.
        Session["ExportFileHeaderRowCount"] = ("2");
        // Reads the four Session values set just above to produce the download.
        Common.ExportFile_To_Text();
    }

    /// <summary>
    /// Draws the grid to a landscape Letter PDF in a temp file and streams it as a download.
    /// Positions are tracked as distance down from the page top in pdf_current_y and turned into
    /// PDF coordinates with page.GetTop. Assignment columns are split into bands that fit across
    /// the page; each band prints every student row, starting a new page with a repeated header
    /// whenever the bottom reserve is reached, and ends with the legend.
    /// </summary>
    protected void btn_print_pdf_Click(object sender, EventArgs e)
    {
        string grade_term_desc;
        string course_name;
        string period_number;
        DataTable main_dt = GenerateMainDataTable(out grade_term_desc, out course_name, out period_number);
        // After this removal the columns are student name or ID at 0, 'Grade ' at 1 and
        // assignments from 2 on, which the band logic below depends on.
        main_dt.Columns.Remove("Locked"); //not needed

        //create document
        string pdf_filename = "Scores_Grid.pdf";
        Document document = new Document(PageSize.LETTER);
        string temp_file_name = Path.GetTempFileName();
        // Closing the document also closes this stream by default in iTextSharp, which lets the
        // file be read back and deleted afterwards.
        FileStream fileStream = new FileStream(temp_file_name, FileMode.Create);
        PdfWriter writer = PdfWriter.GetInstance(document, fileStream);
        //use below for smaller text and ultra wide assignments count
        document.SetPageSize(iTextSharp.text.PageSize.LETTER.Rotate());

        //open document
        document.Open();
        // page is the rotated 792 by 612 point rectangle; GetLeft, GetRight, GetTop and GetBottom
        // add or subtract a margin from its edges, so all x and y math below is relative to it.
        Rectangle page = document.PageSize;

        //direct objects
        PdfContentByte cb = writer.DirectContent;

        // Line height is 1.2 times the font size, 10.8 pt at the 9 pt default.
        float leading = (float)(1.2); //1.5 = line spacing double / 1.0 = line spacing single

        //line vars
        float groupColTop = 0;
        float groupColBtm = 0;

        //default font
        FontFactory.RegisterDirectory(Server.MapPath(@"~\Reports\fonts\"));

        //vertical position measured down from page top
        float pdf_top_margin = (float)36;
        // pdf_current_y grows downward from the 36 pt top margin; each header line and row adds to
        // it.
        float pdf_current_y = pdf_top_margin;

        //global column widths - do not change here
        float blah_current_font_size = (float).00;
        float pdf_default_font_size = (float)9.0;
        // 9 × 1.30 × 2 / 2 gives 11.7 pt, the step between header lines.
        float pdf_twopt_size_increase = (float)pdf_default_font_size * (float)1.30 * 2 / 2; //next line down after doubling font size

        // Assignment headers are rotated 70 degrees so long names fit over narrow columns.
        Single angle = (float)70; //measured counter-clockwise from horizontal in degrees (20.0)  90.0=is vertical

        Int32 FirstColX = 20;
        Int32 ColPadX = 20;
        Int32 ColStudentX = 0; //left indent for student column
        // ColStudentWidth and ColGradeWidth are right-edge offsets from FirstColX, not the widths
        // of their own columns; both grow below to fit the data.
        Int32 ColStudentWidth = 50;
        Int32 ColGradeWidth = 60;
        // Width of each assignment text box; neighbouring boxes overlap because columns advance by
        // the smaller blah_assignment_width.
        Int32 blah_other_col_widths = 60;
        Int32 blah_lines_per_tallest_assignment = 3;
        // 3 × 1.2 × 9 = 32.4, rounded by Convert.ToInt32 to 32 pt, is the horizontal step between
        // assignment columns; the header band uses the unrounded 32.4 pt as its height.
        Int32 blah_assignment_width = Convert.ToInt32(blah_lines_per_tallest_assignment * leading * (float)Convert.ToDouble(pdf_default_font_size));
        Int32 blah_right_margin_text_cut = 5;
        // 40 pt kept free at the bottom of every page for the legend; the page detector starts a
        // new page once rows reach it.
        Int32 blah_otherH_scratch_for_box = 40;

        Font blah_print_font = GetCurrentFont("Arial", pdf_default_font_size, false, false, false); // to caculate below
        Font blah_print_font_bold = GetCurrentFont("Arial", pdf_default_font_size, true, false, false); // to caculate below
        // Descent of the lowercase alphabet at 9 pt; every text box top and bottom below is
        // shifted by subtracting it.
        blah_current_font_size = (blah_print_font.GetCalculatedBaseFont(false)).GetDescentPoint("abcdefghijklmnopqrstuvwxyz", pdf_default_font_size);

        //section for columns of data
        //-required for max width of output
        for (int i = 0; i < main_dt.Rows.Count; i++)
        {
            // Widens the student column to fit the longest printed name or ID plus 12 pt; e.g. a
            // 120 pt wide name with ColStudentX 0 makes ColStudentWidth 132.
            string tempStr;
            if (rbl_student.Items[0].Selected) { tempStr = main_dt.Rows[i]["Student"].ToString(); }
            else { tempStr = main_dt.Rows[i]["StudentID"].ToString(); }
            float blah1 = blah_print_font.GetCalculatedBaseFont(false).GetWidthPoint(tempStr, blah_print_font.Size);
            if (blah1 > (ColStudentWidth - (ColStudentX + 12)))
            {
                ColStudentWidth = ColStudentX + Convert.ToInt32(blah1) + 12;
            }
        }
        for (int i2 = 0; i2 < main_dt.Rows.Count; i2++)
        {
            // Reads 'Grade ' with its trailing space, the display text built in
            // GenerateMainDataTable, not the numeric Grade column that was removed.
            string tempStr = main_dt.Rows[i2]["Grade "].ToString();
            float blah1 = blah_print_font.GetCalculatedBaseFont(false).GetWidthPoint(tempStr, blah_print_font.Size);
            // Since ColStudentWidth is at least 50, the right side is negative and the first row
            // always resets ColGradeWidth; e.g. ColStudentWidth 132 and a 28 pt grade text give
            // 132 + 28 + 12 = 172, and later rows only raise it.
            if (blah1 > (ColGradeWidth - (ColStudentWidth + 12)))
            {
                ColGradeWidth = ColStudentWidth + Convert.ToInt32(blah1) + 12;
            }
        }

        //if starts wider then first grade column - steps 2 columns since Nth reaching loop requires increment AFTER calc adjust
        int pdf_startcol = 2;
        // pdf_startcol and pdf_endcol bound the current band: columns from startcol up to but not
        // including endcol are printed. The first band starts at 2, the first assignment.
        int pdf_endcol = 0;

        // Each pass prints one band of assignment columns for all students; the next pass
        // continues with the remaining columns on fresh pages.
        do
        {
            // Only the first band (startcol 2) has the Grade column, so its assignments start
            // after ColGradeWidth; later bands start right after the student column.
            Int32 padding_thisX = (pdf_startcol == 2 ? ColGradeWidth : ColStudentWidth);

            //finds last column (not data point)
            int j = pdf_startcol;
            for (; j < main_dt.Columns.Count; j++)
            {
                // Adds columns until the next 60 pt box would reach the right margin. With
                // ColGradeWidth 172, 20 + 172 + 60 + 32n must stay under 772, which allows 17
                // columns in the first band.
                if ((page.GetLeft(FirstColX) + padding_thisX + blah_other_col_widths) >= page.GetRight(ColPadX))
                {
                    break;
                }
                padding_thisX += blah_assignment_width; //blah_assignment_width=increment width for counter-clockwise
            }
            // If all remaining columns fit, j equals the column count, which ends the do-while
            // after this band.
            pdf_endcol = j;

            //finds last row
            bool BadNews_FrstCol = true;
            // True at the start of each band so its first row always opens a new page with a full
            // header.
            for (int i = 0; i < main_dt.Rows.Count; i++) //write rows
            {
                string edited_var_name;

                //page detector
                if (BadNews_FrstCol || (page.GetTop(pdf_current_y) <= page.GetBottom(blah_otherH_scratch_for_box)))
                {
                    // Starts a new page for the first row of a band or when the next row's top has
                    // reached the 40 pt bottom reserve; the header block below then resets
                    // pdf_current_y.
                    document.NewPage();

                    //inits
                    pdf_current_y = pdf_top_margin;
                    // Each header line uses a box from the current y down by font size plus 3,
                    // i.e. 12 pt, offset by the descent value.
                    groupColBtm = page.GetTop(pdf_current_y + (pdf_default_font_size + 3)) - blah_current_font_size;
                    groupColTop = page.GetTop(pdf_current_y) - blah_current_font_size;
                    string title1 = Lic_Specs.CurrentBuildingSpecs().lic_Name;
                    AddToCanvas(cb, title1, blah_print_font_bold, page.GetLeft(20), groupColTop, page.GetRight(20), groupColBtm, (float)(leading * pdf_default_font_size), "Center");
                    pdf_current_y += pdf_twopt_size_increase;
                    //
                    groupColBtm = page.GetTop(pdf_current_y + (pdf_default_font_size + 3)) - blah_current_font_size;
                    groupColTop = page.GetTop(pdf_current_y) - blah_current_font_size;
                    string title2 = ("Assignment Scores Grid for " + grade_term_desc);
                    AddToCanvas(cb, title2, blah_print_font_bold, page.GetLeft(20), groupColTop, page.GetRight(20), groupColBtm, (float)(leading * (float)Convert.ToDouble(pdf_default_font_size)), "Center");
                    pdf_current_y += pdf_twopt_size_increase;
                    //
                    groupColBtm = page.GetTop(pdf_current_y + (pdf_default_font_size + 3)) - blah_current_font_size;
                    groupColTop = page.GetTop(pdf_current_y) - blah_current_font_size;
                    string label_c = ("Course:");
                    AddToCanvas(cb, label_c, blah_print_font_bold, page.GetLeft(20), groupColTop, page.GetRight(20), groupColBtm, (float)(leading * (float)Convert.ToDouble(pdf_default_font_size)), "Default");
                    string date_s_c = (course_name + " - Per " + period_number + " - " + grade_term_desc);
                    AddToCanvas(cb, date_s_c, blah_print_font, page.GetLeft(70), groupColTop, page.GetRight(20), groupColBtm, (float)(leading * (float)Convert.ToDouble(pdf_default_font_size)), "Default");
                    pdf_current_y += pdf_twopt_size_increase;
                    //
                    groupColBtm = page.GetTop(pdf_current_y + (pdf_default_font_size + 3)) - blah_current_font_size;
                    groupColTop = page.GetTop(pdf_current_y) - blah_current_font_size;
                    string teach_c = hdn_teacher_name.Value;
                    string label_t = ("Teacher:");
                    AddToCanvas(cb, label_t, blah_print_font_bold, page.GetLeft(20), groupColTop, page.GetRight(20), groupColBtm, (float)(leading * (float)Convert.ToDouble(pdf_default_font_size)), "Default");
                    AddToCanvas(cb, teach_c, blah_print_font, page.GetLeft(70), groupColTop, page.GetRight(20), groupColBtm, (float)(leading * (float)Convert.ToDouble(pdf_default_font_size)), "Default");
                    // Header lines are school, title, course and teacher, followed by one blank
                    // step before the column headers.
                    pdf_current_y += pdf_twopt_size_increase; //one more
                    //
                    pdf_current_y += pdf_twopt_size_increase; //total 4 needed
                    //
                    groupColBtm = page.GetTop(pdf_current_y + blah_lines_per_tallest_assignment * leading * (float)Convert.ToDouble(pdf_default_font_size)) - blah_current_font_size;
                    // The band for rotated assignment names is three lines (32.4 pt) tall;
                    // TopHeader sits two lines down so the Student and Grade labels land at the
                    // band's bottom, beside where the rotated names start.
                    groupColTop = page.GetTop(pdf_current_y) - blah_current_font_size;
                    float TopHeader = page.GetTop(pdf_current_y + (blah_lines_per_tallest_assignment - 1) * leading * (float)Convert.ToDouble(pdf_default_font_size)) - blah_current_font_size;
                    if (rbl_student.Items[0].Selected) { edited_var_name = "Student"; }
                    else { edited_var_name = "StudentID"; }
                    AddToCanvas(cb, edited_var_name, blah_print_font_bold, page.GetLeft(FirstColX) + ColStudentX, TopHeader, page.GetLeft(FirstColX) + ColStudentWidth, groupColBtm, (float)(leading * (float)Convert.ToDouble(pdf_default_font_size)), "Default");
                    padding_thisX = (pdf_startcol == 2 ? ColGradeWidth : ColStudentWidth);
                    // Grade label only in the first band, matching the Grade values in the row
                    // loop.
                    if (padding_thisX == ColGradeWidth) //these headers only once
                    {
                        edited_var_name = "Grade"; //"Grade " = start non-used duplicate name
                        AddToCanvas(cb, edited_var_name, blah_print_font_bold, page.GetLeft(FirstColX) + ColStudentWidth, TopHeader, page.GetLeft(FirstColX) + ColGradeWidth, groupColBtm, (float)(leading * (float)Convert.ToDouble(pdf_default_font_size)), "Default");
                    }
                    for (int p = pdf_startcol; p < pdf_endcol; p++) //assignment headers per page
                    {
                        edited_var_name = main_dt.Columns[p].ColumnName;
                        //----
                        float current_font_size = pdf_default_font_size;
                        Font current_print_font = GetCurrentFont("Arial", current_font_size, true, false, false);
                        // Simulates the header and lowers the font by 0.2 pt while it overflows,
                        // stopping at 6 pt or below; a name that fits at 9 pt keeps that size.
                        while (CreateAssignHeader(cb, edited_var_name, current_print_font, page.GetLeft(FirstColX) + padding_thisX, groupColTop, page.GetLeft(FirstColX) + padding_thisX + blah_other_col_widths - blah_right_margin_text_cut, groupColBtm, ((float)leading * current_font_size), "Default", true, angle) && current_font_size > 6)
                        {
                            current_font_size -= (float).2; //current change loop font
                            current_print_font = GetCurrentFont("Arial", current_font_size, true, false, false);
                        }
                        // Final call with simulate false draws the rotated header at the font size
                        // chosen above.
                        CreateAssignHeader(cb, edited_var_name, current_print_font, page.GetLeft(FirstColX) + padding_thisX, groupColTop, page.GetLeft(FirstColX) + padding_thisX + blah_other_col_widths - blah_right_margin_text_cut, groupColBtm, (float)leading * current_font_size, "Default", false, angle);
                        padding_thisX += blah_assignment_width;
                    }
                    //
                    pdf_current_y += ((blah_lines_per_tallest_assignment - 1) * pdf_twopt_size_increase); //work with logic later for sizing
                    //
                    cb.SaveState();
                    // After moving down two line steps (23.4 pt) past the header band, draws a 0.5
                    // pt rule across the page; SaveState and RestoreState keep the line width from
                    // carrying into later drawing.
                    cb.SetLineWidth((float).5); // 0.5 pt wide
                    cb.MoveTo(page.GetLeft(FirstColX) + ColStudentX, page.GetTop(pdf_current_y + (pdf_default_font_size + 3)));
                    cb.LineTo(page.GetRight(ColPadX), page.GetTop(pdf_current_y + (pdf_default_font_size + 3)));
                    cb.Stroke();
                    cb.RestoreState();
                    //----
                    BadNews_FrstCol = false;
                }

                //writes row
                pdf_current_y += (float)1.2 * pdf_twopt_size_increase;
                // Each row moves down 1.2 × 11.7 = 14.04 pt and uses a 12 pt text box, with a rule
                // drawn along the box's bottom.
                groupColBtm = page.GetTop(pdf_current_y + (pdf_default_font_size + 3)) - blah_current_font_size;
                groupColTop = page.GetTop(pdf_current_y) - blah_current_font_size;

                cb.SaveState();
                cb.SetLineWidth((float).5); // 0.5 pt wide
                cb.MoveTo(page.GetLeft(FirstColX) + ColStudentX, page.GetTop(pdf_current_y + (pdf_default_font_size + 3)));
                cb.LineTo(page.GetRight(ColPadX), page.GetTop(pdf_current_y + (pdf_default_font_size + 3)));
                cb.Stroke();
                cb.RestoreState();

                if (rbl_student.Items[0].Selected) { edited_var_name = main_dt.Rows[i]["Student"].ToString(); }
                else { edited_var_name = main_dt.Rows[i]["StudentID"].ToString(); }
                AddToCanvas(cb, edited_var_name, blah_print_font, page.GetLeft(FirstColX) + ColStudentX, groupColTop, page.GetLeft(FirstColX) + ColStudentWidth, groupColBtm, (float)(leading * (float)Convert.ToDouble(pdf_default_font_size)), "Default");
                //
                Int32 padding_thisX2 = (pdf_startcol == 2 ? ColGradeWidth : ColStudentWidth);
                // Same first-band test as the header, so Grade values print only where the Grade
                // label was.
                if (padding_thisX2 == ColGradeWidth) //these fields only once
                {
                    edited_var_name = main_dt.Rows[i]["Grade "].ToString(); //"Grade " = start non-used duplicate name
                    AddToCanvas(cb, edited_var_name, blah_print_font, page.GetLeft(FirstColX) + ColStudentWidth, groupColTop, page.GetLeft(FirstColX) + ColGradeWidth, groupColBtm, (float)(leading * (float)Convert.ToDouble(pdf_default_font_size)), "Default");
                }
                for (int p = pdf_startcol; p < pdf_endcol; p++) //assignment columns per page new data values
                {
                    edited_var_name = main_dt.Rows[i][p].ToString();
                    // Empty scores print as a dot so missing cells are visible in the grid.
                    if (edited_var_name.Trim() == "") { edited_var_name = "."; }
                    // Column x positions repeat the header loop's steps, so each score is centered
                    // under its rotated name.
                    AddToCanvas(cb, edited_var_name, blah_print_font, page.GetLeft(FirstColX) + padding_thisX2, groupColTop, page.GetLeft(FirstColX) + padding_thisX2 + blah_other_col_widths - blah_right_margin_text_cut, groupColBtm, (float)(leading * (float)Convert.ToDouble(pdf_default_font_size)), "Center");
                    padding_thisX2 += blah_assignment_width;
                }
            }

            //section always prints for page-end legend
            groupColTop = page.GetBottom(blah_otherH_scratch_for_box);
            // Runs once per band after its last row, so the legend appears only on that band's
            // last page, inside the bottom reserve the page detector keeps free.
            groupColBtm = page.GetBottom((blah_otherH_scratch_for_box - (pdf_default_font_size + 3)));
            string legend_txt = ("Legend:   X = Exempt Score, LX = Late Exempt Score, LI = Late Included Score (counts as zero percent) M = Missing Exempt Score, MI = Missing Included Score (counts as zero percent), HI = Handed In Exempt Score, P = Pending Score");
            // The next pass starts at the first column this band did not print, and the loop stops
            // once a band reaches the final column. With no student rows no new page is opened and
            // only the legend is drawn.
            AddToCanvas(cb, legend_txt, blah_print_font, page.GetLeft(FirstColX), groupColTop, page.GetRight(ColPadX), groupColBtm, (float)(leading * (float)Convert.ToDouble(pdf_default_font_size)), "Center");

            //logic to stop at page right column limit else rest forever
            pdf_startcol = pdf_endcol; //saves last count
        } while (pdf_endcol != main_dt.Columns.Count);

        //close document
        document.Close();

        //write to browser
        FileInfo filePath = new FileInfo(temp_file_name);
        // Clears buffered page output so only the PDF bytes and download headers are sent.
        Response.Clear();
        Response.AppendHeader("content-disposition", "attachment;filename=" + pdf_filename);
        Response.ContentType = "application/pdf";
        Response.WriteFile(filePath.FullName);
        Response.Flush();

        //delete temp file and end
        filePath.Delete();
        // Response.End stops the page lifecycle after the file is written, so no page markup
        // follows the PDF.
        Response.End();
    }

    /// <summary>
    /// Draws without simulation and ignores the overflow result.
    /// </summary>
    protected void AddToCanvas(PdfContentByte canvas, string theText, Font font, float lft, float top, float rgt, float btm, float leading, string strAlign)
    {
        AddToCanvas(canvas, theText, font, lft, top, rgt, btm, leading, strAlign, false);
    }
    /// <summary>
    /// Lays theText into the box bounded by lft, rgt, top and btm. With simulate true ColumnText
    /// measures without drawing; the result is true when text did not fit, which the header
    /// font-shrink loop relies on. canvas may also be a PdfTemplate, as in CreateAssignHeader.
    /// </summary>
    protected bool AddToCanvas(PdfContentByte canvas, string theText, Font font, float lft, float top, float rgt, float btm, float leading, string strAlign, bool simulate)
    {
        Phrase ph1 = new Phrase(theText, font);
        ColumnText ct = new ColumnText(canvas);
        ct.SetSimpleColumn(ph1, lft, top, rgt, btm, leading, GetElementAlignment(strAlign));
        return ColumnText.HasMoreText(ct.Go(simulate));
    }
    /// <summary>
    /// Builds a fresh Font on each call from a name known to FontFactory (the PDF handler registers
    /// the Reports fonts folder first), then applies style flags and size; bold, italic and
    /// underline combine as bits.
    /// </summary>
    protected Font GetCurrentFont(string currentFontName, float currentFontSize, bool bold, bool italic, bool underline)
    {
        Font font1 = FontFactory.GetFont(currentFontName);

        int style = 0;
        if (bold) { style |= Font.BOLD; }
        if (italic) { style |= Font.ITALIC; }
        if (underline) { style |= Font.UNDERLINE; }
        font1.SetStyle(style);

        font1.Size = currentFontSize;
        return font1;
    }
    /// <summary>
    /// Maps names to iTextSharp alignment codes: Right 2, Center 1, and any other string, including
    /// 'Default', 0 for left. Matching is case-sensitive.
    /// </summary>
    protected int GetElementAlignment(string fontAlignment)
    {
        int textAlignment = 0;
        switch (fontAlignment)
        {
            case "Right":
                textAlignment = 2;
                break;
            case "Center":
                textAlignment = 1;
                break;
            default:
                textAlignment = 0;
                break;
        }
        return textAlignment;
    }

    /// <summary>
    /// Produces the grid table and, as side effects, sets the page labels and hidden teacher name.
    /// It splits the dropdown value into course, section and term, finds the section teacher, loads
    /// enrolled students with their grade for that term, adds one column per assignment in the date
    /// range, fills scores, then lets Gradebook.CalculateToDate compute grades before dropping
    /// helper columns. The out values give term description, course name and period for titles.
    /// </summary>
    protected DataTable GenerateMainDataTable(out string grade_term_code_desc, out string course_name, out string period_number)
    {
        //build tables from SQL
        string table_rollover_students = SqlTableDefinitions.GetAYearTablename("Students");
        // Table names come from SqlTableDefinitions per year and building; grade terms use one
        // fixed table.
        string table_rollover_gradebook_grades = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Grades");
        string table_rollover_gradebook_courses = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Courses");
        string table_rollover_gradebook_grade_terms = "static_gradebook_gradeterms"; //don't rollover or add
        string table_rollover_gradebook_categories = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Categories");

        //district and building name
        lbl_school.Text = Lic_Specs.CurrentBuildingSpecs().lic_Name;

        //get grade rounding setting
        bool rounding = Convert.ToBoolean(Gradebook.GetSessionObj("IsRoundToDetermineGrades"));

        //dates in pnl for display
        string date_start = txt_from_date.Text;
        string date_end = txt_to_date.Text;
        // A blank from-date shows as an open start and stays blank for the assignment query.
        if (date_start == "") { lbl_date_range.Text = "Open - " + date_end; }
        else { lbl_date_range.Text = date_start + " - " + date_end; }

        //dates dor sql
        if (date_start != "") { date_start = GalmeNia.Common_thread_safe.ReformatDateForMySQL(date_start); }
        // Only a non-blank from-date is reformatted for SQL; the to-date is reformatted in every
        // case.
        date_end = GalmeNia.Common_thread_safe.ReformatDateForMySQL(date_end);

        //we need course, section and teacher number from combination value of ddl and term
        string selectedValue1 = ddl_courses.SelectedValue;
        char splitter1 = 'X';
        char splitter2 = 'Y';
        // Splits the value at X and Y: e.g. '101X2Y4' gives course 101, section 2 and term code 4
        // via Substring(0,3), Substring(4,1) and Substring(6,1).
        int divider1 = selectedValue1.IndexOf(splitter1);
        int divider2 = divider1 + 1;
        int divider3 = selectedValue1.IndexOf(splitter2);
        int divider4 = divider3 + 1;
        int divider5 = selectedValue1.Length;
        int crs1 = Convert.ToInt32(selectedValue1.Substring(0, divider1));
        int crs2 = Convert.ToInt32(selectedValue1.Substring(divider2, (divider3 - divider2)));
        int crs3 = Convert.ToInt32(selectedValue1.Substring(divider4, (divider5 - divider4)));
        //teacher number now added 11-30-2013
        int crs4 = Gradebook.GetCourseSectionTeacherNumber(crs1, crs2);
        // Teacher number comes from the course and section, not from the signed-in user, and
        // filters every query below.
        string crs5 = Gradebook.GetCourseSectionTeacherName(crs4);
        hdn_teacher_name.Value = crs5;

        //labels
        string selTxt01 = ddl_courses.SelectedItem.Text;
        // Item text must contain ' - Per ' followed by a two-character period: for 'Biology - Per
        // 03 - Fall' the course is 'Biology' and the period '03'.
        int divx1 = selTxt01.IndexOf(" - Per ");
        period_number = selTxt01.Substring(divx1 + 7, 2);
        course_name = selTxt01.Substring(0, divx1);
        int divx2 = selTxt01.LastIndexOf("-");
        selTxt01 = selTxt01.Substring(divx2 + 1);
        lbl_subject_data.Text = course_name;
        lbl_teacher_name_data.Text = crs5;
        lbl_period_data.Text = period_number;

        string sorting_cmd = "";
        // Sort order follows rbl_student and sets the order of student rows; apostrophes are
        // removed from last names for sorting only.
        if (rbl_student.Items[0].Selected) { sorting_cmd = "ORDER BY g.ClassSortOrder, REPLACE(st.LastName, '''', ''), st.FirstName, st.MiddleName;"; }
        else { sorting_cmd = "ORDER BY st.StudentID;"; }

        // One row per student still in the class for this course, section, term and teacher, with
        // every term's grade and lock flag; DISTINCT removes repeats from the category join.
        // GradeNumber 99 and IsLocked 'False' are placeholders replaced in the loop below.
        DataTable main_dt1 = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT cat.CourseNumber , cat.SectionID , cat.GradeTermCode , st.StuRefNum , st.StudentID , CONCAT(st.LastName, ', ', st.FirstName) AS StudentName , g.GradesID , g.ExamGradeCurrent , g.YearGradeCurrent , g.Qtr1GradeCurrent , g.Qtr2GradeCurrent , g.Qtr3GradeCurrent , g.Qtr4GradeCurrent , g.Sem1GradeCurrent , g.Sem2GradeCurrent , g.Tri1GradeCurrent , g.Tri2GradeCurrent , g.Tri3GradeCurrent , g.Hex1GradeCurrent , g.Hex2GradeCurrent , g.Hex3GradeCurrent , g.Hex4GradeCurrent , g.Hex5GradeCurrent , g.Hex6GradeCurrent , g.IsLockedExamGradeFinal , g.IsLockedYearGradeFinal , g.IsLockedQtr1GradeFinal , g.IsLockedQtr2GradeFinal , g.IsLockedQtr3GradeFinal , g.IsLockedQtr4GradeFinal , g.IsLockedSem1GradeFinal , g.IsLockedSem2GradeFinal , g.IsLockedTri1GradeFinal , g.IsLockedTri2GradeFinal , g.IsLockedTri3GradeFinal , g.IsLockedHex1GradeFinal , g.IsLockedHex2GradeFinal , g.IsLockedHex3GradeFinal , g.IsLockedHex4GradeFinal , g.IsLockedHex5GradeFinal , g.IsLockedHex6GradeFinal , 99 AS GradeNumber , 'False' AS IsLocked , x.GradeTermCodeDescription , g.ClassSortOrder FROM " + table_rollover_students + " st JOIN " + table_rollover_gradebook_grades + " g ON st.StuRefNum = g.StuRefNum JOIN " + table_rollover_gradebook_categories + " cat ON g.CourseNumber = cat.CourseNumber AND g.SectionID = cat.SectionID JOIN " + table_rollover_gradebook_grade_terms + " x ON x.GradeTermCode = cat.GradeTermCode WHERE cat.CourseNumber = " + crs1 + " AND cat.SectionID = " + crs2 + " AND cat.GradeTermCode = " + crs3 + " AND cat.TeacherNumber = " + crs4 + " AND g.IsStudentStillInClass = 1 " + sorting_cmd);
        // Stays empty when no students match, leaving titles without a term name.
        grade_term_code_desc = "";
        if (main_dt1.Rows.Count > 0)
        {
            grade_term_code_desc = Convert.ToString(main_dt1.Rows[0]["GradeTermCodeDescription"]);
        }
        
        string table_rollover_gradebook_gradecalculation = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_GradeCalculation");
        DataTable gb_cutoffs3dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT GradeCalculationType , IsGradeScaleBased , GradeScaleMax FROM " + table_rollover_gradebook_gradecalculation + " WHERE CourseNumber = " + crs1 + " AND SectionID = " + crs2 + " AND TeacherNumber = " + crs4 + " AND GradeTermCode = " + crs3 + ";");
        // Without a grade-calculation row, type 1, not scale-based and scale max 0 are passed on.
        int calctype = 1;
        if (gb_cutoffs3dt.Rows.Count > 0)
        {
            calctype = Convert.ToInt32(gb_cutoffs3dt.Rows[0]["GradeCalculationType"]);
        }
        bool isscalebased = false;
        if (gb_cutoffs3dt.Rows.Count > 0)
        {
            isscalebased = Convert.ToBoolean(gb_cutoffs3dt.Rows[0]["IsGradeScaleBased"]);
        }
        double scalemax = 0;
        if (gb_cutoffs3dt.Rows.Count > 0)
        {
            scalemax = Convert.ToDouble(gb_cutoffs3dt.Rows[0]["GradeScaleMax"]);
        }

        //title
        lbl_title.Text = "Assignment Scores Grid for " + grade_term_code_desc;

        //thow on record/page label
        lbl_term_data.Text = grade_term_code_desc;

        //get Grade for specific term
        for (int i = 0; i < main_dt1.Rows.Count; i++)
        {
            int select_grade = 0;
            bool locked_grade = false;
            // Term code picks which grade and lock columns become GradeNumber and IsLocked; codes
            // 1 and 17 both read the year columns.
            switch (crs3) //term = period pick
            {
                case 1: //year just copy two until can straighten out
                case 17:
                    select_grade = Convert.ToInt32(main_dt1.Rows[i]["YearGradeCurrent"]);
                    locked_grade = Convert.ToBoolean(main_dt1.Rows[i]["IsLockedYearGradeFinal"]);
                    break;
                case 2: //sem1
                    select_grade = Convert.ToInt32(main_dt1.Rows[i]["Sem1GradeCurrent"]);
                    locked_grade = Convert.ToBoolean(main_dt1.Rows[i]["IsLockedSem1GradeFinal"]);
                    break;
                case 3: //sem2
                    select_grade = Convert.ToInt32(main_dt1.Rows[i]["Sem2GradeCurrent"]);
                    locked_grade = Convert.ToBoolean(main_dt1.Rows[i]["IsLockedSem2GradeFinal"]);
                    break;
                case 4: //qtr1
                    select_grade = Convert.ToInt32(main_dt1.Rows[i]["Qtr1GradeCurrent"]);
                    locked_grade = Convert.ToBoolean(main_dt1.Rows[i]["IsLockedQtr1GradeFinal"]);
                    break;
                case 5: //qtr2
                    select_grade = Convert.ToInt32(main_dt1.Rows[i]["Qtr2GradeCurrent"]);
                    locked_grade = Convert.ToBoolean(main_dt1.Rows[i]["IsLockedQtr2GradeFinal"]);
                    break;
                case 6: //qtr3
                    select_grade = Convert.ToInt32(main_dt1.Rows[i]["Qtr3GradeCurrent"]);
                    locked_grade = Convert.ToBoolean(main_dt1.Rows[i]["IsLockedQtr3GradeFinal"]);
                    break;
                case 7: //qtr4
                    select_grade = Convert.ToInt32(main_dt1.Rows[i]["Qtr4GradeCurrent"]);
                    locked_grade = Convert.ToBoolean(main_dt1.Rows[i]["IsLockedQtr4GradeFinal"]);
                    break;
                case 8: //tri1
                    select_grade = Convert.ToInt32(main_dt1.Rows[i]["Tri1GradeCurrent"]);
                    locked_grade = Convert.ToBoolean(main_dt1.Rows[i]["IsLockedTri1GradeFinal"]);
                    break;
                case 9: //tri2
                    select_grade = Convert.ToInt32(main_dt1.Rows[i]["Tri2GradeCurrent"]);
                    locked_grade = Convert.ToBoolean(main_dt1.Rows[i]["IsLockedTri2GradeFinal"]);
                    break;
                case 10: //tri3
                    select_grade = Convert.ToInt32(main_dt1.Rows[i]["Tri3GradeCurrent"]);
                    locked_grade = Convert.ToBoolean(main_dt1.Rows[i]["IsLockedTri3GradeFinal"]);
                    break;
                case 11: //hex1
                    select_grade = Convert.ToInt32(main_dt1.Rows[i]["Hex1GradeCurrent"]);
                    locked_grade = Convert.ToBoolean(main_dt1.Rows[i]["IsLockedHex1GradeFinal"]);
                    break;
                case 12: //hex2
                    select_grade = Convert.ToInt32(main_dt1.Rows[i]["Hex2GradeCurrent"]);
                    locked_grade = Convert.ToBoolean(main_dt1.Rows[i]["IsLockedHex2GradeFinal"]);
                    break;
                case 13: //hex3
                    select_grade = Convert.ToInt32(main_dt1.Rows[i]["Hex3GradeCurrent"]);
                    locked_grade = Convert.ToBoolean(main_dt1.Rows[i]["IsLockedHex3GradeFinal"]);
                    break;
                case 14: //hex4
                    select_grade = Convert.ToInt32(main_dt1.Rows[i]["Hex4GradeCurrent"]);
                    locked_grade = Convert.ToBoolean(main_dt1.Rows[i]["IsLockedHex4GradeFinal"]);
                    break;
                case 15: //hex5
                    select_grade = Convert.ToInt32(main_dt1.Rows[i]["Hex5GradeCurrent"]);
                    locked_grade = Convert.ToBoolean(main_dt1.Rows[i]["IsLockedHex5GradeFinal"]);
                    break;
                case 16: //hex6
                    select_grade = Convert.ToInt32(main_dt1.Rows[i]["Hex6GradeCurrent"]);
                    locked_grade = Convert.ToBoolean(main_dt1.Rows[i]["IsLockedHex6GradeFinal"]);
                    break;
                // Any code not listed above, such as 0 or 18, reads the exam columns.
                default: //must be exam
                    select_grade = Convert.ToInt32(main_dt1.Rows[i]["ExamGradeCurrent"]);
                    locked_grade = Convert.ToBoolean(main_dt1.Rows[i]["IsLockedExamGradeFinal"]);
                    break;
            }
            main_dt1.Rows[i]["GradeNumber"] = select_grade;
            main_dt1.Rows[i]["IsLocked"] = locked_grade;
        }

        //loop to get students in gradebook - sorted by last name
        System.Data.DataTable main_dt = new System.Data.DataTable();

        //init columns as dynamically created here
        DataColumn dc;
        // Eleven fixed columns come first; the score loop writes assignment k into column k + 11,
        // so adding or removing a fixed column here needs that offset changed.
        dc = new DataColumn(); dc.DataType = System.Type.GetType("System.Int32"); dc.ColumnName = "GradesID"; main_dt.Columns.Add(dc);
        dc = new DataColumn(); dc.DataType = System.Type.GetType("System.Int64"); dc.ColumnName = "StuRefNum"; main_dt.Columns.Add(dc);
        dc = new DataColumn(); dc.DataType = System.Type.GetType("System.String"); dc.ColumnName = "StudentID"; main_dt.Columns.Add(dc);
        dc = new DataColumn(); dc.DataType = System.Type.GetType("System.String"); dc.ColumnName = "Student"; main_dt.Columns.Add(dc);
        dc = new DataColumn(); dc.DataType = System.Type.GetType("System.Double"); dc.ColumnName = "Percentage"; main_dt.Columns.Add(dc);
        dc = new DataColumn(); dc.DataType = System.Type.GetType("System.String"); dc.ColumnName = "PercentageDisplay"; main_dt.Columns.Add(dc);
        // 'Grade ' with a trailing space is the display text, percentage plus letter; 'Grade' is
        // the numeric grade. The space is the only difference between the two names.
        dc = new DataColumn(); dc.DataType = System.Type.GetType("System.String"); dc.ColumnName = "Grade "; main_dt.Columns.Add(dc);
        dc = new DataColumn(); dc.DataType = System.Type.GetType("System.Int32"); dc.ColumnName = "Grade"; main_dt.Columns.Add(dc);
        dc = new DataColumn(); dc.DataType = System.Type.GetType("System.String"); dc.ColumnName = "GradeLetter"; main_dt.Columns.Add(dc);
        dc = new DataColumn(); dc.DataType = System.Type.GetType("System.Boolean"); dc.ColumnName = "Locked"; main_dt.Columns.Add(dc);
        dc = new DataColumn(); dc.DataType = System.Type.GetType("System.String"); dc.ColumnName = "Points"; main_dt.Columns.Add(dc);

        //layer down assignments before grades
        DataTable dt_assign = Gradebook.GetCourseAssignmentsBetweenDates(crs4, crs1, crs2, crs3, date_start, date_end);
        // One string column per assignment in the date range, named 'name (Npts)', in dt_assign
        // row order, which the score loop's k index depends on.
        for (int i = 0; i < dt_assign.Rows.Count; i++)
        {
            string currentColumnName1 = dt_assign.Rows[i]["AssignmentName"].ToString();
            string points = " (" + dt_assign.Rows[i]["AssignmentPoints"].ToString() + "pts)";
            currentColumnName1 += points;

            //check for same assignment column name issue
            while (Gradebook.ColumnNameExists(main_dt, currentColumnName1))
            {
                // Repeated names get extra trailing spaces until unique, e.g. a second 'Quiz
                // (10pts)' becomes 'Quiz (10pts) '.
                currentColumnName1 += " ";
            }

            dc = new DataColumn(); dc.DataType = System.Type.GetType("System.String"); dc.ColumnName = currentColumnName1; main_dt.Columns.Add(dc);
        }

        //populate data rows with starter students list in grade terms
        foreach (System.Data.DataRow sRow in main_dt1.Select("CourseNumber = " + crs1 + " AND SectionID = " + crs2 + " AND GradeTermCode = " + crs3))
        {
            int datarow_GradesID;
            long datarow_StuRefNum;
            string datarow_StudentID;
            string datarow_StudentName;
            int datarow_grade;
            bool datarow_locked;

            // Copies each student into the new table; Grade holds the term grade chosen above, and
            // Points, PercentageDisplay and Percentage start at zero before CalculateToDate
            // receives the table.
            datarow_GradesID = Convert.ToInt32(sRow["GradesID"]);
            datarow_StuRefNum = Convert.ToInt64(sRow["StuRefNum"]);
            datarow_StudentID = Convert.ToString(sRow["StudentID"]);
            datarow_StudentName = Convert.ToString(sRow["StudentName"]);
            datarow_grade = Convert.ToInt32(sRow["GradeNumber"]);
            datarow_locked = Convert.ToBoolean(sRow["IsLocked"]);

            DataRow dr = main_dt.NewRow();
            dr["GradesID"] = datarow_GradesID;
            dr["StuRefNum"] = datarow_StuRefNum;
            dr["StudentID"] = datarow_StudentID;
            dr["Student"] = datarow_StudentName;
            dr["Grade"] = datarow_grade;
            dr["Locked"] = datarow_locked;
            dr["Points"] = 0;
            dr["PercentageDisplay"] = 0; //is percentage property
            dr["Percentage"] = 0; //is grade property
            main_dt.Rows.Add(dr);
        }

        //get assignment scores and add data to each student row
        DataTable dt_ret = Gradebook.GetAssignmentScoreInfoByDate(crs4, crs1, crs2, crs3, date_end); //loads up to specific view date, not to today	
        // The limit date handed to CalculateToDate is the same reformatted end date used for the
        // score query.
        string dt_limit_date = date_end; //global edits so no other linked dt edits

        // For each student, every score row is matched to an assignment column by CategoryID and
        // AssignmentID; scores whose assignment is outside the date range match no column and are
        // not shown.
        for (int j = 0; j < main_dt.Rows.Count; j++)
        {
            long StuRefNum = Convert.ToInt64(main_dt.Rows[j]["StuRefNum"]);
            foreach (DataRow sRow in dt_ret.Select("StuRefNum = " + StuRefNum))
            {
                int CategoryID = Convert.ToInt32(sRow["CategoryID"]);
                int AssignmentID = Convert.ToInt32(sRow["AssignmentID"]);
                string Scor = sRow["ScoreDisplay"].ToString();
                string Notes = sRow["scorenote"].ToString();
                int max_asscounter = dt_assign.Rows.Count;
                for (var k = 0; k < max_asscounter; k++)
                {
                    int thisCategoryID = Convert.ToInt32(dt_assign.Rows[k]["CategoryID"]);
                    int thisAssignmentID = Convert.ToInt32(dt_assign.Rows[k]["AssignmentID"]);
                    if (CategoryID == thisCategoryID && AssignmentID == thisAssignmentID)
                    {
                        //Asterisk appended to score if scorenote not blank, to denote a score note exists
                        if (Notes != "")
                        {
                            // A trailing asterisk marks that the score has a note; ScoreDisplay is
                            // copied as text, not converted.
                            main_dt.Rows[j][k + 11] = Scor + "*";
                        }
                        else
                        {
                            main_dt.Rows[j][k + 11] = Scor;
                        }
                    }
                }//k
            }
        }//j

        //get cutoff datasets to pass into function below
        DataTable main_cutoffs = Gradebook.LoadCourseGradeCutoffs(crs4, crs1, crs2, crs3);
        DataTable holderScales = new DataTable();
        // Computes grades up to the limit date into the table that the rest of this method edits
        // and returns.
        DataTable dtENDNEW = Gradebook.CalculateToDate(main_dt, crs1, dt_ret, main_cutoffs, calctype, isscalebased, scalemax, dt_limit_date, rounding, out holderScales);

        for (int k = 0; k < dtENDNEW.Rows.Count; k++)
        {
            int row1_grade = Convert.ToInt32(dtENDNEW.Rows[k]["Grade"]);
            // Display grade is PercentageDisplay, a space, then the letter for the numeric Grade,
            // e.g. '87.5 B' when GetGradeLetter gives B.
            dtENDNEW.Rows[k]["Grade "] = dtENDNEW.Rows[k]["PercentageDisplay"]?.ToString() + " " + Gradebook.GetGradeLetter(row1_grade).ToString();
        }

        // Keeps only the identifier chosen in rbl_student, so callers find the name or ID at
        // column 0.
        if (rbl_student.Items[0].Selected) { dtENDNEW.Columns.Remove("StudentID"); }
        else { dtENDNEW.Columns.Remove("Student"); }

        // After these removals the table is identifier, 'Grade ', Locked, then assignments; export
        // and PDF remove Locked and rely on this order.
        dtENDNEW.Columns.Remove("GradesID"); //last if hiding but needed for update loop
        dtENDNEW.Columns.Remove("StuRefNum"); //last if hiding			
        dtENDNEW.Columns.Remove("Grade");
        dtENDNEW.Columns.Remove("GradeLetter");
        dtENDNEW.Columns.Remove("Percentage");
        dtENDNEW.Columns.Remove("PercentageDisplay");
        dtENDNEW.Columns.Remove("Points");

        return dtENDNEW;
    }
    /// <summary>
    /// Draws theText into a PdfTemplate as wide as the box and as tall as top minus btm, underlines
    /// it, and places the template rotated counter-clockwise by angle degrees with its base at btm.
    /// With simulate true nothing is placed and only the layout's overflow flag is returned.
    /// </summary>
    protected bool CreateAssignHeader(PdfContentByte canvas, string theText, Font font, float lft, float top, float rgt, float btm, float leading, string strAlign, bool simulate, Double angle)
    {
        float l1 = top - btm;
        float w1 = rgt - lft;
        // For a header w1 is 60 - 5 = 55 pt and l1 the 32.4 pt band height; the extra 2 pt keeps
        // the underline at y 0 clear of the text, which is laid from y 2 upward.
        PdfTemplate template = canvas.CreateTemplate(w1, (l1 + 2));

        bool moreText = (AddToCanvas(template, theText, font, (float)0, l1, w1, 2, leading, strAlign, simulate));

        // Underline along the template's bottom edge, which after rotation slants up with the
        // text.
        template.MoveTo(0, 0);
        template.LineTo(w1, 0);
        template.Stroke();

        // The matrix (cos, sin, -sin, cos) rotates counter-clockwise; x = rgt - (w1 - l1) / 2
        // shifts the rotated block left, about 11.3 pt for a 55 by 32.4 header.
        if (!simulate) { canvas.AddTemplate(template, (float)(System.Math.Cos(angle * System.Math.PI / 180)),
                                            (float)(System.Math.Sin(angle * System.Math.PI / 180)),
                                            -(float)(System.Math.Sin(angle * System.Math.PI / 180)),
                                            (float)(System.Math.Cos(angle * System.Math.PI / 180)),
                                            rgt - ((w1 - l1) / 2), btm);
        }
        return moreText;
    }

}//class
