/*
 * Runs a page for viewing a student's discipline records. A student is picked by grade filter,
 * name search or previous/next stepping, and the page loads the student's header and primary
 * contact details. A chosen discipline record is bound into the form view with its code dropdowns
 * and file attachment lists. Student changes share page state: pStuRefNum, Session["studentID"]
 * and the wc_students combo, whose value is a StudentID that is turned into a StuRefNum before
 * reloading. The combo and previous/next handlers refuse to switch while isEditing is set.
 * Dropdown SQL uses table names from year- and building-specific naming helpers and
 * state-dependent code tables.
 */
using System;
using System.IO;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Configuration;
using System.Data;
using System.Net.Mail;

using Telerik.Web.UI;

using MySql.Data.MySqlClient;

using PrireTia;
using GalmeNia;
using TelveRen;
using NorleTro;
using TelmeLio;
using TelmeLioValidation;

using DormeRel.Sdk;
using DormeRel.Sdk.Entities;

public partial class Discipline_Edit_Student_Records_WI : System.Web.UI.Page
{
    #region LoadData
    /// <summary>
    /// Fills the student and primary-contact labels from the first row of one joined query. If no
    /// row comes back, Rows[0] throws. That happens when the StuRefNum is not in this year's
    /// Students table, or when the student's KindergartenGroup has no match, because that join is
    /// an inner join.
    /// </summary>
    protected void LoadStudentData(string StuRefNum)
    {
        // Gets the year-specific Students table name, so only students in the current year's table
        // are found.
        var StudentsTable = SqlTableDefinitions.GetAYearTablename("Students");
        var StuContactRefTable = "StuContactRef";
        var ContactsTable = "Contacts";
        var KindergartenGroupTable = "static_kindergartengroups";
        // Subquery of contact links that are flagged for mailings, have RecordType 1 and are in
        // use. If a student has several such links, the LEFT JOIN returns several rows and only
        // the first is shown.
        var LatestPrimaryContactRef = "SELECT scr2.StuRefNum, scr2.FamilyNumber, scr2.IsIncludeInMailings, scr2.RecordType, scr2.IsUsed, c.* " +
                        $" FROM {StudentsTable} s2 " +
                        $"JOIN {StuContactRefTable} scr2 ON s2.StuRefNum = scr2.StuRefNum " +
                        $"JOIN {ContactsTable} c ON scr2.FamRefNum = c.FamRefNum " +
                        "WHERE scr2.IsIncludeInMailings = 1 AND scr2.RecordType = 1 AND scr2.IsUsed = 1 ";

        // DisplayGrade shows 'Adult' for grade 98, the kindergarten group description for grade 0,
        // and the number otherwise. CurrAge truncates days divided by 365.25, so 3652 days gives
        // 9.998 and shows as 9. BirthDate uses a two-digit year.
        var table = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT s.StuRefNum " +
                                                       ", s.StudentID " +
                                                       ", s.LastName " +
                                                       ", s.FirstName " +
                                                       ", CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS FullNameLF " +
                                                       ", s.Grade " +
                                                       ", CAST((CASE WHEN s.Grade=98 THEN 'Adult' WHEN s.Grade=0 THEN x.KindergartenGroupTypeDescription ELSE s.Grade END) AS CHAR) AS DisplayGrade " +
                                                       ", DATE_FORMAT(s.DateOfBirth, '%m/%d/%y') AS BirthDate " +
                                                       ", TRUNCATE(DATEDIFF(CURDATE(), s.DateOfBirth)/365.25,0) AS CurrAge " +
                                                       ", CONCAT(Ifnull(scr.FirstName,''), ' ', Ifnull(scr.LastName,''))													AS ContactName " +
                                                       ", scr.Address AS ContactAddress1 " +
                                                       ", scr.Address2 AS ContactAddress2 " +
                                                       ", scr.City " +
                                                       ", scr.State " +
                                                       ", scr.Zip " +
                                                       ", CONCAT(scr.City, ', ', scr.State, '  ', scr.Zip)																		AS ContactCSZ " +
                                                       $"FROM {StudentsTable} s " +
                                                       $"JOIN {KindergartenGroupTable} x ON s.KindergartenGroup = x.KindergartenGroupType " +
                                                       "LEFT JOIN (" + LatestPrimaryContactRef + ") scr ON s.StuRefNum = scr.StuRefNum " +
                                                       $"WHERE s.StuRefNum = {StuRefNum};");

        lbl_student_name_data.Text = table.Rows[0]["FullNameLF"].ToString();
        lbl_student_grade_data.Text = table.Rows[0]["DisplayGrade"].ToString();
        lbl_student_id_data.Text = table.Rows[0]["StudentID"].ToString();
        // Shows the birth date followed by the age in parentheses, for example "03/14/12 (9)".
        lbl_student_birth_date_data.Text = table.Rows[0]["BirthDate"].ToString() + " (" + table.Rows[0]["CurrAge"].ToString() + ")";

        // CONCAT with IFNULL gives a single space when there is no contact. ContactCSZ is NULL if
        // any part is NULL, and DBNull.ToString() returns an empty string, so the label is blank.
        lbl_contact_full_name.Text = table.Rows[0]["ContactName"].ToString();
        lbl_contact_address1.Text = table.Rows[0]["ContactAddress1"].ToString();
        lbl_contact_address2.Text = table.Rows[0]["ContactAddress2"].ToString();
        lbl_contact_addressCSZ.Text = table.Rows[0]["ContactCSZ"].ToString();

