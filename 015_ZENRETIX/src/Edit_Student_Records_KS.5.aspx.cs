/*
 * Manages the file attachments of the discipline record shown in fv_main. It reads the student
 * reference and record number from the form's text boxes, queries the uploadedfiles and
 * uploadedpendingfiles tables, and binds the results to repeaters inside UpdatePanels. Pending
 * uploads are grouped by the file key held in lbl_file_key. InsertFilesFromPending copies them
 * into stored files under a sequence id, purges flagged and pending rows, and rebinds the lists.
 * Every helper that reads fv_main.Row expects the form view to be showing a row that contains
 * txt_sturefnum and txt_recordnumber.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using TelmeLio;
using LanroVan;
using GalmeNia;
using MySql.Data.MySqlClient;



public partial class Discipline_Edit_Student_Records_KS : System.Web.UI.Page
{
    private int kSelectNothing = -1;
    private int kSelectFirstRecord = -2;
    /// <summary>
    /// Reloads the stored and pending file lists for the current record and binds them to four
    /// repeaters, then refreshes both update panels so a partial postback shows the new lists.
    /// </summary>
    protected void update_formview_files()
    {

        string selected_table1 = SqlTableDefinitions.GetYearAndBuildingNumTablename("Discipline");
        string selected_table_file = "uploadedfiles";
        string selected_table_pending_file = "uploadedpendingfiles";



        TextBox txt_sturefnum = (TextBox)fv_main.Row.FindControl("txt_sturefnum");
        TextBox txt_RecordNumber = (TextBox)fv_main.Row.FindControl("txt_recordnumber");
        string sturefnum = txt_sturefnum.Text;
        // The record number is parsed as a 16-bit value, so "123" gives 123, while empty or
        // non-numeric text throws a FormatException.
        int referencetablekey = Convert.ToInt16(txt_RecordNumber.Text);

        // Stored files match on student, record key and the current discipline table name, so rows
        // with the same record number under another table name are left out.
        string sql_query = "Select u.FileUploadID , u.FileName , u.isDeleted From " + selected_table_file + " u WHERE u.StuRefNum = '" + MySqlHelper.EscapeString(sturefnum) + "' AND u.RefTableKey = " + Convert.ToString(referencetablekey) + " AND u.TableName = '" + selected_table1 + "';";

        System.Data.DataTable dt_view_file = TelmeLio.DataAccess.RunSqlQuerywithDataTable(sql_query);


        Repeater rpt_allfiles = (Repeater)fv_main.FindControl("rpt_file_attachment");

        //pending files DataTable
        string sql_file_query = "Select up.FileUploadID , up.FileName From " + selected_table_pending_file + " up WHERE up.FileKey = '" + MySqlHelper.EscapeString(lbl_file_key.Text.ToString()) + "';";

        System.Data.DataTable dt_pending_file = TelmeLio.DataAccess.RunSqlQuerywithDataTable(sql_file_query);

        Repeater rpt_pending_file = (Repeater)fv_main.FindControl("rpt_pending_file_attachment");




        // The pending label and its repeater are shown only when at least one pending row exists
        // for the current file key.
        if (dt_pending_file.Rows.Count > 0)
        {
            lbl_peding_files.Visible = true;
            rpt_pending_files.Visible = true;

        }
        else
        {
            lbl_peding_files.Visible = false;
            rpt_pending_files.Visible = false;

        }

        rpt_allfiles.DataSource = dt_view_file;
        rpt_allfiles.DataBind();


        rpt_pending_file.DataSource = dt_pending_file;
        rpt_pending_file.DataBind();


        // The same stored-file table feeds both the form view list and rpt_remove_files, which
        // carries the per-file remove links.
        rpt_remove_files.DataSource = dt_view_file;
        rpt_remove_files.DataBind();


        rpt_pending_files.DataSource = dt_pending_file;
        rpt_pending_files.DataBind();



        // Each row's hidden field holds the isDeleted flag as text that Convert.ToBoolean must
        // accept, such as True or False. Rows already flagged get their link relabelled "(Add
        // File)" in blue.
        foreach (RepeaterItem item in rpt_remove_files.Items)
        {
            LinkButton lb_remove_file = (LinkButton)item.FindControl("lb_remove_file");

            HiddenField hdn_remove = (HiddenField)item.FindControl("hdn_isDeleted");

            bool isDeleted = Convert.ToBoolean(hdn_remove.Value.ToString());

            if (isDeleted == true)
            {
                lb_remove_file.Text = "(Add File)";
                lb_remove_file.ForeColor = System.Drawing.Color.Blue;

            }
        }
        up_upload_file.Update();
        update_panel_incident_detail.Update();
    }




    /// <summary>
    /// Moves every pending file for the current file key into stored files linked to sequenceId. It
    /// then clears the pending and flagged rows and rebinds the lists.
    /// </summary>
    private void InsertFilesFromPending(int sequenceId)
    {
  
            int building_num = Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number);
            short SchoolYearNum = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);

            // Builds the year code from two two-digit parts, so a session year of 2023 gives
            // "2324".
            string yearNumber = string.Format("{0:00}{1:00}", (SchoolYearNum % 100), ((SchoolYearNum + 1) % 100));

            string iModUserName = ((CurrentUserSettings)Session["currUserObject"]).UserName;   //current user

            TextBox txt_sturefnum = (TextBox)fv_main.Row.FindControl("txt_sturefnum");
            TextBox txt_RecordNumber = (TextBox)fv_main.Row.FindControl("txt_recordnumber");

            string sturefnum = txt_sturefnum.Text;
            int referencetablekey = Convert.ToInt16(txt_RecordNumber.Text);

            string Reportnumber = "";

            // The table name is built from the explicit year code and building number rather than
            // from the session defaults.
            string selected_table = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Discipline", yearNumber, building_num);

            string selected_table_pending_file = "uploadedpendingfiles";

            //File data to insert
            string sql_file_query = "Select up.FileUploadID, up.FileName, up.FileType,up.FileContent From " + selected_table_pending_file + " up WHERE up.FileKey = '" + MySqlHelper.EscapeString(lbl_file_key.Text.ToString()) + "';";

            System.Data.DataTable dt_pending_file = TelmeLio.DataAccess.RunSqlQuerywithDataTable(sql_file_query);

            if (dt_pending_file.Rows.Count > 0)
            {
                foreach (DataRow row in dt_pending_file.Rows)
                {
                    //Add file to uploaded files

                    int file = LanroVan.FileAttachment.SaveUploadFile(sturefnum, iModUserName, 0, row["FileName"].ToString(), row["FileType"].ToString(), sequenceId, selected_table, yearNumber, (byte[])row["FileContent"]);

                    // Only pending files whose save returns 1 have their ids collected, so only
                    // those rows are deleted by id below.
                    if (file == 1)
                    {
                        Reportnumber = Reportnumber + row["FileUploadID"].ToString() + ",";
                    }
                }
                //Delete file from Pending file

                if (Reportnumber.Length > 0)
                {
                    // Drops the trailing comma, turning "12,15," into "12,15" for the IN list.
                    Reportnumber = Reportnumber.Substring(0, Reportnumber.Length - 1);
                    DataAccess.RunNonQueryTransaction("DELETE FROM " + selected_table_pending_file + " WHERE FileUploadID in (" + Reportnumber + ");");
                }

                ClearfileChanges();

                UpdateRemoveFiles();

                update_formview_files();

            }

            // Runs even when nothing was pending, so files flagged for removal are still purged
            // and the lists refreshed.
            ClearfileChanges();

            UpdateRemoveFiles();

            update_formview_files();
       
     
    }



    /// <summary>
    /// For every repeater item that contains lb_file_attachment, attaches the click handler. It
    /// also registers the button with the ScriptManager so that it causes a full postback instead
    /// of an asynchronous one inside the update panel.
    /// </summary>
    protected void rpt_remove_files_ItemCreated(object sender, RepeaterItemEventArgs e)
    {
        //  Create Script Manager to fire UpdatePanel
        ScriptManager scriptMgr = ScriptManager.GetCurrent(this);

        // Check for  Files in the Repeater
        LinkButton lb_file_attachment = e.Item.FindControl("lb_file_attachment") as LinkButton;

        if (lb_file_attachment != null)
        {
            //Add the OnClick event to the LinkButton
            lb_file_attachment.Click += lb_file_attachment_Click;
            //Register the LinkButton 
            scriptMgr.RegisterPostBackControl(lb_file_attachment);
        }
    }

    /// <summary>
    /// First removes all pending rows for the file key. It then permanently deletes this record's
    /// stored files whose isDeleted flag is 1, collecting their ids into one IN list.
    /// </summary>
    private void ClearfileChanges()
    {
        clearpendingFiles();

        //Delete the file that were marked to be removed
        string selected_table_file = "uploadedfiles";

        string selected_table1 = SqlTableDefinitions.GetYearAndBuildingNumTablename("Discipline");
        TextBox txt_sturefnum = (TextBox)fv_main.Row.FindControl("txt_sturefnum");
        TextBox txt_RecordNumber = (TextBox)fv_main.Row.FindControl("txt_recordnumber");
        string sturefnum = txt_sturefnum.Text;
        int referencetablekey = Convert.ToInt16(txt_RecordNumber.Text);

        string sql_query = "Select u.FileUploadID , u.FileName , u.isDeleted From " + selected_table_file + " u WHERE u.StuRefNum = '" + MySqlHelper.EscapeString(sturefnum) + "' AND u.RefTableKey = " + Convert.ToString(referencetablekey) + " AND u.TableName = '" + selected_table1 + "'" + " AND u.isDeleted = 1;";

        System.Data.DataTable dt_view_file = TelmeLio.DataAccess.RunSqlQuerywithDataTable(sql_query);

        string Reportnumber = "";

        foreach (DataRow row in dt_view_file.Rows)
        {
            Reportnumber = Reportnumber + row["FileUploadID"].ToString() + ",";

        }

        // With no flagged rows, the id string stays empty and no delete is sent.
        if (Reportnumber.Length > 0)
        {
            //Delete from uploadedfiles
            Reportnumber = Reportnumber.Substring(0, Reportnumber.Length - 1);
            DataAccess.RunNonQueryTransaction("DELETE FROM " + selected_table_file + " WHERE FileUploadID in (" + Reportnumber + ");");
        }

    }



    /// <summary>
    /// Deletes every pending row sharing the key shown in lbl_file_key, whatever its age.
    /// </summary>
    private void clearpendingFiles()
    {
        //Clear out the pending file
        string selected_table = "uploadedpendingfiles";

        string sqlFileKey = MySqlHelper.EscapeString(lbl_file_key.Text.ToString());

        DataAccess.RunNonQueryTransaction("DELETE FROM " + selected_table + " WHERE FileKey = '" + sqlFileKey + "';");
    }

    private void ClearOutOldFiles()
    {
        string selected_table = "uploadedpendingfiles";

        // The cutoff is the current time minus one day, turned into a string and reformatted for
        // MySQL. Pending rows whose UpdateDate is at or before it are deleted for all file keys.
        string today = Convert.ToString(DateTime.Now.AddDays(-1));

        today = Common_thread_safe.ReformatDateForMySQL(today);

        DataAccess.RunNonQueryTransaction("DELETE FROM " + selected_table + " WHERE UpdateDate <= '" + today + "';");

    }
}
