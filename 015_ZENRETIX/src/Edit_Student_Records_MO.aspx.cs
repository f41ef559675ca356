/*
 * Code-behind for a page that shows one student's header details and discipline records, lets the
 * user move between students, and fills the lookup lists of the record form. The grade dropdown
 * decides which students LoadStudents returns. The search combo, the grade change and the previous
 * and next buttons each turn a StudentID into a StuRefNum, keep it in pStuRefNum and
 * Session["studentID"], and then reload the header, priors and (for most of them) the discipline
 * list. Picking a record in either list box loads that record into fv_main, and
 * LoadStudentDiscipline_Full binds the form, its attachments and its lookup dropdowns. Switching
 * students is refused while isEditing is true.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Configuration;
using System.Data;

using Telerik.Web.UI;
using MySql.Data.MySqlClient;

using TelmeLio;
using PrireTia;
using PrireTia.Extensions;
using ZENRETIXStaff;
using NorleTro;

public partial class Discipline_Edit_Student_Records_MO : System.Web.UI.Page
{

    #region grade / student dropdowns

    /// <summary>
    /// Fills the student header labels from a single query keyed by StuRefNum. The inner join to
    /// the kindergarten group table means the student's KindergartenGroup must match a row there.
    /// Otherwise no row comes back, and the Rows[0] reads below have nothing to read.
    /// </summary>
    protected void LoadStudentData(string StuRefNum)
    {
        #region sql table name definitions

        // Students live in a table whose name depends on the academic year, so the name is
        // resolved at run time rather than hard-coded.
        string students_table_name = SqlTableDefinitions.GetAYearTablename("Students");
        string StuContactRef = "StuContactRef";
        string Contacts = "Contacts";
        string kindergartengroups = "static_kindergartengroups";

        // Subquery that keeps only contact links flagged for mailings, of RecordType 1 and in use.
        // It is LEFT JOINed below, so a student without such a contact still returns a row, with
        // null contact columns.
        string StuContactRefQuery = "SELECT scr2.StuRefNum, scr2.FamilyNumber, scr2.IsIncludeInMailings, scr2.RecordType, scr2.IsUsed, c.* FROM " + students_table_name + " s2 JOIN " + StuContactRef + " scr2 ON s2.StuRefNum = scr2.StuRefNum JOIN " + Contacts + " c ON scr2.FamRefNum = c.FamRefNum WHERE scr2.IsIncludeInMailings = 1 AND scr2.RecordType = 1 AND scr2.IsUsed = 1 ";

        #endregion

        // column names: 
        // StuRefNum, StudentID, LastName, FirstName, FullNameLF, Grade, DisplayGrade, BirthDate, CurrAge, 
        // ContactName, ContactAddress1, ContactAddress2, City, State, Zip, ContactCSZ 

        string sql_query = "SELECT s.StuRefNum , s.StudentID , s.LastName , s.FirstName , CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS FullNameLF , s.Grade , CAST((CASE WHEN s.Grade=98 THEN 'Adult' WHEN s.Grade=0 THEN x.KindergartenGroupTypeDescription ELSE s.Grade END) AS CHAR) AS DisplayGrade , DATE_FORMAT(s.DateOfBirth, '%m/%d/%y') AS BirthDate , TRUNCATE(DATEDIFF(CURDATE(), s.DateOfBirth)/365.25,0) AS CurrAge , CONCAT(IFNULL(scr.FirstName,''), ' ', IFNULL(scr.LastName,'')) AS ContactName , scr.Address AS ContactAddress1 , scr.Address2 AS ContactAddress2 , scr.City , scr.State , scr.Zip , CONCAT(scr.City, ', ', scr.State, '  ', scr.Zip) AS ContactCSZ FROM " + students_table_name + " s JOIN " + kindergartengroups + " x ON s.KindergartenGroup = x.KindergartenGroupType LEFT JOIN (" + StuContactRefQuery + ") scr ON s.StuRefNum = scr.StuRefNum WHERE s.StuRefNum = '" + MySqlHelper.EscapeString(StuRefNum) + "';";

        // DisplayGrade shows 'Adult' for grade 98, the kindergarten group description for grade 0,
        // and the number for any other grade. CurrAge is whole years: days since birth divided by
        // 365.25 and truncated, so 3650 days gives 9.99, which becomes 9.
        DataTable myData = DataAccess.RunSqlQuerywithDataTable(sql_query);

        // Only the first row is shown. If a student has several qualifying mailing contacts, the
        // join returns one row per contact and the first one wins.
        lbl_student_name_data.Text = myData.Rows[0]["FullNameLF"].ToString();
        lbl_student_grade_data.Text = myData.Rows[0]["DisplayGrade"].ToString();
        lbl_student_id_data.Text = myData.Rows[0]["StudentID"].ToString();
        // BirthDate is formatted as mm/dd/yy, so the label reads like "mm/dd/yy (9)", with the age
        // in parentheses.
        lbl_student_birth_date_data.Text = myData.Rows[0]["BirthDate"].ToString() + " (" + myData.Rows[0]["CurrAge"].ToString() + ")";
        // ContactName wraps each part in IFNULL, so a missing contact gives a single space.
        // ContactCSZ uses a bare CONCAT, which is NULL when any part is NULL, and a DBNull turns
        // into an empty string here.
        lbl_contact_full_name.Text = myData.Rows[0]["ContactName"].ToString();
        lbl_contact_address1.Text = myData.Rows[0]["ContactAddress1"].ToString();
        lbl_contact_address2.Text = myData.Rows[0]["ContactAddress2"].ToString();
        lbl_contact_addressCSZ.Text = myData.Rows[0]["ContactCSZ"].ToString();
        // The labels sit in an update panel, so it is refreshed explicitly for the partial
        // postback to carry the new text.
        update_panel_student_info.Update();

        // Clears the combo selection. This also undoes the SelectedValue set by the grade-change
        // handler just before this call.
        wc_students.SelectedValue = "";
    }

    /// <summary>
    /// When the grade filter changes, jumps to the first student of the new grade. It stores that
    /// student's ID, resolves the StuRefNum and reloads the header and priors.
    /// </summary>
    protected void ddl_grades_SelectedIndexChanged(object sender, EventArgs e)
    {
        string students_table_name = SqlTableDefinitions.GetAYearTablename("Students");

        // The returned value is used as a StudentID in the combo, in the session and in the lookup
        // below.
        string FirstStudentID = LoadFirstStudent();

        wc_students.SelectedValue = FirstStudentID;
        Session["studentID"] = FirstStudentID;
        ChangeGradeDropdownColor(ddl_grades.SelectedItem.Text);

        // EscapeString escapes quote characters so the ID can sit inside the single-quoted SQL
        // literal.
        string StuRefNumQuery = "SELECT StuRefNum FROM " + students_table_name + " WHERE StudentID = '" + MySqlHelper.EscapeString(FirstStudentID) + "';";

        DataTable myData = DataAccess.RunSqlQuerywithDataTable(StuRefNumQuery);
        // Requires the StudentID to exist in the current year's students table, since row 0 is
        // read unconditionally.
        pStuRefNum = myData.Rows[0]["StuRefNum"].ToString();

        refreshFormalBody();

        LoadStudentData(pStuRefNum);
        LoadPriors();

        wc_students.Focus();
    }

    /// <summary>
    /// Returns the student list for a grade selection. "All", "All Active" and "All Inactive" set
    /// the current and not-current flags and use the district or building loader depending on the
    /// login. "Adults" and any other value go through the by-grade loader. limit and expression
    /// reach only the district and building loaders.
    /// </summary>
    protected DataTable LoadStudents(string limit = "", string expression = "", string grade = "0")
    {
        DataTable dt;

        #region student filter logic

        //filter out setting from the dropdown list selection
        bool addBlankFirst = true;
        // These are left unassigned on purpose: each case that reads them assigns them first,
        // which satisfies C#'s definite-assignment rule. isNotCurrent is never needed in the
        // default case.
        bool isCurrent;
        bool isNotCurrent;

        switch (grade)
        {
            case "All":
                isCurrent = true;
                isNotCurrent = true;
                // District logins get the district-wide list; any other login gets the building
                // list.
                if (Lic_Specs.LoggedIntoDistrict())
                {
                    dt = Student.LoadStudentNamesDistrict(addBlankFirst, limit, expression, isCurrent, isNotCurrent);
                }
                else
                {
                    dt = Student.LoadStudentNamesBuilding(addBlankFirst, limit, expression, isCurrent, isNotCurrent);
                }
                // When the requested list is empty, falls back to the grade "98" list with
                // isCurrent false, which is the same list the "Adults" choice loads.
                if (dt.Rows.Count == 0)
                {
                    dt = Student.LoadStudentNamesByGrade("98", false);
                }
                break;
            case "All Active":
                isCurrent = true;
                isNotCurrent = false;
                if (Lic_Specs.LoggedIntoDistrict())
                {
                    dt = Student.LoadStudentNamesDistrict(addBlankFirst, limit, expression, isCurrent, isNotCurrent);
                }
                else
                {
                    dt = Student.LoadStudentNamesBuilding(addBlankFirst, limit, expression, isCurrent, isNotCurrent);
                }
                if (dt.Rows.Count == 0)
                {
                    dt = Student.LoadStudentNamesByGrade("98", false);
                }
                break;
            case "All Inactive":
                isCurrent = false;
                isNotCurrent = true;
                if (Lic_Specs.LoggedIntoDistrict())
                {
                    dt = Student.LoadStudentNamesDistrict(addBlankFirst, limit, expression, isCurrent, isNotCurrent);
                }
                else
                {
                    dt = Student.LoadStudentNamesBuilding(addBlankFirst, limit, expression, isCurrent, isNotCurrent);
                }
                if (dt.Rows.Count == 0)
                {
                    dt = Student.LoadStudentNamesByGrade("98", false);
                }
                break;
            // Any other value is passed through as a grade number, limited to current students.
            // "Adults" instead maps to grade "98" without the current-only restriction.
            default:
                isCurrent = true;
                if (grade == "Adults")
                {
                    dt = Student.LoadStudentNamesByGrade("98", false);
                }
                else
                {
                    dt = Student.LoadStudentNamesByGrade(grade, isCurrent);
                }
                break;
        }
        #endregion

        return dt;
    }

    /// <summary>
    /// Load-on-demand handler for the student search combo. It runs the typed text through
    /// StringCleaner, caps the results with the clause "LIMIT 150" and binds the result to the
    /// combo. The cap and the filter only take effect for the "All" style selections, because
    /// LoadStudents passes them only to the district and building loaders.
    /// </summary>
    protected void wc_student_ItemsRequested(object sender, RadComboBoxItemsRequestedEventArgs e)
    {
        string limit = "LIMIT " + 150.ToString();
        string expression = GalmeNia.Common_thread_safe.StringCleaner(e.Text);

        DataTable dt = LoadStudents(limit, expression, ddl_grades.SelectedValue);

        // Use data table defined columns in combo boxes...  
        wc_students.DataTextField = "FullName";
        // The item value is the StudentID. The selection handlers translate it into the StuRefNum
        // that every other query on this page uses.
        wc_students.DataValueField = "StudentID";
        wc_students.DataSource = dt;
        wc_students.DataBind();
    }
    /// <summary>
    /// Switches the page to the student picked in the combo. While a record is being edited it only
    /// shows an alert and keeps the current student. The text-clear and focus at the end run in
    /// both cases.
    /// </summary>
    protected void wc_students_SelectedIndexChanged(object o, RadComboBoxSelectedIndexChangedEventArgs e)
    {
        if (isEditing)
        {
            // The final false means the script string supplies its own script tags. The key
            // "SaveOrCancel" with the Page type means repeated registrations in one response emit
            // the block once.
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "SaveOrCancel", "<script language='javascript'>alert('Please either save or cancel the current changes before switching to a different student.'); </script>", false);
        }
        else
        {
            string students_table_name = SqlTableDefinitions.GetAYearTablename("Students");
            short SchoolYear = Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]);

            var FirstStudentID = wc_students.SelectedValue;

            ChangeGradeDropdownColor(ddl_grades.SelectedItem.Text);

            // An empty value, such as the blank first item LoadStudents adds, leaves the current
            // student and form untouched.
            if (FirstStudentID != "")
            {
                Session["studentID"] = FirstStudentID;
                wc_students.Text = "";
                wc_students.Focus();

                string StuRefNumQuery = "SELECT StuRefNum FROM " + students_table_name + " WHERE StudentID = '" + MySqlHelper.EscapeString(FirstStudentID) + "';";

                DataTable myData = DataAccess.RunSqlQuerywithDataTable(StuRefNumQuery);
                pStuRefNum = myData.Rows[0]["StuRefNum"].ToString();

                refreshFormalBody();

                LoadStudentData(pStuRefNum);
                LoadPriors();

                // Unlike the grade-change path, this path also reloads the discipline record lists
                // for the new student.
                LoadDisciplineList(pStuRefNum);

                // Puts the form back into read-only mode for the new student. Insert visibility
                // then follows EditAllowed.
                fv_main.ChangeMode(FormViewMode.ReadOnly);
                btn_insert.Visible = EditAllowed();
            }
        }
        wc_students.Text = "";
        wc_students.Focus();
    }

    /// <summary>
    /// Moves to the previous student in the full list for the current grade, with no limit or
    /// filter, and wraps around. With 5 rows, index 3 moves to 2 and index 0 moves to 4. A
    /// StuRefNum not found in the list leaves doesMatch at 0, so it also moves to the last row,
    /// index 4.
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
            short SchoolYear = Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]);

            // Named argument: limit and expression keep their empty defaults, so the whole grade
            // list comes back for positional navigation.
            DataTable myData = LoadStudents(grade: ddl_grades.SelectedValue);

            ChangeGradeDropdownColor(ddl_grades.SelectedItem.Text);

            int myDataRowCount = myData.Rows.Count;

            int current_student = myDataRowCount - 1;

            int doesMatch = 0;

            // Linear search for the current student's position. The break keeps the first match.
            for (int i = 0; i < myData.Rows.Count; i++)
            {
                string rowRefNum = myData.Rows[i]["StuRefNum"].ToString();

                if (pStuRefNum == rowRefNum)
                {
                    doesMatch = i;

                    break;
                }
            }

            string newRefNum = "";
            string newStuID = "";

            // The list must hold at least one row, because the wrap reads Rows[Count - 1].
            if (doesMatch == 0)
            {
                newRefNum = myData.Rows[myDataRowCount - 1]["StuRefNum"].ToString();
                newStuID = myData.Rows[myDataRowCount - 1]["StudentID"].ToString();
            }
            else
            {
                newRefNum = myData.Rows[doesMatch - 1]["StuRefNum"].ToString();
                newStuID = myData.Rows[doesMatch - 1]["StudentID"].ToString();
            }
            wc_students.SelectedValue = newStuID;
            // Session, the combo and pStuRefNum are all updated before the reloads, because those
            // calls read pStuRefNum.
            Session["studentID"] = newStuID;

            pStuRefNum = newRefNum;

            refreshFormalBody();

            LoadStudentData(pStuRefNum);
            LoadPriors();
            LoadDisciplineList(pStuRefNum);

            fv_main.ChangeMode(FormViewMode.ReadOnly);
            btn_insert.Visible = EditAllowed();
        }

        wc_students.Focus();
    }
    /// <summary>
    /// Moves to the next student in the full grade list and wraps from the last row to row 0. With
    /// 5 rows, index 2 moves to 3 and index 4 moves to 0. A StuRefNum not found leaves doesMatch at
    /// 0, which moves to row 1, or to row 0 when the list has a single row.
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
            short SchoolYear = Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]);

            DataTable myData = LoadStudents(grade: ddl_grades.SelectedValue);

            ChangeGradeDropdownColor(ddl_grades.SelectedItem.Text);

            int myDataRowCount = myData.Rows.Count;

            // Index of the last row; it is the point at which navigation wraps to the start.
            int current_student = myDataRowCount - 1;

            int doesMatch = 0; 

            for (int i = 0; i < myData.Rows.Count; i++)
            {
                string rowRefNum = myData.Rows[i]["StuRefNum"].ToString();

                if (pStuRefNum == rowRefNum)
                {
                    doesMatch = i;

                    break;
                }
            }

            string newRefNum = "";
            string newStuID = "";

            // Equality with the last index triggers the wrap. Every other position, including the
            // not-found default of 0, takes the plus-one branch.
            if (doesMatch == current_student)
            {
                newRefNum = myData.Rows[0]["StuRefNum"].ToString();
                newStuID = myData.Rows[0]["StudentID"].ToString();            }
            else
            {
                newRefNum = myData.Rows[doesMatch + 1]["StuRefNum"].ToString();
                newStuID = myData.Rows[doesMatch + 1]["StudentID"].ToString();
            }
            wc_students.SelectedValue = newStuID;
            Session["studentID"] = newStuID;

            pStuRefNum = newRefNum;

            refreshFormalBody();

            LoadStudentData(pStuRefNum);
            LoadPriors();
            LoadDisciplineList(pStuRefNum);

            fv_main.ChangeMode(FormViewMode.ReadOnly);
            btn_insert.Visible = EditAllowed();
        }

        wc_students.Focus();
    }

    #endregion

    /// <summary>
    /// Shared selection handler for the finished list and the draft list. Picking in one list
    /// clears the other. The email button appears only for the finished list outside edit mode.
    /// Then, unless a new record is being inserted, the picked record is loaded.
    /// </summary>
    protected void lbox_discpRecs_SelectedIndexChanged(object sender, EventArgs e)
    {
        ListBox lb_sender = (sender as ListBox);
        if (lb_sender != null)
        {
            if (lb_sender.ID == "lbox_discpRecs")
            {
                // SelectedIndex -1 deselects everything, so only one list ever shows a highlighted
                // record.
                lbox_draft_discpRecs.SelectedIndex = -1;
                if(this.fv_main.CurrentMode != FormViewMode.Edit)
                {
                    btn_email_selected.Visible = true;
                }
            } else
            {
                lbox_discpRecs.SelectedIndex = -1;
                btn_email_selected.Visible = false;
            }
        }

        if (fv_main.CurrentMode != FormViewMode.Insert)
        {
            // The list value is the record's sequence number, converted to a 16-bit integer.
            // Values above 32767 make Convert.ToInt16 throw an OverflowException.
            pStuRecNumDisc = Convert.ToInt16(lb_sender.SelectedValue);
            LoadStudentDiscipline(pStuRefNum, pStuRecNumDisc);
        }

        // Attachment display and the list panel are refreshed for every selection, including in
        // insert mode.
        update_formview_files();
        update_panel_discpRecs_lists.Update();
    }

    /// <summary>
    /// Binds one discipline record, its attachments, its pending uploads and all of its lookup
    /// dropdowns into fv_main. It then refreshes the incident and list panels.
    /// </summary>
    protected void LoadStudentDiscipline_Full(string StuRefNum, int RecordNum)
    {
        #region sql table name definitions

        string discipline_table_name = SqlTableDefinitions.GetYearAndBuildingNumTablename("Discipline");
        string uploadedfiles_table_name = "uploadedfiles";
        string uploadedpendingfiles_table_name = "uploadedpendingfiles";
        // The AppSettings key must be present, since ToString is called on its value without a
        // null check.
        string systemTimeZonedefault = ConfigurationManager.AppSettings["SystemTimeZoneDefault"].ToString();

        #endregion

        string querystring1 = "SELECT d.AutoSequenceID , d.StuRefNum , DATE_FORMAT(d.DateAndTime, '%c/%e/%Y') AS dDate , (CASE WHEN TIME(d.DateAndTime) = '00:00:00' THEN '' ELSE DATE_FORMAT(CONVERT_TZ(d.DateAndTime, '" + systemTimeZonedefault + "', '" + pDistrictTimeZoneValue + "'), '%H:%i') END) AS dTime , d.ViolationCode , d.ConsequenceCode1 , d.ConsequenceCode2 , d.Locations , d.IncidentLocation , d.ReportingPerson , d.Comment1 , d.Comment2 , DATE_FORMAT(d.RemovalDate, '%c/%e/%Y') AS RemovalDate , DATE_FORMAT(d.Removal2Date, '%c/%e/%Y') AS Removal2Date , d.BehaviorIncidentNumber, d.LengthInDays, d.LengthInDaysRemoval2, d.WeaponType, d.UnSafeChoice, d.Severity, d.Motivation, d.SeclusionRestraint, d.ExpulsionZeroTolerance, d.ExpulsionZeroTolerance2, DATE_FORMAT(d.ActionCompletedDate, '%c/%e/%Y') AS ActionCompletedDate , DATE_FORMAT(d.ActionCompletedDate2, '%c/%e/%Y') AS ActionCompletedDate2 , d.IsFinished, d.UpdateDate , u.FileUploadID , u.FileName FROM " + discipline_table_name + " d LEFT JOIN " + uploadedfiles_table_name + " u ON d.StuRefNum = u.StuRefNum AND u.RefTableKey = d.AutoSequenceID AND u.TableName = '" + discipline_table_name + "' WHERE d.StuRefNum = '" + MySqlHelper.EscapeString(StuRefNum) + "' AND d.AutoSequenceID = " + Convert.ToString(RecordNum) + ";";

        // dDate drops leading zeros (month/day/four-digit year). A stored time of exactly midnight
        // is read as "no time" and shown blank. Any other time is converted from the configured
        // system zone to pDistrictTimeZoneValue and shown as 24-hour HH:mm, so 1:05 pm appears as
        // "13:05".
        DataTable myData = DataAccess.RunSqlQuerywithDataTable(querystring1);

        // The attachment LEFT JOIN gives one row per file. The FormView displays the first row of
        // that result.
        fv_main.DataSource = myData;
        fv_main.DataBind();

        #region binding attachments

        // Attachments are matched on student, record key and the year and building table name, so
        // files of another year's table never show. isDeleted is selected so the templates can act
        // on it.
        string querystring_files = "SELECT u.FileUploadID , u.FileName , u.isDeleted FROM " + uploadedfiles_table_name + " u WHERE u.StuRefNum = '" + MySqlHelper.EscapeString(StuRefNum) + "' AND u.RefTableKey = " + Convert.ToString(RecordNum) + " AND u.TableName = '" + discipline_table_name + "';";

        DataTable dt1 = DataAccess.RunSqlQuerywithDataTable(querystring_files);

        // FindControl returns null when the current FormView template lacks this repeater, hence
        // the check.
        Repeater myRepeater = (Repeater)fv_main.FindControl("rpt_file_attachment");
        if (myRepeater != null)
        {
            myRepeater.DataSource = dt1;
            myRepeater.DataBind();
        }

        // The removal repeater sits outside the FormView and always gets the same file list.
        rpt_remove_files.DataSource = dt1;
        rpt_remove_files.DataBind();

        #endregion

        #region binding any pending file attachments

        // query files from uploadedpendingfiles where GUID identifier = lbl_file_key.text
        string querystring_pending_files = "SELECT up.FileUploadID , up.FileName FROM " + uploadedpendingfiles_table_name + " up WHERE up.FileKey = '" + MySqlHelper.EscapeString(lbl_file_key.Text.ToString()) + "';";

        // Pending uploads are tied to the key held in lbl_file_key rather than to the record, so
        // files uploaded before saving still appear.
        DataTable dt2 = DataAccess.RunSqlQuerywithDataTable(querystring_pending_files);

        Repeater myRepeater2 = (Repeater)fv_main.FindControl("rpt_pending_file_attachment");

        // The label and the outer repeater are shown only when pending files exist. The repeater
        // is still bound below, so an empty result clears any earlier items.
        if (dt2.Rows.Count > 0)
        {
            lbl_peding_files.Visible = true;
            rpt_pending_files.Visible = true;

            if (myRepeater2 != null)
            {
                myRepeater2.DataSource = dt2;
                myRepeater2.DataBind();
            }
        } else
        {         
            lbl_peding_files.Visible = false;
            rpt_pending_files.Visible = false;
        }
        rpt_pending_files.DataSource = dt2;
        rpt_pending_files.DataBind();

        #endregion

        #region load violation and consequence lists

        // An EmptyDataRow means the record query returned nothing. In that case none of the
        // template controls exist and every dropdown load is skipped.
        FormViewRow testrow = fv_main.Row;
        int testrecordnum = RecordNum;

        if (testrow.RowType != DataControlRowType.EmptyDataRow)
        {
            // Both a DropDownList and a RadComboBox are looked up, and LoadBehaviorList skips
            // whichever one the active template lacks.
            DropDownList ddl_problem_behavior = (DropDownList)testrow.FindControl("ddl_problem_behavior");
            RadComboBox rcb_problem_behavior = (RadComboBox)testrow.FindControl("rcb_problem_behavior");
            LoadBehaviorList(rcb_problem_behavior, ddl_problem_behavior, pStuRefNum, testrecordnum);

            // Same dual lookup for the two consequence slots; the final argument picks slot 1 or
            // slot 2.
            DropDownList ddl_action1 = (DropDownList)testrow.FindControl("ddl_action1");
            RadComboBox rcb_action1 = (RadComboBox)testrow.FindControl("rcb_action1");
            LoadActionsList(rcb_action1, ddl_action1, pStuRefNum, testrecordnum, 1);

            DropDownList ddl_action2 = (DropDownList)testrow.FindControl("ddl_action2");
            RadComboBox rcb_action2 = (RadComboBox)testrow.FindControl("rcb_action2");
            LoadActionsList(rcb_action2, ddl_action2, pStuRefNum, testrecordnum, 2);
            
            // The single-control loaders below use their DropDownList without a null check, so the
            // active template must contain each of them.
            DropDownList ddl_weapon = (DropDownList)testrow.FindControl("ddl_weapon");           
            LoadWeaponTypeList(ddl_weapon, pStuRefNum, testrecordnum);

            DropDownList ddl_motivation = (DropDownList)testrow.FindControl("ddl_motivation");
            LoadMotivationList(ddl_motivation, pStuRefNum, testrecordnum);

            DropDownList ddl_bin = (DropDownList)testrow.FindControl("ddl_behavior_incident_number");
            LoadBehaviorIncidents(ddl_bin);

            DropDownList ddl_il = (DropDownList)testrow.FindControl("ddl_incident_location");
            LoadIncidentLocationList(ddl_il, pStuRefNum, testrecordnum);

            DropDownList ddl_expulsion_zero_tolerance = (DropDownList)testrow.FindControl("ddl_expulsion_zero_tolerance");
            LoadExpulsionZeroToleranceList(ddl_expulsion_zero_tolerance, pStuRefNum, testrecordnum);

            DropDownList ddl_expulsion_zero_tolerance2 = (DropDownList)testrow.FindControl("ddl_expulsion_zero_tolerance2");
            // The "2" suffix makes the loader read and select the ExpulsionZeroTolerance2 column
            // instead of the first one.
            LoadExpulsionZeroToleranceList(ddl_expulsion_zero_tolerance2, pStuRefNum, testrecordnum, "2");

            DropDownList ddl_severity = (DropDownList)testrow.FindControl("ddl_severity");
            LoadSeverityList(ddl_severity, pStuRefNum, testrecordnum);

            DropDownList ddl_seclusion_restraint = (DropDownList)testrow.FindControl("ddl_seclusion_restraint");
            LoadSeclusionRestraintList(ddl_seclusion_restraint, pStuRefNum, testrecordnum);
            
            DropDownList ddl_unsafe_choice = (DropDownList)testrow.FindControl("ddl_unsafe_choice");
            LoadUnsafeChoiceList(ddl_unsafe_choice, pStuRefNum, testrecordnum);
        }

        #endregion

        #region render the 'email selected' button

        // Hides the email button for records not marked finished. The button is only ever made
        // visible in the list selection handler.
        if (myData.Rows.Count != 0 && !Convert.ToBoolean(myData.Rows[0]["IsFinished"]))
        {
            btn_email_selected.Visible = false;
        }

        #endregion

        get_BodyParagraph();

        // Both panels are refreshed explicitly so the partial postback carries the newly bound
        // form and lists.
        update_panel_incident_detail.Update();
        update_panel_discpRecs_lists.Update();
    }

    /// <summary>
    /// Returns the display text for a violation code, or "" when no list entry matches. The list
    /// unions the state behaviours in force for the session's school year with the building's
    /// non-empty violations. The first row DataTable.Select finds wins.
    /// </summary>
    protected string GetViolationStringFromCode(int code)
    {
        #region sql table name definitions
        // sql

        string discp_pb_table = "static_discipline_problem_behavior";
        string dist_violation_table = SqlTableDefinitions.GetYearAndBuildingNumTablename("Violations");

        #endregion

        Int16 SchoolYear = Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]);

        // Null start or end years mean open-ended. A behaviour with StartYearAsOfFall NULL and
        // EndYearAsOfFall equal to the session year is still included. Code 0 keeps its plain
        // text; other state codes get a leading '*'.
        var queryString = "SELECT BehaviorCode AS Vvalue , (CASE WHEN BehaviorCode = 0 THEN BehaviorType ELSE  (CONCAT('*', BehaviorType)) END) AS Vtext FROM " + discp_pb_table + "  WHERE (StartYearAsOfFall IS NULL OR StartYearAsOfFall <= " + SchoolYear.ToString() + ")  AND (EndYearAsOfFall IS NULL OR EndYearAsOfFall >= " + SchoolYear.ToString() + ") UNION SELECT ViolationNumber AS Vvalue , Violation AS Vtext FROM " + dist_violation_table + " WHERE Violation <> ''; ";

        DataTable myData = DataAccess.RunSqlQuerywithDataTable(queryString);

        string expression;
        expression = "Vvalue=" + code.ToString();
        // DataTable.Select filters in memory with a numeric comparison on Vvalue. UNION removes
        // only identical rows, so a code present in both sources with different text yields two
        // rows.
        DataRow[] rows = myData.Select(expression);
        if (rows.Length > 0)
        {
            return rows[0]["Vtext"].ToString();
        } 
        else
        {
            return "";
        }

    }
    /// <summary>
    /// Returns the display text for a consequence code, or "" when it is missing. State actions are
    /// not filtered by school year here. They are unioned with the building's non-empty
    /// consequences.
    /// </summary>
    protected string GetConsequenceStringFromCode(int code)
    {
        // sql
        string dist_consequence_table = SqlTableDefinitions.GetYearAndBuildingNumTablename("Consequences");
        string discp_at_table = "static_discipline_action_taken";

        string queryString = " SELECT ActionCode AS dvalue ";

        // Under state reporting mode 4, codes 1001 through 1006 get a '**' prefix and other
        // nonzero codes a single '*'. Code 0 is always shown as is.
        if (Lic_Specs.CurrentBuildingSpecs().lic_StateRpting == 4)
        {
            queryString += ", (CASE WHEN ActionCode IN (1001,1002,1003,1004,1005,1006) THEN (CONCAT('**', ActionType)) WHEN ActionCode = 0 THEN ActionType ELSE  (CONCAT('*', ActionType)) END) AS dtext ";
        }
        else
        {
            queryString += ", (CASE WHEN ActionCode = 0 THEN ActionType ELSE  (CONCAT('*', ActionType)) END) AS dtext ";
        }

        queryString += "FROM " + discp_at_table + " UNION SELECT ConsequenceNumber AS dvalue , Consequence AS dtext FROM " + dist_consequence_table + " WHERE Consequence <> ''; ";

        DataTable myData = DataAccess.RunSqlQuerywithDataTable(queryString);

        string expression;
        expression = "dvalue=" + code.ToString();
        DataRow[] rows = myData.Select(expression);
        if (rows.Length > 0)
        {
            return rows[0]["dtext"].ToString();
        }
        else
        {
            return "";
        }

    }

    /// <summary>
    /// Selects the stored UnsafeChoice value among the dropdown's existing items; this method does
    /// no data binding. Field&lt;Int16&gt; requires a non-null 16-bit column, and every item value
    /// must parse as a 16-bit integer.
    /// </summary>
    protected void LoadUnsafeChoiceList(DropDownList ddl, string StuRefNum, int RecordNum)
    {
        #region sql 
        string discipline_table_name = SqlTableDefinitions.GetYearAndBuildingNumTablename("Discipline");
        string sql_query = "SELECT UnsafeChoice FROM " + discipline_table_name + " WHERE StuRefNum = '" + MySqlHelper.EscapeString(StuRefNum) + "' AND AutoSequenceID = " + RecordNum.ToString() + ";";
        #endregion

        DataTable myData = DataAccess.RunSqlQuerywithDataTable(sql_query);

        if (myData.Rows.Count > 0)
        {
            for (int i = 0; i < myData.Rows.Count; i++)
            {
                int MyVal = myData.Rows[i].Field<Int16>("UnsafeChoice");

                for (int i2 = 0; i2 < ddl.Items.Count; i2++)
                {
                    if (Convert.ToInt16(ddl.Items[i2].Value) == MyVal)
                    {
                        ddl.Items[i2].Selected = true;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Fills the problem-behaviour combo and/or dropdown, then selects the record's stored
    /// ViolationCode. Rows are ordered by SortOrder and then by BehaviorType. SortOrder 0 holds
    /// state behaviours (only the preferred ones when a preference is set), 1 the building's
    /// violations, and 2 the remaining state behaviours.
    /// </summary>
    protected void LoadBehaviorList(RadComboBox rcb, DropDownList ddl, string StuRefNum, int RecordNum, string filterString = "")
    {
        // A null filter becomes empty, which makes every LIKE '%%' match. Quotes in the filter are
        // escaped for the SQL literal.
        filterString = MySqlHelper.EscapeString(filterString ?? "");

        #region sql table name definitions

        string dist_violation_table = SqlTableDefinitions.GetYearAndBuildingNumTablename("Violations");
        string discipline_table_name = SqlTableDefinitions.GetYearAndBuildingNumTablename("Discipline");
        string discp_pb_table = "static_discipline_problem_behavior";

        #endregion

        short SchoolYear = Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]);

        #region column definitions Vvalue and Vtext

        // The preference is read for the session year plus one. Its text goes straight inside IN
        // (...), so it must be a comma-separated list of numeric codes.
        string ProblemBehaviorListHide = PrireTia.Common.LoadPreference(Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]) + 1, "Frequently_Used_Discipline_Problems", "");

        // Code 1000 keeps its plain text; any other state behaviour is prefixed '*', or '*
        // StateCode - ' under state reporting mode 4.
        string selectStatement1 = "SELECT BehaviorCode AS Vvalue, (CASE WHEN BehaviorCode = 1000 THEN BehaviorType ELSE (CONCAT('*', BehaviorType)) END) AS Vtext ";

        if (Lic_Specs.CurrentBuildingSpecs().lic_StateRpting == 4)
        {
            selectStatement1 = "SELECT BehaviorCode AS Vvalue, (CASE WHEN BehaviorCode = 1000 THEN BehaviorType ELSE (CONCAT('* ', StateCode, ' - ', BehaviorType)) END) AS Vtext ";
        }

        string PartII_Vis = "";
        string PartI_Vis = "";
        string LastSelectStatement = "";
        // With no preference the third UNION branch is omitted, and branch 0 then holds every
        // state behaviour in force.
        if (ProblemBehaviorListHide.Length > 0)
        {
            PartII_Vis = "AND BehaviorCode IN (" + ProblemBehaviorListHide + ") ";
            PartI_Vis = "AND BehaviorCode  NOT IN (" + ProblemBehaviorListHide + ") ";
            LastSelectStatement += "UNION " + selectStatement1 + ",BehaviorType AS BehaviorType ,2 AS SortOrder FROM " + discp_pb_table + "  WHERE (StartYearAsOfFall IS NULL OR StartYearAsOfFall <= " + SchoolYear.ToString() + ")  AND (EndYearAsOfFall IS NULL OR EndYearAsOfFall >= " + SchoolYear.ToString() + ") " + PartI_Vis + "HAVING (Vtext LIKE '%" + filterString + "%') ";
        }

        #endregion

        // MySQL allows HAVING without GROUP BY and lets it refer to the Vtext alias, so the search
        // text matches the displayed text, prefixes included.
        var queryString = selectStatement1 + ",BehaviorType AS BehaviorType ,0 AS SortOrder FROM " + discp_pb_table + "  WHERE (StartYearAsOfFall IS NULL OR StartYearAsOfFall <= " + SchoolYear.ToString() + ")  AND (EndYearAsOfFall IS NULL OR EndYearAsOfFall >= " + SchoolYear.ToString() + ") " + PartII_Vis + "HAVING (Vtext LIKE '%" + filterString + "%') UNION SELECT ViolationNumber AS Vvalue , Violation AS Vtext ,Violation AS BehaviorType , 1 AS SortOrder FROM " + dist_violation_table + " WHERE Violation <> '' HAVING (Vtext LIKE '%" + filterString + "%') " + LastSelectStatement + "ORDER BY SortOrder, BehaviorType";
        
        DataTable myData = DataAccess.RunSqlQuerywithDataTable(queryString);
        
        // Either control may be null, depending on which template called; each is bound only if
        // present.
        if (rcb != null)
        {
            rcb.DataTextField = "Vtext";
            rcb.DataValueField = "Vvalue";
            rcb.DataSource = myData;
            rcb.DataBind();
        }
        
        if (ddl != null)
        {
            ddl.DataTextField = "Vtext";
            ddl.DataValueField = "Vvalue";
            ddl.DataSource = myData;
            ddl.DataBind();
        }


        // assign values if they exist in the database
        string queryString2 = "SELECT ViolationCode FROM " + discipline_table_name + " WHERE StuRefNum = '" + MySqlHelper.EscapeString(StuRefNum) + "' AND AutoSequenceID = " + RecordNum.ToString() + ";";
        
        // The stored code is looked up separately from the list. A record whose code has no list
        // entry (for example one filtered out by the search text) simply ends up with nothing
        // selected.
        DataTable myData2 = DataAccess.RunSqlQuerywithDataTable(queryString2);

        if (myData2.Rows.Count > 0)
        {
            for (int i = 0; i < (myData2.Rows.Count); i++)
            {
                int MyVal = myData2.Rows[i].Field<Int16>("ViolationCode");

                if (rcb != null)
                {
                    for (int i2 = 0; i2 < (rcb.Items.Count); i2++)
                    {
                        if (Convert.ToInt16(rcb.Items[i2].Value) == MyVal)
                        {
                            rcb.Items[i2].Selected = true;
                        }
                    }
                }
                if (ddl != null)
                {
                    for (int i3 = 0; i3 < (ddl.Items.Count); i3++)
                    {
                        if (Convert.ToInt16(ddl.Items[i3].Value) == MyVal)
                        {
                            ddl.Items[i3].Selected = true;
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Binds a dropdown of building violations headed by 'Not Specified' (value 0) and selects the
    /// record's stored ViolationCode. It returns that code, or 0 when the record has no row.
    /// </summary>
    protected int LoadViolationList(DropDownList ddl, string StuRefNum, int RecordNum)
    {
        int MyVal = 0;        

        string dist_violation_table = SqlTableDefinitions.GetYearAndBuildingNumTablename("Violations");
        string behavior_incident_number_table = SqlTableDefinitions.GetYearAndBuildingNumTablename("Discipline");

        var queryString = "SELECT 0 AS Vvalue , 'Not Specified' AS Vtext UNION SELECT ViolationNumber AS Vvalue , Violation AS Vtext FROM " + dist_violation_table + " WHERE Violation <> '';";
        
        DataTable myData = DataAccess.RunSqlQuerywithDataTable(queryString);


        ddl.DataTextField = "Vtext";
        ddl.DataValueField = "Vvalue";
        ddl.DataSource = myData;
        ddl.DataBind();


        // Despite its variable name, the table queried here is the year and building Discipline
        // table.
        string queryString2 = "SELECT ViolationCode FROM " + behavior_incident_number_table + " WHERE StuRefNum = '" + MySqlHelper.EscapeString(StuRefNum) + "' AND AutoSequenceID = " + RecordNum.ToString() + ";";
        
        DataTable myData2 = DataAccess.RunSqlQuerywithDataTable(queryString2);

        if (myData2.Rows.Count > 0)
        {
            for (int i = 0; i < (myData2.Rows.Count); i++)
            {
                MyVal = myData2.Rows[i].Field<Int16>("ViolationCode");

                for (int i2 = 0; i2 < (ddl.Items.Count); i2++)
                {
                    if (Convert.ToInt16(ddl.Items[i2].Value) == MyVal)
                    {
                        ddl.Items[i2].Selected = true;
                    }
                }
            }
        }
        // Returns the last stored code read. With one row per StuRefNum and AutoSequenceID, that
        // is the record's only code.
        return MyVal;
    }

    /// <summary>
    /// Binds the static incident locations and selects the record's stored location. When the
    /// record has no row yet, value "19" is selected instead.
    /// </summary>
    protected void LoadIncidentLocationList(DropDownList ddl, string StuRefNum, int RecordNum)
    {
        string discipline_table_name = SqlTableDefinitions.GetYearAndBuildingNumTablename("Discipline");
        string locationsTable = "static_discipline_incident_location"; 
        string queryString = "SELECT LocationCode AS dvalue , LocationName AS dtext FROM " + locationsTable + ";";

        DataTable myData = DataAccess.RunSqlQuerywithDataTable(queryString);

        ddl.DataTextField = "dtext";
        ddl.DataValueField = "dvalue";
        ddl.DataSource = myData;
        ddl.DataBind();

        string queryString2 = "SELECT IncidentLocation FROM " + discipline_table_name + " WHERE StuRefNum = '" + MySqlHelper.EscapeString(StuRefNum) + "' AND AutoSequenceID = " + RecordNum.ToString() + ";";
        
        DataTable myData2 = DataAccess.RunSqlQuerywithDataTable(queryString2);

        if (myData2.Rows.Count > 0)
        {
            for (int i = 0; i < (myData2.Rows.Count); i++)
            {
                int MyVal = myData2.Rows[i].Field<Int16>("IncidentLocation");

                for (int i2 = 0; i2 < (ddl.Items.Count); i2++)
                {
                    if (Convert.ToInt16(ddl.Items[i2].Value) == MyVal)
                    {
                        ddl.Items[i2].Selected = true;
                    }
                }
            }
        } else
        {
            // The SelectedValue setter throws when the value is absent after binding, so the
            // static table must contain code 19.
            ddl.SelectedValue = "19";
        }

    }

    /// <summary>
    /// Binds the static expulsion types and selects the stored value of ExpulsionZeroTolerance plus
    /// num, where num is "" or "2". Nothing is changed when the record has no row.
    /// </summary>
    protected void LoadExpulsionZeroToleranceList(DropDownList ddl, string StuRefNum, int RecordNum, string num = "")
    {
        // sql
        string discipline_table_name = SqlTableDefinitions.GetYearAndBuildingNumTablename("Discipline");
        // FIND_IN_SET returns 0 for codes not in the list, so those sort first, followed by 99, 0
        // and then 1.
        string queryString = "SELECT ExpulsionCode AS dvalue , ExpulsionType AS dtext FROM static_discipline_expulsion_zero_tolerance_type ORDER BY FIND_IN_SET(ExpulsionCode,\"99,0,1\");";

        DataTable myData = DataAccess.RunSqlQuerywithDataTable(queryString);

        ddl.DataTextField = "dtext";
        ddl.DataValueField = "dvalue";
        ddl.DataSource = myData;
        ddl.DataBind();

        string queryString2 = "SELECT ExpulsionZeroTolerance" + num + " FROM " + discipline_table_name + " WHERE StuRefNum = '" + MySqlHelper.EscapeString(StuRefNum) + "' AND AutoSequenceID = " + RecordNum.ToString() + ";";
        
        DataTable myData2 = DataAccess.RunSqlQuerywithDataTable(queryString2);

        if (myData2.Rows.Count > 0)
        {
            for (int i = 0; i < (myData2.Rows.Count); i++)
            {
                // The stored value must match one of the bound codes, since the SelectedValue
                // setter throws for a value that is not in the list.
                ddl.SelectedValue = myData2.Rows[i]["ExpulsionZeroTolerance" + num].ToString();
            }
        } 
    }
}
