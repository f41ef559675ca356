/*
 * Places text into a PDF canvas through iTextSharp helpers, and fills the report card page's
 * per-student repeater items from the options chosen on the form. GetElementAlignment and
 * GetCurrentFont turn form strings and flags into iTextSharp alignment and style values, which
 * AddToCanvas and DrawData then use to lay text into a column. ManageTerms runs when the term type
 * dropdown changes and shows the radio list that matches its value. rpt_student_ItemDataBound
 * later reads that same dropdown and the visible radio list to pick which attendance columns
 * appear and to build the term GPA label. It also binds three course grids and an attendance grid
 * to child views of each student row, so the bound data must carry those named relations.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using TelmeLio;
using iTextSharp.text;
using iTextSharp.text.pdf;

public partial class report_cards : System.Web.UI.Page
{
    /// <summary>
    /// Lays one phrase into a column on the canvas and draws it at once, with no check on whether
    /// the text fit. The four edges go to SetSimpleColumn in the order given, and leading is an
    /// absolute point value here, unlike DrawData, which scales it by the font size.
    /// </summary>
    protected void AddToCanvas(PdfContentByte canvas, string theText, Font font, float lft, float top, float rgt, float btm, float leading, string strAlign)
    {
        ColumnText CT = new ColumnText(canvas);
        CT.SetSimpleColumn(new Phrase(theText, font), lft, top, rgt, btm, leading, this.GetElementAlignment(strAlign));
        CT.Go();
    }
    /// <summary>
    /// Builds a font from a registered name, then sets its style flags and its size.
    /// </summary>
    protected Font GetCurrentFont(string currentFontName, int currentFontSize, bool bold, bool italic, bool underline)
    {
        Font CurrentFont = FontFactory.GetFont(currentFontName);
        // iTextSharp style bits add up: bold is 1, italic is 2 and underline is 4, so bold plus
        // underline gives style 5 and all three give 7. SetStyle runs before Size is set, so the
        // size passed in is the one that stays.
        CurrentFont.SetStyle((bold == true ? 1 : 0) + (italic == true ? 2 : 0) + (underline == true ? 4 : 0));
        CurrentFont.Size = currentFontSize;
        return CurrentFont;
    }
    /// <summary>
    /// Convenience overload that always draws for real and drops the result that says whether any
    /// text was left over.
    /// </summary>
    protected void DrawData(string theText, PdfContentByte canvas, Font font, float leading, Rectangle pageSize, int hPad, Rectangle textArea, string fontAlign)
    {
        DrawData(theText, canvas, font, leading, pageSize, hPad, textArea, fontAlign, false);
    }
    /// <summary>
    /// Positions textArea by its distance from the top of the page, inset by hPad on each side. It
    /// returns true when some of the text did not fit the area. With simulate true, Go lays the
    /// text out without drawing it, so a caller can test the fit before drawing.
    /// </summary>
    protected bool DrawData(string theText, PdfContentByte canvas, Font font, float leading, Rectangle pageSize, int hPad, Rectangle textArea, string fontAlign, bool simulate)
    {
        ColumnText cText = new ColumnText(canvas);
        // Descent of the lowercase alphabet at this font size. Both vertical edges are moved by
        // this same amount, which shifts the whole box by the font's descent and keeps its height
        // equal to textArea.Height.
        float extraFontHeight = font.GetCalculatedBaseFont(false).GetDescentPoint("abcdefghijklmnopqrstuvwxyz", font.Size);
        // GetTop turns a distance measured down from the page top into PDF's bottom-up
        // coordinates. For example, with a page top of 792, textArea Top 100, Height 40, Left 50,
        // Width 200 and hPad 5, the column runs from x 55 to 245 and spans y 692 to 732 before the
        // descent shift. Leading is a multiplier here, so 1.2 at a 10-point font gives 12 points.
        cText.SetSimpleColumn(new Phrase(theText, font),
                              (float)textArea.Left + hPad,
                              pageSize.GetTop((float)textArea.Top) + textArea.Height - extraFontHeight,
                              (float)(textArea.Left + textArea.Width) - hPad,
                              pageSize.GetTop((float)textArea.Top) - extraFontHeight,
                              leading * font.Size,
                              this.GetElementAlignment(fontAlign));
        // Go returns a status value, and HasMoreText reads whether text ran past the column's
        // bottom edge.
        return (ColumnText.HasMoreText(cText.Go(simulate)));
    }
    /// <summary>
    /// Maps an alignment word from the form to an iTextSharp Element constant.
    /// </summary>
    protected int GetElementAlignment(string fontAlignment)
    {
        int retval = 0;
        switch (fontAlignment)
        {
            case "Right": retval = Element.ALIGN_RIGHT; break;
            case "Center": retval = Element.ALIGN_CENTER; break;
            // Matching is exact and case-sensitive, so "right", "Centre", an empty string or null
            // all fall through to left alignment.
            default: retval = Element.ALIGN_LEFT; break;
        }
        return retval;
    }
    /// <summary>
    /// Copies the four grade fields that share the prefix pfx from one row view into another. Both
    /// views need all four prefixed columns, or the indexer throws.
    /// </summary>
    protected void MoveGradeData(DataRowView src, DataRowView dest,
        string pfx)
    {
        dest[pfx + "ExamGrade"] = src[pfx + "ExamGrade"];
        dest[pfx + "ExamGradeName"] = src[pfx + "ExamGradeName"];
        dest[pfx + "Grade"] = src[pfx + "Grade"];
        dest[pfx + "GradeName"] = src[pfx + "GradeName"];
    }


    /// <summary>
    /// Shows the one term radio list that matches the selected term type and enables the search
    /// button. The visible list is the one that rpt_student_ItemDataBound reads later for the same
    /// term type.
    /// </summary>
    protected void ManageTerms()
    {
        string tableNameEndingDays = SqlTableDefinitions.GetYearAndBuildingNumTablename("EndingDays");
        DataAccess.RunSqlQuerywithDataTable("SELECT LineNumber, Value FROM " + tableNameEndingDays + ";");
        // Convert.ToInt32 throws if the selected value is not numeric. A value that matches no
        // case leaves every list's visibility and the search button as they already were.
        switch (Convert.ToInt32(ddl_term_types.SelectedItem.Value))
        {
            // Each case sets all five lists: it shows exactly one and hides the other four, so
            // switching between types never leaves two lists showing.
            case 4:
                rbl_Quarters.Visible = true;
                rbl_Semesters.Visible = false;
                rbl_Trimesters.Visible = false;
                rbl_Weeks.Visible = false;
                rbl_summer.Visible = false;
                btn_search.Enabled = true;
                break;
            case 2:
                rbl_Quarters.Visible = false;
                rbl_Semesters.Visible = true;
                rbl_Trimesters.Visible = false;
                rbl_Weeks.Visible = false;
                rbl_summer.Visible = false;
                btn_search.Enabled = true;
                break;
            case 8:
                rbl_Quarters.Visible = false;
                rbl_Semesters.Visible = false;
                rbl_Trimesters.Visible = true;
                rbl_Weeks.Visible = false;
                rbl_summer.Visible = false;
                btn_search.Enabled = true;
                break;
            case 11:
                rbl_Quarters.Visible = false;
                rbl_Semesters.Visible = false;
                rbl_Trimesters.Visible = false;
                rbl_Weeks.Visible = true;
                rbl_summer.Visible = false;
                btn_search.Enabled = true;
                break;
            case 35:
                rbl_Quarters.Visible = false;
                rbl_Semesters.Visible = false;
                rbl_Trimesters.Visible = false;
                rbl_Weeks.Visible = false;
                rbl_summer.Visible = true;
                btn_search.Enabled = true;
                break;
        }
    }
    /// <summary>
    /// Re-runs ManageTerms on each dropdown change, so the visible radio list follows the current
    /// term type.
    /// </summary>
    protected void ddl_term_types_SelectedIndexChanged(object sender, EventArgs e)
    {
        ManageTerms();
    }
    /// <summary>
    /// Fills one student's repeater item. The form options are read into locals at the start of
    /// every call, including for header and footer items, but only data items are filled. Values
    /// come straight from the page's controls, so each item in a single bind sees the same options.
    /// </summary>
    protected void rpt_student_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        Repeater thisSender = (Repeater)sender;

        // Term type value; it must match one of the cases in ManageTerms for the attendance
        // columns and the term name below to be set.
        int tt = Convert.ToInt32(ddl_term_types.SelectedItem.Value);

        // The three GPA options are read by list position, so cbl_gpa must keep at least three
        // items in this order: gb drives the cumulative GPA labels, gt the term GPA labels and gy
        // the year GPA labels.
        bool gb = cbl_gpa.Items[0].Selected;
        bool gt = cbl_gpa.Items[1].Selected;
        bool gy = cbl_gpa.Items[2].Selected;

        // cbl_include is also read by position: rr drives the rank labels, hr the honor roll
        // message and gc the graduation credit labels.
        bool rr = cbl_include.Items[0].Selected;
        bool hr = cbl_include.Items[1].Selected;
        bool gc = cbl_include.Items[2].Selected;

        // fh is used only below, where value 3 together with an unchecked cb_email shows the
        // contact address placeholder.
        int fh = Convert.ToInt32(rbl_form_height.SelectedValue);
        int fz = Convert.ToInt32(ddl_font_size.SelectedValue);
        int ls = Convert.ToInt32(ddl_line_spacing.SelectedValue);
        bool at = cbl_attendance.Items[0].Selected;

        // Per-grade switches for grades 0 through 12, plus one that applies to every grade.
        bool cba0 = cb_grade_0.Checked;
        bool cba1 = cb_grade_1.Checked;
        bool cba2 = cb_grade_2.Checked;
        bool cba3 = cb_grade_3.Checked;
        bool cba4 = cb_grade_4.Checked;
        bool cba5 = cb_grade_5.Checked;
        bool cba6 = cb_grade_6.Checked;
        bool cba7 = cb_grade_7.Checked;
        bool cba8 = cb_grade_8.Checked;
        bool cba9 = cb_grade_9.Checked;
        bool cba10 = cb_grade_10.Checked;
        bool cba11 = cb_grade_11.Checked;
        bool cba12 = cb_grade_12.Checked;
        bool cbaall = cb_grade_all.Checked;
        // Message texts that pair with the switches above by number, for example ma5 with cba5.
        string ma0 = txt_message_grade_0.Text;
        string ma1 = txt_message_grade_1.Text;
        string ma2 = txt_message_grade_2.Text;
        string ma3 = txt_message_grade_3.Text;
        string ma4 = txt_message_grade_4.Text;
        string ma5 = txt_message_grade_5.Text;
        string ma6 = txt_message_grade_6.Text;
        string ma7 = txt_message_grade_7.Text;
        string ma8 = txt_message_grade_8.Text;
        string ma9 = txt_message_grade_9.Text;
        string ma10 = txt_message_grade_10.Text;
        string ma11 = txt_message_grade_11.Text;
        string ma12 = txt_message_grade_12.Text;
        string maall = txt_message_grade_all.Text;

        // Header, footer and separator items have no student data row, so only data items are
        // filled.
        if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
        {
            PlaceHolder phCont1 = (PlaceHolder)e.Item.FindControl("ph_contact_address");
            // The contact address shows only when fh is 3 and email is not checked, and it is
            // hidden in every other case.
            if (fh == 3 && !cb_email.Checked) { phCont1.Visible = true; } else { phCont1.Visible = false; }
            // The grade comes from the text already bound into the item's label, so that text must
            // be a whole number or Convert throws. On the lines that follow, a stored session year
            // Y gives the school year text "Y-(Y+1)", and today's date is formatted as month name,
            // two-digit day, then year in the current culture.
            int studGrade = Convert.ToInt32(((System.Web.UI.WebControls.Label)e.Item.FindControl("lbl_student_grade")).Text);
            ((System.Web.UI.WebControls.Label)e.Item.FindControl("lbl_school_name")).Text = this.OverrideSchoolNameOption(Lic_Specs.CurrentBuildingSpecs().lic_Name);
            ((System.Web.UI.WebControls.Label)e.Item.FindControl("lbl_school_year")).Text = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]).ToString() + "-" + (Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]) + 1).ToString();
            ((System.Web.UI.WebControls.Label)e.Item.FindControl("lbl_todays_date")).Text = (System.DateTime.Today).ToString("MMMM") + " " + (System.DateTime.Today).ToString("dd") + ", " + (System.DateTime.Today.Year).ToString();

            // The first course grid takes its header texts from the form, starting at column index
            // 2. Columns 0 and 1 keep the headers from the markup.
            GridView thisGVA = (GridView)e.Item.FindControl("gv_course_scheme1");
            thisGVA.Columns[2].HeaderText = txt_line1_header1.Text;
            thisGVA.Columns[3].HeaderText = txt_line1_header2.Text;
            thisGVA.Columns[4].HeaderText = txt_line1_header3.Text;
            thisGVA.Columns[5].HeaderText = txt_line1_header4.Text;
            thisGVA.Columns[6].HeaderText = txt_line1_header5.Text;
            thisGVA.Columns[7].HeaderText = txt_line1_header6.Text;
            thisGVA.Columns[8].HeaderText = txt_line1_header7.Text;
            thisGVA.Columns[9].HeaderText = txt_line1_header8.Text;
            // Tri3 and the Hex names serve as column indexes that reach past index 9. They are
            // shared with the attendance grid below.
            thisGVA.Columns[Tri3].HeaderText = txt_line1_header9.Text;
            thisGVA.Columns[Hex1].HeaderText = txt_line1_header10.Text;
            thisGVA.Columns[Hex2].HeaderText = txt_line1_header11.Text;
            // CreateChildView needs a relation named StuRefNum1 on this row's table, or it throws.
            thisGVA.DataSource = ((DataRowView)e.Item.DataItem).CreateChildView("StuRefNum1");
            thisGVA.DataBind();

            // The second grid takes fourteen form headers, three more than the first grid.
            GridView thisGVB = (GridView)e.Item.FindControl("gv_course_scheme2");
            thisGVB.Columns[2].HeaderText = txt_line2_header1.Text;
            thisGVB.Columns[3].HeaderText = txt_line2_header2.Text;
            thisGVB.Columns[4].HeaderText = txt_line2_header3.Text;
            thisGVB.Columns[5].HeaderText = txt_line2_header4.Text;
            thisGVB.Columns[6].HeaderText = txt_line2_header5.Text;
            thisGVB.Columns[7].HeaderText = txt_line2_header6.Text;
            thisGVB.Columns[8].HeaderText = txt_line2_header7.Text;
            thisGVB.Columns[9].HeaderText = txt_line2_header8.Text;
            thisGVB.Columns[Tri3].HeaderText = txt_line2_header9.Text;
            thisGVB.Columns[Hex1].HeaderText = txt_line2_header10.Text;
            thisGVB.Columns[Hex2].HeaderText = txt_line2_header11.Text;
            thisGVB.Columns[Hex3].HeaderText = txt_line2_header12.Text;
            thisGVB.Columns[Hex4].HeaderText = txt_line2_header13.Text;
            thisGVB.Columns[Hex5].HeaderText = txt_line2_header14.Text;
            // Binds the second grid through the StuRefNum2 relation.
            thisGVB.DataSource = ((DataRowView)e.Item.DataItem).CreateChildView("StuRefNum2");
            thisGVB.DataBind();

            // The third grid takes thirteen form headers and is bound through StuRefNum3.
            GridView thisGVC = (GridView)e.Item.FindControl("gv_course_scheme3");
            thisGVC.Columns[2].HeaderText = txt_line3_header1.Text;
            thisGVC.Columns[3].HeaderText = txt_line3_header2.Text;
            thisGVC.Columns[4].HeaderText = txt_line3_header3.Text;
            thisGVC.Columns[5].HeaderText = txt_line3_header4.Text;
            thisGVC.Columns[6].HeaderText = txt_line3_header5.Text;
            thisGVC.Columns[7].HeaderText = txt_line3_header6.Text;
            thisGVC.Columns[8].HeaderText = txt_line3_header7.Text;
            thisGVC.Columns[9].HeaderText = txt_line3_header8.Text;
            thisGVC.Columns[Tri3].HeaderText = txt_line3_header9.Text;
            thisGVC.Columns[Hex1].HeaderText = txt_line3_header10.Text;
            thisGVC.Columns[Hex2].HeaderText = txt_line3_header11.Text;
            thisGVC.Columns[Hex3].HeaderText = txt_line3_header12.Text;
            thisGVC.Columns[Hex4].HeaderText = txt_line3_header13.Text;
            thisGVC.DataSource = ((DataRowView)e.Item.DataItem).CreateChildView("StuRefNum3");
            thisGVC.DataBind();

            // The attendance grid is always bound and then hidden when the attendance option is
            // off. Its column visibility is still set below either way.
            GridView gridAtt = (GridView)e.Item.FindControl("gv_attendance");
            gridAtt.DataSource = ((DataRowView)e.Item.DataItem).CreateChildView("StuRefNum4FamilyNumber");
            gridAtt.DataBind();
            if (at == false)
            {
                gridAtt.Visible = false;
            }

            // Stays empty if the term type matches no case below. In that case no attendance
            // columns are changed here.
            string thisTermName = "";
            // Each case shows column 0 plus the columns for every term up to and including the
            // selected one, hides the rest, and records the selected term's display text for the
            // GPA label.
            switch (tt)
            {
                case 4:
                    // Masks are compared for equality, so a value matching none of the QuarterMask
                    // members leaves all four quarter columns hidden. The third quarter, for
                    // example, shows columns 3, 4 and 5.
                    int qtMask = Convert.ToInt32(rbl_Quarters.SelectedItem.Value);
                    thisTermName = rbl_Quarters.SelectedItem.Text;
                    gridAtt.Columns[0].Visible = true;
                    gridAtt.Columns[1].Visible = false;
                    gridAtt.Columns[2].Visible = false;
                    gridAtt.Columns[3].Visible = false;
                    gridAtt.Columns[4].Visible = false;
                    gridAtt.Columns[5].Visible = false;
                    gridAtt.Columns[6].Visible = false;
                    if (qtMask == (int)Specs.QuarterMask.first) { gridAtt.Columns[3].Visible = true; }
                    if (qtMask == (int)Specs.QuarterMask.second) { gridAtt.Columns[3].Visible = true; gridAtt.Columns[4].Visible = true; }
                    if (qtMask == (int)Specs.QuarterMask.third) { gridAtt.Columns[3].Visible = true; gridAtt.Columns[4].Visible = true; gridAtt.Columns[5].Visible = true; }
                    if (qtMask == (int)Specs.QuarterMask.fourth) { gridAtt.Columns[3].Visible = true; gridAtt.Columns[4].Visible = true; gridAtt.Columns[5].Visible = true; gridAtt.Columns[6].Visible = true; }
                    gridAtt.Columns[7].Visible = false;
                    gridAtt.Columns[8].Visible = false;
                    gridAtt.Columns[9].Visible = false;
                    gridAtt.Columns[Tri3].Visible = false;
                    gridAtt.Columns[Hex1].Visible = false;
                    gridAtt.Columns[Hex2].Visible = false;
                    gridAtt.Columns[Hex3].Visible = false;
                    gridAtt.Columns[Hex4].Visible = false;
                    gridAtt.Columns[Hex5].Visible = false;
                    gridAtt.Columns[Hex6].Visible = false;
                    // The YrTris column is shown for quarters, semesters, trimesters and the
                    // case-11 terms, but the summer case never sets it.
                    gridAtt.Columns[YrTris].Visible = true;
                    break;
                case 2:
                    int smMask = Convert.ToInt32(rbl_Semesters.SelectedItem.Value);
                    thisTermName = rbl_Semesters.SelectedItem.Text;
                    gridAtt.Columns[0].Visible = true;
                    gridAtt.Columns[1].Visible = false;
                    gridAtt.Columns[2].Visible = false;
                    // The first semester shows column 1, and the second semester shows columns 1
                    // and 2.
                    if (smMask == (int)Specs.SemesterMask.first) { gridAtt.Columns[1].Visible = true; }
                    if (smMask == (int)Specs.SemesterMask.second) { gridAtt.Columns[1].Visible = true; gridAtt.Columns[2].Visible = true; }
                    gridAtt.Columns[3].Visible = false;
                    gridAtt.Columns[4].Visible = false;
                    gridAtt.Columns[5].Visible = false;
                    gridAtt.Columns[6].Visible = false;
                    gridAtt.Columns[7].Visible = false;
                    gridAtt.Columns[8].Visible = false;
                    gridAtt.Columns[9].Visible = false;
                    gridAtt.Columns[Tri3].Visible = false;
                    gridAtt.Columns[Hex1].Visible = false;
                    gridAtt.Columns[Hex2].Visible = false;
                    gridAtt.Columns[Hex3].Visible = false;
                    gridAtt.Columns[Hex4].Visible = false;
                    gridAtt.Columns[Hex5].Visible = false;
                    gridAtt.Columns[Hex6].Visible = false;
                    gridAtt.Columns[YrTris].Visible = true;
                    break;
                case 8:
                    int trMask = Convert.ToInt32(rbl_Trimesters.SelectedItem.Value);
                    thisTermName = rbl_Trimesters.SelectedItem.Text;
                    gridAtt.Columns[0].Visible = true;
                    gridAtt.Columns[1].Visible = false;
                    gridAtt.Columns[2].Visible = false;
                    gridAtt.Columns[3].Visible = false;
                    gridAtt.Columns[4].Visible = false;
                    gridAtt.Columns[5].Visible = false;
                    gridAtt.Columns[6].Visible = false;
                    gridAtt.Columns[7].Visible = false;
                    gridAtt.Columns[8].Visible = false;
                    gridAtt.Columns[9].Visible = false;
                    // Trimester columns are 7 to 9, and they build up the same way as quarters:
                    // the second trimester shows columns 7 and 8.
                    if (trMask == (int)Specs.TrimesterMask.first) { gridAtt.Columns[7].Visible = true; }
                    if (trMask == (int)Specs.TrimesterMask.second) { gridAtt.Columns[7].Visible = true; gridAtt.Columns[8].Visible = true; }
                    if (trMask == (int)Specs.TrimesterMask.third) { gridAtt.Columns[7].Visible = true; gridAtt.Columns[8].Visible = true; gridAtt.Columns[9].Visible = true; }
                    gridAtt.Columns[Tri3].Visible = false;
                    gridAtt.Columns[Hex1].Visible = false;
                    gridAtt.Columns[Hex2].Visible = false;
                    gridAtt.Columns[Hex3].Visible = false;
                    gridAtt.Columns[Hex4].Visible = false;
                    gridAtt.Columns[Hex5].Visible = false;
                    gridAtt.Columns[Hex6].Visible = false;
                    gridAtt.Columns[YrTris].Visible = true;
                    break;
                // This case uses Tri3 and Hex1 through Hex5 as its six term columns. The sixth
                // term, for example, shows all six of them, while Hex6 stays hidden.
                case 11:
                    int hxMask = Convert.ToInt32(rbl_Weeks.SelectedItem.Value);
                    thisTermName = rbl_Weeks.SelectedItem.Text;
                    gridAtt.Columns[0].Visible = true;
                    gridAtt.Columns[1].Visible = false;
                    gridAtt.Columns[2].Visible = false;
                    gridAtt.Columns[3].Visible = false;
                    gridAtt.Columns[4].Visible = false;
                    gridAtt.Columns[5].Visible = false;
                    gridAtt.Columns[6].Visible = false;
                    gridAtt.Columns[7].Visible = false;
                    gridAtt.Columns[8].Visible = false;
                    gridAtt.Columns[9].Visible = false;
                    gridAtt.Columns[Tri3].Visible = false;
                    gridAtt.Columns[Hex1].Visible = false;
                    gridAtt.Columns[Hex2].Visible = false;
                    gridAtt.Columns[Hex3].Visible = false;
                    gridAtt.Columns[Hex4].Visible = false;
                    gridAtt.Columns[Hex5].Visible = false;
                    if (hxMask == (int)Specs.HexMask.first) { gridAtt.Columns[Tri3].Visible = true; }
                    if (hxMask == (int)Specs.HexMask.second) { gridAtt.Columns[Tri3].Visible = true; gridAtt.Columns[Hex1].Visible = true; }
                    if (hxMask == (int)Specs.HexMask.third) { gridAtt.Columns[Tri3].Visible = true; gridAtt.Columns[Hex1].Visible = true; gridAtt.Columns[Hex2].Visible = true; }
                    if (hxMask == (int)Specs.HexMask.fourth) { gridAtt.Columns[Tri3].Visible = true; gridAtt.Columns[Hex1].Visible = true; gridAtt.Columns[Hex2].Visible = true; gridAtt.Columns[Hex3].Visible = true; }
                    if (hxMask == (int)Specs.HexMask.fifth) { gridAtt.Columns[Tri3].Visible = true; gridAtt.Columns[Hex1].Visible = true; gridAtt.Columns[Hex2].Visible = true; gridAtt.Columns[Hex3].Visible = true; gridAtt.Columns[Hex4].Visible = true; }
                    if (hxMask == (int)Specs.HexMask.sixth) { gridAtt.Columns[Tri3].Visible = true; gridAtt.Columns[Hex1].Visible = true; gridAtt.Columns[Hex2].Visible = true; gridAtt.Columns[Hex3].Visible = true; gridAtt.Columns[Hex4].Visible = true; gridAtt.Columns[Hex5].Visible = true; }
                    gridAtt.Columns[Hex6].Visible = false;
                    gridAtt.Columns[YrTris].Visible = true;
                    break;
                // The summer case hides columns 1 through Hex5 and shows only column 0 and Hex6,
                // leaving YrTris as it was before.
                case 35:
                    int suMask = Convert.ToInt32(rbl_summer.SelectedItem.Value);
                    thisTermName = rbl_summer.SelectedItem.Text;
                    gridAtt.Columns[1].Visible = false;
                    gridAtt.Columns[2].Visible = false;
                    gridAtt.Columns[3].Visible = false;
                    gridAtt.Columns[4].Visible = false;
                    gridAtt.Columns[5].Visible = false;
                    gridAtt.Columns[6].Visible = false;
                    gridAtt.Columns[7].Visible = false;
                    gridAtt.Columns[8].Visible = false;
                    gridAtt.Columns[9].Visible = false;
                    gridAtt.Columns[Tri3].Visible = false;
                    gridAtt.Columns[Hex1].Visible = false;
                    gridAtt.Columns[Hex2].Visible = false;
                    gridAtt.Columns[Hex3].Visible = false;
                    gridAtt.Columns[Hex4].Visible = false;
                    gridAtt.Columns[Hex5].Visible = false;
                    gridAtt.Columns[0].Visible = true;
                    gridAtt.Columns[Hex6].Visible = true;
                    break;
            }
            // Each label pair below is shown or hidden to match its option. Every ternary sets
            // Visible inside its branch and then assigns the same value again.
            System.Web.UI.WebControls.Label lbl_term_gpa_label = (System.Web.UI.WebControls.Label)e.Item.FindControl("lbl_term_gpa_label");
            System.Web.UI.WebControls.Label lbl_term_gpa = (System.Web.UI.WebControls.Label)e.Item.FindControl("lbl_term_gpa");
            lbl_term_gpa_label.Visible = (gt == true) ? lbl_term_gpa_label.Visible = true : lbl_term_gpa_label.Visible = false;
            lbl_term_gpa.Visible = (gt == true) ? lbl_term_gpa.Visible = true : lbl_term_gpa.Visible = false;
            // The term name is shortened to its first and last characters, so "Quarter 3" gives
            // "Q3 GPA". This needs a non-empty name, and a one-character name such as "X" gives
            // "XX GPA".
            if (gt == true)
            {
                int len = thisTermName.Length;
                thisTermName = thisTermName.Substring(0, 1) + thisTermName.Substring(len - 1, 1);
                lbl_term_gpa_label.Text = thisTermName + " GPA";
            }
            // Cumulative GPA labels follow gb, year GPA follows gy, graduation credit follows gc
            // and rank follows rr.
            System.Web.UI.WebControls.Label lbl_cum_gpa_label = (System.Web.UI.WebControls.Label)e.Item.FindControl("lbl_cum_gpa_label");
            System.Web.UI.WebControls.Label lbl_cum_gpa = (System.Web.UI.WebControls.Label)e.Item.FindControl("lbl_cum_gpa");
            lbl_cum_gpa_label.Visible = (gb == true) ? lbl_cum_gpa_label.Visible = true : lbl_cum_gpa_label.Visible = false;
            lbl_cum_gpa.Visible = (gb == true) ? lbl_cum_gpa.Visible = true : lbl_cum_gpa.Visible = false;
            System.Web.UI.WebControls.Label lbl_year_gpa_label = (System.Web.UI.WebControls.Label)e.Item.FindControl("lbl_year_gpa_label");
            System.Web.UI.WebControls.Label lbl_year_gpa = (System.Web.UI.WebControls.Label)e.Item.FindControl("lbl_year_gpa");
            lbl_year_gpa_label.Visible = (gy == true) ? lbl_year_gpa_label.Visible = true : lbl_year_gpa_label.Visible = false;
            lbl_year_gpa.Visible = (gy == true) ? lbl_year_gpa.Visible = true : lbl_year_gpa.Visible = false;
            System.Web.UI.WebControls.Label lbl_grad_credit_label = (System.Web.UI.WebControls.Label)e.Item.FindControl("lbl_grad_credit_label");
            System.Web.UI.WebControls.Label lbl_grad_credit = (System.Web.UI.WebControls.Label)e.Item.FindControl("lbl_grad_credit");
            lbl_grad_credit_label.Visible = (gc == true) ? lbl_grad_credit_label.Visible = true : lbl_grad_credit_label.Visible = false;
            lbl_grad_credit.Visible = (gc == true) ? lbl_grad_credit.Visible = true : lbl_grad_credit.Visible = false;
            System.Web.UI.WebControls.Label lbl_rank_label = (System.Web.UI.WebControls.Label)e.Item.FindControl("lbl_rank_label");
            System.Web.UI.WebControls.Label lbl_rank = (System.Web.UI.WebControls.Label)e.Item.FindControl("lbl_rank");
            lbl_rank_label.Visible = (rr == true) ? lbl_rank_label.Visible = true : lbl_rank_label.Visible = false;
            lbl_rank.Visible = (rr == true) ? lbl_rank.Visible = true : lbl_rank.Visible = false;
            // check grade level for honor roll (some only print at certain levels)
            // must be some honor roll name and check option on
            System.Web.UI.WebControls.Label lbl_honor_roll_name = (System.Web.UI.WebControls.Label)e.Item.FindControl("lbl_honor_roll_name");
            // The honor roll name comes from data already bound into the item, and a blank or
            // whitespace-only name suppresses the message.
            string honorRollName = lbl_honor_roll_name.Text;
            // All three tests must pass: the honor roll option is on, the name is not blank, and
            // the license allows the message for this grade. Otherwise the label keeps its bound
            // text.
            if (hr && honorRollName.Trim().Length > 0 &&
                Lic_Specs.IsPrintHonorRollMessageForThisGradeLevelClient(studGrade))
            {
                ((System.Web.UI.WebControls.Label)e.Item.FindControl("lbl_honor_roll_message")).Text =
                    "Congratulations! You have been named to the " + honorRollName + ".";
            }
            // The all-grades message goes in its own label, so a student can show both it and a
            // grade-specific message.
            System.Web.UI.WebControls.Label lbl_grade_message = (System.Web.UI.WebControls.Label)e.Item.FindControl("lbl_grade_message");
            if (cbaall)
            {
                ((System.Web.UI.WebControls.Label)e.Item.FindControl("lbl_grade_all_message")).Text = maall;
            }
            // studGrade holds one value, so at most one of these thirteen tests can match. Grades
            // outside 0 to 12, or a grade whose box is unchecked, leave lbl_grade_message as
            // bound.
            if (studGrade == 0 & cba0) { lbl_grade_message.Text = ma0; }
            if (studGrade == 1 & cba1) { lbl_grade_message.Text = ma1; }
            if (studGrade == 2 & cba2) { lbl_grade_message.Text = ma2; }
            if (studGrade == 3 & cba3) { lbl_grade_message.Text = ma3; }
            if (studGrade == 4 & cba4) { lbl_grade_message.Text = ma4; }
            if (studGrade == 5 & cba5) { lbl_grade_message.Text = ma5; }
            if (studGrade == 6 & cba6) { lbl_grade_message.Text = ma6; }
            if (studGrade == 7 & cba7) { lbl_grade_message.Text = ma7; }
            if (studGrade == 8 & cba8) { lbl_grade_message.Text = ma8; }
            if (studGrade == 9 & cba9) { lbl_grade_message.Text = ma9; }
            if (studGrade == 10 & cba10) { lbl_grade_message.Text = ma10; }
            if (studGrade == 11 & cba11) { lbl_grade_message.Text = ma11; }
            if (studGrade == 12 & cba12) { lbl_grade_message.Text = ma12; }
        }
    }
}
