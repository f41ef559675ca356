/*
 * Static helpers over the MySQL attendance data: they load student and grade lists from a
 * year-specific Students table, adjust the AM/PM attendance codes of queried rows for special
 * days, map grade slots to grade and kindergarten group, and total the codes into day counts. The
 * special-day methods run a caller-supplied query, load the building's special days with
 * InMemInit_ReadAllSpecialAtt, then ask InMemGet_OneSpecialAttDayValue for a value per row and
 * rewrite AMcode/PMcode in memory only. The counting methods then filter such tables with
 * DataTable.Select and turn session counts into day totals. The class holds no state; every call
 * takes its connection as an argument.
 */
using System;
using System.Data;
using MySql.Data.MySqlClient;
using SolviVex;


namespace RalraTo {
  public partial class Attendance_thread_safe {

    /// <summary>
    /// Named true/false values for include-flag arguments, so a call site can pass
    /// IncludeNullCodes_Yes instead of a bare literal.
    /// </summary>
    public const bool IncludeNullCodes_No = false;
    public const bool IncludeNullCodes_Yes = true;
    public const bool IncludeReentryCodes_No = false;
    public const bool IncludeReentryCodes_Yes = true;

    /// <summary>
    /// Short codes 1 and 2 that tell report output apart from label output when special days are
    /// indicated.
    /// </summary>
    public const short SpecialDaysIndicatedFor_REPORT = 1;
    public const short SpecialDaysIndicatedFor_LABELS = 2;
    /// <summary>
    /// Code 6 is written into AMcode and/or PMcode when a special day blanks a session. The
    /// counting methods below only look at codes 0 to 5, so a session holding 6 adds to none of
    /// their totals.
    /// </summary>
    public const short SpecialDayValue = 6;

    /// <summary>
    /// Every member is static, so an instance carries no state and this constructor does nothing.
    /// </summary>
    public Attendance_thread_safe() {

    }



    /// <summary>
    /// Returns every student in the year's Students table with a non-empty first and last name, a
    /// grade other than 98 and IncludeInAttendance = 1, across all buildings.
    /// ConvertGradeSlotToGradeNumberAndKgGroup below uses grade 98 for the same non-student case.
    /// </summary>
    public static DataTable LoadStudentNamesDistrict(MySqlConnection myConnection, string yearXXYY) {
      //edited utilize static table names
      string tableStudents = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
      // FullName is "Last, First Middle", with a trailing '*' when IsMember is not 1. FullNameID
      // inserts the StudentID in parentheses before that '*', as in "Last, First M (1234)*".
      // IFNULL turns a null MiddleName into '' so CONCAT does not return NULL for the whole name.
      // The ORDER BY strips apostrophes from LastName, so a name containing one sorts as if it
      // were absent.
      return DataAccess_thread_safe.RunSqlQuerywithDataTable(
          "SELECT StudentID , StuRefNum , LastName , FirstName , MiddleName , " +
            "(CASE WHEN IsMember = 1 THEN CONCAT(LastName, ', ', FirstName, ' ', IFNULL(MiddleName, '')) " +
              "ELSE CONCAT(LastName, ', ', FirstName, ' ', IFNULL(MiddleName, ''), '*') END) AS FullName , " +
            "(CASE WHEN IsMember = 1 THEN CONCAT(LastName, ', ', FirstName, ' ', IFNULL(MiddleName, ''), ' (', CAST(StudentID AS CHAR), ')') " +
              "ELSE CONCAT(LastName, ', ', FirstName, ' ', IFNULL(MiddleName, ''), ' (', CAST(StudentID AS CHAR), ')*') END) AS FullNameID , " +
            "IsMember " +
          "FROM " + tableStudents + " " +
          "WHERE LastName <> '' " +
            "AND FirstName <> '' " +
            "AND Grade <> 98 " +
            "AND IncludeInAttendance = 1 " +
          "ORDER BY REPLACE(LastName, '''', ''), FirstName, MiddleName;",
        myConnection);
    }

    /// <summary>
    /// Same columns, filters and order as LoadStudentNamesDistrict. It adds a DbBuildingNumber
    /// filter taken from the current building's lic_Number rather than from a parameter.
    /// </summary>
    public static DataTable LoadStudentNamesBuilding(MySqlConnection myConnection, string yearXXYY) {
      //edited utilize static table names
      string tableStudents = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
      return DataAccess_thread_safe.RunSqlQuerywithDataTable(
          "SELECT StudentID , StuRefNum , LastName , FirstName , MiddleName , " +
            "(CASE WHEN IsMember = 1 THEN CONCAT(LastName, ', ', FirstName, ' ', IFNULL(MiddleName, '')) " +
              "ELSE CONCAT(LastName, ', ', FirstName, ' ', IFNULL(MiddleName, ''), '*') END) AS FullName , " +
            "(CASE WHEN IsMember = 1 THEN CONCAT(LastName, ', ', FirstName, ' ', IFNULL(MiddleName, ''), ' (', CAST(StudentID AS CHAR), ')') " +
              "ELSE CONCAT(LastName, ', ', FirstName, ' ', IFNULL(MiddleName, ''), ' (', CAST(StudentID AS CHAR), ')*') END) AS FullNameID , " +
            "IsMember " +
          "FROM " + tableStudents + " " +
          "WHERE LastName <> '' " +
            "AND FirstName <> '' " +
            "AND Grade <> 98 " +
            "AND DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + " " +
            "AND IncludeInAttendance = 1 " +
          "ORDER BY REPLACE(LastName, '''', ''), FirstName, MiddleName;",
        myConnection);
    }




    /// <summary>
    /// Returns the distinct grades of one building for the year, sorted ascending, leaving out
    /// grade 98 and students not included in attendance.
    /// </summary>
    public static DataTable LoadGradesBuilding(string DbBuildingNumber, string yearXXYY, MySqlConnection myConnection) {
      //edited utilize static table names
      string tableStudents = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
      long buildingNumber;
      // If DbBuildingNumber is not a valid integer, TryParse leaves buildingNumber at 0, so the
      // query then matches building 0 instead of throwing.
      long.TryParse(DbBuildingNumber, out buildingNumber);
      return DataAccess_thread_safe.RunSqlQuerywithDataTable(
          "SELECT DISTINCT Grade " +
          "FROM " + tableStudents + " " +
          "WHERE DbBuildingNumber = " + buildingNumber.ToString() + " AND Grade <> 98 AND IncludeInAttendance = 1 " +
          "ORDER BY Grade;",
        myConnection);
    }



