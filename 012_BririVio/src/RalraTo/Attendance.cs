/*
 * Supplies request-bound static entry points for attendance work: each method gathers context from
 * the current ASP.NET request and forwards it to a same-named overload of the base class that
 * takes everything as explicit arguments. Context comes from three places: the session keys
 * "currentSQLYear", "schoolSpecsYear" and "numOfZENRETIX_Buildings"; the building license number
 * from Lic_Specs; and a new MySqlConnection built from TelmeLio.DataAccess.ConnectionString().
 * Methods that read the session need HttpContext.Current and a session to exist, so they work only
 * inside a web request. A few lookups, such as the code-table loaders and the in-memory grade
 * helpers, touch no session and only add a connection.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using MySql.Data.MySqlClient;
using Telerik.Web.UI;
using FileHelpers;

namespace RalraTo
{
   /// <summary>
   /// Because Attendance derives from Attendance_thread_safe, the unqualified calls below bind to
   /// the base-class overloads, which take year, building and connection as parameters. Overload
   /// resolution picks them by the longer argument lists.
   /// </summary>
   public class Attendance : Attendance_thread_safe
   {
      //----------------------------------------------
      public Attendance()
      {
      }
      //----------------------------------------------
      public static DataTable LoadStudentNamesDistrict()
      {

         // Each call builds its own connection object and passes it down, so no connection is
         // shared between calls.
         MySqlConnection myConnection = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());
         // The session value is read with ToString(), so a missing "currentSQLYear" key throws
         // NullReferenceException rather than passing a null year on.
         string currentSQLYear = HttpContext.Current.Session["currentSQLYear"].ToString();
         return LoadStudentNamesDistrict(myConnection, currentSQLYear);
      }


      //----------------------------------------------
      public static DataTable LoadStudentNamesBuilding()
      {
         MySqlConnection myConnection = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());
         string currentSQLYear = HttpContext.Current.Session["currentSQLYear"].ToString();
         return LoadStudentNamesBuilding(myConnection, currentSQLYear);
      }
      //----------------------------------------------
      public static DataTable LoadGradesBuilding()
      {
         MySqlConnection myConnection = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());
         // The building number is passed on as the raw lic_Number string, not parsed. Note the
         // argument order: building, year, then connection, which differs from
         // LoadGradesAllBuilding.
         string bldg = Lic_Specs.CurrentBuildingSpecs().lic_Number;
         string currentSQLYear = HttpContext.Current.Session["currentSQLYear"].ToString();
         return LoadGradesBuilding(bldg, currentSQLYear, myConnection);
      }
      //----------------------------------------------
      public static DataTable LoadGradesAllBuilding()
      {
         MySqlConnection myConnection = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());
         // As in LoadGradesBuilding, the building number stays a string and only the current
         // building is used, even though the method name mentions all buildings.
         string DbBuildingNumber = Lic_Specs.CurrentBuildingSpecs().lic_Number;
         string currentSQLYear = HttpContext.Current.Session["currentSQLYear"].ToString();
         return LoadGradesAllBuilding(DbBuildingNumber, myConnection, currentSQLYear);
      }
      //----------------------------------------------
      public static DataTable LoadGradesAllBuilding(string DbBuildingNumber, MySqlConnection myConnection)
      {
         // This overload lets a caller supply its own building number and connection, for example
         // to reuse one connection, while the year still comes from the session.
         string currentSQLYear = HttpContext.Current.Session["currentSQLYear"].ToString();
         return LoadGradesAllBuilding(DbBuildingNumber, myConnection, currentSQLYear);
      }
      //----------------------------------------------

      public static DataTable CalcAttendanceSpecialDays(string SQL)
      {
         string currentSQLYear = HttpContext.Current.Session["currentSQLYear"].ToString();
         // Convert.ToInt16 parses lic_Number, so a non-numeric value throws FormatException and a
         // value outside -32768..32767 throws OverflowException. The short then widens to int for
         // the call.
         int bldgNum = Convert.ToInt16(Lic_Specs.CurrentBuildingSpecs().lic_Number);
         MySqlConnection myConnection = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());
         return CalcAttendanceSpecialDays(SQL, bldgNum, currentSQLYear, myConnection);
      }
      //----------------------------------------------
      public static DataTable CalcAttendanceSpecialDays(string SQL, int bldgNum)
      {
         string currentSQLYear = HttpContext.Current.Session["currentSQLYear"].ToString();
         MySqlConnection myConnection = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());
         return CalcAttendanceSpecialDays(SQL, bldgNum, currentSQLYear, myConnection);
      }

      //---------------------------------------------

      public static DataTable CalcAttendanceSpecialDays_MultipleBuildings(string SQL)
      {
         MySqlConnection myConnection = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());
         string currentSQLYear = HttpContext.Current.Session["currentSQLYear"].ToString();
         // This is an unboxing cast, so the session must hold a boxed short. A boxed int stored
         // under this key throws InvalidCastException, and a missing key throws
         // NullReferenceException. A negative count makes the array allocation below throw
         // OverflowException.
         short numberBuildings = (short)HttpContext.Current.Session["numOfZENRETIX_Buildings"];
         int[] bldgNumberArray = new int[numberBuildings];

         // Buildings are read by index 0..n-1; for example, a count of 3 fills bldgNumberArray
         // with the license numbers of GetABuildingSpecsByIndex(0), (1) and (2). Here
         // Convert.ToInt32 is used, so numbers above the short range are accepted, unlike the
         // single-building wrappers.
         for (int i = 0; i < numberBuildings; i++)
         {
            int bldgNum = Convert.ToInt32(Lic_Specs.GetABuildingSpecsByIndex(i).lic_Number);
            bldgNumberArray[i] = bldgNum;
         }
         // Both the count and the array are forwarded. The callee receives the same length twice,
         // as numberBuildings and as bldgNumberArray.Length.
         return CalcAttendanceSpecialDays_MultipleBuildings(SQL, currentSQLYear, myConnection, numberBuildings, bldgNumberArray);

      }


      //----------------------------------------------

      public static DataTable CalcAttendanceSpecialDays_EASIER(string SQL)
      {

         MySqlConnection myConnection = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());
         string currentSQLYear = HttpContext.Current.Session["currentSQLYear"].ToString();
         // The context is the same as in CalcAttendanceSpecialDays(string): the current building
         // only, parsed through Int16 and widened to int.
         int bldgNum = Convert.ToInt16(Lic_Specs.CurrentBuildingSpecs().lic_Number);
         return CalcAttendanceSpecialDays_EASIER(SQL, bldgNum, currentSQLYear, myConnection);

      }


      //----------------------------------------------
      public static DataTable CalcAttendanceTotalsByGradeAndBuilding(DataTable dt_stu_ind_day_att,
                                                                     DataTable dt_att_by_grade,
                                                                     string begin_day_number,
                                                                     string end_day_number, bool IsSummerSchool = false)
      {
         // The building list is built exactly as in CalcAttendanceSpecialDays_MultipleBuildings,
         // so the same session type and count rules apply.
         MySqlConnection myConnection = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());
         string currentSQLYear = HttpContext.Current.Session["currentSQLYear"].ToString();
         short numberBuildings = (short)HttpContext.Current.Session["numOfZENRETIX_Buildings"];
         int[] bldgNumberArray = new int[numberBuildings];
         for (int i = 0; i < numberBuildings; i++)
         {
            int bldgNum = Convert.ToInt32(Lic_Specs.GetABuildingSpecsByIndex(i).lic_Number);
            bldgNumberArray[i] = bldgNum;
         }
         // IsSummerSchool defaults to false, so callers that omit it get the regular-term
         // calculation passed through.
         return CalcAttendanceTotalsByGradeAndBuilding(dt_stu_ind_day_att,
                                                            dt_att_by_grade,
                                                            begin_day_number,
                                                            end_day_number,
                                                            currentSQLYear,
                                                            numberBuildings,
                                                            bldgNumberArray,
                                                            myConnection, IsSummerSchool);
      }
      //----------------------------------------------

      public static DataTable LoadEnrollmentTypes(string profile)
      {
         // This method reads no session or building state; only the connection is added, so it can
         // run wherever the connection string is available.
         MySqlConnection myConnection = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());
         return LoadEnrollmentTypes(profile, myConnection);
      }
      //-------------------------------------------------
      public static DataTable LoadAttendanceEventCategoryDescriptors(string excused_or_unexcused_codes)
      {
         MySqlConnection myConnection = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());
         // "schoolSpecsYear" is converted with Convert.ToInt16(object). A missing key yields null,
         // which converts to 0 instead of throwing, unlike the ToString() reads of
         // "currentSQLYear".
         short wheel = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
         return LoadAttendanceEventCategoryDescriptors(excused_or_unexcused_codes, wheel, myConnection);
      }
      //---------------------------------------------------
      public static DataTable LoadAttendanceAddCodesByState(string state, bool includeNullCodes, bool includeReentryCodes)
      {
         MySqlConnection myConnection = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());
         // This wrapper only adds a connection; the state and both include flags pass through
         // unchanged.
         return LoadAttendanceAddCodesByState(state, includeNullCodes, includeReentryCodes, myConnection);
      }

      //---------------------------------------------------
      public static DataTable LoadAttendanceDropCodesByState(string state, bool includeNullCodes)
      {
         MySqlConnection myConnection = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());
         return LoadAttendanceDropCodesByState(state, includeNullCodes, myConnection);
      }

      //---------------------------------------------------
      public static DataTable LoadAttendanceDropCodes_Nebraska_DropStudentPage(string state, bool includeNullCodes)
      {
         MySqlConnection myConnection = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());
         // Like the other code-table loaders, this one needs no session; state and
         // includeNullCodes are forwarded as given.
         return LoadAttendanceDropCodes_Nebraska_DropStudentPage(state, includeNullCodes, myConnection);
      }
      //---------------------------------------------------
      public static DataTable CalcMarssAttendanceSpecialDaysOneStudent(bool isKGInd_A,
                                                                        DataTable dt_att_one_stu,
                                                                        DataTable[] dt_allSpecialDays)
      {
         string currentSQLYear = HttpContext.Current.Session["currentSQLYear"].ToString();
         MySqlConnection myConnection = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());
         // The building number is kept as short here, matching the callee's parameter. It must
         // parse within the Int16 range.
         short bldgNum = Convert.ToInt16(Lic_Specs.CurrentBuildingSpecs().lic_Number);
         return CalcMarssAttendanceSpecialDaysOneStudent(isKGInd_A, dt_att_one_stu, bldgNum, currentSQLYear, dt_allSpecialDays, myConnection);
      }
      //----------------------------------
      public static string GetDefaultAddCode(string state)
      {
         // The default add and drop codes depend on state plus the schoolSpecsYear value. If that
         // session key is missing, the value is 0, as explained for
         // LoadAttendanceEventCategoryDescriptors.
         short wheel = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
         return GetDefaultAddCode(state, wheel);
      }
      //-----------------------------------
      public static string GetDefaultDropCode(string state)
      {
         short wheel = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
         return GetDefaultDropCode(state, wheel);
      }
      //-----------------------------------------------------
      public static void UpdateAMPM(DataTable dt_student_table, long in_clientNum, string login_user)
      {
         // Client number 2917 is routed to its own AM/PM update. Every other client number,
         // including 0 and negatives, takes the default path. Both paths gather the same year,
         // connection and building context.
         if (in_clientNum == 2917)
            UpdateAMPM_2917(dt_student_table, login_user);
         else
            UpdateAMPM_Default(dt_student_table, login_user);
      }
      //-----------------------------------------------------
      public static void UpdateAMPM_Default(DataTable dt_student_table, string login_user)
      {
         string currentSQLYear = HttpContext.Current.Session["currentSQLYear"].ToString();
         MySqlConnection myConnection = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());
         short bldgNum = Convert.ToInt16(Lic_Specs.CurrentBuildingSpecs().lic_Number);
         // The callee receives the login user together with the current year and building.
         // Argument order here is table, user, year, connection, building.
         UpdateAMPM_Default(dt_student_table, login_user, currentSQLYear, myConnection, bldgNum);
      }
      //-----------------------------------------------------
      public static void UpdateAMPM_2917(DataTable dt_student_table, string login_user)
      {
         string currentSQLYear = HttpContext.Current.Session["currentSQLYear"].ToString();
         MySqlConnection myConnection = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());
         short bldgNum = Convert.ToInt16(Lic_Specs.CurrentBuildingSpecs().lic_Number);
         UpdateAMPM_2917(dt_student_table, login_user, currentSQLYear, myConnection, bldgNum);
      }
      //-----------------------------------------------------------
      public static DataTable[] InMemInit_ReadAllSpecialAtt()
      {
         MySqlConnection myConnection = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());
         // The building number is parsed as Int16 and then cast to int, so it must fit the short
         // range even though the callee takes an int.
         return InMemInit_ReadAllSpecialAtt((int)Convert.ToInt16(Lic_Specs.CurrentBuildingSpecs().lic_Number), myConnection);
      }
      //-----------------------------------------------------------
      public static DataTable[] InMemInit_ReadAllSpecialAtt(int DbBuildingNumber, MySqlConnection myConnection)
      {
         string currentSQLYear = HttpContext.Current.Session["currentSQLYear"].ToString();
         // This overload takes a caller-supplied building and connection and adds only the session
         // year. The parameterless version above delegates to it through that chain.
         return InMemInit_ReadAllSpecialAtt(DbBuildingNumber, currentSQLYear, myConnection);
      }
      //-----------------------------------------------------------
      public static short InMemGet_OneSpecialInstructionalDayValue(short gradeLevel, short kgGroup, short dayNumber, DataTable[] dt_allSpecialDays)
      {
         MySqlConnection myConnection = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());
         // These in-memory lookups read no session or building data; the grade, kindergarten
         // group, day number and preloaded table array pass through, plus a fresh connection.
         return InMemGet_OneSpecialInstructionalDayValue(gradeLevel, kgGroup, dayNumber, dt_allSpecialDays, myConnection);
      }

      //-----------------------------------------------
      public static short InMemGet_OneSpecialAttDayValue(short gradeLevel, short kgGroup, short dayNumber, DataTable[] dt_allSpecialDays)
      {
         MySqlConnection myConnection = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());
         return InMemGet_OneSpecialAttDayValue(gradeLevel, kgGroup, dayNumber, dt_allSpecialDays, myConnection);
      }
      //-----------------------------------------------------------
      public static short GetArrayIndexFromGradeLevel(short gradeLevel, short kgGroup)
      {
         MySqlConnection myConnection = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());
         // This wrapper also needs no session. It forwards gradeLevel and kgGroup with a new
         // connection.
         return GetArrayIndexFromGradeLevel(gradeLevel, kgGroup, myConnection);
      }

      //-----------------------------------------------------
      /// <summary>
      /// aka "ValidateStudentEnrollmentAttendance" because: "Each enrollment segment will have at least one attendance segment."
      /// Iowa and WCDE confirmed this is true every single day.
      /// </summary>
      public static bool ValidateEnrollmentHistoryRecordForAStudent_IA(string stuRefNum, Page currentPage)
      {
         MySqlConnection myConnection = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());
         string currentSQLYear = HttpContext.Current.Session["currentSQLYear"].ToString();
         // The Iowa check takes the Page, so results are tied to the current page. The NE and WI
         // checks below come in pairs: one overload takes a Page, the other fills a details table
         // by ref.
         return ValidateEnrollmentHistoryRecordForAStudent_IA(stuRefNum, currentPage, currentSQLYear, myConnection);
      }
      //-----------------------------------------------------
      public static bool ValidateEnrollmentHistoryRecordForAStudent_NE(string stuRefNum, ref DataTable dt_details)
      {
         MySqlConnection myConnection = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());
         string currentSQLYear = HttpContext.Current.Session["currentSQLYear"].ToString();
         // Because dt_details is forwarded by ref, a table the callee assigns or replaces is
         // visible to the caller after return.
         return ValidateEnrollmentHistoryRecordForAStudent_NE(stuRefNum, ref dt_details, currentSQLYear, myConnection);
      }

      //-----------------------------------------------------
      public static bool ValidateEnrollmentHistoryRecordForAStudent_NE(string stuRefNum, Page currentPage)
      {
         MySqlConnection myConnection = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());
         string currentSQLYear = HttpContext.Current.Session["currentSQLYear"].ToString();
         return ValidateEnrollmentHistoryRecordForAStudent_NE(stuRefNum, currentPage, currentSQLYear, myConnection);
      }
      //-----------------------------------------------------
      public static bool ValidateEnrollmentHistoryRecordForAStudent_WI(string stuRefNum, ref DataTable dt_details)
      {
         MySqlConnection myConnection = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());
         string currentSQLYear = HttpContext.Current.Session["currentSQLYear"].ToString();
         return ValidateEnrollmentHistoryRecordForAStudent_WI(stuRefNum, ref dt_details, currentSQLYear, myConnection);
      }

      //-----------------------------------------------------
      public static bool ValidateEnrollmentHistoryRecordForAStudent_WI(string stuRefNum, Page currentPage)
      {
         MySqlConnection myConnection = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());
         string currentSQLYear = HttpContext.Current.Session["currentSQLYear"].ToString();
         return ValidateEnrollmentHistoryRecordForAStudent_WI(stuRefNum, currentPage, currentSQLYear, myConnection);
      }
      //-----------------------------------------------------
      public static short GetNumberOfPeriodsInADay()
      {
         // The period count is per building and year, so it changes with the current building
         // selection and the session year.
         short bldgNum = Convert.ToInt16(Lic_Specs.CurrentBuildingSpecs().lic_Number);
         string currentSQLYear = HttpContext.Current.Session["currentSQLYear"].ToString();
         MySqlConnection myConnection = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());
         return GetNumberOfPeriodsInADay(currentSQLYear, myConnection, bldgNum);
      }
      //---------------------------------------------------------------
      public static void EnsureRecordExists_AttendanceLastLocation(string stuRefNum, string login_user)
      {
         MySqlConnection myConnection = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());
         string SQLyear = HttpContext.Current.Session["currentSQLYear"].ToString();
         // The year is passed last here, after the connection, which is a different order from
         // most wrappers in this class.
         EnsureRecordExists_AttendanceLastLocation(stuRefNum, login_user, myConnection, SQLyear);

      }

      //---------------------------------------------------------------

   }
}
