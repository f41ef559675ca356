/*
 * Saves one student's score for a gradebook assignment and writes term grades. FetchSaveScore runs
 * DoSaveScore, which reads a category and assignment number out of the score cell's control id,
 * turns the entered text into a numeric literal or leaves it empty, and issues one DELETE, UPDATE
 * or INSERT against the scores table. Only when that succeeds does FetchSaveScore call DoCalculate
 * and turn each returned row into a SaveScore carrying percentage, letter grade and lock flag.
 * DoSetStuCurFinalGrade takes the first row of a grade table and, by term code and term letter,
 * updates the current or midterm columns, plus the final, in the grades table. Both writers build
 * SQL text, pass it to RunNonQueryTransaction and treat a positive returned count as success.
 */
using FileHelpers;
using TelmeLioProviders;
using ZENRETIXFileHelperRecords;
using AldaTor;
using BririVio;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Globalization;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.Script.Serialization;
using static TeacherClass.UserControls.GPAMethods;

public partial class Scores_assignment_scores : System.Web.UI.Page
{

    public partial class CalculateGrades {

    	/// <summary>
    	/// Builds one to three UPDATE statements for one student's grade in one course section,
    	/// runs them in a single call, and returns true only when the data layer reports more than
    	/// zero rows. Only row 0 of dt is read, so an empty table throws IndexOutOfRangeException
    	/// before any SQL is built, and any further rows are ignored. grade_term_code picks the
    	/// family of columns and grade_term picks current/final versus midterm.
    	/// </summary>
    	protected bool DoSetStuCurFinalGrade(DataTable dt, int course_number, int course_section_id, int grade_term_code, string grade_term)
    	{
    		// Every statement below targets this one table name, resolved from "Gradebook_Grades".
    		string YearAndBuilding = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Grades");

    		string strSQL = "";
    		// These values are concatenated into the SQL text without quotes, so GradesID and
    		// GradeNumber must already be numeric text such as 85 or 92.5. blLocked is written as
    		// "True" or "False". A DBNull in StuRefNum or Locked makes the Convert call throw.
    		string GradesID = dt.Rows[0]["GradesID"].ToString();
    		long StuRefNum = Convert.ToInt64(dt.Rows[0]["StuRefNum"]);
    		bool blLocked = Convert.ToBoolean(dt.Rows[0]["Locked"]);
    		string gradeNum = dt.Rows[0]["GradeNumber"].ToString();


    		// Codes map to column prefixes: 1 and 17 Year, 2–3 Sem1–Sem2, 4–7 Qtr1–Qtr4, 8–10
    		// Tri1–Tri3, 11–16 Hex1–Hex6, 35 Summer, and every other value falls to Exam. Every
    		// branch has the same shape, so a change to the columns in one branch normally needs
    		// the same change in all the others.
    		switch (grade_term_code)
    		{
    			// Full year Final and Midterm
    			case 1:
    			// Code 17 shares the full-year branch with code 1, so both write the Year columns.
    			case 17:
    				// The comparison is ordinal and case-sensitive. Only exactly "C" takes the
    				// current/final path, while "c", null or any other text takes the midterm
    				// path.
    				if (grade_term == "C")
    				{
    					// The current grade and its final lock flag are set in one statement. The
    					// same four-part WHERE (grades record, student, course, section) is
    					// repeated in each statement, so all of them hit the same rows.
    					strSQL += "UPDATE " + YearAndBuilding + " SET YearGradeCurrent = " + gradeNum + ", IsLockedYearGradeFinal = " + blLocked + " WHERE GradesID = " + GradesID + " AND StuRefNum = " + StuRefNum + " AND CourseNumber = " + course_number + " AND SectionID = " + course_section_id + ";";
    					// A locked grade overwrites the final column unconditionally, so saving
    					// while locked copies the current grade into the final.
    					if (blLocked)
    					{
    						strSQL += "UPDATE " + YearAndBuilding + " SET YearGradeFinal = " + gradeNum + " WHERE GradesID = " + GradesID + " AND StuRefNum = " + StuRefNum + " AND CourseNumber = " + course_number + " AND SectionID = " + course_section_id + ";";

    					}
    					else
    					{
    						// When unlocked, the final is refreshed only where it is already
    						// non-zero. With YearGradeFinal = 0 and gradeNum 85 the row keeps 0,
    						// while with YearGradeFinal = 80 it becomes 85. A zero final therefore
    						// stays zero until a locked save writes it.
    						strSQL += "UPDATE " + YearAndBuilding + " SET YearGradeFinal = " + gradeNum + " WHERE YearGradeFinal <> 0 AND GradesID = " + GradesID + " AND StuRefNum = " + StuRefNum + " AND CourseNumber = " + course_number + " AND SectionID = " + course_section_id + ";";
    					}
    				}
    				else
    				{
    					// Any grade_term other than "C" touches only the midterm grade and its
    					// lock flag. No final column is written on this path.
    					strSQL += "UPDATE " + YearAndBuilding + " SET YearGradeMidterm = " + gradeNum + ", IsLockedYearGradeMidTerm = " + blLocked + " WHERE GradesID = " + GradesID + " AND StuRefNum = " + StuRefNum + " AND CourseNumber = " + course_number + " AND SectionID = " + course_section_id + ";";

    				}
    				break;

    			// Sem1 Final and Midterm
    			case 2:
    				// Semester 1 follows the same current, final and midterm pattern as the
    				// full-year branch, using the Sem1 column names.
    				if (grade_term == "C")
    				{
    					strSQL += "UPDATE " + YearAndBuilding + " SET Sem1GradeCurrent = " + gradeNum + ", IsLockedSem1GradeFinal = " + blLocked + " WHERE GradesID = " + GradesID + " AND StuRefNum = " + StuRefNum + " AND CourseNumber = " + course_number + " AND SectionID = " + course_section_id + ";";
    					if (blLocked)
    					{
    						strSQL += "UPDATE " + YearAndBuilding + " SET Sem1GradeFinal = " + gradeNum + " WHERE GradesID = " + GradesID + " AND StuRefNum = " + StuRefNum + " AND CourseNumber = " + course_number + " AND SectionID = " + course_section_id + ";";

    					}
    					else
    					{
    						strSQL += "UPDATE " + YearAndBuilding + " SET Sem1GradeFinal = " + gradeNum + " WHERE Sem1GradeFinal <> 0 AND GradesID = " + GradesID + " AND StuRefNum = " + StuRefNum + " AND CourseNumber = " + course_number + " AND SectionID = " + course_section_id + ";";
    					}
    				}
    				else
    				{
    					strSQL += "UPDATE " + YearAndBuilding + " SET Sem1GradeMidterm = " + gradeNum + ", IsLockedSem1GradeMidTerm = " + blLocked + " WHERE GradesID = " + GradesID + " AND StuRefNum = " + StuRefNum + " AND CourseNumber = " + course_number + " AND SectionID = " + course_section_id + ";";
    				}
    				break;

    			// Sem2 Final and Midterm
    			case 3:
    				if (grade_term == "C")
    				{
    					strSQL += "UPDATE " + YearAndBuilding + " SET Sem2GradeCurrent = " + gradeNum + ", IsLockedSem2GradeFinal = " + blLocked + " WHERE GradesID = " + GradesID + " AND StuRefNum = " + StuRefNum + " AND CourseNumber = " + course_number + " AND SectionID = " + course_section_id + ";";
    					if (blLocked)
    					{
    						strSQL += "UPDATE " + YearAndBuilding + " SET Sem2GradeFinal = " + gradeNum + " WHERE GradesID = " + GradesID + " AND StuRefNum = " + StuRefNum + " AND CourseNumber = " + course_number + " AND SectionID = " + course_section_id + ";";

    					}
    					else
    					{
    						strSQL += "UPDATE " + YearAndBuilding + " SET Sem2GradeFinal = " + gradeNum + " WHERE Sem2GradeFinal <> 0 AND GradesID = " + GradesID + " AND StuRefNum = " + StuRefNum + " AND CourseNumber = " + course_number + " AND SectionID = " + course_section_id + ";";
    					}
    				}
    				else
    				{
    					strSQL += "UPDATE " + YearAndBuilding + " SET Sem2GradeMidterm = " + gradeNum + ", IsLockedSem2GradeMidTerm = " + blLocked + " WHERE GradesID = " + GradesID + " AND StuRefNum = " + StuRefNum + " AND CourseNumber = " + course_number + " AND SectionID = " + course_section_id + ";";

    				}
    				break;


    			// Qtr1 Final and Midterm
    			case 4:
    				// Codes 4 to 7 each map to one quarter, Qtr1 to Qtr4, in this and the next
    				// three branches. Only the column prefix differs between them.
    				if (grade_term == "C")
    				{
    					strSQL += "UPDATE " + YearAndBuilding + " SET Qtr1GradeCurrent = " + gradeNum + ", IsLockedQtr1GradeFinal = " + blLocked + " WHERE GradesID = " + GradesID + " AND StuRefNum = " + StuRefNum + " AND CourseNumber = " + course_number + " AND SectionID = " + course_section_id + ";";
    					if (blLocked)
    					{
    						strSQL += "UPDATE " + YearAndBuilding + " SET Qtr1GradeFinal = " + gradeNum + " WHERE GradesID = " + GradesID + " AND StuRefNum = " + StuRefNum + " AND CourseNumber = " + course_number + " AND SectionID = " + course_section_id + ";";

    					}
    					else
    					{
    						strSQL += "UPDATE " + YearAndBuilding + " SET Qtr1GradeFinal = " + gradeNum + " WHERE Qtr1GradeFinal <> 0 AND GradesID = " + GradesID + " AND StuRefNum = " + StuRefNum + " AND CourseNumber = " + course_number + " AND SectionID = " + course_section_id + ";";
    					}
    				}
    				else
    				{
    					strSQL += "UPDATE " + YearAndBuilding + " SET Qtr1GradeMidterm = " + gradeNum + ", IsLockedQtr1GradeMidTerm = " + blLocked + " WHERE GradesID = " + GradesID + " AND StuRefNum = " + StuRefNum + " AND CourseNumber = " + course_number + " AND SectionID = " + course_section_id + ";";

    				}
    				break;

    			// Qtr2 Final and Midterm
    			case 5:
    				if (grade_term == "C")
    				{
    					strSQL += "UPDATE " + YearAndBuilding + " SET Qtr2GradeCurrent = " + gradeNum + ", IsLockedQtr2GradeFinal = " + blLocked + " WHERE GradesID = " + GradesID + " AND StuRefNum = " + StuRefNum + " AND CourseNumber = " + course_number + " AND SectionID = " + course_section_id + ";";
    					if (blLocked)
    					{
    						strSQL += "UPDATE " + YearAndBuilding + " SET Qtr2GradeFinal = " + gradeNum + " WHERE GradesID = " + GradesID + " AND StuRefNum = " + StuRefNum + " AND CourseNumber = " + course_number + " AND SectionID = " + course_section_id + ";";

    					}
    					else
    					{
    						strSQL += "UPDATE " + YearAndBuilding + " SET Qtr2GradeFinal = " + gradeNum + " WHERE Qtr2GradeFinal <> 0 AND GradesID = " + GradesID + " AND StuRefNum = " + StuRefNum + " AND CourseNumber = " + course_number + " AND SectionID = " + course_section_id + ";";
    					}
    				}
    				else
    				{
    					strSQL += "UPDATE " + YearAndBuilding + " SET Qtr2GradeMidterm = " + gradeNum + ", IsLockedQtr2GradeMidTerm = " + blLocked + " WHERE GradesID = " + GradesID + " AND StuRefNum = " + StuRefNum + " AND CourseNumber = " + course_number + " AND SectionID = " + course_section_id + ";";
    				}
    				break;

    			// Qtr3 Final and Midterm
    			case 6:
    				if (grade_term == "C")
    				{
    					strSQL += "UPDATE " + YearAndBuilding + " SET Qtr3GradeCurrent = " + gradeNum + ", IsLockedQtr3GradeFinal = " + blLocked + " WHERE GradesID = " + GradesID + " AND StuRefNum = " + StuRefNum + " AND CourseNumber = " + course_number + " AND SectionID = " + course_section_id + ";";
    					if (blLocked)
    					{
    						strSQL += "UPDATE " + YearAndBuilding + " SET Qtr3GradeFinal = " + gradeNum + " WHERE GradesID = " + GradesID + " AND StuRefNum = " + StuRefNum + " AND CourseNumber = " + course_number + " AND SectionID = " + course_section_id + ";";

    					}
    					else
    					{
    						strSQL += "UPDATE " + YearAndBuilding + " SET Qtr3GradeFinal = " + gradeNum + " WHERE Qtr3GradeFinal <> 0 AND GradesID = " + GradesID + " AND StuRefNum = " + StuRefNum + " AND CourseNumber = " + course_number + " AND SectionID = " + course_section_id + ";";
    					}
    				}
    				else
    				{
    					strSQL += "UPDATE " + YearAndBuilding + " SET Qtr3GradeMidterm = " + gradeNum + ", IsLockedQtr3GradeMidTerm = " + blLocked + " WHERE GradesID = " + GradesID + " AND StuRefNum = " + StuRefNum + " AND CourseNumber = " + course_number + " AND SectionID = " + course_section_id + ";";
    				}
    				break;

    			// Qtr4 Final and Midterm
    			case 7:
    				if (grade_term == "C")
    				{
    					strSQL += "UPDATE " + YearAndBuilding + " SET Qtr4GradeCurrent = " + gradeNum + ", IsLockedQtr4GradeFinal = " + blLocked + " WHERE GradesID = " + GradesID + " AND StuRefNum = " + StuRefNum + " AND CourseNumber = " + course_number + " AND SectionID = " + course_section_id + ";";
    					if (blLocked)
    					{
    						strSQL += "UPDATE " + YearAndBuilding + " SET Qtr4GradeFinal = " + gradeNum + " WHERE GradesID = " + GradesID + " AND StuRefNum = " + StuRefNum + " AND CourseNumber = " + course_number + " AND SectionID = " + course_section_id + ";";

    					}
    					else
    					{
    						strSQL += "UPDATE " + YearAndBuilding + " SET Qtr4GradeFinal = " + gradeNum + " WHERE Qtr4GradeFinal <> 0 AND GradesID = " + GradesID + " AND StuRefNum = " + StuRefNum + " AND CourseNumber = " + course_number + " AND SectionID = " + course_section_id + ";";
    					}
    				}
    				else
    				{
    					strSQL += "UPDATE " + YearAndBuilding + " SET Qtr4GradeMidterm = " + gradeNum + ", IsLockedQtr4GradeMidTerm = " + blLocked + " WHERE GradesID = " + GradesID + " AND StuRefNum = " + StuRefNum + " AND CourseNumber = " + course_number + " AND SectionID = " + course_section_id + ";";

    				}
    				break;

    			// Trimester 1 Final and Midterm
    			case 8:
    				// Codes 8 to 10 cover trimesters Tri1 to Tri3 with the same three-update
    				// pattern.
    				if (grade_term == "C")
    				{
    					strSQL += "UPDATE " + YearAndBuilding + " SET Tri1GradeCurrent = " + gradeNum + ", IsLockedTri1GradeFinal = " + blLocked + " WHERE GradesID = " + GradesID + " AND StuRefNum = " + StuRefNum + " AND CourseNumber = " + course_number + " AND SectionID = " + course_section_id + ";";
    					if (blLocked)
    					{
    						strSQL += "UPDATE " + YearAndBuilding + " SET Tri1GradeFinal = " + gradeNum + " WHERE GradesID = " + GradesID + " AND StuRefNum = " + StuRefNum + " AND CourseNumber = " + course_number + " AND SectionID = " + course_section_id + ";";
    					}
    					else
    					{
    						strSQL += "UPDATE " + YearAndBuilding + " SET Tri1GradeFinal = " + gradeNum + " WHERE Tri1GradeFinal <> 0 AND GradesID = " + GradesID + " AND StuRefNum = " + StuRefNum + " AND CourseNumber = " + course_number + " AND SectionID = " + course_section_id + ";";
    					}
    				}
    				else
    				{
    					strSQL += "UPDATE " + YearAndBuilding + " SET Tri1GradeMidterm = " + gradeNum + ", IsLockedTri1GradeMidTerm = " + blLocked + " WHERE GradesID = " + GradesID + " AND StuRefNum = " + StuRefNum + " AND CourseNumber = " + course_number + " AND SectionID = " + course_section_id + ";";
    				}
    				break;

    			// Trimester 2 Final and Midterm
    			case 9:
    				if (grade_term == "C")
    				{
    					strSQL += "UPDATE " + YearAndBuilding + " SET Tri2GradeCurrent = " + gradeNum + ", IsLockedTri2GradeFinal = " + blLocked + " WHERE GradesID = " + GradesID + " AND StuRefNum = " + StuRefNum + " AND CourseNumber = " + course_number + " AND SectionID = " + course_section_id + ";";
    					if (blLocked)
    					{
    						strSQL += "UPDATE " + YearAndBuilding + " SET Tri2GradeFinal = " + gradeNum + " WHERE GradesID = " + GradesID + " AND StuRefNum = " + StuRefNum + " AND CourseNumber = " + course_number + " AND SectionID = " + course_section_id + ";";
    					}
    					else
    					{
    						strSQL += "UPDATE " + YearAndBuilding + " SET Tri2GradeFinal = " + gradeNum + " WHERE Tri2GradeFinal <> 0 AND GradesID = " + GradesID + " AND StuRefNum = " + StuRefNum + " AND CourseNumber = " + course_number + " AND SectionID = " + course_section_id + ";";
    					}
    				}
    				else
    				{
    					strSQL += "UPDATE " + YearAndBuilding + " SET Tri2GradeMidterm = " + gradeNum + ", IsLockedTri2GradeMidTerm = " + blLocked + " WHERE GradesID = " + GradesID + " AND StuRefNum = " + StuRefNum + " AND CourseNumber = " + course_number + " AND SectionID = " + course_section_id + ";";
    				}
    				break;


    			// Trimester 3 Final and Midterm
    			case 10:
    				if (grade_term == "C")
    				{
    					strSQL += "UPDATE " + YearAndBuilding + " SET Tri3GradeCurrent = " + gradeNum + ", IsLockedTri3GradeFinal = " + blLocked + " WHERE GradesID = " + GradesID + " AND StuRefNum = " + StuRefNum + " AND CourseNumber = " + course_number + " AND SectionID = " + course_section_id + ";";
    					if (blLocked)
    					{
    						strSQL += "UPDATE " + YearAndBuilding + " SET Tri3GradeFinal = " + gradeNum + " WHERE GradesID = " + GradesID + " AND StuRefNum = " + StuRefNum + " AND CourseNumber = " + course_number + " AND SectionID = " + course_section_id + ";";
    					}
    					else
    					{
    						strSQL += "UPDATE " + YearAndBuilding + " SET Tri3GradeFinal = " + gradeNum + " WHERE Tri3GradeFinal <> 0 AND GradesID = " + GradesID + " AND StuRefNum = " + StuRefNum + " AND CourseNumber = " + course_number + " AND SectionID = " + course_section_id + ";";
    					}
    				}
    				else
    				{
    					strSQL += "UPDATE " + YearAndBuilding + " SET Tri3GradeMidterm = " + gradeNum + ", IsLockedTri3GradeMidTerm = " + blLocked + " WHERE GradesID = " + GradesID + " AND StuRefNum = " + StuRefNum + " AND CourseNumber = " + course_number + " AND SectionID = " + course_section_id + ";";
    				}
    				break;

    			// Hex1 Final and Midterm
    			case 11:
    				// Codes 11 to 16 cover the Hex1 to Hex6 columns, one code per prefix in order.
    				if (grade_term == "C")
    				{
    					strSQL += "UPDATE " + YearAndBuilding + " SET Hex1GradeCurrent = " + gradeNum + ", IsLockedHex1GradeFinal = " + blLocked + " WHERE GradesID = " + GradesID + " AND StuRefNum = " + StuRefNum + " AND CourseNumber = " + course_number + " AND SectionID = " + course_section_id + ";";
    					if (blLocked)
    					{
    						strSQL += "UPDATE " + YearAndBuilding + " SET Hex1GradeFinal = " + gradeNum + " WHERE GradesID = " + GradesID + " AND StuRefNum = " + StuRefNum + " AND CourseNumber = " + course_number + " AND SectionID = " + course_section_id + ";";
    					}
    					else
    					{
    						strSQL += "UPDATE " + YearAndBuilding + " SET Hex1GradeFinal = " + gradeNum + " WHERE Hex1GradeFinal <> 0 AND GradesID = " + GradesID + " AND StuRefNum = " + StuRefNum + " AND CourseNumber = " + course_number + " AND SectionID = " + course_section_id + ";";
    					}
    				}
    				else
    				{
    					strSQL += "UPDATE " + YearAndBuilding + " SET Hex1GradeMidterm = " + gradeNum + ", IsLockedHex1GradeMidTerm = " + blLocked + " WHERE GradesID = " + GradesID + " AND StuRefNum = " + StuRefNum + " AND CourseNumber = " + course_number + " AND SectionID = " + course_section_id + ";";
    				}
    				break;

    			// Hex2 Final and Midterm
    			case 12:
    				if (grade_term == "C")
    				{
    					strSQL += "UPDATE " + YearAndBuilding + " SET Hex2GradeCurrent = " + gradeNum + ", IsLockedHex2GradeFinal = " + blLocked + " WHERE GradesID = " + GradesID + " AND StuRefNum = " + StuRefNum + " AND CourseNumber = " + course_number + " AND SectionID = " + course_section_id + ";";
    					if (blLocked)
    					{
    						strSQL += "UPDATE " + YearAndBuilding + " SET Hex2GradeFinal = " + gradeNum + " WHERE GradesID = " + GradesID + " AND StuRefNum = " + StuRefNum + " AND CourseNumber = " + course_number + " AND SectionID = " + course_section_id + ";";
    					}
    					else
    					{
    						strSQL += "UPDATE " + YearAndBuilding + " SET Hex2GradeFinal = " + gradeNum + " WHERE Hex2GradeFinal <> 0 AND GradesID = " + GradesID + " AND StuRefNum = " + StuRefNum + " AND CourseNumber = " + course_number + " AND SectionID = " + course_section_id + ";";
    					}
    				}
    				else
    				{
    					strSQL += "UPDATE " + YearAndBuilding + " SET Hex2GradeMidterm = " + gradeNum + ", IsLockedHex2GradeMidTerm = " + blLocked + " WHERE GradesID = " + GradesID + " AND StuRefNum = " + StuRefNum + " AND CourseNumber = " + course_number + " AND SectionID = " + course_section_id + ";";
    				}
    				break;

    			// Hex3 Final and Midterm
    			case 13:
    				if (grade_term == "C")
    				{
    					strSQL += "UPDATE " + YearAndBuilding + " SET Hex3GradeCurrent = " + gradeNum + ", IsLockedHex3GradeFinal = " + blLocked + " WHERE GradesID = " + GradesID + " AND StuRefNum = " + StuRefNum + " AND CourseNumber = " + course_number + " AND SectionID = " + course_section_id + ";";
    					if (blLocked)
    					{
    						strSQL += "UPDATE " + YearAndBuilding + " SET Hex3GradeFinal = " + gradeNum + " WHERE GradesID = " + GradesID + " AND StuRefNum = " + StuRefNum + " AND CourseNumber = " + course_number + " AND SectionID = " + course_section_id + ";";
    					}
    					else
    					{
    						strSQL += "UPDATE " + YearAndBuilding + " SET Hex3GradeFinal = " + gradeNum + " WHERE Hex3GradeFinal <> 0 AND GradesID = " + GradesID + " AND StuRefNum = " + StuRefNum + " AND CourseNumber = " + course_number + " AND SectionID = " + course_section_id + ";";
    					}
    				}
    				else
    				{
    					strSQL += "UPDATE " + YearAndBuilding + " SET Hex3GradeMidterm = " + gradeNum + ", IsLockedHex3GradeMidTerm = " + blLocked + " WHERE GradesID = " + GradesID + " AND StuRefNum = " + StuRefNum + " AND CourseNumber = " + course_number + " AND SectionID = " + course_section_id + ";";
    				}
    				break;

    			// Hex4 Final and Midterm
    			case 14:
    				if (grade_term == "C")
    				{
    					strSQL += "UPDATE " + YearAndBuilding + " SET Hex4GradeCurrent = " + gradeNum + ", IsLockedHex4GradeFinal = " + blLocked + " WHERE GradesID = " + GradesID + " AND StuRefNum = " + StuRefNum + " AND CourseNumber = " + course_number + " AND SectionID = " + course_section_id + ";";
    					if (blLocked)
    					{
    						strSQL += "UPDATE " + YearAndBuilding + " SET Hex4GradeFinal = " + gradeNum + " WHERE GradesID = " + GradesID + " AND StuRefNum = " + StuRefNum + " AND CourseNumber = " + course_number + " AND SectionID = " + course_section_id + ";";
    					}
    					else
    					{
    						strSQL += "UPDATE " + YearAndBuilding + " SET Hex4GradeFinal = " + gradeNum + " WHERE Hex4GradeFinal <> 0 AND GradesID = " + GradesID + " AND StuRefNum = " + StuRefNum + " AND CourseNumber = " + course_number + " AND SectionID = " + course_section_id + ";";
    					}
    				}
    				else
    				{
    					strSQL += "UPDATE " + YearAndBuilding + " SET Hex4GradeMidterm = " + gradeNum + ", IsLockedHex4GradeMidTerm = " + blLocked + " WHERE GradesID = " + GradesID + " AND StuRefNum = " + StuRefNum + " AND CourseNumber = " + course_number + " AND SectionID = " + course_section_id + ";";
    				}
    				break;

    			// Hex5 Final and Midterm
    			case 15:
    				if (grade_term == "C")
    				{
    					strSQL += "UPDATE " + YearAndBuilding + " SET Hex5GradeCurrent = " + gradeNum + ", IsLockedHex5GradeFinal = " + blLocked + " WHERE GradesID = " + GradesID + " AND StuRefNum = " + StuRefNum + " AND CourseNumber = " + course_number + " AND SectionID = " + course_section_id + ";";
    					if (blLocked)
    					{
    						strSQL += "UPDATE " + YearAndBuilding + " SET Hex5GradeFinal = " + gradeNum + " WHERE GradesID = " + GradesID + " AND StuRefNum = " + StuRefNum + " AND CourseNumber = " + course_number + " AND SectionID = " + course_section_id + ";";
    					}
    					else
    					{
    						strSQL += "UPDATE " + YearAndBuilding + " SET Hex5GradeFinal = " + gradeNum + " WHERE Hex5GradeFinal <> 0 AND GradesID = " + GradesID + " AND StuRefNum = " + StuRefNum + " AND CourseNumber = " + course_number + " AND SectionID = " + course_section_id + ";";
    					}
    				}
    				else
    				{
    					strSQL += "UPDATE " + YearAndBuilding + " SET Hex5GradeMidterm = " + gradeNum + ", IsLockedHex5GradeMidTerm = " + blLocked + " WHERE GradesID = " + GradesID + " AND StuRefNum = " + StuRefNum + " AND CourseNumber = " + course_number + " AND SectionID = " + course_section_id + ";";
    				}
    				break;

    			// Hex6 Final and Midterm
    			case 16:
    				if (grade_term == "C")
    				{
    					strSQL += "UPDATE " + YearAndBuilding + " SET Hex6GradeCurrent = " + gradeNum + ", IsLockedHex6GradeFinal = " + blLocked + " WHERE GradesID = " + GradesID + " AND StuRefNum = " + StuRefNum + " AND CourseNumber = " + course_number + " AND SectionID = " + course_section_id + ";";
    					if (blLocked)
    					{
    						strSQL += "UPDATE " + YearAndBuilding + " SET Hex6GradeFinal = " + gradeNum + " WHERE GradesID = " + GradesID + " AND StuRefNum = " + StuRefNum + " AND CourseNumber = " + course_number + " AND SectionID = " + course_section_id + ";";
    					}
    					else
    					{
    						strSQL += "UPDATE " + YearAndBuilding + " SET Hex6GradeFinal = " + gradeNum + " WHERE Hex6GradeFinal <> 0 AND GradesID = " + GradesID + " AND StuRefNum = " + StuRefNum + " AND CourseNumber = " + course_number + " AND SectionID = " + course_section_id + ";";
    					}
    				}
    				else
    				{
    					strSQL += "UPDATE " + YearAndBuilding + " SET Hex6GradeMidterm = " + gradeNum + ", IsLockedHex6GradeMidTerm = " + blLocked + " WHERE GradesID = " + GradesID + " AND StuRefNum = " + StuRefNum + " AND CourseNumber = " + course_number + " AND SectionID = " + course_section_id + ";";
    				}
    				break;

    			// Summer Final and Midterm
    			case 35:
    				// Code 35 is the only code above 17 with its own branch. Codes 18 to 34 and
    				// anything above 35 reach default.
    				if (grade_term == "C")
    				{
    					strSQL += "UPDATE " + YearAndBuilding + " SET SummerGradeCurrent = " + gradeNum + ", IsLockedSummerGradeFinal = " + blLocked + " WHERE GradesID = " + GradesID + " AND StuRefNum = " + StuRefNum + " AND CourseNumber = " + course_number + " AND SectionID = " + course_section_id + ";";
    					if (blLocked)
    					{
    						strSQL += "UPDATE " + YearAndBuilding + " SET SummerGradeFinal = " + gradeNum + " WHERE GradesID = " + GradesID + " AND StuRefNum = " + StuRefNum + " AND CourseNumber = " + course_number + " AND SectionID = " + course_section_id + ";";
    					}
    					else
    					{
    						strSQL += "UPDATE " + YearAndBuilding + " SET SummerGradeFinal = " + gradeNum + " WHERE SummerGradeFinal <> 0 AND GradesID = " + GradesID + " AND StuRefNum = " + StuRefNum + " AND CourseNumber = " + course_number + " AND SectionID = " + course_section_id + ";";
    					}
    				}
    				else
    				{
    					strSQL += "UPDATE " + YearAndBuilding + " SET SummerGradeMidterm = " + gradeNum + ", IsLockedSummerGradeMidTerm = " + blLocked + " WHERE GradesID = " + GradesID + " AND StuRefNum = " + StuRefNum + " AND CourseNumber = " + course_number + " AND SectionID = " + course_section_id + ";";
    				}
    				break;

    			default:
    				// Unmatched codes, including 0 and negative values, write the Exam columns. An
    				// unexpected code therefore still produces SQL instead of skipping the update.
    				if (grade_term == "C")
    				{
    					strSQL += "UPDATE " + YearAndBuilding + " SET ExamGradeCurrent = " + gradeNum + ", IsLockedExamGradeFinal = " + blLocked + " WHERE GradesID = " + GradesID + " AND StuRefNum = " + StuRefNum + " AND CourseNumber = " + course_number + " AND SectionID = " + course_section_id + ";";
    					if (blLocked)
    					{
    						strSQL += "UPDATE " + YearAndBuilding + " SET ExamGradeFinal = " + gradeNum + " WHERE GradesID = " + GradesID + " AND StuRefNum = " + StuRefNum + " AND CourseNumber = " + course_number + " AND SectionID = " + course_section_id + ";";
    					}
    					else
    					{
    						strSQL += "UPDATE " + YearAndBuilding + " SET ExamGradeFinal = " + gradeNum + " WHERE ExamGradeFinal <> 0 AND GradesID = " + GradesID + " AND StuRefNum = " + StuRefNum + " AND CourseNumber = " + course_number + " AND SectionID = " + course_section_id + ";";
    					}
    				}
    				else
    				{
    					strSQL += "UPDATE " + YearAndBuilding + " SET ExamGradeMidterm = " + gradeNum + ", IsLockedExamGradeMidTerm = " + blLocked + " WHERE GradesID = " + GradesID + " AND StuRefNum = " + StuRefNum + " AND CourseNumber = " + course_number + " AND SectionID = " + course_section_id + ";";
    				}
    				break;
    		}




    		string strSql = strSQL;
    		int rows = 0;

    		if (strSql != "")
    		{
    			// All statements built above go to the data layer as one semicolon-separated batch
    			// in a single RunNonQueryTransaction call.
    			rows = TelmeLio.DataAccess.RunNonQueryTransaction(strSql);
    		}

    		// A returned count of zero yields false, for example when no row matches the four
    		// keys. The caller sees only the boolean, not which statement matched.
    		if (rows > 0)
    		{
    			return true;
    		}
    		else
    		{
    			return false;
    		}
    	}
    }

