/*
 * Handles file attachments for one discipline record on the edit page. Files waiting to be
 * attached sit in uploadedpendingfiles under the key shown in lbl_file_key. Attached files sit in
 * uploadedfiles, matched by student reference number, record number and the year-and-building
 * discipline table name, and an isDeleted flag marks each file the user has chosen to remove.
 * InsertFilesFromPending copies pending files into permanent storage and then calls
 * ClearfileChanges, which empties the pending key and hard-deletes the flagged rows.
 * update_formview_files then rebinds every list and refreshes both update panels.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Telerik.Web.UI;
using System.Drawing;
using MySql.Data.MySqlClient;
using System.Data.SqlClient;
using System.Data;
using TelveRen;
using ZENRETIXCompliance;
using TelmeLio;
using PrireTia;
using System.Web.Security;
using System.Security.Cryptography;
using System.IO;
using GalmeNia;
using static TelmeLio.DataAccess;
using LanroVan;

public partial class Discipline_Edit_Student_Records_YY : System.Web.UI.Page
{
    /// <summary>
    /// Reads the current state from the database and rebinds all four repeaters. The files query
    /// leaves out the isDeleted filter, so files flagged for removal stay listed and can be
    /// restored from rpt_remove_files.
    /// </summary>
    protected void update_formview_files()
    {
        string SchemaReference = SqlTableDefinitions.GetYearAndBuildingNumTablename("Discipline");
        string uploadedfiles_Table = "uploadedfiles";
        string uploadedpendingfiles_table = "uploadedpendingfiles";
        TextBox txt_SturefNum = (TextBox)fv_main.Row.FindControl("txt_sturefnum");
        TextBox txt_record_num = (TextBox)fv_main.Row.FindControl("txt_recordnumber");
        string SturefNum = txt_SturefNum.Text;
        // Convert.ToInt16 throws a FormatException on non-numeric text and an OverflowException
        // above 32767, so a record number of 40000 stops the method here.
        int recordNumber = Convert.ToInt16(txt_record_num.Text);

        DataTable dtFiles = DataAccess.RunSqlQuerywithDataTable(
                    "Select u.FileUploadID , u.FileName , u.isDeleted From " + uploadedfiles_Table + " u " +
                    "WHERE u.StuRefNum = '" + MySqlHelper.EscapeString(SturefNum) + "' AND u.RefTableKey = " + Convert.ToString(recordNumber) + " AND u.TableName = '" + SchemaReference + "';");

        Repeater rpt_file_attachment = (Repeater)fv_main.FindControl("rpt_file_attachment");

        DataTable dtPendingFiles = DataAccess.RunSqlQuerywithDataTable(
                    "Select up.FileUploadID , up.FileName From " + uploadedpendingfiles_table + " up " +
                    "WHERE up.FileKey = '" + MySqlHelper.EscapeString(lbl_file_key.Text.ToString()) + "';");
        Repeater rpt_pending_file_attachment = (Repeater)fv_main.FindControl("rpt_pending_file_attachment");
        // The pending label and repeater appear only while at least one pending row exists for the
        // current file key.
        if (dtPendingFiles.Rows.Count > 0)
        {
            lbl_peding_files.Visible = true;
            rpt_pending_files.Visible = true;
        }
        else
        {
            lbl_peding_files.Visible = false;
            rpt_pending_files.Visible = false;
        }

        rpt_file_attachment.DataSource = dtFiles;
        rpt_file_attachment.DataBind();
        rpt_pending_file_attachment.DataSource = dtPendingFiles;
        rpt_pending_file_attachment.DataBind();
        rpt_remove_files.DataSource = dtFiles;
        rpt_remove_files.DataBind();
        rpt_pending_files.DataSource = dtPendingFiles;
        rpt_pending_files.DataBind();
        // Runs after DataBind so the repeater items and their hidden isDeleted values exist. A
        // flagged file's remove link is relabelled "(Add File)" in blue.
        foreach (RepeaterItem rptRemoveFiles in rpt_remove_files.Items)
        {
            LinkButton lb_remove_file = (LinkButton)rptRemoveFiles.FindControl("lb_remove_file");
            HiddenField isdeleted = (HiddenField)rptRemoveFiles.FindControl("hdn_isDeleted");
            if (Convert.ToBoolean(isdeleted.Value.ToString()) == true)
            {
                lb_remove_file.Text = "(Add File)";
                lb_remove_file.ForeColor = Color.Blue;
            }
        }
        // Both panels are refreshed explicitly so a partial postback redraws the changed lists.
        up_upload_file.Update();
        update_panel_incident_detail.Update();
    }

    private void InsertFilesFromPending(int sequenceId)
    {
        CurrentUserSettings settings = (CurrentUserSettings)Session["currUserObject"];
        int licNumber = Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number);
        short schoolyear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        // Builds a four-digit span from the session year, for example 2023 gives "23" and "24", so
        // "2324".
        string schoolyearString = string.Format("{0:00}{1:00}", schoolyear % 100, (schoolyear + 1) % 100);
        var user = settings.UserName;
        TextBox txt_SturefNum = (TextBox)fv_main.Row.FindControl("txt_sturefnum");
        TextBox txt_record_num = (TextBox)fv_main.Row.FindControl("txt_recordnumber");
        string SturefNum = txt_SturefNum.Text;
        var recordNumber = Convert.ToInt16(txt_record_num.Text);
        var RemovefileUploadIds = "";
        // Passes the year string and licence number explicitly rather than reading them from the
        // current context, unlike the other methods here.
        var SchemaReference = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Discipline", schoolyearString, licNumber);
        var uploadedpendingfiles_table = "uploadedpendingfiles";

        DataTable dtPendingFiles = DataAccess.RunSqlQuerywithDataTable(
                    "Select up.FileUploadID, up.FileName, up.FileType,up.FileContent From " + uploadedpendingfiles_table + " up " +
                    "WHERE up.FileKey = '" + MySqlHelper.EscapeString(lbl_file_key.Text.ToString()) + "';");
        if (dtPendingFiles.Rows.Count > 0)
        {

            foreach (DataRow dr in dtPendingFiles.Rows)
            {
                int val = FileAttachment.SaveUploadFile(SturefNum, user, 0, dr["FileName"].ToString(), dr["FileType"].ToString(),
                    sequenceId,
                    SchemaReference,
                    schoolyearString,
                    (byte[])dr["FileContent"]);
                // A pending row is marked for removal only when SaveUploadFile returns 1. Any
                // other result leaves that row's id out of the DELETE below.
                if (val == 1)
                {
                    RemovefileUploadIds = RemovefileUploadIds + dr["FileUploadID"].ToString() + ",";
                }
            }
            if (RemovefileUploadIds.Length > 0)
            {
                // Strips the trailing comma so the id list fits the IN clause, for example "7,9,"
                // becomes "7,9".
                RemovefileUploadIds = RemovefileUploadIds.Substring(0, RemovefileUploadIds.Length - 1);
                DataAccess.RunNonQueryTransaction("DELETE FROM " + uploadedpendingfiles_table + " WHERE FileUploadID in (" + RemovefileUploadIds + ");");
            }
            ClearfileChanges();
            UpdateRemoveFiles();
            update_formview_files();
        }
        // This cleanup and rebind runs whether or not any pending rows were found.
        ClearfileChanges();
        UpdateRemoveFiles();
        update_formview_files();
    }

    /// <summary>
    /// ItemCreated fires each time an item is built, including when items are rebuilt on postback.
    /// This means every request wires the click handler again.
    /// </summary>
    protected void rpt_remove_files_ItemCreated(object sender, RepeaterItemEventArgs e)
    {
        var scriptManager = ScriptManager.GetCurrent(this.Page);
        LinkButton downloadBtn = e.Item.FindControl("lb_file_attachment") as LinkButton;

        if (downloadBtn != null)
        {
            downloadBtn.Click += new EventHandler(lb_file_attachment_Click);
            // Registering the link for a full postback is needed because a file download response
            // cannot be delivered through an asynchronous UpdatePanel postback.
            scriptManager.RegisterPostBackControl(downloadBtn);
        }

    }

    private void ClearfileChanges()
    {
        // Pending files are dropped before the flagged uploads are purged. Callers that want
        // pending files kept must copy them first, as InsertFilesFromPending does.
        clearpendingFiles();
        string uploadedfiles_Table = "uploadedfiles";
        string SchemaReference = SqlTableDefinitions.GetYearAndBuildingNumTablename("Discipline");
        TextBox txt_SturefNum = (TextBox)fv_main.Row.FindControl("txt_sturefnum");
        TextBox txt_record_num = (TextBox)fv_main.Row.FindControl("txt_recordnumber");
        string SturefNum = txt_SturefNum.Text;
        int recordNumber = Convert.ToInt16(txt_record_num.Text);
        string RemovefileUploadIds = "";
        // Selects only rows whose isDeleted flag is 1, turning those removal marks into permanent
        // deletes.
        DataTable dtFiles = DataAccess.RunSqlQuerywithDataTable(
                    "Select u.FileUploadID , u.FileName , u.isDeleted From " + uploadedfiles_Table + " u " +
                    "WHERE u.StuRefNum = '" + MySqlHelper.EscapeString(SturefNum) + "' AND u.RefTableKey = " + Convert.ToString(recordNumber) + " AND u.TableName = '" + SchemaReference + "' " +
                    "AND u.isDeleted = 1;");
        foreach (DataRow dr in dtFiles.Rows)
        {
            RemovefileUploadIds = RemovefileUploadIds + dr["FileUploadID"].ToString() + ",";
        }
        if (RemovefileUploadIds.Length > 0)
        {
            RemovefileUploadIds = RemovefileUploadIds.Substring(0, RemovefileUploadIds.Length - 1);
            DataAccess.RunNonQueryTransaction("DELETE FROM " + uploadedfiles_Table + " WHERE FileUploadID in (" + RemovefileUploadIds + ");");
        }
    }

    private void clearpendingFiles()
    {
        string uploadedpendingfiles_table = "uploadedpendingfiles";
        var fileKey = lbl_file_key.Text.ToString();
        // Removes every pending row under the current file key, whether or not it was copied.
        DataAccess.RunNonQueryTransaction("DELETE FROM " + uploadedpendingfiles_table + " WHERE FileKey = '" + MySqlHelper.EscapeString(fileKey) + "';");
    }
    private void ClearOutOldFiles()
    {
        string uploadedpendingfiles_table = "uploadedpendingfiles";
        // The cutoff is one day before now, so at 10:00 it deletes pending rows last updated at or
        // before 10:00 the previous day.
        var createDate = Convert.ToString(DateTime.Now.AddDays(-1));
        createDate = Common_thread_safe.ReformatDateForMySQL(createDate);
        DataAccess.RunNonQueryTransaction("DELETE FROM " + uploadedpendingfiles_table + " WHERE UpdateDate <= '" + createDate + "';");
    }
    int kSelectNothing = -1, kSelectFirstRecord = -2;
}
