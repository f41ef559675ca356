/*
 * Holds compile-time integer, character and string constants in three classes that have no
 * instance state and no methods, so callers read them directly by class name. Every member is
 * const, so the values cannot change at run time and are copied into any calling assembly when it
 * is built; a changed value reaches that assembly only after it is rebuilt.
 */
using System;
using System.Data.SqlClient;

namespace GalmeNia
{
   public class CommonConstants_thread_safe
   {
      #region constants

      public const Int16 FIRST_WEB_YEAR_AS_OF_FALL = 2011;
      public const Int16 MAX_TEACHERS = 2000;
      public const Int16 MAX_STATIONS = 200;
      public const Int16 MAX_STUDENT_USERNAME_LEN = 51;
      public const short FIND_STUDENTS_SELECT_LIMIT = 150;
      public const short FIND_TEACHERS_SELECT_LIMIT = 150;
      public const short FIND_COURSES_SELECT_LIMIT = 150;
      public const char MALE = 'M';
      public const char FEMALE = 'F';
      /// <summary>
      /// Codes 0 through 9 are contiguous and 99 stands apart, so any range check over these values
      /// has to allow for the gap between 9 and 99.
      /// </summary>
      public const int SR_NOREPORTING = 0;
      public const int SR_MNMARSS = 1;
      public const int SR_SOUTHDAKOTA = 2;
      public const int SR_ARIZONA = 3;
      public const int SR_IAEASIER = 4;
      public const int SR_WISCONSIN = 5;
      public const int SR_NEBRASKA = 6;
      public const int SR_KANSAS = 7;
      public const int SR_MISSOURI = 8;
      public const int SR_ILLINOIS = 9;
      public const int SR_YY_UNKNOWN_RALVOBEX = 99;

      public const string ENDOFDAY_TIME = "23:59:59";
      /// <summary>
      /// These use %-style specifiers rather than .NET custom date patterns, so they only give the
      /// intended text to a consumer that reads that syntax.
      /// </summary>
      public const string TIMEFORMAT_MILITARY = "%H%i";
      public const string TIMEFORMAT_24HOUR = "%H:%i";
      public const string TIMEFORMAT_12HOUR = "%l:%i%p";
      public const string TIMEFORMAT_FULLDATE = "%Y%m%d";
      public const short MAX_GRADE_LEVEL_SLOTS = 20;

      /// <summary>
      /// Values 1 to 3 here are the same as EXT_Office_Activities through EXT_Office_Attendance, so
      /// a bare number cannot show which group it came from, and the group must be known from
      /// context.
      /// </summary>
      public const short EXT_Email = 1;
      public const short EXT_Call = 2;
      public const short EXT_Text = 3;

      /// <summary>
      /// Across the EXT_Office, EXT_Teacher, EXT_Parent, EXT_CommunityMessageCenter and
      /// EXT_Mobile_MessageCenter codes, every number from 1 through 32 is used exactly once. For
      /// example, 18 and 19 are teacher codes and 20 is the mobile one, so a new code in this
      /// family would take 33 to stay unique.
      /// </summary>
      public const short EXT_Office_Activities = 1;
      public const short EXT_Office_AdminOptions = 2;
      public const short EXT_Office_Attendance = 3;
      public const short EXT_Office_BackgroundAlerts = 4;
      public const short EXT_Office_Communication = 5;
      public const short EXT_Office_Discipline = 6;
      public const short EXT_Office_Grades = 7;
      public const short EXT_Office_Health = 8;
      public const short EXT_Office_Lunch = 9;
      public const short EXT_Office_MessageCenter = 10;
      public const short EXT_Office_OnlinePayments = 11;
      public const short EXT_Office_OnlineSettings = 12;
      public const short EXT_Office_PeriodAttendance = 13;
      public const short EXT_Office_Schedules = 14;
      public const short EXT_Office_StandardsBenchmarks = 15;
      public const short EXT_Office_StateReporting = 16;
      public const short EXT_Office_TuitionFees = 17;
      public const short EXT_Office_AdminDashboard = 21;
      public const short EXT_Office_ScheduledReports = 22;
      public const short EXT_Office_GradingReportsMissingScores = 25;
      public const short EXT_Office_FlexScheduler = 26;
      public const short EXT_Office_ParentTeacherConference = 27;
      public const short EXT_Teacher_ProgressReports = 18;
      public const short EXT_Teacher_SendEmail = 19;
      public const short EXT_Teacher_Message_Center = 24;
      public const short EXT_Teacher_ParentTeacherConference = 28;
      public const short EXT_Teacher_FormativeAssessments = 30;
      public const short EXT_Teacher_Discipline = 31;
      public const short EXT_Teacher_FlexScheduler = 32;
      public const short EXT_Parent_SendEmail = 23;
      public const short EXT_CommunityMessageCenter = 29;
      public const short EXT_Mobile_MessageCenter = 20;

      /// <summary>
      /// Interval values 1 to 3 and report kinds 1 to 5 reuse the same numbers, so an interval and
      /// a report kind are only told apart by the field that holds them.
      /// </summary>
      public const short Scheduled_Report_Interval_Daily = 1;
      public const short Scheduled_Report_Interval_Weekly = 2;
      public const short Scheduled_Report_Interval_Monthly = 3;
      public const short Scheduled_Report_Period_Attendance_For_Day = 1;
      public const short Scheduled_Report_Attendance_For_Day = 2;
      public const short Scheduled_Report_Lunch_Low_Balance_Notices = 3;
      public const short Scheduled_Report_AtRisk_Alerts = 4;
      public const short Scheduled_Report_Student_List = 5;

      public const short MAX_COMMENT_LENGTH = 1000;   //WARNING: Change this length in the studentDemographics Database as well.
      /// <summary>
      /// This is five times MAX_COMMENT_LENGTH and still fits in a short, whose limit is 32767.
      /// </summary>
      public const short SB_MAX_COMMENT_LENGTH = 5000;   /* used by Standards & Benchmarks Apps */
      public const short CM_DaysInTrashBeforePermanentDelete = 30;
      public const string Auth_Support_Ticket_UserData = "ZENRETIXSupport";      /* added in .NET 4.5.2 2015-01-01 */

      #endregion
   }

   public class DayConstants_thread_safe
   {
      /// <summary>
      /// These two values share a bit (11 is 1011 and 12 is 1100 in binary), so they are compared
      /// by equality and cannot be combined as flags.
      /// </summary>
      public const short NullDates_Include = 11;
      public const short NullDates_Exclude = 12;
   }

   public class TeacherDisciplineNotifications_thread_safe
   {
      /// <summary>
      /// Values 0 to 3 are contiguous, so a stored setting is in range when it falls between them.
      /// Only 3 switches notifications off.
      /// </summary>
      public const short ViewTheirOwnOnly = 0;
      public const short ViewTheirStudentsFromAnyTeacher = 1;
      public const short ViewAllStudentsFromAnyTeacher = 2;
      public const short ViewNone_NoNotifications = 3;
   }



}
