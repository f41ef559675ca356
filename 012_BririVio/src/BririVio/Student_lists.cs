/*
 * Static helpers for student list reports, used by the partial Student_lists class. They look up a
 * category item's filter column, classify item and health-history category codes, read a test's
 * record type, format an age, and read code descriptions from a preloaded subcategory table. Other
 * helpers join a student's ancestry or tribal codes or descriptions into one string, build the
 * student list for a building or a teacher, and copy range rows into a fixed ten-column table.
 * Every query runs through SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable on the
 * connection the caller passes in. SqlTableDefinitions_Thread_Safe supplies the per-year and
 * per-building table names. The class holds no state, so the methods can be called in any order.
 */
using System;
using System.Text;
using MySql.Data.MySqlClient;
using System.Data;

namespace BririVio
{
    public partial class Student_lists
    {
        /// <summary>
        /// Looks up one category item by ID in static_studentlistcategoryitems and returns its
        /// FilterColumnName. The ID is escaped and quoted, and a null code is sent as an empty
        /// string. When no row matches, the result is "", so callers must read "" as "no filter
        /// column". If several rows match, only the first is read.
        /// </summary>
        protected static string GetFieldName(string the_item_code, MySqlConnection myConnection)
        {
            string item_table = "static_studentlistcategoryitems";

            //Search item table
            DataTable items = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(
                "SELECT " +
                    //information about this item
                    "CAST(ci.CategoryItemID AS SIGNED) AS CategoryItemID " +
                    ", ci.CategoryItemName " +
                    ", ci.DisplayColumnName " +
                    ", ci.FilterColumnName " +
                    ", ci.TableName " +
                    ", ci.IsYesNoSelect " +
                    ", ci.IsDateField " +

                    "FROM " + item_table + " ci " +
                "WHERE ci.CategoryItemID = '" + MySqlHelper.EscapeString(the_item_code ?? "") + "'; "

                , myConnection);

            string fieldname = "";
            if (items.Rows.Count > 0)
            {
                fieldname = items.Rows[0]["FilterColumnName"].ToString();
            }

            return fieldname;
        }
        /// <summary>
        /// return true for the calculated items: Age and Days Enrolled. 
        /// These items are not handled by the class that fills in the data, 
        /// since a calculation needs to be preformed to determine them.
        /// </summary>
        protected static bool IsCalculatedItem_NotSpecial(int the_item_code)
        {
            // Only codes 724 and 725 return true. Every other value, including zero or a negative
            // code, returns false.
            bool is_calc_item = false;
            if (the_item_code == 724 || the_item_code == 725)
            {
                is_calc_item = true;
            }
            return is_calc_item;
        }
        /// <summary>
        /// Returns true for movement in/out types (field ids #107 - #112).
        /// Call this function for both the "In" and "Out" item codes.
        /// If it returns true, remember to adjust the Yes typed answer from digit 1 to digit 2.
        /// </summary>
        protected static bool DataElementUsesDigitTwoForYes(int the_item_code)
        {
            bool result = false;

            // Both ends of the range are inclusive, so exactly the six codes 107 through 112
            // return true. Codes 106 and 113 return false.
            if (the_item_code >= 107 && the_item_code <= 112)
            {
                result = true;
            }
            return result;
        }


        /// <summary>
        /// Reads RecordType for a test ID from Static_TestCodes. The loop overwrites the value on
        /// each row, so when several rows match, the last one returned wins. When none match, the
        /// result is "".
        /// </summary>
        protected static string GetRecordTypeFromTestRecord(string theTestID, MySqlConnection myConnection)
        {
            string test_code_table = "Static_TestCodes";
            DataTable my_records = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT RecordType FROM " + test_code_table + " WHERE TestID = '" + MySqlHelper.EscapeString(theTestID ?? "") + "';", myConnection);
            string recordType = "";
            foreach (DataRow dr in my_records.Rows)
            {
                recordType = dr["RecordType"].ToString();
            }
            return recordType;
        }
        /// <summary>
        /// Builds an "nY mM" age against the current local clock. It counts whole calendar months
        /// between the two year*12+month values. It then takes one month off when today's day of
        /// month is earlier than the birth day, because that month isn't complete yet.
        /// </summary>
        protected static string CalcAgeInYearsAndMonths(DateTime birth_date)
        {
            string age_display = "";
            DateTime d2 = DateTime.Now;

            //calculate an exact age with years value and months value
            if (!birth_date.Equals(DBNull.Value))
            {
                // Example: today's year*12+month exceeds the birth date's by 166, today's day is
                // 10 and the birth day is 20. Because 10 < 20, months drops to 165.
                long months = (d2.Year * 12 + d2.Month) - (birth_date.Year * 12 + birth_date.Month);
                if (d2.Day < birth_date.Day)
                {
                    months--;
                }
                // months is a long, so months / 12 divides as integers before the result is stored
                // as a double. With 165 months this gives 13 years and a remainder of 9, shown as
                // "13Y 9M".
                double years = months / 12;
                double year_months = months % 12;
                age_display = years.ToString() + "Y " + year_months.ToString() + "M";
            }
            return age_display;
        }

