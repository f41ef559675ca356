using PrireTia;
using TelmeLio;
using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

public partial class edit_course_data : System.Web.UI.Page {
    #region User Functions

    #region "Grids"

    /// <summary>
    /// Puts a constraints row into edit mode and prepares its controls. The stored flags arrive as
    /// text in hidden textboxes of the edit row and are copied into the matching checkboxes. Then
    /// ddl_term_type decides which term checkboxes become visible or locked, and SchoolPeriods
    /// decides which period checkboxes show. SchoolPeriods is read from the first row of the admin
    /// settings table, so an empty table or a non-numeric value throws before any control is
    /// touched.
    /// </summary>
    protected void gv_constraints_RowEditing(object sender, GridViewEditEventArgs e) {
        // Load the number of periods to display
        int SchoolPeriods = Convert.ToInt32(Common.LoadAdminSettings().Rows[0]["SchoolPeriods"].ToString());

        // Get the term type of the selected course
        string pTermType = ddl_term_type.SelectedValue;

        // Populate edit row grid fields
        gv_constraints.EditIndex = e.NewEditIndex;
        // Any open edit in gv_sections is dropped, so the two grids never show edit rows at the
        // same time.
        gv_sections.EditIndex = -1;
        // The row is read only after this reload, so every FindControl below works on the controls
        // present once LoadCourseSections has run with the new EditIndex.
        LoadCourseSections();
        // Every FindControl result below is cast directly, so an id missing from the template
        // yields null and the first member access on it throws NullReferenceException.
        GridViewRow gvrConstraints = gv_constraints.Rows[gv_constraints.EditIndex];

        // Individual term checkboxes based on term type
        // Semester
        CheckBox cb_term_sem_1 = (CheckBox)gvrConstraints.FindControl("cb_term_sem_1");
        // The two semester checkboxes are written to term codes 2 and 3 when the row is saved.
        CheckBox cb_term_sem_2 = (CheckBox)gvrConstraints.FindControl("cb_term_sem_2");

        // Quarter
        CheckBox cb_term_qtr_1 = (CheckBox)gvrConstraints.FindControl("cb_term_qtr_1");
        // The four quarter checkboxes are written to term codes 4 to 7, in order, when saved.
        CheckBox cb_term_qtr_2 = (CheckBox)gvrConstraints.FindControl("cb_term_qtr_2");
        CheckBox cb_term_qtr_3 = (CheckBox)gvrConstraints.FindControl("cb_term_qtr_3");
        CheckBox cb_term_qtr_4 = (CheckBox)gvrConstraints.FindControl("cb_term_qtr_4");

        // Trimester
        CheckBox cb_term_tri_1 = (CheckBox)gvrConstraints.FindControl("cb_term_tri_1");
        // Trimester checkboxes are written to term codes 8 to 10 when saved.
        CheckBox cb_term_tri_2 = (CheckBox)gvrConstraints.FindControl("cb_term_tri_2");
        CheckBox cb_term_tri_3 = (CheckBox)gvrConstraints.FindControl("cb_term_tri_3");

        // Hexamester
        CheckBox cb_term_hex_1 = (CheckBox)gvrConstraints.FindControl("cb_term_hex_1");
        // Hexamester checkboxes are written to term codes 11 to 16, and the summer checkbox below
        // to term code 35.
        CheckBox cb_term_hex_2 = (CheckBox)gvrConstraints.FindControl("cb_term_hex_2");
        CheckBox cb_term_hex_3 = (CheckBox)gvrConstraints.FindControl("cb_term_hex_3");
        CheckBox cb_term_hex_4 = (CheckBox)gvrConstraints.FindControl("cb_term_hex_4");
        CheckBox cb_term_hex_5 = (CheckBox)gvrConstraints.FindControl("cb_term_hex_5");
        CheckBox cb_term_hex_6 = (CheckBox)gvrConstraints.FindControl("cb_term_hex_6");

        // Summer
        CheckBox cb_term_summer = (CheckBox)gvrConstraints.FindControl("cb_term_summer");

        // Individual term textboxes based on term type
        // Semester
        TextBox txt_term_sem_1 = (TextBox)gvrConstraints.FindControl("txt_term_sem_1");
        // Each checkbox has a textbox partner with the same suffix that holds the stored flag as
        // text. The copy below pairs them one to one by name, so renaming one side breaks the
        // pairing.
        TextBox txt_term_sem_2 = (TextBox)gvrConstraints.FindControl("txt_term_sem_2");

        // Quarter
        TextBox txt_term_qtr_1 = (TextBox)gvrConstraints.FindControl("txt_term_qtr_1");
        TextBox txt_term_qtr_2 = (TextBox)gvrConstraints.FindControl("txt_term_qtr_2");
        TextBox txt_term_qtr_3 = (TextBox)gvrConstraints.FindControl("txt_term_qtr_3");
        TextBox txt_term_qtr_4 = (TextBox)gvrConstraints.FindControl("txt_term_qtr_4");

        // Trimester
        TextBox txt_term_tri_1 = (TextBox)gvrConstraints.FindControl("txt_term_tri_1");
        TextBox txt_term_tri_2 = (TextBox)gvrConstraints.FindControl("txt_term_tri_2");
        TextBox txt_term_tri_3 = (TextBox)gvrConstraints.FindControl("txt_term_tri_3");

        // Hexamester
        TextBox txt_term_hex_1 = (TextBox)gvrConstraints.FindControl("txt_term_hex_1");
        TextBox txt_term_hex_2 = (TextBox)gvrConstraints.FindControl("txt_term_hex_2");
        TextBox txt_term_hex_3 = (TextBox)gvrConstraints.FindControl("txt_term_hex_3");
        TextBox txt_term_hex_4 = (TextBox)gvrConstraints.FindControl("txt_term_hex_4");
        TextBox txt_term_hex_5 = (TextBox)gvrConstraints.FindControl("txt_term_hex_5");
        TextBox txt_term_hex_6 = (TextBox)gvrConstraints.FindControl("txt_term_hex_6");

        // Summer
        TextBox txt_term_summer = (TextBox)gvrConstraints.FindControl("txt_term_summer");

        // Populate boxes based on in table values
        cb_term_sem_1.Checked = Convert.ToBoolean(Convert.ToInt32(txt_term_sem_1.Text));
        // Each flag's text is parsed as an integer, and any non-zero value checks the box. So "1"
        // and "2" both give checked and "0" gives unchecked, while empty or non-numeric text
        // throws FormatException.
        cb_term_sem_2.Checked = Convert.ToBoolean(Convert.ToInt32(txt_term_sem_2.Text));
        cb_term_qtr_1.Checked = Convert.ToBoolean(Convert.ToInt32(txt_term_qtr_1.Text));
        cb_term_qtr_2.Checked = Convert.ToBoolean(Convert.ToInt32(txt_term_qtr_2.Text));
        cb_term_qtr_3.Checked = Convert.ToBoolean(Convert.ToInt32(txt_term_qtr_3.Text));
        cb_term_qtr_4.Checked = Convert.ToBoolean(Convert.ToInt32(txt_term_qtr_4.Text));
        cb_term_tri_1.Checked = Convert.ToBoolean(Convert.ToInt32(txt_term_tri_1.Text));
        cb_term_tri_2.Checked = Convert.ToBoolean(Convert.ToInt32(txt_term_tri_2.Text));
        cb_term_tri_3.Checked = Convert.ToBoolean(Convert.ToInt32(txt_term_tri_3.Text));
        cb_term_hex_1.Checked = Convert.ToBoolean(Convert.ToInt32(txt_term_hex_1.Text));
        cb_term_hex_2.Checked = Convert.ToBoolean(Convert.ToInt32(txt_term_hex_2.Text));
        cb_term_hex_3.Checked = Convert.ToBoolean(Convert.ToInt32(txt_term_hex_3.Text));
        cb_term_hex_4.Checked = Convert.ToBoolean(Convert.ToInt32(txt_term_hex_4.Text));
        cb_term_hex_5.Checked = Convert.ToBoolean(Convert.ToInt32(txt_term_hex_5.Text));
        cb_term_hex_6.Checked = Convert.ToBoolean(Convert.ToInt32(txt_term_hex_6.Text));
        cb_term_summer.Checked = Convert.ToBoolean(Convert.ToInt32(txt_term_summer.Text));

        // Enable the term checkboxes
        cb_term_sem_1.Enabled = true;
        // Every term checkbox listed here is enabled first, so only the switch below decides which
        // of them end up disabled for the chosen term type.
        cb_term_sem_2.Enabled = true;
        cb_term_qtr_2.Enabled = true;
        cb_term_qtr_3.Enabled = true;
        cb_term_qtr_4.Enabled = true;
        cb_term_tri_1.Enabled = true;
        cb_term_tri_2.Enabled = true;
        cb_term_tri_3.Enabled = true;
        cb_term_hex_1.Enabled = true;
        cb_term_hex_2.Enabled = true;
        cb_term_hex_3.Enabled = true;
        cb_term_hex_4.Enabled = true;
        cb_term_hex_5.Enabled = true;
        cb_term_hex_6.Enabled = true;
        cb_term_summer.Enabled = true;

        // The term type string must match a case label exactly. Any other value, including an
        // empty selection, sets nothing here and leaves the term checkboxes with whatever
        // visibility they already had.
        switch (pTermType) {
            // Show the columns that correspond to each term type (1 = Full Year Course, 2 = Semester Course, 4 = Quarter Course, 8 = Trimester, 11=HexaMester , 17=Tri/Sem, 35 = Summer)
            case "1":
                // Show the cells of the term selected only
                cb_term_sem_1.Visible = true;
                // Full year shows both semester checkboxes and disables them just below, so they
                // display the stored flags without being editable.
                cb_term_sem_2.Visible = true;

                // Lock the full year courses
                cb_term_sem_1.Enabled = false;
                cb_term_sem_2.Enabled = false;
                break;

            // Semester type shows the same two checkboxes as full year but leaves them enabled.
            case "2":
                // Show the cells of the term selected only
                cb_term_sem_1.Visible = true;
                cb_term_sem_2.Visible = true;
                break;

            // Quarter type shows the four quarter checkboxes; this case disables none of them.
            case "4":
                // Show the cells of the term selected only
                cb_term_qtr_1.Visible = true;
                cb_term_qtr_2.Visible = true;
                cb_term_qtr_3.Visible = true;
                cb_term_qtr_4.Visible = true;
                break;

            // Trimester type shows the three trimester checkboxes and leaves them enabled.
            case "8":
                // Show the cells of the term selected only
                cb_term_tri_1.Visible = true;
                cb_term_tri_2.Visible = true;
                cb_term_tri_3.Visible = true;
                break;

            // Hexamester type shows all six hexamester checkboxes, all left enabled.
            case "11":
                // Show the cells of the term selected only
                cb_term_hex_1.Visible = true;
                cb_term_hex_2.Visible = true;
                cb_term_hex_3.Visible = true;
                cb_term_hex_4.Visible = true;
                cb_term_hex_5.Visible = true;
                cb_term_hex_6.Visible = true;

                break;

            // Type 17 shows the same three trimester checkboxes as type 8 but disables them, so
            // their stored flags are visible here yet cannot be changed.
            case "17":
                // Show the cells of the term selected only
                cb_term_tri_1.Visible = true;
                cb_term_tri_2.Visible = true;
                cb_term_tri_3.Visible = true;

                // Lock the semester courses
                cb_term_tri_1.Enabled = false;
                cb_term_tri_2.Enabled = false;
                cb_term_tri_3.Enabled = false;
                break;

            // Summer type shows only the summer checkbox and disables it, so its stored flag is
            // displayed read-only.
            case "35":
                // Show the cells of the term selected only
                cb_term_summer.Visible = true;

                // Lock the Summer course
                cb_term_summer.Enabled = false;
                break;
        }

        // Individual period checkboxes
        CheckBox cb_period_0 = (CheckBox)gvrConstraints.FindControl("cb_period_0");
        // There are ten period checkboxes, 0 through 9; the update handler writes each one to the
        // Period with the same number.
        CheckBox cb_period_1 = (CheckBox)gvrConstraints.FindControl("cb_period_1");
        CheckBox cb_period_2 = (CheckBox)gvrConstraints.FindControl("cb_period_2");
        CheckBox cb_period_3 = (CheckBox)gvrConstraints.FindControl("cb_period_3");
        CheckBox cb_period_4 = (CheckBox)gvrConstraints.FindControl("cb_period_4");
        CheckBox cb_period_5 = (CheckBox)gvrConstraints.FindControl("cb_period_5");
        CheckBox cb_period_6 = (CheckBox)gvrConstraints.FindControl("cb_period_6");
        CheckBox cb_period_7 = (CheckBox)gvrConstraints.FindControl("cb_period_7");
        CheckBox cb_period_8 = (CheckBox)gvrConstraints.FindControl("cb_period_8");
        CheckBox cb_period_9 = (CheckBox)gvrConstraints.FindControl("cb_period_9");

        // Individual period textboxes
        TextBox txt_period_0 = (TextBox)gvrConstraints.FindControl("txt_period_0");
        TextBox txt_period_1 = (TextBox)gvrConstraints.FindControl("txt_period_1");
        TextBox txt_period_2 = (TextBox)gvrConstraints.FindControl("txt_period_2");
        TextBox txt_period_3 = (TextBox)gvrConstraints.FindControl("txt_period_3");
        TextBox txt_period_4 = (TextBox)gvrConstraints.FindControl("txt_period_4");
        TextBox txt_period_5 = (TextBox)gvrConstraints.FindControl("txt_period_5");
        TextBox txt_period_6 = (TextBox)gvrConstraints.FindControl("txt_period_6");
        TextBox txt_period_7 = (TextBox)gvrConstraints.FindControl("txt_period_7");
        TextBox txt_period_8 = (TextBox)gvrConstraints.FindControl("txt_period_8");
        TextBox txt_period_9 = (TextBox)gvrConstraints.FindControl("txt_period_9");

        // Populate boxes based on in table values
        cb_period_0.Checked = Convert.ToBoolean(Convert.ToInt32(txt_period_0.Text));
        // The same non-zero rule as the term flags applies: "0" unchecks, any other integer
        // checks, and non-numeric text throws.
        cb_period_1.Checked = Convert.ToBoolean(Convert.ToInt32(txt_period_1.Text));
        cb_period_2.Checked = Convert.ToBoolean(Convert.ToInt32(txt_period_2.Text));
        cb_period_3.Checked = Convert.ToBoolean(Convert.ToInt32(txt_period_3.Text));
        cb_period_4.Checked = Convert.ToBoolean(Convert.ToInt32(txt_period_4.Text));
        cb_period_5.Checked = Convert.ToBoolean(Convert.ToInt32(txt_period_5.Text));
        cb_period_6.Checked = Convert.ToBoolean(Convert.ToInt32(txt_period_6.Text));
        cb_period_7.Checked = Convert.ToBoolean(Convert.ToInt32(txt_period_7.Text));
        cb_period_8.Checked = Convert.ToBoolean(Convert.ToInt32(txt_period_8.Text));
        cb_period_9.Checked = Convert.ToBoolean(Convert.ToInt32(txt_period_9.Text));

        // Show or hide the boxes based on the number of schools periods
        cb_period_9.Visible = SchoolPeriods >= 9;
        cb_period_8.Visible = SchoolPeriods >= 8;
        cb_period_7.Visible = SchoolPeriods >= 7;
        cb_period_6.Visible = SchoolPeriods >= 6;
        cb_period_5.Visible = SchoolPeriods >= 5;
        cb_period_4.Visible = SchoolPeriods >= 4;
        cb_period_3.Visible = SchoolPeriods >= 3;
        cb_period_2.Visible = SchoolPeriods >= 2;
        cb_period_1.Visible = SchoolPeriods >= 1;
        // Each period is visible when SchoolPeriods is at least its number. With SchoolPeriods 7,
        // periods 0 to 7 show and 8 and 9 are hidden. Period 0 is hidden only if the setting is
        // negative, and any value of 9 or more shows all ten.
        cb_period_0.Visible = SchoolPeriods >= 0;

        // Capacity textbox
        TextBox txt_capacity = (TextBox)gvrConstraints.FindControl("txt_capacity");

        // ClientID is the id the textbox renders with inside the grid row, which differs from its
        // server id. It is quoted into the script so the browser-side validateCapacity call
        // receives this particular textbox.
        string pID = txt_capacity.ClientID.ToString();

        // Attributes.Add writes onchange into the rendered input, so the check runs in the browser
        // when the capacity changes. The server still parses the value again on update.
        txt_capacity.Attributes.Add("onchange", "validateCapacity('" + pID + "');");
    }

