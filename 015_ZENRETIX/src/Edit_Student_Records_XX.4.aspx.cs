/*
 * Manages file attachments for a discipline record on an edit page. New files wait in a pending
 * table under the key held in lbl_file_key and are copied into permanent storage when the record
 * is saved. Saved files flagged as deleted are purged. update_formview_files loads the saved and
 * pending files for the current student and record, binds them to four repeaters and refreshes two
 * update panels. InsertFilesFromPending saves pending rows against a sequence id, removes the ones
 * that saved, then purges and rebinds. The methods share the form view's student and record text
 * boxes and the file key label.
 */
using System;
using System.Data;
using System.Drawing;
using System.Web.UI;
using System.Web.UI.WebControls;
using Telerik.Web.UI;
using System.Net.Mail;
using ZENRETIXSharedCode_thread_safe;
using GalmeNia;
using System.Data.Common;
using ZENRETIXSharedCode;
using MySql.Data.MySqlClient;

public partial class Discipline_Edit_Student_Records_XX : System.Web.UI.Page
{
    /// <summary>
    /// Needs fv_main to be showing a row, since the student id and record number are read from its
    /// text boxes; Convert.ToInt16 throws if the record number is not numeric or is outside the
    /// short range.
    /// </summary>
    protected void update_formview_files()
    {
    
        string tableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("Discipline");
        string FileUploadTable = "uploadedfiles";
        string FileUploadPendingtable = "uploadedpendingfiles";
        string currentStuID = ((TextBox)this.fv_main.Row.FindControl("txt_sturefnum")).Text;
        int recordKey = (Convert.ToInt16(((TextBox)this.fv_main.Row.FindControl("txt_recordnumber")).Text));
        // Saved files are matched on student, record key and the year-and-building Discipline
        // table name, so files for the same record number under another table name are not listed.
        System.Data.DataTable dt_files = TelmeLio.DataAccess.RunSqlQuerywithDataTable("Select u.FileUploadID , u.FileName , u.isDeleted From " + FileUploadTable + " u WHERE u.StuRefNum = '" + MySqlHelper.EscapeString(currentStuID) + "' AND u.RefTableKey = " + Convert.ToString(recordKey) + " AND u.TableName = '" + tableName + "';");
        Repeater rpt_uploaded_file = (Repeater)this.fv_main.FindControl("rpt_file_attachment");
        // Pending files are selected only by the file key, not by student or record.
        System.Data.DataTable dt_pending_files = TelmeLio.DataAccess.RunSqlQuerywithDataTable("Select up.FileUploadID , up.FileName From " + FileUploadPendingtable + " up WHERE up.FileKey = '" + MySqlHelper.EscapeString(lbl_file_key.Text.ToString()) + "';");
        Repeater rpt_Pending_file_attachment = (Repeater)this.fv_main.FindControl("rpt_pending_file_attachment");

        // The pending label and repeater are shown only when at least one pending row exists.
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

        rpt_uploaded_file.DataSource = dt_files;
        rpt_uploaded_file.DataBind();

        rpt_Pending_file_attachment.DataSource = dt_pending_files;
        rpt_Pending_file_attachment.DataBind();

        // rpt_remove_files is bound to the same saved-file rows as the attachment repeater, so its
        // items line up with those files.
        rpt_remove_files.DataSource = dt_files;
        rpt_remove_files.DataBind();

        rpt_pending_files.DataSource = dt_pending_files;
        rpt_pending_files.DataBind();

        // Items whose hidden isDeleted value is true get their link relabelled "(Add File)" in
        // blue; Convert.ToBoolean accepts "True" or "False" text and throws on other values.
        foreach (RepeaterItem item in rpt_remove_files.Items)
        {
            LinkButton lb_remove_file = (LinkButton)item.FindControl("lb_remove_file");
            if(Convert.ToBoolean(((HiddenField)item.FindControl("hdn_isDeleted")).Value.ToString()))
            {
                lb_remove_file.Text = "(Add File)";
                lb_remove_file.ForeColor = Color.Blue;
            }
        }

        // Both panels are refreshed so that a partial postback shows the rebound lists.
        up_upload_file.Update();
        update_panel_incident_detail.Update();
    }

