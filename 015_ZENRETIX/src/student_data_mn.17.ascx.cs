/*
 * Backs several sections of a student record page. It stores uploaded files as blobs in
 * uploadedfiles and removes them by clearing their content and flagging the row as deleted. It
 * keeps one digital equity row per primary contact for the current student and school year, and it
 * fills a tag list and a language combo box. The file section switches between an add grid and a
 * list grid by flipping the visibility of the grids and link buttons, and each file action ends by
 * calling LoadSpecialEdCommentFiles. Digital equity goes through LoadDigitalEquity for binding,
 * ItemCommand for dispatch, PreRender to fill the edit dropdowns, and the private update and
 * delete helpers, which reload the list afterwards. Most methods rely on the pStuRefNum field and
 * on the Session values "schoolSpecsYear" and "currUserObject".
 */
using System;
using Ionic.Zip;
using GalmeNia;
using TelmeLio;
using SolviVex;
using NorleTro;
using Telerik.Web.UI;
using System.Data;
using System.Web.UI;
using System.Web.UI.WebControls;

public partial class controls_student_data_mn : System.Web.UI.UserControl
{
    /// <summary>
    /// Saves every file held by the RadAsyncUpload in the add grid as one uploadedfiles row for
    /// pStuRefNum. Rows[0] assumes that lb_add_sec_file_row_OnClick has bound the add grid with its
    /// single blank row; an unbound grid has no row 0 and the indexer throws.
    /// </summary>
    protected void lb_save_sec_file_add_OnClick(object sender, EventArgs e)
    {
        GridViewRow grow = gv_sec_file_add.Rows[0];

        var upControl = (RadAsyncUpload)grow.FindControl("fu_sec_file");
        // Each file gets its own try block, so when one file fails an alert is shown and the loop
        // still goes on to the next file.
        foreach (UploadedFile file in upControl.UploadedFiles)
        {
            string table_name = "StuContactRefOther";
            string file_table_name = "uploadedfiles";
            // Session "currUserObject" must hold a CurrentUserSettings. This line runs outside the
            // try, so a missing session object ends the handler with an exception instead of the
            // alert.
            string upd_username = ((CurrentUserSettings)Session["currUserObject"]).UserName;
            TextBox tb_sort_order = (TextBox)grow.FindControl("txt_sort_order");

            try
            {
                System.IO.Stream fs = file.InputStream;
                System.IO.BinaryReader br = new System.IO.BinaryReader(fs);
                // Reads the whole upload into one byte array in a single call, sized by the
                // stream's Length cast to Int32.
                byte[] bytes = br.ReadBytes((Int32)fs.Length);
                br.Close();
                fs.Close();

                string filename = file.FileName;
                // Text that is not an integer, including an empty box, makes Convert.ToInt32 throw
                // FormatException. The catch below turns that into an alert and no row is inserted
                // for the file, e.g. "abc" gives an alert and no insert.
                int sort_order = Convert.ToInt32(tb_sort_order.Text);
                string filetype = file.ContentType;
                // MAX over an empty table yields NULL, which becomes DBNull and then "" through
                // ToString, so the guard below skips the integer conversion in that case.
                var newLinkNumber = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT MAX(FileUploadID) AS MaxLinkNumber FROM " + file_table_name + ";").Rows[0]["MaxLinkNumber"].ToString();
                if (newLinkNumber != "")
                {
                    var linkTest = Convert.ToInt32(newLinkNumber);
                }

                MySql.Data.MySqlClient.MySqlConnection conn = new MySql.Data.MySqlClient.MySqlConnection(TelmeLio.DataAccess.ConnectionString());
                conn.Open();
                // File data and metadata go in as parameters. TableName and ColumnName are fixed,
                // so every file saved here is recorded against StuContactRefOther and
                // SpecialEdComments for the current student.
                using (MySql.Data.MySqlClient.MySqlCommand cmd = new MySql.Data.MySqlClient.MySqlCommand("INSERT INTO " + file_table_name + "( FileName, FileContent, UpdateUsername, UpdateDate, SortOrder, FileType, StuRefNum, TableName, ColumnName) VALUES( @FileName, @FileContent, @UpdateUsername, @UpdateDate, @SortOrder, @FileType, @StuRefNum, @TableName, @ColumnName)", conn))
                {
                    cmd.Parameters.Add("@FileName", MySql.Data.MySqlClient.MySqlDbType.VarChar, 200).Value = filename;
                    cmd.Parameters.Add("@FileContent", MySql.Data.MySqlClient.MySqlDbType.LongBlob).Value = bytes;
                    cmd.Parameters.Add("@UpdateUsername", MySql.Data.MySqlClient.MySqlDbType.VarChar, 100).Value = upd_username;
                    cmd.Parameters.Add("@UpdateDate", MySql.Data.MySqlClient.MySqlDbType.DateTime).Value = DateTime.Now;
                    cmd.Parameters.Add("@SortOrder", MySql.Data.MySqlClient.MySqlDbType.Int16, 3).Value = sort_order;
                    cmd.Parameters.Add("@FileType", MySql.Data.MySqlClient.MySqlDbType.VarChar, 50).Value = filetype;
                    cmd.Parameters.Add("@StuRefNum", MySql.Data.MySqlClient.MySqlDbType.Int64, 50).Value = pStuRefNum;
                    cmd.Parameters.Add("@TableName", MySql.Data.MySqlClient.MySqlDbType.VarChar, 50).Value = table_name;
                    cmd.Parameters.Add("@ColumnName", MySql.Data.MySqlClient.MySqlDbType.VarChar, 50).Value = "SpecialEdComments";
                    cmd.ExecuteNonQuery();
                }
                conn.Close();

                // Only after a successful insert does the control return to list mode, mirroring
                // lb_cancel_add_OnClick, and then reload the file list.
                lb_add_sec_file_row.Visible = true;
                lb_cancel_sec_file_add.Visible = false;
                lb_save_sec_file_add.Visible = false;
                gv_sec_file_add.Visible = false;
                gv_sec_file.Visible = true;
                LoadSpecialEdCommentFiles();
            }
            catch (Exception ex)
            {
                // Every failure registers under the same type and key, "alertScript". ASP.NET
                // emits only the first block registered for a given key, so when several files
                // fail only one alert reaches the browser.
                ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "alertScript", "<script language='javascript'>alert('There was an error saving the record. " + ex.Message + "'); </script>", false);
            }
        }

