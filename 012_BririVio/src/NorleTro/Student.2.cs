/*
 * Builds MySQL query text for student lookups, runs each through
 * TelmeLio.DataAccess.RunSqlQuerywithDataTable and returns the rows as a DataTable. Per-year table
 * names come from SqlTableDefinitions, and the joined static_kindergartengroups table turns grade
 * 0 into a kindergarten group description. The filtered methods share one sequence: default the
 * limit when no filter is given, pass it through CheckedLimitClause, clean the filter, then UNION
 * an exact-match SELECT with a contains-match SELECT that carries the ordering and the limit.
 * Prior-year lookups stitch together one SELECT per stored year, and the grade list is put in
 * display order in memory after its query returns. Two methods read ASP.NET session values, so
 * those must run inside a request that has a session.
 */
using System;
using System.Linq;
using System.Data;
using System.Text.RegularExpressions;
using Telerik.Web.UI;
using MySql.Data.MySqlClient;

namespace NorleTro
{
    public partial class Student : Student_thread_safe
   {

       /// <summary>
       /// Returns the current year's students whose first and last names are non-empty, joined to
       /// their kindergarten group. The join is inner, so a student whose KindergartenGroup has no
       /// match in static_kindergartengroups is dropped. StudentsOnly also removes Grade 98 rows
       /// and applies the member filter. Without it, every grade and both member states come back.
       /// </summary>
       public static DataTable LoadStudentNamesDistrict(bool StudentsOnly, bool ActiveStudents=true, bool InactiveStudents=true)
       {
           string current_students_table_name = SqlTableDefinitions.GetAYearTablename("Students");
           // The kindergarten group table has a fixed name, unlike the Students table, which is
           // resolved per year.
           string kindergartengrouptable_name = "static_kindergartengroups";
           string sql = "";

            //if only students are needed
           if (StudentsOnly)
           {
               string AddedClause = "";

                // The member filter applies only when exactly one flag is set. Active alone adds
                // IsMember = 1, Inactive alone adds IsMember = 0, and both true or both false
                // leave AddedClause empty, so every student is returned.
                if (ActiveStudents && !InactiveStudents)
                {
                    AddedClause = "AND s.IsMember = 1 ";
                }

                if (!ActiveStudents & InactiveStudents)
                {
                    AddedClause = "AND s.IsMember = 0 ";
                }

               //query to obtain list of students

               sql = "SELECT CAST(s.StudentID AS CHAR) AS StudentID , s.StuRefNum , s.LastName , s.FirstName , s.MiddleName " + 
                     ", (CASE WHEN s.IsMember = 1 THEN CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) " + 
                     "ELSE CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, ''), '*') END) AS FullName , (CASE WHEN s.IsMember = 1 THEN CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, ''), ' (', CAST(s.StudentID AS CHAR), ')') ELSE CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, ''), ' (', CAST(s.StudentID AS CHAR), ')*') END) AS FullNameID , s.IsMember , s.Grade , CAST((CASE WHEN s.Grade=98 THEN 'Adult' WHEN s.Grade=0 THEN x.KindergartenGroupTypeDescription ELSE s.Grade END) AS CHAR) AS DisplayGrade FROM " + current_students_table_name + " s JOIN " + kindergartengrouptable_name + " x ON s.KindergartenGroup = x.KindergartenGroupType WHERE s.LastName <> '' AND s.FirstName <> '' AND s.Grade <> 98 " + AddedClause + "ORDER BY REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;"; //String directing how to obtain list of students

           }

            //otherwise, get entire school family
           else
           {
               // Same columns as the StudentsOnly query. FullName is "Last, First Middle" with '*'
               // appended for non-members, and FullNameID puts " (StudentID)" before that marker,
               // e.g. "Doe, Jane A (42)*". DisplayGrade shows 'Adult' for 98, the group
               // description for 0, and the number otherwise. Sorting strips apostrophes from
               // LastName, so a surname containing one sorts as if it had none.
               sql = "SELECT CAST(s.StudentID AS CHAR) AS StudentID , s.StuRefNum , s.LastName , s.FirstName , s.MiddleName " +
                     ", (CASE WHEN s.IsMember = 1 THEN CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) " +
                     "ELSE CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, ''), '*') END) AS FullName , (CASE WHEN s.IsMember = 1 THEN CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, ''), ' (', CAST(s.StudentID AS CHAR), ')') ELSE CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, ''), ' (', CAST(s.StudentID AS CHAR), ')*') END) AS FullNameID , s.IsMember , s.Grade , CAST((CASE WHEN s.Grade=98 THEN 'Adult' WHEN s.Grade=0 THEN x.KindergartenGroupTypeDescription ELSE s.Grade END) AS CHAR) AS DisplayGrade FROM " + current_students_table_name + " s JOIN " + kindergartengrouptable_name + " x ON s.KindergartenGroup = x.KindergartenGroupType WHERE s.LastName <> '' AND s.FirstName <> '' ORDER BY REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;"; //String directing how to obtain list of students
           }

           return TelmeLio.DataAccess.RunSqlQuerywithDataTable(sql);
       }

       /// <summary>
       /// Reads the working school year from the session key currentSQLYear and forwards to the
       /// overload that takes an explicit year. It needs an active HttpContext with that session
       /// entry set; otherwise ToString is called on a missing value and throws.
       /// </summary>
       public static DataTable LoadStudentNamesDistrict(bool StudentsOnly, string limit, string filterString, bool ActiveStudents = true, bool InactiveStudents = true)
       {
           //Get Current SQL Year
           string SchoolSession = System.Web.HttpContext.Current.Session["currentSQLYear"].ToString();

           return LoadStudentNamesDistrict(StudentsOnly, limit, filterString, SchoolSession, ActiveStudents, InactiveStudents);
       }

