/*
 * Moves a discipline record's file attachments from a pending-upload table into the permanent
 * uploaded-files table, and purges leftover rows. Pending rows are grouped by the file key held in
 * a page label. InsertFilesFromPending saves each pending row into the per-year, per-building
 * discipline table through FileAttachment and deletes the rows that saved. ClearfileChanges then
 * drops every remaining pending row for that key and permanently removes attachments already
 * flagged as deleted for the student and record. The student reference and record number come from
 * whichever form view, classic or standard, the view dropdown selects. ClearOutOldFiles separately
 * expires pending uploads older than a day.
 */
using MN;
using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using HtmlAgilityPack;
using GalmeNia;
using TelmeLio;
using LanroVan;
public partial class Discipline_Edit_Student_Records_MN : System.Web.UI.Page
{

    int kSelectNothing = -1;
    int kSelectFirstRecord = -2;

    string static_weapon_types_table = "static_weapontypes_ia";

    // Move uploaded pending files to the actual file table.
    private void InsertFilesFromPending(int sequenceId)
    {
        int branchNum = Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number);

        short schoolSpecsStartYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        // Builds a four-digit school-year code from the session start year: 2023 gives 23 and 24,
        // so "2324", and 2099 gives "9900" because of the modulo.
        string schoolSpecsStringYear = String.Format("{0:00}{1:00}", schoolSpecsStartYear % 100, (schoolSpecsStartYear + 1) % 100);

        string username = ((CurrentUserSettings)Session["currUserObject"]).UserName;

        TextBox stu_ref_num;
        // Both form views hold a txt_sturefnum box, and the dropdown decides which one is live.
        if (ddl_view.SelectedValue == "Classic")
        {
            stu_ref_num = (TextBox)fv_main_classic.Row.FindControl("txt_sturefnum");
        }
        else
        {
            stu_ref_num = (TextBox)fv_main.Row.FindControl("txt_sturefnum");
        }
        string sturefnum = stu_ref_num.Text;

        TextBox tb_referral_key;
        if (ddl_view.SelectedValue == "Classic")
        {
            tb_referral_key = (TextBox)fv_main_classic.Row.FindControl("txt_recordnumber");
        }
        else
        {
            tb_referral_key = (TextBox)fv_main.Row.FindControl("txt_recordnumber");
        }
        // Convert.ToInt32 throws if the record-number box is empty or not numeric.
        int referral_key = Convert.ToInt32(tb_referral_key.Text);

        string removelist = "";
        string year_and_building_tablename = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Discipline", schoolSpecsStringYear, branchNum);
        string tablename = "uploadedpendingfiles";

        System.Data.DataTable dt_pending_files = DataAccess.RunSqlQuerywithDataTable("Select up.FileUploadID, up.FileName, up.FileType,up.FileContent From " + tablename + " up WHERE up.FileKey = '" + MySql.Data.MySqlClient.MySqlHelper.EscapeString(this.lbl_file_key.Text) + "';");

        if(dt_pending_files.Rows.Count > 0)
        {
            foreach(System.Data.DataRow dr in dt_pending_files.Rows)
            {
                // Only uploads whose save returns 1 are queued for deletion here; the others stay
                // until ClearfileChanges deletes every pending row for this file key.
                if (FileAttachment.SaveUploadFile(sturefnum, username, 0, dr["FileName"].ToString(), dr["FileType"].ToString(), sequenceId, year_and_building_tablename, schoolSpecsStringYear, (byte[])dr["FileContent"]) == 1)
                {
                    removelist = removelist + dr["FileUploadID"].ToString() + ",";
                }
            }

            if (removelist.Length > 0)
            {
                // Drops the trailing comma so the list is valid inside IN (...), e.g. "5,9,"
                // becomes "5,9".
                removelist = removelist.Substring(0, removelist.Length - 1);

                DataAccess.RunNonQueryTransaction("DELETE FROM " + tablename + " WHERE FileUploadID in (" + removelist + ");");
            }

            ClearfileChanges();
            UpdateRemoveFiles();
            this.update_formview_files();

        }
        

