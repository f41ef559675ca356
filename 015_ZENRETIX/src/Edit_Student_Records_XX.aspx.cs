/*
 * Drives a page for viewing and editing students' discipline records. A grade dropdown narrows the
 * students, and a searchable combo box or the previous and next buttons pick one; the page then
 * shows that student's details, mailing contact and discipline records. Each switch maps a
 * StudentID to a StuRefNum, stores it in pStuRefNum (with the StudentID in Session["studentID"]),
 * then runs refreshFormalBody, LoadStudentData and LoadPriors, which read the new value. Choosing
 * an entry in either discipline list sets pStuRecNumDisc and loads that record into fv_main, whose
 * dropdowns are filled from lookup tables and set to the saved values.
 */
using System;
using System.Configuration;
using System.Data;
using System.Linq;
using System.Net.Mail;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data.SqlClient;
using System.Data.OleDb;
using Telerik.Web.UI;
using ZENRETIX;
using BririVio;
using TelmeLio;
using System.Text;

public partial class Discipline_Edit_Student_Records_XX : System.Web.UI.Page
{
    /// <summary>
    /// Fills the student and contact labels for one StuRefNum from a single query, then refreshes
    /// update_panel_student_info. Contact columns come through a LEFT JOIN, so a student with no
    /// qualifying contact still returns a row, with empty or null contact fields. The
    /// kindergarten-group join is an inner join, so a student whose KindergartenGroup has no row in
    /// static_kindergartengroups returns no row at all.
    /// </summary>
    protected void LoadStudentData(string StuRefNum)
    {
        string studentsTable = SqlTableDefinitions.GetAYearTablename("Students");
        string stuContactRefTableName = "StuContactRef";
        string contactsTable = "Contacts";
        string kindergartenGroupsTable = "static_kindergartengroups";
        // sql2 keeps only contact links flagged IsIncludeInMailings = 1, RecordType = 1 and IsUsed
        // = 1, each joined to its contact row; the main query nests it as the derived table scr. A
        // student with several such links yields one row per link, and only row 0 is displayed
        // below.
        string sql2 = "SELECT scr2.StuRefNum, scr2.FamilyNumber, scr2.IsIncludeInMailings, scr2.RecordType, scr2.IsUsed, c.* "
                      + "FROM " + studentsTable + " s2 "
                      + "JOIN " + stuContactRefTableName + " scr2 ON s2.StuRefNum = scr2.StuRefNum "
                      + "JOIN " + contactsTable + " c ON scr2.FamRefNum = c.FamRefNum "
                      + "WHERE scr2.IsIncludeInMailings = 1 AND scr2.RecordType = 1 AND scr2.IsUsed = 1 ";

        // DisplayGrade shows 'Adult' for grade 98, the kindergarten group description for grade 0,
        // and the grade number otherwise, with CAST giving all branches one text type. CurrAge is
        // whole years: days since DateOfBirth divided by 365.25, truncated. For example, 3652 days
        // gives 9.998, shown as 9. BirthDate uses a two-digit month, day and year.
        string sql = "SELECT s.StuRefNum "
                   + ", s.StudentID "
                   + ", s.LastName "
                   + ", s.FirstName "
                   + ", CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS FullNameLF "
                   + ", s.Grade "
                   + ", CAST((CASE WHEN s.Grade=98 THEN 'Adult' WHEN s.Grade=0 THEN x.KindergartenGroupTypeDescription ELSE s.Grade END) AS CHAR) AS DisplayGrade "
                   + ", DATE_FORMAT(s.DateOfBirth, '%m/%d/%y') AS BirthDate "
                   + ", TRUNCATE(DATEDIFF(CURDATE(), s.DateOfBirth)/365.25,0) AS CurrAge "
                   + ", CONCAT(IFNULL(scr.FirstName,''), ' ', IFNULL(scr.LastName,'')) AS ContactName "
                   + ", scr.Address AS ContactAddress1 "
                   + ", scr.Address2 AS ContactAddress2 "
                   + ", scr.City "
                   + ", scr.State "
                   + ", scr.Zip "
                   + ", CONCAT(scr.City, ', ', scr.State, '  ', scr.Zip) AS ContactCSZ "
                   + "FROM " + studentsTable + " s "
                   + "JOIN " + kindergartenGroupsTable + " x ON s.KindergartenGroup = x.KindergartenGroupType "
                   + "LEFT JOIN (" + sql2 + ") scr ON s.StuRefNum = scr.StuRefNum "
                   + "WHERE s.StuRefNum = '" + MySql.Data.MySqlClient.MySqlHelper.EscapeString(StuRefNum) + "';";
        // Row 0 is read without a count check, so the query must return at least one row for this
        // StuRefNum.
        DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(sql);
        lbl_student_name_data.Text    = dt.Rows[0]["FullNameLF"].ToString();
        lbl_student_grade_data.Text   = dt.Rows[0]["DisplayGrade"].ToString();
        lbl_student_id_data.Text      = dt.Rows[0]["StudentID"].ToString();
        // Birth date and age share one label, the age in parentheses after the date.
        lbl_student_birth_date_data.Text = dt.Rows[0]["BirthDate"].ToString() + " (" + dt.Rows[0]["CurrAge"].ToString() + ")";
        lbl_contact_full_name.Text    = dt.Rows[0]["ContactName"].ToString();
        lbl_contact_address1.Text     = dt.Rows[0]["ContactAddress1"].ToString();
        lbl_contact_address2.Text     = dt.Rows[0]["ContactAddress2"].ToString();
        lbl_contact_addressCSZ.Text   = dt.Rows[0]["ContactCSZ"].ToString();
        update_panel_student_info.Update();
        // Clears the combo's selected value once the student's labels are filled.
        wc_students.SelectedValue = "";
    }