    //DataTable returned has 3 columns
    //column Grade - Displayed value, may be "KA", "1","2"...
    //column GradeNumber - grade number, or "K" followed by the kindergarten group type.
    //column SortOrder - kindergarten groups first, then the grades in order.
    public static DataTable LoadGradesAllBuilding(string DbBuildingNumber, MySqlConnection myConnection, string yearXXYY) {
      // The kindergarten group lookup table is a fixed name and is not tied to the year, unlike
      // the Students table.
      string tableStudents = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
      string tableKGroups = "static_kindergartengroups";
      long buildingNumber;
      long.TryParse(DbBuildingNumber, out buildingNumber);
      // The first SELECT gives one row per grade, with the grade as both display text and
      // GradeNumber. The second gives one row per kindergarten group present among grade-0
      // students, using the group description for display and "K" plus the group type as
      // GradeNumber. UNION drops rows that are exact duplicates. SortOrder starts at 0 and is
      // filled in below.
      var dt1 = DataAccess_thread_safe.RunSqlQuerywithDataTable(
          "SELECT DISTINCT CAST(Grade AS CHAR) AS Grade , CAST(Grade AS CHAR) AS GradeNumber , 0 AS SortOrder " +
            "FROM " + tableStudents + " " +
            "WHERE DbBuildingNumber = " + buildingNumber.ToString() + " " +
            "AND Grade <> 98 AND IncludeInAttendance = 1 " +
          "UNION SELECT DISTINCT KindergartenGroupTypeDescription AS Grade , " +
              "CONCAT('K', CAST(KindergartenGroupType AS CHAR)) AS GradeNumber , " +
              "0 AS SortOrder " +
            "FROM " + tableStudents + " s " +
              "JOIN " + tableKGroups + " x ON s.KindergartenGroup = x.KindergartenGroupType " +
          "WHERE DbBuildingNumber = " + buildingNumber.ToString() + " " +
            "AND s.IncludeInAttendance = 1 AND s.Grade = 0;",
        myConnection);

      // Assigns each row a SortOrder: known two-letter kindergarten/early descriptions get fixed
      // slots 0 to 6, and every other row gets a value built from its GradeNumber.
      for (int i = 0; i < dt1.Rows.Count; i++) {
        var desc = dt1.Rows[i]["Grade"].ToString();
        var grNum = dt1.Rows[i]["GradeNumber"].ToString();
        // Only two-character descriptions can hit a fixed slot. The order is KA=0, KB=1, KC=2,
        // KD=3, EC=4, HK=5, KG=6. A length-2 description not in that list falls through to the
        // numeric rule.
        if (desc?.Length == 2) {
          switch (desc[1]) {
            case 'A':
              if (desc == "KA") {
                dt1.Rows[i]["SortOrder"] = 0;
                continue;
              }
              break;
            case 'B':
              if (desc == "KB") {
                dt1.Rows[i]["SortOrder"] = 1;
                continue;
              }
              break;
            case 'C':
              if (desc == "KC") {
                dt1.Rows[i]["SortOrder"] = 2;
                continue;
              }
              else if (desc == "EC") {
                dt1.Rows[i]["SortOrder"] = 4;
                continue;
              }
              break;
            case 'D':
              if (desc == "KD") {
                dt1.Rows[i]["SortOrder"] = 3;
                continue;
              }
              break;
            case 'K':
              if (desc == "HK") {
                dt1.Rows[i]["SortOrder"] = 5;
                continue;
              }
              break;
            case 'G':
              if (desc == "KG") {
                dt1.Rows[i]["SortOrder"] = 6;
                continue;
              }
              break;
            default:
              break;
          }
        }

        // Appending the digit 7 places numeric grades after the fixed slots 0–6 and keeps them in
        // numeric order. For example, grade "0" becomes 7, "3" becomes 37 and "12" becomes 127.
        // The method relies on GradeNumber parsing as an integer once the 7 is appended.
        dt1.Rows[i]["SortOrder"] = Convert.ToInt32(grNum + "7");
      }
      // Sorting through a DataView and copying with ToTable gives a new table whose physical row
      // order follows SortOrder.
      DataView dv = new DataView(dt1) { Sort = "SortOrder" };
      dt1 = dv.ToTable();

      return dt1;
    }



