/*
 * Supports the Wisconsin DAW screens and export. It checks for the vendor 34 integration row and
 * checks whether the school year qualifies. It then fills each student's cumulative GPA from the
 * per-building transcript tables into dt_students and turns that GPA into a tier code. It also
 * lists the math courses each student passed, with a year-equivalent total, and runs the
 * on-track-to-graduate check building by building. The methods share no state; they talk to each
 * other only through the dt_students columns they read and write. DetermineAcademicTier reads GPA
 * and IsOnTrackToGraduateDAW, so GetStudentCalculations (or some other source of GPA) must fill
 * those first.
 */
using MySql.Data.MySqlClient;
using System;
using System.Collections.Generic;
using System.Data;

namespace BririVio
{
    public class Wisconsin
    {
        /// <summary>
        /// Reads the Integrations row for vendor ID 34 from the year's table. Any matching row
        /// makes the method return true, whatever its IsEnabled value. is_participating_school
        /// becomes true only when the first row's FTPUsername is non-blank after trimming; a NULL
        /// reads as "" and counts as blank. The out value is set to false first, so it is assigned
        /// on every path.
        /// </summary>
        public static bool IsDawEnabled(MySqlConnection myConnection, string yearXXYY, out bool is_participating_school)
        {
            is_participating_school = false;

            string integrations_table = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Integrations", yearXXYY);

            DataTable dt = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(
                "SELECT VendorID" +
                        ", VendorName" +
                        ", IsEnabled" +
                        ", WriteHour" +
                        ", WriteMinute" +
                        ", IsFTPEnabled" +
                        ", FTPProtocol" +
                        ", FTPHost" +
                        ", FTPUsername" +
                        ", FTPPassword" +
                        ", IFNULL(FTPPort,0) AS FTPPort " + //old version of eSchollPLUS does not have FTPPort field yet

                    "FROM " + integrations_table + " WHERE VendorID=" + 34.ToString()
                + ";", myConnection);

            bool is_enabled = false;

            if (dt.Rows.Count > 0)
            {
                is_enabled = true;
                if (!String.IsNullOrEmpty(dt.Rows[0]["FTPUsername"].ToString().Trim())){
                    is_participating_school = true;
                }
            }

            return is_enabled;
        }

        public static bool IsDAWReadyForTheYear(
            Int16 school_year_as_of_fall)
        {
            // True for school years whose fall year is 2025 or later; earlier years report not
            // ready.
            return (school_year_as_of_fall >= 2025); //2025-2026
        }

