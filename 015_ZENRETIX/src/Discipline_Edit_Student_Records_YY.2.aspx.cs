using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;
using System.Configuration;
using System.Net.Mail;
// Data Library.
using JMCDBCommon_thread_safe;
using JMCDBCommon;
using TelmeLio;
// Static Libraries.
using GalmeNia;
using PrireTia;
using NorleTro;
using ZENRETIXSecurity;

public partial class Discipline_Edit_Student_Records_YY : System.Web.UI.Page
{
    /* ======= FUNCTIONS ======= */
    /// <summary>
    /// Loads Student Data based on the StudentRefNum
    /// </summary>
    protected void LoadStudentData(string StuRefNum)
    {
        // Set table definitions.
        string YrTblStu = SqlTableDefinitions.GetAYearTablename("Students");
        string YrTblCon = "StuContactRef";
        string YrTblCont = "Contacts";
        string YrTblXkinder = "static_kindergartengroups";
        string CTest = "SELECT scr2.StuRefNum, scr2.FamilyNumber, scr2.IsIncludeInMailings, scr2.RecordType, scr2.IsUsed, c.* FROM " + YrTblStu + " s2 JOIN " + YrTblCon + " scr2 ON s2.StuRefNum = scr2.StuRefNum JOIN " + YrTblCont + " c ON scr2.FamRefNum = c.FamRefNum WHERE scr2.IsIncludeInMailings = 1 AND scr2.RecordType = 1 AND scr2.IsUsed = 1 ";
        DataTable dt = DataAccess.RunSqlQuerywithDataTable("SELECT s.StuRefNum , s.StudentID , s.LastName , s.FirstName , CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS FullNameLF , s.Grade , CAST((CASE WHEN s.Grade=98 THEN 'Adult' WHEN s.Grade=0 THEN x.KindergartenGroupTypeDescription ELSE s.Grade END) AS CHAR) AS DisplayGrade , DATE_FORMAT(s.DateOfBirth, '%m/%d/%y') AS BirthDate , TRUNCATE(DATEDIFF(CURDATE(), s.DateOfBirth)/365.25,0) AS CurrAge , CONCAT(IFNULL(scr.FirstName,''), ' ', IFNULL(scr.LastName,'')) AS ContactName , scr.Address AS ContactAddress1 , scr.Address2 AS ContactAddress2 , scr.City , scr.State , scr.Zip , CONCAT(scr.City, ', ', scr.State, '  ', scr.Zip) AS ContactCSZ FROM " + YrTblStu + " s JOIN " + YrTblXkinder + " x ON s.KindergartenGroup = x.KindergartenGroupType LEFT JOIN (" + CTest + ") scr ON s.StuRefNum = scr.StuRefNum WHERE s.StuRefNum = " + StuRefNum + ";");

        // Update information on Student Info datacontrol.
        lbl_student_name_data.Text = dt.Rows[0]["FullNameLF"].ToString();
        lbl_student_grade_data.Text = dt.Rows[0]["DisplayGrade"].ToString();
        lbl_student_id_data.Text = dt.Rows[0]["StudentID"].ToString();
        lbl_student_birth_date_data.Text = dt.Rows[0]["BirthDate"].ToString() + " (" + dt.Rows[0]["CurrAge"].ToString() + ")";

        // Update information on Contact Info
        lbl_contact_full_name.Text = dt.Rows[0]["ContactName"].ToString();
        lbl_contact_address1.Text = dt.Rows[0]["ContactAddress1"].ToString();
        lbl_contact_address2.Text = dt.Rows[0]["ContactAddress2"].ToString();
        lbl_contact_addressCSZ.Text = dt.Rows[0]["ContactCSZ"].ToString();
        update_panel_student_info.Update();
        // Clear the autocomplete.
        wc_students.SelectedValue = "";
    }
    /// <summary>
    /// Loads First Student based on the Grade Level
    /// </summary>
    protected void ddl_grades_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Set Page Variables.
        string YrTbl = SqlTableDefinitions.GetAYearTablename("Students");
        string StuID = LoadFirstStudent();        

        // Set the Student Selector to this student.
        wc_students.SelectedValue = StuID;
        
        Session["studentID"] = StuID;
        ChangeGradeDropdownColor(ddl_grades.SelectedItem.Text);

        // Load student and grade data
        string strStuRefNum = DataAccess.RunSqlQuerywithDataTable("SELECT StuRefNum FROM " + YrTbl + " WHERE StudentID = '" + MySql.Data.MySqlClient.MySqlHelper.EscapeString(StuID ?? "") + "';").Rows[0]["StuRefNum"].ToString();
        pStuRefNum = strStuRefNum;
        refreshFormalBody();
        LoadStudentData(pStuRefNum);
        LoadPriors();