    //Change the attendance codes in dt_att_one_stu to reflect any
    //special days for the building/grade read.
    //isKGInd_A is true if the indicator is on fOR_STUDENTS_THESE_GRADES for "Kindergarten is in PM".
    public static DataTable CalcMarssAttendanceSpecialDaysOneStudent(bool isKGInd_A, DataTable dt_att_one_stu,
                                  int DbBuildingNumber, string yearXXYY, DataTable[] dt_allSpecialDays, MySqlConnection myConnection) {
      // An empty table is returned unchanged. Otherwise rows are edited in place and the same
      // DataTable instance is returned, with nothing saved to the database. dt_allSpecialDays is
      // the array the other methods here build with InMemInit_ReadAllSpecialAtt.
      if (dt_att_one_stu.Rows.Count > 0) {
        //all rows for the 1 student should have the same building/grade/kg group
        short av_gr = Convert.ToInt16(dt_att_one_stu.Rows[0]["stuGrade"]);
        // Grade and kindergarten group are read from the first row only and used for every day.
        // The table must therefore hold a single student whose grade and group do not change
        // within it.
        short av_kg = Convert.ToInt16(dt_att_one_stu.Rows[0]["KindergartenGroup"]);
        for (int indx = 0; indx < dt_att_one_stu.Rows.Count; indx++) {
          short dayNum = Convert.ToInt16(dt_att_one_stu.Rows[indx]["DayNumber"]);
          // The special-day value 0–3 drives the rewrite: 1 and 2 mark one session, 3 marks the
          // whole day, and other values leave the other branch untouched.
          int specDayValue = InMemGet_OneSpecialAttDayValue(av_gr, av_kg, dayNum, dt_allSpecialDays, myConnection);
          // With the indicator on, the student's one session is spread across both columns. On a
          // normal day (0), a non-zero AM code is copied into PM, or else a non-zero PM code into
          // AM. For example, AM 2 and PM 0 become 2 and 2, while 0 and 0 stay as they are.
          if (isKGInd_A) {
            switch (specDayValue) {
              case 0:
                int my_amCode = Convert.ToInt32(dt_att_one_stu.Rows[indx]["AMcode"]);
                int my_pmCode = Convert.ToInt32(dt_att_one_stu.Rows[indx]["PMcode"]);
                if (my_amCode != 0) {
                  dt_att_one_stu.Rows[indx]["PMcode"] = my_amCode;
                  continue;
                }
                else if (my_pmCode != 0) {
                  dt_att_one_stu.Rows[indx]["AMcode"] = my_pmCode;
                  continue;
                }
                break;
              // A value of 1 copies PM into AM and a value of 2 copies AM into PM, so the
              // remaining session's code counts for the whole day.
              case 1:
                dt_att_one_stu.Rows[indx]["AMcode"] = Convert.ToInt32(dt_att_one_stu.Rows[indx]["PMcode"]);
                break;
              case 2:
                dt_att_one_stu.Rows[indx]["PMcode"] = Convert.ToInt32(dt_att_one_stu.Rows[indx]["AMcode"]);
                break;
              // A whole special day replaces both sessions with SpecialDayValue (6), whatever they
              // held before.
              case 3:
                dt_att_one_stu.Rows[indx]["AMcode"] = SpecialDayValue;
                dt_att_one_stu.Rows[indx]["PMcode"] = SpecialDayValue;
                break;
              default:
                break;
            }

          }
          else {
            // Without the indicator, a special session is cleared to 0 (present). The exception is
            // a code of 5, which is left as it is so the session keeps that code in the counts.
            switch (specDayValue) {
              case 1:
                if (Convert.ToInt32(dt_att_one_stu.Rows[indx]["AMcode"]) != 5) {
                  dt_att_one_stu.Rows[indx]["AMcode"] = 0;
                }
                break;
              case 2:
                if (Convert.ToInt32(dt_att_one_stu.Rows[indx]["PMcode"]) != 5) {
                  dt_att_one_stu.Rows[indx]["PMcode"] = 0;
                }
                break;
              case 3:
                dt_att_one_stu.Rows[indx]["AMcode"] = SpecialDayValue;
                dt_att_one_stu.Rows[indx]["PMcode"] = SpecialDayValue;
                break;
              default:
                break;
            }

          }
        }
      }
      return dt_att_one_stu;
    }


    //Change the attendance codes in dt_attend to reflect any
    //special days for the building/grade read.  The "Changed Code" is not yet saved to database.
    public static DataTable CalcAttendanceSpecialDays(string SQL, int bldgNum, string yearXXYY, MySqlConnection myConnection) {
      // The caller's SQL must return Grade, KindergartenGroup, DayNumber, AMcode and PMcode
      // columns. The special days of bldgNum are read once and then applied to every row, so rows
      // from another building would be judged by this building's days. Changes stay in the
      // returned table only.
      DataTable attendanceTable = DataAccess_thread_safe.RunSqlQuerywithDataTable(SQL, myConnection);
      DataTable[] dt_allSpecialDays = InMemInit_ReadAllSpecialAtt(bldgNum, yearXXYY, myConnection);
      for (int i = 0; i < attendanceTable.Rows.Count; i++) {
        short av_gr = Convert.ToInt16(attendanceTable.Rows[i]["Grade"]);
        short av_kg = Convert.ToInt16(attendanceTable.Rows[i]["KindergartenGroup"]);
        short dayNum = Convert.ToInt16(attendanceTable.Rows[i]["DayNumber"]);
        int specDayValue = InMemGet_OneSpecialAttDayValue(av_gr, av_kg, dayNum, dt_allSpecialDays, myConnection);
        // A value of 1 sets AM to SpecialDayValue, 2 sets PM, and 3 sets both. Any other value,
        // including 0, leaves the row unchanged.
        switch (specDayValue) {
          case 1:
            attendanceTable.Rows[i]["AMcode"] = SpecialDayValue;
            break;
          case 2:
            attendanceTable.Rows[i]["PMcode"] = SpecialDayValue;
            break;
          case 3:
            attendanceTable.Rows[i]["AMcode"] = SpecialDayValue;
            attendanceTable.Rows[i]["PMcode"] = SpecialDayValue;
            break;
          default:
            break;
        }
      }
      return attendanceTable;
    }



    /// <summary>
    /// Special days are read again for each building, and each row is updated only by its own
    /// building's list, matched on DbBuildingNumber. bldgs must hold at least
    /// numOfZENRETIX_Buildings entries. Entries equal to 0 are skipped, and rows from buildings not
    /// in bldgs keep their codes.
    /// </summary>
    public static DataTable CalcAttendanceSpecialDays_MultipleBuildings(
                string SQL, string yearXXYY, MySqlConnection myConnection, 
                short numOfZENRETIX_Buildings, int[] bldgs) {
      // The query result must include a DbBuildingNumber column besides the columns
      // CalcAttendanceSpecialDays needs.
      DataTable attendanceTable = DataAccess_thread_safe.RunSqlQuerywithDataTable(SQL, myConnection);
      //refresh each Building's special days.
      for (int bl = 0; bl < numOfZENRETIX_Buildings; bl++) {
        // Each non-zero building triggers a fresh special-day read and a full pass over all rows,
        // so the work grows with buildings times rows. A repeated building number only rewrites
        // the same constant 6 again.
        int bldg = bldgs[bl];
        if (bldg != 0) {
          DataTable[] dt_allSpecialDays = InMemInit_ReadAllSpecialAtt(bldg, yearXXYY, myConnection);

          for (int i = 0; i < attendanceTable.Rows.Count; i++) {
            if (Convert.ToInt32(attendanceTable.Rows[i]["DbBuildingNumber"]) == bldg){
              short av_gr = Convert.ToInt16(attendanceTable.Rows[i]["Grade"]);
              short av_kg = Convert.ToInt16(attendanceTable.Rows[i]["KindergartenGroup"]);
              short dayNum = Convert.ToInt16(attendanceTable.Rows[i]["DayNumber"]);
              int specDayValue = InMemGet_OneSpecialAttDayValue(av_gr, av_kg, dayNum, dt_allSpecialDays, myConnection);
              // Same mapping as CalcAttendanceSpecialDays: 1 sets AM to 6, 2 sets PM to 6, 3 sets
              // both, and other values are ignored.
              switch (specDayValue) {
                case 1:
                  attendanceTable.Rows[i]["AMcode"] = SpecialDayValue;
                  break;
                case 2:
                  attendanceTable.Rows[i]["PMcode"] = SpecialDayValue;
                  break;
                case 3:
                  attendanceTable.Rows[i]["AMcode"] = SpecialDayValue;
                  attendanceTable.Rows[i]["PMcode"] = SpecialDayValue;
                  break;
                default:
                  break;
              }
            }
          }
        }
      }
      return attendanceTable;
    }




