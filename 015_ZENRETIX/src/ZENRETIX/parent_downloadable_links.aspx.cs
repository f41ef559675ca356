/*
 * Manages downloadable files for parents, stored as blobs in the parent_downloadable_links table,
 * with listing, adding by upload, inline editing, deleting and downloading. Adding uses a separate
 * one-row grid, gv_links_add, that is shown in place of gv_links through the add, save and cancel
 * link buttons. Saving reads the uploaded bytes, takes MAX(LinkNumber)+1 as the new key and
 * inserts the row through a parameterized MySQL command. Edits and deletes find their row by the
 * LinkNumber text box and run SQL text through DataAccess. Each change rebinds gv_links through
 * LoadDownloadableLinks, and the download buttons are registered for full postbacks so a file can
 * be streamed back.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.IO;
using MySql.Data.MySqlClient;
using TelmeLio;
using GalmeNia;
using System.Data;
using System.Data.Odbc;

namespace ZENRETIX
{
    public partial class parent_downloadable_links : System.Web.UI.Page
    {
        /// <summary>
        /// Binds only on the first request. On postbacks the grid keeps its view state, and the
        /// handlers rebind it after they change data.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!this.Page.IsPostBack)
            {
                this.LoadDownloadableLinks();
            }
        }

        /// <summary>
        /// Enters add mode. The add grid is bound to a table with one blank row, because its
        /// template controls, such as the file upload and text boxes, only render for a data row.
        /// </summary>
        protected void lb_add_row_OnClick(object sender, EventArgs e)
        {
            this.lb_add_row.Visible = false;
            this.lb_cancel_add.Visible = true;
            this.lb_save_add.Visible = true;
            this.gv_links_add.Visible = true;
            this.gv_links.Visible = false;

            DataTable dataTable = this.CreateOneRowDataTable();

            this.gv_links_add.DataSource = dataTable;
            this.gv_links_add.DataBind();
        }

        /// <summary>
        /// Leaves add mode without saving. gv_links is not rebound here, so it shows what it held
        /// from view state.
        /// </summary>
        protected void lb_cancel_add_OnClick(object sender, EventArgs e)
        {
            this.lb_add_row.Visible = true;
            this.lb_cancel_add.Visible = false;
            this.lb_save_add.Visible = false;
            this.gv_links_add.Visible = false;
            this.gv_links.Visible = true;
        }

        /// <summary>
        /// All inputs come from the single row of the add grid. If that row has no upload control
        /// nothing happens. If no file was posted, an alert is shown and add mode stays open.
        /// </summary>
        protected void lb_save_add_OnClick(object sender, EventArgs e)
        {
            GridViewRow gridViewRow = this.gv_links_add.Rows[0];
            FileUpload fileUpload = (FileUpload)gridViewRow.FindControl("fu_downloadable_file");
            if (fileUpload != null)
            {
                if (fileUpload.HasFile)
                {
                    string tableName = "parent_downloadable_links";
                    // The session must hold a CurrentUserSettings object. If it does not, reading
                    // UserName throws here, before the try block.
                    string currUsername = ((CurrentUserSettings)Session["currUserObject"]).UserName;
                    CheckBox cb_is_active = (CheckBox)gridViewRow.FindControl("cb_is_active");
                    TextBox txt_link_display_name = (TextBox)gridViewRow.FindControl("txt_link_display_name");
                    TextBox txt_sort_order = (TextBox)gridViewRow.FindControl("txt_sort_order");
                    TextBox txt_link_description = (TextBox)gridViewRow.FindControl("txt_link_description");
                    try
                    {
                        string fileDisplayName = txt_link_display_name.Text;
                        Stream fileStream = fileUpload.PostedFile.InputStream;
                        BinaryReader binaryReader = new BinaryReader(fileStream);
                        // Reads the whole upload into memory in one call, and the cast limits the
                        // length to the Int32 range.
                        byte[] fileContents = binaryReader.ReadBytes((Int32)fileStream.Length);

                        binaryReader.Close();
                        fileStream.Close();

                        string fileName = fileUpload.FileName;
                        // A non-numeric sort order makes Convert.ToInt32 throw. The catch below
                        // turns that into an alert, and nothing is inserted.
                        var sortOrder = Convert.ToInt32(txt_sort_order.Text);
                        string fileDescription = txt_link_description.Text;
                        bool isActive = cb_is_active.Checked;
                        // The new key is the current maximum plus one, so existing numbers 1, 2
                        // and 5 give 6. On an empty table MAX returns NULL, which converts to "",
                        // and numbering starts at 1.
                        string getMaxLinkNumberSqlCommand = "SELECT MAX(LinkNumber) AS MaxLinkNumber FROM " + tableName + ";";
                        DataTable maxLinkNumberDataTable = DataAccess.RunSqlQuerywithDataTable(getMaxLinkNumberSqlCommand);
                        string maxLinkNumber = maxLinkNumberDataTable.Rows[0]["MaxLinkNumber"].ToString();
                        int newLinkNumber = 1;
                        if (maxLinkNumber != "")
                        {
                            newLinkNumber = Convert.ToInt32(maxLinkNumber) + 1;
                        }

                        // The insert uses its own MySQL connection with typed parameters, so the
                        // file bytes go in as a LongBlob value rather than as SQL text.
                        MySqlConnection connection = new MySqlConnection(DataAccess.ConnectionString());
                        connection.Open();
                        using (MySqlCommand cmd = new MySqlCommand("INSERT INTO " + tableName + "(LinkDisplayName, FileName, FileContents, UpdateUsername, UpdateDate, SortOrder, FileDescription, IsActive, LinkNumber) " +
                                                                   "VALUES(@LinkDisplayName, @FileName, @FileContents, @UpdateUsername, @UpdateDate, @SortOrder, @FileDescription, @IsActive, @LinkNumber)", connection))
                        {
                            cmd.Parameters.Add("@LinkDisplayName", MySqlDbType.VarChar, 50).Value = fileDisplayName;
                            cmd.Parameters.Add("@FileName", MySqlDbType.VarChar, 200).Value = fileName;
                            cmd.Parameters.Add("@FileContents", MySqlDbType.LongBlob).Value = fileContents;
                            cmd.Parameters.Add("@UpdateUsername", MySqlDbType.VarChar, 100).Value = currUsername;
                            cmd.Parameters.Add("@UpdateDate", MySqlDbType.DateTime).Value = DateTime.Now;
                            cmd.Parameters.Add("@SortOrder", MySqlDbType.Int16, 3).Value = sortOrder;
                            cmd.Parameters.Add("@FileDescription", MySqlDbType.VarChar, 50).Value = fileDescription;
                            cmd.Parameters.Add("@IsActive", MySqlDbType.Bit).Value = isActive;
                            cmd.Parameters.Add("@LinkNumber", MySqlDbType.Int16, 3).Value = newLinkNumber;

                            cmd.ExecuteNonQuery();
                        }

                        connection.Close();

                        // Only after a successful insert is the list rebound and add mode left. On
                        // an exception the add grid stays visible and the alert appears.
                        this.LoadDownloadableLinks();
                        this.lb_add_row.Visible = true;
                        this.lb_cancel_add.Visible = false;
                        this.lb_save_add.Visible = false;
                        this.gv_links_add.Visible = false;
                        this.gv_links.Visible = true;
                    }
                    catch (System.Exception ex)
                    {
                        // The exception message is JavaScript-encoded before it is placed inside
                        // the quoted alert text, so quotes in the message cannot end the string.
                        ScriptManager.RegisterClientScriptBlock(this, typeof(System.Web.UI.Page), "alertScript", "<script language='javascript'>alert('There was an error saving the record. " + HttpUtility.JavaScriptStringEncode(ex.Message) + "'); </script>", false);
                    }
                }
                else
                {
                    ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "alertScript", "<script language='javascript'>alert('Please upload a file.'); </script>", false);
                }
            }
        }

        /// <summary>
        /// The grid is rebound after EditIndex is set so the row renders with its edit template,
        /// and only then are its controls looked up. The checkbox state comes from the
        /// txt_is_active text, which Convert.ToBoolean must be able to parse, such as "True" or
        /// "False".
        /// </summary>
        protected void gv_links_RowEditing(object sender, GridViewEditEventArgs e)
        {
            this.gv_links.EditIndex = e.NewEditIndex;
            this.LoadDownloadableLinks();

            GridViewRow row = this.gv_links.Rows[this.gv_links.EditIndex];
            CheckBox cbIsActive = (CheckBox)row.FindControl("cb_is_active");
            TextBox txtIsActive = (TextBox)row.FindControl("txt_is_active");
            cbIsActive.Checked = Convert.ToBoolean(txtIsActive.Text);
            cbIsActive.Focus();
        }

        /// <summary>
        /// Leaves edit mode: EditIndex -1 plus a rebind renders every row with its item template
        /// again.
        /// </summary>
        protected void gv_links_RowCancelingEdit(object sender, GridViewCancelEditEventArgs e)
        {
            GridViewRow row = this.gv_links.Rows[this.gv_links.EditIndex];
            this.gv_links.EditIndex = -1;
            this.LoadDownloadableLinks();
        }

        /// <summary>
        /// The display name and description pass through StringCleaner before they are placed
        /// inside quotes in the UPDATE text.
        /// </summary>
        protected void gv_links_RowUpdating(object sender, GridViewUpdateEventArgs e)
        {
            string tableName = "parent_downloadable_links";
            string currUsername = ((CurrentUserSettings)Session["currUserObject"]).UserName;
            GridViewRow row = this.gv_links.Rows[e.RowIndex];
            CheckBox cbIsActive = (CheckBox)row.FindControl("cb_is_active");
            bool isActive = cbIsActive.Checked;
            string desc = Common_thread_safe.StringCleaner(((TextBox)row.FindControl("txt_link_description")).Text);
            string linkDisplayName = Common_thread_safe.StringCleaner(((TextBox)row.FindControl("txt_link_display_name")).Text);
            string linkNumber = ((TextBox)row.FindControl("txt_link_number")).Text;
            string sortOrder = ((TextBox)row.FindControl("txt_sort_order")).Text;

            int sortOrderValue;
            int linkNumberValue;
            // The update runs only when both the sort order and the link number parse as integers.
            // Otherwise it is skipped, but the grid still leaves edit mode and reloads.
            if (int.TryParse(sortOrder, out sortOrderValue) && int.TryParse(linkNumber, out linkNumberValue))
            {
                string sqlCommand = "UPDATE " + tableName + " SET LinkDisplayName = '" + linkDisplayName + "', " +
                                          "SortOrder = " + sortOrderValue + ", " +
                                          "FileDescription = '" + desc + "', " +
                                          "IsActive = " + isActive + ", " +
                                          "UpdateDate = NOW(), " +
                                          "UpdateUserName = '" + currUsername + "' " +
                                          "WHERE LinkNumber = " + linkNumberValue + ";";
                DataAccess.RunNonQueryTransaction(sqlCommand);
            }

            this.gv_links.EditIndex = -1;
            this.LoadDownloadableLinks();
        }

        /// <summary>
        /// Deletes by the row's LinkNumber text. A non-numeric value skips the delete, and the list
        /// is reloaded either way.
        /// </summary>
        protected void gv_links_RowDeleting(object sender, GridViewDeleteEventArgs e)
        {
            string tableName = "parent_downloadable_links";
            GridViewRow row = this.gv_links.Rows[e.RowIndex];            
            string linkNumber = ((TextBox)row.FindControl("txt_link_number")).Text;
            int linkNumberValue;
            if (int.TryParse(linkNumber, out linkNumberValue))
            {
                string sqlCommand = "DELETE FROM " + tableName + " WHERE LinkNumber = " + linkNumberValue + ";";
                DataAccess.RunNonQueryTransaction(sqlCommand);
            }
            this.LoadDownloadableLinks();
        }

        /// <summary>
        /// Builds the blank row for the add grid, with the new link active, a sort order of 1,
        /// empty text fields and no file contents.
        /// </summary>
        protected DataTable CreateOneRowDataTable()
        {
            DataTable dataTable = new DataTable();
            dataTable.Clear();
            dataTable.Columns.Add("IsActive", typeof(bool));
            dataTable.Columns.Add("LinkDisplayName", typeof(string));
            dataTable.Columns.Add("FileName", typeof(string));
            dataTable.Columns.Add("FileContents", typeof(byte));
            dataTable.Columns.Add("SortOrder", typeof(int));
            dataTable.Columns.Add("FileDescription", typeof(string));
            dataTable.Columns.Add("LinkNumber", typeof(string));
            dataTable.Rows.Add(new object[] { true, "", "", null, 1, "", "" });
            return dataTable;
        }

        /// <summary>
        /// Loads all links, active or not and with their file contents, sorted by SortOrder
        /// ascending, and binds them to gv_links. Each handler that changes data calls this
        /// afterwards.
        /// </summary>
        protected void LoadDownloadableLinks()
        {
            string tableName = "parent_downloadable_links";
            string sqlCommand = "SELECT IsActive, LinkDisplayName, FileContents, SortOrder, FileDescription, LinkNumber, FileName FROM " + tableName + " ORDER BY SortOrder ASC;";
            DataTable dataTable = DataAccess.RunSqlQuerywithDataTable(sqlCommand);
            this.gv_links.DataSource = dataTable;
            this.gv_links.DataBind();
        }

        /// <summary>
        /// The button's CommandArgument carries the LinkNumber, and int.Parse throws if it is not
        /// numeric. The parsed int, not the raw text, goes into the query. Rows[0] requires the
        /// link to exist.
        /// </summary>
        protected void lb_link_address_Click(object sender, EventArgs e)
        {
            int id = int.Parse((sender as LinkButton).CommandArgument);
            string tableName = "parent_downloadable_links";
            string sqlCommand = "SELECT IsActive, LinkDisplayName, FileContents, SortOrder, FileDescription, LinkNumber, FileName FROM " + tableName + " WHERE LinkNumber = " + id.ToString() + ";";
            DataTable dataTable = DataAccess.RunSqlQuerywithDataTable(sqlCommand);
            string fileName = dataTable.Rows[0]["FileName"].ToString();
            // The content type follows the file extension, so "report.pdf" gives application/pdf.
            string contentType = MimeMapping.GetMimeMapping(fileName);
            byte[] fileContents = (byte[])dataTable.Rows[0]["FileContents"];


            // Clearing the response drops any page output already buffered, so only the file bytes
            // are sent. Response.End stops the request after the flush, so no page rendering
            // follows.
            Response.Clear();
            Response.Buffer = true;
            Response.AppendHeader("Content-Disposition", "attachment; filename=\"" + HeaderFileName(fileName) + "\"");
            // Tells browsers to use the declared content type instead of guessing one from the
            // bytes.
            Response.AppendHeader("X-Content-Type-Options", "nosniff");
            Response.ContentType = contentType;
            Response.BinaryWrite(fileContents);
            Response.Flush();
            Response.End();
        }

        /// <summary>
        /// Replaces control characters, double quotes and backslashes with underscores so the name
        /// fits inside the quoted filename parameter. For example, a"b".txt becomes a_b_.txt.
        /// </summary>
        private static string HeaderFileName(string fileName)
        {
            char[] chars = fileName.ToCharArray();
            for (int i = 0; i < chars.Length; i++)
            {
                if (char.IsControl(chars[i]) || chars[i] == '"' || chars[i] == '\\')
                    chars[i] = '_';
            }
            return new string(chars);
        }

        /// <summary>
        /// Each download button is registered as a postback control so it triggers a full postback
        /// instead of a partial update, because a partial update cannot carry the binary file
        /// response.
        /// </summary>
        protected void gv_links_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                LinkButton lnkView = (LinkButton)e.Row.FindControl("lb_link_address"); // Find the LinkButton control
                if (lnkView != null)
                {
                    ScriptManager.GetCurrent(this).RegisterPostBackControl(lnkView); // Register this as PostBackControl
                }
            }
        }
    }
}
