/*
 * Reads per-integration export switches from stored preferences and runs a one-time startup
 * sequence for the web application. Three static loaders fetch preference strings through the
 * caller's MySQL connection, parse each with bool.TryParse and fill a files-to-send object for
 * Canvas, Otus or Apptegy. A nested initializer uses a static flag and a lock so that its steps
 * run once per AppDomain. Those steps write a start entry to the log, set
 * Global_Updating.DbUpdateRequired when SqlDatabaseVersionFunctions reports the server as not
 * current, and then call Global.TasksAtInitTimeAfterPossibleDBUpdate.
 */
using KellermanSoftware.NetEmailValidation;
using System;
using System.Net.Http;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Net.NetworkInformation;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Web;
using System.Web.Hosting;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

namespace ZENRETIX
{
    /// <summary>
    /// Global application initialization.
    /// </summary>
    public partial class Global : System.Web.HttpApplication
    {
        /// <summary>
        /// Loads which Canvas SFTP files to send from the preferences.
        /// </summary>
        /// <param name="myConnection"></param>
        /// <returns></returns>
        protected static Integration.SFTP_Default_Values.Canvas_Files_to_Send Load_Canvas_Preferences(MySql.Data.MySqlClient.MySqlConnection myConnection)
        {
            // The result is built up one boolean field at a time and returned with no database
            // writes.
            Integration.SFTP_Default_Values.Canvas_Files_to_Send canvas_Files_To_Send = new Integration.SFTP_Default_Values.Canvas_Files_to_Send();

            // Every flag below follows one pattern. Only `b = true` belongs to the if, so the
            // field assignment that follows it on the same line always runs. For example, a stored
            // "False" yields users = false, while "0" or "yes" fails to parse and yields true.
            bool b;
            // These keys are literal Canvas_sftp_ names, while the Otus and Apptegy loaders build
            // their keys from a system-name prefix.
            if (!bool.TryParse(GalmeNia.Common_thread_safe.LoadKeyValueFromPreference(0, -1, "Canvas_sftp_users", "true", myConnection), out b))
                b = true; canvas_Files_To_Send.users = b;

            if (!bool.TryParse(GalmeNia.Common_thread_safe.LoadKeyValueFromPreference(0, -1, "Canvas_sftp_terms", "true", myConnection), out b))
                b = true; canvas_Files_To_Send.terms = b;

            if (!bool.TryParse(GalmeNia.Common_thread_safe.LoadKeyValueFromPreference(0, -1, "Canvas_sftp_school_courses", "true", myConnection), out b))
                b = true; canvas_Files_To_Send.courses = b;

            if (!bool.TryParse(GalmeNia.Common_thread_safe.LoadKeyValueFromPreference(0, -1, "Canvas_sftp_sections", "true", myConnection), out b))
                b = true; canvas_Files_To_Send.sections = b;

            if (!bool.TryParse(GalmeNia.Common_thread_safe.LoadKeyValueFromPreference(0, -1, "Canvas_sftp_enrollments", "true", myConnection), out b))
                b = true; canvas_Files_To_Send.enrollments = b;

            // Returns a new object on every call, so callers may change it without affecting later
            // loads.
            return canvas_Files_To_Send;
        }
        /// <summary>
        /// Loads which Otus SFTP files to send from the preferences.
        /// </summary>
        /// <param name="myConnection"></param>
        /// <returns></returns>
        protected static Integration.SFTP_Default_Values.Otus_Files_to_Send Load_Otus_Preferences(MySql.Data.MySqlClient.MySqlConnection myConnection)
        {
            Integration.SFTP_Default_Values.Otus_Files_to_Send o = new Integration.SFTP_Default_Values.Otus_Files_to_Send();

            // This prefix is joined to each suffix below, so "_sftp_students" becomes the key
            // OtusOut_sftp_students. Changing this string changes every key the method reads.
            string systemname = "OtusOut";

            bool b;
            // bool.TryParse ignores case and surrounding whitespace, so "TRUE" and " true " both
            // count as true.
            if (!bool.TryParse(GalmeNia.Common_thread_safe.LoadKeyValueFromPreference(0, -1, systemname + "_sftp_schools", "true", myConnection), out b))
                b = true; o.schools = b;

            if (!bool.TryParse(GalmeNia.Common_thread_safe.LoadKeyValueFromPreference(0, -1, systemname + "_sftp_students", "true", myConnection), out b))
                b = true; o.students = b;

            if (!bool.TryParse(GalmeNia.Common_thread_safe.LoadKeyValueFromPreference(0, -1, systemname + "_sftp_teachers", "true", myConnection), out b))
                b = true; o.teachers = b;

            if (!bool.TryParse(GalmeNia.Common_thread_safe.LoadKeyValueFromPreference(0, -1, systemname + "_sftp_courses", "true", myConnection), out b))
                b = true; o.courses = b;

            if (!bool.TryParse(GalmeNia.Common_thread_safe.LoadKeyValueFromPreference(0, -1, systemname + "_sftp_sections", "true", myConnection), out b))
                b = true; o.sections = b;

            if (!bool.TryParse(GalmeNia.Common_thread_safe.LoadKeyValueFromPreference(0, -1, systemname + "_sftp_membership", "true", myConnection), out b))
                b = true; o.membership = b;

            if (!bool.TryParse(GalmeNia.Common_thread_safe.LoadKeyValueFromPreference(0, -1, systemname + "_sftp_groups", "true", myConnection), out b))
                b = true; o.groups = b;

            if (!bool.TryParse(GalmeNia.Common_thread_safe.LoadKeyValueFromPreference(0, -1, systemname + "_sftp_terms", "true", myConnection), out b))
                b = true; o.terms = b;

            if (!bool.TryParse(GalmeNia.Common_thread_safe.LoadKeyValueFromPreference(0, -1, systemname + "_sftp_grades", "true", myConnection), out b))
                b = true; o.grades = b;

            if (!bool.TryParse(GalmeNia.Common_thread_safe.LoadKeyValueFromPreference(0, -1, systemname + "_sftp_activities", "true", myConnection), out b))
                b = true; o.activities = b;

            if (!bool.TryParse(GalmeNia.Common_thread_safe.LoadKeyValueFromPreference(0, -1, systemname + "_sftp_gpa", "true", myConnection), out b))
                b = true; o.gpa = b;

            if (!bool.TryParse(GalmeNia.Common_thread_safe.LoadKeyValueFromPreference(0, -1, systemname + "_sftp_attendance", "true", myConnection), out b))
                b = true; o.attendance = b;

            // This flag does not come from preferences and is set to false on every call.
            o.isWantAllYears = false;

            return o;
        }
        /// <summary>
        /// Loads which Apptegy SFTP files to send from the preferences.
        /// </summary>
        /// <param name="myConnection"></param>
        /// <returns></returns>
        protected static Integration.SFTP_Default_Values.Apptegy_Files_to_Send Load_Apptegy_Preferences(MySql.Data.MySqlClient.MySqlConnection myConnection)
        {
            Integration.SFTP_Default_Values.Apptegy_Files_to_Send a = new Integration.SFTP_Default_Values.Apptegy_Files_to_Send();

            // Works like the Otus prefix. For example, "_sftp_roster" is read as
            // Apptegy_sftp_roster.
            string system_name = "Apptegy";

            bool b;
            // The first three switches fall back to true when the text does not parse.
            if (!bool.TryParse(GalmeNia.Common_thread_safe.LoadKeyValueFromPreference(0, -1, system_name + "_sftp_students", "true", myConnection), out b))
                b = true; a.students = b;

            if (!bool.TryParse(GalmeNia.Common_thread_safe.LoadKeyValueFromPreference(0, -1, system_name + "_sftp_teachers", "true", myConnection), out b))
                b = true; a.teachers = b;

            if (!bool.TryParse(GalmeNia.Common_thread_safe.LoadKeyValueFromPreference(0, -1, system_name + "_sftp_attendance", "true", myConnection), out b))
                b = true; a.attendance = b;

            // From here on the fallback is false, matching the "false" passed in the call. These
            // three exports therefore stay off unless the preference text parses as true.
            if (!bool.TryParse(GalmeNia.Common_thread_safe.LoadKeyValueFromPreference(0, -1, system_name + "_sftp_block_attendance", "false", myConnection), out b))
                b = false; a.block_attendance = b;

            if (!bool.TryParse(GalmeNia.Common_thread_safe.LoadKeyValueFromPreference(0, -1, system_name + "_sftp_historical_attendance", "false", myConnection), out b))
                b = false; a.historical_attendance = b;

            if (!bool.TryParse(GalmeNia.Common_thread_safe.LoadKeyValueFromPreference(0, -1, system_name + "_sftp_roster", "false", myConnection), out b))
                b = false; a.roster = b;

            return a;
        }