    //Change the attendance codes in dt_attdata to reflect any
    //special days for the building/grade read.  The "Changed Code" is not yet saved to database.
    public static DataTable CalcAttendanceSpecialDays_WISEdata(string SQL, int bldgNum, string year, MySqlConnection myConnection) {
      // Same query and special-day lookup as CalcAttendanceSpecialDays, but only whole special
      // days (value 3) are applied. Half-day values 1 and 2 leave both codes as they are.
      DataTable attendanceTable = DataAccess_thread_safe.RunSqlQuerywithDataTable(SQL, myConnection);
      DataTable[] dt_allSpecialDays = InMemInit_ReadAllSpecialAtt(bldgNum, year, myConnection);
      for (int i = 0; i < attendanceTable.Rows.Count; i++) {
        short av_gr = Convert.ToInt16(attendanceTable.Rows[i]["Grade"]);
        short av_kg = Convert.ToInt16(attendanceTable.Rows[i]["KindergartenGroup"]);
        short dayNum = Convert.ToInt16(attendanceTable.Rows[i]["DayNumber"]);
        string lName = attendanceTable.Rows[i]["LastName"].ToString();
        string fName = attendanceTable.Rows[i]["FirstName"].ToString();
        int specDayValue = InMemGet_OneSpecialAttDayValue(av_gr, av_kg, dayNum, dt_allSpecialDays, myConnection);
        if( specDayValue == 3) {
          attendanceTable.Rows[i]["AMcode"] = SpecialDayValue;
          attendanceTable.Rows[i]["PMcode"] = SpecialDayValue;
        }
      }
      return attendanceTable;
    }


    //Change the attendance codes in dt_attend to reflect any
    //special days for the building/grade read.  The "Changed Code" is not yet saved to database.
    public static DataTable CalcAttendanceSpecialDays_EASIER(string SQL, int bldgNum, string year, MySqlConnection myConnection) {
      // Same flow as CalcAttendanceSpecialDays, but a half special day copies the other session's
      // code instead of writing 6.
      DataTable attendanceTable = DataAccess_thread_safe.RunSqlQuerywithDataTable(SQL, myConnection);
      DataTable[] dt_allSpecialDays = InMemInit_ReadAllSpecialAtt(bldgNum, year, myConnection);
      for (int i = 0; i < attendanceTable.Rows.Count; i++) {
        short av_gr = Convert.ToInt16(attendanceTable.Rows[i]["Grade"]);
        short av_kg = Convert.ToInt16(attendanceTable.Rows[i]["KindergartenGroup"]);
        short dayNum = Convert.ToInt16(attendanceTable.Rows[i]["DayNumber"]);
        int specDayValue = InMemGet_OneSpecialAttDayValue(av_gr, av_kg, dayNum, dt_allSpecialDays, myConnection);
        // For example, value 1 with AM 0 and PM 1 gives AM 1, so the day counts entirely as
        // excused absent. Only value 3 writes SpecialDayValue.
        switch (specDayValue) {
          case 1:
            attendanceTable.Rows[i]["AMcode"] = Convert.ToInt32(attendanceTable.Rows[i]["PMcode"]);
            break;
          case 2:
            attendanceTable.Rows[i]["PMcode"] = Convert.ToInt32(attendanceTable.Rows[i]["AMcode"]);
            break;
          case 3:
            attendanceTable.Rows[i]["AMcode"] = SpecialDayValue;
            attendanceTable.Rows[i]["PMcode"] = SpecialDayValue;
            break;
          default:
            break;
        }
      }
      return attendanceTable;
    }

    /// <summary>
    /// Maps a grade slot to a grade level and kindergarten group. Slots 7–18 become grades 1–12
    /// (slot 7 gives 1, slot 18 gives 12). Slot 19 becomes 98, and slots 0–6 become kindergarten
    /// (grade 0) with the slot as the group. Every path assigns both out values, and the connection
    /// is used only for its database name in the programmer prompt.
    /// </summary>
    public static void ConvertGradeSlotToGradeNumberAndKgGroup(Int16 gradeSlot, 
                                          out Int16 gradeLevel, out Int16 kgGroup, MySqlConnection myConnection) {
      if(gradeSlot >= 7 && gradeSlot <= 18) { 
        gradeLevel = Convert.ToInt16(gradeSlot - 6);
        kgGroup = 0;
      }
      else if (gradeSlot == 19) {
        gradeLevel = 98;  //this means "Not a Student"
        kgGroup = 0;
      }
      else if (gradeSlot < 7) { 
        gradeLevel = 0; //this means "Kindergarten".
        // Negative slots also pass the "< 7" test. This inner check catches them, prompts, and
        // returns kindergarten with group 0.
        if (gradeSlot >= 0 && gradeSlot <= 6) {
          kgGroup = gradeSlot;
        }
        else {
          SqlGenericFunctions_thread_safe.PromptProgrammer("Unknown gradeSlot: " + gradeSlot.ToString() + ".", myConnection.Database);
          kgGroup = 0;          
        }
      }
      else {
        // Slots above 19 prompt and return 0 for both values, which callers cannot tell apart from
        // kindergarten group 0.
        SqlGenericFunctions_thread_safe.PromptProgrammer("gradeSlot " + gradeSlot.ToString() + " out of range.", myConnection.Database);
        gradeLevel = 0;
        kgGroup = 0;
      }
    }


