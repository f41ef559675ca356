/*
 * Keeps a discipline record's file attachments in step between a pending-upload table, keyed by
 * the page's file key label, and the permanent uploaded-files table, keyed by student, record
 * number and year/building table name. update_formview_files reads both tables and binds them to
 * the form view's repeaters and the page's side repeaters. InsertFilesFromPending copies pending
 * rows into permanent storage through FileAttachment.SaveUploadFile, deletes the copied rows, then
 * purges the remaining pending rows and soft-deleted files and rebinds. ClearOutOldFiles deletes
 * pending rows older than a day for every key. Most methods read the student reference and record
 * number from fv_main's current row, so that row must be bound first.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;
using c = GalmeNia.Common_thread_safe;
using MySql.Data.MySqlClient;
using TelmeLio;
using LanroVan;
using System.Drawing;

public partial class Discipline_Edit_Student_Records_WI : System.Web.UI.Page
{
    private int kSelectNothing = -1;
    private int kSelectFirstRecord = -2;

    protected void update_formview_files()
    {
        String yearAndBuildingNum = SqlTableDefinitions.GetYearAndBuildingNumTablename("Discipline");
        String fileTable = "uploadedfiles";
        String fileTablePending = "uploadedpendingfiles";
        String StuRefNum = ((TextBox)fv_main.Row.FindControl("txt_sturefnum")).Text;
        // Convert.ToInt16 throws if the record number text is not numeric or is above 32767.
        int DisciplineNumber = Convert.ToInt16(((TextBox)fv_main.Row.FindControl("txt_recordnumber")).Text);

        System.Data.DataTable dt_attachment = DataAccess.RunSqlQuerywithDataTable("Select u.FileUploadID" +
            " , u.FileName" +
            " , u.isDeleted" +
            " From " + fileTable + " u" +
            " WHERE u.StuRefNum = '" + MySqlHelper.EscapeString(StuRefNum) + "'" + 
            " AND u.RefTableKey = " + Convert.ToString(DisciplineNumber) +
            " AND u.TableName = '" + yearAndBuildingNum + "';");

        Repeater list = (Repeater)fv_main.FindControl("rpt_file_attachment");

        System.Data.DataTable dt_attachment_pending = DataAccess.RunSqlQuerywithDataTable("Select up.FileUploadID" +
            " , up.FileName" +
            " From " + fileTablePending + " up" +
            " WHERE up.FileKey = '" + MySqlHelper.EscapeString(lbl_file_key.Text.ToString()) + "';");

        Repeater list2 = (Repeater)fv_main.FindControl("rpt_pending_file_attachment");

        // The pending label and repeater are shown only when at least one pending row exists for
        // this file key.
        if(dt_attachment_pending.Rows.Count > 0)
        {
            lbl_peding_files.Visible = true;
            rpt_pending_files.Visible = true;
        }
        else            
        {
            lbl_peding_files.Visible = false;
            rpt_pending_files.Visible = false;
        }

        list.DataSource = dt_attachment;
        list.DataBind();

        list2.DataSource = dt_attachment_pending;
        list2.DataBind();

        // The same two tables are bound again to the page-level repeaters. rpt_remove_files
        // receives every permanent file, soft-deleted ones included.
        rpt_remove_files.DataSource = dt_attachment;
        rpt_remove_files.DataBind();
        rpt_pending_files.DataSource = dt_attachment_pending;
        rpt_pending_files.DataBind();

        // Items whose hidden isDeleted value is true get their link relabelled "(Add File)" in
        // blue. The hidden value must parse as a boolean, or Convert.ToBoolean throws.
        foreach(RepeaterItem rif in rpt_remove_files.Items)
        {
            LinkButton lb_remove_file = (LinkButton)rif.FindControl("lb_remove_file");
            if(Convert.ToBoolean(((HiddenField)rif.FindControl("hdn_isDeleted")).Value.ToString()))
            {
                lb_remove_file.Text = "(Add File)";
                lb_remove_file.ForeColor = Color.Blue;
            }
        }
        // Both update panels are refreshed so the rebound lists reach the browser during a partial
        // postback.
        up_upload_file.Update();
        update_panel_incident_detail.Update();
    }

    private void InsertFilesFromPending(int sequenceId)
    {
        //Get Building Specs
        int buildingNum = Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number);
        //Create year designator
        short schoolYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        // The designator joins the last two digits of this year and the next one. For example,
        // 2023 gives "2324" and 2099 gives "9900".
        string yearDesignator = string.Format("{0:00}{1:00}", schoolYear % 100, (schoolYear + 1) % 100);

        // Getting the logged in person's info.
        String currentUser = ((CurrentUserSettings)(Session["currUserObject"])).UserName;

        //Get StuRefNum
        String StuRefNum = ((TextBox)fv_main.Row.FindControl("txt_sturefnum")).Text;

        // Collects the IDs of successfully saved pending rows as a comma-separated list for a
        // single DELETE.
        string uploadIDs = "";

        // Here is where we get the current Building's designator
        String YearAndBuildingNumDeigniator = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Discipline", yearDesignator, buildingNum);

        String fileTablePending = "uploadedpendingfiles";

        DataTable dt_attachment_pending = DataAccess.RunSqlQuerywithDataTable("Select up.FileUploadID" +
            " , up.FileName" +
            " , up.FileType" +
            " , up.FileContent" +
            " From " + fileTablePending + " up" +
            " WHERE up.FileKey = '" + MySqlHelper.EscapeString(lbl_file_key.Text.ToString()) + "';");

        
        if (dt_attachment_pending.Rows.Count > 0)
        {
            foreach(System.Data.DataRow dr in dt_attachment_pending.Rows){
                //Call to Insert File
                if(FileAttachment.SaveUploadFile(StuRefNum, currentUser, 0, dr["FileName"].ToString(), dr["FileType"].ToString(), sequenceId, YearAndBuildingNumDeigniator, yearDesignator, (byte[])dr["FileContent"])==1)
                {
                    // Only rows whose save returned 1 are added to the list. ClearfileChanges
                    // later removes every pending row under the file key anyway.
                    uploadIDs = uploadIDs + dr["FileUploadID"].ToString() + ",";
                }
            }

            if (uploadIDs.Length > 0)
            {
                // Drops the trailing comma, so "12,15," becomes "12,15" and the IN list stays
                // valid.
                uploadIDs = uploadIDs.Substring(0, uploadIDs.Length - 1);

                DataAccess.RunNonQueryTransaction("DELETE FROM " + fileTablePending + " WHERE FileUploadID in (" + uploadIDs + ");");
            }

            //Clear out any deleted files
            ClearfileChanges();

            //Clear out old Removed Files List
            UpdateRemoveFiles();

            update_formview_files();
        }

        // These steps also run when nothing was pending, so deleted files are still purged and the
        // lists are still refreshed.
        ClearfileChanges();
        //Clear out old Removed Files List
        UpdateRemoveFiles();
        update_formview_files();
    }

    /// <summary>
    /// ItemCreated fires when items are built from data and when they are rebuilt from view state
    /// on postback, so the click handler is reattached on every request. Registering the link as a
    /// postback control makes its click a full postback instead of an update-panel one.
    /// </summary>
    protected void rpt_remove_files_ItemCreated(object sender, RepeaterItemEventArgs e) {
        ScriptManager scriptMgr = ScriptManager.GetCurrent(this);
        LinkButton lb_file_attachment = e.Item.FindControl("lb_file_attachment") as LinkButton;
        if (lb_file_attachment != null)   {
            lb_file_attachment.Click += new EventHandler(lb_file_attachment_Click);
            scriptMgr.RegisterPostBackControl(lb_file_attachment);
        }
    }

    /// <summary>
    /// First empties this page's pending rows, then permanently deletes this record's files whose
    /// isDeleted flag is 1.
    /// </summary>
    private void ClearfileChanges()
    {
        //Clear out old Pending Files
        clearpendingFiles();

        String fileTable = "uploadedfiles";
        String yearAndBuildingNum = SqlTableDefinitions.GetYearAndBuildingNumTablename("Discipline");
        String StuRefNum = ((TextBox)fv_main.Row.FindControl("txt_sturefnum")).Text;
        int DisciplineNumber = Convert.ToInt16(((TextBox)fv_main.Row.FindControl("txt_recordnumber")).Text);

        System.Data.DataTable dt_attachment = DataAccess.RunSqlQuerywithDataTable("Select u.FileUploadID" +
            " , u.FileName" +
            " , u.isDeleted" +
            " From " + fileTable + " u" +
            " WHERE u.StuRefNum = '" + MySqlHelper.EscapeString(StuRefNum) + "'" +
            " AND u.RefTableKey = " + Convert.ToString(DisciplineNumber) +
            " AND u.TableName = '" + yearAndBuildingNum + "'" +
            " AND u.isDeleted = 1;");

        string uploadIDs = "";

        foreach (System.Data.DataRow dr in dt_attachment.Rows)
        {
            uploadIDs = uploadIDs + dr["FileUploadID"].ToString() + ",";
        }

        if (uploadIDs.Length > 0)
        {
            uploadIDs = uploadIDs.Substring(0, uploadIDs.Length - 1);

            DataAccess.RunNonQueryTransaction("DELETE FROM " + fileTable + " WHERE FileUploadID in (" + uploadIDs + ");");
        }
    }

    /// <summary>
    /// Removes every pending row under the current file key, whether or not it was ever copied.
    /// </summary>
    private void clearpendingFiles()
    {
        String fileTablePending = "uploadedpendingfiles";
        String FileKey = lbl_file_key.Text.ToString();
        DataAccess.RunNonQueryTransaction("DELETE FROM " + fileTablePending + " WHERE FileKey = '" + MySqlHelper.EscapeString(FileKey) + "';");
    }

    /// <summary>
    /// The cutoff is 24 hours before the server clock. At 10:00, rows last updated at or before
    /// 10:00 the previous day are deleted, whatever their file key.
    /// </summary>
    private void ClearOutOldFiles()
    {
        String fileTablePending = "uploadedpendingfiles";

        //Clear Out File Contents from the Day Before
        String deletedate = Convert.ToString(DateTime.Now.AddDays(-1));
        deletedate = c.ReformatDateForMySQL(deletedate);
        DataAccess.RunNonQueryTransaction("DELETE FROM " + fileTablePending + " WHERE UpdateDate <= '" + deletedate + "';");
    }
}
