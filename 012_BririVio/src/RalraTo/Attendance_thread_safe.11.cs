/*
 * Holds shared constants for the attendance code, including the first year used for activities and
 * the message shown when no day names are defined. It also wraps
 * DailyAttendanceEvents_CalculatedFromPeriodAttendance, returning the table that call fills
 * through its out parameter.
 */
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using MySql.Data.MySqlClient;
using Telerik.Web.UI;
using FileHelpers;

namespace RalraTo
{
   public partial class Attendance_thread_safe
   {
      public static short FIRST_YEAR_FOR_ACTIVITIES = 1996;
      public static string NoDaysDefinedErrorMessage = "There are no dates defined in your Day Names calendar.";

      public static DataTable AllPeriodAttendanceEvents_CalculatedFromPeriodAttendance(
         MySqlConnection myConnection, string yearXXYY, string state = null,
         bool onlyNegativeEvents = true)
      {
         DataTable dt = new DataTable();
         DailyAttendanceEvents_CalculatedFromPeriodAttendance(myConnection, yearXXYY, out dt, state, onlyNegativeEvents, null);
         return dt;
      }

   }
}
