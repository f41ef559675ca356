/*
 * Runs two endless background loops per database connection. One walks every school year that has
 * data and dispatches each configured vendor integration; the other syncs online payment
 * transactions and runs the auto-pay tasks. Both sleep between passes and skip their work while
 * Global_Updating.DbUpdateRequired is set. A failure inside a pass is written by
 * WriteToErrorLogFileNoSession into a per-database folder under App_Data/Logs, which it creates on
 * demand. The application and session handlers stop Hangfire at shutdown, report requests and
 * server errors to SiteMonitor, keep error details in the cache, send new sessions to the updating
 * page during a database update, and rebuild a signed-in user's session from the forms ticket and
 * two cookies.
 */
using System;
using System.Web;
using Hangfire;
using MySql.Data.MySqlClient;
using BririVio;
using System.Runtime.CompilerServices;
using System.Collections.Generic;
using System.Configuration;
using Ical.Net;
using Ical.Net.CalendarComponents;

using ExportUtilities_thread_safe;
using SolviVex;
using GalmeNia;
using Lic_Specs_thread_safe;
using System.Web.Configuration;
using System.Threading;
using System.Web.Security;
using System.IO;
using System.Web.Hosting;
using System.Xml.Serialization;
using ParentPortalPaymentAPI.api;
using ZENRETIX.Integration;
using System.Diagnostics;
using ZENRETIXSiteMonitor;
using System.Data;
using OnlinePayments;

namespace ZENRETIX
{
    public partial class Global : System.Web.HttpApplication
    {

