/*
 * Drives a web page that sends students, teachers, course sections and enrollments from the school
 * database to an external learning-management site, and lists the records that cannot be sent. On
 * first load it builds the table of included buildings from license specs and saved preferences,
 * fills the multi-select pickers with candidates, and binds tables of records that fail
 * validation. Each of the four export buttons gathers its settings on the request thread and packs
 * them into an object array. It then starts a BackgroundWorker_DoubleProgress kept in Session, and
 * the matching static page method lets the browser poll that worker. The worker calls
 * OpenLMS_out.CreateExport, stores a last-run date and writes a text report of exported and
 * skipped rows, while token, site address, building inclusion and category ids live in key/value
 * preferences written by the change handlers.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Net.Mail;
using System.Web.Hosting;
using System.Web.Script.Serialization;
using System.Web.Services;
using System.Web.SessionState;
using System.Web.UI.WebControls;
using GarlaVik;
using GalmeNia;
using TelmeLio;
using SolviVex;
using MySql.Data.MySqlClient;
using Telerik.Web.UI;

namespace ZENRETIX.Integration {
    /// <summary>
    /// Code-behind for the export page. ASP.NET wires each protected control field below to the
    /// markup control with the same id, so renaming a field means renaming that control in the
    /// markup too.
    /// </summary>
    public class OpenLMS_export : System.Web.UI.Page {
        //PARENT FOLDER TO CONTAIN ALL EXPORT FILES
        private const string exportSubfolderName = "OpenLMS_Export";

        protected progress Progress1;
        protected Telerik.Web.UI.RadTabStrip tab_store_settings;
        protected Telerik.Web.UI.RadMultiPage rmp_OpenLMS;
        protected Telerik.Web.UI.RadPageView rpv_settings;
        protected System.Web.UI.UpdatePanel up_settings;
        protected System.Web.UI.WebControls.Label lbl_token;
        protected System.Web.UI.WebControls.TextBox txt_token;
        protected System.Web.UI.WebControls.Label lbl_save_token_successful;
        protected System.Web.UI.WebControls.Label lbl_website;
        protected System.Web.UI.WebControls.TextBox txt_website;
        protected System.Web.UI.WebControls.Label lbl_save_website_successful;
        protected System.Web.UI.WebControls.Label lbl_buildings_to_export;
        protected System.Web.UI.WebControls.Repeater rpt_buildings;
        protected System.Web.UI.WebControls.Label lbl_term_dates;
        protected Telerik.Web.UI.RadPageView rpv_create_users;
        protected System.Web.UI.HtmlControls.HtmlGenericControl dlg_user_progress;
        protected System.Web.UI.UpdatePanel up_user_progress;
        protected System.Web.UI.WebControls.Label lbl_reload_user_message;
        protected Telerik.Web.UI.RadProgressBar rpb_user_progress;
        protected System.Web.UI.UpdatePanel up_create_users;
        protected System.Web.UI.WebControls.Panel pnl_create_users;
        protected System.Web.UI.WebControls.HiddenField hdn_check_user_progress;
        protected System.Web.UI.WebControls.Label lbl_user_export_date;
        protected System.Web.UI.WebControls.Label lbl_user_instructions;
        protected System.Web.UI.WebControls.RadioButtonList rbl_user_choices;
        protected System.Web.UI.WebControls.PlaceHolder ph_specific_users;
        protected System.Web.UI.WebControls.Label lbl_grades;
        protected System.Web.UI.WebControls.Label lbl_specific_users;
        protected System.Web.UI.WebControls.RadioButtonList rbl_grades;
        protected Telerik.Web.UI.RadMultiSelect rms_specific_user;
        protected System.Web.UI.WebControls.Label lbl_export_users_warning;
        protected System.Web.UI.WebControls.Button btn_export_users;
        protected System.Web.UI.WebControls.Panel pnl_nonqualified_students;
        protected System.Web.UI.WebControls.Label lbl_nonqualified_students;
        protected System.Web.UI.WebControls.Label lbl_nonqualified_students_total;
        protected System.Web.UI.WebControls.Repeater rpt_nonqualified_students;
        protected Telerik.Web.UI.RadPageView rpv_create_sections;
        protected System.Web.UI.HtmlControls.HtmlGenericControl dlg_section_progress;
        protected System.Web.UI.UpdatePanel up_section_progress;
        protected System.Web.UI.WebControls.Label lbl_reload_section_message;
        protected Telerik.Web.UI.RadProgressBar rpb_section_progress;
        protected System.Web.UI.UpdatePanel up_create_sections;
        protected System.Web.UI.WebControls.Panel pnl_create_sections;
        protected System.Web.UI.WebControls.HiddenField hdn_check_section_progress;
        protected System.Web.UI.WebControls.Label lbl_sections_export_date;
        protected System.Web.UI.WebControls.Label lbl_section_instructions;
        protected System.Web.UI.WebControls.RadioButtonList rbl_section_choices;
        protected System.Web.UI.WebControls.PlaceHolder ph_specific_sections;
        protected System.Web.UI.WebControls.RadioButtonList rbl_sections_building_specific;
        protected Telerik.Web.UI.RadMultiSelect rms_specific_sections;
        protected System.Web.UI.WebControls.Button btn_export_sections;
        protected System.Web.UI.WebControls.Panel pnl_unqualified_sections;
        protected System.Web.UI.WebControls.Label lbl_unqualified_sections;
        protected System.Web.UI.WebControls.Label lbl_unqualified_sections_total;
        protected System.Web.UI.WebControls.Repeater rpt_unqualified_sections;
        protected Telerik.Web.UI.RadPageView rpv_enroll;
        protected System.Web.UI.HtmlControls.HtmlGenericControl dlg_enroll_progress;
        protected System.Web.UI.UpdatePanel up_enroll_progress;
        protected System.Web.UI.WebControls.Label lbl_reload_enroll_message;
        protected Telerik.Web.UI.RadProgressBar rpb_enroll_progress;
        protected System.Web.UI.UpdatePanel up_enroll;
        protected System.Web.UI.WebControls.Panel pnl_enroll;
        protected System.Web.UI.WebControls.HiddenField hdn_check_enroll_progress;
        protected System.Web.UI.WebControls.Label lbl_enrollment_export_date;
        protected System.Web.UI.WebControls.Label lbl_enroll_instructions;
        protected System.Web.UI.WebControls.RadioButtonList rbl_enroll_users_choices;
        protected System.Web.UI.WebControls.PlaceHolder ph_enroll_specific_users;
        protected Telerik.Web.UI.RadMultiSelect rms_enroll_specific_users;
        protected System.Web.UI.WebControls.Button btn_enroll;
        protected System.Web.UI.WebControls.Panel pnl_unqualified_users_schedules;
        protected System.Web.UI.WebControls.Label lbl_unqualified_users_schedules;
        protected System.Web.UI.WebControls.Label lbl_unqualified_users_schedules_instructions;
        protected System.Web.UI.WebControls.Repeater rpt_unqualified_users_schedules;
        protected Telerik.Web.UI.RadPageView rpv_unenroll;
        protected System.Web.UI.HtmlControls.HtmlGenericControl dlg_unenroll_progress;
        protected System.Web.UI.UpdatePanel up_unenroll_progress;
        protected System.Web.UI.WebControls.Label lbl_reload_unenroll_message;
        protected Telerik.Web.UI.RadProgressBar rpb_unenroll_progress;
        protected System.Web.UI.UpdatePanel up_unenroll;
        protected System.Web.UI.WebControls.Panel pnl_unenroll;
        protected System.Web.UI.WebControls.HiddenField hdn_check_unenroll_progress;
        protected System.Web.UI.WebControls.Label lbl_unenroll_instructions;
        protected System.Web.UI.WebControls.RadioButtonList rbl_unenroll_users_choices;
        protected System.Web.UI.WebControls.PlaceHolder ph_uneneroll_specific_users;
        protected Telerik.Web.UI.RadMultiSelect rms_unenroll_specific_users;
        protected System.Web.UI.WebControls.Button btn_unenroll;
        protected System.Web.UI.WebControls.Panel pnl_nonqualified_students_to_unenroll;
        protected System.Web.UI.WebControls.Label lbl_nonqualified_students_to_unenroll;
        protected System.Web.UI.WebControls.Label lb_nonqualified_students_to_unenroll_help;
        protected System.Web.UI.WebControls.Repeater rpt_nonqualified_students_to_unenroll;

        /// <summary>
        /// String codes for the four export kinds. CreateExport receives one, and
        /// GetExportPathAndFilename switches on them. The values must stay distinct, because C#
        /// rejects two case labels with the same constant value.
        /// </summary>
        public class MoodleExports { //CAN CHANGE NUMBERS
            public const string ExportUsers = "0";
            public const string ExportCourses = "1";
            public const string EnrollUsersInCourse = "2";
            public const string UnenrollUsersFromCourse = "3";
        }
        /// <summary>
        /// Snapshot returned as JSON by the four page methods. progress and progressmsg mirror the
        /// ref parameters the worker updates, and progress2 mirrors the worker's second counter.
        /// </summary>
        public class DoubleProgress {
            public int progress;
            public string progressmsg;
            public int progress2;
        }
        /// <summary>
        /// Runs its setup only on the first request, not on postbacks. The building repeater is
        /// bound before LoadPreferences because that method walks the repeater items to fill each
        /// category box. Pickers and invalid-record lists are built only when a site address is
        /// saved, since LoadAllUsers calls the remote site. Session["currentSQLYear"] must already
        /// be set, or ToString on null throws.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e) {
            if (!Page.IsPostBack) {
                MySqlConnection myConnection = new MySqlConnection(DataAccess.ConnectionString());
                string yearXXYY = Session["currentSQLYear"].ToString();
                //Load buildings
                DataTable dt_buildings = LoadBuildingsIncluded(yearXXYY, myConnection);
                // Each building row carries Checked, DbBuildingNumber and BuildingName, which the
                // repeater's checkbox and category box bind to.
                rpt_buildings.DataSource = dt_buildings;
                rpt_buildings.DataBind();
                //Load All RMS
                LoadPreferences(myConnection, dt_buildings, out string token, out string website);
                if (!string.IsNullOrEmpty(website)) {
                    // Fills the specific-user, section, enroll and unenroll pickers. Those lists
                    // feed the export buttons' "specific" choices.
                    LoadAll_RMS_Items(token, website, yearXXYY, myConnection);
                    //Load Lists
                    DataTable unqualifiedutors = Load_Nonqualified_StudentsAndTeachers(yearXXYY);
                    rpt_nonqualified_students.DataSource = unqualifiedutors;
                    rpt_nonqualified_students.DataBind();

                    // Sections missing a term, period, teacher or grading scheme across all
                    // included buildings. The bound list is cut to 100 rows.
                    DataTable unqualifiedSections = Load_Nonqualified_Sections(yearXXYY, dt_buildings, myConnection);
                    rpt_unqualified_sections.DataSource = unqualifiedSections;
                    rpt_unqualified_sections.DataBind();

                    //Load Enrollment Unqualifieds
                    DataTable nonQualifiedForEnroll = Load_Nonqualified_students_for_enrollment(yearXXYY, myConnection, dt_buildings);
                    // One table feeds both the enroll and unenroll lists, so the same students are
                    // shown on both tabs.
                    rpt_unqualified_users_schedules.DataSource = nonQualifiedForEnroll;
                    rpt_unqualified_users_schedules.DataBind();
                    rpt_nonqualified_students_to_unenroll.DataSource = nonQualifiedForEnroll;
                    rpt_nonqualified_students_to_unenroll.DataBind();
                }
                //Last Export Dates
                LoadLastExportDates(myConnection);
            }
        }
        /**********************Export User Methods****************************************/
        protected void LoadPreferences(MySqlConnection myConnection, DataTable dt_buildings, out string token, out string website) {
            token = Common_thread_safe.LoadKeyValueFromPreference(0, -1, "OpenLMS_token", "", myConnection);
            website = Common_thread_safe.LoadKeyValueFromPreference(0, -1, "OpenLMS_website", "", myConnection);
            txt_token.Text = token;
            txt_website.Text = website;
            string crID;

            //Set each category id depending on the building
            foreach (RepeaterItem ri in rpt_buildings.Items) {
                string bldg_name = ((CheckBox)ri.FindControl("cb_buildings")).Text;
                bldg_name = Common_thread_safe.StringCleaner(bldg_name);
                // The name is put inside a quoted filter literal. LoadBuildingsIncluded removes
                // apostrophes from BuildingName values, so a building name with an apostrophe does
                // not break the filter.
                DataRow[] foundBuildings = dt_buildings.Select("BuildingName = '" + bldg_name + "'");
                if (foundBuildings.Length > 0) {
                    // Convert.ToInt16 limits building numbers to the Int16 range. A larger stored
                    // number throws OverflowException.
                    int dbBuildingNum = Convert.ToInt16(foundBuildings[0]["DbBuildingNumber"]);
                    string key = "OpenLMS_BuildingCategory_" + dbBuildingNum.ToString();
                    // The category key is "OpenLMS_BuildingCategory_" plus the building number,
                    // e.g. building 12 uses OpenLMS_BuildingCategory_12. txt_category_TextChanged
                    // writes the same key.
                    crID = Common_thread_safe.LoadKeyValueFromPreference(0, -1, key, "", myConnection);
                    ((TextBox)ri.FindControl("txt_category")).Text = crID;
                }
            }
        }
        /// <summary>
        /// Reads the three last-run dates the workers store. A missing preference shows as "Never".
        /// Stored values use DateTime's "g" pattern (short date plus short time) in the server's
        /// culture. There is no label for the unenroll export.
        /// </summary>
        protected void LoadLastExportDates(MySqlConnection myConnection) {
            string date = Common_thread_safe.LoadKeyValueFromPreference(0, -1, "OpenLMS_LastUserExportDate", "Never", myConnection);
            lbl_user_export_date.Text = "Last Export Date: " + date;

            date = Common_thread_safe.LoadKeyValueFromPreference(0, -1, "OpenLMS_LastSectionExportDate", "Never", myConnection);
            lbl_sections_export_date.Text = "Last Export Date: " + date;

            date = Common_thread_safe.LoadKeyValueFromPreference(0, -1, "OpenLMS_LastEnrollmentExportDate", "Never", myConnection);
            lbl_enrollment_export_date.Text = "Last Export Date: " + date;
        }
        /// <summary>
        /// Maps an export code to the physical path of its report. Example: ExportUsers with year
        /// "2324" gives OpenLMS_User_Export-2324.txt in ~/App_Data/Exports/&lt;the connection's
        /// database&gt;/OpenLMS_Export/. A code outside the four constants leaves exportType empty,
        /// which gives OpenLMS__Export-2324.txt.
        /// </summary>
        public static string GetExportPathAndFilename(string yearXXYY, MySqlConnection myConnection, string type_of_export) {
            string exportType = "";
            switch (type_of_export) {
                case MoodleExports.ExportUsers:
                    exportType = "User";
                    break;
                case MoodleExports.ExportCourses:
                    exportType = "Section";
                    break;
                case MoodleExports.EnrollUsersInCourse:
                    exportType = "Enroll";
                    break;
                case MoodleExports.UnenrollUsersFromCourse:
                    exportType = "UnEnroll";
                    break;
            }
            string filename = string.Format("OpenLMS_" + exportType + "_Export-{0}.txt", yearXXYY);
            // The directory is ensured before the path is returned, so each worker's FileStream
            // can create the file without a missing-folder error.
            ExportUtilities_thread_safe.MakeSureExportDirectoryExists(exportSubfolderName, myConnection);

            // Using myConnection.Database keeps reports for different databases in separate
            // folders.
            string s_path = "~/App_Data/Exports/" + myConnection.Database + "/" + exportSubfolderName + "/" + filename;
            // MapPath turns the virtual path into a physical one. It needs a hosting environment,
            // so this works only inside the running web application.
            return HostingEnvironment.MapPath(s_path);
        }

        /**********************End of Export User Methods**********************************/
        /**********************Export User Button Click Methods****************************************/
        protected void btn_export_users_Click(object sender, EventArgs e) {
            OpenLMS_out exporter = new OpenLMS_out();
            MySqlConnection myConnection = new MySqlConnection(DataAccess.ConnectionString());
            string yearXXYY = Session["currentSQLYear"].ToString();
            DataTable dt_buildings = LoadBuildingsIncluded(yearXXYY, myConnection);
            string token = Common_thread_safe.LoadKeyValueFromPreference(0, -1, "OpenLMS_token", "", myConnection);
            string site_url = Common_thread_safe.LoadKeyValueFromPreference(0, -1, "OpenLMS_website", "", myConnection);
            // Client number of the first licensed building. GetBuildings must return at least one
            // row, or Rows[0] throws.
            int first_bldg_client_num = Convert.ToInt16(Lic_Specs_thread_safe.GetBuildings(yearXXYY, myConnection).Rows[0]["BuildingClientNumber"]);

            // An empty array means no specific users were chosen. Otherwise the picker's values
            // are joined with commas and split back into separate ids.
            string[] SelectedRMS_Users_String = new string[0];
            if (rms_specific_user.Value != null) {
                SelectedRMS_Users_String = Common_thread_safe.GetRadMultiSelectValuesString(rms_specific_user, ",").Split(',');
            }
            // The grade band is read now so the worker can later rebind the user picker for the
            // same band.
            string selected_grades_value = rbl_grades.SelectedValue;
            BackgroundWorker_DoubleProgress backgroundWorker = new BackgroundWorker_DoubleProgress();
            backgroundWorker.DoWork += new BackgroundWorker_DoubleProgress.DoWorkEventHandler(worker_The_user_Task);
            // Stored per session under "OpenLMSUser" so GetUserProgress can find this run.
            // Starting another user export in the same session replaces the earlier worker in that
            // slot.
            Session["OpenLMSUser"] = backgroundWorker;
            // The order here is a contract: worker_The_user_Task casts these by index 0 through
            // 10. Adding, removing or reordering an entry means changing the matching casts there.
            backgroundWorker.RunWorker(new object[] {exporter, SelectedRMS_Users_String, myConnection, yearXXYY, Session, dt_buildings, rms_specific_user,
                                                token, site_url, first_bldg_client_num, selected_grades_value });
            hdn_check_user_progress.Value = "1";
            rpb_user_progress.MaxValue = 100;
            rpb_user_progress.Value = 0;
            // Shows the date stored so far. The worker saves a new date only after CreateExport
            // returns, so while the export is still running the previous date appears.
            LoadLastExportDates(myConnection);
            // Refreshes the users update panel so the flag, bar and dates reach the browser.
            up_create_users.Update();
        }

        /**********************End of Export User Button Click Methods**********************************/
        /**********************Worker Methods For Users****************************************/
        static void worker_The_user_Task(ref int progress, ref string progressmsg, ref int progress2, ref object result, params object[] arguments) {
            OpenLMS_out exporter = (OpenLMS_out)arguments[0];
            string[] SelectedRMS_Users_String = (string[])arguments[1];
            MySqlConnection myConnection = new MySqlConnection();
            myConnection = (MySqlConnection)arguments[2];
            string yearXXYY = arguments[3].ToString();
            HttpSessionState currentSessionState = (HttpSessionState)arguments[4];
            DataTable dt_buildings = (DataTable)arguments[5];
            RadMultiSelect rms_specific_users = (RadMultiSelect)arguments[6];
            string token = (string)arguments[7];
            string site_url = (string)arguments[8];
            int first_bldg_client_number = (int)arguments[9];
            string selected_grades_value = (string)arguments[10];
            // Starting at 1 rather than 0 lets a poll tell a started export apart from a freshly
            // reset bar.
            progress = 1;
            progressmsg = "Starting User Export....";
            // CreateExport returns two tables, userExports and unexportedUsers, which become the
            // two sections of the report, plus a file path that is shown in the final message.
            exporter.CreateExport(yearXXYY, myConnection, MoodleExports.ExportUsers,
                          SelectedRMS_Users_String, dt_buildings, token, site_url,
                          ref progress, ref progressmsg, out string filenamepath,
                          out DataTable userExports, out DataTable unexportedUsers);
            rms_specific_users.DataTextField = "FullName";
            rms_specific_users.DataValueField = "UniqueID";
            // Reloading after the export matters because LoadAllUsers drops anyone already on the
            // remote site. The picker then lists only users still to be sent.
            rms_specific_users.DataSource = LoadAllUsers(dt_buildings, first_bldg_client_number, selected_grades_value, token, site_url, yearXXYY, myConnection);
            rms_specific_users.DataBind();
            progressmsg = "Done Exporting. " + filenamepath;
            progress = 100;
            // The date is saved before the report is written, so it is recorded even if writing
            // the report throws.
            Common_thread_safe.SaveKeyValueToPreference(0, -1, "OpenLMS_LastUserExportDate", DateTime.Now.ToString("g"), myConnection);
            string exportpathandfilename = GetExportPathAndFilename(yearXXYY, myConnection, MoodleExports.ExportUsers);
            // FileMode.Create truncates any existing file, so each year keeps only the latest
            // run's report.
            StreamWriter writer = new StreamWriter(new FileStream(exportpathandfilename, FileMode.Create));
            writer.WriteLine("Results of OpenLMS User Export " + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            writer.WriteLine("");
            writer.WriteLine("");
            writer.WriteLine("The following users were Exported....");
            // Each table is written with commas between values.
            ExportUtilities_thread_safe.SpillDataTableToWriter(userExports, writer, ",");
            writer.WriteLine("");
            writer.WriteLine("");
            writer.WriteLine("The following users were Not Exported....");
            ExportUtilities_thread_safe.SpillDataTableToWriter(unexportedUsers, writer, ",");
            writer.Close();
            myConnection.Dispose();
        }

        [System.Web.Services.WebMethod]
        public static DoubleProgress GetUserProgress() {
            BackgroundWorker_DoubleProgress worker = (BackgroundWorker_DoubleProgress)System.Web.HttpContext.Current.Session["OpenLMSUser"];
            DoubleProgress myProgress = new DoubleProgress { progress = worker.Progress, progressmsg = worker.ProgressMsg, progress2 = worker.Progress2 };
            return myProgress;
        }
        /**********************End of Worker Methods For Users**********************************/
        /**********************Export Section Button Click Methods****************************************/
        protected void btn_export_sections_Click(object sender, EventArgs e) {
            OpenLMS_out exporter = new OpenLMS_out();
            MySqlConnection myConnection = new MySqlConnection(DataAccess.ConnectionString());
            string yearXXYY = Session["currentSQLYear"].ToString();
            DataTable dt_buildings = LoadBuildingsIncluded(yearXXYY, myConnection);
            AddCategoryNumberPerBuilding(dt_buildings, myConnection);
            string token = Common_thread_safe.LoadKeyValueFromPreference(0, -1, "OpenLMS_token", "", myConnection);
            string site_url = Common_thread_safe.LoadKeyValueFromPreference(0, -1, "OpenLMS_website", "", myConnection);
            // Same first-building lookup as the user export; it needs at least one licensed
            // building.
            int first_bldg_client_num = Convert.ToInt16(Lic_Specs_thread_safe.GetBuildings(yearXXYY, myConnection).Rows[0]["BuildingClientNumber"]);
            // Example: buildings 101 and 1001 give 4, as GetLPADLength explains. The value travels
            // at index 10 of the argument array.
            int LPAD_length = GetLPADLength(first_bldg_client_num, dt_buildings);

            // An empty array means no specific sections were chosen. Otherwise the picker's values
            // are UniqueExportID strings from Default_OneBuildingSectionsQuery.
            string[] SelectedRMS_sections_String = new string[0];
            if (rms_specific_sections.Value != null) {
                SelectedRMS_sections_String = Common_thread_safe.GetRadMultiSelectValuesString(rms_specific_sections, ",").Split(',');
            }

            BackgroundWorker_DoubleProgress backgroundWorker = new BackgroundWorker_DoubleProgress();
            backgroundWorker.DoWork += new BackgroundWorker_DoubleProgress.DoWorkEventHandler(worker_The_section_Task);
            // Stored under "OpenLMSSection", the key GetSectionProgress reads. A new section
            // export in the same session replaces the earlier worker.
            Session["OpenLMSSection"] = backgroundWorker;
            // Casts in worker_The_section_Task depend on this index order.
            backgroundWorker.RunWorker(new object[] {exporter, SelectedRMS_sections_String, myConnection, yearXXYY, Session, dt_buildings, rms_specific_sections,
                                                token, site_url, first_bldg_client_num, LPAD_length });
            hdn_check_section_progress.Value = "1";
            rpb_section_progress.MaxValue = 100;
            rpb_section_progress.Value = 0;
        }
        /**********************End of Export Section Button Click Methods**********************************/
        /**********************Worker Methods For Section****************************************/
        static void worker_The_section_Task(ref int progress, ref string progressmsg, ref int progress2, ref object result, params object[] arguments) {
            OpenLMS_out exporter = (OpenLMS_out)arguments[0];
            string[] SelectedRMS_Sections_String = (string[])arguments[1];
            MySqlConnection myConnection = (MySqlConnection)arguments[2];
            string yearXXYY = arguments[3].ToString();
            HttpSessionState currentSessionState = (HttpSessionState)arguments[4];
            DataTable dt_buildings = (DataTable)arguments[5];
            RadMultiSelect rms_specific_sections = (RadMultiSelect)arguments[6];
            string token = (string)arguments[7];
            string site_url = (string)arguments[8];
            int first_bldg_client_number = (int)arguments[9];

            progress = 1;
            progressmsg = "Starting Section Export....";
            exporter.CreateExport(yearXXYY, myConnection, MoodleExports.ExportCourses,
                          SelectedRMS_Sections_String, dt_buildings, token, site_url,
                          ref progress, ref progressmsg, out string filenamepath,
                          out DataTable sectionExports, out DataTable unexportedSections);
            // The final message includes the path CreateExport returned.
            progressmsg = "Done Exporting. " + filenamepath;
            progress = 100;
            Common_thread_safe.SaveKeyValueToPreference(0, -1, "OpenLMS_LastSectionExportDate", DateTime.Now.ToString("g"), myConnection);
            string exportpathandfilename = GetExportPathAndFilename(yearXXYY, myConnection, MoodleExports.ExportCourses);
            // The report is OpenLMS_Section_Export-<year>.txt, overwritten on each run.
            StreamWriter writer = new StreamWriter(new FileStream(exportpathandfilename, FileMode.Create));
            writer.WriteLine("Results of OpenLMS Section Export " + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            writer.WriteLine("");
            writer.WriteLine("");
            writer.WriteLine("The following sections were Exported....");
            ExportUtilities_thread_safe.SpillDataTableToWriter(sectionExports, writer, ",");
            writer.WriteLine("");
            writer.WriteLine("");
            writer.WriteLine("The following sections were Not Exported....");
            ExportUtilities_thread_safe.SpillDataTableToWriter(unexportedSections, writer, ",");
            writer.Close();
        }

        [System.Web.Services.WebMethod]
        public static DoubleProgress GetSectionProgress() {
            BackgroundWorker_DoubleProgress worker = (BackgroundWorker_DoubleProgress)System.Web.HttpContext.Current.Session["OpenLMSSection"];
            DoubleProgress myProgress = new DoubleProgress { progress = worker.Progress, progressmsg = worker.ProgressMsg, progress2 = worker.Progress2 };
            return myProgress;
        }
        /**********************End of Worker Methods For Section**********************************/
        /**********************Enrolled Export User Button Click Methods****************************************/
        protected void btn_enroll_Click(object sender, EventArgs e) {
            OpenLMS_out exporter = new OpenLMS_out();
            MySqlConnection myConnection = new MySqlConnection(DataAccess.ConnectionString());
            string yearXXYY = Session["currentSQLYear"].ToString();
            DataTable dt_buildings = LoadBuildingsIncluded(yearXXYY, myConnection);
            string[] SelectedRMS_Users_String = new string[0];
            if (rms_enroll_specific_users.Value != null) {
                SelectedRMS_Users_String = Common_thread_safe.GetRadMultiSelectValuesString(rms_enroll_specific_users, ",").Split(',');
            }

            // Same first-building lookup as the other exports; it needs at least one licensed
            // building.
            int first_bldg_client_num = Convert.ToInt16(Lic_Specs_thread_safe.GetBuildings(yearXXYY, myConnection).Rows[0]["BuildingClientNumber"]);
            int LPAD_length = GetLPADLength(first_bldg_client_num, dt_buildings);

            string token = Common_thread_safe.LoadKeyValueFromPreference(0, -1, "OpenLMS_token", "", myConnection);
            string site_url = Common_thread_safe.LoadKeyValueFromPreference(0, -1, "OpenLMS_website", "", myConnection);

            BackgroundWorker_DoubleProgress backgroundWorker = new BackgroundWorker_DoubleProgress();
            backgroundWorker.DoWork += new BackgroundWorker_DoubleProgress.DoWorkEventHandler(worker_The_enroll_Task);
            // Stored under "OpenLMSEnroll" for GetEnrollProgress.
            Session["OpenLMSEnroll"] = backgroundWorker;
            // Casts in worker_The_enroll_Task depend on this index order.
            backgroundWorker.RunWorker(new object[] {exporter, SelectedRMS_Users_String, myConnection, yearXXYY, Session, dt_buildings, rms_enroll_specific_users,
                                                token, site_url, first_bldg_client_num, LPAD_length });
            hdn_check_enroll_progress.Value = "1";
            rpb_enroll_progress.MaxValue = 100;
            rpb_enroll_progress.Value = 0;
            // Shows the previously stored enrollment date until the worker saves a new one.
            LoadLastExportDates(myConnection);
            up_enroll.Update();
        }
        /**********************End of Export Enrolled User Button Click Methods**********************************/
        /**********************Worker Methods For Enrolling Users****************************************/
        static void worker_The_enroll_Task(ref int progress, ref string progressmsg, ref int progress2, ref object result, params object[] arguments) {
            OpenLMS_out exporter = (OpenLMS_out)arguments[0];
            string[] SelectedRMS_Users_String = (string[])arguments[1];
            MySqlConnection myConnection = (MySqlConnection)arguments[2];
            string yearXXYY = arguments[3].ToString();
            HttpSessionState currentSessionState = (HttpSessionState)arguments[4];
            DataTable dt_buildings = (DataTable)arguments[5];
            RadMultiSelect rms_specific_users = (RadMultiSelect)arguments[6];
            string token = (string)arguments[7];
            string site_url = (string)arguments[8];
            int first_bldg_client_number = (int)arguments[9];

            progress = 1;
            progressmsg = "Starting Enroll Export....";
            exporter.CreateExport(yearXXYY, myConnection, MoodleExports.EnrollUsersInCourse,
                          SelectedRMS_Users_String, dt_buildings, token, site_url,
                          ref progress, ref progressmsg, out string filenamepath,
                          out DataTable enrolledUsers, out DataTable unenrolledUsers);
            progressmsg = "Done Exporting. " + filenamepath;
            progress = 100;
            // This key feeds lbl_enrollment_export_date in LoadLastExportDates.
            Common_thread_safe.SaveKeyValueToPreference(0, -1, "OpenLMS_LastEnrollmentExportDate", DateTime.Now.ToString("g"), myConnection);
            string exportpathandfilename = GetExportPathAndFilename(yearXXYY, myConnection, MoodleExports.EnrollUsersInCourse);
            // OpenLMS_Enroll_Export-<year>.txt is overwritten on each run.
            StreamWriter writer = new StreamWriter(new FileStream(exportpathandfilename, FileMode.Create));
            writer.WriteLine("Results of OpenLMS Enrollment Export " + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            writer.WriteLine("");
            writer.WriteLine("");
            writer.WriteLine("The following enrollments were Exported....");
            ExportUtilities_thread_safe.SpillDataTableToWriter(enrolledUsers, writer, ",");
            writer.WriteLine("");
            writer.WriteLine("");
            writer.WriteLine("The following enrollments were Not Exported....");
            ExportUtilities_thread_safe.SpillDataTableToWriter(unenrolledUsers, writer, ",");
            writer.Close();
        }

        [System.Web.Services.WebMethod]
        public static DoubleProgress GetEnrollProgress() {
            BackgroundWorker_DoubleProgress worker = (BackgroundWorker_DoubleProgress)System.Web.HttpContext.Current.Session["OpenLMSEnroll"];
            DoubleProgress myProgress = new DoubleProgress { progress = worker.Progress, progressmsg = worker.ProgressMsg, progress2 = worker.Progress2 };
            return myProgress;
        }
        /**********************End of Worker Methods For Enrolling Users**********************************/
        /**********************Unenrolled Export User Button Click Methods****************************************/
        protected void btn_unenroll_Click(object sender, EventArgs e) {
            OpenLMS_out exporter = new OpenLMS_out();
            MySqlConnection myConnection = new MySqlConnection(DataAccess.ConnectionString());
            string yearXXYY = Session["currentSQLYear"].ToString();
            DataTable dt_buildings = LoadBuildingsIncluded(yearXXYY, myConnection);
            string[] SelectedRMS_Users_String = new string[0];
            if (rms_unenroll_specific_users.Value != null) {
                SelectedRMS_Users_String = Common_thread_safe.GetRadMultiSelectValuesString(rms_unenroll_specific_users, ",").Split(',');
            }
            int first_bldg_client_num = Convert.ToInt16(Lic_Specs_thread_safe.GetBuildings(yearXXYY, myConnection).Rows[0]["BuildingClientNumber"]);
            int LPAD_length = GetLPADLength(first_bldg_client_num, dt_buildings);

            string token = Common_thread_safe.LoadKeyValueFromPreference(0, -1, "OpenLMS_token", "", myConnection);
            string site_url = Common_thread_safe.LoadKeyValueFromPreference(0, -1, "OpenLMS_website", "", myConnection);
            BackgroundWorker_DoubleProgress backgroundWorker = new BackgroundWorker_DoubleProgress();
            backgroundWorker.DoWork += new BackgroundWorker_DoubleProgress.DoWorkEventHandler(worker_The_unenroll_Task);
            // Stored under "OpenLMSUnEnroll" for GetUnEnrollProgress.
            Session["OpenLMSUnEnroll"] = backgroundWorker;
            // Casts in worker_The_unenroll_Task depend on this index order.
            backgroundWorker.RunWorker(new object[] {exporter, SelectedRMS_Users_String, myConnection, yearXXYY, Session, dt_buildings, rms_unenroll_specific_users,
                                                token, site_url, first_bldg_client_num, LPAD_length });
            hdn_check_unenroll_progress.Value = "1";
            rpb_unenroll_progress.MaxValue = 100;
            rpb_unenroll_progress.Value = 0;
            LoadLastExportDates(myConnection);
            up_unenroll.Update();
        }
        /**********************End of Export Unenrolled User Button Click Methods**********************************/
        /**********************Worker Methods For Unenrolling Users****************************************/
        static void worker_The_unenroll_Task(ref int progress, ref string progressmsg, ref int progress2, ref object result, params object[] arguments) {
            OpenLMS_out exporter = (OpenLMS_out)arguments[0];
            string[] SelectedRMS_Users_String = (string[])arguments[1];
            MySqlConnection myConnection = (MySqlConnection)arguments[2];
            string yearXXYY = arguments[3].ToString();
            HttpSessionState currentSessionState = (HttpSessionState)arguments[4];
            DataTable dt_buildings = (DataTable)arguments[5];
            RadMultiSelect rms_specific_users = (RadMultiSelect)arguments[6];
            string token = (string)arguments[7];
            string site_url = (string)arguments[8];
            int first_bldg_client_number = (int)arguments[9];


            progress = 1;
            progressmsg = "Starting UnEnroll Export....";
            exporter.CreateExport(yearXXYY, myConnection, MoodleExports.UnenrollUsersFromCourse,
                          SelectedRMS_Users_String, dt_buildings, token, site_url,
                          ref progress, ref progressmsg, out string filenamepath,
                          out DataTable unenrolledUsers, out DataTable unUnenrolledUsers);
            progressmsg = "Done Exporting. " + filenamepath;
            progress = 100;
            // The report is OpenLMS_UnEnroll_Export-<year>.txt, overwritten on each run.
            string exportpathandfilename = GetExportPathAndFilename(yearXXYY, myConnection, MoodleExports.UnenrollUsersFromCourse);
            StreamWriter writer = new StreamWriter(new FileStream(exportpathandfilename, FileMode.Create));
            writer.WriteLine("Results of OpenLMS UnEnrollment Export " + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            writer.WriteLine("");
            writer.WriteLine("");
            writer.WriteLine("The following unenrollments were Exported....");
            ExportUtilities_thread_safe.SpillDataTableToWriter(unenrolledUsers, writer, ",");
            writer.WriteLine("");
            writer.WriteLine("");
            writer.WriteLine("The following unenrollments were Not Exported....");
            ExportUtilities_thread_safe.SpillDataTableToWriter(unUnenrolledUsers, writer, ",");
            writer.Close();
        }

        [WebMethod]
        public static DoubleProgress GetUnEnrollProgress() {
            BackgroundWorker_DoubleProgress worker = (BackgroundWorker_DoubleProgress)System.Web.HttpContext.Current.Session["OpenLMSUnEnroll"];
            DoubleProgress myProgress = new DoubleProgress { progress = worker.Progress, progressmsg = worker.ProgressMsg, progress2 = worker.Progress2 };
            return myProgress;
        }
        /**********************End of Worker Methods For Unenrolling Users**********************************/
        protected void rbl_unenroll_users_choices_SelectedIndexChanged(object sender, EventArgs e) {
            RadioButtonList rb = (RadioButtonList)sender;
            string selectedValue = rb.SelectedValue;
            switch (selectedValue) {
                case "A":
                    ph_uneneroll_specific_users.Visible = false;
                    rms_unenroll_specific_users.Value = new object[] { };
                    break;
                case "S":
                    ph_uneneroll_specific_users.Visible = true;
                    break;
                default:
                    break;
            }
            up_unenroll.Update();
        }

        /// <summary>
        /// Same "A"/"S" handling for the enroll tab's picker and panel.
        /// </summary>
        protected void rbl_enroll_users_choices_SelectedIndexChanged(object sender, EventArgs e) {
            RadioButtonList rb = (RadioButtonList)sender;
            string selectedValue = rb.SelectedValue;
            switch (selectedValue) {
                case "A":
                    ph_enroll_specific_users.Visible = false;
                    rms_enroll_specific_users.Value = new object[] { };
                    break;
                case "S":
                    ph_enroll_specific_users.Visible = true;
                    break;
                default:
                    break;
            }
            up_enroll.Update();
        }

        /// <summary>
        /// Same "A"/"S" handling for sections, plus the export button's caption is changed to match
        /// the chosen mode.
        /// </summary>
        protected void rbl_sections_choices_SelectedIndexChanged(object sender, EventArgs e) {
            RadioButtonList rb = (RadioButtonList)sender;
            string selectedValue = rb.SelectedValue;
            switch (selectedValue) {
                case "A":
                    ph_specific_sections.Visible = false;
                    rms_specific_sections.Value = new object[] { };
                    btn_export_sections.Text = "Export Sections (Non-Building Specific)";
                    break;
                case "S":
                    ph_specific_sections.Visible = true;
                    btn_export_sections.Text = "Export Selected Sections";
                    break;
                default:
                    break;
            }
            up_create_sections.Update();
        }

        /// <summary>
        /// Same "A"/"S" handling for the user tab's picker and panel.
        /// </summary>
        protected void rbl_user_choices_SelectedIndexChanged(object sender, EventArgs e) {
            RadioButtonList rb = (RadioButtonList)sender;
            string selectedValue = rb.SelectedValue;
            switch (selectedValue) {
                case "A":
                    ph_specific_users.Visible = false;
                    rms_specific_user.Value = new object[] { };
                    break;
                case "S":
                    ph_specific_users.Visible = true;
                    break;
                default:
                    break;
            }
            up_create_users.Update();
        }

        protected void rbl_sections_building_specific_SelectedIndexChanged(object sender, EventArgs e) {
            RadioButtonList rb = (RadioButtonList)sender;
            string selectedValue = rb.SelectedValue;
        }

        /// <summary>
        /// Fills four pickers. The user picker gets users not yet on the remote site for the
        /// selected grade band. The section picker gets qualified sections keyed by UniqueExportID.
        /// The enroll and unenroll pickers share one table of students with qualifying schedules.
        /// DataTextField and DataValueField must name columns those queries return.
        /// </summary>
        protected void LoadAll_RMS_Items(string token, string site_url, string yearXXYY, MySqlConnection myConnection) {
            int first_bldg_client_num = Convert.ToInt16(Lic_Specs_thread_safe.GetBuildings(yearXXYY, myConnection).Rows[0]["BuildingClientNumber"]);
            DataTable dt_buildings = LoadBuildingsIncluded(yearXXYY, myConnection);
            int LPAD_length = GetLPADLength(first_bldg_client_num, dt_buildings);
            // The grade band selected at load time decides which users LoadAllUsers returns.
            // rbl_grades_SelectedIndexChanged rebinds when the choice changes.
            string selected_grades_value = rbl_grades.SelectedValue;
            rms_specific_user.DataTextField = "FullName";
            rms_specific_user.DataValueField = "UniqueID";
            rms_specific_user.DataSource = LoadAllUsers(dt_buildings, first_bldg_client_num, selected_grades_value, token, site_url, yearXXYY, myConnection);
            rms_specific_user.DataBind();
            rms_specific_sections.DataTextField = "FullName";
            rms_specific_sections.DataValueField = "UniqueExportID";
            rms_specific_sections.DataSource = LoadAllSections(dt_buildings, LPAD_length, first_bldg_client_num, yearXXYY, myConnection);
            rms_specific_sections.DataBind();
            // Loaded once and bound to two pickers, so both tabs offer the same students.
            DataTable enrolledTable = LoadAllUsersWithEnrollment(dt_buildings, LPAD_length, first_bldg_client_num, yearXXYY, myConnection);
            rms_enroll_specific_users.DataTextField = "FullName";
            rms_enroll_specific_users.DataValueField = "UniqueID";
            rms_enroll_specific_users.DataSource = enrolledTable;
            rms_enroll_specific_users.DataBind();
            rms_unenroll_specific_users.DataTextField = "FullName";
            rms_unenroll_specific_users.DataValueField = "UniqueID";
            rms_unenroll_specific_users.DataSource = enrolledTable;
            rms_unenroll_specific_users.DataBind();
        }

        /// <summary>
        /// Builds the candidate user list in three passes. First it runs a UNION of per-building
        /// queries. Next it removes local rows whose idNumber or Email already exists on the remote
        /// site. Finally it removes every row whose email is shared with another remaining row.
        /// </summary>
        protected static DataTable LoadAllUsers(DataTable dt_buildings, int first_bldg_client_number, string selected_grades_value, string token, string site_url, string yearXXYY, MySqlConnection myConnection) {
            //Get OpenLMS Users
            string strResponse = OpenLMS_out.GetMoodleInformation("core_user_get_users", token, site_url);
            JavaScriptSerializer ser = new JavaScriptSerializer();
            //Change these depending on api call.
            ser.MaxJsonLength = 50000000;
            OpenLMS_out.MoodleGetUserRespone respone = ser.Deserialize<OpenLMS_out.MoodleGetUserRespone>(strResponse);
            List<OpenLMS_out.MoodleUser> users = respone.users;
            string full_query = "";
            // The first building's query keeps teachers counted more than once, and later ones
            // keep teachers counted exactly once. The HAVING clause only reaches the SQL when the
            // teacher part adds GROUP BY.
            string SQL_having = "HAVING COUNT(*) > 1";
            int rows = dt_buildings.Rows.Count;
            // For band "4", at most two building queries run, because each query's teacher part
            // covers all included buildings. Example with three buildings: i = 0 adds teachers
            // linked to two or more of them, i = 1 adds teachers linked to exactly one, and the
            // third building's query is not run.
            if (selected_grades_value == "4" && rows > 2) {
                rows = 2;
            }
            for (short i = 0; i < rows; i++) {
                if (i > 0) {
                    // UNION without ALL drops rows that are identical across building queries.
                    full_query += " UNION ";
                    SQL_having = " HAVING COUNT(*) = 1";
                }
                // Int16 conversion again limits building numbers to that range.
                short dbBuildingNumber = Convert.ToInt16(dt_buildings.Rows[i]["DbBuildingNumber"]);
                full_query += OneBuildingUsersQuery_Default(yearXXYY, dbBuildingNumber, selected_grades_value, SQL_having, i, dt_buildings);
            }
            // The combined result is sorted by name and capped at 1000 rows.
            full_query += " ORDER BY FullName LIMIT 1000;";
            DataTable dt_users = DataAccess_thread_safe.RunSqlQuerywithDataTable(full_query, myConnection);
            // If the reply has no users list, remote matching is skipped and only the
            // duplicate-email pass below runs.
            if (users != null) {
                foreach (OpenLMS_out.MoodleUser user in users) {
                    string idnumber = user.idnumber;
                    if (idnumber != null) {
                        idnumber = idnumber.Trim();
                    }
                    if (!string.IsNullOrEmpty(idnumber)) {
                        // Matches the idNumber column, which holds the student id as text or the
                        // T-prefixed teacher id. Each match is marked deleted.
                        DataRow[] foundRows = dt_users.Select("idNumber = '" + idnumber + "'");
                        foreach (DataRow dr in foundRows) {
                            // Delete only marks the row, so IndexOf still finds rows.
                            // DataTable.Select returns current rows only, so rows already marked
                            // are not matched again.
                            dt_users.Rows[dt_users.Rows.IndexOf(dr)].Delete();
                        }
                    }
                    // Apostrophes are doubled so the address stays inside the quoted filter
                    // literal.
                    string email = user.email.Trim().Replace("'", "''");
                    if (!string.IsNullOrEmpty(email)) {
                        DataRow[] foundRows = dt_users.Select("Email = '" + email + "'");
                        foreach (DataRow dr in foundRows) {
                            dt_users.Rows[dt_users.Rows.IndexOf(dr)].Delete();
                        }
                    }
                }
                // AcceptChanges removes the marked rows for good before the duplicate pass starts
                // counting.
                dt_users.AcceptChanges();
            }
            //Check for duplicated emails
            for (int i = 0; i < dt_users.Rows.Count; i++) {
                if (dt_users.Rows[i].RowState != DataRowState.Deleted) {
                    string email = dt_users.Rows[i]["Email"].ToString().Replace("'", "''");
                    DataRow[] foundRows = dt_users.Select("Email = '" + email + "'");
                    if (foundRows.Length > 1) {
                        foreach (DataRow dr in foundRows) {
                            dt_users.Rows[dt_users.Rows.IndexOf(dr)].Delete();
                        }
                    }
                }
            }
            // Removes the rows marked in the duplicate pass before the table is returned.
            dt_users.AcceptChanges();
            return dt_users;
        }
        /// <summary>
        /// Returns the SELECT for one building. It always selects member students with a
        /// parent-contact username and password, filtered by grade band. For band "4", on the first
        /// two passes, it also selects teachers of all included buildings. The caller joins these
        /// strings with UNION.
        /// </summary>
        protected static string OneBuildingUsersQuery_Default(string yearXXYY, int bldgNum, string selected_grade_value, string SQL_having, int loop_number, DataTable dt_buildings) {
            string parentstable = "StuContactRefOther";
            string parentrefs = "StuContactRef";
            string studenttable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
            string teacherstable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("SysInfo_Teachers", yearXXYY);
            string teacherBuildingTable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("SysInfo_Teachers_Buildings", yearXXYY);

            string SQL_grades = "";
            // Grade band codes from rbl_grades: "0" is grades 0–4, "1" is 5–8, "2" is 9–10, "3" is
            // 11–12, and "4" is grade 13. Any other value adds no grade filter.
            switch (selected_grade_value) {
                case "0":
                    SQL_grades = "AND s.Grade IN (0,1,2,3,4) ";
                    break;
                case "1":
                    SQL_grades = "AND s.Grade IN (5,6,7,8) ";
                    break;
                case "2":
                    SQL_grades = "AND s.Grade IN (9,10) ";
                    break;
                case "3":
                    SQL_grades = "AND s.Grade IN (11,12) ";
                    break;
                case "4":
                    SQL_grades = "AND s.Grade = 13 ";
                    break;
                default:
                    break;
            }

            string s_bldgnum = bldgNum.ToString();
            // UniqueID and idNumber both hold the student id as text. The FamilyNumber for the scr
            // join comes from a subquery that does not refer to the outer student row. It
            // therefore yields one value for every student: the lowest FamilyNumber among contact
            // refs joined to record-type-1 contacts.
            string s_query =
                "SELECT CAST(s.StudentID AS CHAR) AS UniqueID, CONCAT(s.FirstName, ' ', s.LastName) AS FullName, s.DbBuildingnumber AS Building,scro.EmailAddress AS Email, CAST(s.StudentID AS CHAR) AS 'idNumber' FROM " +
                studenttable + " s JOIN " + parentstable +
                " scro ON s.StuRefNum=scro.StuRefNum JOIN " + parentrefs + " scr ON scr.StuRefNum = s.StuRefNum AND scr.FamilyNumber=(SELECT FamilyNumber FROM stucontactref scr2 JOIN contacts c2 ON scr2.FamRefNum=c2.FamRefNum AND recordtype = 1 ORDER BY FamilyNumber LIMIT 0,1)" +
                "WHERE s.DbBuildingNumber=" + s_bldgnum + " AND s.IsMember = 1 AND s.Grade <> 98 " +
                "AND scro.Username <> ''AND scro.StudentPassword <> '' " + SQL_grades + "";

            // Teacher ids are 'T' plus the number left-padded to three digits, e.g. teacher 7
            // becomes T007. This matches the id form LoadAllUsers compares against remote
            // idnumbers.
            if (selected_grade_value == "4" && loop_number < 2) {
                // Example: buildings 3 and 5 give "3,5" once the trailing comma is cut.
                string lis_of_building_numbers = "";
                foreach (DataRow dr in dt_buildings.Rows) {
                    lis_of_building_numbers += dr["DbBuildingNumber"].ToString() + ",";
                }
                lis_of_building_numbers = lis_of_building_numbers.Substring(0, lis_of_building_numbers.Length - 1);
                s_query = s_query +
                    " UNION " +
                    "SELECT CONCAT('T',LPAD(t.TeacherNumber,3,'0')) AS UniqueID, CONCAT(t.FirstName, ' ', t.LastName, ' (T)') AS FullName, '" + s_bldgnum + "' AS Building, t.Email AS Email, CONCAT('T',LPAD(t.TeacherNumber,3,'0')) AS 'idNumber' FROM " +
                    teacherstable + " t JOIN " + teacherBuildingTable +
                    " tb ON tb.TeacherNumber = t.TeacherNumber WHERE t.TeacherNumber>0 AND t.Teacher!='' AND tb.BuildingNumber IN (" + lis_of_building_numbers + ") ";
                // With one building, no GROUP BY or HAVING is added, so every linked teacher
                // appears. With more buildings, GROUP BY TeacherNumber plus SQL_having splits
                // multi-building teachers (first pass) from single-building teachers (second
                // pass).
                if (dt_buildings.Rows.Count > 1) {
                    s_query += "GROUP BY t.TeacherNumber " + SQL_having;
                }
            }
            return s_query;
        }

        
        /// <summary>
        /// Merges the invalid students and teachers into one table. Merge adds the columns only one
        /// side has, so student rows get an empty TeacherNumber and teacher rows an empty
        /// StudentID. The label reports the full count before rows past the 200th are dropped.
        /// </summary>
        protected DataTable Load_Nonqualified_StudentsAndTeachers(string yearXXYY) {
            DataTable unqualifiedStudents = GetStudentsNotQualifiedForExport(yearXXYY);
            DataTable unqualifiedTeachers = GetTeachersNotQualifiedForExport(yearXXYY);
            unqualifiedStudents.Merge(unqualifiedTeachers);
            int totalCount = unqualifiedStudents.Rows.Count;
            // The count is taken before trimming, so the label shows the real total.
            lbl_nonqualified_students_total.Text = "There are " + totalCount.ToString() + " unqualified students and teachers for the export. We are only displaying the first 200.";

            if (unqualifiedStudents.Rows.Count > 200) {
                // Deleting by index stays correct because Delete only marks rows until
                // AcceptChanges.
                for (int i = 200; i < totalCount; i++) {
                    unqualifiedStudents.Rows[i].Delete();
                }
                unqualifiedStudents.AcceptChanges();
            }
            return unqualifiedStudents;
        }
        /// <summary>
        /// Checks every member student with a parent-contact row (grade 98 excluded) and keeps only
        /// those that fail a rule. Each kept row has an HTML Error string listing every failed
        /// rule. Valid rows are deleted and the raw name, email and credential columns are dropped.
        /// </summary>
        protected static DataTable GetStudentsNotQualifiedForExport(string yearXXYY) {
            string parenttable = "StuContactRefOther";
            string studenttable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
            string full_query =
                "SELECT s.StudentID, " +
                "CAST(s.StudentID AS CHAR) AS UniqueID, " +
                "CONCAT(s.FirstName, ' ', s.LastName) AS FullName, " +
                "'' AS Error, " +
                "s.FirstName, s.LastName, " +
                "scro.EmailAddress, " +
                "scro.StudentPassword, " +
                "scro.UserName " +
                "FROM " + studenttable + " s " +
                "JOIN " + parenttable + " scro " +
                "ON scro.StuRefNum = s.StuRefNum " +
                "WHERE s.IsMember = 1 " +
                "AND s.Grade <> 98;";
            // Uses DataAccess's own connection rather than a passed-in one.
            DataTable dt_students = DataAccess.RunSqlQuerywithDataTable(full_query);
            int totalCount = dt_students.Rows.Count;
            for (int i = 0; i < totalCount; i++) {
                string error = "";
                // Each check appends its own message, so a row can carry several errors separated
                // by <br>.
                if (dt_students.Rows[i]["FirstName"].ToString().Length == 0) {
                    error += "First Name must be filled out. <br>";
                }
                if (dt_students.Rows[i]["LastName"].ToString().Length == 0) {
                    error += "Last Name must be filled out. <br>";
                }
                // The student email check only requires an '@'. Teachers get the stricter
                // MailAddress parse.
                string email = dt_students.Rows[i]["EmailAddress"].ToString();
                if (email.Length == 0) {
                    error += "Email must be filled out. <br>";
                }
                else if (!email.Contains('@')) {
                    error += "Email must be valid. <br>";
                }
                if (dt_students.Rows[i]["Username"].ToString().Length == 0) {
                    error += "Username must be filled out. <br>";
                }
                // The stored password is decrypted with the student/parent portal key id before
                // its length is checked, and an empty stored value counts as missing. Example: a
                // 7-character password gets the length message, while an 8-character one passes.
                string encrypted_password = dt_students.Rows[i]["StudentPassword"].ToString();
                string decrypted_password = "";
                if (!string.IsNullOrEmpty(encrypted_password)) {
                    decrypted_password = AESEncryption.DecryptPassword(encrypted_password, Convert.ToInt16(AESEncryption.AppAESIDs.PORTAL_PARENTS_STUDENTS));
                }
                if (decrypted_password.Length == 0) {
                    error += "Password must be filled out. <br>";
                }
                else if (decrypted_password.Length < 8) {
                    error += "Password must be longer than 8 characters. <br>";
                }

                // Rows with no error are marked deleted. The AcceptChanges call below removes
                // them, leaving only failures.
                if (error.Length == 0) {
                    dt_students.Rows[i].Delete();
                }
                else {
                    dt_students.Rows[i]["Error"] = error;
                }
            }
            // Dropping these columns keeps the bound list to id, name and error. The decrypted
            // password exists only in this loop.
            dt_students.Columns.Remove("FirstName");
            dt_students.Columns.Remove("LastName");
            dt_students.Columns.Remove("EmailAddress");
            dt_students.Columns.Remove("Username");
            dt_students.Columns.Remove("StudentPassword");
            dt_students.AcceptChanges();

            return dt_students;
        }
        /// <summary>
        /// Applies the same checks to teachers linked to any included building. Because of the
        /// join, a teacher linked to two included buildings produces two rows. UniqueID here is 'T'
        /// plus the unpadded number, e.g. T7.
        /// </summary>
        protected static DataTable GetTeachersNotQualifiedForExport(string yearXXYY) {
            string teachertable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("SysInfo_Teachers", yearXXYY);
            string teacherBuildingTable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("SysInfo_Teachers_Buildings", yearXXYY);
            // This connection is created only to load the building list.
            MySqlConnection myConnection = new MySqlConnection(DataAccess.ConnectionString());
            // The buildings come from the current preferences, so unchecking a building removes
            // its teachers from this list on the next load.
            string SQLBuildingsIn = GetBuildingsIn(LoadBuildingsIncluded(yearXXYY, myConnection));
            string full_query =
                "SELECT t.TeacherNumber, " +
                "CAST(CONCAT('T',t.TeacherNumber) AS CHAR) AS UniqueID, " +
                "CONCAT(t.FirstName, ' ', t.LastName) AS FullName, " +
                "'' AS Error, " +
                "t.FirstName, t.LastName, " +
                "t.Email, " +
                "t.TeacherPassword, " +
                "t.Username " +
                "FROM " + teachertable + " t " +
                "JOIN " + teacherBuildingTable + " tb " +
                "ON tb.TeacherNumber = t.TeacherNumber " +
                "WHERE tb.BuildingNumber IN " + SQLBuildingsIn;
            DataTable dt_teachers = DataAccess.RunSqlQuerywithDataTable(full_query);
            int totalCount = dt_teachers.Rows.Count;
            for (int i = 0; i < totalCount; i++) {
                string error = "";
                if (dt_teachers.Rows[i]["FirstName"].ToString().Length == 0) {
                    error += "First Name must be filled out. <br>";
                }
                if (dt_teachers.Rows[i]["LastName"].ToString().Length == 0) {
                    error += "Last Name must be filled out. <br>";
                }
                string email = dt_teachers.Rows[i]["Email"].ToString();
                if (email.Length == 0) {
                    error += "Email must be filled out. <br>";
                }
                else {
                    // MailAddress throws for a malformed address. The bare catch turns any
                    // exception into the "Email must be valid" message.
                    try {
                        new MailAddress(email);
                    }
                    catch {
                        error += "Email must be valid. <br>";
                    }
                }
                if (dt_teachers.Rows[i]["Username"].ToString().Length == 0) {
                    error += "Username must be filled out. <br>";
                }
                string encrypted_password = dt_teachers.Rows[i]["TeacherPassword"].ToString();
                string decrypted_password = "";
                if (!string.IsNullOrEmpty(encrypted_password)) {
                    // Teacher passwords use the planner key id, not the student portal one.
                    decrypted_password = AESEncryption.DecryptPassword(encrypted_password, Convert.ToInt16(AESEncryption.AppAESIDs.TEACHERS_PLANNER));
                }
                if (decrypted_password.Length == 0) {
                    error += "Password must be filled out. <br>";
                }
                else if (decrypted_password.Length < 8) {
                    error += "Password must be longer than 8 characters. <br>";
                }

                // As with students, only rows that fail at least one rule survive AcceptChanges.
                if (error.Length == 0) {
                    dt_teachers.Rows[i].Delete();
                }
                else {
                    dt_teachers.Rows[i]["Error"] = error;
                }
            }
            dt_teachers.Columns.Remove("FirstName");
            dt_teachers.Columns.Remove("LastName");
            dt_teachers.Columns.Remove("Email");
            dt_teachers.Columns.Remove("TeacherPassword");
            dt_teachers.Columns.Remove("Username");
            dt_teachers.AcceptChanges();

            return dt_teachers;
        }
        /// <summary>
        /// Turns building numbers into an SQL IN list. Example: rows 3 and 5 give "(3,5)".
        /// </summary>
        protected static string GetBuildingsIn(DataTable dt_buildings) {
            string SqlBuildingsIn = "(";
            foreach (DataRow dr in dt_buildings.Rows) {
                string buildingNum = dr["DbBuildingNumber"].ToString();
                SqlBuildingsIn += buildingNum + ",";
            }
            if (!string.IsNullOrEmpty(SqlBuildingsIn)) {
                // Cuts the trailing comma left by the loop.
                SqlBuildingsIn = SqlBuildingsIn.Substring(0, SqlBuildingsIn.Length - 1);
            }
            SqlBuildingsIn += ")";

            return SqlBuildingsIn;
        }

        
        /// <summary>
        /// Collects invalid sections from every included building, sorts them by CourseNum then
        /// SectionID, and reports the total. It then keeps only the first 100 rows.
        /// </summary>
        protected DataTable Load_Nonqualified_Sections(string yearXXYY, DataTable dt_buildings, MySqlConnection myConnection) {
            //For Each Child Building
            int first_bldg_client_num = Convert.ToInt16(Lic_Specs_thread_safe.GetBuildings(yearXXYY, myConnection).Rows[0]["BuildingClientNumber"]);
            int LPAD_length = GetLPADLength(first_bldg_client_num, dt_buildings);
            DataTable completeTable = new DataTable();
            for (int i = 0; i < dt_buildings.Rows.Count; i++) {
                int dbBuildingNumber = Convert.ToInt32(dt_buildings.Rows[i]["DbBuildingNumber"]);
                string buildingName = dt_buildings.Rows[i]["BuildingName"].ToString();
                // While the combined table is empty, each building's result replaces it instead of
                // being merged. The schema therefore comes from the first building that has any
                // invalid sections.
                if (completeTable.Rows.Count != 0) {
                    completeTable.Merge(GetSectionsNotQualifiedForExport(yearXXYY, dbBuildingNumber, buildingName, myConnection));
                }
                else {
                    completeTable = GetSectionsNotQualifiedForExport(yearXXYY, dbBuildingNumber, buildingName, myConnection);
                }
            }
            // Sorting happens after all buildings are merged, so rows from different buildings
            // interleave by course number.
            DataView dataView = completeTable.AsDataView();
            dataView.Sort = "CourseNum, SectionID";

            // ToTable produces a new table in sorted order, so the index-based trimming below
            // keeps the lowest course numbers.
            completeTable = dataView.ToTable();
            int totalCount = completeTable.Rows.Count;
            lbl_unqualified_sections_total.Text = "There are " + totalCount.ToString() + " unqualified sections for the export. We are only displaying the first 100.";

            // Same mark-then-accept trimming as the student list, here at 100 rows.
            if (completeTable.Rows.Count > 100) {
                for (int i = 100; i < totalCount; i++) {
                    completeTable.Rows[i].Delete();
                }
                completeTable.AcceptChanges();
            }
            return completeTable;
        }

        /// <summary>
        /// Builds one qualified-sections query per building, each with an exclusion clause taken
        /// from that building's invalid sections. The queries are joined with UNION and the result
        /// is capped at 1000 rows.
        /// </summary>
        protected static DataTable LoadAllSections(DataTable dt_buildings, int LPAD_length, int first_bldg_client_number, string yearXXYY, MySqlConnection myConnection) {
            string full_query = "";
            for (short i = 0; i < dt_buildings.Rows.Count; i++) {
                short dbBuildingNumber = Convert.ToInt16(dt_buildings.Rows[i]["DbBuildingNumber"]);
                string buildingName = dt_buildings.Rows[i]["BuildingName"].ToString();
                // Runs a separate query per building just to build the exclusion clause.
                DataTable unqualifiedSections = GetSectionsNotQualifiedForExport(yearXXYY, dbBuildingNumber, buildingName, myConnection);
                string SQL_course_sections_to_not_include = "";
                foreach (DataRow dr in unqualifiedSections.Rows) {
                    SQL_course_sections_to_not_include = "(cs.CourseNum <> " + dr["CourseNum"].ToString() + " AND cs.SectionID <> " + dr["SectionID"].ToString() + ") AND ";
                }
                if (SQL_course_sections_to_not_include.Length != 0) {
                    // Wraps the clause as AND (...) and trims the trailing "AND " the loop left.
                    // Example: "(cs.CourseNum <> 12 AND cs.SectionID <> 3) AND " becomes "AND
                    // ((cs.CourseNum <> 12 AND cs.SectionID <> 3) )".
                    SQL_course_sections_to_not_include = "AND (" + SQL_course_sections_to_not_include.Substring(0, SQL_course_sections_to_not_include.Length - 4) + ")";
                }
                if (full_query.Length > 0) {
                    full_query += " UNION ";
                }
                full_query += Default_OneBuildingSectionsQuery(yearXXYY, LPAD_length, first_bldg_client_number, myConnection, dbBuildingNumber, SQL_course_sections_to_not_include);
            }
            // The cap applies to the combined statement, after the last UNION part.
            full_query += " LIMIT 1000;";
            return DataAccess_thread_safe.RunSqlQuerywithDataTable(full_query, myConnection);
        }

        /// <summary>
        /// SELECT for one building's sections that meet every export rule. The course must be named
        /// and have a term type. The section must have a term and period, its teacher a non-empty
        /// Teacher value, and the course a grading scheme. The section's external course id column
        /// must still be empty. Example ids: building 5, UserCourseID ENG1, section 3 gives
        /// UniqueExportID 5@ENG1@03, and course English gives FullName English-03.
        /// </summary>
        protected static string Default_OneBuildingSectionsQuery(string yearXXYY, int LPAD_length, int first_bldg_client_num, MySqlConnection myConnection, int dbBuildingNumber, string SQL_course_sections_to_not_include) {
            string short_term_name_table = "Static_Terms";
            // Course, section and term-date tables are per year and per building, so each
            // building's query reads its own tables.
            string courses_table = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Courses", yearXXYY, dbBuildingNumber);
            string sections_table = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("CourseSections", yearXXYY, dbBuildingNumber);
            string teacherstable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("SysInfo_Teachers", yearXXYY);
            string termDatesTable = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Sysinfo_TermDates", yearXXYY, dbBuildingNumber);

            return
            "SELECT " +
            "CONCAT('" + dbBuildingNumber.ToString() + "', '@', c.UserCourseID, '@', LPAD(cs.SectionID,2,'0')) AS 'UniqueExportID', " +
            "CONCAT(c.CourseName,' - #',c.CourseNum,' - P',CAST(cs.Period AS CHAR),' - ',st.TermCodeDescShort) AS 'Course_long_Name', " +
            "CONCAT(c.CourseName,'-',LPAD(cs.SectionID,2,'0')) AS 'FullName', " +
            "'' AS Error, " +
            "DATE_FORMAT(td.StartDate, '%m/%d/%Y') AS 'Term_start', DATE_FORMAT(td.EndDate, '%m/%d/%Y') AS 'Term_end' " +
            "FROM " + sections_table + " cs " +
            "JOIN " + courses_table + " c ON c.CourseNum = cs.CourseNum " +
            "JOIN " + teacherstable + " t ON t.TeacherNumber = cs.Teacher " +
            "JOIN " + short_term_name_table + " st ON st.TermCode = cs.TermCode " +
            "JOIN " + termDatesTable + " td ON td.TermCode = cs.TermCode " +
            "WHERE c.CourseName <> '' AND c.CourseTermType <> 0 AND cs.TermCode <> 0 AND cs.Period <> 255 AND cs.TermCode IS NOT NULL AND cs.Period IS NOT NULL AND t.Teacher <> '' AND c.GradingSchemeID IS NOT NULL AND c.GradingSchemeID <> 0 AND cs.GoogleCourseID IS NULL " + SQL_course_sections_to_not_include + " ";
        }

        /// <summary>
        /// Loads one building's sections of named courses with a term type and flags those missing
        /// a term, period, teacher or grading scheme. Only flagged rows are returned. Its ids use
        /// the escaped building name, e.g. Main@ENG1@03, where Default_OneBuildingSectionsQuery
        /// uses the building number. BuildingNumber comes back as text.
        /// </summary>
        protected static DataTable GetSectionsNotQualifiedForExport(string yearXXYY, int db_buildingNumber, string bldg_name, MySqlConnection myConnection) {
            string short_term_name_table = "Static_Terms";
            string teacherstable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("SysInfo_Teachers", yearXXYY);
            string full_query = "";
            // The building name is put into the SQL as a quoted literal, so quotes in it are
            // escaped first.
            string sql_bldg_name = MySqlHelper.EscapeString(bldg_name);


            string courses_table = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Courses", yearXXYY, db_buildingNumber);
            string sections_table = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("CourseSections", yearXXYY, db_buildingNumber);
            string termDatesTable = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Sysinfo_TermDates", yearXXYY, db_buildingNumber);
            if (full_query.Length > 0) {
                full_query += " UNION ";
            }
            full_query +=
            "SELECT " +
            "CONCAT('" + sql_bldg_name + "', '@', " + "c.UserCourseID, '@', LPAD(cs.SectionID,2,'0')) AS 'UniqueExportID', " + //unique exported ID for import
            "CONCAT('" + sql_bldg_name + "', ' - ', " + "c.UserCourseID, ' - ', LPAD(cs.SectionID,2,'0')) AS 'UniqueID', " + //unique username in system
            "cs.SectionID, " +
            "c.CourseNum, " +
            "c.CourseName AS 'FullName', " +
            "'' AS Error, " +                                   //to fill
            "cs.TermCode, cs.Period, t.Teacher, c.GradingSchemeID, " +
            "'" + db_buildingNumber.ToString() + "' AS 'BuildingNumber'" +
            " FROM " + sections_table + " cs " +
            "JOIN " + courses_table + " c ON c.CourseNum = cs.CourseNum " +
            "JOIN " + teacherstable + " t ON t.TeacherNumber = cs.Teacher " +
            "JOIN " + short_term_name_table + " st ON st.TermCode = cs.TermCode " +
            "JOIN " + termDatesTable + " td ON td.TermCode = cs.TermCode " +
            "WHERE c.CourseName <> '' AND c.CourseTermType <> 0 ORDER BY CourseNum, SectionID;";
            DataTable dt_sections = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(full_query, myConnection);

            int totalCount = dt_sections.Rows.Count;
            for (int i = 0; i < totalCount; i++) {
                string error = "";
                // ToString of a database null is empty, so null and empty values both count as
                // missing.
                if (string.IsNullOrEmpty(dt_sections.Rows[i]["TermCode"].ToString())) {
                    error += "A term must be selected. <br>";
                }
                if (string.IsNullOrEmpty(dt_sections.Rows[i]["Period"].ToString())) {
                    error += "A period must be selected. <br>";
                }
                if (string.IsNullOrEmpty(dt_sections.Rows[i]["Teacher"].ToString())) {
                    error += "A teacher must be selected. <br>";
                }
                if (string.IsNullOrEmpty(dt_sections.Rows[i]["GradingSchemeID"].ToString())) {
                    error += "A grading scheme must be selected. <br>";
                }

                // Sections with no error are marked deleted and removed by AcceptChanges below.
                if (string.IsNullOrEmpty(error)) {
                    dt_sections.Rows[i].Delete();
                }
                else {
                    dt_sections.Rows[i]["Error"] = error;
                }
            }
            // These four columns only served the checks, so they are dropped before the table is
            // returned.
            dt_sections.Columns.Remove("TermCode");
            dt_sections.Columns.Remove("Period");
            dt_sections.Columns.Remove("Teacher");
            dt_sections.Columns.Remove("GradingSchemeID");
            dt_sections.AcceptChanges();
            return dt_sections;
        }

        
        /// <summary>
        /// Lists students eligible for enrollment export: students not in the invalid-student list
        /// who have at least one schedule row in a qualified section of their own building. The
        /// per-building queries are unioned, sorted by name and capped at 500 rows.
        /// </summary>
        protected DataTable LoadAllUsersWithEnrollment(DataTable dt_buildings, int LPAD_length, int first_bldg_client_number, string yearXXYY, MySqlConnection myConnection) {
            string full_query = "";
            string SQL_course_sections_to_not_include;
            DataTable dt_students = GetStudentsNotQualifiedForExport(yearXXYY);

            string SQL_students_to_not_include = "";
            // Example: invalid ids 11 and 42 give "AND s.StudentID NOT IN (11,42)". With no
            // invalid students, no clause is added.
            foreach (DataRow dr in dt_students.Rows) {
                SQL_students_to_not_include = SQL_students_to_not_include + dr["StudentID"].ToString() + ",";
            }
            if (SQL_students_to_not_include.Length != 0) {
                SQL_students_to_not_include = "AND s.StudentID NOT IN (" + SQL_students_to_not_include.Substring(0, SQL_students_to_not_include.Length - 1) + ")";
            }

            for (short i = 0; i < dt_buildings.Rows.Count; i++) {
                string bldg_name = dt_buildings.Rows[i]["BuildingName"].ToString();
                short dbBuildingNumber = Convert.ToInt16(dt_buildings.Rows[i]["DbBuildingNumber"]);

                // The section exclusion clause is built the same way as in LoadAllSections, once
                // per building.
                DataTable unqualifiedSections = GetSectionsNotQualifiedForExport(yearXXYY, dbBuildingNumber, bldg_name, myConnection);
                SQL_course_sections_to_not_include = "";
                foreach (DataRow dr in unqualifiedSections.Rows) {
                    SQL_course_sections_to_not_include = "(cs.CourseNum <> " + dr["CourseNum"].ToString() + " AND cs.SectionID <> " + dr["SectionID"].ToString() + ") AND ";
                }
                if (SQL_course_sections_to_not_include.Length != 0) {
                    SQL_course_sections_to_not_include = "AND (" + SQL_course_sections_to_not_include.Substring(0, SQL_course_sections_to_not_include.Length - 4) + ")";
                }
                if (full_query.Length > 0) {
                    full_query += " UNION ";
                }
                full_query += Default_OneBuildingEnrollmentQuery(yearXXYY, LPAD_length, first_bldg_client_number, dbBuildingNumber, SQL_students_to_not_include, SQL_course_sections_to_not_include);
            }
            // The 500-row cap is lower than the other pickers' 1000.
            full_query += " ORDER BY FullName LIMIT 500;";
            return SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(full_query, myConnection);
        }

        /// <summary>
        /// Joins students to their ScheduleGrades rows with Sections &gt; 0, then to that
        /// building's course and section tables, keeping sections that meet the same term, period,
        /// teacher and grading-scheme rules as the section export. DISTINCT gives one row per
        /// student even when the student has several qualifying classes.
        /// </summary>
        protected string Default_OneBuildingEnrollmentQuery(string yearXXYY, int LPAD_length, int first_bldg_client_num, int dbBuildingNumber, string SQL_students_to_not_include, string SQL_sections_to_not_include) {
            string studentstable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
            string schedulegradestable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("ScheduleGrades", yearXXYY);
            string courses_table = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Courses", yearXXYY, dbBuildingNumber);
            string sections_table = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("CourseSections", yearXXYY, dbBuildingNumber);
            string teacherstable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("SysInfo_Teachers", yearXXYY);

            return
            "SELECT DISTINCT " +
            "CAST(s.StudentID AS CHAR) AS 'UniqueID', " +
            "CONCAT(s.FirstName,' ', s.LastName) AS 'FullName', " +
            "'' AS 'Error' " +
            "FROM " + studentstable + " s " +
            "JOIN " + schedulegradestable + " sg " +
            "ON sg.sturefnum = s.sturefnum " +
            "JOIN " + courses_table + " c " +
            "ON c.CourseNum = sg.Courses " +
            "JOIN " + sections_table + " cs " +
            "ON cs.CourseNum = sg.Courses " +
            "AND cs.SectionID = sg.Sections " +
            "JOIN " + teacherstable + " t " +
            "ON t.TeacherNumber = cs.Teacher " +

            "WHERE s.Grade <> 98 AND s.IsMember = 1 AND s.DbBuildingNumber = " + dbBuildingNumber.ToString() + " AND sg.Sections > 0 " +
            "AND c.CourseName <> '' AND c.CourseTermType <> 0 AND cs.TermCode <> 0 AND cs.Period <> 255 AND cs.TermCode IS NOT NULL AND cs.Period IS NOT NULL AND t.Teacher <> '' AND c.GradingSchemeID IS NOT NULL AND c.GradingSchemeID <> 0 " +
            SQL_students_to_not_include + SQL_sections_to_not_include;
        }
        
        /// <summary>
        /// Lists valid member students who have no ScheduleGrades row at all, each with the error
        /// "No Schedule Found.". Students already invalid are left out through the NOT IN clause,
        /// so they appear only in the user-validation list.
        /// </summary>
        protected DataTable Load_Nonqualified_students_for_enrollment(string yearXXYY, MySqlConnection myConnection, DataTable dt_buildings) {
            string full_query = "";
            string SQL_course_sections_to_not_include;
            DataTable dt_students = GetStudentsNotQualifiedForExport(yearXXYY);

            string SQL_students_to_not_include = "";
            foreach (DataRow dr in dt_students.Rows) {
                SQL_students_to_not_include = SQL_students_to_not_include + dr["StudentID"].ToString() + ",";
            }
            if (SQL_students_to_not_include.Length != 0) {
                SQL_students_to_not_include = "AND s.StudentID NOT IN (" + SQL_students_to_not_include.Substring(0, SQL_students_to_not_include.Length - 1) + ")";
            }

            for (short i = 0; i < dt_buildings.Rows.Count; i++) {
                string bldg_name = dt_buildings.Rows[i]["BuildingName"].ToString();
                short dbBuildingNumber = Convert.ToInt16(dt_buildings.Rows[i]["DbBuildingNumber"]);

                DataTable unqualifiedSections = GetSectionsNotQualifiedForExport(yearXXYY, dbBuildingNumber, bldg_name, myConnection);
                SQL_course_sections_to_not_include = "";
                foreach (DataRow dr in unqualifiedSections.Rows) {
                    SQL_course_sections_to_not_include = "(cs.CourseNum <> " + dr["CourseNum"].ToString() + " AND cs.SectionID <> " + dr["SectionID"].ToString() + ") AND ";
                }
                if (SQL_course_sections_to_not_include.Length != 0) {
                    SQL_course_sections_to_not_include = "AND (" + SQL_course_sections_to_not_include.Substring(0, SQL_course_sections_to_not_include.Length - 4) + ")";
                }
                if (full_query.Length > 0) {
                    full_query += " UNION ";
                }
                // Every building adds the same statement, because the query does not filter by
                // building. UNION collapses the identical rows into one set.
                full_query += GetStudentsEnrollmentNotQualifiedForExport(yearXXYY, dbBuildingNumber, bldg_name, myConnection, SQL_students_to_not_include, SQL_course_sections_to_not_include);
            }
            // The combined list is sorted by name and capped at 1000 rows.
            full_query += " ORDER BY FullName LIMIT 1000;";
            return SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(full_query, myConnection);
        }

        /// <summary>
        /// UniqueID here is the numeric StudentID, not cast to text as in the other lists.
        /// </summary>
        protected string GetStudentsEnrollmentNotQualifiedForExport(string yearXXYY, int dbBuildingNumber, string bldg_name, MySqlConnection myConnection, string SQL_students_to_not_include, string SQL_sections_to_not_include) {
            string studentstable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
            string schedulegradestable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("ScheduleGrades", yearXXYY);
            string courses_table = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Courses", yearXXYY, dbBuildingNumber);
            string sections_table = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("CourseSections", yearXXYY, dbBuildingNumber);
            string teacherstable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("SysInfo_Teachers", yearXXYY);

            return
            "SELECT DISTINCT " +
            "s.StudentID AS 'UniqueID', " +
            "CONCAT(s.FirstName,' ', s.LastName) AS 'FullName', " +
            "'No Schedule Found.' AS 'Error' " +
            "FROM " + studentstable + " s " +
            "WHERE s.IsMember = 1 AND s.Grade <> 98 AND s.sturefnum " +
            "NOT IN (SELECT DISTINCT sturefnum FROM " + schedulegradestable +
            ") " + SQL_students_to_not_include;
        }

        /************************BUTTON CLICKS**********************/
        protected void cb_buildings_CheckedChanged(object sender, EventArgs e) {
            MySqlConnection myConnection = new MySqlConnection(DataAccess.ConnectionString());
            string yearXXYY = Session["currentSQLYear"].ToString();
            DataTable dt_buildings = LoadBuildingsIncluded(yearXXYY, myConnection);

            CheckBox cb = (CheckBox)sender;
            string bldg_name = cb.Text;
            bool cb_checked = Convert.ToBoolean(cb.Checked);
            bldg_name = Common_thread_safe.StringCleaner(bldg_name);
            // Building names lose apostrophes in LoadBuildingsIncluded, which keeps this quoted
            // filter well formed.
            DataRow[] foundBuildings = dt_buildings.Select("BuildingName = '" + bldg_name + "'");
            if (foundBuildings.Length > 0) {
                int dbBuildingNum = Convert.ToInt16(foundBuildings[0]["DbBuildingNumber"]);
                string key = "OpenLMS_" + dbBuildingNum.ToString();
                //Set new value
                Common_thread_safe.SaveKeyValueToPreference(0, -1, key, cb_checked.ToString(), myConnection);
                if (cb_checked) {
                    // Get the current term dates for the buildings selected.
                    LoadTermDates(dbBuildingNum, myConnection, bldg_name, yearXXYY);
                }
                else {
                    lbl_term_dates.Visible = false;
                }
            }
        }
        // Shows a warning if the selected building has term dates that are not filled out.
        protected void LoadTermDates(int buildingNum, MySqlConnection myConnection, string buildingName, string yearXXYY) {
            string YearBuildingTerm = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Sysinfo_TermDates", yearXXYY, buildingNum);
            string yearDayNames = SqlTableDefinitions_Thread_Safe.GetAYearTablename("DayNames", yearXXYY);

            // The LEFT JOINs keep terms whose dates have no DayNames row. DATE_FORMAT of a null
            // date returns null, which reads as an empty string below.
            DataTable dt_TermDates = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT stt.TermCode, " +
        "Date_Format(stt.StartDate, '%c/%e/%Y') AS StartDate, " +
        "dn1.DayNumber AS StartDayNum, " +
        "Date_Format(stt.EndDate, '%c/%e/%Y') AS EndDate, " +
        "dn2.DayNumber AS EndDayNum " +
        " FROM " + YearBuildingTerm + " stt " +
        " LEFT JOIN " + yearDayNames + " dn1 " +
        " ON stt.StartDate = dn1.DayDate " +
        " LEFT JOIN " + yearDayNames + " dn2 " +
        " ON stt.EndDate = dn2.DayDate " +
        " GROUP BY TermCode ORDER BY TermCode", myConnection);
            // Stops at the first term with a blank start or end date. When every date is filled,
            // the label keeps whatever visibility it already had.
            for (int i = 0; i < dt_TermDates.Rows.Count; i++) {
                string startDate = dt_TermDates.Rows[i]["StartDate"].ToString();
                string endDate = dt_TermDates.Rows[i]["EndDate"].ToString();
                if (startDate == "" || endDate == "") {
                    lbl_term_dates.Visible = true;
                    lbl_term_dates.Text = "Make sure that your term dates for " + buildingName + " are filled out correctly before running the Google Classroom Sync";
                    return;
                }
            }
        }
        /// <summary>
        /// Builds the building table (Checked, DbBuildingNumber, BuildingName) from the license
        /// specs. It skips entries numbered 0, removes apostrophes from names and reads each
        /// building's saved inclusion flag; a missing or unparseable flag counts as included. When
        /// no buildings are licensed, it returns an empty table with those three columns.
        /// </summary>
        protected static DataTable LoadBuildingsIncluded(string yearXXYY, MySqlConnection myConnection) {
            DataTable dtbl = new DataTable();
            dtbl.Columns.Add("Checked", typeof(bool));
            dtbl.Columns.Add("DbBuildingNumber", typeof(string));
            dtbl.Columns.Add("BuildingName", typeof(string));
            if (Lic_Specs_thread_safe.GetBuildings(yearXXYY, myConnection).Rows.Count > 0) {
                //BUILDINGS
                short totalNumOfBuildings = 0;
                bool get_out = false;
                Lic_Specs_thread_safe.SchoolSpecsData[] specs = new Lic_Specs_thread_safe.SchoolSpecsData[Lic_Specs_thread_safe.MAX_BUILDINGS_IN_DISTRICT];
                specs = Lic_Specs_thread_safe.GetNuggetSpecs(yearXXYY, out totalNumOfBuildings, myConnection);
                for (short i = 0; i < totalNumOfBuildings; i++) {
                    // Number 0 marks an entry to skip; no row is added for it.
                    int dbBuildingNumber = Convert.ToInt16(specs[i].lic_Number);
                    if (dbBuildingNumber == 0) {
                        get_out = true;
                    }
                    else {
                        string bldg_name = specs[i].lic_Name.ToString();
                        DataRow dtrows = dtbl.NewRow();
                        //TABLE
                        dtrows["DbBuildingNumber"] = dbBuildingNumber;
                        // Removing apostrophes keeps the name safe to place in the quoted
                        // DataTable.Select filters used elsewhere on this page.
                        if (bldg_name.Contains("'")) {
                            bldg_name = bldg_name.Replace("'", "");
                        }
                        dtrows["BuildingName"] = bldg_name;
                        dtbl.Rows.Add(dtrows);
                        //CHECKBOX - Get CheckBox tick
                        string key = "OpenLMS_" + dbBuildingNumber.ToString();
                        // A missing preference loads as "", which TryParse rejects, so new
                        // buildings start as included.
                        if (!bool.TryParse(Common_thread_safe.LoadKeyValueFromPreference(0, -1, key, "", myConnection), out bool cb_checked)) {
                            cb_checked = true;
                        }
                        // After an entry numbered 0 has been skipped, the loop counter runs one
                        // ahead of the row count, so the new row is at i - 1. Example: specs 3, 0,
                        // 5 means that at i = 2, building 5 is row 1.
                        if (get_out) {
                            dtbl.Rows[i - 1]["Checked"] = cb_checked;
                        }
                        else {
                            dtbl.Rows[i]["Checked"] = cb_checked;
                        }
                    }
                }
            }
            return dtbl;
        }
        /// <summary>
        /// Adds a BuildingCategoryNumber text column and fills it from each building's saved
        /// category key, using "" when none is saved. Adding the column twice to one table throws
        /// DuplicateNameException, so call this once per freshly loaded table.
        /// </summary>
        protected void AddCategoryNumberPerBuilding(DataTable dt_buildings, MySqlConnection myConnection) {
            DataColumn dtc = new DataColumn();
            dtc.ColumnName = "BuildingCategoryNumber";
            dtc.DataType = typeof(string);
            dt_buildings.Columns.Add(dtc);
            //Set each category id depending on the building
            foreach (DataRow dr in dt_buildings.Rows) {
                string bldg_number = dr["DbBuildingNumber"].ToString();
                string key = "OpenLMS_BuildingCategory_" + bldg_number;
                string returner = Common_thread_safe.LoadKeyValueFromPreference(0, -1, key, "", myConnection);
                dr["BuildingCategoryNumber"] = returner;
            }
        }
        /// <summary>
        /// Returns 4 when any building number is exactly four characters long after trimming, and 3
        /// otherwise. Example: buildings 101 and 1001 give 4, while 101 and 102 give 3.
        /// </summary>
        protected int GetLPADLength(int first_bldg_client_num, DataTable dt_buildings) {
            int LPAD_length = 3;
            foreach (DataRow dr in dt_buildings.Rows) {
                if (dr["DbBuildingNumber"].ToString().Trim().Length == 4) {
                    LPAD_length = 4;
                    break;
                }
            }
            return LPAD_length;
        }

        /// <summary>
        /// Rebinds the specific-user picker for the newly chosen grade band. This repeats the
        /// remote user lookup inside LoadAllUsers.
        /// </summary>
        protected void rbl_grades_SelectedIndexChanged(object sender, EventArgs e) {
            MySqlConnection myConnection = new MySqlConnection(DataAccess.ConnectionString());
            string yearXXYY = Session["currentSQLYear"].ToString();
            // Needs at least one licensed building, as in the export handlers.
            int first_bldg_client_num = Convert.ToInt16(Lic_Specs_thread_safe.GetBuildings(yearXXYY, myConnection).Rows[0]["BuildingClientNumber"]);
            DataTable dt_buildings = LoadBuildingsIncluded(yearXXYY, myConnection);
            int LPAD_length = GetLPADLength(first_bldg_client_num, dt_buildings);
            string selected_grades_value = rbl_grades.SelectedValue;
            string token = Common_thread_safe.LoadKeyValueFromPreference(0, -1, "OpenLMS_token", "", myConnection);
            string site_url = Common_thread_safe.LoadKeyValueFromPreference(0, -1, "OpenLMS_website", "", myConnection);

            rms_specific_user.DataTextField = "FullName";
            rms_specific_user.DataValueField = "UniqueID";
            rms_specific_user.DataSource = LoadAllUsers(dt_buildings, first_bldg_client_num, selected_grades_value, token, site_url, yearXXYY, myConnection);
            rms_specific_user.DataBind();
        }

        /// <summary>
        /// Saves the token as typed on each text change and shows the confirmation label. The
        /// export buttons read the saved value, not the text box.
        /// </summary>
        protected void txt_token_TextChanged(object sender, EventArgs e) {
            MySqlConnection myConnection = new MySqlConnection(DataAccess.ConnectionString());
            Common_thread_safe.SaveKeyValueToPreference(0, -1, "OpenLMS_token", txt_token.Text, myConnection);
            lbl_save_token_successful.Visible = true;
        }

        /// <summary>
        /// Saves the site address as typed. Page_Load builds the pickers and lists only while this
        /// preference is non-empty.
        /// </summary>
        protected void txt_website_TextChanged(object sender, EventArgs e) {
            MySqlConnection myConnection = new MySqlConnection(DataAccess.ConnectionString());
            Common_thread_safe.SaveKeyValueToPreference(0, -1, "OpenLMS_website", txt_website.Text, myConnection);
            lbl_save_website_successful.Visible = true;
        }

        /// <summary>
        /// The text box must be a direct child of its RepeaterItem, because Parent is cast to
        /// RepeaterItem. The cleaned value is saved under the building's category key, which
        /// LoadPreferences and AddCategoryNumberPerBuilding read back.
        /// </summary>
        protected void txt_category_TextChanged(object sender, EventArgs e) {
            TextBox tb = (TextBox)sender;
            RepeaterItem ri = (RepeaterItem)tb.Parent;
            MySqlConnection myConnection = new MySqlConnection(DataAccess.ConnectionString());
            DataTable dt_buildings = LoadBuildingsIncluded(Session["currentSQLYear"].ToString(), myConnection);
            string bldg_name = ((CheckBox)ri.FindControl("cb_buildings")).Text;
            bldg_name = Common_thread_safe.StringCleaner(bldg_name);
            // The building is found by its checkbox caption, the same lookup LoadPreferences uses.
            // Nothing is saved when no building matches.
            DataRow[] foundBuildings = dt_buildings.Select("BuildingName = '" + bldg_name + "'");
            if (foundBuildings.Length > 0) {
                int dbBuildingNum = Convert.ToInt16(foundBuildings[0]["DbBuildingNumber"]);
                string txt_value = tb.Text;
                txt_value = Common_thread_safe.StringCleaner(txt_value);
                string key = "OpenLMS_BuildingCategory_" + dbBuildingNum.ToString();
                Common_thread_safe.SaveKeyValueToPreference(0, -1, key, txt_value, myConnection);
            }
        }
    }
}