        /// <summary>
        /// Basic structure for saved application state information.
        /// </summary>
        public class SavedApplicationState
        {
            /// <summary>
            /// Saved HttpApplicationState object.
            /// </summary>
            public static HttpApplicationState App;
        }

        private static object s_logfile_lock = new object();

        /// <summary>
        /// Process first request to application.
        /// </summary>
        private class FirstRequestInitialization
        {
            /// <summary>
            /// Because this field is static, it is shared by every HttpApplication instance in the
            /// AppDomain. Once it is true, Initialize returns at once.
            /// </summary>
            private static bool s_InitializedAlready = false;
            /// <summary>
            /// This object serves only as the lock for the initializer, so no other code path can
            /// block on it.
            /// </summary>
            private static Object s_lock = new Object();

            /// <summary>
            /// Go do <strong><u>First</u></strong> time Initialization tasks.
            /// </summary>
            /// <param name="app">
            /// Application instance.
            /// </param>
            public static void Initialize(HttpApplication app)
            {
                //If program already initialize, skip this routine.
                if (s_InitializedAlready)
                    return;

                // The unlocked check above keeps later requests from taking the lock. The recheck
                // inside it stops a thread that waited here from running the steps a second time.
                lock (s_lock)
                {
                    //Recheck, if program already initialize, skip this routine.
                    if (s_InitializedAlready)
                        return;

                    // The flag is set before the steps run. If a later step throws, the flag stays
                    // true and later calls return without running the steps again.
                    s_InitializedAlready = true;

                    // The start entry is logged before the version check, so it is written even
                    // when that check throws.
                    SqlGenericFunctions_thread_safe.WriteToErrorLogFile(SqlGenericFunctions_thread_safe.BuildGeneralLogPath("none"), "zenretix Web initialization starting.", "none");

                    //Check if database update required.
                    if (!SqlDatabaseVersionFunctions.IsServerCurrent())
                    {
                        //If database update required.
                        Global_Updating.DbUpdateRequired = true;
                    }

                    // This call runs inside the lock after the version check, so DbUpdateRequired
                    // has already been decided when it starts. Threads waiting on the lock reach
                    // the recheck only after this call returns.
                    Global.TasksAtInitTimeAfterPossibleDBUpdate(app);
                }
            }
        }
    }
}