    /// <summary>
    /// Builds a one-row table of day totals for one student over the inclusive day range
    /// begin_day_number..end_day_number. Each attendance row is one day with an AM and a PM code.
    /// Codes 1/2 are excused/unexcused absence, 3/4 excused/unexcused tardy, 5 non-member, and 0
    /// (with 3 and 4) counts as present.
    /// </summary>
    public static DataTable CalculateStudentAttendanceCounts(Int64 StuRefNum, DataTable dt_student_attendance, 
                                    int begin_day_number, int end_day_number) {
      //Set up a table for the return values
      DataTable statCalcTable = new DataTable();
      DataColumn statCol = new DataColumn();

      // StuRefNum is Int64 and every total is Double, because half days give fractional values.
      statCol.DataType = System.Type.GetType("System.Int64");
      statCol.ColumnName = "StuRefNum";
      statCalcTable.Columns.Add(statCol);

      statCol = new DataColumn();
      statCol.DataType = System.Type.GetType("System.Double");
      statCol.ColumnName = "AbsentExcused";
      statCalcTable.Columns.Add(statCol);
      statCol = new DataColumn();
      statCol.DataType = System.Type.GetType("System.Double");
      statCol.ColumnName = "AbsentUnexcused";
      statCalcTable.Columns.Add(statCol);
      statCol = new DataColumn();
      statCol.DataType = System.Type.GetType("System.Double");
      statCol.ColumnName = "AbsentTotal";
      statCalcTable.Columns.Add(statCol);
      statCol = new DataColumn();
      statCol.DataType = System.Type.GetType("System.Double");
      statCol.ColumnName = "TardyExcused";
      statCalcTable.Columns.Add(statCol);
      statCol = new DataColumn();
      statCol.DataType = System.Type.GetType("System.Double");
      statCol.ColumnName = "TardyUnexcused";
      statCalcTable.Columns.Add(statCol);
      statCol = new DataColumn();
      statCol.DataType = System.Type.GetType("System.Double");
      statCol.ColumnName = "TardyTotal";
      statCalcTable.Columns.Add(statCol);
      statCol = new DataColumn();
      statCol.DataType = System.Type.GetType("System.Double");
      statCol.ColumnName = "PresentTotal";
      statCalcTable.Columns.Add(statCol);
      statCol = new DataColumn();
      statCol.DataType = System.Type.GetType("System.Double");
      statCol.ColumnName = "NonMemberTotal";
      statCalcTable.Columns.Add(statCol);

      DataRow statRow = statCalcTable.NewRow();
      statRow["StuRefNum"] = StuRefNum;

      // The filter needs StuRefNum and DayNumber columns. Both bounds are inclusive, and a student
      // with no matching rows gets all totals 0.
      DataRow[] dr_row = dt_student_attendance.Select("StuRefNum = " + StuRefNum.ToString() +
        " AND DayNumber>=" + begin_day_number.ToString() + " AND DayNumber<=" + end_day_number.ToString());
      // Clone copies only the schema, and ImportRow then copies the selected rows, so the Select
      // calls below see just this student's range.
      DataTable dt_student_att_calc = dt_student_attendance.Clone();
      foreach (DataRow row in dr_row) {
        dt_student_att_calc.ImportRow(row);
      }

      // Determine the absent counts

      //calculate Excused absences
      double countAMcode1 = Convert.ToDouble(dt_student_att_calc.Select("AMcode = 1").Length);
      double countPMcode1 = Convert.ToDouble(dt_student_att_calc.Select("PMcode = 1").Length);
      // Each session is half a day, so AM and PM matches are summed and halved. For example, AM=1
      // on 3 days plus PM=1 on 2 days gives (3+2)/2 = 2.5 excused days.
      statRow["AbsentExcused"] = (countAMcode1 + countPMcode1) / 2;

      //calculate Unexcused absences
      double countAMcode2 = Convert.ToDouble(dt_student_att_calc.Select("AMcode = 2").Length);
      double countPMcode2 = Convert.ToDouble(dt_student_att_calc.Select("PMcode = 2").Length);
      statRow["AbsentUnexcused"] = (countAMcode2 + countPMcode2) / 2;

      //calculate Total absences
      statRow["AbsentTotal"] = (countAMcode1 + countPMcode1) / 2 + (countAMcode2 + countPMcode2) / 2;


      // Now, the Tardy counts
      double countAMcode3 = Convert.ToDouble(dt_student_att_calc.Select("AMcode = 3").Length);
      double countPMcode3 = Convert.ToDouble(dt_student_att_calc.Select("PMcode = 3").Length);
      // Tardies are not halved: each tardy session counts as one. For example, AM=3 and PM=3 on
      // the same day gives 2 excused tardies.
      statRow["TardyExcused"] = countAMcode3 + countPMcode3;
      double countAMcode4 = Convert.ToDouble(dt_student_att_calc.Select("AMcode = 4").Length);
      double countPMcode4 = Convert.ToDouble(dt_student_att_calc.Select("PMcode = 4").Length);
      statRow["TardyUnexcused"] = countAMcode4 + countPMcode4;
      statRow["TardyTotal"] = countAMcode3 + countPMcode3 + countAMcode4 + countPMcode4;

      // Now, determine the Present count
      double countAMcode0n3n4 = Convert.ToDouble(dt_student_att_calc.Select("AMcode IN (0,3,4)").Length);
      double countPMcode0n3n4 = Convert.ToDouble(dt_student_att_calc.Select("PMcode IN (0,3,4)").Length);
      // Tardy sessions (3, 4) also count as present, so one day can add to both the tardy and the
      // present totals.
      statRow["PresentTotal"] = (countAMcode0n3n4 + countPMcode0n3n4) / 2;

      // Don't forget the non-member days!!
      double countAMcode5 = Convert.ToDouble(dt_student_att_calc.Select("AMcode = 5").Length);
      double countPMcode5 = Convert.ToDouble(dt_student_att_calc.Select("PMcode = 5").Length);
      // Non-member days are halved like absences. Code 6 and any other code fall in no column, so
      // the totals may sum to less than the number of days.
      statRow["NonMemberTotal"] = (countAMcode5 + countPMcode5) / 2;

      // The row is added only after all fields are set, so the returned table always holds exactly
      // one row.
      statCalcTable.Rows.Add(statRow);

      return statCalcTable;
    }