        // Checked after the loop. With no file chosen, only this alert runs and the add grid stays
        // visible, because the visibility changes happen inside the loop.
        if (upControl.UploadedFiles.Count == 0)
        {
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "alertScript", "<script language='javascript'>alert('Please upload a file.'); </script>", false);
        }
    }

    /// <summary>
    /// Removes a file by setting FileContent to NULL and isDeleted to 1; the row itself is kept. If
    /// txt_link_number does not parse, TryParse leaves 0, so the update then targets FileUploadID
    /// 0. For example, "" produces WHERE FileUploadID = 0.
    /// </summary>
    protected void gv_sec_file_RowDeleting(object sender, GridViewDeleteEventArgs e)
    {
        string table_name = "uploadedfiles";
        string file_id = ((TextBox)gv_sec_file.Rows[e.RowIndex].FindControl("txt_link_number")).Text;
        long file_upload_id;
        long.TryParse(file_id, out file_upload_id);
        string sql = "UPDATE " + table_name + " SET FileContent = NULL, isDeleted = 1 WHERE FileUploadID = " + file_upload_id + ";";
        TelmeLio.DataAccess.RunNonQueryTransaction(sql);

        LoadSpecialEdCommentFiles();
    }

    /// <summary>
    /// Registers each row's file link as a full postback control, so clicking it inside an
    /// UpdatePanel causes a normal postback. A file download response needs a normal postback to
    /// reach the browser.
    /// </summary>
    protected void gv_sec_file_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            LinkButton btnLink = (LinkButton)e.Row.FindControl("lb_sec_file_address");
            if (btnLink != null)
            {
                ScriptManager.GetCurrent(Page).RegisterPostBackControl(btnLink);
            }
        }
    }

    /// <summary>
    /// Enters add mode. The add grid is bound to one blank row with an empty name, null content and
    /// sort order 1, so it renders exactly one set of editors. The save handler later reads the
    /// upload control and sort order box from that row at Rows[0].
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
        dt.Columns.Add("FileName", typeof(String));
        dt.Columns.Add("FileContents", typeof(byte));
        dt.Columns.Add("SortOrder", typeof(Int32));
        dt.Columns.Add("FileUploadID", typeof(String));
        dt.Rows.Add("", null, 1, "");
        gv_sec_file_add.DataSource = dt;
        gv_sec_file_add.DataBind();

        LoadSpecialEdCommentFiles();
    }

    /// <summary>
    /// Leaves add mode and rebinds the add grid to a table with the same columns but no rows, so no
    /// upload row stays rendered.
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
        dt.Columns.Add("FileName", typeof(String));
        dt.Columns.Add("FileContents", typeof(byte));
        dt.Columns.Add("SortOrder", typeof(Int32));
        dt.Columns.Add("FileUploadID", typeof(String));
        gv_sec_file_add.DataSource = dt;
        gv_sec_file_add.DataBind();

        LoadSpecialEdCommentFiles();
    }

    /// <summary>
    /// Fills ddl_tag from the year-specific SysInfo_Tags table, with TagNumber as the value. When
    /// no tags exist, the list holds one placeholder item with an empty value, and both the
    /// dropdown and its label are hidden.
    /// </summary>
    protected void loadTagDDL()
    {
        string table_Tags = SqlTableDefinitions.GetAYearTablename("SysInfo_Tags");
        DataTable tags = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT TagNumber , tag FROM " + table_Tags + ";");

        if (tags.Rows.Count > 0)
        {
            ddl_tag.Items.Clear();
            ddl_tag.DataValueField = "TagNumber";
            ddl_tag.DataTextField = "Tag";
            ddl_tag.DataSource = tags;
            ddl_tag.DataBind();
            // The blank item is added after DataBind, so it appears last in the list rather than
            // first.
            ddl_tag.Items.Add(new ListItem("", ""));
        }
        else
        {
            ListItem item = new ListItem();
            item.Value = "";
            item.Text = "No Tags exist in Admin Options";

            ddl_tag.Items.Clear();
            ddl_tag.Items.Add(item);
            ddl_tag.SelectedIndex = 0;
            ddl_tag.Visible = false;
            lbl_tag.Visible = false;
        }
    }

    /// <summary>
    /// The two dependent dropdowns are enabled only for "Yes". Any other answer, blank included,
    /// disables them and resets them to "". Each list must therefore contain an item with value "",
    /// or the SelectedValue setter throws ArgumentOutOfRangeException.
    /// </summary>
    protected void ddl_InternetAccessInResidence_SelectedIndexChanged(object sender, EventArgs e)
    {
        DropDownList ddl_sender = (DropDownList)sender;
        // The sender's NamingContainer is the list view item being edited, so FindControl finds
        // the sibling dropdowns in the same row.
        Control myControl = (RadListViewEditableItem)ddl_sender.NamingContainer;

        DropDownList ddl_InternetAccessTypeInResidence = (DropDownList)myControl.FindControl("ddl_InternetAccessTypeInResidence");
        DropDownList ddl_InternetPerformance = (DropDownList)myControl.FindControl("ddl_InternetPerformance");

        string selectedValue = ddl_sender.SelectedValue;

        ddl_InternetAccessTypeInResidence.Enabled = (selectedValue == "Yes");
        ddl_InternetPerformance.Enabled = (selectedValue == "Yes");
        if (selectedValue != "Yes")
        {
            ddl_InternetAccessTypeInResidence.SelectedValue = "";
            ddl_InternetPerformance.SelectedValue = "";
        }
    }

    /// <summary>
    /// Same pattern as the internet access handler: the provider and access lists are enabled
    /// unless the device is "None" or blank. When disabled they are reset to "", which must exist
    /// as an item in both lists.
    /// </summary>
    protected void ddl_DigitalDevice_SelectedIndexChanged(object sender, EventArgs e)
    {
        DropDownList ddl_sender = (DropDownList)sender;
        Control myControl = (RadListViewEditableItem)ddl_sender.NamingContainer;

        DropDownList ddl_DeviceProvider = (DropDownList)myControl.FindControl("ddl_DeviceProvider");
        DropDownList ddl_DeviceAccess = (DropDownList)myControl.FindControl("ddl_DeviceAccess");

        string selectedValue = ddl_sender.SelectedValue;

        ddl_DeviceProvider.Enabled = (selectedValue != "None" && selectedValue != "");
        ddl_DeviceAccess.Enabled = (selectedValue != "None" && selectedValue != "");

        if (selectedValue == "None" || selectedValue == "")
        {
            ddl_DeviceProvider.SelectedValue = "";
            ddl_DeviceAccess.SelectedValue = "";
        }
    }

    /// <summary>
    /// Loads the current student's digital equity rows for the session year. The inner join to
    /// Contacts drops rows whose FamRefNum has no contact. The left joins give a null description
    /// for any code missing from a lookup table. The UpdateDate format used here also serves as the
    /// concurrency stamp in rlv_digital_equity_RowUpdating, so both formats must stay identical.
    /// </summary>
    protected void LoadDigitalEquity()
    {
        string table_DigitalEquity = SqlTableDefinitions_Thread_Safe.Table_DigitalEquity_RalvoBex;
        string table_Contact = "Contacts";
        string table_InternetAccessInResidence = SqlTableDefinitions_Thread_Safe.Table_Static_InternetAccessInResidence_RalvoBex;
        string table_InternetAccessTypeInResidence = SqlTableDefinitions_Thread_Safe.Table_Static_InternetAccessTypeInResidence_RalvoBex;
        string table_InternetPerformance = SqlTableDefinitions_Thread_Safe.Table_Static_InternetPerformance_RalvoBex;
        string table_DigitalDevice = SqlTableDefinitions_Thread_Safe.Table_Static_DigitalDevice_RalvoBex;
        string table_DeviceAccess = SqlTableDefinitions_Thread_Safe.Table_Static_DeviceAccessOnly_RalvoBex;
        string table_DeviceProvider = SqlTableDefinitions_Thread_Safe.Table_Static_DeviceProviderOnly_RalvoBex;
        // Convert.ToInt16 turns a null session value into 0, so a missing year queries
        // YearAsOfFall = 0 instead of throwing.
        short curyear = Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]);

        DataTable dt_DigitalEquity = DataAccess.RunSqlQuerywithDataTable(
              "SELECT de.InternetAccessInResidence , de.InternetAccessTypeInResidence , de.InternetPerformance , de.DigitalDevice , de.DeviceProvider , de.DeviceAccess , de.FamRefNum , de.StuRefNum , CONCAT(ct.FirstName, ' ', ct.LastName) as contact ,  DATE_FORMAT(de.UpdateDate, '%c/%e/%Y %T %p') AS UpdateDate , stiir.description as InternetAccessInResidenceDesc , stiatir.description as InternetAccessTypeInResidenceDesc , stip.description as InternetPerformanceDesc , stdd.description as DigitalDeviceDesc , stdp.description as DeviceProviderDesc , stda.description as DeviceAccessDesc  FROM " + table_DigitalEquity + " de  JOIN " + table_Contact + " ct ON de.FamRefNum = ct.FamRefNum  LEFT JOIN " + table_InternetAccessInResidence + " stiir ON de.InternetAccessInResidence = stiir.Code  LEFT JOIN " + table_InternetAccessTypeInResidence + " stiatir ON de.InternetAccessTypeInResidence = stiatir.Code  LEFT JOIN " + table_InternetPerformance + " stip ON de.InternetPerformance = stip.Code  LEFT JOIN " + table_DigitalDevice + " stdd ON de.DigitalDevice = stdd.Code  LEFT JOIN " + table_DeviceProvider + " stdp ON de.DeviceProvider = stdp.Code  LEFT JOIN " + table_DeviceAccess + " stda ON de.DeviceAccess = stda.Code  WHERE StuRefNum = " + pStuRefNum + " AND YearAsOfFall = " + curyear + ";"
        );

        // Clearing EditIndexes before Rebind takes every row out of edit mode. That is why the
        // Cancel command and the post-save reloads show read-only rows.
        rlv_digital_equity.DataSource = dt_DigitalEquity;
        rlv_digital_equity.DataBind();
        rlv_digital_equity.EditIndexes.Clear();
        rlv_digital_equity.Rebind();

        // The header is highlighted only when the student has at least one row for the year;
        // otherwise it is reset to plain text.
        if (dt_DigitalEquity.Rows.Count > 0)
        {
            div_digital_equity_header.InnerHtml = "<span style='background:#f2d671'>DigitalEquity</span>";
        }
        else
        {
            div_digital_equity_header.Style.Clear();
            div_digital_equity_header.InnerHtml = "DigitalEquity";
        }

        // The add button enforces at most one row per primary contact. For example, with 2 primary
        // contacts and 2 items the button is disabled, and with 1 item it is enabled. With no
        // primary contacts it is disabled and the method returns early.
        DataTable dt_Contacts = new DataTable();
        dt_Contacts = NorleTro.Student.LoadStudentContacts(pStuRefNum);
        Button add_btn = (Button)rlv_digital_equity.FindControl("btnadd");

        //filter out contacts other than Primary
        for (int i = dt_Contacts.Rows.Count - 1; i >= 0; i--)
        {
            // Walks backwards, so rows that Delete removes at once (rows in the Added state) do
            // not shift indexes that are still to be visited. AcceptChanges then drops the rows
            // that were only marked Deleted.
            DataRow dr = dt_Contacts.Rows[i];
            if (dr["ContactTypeDescription"].ToString() != "Primary")
            {
                dr.Delete();
            }
        }
        dt_Contacts.AcceptChanges();

        if (dt_Contacts.Rows.Count == 0)
        {
            add_btn.Enabled = false;
            return;
        }

        if (rlv_digital_equity.Items.Count >= dt_Contacts.Rows.Count)
        {
            add_btn.Enabled = false;
        }
        else
        {
            add_btn.Enabled = true;
        }
    }

    protected void rlv_digital_equity_ItemCommand(object sender, RadListViewCommandEventArgs e)
    {
        // Edit reloads first, which clears all edit indexes, and then flags the clicked item, so
        // only one row is in edit mode at a time. Delete and Update hand the item to the private
        // helpers, and Cancel only reloads.
        if (e.CommandName.ToString().Equals("Edit"))
        {
            LoadDigitalEquity();
            ((RadListViewDataItem)e.ListViewItem).Edit = true;
            rlv_digital_equity.Rebind();
        }
        else if (e.CommandName.ToString().Equals("Delete"))
        {
            RadListViewDataItem deletedItem = (RadListViewDataItem)e.ListViewItem;
            rlv_digital_equity_RowDelete(deletedItem);
        }
        else if (e.CommandName.ToString().Equals("Update"))
        {
            RadListViewEditableItem editedItem = (RadListViewEditableItem)e.ListViewItem;
            rlv_digital_equity_RowUpdating(editedItem);
        }
        else if (e.CommandName.ToString().Equals("Cancel"))
        {
            LoadDigitalEquity();
        }
    }
    /// <summary>
    /// Saves an edited row. txt_de_contact holds the row's stored FamRefNum, which is the key used
    /// to find it, while ddl_de_contact holds the contact chosen now. Before writing, the stored
    /// UpdateDate is read again in the same format LoadDigitalEquity used and compared with the
    /// stamp kept in txt_de_update_date.
    /// </summary>
    private void rlv_digital_equity_RowUpdating(RadListViewEditableItem row)
    {
        string table_DigitalEquity = SqlTableDefinitions_Thread_Safe.Table_DigitalEquity_RalvoBex;

        string upd_username = ((CurrentUserSettings)Session["currUserObject"]).UserName;
        int index = row.DataItemIndex;
        short cur_year = Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]);

        string hdFamRefNum = ((TextBox)row.FindControl("txt_de_contact")).Text;
        long famRefNum;
        long.TryParse(hdFamRefNum, out famRefNum);
        string InternetAccessInResidence = ((DropDownList)row.FindControl("ddl_InternetAccessInResidence")).SelectedValue;
        string InternetAccessTypeInResidence = ((DropDownList)row.FindControl("ddl_InternetAccessTypeInResidence")).SelectedValue;
        string InternetPerformance = ((DropDownList)row.FindControl("ddl_InternetPerformance")).SelectedValue;
        string DigitalDevice = ((DropDownList)row.FindControl("ddl_DigitalDevice")).SelectedValue;
        string DeviceProvider = ((DropDownList)row.FindControl("ddl_DeviceProvider")).SelectedValue;
        string DeviceAccess = ((DropDownList)row.FindControl("ddl_DeviceAccess")).SelectedValue;
        string contact = ((DropDownList)row.FindControl("ddl_de_contact")).SelectedValue;

        string txt_UpdateDate = ((TextBox)row.FindControl("txt_de_update_date")).Text;
        // If the row no longer exists for this student, contact and year, the result has no rows
        // and Rows[0] throws. The stamp only has one-second resolution.
        string db_UpdateDate = DataAccess.RunSqlQuerywithDataTable(
            "SELECT DATE_FORMAT(UpdateDate, '%c/%e/%Y %T %p') AS UpdateDate FROM " + table_DigitalEquity + " WHERE StuRefNum = " + pStuRefNum + "  AND FamRefNum = " + famRefNum + " AND YearAsOfFall = " + cur_year + " ;"
        ).Rows[0]["UpdateDate"].ToString();

        if (txt_UpdateDate == db_UpdateDate)
        {
            // long.Parse throws FormatException when the contact dropdown has an empty or
            // non-numeric value.
            long contactFamRefNum = long.Parse(contact);
            using (MySql.Data.MySqlClient.MySqlConnection conn = new MySql.Data.MySqlClient.MySqlConnection(TelmeLio.DataAccess.ConnectionString()))
            {
                conn.Open();
                // The update marks the row as confirmed for the current year and stamps UpdateDate
                // with NOW(), so any other open editor's stamp stops matching. It can also move
                // the row to another contact, because it finds the row by the old FamRefNum and
                // writes @NewFamRefNum.
                using (MySql.Data.MySqlClient.MySqlCommand cmd = new MySql.Data.MySqlClient.MySqlCommand(
                      "UPDATE " + table_DigitalEquity + " SET InternetAccessInResidence = @InternetAccessInResidence , InternetAccessTypeInResidence = @InternetAccessTypeInResidence , InternetPerformance = @InternetPerformance , DigitalDevice = @DigitalDevice , DeviceProvider = @DeviceProvider , DeviceAccess = @DeviceAccess , ConfirmedInCurrentYear = 1 , UpdateUsername = @UpdateUsername , UpdateDate = NOW() , FamRefNum = @NewFamRefNum WHERE StuRefNum = @StuRefNum  AND FamRefNum = @FamRefNum AND YearAsOfFall = @YearAsOfFall ;", conn))
                {
                    cmd.Parameters.Add("@InternetAccessInResidence", MySql.Data.MySqlClient.MySqlDbType.VarChar).Value = InternetAccessInResidence;
                    cmd.Parameters.Add("@InternetAccessTypeInResidence", MySql.Data.MySqlClient.MySqlDbType.VarChar).Value = InternetAccessTypeInResidence;
                    cmd.Parameters.Add("@InternetPerformance", MySql.Data.MySqlClient.MySqlDbType.VarChar).Value = InternetPerformance;
                    cmd.Parameters.Add("@DigitalDevice", MySql.Data.MySqlClient.MySqlDbType.VarChar).Value = DigitalDevice;
                    cmd.Parameters.Add("@DeviceProvider", MySql.Data.MySqlClient.MySqlDbType.VarChar).Value = DeviceProvider;
                    cmd.Parameters.Add("@DeviceAccess", MySql.Data.MySqlClient.MySqlDbType.VarChar).Value = DeviceAccess;
                    cmd.Parameters.Add("@UpdateUsername", MySql.Data.MySqlClient.MySqlDbType.VarChar).Value = upd_username;
                    cmd.Parameters.Add("@NewFamRefNum", MySql.Data.MySqlClient.MySqlDbType.Int64).Value = contactFamRefNum;
                    cmd.Parameters.Add("@StuRefNum", MySql.Data.MySqlClient.MySqlDbType.Int64).Value = pStuRefNum;
                    cmd.Parameters.Add("@FamRefNum", MySql.Data.MySqlClient.MySqlDbType.Int64).Value = famRefNum;
                    cmd.Parameters.Add("@YearAsOfFall", MySql.Data.MySqlClient.MySqlDbType.Int16).Value = cur_year;
                    cmd.ExecuteNonQuery();
                }
            }
        }
        else
        {
            // A stamp mismatch means the row changed since it was loaded; nothing is written and
            // the user sees an alert.
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "concurrencyScript", "<script language='javascript'>alert('The data has already been updated by another user.'); </script>", false);
        }

        // Reloads in both branches, which also takes the row out of edit mode.
        LoadDigitalEquity();
    }
    /// <summary>
    /// Deletes the row identified by student, the stored FamRefNum in txt_de_contact, and the
    /// session year. Unparsable contact text becomes 0. When the delete fails, an alert is shown
    /// and the list is not reloaded.
    /// </summary>
    private void rlv_digital_equity_RowDelete(RadListViewDataItem dataDeleteItem)
    {
        string table_DigitalEquity = SqlTableDefinitions_Thread_Safe.Table_DigitalEquity_RalvoBex;

        short curYear = Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]);
        int index = rlv_digital_equity.Items.Count;

        String hdFamRefNum = ((TextBox)dataDeleteItem.FindControl("txt_de_contact")).Text;
        long famRefNum;
        long.TryParse(hdFamRefNum, out famRefNum);
        string query = "DELETE FROM " + table_DigitalEquity + " WHERE StuRefNum = " + pStuRefNum + " AND FamRefNum = " + famRefNum + " AND YearAsOfFall = " + curYear + " ;";
        try
        {
            DataAccess.RunNonQueryTransaction(query);
            LoadDigitalEquity();
        }
        catch
        {
            var errorCode = DataAccess_thread_safe.DatabaseErrorCode;
            int errorNumber = DataAccess_thread_safe.DatabaseErrorNumber;
            string errorMessage = DataAccess_thread_safe.DatabaseErrorMessage;
            string stackTrace = DataAccess_thread_safe.DatabaseStackTrace;
            string targetSite = DataAccess_thread_safe.DatabaseSource;
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "DeleteRemoteLearning", "<script language='javascript'>alert('There was an error while trying to delete this Digital Equity row.  Please see error log file.'); </script>", false);
        }
    }
    /// <summary>
    /// Runs after the command handlers and Rebind have created the edit template, so the edit
    /// dropdowns are filled here just before rendering. Only the first item in edit mode is
    /// handled.
    /// </summary>
    protected void rlv_digital_equity_PreRender(object sender, EventArgs e)
    {
        if (rlv_digital_equity.EditItems.Count > 0)
        {
            var editedItem = rlv_digital_equity.EditItems[0] as RadListViewEditableItem;
            rlv_digital_equity_RowEditing(editedItem);
        }
        if (rlv_digital_equity.Items.Count > 0)
        {
            for (int ind = 0; ind < rlv_digital_equity.Items.Count; ind++)
            {
                var item = rlv_digital_equity.Items[ind];
                var edititem = item.IsInEditMode;
            }
        }
    }
    /// <summary>
    /// Binds each edit dropdown to its lookup table, using the "text" and "value" columns, then
    /// selects the stored code read from the row's hidden text box. A stored code that is missing
    /// from its lookup list makes the SelectedValue setter throw ArgumentOutOfRangeException.
    /// </summary>
    private void rlv_digital_equity_RowEditing(RadListViewItem row)
    {
        DropDownList ddl_InternetAccessInResidence = (DropDownList)row.FindControl("ddl_InternetAccessInResidence");
        string txt_InternetAccessInResidence = ((TextBox)row.FindControl("txt_InternetAccessInResidence")).Text;
        DataTable dt_InternetAccessInResidence = NorleTro.Student.LoadInternetAccessInResidence_RalvoBex();
        ddl_InternetAccessInResidence.DataTextField = "text";
        ddl_InternetAccessInResidence.DataValueField = "value";
        ddl_InternetAccessInResidence.DataSource = dt_InternetAccessInResidence;
        ddl_InternetAccessInResidence.DataBind();
        ddl_InternetAccessInResidence.SelectedValue = txt_InternetAccessInResidence;

        DropDownList ddl_InternetAccessTypeInResidence = (DropDownList)row.FindControl("ddl_InternetAccessTypeInResidence");
        string txt_InternetAccessTypeInResidence = ((TextBox)row.FindControl("txt_internetaccesstypeinresidence")).Text;
        DataTable dt_InternetAccessTypeInResidence = NorleTro.Student.LoadInternetAccessTypeInResidence_RalvoBex("MN");
        ddl_InternetAccessTypeInResidence.DataTextField = "text";
        ddl_InternetAccessTypeInResidence.DataValueField = "value";
        ddl_InternetAccessTypeInResidence.DataSource = dt_InternetAccessTypeInResidence;
        ddl_InternetAccessTypeInResidence.DataBind();
        ddl_InternetAccessTypeInResidence.SelectedValue = txt_InternetAccessTypeInResidence;

        DropDownList ddl_InternetPerformance = (DropDownList)row.FindControl("ddl_InternetPerformance");
        string txt_InternetPerformance = ((TextBox)row.FindControl("txt_InternetPerformance")).Text;
        DataTable dt_InternetPerformance = NorleTro.Student.LoadInternetPerformance_RalvoBex("MN");
        ddl_InternetPerformance.DataTextField = "text";
        ddl_InternetPerformance.DataValueField = "value";
        ddl_InternetPerformance.DataSource = dt_InternetPerformance;
        ddl_InternetPerformance.DataBind();
        ddl_InternetPerformance.SelectedValue = txt_InternetPerformance;

        DropDownList ddl_DigitalDevice = (DropDownList)row.FindControl("ddl_DigitalDevice");
        string txt_DigitalDevice = ((TextBox)row.FindControl("txt_DigitalDevice")).Text;
        DataTable dt_DigitalDevice = NorleTro.Student.LoadDigitalDevice_RalvoBex("MN");
        ddl_DigitalDevice.DataTextField = "text";
        ddl_DigitalDevice.DataValueField = "value";
        ddl_DigitalDevice.DataSource = dt_DigitalDevice;
        ddl_DigitalDevice.DataBind();
        ddl_DigitalDevice.SelectedValue = txt_DigitalDevice;

        DropDownList ddl_DeviceProvider = (DropDownList)row.FindControl("ddl_DeviceProvider");
        string txt_DeviceProvider = ((TextBox)row.FindControl("txt_DeviceProvider")).Text;
        DataTable dt_DeviceProvider = NorleTro.Student.LoadDeviceProvider_RalvoBex();
        ddl_DeviceProvider.DataTextField = "text";
        ddl_DeviceProvider.DataValueField = "value";
        ddl_DeviceProvider.DataSource = dt_DeviceProvider;
        ddl_DeviceProvider.DataBind();
        ddl_DeviceProvider.SelectedValue = txt_DeviceProvider;

        DropDownList ddl_DeviceAccess = (DropDownList)row.FindControl("ddl_DeviceAccess");
        string txt_DeviceAccess = ((TextBox)row.FindControl("txt_DeviceAccess")).Text;
        DataTable dt_DeviceAccess = NorleTro.Student.LoadDeviceAccess_RalvoBex();
        ddl_DeviceAccess.DataTextField = "text";
        ddl_DeviceAccess.DataValueField = "value";
        ddl_DeviceAccess.DataSource = dt_DeviceAccess;
        ddl_DeviceAccess.DataBind();
        ddl_DeviceAccess.SelectedValue = txt_DeviceAccess;

        // The contact list offers only primary contacts, and it is preselected with the row's
        // current FamRefNum.
        DropDownList ddl_de_contact = (DropDownList)row.FindControl("ddl_de_contact");
        string txt_de_contact = ((TextBox)row.FindControl("txt_de_contact")).Text;
        DataTable dt_Contacts = NorleTro.Student.LoadStudentContacts(pStuRefNum);

        //filter out contacts other than Primary
        for (int i = dt_Contacts.Rows.Count - 1; i >= 0; i--)
        {
            DataRow dr = dt_Contacts.Rows[i];
            if (dr["ContactTypeDescription"].ToString() != "Primary")
            {
                dr.Delete();
            }
        }
        dt_Contacts.AcceptChanges();

        ddl_de_contact.DataTextField = "ContactName";
        ddl_de_contact.DataValueField = "FamRefNum";
        ddl_de_contact.DataSource = dt_Contacts;
        ddl_de_contact.DataBind();
        ddl_de_contact.SelectedValue = txt_de_contact;

        // The contact can only be changed while some primary contact still has no row. For
        // example, with 2 primary contacts and 2 rows the dropdown is disabled.
        if (rlv_digital_equity.Items.Count >= dt_Contacts.Rows.Count)
        {
            ddl_de_contact.Enabled = false;
        }
        else
        {
            ddl_de_contact.Enabled = true;
        }

        Button btnUpdate = (Button)row.FindControl("btnUpdate");
        // The update button's onclick returns the result of digital_equity_validation, which
        // receives the ClientIDs of the six dropdowns. A false return stops the browser from
        // posting back.
        btnUpdate.Attributes.Add("onclick", "return digital_equity_validation('" + ddl_InternetAccessInResidence.ClientID + "', '" + ddl_InternetAccessTypeInResidence.ClientID + "', '" + ddl_InternetPerformance.ClientID + "', '" + ddl_DigitalDevice.ClientID + "', '" + ddl_DeviceProvider.ClientID + "', '" + ddl_DeviceAccess.ClientID + "');");
    }
    /// <summary>
    /// Creates an empty digital equity row for the first primary contact that does not have one
    /// yet. Only the key columns, the user and the stamp are written; the survey answers are filled
    /// in later through edit.
    /// </summary>
    protected void AddStudentDigitalEquity()
    {
        string table_DigitalEquity = SqlTableDefinitions_Thread_Safe.Table_DigitalEquity_RalvoBex;
        short cur_year = Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]);
        string famrefnum = "";
        string upd_username = ((CurrentUserSettings)Session["currUserObject"]).UserName;

        DataTable dt_Contacts = new DataTable();
        dt_Contacts = NorleTro.Student.LoadStudentContacts(pStuRefNum);
        //filter out contacts other than Primary
        for (int i = dt_Contacts.Rows.Count - 1; i >= 0; i--)
        {
            DataRow dr = dt_Contacts.Rows[i];
            if (dr["ContactTypeDescription"].ToString() != "Primary")
            {
                dr.Delete();
            }
        }
        dt_Contacts.AcceptChanges();

        // Removes every primary contact whose FamRefNum matches an existing item's txt_de_contact.
        // The RowState check is needed because reading a column of a row marked Deleted throws
        // DeletedRowInaccessibleException. For example, with contacts 11 and 22 and one item for
        // 11, only 22 remains.
        for (int x = rlv_digital_equity.Items.Count - 1; x >= 0; x--)
        {
            for (int i = dt_Contacts.Rows.Count - 1; i >= 0; i--)
            {
                DataRow dr = dt_Contacts.Rows[i];
                TextBox tb_de_contact = (TextBox)rlv_digital_equity.Items[x].FindControl("txt_de_contact");
                if (dr.RowState != DataRowState.Deleted && dr["FamRefNum"].ToString() == tb_de_contact.Text)
                {
                    dr.Delete();
                }
            }
        }
        dt_Contacts.AcceptChanges();

        // Takes the first remaining contact in the order LoadStudentContacts returned. When none
        // remain, Rows[0] throws; LoadDigitalEquity disables the add button in that case.
        famrefnum = dt_Contacts.Rows[0]["FamRefNum"].ToString();

        DataAccess.RunNonQueryTransaction("INSERT INTO " + table_DigitalEquity + " (StuRefNum, FamRefNum, YearAsOfFall, UpdateUsername, UpdateDate) VALUES (" + pStuRefNum + ", " + famrefnum + ", " + cur_year + ", '" + upd_username + "' , Now())");

        LoadDigitalEquity();
    }
    protected void btnadd_Click(object sender, EventArgs e)
    {
        AddStudentDigitalEquity();
    }

    /// <summary>
    /// Returns true only when the new comment is not "NULL" and differs from the stored
    /// TeacherComments. The stored value is wrapped in single quotes before comparing, so the
    /// caller passes the comment already quoted. For example, stored Hello becomes "'Hello'", which
    /// equals the argument "'Hello'", so the method returns false.
    /// </summary>
    protected bool CheckForNewTeacherComment(string pstuRefNum, string NewTeacherComment)
    {
        // Reads the stored comment from the table named by student_contact_ref_other_table_name
        // for the pStuRefNum field. Rows[0] requires that the student has a row in that table.
        string oldTeacherComment = DataAccess.RunSqlQuerywithDataTable("SELECT TeacherComments FROM " + student_contact_ref_other_table_name + " WHERE StuRefNum = " + pStuRefNum + ";").Rows[0]["TeacherComments"].ToString();
        oldTeacherComment = "'" + oldTeacherComment + "'";
        if (oldTeacherComment.Equals(NewTeacherComment) || NewTeacherComment.Equals("NULL"))
        {
            return false;
        }
        else
        {
            return true;
        }
    }

    protected void LoadServiceHoursForStudent()
    {

    }

    /// <summary>
    /// Supplies combo items as the user types, returning at most 150 distinct languages sorted by
    /// name. Only languages flagged IsLanguageSealMN = 1 with a non-empty code are included, and
    /// their year range must cover the session year, where a NULL start or end means open-ended.
    /// For example, with year 2023 a row starting in 2020 with no end is included, while a row that
    /// ended in 2022 is not.
    /// </summary>
    protected void wc_biliteracy_seal_ItemsRequested(object sender, RadComboBoxItemsRequestedEventArgs e)
    {
        string static_table = "static_languages_mn";
        short curyear = Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]);
        string limit = "LIMIT 150";
        var trimmedText = Common_thread_safe.StringCleaner(Common_thread_safe.StringCleaner(e.Text));
        // The typed text is matched as a substring of either the language name or the code. Empty
        // text gives LIKE '%%', which matches every non-null value.
        string sql_text = " AND (LanguageNameMN LIKE '%" + trimmedText + "%' OR LanguageCodeMN LIKE '%" + trimmedText + "%')";
        DataTable languages_data = DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT LanguageCodeMN AS languageCode , LanguageNameMN AS languageDesc FROM " + static_table + " WHERE LanguageCodeMN != ''  AND IsLanguageSealMN = 1 AND (StartYearAsOfFall IS NULL OR StartYearAsOfFall <= " + curyear + ")  AND (EndYearAsOfFall IS NULL OR EndYearAsOfFall >= " + curyear + ") " + sql_text + " ORDER BY LanguageNameMN " + limit + ";");


        RadComboBox combo = (RadComboBox)sender;
        combo.DataSource = languages_data;
        combo.DataValueField = "languageCode";
        combo.DataTextField = "languageDesc";
        combo.DataBind();
    }
}
