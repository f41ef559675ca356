/*
 * Reads one integer schedule-sort preference from a per-year, per-building settings table, and
 * declares data-holder classes and numbered enums for parent dashboard uploads, site links, events
 * and push notifications. The query method relies on the shared table-name helper and data-access
 * helper, and it uses the caller's open MySQL connection.
 */
using System;
using System.Data;
using System.Security.Cryptography.X509Certificates;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Google.Api.Gax.ResourceNames;
using Google.Apis.Auth.OAuth2;
using Google.Cloud.Translate.V3;
using Google.Protobuf.Collections;
using SolviVex;
using MySql.Data.MySqlClient;
using RestSharp;
using Telerik.Web.UI;
using Twilio;
using Twilio.Clients;
using Twilio.Converters;
using Twilio.Rest.Api.V2010.Account;
using Twilio.Types;


namespace CallaVio
{
    public partial class ParentCommon
    {
        /// <summary>
        /// Returns 0 when the settings table has no rows, so callers get a default preference
        /// rather than an error.
        /// </summary>
        protected static int GetSemTriSortPreference(string yearXXYY, int bldgNum, MySqlConnection myConnection)
        {
            int sortSchedBy = 0;

            // The table name is built from the base name plus the year and building number, so
            // each year and building reads its own settings table.
            string TableName = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("SysInfo_AdminInfo", yearXXYY, bldgNum);
            DataTable dt_Settings = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT SortScheduleByPreference FROM " + TableName, myConnection);
            if (dt_Settings.Rows.Count > 0)
            {
                // Only the first row is read. A null column becomes an empty string here, which
                // Convert.ToInt32 rejects with a FormatException.
                sortSchedBy = Convert.ToInt32(dt_Settings.Rows[0]["SortScheduleByPreference"].ToString());
            }

            return sortSchedBy;
        }

        public class GradeAlertSettingsData
        {
            public int AutoSequenceID { get; set; }
            public int Period { get; set; }
            public int TermCode { get; set; }
            public string termcodedesc { get; set; }
            public string CourseName { get; set; }
            public string Teacher { get; set; }
            public int CourseNum { get; set; }
            public int SectionID { get; set; }
            public string AlertPercentage { get; set; }
        }

        public class PaymentCustomerData
        {
            public string statusCode;
            public string CustomerPaymentID;
            public bool IsCustomerVaild;
            public DataTable dt_Data;
        }

        public enum ParentDashBoardUploads
        {
            LunchMenu = 1,
            SchoolCalendar = 2,
            SchoolPhoto = 3,
            SchoolMap = 4,
            StudentHandbook = 5,
            SchoolBellSchedule = 6,
            BreakfastMenu = 7
        }

        public enum SchoolSiteURLTypes
        {
            schoolCalUrl = 1,
            schoolMapUrl = 2
        }

        public enum ParentDashBoardEvents
        {
            LunchBalanceAlert = 1,
            AttendanceAlert = 2,
            MissingScoresAlert = 3,
            LateScoresAlert = 4,
            GradeAlert = 5,
            ActivityEvent = 6,
            LunchMenuEvent = 7,
            SchoolNewsEvent = 8
        }

        /// <summary>
        /// Values 1 to 8 match ParentDashBoardEvents one for one. GeneralPush = 0 covers pushes
        /// that have no matching dashboard event.
        /// </summary>
        public enum ParentNotificationPush
        {
            GeneralPush = 0,
            LunchBalanceAlert = 1,
            AttendanceAlert = 2,
            MissingScoresAlert = 3,
            LateScoresAlert = 4,
            GradeAlert = 5,
            ActivityEvent = 6,
            LunchMenuEvent = 7,
            SchoolNewsEvent = 8
        }
    }
}
