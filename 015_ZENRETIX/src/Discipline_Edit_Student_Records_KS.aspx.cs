/*
 * Code-behind for a page that shows one student's details and discipline records and lets the user
 * move between students. A student is chosen in one of four ways: the grade dropdown, the
 * searchable RadComboBox `wc_students`, or the previous and next buttons. Each of these turns a
 * StudentID into a StuRefNum through the year-specific Students table and stores it in the page
 * field `pStuRefNum` and `Session["studentID"]`. It then refreshes the body, student info and
 * prior-discipline panels, in that order. Picking a record in either discipline list box loads it
 * into the FormView `fv_main`. Each lookup helper then fills a dropdown inside that view and
 * selects the value stored on the record.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using TelmeLio;
using NorleTro;
using PrireTia;
using ZENRETIXSettings;
using Telerik.Web.UI;
using ZENRETIXShared.DataAccessCs;
using System.Data;
using System.Configuration;
using System.Web.UI.HtmlControls;
using GalmeNia;
using MySql.Data.MySqlClient;

public partial class Discipline_Edit_Student_Records_KS : System.Web.UI.Page
{
    #region Methods

    /// <summary>
    /// Fills the student info panel from a single query. The query joins the student, the student's
    /// kindergarten group row, and at most the first of the student's mailing contacts. The
    /// kindergarten group join is an inner join, so a student whose KindergartenGroup has no match
    /// in that table returns no row. `dt.Rows[0]` then throws. If several contacts qualify, the
    /// query returns several rows and only the first is shown.
    /// </summary>
    protected void LoadStudentData(string StuRefNum)
    {
        string entity_Students_a = SqlTableDefinitions.GetAYearTablename("Students");
        string entity_StudentContacts = "StuContactRef";
        string entity_Contacts = "Contacts";
        string entity_static_Grades = "static_kindergartengroups";

        // Derived table of contacts that are flagged for mailings, have RecordType 1 and are in
        // use. It is joined back to Contacts through FamRefNum and keyed by StuRefNum, so the
        // outer LEFT JOIN keeps the student even when no contact qualifies.
        string subQuery_scr2 = "SELECT scr2.StuRefNum, scr2.FamilyNumber, scr2.IsIncludeInMailings, scr2.RecordType, scr2.IsUsed, c.* FROM " +
                               entity_Students_a + " s2 JOIN " + entity_StudentContacts + " scr2 ON s2.StuRefNum = scr2.StuRefNum " +
                               "JOIN " + entity_Contacts + " c ON scr2.FamRefNum = c.FamRefNum " +
                               "WHERE scr2.IsIncludeInMailings = 1 AND scr2.RecordType = 1 AND scr2.IsUsed = 1 ";

        // DisplayGrade maps grade 98 to 'Adult' and grade 0 to the kindergarten group description,
        // and otherwise shows the number; CAST AS CHAR gives all branches one type. CurrAge
        // divides days since birth by 365.25 and truncates, for example 3652 days gives 9.998,
        // shown as 9. ContactCSZ uses CONCAT, so a NULL City, State or Zip makes the whole value
        // NULL, which shows as an empty label.
        string mySqlQuery =
            "SELECT s.StuRefNum , s.StudentID , s.LastName , s.FirstName , " +
            "CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS FullNameLF , s.Grade , " +
            "CAST((CASE WHEN s.Grade=98 THEN 'Adult' WHEN s.Grade=0 THEN x.KindergartenGroupTypeDescription ELSE s.Grade END) AS CHAR) AS DisplayGrade , " +
            "DATE_FORMAT(s.DateOfBirth, '%m/%d/%y') AS BirthDate , " +
            "TRUNCATE(DATEDIFF(CURDATE(), s.DateOfBirth)/365.25,0) AS CurrAge , " +
            "CONCAT(IFNULL(scr.FirstName,''), ' ', IFNULL(scr.LastName,'')) AS ContactName , " +
            "scr.Address AS ContactAddress1 , scr.Address2 AS ContactAddress2 , scr.City , scr.State , scr.Zip , CONCAT(scr.City, ', ', scr.State, '  ', scr.Zip) AS ContactCSZ " +
            "FROM " + entity_Students_a + " s " +
            "JOIN " + entity_static_Grades + " x ON s.KindergartenGroup = x.KindergartenGroupType " +
            "LEFT JOIN (" + subQuery_scr2 + ") scr ON s.StuRefNum = scr.StuRefNum " +
            "WHERE s.StuRefNum = '" + MySqlHelper.EscapeString(StuRefNum) + "';";

        // The StuRefNum is escaped with MySqlHelper.EscapeString before being placed inside the
        // quoted literal, as every query in this page does for string keys.
        DataTable dt = DataAccess.RunSqlQuerywithDataTable(mySqlQuery);

        // Assumes at least one row came back; an unknown StuRefNum or a missing kindergarten group
        // match throws here.
        lbl_student_name_data.Text = dt.Rows[0]["FullNameLF"].ToString();
        lbl_student_grade_data.Text = dt.Rows[0]["DisplayGrade"].ToString();
        lbl_student_id_data.Text = dt.Rows[0]["StudentID"].ToString();

        // Shows the mm/dd/yy birth date followed by the truncated age in parentheses.
        lbl_student_birth_date_data.Text = dt.Rows[0]["BirthDate"].ToString() + " (" + dt.Rows[0]["CurrAge"].ToString() + ")";

        lbl_contact_full_name.Text = dt.Rows[0]["ContactName"].ToString();
        lbl_contact_address1.Text = dt.Rows[0]["ContactAddress1"].ToString();
        lbl_contact_address2.Text = dt.Rows[0]["ContactAddress2"].ToString();
        lbl_contact_addressCSZ.Text = dt.Rows[0]["ContactCSZ"].ToString();

        // The labels sit in an UpdatePanel, so an explicit Update is needed for them to reach the
        // browser on a partial postback.
        update_panel_student_info.Update();

        // Runs after callers have already set `wc_students.SelectedValue`, so the combo box always
        // ends this method with no selected value.
        wc_students.SelectedValue = "";
    }

    /// <summary>
    /// Grade change handler. LoadFirstStudent supplies a StudentID for the new grade, which is
    /// stored in the combo box and the session and then translated to a StuRefNum. If that lookup
    /// returns no row, `Rows[0]` throws. refreshFormalBody, LoadStudentData and LoadPriors run only
    /// after `pStuRefNum` has been assigned.
    /// </summary>
    protected void ddl_grades_SelectedIndexChanged(object sender, EventArgs e)
    {
        string entity_Students_a = SqlTableDefinitions.GetAYearTablename("Students");

        string studentIDfrmDD = LoadFirstStudent();

        wc_students.SelectedValue = studentIDfrmDD;
        Session["studentID"] = studentIDfrmDD;

        // Uses the visible text of the selected grade, not its value.
        ChangeGradeDropdownColor(ddl_grades.SelectedItem.Text);

        // Translates the StudentID shown in the UI into the StuRefNum key used by the other
        // tables.
        string myQuery = "SELECT StuRefNum FROM " + entity_Students_a + " WHERE StudentID = '" + MySqlHelper.EscapeString(studentIDfrmDD) + "';";
        DataTable studentDesc = DataAccess.RunSqlQuerywithDataTable(myQuery);

        pStuRefNum = studentDesc.Rows[0]["StuRefNum"].ToString();

        refreshFormalBody();
        LoadStudentData(pStuRefNum);
        LoadPriors(); // Load the Prior Discipline Information

        wc_students.Focus();
    }

    /// <summary>
    /// Returns the student list for the grade dropdown's value. The "All", "All Active" and "All
    /// Inactive" cases differ only in the two active/inactive flags. In those cases the district
    /// loader is used when logged into the district, and the building loader is used otherwise.
    /// When either returns no rows, the list falls back to grade 98 students. Only those three
    /// cases use `limit` and `expression`; grade-specific lists ignore the search text.
    /// </summary>
    protected DataTable LoadStudents(String limit, String expression, string grade)
    {
        DataTable dt;
        // Always true here, so the district and building loaders are always asked to include adult
        // students.
        Boolean bLoadAdultStudents = true;  // Preference to load the adult students
        bool blnShowAllActiveStudents;
        bool blnShowAllInActiveStudents;

        switch (grade)
        {
            case "All":
                blnShowAllActiveStudents = true;
                blnShowAllInActiveStudents = true;
                if (Lic_Specs.LoggedIntoDistrict())
                {
                    dt = Student.LoadStudentNamesDistrict(bLoadAdultStudents, limit, expression, blnShowAllActiveStudents, blnShowAllInActiveStudents);
                    if (dt.Rows.Count == 0)
                    {
                        dt = Student.LoadStudentNamesByGrade("98", false);
                    }
                }
                else
                {
                    dt = Student.LoadStudentNamesBuilding(bLoadAdultStudents, limit, expression, blnShowAllActiveStudents, blnShowAllInActiveStudents);
                    if (dt.Rows.Count == 0)
                    {
                        dt = Student.LoadStudentNamesByGrade("98", false);
                    }
                }
                break;
            case "All Active":
                blnShowAllActiveStudents = true;
                blnShowAllInActiveStudents = false;
                if (Lic_Specs.LoggedIntoDistrict())
                {
                    dt = Student.LoadStudentNamesDistrict(bLoadAdultStudents, limit, expression, blnShowAllActiveStudents, blnShowAllInActiveStudents);
                    if (dt.Rows.Count == 0)
                    {
                        dt = Student.LoadStudentNamesByGrade("98", false);
                    }
                }
                else
                {
                    dt = Student.LoadStudentNamesBuilding(bLoadAdultStudents, limit, expression, blnShowAllActiveStudents, blnShowAllInActiveStudents);
                    if (dt.Rows.Count == 0)
                    {
                        dt = Student.LoadStudentNamesByGrade("98", false);
                    }
                }
                break;
            case "All Inactive":
                blnShowAllActiveStudents = false;
                blnShowAllInActiveStudents = true;
                if (Lic_Specs.LoggedIntoDistrict())
                {
                    dt = Student.LoadStudentNamesDistrict(bLoadAdultStudents, limit, expression, blnShowAllActiveStudents, blnShowAllInActiveStudents);
                    if (dt.Rows.Count == 0)
                    {
                        dt = Student.LoadStudentNamesByGrade("98", false);
                    }
                }
                else
                {
                    dt = Student.LoadStudentNamesBuilding(bLoadAdultStudents, limit, expression, blnShowAllActiveStudents, blnShowAllInActiveStudents);
                    if (dt.Rows.Count == 0)
                    {
                        dt = Student.LoadStudentNamesByGrade("98", false);
                    }
                }
                break;
            // "Adults" loads grade 98 with the second argument false, matching the 98-to-'Adult'
            // mapping in LoadStudentData. Any other value is passed through as the grade with the
            // active flag true.
            default:
                blnShowAllActiveStudents = true;
                if (
                        grade == "Adults"
                   )
                {
                    dt = Student.LoadStudentNamesByGrade("98", false);
                }
                else
                {
                    dt = Student.LoadStudentNamesByGrade(grade, blnShowAllActiveStudents);
                }
                break;
        }
        return dt;
    }

    /// <summary>
    /// Fills the combo box as the user types. The typed text is passed through StringCleaner and
    /// used as the search expression, capped at 150 rows. The bound table must carry FullName and
    /// StudentID columns; the previous and next handlers also read StuRefNum from the same loaders.
    /// </summary>
    protected void wc_student_ItemsRequested(object sender, Telerik.Web.UI.RadComboBoxItemsRequestedEventArgs e)
    {
        const Int16 maxStudentsShown = 150;
        // The clause text is handed to the loaders as is, so it must stay a complete "LIMIT n"
        // fragment.
        string limit = "LIMIT " + maxStudentsShown.ToString();

        DataTable dt = LoadStudents(limit, Common_thread_safe.StringCleaner(e.Text), ddl_grades.SelectedValue);

        wc_students.DataTextField = "FullName";
        wc_students.DataValueField = "StudentID";
        wc_students.DataSource = dt;
        wc_students.DataBind();
    }

	/// <summary>
	/// Student picked from the combo box. While a record is being edited, the switch is refused
	/// with a browser alert and nothing is reloaded. An empty SelectedValue, as after
	/// LoadStudentData clears it, also reloads nothing. The combo text is cleared and focused in
	/// every case.
	/// </summary>
	protected void wc_students_SelectedIndexChanged(object o, Telerik.Web.UI.RadComboBoxSelectedIndexChangedEventArgs e)
	{
		if (isEditing)
		{
			// The script string already contains its own script tags, which is why the last
			// argument (addScriptTags) is false. The "SaveOrCancel" key is shared by all three
			// navigation handlers.
			ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "SaveOrCancel", "<script language='javascript'>alert('Please either save or cancel the current changes before switching to a different student.'); </script>", false);
		}
		else
		{
            string entity_Students_a = SqlTableDefinitions.GetAYearTablename("Students");

            Int16 iSchoolSpecsYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);

            string studentID = wc_students.SelectedValue;

            ChangeGradeDropdownColor(ddl_grades.SelectedItem.Text);

            if (studentID != "")
            {
                Session["studentID"] = studentID;

                // Clears the typed search text so the next search starts empty.
                wc_students.Text = "";
                wc_students.Focus();

                string myQuery = "SELECT StuRefNum FROM " + entity_Students_a + " WHERE StudentID = '" + MySqlHelper.EscapeString(studentID) + "';";
                DataTable studentDesc = DataAccess.RunSqlQuerywithDataTable(myQuery);

                pStuRefNum = studentDesc.Rows[0]["StuRefNum"].ToString();

                refreshFormalBody();
                LoadStudentData(pStuRefNum); // Right Column Student Info
                LoadPriors(); // Load the Prior Discipline Information (Left Column Bottom Area)
                LoadDisciplineList(pStuRefNum); // Load the list of current Discipline Records for the selected student - this is rebuilding the list because it wasn't showing data when switching from adult student to a student of one of the maintained grade levels
                // Leaves any insert or edit mode so the newly loaded student's records appear
                // read-only.
                fv_main.ChangeMode(FormViewMode.ReadOnly);

                // The Add button is shown only when EditAllowed returns true, re-evaluated for
                // each student.
                btn_insert.Visible = EditAllowed();
            }
        }

        wc_students.Text = "";
        wc_students.Focus();
    }

    /// <summary>
    /// Moves to the previous student in the full list for the current grade, wrapping from the
    /// first to the last. For example, with 5 rows, index 3 goes to row 2 and index 0 goes to row
    /// 4. If `pStuRefNum` is not in the list, rowIndex stays 0 and the last row is chosen. An empty
    /// list makes numRows -1 and the row access throws.
    /// </summary>
    protected void btn_previous_student_Click(object sender, EventArgs e)
    {
        if (isEditing)
        {
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "SaveOrCancel", "<script language='javascript'>alert('Please either save or cancel the current changes before switching to a different student.'); </script>", false);
            // Returning here skips the refocus at the end of the method.
            return;
        }
        else
        {
            Int16 iSchoolSpecsYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);

            // Empty limit and expression fetch the whole list so the position of the current
            // student can be found.
            DataTable studentList = LoadStudents("", "", ddl_grades.SelectedValue);

            ChangeGradeDropdownColor(ddl_grades.SelectedItem.Text);

            // Index of the last row, not the row count.
            int numRows = studentList.Rows.Count - 1;
            int rowIndex = 0;
            string nextRow;

            for (int i = 0; i < studentList.Rows.Count; i++)
            {
                nextRow = studentList.Rows[i]["StuRefNum"].ToString();
                if (pStuRefNum == nextRow)
                {
                    rowIndex = i;
                    break;
                }
            }

            string pStuRefNum_2;
            string studentID;
            if (rowIndex == 0)
            {
                pStuRefNum_2 = studentList.Rows[numRows]["StuRefNum"].ToString();
                studentID = studentList.Rows[numRows]["StudentID"].ToString();
            }
            else
            {
                pStuRefNum_2 = studentList.Rows[rowIndex - 1]["StuRefNum"].ToString();
                studentID = studentList.Rows[rowIndex - 1]["StudentID"].ToString();
            }

            wc_students.SelectedValue = studentID;
            Session["studentID"] = studentID;

            pStuRefNum = pStuRefNum_2;

            refreshFormalBody();
            LoadStudentData(pStuRefNum); // Right Column Student Info
            LoadPriors(); // Load the Prior Discipline Information (Left Column Bottom Area)
            LoadDisciplineList(pStuRefNum); // Load the list of current Discipline Records for the selected student - this is rebuilding the list because it wasn't showing data when switching from adult student to a student of one of the maintained grade levels
            fv_main.ChangeMode(FormViewMode.ReadOnly);

            btn_insert.Visible = EditAllowed();
        }

        wc_students.Focus();
    }

    /// <summary>
    /// Mirror of the previous handler: moves forward and wraps from the last row to row 0. With 5
    /// rows, index 4 goes to row 0 and index 1 goes to row 2. If `pStuRefNum` is not found,
    /// rowIndex stays 0, so row 1 is chosen, or row 0 when the list has a single row. An empty list
    /// throws on the row access.
    /// </summary>
    protected void btn_next_student_Click(object sender, EventArgs e)
    {
        if (isEditing)
        {
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "SaveOrCancel", "<script language='javascript'>alert('Please either save or cancel the current changes before switching to a different student.'); </script>", false);
            return;
        }
        else
        {
            Int16 iSchoolSpecsYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);

            DataTable studentList = LoadStudents("", "", ddl_grades.SelectedValue);

            ChangeGradeDropdownColor(ddl_grades.SelectedItem.Text);

            int numRows = studentList.Rows.Count - 1;
            int rowIndex = 0;
            string nextRow;

            for (int i = 0; i < studentList.Rows.Count; i++)
            {
                nextRow = studentList.Rows[i]["StuRefNum"].ToString();
                if (pStuRefNum == nextRow)
                {
                    rowIndex = i;
                    break;
                }
            }

            string pStuRefNum_2;
            string studentID;
            // Compared with the last index, so a one-row list always reselects row 0.
            if (rowIndex == numRows)
            {
                pStuRefNum_2 = studentList.Rows[0]["StuRefNum"].ToString();
                studentID = studentList.Rows[0]["StudentID"].ToString();
            }
            else
            {
                pStuRefNum_2 = studentList.Rows[rowIndex + 1]["StuRefNum"].ToString();
                studentID = studentList.Rows[rowIndex + 1]["StudentID"].ToString();
            }

            wc_students.SelectedValue = studentID;
            Session["studentID"] = studentID;

            pStuRefNum = pStuRefNum_2;

            refreshFormalBody();
            LoadStudentData(pStuRefNum); // Right Column Student Info
            LoadPriors(); // Load the Prior Discipline Information (Left Column Bottom Area)
            LoadDisciplineList(pStuRefNum); // Load the list of current Discipline Records for the selected student - this is rebuilding the list because it wasn't showing data when switching from adult student to a student of one of the maintained grade levels
            fv_main.ChangeMode(FormViewMode.ReadOnly);

            btn_insert.Visible = EditAllowed();
        }

        wc_students.Focus();
    }

    /// <summary>
    /// Shared handler for the finalized list (`lbox_discpRecs`) and the draft list
    /// (`lbox_draft_discpRecs`); selecting in one clears the other. The e-mail button is offered
    /// only for finalized records, and only when the FormView is not in Edit mode.
    /// </summary>
    protected void lbox_discpRecs_SelectedIndexChanged(object sender, EventArgs e)
    {
        ListBox source = (ListBox)sender;

        if (source != null)
        {
            if (source.ID == "lbox_discpRecs")
            {
                lbox_draft_discpRecs.SelectedIndex = -1;

                if (fv_main.CurrentMode != FormViewMode.Edit)
                {
                    btn_email_selected.Visible = true;
                }
            }
            else
            {
                lbox_discpRecs.SelectedIndex = -1;
                btn_email_selected.Visible = false;
            }
        }

        // will not run for insert function since data record is not available to select
        if (fv_main.CurrentMode != FormViewMode.Insert)
        {
            pStuRecNumDisc = Convert.ToInt16(source.SelectedValue);

            LoadStudentDiscipline(pStuRefNum, pStuRecNumDisc);
        }

        // Attachment panels and the list panel are refreshed whether or not a record was loaded.
        update_formview_files();
        update_panel_discpRecs_lists.Update();
    }

    /// <summary>
    /// Loads one discipline record into `fv_main`, together with its attachments and the pending
    /// uploads tied to `lbl_file_key`. When the FormView has a data row, it fills each lookup
    /// dropdown in that row and selects the record's stored value. The e-mail button is hidden when
    /// the record is not marked finished.
    /// </summary>
    protected void LoadStudentDiscipline_Full(string StuRefNum, int RecordNum)
    {
        string entity_Discipline = SqlTableDefinitions.GetYearAndBuildingNumTablename("Discipline");
        string entity_Upload = "uploadedfiles";
        string entity_PendingUpload = "uploadedpendingfiles";
        // The SystemTimeZoneDefault app setting must exist; a missing key makes ToString throw.
        string systemTimeZoneDefault = ConfigurationManager.AppSettings["SystemTimeZoneDefault"].ToString();

        // dTime is empty when the stored time is exactly midnight. Otherwise it is converted from
        // the configured system zone to `pDistrictTimeZoneValue` and formatted as 24-hour HH:mm.
        // The %c/%e formats drop leading zeros from month and day. The LEFT JOIN on uploads
        // returns one row per attached file, and the FormView binds to the first.
        string myQuery =
            "SELECT d.AutoSequenceID , d.StuRefNum , " +
            "DATE_FORMAT(d.DateAndTime, '%c/%e/%Y') AS dDate , " +
            "(CASE WHEN TIME(d.DateAndTime) = '00:00:00' THEN '' ELSE DATE_FORMAT(CONVERT_TZ(d.DateAndTime, '" + systemTimeZoneDefault + "', '" +
            pDistrictTimeZoneValue + "'), '%H:%i') END) AS dTime , " +
            "d.ViolationCode , d.ConsequenceCode1 , d.ConsequenceCode2 , d.Locations , d.IncidentLocation , d.ReportingPerson , d.Comment1 , d.Comment2 , " +
            "DATE_FORMAT(d.RemovalDate, '%c/%e/%Y') AS RemovalDate , DATE_FORMAT(d.Removal2Date, '%c/%e/%Y') AS Removal2Date , " +
            "d.BehaviorIncidentNumber, d.LengthInDays, d.LengthInDaysRemoval2, d.WeaponType, d.UnSafeChoice, d.Severity, d.Motivation, d.SeclusionRestraint, d.ExpulsionZeroTolerance, d.ExpulsionZeroTolerance2, " +
            "DATE_FORMAT(d.ActionCompletedDate, '%c/%e/%Y') AS ActionCompletedDate , DATE_FORMAT(d.ActionCompletedDate2, '%c/%e/%Y') AS ActionCompletedDate2 , " +
            "d.IsFinished, d.UpdateDate , u.FileUploadID , u.FileName " +
            "FROM " + entity_Discipline + " d " +
            "LEFT JOIN " + entity_Upload + " u ON d.StuRefNum = u.StuRefNum AND u.RefTableKey = d.AutoSequenceID AND u.TableName = '" + entity_Discipline + "' " +
            "WHERE d.StuRefNum = '" + MySqlHelper.EscapeString(StuRefNum) + "' AND d.AutoSequenceID = " + Convert.ToString(RecordNum) + ";";

        DataTable dt = DataAccess.RunSqlQuerywithDataTable(myQuery);

        fv_main.DataSource = dt;
        fv_main.DataBind();

        // All attachment rows for the record, including the isDeleted flag, feed both the in-form
        // repeater and `rpt_remove_files`.
        DataTable dt1 = DataAccess.RunSqlQuerywithDataTable("SELECT u.FileUploadID , u.FileName , u.isDeleted FROM " + entity_Upload + " u WHERE u.StuRefNum = '" + MySqlHelper.EscapeString(StuRefNum) + "' AND u.RefTableKey = " + Convert.ToString(RecordNum) + " AND u.TableName = '" + entity_Discipline + "';");

        // FindControl returns null when the current FormView template has no such repeater, hence
        // the check.
        Repeater rptFiles = (Repeater)fv_main.FindControl("rpt_file_attachment");

        if (rptFiles != null)
        {
            rptFiles.DataSource = dt1;
            rptFiles.DataBind();
        }

        rpt_remove_files.DataSource = dt1;
        rpt_remove_files.DataBind();

        const string myQuery_pendingFiles =
            "SELECT up.FileUploadID , up.FileName " +
            "FROM {0} up " +
            "WHERE up.FileKey = '{1}';";

        // Placeholder {0} takes the pending-upload table name and {1} the escaped file key from
        // the page label.
        string sqlQuery_pendingFiles =
            string.Format(myQuery_pendingFiles, entity_PendingUpload, MySqlHelper.EscapeString(lbl_file_key.Text.ToString()));

        DataTable dt2 = DataAccess.RunSqlQuerywithDataTable(sqlQuery_pendingFiles);


        Repeater rptPendingFiles = (Repeater)fv_main.FindControl("rpt_pending_file_attachment");

        // The pending-file label and repeater are shown only when pending uploads exist; the
        // in-form repeater is bound only in that case.
        if (dt2.Rows.Count > 0)
        {
            lbl_peding_files.Visible = true;
            rpt_pending_files.Visible = true;
            if (rptPendingFiles != null)
            {
                rptPendingFiles.DataSource = dt2;
                rptPendingFiles.DataBind();
            }
        }
        else
        {
            lbl_peding_files.Visible = false;
            rpt_pending_files.Visible = false;
        }

        rpt_pending_files.DataSource = dt2;
        rpt_pending_files.DataBind();

        // On an EmptyDataRow (no record matched) none of the dropdowns exist, so the lookups are
        // skipped.
        FormViewRow r = fv_main.Row;
        // itemIndex is the record's AutoSequenceID, not a row position; each loader uses it to
        // read the stored value.
        var itemIndex = RecordNum;

        if (r.RowType != DataControlRowType.EmptyDataRow)
        {
            DropDownList ddl_problem_behavior = (DropDownList)r.FindControl("ddl_problem_behavior");
            RadComboBox rcb_problem_behavior = (RadComboBox)r.FindControl("rcb_problem_behavior");
            // An empty filter string loads the complete behavior list.
            LoadBehaviorList(rcb_problem_behavior, ddl_problem_behavior, pStuRefNum, itemIndex, "");

            DropDownList ddl_action1 = (DropDownList)r.FindControl("ddl_action1");
            RadComboBox rcb_action1 = (RadComboBox)r.FindControl("rcb_action1");
            LoadActionsList(rcb_action1, ddl_action1, pStuRefNum, itemIndex, 1, "");

            DropDownList ddl_action2 = (DropDownList)r.FindControl("ddl_action2");
            RadComboBox rcb_action2 = (RadComboBox)r.FindControl("rcb_action2");
            LoadActionsList(rcb_action2, ddl_action2, pStuRefNum, itemIndex, 2, "");

            DropDownList ddl_weapon = (DropDownList)r.FindControl("ddl_weapon");
            LoadWeaponTypeList(ddl_weapon, pStuRefNum, itemIndex);

            DropDownList ddl_motivation = (DropDownList)r.FindControl("ddl_motivation");
            LoadMotivationList(ddl_motivation, pStuRefNum, itemIndex);

            DropDownList ddl_behavior_incident_number = (DropDownList)r.FindControl("ddl_behavior_incident_number");
            LoadBehaviorIncidents(ddl_behavior_incident_number);

            DropDownList ddl_incident_location = (DropDownList)r.FindControl("ddl_incident_location");
            LoadIncidentLocationList(ddl_incident_location, pStuRefNum, itemIndex);

            DropDownList ddl_expulsion_zero_tolerance = (DropDownList)r.FindControl("ddl_expulsion_zero_tolerance");
            // The suffix "" reads ExpulsionZeroTolerance and "2" reads ExpulsionZeroTolerance2 for
            // the second dropdown.
            LoadExpulsionZeroToleranceList(ddl_expulsion_zero_tolerance, pStuRefNum, itemIndex, "");

            DropDownList ddl_expulsion_zero_tolerance2 = (DropDownList)r.FindControl("ddl_expulsion_zero_tolerance2");
            LoadExpulsionZeroToleranceList(ddl_expulsion_zero_tolerance2, pStuRefNum, itemIndex, "2");

            DropDownList ddl_severity = (DropDownList)r.FindControl("ddl_severity");
            LoadSeverityList(ddl_severity, pStuRefNum, itemIndex);

            DropDownList ddl_seclusion_restraint = (DropDownList)r.FindControl("ddl_seclusion_restraint");
            LoadSeclusionRestraintList(ddl_seclusion_restraint, pStuRefNum, itemIndex);

            DropDownList ddl_unsafe_choice = (DropDownList)r.FindControl("ddl_unsafe_choice");
            LoadUnsafeChoiceList(ddl_unsafe_choice, pStuRefNum, itemIndex);
        }

        // The row-count test comes first, so `Rows[0]` is read only when a record was found.
        if ((dt.Rows.Count != 0) && ( ! Convert.ToBoolean(dt.Rows[0]["IsFinished"])))
        {
            btn_email_selected.Visible = false;
        }
        get_BodyParagraph();
        update_panel_incident_detail.Update();
        update_panel_discpRecs_lists.Update();
    }

    /// <summary>
    /// Returns the display text for a behavior code. It unions the static behaviors valid for the
    /// session's school year (NULL start or end years are open-ended) with this building's
    /// violations, then filters in memory with DataTable.Select. Static entries other than code 0
    /// get a '*' prefix; for example, static code 5 with type X returns "*X". A code that appears
    /// in both sources returns the first match, and an unknown code returns "".
    /// </summary>
    protected string GetViolationStringFromCode(int code)
    {
        string entity_YearAndBuildingNumTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("Violations");
        string entity_Static = "static_discipline_problem_behavior";

        Int16 iSchoolSpecsYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);

        string mySqlQuery =
            " SELECT BehaviorCode AS Vvalue , (CASE WHEN BehaviorCode = 0 THEN BehaviorType ELSE  (CONCAT('*', BehaviorType)) END) AS Vtext " +
            "FROM " + entity_Static + "  WHERE (StartYearAsOfFall IS NULL OR StartYearAsOfFall <= " + iSchoolSpecsYear.ToString() + ")  AND (EndYearAsOfFall IS NULL OR EndYearAsOfFall >= " + iSchoolSpecsYear.ToString() + ") " +
            "UNION SELECT ViolationNumber AS Vvalue , Violation AS Vtext " +
            "FROM " + entity_YearAndBuildingNumTable + " WHERE Violation <> ''; ";

        DataTable dt = DataAccess.RunSqlQuerywithDataTable(mySqlQuery);

        string expression;
        expression = "Vvalue=" + code.ToString();
        DataRow[] dr = dt.Select(expression);

        if (dr.Length != 0)
        {
            return dr[0]["Vtext"].ToString();
        }
        else
        {
            return "";
        }
    }

    /// <summary>
    /// Same lookup for consequences, without a school-year filter. When the building's
    /// lic_StateRpting is 4, static codes 1001 to 1006 get a '**' prefix, code 0 gets none and the
    /// rest get '*'. Building-specific consequences are shown unprefixed.
    /// </summary>
    protected string GetConsequenceStringFromCode(int code)
    {
        string entity_YearAndBuildingNumTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("Consequences");
        string entity_Static = "static_discipline_action_taken";

        string mySqlQuery = " SELECT ActionCode AS dvalue ";

        if (Lic_Specs.CurrentBuildingSpecs().lic_StateRpting == 4)
        {
            mySqlQuery +=
                ", (CASE WHEN ActionCode IN (1001,1002,1003,1004,1005,1006) THEN (CONCAT('**', ActionType)) WHEN ActionCode = 0 THEN ActionType ELSE  (CONCAT('*', ActionType)) END) AS dtext ";
        }
        else
        {
            mySqlQuery +=
                ", (CASE WHEN ActionCode = 0 THEN ActionType ELSE  (CONCAT('*', ActionType)) END) AS dtext ";
        }

        mySqlQuery +=
            "FROM " + entity_Static + " " +
            "UNION SELECT ConsequenceNumber AS dvalue , Consequence AS dtext " +
            "FROM " + entity_YearAndBuildingNumTable + " WHERE Consequence <> ''; ";

        DataTable dt = DataAccess.RunSqlQuerywithDataTable(mySqlQuery);

        string expression;
        expression = "dvalue=" + code.ToString();
        DataRow[] dr = dt.Select(expression);

        if (dr.Length != 0)
        {
            return dr[0]["dtext"].ToString();
        }
        else
        {
            return "";
        }
    }

    /// <summary>
    /// Binds no items; it only selects existing entries whose value equals the record's stored
    /// UnsafeChoice. The dropdown must already be populated with numeric values, and the column
    /// must be non-null, because Field&lt;Int16&gt; cannot hold DBNull.
    /// </summary>
    protected void LoadUnsafeChoiceList(DropDownList ddl, String StuRefNum, int RecordNum)
    {
        string entity_YearAndBuildingNumTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("Discipline");

        DataTable dtViolCodes = DataAccess.RunSqlQuerywithDataTable("SELECT UnsafeChoice FROM " + entity_YearAndBuildingNumTable + " WHERE StuRefNum = '" + MySqlHelper.EscapeString(StuRefNum) + "' AND AutoSequenceID = " + RecordNum.ToString() + ";");

        if (dtViolCodes.Rows.Count > 0)
        {
            for (int i = 0; i < dtViolCodes.Rows.Count; i++)
            {
                int dtViolCode = dtViolCodes.Rows[i].Field<Int16>("UnsafeChoice");

                for (int j = 0; j < ddl.Items.Count; j++)
                {
                    if (Convert.ToInt16(ddl.Items[j].Value) == dtViolCode)
                    {
                        ddl.Items[j].Selected = true;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Builds the behavior list in SortOrder groups. Group 0 is static behaviors (only the
    /// frequently used codes when that preference is set), group 1 is the building's own
    /// violations, and group 2 is the remaining static behaviors. Without the preference, group 2
    /// is absent and group 0 holds every static behavior. Each group is sorted by name. Every part
    /// is filtered by the escaped text through HAVING on Vtext, and the stored ViolationCode is
    /// then selected in whichever controls were passed.
    /// </summary>
    protected void LoadBehaviorList(RadComboBox rcb, DropDownList ddl, String StuRefNum, int RecordNum, string filterString)
    {
        string entity_Violations_aAndOr = SqlTableDefinitions.GetYearAndBuildingNumTablename("Violations");
        string entity_Discipline_aAndOr = SqlTableDefinitions.GetYearAndBuildingNumTablename("Discipline");
        string entity_Static = "static_discipline_problem_behavior";

        // A null filter becomes empty, which turns LIKE '%%' into a match-all.
        filterString = MySqlHelper.EscapeString(filterString ?? "");

        Int16 iSchoolSpecsYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);

        // The preference value is placed directly inside IN (...) and NOT IN (...), so it must be
        // a comma-separated list of numeric codes. An empty value disables the grouping.
        var frequentlyUsedInfractions = Common.LoadPreference(Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]) + 1, "Frequently_Used_Discipline_Problems", "");

        string mySqlQuery =
            "SELECT BehaviorCode as Vvalue, (CASE WHEN BehaviorCode = 1000 THEN BehaviorType ELSE  (CONCAT('*', BehaviorType)) END) AS Vtext ";

        // For state reporting 4 the label also carries the state code; code 1000 is shown without
        // any prefix.
        if (Lic_Specs.CurrentBuildingSpecs().lic_StateRpting == 4)
        {
            mySqlQuery =
                "SELECT BehaviorCode as Vvalue, (CASE WHEN BehaviorCode = 1000 THEN BehaviorType ELSE  (CONCAT('* ', StateCode, ' - ', BehaviorType)) END) AS Vtext ";
        }

        string inClause = "";
        string notInClause = "";
        string myUnionClause = "";
        if (frequentlyUsedInfractions.Length > 0)
        {
            inClause = "AND BehaviorCode IN (" + frequentlyUsedInfractions + ") ";
            notInClause = "AND BehaviorCode  NOT IN (" + frequentlyUsedInfractions + ") ";
            myUnionClause += "UNION " + mySqlQuery + ",BehaviorType as BehaviorType ,2 as SortOrder FROM " + entity_Static + "  WHERE (StartYearAsOfFall IS NULL OR StartYearAsOfFall <= " + iSchoolSpecsYear.ToString() + ")  AND (EndYearAsOfFall IS NULL OR EndYearAsOfFall >= " + iSchoolSpecsYear.ToString() + ") " + notInClause + "HAVING (Vtext LIKE '%" + filterString + "%') ";
        }
        // HAVING is used instead of WHERE so the filter can refer to the computed alias Vtext. The
        // extra BehaviorType column lets ORDER BY sort by plain name rather than by the prefixed
        // text.
        DataTable dtVioTyps = DataAccess.RunSqlQuerywithDataTable(mySqlQuery + ",BehaviorType as BehaviorType ,0 as SortOrder FROM " + entity_Static + "  WHERE (StartYearAsOfFall IS NULL OR StartYearAsOfFall <= " + iSchoolSpecsYear.ToString() + ")  AND (EndYearAsOfFall IS NULL OR EndYearAsOfFall >= " + iSchoolSpecsYear.ToString() + ") " + inClause + "HAVING (Vtext LIKE '%" + filterString + "%') " +
                                                                          "UNION SELECT ViolationNumber as Vvalue , Violation as Vtext ,Violation as BehaviorType , 1 as SortOrder FROM " + entity_Violations_aAndOr + " WHERE Violation <> '' HAVING (Vtext LIKE '%" + filterString + "%') " +
                                                                          myUnionClause +
                                                                          "ORDER BY SortOrder, BehaviorType");

        if (rcb != null)
        {
            rcb.DataTextField = "Vtext";
            rcb.DataValueField = "Vvalue";
            rcb.DataSource = dtVioTyps;
            rcb.DataBind();
        }

        if (ddl != null)
        {
            ddl.DataTextField = "Vtext";
            ddl.DataValueField = "Vvalue";
            ddl.DataSource = dtVioTyps;
            ddl.DataBind();
        }

        DataTable dtViolCodes = DataAccess.RunSqlQuerywithDataTable("SELECT ViolationCode FROM " + entity_Discipline_aAndOr + " WHERE StuRefNum = '" + MySqlHelper.EscapeString(StuRefNum) + "' AND AutoSequenceID = " + RecordNum.ToString() + ";");

        if (dtViolCodes.Rows.Count > 0)
        {
            for (int i = 0; i < dtViolCodes.Rows.Count; i++)
            {
                int dtViolCode = dtViolCodes.Rows[i].Field<Int16>("ViolationCode");

                if (rcb != null)
                {
                    for (int j = 0; j < rcb.Items.Count; j++)
                    {
                        if (Convert.ToInt16(rcb.Items[j].Value) == dtViolCode)
                        {
                            rcb.Items[j].Selected = true;
                        }
                    }
                }

                if (ddl != null)
                {
                    for (int j = 0; j < ddl.Items.Count; j++)
                    {
                        if (Convert.ToInt16(ddl.Items[j].Value) == dtViolCode)
                        {
                            ddl.Items[j].Selected = true;
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Binds 'Not Specified' (value 0) plus this building's violations, selects the stored code,
    /// and returns it. If several rows matched, the returned code comes from the last one; with no
    /// record, 0 is returned.
    /// </summary>
    protected int LoadViolationList(DropDownList ddl, String StuRefNum, int RecordNum)
    {
        int dtViolCode = 0;

        string entity_Violations_aAndOr = SqlTableDefinitions.GetYearAndBuildingNumTablename("Violations");
        string entity_Discipline_aAndOr = SqlTableDefinitions.GetYearAndBuildingNumTablename("Discipline");

        DataTable dtaViolTypes = DataAccess.RunSqlQuerywithDataTable("SELECT 0 AS Vvalue , 'Not Specified' AS Vtext " +
            "UNION SELECT ViolationNumber AS Vvalue , Violation AS Vtext " +
            "FROM " + entity_Violations_aAndOr + " WHERE Violation <> '';");

        ddl.DataTextField = "Vtext";
        ddl.DataValueField = "Vvalue";
        ddl.DataSource = dtaViolTypes;
        ddl.DataBind();

        DataTable dtViolCodes = DataAccess.RunSqlQuerywithDataTable("SELECT ViolationCode FROM " + entity_Discipline_aAndOr + " WHERE StuRefNum = '" + MySqlHelper.EscapeString(StuRefNum) + "' AND AutoSequenceID = " + RecordNum.ToString() + ";");

        if (dtViolCodes.Rows.Count > 0)
        {
            for (int i = 0; i < dtViolCodes.Rows.Count; i++)
            {
                dtViolCode = dtViolCodes.Rows[i].Field<Int16>("ViolationCode");

                for (int j = 0; j < ddl.Items.Count; j++)
                {
                    if (Convert.ToInt16(ddl.Items[j].Value) == dtViolCode)
                    {
                        ddl.Items[j].Selected = true;
                    }
                }
            }
        }

        return dtViolCode;
    }

    /// <summary>
    /// Binds all static incident locations and selects the record's stored IncidentLocation. When
    /// no record row exists, as for a new entry, "19" is selected; that value must exist in the
    /// static table, or setting SelectedValue throws.
    /// </summary>
    protected void LoadIncidentLocationList(DropDownList ddl, String StuRefNum, int RecordNum)
    {
        string entity_Discipline_aAndOr = SqlTableDefinitions.GetYearAndBuildingNumTablename("Discipline");
        string entity_Static = "static_discipline_incident_location";

        DataTable dtIncidentLocations;
        dtIncidentLocations = DataAccess.RunSqlQuerywithDataTable("SELECT LocationCode AS dvalue , LocationName AS dtext FROM " + entity_Static + ";");

        ddl.DataTextField = "dtext";
        ddl.DataValueField = "dvalue";
        ddl.DataSource = dtIncidentLocations;
        ddl.DataBind();
        DataTable dtIncidentLocationUsedBeforeHDF_3624;
        dtIncidentLocationUsedBeforeHDF_3624 = DataAccess.RunSqlQuerywithDataTable("SELECT IncidentLocation FROM " + entity_Discipline_aAndOr +
                                                                                   " WHERE StuRefNum = '" + MySqlHelper.EscapeString(StuRefNum) + "' AND AutoSequenceID = " + RecordNum.ToString() + ";");

        if (dtIncidentLocationUsedBeforeHDF_3624.Rows.Count > 0)
        {
            for (int j = 0; j < dtIncidentLocationUsedBeforeHDF_3624.Rows.Count; j++)
            {
                int dtViolCode = dtIncidentLocationUsedBeforeHDF_3624.Rows[j].Field<Int16>("IncidentLocation");

                for (int k = 0; k < ddl.Items.Count; k++)
                {
                    if (Convert.ToInt16(ddl.Items[k].Value) == dtViolCode)
                    {
                        ddl.Items[k].Selected = true;
                    }
                }
            }
        }
        else
        {
            ddl.SelectedValue = "19";
        }
    }

    /// <summary>
    /// Binds the static expulsion types and selects the value from the column chosen by `num`.
    /// FIND_IN_SET returns 0 for codes outside "99,0,1", so those sort first, followed by 99, 0 and
    /// 1. For example, codes 2, 1, 0 and 99 sort as 2, 99, 0, 1.
    /// </summary>
    protected void LoadExpulsionZeroToleranceList(DropDownList ddl, String StuRefNum, int RecordNum, string num)
    {
        string entity_Discipline_aAndOr = SqlTableDefinitions.GetYearAndBuildingNumTablename("Discipline");
        string entity_Static = "static_discipline_expulsion_zero_tolerance_type";

        DataTable dtExpulsionZeroToleranceList;
        dtExpulsionZeroToleranceList = DataAccess.RunSqlQuerywithDataTable("SELECT ExpulsionCode AS dvalue , ExpulsionType AS dtext FROM " + entity_Static + " ORDER BY FIND_IN_SET(ExpulsionCode,\"99,0,1\");");

        ddl.DataTextField = "dtext";
        ddl.DataValueField = "dvalue";
        ddl.DataSource = dtExpulsionZeroToleranceList;
        ddl.DataBind();

        DataTable dtExpulsionZeroTolerance;
        dtExpulsionZeroTolerance = DataAccess.RunSqlQuerywithDataTable("SELECT ExpulsionZeroTolerance" + num + " FROM " + entity_Discipline_aAndOr + " WHERE StuRefNum = '" + MySqlHelper.EscapeString(StuRefNum) + "' AND AutoSequenceID = " + RecordNum.ToString() + ";");

        if (dtExpulsionZeroTolerance.Rows.Count > 0)
        {
            for (int j = 0; j < dtExpulsionZeroTolerance.Rows.Count; j++)
            {
                // Assigning SelectedValue per row means the last row wins; there is normally one
                // row per StuRefNum and AutoSequenceID.
                ddl.SelectedValue = dtExpulsionZeroTolerance.Rows[j]["ExpulsionZeroTolerance" + num].ToString();
            }
        }
    }

    #endregion
}