        /// <summary>
        /// Reads SchoolPeriods and IsAllowTeachersSelectAllStudents from this year's and building's
        /// SysInfo_AdminInfo table. The query has no WHERE clause, so every row comes back.
        /// </summary>
        private static DataTable GetData_SysInfo_AdminInfo(MySqlConnection myConnection, string yearXXYY, int building_num)
        {
            string system_info_admin = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("SysInfo_AdminInfo", yearXXYY, building_num);
            return SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT SchoolPeriods, IsAllowTeachersSelectAllStudents FROM " + system_info_admin + ";", myConnection);
        }

        /// <summary>
        /// Matching uses exact string equality. "21", "22" and "23" qualify, but variants such as
        /// "021" or " 21" do not.
        /// </summary>
        protected static bool IsHealthHistoryCategoryThatStoresCodesInFieldA(string hhist_category_code)
        {
            if (hhist_category_code == "21" || //immunization
                hhist_category_code == "22" || //physical
                hhist_category_code == "23")   //vision/dental
            {
                return true;
            }

            return false;
        }
        /// <summary>
        /// Only immunization ("21") is in this set, which is a subset of the field A categories.
        /// Field B codes therefore apply to immunization records alone.
        /// </summary>
        protected static bool IsHealthHistoryCategoryThatStoresCodesInFieldB(string hhist_category_code)
        {
            if (hhist_category_code == "21") //immunization
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Finds the display name of a field B code by running a DataTable.Select expression over
        /// the preloaded subcategory table, matching category, subcategory and field code.
        /// SelectionName is returned only when exactly one row matches. No match and several
        /// matches both give "".
        /// </summary>
        protected static string GetHealthHistoryFieldBDescription(DataTable dt_health_history_subcategories, string category, string subcategory, string fieldcode)
        {
            string codeDescription = "";
            string filter = "RecordType = '" + category + "' AND HealthSubCategory = '" + subcategory + "' AND FieldCode = '" + fieldcode + "'";
            DataRow[] foundRecords = dt_health_history_subcategories.Select(filter);
            if (foundRecords.Length == 1)
            {
                codeDescription = foundRecords[0]["SelectionName"].ToString();
            }

            return codeDescription;
        }
        /// <summary>
        /// Unlike the field B lookup, the subcategory value is matched against FieldCode and
        /// HealthSubCategory is not filtered at all. As with field B, only a single unique match
        /// returns SelectionName; anything else gives "".
        /// </summary>
        protected static string GetHealthHistoryFieldADescription(DataTable dt_health_history_subcategories, string category, string subcategory)
        {
            string codeDescription = "";
            string filter = "RecordType = '" + category + "' AND FieldCode = '" + subcategory + "'";
            DataRow[] foundRecords = dt_health_history_subcategories.Select(filter);
            if (foundRecords.Length == 1)
            {
                codeDescription = foundRecords[0]["SelectionName"].ToString();
            }

            return codeDescription;
        }

        /// <summary>
        /// Returns the student's ancestry codes as one string, each followed by one space, e.g. "A
        /// B " with a trailing space. The inner JOIN drops any code that has no row in the code
        /// table. There is no ORDER BY, so the order is whatever the database returns. A student
        /// with no rows gets "".
        /// </summary>
        protected static string GetAncestryCodesForThisStudent(string stuRefNum, MySqlConnection myConnection)
        {
            string tableName = "ancestryEthnicOrigin";              //eSchoolPLUS db
            string ancestry_code_table = "static_ancestryEthnicOriginCodes";    //shared db

            DataTable dr_ancestry = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT a.AutoSequenceID " +
                                                                                            ", a.AncestryCode " +
                                                                                            ", ac.AncestryDescription " +
                                                                                            ", Date_Format(a.UpdateDate, '%c/%e/%Y %T %p') AS UpdateDate " +

                                                                "FROM " + tableName + " a " +
                                                                "JOIN " + ancestry_code_table + " ac " +
                                                                    "ON ac.AncestryCode = a.AncestryCode " +
                                                                "WHERE StuRefNum = '" + MySqlHelper.EscapeString(stuRefNum ?? "") + "';", myConnection);
            string result = "";

            for (int i = 0; i < dr_ancestry.Rows.Count; i++)
            {
                //StringBuilder is better if you do it over and over on the same object doesn't make sense here.
                string ancestry_line = dr_ancestry.Rows[i]["AncestryCode"].ToString() + " ";
                result = result + ancestry_line;
            }

            return result;
        }
        /// <summary>
        /// Runs the same query as the code version but joins the AncestryDescription values, each
        /// followed by one space. A student with no matching rows gets "".
        /// </summary>
        protected static string GetAncestryDescriptionsForThisStudent(string stuRefNum, MySqlConnection myConnection)
        {
            string tableName = "ancestryEthnicOrigin";              //eSchoolPLUS db
            string ancestry_code_table = "static_ancestryEthnicOriginCodes";    //shared db

            DataTable dr_ancestry = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT a.AutoSequenceID " +
                                                                                            ", a.AncestryCode " +
                                                                                            ", ac.AncestryDescription " +
                                                                                            ", Date_Format(a.UpdateDate, '%c/%e/%Y %T %p') AS UpdateDate " +

                                                                "FROM " + tableName + " a " +
                                                                "JOIN " + ancestry_code_table + " ac " +
                                                                    "ON ac.AncestryCode = a.AncestryCode " +
                                                                "WHERE StuRefNum = '" + MySqlHelper.EscapeString(stuRefNum ?? "") + "';", myConnection);
            string result = "";

