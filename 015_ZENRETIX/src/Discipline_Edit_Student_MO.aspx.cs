/*
 * Manages file attachments on the discipline record edit page. New uploads wait in the
 * uploadedpendingfiles table under the key held in lbl_file_key. Committed files sit in
 * uploadedfiles, matched by student reference number, record number and the year-and-building
 * discipline table name. update_formview_files reads both tables and binds them to the form view's
 * repeaters. InsertFilesFromPending copies pending files into permanent storage, then
 * ClearfileChanges drops the pending rows for the key and hard-deletes rows flagged isDeleted.
 * Every path reads txt_sturefnum and txt_recordnumber from fv_main's current row, so that row must
 * be bound first.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

using System.Text;

using PrireTia;
using TelmeLio;
using ZENRETIXSecurity;
using System.Web.UI.WebControls.WebParts;
using Telerik.Web.UI;
using LanroVan;
using MySql.Data.MySqlClient;

public partial class Discipline_Edit_Student_Records_MO : System.Web.UI.Page
{
    private int kSelectNothing = -1;
    private int kSelectFirstRecord = -2;

    #region uploading_Repeater_Items_Created
    /// <summary>
    /// Runs for each repeater item as it is created, including when items are rebuilt from view
    /// state on postback, so the click handler is attached again on every request.
    /// </summary>
    protected void rpt_remove_files_ItemCreated(object sender, RepeaterItemEventArgs e)
    {
        var manager = ScriptManager.GetCurrent(Page);
        LinkButton btn = (e.Item.FindControl("lb_file_attachment") as LinkButton);
        if (btn != null)
        {
            btn.Click += new EventHandler(lb_file_attachment_Click);
            // Registering the button makes its click a full postback rather than an asynchronous
            // UpdatePanel request.
            manager.RegisterPostBackControl(btn);
        }
    }


    /// <summary>
    /// Discards the attachment edits in progress. It first removes every pending upload under the
    /// current file key, then permanently deletes the committed rows of this record that were
    /// flagged isDeleted.
    /// </summary>
    private void ClearfileChanges()
    {

        //clear off deletions
        clearpendingFiles();

        string FileTableName = "uploadedfiles";
        string TableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("Discipline");
        TextBox txt_SturefNum = (TextBox)fv_main.Row.FindControl("txt_sturefnum");
        TextBox txt_RecordNumber = (TextBox)fv_main.Row.FindControl("txt_recordnumber");

        
        string StuRefNum = txt_SturefNum.Text;
        // The record number must fit in a 16-bit integer, otherwise Convert.ToInt16 throws. Empty
        // text also throws.
        int RefTableKey = Convert.ToInt16(txt_RecordNumber.Text);
        StringBuilder sql_string = new StringBuilder();

        sql_string.Append("SELECT u.FileUploadID , u.FileName , u.isDeleted ");
        sql_string.Append("FROM " + FileTableName + " u ");
        sql_string.Append("WHERE u.StuRefNum = '" + MySqlHelper.EscapeString(StuRefNum ?? "") + "' ");
        sql_string.Append("AND u.RefTableKey = " + Convert.ToString(RefTableKey) + " ");
        sql_string.Append("AND u.TableName = '" + TableName + "' ");
        // Only soft-deleted rows are selected, so files that are not flagged stay untouched.
        sql_string.Append("AND u.isDeleted = 1;");

        DataTable FileAttach = TelmeLio.DataAccess.RunSqlQuerywithDataTable(sql_string.ToString());

                
        // Builds a comma list of IDs. For rows 5 and 9 the loop yields "5,9," and the trim leaves
        // "5,9".
        string strFileIDsToRemove = "";
        foreach (DataRow fileItem in FileAttach.Rows)
        {
            strFileIDsToRemove = strFileIDsToRemove + fileItem["FileUploadID"].ToString() + ",";
        }
        // With no flagged rows no DELETE is issued, since an empty IN list would be invalid SQL.
        if (strFileIDsToRemove.Length > 0)
        {
            strFileIDsToRemove = strFileIDsToRemove.Substring(0, strFileIDsToRemove.Length - 1);//cut off the trailing comma
            string deleteQuery = "DELETE FROM " + FileTableName + " WHERE FileUploadID in (" + strFileIDsToRemove + ");";
            TelmeLio.DataAccess.RunNonQueryTransaction(deleteQuery);
        }

    }

    /// <summary>
    /// Removes all pending uploads stored under the page's current file key, whatever student or
    /// record they were uploaded for.
    /// </summary>
    private void clearpendingFiles()
    {
        string FileTableName = "uploadedpendingfiles";
        string FileKey = MySqlHelper.EscapeString(lbl_file_key.Text.ToString());
        string deleteQuery = "DELETE FROM " + FileTableName + " WHERE FileKey = '" + FileKey + "';";
        TelmeLio.DataAccess.RunNonQueryTransaction(deleteQuery);
    }

    /// <summary>
    /// Purges pending uploads whose UpdateDate is at or before this moment minus one day, across
    /// all file keys.
    /// </summary>
    private void ClearOutOldFiles()
    {
        string FileTableName = "uploadedpendingfiles";
        string FileKey = Convert.ToString(System.DateTime.Now.AddDays(-1));//grab 1 day back to a void any glitches.
        // The culture-formatted date string is passed through ReformatDateForMySQL before it is
        // compared with UpdateDate.
        FileKey = GalmeNia.Common_thread_safe.ReformatDateForMySQL(FileKey);
        string deleteQuery = "DELETE FROM " + FileTableName + " WHERE UpdateDate <= '" + FileKey + "';";
        TelmeLio.DataAccess.RunNonQueryTransaction(deleteQuery);
    }
        
    #endregion


    /// <summary>
    /// Rebinds the attachment repeaters from two queries. Committed files for this student, record
    /// and table include soft-deleted ones. Pending files are those under the current file key.
    /// Afterwards both update panels are refreshed.
    /// </summary>
    protected void update_formview_files()
    {

        string TableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("Discipline");
        string FileTableName = "uploadedfiles";
        string pendingTable = "uploadedpendingfiles";
        TextBox txt_SturefNum = (TextBox)fv_main.Row.FindControl("txt_sturefnum");
        TextBox txt_RecordNumber = (TextBox)fv_main.Row.FindControl("txt_recordnumber");

        string StuRefNum = txt_SturefNum.Text;
        int RefTableKey = Convert.ToInt16(txt_RecordNumber.Text);
        StringBuilder sql_string = new StringBuilder();
        sql_string.Append("SELECT u.FileUploadID , u.FileName , u.isDeleted ");
        sql_string.Append("FROM " + FileTableName + " u ");
        sql_string.Append("WHERE u.StuRefNum = '" + MySqlHelper.EscapeString(StuRefNum ?? "") + "' ");
        sql_string.Append("AND u.RefTableKey = " + Convert.ToString(RefTableKey) + " ");
        sql_string.Append("AND u.TableName = '" + TableName + "';");

        DataTable FileAttach = TelmeLio.DataAccess.RunSqlQuerywithDataTable(sql_string.ToString());

        Repeater rpt_file = (Repeater)fv_main.FindControl("rpt_file_attachment");
        StringBuilder pending_string = new StringBuilder();
        pending_string.Append(" SELECT up.FileUploadID , up.FileName ");
        pending_string.Append(" FROM " + pendingTable + " up ");
        pending_string.Append(" WHERE up.FileKey = '" + MySqlHelper.EscapeString(lbl_file_key.Text.ToString()) + "';");
        DataTable dt_pending_files = TelmeLio.DataAccess.RunSqlQuerywithDataTable(pending_string.ToString());

        Repeater rpt_pending_file = (Repeater)fv_main.FindControl("rpt_pending_file_attachment");//added for new file name


        Repeater rpt_RemoveFiles = (Repeater)fv_main.FindControl("rpt_pending_file_attachment");
        // The pending-files label and repeater are shown only when at least one pending row
        // exists.
        if (dt_pending_files.Rows.Count > 0)
        {
            lbl_peding_files.Visible = true;
            rpt_pending_files.Visible = true;
        }
        else
        {
            lbl_peding_files.Visible = false;
            rpt_pending_files.Visible = false;
        }

        rpt_file.DataSource = FileAttach;
        rpt_file.DataBind();

        //added for new file name
        rpt_pending_file.DataSource = dt_pending_files;
        rpt_pending_file.DataBind();

        //Added for Remove Files
        rpt_remove_files.DataSource = FileAttach;
        rpt_remove_files.DataBind();

        rpt_pending_files.DataSource = dt_pending_files;
        rpt_pending_files.DataBind();

        //Add/Remove for peding Files:
        foreach (RepeaterItem item in rpt_remove_files.Items)
        {
            LinkButton lb = ((LinkButton)item.FindControl("lb_remove_file"));
            // The hidden field must hold "True" or "False" text, otherwise Convert.ToBoolean
            // throws.
            bool isDeleted = Convert.ToBoolean(((HiddenField)item.FindControl("hdn_isDeleted")).Value.ToString());
            if (isDeleted)
            {
                // A soft-deleted file has its link relabelled "(Add File)" in blue, so the same
                // button offers to restore it.
                lb.Text = "(Add File)";
                lb.ForeColor = System.Drawing.Color.Blue;
            }
        }

        up_upload_file.Update();
        update_panel_incident_detail.Update();
    }

    /// <summary>
    /// Moves pending uploads into permanent storage for the record identified by sequenceId, then
    /// clears leftover edits and rebinds the display.
    /// </summary>
    private void InsertFilesFromPending(int sequenceId)
    {
        // Resolves the building number, school year and user from the licence specs and session to
        // build the target table name explicitly.
        int buildingUPI = Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number);
        //Need the iternational schoolyear within the cycle thread.
        short SchoolYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        // Builds a two-digit pair of years. For example, 2023 gives "2324", and 2099 gives "9900"
        // because 2100 % 100 is 0.
        string international_schoolyear = String.Format("{0:00}{1:00}", SchoolYear % 100, (SchoolYear + 1) % 100);
        string UserName = ((CurrentUserSettings)this.Session["currUserObject"]).UserName;

        TextBox txt_SturefNum = (TextBox)fv_main.Row.FindControl("txt_sturefnum");
        TextBox txt_RecordNumber = (TextBox)fv_main.Row.FindControl("txt_recordnumber");
        string StuRefNum = txt_SturefNum.Text;
        int RefTableKey = Convert.ToInt16(txt_RecordNumber.Text);
        string fileuploadIDString = "";

        // This explicit year-and-building form of the table name is used here, while the other
        // methods read the table name through SqlTableDefinitions.
        string TableName = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Discipline", international_schoolyear, buildingUPI);
        string pendingTable = "uploadedpendingfiles";
        StringBuilder pending_string = new StringBuilder();
        pending_string.Append(" SELECT up.FileUploadID, up.FileName, up.FileType,up.FileContent ");
        pending_string.Append(" FROM " + pendingTable + " up ");
        pending_string.Append(" WHERE up.FileKey = '" + MySqlHelper.EscapeString(lbl_file_key.Text.ToString()) + "';");
        DataTable FileAttach = TelmeLio.DataAccess.RunSqlQuerywithDataTable(pending_string.ToString());

        
        if (FileAttach.Rows.Count > 0)
        {
            foreach (DataRow fileItem in FileAttach.Rows)
            {
                // The pending row's bytes are cast to byte[]. Only rows whose SaveUploadFile call
                // returns 1 are added to the delete list.
                if (FileAttachment.SaveUploadFile(StuRefNum, UserName, 0, fileItem["FileName"].ToString(), fileItem["FileType"].ToString(), sequenceId, TableName, international_schoolyear, (byte[])fileItem["FileContent"]) == 1)
                {
                    fileuploadIDString = fileuploadIDString + fileItem["FileUploadID"].ToString() + ",";
                }
            }

            
            if (fileuploadIDString.Length > 0)
            {
                // Only the pending rows that were saved successfully are removed by ID here. The
                // trailing comma is trimmed as in ClearfileChanges.
                fileuploadIDString = fileuploadIDString.Substring(0, fileuploadIDString.Length - 1);//cut off the trailing comma
                string deleteQuery = "DELETE FROM " + pendingTable + " WHERE FileUploadID in (" + fileuploadIDString + ");";
                TelmeLio.DataAccess.RunNonQueryTransaction(deleteQuery);
            }
            // After copying, flagged committed files and any pending rows still under the key are
            // cleared before the repeaters are rebound.
            ClearfileChanges();
            UpdateRemoveFiles();
            update_formview_files();
        }
        ClearfileChanges();
        UpdateRemoveFiles();
        update_formview_files();
    }
}