        //Same as above, but allow for specifying of school year
        public static DataTable LoadStudentNamesDistrict(bool StudentsOnly, string limit, string filterString, string current_school_year, bool ActiveStudents = true, bool InactiveStudents = true)
        {

            // Searches one school year's students by a free-text filter. current_school_year is
            // the year code used to resolve both the Students and SysInfo_Teachers table names, so
            // all three per-year pieces come from the same year.
            string current_students_table_name = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", current_school_year);
            string kindergartengrouptable_name = "static_kindergartengroups";
            // Contact details searched below (license plate, emails, cell phone) come from this
            // table, which has a fixed name and is joined on StuRefNum.
            string StudentCareOtherTable = "StuContactRefOther";
            string SysTeachersTable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("SysInfo_Teachers", current_school_year);
            string sql = "";
            

            //Handle Limits and filterstring
            if (filterString.Length == 0 && limit.Length > 0)
            {
                // With no filter, any caller limit is replaced by LIMIT 500, and an empty limit
                // becomes LIMIT 100000, so an unfiltered search is always bounded. When a filter
                // is given, the caller's limit is kept even if empty. Both strings must be
                // non-null because Length is read.
                limit = "LIMIT 500";
            }
            else if (filterString.Length == 0 && limit.Length == 0)
            {
                limit = "LIMIT 100000";
            }
            // The check runs after the defaults, so the default clauses match its pattern. Any
            // caller text that is not a plain LIMIT clause throws ArgumentException before any SQL
            // is built.
            limit = CheckedLimitClause(limit);
            // StateIDColumn is a column expression spliced as-is into both search clauses,
            // resolved for the same school year as the tables.
            string StateIDColumn = DalmeVia.Utilities.getStateIDColumn(current_school_year, new MySqlConnection(TelmeLio.DataAccess.ConnectionString()));


            // The filter passes through StringCleaner before it is placed inside the LIKE patterns
            // of both search clauses.
            filterString = GalmeNia.Common_thread_safe.StringCleaner(filterString);
            
            //if only students are needed
            if (StudentsOnly)
            {
                string AddedClause = "";

                // Same member rule as the first overload: a clause is added only when exactly one
                // of the two flags is true.
                if (ActiveStudents && !InactiveStudents)
                {
                    AddedClause = "AND s.IsMember = 1 ";
                }

                if (!ActiveStudents & InactiveStudents)
                {
                    AddedClause = "AND s.IsMember = 0 ";
                }

                //query to obtain list of students

               string SearchClause = "AND (CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, ''), '*') LIKE '%" + filterString + "%'  OR s.StudentID LIKE '%" + filterString + "%' OR (s.LockerNumber LIKE '" + filterString + "' AND s.LockerNumber <> '' ) OR scro.LicensePlateNumber LIKE '%" + filterString + "%' OR (scro.EmailAddress LIKE '" + filterString + "%' AND scro.EmailAddress <> '') OR (scro.EmailAddress2 LIKE '" + filterString + "%' AND scro.EmailAddress2 <> '') OR (" + StateIDColumn + " LIKE '" + filterString + "' AND " + StateIDColumn + " <> '') OR (scro.CellPhoneNumber LIKE '" + filterString + "' AND scro.CellPhoneNumber <> '') OR (REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(scro.CellPhoneNumber,' ',''),'(',''),')',''),'-',''),'.','') LIKE '" + filterString + "' AND scro.CellPhoneNumber <> '') OR s.StuRefNum LIKE '" + filterString + "') ";
                // Both clauses test the same fields. This exact clause, used by the first SELECT,
                // needs the filter to match a field whole. SearchClause, used by the second
                // SELECT, matches name, StudentID and license plate anywhere, emails by prefix,
                // and locker, state ID, phone and StuRefNum whole. Phone is tried as stored and
                // with spaces, parentheses, hyphens and dots removed, so "(555) 123-4567" is
                // compared as "5551234567".
                string QualifySearchTags = "AND (CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, ''), '*') LIKE '" + filterString + "'  OR s.StudentID LIKE '" + filterString + "' OR (s.LockerNumber LIKE '" + filterString + "' AND s.LockerNumber <> '' ) OR (scro.LicensePlateNumber LIKE '" + filterString + "' AND scro.LicensePlateNumber <> '') OR (scro.EmailAddress LIKE '" + filterString + "' AND scro.EmailAddress <> '') OR (scro.EmailAddress2 LIKE '" + filterString + "' AND scro.EmailAddress2 <> '') OR (" + StateIDColumn + " LIKE '" + filterString + "' AND " + StateIDColumn + " <> '') OR (scro.CellPhoneNumber LIKE '" + filterString + "' AND scro.CellPhoneNumber <> '') OR (REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(scro.CellPhoneNumber,' ',''),'(',''),')',''),'-',''),'.','') LIKE '" + filterString + "' AND scro.CellPhoneNumber <> '') OR s.StuRefNum LIKE '" + filterString + "') ";
                
                // UNION merges exact and contains hits and drops duplicate rows, so a student
                // found by both halves appears once. The ORDER BY and limit sit inside the
                // parenthesized second SELECT, so they bound only the contains half. With an empty
                // filter its patterns become '%%', which matches any row with a non-null name text
                // or StudentID, up to the default limit. The inner join to StuContactRefOther
                // leaves out students with no row there. Advisor1 becomes ' - ' when the homeroom
                // has no teacher name.
                sql = "SELECT CAST(s.StudentID AS CHAR) AS StudentID " +
                      ", s.StuRefNum " +
                      ", s.LastName " +
                      ", s.FirstName " +
                      ", s.MiddleName " +
                      ", (CASE WHEN s.IsMember = 1 THEN CONCAT(IFNULL(s.LastName, CAST(s.StudentID AS CHAR)), ', ', IFNULL(s.FirstName, 'EMPTY' ), ' ', IFNULL(s.MiddleName, '')) ELSE CONCAT(IFNULL(s.LastName, CAST(s.StudentID AS CHAR)), ', ', IFNULL(s.FirstName, 'EMPTY' ), ' ', IFNULL(s.MiddleName, ''), '*') END) AS FullName " +
                      ", (CASE WHEN s.IsMember = 1 THEN CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, ''), ' (', CAST(s.StudentID AS CHAR), ')') ELSE CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, ''), ' (', CAST(s.StudentID AS CHAR), ')*') END) AS FullNameID , s.IsMember , s.Grade " + 
                      ", CAST((CASE WHEN s.Grade=98 THEN 'Adult' WHEN s.Grade=0 THEN x.KindergartenGroupTypeDescription ELSE s.Grade END) AS CHAR) AS DisplayGrade " +
                      ", CASE WHEN t.Teacher IS NULL OR t.Teacher = '' THEN ' - ' ELSE t.Teacher END AS Advisor1 " +
                       ", s.IsIncludeInStateReporting " +
                      "FROM " + current_students_table_name + " s " + 
                      "JOIN " + kindergartengrouptable_name + " x ON s.KindergartenGroup = x.KindergartenGroupType " +
                      "JOIN " + StudentCareOtherTable + " scro ON scro.StuRefNum = s.StuRefNum " +
                      "LEFT JOIN " + SysTeachersTable + " t ON s.HomeRoom = t.TeacherNumber " +
                "WHERE s.Grade <> 98 " + AddedClause + QualifySearchTags +
                "UNION " +
                      "(SELECT CAST(s.StudentID AS CHAR) AS StudentID " +
                      ", s.StuRefNum " +
                      ", s.LastName " +
                      ", s.FirstName " +
                      ", s.MiddleName " +
                      ", (CASE WHEN s.IsMember = 1 THEN CONCAT(IFNULL(s.LastName, CAST(s.StudentID AS CHAR)), ', ', IFNULL(s.FirstName, 'EMPTY' ), ' ', IFNULL(s.MiddleName, '')) ELSE CONCAT(IFNULL(s.LastName, CAST(s.StudentID AS CHAR)), ', ', IFNULL(s.FirstName, 'EMPTY' ), ' ', IFNULL(s.MiddleName, ''), '*') END) AS FullName " +
                      ", (CASE WHEN s.IsMember = 1 THEN CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, ''), ' (', CAST(s.StudentID AS CHAR), ')') ELSE CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, ''), ' (', CAST(s.StudentID AS CHAR), ')*') END) AS FullNameID , s.IsMember , s.Grade " +
                      ", CAST((CASE WHEN s.Grade=98 THEN 'Adult' WHEN s.Grade=0 THEN x.KindergartenGroupTypeDescription ELSE s.Grade END) AS CHAR) AS DisplayGrade " +
                      ", CASE WHEN t.Teacher IS NULL OR t.Teacher = '' THEN ' - ' ELSE t.Teacher END AS Advisor1 " +
                       ", s.IsIncludeInStateReporting " +
                      "FROM " + current_students_table_name + " s " +
                      "JOIN " + kindergartengrouptable_name + " x ON s.KindergartenGroup = x.KindergartenGroupType " +
                      "JOIN " + StudentCareOtherTable + " scro ON scro.StuRefNum = s.StuRefNum " +
                      "LEFT JOIN " + SysTeachersTable + " t ON s.HomeRoom = t.TeacherNumber " +
                "WHERE s.Grade <> 98 " + AddedClause + SearchClause + 
                "ORDER BY REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName " + limit + ");"; //String directing how to obtain list of students
            }
            //otherwise, get entire school family
            else
            {
                // Without StudentsOnly the same two clauses are built, but Grade 98 rows stay in
                // and the Active and Inactive flags have no effect.
                string SearchClause = "AND (CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, ''), '*') LIKE '%" + filterString + "%'  OR s.StudentID LIKE '%" + filterString + "%' OR (s.LockerNumber LIKE '" + filterString + "' AND s.LockerNumber <> '' ) OR scro.LicensePlateNumber LIKE '%" + filterString + "%' OR (scro.EmailAddress LIKE '" + filterString + "%' AND scro.EmailAddress <> '') OR (scro.EmailAddress2 LIKE '" + filterString + "%' AND scro.EmailAddress2 <> '') OR (" + StateIDColumn + " LIKE '" + filterString + "' AND " + StateIDColumn + " <> '') OR (scro.CellPhoneNumber LIKE '" + filterString + "' AND scro.CellPhoneNumber <> '') OR (REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(scro.CellPhoneNumber,' ',''),'(',''),')',''),'-',''),'.','') LIKE '" + filterString + "' AND scro.CellPhoneNumber <> '') OR s.StuRefNum LIKE '" + filterString + "') ";
                string QualifySearchTags = "AND (CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, ''), '*') LIKE '" + filterString + "'  OR s.StudentID LIKE '" + filterString + "' OR (s.LockerNumber LIKE '" + filterString + "' AND s.LockerNumber <> '' ) OR (scro.LicensePlateNumber LIKE '" + filterString + "' AND scro.LicensePlateNumber <> '') OR (scro.EmailAddress LIKE '" + filterString + "' AND scro.EmailAddress <> '') OR (scro.EmailAddress2 LIKE '" + filterString + "' AND scro.EmailAddress2 <> '') OR (" + StateIDColumn + " LIKE '" + filterString + "' AND " + StateIDColumn + " <> '') OR (scro.CellPhoneNumber LIKE '" + filterString + "' AND scro.CellPhoneNumber <> '') OR (REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(scro.CellPhoneNumber,' ',''),'(',''),')',''),'-',''),'.','') LIKE '" + filterString + "' AND scro.CellPhoneNumber <> '') OR s.StuRefNum LIKE '" + filterString + "') ";

                // WHERE 1=1 lets each half start its filter with AND. FullName substitutes
                // StudentID for a null LastName and 'EMPTY' for a null FirstName, e.g. "42, EMPTY
                // " for a member. FullNameID uses plain CONCAT, which in MySQL yields NULL when
                // either name is NULL.
                sql = "SELECT CAST(s.StudentID AS CHAR) AS StudentID , s.StuRefNum , s.LastName , s.FirstName , s.MiddleName " +
                      ", (CASE WHEN s.IsMember = 1 THEN CONCAT(IFNULL(s.LastName, CAST(s.StudentID AS CHAR)), ', ', IFNULL(s.FirstName, 'EMPTY' ), ' ', IFNULL(s.MiddleName, '')) ELSE CONCAT(IFNULL(s.LastName, CAST(s.StudentID AS CHAR)), ', ', IFNULL(s.FirstName, 'EMPTY' ), ' ', IFNULL(s.MiddleName, ''), '*') END) AS FullName " +
                      ", (CASE WHEN s.IsMember = 1 THEN CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, ''), ' (', CAST(s.StudentID AS CHAR), ')') ELSE CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, ''), ' (', CAST(s.StudentID AS CHAR), ')*') END) AS FullNameID , s.IsMember , s.Grade " +
                      ", CAST((CASE WHEN s.Grade=98 THEN 'Adult' WHEN s.Grade=0 THEN x.KindergartenGroupTypeDescription ELSE s.Grade END) AS CHAR) AS DisplayGrade " +
                      ", CASE WHEN t.Teacher IS NULL OR t.Teacher = '' THEN ' - ' ELSE t.Teacher END AS Advisor1 " +
                      ", s.IsIncludeInStateReporting " +
                       "FROM " + current_students_table_name + " s " +
                       "JOIN " + kindergartengrouptable_name + " x ON s.KindergartenGroup = x.KindergartenGroupType " +
                       "JOIN " + StudentCareOtherTable + " scro ON scro.StuRefNum = s.StuRefNum " +
                       "LEFT JOIN " + SysTeachersTable + " t ON s.HomeRoom = t.TeacherNumber " +
                  "WHERE 1=1 " + QualifySearchTags +
                  "UNION " +
                      "(SELECT CAST(s.StudentID AS CHAR) AS StudentID , s.StuRefNum , s.LastName , s.FirstName , s.MiddleName " +
                      ", (CASE WHEN s.IsMember = 1 THEN CONCAT(IFNULL(s.LastName, CAST(s.StudentID AS CHAR)), ', ', IFNULL(s.FirstName, 'EMPTY' ), ' ', IFNULL(s.MiddleName, '')) ELSE CONCAT(IFNULL(s.LastName, CAST(s.StudentID AS CHAR)), ', ', IFNULL(s.FirstName, 'EMPTY' ), ' ', IFNULL(s.MiddleName, ''), '*') END) AS FullName " +
                      ", (CASE WHEN s.IsMember = 1 THEN CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, ''), ' (', CAST(s.StudentID AS CHAR), ')') ELSE CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, ''), ' (', CAST(s.StudentID AS CHAR), ')*') END) AS FullNameID , s.IsMember , s.Grade " +
                      ", CAST((CASE WHEN s.Grade=98 THEN 'Adult' WHEN s.Grade=0 THEN x.KindergartenGroupTypeDescription ELSE s.Grade END) AS CHAR) AS DisplayGrade " +
                      ", CASE WHEN t.Teacher IS NULL OR t.Teacher = '' THEN ' - ' ELSE t.Teacher END AS Advisor1 " +
                      ", s.IsIncludeInStateReporting " +
                       "FROM " + current_students_table_name + " s " +
                       "JOIN " + kindergartengrouptable_name + " x ON s.KindergartenGroup = x.KindergartenGroupType " +
                       "JOIN " + StudentCareOtherTable + " scro ON scro.StuRefNum = s.StuRefNum " +
                       "LEFT JOIN " + SysTeachersTable + " t ON s.HomeRoom = t.TeacherNumber " +
                  "WHERE 1=1 " + SearchClause + 
                 "ORDER BY REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName " + limit + ");"; //String directing how to obtain list of students
            }

            return TelmeLio.DataAccess.RunSqlQuerywithDataTable(sql);
        }

