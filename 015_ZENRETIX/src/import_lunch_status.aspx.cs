/*
 * Copies each student's lunch status from the prior school year into the current year's lunch
 * tables, once per school year, within a date window and behind an override password. Page_Load
 * gates the page on district login, privilege, the prior-year transactions table, a saved
 * completion marker and the July 1 to June 30 window, then fills the effective date and picks
 * which import button to show. Clicking import runs ImportStudentStatus for grades other than 98,
 * then ImportAdultAllowCharges for grade 98, logs start and end, and saves the marker that
 * SetLastCompletedLabel reads to block a second run. The school year comes from
 * Session["schoolSpecsYear"] throughout.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data.Common;
using TelmeLio;
using SelroTro;
using GalmeNia;
using Telerik.Web.UI;
using MySql.Data.MySqlClient;

public partial class import_lunch_status : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // All gating and setup runs only on the first request; the import and password clicks
        // arrive as postbacks and skip it.
        if (!Page.IsPostBack)
        {
            // Outside a district login the page shows only the not-in-district placeholder and
            // stops before any privilege or date check.
            if (!Lic_Specs.LoggedIntoDistrict())
            {
                ph_notindistrict.Visible = true;
                ph_indistrict.Visible = false;
                return;
            }
            else
            {
                ph_notindistrict.Visible = false;
                ph_indistrict.Visible = true;
            }

            // Response.Redirect with one argument ends the response, so users without the lunch
            // privilege never reach the setup below.
            if (!CurrentUserSettings.GetCurrentUserPriv((int)Priv.Lunch_System))
                Response.Redirect("~/NotAuth.aspx");

            //extend default timeout of 90 seconds since this might take a while
            ScriptManager.GetCurrent(this.Page).AsyncPostBackTimeout = 300;

            // The import reads last year's tables, so without a prior-year
            // StudentLunchTransactions table the button stays disabled and the reason is shown.
            if (SqlGenericFunctions.TableExists(SqlTableDefinitions.GetALastYearTablename("StudentLunchTransactions")))
            {
                // SetLastCompletedLabel returns false once the completion marker for this school
                // year exists, which disables the button and skips every date check below.
                btn_import.Enabled = SetLastCompletedLabel();

                if (btn_import.Enabled == true)
                {
                    // Builds today as M/D/YYYY without zero padding, e.g. September 5, 2023 gives
                    // "9/5/2023"; this becomes the default effective date.
                    string[] date = { DateTime.Now.Date.Month.ToString(), "/", DateTime.Now.Date.Day.ToString(), "/", DateTime.Now.Date.Year.ToString() };
                    string effectiveDate = string.Concat(date);
                    int year = Convert.ToInt32(Session["schoolSpecsYear"]);
                    int nextyear = year + 1;
                    // For school year 2023 the window is from midnight 2023/7/1 to midnight at the
                    // start of 2024/6/30, because DateTime.Now keeps its time of day; any time
                    // later on June 30 already compares as past the end.
                    DateTime allowImportDate = DateTime.Parse(year.ToString() + "/7/1");
                    DateTime expireImportDate = DateTime.Parse(nextyear.ToString() + "/6/30");
                    DateTime currentDate = DateTime.Now;
                    MySqlConnection conn = new MySqlConnection(DataAccess.ConnectionString());
                    string changedBy = "";
                    // A non-empty preference stored under the next year's key lets the import open
                    // before July 1; only the start of the window can be overridden, not the June
                    // 30 end.
                    string override_flag = Common_thread_safe.LoadKeyValueFromPreference(nextyear, -1, "allow_lunch_status_import_before_July1", "", conn, ref changedBy);

                    if (DateTime.Compare(currentDate, allowImportDate) < 0 && string.IsNullOrEmpty(override_flag))
                    {
                        effectiveDate = "7/1/" + DateTime.Now.Date.Year.ToString();
                        lbl_date_info.Text = "This option is not available until at least: " + allowImportDate;
                        lbl_date_info.Visible = true;
                        lbl_has_lunch_transactions.Visible = false;
                        btn_import.Enabled = false;
                        return;
                    }
                    else if (DateTime.Compare(currentDate, expireImportDate) > 0)
                    {
                        lbl_date_info.Text = "This option is no longer available for this school year.";
                        lbl_date_info.Visible = true;
                        lbl_has_lunch_transactions.Visible = false;
                        btn_import.Enabled = false;
                        return;
                    }
                    else
                    {
                        // From October 1 of the school year the button is disabled here, but
                        // SetImportPassword below still runs, and a correct override password
                        // enables it again.
                        if (DateTime.Today >= new DateTime(year,10,1))
                        {
                            lbl_date_info.Text = "Importing Lunch Status is disabled after October 1st.  Please contact zenretix support if you need to run this process.";
                            btn_import.Enabled = false;
                        }

                        string Table_Transactions = SqlTableDefinitions.GetAYearTablename("StudentLunchTransactions");
                        // Only the presence of non-deleted rows in the current year's transactions
                        // matters here, not their count.
                        DataTable dtTransactions = DataAccess.RunSqlQuerywithDataTable("SELECT StuRefNum FROM " + Table_Transactions + " WHERE IsBeenDeleted = 0;");
                        if (dtTransactions.Rows.Count > 0)
                        {
                            lbl_has_lunch_transactions.Text = "*** Some Lunch Transactions have already been entered for the year. ***";
                            ph_has_lunch_transactions.Visible = true;
                        }
                        else
                        {
                            ph_has_lunch_transactions.Visible = false;
                        }

                        txt_effective_date.Text = effectiveDate;

                        lbl_date_info.Text = "Enter the date imported status changes become effective.  Any transactions after the effective date will be updated to the new status and account balances will be adjusted.";

                        SetImportPassword();
                    }
                }
            }
            else
            {
                btn_import.Enabled = false;
                lbl_date_info.Text = "There is no lunch data for the prior year from which to import.";
                lbl_date_info.Visible = true;
            }
        }
    }

    /// <summary>
    /// Swaps the plain import button for the password button from October of the school year on and
    /// in any later calendar year; for school year 2023, 2023-08-20 shows the plain button, while
    /// 2023-11-15 (month 11, same year) and 2024-03-01 (later year) show the password button.
    /// update_panel_import is refreshed so the swap is rendered on partial postbacks.
    /// </summary>
    protected void SetImportPassword()
    {
        int year = Convert.ToInt32(Session["schoolSpecsYear"]);
        int month;
        int currYear;

        month = DateTime.Now.Date.Month;
        currYear = DateTime.Now.Date.Year;

        if ((month >= 10) && (currYear == year))
        {
            btn_import.Visible = false;
            btn_import_password.Visible = true;
        }
        else if (currYear > year)
        {
            btn_import.Visible = false;
            btn_import_password.Visible = true;
        }
        else
        {
            btn_import.Visible = true;
            btn_import_password.Visible = false;
        }


        update_panel_import.Update();
    }

    /// <summary>
    /// Compares the typed text, case-insensitively through ToUpper, with a hash that
    /// LoginSecurity.Security.DateHash builds from a fixed string and the client number; a match
    /// shows and enables the import button, including past the October cutoff.
    /// </summary>
    protected void btn_ok_import_password_Click(object sender, EventArgs e)
    {
        string override_password = txt_import_password.Text;
        string jmcadmin_password = LoginSecurity.Security.DateHash("JMCADMIN", Lic_Specs.GetClientNumAsLong());
        if (override_password.ToUpper() == jmcadmin_password.ToUpper())
        {
            btn_import.Visible = true;
            btn_import.Enabled = true;
            btn_import_password.Visible = false;
            update_panel_import.Update();
        }
        else
        {
            // On a mismatch an alert is registered on the update panel and the modal popup is
            // shown again so the user can retry.
            ScriptManager.RegisterClientScriptBlock(update_panel_import, GetType(),
                "IncorrectPasswordScript",
                "<script language='javascript'>alert('Incorrect password.');</script>",
                false);

            mpe_import.Show();
        }
    }

    /// <summary>
    /// For every student whose grade is not 98, compares the current-year status with last year's
    /// and, where they differ, switches to last year's status from the effective date and, for F
    /// and R, records a zero-amount determination transaction. Each row of dt is relabeled as it is
    /// handled, and the table, sorted by name, becomes the result list. It ends by saving the
    /// completion marker that blocks a rerun.
    /// </summary>
    protected void ImportStudentStatus()
    {
        string Table_Students = SqlTableDefinitions.GetAYearTablename("Students");
        string Table_Lunch = SqlTableDefinitions.GetAYearTablename("StudentLunch");
        string Table_Transactions = SqlTableDefinitions.GetAYearTablename("StudentLunchTransactions");
        string Table_Lunch_LY = SqlTableDefinitions.GetALastYearTablename("StudentLunch");
        string Table_Transactions_Margin = SqlTableDefinitions.GetALastYearTablename("StudentLunchTransactions");

        string Updatedby = ((CurrentUserSettings)Session["currUserObject"]).UserName;
        string EffectiveDate = txt_effective_date.Text;
        EffectiveDate = Common_thread_safe.ReformatDateForMySQL(EffectiveDate);

        // The LEFT JOIN keeps students with no current-year lunch row and reports them as P; every
        // row starts labelled ORIGINAL STATUS until the loop replaces the label.
        DataTable dt = DataAccess.RunSqlQuerywithDataTable("SELECT s.StuRefNum, s.StudentID, CONCAT(s.LastName, ', ', s.FirstName) AS Name, s.Grade, IFNULL(sl.LunchStatus, 'P') AS LunchStatus, 'ORIGINAL STATUS    ' AS LunchStatusType FROM " + Table_Students + " s LEFT JOIN " + Table_Lunch + " sl ON s.StuRefNum = sl.StuRefNum WHERE s.Grade != 98;");

        for (int i = 0; i < dt.Rows.Count; i += 1)
        {
            long StuRefNum = Convert.ToInt64(dt.Rows[i]["StuRefNum"]);
            string currStatus = dt.Rows[i]["LunchStatus"].ToString();

            // Checked per student, so a student reported as P only through the join default lands
            // in the insert branch below and is never compared with last year.
            if (DataAccess.RunSqlQuerywithDataTable("SELECT StuRefNum, LunchStatus FROM " + Table_Lunch + " WHERE StuRefNum = " + StuRefNum.ToString() + ";").Rows.Count > 0)
            {
                // UPDATE STATUS DEPENDING ON LAST YEAR
                DataTable dtPriorStatus = DataAccess.RunSqlQuerywithDataTable("SELECT StuRefNum, LunchStatus FROM " + Table_Lunch_LY + " WHERE StuRefNum = " + StuRefNum.ToString() + ";");

                if (dtPriorStatus.Rows.Count > 0)
                {
                    string priorStatus = dtPriorStatus.Rows[0]["LunchStatus"].ToString();

                    // Equal statuses need nothing; any differing prior status, P included, goes
                    // through Lunch.StudentLunchStatusChange, but only F and R also get a
                    // transaction row and an UPDATED STATUS label, so other changes still appear
                    // as ORIGINAL STATUS with the old value.
                    if (currStatus != priorStatus)
                    {   //IF PRIOR YEAR DID NOT HAVE SAME STATUS, UPDATE STATUS TO PRIOR YEAR STATUS
                        Lunch.StudentLunchStatusChange(StuRefNum, priorStatus, EffectiveDate, Updatedby);
                    
                        // Fixed values for the determination transaction: amount 0, record ID 0,
                        // not deleted, not processed, and the literal NULL spliced unquoted into
                        // the SQL for the check number; transtype is replaced by 11 or 12 before
                        // use.
                        string determinationdate = "";
                        int litprice = 0;
                        int transtype = 2;
                        int priceGroup = 0;
                        string checknumber = "NULL";
                        bool isdeleted = false;
                        bool isposbeenprocessed = false;
                        int posnumber = 0;

                        DataTable dtDeterminationDate = new DataTable();
                        if (priorStatus == "F")
                        {
                            // For F, the determination date is the latest day of a non-deleted
                            // type 4 transaction last year, falling back to the latest type 2
                            // transaction carrying status F; MAX over no rows still returns one
                            // row holding NULL, so Rows[0] always exists and the NULL check drives
                            // the fallback.
                            dtDeterminationDate = DataAccess.RunSqlQuerywithDataTable("SELECT DATE(MAX(TransactionDate)) AS DeterminationDate FROM " + Table_Transactions_Margin + " WHERE StuRefNum = " + StuRefNum.ToString() + " AND IsBeenDeleted = 0 AND TransactionType IN (4);");
                            if (System.Convert.IsDBNull(dtDeterminationDate.Rows[0]["DeterminationDate"]))
                            {
                                dtDeterminationDate = DataAccess.RunSqlQuerywithDataTable("SELECT DATE(MAX(TransactionDate)) AS DeterminationDate FROM " + Table_Transactions_Margin + " WHERE StuRefNum = " + StuRefNum.ToString() + " AND IsBeenDeleted = 0 AND TransactionType IN (2) AND LunchStatus = 'F';");
                                if (!System.Convert.IsDBNull(dtDeterminationDate.Rows[0]["DeterminationDate"]))
                                {
                                    determinationdate = dtDeterminationDate.Rows[0]["DeterminationDate"].ToString();
                                }
                            }
                            else
                            {
                                determinationdate = dtDeterminationDate.Rows[0]["DeterminationDate"].ToString();
                            }
                            // With neither source found the status still changes, but no
                            // transaction is written and the row keeps its original label.
                            if (determinationdate != "")
                            {
                                determinationdate = Common_thread_safe.ReformatDateForMySQL(determinationdate);
                                transtype = 11;
                                // Booleans render as True or False through ToString, which MySQL
                                // reads as its TRUE and FALSE literals; the user name goes into
                                // POSLocation.
                                DataAccess.RunNonQueryTransaction("INSERT INTO " + Table_Transactions + " (StuRefNum, TransactionDate, Amount, TransactionType, LunchStatus, IsBeenDeleted, POSLocation, IsPOSBeenProcessed, PriceGroup, RecordID, CheckNumber, UpdateDate) VALUES(" + StuRefNum.ToString() + ", '" + determinationdate + "', " + litprice.ToString() + ", " + transtype.ToString() + ", '" + priorStatus + "', " + isdeleted.ToString() + ", '" + MySqlHelper.EscapeString(Updatedby) + "', " + isposbeenprocessed.ToString() + ", " + priceGroup.ToString() + ", " + posnumber.ToString() + ", " + checknumber + ", Now());");
                                dt.Rows[i]["LunchStatus"] = priorStatus;
                                dt.Rows[i]["LunchStatusType"] = "UPDATED STATUS";
                            }
                        }
                        if (priorStatus == "R")
                        {
                            // R mirrors F with type 5, falls back to type 2 transactions carrying
                            // R, and writes type 12.
                            dtDeterminationDate = DataAccess.RunSqlQuerywithDataTable("SELECT DATE(MAX(TransactionDate)) AS DeterminationDate FROM " + Table_Transactions_Margin + " WHERE StuRefNum = " + StuRefNum.ToString() + " AND IsBeenDeleted = 0 AND TransactionType IN (5);");
                            if (System.Convert.IsDBNull(dtDeterminationDate.Rows[0]["DeterminationDate"]))
                            {
                                dtDeterminationDate = DataAccess.RunSqlQuerywithDataTable("SELECT DATE(MAX(TransactionDate)) AS DeterminationDate FROM " + Table_Transactions_Margin + " WHERE StuRefNum = " + StuRefNum.ToString() + " AND IsBeenDeleted = 0 AND TransactionType IN (2) AND LunchStatus = 'R';");
                                if (!System.Convert.IsDBNull(dtDeterminationDate.Rows[0]["DeterminationDate"]))
                                {
                                    determinationdate = dtDeterminationDate.Rows[0]["DeterminationDate"].ToString();
                                }
                            }
                            else
                            {
                               determinationdate = dtDeterminationDate.Rows[0]["DeterminationDate"].ToString();
                            }
                            if (determinationdate != "")
                            {
                                determinationdate = Common_thread_safe.ReformatDateForMySQL(determinationdate);
                                transtype = 12;
                                DataAccess.RunNonQueryTransaction("INSERT INTO " + Table_Transactions + " (StuRefNum, TransactionDate, Amount, TransactionType, LunchStatus, IsBeenDeleted, POSLocation, IsPOSBeenProcessed, PriceGroup, RecordID, CheckNumber, UpdateDate) VALUES(" + StuRefNum.ToString() + ", '" + determinationdate + "', " + litprice.ToString() + ", " + transtype.ToString() + ", '" + priorStatus + "', " + isdeleted.ToString() + ", '" + MySqlHelper.EscapeString(Updatedby) + "', " + isposbeenprocessed.ToString() + ", " + priceGroup.ToString() + ", " + posnumber.ToString() + ", " + checknumber + ", Now());");
                                dt.Rows[i]["LunchStatus"] = priorStatus;
                                dt.Rows[i]["LunchStatusType"] = "UPDATED STATUS";
                            }
                        }
                    }
                }
            }
            else
            {
                // INSERT NEW PAID STATUS IF NO LAST YEAR
                string insertLunchStatus = "P";
                // Runs whenever the current year lacks a StudentLunch row, whatever last year
                // held; the new row is P with charges allowed.
                Boolean isAllowedCharges = true;

                DataAccess.RunNonQueryTransaction("INSERT INTO " + Table_Lunch + " (StuRefNum, LunchStatus, IsAllowedCharges, UpdateUsername, UpdateDate) VALUES (" + StuRefNum.ToString() + ", '" + insertLunchStatus + "', " + isAllowedCharges.ToString() + ", '" + MySqlHelper.EscapeString(Updatedby) + "', NOW());");
                dt.Rows[i]["LunchStatus"] = insertLunchStatus;
                dt.Rows[i]["LunchStatusType"] = "INSERTED STATUS";
            }
        }
    
        // The marker is keyed by the next year, the same key SetLastCompletedLabel reads, and
        // stores today's short date and the user name; it is written only after every student has
        // been processed.
        int year = Convert.ToInt16(Session["schoolSpecsYear"]) + 1;
        MySqlConnection conn = new MySqlConnection(DataAccess.ConnectionString());
        string today = String.Format("{0:d}", DateTime.Now);
        string now = Common_thread_safe.ReformatDateTimeForMySQL(DateTime.Now.ToString());
        Common_thread_safe.SaveKeyValueToPreference(year, -1, "import_lunch_status_prior_year", today, Updatedby, now, conn);
        conn.Close();
        
        // Sorting through a DataView leaves dt's own row order as queried; the repeater lists
        // students by the "Last, First" name built in the query.
        DataView dv = new DataView(dt);
        dv.Sort = "Name";
        rpt_students.DataSource = dv;
        rpt_students.DataBind();
        update_panel_data.Update();
    }

    /// <summary>
    /// For grade 98 only, copies last year's IsAllowedCharges flag: a missing current-year row is
    /// created as P with that flag, and an existing one gets just the flag and audit fields,
    /// keeping its status. Grade-98 students without a prior-year row are left untouched, and
    /// nothing is added to the result list.
    /// </summary>
    protected void ImportAdultAllowCharges()
    {
        string Table_Students = SqlTableDefinitions.GetAYearTablename("Students");
        string Table_Lunch = SqlTableDefinitions.GetAYearTablename("StudentLunch");
        string Table_Lunch_LY = SqlTableDefinitions.GetALastYearTablename("StudentLunch");

        string Updatedby = ((CurrentUserSettings)Session["currUserObject"]).UserName;

        DataTable dtadult = DataAccess.RunSqlQuerywithDataTable("SELECT s.StuRefNum, s.StudentID, CONCAT(s.LastName, ', ', s.FirstName) AS Name, s.Grade, IFNULL(sl.LunchStatus, 'P') AS LunchStatus, 'ORIGINAL STATUS    ' AS LunchStatusType FROM " + Table_Students + " s LEFT JOIN " + Table_Lunch + " sl ON s.StuRefNum = sl.StuRefNum WHERE s.Grade = 98;");

        for (int i = 0; i < dtadult.Rows.Count; i += 1)
        {
            long StuRefNum = Convert.ToInt64(dtadult.Rows[i]["StuRefNum"]);

            DataTable dtPriorStatus = DataAccess.RunSqlQuerywithDataTable("SELECT StuRefNum, LunchStatus, IsAllowedCharges FROM " + Table_Lunch_LY + " WHERE StuRefNum = " + StuRefNum.ToString() + ";");
            if (dtPriorStatus.Rows.Count > 0)
            {
                short priorIsAllowedCharges = Convert.ToInt16(dtPriorStatus.Rows[0]["IsAllowedCharges"]);

                if (DataAccess.RunSqlQuerywithDataTable("SELECT StuRefNum, LunchStatus FROM " + Table_Lunch + " WHERE StuRefNum = " + StuRefNum.ToString() + ";").Rows.Count == 0)
                {
                    string insertLunchStatus = "P";
                    DataAccess.RunNonQueryTransaction("INSERT INTO " + Table_Lunch + " (StuRefNum, LunchStatus, IsAllowedCharges, UpdateUsername, UpdateDate) VALUES (" + StuRefNum.ToString() + ", '" + insertLunchStatus + "', " + priorIsAllowedCharges.ToString() + ", '" + MySqlHelper.EscapeString(Updatedby) + "', NOW());");
                }
                else
                {
                    DataAccess.RunNonQueryTransaction("UPDATE " + Table_Lunch + " SET IsAllowedCharges = " + priorIsAllowedCharges.ToString() + ", UpdateUsername = '" + MySqlHelper.EscapeString(Updatedby) + "', UpdateDate = NOW() WHERE StuRefNum = " + StuRefNum.ToString() + ";");
                }
            }
        }
    }

    protected void btn_import_OnClick(object sender, EventArgs e)
    {
        int year = Convert.ToInt32(Session["schoolSpecsYear"]);
        int nextyear = year + 1;
        // Two-digit label for the log lines, e.g. school year 2023 gives "23-24" and 2099 gives
        // "99-00".
        string line = String.Format("{0:00}-{1:00}", (year % 100), (nextyear % 100));
        SqlGenericFunctions.WriteToErrorLogFile(SqlGenericFunctions.BuildWarningLogPath(), "Started importing lunch statuses for year " + line + ".");
        // The student pass saves the completion marker, so it is already stored when the adult
        // pass starts; the two passes work on disjoint grade sets.
        ImportStudentStatus();
        ImportAdultAllowCharges();
        SqlGenericFunctions.WriteToErrorLogFile(SqlGenericFunctions.BuildWarningLogPath(), "Completed importing lunch statuses for year " + line + ".");
        btn_import.Enabled = false;
        ph_has_lunch_transactions.Visible = false;
        // Reads back the marker just saved to show who ran the import and when, keeping the button
        // disabled; the return value is not needed here.
        SetLastCompletedLabel();
        btn_print.Enabled = true;
    }

    protected void rpt_students_ItemDataBound(object sender, RepeaterItemEventArgs e)
    { }

    /// <summary>
    /// Returns false and shows the completion details when the marker under the next year's key is
    /// non-empty, also hiding the date and transaction notices and disabling import; returns true
    /// when the import has not been run.
    /// </summary>
    private bool SetLastCompletedLabel()
    {
        int year = Convert.ToInt16(Session["schoolSpecsYear"]) + 1;
        MySqlConnection conn = new MySqlConnection(DataAccess.ConnectionString());
        string changedBy = "";
        string completedDate = Common_thread_safe.LoadKeyValueFromPreference(year, -1, "import_lunch_status_prior_year", "", conn, ref changedBy);
        if (!string.IsNullOrEmpty(completedDate))
        {
            lbl_last_completed.Text = "Update Lunch Status from Prior Year has been run for this school year on " + completedDate + " by the user " + changedBy;
            lbl_last_completed.Visible = true;
            btn_import.Enabled = false;
            lbl_date_info.Visible = false;
            lbl_has_lunch_transactions.Visible = false;
            return false;
        }
        else
            return true;
    }
}