    /// <summary>
    /// Switches to the first student of the newly chosen grade. LoadFirstStudent supplies a
    /// StudentID, which is looked up to get the StuRefNum the loaders key on. It runs the same
    /// loaders as the other switching handlers except LoadDisciplineList, and it switches
    /// regardless of isEditing.
    /// </summary>
    protected void ddl_grades_SelectedIndexChanged(object sender, EventArgs e)
    {
        string studentsTable = SqlTableDefinitions.GetAYearTablename("Students");
        string StuID = LoadFirstStudent();
        wc_students.SelectedValue = StuID;
        // The session holds the StudentID, while pStuRefNum holds the StuRefNum that the queries
        // use.
        Session["studentID"] = StuID;
        ChangeGradeDropdownColor(ddl_grades.SelectedItem.Text);
        // Maps StudentID to StuRefNum in the year's students table. Row 0 is read directly, so the
        // ID must exist there.
        string sql = "SELECT StuRefNum FROM " + studentsTable + " WHERE StudentID = '" + MySql.Data.MySqlClient.MySqlHelper.EscapeString(StuID) + "';";
        DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(sql);
        string StuRefNum = dt.Rows[0]["StuRefNum"].ToString();
        // pStuRefNum must be set before the calls below, because LoadPriors takes no argument and
        // the others are passed this value.
        pStuRefNum = StuRefNum;

        refreshFormalBody();

        LoadStudentData(pStuRefNum);
        LoadPriors();

        wc_students.Focus();
    }

    /// <summary>
    /// Returns the student list for a grade filter value. The three "All" values call the district
    /// or building name loader, depending on Lic_Specs.LoggedIntoDistrict, and differ only in the
    /// last two flags: "All" passes true/true, "All Active" true/false, and "All Inactive"
    /// false/true. Only those three cases use limit and expression. "Adults" and every specific
    /// grade go to LoadStudentNamesByGrade, which receives neither the limit nor the search text.
    /// </summary>
    protected DataTable LoadStudents(string limit, string expression, string grade)
    {
        DataTable dt_student_list;
        bool res_alpha = true;
        bool res_include_where = true;
        bool res_include_what;

        switch (grade)
        {
            case "All":
                res_include_what = true;
                res_include_where = true;
                if (Lic_Specs.LoggedIntoDistrict())
                {
                    dt_student_list = NorleTro.Student.LoadStudentNamesDistrict(res_alpha, limit, expression,
                                                                                  res_include_what, res_include_where);
                }
                else
                {
                    dt_student_list = NorleTro.Student.LoadStudentNamesBuilding(res_alpha, limit, expression,
                                                                                   res_include_what, res_include_where);
                }
                // An empty result here is replaced by the grade "98" list, loaded with false as
                // the second argument rather than the true used in the default case.
                if (dt_student_list.Rows.Count == 0)
                {
                    dt_student_list = NorleTro.Student.LoadStudentNamesByGrade("98", false);
                }
                break;
            case "All Active":
                res_include_what = true;
                res_include_where = false;
                if (Lic_Specs.LoggedIntoDistrict())
                {
                    dt_student_list = NorleTro.Student.LoadStudentNamesDistrict(res_alpha, limit, expression,
                                                                                  res_include_what, res_include_where);
                }
                else
                {
                    dt_student_list = NorleTro.Student.LoadStudentNamesBuilding(res_alpha, limit, expression,
                                                                                   res_include_what, res_include_where);
                }
                if (dt_student_list.Rows.Count == 0)
                {
                    dt_student_list = NorleTro.Student.LoadStudentNamesByGrade("98", false);
                }
                break;
            case "All Inactive":
                res_include_what = false;
                res_include_where = true;
                if (Lic_Specs.LoggedIntoDistrict())
                {
                    dt_student_list = NorleTro.Student.LoadStudentNamesDistrict(res_alpha, limit, expression,
                                                                                  res_include_what, res_include_where);
                }
                else
                {
                    dt_student_list = NorleTro.Student.LoadStudentNamesBuilding(res_alpha, limit, expression,
                                                                                   res_include_what, res_include_where);
                }
                if (dt_student_list.Rows.Count == 0)
                {
                    dt_student_list = NorleTro.Student.LoadStudentNamesByGrade("98", false);
                }
                break;
            case "Adults":
                res_include_what = true;
                dt_student_list = NorleTro.Student.LoadStudentNamesByGrade("98", false);
                break;
            // A specific grade value such as "3" is passed straight through as the grade, with
            // true.
            default:
                res_include_what = true;
                dt_student_list = NorleTro.Student.LoadStudentNamesByGrade(grade, res_include_what);
                break;
        }

        return dt_student_list;
    }

    /// <summary>
    /// Serves the combo box's on-demand item requests. The typed text is cleaned by StringCleaner
    /// and used as the search expression, and "LIMIT 150" is handed to LoadStudents, which applies
    /// both only for the "All" filters. Items display FullName and carry StudentID as their value,
    /// which the selection handler then maps to StuRefNum.
    /// </summary>
    protected void wc_student_ItemsRequested(object sender, RadComboBoxItemsRequestedEventArgs e)
    {
        short nbrRowsForStudentLookup = 150;
        string limit = "LIMIT " + nbrRowsForStudentLookup.ToString();
        DataTable dt = LoadStudents(limit, GalmeNia.Common_thread_safe.StringCleaner(e.Text), ddl_grades.SelectedValue);

        wc_students.DataTextField  = "FullName";
        wc_students.DataValueField = "StudentID";
        wc_students.DataSource = dt;
        wc_students.DataBind();
    }