        /// <summary>
        /// Looks up GPA for selected students, cumulative over the years up to the given spring year.
        /// </summary>
        /// <param name="tYear_as_of_spring">Year of the students whose GPA we are looking up.</param>
        /// <param name="stu_ref_num">StuRefNum of the student to lookup. Empty string for all students.</param>
        /// <param name="first_bldg_client_num">The building client number of the first building being displayed in the daw window.</param>
        /// <param name="dt_students">List of students to fill with gpa</param>
        /// <param name="dt_buildings">List of buildings in this eSP database</param>
        /// <param name="myConnection"></param>
        public static void GetStudentCalculations(
            string tYear_as_of_spring,
            string stu_ref_num,
            int first_bldg_client_num,
            DataTable dt_students,
            DataTable dt_buildings,
            string grade_level_filter,
            MySqlConnection myConnection,
            string yearXXYY
        )
        {
            // Works one building at a time. It reads the building's GradeScale, then pulls the
            // (student, year) keys and the transcript detail rows. It walks the keys in
            // student-then-year order, summing credits and weighted grade points per year and then
            // cumulatively per student. grade_level_filter is inserted raw right after WHERE, so
            // it must be a complete SQL condition. stu_ref_num_filter starts with AND so it can
            // follow that condition, and an empty stu_ref_num leaves it blank so every student is
            // included.
            string stu_ref_num_filter = "";

            if (stu_ref_num != "")
            {
                stu_ref_num_filter = "AND s.StuRefNum = '" + MySqlHelper.EscapeString(stu_ref_num ?? "") + "' ";
            }

            foreach (DataRow dr in dt_buildings.Rows)
            {
                // dt_buildings must carry BuildingClientNumber. Each building has its own
                // transcript tables, while Students is a single table per year.
                int bldg_num = Convert.ToInt32(dr["BuildingClientNumber"]);

                string system_school_data_table = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("SysInfo_SchoolData", yearXXYY, bldg_num);
                string grade_table = SqlTableDefinitions_Thread_Safe.GetABuildingNumTablename("Transcript_Grades", bldg_num);
                string course_table = SqlTableDefinitions_Thread_Safe.GetABuildingNumTablename("Transcript_Courses", bldg_num);
                string transcript_table = SqlTableDefinitions_Thread_Safe.GetABuildingNumTablename("Transcript_Students", bldg_num);
                string students_table = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);

                //Need to know the tYear preference for decimal rounding
                int gpa_settings = Convert.ToInt16(SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT GradeScale FROM " + system_school_data_table + ";", myConnection).Rows[0]["GradeScale"]);
                // gpa_settings, read just above from the first row of SysInfo_SchoolData, decides
                // which grade value feeds the raised total; if that table has no rows, Rows[0]
                // throws. rnd is the number of decimal places for the final GPA. It comes from the
                // first displayed building's client setting, so every building rounds the same
                // way.
                int rnd = Lic_Specs.RoundGPAToXPlacesClientSetting(first_bldg_client_num);

                // The keys are sorted by StuRefNum then Year, and the loop below relies on that
                // order. Cumulative totals reset only when the student changes, and years arrive
                // in ascending order. Unlike the detail query, the keys are not limited to this
                // building or to IsDirectAdmissions, so some keys find no detail rows.
                DataTable dt_year_keys = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT DISTINCT a.Year AS theYear , a.StuRefNum " +
                                                        "FROM " + transcript_table + " a " +
                                                        "JOIN " + students_table + " s " +
                                                        "ON s.StuRefNum = a.StuRefNum " +
                                                        "WHERE " + grade_level_filter + " " + stu_ref_num_filter + " " +
                                                        "ORDER BY StuRefNum, Year;"
                                                        , myConnection);

                // Returns one row per transcript entry, with its grade values and course weight.
                // The LEFT JOINs keep entries whose grade or course row is missing; those fields
                // read as "" below, so the defaults apply. CourseWeight is CourseWeight/Divisor
                // formatted to three places. The building's GradeScale is added as a constant
                // GradingType column on every row.
                DataTable dt_gpa_data = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT a.AutoSequenceID, " +
                                                            "a.StuRefNum, " +
                                                            "a.Year, " +
                                                            "a.CourseNum, " +
                                                            "a.GradeNumber, " +
                                                            "a.IsStudentInGPA, " +
                                                            "a.IsStudentInGCR, " +
                                                            "a.GradeLevel, " +
                                                            "b.GradeValue, " +
                                                            "b.RaisedValue, " +
                                                            "b.LoweredValue, " +
                                                            "b.IsGradeInGPA, " +
                                                            "IFNULL(b.IsGradeInGCR,0) AS IsGradeInGCR, " +
                                                            "FORMAT(c.CourseWeight/c.Divisor,3) AS CourseWeight, " +
                                                            "FORMAT(IFNULL(a.CreditsAttemptedOverride,0),3) AS CreditsAttemptedOverride, " +
                                                            "FORMAT(IFNULL(a.CreditsEarnedOverride,0),3) AS CreditsEarnedOverride, " +
                                                            "c.Divisor, " +
                                                            "c.IsCourseInGPA, " +
                                                            "IFNULL(c.IsCourseInGCR,0) AS IsCourseInGCR, " +
                                                            "s.IsOnTrackToGraduateDAW, " +
                                                            "'" + gpa_settings.ToString() + "' AS GradingType " +
                                                            "FROM " + transcript_table + " a " +
                                                            "LEFT JOIN " + grade_table + " b ON a.GradeNumber = b.GradeNumber AND a.Year = b.Year " +
                                                            "LEFT JOIN " + course_table + " c ON a.CourseNum = c.CourseNum AND a.Year = c.Year " +
                                                            "JOIN " + students_table + " s ON s.StuRefNum = a.StuRefNum " +
                                                            "WHERE " + grade_level_filter + " AND " +
                                                            "s.DbBuildingNumber = " + bldg_num + " " +
                                                            " AND s.IsDirectAdmissions = 1 " +
                                                            stu_ref_num_filter +
                                                            "ORDER BY StuRefNum, Year;",
                                                        myConnection);