    /// <summary>
    /// SaveScore both performs the save and is the item type of the list that FetchSaveScore
    /// returns, which is why its methods build new SaveScore objects with initializers. Inheriting
    /// CalculateGrades gives it access to protected members such as DoSetStuCurFinalGrade.
    /// </summary>
    public class SaveScore : CalculateGrades
	{
        /// <summary>
        /// Saves the score, then recalculates. It returns one item per DataCalculate row with
        /// percent, grade and locked as strings, or a single item whose saved is "False" when
        /// DoSaveScore fails. grade_term and midterm_date are not used by the save and are only
        /// passed on to DoCalculate. Because DoSaveScore returns true when there is nothing to
        /// write, clearing a cell that had no stored score still triggers recalculation.
        /// </summary>
        public List<SaveScore> FetchSaveScore(long StuRefNum, 
        	string assignScoreTextBox, int course_number, 
        	int course_section_id, int grade_term_code, 
        	string grade_term, string midterm_date, string theScore)
        {
            var saveScoreResults = new List<SaveScore>();
            // DoCalculate is called only after DoSaveScore has sent its statements and reported
            // success.
            if (DoSaveScore(StuRefNum, assignScoreTextBox, course_number, course_section_id, grade_term_code, theScore))
            {

                // Each returned row must have PercentageDisplay, GradeLetter and Locked columns,
                // or the DataRow indexer throws ArgumentException. Items built here leave saved
                // unset.
                saveScoreResults = DoCalculate(StuRefNum, course_number,
                    course_section_id, grade_term_code, grade_term, midterm_date).Rows.Cast<DataRow>().Select(row => new SaveScore
                    {
                        percent = row["PercentageDisplay"].ToString(),
                        grade = row["GradeLetter"].ToString(),
                        locked = row["Locked"].ToString()
                    }).ToList();
            }
            else
            {
                // Failure still returns a list, with exactly one item. The caller tells it apart
                // from success by saved being "False".
                saveScoreResults.Add(new SaveScore
                {
                    saved = "False"
                });
            }
            
            return saveScoreResults;

        }

