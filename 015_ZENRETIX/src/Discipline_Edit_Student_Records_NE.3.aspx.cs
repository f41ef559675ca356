/*
 * Page code for editing a student discipline record: it moves uploaded attachments from a pending
 * table into permanent storage, removes file rows flagged as deleted, and shows or hides form
 * sections based on the chosen weapon and the incident date. InsertFilesFromPending reads the
 * pending rows that carry the page's file key and saves each one against a year-and-building
 * discipline table name. It deletes the rows that saved, then calls ClearfileChanges,
 * UpdateRemoveFiles and update_formview_files. ClearfileChanges first empties the pending rows for
 * the key, then deletes permanent uploads flagged isDeleted = 1 for the current record. Change
 * handlers toggle placeholders inside fv_main.
 */
using GalmeNia;
using TelmeLio;
using TelmeLioDangerousGoods_NE;
using TelmeLioDiscipline_NE;
using TelmeLioPendingFiles;
using TelmeLioStudents_NE;
using TelveRenNotification_NE;
using LanroVan;
using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

public partial class Discipline_Edit_Student_Records_NE : System.Web.UI.Page
{
    #region << Private Constant >>

    private Int32 kSelectNothing = -1;
    private Int32 kSelectFirstRecord = -2;

    #endregion

    #region << Methods >>

    private void InsertFilesFromPending(int sequenceId)
    {
        int iddtstafile;
        // The current building's lic_Number, converted to an integer, picks the building-specific
        // discipline table name built below.
        iddtstafile = Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number);

        // We need these Session variables to create the file to the right path
        Int16 SchoolYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        // Two-digit start and end years: SchoolYear 2023 gives "2324", and 2099 gives "9900"
        // because 2100 % 100 is 0.
        String fSchoolYear = String.Format("{0:00}{1:00}",
                                            (SchoolYear % 100),
                                            ((SchoolYear + 1) % 100));
        // A missing session entry leaves cu null, and reading UserName on the next line then
        // throws.
        CurrentUserSettings cu = (CurrentUserSettings)Session["currUserObject"];                  
        string tempUserName = cu.UserName;
        string sturefnum = ((TextBox)this.fv_main.Row.FindControl("txt_sturefnum")).Text;
        string deletedFileIDs = "";

        string tableName = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Discipline", fSchoolYear, iddtstafile);

        String tempPendingTable = "uploadedpendingfiles";

        // The file key label ties pending rows to this editing session; a null text is escaped as
        // an empty key.
        DataTable dtFileUpload = DataAccess.RunSqlQuerywithDataTable("SELECT up.FileUploadID, up.FileName, up.FileType,up.FileContent FROM " + tempPendingTable + " up " +
                                                                     "WHERE up.FileKey = '" + MySql.Data.MySqlClient.MySqlHelper.EscapeString(lbl_file_key.Text ?? "") + "';");

