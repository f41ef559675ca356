/*
 * Reads school transcript data from MySQL through per-year and per-building tables named by
 * SqlTableDefinitions_Thread_Safe and run by DataAccess_thread_safe, then writes grade point
 * results into caller-owned DataTables. GetStudentCalculations walks each building's student-years
 * in order, building current and cumulative weighted and unweighted GPAs in dt_students.
 * DetermineAcademicTier reads the cumulative unweighted value those writes leave, so it runs after
 * them. Calculate_ESM_GPA unions all buildings' qualifying courses, fills per-course points into
 * the returned score table and stores per-student totals.
 */
using System;
using System.Data;


using MySql.Data.MySqlClient;
using SolviVex;


namespace ObvaDor
{
  public class Ralsavio
  {
    //Integrations
    public static bool IsDamEnabled(MySqlConnection myConnection, String yearXXYY, out bool is_participating_school)
    {
      // Returns true when the year's Integrations table has a row for the fixed vendor ID. It sets
      // is_participating_school only when that row also has a non-empty FTPUsername; a NULL
      // username reads as empty through ToString.
      is_participating_school = false;

      String strSql = "";

      String SchoolIntegrationsName = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Integrations", yearXXYY);
      strSql = "SELECT VendorID, VendorName, IsEnabled, WriteHour, WriteMinute, IsFTPEnabled, FTPProtocol, FTPHost, FTPUsername, FTPPassword, IFNULL(FTPPort,0) AS FTPPort ";
      strSql += "FROM " + SchoolIntegrationsName + " ";

      strSql += "WHERE VendorID=" + 30.ToString() + ";";

      DataTable dtbl_SQL = DataAccess_thread_safe.RunSqlQuerywithDataTable(strSql, myConnection);

      bool validate_connect = false;

      // Only the first matching row is inspected.
      if (dtbl_SQL.Rows.Count > 0)
      {
        validate_connect = true;
        //check if endpoint exists, if so school has been set up to send DAR file.
        if (!String.IsNullOrEmpty(dtbl_SQL.Rows[0]["FTPUsername"].ToString()))
        {
          is_participating_school = true;
        }
      }

      return validate_connect;
    }

    /// <summary>
    /// Maps a client number to a fixed course-code prefix; any client not listed gets an empty
    /// string.
    /// </summary>
    public static String GetMCCCLocalCourseCodePrefix(int client_num)
    {
      String prefix = "";

      switch (client_num)
      {
        case 2520:
          prefix = "LPALC";
          break;
        case 2521:
          prefix = "PALC";
          break;
        case 2522:
          prefix = "SALC";
          break;
        case 2523:
          prefix = "WALCIS";
          break;
        case 2524:
          prefix = "WALCStar";
          break;

        case 2622:
          prefix = "MALC";
          break;
        case 2623:
          prefix = "MALCIS";
          break;
        case 2629:
          prefix = "FEDALCSPED";
          break;
      }


      return prefix;
    }