        // Focus into the student Control.
        wc_students.Focus();
    }
    /// <summary>
    /// Load students based on both long and short lists.
    /// </summary>
    protected DataTable LoadStudents(string limit, string expression, string grade)
    {
        // Get Student List.
        DataTable dt;
        // Get Short Grade/Building list.
        bool IncludeEmptyBuildingID = true;
        switch (grade)
        {
            case "All":
                {
                    if (Lic_Specs.LoggedIntoDistrict())
                        dt = Student.LoadStudentNamesDistrict(IncludeEmptyBuildingID, limit, expression, true, true);
                    else
                        dt = Student.LoadStudentNamesBuilding(IncludeEmptyBuildingID, limit, expression, true, true);

                    if (dt.Rows.Count == 0)
                        dt = Student.LoadStudentNamesByGrade("98", false);
                    break;
                }
            case "All Active":
                {
                    if (Lic_Specs.LoggedIntoDistrict())
                        dt = Student.LoadStudentNamesDistrict(IncludeEmptyBuildingID, limit, expression, true, false);
                    else
                        dt = Student.LoadStudentNamesBuilding(IncludeEmptyBuildingID, limit, expression, true, false);

                    if (dt.Rows.Count == 0)
                        dt = Student.LoadStudentNamesByGrade("98", false);
                    break;
                }
            case "All Inactive":
                {
                    if (Lic_Specs.LoggedIntoDistrict())
                        dt = Student.LoadStudentNamesDistrict(IncludeEmptyBuildingID, limit, expression, false, true);
                    else
                        dt = Student.LoadStudentNamesBuilding(IncludeEmptyBuildingID, limit, expression, false, true);

                    if (dt.Rows.Count == 0)
                        dt = Student.LoadStudentNamesByGrade("98", false);
                    break;
                }
            case "Adults":
                {
                    dt = Student.LoadStudentNamesByGrade("98", false);
                    break;
                }
            default:
                {
                    dt = Student.LoadStudentNamesByGrade(grade, true);
                        break;
                }
        }

        return dt;
    }
    /// <summary>
    /// Load items into the Student List based on the text the user enters to auto-complete with.
    /// </summary>
    protected void wc_student_ItemsRequested(object sender, Telerik.Web.UI.RadComboBoxItemsRequestedEventArgs e)
    {
        // Set LIMIT to return only 150.
        string limit = "LIMIT ";
        short ItemsLimit = 150;
        limit = limit + ItemsLimit.ToString();

        DataTable dt = LoadStudents(limit, GalmeNia.Common_thread_safe.StringCleaner(e.Text), ddl_grades.SelectedValue);
        // Now, bind the Combo Box.
        wc_students.DataTextField = "FullName";
        wc_students.DataValueField = "StudentID";
        wc_students.DataSource = dt;
        wc_students.DataBind();
    }
    /// <summary>
    /// Load the student based on the student ID that is entered.
    /// </summary>
    protected void wc_students_SelectedIndexChanged(object o, Telerik.Web.UI.RadComboBoxSelectedIndexChangedEventArgs e)
    {
        // Check if the user is currently editing a record.  If so, we shouldn't change to a new student.
        if (isEditing == true)
        {
            ScriptManager.RegisterClientScriptBlock((Page)this,
            typeof(Page),
            "SaveOrCancel",
            "<script language='javascript'>" +
            "alert(" + "'Please either save or cancel the current changes before switching to a different student.'" + "); " +
            "</script>", false);
        }
        else
        {
            // Get the fiscal Year.
            string fy = SqlTableDefinitions.GetAYearTablename("Students");
            short sy = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);

            // We need to use a dirty work around for dropdown individual student selection because we don't
            // know the student's refnum, only their ID, we have to search to find the Student ID; bad design.

            // With the user (Sadly) having many ways to select a student.
            // Load up the new student!
            string strStudentID = wc_students.SelectedValue;
            // Colorize the drop down to indicate grade.
            ChangeGradeDropdownColor(ddl_grades.SelectedItem.Text);
            // There's valid data in the select.
            if (strStudentID != "")
            {
                Session["studentID"] = strStudentID.ToString();
                // Clear the autocomplete.
                wc_students.Text = "";
                // Focus back into the control.
                wc_students.Focus();


                // Get Student's RefNum from their ID.
                string strStuRefNum = DataAccess.RunSqlQuerywithDataTable("SELECT StuRefNum FROM " + fy + " WHERE StudentID = '" + MySql.Data.MySqlClient.MySqlHelper.EscapeString(strStudentID) + "';").Rows[0]["StuRefNum"].ToString();
                pStuRefNum = strStuRefNum;

                refreshFormalBody();
                LoadStudentData(pStuRefNum);
                LoadPriors();
                LoadDisciplineList(pStuRefNum);

                // Update formview
                fv_main.ChangeMode(FormViewMode.ReadOnly);
                btn_insert.Visible = EditAllowed();

            }
        }

        wc_students.Text = "";
        wc_students.Focus();
    }
    /// <summary>
    /// Click the Left Arrow to move view to the Previous Student.
    /// </summary>
    protected void btn_previous_student_Click(object sender, EventArgs e)
    {
        // Check if the user is currently editing a record.  If so, we shouldn't change to a new student.
        if (isEditing == true)
        {
            ScriptManager.RegisterClientScriptBlock((Page)this,
            typeof(Page),
            "SaveOrCancel",
            "<script language='javascript'>" +
            "alert(" + "'Please either save or cancel the current changes before switching to a different student.'" + "); " +
            "</script>", false);
        }
        else
        {
            short sy = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
            // Get Student List.          
            DataTable dtStudents = LoadStudents("","", ddl_grades.SelectedValue);

            // Colorize the drop down by grade.
            ChangeGradeDropdownColor(ddl_grades.SelectedItem.Text);

            int intMaxRows = dtStudents.Rows.Count - 1;
            int intTargetIndexCurId = 0;
            for (int i = 0; i < dtStudents.Rows.Count; i++)
            {
                string curStuRefNumInIteration = dtStudents.Rows[i]["StuRefNum"].ToString();
                if (pStuRefNum == curStuRefNumInIteration)
                {
                    intTargetIndexCurId = i;
                    break;
                }
            }

            string moveToNum = "";
            string newStudentID = "";
            if (intTargetIndexCurId == 0)
            {
                moveToNum = dtStudents.Rows[intMaxRows]["StuRefNum"].ToString();
                newStudentID = dtStudents.Rows[intMaxRows]["StudentID"].ToString();
            }
            else
            {
                moveToNum = dtStudents.Rows[intTargetIndexCurId - 1]["StuRefNum"].ToString();
                newStudentID = dtStudents.Rows[intTargetIndexCurId - 1]["StudentID"].ToString();
            }




            // With the user (Sadly) having many ways to select a student.

            // Load up the new student!
            wc_students.SelectedValue = newStudentID;

            Session["studentID"] = newStudentID.ToString();

            pStuRefNum = moveToNum;

            refreshFormalBody();
            LoadStudentData(pStuRefNum);
            LoadPriors();
            LoadDisciplineList(pStuRefNum);

            // Update formview
            fv_main.ChangeMode(FormViewMode.ReadOnly);
            btn_insert.Visible = EditAllowed();

            // Focus
            wc_students.Focus();
        }
    }
    /// <summary>
    /// Click the Right Arrow to move student view to the Next Student.
    /// </summary>
    protected void btn_next_student_Click(object sender, EventArgs e)
    {
        // Check if the user is currently editing a record.  If so, we shouldn't change to a new student.
        if (isEditing == true)
        {
            ScriptManager.RegisterClientScriptBlock((Page)this,
            typeof(Page),
            "SaveOrCancel",
            "<script language='javascript'>" +
            "alert(" + "'Please either save or cancel the current changes before switching to a different student.'" + "); " +
            "</script>", false);
        }
        else
        {
            short sy = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);

            DataTable dtStudents = LoadStudents("", "", ddl_grades.SelectedValue);
            // Colorize the drop down by grade.
            ChangeGradeDropdownColor(ddl_grades.SelectedItem.Text);

            int intMaxRows = dtStudents.Rows.Count - 1;
            int intTargetIndexCurId = 0;
            for (int i = 0; i < dtStudents.Rows.Count; i++)
            {
                string curStuRefNumInIteration = dtStudents.Rows[i]["StuRefNum"].ToString();
                if (pStuRefNum == curStuRefNumInIteration)
                {
                    intTargetIndexCurId = i;
                    break;
                }
            }
            string moveToNum = "";
            string newStudentID = "";
            if (intTargetIndexCurId == intMaxRows)
            {
                moveToNum = dtStudents.Rows[0]["StuRefNum"].ToString();
                newStudentID = dtStudents.Rows[0]["StudentID"].ToString();
            }
            else
            {
                moveToNum = dtStudents.Rows[intTargetIndexCurId + 1]["StuRefNum"].ToString();
                newStudentID = dtStudents.Rows[intTargetIndexCurId + 1]["StudentID"].ToString();
            }

            // With the user (Sadly) having many ways to select a student.
            // Load up the new student!
            wc_students.SelectedValue = newStudentID;

            Session["studentID"] = newStudentID.ToString();

            pStuRefNum = moveToNum;

            refreshFormalBody();
            LoadStudentData(pStuRefNum);
            LoadPriors();
            LoadDisciplineList(pStuRefNum);

            // Update formview
            fv_main.ChangeMode(FormViewMode.ReadOnly);
            btn_insert.Visible = EditAllowed();

            // Focus
            wc_students.Focus();
        }
    }
    /// <summary>
    /// Occurs when an item has been selected.
    /// </summary>
    protected void lbox_discpRecs_SelectedIndexChanged(object sender, EventArgs e)
    {
        // 0. Based on the sender, we set student record to view.
        ListBox lboxSender = (ListBox)sender;
        if (lboxSender != null)
        {
            if (lboxSender.ID == "lbox_discpRecs")
            {
                // if we clicked from list box 1, reset selection on the bottom box.
                lbox_draft_discpRecs.SelectedIndex = -1;
                // Enable button.
                if (fv_main.CurrentMode != FormViewMode.Edit)
                {
                    btn_email_selected.Visible = true;
                }
            }
            else
            {
                // if we clicked from list box 2, reset selection on the top box.
                lbox_discpRecs.SelectedIndex = -1;
                btn_email_selected.Visible = false;
            }
        }

        // 1. We can assume the user is accessing an already existing discipline record.
        if (fv_main.CurrentMode != FormViewMode.Insert)
        {
            pStuRecNumDisc = Convert.ToInt16(lboxSender.SelectedValue);
            LoadStudentDiscipline(pStuRefNum, pStuRecNumDisc);
        }

        // 3. Update Files.
        update_formview_files();

        update_panel_discpRecs_lists.Update();
    }
    /// <summary>
    /// Load the file for a specified discipline incident.
    /// </summary>
    protected void LoadStudentDiscipline_Full(string StuRefNum, int RecordNum)
    {
        // Set table definitions.
        string YrTblDisc = SqlTableDefinitions.GetYearAndBuildingNumTablename("Discipline");
        string YrTblUpld = "uploadedfiles";
        string YrTblUpldPending = "uploadedpendingfiles";
        string dataStorageTimeZone = ConfigurationManager.AppSettings["SystemTimeZoneDefault"].ToString();

        // Query to fill form.
        DataTable discp = DataAccess.RunSqlQuerywithDataTable("SELECT " +
              "d.AutoSequenceID " +
              ", d.StuRefNum " +
              ", DATE_FORMAT(d.DateAndTime, '%c/%e/%Y') AS dDate " +
              ", (CASE WHEN TIME(d.DateAndTime) = '00:00:00' THEN '' ELSE DATE_FORMAT(CONVERT_TZ(d.DateAndTime, '" + dataStorageTimeZone + "', '" + pDistrictTimeZoneValue + "'), '%H:%i') END) AS dTime " +
              ", d.ViolationCode " +
              ", d.ConsequenceCode1 " +
              ", d.ConsequenceCode2 " +
              ", d.Locations " +
              ", d.IncidentLocation " +
              ", d.ReportingPerson " +
              ", d.Comment1 " +
              ", d.Comment2 " +
              ", DATE_FORMAT(d.RemovalDate, '%c/%e/%Y') AS RemovalDate " +
              ", DATE_FORMAT(d.Removal2Date, '%c/%e/%Y') AS Removal2Date " +
              ", d.BehaviorIncidentNumber" +
              ", d.LengthInDays" +
              ", d.LengthInDaysRemoval2" +
              ", d.WeaponType" +
              ", d.UnSafeChoice" +
              ", d.Severity" +
              ", d.Motivation" +
              ", d.SeclusionRestraint" +
              ", d.ExpulsionZeroTolerance" +
              ", d.ExpulsionZeroTolerance2" +
              ", DATE_FORMAT(d.ActionCompletedDate, '%c/%e/%Y') AS ActionCompletedDate " +
              ", DATE_FORMAT(d.ActionCompletedDate2, '%c/%e/%Y') AS ActionCompletedDate2 " +

              ", d.IsFinished" +
              ", d.UpdateDate " +

              ", u.FileUploadID " +
              ", u.FileName " +
              "FROM " + YrTblDisc + " d " +
              "LEFT JOIN " + YrTblUpld + " u ON d.StuRefNum = u.StuRefNum AND u.RefTableKey = d.AutoSequenceID AND u.TableName = " + "'" + YrTblDisc + "'" +
              " WHERE d.StuRefNum = " + StuRefNum +
              " AND d.AutoSequenceID = " + Convert.ToString(RecordNum) + ";");

        // Bind the FormView.
        fv_main.DataSource = discp;
        fv_main.DataBind();

        // Query Uploaded Files.
        DataTable files = DataAccess.RunSqlQuerywithDataTable("SELECT " +
            "u.FileUploadID " +
            ",u.FileName " +
            ",u.isDeleted " +
            "FROM " + YrTblUpld + " u " +
            "WHERE u.StuRefNum = " + StuRefNum +
            " AND u.RefTableKey = " + Convert.ToString(RecordNum) +
            " AND u.TableName = " + "'" + YrTblDisc + "'" + ";");
        // Bind to a repeater.

        // Search for the repeater in the formview, if there, bind.
        Repeater rpt_discp_files = (Repeater)fv_main.FindControl("rpt_file_attachment");
        if (rpt_discp_files != null)
        {
            rpt_discp_files.DataSource = files;
            rpt_discp_files.DataBind();
        }
        // Bind repeater for file removal.
        rpt_remove_files.DataSource = files;
        rpt_remove_files.DataBind();

        // Query Uploaded Pending Files.
        DataTable PendingFiles = DataAccess.RunSqlQuerywithDataTable("SELECT " +
            "up.FileUploadID " +
            ",up.FileName " +
            "FROM " + YrTblUpldPending + " up " +
            "WHERE up.FileKey = " + "'" + MySql.Data.MySqlClient.MySqlHelper.EscapeString(lbl_file_key.Text.ToString()) + "';");

        // Bind to a repeater.
        // Search for the repeater in the formview, if there, bind.
        Repeater rpt_discp_files_pending = (Repeater)fv_main.FindControl("rpt_pending_file_attachment");
        if (PendingFiles.Rows.Count > 0)
        {
            // Edit the label and turn on the repeater, don't show it otherwise.
            lbl_peding_files.Visible = true;
            rpt_pending_files.Visible = true;

            if (rpt_discp_files_pending != null)
            {
                rpt_discp_files_pending.DataSource = PendingFiles;
                rpt_discp_files_pending.DataBind();
            }
        }
        else
        {
            lbl_peding_files.Visible = false;
            rpt_pending_files.Visible = false;
        }

        rpt_pending_files.DataSource = PendingFiles;
        rpt_pending_files.DataBind();
        // Load the dropdown to have the proper value for the discipline record.
        FormViewRow r = fv_main.Row;
        Int32 RecordNum1 = RecordNum;



        if (r.RowType != DataControlRowType.EmptyDataRow)
        {
            // PRIMARY VIOLATION
            DropDownList ddlViolations = (DropDownList)r.FindControl("ddl_problem_behavior");
            Telerik.Web.UI.RadComboBox rcb = (Telerik.Web.UI.RadComboBox)r.FindControl("rcb_problem_behavior");
            LoadBehaviorList(rcb, ddlViolations, pStuRefNum, RecordNum1, "");


            // ACTION 1
            DropDownList ddlActions1 = (DropDownList)r.FindControl("ddl_action1");
            Telerik.Web.UI.RadComboBox rcb1 = (Telerik.Web.UI.RadComboBox)r.FindControl("rcb_action1");
            LoadActionsList(rcb1, ddlActions1, pStuRefNum, RecordNum1, 1, "");


            // ACTION 2
            DropDownList ddlActions2 = (DropDownList)r.FindControl("ddl_action2");
            Telerik.Web.UI.RadComboBox rcb2 = (Telerik.Web.UI.RadComboBox)r.FindControl("rcb_action2");
            LoadActionsList(rcb2, ddlActions2, pStuRefNum, RecordNum1, 2, "");

            // WEAPON
            DropDownList ddlWeaponType = (DropDownList)r.FindControl("ddl_weapon");
            LoadWeaponTypeList(ddlWeaponType, pStuRefNum, RecordNum1);

            // MOTIVATION TYPE
            DropDownList ddlMotivation = (DropDownList)r.FindControl("ddl_motivation");
            LoadMotivationList(ddlMotivation, pStuRefNum, RecordNum1);

            // BEHAVIOR INCIDENT NUMBER
            DropDownList ddlBehaviorIncidentNumber = (DropDownList)r.FindControl("ddl_behavior_incident_number");
            LoadBehaviorIncidents(ddlBehaviorIncidentNumber);

            // INCIDENT LOCATION
            DropDownList ddlIncidentLocation = (DropDownList)r.FindControl("ddl_incident_location");
            LoadIncidentLocationList(ddlIncidentLocation, pStuRefNum, RecordNum1);

            // EXPULSIONS/ZERO TOLERANCE
            DropDownList ddlExpulsionZeroTolerance = ((DropDownList)r.FindControl("ddl_expulsion_zero_tolerance"));
            LoadExpulsionZeroToleranceList(ddlExpulsionZeroTolerance, pStuRefNum, RecordNum1, "");
            DropDownList ddlExpulsionZeroTolerance2 = ((DropDownList)r.FindControl("ddl_expulsion_zero_tolerance2"));
            LoadExpulsionZeroToleranceList(ddlExpulsionZeroTolerance2, pStuRefNum, RecordNum1, "2");

            // SEVERITY
            DropDownList ddlSeverity = (DropDownList)r.FindControl("ddl_severity");
            LoadSeverityList(ddlSeverity, pStuRefNum, RecordNum1);

            // SECLUSION RESTRAINT
            DropDownList ddlSeclusionRestraint = (DropDownList)r.FindControl("ddl_seclusion_restraint");
            LoadSeclusionRestraintList(ddlSeclusionRestraint, pStuRefNum, RecordNum1);
            
            // UNSAFE CHOICE
            DropDownList ddlUnsafeForChoice = (DropDownList)r.FindControl("ddl_unsafe_choice");
            LoadUnsafeChoiceList(ddlUnsafeForChoice, pStuRefNum, RecordNum1);
        }

        if (discp.Rows.Count != 0)
        {
            // Check if Email button is needed.
            if (!Convert.ToBoolean(discp.Rows[0]["IsFinished"]))
            {
                btn_email_selected.Visible = false;
            }
        }

        get_BodyParagraph();
        update_panel_incident_detail.Update();
        update_panel_discpRecs_lists.Update();
    }
    /// <summary>
    /// Convert the violation code in the database to the associate text
    /// </summary>
    protected string GetViolationStringFromCode(int code)
    {
        // Set table definitions.
        string YrTblViol = SqlTableDefinitions.GetYearAndBuildingNumTablename("Violations");
        string YrTblW499 = "static_discipline_problem_behavior";
        short yr = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);

        // Query.
        DataTable tblViol = DataAccess.RunSqlQuerywithDataTable
                                        ("SELECT BehaviorCode AS Vvalue , (CASE WHEN BehaviorCode = 0 THEN BehaviorType ELSE  (CONCAT('*', BehaviorType)) END) AS Vtext " +
                                        "FROM " + YrTblW499 + "  " +
                                        "WHERE (StartYearAsOfFall IS NULL OR StartYearAsOfFall <= " + yr.ToString() + ")  AND (EndYearAsOfFall IS NULL OR EndYearAsOfFall >= " + yr.ToString() + ") " +
                                        "UNION " +
                                        "SELECT ViolationNumber AS Vvalue , Violation AS Vtext FROM " + YrTblViol + " WHERE Violation <> ''; ");

        string FilterExpression = "Vvalue=" + code.ToString();
        DataRow[] rows = tblViol.Select(FilterExpression);

        if (rows.Length > 0)
        {
            return (rows[0]["Vtext"].ToString());
        }
        else
        {
            return ("");
        }
    }
    /// <summary>
    /// Convert the Consequence code in the database to the associate text
    /// </summary>
    protected string GetConsequenceStringFromCode(int code)
    {
        // Set table definitions.
        string YrTbl = SqlTableDefinitions.GetYearAndBuildingNumTablename("Consequences");
        string YrTblW443 = "static_discipline_action_taken";

        // Query.
        string strQry = " SELECT ActionCode AS dvalue ";
        if (Lic_Specs.CurrentBuildingSpecs().lic_StateRpting == 4)
        {
            strQry += ", (CASE WHEN ActionCode IN (1001,1002,1003,1004,1005,1006) THEN (CONCAT('**', ActionType)) " +
                      "WHEN ActionCode = 0 THEN ActionType " +
                      "ELSE  (CONCAT('*', ActionType)) END) AS dtext ";
        }
        else
        {
            strQry += ", (CASE WHEN ActionCode = 0 THEN ActionType " +
                "ELSE  (CONCAT('*', ActionType)) END) AS dtext ";
        }


        strQry += "FROM " + YrTblW443 + " " +
            "UNION " +
            "SELECT ConsequenceNumber AS dvalue , Consequence AS dtext FROM " + YrTbl + " WHERE Consequence <> ''; ";

        DataTable tblConsequence = DataAccess.RunSqlQuerywithDataTable(strQry);

        string FilterExpression = "dvalue=" + code.ToString();
        DataRow[] rows = tblConsequence.Select(FilterExpression);

        if (rows.Length > 0)
        {
            return (rows[0]["dtext"].ToString());
        }
        else
        {
            return ("");
        }
    }
    /// <summary>
    /// Selects the saved unsafe choice in the dropdown.
    /// </summary>
    protected void LoadUnsafeChoiceList(DropDownList ddl, string StuRefNum, Int32 RecordNum)
    {
        // Set table definitions.
        string YrTbl = SqlTableDefinitions.GetYearAndBuildingNumTablename("Discipline");
        // Query.
        DataTable tbl = DataAccess.RunSqlQuerywithDataTable(
            "SELECT UnsafeChoice FROM " + YrTbl + " WHERE StuRefNum = " + StuRefNum + " AND AutoSequenceID = " + RecordNum.ToString() + ";");

        if (tbl.Rows.Count > 0)
        {
            // Loop through returned results, select based on the Value from returned results.
            for (int i = 0; i < tbl.Rows.Count; i++)
            {
                int Val = tbl.Rows[i].Field<short>("UnsafeChoice");

                for (int j = 0; j < ddl.Items.Count; j++)
                {
                    if (Convert.ToInt16(ddl.Items[j].Value) == Val)
                    {
                        ddl.Items[j].Selected = true;
                    }
                }
            }
        }
    }
    /// <summary>
    /// Loads Violations into the dropdown/rcb
    /// </summary>
    protected void LoadBehaviorList(Telerik.Web.UI.RadComboBox rcb, DropDownList ddl, string StuRefNum, Int32 RecordNum, string filterString)
    {
        // Set table definitions.
        string YrTblViol = SqlTableDefinitions.GetYearAndBuildingNumTablename("Violations");
        string YrTblDisc = SqlTableDefinitions.GetYearAndBuildingNumTablename("Discipline");
        string YrTblW499 = "static_discipline_problem_behavior";
        short yr = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);

        string StrViolations = PrireTia.Common.LoadPreference(Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]) + 1, "Frequently_Used_Discipline_Problems", "");

        // Escape the filter text for use inside the LIKE patterns.
        filterString = MySql.Data.MySqlClient.MySqlHelper.EscapeString(filterString ?? "");

        // Query.
        string strQry = "SELECT BehaviorCode as Vvalue, (CASE WHEN BehaviorCode = 1000 THEN BehaviorType ELSE (CONCAT('*', BehaviorType)) END) AS Vtext "; //W499_BehaviorCode
        if (Lic_Specs.CurrentBuildingSpecs().lic_StateRpting == 4)
            strQry = "SELECT BehaviorCode as Vvalue, (CASE WHEN BehaviorCode = 1000 THEN BehaviorType ELSE (CONCAT('* ', StateCode, ' - ', BehaviorType)) END) AS Vtext ";

        string strViolationIn = "";
        string strViolationNotIn = "";
        string strOrderedViolations = "";
        if (StrViolations.Length > 0)
        {
            strViolationIn = "AND BehaviorCode IN (" + StrViolations + ") ";
            strViolationNotIn = "AND BehaviorCode  NOT IN (" + StrViolations + ") ";
            strOrderedViolations = strOrderedViolations + "UNION " + strQry + ",BehaviorType as BehaviorType ,2 as SortOrder FROM " + YrTblW499 +
                                    "  WHERE (StartYearAsOfFall IS NULL OR StartYearAsOfFall <= " + yr.ToString() + ")  AND (EndYearAsOfFall IS NULL OR EndYearAsOfFall >= " + yr.ToString() + ") " +
                            strViolationNotIn + "HAVING (Vtext LIKE '%" + filterString + "%') ";
        }
        // Query.
        DataTable tblViol = DataAccess.RunSqlQuerywithDataTable(strQry + ",BehaviorType as BehaviorType ,0 as SortOrder FROM " + YrTblW499 +
                                "  WHERE (StartYearAsOfFall IS NULL OR StartYearAsOfFall <= " + yr.ToString() + ")  AND (EndYearAsOfFall IS NULL OR EndYearAsOfFall >= " + yr.ToString() + ") " +
                                strViolationIn + "HAVING (Vtext LIKE '%" + filterString + "%') " +
                                "UNION " +
                                "SELECT ViolationNumber as Vvalue , Violation as Vtext ,Violation as BehaviorType , 1 as SortOrder " +
                                "FROM " + YrTblViol + " WHERE Violation <> '' " +
                                "HAVING (Vtext LIKE '%" + filterString + "%') " +
                                strOrderedViolations +
                                "ORDER BY SortOrder, BehaviorType");


        // Load up the controls.
        if (rcb != null)
        {
            rcb.DataTextField = "Vtext";
            rcb.DataValueField = "Vvalue";
            rcb.DataSource = tblViol;
            rcb.DataBind();
        }
        if (ddl != null)
        {
            ddl.DataTextField = "Vtext";
            ddl.DataValueField = "Vvalue";
            ddl.DataSource = tblViol;
            ddl.DataBind();
        }
            
        // Query.
        DataTable tbl = DataAccess.RunSqlQuerywithDataTable(
            "SELECT ViolationCode FROM " + YrTblDisc + " WHERE StuRefNum = " + StuRefNum + " AND AutoSequenceID = " + RecordNum.ToString() + ";");

        if (tbl.Rows.Count > 0)
        {
            // Loop through returned results, select based on the Value from returned results.
            for (int i = 0; i < tbl.Rows.Count; i++)
            {
                int Val = tbl.Rows[i].Field<short>("ViolationCode");

                if (rcb != null)
                {
                    for (int j = 0; j < rcb.Items.Count; j++)
                    {
                        if (Convert.ToInt16(rcb.Items[j].Value) == Val)
                        {
                            rcb.Items[j].Selected = true;
                        }
                    }
                }
                if (ddl != null)
                {
                    for (int j = 0; j < ddl.Items.Count; j++)
                    {
                        if (Convert.ToInt16(ddl.Items[j].Value) == Val)
                        {
                            ddl.Items[j].Selected = true;
                        }
                    }
                }

            }
        }
    }
    /// <summary>
    /// Loads Violations into a dropdown.
    /// </summary>
    protected Int32 LoadViolationList(DropDownList ddl, string StuRefNum, Int32 RecordNum)
    {
        // Violation Code Reference.
        Int32 Val = 0;
        // Set table definitions.
        string YrTblViol = SqlTableDefinitions.GetYearAndBuildingNumTablename("Violations");
        string YrTblDisc = SqlTableDefinitions.GetYearAndBuildingNumTablename("Discipline");

        // Query.
        DataTable tblViol = DataAccess.RunSqlQuerywithDataTable("SELECT 0 AS Vvalue , 'Not Specified' AS Vtext UNION " +
                                                            "SELECT ViolationNumber AS Vvalue , Violation AS Vtext FROM " + YrTblViol + " WHERE Violation <> '';");

        // Load up the control.
        ddl.DataTextField = "Vtext";
        ddl.DataValueField = "Vvalue";

        ddl.DataSource = tblViol;
        ddl.DataBind();
        
        // Query.
        DataTable tbl = DataAccess.RunSqlQuerywithDataTable(
            "SELECT ViolationCode FROM " + YrTblDisc + " WHERE StuRefNum = " + StuRefNum + " AND AutoSequenceID = " + RecordNum.ToString() + ";");

        if (tbl.Rows.Count > 0)
        {
            // Loop through returned results, select based on the Value from returned results.
            for (int i = 0; i < tbl.Rows.Count; i++)
            {
                    
                Val = tbl.Rows[i].Field<short>("ViolationCode");
                    
                for (int j = 0; j < ddl.Items.Count; j++)
                {
                    if (Convert.ToInt16(ddl.Items[j].Value) == Val)
                    {
                        ddl.Items[j].Selected = true;
                    }
                }
            }
        }

        return (Val);
    }
    /// <summary>
    /// Loads Incident Location into the dropdown
    /// </summary>
    protected void LoadIncidentLocationList(DropDownList ddl, string StuRefNum, Int32 RecordNum)
    {
        // Set table definitions.
        string YrTbl = SqlTableDefinitions.GetYearAndBuildingNumTablename("Discipline");
        string YrTblW501 = "static_discipline_incident_location";

        // Query.
        DataTable tbl = DataAccess.RunSqlQuerywithDataTable("SELECT LocationCode AS dvalue " +
                                                        ", LocationName AS dtext " +
                                                        "FROM " + YrTblW501 + ";");

        // Load up the controls.
        ddl.DataTextField = "dtext";
        ddl.DataValueField = "dvalue";
        ddl.DataSource = tbl;
        ddl.DataBind();

        // Query.
        DataTable tblA = DataAccess.RunSqlQuerywithDataTable(
            "SELECT IncidentLocation FROM " + YrTbl + " WHERE StuRefNum = " + StuRefNum + " AND AutoSequenceID = " + RecordNum.ToString() + ";");

        if (tblA.Rows.Count > 0)
        {
            // Loop through returned results, select based on the Value from returned results.
            for (int i = 0; i < tblA.Rows.Count; i++)
            {

                int Val = tblA.Rows[i].Field<short>("IncidentLocation");

                for (int j = 0; j < ddl.Items.Count; j++)
                {
                    if (Convert.ToInt16(ddl.Items[j].Value) == Val)
                    {
                        ddl.Items[j].Selected = true;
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
    /// Loads Expulsion/ZeroTolerance into the dropdown.
    /// </summary>
    protected void LoadExpulsionZeroToleranceList(DropDownList ddl, string StuRefNum, Int32 RecordNum, string num)
    {
        // Set table definitions.
        string YrTbl = SqlTableDefinitions.GetYearAndBuildingNumTablename("Discipline");
        string YrTblW424 = "static_discipline_expulsion_zero_tolerance_type";

        // Query.
        DataTable tbl = DataAccess.RunSqlQuerywithDataTable("SELECT ExpulsionCode AS dvalue , ExpulsionType AS dtext FROM " + YrTblW424 + " " +
            "ORDER BY FIND_IN_SET(ExpulsionCode,\"99,0,1\");");

        // Load up the controls.
        ddl.DataTextField = "dtext";
        ddl.DataValueField = "dvalue";
        ddl.DataSource = tbl;
        ddl.DataBind();

        // Query.
        DataTable tblA = DataAccess.RunSqlQuerywithDataTable(
            "SELECT ExpulsionZeroTolerance" + num + " FROM " + YrTbl + " WHERE StuRefNum = " + StuRefNum + " AND AutoSequenceID = " + RecordNum.ToString() + ";");

        if (tblA.Rows.Count > 0)
        {
            // Loop through returned results, select based on the Value from returned results.
            for (int i = 0; i < tblA.Rows.Count; i++)
            {
                ddl.SelectedValue = tblA.Rows[i]["ExpulsionZeroTolerance" + num].ToString();
            }
        }
    }
    /* END */
}