        /// <summary>
        /// Worker body for the integrations loop. Once the loop starts it does not return. It
        /// writes progress and result by reference, so whoever holds the worker can read the
        /// current status text and a rough percentage while it runs.
        /// </summary>
        private static void worker_RunIntegrations(ref int progress, ref object result, params object[] arguments)
        {

            // The worker is started with the database connection as its first argument, and every
            // query and integration in the loop uses this one connection.
            MySqlConnection myConnection = (MySqlConnection)arguments[0];

            // A connection string containing SANDBOX in any letter case makes the worker return at
            // once, before the loop, so no integrations run against that database.
            if (myConnection.ConnectionString.ToUpper().Contains("SANDBOX"))
            {
                return;
            }

            // Each pass visits all years and vendors and then sleeps five minutes. The loop has no
            // exit, so the thread lives as long as the process.
            while (true)
            {
                // Set at the start of every pass, before the update check, so a skipped pass still
                // reports Running until the sleep status replaces it.
                result = "Running";
                progress = 0;

                // While a database update is pending the whole pass is skipped, but the sleep
                // below still runs, so the check repeats every five minutes.
                if (Global_Updating.DbUpdateRequired == false)
                {
                    try
                    {

                        // Start of scheduled ongoing integrations

                        string schoolYear = "";
                        Int16 yearAsOfFall = 0;
                        // yearAsOfFall is the current year; each visited year is compared against
                        // it below to decide which vendors run.
                        Common_thread_safe.GetCurrentYearVars(out schoolYear, out yearAsOfFall, myConnection);

                        List<Int16> years = new List<short>();
                        // Probes every year from 2009 through 2026 inclusive and keeps only those
                        // with school-year data. The list can end up empty, and then the pass does
                        // nothing.
                        for (int y = 2009; y <= 2026; y++)
                        {
                            if (SqlGenericFunctions_thread_safe.DoesSchoolYearDataExist(Convert.ToInt16(y), myConnection))
                            {
                                years.Add(Convert.ToInt16(y));
                            }
                        }
                        // Reversing puts the newest year with data first, so its rows are handled
                        // before older years are scanned.
                        years.Reverse();

                        foreach (Int16 thisYearAsOfFall in years)
                        {

                            // Builds the four-digit school-year code from the last two digits of
                            // the fall year and of the following year, each zero-padded. For
                            // example, 2024 gives 24 and 25, producing 2425, and 2009 gives 0910.
                            string thisSchoolYear = $"{thisYearAsOfFall % 100:00}{(thisYearAsOfFall + 1) % 100:00}";
                            short buildingID;
                            // Only the first specs record returned for the year is used. Its
                            // lic_State decides below whether a past year's RalvoBex job is
                            // managed.
                            Lic_Specs_thread_safe.SchoolSpecsData mySpecs = Lic_Specs_thread_safe.GetNuggetSpecs(thisSchoolYear, out buildingID, myConnection)[0];

                            // Each school year has its own Integrations table, so the vendor list
                            // and schedule are read per year.
                            string integrationsTable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Integrations", thisSchoolYear);
                            // FTPPort is wrapped in IFNULL so a missing port arrives as 0 and
                            // Convert.ToInt32 below gets a number.
                            DataTable dt = DataAccess_thread_safe.RunSqlQuerywithDataTable(
                            "SELECT VendorID, VendorName, IsEnabled, IsScheduledUpdateEnabled, WriteHour, WriteMinute, " +
                            "IsFTPEnabled, IsSendZipFile, FTPProtocol, FTPHost, FTPUsername, FTPPassword, IFNULL(FTPPort,0) AS FTPPort " +
                            "FROM " + integrationsTable, myConnection);

                            // Row index i also drives the progress value, which climbs from 0
                            // toward 99 across the vendors of one year and starts over for the
                            // next year.
                            for (int i = 0; i < dt.Rows.Count; i++) //loop thru each vendor
                            {
                                // Resetting to 1 at the top of each row means a vendor skipped for
                                // being disabled or from a past year shows 1 rather than a running
                                // percentage.
                                progress = 1;

                                // VendorID is cast straight to the Vendors enum. An ID with no
                                // matching case in the switch below passes through without any
                                // export or import.
                                Vendors fileFormatType = (Vendors)Convert.ToInt16(dt.Rows[i]["VendorID"]);
                                // WriteHour and WriteMinute are only handed on to each integration
                                // with the year; this loop does not compare them to the clock
                                // itself.
                                int thisWriteHour = Convert.ToInt16(dt.Rows[i]["WriteHour"]);
                                int thisWriteMinute = Convert.ToInt16(dt.Rows[i]["WriteMinute"]);
                                bool isScheduledUpdateEnabled = Convert.ToBoolean(dt.Rows[i]["IsScheduledUpdateEnabled"]);

                                bool isIntegrationEnabled = Convert.ToBoolean(dt.Rows[i]["IsEnabled"]);
                                // A new credentials object for each row keeps one vendor's FTP
                                // settings from carrying over to the next.
                                FTPExportCredentials thisftpExportCredentials = new FTPExportCredentials();
                                thisftpExportCredentials.isFtpEnabled = Convert.ToBoolean(dt.Rows[i]["IsFTPEnabled"]);
                                thisftpExportCredentials.protocol = dt.Rows[i]["FTPProtocol"].ToString();
                                thisftpExportCredentials.host = dt.Rows[i]["FTPHost"].ToString();
                                thisftpExportCredentials.username = dt.Rows[i]["FTPUsername"].ToString();
                                thisftpExportCredentials.password = dt.Rows[i]["FTPPassword"].ToString();
                                thisftpExportCredentials.port = Convert.ToInt32(dt.Rows[i]["FTPPort"]);
                                thisftpExportCredentials.isIntegrationEnabled = isIntegrationEnabled;
                                thisftpExportCredentials.isSendZipFile = Convert.ToBoolean(dt.Rows[i]["IsSendZipFile"]);
                                // Key-based login is off by default and is switched on only in the
                                // two Canvas cases.
                                thisftpExportCredentials.isPrivateKey = false;


                                // Exports and imports run only for the current school year; older
                                // years with data are visited only for the RalvoBex sync handling
                                // further down.
                                if (thisYearAsOfFall == yearAsOfFall)
                                {

                                    // A disabled vendor is skipped here, while the RalvoBex block
                                    // below still runs with the enabled flag so it can manage its
                                    // sync job accordingly.
                                    if (thisftpExportCredentials.isIntegrationEnabled == true)
                                    {
                                        result = $"Working on {Enum.GetName(typeof(Vendors), fileFormatType)} for Year as of fall: {thisYearAsOfFall}";
                                        // Progress is the share of rows already handled, scaled to
                                        // 99 and truncated. With 8 vendor rows and i = 3, 3 / 8 *
                                        // 99 = 37.125, which gives 37.
                                        progress = (Int32)(((Double)i / dt.Rows.Count) * 99);
                                        // Each case builds a new exporter or importer and calls it
                                        // once: output classes use CreateExport and input classes
                                        // use ImportData.
                                        switch (fileFormatType)
                                        {

                                            case Vendors.canvas:

                                                // isPrivateKey is set before the call so the export
                                                // sees key-based login. The list of Canvas files to
                                                // send is reloaded from saved preferences on every
                                                // pass.
                                                thisftpExportCredentials.isPrivateKey = true;
                                                canvas_output myReport1 = new canvas_output();
                                                ZENRETIX.Integration.SFTP_Default_Values.Canvas_Files_to_Send canvasFiles = Canvas_Configuration_Panel.Load_Canvas_Preferences(myConnection);
                                                myReport1.CreateExport(thisSchoolYear, thisWriteHour, thisWriteMinute, myConnection, thisftpExportCredentials, canvasFiles);
                                                break;

                                            case Vendors.canvas_in:
                                                // The Canvas import also uses key-based login, set
                                                // before ImportData reads the credentials.
                                                thisftpExportCredentials.isPrivateKey = true;
                                                ZENRETIX.Integration.Canvas_In myImport14 = new ZENRETIX.Integration.Canvas_In();
                                                myImport14.ImportData(thisSchoolYear, thisWriteHour, thisWriteMinute, myConnection, thisftpExportCredentials);
                                                break;


                                            case Vendors.CMERDC:
                                                cmerdc_output myReport2 = new cmerdc_output();
                                                myReport2.CreateExport(thisSchoolYear, thisWriteHour, thisWriteMinute, myConnection, thisftpExportCredentials);
                                                break;

                                            case Vendors.Schoology:
                                                schoology_output myReport3 = new schoology_output();
                                                myReport3.CreateExport(thisSchoolYear, thisWriteHour, thisWriteMinute, myConnection, thisftpExportCredentials);
                                                break;

                                            case Vendors.Clever:
                                                clever_output myReport4 = new clever_output();
                                                myReport4.CreateExport(thisSchoolYear, thisWriteHour, thisWriteMinute, myConnection, thisftpExportCredentials);
                                                break;

                                            case Vendors.Schoology_IN:
                                                schoology_in myImport6 = new schoology_in();
                                                myImport6.ImportData(thisSchoolYear, thisWriteHour, thisWriteMinute, myConnection, thisftpExportCredentials);
                                                break;

                                            case Vendors.tableau_zip:
                                                tableau_output myReport7 = new tableau_output();
                                                myReport7.CreateExport(thisSchoolYear, thisWriteHour, thisWriteMinute, myConnection, thisftpExportCredentials);
                                                break;

                                            // The OneRoster cases share one exporter class and
                                            // differ only in the suffix string: empty here, and 2
                                            // to 6 in the cases that follow.
                                            case Vendors.oneroster:
                                                oneroster_output myReport8 = new oneroster_output();
                                                myReport8.CreateExport(thisSchoolYear, thisWriteHour, thisWriteMinute, myConnection, thisftpExportCredentials, "");
                                                break;
                                            case Vendors.oneroster2:
                                                oneroster_output myReport18 = new oneroster_output();
                                                myReport18.CreateExport(thisSchoolYear, thisWriteHour, thisWriteMinute, myConnection, thisftpExportCredentials, "2");
                                                break;
                                            case Vendors.oneroster3:
                                                oneroster_output myReport19 = new oneroster_output();
                                                myReport19.CreateExport(thisSchoolYear, thisWriteHour, thisWriteMinute, myConnection, thisftpExportCredentials, "3");
                                                break;
                                            case Vendors.oneroster4:
                                                oneroster_output myReport36 = new oneroster_output();
                                                myReport36.CreateExport(thisSchoolYear, thisWriteHour, thisWriteMinute, myConnection, thisftpExportCredentials, "4");
                                                break;
                                            case Vendors.oneroster5:
                                                oneroster_output myReport37 = new oneroster_output();
                                                myReport37.CreateExport(thisSchoolYear, thisWriteHour, thisWriteMinute, myConnection, thisftpExportCredentials, "5");
                                                break;
                                            case Vendors.oneroster6:
                                                oneroster_output myReport38 = new oneroster_output();
                                                myReport38.CreateExport(thisSchoolYear, thisWriteHour, thisWriteMinute, myConnection, thisftpExportCredentials, "6");
                                                break;

                                            case Vendors.PRIVARO_BusInfo:
                                                import_privaro_bus myImport9 = new import_privaro_bus();
                                                myImport9.ImportData(thisSchoolYear, thisWriteHour, thisWriteMinute, myConnection, thisftpExportCredentials);
                                                break;

                                            // This case and rSchoolToday receive no FTP
                                            // credentials, only the year, schedule and connection.
                                            case Vendors.google_classroom_out:
                                                google_classroom_out myImport12 = new google_classroom_out();
                                                myImport12.ImportData(thisSchoolYear, thisWriteHour, thisWriteMinute, myConnection);
                                                break;

                                            // Both SpEd forms cases use the same class but call
                                            // separate methods, one for IEP snapshot PDFs and one
                                            // for 504 plan PDFs.
                                            case Vendors.EmbarkEasySpedFormsIEPSnapshotIntegration:
                                                SpEdForms myIepSnapshotImport = new SpEdForms();
                                                myIepSnapshotImport.ImportSpEdFormsIepSnapshotPDFsAfterTimeCheck(thisSchoolYear, thisWriteHour, thisWriteMinute, myConnection, thisftpExportCredentials);
                                                break;
                                            case Vendors.EmbarkEasySpedForms504PlanIntegration:
                                                SpEdForms my504PlanImport = new SpEdForms();
                                                my504PlanImport.ImportSpEdForms504PlanPDFsAfterTimeCheck(thisSchoolYear, thisWriteHour, thisWriteMinute, myConnection, thisftpExportCredentials);
                                                break;
                                            case Vendors.rSchoolTodayIntegration:
                                                rSchoolToday_Integration myImport15 = new rSchoolToday_Integration();
                                                myImport15.ImportData(thisSchoolYear, thisWriteHour, thisWriteMinute, myConnection);
                                                break;
                                            case Vendors.Apptegy_out:
                                                Apptegy_output myReport16 = new Apptegy_output();
                                                // As with Canvas, Lab5, School_Link and Otus, the
                                                // file list is read from saved preferences right
                                                // before the export, so a change takes effect on the
                                                // next pass.
                                                ZENRETIX.Integration.SFTP_Default_Values.Apptegy_Files_to_Send apptegyFiles = Apptegy_Configuration_Panel.Load_Apptegy_Preferences(myConnection);
                                                myReport16.CreateExport(thisSchoolYear, thisWriteHour, thisWriteMinute, myConnection, thisftpExportCredentials, apptegyFiles);
                                                break;
                                            case Vendors.school_pay_in:
                                                ZENRETIX.Integration.School_pay_in myImport17 = new ZENRETIX.Integration.School_pay_in();
                                                myImport17.ImportData(thisSchoolYear, thisWriteHour, thisWriteMinute, myConnection, thisftpExportCredentials);
                                                break;
                                            case Vendors.InTouch_out:
                                                ZENRETIX.Integration.InTouch_out myReport22 = new ZENRETIX.Integration.InTouch_out();
                                                myReport22.CreateExport(thisSchoolYear, thisWriteHour, thisWriteMinute, myConnection, thisftpExportCredentials);
                                                break;
                                            case Vendors.Lab5:
                                                ZENRETIX.Integration._5_Lab_export myReport17 = new ZENRETIX.Integration._5_Lab_export();
                                                ZENRETIX.Integration.SFTP_Default_Values._5_Lab_Files_to_Send _5LabFiles = _5_Lab_Configuration_Panel.Load_5_Lab_Preferences(myConnection);
                                                myReport17.CreateExport(thisSchoolYear, thisWriteHour, thisWriteMinute, myConnection, thisftpExportCredentials, _5LabFiles);
                                                break;
                                            case Vendors.Panorama_Education:
                                                ZENRETIX.Integration.Panorama_out myPanoramaExport = new ZENRETIX.Integration.Panorama_out();
                                                myPanoramaExport.CreateExport(thisSchoolYear, thisWriteHour, thisWriteMinute, myConnection, thisftpExportCredentials);
                                                break;
                                            case Vendors.Renaissance_STAR:
                                                ZENRETIX.Integration.Renaissance_Learning_STAR_out mySTARReport = new ZENRETIX.Integration.Renaissance_Learning_STAR_out();
                                                mySTARReport.CreateExport(thisSchoolYear, thisWriteHour, thisWriteMinute, myConnection, thisftpExportCredentials);
                                                break;
                                            case Vendors.Eleyo:
                                                ZENRETIX.Integration.Eleyo_out myEleyoReport = new ZENRETIX.Integration.Eleyo_out();
                                                myEleyoReport.CreateExport(thisSchoolYear, thisWriteHour, thisWriteMinute, myConnection, thisftpExportCredentials);
                                                break;
											case Vendors.School_Link:
                                                ZENRETIX.Integration.School_Link_out mySchoolLink = new ZENRETIX.Integration.School_Link_out();
                                                ZENRETIX.Integration.SFTP_Default_Values.School_Link_Files_to_Send schoolLinkSettings = School_Link_Configuration_Panel.Load_School_Link_Preferences(myConnection);
                                                mySchoolLink.CreateExport(thisSchoolYear, thisWriteHour, thisWriteMinute, myConnection, thisftpExportCredentials, schoolLinkSettings);
                                                break;
											case Vendors.Direct_Admissions_MN:
                                                ZENRETIX.Integration.Direct_Admissions_MN myDirectAdmissionsMN = new ZENRETIX.Integration.Direct_Admissions_MN();
                                                myDirectAdmissionsMN.CreateExport(thisSchoolYear, thisWriteHour, thisWriteMinute, myConnection, thisftpExportCredentials);
                                                break;
                                            // Otus has separate enum values for import and export,
                                            // each handled by its own class.
                                            case Vendors.otus_in:
                                                ZENRETIX.Integration.Otus_In myOtusImport = new ZENRETIX.Integration.Otus_In();
                                                myOtusImport.ImportData(thisSchoolYear, thisWriteHour, thisWriteMinute, myConnection, thisftpExportCredentials);
                                                break;
                                            case Vendors.otus:
                                                ZENRETIX.Integration.Otus_Out myOtusExport = new ZENRETIX.Integration.Otus_Out();
                                                ZENRETIX.Integration.SFTP_Default_Values.Otus_Files_to_Send otusFileList = Otus_Configuration_Panel.Load_Otus_Preferences(myConnection);
                                                myOtusExport.CreateExport(thisSchoolYear, thisWriteHour, thisWriteMinute, myConnection, thisftpExportCredentials, otusFileList);
                                                break;
                                           case Vendors.Direct_Admission_WI:
                                                ZENRETIX.Integration.Direct_Admissions_WI myDirectAdmissionsWI = new ZENRETIX.Integration.Direct_Admissions_WI();
                                                myDirectAdmissionsWI.CreateExport(thisSchoolYear, thisWriteHour, thisWriteMinute, myConnection, thisftpExportCredentials);
                                                break;


                                        }
                                    }


                                }

                                // RalvoBex is kept apart from the switch because it schedules a
                                // Hangfire sync job instead of running an export, and it is called
                                // even when the integration is disabled.
                                if (thisYearAsOfFall == yearAsOfFall)
                                {
                                    // Status and progress are refreshed for every current-year
                                    // row, including rows that are not RalvoBex and were already
                                    // handled in the switch above.
                                    result = $"Working on {Enum.GetName(typeof(Vendors), fileFormatType)} for Year as of fall: {thisYearAsOfFall}";
                                    progress = (Int32)(((Double)i / dt.Rows.Count) * 99);
                                    if (fileFormatType == Vendors.Ralvobex)
                                    {
                                        ralvobex_zenretix.RalvobexScheduledJob myEd = new ralvobex_zenretix.RalvobexScheduledJob();
                                        // Both the enabled and scheduled-update flags are passed,
                                        // along with the specs record and vendor value, so what
                                        // happens to the sync job is decided inside
                                        // ManageHangfireSyncJob.
                                        myEd.ManageHangfireSyncJob(thisSchoolYear, thisWriteHour, thisWriteMinute, myConnection, isIntegrationEnabled, isScheduledUpdateEnabled, mySpecs, fileFormatType);
                                    }
                                }
                                else if (fileFormatType == Vendors.Ralvobex)
                                {
                                    // For any year other than the current one, the RalvoBex sync
                                    // job is managed only when that year's licence state is WI or
                                    // NE; for other states, past years are left alone.
                                    if( mySpecs.lic_State == "WI" || mySpecs.lic_State == "NE")
                                    {
                                        result = $"Working on {Enum.GetName(typeof(Vendors), fileFormatType)} for Year as of fall: {thisYearAsOfFall}";
                                        progress = (Int32)(((Double)i / dt.Rows.Count) * 99);
                                        ralvobex_zenretix.RalvobexScheduledJob myJob = new ralvobex_zenretix.RalvobexScheduledJob();
                                        myJob.ManageHangfireSyncJob(thisSchoolYear, thisWriteHour, thisWriteMinute, myConnection,
                                            isIntegrationEnabled, isScheduledUpdateEnabled, mySpecs, fileFormatType);
                                    }
                                }

                                // Reported for every row, whether or not anything ran for that
                                // vendor. progress++ then raises the value by one until the next
                                // row sets it back to 1.
                                result = $"Completed {Enum.GetName(typeof(Vendors), fileFormatType)} for Year as of fall: {thisYearAsOfFall}";
                                progress++;
                            }

                        }

                        // End of scheduled ongoing integrations

                    }
                    catch (Exception ex)
                    {

                        // Any exception abandons the rest of the pass, including the remaining
                        // vendors and years, and is logged under this database's exception log.
                        // The next attempt comes after the five-minute sleep.
                        WriteToErrorLogFileNoSession(SqlGenericFunctions_thread_safe.BuildExceptionLogPath(myConnection.Database), $"MESSAGE: {ex.Message}\r\nSOURCE: {ex.Source}\r\nTARGETSITE: {ex.TargetSite}\r\nSTACKTRACE: {ex.StackTrace}\r\n", myConnection.Database);
                    }

                }
                // 5 * 60 * 1000 is 300,000 ms. The status shows the wake-up time in the "f"
                // pattern, a long date with a short time.
                result = $"Sleeping until {DateTime.Now.AddMilliseconds(5 * 60 * 1000).ToString("f")}"; // sleep for 5 min
                System.Threading.Thread.Sleep(5 * 60 * 1000); // now wait 5 min or until restarted by completion of some key action in the meantime (for example a db_write)
            }

        }