    // update student table with the calculated gpa
    public static void GetStudentCalculations(String tYear_as_of_spring, String stu_ref_num, int first_bldg_client_num, int grading_type, bool is_direct_admissions,
      DataTable dt_students, DataTable dt_buildings, String grade_level_filter, MySqlConnection myConnection, String yearXXYY)
    {

      // For each building, computes per-student GPAs year by year and writes them into the
      // matching dt_students rows. Credits and quality points are summed per year and added to the
      // student's cumulative totals after the year's last row. When that year equals
      // tYear_as_of_spring, the current and cumulative GPAs are rounded to the client's decimal
      // places. grade_level_filter is inserted as raw SQL right after WHERE, so it must be a
      // complete condition. An empty stu_ref_num means all students.
      String sql_filter = "";
      if (stu_ref_num != "")
      {
        // The reference is escaped for a single-quoted literal, and the filter starts with AND so
        // it can follow any condition.
        sql_filter = "AND s.StuRefNum = '" + MySqlHelper.EscapeString(stu_ref_num ?? "") + "' ";
      }

      String da_filter = "";
      if (is_direct_admissions)
      {
        // Applied only to the scores query below, not to the year list.
        da_filter = "AND s.IsDirectAdmissions = 1 ";
      }

      foreach (DataRow dr_op in dt_buildings.Rows)
      {
        int theBuildingNum = Convert.ToInt32(dr_op["BuildingClientNumber"]);
        String SchoolDataTablename = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("SysInfo_SchoolData", yearXXYY, theBuildingNum);
        String CoursesName = SqlTableDefinitions_Thread_Safe.GetABuildingNumTablename("Transcript_Courses", theBuildingNum);
        String GradesName = SqlTableDefinitions_Thread_Safe.GetABuildingNumTablename("Transcript_Grades", theBuildingNum);
        String StudentsName = SqlTableDefinitions_Thread_Safe.GetABuildingNumTablename("Transcript_Students", theBuildingNum);
        String YearStudentsName = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);

        String strSql = "";

        strSql = "SELECT GradeScale FROM " + SchoolDataTablename + ";";

        DataTable dtbl_SQL = DataAccess_thread_safe.RunSqlQuerywithDataTable(strSql, myConnection);
        // Only the first row's GradeScale is read, and it is repeated into every score row as
        // GradingType. An empty table makes Rows[0] throw.
        Int32 grade_scale = Convert.ToInt16(dtbl_SQL.Rows[0]["GradeScale"]);

        int round_to_x_places = Lic_Specs.RoundGPAToXPlacesClientSetting(first_bldg_client_num);

        // The year list is not limited to this building or to direct admissions, so it can include
        // years with no score rows here. Those years add nothing to the totals.
        String tQuery = "SELECT DISTINCT a.Year AS theYear, a.StuRefNum FROM " + StudentsName + " a JOIN " + YearStudentsName + " s ON s.StuRefNum = a.StuRefNum WHERE ";

        tQuery += grade_level_filter + " ";

        tQuery += sql_filter;

        // Ordering by student and then year lets the running totals build up year over year and
        // reset when the student changes.
        tQuery += " ORDER BY StuRefNum, Year;";

        DataTable dtbl_Years = DataAccess_thread_safe.RunSqlQuerywithDataTable(tQuery, myConnection);

        String theQuery = "SELECT a.AutoSequenceID, a.StuRefNum , a.Year, a.CourseNum, a.GradeNumber, a.IsStudentInGPA, a.IsStudentInGCR, a.GradeLevel, ";
        theQuery += "b.GradeValue, b.GradeName, b.RaisedValue, b.LoweredValue, b.IsGradeInGPA, IFNULL(b.IsGradeInGCR,0) AS IsGradeInGCR, ";
        // CourseWeight arrives already divided by the divisor and formatted to three decimals.
        // Both overrides arrive the same way, with NULL turned into 0.
        theQuery += "FORMAT(c.CourseWeight/c.Divisor,3) AS CourseWeight, FORMAT(IFNULL(a.CreditsAttemptedOverride,0),3) AS CreditsAttemptedOverride, FORMAT(IFNULL(a.CreditsEarnedOverride,0),3) AS CreditsEarnedOverride, ";
        theQuery += "c.Divisor, c.IsCourseInGPA, IFNULL(c.IsCourseInGCR,0) AS IsCourseInGCR, ";
        theQuery += "'" + grade_scale.ToString() + "' AS GradingType ";
        theQuery += "FROM " + StudentsName + " a ";
        theQuery += "LEFT JOIN " + GradesName + " b ON a.GradeNumber = b.GradeNumber AND a.Year = b.Year ";
        theQuery += "LEFT JOIN " + CoursesName + " c ON a.CourseNum = c.CourseNum AND a.Year = c.Year ";
        theQuery += "JOIN " + YearStudentsName + " s ON s.StuRefNum = a.StuRefNum ";
        theQuery += "WHERE " + grade_level_filter + " AND s.DbBuildingNumber = " + theBuildingNum.ToString() + " " + da_filter + sql_filter;
        theQuery += "ORDER BY StuRefNum, Year;";

        DataTable dt_dbk_scores = DataAccess_thread_safe.RunSqlQuerywithDataTable(theQuery, myConnection);

        double cumulative_credit_running_total = 0, w_cumulative_gpa_running_total = 0, uw_cumulative_gpa_running_total = 0;
        double cumulative_gpa_weighted = 0, cumulative_gpa_unweighted = 0;
        String current_gpa_save = "";

        String last_stu = "";

        int pass_num = 0;

        foreach (DataRow dr_years in dtbl_Years.Rows)
        {
          String yearNum = dr_years["TheYear"].ToString();
          String stuNum = dr_years["StuRefNum"].ToString();

          DataRow[] dr_op_years = dt_dbk_scores.Select("StuRefNum = '" + stuNum + "' AND Year = '" + yearNum + "'");

          // A new student clears the cumulative sums and the saved current GPA.
          if (last_stu != stuNum)
          {
            cumulative_credit_running_total = 0;
            w_cumulative_gpa_running_total = 0;
            uw_cumulative_gpa_running_total = 0;
            current_gpa_save = "";
          }

          // Per-year sums of credits, weighted points and unweighted points, restarted for each
          // student-year.
          double _running_total_save = 0;
          double _running_uw_total_save = 0;
          double _running_weighted_total_save = 0;

          int count_rows = dr_op_years.Length;

          pass_num = 0;

          foreach (DataRow dr_op_scores in dr_op_years)
          {
            Int32 thisYear = Convert.ToInt32(dr_op_scores["Year"]);
            Int32 courseNum = Convert.ToInt32(dr_op_scores["CourseNum"]);

            Int32 courseDivisor = 1;
            if (dr_op_scores["Divisor"].ToString() != "")
              courseDivisor = Convert.ToInt32(dr_op_scores["Divisor"]);

            Int32 gradeNum = 0;
            if (dr_op_scores["GradeNumber"].ToString() != "")
              gradeNum = Convert.ToInt32(dr_op_scores["GradeNumber"]);


            String gradeName = "";
            if (dr_op_scores["GradeName"].ToString() != "")
              gradeName = dr_op_scores["GradeName"].ToString();

            // A negative grading_type from the caller is kept, which sends every row to the
            // default GradeValue scale. Otherwise the building's GradeScale replaces it, and
            // because the parameter itself is reassigned, the new value carries into later rows
            // and buildings.
            if (dr_op_scores["GradingType"].ToString() != "")
            {
              if (grading_type > -1)
                grading_type = Convert.ToInt32(dr_op_scores["GradingType"]);
            }

            bool isStudentInGCR = false;
            if (dr_op_scores["IsStudentInGCR"].ToString() != "")
              isStudentInGCR = Convert.ToBoolean(dr_op_scores["IsStudentInGCR"]);

            // When a column is NULL, the GPA flags default to true and the GCR flags to false.
            bool isStudentInGPA = true;
            if (dr_op_scores["IsStudentInGPA"].ToString() != "")
              isStudentInGPA = Convert.ToBoolean(dr_op_scores["IsStudentInGPA"]);

            bool isGradeInGCR = false;
            if (dr_op_scores["IsGradeInGCR"].ToString() != "")
              isGradeInGCR = Convert.ToBoolean(dr_op_scores["IsGradeInGCR"]);

            bool isGradeInGPA = true;
            if (dr_op_scores["IsGradeInGPA"].ToString() != "")
              isGradeInGPA = Convert.ToBoolean(dr_op_scores["IsGradeInGPA"]);

            bool isCourseInGCR = false;
            if (dr_op_scores["IsCourseInGCR"].ToString() != "")
              isCourseInGCR = Convert.ToBoolean(dr_op_scores["IsCourseInGCR"]);

            bool isCourseInGPA = true;
            if (dr_op_scores["IsCourseInGPA"].ToString() != "")
              isCourseInGPA = Convert.ToBoolean(dr_op_scores["IsCourseInGPA"]);

            Int32 gradeLvl = Convert.ToInt32(dr_op_scores["GradeLevel"]);

            float courseWeight = 0;
            if (dr_op_scores["CourseWeight"].ToString() != "")
              courseWeight = float.Parse(dr_op_scores["CourseWeight"].ToString());

            float creditsAttempted = 0;
            if (dr_op_scores["CreditsAttemptedOverride"].ToString() != "")
              creditsAttempted = float.Parse(dr_op_scores["CreditsAttemptedOverride"].ToString());

            float creditsEarned = 0;
            if (dr_op_scores["CreditsEarnedOverride"].ToString() != "")
              creditsEarned = float.Parse(dr_op_scores["CreditsEarnedOverride"].ToString());

            float gradeValue = 0;
            if (dr_op_scores["GradeValue"].ToString() != "")
            {
              gradeValue = float.Parse(dr_op_scores["GradeValue"].ToString());

              // When a grade value exists, P is forced to 2 and NP to 0 whatever is stored.
              if (gradeName == "P" && gradeValue != 2)
              {
                gradeValue = 2;
              }
              else if (gradeName == "NP" && gradeValue != 0)
              {
                gradeValue = 0;
              }
            }

            float loweredValue = 0;
            if (dr_op_scores["LoweredValue"].ToString() != "")
              loweredValue = float.Parse(dr_op_scores["LoweredValue"].ToString());

            float raisedValue = 0;
            if (dr_op_scores["RaisedValue"].ToString() != "")
              raisedValue = float.Parse(dr_op_scores["RaisedValue"].ToString());

            double credit_weight_to_use = 0;

            // A row counts only when the student, course and grade flags are all true. A positive
            // attempted-credits override replaces the course weight.
            if (isStudentInGPA && isCourseInGPA && isGradeInGPA)
            {
              if (creditsAttempted > 0)
              {
                credit_weight_to_use = creditsAttempted;
              }
              else
              {
                credit_weight_to_use = courseWeight;
              }

              _running_total_save += credit_weight_to_use;


              // Weighted points use the raised value for scale 1, the lowered value for scale 2
              // and GradeValue otherwise; unweighted points always use GradeValue. Each value is
              // rounded to three places before it is multiplied by the credit weight.
              switch (grading_type)
              {
                case 1: // raised value scale
                  _running_weighted_total_save += (Math.Round(raisedValue, 3, MidpointRounding.AwayFromZero) * credit_weight_to_use);
                  break;
                case 2: // lowered value scale
                  _running_weighted_total_save += (Math.Round(loweredValue, 3, MidpointRounding.AwayFromZero) * credit_weight_to_use);
                  break;
                default:
                  _running_weighted_total_save += (Math.Round(gradeValue, 3, MidpointRounding.AwayFromZero) * credit_weight_to_use);
                  break;
              }

              _running_uw_total_save += (Math.Round(gradeValue, 3, MidpointRounding.AwayFromZero) * credit_weight_to_use);
            }

            pass_num += 1;

            // The year's sums join the cumulative totals only on the year's last row, so each year
            // counts once even though this check runs inside the row loop.
            bool save_student_data = (pass_num == count_rows);

            if (save_student_data)
            {
              cumulative_credit_running_total += _running_total_save;
              w_cumulative_gpa_running_total += _running_weighted_total_save;
              uw_cumulative_gpa_running_total += _running_uw_total_save;
            }

            bool process_spring_end_year = (yearNum == tYear_as_of_spring);

            if ((process_spring_end_year) && (save_student_data))
            {
              if (_running_weighted_total_save > 0)
              {
                // Example at three places: a 1.0-credit course at 4.0 and a 0.5-credit course at
                // 3.0 give 5.5 points over 1.5 credits, so 3.667, formatted with N3.
                double _current_gpa = Math.Round((_running_weighted_total_save / _running_total_save), round_to_x_places, MidpointRounding.AwayFromZero);
                current_gpa_save = _current_gpa.ToString("N" + round_to_x_places.ToString());
              }
              else
              {
                // With no weighted points, the current GPA is zero formatted to the same number of
                // places, e.g. 0.000.
                int _save = 0;
                current_gpa_save = _save.ToString("N" + round_to_x_places.ToString());
              }

              if (w_cumulative_gpa_running_total > 0)
              {
                // Divides the student's totals through this year, so all earlier years in the
                // ordered list are included.
                cumulative_gpa_weighted = Math.Round((w_cumulative_gpa_running_total / cumulative_credit_running_total), round_to_x_places, MidpointRounding.AwayFromZero);
              }
              else
              {
                cumulative_gpa_weighted = 0;
              }

              if (uw_cumulative_gpa_running_total > 0)
              {
                cumulative_gpa_unweighted = Math.Round((uw_cumulative_gpa_running_total / cumulative_credit_running_total), round_to_x_places, MidpointRounding.AwayFromZero);
              }
              else
              {
                cumulative_gpa_unweighted = 0;
              }
            }
          }

          // Direct-admissions rows are written only once a spring-year GPA has been saved, and
          // they also get import_DA_GPA. Other rows are written on every student-year pass, so the
          // last year processed for the student decides the values.
          if (!String.IsNullOrEmpty(current_gpa_save) && is_direct_admissions)
          {
            // StuRefNum goes into this filter without quotes, so it must read as a number in the
            // DataTable expression.
            foreach (DataRow dr in dt_students.Select("StuRefNum = " + stuNum))
            {
              var dt_row = dt_students.Rows.IndexOf(dr);

              dt_students.Rows[dt_row]["current_gpa_weighted"] = current_gpa_save;
              dt_students.Rows[dt_row]["cumulative_gpa_weighted"] = cumulative_gpa_weighted;
              String record_gpa_unweighted = cumulative_gpa_unweighted.ToString();
              // Pads the unweighted GPA text to five characters: position 1 gets a decimal point
              // and later positions get zeros. Example: 3 becomes 3.000, 3.5 becomes 3.500, and
              // 3.667 already has five characters and stays as it is.
              for (int c = record_gpa_unweighted.Length; c < 5; c++)
              {
                if (c > 1)
                {
                  record_gpa_unweighted += "0";
                }
                else
                {
                  record_gpa_unweighted += ".";
                }
              }
              dt_students.Rows[dt_row]["import_DA_GPA"] = record_gpa_unweighted;
              dt_students.Rows[dt_row]["cumulative_gpa_unweighted"] = record_gpa_unweighted;
            }
          }
          else if (!is_direct_admissions)
          {
            foreach (DataRow dr in dt_students.Select("StuRefNum = " + stuNum))
            {
              var dt_row = dt_students.Rows.IndexOf(dr);

              dt_students.Rows[dt_row]["current_gpa_weighted"] = current_gpa_save;
              dt_students.Rows[dt_row]["cumulative_gpa_weighted"] = cumulative_gpa_weighted;
              String record_gpa_unweighted = cumulative_gpa_unweighted.ToString();
              for (int c = record_gpa_unweighted.Length; c < 5; c++)
              {
                if (c > 1)
                {
                  record_gpa_unweighted += "0";
                }
                else
                {
                  record_gpa_unweighted += ".";
                }
              }
              dt_students.Rows[dt_row]["cumulative_gpa_unweighted"] = record_gpa_unweighted;
            }
          }

          // Kept so the next student-year can detect a change of student.
          last_stu = stuNum;
        }
      }
    }

