/*
 * Backs a student data user control with four jobs: copying an existing student from a chosen year
 * into the current year's tables, keeping special-ed comment files as blobs in uploadedfiles,
 * setting up a few edit and dropdown controls, and listing, editing and deleting digital equity
 * rows for each primary contact. Button and list events call server-side handlers that run SQL and
 * then reload their grid, so the display always shows what the database now holds. The handlers
 * share pStuRefNum as the current student, plus the session values schoolSpecsYear, currUserObject
 * and currentSQLYear. The student copy runs in a fixed order: inserts first, then the StudentID
 * and DbBuildingNumber updates on the new row, then the tab reloads.
 */
using System;
using System.Data;
using System.Linq;
using TelmeLio;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using MySql.Data.MySqlClient;
using System.IO;
using Telerik.Web.UI;
using System.Web.Services.Description;

public partial class controls_student_data_wi : System.Web.UI.UserControl
{
    /// <summary>
    /// List view filled by LoadDigitalEquity; its Edit, Delete, Update and Cancel commands all go
    /// through rlv_digital_equity_ItemCommand.
    /// </summary>
    protected RadListView rlv_digital_equity;

    /// <summary>
    /// The code to properly insert or update records has been implemented as a server side function
    /// because it is much easier to debug.  The client-side rowdatabound and rowupdating methods
    /// originally implemented were causing many issues that are significantly reduced in a server
    /// side implementation and should be easier to maintain and fix in the future.  The RadListviews
    /// have been left in for ease of display.
    /// </summary>