            for (int i = 0; i < dr_ancestry.Rows.Count; i++)
            {
                //StringBuilder is better if you do it over and over on the same object doesn't make sense here.
                string ancestry_line = dr_ancestry.Rows[i]["AncestryDescription"].ToString() + " ";
                result = result + ancestry_line;
            }

            return result;
        }

        /// <summary>
        /// Joins the student's tribal codes the same way, but each code is followed by three
        /// spaces. Codes missing from static_tribalAffiliationCodes are dropped by the JOIN, and a
        /// student with no rows gets "".
        /// </summary>
        protected static string GetTribalAffiliationCodesForThisStudent(string stuRefNum, MySqlConnection myConnection)
        {
            string tableName = "tribalAffiliation";              //eSchoolPLUS db
            string ancestry_code_table = "static_tribalAffiliationCodes";    //shared db

            DataTable dr_ancestry = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT ta.AutoSequenceID " +
                                                                                            ", ta.TribalCode " +
                                                                                            ", tac.TribalDescription " +
                                                                                            ", Date_Format(ta.UpdateDate, '%c/%e/%Y %T %p') AS UpdateDate " +

                                                                "FROM " + tableName + " ta " +
                                                                "JOIN " + ancestry_code_table + " tac " +
                                                                    "ON tac.TribalCode = ta.TribalCode " +
                                                                "WHERE StuRefNum = '" + MySqlHelper.EscapeString(stuRefNum ?? "") + "';", myConnection);
            string result = "";

            for (int i = 0; i < dr_ancestry.Rows.Count; i++)
            {
                //StringBuilder is better if you do it over and over on the same object doesn't make sense here.
                string ancestry_line = dr_ancestry.Rows[i]["TribalCode"].ToString() + "   ";
                result = result + ancestry_line;
            }