                //This for loops finds the GPA for the displayed rows using the data in the dt_gpa_data DataTable

                double credit_attempted = 0d;
                // cat, cc and gpa are the student's running totals across years: credits
                // attempted, raised-or-lowered points, and grade-value points. credit_attempted,
                // raised and gce hold the same three values for the current year only.
                // gpa_cat_result is the value written back to dt_students.
                double cat = 0d;
                double gpa = 0;
                double gpa_cat_result = 0d;
                int counter = 0;
                double cc = 0;
                double raised = 0;
                double gce = 0;

                string last_student = "";

                foreach (DataRow r in dt_year_keys.Rows)
                {
                    string this_year = r["TheYear"].ToString();
                    string this_student = r["StuRefNum"].ToString();
                    string RowElements = "StuRefNum = '" + this_student + "' AND Year = '" + this_year + "'";

                    // A new student clears the cumulative totals and the result. A student whose
                    // keys never include tYear_as_of_spring therefore ends with 0.
                    if (last_student != this_student)
                    {
                        //Starting a new student, reset GPA variables to zero
                        cat = 0d;
                        cc = 0d;
                        gpa = 0d;
                        gpa_cat_result = 0d;
                    }

                    //Reset the totals for this year
                    credit_attempted = 0d;
                    raised = 0d;
                    gce = 0d;
                    DataRow[] foundRows = dt_gpa_data.Select(RowElements);

                    int foundRows_length = foundRows.Length;
                    // counter tracks the position within this year's rows, so the year's totals
                    // are folded into the cumulative ones only after the last row.
                    counter = 0;

                    foreach (DataRow f in foundRows)
                    {
                        // Year, CourseNum and GradeLevel are converted without an empty check, so
                        // they must be non-null in every detail row.
                        int year = Convert.ToInt32(f["Year"]);
                        int course_num = Convert.ToInt32(f["CourseNum"]);
        
                        // Each nullable field is tested through ToString(), which gives "" for
                        // DBNull. The in-GPA flags default to true and the in-GCR flags to false.
                        // An entry with no grade or course row therefore still counts toward GPA,
                        // with zero weight and zero value.
                        int divisor = 0;
                        if (f["Divisor"].ToString() != "")
                        {
                            divisor = Convert.ToInt32(f["Divisor"]);
                        }
        
                        int grade_num = 0;
                        if (f["GradeNumber"].ToString() != "")
                        {
                            grade_num = Convert.ToInt32(f["GradeNumber"]);
                        }
        
                        int use_raised_lowered = 0; //grading type 
                        if (f["GradingType"].ToString() != "")
                        {
                            use_raised_lowered = Convert.ToInt32(f["GradingType"]);
                        }
        
                        bool is_student_in_gcr = false;
                        if (f["IsStudentInGCR"].ToString() != "")
                        {
                            is_student_in_gcr = Convert.ToBoolean(f["IsStudentInGCR"]);
                        }
        
                        bool is_student_in_gpa = true;
                        if (f["IsStudentInGPA"].ToString() != "")
                        {
                            is_student_in_gpa = Convert.ToBoolean(f["IsStudentInGPA"]);
                        }
        
                        bool is_grade_in_gcr = false;
                        if (f["IsGradeInGCR"].ToString() != "")
                        {
                            is_grade_in_gcr = Convert.ToBoolean(f["IsGradeInGCR"]);
                        }
        
                        bool is_grade_in_gpa = true;
                        if (f["IsGradeInGPA"].ToString() != "")
                        {
                            is_grade_in_gpa = Convert.ToBoolean(f["IsGradeInGPA"]);
                        }
        
                        bool is_course_in_gcr = false;
                        if (f["IsCourseInGCR"].ToString() != "")
                        {
                            is_course_in_gcr = Convert.ToBoolean(f["IsCourseInGCR"]);
                        }
        
                        bool is_course_in_gpa = true;
                        if (f["IsCourseInGPA"].ToString() != "")
                        {
                            is_course_in_gpa = Convert.ToBoolean(f["IsCourseInGPA"]);
                        }
        
                        int grade_level = Convert.ToInt32(f["GradeLevel"]);
        
                        float course_weight = 0;
                        if (f["CourseWeight"].ToString() != "")
                        {
                            course_weight = float.Parse(f["CourseWeight"].ToString());
                        }
        
                        float credits_attempted_override = 0;
                        if (f["CreditsAttemptedOverride"].ToString() != "")
                        {
                            credits_attempted_override = float.Parse(f["CreditsAttemptedOverride"].ToString());
                        }
        
                        float credits_earned_override = 0;
                        if (f["CreditsEarnedOverride"].ToString() != "")
                        {
                            credits_earned_override = float.Parse(f["CreditsEarnedOverride"].ToString());
                        }
        
                        float grade_value = 0;
                        if (f["GradeValue"].ToString() != "")
                        {
                            grade_value = float.Parse(f["GradeValue"].ToString());
                        }
        
                        float lowered_value = 0;
                        if (f["LoweredValue"].ToString() != "")
                        {
                            lowered_value = float.Parse(f["LoweredValue"].ToString());
                        }
        
                        float raised_value = 0;
                        if (f["RaisedValue"].ToString() != "")
                        {
                            raised_value = float.Parse(f["RaisedValue"].ToString());
                        }

                        double credits_use = 0;
                        // A row counts only when student, course and grade are all marked in GPA.
                        // Credits come from the attempted-credit override when it is positive,
                        // otherwise from the course weight. For example, an override of 0.5 on a
                        // course weighing 1.000 contributes 0.5 credits.
                        if ((is_student_in_gpa == true) && (is_course_in_gpa == true) && (is_grade_in_gpa == true))
                        {
                            if (credits_attempted_override > 0)
                            {
                                credits_use = credits_attempted_override;
                            }
                            else
                            {
                                credits_use = course_weight;
                            }
        
                            //Total Credits Attempted
                            credit_attempted += credits_use;
        
                            // GradingType 1 uses RaisedValue, 2 uses LoweredValue, and any other
                            // value uses GradeValue. The chosen value is rounded to three places,
                            // half away from zero, multiplied by the credits and added to the
                            // year's raised total. gce always uses GradeValue.
                            switch (use_raised_lowered)
                            {
                                case 1:
                                    //Course Cumulative Raised
                                    raised += Math.Round(raised_value, 3, MidpointRounding.AwayFromZero) * credits_use;
                                    break;
                                case 2:
                                    //Course Cumulative Lowered
                                    raised += Math.Round(lowered_value, 3, MidpointRounding.AwayFromZero) * credits_use;
                                    break;
                                default:
                                    //Course Cumulative
                                    raised += Math.Round(grade_value, 3, MidpointRounding.AwayFromZero) * credits_use;
                                    break;
                            }
        
                            //Course Cumulative Weighted
                            gce += Math.Round(grade_value, 3, MidpointRounding.AwayFromZero) * credits_use;
                        }

                        //Get results of counter variable

                        counter = counter + 1;
                        bool counter_equal_found_rows = counter == foundRows_length;

                        // The year's totals are added to the cumulative totals once, on the year's
                        // last row. A key with no detail rows never reaches this point, so nothing
                        // is added for it.
                        if (counter_equal_found_rows == true)
                        {
                            cat += credit_attempted;
                            cc += raised;
                            gpa += gce;
                        }

                        // The result is computed only on the last row of the spring year:
                        // cumulative grade-value points (gpa) divided by cumulative credits (cat),
                        // rounded to rnd places. Example: earlier years give 3 credits and 10.5
                        // points, and the spring year adds one 1-credit course with value 4. That
                        // is 14.5 / 4 = 3.625, which becomes 3.63 when rnd is 2.
                        if (this_year == tYear_as_of_spring)
                        {
                            if (counter_equal_found_rows == true)
                            {
                                // When the accumulated grade-value points are zero or less,
                                // including a student with no counted rows, the result is 0 and no
                                // division is done.
                                if (gpa > 0)
                                {
                                    gpa_cat_result = Math.Round(gpa / cat, rnd, MidpointRounding.AwayFromZero);
                                }
                                else
                                {
                                    gpa_cat_result = 0;
                                }
                            }
                        }

                    } //end  foreach (DataRow f in foundRows)

                    // Every dt_students row for this student gets the current result, formatted
                    // with "N" and rnd decimals, e.g. "3.63". This runs after every year key, so
                    // the value left at the end is the one set by the student's last key.
                    DataRow[] foundGPARows = dt_students.Select("StuRefNum = " + this_student);
                    foreach (DataRow fr in foundGPARows)
                    {
                        int fr_index = dt_students.Rows.IndexOf(fr);
                        dt_students.Rows[fr_index]["GPA"] = gpa_cat_result.ToString("N" + rnd.ToString());
                    }

                    last_student = this_student;
                } //end foreach (DataRow r in dt_year_keys.Rows)
            } //end foreach (DataRow dr in dt_buildings.Rows)
        }

        /// <summary>
        /// Sets "Tier Calculated" on every row from IsOnTrackToGraduateDAW and GPA, so the row
        /// needs both columns. Students who are not on track get "" when exporting and "-" on
        /// screen.
        /// </summary>
        public static void DetermineAcademicTier(DataTable dt_students, bool is_export)
        {
            foreach (DataRow dr in dt_students.Rows)
            {
                string results;
                if (Convert.ToBoolean(dr["IsOnTrackToGraduateDAW"]))
                {
                    double temp_use_gpa = 0;
                    results = "T";
                    // The GPA text is parsed and rounded to two places, so values sit on
                    // hundredths and the bands below fit together without gaps. A blank GPA stays
                    // 0.
                    if (dr["GPA"].ToString() != ""){
                        temp_use_gpa = Math.Round(Convert.ToDouble(dr["GPA"]), 2);
                    }

                    // Bands: above 0 and under 2 gives T1; 2 to 2.25 gives T2; 2.26 to 2.5 gives
                    // T3; 2.51 to 2.75 gives T4; 2.76 to 3.25 gives T5; anything higher gives T6.
                    // Exactly 3.25 is caught by the T5 test first. For example, 3.0 gives "T5".
                    if (temp_use_gpa > 0 && temp_use_gpa < 2)
                    {
                        results += "1";
                    }
                    else if (temp_use_gpa >= 2 && temp_use_gpa <= 2.25)
                    {
                        results += "2";
                    }
                    else if (temp_use_gpa >= 2.26 && temp_use_gpa <= 2.5)
                    {
                        results += "3";
                    }
                    else if (temp_use_gpa >= 2.51 && temp_use_gpa <= 2.75)
                    {
                        results += "4";
                    }
                    else if (temp_use_gpa >= 2.76 && temp_use_gpa <= 3.25)
                    {
                        results += "5";
                    }
                    else if (temp_use_gpa >= 3.25)
                    {
                        results += "6";
                    } else if (is_export == true) {
                        // A GPA of 0 or below matches no band. It ends here with the text "NULL"
                        // when exporting, or "-" on screen.
                        results = "NULL";
                    }
                    else
                    {
                        results = "-";
                    }
                }
                else
                {
                    if (is_export == true)
                    {
                        results = "";
                    }
                    else
                    {
                        results = "-";
                    }
                }
                dr["Tier Calculated"] = results;
            }
        }

        public static void FindMathCoursesStudentPassed(
            string yearXXYY,
            string stu_ref_num,
            MySqlConnection myConnection,
            DataTable dt_students,
            DataTable dt_buildings
           )
        {
            // Builds one SQL UNION of passed math courses across all buildings. It then writes
            // each student's course list, school years, terms and year-equivalent count into the
            // MathCoursesPassed, School_Year, Term and MathYears columns, matching rows by
            // StuRefNum.
            string students_table = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
            string shared_daw_mathcourses = "static_wi_daw_mathcourses";
            string shared_terms = "Static_Terms";

            string course_file, students_file, grade_file;

            // A math-list entry is active for this spring year when its start and end bounds
            // include that year. Either bound may be NULL, which leaves that side open.
            string year_as_of_spring = GetYearAsOfSpring(yearXXYY);
            string test_stu_ref_num = "";

            if (stu_ref_num != "") {
                test_stu_ref_num = "AND s.StuRefNum = '" + MySqlHelper.EscapeString(stu_ref_num ?? "") + "' ";
            }

            string sql = "";

            DataTable math_taken;
            //need to check a building at a time because the table names have building numbers in the names and we can have multi-building databases. 
            for (int i = 0; i < dt_buildings.Rows.Count; i++)
            {
                int building_num = Convert.ToInt32(dt_buildings.Rows[i]["BuildingClientNumber"]);
                
                course_file = SqlTableDefinitions_Thread_Safe.GetABuildingNumTablename("Transcript_Courses", building_num);
                students_file = SqlTableDefinitions_Thread_Safe.GetABuildingNumTablename("Transcript_Students", building_num);
                grade_file = SqlTableDefinitions_Thread_Safe.GetABuildingNumTablename("Transcript_Grades", building_num);

                if (i > 0)
                {
                    sql = sql + "UNION ";
                }

                // Each building's SELECT tags its rows with the building number as a constant
                // column, which keeps rows from different buildings distinct in the UNION. A row
                // qualifies when the student is a member in grade 11 or 12 with direct admission
                // and the transcript grade level is 8 or higher. The course and the student must
                // both count toward GPA. The course must have a nonzero state code that matches
                // the shared math list, and the grade must count toward credit (IsGradeInGCR).
                sql = sql + "SELECT dawm.StateRosterCode AS CourseCodeTaken, " +
                            "term.TermCodeDesc, tg.GradeName, s.StuRefNum, s.LastName, s.FirstName, " +
                            building_num + " AS DbBuildingNumber, " +
                            "tc.CourseName, " +
                            "tc.Year, " +
                            "term.TermCodeDesc, term.TermCodeDescShort " +
                        "FROM " + students_file + " ts " +
                        "JOIN " + course_file + " tc ON ts.CourseNum = tc.CourseNum AND tc.Year = ts.Year " +
                        "JOIN " + grade_file + " tg ON ts.GradeNumber = tg.GradeNumber AND tg.Year = ts.Year " +
                        "JOIN " + students_table + " s ON s.StuRefNum = ts.StuRefNum " +
                        "JOIN " + shared_daw_mathcourses + " dawm ON dawm.stateRosterCode = tc.RalvoBexCourseCode " +
                                                                "AND (dawm.StartYearAsOfSpring IS NULL OR dawm.StartYearAsOfSpring <= " + year_as_of_spring + ") " +
                                                                "AND (dawm.EndYearAsOfSpring IS NULL OR dawm.EndYearAsOfSpring >= " + year_as_of_spring + ") " +
                        "JOIN " + shared_terms + " term ON term.TermCode = ts.TermNumber " +

                        "WHERE s.IsMember = 1 AND (s.Grade = 11 OR s.Grade = 12) AND s.IsDirectAdmissions = 1 " +
                        "AND ts.GradeLevel >= 8 " +
                        "AND tc.IsCourseInGPA = 1 AND ts.IsStudentInGPA = 1 " +
                        "AND tc.RalvobexCourseCode <> 0 " +
                        "AND tg.IsGradeInGCR = 1 " +
                        test_stu_ref_num + " ";
            }
                    
            //Save this last portion for the final SQL query only
            sql += "GROUP BY s.LastName, s.FirstName, dawm.StateRosterCode, tc.Year, tc.CourseName, term.TermCodeDesc ";

            // The ORDER BY after the last SELECT sorts the combined result by last name, first
            // name, year, course and short term description.
            sql += "ORDER BY LastName, FirstName, Year, CourseName, TermCodeDescShort;";
            math_taken = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(sql, myConnection);
            
            //fill in based on stu_ref_num
            foreach (DataRow dr in dt_students.Rows)
            {
                string this_stu_ref_num = dr["StuRefNum"].ToString();

                double math_years_taken = 0;

                DataRow[] foundRows = math_taken.Select("StuRefNum = '" + this_stu_ref_num + "'");

                // A row with an empty StuRefNum is treated as a totals line, and only
                // MathCoursesPassed is written for it.
                if (this_stu_ref_num != "")
                {
                    // Reset all the variables
                    string math_courses_taken = "";
                    string school_years = "";
                    string terms = "";

                    foreach (DataRow f in foundRows)
                    {
                        // Year is read as text, and its third and fourth characters give the
                        // spring year. For example, "2024" gives 24 and the label "23-24". Year
                        // must have at least four characters.
                        int start_year = Convert.ToInt32(f["Year"].ToString().Substring(2, 2));
                        string end_year = Convert.ToString(start_year - 1) + "-" + start_year.ToString();

                        // Each entry ends with " <br/> ", so the course, year and term lists line
                        // up entry for entry when shown as HTML.
                        math_courses_taken = math_courses_taken + f["CourseName"].ToString() + " <br/> ";
                        school_years = school_years + end_year + " <br/> ";

                        terms = terms + f["TermCodeDesc"].ToString() + " <br/> ";

                        //Student records store fullyear time records as "Yearly" so we need to E for Year
                        switch (f["TermCodeDesc"].ToString().Substring(0, 1))
                        {
                            case "Y":
                                math_years_taken = math_years_taken + 1;
                                break;
                            case "S":
                                math_years_taken = math_years_taken + .500;
                                break;
                            case "T":
                                math_years_taken = math_years_taken + .333;
                                break;
                            case "Q":
                                math_years_taken = math_years_taken + .250;
                                break;
                            case "H":
                                math_years_taken = math_years_taken + .167;
                                break;
                        }
                    }
                    dr["MathCoursesPassed"] = math_courses_taken;
                    dr["School_Year"] = school_years;

                    dr["Term"] = terms;
                    dr["MathYears"] = math_years_taken;
                }
                else
                {
                    //this is just the totals so show years
                    dr["MathCoursesPassed"] = Math.Round(math_years_taken, 2, MidpointRounding.AwayFromZero).ToString() + " Years";
                }
            }

        }

        protected static string GetYearAsOfSpring(string yearXXYY)
        {
            // Takes the third and fourth characters of yearXXYY and puts "20" in front, e.g.
            // "2425" gives "2025". yearXXYY needs at least four characters.
            string second_year = yearXXYY.Substring(2, 2);
            string second_year_str = "20" + second_year;
            return second_year_str;
        }


        /// <summary>
        /// Calls DorneNia.Grades.CheckIfStudentsOnTrackToGraduate once per building row, passing
        /// SQL_filter through unchanged. This method reads the BuildingNumber column, where the
        /// other methods read BuildingClientNumber, so dt_buildings must carry it. The nine out
        /// tables are declared inside the loop, so each building's tables exist only for that
        /// iteration.
        /// </summary>
        public static void CheckIfStudentIsOnTrackToGraduateForDAW(DataTable dt_students, string SQL_filter, DataTable dt_buildings, string yearXXYY, MySqlConnection myConnection)
        {
            foreach (DataRow dr in dt_buildings.Rows)
            {
                int building_num = Convert.ToInt32(dr["BuildingNumber"]);

                DataTable dt_students_courses_for_all_grades;
                DataTable dt_untested_courses;
                DataTable dt_grades;
                DataTable dt_unassigned_courses;
                DataTable dt_courses_taken;
                DataTable dt_all_terms;
                DataTable dt_courses_still_to_take;
                DataTable dt_requirements;
                DataTable dt_student_summary;
                DorneNia.Grades.CheckIfStudentsOnTrackToGraduate(myConnection, yearXXYY, building_num, SQL_filter, out dt_students_courses_for_all_grades, out dt_untested_courses, out dt_grades, out dt_unassigned_courses, out dt_courses_taken, out dt_all_terms, out dt_courses_still_to_take, out dt_requirements, out dt_student_summary);
            }
        }
    }
}