        /// <summary>
        /// Lists students missing from the given fall year's Students table who appear in a stored
        /// earlier year, from 2009 up to the year before. Each student gets one row, with details
        /// from the latest year they appear. The filter matches name or StudentID anywhere.
        /// </summary>
        public static DataTable LoadPriorStudentNamesDistrict(string limit, string filterString, int current_year_as_of_fall)
        {
            // The year code is the last two digits of the fall year followed by those of the next
            // year, e.g. 2023 gives "2324" and 2099 gives "9900".
            string current_school_year = string.Format("{0:00}{1:00}", current_year_as_of_fall % 100 , (current_year_as_of_fall + 1) % 100);

            string current_students_table_name = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", current_school_year);
            string sql = "";

            
            //Handle Limits and filterstring
            if (filterString.Length == 0 && limit.Length > 0)
            {
                // Same limit defaults as the district search: LIMIT 500 replaces a caller limit
                // when there is no filter, and LIMIT 100000 fills an empty one.
                limit = "LIMIT 500";
            }
            else if (filterString.Length == 0 && limit.Length == 0)
            {
                limit = "LIMIT 100000";
            }
            
            filterString = GalmeNia.Common_thread_safe.StringCleaner(filterString);

            // Here the filter is cleaned before the limit check. The order makes no difference
            // because each step touches only its own string.
            limit = CheckedLimitClause(limit);

            // Starts with WHERE, so the grade condition appended later continues it with AND.
            string SearchClause = "WHERE (CONCAT(d2.LastName, ', ', d2.FirstName, ' ', IFNULL(d2.MiddleName, ''), '*') LIKE '%" + filterString + "%' OR d2.StudentID LIKE '%" + filterString + "%') ";
          
            
            //Query to generate a list of prior year students
            sql = "SELECT d2.* FROM (";

            //names of students not enrolled in the current year
            bool doneyear = false;
            // The first union (d1) lists, for each stored year, the students absent from the
            // current year. doneyear makes every year after the first included one start with
            // UNION. If no year qualifies, the three unions are empty, so at least one stored
            // prior year is needed for the query to run.
            for (int year = 2009; year < current_year_as_of_fall; year++)
            {
                // DoesSchoolYearDataExist is asked again for each year in all three loops. The
                // loops must include the same years so that d1, d2 and d3 cover the same tables.
                if (SqlGenericFunctions.DoesSchoolYearDataExist(Convert.ToInt16(year)))
                {
                    string stu_year_table = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", String.Format("{0:00}{1:00}", year % 100, (year + 1) % 100));

                    if (doneyear)
                    {
                        sql += " UNION ";
                    }

                    sql += "SELECT sturefnum, studentid, lastname, firstname, middlename from " + stu_year_table +
                           " where sturefnum not in (SELECT sturefnum from " + current_students_table_name + ") ";
                    doneyear = true;
                }

            }

            // Closes d1 and opens d2.
            sql += "order by lastname,firstname,middlename,sturefnum,studentid) d1 JOIN (";

            //details of those students for every prior year
            doneyear = false;
            // d2 repeats that selection and adds grade, the year code and an unmarked FullName. A
            // student gets one row per stored year they appear in.
            for (int year = 2009; year < current_year_as_of_fall; year++)
            {
                if (SqlGenericFunctions.DoesSchoolYearDataExist(Convert.ToInt16(year)))
                {
                    string stu_year_table = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", String.Format("{0:00}{1:00}", year % 100, (year + 1) % 100));
                    string year_value = String.Format("{0:00}{1:00}", year % 100, (year + 1) % 100);

                    if (doneyear)
                    {
                        sql += " UNION ";
                    }

                    // The year code is emitted as a string literal such as '2223', so every later
                    // test on year compares text.
                    sql += "SELECT sturefnum, studentid, lastname, firstname, middlename, grade, '" + year_value + "' as year, CONCAT(LastName, ', ', FirstName, ' ', IFNULL(MiddleName, '')) AS FullName FROM " +
                           stu_year_table +
                           " WHERE sturefnum NOT IN (SELECT sturefnum FROM " + current_students_table_name + ") ";
                    doneyear = true;
                }

            }

            // d2 rows join d1 on sturefnum, lastname and firstname. The year condition then keeps
            // only the student's latest stored year.
            sql += ") d2 ";
            sql += "ON d2.sturefnum=d1.sturefnum ";
            sql += "AND d2.lastname=d1.lastname ";
            sql += "AND d2.firstname=d1.firstname ";
            sql += "AND d2.year= ";
            sql += "( ";
            // MAX runs over text codes, which follow year order for fall years 2000 through 2099,
            // e.g. '0910' < '2223'.
            sql += "SELECT MAX(year) FROM ";
            sql += "( ";

            //latest year each student was enrolled
            doneyear = false;
            // d3 lists every stored year code per student, to feed that MAX.
            for (int year = 2009; year < current_year_as_of_fall; year++)
            {
                if (SqlGenericFunctions.DoesSchoolYearDataExist(Convert.ToInt16(year)))
                {
                    string stu_year_table = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", String.Format("{0:00}{1:00}", year % 100, (year + 1) % 100));
                    string year_value = String.Format("{0:00}{1:00}", year % 100, (year + 1) % 100);

                    if (doneyear)
                    {
                        sql += " UNION ";
                    }

                    sql += "SELECT sturefnum, '" + year_value + "' as year from " + stu_year_table +
                           " where sturefnum not in (SELECT sturefnum from " + current_students_table_name + ") ";
                    doneyear = true;
                }

            }

            sql += ") d3 ";
            // Correlates d3 with the current d2 row, so the MAX is taken per student.
            sql += "WHERE d3.sturefnum=d2.sturefnum ";
            sql += ") ";
            sql += SearchClause;
            // Grade 98 rows are dropped after the join, using the grade from the student's latest
            // year.
            sql += "AND Grade!=98 ";
            // Most recent last-stored year comes first, e.g. a student last seen in '2122' is
            // listed before one last seen in '1920'. The limit applies to the joined rows.
            sql += "ORDER BY year DESC, d2.lastname,d2.firstname,d2.middlename,d2.studentid " + limit + "; ";

            DataTable PriorStudents = TelmeLio.DataAccess.RunSqlQuerywithDataTable(sql);

            // SelectDistinct over the eight output columns collapses repeated rows. Repeats arise
            // when d1 holds several rows with the same sturefnum and names but a different middle
            // name or StudentID, because each of them joins the same d2 row.
            DataView my_dataview = new DataView(GalmeNia.Common_thread_safe.SelectDistinct(PriorStudents, new string[] { "sturefnum", "studentid", "lastname", "firstname", "middlename", "grade", "year", "FullName" }));
            // The view reapplies the SQL sort keys to the distinct rows, and ToTable returns them
            // as a new table in that order.
            my_dataview.Sort = "year DESC, lastname, firstname, middlename, studentid";

            return my_dataview.ToTable();
        }
        