    /// <summary>
    /// Leaves edit mode without saving: EditIndex -1 means no row is in edit mode, and the reload
    /// redraws the grid with read-only rows. The hidden concurrency field is not touched here.
    /// </summary>
    protected void gv_constraints_RowCancelingEdit(object sender, GridViewCancelEditEventArgs e) {
        // Cancel the edit
        gv_constraints.EditIndex = -1;

        // Reload the grid
        LoadCourseSections();
    }

    /// <summary>
    /// Saves an edited constraints row. The course number, section id and new capacity must all
    /// parse as whole numbers. The write happens only when the capacity now in the database equals
    /// the value the row was loaded with, which is the only check here that the section has not
    /// changed since. On a match every statement goes through one call to RunNonQueryTransaction;
    /// on a mismatch an alert script is registered and the row index is kept for the page.
    /// </summary>
    protected void gv_constraints_RowUpdating(object sender, GridViewUpdateEventArgs e) {
        // Get the year and building specific section table
        string init_section_name = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections");
        // The three table names are resolved per year and building. Every statement below filters
        // all three tables on the same CourseNum and SectionID pair.
        string init_course_sect_periods = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSectionsPeriods");
        string init_course_sect_terms = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSectionsTerms");

        // Get the row being edited
        string pCourseNum = pCourseNumber;
        GridViewRow gvr = gv_constraints.Rows[e.RowIndex];
        // rowID is stored in hdn_concurrency_grid_row_constraints only on a mismatch. The field is
        // reset to -1 just below, so only a failed comparison in this call leaves a row index in
        // it.
        long rowID = gvr.RowIndex;

        // Hide the concurrency script
        hdn_concurrency_grid_row_constraints.Value = "-1";

        // Get the updated values
        string NewCapacity = ((TextBox)gvr.FindControl("txt_capacity")).Text;
        // NewCapacity is the user's entry, while txt_capacity_original holds the capacity shown
        // when the row was bound.
        string SectionID = ((TextBox)gvr.FindControl("txt_section_id")).Text;

        // This original value is the concurrency token compared below. It is compared as text
        // against the database value, so "20" and "020" would not count as equal.
        string pTxt_capacity = ((TextBox)gvr.FindControl("txt_capacity_original")).Text;

        // Get the updated values
        // Individual period checkboxes
        CheckBox cb_period_0 = (CheckBox)gvr.FindControl("cb_period_0");
        // The period checkboxes are looked up again by id in the posted row, so their Checked
        // state is what the user submitted.
        CheckBox cb_period_1 = (CheckBox)gvr.FindControl("cb_period_1");
        CheckBox cb_period_2 = (CheckBox)gvr.FindControl("cb_period_2");
        CheckBox cb_period_3 = (CheckBox)gvr.FindControl("cb_period_3");
        CheckBox cb_period_4 = (CheckBox)gvr.FindControl("cb_period_4");
        CheckBox cb_period_5 = (CheckBox)gvr.FindControl("cb_period_5");
        CheckBox cb_period_6 = (CheckBox)gvr.FindControl("cb_period_6");
        CheckBox cb_period_7 = (CheckBox)gvr.FindControl("cb_period_7");
        CheckBox cb_period_8 = (CheckBox)gvr.FindControl("cb_period_8");
        CheckBox cb_period_9 = (CheckBox)gvr.FindControl("cb_period_9");

        // Each checkbox state is turned to text and back, giving the same bool. These bools reach
        // the SQL through bool.ToString(), so the statements contain True or False as words.
        bool isPeriodEligible_0 = Convert.ToBoolean(cb_period_0.Checked.ToString());
        bool isPeriodEligible_1 = Convert.ToBoolean(cb_period_1.Checked.ToString());
        bool isPeriodEligible_2 = Convert.ToBoolean(cb_period_2.Checked.ToString());
        bool isPeriodEligible_3 = Convert.ToBoolean(cb_period_3.Checked.ToString());
        bool isPeriodEligible_4 = Convert.ToBoolean(cb_period_4.Checked.ToString());
        bool isPeriodEligible_5 = Convert.ToBoolean(cb_period_5.Checked.ToString());
        bool isPeriodEligible_6 = Convert.ToBoolean(cb_period_6.Checked.ToString());
        bool isPeriodEligible_7 = Convert.ToBoolean(cb_period_7.Checked.ToString());
        bool isPeriodEligible_8 = Convert.ToBoolean(cb_period_8.Checked.ToString());
        bool isPeriodEligible_9 = Convert.ToBoolean(cb_period_9.Checked.ToString());

        // Individual term checkboxes based on term type
        // Semester
        CheckBox cb_term_sem_1 = (CheckBox)gvr.FindControl("cb_term_sem_1");
        CheckBox cb_term_sem_2 = (CheckBox)gvr.FindControl("cb_term_sem_2");

        // Quarter
        CheckBox cb_term_qtr_1 = (CheckBox)gvr.FindControl("cb_term_qtr_1");
        CheckBox cb_term_qtr_2 = (CheckBox)gvr.FindControl("cb_term_qtr_2");
        CheckBox cb_term_qtr_3 = (CheckBox)gvr.FindControl("cb_term_qtr_3");
        CheckBox cb_term_qtr_4 = (CheckBox)gvr.FindControl("cb_term_qtr_4");

        // Trimester
        CheckBox cb_term_tri_1 = (CheckBox)gvr.FindControl("cb_term_tri_1");
        CheckBox cb_term_tri_2 = (CheckBox)gvr.FindControl("cb_term_tri_2");
        CheckBox cb_term_tri_3 = (CheckBox)gvr.FindControl("cb_term_tri_3");

        // Hexamester
        CheckBox cb_term_hex_1 = (CheckBox)gvr.FindControl("cb_term_hex_1");
        CheckBox cb_term_hex_2 = (CheckBox)gvr.FindControl("cb_term_hex_2");
        CheckBox cb_term_hex_3 = (CheckBox)gvr.FindControl("cb_term_hex_3");
        CheckBox cb_term_hex_4 = (CheckBox)gvr.FindControl("cb_term_hex_4");
        CheckBox cb_term_hex_5 = (CheckBox)gvr.FindControl("cb_term_hex_5");
        CheckBox cb_term_hex_6 = (CheckBox)gvr.FindControl("cb_term_hex_6");

        // Summer
        CheckBox cb_term_summer = (CheckBox)gvr.FindControl("cb_term_summer");

        // The variable suffixes follow the TermCode each flag is written to, except the semester
        // pair: isTermEligible_1 goes to TermCode 2 and isTermEligible_2 to TermCode 3. The
        // quarter, trimester and hexamester flags line up with codes 4 to 16, and summer is 35.
        bool isTermEligible_1 = Convert.ToBoolean(cb_term_sem_1.Checked.ToString());
        bool isTermEligible_2 = Convert.ToBoolean(cb_term_sem_2.Checked.ToString());
        bool isTermEligible_4 = Convert.ToBoolean(cb_term_qtr_1.Checked.ToString());
        bool isTermEligible_5 = Convert.ToBoolean(cb_term_qtr_2.Checked.ToString());
        bool isTermEligible_6 = Convert.ToBoolean(cb_term_qtr_3.Checked.ToString());
        bool isTermEligible_7 = Convert.ToBoolean(cb_term_qtr_4.Checked.ToString());
        bool isTermEligible_8 = Convert.ToBoolean(cb_term_tri_1.Checked.ToString());
        bool isTermEligible_9 = Convert.ToBoolean(cb_term_tri_2.Checked.ToString());
        bool isTermEligible_10 = Convert.ToBoolean(cb_term_tri_3.Checked.ToString());
        bool isTermEligible_11 = Convert.ToBoolean(cb_term_hex_1.Checked.ToString());
        bool isTermEligible_12 = Convert.ToBoolean(cb_term_hex_2.Checked.ToString());
        bool isTermEligible_13 = Convert.ToBoolean(cb_term_hex_3.Checked.ToString());
        bool isTermEligible_14 = Convert.ToBoolean(cb_term_hex_4.Checked.ToString());
        bool isTermEligible_15 = Convert.ToBoolean(cb_term_hex_5.Checked.ToString());
        bool isTermEligible_16 = Convert.ToBoolean(cb_term_hex_6.Checked.ToString());
        bool isTermEligible_35 = Convert.ToBoolean(cb_term_summer.Checked.ToString());

        // Only numeric values may be placed in the statements
        long parsedCourseNum, parsedSectionID, parsedCapacity;
        // If any of the three values fails long.TryParse, the update ends without writing and
        // without a message: the row leaves edit mode and the grid reloads. For example, a
        // capacity of "25a" fails, while " 25 " parses because long.TryParse allows surrounding
        // whitespace.
        if (!long.TryParse(pCourseNum, out parsedCourseNum) || !long.TryParse(SectionID, out parsedSectionID) || !long.TryParse(NewCapacity, out parsedCapacity)) {
            // Cancel the edit
            gv_constraints.EditIndex = -1;

            // Reload the grid
            LoadCourseSections();
            return;
        }
        // Each text value is replaced by the parsed number's own text, so only digits and an
        // optional minus sign reach the SQL strings; "+007" becomes "7".
        pCourseNum = parsedCourseNum.ToString();
        SectionID = parsedSectionID.ToString();
        NewCapacity = parsedCapacity.ToString();

        // Get the current Capacity to compare with the data entered into the text box
        string CurrentCapacity = DataAccess.RunSqlQuerywithDataTable("SELECT Capacity FROM " + init_section_name + " WHERE CourseNum = " + pCourseNum + " AND SectionID = " + SectionID + ";").Rows[0]["Capacity"].ToString();

        // The current capacity comes from Rows[0] of the query for this course and section, so if
        // no row matches, that indexer throws. When the values are equal, the batch below runs.
        // Otherwise nothing is written, the alert is registered and rowID goes into the hidden
        // field. Either way the row then leaves edit mode and the grid reloads.
        if (pTxt_capacity == CurrentCapacity) {
            // A single string of 27 UPDATE statements separated by semicolons is passed in one
            // call: capacity first, then periods 0 to 9, then the sixteen term codes. A period or
            // term row that does not exist matches no UPDATE, so no eligibility rows are created
            // here.
            DataAccess.RunNonQueryTransaction("UPDATE " + init_section_name + " SET Capacity = " + NewCapacity +
                                              " WHERE CourseNum = " + pCourseNum + " AND SectionID = " + SectionID + ";" +
                                              // Update the eligibility table
                                              // Period checkboxes
                                              // Period 0
                                              "UPDATE " + init_course_sect_periods + " SET IsEligible = " + isPeriodEligible_0.ToString() +
                                              " WHERE Period = 0" + " AND CourseNum = " + pCourseNum + " AND SectionID = " + SectionID + ";" +
                                              // Period 1
                                              "UPDATE " + init_course_sect_periods + " SET IsEligible = " + isPeriodEligible_1.ToString() +
                                              " WHERE Period = 1" + " AND CourseNum = " + pCourseNum + " AND SectionID = " + SectionID + ";" +
                                              // Period 2
                                              "UPDATE " + init_course_sect_periods + " SET IsEligible = " + isPeriodEligible_2.ToString() +
                                              " WHERE Period = 2" + " AND CourseNum = " + pCourseNum + " AND SectionID = " + SectionID + ";" +
                                              // Period 3
                                              "UPDATE " + init_course_sect_periods + " SET IsEligible = " + isPeriodEligible_3.ToString() +
                                              " WHERE Period = 3" + " AND CourseNum = " + pCourseNum + " AND SectionID = " + SectionID + ";" +
                                              // Period 4
                                              "UPDATE " + init_course_sect_periods + " SET IsEligible = " + isPeriodEligible_4.ToString() +
                                              " WHERE Period = 4" + " AND CourseNum = " + pCourseNum + " AND SectionID = " + SectionID + ";" +
                                              // Period 5
                                              "UPDATE " + init_course_sect_periods + " SET IsEligible = " + isPeriodEligible_5.ToString() +
                                              " WHERE Period = 5" + " AND CourseNum = " + pCourseNum + " AND SectionID = " + SectionID + ";" +
                                              // Period 6
                                              "UPDATE " + init_course_sect_periods + " SET IsEligible = " + isPeriodEligible_6.ToString() +
                                              " WHERE Period = 6" + " AND CourseNum = " + pCourseNum + " AND SectionID = " + SectionID + ";" +
                                              // Period 7
                                              "UPDATE " + init_course_sect_periods + " SET IsEligible = " + isPeriodEligible_7.ToString() +
                                              " WHERE Period = 7" + " AND CourseNum = " + pCourseNum + " AND SectionID = " + SectionID + ";" +
                                              // Period 8
                                              "UPDATE " + init_course_sect_periods + " SET IsEligible = " + isPeriodEligible_8.ToString() +
                                              " WHERE Period = 8" + " AND CourseNum = " + pCourseNum + " AND SectionID = " + SectionID + ";" +
                                              // Period 9
                                              "UPDATE " + init_course_sect_periods + " SET IsEligible = " + isPeriodEligible_9.ToString() +
                                              " WHERE Period = 9" + " AND CourseNum = " + pCourseNum + " AND SectionID = " + SectionID + ";" +

                                              // Term checkboxes
                                              // Semester
                                              // Term 2
                                              "UPDATE " + init_course_sect_terms + " SET IsEligible = " + isTermEligible_1.ToString() +
                                              " WHERE TermCode = 2" + " AND CourseNum = " + pCourseNum + " AND SectionID = " + SectionID + ";" +

                                              // Term 3
                                              "UPDATE " + init_course_sect_terms + " SET IsEligible = " + isTermEligible_2.ToString() +
                                              " WHERE TermCode = 3" + " AND CourseNum = " + pCourseNum + " AND SectionID = " + SectionID + ";" +

                                              // Quarter
                                              // Term 4
                                              "UPDATE " + init_course_sect_terms + " SET IsEligible = " + isTermEligible_4.ToString() +
                                              " WHERE TermCode = 4" + " AND CourseNum = " + pCourseNum + " AND SectionID = " + SectionID + ";" +

                                              // Term 5
                                              "UPDATE " + init_course_sect_terms + " SET IsEligible = " + isTermEligible_5.ToString() +
                                              " WHERE TermCode = 5" + " AND CourseNum = " + pCourseNum + " AND SectionID = " + SectionID + ";" +

                                              // Term 6
                                              "UPDATE " + init_course_sect_terms + " SET IsEligible = " + isTermEligible_6.ToString() +
                                              " WHERE TermCode = 6" + " AND CourseNum = " + pCourseNum + " AND SectionID = " + SectionID + ";" +

                                              // Term 7
                                              "UPDATE " + init_course_sect_terms + " SET IsEligible = " + isTermEligible_7.ToString() +
                                              " WHERE TermCode = 7" + " AND CourseNum = " + pCourseNum + " AND SectionID = " + SectionID + ";" +

                                              // Trimester
                                              // Term 8
                                              "UPDATE " + init_course_sect_terms + " SET IsEligible = " + isTermEligible_8.ToString() +
                                              " WHERE TermCode = 8" + " AND CourseNum = " + pCourseNum + " AND SectionID = " + SectionID + ";" +

                                              // Term 9
                                              "UPDATE " + init_course_sect_terms + " SET IsEligible = " + isTermEligible_9.ToString() +
                                              " WHERE TermCode = 9" + " AND CourseNum = " + pCourseNum + " AND SectionID = " + SectionID + ";" +

                                              // Term 10
                                              "UPDATE " + init_course_sect_terms + " SET IsEligible = " + isTermEligible_10.ToString() +
                                              " WHERE TermCode = 10" + " AND CourseNum = " + pCourseNum + " AND SectionID = " + SectionID + ";" +

                                              // Hexamester
                                              // Term 11
                                              "UPDATE " + init_course_sect_terms + " SET IsEligible = " + isTermEligible_11.ToString() +
                                              " WHERE TermCode = 11" + " AND CourseNum = " + pCourseNum + " AND SectionID = " + SectionID + ";" +

                                              // Term 12
                                              "UPDATE " + init_course_sect_terms + " SET IsEligible = " + isTermEligible_12.ToString() +
                                              " WHERE TermCode = 12" + " AND CourseNum = " + pCourseNum + " AND SectionID = " + SectionID + ";" +

                                              // Term 13
                                              "UPDATE " + init_course_sect_terms + " SET IsEligible = " + isTermEligible_13.ToString() +
                                              " WHERE TermCode = 13" + " AND CourseNum = " + pCourseNum + " AND SectionID = " + SectionID + ";" +

                                              // Term 14
                                              "UPDATE " + init_course_sect_terms + " SET IsEligible = " + isTermEligible_14.ToString() +
                                              " WHERE TermCode = 14" + " AND CourseNum = " + pCourseNum + " AND SectionID = " + SectionID + ";" +

                                              // Term 15
                                              "UPDATE " + init_course_sect_terms + " SET IsEligible = " + isTermEligible_15.ToString() +
                                              " WHERE TermCode = 15" + " AND CourseNum = " + pCourseNum + " AND SectionID = " + SectionID + ";" +

                                              // Term 16
                                              "UPDATE " + init_course_sect_terms + " SET IsEligible = " + isTermEligible_16.ToString() +
                                              " WHERE TermCode = 16" + " AND CourseNum = " + pCourseNum + " AND SectionID = " + SectionID + ";" +

                                              // Summer
                                              // Term 35
                                              "UPDATE " + init_course_sect_terms + " SET IsEligible = " + isTermEligible_35.ToString() +
                                              " WHERE TermCode = 35" + " AND CourseNum = " + pCourseNum + " AND SectionID = " + SectionID + ";"

                                             );
        }
        else {
            // There was a concurrency error
            // Show error string
            ScriptManager.RegisterClientScriptBlock(this, typeof(System.Web.UI.Page), "concurrencyScript", "<script language='javascript'>alert('The data has already been updated by another user.'); </script>", false);

            // Save the row being edited
            hdn_concurrency_grid_row_constraints.Value = rowID.ToString();
        }

        // Cancel the edit
        gv_constraints.EditIndex = -1;

        // Reload the grid
        LoadCourseSections();
    }