    /// <summary>
    /// Fills the total columns of each row in dt_student_att_totals from the detail rows of that
    /// row's StuRefNum and returns the same table, modified in place. The totals table must already
    /// have StuRefNum, PresT, AbsE, AbsU, AbsT, TdyE, TdyU, TdyT and NonmT columns.
    /// </summary>
    public static DataTable WISEdata_CalcAttendance(DataTable dt_student_att_detail,
                                    DataTable dt_student_att_totals, int begin_day_number, int end_day_number) {
      // Now, cycle through this new table and calculate the totals for each student.
      for (int i = 0; i < dt_student_att_totals.Rows.Count; i++) {
        // Every filter below uses DayNumber > begin-1 AND < end+1, which for whole day numbers
        // means begin..end inclusive. For example, begin 1 and end 90 gives > 0 and < 91.
        long stuRefNum = Convert.ToInt64(dt_student_att_totals.Rows[i]["StuRefNum"]);
        // present_total
        string pCount = "StuRefNum = " + stuRefNum.ToString()
          + " AND AMcode IN (0,3,4)" +
          " AND DayNumber > " + (begin_day_number - 1).ToString() + " AND DayNumber < " + (end_day_number + 1).ToString();
        string pCount2 = "StuRefNum = " + stuRefNum.ToString()
          + " AND PMcode IN (0,3,4)" +
          " AND DayNumber > " + (begin_day_number - 1).ToString() + " AND DayNumber < " + (end_day_number + 1).ToString();

        // excused_absent_total
        string eCount = "StuRefNum = " + stuRefNum.ToString()
          + " AND AMcode = 1" +
          " AND DayNumber > " + (begin_day_number - 1).ToString() + " AND DayNumber < " + (end_day_number + 1).ToString();
        string eCount2 = "StuRefNum = " + stuRefNum.ToString()
          + " AND PMcode = 1" +
          " AND DayNumber > " + (begin_day_number - 1).ToString() + " AND DayNumber < " + (end_day_number + 1).ToString();

        // unexcused_absent_total
        string uCount = "StuRefNum = " + stuRefNum.ToString()
          + " AND AMcode = 2" +
          " AND DayNumber > " + (begin_day_number - 1).ToString() + " AND DayNumber < " + (end_day_number + 1).ToString();
        string uCount2 = "StuRefNum = " + stuRefNum.ToString()
          + " AND PMcode = 2" +
          " AND DayNumber > " + (begin_day_number - 1).ToString() + " AND DayNumber < " + (end_day_number + 1).ToString();

        // excused_tardy_total
        string cCount = "StuRefNum = " + stuRefNum.ToString()
          + " AND AMcode = 3" +
          " AND DayNumber > " + (begin_day_number - 1).ToString() + " AND DayNumber < " + (end_day_number + 1).ToString();
        string cCount2 = "StuRefNum = " + stuRefNum.ToString()
          + " AND PMcode = 3" +
          " AND DayNumber > " + (begin_day_number - 1).ToString() + " AND DayNumber < " + (end_day_number + 1).ToString();

        // unexcused tardy_total
        string tCount = "StuRefNum = " + stuRefNum.ToString()
          + " AND AMcode = 4" +
          " AND DayNumber > " + (begin_day_number - 1).ToString() + " AND DayNumber < " + (end_day_number + 1).ToString();
        string tCount2 = "StuRefNum = " + stuRefNum.ToString()
          + " AND PMcode = 4" +
          " AND DayNumber > " + (begin_day_number - 1).ToString() + " AND DayNumber < " + (end_day_number + 1).ToString();

        // non_member_total
        string nmCount = "StuRefNum = " + stuRefNum.ToString()
          + " AND AMcode = 5" +
          " AND DayNumber > " + (begin_day_number - 1).ToString() + " AND DayNumber < " + (end_day_number + 1).ToString();
        string nmCount2 = "StuRefNum = " + stuRefNum.ToString()
          + " AND PMcode = 5" +
          " AND DayNumber > " + (begin_day_number - 1).ToString() + " AND DayNumber < " + (end_day_number + 1).ToString();

        // loa_absent_total
        string ulCount = "StuRefNum = " + stuRefNum.ToString()
          + " AND PMcode = 2" +
          " AND AMcode = 2" +
          " AND DayNumber > " + (begin_day_number - 1).ToString() + " AND DayNumber < " + (end_day_number + 1).ToString();

        //Since Attendance is twice a day, divide these by 2 to get true Days of Absence
        DataRow[] am_present_total = dt_student_att_detail.Select(pCount);
        DataRow[] pm_present_total = dt_student_att_detail.Select(pCount2);
        DataRow[] am_excused_absent_total = dt_student_att_detail.Select(eCount);
        DataRow[] pm_excused_absent_total = dt_student_att_detail.Select(eCount2);
        DataRow[] am_unexcused_absent_total = dt_student_att_detail.Select(uCount);
        DataRow[] pm_unexcused_absent_total = dt_student_att_detail.Select(uCount2);
        DataRow[] am_excused_tardy_total = dt_student_att_detail.Select(cCount);
        DataRow[] pm_excused_tardy_total = dt_student_att_detail.Select(cCount2);
        DataRow[] am_unexcused_tardy_total = dt_student_att_detail.Select(tCount);
        DataRow[] pm_unexcused_tardy_total = dt_student_att_detail.Select(tCount2);
        DataRow[] am_non_member_total = dt_student_att_detail.Select(nmCount);
        DataRow[] pm_non_member_total = dt_student_att_detail.Select(nmCount2);
        // The last filter matches days where both sessions are unexcused (code 2), so it counts
        // whole unexcused days only. A day with just one unexcused session is not included.
        DataRow[] am_loa_absent_total = dt_student_att_detail.Select(ulCount);

        double double_am_present_total = am_present_total.Length;
        double double_pm_present_total = pm_present_total.Length;
        double double_am_excused_absent_total = am_excused_absent_total.Length;
        double double_pm_excused_absent_total = pm_excused_absent_total.Length;
        double double_am_unexcused_absent_total = am_unexcused_absent_total.Length;
        double double_pm_unexcused_absent_total = pm_unexcused_absent_total.Length;
        double double_am_excused_tardy_total = am_excused_tardy_total.Length;
        double double_pm_excused_tardy_total = pm_excused_tardy_total.Length;
        double double_am_unexcused_tardy_total = am_unexcused_tardy_total.Length;
        double double_pm_unexcused_tardy_total = pm_unexcused_tardy_total.Length;
        double double_am_non_member_total = am_non_member_total.Length;
        double double_pm_non_member_total = pm_non_member_total.Length;
        double double_am_loa_absent_total = am_loa_absent_total.Length;

        //average AM and PM absences to get 1 result                        
        double present_total = (double_am_present_total + double_pm_present_total) / 2;
        double excused_abs_total = (double_am_excused_absent_total + double_pm_excused_absent_total) / 2;
        double unexcused_abs_total = (double_am_unexcused_absent_total + double_pm_unexcused_absent_total) / 2;
        // AbsT uses the halved unexcused total, which includes single-session absences. It can
        // therefore exceed AbsE plus the AbsU written below: AM=2 on one day alone gives AbsT 0.5
        // but AbsU 0.
        double abs_total = excused_abs_total + unexcused_abs_total;
        double excused_td_total = double_am_excused_tardy_total + double_pm_excused_tardy_total;
        double unexcused_td_total = double_am_unexcused_tardy_total + double_pm_unexcused_tardy_total;
        double td_total = excused_td_total + unexcused_td_total;
        double non_member_total = (double_am_non_member_total + double_pm_non_member_total) / 2;

        // Looks for a DayNumber 0 row with both codes 0 for this student. Such a row lies outside
        // any range that starts at day 1, so it is not part of the counts above.
        string cCountAMSessionWhole = "StuRefNum = " + stuRefNum.ToString()
                  + " AND AMcode = 0" +
                  " AND PMcode = 0" +
                  " AND DayNumber = 0";
        DataRow[] am_session_type_all = dt_student_att_detail.Select(cCountAMSessionWhole);

        // When that row exists, present days are replaced by the full span of the range. For
        // example, begin 1 and end 90 gives 90, whatever the codes in the range were.
        if (am_session_type_all.Length != 0) {
          present_total = Convert.ToDouble(end_day_number) - Convert.ToDouble(begin_day_number) + 1;
        }

        dt_student_att_totals.Rows[i]["PresT"] = present_total;
        dt_student_att_totals.Rows[i]["AbsE"] = excused_abs_total;
        // AbsU receives the whole-day count from the both-sessions filter, not
        // unexcused_abs_total.
        dt_student_att_totals.Rows[i]["AbsU"] = double_am_loa_absent_total;
        dt_student_att_totals.Rows[i]["AbsT"] = abs_total;
        dt_student_att_totals.Rows[i]["TdyE"] = excused_td_total;
        dt_student_att_totals.Rows[i]["TdyU"] = unexcused_td_total;
        dt_student_att_totals.Rows[i]["TdyT"] = td_total;
        dt_student_att_totals.Rows[i]["NonmT"] = non_member_total;
      }

      return dt_student_att_totals;

    }