        /// <summary>
        /// Lists the current year's students in one grade with non-empty names. When not logged
        /// into the district, only the current building's students are included. grade is either
        /// "K" plus a kindergarten group digit or a grade number.
        /// </summary>
        public static DataTable LoadStudentNamesByGrade(string grade, bool ActiveStudentsOnly=false)
        {
            string stu_table = SqlTableDefinitions.GetAYearTablename("Students");
            string kindtable = "static_kindergartengroups";
            string lic_no = "";
            if (Lic_Specs.LoggedIntoDistrict() == false) 
            {
                // The current building's lic_Number restricts rows through DbBuildingNumber.
                lic_no = "AND s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + " ";
            }
            string grade_subquery = "";
            if (grade.Contains("K"))
            {
                // "K2" becomes Grade 0 AND KindergartenGroup 2. Only the character at index 1 is
                // read, so "K12" gives group 1. "K" alone throws ArgumentOutOfRangeException, and
                // a non-digit there throws FormatException. Contains finds a K anywhere, not only
                // at the start. The Convert round trip means only integer text reaches the SQL.
                string kindcode = Convert.ToInt32(grade.Substring(1, 1)).ToString();
                grade_subquery = "s.Grade = 0 AND s.KindergartenGroup = " + kindcode + " ";
            }
            else
            {
                // "7" becomes s.Grade = 7, and non-numeric text throws FormatException. Grade 98
                // is not excluded here, so "98" returns those rows.
                grade_subquery = "s.Grade = " + Convert.ToInt32(grade).ToString() + " ";
            }

            string add_field = "";
            if (ActiveStudentsOnly)
            {
               add_field = "AND IsMember = 1 ";
            }

            //if only students are needed
            string sql = "SELECT CAST(s.StudentID AS CHAR) AS StudentID " +
                  ", s.StuRefNum " +
                  ", s.LastName " +
                  ", s.FirstName " +
                  ", s.MiddleName " +
                  ", (CASE WHEN s.IsMember = 1 THEN CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) ELSE CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, ''), '*') END) AS FullName " +
                  ", s.IsMember " +
                  ", s.Grade " +
                  ", CAST((CASE WHEN s.Grade=98 THEN 'Adult' WHEN s.Grade=0 THEN x.KindergartenGroupTypeDescription ELSE s.Grade END) AS CHAR) AS DisplayGrade " +
                   ", s.IsIncludeInStateReporting " +
                  "FROM " + stu_table + " s JOIN " + kindtable + " x ON s.KindergartenGroup = x.KindergartenGroupType " +
                  "WHERE " + grade_subquery + "AND s.LastName <> '' AND s.FirstName <> '' "  + add_field + lic_no + "ORDER BY REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;"; //String directing how to obtain list of students

            return TelmeLio.DataAccess.RunSqlQuerywithDataTable(sql);
        }