    /// <summary>
    /// Decorates each data row of gv_sections as it binds: the delete link, the enrolled-students
    /// tooltip and link, and the visibility of the day labels. GetStudentsInSection is called once
    /// per bound row.
    /// </summary>
    protected void gv_sections_RowDataBound(object sender, GridViewRowEventArgs e) {
        // Header, footer and other rows with no data item have nothing to decorate, so they are
        // skipped.
        if (e.Row.DataItem == null) {
            return;
        }

        if (edit_allowed) {
            // The enrollment count is parsed from the row's label text, so a blank or non-numeric
            // label throws.
            int totalEnrolled = Convert.ToInt32(((Label)e.Row.FindControl("lbl_section_enroll")).Text);

            // Get access to the "delete" linkbutton
            LinkButton lnkDelete = (LinkButton)e.Row.Cells[0].Controls[2];

            // The delete link is taken by position, the third control of the first cell, so
            // reordering that cell's controls would pick up a different control or fail the cast.
            // Sections with anyone enrolled lose the link and empty ones show it. When
            // edit_allowed is false this block is skipped and the link keeps its markup
            // visibility.
            if (totalEnrolled > 0) {
                lnkDelete.Visible = false;
            }
            else {
                lnkDelete.Visible = true;
            }
        }

        // Populate the enrolled button;
        string pCourseNum = pCourseNumber;
        string SectionID = ((Label)e.Row.FindControl("lbl_section")).Text;
        // The license number comes from the current building specs and is converted to int. The
        // course comes from pCourseNumber and the section id from the row's label text.
        int pLicNumber = Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number);

