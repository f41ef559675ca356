/*
 * Decides which grade columns the page's two grids show, based on the grading schemes and term
 * codes of the sections in a DataTable. ShowHideGradingTerms first hides columns 4 through 21 of
 * both gv_main and gv_main_midterm. It then walks the rows and, for each scheduled section, turns
 * on a set of columns chosen by the row's GradingSchemeID, its TermCode and whether its scheme is
 * a full-year course. The cb_midterms checkbox decides which of the two grids receives those
 * columns, so after a call only that grid has any of columns 4 to 21 visible. The grading-scheme
 * table is loaded once and kept in Session for later calls.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using ZENRETIX;

public partial class edit_schedules_grades : System.Web.UI.Page
{
    /// <summary>
    /// Builds the column set as a union over all rows: a row can only switch columns on, so a
    /// column ends visible if any scheduled row's scheme and term ask for it. The DataTable must
    /// have GradingSchemeID, TermCode and SectionID columns, and both grids need at least 22
    /// columns because index 21 is addressed directly. Columns 0 to 3 are never changed here. For
    /// example, with cb_midterms unchecked, a non-full-year scheme 1 row in term 2 plus a full-year
    /// scheme 5 row in term 3 leave gv_main showing 4, 5, 10, 11, 15, 16, 18, 19 and 20.
    /// </summary>
    protected void ShowHideGradingTerms(DataTable dt)
    {
        // Hiding columns 4 to 21 first is what lets the loop below only ever set Visible to true.
        // Without this reset, a column switched on by an earlier call on the same grid, for a
        // different section list or the other checkbox state, would stay visible even when no
        // current row asks for it.
        gv_main.Columns[4].Visible = false;
        gv_main.Columns[5].Visible = false;
        gv_main.Columns[6].Visible = false;
        gv_main.Columns[7].Visible = false;
        gv_main.Columns[8].Visible = false;
        gv_main.Columns[9].Visible = false;
        gv_main.Columns[10].Visible = false;
        gv_main.Columns[11].Visible = false;
        gv_main.Columns[12].Visible = false;
        gv_main.Columns[13].Visible = false;
        gv_main.Columns[14].Visible = false;
        gv_main.Columns[15].Visible = false;
        gv_main.Columns[16].Visible = false;
        gv_main.Columns[17].Visible = false;
        gv_main.Columns[18].Visible = false;
        gv_main.Columns[19].Visible = false;
        gv_main.Columns[20].Visible = false;
        gv_main.Columns[21].Visible = false;

        // The midterm grid is reset over the same range even though, within one call, every row's
        // columns go to only one grid; this keeps the grid that is not being filled fully hidden
        // in columns 4 to 21. Column 19 of this grid is never switched back on anywhere below, so
        // it stays hidden in midterm mode.
        gv_main_midterm.Columns[4].Visible = false;
        gv_main_midterm.Columns[5].Visible = false;
        gv_main_midterm.Columns[6].Visible = false;
        gv_main_midterm.Columns[7].Visible = false;
        gv_main_midterm.Columns[8].Visible = false;
        gv_main_midterm.Columns[9].Visible = false;
        gv_main_midterm.Columns[10].Visible = false;
        gv_main_midterm.Columns[11].Visible = false;
        gv_main_midterm.Columns[12].Visible = false;
        gv_main_midterm.Columns[13].Visible = false;
        gv_main_midterm.Columns[14].Visible = false;
        gv_main_midterm.Columns[15].Visible = false;
        gv_main_midterm.Columns[16].Visible = false;
        gv_main_midterm.Columns[17].Visible = false;
        gv_main_midterm.Columns[18].Visible = false;
        gv_main_midterm.Columns[19].Visible = false;
        gv_main_midterm.Columns[20].Visible = false;
        gv_main_midterm.Columns[21].Visible = false;

        DataTable GradingSchemes;
        // The scheme table is loaded on the first call of a session and reused by every later
        // call. Changes to the scheme data are therefore not seen until this Session entry is
        // removed or the session ends. If the load returns null, null is stored, and the next call
        // loads again.
        if (Session["GradingSchemes"] == null)
        {
            // LoadGradingSchemes is called only on this cache miss, never once per row.
            GradingSchemes = LoadGradingSchemes();
            Session["GradingSchemes"] = GradingSchemes;
        }
        // Reading the table back from Session gives both paths one route: a freshly loaded table
        // and a cached one are used the same way by the loop.
        GradingSchemes = (DataTable)Session["GradingSchemes"];

        // With an empty table the loop body never runs, so both grids end with columns 4 to 21
        // hidden. Rows are handled in table order, but since each row only adds columns,
        // reordering the rows does not change the result.
        for (int i = 0; i < dt.Rows.Count; i++)
        {
            // The three fields are converted before the SectionID check, so even rows for hidden
            // sections must hold values that Convert.ToInt32 accepts. A DBNull field throws
            // InvalidCastException and a non-numeric string throws FormatException. Either one
            // stops the method partway, after the reset, leaving only the columns that earlier
            // rows turned on.
            int GradingSchemeId = Convert.ToInt32(dt.Rows[i]["GradingSchemeID"]);
            // IsThisAYearCourse is given the cached scheme table and this row's scheme id, and its
            // result goes through Convert.ToBoolean. Only schemes 1 to 10 and 22 to 27 read the
            // flag below; schemes 11 to 21, 28 and 29 ignore it.
            bool IsThisAFullYearCourse = Convert.ToBoolean(IsThisAYearCourse(GradingSchemes, GradingSchemeId));
            // The TermCode values used below fall into groups. 2 and 3 are the semester codes, 4
            // to 7 are used only by scheme 17, 8 to 10 by the quarter and term schemes 18 to 20
            // and 22 to 27, and 11 to 16 only by scheme 21.
            int TermCode = Convert.ToInt32(dt.Rows[i]["TermCode"]);
            // A SectionID of 0 makes the loop skip the row entirely, so it adds no columns, even
            // though its other fields were already converted above.
            int SectionID = Convert.ToInt32(dt.Rows[i]["SectionID"]);

            // Only do this for scheduled sections - skip hidden sections
            if (SectionID != 0)
            {
                // Each scheme branch reads cb_midterms to pick gv_main_midterm or gv_main. A
                // GradingSchemeId outside 1 to 29 matches no case, so that row adds nothing. A
                // TermCode not listed inside a branch also adds nothing, except in branches that
                // set columns outside their inner term switch.
                switch (GradingSchemeId)
                {
                    // All of these grading schemes have the same combination of columns shown for each term
                    case 1:
                    // Schemes 1 and 2 share one layout. Term 2 uses columns 4, 5 and 10, and term
                    // 3 uses 13, 14 and 18. Any other TermCode adds no columns at all for the row,
                    // not even column 19.
                    case 2:
                        switch (TermCode)
                        {
                            case 2: // Semester 1

                                // The checkbox is read again for each row, but nothing in this
                                // method changes it, so every row in one call sends its columns to
                                // the same grid.
                                if (cb_midterms.Checked == true)
                                {
                                    gv_main_midterm.Columns[4].Visible = true;
                                    gv_main_midterm.Columns[5].Visible = true;
                                    gv_main_midterm.Columns[10].Visible = true;
                                }
                                else
                                {
                                    gv_main.Columns[4].Visible = true;
                                    gv_main.Columns[5].Visible = true;
                                    gv_main.Columns[10].Visible = true; // final

                                    // In semester 1, column 19 is added only when the scheme is
                                    // not full-year. For a full-year course, a term 2 row alone
                                    // shows just 4, 5 and 10. Column 19 then appears only when
                                    // another row sets it, such as this course's term 3 row.
                                    if (IsThisAFullYearCourse == false)
                                    {
                                        gv_main.Columns[19].Visible = true;
                                    }
                                }
                                

                                // This break leaves only the inner TermCode switch; the outer
                                // break further down is still needed to leave the scheme switch.
                                break;
                            case 3: // Semester 2

                                if (cb_midterms.Checked == true)
                                {
                                    gv_main_midterm.Columns[13].Visible = true;
                                    gv_main_midterm.Columns[14].Visible = true;
                                    gv_main_midterm.Columns[18].Visible = true;
                                }
                                else
                                {
                                    // Unlike semester 1, semester 2 always adds column 19 in
                                    // gv_main, whatever the full-year flag says.
                                    gv_main.Columns[13].Visible = true;
                                    gv_main.Columns[14].Visible = true;
                                    gv_main.Columns[18].Visible = true; // final
                                    gv_main.Columns[19].Visible = true;
                                }
                                

                                // The full-year test wraps both grids, so column 20 goes to
                                // whichever grid is active. Example: a full-year scheme 2 course
                                // with rows for terms 2 and 3 and the checkbox unchecked gives
                                // gv_main 4, 5, 10, 13, 14, 18, 19 and 20. With the checkbox
                                // checked, gv_main_midterm gets 4, 5, 10, 13, 14, 18 and 20,
                                // without 19.
                                if (IsThisAFullYearCourse == true)
                                {
                                    if (cb_midterms.Checked == true)
                                    {
                                        gv_main_midterm.Columns[20].Visible = true;
                                    }
                                    else
                                    {
                                        gv_main.Columns[20].Visible = true;
                                    }
                                    
                                }

                                break;
                        }
                        // This break ends the scheme 1 and 2 section; C# does not let a non-empty
                        // case section fall through into the next one.
                        break;
                    // Schemes 3 and 4 follow the pattern of 1 and 2 without the two columns marked
                    // final, 10 and 18. Term 2 gives 4 and 5, term 3 gives 13 and 14, and the
                    // column 19 and 20 rules are the same.
                    case 3:
                    case 4:
                        switch (TermCode)
                        {
                            case 2: // Semester 1

                                if (cb_midterms.Checked == true)
                                {
                                    gv_main_midterm.Columns[4].Visible = true;
                                    gv_main_midterm.Columns[5].Visible = true;
                                }
                                else
                                {
                                    gv_main.Columns[4].Visible = true;
                                    gv_main.Columns[5].Visible = true;

                                    // A non-full-year course shows column 19 from its semester 1
                                    // row, while a full-year course gets it only from a semester 2
                                    // row, the same split as for schemes 1 and 2.
                                    if (IsThisAFullYearCourse == false)
                                    {
                                        gv_main.Columns[19].Visible = true;
                                    }
                                }
                                

                                break;
                            case 3: // Semester 2

                                if (cb_midterms.Checked == true)
                                {
                                    gv_main_midterm.Columns[13].Visible = true;
                                    gv_main_midterm.Columns[14].Visible = true;
                                }
                                else
                                {
                                    gv_main.Columns[13].Visible = true;
                                    gv_main.Columns[14].Visible = true;
                                    // Column 19 is added here without a full-year test, so a
                                    // half-year semester 2 course shows it just as a full-year one
                                    // does.
                                    gv_main.Columns[19].Visible = true;
                                }
                                

                                // Column 20 depends only on the full-year flag and lands in the
                                // midterm grid when the checkbox is checked.
                                if (IsThisAFullYearCourse == true)
                                {
                                    if (cb_midterms.Checked == true)
                                    {
                                        gv_main_midterm.Columns[20].Visible = true;
                                    }
                                    else
                                    {
                                        gv_main.Columns[20].Visible = true;
                                    }
                                    
                                }

                                break;
                        }
                        break;
                    // Schemes 5 and 6 use four columns per semester: term 2 gives 6, 7, 9 and 10,
                    // and term 3 gives 11, 15, 16 and 18. Their handling of columns 19 and 20
                    // matches schemes 1 and 2.
                    case 5:
                    case 6:
                        switch (TermCode)
                        {
                            case 2: // Semester 1

                                if (cb_midterms.Checked == true)
                                {
                                    gv_main_midterm.Columns[6].Visible = true;
                                    gv_main_midterm.Columns[7].Visible = true;
                                    gv_main_midterm.Columns[9].Visible = true;
                                    gv_main_midterm.Columns[10].Visible = true;
                                }
                                else
                                {
                                    gv_main.Columns[6].Visible = true;
                                    gv_main.Columns[7].Visible = true;
                                    gv_main.Columns[9].Visible = true;
                                    gv_main.Columns[10].Visible = true; // final

                                    // Example: a non-full-year scheme 6 course with only a term 2
                                    // row and the checkbox unchecked shows 6, 7, 9, 10 and 19 in
                                    // gv_main.
                                    if (IsThisAFullYearCourse == false)
                                    {
                                        gv_main.Columns[19].Visible = true;
                                    }
                                }
                                

                                break;
                            case 3: // Semester 2

                                if (cb_midterms.Checked == true)
                                {
                                    // The semester 2 columns are not contiguous. Column 11 comes
                                    // before 15 and 16, and columns 12 to 14 are left to other
                                    // schemes' layouts.
                                    gv_main_midterm.Columns[11].Visible = true;
                                    gv_main_midterm.Columns[15].Visible = true;
                                    gv_main_midterm.Columns[16].Visible = true;
                                    gv_main_midterm.Columns[18].Visible = true;
                                }
                                else
                                {
                                    gv_main.Columns[11].Visible = true;
                                    gv_main.Columns[15].Visible = true;
                                    gv_main.Columns[16].Visible = true;
                                    gv_main.Columns[18].Visible = true; // final
                                    gv_main.Columns[19].Visible = true;
                                }
                                

                                // As in the earlier groups, column 20 is set only from the
                                // semester 2 row and only for full-year courses.
                                if (IsThisAFullYearCourse == true)
                                {
                                    if (cb_midterms.Checked == true)
                                    {
                                        gv_main_midterm.Columns[20].Visible = true;
                                    }
                                    else
                                    {
                                        gv_main.Columns[20].Visible = true;
                                    }
                                    
                                }

                                break;
                        }
                        break;
                    // Schemes 7 and 8 are schemes 5 and 6 without the final columns 10 and 18.
                    // Term 2 gives 6, 7 and 9, and term 3 gives 11, 15 and 16.
                    case 7:
                    case 8:
                        switch (TermCode)
                        {
                            case 2: // Semester 1

                                if (cb_midterms.Checked == true)
                                {
                                    gv_main_midterm.Columns[6].Visible = true;
                                    gv_main_midterm.Columns[7].Visible = true;
                                    gv_main_midterm.Columns[9].Visible = true;
                                }
                                else
                                {
                                    gv_main.Columns[6].Visible = true;
                                    gv_main.Columns[7].Visible = true;
                                    gv_main.Columns[9].Visible = true;

                                    if (IsThisAFullYearCourse == false)
                                    {
                                        gv_main.Columns[19].Visible = true;
                                    }
                                }
                                

                                break;
                            case 3: // Semester 2

                                if (cb_midterms.Checked == true)
                                {
                                    gv_main_midterm.Columns[11].Visible = true;
                                    gv_main_midterm.Columns[15].Visible = true;
                                    gv_main_midterm.Columns[16].Visible = true;
                                }
                                else
                                {
                                    gv_main.Columns[11].Visible = true;
                                    gv_main.Columns[15].Visible = true;
                                    gv_main.Columns[16].Visible = true;
                                    // Column 19 is added here for every semester 2 row in gv_main,
                                    // while in semester 1 it depends on the full-year flag.
                                    gv_main.Columns[19].Visible = true;
                                }
                                

                                if (IsThisAFullYearCourse == true)
                                {
                                    if (cb_midterms.Checked == true)
                                    {
                                        gv_main_midterm.Columns[20].Visible = true;
                                    }
                                    else
                                    {
                                        gv_main.Columns[20].Visible = true;
                                    }
                                    
                                }

                                break;
                        }
                        break;
                    // Schemes 9 and 10 show only the columns marked final, 10 for term 2 and 18
                    // for term 3, plus the usual column 19 and 20 rules.
                    case 9:
                    case 10:
                        switch (TermCode)
                        {
                            case 2: // Semester 1

                                if (cb_midterms.Checked == true)
                                {
                                    gv_main_midterm.Columns[10].Visible = true;
                                }
                                else
                                {
                                    gv_main.Columns[10].Visible = true; // final

                                    if (IsThisAFullYearCourse == false)
                                    {
                                        // Example: a non-full-year scheme 9 course with only a
                                        // term 2 row shows just columns 10 and 19 in gv_main.
                                        gv_main.Columns[19].Visible = true;
                                    }
                                }
                                

                                break;
                            case 3: // Semester 2

                                if (cb_midterms.Checked == true)
                                {
                                    gv_main_midterm.Columns[18].Visible = true;
                                }
                                else
                                {
                                    gv_main.Columns[18].Visible = true; // final
                                    gv_main.Columns[19].Visible = true;
                                }
                                

                                if (IsThisAFullYearCourse == true)
                                {
                                    if (cb_midterms.Checked == true)
                                    {
                                        gv_main_midterm.Columns[20].Visible = true;
                                    }
                                    else
                                    {
                                        gv_main.Columns[20].Visible = true;
                                    }
                                    
                                }

                                break;
                        }
                        break;
                    // Scheme 11 ignores both TermCode and the full-year flag, so every scheduled
                    // row using it shows column 20, and also 19 in gv_main. The midterm grid gets
                    // only 20.
                    case 11: // No sem 1 or 2 grades - always shows the final

                        if (cb_midterms.Checked == true)
                        {
                            gv_main_midterm.Columns[20].Visible = true;
                        }
                        else
                        {
                            gv_main.Columns[19].Visible = true;
                            gv_main.Columns[20].Visible = true;
                        }
                        

                        break;
                    // Schemes 12 to 21 differ from the earlier groups in two ways: they never read
                    // the full-year flag, and they never show column 20. Column 19 is added once,
                    // after the inner term switch, instead of inside each term.
                    case 12:
                        switch (TermCode)
                        {
                            case 2: // Semester 1

                                if (cb_midterms.Checked == true)
                                {
                                    gv_main_midterm.Columns[4].Visible = true;
                                    gv_main_midterm.Columns[5].Visible = true;
                                    gv_main_midterm.Columns[10].Visible = true;
                                }
                                else
                                {
                                    gv_main.Columns[4].Visible = true;
                                    gv_main.Columns[5].Visible = true;
                                    gv_main.Columns[10].Visible = true;
                                }

                                break;
                            case 3: // Semester 2

                                if (cb_midterms.Checked == true)
                                {
                                    gv_main_midterm.Columns[13].Visible = true;
                                    gv_main_midterm.Columns[14].Visible = true;
                                    gv_main_midterm.Columns[18].Visible = true;
                                }
                                else
                                {
                                    gv_main.Columns[13].Visible = true;
                                    gv_main.Columns[14].Visible = true;
                                    gv_main.Columns[18].Visible = true;
                                }

                                break;
                        }

                        // Because this test is outside the term switch, column 19 appears in
                        // gv_main for every scheduled scheme 12 row, even one whose TermCode is
                        // neither 2 nor 3. Such a row, for example one with TermCode 8, adds
                        // column 19 and nothing else.
                        if (cb_midterms.Checked == false)
                        {
                            gv_main.Columns[19].Visible = true;
                        }

                        break;
                    // Scheme 13 is scheme 12 without columns 10 and 18, just as schemes 3 and 4
                    // relate to 1 and 2.
                    case 13:
                        switch (TermCode)
                        {
                            case 2: // Semester 1

                                if (cb_midterms.Checked == true)
                                {
                                    gv_main_midterm.Columns[4].Visible = true;
                                    gv_main_midterm.Columns[5].Visible = true;
                                }
                                else
                                {
                                    gv_main.Columns[4].Visible = true;
                                    gv_main.Columns[5].Visible = true;
                                }

                                break;
                            case 3: // Semester 2

                                if (cb_midterms.Checked == true)
                                {
                                    gv_main_midterm.Columns[13].Visible = true;
                                    gv_main_midterm.Columns[14].Visible = true;
                                }
                                else
                                {
                                    gv_main.Columns[13].Visible = true;
                                    gv_main.Columns[14].Visible = true;
                                }

                                break;
                        }

                        // Column 19 again comes from any scheduled row of this scheme in gv_main,
                        // whatever its TermCode.
                        if (cb_midterms.Checked == false)
                        {
                            gv_main.Columns[19].Visible = true;
                        }

                        break;
                    // Scheme 14 uses the four-column semesters of schemes 5 and 6. Like scheme 12,
                    // it skips the full-year flag and adds column 19 for any term.
                    case 14:
                        switch (TermCode)
                        {
                            case 2: // Semester 1

                                if (cb_midterms.Checked == true)
                                {
                                    gv_main_midterm.Columns[6].Visible = true;
                                    gv_main_midterm.Columns[7].Visible = true;
                                    gv_main_midterm.Columns[9].Visible = true;
                                    gv_main_midterm.Columns[10].Visible = true;
                                }
                                else
                                {
                                    gv_main.Columns[6].Visible = true;
                                    gv_main.Columns[7].Visible = true;
                                    gv_main.Columns[9].Visible = true;
                                    gv_main.Columns[10].Visible = true;
                                }

                                break;
                            case 3: // Semester 2

                                if (cb_midterms.Checked == true)
                                {
                                    gv_main_midterm.Columns[11].Visible = true;
                                    gv_main_midterm.Columns[15].Visible = true;
                                    gv_main_midterm.Columns[16].Visible = true;
                                    gv_main_midterm.Columns[18].Visible = true;
                                }
                                else
                                {
                                    gv_main.Columns[11].Visible = true;
                                    gv_main.Columns[15].Visible = true;
                                    gv_main.Columns[16].Visible = true;
                                    gv_main.Columns[18].Visible = true;
                                }

                                break;
                        }

                        if (cb_midterms.Checked == false)
                        {
                            gv_main.Columns[19].Visible = true;
                        }

                        break;
                    // Scheme 15 relates to scheme 14 as schemes 7 and 8 relate to 5 and 6: columns
                    // 10 and 18 are dropped.
                    case 15:
                        switch (TermCode)
                        {
                            case 2: // Semester 1

                                if (cb_midterms.Checked == true)
                                {
                                    gv_main_midterm.Columns[6].Visible = true;
                                    gv_main_midterm.Columns[7].Visible = true;
                                    gv_main_midterm.Columns[9].Visible = true;
                                }
                                else
                                {
                                    gv_main.Columns[6].Visible = true;
                                    gv_main.Columns[7].Visible = true;
                                    gv_main.Columns[9].Visible = true;
                                }

                                break;
                            case 3: // Semester 2

                                if (cb_midterms.Checked == true)
                                {
                                    gv_main_midterm.Columns[11].Visible = true;
                                    gv_main_midterm.Columns[15].Visible = true;
                                    gv_main_midterm.Columns[16].Visible = true;
                                }
                                else
                                {
                                    gv_main.Columns[11].Visible = true;
                                    gv_main.Columns[15].Visible = true;
                                    gv_main.Columns[16].Visible = true;
                                }

                                break;
                        }

                        if (cb_midterms.Checked == false)
                        {
                            gv_main.Columns[19].Visible = true;
                        }

                        break;
                    // Scheme 16 shows only the final columns per semester, as schemes 9 and 10 do,
                    // plus column 19 in gv_main for every scheduled row.
                    case 16:
                        switch (TermCode)
                        {
                            case 2: // Semester 1

                                if (cb_midterms.Checked == true)
                                {
                                    gv_main_midterm.Columns[10].Visible = true;
                                }
                                else
                                {
                                    gv_main.Columns[10].Visible = true; // final
                                }

                                break;
                            case 3: // Semester 2

                                if (cb_midterms.Checked == true)
                                {
                                    gv_main_midterm.Columns[18].Visible = true;
                                }
                                else
                                {
                                    gv_main.Columns[18].Visible = true; // final
                                }

                                break;
                        }

                        if (cb_midterms.Checked == false)
                        {
                            gv_main.Columns[19].Visible = true;
                        }

                        break;
                    // Scheme 17 maps four TermCodes, 4 to 7, to one column each: 4 to column 4, 5
                    // to column 5, 6 to column 13 and 7 to column 14. TermCodes 2 and 3 are not
                    // handled here, so a scheme 17 row with one of them adds only column 19 in
                    // gv_main.
                    case 17: // No bimesters for standards-based grades

                        switch (TermCode)
                        {
                            case 4:
                                if (cb_midterms.Checked == true)
                                {
                                    gv_main_midterm.Columns[4].Visible = true;
                                }
                                else
                                {
                                    gv_main.Columns[4].Visible = true;
                                }

                                break;
                            case 5:
                                if (cb_midterms.Checked == true)
                                {
                                    gv_main_midterm.Columns[5].Visible = true;
                                }
                                else
                                {
                                    gv_main.Columns[5].Visible = true;
                                }

                                break;
                            case 6:
                                if (cb_midterms.Checked == true)
                                {
                                    gv_main_midterm.Columns[13].Visible = true;
                                }
                                else
                                {
                                    gv_main.Columns[13].Visible = true;
                                }

                                break;
                            case 7:
                                if (cb_midterms.Checked == true)
                                {
                                    gv_main_midterm.Columns[14].Visible = true;
                                }
                                else
                                {
                                    gv_main.Columns[14].Visible = true;
                                }

                                break;
                        }

                        // With all four term rows present and the checkbox unchecked, scheme 17
                        // gives gv_main columns 4, 5, 13, 14 and 19.
                        if (cb_midterms.Checked == false)
                        {
                            gv_main.Columns[19].Visible = true;
                        }

                        break;
                    // Scheme 18 uses TermCodes 8, 9 and 10 with three columns each: 6, 7 and 8 for
                    // code 8, then 9, 11 and 12 for code 9, then 15, 16 and 17 for code 10. A row
                    // with any other TermCode still adds column 19 in gv_main.
                    case 18:
                        switch (TermCode)
                        {
                            case 8: // Q1

                                if (cb_midterms.Checked == true)
                                {
                                    gv_main_midterm.Columns[6].Visible = true;
                                    gv_main_midterm.Columns[7].Visible = true;
                                    gv_main_midterm.Columns[8].Visible = true;
                                }
                                else
                                {
                                    gv_main.Columns[6].Visible = true;
                                    gv_main.Columns[7].Visible = true;
                                    gv_main.Columns[8].Visible = true;
                                }

                                break;
                            case 9: // Q2

                                if (cb_midterms.Checked == true)
                                {
                                    gv_main_midterm.Columns[9].Visible = true;
                                    gv_main_midterm.Columns[11].Visible = true;
                                    gv_main_midterm.Columns[12].Visible = true;
                                }
                                else
                                {
                                    gv_main.Columns[9].Visible = true;
                                    gv_main.Columns[11].Visible = true;
                                    gv_main.Columns[12].Visible = true;
                                }

                                break;
                            case 10: // Q3

                                if (cb_midterms.Checked == true)
                                {
                                    gv_main_midterm.Columns[15].Visible = true;
                                    gv_main_midterm.Columns[16].Visible = true;
                                    gv_main_midterm.Columns[17].Visible = true;
                                }
                                else
                                {
                                    gv_main.Columns[15].Visible = true;
                                    gv_main.Columns[16].Visible = true;
                                    gv_main.Columns[17].Visible = true;
                                }

                                break;
                        }

                        if (cb_midterms.Checked == false)
                        {
                            gv_main.Columns[19].Visible = true;
                        }

                        break;
                    // Scheme 19 keeps the first two columns of each scheme 18 term and drops the
                    // third (8, 12 and 17).
                    case 19:
                        switch (TermCode)
                        {
                            case 8: // Q1

                                if (cb_midterms.Checked == true)
                                {
                                    gv_main_midterm.Columns[6].Visible = true;
                                    gv_main_midterm.Columns[7].Visible = true;
                                }
                                else
                                {
                                    gv_main.Columns[6].Visible = true;
                                    gv_main.Columns[7].Visible = true;
                                }

                                break;
                            case 9: // Q2

                                if (cb_midterms.Checked == true)
                                {
                                    gv_main_midterm.Columns[9].Visible = true;
                                    gv_main_midterm.Columns[11].Visible = true;
                                }
                                else
                                {
                                    gv_main.Columns[9].Visible = true;
                                    gv_main.Columns[11].Visible = true;
                                }

                                break;
                            case 10: // Q3

                                if (cb_midterms.Checked == true)
                                {
                                    gv_main_midterm.Columns[15].Visible = true;
                                    gv_main_midterm.Columns[16].Visible = true;
                                }
                                else
                                {
                                    gv_main.Columns[15].Visible = true;
                                    gv_main.Columns[16].Visible = true;
                                }

                                break;
                        }

                        if (cb_midterms.Checked == false)
                        {
                            gv_main.Columns[19].Visible = true;
                        }

                        break;
                    // Scheme 20 is the opposite of scheme 19: it shows only the third column of
                    // each term, 8 for code 8, 12 for code 9 and 17 for code 10.
                    case 20:
                        switch (TermCode)
                        {
                            case 8: // Q1

                                if (cb_midterms.Checked == true)
                                {
                                    gv_main_midterm.Columns[8].Visible = true;
                                }
                                else
                                {
                                    gv_main.Columns[8].Visible = true;
                                }

                                break;
                            case 9: // Q2

                                if (cb_midterms.Checked == true)
                                {
                                    gv_main_midterm.Columns[12].Visible = true;
                                }
                                else
                                {
                                    gv_main.Columns[12].Visible = true;
                                }

                                break;
                            case 10: // Q3

                                if (cb_midterms.Checked == true)
                                {
                                    gv_main_midterm.Columns[17].Visible = true;
                                }
                                else
                                {
                                    gv_main.Columns[17].Visible = true;
                                }

                                break;
                        }

                        if (cb_midterms.Checked == false)
                        {
                            gv_main.Columns[19].Visible = true;
                        }

                        break;
                    // Scheme 21 splits the year into six TermCodes, 11 to 16, each showing one
                    // column: 6, 7, 9, 11, 15 and 16 in that order. These are the six columns
                    // scheme 19 shows across its three terms, so a scheme 21 course with all six
                    // rows gives the same gv_main columns as a scheme 19 course with all three.
                    case 21:
                        switch (TermCode)
                        {
                            case 11: // M1

                                if (cb_midterms.Checked == true)
                                {
                                    gv_main_midterm.Columns[6].Visible = true;
                                }
                                else
                                {
                                    gv_main.Columns[6].Visible = true;
                                }
                                
                                break;
                            case 12: // M2

                                if (cb_midterms.Checked == true)
                                {
                                    gv_main_midterm.Columns[7].Visible = true;
                                }
                                else
                                {
                                    gv_main.Columns[7].Visible = true;
                                }

                                break;
                            case 13: // M3

                                if (cb_midterms.Checked == true)
                                {
                                    gv_main_midterm.Columns[9].Visible = true;
                                }
                                else
                                {
                                    gv_main.Columns[9].Visible = true;
                                }

                                break;
                            case 14: // M4

                                if (cb_midterms.Checked == true)
                                {
                                    gv_main_midterm.Columns[11].Visible = true;
                                }
                                else
                                {
                                    gv_main.Columns[11].Visible = true;
                                }

                                break;
                            case 15: // M5

                                if (cb_midterms.Checked == true)
                                {
                                    gv_main_midterm.Columns[15].Visible = true;
                                }
                                else
                                {
                                    gv_main.Columns[15].Visible = true;
                                }

                                break;
                            case 16: // M6

                                if (cb_midterms.Checked == true)
                                {
                                    gv_main_midterm.Columns[16].Visible = true;
                                }
                                else
                                {
                                    gv_main.Columns[16].Visible = true;
                                }
                                
                                break;
                        }

                        if (cb_midterms.Checked == false)
                        {
                            gv_main.Columns[19].Visible = true;
                        }

                        break;
                    // Schemes 22 and 23 use the scheme 18 columns for TermCodes 8, 9 and 10 but
                    // bring back the full-year flag. A course that is not full-year gets column 19
                    // in gv_main from any of its three terms. A full-year course gets column 19
                    // only from code 10, together with column 20.
                    case 22: // Quarter/Final-Based Grading (9/10 or 10/10 scale)
                    case 23:
                        switch (TermCode)
                        {
                            case 8: // Q1

                                if (cb_midterms.Checked == true)
                                {
                                    gv_main_midterm.Columns[6].Visible = true;
                                    gv_main_midterm.Columns[7].Visible = true;
                                    gv_main_midterm.Columns[8].Visible = true;
                                }
                                else
                                {
                                    gv_main.Columns[6].Visible = true;
                                    gv_main.Columns[7].Visible = true;
                                    gv_main.Columns[8].Visible = true;

                                    if (IsThisAFullYearCourse == false)
                                    {
                                        gv_main.Columns[19].Visible = true;
                                    }
                                }

                                break;
                            case 9: // Q2

                                if (cb_midterms.Checked == true)
                                {
                                    gv_main_midterm.Columns[9].Visible = true;
                                    gv_main_midterm.Columns[11].Visible = true;
                                    gv_main_midterm.Columns[12].Visible = true;
                                }
                                else
                                {
                                    gv_main.Columns[9].Visible = true;
                                    gv_main.Columns[11].Visible = true;
                                    gv_main.Columns[12].Visible = true;

                                    // Example: a full-year scheme 22 course with rows for codes 8
                                    // and 9 only shows 6, 7, 8, 9, 11 and 12 in gv_main, without
                                    // 19, until a code 10 row is present.
                                    if (IsThisAFullYearCourse == false)
                                    {
                                        gv_main.Columns[19].Visible = true;
                                    }
                                }

                                break;
                            case 10: // Q3

                                if (cb_midterms.Checked == true)
                                {
                                    gv_main_midterm.Columns[15].Visible = true;
                                    gv_main_midterm.Columns[16].Visible = true;
                                    gv_main_midterm.Columns[17].Visible = true;
                                }
                                else
                                {
                                    gv_main.Columns[15].Visible = true;
                                    gv_main.Columns[16].Visible = true;
                                    gv_main.Columns[17].Visible = true;
                                    // For code 10, column 19 is added in gv_main without any test.
                                    // Column 20 is added in this same branch, but only for
                                    // full-year courses.
                                    gv_main.Columns[19].Visible = true;

                                    if (IsThisAFullYearCourse == true)
                                    {
                                        gv_main.Columns[20].Visible = true;
                                    }
                                }

                                // The midterm grid needs this separate test because the gv_main
                                // column 20 is set inside the else branch above; together the two
                                // tests give column 20 to whichever grid is active. In midterm
                                // mode these schemes add no column 19.
                                if (IsThisAFullYearCourse == true)
                                {
                                    if (cb_midterms.Checked == true)
                                    {
                                        gv_main_midterm.Columns[20].Visible = true;
                                    }
                                }

                                break;
                        }
                        break;
                    // Schemes 24 and 25 repeat the logic of 22 and 23 with two columns per term
                    // instead of three, dropping 8, 12 and 17, just as scheme 19 does against
                    // scheme 18.
                    case 24: // Term-based Grading
                    case 25:
                        switch (TermCode)
                        {
                            case 8: // Term 1

                                if (cb_midterms.Checked == true)
                                {
                                    gv_main_midterm.Columns[6].Visible = true;
                                    gv_main_midterm.Columns[7].Visible = true;
                                }
                                else
                                {
                                    gv_main.Columns[6].Visible = true;
                                    gv_main.Columns[7].Visible = true;

                                    if (IsThisAFullYearCourse == false)
                                    {
                                        gv_main.Columns[19].Visible = true;
                                    }
                                }

                                break;
                            case 9: // Term 2

                                if (cb_midterms.Checked == true)
                                {
                                    gv_main_midterm.Columns[9].Visible = true;
                                    gv_main_midterm.Columns[11].Visible = true;
                                }
                                else
                                {
                                    gv_main.Columns[9].Visible = true;
                                    gv_main.Columns[11].Visible = true;

                                    if (IsThisAFullYearCourse == false)
                                    {
                                        gv_main.Columns[19].Visible = true;
                                    }
                                }
                                
                                break;
                            case 10: // Term 3

                                if (cb_midterms.Checked == true)
                                {
                                    gv_main_midterm.Columns[15].Visible = true;
                                    gv_main_midterm.Columns[16].Visible = true;
                                }
                                else
                                {
                                    gv_main.Columns[15].Visible = true;
                                    gv_main.Columns[16].Visible = true;
                                    gv_main.Columns[19].Visible = true;

                                    // As for schemes 22 and 23, gv_main column 20 is decided
                                    // inside the else branch, and the block below covers the
                                    // midterm grid.
                                    if (IsThisAFullYearCourse == true)
                                    {
                                        gv_main.Columns[20].Visible = true;
                                    }
                                }
                                
                                if (IsThisAFullYearCourse == true)
                                {
                                    if (cb_midterms.Checked == true)
                                    {
                                        gv_main_midterm.Columns[20].Visible = true;
                                    }
                                }

                                break;
                        }
                        break;
                    // Schemes 26 and 27 keep only the third column of each term, 8, 12 and 17, as
                    // scheme 20 does. Their column 19 rules match schemes 22 and 23, while column
                    // 20 is set in one block after the checkbox test, as in schemes 1 to 10.
                    case 26: // Term-Based Grading (PreK)
                    case 27: // Term-Based Grading (K/Elem)
                        switch (TermCode)
                        {
                            case 8: // Term 1

                                if (cb_midterms.Checked == true)
                                {
                                    gv_main_midterm.Columns[8].Visible = true;
                                }
                                else
                                {
                                    gv_main.Columns[8].Visible = true;

                                    if (IsThisAFullYearCourse == false)
                                    {
                                        // Example: a non-full-year scheme 27 course with only a
                                        // code 8 row shows columns 8 and 19 in gv_main.
                                        gv_main.Columns[19].Visible = true;
                                    }
                                }

                               
                                break;
                            case 9: // Term 2

                                if (cb_midterms.Checked == true)
                                {
                                    gv_main_midterm.Columns[12].Visible = true;
                                }
                                else
                                {
                                    gv_main.Columns[12].Visible = true;

                                    if (IsThisAFullYearCourse == false)
                                    {
                                        gv_main.Columns[19].Visible = true;
                                    }
                                }

                                break;
                            case 10: // Term 3

                                if (cb_midterms.Checked == true)
                                {
                                    gv_main_midterm.Columns[17].Visible = true;
                                }
                                else
                                {
                                    gv_main.Columns[17].Visible = true;
                                    gv_main.Columns[19].Visible = true;
                                }
                                
                                // A single full-year test serves both grids here, unlike the split
                                // form used for schemes 22 to 25.
                                if (IsThisAFullYearCourse == true)
                                {
                                    if (cb_midterms.Checked == true)
                                    {
                                        gv_main_midterm.Columns[20].Visible = true;
                                    }
                                    else
                                    {
                                        gv_main.Columns[20].Visible = true;
                                    }
                                    
                                }

                                break;
                        }
                        break;
                    // Scheme 28 behaves like scheme 11. It ignores TermCode and the full-year
                    // flag, adds columns 19 and 20 to gv_main, and adds only column 20 to the
                    // midterm grid.
                    case 28: // Term-Based Grading (3)

                        if (cb_midterms.Checked == true)
                        {
                            gv_main_midterm.Columns[20].Visible = true;
                        }
                        else
                        {
                            gv_main.Columns[19].Visible = true;
                            gv_main.Columns[20].Visible = true;
                        }
                        

                        break;
                    // Scheme 29 is the only branch that turns on column 21, so that column is
                    // visible only when at least one scheduled row uses scheme 29. It ignores
                    // TermCode and the full-year flag and adds nothing else, not even column 19.
                    case 29: // Trimesters

                        if (cb_midterms.Checked == true)
                        {
                            gv_main_midterm.Columns[21].Visible = true;
                        }
                        else
                        {
                            gv_main.Columns[21].Visible = true;
                        }
                        

                        break;
                }
            }
        }
    }
}