        /// <summary>
        /// Filtered version of the grade list. It uses the same grade parsing and building
        /// restriction, plus the district search's limit handling and exact and contains clauses.
        /// It returns KindergartenGroup where the district search returns Advisor1 and
        /// IsIncludeInStateReporting.
        /// </summary>
        public static DataTable LoadStudentNamesByGrade(string grade, string limit, string filterString, bool ActiveStudentsOnly=false)
        {
            string stu_table = SqlTableDefinitions.GetAYearTablename("Students");
            string KindTable = "static_kindergartengroups";
            string StudentOnlyCareTable = "StuContactRefOther";

            //Handle Limits and filterstring
            if (filterString.Length == 0 && limit.Length > 0)
            {
                // Same defaults: no filter means LIMIT 500 replaces a caller limit, and LIMIT
                // 100000 fills an empty one.
                limit = "LIMIT 500";
            }
            else if (filterString.Length == 0 && limit.Length == 0)
            {
                limit = "LIMIT 100000";
            }
            limit = CheckedLimitClause(limit);
            // The state ID column comes from the session's Specs entry. It must hold a
            // Lic_Specs_thread_safe.SchoolSpecsData array; any other type makes the cast throw
            // InvalidCastException.
            string StateIDColumn = DalmeVia.Utilities.getStateIDColumn((Lic_Specs_thread_safe.SchoolSpecsData[])System.Web.HttpContext.Current.Session["Specs"]);


            filterString = GalmeNia.Common_thread_safe.StringCleaner(filterString);

            // Contains-match clause for the limited second SELECT. The exact clause on the next
            // line goes on the first SELECT. Fields and patterns are the same as in the district
            // search.
            string filterWhereClause = "AND (CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, ''), '*') LIKE '%" + filterString + "%'  OR s.StudentID LIKE '%" + filterString + "%' OR (s.LockerNumber LIKE '" + filterString + "' AND s.LockerNumber <> '' ) OR scro.LicensePlateNumber LIKE '%" + filterString + "%' OR (scro.EmailAddress LIKE '" + filterString + "%' AND scro.EmailAddress <> '') OR (scro.EmailAddress2 LIKE '" + filterString + "%' AND scro.EmailAddress2 <> '') OR (" + StateIDColumn + " LIKE '" + filterString + "' AND " + StateIDColumn + " <> '') OR (scro.CellPhoneNumber LIKE '" + filterString + "' AND scro.CellPhoneNumber <> '') OR (REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(scro.CellPhoneNumber,' ',''),'(',''),')',''),'-',''),'.','') LIKE '" + filterString + "' AND scro.CellPhoneNumber <> '') OR s.StuRefNum LIKE '" + filterString + "') ";
            string filterWhereClause_QualifySearchTags = "AND (CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, ''), '*') LIKE '" + filterString + "'  OR s.StudentID LIKE '" + filterString + "' OR (s.LockerNumber LIKE '" + filterString + "' AND s.LockerNumber <> '' ) OR (scro.LicensePlateNumber LIKE '" + filterString + "' AND scro.LicensePlateNumber <> '') OR (scro.EmailAddress LIKE '" + filterString + "' AND scro.EmailAddress <> '') OR (scro.EmailAddress2 LIKE '" + filterString + "' AND scro.EmailAddress2 <> '') OR (" + StateIDColumn + " LIKE '" + filterString + "' AND " + StateIDColumn + " <> '') OR (scro.CellPhoneNumber LIKE '" + filterString + "' AND scro.CellPhoneNumber <> '') OR (REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(scro.CellPhoneNumber,' ',''),'(',''),')',''),'-',''),'.','') LIKE '" + filterString + "' AND scro.CellPhoneNumber <> '') OR s.StuRefNum LIKE '" + filterString + "') ";

            string lic_no = "";
            if (Lic_Specs.LoggedIntoDistrict() == false)
            {
                lic_no = "AND s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + " ";
            }
            string grade_subquery = "";
            // Same parsing as the unfiltered overload: a K sends the digit at index 1 to
            // KindergartenGroup, and anything else must parse as an integer grade.
            if (grade.Contains("K"))
            {
                string kindcode = Convert.ToInt32(grade.Substring(1, 1)).ToString();
                grade_subquery = "s.Grade = 0 AND s.KindergartenGroup = " + kindcode + " ";
            }
            else
            {
                grade_subquery = "s.Grade = " + Convert.ToInt32(grade).ToString() + " ";
            }

            string add_field = "";
            if (ActiveStudentsOnly)
            {
                add_field = "AND s.IsMember = 1 ";
            }

            //if only students are needed
            string sql = "SELECT CAST(s.StudentID AS CHAR) AS StudentID " +
                  ", s.StuRefNum" +
                  ", s.LastName" +
                  ", s.FirstName" +
                  ", s.MiddleName" +
                  ", (CASE WHEN s.IsMember = 1 THEN CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) ELSE CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, ''), '*') END) AS FullName" +
                  ", (CASE WHEN s.IsMember = 1 THEN CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, ''), ' (', CAST(s.StudentID AS CHAR), ')') ELSE CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, ''), ' (', CAST(s.StudentID AS CHAR), ')*') END) AS FullNameID " +
                  ", s.IsMember" +
                  ", s.Grade " +
                  ", CAST((CASE WHEN s.Grade=98 THEN 'Adult' WHEN s.Grade=0 THEN x.KindergartenGroupTypeDescription ELSE s.Grade END) AS CHAR) AS DisplayGrade " +
                   ", s.KindergartenGroup" +
                  " FROM " + stu_table + " s " +
                  "JOIN " + KindTable + " x ON s.KindergartenGroup = x.KindergartenGroupType " +
                  "JOIN " + StudentOnlyCareTable + " scro ON scro.StuRefNum = s.StuRefNum " +
                  "WHERE " + grade_subquery + " AND s.LastName <> '' AND s.FirstName <> '' " + add_field + lic_no + filterWhereClause_QualifySearchTags + "UNION " +
                  "(SELECT CAST(s.StudentID AS CHAR) AS StudentID " +
                  ", s.StuRefNum" +
                  ", s.LastName" +
                  ", s.FirstName" +
                  ", s.MiddleName" +
                  ", (CASE WHEN s.IsMember = 1 THEN CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) ELSE CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, ''), '*') END) AS FullName" +
                  ", (CASE WHEN s.IsMember = 1 THEN CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, ''), ' (', CAST(s.StudentID AS CHAR), ')') ELSE CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, ''), ' (', CAST(s.StudentID AS CHAR), ')*') END) AS FullNameID " +
                  ", s.IsMember" +
                  ", s.Grade " +
                  ", CAST((CASE WHEN s.Grade=98 THEN 'Adult' WHEN s.Grade=0 THEN x.KindergartenGroupTypeDescription ELSE s.Grade END) AS CHAR) AS DisplayGrade " +
                   ", s.KindergartenGroup" +
                  " FROM " + stu_table + " s " +
                  "JOIN " + KindTable + " x ON s.KindergartenGroup = x.KindergartenGroupType " +
                  "JOIN " + StudentOnlyCareTable + " scro ON scro.StuRefNum = s.StuRefNum " +
                  "WHERE " + grade_subquery + " AND s.LastName <> '' AND s.FirstName <> '' " + add_field + lic_no + filterWhereClause + "ORDER BY REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName " + limit + ");"; //String directing how to obtain list of students

            // The exact-match SELECT and the sorted, limited contains-match SELECT are merged by
            // UNION, which drops duplicate rows.
            return TelmeLio.DataAccess.RunSqlQuerywithDataTable(sql);
        }

