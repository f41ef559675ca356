/*
 * Works out a student's display names from a data row and runs MySQL queries against tables named
 * per school year and building. LoadStudentTeachers first calls GetCurrentTermInfo to find the
 * terms whose date range contains today. It then lists the student's courses and teachers for
 * those term codes. StuRefNumExistsInDB checks each school year's Students table in turn for a
 * reference number. Every query is built by joining strings and is run through
 * TelmeLio.DataAccess.
 */
using System;

namespace NorleTro
{
public partial class Student : Student_thread_safe
{
/// <summary>
/// Each legal column is trimmed and used when it is non-empty. Otherwise the plain column is used
/// as is, without trimming. For example, a LegalLastName of "  " trims to "", so LastName is used.
/// </summary>
public static void GetLegalNames(System.Data.DataRow datarow, out string the_last_name, out string the_first_name, out string the_middle_name, out string the_suffix_name)
{
String lastname = datarow["LastName"].ToString();
String firstname = datarow["FirstName"].ToString();
String middlename =     datarow["MiddleName"].ToString();
String suffixname = datarow["SuffixName"].ToString();
String legallastname = datarow["LegalLastName"].ToString().Trim();
String legalfirstname = datarow["LegalFirstName"].ToString().Trim();
String legalmiddlename = datarow["LegalMiddleName"].ToString().Trim();
String legalsuffixname = datarow["LegalSuffixName"].ToString().Trim();
// Out parameters must be set on every path, and the middle and suffix branches below assign only
// when a source is non-empty, so these empty defaults are required.
the_middle_name = "";
the_suffix_name = "";

if (legallastname != "")
    the_last_name = legallastname;
else
    the_last_name = lastname;

if (legalfirstname != "")
    the_first_name = legalfirstname;
else
    the_first_name = firstname;

if (legalmiddlename != "")
    the_middle_name = legalmiddlename;
else if (middlename != "")
    the_middle_name = middlename;

if (legalsuffixname != "")
    the_suffix_name = legalsuffixname;
else if (suffixname != "")
    the_suffix_name = suffixname;
}


public static string GetLegalNameLFMS(System.Data.DataRow datarow)
{
string the_last_name = "";
string the_first_name = "";
string the_middle_name = "";
string the_suffix_name = "";
GetLegalNames(datarow, out the_last_name, out the_first_name, out the_middle_name, out the_suffix_name);
// Builds "Last, First Middle Suffix" with single separators, so empty parts leave trailing spaces.
// For example, last "A" and first "B" with no middle or suffix give "A, B  ".
return the_last_name + ", " + the_first_name + ' ' + the_middle_name + ' ' + the_suffix_name;
}



public static System.Data.DataTable LoadStudentTeachers(int student_id)
{
	String table_name_Students = SqlTableDefinitions.GetAYearTablename("Students");
	String table_name_ScheduleGrades = SqlTableDefinitions.GetAYearTablename("ScheduleGrades");
	String table_name_Courses = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");
	String table_name_CourseSections = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections");
	String table_name_sysinfo_teachers = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers");
	System.Data.DataTable dt = GetCurrentTermInfo();
	string terms = "";
	// Joins the codes with commas and then drops the last comma. For example, rows with codes 3
	// and 2 give "3,2," and then "3,2".
	for (int i = 0; i < dt.Rows.Count; i++)
	{
		terms += dt.Rows[i]["CurrentTermCode"].ToString() + ",";
	}
	if (!String.IsNullOrEmpty(terms))
	{
		terms = terms.Substring(0, terms.Length - 1);
	}
	else 
	{
		// When no term covers today, a fixed list of term codes is used, so the IN clause is never
		// empty.
		terms = "1,2,3,4,5,6,7,8,9,10,11,12,13,14,15,16,17,35";
	}

	// DISTINCT removes duplicate rows produced by the joins. The building filter keeps only rows
	// for the current building's license number.
	string query = "SELECT DISTINCT s.StuRefNum , c.CourseNum , c.CourseName , c.CourseTermType , cs.TermCode , cs.Teacher AS TeacherNumber , t.Teacher , t.Email , CONCAT(s.FirstName, ' ', s.LastName) AS FullName FROM " + table_name_Students + " s JOIN " + table_name_ScheduleGrades + " sg ON s.StuRefNum = sg.StuRefNum JOIN " + table_name_Courses + " c ON c.CourseNum = sg.Courses JOIN " + table_name_CourseSections + " cs ON cs.CourseNum = c.CourseNum AND cs.SectionID = sg.Sections JOIN " + table_name_sysinfo_teachers + " t ON cs.Teacher = t.TeacherNumber WHERE s.StudentID = " + student_id + " AND s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + " AND cs.TermCode IN (" + terms + ");";

	return TelmeLio.DataAccess.RunSqlQuerywithDataTable(query);
}

private static System.Data.DataTable GetCurrentTermInfo()
{
	String table_name = SqlTableDefinitions.GetYearAndBuildingNumTablename("Sysinfo_TermDates");
	String table_name_Static_Terms = "Static_Terms";

	/* calculate today's date in Gregorian Calendar */
	string date_of_interest = System.DateTime.Now.Date.Month.ToString() + "/" + System.DateTime.Now.Date.Day.ToString() + "/" + System.DateTime.Now.Date.Year.ToString() ;

	/* Query database */
	string query = "SELECT td.TermCode AS CurrentTermCode , DATE_FORMAT(td.StartDate, '%m/%d/%Y') AS CurrentTermStartDate , DATE_FORMAT(td.EndDate, '%m/%d/%Y') AS CurrentTermEndDate FROM " + table_name + " td JOIN " + table_name_Static_Terms + " s ON td.TermCode = s.TermCode WHERE td.StartDate <= '" + GalmeNia.Common_thread_safe.ReformatDateForMySQL(date_of_interest) + "' AND td.EndDate >= '" + GalmeNia.Common_thread_safe.ReformatDateForMySQL(date_of_interest) + "' AND td.TermCode NOT IN (1,17) ORDER BY td.TermCode DESC;";
	// Term codes 1 and 17 are excluded. The rows come back in descending code order, so the
	// caller's list starts with the highest code.
	System.Data.DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(query);

	return dt;
}

public static bool StuRefNumExistsInDB(long proposed_newStuRefNum)
{
    /* Assume always four digit */
    bool returnVal = false;

    // Checks each year from 2009 to 2027 inclusive and skips years with no data. The loop stops at
    // the first table that holds the number.
    for (int i = 2009; i <= 2027; i++)
    {
        if (SqlGenericFunctions.DoesSchoolYearDataExist(Convert.ToInt16(i)))
        {
            // For 2019, this gives "1920". The modulo with {0:00} padding keeps two digits, so
            // 2009 gives "0910".
            string yearDoubleEntry = String.Format("{0:00}{1:00}", i % 100, (i + 1) % 100);
            string table_name_curr = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearDoubleEntry);
            string query = "SELECT StuRefNum FROM " + table_name_curr + " WHERE StuRefNum = " + proposed_newStuRefNum.ToString()  + ";";
            System.Data.DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(query);
            if (dt.Rows.Count > 0)
            {
                returnVal = true;
                break;
            }
        }

    }

    return returnVal;
}
}
}