            return result;
        }
        /// <summary>
        /// Description counterpart of the tribal code method. It joins TribalDescription values
        /// with the same three-space separator and gives "" when there are no rows.
        /// </summary>
        protected static string GetTribalAffiliationDescriptionsForThisStudent(string stuRefNum, MySqlConnection myConnection)
        {
            string tableName = "tribalAffiliation";              //eSchoolPLUS db
            string ancestry_code_table = "static_tribalAffiliationCodes";    //shared db

            DataTable dr_ancestry = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT ta.AutoSequenceID " +
                                                                                            ", ta.TribalCode " +
                                                                                            ", tac.TribalDescription " +
                                                                                            ", Date_Format(ta.UpdateDate, '%c/%e/%Y %T %p') AS UpdateDate " +

                                                                "FROM " + tableName + " ta " +
                                                                "JOIN " + ancestry_code_table + " tac " +
                                                                    "ON tac.TribalCode = ta.TribalCode " +
                                                                "WHERE StuRefNum = '" + MySqlHelper.EscapeString(stuRefNum ?? "") + "';", myConnection);
            string result = "";

            for (int i = 0; i < dr_ancestry.Rows.Count; i++)
            {
                //StringBuilder is better if you do it over and over on the same object doesn't make sense here.
                string ancestry_line = dr_ancestry.Rows[i]["TribalDescription"].ToString() + "   ";
                result = result + ancestry_line;
            }

            return result;
        }

        /// <summary>
        /// Add list of students to Student Select (Section) DDL
        /// </summary>
        /// <param name="all_students">If true then list all students, otherwise list sections</param>
        public DataTable LoadStudentsOfSections(bool all_students, MySqlConnection myConnection, string yearXXYY, int teacher_number, int building_num)
        {
            //the Students table
            string studentsTableName = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);

            //the Courses table
            string coursesTableName = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Courses", yearXXYY, building_num);

            //the CourseSections table
            string courseSectionsTableName = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("CourseSections", yearXXYY, building_num);

            //the ScheduleGrades table
            string scheduleGradesTableName = SqlTableDefinitions_Thread_Safe.GetAYearTablename("ScheduleGrades", yearXXYY);

            // The result is a UNION of two sets of students in the building: those reached through
            // ScheduleGrades and CourseSections, and those read directly from Students. When
            // all_students is true, the second set already holds every student in the building, so
            // the whole building is returned. Otherwise the first set is limited to sections
            // taught by teacher_number and the second to students whose Homeroom is that teacher.
            string sql = "";
            // there are 100,000 students this should be all of them
            string limit = "LIMIT 100000";

            if (all_students == true)
            {
                // Each SELECT groups by StuRefNum, so a student scheduled in many sections yields
                // one row, and UNION then drops rows that are identical across the two halves.
                // FullName gets a trailing "*" when IsMember isn't 1, and grade 98 shows as
                // "Adult" in DisplayGrade. The closing ORDER BY and LIMIT follow the last SELECT
                // without parentheses, so MySQL applies them to the whole union. Names are sorted
                // with apostrophes removed from LastName, and at most 100000 rows are returned.
                sql = "SELECT CAST(s.StudentID AS CHAR) AS StudentID, " +
                                        "s.StuRefNum, " +
                                        "s.LastName, " +
                                        "s.FirstName, " +
                                        "s.MiddleName, " +
                                        "(CASE WHEN s.IsMember = 1 THEN CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) ELSE CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, ''), '*') END) AS FullName, " +
                                        "s.IsMember, " +
                                        "s.Grade, " +
                                        "CAST((CASE WHEN s.Grade=98 THEN 'Adult' ELSE s.Grade END) AS CHAR) AS DisplayGrade " +
                                    "FROM " + studentsTableName + " s " +
                                    "JOIN " + scheduleGradesTableName + " sg " +
                                        "ON sg.StuRefNum = s.StuRefNum " +
                                    "JOIN " + courseSectionsTableName + " cs " +
                                        "ON cs.CourseNum = sg.Courses AND cs.SectionID = sg.Sections " +
                                    "WHERE s.DbBuildingNumber = " + building_num.ToString() + " " +
                                    "GROUP BY s.StuRefNum " +
                                    "UNION " +
                                    "SELECT CAST(StudentID AS CHAR) AS StudentID, " +
                                        "s.StuRefNum, " +
                                        "s.LastName, " +
                                        "s.FirstName, " +
                                        "s.MiddleName, " +
                                        "(CASE WHEN s.IsMember = 1 THEN CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) ELSE CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, ''), '*') END) AS FullName, " +
                                        "s.IsMember, " +
                                        "s.Grade, " +
                                        "CAST((CASE WHEN s.Grade=98 THEN 'Adult' ELSE s.Grade END) AS CHAR) AS DisplayGrade " +
                                    "FROM " + studentsTableName + " s " +
                                    "WHERE s.DbBuildingNumber = " + building_num.ToString() + " " +
                                    "GROUP BY StuRefNum " +
                                    "ORDER BY REPLACE(LastName, '''', ''), FirstName, MiddleName " + limit + ";";
            }
            else
            {
                // The teacher filter is cs.Teacher in the section half and s.Homeroom in the
                // direct half. A student who matches both produces the same columns in each half,
                // so UNION keeps only one row for them.
                sql = "SELECT CAST(s.StudentID AS CHAR) AS StudentID, " +
                                        "s.StuRefNum, " +
                                        "s.LastName, " +
                                        "s.FirstName, " +
                                        "s.MiddleName, " +
                                        "(CASE WHEN s.IsMember = 1 THEN CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) ELSE CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, ''), '*') END) AS FullName, " +
                                        "s.IsMember, " +
                                        "s.Grade, " +
                                        "CAST((CASE WHEN s.Grade=98 THEN 'Adult' ELSE s.Grade END) AS CHAR) AS DisplayGrade " +
                                    "FROM " + studentsTableName + " s " +
                                    "JOIN " + scheduleGradesTableName + " sg " +
                                        "ON sg.StuRefNum = s.StuRefNum " +
                                    "JOIN " + courseSectionsTableName + " cs " +
                                        "ON cs.CourseNum = sg.Courses AND cs.SectionID = sg.Sections " +
                                    "WHERE s.DbBuildingNumber = " + building_num.ToString() + " AND cs.Teacher = " + teacher_number.ToString() + " " +
                                    "GROUP BY s.StuRefNum " +
                                    "UNION " +
                                    "SELECT CAST(StudentID AS CHAR) AS StudentID, " +
                                        "s.StuRefNum, " +
                                        "s.LastName, " +
                                        "s.FirstName, " +
                                        "s.MiddleName, " +
                                        "(CASE WHEN s.IsMember = 1 THEN CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) ELSE CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, ''), '*') END) AS FullName, " +
                                        "s.IsMember, " +
                                        "s.Grade, " +
                                        "CAST((CASE WHEN s.Grade=98 THEN 'Adult' ELSE s.Grade END) AS CHAR) AS DisplayGrade " +
                                    "FROM " + studentsTableName + " s " +
                                    "WHERE s.DbBuildingNumber = " + building_num.ToString() + " " +
                                    "AND s.Homeroom = " + teacher_number.ToString() + " " +
                                    "GROUP BY StuRefNum " +
                                    "ORDER BY REPLACE(LastName, '''', ''), FirstName, MiddleName " + limit + ";";
            }

            return SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(sql, myConnection);
        }

        /// <summary>
        /// Builds a new table of ten string columns, in the order they are added below, and fills
        /// it only from dt_ranges. The two list-box arrays are walked, but their values are not
        /// written into the table.
        /// </summary>
        protected static DataTable ConvertListBoxArraysToDataTable(string[,] list_box_selections, DataTable dt_ranges, string[,] list_box_sort_selections)
        {

            DataTable dt_ul = new DataTable();
            //create columns
            DataColumn col = new DataColumn();
            col = new DataColumn();
            col.DataType = System.Type.GetType("System.String");
            col.ColumnName = "ListReportDetailID";
            dt_ul.Columns.Add(col);

            col = new DataColumn();
            col.DataType = System.Type.GetType("System.String");
            col.ColumnName = "ListReportId";
            dt_ul.Columns.Add(col);

            col = new DataColumn();
            col.DataType = System.Type.GetType("System.String");
            col.ColumnName = "CategoryItemID";
            dt_ul.Columns.Add(col);

            col = new DataColumn();
            col.DataType = System.Type.GetType("System.String");
            col.ColumnName = "CategoryCodeID";
            dt_ul.Columns.Add(col);

            col = new DataColumn();
            col.DataType = System.Type.GetType("System.String");
            col.ColumnName = "CategoryID";
            dt_ul.Columns.Add(col);

            col = new DataColumn();
            col.DataType = System.Type.GetType("System.String");
            col.ColumnName = "CategoryItemName";
            dt_ul.Columns.Add(col);

            col = new DataColumn();
            col.DataType = System.Type.GetType("System.String");
            col.ColumnName = "SelectionCriteriaFilterText";
            dt_ul.Columns.Add(col);

            col = new DataColumn();
            col.DataType = System.Type.GetType("System.String");
            col.ColumnName = "HiddenValues";
            dt_ul.Columns.Add(col);

            col = new DataColumn();
            col.DataType = System.Type.GetType("System.String");
            col.ColumnName = "StudentName";
            dt_ul.Columns.Add(col);

            col = new DataColumn();
            col.DataType = System.Type.GetType("System.String");
            col.ColumnName = "StudentID";
            dt_ul.Columns.Add(col);

            for (int selected_fields_list = 0; selected_fields_list < (list_box_selections.Length / 2); selected_fields_list++)
            {
                string code = list_box_selections[selected_fields_list, 0];
                string description = list_box_selections[selected_fields_list, 1];
            }

            //fill field selection values
            foreach (DataRow row in dt_ranges.Rows)
            {
                // Rows.Add with an item array fills columns by position. dt_ranges therefore needs
                // its columns in this same order, and an array longer than the ten columns makes
                // Add throw.
                dt_ul.Rows.Add(row.ItemArray);
            }

            for (int sortfield = 0; sortfield < (list_box_sort_selections.Length / 2); sortfield++)
            {
                string sortorder = list_box_sort_selections[sortfield, 0];
                string sortfieldname = list_box_sort_selections[sortfield, 1];
            }
            return dt_ul;
        }
    }
}
