/*
 * Shows and edits one student's data in several parts. It keeps a list of uploaded files tied to
 * the student's special-education comments, which can be loaded, added through a RadAsyncUpload
 * and soft-deleted. It fills tag and diploma-type dropdowns. It also manages digital equity rows
 * in a RadListView, one per primary contact for the fall year. Every part is keyed by pStuRefNum,
 * so the host must set it before any load or event runs, and digital equity work also reads the
 * year from Session["schoolSpecsYear"] and the user from Session["currUserObject"]. The file
 * actions end by re-running LoadSpecialEdCommentFiles and the digital equity actions by re-running
 * LoadDigitalEquity, so the screen always shows the database state after each change.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Web.UI.HtmlControls;
using Telerik.Web.UI;
using System.Web.UI.WebControls.WebParts;

using MySql.Data.MySqlClient;

using NorleTro;
using ZENRETIXStaff;

public partial class controls_student_data_xx : System.Web.UI.UserControl
{
    // declare and set form control variables
    private string state = Lic_Specs.GetABuildingSpecsByIndex(0).lic_State; // get the state first
    /// <summary>
    /// Table names held as text, because they are concatenated straight into SQL statements rather
    /// than passed as parameters, so each must stay a plain table identifier.
    /// </summary>
    private string contacts_table_name = "Contacts";
    private string student_contact_ref_table_name = "StuContactRef";
    /// <summary>
    /// Read by CheckForNewTeacherComment to look up the stored teacher comment for the student.
    /// </summary>
    private string student_contact_ref_other_table_name = "StuContactRefOther";
    private string static_contact_types_table_name = "static_contacttypes";
    private string static_removal_types_table_name = "static_RemovalTypes_IA";
    private string static_removal_reasons_table_name = "static_RemovalReasons_IA";
    private string static_weapon_types_table_name = "static_weapontypes_ia";

    /// <summary>
    /// Student reference number that keys every query and insert in this control. In the escaped
    /// SELECT filters a null becomes an empty string, so the query runs rather than throwing; the
    /// file insert passes it as an Int64 parameter.
    /// </summary>
    public string pStuRefNum { get; set; }

    //CIID - 868 - XX - add in Special Ed Comment file LOAD
    protected void LoadSpecialEdCommentFiles()
    {
        // Binds gv_sec_file to the file rows for this student whose TableName is
        // StuContactRefOther and ColumnName is SpecialEdComments, sorted by SortOrder ascending.
        string strStuRefNum = pStuRefNum;

        string TableName = "StuContactRefOther";
        string FileTableName = "uploadedfiles";


        string strQuery;
        // Only the student number comes from outside and it is escaped; the table and column names
        // are fixed literals. For example, StuRefNum 123 gives WHERE StuRefNum = '123'.
        strQuery = "SELECT FileUploadID , FileName , SortOrder FROM " + FileTableName + " WHERE StuRefNum = '" + MySqlHelper.EscapeString(strStuRefNum ?? "") + "' AND TableName = '" + TableName + "' AND ColumnName = 'SpecialEdComments' Order by SortOrder asc;";

        try
        {
            DataTable dtResults = new DataTable();
            dtResults = TelmeLio.DataAccess.RunSqlQuerywithDataTable(strQuery);

            // The grid gets a null source, and so renders empty, when there are no rows or when
            // the first row's FileName is null; only that first row is checked.
            if (dtResults.Rows.Count == 0 || Convert.IsDBNull(dtResults.Rows[0]["FileName"]))
            {
                this.gv_sec_file.DataSource = null;
            }
            else
            {
                this.gv_sec_file.DataSource = dtResults;
            }

        }
        catch
        {
            // Any failure in the query also leaves the grid empty instead of surfacing an error to
            // the user.
            this.gv_sec_file.DataSource = null;
        }

        // DataBind runs on every path so the grid always reflects whichever source was chosen
        // above.
        this.gv_sec_file.DataBind();
    }

    protected void lb_save_sec_file_add_OnClick(object sender, EventArgs e)
    {
        // The add grid holds exactly one row, bound by lb_add_sec_file_row_OnClick; that row
        // carries the upload control and the sort order box, so the add grid must have been bound
        // before Save is clicked.
        GridViewRow grvUploadRow = gv_sec_file_add.Rows[0];

        RadAsyncUpload myAsyncUploadFAIL = (RadAsyncUpload)grvUploadRow.FindControl("fu_sec_file");

        // Each uploaded file becomes its own row and all of them share the one sort order value;
        // errors are caught per file, so one bad file does not stop the others.
        foreach (UploadedFile fileItem in myAsyncUploadFAIL.UploadedFiles)
        {
            string TableName = "StuContactRefOther";
            string FileTableName = "uploadedfiles";


            // The session must hold a CurrentUserSettings under currUserObject; this cast sits
            // outside the try, so a missing entry is not turned into the alert below.
            string strUserName = ((CurrentUserSettings)Session["currUserObject"]).UserName;
            int? nLinkNumber = null;
            DataTable dt = new DataTable();

            TextBox txt_sort_order = (TextBox)grvUploadRow.FindControl("txt_sort_order");

            try
            {
                // The whole upload is read into memory as one byte array; the length is cast to
                // int, so it must fit in Int32.
                Stream stream = fileItem.InputStream;

                BinaryReader reader = new BinaryReader(stream);

                byte[] fileContent = reader.ReadBytes((int)stream.Length);

                // Closing the BinaryReader also closes the stream it wraps, so the extra
                // stream.Close that follows has no further effect.
                reader.Close();

                stream.Close();

                var strFileName = fileItem.FileName;
                // Sort order text that is empty or not a whole number throws here, and the catch
                // below reports it as a save error.
                var iSortOrder = Convert.ToInt32(txt_sort_order.Text);
                string strFileType = fileItem.ContentType;

                // Get the ID ready for the table
                dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT MAX(FileUploadID) AS MaxLinkNumber FROM " + FileTableName + ";");
                // MAX over an empty table returns DBNull, which ToString turns into "", so
                // nLinkNumber stays null in that case; otherwise it holds the highest FileUploadID
                // so far.
                var linkNumber = dt.Rows[0]["MaxLinkNumber"].ToString();

                if (linkNumber != "")
                {
                    nLinkNumber = Convert.ToInt32(linkNumber);
                }

                // A new connection is opened for each file and closed after its insert.
                MySqlConnection con = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());
                con.Open();
                //CIID - 832 - CHANGE variable for image column to match the table
                using (MySqlCommand cmd = new MySqlCommand("INSERT INTO " + FileTableName + "( FileName, FileContent, UpdateUsername, UpdateDate, SortOrder, FileType, StuRefNum, TableName, ColumnName) VALUES( @FileName, @FileContent, @UpdateUsername, @UpdateDate, @SortOrder, @FileType, @StuRefNum, @TableName, @ColumnName)", con))
                {
                    // Parameter sizes set the limits on each value: file name up to 200
                    // characters, user name up to 100, and file type up to 50. SortOrder is sent
                    // as Int16, so the number typed must fit that range.
                    cmd.Parameters.Add("@FileName", MySqlDbType.VarChar, 200).Value = strFileName;
                    cmd.Parameters.Add("@FileContent", MySqlDbType.LongBlob).Value = fileContent;
                    cmd.Parameters.Add("@UpdateUsername", MySqlDbType.VarChar, 100).Value = strUserName;
                    cmd.Parameters.Add("@UpdateDate", MySqlDbType.DateTime).Value = DateTime.Now;
                    cmd.Parameters.Add("@SortOrder", MySqlDbType.Int16, 3).Value = iSortOrder;
                    cmd.Parameters.Add("@FileType", MySqlDbType.VarChar, 50).Value = strFileType;
                    // The student number is bound as an Int64 parameter even though pStuRefNum is
                    // a string.
                    cmd.Parameters.Add("@StuRefNum", MySqlDbType.Int64, 50).Value = pStuRefNum;
                    cmd.Parameters.Add("@TableName", MySqlDbType.VarChar, 50).Value = TableName;
                    cmd.Parameters.Add("@ColumnName", MySqlDbType.VarChar, 50).Value = "SpecialEdComments";

                    cmd.ExecuteNonQuery();
                }
                con.Close();
                // After a successful insert the control goes back to display mode, with the add
                // link shown and the save, cancel and add grid hidden. The reload then makes the
                // new file appear; with several files this runs once per file.
                this.lb_add_sec_file_row.Visible = true;
                this.lb_cancel_sec_file_add.Visible = false;
                this.lb_save_sec_file_add.Visible = false;
                this.gv_sec_file_add.Visible = false;
                this.gv_sec_file.Visible = true;

                LoadSpecialEdCommentFiles();
            }
            catch (Exception exp)
            {
                // The exception text is JavaScript-encoded so quotes in it cannot break the alert
                // string. Because every call uses the same key, ScriptManager registers only the
                // first block per postback, so at most one error alert shows.
                ScriptManager.RegisterClientScriptBlock((Control)this, typeof(Page), "alertScript", "<script language='javascript'>alert('There was an error saving the record. " + HttpUtility.JavaScriptStringEncode(exp.Message) + "'); </script>", false);
            }
        }

        // Checked after the loop because with zero files the loop body never runs and nothing else
        // tells the user.
        if (myAsyncUploadFAIL.UploadedFiles.Count == 0)
        {
            ScriptManager.RegisterClientScriptBlock((Control)this, typeof(Page), "alertScript", "<script language='javascript'>alert('Please upload a file.'); </script>", false);
        }
    }

    protected void gv_sec_file_RowDeleting(object sender, GridViewDeleteEventArgs e)
    {
        // Deleting is soft: the file bytes are cleared and isDeleted is set to 1, and the row
        // itself stays in the table.
        string FileTableName = "uploadedfiles";

        // The FileUploadID of the clicked row is read from the txt_link_number text box in the
        // grid template, not from DataKeys.
        string fileLinkNumber = ((TextBox)gv_sec_file.Rows[e.RowIndex].FindControl("txt_link_number")).Text;

        string strQuery;

        // For example, txt_link_number holding 42 gives WHERE FileUploadID = '42', and the
        // escaping keeps quotes in the text from ending the literal.
        strQuery = "UPDATE " + FileTableName + " SET FileContent = NULL, isDeleted = 1 WHERE FileUploadID = '" + MySqlHelper.EscapeString(fileLinkNumber) + "';";

        TelmeLio.DataAccess.RunNonQueryTransaction(strQuery);

        // Rebinds so the grid reflects the change straight away.
        LoadSpecialEdCommentFiles();
    }

    protected void gv_sec_file_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        // Only data rows contain the file link, so header, footer and empty rows are skipped.
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            // This is much harder than it should be...
            // http://stackoverflow.com/questions/6594683/asynchronous-file-uploads-is-failing-after-upgrading-to-net-4
            LinkButton aoSecFileAddress = (LinkButton)e.Row.FindControl("lb_sec_file_address");
            if (aoSecFileAddress != null)
            {
                // Registering the link as a postback control makes its click do a full page
                // postback instead of a partial update. This needs a ScriptManager on the page,
                // because GetCurrent is used without a null check.
                ScriptManager.GetCurrent(this.Page).RegisterPostBackControl(aoSecFileAddress);
            }
        }
    }

    protected void lb_add_sec_file_row_OnClick(object sender, EventArgs e)
    {
        // Switches to add mode: the add link hides, save and cancel show, and the add grid
        // replaces the list grid.
        this.lb_add_sec_file_row.Visible = false;
        this.lb_cancel_sec_file_add.Visible = true;
        this.lb_save_sec_file_add.Visible = true;
        this.gv_sec_file_add.Visible = true;
        this.gv_sec_file.Visible = false;

        // Builds a throwaway table so the add grid renders exactly one row containing the upload
        // control and the sort order box.
        DataTable table1 = new DataTable();
        table1.Clear();

        table1.Columns.Add("FileName", typeof(string));
        table1.Columns.Add("FileContents", typeof(byte));
        table1.Columns.Add("SortOrder", typeof(int));
        table1.Columns.Add("FileUploadID", typeof(string));

        // One blank row with SortOrder 1 as the default. The null for the byte column is stored as
        // DBNull.
        table1.Rows.Add("", null, 1, "");

        this.gv_sec_file_add.DataSource = table1;
        this.gv_sec_file_add.DataBind();

        // Reloads the list grid while it is hidden, so it is current when Save or Cancel shows it
        // again.
        LoadSpecialEdCommentFiles();
    }

    protected void lb_cancel_add_OnClick(object sender, EventArgs e)
    {
        // Returns to display mode, the exact reverse of the visibility switch in
        // lb_add_sec_file_row_OnClick.
        this.lb_add_sec_file_row.Visible = true;
        this.lb_cancel_sec_file_add.Visible = false;
        this.lb_save_sec_file_add.Visible = false;
        this.gv_sec_file_add.Visible = false;
        this.gv_sec_file.Visible = true;

        // Binds the same columns with no rows, so the add grid renders nothing and the earlier
        // upload row is dropped.
        DataTable table1 = new DataTable();
        table1.Clear();

        table1.Columns.Add("FileName", typeof(string));
        table1.Columns.Add("FileContents", typeof(byte));
        table1.Columns.Add("SortOrder", typeof(int));
        table1.Columns.Add("FileUploadID", typeof(string));

        this.gv_sec_file_add.DataSource = table1;
        this.gv_sec_file_add.DataBind();

        LoadSpecialEdCommentFiles();
    }

    //    CIID-1004 Diploma Type dropdown and tag dropdown loading methods
    protected void loadTagDDL()
    {
        // The tag table name is resolved through SqlTableDefinitions.GetAYearTablename rather than
        // written as a fixed literal.
        string tagTableName = SqlTableDefinitions.GetAYearTablename("SysInfo_Tags");

        DataTable tagTableResults = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT TagNumber , tag FROM " + tagTableName + ";");
        if (tagTableResults.Rows.Count > 0)
        {
            // Items are cleared before the bind, so repeated loads never stack up duplicate tags.
            this.ddl_tag.Items.Clear();
            this.ddl_tag.DataValueField = "TagNumber";
            this.ddl_tag.DataTextField = "Tag";
            this.ddl_tag.DataSource = tagTableResults;
            this.ddl_tag.DataBind();
            // The blank choice is appended after DataBind, so it comes last in the list and
            // carries an empty value.
            this.ddl_tag.Items.Add(new ListItem("", ""));
        }
        else
        {
            // With no tags, the list is left with a single empty-value item and both the dropdown
            // and its label are hidden.
            ListItem listItem = new ListItem();
            listItem.Value = "";
            listItem.Text = "No Tags exist in Admin Options";
            this.ddl_tag.Items.Clear();

            this.ddl_tag.Items.Add(listItem);
            this.ddl_tag.SelectedIndex = 0;
            this.ddl_tag.Visible = false;
            this.lbl_tag.Visible = false;
        }
    }

    protected void LoadDiplomaTypes(string state)
    {
        // The diploma types come from Student.LoadDiplomaTypesByState for the state passed in;
        // this parameter hides the class field of the same name.
        DataTable diplomaTypeResults = Student.LoadDiplomaTypesByState(state);
        if (diplomaTypeResults.Rows.Count > 0)
        {
            this.ddl_diploma_type.Items.Clear();
            this.ddl_diploma_type.DataValueField = "Value";
            this.ddl_diploma_type.DataTextField = "Text";
            this.ddl_diploma_type.DataSource = diplomaTypeResults;
            this.ddl_diploma_type.DataBind();
            // After a bind the first diploma type is preselected; unlike the tag list, no blank
            // option is added.
            this.ddl_diploma_type.SelectedIndex = 0;
        }
        else 
        {
            // With no diploma types, the list is reduced to a single empty-value item and the
            // dropdown and label are hidden.
            ListItem listItem = new ListItem();
            listItem.Value = "";
            this.ddl_diploma_type.Text = "No Diploma Types";
            this.ddl_diploma_type.Items.Clear();

            this.ddl_diploma_type.Items.Add(listItem);
            this.ddl_diploma_type.SelectedIndex = 0;
            this.ddl_diploma_type.Visible = false;
            this.lbl_diploma_type.Visible = false;
        }
    }

    protected void LoadDigitalEquity()
    {
        // The digital equity table and the five code lookup tables are named through
        // SqlTableDefinitions_Thread_Safe; each lookup maps one code column to its description.
        string digitalEquityTable = SqlTableDefinitions_Thread_Safe.Table_DigitalEquity_RalvoBex;
        string contactsTable = "Contacts";
        string stiir = SqlTableDefinitions_Thread_Safe.Table_Static_InternetAccessInResidence_RalvoBex;
        string stiatir = SqlTableDefinitions_Thread_Safe.Table_Static_InternetAccessTypeInResidence_RalvoBex;
        string stip = SqlTableDefinitions_Thread_Safe.Table_Static_InternetPerformance_RalvoBex;
        string stdd = SqlTableDefinitions_Thread_Safe.Table_Static_DigitalDevice_RalvoBex;
        string stda = SqlTableDefinitions_Thread_Safe.Table_Static_DeviceProviderAndAccess_RalvoBex;
        // Convert.ToInt16 turns a missing session value into 0. Because the value is numeric, it
        // is concatenated into the SQL without quotes.
        Int16 yearAsOfFall = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);

        // The inner join to Contacts drops any digital equity row whose FamRefNum has no contact.
        // The LEFT JOINs leave a description null when a code has no lookup match. UpdateDate is
        // returned as formatted text, and rlv_digital_equity_RowUpdating compares it against a
        // second query using the same format string, so the two must stay identical.
        DataTable resultDT = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT rlt.InternetAccessInResidence , rlt.InternetAccessTypeInResidence , rlt.InternetPerformance , rlt.DigitalDevice , rlt.DeviceProviderAndAccess , rlt.FamRefNum , rlt.StuRefNum , CONCAT(ct.FirstName, ' ', ct.LastName) as contact ,  DATE_FORMAT(rlt.UpdateDate, '%c/%e/%Y %T %p') AS UpdateDate , stiir.description as InternetAccessInResidenceDesc , stiatir.description as InternetAccessTypeInResidenceDesc , stip.description as InternetPerformanceDesc , stdd.description as DigitalDeviceDesc , stda.description as DeviceAccessDesc " +
                                                             " FROM " + digitalEquityTable + " rlt " +
                                                             " JOIN " + contactsTable + " ct ON rlt.FamRefNum = ct.FamRefNum " +
                                                             " LEFT JOIN " + stiir + " stiir ON rlt.InternetAccessInResidence = stiir.Code " +
                                                             " LEFT JOIN " + stiatir + " stiatir ON rlt.InternetAccessTypeInResidence = stiatir.Code " +
                                                             " LEFT JOIN " + stip + " stip ON rlt.InternetPerformance = stip.Code " +
                                                             " LEFT JOIN " + stdd + " stdd ON rlt.DigitalDevice = stdd.Code " +
                                                             " LEFT JOIN " + stda + " stda ON rlt.DeviceProviderAndAccess = stda.Code " +
                                                             " WHERE StuRefNum = '" + MySqlHelper.EscapeString(pStuRefNum ?? "") + "' AND YearAsOfFall = "+yearAsOfFall+";");
        
        // The list is bound, then its edit indexes are cleared and it is rebound, so any item in
        // edit mode leaves it. The Edit command relies on this and marks its item only after
        // calling here.
        this.rlv_digital_equity.DataSource = resultDT;
        this.rlv_digital_equity.DataBind();

        this.rlv_digital_equity.EditIndexes.Clear();
        this.rlv_digital_equity.Rebind();

        // The header is highlighted only when the student has rows for this year.
        if (resultDT.Rows.Count > 0)
        {
            this.div_digital_equity_header.InnerHtml = "<span style='background:#f2d671'>DigitalEquity</span>";
        }
        else
        {
            // The style is cleared before the header is reset to plain text.
            this.div_digital_equity_header.Style.Clear();
            this.div_digital_equity_header.InnerHtml = "DigitalEquity";
        }

        DataTable studentContactsDT = new DataTable();
        // Contacts are loaded here only to count the primary ones, which sets a ceiling on how
        // many rows can exist.
        studentContactsDT = Student.LoadStudentContacts(pStuRefNum);

        //Only load the Primary Contacts
        Button btnaddBtn = (Button)rlv_digital_equity.FindControl("btnadd");
        // Walking backwards means that rows removed at once do not shift rows not yet visited.
        // AcceptChanges afterwards removes rows that were only marked deleted.
        for (int i = studentContactsDT.Rows.Count - 1; i >= 0; i--)
        {
            DataRow row = studentContactsDT.Rows[i];
            if (row["ContactTypeDescription"].ToString() != "Primary")
            {
                row.Delete();
            }
        }

        studentContactsDT.AcceptChanges();

        // The add button is enabled only while there are fewer rows than primary contacts. For
        // example, 2 primaries and 1 row enable it; 2 rows or 0 primaries disable it. btnadd must
        // exist in the list view, because FindControl's result is used without a check.
        if (studentContactsDT.Rows.Count== 0)
        {
            btnaddBtn.Enabled = false;
        }
        else
        {
            if (rlv_digital_equity.Items.Count >= studentContactsDT.Rows.Count)
            {
                btnaddBtn.Enabled = false;
            }
            else
            {
                btnaddBtn.Enabled = true;
            }
        }
    }

    protected void rlv_digital_equity_ItemCommand(object sender, RadListViewCommandEventArgs e)
    {
        // The list is reloaded first, which clears any other edit index, so the clicked item ends
        // up as the only one in edit mode. PreRender then fills its dropdowns.
        if (e.CommandName.ToString().Equals("Edit"))
        {
            LoadDigitalEquity();
            var editItem = (e.ListViewItem as RadListViewDataItem);
            editItem.Edit = true;
            this.rlv_digital_equity.Rebind();
        }
        else if (e.CommandName.ToString().Equals("Delete"))
        {
            // The clicked item carries the hidden contact text box that identifies the row to
            // delete.
            RadListViewDataItem dataItemOfRow = (e.ListViewItem as RadListViewDataItem);
            rlv_digital_equity_RowDelete(dataItemOfRow);
        }
        else if (e.CommandName.ToString().Equals("Update"))
        {
            // Only the editable item has the dropdowns holding the new values.
            RadListViewEditableItem editItemOfRow = (e.ListViewItem as RadListViewEditableItem);
            rlv_digital_equity_RowUpdating(editItemOfRow);
        }
        else if (e.CommandName.ToString().Equals("Cancel"))
        {
            // Reloading clears the edit indexes, so Cancel simply discards the unsaved choices.
            LoadDigitalEquity();
        }
    }

    private void rlv_digital_equity_RowUpdating(RadListViewEditableItem row)
    {
        string digitalEquityTable = SqlTableDefinitions_Thread_Safe.Table_DigitalEquity_RalvoBex;
        string strUserName = ((CurrentUserSettings)Session["currUserObject"]).UserName;
        var rowIndex = row.DataItemIndex;
        Int16 yearAsOfFall = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);

        // The hidden text box holds the row's original FamRefNum and serves as the key, while
        // ddl_de_contact may select a different contact. That lets an update move the row to
        // another contact.
        string fam_ref_num = ((TextBox)row.FindControl("txt_de_contact")).Text;
        string InternetAccessInResidence = ((DropDownList)row.FindControl("ddl_InternetAccessInResidence")).SelectedValue;
        string InternetAccessTypeInResidence = ((DropDownList)row.FindControl("ddl_InternetAccessTypeInResidence")).SelectedValue;
        string InternetPerformance = ((DropDownList)row.FindControl("ddl_InternetPerformance")).SelectedValue;
        string DigitalDevice = ((DropDownList)row.FindControl("ddl_DigitalDevice")).SelectedValue;
        string DeviceProviderAndAccess = ((DropDownList)row.FindControl("ddl_DeviceProviderAndAccess")).SelectedValue;
        string ContactSelected = ((DropDownList)row.FindControl("ddl_de_contact")).SelectedValue;
        // This is the UpdateDate text as it was when the page was rendered, in the format produced
        // by LoadDigitalEquity.
        string UpdateDate = ((TextBox)row.FindControl("txt_de_update_date")).Text;
        // Reads the stored UpdateDate in that same format. Rows[0] requires the row to still
        // exist.
        string currentDateOnDatabase = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT DATE_FORMAT(UpdateDate, '%c/%e/%Y %T %p') AS UpdateDate FROM " + digitalEquityTable + " WHERE StuRefNum = '" + MySqlHelper.EscapeString(pStuRefNum ?? "") + "'  AND FamRefNum = '" + MySqlHelper.EscapeString(fam_ref_num) + "' AND YearAsOfFall = "+yearAsOfFall+" ;").Rows[0]["UpdateDate"].ToString();


        // If any save has changed the stored stamp since the page loaded, the two strings differ
        // and the update is refused. The stamp has one-second resolution.
        if (UpdateDate == currentDateOnDatabase)  //Concurrency check
        {
            // The update sets ConfirmedInCurrentYear to 1 and resets UpdateDate with NOW(), so any
            // other page still holding the old stamp will fail the check above.
            string strQuery = "UPDATE " + digitalEquityTable + " SET InternetAccessInResidence = '" + MySqlHelper.EscapeString(InternetAccessInResidence) + "' , InternetAccessTypeInResidence = '" + MySqlHelper.EscapeString(InternetAccessTypeInResidence) + "' , InternetPerformance = '" + MySqlHelper.EscapeString(InternetPerformance) + "' , DigitalDevice = '" + MySqlHelper.EscapeString(DigitalDevice) + "' , DeviceProviderAndAccess = '" + MySqlHelper.EscapeString(DeviceProviderAndAccess) + "' , ConfirmedInCurrentYear = 1 , UpdateUsername = '" + MySqlHelper.EscapeString(strUserName ?? "") + "' , UpdateDate = NOW() , FamRefNum = '" + MySqlHelper.EscapeString(ContactSelected) + "' WHERE StuRefNum = '" + MySqlHelper.EscapeString(pStuRefNum ?? "") + "'  AND FamRefNum = '" + MySqlHelper.EscapeString(fam_ref_num) + "' AND YearAsOfFall = "+yearAsOfFall+" ;";
            TelmeLio.DataAccess.RunNonQueryTransaction(strQuery);
        }
        else
        {
            ScriptManager.RegisterClientScriptBlock((Control)this, typeof(Page), "concurrencyScript", "<script language='javascript'>alert('The data has already been updated by another user.'); </script>", false);
        }

        // Reloading after either outcome takes the item out of edit mode and shows the current
        // stored values.
        LoadDigitalEquity();
    }

    private void rlv_digital_equity_RowDelete(RadListViewDataItem dataDeleteItem)
    {
        string digitalEquityTable = SqlTableDefinitions_Thread_Safe.Table_DigitalEquity_RalvoBex;
        Int16 yearAsOfFall = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        var itemCount = this.rlv_digital_equity.Items.Count;

        // The row is identified by student, the contact from the hidden text box, and the session
        // year.
        string fam_ref_num = ((TextBox)dataDeleteItem.FindControl("txt_de_contact")).Text;
        string delStatement = "DELETE FROM " + digitalEquityTable + " WHERE StuRefNum = '" + MySqlHelper.EscapeString(pStuRefNum ?? "") + "' AND FamRefNum = '" + MySqlHelper.EscapeString(fam_ref_num) + "' AND YearAsOfFall = " + yearAsOfFall + " ;";

        try
        {
            // The list is reloaded only after a successful delete.
            TelmeLio.DataAccess.RunNonQueryTransaction(delStatement);
            LoadDigitalEquity();
        }
        catch
        {
            // On failure, details are read from the static properties of
            // SolviVex.DataAccess_thread_safe and the user gets a generic alert; the list is not
            // reloaded.
            string errCode = SolviVex.DataAccess_thread_safe.DatabaseErrorCode;
            Int32 errMsgNum = SolviVex.DataAccess_thread_safe.DatabaseErrorNumber;
            string errMesg = SolviVex.DataAccess_thread_safe.DatabaseErrorMessage;
            string errStckTrc = SolviVex.DataAccess_thread_safe.DatabaseStackTrace;
            string errSrc = SolviVex.DataAccess_thread_safe.DatabaseSource;
            ScriptManager.RegisterClientScriptBlock((Control)this, typeof(Page), "DeleteRemoteLearning", "<script language='javascript'>alert('There was an error while trying to delete this Digital Equity row.  Please see error log file.'); </script>", false);
        }
    }

    protected void rlv_digital_equity_PreRender(object sender, EventArgs e)
    {
        // This runs after the command events, so an item switched into edit mode by ItemCommand
        // already has its controls. Only the first edit item is filled.
        if (this.rlv_digital_equity.EditItems.Count > 0)
        {
            var editItem = this.rlv_digital_equity.EditItems[0] as RadListViewEditableItem;
            rlv_digital_equity_RowEditing(editItem);
        }
        if (this.rlv_digital_equity.Items.Count > 0)
        {
            for (int i = 0; i < this.rlv_digital_equity.Items.Count; i++)
            {
                var editableItem2 = this.rlv_digital_equity.Items[i];
                var isInEditingMode = editableItem2.IsInEditMode;
            }
        }
    }

    private void rlv_digital_equity_RowEditing(RadListViewItem row)
    {
        #region Internet Access in Residence

        // Each region below follows the same steps: find the dropdown, read the stored code from
        // its hidden text box, bind the options, then select that code. The stored code is
        // expected to be among the bound options.
        DropDownList ddl_InternetAccessInResidence = (DropDownList)row.FindControl("ddl_InternetAccessInResidence");
        string InternetAccessInResidence = ((TextBox)row.FindControl("txt_InternetAccessInResidence")).Text;

        DataTable InternetAccessInResidenceResults = Student.LoadInternetAccessInResidence_RalvoBex();

        ddl_InternetAccessInResidence.DataTextField = "text";
        ddl_InternetAccessInResidence.DataValueField = "value";
        ddl_InternetAccessInResidence.DataSource = InternetAccessInResidenceResults;
        ddl_InternetAccessInResidence.DataBind();
        ddl_InternetAccessInResidence.SelectedValue = InternetAccessInResidence;

        #endregion

        #region Internet Access Type in Residence

        DropDownList ddl_InternetAccessTypeInResidence = (DropDownList)row.FindControl("ddl_InternetAccessTypeInResidence");
        string InternetAccessTypeInResidence = ((TextBox)row.FindControl("txt_internetaccesstypeinresidence")).Text;

        // This loader, and the next two, are called with "XX"; the first and last loaders take no
        // argument.
        DataTable InternetAccessTypeInResidenceResults = Student.LoadInternetAccessTypeInResidence_RalvoBex("XX");

        ddl_InternetAccessTypeInResidence.DataTextField = "text";
        ddl_InternetAccessTypeInResidence.DataValueField = "value";
        ddl_InternetAccessTypeInResidence.DataSource = InternetAccessTypeInResidenceResults;
        ddl_InternetAccessTypeInResidence.DataBind();
        ddl_InternetAccessTypeInResidence.SelectedValue = InternetAccessTypeInResidence;

        #endregion

        #region Internet Performance

        DropDownList ddl_InternetPerformance = (DropDownList)row.FindControl("ddl_InternetPerformance");
        string InternetPerformance = ((TextBox)row.FindControl("txt_InternetPerformance")).Text;

        DataTable InternetPerformanceResults = Student.LoadInternetPerformance_RalvoBex("XX");

        ddl_InternetPerformance.DataTextField = "text";
        ddl_InternetPerformance.DataValueField = "value";
        ddl_InternetPerformance.DataSource = InternetPerformanceResults;
        ddl_InternetPerformance.DataBind();
        ddl_InternetPerformance.SelectedValue = InternetPerformance;

        #endregion

        #region Digital Device

        DropDownList ddl_DigitalDevice = (DropDownList)row.FindControl("ddl_DigitalDevice");
        string DigitalDevice = ((TextBox)row.FindControl("txt_DigitalDevice")).Text;

        DataTable DigitalDeviceResults = Student.LoadDigitalDevice_RalvoBex("XX");

        ddl_DigitalDevice.DataTextField = "text";
        ddl_DigitalDevice.DataValueField = "value";
        ddl_DigitalDevice.DataSource = DigitalDeviceResults;
        ddl_DigitalDevice.DataBind();
        ddl_DigitalDevice.SelectedValue = DigitalDevice;

        #endregion

        #region Device Provider/Access

        DropDownList ddl_DeviceProviderAndAccess = (DropDownList)row.FindControl("ddl_DeviceProviderAndAccess");
        string DeviceProviderAndAccess = ((TextBox)row.FindControl("txt_DeviceProviderAndAccess")).Text;

        DataTable DeviceProviderAndAccessResults = Student.LoadDeviceProviderAndAccess_RalvoBex();

        ddl_DeviceProviderAndAccess.DataTextField = "text";
        ddl_DeviceProviderAndAccess.DataValueField = "value";
        ddl_DeviceProviderAndAccess.DataSource = DeviceProviderAndAccessResults;
        ddl_DeviceProviderAndAccess.DataBind();
        ddl_DeviceProviderAndAccess.SelectedValue = DeviceProviderAndAccess;

        #endregion

        #region Load Contact

        // The contact choices are limited to primary contacts, with FamRefNum as the value, and
        // the row's current contact is preselected.
        DropDownList ddl_de_contact = (DropDownList)row.FindControl("ddl_de_contact");
        string Contact = ((TextBox)row.FindControl("txt_de_contact")).Text;

        DataTable studentContactsDT = new DataTable();
        studentContactsDT = Student.LoadStudentContacts(pStuRefNum);

        //Only load the Primary Contacts
        for (int i = studentContactsDT.Rows.Count - 1; i >= 0; i--)
        {
            DataRow r = studentContactsDT.Rows[i];
            if (r["ContactTypeDescription"].ToString() != "Primary")
            {
                r.Delete();
            }
        }
        studentContactsDT.AcceptChanges();

        ddl_de_contact.DataTextField = "ContactName";
        ddl_de_contact.DataValueField = "FamRefNum";
        ddl_de_contact.DataSource = studentContactsDT;
        ddl_de_contact.DataBind();
        ddl_de_contact.SelectedValue = Contact;

        // The contact is locked when every primary contact already has a row. For example, with 2
        // contacts and 2 rows there is no free contact to switch to.
        if (this.rlv_digital_equity.Items.Count >= studentContactsDT.Rows.Count)
        {
            ddl_de_contact.Enabled = false;
        }
        else
        {
            ddl_de_contact.Enabled = true;
        }

        #endregion

        //Add client side validation on button to make sure fields have data in them
        ((Button)row.FindControl("btnUpdate")).Attributes.Add("onclick", "return digital_equity_validation('" + ddl_InternetAccessInResidence.ClientID + "', '" + ddl_InternetAccessTypeInResidence.ClientID + "', '" + ddl_InternetPerformance.ClientID + "', '" + ddl_DigitalDevice.ClientID + "', '" + ddl_DeviceProviderAndAccess.ClientID + "' );");
    }

    protected void AddStudentDigitalEquity()
    {
        // Adds a row for the first primary contact that does not yet appear in the list. It relies
        // on the add button being enabled only while such a contact exists, because Rows[0] is
        // read without a check.
        string digitalEquityTable = SqlTableDefinitions_Thread_Safe.Table_DigitalEquity_RalvoBex;
        Int16 yearAsOfFall = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        // Stays empty until it is filled from the first remaining contact after the filtering
        // below.
        string FamRefNumOfAddedStudent = "";
        string strUserName = ((CurrentUserSettings)Session["currUserObject"]).UserName;

        DataTable studentContactsDT = new DataTable();
        // Starts from the same primary-only contact list used by LoadDigitalEquity and the edit
        // dropdown.
        studentContactsDT = Student.LoadStudentContacts(pStuRefNum);

        //Only load the Primary Contacts
        for (int i = studentContactsDT.Rows.Count - 1; i >= 0; i--)
        {
            DataRow r = studentContactsDT.Rows[i];
            if (r["ContactTypeDescription"].ToString() != "Primary")
            {
                r.Delete();
            }
        }
        studentContactsDT.AcceptChanges();


        //Delete the FamRefNum contacts of the rows already on the page
        for (int i = this.rlv_digital_equity.Items.Count -1; i >= 0; i--)
        {
            // Removes each primary contact that already has a row on the page. The RowState check
            // skips rows already marked deleted by an earlier item. For example, primaries A, B
            // and C with rows for A and C leave only B.
            for (int ii = studentContactsDT.Rows.Count - 1; ii >= 0; ii--)
            {
                DataRow contactRow = studentContactsDT.Rows[ii];
                TextBox txt_de_contact = (TextBox)this.rlv_digital_equity.Items[i].FindControl("txt_de_contact");
                if (contactRow.RowState != DataRowState.Deleted)
                {
                    if (contactRow["FamRefNum"].ToString() == txt_de_contact.Text)
                    {
                        contactRow.Delete();
                    }
                }
            }
        }
        // This AcceptChanges physically removes the matched contacts, so Rows[0] next is the first
        // unused one.
        studentContactsDT.AcceptChanges();

        //Assign no existing contacts
        FamRefNumOfAddedStudent = studentContactsDT.Rows[0]["FamRefNum"].ToString();

        //Insert the row
        string strQuery = "INSERT INTO "+ digitalEquityTable +" (StuRefNum, FamRefNum, YearAsOfFall, UpdateUsername, UpdateDate) VALUES ('"+MySqlHelper.EscapeString(pStuRefNum ?? "")+"', '"+MySqlHelper.EscapeString(FamRefNumOfAddedStudent)+"', "+yearAsOfFall+", '"+MySqlHelper.EscapeString(strUserName ?? "")+"' , Now())";
        // Only the key columns, the user and NOW() are written, so the five codes start from the
        // table's own column values until the row is edited.
        TelmeLio.DataAccess.RunNonQueryTransaction(strQuery);

        // The reload shows the new row and recounts whether another add is possible.
        this.LoadDigitalEquity();
    }


    protected void btnadd_Click(object sender, EventArgs e)
    {
        // The add button's only action is to call AddStudentDigitalEquity.
        AddStudentDigitalEquity();
    }


    //This method is to clean up the teacher comment code in the student_data_edit.ascx.cs file
    protected bool CheckForNewTeacherComment(string pstuRefNum, string NewTeacherComment)
    {
        // Reads the stored comment for the control's pStuRefNum; Rows[0] requires a
        // StuContactRefOther row for the student.
        string CurrentTeacherComment = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT TeacherComments FROM " + this.student_contact_ref_other_table_name + " WHERE StuRefNum = '" + MySqlHelper.EscapeString(pStuRefNum ?? "") + "';").Rows[0]["TeacherComments"].ToString();
        // The stored text is wrapped in single quotes so it can be compared with
        // NewTeacherComment, which arrives as SQL literal text. For example, a stored Hello
        // becomes 'Hello' and matches "'Hello'".
        CurrentTeacherComment = "'" + CurrentTeacherComment + "'";

        // The literal NULL also counts as no new comment. NewTeacherComment must not be null,
        // because Equals is called on it.
        if (CurrentTeacherComment.Equals(NewTeacherComment) || NewTeacherComment.Equals("NULL"))
        {
            return false;  // no new comment
        }
        else
        {
            return true; //new teacher comment
        }
    }


    protected void LoadServiceHoursForStudent()
    {
    }

}