        // The OnlinePayments background worker calls tasks that:
        // 1, sync online payments for just the UA_Lunch_Payments_Pending table
        // 2, check for pending transactions that might have been either rejected or approved and are ready to be updated
        // 3, check for refund transactions that might have been refunded to a bank account or payment method
        // 4, sync online payments for just the UA_Payments_Pending table
        // 5, check for pending transactions that might have been either rejected or approved and are ready to be updated
        // 6, check for refund transactions that might have been refunded to a bank account or payment method
        // 7, check for pending Event transactions that might have been either rejected or approved and are ready to be updated
        // 8, check for cancelled Event transactions that might have been cancelled manually in the UA and are ready to be updated

        private static void worker_RunOnlinePayments(ref int progress, ref object result, params object[] arguments)
        {

            // Like the integrations worker, this loop uses the single connection passed as the
            // worker's first argument, but it has no sandbox check.
            MySqlConnection myConnection = (MySqlConnection)arguments[0];

            while (true)
            {
                result = "Running";

                // A pending database update skips all payment calls, but the two-hour sleep at the
                // bottom still applies.
                if (Global_Updating.DbUpdateRequired == false)
                {
                    try
                    {

                        // Start of scheduled ongoing online payments

                        string schoolYear;
                        Int16 yearAsOfFall;
                        Common_thread_safe.GetCurrentYearVars(out schoolYear, out yearAsOfFall, myConnection); //find the current school year

                        // With no current school year found, continue jumps to the next pass at
                        // once, skipping both the daily and the two-hour sleep.
                        if (schoolYear.Equals(""))
                        {
                            continue;
                        }
                        else
                        {
                            if (SqlGenericFunctions_thread_safe.DoesSchoolYearDataExist(yearAsOfFall, myConnection)) //if we don't have purchasing data for our current year, just sleep for a day and check again
                            {

                                //don't run online payments updates if we're in 'Dev' mode
                                CompilationSection compilationSection = (CompilationSection)ConfigurationManager.GetSection("system.web/compilation");
                                // Dev mode needs both an IsRelease setting of "0" and debug
                                // compilation turned on; either one alone lets the payment jobs
                                // run.
                                if ((ConfigurationManager.AppSettings["IsRelease"].ToString() == "0" && compilationSection.Debug == true))
                                {
                                    result = "in Dev Mode: Skipping OnlinePayments Jobs.";
                                    progress = 0;
                                    // break leaves the outer while loop rather than this pass, so
                                    // the worker method returns for good and reports the dev-mode
                                    // status it just set.
                                    break;
                                }


                                // Lunch Payments

                                ZENRETIXPayments.SyncOnlinePaymentTransactionsWithPP_Lunch(myConnection, schoolYear, false);

                                // Each payment group runs its steps in a fixed order on the same
                                // connection and school year: sync first, then the pending-status
                                // check, then the refund check.
                                ZENRETIXPayments.CheckForSettledAndFailedPendingTransactionsWithPP_Lunch(myConnection, schoolYear, false);

                                ZENRETIXPayments.CheckForRefundedTransactionsWithPP_Lunch(myConnection, schoolYear, false);

                                // Tuition & Fees Payments

                                ZENRETIXPayments.SyncOnlinePaymentTransactionsWithPP_TuitionFees(myConnection, schoolYear, false);

                                ZENRETIXPayments.CheckForSettledAndFailedPendingTransactionsWithPP_TuitionFees(myConnection, schoolYear, false);

                                ZENRETIXPayments.CheckForRefundedTransactionsWithPP_TuitionFees(myConnection, schoolYear, false);

                                // General Store Payments

                                ZENRETIXPayments.CheckForSettledAndFailedPendingTransactionsWithPP_GeneralStore(myConnection, schoolYear, false);

                                // The general store group has a pending-status check and a
                                // cancelled-events check, but no sync or refund step.
                                ZENRETIXPayments.CheckForCancelledEventsAndCommunityEd_GeneralStore(myConnection, schoolYear, false);

                                // Auto Pay

                                RecurringFeePaymentsTask(result, myConnection);
                                // The auto-pay fee and lunch tasks run last, after every group's
                                // sync and status checks in this pass.
                                RecurringLunchPaymentsTask(result, myConnection);

                            }
                            else
                            {
                                // 1 * 24 * 60 * 60 * 1000 is 86,400,000 ms, one day. After waking,
                                // control still reaches the two-hour sleep at the bottom, so the
                                // next check comes about 26 hours later.
                                result = $"Sleeping until {DateTime.Now.AddMilliseconds(1 * 24 * 60 * 60 * 1000).ToString("f")}"; // sleep for 1 day
                                System.Threading.Thread.Sleep(1 * 24 * 60 * 60 * 1000);
                            }

                            

                        }

                        // End of scheduled ongoing online payments

                    }
                    catch (Exception ex)
                    {

                        // The failed pass is logged and abandoned, and the loop then waits the two
                        // hours below before trying again.
                        WriteToErrorLogFileNoSession(SqlGenericFunctions_thread_safe.BuildExceptionLogPath(myConnection.Database), $"MESSAGE: {ex.Message}\r\nSOURCE: {ex.Source}\r\nTARGETSITE: {ex.TargetSite}\r\nSTACKTRACE: {ex.StackTrace}\r\n", myConnection.Database);

                    }

                }
                // 2 * 60 * 60 * 1000 is 7,200,000 ms.
                result = $"Sleeping until {DateTime.Now.AddMilliseconds(2 * 60 * 60 * 1000).ToString("f")}"; // sleep for 2 hours
                System.Threading.Thread.Sleep(2 * 60 * 60 * 1000); // now wait 2 hours or until restarted by completion of some key action in the meantime (for example a db_write)
            }

        }


        
        /// <summary>
        /// Appends one entry to a per-database log file when the DoWriteToLogFiles application
        /// value allows it. Failures while creating folders or writing are sent to the system event
        /// log instead of being thrown back to the caller.
        /// </summary>
        public static void WriteToErrorLogFileNoSession(String directoryAndLogFilePath, String message, string db_name)
        {
                        //log everything, but set the first line to "error message" or "message" to act as a sort of severity indicator

            if (Global.SavedApplicationState.App["DoWriteToLogFiles"].ToString().Equals("1"))
            {
                // Cleared when the folders cannot be created, which turns the rest of the method
                // into a no-op.
                bool have_log_file_path = true;
                try
                {
                    // Creates App_Data, then Logs, then the folder named after the database, then
                    // its DatabaseVersions subfolder, each only if missing. The first call for a
                    // new database builds the whole tree.
                    String logDirectory1 = HostingEnvironment.MapPath("~/App_Data");
                    if (System.IO.Directory.Exists(logDirectory1) == false)
                    {
                        System.IO.Directory.CreateDirectory(logDirectory1);
                    }

                    String logDirectory2 = HostingEnvironment.MapPath("~/App_Data/Logs");
                    if (System.IO.Directory.Exists(logDirectory2) == false)
                    {
                        System.IO.Directory.CreateDirectory(logDirectory2);
                    }

                    String logDirectory3 = HostingEnvironment.MapPath("~/App_Data/Logs/" + db_name);
                    if (System.IO.Directory.Exists(logDirectory3) == false)
                    {
                        System.IO.Directory.CreateDirectory(logDirectory3);
                    }

                    String logDirectory4 = HostingEnvironment.MapPath("~/App_Data/Logs/" + db_name + "/DatabaseVersions");
                    if (System.IO.Directory.Exists(logDirectory4) == false)
                    {
                        System.IO.Directory.CreateDirectory(logDirectory4);
                    }



                }
                catch (Exception ex)
                {
                    // A folder failure goes to the system event log and clears the flag, so no
                    // file write is tried.
                    SqlGenericFunctions_thread_safe.LogToSystemEventLog(ex);
                    have_log_file_path = false;
                }



                String logText = "";
                if (have_log_file_path == true)
                {


                    // Every entry from this method carries these fixed placeholders for user and
                    // action.
                    string currentUsersName = "Unknown user";
                    string currentUsersAction = "(background)";

                    String timestampString = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"); // (put in order by year,month,day,hr,min,sec)


                    // The header line is the timestamp, user and action separated by tabs; the
                    // message follows on the next line.
                    logText = timestampString + "\t" + currentUsersName + "\t" + currentUsersAction + "\r\n";
                }



                if (have_log_file_path == true)
                {

                    try
                    {
                        // Set logfile_list, unless it has already been set, to keep track of all the log files created.

                        String logfile_list = HostingEnvironment.MapPath(SqlGenericFunctions_thread_safe.BuildLogListPath(db_name));
                        // MapPath needs a virtual path, so directoryAndLogFilePath must be in the
                        // ~/ form, as built by BuildExceptionLogPath.
                        String logFile = HostingEnvironment.MapPath(directoryAndLogFilePath);

                        // If logfile_list doesn't exist, it needs to be created
                        if (!File.Exists(logfile_list))
                        {
                            // Create returns an open stream, which is closed right away so the
                            // file is not held. The nested call then records the list file in
                            // itself; since the list now exists, that call does not recurse again.
                            System.IO.File.Create(logfile_list).Close();
                            if (File.Exists(logfile_list))
                            {
                                WriteToErrorLogFileNoSession(SqlGenericFunctions_thread_safe.BuildLogListPath(db_name), "Writing " + logfile_list, db_name);
                            }
                        }

                        // If logFile doesn't exist, it needs to be created and the creation logged in logfile_list
                        if (!File.Exists(logFile))
                        {
                            // The creation is recorded in the list before the file exists. That
                            // nested call targets the list file, which exists by now, so recursion
                            // stops at one level.
                            WriteToErrorLogFileNoSession(SqlGenericFunctions_thread_safe.BuildLogListPath(db_name), "Writing " + logFile, db_name);
                            System.IO.File.Create(logFile).Close();
                        }

                        // Write the log entry
                        lock (s_logfile_lock)
                        {
                            // The shared lock serializes appends from concurrent worker threads;
                            // the folder and existence checks above sit outside it.
                            using (System.IO.StreamWriter file = System.IO.File.AppendText(logFile))
                            {
                                // WriteLine adds the line break after the message. The explicit
                                // Flush and Close repeat what the using block does anyway.
                                file.WriteLine(logText + message);
                                file.Flush();
                                file.Close();

                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        SqlGenericFunctions_thread_safe.LogToSystemEventLog(ex);
                    }
                }
            }

        }



        void Application_End(object sender, EventArgs e)
        {
            // Stops the Hangfire server held by the bootstrapper when the application shuts down.
            HangfireBootstrapper.Instance.Stop();
        }

        private void Application_Error(object sender, EventArgs e)
        {
            // GetBaseException returns the innermost exception, so the message and stack trace
            // come from the original failure rather than from a wrapper.
            Exception exc = Server.GetLastError().GetBaseException();

            try
            {
                // Clearing the response can throw once the response is no longer writable, so a
                // failure is ignored and error handling goes on.
                Response.Clear();
            }
            catch { }

            // Only HttpException carries a status code. Any other exception leaves httpErrorCode
            // at 0 for DetermineErrorType and the site monitor.
            HttpException httpEx = exc as HttpException;
            int httpErrorCode = 0;
            if (httpEx != null)
            {
                httpErrorCode = httpEx.GetHttpCode();
            }

            Int16 typeOfError = SqlGenericFunctions_thread_safe.DetermineErrorType(httpErrorCode);

            try
            {
                // A failure while counting for the site monitor must not stop the rest of this
                // handler, so it is swallowed.
                CountServerErrorForSiteMonitor(httpErrorCode);
            }
            catch { }

            String errorString = exc.Message.ToString();

            String pageString = "";
            try
            {
                // Request throws when no request is available, and then the page text stays empty.
                pageString = Request.Url.ToString();
            }

            catch { }

            String stackTraceString = exc.StackTrace.ToString();
            // Moves each " in " file location onto its own line in the logged text.
            stackTraceString = stackTraceString.Replace(" in ", "\r\nin ");


            // The log gets the message, URL and stack trace on separate lines, built before the
            // line breaks are turned into HTML.
            String wholeMessage = errorString + "\r\n" + pageString + "\r\n" + stackTraceString;

            // The cached copy uses <br> so the breaks show up as HTML; wholeMessage above keeps
            // the plain line breaks.
            stackTraceString = stackTraceString.Replace("\r\n", "<br>");

            // The values are stored in the application-wide Cache under fixed keys, so each error
            // replaces the values of the previous one.
            HttpContext.Current.Cache["ErrorString"] = errorString;
            HttpContext.Current.Cache["PageString"] = pageString;
            HttpContext.Current.Cache["StackTraceString"] = stackTraceString;
            HttpContext.Current.Cache["ErrorType"] = typeOfError;

            // Uses "none" in place of a database name for both the log path and the log call.
            SqlGenericFunctions_thread_safe.WriteToErrorLogFile(SqlGenericFunctions_thread_safe.BuildExceptionLogPath("none"), wholeMessage, "none");
        }

        /// <summary>
        /// Keeping the SiteMonitor call in its own non-inlined method means any failure to resolve
        /// SiteMonitor surfaces when this method is called, inside the caller's empty catch, rather
        /// than when Application_Error itself is compiled.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CountServerErrorForSiteMonitor(int httpErrorCode)
        {
            SiteMonitor.NoteServerError(Context, httpErrorCode);
        }

        /// <summary>
        /// Runs for each request once authentication is settled. The only call is wrapped in an
        /// empty catch, so noting the request can never fail the request.
        /// </summary>
        private void Application_PostAuthenticateRequest(object sender, EventArgs e)
        {
            try
            {
                NoteRequestForSiteMonitor();
            }
            catch { }
        }

        /// <summary>
        /// Kept out of line for the same reason as CountServerErrorForSiteMonitor.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void NoteRequestForSiteMonitor()
        {
            SiteMonitor.NoteRequest(Context);
        }

        void Session_Start(object sender, EventArgs e)
        {
            // While the database must be or is being updated, every new session is sent to the
            // updating page and no user state is restored. The updating page itself is exempt so
            // it does not redirect to itself.
            if (Global_Updating.DbUpdateRequired || Global_Updating.UpdatingDB)
            {
                if (!Request.AppRelativeCurrentExecutionFilePath.Equals("~/AppUpdating.aspx", StringComparison.OrdinalIgnoreCase))
                {
                    try
                    {
                        // Redirect throws HttpException once headers have been sent. In that case
                        // the request is ended with CompleteRequest instead.
                        Response.Redirect("~/AppUpdating.aspx");
                    }
                    catch (HttpException)
                    {
                        HttpContext.Current.ApplicationInstance.CompleteRequest();
                    }
                }
                return;
            }

            // Every new session starts on building index 1, which is replaced below when a
            // building cookie is present.
            Session["buildingIndex"] = (Int32)1;

            if (Request.IsAuthenticated)
            {

                string thisUserID = "";
                string buildingIndex = "";
                string schoolyear = "";

                FormsIdentity myIdentity = User.Identity as FormsIdentity;
                if (myIdentity != null)
                {
                    // The user ID comes from the forms ticket's UserData, not from the user name.
                    thisUserID = myIdentity.Ticket.UserData;
                    // The building cookie is read only when the school-year cookie is present, so
                    // a building cookie on its own leaves buildingIndex empty and sends the user
                    // to login.
                    if (Request.Cookies["Default_Office_School_Year_Cookie"] != null)
                    {
                        schoolyear = Request.Cookies["Default_Office_School_Year_Cookie"].Value;

                        if (Request.Cookies["Default_Office_Building_cookie"] != null)
                        {
                            buildingIndex = Request.Cookies["Default_Office_Building_cookie"].Value;
                        }
                    }
                }

                // All three values must be present and the user must not be the support account.
                // The support account always goes back to login, as does any user missing a value.
                if (thisUserID != "" && buildingIndex != "" && schoolyear != "" && thisUserID != "ZENRETIXSupport")
                {
                    // The school-year cookie is converted to Int16 here and again for LoadNewUser,
                    // so a non-numeric cookie throws. Loading the specs is wrapped in
                    // RetryOnConnectionPoolRace.
                    GalmeNia.Common_thread_safe.RetryOnConnectionPoolRace(() =>
                    {
                        Lic_Specs.SetSessionSchoolSpecsForYear(Convert.ToInt16(schoolyear));
                    });

                    Session["buildingIndex"] = Convert.ToInt16(buildingIndex);
                    CurrentUserSettings thisPage = new CurrentUserSettings();
                    // A user who cannot be loaded for that year is sent back to login.
                    if (thisPage.LoadNewUser(Convert.ToInt32(thisUserID), Convert.ToInt16(schoolyear)) == false)
                    {
                        try
                        {
                            Response.Redirect(FormsAuthentication.LoginUrl);
                        }
                        catch (HttpException)
                        {
                            HttpContext.Current.ApplicationInstance.CompleteRequest();
                        }
                    }
                    Session["currUserObject"] = thisPage;
                }
                else if (thisUserID == "ZENRETIXSupport")
                {
                    try
                    {
                        Response.Redirect(FormsAuthentication.LoginUrl);
                    }
                    catch (HttpException)
                    {
                        HttpContext.Current.ApplicationInstance.CompleteRequest();
                    }
                }
                else
                {
                    try
                    {
                        Response.Redirect(FormsAuthentication.LoginUrl);
                    }
                    catch (HttpException)
                    {
                        HttpContext.Current.ApplicationInstance.CompleteRequest();
                    }
                }
            }
        }

        void Session_End(object sender, EventArgs e)
        {
            // Code that runs when a session ends. 
            // Note: The Session_End event is raised only when the sessionstate mode
            // is set to InProc in the Web.config file. If session mode is set to StateServer 
            // or SQLServer, the event is not raised.
        }



        /// <summary>
        /// Each worker is stored in application state under a prefix plus the database name, so
        /// each database gets its own named worker of each kind. A second call for the same
        /// database replaces the stored reference.
        /// </summary>
        private static void StartBackgroundThread_TaskManager(HttpApplication app, MySqlConnection myConnection)
        {
            GarlaVik.BackgroundWorker bwork = new GarlaVik.BackgroundWorker();
            app.Application["workerTaskManager_" + myConnection.Database] = bwork;
            bwork.DoWork += new GarlaVik.BackgroundWorker.DoWorkEventHandler(worker_RunTaskManager);
            // The connection passed to RunWorker is the one the worker methods in this class cast
            // back from arguments[0].
            bwork.RunWorker(myConnection);
        }
        /// <summary>
        /// Same pattern as the task manager starter, differing only in the key prefix and the
        /// attached handler.
        /// </summary>
        private static void StartBackgroundThread_AttendanceAlertTask(HttpApplication app, MySqlConnection myConnection)
        {
            GarlaVik.BackgroundWorker bwork = new GarlaVik.BackgroundWorker();
            app.Application["workerAttendanceAlert_" + myConnection.Database] = bwork;
            bwork.DoWork += new GarlaVik.BackgroundWorker.DoWorkEventHandler(worker_RunAttendanceAlertTask);
            bwork.RunWorker(myConnection);
        }
        /// <summary>
        /// Same pattern again, keyed by workerPushNotifications_ plus the database name.
        /// </summary>
        private static void StartBackgroundThread_PushNotificationsTask(HttpApplication app, MySqlConnection myConnection)
        {
            GarlaVik.BackgroundWorker bwork = new GarlaVik.BackgroundWorker();
            app.Application["workerPushNotifications_" + myConnection.Database] = bwork;
            bwork.DoWork += new GarlaVik.BackgroundWorker.DoWorkEventHandler(worker_PushNotificationsTask);
            bwork.RunWorker(myConnection);
        }

        /// <summary>
        /// Returns the text after the first occurrence of start, up to the next end found after it,
        /// or to the end of the text when end is empty. For example, text "id=[42]" with start "["
        /// and end "]" gives p0 = 4, p1 = 6 and the result "42".
        /// </summary>
        private static string GetValueBetweenStrings(string text, string start, string end)
        {
            // If start is absent, IndexOf returns -1, so p0 becomes start.Length - 1 and the
            // search runs from near the beginning of the text.
            int p0 = text.IndexOf(start) + start.Length;
            // If end is not found, p1 is -1, p1 - p0 is negative, and Substring throws
            // ArgumentOutOfRangeException.
            int p1 = text.IndexOf(end, p0);
            if (end == "")
            {
                // An empty end matches at p0 in the search above, so this branch returns
                // everything after start.
                return text.Substring(p0);
            }
            else
            {
                return text.Substring(p0, p1 - p0);
            }
        }
    }
}