        /// <summary>
        /// Lists the grade levels used by current-year students, excluding 98, plus one entry per
        /// kindergarten group in use, ordered for display. ActiveStudents restricts both halves to
        /// IsMember = 1.
        /// </summary>
        public static DataTable LoadGradesAllDistrict(bool ActiveStudents=false)
        {
            string current_students_table_name = SqlTableDefinitions.GetAYearTablename("Students");
            string kindergartengrouptable_name = "static_kindergartengroups";

            string add_field = "";
            if (ActiveStudents)
            {
                add_field = "AND IsMember = 1 ";
            }
            
            //query to obtain the grade levels that are used this year
           
            string sql = "SELECT DISTINCT CAST(Grade AS CHAR) AS Grade" +
                  ", CAST(Grade AS CHAR) AS GradeNumber" +
                  ", 0 AS SortOrder" +
                  " FROM " + current_students_table_name +
                  " WHERE Grade <> 98 " + add_field +
                  "UNION SELECT DISTINCT KindergartenGroupTypeDescription AS Grade" +
                  ", CONCAT('K', CAST(KindergartenGroupType AS CHAR)) AS GradeNumber" +
                  ", 0 AS SortOrder" +
                  " FROM " + current_students_table_name + " s JOIN " + kindergartengrouptable_name + " x ON s.KindergartenGroup = x.KindergartenGroupType" +
                  " WHERE s.Grade = 0 " + add_field + ";";

            // The first half gives Grade and GradeNumber as the grade text, e.g. "5". The second
            // gives the group description, with GradeNumber 'K' plus the group type, e.g. "K2",
            // which is the form LoadStudentNamesByGrade parses. Grade 0 also comes back from the
            // first half as "0". SortOrder arrives as 0 and is filled below.
            DataTable GradesUsedCurrently = TelmeLio.DataAccess.RunSqlQuerywithDataTable(sql);

            //iterate through and create the SortOrder field
            for (int j = 0; j < GradesUsedCurrently.Rows.Count; j++)
            {
                // The listed kindergarten descriptions get 0 to 6 in case order. The default
                // appends "7" to GradeNumber: "0" gives 7, "5" gives 57, "12" gives 127.
                // Non-negative grades therefore sort after those labels and keep numeric order. A
                // description with no case reaches the default with a GradeNumber like "K1", which
                // Convert.ToInt32 cannot parse, so every description in use must have a case.
                switch (GradesUsedCurrently.Rows[j]["Grade"].ToString())
                {
                    case "KA":
                        GradesUsedCurrently.Rows[j]["SortOrder"] = 0;
                        break;
                    case "KB":
                        GradesUsedCurrently.Rows[j]["SortOrder"] = 1;
                        break;
                    case "KC":
                        GradesUsedCurrently.Rows[j]["SortOrder"] = 2;
                        break;
                    case "KD":
                        GradesUsedCurrently.Rows[j]["SortOrder"] = 3;
                        break;
                    case "EC":
                        GradesUsedCurrently.Rows[j]["SortOrder"] = 4;
                        break;
                    case "HK":
                        GradesUsedCurrently.Rows[j]["SortOrder"] = 5;
                        break;
                    case "KG":
                        GradesUsedCurrently.Rows[j]["SortOrder"] = 6;
                        break;
                    default:
                        GradesUsedCurrently.Rows[j]["SortOrder"] = Convert.ToInt32(GradesUsedCurrently.Rows[j]["GradeNumber"].ToString() + "7");
                        break;
                }
            }

            //re-sort the data table to fix the KG problem
            DataView my_dataview = new DataView(GradesUsedCurrently);
            // Sorting by SortOrder puts the kindergarten labels first. ToTable copies the rows in
            // that order, and the variable is reassigned to the copy.
            my_dataview.Sort = "SortOrder";
            GradesUsedCurrently = my_dataview.ToTable();      //we have reassigned it.

            return GradesUsedCurrently;
        }

        /// <summary>
        /// Accepts an empty string, or "LIMIT n", "LIMIT n, m" or "LIMIT n OFFSET m" in any case,
        /// with surrounding whitespace. For example "limit 20, 10" is returned unchanged, while
        /// "LIMIT 10 extra" or "TOP 10" throws ArgumentException naming the limit parameter. A null
        /// limit throws when Length is read.
        /// </summary>
        private static string CheckedLimitClause(string limit)
        {
            if (limit.Length == 0 || Regex.IsMatch(limit, @"^\s*LIMIT\s+\d+(\s*,\s*\d+|\s+OFFSET\s+\d+)?\s*$", RegexOptions.IgnoreCase))
            {
                return limit;
            }
            throw new ArgumentException("Invalid limit clause.", "limit");
        }
    }
}