    /// <summary>
    /// Sets each student's tier from cumulative_gpa_unweighted rounded to two places: below 2.5 is
    /// 1, 2.5–2.74 is 2, 2.75–2.99 is 3, 3.00–3.49 is 4, and 3.5 and up is 5. Zero, negative and
    /// empty values also give 1. The rounding closes the gaps between bands, e.g. 2.746 rounds to
    /// 2.75 (tier 3) and 3.497 rounds to 3.5 (tier 5).
    /// </summary>
    public static void DetermineAcademicTier(DataTable dt_students)
    {
      String academicTier = "";

      foreach (DataRow dr in dt_students.Rows)
      {
        double student_weight_gpa = 0;
        if (dr["cumulative_gpa_unweighted"].ToString() != "")
        {
          student_weight_gpa = Math.Round(Convert.ToDouble(dr["cumulative_gpa_unweighted"]), 2);
        }

        if ((student_weight_gpa > 0) && (student_weight_gpa < 2.5))
        {
          academicTier = "1";
        }
        else if ((student_weight_gpa >= 2.5) && (student_weight_gpa <= 2.74))
        {
          academicTier = "2";
        }
        else if ((student_weight_gpa >= 2.75) && (student_weight_gpa <= 2.99))
        {
          academicTier = "3";
        }
        else if ((student_weight_gpa >= 3.00) && (student_weight_gpa <= 3.49))
        {
          academicTier = "4";
        }
        else if ((student_weight_gpa >= 3.50))
        {
          academicTier = "5";
        }
        else
        {
          academicTier = "1";
        }

        // The import tier follows the calculation only when no override is stored; the calculated
        // tier is always recorded.
        if (dr["Academic_Tier_Student_Override"].ToString() == "")
        {
          dr["import_Academic_Tier_Student"] = academicTier;
        }

        dr["Academic_Tier_Student_Calculated"] = academicTier;
      }
    }

