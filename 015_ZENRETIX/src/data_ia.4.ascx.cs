/*
 * Adds a student who already exists in another year into the selected year, manages special
 * education comment file uploads, fills the tag dropdown, and lists, edits and deletes digital
 * equity rows for the current student. The methods share the class member pStuRefNum as the
 * current student key, and read the username from Session["currUserObject"] and the year from
 * Session["schoolSpecsYear"]. Numeric values taken from hidden fields, textboxes and dropdowns
 * pass IsSqlInteger before they are joined into SQL text. After each change the matching load
 * method runs again, so the grids show what the database now holds.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using TelmeLio;
using System.Data;
using PrireTia;
using Telerik.Web.UI;
using ZENRETIXAdmin;
using NorleTro;
using System.Web.UI.HtmlControls;
using System.Net.Sockets;
using System.IO;
using System.ServiceProcess;

public partial class controls_student_data_ia : System.Web.UI.UserControl
{
    /// <summary>
    /// Returns true only when the text parses as a 64-bit signed integer. For example, "123" and
    /// "-5" pass, while "12a", "", null and "9223372036854775808" fail. The default integer style
    /// also accepts leading and trailing spaces, so " 42 " passes. Callers use this check before
    /// placing a value straight into SQL text.
    /// </summary>
    private static bool IsSqlInteger(string value)
    {
        long number;
        return long.TryParse(value, out number);
    }

    /// <summary>
    /// Reads the student key, source year and admission grade from hidden fields, and stops without
    /// any message if the key is not an integer. If the student is not yet in the selected year's
    /// Students table, it clears the related tables and copies the student row from the source
    /// year. It then inserts default rows, adjusts flags, assigns a new StudentID and building
    /// number, logs the event, queues state events and reloads every section of the page. If the
    /// student is already there, it only shows an alert.
    /// </summary>
    protected void InsertNewExistingStudent()
    {
        string stuRefNum = hdn_ExStuRefNum.Value;
        if (!IsSqlInteger(stuRefNum))
        {
            return;
        }
        // The source year is passed to the thread-safe GetAYearTablename to pick the Students
        // table the row is copied from. All the other table names use the one-argument call, which
        // gives the selected year's tables.
        string value = hdn_ExStuYear.Value;
        string admissionGrade = hdn_ExGrade.Value;
        // If the current building's license number is 0, the building at index 1 is used instead.
        // Convert.ToInt16 throws if the value does not fit in a short.
        int CurrentBuildingNumber = Convert.ToInt16(Lic_Specs.CurrentBuildingSpecs().lic_Number);
        if (CurrentBuildingNumber == 0)
        {
            CurrentBuildingNumber = Convert.ToInt16(Lic_Specs.GetABuildingSpecsByIndex(1).lic_Number);
        }
        string student_tbl_for_selected_year = SqlTableDefinitions.GetAYearTablename("Students");
        string student_tbl = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", value, null);
        string removals_tbl_for_selected_year = SqlTableDefinitions.GetAYearTablename("Removals");
        string student_lunch_tbl_for_selected_year = SqlTableDefinitions.GetAYearTablename("StudentLunch");
        string enrollment_hist_tbl_for_selected_year = SqlTableDefinitions.GetAYearTablename("EnrollmentHistoryV3");
        string scheduleGradesOther_tbl_for_selected_year = SqlTableDefinitions.GetAYearTablename("ScheduleGradesOther");
        string attLastLocation_tbl_for_selected_year = SqlTableDefinitions.GetAYearTablename("AttLastLocation");
        // This lookup against the selected year decides the branch. An empty result means the
        // student still has to be added; any row means the alert branch runs.
        DataTable this_student_dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT * FROM " + student_tbl_for_selected_year + " WHERE StuRefNum = " + stuRefNum, null);
        if (this_student_dt.Rows.Count == 0)
        {
            string Username = ((CurrentUserSettings)Session["currUserObject"]).UserName;
            string safeUsername = MySql.Data.MySqlClient.MySqlHelper.EscapeString(Username);
            string includedInADA = "0";
            int newStudentID = 0;
            // The seed 0, the admission grade and the "0" ADA flag go into CreateNewStudentID. The
            // ID it returns is written to StudentID later and selected in wc_students.
            newStudentID = CreateNewStudentID(newStudentID, admissionGrade, includedInADA);

            string StudentID_InsertQuery = "";
            string PreSchoolUpdateQuery = "";
            string IEPUpdateQuery = "";
            string atRiskUpdateQuery = "";
            string buildingNumberUpdateQuery = "";
            string scheduleGradesTable = SqlTableDefinitions.GetAYearTablename("ScheduleGrades");

            // Each table that this method later writes for this StuRefNum goes through
            // CheckAndClearTableBeforeCreatingNewStudent before any insert runs. Enrollment
            // history is included only for IA buildings, and the two schedule grade tables only
            // when the building is not attendance-only.
            SqlGenericFunctions.CheckAndClearTableBeforeCreatingNewStudent(student_tbl_for_selected_year, stuRefNum.ToString());
            SqlGenericFunctions.CheckAndClearTableBeforeCreatingNewStudent(removals_tbl_for_selected_year, stuRefNum.ToString());
            SqlGenericFunctions.CheckAndClearTableBeforeCreatingNewStudent(student_lunch_tbl_for_selected_year, stuRefNum.ToString());
            if (Lic_Specs.CurrentBuildingSpecs().lic_State == "IA")
            {
                SqlGenericFunctions.CheckAndClearTableBeforeCreatingNewStudent(enrollment_hist_tbl_for_selected_year, stuRefNum.ToString());
            }
            if (!Lic_Specs.CurrentBuildingSpecs().lic_ATTENDANCE_ONLY)
            {
                SqlGenericFunctions.CheckAndClearTableBeforeCreatingNewStudent(scheduleGradesTable, stuRefNum.ToString());
                SqlGenericFunctions.CheckAndClearTableBeforeCreatingNewStudent(scheduleGradesOther_tbl_for_selected_year, stuRefNum.ToString());
            }

            SqlGenericFunctions.CheckAndClearTableBeforeCreatingNewStudent(attLastLocation_tbl_for_selected_year, stuRefNum.ToString());

            // Default rows for the new year are a lunch row with status 'P' and charges allowed, a
            // schedule grades row with every total set to zero, and a last-location row set to 0.
            // The username is escaped because it sits inside single quotes.
            string table_inserts = "" +
                "INSERT INTO " + student_lunch_tbl_for_selected_year + "(StuRefNum, LunchStatus, IsAllowedCharges, UpdateUsername, UpdateDate) " +
                "VALUES (" + stuRefNum + ", 'P', 1,'" + safeUsername + "', NOW()); " +
                "INSERT INTO " + scheduleGradesOther_tbl_for_selected_year + "(StuRefNum, Earned, Attempted, GradePoints, PrevNumRaisedGrades, UpdateUsername, UpdateDate) " +
                "VALUES (" + stuRefNum + ", 0.000000, 0.000000, 0.000000, 0, '" + safeUsername + "', NOW()); " +
                "INSERT INTO " + attLastLocation_tbl_for_selected_year + " (StuRefNum, LastLocation, UpdateUsername, UpdateDate) " +
                "VALUES (" + stuRefNum + ", 0, '" + safeUsername + "', NOW());";

            // INSERT ... SELECT * has no column list, so the source and target Students tables
            // must have the same columns in the same order. The copy and the three default inserts
            // are sent together in one RunNonQueryTransaction call.
            string insert_new_student_query = "INSERT INTO " + student_tbl_for_selected_year + " SELECT * FROM " + student_tbl + " WHERE stuRefNum = " + stuRefNum + "; " + table_inserts;

            TelmeLio.DataAccess.RunNonQueryTransaction(insert_new_student_query);

            // The copied row is read back so its flags can be checked. Rows[0] throws if the copy
            // did not produce a row.
            DataTable new_student_dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT * FROM " + student_tbl_for_selected_year + " WHERE stuRefNum = '" + stuRefNum + "';", null);

            string preSchlIndVal = new_student_dt.Rows[0]["PreschoolAttendance"].ToString();
            PreSchoolUpdateQuery = "";
            // PreschoolAttendance is set to 1 only when it is "0" and the session year is after
            // 2015. For example, 2016 with "0" gets the update, but 2015 does not. A missing
            // session year converts to 0, so no update is made.
            if (preSchlIndVal == "0" &&
                Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]) > 2015)
            {
                PreSchoolUpdateQuery = "UPDATE " + student_tbl_for_selected_year + " SET PreschoolAttendance = 1 WHERE StuRefNum = " + stuRefNum + ";";
            }
            string iepValue = new_student_dt.Rows[0]["IepValue"].ToString();
            IEPUpdateQuery = "";
            // Any value other than "0" becomes 3, for example "1" or "2". A NULL column reads as
            // "" through DBNull.ToString(), so it is also set to 3.
            if (iepValue != "0")
            {
                IEPUpdateQuery = "UPDATE " + student_tbl_for_selected_year + " SET IepValue = 3 WHERE StuRefNum = " + stuRefNum + "; ";
            }
            // AtRisk follows the same rule as IepValue: anything other than "0", including NULL,
            // becomes 3.
            string atRiskVal = new_student_dt.Rows[0]["AtRisk"].ToString();
            atRiskUpdateQuery = "";
            if (atRiskVal != "0")
            {
                atRiskUpdateQuery = "UPDATE " + student_tbl_for_selected_year + " SET AtRisk = 3 WHERE StuRefNum = " + stuRefNum + "; ";
            }

            StudentID_InsertQuery = "UPDATE " + student_tbl_for_selected_year + " SET StudentID=" + newStudentID.ToString() + " WHERE (StuRefNum=" + stuRefNum + "); ";
            buildingNumberUpdateQuery = "UPDATE " + student_tbl_for_selected_year + " SET DbBuildingNumber = " + CurrentBuildingNumber.ToString() + " WHERE StuRefNum = " + stuRefNum + "; ";

            // Skipped updates are empty strings and add nothing to the batch. The StudentID and
            // DbBuildingNumber updates are always part of it.
            TelmeLio.DataAccess.RunNonQueryTransaction(
                PreSchoolUpdateQuery +
                IEPUpdateQuery +
                atRiskUpdateQuery +
                StudentID_InsertQuery +
                buildingNumberUpdateQuery);

            string newStudentInfo = "";

            newStudentInfo = "New student created StuRefNum " + stuRefNum;

            // A warning log entry records the StuRefNum of the new student.
            SqlGenericFunctions.WriteToErrorLogFile(SqlGenericFunctions.BuildWarningLogPath(), newStudentInfo);

            // State reporting differs by the building's license state. MN queues a SIF add for
            // interesting students and always runs Marss setup. IA queues an enrollment change and
            // reloads the IA enrollment record. WI queues four RalvoBex adds. Any other state gets no
            // event.
            if (Lic_Specs.CurrentBuildingSpecs().lic_State.Equals("MN"))
            {
                if (Common.IsInterestingSifStudent(stuRefNum.ToString()))
                {
                    Common.Insert_SIF_Event(stuRefNum.ToString(), "ADD", "StudentPersonal", "A", "New Student");
                }
                NorleTro.Student.Marss_Setup((short)MarssSched.PreRequest, stuRefNum.ToString(), true, Username);
                
            }
            else if (Lic_Specs.CurrentBuildingSpecs().lic_State.Equals("IA"))
            {
                if (Common.IsInterestingSifStudent(stuRefNum.ToString()))
                {
                    Common.Insert_SIF_Event(stuRefNum.ToString(), "CHANGE", "StudentSchoolEnrollment", "A", "Update Enrollment History");
                }
                Student.LoadEnrollmentRecord_IA(stuRefNum.ToString(), true, Username);
                
            }
            else if (Lic_Specs.CurrentBuildingSpecs().lic_State.Equals("WI"))
            {
                if (GalmeNia.Common_thread_safe.IsInterestingRalvoBexStudent(stuRefNum.ToString()))
                {
                    PrireTia.Common.Insert_SIF_Event(stuRefNum.ToString(), "ADD", "Student", "A", "New Student");
                    PrireTia.Common.Insert_SIF_Event(stuRefNum.ToString(), "ADD", "StudentSchoolAssociation", "A", "New Student");
                    PrireTia.Common.Insert_SIF_Event(stuRefNum.ToString(), "ADD", "StudentSchoolAssociationWiscExt", "A", "New Student");
                    PrireTia.Common.Insert_SIF_Event(stuRefNum.ToString(), "ADD", "StudentAcademicRecord", "A", "New Student");
                }
            }

            // The new student is selected in the picker and in Session["studentID"], and
            // pStuRefNum is set before any loader runs. This order matters because loaders such as
            // LoadDigitalEquity build their queries from pStuRefNum.
            wc_students.SelectedValue = newStudentID.ToString();
            Session["studentID"] = newStudentID.ToString();
            pStuRefNum = stuRefNum;
            LoadStudentInfo();
            StudentOrAdultRecord();
            LoadContactTypes();
            LoadStudentContacts();
            CheckForExistingContactTypes();
            LoadContact();
            LoadStudentBusInfo();
            LoadBusInfo();
            LoadDigitalEquity();
            
            // Edit mode is cleared before the removals and custom field grids are rebound, so no
            // row stays open on the new student.
            gv_removals.EditIndex = -1;
            LoadRemovals();
            LoadStuPhoto();

            gv_custom_fields.EditIndex = -1;
            LoadStudentCustomFields();

            DisplayProgramHistory();
            LoadStudentLunchTransactions();
            LoadServiceHoursForStudent();

            // lbl_contact_famrefnum and txt_student_id are read after the loaders have run. The
            // contact pickers are set only when the label is not "0".
            string contactRef = lbl_contact_famrefnum.Text;
            string contact_id = txt_student_id.Text;
            if (contactRef != "0")
            {
                wc_contact_names.SelectedValue = contactRef;
                wc_students_contact.SelectedValue = contact_id;
            }
            wc_students.Focus();

            // Hiding the year panel and the insert button stops the same insert from being started
            // again from this view.
            pnl_StudentYearData.Visible = false;
            btn_InsertExistingStu.Visible = false;


        }
        else
        {
            // Nothing is written on this branch; the user only gets an alert.
            ScriptManager.RegisterClientScriptBlock(this.Page, typeof(Page), "Students", "<script language='javascript'>alert('Student is already in system.'); </script>", false);
        }
    }

    protected void btn_InsertExistingStu_Click(object sender, EventArgs e)
    {
        InsertNewExistingStudent();
    }

    /// <summary>
    /// Returns true when at least one contact reference row links FamRefNum to the current student
    /// with RecordType 7. A non-integer FamRefNum returns false without running a query.
    /// </summary>
    protected bool PrimaryContactIsLunchContact(string FamRefNum)
    {
        if (!IsSqlInteger(FamRefNum))
        {
            return false;
        }
        string PrimaryContactCheckQuery = "SELECT * FROM " + student_contact_ref_table_name + " WHERE FamRefNum = " + FamRefNum + " AND StuRefNum = " + pStuRefNum + " AND RecordType = 7;";
        DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(PrimaryContactCheckQuery, null);
        if (dt.Rows.Count == 0)
        {
            return false;
        }
        else
        {
            return true;
        }
    }

    /// <summary>
    /// Works the same way as PrimaryContactIsLunchContact, but matches RecordType 8.
    /// </summary>
    protected bool PrimaryContactIsFeeContact(string FamRefNum)
    {
        if (!IsSqlInteger(FamRefNum))
        {
            return false;
        }
        string PrimaryContactCheckQuery = "SELECT * FROM " + student_contact_ref_table_name + " WHERE FamRefNum = " + FamRefNum + " AND StuRefNum = " + pStuRefNum + " AND RecordType = 8;";
        DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(PrimaryContactCheckQuery, null);
        if (dt.Rows.Count == 0)
        {
            return false;
        }
        else
        {
            return true;
        }
    }

    /// <summary>
    /// Lists the current student's uploads where TableName is StuContactRefOther, ColumnName is
    /// SpecialEdComments and isDeleted is 0, ordered by SortOrder. No rows, a NULL FileName in the
    /// first row, or any exception all bind a null source. DataBind sits outside the try, so the
    /// grid is rebound in every case.
    /// </summary>
    protected void LoadSpecialEdCommentFiles()
    {
        string tableName = "StuContactRefOther";
        string newTblName = "uploadedfiles";
        string strsql = "SELECT FileUploadID , FileName , SortOrder " +
            " FROM " + newTblName + " WHERE StuRefNum = " + pStuRefNum + " AND TableName = '" + tableName + "' " +
            " AND ColumnName = 'SpecialEdComments' AND isDeleted = 0 ORDER BY SortOrder asc;";

        try
        {
            DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(strsql, null);
            if (dt.Rows.Count == 0 || Convert.IsDBNull(dt.Rows[0]["FileName"]))
            {
                gv_sec_file.DataSource = null;
            }
            else
            {
                gv_sec_file.DataSource = dt;
            }
        }
        catch (Exception err)
        {
            gv_sec_file.DataSource = null;
        }
        gv_sec_file.DataBind();
    }

    /// <summary>
    /// Reads the upload control and sort order textbox from the first row of gv_sec_file_add, the
    /// blank row that lb_add_sec_file_row_OnClick binds. Each uploaded file is stored through its
    /// own parameterized insert. A failure, such as non-numeric sort order text, raises an alert
    /// for that file and the loop moves on to the next.
    /// </summary>
    protected void lb_save_sec_file_add_OnClick(object sender, EventArgs e)
    {
        GridViewRow row = gv_sec_file_add.Rows[0];
        RadAsyncUpload file_obj = (RadAsyncUpload)row.FindControl("fu_sec_file");

        foreach (UploadedFile item in file_obj.UploadedFiles)
        {
            string tableName = "StuContactRefOther";
            string newTblName = "uploadedfiles";
            string username = ((CurrentUserSettings)Session["currUserObject"]).UserName;
            TextBox txt_sort_order = (TextBox)row.FindControl("txt_sort_order");
            try
            {
                Stream fileStream = item.InputStream;
                BinaryReader reader = new BinaryReader(fileStream);
                // The whole upload stream is read into memory, and its length is cast to int for
                // ReadBytes.
                Byte[] fileContent = reader.ReadBytes((int)fileStream.Length);
                reader.Close();
                fileStream.Close();
                string fileName = item.FileName;
                int sortOrder = Convert.ToInt32(txt_sort_order.Text);
                string fileType = item.ContentType;


                string max_query = "SELECT MAX(FileUploadID) AS MaxLinkNumber FROM " + newTblName + ";";
                string max_num_result = TelmeLio.DataAccess.RunSqlQuerywithDataTable(max_query, null).Rows[0]["MaxLinkNumber"].ToString();
                if (max_num_result != "")
                {
                    int newNum = Convert.ToInt32(max_num_result) + 1;
                }

                MySql.Data.MySqlClient.MySqlConnection SqlSchoolYearConnection = new MySql.Data.MySqlClient.MySqlConnection(TelmeLio.DataAccess.ConnectionString());
                SqlSchoolYearConnection.Open();

                // FileUploadID is not in the column list, so its value comes from the table
                // definition. The file bytes go in as a Blob parameter, and StuRefNum comes from
                // pStuRefNum.
                using (MySql.Data.MySqlClient.MySqlCommand cmd = new MySql.Data.MySqlClient.MySqlCommand("INSERT INTO " + newTblName + "( FileName, FileContent, UpdateUsername, UpdateDate, SortOrder, FileType, StuRefNum, TableName, ColumnName) VALUES( @FileName, @FileContent, @UpdateUsername, @UpdateDate, @SortOrder, @FileType, @StuRefNum, @TableName, @ColumnName)", SqlSchoolYearConnection))
                {
                    cmd.Parameters.Add("@FileName", MySql.Data.MySqlClient.MySqlDbType.VarString, 200).Value = fileName;
                    cmd.Parameters.Add("@FileContent", MySql.Data.MySqlClient.MySqlDbType.Blob).Value = fileContent;
                    cmd.Parameters.Add("@UpdateUsername", MySql.Data.MySqlClient.MySqlDbType.VarString, 100).Value = username;
                    cmd.Parameters.Add("@UpdateDate", MySql.Data.MySqlClient.MySqlDbType.Timestamp).Value = DateTime.Now;
                    cmd.Parameters.Add("@SortOrder", MySql.Data.MySqlClient.MySqlDbType.Int16, 3).Value = sortOrder;
                    cmd.Parameters.Add("@FileType", MySql.Data.MySqlClient.MySqlDbType.VarString, 50).Value = fileType;
                    cmd.Parameters.Add("@StuRefNum", MySql.Data.MySqlClient.MySqlDbType.Int64, 50).Value = pStuRefNum;
                    cmd.Parameters.Add("@TableName", MySql.Data.MySqlClient.MySqlDbType.VarString, 50).Value = tableName;
                    cmd.Parameters.Add("@ColumnName", MySql.Data.MySqlClient.MySqlDbType.VarString, 50).Value = "SpecialEdComments";
                    cmd.ExecuteNonQuery();
                }

                SqlSchoolYearConnection.Close();
                // After a successful save the view switches back to list mode and reloads, so the
                // new file appears in gv_sec_file.
                lb_add_sec_file_row.Visible = true;
                lb_cancel_sec_file_add.Visible = false;
                lb_save_sec_file_add.Visible = false;
                gv_sec_file_add.Visible = false;
                gv_sec_file.Visible = true;
                LoadSpecialEdCommentFiles();
            }
            catch (Exception err)
            {
                // JavaScriptStringEncode escapes the error message so quotes in it cannot break
                // the alert's script string. The type and key are the same for every file, so only
                // the first block registered in a request is sent to the page.
                ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "alertScript", "<script language='javascript'>alert('There was an error saving the record. " + HttpUtility.JavaScriptStringEncode(err.Message) + "'); </script>", false);
            }
        } if (file_obj.UploadedFiles.Count == 0)
        {
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "alertScript", "<script language='javascript'>alert('Please upload a file.'); </script>", false);
        }
    }

    /// <summary>
    /// Deletion is soft. FileContent is set to NULL and isDeleted to 1, and
    /// LoadSpecialEdCommentFiles filters those rows out. A non-integer id from the row's
    /// txt_link_number returns early without reloading.
    /// </summary>
    protected void gv_sec_file_RowDeleting(object sender, System.Web.UI.WebControls.GridViewDeleteEventArgs e)
    {
        string newTblName = "uploadedfiles";
        TextBox txt_link_number = (TextBox)gv_sec_file.Rows[e.RowIndex].FindControl("txt_link_number");
        string linkNumber = txt_link_number.Text;
        if (!IsSqlInteger(linkNumber))
        {
            return;
        }
        string deleteFilesQry = "UPDATE " + newTblName + " SET FileContent = NULL, isDeleted = 1 WHERE FileUploadID = " + linkNumber + ";";
        TelmeLio.DataAccess.RunNonQueryTransaction(deleteFilesQry);
        LoadSpecialEdCommentFiles();
    }

    /// <summary>
    /// Each data row's download link is registered as a postback control, so clicking it causes a
    /// full postback instead of an asynchronous one.
    /// </summary>
    protected void gv_sec_file_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            LinkButton lnk = (LinkButton)e.Row.FindControl("lb_sec_file_address");
            if (lnk != null)
            {
                ScriptManager.GetCurrent(this.Page).RegisterPostBackControl(lnk);
            }
        }
    }

    /// <summary>
    /// Switches to add mode by showing the add grid and its buttons and hiding the file list.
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

        #region Create DataTable
        dt.Columns.Add("FileName", typeof(string));
        dt.Columns.Add("FileContents", typeof(byte));
        dt.Columns.Add("SortOrder", typeof(int));
        dt.Columns.Add("FileUploadID", typeof(string));
        #endregion

        #region Add Row In Table For Add Order
        // This single blank row, with SortOrder 1, gives gv_sec_file_add the Rows[0] that the save
        // handler reads its upload control and sort order from.
        dt.Rows.Add("", null, 1, "");
        #endregion Add Row In Table For Add Order

        gv_sec_file_add.DataSource = dt;
        gv_sec_file_add.DataBind();
        LoadSpecialEdCommentFiles();
    }

    /// <summary>
    /// Returns to list mode and binds the add grid to an empty table with the same columns, so its
    /// blank row disappears.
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
        #region Create DataTable
        dt.Columns.Add("FileName", typeof(string));
        dt.Columns.Add("FileContents", typeof(byte));
        dt.Columns.Add("SortOrder", typeof(int));
        dt.Columns.Add("FileUploadID", typeof(string));
        #endregion

        gv_sec_file_add.DataSource = dt;
        gv_sec_file_add.DataBind();
        LoadSpecialEdCommentFiles();
    }

    /// <summary>
    /// Binds TagNumber and Tag from the year's tag table, then adds a blank item at the end so the
    /// user can choose no tag. With no tags, a single placeholder item is shown and both the
    /// dropdown and its label are hidden.
    /// </summary>
    protected void loadTagDDL()
    {
        string tagTbl = SqlTableDefinitions.GetAYearTablename("SysInfo_Tags");

        DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT TagNumber , tag FROM " + tagTbl + ";", null);
        if (dt.Rows.Count > 0)
        {
            ddl_tag.Items.Clear();
            ddl_tag.DataValueField = "TagNumber";
            ddl_tag.DataTextField = "Tag";
            ddl_tag.DataSource = dt;

            ddl_tag.DataBind();
            ddl_tag.Items.Add(new ListItem("", ""));
        }
        else
        {
            ListItem it = new ListItem();
            it.Value = "";
            it.Text = "No Tags exist in Admin Options";
            ddl_tag.Items.Clear();
            ddl_tag.Items.Add(it);
            ddl_tag.SelectedIndex = 0;
            ddl_tag.Visible = false;
            lbl_tag.Visible = false;
        }
    }


    /// <summary>
    /// Loads digital equity rows for the current student and session year, marks the header when
    /// rows exist, and sets whether the Add button is enabled.
    /// </summary>
    protected void LoadDigitalEquity()
    {
        string DigitalEquity_tbl = SqlTableDefinitions_Thread_Safe.Table_DigitalEquity_RalvoBex;
        string Contacts_tbl = "Contacts";
        string InternetAccessInResidence_tbl = SqlTableDefinitions_Thread_Safe.Table_Static_InternetAccessInResidence_RalvoBex;
        string InternetAccessTypeInResidence_tbl = SqlTableDefinitions_Thread_Safe.Table_Static_InternetAccessTypeInResidence_RalvoBex;
        string InternetPerformance_tbl = SqlTableDefinitions_Thread_Safe.Table_Static_InternetPerformance_RalvoBex;
        string DigitalDevice_tbl = SqlTableDefinitions_Thread_Safe.Table_Static_DigitalDevice_RalvoBex;
        string DeviceProviderAndAccess_tbl = SqlTableDefinitions_Thread_Safe.Table_Static_DeviceProviderAndAccess_RalvoBex;
        short year = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);


        // The inner join to Contacts leaves out rows whose FamRefNum has no contact. The left
        // joins give a NULL description when a code has no lookup match. The formatted UpdateDate
        // is later compared as text in rlv_digital_equity_RowUpdating.
        DataTable de_dt = DataAccess.RunSqlQuerywithDataTable("SELECT rlt.InternetAccessInResidence , rlt.InternetAccessTypeInResidence , rlt.InternetPerformance , rlt.DigitalDevice , rlt.DeviceProviderAndAccess , rlt.FamRefNum , rlt.StuRefNum , CONCAT(ct.FirstName, ' ', ct.LastName) as contact , " +
            " DATE_FORMAT(rlt.UpdateDate, '%c/%e/%Y %T %p') AS UpdateDate , stiir.description as InternetAccessInResidenceDesc , stiatir.description as InternetAccessTypeInResidenceDesc , " +
            " stip.description as InternetPerformanceDesc , stdd.description as DigitalDeviceDesc , stda.description as DeviceAccessDesc  FROM " + DigitalEquity_tbl + " rlt " +
            " JOIN " + Contacts_tbl + " ct ON rlt.FamRefNum = ct.FamRefNum " +
            " LEFT JOIN " + InternetAccessInResidence_tbl + " stiir ON rlt.InternetAccessInResidence = stiir.Code " +
            " LEFT JOIN " + InternetAccessTypeInResidence_tbl + " stiatir ON rlt.InternetAccessTypeInResidence = stiatir.Code " +
            " LEFT JOIN " + InternetPerformance_tbl + " stip ON rlt.InternetPerformance = stip.Code " +
            " LEFT JOIN " + DigitalDevice_tbl + " stdd ON rlt.DigitalDevice = stdd.Code " +
            " LEFT JOIN " + DeviceProviderAndAccess_tbl + " stda ON rlt.DeviceProviderAndAccess = stda.Code " +
            " WHERE StuRefNum = " + pStuRefNum + " AND YearAsOfFall = " + year.ToString() + ";", null);
        rlv_digital_equity.DataSource = de_dt;
        rlv_digital_equity.DataBind();
        // Clearing the edit indexes and rebinding means every call leaves the list out of edit
        // mode; the Cancel command relies on this.
        rlv_digital_equity.EditIndexes.Clear();

        rlv_digital_equity.Rebind();

        if (de_dt.Rows.Count > 0)
        {
            div_digital_equity_header.InnerHtml = "<span style='background:#f2d671'>DigitalEquity</span>";
        }
        else
        {
            div_digital_equity_header.Style.Clear();
            div_digital_equity_header.InnerHtml = "DigitalEquity";
        }
        DataTable primary_contacts_dt = new DataTable();
        primary_contacts_dt = NorleTro.Student.LoadStudentContacts(pStuRefNum);

        Button btnAdd = (Button)rlv_digital_equity.FindControl("btnadd");

        
        // Keeps only contacts whose ContactTypeDescription is "Primary". Going from the last row
        // to the first keeps the indexes valid if Delete removes a row at once. AcceptChanges then
        // drops the rows marked Deleted.
        for (int i = primary_contacts_dt.Rows.Count - 1; i >= 0; i--)
        {
            DataRow row = primary_contacts_dt.Rows[i];
            string rowValue = row["ContactTypeDescription"].ToString();

            if (rowValue != "Primary")
            {
                row.Delete();
            }
        }

        primary_contacts_dt.AcceptChanges();
        // Add is disabled when there are no primary contacts, or when the list already has one
        // item per primary contact. For example, 2 primary contacts with 2 rows disables it, while
        // 2 primary contacts with 1 row enables it.
        if (primary_contacts_dt.Rows.Count == 0)
        {
            btnAdd.Enabled = false;
        }
        else if (rlv_digital_equity.Items.Count >= primary_contacts_dt.Rows.Count)
        {
            btnAdd.Enabled = false;
        }
        else
        {
            btnAdd.Enabled = true;

        }
    }

    /// <summary>
    /// Sends list view commands to their handlers. Edit reloads, sets the item's Edit flag and
    /// rebinds. Delete and Update go to the row helpers, Cancel reloads, and any other command is
    /// ignored.
    /// </summary>
    protected void rlv_digital_equity_ItemCommand(object sender, RadListViewCommandEventArgs e)
    {
        if (e.CommandName.ToString().Equals("Edit"))
        {
            LoadDigitalEquity();
            ((RadListViewDataItem)e.ListViewItem).Edit = true;
            rlv_digital_equity.Rebind();
        }
        else if (e.CommandName.ToString().Equals("Delete"))
        {
            Telerik.Web.UI.RadListViewDataItem dataDeleteItem = (Telerik.Web.UI.RadListViewDataItem)e.ListViewItem;
            rlv_digital_equity_RowDelete(dataDeleteItem);
        }
        else if (e.CommandName.ToString().Equals("Update"))
        {
            Telerik.Web.UI.RadListViewEditableItem dataEditableItem = (Telerik.Web.UI.RadListViewEditableItem)e.ListViewItem;
            rlv_digital_equity_RowUpdating(dataEditableItem);
        }
        else if (e.CommandName.ToString().Equals("Cancel"))
        {
            LoadDigitalEquity();
        }
    }

    /// <summary>
    /// Updates one row keyed by student, the old FamRefNum from txt_de_contact, and the year. The
    /// FamRefNum can change to the contact chosen in ddl_de_contact. The update runs only when the
    /// UpdateDate shown in the edit row still matches the stored one; otherwise the user gets an
    /// alert. The list reloads either way.
    /// </summary>
    private void rlv_digital_equity_RowUpdating(Telerik.Web.UI.RadListViewEditableItem row)
    {
        string DigitalEquity_tbl = SqlTableDefinitions_Thread_Safe.Table_DigitalEquity_RalvoBex;
        string username = ((CurrentUserSettings)Session["currUserObject"]).UserName;
        int row_index = row.DataItemIndex;
        short year = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);

        string txt_de_contact_value = ((TextBox)row.FindControl("txt_de_contact")).Text;
        string ddl_InternetAccessInResidence_value = ((DropDownList)row.FindControl("ddl_InternetAccessInResidence")).SelectedValue;
        string ddl_InternetAccessTypeInResidence_value = ((DropDownList)row.FindControl("ddl_InternetAccessTypeInResidence")).SelectedValue;
        string ddl_InternetPerformance_value = ((DropDownList)row.FindControl("ddl_InternetPerformance")).SelectedValue;
        string ddl_DigitalDevice_value = ((DropDownList)row.FindControl("ddl_DigitalDevice")).SelectedValue;
        string ddl_DeviceProviderAndAccess_value = ((DropDownList)row.FindControl("ddl_DeviceProviderAndAccess")).SelectedValue;
        string ddl_de_contact = ((DropDownList)row.FindControl("ddl_de_contact")).SelectedValue;
        string txt_de_update_date_value = ((TextBox)row.FindControl("txt_de_update_date")).Text;

        // Both the old and the new contact must be integers. If either is not, the list reloads
        // and nothing is written.
        if (!IsSqlInteger(txt_de_contact_value) || !IsSqlInteger(ddl_de_contact))
        {
            LoadDigitalEquity();
            return;
        }

        // This is formatted the same way as the list query, so the two strings can be compared
        // directly. Rows[0] throws if the row for the old FamRefNum no longer exists.
        string de_de_curr = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT DATE_FORMAT(UpdateDate, '%c/%e/%Y %T %p') AS UpdateDate FROM " + DigitalEquity_tbl + " WHERE StuRefNum = " + pStuRefNum + "  AND FamRefNum = " + txt_de_contact_value + " AND YearAsOfFall = " + year.ToString() + " ;", null).Rows[0]["UpdateDate"].ToString();

        if (txt_de_update_date_value == de_de_curr)
        {
            // A successful write sets ConfirmedInCurrentYear to 1 and refreshes UpdateDate. Any
            // earlier UpdateDate value shown on another page then no longer matches.
            TelmeLio.DataAccess.RunNonQueryTransaction("UPDATE " + DigitalEquity_tbl + " SET InternetAccessInResidence = '" + MySql.Data.MySqlClient.MySqlHelper.EscapeString(ddl_InternetAccessInResidence_value) + "' , InternetAccessTypeInResidence = '" + MySql.Data.MySqlClient.MySqlHelper.EscapeString(ddl_InternetAccessTypeInResidence_value) + "' , InternetPerformance = '" + MySql.Data.MySqlClient.MySqlHelper.EscapeString(ddl_InternetPerformance_value) + "' , DigitalDevice = '" + MySql.Data.MySqlClient.MySqlHelper.EscapeString(ddl_DigitalDevice_value) + "' , DeviceProviderAndAccess = '" + MySql.Data.MySqlClient.MySqlHelper.EscapeString(ddl_DeviceProviderAndAccess_value) + "' , ConfirmedInCurrentYear = 1 , UpdateUsername = '" + MySql.Data.MySqlClient.MySqlHelper.EscapeString(username) + "' , UpdateDate = NOW() , FamRefNum = " + ddl_de_contact + " WHERE StuRefNum = " + pStuRefNum + "  AND FamRefNum = " + txt_de_contact_value + " AND YearAsOfFall = " + year.ToString() + " ;", null);
        }
        else
        {
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "concurrencyScript", "<script language='javascript'>alert('The data has already been updated by another user.'); </script>", false);
        }

        LoadDigitalEquity();
    }

    /// <summary>
    /// Deletes the row for the current student, the FamRefNum in the item's txt_de_contact, and the
    /// session year. The list reloads only when the delete succeeds; a failure shows an alert that
    /// points to the error log.
    /// </summary>
    private void rlv_digital_equity_RowDelete(RadListViewDataItem dataDeleteItem)
    {
        string DigitalEquity_tbl = SqlTableDefinitions_Thread_Safe.Table_DigitalEquity_RalvoBex;
        short year = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        int row_index = rlv_digital_equity.Items.Count;

        string txt_de_contact_value = ((TextBox)dataDeleteItem.FindControl("txt_de_contact")).Text;
        if (!IsSqlInteger(txt_de_contact_value))
        {
            return;
        }
        string query = "DELETE FROM " + DigitalEquity_tbl + " WHERE StuRefNum = " + pStuRefNum + " AND FamRefNum = " + txt_de_contact_value + " AND YearAsOfFall = " + year.ToString() + " ;";

        try
        {
            DataAccess.RunNonQueryTransaction(query);

            LoadDigitalEquity();
        }
        catch (Exception err)
        {
            int row = SolviVex.DataAccess_thread_safe.DatabaseErrorCode;
            int num = SolviVex.DataAccess_thread_safe.DatabaseErrorNumber;
            string message = SolviVex.DataAccess_thread_safe.DatabaseErrorMessage;
            string trace = SolviVex.DataAccess_thread_safe.DatabaseStackTrace;
            string source = SolviVex.DataAccess_thread_safe.DatabaseSource;
            ScriptManager.RegisterClientScriptBlock(this,
                typeof(Page), "DeleteRemoteLearning", "<script language='javascript'>alert('There was an error while trying to delete this Digital Equity row.  Please see error log file.'); </script>", false);
        }
    }

    /// <summary>
    /// When the list has items in edit mode, only the first one is passed to
    /// rlv_digital_equity_RowEditing before rendering.
    /// </summary>
    protected void rlv_digital_equity_PreRender(object sender, EventArgs e)
    {
        if (rlv_digital_equity.EditItems.Count > 0)
        {
            RadListViewEditableItem row = rlv_digital_equity.EditItems[0] as RadListViewEditableItem;
            rlv_digital_equity_RowEditing(row);
        }
        if (rlv_digital_equity.Items.Count > 0)
        {
            for (int i = 0; i < rlv_digital_equity.Items.Count; i++)
            {
                bool isInEditMode = rlv_digital_equity.Items[i].IsInEditMode;
            }
        }
    }
}