        // Sends the changed labels to the client during a partial postback.
        update_panel_student_info.Update();
        //reset the student name filter box
        wc_students.SelectedValue = "";
    }

    /// <summary>
    /// Returns the SpecialEdStatus of the special-ed history row with the latest begin date for the
    /// session's school-specs year. Returns false when there are no rows.
    /// </summary>
    protected bool StudentIsIdeaEligible_FromSpecialEdHistory(string StuRefNum)
    {
        var retVal = false;
        string SpecialEdHistoryTable = "SpecialEdHistory";
        // Convert.ToInt16 turns a missing session value into 0.
        var SchoolSpecsYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        var ApiDefaultTimeZone = ConfigurationManager.AppSettings["SystemTimeZoneDefault"];
        // Only SpecialEdStatus is read below. UpdateDate is shifted from the configured system
        // default time zone to the district time zone.
        var dtblHistory = DataAccess.RunSqlQuerywithDataTable("SELECT h.AutoSequenceID " +
                                                              ", h.SpecialEdStatus " +
                                                              ", DATE_FORMAT(h.SpecialEdBeginDate, '%c/%e/%Y') AS SpecialEdBeginDate " +
                                                              ", DATE_FORMAT(h.SpecialEdEndDate, '%c/%e/%Y') AS SpecialEdEndDate " +
                                                              ", h.IepStatus " +
                                                              ", DATE_FORMAT(h.IepBeginDate, '%c/%e/%Y') AS IepBeginDate " +
                                                              ", DATE_FORMAT(h.IepEndDate, '%c/%e/%Y') AS IepEndDate " +
                                                              ", DATE_FORMAT(CONVERT_TZ(h.UpdateDate, '" + ApiDefaultTimeZone + "', '" + pDistrictTimeZoneValue + "'), '%c/%e/%Y %T %p') AS UpdateDate " +
                                                              ", h.ParentallyPlacedPrivate " +
                                                              ", h.PrimaryDisability " +
                                                              $"FROM {SpecialEdHistoryTable} h " +
                                                              $"WHERE h.StuRefNum = {pStuRefNum} AND h.YearAsOfFall={SchoolSpecsYear.ToString()} " +
                                                              "ORDER BY Date(h.SpecialEdBeginDate) DESC;");

        // With ORDER BY ... DESC, rows with a NULL begin date sort last in MySQL, so a dated row
        // wins if one exists.
        if (dtblHistory.Rows.Count > 0)
        {
            // A nonzero numeric status converts to true. A NULL status makes Convert.ToBoolean
            // throw InvalidCastException.
            retVal = Convert.ToBoolean(dtblHistory.Rows[0]["SpecialEdStatus"]);
        }

        return retVal;
    }
    #endregion

    #region Student changes - grade, previous, next
    /// <summary>
    /// Moves to the first student of the newly chosen grade filter and reloads the header and
    /// priors for that student.
    /// </summary>
    protected void ddl_grades_SelectedIndexChanged(object sender, EventArgs e)
    {
        var vStudentsTable = SqlTableDefinitions.GetAYearTablename("Students");
        var newStudent = LoadFirstStudent();
        wc_students.SelectedValue = newStudent;
        Session["studentID"] = newStudent;
        ChangeGradeDropdownColor(ddl_grades.SelectedItem.Text);

        // The StudentID is quoted and escaped. A null from LoadFirstStudent becomes an empty ID,
        // and Rows[0] then throws if no student matches.
        var getStuRefSql = DataAccess.RunSqlQuerywithDataTable("SELECT StuRefNum FROM " + vStudentsTable + " WHERE StudentID = '" + MySqlHelper.EscapeString(newStudent ?? "") + "';");
        var newStuRefNum = getStuRefSql.Rows[0]["StuRefNum"].ToString();
        // Stored so that the previous/next handlers can find the current student's position by
        // StuRefNum.
        pStuRefNum = newStuRefNum;

        refreshFormalBody();
        LoadStudentData(pStuRefNum);
        LoadPriors();
        ChangeGradeDropdownColor(ddl_grades.SelectedItem.Text);

        wc_students.Focus();
    }

    /// <summary>
    /// Maps the grade filter text to a student loader. "All", "All Active" and "All Inactive" set
    /// the two activity flags and use the district or building loader, depending on
    /// Lic_Specs.LoggedIntoDistrict(). "Adults" loads grade 98. Any other value is passed on as a
    /// grade. The limit and search expression reach only the district and building loaders.
    /// </summary>
    protected DataTable LoadStudents(string limit, string expression, string grade)
    {
        DataTable result;
        // IA eligibility is always requested from the district and building loaders.
        var includeIAEligibilty = true;
        if (grade == "All")
        {
            var includeNonActive = true;
            var includeInactive = true;
            if (Lic_Specs.LoggedIntoDistrict())
                result = Student.LoadStudentNamesDistrict(includeIAEligibilty, limit, expression, includeNonActive, includeInactive);
            else
                result = Student.LoadStudentNamesBuilding(includeIAEligibilty, limit, expression, includeNonActive, includeInactive);
            if (result.Rows.Count == 0)
            {
                // If the "All" list is empty, the list falls back to the adult (grade 98) list.
                // The same fallback appears in the next two branches.
                result = Student.LoadStudentNamesByGrade(98.ToString(), false);
            }
        }
        else if (grade == "All Active")
        {
            var includeNonActive = true;
            var includeInactive = false;
            if (Lic_Specs.LoggedIntoDistrict())
                result = Student.LoadStudentNamesDistrict(includeIAEligibilty, limit, expression, includeNonActive, includeInactive);
            else
                result = Student.LoadStudentNamesBuilding(includeIAEligibilty, limit, expression, includeNonActive, includeInactive);
            if (result.Rows.Count == 0)
            {
                result = Student.LoadStudentNamesByGrade(98.ToString(), false);
            }
        }
        else if (grade == "All Inactive")
        {
            var includeNonActive = false;
            var includeInactive = true;
            if (Lic_Specs.LoggedIntoDistrict())
                result = Student.LoadStudentNamesDistrict(includeIAEligibilty, limit, expression, includeNonActive, includeInactive);
            else
                result = Student.LoadStudentNamesBuilding(includeIAEligibilty, limit, expression, includeNonActive, includeInactive);
            if (result.Rows.Count == 0)
            {
                result = Student.LoadStudentNamesByGrade(98.ToString(), false);
            }
        }
        else if (grade == "Adults")
        {
            // Adults are loaded with the second argument false, while the plain-grade branch
            // passes true.
            result = Student.LoadStudentNamesByGrade(98.ToString(), false);
        }
        else
        {
            var includeNonActive = true;
            result = Student.LoadStudentNamesByGrade(grade, includeNonActive);
        }
        return result;
    }
    protected void wc_student_ItemsRequested(object sender, RadComboBoxItemsRequestedEventArgs e)
    {
        // The 150-row cap is passed as literal SQL text, "LIMIT 150".
        short maxRows = 150;
        var uiMaxRows = "LIMIT " + maxRows.ToString();
        // The typed search text is passed through StringCleaner before it reaches the loaders,
        // together with the current grade filter.
        DataTable table = LoadStudents(uiMaxRows, Common_thread_safe.StringCleaner(e.Text), ddl_grades.SelectedValue);

        // Items show FullName and carry StudentID as their value. Other handlers read that value
        // as SelectedValue and turn it into a StuRefNum.
        wc_students.DataTextField = "FullName";
        wc_students.DataValueField = "StudentID";
        wc_students.DataSource = table;
        wc_students.DataBind();
    }
    /// <summary>
    /// Switches to the student chosen in the combo, unless a record is being edited. An empty
    /// selection changes nothing. The combo text is cleared and focused in every case.
    /// </summary>
    protected void wc_students_SelectedIndexChanged(object o, RadComboBoxSelectedIndexChangedEventArgs e)
    {
        //Check for editing mode
        if (isEditing)
        {
            // The alert is registered through ScriptManager so that it also runs after an
            // asynchronous postback.
            string alert = "<script language='javascript'>alert('Please either save or cancel the current changes before switching to a different student.'); </script>";
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "SaveOrCancel", alert, false);
        }
        else
        {
            var vStudentsTable = SqlTableDefinitions.GetAYearTablename("Students");
            string newStudent = wc_students.SelectedValue;
            ChangeGradeDropdownColor(ddl_grades.SelectedItem.Text);
            if (newStudent != "")
            {
                Session["studentID"] = newStudent;
                wc_students.Text = "";
                wc_students.Focus();

                // Rows[0] throws if the StudentID is not in the current year's Students table.
                var getStuRefSql = DataAccess.RunSqlQuerywithDataTable("SELECT StuRefNum FROM " + vStudentsTable + " WHERE StudentID = '" + MySqlHelper.EscapeString(newStudent) + "';");
                var newStuRefNum = getStuRefSql.Rows[0]["StuRefNum"].ToString();
                pStuRefNum = newStuRefNum;

                refreshFormalBody();
                LoadStudentData(pStuRefNum);
                LoadPriors();

                LoadDisciplineList(pStuRefNum);
                // The form goes back to read-only, and the insert button is shown only when
                // EditAllowed() permits it.
                fv_main.ChangeMode(FormViewMode.ReadOnly);
                btn_insert.Visible = EditAllowed();
            }
        }

        wc_students.Text = "";
        wc_students.Focus();
    }
    /// <summary>
    /// Steps to the previous student in the current grade filter's full list and wraps around. In a
    /// list of 5 rows, index 2 moves to index 1 and index 0 moves to index 4. If the current
    /// student is not in the list, the index stays 0 and the last row is chosen. An empty list
    /// makes dataSetSize -1, and Rows[-1] throws.
    /// </summary>
    protected void btn_previous_student_Click(object sender, EventArgs e)
    {
        //Check for editing mode
        if (isEditing)
        {
            string alert = "<script language='javascript'>alert('Please either save or cancel the current changes before switching to a different student.'); </script>";
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "SaveOrCancel", alert, false);
        }
        else
        {
            // Empty limit and search expression load the whole list, so the position can be found.
            DataTable table = LoadStudents(string.Empty, string.Empty, ddl_grades.SelectedValue);
            ChangeGradeDropdownColor(ddl_grades.SelectedItem.Text);
            int dataSetSize = table.Rows.Count - 1;
            int newStuRefNum_index = 0;
            for (int i = 0; i < table.Rows.Count; i++)
            {
                string stuRefNum = table.Rows[i]["StuRefNum"].ToString();
                // StuRefNum values are compared as strings.
                if (pStuRefNum == stuRefNum)
                {
                    newStuRefNum_index = i;
                    break;
                }
            }
            string newStuRefNum;
            string newStudentID;
            if (newStuRefNum_index == 0)
            {
                newStuRefNum = table.Rows[dataSetSize]["StuRefNum"].ToString();
                newStudentID = table.Rows[dataSetSize]["StudentID"].ToString();
            }
            else
            {
                newStuRefNum = table.Rows[newStuRefNum_index - 1]["StuRefNum"].ToString();
                newStudentID = table.Rows[newStuRefNum_index - 1]["StudentID"].ToString();
            }

            wc_students.SelectedValue = newStudentID;
            Session["studentID"] = newStudentID;
            pStuRefNum = newStuRefNum;
            LoadStudentData(pStuRefNum);
            LoadPriors();
            LoadDisciplineList(pStuRefNum);
            fv_main.ChangeMode(FormViewMode.ReadOnly);
            btn_insert.Visible = EditAllowed();

            wc_students.Focus();
        }
    }
    /// <summary>
    /// Steps to the next student in the current grade filter's list and wraps around. In a list of
    /// 5 rows, index 2 moves to 3 and index 4 moves to 0. If the current student is not found, the
    /// index stays 0, so row 1 is chosen, or row 0 when the list has one row.
    /// </summary>
    protected void btn_next_student_Click(object sender, EventArgs e)
    {
        //Check for editing mode
        if (isEditing)
        {
            string alert = "<script language='javascript'>alert('Please either save or cancel the current changes before switching to a different student.'); </script>";
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "SaveOrCancel", alert, false);
        }
        else
        {
            DataTable table = LoadStudents(string.Empty, string.Empty, ddl_grades.SelectedValue);
            ChangeGradeDropdownColor(ddl_grades.SelectedItem.Text);

            int dataSetSize = table.Rows.Count - 1;
            int newStuRefNum_index = 0;
            for (int i = 0; i < table.Rows.Count; i++)
            {
                string stuRefNum = table.Rows[i]["StuRefNum"].ToString();
                if (pStuRefNum == stuRefNum)
                {
                    newStuRefNum_index = i;
                    break;
                }
            }
            string newStuRefNum;
            string newStudentID;
            // dataSetSize is the last index, so reaching it wraps to the first row.
            if (newStuRefNum_index == dataSetSize)
            {
                newStuRefNum = table.Rows[0]["StuRefNum"].ToString();
                newStudentID = table.Rows[0]["StudentID"].ToString();
            }
            else
            {
                newStuRefNum = table.Rows[newStuRefNum_index + 1]["StuRefNum"].ToString();
                newStudentID = table.Rows[newStuRefNum_index + 1]["StudentID"].ToString();
            }

            wc_students.SelectedValue = newStudentID;
            Session["studentID"] = newStudentID;
            pStuRefNum = newStuRefNum;

            refreshFormalBody();
            LoadStudentData(pStuRefNum);
            LoadPriors();

            LoadDisciplineList(pStuRefNum);
            fv_main.ChangeMode(FormViewMode.ReadOnly);
            btn_insert.Visible = EditAllowed();

            wc_students.Focus();
        }
    }
    #endregion

    /// <summary>
    /// Shared by the finished and draft record list boxes. Selecting in one clears the other. The
    /// email button appears only for a finished-list selection outside edit mode. Outside insert
    /// mode, the selected record is then loaded into the form.
    /// </summary>
    protected void lbox_discpRecs_SelectedIndexChanged(object sender, EventArgs e)
    {
        var listbox = (ListBox) sender;
        if (listbox != null)
        {
            if (listbox.ID == "lbox_discpRecs")
            {
                // SelectedIndex -1 clears the other list's selection, so only one record is
                // highlighted.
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

        if (fv_main.CurrentMode != FormViewMode.Insert)
        {
            // Convert.ToInt16 throws OverflowException for record ids above 32767.
            pStuRecNumDisc = Convert.ToInt16(listbox.SelectedValue);
            LoadStudentDiscipline(pStuRefNum, pStuRecNumDisc);
        }

        update_formview_files();

        update_panel_discpRecs_lists.Update();
    }

    #region Formview functions and drop-down load functions
    /// <summary>
    /// Binds one discipline record to fv_main, fills the attachment and pending-file repeaters,
    /// fills the dropdowns inside the bound row and hides the email button for unfinished records.
    /// The form must be bound first, because the dropdowns and inner repeaters are found through
    /// fv_main after DataBind.
    /// </summary>
    protected void LoadStudentDiscipline(string StuRefNum, int RecordNum)
    {
        // The Discipline table name depends on both the year and the building.
        var vDisciplineFullTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("Discipline");
        const string vUploadFullTable = "uploadedfiles";
        const string vUploadpendingTable = "uploadedpendingfiles";
        var ApiDefaultTimeZone = ConfigurationManager.AppSettings["SystemTimeZoneDefault"];

        // A time part of exactly midnight is treated as "no time" and shown blank. Any other time
        // is converted to the district time zone and shown as 24-hour hours and minutes. Dates use
        // month and day without leading zeros.
        DataTable rTable = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT AutoSequenceID " +
                                           ", StuRefNum " +
                                           ", DATE_FORMAT(DateAndTime, '%c/%e/%Y') AS dDate " +
                                           ", CASE WHEN TIME(DateAndTime) = '00:00:00' THEN '' " +
                                           "    ELSE DATE_FORMAT(CONVERT_TZ(DateAndTime, '" + ApiDefaultTimeZone + "', '" + pDistrictTimeZoneValue + "'), '%H:%i') END AS dTime " +
                                           ", ViolationCode " +
                                           ", ConsequenceCode1 " +
                                           ", ConsequenceCode2 " +
                                           ", Locations " +
                                           ", IncidentLocation " +
                                           ", ReportingPerson " +
                                           ", Comment1 " +
                                           ", Comment2 " +
                                           ", DATE_FORMAT(RemovalDate, '%c/%e/%Y') AS RemovalDate " +
                                           ", DATE_FORMAT(Removal2Date, '%c/%e/%Y') AS Removal2Date " +
                                           ", BehaviorIncidentNumber" +
                                           ", LengthInDays" +
                                           ", LengthInDaysRemoval2" +
                                           ", ActualRemovalLength" +
                                           ", ActualRemoval2Length" +
                                           ", DATE_FORMAT(ActionCompletedDate, '%c/%e/%Y') AS ActionCompletedDate" +
                                           ", DATE_FORMAT(ActionCompletedDate2, '%c/%e/%Y') AS ActionCompletedDate2" +
                                           ", WeaponType" +
                                           ", SeriousBodilyInjury" +
                                           ", ModifiedTerm" +
                                           ", ModifiedTerm2" +
                                           ", EarlyReinstatementCondition" +
                                           ", EarlyReinstatementCondition2" +
                                           ", IsFinished" +
                                           ", UpdateDate " +
                                           $"FROM {vDisciplineFullTable} " +
                                           $"WHERE StuRefNum = {StuRefNum} AND AutoSequenceID = {Convert.ToString(RecordNum)};");

        fv_main.DataSource = rTable;
        fv_main.DataBind();

        // Attachments are matched on student, record id (RefTableKey) and the year/building table
        // name, so files of a same-numbered record in another table are excluded. Rows flagged
        // isDeleted are included.
        var FileInfo = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT u.FileUploadID" +
                                             ", u.FileName" +
                                             ", u.isDeleted" +
                                             $" FROM {vUploadFullTable} u" +
                                             $" WHERE u.StuRefNum = {StuRefNum} AND u.RefTableKey = {Convert.ToString(RecordNum)} AND u.TableName = '{vDisciplineFullTable}';");
        // The repeater exists only in templates that contain it, so it may be null in the current
        // form mode.
        var rpt_file_attachment = (Repeater)fv_main.FindControl("rpt_file_attachment");
        if (rpt_file_attachment != null)
        {
            rpt_file_attachment.DataSource = FileInfo;
            rpt_file_attachment.DataBind();
        }
        // The removal list outside the form view gets the same rows.
        rpt_remove_files.DataSource = FileInfo;
        rpt_remove_files.DataBind();

        // Pending uploads are keyed only by the file key shown in lbl_file_key, not by student or
        // record.
        var PendingFileInfo = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT up.FileUploadID" +
                                                    ", up.FileName" +
                                                    $" FROM {vUploadpendingTable} up" +
                                                    $" WHERE up.FileKey = '{lbl_file_key.Text}';");
        var rpt_pending_file_attachment = (Repeater)fv_main.FindControl("rpt_pending_file_attachment");
        if (PendingFileInfo.Rows.Count > 0)
        {
            lbl_peding_files.Visible = true;
            rpt_pending_files.Visible = true;
            if (rpt_pending_file_attachment != null)
            {
                rpt_pending_file_attachment.DataSource = PendingFileInfo;
                rpt_pending_file_attachment.DataBind();
            }
        }
        else
        {
            lbl_peding_files.Visible = false;
            rpt_pending_files.Visible = false;
        }
        rpt_pending_files.DataSource = PendingFileInfo;
        rpt_pending_files.DataBind();

        // An EmptyDataRow means no record was bound, and then the dropdowns are skipped.
        var row = fv_main.Row;
        var pRecordNum = RecordNum;
        if (row.RowType != DataControlRowType.EmptyDataRow)
        {
            var ddl_behavior = (DropDownList)row.FindControl("ddl_problem_behavior");
            var rcb = (RadComboBox)row.FindControl("rcb_problem_behavior");
            // Each list is loaded with an empty filter and preselects the record's stored value.
            LoadBehaviorList(rcb, ddl_behavior, pStuRefNum, pRecordNum, "");

            var ddl_action1 = (DropDownList)row.FindControl("ddl_action1");
            var rcb_action1 = (RadComboBox)row.FindControl("rcb_action1");
            LoadActionList(rcb_action1, ddl_action1, pStuRefNum, pRecordNum, 1, "");

            var ddl_action2 = (DropDownList)row.FindControl("ddl_action2");
            var rcb_action2 = (RadComboBox)row.FindControl("rcb_action2");
            LoadActionList(rcb_action2, ddl_action2, pStuRefNum, pRecordNum, 2, "");

            var ddl_weapons = (DropDownList)row.FindControl("ddl_weapon");
            LoadWeaponTypeList(ddl_weapons, pStuRefNum, pRecordNum);

            var ddl_behaviorincidentnumbers = (DropDownList)row.FindControl("ddl_behavior_incident_number");
            LoadBehaviorIncidents(ddl_behaviorincidentnumbers);

            var ddl_incident_location = (DropDownList)row.FindControl("ddl_incident_location");
            LoadIncidentLocationList(ddl_incident_location, pStuRefNum, pRecordNum);

            var ddl_mod_term_1 = (DropDownList)row.FindControl("ddl_modified_term_1");
            LoadModifiedTermList1(ddl_mod_term_1, pStuRefNum, pRecordNum);

            var ddl_mod_term_2 = (DropDownList)row.FindControl("ddl_modified_term_2");
            LoadModifiedTermList2(ddl_mod_term_2, pStuRefNum, pRecordNum);
        }

        // An unfinished record hides the email button. A finished record keeps whatever visibility
        // the list-box handler set.
        if (rTable.Rows.Count != 0)
        {
            if (!Convert.ToBoolean(rTable.Rows[0]["IsFinished"]))
            {
                btn_email_selected.Visible = false;
            }
        }

        get_BodyParagraph();

        update_panel_incident_detail.Update();
        update_panel_discpRecs_lists.Update();
    }

    /// <summary>
    /// Builds the same union of state behavior codes and local violations that the behavior list
    /// uses, then finds the code with DataTable.Select. Returns the first match's text, or an empty
    /// string when none matches. Nonzero state codes get a '*' prefix.
    /// </summary>
    protected string GetViolationStringFromCode(int code)
    {
        var vViolationsTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("Violations");
        var schoolSpecsYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        // The state comes from the first building's specs.
        string stateAbbreviation = Lic_Specs.GetABuildingSpecsByIndex(0).lic_State;
        string _TABLEBASE = "";
        string _CODEFIELD = "";
        string _DESCFIELD = "";
        string _DESCFIELDGROUP = "";
        string _INCLUDEDESCR = "";
        string _GROUPINFO = "";
        // The ref outputs supply the code table, its code and description columns, and an extra
        // clause that is appended after FROM.
        Discipline.GetBehaviorTableAndFieldNames(stateAbbreviation, (int)schoolSpecsYear, ref _TABLEBASE, ref _CODEFIELD, ref _DESCFIELD, ref _DESCFIELDGROUP, ref _INCLUDEDESCR, ref _GROUPINFO);

        var table = DataAccess.RunSqlQuerywithDataTable(
            $@"SELECT {_CODEFIELD} AS Vvalue
                , (CASE WHEN {_CODEFIELD} = 0 THEN {_DESCFIELD} ELSE  (CONCAT('*', {_DESCFIELD})) END) AS Vtext
                FROM {_TABLEBASE} {_INCLUDEDESCR}
                UNION SELECT ViolationNumber AS Vvalue
                , Violation AS Vtext
                FROM {vViolationsTable}
                WHERE Violation <> ''; ");

        // For code 12 the filter is "Vvalue=12".
        string expression = "Vvalue=" + code.ToString();
        DataRow[] foundRows = table.Select(expression);
        if (foundRows.Length > 0)
        {
            return foundRows[0]["Vtext"].ToString();
        }
        return "";
    }
    /// <summary>
    /// Same lookup as GetViolationStringFromCode, but against the action codes and the local
    /// Consequences table. Returns an empty string when nothing matches.
    /// </summary>
    protected string GetConsequenceStringFromCode(int code)
    {
        var vConsequencesTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("Consequences");
        var schoolSpecsYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        // get school
        string _VConseqTablebased = "";
        string _VConseqCodefield = "";
        string _VConseqDescfield = "";
        string _VConseqDescfieldgroup = "";
        string _VConseqincludedescr = "";
        string stateAbbreviation = Lic_Specs.GetABuildingSpecsByIndex(0).lic_State;
        // The final empty argument is passed as-is.
        Discipline.GetActionTableAndFieldNames(stateAbbreviation, (int)schoolSpecsYear, ref _VConseqTablebased, ref _VConseqCodefield, ref _VConseqDescfield, ref _VConseqDescfieldgroup, ref _VConseqincludedescr, "");

        var table = DataAccess.RunSqlQuerywithDataTable(
            $@" SELECT {_VConseqCodefield} AS dvalue
                , (CASE WHEN {_VConseqCodefield} = 0 THEN {_VConseqDescfield} ELSE  (CONCAT('*', {_VConseqDescfield})) END) AS dtext
                FROM {_VConseqTablebased} {_VConseqincludedescr}
                UNION SELECT ConsequenceNumber AS dvalue
                , Consequence AS dtext
                FROM {vConsequencesTable} WHERE Consequence <> '';");
        string expression = "dvalue=" + code.ToString();
        DataRow[] foundRows = table.Select(expression);
        if (foundRows.Length > 0)
        {
            return foundRows[0]["dtext"].ToString();
        }
        return "";
    }

    /// <summary>
    /// Fills a RadComboBox and/or DropDownList with behavior codes from up to four unioned sources.
    /// SortOrder is 0 for state codes and frequently used state codes, 2 for local violations and 4
    /// for PBIS codes already stored on this record ('^' prefix). The rows are ordered by SortOrder
    /// then BehaviorType. Afterwards, the record's stored ViolationCode is selected, or "0" when
    /// the record has no row.
    /// </summary>
    protected void LoadBehaviorList(RadComboBox rcb, DropDownList ddl, string StuRefNum, int RecordNum, string filterString)
    {
        // The filter is escaped before it goes into each LIKE clause. A null filter becomes an
        // empty string, which matches every row.
        filterString = MySqlHelper.EscapeString(filterString ?? "");
        var vViolationsTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("Violations");
        var vDisciplineFullTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("Discipline");
        var schoolSpecsYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);

        // get school        
        string stateAbbreviation = Lic_Specs.GetABuildingSpecsByIndex(0).lic_State;
        string _TABLEBASE = "";
        string _CODEFIELD = "";
        string _DESCFIELD = "";
        string _DESCFIELDGROUP = "";
        string _INCLUDEDESCR = "";
        string _GROUPINFO = "";
        Discipline.GetBehaviorTableAndFieldNames(stateAbbreviation, (int)schoolSpecsYear, ref _TABLEBASE, ref _CODEFIELD,
            ref _DESCFIELD, ref _DESCFIELDGROUP, ref _INCLUDEDESCR, ref _GROUPINFO);

        //check pbis behavior codes
        var stateAbbreviationPBIS = "PBIS";
        string _TABLEBASE_PBIS = "";
        string _CODEFIELD_PBIS = "";
        string _DESCFIELD_PBIS = "";
        string _DESCFIELDGROUP_PBIS = "";
        string _INCLUDEDESCR_PBIS = "";
        string _GROUPINFO_PBIS = "";
        // The same lookup, with "PBIS" in place of the state abbreviation, gives the PBIS code
        // table and columns.
        Discipline.GetBehaviorTableAndFieldNames(stateAbbreviationPBIS, (int)schoolSpecsYear, ref _TABLEBASE_PBIS, ref _CODEFIELD_PBIS,
            ref _DESCFIELD_PBIS, ref _DESCFIELDGROUP_PBIS, ref _INCLUDEDESCR_PBIS, ref _GROUPINFO_PBIS);

        //frequently used violation codes
        var src = "Frequently_Used_Discipline_Problems";
        var val = "";
        // The preference is read for one more than the session's schoolSpecsYear.
        var nSchYr = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]) + 1;
        // The result is inserted directly into IN (...), so it must be a comma-separated code
        // list. An empty string leaves the frequently used codes out.
        string codesStringForIn = Common.LoadPreference(nSchYr, src, val);

        var unionStringForFrequentBehCodes = "";
        if (codesStringForIn.Length > 0)
        {
            // UNION drops only rows that are identical in all four columns.
            unionStringForFrequentBehCodes = $"UNION SELECT {_CODEFIELD} AS Vvalue , (CASE WHEN {_CODEFIELD} = 0 THEN {_DESCFIELD} ELSE (CONCAT('*', {_DESCFIELD})) END) AS Vtext ,{_DESCFIELD} as BehaviorType ,0 as SortOrder FROM {_TABLEBASE} WHERE BehaviorCode IN (" + codesStringForIn + ") " + _INCLUDEDESCR + $" HAVING Vtext LIKE '%{filterString}%' ";
        }

        // Finds this record's violation codes that exist in the PBIS table, so they stay listed.
        var dv_table = DataAccess.RunSqlQuerywithDataTable(
        $@"SELECT DISTINCT d.ViolationCode 
            FROM {vDisciplineFullTable} d
            JOIN {_TABLEBASE_PBIS} beh ON d.ViolationCode = beh.{_CODEFIELD_PBIS} 
            WHERE d.StuRefNum = {StuRefNum} {_INCLUDEDESCR_PBIS} AND d.AutoSequenceID = {RecordNum};");

        var unionStringForExistingDisPBISBehCodes = "";
        if (dv_table.Rows.Count > 0)
        {
            // Builds the IN list from those codes. Codes 5 and 9 give "IN (5, 9)".
            unionStringForExistingDisPBISBehCodes = $"UNION SELECT {_CODEFIELD_PBIS} AS Vvalue , (CONCAT('^', {_DESCFIELD_PBIS})) AS Vtext ,{_DESCFIELD_PBIS} as BehaviorType ,4 as SortOrder FROM {_TABLEBASE_PBIS} ";
            unionStringForExistingDisPBISBehCodes += $"WHERE {_CODEFIELD_PBIS} IN (";
            for (int i = 0; i < dv_table.Rows.Count; i++)
            {
                string pbisCodeValue = dv_table.Rows[i]["ViolationCode"].ToString();
                if (i == 0)
                {
                    unionStringForExistingDisPBISBehCodes += $"{pbisCodeValue}";
                }
                else
                {
                    unionStringForExistingDisPBISBehCodes += $", {pbisCodeValue}";
                }
            }
            unionStringForExistingDisPBISBehCodes += ") " + _INCLUDEDESCR_PBIS + " ";
            unionStringForExistingDisPBISBehCodes += $"HAVING Vtext LIKE '%{filterString}%' ";
        }

        // The final ORDER BY sorts the whole union.
        var table = DataAccess.RunSqlQuerywithDataTable("SELECT " + _CODEFIELD + " AS Vvalue, "
            + "(CASE WHEN " + _CODEFIELD + " = 0 THEN " + _DESCFIELD + " ELSE (CONCAT('*', " + _DESCFIELD + ")) END) AS Vtext, "
            + "BehaviorDescription as BehaviorType ,0 as SortOrder"
            + " FROM " + _TABLEBASE + " " + _INCLUDEDESCR
            + " HAVING Vtext LIKE '%" + filterString + "%' "
            + unionStringForExistingDisPBISBehCodes
            + $"UNION SELECT ViolationNumber AS Vvalue, Violation AS Vtext ,Violation as BehaviorType ,2 as SortOrder FROM {vViolationsTable} WHERE Violation <> '' "
            + "HAVING Vtext LIKE '%" + filterString + "%'"
            + unionStringForFrequentBehCodes
            + "ORDER BY SortOrder, BehaviorType;");

        // Either control may be null, and each one that is present gets the same rows.
        if (rcb != null)
        {
            rcb.DataTextField = "Vtext";
            rcb.DataValueField = "Vvalue";

            rcb.DataSource = table;
            rcb.DataBind();
        }

        if (ddl != null)
        {
            ddl.DataTextField = "Vtext";
            ddl.DataValueField = "Vvalue";

            ddl.DataSource = table;
            ddl.DataBind();
        }

        // Reads the record's stored ViolationCode to preselect it.
        var dt = DataAccess.RunSqlQuerywithDataTable(
            $"SELECT ViolationCode FROM {vDisciplineFullTable} " +
            $"WHERE StuRefNum = {StuRefNum} AND AutoSequenceID = {RecordNum};");


        if (dt.Rows.Count > 0)
        {
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // Field<Int16> throws if the column is NULL or is not a smallint.
                var violationValue = dt.Rows[i].Field<Int16>("ViolationCode");
                if (rcb != null)
                {
                    for (int j = 0; j < rcb.Items.Count; j++)
                    {
                        // Every item whose numeric value equals the stored code is marked
                        // selected.
                        if (Convert.ToInt16(rcb.Items[j].Value) == violationValue)
                        {
                            rcb.Items[j].Selected = true;
                        }
                    }
                }

                if (ddl != null)
                {
                    for (int j = 0; j < ddl.Items.Count; j++)
                    {
                        if (Convert.ToInt16(ddl.Items[j].Value) == violationValue)
                        {
                            ddl.Items[j].Selected = true;
                        }
                    }
                }
            }
        }
        else
        {
            // With no record row, "0" is selected.
            if (rcb != null)
            {
                rcb.SelectedValue = "0";
            }

            if (ddl != null)
            {
                ddl.SelectedValue = "0";
            }
        }
    }

    /// <summary>
    /// Fills the incident-location dropdown from the static location table. It selects the record's
    /// stored IncidentLocation, or "0" when the record has no row.
    /// </summary>
    protected void LoadIncidentLocationList(DropDownList ddl, string StuRefNum, int RecordNum)
    {
        var vDisciplineFullTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("Discipline");
        var vEDIncidentLocationTable = "static_discipline_incident_location_ralvobex";

        // this goes off of RalvoBex enumeration for incident location table
        DataTable table = DataAccess.RunSqlQuerywithDataTable(
            $"SELECT LocationCode as dvalue" +
            $", LocationDescription as dtext" +
            $" FROM {vEDIncidentLocationTable};");

        ddl.DataTextField = "dtext";
        ddl.DataValueField = "dvalue";
        ddl.DataSource = table;
        ddl.DataBind();

        var dt = DataAccess.RunSqlQuerywithDataTable(
            $"SELECT IncidentLocation FROM {vDisciplineFullTable} " +
            $"WHERE StuRefNum = {StuRefNum} " +
            $"AND AutoSequenceID = {RecordNum};");

        if (dt.Rows.Count > 0)
        {
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // Field<Int16> throws on a NULL IncidentLocation.
                var house = dt.Rows[i].Field<Int16>("IncidentLocation");
                for (int j = 0; j < ddl.Items.Count; j++)
                {
                    if (Convert.ToInt16(ddl.Items[j].Value) == house)
                    {
                        ddl.Items[j].Selected = true;
                    }
                }
            }
        }
        else
        {
            ddl.SelectedValue = "0";
        }
    }
    /// <summary>
    /// Fills the weapon-type dropdown and selects the record's stored WeaponType. With no record
    /// row, the list keeps its default selection.
    /// </summary>
    protected void LoadWeaponTypeList(DropDownList ddl, string StuRefNum, int RecordNum)
    {
        var vDisciplineFullTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("Discipline");
        var vEdWeaponTable = "static_weapontypes_ia";

        // FIND_IN_SET orders types by their position in the fixed letter list. A type not in the
        // list gets 0 and sorts first.
        DataTable table = DataAccess.RunSqlQuerywithDataTable(
            $"SELECT WeaponType AS dvalue, " +
            $"WeaponTypeDescription AS dtext " +
            $"FROM {vEdWeaponTable} " +
            $"ORDER BY FIND_IN_SET(WeaponType,\"N,H,R,F,K,B,L,O\");");

        ddl.DataTextField = "dtext";
        ddl.DataValueField = "dvalue";
        ddl.DataSource = table;
        ddl.DataBind();

        //loaded selected value
        var dt = DataAccess.RunSqlQuerywithDataTable(
            $"SELECT WeaponType FROM {vDisciplineFullTable} " +
            $"WHERE StuRefNum = {StuRefNum} " +
            $"AND AutoSequenceID = {RecordNum};");
        if (dt.Rows.Count > 0)
        {
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // Weapon types are compared as strings, not converted to numbers.
                var weaponTypeCode = dt.Rows[i]["WeaponType"].ToString();
                for (int j = 0; j < ddl.Items.Count; j++)
                {
                    if (ddl.Items[j].Value == weaponTypeCode)
                    {
                        ddl.Items[j].Selected = true;
                    }
                }
            }
        }
    }
    #endregion
}
