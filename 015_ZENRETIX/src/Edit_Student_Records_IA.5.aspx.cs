/*
 * Manages the file attachments of one discipline incident record shown in the fv_main form view.
 * It lists saved and pending uploads in repeaters, streams a chosen file back as a download, and
 * flags saved files as deleted or restores them. It also moves pending uploads into the saved
 * files table once the record has a sequence id. Pending files are grouped by the key in
 * lbl_file_key, while saved files are matched by student reference number, record number and a
 * discipline table name built per year and building. After each change, UpdateRemoveFiles and
 * update_formview_files rebind the repeaters from the database and refresh the update panels.
 */
using DormeRel.Sdk;
using GalmeNia;
using TelmeLio;
using LanroVan;
using BririVio;
using MySql.Data.MySqlClient;
using System;
using System.Data;
using System.Web;
using System.Web.Configuration;
using System.Web.Http.Hosting;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

public partial class Discipline_Edit_Student_Records_IA : System.Web.UI.Page
{
	private int kSelectNothing = -1;
	private int kSelectFirstRecord = -2;
	private string static_weapon_types_table = "static_weapontypes_ia";

	
	/// <summary>
	/// Toggles the isDeleted flag on the saved file whose FileUploadID is the button's
	/// CommandArgument. The row stays in the table until ClearfileChanges deletes every flagged row
	/// for the record.
	/// </summary>
	protected void lb_remove_file_Click(object sender, EventArgs e)
    {
        LinkButton this_lb = (LinkButton)sender;
        string file_upload_id = this_lb.CommandArgument.ToString();
        int file_upload_id_int;
        // A non-numeric argument leaves the handler with nothing changed. Only the parsed number,
        // formatted back to text, is joined into the SQL.
        if (!int.TryParse(file_upload_id, out file_upload_id_int))
        {
            return;
        }
        string tablename = "uploadedfiles";
        // The button text picks the direction: exactly "(Remove File)" flags the file, and any
        // other text clears the flag.
        if (this_lb.Text == "(Remove File)")
        {
            DataAccess.RunNonQueryTransaction("UPDATE " + tablename + " SET isDeleted = 1 WHERE FileUploadID = " + file_upload_id_int.ToString() + ";");
            this_lb.Text = "Add File";
        }
        else
        {
            DataAccess.RunNonQueryTransaction("UPDATE " + tablename + " SET isDeleted = 0 WHERE FileUploadID = " + file_upload_id_int.ToString() + ";");
            this_lb.Text = "Remove File";
        }
        // Rebinding reads the flags back from the database, so update_formview_files relabels the
        // buttons from the stored values rather than from the text set here.
        UpdateRemoveFiles();
        update_formview_files();

    }

	/// <summary>
	/// Pending files belong to no saved record yet, so they are removed outright instead of being
	/// flagged. int.Parse throws if the CommandArgument is not a whole number.
	/// </summary>
	protected void lb_remove_pending_file_Click(object sender, EventArgs e)
	{
		LinkButton this_lb = (LinkButton)sender;
		string file_upload_id = (sender as LinkButton).CommandArgument.ToString();
		int file_upload_id_int = int.Parse(file_upload_id);
		string tablename = "uploadedpendingfiles";

		DataAccess.RunNonQueryTransaction("DELETE FROM " + tablename + " WHERE FileUploadID = " + file_upload_id_int.ToString() + ";");

		this.UpdateRemoveFiles();
		this.update_formview_files();

	}
	/// <summary>
	/// Each download link is registered as a full postback control because a file cannot be sent in
	/// a partial postback's response. The link is then wired to lb_file_attachment_Click.
	/// </summary>
	protected void rpt_file_attachment_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        ScriptManager scriptManager = ScriptManager.GetCurrent(this);
        LinkButton lb_file_attachment = e.Item.FindControl("lb_file_attachment") as LinkButton;