    /// <summary>
    /// sequenceId is passed to SaveUploadFile as the key of the record the files belong to.
    /// </summary>
    private void InsertFilesFromPending(int sequenceId)
    {
        int lic = Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number);
        short year = Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]);
        // Joins two two-digit years; for example, year 2023 gives "2324" and year 2099 gives
        // "9900".
        string year_code = string.Format("{0:00}{1:00}", year % 100, (year + 1) % 100);
        string userId = ((CurrentUserSettings)Session["currUserObject"]).UserName;
        string stu_id = ((TextBox)this.fv_main.Row.FindControl("txt_sturefnum")).Text;
        int recordKey = Convert.ToInt16(((TextBox)this.fv_main.Row.FindControl("txt_recordnumber")).Text);
           
        string removeFileIds = "";
        string tableName = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Discipline", year_code, lic);
        string FileUploadPendingtable = "uploadedpendingfiles";
        System.Data.DataTable dt_pending_files = TelmeLio.DataAccess.RunSqlQuerywithDataTable("Select up.FileUploadID, up.FileName, up.FileType,up.FileContent From " + FileUploadPendingtable + " up WHERE up.FileKey = '" + MySqlHelper.EscapeString(lbl_file_key.Text.ToString()) + "';");
        if (dt_pending_files.Rows.Count > 0)
        {

            foreach (System.Data.DataRow dr in dt_pending_files.Rows)
            {
                // Only rows for which SaveUploadFile returns 1 are collected for deletion, so the
                // other rows stay pending.
                if (LanroVan.FileAttachment.SaveUploadFile(stu_id, userId, 0, dr["FileName"].ToString(), dr["FileType"].ToString(), sequenceId, tableName, year_code, (byte[])dr["FileContent"]) == 1)
                {
                    removeFileIds = removeFileIds + dr["FileUploadID"].ToString() + ",";     
                }

            }

            if (removeFileIds.Length > 0)
            {
                // Drops the trailing comma, so "12,15," becomes "12,15" for the IN list.
                removeFileIds = removeFileIds.Substring(0,removeFileIds.Length-1);
                TelmeLio.DataAccess.RunNonQueryTransaction("DELETE FROM " + FileUploadPendingtable + " WHERE FileUploadID in (" + removeFileIds + ");");
            }

            ClearfileChanges();
            UpdateRemoveFiles();
            update_formview_files();

        }

        // These steps run whether or not any pending rows were found, so flagged files are purged
        // and the lists rebound even when there was nothing to insert.
        ClearfileChanges();
        UpdateRemoveFiles();
        update_formview_files();

    }

    protected void rpt_remove_files_ItemCreated(object sender, RepeaterItemEventArgs e)
    {

        // Registering the link makes its click a full postback rather than a partial update-panel
        // postback; the handler is attached each time an item is created.
        ScriptManager current = ScriptManager.GetCurrent(this);
        LinkButton lb_file_link = e.Item.FindControl("lb_file_attachment") as LinkButton;

        if (lb_file_link != null)
        {   
            lb_file_link.Click += new EventHandler(lb_file_attachment_Click);
            current.RegisterPostBackControl(lb_file_link);
        }
    }


    /// <summary>
    /// Removes the pending rows for the current key first, then permanently deletes this record's
    /// saved files that are flagged isDeleted = 1.
    /// </summary>
    private void ClearfileChanges()
    {
        clearpendingFiles();
        //removing file that was checked as delete
        string FileUploadTable = "uploadedfiles";
        string tableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("Discipline");
        string currentStuID = ((TextBox)this.fv_main.Row.FindControl("txt_sturefnum")).Text;
        int recordKey = (Convert.ToInt16(((TextBox)this.fv_main.Row.FindControl("txt_recordnumber")).Text));

        System.Data.DataTable dt_files = TelmeLio.DataAccess.RunSqlQuerywithDataTable("Select u.FileUploadID , u.FileName , u.isDeleted From " + FileUploadTable + " u WHERE u.StuRefNum = '" + MySqlHelper.EscapeString(currentStuID) + "' AND u.RefTableKey = " + Convert.ToString(recordKey) + " AND u.TableName = '" + tableName + "' AND u.isDeleted = 1;");

        string removeFile = "";
        foreach (System.Data.DataRow dr in dt_files.Rows)
        {
            removeFile = removeFile + dr["FileUploadID"].ToString() + ",";
        }

        // Skips the DELETE when no saved file is flagged, which avoids an empty IN list.
        if (removeFile.Length > 0)
        {
            removeFile = removeFile.Substring(0, removeFile.Length - 1);
            TelmeLio.DataAccess.RunNonQueryTransaction("DELETE FROM " + FileUploadTable + " WHERE FileUploadID in (" + removeFile + ");");
        }
    
    }

    private void clearpendingFiles()
    {
        string FileUploadPendingtable = "uploadedpendingfiles";
        //remove any file that pending with this file key.  Those indicate that it was not saved.

        string fileKey = lbl_file_key.Text.ToString();
        // Deletes every pending row under this key, which discards uploads that were never saved
        // to the record.
        TelmeLio.DataAccess.RunNonQueryTransaction("DELETE FROM " + FileUploadPendingtable + " WHERE FileKey = '" + MySqlHelper.EscapeString(fileKey) + "';");
    }

    private void ClearOutOldFiles()
    {
        //remove any pending file that is at least 1 day old.
        string FileUploadPendingtable = "uploadedpendingfiles";

        // The cutoff is one day before the server's local time, reformatted for MySQL; pending
        // rows with UpdateDate at or before it are removed under every key.
        string file_time = Convert.ToString(DateTime.Now.AddDays(-1));
        file_time = Common_thread_safe.ReformatDateForMySQL(file_time);
        TelmeLio.DataAccess.RunNonQueryTransaction("DELETE FROM " + FileUploadPendingtable + " WHERE UpdateDate <= '" + file_time + "';");
    }

    int kSelectNothing = -1;
    int kSelectFirstRecord = -2;
    string static_weapon_types_table = "static_weapontypes_ia";
}