        // The returned table's FullName column is read for each name placed in the tooltip.
        DataTable dtList = GetStudentsInSection(pLicNumber, pCourseNum, SectionID);

        // At most 40 names go into the tooltip, and anything beyond that is shown as a trailing
        // ellipsis.
        int maxEnrolledShowInTooltip = 40;
        string pTooltip = "";

        // Names are joined with a comma and a line break. With students A, B and C the tooltip is
        // A, B and C separated that way. With 45 students the loop adds 40 names, then at i = 40
        // appends the ellipsis and stops.
        for (int i = 0; i < dtList.Rows.Count; i++) {
            // Get the array of items to add and create the sub-string
            if (i >= maxEnrolledShowInTooltip) {
                pTooltip += ", \r\n...";
                break;
            }

            if (i > 0) {
                pTooltip += ", \r\n";
            }

            string pLastFirstName = dtList.Rows[i]["FullName"].ToString();
            pTooltip += pLastFirstName;
        }

        // Populate the enrolled button;
        HyperLink hpl_enroll = (HyperLink)e.Row.FindControl("hpl_enroll");

        // An empty student list leaves the tooltip empty.
        hpl_enroll.ToolTip = pTooltip;

        // The link target is set only when the tooltip has text; with no students NavigateUrl is
        // cleared. A section whose only student has an empty FullName also gets no link, because
        // the test is on tooltip length rather than row count.
        if (pTooltip.Length > 0) {
            // The class list page receives the section id and course number through its query
            // string.
            hpl_enroll.NavigateUrl = ("~/class_list.aspx?SectionID=" + SectionID + "&CourseNum=" + pCourseNum);
        }
        else {
            hpl_enroll.NavigateUrl = "";
        }
        // Get individual Day Labels
        Label lbl_day_1 = (Label)e.Row.FindControl("lbl_day_1");
        // Day labels may be absent from a row, which the null checks below allow for; only the
        // label, not its textbox, is checked for null.
        Label lbl_day_2 = (Label)e.Row.FindControl("lbl_day_2");
        Label lbl_day_3 = (Label)e.Row.FindControl("lbl_day_3");
        Label lbl_day_4 = (Label)e.Row.FindControl("lbl_day_4");
        Label lbl_day_5 = (Label)e.Row.FindControl("lbl_day_5");
        Label lbl_day_6 = (Label)e.Row.FindControl("lbl_day_6");
        Label lbl_day_7 = (Label)e.Row.FindControl("lbl_day_7");
        Label lbl_day_8 = (Label)e.Row.FindControl("lbl_day_8");
        Label lbl_day_9 = (Label)e.Row.FindControl("lbl_day_9");
        Label lbl_day_10 = (Label)e.Row.FindControl("lbl_day_10");
        Label lbl_day_11 = (Label)e.Row.FindControl("lbl_day_11");
        Label lbl_day_12 = (Label)e.Row.FindControl("lbl_day_12");