        // Runs whether or not any pending files existed, so flagged attachments are purged and the
        // file lists refreshed on every call.
        ClearfileChanges();
        UpdateRemoveFiles();
        this.update_formview_files();
    }

    protected void rpt_remove_files_ItemCreated(object sender, RepeaterItemEventArgs e)
    {
        ScriptManager ctrl = ScriptManager.GetCurrent(this);

        Control ctrl1 = e.Item.FindControl("lb_file_attachment") as LinkButton;

        if (ctrl1 != null)
        {
            LinkButton lb1 = ctrl1 as LinkButton;

            // ItemCreated fires on every request, postbacks included, so the click handler is
            // attached each time; handlers added in code are not kept in view state.
            lb1.Click += new EventHandler(lb_file_attachment_Click);

            // Makes the link perform a full postback rather than an asynchronous partial update.
            ctrl.RegisterPostBackControl(lb1);
        }

    }

    // clear out any files that were removed, not updated in database but still in files table
    private void ClearfileChanges()
    {
        // Pending rows for the current file key are removed first, before the flagged permanent
        // rows.
        clearpendingFiles();

        string tablename = "uploadedfiles";
        string year_and_building_tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Discipline");

        TextBox stu_ref_num;
        if (ddl_view.SelectedValue == "Classic")
        {
            stu_ref_num = (TextBox)fv_main_classic.Row.FindControl("txt_sturefnum");
        }
        else
        {
            stu_ref_num = (TextBox)fv_main.Row.FindControl("txt_sturefnum");
        }
        string sturefnum = stu_ref_num.Text;

        TextBox tb_referral_key;
        if (ddl_view.SelectedValue == "Classic")
        {
            tb_referral_key = (TextBox)fv_main_classic.Row.FindControl("txt_recordnumber");
        }
        else
        {
            tb_referral_key = (TextBox)fv_main.Row.FindControl("txt_recordnumber");
        }
        int referral_key = Convert.ToInt32(tb_referral_key.Text);

        // Selects only rows flagged isDeleted = 1 for this student, record key and year-building
        // table, so soft-deleted attachments become hard deletes.
        System.Data.DataTable tbl = DataAccess.RunSqlQuerywithDataTable("Select u.FileUploadID , u.FileName , u.isDeleted From " + tablename + " u WHERE u.StuRefNum = '" + MySql.Data.MySqlClient.MySqlHelper.EscapeString(sturefnum) + "' AND u.RefTableKey = " + Convert.ToString(referral_key) + " AND u.TableName = '" + year_and_building_tablename + "' AND u.isDeleted = 1;");

        string removelist = "";
        foreach (System.Data.DataRow dr in tbl.Rows)
        {
            removelist = removelist + dr["FileUploadID"].ToString() + ",";
        }

        if (removelist.Length > 0)
        {
            removelist = removelist.Substring(0, removelist.Length - 1);

            string sql = "DELETE FROM " + tablename + " WHERE FileUploadID in (" + removelist + ");";
            DataAccess.RunNonQueryTransaction(sql);
        }
    }

    private void clearpendingFiles()
    {
        string tablename = "uploadedpendingfiles";
        string filekey = this.lbl_file_key.Text.ToString();
        // Removes every pending upload for this file key, whether or not it was saved.
        string sql = "DELETE FROM " + tablename + " WHERE FileKey = '" + MySql.Data.MySqlClient.MySqlHelper.EscapeString(filekey) + "';";

        DataAccess.RunNonQueryTransaction(sql);
    }

    private void ClearOutOldFiles()
    {
        string tablename = "uploadedpendingfiles";

        // The cutoff is one day before now: called at 10:00, it removes pending rows last updated
        // at or before 10:00 the previous day.
        string expireddate = Convert.ToString(System.DateTime.Now.AddDays(-1));

        // reformat date as string
        expireddate = Common_thread_safe.ReformatDateForMySQL(expireddate);

        string sql = "DELETE FROM " + tablename + " WHERE UpdateDate <= '" + expireddate + "';";
        DataAccess.RunNonQueryTransaction(sql);
    }
}