    /// <summary>
    /// Builds one query that unions, per building, direct-admission member students in grades 11
    /// and 12 with GPA-eligible courses from grade level 10 on. It runs the query into dt_scores,
    /// then fills per-course points and per-student totals. Only the sums are stored; no GPA is
    /// divided here.
    /// </summary>
    public static void Calculate_ESM_GPA(String yearXXYY,
        String stu_ref_num,
        MySqlConnection myConnection,
        DataTable dt_students,
        DataTable dt_buildings,
        out DataTable dt_scores)
    {
      String StudentsName = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);

      String CoursesName, TranscriptStudentsName, GradesName;

      String sql_filter = "";
      if (stu_ref_num != "")
      {
        sql_filter = "AND s.StuRefNum = '" + MySqlHelper.EscapeString(stu_ref_num ?? "") + "' ";
      }


      String tUnion = "";

      for (int i_UbN = 0; i_UbN < dt_buildings.Rows.Count; i_UbN++)
      {
        Int32 buildingNumber = Convert.ToInt32(dt_buildings.Rows[i_UbN]["BuildingClientNumber"]);

        CoursesName = SqlTableDefinitions_Thread_Safe.GetABuildingNumTablename("Transcript_Courses", buildingNumber);
        TranscriptStudentsName = SqlTableDefinitions_Thread_Safe.GetABuildingNumTablename("Transcript_Students", buildingNumber);
        GradesName = SqlTableDefinitions_Thread_Safe.GetABuildingNumTablename("Transcript_Grades", buildingNumber);

        // UNION rather than UNION ALL, so identical rows within a building collapse; rows from
        // different buildings differ by DbBuildingNumber.
        if (i_UbN > 0)
        {
          tUnion += "UNION ";
        }

        // The empty-string columns are placeholders filled per row in the loop below.
        tUnion = tUnion + "SELECT s.StuRefNum, s.LastName, s.FirstName, " + buildingNumber + " AS DbBuildingNumber, tc.CourseName, ts.Year AS 'school_year', tg.GradeName AS 'letter_grade', '' AS 'letter_grade_points', '' AS 'total_grade_points_earned', '' AS 'CourseWeightDisplay', '' AS 'CreditAttemptedDisplay', tc.CourseWeight, tc.Divisor, ";
        tUnion += "CASE WHEN ts.CreditsAttemptedOverride IS NULL THEN '0' WHEN ts.CreditsAttemptedOverride = '' THEN '0' ELSE ts.CreditsAttemptedOverride END AS CreditsAttemptedOverride, ";
        tUnion += "CASE WHEN ts.CreditsEarnedOverride IS NULL THEN '0' WHEN ts.CreditsEarnedOverride = '' THEN '0' ELSE ts.CreditsEarnedOverride END AS CreditsEarnedOverride, ";
        tUnion += "ts.TermNumber ";

        tUnion += "FROM " + TranscriptStudentsName + " ts ";
        tUnion += "JOIN " + GradesName + " tg ON tg.GradeNumber = ts.GradeNumber AND tg.Year = ts.Year ";
        tUnion += "JOIN " + CoursesName + " tc ON ts.CourseNum = tc.CourseNum AND tc.Year = ts.Year ";
        tUnion += "JOIN " + StudentsName + " s ON s.StuRefNum = ts.StuRefNum ";
        tUnion += "WHERE s.IsMember = 1 AND (s.Grade = 11 OR s.Grade = 12) AND s.IsDirectAdmissions = 1 ";
        tUnion += "AND ts.GradeLevel >= 10 AND tg.GradeName != '' AND tc.IsCourseInGPA = 1 AND ts.IsStudentInGPA = 1 AND tg.IsGradeInGPA = 1 ";
        // A code qualifies when its five-character zero-padded form starts with 01, 02 or 03, or
        // when its two-character padded form is one of those. Example: 1234 pads to 01234 and
        // qualifies; 3 pads to 03 and qualifies.
        tUnion += "" + sql_filter + "AND (LEFT(LPAD(ts.ScedCode,5,'0'),2) IN ('01', '02', '03')  OR LPAD(ts.ScedCode,2,'0') IN ('01', '02', '03')) ";
      }