        // Get individual Day TextBoxes
        TextBox txt_day_1 = (TextBox)e.Row.FindControl("txt_day_1");
        TextBox txt_day_2 = (TextBox)e.Row.FindControl("txt_day_2");
        TextBox txt_day_3 = (TextBox)e.Row.FindControl("txt_day_3");
        TextBox txt_day_4 = (TextBox)e.Row.FindControl("txt_day_4");
        TextBox txt_day_5 = (TextBox)e.Row.FindControl("txt_day_5");
        TextBox txt_day_6 = (TextBox)e.Row.FindControl("txt_day_6");
        TextBox txt_day_7 = (TextBox)e.Row.FindControl("txt_day_7");
        TextBox txt_day_8 = (TextBox)e.Row.FindControl("txt_day_8");
        TextBox txt_day_9 = (TextBox)e.Row.FindControl("txt_day_9");
        TextBox txt_day_10 = (TextBox)e.Row.FindControl("txt_day_10");
        TextBox txt_day_11 = (TextBox)e.Row.FindControl("txt_day_11");
        TextBox txt_day_12 = (TextBox)e.Row.FindControl("txt_day_12");

        // Set visibility on each day label if the textbox is not 0
        // Day 1
        if (lbl_day_1 != null) {
            // A day label is hidden only when its textbox holds exactly "0". Any other text, such
            // as "00" or " 0", leaves it visible.
            if (txt_day_1.Text == "0") {
                lbl_day_1.Visible = false;
            }
            else {
                lbl_day_1.Visible = true;
            }
        }

