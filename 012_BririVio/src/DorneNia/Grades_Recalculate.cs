/*
 * Computes a grade point average from letter results in a benchmark table, using the student's
 * grade rows only to decide which courses to look up. For each row, a nested switch on the
 * requested GPA term, then on the row's TermCode, CourseTermType and flag columns, either keeps
 * the row or marks it excluded through slot 0 of gpaValues3. Each kept row becomes a course key,
 * and one or two lookups are made against the benchmark table, which is loaded once before the
 * loop. Letters A to F add 4 down to 0 points, and the total is divided by the number of letters
 * found. The average is rounded to the client's configured number of places, and 0 is returned
 * when no letter was found at all.
 */
using System;
using System.Data;
using BririVio;

namespace DorneNia
{
    public partial class Grades : Grades_thread_safe
    {
       
        /// <summary>
        /// Returns the rounded average of the benchmark letter points for the student's qualifying
        /// courses, or 0 when none qualify. theGPAterm selects which branch of the outer switch
        /// filters the rows and is also the index used to fetch the term code for the lookup key.
        /// school_specs_year decides whether each course is looked up once or twice. HasIncomplete
        /// is always set to false by this method. A theGPAterm value that no outer case lists
        /// leaves every row included.
        /// </summary>
        public static double CalculateRespGPA_1088(long StuRefNum, DataTable dt_student_grades, DataTable dt_grade_values, int student_grade, int theGPAterm,
            int client_number, int school_specs_year, out bool HasIncomplete, string building_number)
        {

            // The number of decimal places used in the final Math.Round. Math.Round accepts only 0
            // to 15 digits and throws ArgumentOutOfRangeException outside that range, so this
            // setting must stay within it.
            int intGPARoundingPlaces = Lic_Specs.RoundGPAToXPlacesClientSetting(client_number);

            // Counts letter results found, not courses: a course looked up under two exam terms
            // can add 2 here, and a lookup with no recognised letter adds nothing. It is the
            // divisor for the average, so it must only grow in step with sumGPAvalue.
            int NumbOfGpaCourses = 0;
            // Running total of whole points (4, 3, 2, 1 or 0 per letter), kept as an int and
            // converted to double only for the final division.
            int sumGPAvalue = 0;

            DataTable dt_bench = new DataTable();

            // An out parameter must be assigned before the method returns, and nothing later in
            // this method changes it, so callers always receive false from here.
            HasIncomplete = false;

            // Loaded once per call and before the loop, so every lookup for every row searches the
            // same table. It is read even when no row later qualifies.
            dt_bench = Grades.sReadBenchmarkResults(StuRefNum, building_number);

            // Slot 0 of gpaValues3 is the include flag for the current row: 1 means included by
            // default, 0 means excluded, and 2 or 3 are also treated as included. The other slots
            // of both arrays are written in value and term-code pairs by the switch branches,
            // which use at most index 3.
            int[] gpaValues3 = new int[6] { 1, 0, 0, 0, 0, 0 };
            int[] gpaTermCodes3 = new int[6] { 0, 0, 0, 0, 0, 0 };

            // One pass per grade row. With an empty table the loop never runs, the count stays 0,
            // and the method returns 0.
            for (int i = 0; i < dt_student_grades.Rows.Count; i++)
            {
                // Reset for each row because the branches below only overwrite slot 0 with 0, 2 or
                // 3. Without the reset, one excluded row would leave 0 in place and exclude every
                // later row that reaches no assignment to slot 0. Only slot 0 is reset; the other
                // slots keep whatever an earlier row wrote.
                gpaValues3[0] = 1;
                // The course number is the only row value that goes into the benchmark lookup key;
                // the remaining columns read here only steer the inclusion switch. Convert.ToInt32
                // throws InvalidCastException on a DBNull cell, and the DataRow indexer throws if
                // the column is missing.
                int theCourseNum = Convert.ToInt32(dt_student_grades.Rows[i]["CourseNum"]);
                // CourseTermType is compared only with 17 and with 1 below; any other value
                // follows the else branch of whichever test is made.
                int CourseTermType = Convert.ToInt32(dt_student_grades.Rows[i]["CourseTermType"]);
                double Weight = Convert.ToDouble(dt_student_grades.Rows[i]["Weight"]);
                int GpaVal = Convert.ToInt32(dt_student_grades.Rows[i]["GpaVal"]);
                // TermCode is the selector of every inner switch, so a row is judged by the
                // pairing of the requested GPA term with its own term.
                int TermCode = Convert.ToInt32(dt_student_grades.Rows[i]["TermCode"]);
                bool IsTermExam = Convert.ToBoolean(dt_student_grades.Rows[i]["IsTermExam"]);
                // IsRegTermExam is read from the IsYearSem1Gr column. It is consulted only under
                // the GPA terms 3, 7, 10, 16 and 35.
                bool IsRegTermExam = Convert.ToBoolean(dt_student_grades.Rows[i]["IsYearSem1Gr"]);
                // Where a branch tests IsTermGrade, it is tested before MPsubTerm1Gr, so a row
                // with both flags set always takes the IsTermGrade branch.
                bool IsTermGrade = Convert.ToBoolean(dt_student_grades.Rows[i]["IsTermGrade"]);
                // MPsubTerm1Gr is the flag most branches require before including a row whose
                // TermCode is not accepted outright.
                bool MPsubTerm1Gr = Convert.ToBoolean(dt_student_grades.Rows[i]["IsSubTerm1Gr"]);
                // MPsubTerm3Gr is tested only after MPsubTerm1Gr is true. Mostly it only chooses
                // which slots are written, but under GPA term 11 with TermCode 2 and under GPA
                // terms 9 and 14 with TermCode 3 it is required for inclusion.
                bool MPsubTerm3Gr = Convert.ToBoolean(dt_student_grades.Rows[i]["IsSubTerm3Gr"]);
                bool NoErrors = false;

                // Nothing below sets it back to false, so the NoErrors test after the switch
                // always passes and inclusion rests on slot 0 alone.
                NoErrors = true;

                // Selects the filtering rules for the requested GPA term. There is no default
                // case, so a theGPAterm value not listed, such as 1, skips the whole switch and
                // every row stays included with slot 0 at 1.
                switch (theGPAterm)
                {
                    // Under GPA term 4, TermCode 11 and 4 are kept outright, 8 and 2 are kept only
                    // when MPsubTerm1Gr is set, and every other TermCode falls to the default and
                    // is excluded. Example: a row with TermCode 5 is excluded here, though GPA
                    // term 2 would keep it.
                    case 4: //MP4
                        switch (TermCode)
                        {
                            // Accepted without looking at any flag or at CourseTermType.
                            case 11:           //final exam for full semester(nursery)
                                gpaValues3[1] = 109;
                                gpaTermCodes3[1] = 11;
                                break;
                            case 4:            //mp4 for full year
                                gpaValues3[1] = 102;
                                gpaTermCodes3[1] = 4;
                                break;
                            // Both CourseTermType branches below make the same choice: the row is
                            // kept only when MPsubTerm1Gr is true, otherwise slot 0 becomes 0.
                            case 8:
                                if (CourseTermType == 17)
                                { //(IB) yearlong
                                    if (MPsubTerm1Gr == true)
                                    {
                                        gpaValues3[1] = 109;
                                        gpaTermCodes3[1] = 11;
                                    }
                                    else
                                    {
                                        gpaValues3[0] = 0;
                                    }
                                }
                                else
                                {
                                    if (MPsubTerm1Gr == true)
                                    {
                                        gpaValues3[1] = 109;
                                        gpaTermCodes3[1] = 11;
                                    }
                                    else
                                    {
                                        gpaValues3[0] = 0;
                                    }

                                }
                                break;
                            // Kept exactly when MPsubTerm1Gr is true, for semester and yearlong
                            // courses alike. MPsubTerm3Gr only changes which pair is written into
                            // slot 1, not whether the row counts.
                            case 2:
                                if (CourseTermType == 1)
                                { //this is a semester course
                                    if (MPsubTerm1Gr == true)
                                    {
                                        if (MPsubTerm3Gr == true)
                                        {
                                            gpaValues3[1] = 109;
                                            gpaTermCodes3[1] = 11;
                                        }
                                        else
                                        {
                                            gpaValues3[1] = 102;
                                            gpaTermCodes3[1] = 4;
                                        }
                                    }
                                    else
                                    {
                                        gpaValues3[0] = 0;
                                    }
                                }
                                else
                                { //this is for a yearlong course
                                    if (MPsubTerm1Gr == true)
                                    {
                                        if (MPsubTerm3Gr == true)
                                        {
                                            gpaValues3[1] = 109;
                                            gpaTermCodes3[1] = 11;
                                        }
                                        else
                                        {
                                            gpaValues3[1] = 102;
                                            gpaTermCodes3[1] = 4;
                                        }
                                    }
                                    else
                                    {
                                        gpaValues3[0] = 0;
                                    }


                                }
                                break;
                            // Any TermCode not listed for GPA term 4, such as 1, 3 or 12, is
                            // excluded.
                            default:
                                gpaValues3[0] = 0;
                                break;
                        }
                        break;
                    // GPA terms 2, 5 and 13 share one rule set: TermCode 11, 12, 13, 4 and 5 are
                    // kept outright; 8 and 2 are kept when IsTermGrade or MPsubTerm1Gr is set; 9
                    // is kept only when MPsubTerm1Gr is set; anything else is excluded.
                    case 2:  //MP8
                    case 5: //MP8
                    case 13: //MP8
                        switch (TermCode)
                        {
                            case 11:           //final exam for full semester(nursery)
                                gpaValues3[1] = 109;
                                gpaTermCodes3[1] = 11;
                                break;
                            case 12:           //exam for full year (nursery)
                                gpaValues3[1] = 110;
                                gpaTermCodes3[1] = 12;
                                break;
                            // Kept outright like 11 and 12 in this group, although GPA term 4
                            // excludes it.
                            case 13:
                                gpaValues3[1] = 111;
                                gpaTermCodes3[1] = 13;
                                break;
                            case 4:            //mp4 for full year
                                gpaValues3[1] = 102;
                                gpaTermCodes3[1] = 4;
                                break;
                            case 5:            //mp5 for full year
                                gpaValues3[1] = 103;
                                gpaTermCodes3[1] = 5;
                                break;
                            // Both CourseTermType branches behave alike. A row with IsTermGrade
                            // keeps slot 0 at 1; a row with only MPsubTerm1Gr gets slot 0 set to
                            // 2; a row with neither is excluded. Either nonzero value lets the row
                            // through to the same single or double lookup.
                            case 8:
                                if (CourseTermType == 17)
                                { //(IB) yearlong
                                    if (IsTermGrade == true)
                                    {
                                        gpaValues3[1] = 106;
                                        gpaTermCodes3[1] = 8;
                                    }
                                    else if (MPsubTerm1Gr == true)
                                    {
                                        // Setting slot 0 to 2 still only means included. The
                                        // number of points added for this row comes from the
                                        // exam-term loop below, not from this value.
                                        gpaValues3[0] = 2;
                                        gpaValues3[1] = 109;
                                        gpaTermCodes3[1] = 11;
                                        gpaValues3[2] = 110;
                                        gpaTermCodes3[2] = 12;
                                    }
                                    else
                                    {
                                        gpaValues3[0] = 0;
                                    }
                                }
                                else
                                {
                                    if (IsTermGrade == true)
                                    {
                                        gpaValues3[1] = 106;
                                        gpaTermCodes3[1] = 8;
                                    }
                                    else if (MPsubTerm1Gr == true)
                                    {
                                        gpaValues3[0] = 2;
                                        gpaValues3[1] = 109;
                                        gpaTermCodes3[1] = 11;
                                        gpaValues3[2] = 110;
                                        gpaTermCodes3[2] = 12;

                                    }
                                    else
                                    {
                                        gpaValues3[0] = 0;
                                    }
                                }
                                break;
                            // IsTermGrade is not consulted for TermCode 9 under these GPA terms,
                            // so a row with IsTermGrade true but MPsubTerm1Gr false is excluded.
                            // Under GPA term 6 the same row would be kept.
                            case 9:  //MP9 (full year in some schools)
                                if (CourseTermType == 17)
                                { //(yearlong) MAIN EXAM grad
                                    if (MPsubTerm1Gr == true)
                                    {
                                        gpaValues3[1] = 111;
                                        gpaTermCodes3[1] = 13;
                                    }
                                    else
                                    {
                                        gpaValues3[0] = 0;
                                    }
                                }
                                else
                                {
                                    if (MPsubTerm1Gr == true)
                                    {
                                        gpaValues3[1] = 111;
                                        gpaTermCodes3[1] = 13;
                                    }
                                    else
                                    {
                                        gpaValues3[0] = 0;
                                    }
                                }
                                break;
                            // Included when IsTermGrade is set, or else when MPsubTerm1Gr is set;
                            // MPsubTerm3Gr then picks between writing three pairs (slot 0 = 3) or
                            // two pairs (slot 0 = 2). The semester and yearlong branches make the
                            // same choice.
                            case 2:  //MP2 
                                if (CourseTermType == 1)
                                { //this is a semester course
                                    if (IsTermGrade == true)
                                    {
                                        gpaValues3[1] = 100;
                                        gpaTermCodes3[1] = 2;
                                    }
                                    else if (MPsubTerm1Gr == true)
                                    {
                                        if (MPsubTerm3Gr == true)
                                        {
                                            // Slot 0 = 3 marks three filled pairs, but the gate
                                            // after the switch treats 3 the same as 1 or 2.
                                            gpaValues3[0] = 3;
                                            gpaValues3[1] = 109;
                                            gpaTermCodes3[1] = 11;
                                            gpaValues3[2] = 110;
                                            gpaTermCodes3[2] = 12;
                                            gpaValues3[3] = 111;
                                            gpaTermCodes3[3] = 13;
                                        }
                                        else
                                        {
                                            gpaValues3[0] = 2;
                                            gpaValues3[1] = 102;  //the MP4
                                            gpaTermCodes3[1] = 4;
                                            gpaValues3[2] = 103;  //the MP5
                                            gpaTermCodes3[2] = 5;

                                        }
                                    }
                                    else
                                    {
                                        gpaValues3[0] = 0;
                                    }
                                }
                                else
                                { //this is for a yearlong course
                                    if (IsTermGrade == true)
                                    {
                                        gpaValues3[1] = 100;
                                        gpaTermCodes3[1] = 2;
                                    }
                                    else if (MPsubTerm1Gr == true)
                                    {
                                        if (MPsubTerm3Gr == true)
                                        {
                                            gpaValues3[0] = 3;
                                            gpaValues3[1] = 109;
                                            gpaTermCodes3[1] = 11;
                                            gpaValues3[2] = 110;
                                            gpaTermCodes3[2] = 12;
                                            gpaValues3[3] = 111;
                                            gpaTermCodes3[3] = 13;
                                        }
                                        else
                                        {
                                            gpaValues3[0] = 2;
                                            gpaValues3[1] = 102;  //the MP4
                                            gpaTermCodes3[1] = 4;
                                            gpaValues3[2] = 103;  //the MP5
                                            gpaTermCodes3[2] = 5;
                                        }
                                    }
                                    else
                                    {
                                        gpaValues3[0] = 0;
                                    }

                                }
                                break;
                            // Any TermCode not listed for this group, for example 6, 7 or 10, is
                            // excluded.
                            default:
                                gpaValues3[0] = 0;
                                break;
                        }
                        break;
                    // GPA term 6 keeps TermCode 11 through 14 and 4 through 6 outright; 8, 9 and 2
                    // are kept on IsTermGrade or MPsubTerm1Gr; 3 is kept on MPsubTerm1Gr alone;
                    // everything else, such as 7 or 10, is excluded.
                    case 6:
                        switch (TermCode)
                        {
                            case 11:           //final exam for full semester(nursery)
                                gpaValues3[1] = 109;
                                gpaTermCodes3[1] = 11;
                                break;
                            case 12:           //exam for full year (nursery)
                                gpaValues3[1] = 110;
                                gpaTermCodes3[1] = 12;
                                break;
                            case 13:
                                gpaValues3[1] = 111;
                                gpaTermCodes3[1] = 13;
                                break;
                            // TermCode 14 is accepted from GPA term 6 onward, but not under 2, 5,
                            // 13, 4, 8 or 12.
                            case 14:
                                gpaValues3[1] = 112;
                                gpaTermCodes3[1] = 14;
                                break;
                            case 4:            //mp4 for full year
                                gpaValues3[1] = 102;
                                gpaTermCodes3[1] = 4;
                                break;
                            case 5:            //mp5 for full year
                                gpaValues3[1] = 103;
                                gpaTermCodes3[1] = 5;
                                break;
                            // TermCode 6 is accepted outright here; GPA terms 2, 5, 13 and 4
                            // exclude it.
                            case 6:            //mp6 for full year
                                gpaValues3[1] = 104;
                                gpaTermCodes3[1] = 6;
                                break;
                            case 8:
                                if (CourseTermType == 17)
                                { //(IB) yearlong
                                    if (IsTermGrade == true)
                                    {
                                        gpaValues3[1] = 106;
                                        gpaTermCodes3[1] = 8;
                                    }
                                    else if (MPsubTerm1Gr == true)
                                    {
                                        gpaValues3[0] = 2;
                                        gpaValues3[1] = 109;
                                        gpaTermCodes3[1] = 11;
                                        gpaValues3[2] = 110;
                                        gpaTermCodes3[2] = 12;
                                    }
                                    else
                                    {
                                        gpaValues3[0] = 0;
                                    }
                                }
                                else
                                {
                                    if (IsTermGrade == true)
                                    {
                                        gpaValues3[1] = 106;
                                        gpaTermCodes3[1] = 8;
                                    }
                                    else if (MPsubTerm1Gr == true)
                                    {
                                        gpaValues3[0] = 2;
                                        gpaValues3[1] = 109;
                                        gpaTermCodes3[1] = 11;
                                        gpaValues3[2] = 110;
                                        gpaTermCodes3[2] = 12;
                                    }
                                    else
                                    {
                                        gpaValues3[0] = 0;
                                    }
                                }
                                break;
                            // Unlike the 2, 5, 13 group, TermCode 9 here also accepts IsTermGrade,
                            // writing a single pair, before falling back to MPsubTerm1Gr.
                            case 9:
                                if (CourseTermType == 17)
                                { //(IB) yearlong
                                    if (IsTermGrade == true)
                                    {
                                        gpaValues3[1] = 107;
                                        gpaTermCodes3[1] = 9;
                                    }
                                    else if (MPsubTerm1Gr == true)
                                    {
                                        gpaValues3[0] = 2;
                                        gpaValues3[1] = 111;
                                        gpaTermCodes3[1] = 13;
                                        gpaValues3[2] = 112;
                                        gpaTermCodes3[2] = 14;
                                    }
                                    else
                                    {
                                        gpaValues3[0] = 0;
                                    }
                                }
                                else
                                {
                                    if (IsTermGrade == true)
                                    {
                                        gpaValues3[1] = 107;
                                        gpaTermCodes3[1] = 9;
                                    }
                                    else if (MPsubTerm1Gr == true)
                                    {
                                        gpaValues3[0] = 2;
                                        gpaValues3[1] = 111;
                                        gpaTermCodes3[1] = 13;
                                        gpaValues3[2] = 112;
                                        gpaTermCodes3[2] = 14;
                                    }
                                    else
                                    {
                                        gpaValues3[0] = 0;
                                    }
                                }
                                break;
                            case 2:  //MP2
                                if (CourseTermType == 1)
                                { //this is a semester course
                                    if (IsTermGrade == true)
                                    {
                                        gpaValues3[1] = 100;
                                        gpaTermCodes3[1] = 2;
                                    }
                                    else if (MPsubTerm1Gr == true)
                                    {
                                        if (MPsubTerm3Gr == true)
                                        {
                                            gpaValues3[0] = 3;
                                            gpaValues3[1] = 109;
                                            gpaTermCodes3[1] = 11;
                                            gpaValues3[2] = 110;
                                            gpaTermCodes3[2] = 12;
                                            gpaValues3[3] = 111;
                                            gpaTermCodes3[3] = 13;
                                        }
                                        else
                                        {
                                            gpaValues3[0] = 2;
                                            gpaValues3[1] = 102;  //the MP4
                                            gpaTermCodes3[1] = 4;
                                            gpaValues3[2] = 103;  //the MP5
                                            gpaTermCodes3[2] = 5;
                                        }
                                    }
                                    else
                                    {
                                        gpaValues3[0] = 0;
                                    }
                                }
                                else
                                { //this is for a yearlong course
                                    if (IsTermGrade == true)
                                    {
                                        gpaValues3[1] = 100;
                                        gpaTermCodes3[1] = 2;
                                    }
                                    else if (MPsubTerm1Gr == true)
                                    {
                                        if (MPsubTerm3Gr == true)
                                        {
                                            gpaValues3[0] = 3;
                                            gpaValues3[1] = 109;
                                            gpaTermCodes3[1] = 11;
                                            gpaValues3[2] = 110;
                                            gpaTermCodes3[2] = 12;
                                            gpaValues3[3] = 111;
                                            gpaTermCodes3[3] = 13;
                                        }
                                        else
                                        {
                                            gpaValues3[0] = 2;
                                            gpaValues3[1] = 102;  //the MP4
                                            gpaTermCodes3[1] = 4;
                                            gpaValues3[2] = 103;  //the MP5
                                            gpaTermCodes3[2] = 5;
                                        }
                                    }
                                    else
                                    {
                                        gpaValues3[0] = 0;
                                    }
                                }
                                break;
                            // IsTermGrade is not tested for TermCode 3 here; only MPsubTerm1Gr
                            // decides, and MPsubTerm3Gr picks the pair written into slot 1.
                            // Example: IsTermGrade true, MPsubTerm1Gr false gives slot 0 = 0 and
                            // the row is excluded.
                            case 3:  //MP3
                                if (CourseTermType == 1)
                                { //this is a semester course
                                    if (MPsubTerm1Gr == true)
                                    {
                                        if (MPsubTerm3Gr == true)
                                        {
                                            gpaValues3[1] = 112;
                                            gpaTermCodes3[1] = 14;
                                        }
                                        else
                                        {
                                            gpaValues3[1] = 104;  //the MP6
                                            gpaTermCodes3[1] = 6;
                                        }
                                    }
                                    else
                                    {
                                        gpaValues3[0] = 0;
                                    }
                                }
                                else
                                { //this is for a yearlong course
                                    if (MPsubTerm1Gr == true)
                                    {
                                        if (MPsubTerm3Gr == true)
                                        {
                                            gpaValues3[1] = 112;
                                            gpaTermCodes3[1] = 14;
                                        }
                                        else
                                        {
                                            gpaValues3[1] = 104;  //the MP6
                                            gpaTermCodes3[1] = 6;
                                        }
                                    }
                                    else
                                    {
                                        gpaValues3[0] = 0;
                                    }
                                }
                                break;
                            // Remaining TermCodes, such as 1, 7, 10 and anything above 14, are
                            // excluded under GPA term 6.
                            default:
                                gpaValues3[0] = 0;
                                break;
                        }
                        break;
                    // GPA terms 3, 7, 10 and 16 have the widest set of accepted TermCodes: 11 to
                    // 16 and 4 to 7 outright. For 8, 9, 10, 2 and 3 they also consult
                    // IsRegTermExam, which for some course types excludes the row and for others
                    // includes it.
                    case 3: //FINAL
                    case 7: //FINAL
                    case 10: //FINAL
                    case 16: //FINAL
                        switch (TermCode)
                        {
                            case 11:           //final exam for full semester(nursery)
                                gpaValues3[1] = 109;
                                gpaTermCodes3[1] = 11;
                                break;
                            case 12:           //exam for full year (nursery)
                                gpaValues3[1] = 110;
                                gpaTermCodes3[1] = 12;
                                break;
                            case 13:
                                gpaValues3[1] = 111;
                                gpaTermCodes3[1] = 13;
                                break;
                            case 14:
                                gpaValues3[1] = 112;
                                gpaTermCodes3[1] = 14;
                                break;
                            // TermCode 15 and 16 are accepted outright only by this group and by
                            // GPA term 35; GPA term 15 accepts 15 but excludes 16.
                            case 15:
                                gpaValues3[1] = 113;
                                gpaTermCodes3[1] = 15;
                                break;
                            case 16:
                                gpaValues3[1] = 114;
                                gpaTermCodes3[1] = 16;
                                break;
                            case 4:            //mp4 for full year
                                gpaValues3[1] = 102;
                                gpaTermCodes3[1] = 4;
                                break;
                            case 5:            //mp5 for full year
                                gpaValues3[1] = 103;
                                gpaTermCodes3[1] = 5;
                                break;
                            case 6:            //mp6 for full year
                                gpaValues3[1] = 104;
                                gpaTermCodes3[1] = 6;
                                break;
                            // TermCode 7 is accepted outright only in this group and under GPA
                            // term 35.
                            case 7:            //mp7 for full year
                                gpaValues3[1] = 105;
                                gpaTermCodes3[1] = 7;
                                break;
                            // For a course with CourseTermType 17, IsRegTermExam being true
                            // excludes the row before the other flags are looked at. For any other
                            // CourseTermType, IsRegTermExam is ignored and the row is kept on
                            // IsTermGrade or MPsubTerm1Gr.
                            case 8:
                                if (CourseTermType == 17)
                                { //(IB) yearlong
                                    // Because IsRegTermExam is a plain bool, this test is the same
                                    // as !IsRegTermExam; only rows with the flag false reach the
                                    // IsTermGrade and MPsubTerm1Gr checks.
                                    if (IsRegTermExam != true)
                                    {
                                        if (IsTermGrade == true)
                                        {
                                            gpaValues3[1] = 106;
                                            gpaTermCodes3[1] = 8;
                                        }
                                        else if (MPsubTerm1Gr == true)
                                        {
                                            gpaValues3[0] = 2;
                                            gpaValues3[1] = 109;
                                            gpaTermCodes3[1] = 11;
                                            gpaValues3[2] = 110;
                                            gpaTermCodes3[2] = 12;
                                        }
                                        else
                                        {
                                            gpaValues3[0] = 0;
                                        }
                                    }
                                    else
                                    {
                                        gpaValues3[0] = 0;
                                    }
                                }
                                else
                                {
                                    if (IsTermGrade == true)
                                    {
                                        gpaValues3[1] = 106;
                                        gpaTermCodes3[1] = 8;
                                    }
                                    else if (MPsubTerm1Gr == true)
                                    {
                                        gpaValues3[0] = 2;
                                        gpaValues3[1] = 109;
                                        gpaTermCodes3[1] = 11;
                                        gpaValues3[2] = 110;
                                        gpaTermCodes3[2] = 12;
                                    }
                                    else
                                    {
                                        gpaValues3[0] = 0;
                                    }
                                }
                                break;

                            // Same shape as TermCode 8: with CourseTermType 17 the row is kept
                            // only when IsRegTermExam is false and IsTermGrade or MPsubTerm1Gr is
                            // set; other course types skip the IsRegTermExam test.
                            case 9:  //MP9 (yearlong)
                                if (CourseTermType == 17)
                                { //(yearlong) MAIN EXAM grad
                                    if (IsRegTermExam != true)
                                    {
                                        if (IsTermGrade == true)
                                        {
                                            gpaValues3[1] = 107;
                                            gpaTermCodes3[1] = 9;
                                        }
                                        else if (MPsubTerm1Gr == true)
                                        {
                                            gpaValues3[0] = 2;
                                            gpaValues3[1] = 111;
                                            gpaTermCodes3[1] = 13;
                                            gpaValues3[2] = 112;
                                            gpaTermCodes3[2] = 14;
                                        }
                                        else
                                        {
                                            gpaValues3[0] = 0;
                                        }
                                    }
                                    else
                                    {
                                        gpaValues3[0] = 0;
                                    }
                                }
                                else
                                {
                                    if (IsTermGrade == true)
                                    {
                                        gpaValues3[1] = 107;
                                        gpaTermCodes3[1] = 9;
                                    }
                                    else if (MPsubTerm1Gr == true)
                                    {
                                        gpaValues3[0] = 2;
                                        gpaValues3[1] = 111;
                                        gpaTermCodes3[1] = 13;
                                        gpaValues3[2] = 112;
                                        gpaTermCodes3[2] = 14;
                                    }
                                    else
                                    {
                                        gpaValues3[0] = 0;
                                    }
                                }
                                break;
                            // Here IsRegTermExam works the other way: for CourseTermType 17 it
                            // keeps the row outright. Example: a CourseTermType 17 row with
                            // IsRegTermExam true is excluded when its TermCode is 8 or 9, but kept
                            // when its TermCode is 10.
                            case 10:  //MP10
                                if (CourseTermType == 17)
                                { //(yearlong) MAIN EXAM grad
                                    if (IsRegTermExam == true)
                                    {
                                        // The pair written here (116 with term code 1) differs
                                        // from every other pair in this switch, but the only
                                        // effect on the result is that slot 0 stays 1 and the row
                                        // is looked up.
                                        gpaValues3[1] = 116;
                                        gpaTermCodes3[1] = 1;
                                    }
                                    else if (IsTermGrade == true)
                                    {
                                        gpaValues3[1] = 108;
                                        gpaTermCodes3[1] = 10;
                                    }
                                    else if (MPsubTerm1Gr == true)
                                    {
                                        gpaValues3[0] = 2;
                                        gpaValues3[1] = 113;
                                        gpaTermCodes3[1] = 15;
                                        gpaValues3[2] = 114;
                                        gpaTermCodes3[2] = 16;
                                    }
                                    else
                                    {
                                        gpaValues3[0] = 0;
                                    }
                                }
                                else
                                {
                                    if (IsTermGrade == true)
                                    {
                                        gpaValues3[1] = 108;
                                        gpaTermCodes3[1] = 10;
                                    }
                                    else if (MPsubTerm1Gr == true)
                                    {
                                        gpaValues3[0] = 2;
                                        gpaValues3[1] = 113;
                                        gpaTermCodes3[1] = 15;
                                        gpaValues3[2] = 114;
                                        gpaTermCodes3[2] = 16;
                                    }
                                    else
                                    {
                                        gpaValues3[0] = 0;
                                    }
                                }
                                break;
                            // For TermCode 2 the IsRegTermExam test is tied to CourseTermType 1,
                            // not 17, and it excludes the row. Yearlong rows (any CourseTermType
                            // other than 1) ignore IsRegTermExam and are kept on IsTermGrade or
                            // MPsubTerm1Gr.
                            case 2:  //MP2
                                if (CourseTermType == 1)
                                { //this is a semester course
                                    if (IsRegTermExam == true)
                                    {
                                        gpaValues3[0] = 0;
                                    }
                                    else if (IsTermGrade == true)
                                    {
                                        gpaValues3[1] = 100;
                                        gpaTermCodes3[1] = 2;
                                    }
                                    else if (MPsubTerm1Gr == true)
                                    {
                                        if (MPsubTerm3Gr == true)
                                        {
                                            gpaValues3[0] = 3;
                                            gpaValues3[1] = 109;
                                            gpaTermCodes3[1] = 11;
                                            gpaValues3[2] = 110;
                                            gpaTermCodes3[2] = 12;
                                            gpaValues3[3] = 111;
                                            gpaTermCodes3[3] = 13;
                                        }
                                        else
                                        {
                                            gpaValues3[0] = 2;
                                            gpaValues3[1] = 102;  //the MP4
                                            gpaTermCodes3[1] = 4;
                                            gpaValues3[2] = 103;  //the MP5
                                            gpaTermCodes3[2] = 5;

                                        }
                                    }
                                    else
                                    {
                                        gpaValues3[0] = 0;
                                    }
                                }
                                else
                                { //this is for a yearlong course
                                    if (IsTermGrade == true)
                                    {
                                        gpaValues3[1] = 100;
                                        gpaTermCodes3[1] = 2;
                                    }
                                    else if (MPsubTerm1Gr == true)
                                    {
                                        if (MPsubTerm3Gr == true)
                                        {
                                            gpaValues3[0] = 3;
                                            gpaValues3[1] = 109;
                                            gpaTermCodes3[1] = 11;
                                            gpaValues3[2] = 110;
                                            gpaTermCodes3[2] = 12;
                                            gpaValues3[3] = 111;
                                            gpaTermCodes3[3] = 13;
                                        }
                                        else
                                        {
                                            gpaValues3[0] = 2;
                                            gpaValues3[1] = 102;  //the MP4
                                            gpaTermCodes3[1] = 4;
                                            gpaValues3[2] = 103;  //the MP5
                                            gpaTermCodes3[2] = 5;
                                        }
                                    }
                                    else
                                    {
                                        gpaValues3[0] = 0;
                                    }

                                }
                                break;
                            // For CourseTermType 1 the row is kept when IsRegTermExam, IsTermGrade
                            // or MPsubTerm1Gr is set, checked in that order; for other course
                            // types IsRegTermExam is not tested. MPsubTerm3Gr chooses between
                            // three pairs starting at 112 and two pairs at 104 and 105.
                            case 3:  //MP3      
                                if (CourseTermType == 1)
                                { //this is a semester course
                                    if (IsRegTermExam == true)
                                    {
                                        gpaValues3[1] = 116;
                                        gpaTermCodes3[1] = 1;
                                    }
                                    else if (IsTermGrade == true)
                                    {
                                        gpaValues3[1] = 101; //MP3
                                        gpaTermCodes3[1] = 3;
                                    }
                                    else if (MPsubTerm1Gr == true)
                                    {
                                        if (MPsubTerm3Gr == true)
                                        {
                                            gpaValues3[0] = 3;
                                            gpaValues3[1] = 112;
                                            gpaTermCodes3[1] = 14;
                                            gpaValues3[2] = 113;
                                            gpaTermCodes3[2] = 15;
                                            gpaValues3[3] = 114;
                                            gpaTermCodes3[3] = 16;
                                        }
                                        else
                                        {
                                            gpaValues3[0] = 2;
                                            gpaValues3[1] = 104;  //the MP6
                                            gpaTermCodes3[1] = 6;
                                            gpaValues3[2] = 105;  //the MP7
                                            gpaTermCodes3[2] = 7;
                                        }
                                    }
                                    else
                                    {
                                        gpaValues3[0] = 0;
                                    }
                                }
                                else
                                { //this is for a yearlong course
                                    if (IsTermGrade == true)
                                    {
                                        gpaValues3[1] = 101; //MP3
                                        gpaTermCodes3[1] = 3;
                                    }
                                    else if (MPsubTerm1Gr == true)
                                    {
                                        if (MPsubTerm3Gr == true)
                                        {
                                            gpaValues3[0] = 3;
                                            gpaValues3[1] = 112;
                                            gpaTermCodes3[1] = 14;
                                            gpaValues3[2] = 113;
                                            gpaTermCodes3[2] = 15;
                                            gpaValues3[3] = 114;
                                            gpaTermCodes3[3] = 16;
                                        }
                                        else
                                        {
                                            gpaValues3[0] = 2;
                                            gpaValues3[1] = 104;  //the MP6
                                            gpaTermCodes3[1] = 6;
                                            gpaValues3[2] = 105;  //the MP7
                                            gpaTermCodes3[2] = 7;
                                        }
                                    }
                                    else
                                    {
                                        gpaValues3[0] = 0;
                                    }

                                }
                                break;

                            // TermCode 1 and codes above 16 are excluded under the final-term
                            // group.
                            default:
                                gpaValues3[0] = 0;
                                break;
                        }
                        break;
                    // GPA term 11 looks only at TermCode 8, 2 and, through the default, 11; every
                    // other TermCode is excluded.
                    case 11:
                        switch (TermCode)
                        {
                            // Kept only when MPsubTerm1Gr is set; IsTermGrade has no effect under
                            // GPA term 11.
                            case 8:           //Term Exam  
                                if (CourseTermType == 17)
                                { //(IB) yearlong
                                    if (MPsubTerm1Gr == true)
                                    {
                                        gpaValues3[1] = 109;
                                        gpaTermCodes3[1] = 11;
                                    }
                                    else
                                    {
                                        gpaValues3[0] = 0;
                                    }
                                }
                                else
                                {
                                    if (MPsubTerm1Gr == true)
                                    {
                                        gpaValues3[1] = 109;
                                        gpaTermCodes3[1] = 11;
                                    }
                                    else
                                    {
                                        gpaValues3[0] = 0;
                                    }
                                }
                                break;
                            // Under GPA term 11 both MPsubTerm1Gr and MPsubTerm3Gr must be true.
                            // Example: MPsubTerm1Gr true and MPsubTerm3Gr false sets slot 0 to 0,
                            // whereas GPA term 4 would keep the same row.
                            case 2:
                                if (CourseTermType == 1)
                                { //this is a semester course
                                    if (MPsubTerm1Gr == true)
                                    {
                                        if (MPsubTerm3Gr == true)
                                        {
                                            gpaValues3[1] = 109;
                                            gpaTermCodes3[1] = 11;
                                        }
                                        else
                                        {
                                            gpaValues3[0] = 0;
                                        }
                                    }
                                    else
                                    {
                                        gpaValues3[0] = 0;
                                    }
                                }
                                else
                                { //this is for a yearlong course
                                    if (MPsubTerm1Gr == true)
                                    {
                                        if (MPsubTerm3Gr == true)
                                        {
                                            gpaValues3[1] = 109;
                                            gpaTermCodes3[1] = 11;
                                        }
                                        else
                                        {
                                            gpaValues3[0] = 0;
                                        }
                                    }
                                    else
                                    {
                                        gpaValues3[0] = 0;
                                    }

                                }
                                break;

                            // There is no case 11 label in this switch, so TermCode 11 reaches the
                            // default and is kept by this test; all other unlisted codes are
                            // excluded.
                            default:
                                if (TermCode == 11)
                                {
                                    gpaValues3[1] = 109;
                                    gpaTermCodes3[1] = 11;
                                }
                                else
                                {
                                    gpaValues3[0] = 0;
                                }
                                break;
                        }

                        break;
                    // GPA terms 8 and 12 keep TermCode 11, 12 and 4 outright; 8 is kept on
                    // IsTermGrade or MPsubTerm1Gr; 2 on MPsubTerm1Gr alone; everything else,
                    // including 5 and 13, is excluded.
                    case 8:  //MP8  
                    case 12: //MP8  
                        switch (TermCode)
                        {
                            case 11:           //final exam for full semester(nursery)
                                gpaValues3[1] = 109;
                                gpaTermCodes3[1] = 11;
                                break;
                            case 12:           //exam for full year (nursery)
                                gpaValues3[1] = 110;
                                gpaTermCodes3[1] = 12;
                                break;
                            case 4:            //mp4 for full year (nursery)
                                gpaValues3[1] = 102;
                                gpaTermCodes3[1] = 4;
                                break;
                            // Both course-type branches apply the same
                            // IsTermGrade-then-MPsubTerm1Gr order; a row with neither flag is
                            // excluded.
                            case 8:
                                if (CourseTermType == 17)
                                { //(IB) yearlong
                                    if (IsTermGrade == true)
                                    {
                                        gpaValues3[1] = 106;
                                        gpaTermCodes3[1] = 8;
                                    }
                                    else if (MPsubTerm1Gr == true)
                                    {
                                        gpaValues3[0] = 2;
                                        gpaValues3[1] = 109;
                                        gpaTermCodes3[1] = 11;
                                        gpaValues3[2] = 110;
                                        gpaTermCodes3[2] = 12;
                                    }
                                    else
                                    {
                                        gpaValues3[0] = 0;
                                    }
                                }
                                else
                                {
                                    // MP8 yearlong
                                    if (IsTermGrade == true)
                                    {
                                        gpaValues3[1] = 106;
                                        gpaTermCodes3[1] = 8;
                                    }
                                    else if (MPsubTerm1Gr == true)
                                    {
                                        gpaValues3[0] = 2;
                                        gpaValues3[1] = 109;
                                        gpaTermCodes3[1] = 11;
                                        gpaValues3[2] = 110;
                                        gpaTermCodes3[2] = 12;
                                    }
                                    else
                                    {
                                        gpaValues3[0] = 0;
                                    }


                                }
                                break;
                            // IsTermGrade is not tested for TermCode 2 here. With MPsubTerm1Gr
                            // set, MPsubTerm3Gr true gives slot 0 = 2 with two pairs, and false
                            // leaves slot 0 at 1 with a single pair; the row is kept either way.
                            case 2:
                                if (CourseTermType == 1)
                                { //this is a semester course
                                    if (MPsubTerm1Gr == true)
                                    {
                                        if (MPsubTerm3Gr == true)
                                        {
                                            gpaValues3[0] = 2;
                                            gpaValues3[1] = 109;
                                            gpaTermCodes3[1] = 11;
                                            gpaValues3[2] = 110;
                                            gpaTermCodes3[2] = 12;
                                        }
                                        else
                                        {
                                            gpaValues3[1] = 102;
                                            gpaTermCodes3[1] = 4;
                                        }
                                    }
                                    else
                                    {
                                        gpaValues3[0] = 0;
                                    }
                                }
                                else
                                { //this is for a yearlong course
                                    if (MPsubTerm1Gr == true)
                                    {
                                        if (MPsubTerm3Gr == true)
                                        {
                                            gpaValues3[0] = 2;
                                            gpaValues3[1] = 109;
                                            gpaTermCodes3[1] = 11;
                                            gpaValues3[2] = 110;
                                            gpaTermCodes3[2] = 12;
                                        }
                                        else
                                        {
                                            gpaValues3[1] = 102;
                                            gpaTermCodes3[1] = 4;
                                        }
                                    }
                                    else
                                    {
                                        gpaValues3[0] = 0;
                                    }


                                }
                                break;
                            default:
                                // Any TermCode other than 11, 12, 4, 8 or 2 is excluded under GPA
                                // terms 8 and 12.
                                gpaValues3[0] = 0;
                                break;
                        }
                        break;
                    // GPA terms 9 and 14 keep TermCode 11 to 14, 4 and 5 outright; 8, 9 and 2 are
                    // kept on IsTermGrade or MPsubTerm1Gr; 3 needs both MPsubTerm1Gr and
                    // MPsubTerm3Gr; everything else, such as 6 or 10, is excluded.
                    case 9:  //MP9  
                    case 14: //MP9 
                        switch (TermCode)
                        {
                            case 11:           //final exam for full semester(nursery)
                                gpaValues3[1] = 109;
                                gpaTermCodes3[1] = 11;
                                break;
                            case 12:           //exam for full year (nursery)
                                gpaValues3[1] = 110;
                                gpaTermCodes3[1] = 12;
                                break;
                            case 13:
                                gpaValues3[1] = 111;
                                gpaTermCodes3[1] = 13;
                                break;
                            case 14:
                                gpaValues3[1] = 112;
                                gpaTermCodes3[1] = 14;
                                break;
                            case 4:            //mp4 for full year
                                gpaValues3[1] = 102;
                                gpaTermCodes3[1] = 4;
                                break;
                            case 5:            //mp5 for full year
                                gpaValues3[1] = 103;
                                gpaTermCodes3[1] = 5;
                                break;
                            case 8:           //MP8  
                                if (CourseTermType == 17)
                                { //(IB) yearlong
                                    if (IsTermGrade == true)
                                    {
                                        gpaValues3[1] = 106;
                                        gpaTermCodes3[1] = 8;
                                    }
                                    else if (MPsubTerm1Gr == true)
                                    {
                                        gpaValues3[0] = 2;
                                        gpaValues3[1] = 109;
                                        gpaTermCodes3[1] = 11;
                                        gpaValues3[2] = 110;
                                        gpaTermCodes3[2] = 12;
                                    }
                                    else
                                    {
                                        gpaValues3[0] = 0;
                                    }
                                }
                                else
                                { //MP8 - yearlong
                                    if (IsTermGrade == true)
                                    {
                                        gpaValues3[1] = 106;
                                        gpaTermCodes3[1] = 8;
                                    }
                                    else if (MPsubTerm1Gr == true)
                                    {
                                        gpaValues3[0] = 2;
                                        gpaValues3[1] = 109;
                                        gpaTermCodes3[1] = 11;
                                        gpaValues3[2] = 110;
                                        gpaTermCodes3[2] = 12;
                                    }
                                    else
                                    {
                                        gpaValues3[0] = 0;
                                    }
                                }
                                break;
                            // Both course-type branches keep the row on IsTermGrade, writing a
                            // single pair, or else on MPsubTerm1Gr, writing two pairs; otherwise
                            // it is excluded.
                            case 9:           //MP9      
                                if (CourseTermType == 17)
                                { //(IB) yearlong
                                    if (IsTermGrade == true)
                                    {
                                        gpaValues3[1] = 107;
                                        gpaTermCodes3[1] = 9;
                                    }
                                    else if (MPsubTerm1Gr == true)
                                    {
                                        gpaValues3[0] = 2;
                                        gpaValues3[1] = 111;
                                        gpaTermCodes3[1] = 13;
                                        gpaValues3[2] = 112;
                                        gpaTermCodes3[2] = 14;
                                    }
                                    else
                                    {
                                        gpaValues3[0] = 0;
                                    }
                                }
                                else
                                { //MP9 - semester
                                    if (IsTermGrade == true)
                                    {
                                        gpaValues3[1] = 107;
                                        gpaTermCodes3[1] = 9;
                                    }
                                    else if (MPsubTerm1Gr == true)
                                    {
                                        gpaValues3[0] = 2;
                                        gpaValues3[1] = 111;
                                        gpaTermCodes3[1] = 13;
                                        gpaValues3[2] = 112;
                                        gpaTermCodes3[2] = 14;
                                    }
                                    else
                                    {
                                        gpaValues3[0] = 0;
                                    }
                                }
                                break;
                            // Same inclusion as TermCode 2 under GPA terms 2, 5, 13 and 6:
                            // IsTermGrade first, then MPsubTerm1Gr, with MPsubTerm3Gr only
                            // choosing how many pairs are written.
                            case 2:  //MP9  
                                if (CourseTermType == 1)
                                { //this is a semester course
                                    if (IsTermGrade == true)
                                    {
                                        gpaValues3[1] = 100;
                                        gpaTermCodes3[1] = 2;
                                    }
                                    else if (MPsubTerm1Gr == true)
                                    {
                                        if (MPsubTerm3Gr == true)
                                        {
                                            gpaValues3[0] = 3;
                                            gpaValues3[1] = 109;
                                            gpaTermCodes3[1] = 11;
                                            gpaValues3[2] = 110;
                                            gpaTermCodes3[2] = 12;
                                            gpaValues3[3] = 111;
                                            gpaTermCodes3[3] = 13;
                                        }
                                        else
                                        {
                                            gpaValues3[0] = 2;
                                            gpaValues3[1] = 102;  //the MP4
                                            gpaTermCodes3[1] = 4;
                                            gpaValues3[2] = 103;  //the MP5
                                            gpaTermCodes3[2] = 5;

                                        }
                                    }
                                    else
                                    {
                                        gpaValues3[0] = 0;
                                    }
                                }
                                else
                                { //this is for a yearlong course
                                    if (IsTermGrade == true)
                                    {
                                        gpaValues3[1] = 100;
                                        gpaTermCodes3[1] = 2;
                                    }
                                    else if (MPsubTerm1Gr == true)
                                    {
                                        if (MPsubTerm3Gr == true)
                                        {
                                            gpaValues3[0] = 3;
                                            gpaValues3[1] = 109;
                                            gpaTermCodes3[1] = 11;
                                            gpaValues3[2] = 110;
                                            gpaTermCodes3[2] = 12;
                                            gpaValues3[3] = 111;
                                            gpaTermCodes3[3] = 13;
                                        }
                                        else
                                        {
                                            gpaValues3[0] = 2;
                                            gpaValues3[1] = 102;  //the MP4
                                            gpaTermCodes3[1] = 4;
                                            gpaValues3[2] = 103;  //the MP5
                                            gpaTermCodes3[2] = 5;
                                        }
                                    }
                                    else
                                    {
                                        gpaValues3[0] = 0;
                                    }

                                }
                                break;
                            // Here both flags are required for TermCode 3. Example: MPsubTerm1Gr
                            // true and MPsubTerm3Gr false excludes the row, where GPA term 6 would
                            // keep it with the pair 104/6.
                            case 3:  //MP9 
                                if (CourseTermType == 1)
                                { //this is a semester course
                                    if (MPsubTerm1Gr == true)
                                    {
                                        if (MPsubTerm3Gr == true)
                                        {
                                            gpaValues3[1] = 112;
                                            gpaTermCodes3[1] = 14;
                                        }
                                        else
                                        {
                                            gpaValues3[0] = 0;

                                        }
                                    }
                                    else
                                    {
                                        gpaValues3[0] = 0;
                                    }
                                }
                                else
                                { //this is for a yearlong course
                                    if (MPsubTerm1Gr == true)
                                    {
                                        if (MPsubTerm3Gr == true)
                                        {
                                            gpaValues3[1] = 112;
                                            gpaTermCodes3[1] = 14;
                                        }
                                        else
                                        {
                                            gpaValues3[0] = 0;
                                        }
                                    }
                                    else
                                    {
                                        gpaValues3[0] = 0;
                                    }
                                }
                                break;
                            // Remaining TermCodes, such as 6, 7, 10 and 1, are excluded under GPA
                            // terms 9 and 14.
                            default:
                                gpaValues3[0] = 0;
                                break;
                        }
                        break;
                    // GPA term 15 keeps TermCode 11 to 15 and 4 to 6 outright; 8, 9 and 2 are kept
                    // on IsTermGrade or MPsubTerm1Gr; 10 and 3 are kept on MPsubTerm1Gr alone; 16,
                    // 7 and any unlisted code are excluded.
                    case 15: //Exam for Full year
                        switch (TermCode)
                        {
                            case 11:           //final exam for full semester(nursery)
                                gpaValues3[1] = 109;
                                gpaTermCodes3[1] = 11;
                                break;
                            case 12:           //exam for full year (nursery)
                                gpaValues3[1] = 110;
                                gpaTermCodes3[1] = 12;
                                break;
                            case 13:
                                gpaValues3[1] = 111;
                                gpaTermCodes3[1] = 13;
                                break;
                            case 14:
                                gpaValues3[1] = 112;
                                gpaTermCodes3[1] = 14;
                                break;
                            case 15:
                                gpaValues3[1] = 113;
                                gpaTermCodes3[1] = 15;
                                break;
                            case 4:            //mp4 for full year
                                gpaValues3[1] = 102;
                                gpaTermCodes3[1] = 4;
                                break;
                            case 5:            //mp5 for full year
                                gpaValues3[1] = 103;
                                gpaTermCodes3[1] = 5;
                                break;
                            case 6:            //mp6 for full year
                                gpaValues3[1] = 104;
                                gpaTermCodes3[1] = 6;
                                break;
                            case 8:
                                if (CourseTermType == 17)
                                { //(IB) yearlong
                                    if (IsTermGrade == true)
                                    {
                                        gpaValues3[1] = 106;
                                        gpaTermCodes3[1] = 8;
                                    }
                                    else if (MPsubTerm1Gr == true)
                                    {
                                        gpaValues3[0] = 2;
                                        gpaValues3[1] = 109;
                                        gpaTermCodes3[1] = 11;
                                        gpaValues3[2] = 110;
                                        gpaTermCodes3[2] = 12;
                                    }
                                    else
                                    {
                                        gpaValues3[0] = 0;
                                    }
                                }
                                else
                                {
                                    if (IsTermGrade == true)
                                    {
                                        gpaValues3[1] = 106;
                                        gpaTermCodes3[1] = 8;
                                    }
                                    else if (MPsubTerm1Gr == true)
                                    {
                                        gpaValues3[0] = 2;
                                        gpaValues3[1] = 109;
                                        gpaTermCodes3[1] = 11;
                                        gpaValues3[2] = 110;
                                        gpaTermCodes3[2] = 12;
                                    }
                                    else
                                    {
                                        gpaValues3[0] = 0;
                                    }
                                }
                                break;

                            case 9:  //MP9 (yearlong)
                                if (CourseTermType == 17)
                                { //(IB) yearlong
                                    if (IsTermGrade == true)
                                    {
                                        gpaValues3[1] = 107;
                                        gpaTermCodes3[1] = 9;
                                    }
                                    else if (MPsubTerm1Gr == true)
                                    {
                                        gpaValues3[0] = 2;
                                        gpaValues3[1] = 111;
                                        gpaTermCodes3[1] = 13;
                                        gpaValues3[2] = 112;
                                        gpaTermCodes3[2] = 14;
                                    }
                                    else
                                    {
                                        gpaValues3[0] = 0;
                                    }
                                }
                                else
                                {
                                    if (IsTermGrade == true)
                                    {
                                        gpaValues3[1] = 107;
                                        gpaTermCodes3[1] = 9;
                                    }
                                    else if (MPsubTerm1Gr == true)
                                    {
                                        gpaValues3[0] = 2;
                                        gpaValues3[1] = 111;
                                        gpaTermCodes3[1] = 13;
                                        gpaValues3[2] = 112;
                                        gpaTermCodes3[2] = 14;
                                    }
                                    else
                                    {
                                        gpaValues3[0] = 0;
                                    }
                                }
                                break;
                            // IsTermGrade is not tested for TermCode 10 under GPA term 15, so the
                            // row is kept only when MPsubTerm1Gr is set, whatever the
                            // CourseTermType.
                            case 10:  //MP10
                                if (CourseTermType == 17)
                                { //(IB) yearlong
                                    if (MPsubTerm1Gr == true)
                                    {
                                        gpaValues3[1] = 113;
                                        gpaTermCodes3[1] = 15;
                                    }
                                    else
                                    {
                                        gpaValues3[0] = 0;
                                    }
                                }
                                else
                                {
                                    if (MPsubTerm1Gr == true)
                                    {
                                        gpaValues3[1] = 113;
                                        gpaTermCodes3[1] = 15;
                                    }
                                    else
                                    {
                                        gpaValues3[0] = 0;
                                    }
                                }
                                break;
                            case 2:  //MP2
                                if (CourseTermType == 1)
                                { //this is a semester course
                                    if (IsTermGrade == true)
                                    {
                                        gpaValues3[1] = 100;
                                        gpaTermCodes3[1] = 2;
                                    }
                                    else if (MPsubTerm1Gr == true)
                                    {
                                        if (MPsubTerm3Gr == true)
                                        {
                                            gpaValues3[0] = 3;
                                            gpaValues3[1] = 109;
                                            gpaTermCodes3[1] = 11;
                                            gpaValues3[2] = 110;
                                            gpaTermCodes3[2] = 12;
                                            gpaValues3[3] = 111;
                                            gpaTermCodes3[3] = 13;
                                        }
                                        else
                                        {
                                            gpaValues3[0] = 2;
                                            gpaValues3[1] = 102;  //the MP4
                                            gpaTermCodes3[1] = 4;
                                            gpaValues3[2] = 103;  //the MP5
                                            gpaTermCodes3[2] = 5;

                                        }
                                    }
                                    else
                                    {
                                        gpaValues3[0] = 0;
                                    }
                                }
                                else
                                { //this is for a yearlong course
                                    if (IsTermGrade == true)
                                    {
                                        gpaValues3[1] = 100;
                                        gpaTermCodes3[1] = 2;
                                    }
                                    else if (MPsubTerm1Gr == true)
                                    {
                                        if (MPsubTerm3Gr == true)
                                        {
                                            gpaValues3[0] = 3;
                                            gpaValues3[1] = 109;
                                            gpaTermCodes3[1] = 11;
                                            gpaValues3[2] = 110;
                                            gpaTermCodes3[2] = 12;
                                            gpaValues3[3] = 111;
                                            gpaTermCodes3[3] = 13;
                                        }
                                        else
                                        {
                                            gpaValues3[0] = 2;
                                            gpaValues3[1] = 102;  //the MP4
                                            gpaTermCodes3[1] = 4;
                                            gpaValues3[2] = 103;  //the MP5
                                            gpaTermCodes3[2] = 5;
                                        }
                                    }
                                    else
                                    {
                                        gpaValues3[0] = 0;
                                    }

                                }
                                break;
                            // Kept whenever MPsubTerm1Gr is set. MPsubTerm3Gr true writes two
                            // pairs with slot 0 = 2; false writes one pair and leaves slot 0 at 1.
                            case 3:  //MP3 
                                if (CourseTermType == 1)
                                { //this is a semester course
                                    if (MPsubTerm1Gr == true)
                                    {
                                        if (MPsubTerm3Gr == true)
                                        {
                                            gpaValues3[0] = 2;
                                            gpaValues3[1] = 112;
                                            gpaTermCodes3[1] = 14;
                                            gpaValues3[2] = 113;
                                            gpaTermCodes3[2] = 15;
                                        }
                                        else
                                        {
                                            gpaValues3[1] = 104;  //the MP6
                                            gpaTermCodes3[1] = 6;

                                        }
                                    }
                                    else
                                    {
                                        gpaValues3[0] = 0;
                                    }
                                }
                                else
                                { //this is for a yearlong course
                                    if (MPsubTerm1Gr == true)
                                    {
                                        if (MPsubTerm3Gr == true)
                                        {
                                            gpaValues3[0] = 2;
                                            gpaValues3[1] = 112;
                                            gpaTermCodes3[1] = 14;
                                            gpaValues3[2] = 113;
                                            gpaTermCodes3[2] = 15;
                                        }
                                        else
                                        {
                                            gpaValues3[1] = 104;  //the MP6
                                            gpaTermCodes3[1] = 6;
                                        }
                                    }
                                    else
                                    {
                                        gpaValues3[0] = 0;
                                    }

                                }
                                break;

                            // TermCode 16, 7, 1 and any other unlisted code is excluded under GPA
                            // term 15.
                            default:
                                gpaValues3[0] = 0;
                                break;
                        }
                        break;
                    // GPA term 35 repeats the final-term rules, including the IsRegTermExam tests
                    // for CourseTermType 17 and 1, and adds TermCode 35, which is accepted
                    // outright. For TermCode 8 and 9 the IsRegTermExam test sits at the head of an
                    // else-if chain rather than wrapping it, but the outcome for each flag
                    // combination matches the final-term group.
                    case 35:
                        switch (TermCode)
                        {
                            case 11:           //final exam for full semester(nursery)
                                gpaValues3[1] = 109;
                                gpaTermCodes3[1] = 11;
                                break;
                            case 12:           //exam for full year (nursery)
                                gpaValues3[1] = 110;
                                gpaTermCodes3[1] = 12;
                                break;
                            case 13:
                                gpaValues3[1] = 111;
                                gpaTermCodes3[1] = 13;
                                break;
                            case 14:
                                gpaValues3[1] = 112;
                                gpaTermCodes3[1] = 14;
                                break;
                            case 15:
                                gpaValues3[1] = 113;
                                gpaTermCodes3[1] = 15;
                                break;
                            case 16:
                                gpaValues3[1] = 114;
                                gpaTermCodes3[1] = 16;
                                break;
                            case 4:            //mp4 for full year
                                gpaValues3[1] = 102;
                                gpaTermCodes3[1] = 4;
                                break;
                            case 5:            //mp5 for full year
                                gpaValues3[1] = 103;
                                gpaTermCodes3[1] = 5;
                                break;
                            case 6:            //mp6 for full year
                                gpaValues3[1] = 104;
                                gpaTermCodes3[1] = 6;
                                break;
                            case 7:            //mp7 for full year
                                gpaValues3[1] = 105;
                                gpaTermCodes3[1] = 7;
                                break;
                            case 8:
                                if (CourseTermType == 17)
                                { //(IB) yearlong
                                    // A CourseTermType 17 row with IsRegTermExam true is excluded
                                    // at once; only rows with the flag false go on to IsTermGrade
                                    // and MPsubTerm1Gr.
                                    if (IsRegTermExam == true)
                                    {
                                        gpaValues3[0] = 0;
                                    }
                                    else if (IsTermGrade == true)
                                    {
                                        gpaValues3[1] = 106;
                                        gpaTermCodes3[1] = 8;
                                    }
                                    else if (MPsubTerm1Gr == true)
                                    {
                                        gpaValues3[0] = 2;
                                        gpaValues3[1] = 109;
                                        gpaTermCodes3[1] = 11;
                                        gpaValues3[2] = 110;
                                        gpaTermCodes3[2] = 12;
                                    }
                                    else
                                    {
                                        gpaValues3[0] = 0;
                                    }
                                }
                                else
                                {
                                    if (IsTermGrade == true)
                                    {
                                        gpaValues3[1] = 106;
                                        gpaTermCodes3[1] = 8;
                                    }
                                    else if (MPsubTerm1Gr == true)
                                    {
                                        gpaValues3[0] = 2;
                                        gpaValues3[1] = 109;
                                        gpaTermCodes3[1] = 11;
                                        gpaValues3[2] = 110;
                                        gpaTermCodes3[2] = 12;
                                    }
                                    else
                                    {
                                        gpaValues3[0] = 0;
                                    }
                                }
                                break;
                            case 9:
                                if (CourseTermType == 17)
                                { //(yearlong) MAIN EXAM grad
                                    if (IsRegTermExam == true)
                                    {
                                        gpaValues3[0] = 0;
                                    }
                                    else if (IsTermGrade == true)
                                    {
                                        gpaValues3[1] = 107;
                                        gpaTermCodes3[1] = 9;
                                    }
                                    else if (MPsubTerm1Gr == true)
                                    {
                                        gpaValues3[0] = 2;
                                        gpaValues3[1] = 111;
                                        gpaTermCodes3[1] = 13;
                                        gpaValues3[2] = 112;
                                        gpaTermCodes3[2] = 14;
                                    }
                                    else
                                    {
                                        gpaValues3[0] = 0;
                                    }
                                }
                                else
                                {
                                    if (IsTermGrade == true)
                                    {
                                        gpaValues3[1] = 107;
                                        gpaTermCodes3[1] = 9;
                                    }
                                    else if (MPsubTerm1Gr == true)
                                    {
                                        gpaValues3[0] = 2;
                                        gpaValues3[1] = 111;
                                        gpaTermCodes3[1] = 13;
                                        gpaValues3[2] = 112;
                                        gpaTermCodes3[2] = 14;
                                    }
                                    else
                                    {
                                        gpaValues3[0] = 0;
                                    }
                                }
                                break;
                            // As under the final-term group, IsRegTermExam keeps a CourseTermType
                            // 17 row outright for TermCode 10, ahead of IsTermGrade and
                            // MPsubTerm1Gr.
                            case 10:
                                if (CourseTermType == 17)
                                { //(yearlong) MAIN EXAM grad
                                    if (IsRegTermExam == true)
                                    {
                                        gpaValues3[1] = 116;
                                        gpaTermCodes3[1] = 1;
                                    }
                                    else if (IsTermGrade == true)
                                    {
                                        gpaValues3[1] = 108;
                                        gpaTermCodes3[1] = 10;
                                    }
                                    else if (MPsubTerm1Gr == true)
                                    {
                                        gpaValues3[0] = 2;
                                        gpaValues3[1] = 113;
                                        gpaTermCodes3[1] = 15;
                                        gpaValues3[2] = 114;
                                        gpaTermCodes3[2] = 16;
                                    }
                                    else
                                    {
                                        gpaValues3[0] = 0;
                                    }
                                }
                                else
                                {
                                    if (IsTermGrade == true)
                                    {
                                        gpaValues3[1] = 108;
                                        gpaTermCodes3[1] = 10;
                                    }
                                    else if (MPsubTerm1Gr == true)
                                    {
                                        gpaValues3[0] = 2;
                                        gpaValues3[1] = 113;
                                        gpaTermCodes3[1] = 15;
                                        gpaValues3[2] = 114;
                                        gpaTermCodes3[2] = 16;
                                    }
                                    else
                                    {
                                        gpaValues3[0] = 0;
                                    }
                                }
                                break;
                            // For a semester course (CourseTermType 1) IsRegTermExam excludes the
                            // row; other course types are kept on IsTermGrade or MPsubTerm1Gr.
                            case 2:  //MP2
                                if (CourseTermType == 1)
                                { //this is a semester course
                                    if (IsRegTermExam == true)
                                    {
                                        gpaValues3[0] = 0;
                                    }
                                    else if (IsTermGrade == true)
                                    {
                                        gpaValues3[1] = 100;
                                        gpaTermCodes3[1] = 2;
                                    }
                                    else if (MPsubTerm1Gr == true)
                                    {
                                        if (MPsubTerm3Gr == true)
                                        {
                                            gpaValues3[0] = 3;
                                            gpaValues3[1] = 109;
                                            gpaTermCodes3[1] = 11;
                                            gpaValues3[2] = 110;
                                            gpaTermCodes3[2] = 12;
                                            gpaValues3[3] = 111;
                                            gpaTermCodes3[3] = 13;
                                        }
                                        else
                                        {
                                            gpaValues3[0] = 2;
                                            gpaValues3[1] = 102;  //the MP4
                                            gpaTermCodes3[1] = 4;
                                            gpaValues3[2] = 103;  //the MP5
                                            gpaTermCodes3[2] = 5;
                                        }
                                    }
                                    else
                                    {
                                        gpaValues3[0] = 0;
                                    }
                                }
                                else
                                { //this is for a yearlong course
                                    if (IsTermGrade == true)
                                    {
                                        gpaValues3[1] = 100;
                                        gpaTermCodes3[1] = 2;
                                    }
                                    else if (MPsubTerm1Gr == true)
                                    {
                                        if (MPsubTerm3Gr == true)
                                        {
                                            gpaValues3[0] = 3;
                                            gpaValues3[1] = 109;
                                            gpaTermCodes3[1] = 11;
                                            gpaValues3[2] = 110;
                                            gpaTermCodes3[2] = 12;
                                            gpaValues3[3] = 111;
                                            gpaTermCodes3[3] = 13;
                                        }
                                        else
                                        {
                                            gpaValues3[0] = 2;
                                            gpaValues3[1] = 102;  //the MP4
                                            gpaTermCodes3[1] = 4;
                                            gpaValues3[2] = 103;  //the MP5
                                            gpaTermCodes3[2] = 5;
                                        }
                                    }
                                    else
                                    {
                                        gpaValues3[0] = 0;
                                    }
                                }
                                break;
                            // For CourseTermType 1, IsRegTermExam, IsTermGrade or MPsubTerm1Gr
                            // each keep the row, checked in that order; other course types skip
                            // the IsRegTermExam test.
                            case 3:  //MP3
                                if (CourseTermType == 1)
                                { //this is a semester course
                                    if (IsRegTermExam == true)
                                    {
                                        gpaValues3[1] = 116;
                                        gpaTermCodes3[1] = 1;
                                    }
                                    else if (IsTermGrade == true)
                                    {
                                        gpaValues3[1] = 101; //MP3
                                        gpaTermCodes3[1] = 3;
                                    }
                                    else if (MPsubTerm1Gr == true)
                                    {
                                        if (MPsubTerm3Gr == true)
                                        {
                                            gpaValues3[0] = 3;
                                            gpaValues3[1] = 112;
                                            gpaTermCodes3[1] = 14;
                                            gpaValues3[2] = 113;
                                            gpaTermCodes3[2] = 15;
                                            gpaValues3[3] = 114;
                                            gpaTermCodes3[3] = 16;
                                        }
                                        else
                                        {
                                            gpaValues3[0] = 2;
                                            gpaValues3[1] = 104;  //the MP6
                                            gpaTermCodes3[1] = 6;
                                            gpaValues3[2] = 105;  //the MP7
                                            gpaTermCodes3[2] = 7;
                                        }
                                    }
                                    else
                                    {
                                        gpaValues3[0] = 0;
                                    }
                                }
                                else
                                { //this is for a yearlong course
                                    if (IsTermGrade == true)
                                    {
                                        gpaValues3[1] = 101; //MP3
                                        gpaTermCodes3[1] = 3;
                                    }
                                    else if (MPsubTerm1Gr == true)
                                    {
                                        if (MPsubTerm3Gr == true)
                                        {
                                            gpaValues3[0] = 3;
                                            gpaValues3[1] = 112;
                                            gpaTermCodes3[1] = 14;
                                            gpaValues3[2] = 113;
                                            gpaTermCodes3[2] = 15;
                                            gpaValues3[3] = 114;
                                            gpaTermCodes3[3] = 16;
                                        }
                                        else
                                        {
                                            gpaValues3[0] = 2;
                                            gpaValues3[1] = 104;  //the MP6
                                            gpaTermCodes3[1] = 6;
                                            gpaValues3[2] = 105;  //the MP7
                                            gpaTermCodes3[2] = 7;
                                        }
                                    }
                                    else
                                    {
                                        gpaValues3[0] = 0;
                                    }
                                }
                                break;
                            // TermCode 35 is accepted only under GPA term 35; every other outer
                            // case excludes it through its default or leaves it unlisted.
                            case 35:
                                gpaValues3[1] = 117;
                                gpaTermCodes3[1] = 35;
                                break;
                            // Any TermCode not matched above, such as 1 or 17, is excluded under
                            // GPA term 35.
                            default:
                                gpaValues3[0] = 0;
                                break;
                        }
                        break;
                }

                // Any nonzero slot 0 (1, 2 or 3) lets the row through to the lookups; the value
                // does not scale the points. Rows set to 0 add nothing to the sum or the count.
                if (gpaValues3[0] != 0)
                {
                    if (NoErrors)
                    {
                        // BuildConstTermNames assigns all three arrays through out parameters, so
                        // these initial allocations are replaced by whatever it returns; only
                        // qTermCodeDB is read below.
                        string[] qTermNameDB = new string[37]; //14+1
                        string[] qTermCodeDB = new string[37]; //14+1
                        string[] TermCodeDB = new string[37]; //14+1
                        // Called again for every included row, so the term tables are rebuilt each
                        // time rather than once per call.
                        ElsaVo.Courses.BuildConstTermNames(out qTermNameDB, out qTermCodeDB, out TermCodeDB);
                        // The MP, year and study parts of the lookup key are fixed at "01" for
                        // every course and every row.
                        string theMP = "01";
                        string theYear = "01";
                        string theStudy = "01";
                        // The requested GPA term is used directly as an index, so the returned
                        // qTermCodeDB must have an element at that position; for example,
                        // theGPAterm 35 needs at least 36 elements, or an IndexOutOfRangeException
                        // is thrown.
                        string theTerm = qTermCodeDB[theGPAterm];
                        string theExamTerm = "";
                        // PadLeft pads to three characters but never truncates. Example: course 7
                        // gives "C007", course 45 gives "C045", and course 1234 gives "C1234".
                        string theCourse = "C" + theCourseNum.ToString().PadLeft(3, '0');
                        // The exam-term pass runs twice. The first pass always looks up exam term
                        // "01"; the second looks up "02" only when school_specs_year is below 2016
                        // and otherwise skips the lookup with continue. Example: for 2015, a
                        // course whose results are A under "01" and B under "02" adds 7 points and
                        // 2 to the count; for 2016 only the A counts, adding 4 and 1.
                        for (int p = 1; p <= 2; p++)
                        {
                            if (p == 1)
                            {
                                theExamTerm = "01";
                            }
                            else
                            {
                                // The year is compared as a number, so every year before 2016 gets
                                // the second lookup and every later year gets only the first.
                                if (school_specs_year < 2016)
                                {
                                    theExamTerm = "02";
                                }
                                else
                                {
                                    continue;
                                }
                            }
                            string pointVal;
                            // The result is looked up by the seven key parts in the table loaded
                            // before the loop. Nothing else from the grade row takes part, so two
                            // qualifying rows with the same CourseNum find the same result and add
                            // its points twice.
                            sPointToBenchmarkResult(dt_bench, theMP, theYear, theStudy, theExamTerm, theTerm, theCourse, out pointVal);
                            // string.Equals on a string compares ordinally and is case-sensitive,
                            // so only the exact capital letters A, B, C, D and F are counted. Any
                            // other value, including an empty string or "a", adds no points and
                            // does not raise the count, so it leaves the average unchanged.
                            if (pointVal.Equals("A"))
                            {
                                sumGPAvalue = sumGPAvalue + 4;
                                NumbOfGpaCourses++;
                            }
                            else if (pointVal.Equals("B"))
                            {
                                sumGPAvalue = sumGPAvalue + 3;
                                NumbOfGpaCourses++;
                            }
                            else if (pointVal.Equals("C"))
                            {
                                sumGPAvalue = sumGPAvalue + 2;
                                NumbOfGpaCourses++;
                            }
                            else if (pointVal.Equals("D"))
                            {
                                sumGPAvalue = sumGPAvalue + 1;
                                NumbOfGpaCourses++;
                            }
                            else if (pointVal.Equals("F"))
                            {
                                sumGPAvalue = sumGPAvalue + 0;
                                NumbOfGpaCourses++;
                            }
                        }

                    }
                }

            }
            // Stays 0 when no letter was found, which is also the result for an empty grade table
            // or when every row was excluded.
            double GPApts = 0;

            // Guards the division: with no letters counted, dividing 0.0 by 0.0 would give NaN.
            if (NumbOfGpaCourses > 0)
            {
                // Both operands are cast to double so the division is not truncated. Ties round
                // away from zero instead of to even. Example: A, B and B give 10 / 3 = 3.3333...,
                // which is 3.33 at two places; C and B give 5 / 2 = 2.5, which is 3 at zero
                // places, where the default rounding would give 2.
                GPApts = Math.Round(((double)sumGPAvalue / (double)NumbOfGpaCourses), intGPARoundingPlaces, MidpointRounding.AwayFromZero);
            }

            // Returns a value between 0 and 4, since every counted letter adds 0 to 4 points.
            return GPApts;
        }



    }
}