        if (lb_file_attachment != null)
        {
            lb_file_attachment.Click += new EventHandler(lb_file_attachment_Click);
            scriptManager.RegisterPostBackControl(lb_file_attachment);
        }
    }
	/// <summary>
	/// Gives pending rows the same wiring as saved rows: the lb_file_attachment_Click handler plus
	/// full-postback registration.
	/// </summary>
	protected void rpt_pending_file_attachment_ItemDataBound(object sender, RepeaterItemEventArgs e)
	{
		ScriptManager scriptManager = ScriptManager.GetCurrent(this);
		LinkButton lb_file_attachment = e.Item.FindControl("lb_file_attachment") as LinkButton;

		if (lb_file_attachment != null)
		{
			lb_file_attachment.Click += new EventHandler(lb_file_attachment_Click);
			scriptManager.RegisterPostBackControl(lb_file_attachment);
		}
	}
	/// <summary>
	/// Fetches the file by id, limited to the current student and the current discipline table. It
	/// writes the stored bytes with the stored content type as an attachment. Response.End stops
	/// the page, so no page markup follows the file bytes.
	/// </summary>
	protected void lb_file_attachment_Click(object sender, EventArgs e)
    {
        Int16 buildingYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);

        string key = (sender as LinkButton).CommandArgument.ToString();
        int key_int = int.Parse(key);

        string yrWithOutCentury = string.Format("{0:00}{1:00}", buildingYear % 100, (buildingYear + 1) % 100);
        string tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Discipline");
        string uploadedfiles = "uploadedfiles";
        string stu_refnum = pStuRefNum;

        DataTable dataTable = DataAccess.RunSqlQuerywithDataTable("SELECT FileName, FileContent, FileType FROM " + uploadedfiles + " WHERE StuRefNum = '" + MySqlHelper.EscapeString(stu_refnum ?? "") + "' AND TableName = '" + tablename + "' AND FileUploadID = " + key_int.ToString() + ";");

        if (dataTable.Rows.Count != 0)
        {
            string file_name = dataTable.Rows[0]["FileName"].ToString();
            string content_type = dataTable.Rows[0]["FileType"].ToString();
            byte[] file_bytes = (byte[])dataTable.Rows[0]["FileContent"];

            Response.Clear();
            Response.Buffer = true;
            Response.AppendHeader("Content-Disposition", "attachment; filename=\"" + file_name + "\"");
            Response.ContentType = content_type;
            Response.BinaryWrite(file_bytes);
            Response.Flush();
            Response.End();
        }
        else
        {
            // Shows a browser alert when the query returns no row.
            System.Web.UI.ScriptManager.RegisterClientScriptBlock((System.Web.UI.Page)this, typeof(Page), "alertScript", "<script language='javascript'>alert('No file found to download.'); </script>", false);
        }

    }

	/// <summary>
	/// Looks the pending file up by id. The file's FileKey must also equal lbl_file_key, so only
	/// files of the current upload key can be downloaded.
	/// </summary>
	protected void lb_pending_file_attachment_Click(object sender, EventArgs e)
	{
		Int16 buildingYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);

		string key = (sender as LinkButton).CommandArgument.ToString();
		int key_int = int.Parse(key);
		string tablename = "uploadedpendingfiles";
		string file_key = lbl_file_key.Text.ToString();

		DataTable dataTable = DataAccess.RunSqlQuerywithDataTable("SELECT FileName, FileContent, FileType FROM " + tablename + " WHERE FileUploadID = " + key_int.ToString() + " AND FileKey = '" + MySqlHelper.EscapeString(file_key ?? "") + "';");

		if (dataTable.Rows.Count != 0)
		{
			string file_name = dataTable.Rows[0]["FileName"].ToString();
			string content_type = dataTable.Rows[0]["FileType"].ToString();
			byte[] file_bytes = (byte[])dataTable.Rows[0]["FileContent"];

			Response.Clear();
			Response.Buffer = true;
			Response.AppendHeader("Content-Disposition", "attachment; filename=\"" + file_name + "\"");
			Response.ContentType = content_type;
			Response.BinaryWrite(file_bytes);
			Response.Flush();
			Response.End();
		}
		else
		{
			System.Web.UI.ScriptManager.RegisterClientScriptBlock((System.Web.UI.Page)this, typeof(Page), "alertScript", "<script language='javascript'>alert('No file found to download.'); </script>", false);
		}

	}
	/// <summary>
	/// Reads the student reference and record number from the form view text boxes. Convert.ToInt16
	/// throws on text that is not a number from -32768 to 32767. Flagged saved files are included
	/// in the query so they can still be restored.
	/// </summary>
	protected void update_formview_files()
    {
        string tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Discipline");
        string uploadedfiles = "uploadedfiles";
		string pending_files_tablename = "uploadedpendingfiles";
		string pStuRefNum = ((TextBox)fv_main.Row.FindControl("txt_sturefnum")).Text;
        int pRecordNumber = Convert.ToInt16(((TextBox)fv_main.Row.FindControl("txt_recordnumber")).Text);
        DataTable files_data_table = DataAccess.RunSqlQuerywithDataTable("SELECT u.FileUploadID , u.FileName , u.isDeleted FROM " + uploadedfiles + " u WHERE u.StuRefNum = '" + MySqlHelper.EscapeString(pStuRefNum) + "' AND u.RefTableKey = " + Convert.ToString(pRecordNumber) + " AND u.TableName = '" + tablename + "';");


        Repeater rpt_file_attachment = (Repeater)fv_main.FindControl("rpt_file_attachment");
		DataTable pending_files_data_table = DataAccess.RunSqlQuerywithDataTable("Select up.FileUploadID , up.FileName From " + pending_files_tablename + " up WHERE up.FileKey = '" + MySqlHelper.EscapeString(lbl_file_key.Text.ToString()) + "';");
		Repeater rpt_pending_file_attachment = (Repeater)fv_main.FindControl("rpt_pending_file_attachment");

		// The pending heading and list are hidden when the current key has no pending rows.
		if (pending_files_data_table.Rows.Count > 0)
		{
			lbl_peding_files.Visible = true;
			rpt_pending_files.Visible = true;
		}
		else
		{
			lbl_peding_files.Visible = false;
			rpt_pending_files.Visible = false;
		}
		rpt_file_attachment.DataSource = files_data_table;
        rpt_file_attachment.DataBind();
		rpt_pending_file_attachment.DataSource = pending_files_data_table;
		rpt_pending_file_attachment.DataBind();

		// The same two tables feed both the download repeaters and the removal repeaters, so the
		// two lists always show the same files.
		rpt_remove_files.DataSource = files_data_table;
        rpt_remove_files.DataBind();
		rpt_pending_files.DataSource = pending_files_data_table;
		rpt_pending_files.DataBind();

		//section will loop through rpt_items to set text to "(Add File)" if item already marked as deleted
		foreach (RepeaterItem item in rpt_remove_files.Items) {
			LinkButton btn_remove_file = (LinkButton)item.FindControl("lb_remove_file");
			// Convert.ToBoolean accepts only "True" or "False" (any case) here and throws a
			// FormatException on any other text.
			bool isDeleted = Convert.ToBoolean(((HiddenField)item.FindControl("hdn_isDeleted")).Value.ToString());
			
			if (isDeleted)
			{
				btn_remove_file.Text = "(Add File)";
				btn_remove_file.ForeColor = System.Drawing.Color.Blue;
			}

		}


		// Both panels are told to re-render, so a partial postback shows the rebound lists.
		up_upload_file.Update();
        update_panel_incident_detail.Update();

    }

	/// <summary>
	/// Saves each pending file under the current key as a saved file tied to sequenceId, then
	/// deletes the pending rows that were saved. It ends with ClearfileChanges and rebinding, so
	/// both flagged saved files and leftover pending rows are gone afterwards.
	/// </summary>
	private void InsertFilesFromPending(int sequenceId)
	{
		int BuildingNum = Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number);
		Int16 buildingYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
		// Builds the school-year code from two two-digit parts, for example 2023 gives "23" and 24
		// gives "24", so the result is "2324".
		string yrWithOutCentury = string.Format("{0:00}{1:00}", buildingYear % 100, (buildingYear + 1) % 100);
		string UserName = ((CurrentUserSettings)Session["currUserObject"]).UserName;

		string pStuRefNum = ((TextBox)fv_main.Row.FindControl("txt_sturefnum")).Text;
		int pRecordNumber = Convert.ToInt16(((TextBox)fv_main.Row.FindControl("txt_recordnumber")).Text);
		string check_domain = "";


		// The target table name is built from that year code and the current building number.
		string tablename = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Discipline", yrWithOutCentury, BuildingNum);

		string pending_files_tablename = "uploadedpendingfiles";

		DataTable pending_files_data_table = DataAccess.RunSqlQuerywithDataTable("Select up.FileUploadID, up.FileName, up.FileType,up.FileContent From " + pending_files_tablename + " up WHERE up.FileKey = '" + MySqlHelper.EscapeString(lbl_file_key.Text.ToString()) + "';");

		if (pending_files_data_table.Rows.Count > 0)
		{
			foreach (DataRow fileRow in pending_files_data_table.Rows)
			{

				int fileSaved = FileAttachment.SaveUploadFile(pStuRefNum, UserName, 0, fileRow["FileName"].ToString(), fileRow["FileType"].ToString(), sequenceId, tablename, yrWithOutCentury, (byte[])fileRow["FileContent"]);
				// Only a file whose save call returned 1 has its id added to the delete list. The
				// ClearfileChanges call below deletes every remaining pending row for the key
				// anyway.
				if (fileSaved == 1)
				{
					check_domain = check_domain + fileRow["FileUploadID"].ToString() + ",";
				}
			}
			if (check_domain.Length > 0)
			{
				// Drops the trailing comma, so "12,15," becomes "12,15" for the IN list.
				check_domain = check_domain.Substring(0, check_domain.Length - 1);
				DataAccess.RunNonQueryTransaction("DELETE FROM " + pending_files_tablename + " WHERE FileUploadID in (" + check_domain + ");");
			}

			//delete any files that are already marked as deleted
			ClearfileChanges();
			UpdateRemoveFiles();
			update_formview_files();

		}
		ClearfileChanges();
		UpdateRemoveFiles();
		update_formview_files();
	}

	/// <summary>
	/// The LEFT JOIN starts from the discipline record, so the record returns a row even when it
	/// has no files; the file columns of that row are then null. update_formview_files rebinds
	/// rpt_remove_files from its own query, and that binding is the one that stays.
	/// </summary>
	protected void UpdateRemoveFiles()
    {
		Int16 buildingYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        string yrWithOutCentury = string.Format("{0:00}{1:00}", buildingYear % 100, (buildingYear + 1) % 100);
        
        int pRecordNumber = Convert.ToInt16(((TextBox)fv_main.Row.FindControl("txt_recordnumber")).Text);



        string tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Discipline");
        string uploadedfiles = "uploadedfiles";
        DataTable dataTable = DataAccess.RunSqlQuerywithDataTable("SELECT u.FileUploadID , u.FileName , u.isDeleted FROM " + tablename + " v LEFT JOIN " + uploadedfiles + " u ON v.StuRefNum = u.StuRefNum AND u.RefTableKey = v.AutoSequenceID AND TableName = '" + tablename + "' WHERE v.StuRefNum = '" + MySqlHelper.EscapeString(pStuRefNum ?? "") + "' AND v.AutoSequenceID = " + pRecordNumber + ";");

        rpt_remove_files.DataSource = dataTable;
        rpt_remove_files.DataBind();
        update_formview_files();

    }

	/// <summary>
	/// ItemCreated also runs when rows are rebuilt from view state on postback, so each removal
	/// row's download link has its click handler attached again before events fire.
	/// </summary>
	protected void rpt_remove_files_ItemCreated(object sender, RepeaterItemEventArgs e)
    {
        ScriptManager scriptManager = ScriptManager.GetCurrent(this);
        LinkButton lb = e.Item.FindControl("lb_file_attachment") as LinkButton;

        if (lb != null)
        {
            lb.Click += new EventHandler(lb_file_attachment_Click);
            scriptManager.RegisterPostBackControl(lb);
        }
    }

	/// <summary>
	/// Deletes all pending rows for the current key. It then permanently deletes this record's
	/// saved files that are flagged isDeleted = 1, which turns earlier removals into real
	/// deletions.
	/// </summary>
	private void ClearfileChanges()
	{
		clearpendingFiles();

		string uploadedfiles = "uploadedfiles";
		string tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Discipline");
		string pStuRefNum = ((TextBox)fv_main.Row.FindControl("txt_sturefnum")).Text;
		int pRecordNumber = Convert.ToInt16(((TextBox)fv_main.Row.FindControl("txt_recordnumber")).Text);
		DataTable files_data_table = DataAccess.RunSqlQuerywithDataTable("Select u.FileUploadID , u.FileName , u.isDeleted From " + uploadedfiles + " u WHERE u.StuRefNum = '" + MySqlHelper.EscapeString(pStuRefNum) + "' AND u.RefTableKey = " + Convert.ToString(pRecordNumber) + " AND u.TableName = '" + tablename + "' AND u.isDeleted = 1;");
		string deletedIDs = "";
		foreach (DataRow row in files_data_table.Rows)
		{
			deletedIDs = deletedIDs + row["FileUploadID"].ToString() + ",";
		}
		if(deletedIDs.Length > 0)
		{
			deletedIDs = deletedIDs.Substring(0, deletedIDs.Length - 1);
			// The id list is built only from FileUploadID values returned by the query, joined
			// with commas.
			DataAccess.RunNonQueryTransaction("DELETE FROM " + uploadedfiles + " WHERE FileUploadID in (" + deletedIDs + ");");
		}
	}
	private void clearpendingFiles()
	{
		string pendingfile_tablename = "uploadedpendingfiles";
		string file_key = lbl_file_key.Text.ToString();
	
		DataAccess.RunNonQueryTransaction("DELETE FROM " + pendingfile_tablename + " WHERE FileKey = '" + MySqlHelper.EscapeString(file_key ?? "") + "';");
	}

	/// <summary>
	/// Deletes pending rows from every key whose UpdateDate is at or before this moment minus one
	/// day. The date is converted to MySQL's text form before it is compared.
	/// </summary>
	private void ClearOutOldFiles()
	{
		string pendingfile_tablename = "uploadedpendingfiles";
		string date = Convert.ToString(DateTime.Now.AddDays(-1));
		date = Common_thread_safe.ReformatDateForMySQL(date);

		DataAccess.RunNonQueryTransaction("DELETE FROM " + pendingfile_tablename + " WHERE UpdateDate <= '" + date + "';");
	}

	/* Function to SetRemovalControls of FormView */
	protected void SetRemovalControls(string num, System.Web.UI.WebControls.Label lbl_removal_date, System.Web.UI.WebControls.Label lbl_removal_length, System.Web.UI.WebControls.PlaceHolder ph_action_completed, System.Web.UI.WebControls.TextBox txt_action_completed_date, bool isRemoval)
	{
		// For a removal, the labels show the coded removal captions on light blue, and the
		// completed date is cleared and its placeholder hidden. Otherwise the first label reads
		// "Action Assigned Date:" on a transparent background, and the completed-action
		// placeholder is shown.
		if (isRemoval)
		{
			if (num == "")
			{
				lbl_removal_date.Text = "Removal Date (E0050):";
				lbl_removal_date.BackColor = System.Drawing.Color.LightBlue;
				lbl_removal_length.Text = "Removal Length (E0040):";
				lbl_removal_length.BackColor = System.Drawing.Color.LightBlue;
			}
			else
			{
				lbl_removal_date.Text = "Removal Date (E0050):";
				lbl_removal_date.BackColor = System.Drawing.Color.LightBlue;
				lbl_removal_length.Text = "Removal Length (E0040):";
				lbl_removal_length.BackColor = System.Drawing.Color.LightBlue;
			}

			txt_action_completed_date.Text = "";
		}
		else
		{
			lbl_removal_date.Text = "Action Assigned Date:"; 
			lbl_removal_date.BackColor = System.Drawing.Color.Transparent;
			lbl_removal_length.Text = "Removal Length:";
			lbl_removal_length.BackColor = System.Drawing.Color.Transparent;
		}

		ph_action_completed.Visible = !isRemoval;
	}
}
