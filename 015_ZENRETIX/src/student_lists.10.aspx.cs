/*
 * Backs a student-list report page in ASP.NET Web Forms, where the user builds report criteria
 * from popups and saved reports. The test-8 OK handler reads the popup's controls, copies the
 * settings into hidden fields, and adds or replaces a text line describing the criterion in the
 * criteria list boxes. The loaders bind lookup data into the page's controls: test codes chosen by
 * the session user's preferences, grades, attendance reasons, period numbers and saved reports.
 * Deleting a saved report removes its rows and matching scheduled tasks in one transaction, then
 * reloads the list and resets the criteria boxes. The methods share the list boxes
 * lbox_selected_items, lbox_ranges and lbox_sort, and the update panels that must be refreshed
 * after changes.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data;
using TelmeLio;
using NorleTro;

public partial class student_lists : System.Web.UI.Page
{
    /// <summary>
    /// Works in one of two modes. When a row in lbox_ranges is selected, that row is replaced in
    /// place and lbox_selected_items is left alone. When no row is selected, a new entry is
    /// appended to both list boxes.
    /// </summary>
    protected void btn_ok_test_8_unfiltered_Click(object sender, EventArgs e)
    {
        // Needs the test dropdown to have a selected item; when LoadTestCodes finds no test codes
        // it disables this button, so the popup cannot be submitted with an empty list.
        string strtest_name = ddl_test_8_unfiltered.SelectedItem.Text;
        string strtest_id = ddl_test_8_unfiltered.SelectedItem.Value;

        //remove item from lbox_ranges (it will be replaced by updated itme)
        int selectedIndex = lbox_ranges.SelectedIndex;
        // SelectedIndex is -1 when no range row is selected; the index is kept and checked again
        // below to choose between insert and append.
        if (selectedIndex > -1)
        {
            lbox_ranges.Items.RemoveAt(selectedIndex);
        }

        // Item 0 of the radio list means a minimum score and item 1 means a from/to interval; only
        // the chosen mode's text boxes are parsed.
        bool is_test_min = rbl_test_scores_8_unfiltered.Items[0].Selected;
        bool is_test_interval = rbl_test_scores_8_unfiltered.Items[1].Selected;

        // Values for the mode not chosen stay 0.0, and that 0 is what goes into the matching
        // hidden fields.
        double test_min = 0.0;
        double test_from = 0.0;
        double test_to = 0.0;
        if (is_test_min == true)
        {
            test_min = Convert.ToDouble(txt_test_min_8_unfiltered.Text);
        }
        if (is_test_interval == true)
        {
            // Both interval bounds are parsed as given, with no check that from and to are in any
            // order.
            test_from = Convert.ToDouble(txt_test_from_8_unfiltered.Text);
            test_to = Convert.ToDouble(txt_test_to_8_unfiltered.Text);
        }
        // The dates and grades are kept as raw strings and only used in the hidden fields and the
        // display text.
        string test_date_from = txt_test_date_from_8_unfiltered.Text;
        string test_date_to = txt_test_date_to_8_unfiltered.Text;
        string test_grade_from = ddl_test_grade_from_8_unfiltered.SelectedItem.Value;
        string test_grade_to = ddl_test_grade_to_8_unfiltered.SelectedItem.Value;
        string test_query = "";
        string test_query_display = "";
        // A radio list allows at most one selection, so at most one of these three blocks runs;
        // with none selected, the code and display text stay empty strings.
        if (rbl_query_8_unfiltered.Items[0].Selected == true)
        {
            test_query = "A";
            test_query_display = "All Tests";
        }
        if (rbl_query_8_unfiltered.Items[1].Selected == true)
        {
            test_query = "B";
            test_query_display = "Best Test";
        }
        if (rbl_query_8_unfiltered.Items[2].Selected == true)
        {
            test_query = "MR";
            test_query_display = "Most Recent Test";
        }
        // The hidden fields keep the popup's settings in the page after the popup controls are
        // reset to defaults further down.
        hdn_test_name_8_unfiltered.Value = strtest_name;
        hdn_test_id_8_unfiltered.Value = strtest_id;
        // Booleans are stored as "True" or "False" strings, recomputed from the radio items rather
        // than taken from the locals.
        hdn_is_test_min_8_unfiltered.Value = Convert.ToString(rbl_test_scores_8_unfiltered.Items[0].Selected);
        hdn_is_test_interval_8_unfiltered.Value = Convert.ToString(rbl_test_scores_8_unfiltered.Items[1].Selected);
        // Convert.ToString(double) formats with the current culture, so 72.5 becomes "72.5" under
        // an English culture and "72,5" under cultures that use a comma.
        hdn_test_min_8_unfiltered.Value = Convert.ToString(test_min);
        hdn_test_from_8_unfiltered.Value = Convert.ToString(test_from);
        hdn_test_to_8_unfiltered.Value = Convert.ToString(test_to);
        hdn_test_date_from_8_unfiltered.Value = Convert.ToString(txt_test_date_from_8_unfiltered.Text);
        hdn_test_date_to_8_unfiltered.Value = Convert.ToString(txt_test_date_to_8_unfiltered.Text);
        hdn_test_grade_from_8_unfiltered.Value = Convert.ToString(ddl_test_grade_from_8_unfiltered.SelectedItem.Value);
        hdn_test_grade_to_8_unfiltered.Value = Convert.ToString(ddl_test_grade_to_8_unfiltered.SelectedItem.Value);
        // Holds "A", "B", "MR" or an empty string, depending on the selected query option.
        hdn_test_query_8_unfiltered.Value = test_query;
        // Only the first checkbox item of the include list is read.
        hdn_test_include_comments_8_unfiltered.Value = Convert.ToString(cbl_include_8_unfiltered.Items[0].Selected);

        // The same value is used for every entry this handler adds to either list box.
        string strTestDisplayGroupIDAllUnfiltered = "807";  //'<<Test>> <<Grade Range>> <<From and To Score>> <<Date Range>> <<Match Criteria>>';
        // The display text is chosen only from item 0. Any other state, including neither radio
        // item selected, falls to the interval wording.
        if (rbl_test_scores_8_unfiltered.Items[0].Selected == true)
        {
            if (selectedIndex < 0)
            {
                // lbox_selected_items is a Telerik RadListBox and takes a RadListBoxItem, while
                // lbox_ranges below is a standard ListBox that takes a ListItem.
                lbox_selected_items.Items.Add(new Telerik.Web.UI.RadListBoxItem("Test8: " + strtest_name, strTestDisplayGroupIDAllUnfiltered));
                // For test "Math", grades 3 to 5 and minimum 70, the text starts "Test8: Math,
                // G:3-5, S >= 70, Dt:" and then adds the two date strings and the query label.
                lbox_ranges.Items.Add(new System.Web.UI.WebControls.ListItem("Test8: " + strtest_name + ", G:" + test_grade_from + "-" + test_grade_to + ", S >= " + test_min.ToString() + ", Dt:" + test_date_from + " to " + test_date_to + ", " + test_query_display, strTestDisplayGroupIDAllUnfiltered));
            }
            else
            {
                // Inserting at the index freed by the earlier RemoveAt puts the updated entry back
                // where the old one was. lbox_selected_items keeps its existing entry.
                lbox_ranges.Items.Insert(selectedIndex, new System.Web.UI.WebControls.ListItem("Test8: " + strtest_name + ", G:" + test_grade_from + "-" + test_grade_to + ", S >= " + test_min.ToString() + ", Dt:" + test_date_from + " to " + test_date_to + ", " + test_query_display, strTestDisplayGroupIDAllUnfiltered));
            }
        }
        else
        {
            if (selectedIndex < 0)
            {
                lbox_selected_items.Items.Add(new Telerik.Web.UI.RadListBoxItem("Test8: " + strtest_name, strTestDisplayGroupIDAllUnfiltered));
                // The from value is printed first, so from 60 and to 90 give "60 >= S >= 90" in
                // the text.
                lbox_ranges.Items.Add(new System.Web.UI.WebControls.ListItem("Test8: " + strtest_name + ", G:" + test_grade_from + "-" + test_grade_to + ", " + test_from.ToString() + " >= S >= " + test_to.ToString() + ", Dt:" + test_date_from + " to " + test_date_to + ", " + test_query_display, strTestDisplayGroupIDAllUnfiltered));
            }
            else
            {
                lbox_ranges.Items.Insert(selectedIndex, new System.Web.UI.WebControls.ListItem("Test8: " + strtest_name + ", G:" + test_grade_from + "-" + test_grade_to + ", " + test_from.ToString() + " >= S >= " + test_to.ToString() + ", Dt:" + test_date_from + " to " + test_date_to + ", " + test_query_display, strTestDisplayGroupIDAllUnfiltered));
            }
        }

        // This runs after the hidden fields and list text are built. Resetting the popup defaults
        // any earlier would overwrite the inputs before they were read.
        SelectionDropDownEnabling();

        SetDefaultsTestScoresPopup8Unfiltered();

        ResetButtons();

        // The modal popup is closed, then the main update panel is refreshed so the changed list
        // boxes render in the partial postback.
        mpe_test8_unfiltered.Hide();
        update_panel_main.Update();
    }

	/// <summary>
	/// Binds the same test-code table to all eight test dropdowns. It then enables or disables
	/// every related date, grade, score, query and OK control as one group, depending on whether
	/// any codes came back.
	/// </summary>
	protected void LoadTestCodes()
	{
		string strTableNameLookupTestCodes = "Static_TestCodes";
		string strTableNameTestPreferences = "TestScorePreferences";
		// Session must hold a CurrentUserSettings under this key. A missing entry casts to null
		// and the UserID access below throws NullReferenceException.
		CurrentUserSettings myUserObject = (CurrentUserSettings)Session["currUserObject"];

		string strSqlTestCodes = "SELECT tc.TestID , tc.TestName ";
		strSqlTestCodes = strSqlTestCodes + " FROM " + strTableNameLookupTestCodes + " tc";
		strSqlTestCodes = strSqlTestCodes + " JOIN " + strTableNameTestPreferences + " p ON tc.TestID = p.TestID";
		// Only tests joined to a preference row for this user with IsShowOnScreen = 1 are
		// returned. The user ID is concatenated into the SQL text.
		strSqlTestCodes = strSqlTestCodes + " WHERE p.UserRecordNumber = " + myUserObject.UserID + " AND p.IsShowOnScreen = 1;";     //filtered by TestScorePreferences  

		DataTable dtTestCodes = TelmeLio.DataAccess.RunSqlQuerywithDataTable(strSqlTestCodes);

		// One DataTable feeds all eight dropdowns. DataBind replaces each dropdown's items with
		// the TestName text and TestID value.
		ddl_test_1_unfiltered.DataSource = dtTestCodes;
		ddl_test_1_unfiltered.DataValueField = "TestID";
		ddl_test_1_unfiltered.DataTextField = "TestName";
		ddl_test_1_unfiltered.DataBind();

		ddl_test_2_unfiltered.DataSource = dtTestCodes;
		ddl_test_2_unfiltered.DataValueField = "TestID";
		ddl_test_2_unfiltered.DataTextField = "TestName";
		ddl_test_2_unfiltered.DataBind();

		ddl_test_3_unfiltered.DataSource = dtTestCodes;
		ddl_test_3_unfiltered.DataValueField = "TestID";
		ddl_test_3_unfiltered.DataTextField = "TestName";
		ddl_test_3_unfiltered.DataBind();

		ddl_test_4_unfiltered.DataSource = dtTestCodes;
		ddl_test_4_unfiltered.DataValueField = "TestID";
		ddl_test_4_unfiltered.DataTextField = "TestName";
		ddl_test_4_unfiltered.DataBind();

		ddl_test_5_unfiltered.DataSource = dtTestCodes;
		ddl_test_5_unfiltered.DataValueField = "TestID";
		ddl_test_5_unfiltered.DataTextField = "TestName";
		ddl_test_5_unfiltered.DataBind();

		ddl_test_6_unfiltered.DataSource = dtTestCodes;
		ddl_test_6_unfiltered.DataValueField = "TestID";
		ddl_test_6_unfiltered.DataTextField = "TestName";
		ddl_test_6_unfiltered.DataBind();

		ddl_test_7_unfiltered.DataSource = dtTestCodes;
		ddl_test_7_unfiltered.DataValueField = "TestID";
		ddl_test_7_unfiltered.DataTextField = "TestName";
		ddl_test_7_unfiltered.DataBind();

		ddl_test_8_unfiltered.DataSource = dtTestCodes;
		ddl_test_8_unfiltered.DataValueField = "TestID";
		ddl_test_8_unfiltered.DataTextField = "TestName";
		ddl_test_8_unfiltered.DataBind();

		// With no rows, every control in the popups is disabled, including the OK buttons, so no
		// OK handler runs against an empty test dropdown.
		if (dtTestCodes.Rows.Count > 0)
		{
			//date FROM
			txt_test_date_from_1_unfiltered.Enabled = true;
			txt_test_date_from_2_unfiltered.Enabled = true;
			txt_test_date_from_3_unfiltered.Enabled = true;
			txt_test_date_from_4_unfiltered.Enabled = true;
			txt_test_date_from_5_unfiltered.Enabled = true;
			txt_test_date_from_6_unfiltered.Enabled = true;
			txt_test_date_from_7_unfiltered.Enabled = true;
			txt_test_date_from_8_unfiltered.Enabled = true;

			// The image buttons and calendar extenders are the date-picker parts for each date box
			// and are switched with their text boxes.
			imgbtn_from_1_unfiltered.Enabled = true;
			imgbtn_from_2_unfiltered.Enabled = true;
			imgbtn_from_3_unfiltered.Enabled = true;
			imgbtn_from_4_unfiltered.Enabled = true;
			imgbtn_from_5_unfiltered.Enabled = true;
			imgbtn_from_6_unfiltered.Enabled = true;
			imgbtn_from_7_unfiltered.Enabled = true;
			imgbtn_from_8_unfiltered.Enabled = true;

			CalendarExtender_from_1_unfiltered.Enabled = true;
			CalendarExtender_from_2_unfiltered.Enabled = true;
			CalendarExtender_from_3_unfiltered.Enabled = true;
			CalendarExtender_from_4_unfiltered.Enabled = true;
			CalendarExtender_from_5_unfiltered.Enabled = true;
			CalendarExtender_from_6_unfiltered.Enabled = true;
			CalendarExtender_from_7_unfiltered.Enabled = true;
			CalendarExtender_from_8_unfiltered.Enabled = true;

			//date TO
			txt_test_date_to_1_unfiltered.Enabled = true;
			txt_test_date_to_2_unfiltered.Enabled = true;
			txt_test_date_to_3_unfiltered.Enabled = true;
			txt_test_date_to_4_unfiltered.Enabled = true;
			txt_test_date_to_5_unfiltered.Enabled = true;
			txt_test_date_to_6_unfiltered.Enabled = true;
			txt_test_date_to_7_unfiltered.Enabled = true;
			txt_test_date_to_8_unfiltered.Enabled = true;

			imgbtn_to_1_unfiltered.Enabled = true;
			imgbtn_to_2_unfiltered.Enabled = true;
			imgbtn_to_3_unfiltered.Enabled = true;
			imgbtn_to_4_unfiltered.Enabled = true;
			imgbtn_to_5_unfiltered.Enabled = true;
			imgbtn_to_6_unfiltered.Enabled = true;
			imgbtn_to_7_unfiltered.Enabled = true;
			imgbtn_to_8_unfiltered.Enabled = true;

			CalendarExtender_to_1_unfiltered.Enabled = true;
			CalendarExtender_to_2_unfiltered.Enabled = true;
			CalendarExtender_to_3_unfiltered.Enabled = true;
			CalendarExtender_to_4_unfiltered.Enabled = true;
			CalendarExtender_to_5_unfiltered.Enabled = true;
			CalendarExtender_to_6_unfiltered.Enabled = true;
			CalendarExtender_to_7_unfiltered.Enabled = true;
			CalendarExtender_to_8_unfiltered.Enabled = true;
			//grades
			ddl_test_grade_from_1_unfiltered.Enabled = true;
			ddl_test_grade_from_2_unfiltered.Enabled = true;
			ddl_test_grade_from_3_unfiltered.Enabled = true;
			ddl_test_grade_from_4_unfiltered.Enabled = true;
			ddl_test_grade_from_5_unfiltered.Enabled = true;
			ddl_test_grade_from_6_unfiltered.Enabled = true;
			ddl_test_grade_from_7_unfiltered.Enabled = true;
			ddl_test_grade_from_8_unfiltered.Enabled = true;

			ddl_test_grade_to_1_unfiltered.Enabled = true;
			ddl_test_grade_to_2_unfiltered.Enabled = true;
			ddl_test_grade_to_3_unfiltered.Enabled = true;
			ddl_test_grade_to_4_unfiltered.Enabled = true;
			ddl_test_grade_to_5_unfiltered.Enabled = true;
			ddl_test_grade_to_6_unfiltered.Enabled = true;
			ddl_test_grade_to_7_unfiltered.Enabled = true;
			ddl_test_grade_to_8_unfiltered.Enabled = true;

			//pass/fail, scores
			pnl_scores_1_unfiltered.Enabled = true;
			pnl_scores_2_unfiltered.Enabled = true;
			pnl_scores_3_unfiltered.Enabled = true;
			pnl_scores_4_unfiltered.Enabled = true;
			pnl_scores_5_unfiltered.Enabled = true;
			pnl_scores_6_unfiltered.Enabled = true;
			pnl_scores_7_unfiltered.Enabled = true;
			pnl_scores_8_unfiltered.Enabled = true;

			//best/mostrecent
			rbl_query_1_unfiltered.Enabled = true;
			rbl_query_2_unfiltered.Enabled = true;
			rbl_query_3_unfiltered.Enabled = true;
			rbl_query_4_unfiltered.Enabled = true;
			rbl_query_5_unfiltered.Enabled = true;
			rbl_query_6_unfiltered.Enabled = true;
			rbl_query_7_unfiltered.Enabled = true;
			rbl_query_8_unfiltered.Enabled = true;

			//buttons
			btn_ok_test_1_unfiltered.Enabled = true;
			btn_ok_test_2_unfiltered.Enabled = true;
			btn_ok_test_3_unfiltered.Enabled = true;
			btn_ok_test_4_unfiltered.Enabled = true;
			btn_ok_test_5_unfiltered.Enabled = true;
			btn_ok_test_6_unfiltered.Enabled = true;
			btn_ok_test_7_unfiltered.Enabled = true;
			btn_ok_test_8_unfiltered.Enabled = true;
		}
		else
		{
			//date FROM
			txt_test_date_from_1_unfiltered.Enabled = false;
			txt_test_date_from_2_unfiltered.Enabled = false;
			txt_test_date_from_3_unfiltered.Enabled = false;
			txt_test_date_from_4_unfiltered.Enabled = false;
			txt_test_date_from_5_unfiltered.Enabled = false;
			txt_test_date_from_6_unfiltered.Enabled = false;
			txt_test_date_from_7_unfiltered.Enabled = false;
			txt_test_date_from_8_unfiltered.Enabled = false;

			imgbtn_from_1_unfiltered.Enabled = false;
			imgbtn_from_2_unfiltered.Enabled = false;
			imgbtn_from_3_unfiltered.Enabled = false;
			imgbtn_from_4_unfiltered.Enabled = false;
			imgbtn_from_5_unfiltered.Enabled = false;
			imgbtn_from_6_unfiltered.Enabled = false;
			imgbtn_from_7_unfiltered.Enabled = false;
			imgbtn_from_8_unfiltered.Enabled = false;

			CalendarExtender_from_1_unfiltered.Enabled = false;
			CalendarExtender_from_2_unfiltered.Enabled = false;
			CalendarExtender_from_3_unfiltered.Enabled = false;
			CalendarExtender_from_4_unfiltered.Enabled = false;
			CalendarExtender_from_5_unfiltered.Enabled = false;
			CalendarExtender_from_6_unfiltered.Enabled = false;
			CalendarExtender_from_7_unfiltered.Enabled = false;
			CalendarExtender_from_8_unfiltered.Enabled = false;

			//date TO		
			txt_test_date_to_1_unfiltered.Enabled = false;
			txt_test_date_to_2_unfiltered.Enabled = false;
			txt_test_date_to_3_unfiltered.Enabled = false;
			txt_test_date_to_4_unfiltered.Enabled = false;
			txt_test_date_to_5_unfiltered.Enabled = false;
			txt_test_date_to_6_unfiltered.Enabled = false;
			txt_test_date_to_7_unfiltered.Enabled = false;
			txt_test_date_to_8_unfiltered.Enabled = false;

			imgbtn_to_1_unfiltered.Enabled = false;
			imgbtn_to_2_unfiltered.Enabled = false;
			imgbtn_to_3_unfiltered.Enabled = false;
			imgbtn_to_4_unfiltered.Enabled = false;
			imgbtn_to_5_unfiltered.Enabled = false;
			imgbtn_to_6_unfiltered.Enabled = false;
			imgbtn_to_7_unfiltered.Enabled = false;
			imgbtn_to_8_unfiltered.Enabled = false;

			CalendarExtender_to_1_unfiltered.Enabled = false;
			CalendarExtender_to_2_unfiltered.Enabled = false;
			CalendarExtender_to_3_unfiltered.Enabled = false;
			CalendarExtender_to_4_unfiltered.Enabled = false;
			CalendarExtender_to_5_unfiltered.Enabled = false;
			CalendarExtender_to_6_unfiltered.Enabled = false;
			CalendarExtender_to_7_unfiltered.Enabled = false;
			CalendarExtender_to_8_unfiltered.Enabled = false;

			//grades
			ddl_test_grade_from_1_unfiltered.Enabled = false;
			ddl_test_grade_from_2_unfiltered.Enabled = false;
			ddl_test_grade_from_3_unfiltered.Enabled = false;
			ddl_test_grade_from_4_unfiltered.Enabled = false;
			ddl_test_grade_from_5_unfiltered.Enabled = false;
			ddl_test_grade_from_6_unfiltered.Enabled = false;
			ddl_test_grade_from_7_unfiltered.Enabled = false;
			ddl_test_grade_from_8_unfiltered.Enabled = false;

			ddl_test_grade_to_1_unfiltered.Enabled = false;
			ddl_test_grade_to_2_unfiltered.Enabled = false;
			ddl_test_grade_to_3_unfiltered.Enabled = false;
			ddl_test_grade_to_4_unfiltered.Enabled = false;
			ddl_test_grade_to_5_unfiltered.Enabled = false;
			ddl_test_grade_to_6_unfiltered.Enabled = false;
			ddl_test_grade_to_7_unfiltered.Enabled = false;
			ddl_test_grade_to_8_unfiltered.Enabled = false;

			//pass/fail, scores
			pnl_scores_1_unfiltered.Enabled = false;
			pnl_scores_2_unfiltered.Enabled = false;
			pnl_scores_3_unfiltered.Enabled = false;
			pnl_scores_4_unfiltered.Enabled = false;
			pnl_scores_5_unfiltered.Enabled = false;
			pnl_scores_6_unfiltered.Enabled = false;
			pnl_scores_7_unfiltered.Enabled = false;
			pnl_scores_8_unfiltered.Enabled = false;

			//best/mostrecent
			rbl_query_1_unfiltered.Enabled = false;
			rbl_query_2_unfiltered.Enabled = false;
			rbl_query_3_unfiltered.Enabled = false;
			rbl_query_4_unfiltered.Enabled = false;
			rbl_query_5_unfiltered.Enabled = false;
			rbl_query_6_unfiltered.Enabled = false;
			rbl_query_7_unfiltered.Enabled = false;
			rbl_query_8_unfiltered.Enabled = false;

			//buttons
			btn_ok_test_1_unfiltered.Enabled = false;
			btn_ok_test_2_unfiltered.Enabled = false;
			btn_ok_test_3_unfiltered.Enabled = false;
			btn_ok_test_4_unfiltered.Enabled = false;
			btn_ok_test_5_unfiltered.Enabled = false;
			btn_ok_test_6_unfiltered.Enabled = false;
			btn_ok_test_7_unfiltered.Enabled = false;
			btn_ok_test_8_unfiltered.Enabled = false;
		}
	}

	/// <summary>
	/// One table from Student.LoadGradesDistrict is bound to all sixteen grade dropdowns, eight
	/// "from" and eight "to". Text and value both come from the Grade column, so the value the OK
	/// handler puts after "G:" is the grade as shown.
	/// </summary>
	protected void LoadTestScoreGrades()
	{
		DataTable dtbl_AttendanceReasons;
		dtbl_AttendanceReasons = Student.LoadGradesDistrict();

		// The text and value fields are set before DataBind, which reads them when it builds the
		// items.
		ddl_test_grade_from_1_unfiltered.DataTextField = "Grade";
		ddl_test_grade_from_2_unfiltered.DataTextField = "Grade";
		ddl_test_grade_from_3_unfiltered.DataTextField = "Grade";
		ddl_test_grade_from_4_unfiltered.DataTextField = "Grade";
		ddl_test_grade_from_5_unfiltered.DataTextField = "Grade";
		ddl_test_grade_from_6_unfiltered.DataTextField = "Grade";
		ddl_test_grade_from_7_unfiltered.DataTextField = "Grade";
		ddl_test_grade_from_8_unfiltered.DataTextField = "Grade";

		ddl_test_grade_from_1_unfiltered.DataValueField = "Grade";
		ddl_test_grade_from_2_unfiltered.DataValueField = "Grade";
		ddl_test_grade_from_3_unfiltered.DataValueField = "Grade";
		ddl_test_grade_from_4_unfiltered.DataValueField = "Grade";
		ddl_test_grade_from_5_unfiltered.DataValueField = "Grade";
		ddl_test_grade_from_6_unfiltered.DataValueField = "Grade";
		ddl_test_grade_from_7_unfiltered.DataValueField = "Grade";
		ddl_test_grade_from_8_unfiltered.DataValueField = "Grade";

		ddl_test_grade_from_1_unfiltered.DataSource = dtbl_AttendanceReasons;
		ddl_test_grade_from_2_unfiltered.DataSource = dtbl_AttendanceReasons;
		ddl_test_grade_from_3_unfiltered.DataSource = dtbl_AttendanceReasons;
		ddl_test_grade_from_4_unfiltered.DataSource = dtbl_AttendanceReasons;
		ddl_test_grade_from_5_unfiltered.DataSource = dtbl_AttendanceReasons;
		ddl_test_grade_from_6_unfiltered.DataSource = dtbl_AttendanceReasons;
		ddl_test_grade_from_7_unfiltered.DataSource = dtbl_AttendanceReasons;
		ddl_test_grade_from_8_unfiltered.DataSource = dtbl_AttendanceReasons;

		ddl_test_grade_from_1_unfiltered.DataBind();
		ddl_test_grade_from_2_unfiltered.DataBind();
		ddl_test_grade_from_3_unfiltered.DataBind();
		ddl_test_grade_from_4_unfiltered.DataBind();
		ddl_test_grade_from_5_unfiltered.DataBind();
		ddl_test_grade_from_6_unfiltered.DataBind();
		ddl_test_grade_from_7_unfiltered.DataBind();
		ddl_test_grade_from_8_unfiltered.DataBind();
		//--
		ddl_test_grade_to_1_unfiltered.DataTextField = "Grade";
		ddl_test_grade_to_2_unfiltered.DataTextField = "Grade";
		ddl_test_grade_to_3_unfiltered.DataTextField = "Grade";
		ddl_test_grade_to_4_unfiltered.DataTextField = "Grade";
		ddl_test_grade_to_5_unfiltered.DataTextField = "Grade";
		ddl_test_grade_to_6_unfiltered.DataTextField = "Grade";
		ddl_test_grade_to_7_unfiltered.DataTextField = "Grade";
		ddl_test_grade_to_8_unfiltered.DataTextField = "Grade";

		ddl_test_grade_to_1_unfiltered.DataValueField = "Grade";
		ddl_test_grade_to_2_unfiltered.DataValueField = "Grade";
		ddl_test_grade_to_3_unfiltered.DataValueField = "Grade";
		ddl_test_grade_to_4_unfiltered.DataValueField = "Grade";
		ddl_test_grade_to_5_unfiltered.DataValueField = "Grade";
		ddl_test_grade_to_6_unfiltered.DataValueField = "Grade";
		ddl_test_grade_to_7_unfiltered.DataValueField = "Grade";
		ddl_test_grade_to_8_unfiltered.DataValueField = "Grade";

		ddl_test_grade_to_1_unfiltered.DataSource = dtbl_AttendanceReasons;
		ddl_test_grade_to_2_unfiltered.DataSource = dtbl_AttendanceReasons;
		ddl_test_grade_to_3_unfiltered.DataSource = dtbl_AttendanceReasons;
		ddl_test_grade_to_4_unfiltered.DataSource = dtbl_AttendanceReasons;
		ddl_test_grade_to_5_unfiltered.DataSource = dtbl_AttendanceReasons;
		ddl_test_grade_to_6_unfiltered.DataSource = dtbl_AttendanceReasons;
		ddl_test_grade_to_7_unfiltered.DataSource = dtbl_AttendanceReasons;
		ddl_test_grade_to_8_unfiltered.DataSource = dtbl_AttendanceReasons;

		ddl_test_grade_to_1_unfiltered.DataBind();
		ddl_test_grade_to_2_unfiltered.DataBind();
		ddl_test_grade_to_3_unfiltered.DataBind();
		ddl_test_grade_to_4_unfiltered.DataBind();
		ddl_test_grade_to_5_unfiltered.DataBind();
		ddl_test_grade_to_6_unfiltered.DataBind();
		ddl_test_grade_to_7_unfiltered.DataBind();
		ddl_test_grade_to_8_unfiltered.DataBind();
	}

	/// <summary>
	/// Fills three reason list boxes from the year- and building-specific reasons table. Each
	/// item's value is the line number and its text is the number joined to the reason.
	/// </summary>
	protected void LoadReasons()
	{

		// The table name is resolved at run time, so the same query reads a different table per
		// school year and building.
		string strTablenameLookupAttendanceReasons;       strTablenameLookupAttendanceReasons = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_Reasons");

		string strSQLLookupAttendanceReasons;
		strSQLLookupAttendanceReasons = "SELECT LineNumber, CONCAT(CAST(LineNumber AS CHAR), '-', Reasons) AS Reasons FROM " + strTablenameLookupAttendanceReasons + " WHERE Reasons IS NOT NULL AND Reasons <> '' ORDER BY LineNumber;";

		DataTable dtbl_AttendanceReasons;
		dtbl_AttendanceReasons = DataAccess.RunSqlQuerywithDataTable(strSQLLookupAttendanceReasons);

		// The same table is bound to all three list boxes, so they show the same reasons in the
		// same order.
		lbox_period_reason_names_a.DataSource = dtbl_AttendanceReasons;
		lbox_period_reason_names_a.DataValueField = "LineNumber";
		lbox_period_reason_names_a.DataTextField = "Reasons";
		lbox_period_reason_names_a.DataBind();
		lbox_period_reason_names_t.DataSource = dtbl_AttendanceReasons;
		lbox_period_reason_names_t.DataValueField = "LineNumber";
		lbox_period_reason_names_t.DataTextField = "Reasons";
		lbox_period_reason_names_t.DataBind();
		lbox_period_reason_names_b.DataSource = dtbl_AttendanceReasons;
		lbox_period_reason_names_b.DataValueField = "LineNumber";
		lbox_period_reason_names_b.DataTextField = "Reasons";
		lbox_period_reason_names_b.DataBind();
	}

	/// <summary>
	/// Builds the period dropdowns from the school's period count, with an "All" entry on top that
	/// is selected by default.
	/// </summary>
	protected void LoadPeriods()
	{

		string strTablenameSysInfoAdmin;         strTablenameSysInfoAdmin = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_AdminInfo");

		string strSQLNumberOfPeriods;
		strSQLNumberOfPeriods = "SELECT SchoolPeriods FROM " + strTablenameSysInfoAdmin + ";";
		// Reads the first row only. An empty result throws IndexOutOfRangeException, and a DBNull
		// value makes Convert.ToInt32 throw InvalidCastException.
		int intNumberOfSchoolPeriods = Convert.ToInt32(DataAccess.RunSqlQuerywithDataTable(strSQLNumberOfPeriods).Rows[0]["SchoolPeriods"]);

		//Add the periods numbers to the periods dropdown
		DataTable dtbl = new DataTable();
		DataRow dr;

		DataColumn dc = new DataColumn();
		dc = new DataColumn();
		dc.DataType = System.Type.GetType("System.Int32");
		dc.ColumnName = "PeriodNumber";
		dtbl.Columns.Add(dc);

		// The loop is inclusive and starts at 0, so a count of 7 gives rows 0 through 7, eight in
		// all.
		for (int i = 0; i <= intNumberOfSchoolPeriods; i++)
		{
			dr = dtbl.NewRow();
			dr["PeriodNumber"] = i;
			dtbl.Rows.Add(dr);
		}

		ddl_periods_a.DataSource = dtbl;
		ddl_periods_a.DataTextField = "PeriodNumber";
		ddl_periods_a.DataValueField = "PeriodNumber";
		ddl_periods_a.DataBind();
		// "All" is inserted after DataBind, since binding would clear any item added before it.
		// With 7 periods each dropdown ends with nine items.
		ddl_periods_a.Items.Insert(0, new ListItem("All", "All"));
		ddl_periods_a.SelectedIndex = 0;

		ddl_periods_t.DataSource = dtbl;
		ddl_periods_t.DataTextField = "PeriodNumber";
		ddl_periods_t.DataValueField = "PeriodNumber";
		ddl_periods_t.DataBind();
		ddl_periods_t.Items.Insert(0, new ListItem("All", "All"));
		ddl_periods_t.SelectedIndex = 0;

		ddl_periods_b.DataSource = dtbl;
		ddl_periods_b.DataTextField = "PeriodNumber";
		ddl_periods_b.DataValueField = "PeriodNumber";
		ddl_periods_b.DataBind();
		ddl_periods_b.Items.Insert(0, new ListItem("All", "All"));
		ddl_periods_b.SelectedIndex = 0;
	}

	/// <summary>
	/// Always returns the report table. When rebind is true it also rebinds ddl_reports and clears
	/// the report name box.
	/// </summary>
	protected DataTable LoadListReports(bool allowAllReports, bool rebind)
	{
		string strTablenameListReports = "ListReports";
		string strTablenameListReportDetails = "ListReportDetails";

		string strSqlListReports;

		// The non-short-circuit | evaluates both sides, so LoggedIntoDistrict is called even when
		// allowAllReports is true; the result matches ||.
		if ((Lic_Specs.LoggedIntoDistrict() == false) | allowAllReports == true)  //show all
		{
			strSqlListReports = "SELECT ListReportID, ListReportName FROM " + strTablenameListReports + " WHERE UserID IS NULL ORDER BY ListReportName;";   //school only
		}
		else  //dont show district reports bugaboos
		{
			// In this branch, reports are left out if any of their detail rows have filter text
			// beginning with one of the listed prefixes or a CategoryItemID of 10000 or more.
			strSqlListReports = "SELECT DISTINCT ListReportID, ListReportName FROM " + strTablenameListReports;
			strSqlListReports = strSqlListReports + " WHERE UserID IS NULL AND ListReportID NOT IN ";
			strSqlListReports = strSqlListReports + " (SELECT ListReportID FROM " + strTablenameListReportDetails;
			strSqlListReports = strSqlListReports + " WHERE SelectionCriteriaFilterText LIKE 'Course Sections:%' OR SelectionCriteriaFilterText LIKE 'GPA:%' ";
			strSqlListReports = strSqlListReports + " OR SelectionCriteriaFilterText LIKE 'Absences:%' OR SelectionCriteriaFilterText LIKE 'Absences/Tardies:%' OR SelectionCriteriaFilterText LIKE 'Tardies:%' ";
			strSqlListReports = strSqlListReports + " OR CategoryItemID >= 10000";
			strSqlListReports = strSqlListReports + ") ORDER BY ListReportName;";
		}

		DataTable dtblListReports = TelmeLio.DataAccess.RunSqlQuerywithDataTable(strSqlListReports);
		// With rebind false the dropdown is left untouched and the caller only receives the table.
		if (rebind)
		{
			ddl_reports.DataTextField = "ListReportName";
			ddl_reports.DataValueField = "ListReportId";
			ddl_reports.DataSource = dtblListReports;
			ddl_reports.DataBind();
			// Index 0 is the "<New Report>" placeholder with value "0". Code that checks
			// SelectedIndex > 0, such as the delete handler, treats it as "no saved report".
			ddl_reports.Items.Insert(0, new ListItem("<New Report>", "0"));
			ddl_reports.SelectedIndex = 0;
			txt_report_name.Text = "";
		}
		return dtblListReports;
	}

	/// <summary>
	/// Puts the criteria boxes back to a new-report state: all four are cleared, then the default
	/// sort and the active-status range are added.
	/// </summary>
	protected void LoadDefaultStudentListBoxes()
	{
		lbox_selected_items.Items.Clear();
		lbox_sort.Items.Clear();
		lbox_ranges.Items.Clear();
		lbox_student_sub.Items.Clear();

		//Add in default active student, nut not default to all
		lbox_sort.Items.Add(new ListItem("Name (L,F)", "14"));      //sort by c.Student_LastName, c.Student_FirstName

		// Needs ddl_active_status to have a selected item, since its text becomes part of the
		// default range entry.
		String strActiveText = ddl_active_status.SelectedItem.Text;

		lbox_ranges.Items.Add(new ListItem("Active Status: " + strActiveText, "2"));
	}

	/// <summary>
	/// Does nothing unless a saved report, not the placeholder, is selected. It then deletes the
	/// report, its details and its scheduled tasks, and refreshes the page.
	/// </summary>
	protected void btn_delete_report_Click(object sender, EventArgs e)
	{
		string strTableNameListReports = "ListReports";
		string strTablenameListReportDetails = "ListReportDetails";

		string strTablenameTaskManager = "TaskManager";

		if (ddl_reports.SelectedIndex > 0)
		{
			// SelectedValue is the ListReportID bound in LoadListReports and is parsed as an
			// integer before being placed in the SQL text.
			int intListReportID = Convert.ToInt32(ddl_reports.SelectedValue);

			string strSQLListReportDetails;
			string strSQLListReportSummary;
			string strSQLTaskManagerDetails;

			strSQLListReportDetails = "DELETE FROM " + strTablenameListReportDetails + " WHERE ListReportID = " + intListReportID + ";";
			strSQLListReportSummary = "DELETE FROM " + strTableNameListReports + " WHERE ListReportID = " + intListReportID + ";";
			// Scheduled tasks are matched by ReportID = 5 and by an InputString that contains
			// "StudentListReportID=" followed by this ID.
			strSQLTaskManagerDetails = "DELETE FROM " + strTablenameTaskManager + " WHERE ReportID = 5 AND InputString LIKE '%StudentListReportID=" + intListReportID + "%';";

			// The three statements are concatenated and run together as one transaction. Detail
			// rows are deleted before the report row, and task rows last.
			DataAccess.RunNonQueryTransaction(strSQLListReportDetails + strSQLListReportSummary + strSQLTaskManagerDetails);

			// Rebinding with allowAllReports false keeps the district filter in force and resets
			// the dropdown to the placeholder. Scheduled emails are reloaded and the email panel
			// refreshed, since their tasks may have just been removed.
			LoadListReports(false, true);
			LoadScheduledEmails();
			up_email.Update();
			// The criteria boxes and buttons are reset and both update panels are refreshed, so
			// the page shows a new, empty report after the delete.
			LoadDefaultStudentListBoxes();
			ResetButtons();
			update_panel_main.Update();
			update_panel_top.Update();
		}
	}
}
