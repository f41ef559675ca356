/*
 * Copies last year's Standards & Benchmarks tables for the current building into this year's
 * tables from an ASP.NET page. When the page is first shown outside a district login, it checks
 * that all eleven prior-year tables exist and that none of this year's counterparts already hold
 * rows. If either check fails it disables the import, and where a table has rows it offers to drop
 * that table, carrying the table name between requests in a hidden field. The import handler
 * copies seven definition tables with structure and rows, renumbers instance IDs when the session
 * year is 2021, and recreates four result tables empty. One warning label reports blocking
 * conditions, failures and success.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using MySql.Data.MySqlClient;
using Ionic.Zip;

using System.Data.SqlClient;

/// <summary>
/// Code-behind page whose handlers share their state only through the controls below and the
/// session year read by SqlTableDefinitions and directly.
/// </summary>
public class import_standards_benchmarks_prior_year : System.Web.UI.Page
{
    //  VARIABLE LINES ARE USED AS FOLLOWS
    // hdn_delete_table = name of table that has data
    protected progress ucProgress; // to start progress in controls
    protected System.Web.UI.WebControls.Panel pnl_indistrict;
    protected System.Web.UI.WebControls.Label lbl_indistrict;
    protected System.Web.UI.WebControls.Panel pnl_notindistrict;
    protected System.Web.UI.WebControls.Panel pnl_report_standerd_bench;
    protected System.Web.UI.UpdatePanel update_report_standerd_bench;
    /// <summary>
    /// Set by LoadImportNames and read back by e_Drop_Exiting_Table on a later postback, where it
    /// is validated again before it reaches a DROP statement.
    /// </summary>
    protected System.Web.UI.WebControls.HiddenField hdn_delete_table;
    protected System.Web.UI.WebControls.HiddenField hdn_variable2;
    protected System.Web.UI.WebControls.HiddenField hdn_variable3;
    protected System.Web.UI.WebControls.HiddenField hdn_variable4;
    protected System.Web.UI.WebControls.Label lbl_create_files;
    protected System.Web.UI.WebControls.Label lbl_sb_benchmarkgroups;
    protected System.Web.UI.WebControls.Label lbl_sb_benchmarks;
    protected System.Web.UI.WebControls.Label lbl_sb_benchmarkinstances;
    protected System.Web.UI.WebControls.Label lbl_sb_resultdefs;
    protected System.Web.UI.WebControls.Label lbl_sb_standards;
    protected System.Web.UI.WebControls.Label lbl_sb_standardinstances;
    protected System.Web.UI.WebControls.Label lbl_sb_subjectareas;
    protected System.Web.UI.WebControls.Label lbl_sb_standardresultscalculated;
    protected System.Web.UI.WebControls.Label lbl_sb_benchmarkresultscalculated;
    protected System.Web.UI.WebControls.Label lbl_sb_benchmarksresults;
    protected System.Web.UI.WebControls.Label lbl_sb_standardresults;
    /// <summary>
    /// The methods here only ever set Enabled to false: after a blocking check, after a table with
    /// data is found, or after a successful import.
    /// </summary>
    protected System.Web.UI.WebControls.Button btn_import;
    protected System.Web.UI.WebControls.Button btn_delete_existing;
    /// <summary>
    /// Shared status label used for the missing-data warning, the table-has-data warning, a
    /// failed-step message and the green success message.
    /// </summary>
    protected System.Web.UI.WebControls.Label lbl_warning;
    protected System.Web.UI.WebControls.LinkButton lb_student_data;
    protected System.Web.UI.WebControls.LinkButton lb_report_for_day;
    protected System.Web.UI.WebControls.LinkButton lb_report_by_student;
    protected System.Web.UI.WebControls.LinkButton lb_contacts;

    protected void Page_Load(object sender, EventArgs e)
    {

        // Setup runs only on the first request, so postbacks keep the panel, label and button
        // states set here.
        if (!Page.IsPostBack)
        {
        

            // Outside a district login the not-in-district panel is shown and the flow goes on to
            // the privilege check and table scan. Inside a district login the other panel is shown
            // and the method returns before both.
            if (!Lic_Specs.LoggedIntoDistrict())
            {
                pnl_notindistrict.Visible = true;
                pnl_indistrict.Visible = false;
            }
            else
            {
                pnl_notindistrict.Visible = false;
                pnl_indistrict.Visible = true;
                return;
            }

            // Users without privilege 13 are sent to NotAuth.aspx; Response.Redirect with one
            // argument ends the response, so LoadImportNames is not reached for them.
            if (CurrentUserSettings.GetCurrentUserPriv(13) == false)
            {
                System.Web.HttpContext.Current.Response.Redirect("~/NotAuth.aspx");
            }

            LoadImportNames();



        }
    }

    

    protected void LoadImportNames()
    {

        // Reset before each scan, so a table flagged on an earlier call is not kept as the delete
        // target once it is empty or dropped.
        hdn_delete_table.Value = "";
        lbl_warning.Visible = false;

        // If tables don't exist for last year then don't allow import
        // this just tests most tables 
        string last_year_subjectareas_tablename = SqlTableDefinitions.GetLastYearAndBuildingNumTablename("SB_SubjectAreas");
        string last_year_standards_tablename = SqlTableDefinitions.GetLastYearAndBuildingNumTablename("SB_Standards");
        string last_year_standardinstances_tablename = SqlTableDefinitions.GetLastYearAndBuildingNumTablename("SB_StandardInstances");
        string last_year_benchmarkinstances_tablename = SqlTableDefinitions.GetLastYearAndBuildingNumTablename("SB_BenchmarkInstances");
        string last_year_benchmarks_tablename = SqlTableDefinitions.GetLastYearAndBuildingNumTablename("SB_Benchmarks");
        string last_year_benchmarkgroups_tablename = SqlTableDefinitions.GetLastYearAndBuildingNumTablename("SB_BenchmarkGroups");
        string last_year_resultdefs_tablename = SqlTableDefinitions.GetLastYearAndBuildingNumTablename("SB_ResultDefs");
        string last_year_standardsresultscalculated_tablename = SqlTableDefinitions.GetLastYearAndBuildingNumTablename("SB_StandardResultsCalculated");
        string last_year_benchmarkresultscalculated_tablename = SqlTableDefinitions.GetLastYearAndBuildingNumTablename("SB_BenchmarkResultsCalculated");
        string last_year_benchmarksresults_tablename = SqlTableDefinitions.GetLastYearAndBuildingNumTablename("SB_BenchmarkResults");
        string last_year_standardresults_tablename = SqlTableDefinitions.GetLastYearAndBuildingNumTablename("SB_StandardResults");


        // All eleven prior-year tables must exist, including the four result tables whose rows
        // LoadTables never copies; one missing table blocks the import and skips the data check
        // below.
        if (!SqlGenericFunctions.TableExists(last_year_subjectareas_tablename) || 
            !SqlGenericFunctions.TableExists(last_year_standards_tablename) || 
            !SqlGenericFunctions.TableExists(last_year_standardinstances_tablename) || 
            !SqlGenericFunctions.TableExists(last_year_benchmarkinstances_tablename) ||
            !SqlGenericFunctions.TableExists(last_year_benchmarks_tablename) ||
            !SqlGenericFunctions.TableExists(last_year_benchmarkgroups_tablename) ||
            !SqlGenericFunctions.TableExists(last_year_resultdefs_tablename) ||
            !SqlGenericFunctions.TableExists(last_year_standardsresultscalculated_tablename) ||
            !SqlGenericFunctions.TableExists(last_year_benchmarkresultscalculated_tablename) ||
            !SqlGenericFunctions.TableExists(last_year_benchmarksresults_tablename) ||
            !SqlGenericFunctions.TableExists(last_year_standardresults_tablename)
        )
        {
            lbl_warning.Text = "Unable to import Standards & Benchmark data because there is no data for last year."; 
            btn_import.Enabled = false;
            lbl_warning.Visible = true;
            return;
        }



        // Two parallel arrays indexed 0 to 10 in the same table order. this_year_tablename holds
        // SELECT statements, and last_year_tablename holds this year's plain table names, used for
        // messages and as the delete target.
        string[] this_year_tablename = new string[11];
        string[] last_year_tablename = new string[11];



        string this_year_subjectareas_tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_SubjectAreas");
        string this_year_standards_tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_Standards");
        string this_year_standardinstances_tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_StandardInstances");
        string this_year_benchmarkinstances_tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_BenchmarkInstances");
        string this_year_benchmarks_tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_Benchmarks");
        string this_year_benchmarkgroups_tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_BenchmarkGroups");
        string this_year_resultdefs_tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_ResultDefs");
        string this_year_standardresultscalculated_tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_StandardResultsCalculated");
        string this_year_benchmarkresultscalculated_tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_BenchmarkResultsCalculated");
        string this_year_benchmarksresults_tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_BenchmarkResults");
        string this_year_standardresults_tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_StandardResults");


        this_year_tablename[0] =  "SELECT * FROM " + this_year_subjectareas_tablename + ";";
        this_year_tablename[1] =  "SELECT * FROM " + this_year_standards_tablename + ";";
        this_year_tablename[2] =  "SELECT * FROM " + this_year_standardinstances_tablename + ";";
        this_year_tablename[3] =  "SELECT * FROM " + this_year_benchmarkinstances_tablename + ";";
        this_year_tablename[4] =  "SELECT * FROM " + this_year_benchmarks_tablename + ";";
        this_year_tablename[5] =  "SELECT * FROM " + this_year_benchmarkgroups_tablename + ";";
        // Only the row count of each result is used below, so this ordering does not affect the
        // check.
        this_year_tablename[6] =  "SELECT * FROM " + this_year_resultdefs_tablename + " ORDER BY Cutoff DESC;";
        this_year_tablename[7] =  "SELECT * FROM " + this_year_standardresultscalculated_tablename + ";";
        this_year_tablename[8] =  "SELECT * FROM " + this_year_benchmarkresultscalculated_tablename + ";";
        this_year_tablename[9] =  "SELECT * FROM " + this_year_benchmarksresults_tablename + ";";
        this_year_tablename[10] = "SELECT * FROM " + this_year_standardresults_tablename + ";";

        last_year_tablename[0] = this_year_subjectareas_tablename;
        last_year_tablename[1] = this_year_standards_tablename;
        last_year_tablename[2] = this_year_standardinstances_tablename;
        last_year_tablename[3] = this_year_benchmarkinstances_tablename;
        last_year_tablename[4] = this_year_benchmarks_tablename;
        last_year_tablename[5] = this_year_benchmarkgroups_tablename;
        last_year_tablename[6] = this_year_resultdefs_tablename;
        last_year_tablename[7] = this_year_standardresultscalculated_tablename;
        last_year_tablename[8] = this_year_benchmarkresultscalculated_tablename;
        last_year_tablename[9] = this_year_benchmarksresults_tablename;
        last_year_tablename[10] = this_year_standardresults_tablename;

        // bind to import names
        lbl_sb_subjectareas.Text = this_year_subjectareas_tablename;
        lbl_sb_standards.Text = this_year_standards_tablename;
        lbl_sb_standardinstances.Text = this_year_standardinstances_tablename;
        lbl_sb_benchmarkinstances.Text = this_year_benchmarkinstances_tablename;
        lbl_sb_benchmarks.Text = this_year_benchmarks_tablename;
        lbl_sb_benchmarkgroups.Text = this_year_benchmarkgroups_tablename;
        lbl_sb_resultdefs.Text = this_year_resultdefs_tablename;
        lbl_sb_standardresultscalculated.Text = this_year_standardresultscalculated_tablename;
        lbl_sb_benchmarkresultscalculated.Text = this_year_benchmarkresultscalculated_tablename;
        lbl_sb_benchmarksresults.Text = this_year_benchmarksresults_tablename;
        lbl_sb_standardresults.Text = this_year_standardresults_tablename;





        // for each import name check if it has data
        //   if it has data the lock it out...

        for (int d = 0; d < 11; d++)
        {

            // A table with any rows blocks the import. The loop does not stop at the first hit, so
            // when several tables hold data the hidden field and delete button name the last one
            // in index order. For example, if Standards (1) and ResultDefs (6) both have rows,
            // ResultDefs is offered first; after it is dropped, the rescan offers Standards.
            try
            {
                // Any exception, such as this year's table not existing yet, is swallowed and
                // treated the same as an empty table.
                System.Data.DataTable ddd = TelmeLio.DataAccess.RunSqlQuerywithDataTable(this_year_tablename[d]);
                if (ddd.Rows.Count > 0)
                {
                    lbl_warning.Text = "Table '" + last_year_tablename[d] + "' already exists with data.  Unable to import from prior year.";
                    // Only assigned when rows are found, so with no data the field keeps the empty
                    // value set at the top.
                    hdn_delete_table.Value = last_year_tablename[d];

                    //build delete case
                    btn_delete_existing.Text = " Delete " + last_year_tablename[d];

                    // let's lock up import button
                    btn_import.Enabled = false;
                    lbl_warning.Visible = true;
                }

            }
            catch
            {
            }
            

        }



    }

    protected void e_Drop_Exiting_Table(object sender, EventArgs e)
    {

        // Two guards before the name is concatenated into SQL: the pattern requires an SB_ prefix
        // followed by letters, digits or underscores, and the name must exactly equal one of this
        // year's eleven import table names. An empty value fails the pattern, so nothing is
        // dropped.
        if (System.Text.RegularExpressions.Regex.IsMatch(hdn_delete_table.Value, "^SB_[A-Za-z0-9_]+$") &&
            IsCurrentYearImportTablename(hdn_delete_table.Value))
        {
            TelmeLio.DataAccess.RunNonQueryTransaction("DROP TABLE IF EXISTS " + hdn_delete_table.Value + ";");
        }
        // The UI is cleared before the rescan; LoadImportNames then resets the hidden field and
        // may raise the warning again for the next table that still has rows.
        lbl_warning.Text = "";
        lbl_warning.Visible = false;
        btn_delete_existing.Visible = false;
       
        // refresh list of names
        LoadImportNames();

    }
    /// <summary>
    /// Recomputes this year's names for the current context on every call and matches by exact,
    /// case-sensitive string equality against the eleven base names.
    /// </summary>
    private static bool IsCurrentYearImportTablename(string tablename)
    {
        string[] baseNames = { "SB_SubjectAreas", "SB_Standards", "SB_StandardInstances", "SB_BenchmarkInstances",
            "SB_Benchmarks", "SB_BenchmarkGroups", "SB_ResultDefs", "SB_StandardResultsCalculated",
            "SB_BenchmarkResultsCalculated", "SB_BenchmarkResults", "SB_StandardResults" };
        return baseNames.Any(n => SqlTableDefinitions.GetYearAndBuildingNumTablename(n) == tablename);
    }

    protected void btn_load_tables(object sender, EventArgs e)
    {
        // ok so let's import from last year to this year

        LoadTables();
        // For a session year of 2021, next_year is 2022 and the extension is "21-22"; for 2099 the
        // modulo gives "99-00". A missing session value converts to 0 and gives "00-01".
        int curr_year = Convert.ToInt32(System.Web.HttpContext.Current.Session["schoolSpecsYear"]);
        int next_year = curr_year + 1;
        string CurrTableExtention = String.Format("{0:00}-{1:00}", (curr_year % 100), (next_year % 100));

        // Written after LoadTables returns whether or not it succeeded, because LoadTables catches
        // its own errors and does not report them to the caller.
        SqlGenericFunctions.WriteToErrorLogFile(SqlGenericFunctions.BuildGeneralLogPath(), "Standards and Benchmarks definitions imported for year " + CurrTableExtention + ".");
        
        
    }

    /// <summary>
    /// Overwrites this year's tables without repeating the checks in LoadImportNames; the disabled
    /// import button is the only gate shown.
    /// </summary>
    protected void LoadTables()
    {


        // Parallel arrays: index i pairs this year's target table with last year's source table
        // for the seven definition tables.
        string[] this_year_tablename = new string[7];
        string[] last_year_tablename = new string[7];

        this_year_tablename[0] = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_SubjectAreas");
        this_year_tablename[1] = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_Standards");
        this_year_tablename[2] = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_StandardInstances");
        this_year_tablename[3] = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_BenchmarkInstances");
        this_year_tablename[4] = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_Benchmarks");
        this_year_tablename[5] = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_BenchmarkGroups");
        this_year_tablename[6] = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_ResultDefs");
        

        last_year_tablename[0] = SqlTableDefinitions.GetLastYearAndBuildingNumTablename("SB_SubjectAreas");
        last_year_tablename[1] = SqlTableDefinitions.GetLastYearAndBuildingNumTablename("SB_Standards");
        last_year_tablename[2] = SqlTableDefinitions.GetLastYearAndBuildingNumTablename("SB_StandardInstances");
        last_year_tablename[3] = SqlTableDefinitions.GetLastYearAndBuildingNumTablename("SB_BenchmarkInstances");
        last_year_tablename[4] = SqlTableDefinitions.GetLastYearAndBuildingNumTablename("SB_Benchmarks");
        last_year_tablename[5] = SqlTableDefinitions.GetLastYearAndBuildingNumTablename("SB_BenchmarkGroups");
        last_year_tablename[6] = SqlTableDefinitions.GetLastYearAndBuildingNumTablename("SB_ResultDefs");
        




        string strcmd = "";
        string Err = "";
        // Compared against 2021 below to decide whether instance IDs are renumbered; a missing
        // session value converts to 0.
        short PrintYear = Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]);

        try
        {
            lbl_warning.Visible = false;


            // Drop tables if exist of new year already.
            // create their name
            // insert content into
            // if output a message that '??? import complete'
            for (int i = 0; i < 7; i++)
            {

                // Err is set before each step so the catch block can report the step that was
                // running when an exception was thrown.
                Err = this_year_tablename[i] + " CREATE FAILED";

                // Each table gets a three-statement batch: drop the target, create it with last
                // year's definition, then copy every row. SELECT * works here because CREATE TABLE
                // LIKE gives the same column order.
                strcmd = "DROP TABLE IF EXISTS " + this_year_tablename[i] + ";";

                strcmd = strcmd + "CREATE TABLE " + this_year_tablename[i] + " LIKE " + last_year_tablename[i] + ";";
                strcmd = strcmd + "INSERT INTO  " + this_year_tablename[i] + " SELECT * FROM " + last_year_tablename[i] + ";";


                // Each table is sent in its own call, so a failure at table i leaves the tables
                // before it already replaced.
                TelmeLio.DataAccess.RunNonQueryTransaction(strcmd);

            }

            if (PrintYear == 2021)
            {
                string strcmd2 = "";

                // Indexes 2 and 3 are StandardInstances and BenchmarkInstances, whose rows were
                // just copied; IDs starting with G are left unchanged, and DISTINCT means each old
                // ID yields a single UPDATE.
                for (int boom = 2; boom <= 3; boom++)
                {
                    System.Data.DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT ID FROM " + this_year_tablename[boom] + " WHERE ID NOT LIKE 'G%';");
                    for (int z = 0; z < dt.Rows.Count; z++)
                    {
                        string strOldID = dt.Rows[z]["ID"].ToString();
                        string strFormat = "";
                        // The longest zero-padded prefix is checked first, and Replace removes
                        // every occurrence of the matched text. For example, "C0005" matches
                        // "C000" and becomes "5", while "C0012" fails "C000", matches "C00" and
                        // becomes "12".
                        if (strOldID.Contains("C000"))
                        {
                            strFormat = strOldID.Replace("C000", "");
                        }
                        else if (strOldID.Contains("C00"))
                        {
                            strFormat = strOldID.Replace("C00", "");
                        }
                        else if (strOldID.Contains("C0"))
                        {
                            strFormat = strOldID.Replace("C0", "");
                        }
                        else if (strOldID.Contains("C"))
                        {
                            strFormat = strOldID.Replace("C", "");
                        }
                        // An ID with no C leaves strFormat empty, and Convert.ToInt32 then throws.
                        // Err still holds the ResultDefs message at this point, so the catch block
                        // reports the failure under that table.
                        int iFormat = Convert.ToInt32(strFormat);
                        // The number is shifted by 999 and padded back to five characters with a
                        // leading C. For example, 12 becomes 1011 (4 digits, iNeeds 1) and then
                        // "C1011"; 5 becomes 1004 and then "C1004".
                        iFormat = iFormat + 999;
                        strFormat = iFormat.ToString();
                        int iStrLen = strFormat.Length;
                        int iNeeds = 5 - iStrLen;
                        // When the shifted number has five or more digits, iNeeds is 0 or negative
                        // and no case applies, so the new ID has no C. For example, "C9500"
                        // becomes "9500", then 10499, and the ID is "10499".
                        switch (iNeeds)
                        {
                            case 4:
                                strFormat = "C000" + strFormat;
                                break;
                            case 3:
                                strFormat = "C00" + strFormat;
                                break;
                            case 2:
                                strFormat = "C0" + strFormat;
                                break;
                            case 1:
                                strFormat = "C" + strFormat;
                                break;
                        }
                        // The old ID is escaped, while the new ID is built only from C and digits.
                        // The statements for both tables accumulate in one string.
                        strcmd2 = strcmd2 + "UPDATE " + this_year_tablename[boom] + " SET ID = '" + strFormat + "' WHERE ID = '" + MySqlHelper.EscapeString(strOldID) + "';";
                    }
                }


                // All renumbering UPDATEs go out in a single call after both tables are scanned,
                // and the call is skipped when no rows qualified.
                if (strcmd2 != "")
                {
                    TelmeLio.DataAccess.RunNonQueryTransaction(strcmd2);
                }
            }

            // now do results with extra logic needed.



            // SB_StandardResultsCalculated
            // can just empty table


            this_year_tablename[0] = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_StandardResultsCalculated");
            last_year_tablename[0] = SqlTableDefinitions.GetLastYearAndBuildingNumTablename("SB_StandardResultsCalculated");

            // Slots 0 to 3 of the arrays are reused for the four result tables. Each is recreated
            // from last year's structure with no INSERT, so this year starts with these tables
            // empty.
            Err = this_year_tablename[0] + " CREATE FAILED";
            strcmd = "DROP TABLE IF EXISTS " + this_year_tablename[0] + ";";
            strcmd = strcmd + "CREATE TABLE " + this_year_tablename[0] + " LIKE " + last_year_tablename[0] + ";";
            TelmeLio.DataAccess.RunNonQueryTransaction(strcmd);


            this_year_tablename[1] = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_BenchmarkResultsCalculated");
            last_year_tablename[1] = SqlTableDefinitions.GetLastYearAndBuildingNumTablename("SB_BenchmarkResultsCalculated");

            Err = this_year_tablename[1] + " CREATE FAILED";
            strcmd = "DROP TABLE IF EXISTS " + this_year_tablename[1] + ";";
            strcmd = strcmd + "CREATE TABLE " + this_year_tablename[1] + " LIKE " + last_year_tablename[1] + ";";
            TelmeLio.DataAccess.RunNonQueryTransaction(strcmd);



            this_year_tablename[2] = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_StandardResults");
            last_year_tablename[2] = SqlTableDefinitions.GetLastYearAndBuildingNumTablename("SB_StandardResults");

            Err = this_year_tablename[2] + " CREATE FAILED";
            strcmd = "DROP TABLE IF EXISTS " + this_year_tablename[2] + ";";
            strcmd = strcmd + "CREATE TABLE " + this_year_tablename[2] + " LIKE " + last_year_tablename[2] + ";";
            TelmeLio.DataAccess.RunNonQueryTransaction(strcmd);




            this_year_tablename[3] = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_BenchmarkResults");
            last_year_tablename[3] = SqlTableDefinitions.GetLastYearAndBuildingNumTablename("SB_BenchmarkResults");

            Err = this_year_tablename[3] + " CREATE FAILED";
            strcmd = "DROP TABLE IF EXISTS " + this_year_tablename[3] + ";";
            strcmd = strcmd + "CREATE TABLE " + this_year_tablename[3] + " LIKE " + last_year_tablename[3] + ";";
            TelmeLio.DataAccess.RunNonQueryTransaction(strcmd);



        }
        catch
        {
            // Shows the step recorded in Err and returns before the success message and the button
            // lock; this method does not undo tables already replaced by earlier calls.
            lbl_warning.Text = Err;
            lbl_warning.Visible = true;
            return;
        }

        // Reached only when every step above completed; the import button is then disabled on this
        // page.
        lbl_warning.ForeColor = System.Drawing.Color.Green;
        lbl_warning.Text = "All Standards and Benchmarks Definitions have been imported into the current year.";
        lbl_warning.Visible = true;
        btn_import.Enabled = false;




    }
}