        if (dtFileUpload.Rows.Count > 0)
        {

            foreach (DataRow drFUpload in dtFileUpload.Rows)
            {
                // Only a return of 1 adds the row to the deletion list; rows that fail here are
                // still removed later by ClearpendingFiles through ClearfileChanges.
                if (LanroVan.FileAttachment.SaveUploadFile(
                    sturefnum
                     , tempUserName
                     , 0
                     , drFUpload["FileName"].ToString()
                     , drFUpload["FileType"].ToString()
                     , sequenceId
                     , tableName
                     , fSchoolYear

                     , (byte[])(drFUpload["FileContent"])) == 1)
                {

                    // Builds a comma-separated ID list, e.g. IDs 5 and 9 give "5,9,", and the
                    // trailing comma is trimmed below to "5,9".
                    deletedFileIDs = deletedFileIDs + drFUpload["FileUploadID"].ToString() + ",";

                } //end success for file upload


            }//foreach file
            if (deletedFileIDs.Length > 0)
            {
                deletedFileIDs = deletedFileIDs.Substring(0, deletedFileIDs.Length - 1);
                DataAccess.RunNonQueryTransaction(
                    "DELETE FROM " + tempPendingTable +
                    " WHERE FileUploadID in (" + deletedFileIDs +
                        ");");
            }
            ClearfileChanges();
            UpdateRemoveFiles();
            update_formview_files();
        }
        // Runs whether or not any pending rows existed, so stale pending rows and flagged
        // deletions are cleared and the file views refreshed even when nothing was uploaded.
        ClearfileChanges();
        UpdateRemoveFiles();
        update_formview_files();

    }


    #endregion

    protected void rpt_remove_files_ItemCreated(object sender, RepeaterItemEventArgs e)
    {

        ScriptManager scriptManager = ScriptManager.GetCurrent(this);



        // Items are recreated on each postback, so the click handler is attached again each time
        // an item is created.
        LinkButton lb = e.Item.FindControl("lb_file_attachment") as LinkButton;
        if (lb != null)
        {
            lb.Click += new EventHandler(lb_file_attachment_Click);
            // Makes the link trigger a full postback rather than an asynchronous partial one.
            scriptManager.RegisterPostBackControl(lb);
        }

    }
    private void ClearfileChanges()
    {

        // Pending rows for this key are removed before the flagged permanent rows are handled.
        ClearpendingFiles();

        // This table name must match the TableName stored when the file was saved, or no flagged
        // rows are found.
        String tableName2 = SqlTableDefinitions.GetYearAndBuildingNumTablename("Discipline");
        String uploadfilename = "uploadedfiles";
        String slbl_fk = ((TextBox)this.fv_main.Row.FindControl("txt_sturefnum")).Text;
        // Converting to Int16 throws if the record number text is empty or above 32767.
        Int16 recordnumber = Convert.ToInt16(((TextBox)this.fv_main.Row.FindControl("txt_recordnumber")).Text);

        // Selects only rows for this student, record and table that are marked isDeleted = 1;
        // these rows are then physically deleted.
        DataTable dtFileUpload = DataAccess.RunSqlQuerywithDataTable("SELECT u.FileUploadID "+
                                                                        ", u.FileName "+
                                                                        ", u.isDeleted "+
                                                                        "FROM " + uploadfilename + " u "+
                                                                        "WHERE u.StuRefNum = '" + MySql.Data.MySqlClient.MySqlHelper.EscapeString(slbl_fk ?? "") +
                                                                        "' AND u.RefTableKey = " + Convert.ToString(recordnumber) +
                                                                        " AND u.TableName = '" + tableName2 +
                                                                        "' AND u.isDeleted = 1;");
        String deletedFileIDs = "";
        foreach (DataRow drFUpload in dtFileUpload.Rows)
        {

            deletedFileIDs = deletedFileIDs + drFUpload["FileUploadID"].ToString() + ",";

        }

        // With no flagged rows the DELETE is skipped, so no empty IN () list is sent.
        if (deletedFileIDs.Length > 0)
        {
            deletedFileIDs = deletedFileIDs.Substring(0, deletedFileIDs.Length - 1);
            DataAccess.RunNonQueryTransaction(
                "DELETE FROM " + uploadfilename +
                " WHERE FileUploadID in (" + deletedFileIDs +
                    ");");
        }
    }

    private void ClearpendingFiles()
    {
        String tempPendingTable = "uploadedpendingfiles";
        String keyID = lbl_file_key.Text.ToString();
        // Deletes every pending row with this key, whether or not it was saved.
        DataAccess.RunNonQueryTransaction("DELETE FROM " + tempPendingTable + " WHERE FileKey = '" + MySql.Data.MySqlClient.MySqlHelper.EscapeString(keyID ?? "") + "';");

    }
    // Clears out pending uploaded files that are older than one day.
    private void ClearOutOldFiles()
    {
        String tempPendingTable = "uploadedpendingfiles";

        // The cutoff is exactly 24 hours back; a run at 10:00 removes pending rows whose
        // UpdateDate is at or before 10:00 on the previous day.
        String olddate = Convert.ToString(DateTime.Now.AddDays(-1));
        olddate = Common_thread_safe.ReformatDateForMySQL(olddate);
        DataAccess.RunNonQueryTransaction("DELETE FROM " + tempPendingTable + " WHERE UpdateDate <= '" + olddate + "';");
    }

    protected void ddl_weapon_SelectedIndexChanged(object sender, EventArgs e)
    {
        // The selected value is a two-digit weapon code, and the gun-free section shows only for
        // the codes IsGunFreeViolationWeapon accepts.
        String weapon = ((DropDownList)this.fv_main.FindControl("ddl_weapon")).SelectedValue;
        ((PlaceHolder)this.fv_main.FindControl("ph_gun_free_school_violation")).Visible = IsGunFreeViolationWeapon(weapon);
    }

    protected bool IsGunFreeViolationWeapon(string weapon)
    {
        bool isViolation = false;

        /*
         * 01 is No Weapon
         * 02 is Firearm
         * 03 is Knife
         * 04 is Other Dangerous Weapon
         * 05 is Other Firearm
         * 06 is BB/Pellet Gun
         * 07 is Explosive Device
         * 08 is Handgun
         * 09 is Rifle/Shotgun
         * 10 is Sharp Object
         * 11 is Taser
         * 12 is Unknown Firearm
         * 13 is Unknown Object
         * 14 is Incendiary Device
         * 
         * Gun Free School Violation Required for "02" (Firearm), "05" (Other Firearm), "08" (Handgun), and "12" (Unknown Firearm)
         */
        if (weapon == "02" || weapon == "05" || weapon == "08" || weapon == "12")
        {
            isViolation = true;
        }

        // The comparison is exact string equality, so a code without its leading zero, such as
        // "2", returns false.
        return isViolation;
    }

    protected void txt_date_TextChanged(object sender, EventArgs e)
    {
        // The entered date text is passed unchanged; each of the three sections shows only when
        // the student is in special education on that date, and the check is run once per
        // placeholder.
        String date = ((TextBox)this.fv_main.FindControl("txt_date")).Text;
        ((PlaceHolder)this.fv_main.FindControl("ph_serious_bodily_injury")).Visible = QualaRix.SpecialEducation.StudentIsSpecialEdOnDate(pStuRefNum, date);
        ((PlaceHolder)this.fv_main.FindControl("ph_action1_unilateral_removal")).Visible = QualaRix.SpecialEducation.StudentIsSpecialEdOnDate(pStuRefNum, date);
        ((PlaceHolder)this.fv_main.FindControl("ph_action2_unilateral_removal")).Visible = QualaRix.SpecialEducation.StudentIsSpecialEdOnDate(pStuRefNum, date);

    }

}