      // This single ORDER BY sorts the whole union.
      tUnion += "ORDER BY LastName, FirstName, school_year, TermNumber;";

      dt_scores = DataAccess_thread_safe.RunSqlQuerywithDataTable(tUnion, myConnection);

      double calc_gpa = 0,
        mycourseweight = 0,
        grade_points = 0,
        mycrdattDISPLAY = 0,
        myrunningtotalgradeWtd = 0,
        myrunningtotalweight = 0;

      // Totals restart for each student; a student with no score rows keeps the values the row
      // already had.
      for (int di_loop = 0; di_loop < dt_students.Rows.Count; di_loop++)
      {
        myrunningtotalgradeWtd = 0;
        myrunningtotalweight = 0;

        String tstuNum = dt_students.Rows[di_loop]["StuRefNum"].ToString();
        DataRow[] drs_scores = dt_scores.Select("StuRefNum = " + tstuNum);
        foreach (DataRow dr in drs_scores)
        {
          String theLetterGrade = dr["letter_grade"].ToString().Trim();

          mycourseweight = Convert.ToDouble(dr["CourseWeight"]);

          double myDivisor = Convert.ToDouble(dr["Divisor"]);

          // The weight is CourseWeight over Divisor when Divisor is positive, else CourseWeight
          // itself, and a nonzero attempted-credits override replaces it. Example: weight 1 and
          // divisor 2 give 0.5.
          double courseWeightDisplay = 0;
          if (myDivisor > 0)
          {
            courseWeightDisplay = (mycourseweight / myDivisor);
          }
          else
          {
            courseWeightDisplay = mycourseweight;
          }


          double myCourseWeightToUse = courseWeightDisplay;

          mycrdattDISPLAY = Convert.ToDouble(dr["CreditsAttemptedOverride"]);

          double mycrdern = Convert.ToDouble(dr["CreditsEarnedOverride"]);

          if (mycrdattDISPLAY != 0)
          {
            myCourseWeightToUse = mycrdattDISPLAY;
          }


          // Trimmed letter grades map to points case-sensitively; F and any unlisted grade,
          // including lowercase letters, give 0.
          switch (theLetterGrade)
          {
            case "A+":
              calc_gpa = 4;
              break;
            case "A":
              calc_gpa = 4;
              break;
            case "A-":
              calc_gpa = 3.67;
              break;
            case "B+":
              calc_gpa = 3.33;
              break;
            case "B":
              calc_gpa = 3;
              break;
            case "B-":
              calc_gpa = 2.67;
              break;
            case "C+":
              calc_gpa = 2.33;
              break;
            case "C":
              calc_gpa = 2;
              break;
            case "C-":
              calc_gpa = 1.67;
              break;
            case "D+":
              calc_gpa = 1.33;
              break;
            case "D":
              calc_gpa = 1;
              break;
            case "D-":
              calc_gpa = 0.67;
              break;
            case "F":
              calc_gpa = 0;
              break;
            default:
              calc_gpa = 0;
              break;
          }



          // Example: B+ on a 0.5-credit course gives 3.33 × 0.5 = 1.665 points.
          grade_points = calc_gpa * myCourseWeightToUse;
          myrunningtotalgradeWtd += grade_points;
          myrunningtotalweight += myCourseWeightToUse;

          // Written back into dt_scores, so the caller's score table carries the points and weight
          // used for each course.
          dr["letter_grade_points"] = calc_gpa;
          dr["total_grade_points_earned"] = grade_points;
          dr["CourseWeightDisplay"] = myCourseWeightToUse;
        }

        if (drs_scores.Length > 0)
        {
          dt_students.Rows[di_loop]["total_student_grades_scale"] = myrunningtotalgradeWtd;
          dt_students.Rows[di_loop]["total_course_weights"] = myrunningtotalweight;
        }
      }
    }

    /// <summary>
    /// True only for fall years 2023 through 2026, inclusive.
    /// </summary>
    public static bool IsDAMReadyForTheYear(Int16 school_year_as_of_fall)
    {
      bool is_dam_ready = false;

      if (school_year_as_of_fall >= 2023 && school_year_as_of_fall <= 2026)
      {
        is_dam_ready = true;
      }

      return is_dam_ready;
    }
  }
}
