/*
 * Manages uploaded forms stored as binary rows in the table named by
 * GetAYearTablename("ContactForms"). It lists the forms in a grid, uploads new files, downloads a
 * form as an attachment, edits its signature settings and instructions, and deletes a form along
 * with its signature rows. Every handler that changes data reloads the grid through LoadForms.
 * Editing follows the GridView cycle: RowEditing sets EditIndex and rebinds, RowUpdating saves and
 * resets EditIndex to -1, and RowCancelingEdit only resets it. Download links are registered for
 * full postbacks as rows bind, because the download writes the file straight into the response.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using MySql.Data.MySqlClient;
using TelmeLio;
using PrireTia;
using GalmeNia;
using System.Data;
using System.IO;
using Telerik.Web.UI;

public partial class contact_forms : System.Web.UI.Page
{
    #region Page Events
    protected void Page_Load(object sender, EventArgs e)
    {
        // The privilege check runs only on the first request. Response.Redirect with a single
        // argument ends the request, so LoadForms is not reached for a redirected user.
        if (!(Page.IsPostBack))
        {
            // logged into parent portal or district, unauthorized user
            if (CurrentUserSettings.GetCurrentUserSettings().AttendancePriv == 3)
            {
                HttpContext.Current.Response.Redirect("~/NotAuth.aspx");
            }

            LoadForms();
        }
    }
    #endregion

    #region Methods
    /// <summary>
    /// Reloads every form row, including its FormData bytes, into the grid. IsSignatureRequired is
    /// turned into "Yes"/"No" text, which RowEditing reads back to set its checkbox. UpdateDate is
    /// shown as month and day without leading zeros, then 24-hour time and an AM/PM marker.
    /// </summary>
    protected void LoadForms()
    {
        string sc_table = SqlTableDefinitions.GetAYearTablename("ContactForms");

        System.Data.DataTable dt = new System.Data.DataTable();
        dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT FormID , "
                                                            + "FormName , "
                                                            + "ContentType , "
                                                            + "FormData , "
                                                            + "(CASE WHEN IsSignatureRequired = 1 THEN 'Yes' ELSE 'No' END) AS IsSignatureRequired , "
                                                            + "DATE_FORMAT(SignatureDeadlineDate, '%m/%d/%Y') AS SignatureDeadlineDate , "
                                                            + "FormInstructions , "
                                                            + "DATE_FORMAT(UpdateDate, '%c/%e/%Y %T %p') AS UpdateDate "
                                                            + "FROM " + sc_table + " ");

        gv_main.DataSource = dt;
        gv_main.DataBind();

        // Asks the data update panel to render again, so the rebound grid appears after a partial
        // postback.
        update_panel_data.Update();

    }
    #endregion

    #region Upload Forms Events
    /// <summary>
    /// Stores the chosen file with signature required set to true and no deadline, then reloads the
    /// grid. The deadline and instructions are set afterwards through row editing.
    /// </summary>
    protected void btn_upload_Click(object sender, EventArgs e)
    {
        if (FileUpload1.HasFile)
        {
            string dbTable = SqlTableDefinitions.GetAYearTablename("ContactForms");

            bool bSignatureRequired = true;

            // get file name, it has to be 45 characters or less
            string stFilename = Path.GetFileName(FileUpload1.PostedFile.FileName);
            // The name is checked after Path.GetFileName has removed any client path. A
            // 46-character name shows the alert, and nothing is read or stored.
            if (stFilename.Length > 45)
            {
                ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "FileNameTooLong", "<script language='javascript'>alert('File name must be 45 characters or less.');</script>", false);
                return;
            }

            // get file info, content type, store into db
            string stContentType = FileUpload1.PostedFile.ContentType;
            Stream fs = FileUpload1.PostedFile.InputStream;
            BinaryReader br = new BinaryReader(fs);
            // The whole file is read into memory in one call, with its length cast to Int32.
            Byte[] bytes = br.ReadBytes((Int32)fs.Length);
            br.Close();
            fs.Close();

            string insertCommand = "";
            insertCommand = "INSERT INTO " + dbTable + " (FormName , "
                                                                + "ContentType , "
                                                                + "FormData , "
                                                                + "IsSignatureRequired , "
                                                                + "SignatureDeadlineDate , "
                                                                + "UpdateDate)"
                                                                + "VALUES (@filename , "
                                                                + "@contentType , "
                                                                + "@data , "
                                                                + "@IsSignatureRequired , "
                                                                + "@SignatureDeadlineDate , "
                                                                + "@UpdateDate)";

            MySqlConnection conn = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());
            conn.Open();
            using (MySqlCommand cmd = new MySqlCommand(insertCommand, conn))
            {
                // The file name, content type and bytes are passed as parameters, so quotes in the
                // name and the binary data reach the INSERT unchanged.
                cmd.Parameters.Add("@filename", MySqlDbType.VarChar, 255).Value = stFilename;
                cmd.Parameters.Add("@contentType", MySqlDbType.VarChar, 255).Value = stContentType;
                cmd.Parameters.Add("@data", MySqlDbType.LongBlob).Value = bytes;
                cmd.Parameters.Add("@IsSignatureRequired", MySqlDbType.Bit).Value = bSignatureRequired;

                // no signature deadline date on upload
                cmd.Parameters.Add("@SignatureDeadlineDate", MySqlDbType.DateTime).Value = DBNull.Value;

                // set update date
                cmd.Parameters.Add("@UpdateDate", MySqlDbType.DateTime).Value = DateTime.Now;

                cmd.ExecuteNonQuery();
            }
            conn.Close();

            LoadForms();
        }
        else
        {
            // Shown when the button is clicked without a file chosen.
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "SelectFormToUpload", "<script language='javascript'>alert('Select a form to upload.');</script>", false);
        }

    }
    #endregion

    #region Gridview Events
    /// <summary>
    /// Sends one form's stored bytes back as a file download. The LinkButton's CommandArgument must
    /// hold the FormID as an integer, or int.Parse throws. If no row matches, Rows[0] throws.
    /// </summary>
    protected void lb_form_name_OnClick(object sender, EventArgs e)
    {
        int iFormId = int.Parse((sender as LinkButton).CommandArgument);

        string dbTable = SqlTableDefinitions.GetAYearTablename("ContactForms");

        System.Data.DataTable dtForms = new System.Data.DataTable();
        dtForms = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT FormName , ContentType , FormData , (CASE WHEN IsSignatureRequired = 1 THEN 'True' ELSE 'False' END) AS IsSignatureRequired , "
                                                                    + "DATE_FORMAT(SignatureDeadlineDate, '%m/%d/%Y') AS SignatureDeadlineDate , "
                                                                    + "DATE_FORMAT(UpdateDate, '%c/%e/%Y %T %p') AS UpdateDate "
                                                                    + "FROM " + dbTable + " "
                                                                    + "WHERE FormID = " + iFormId + "");

        string stFormName = dtForms.Rows[0]["FormName"].ToString();
        // The column is named "ContentType" in the query. Lookup still works because the DataTable
        // column indexer falls back to a case-insensitive match.
        string stContentType = dtForms.Rows[0]["contentType"].ToString();
        byte[] bytes = (byte[])dtForms.Rows[0]["FormData"];

        Response.Clear();
        Response.Buffer = true;
        // "attachment" tells the browser to save the file under the stored name instead of showing
        // it in the page.
        Response.AppendHeader("Content-Disposition", "attachment; filename=\"" + stFormName + "\"");
        Response.ContentType = stContentType;
        Response.BinaryWrite(bytes);
        Response.Flush();
        // Ends the request after flushing, so no page markup is added to the file bytes.
        Response.End();
    }

    /// <summary>
    /// Signature rows are deleted before the form row, in one transaction call, so no signatures
    /// are left pointing at a deleted form.
    /// </summary>
    protected void gv_main_RowDeleting(object sender, GridViewDeleteEventArgs e)
    {
        string dbTable = SqlTableDefinitions.GetAYearTablename("ContactForms");

        string dbSignatureTable = SqlTableDefinitions.GetAYearTablename("ContactFormSignatures");

        // get the form id and delete the records for the form
        string stFormId = ((Label)gv_main.Rows[e.RowIndex].FindControl("lbl_form_id")).Text;
        int iFormId;
        // If the label does not hold an integer, TryParse leaves iFormId at 0 and both deletes
        // target FormID 0.
        int.TryParse(stFormId, out iFormId);

        TelmeLio.DataAccess.RunNonQueryTransaction("DELETE FROM " + dbSignatureTable + " WHERE FormID = " + iFormId + " ;"
                                                        + "DELETE FROM " + dbTable + " WHERE FormID = " + iFormId + " ;");

        LoadForms();
    }

    protected void gv_main_RowEditing(object sender, GridViewEditEventArgs e)
    {
        gv_main.EditIndex = e.NewEditIndex;
        // The grid must be rebound after EditIndex is set, so that the row at EditIndex is built
        // from the edit template before its controls are looked up.
        LoadForms();

        GridViewRow grow = gv_main.Rows[gv_main.EditIndex];

        // set the checkbox for signature required
        TextBox tb_signature_required = (TextBox)grow.FindControl("txt_signature_required");
        bool bIsSignatureRequired = false;
        // Only the exact text "Yes", as produced by LoadForms, checks the box; anything else
        // leaves it unchecked.
        if (tb_signature_required.Text == "Yes")
        {
            bIsSignatureRequired = true;
        }
        CheckBox cb_cb_signature_required = (CheckBox)grow.FindControl("cb_signature_required");
        cb_cb_signature_required.Checked = bIsSignatureRequired;

        // TextBox for signature deadline date
        TextBox tb_signature_deadline_date = (TextBox)grow.FindControl("txt_signature_deadline_date");
        // wire up javascript
        string _tb_signature_deadline_date = tb_signature_deadline_date.ClientID.ToString();
        // The ClientID is the id the element receives in the browser, and the client-side IsDate
        // function needs it to find the textbox.
        tb_signature_deadline_date.Attributes.Add("onblur", "return IsDate('" + _tb_signature_deadline_date + "');");

        // RadEditor for form instructions
        RadEditor editor_instructions = (RadEditor)(grow.FindControl("rad_txt_form_instructions"));
        // wire up javascript
        string rad_txt_form_instructions_id = editor_instructions.ClientID.ToString();
        editor_instructions.Attributes.Add("onblur", "RadEditorLoad('" + rad_txt_form_instructions_id + "')");

        editor_instructions.Focus();

        update_panel_main.Update();

    }

    protected void gv_main_RowCancelingEdit(object sender, GridViewCancelEditEventArgs e)
    {
        gv_main.EditIndex = -1;
        LoadForms();
    }

    /// <summary>
    /// Saves the edited row's signature flag, deadline and instructions, then leaves edit mode and
    /// reloads the grid.
    /// </summary>
    protected void gv_main_RowUpdating(object sender, GridViewUpdateEventArgs e)
    {
        string dbTable = SqlTableDefinitions.GetAYearTablename("ContactForms");

        GridViewRow row = gv_main.Rows[e.RowIndex];

        string stFormId = ((Label)row.FindControl("lbl_form_id")).Text;
        int iFormId;
        int.TryParse(stFormId, out iFormId);

        bool bSignatureRequired = Convert.ToBoolean(((CheckBox)row.FindControl("cb_signature_required")).Checked);

        string stSignatureDeadlineDate = ((TextBox)row.FindControl("txt_signature_deadline_date")).Text;
        DateTime dtSignatureDeadlineDate;
        // An empty or unparseable deadline is saved as NULL. Otherwise the text is reformatted by
        // ReformatDateForMySQL and wrapped in quotes for the UPDATE.
        if (stSignatureDeadlineDate != "" && DateTime.TryParse(stSignatureDeadlineDate, out dtSignatureDeadlineDate))
        {
            stSignatureDeadlineDate = "'" + Common_thread_safe.ReformatDateForMySQL(stSignatureDeadlineDate) + "'";
        }
        else
        {
            stSignatureDeadlineDate = "NULL";
        }

        RadEditor editor_instructions = ((RadEditor)row.FindControl("rad_txt_form_instructions"));
        string rad_txt_form_instructions_id = editor_instructions.ClientID.ToString();
        editor_instructions.Attributes.Add("onblur", "Validate('" + rad_txt_form_instructions_id + "')");
        string stFormInstructions = editor_instructions.Content;

        stFormInstructions = stFormInstructions.Trim();
        // Instructions that are empty after trimming are saved as NULL. Otherwise they go through
        // StringCleaner and are wrapped in quotes.
        if (stFormInstructions != "")
        {
            // clean the form instructions so they can be inserted into the database
            stFormInstructions = GalmeNia.Common_thread_safe.StringCleaner(stFormInstructions);
            stFormInstructions = "'" + stFormInstructions + "'";
        }
        else
        {
            stFormInstructions = "NULL";
        }

        // The bool is written as C# text, "True" or "False", which MySQL reads as its TRUE/FALSE
        // literals.
        TelmeLio.DataAccess.RunNonQueryTransaction("UPDATE " + dbTable + " SET IsSignatureRequired = " + bSignatureRequired + " , "
                                                + "SignatureDeadlineDate = " + stSignatureDeadlineDate + " , "
                                                + "FormInstructions = " + stFormInstructions + " , "
                                                + "UpdateDate = NOW() "
                                                + "WHERE FormID = " + iFormId + "");

        // Resetting EditIndex before LoadForms returns the grid to read-only display.
        gv_main.EditIndex = -1;
        LoadForms();
    }

    /// <summary>
    /// This runs for every data row on each bind, so the download links of a freshly rebound grid
    /// are registered for full postbacks again.
    /// </summary>
    protected void gv_main_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            LinkButton lb_form_name = (LinkButton)e.Row.FindControl("lb_form_name");
            if (lb_form_name != null)
            {
                // wire up all the link buttons
                ScriptManager.GetCurrent(this).RegisterPostBackControl(lb_form_name);
            }
        }
    }
    #endregion

}