    /// <summary>
    /// While isEditing is true, a browser alert asks the user to save or cancel, and nothing is
    /// loaded. Otherwise a non-empty StudentID is mapped to its StuRefNum and the full set of
    /// loaders runs. After that, fv_main returns to read-only and btn_insert shows only when
    /// EditAllowed returns true. The combo's text is cleared and focused on every path, including
    /// the refusal.
    /// </summary>
    protected void wc_students_SelectedIndexChanged(object o, RadComboBoxSelectedIndexChangedEventArgs e)
    {
        if (isEditing)
        {
            // Client script blocks are keyed by type and key, so the "SaveOrCancel" alert is
            // registered at most once per response.
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "SaveOrCancel", "<script language='javascript'>alert('Please either save or cancel the current changes before switching to a different student.'); </script>", false);
        }
        else
        { 
            string studentsTable = SqlTableDefinitions.GetAYearTablename("Students");
            int year = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
            string StuID = wc_students.SelectedValue;
            ChangeGradeDropdownColor(ddl_grades.SelectedItem.Text);
            // An empty SelectedValue skips the lookup and every loader.
            if (StuID != "")
            {
                Session["studentID"] = StuID;
                wc_students.Text = "";
                wc_students.Focus();
                string sql = "SELECT StuRefNum FROM " + studentsTable + " WHERE StudentID = '" + MySql.Data.MySqlClient.MySqlHelper.EscapeString(StuID) + "';";
                DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(sql);
                string StuRefNum = dt.Rows[0]["StuRefNum"].ToString();
                pStuRefNum = StuRefNum;

                refreshFormalBody();

                LoadStudentData(pStuRefNum);
                LoadPriors();
                // Unlike the grade handler, this path also reloads the list of discipline records
                // for the new student.
                LoadDisciplineList(pStuRefNum);

                // Returning fv_main to read-only means no edit or insert template stays open after
                // the student changes.
                fv_main.ChangeMode(FormViewMode.ReadOnly);
                btn_insert.Visible = EditAllowed();
            }
        }
        wc_students.Text = "";
        wc_students.Focus();

    }
    /// <summary>
    /// Moves to the student before the current one in the full list for the selected grade, with no
    /// limit or search text, and wraps to the last student when the current one is first. If
    /// pStuRefNum is not in the list, currRow stays 0, so this also wraps to the last row. Example:
    /// with rows A, B, C and B current at index 1, A is chosen; with A current, C is chosen. A
    /// one-row list selects the same student again.
    /// </summary>
    protected void btn_previous_student_Click(object sender, EventArgs e)
    {
        if (isEditing)
        {
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "SaveOrCancel", "<script language='javascript'>alert('Please either save or cancel the current changes before switching to a different student.'); </script>", false);
            return;
        }
        else
        { 
            int year = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
            DataTable dt = LoadStudents("", "", ddl_grades.SelectedValue);
            ChangeGradeDropdownColor(ddl_grades.SelectedItem.Text);
            int lastRow = dt.Rows.Count - 1;
            int currRow = 0;
            // Linear search by StuRefNum; the first matching row wins.
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                string s = dt.Rows[i]["StuRefNum"].ToString();
                if (pStuRefNum == s)
                {
                    currRow = i;
                    break;
                }
            }

            string StuRefNum;
            string StuID;
            if (currRow == 0)
            {
                StuRefNum = dt.Rows[lastRow]["StuRefNum"].ToString();
                StuID = dt.Rows[lastRow]["StudentID"].ToString();
            }
            else
            {
                StuRefNum = dt.Rows[currRow - 1]["StuRefNum"].ToString();
                StuID = dt.Rows[currRow - 1]["StudentID"].ToString();
            }
            // The chosen student becomes the combo's selection and the session's studentID before
            // pStuRefNum changes and the loaders run.
            wc_students.SelectedValue = StuID;
            Session["studentID"] = StuID;
            pStuRefNum = StuRefNum;

            refreshFormalBody();

            LoadStudentData(pStuRefNum);
            LoadPriors();
            LoadDisciplineList(pStuRefNum);

            fv_main.ChangeMode(FormViewMode.ReadOnly);
            btn_insert.Visible = EditAllowed();
            wc_students.Focus();
        }

    }
    /// <summary>
    /// Mirror of the previous-student handler: chooses row currRow + 1 and wraps to row 0 when the
    /// current student is last. If pStuRefNum is not found, currRow stays 0, so the second row is
    /// chosen, or the only row in a one-row list. Example: with rows A, B, C and C current, index 2
    /// equals lastRow, so A is chosen.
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
            int year = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
            DataTable dt = LoadStudents("", "", ddl_grades.SelectedValue);
            ChangeGradeDropdownColor(ddl_grades.SelectedItem.Text);
            int lastRow = dt.Rows.Count - 1;
            int currRow = 0;
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                string s = dt.Rows[i]["StuRefNum"].ToString();
                if (pStuRefNum == s)
                {
                    currRow = i;
                    break;
                }
            }

            string StuRefNum;
            string StuID;
            // In a one-row list, currRow and lastRow are both 0, so the same student is reloaded.
            if (currRow == lastRow)
            {
                StuRefNum = dt.Rows[0]["StuRefNum"].ToString();
                StuID = dt.Rows[0]["StudentID"].ToString();
            }
            else
            {
                StuRefNum = dt.Rows[currRow + 1]["StuRefNum"].ToString();
                StuID = dt.Rows[currRow + 1]["StudentID"].ToString();
            }
            wc_students.SelectedValue = StuID;
            Session["studentID"] = StuID;
            pStuRefNum = StuRefNum;

            refreshFormalBody();

            LoadStudentData(pStuRefNum);
            LoadPriors();
            LoadDisciplineList(pStuRefNum);

            fv_main.ChangeMode(FormViewMode.ReadOnly);
            btn_insert.Visible = EditAllowed();
            wc_students.Focus();
        }
    }

    /// <summary>
    /// Handles a selection in either discipline list. Selecting in one list clears the other's
    /// selection, so at most one record is selected across both. Any sender other than
    /// lbox_discpRecs is treated as the draft list. btn_email_selected shows only for a pick in
    /// lbox_discpRecs while fv_main is not in Edit mode, and is hidden for a draft pick.
    /// </summary>
    protected void lbox_discpRecs_SelectedIndexChanged(object sender, EventArgs e)
    {
        ListBox lbox = (ListBox)sender;
        if (lbox != null)
        {
            if (lbox.ID == "lbox_discpRecs")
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

        // In Insert mode the chosen record is not loaded, so fv_main keeps its insert template and
        // content.
        if (fv_main.CurrentMode != FormViewMode.Insert)
        {
            // The list value is the record's AutoSequenceID, converted with Convert.ToInt16, so it
            // must be numeric and within -32768 to 32767.
            pStuRecNumDisc = Convert.ToInt16(lbox.SelectedValue);

            LoadStudentDiscipline(pStuRefNum, pStuRecNumDisc);
        }

        // Attachment controls and the list panel are refreshed on every selection, including in
        // Insert mode.
        update_formview_files();
        update_panel_discpRecs_lists.Update();
    }
    /// <summary>
    /// Loads one discipline record, identified by StuRefNum and its AutoSequenceID, into fv_main.
    /// It then binds the attachment repeaters and fills each dropdown in the form row, with the
    /// record's saved value selected. The dropdown loaders are passed pStuRefNum rather than the
    /// StuRefNum parameter, so the two are expected to match.
    /// </summary>
    protected void LoadStudentDiscipline(string StuRefNum, int RecordNum)
    {
        string discplinTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("Discipline");
        string uploadedFilesTable = "uploadedfiles";
        string uploadedPenFilesTable = "uploadedpendingfiles";

        string TZ1 = System.Configuration.ConfigurationManager.AppSettings["SystemTimeZoneDefault"].ToString();
        // dTime converts the stored time from the SystemTimeZoneDefault setting to
        // pDistrictTimeZoneValue with CONVERT_TZ. A time of exactly midnight is treated as "no
        // time" and shown empty. Dates use '%c/%e/%Y', which gives month and day without leading
        // zeros. The LEFT JOIN to uploadedfiles yields one row per attached file, each repeating
        // the same discipline columns, and one row with null file columns when there are none.
        string sql = "SELECT d.AutoSequenceID "
        + ", d.StuRefNum "
        + ", DATE_FORMAT(d.DateAndTime, '%c/%e/%Y') AS dDate "
        + ", (CASE WHEN TIME(d.DateAndTime) = '00:00:00' THEN '' ELSE DATE_FORMAT(CONVERT_TZ(d.DateAndTime, '" + TZ1 + "', '" + this.pDistrictTimeZoneValue + "'), '%H:%i') END) AS dTime "
        + ", d.ViolationCode "
        + ", d.ConsequenceCode1 "
        + ", d.ConsequenceCode2 "
        + ", d.Locations "
        + ", d.IncidentLocation "
        + ", d.InstructionalFormat "
        + ", d.ReportingPerson "
        + ", d.Comment1 "
        + ", d.Comment2 "
        + ", DATE_FORMAT(d.RemovalDate, '%c/%e/%Y') AS RemovalDate "
        + ", DATE_FORMAT(d.Removal2Date, '%c/%e/%Y') AS Removal2Date "
        + ", d.BehaviorIncidentNumber"
        + ", d.LengthInDays"
        + ", d.LengthInDaysRemoval2"
        + ", d.WeaponType"
        + ", d.UnSafeChoice"
        + ", d.Severity"
        + ", d.Motivation"
        + ", d.SeclusionRestraint"
        + ", d.ExpulsionZeroTolerance"
        + ", d.ExpulsionZeroTolerance2"
        + ", DATE_FORMAT(d.ActionCompletedDate, '%c/%e/%Y') AS ActionCompletedDate "
        + ", DATE_FORMAT(d.ActionCompletedDate2, '%c/%e/%Y') AS ActionCompletedDate2 "
        + ", d.IsFinished"
        + ", d.UpdateDate "
        + ", u.FileUploadID "
        + ", u.FileName "
        + "FROM " + discplinTable + " d "
        + "LEFT JOIN " + uploadedFilesTable + " u ON d.StuRefNum = u.StuRefNum AND u.RefTableKey = d.AutoSequenceID AND u.TableName = '" + discplinTable + "' "
        + "WHERE d.StuRefNum = '" + MySql.Data.MySqlClient.MySqlHelper.EscapeString(StuRefNum) + "' AND d.AutoSequenceID = " + Convert.ToString(RecordNum) + ";";

        DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(sql);
        fv_main.DataSource = dt;
        fv_main.DataBind();

        //load uploaded file names
        DataTable file_dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT u.FileUploadID , u.FileName , u.isDeleted FROM " + uploadedFilesTable + " u WHERE u.StuRefNum = '" + MySql.Data.MySqlClient.MySqlHelper.EscapeString(StuRefNum) + "' AND u.RefTableKey = " + Convert.ToString(RecordNum) + " AND u.TableName = '" + discplinTable + "';");

        // The repeater lives inside the FormView's current template, so FindControl returns null
        // when that template lacks it, and binding is then skipped.
        Repeater rpt_file_attachment = (Repeater)fv_main.FindControl("rpt_file_attachment");
        if (rpt_file_attachment != null)
        {
            rpt_file_attachment.DataSource = file_dt;
            rpt_file_attachment.DataBind();
        }

        //load removal files
        rpt_remove_files.DataSource = file_dt;
        // rpt_remove_files receives the same file rows as the in-form repeater, isDeleted flag
        // included.
        rpt_remove_files.DataBind();

        // Pending uploads are matched only by the key shown in lbl_file_key, not by student or
        // record number.
        DataTable file_pendings_dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT up.FileUploadID , up.FileName FROM " + uploadedPenFilesTable + " up WHERE up.FileKey = '" + MySql.Data.MySqlClient.MySqlHelper.EscapeString(lbl_file_key.Text.ToString()) + "';");

        Repeater rpt_pending_file_attachment = (Repeater)fv_main.FindControl("rpt_pending_file_attachment");
        // The pending label and rpt_pending_files are visible only when at least one pending file
        // exists, and the in-form pending repeater is bound only then. rpt_pending_files is bound
        // with the table either way.
        if (file_pendings_dt.Rows.Count > 0)
        {
            //load pending files
            lbl_peding_files.Visible = true;
            rpt_pending_files.Visible = true;
            if (rpt_pending_file_attachment != null)
            {
                rpt_pending_file_attachment.DataSource = file_pendings_dt;
                rpt_pending_file_attachment.DataBind();
            }
        }
        else
        {
            lbl_peding_files.Visible = false;
            rpt_pending_files.Visible = false;
        }

        //load removal pending files
        rpt_pending_files.DataSource = file_pendings_dt;
        rpt_pending_files.DataBind();

        FormViewRow row = fv_main.Row;
        int iRecordNum = RecordNum;

        // Dropdowns are filled only when the bound row is not the empty-data row, and each loader
        // looks up its control in that row's template.
        if (row.RowType != DataControlRowType.EmptyDataRow)
        {
            DropDownList ddl1                  = (DropDownList)row.FindControl("ddl_problem_behavior");
            RadComboBox  rcb1                  = (RadComboBox) row.FindControl("rcb_problem_behavior");
            // LoadBehaviorList binds whichever of the dropdown and combo box is non-null, so a
            // template may hold either control.
            LoadBehaviorList(rcb1, ddl1, pStuRefNum, iRecordNum, "");

            DropDownList ddl2                  = (DropDownList)row.FindControl("ddl_action1");
            RadComboBox  rcb2                  = (RadComboBox) row.FindControl("rcb_action1");
            LoadActionsList(rcb2, ddl2, pStuRefNum, iRecordNum, 1, "");

            DropDownList ddl3                  = (DropDownList)row.FindControl("ddl_action2");
            RadComboBox  rcb3                  = (RadComboBox) row.FindControl("rcb_action2");
            LoadActionsList(rcb3, ddl3, pStuRefNum, iRecordNum, 2, "");

            DropDownList ddl4                  = (DropDownList)row.FindControl("ddl_weapon");
            LoadWeaponTypeList(ddl4, pStuRefNum, iRecordNum);

            DropDownList ddl5                  = (DropDownList)row.FindControl("ddl_motivation");
            LoadMotivationList(ddl5,pStuRefNum, iRecordNum);

            DropDownList ddl6                  = (DropDownList)row.FindControl("ddl_behavior_incident_number");
            LoadBehaviorIncidents(ddl6);

            DropDownList ddl7                  = (DropDownList)row.FindControl("ddl_incident_location");
            LoadIncidentLocationList(ddl7, pStuRefNum, iRecordNum);

            DropDownList ddl8                  = (DropDownList)row.FindControl("ddl_instructional_format");
            LoadInstructionalFormatList(ddl8, pStuRefNum, iRecordNum);

            DropDownList ddl9                  = (DropDownList)row.FindControl("ddl_expulsion_zero_tolerance");
            // The same loader is called twice, with suffix "" and then "2", for the form's two
            // expulsion dropdowns.
            LoadExpulsionZeroToleranceList(ddl9, pStuRefNum, iRecordNum, "");

            DropDownList ddl10                  = (DropDownList)row.FindControl("ddl_expulsion_zero_tolerance2");
            LoadExpulsionZeroToleranceList(ddl10, pStuRefNum, iRecordNum, "2");

            DropDownList ddl11                  = (DropDownList)row.FindControl("ddl_severity");
            LoadSeverityList(ddl11, pStuRefNum, iRecordNum);

            DropDownList ddl12                  = (DropDownList)row.FindControl("ddl_seclusion_restraint");
            LoadSeclusionRestraintList(ddl12,pStuRefNum, iRecordNum);

            DropDownList ddl13                  = (DropDownList)row.FindControl("ddl_unsafe_choice");
            LoadUnsafeChoiceList(ddl13, pStuRefNum, iRecordNum);
        }

        // An unfinished record (IsFinished false) hides the email button. A finished record leaves
        // the button as the list handler set it.
        if (dt.Rows.Count != 0)
        { 
            if (!Convert.ToBoolean(dt.Rows[0]["IsFinished"]))
            {
                btn_email_selected.Visible = false;
            }
        }

        get_BodyParagraph();

        update_panel_incident_detail.Update();
        update_panel_discpRecs_lists.Update();
    }

    /// <summary>
    /// Returns the display text for a violation code, or an empty string when nothing matches. It
    /// unions the static behavior table, whose table and column names GetBehaviorTableAndFieldNames
    /// supplies for the session year, with the building's Violations table. It then filters in
    /// memory with DataTable.Select. Static entries other than code 0 get a leading "*", and
    /// building entries do not. If both sources hold the same code with different text, the first
    /// matching row returned is used.
    /// </summary>
    protected string GetViolationStringFromCode(int code)
    {
        string discplinViolationsTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("Violations");
        int year = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);

        string bLocationType = "XX";
        string behaviorStaticTable = "";
        string behaviorCodeColName = "";
        string behaviorDescriptionColName = "";
        string behaviorAQScodeColName = "";
        string datesColName = "";
        string statecodeColname = "";

        TelveRen.Discipline.GetBehaviorTableAndFieldNames(bLocationType, year, ref behaviorStaticTable, ref behaviorCodeColName,
                                                                ref behaviorDescriptionColName, ref behaviorAQScodeColName, 
                                                                ref datesColName, ref statecodeColname, "");

        string sql = "SELECT " + behaviorCodeColName + " AS Vvalue "
                   + ", (CASE WHEN " + behaviorCodeColName + " = 0 THEN " + behaviorDescriptionColName + " ELSE  (CONCAT('*', " + behaviorDescriptionColName + ")) END) AS Vtext "
                   + "FROM " + behaviorStaticTable + " "
                   + "UNION SELECT ViolationNumber AS Vvalue "
                   + ", Violation AS Vtext FROM " + discplinViolationsTable + " WHERE Violation <> ''; ";

        DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(sql);
        // Select uses DataTable expression syntax, e.g. "Vvalue=12" for code 12.
        string filterCriteria = "Vvalue=" + code.ToString();
        DataRow[] drs = dt.Select(filterCriteria);
        if (drs.Length > 0)
        {
            return drs[0]["Vtext"].ToString();
        }

        return "";
    }

    /// <summary>
    /// Returns the display text for a consequence code, or an empty string when nothing matches. It
    /// unions the static action table, whose names come from GetActionTableAndFieldNames, with the
    /// building's Consequences table and filters in memory. Static codes other than 0 get a "*"
    /// prefix.
    /// </summary>
    protected string GetConsequenceStringFromCode(int code)
    {
        string discplinConsequencesTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("Consequences");
        int year = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);

        string bLocationType = "XX";
        string actionStaticTable = "";
        string actionCodeColName = "";
        string actionDescriptionColName = "";
        string actionAQScodeColName = "";
        string datesColName = "";

        TelveRen.Discipline.GetActionTableAndFieldNames(bLocationType, year, ref actionStaticTable, ref actionCodeColName, ref actionDescriptionColName,
                                                               ref actionAQScodeColName, ref datesColName, "");

        StringBuilder sb = new StringBuilder();
        sb.Append(" SELECT " + actionCodeColName + " AS dvalue ");
        // When the building's lic_StateRpting is 4, static codes 1001 to 1006 get "**" instead of
        // "*". Example: with that setting, code 1003 with description D returns "**D", while code
        // 0 returns D unprefixed.
        if (Lic_Specs.CurrentBuildingSpecs().lic_StateRpting == 4)
        {
            sb.Append(", (CASE WHEN " + actionCodeColName + " IN (1001,1002,1003,1004,1005,1006) THEN (CONCAT('**', " + actionDescriptionColName + ")) WHEN " + actionCodeColName + " = 0 THEN " + actionDescriptionColName + " ELSE  (CONCAT('*', " + actionDescriptionColName + ")) END) AS dtext ");
        }
        else
        {
            sb.Append(", (CASE WHEN " + actionCodeColName + " = 0 THEN " + actionDescriptionColName + " ELSE  (CONCAT('*', " + actionDescriptionColName + ")) END) AS dtext ");
        }
        sb.Append("FROM " + actionStaticTable + " "
                + "UNION SELECT ConsequenceNumber AS dvalue "
                + ", Consequence AS dtext FROM " + discplinConsequencesTable + " WHERE Consequence <> ''; ");

        DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(sb.ToString());
        string filterCriteria = "dvalue=" + code.ToString();
        DataRow[] drs = dt.Select(filterCriteria);
        if (drs.Length > 0)
        {
            return drs[0]["dtext"].ToString();
        }

        return "";
    }
    /// <summary>
    /// Binds nothing: ddl must already hold its items, and only the item whose value equals the
    /// record's UnsafeChoice is marked selected. Field&lt;Int16&gt; requires UnsafeChoice to arrive
    /// as a non-null 16-bit integer. Every item value must parse with Convert.ToInt16. When no
    /// record matches, the selection is left unchanged.
    /// </summary>
    protected void LoadUnsafeChoiceList(DropDownList ddl, string StuRefNum, int RecordNum)
    {
        string discplinTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("Discipline");

        string sql = "SELECT "
                    + "UnsafeChoice "
                    + "FROM " + discplinTable + " "
                    + "WHERE "
                    + "StuRefNum = '" + MySql.Data.MySqlClient.MySqlHelper.EscapeString(StuRefNum) + "' "
                    + "AND AutoSequenceID = " + RecordNum.ToString() + ";";

        DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(sql);

        if (dt.Rows.Count > 0)
        {
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                int intSelectedValue = dt.Rows[i].Field<Int16>("UnsafeChoice");
                for (int j = 0; j < ddl.Items.Count; j++)
                {
                    if (Convert.ToInt16(ddl.Items[j].Value) == intSelectedValue)
                    {
                        ddl.Items[j].Selected = true;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Builds behavior choices for a combo box and/or dropdown, keeps those whose Vtext contains
    /// filterString, and selects the record's saved ViolationCode. Rows fall into three groups,
    /// ordered by SortOrder and then BehaviorType. Group 0 holds the static behaviors: all of them,
    /// or only the user's frequently used codes when that preference is set. Group 1 holds the
    /// building's own violations. Group 2 holds the remaining static behaviors, added only when the
    /// preference is set.
    /// </summary>
    protected void LoadBehaviorList(RadComboBox rcb, DropDownList ddl, string StuRefNum, int RecordNum, string filterString)
    {
        // A null filter becomes empty, and LIKE '%%' then keeps every row.
        filterString = MySql.Data.MySqlClient.MySqlHelper.EscapeString(filterString ?? "");
        int year = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        string discplinViolationsTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("Violations");
        string discplinTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("Discipline");

        string bLocationType = "XX";
        string behaviorStaticTable = "";
        string behaviorCodeColName = "";
        string behaviorDescriptionColName = "";
        string behaviorAQScodeColName = "";
        string datesColName = "";
        string statecodeColname = "";

        TelveRen.Discipline.GetBehaviorTableAndFieldNames(bLocationType, year, ref behaviorStaticTable, ref behaviorCodeColName,
                                                               ref behaviorDescriptionColName, ref behaviorAQScodeColName, 
                                                               ref datesColName, ref statecodeColname, "");

        // The preference is read for the session year plus one. Its text is placed as-is inside IN
        // (...), so it must be a comma-separated code list such as 101,205.
        string SQL_UserFreqCodes = PrireTia.Common.LoadPreference(Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]) + 1, "Frequently_Used_Discipline_Problems", "");
        // Code 1000 shows its plain description, and every other static code gets a "*" prefix.
        string s1 = "SELECT " + behaviorCodeColName + " as Vvalue, (CASE WHEN " + behaviorCodeColName + " = 1000 THEN " + behaviorDescriptionColName + " ELSE (CONCAT('*', " + behaviorDescriptionColName + ")) END) AS Vtext ";


        if (Lic_Specs.CurrentBuildingSpecs().lic_StateRpting == 4)
        {
            // When lic_StateRpting is 4, the prefix also carries the StateCode column: "* ", the
            // state code, " - ", then the description.
            s1 = "SELECT " + behaviorCodeColName + " as Vvalue, (CASE WHEN " + behaviorCodeColName + " = 1000 THEN " + behaviorDescriptionColName + " ELSE (CONCAT('* ', StateCode, ' - ', " + behaviorDescriptionColName + ")) END) AS Vtext ";
        }

        string basicFilterQuery = "";
        string otherFilterQuery = "";
        // With no preference, group 0 already holds every static behavior, and group 2 is omitted
        // so no behavior appears twice.
        if (SQL_UserFreqCodes.Length > 0)
        {
            basicFilterQuery = "WHERE " + behaviorCodeColName + " IN (" + SQL_UserFreqCodes + ") ";
            string basecodesNotInFilter = "WHERE " + behaviorCodeColName + "  NOT IN (" + SQL_UserFreqCodes + ") ";
            otherFilterQuery = otherFilterQuery + "UNION " + s1 + "," + behaviorDescriptionColName + "" + " as BehaviorType " + "" + ",2 as SortOrder FROM " + behaviorStaticTable + " " + basecodesNotInFilter + "" + "HAVING (Vtext LIKE '%" + filterString + "%') ";
        }

        // The filter uses HAVING so that it can refer to the Vtext alias. BehaviorType repeats the
        // description, or Violation for building rows, and serves as the second sort key inside
        // each SortOrder group.
        DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(s1 + "," + behaviorDescriptionColName + "" + " as BehaviorType " + "" + ",0 as SortOrder FROM " + behaviorStaticTable + " " + basicFilterQuery + "" + "HAVING (Vtext LIKE '%" + filterString + "%') " + "UNION SELECT ViolationNumber as Vvalue , Violation as Vtext ,Violation as BehaviorType , 1 as SortOrder FROM " + discplinViolationsTable + " WHERE Violation <> '' HAVING (Vtext LIKE '%" + filterString + "%') " + otherFilterQuery + "ORDER BY SortOrder, BehaviorType");

        if (rcb != null)
        {
            rcb.DataTextField = "Vtext";
            rcb.DataValueField = "Vvalue";
            rcb.DataSource = dt;
            rcb.DataBind();
        }

        if (ddl != null)
        {
            ddl.DataTextField = "Vtext";
            ddl.DataValueField = "Vvalue";
            ddl.DataSource = dt;
            ddl.DataBind();
        }

        // Get the saved Behavior... and set.

        DataTable dtc = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT ViolationCode FROM " + discplinTable + " WHERE StuRefNum = '" + MySql.Data.MySqlClient.MySqlHelper.EscapeString(StuRefNum) + "' AND AutoSequenceID = " + RecordNum.ToString() + ";");

        // Each item in either control whose value equals the saved code is marked selected. If the
        // filter removed that code, nothing is selected. ViolationCode must be a non-null 16-bit
        // column for Field<Int16>.
        if (dtc.Rows.Count > 0)
        {
            for (int i = 0; i < dtc.Rows.Count; i++)
            {
                int intSelectedValue = dtc.Rows[i].Field<Int16>("ViolationCode");

                if (rcb != null)
                {
                    for (int j = 0; j < rcb.Items.Count; j++)
                    {
                        if (Convert.ToInt16(rcb.Items[j].Value) == intSelectedValue)
                        {
                            rcb.Items[j].Selected = true;
                        }
                    }
                }
                if (ddl != null)
                {
                    for (int j = 0; j < ddl.Items.Count; j++)
                    {
                        if (Convert.ToInt16(ddl.Items[j].Value) == intSelectedValue)
                        {
                            ddl.Items[j].Selected = true;
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Binds the building's violations plus an extra 'Not Specified' entry with value 0, selects
    /// the record's saved ViolationCode, and returns that code. It returns 0 when the record is not
    /// found. A saved code that matches no item is still returned, though nothing is selected.
    /// </summary>
    protected int LoadViolationList(DropDownList ddl, string StuRefNum, int RecordNum)
    {
        int intSelectedValue = 0;
        string discplinViolationsTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("Violations");
        string discplinTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("Discipline");

        DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT 0 AS Vvalue , 'Not Specified' AS Vtext " +
                                   "UNION SELECT ViolationNumber AS Vvalue " +
                                   ", Violation AS Vtext FROM " + discplinViolationsTable + " WHERE Violation <> '';");

        ddl.DataTextField = "Vtext";
        ddl.DataValueField = "Vvalue";
        ddl.DataSource = dt;
        ddl.DataBind();

        // Get the saved violation and set.

        DataTable dtc = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT ViolationCode FROM " + discplinTable + " WHERE " +
                                          "StuRefNum = '" + MySql.Data.MySqlClient.MySqlHelper.EscapeString(StuRefNum) + "' AND " +
                                          "AutoSequenceID = " + RecordNum.ToString() + ";");

        if (dtc.Rows.Count > 0)
        {
            for (int i = 0; i < dtc.Rows.Count; i++)
            {
                intSelectedValue = dtc.Rows[i].Field<Int16>("ViolationCode");

                for (int j = 0; j < ddl.Items.Count; j++)
                {
                    if (Convert.ToInt16(ddl.Items[j].Value) == intSelectedValue)
                    {
                        ddl.Items[j].Selected = true;
                     }
                }

            }
        }

        return intSelectedValue;
    }

    /// <summary>
    /// Binds every location from static_discipline_incident_location and selects the record's saved
    /// IncidentLocation. IncidentLocation must be a non-null 16-bit column.
    /// </summary>
    protected void LoadIncidentLocationList(DropDownList ddl, string StuRefNum, int RecordNum)
    {
        string discplinTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("Discipline");
        string discplinIncidentLocationTable = "static_discipline_incident_location";

        DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT " +
                                   "LocationCode AS dvalue , LocationName AS dtext " +
                                   "FROM " + discplinIncidentLocationTable + ";");

        ddl.DataTextField = "dtext";
        ddl.DataValueField = "dvalue";
        ddl.DataSource = dt;
        ddl.DataBind();

        DataTable dtc = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT IncidentLocation FROM " + discplinTable + " WHERE " +
                                          "StuRefNum = '" + MySql.Data.MySqlClient.MySqlHelper.EscapeString(StuRefNum) + "' AND " +
                                          "AutoSequenceID = " + RecordNum.ToString() + ";");

        if (dtc.Rows.Count > 0)
        {
            for (int i = 0; i < dtc.Rows.Count; i++)
            {
                int intSelectedValue = dtc.Rows[i].Field<Int16>("IncidentLocation");

                for (int j = 0; j < ddl.Items.Count; j++)
                {
                    if (Convert.ToInt16(ddl.Items[j].Value) == intSelectedValue)
                    {
                        ddl.Items[j].Selected = true;
                    }
                }
            }
        }
        else
        {
            // With no matching record, "19" is selected instead. SelectedValue throws
            // ArgumentOutOfRangeException if the bound list has no item with that value.
            ddl.SelectedValue = "19";
        }

    }

    /// <summary>
    /// Binds the instructional formats and selects the record's saved InstructionalFormat.
    /// FIND_IN_SET returns 1 for code 99 and 0 for every other code, so sorting it DESC lists 99
    /// first and the rest ascending. Example: codes 1, 2, 99 appear as 99, 1, 2. Unlike the
    /// location list, nothing is preselected when the record is not found.
    /// </summary>
    protected void LoadInstructionalFormatList(DropDownList ddl, string StuRefNum, int RecordNum)
    {
        string discplinTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("Discipline");
        string discplinInstructionalFormatTable = "static_discipline_instructional_format";

        DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT " +
                                   "FormatCode AS dvalue , FormatName AS dtext " +
                                   "FROM " + discplinInstructionalFormatTable + " ORDER BY FIND_IN_SET(FormatCode, '99') DESC, FormatCode ASC;");

        ddl.DataTextField = "dtext";
        ddl.DataValueField = "dvalue";
        ddl.DataSource = dt;
        ddl.DataBind();

        DataTable dtc = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT InstructionalFormat FROM " + discplinTable + " WHERE " +
                                          "StuRefNum = '" + MySql.Data.MySqlClient.MySqlHelper.EscapeString(StuRefNum) + "' AND " +
                                          "AutoSequenceID = " + RecordNum.ToString() + ";");

        if (dtc.Rows.Count > 0)
        {
            for (int i = 0; i < dtc.Rows.Count; i++)
            {
                int intSelectedValue = dtc.Rows[i].Field<Int16>("InstructionalFormat");

                for (int j = 0; j < ddl.Items.Count; j++)
                {
                    if (Convert.ToInt16(ddl.Items[j].Value) == intSelectedValue)
                    {
                        ddl.Items[j].Selected = true;
                    }
                }
            }
        }

    }
}