    /// <summary>
    /// Performs the same computation as WISEdata_CalcAttendance, step for step, and writes the same
    /// columns of dt_student_att_totals in place. A change to one method's rules does not reach the
    /// other.
    /// </summary>
    public static DataTable EASIER_CalcAttendance(DataTable dt_student_att_detail,
                                    DataTable dt_student_att_totals, int begin_day_number, int end_day_number) {
      // Now, cycle through this new table and calculate the totals for each student.
      for (int i = 0; i < dt_student_att_totals.Rows.Count; i++) {
        // The same inclusive-range filters are used: DayNumber > begin-1 and < end+1 covers
        // begin..end for whole day numbers.
        long stuRefNum = Convert.ToInt64(dt_student_att_totals.Rows[i]["StuRefNum"]);

        // present_total
        string pCount = "StuRefNum = " + stuRefNum.ToString()
          + " AND AMcode IN (0,3,4)" +
          " AND DayNumber > " + (begin_day_number - 1).ToString() + " AND DayNumber < " + (end_day_number + 1).ToString();
        string pCount2 = "StuRefNum = " + stuRefNum.ToString()
          + " AND PMcode IN (0,3,4)" +
          " AND DayNumber > " + (begin_day_number - 1).ToString() + " AND DayNumber < " + (end_day_number + 1).ToString();

        // excused_absent_total
        string eCount = "StuRefNum = " + stuRefNum.ToString()
          + " AND AMcode = 1" +
          " AND DayNumber > " + (begin_day_number - 1).ToString() + " AND DayNumber < " + (end_day_number + 1).ToString();
        string eCount2 = "StuRefNum = " + stuRefNum.ToString()
          + " AND PMcode = 1" +
          " AND DayNumber > " + (begin_day_number - 1).ToString() + " AND DayNumber < " + (end_day_number + 1).ToString();

        // unexcused_absent_total
        string uCount = "StuRefNum = " + stuRefNum.ToString()
          + " AND AMcode = 2" +
          " AND DayNumber > " + (begin_day_number - 1).ToString() + " AND DayNumber < " + (end_day_number + 1).ToString();
        string uCount2 = "StuRefNum = " + stuRefNum.ToString()
          + " AND PMcode = 2" +
          " AND DayNumber > " + (begin_day_number - 1).ToString() + " AND DayNumber < " + (end_day_number + 1).ToString();

        // excused_tardy_total
        string cCount = "StuRefNum = " + stuRefNum.ToString()
          + " AND AMcode = 3" +
          " AND DayNumber > " + (begin_day_number - 1).ToString() + " AND DayNumber < " + (end_day_number + 1).ToString();
        string cCount2 = "StuRefNum = " + stuRefNum.ToString()
          + " AND PMcode = 3" +
          " AND DayNumber > " + (begin_day_number - 1).ToString() + " AND DayNumber < " + (end_day_number + 1).ToString();

        // unexcused tardy_total
        string tCount = "StuRefNum = " + stuRefNum.ToString()
          + " AND AMcode = 4" +
          " AND DayNumber > " + (begin_day_number - 1).ToString() + " AND DayNumber < " + (end_day_number + 1).ToString();
        string tCount2 = "StuRefNum = " + stuRefNum.ToString()
          + " AND PMcode = 4" +
          " AND DayNumber > " + (begin_day_number - 1).ToString() + " AND DayNumber < " + (end_day_number + 1).ToString();

        // non_member_total
        string nmCount = "StuRefNum = " + stuRefNum.ToString()
          + " AND AMcode = 5" +
          " AND DayNumber > " + (begin_day_number - 1).ToString() + " AND DayNumber < " + (end_day_number + 1).ToString();
        string nmCount2 = "StuRefNum = " + stuRefNum.ToString()
          + " AND PMcode = 5" +
          " AND DayNumber > " + (begin_day_number - 1).ToString() + " AND DayNumber < " + (end_day_number + 1).ToString();

        // loa_absent_total
        string ulCount = "StuRefNum = " + stuRefNum.ToString()
          + " AND PMcode = 2" +
          " AND AMcode = 2" +
          " AND DayNumber > " + (begin_day_number - 1).ToString() + " AND DayNumber < " + (end_day_number + 1).ToString();


        //Since Attendance is twice a day, divide these by 2 to get true Days of Absence
        DataRow[] am_present_total = dt_student_att_detail.Select(pCount);
        DataRow[] pm_present_total = dt_student_att_detail.Select(pCount2);
        DataRow[] am_excused_absent_total = dt_student_att_detail.Select(eCount);
        DataRow[] pm_excused_absent_total = dt_student_att_detail.Select(eCount2);
        DataRow[] am_unexcused_absent_total = dt_student_att_detail.Select(uCount);
        DataRow[] pm_unexcused_absent_total = dt_student_att_detail.Select(uCount2);
        DataRow[] am_excused_tardy_total = dt_student_att_detail.Select(cCount);
        DataRow[] pm_excused_tardy_total = dt_student_att_detail.Select(cCount2);
        DataRow[] am_unexcused_tardy_total = dt_student_att_detail.Select(tCount);
        DataRow[] pm_unexcused_tardy_total = dt_student_att_detail.Select(tCount2);
        DataRow[] am_non_member_total = dt_student_att_detail.Select(nmCount);
        DataRow[] pm_non_member_total = dt_student_att_detail.Select(nmCount2);
        // Counts days where AM and PM are both 2. This value, not the halved unexcused total,
        // becomes AbsU.
        DataRow[] am_loa_absent_total = dt_student_att_detail.Select(ulCount);

        double double_am_present_total = am_present_total.Length;
        double double_pm_present_total = pm_present_total.Length;
        double double_am_excused_absent_total = am_excused_absent_total.Length;
        double double_pm_excused_absent_total = pm_excused_absent_total.Length;
        double double_am_unexcused_absent_total = am_unexcused_absent_total.Length;
        double double_pm_unexcused_absent_total = pm_unexcused_absent_total.Length;
        double double_am_excused_tardy_total = am_excused_tardy_total.Length;
        double double_pm_excused_tardy_total = pm_excused_tardy_total.Length;
        double double_am_unexcused_tardy_total = am_unexcused_tardy_total.Length;
        double double_pm_unexcused_tardy_total = pm_unexcused_tardy_total.Length;
        double double_am_non_member_total = am_non_member_total.Length;
        double double_pm_non_member_total = pm_non_member_total.Length;
        double double_am_loa_absent_total = am_loa_absent_total.Length;

        //average AM and PM absences to get 1 result                        
        double present_total = (double_am_present_total + double_pm_present_total) / 2;
        double excused_abs_total = (double_am_excused_absent_total + double_pm_excused_absent_total) / 2;
        double unexcused_abs_total = (double_am_unexcused_absent_total + double_pm_unexcused_absent_total) / 2;
        double abs_total = excused_abs_total + unexcused_abs_total;
        double excused_td_total = double_am_excused_tardy_total + double_pm_excused_tardy_total;
        double unexcused_td_total = double_am_unexcused_tardy_total + double_pm_unexcused_tardy_total;
        double td_total = excused_td_total + unexcused_td_total;
        double non_member_total = (double_am_non_member_total + double_pm_non_member_total) / 2;

        string cCountAMSessionWhole = "StuRefNum = " + stuRefNum.ToString()
                  + " AND AMcode = 0" +
                  " AND PMcode = 0" +
                  " AND DayNumber = 0";
        DataRow[] am_session_type_all = dt_student_att_detail.Select(cCountAMSessionWhole);

        // A DayNumber 0 row with both codes 0 overrides PresT with end-begin+1, the full length of
        // the range.
        if (am_session_type_all.Length != 0) {
          present_total = Convert.ToDouble(end_day_number) - Convert.ToDouble(begin_day_number) + 1;
        }

        dt_student_att_totals.Rows[i]["PresT"] = present_total;
        dt_student_att_totals.Rows[i]["AbsE"] = excused_abs_total;
        // AbsU is the whole-day unexcused count, while AbsT adds the halved unexcused sessions, so
        // the two can disagree for single-session absences.
        dt_student_att_totals.Rows[i]["AbsU"] = double_am_loa_absent_total;
        dt_student_att_totals.Rows[i]["AbsT"] = abs_total;
        dt_student_att_totals.Rows[i]["TdyE"] = excused_td_total;
        dt_student_att_totals.Rows[i]["TdyU"] = unexcused_td_total;
        dt_student_att_totals.Rows[i]["TdyT"] = td_total;
        dt_student_att_totals.Rows[i]["NonmT"] = non_member_total;
      }

      return dt_student_att_totals;

    }


  }

}