    protected void InsertNewExistingStudent() {
        #region store stuff from existing student in variables
            // The hidden fields carry the existing student picked for the copy: its reference
            // number, the year it comes from and its grade.
            string selectedStuRefNum = hdn_ExStuRefNum.Value;
            string selectedYear = hdn_ExStuYear.Value;
            string selectedGrade =  hdn_ExGrade.Value;
            // A reference number that does not parse as a long ends the copy before any query
            // runs, so only numeric text is ever joined into the SQL below.
            if (!long.TryParse(selectedStuRefNum, out _))
            {
                return;
            }
            // Session school year as a short; it is used later only to check whether direct
            // admissions is ready for this year.
            short cYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
            // A building number of 0 from the current building specs falls back to the building at
            // index 1. The result is later written to DbBuildingNumber.
            int currentBldgNum = Convert.ToInt16(Lic_Specs.CurrentBuildingSpecs().lic_Number);
            if (currentBldgNum == 0)
            {

                currentBldgNum = Convert.ToInt16(Lic_Specs.GetABuildingSpecsByIndex(1).lic_Number);

            }
        #endregion store stuff from existing student in variables

        #region Prep Tables In Current Year For Student Copy
        // Table Names in current year:
            string studentsTablename = TelmeLio.SqlTableDefinitions.GetAYearTablename("Students");
            // This is the only table read from the selected year; every other table name here is
            // for the current year.
            string selStudentsTablename = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", selectedYear);
            string removalsTablename = TelmeLio.SqlTableDefinitions.GetAYearTablename("Removals");
            string lunchTablename = TelmeLio.SqlTableDefinitions.GetAYearTablename("StudentLunch");
            string enrollment_history_tablename = TelmeLio.SqlTableDefinitions.GetAYearTablename("EnrollmentHistoryV3");
            string schedule_grades_other_tablename = TelmeLio.SqlTableDefinitions.GetAYearTablename("ScheduleGradesOther");
            string att_last_loc_tablename = TelmeLio.SqlTableDefinitions.GetAYearTablename("AttLastLocation");
            
            

            // Check if student has record before establishing new student record
            string findStudentSql = "SELECT * FROM " + studentsTablename + " WHERE StuRefNum = " + selectedStuRefNum;
            // The copy only goes ahead when the current year has no Students row for this
            // reference number. Otherwise the else branch shows an alert and nothing is written.
            DataTable findStudentTable = TelmeLio.DataAccess.RunSqlQuerywithDataTable(findStudentSql);

            /*If student record does not exist, create one.
              If student record does exist, show an alert that tells the user that the student is already in the system 
              and their personal data will not be copied over to this school year.*/
            if (findStudentTable.Rows.Count == 0)
            {
                // Recorded as UpdateUsername on every row inserted below.
                string username = ((CurrentUserSettings)Session["currUserObject"]).UserName;

                // New ids given to both Students table and Contacts table
                int newStudentID = 0; // 0 because the students table StudentID column is an auto increment, passing in a non-zero value will mess things up
                string gradeLevel = selectedGrade;
                string distCode = "0";
                // CreateNewStudentID receives 0, the copied grade and a district code of "0"; its
                // return value is written into the new row's StudentID after the inserts.
                newStudentID = CreateNewStudentID(newStudentID, gradeLevel, distCode);

                // Current-year ScheduleGrades table; it is only passed to the check-and-clear
                // step, not inserted into here.
                string schedule_grades_tablename = TelmeLio.SqlTableDefinitions.GetAYearTablename("ScheduleGrades");

                #region copy records to current year
                #region clear existing data for this student before inserting new student data

                    // Each current-year table is passed with the reference number to
                    // CheckAndClearTableBeforeCreatingNewStudent, and all of these calls run
                    // before the insert batch below.
                    SqlGenericFunctions.CheckAndClearTableBeforeCreatingNewStudent(studentsTablename, selectedStuRefNum);
                    SqlGenericFunctions.CheckAndClearTableBeforeCreatingNewStudent(removalsTablename, selectedStuRefNum);
                    SqlGenericFunctions.CheckAndClearTableBeforeCreatingNewStudent(lunchTablename, selectedStuRefNum);
                    
                    // Enrollment history is only included for buildings whose licence state is
                    // "IA".
                    if(Lic_Specs.CurrentBuildingSpecs().lic_State == "IA")
                    {
                        SqlGenericFunctions.CheckAndClearTableBeforeCreatingNewStudent(enrollment_history_tablename, selectedStuRefNum);
                    }
                    
                    // Skip the Schedule Grades and Sched Grades Other tables for attendance only students
                    if(!Lic_Specs.CurrentBuildingSpecs().lic_ATTENDANCE_ONLY){
                        // Attendance-only buildings skip both schedule grade tables in this step.
                        SqlGenericFunctions.CheckAndClearTableBeforeCreatingNewStudent(schedule_grades_tablename, selectedStuRefNum);
                        SqlGenericFunctions.CheckAndClearTableBeforeCreatingNewStudent(schedule_grades_other_tablename, selectedStuRefNum);
                    }
                    SqlGenericFunctions.CheckAndClearTableBeforeCreatingNewStudent(att_last_loc_tablename, selectedStuRefNum);
                    
                #endregion clear existing data for this student before inserting new student data
                #region insert/copy data over into student table and others

                    // Students
                    string sqlInsertQuery = "INSERT INTO " + studentsTablename 
                                            + " SELECT * FROM " + selStudentsTablename
                                            + " WHERE stuRefNum = " + selectedStuRefNum + "; ";

                    // Lunch
                    sqlInsertQuery +=   "INSERT INTO " + lunchTablename 
                                            +"(StuRefNum, LunchStatus, IsAllowedCharges, UpdateUsername, UpdateDate)" +
                                            " VALUES (" + selectedStuRefNum + ", 'P', 1," +  
                                                "'" + username + "', NOW())"
                                            + "; ";


                    // Grade
                    sqlInsertQuery +=  "INSERT INTO " + schedule_grades_other_tablename
                                            +"(StuRefNum, Earned, Attempted, GradePoints, PrevNumRaisedGrades" + 
                                                ", UpdateUsername, UpdateDate)" +
                                            " VALUES (" + selectedStuRefNum + ", 0.000000, 0.000000, 0.000000, 0" +
                                                ", '" + username + "', NOW())"
                                        + "; ";


                    // AttLastLocation
                    sqlInsertQuery += "INSERT INTO " + att_last_loc_tablename 
                                            +" (StuRefNum, LastLocation, UpdateUsername, UpdateDate)"+
                                            " VALUES ("+selectedStuRefNum+", 0, '"+ username + "', NOW());";

                    // All four INSERT statements run as one batch. The Students copy uses SELECT
                    // *, so the selected-year and current-year Students tables must have the same
                    // columns in the same order. The lunch row starts with status 'P' and charges
                    // allowed, the grades-other row starts at zero, and the last-location row
                    // starts at 0.
                    TelmeLio.DataAccess.RunNonQueryTransaction(sqlInsertQuery);

                #endregion insert/copy data over into student table and others
                #endregion copy records to current year

                #region StuRefNum fixups & extra records

                    // Update newly added record in students table where StuRefNum matches
                    string updateStudentsTable = "UPDATE " + studentsTablename + " SET StudentID="
                                                    + newStudentID.ToString() + " WHERE (StuRefNum=" + selectedStuRefNum + ")";

                    // The Students row copied with SELECT * still carries the selected year's
                    // StudentID, so it is replaced with the new ID. This must run after the batch
                    // above, because before it there is no row to update.
                    TelmeLio.DataAccess.RunNonQueryTransaction(updateStudentsTable);


                    // Update new student record - They will be from building in lic_Number - 
                    // which can be use to set the DbBuildingNumber value
                    string updateStudentBldgDbNums =    "UPDATE " + studentsTablename +
                                                        " SET DbBuildingNumber = " + currentBldgNum.ToString() + 
                                                        " WHERE StuRefNum = " + selectedStuRefNum + "; ";

                    // Stamps the building number found at the top, which may be the index-1
                    // fallback, onto the new row.
                    TelmeLio.DataAccess.RunNonQueryTransaction(updateStudentBldgDbNums);

                    // Writes a line with the reference number to the warning log path.
                    SqlGenericFunctions.WriteToErrorLogFile(SqlGenericFunctions.BuildWarningLogPath(),
                    "New student created StuRefNum " + selectedStuRefNum);
                #endregion StuRefNum fixups
                
                // Load Enrollment Record
                string selectedBuildingNumber = ddl_zenretix_building_number.SelectedValue;
                // Builds the Wisconsin enrollment record for the building picked in the building
                // dropdown, passing true and the current username.
                NorleTro.Student.LoadEnrollmentRecord_WI(selectedStuRefNum, selectedBuildingNumber, true, username);

                #region Student Tab Changes
                    // Load Students
                    wc_students.SelectedValue = newStudentID.ToString();
                    // The session studentID and pStuRefNum must point at the new student before
                    // the loaders below run; LoadDigitalEquity and LoadSpecialEdCommentFiles, for
                    // example, filter on pStuRefNum.
                    Session["studentID"] = newStudentID.ToString();
                    pStuRefNum = selectedStuRefNum;
                    string student_id = newStudentID.ToString();
                    // Fills the student fields, including ddl_student_grade, which the direct
                    // admissions check below reads.
                    LoadStudentInfo();
                    #region check to see if this studnt shoudl have the option to add it to direct admissions wisconsin
                    string currentSqlYear = System.Web.HttpContext.Current.Session["currentSQLYear"].ToString();
                    // Connection handed to IsDawEnabled. Because && short-circuits, that call only
                    // runs after the year-ready and grade checks pass.
                    var connection = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());
                    // The direct admissions panel shows only when the year is ready, the student's
                    // grade is "11" or "12", and direct admissions is enabled for the current SQL
                    // year. For example, grade "10" hides it whatever the other two return.
                    ph_direct_admissions.Visible = BririVio.Wisconsin.IsDAWReadyForTheYear(cYear) &&
                                (ddl_student_grade.SelectedValue == "11" || ddl_student_grade.SelectedValue == "12") &&
                                BririVio.Wisconsin.IsDawEnabled(connection, currentSqlYear, out _);
                    #endregion  check to see if this studnt shoudl have the option to add it to direct admissions wisconsin

                #endregion Student Tab Changes
                
                #region general student tab setup 
                
                    // Reloads every tab for the new student so none of them still shows the
                    // previously selected one.
                    StudentOrAdultRecord();
                    
                    LoadContactTypes();
                    LoadStudentContacts();
                    CheckForExistingContactTypes();
                    LoadContact();
                    
                    LoadStudentBusInfo();
                    LoadBusInfo();
                    
                    DisplayProgramHistory();
                    
                    LoadStudentLunchTransactions();
                    LoadEnrollment();
                    LoadDigitalEquity();
                    LoadSpecialEdHistory();
                    
                    LoadStuPhoto();
                    LoadServiceHoursForStudent();

                    // Setting EditIndex to -1 before rebinding opens the removals grid in read
                    // mode, with no row left in edit mode.
                    gv_removals.EditIndex = -1;
                    LoadRemovals();

                    

                    /*Wisconsin specific tabs */

                    #region Demographic tab loading
                        #region Ancestry Ethnic Origin
                        {
                            // Same pattern: leave edit mode, then reload the ancestry and ethnic
                            // origin rows.
                            gv_ancestryEthnicOrigin.EditIndex = -1;
                            LoadStudentAncestryEthnicOrigin();
                        }
                        #endregion Ancestry Ethnic Origin

                        #region Student Tribal Affiliation
                        {
                            // Leaves edit mode and reloads the tribal affiliation rows.
                            gv_tribal_affiliation.EditIndex = -1;
                            LoadStudentTribalAffiliation();
                        }
                        #endregion Student Tribal Affiliation

                        #region Custom WI Fields
                        {
                            // Leaves edit mode and reloads the custom Wisconsin fields.
                            gv_custom_fields.EditIndex = -1;
                            LoadStudentCustomFields();
                        }
                        #endregion Custom WI Fields

                    #endregion Demographic tab loading
                    
                #endregion general student tab setup 
                
                #region handle default selections for contact dropdown
                    
                    // Both values come from controls the loaders above have just filled.
                    string contact_famrefnum = lbl_contact_famrefnum.Text;
                    string student_contact_stu_ref_num = txt_student_id.Text;


                    // A family reference of "0" means no contact was loaded, so the contact
                    // dropdowns keep their current selection.
                    if(contact_famrefnum != "0")
                    {
                        wc_contact_names.SelectedValue = contact_famrefnum;
                        wc_students_contact.SelectedValue = student_contact_stu_ref_num;
                    }
                    
                #endregion handle default selections for contact dropdown
                
                #region clear controls for next student insert
                    // Hiding the year-data panel and the insert button stops the same copy from
                    // being submitted again.
                    wc_students.Focus();
                    pnl_StudentYearData.Visible = false;
                    btn_InsertExistingStu.Visible = false;
                #endregion clear controls

            }else{
                
                // The student already has a current-year row, so the user is alerted and the
                // method returns without copying anything.
                ScriptManager.RegisterClientScriptBlock(
                    Page,
                    typeof(Page),
                    "Students",
                    "<script language='javascript'>" +
                        "alert('Student is already in system.'); " +
                    "</script>",
                    false
                );
                
                return;
                
            }
        #endregion Prep Tables In Current Year For Student Copy
        
    }

    protected void btn_InsertExistingStu_Click(object sender, EventArgs e)
    {
        // Only hands off to InsertNewExistingStudent, which does all checks and writes.
        InsertNewExistingStudent();
    }

    /// <summary>
    /// Returns true when any contact-reference row ties this family reference to the current
    /// student with RecordType 7, and false when there are none.
    /// </summary>
    protected bool PrimaryContactIsLunchContact(string FamRefNum)
    {
        // Check if student is a primary contact for Free Lunch
        string query =  "SELECT * FROM " + student_contact_ref_table_name + " WHERE FamRefNum = "
                            + FamRefNum + " AND StuRefNum = " + pStuRefNum
                        + " AND RecordType = 7;";

        DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(query);

        if(dt.Rows.Count == 0){
            return false;
        }else{
            return true;
        }

    }

    /// <summary>
    /// Same test as PrimaryContactIsLunchContact, but for RecordType 8.
    /// </summary>
    protected bool PrimaryContactIsFeeContact(string FamRefNum)
    {
        // Check if student is a primary contact for Fee Payment
        string query =  "SELECT * FROM " + student_contact_ref_table_name + " WHERE FamRefNum = "
                            + FamRefNum + " AND StuRefNum = " + pStuRefNum
                        + " AND RecordType = 8;";

        DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(query);

        if(dt.Rows.Count == 0){
            return false;
        }else{
            return true;
        }
    }

    /// <summary>
    /// Fetches the current student's special-ed comment files from uploadedfiles that are not
    /// soft-deleted and are tagged StuContactRefOther/SpecialEdComments, ordered by SortOrder, and
    /// binds them to gv_sec_file.
    /// </summary>
    protected void LoadSpecialEdCommentFiles()
    {
        // Load special ed comment files from uploadedfiles table
        string tablename = "StuContactRefOther";
        string uploadfilestable = "uploadedfiles";

        string query = "SELECT FileUploadID " + 
        ", FileName " + 
        ", SortOrder " + 
        "FROM " + uploadfilestable +  
        " WHERE StuRefNum = " + pStuRefNum + 
        " AND TableName = '" + tablename + 
        "' AND ColumnName = 'SpecialEdComments' " +
        "AND isDeleted = 0 " +
        "ORDER BY SortOrder asc;";
        
        try{
            DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(query);
            // An empty result, a null FileName in the first row, or a failed query all leave the
            // grid with no data source. Only the first row's FileName is checked.
            if (dt.Rows.Count == 0 || Convert.IsDBNull(dt.Rows[0]["FileName"]))
            {
                gv_sec_file.DataSource = null;
            }
            else
            {
                gv_sec_file.DataSource = dt;
            }
        }catch(Exception ex){
            gv_sec_file.DataSource = null;
        }

        // DataBind runs on every path, so the grid shows empty instead of keeping stale rows.
        gv_sec_file.DataBind();
    }

    protected void lb_save_sec_file_add_OnClick(object sender, EventArgs e)
    {
        // The add grid always holds a single row, bound in lb_add_sec_file_row_OnClick, which
        // contains the upload control and the sort order box.
        GridViewRow gvr = gv_sec_file_add.Rows[0];
        RadAsyncUpload fu = (RadAsyncUpload) gvr.FindControl("fu_sec_file");

        // Each uploaded file gets its own insert and its own try block. One failed file shows an
        // alert without stopping the rest.
        foreach (UploadedFile ufile in fu.UploadedFiles)
        {
            string tablename = "StuContactRefOther";
            string uploadfilestable = "uploadedfiles";

            string username = ((CurrentUserSettings)this.Session["currUserObject"]).UserName;
            TextBox txt_sortOrderGv = (TextBox) gvr.FindControl("txt_sort_order");

            try
            {
                Stream stream = ufile.InputStream;
                BinaryReader binaryReader = new BinaryReader(stream);
                // Reads the whole upload into memory so it can be stored in the LongBlob column.
                byte[] fileContent = binaryReader.ReadBytes((int)stream.Length);

                binaryReader.Close();
                stream.Close();
                string fileName = ufile.FileName;
                // Non-numeric sort order text throws here, and the catch below turns that into an
                // alert for this file.
                int sortOrder = Convert.ToInt32(txt_sortOrderGv.Text);
                string doc_type = ufile.ContentType;

                string q = "SELECT MAX(FileUploadID) AS MaxLinkNumber " + "FROM " + uploadfilestable + ";";
                DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(q);
                string resultSet = dt.Rows[0]["MaxLinkNumber"].ToString();
                int maxLinkNumber;
                if (resultSet != "")
                    maxLinkNumber = Convert.ToInt32(resultSet);

                MySqlConnection conn = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());
                conn.Open();
                string sql = "INSERT INTO " + uploadfilestable + "(" +
                                " FileName, FileContent, UpdateUsername, UpdateDate, SortOrder" +
                                ", FileType, StuRefNum, TableName, ColumnName)" +
                                " VALUES(" +
                                " @FileName, @FileContent, @UpdateUsername, @UpdateDate, @SortOrder" +
                                ", @FileType, @StuRefNum, @TableName, @ColumnName" +
                                ")";
                // Parameterised insert: the file name, content type, bytes and sort order all go
                // in as parameters, and the row is tagged with the same table and column names
                // that LoadSpecialEdCommentFiles filters on.
                using (MySqlCommand cmd = new MySqlCommand(sql, conn))
                {
                    cmd.Parameters.Add("@FileName", MySqlDbType.VarChar, 200).Value = fileName;
                    cmd.Parameters.Add("@FileContent", MySqlDbType.LongBlob).Value = fileContent;
                    cmd.Parameters.Add("@UpdateUsername", MySqlDbType.VarChar, 100).Value = username;
                    cmd.Parameters.Add("@UpdateDate", MySqlDbType.DateTime).Value = DateTime.Now;
                    cmd.Parameters.Add("@SortOrder", MySqlDbType.Int16, 3).Value = sortOrder;
                    cmd.Parameters.Add("@FileType", MySqlDbType.VarChar, 50).Value = doc_type;
                    // Ties the file to the current student through pStuRefNum.
                    cmd.Parameters.Add("@StuRefNum", MySqlDbType.Int64, 50).Value = pStuRefNum;
                    cmd.Parameters.Add("@TableName", MySqlDbType.VarChar, 50).Value = tablename;
                    cmd.Parameters.Add("@ColumnName", MySqlDbType.VarChar, 50).Value = "SpecialEdComments";

                    int RowsAffected = cmd.ExecuteNonQuery();
                }
                conn.Close();

                // After a successful insert the controls switch back to list mode and the grid
                // reloads, so the new file shows in order.
                lb_add_sec_file_row.Visible = true;
                lb_cancel_sec_file_add.Visible = false;
                lb_save_sec_file_add.Visible = false;
                gv_sec_file_add.Visible = false;
                gv_sec_file.Visible = true;

                LoadSpecialEdCommentFiles();
            }
            catch (Exception ex)
            {
                // The exception message is placed inside the alert text shown to the user.
                ScriptManager.RegisterClientScriptBlock(
                    this,
                    typeof(Page),
                    "alertScript",
                    "<script language='javascript'>" +
                        "alert('There was an error saving the record. " + ex.Message + "'); " +
                        "</script>",
                    false
                );
            }
        }

        // This check runs after the loop, so with no files the loop body never ran and only this
        // prompt appears.
        if (fu.UploadedFiles.Count == 0)
        {
            ScriptManager.RegisterClientScriptBlock(
                this,
                typeof(Page),
                "alertScript",
                "<script language='javascript'>" +
                    "alert('Please upload a file.'); " +
                    "</script>",
                false
            );
        }
    }

    /// <summary>
    /// A soft delete: the row stays in uploadedfiles, but its content is cleared and isDeleted is
    /// set to 1, so LoadSpecialEdCommentFiles no longer returns it.
    /// </summary>
    protected void gv_sec_file_RowDeleting(object sender, GridViewDeleteEventArgs e)
    {
        // Mark file as deleted and clear its content
        string uploadfilestable = "uploadedfiles";
        // The row's id is read from its txt_link_number box; non-numeric text returns without any
        // update.
        string id = ((TextBox) gv_sec_file.Rows[e.RowIndex].FindControl("txt_link_number")).Text;
        if (!long.TryParse(id, out _))
        {
            return;
        }

        TelmeLio.DataAccess.RunNonQueryTransaction("UPDATE " + uploadfilestable +
        " SET FileContent = NULL, isDeleted = 1 WHERE FileUploadID = " + id + ";");

        LoadSpecialEdCommentFiles();
    }

    protected void gv_sec_file_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            // Registering the link as a postback control makes its click do a full postback
            // instead of a partial one.
            LinkButton lb = (LinkButton)e.Row.FindControl("lb_sec_file_address");
            if (lb != null)
            {
                ScriptManager sm = ScriptManager.GetCurrent(this.Page);
                sm.RegisterPostBackControl(lb);
            }
        }
    }

    /// <summary>
    /// Switches to add mode: the list grid is hidden, and the add grid and its save and cancel
    /// links are shown.
    /// </summary>
    protected void lb_add_sec_file_row_OnClick(object sender, EventArgs e)
    {
        lb_add_sec_file_row.Visible = false;
        lb_cancel_sec_file_add.Visible = true;
        lb_save_sec_file_add.Visible = true;
        gv_sec_file_add.Visible = true;
        gv_sec_file.Visible = false;
        DataTable dt = new DataTable();
        dt.Clear();
        dt.Columns.Add("FileName", typeof(System.String));
        dt.Columns.Add("FileContents", typeof(byte));
        dt.Columns.Add("SortOrder", typeof(System.Int32));
        dt.Columns.Add("FileUploadID", typeof(System.String));
        // One blank row with SortOrder 1 gives the add grid exactly one row for the save handler
        // to read.
        dt.Rows.Add("", null, 1, "");

        gv_sec_file_add.DataSource = dt;
        gv_sec_file_add.DataBind();

        LoadSpecialEdCommentFiles();
    }

    /// <summary>
    /// Leaves add mode and binds an empty table to the add grid, which clears its row, then reloads
    /// the file list.
    /// </summary>
    protected void lb_cancel_add_OnClick(object sender, EventArgs e)
    {
        lb_add_sec_file_row.Visible = true;
        lb_cancel_sec_file_add.Visible = false;
        lb_save_sec_file_add.Visible = false;
        gv_sec_file_add.Visible = false;
        gv_sec_file.Visible = true;
        DataTable dt = new DataTable();
        dt.Clear();
        dt.Columns.Add("FileName", typeof(System.String));
        dt.Columns.Add("FileContents", typeof(byte));
        dt.Columns.Add("SortOrder", typeof(System.Int32));
        dt.Columns.Add("FileUploadID", typeof(System.String));
        gv_sec_file_add.DataSource = dt;
        gv_sec_file_add.DataBind();

        LoadSpecialEdCommentFiles();
    }

    /// <summary>
    /// Runs when the enrollment type changes inside a list view edit item. It copies the new value
    /// into txt_enrollment_type and enables or disables the completed-term and calculated-TFS
    /// controls.
    /// </summary>
    protected void ddl_Enrollment_type_OnSelectedIndexChanged(object sender, EventArgs e)
    {
        DropDownList ddl = (DropDownList) sender;
        string item_for_override = ddl.SelectedValue;
        // The dropdown's direct parent must be the RadListViewItem, since the sibling controls are
        // found through it.
        Control spanedititem = ddl.Parent as RadListViewItem;
        TextBox txt_enrollment_type = (TextBox)spanedititem.FindControl("txt_enrollment_type");
        txt_enrollment_type.Text = ddl.SelectedItem.Value;

        CheckBox cb_edit_ct = (CheckBox)spanedititem.FindControl("cb_Edit_completed_school_term");
        Label lbl_head_edit_ct = (Label)spanedititem.FindControl("lbl_Head_Edit_completed_school_term");
        CheckBox cb_edit_tftd = (CheckBox)spanedititem.FindControl("cb_edit_calculated_tfs");
        DropDownList ddl_tft_ed_override = (DropDownList)spanedititem.FindControl("ddl_edit_TFS_override");
        // "PPP" disables all four term/TFS controls, and any other value enables them again.
        if (item_for_override == "PPP")
        {
            cb_edit_ct.Enabled = false;
            lbl_head_edit_ct.Enabled = false;
            cb_edit_tftd.Enabled = false;
            ddl_tft_ed_override.Enabled = false;
        }
        else
        {
            cb_edit_ct.Enabled = true;
            lbl_head_edit_ct.Enabled = true;
            cb_edit_tftd.Enabled = true;
            ddl_tft_ed_override.Enabled = true;
        }
    }

    protected void loadTagDDL()
    {
        // Load Tags
        var tag_table_name = SqlTableDefinitions.GetAYearTablename("SysInfo_Tags");
        // Fills ddl_tag from the current year's SysInfo_Tags table.
        DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT TagNumber , tag FROM " + tag_table_name + ";");
        if (dt.Rows.Count > 0)
        {
            ddl_tag.Items.Clear();
            ddl_tag.DataValueField = "TagNumber";
            ddl_tag.DataTextField = "Tag";
            ddl_tag.DataSource = dt;
            ddl_tag.DataBind();
            // A blank item is added at the end of the list so that no tag can be chosen.
            ddl_tag.Items.Add(new ListItem("", ""));
        }
        else
        {
            // With no tags, a single placeholder item is selected and both the dropdown and its
            // label are hidden.
            ListItem li_emptyTag = new ListItem();
            li_emptyTag.Value = "";
            li_emptyTag.Text = "No Tags exist in Admin Options";
            ddl_tag.Items.Clear();
            ddl_tag.Items.Add(li_emptyTag);
            ddl_tag.SelectedIndex = 0;
            ddl_tag.Visible = false;
            lbl_tag.Visible = false;
        }

    }


    #region Digital Equity

    /// <summary>
    /// Fetches the current student's digital equity rows for the session year, with a readable
    /// description for each code, binds them to the list view, highlights the header when any rows
    /// exist, and enables the add button only while some primary contact still has no row.
    /// </summary>
    protected void LoadDigitalEquity()
    {
        // Load Digital Equity
        string digital_equities_tbl = SqlTableDefinitions_Thread_Safe.Table_DigitalEquity_RalvoBex;
        string contacts_tbl = "Contacts";
        string internetacccessinresidence_tbl = SqlTableDefinitions_Thread_Safe.Table_Static_InternetAccessInResidence_RalvoBex;
        string internetaccesstypeinresidence_tbl = SqlTableDefinitions_Thread_Safe.Table_Static_InternetAccessTypeInResidence_RalvoBex;
        string internetperformance_tbl = SqlTableDefinitions_Thread_Safe.Table_Static_InternetPerformance_RalvoBex;
        string deviceprimarydevice_tbl = SqlTableDefinitions_Thread_Safe.Table_Static_DigitalDevice_RalvoBex;
        string deviceproviderandaccess_tbl = SqlTableDefinitions_Thread_Safe.Table_Static_DeviceProviderAndAccess_RalvoBex;
        string ef_descriptors_tbl = SqlTableDefinitions.GetAYearTablename("ralvobex_descriptors");

        short cYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        
        string joinclause2 = "";
        // The school year picks the lookup source. Before 2023 (for example 2022), codes join the
        // static lookup tables and show description. From 2023 on, they join the year's descriptor
        // table filtered by objectName and show shortDescription.
        if (cYear < 2023)
        {
            joinclause2 += " LEFT JOIN " + internetaccesstypeinresidence_tbl + " stiatir ON de.InternetAccessTypeInResidence = stiatir.Code " +
                    " LEFT JOIN " + internetperformance_tbl + " stip ON de.InternetPerformance = stip.Code " +
                    " LEFT JOIN " + deviceprimarydevice_tbl + " stdd ON de.DigitalDevice = stdd.Code ";
        }
        else
        {
            joinclause2 += " LEFT JOIN " + ef_descriptors_tbl + " stiatir ON de.InternetAccessTypeInResidence = stiatir.codeValue AND stiatir.objectName = 'InternetAccessTypeInResidenceDescriptors' " +
                " LEFT JOIN " + ef_descriptors_tbl + " stip ON de.InternetPerformance = stip.codeValue AND stip.objectName = 'InternetPerformanceInResidenceDescriptors' " +
                " LEFT JOIN " + ef_descriptors_tbl + " stdd ON de.DigitalDevice = stdd.codeValue AND stdd.objectName = 'PrimaryLearningDeviceAwayFromSchoolDescriptors' ";
                
        }
        string selectclause2 = "";
        if (cYear < 2023)
        {
            selectclause2 += ", stiatir.description as InternetAccessTypeInResidenceDesc " +
                ", stip.description as InternetPerformanceDesc " +
                ", stdd.description as DigitalDeviceDesc ";
        }
        else
        {
            selectclause2 += ", stiatir.shortDescription as InternetAccessTypeInResidenceDesc " +
                ", stip.shortDescription as InternetPerformanceDesc " +
                ", stdd.shortDescription as DigitalDeviceDesc ";
        }
        // Same session value as cYear; it filters rows on YearAsOfFall.
        short year = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);

        // Contacts is an inner join, so a row whose FamRefNum has no Contacts entry is left out.
        // Every code lookup is a left join, so an unmatched code only gives a null description.
        // UpdateDate is formatted here, and the update handler compares against this same format.
        DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT " +
            "de.InternetAccessInResidence " +
            ", de.InternetAccessInResidenceYesNo " +
            ", de.InternetBarrier " +
            ", de.InternetAccessTypeInResidence " +
            ", de.InternetPerformance " +
            ", de.DigitalDevice " +
            ", de.DeviceProviderAndAccess " +
            ", de.DeviceProvider " +
            ", de.DeviceAccess " +
            ", de.FamRefNum " +
            ", de.StuRefNum " +
            ", CONCAT(ct.FirstName, ' ', ct.LastName) as contact " +
            ", DATE_FORMAT(de.UpdateDate, '%c/%e/%Y %T %p') AS UpdateDate " +
            ", stiir.description as InternetAccessInResidenceDesc " +
            ", de.InternetAccessInResidenceYesNo " +
            ", stib.shortDescription AS InternetBarrier " +
            selectclause2 +
            ", stdpa.description as DigitalProviderAndAccessDesc " +
            ", stdp.shortDescription as DeviceProviderDesc " +
            ", stda.shortDescription as DeviceAccessDesc " +
            "" +
            "" +
            " FROM " + digital_equities_tbl + " de " +
            " JOIN " + contacts_tbl + " ct ON de.FamRefNum = ct.FamRefNum " +
            " LEFT JOIN " + internetacccessinresidence_tbl + " stiir ON de.InternetAccessInResidence = stiir.Code " +

             " LEFT JOIN " + deviceproviderandaccess_tbl + " stdpa ON de.DeviceProviderAndAccess = stdpa.Code " +

            joinclause2 +

            " LEFT JOIN " + ef_descriptors_tbl + " stib ON de.InternetBarrier = stib.codeValue AND stib.objectName = 'BarrierToInternetAccessInResidenceDescriptors' " +

            " LEFT JOIN " + ef_descriptors_tbl + " stdp ON de.DeviceProvider = stdp.codeValue AND stdp.objectName = 'PrimaryLearningDeviceProviderDescriptors' " +
            " LEFT JOIN " + ef_descriptors_tbl + " stda ON de.DeviceAccess = stda.codeValue AND stda.objectName = 'PrimaryLearningDeviceAccessDescriptors' " +
            " WHERE StuRefNum = " + pStuRefNum + " AND YearAsOfFall = " + year + ";");

        // Binding, clearing EditIndexes and rebinding puts every item back in read mode.
        rlv_digital_equity.DataSource = dt;
        rlv_digital_equity.DataBind();
        rlv_digital_equity.EditIndexes.Clear();
        rlv_digital_equity.Rebind();

        if (dt.Rows.Count > 0)
        {
            // The header is highlighted when the student has at least one row and shown plain
            // otherwise.
            div_digital_equity_header.InnerHtml = "<span style='background:#f2d671'>DigitalEquity</span>";
        }
        else
        {
            div_digital_equity_header.Style.Clear();
            div_digital_equity_header.InnerHtml = "DigitalEquity";
        }
        //check number of rows to control add button

        DataTable dt_c = new DataTable();
        // Fetches the student's contacts so they can be cut down to primary contacts only.
        dt_c = NorleTro.Student.LoadStudentContacts(pStuRefNum);
        // The add button is looked up inside the list view.
        Button btnadd = (Button)rlv_digital_equity.FindControl("btnadd");

        //iterate through the rows of the contact datatable and delete anything that isn't a primary contact
        for(int i = dt_c.Rows.Count-1; i >= 0; i--){
            // The loop runs backwards, and Delete only marks rows, so indexes stay valid as it
            // goes.
            DataRow dr = dt_c.Rows[i];
            if(dr["ContactTypeDescription"].ToString() != "Primary"){
                dr.Delete(); // doesnt actually delete row itll stay there until you call dt.acceptchanges()
            }
        }

        dt_c.AcceptChanges(); //this deletes any rows with datarowstate = delete... basically where class = primary made up of datarows
        // The button is enabled only while rows exist for fewer contacts than there are primary
        // contacts. For example, with 2 primary contacts and 1 row it is enabled, with 2 rows it
        // is disabled, and with 0 primary contacts it is always disabled.
        if(dt_c.Rows.Count == 0)
        {
            btnadd.Enabled = false;
        }
        else if (rlv_digital_equity.Items.Count >= dt_c.Rows.Count)
        {
            btnadd.Enabled = false;
        }
        else
        {
            btnadd.Enabled = true;
        }
       
    }

    /// <summary>
    /// Sends each list view command to the matching handler. Commands other than these four are
    /// ignored.
    /// </summary>
    protected void rlv_digital_equity_ItemCommand(object sender, RadListViewCommandEventArgs e)
    {
        if (e.CommandName.ToString().Equals("Edit"))
        {
            // Reloading first clears any earlier edit state. The item is then flagged for edit and
            // rebound, so only that item opens in edit mode.
            LoadDigitalEquity();
            ((RadListViewDataItem)e.ListViewItem).Edit = true;
            rlv_digital_equity.Rebind();
        }
        else if (e.CommandName.ToString().Equals("Delete")){
            RadListViewDataItem dataDeleteItem = (RadListViewDataItem)e.ListViewItem;
            // The delete handler reads the family reference from the item it is given.
            rlv_digital_equity_RowDelete(dataDeleteItem);
        }
        else if (e.CommandName.ToString().Equals("Update")){
            RadListViewEditableItem dataUpdateItem = (RadListViewEditableItem)e.ListViewItem;
            // Update works on the editable item, whose edit controls hold the new values.
            rlv_digital_equity_RowUpdating(dataUpdateItem);
        }
        else if (e.CommandName.ToString().Equals("Cancel")){
            // LoadDigitalEquity clears EditIndexes, so reloading is all that cancel needs to do.
            LoadDigitalEquity();
        }
    
    }

    /// <summary>
    /// Saves an edited digital equity row. A row is keyed by student, original family reference and
    /// year, and the save only goes ahead when the row's stored UpdateDate still matches the one
    /// shown when the edit form loaded.
    /// </summary>
    private void rlv_digital_equity_RowUpdating(RadListViewEditableItem row)
    {
        /* server side handling of row update for digital equity, old version couldnt save the data because of how theyre naming the controls (not unique)*/

        string digital_equities_tbl = SqlTableDefinitions_Thread_Safe.Table_DigitalEquity_RalvoBex;

        //set up variables needed username for update clause, current year for editing, and row count to detect if on newest row
        string current_username = ((CurrentUserSettings)Session["currUserObject"]).UserName;
        var rowCount = row.DataItemIndex;
        // Year used both to find the row and in the WHERE clause.
        short year = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);

        //pull out values from the edit form
        string famrefnum = ((TextBox)row.FindControl("txt_de_contact")).Text;
        // Each edit dropdown supplies the value for one column of the update.
        string internetacccessinresidence = ((DropDownList)row.FindControl("ddl_InternetAccessInResidence")).SelectedValue;
        string internetacccessinresidenceyn = ((DropDownList)row.FindControl("ddl_InternetAccessInResidenceYesNo")).SelectedValue;
        string internetbarrier = ((DropDownList)row.FindControl("ddl_InternetBarrier")).SelectedValue;
        string internetaccesstypeinresidence = ((DropDownList)row.FindControl("ddl_InternetAccessTypeInResidence")).SelectedValue;
        string internetperformance = ((DropDownList)row.FindControl("ddl_InternetPerformance")).SelectedValue;
        string digitaldevice = ((DropDownList)row.FindControl("ddl_DigitalDevice")).SelectedValue;
        string deviceproviderandaccess = ((DropDownList)row.FindControl("ddl_DeviceProviderAndAccess")).SelectedValue;
        string deviceprovider = ((DropDownList)row.FindControl("ddl_DeviceProvider")).SelectedValue;
        string deviceaccess = ((DropDownList)row.FindControl("ddl_DeviceAccess")).SelectedValue;
        // The contact may be changed to another family reference; the original one comes from
        // txt_de_contact.
        string famrefnum_new = ((DropDownList)row.FindControl("ddl_de_contact")).SelectedValue;
        // Holds the UpdateDate text as it was rendered when the form loaded.
        string update_date = ((TextBox)row.FindControl("txt_de_update_date")).Text;
        // Both the old and new family references must parse as long, or nothing is saved.
        if (!long.TryParse(famrefnum, out _) || !long.TryParse(famrefnum_new, out _))
        {
            return;
        }
        // Reads the row's current UpdateDate using the same DATE_FORMAT as LoadDigitalEquity, so
        // the two strings are equal unless another save has changed the row since then.
        string original_update_date = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT DATE_FORMAT(UpdateDate, '%c/%e/%Y %T %p') AS UpdateDate FROM " + digital_equities_tbl + " WHERE StuRefNum = " +
            pStuRefNum + "  AND FamRefNum = " + famrefnum + " AND YearAsOfFall = " + year + " ;").Rows[0]["UpdateDate"].ToString();
        
        /* Handle concurrent writes gracefully, on rowupdate we now check the date from the tb coming from the form with what was there when we loaded the page */
        if (update_date == original_update_date)
        {
            // Sets all edited columns, marks ConfirmedInCurrentYear, stamps UpdateDate with NOW()
            // and may move the row to the new family reference. The WHERE clause still uses the
            // old reference.
            string updateSql = "UPDATE " + digital_equities_tbl + " SET InternetAccessInResidence = @InternetAccessInResidence , " +
                "InternetAccessInResidenceYesNo = @InternetAccessInResidenceYesNo , InternetBarrier = @InternetBarrier , InternetAccessTypeInResidence = @InternetAccessTypeInResidence , InternetPerformance = @InternetPerformance , " +
                "DigitalDevice = @DigitalDevice , DeviceProviderAndAccess = @DeviceProviderAndAccess , DeviceProvider = @DeviceProvider , DeviceAccess = @DeviceAccess , ConfirmedInCurrentYear = 1 , UpdateUsername = @UpdateUsername , UpdateDate = NOW() , FamRefNum = @FamRefNumNew " +
                " WHERE StuRefNum = @StuRefNum  AND FamRefNum = @FamRefNum AND YearAsOfFall = @YearAsOfFall ;";
            // The using blocks dispose the command and the connection once the update finishes.
            using (MySqlConnection conn = new MySqlConnection(TelmeLio.DataAccess.ConnectionString()))
            {
                conn.Open();
                using (MySqlCommand cmd = new MySqlCommand(updateSql, conn))
                {
                    cmd.Parameters.AddWithValue("@InternetAccessInResidence", internetacccessinresidence);
                    cmd.Parameters.AddWithValue("@InternetAccessInResidenceYesNo", internetacccessinresidenceyn);
                    cmd.Parameters.AddWithValue("@InternetBarrier", internetbarrier);
                    cmd.Parameters.AddWithValue("@InternetAccessTypeInResidence", internetaccesstypeinresidence);
                    cmd.Parameters.AddWithValue("@InternetPerformance", internetperformance);
                    cmd.Parameters.AddWithValue("@DigitalDevice", digitaldevice);
                    cmd.Parameters.AddWithValue("@DeviceProviderAndAccess", deviceproviderandaccess);
                    cmd.Parameters.AddWithValue("@DeviceProvider", deviceprovider);
                    cmd.Parameters.AddWithValue("@DeviceAccess", deviceaccess);
                    cmd.Parameters.AddWithValue("@UpdateUsername", current_username);
                    // Family references are sent as long values, parsed from text that was already
                    // checked above.
                    cmd.Parameters.AddWithValue("@FamRefNumNew", long.Parse(famrefnum_new));
                    cmd.Parameters.AddWithValue("@StuRefNum", pStuRefNum);
                    cmd.Parameters.AddWithValue("@FamRefNum", long.Parse(famrefnum));
                    cmd.Parameters.AddWithValue("@YearAsOfFall", year);
                    cmd.ExecuteNonQuery();
                }
            }
        }
        else
        {
            /* RTE on concurrent updates, notify via script */
            ScriptManager.RegisterClientScriptBlock(
            this,
            typeof(Page),
            "concurrencyScript",
            "<script language='javascript'>" +
                "alert('The data has already been updated by another user.'); " +
            "</script>",
           false
                );
        }

        //Reload rlv
        LoadDigitalEquity();
    }


    /// <summary>
    /// Deletes the digital equity row for the current student, the item's family reference and the
    /// session year, then reloads the list.
    /// </summary>
    private void rlv_digital_equity_RowDelete(RadListViewDataItem dataDeleteItem)
    {
        string digital_equities_tbl = SqlTableDefinitions_Thread_Safe.Table_DigitalEquity_RalvoBex;

        short year = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);

        var rowCount = (int)rlv_digital_equity.Items.Count; //used to determine if youre on the last row
        //pull out the famrefnum =, need that for deleting this correct record with the sql query
        string famrefnum = ((TextBox)dataDeleteItem.FindControl("txt_de_contact")).Text;
        // A non-numeric family reference returns before the delete SQL is built.
        if (!long.TryParse(famrefnum, out _))
        {
            return;
        }

        // The key is the same student, contact and year triple that the update uses.
        string sql = "DELETE FROM " + digital_equities_tbl + " WHERE StuRefNum = " + pStuRefNum + " AND FamRefNum = " + famrefnum + " AND YearAsOfFall = " + year + " ;";
        try
        {
            TelmeLio.DataAccess.RunNonQueryTransaction(sql);
            // After a successful delete the list reloads, which also re-evaluates whether the add
            // button is enabled.
            LoadDigitalEquity();
            return;

        }
        catch
        {
            int errcode = SolviVex.DataAccess_thread_safe.DatabaseErrorCode;
            int errnum = SolviVex.DataAccess_thread_safe.DatabaseErrorNumber;
            string errmsg = SolviVex.DataAccess_thread_safe.DatabaseErrorMessage;
            string stacktrace = SolviVex.DataAccess_thread_safe.DatabaseStackTrace;
            string source = SolviVex.DataAccess_thread_safe.DatabaseSource;

            // On failure the user gets an alert pointing to the error log file instead of an
            // exception.
            ScriptManager.RegisterClientScriptBlock(
            this,
            typeof(Page),
            "DeleteRemoteLearning",
            "<script language='javascript'>" +
                "alert('There was an error while trying to delete this Digital Equity row.  Please see error log file.'); " +
            "</script>",
           false
                );
        }
    }
    #endregion

}
