/*
 * Backs a student data user control: it lists, uploads and soft-deletes special education comment
 * files stored as blobs in the uploadedfiles table, fills a tag dropdown, and manages this year's
 * digital equity rows in a Telerik RadListView, one row per primary contact. Most database work
 * goes through RunParameterizedQuery and RunParameterizedNonQuery at the end, which open a new
 * MySQL connection for each call; the upload handler opens its own. Save, delete, add and cancel
 * handlers reload their list afterward (LoadSpecialEdCommentFiles or LoadDigitalEquity) so the
 * grid matches the database. Digital equity editing is split across calls: ItemCommand puts an
 * item in edit mode, PreRender then fills that item's dropdowns, and Update compares a stored
 * UpdateDate to detect another user's save. Most methods share the student key pStuRefNum and the
 * session values currUserObject and schoolSpecsYear.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Telerik.Web.UI;
using LanroVanecurity;
using TelmeLio;
using MelbeLix.Sdk;
using System.IO;
using MySql.Data.MySqlClient;

public partial class controls_student_data_ne : System.Web.UI.UserControl
{
    /// <summary>
    /// Evaluated once per control instance, when field initializers run, from the building specs
    /// entry at index 0.
    /// </summary>
    string state = Lic_Specs.GetABuildingSpecsByIndex(0).lic_State;

    /// <summary>
    /// Fixed table names kept as fields so queries can build their FROM clauses from one place;
    /// CheckForNewTeacherComment reads student_contact_ref_other_table_name.
    /// </summary>
    string contacts_table_name = "Contacts";
    string student_contact_ref_table_name = "StuContactRef";
    string student_contact_ref_other_table_name = "StuContactRefOther";
    string static_contact_types_table_name = "static_contacttypes";
    string static_enrollment_entry_codes_table_name = "Static_AttendanceAddCodes_NE";
    string static_enrollment_exit_codes_table_name = "Static_AttendanceDropCodes_NE";

    string static_special_ed_related_services_table = "static_specialedrelatedservices_ne";
    string static_special_ed_settings_table = "static_specialedsettings_ne";
    string static_special_ed_placement_type_table = "static_specialEdPlacementType_ne";
    string static_special_ed_exit_reasons_table = "static_specialedexitreasons_ne";
    string static_lep_duration_table = "static_lepduration_ne";


    #region programs_fact tables
    /// <summary>
    /// Unlike the fixed names around it, this name is resolved through
    /// SqlTableDefinitions.GetAYearTablename, so it follows that helper's year-specific naming.
    /// </summary>
    string programs_fact_table_name = SqlTableDefinitions.GetAYearTablename("ProgramsFact");
    string static_programs_fact_codes_table = "static_ProgramsFactCodes_ne";
    string static_programs_fact_participation_table = "static_programsfactparticipationcodes";
    string static_programs_fact_technical_skills_table = "static_programsfacttechskillscodes";
    #endregion

    #region Special Ed Comments File

    /// <summary>
    /// Binds gv_sec_file to the current student's non-deleted files tagged with TableName
    /// StuContactRefOther and ColumnName SpecialEdComments, in ascending SortOrder. An empty
    /// result, a null FileName in the first row, or any exception from the query leaves the grid
    /// with no data source, so the grid renders empty instead of failing the page.
    /// </summary>
    protected void LoadSpecialEdCommentFiles()
    {
        string table = "StuContactRefOther";
        string uploadedfiles_table_name = "uploadedfiles";
        // The table and column filters are literal constants written into the SQL, and only the
        // student number is a parameter. FileUploadID is selected so each grid row carries the key
        // that gv_sec_file_RowDeleting reads back.
        string SelectUploadedFileSql = "SELECT FileUploadID , FileName , SortOrder FROM " + uploadedfiles_table_name + " WHERE StuRefNum = @StuRefNum AND TableName = '" + table + "' AND ColumnName = 'SpecialEdComments' AND isDeleted = 0 ORDER BY SortOrder asc;";

        try
        {
            System.Data.DataTable dt = RunParameterizedQuery(SelectUploadedFileSql, new MySqlParameter("@StuRefNum", pStuRefNum));

            // Only the first row's FileName is tested; if it is null, the whole result is dropped,
            // even when later rows have names.
            if (dt.Rows.Count == 0 || Convert.IsDBNull(dt.Rows[0]["FileName"]))
            {
                gv_sec_file.DataSource = null;
            }
            else
            {
                gv_sec_file.DataSource = dt;
            }
        }
        catch (Exception)
        {
            gv_sec_file.DataSource = null;
        }

        // DataBind runs on every path, so a null source also clears rows left from an earlier
        // binding.
        gv_sec_file.DataBind();
    }

    //Save Special Ed Comment file
    protected void lb_save_sec_file_add_OnClick(object sender, EventArgs e)
    {
        // lb_add_sec_file_row_OnClick binds the add grid with one blank row, so the upload control
        // and the sort order textbox are both read from row 0.
        GridViewRow grv = gv_sec_file_add.Rows[0];
        RadAsyncUpload sec_file_upload = (RadAsyncUpload)grv.FindControl("fu_sec_file");

        // Each uploaded file is inserted as its own row, and all of them get the same sort order
        // from the textbox. A failure on one file registers an alert, and the loop then moves on
        // to the next file.
        foreach (UploadedFile file in sec_file_upload.UploadedFiles)
        {
            Stream fs = file.InputStream;
            string table = "StuContactRefOther";
            string UploadedFiles_TableName = "uploadedfiles";
            string UserName = ((CurrentUserSettings)Session["currUserObject"]).UserName;

            try
            {
                BinaryReader br = new BinaryReader(fs);
                // The stream length is cast to Int32 for ReadBytes, and the whole file is held in
                // memory before the insert.
                byte[] bytes = br.ReadBytes((Int32)fs.Length);
                br.Close();
                fs.Close();

                string filename = file.FileName;
                TextBox tb = (TextBox)grv.FindControl("txt_sort_order");
                // Convert.ToInt32 throws on empty or non-numeric text; the catch below turns that
                // into an alert, and nothing is inserted for that file.
                int sort_order = Convert.ToInt32(tb.Text);
                string file_type = file.ContentType;;//ex. image/gif
                string column_name = "SpecialEdComments";

                /* SAVE THE NEW FILE */
                MySql.Data.MySqlClient.MySqlConnection SQLconn = new MySql.Data.MySqlClient.MySqlConnection(DataAccess.ConnectionString());

                // A connection is opened for each file and closed after its insert.
                SQLconn.Open();
                using (MySql.Data.MySqlClient.MySqlCommand cmd = new MySql.Data.MySqlClient.MySqlCommand("INSERT INTO " + UploadedFiles_TableName + "( FileName, FileContent, UpdateUsername, UpdateDate, SortOrder, FileType, StuRefNum, TableName, ColumnName) " +
                                                            "VALUES( @FileName, @FileContent, @UpdateUsername, @UpdateDate, @SortOrder, @FileType, @StuRefNum, @TableName, @ColumnName)", SQLconn))
                {
                    cmd.Parameters.Add("@FileName", MySql.Data.MySqlClient.MySqlDbType.VarChar, 200).Value = filename;
                    // The file bytes go to FileContent as a MediumBlob parameter.
                    cmd.Parameters.Add("@FileContent", MySql.Data.MySqlClient.MySqlDbType.MediumBlob).Value = bytes;
                    cmd.Parameters.Add("@UpdateUsername", MySql.Data.MySqlClient.MySqlDbType.VarChar, 100).Value = UserName;
                    cmd.Parameters.Add("@UpdateDate", MySql.Data.MySqlClient.MySqlDbType.DateTime).Value = DateTime.Now;
                    cmd.Parameters.Add("@SortOrder", MySql.Data.MySqlClient.MySqlDbType.Int16, 3).Value = sort_order;
                    cmd.Parameters.Add("@FileType", MySql.Data.MySqlClient.MySqlDbType.VarChar, 50).Value = file_type;
                    // StuRefNum, TableName and ColumnName match the filter in
                    // LoadSpecialEdCommentFiles, so the new row appears on the reload below.
                    cmd.Parameters.Add("@StuRefNum", MySql.Data.MySqlClient.MySqlDbType.Int64, 50).Value = pStuRefNum;
                    cmd.Parameters.Add("@TableName", MySql.Data.MySqlClient.MySqlDbType.VarChar, 50).Value = table;
                    cmd.Parameters.Add("@ColumnName", MySql.Data.MySqlClient.MySqlDbType.VarChar, 50).Value = column_name;
                    cmd.ExecuteNonQuery();
                }
                SQLconn.Close();

                //hide the file add
                lb_add_sec_file_row.Visible = true;
                // After a successful insert the panel goes back to list mode: save, cancel and the
                // add grid are hidden.
                lb_cancel_sec_file_add.Visible = false;
                lb_save_sec_file_add.Visible = false;
                gv_sec_file_add.Visible = false;

                //show existing files
                gv_sec_file.Visible = true;

                // The list is rebound after each file that saves, so once the loop ends it shows
                // every file saved in this postback.
                this.LoadSpecialEdCommentFiles();
            }
            catch (Exception ex)
            {
                // All alerts in this handler use type Page and key alertScript. ScriptManager
                // emits only one block per type and key, so after the first alert in a postback,
                // later failures and the empty-upload message add no further alert.
                ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "alertScript", "<script language='javascript'>alert('There was an error saving the record. " + ex.Message + "'); </script>", false);
            }
        }

        // Checked after the loop: when no file was chosen, the loop body never runs and only this
        // message is registered.
        if (sec_file_upload.UploadedFiles.Count == 0)
        {
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "alertScript", "<script language='javascript'>alert('Please upload a file.'); </script>", false);
        }

    }

    // Delete Special Ed Comment file
    protected void gv_sec_file_RowDeleting(object sender, GridViewDeleteEventArgs e)
    {
        string table_name = "uploadedfiles";

        //get the textbox with the FileUploadID
        TextBox tb = (TextBox)gv_sec_file.Rows[e.RowIndex].FindControl("txt_link_number");
        // The row's FileUploadID is read from its txt_link_number textbox and passed as a string
        // parameter.
        string FileUploadID = tb.Text;

        //execute sql
        string del_link_dr = "UPDATE " + table_name + " SET FileContent = NULL, isDeleted = 1 WHERE FileUploadID = @FileUploadID;";
        // The delete is soft: the row stays in uploadedfiles with FileContent cleared and
        // isDeleted set to 1, which the isDeleted = 0 filter in LoadSpecialEdCommentFiles then
        // hides.
        RunParameterizedNonQuery(del_link_dr, new MySqlParameter("@FileUploadID", FileUploadID));

        this.LoadSpecialEdCommentFiles();
    }

    /// <summary>
    /// Registers each data row's lb_sec_file_address link with the ScriptManager as a full postback
    /// control, so clicking it does not make an asynchronous partial postback. Rows without that
    /// link, and header or footer rows, are skipped.
    /// </summary>
    protected void gv_sec_file_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            LinkButton lb_add_doc = (LinkButton)e.Row.FindControl("lb_sec_file_address");
            if (lb_add_doc != null)
            {
                ScriptManager.GetCurrent(this.Page).RegisterPostBackControl(lb_add_doc);
            }
        }
    }

    // Add Special Ed Comment file
    protected void lb_add_sec_file_row_OnClick(object sender, EventArgs e)
    {
        //show the file add
        lb_add_sec_file_row.Visible = false;
        // Switches the section to add mode: the existing files grid is hidden while the add
        // controls show.
        lb_cancel_sec_file_add.Visible = true;
        lb_save_sec_file_add.Visible = true;
        gv_sec_file_add.Visible = true;

        //hide the file display
        gv_sec_file.Visible = false;


        // A one-row table (empty name, sort order 1) is bound so that the add grid renders one
        // editable row, holding the upload control and sort textbox that
        // lb_save_sec_file_add_OnClick reads from Rows[0].
        System.Data.DataTable dt = new System.Data.DataTable();
        dt.Clear();
        dt.Columns.Add("FileName", typeof(string));
        dt.Columns.Add("FileContents", typeof(byte));
        dt.Columns.Add("SortOrder", typeof(int));
        dt.Columns.Add("FileUploadID", typeof(string));
        dt.Rows.Add("", null, 1, "");

        gv_sec_file_add.DataSource = dt;
        gv_sec_file_add.DataBind();

        // The file list is reloaded even while it is hidden, so it is current when the section
        // returns to list mode.
        this.LoadSpecialEdCommentFiles();
    }

    // Cancel adding Special Ed Comment file
    protected void lb_cancel_add_OnClick(object sender, EventArgs e)
    {
        //hide the file add
        lb_add_sec_file_row.Visible = true;
        // Cancel restores list mode, the reverse of lb_add_sec_file_row_OnClick.
        lb_cancel_sec_file_add.Visible = false;
        lb_save_sec_file_add.Visible = false;
        gv_sec_file_add.Visible = false;

        //show the file display
        gv_sec_file.Visible = true;

        // The add grid is rebound to a table with the same columns but no rows, which removes the
        // pending row and its upload control.
        System.Data.DataTable dt = new System.Data.DataTable();
        dt.Clear();
        dt.Columns.Add("FileName", typeof(string));
        dt.Columns.Add("FileContents", typeof(byte));
        dt.Columns.Add("SortOrder", typeof(int));
        dt.Columns.Add("FileUploadID", typeof(string));

        gv_sec_file_add.DataSource = dt;
        gv_sec_file_add.DataBind();

        // Reloads the file list, which becomes visible again.
        this.LoadSpecialEdCommentFiles();
    }

    #endregion

    #region tags

    /// <summary>
    /// Fills ddl_tag from the year-specific tag table, using TagNumber as the value and Tag as the
    /// text, and adds an empty item at the end. When there are no tags, the dropdown holds a single
    /// placeholder item with an empty value, and both the dropdown and lbl_tag are hidden.
    /// </summary>
    protected void loadTagDDL()
    {

        string tag_table = SqlTableDefinitions.GetAYearTablename("SysInfo_Tags");

        string tag_sql = "SELECT TagNumber , tag FROM " + tag_table + ";";

        // This query takes no parameters, so it goes through DataAccess.RunSqlQuerywithDataTable
        // rather than the local helpers.
        System.Data.DataTable dt = DataAccess.RunSqlQuerywithDataTable(tag_sql);
        if (dt.Rows.Count > 0)
        {
            //clear the dropdown and bind it to the data table provided
            ddl_tag.Items.Clear();
            ddl_tag.DataValueField = "TagNumber";
            ddl_tag.DataTextField = "Tag";
            ddl_tag.DataSource = dt;
            ddl_tag.DataBind();

            //add a blank at the bottom of the list
            ListItem blankItem = new global::System.Web.UI.WebControls.ListItem("", "");
            ddl_tag.Items.Add(blankItem);
        }
        else
        {
            ListItem li = new ListItem();
            li.Value = "";
            li.Text = "No Tags exist in Admin Options";

            ddl_tag.Items.Clear();
            ddl_tag.Items.Add(li);
            ddl_tag.SelectedIndex = 0;

            //hide tag controls
            ddl_tag.Visible = false;
            lbl_tag.Visible = false;
        }
    }

    #endregion

    /// <summary>
    /// Binds rlv_digital_equity to this student's digital equity rows for the session school year.
    /// Each row is joined to its contact's name and to the code tables for display text. The method
    /// then highlights the header when rows exist and decides whether btnadd may add another row.
    /// </summary>
    protected void LoadDigitalEquity()
    {
        string table = SqlTableDefinitions_Thread_Safe.Table_DigitalEquity_RalvoBex;
        var contacts_table = "Contacts";
        string code_table = SqlTableDefinitions_Thread_Safe.Table_Static_InternetAccessTypeInResidence_RalvoBex_NE;
        string perf_code_table = SqlTableDefinitions_Thread_Safe.Table_Static_InternetPerformance_RalvoBex_NE;
        string device_code_table = SqlTableDefinitions_Thread_Safe.Table_Static_DigitalDevice_RalvoBex_NE;
        string access_code_table = SqlTableDefinitions_Thread_Safe.Table_Static_DeviceAccessOnly_RalvoBex;
        string provider_code_table = SqlTableDefinitions_Thread_Safe.Table_Static_DeviceProviderOnly_RalvoBex;

        // The school year comes from session as Int16 and is written into the SQL as a number; a
        // missing session value converts to 0.
        var currentYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);

        // The contact join is an inner join, so a row whose FamRefNum has no Contacts match is not
        // listed. The code joins are left joins, so an unknown code still lists with a null
        // description. UpdateDate is formatted as text here, and rlv_digital_equity_RowUpdating
        // later compares that text as a concurrency token.
        System.Data.DataTable dt = RunParameterizedQuery(
            "SELECT de.InternetAccessInResidenceYesNo , de.InternetBarrier , de.InternetAccessTypeInResidence , " +
                "de.InternetPerformance , de.DigitalDevice , de.DeviceProvider , de.DeviceAccess , de.FamRefNum , " +
                "de.StuRefNum , CONCAT(ct.FirstName, ' ', ct.LastName) as contact ,  " +
                "DATE_FORMAT(de.UpdateDate, '%c/%e/%Y %T %p') AS UpdateDate , " +
                "stiatir.description as InternetAccessTypeInResidenceDesc , " +
                "stip.description as InternetPerformanceDesc , " +
                "stdd.description as DigitalDeviceDesc , " +
                "stdp.description as DeviceProviderDesc , " +
                "stda.description as DeviceAccessDesc " +
                "FROM " + table + " de " +
                "JOIN " + contacts_table + " ct ON de.FamRefNum = ct.FamRefNum " +
                "LEFT JOIN " + code_table + " stiatir ON de.InternetAccessTypeInResidence = stiatir.Code " +
                "LEFT JOIN " + perf_code_table + " stip ON de.InternetPerformance = stip.Code " +
                "LEFT JOIN " + device_code_table + " stdd ON de.DigitalDevice = stdd.Code " +
                "LEFT JOIN " + provider_code_table + " stdp ON de.DeviceProvider = stdp.Code " +
                "LEFT JOIN " + access_code_table + " stda ON de.DeviceAccess = stda.Code " +
                "WHERE StuRefNum = @StuRefNum AND YearAsOfFall = " + currentYear + ";",
            new MySqlParameter("@StuRefNum", pStuRefNum));

        rlv_digital_equity.DataSource = dt;
        rlv_digital_equity.DataBind();
        // Clearing EditIndexes takes every item out of edit mode before Rebind renders again from
        // the source already set.
        rlv_digital_equity.EditIndexes.Clear();

        rlv_digital_equity.Rebind();

        if (dt.Rows.Count > 0)
        {
            // The header gets a colored background only when the student has at least one row for
            // the year.
            div_digital_equity_header.InnerHtml = "<span style='background:#f2d671'>DigitalEquity</span>";
        }
        else
        {
            div_digital_equity_header.Style.Clear();
            div_digital_equity_header.InnerHtml = "DigitalEquity";
        }

        DataTable dtContacts = new DataTable();
        dtContacts = NorleTro.Student.LoadStudentContacts(pStuRefNum);

        // btnadd is looked up on the list view itself, not inside an item.
        Button btnadd = (Button)rlv_digital_equity.FindControl("btnadd");

        // The loop runs backwards so that deleted rows do not shift indexes still to be visited.
        // AcceptChanges then removes the deleted rows, leaving only contacts whose
        // ContactTypeDescription is Primary.
        for (int i = dtContacts.Rows.Count - 1; i >= 0; i--)
        {
            DataRow dr = dtContacts.Rows[i];
            if (dr["ContactTypeDescription"].ToString() != "Primary")
            {
                dr.Delete();
                continue;
            }

        }
        dtContacts.AcceptChanges();

        // btnadd is enabled only while fewer rows are listed than there are primary contacts,
        // because AddStudentDigitalEquity needs a primary contact without a row. With 2 primary
        // contacts and 1 row it is enabled; with 2 and 2, or with no primary contacts, it is
        // disabled.
        if (dtContacts.Rows.Count == 0)
            btnadd.Enabled = false;
        else if (rlv_digital_equity.Items.Count >= dtContacts.Rows.Count)
            btnadd.Enabled = false;
        else
            btnadd.Enabled = true;

    }

    /// <summary>
    /// Dispatches RadListView commands by name; any other command name does nothing here.
    /// </summary>
    protected void rlv_digital_equity_ItemCommand(object sender, RadListViewCommandEventArgs e)
    {
        if (e.CommandName.ToString().Equals("Edit"))
        {
            // The reload clears EditIndexes first, then the clicked item is put into edit mode and
            // rebound; rlv_digital_equity_PreRender fills its dropdowns later in the same request.
            this.LoadDigitalEquity();
            ((RadListViewDataItem)e.ListViewItem).Edit = true;
            rlv_digital_equity.Rebind();
            return;
        }
        else if (e.CommandName.ToString().Equals("Delete"))
        {
            RadListViewDataItem dataItem = (RadListViewDataItem)e.ListViewItem;

            // Delete and Update hand the item to the private helpers below, and both helpers
            // reload the list themselves.
            this.rlv_digital_equity_RowDelete(dataItem);
            return;
        }
        else if (e.CommandName.ToString().Equals("Update"))
        {
            RadListViewEditableItem dateEditableItem = (RadListViewEditableItem)e.ListViewItem;

            this.rlv_digital_equity_RowUpdating(dateEditableItem);
            return;
        }
        else if (e.CommandName.ToString().Equals("Cancel"))
        {
            // Cancel only reloads, and the reload clears edit mode.
            LoadDigitalEquity();
            return;
        }
    }

    /// <summary>
    /// Saves the edit item's dropdown values only when the UpdateDate text shown with the item
    /// still equals the stored one; otherwise it registers an alert and writes nothing. The row is
    /// found by the old contact held in txt_de_contact, and the same UPDATE may move FamRefNum to
    /// the contact now picked in ddl_de_contact.
    /// </summary>
    private void rlv_digital_equity_RowUpdating(RadListViewEditableItem row)
    {
        string table = SqlTableDefinitions_Thread_Safe.Table_DigitalEquity_RalvoBex;
        string username = ((CurrentUserSettings)this.Session["currUserObject"]).UserName;

        var currentYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);


        #region fields
        TextBox txtContact = (TextBox)row.FindControl("txt_de_contact");

        DropDownList ddlInternetAccessInResidence = (DropDownList)row.FindControl("ddl_InternetAccessInResidenceYesNo");
        var InternetAccessInResidence = ddlInternetAccessInResidence.SelectedValue;

        DropDownList ddlInternetBarrier = (DropDownList)row.FindControl("ddl_InternetBarrier");
        var InternetBarrier = ddlInternetBarrier.SelectedValue;

        DropDownList ddlInternetAccessTypeInResidence = (DropDownList)row.FindControl("ddl_InternetAccessTypeInResidence");
        var InternetAccessTypeInResidence = ddlInternetAccessTypeInResidence.SelectedValue;

        DropDownList ddlInternetPerformance = (DropDownList)row.FindControl("ddl_InternetPerformance");
        var InternetPerformance = ddlInternetPerformance.SelectedValue;

        DropDownList ddlDigitalDevice = (DropDownList)row.FindControl("ddl_DigitalDevice");
        var DigitalDevice = ddlDigitalDevice.SelectedValue;

        DropDownList ddlDeviceProvider = (DropDownList)row.FindControl("ddl_DeviceProvider");
        var DeviceProvider = ddlDeviceProvider.SelectedValue;

        DropDownList ddlDeviceAccess = (DropDownList)row.FindControl("ddl_DeviceAccess");
        var DeviceAccess = ddlDeviceAccess.SelectedValue;

        DropDownList de_contact = (DropDownList)row.FindControl("ddl_de_contact");
        string contact = de_contact.SelectedValue;

        string de_update_date = ((TextBox)row.FindControl("txt_de_update_date")).Text;

        // Reads the current UpdateDate with the same DATE_FORMAT pattern LoadDigitalEquity uses,
        // so the two strings are equal when nobody has saved in between. Rows[0] expects the row
        // for the old contact to exist.
        string saved_date = RunParameterizedQuery("SELECT DATE_FORMAT(UpdateDate, '%c/%e/%Y %T %p') AS UpdateDate FROM " +
           table + " WHERE StuRefNum = @StuRefNum  AND FamRefNum = @OldFamRefNum AND YearAsOfFall = " + currentYear + " ;",
           new MySqlParameter("@StuRefNum", pStuRefNum),
           new MySqlParameter("@OldFamRefNum", txtContact.Text)).Rows[0]["UpdateDate"].ToString();

        #endregion

        // The concurrency check is a plain string comparison of the two formatted timestamps.
        if (de_update_date == saved_date)
        {
            // Every save sets ConfirmedInCurrentYear to 1 and sets UpdateDate to NOW(). The new
            // UpdateDate changes the token, so another editor still holding the old value fails
            // the check above.
            RunParameterizedNonQuery("UPDATE " + table +
                " SET InternetAccessInResidenceYesNo = @InternetAccessInResidence , " +
                "InternetBarrier = @InternetBarrier , " +
                "InternetAccessTypeInResidence = @InternetAccessTypeInResidence , " +
                "InternetPerformance = @InternetPerformance , " +
                "DigitalDevice = @DigitalDevice , " +
                "DeviceProvider = @DeviceProvider , " +
                "DeviceAccess = @DeviceAccess , " +
                "ConfirmedInCurrentYear = 1 , " +
                "UpdateUsername = @UpdateUsername , " +
                "UpdateDate = NOW() , " +
                "FamRefNum = @FamRefNum " +
                "WHERE StuRefNum = @StuRefNum  AND FamRefNum = @OldFamRefNum AND YearAsOfFall = " + currentYear + " ;",
                new MySqlParameter("@InternetAccessInResidence", InternetAccessInResidence),
                new MySqlParameter("@InternetBarrier", InternetBarrier),
                new MySqlParameter("@InternetAccessTypeInResidence", InternetAccessTypeInResidence),
                new MySqlParameter("@InternetPerformance", InternetPerformance),
                new MySqlParameter("@DigitalDevice", DigitalDevice),
                new MySqlParameter("@DeviceProvider", DeviceProvider),
                new MySqlParameter("@DeviceAccess", DeviceAccess),
                new MySqlParameter("@UpdateUsername", username),
                new MySqlParameter("@FamRefNum", contact),
                new MySqlParameter("@StuRefNum", pStuRefNum),
                new MySqlParameter("@OldFamRefNum", txtContact.Text));

        }
        else
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "concurrencyScript", "<script language='javascript'>alert('The data has already been updated by another user.'); </script>", false);

        // Reloads on both paths, which also takes the item out of edit mode.
        this.LoadDigitalEquity();
    }

    /// <summary>
    /// Deletes the student's row for this school year and for the contact in the item's
    /// txt_de_contact. On failure it registers an alert and skips the reload.
    /// </summary>
    private void rlv_digital_equity_RowDelete(RadListViewDataItem dataDeleteItem)
    {
        string table = SqlTableDefinitions_Thread_Safe.Table_DigitalEquity_RalvoBex;

        var currentYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);

        string contact = ((TextBox)dataDeleteItem.FindControl("txt_de_contact")).Text;

        string cmdstring = "DELETE FROM " + table + " WHERE StuRefNum = @StuRefNum AND FamRefNum = @FamRefNum AND YearAsOfFall = " + currentYear + " ;";
        try
        {
            RunParameterizedNonQuery(cmdstring,
                new MySqlParameter("@StuRefNum", pStuRefNum),
                new MySqlParameter("@FamRefNum", contact));
            LoadDigitalEquity();
        }
        catch
        {
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "DeleteRemoteLearning", "<script language='javascript'>alert('There was an error while trying to delete this Digital Equity row.  Please see error log file.'); </script>", false);
        }
    }

    protected void rlv_digital_equity_PreRender(object sender, EventArgs e)
    {

        // PreRender runs after command events, so an item that ItemCommand put into edit mode is
        // already in EditItems here; only the first edit item is prepared.
        if (rlv_digital_equity.EditItems.Count > 0)
        {
            RadListViewEditableItem currentItem = rlv_digital_equity.EditItems[0] as RadListViewEditableItem;
            rlv_digital_equity_RowEditing(currentItem);
        }
    }

    /// <summary>
    /// Sets each dropdown in the edit item from the matching hidden textbox that holds the saved
    /// code. Four code lists and the contact list are bound in this method; the yes/no and barrier
    /// dropdowns only have their value set here.
    /// </summary>
    private void rlv_digital_equity_RowEditing(RadListViewItem row)
    {
        #region Internet Access In Residence
        DropDownList ddl_internet_access_in_residence = (DropDownList)row.FindControl("ddl_InternetAccessInResidenceYesNo");
        string internet_access_in_residence = ((TextBox)row.FindControl("txt_InternetAccessInResidenceYesNo")).Text;
        ddl_internet_access_in_residence.SelectedValue = internet_access_in_residence;
        #endregion

        #region Internet Barrier
        DropDownList ddl_internet_barrier = (DropDownList)row.FindControl("ddl_InternetBarrier");
        string internet_barrier = ((TextBox)row.FindControl("txt_InternetBarrier")).Text;
        ddl_internet_barrier.SelectedValue = internet_barrier;
        #endregion

        #region Internet Access Type In Residence

        DropDownList ddl_internet_access_type_residence = (DropDownList)row.FindControl("ddl_InternetAccessTypeInResidence");
        string internet_access_type_residence = ((TextBox)row.FindControl("txt_InternetAccessTypeInResidence")).Text;

        // The residence, performance and device loaders take "NE" as an argument; the provider and
        // access loaders take none.
        DataTable dtInternetAccessTypeInResidence = NorleTro.Student.LoadInternetAccessTypeInResidence_RalvoBex("NE");
        ddl_internet_access_type_residence.DataTextField = "text";
        ddl_internet_access_type_residence.DataValueField = "value";
        ddl_internet_access_type_residence.DataSource = dtInternetAccessTypeInResidence;
        ddl_internet_access_type_residence.DataBind();

        // SelectedValue is set after DataBind so the items it selects from already exist.
        ddl_internet_access_type_residence.SelectedValue = internet_access_type_residence;
        #endregion

        #region Internet Performance
        DropDownList ddl_internet_performance = (DropDownList)row.FindControl("ddl_InternetPerformance");
        string internet_performance = ((TextBox)row.FindControl("txt_InternetPerformance")).Text;

        DataTable dtInternetPerformance = NorleTro.Student.LoadInternetPerformance_RalvoBex("NE");
        ddl_internet_performance.DataTextField = "text";
        ddl_internet_performance.DataValueField = "value";
        ddl_internet_performance.DataSource = dtInternetPerformance;
        ddl_internet_performance.DataBind();

        ddl_internet_performance.SelectedValue = internet_performance;
        #endregion

        #region Digital Device
        DropDownList ddl_digital_device = (DropDownList)row.FindControl("ddl_DigitalDevice");
        string digital_device = ((TextBox)row.FindControl("txt_DigitalDevice")).Text;

        DataTable dtDigitalDevice = NorleTro.Student.LoadDigitalDevice_RalvoBex("NE");
        ddl_digital_device.DataTextField = "text";
        ddl_digital_device.DataValueField = "value";
        ddl_digital_device.DataSource = dtDigitalDevice;
        ddl_digital_device.DataBind();

        ddl_digital_device.SelectedValue = digital_device;
        #endregion

        #region Device Provider
        DropDownList ddl_device_provider = (DropDownList)row.FindControl("ddl_DeviceProvider");
        string device_provider = ((TextBox)row.FindControl("txt_DeviceProvider")).Text;

        DataTable dtDeviceProvider = NorleTro.Student.LoadDeviceProvider_RalvoBex();
        ddl_device_provider.DataTextField = "text";
        ddl_device_provider.DataValueField = "value";
        ddl_device_provider.DataSource = dtDeviceProvider;
        ddl_device_provider.DataBind();

        ddl_device_provider.SelectedValue = device_provider;
        #endregion

        #region Device Access
        DropDownList ddl_device_access = (DropDownList)row.FindControl("ddl_DeviceAccess");
        string device_access = ((TextBox)row.FindControl("txt_DeviceAccess")).Text;

        DataTable dtDeviceAccess = NorleTro.Student.LoadDeviceAccess_RalvoBex();
        ddl_device_access.DataTextField = "text";
        ddl_device_access.DataValueField = "value";
        ddl_device_access.DataSource = dtDeviceAccess;
        ddl_device_access.DataBind();

        ddl_device_access.SelectedValue = device_access;
        #endregion

        #region Contact
        DropDownList cb_contact = (DropDownList)row.FindControl("ddl_de_contact");
        string contact = ((TextBox)row.FindControl("txt_de_contact")).Text;

        DataTable dtContacts = new DataTable();
        dtContacts = NorleTro.Student.LoadStudentContacts(pStuRefNum);

        // Same backward Primary-only filter as in LoadDigitalEquity, so the contact choices are
        // limited to primary contacts.
        for (int i = dtContacts.Rows.Count - 1; i >= 0; i--)
        {
            DataRow dr = dtContacts.Rows[i];
            if (dr["ContactTypeDescription"].ToString() != "Primary")
            {
                dr.Delete();
                continue;
            }

        }
        dtContacts.AcceptChanges();

        cb_contact.DataTextField = "ContactName";
        cb_contact.DataValueField = "FamRefNum";
        cb_contact.DataSource = dtContacts;
        cb_contact.DataBind();

        cb_contact.SelectedValue = contact;

        // The contact choice is locked when listed rows already number at least the primary
        // contacts; e.g. with 1 primary contact and 1 row, the item keeps its contact.
        if (rlv_digital_equity.Items.Count >= dtContacts.Rows.Count)
            cb_contact.Enabled = false;
        else
            cb_contact.Enabled = true;
        #endregion

        Button updateButton = (Button)row.FindControl("btnUpdate");
        // The Update button first runs the client function digital_equity_validation with the
        // client IDs of the seven code dropdowns; returning false from the onclick cancels the
        // postback.
        updateButton.Attributes.Add("onclick", "return digital_equity_validation('" + ddl_internet_access_in_residence.ClientID + "', '" + ddl_internet_barrier.ClientID +
            "', '" + ddl_internet_access_type_residence.ClientID + "', '" + ddl_internet_performance.ClientID + "', '" + ddl_digital_device.ClientID + "', '" + ddl_device_provider.ClientID + "', '" + ddl_device_access.ClientID + "' );");
    }

    /// <summary>
    /// Inserts a blank digital equity row for this school year for the first primary contact that
    /// has no listed row. Only the keys, year and audit fields are set; the answers are filled in
    /// later through editing.
    /// </summary>
    protected void AddStudentDigitalEquity()
    {
        string table = SqlTableDefinitions_Thread_Safe.Table_DigitalEquity_RalvoBex;

        var currentYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);

        string contact = "";
        string username = ((CurrentUserSettings)this.Session["currUserObject"]).UserName;

        DataTable dtContacts = new DataTable();
        dtContacts = NorleTro.Student.LoadStudentContacts(pStuRefNum);
        for (int i = dtContacts.Rows.Count - 1; i >= 0; i--)
        {
            DataRow dr = dtContacts.Rows[i];
            if (dr["ContactTypeDescription"].ToString() != "Primary")
            {
                dr.Delete();
                continue;
            }
        }
        dtContacts.AcceptChanges();

        // The nested loops mark as deleted each primary contact whose FamRefNum equals some listed
        // item's txt_de_contact. The RowState check skips contacts already marked by an earlier
        // item. E.g. primary contacts A and B with a listed row for A leave only B.
        for (int i = rlv_digital_equity.Items.Count - 1; i >= 0; i--)
        {
            for (int j = dtContacts.Rows.Count - 1; j >= 0; j--)
            {
                DataRow dr = dtContacts.Rows[j];

                TextBox cb_contact = (TextBox)rlv_digital_equity.Items[i].FindControl("txt_de_contact");
                if (dr.RowState != DataRowState.Deleted && dr["FamRefNum"].ToString() == cb_contact.Text)
                    dr.Delete();
            }
        }
        dtContacts.AcceptChanges();
        // Rows[0] expects at least one contact to remain; LoadDigitalEquity disables btnadd once
        // listed rows reach the number of primary contacts.
        contact = dtContacts.Rows[0]["FamRefNum"].ToString();

        RunParameterizedNonQuery("INSERT INTO " +
        table + " (StuRefNum, FamRefNum, YearAsOfFall, UpdateUsername, UpdateDate) " +
        "VALUES (@StuRefNum, @FamRefNum, " + currentYear + ", @UpdateUsername , Now())",
        new MySqlParameter("@StuRefNum", pStuRefNum),
        new MySqlParameter("@FamRefNum", contact),
        new MySqlParameter("@UpdateUsername", username));

        this.LoadDigitalEquity();
    }

    protected void btnadd_Click(object sender, EventArgs e)
    {
        // The button handler only delegates; AddStudentDigitalEquity reloads the list itself.
        this.AddStudentDigitalEquity();
    }

    /// <summary>
    /// Returns true only when NewTeacherComment differs from the stored TeacherComments. The stored
    /// text is wrapped in single quotes before comparing, so the argument is compared in quoted
    /// form: stored abc matches the argument 'abc'. The literal string NULL also counts as no
    /// change.
    /// </summary>
    protected bool CheckForNewTeacherComment(string pstuRefNum, string NewTeacherComment)
    {
        string OldTeacherComment = RunParameterizedQuery("SELECT TeacherComments FROM " + student_contact_ref_other_table_name + " WHERE StuRefNum = @StuRefNum;",
            new MySqlParameter("@StuRefNum", pStuRefNum)).Rows[0]["TeacherComments"].ToString();
        OldTeacherComment = "'" + OldTeacherComment + "'";
        if (OldTeacherComment.Equals(NewTeacherComment) || NewTeacherComment.Equals("NULL"))
        {
            return false;
        }
        return true;
    }

    protected void LoadServiceHoursForStudent()
    {
    }

    protected void ddl_record_type_SelectedIndexChanged(object sender, EventArgs e)
    {
        // The sender is used instead of a fixed control, so the handler works for a dropdown
        // repeated in any row or template.
        DropDownList ddl = (DropDownList)sender;

        string ddlvalue = ddl.SelectedValue;
        TextBox txt_stu_form_date = (TextBox)ddl.NamingContainer.FindControl("txt_record_type");
        // Copies the selected value into the txt_record_type textbox in the dropdown's own naming
        // container.
        txt_stu_form_date.Text = ddlvalue;

    }

    /// <summary>
    /// Fills the RadComboBox on demand with at most 150 languages whose name or code contains the
    /// typed text. Only rows with IsUsedNE = 1 and a non-empty Code are included, ordered by
    /// language name. A null typed text is sent as an empty string, and then the LIKE filters
    /// accept every name.
    /// </summary>
    protected void wc_biliteracy_seal_ItemsRequested(object sender, RadComboBoxItemsRequestedEventArgs e)
    {


        var static_lookup_table = "static_languages_biliteracy_seal";
        var sqlLimit = "LIMIT 150";
        var context = e.Text ?? "";
        var sqlLike = " AND (Language like CONCAT('%', @context, '%') or Code like CONCAT('%', @context, '%'))";
        // The typed text is passed as the @context parameter and inserted into the LIKE pattern by
        // CONCAT, so it never becomes part of the SQL text.
        System.Data.DataTable dt = RunParameterizedQuery("SELECT DISTINCT Code AS languageCode , Language as languageDesc FROM " + static_lookup_table +
            " WHERE Code != '' AND IsUsedNE = 1" + sqlLike + @" ORDER BY Language " + sqlLimit + ";",
            new MySqlParameter("@context", context));

        RadComboBox rcb = (RadComboBox)sender;
        rcb.DataSource = dt;
        rcb.DataValueField = "languageCode";
        rcb.DataTextField = "languageDesc";
        rcb.DataBind();


    }

    private bool checkDaysSet()
    {

        //make sure school days are entered - otherwise, there will be errors
        short firstDayOfSchoolDayNumber = PrireTia.Common.GetFirstDayOfSchool_DayNumber();
        // A day number of 0 from either call is taken to mean the day is not set.
        int lastDayOfSchoolDayNumber = PrireTia.Common.GetLastDayOfSchool_DayNumber();

        // Returns false if either day is 0, true only when both are non-zero.
        if (firstDayOfSchoolDayNumber == 0 || lastDayOfSchoolDayNumber == 0)
        {
            return false;
        }


        return true;
    }



    protected void btn_new_student_wizard_Click(object sender, EventArgs e)
    {
        // Response.Redirect with one argument ends the current response, so nothing after this
        // call runs.
        Response.Redirect("~/New_Student_Wizard.aspx");
    }

    /// <summary>
    /// Returns a new DataTable filled by the query, with the parameters added to the command. The
    /// connection is not opened here because MySqlDataAdapter.Fill opens a closed connection and
    /// closes it again. The using blocks dispose the command and connection even when the query
    /// throws, and the exception reaches the caller.
    /// </summary>
    private static System.Data.DataTable RunParameterizedQuery(string sql, params MySqlParameter[] parameters)
    {
        System.Data.DataTable dt = new System.Data.DataTable();
        using (MySqlConnection conn = new MySqlConnection(DataAccess.ConnectionString()))
        using (MySqlCommand cmd = new MySqlCommand(sql, conn))
        {
            cmd.Parameters.AddRange(parameters);
            using (MySqlDataAdapter da = new MySqlDataAdapter(cmd))
            {
                da.Fill(dt);
            }
        }
        return dt;
    }

    private static void RunParameterizedNonQuery(string sql, params MySqlParameter[] parameters)
    {
        using (MySqlConnection conn = new MySqlConnection(DataAccess.ConnectionString()))
        using (MySqlCommand cmd = new MySqlCommand(sql, conn))
        {
            cmd.Parameters.AddRange(parameters);
            // ExecuteNonQuery needs an open connection, unlike the adapter above. The affected row
            // count is not returned, so callers cannot tell whether an UPDATE or DELETE matched
            // any row.
            conn.Open();
            cmd.ExecuteNonQuery();
        }
    }
}
