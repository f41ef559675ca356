/*
 * Runs the import of payment transactions from a comma-separated file fetched over FTP, FTPS or
 * SFTP. Each transaction is checked against the lunch transactions already stored for the school
 * year, and the new ones are written to the student or family transaction tables. The usual path
 * is btn_analyze_from_ftp_Click, then DownloadFileFromFTP, StartAnalyzing, FileContentsToTable and
 * AnalyzeFileContents, which shows a preview in gv_analyze and stores the classified table in
 * Session["ImportScores_ImportFileDT"]; btn_import_Click later reads that session table and passes
 * it to ImportTheData, which inserts rows and shows the outcomes in gv_import. The configuration
 * boxes save to preference keys on each change, and Page_Load and the download step read the same
 * keys back. Two more buttons run School_pay_in.ImportData and show or download the results file
 * it produces, and year-specific table names come from Session["currentSQLYear"].
 */
using AjaxControlToolkit;
using Hangfire;
using Hangfire.States;
using JMCAPICore;
using GalmeNia;
using TelmeLio;
using SolviVex;
using ZENRETIXFileTransferAddIns;
using JMCAPI20In;
using ZENRETIXClasses;
using KellermanSoftware.NetFtpLibrary;
using KellermanSoftware.NetSFtpLibrary;
using JMCSSOLibrary;
using MySql.Data.MySqlClient;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace ZENRETIX.Integration
{
    public partial class School_pay_import : Page
    {
        
        /**************************************************************************************************************************/
        #region Properties
        private const string IntegrationWorkingIn = "SchoolPayImport";
        private const string DefaultFileName = "PLACE_HOLDER_FILE_NAME";        
        #endregion
        /**************************************************************************************************************************/
        #region Control Interaction

        protected void Page_Load(object sender, System.EventArgs e)
        {
            // Preferences are loaded into the controls only on the first request; on postbacks the
            // controls keep their posted values, so a reload does not overwrite edits that the
            // TextChanged handlers have just saved.
            if (!Page.IsPostBack)
            {
                update_panel_main.Update();
                // Import stays disabled until AnalyzeFileContents enables it, because
                // btn_import_Click depends on the table that the analysis stores in session.
                btn_import.Enabled = false;
                MySqlConnection myConnection = new MySqlConnection(DataAccess.ConnectionString());
                // Every preference read and write on this page uses the same (0, -1) scope
                // arguments, so the key read here is the same value DownloadFileFromFTP uses; the
                // fourth argument is what comes back when nothing has been saved yet.
                txt_file_name_base.Text = Common_thread_safe.LoadKeyValueFromPreference(0, -1, "SchoolPayImport_GradeItems_FilenameBase", "", myConnection);
                txt_export_location.Text = Common_thread_safe.LoadKeyValueFromPreference(0, -1, "SchoolPayImport_GradeItems_ExportLocation", "", myConnection);
                // The flag is stored as text, defaulting to "true"; Convert.ToBoolean also accepts
                // the "True"/"False" strings that cb_company_CheckedChanged writes.
                cb_company.Checked = Convert.ToBoolean(Common_thread_safe.LoadKeyValueFromPreference(0, -1, "SchoolPayImport_Is_School_Pay", "true", myConnection));
                // The session must already hold currentSQLYear, since calling ToString on a
                // missing entry throws before any control is filled.
                string yearXXYY = HttpContext.Current.Session["currentSQLYear"].ToString();
                txt_consumer_key.Text = Common_thread_safe.LoadKeyValueFromPreference(0, -1, "SchoolPayImport_ConsumerKey", "", myConnection);
                txt_consumer_secret.Text = Common_thread_safe.LoadKeyValueFromPreference(0, -1, "SchoolPayImport_ConsumerSecret", "", myConnection);
                // When no resource path has been saved, the box shows the default path given as
                // the fourth argument.
                txt_resource.Text = Common_thread_safe.LoadKeyValueFromPreference(0, -1, "SchoolPayImport_AskResource", "v1/auto_import/configurations/courses", myConnection);
                btn_analyze_from_ftp.Text = "Analyze SFTP File";
                btn_analyze_from_ftp.Enabled = true;
            }
        }

        protected void txt_file_name_base_TextChanged(object sender, EventArgs e)
        {
            // The saved value is the cleaned text, but the box itself is not updated, so it keeps
            // showing the raw text until the next first-time load.
            string textBoxData = Common_thread_safe.StringCleaner(txt_file_name_base.Text);
            MySqlConnection myConnection = new MySqlConnection(DataAccess.ConnectionString());
            // This base name is read back by DownloadFileFromFTP, which appends " *" to it to
            // build the listing pattern for the remote directory.
            Common_thread_safe.SaveKeyValueToPreference(0, -1, "SchoolPayImport_GradeItems_FilenameBase", textBoxData, myConnection);            
        }

        protected void txt_export_location_TextChanged(object sender, EventArgs e)
        {
            string textBoxData = Common_thread_safe.StringCleaner(txt_export_location.Text);
            MySqlConnection myConnection = new MySqlConnection(DataAccess.ConnectionString());
            // DownloadFileFromFTP uses this value as the remote working directory and falls back
            // to "/" when nothing has been saved.
            Common_thread_safe.SaveKeyValueToPreference(0, -1, "SchoolPayImport_GradeItems_ExportLocation", textBoxData, myConnection);

        }

        protected void txt_consumer_key_TextChanged(object sender, EventArgs e)
        {
            string textBoxData = Common_thread_safe.StringCleaner(txt_consumer_key.Text);
            MySqlConnection myConnection = new MySqlConnection(DataAccess.ConnectionString());
            // Saved under the same key that Page_Load reads back into this box.
            Common_thread_safe.SaveKeyValueToPreference(0, -1, "SchoolPayImport_ConsumerKey", textBoxData, myConnection);
        }

        protected void txt_consumer_secret_TextChanged(object sender, EventArgs e)
        {
            string textBoxData = Common_thread_safe.StringCleaner(txt_consumer_secret.Text);
            MySqlConnection myConnection = new MySqlConnection(DataAccess.ConnectionString());
            // Saved the same way as the consumer key, under the key Page_Load reads for this box.
            Common_thread_safe.SaveKeyValueToPreference(0, -1, "SchoolPayImport_ConsumerSecret", textBoxData, myConnection);            
        }

        protected void cb_company_CheckedChanged(object sender, EventArgs e)
        {
            bool textBoxData = cb_company.Checked;
            MySqlConnection myConnection = new MySqlConnection(DataAccess.ConnectionString());
            // bool.ToString() stores "True" or "False"; btn_analyze_from_ftp_Click reads this key
            // to pick the analysis mode, and "True" selects the stricter check on transaction
            // numbers in AnalyzeFileContents.
            Common_thread_safe.SaveKeyValueToPreference(0, -1, "SchoolPayImport_Is_School_Pay", textBoxData.ToString(), myConnection);
        }

        protected void btn_showhide_config_Click(object sender, EventArgs e)
        {
            // Toggles the configuration placeholder and switches the button caption to match the
            // new state.
            if (ph_config.Visible)
            {
                ph_config.Visible = false;
                btn_showhide_config.Text = "Edit Configuration...";
            }
            else {
                ph_config.Visible = true;
                btn_showhide_config.Text = "Hide Configuration...";
            }
        }

        protected void btn_import_Click(object sender, EventArgs e)
        {
            // Writes the rows that the last analysis marked for import and then shows their
            // outcomes in gv_import.
            string yearXXYY = HttpContext.Current.Session["currentSQLYear"].ToString();
            // The license number of the current building is what ImportTheData receives as its
            // bldgNum argument.
            int districtNum = Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number);
            MySqlConnection myConnection = new MySqlConnection(DataAccess.ConnectionString());
            int firstBuildingClientNumber = Convert.ToInt32(Lic_Specs_thread_safe.GetBuildings(yearXXYY, myConnection).Rows[0]["BuildingClientNumber"]);
            // This is the table AnalyzeFileContents stored; ImportTheData resets the entry to null
            // afterwards, so a new analysis must run before another import.
            DataTable dt_full_file = (DataTable)Session["ImportScores_ImportFileDT"];
            // An analysis of an input with no rows stores an empty table, in which case nothing is
            // imported and the grids are left as they are.
            if (dt_full_file.Rows.Count > 0)
            {

                ImportTheData(yearXXYY, myConnection, districtNum, dt_full_file, firstBuildingClientNumber);
            }
        }

        protected void gv_analyze_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                object rowView = e.Row.DataItem;                
            }
            else if (e.Row.RowType == DataControlRowType.Header)
            { 
                
            }
        }

        protected void btn_download_latest_results_Click(object sender, EventArgs e)
        {
            string yearXXYY = HttpContext.Current.Session["currentSQLYear"].ToString();
            School_pay_in sch_pay = new School_pay_in();
            MySqlConnection myConnection = new MySqlConnection(DataAccess.ConnectionString());
            // School_pay_in decides where the results file lives for this year; the same path is
            // streamed back to the browser here.
            string fileNameStr = sch_pay.GetExportPathAndFilename(yearXXYY, myConnection);
            // Only the file name part goes into the content-disposition header, so the server
            // directory is not sent to the browser.
            string displayName = Path.GetFileName(fileNameStr);
            Response.Clear();
            Response.AppendHeader("content-disposition", "attachment;filename=" + displayName);
            Response.ContentType = "application/octet-stream";
            try
            {
                // TransmitFile writes the file straight to the response; if that throws, the error
                // text is written to the same response in place of the file body.
                Response.TransmitFile(fileNameStr);
            }
            catch (Exception ex)
            {
                Response.Write("An error occurred opening the results file for download.  " + ex.Message);
            }

            // Flush and End stop the page markup from being appended to the download; Response.End
            // also ends processing of the request.
            Response.Flush();
            Response.End();           
        }

        protected void btn_trigger_autoimport_Click(object sender, EventArgs e)
        {
            // Runs School_pay_in's import directly with the stored FTP settings, then shows the
            // results file that import writes.
            string yearXXYY = HttpContext.Current.Session["currentSQLYear"].ToString();
            School_pay_in sch_pay = new School_pay_in();
            string myConString = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Integrations", yearXXYY);
            // Same query as in DownloadFileFromFTP: it selects the SchoolPay vendor row, with FTP
            // enabled and IsEnabled either 0 or 1.
            DataTable integrationTable = DataAccess.RunSqlQuerywithDataTable("SELECT VendorID, VendorName, IsEnabled, WriteHour, WriteMinute, IsFTPEnabled, FTPProtocol, FTPHost, FTPUsername, FTPPassword, IFNULL(FTPPort,0) AS FTPPort " +
                                "FROM " + myConString +
                                " WHERE IsEnabled IN (0,1) AND VendorID=" + ((int)ZENRETIXClasses.Enumerated_Settings.Enum_IntegrationVendors.SchoolPay).ToString() + " AND IsFTPEnabled=1;");
            // The default struct has empty fields; the fields are filled only when exactly one
            // configuration row matched.
            ExportUtilities_thread_safe.FTPExportCredentials myFTPCreds = default(ExportUtilities_thread_safe.FTPExportCredentials);
            // Zero or several matching rows both lead to isFtpEnabled = false, which is passed on
            // to ImportData unchanged.
            if (integrationTable.Rows.Count == 1)
            {
                myFTPCreds.isFtpEnabled = Convert.ToBoolean(integrationTable.Rows[0]["IsFTPEnabled"]);
                myFTPCreds.protocol = integrationTable.Rows[0]["FTPProtocol"].ToString();
                myFTPCreds.host = integrationTable.Rows[0]["FTPHost"].ToString();
                myFTPCreds.username = integrationTable.Rows[0]["FTPUsername"].ToString();
                myFTPCreds.password = integrationTable.Rows[0]["FTPPassword"].ToString();
                // IFNULL in the query turns a missing port into 0, so this conversion does not
                // meet a DBNull.
                myFTPCreds.port = Convert.ToInt32(integrationTable.Rows[0]["FTPPort"]);
            }
            else {
                myFTPCreds.isFtpEnabled = false;
            }
            MySqlConnection myConnection = new MySqlConnection(DataAccess.ConnectionString());
            // ImportData returns the path of the results file it wrote, and that file is read back
            // and parsed just below.
            string filenameExportedStr = sch_pay.ImportData(yearXXYY, myConnection, myFTPCreds);
            string filenameWithoutPath = Path.GetFileName(filenameExportedStr);
            //load the file as a string
            //analyze the file
            string fileContentStr = File.ReadAllText(filenameExportedStr);
            // The results layout accepts short lines; any rows are shown in gv_import with the
            // analysis grid hidden, and an empty result only raises a success alert.
            DataTable dtResults = ResultsFileContentsToTable(fileContentStr);
            if (dtResults.Rows.Count > 0)
            {
                gv_import.DataSource = dtResults;
                gv_import.DataBind();
                gv_import.Visible = true;
                gv_analyze.Visible = false;                
            }
            else {
                ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "alertScript", "<script language='javascript'>alert('Import Successful.'); </script>", false);
            }
        }

        protected void btn_analyze_from_ftp_Click(object sender, EventArgs e)
        {
            string yearXXYY = HttpContext.Current.Session["currentSQLYear"].ToString();            
            MySqlConnection myConnection = new MySqlConnection(DataAccess.ConnectionString());
            string ftpFileName="";
            string fileContentStr = "";
            string resultStr = "";            
            // DownloadFileFromFTP returns false only when an exception was caught; it also returns
            // true when nothing was downloaded.
            if (DownloadFileFromFTP(yearXXYY, myConnection, out ftpFileName, out fileContentStr, out resultStr))
            {
                // Content can be empty with a true result when no remote file matched ("There were
                // no matching files on server."), or when FTP is not configured or the protocol is
                // not recognised, where resultStr is still "Success".
                if (fileContentStr.Length == 0)
                {
                    // JavaScriptStringEncode escapes quotes and line breaks so the message stays
                    // inside the single-quoted alert string.
                    ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "alertScript", "<script language='javascript'>alert('" + HttpUtility.JavaScriptStringEncode(resultStr) + "'); </script>", false);
                }
                else {
                    // The mode is read again from preferences rather than taken from cb_company,
                    // so it follows the last value that was saved.
                    bool is_school_pay = Convert.ToBoolean(Common_thread_safe.LoadKeyValueFromPreference(0, -1, "SchoolPayImport_Is_School_Pay", "true", myConnection));
                    StartAnalyzing(yearXXYY, myConnection, fileContentStr, is_school_pay);
                }                                
            }
            else {
                // The exception message from the download step is appended to this fixed text,
                // encoded the same way as above.
                ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "alertScript", "<script language='javascript'>alert('There was an error downloading the file from the server.  " + HttpUtility.JavaScriptStringEncode(resultStr) + "'); </script>", false);
            }
        }

        #endregion
        /**************************************************************************************************************************/
        #region Methods
        protected void StartAnalyzing(string yearXXYY, MySqlConnection myConnection, string fileContentStr, bool is_school_pay)
        {
            // Takes raw file text through parsing and classification, then shows the preview grid;
            // empty text hides both grids.
            if (fileContentStr.Length > 0)
            {
                int districtNum = Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number);
                // Only the exact stored value "1" turns the building lookup on; the default "0" or
                // any other value leaves it off.
                bool use_lookup_table = (Common_thread_safe.LoadKeyValueFromPreference(0, -1, "SchoolPayImport_SchoolLookup", "0", myConnection) == "1");
                // With the lookup on, a building that has no mapped School ID stops the analysis
                // here, after LoadBuildingMap has queued its alert; the grids keep their previous
                // state.
                if (use_lookup_table && LoadBuildingMap(districtNum, myConnection) == "")
                {
                    return;
                }
                // Parsing fixes the column names (Student_ID, Transaction_Item_Number and so on)
                // that AnalyzeFileContents reads by name.
                DataTable dt_full_file = FileContentsToTable(fileContentStr);
                if (dt_full_file.Rows.Count > 0)
                {                    
                    int firstBuildingClientNumber = Convert.ToInt32(Lic_Specs_thread_safe.GetBuildings(yearXXYY, myConnection).Rows[0]["BuildingClientNumber"]);
                    // Besides returning the classified rows, this call enables the import button
                    // and stores the table in session for btn_import_Click.
                    var dt_analyze_results = AnalyzeFileContents(yearXXYY, myConnection, dt_full_file, is_school_pay);
                    if (dt_analyze_results.Rows.Count > 0)
                    {
                        gv_analyze.DataSource = dt_analyze_results;
                        gv_analyze.DataBind();
                    }
                    // A successful analysis swaps the grids, so the import grid from an earlier
                    // run is hidden behind the new preview.
                    gv_import.Visible = false;
                    gv_analyze.Visible = true;
                }
                else {
                    // When the file parsed to no rows, both grids are hidden and no analysis is
                    // stored.
                    gv_import.Visible = false;
                    gv_analyze.Visible = false;
                }
            }
            else {
                gv_import.Visible = false;
                gv_analyze.Visible = false;
            }
        }

        protected DataTable FileContentsToTable(string fileContentStr)
        {
            // Builds a record class at run time with six comma-separated fields read by position,
            // so a line such as "1001","Smith","Ann","A-77","12.5","2024:04:09 13:40:09" fills
            // Student_ID through TransactionDate in that order.
            FileHelpers.Dynamic.DelimitedClassBuilder cb = new FileHelpers.Dynamic.DelimitedClassBuilder("StudentResult", ",");
            // Blank lines are skipped, and since no leading lines are skipped every other line,
            // including the first, becomes a row.
            cb.IgnoreEmptyLines = true;
            cb.IgnoreFirstLines = 0;
            cb.AddField("Student_ID", typeof(System.String));
            cb.LastField.FieldQuoted = true;
            // OptionalForBoth lets a field appear either quoted or bare, and a quoted field may
            // contain commas without being split.
            cb.LastField.QuoteMode = FileHelpers.QuoteMode.OptionalForBoth;
            cb.AddField("LastName", typeof(System.String));
            cb.LastField.FieldQuoted = true;
            cb.LastField.QuoteMode = FileHelpers.QuoteMode.OptionalForBoth;
            cb.AddField("FirstName", typeof(System.String));
            cb.LastField.FieldQuoted = true;
            cb.LastField.QuoteMode = FileHelpers.QuoteMode.OptionalForBoth;
            cb.AddField("Transaction_Item_Number", typeof(System.String));
            cb.LastField.FieldQuoted = true;
            cb.LastField.QuoteMode = FileHelpers.QuoteMode.OptionalForBoth;
            cb.AddField("Item_Amount", typeof(System.String));
            cb.LastField.FieldQuoted = true;
            cb.LastField.QuoteMode = FileHelpers.QuoteMode.OptionalForBoth;
            cb.AddField("TransactionDate", typeof(System.String));
            cb.LastField.FieldQuoted = true;
            cb.LastField.QuoteMode = FileHelpers.QuoteMode.OptionalForBoth;
            Type recordType = cb.CreateRecordClass();
            // Each parsed record becomes a row whose columns carry the field names added above;
            // every value stays a string.
            DataTable dt = VelleLor.TextUtilities.StringToDataTable(fileContentStr, recordType);
            return dt;
        }

        protected DataTable ResultsFileContentsToTable(string fileContentStr)
        {
            
            // Parses the results file written by School_pay_in.ImportData; only Result is
            // required, so a line holding a single value still parses, with the other five columns
            // left empty.
            FileHelpers.Dynamic.DelimitedClassBuilder cb = new FileHelpers.Dynamic.DelimitedClassBuilder("Results", ",");
            // Unlike the input layout, blank lines are not skipped here.
            cb.IgnoreEmptyLines = false;
            cb.IgnoreFirstLines = 0;
            string fieldName = "Result";
            cb.AddField(fieldName, typeof(System.String));
            fieldName = "Transaction_Date";
            cb.AddField(fieldName, typeof(System.String));
            cb.LastField.FieldOptional = true;             
            fieldName = "Item_Amount";
            cb.AddField(fieldName, typeof(System.String));
            cb.LastField.FieldOptional = true; 
            fieldName = "Student_ID";
            cb.AddField(fieldName, typeof(System.String));
            cb.LastField.FieldOptional = true; 
            fieldName = "Student_Name";
            cb.AddField(fieldName, typeof(System.String));
            cb.LastField.FieldOptional = true;             
            fieldName = "Result_Of_Import";
            cb.AddField(fieldName, typeof(System.String));
            cb.LastField.FieldOptional = true;
            
            Type recordType = cb.CreateRecordClass();
            DataTable dt = VelleLor.TextUtilities.StringToDataTable(fileContentStr, recordType);
            return dt;
        }

        protected DataTable AnalyzeFileContents(string yearXXYY, MySqlConnection myConnection, DataTable dt, bool is_school_pay)
        {
            // Import is enabled as soon as analysis runs, even when the input table is empty.
            btn_import.Enabled = true;
            // With no input rows, this table stays without columns or rows, and that empty table
            // is what gets stored in session below.
            DataTable dt_results = new DataTable();            
            if (dt.Rows.Count > 0)
            {
                DataTable dt_students = new DataTable();
                DataRow drDataRow;

                // All eight columns are strings; FullName is left blank here and filled by
                // ImportTheData, while SortOrder and IsImport are helper columns that
                // ImportTheData reads and then removes.
                DataColumn dcTransNum = new DataColumn();
                dcTransNum.DataType = System.Type.GetType("System.String");
                dcTransNum.ColumnName = "TransNum";
                dcTransNum.Caption = "Transaction Number";
                dt_results.Columns.Add(dcTransNum);

                DataColumn dcTransDate = new DataColumn();
                dcTransDate.DataType = System.Type.GetType("System.String");
                dcTransDate.ColumnName = "TransDate";
                dcTransDate.Caption = "Transaction Date";
                dt_results.Columns.Add(dcTransDate);

                DataColumn dcAmount = new DataColumn();
                dcAmount.DataType = System.Type.GetType("System.String");
                dcAmount.ColumnName = "Amount";
                dcAmount.Caption = "Item Amount";
                dt_results.Columns.Add(dcAmount);

                DataColumn dcStudentID = new DataColumn();
                dcStudentID.DataType = System.Type.GetType("System.String");
                dcStudentID.ColumnName = "StudentID";
                dcStudentID.Caption = "Student ID";
                dt_results.Columns.Add(dcStudentID);

                DataColumn dcFullName = new DataColumn();
                dcFullName.DataType = System.Type.GetType("System.String");
                dcFullName.ColumnName = "FullName";
                dcFullName.Caption = "Student Name";
                dt_results.Columns.Add(dcFullName);

                DataColumn dcResult = new DataColumn();
                dcResult.DataType = System.Type.GetType("System.String");
                dcResult.ColumnName = "Result";
                dcResult.Caption = "Result";
                dt_results.Columns.Add(dcResult);

                DataColumn dcSortOrder = new DataColumn();
                dcSortOrder.DataType = System.Type.GetType("System.String");
                dcSortOrder.ColumnName = "SortOrder";
                dcSortOrder.Caption = "Sort Order";
                dt_results.Columns.Add(dcSortOrder);

                DataColumn dcIsImport = new DataColumn();
                dcIsImport.DataType = System.Type.GetType("System.String");
                dcIsImport.ColumnName = "IsImport";
                dcIsImport.Caption = "Is Import";
                dt_results.Columns.Add(dcIsImport);

                // Existing transactions are loaded once and then queried in memory for each file
                // row, instead of running one database query per row.
                DataTable dt_existing_zenretixTransaction_ids = School_pay_in.GetjmcTransactions(yearXXYY, myConnection);

                foreach (DataRow dr in dt.Rows)
                {
                    string transNumStr = dr["Transaction_Item_Number"].ToString();
                    // In School Pay mode a transaction number must contain a dash to count as new;
                    // for example "A-77" passes and "A77" does not.
                    bool trans_fits_school_pay = transNumStr.Contains("-");
                    string amountStr = dr["Item_Amount"].ToString();
                    string IDStr = dr["Student_ID"].ToString();
                    string transDateStr = dr["TransactionDate"].ToString();
                    // TransactionDate is split on colons and rebuilt as month/day/year, so
                    // "2024:04:09 13:40:09" gives ["2024","04","09 13","40","09"] and then
                    // "04/09/2024"; a value with fewer than three parts throws.
                    string[] transDateArray = transDateStr.Split(':');
                    transDateStr = transDateArray[1] + "/" + transDateArray[2].Split(' ')[0] + "/" + transDateArray[0];
                    drDataRow = dt_results.NewRow();
                    
                    // Single quotes are doubled so the number stays a valid DataTable.Select
                    // string literal; A'1 becomes 'A''1'.
                    string transNumFilterStr = transNumStr.Replace("'", "''");
                    // A file row counts as already imported when its number equals the stored
                    // PaymentTransactionID, the full Comment, or either of the two Comment
                    // substrings built by the transactions query.
                    DataRow[] dr_results = dt_existing_zenretixTransaction_ids.Select("PaymentTransactionID = '" + transNumFilterStr + "' OR Comment = '" + transNumFilterStr + "' OR Comment_Old_Entry = '" + transNumFilterStr + "' OR Comment_Old_Entry_2 = '" + transNumFilterStr + "' ");
                    // School Pay mode gives three outcomes (new with a dash, new without a dash,
                    // existing); the other mode only separates new from existing.
                    if (is_school_pay)
                    {
                        // A new number that contains a dash is the only case imported in this
                        // mode; the single & evaluates both sides but gives the same result as &&.
                        if (dr_results.Length == 0 & trans_fits_school_pay)
                        {
                            drDataRow["TransNum"] = transNumStr;
                            drDataRow["TransDate"] = transDateStr;
                            drDataRow["Amount"] = amountStr;
                            drDataRow["StudentID"] = IDStr;
                            drDataRow["Result"] = "OK - New Transaction";
                            drDataRow["SortOrder"] = "0";
                            drDataRow["IsImport"] = "1";
                        }
                        else if (dr_results.Length == 0 && trans_fits_school_pay == false)
                        {
                            // A number with no match but no dash is still reported as new, but it
                            // is flagged as an error and marked not to import.
                            drDataRow["TransNum"] = transNumStr;
                            drDataRow["TransDate"] = transDateStr;
                            drDataRow["Amount"] = amountStr;
                            drDataRow["StudentID"] = IDStr;
                            drDataRow["Result"] = "Error - Potentially Not Unique Transaction ID";
                            drDataRow["SortOrder"] = "1";
                            drDataRow["IsImport"] = "0";
                        }

                        else
                        {
                            // Any match makes the row existing and not imported, whether or not
                            // the number contains a dash.
                            drDataRow["TransNum"] = transNumStr;
                            drDataRow["TransDate"] = transDateStr;
                            drDataRow["Amount"] = amountStr;
                            drDataRow["StudentID"] = IDStr;
                            drDataRow["Result"] = "OK - Existing Transaction";
                            drDataRow["SortOrder"] = "1";
                            drDataRow["IsImport"] = "0";
                        }
                    }
                    else {
                        // Outside School Pay mode only the match decides: no match means import,
                        // and any match means skip.
                        if (dr_results.Length == 0)
                        {
                            drDataRow["TransNum"] = transNumStr;
                            drDataRow["TransDate"] = transDateStr;
                            drDataRow["Amount"] = amountStr;
                            drDataRow["StudentID"] = IDStr;
                            drDataRow["Result"] = "OK - New Transaction";
                            drDataRow["SortOrder"] = "0";
                            drDataRow["IsImport"] = "1";
                        }
                        else
                        {
                            drDataRow["TransNum"] = transNumStr;
                            drDataRow["TransDate"] = transDateStr;
                            drDataRow["Amount"] = amountStr;
                            drDataRow["StudentID"] = IDStr;
                            drDataRow["Result"] = "OK - Existing Transaction";
                            drDataRow["SortOrder"] = "1";
                            drDataRow["IsImport"] = "0";
                        }
                    }

                    dt_results.Rows.Add(drDataRow);
                }
                // SortOrder is text but holds only "0" or "1", so text order matches number order:
                // new rows come first, then the rest, each group ordered by StudentID.
                var dv = new DataView(dt_results);
                dv.Sort = "sortOrder, StudentID";
                dt_results = dv.ToTable();

            }
            // The session table is replaced on every analysis, even when it is empty, so the
            // import always works on the latest preview.
            Session["ImportScores_ImportFileDT"] = dt_results;
            return dt_results;
        }

        /// <summary>
        /// Returns every stored student and family transaction that has a non-empty Comment,
        /// together with the Comment substrings used for matching.
        /// </summary>
        protected DataTable GetjmcTransactions(string yearXXYY, MySqlConnection myConnection)
        {
            string slTable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("StudentLunchTransactions", yearXXYY);
            string clTable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("ContactLunchTransactions", yearXXYY);
            string stuTable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
            string conTable = "Contacts";            
            // The two substrings are taken from each Comment; for a 12-character comment,
            // Comment_Old_Entry starts at character 5 and asks for 9 characters but receives the 8
            // that remain, and Comment_Old_Entry_2 is characters 1 to 8. UNION then drops fully
            // duplicate rows.
            string sqlStr = @"SELECT slt.PaymentTransactionID AS PaymentTransactionID, slt.Comment AS Comment, SUBSTRING(slt.Comment, 5, length(slt.Comment) - 3) AS Comment_Old_Entry, SUBSTRING(slt.Comment, 1, 8) AS Comment_Old_Entry_2, slt.Amount AS Amount, s.StudentID AS UniqueID, CONCAT(s.LastName,', ',s.FirstName) AS FullName, 
                            '1' AS IsStudentTransaction FROM " + slTable + @" slt 
                            JOIN " + stuTable + @" s ON s.StuRefNum = slt.StuRefNum WHERE slt.Comment <> ''
                            UNION SELECT clt.PaymentTransactionID AS PaymentTransactionID, clt.Comment AS Comment, SUBSTRING(clt.Comment, 5, length(clt.Comment) - 3) AS Comment_Old_Entry, SUBSTRING(clt.Comment, 1, 8) AS Comment_Old_Entry_2, clt.Amount AS Amount, c.FamRefNum AS UniqueID, CONCAT(c.LastName,', ',c.FirstName) AS FullName, 
                            '0' AS IsStudentTransaction FROM " + clTable + @" clt 
                            JOIN " + conTable + @" c ON c.FamRefNum = clt.FamRefNum WHERE clt.Comment <> '';";
            // The result is a plain in-memory table that callers filter with Select rather than
            // querying again.
            DataTable dt_zenretix_transactions = DataAccess_thread_safe.RunSqlQuerywithDataTable(sqlStr, myConnection);            
            return dt_zenretix_transactions;
        }

        protected DataTable ImportTheData(string yearXXYY, MySqlConnection myConnection, int bldgNum, DataTable dt_full_file, int first_bldg_client_num)
        {
            
            // For each row marked IsImport = "1", finds the one matching student, chooses a price
            // group, and inserts a student or family transaction; the Result and SortOrder of
            // every row are rewritten for display.
            DataTable dt = dt_full_file;
            // Students and pricing groups are each loaded once before the loop and matched in
            // memory for every row.
            DataTable dt_students = GetStudents(yearXXYY, myConnection);
            DataTable dt_pricing_groups = GetAllPriceGroups(yearXXYY, myConnection);
            foreach (DataRow dr in dt.Rows)
            {
                string trans_id = dr["TransNum"].ToString();
                string trans_date_df;
                string amount_df;
                string student_id_df;
                string lunch_status_df;
                string trans_type_df;
                //-    ORIGINAL: 4/9/2024 13:40:09 = AFTER: 4/9/24
                DateTime trans_dateTime =  Convert.ToDateTime(dr["TransDate"]);
                // TransDate such as "04/09/2024" is parsed with the current culture, formatted as
                // a short date, and then passed to ReformatDateForMySQL for the insert.
                trans_date_df = Common_thread_safe.ReformatDateForMySQL(trans_dateTime.ToString("d"));
                
                // Amounts are stored as cents: "12.5" is read under the current culture and
                // becomes 1250, giving the string "1250".
                double amountDbl = Convert.ToDouble(dr["Amount"]) * 100;
                amount_df = amountDbl.ToString();
                student_id_df = dr["StudentID"].ToString();
                string importFlag_df = dr["IsImport"].ToString();                
                // Every imported row gets lunch status "0".
                lunch_status_df = "0";
                // Rows marked IsImport = "1" are the only ones that reach the database.
                if (importFlag_df == "1")
                {                    
                    // A blank transaction number is refused, since the number is what later runs
                    // use to detect the row as already imported.
                    if (String.IsNullOrEmpty(trans_id))
                    {
                        dr["Result"] = "Error - Transaction ID is blank.";
                        dr["SortOrder"] = 0;
                    }
                    else {
                        // A student with more than one RecordType 7 contact link shows up once per
                        // link in GetStudents, which is one way this lookup can return several
                        // rows.
                        DataRow[] dr_student = dt_students.Select("StudentID = '" + student_id_df.Replace("'", "''") + "'");
                        if (dr_student.Length > 1)
                        {
                            dr["Result"] = "Error - More than one student or family matched criteria. Student ID: " + student_id_df;
                            dr["SortOrder"] = 0;
                        }
                        else if (dr_student.Length == 1)
                        {
                            string priceGroupStr = "";
                            dr["FullName"] = dr_student[0]["fullName"].ToString();
                            string stuRefNumStr = dr_student[0]["StuRefNum"].ToString();
                            string famRefNumStr = dr_student[0]["FamRefNum"].ToString();
                            string pgStr = dr_student[0]["PriceGroup"].ToString();
                            // A price group stored on the student's earliest transaction wins;
                            // without one, the grade decides.
                            if (String.IsNullOrEmpty(pgStr))
                            {
                                int gradeInt = Convert.ToInt32(dr_student[0]["Grade"]);
                                // Grade 98 uses the student's AdultPriceGroupID instead of the
                                // grade ranges.
                                if (gradeInt == 98)
                                {
                                    priceGroupStr = dr_student[0]["AdultPriceGroupID"].ToString();
                                }
                                else {
                                    bool grade_match = false;
                                    // The first group whose FromGrade to ToGrade range contains
                                    // the grade wins; with groups 0–5 and 6–8, grade 7 picks the
                                    // second, and a grade outside every range leaves the price
                                    // group as "".
                                    foreach (DataRow dr_pg in dt_pricing_groups.Rows)
                                    {

                                        int fromGrade = Convert.ToInt32(dr_pg["FromGrade"]);
                                        int toGrade = Convert.ToInt32(dr_pg["ToGrade"]);
                                        // A group whose FromGrade is greater than its ToGrade runs
                                        // no iterations and so never matches.
                                        for (int gradeInner = fromGrade; gradeInner <= toGrade; gradeInner++)
                                        {
                                            if (gradeInner == gradeInt)
                                            {
                                                grade_match = true;
                                                break;
                                            }
                                        }
                                        if (grade_match)
                                        {
                                            priceGroupStr = dr_pg["PricingGroupID"].ToString();
                                            break;
                                        }
                                    }
                                }
                            }
                            else {
                                priceGroupStr = pgStr;
                            }
                            // The transaction type comes from the same PriceGroup value and falls
                            // back to "P" when that is empty.
                            trans_type_df = dr_student[0]["PriceGroup"].ToString();
                            if (String.IsNullOrEmpty(trans_type_df))
                            {
                                trans_type_df = "P";
                            }
                            bool successful;                            
                            // FamRefNum "0" is what the second branch of GetStudents gives
                            // students with no RecordType 7 contact, so they are written to the
                            // student table; every other student's payment goes to the family's
                            // contact table.
                            if (famRefNumStr == "0")
                            {
                                successful = ImportStudentTransaction(trans_id, amount_df,  stuRefNumStr, trans_date_df, priceGroupStr, trans_type_df, lunch_status_df, yearXXYY, myConnection);
                            }
                            else { 
                                successful = ImportFamilyTransaction(trans_id, amount_df, famRefNumStr, trans_date_df, trans_type_df, lunch_status_df, yearXXYY, myConnection);
                            }
                            // Successes get SortOrder 2 so they are listed after errors (0) and
                            // unmatched rows (1).
                            if (successful)
                            {
                                dr["Result"] = "Success - Transaction Imported.";
                                dr["SortOrder"] = 2;
                            }
                            else {
                                dr["Result"] = "Error - Transaction Unable to be Imported.";
                                dr["SortOrder"] = 0;
                            }

                        }
                        else {
                            // When no student matched, the row gets SortOrder 1, so it sorts
                            // between errors and successes.
                            dr["Result"] = "No student or family matched criteria for transaction number: " + trans_id;
                            dr["SortOrder"] = 1;
                        }
                    }                    
                }                
                else {
                    // Rows that were not imported keep the SortOrder from the analysis ("1") and
                    // only get new result text.
                    dr["Result"] = "OK - Transaction Already Imported";
                }
            }

            // Sorting then happens by outcome and, within each outcome, by the student name filled
            // in above; rows with no match keep a blank name.
            var dv = new DataView(dt);
            dv.Sort = "sortOrder, [FullName]";
            dt = dv.ToTable();
            // The helper columns are removed after sorting so the grid shows only the transaction
            // fields and outcomes.
            dt.Columns.Remove("sortOrder");
            dt.Columns.Remove("IsImport");
            gv_import.DataSource = dt;
            gv_import.DataBind();
            // Clearing the session table and disabling the button together make sure the same
            // analysis cannot be imported twice.
            Session["ImportScores_ImportFileDT"] = null;
            btn_import.Enabled = false;
            gv_import.Visible = true;
            gv_analyze.Visible = false;
            return dt;
        }

        protected DataTable GetStudents(string yearXXYY, MySqlConnection myConnection)
        {
            // Returns one row per matching student with StudentID, StuRefNum, grade, adult and
            // earliest-transaction price groups, lunch status, and the FamRefNum used to pick the
            // target table.
            string studentsTableWithYear = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
            string studentsLunchTransactionsTableWithYear = SqlTableDefinitions_Thread_Safe.GetAYearTablename("StudentLunchTransactions", yearXXYY);
            string studentLunchTableWithYear = SqlTableDefinitions_Thread_Safe.GetAYearTablename("StudentLunch", yearXXYY);
            string kindergarternGroupsStr = "static_kindergartengroups";
            string contactRefTable = "StuContactRef";
            string contactsTable = "Contacts";
            // The first branch takes students linked to a contact by a StuContactRef RecordType 7
            // row and names them from the contact; the second takes unlinked students who have at
            // least one transaction, with FamRefNum '0'. Both keep only IsMember = 1, map grade 0
            // to the kindergarten group's grade value, and take PriceGroup from the earliest
            // transaction by TransactionDate then AutoSequenceID.
            string sqlStr = @"SELECT DISTINCT CONCAT(c.FirstName, ' ',c.LastName) AS FullName, s.studentID, s.stuRefNum, (CASE WHEN s.Grade = 0 THEN kgg.KindergartenGroupGradeValue ELSE s.Grade END) AS 'Grade', 
                            s.AdultPriceGroupID, t.PriceGroup, sl.LunchStatus,'1' IsContactTransactionElgible, scr.FamRefNum AS FamRefNum FROM " + studentsTableWithYear + @" s JOIN " + contactRefTable + @" scr ON s.StuRefNum = scr.StuRefNum
                            AND scr.RecordType = 7
                            JOIN " + contactsTable + @" c ON c.FamRefNum = scr.FamRefNum
                            LEFT JOIN " + studentsLunchTransactionsTableWithYear + @" t ON t.StuRefNum = s.StuRefNum             
                            AND t.AutoSequenceID = (SELECT AutoSequenceID FROM " + studentsLunchTransactionsTableWithYear + @" WHERE StuRefNum = s.StuRefNum ORDER BY TransactionDate, AutoSequenceID LIMIT 0,1)
                            LEFT JOIN " + studentLunchTableWithYear + @" sl ON s.StuRefNum = sl.StuRefNum
                            JOIN " + kindergarternGroupsStr + @" kgg ON s.KindergartenGroup = kgg.KindergartenGroupType WHERE IsMember = 1
                            UNION 
                            SELECT DISTINCT CONCAT(s.FirstName, ' ',s.LastName) AS FullName, s.studentID, s.stuRefNum, (CASE WHEN s.Grade = 0 THEN kgg.KindergartenGroupGradeValue ELSE s.Grade END) AS 'Grade',
                            s.AdultPriceGroupID, t.PriceGroup, sl.LunchStatus,'0' IsContactTransactionElgible,'0' AS FamRefNum FROM " + studentsTableWithYear + @" s
                            JOIN " + studentsLunchTransactionsTableWithYear + @" t ON t.StuRefNum = s.StuRefNum             
                            AND t.AutoSequenceID = (SELECT AutoSequenceID FROM " + studentsLunchTransactionsTableWithYear + @" WHERE StuRefNum = s.StuRefNum ORDER BY TransactionDate, AutoSequenceID LIMIT 0,1)
                            LEFT JOIN " + studentLunchTableWithYear + @" sl ON s.StuRefNum = sl.StuRefNum
                            JOIN " + kindergarternGroupsStr + @" kgg ON s.KindergartenGroup = kgg.KindergartenGroupType 
                            WHERE IsMember = 1 AND s.StuRefNum NOT IN (SELECT s.StuRefNum FROM " + studentsTableWithYear + @" s JOIN " + contactRefTable + @" scr ON scr.StuRefNum = s.StuRefNum AND scr.RecordType = 7)
                            ORDER BY StudentID ";
            DataTable dt_students = DataAccess_thread_safe.RunSqlQuerywithDataTable(sqlStr, myConnection);
            return dt_students;
        }

        protected DataTable GetAllPriceGroups(string yearXXYY, MySqlConnection myConnection)
        {            
            string pricingGroupsTable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("MealPrices_PricingGroups", yearXXYY);            
            // There is no ORDER BY, so when grade ranges overlap, which group ImportTheData picks
            // first depends on the order in which the database returns rows.
            string sqlStr = "SELECT PricingGroupID, FromGrade,ToGrade FROM " + pricingGroupsTable + ";";
            DataTable dt_pricing_groups = DataAccess_thread_safe.RunSqlQuerywithDataTable(sqlStr, myConnection);
            return dt_pricing_groups;
        }

        /// <summary>
        /// Inserts one student lunch transaction and returns false when the statement throws;
        /// Comment holds the transaction number, which is how a later analysis finds it as
        /// existing.
        /// </summary>
        protected bool ImportStudentTransaction(string trans_id, string amount, string stuRefNum, string transaction_date, string price_group, string lunch_status, string trans_type, string yearXXYY, MySqlConnection myConnection)
        {
            string slTable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("StudentLunchTransactions", yearXXYY);
            bool successful = true;          
            // Text values are escaped with MySqlHelper.EscapeString and quoted, while StuRefNum is
            // written unquoted as a number; UpdateDate is set by the database with NOW().
            string sqlStr = "INSERT INTO " + slTable + " (StuRefNum, Amount, TransActionDate, TransactionType, POSLocation, IsBeenDeleted, PriceGroup, LunchStatus, Comment, UpdateDate) " +
                            "VALUES (" + stuRefNum + ", '" + MySqlHelper.EscapeString(amount) + "', '" + MySqlHelper.EscapeString(transaction_date) + "', '" + MySqlHelper.EscapeString(trans_type) + "', '', '0', '" + MySqlHelper.EscapeString(price_group) + "', '" + MySqlHelper.EscapeString(lunch_status) + "', '" + MySqlHelper.EscapeString(trans_id) + "', NOW());";
            try
            {
                DataAccess_thread_safe.RunNonQueryTransaction(sqlStr, myConnection);
            }
            catch (Exception ex)
            {
                String errorStr = ex.Message;                
                // Any exception from the insert only makes this method return false, which
                // ImportTheData turns into an error row.
                successful = false;
            }
            return successful;
        }

        /// <summary>
        /// Inserts a family-level transaction into the contact table with StuRefNum 0, POSLocation
        /// 'SCHOOLPAY' and IsUsed 1; as with students, Comment holds the transaction number for
        /// later matching.
        /// </summary>
        protected bool ImportFamilyTransaction(string trans_id, string amount, string famRefNum, string transaction_date, string lunch_status, string trans_type, string yearXXYY, MySqlConnection myConnection)
        {
            string clTable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("ContactLunchTransactions", yearXXYY);            
            bool successful = true;
            string sqlStr = "INSERT INTO " + clTable + " (FamRefNum, Amount, TransActionDate, StuRefNum, TransactionType, IsBeenDeleted, LunchStatus, POSLocation, Comment, IsUsed, UpdateDate) " +
                            "VALUES (" + famRefNum + ", '" + MySqlHelper.EscapeString(amount) + "', '" + MySqlHelper.EscapeString(transaction_date) + "', 0, '" + MySqlHelper.EscapeString(trans_type) + "', '0', '" + MySqlHelper.EscapeString(lunch_status) + "', 'SCHOOLPAY', '" + MySqlHelper.EscapeString(trans_id) + "', 1, NOW());";

            try
            {
                // Exceptions are handled the same way as for student inserts: the method returns
                // false.
                DataAccess_thread_safe.RunNonQueryTransaction(sqlStr, myConnection);
            }
            catch (Exception ex)
            {
                string errorStr = ex.Message;
                successful = false;
            }
            return successful;
        }

        protected bool DownloadFileFromFTP(string yearXXYY, MySqlConnection myConnection, out string ftpFileName, out string fileContentStr, out string resultStr)
        {
            // Returns true with empty outputs unless an exception occurs; on success with a
            // matching file, ftpFileName and fileContentStr hold the newest matching file's name
            // and text.
            ftpFileName = "";
            fileContentStr = "";
            resultStr = "Success";
            bool boolResult = true;
            string myConString = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Integrations", yearXXYY);
            DataTable integrationTable = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT VendorID, VendorName, IsEnabled, WriteHour, WriteMinute, IsFTPEnabled, FTPProtocol, FTPHost, FTPUsername, FTPPassword, IFNULL(FTPPort,0) AS FTPPort " +
                                "FROM " + myConString +
                                " WHERE IsEnabled IN (0,1) AND VendorID=" + ((int)ZENRETIXClasses.Enumerated_Settings.Enum_IntegrationVendors.SchoolPay).ToString() + " AND IsFTPEnabled=1;", myConnection);
            ExportUtilities_thread_safe.FTPExportCredentials myFTPCreds = default(ExportUtilities_thread_safe.FTPExportCredentials);
            // Exactly one configuration row is needed; otherwise FTP counts as disabled and the
            // method returns true without connecting.
            if (integrationTable.Rows.Count == 1)
            {
                myFTPCreds.isFtpEnabled = Convert.ToBoolean(integrationTable.Rows[0]["IsFTPEnabled"]);
                myFTPCreds.protocol = integrationTable.Rows[0]["FTPProtocol"].ToString();
                myFTPCreds.host = integrationTable.Rows[0]["FTPHost"].ToString();
                myFTPCreds.username = integrationTable.Rows[0]["FTPUsername"].ToString();
                myFTPCreds.password = integrationTable.Rows[0]["FTPPassword"].ToString();
                myFTPCreds.port = Convert.ToInt32(integrationTable.Rows[0]["FTPPort"]);
            }
            else
            {
                myFTPCreds.isFtpEnabled = false;
            }
            if (myFTPCreds.isFtpEnabled)
            {
                try
                {
                    // The remote file is first downloaded into a new temporary file and then read
                    // back as text.
                    string tempFilePath = Path.GetTempFileName();                    
                    using (FileStream stream = new FileStream(tempFilePath, FileMode.Create))
                    {
                        string ftpLocation = Common_thread_safe.LoadKeyValueFromPreference(0, -1, "SchoolPayImport_GradeItems_ExportLocation", "/", myConnection);
                        string filenameBaseStr = Common_thread_safe.LoadKeyValueFromPreference(0, -1, "SchoolPayImport_GradeItems_FilenameBase", "", myConnection);
                        // The listing pattern is the saved base name plus " *", so a base of
                        // "payments" lists names matching "payments *".
                        string queryString = filenameBaseStr + " *";
                        
                        // Protocol names are compared case-sensitively against "FTP", "FTPS" and
                        // "SFTP"; any other value downloads nothing and leaves the outputs empty.
                        if ((myFTPCreds.protocol.Equals("FTP")) || (myFTPCreds.protocol.Equals("FTPS")))
                        {
                            KellermanSoftware.NetFtpLibrary.FTP ftp = new KellermanSoftware.NetFtpLibrary.FTP(ExportUtilities_thread_safe.KELLERMAN_USERNAME_SFTP_old, ExportUtilities_thread_safe.KELLERMAN_FTP_LICENSE);
                            ftp.HostAddress = myFTPCreds.host;
                            ftp.UserName = myFTPCreds.username;
                            ftp.Password = myFTPCreds.password;
                            // Port 0, which is also what a NULL port becomes through IFNULL, keeps
                            // the library's default port.
                            if (myFTPCreds.port != 0)
                            {
                                ftp.Port = myFTPCreds.port;
                            }
                            if (myFTPCreds.protocol.Equals("FTPS"))
                            {
                                // FTPS differs from plain FTP only by turning on SSL on the same
                                // client.
                                ftp.EnableSSL = true;
                            }
                            ftp.Timeout = 10000;
                            ftp.Connect();
                            ftp.CurrentDirectory = ftpLocation;
                            List<KellermanSoftware.NetFtpLibrary.FTPFileInfo> sortedDirectoryListing = ftp.GetDirectoryListing(queryString, false);
                            if (sortedDirectoryListing.Count > 0)
                            {
                                // The listing is sorted on modification time and the first entry
                                // is taken as the file to download.
                                ftp.SortDirectoryListing(sortedDirectoryListing, false, KellermanSoftware.NetFtpLibrary.FtpSortColumn.ModificationTime, false);
                                ftpFileName = sortedDirectoryListing[0].FileName;
                                // The download is started asynchronously and then polled every 100
                                // ms, so it finishes before the stream is closed and the file is
                                // read.
                                ftp.DownloadStreamAsync(stream, ftpFileName);
                                while (ftp.IsBusy)
                                {
                                    System.Threading.Thread.Sleep(100);
                                }
                            }
                            else {
                                resultStr = "There were no matching files on server.";
                            }
                            ftp.Disconnect();
                            ftp.Dispose();
                        }
                        else if (myFTPCreds.protocol.Equals("SFTP"))
                        {
                            // SFTP follows the same steps with the SFTP client, which has no SSL
                            // switch.
                            KellermanSoftware.NetSFtpLibrary.SFTP sftp = new KellermanSoftware.NetSFtpLibrary.SFTP(ExportUtilities_thread_safe.KELLERMAN_USERNAME_SFTP_3, ExportUtilities_thread_safe.KELLERMAN_SFTP_LICENSE_3);
                            sftp.HostAddress = myFTPCreds.host;
                            sftp.UserName = myFTPCreds.username;
                            sftp.Password = myFTPCreds.password;
                            if (myFTPCreds.port != 0)
                            {
                                sftp.Port = myFTPCreds.port;
                            }
                            sftp.Timeout = 10000;
                            sftp.Connect();
                            sftp.CurrentDirectory = ftpLocation;
                            List<KellermanSoftware.NetSFtpLibrary.FTPFileInfo> sortedDirectoryListing = sftp.GetDirectoryListing(queryString, false);
                            if (sortedDirectoryListing.Count > 0)
                            {
                                sftp.SortDirectoryListing(sortedDirectoryListing, false, KellermanSoftware.NetSFtpLibrary.FtpSortColumn.ModificationTime, false);
                                ftpFileName = sortedDirectoryListing[0].FileName;                                
                                sftp.DownloadStreamAsync(stream, ftpFileName);
                                while (sftp.IsBusy)
                                {
                                    System.Threading.Thread.Sleep(100);
                                }
                            }
                            else
                            {
                                resultStr = "There were no matching files on server.";
                            }
                            sftp.Disconnect();
                            sftp.Dispose();
                        }
                        // The stream is closed before the temporary file is read, so the
                        // downloaded bytes are written out first.
                        stream.Close();
                    }
                    // The temp file is read only when a file name was found, so a missing match
                    // leaves fileContentStr empty for the caller to report.
                    if (ftpFileName != "")
                    {
                        fileContentStr = File.ReadAllText(tempFilePath);
                    }
                }
                catch (Exception ex)
                {
                    // Connection, listing or download errors come back as the exception message
                    // together with a false result.
                    resultStr = ex.Message;
                    boolResult = false;
                }
            }
            return boolResult;
        }


        protected string LoadBuildingMap(int bldgNum, MySqlConnection myConnection)
        {
            // Looks up the School ID mapped to a building; an empty result means no mapping and
            // also queues a browser alert.
            string bldgKeyStr = bldgNum.ToString();
            // The key pads the number to four digits, so 42 reads "SchoolPayImport_Building_0042";
            // longer numbers such as 12345 are kept as they are.
            string resultStr = Common_thread_safe.LoadKeyValueFromPreference(0, -1, "SchoolPayImport_Building_" + bldgKeyStr.PadLeft(4, '0'), "", myConnection);
            if (resultStr == "")
            {
                // The alert uses a double-quoted JavaScript string, and the building number is
                // inserted into it without encoding.
                ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "warningScript", "<script language='javascript'>alert(\"There is no School ID mapped to ZENRETIX building '" + bldgKeyStr + "'.\"); </script>", false);  
            }
            
            return resultStr;            
        }

        #endregion

    }
}