        // Day 2
        if (lbl_day_2 != null) {
            if (txt_day_2.Text == "0") {
                lbl_day_2.Visible = false;
            }
            else {
                lbl_day_2.Visible = true;
            }
        }

        // Day 3
        if (lbl_day_3 != null) {
            if (txt_day_3.Text == "0") {
                lbl_day_3.Visible = false;
            }
            else {
                lbl_day_3.Visible = true;
            }
        }

        // Day 4
        if (lbl_day_4 != null) {
            if (txt_day_4.Text == "0") {
                lbl_day_4.Visible = false;
            }
            else {
                lbl_day_4.Visible = true;
            }
        }

        // Day 5
        if (lbl_day_5 != null) {
            if (txt_day_5.Text == "0") {
                lbl_day_5.Visible = false;
            }
            else {
                lbl_day_5.Visible = true;
            }
        }

        // Day 6
        if (lbl_day_6 != null) {
            if (txt_day_6.Text == "0") {
                lbl_day_6.Visible = false;
            }
            else {
                lbl_day_6.Visible = true;
            }
        }

        // Day 7
        if (lbl_day_7 != null) {
            if (txt_day_7.Text == "0") {
                lbl_day_7.Visible = false;
            }
            else {
                lbl_day_7.Visible = true;
            }
        }

        // Day 8
        if (lbl_day_8 != null) {
            if (txt_day_8.Text == "0") {
                lbl_day_8.Visible = false;
            }
            else {
                lbl_day_8.Visible = true;
            }
        }

        // Day 9
        if (lbl_day_9 != null) {
            if (txt_day_9.Text == "0") {
                lbl_day_9.Visible = false;
            }
            else {
                lbl_day_9.Visible = true;
            }
        }

        // Day 10
        if (lbl_day_10 != null) {
            if (txt_day_10.Text == "0") {
                lbl_day_10.Visible = false;
            }
            else {
                lbl_day_10.Visible = true;
            }
        }

        // Day 11
        if (lbl_day_11 != null) {
            if (txt_day_11.Text == "0") {
                lbl_day_11.Visible = false;
            }
            else {
                lbl_day_11.Visible = true;
            }
        }

        // Day 12
        if (lbl_day_12 != null) {
            // Day 12 follows the same rule. The twelve checks are independent, so any mix of day
            // labels can be shown for a section.
            if (txt_day_12.Text == "0") {
                lbl_day_12.Visible = false;
            }
            else {
                lbl_day_12.Visible = true;
            }
        }
    }
    #endregion

    #endregion
}