        /// <summary>
        /// Writes one score cell. The control id in assignScoreTextBox encodes the category and
        /// assignment numbers, and the section's teacher number is used to look up an existing
        /// score record. theScore becomes a numeric literal or stays empty. The method returns
        /// false when the text fails to parse or the data layer reports no rows. It returns true
        /// when there is nothing to write.
        /// </summary>
        protected bool DoSaveScore(long StuRefNum, string assignScoreTextBox, int course_number, int course_section_id, int grade_term_code, string theScore)
        {

            string YearAndBuilding = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Scores");
            // The teacher number is needed only for the lookup of existing score records further
            // down.
            int teacher_num = Gradebook.GetCourseSectionTeacherNumber(course_number, course_section_id);

            string append_update = "";
            string append_insert = "";
            string append_delete = "";
            string score = "";
            int col, row;
            int ScoreID = 0;

           
            // Everything up to and including the first "score_" is cut off and the prefix is put
            // back. For "grid_score_3X12Y5", IndexOf gives 5, the cut starts at 11 and leaves
            // "3X12Y5", and the string becomes "score_3X12Y5".
            int ID = assignScoreTextBox.IndexOf("score_");
            int temp01 = "score_".Length;            
            assignScoreTextBox = assignScoreTextBox.Substring(ID + temp01, (assignScoreTextBox.Length - (ID + temp01)));
            assignScoreTextBox = "score_" + assignScoreTextBox;

            if (assignScoreTextBox.Contains("score_"))
            {
                // The category number is the text between "score_" and the first "X". In
                // "score_3X12Y5", temp2 is 7, so temp5 = 7 - 6 = 1 and row = 3.
                int temp1 = "score_".Length;
                int temp2 = assignScoreTextBox.IndexOf("X");
                int temp3 = temp2 + 1;
                int temp5 = temp2 - temp1;
                
                row = Convert.ToInt32(assignScoreTextBox.Substring(temp1, temp5));
               
                int temp4 = temp3;
                // The assignment number runs from just after "X" up to the first "Y". Here
                // IndexOf("Y") is 10, so temp6 = 10 - 8 = 2 and col = 12, and any text after "Y"
                // is ignored. A missing X or Y makes a length negative so Substring throws, and
                // non-digits make Convert.ToInt32 throw.
                int temp6 = (assignScoreTextBox.IndexOf("Y") - temp4);

               
                col = Convert.ToInt32(assignScoreTextBox.Substring(temp4, temp6));
                
                // The DataTable filter picks this student's stored score, matching row as
                // CategoryID and col as AssignmentID.
                DataRow[] dr = Gradebook.GetAssignmentScoreInfo(teacher_num, course_number, course_section_id,
                    grade_term_code).Select("StuRefNum = " + StuRefNum + " AND CategoryID = " + row + " AND AssignmentID = " + col + "");
                
                // When several records match, only the first ScoresID is used. No match leaves
                // ScoreID at 0, which sends the code down the insert path.
                if (dr.Length != 0)
                {

                    ScoreID = Convert.ToInt32(dr[0]["ScoresID"]);
                }
                else
                {
                    ScoreID = 0;
                }

                // A null theScore throws NullReferenceException here.
                score = theScore.ToString();

                // Trimming and upper-casing let input such as " lx " match the "LX" code below.
                score = score.Trim();
                score = score.ToUpper();

                // Recognised letter codes are replaced by fixed numeric values and stored in the
                // same Score column as ordinary scores. Any other text goes on to parsing
                // unchanged.
                switch (score)
                {
                    case "X":
                        score = "99999";
                        break;
                    case "LX":
                        score = "99998";
                        break;
                    case "LI":
                        score = "99997";
                        break;
                    case "M":
                        score = "99996";
                        break;
                    case "MI":
                        score = "99995";
                        break;
                    case "HI":
                        score = "99994";
                        break;
                    case "P":
                        score = "99993";
                        break;
                    case "I":
                        score = "99992";
                        break;
                    case "E":
                        score = "99991";
                        break;
                    case "MT":
                        score = "99990";
                        break;
                    case "A":
                        score = "99989";
                        break;
                    case "N":
                        score = "99988";
                        break;
                    case "C":
                        score = "99987";
                        break;
                }

                // An empty score is not parsed. It means the cell is being cleared, which is
                // handled below as a delete or a no-op.
                if (score != "")
                {
                    decimal parsedScore;
                    // Only a leading sign and a decimal point are allowed, with "." as the
                    // separator whatever the server culture. So "85.5" and "-3" pass, while
                    // "1,000", "1e3" or "abc" make the method return false before any SQL is
                    // built.
                    if (!decimal.TryParse(score, NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out parsedScore))
                    {
                        return false;
                    }
                    // Re-rendering the parsed value keeps the literal in invariant form: "+07.50"
                    // becomes "7.50", and the code values above come back as the same digits.
                    score = parsedScore.ToString(CultureInfo.InvariantCulture);
                }

                // An existing record with a value is updated, and an existing record with empty
                // input is deleted. No record with a value gets a new row, and no record with
                // empty input builds nothing.
                if (ScoreID != 0)
                {
                    if (score != "")
                    {
                        append_update = append_update + "UPDATE " + YearAndBuilding + " SET Score = " + score + " WHERE ScoresID = " + ScoreID + ";";
                    }
                    else
                    {
                        append_delete = append_delete + "DELETE FROM " + YearAndBuilding + " WHERE ScoresID = " + ScoreID + ";";
                    }

                }
                else
                {
                    if (score != "")
                    {
                        append_insert = append_insert + "INSERT INTO " + YearAndBuilding + " (StuRefNum, CategoryID, AssignmentID, Score) " +
                            "VALUES(" + StuRefNum + ", " + row + ", " + col + ", " + score + ");";
                    }
                }

            }


            // At most one of the three parts holds text, since each path above fills only one of
            // them.
            string strSql = append_delete + append_update + append_insert;
            int rows = 0;

            // With nothing to write, such as clearing a cell that never had a score, the method
            // reports success without calling the database.
            if (strSql != "")
            {
                rows = TelmeLio.DataAccess.RunNonQueryTransaction(strSql);
            }
            else
            {
                return true;
            }

            // A count of zero from the data layer counts as a failed save, which FetchSaveScore
            // turns into the saved = "False" result.
            if (rows > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
    }

	public partial class Current_To_Midterm
	{
		/// <summary>
		/// Held as text, the same type as the midterm_date string that FetchSaveScore passes to
		/// DoCalculate.
		/// </summary>
		public string MidtermDate { get; set; }
	}
}
