/*
 * Lists students with free or reduced lunch status ('F' or 'R'), a grade other than 98 and
 * IsMember set, who have no non-deleted lunch transaction of type 4, 5, 10 or 13. The transaction
 * can be on their own record or on a family contact linked with RecordType 7. The list covers the
 * whole district or only the current building, depending on how the user is logged in. Checking
 * rows enables an effective date and a change button, which sets the selected students' lunch
 * status to "P", marks the check as run and reloads the list. A reminder appears when the 30-day
 * check reports due and nobody is listed, and marking done sets the same flag.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using TelmeLio;
using MySql.Data.MySqlClient;
using GalmeNia;
using SelroTro;

public partial class missing_application_check : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        //-----------------------------------
        //first time in
        //-----------------------------------
        if (!Page.IsPostBack)
        {
            //get the user privileges so that they can register a page event
            CurrentUserSettings.GetCurrentUserPriv(CurrentUserSettings.CurrentUserPrivs.lnch_pre_processing);
            CurrentUserSettings.GetCurrentUserPriv(CurrentUserSettings.CurrentUserPrivs.lnch_main_menu);

            //set the effective-from text box to today by default
            System.DateTime thedate = System.DateTime.Now.Date;
            // The date is month/day/year without zero padding, so month 3 and day 7 give "3/7/"
            // followed by the year.
            txt_effective_date.Text = thedate.Month.ToString() + "/" + thedate.Day.ToString() + "/" + thedate.Year.ToString();

            // Printing waits until LoadData finds rows, and the date and change controls stay off
            // until a row is checked.
            btn_print.Enabled = false;
            btn_change.Enabled = false;
            txt_effective_date.Enabled = false;
            img_btn1.Enabled = false;
            CalendarExtender1.Enabled = false;
            string txtClientID = this.txt_effective_date.ClientID.ToString();
            // Runs a client-side check on the date box before the change posts back; returning
            // false from onclick cancels the postback.
            btn_change.Attributes.Add("onclick", "return IsRequiredDate('" + txtClientID + "');");

            // The loaded table decides whether the reminder appears, so LoadData must run first.
            DataTable dt_data = LoadData();
            CheckIf30SchoolDaysForLunchStatus(dt_data);
        }
    }

    #region "Load Gridview"
    //--------------------------------------------------------------------------------------
    //   Get the list of students with full/reduced eligibility and no benefit transactions
    //   of types 4,5,10,13 since the current year started.   Fill the Student(s) Grid View with them.
    //--------------------------------------------------------------------------------------

    protected DataTable LoadData()
    {
        string strStudentTableName,    // to access Students table
               strTransactionsTableName, strContactsTableName, strStudentContactFamilyTableName; // to access their history tables

        //Construct sql table names based on current year/building
        strStudentTableName     = SqlTableDefinitions.GetAYearTablename("Students");
        strTransactionsTableName  = SqlTableDefinitions.GetAYearTablename("StudentLunchTransactions");
        strContactsTableName = SqlTableDefinitions.GetAYearTablename("ContactLunchTransactions");
        strStudentContactFamilyTableName = "StuContactRef";
        string strStudentLunchStatus = SqlTableDefinitions.GetAYearTablename("StudentLunch");
        string strLunchStatusCodes = "static_lunchstatus";
        DataTable dt = new DataTable();
        string strStudTransQuery, strContactsTransQuery;

        // A district login drops the building filter. Otherwise every query, including both
        // exclusion queries, is limited to the current building number.
        if (Lic_Specs.LoggedIntoDistrict()) 
        {
			//get students from entire district
			dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(@"SELECT DISTINCT s.StuRefNum
                        , s.StudentID
                        , CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS StudentNameLFM
                        , s.Grade
						, sl.LunchStatus
						, x.LunchStatusCodeDescription
					FROM " + strStudentTableName + @" s
						JOIN " + strStudentLunchStatus + @" sl ON s.StuRefNum = sl.StuRefNum
						JOIN " + strLunchStatusCodes + @" x ON sl.LunchStatus = x.LunchStatusCode
					WHERE sl.LunchStatus IN ('F', 'R') AND s.Grade!='98' AND s.IsMember=1
					ORDER BY REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;");

			// Finds students who have at least one qualifying transaction of their own.
			strStudTransQuery = "SELECT DISTINCT StuRefNum FROM " + strTransactionsTableName + @" WHERE TransactionType IN (4,5,10,13) AND IsBeenDeleted=0;";

			// Finds students excluded through a family contact's transaction, joining family to
			// student only where RecordType is 7.
			strContactsTransQuery = "SELECT DISTINCT scr.StuRefNum FROM " + strContactsTableName + @" clt JOIN " +
                                     strStudentContactFamilyTableName + @" scr ON clt.FamRefNum = scr.FamRefNum AND scr.RecordType=7 WHERE clt.TransactionType in (4,5,10,13) AND clt.IsBeenDeleted=0;";
        }
        else//get students for just this building  
        {
			dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(@"SELECT DISTINCT s.StuRefNum
                        , s.StudentID
                        , CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS StudentNameLFM
                        , s.Grade 
						, sl.LunchStatus
						, x.LunchStatusCodeDescription
					FROM " + strStudentTableName + @" s
						JOIN " + strStudentLunchStatus + @" sl ON s.StuRefNum = sl.StuRefNum
						JOIN " + strLunchStatusCodes + @" x ON sl.LunchStatus = x.LunchStatusCode
					WHERE sl.LunchStatus IN ('F', 'R') AND s.Grade!='98' AND s.IsMember=1 
                    AND s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number.ToString() + @" 
					ORDER BY REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;");

			strStudTransQuery = "SELECT DISTINCT s.StuRefNum FROM " + strTransactionsTableName + @" slt JOIN " +
                                   strStudentTableName + @" s ON s.StuRefNum = slt.StuRefNum WHERE slt.TransactionType IN (4,5,10,13) AND slt.IsBeenDeleted=0 AND s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number.ToString() + ";";

			strContactsTransQuery = "SELECT DISTINCT s.StuRefNum FROM " + strContactsTableName + @" clt JOIN " +
                                     strStudentContactFamilyTableName + @" scf ON clt.FamRefNum = scf.FamRefNum JOIN " + strStudentTableName +
                                     @" s ON s.StuRefNum = scf.StuRefNum AND scf.RecordType=7 WHERE clt.TransactionType in (4,5,10,13) AND clt.IsBeenDeleted=0 AND s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number.ToString() + ";";
		}

        //datatables of students excluded from this list, due to having at least one qualifying transaction
        DataTable dtStud = TelmeLio.DataAccess.RunSqlQuerywithDataTable(strStudTransQuery);
        DataTable dtContacts = TelmeLio.DataAccess.RunSqlQuerywithDataTable(strContactsTransQuery);

        //concatenate dtcontacts to dtStud, to form 1 complete exclusion datatable
        for (int i = 0; i < dtContacts.Rows.Count; i++)
            dtStud.ImportRow(dtContacts.Rows[i]);

        //Filter out (i.e. DELETE) rows, using exclusions list, so the main datatable contains only those rows that 'qualify'
        for (int i = 0; i < dtStud.Rows.Count; i++)
        {
            // Each exclusion row is compared with every listed student by StuRefNum as text. A
            // repeated exclusion is harmless because the matching row is already gone.
            foreach (DataRow dr in dt.Rows)
            {
                if (dr["StuRefNum"].ToString() == dtStud.Rows[i]["StuRefNum"].ToString())
                {
                    // Delete only marks a loaded row, so the foreach can keep enumerating dt.Rows.
                    dr.Delete();
                }
            }
            // Marked rows are removed after each pass. Otherwise the next pass would read a column
            // of a row still marked deleted, which throws.
            dt.AcceptChanges();
        }

        //Bind the 'qualified' datatable to the gridview
        gv_main.DataSource = dt;
        // The grid shows only the remaining students. The change and checkbox handlers read each
        // row's txt_sturefnum and cb_select controls.
        gv_main.DataBind();

        //enable 'print' button if there are students qualiflying
        if (dt.Rows.Count > 0)
            btn_print.Enabled = true;
        else
            btn_print.Enabled = false;

        // LoadData also runs from the change handler during a postback, so both update panels are
        // told to redraw.
        update_panel_top.Update();
        update_panel_main.Update();
        return dt;
    }
    #endregion

    #region "Buttons"
    //--------------------------------------------------------------------------------------
    //   btn_change_OnClick() 
    //--------------------------------------------------------------------------------------

    protected void btn_change_OnClick(object sender, EventArgs e)
    {
        // The user name is recorded with each status change.
        string strCurrentUser = ((CurrentUserSettings)Session["currUserObject"]).UserName;

        //since text box validation has already happened, it's safe here to do the replace
        string strEffectiveDate = txt_effective_date.Text;
        // Converts the entered date to the form MySQL expects before it goes to each status
        // change.
        strEffectiveDate        = Common_thread_safe.ReformatDateForMySQL(strEffectiveDate);

        // For each checked row, the student reference number read from the row's text box gets
        // lunch status "P" from the chosen date.
        for (int i = 0; i < gv_main.Rows.Count; i++)
        {
            if (((CheckBox)gv_main.Rows[i].FindControl("cb_select")).Checked)
                Lunch.StudentLunchStatusChange(Convert.ToInt64(((TextBox)gv_main.Rows[i].FindControl("txt_sturefnum")).Text), "P", strEffectiveDate, strCurrentUser);
        }
        // Changing statuses also counts as running the check. The flag is set, a thank-you alert
        // is shown and the reminder is hidden before the list is reloaded.
        UpdateMissingApplicationCheckColumn();
        LoadData();//Reload the gridview with the new data
        
        //disable post-change 'controls', to prompt user to reload the gridview data
        //before choosing the next student/s for change status
        btn_change.Enabled = false;
        txt_effective_date.Enabled = false;
        img_btn1.Enabled = false;
        CalendarExtender1.Enabled = false;
    }
    protected void cb_select_all_OnCheckedChanged(object sender, EventArgs e)
    {
  
        // The header checkbox copies its state to every row checkbox and turns the date and change
        // controls on or off to match.
        if (((CheckBox)gv_main.HeaderRow.FindControl("cb_select_all")).Checked)
        {
            for (int i = 0; i < gv_main.Rows.Count; i++)
            {
                ((CheckBox)gv_main.Rows[i].FindControl("cb_select")).Checked = true;
            }
            btn_change.Enabled = true;
            txt_effective_date.Enabled = true;
            img_btn1.Enabled = true;
            CalendarExtender1.Enabled = true;
        }
        else
        {
            for (int i = 0; i < gv_main.Rows.Count; i++)
            {
                ((CheckBox)gv_main.Rows[i].FindControl("cb_select")).Checked = false;
            }
            btn_change.Enabled = false;
            txt_effective_date.Enabled = false;
            img_btn1.Enabled = false;
            CalendarExtender1.Enabled = false;
        }
        update_panel_main.Update();
        update_panel_top.Update();
    }
    protected void cb_select_OnCheckedChanged(object sender, EventArgs e)
    {
        // The controls start disabled and are enabled at the first checked row found. As a result,
        // unchecking the last selected row turns them off again.
        btn_change.Enabled = false;
        txt_effective_date.Enabled = false;
        img_btn1.Enabled = false;
        CalendarExtender1.Enabled = false;
        for (int i = 0; i < gv_main.Rows.Count; i++)
        {
            if (((CheckBox)gv_main.Rows[i].FindControl("cb_select")).Checked)
            {
                btn_change.Enabled = true;
                txt_effective_date.Enabled = true;
                img_btn1.Enabled = true;
                CalendarExtender1.Enabled = true;
                break;
            }
        }
        update_panel_top.Update();
    }
    #endregion

    #region "Reminder"
    protected void CheckIf30SchoolDaysForLunchStatus(DataTable dt_data)
    {
        string yearSql = HttpContext.Current.Session["currentSQLYear"].ToString();
        MySqlConnection ConnectionObject = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());
        // The reminder shows only when the 30-day check returns true and the list is empty. Only
        // UpdateMissingApplicationCheckColumn hides it again.
        if (Common_thread_safe.IsBeen30DaysForLunchStatusCheck(ConnectionObject, yearSql) && dt_data.Rows.Count == 0)
        {
            ph_lunch_status_change_no_students.Visible = true;
        }
    }
    protected void btn_mark_done_Click(object sender, EventArgs e)
    {
        // Marks the check as run without changing any student.
        UpdateMissingApplicationCheckColumn();
    }
    protected void UpdateMissingApplicationCheckColumn()
    {
        string yrSysInfo_AdminInfo = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_AdminInfo", 0);
        // With no WHERE clause, the flag is set to 1 on every row of the table named for building
        // number 0.
        TelmeLio.DataAccess.RunNonQueryTransaction("UPDATE " + yrSysInfo_AdminInfo + " SET IsRanMissingLunchApplicationCheck = 1;");
        ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "MarkAsDone",
            "<script language='javascript'>alert('Thank you for completing the process.'); </script>", false);
        ph_lunch_status_change_no_students.Visible = false;
        update_panel_top.Update();
    }
    #endregion
}
