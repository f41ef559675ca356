/*
 * Converts the integer term codes defined below into other forms: array columns, display labels,
 * semester or trimester ordinals, and comma-separated lists of related codes. It also reads term
 * data from MySQL. Most methods are plain switch tables over the int constants and keep no state
 * between calls. MapTermToArrayColumn and MapArrayColumnToTerm_CrsType form a pair: the first
 * turns a term into its position within its family, and the second turns that position back into a
 * term. The three database methods take a connection or connection string from the caller. They
 * build per-year or per-building table names through SqlTableDefinitions_Thread_Safe and query
 * through SolviVex.DataAccess_thread_safe.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

using MySqlX.XDevAPI.Common;

using Telerik.Web.UI;
using MySql.Data.MySqlClient;

/// <summary>
/// Holds only static methods and constants, so concurrent callers share nothing here except the
/// connections they pass in.
/// </summary>
public class ScheduleUtils_thread_safe
{
	#region (class-level stuff)

	/// <summary>
	/// Summary:
	///     Identifies the specific term/time-frame that an event is scheduled for to occur in
	///     (TermCode).
	public enum ZenretixTerms
	{
		// Note: do NOT reorder the values in this enum.
		none   = 0,
		Year   = 1,
		Sem1   = 2,
		Sem2   = 3,
		Qtr1   = 4,
		Qtr2   = 5,
		Qtr3   = 6,
		Qtr4   = 7,
		Tri1   = 8,
		Tri2   = 9,
		Tri3   = 10,
		Hex1   = 11,
		Hex2   = 12,
		Hex3   = 13,
		Hex4   = 14,
		Hex5   = 15,
		Hex6   = 16,
		YrTris = 17,
		/// <summary>
		/// Summer jumps to 35, leaving 18 to 34 unused by the enum; GenerateTermDisplayName gives
		/// labels to 18 through 34 and to 36 as exam codes.
		/// </summary>
		Summer = 35,
	}

	/// <summary>
	/// Integer copies of the ZenretixTerms values, one for one, so switch statements and SQL lists
	/// can use plain ints; each constant must keep the same number as its enum member.
	/// </summary>
	public const int none = 0;
	public const int Year = 1;
	public const int Sem1 = 2;
	public const int Sem2 = 3;
	public const int Qtr1 = 4;
	public const int Qtr2 = 5;
	public const int Qtr3 = 6;
	public const int Qtr4 = 7;
	public const int Tri1 = 8;
	public const int Tri2 = 9;
	public const int Tri3 = 10;
	public const int Hex1 = 11;
	public const int Hex2 = 12;
	public const int Hex3 = 13;
	public const int Hex4 = 14;
	public const int Hex5 = 15;
	public const int Hex6 = 16;
	public const int YrTris = 17;
	public const int Summer = 35;

	/// <summary>
	/// Builds a fresh list of the 18 codes on each call, so callers can change it without affecting
	/// later calls; the codes appear in ascending order, ending with Summer at 35.
	/// </summary>
	public static System.Collections.Generic.List<int> GetAllTermsList()
	{
		// note that we do not inlude none.
		return new System.Collections.Generic.List<int> { Year, Sem1, Sem2, Qtr1, Qtr2, Qtr3, Qtr4, Tri1, Tri2, Tri3, Hex1, Hex2, Hex3, Hex4, Hex5, Hex6, YrTris, Summer };
	}

	/// <summary>
	/// Produces "1,2,3,...,17,35" with no spaces, the same comma-separated shape that the term-list
	/// methods below return.
	/// </summary>
	public static string GetAllTermsList_string()
	{
		// note that we do not inlude none.
		return String.Join(",", GetAllTermsList());
	}
	
    /// <summary>
    /// Gives a term's zero-based position within its own family, counting from the family's first
    /// member. For example, Qtr3 gives 2 and Hex5 gives 4. Year, YrTris, none and any unknown code
    /// fall to the default branch and give 0, just as each family's first member does.
    /// </summary>
    public static int MapTermToArrayColumn(int ttype)
	{
		// Starts at 0, so a default result of 0 cannot be told apart from a genuine first-column
		// result.
		int tmp = 0;
		
	    switch (ttype)
	    {

	        case Sem1: 
	            tmp = 0;
                break;
	        case Sem2: 
	            tmp = 1;
                break;
            case Qtr1:
	            tmp = 0;
                break;
	        case Qtr2: 
	            tmp = 1;
                break;
	        case Qtr3: 
	            tmp = 2;
                break;
	        case Qtr4: 
	            tmp = 3;
                break;
	        case Tri1: 
	            tmp = 0;
                break;
	        case Tri2: 
	            tmp = 1;
                break;
            case Tri3:
	            tmp = 2;
                break;
            case Hex1:
	            tmp = 0;
                break;
	        case Hex2: 
	            tmp = 1;
                break;
	        case Hex3: 
	            tmp = 2;
                break;
	        case Hex4: 
	            tmp = 3;
                break;
	        case Hex5: 
	            tmp = 4;
                break;
            case Hex6:
	            tmp = 5;
                break;
	        // Summer has no siblings, so it takes column 0 like a family's first member.
	        case Summer:
                tmp = 0;
                break;
                
	        default:
	            tmp = 0;
	            break;
	    }

        return tmp;
	}

    /// <summary>
    /// Reverses MapTermToArrayColumn when crstermtype is the first code of a family. For example,
    /// MapArrayColumnToTerm_CrsType(Hex1, 3) gives Hex4, which MapTermToArrayColumn maps back to 3.
    /// Later members such as Sem2 or Qtr3 are not matched as crstermtype and return 0. A column
    /// beyond the family's size also leaves 0, because none of the if tests match.
    /// </summary>
    public static int MapArrayColumnToTerm_CrsType(int crstermtype, int theCol)
    {
        int tmp = 0;

        switch (crstermtype)
        {

            case none:
                tmp = 0;
                break;

            // A full-year course is split into two columns, so column 0 and column 1 map to Sem1
            // and Sem2, the same as for a Sem1 course.
            case Year:
            case Sem1:
                if (theCol == 0)
                {
                    tmp = Sem1;
                }
                if (theCol == 1)
                {
                    tmp = Sem2;
                }
                break;
            // The column tests are separate ifs rather than else-ifs; at most one can match
            // because theCol holds a single value.
            case Tri1:
                if (theCol == 0)
                {
                    tmp = Tri1;
                }
                if (theCol == 1)
                {
                    tmp = Tri2;
                }
                if (theCol == 2)
                {
                    tmp = Tri3;
                }
                break;
            case Qtr1:
                if (theCol == 0)
                {
                    tmp = Qtr1;
                }
                if (theCol == 1)
                {
                    tmp = Qtr2;
                }
                if (theCol == 2)
                {
                    tmp = Qtr3;
                }
                if (theCol == 3)
                {
                    tmp = Qtr4;
                }
                break;
            case Hex1:
                if (theCol == 0)
                {
                    tmp = Hex1;
                }
                if (theCol == 1)
                {
                    tmp = Hex2;
                }
                if (theCol == 2)
                {
                    tmp = Hex3;
                }
                if (theCol == 3)
                {
                    tmp = Hex4;
                }
                if (theCol == 4)
                {
                    tmp = Hex5;
                }
                if (theCol == 5)
                {
                    tmp = Hex6;
                }
                break;

            // A YrTris course uses the three trimester columns, so it yields the same terms that
            // Tri1 does for columns 0 to 2.
            case YrTris:
                if (theCol == 0)
                {
                    tmp = Tri1;
                }
                if (theCol == 1)
                {
                    tmp = Tri2;
                }
                if (theCol == 2)
                {
                    tmp = Tri3;
                }
                break;
            // Summer ignores theCol and always yields Summer.
            case Summer:
                tmp = Summer;
                break;

            default:
                tmp = 0;
                break;
        }

        return tmp;
    }

    /// <summary>
    /// Reads the TermCode stored for one section of one course from the table named by
    /// course_section_name. It returns 0 when the section id is out of range, when no row matches,
    /// or when the stored value is NULL. Only the first row's value is used if several rows match.
    /// </summary>
    public static int TermScheduledFor_Alt(string course_section_name, int crsNum, int in_sectionID, int max_sessions_per_course, string connection_string)
        // term code can be assigned by section...
    {
        // The connection is created from the caller's string and handed to
        // RunSqlQuerywithDataTable; this method neither opens nor closes it itself.
        MySqlConnection myConnection = new MySqlConnection(connection_string);

        short tmp = 0;

        // Both bounds are inclusive, so max_sessions_per_course itself is still a valid section
        // id; a value outside the range skips the query, and the method returns 0.
        if (in_sectionID < 0 || in_sectionID > max_sessions_per_course)
        {
            in_sectionID = 0;
        }
        else
        {
            // Table name and numbers are built into the SQL text by concatenation, so
            // course_section_name must be a real table name.
            DataTable dtSelect = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT TermCode FROM " + course_section_name + " WHERE CourseNum = " + crsNum.ToString() + " AND SectionID = " + in_sectionID.ToString() + ";", myConnection);
            if (dtSelect.Rows.Count > 0)
            {
                // A NULL TermCode is reported as 0, the same value as none.
                if (Convert.IsDBNull(dtSelect.Rows[0]["TermCode"]))
                {
                    tmp = 0;
                }
                else
                {
                    // Convert.ToInt16 narrows the value to a short, and the method widens it back
                    // to int on return.
                    tmp = Convert.ToInt16(dtSelect.Rows[0]["TermCode"]);
                }
            }
        }
        return tmp;
    }
    /// <summary>
    /// Any nonzero lock value counts as locked, including 99, which StuTermAndPeriodAreLocked also
    /// accepts.
    /// </summary>
    public static bool StuTermIsLocked(int stuLock)
    {
        return (stuLock == 0 ? false : true);
    }
    
    /// <summary>
    /// Only the exact value 99 means both term and period are locked; every other value, including
    /// 1, returns false.
    /// </summary>
    public static bool StuTermAndPeriodAreLocked(int stuLock)
    {
        return (stuLock == 99 ? true : false);
    }

    /// <summary>
    /// used mainly for course registration
    /// </summary>
    /// <returns></returns>
    public static string GenerateTermDisplayName(int crstermcode, int termcode)
    {
        string strterm = "";

                // Chooses the label first by the course's term type. Only Year and YrTris courses
                // get a label that depends on the actual term; every other course type is labelled
                // by termcode alone.
                switch (crstermcode)
                {
                    // Any termcode other than Sem1 gives "YrS2", including 0 or codes from other
                    // families.
                    case Year:
                        if(termcode == Sem1)
                        {
                            strterm = "YrS1";
                        }else{

                            strterm = "YrS2";
                        }
                        break;
                    // Tri1 and Tri2 are tested explicitly, and everything else, including 0,
                    // becomes "YrT3".
                    case YrTris:
                        if (termcode == Tri1)
                        {
                            strterm = "YrT1";
                        }
                        else if (termcode == Tri2)
                        {
                            strterm = "YrT2";
                        }
                        else
                        {

                            strterm = "YrT3";
                        }
                        break;
                    // Unknown codes, including none and 37 and above, hit the empty default and
                    // leave the result as an empty string.
                    default:
                        switch (termcode)
                        {
                            case Year: strterm = "Year"; break;
                            case Sem1: strterm = "Sem1"; break;
                            case Sem2: strterm = "Sem2"; break;
                            case Qtr1: strterm = "Qtr1"; break;
                            case Qtr2: strterm = "Qtr2"; break;
                            case Qtr3: strterm = "Qtr3"; break;
                            case Qtr4: strterm = "Qtr4"; break;
                            case Tri1: strterm = "Tri1"; break;
                            case Tri2: strterm = "Tri2"; break;
                            case Tri3: strterm = "Tri3"; break;
                            case Hex1: strterm = "Hex1"; break;
                            case Hex2: strterm = "Hex2"; break;
                            case Hex3: strterm = "Hex3"; break;
                            case Hex4: strterm = "Hex4"; break;
                            case Hex5: strterm = "Hex5"; break;
                            case Hex6: strterm = "Hex6"; break;
                            case Summer: strterm = "Summer"; break;
                            // Both 18 and 34 are labelled "Yr Exam"; codes 19 to 33 follow the
                            // same family order as Sem1 to Hex6, and 36 is the exam code for
                            // Summer.
                            case 18:
                            case 34: strterm = "Yr Exam"; break;
                            case 19: strterm = "Sem1 Exam"; break;
                            case 20: strterm = "Sem2 Exam"; break;
                            case 21: strterm = "Qtr1 Exam"; break;
                            case 22: strterm = "Qtr2 Exam"; break;
                            case 23: strterm = "Qtr3 Exam"; break;
                            case 24: strterm = "Qtr4 Exam"; break;
                            case 25: strterm = "Tri1 Exam"; break;
                            case 26: strterm = "Tri2 Exam"; break;
                            case 27: strterm = "Tri3 Exam"; break;
                            case 28: strterm = "Hex1 Exam"; break;
                            case 29: strterm = "Hex2 Exam"; break;
                            case 30: strterm = "Hex3 Exam"; break;
                            case 31: strterm = "Hex4 Exam"; break;
                            case 32: strterm = "Hex5 Exam"; break;
                            case 33: strterm = "Hex6 Exam"; break;
                            case 36: strterm = "Summer Exam"; break;
                            default: break;
                        }
                        break;
                }
            return strterm;
    }

	/// <summary>
	/// Returns true for codes that run in or across the second semester: Year, Sem2, Qtr3, Qtr4,
	/// Tri3, Hex4 to Hex6, YrTris and Summer. It also returns true for none. Tri2 returns false
	/// here. Codes not listed, such as the exam codes 18 to 34, keep the initial false.
	/// </summary>
	public static bool IsSem2Term(int theTermCode)
	{
		bool tmp = false;
		 
	    // The many separate false cases only restate the initial value; what matters is the list
	    // of codes grouped under the true branch.
	    switch (theTermCode)
	    {
	        case Tri1: 
	            tmp = false;
                break;
            case Hex1:
                tmp = false;
                break;
            case Hex2: 
	            tmp = false;
                break;
            case Hex3:
                tmp = false;
                break;
            case Tri2:  
	            tmp = false;
                break;
            case Qtr1:  
	            tmp = false;
                break;
            case Qtr2: 
	            tmp = false;
                break;
	        case Sem1: 
	            tmp = false;
                break;
	        case none:
	        case Year:
	        case Sem2:
	        case Qtr3:
	        case Qtr4:
	        case Tri3:
	        case Hex4:
	        case Hex5:
	        case Hex6:
	        case YrTris:
	        case Summer:
	            tmp = true;
                break;
	    }
		
	    return tmp;
	}

	/// <summary>
	/// Like IsSem2Term, but it moves the boundary to the second trimester, so Tri2 and Hex3 now
	/// return true. none also returns true, and any unlisted code returns false.
	/// </summary>
	public static bool IsTri2orTri3Term(int theTermCode)
	{
		bool tmp = false;
		 
	    switch (theTermCode)
	    {
            case Tri1:
                tmp = false;
                break;
            case Hex1:
                tmp = false;
                break;
            case Hex2:
                tmp = false;
                break;
            case Qtr1:   
			    tmp = false;
                break;
            case Qtr2:  
			    tmp = false;
                break;
            case Sem1:   
			    tmp = false;
                break;
	        case none:
	        case Year:
	        case Sem2:
	        case Qtr3:
	        case Qtr4:
	        case Tri2:
	        case Tri3:
	        case Hex3:
	        case Hex4:
	        case Hex5:
	        case Hex6:
	        case YrTris:
	        case Summer:
	            tmp = true;
                break;
	    }
		
	    return tmp;
	}
	
	/// <summary>
	/// Returns true only for codes that reach the third trimester: Qtr4, Tri3, Hex5, Hex6, and the
	/// whole-year and Summer codes. It also returns true for none. Unlisted codes stay false.
	/// </summary>
	public static bool IsTri3Term(int theTermCode)
	{
		bool tmp = false;
		 
	    switch (theTermCode)
	    {
            case Tri2:
                tmp = false;
                break;
            case Hex1:
                tmp = false;
                break;
            case Hex2:
                tmp = false;
                break;
            case Hex3:
                tmp = false;
                break;
            case Hex4:
                tmp = false;
                break;
            case Qtr1:
                tmp = false;
                break;
            case Qtr2:
                tmp = false;
                break;
            case Qtr3:   
			    tmp = false;
                break;
            case Sem1:   
			    tmp = false;
                break;
            case Sem2:   
			    tmp = false;
                break;
            case Tri1:
                tmp = false;
                break;
	        case none:
	        case Year:
	        case Qtr4:
	        case Tri3:
	        case Hex5:
	        case Hex6:
	        case YrTris:
	        case Summer:
	            tmp = true;
                break;
	    }
		
	    return tmp;
    }

    /// <summary>
    /// Converts a term code into an ordinal under one of four sort schemes chosen by semtrisort.
    /// Scheme 0 groups by semester, with Summer as 3. Scheme 1 groups by trimester, with Summer as
    /// 4. Scheme 2 orders by schedule or grading. Any other value orders by calendar or exam. For
    /// example, Hex4 gives 2 in scheme 0, 2 in scheme 1, 3 in scheme 2 and 4 in the last scheme.
    /// Unknown codes give 0.
    /// </summary>
    public static int DetermineSemTriFromTermCode(int semtrisort, int trm)
    {
        int tmp = 0;

        // YrTris has no case in schemes 0 and 1, so it returns 0 there, while schemes 2 and 3 give
        // it the same ordinal as Year.
        if (semtrisort == 0)
        {
            // this is for semesters
            switch (trm)
            {
                case Year: tmp = 1; break;
                case Sem1: tmp = 1; break;
                case Sem2: tmp = 2; break;
                case Qtr1: tmp = 1; break;
                case Qtr2: tmp = 1; break;
                case Qtr3: tmp = 2; break;
                case Qtr4: tmp = 2; break;
                case Tri1: tmp = 1; break;
                case Tri2: tmp = 1; break;
                case Tri3: tmp = 2; break;
                case Hex1: tmp = 1; break;
                case Hex2: tmp = 1; break;
                case Hex3: tmp = 1; break;
                case Hex4: tmp = 2; break;
                case Hex5: tmp = 2; break;
                case Hex6: tmp = 2; break;
                case Summer: tmp = 3; break;

                default: break;
            }

        }
        else if (semtrisort == 1)
        {
            // This is for trimesters.
            switch (trm)
            {
                case Year: tmp = 1; break;
                case Sem1: tmp = 1; break;
                case Sem2: tmp = 2; break;
                case Qtr1: tmp = 1; break;
                case Qtr2: tmp = 1; break;
                case Qtr3: tmp = 2; break;
                case Qtr4: tmp = 3; break;
                case Tri1: tmp = 1; break;
                case Tri2: tmp = 2; break;
                case Tri3: tmp = 3; break;
                case Hex1: tmp = 1; break;
                case Hex2: tmp = 1; break;
                case Hex3: tmp = 2; break;
                case Hex4: tmp = 2; break;
                case Hex5: tmp = 3; break;
                case Hex6: tmp = 3; break;
                case Summer: tmp = 4; break;

                default: break;
            }
        }
        else if (semtrisort == 2)
        {
            // This is for trimesters sorted by schedule/grading.
            switch (trm)
            {
                // In this scheme, whole-year codes sort after all terms, at 4, and Summer sorts
                // last at 5.
                case Tri1: tmp = 1; break;
                case Tri2: tmp = 2; break;
                case Tri3: tmp = 3; break;
                case Hex1: tmp = 1; break;
                case Hex2: tmp = 1; break;
                case Hex3: tmp = 2; break;
                case Hex4: tmp = 3; break;
                case Hex5: tmp = 3; break;
                case Hex6: tmp = 4; break;
                case Summer: tmp = 5; break;
                case YrTris: tmp = 4; break;
                case Year: tmp = 4; break;
                case Sem1: tmp = 1; break;
                case Sem2: tmp = 3; break;
                case Qtr1: tmp = 1; break;
                case Qtr2: tmp = 2; break;
                case Qtr3: tmp = 3; break;
                case Qtr4: tmp = 4; break;

                default: break;
            }
        }
        else
        {
            // This is for trimesters sorted by calendar/exam.
            switch (trm)
            {
                // The calendar order skips ordinal 2 for the trimesters: Tri1 is 1, Tri2 is 3 and
                // Tri3 is 4. Whole-year codes sit at 6, and Summer sits at 7.
                case Tri1: tmp = 1; break;
                case Tri2: tmp = 3; break;
                case Tri3: tmp = 4; break;
                case Hex1: tmp = 1; break;
                case Hex2: tmp = 2; break;
                case Hex3: tmp = 3; break;
                case Hex4: tmp = 4; break;
                case Hex5: tmp = 5; break;
                case Hex6: tmp = 6; break;
                case Summer: tmp = 7; break;
                case YrTris: tmp = 6; break;
                case Year: tmp = 6; break;
                case Sem1: tmp = 1; break;
                case Sem2: tmp = 4; break;
                case Qtr1: tmp = 1; break;
                case Qtr2: tmp = 2; break;
                case Qtr3: tmp = 4; break;
                case Qtr4: tmp = 5; break;

                default: break;
            }
        }

        // Result 0 means either an unknown code or YrTris under schemes 0 and 1.
        return tmp;
    }

    /// <summary>
    /// Reads the sort scheme for one year and building, for use as semtrisort in
    /// DetermineSemTriFromTermCode. If the admin-info table has no rows, the result is 0, which
    /// selects the semester scheme.
    /// </summary>
    public static int GetSemTriSortPreference(string yearXXYY, int dbBldgNum, MySqlConnection myConnection)
    // this is to allow us use the appropriate system calendar for staff etc. when the calendar is different than what systems is using
    {
        int tmp = 0;
        string adminInfoTable = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("SysInfo_AdminInfo", yearXXYY, dbBldgNum);
        // The query has no WHERE clause, so only the first returned row is used.
        DataTable dtSelect = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT SortScheduleByPreference FROM " + adminInfoTable, myConnection);

        if (dtSelect.Rows.Count > 0)
        {
            // The value goes through ToString before Convert.ToInt32, so the column must hold
            // something that parses as an integer.
            tmp = Convert.ToInt32(dtSelect.Rows[0]["SortScheduleByPreference"].ToString());
        }
        return tmp;
    }

    /// <summary>
    /// Lists every term code that is active during term_code, as a comma-separated string: the term
    /// itself, the longer terms that contain it, and the shorter terms inside it. For example, Sem1
    /// gives Year, Sem1, Qtr1, Qtr2, Tri1, Tri2, Hex1 to Hex3 and YrTris. Tri2 spans both
    /// semesters, so it appears in both semester lists.
    /// </summary>
    public static string GetCurrentTermList(int term_code)
    {
        string tmp = "";

        switch (term_code)
        {
            // Whole-year codes include all codes from 1 through 17 but leave out Summer.
            case Year: 
            case YrTris:
                tmp = "1,2,3,4,5,6,7,8,9,10,11,12,13,14,15,16,17";
                break;
            case Sem1: 
                tmp = "1,2,4,5,8,9,11,12,13,17";
                break;
            case Sem2: 
                tmp = "1,3,6,7,9,10,14,15,16,17";
                break;
            case Qtr1:  
                tmp = "1,2,4,8,11,12,17";
                break;
            case Qtr2:  
                tmp = "1,2,5,8,9,12,13,17";
                break;
            case Qtr3: 
                tmp = "1,3,6,9,10,14,15,17";
                break;
            case Qtr4:  
                tmp = "1,3,7,10,15,16,17";
                break;
            case Tri1:
                tmp = "1,2,4,5,8,11,12,17";
                break;
			case Tri2: 
                tmp = "1,2,3,5,6,9,13,14,17";
                break;
            case Tri3: 
                tmp = "1,3,6,7,10,15,16,17";
                break;
            case Hex1: 
                tmp = "1,2,4,8,11,17";
				break;
			case Hex2: 
                tmp = "1,2,4,5,8,12,17";
                break;
            case Hex3: 
                tmp = "1,2,5,9,13,17";
                break;
            case Hex4: 
                tmp = "1,3,6,9,14,17";
                break;
            case Hex5: 
                tmp = "1,3,6,7,10,15,17";
                break;
            case Hex6: 
                tmp = "1,3,7,10,16,17";
                break;
            // Summer stands alone and overlaps no school-year term.
            case Summer:
                tmp = "35";
                break;
            // An unknown code, including none, gives an empty string, so callers that drop the
            // result into an IN list get no codes.
            default: 
                tmp = "";
                break;
        }

        return tmp;
    }

    /// <summary>
    /// Gives the same lists as GetCurrentTermList, except that Year and YrTris also include Summer
    /// at 35.
    /// </summary>
    public static string GetCurrentTermList_includeSummerInYear(int current_term_code)
    {
        string tmp = "";

        switch (current_term_code)
        {
            case Year:
            case YrTris:
                tmp = "1,2,3,4,5,6,7,8,9,10,11,12,13,14,15,16,17,35";
                break;
            case Sem1:
                tmp = "1,2,4,5,8,9,11,12,13,17";
                break;
            case Sem2:
                tmp = "1,3,6,7,9,10,14,15,16,17";
                break;
            case Qtr1:
                tmp = "1,2,4,8,11,12,17";
                break;
            case Qtr2:
                tmp = "1,2,5,8,9,12,13,17";
                break;
            case Qtr3:
                tmp = "1,3,6,9,10,14,15,17";
                break;
            case Qtr4:
                tmp = "1,3,7,10,15,16,17";
                break;
            case Tri1:
                tmp = "1,2,4,5,8,11,12,17";
                break;
            case Tri2:
                tmp = "1,2,3,5,6,9,13,14,17";
                break;
            case Tri3:
                tmp = "1,3,6,7,10,15,16,17";
                break;
            case Hex1:
                tmp = "1,2,4,8,11,17";
                break;
            case Hex2:
                tmp = "1,2,4,5,8,12,17";
                break;
            case Hex3:
                tmp = "1,2,5,9,13,17";
                break;
            case Hex4:
                tmp = "1,3,6,9,14,17";
                break;
            case Hex5:
                tmp = "1,3,6,7,10,15,17";
                break;
            case Hex6:
                tmp = "1,3,7,10,16,17";
                break;
            case Summer:
                tmp = "35";
                break;
            default:
                tmp = "";
                break;
        }

        return tmp;
    }

    public const short SchedulesLocked_No = 0; // allow change to change type of course...
    public const short SchedulesLocked_All = 1; // no changes
    public const short SchedulesLocked_Sem1 = 2; // Semester 1 only
    public const short SchedulesLocked_Tri1 = 3; // Trimester 1 only
    public const short SchedulesLocked_Tri12 = 4; // Trimester 1 and 2

    /// <summary>
    /// Returns exactly the same list for each code as GetCurrentTermList, including the empty
    /// string for unknown codes.
    /// </summary>
    public static string GetTermCodeListFromDefaultGradeTermCode(int term_code)
    {
        string tmp = "";

        switch (term_code)
        {
            case Year:
            case YrTris:
                tmp = "1,2,3,4,5,6,7,8,9,10,11,12,13,14,15,16,17";
                break;
            case Sem1:
                tmp = "1,2,4,5,8,9,11,12,13,17";
                break;
            case Sem2:
                tmp = "1,3,6,7,9,10,14,15,16,17";
                break;
            case Qtr1:
                tmp = "1,2,4,8,11,12,17";
                break;
            case Qtr2:
                tmp = "1,2,5,8,9,12,13,17";
                break;
            case Qtr3:
                tmp = "1,3,6,9,10,14,15,17";
                break;
            case Qtr4:
                tmp = "1,3,7,10,15,16,17";
                break;
            case Tri1:
                tmp = "1,2,4,5,8,11,12,17";
                break;
            case Tri2:
                tmp = "1,2,3,5,6,9,13,14,17";
                break;
            case Tri3:
                tmp = "1,3,6,7,10,15,16,17";
                break;
            case Hex1:
                tmp = "1,2,4,8,11,17";
                break;
            case Hex2:
                tmp = "1,2,4,5,8,12,17";
                break;
            case Hex3:
                tmp = "1,2,5,9,13,17";
                break;
            case Hex4:
                tmp = "1,3,6,9,14,17";
                break;
            case Hex5:
                tmp = "1,3,6,7,10,15,17";
                break;
            case Hex6:
                tmp = "1,3,7,10,16,17";
                break;
            case Summer:
                tmp = "35";
                break;
            default:
                tmp = "";
                break;
        }

        return tmp;
    }

    /// <summary>
    /// Gives codes grouped by how far into the year a term type reaches. Types that end at the same
    /// point share a list: Sem2, Qtr4, Tri3, Hex6 and the whole-year codes all give 1 through 17.
    /// The lists are not simple overlaps. For example, Qtr3 also includes Qtr1, Qtr2 and Sem1,
    /// which end before Qtr3 starts.
    /// </summary>
    public static string GetTermListNumsFromTermType(int intTermType)
    {
        string tmpTermList = "";

        switch (intTermType)
        {
            // These types all finish at the end of the school year, so every school-year code is
            // included.
            case Year:
            case Sem2:
            case Qtr4:
            case Tri3:
            case Hex6:
            case YrTris:
                tmpTermList = "1,2,3,4,5,6,7,8,9,10,11,12,13,14,15,16,17";
                break;
            case Sem1:
            case Qtr2:
            case Hex3:
                tmpTermList = "1,2,4,5,8,9,11,12,13,17";
                break;
            case Qtr1:
                tmpTermList = "1,2,4,8,11,12,17";
                break;
            // This list is every code from 1 to 17 except Qtr4, Hex6 and Tri3, the terms that run
            // past the end of Qtr3.
            case Qtr3:
                tmpTermList = "1,2,3,4,5,6,8,9,10,11,12,13,14,15,17";
                break;
            case Tri1:
            case Hex2:
                tmpTermList = "1,2,4,5,8,11,12,17";
                break;
            case Tri2:
            case Hex4:
                // This list leaves out the codes that finish only in the final part of the year:
                // Qtr3, Qtr4, Tri3, Hex5 and Hex6.
                tmpTermList = "1,2,3,4,5,6,8,9,11,12,13,14,17";
                break;
            case Hex1:
                tmpTermList = "1,2,4,8,11,17";
                break;
            case Hex5:
                tmpTermList = "1,2,3,4,5,6,7,8,9,10,11,12,13,14,15,17";
                break;
            // Summer is the only type that reaches 35; it also keeps all school-year codes from 1
            // through 17.
            case Summer:
                tmpTermList = "1,2,3,4,5,6,7,8,9,10,11,12,13,14,15,16,17,35";
                break;

            default:
                tmpTermList = "";
                break;
        }

        return tmpTermList;
    }

    /// <summary>
    /// Returns current term list display for admin pages
    /// </summary>
    /// <returns></returns>

    public static string GetCurrentTermList_Admins(int term_code)
    {
        // Extends the GetCurrentTermList lists with the exam codes 18 to 34 that
        // GenerateTermDisplayName labels. For example, Qtr1 adds 18 and 34 (both "Yr Exam"), 19
        // (Sem1 Exam), 21, 25, 28 and 29. There is no default case, so unknown codes return the
        // initial empty string.
        string tmp = "";

        switch (term_code)
        {
            // Whole-year codes get every code from 1 through 34, but not Summer or its exam code
            // 36.
            case Year: 
            case YrTris:
                tmp = "1,2,3,4,5,6,7,8,9,10,11,12,13,14,15,16,17,18,19,20,21,22,23,24,25,26,27,28,29,30,31,32,33,34";
                break;
            case Sem1: 
                tmp = "1,2,4,5,8,9,11,12,13,17,18,19,21,22,25,26,28,29,30,34";
                break;
            case Sem2: 
                tmp = "1,3,6,7,9,10,14,15,16,17,18,20,23,24,26,27,31,32,33,34";
                break;
            case Qtr1:  
                tmp = "1,2,4,8,11,12,17,18,19,21,25,28,29,34"; 
                break;
            case Qtr2:  
                tmp = "1,2,5,8,9,12,13,17,18,19,22,25,26,29,30,34";
                break;
            case Qtr3: 
                tmp = "1,3,6,9,10,14,15,17,18,20,23,26,27,31,32,34"; 
                break;
            case Qtr4:  
                tmp = "1,3,7,10,15,16,17,18,20,24,33,34";
                break;
            case Tri1:
                tmp = "1,2,4,5,8,11,12,17,18,19,21,22,25,28,29,34";
				break;
			case Tri2: 
                tmp = "1,2,3,5,6,9,13,14,17,18,19,22,23,26,27,30,31,34";
                break;
            case Tri3: 
                tmp = "1,3,6,7,10,15,16,17,18,20,23,24,27,32,33,34"; 
                break;
            case Hex1: 
                tmp = "1,2,4,8,11,17,18,19,21,25,28,34";
				break;
			case Hex2: 
                tmp = "1,2,4,5,8,12,17,18,19,21,22,25,29,34";
                break;
            case Hex3: 
                tmp = "1,2,5,9,13,17,18,19,22,26,30,34";
                break;
            case Hex4: 
                tmp = "1,3,6,9,14,17,18,20,23,26,31,34"; 
                break;
            case Hex5: 
                tmp = "1,3,6,7,10,15,17,18,20,23,24,27,32,34";
                break;
            case Hex6: 
                tmp = "1,3,7,10,16,17,18,20,24,27,33,34";
                break;
            // Summer returns only 35 and leaves out its exam code 36.
            case Summer:
                tmp = "35";
                break;
        }

        return tmp;
    }

    /// <summary>
    /// 
    /// </summary>
    /// <param name="myConnection"></param>
    /// <param name="yearXXYY"></param>
    public static DataTable GetAllScheduledTermDetails(MySqlConnection myConnection, string yearXXYY)
    {
        // These two tables are used without year or building parts in their names, while the
        // term-dates table is built separately for each building.
        string termTable = "Static_Terms";
        string crosswalkTable = "static_GradingTermCrosswalk";

        // The buildings table is looked up per school year; each row supplies the building number
        // used to name that building's term-dates table.
        string buildingTablename = SqlTableDefinitions_Thread_Safe.GetAYearTablename("static_buildings", yearXXYY);

        // IFNULL falls back to BuildingNumber when DbBuildingNumber is NULL, so every row yields a
        // number for the table-name builder.
        DataTable dtous = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT b.BuildingNumber, IFNULL(b.DbBuildingNumber,b.BuildingNumber) AS DbBuildingNumber  FROM " + buildingTablename + " b;", myConnection);

        int number_of_rows = dtous.Rows.Count;

        // When there are no buildings, this empty table with no columns is what gets returned, and
        // no second query runs.
        DataTable dtous2 = new DataTable();

        if (number_of_rows > 0)
        {
            string strSql = "";

            // Adds one SELECT per building row and joins them into a single statement, so one
            // round trip covers all buildings.
            for (int i = 0; i < number_of_rows; i++)
            {
                // Convert.ToInt16 requires the building number to fit in a short, and the value is
                // then widened to int.
                int BldgNumber = Convert.ToInt16(dtous.Rows[i]["DbBuildingNumber"]);
                string termDatesTableName = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Sysinfo_TermDates", yearXXYY, BldgNumber);

                // UNION is placed between SELECTs only, never before the first one. Plain UNION
                // also removes duplicate rows, so two buildings with the same DbBuildingNumber
                // produce one set of rows.
                if (strSql.Length > 0)
                {
                    strSql += " UNION ";
                }

                // The building number is written into the SQL as a literal column so each row
                // shows which building's dates it came from. Terms missing a start or end date are
                // filtered out.
                strSql = strSql + "SELECT td.TermCode , tc.TermCodeDesc , tc.TermCodeDescShort , td.StartDate , td.EndDate, tcc.RalvoBexGradingPeriodDescriptorCode, tcc.RalvoBexTermDescriptor_V3, tcc.RalvoBexTermDescriptorName_Alt , tcc.RalvoBexTermDescriptor_NE_V3 , tcc.RalvoBexTermDescriptorName, tcc.ColumnName , tcc.ColumnNameShort , " + BldgNumber + " AS DbBuildingNumber " +
                                    " FROM " + termDatesTableName + " td " +
                                    " JOIN " + termTable + " tc ON (tc.TermCode = td.TermCode) " +
                                    " JOIN " + crosswalkTable + " tcc ON (tcc.ZENRETIXTermCode = td.TermCode) " +
                                    " WHERE StartDate IS NOT NULL AND EndDate IS NOT NULL ";
            }

            // The ORDER BY comes after the last SELECT, so it sorts the combined union result by
            // building and then by term code.
            strSql += " ORDER BY DbBuildingNumber, TermCode";

            dtous2 = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(strSql, myConnection);

            // The table name is set only when the query runs; the empty table returned for zero
            // buildings keeps its default name.
            dtous2.TableName = "GetAllScheduledTermDetails";
        }

        return dtous2;
    }
    #endregion
}
