/*
 * Supports a page that imports student and contact records from a delimited text file into
 * year-specific MySQL tables. New reference numbers are built by packing a running counter
 * together with building and year digits, and each candidate is probed against the database until
 * a free one turns up. Lookups by name and birth date, or by name and address, decide whether an
 * incoming row matches an existing student or family. SplitContactsOnSameLine turns several
 * contacts on one input line into one row per contact and folds duplicates together. Its work
 * depends on the page fields total_contacts_we_can_split, total_variables_per_contact and
 * dt_columnDecisions, which the dropdown handlers and the grid's row binding also read or write.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data;
using System.Data.SqlClient;
using MySql.Data.MySqlClient;
using Telerik.Web.UI;
using NorleTro;
using TelmeLio;
using Ionic.Zip;
using HtmlAgilityPack;
using FileHelpers;
public partial class Utilities_import_from_text_file : System.Web.UI.Page
{
    /// <summary>
    /// Returns a StuRefNum that StuRefNumExistsInDB does not report as taken. Every number has the
    /// form studentID * 1000000 + ((lic_yearAsOfFall + 1) % 100) * 10000 + stateCode * 1000 +
    /// bldgIndex. A counter "trunc" is split as schoolYear = trunc / 4290, stateCode = 9 -
    /// schoolYear, studentID = trunc % 4290.
    /// </summary>
    protected long CreateNewStuRefNum()
    {
        string studentTable = SqlTableDefinitions.GetAYearTablename("Students");
        string studentLunchTable = SqlTableDefinitions.GetAYearTablename("StudentLunch");
        string scheduleGradesOtherTable = SqlTableDefinitions.GetAYearTablename("ScheduleGradesOther");
        string attLastLocationTable = SqlTableDefinitions.GetAYearTablename("AttLastLocation");
        string removalsTable = SqlTableDefinitions.GetAYearTablename("Removals");
        string enrollmentHistoryTable = SqlTableDefinitions.GetAYearTablename("EnrollmentHistoryV3");
        string stuContactRefTable = "StuContactRef";
        string stuContactRefOtherTable = "StuContactRefOther";

        long stuRefNum = 0;
        int studentID;
        int schoolYear;
        int stateCode;
        int newStudentIDTrunc = 1;

        // Every existing StuRefNum is decoded back into its trunc counter, so the search starts
        // just past the highest one rather than at 1.
        DataTable dt_highestStuRefNum = DataAccess.RunSqlQuerywithDataTable("SELECT StuRefNum FROM " + studentTable + ";");
        if (dt_highestStuRefNum.Rows.Count > 0)
        {
            int highestStudentIDTrunc = 0;
            for (int i = 0; i < dt_highestStuRefNum.Rows.Count; i++)
            {
                long current_stuRefNum = Convert.ToInt64(dt_highestStuRefNum.Rows[i]["StuRefNum"]);
                // Worked example: 710248005 / 1000000 gives 710, and (710248005 / 1000) % 10 gives
                // the thousands digit 8. The code then sets extracted_stateCode = 9 - 8 = 1, so
                // trunc = 1 * 4290 + 710 = 5000. This reverses the packing done in the loop below.
                Int32 extracted_studentID = Convert.ToInt32(current_stuRefNum / 1000000);
                Int32 extracted_schoolYear = Convert.ToInt32((current_stuRefNum / 1000) % 10);
                // A thousands digit of 0 is handled as if it were 9, so extracted_stateCode
                // becomes 0 for those rows.
                if (extracted_schoolYear == 0)
                {
                    extracted_schoolYear = 9;
                }
                Int32 extracted_stateCode = 9 - extracted_schoolYear;
                int current_studentIDTrunc = extracted_stateCode * 4290 + extracted_studentID;
                if (current_studentIDTrunc > highestStudentIDTrunc)
                {
                    highestStudentIDTrunc = current_studentIDTrunc;
                }
            }
            // The next number is one past the highest decoded counter, not one past the row count.
            // Gaps left by removed students are therefore not reused here.
            newStudentIDTrunc = highestStudentIDTrunc + 1;
        }
        else
        {
            newStudentIDTrunc = 1;
        }
        bool stuRefNum_exists;
        // Each pass packs the current counter. If the result is already in the database, the
        // counter is bumped and the pass repeats.
        do
        {
            schoolYear = (int)newStudentIDTrunc / 4290;
            // The counter can reach 42899 at most (9 * 4290 + 4289). Beyond that, stateCode would
            // go negative and the packed layout would break.
            if (schoolYear > 9) 
            {
                throw new System.Exception("It appears you have more than 38610 students.  Please call zenretix for help in expanding your database.");
            }
            stateCode = 9 - schoolYear;
            studentID = (int)newStudentIDTrunc % 4290;
            // When trunc is an exact multiple of 4290 the remainder is 0, and studentID is raised
            // to 1 so the leading part is never zero.
            if (studentID == 0)
            {
                studentID = 1;
            }
            // bldgIndex is kept below 1000 so it fits in the last three digits without spilling
            // into the stateCode digit.
            int bldgIndex = (Convert.ToInt32(Lic_Specs.GetABuildingSpecsByIndex(1).lic_Number) + Lic_Specs.GetABuildingSpecsByIndex(1).lic_BldgIndex) % 1000;
            // Example with lic_yearAsOfFall = 23, stateCode = 8 and bldgIndex = 5: (23 + 1) % 100
            // * 10000 + 8 * 1000 + 5 = 248005.
            int schoolBuildingYear = (Convert.ToInt32(Lic_Specs.GetABuildingSpecsByIndex(1).lic_yearAsOfFall) + 1) % 100 * 10000 + stateCode * 1000 + bldgIndex;
            // Continuing the example, with studentID 710 the result is 710 * 1000000 + 248005 =
            // 710248005, which is the value decoded in the example above.
            stuRefNum = (System.Convert.ToInt64(studentID) * 1000000) + schoolBuildingYear;
            stuRefNum_exists = Student.StuRefNumExistsInDB(stuRefNum);
            if (stuRefNum_exists)
            {
                newStudentIDTrunc++;
            }
        } while (stuRefNum_exists);
        string masterScheduleTable = SqlTableDefinitions.GetAYearTablename("ScheduleGrades");

        // The new number is passed to CheckAndClearTableBeforeCreatingNewStudent for each table
        // the new student's rows will live in, before the number is returned to the caller.
        SqlGenericFunctions.CheckAndClearTableBeforeCreatingNewStudent(studentTable, stuRefNum.ToString());
        SqlGenericFunctions.CheckAndClearTableBeforeCreatingNewStudent(removalsTable, stuRefNum.ToString());
        SqlGenericFunctions.CheckAndClearTableBeforeCreatingNewStudent(studentLunchTable, stuRefNum.ToString());
        // The enrollment history table is handled only when the current building's lic_State is
        // "IA".
        if (Lic_Specs.CurrentBuildingSpecs().lic_State == "IA")
        {
            SqlGenericFunctions.CheckAndClearTableBeforeCreatingNewStudent(enrollmentHistoryTable, stuRefNum.ToString());
        }
        
        // The two schedule tables are skipped when the building is licensed for attendance only.
        if (!Lic_Specs.CurrentBuildingSpecs().lic_ATTENDANCE_ONLY)
        {
            SqlGenericFunctions.CheckAndClearTableBeforeCreatingNewStudent(masterScheduleTable, stuRefNum.ToString());
            SqlGenericFunctions.CheckAndClearTableBeforeCreatingNewStudent(scheduleGradesOtherTable, stuRefNum.ToString());
            
        }
        SqlGenericFunctions.CheckAndClearTableBeforeCreatingNewStudent(stuContactRefTable, stuRefNum.ToString());
        SqlGenericFunctions.CheckAndClearTableBeforeCreatingNewStudent(stuContactRefOtherTable, stuRefNum.ToString());
        SqlGenericFunctions.CheckAndClearTableBeforeCreatingNewStudent(attLastLocationTable, stuRefNum.ToString());
        return stuRefNum;
    }
    /// <summary>
    /// Finds the first free FamRefNum in Contacts by trying counters 1 through 42899 in order,
    /// using the same packing as CreateNewStuRefNum. Returns 0 if every candidate is taken.
    /// </summary>
    protected long CreateNewFamRefNum()
    {
        string contactsTable = "Contacts";

        long famRefNum = 0;
        int studentID;
        int schoolYear;
        int stateCode;
        bool check = false;
        // bldgIndex does not change between iterations, so it is computed once before the loop.
        int bldgIndex = (Convert.ToInt32(Lic_Specs.GetABuildingSpecsByIndex(1).lic_Number) + Lic_Specs.GetABuildingSpecsByIndex(1).lic_BldgIndex) % 1000;
        //this should work, but for safety sake, we will only go through 42,899 students - probably will never have that many students in one building
        for (int i = 1; i < 42900; i++)
        {
            //the first stuent id should be 1, and then it is every 4290 after that
            schoolYear = (int)i / 4290;
            // Unlike CreateNewStuRefNum, a remainder of 0 is not raised to 1 here. The counter
            // 4290, for example, gives studentID 0 with stateCode 8.
            stateCode = 9 - schoolYear;
            studentID = (int)i % 4290;
            int schoolBuildingYear = (Convert.ToInt32(Lic_Specs.GetABuildingSpecsByIndex(1).lic_yearAsOfFall) + 1) % 100 * 10000 + stateCode * 1000 + bldgIndex;
            famRefNum = (System.Convert.ToInt64(studentID) * 1000000) + schoolBuildingYear;
            // Each candidate costs one query against Contacts, so a building with many families
            // makes many round trips before a free number is found.
            DataTable dt_famRefNum = DataAccess.RunSqlQuerywithDataTable("SELECT FamRefNum FROM " + contactsTable + " WHERE FamRefNum = " + famRefNum + ";");

            if (dt_famRefNum.Rows.Count == 0)
            {
                check = true;
                break;
            }
        }
        // check stays false only if all 42899 candidates were found in Contacts. In that case 0 is
        // returned instead of the last value tried.
        if (!check)
        {
            return 0;
        }
        return famRefNum;
    }
    /// <summary>
    /// Looks up the current year's Students table by cleaned first name, last name and reformatted
    /// birth date from the row's mapped columns. Returns the first StuRefNum found with
    /// is_insert_new_data false, or 0 with it true when nothing matches.
    /// </summary>
    protected long CheckIfStudentExists(DataRow dr, out bool is_insert_new_data)
    {
        string studentTable = SqlTableDefinitions.GetAYearTablename("Students");
        string firstName = "FirstName_s";
        // GetColumnNameByName maps the internal field names to the column names the user chose in
        // the import file.
        string firstName_databaseField = GetColumnNameByName(firstName);
        string lastName = "LastName_s";
        string lastName_databaseField = GetColumnNameByName(lastName);
        string dateOfBirth = "DateOfBirth_s";
        string dateOfBirth_databaseField = GetColumnNameByName(dateOfBirth);

        string c_firstName = GalmeNia.Common_thread_safe.StringCleaner(dr[firstName_databaseField].ToString());
        string c_lastName = GalmeNia.Common_thread_safe.StringCleaner(dr[lastName_databaseField].ToString());
        // The birth date is converted to MySQL's date form before comparing, so the date format in
        // the import file does not affect the match.
        string c_dateOfBirth = GalmeNia.Common_thread_safe.ReformatDateForMySQL(GalmeNia.Common_thread_safe.StringCleaner(dr[dateOfBirth_databaseField].ToString()));
        DataTable dt_student = RunParameterizedQuery("SELECT StuRefNum FROM " + studentTable + " WHERE FirstName = @firstName AND LastName = @lastName AND DateOfBirth = @dateOfBirth;",
            new MySqlParameter("@firstName", c_firstName),
            new MySqlParameter("@lastName", c_lastName),
            new MySqlParameter("@dateOfBirth", c_dateOfBirth));
        long stuRefNum = 0;
        // The out flag defaults to true, so the caller inserts a new row unless a match is found
        // below.
        is_insert_new_data = true;
        if (dt_student.Rows.Count > 0)
        {
            stuRefNum = Convert.ToInt64(dt_student.Rows[0]["StuRefNum"]);
            is_insert_new_data = false;
        }
        return stuRefNum;
    }
    /// <summary>
    /// Returns theStudentID when it is positive and not already used in next year's Students table.
    /// Otherwise it returns the first ID above the lowest ID in the given grade that no year's
    /// Students table uses, skipping 666.
    /// </summary>
    protected int CreateNewStudentID(int theStudentID,string grade,string kindergarten_group)
    {
        //how we do this.  If theStudentID = 0, then we need to find the next student id NOT USED 
        //if theStudentID > 0 and it is free next year, then return theStudentID
        string studentTable = "";
        bool check = false;
        // A supplied ID is tested against next year's table, not the current one. If it is found
        // there, the search below still reads next year's table for the grade's lowest ID.
        if (theStudentID > 0)
        {//need to check NEXT YEARS data to see if it exists
            studentTable = SqlTableDefinitions.GetANextYearTablename("Students");
            check = false;
            DataTable dt_student = DataAccess.RunSqlQuerywithDataTable("SELECT StudentID FROM " + studentTable + " WHERE StudentID = " + theStudentID + ";");
            if (dt_student.Rows.Count > 0)
            {
                check = true;
            }
        }
        else
        {
            // With no ID supplied, the current year's table is used to find the grade's lowest
            // StudentID.
            studentTable = SqlTableDefinitions.GetAYearTablename("Students");
            check = true;
        }
        int studentID = 0;
        if (check)
        {//already exists in next year (or none was given), so find a new one
            string s = "";
            // Grade "0" is narrowed further by KindergartenGroup. Other grades ignore the
            // @kindergartenGroup parameter, which is still supplied.
            if (grade == "0")
            {
                s = "SELECT StudentID FROM " + studentTable + " WHERE Grade = @grade AND KindergartenGroup = @kindergartenGroup ORDER BY StudentID LIMIT 1;";
            }
            else
            {
                s = "SELECT StudentID FROM " + studentTable + " WHERE Grade = @grade ORDER BY StudentID LIMIT 1;";
            }
            DataTable dt_studentID = RunParameterizedQuery(s,
                new MySqlParameter("@grade", grade),
                new MySqlParameter("@kindergartenGroup", kindergarten_group));
            int lowest_studentID = 0;
            // An empty StudentID value leaves lowest_studentID at 0, so the search below starts
            // from 1.
            if (dt_studentID.Rows[0]["StudentID"].ToString() != "")
            {
                lowest_studentID = Convert.ToInt32(dt_studentID.Rows[0]["StudentID"]);
            }
            //we now need to cycle thru EVERY table and try to find the next STUDENT ID GREATER THAN OR EQUAL TO THIS ONE
            string theQuery = "";
            //we need to use UNION, which only returns DISTINCT values - remember that!!!
            //we will just do the per table select and then drop it into a data table and sort it by studentid, and then loop thru it!
            for (int i = 2009; i <= 2026; i++)
            {
                // Only school years for which DoesSchoolYearDataExist returns true add a SELECT to
                // the UNION.
                if (SqlGenericFunctions.DoesSchoolYearDataExist(Convert.ToInt16(i)))
                {
                    // The table suffix is built from the last two digits of the start year and the
                    // following year, each padded to two digits.
                    string theEndYear = string.Format("{0:00}{1:00}", i % 100, (i + 1) % 100);
                    string studentTableGen = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", theEndYear);
                    if (theQuery.Length > 0) theQuery += " UNION ";
                    theQuery += "SELECT StudentID FROM " + studentTableGen + " WHERE StudentID >= " + lowest_studentID + " ";
                }
            }
            // The final ORDER BY sorts the whole combined result, which the scan below relies on
            // because it walks the IDs in ascending order.
            theQuery += "ORDER BY StudentID;";
            DataTable dt_check = DataAccess.RunSqlQuerywithDataTable(theQuery);
            dt_check = GalmeNia.Common_thread_safe.SelectDistinct(dt_check,new String[]{"StudentID"});
            //now we have a big ole data table of stuff - we can merge them via SelectDistinct - then we loop thru it checking a Next, add 1 here, etc.
            int dt_check_stu_id_cnt = dt_check.Rows.Count;
            // dt_check_stu_lastPos keeps the scan position between passes. Each pass resumes after
            // the last ID that matched instead of restarting at the top of the list.
            int dt_check_stu_lastPos = 0;
            bool bl_check = true;
            // Example: with lowest 100 and used IDs 100, 101, 102 and 105, the candidates 101 and
            // 102 are found in the list, then 103 is reached before 105 and is returned.
            int whatToInsert = lowest_studentID + 1; //this is what we need to check - ioif this studentID exists in ANY table - find the next one
            if (whatToInsert == 666)
            {
                whatToInsert++;
            }
            // Each pass checks one candidate. It stops when the candidate is below the next used
            // ID or when the list runs out; otherwise the candidate is bumped.
            do
            {
                int dt_check_stu_cnt = 0;
                for (dt_check_stu_cnt = dt_check_stu_lastPos; dt_check_stu_cnt < dt_check_stu_id_cnt; dt_check_stu_cnt++)
                {
                    int dt_stu_id = Convert.ToInt32(dt_check.Rows[dt_check_stu_cnt]["StudentID"]);
                    if (dt_stu_id == whatToInsert)
                    {
                        // Once the candidate matches, later passes start just after it, because
                        // every remaining ID is at least as large.
                        dt_check_stu_lastPos = dt_check_stu_cnt + 1;
                        break;
                    }
                    if (whatToInsert < dt_stu_id)
                    {//we break because we're needing to do whatToInsert + 1
                        bl_check = false;//this should mean we have whatToInsert wich isn't in any of the tables selected
                        break;
                    }
                }
                // Running off the end of the list means no used ID equals the candidate, so the
                // candidate is free.
                if (dt_check_stu_cnt == dt_check_stu_id_cnt)
                {
                    bl_check = false;
                }
                // The 666 check is repeated after each increment so that value is never handed
                // out, even in the middle of a run.
                if (bl_check)
                {
                    whatToInsert++;
                    if (whatToInsert == 666)
                    {
                        whatToInsert++;
                    }
                }
            } while (bl_check);
            studentID = whatToInsert;
        }
        else
        {//it doesn't exist next year, so just use it
            // The supplied ID is kept unchanged. Checks against the current year or older years
            // are not made on this path.
            studentID = theStudentID;
        }
        return studentID;
    } // end function
    /// <summary>
    /// Returns the first FamRefNum in Contacts whose cleaned first name, last name and address all
    /// match, with is_insert_new_data set to false. Otherwise it returns 0 and leaves the flag
    /// true.
    /// </summary>
    protected long CheckIfContactExists(DataRow dr, bool isMultipleContacts, string firstName, string lastName, string address,out bool is_insert_new_data)
    {
        string contactsTable = "Contacts";

        is_insert_new_data = true;
        // For a single contact the values come from the row's mapped contact-1 columns. For
        // multiple contacts the caller passes the already split values.
        if (!isMultipleContacts)
        {
            string c_firstName_tmp = "FirstNamec1";
            string c_firstName = GetColumnNameByName(c_firstName_tmp);
            string c_lastName_tmp = "LastNamec1";
            string c_lastName = GetColumnNameByName(c_lastName_tmp);
            string c_address_tmp = "Addressc1";
            string c_address = GetColumnNameByName(c_address_tmp);
            // The query runs only when all three contact-1 fields are mapped. If any is unmapped,
            // the method falls through and returns 0 with the insert flag true.
            if (c_address != "" && c_firstName != "" && c_lastName != "")
            {
                string firstName_c = GalmeNia.Common_thread_safe.StringCleaner(dr[c_firstName].ToString());
                string lastName_c = GalmeNia.Common_thread_safe.StringCleaner(dr[c_lastName].ToString());
                string address_c = GalmeNia.Common_thread_safe.StringCleaner(dr[c_address].ToString());

                DataTable dt_contacts = RunParameterizedQuery("SELECT FamRefNum FROM " + contactsTable + " WHERE FirstName = @firstName AND LastName = @lastName AND Address = @address;",
                    new MySqlParameter("@firstName", firstName_c),
                    new MySqlParameter("@lastName", lastName_c),
                    new MySqlParameter("@address", address_c));
                if (dt_contacts.Rows.Count != 0)
                {
                    long famRefNum = Convert.ToInt64(dt_contacts.Rows[0]["FamRefNum"]);
                    is_insert_new_data = false;
                    return famRefNum;
                }
            }
        }
        else
        {
            // Cleaning the passed values the same way as the single-contact path means both paths
            // compare against Contacts in the same form.
            string firstName_c = GalmeNia.Common_thread_safe.StringCleaner(firstName);
            string lastName_c = GalmeNia.Common_thread_safe.StringCleaner(lastName);
            string address_c = GalmeNia.Common_thread_safe.StringCleaner(address);
            
            DataTable dt_contacts = RunParameterizedQuery("SELECT FamRefNum FROM " + contactsTable + " WHERE FirstName = @firstName AND LastName = @lastName AND Address = @address;",
                new MySqlParameter("@firstName", firstName_c),
                new MySqlParameter("@lastName", lastName_c),
                new MySqlParameter("@address", address_c));
            if (dt_contacts.Rows.Count != 0)
            {
                long famRefNum = Convert.ToInt64(dt_contacts.Rows[0]["FamRefNum"].ToString());
                is_insert_new_data = false;
                return famRefNum;
            }
        }
        return 0;
    }
    /// <summary>
    /// Runs a parameterized MySQL query on its own connection and returns the filled table. The
    /// table is empty when no rows match.
    /// </summary>
    private static DataTable RunParameterizedQuery(string query, params MySqlParameter[] parameters)
    {
        DataTable dt = new DataTable();
        // The using blocks dispose the connection and command as soon as the data has been read.
        // MySqlDataAdapter.Fill opens the closed connection itself.
        using (MySqlConnection con = new MySqlConnection(DataAccess.ConnectionString()))
        using (MySqlCommand cmd = new MySqlCommand(query, con))
        {
            cmd.Parameters.AddRange(parameters);
            using (MySqlDataAdapter da = new MySqlDataAdapter(cmd))
            {
                da.Fill(dt);
            }
        }
        return dt;
    }
    /// <summary>
    /// Reports multiple contacts on one line only when contact 1's first name column is mapped and
    /// its value in this row contains "*".
    /// </summary>
    protected bool CheckIfMultipleContacts(DataRow dr)
    {
        bool check = false;
        string c_firstName_tmp = "FirstNamec1";
        string c_firstName = GetColumnNameByName(c_firstName_tmp);
        if (c_firstName != "")
        {
            if (dr[c_firstName].ToString().Contains("*"))
            {
                check = true;
            }
        }
        return check;
    }
    /// <summary>
    /// Splits contacts 2 onward into extra rows that reuse contact 1's column names, then merges
    /// them into dt. It also merges pairs of rows for the same student that match on two contact
    /// columns, and returns the reshaped table.
    /// </summary>
    protected DataTable SplitContactsOnSameLine(DataTable dt)
    {        
        //we need to know how many contacts we can split per line
        //we need to know which columns we're going to be working with
        string[] contact_row_fields = new string[total_contacts_we_can_split * total_variables_per_contact];

        // Ten names are written per contact in a fixed order, so indexes 0 to 9 hold contact 1
        // (FirstName through Description), 10 to 19 hold contact 2, and so on. An unmapped field
        // leaves an empty entry.
        int iter = 0;
        for (int i = 1; i <= total_contacts_we_can_split; i++)
        {
            string fn_str = "FirstNamec" + i.ToString();
            contact_row_fields[iter] = GetColumnNameByName(fn_str);
            iter++;
            string ln_str = "LastNamec" + i.ToString();
            contact_row_fields[iter] = GetColumnNameByName(ln_str);
            iter++;
            string add_str = "Addressc" + i.ToString();
            contact_row_fields[iter] = GetColumnNameByName(add_str);
            iter++;
            string add2_str = "Address2c" + i.ToString();
            contact_row_fields[iter] = GetColumnNameByName(add2_str);
            iter++;
            string c_str = "Cityc" + i.ToString();
            contact_row_fields[iter] = GetColumnNameByName(c_str);
            iter++;
            string s_str = "Statec" + i.ToString();
            contact_row_fields[iter] = GetColumnNameByName(s_str);
            iter++;
            string z_str = "Zipc" + i.ToString();
            contact_row_fields[iter] = GetColumnNameByName(z_str);
            iter++;
            string e_str = "Emailc" + i.ToString();
            contact_row_fields[iter] = GetColumnNameByName(e_str);
            iter++;
            string n_str = "Numberc" + i.ToString();
            contact_row_fields[iter] = GetColumnNameByName(n_str);
            iter++;
            string d_str = "Descriptionc" + i.ToString();
            contact_row_fields[iter] = GetColumnNameByName(d_str);
            iter++;
        }

        //i. insert studentID, studentRefNum, Contact1FirstName, Contact2FirstName, ...
        string fn = "FirstName_s";
        string stu_fn = GetColumnNameByName(fn);
        string ln = "LastName_s";
        string stu_ln = GetColumnNameByName(ln);
        string dob = "DateOfBirth_s";
        string stu_dob = GetColumnNameByName(dob);
        string stu = "stuRefNum_s";
        string stu_refNum = GetColumnNameByName(stu);
        // When no stuRefNum column is mapped, the StudentID column becomes the key that ties split
        // rows back to their student.
        if (string.IsNullOrEmpty(stu_refNum)) { stu = "StudentID_s";stu_refNum=GetColumnNameByName(stu); }

        // dt_export starts with only the student key and identity columns. Contact 1's mapped
        // column names are added while the first source row is processed.
        DataTable dt_export = new DataTable();
        dt_export.Columns.Add(stu_refNum, typeof(string));
        dt_export.Columns.Add(stu_fn, typeof(string));
        dt_export.Columns.Add(stu_ln, typeof(string));
        dt_export.Columns.Add(stu_dob, typeof(string));

        // Each source row produces one export row per contact group. Every export row carries the
        // student's key, names and birth date.
        for (int i = 0; i < dt.Rows.Count; i++)
        {
            DataRow newRow = dt_export.NewRow();
            string stu_ref_val = dt.Rows[i][stu_refNum].ToString();
            string stu_fn_val = dt.Rows[i][stu_fn].ToString();
            string stu_ln_val = dt.Rows[i][stu_ln].ToString();
            string stu_dob_val = dt.Rows[i][stu_dob].ToString();
            newRow[stu_refNum] = stu_ref_val;
            newRow[stu_fn] = stu_fn_val;
            newRow[stu_ln] = stu_ln_val;
            newRow[stu_dob] = stu_dob_val;
            int cnt = 1;//this will tell us which  variable in the contact row we're on
            int contact_row_counter = 0;
            int check_for_anyContacts = 0;
            // cnt counts every position in contact_row_fields without resetting, so cnt <=
            // total_variables_per_contact selects only contact 1's names. contact_row_counter
            // instead cycles through the position inside the current contact.
            foreach (string s in contact_row_fields)
            {
                //the first row
                if (!string.IsNullOrEmpty(s) && cnt <= total_variables_per_contact && i == 0)
                {
                    // Contact 1's values are not copied into newRow, so the first group's row
                    // carries blank contact fields and is removed by the blank-name filter further
                    // down.
                    if (!dt_export.Columns.Contains(s))
                    {
                        dt_export.Columns.Add(s, typeof(string));
                    }
                }
                else if (!string.IsNullOrEmpty(s) && cnt > total_variables_per_contact)
                {
                    // The value of contact N's field is written under contact 1's column at the
                    // same position. This moves every later contact into one shared column layout.
                    string contact_value = dt.Rows[i][s].ToString().Trim();
                    for (int k = 0; k < total_contacts_we_can_split; k++)
                    {
                        // Concatenating k with "0" and "1" gives k * 10 and k * 10 + 1, the
                        // first-name and last-name positions of contact k + 1. For example, k = 2
                        // gives 20 and 21.
                        int firstrow_contacts_count = Convert.ToInt16(k.ToString() + "0");
                        int seconrow_contacts_count = Convert.ToInt16(k.ToString() + "1");
                        if (string.IsNullOrEmpty(contact_value))
                        {
                            if (s == contact_row_fields[firstrow_contacts_count] || s == contact_row_fields[seconrow_contacts_count])
                            {
                                check_for_anyContacts++;
                                break;
                            }
                        }
                    }                   
                    newRow[contact_row_fields[contact_row_counter]] = contact_value;
                }
                cnt++;
                contact_row_counter++;
                // At the end of each contact group, the row is kept unless both name fields of
                // that group were empty. A fresh row is then started with the same student fields.
                if (contact_row_counter == total_variables_per_contact)
                {
                    contact_row_counter = 0;
                    if (check_for_anyContacts != 2)
                    {
                        dt_export.Rows.Add(newRow);
                    }
                    else
                    { //we don't want to add it because the same columns are empty (i.e. the name fields)
                        // A group whose first and last names are both blank is discarded instead
                        // of being added to dt_export.
                        newRow.Delete();                        
                    }
                        
                    newRow = dt_export.NewRow();
                    newRow[stu_refNum] = stu_ref_val;
                    newRow[stu_fn] = stu_fn_val;
                    newRow[stu_ln] = stu_ln_val;
                    newRow[stu_dob] = stu_dob_val;
                    check_for_anyContacts = 0;
                }
            }
            
        }
        //now we need to remove the unnecessary columns eg., c1LastName, c1FirstName, c2Address, etc.
        for (int i = 10; i < contact_row_fields.Length; i++)
        {
            // From index 10 on, the names belong to contacts 2 and later. Their decision rows and
            // their columns in dt are dropped, because their values now sit in the extra rows
            // under contact 1's columns.
            string colTitle = contact_row_fields[i];
            for (int j = 0; j < dt_columnDecisions.Rows.Count; j++)
            {
                string dtColTitle = dt_columnDecisions.Rows[j]["Column Titles"].ToString();
                if (colTitle == dtColTitle)
                {
                    dt_columnDecisions.Rows[j].Delete();
                    break;
                }
            }
            for (int j = 0; j < dt.Columns.Count; j++)
            {
                string dtColTitle = dt.Columns[j].ColumnName;
                if (colTitle == dtColTitle)
                {
                    dt.Columns.Remove(dtColTitle);
                    break;
                }
            }
        }
        dt.AcceptChanges();
        dt_columnDecisions.AcceptChanges();
        //in case it's blank make sure to remove them now
        for (int i = dt_export.Rows.Count - 1; i >= 0; i--)
        {
            // The loop runs backward because deleting a newly added row removes it from the
            // collection at once, which would shift the indexes still to be visited.
            string fn_val = dt_export.Rows[i][contact_row_fields[0]].ToString().Trim();
            string ln_val = dt_export.Rows[i][contact_row_fields[1]].ToString().Trim();
            if (string.IsNullOrEmpty(fn_val) || string.IsNullOrEmpty(ln_val))
            {
                dt_export.Rows[i].Delete();
            }
        }            
        dt_export.AcceptChanges();
        //now we need to merge it into dt - so it is one big table, erase any dups, then insert the studentid into the table
        dt.Merge(dt_export);
        //we now need to add a place holder in the data table to track which row it is in: RowNumber
        for (int i = 0; i < dt.Rows.Count; i++)
        {
            // dt must already have a RowNumber column, since it is assigned here and not created.
            // The numbers give each row an identity that survives the selects and copies below.
            dt.Rows[i]["RowNumber"] = i;
        }
        // These compare columns are fixed positions in contact 1's layout: compareToFirstName is
        // the Addressc1 column (index 2), compareToLastName is LastNamec1 (1), compareToSIS is
        // FirstNamec1 (0), compareEmail is Emailc1 (7) and compareNumber is Numberc1 (8).
        long compareToStudentRefNum = -1;
        string compareToFirstName = contact_row_fields[2];
        string compareToLastName = contact_row_fields[1];
        string compareToSIS = contact_row_fields[0];
        string compareEmail = contact_row_fields[7];
        string compareNumber = contact_row_fields[8];
        string compareFN = "";
        
        int rowCounterToDelete_counter = 0;
        // Unused slots stay -1, which no RowNumber equals, so they delete nothing in the final
        // pass.
        int[] rowIntsToDelete = Enumerable.Repeat(-1, dt.Rows.Count / 2).ToArray();
       
        for (int i = 0; i < dt.Rows.Count; i++)
        {
            // Rows without a student key are left as they are. The grouping step runs once per run
            // of consecutive rows that share a key, and rows already marked for deletion are
            // skipped.
            string stuRef_value = dt.Rows[i][stu_refNum].ToString();
            if (!string.IsNullOrEmpty(stuRef_value))
            {
                long studentRefNum = Convert.ToInt64(stuRef_value);
                int row_number = Convert.ToInt16(dt.Rows[i]["RowNumber"]);
                if (studentRefNum != compareToStudentRefNum && !rowIntsToDelete.Contains(row_number))
                {
                    DataRow[] myRows = dt.Select(stu_refNum + "='" + stuRef_value + "'");
                    // matchingresults is a copy, so the name search below looks at this student's
                    // rows without changing dt. Only dr, which is a row of dt, receives the merged
                    // values.
                    DataTable matchingresults = myRows.CopyToDataTable();
                    
                    foreach (DataRow dr in myRows)
                    {
                        string fn_value = dr[compareToFirstName].ToString();
                        string ln_value = dr[compareToLastName].ToString();
                        // compareFN holds the index-2 value of the last merged pair, so the second
                        // row of that pair does not start the same merge again.
                        if (fn_value != compareFN)
                        {

                            DataRow[] matchingNames = matchingresults.Select(compareToFirstName + "='" + fn_value.Replace("'", "''") + "' AND " + compareToLastName + "='" + ln_value.Replace("'", "''") + "'");
                            // Only an exact pair of rows that agree on both compare columns is
                            // merged. Single rows, and groups of three or more, are left as they
                            // are.
                            if (matchingNames.Length == 2)
                            {
                                int j = 0;
                                string sisFullValue = "";
                                string emailValue = "";
                                string numberValue = "";

                                // Example: two rows with FirstNamec1 values "A" and "B" and emails
                                // "e1" and "e2" give "A & B" and "e1*e2". The second row's
                                // RowNumber is then marked for deletion.
                                foreach (DataRow d in matchingNames)
                                {
                                    string sis_value = d[compareToSIS].ToString();
                                    //if sisFullValue is empty or the same, do nothing
                                    if (string.IsNullOrEmpty(sisFullValue))
                                    {
                                        sisFullValue = sis_value;
                                    }
                                    else if (!string.IsNullOrEmpty(sis_value)&&!sisFullValue.Contains(sis_value))
                                    {                                        
                                        sisFullValue += " & " + sis_value;  //append
                                    }
                                    else if (sisFullValue.Contains(sis_value))
                                    {
                                        // If this first-name value is already in the combined
                                        // text, the row adds nothing more. That includes skipping
                                        // its email, its number and its deletion mark.
                                        continue;
                                    }
                                    //do the same thing for email and number
                                    string email_value = d[compareEmail].ToString();
                                    if (string.IsNullOrEmpty(emailValue))
                                    {
                                        emailValue = email_value;
                                    }
                                    else if (!string.IsNullOrEmpty(email_value))
                                    {
                                        // Emails are joined with "*", the same marker
                                        // CheckIfMultipleContacts looks for, while names and
                                        // numbers are joined with " & ".
                                        emailValue += "*" + d[compareEmail].ToString();  //append
                                    }
                                    
                                    string number_value = d[compareNumber].ToString();
                                    if (string.IsNullOrEmpty(numberValue))
                                    {
                                        numberValue = number_value;
                                    }
                                    else if (!string.IsNullOrEmpty(number_value))
                                    {
                                        numberValue += " & " + d[compareNumber].ToString();  //append
                                    }
                                    // Only the second row of a pair is marked for deletion. The
                                    // first row keeps the combined values through dr.
                                    if (j > 0)
                                    {
                                        //what we are doing here is making sure that we get all the info 
                                        int temp_row_num = Convert.ToInt16(d["RowNumber"]);
                                        if (!rowIntsToDelete.Contains(temp_row_num))
                                        {
                                            rowIntsToDelete[rowCounterToDelete_counter] = temp_row_num;
                                            rowCounterToDelete_counter++;
                                        }
                                    }
                                    j++;
                                }//end foreach
                                // The combined values go onto dr, the row currently being visited
                                // in dt, rather than onto the copied rows in matchingNames.
                                dr[compareToSIS] = sisFullValue;
                                dr[compareEmail] = emailValue;
                                dr[compareNumber] = numberValue;
                                compareFN = fn_value;
                            }//end if

                        }
                    }//end foreach
                }
                // Recording the key means later rows of the same student, while still consecutive,
                // skip the grouping step.
                compareToStudentRefNum = studentRefNum;
            }
        }//end for each row in dt
        //now we need to match row numbers that are in rowIntsToDelete
        for (int i = 0; i < rowIntsToDelete.Length; i++)
        {
            // The RowNumber values set earlier find the marked rows. Deleted rows are removed for
            // good by the AcceptChanges that follows.
            DataRow[] rowsToDelete = dt.Select("RowNumber = '" + rowIntsToDelete[i].ToString() + "'");
            foreach (DataRow dr in rowsToDelete)
            {
                dr.Delete();
            }
        }
        dt.AcceptChanges();
        return dt;
    }
    /// <summary>
    /// For each data row of the mapping grid, fills the column dropdown and preselects the best
    /// fuzzy match for the incoming header. It then stores the dropdown's text in the matching row
    /// of dt_columnDecisions.
    /// </summary>
    protected void gv_select_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            string incomingField = ((Label)e.Row.FindControl("lbl_incoming_field_name")).Text;
            string studentTable = SqlTableDefinitions.GetAYearTablename("Students");
            string stuContactRefTable = "StuContactRef";
            string stuContactRefOtherTable = "StuContactRefOther";
            //add in more tables if need/want be
            string tables = studentTable + "," + stuContactRefTable + "," + stuContactRefOtherTable + ",Contacts,ContactsPhones";
            // The field definitions from the student, contact-reference, Contacts and
            // ContactsPhones tables are what HeaderFieldFuzzyMatch searches for a column name.
            DataTable dt_fieldDefs = ValdaTo.Import_Utilities.LoadFieldDefsFromTables(tables);
            DropDownList ddl = (DropDownList)e.Row.FindControl("ddl_select");
            System.Data.DataTable dt_getColumnTableNames;
            MySqlConnection con = new MySqlConnection(DataAccess.ConnectionString());
            #region get_extra_info
            dt_getColumnTableNames = GetColumnsFromNeededTables(con); //from new function
            #endregion
            // Items show COLUMN_NAME_TEXT and carry COLUMN_NAME as their value.
            // HeaderFieldFuzzyMatch searches the display text.
            ddl.DataSource = dt_getColumnTableNames;
            ddl.DataTextField = "COLUMN_NAME_TEXT";
            ddl.DataValueField = "COLUMN_NAME";
            ddl.DataBind();
            short selected_index = HeaderFieldFuzzyMatch(ddl, incomingField,dt_fieldDefs);
            ddl.SelectedIndex = selected_index;
            //get the Row of the data set
            String uniqueID = ddl.UniqueID;
            // The grid row index is read from the dropdown's UniqueID rather than from the event
            // arguments.
            char charOccurence = '$';
            int currCharOccurence = 0;
            for (int i = 0; i < uniqueID.Length; i++)
            {
                if (uniqueID[i] == charOccurence)
                {
                    currCharOccurence = currCharOccurence + 1;
                    // Example: if the five characters after the third "$" are "ctl05", characters
                    // 3 and 4 give 5, and subtracting 2 gives row 3 of dt_columnDecisions.
                    if (currCharOccurence == 3)
                    {
                        //get next 5 characters, which will be 'ctl' followed by the two character 'row' number
                        int row = (Convert.ToInt16(uniqueID.Substring(i + 1, 5).Substring(3, 2)) - 2);
                        GetVariableToInsert_v2(ddl.Text, row, con);
                        String userChosenVariable = ddl.Text;
                        dt_columnDecisions.Rows[row]["UserSelectedVariable"] = userChosenVariable;
                        break;
                    }
                }
            }  
        }
    }
    /// <summary>
    /// Pairs a delimiter string with a display name.
    /// </summary>
    public class DelimiterRec
    {
        public string value;
        public string name;
        public DelimiterRec(string in_value, string in_name)
        {
            this.value = in_value;
            this.name = in_name;
        }
    }
    /// <summary>
    /// Lists the two delimiters offered: comma and tab.
    /// </summary>
    List<DelimiterRec> DELIMITER_DIRECTORY = new List<DelimiterRec>
    {
          new DelimiterRec(",", "COMMA"),
          new DelimiterRec("\t", "TAB"),
    };
    /// <summary>
    /// Lists the three quote characters: double quote, single quote and backtick.
    /// </summary>
    List<char> QUOTE_MARK_DIRECTORY = new List<char> { '"', '\'', '`' };
    #region Utils
    //here we will check if any header item matches an existing MySQL column
    //if it does, then set it to that mysql column, and set the label header to 'select' (the first place holder) if not
    public static short HeaderFieldFuzzyMatch(
        DropDownList ddl, 
        string headerItem, 
        DataTable dt_availableFields)
    {
        // Returns the index of the first dropdown item for a column that fuzzily matches the
        // header, or 0 for the placeholder when nothing matches. The dropdown needs at least two
        // items, because Items[1] is read.
        short selected_index = 0;

        bool checkForStudent = ddl.Items[1].Text.Contains(".");// we assume the first row is select - but let's just make sure that it doesn't have a period - which will mean that it is a table
        // A header containing "Contact" in any of the three casings tested limits the search to
        // fields whose TABLE_AND_FIELD contains lowercase "contact", and looks for the " -
        // Contact" label suffix.
        bool checkContact = headerItem.Contains("Contact") || headerItem.Contains("contact") || headerItem.Contains("CONTACT");
        String contactOrStudentCorrectWording = " - Student";
        if (checkContact) contactOrStudentCorrectWording = " - Contact";
        foreach (DataRow dr in dt_availableFields.Rows)
        {
            String columnName = dr["COLUMN_NAME"].ToString();
            if ((dr["TABLE_AND_FIELD"].ToString().Contains("contact") & checkContact) || (!checkContact))
            {
                //this technically only matches first names and last Names because of all the other variables start with contact!!!
                string theColumnName = new string(dr["COLUMN_NAME"].ToString().Where(c => !Char.IsWhiteSpace(c)).ToArray()).ToUpper();
                headerItem = new string(headerItem.Where(c => !Char.IsWhiteSpace(c)).ToArray()).ToUpper();
                bool theMatch = FuzzyMatch(headerItem, theColumnName);
                if (theMatch)
                {//this is where we need to find the ddl_select that matches the theColumnName + mysql element index
                    for (short z = 0; z < ddl.Items.Count; z++)
                    {
                        // The first item whose text contains the column name plus the student or
                        // contact suffix wins, and its index is returned at once.
                        if (ddl.Items[z].Text.Contains(columnName + contactOrStudentCorrectWording))
                        {//ok, so we found the index - now we use that one to set it in the grid
                            return z;
                        }
                    }
                }
            }
        }
        return selected_index;
    }

    /// <summary>
    /// Tests case-insensitively whether every character of column_name appears in stringToSearch in
    /// the same order. For example, "FNAME" matches "FIRSTNAME" at F, N, A, M and E. If either
    /// string is empty, it returns false.
    /// </summary>
    protected static bool FuzzyMatch(String stringToSearch, String column_name)
    {
        var tI = 0;
        var sI = 0;
        var tLen = column_name.Length;
        var sLen = stringToSearch.Length;
        while (tI != tLen && sI != sLen)
        {
            var tC = Char.ToLower(column_name[tI]);
            var sC = Char.ToLower(stringToSearch[sI]);
            if (tC == sC)
            {
                tI++;
            }
            sI++;
        }
        return (tLen != 0 && sLen != 0 && tI == tLen);
    }
    #endregion

    /// <summary>
    /// Stores the chosen number of contacts per line. SplitContactsOnSameLine uses this number to
    /// size and fill contact_row_fields.
    /// </summary>
    protected void ddl_contacts_to_split_SelectedIndexChanged(object sender, EventArgs e)
    {
        total_contacts_we_can_split = Convert.ToInt16(ddl_contacts_to_split.SelectedValue);
    }
}
