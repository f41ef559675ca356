/*
 * Decides whether one grade keeps a student off a given honor-roll level, and computes class ranks
 * and percentiles from GPAs. DoAdditionalChecks tests a grade against up to four blocks, each
 * switched on by a building display flag, and then against client-specific rules; the first rule
 * that fails returns false. CalculateClassRankMultipleGrades loads the students and schedule
 * grades of each requested grade level from year-named MySQL tables and works out each student's
 * GPA, rank group and rankability. It then sorts the rows and walks them so that equal GPAs share
 * a rank. The two single-table rank methods repeat that walk over a table the caller has already
 * filled, and the remaining methods are lookups on client number and school year.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;
using System.Web.Mail;
using MySql.Data;
using MySql.Data.MySqlClient;
using TelmeLio;

namespace DorneNia
{
    public partial class Grades : DorneNia.Grades_thread_safe
    {
        #region Honor Roll Helpers

        /// <summary>
        /// Maps a client number to a required course count by a fixed switch. For example, client
        /// 1427 gives 7 and client 1229 gives 3.
        /// </summary>
        private static int GetNumOfRequiredCourses(int ClientNum)
        {
            // The starting value of 1 is returned for any client number not listed in the switch,
            // for example 9999.
            int number_required = 1;
            switch (ClientNum)
            {
                case 1229:
                case 1290:
                case 1304:
                case 1305:
                case 1371:
                case 1614:
                case 2029:
                    number_required = 3;
                    break;
                case 1168:
                case 1222:
                case 1314:
                case 1587:
                case 1803:
                case 2118:
                case 2129:
                case 2293:
                case 2328:
                    number_required = 4;
                    break;
                case 1204:
                case 1264:
                case 1521:
                case 1784:
                case 2307:
                    number_required = 5;
                    break;
                case 1836:
                case 1921:
                case 1966:
                case 2036:
                case 2766:
                    number_required = 6;
                    break;
                case 1427:
                    number_required = 7;
                    break;
            }
            return number_required;
        }
        /// <summary>
        /// Returns true only when the resident status is exactly 1 and the year as of fall is 10 or
        /// less. For example, (1, 10) gives true, (1, 11) gives false and (2, 5) gives false,
        /// because any status other than 1 skips the inner check.
        /// </summary>
        public static bool NeedSpecial1928TransGPAThisYear(int in_resStatus, int in_yearAsOfFall)
        {
            bool result = false;
            if (in_resStatus == 1)
            {
                if (in_yearAsOfFall <= 10)
                {
                    result = true;
                }
                else
                {
                    result = false;
                }
            }
            return result;
        }
        /// <summary>
        /// Follows the same pattern as the 1928 check, but with status 3 and a year limit of 8. For
        /// example, (3, 8) gives true, (3, 9) gives false and (1, 4) gives false.
        /// </summary>
        public static bool NeedSpecial2474TransGPAThisYear(int in_resStatus, int in_yearAsOfFall)
        {
            //I need transfer GPA only for this special school when res status is 3 - "Accredited Transfer"
            bool result = false;
            if (in_resStatus == 3)
            {
                if (in_yearAsOfFall <= 8)
                {
                    result = true;
                }
                else
                {
                    result = false;
                }
            }
            return result;

        }
        /// <summary>
        /// Returns false when this single grade disqualifies the student from honor-roll level
        /// whichHonorRoll, and true otherwise. Rules compare gradeNum (a grade code), gradeVal (a
        /// numeric value that some clients keep as a percentage such as 92 and others as points
        /// such as 3.7) or gradeName. Because the four flag blocks are separate ifs, a building
        /// with several flags set is tested by each block in turn. The client rules after the
        /// blocks run for every building.
        /// </summary>
        private static bool DoAdditionalChecks(int gradeNum, double gradeVal, int clientNum, int whichHonorRoll, string building_number,
            bool IsInGPA, string gradeName, int gradingScale, int student_grade, int schoolSpecsYear)
        {


            //Get the school building's honor roll display type (e.g., ABC format or level 1, level 2)
            //The switches are client 0, and non zero so create the bool here to keep easy readability
            //clientDisplayABC determines if it is this form of honor roll where a GPA is not generated
            bool clientDisplayABC = Lic_Specs.GetABuildingSpecsByBldgNum(building_number).lic_HRL1allA;
            // Each flag is read from the same building specs lookup. A building can have any mix
            // of the four set, so none, some or all of the blocks below can apply to one grade.
            bool clientDisplay1noC = Lic_Specs.GetABuildingSpecsByBldgNum(building_number).lic_HRL1noC;
            bool clientDisplay2noC = Lic_Specs.GetABuildingSpecsByBldgNum(building_number).lic_HRL2noC;
            bool clientDisplaynoDF = Lic_Specs.GetABuildingSpecsByBldgNum(building_number).lic_HRLnoDF;


            // Every rule in the ABC block tests only level 0. Grades that are not in the GPA
            // (IsInGPA false) skip the block entirely.
            if(clientDisplayABC)
            {
                if (IsInGPA)
                {
                    // Client 1229 changes scale by specs year. Before 2023 gradeVal is compared as
                    // a percentage (96), and from 2023 it is compared as points (3.7). For
                    // example, 3.8 in 2023 passes, while 95 in 2022 fails.
                    if (clientNum == 1229)
                    {
                        if (whichHonorRoll == 0 && gradeVal < 96 && schoolSpecsYear < 2023)
                        {
                            return false;
                        }
                        else if (whichHonorRoll == 0 && gradeVal < 3.7 && schoolSpecsYear >= 2023)
                        {
                            return false;
                        }
                    }
                    else if (clientNum == 1624)
                    {
                        if (whichHonorRoll == 0 && gradeVal < 92)
                        {
                            return false; //B- or above is not in Straight A's
                        }
                    }
                    else if (clientNum == 2503)
                    {
                        if (whichHonorRoll == 0 && gradeVal < 92)
                        {
                            return false; //B- or above is not in Straight A's
                        }
                    }
                    else if (clientNum == 1952)
                    {
                        if (whichHonorRoll == 0 && gradeVal < 93)
                        {
                            return false; //B or above is not in Straight A's
                        }
                    }
                    else if (clientNum == 1196)
                    {
                        if (whichHonorRoll == 0 && gradeVal < 93)
                        {
                            return false; //B or above is not in Straight A's
                        }
                    }
                    else if (clientNum == 1128)
                    {
                        // Client 1128 keeps level 0 only for grade codes 13 and 14. Every other
                        // code fails, whether it is above or below that range.
                        if (whichHonorRoll == 0 && (gradeNum < 13 || gradeNum > 14))
                        {
                            return false; //B or C is not in Honor Roll Level 1
                        }
                    }
                    else if (clientNum == 2647)
                    {
                        if (whichHonorRoll == 0 && gradeVal < 4)
                        {
                            return false; //3 or below is not in Straight A's
                        }
                    }
                    else if (clientNum == 2984)
                    {
                        // Client 2984 uses different code ranges on either side of specs year
                        // 2015. Up to 2015, codes 2 through 12 pass; after 2015, only codes 2
                        // through 4 pass.
                        if (schoolSpecsYear <= 2015)    //Essentially a RESULT OF 2014/2015 cutover
                        {
                            if (whichHonorRoll == 0 && (gradeNum < 2 || gradeNum > 12))
                            {
                                return false; //D+ or below is not in Straight A's
                            }
                        }
                        else
                        {
                            if (whichHonorRoll == 0 && (gradeNum < 2 || gradeNum > 4))
                            {
                                return false; //D+ or below is not in Straight A's
                            }
                        }

                    }
                    else if (clientNum == 7006 && schoolSpecsYear >= 2023)
                    {
                        if (whichHonorRoll == 0 && gradeVal < 3.7)
                        {
                            return false;
                        }
                    }
                    else // just a generic grade 1 and second semester grade that is above a C-
                    {
                        // The generic branch also catches clients whose year-qualified branch
                        // above did not match. For example, client 7006 with a specs year before
                        // 2023 gets this rule: only codes 12 through 14 keep level 0.
                        if (whichHonorRoll == 0)
                        {
                            if (gradeNum < 12 || gradeNum > 14)
                            {
                                return false;
                            }
                        }
                    }
                }
            }
            // Like the ABC block, every rule in this block tests only level 0, and only grades
            // that are in the GPA.
            if(clientDisplay1noC)
            {
                if (IsInGPA)
                {
                    if (clientNum == 1274)
                    {
                        if (whichHonorRoll == 0 && gradeNum < 10)
                        {
                            return false;//below a C is not in Level 1
                        }
                    }
                    else if (clientNum == 1304 || clientNum == 1305)
                    {
                        // Clients 1304 and 1305 use a percentage cutoff. A gradeVal of 86.9 fails
                        // level 0, while 87 passes.
                        if (whichHonorRoll == 0 && gradeVal < 87)
                        {
                            return false;
                        }
                    }
                    else if (clientNum == 2106 && schoolSpecsYear <= 2013)
                    {
                        if (whichHonorRoll == 0 && gradeVal < 86)
                        {
                            return false;
                        }
                    }
                    else if (clientNum == 2196)
                    {
                        if (whichHonorRoll == 0 && gradeVal < 86)
                        {
                            return false;
                        }
                    }
                    else if (clientNum == 1833 || clientNum == 1805)
                    {
                        if (whichHonorRoll == 0 && gradeVal < 85) //C+ is above 84.99% so between 80% and 84.665% is a C
                        {
                            return false;
                        }
                    }
                    else if (clientNum == 1229)
                    {
                        // As in the ABC block, client 1229 switches from a percentage cutoff (87)
                        // to a points cutoff (2.7) starting with specs year 2023.
                        if (whichHonorRoll == 0 && gradeVal < 87 && schoolSpecsYear < 2023)
                        {
                            return false;
                        }
                        else if (whichHonorRoll == 0 && gradeVal < 2.7 && schoolSpecsYear >= 2023)
                        {
                            return false;
                        }
                    }
                    else if (clientNum == 1106)
                    {
                        if (whichHonorRoll == 0 && gradeNum < 10)
                        {
                            return false;
                        }
                    }
                    else if (clientNum == 1961)
                    {
                        // For client 1961, code 22 fails level 0 even though it is above the
                        // cutoff of 9, so the check is not a simple range.
                        if (whichHonorRoll == 0 && (gradeNum < 9 || gradeNum == 22)) //22 is a P
                        {
                            return false;
                        }
                    }
                    else if (clientNum == 1824)
                    {
                        if (whichHonorRoll == 0 && gradeNum < 10)
                        {
                            return false;
                        }
                    }
                    else if (clientNum == 2169)
                    {
                        // Client 2169 rejects only code 4 at level 0. Every other code passes this
                        // block, including codes below 4.
                        if (whichHonorRoll == 0 && gradeNum == 4)
                        {
                            return false; //C- is not in Honor Roll Level 1
                        }
                    }
                    else if (clientNum == 2647)
                    {
                        if (whichHonorRoll == 0 && gradeVal < 3)
                        {
                            return false; //3 or below is not in level 1
                        }
                    }
                    else if (clientNum == 1208)
                    {
                        // Client 1208 has two steps. Codes below 8 fail on any grading scale,
                        // while code 8 fails only when gradingScale is not 1. For example, code 8
                        // on scale 1 passes.
                        if (whichHonorRoll == 0 && gradeNum < 8)
                        {
                            return false; // below a C- is not in Level 1 
                        }
                        if (whichHonorRoll == 0 && gradeNum == 8 && gradingScale != 1)
                        {
                            return false; // C- is not in Honor Roll Level 1 ONLY for letter grading scale
                        }
                    }
                    else if (clientNum == 2984)
                    {
                        // For client 2984 the direction is reversed compared with most clients: a
                        // code larger than the threshold fails. Up to specs year 2015 the
                        // threshold is 29, and after that it is 7.
                        if (schoolSpecsYear <= 2015)    //Essentially a RESULT OF 2014/2015 cutover
                        {
                            if (whichHonorRoll == 0 && gradeNum > 29)
                            {
                                return false; //C- or below is not in Level 1
                            }
                        }
                        else
                        {
                            if (whichHonorRoll == 0 && gradeNum > 7)
                            {
                                return false; //C- or below is not in Level 1
                            }
                        }

                    }
                    else // just a generic C and Second Semester
                    {
                        // Client 2106 reaches this generic rule once its specs year is after 2013,
                        // because its own branch above only matches for 2013 or earlier.
                        if (whichHonorRoll == 0 && gradeNum < 9)
                        {
                            return false; //below a C is not Honor Roll Level 1
                        }
                    }
                }
            }
            // This block tests level 1 and, for a few clients, level 2. It never disqualifies a
            // grade at level 0.
            if(clientDisplay2noC)
            {
                if (IsInGPA)
                {
                    // Clients 1624 and 2503 use the same cutoff of 82 for both level 1 and level
                    // 2. For example, 81.5 fails both levels and 82 passes both.
                    if (clientNum == 1624)
                    {
                        if (whichHonorRoll == 1 && gradeVal < 82)
                        {
                            return false; //< C- is not in H.R. Level 1
                        }
                        if (whichHonorRoll == 2 && gradeVal < 82)
                        {
                            return false; //< C- is not in H.R. Level 2
                        }
                    }
                    else if (clientNum == 2503)
                    {
                        if (whichHonorRoll == 1 && gradeVal < 82)
                        {
                            return false; //C-/80-81 is not in H.R. Level 1
                        }
                        if (whichHonorRoll == 2 && gradeVal < 82)
                        {
                            return false; //C-/80-81 is not in H.R. Level 2
                        }
                    }
                    else if (clientNum == 1833)
                    {
                        if (whichHonorRoll == 1 && gradeVal < 86)
                        {
                            return false; //below B- is not in H.R. Level 1
                        }
                    }
                    else if (clientNum == 1196)
                    {
                        if (whichHonorRoll == 1 && gradeVal < 85)
                        {
                            return false; //below C+ is not in H.R. Level 1
                        }
                    }
                    else if (clientNum == 2013)
                    {
                        if (whichHonorRoll == 1 && gradeNum < 10)
                        {
                            return false; //below a c+ is not above H.R. Level 1
                        }
                    }
                    else if (clientNum == 1990)
                    {
                        if (whichHonorRoll == 1 && gradeNum < 7)
                        {
                            return false; //below a C is not above H.R. Level 1
                        }
                    }
                    else if (clientNum == 2647)
                    {
                        if (whichHonorRoll == 1 && gradeVal < 3)
                        {
                            return false; //3 or below is not in level 2
                        }
                    }
                    else if (clientNum == 2984)
                    {

                        if (schoolSpecsYear <= 2015)    //Essentially a RESULT OF 2014/2015 cutover
                        {
                            if (whichHonorRoll == 1 && gradeNum > 29)
                            {
                                return false; //C- or below is not in Level 1
                            }
                        }
                        else
                        {
                            if (whichHonorRoll == 1 && gradeNum > 7)
                            {
                                return false; //C- or below is not in Level 1
                            }
                        }


                    }
                    else if (clientNum == 3077 && schoolSpecsYear >= 2017)
                    {
                        
                            // From specs year 2017, client 3077 fails codes below 9 at both levels
                            // 1 and 2. Before 2017 it falls to the generic branch, which tests
                            // only level 1.
                            if (whichHonorRoll == 1 && gradeNum < 9)
                            {
                                return false; 
                            }
                        
                            if (whichHonorRoll == 2 && gradeNum < 9)
                            {
                                return false; 
                            }
                        

                    }
                    else if (clientNum == 2196)
                    {
                        if (whichHonorRoll == 1 && gradeVal < 80)
                        {
                            return false;
                        }
                    }
                    else if (clientNum == 7006 && schoolSpecsYear >= 2023)
                    {

                        // Client 7006 uses a points cutoff here only from specs year 2023. Earlier
                        // years fall to the generic branch below.
                        if (whichHonorRoll == 1 && gradeVal < 2.7)
                        {
                            return false;
                        }

                    }
                    else // just a generic C and Second Semester
                    {
                        // Generic rule: codes below 9 fail level 1. This also applies to 7006
                        // before 2023 and 3077 before 2017.
                        if (whichHonorRoll == 1 && gradeNum < 9)
                        {
                            return false;
                        }
                    }
                }
            }
            // Rules in this block do not check whichHonorRoll, so a grade that matches any of them
            // fails every level at once. It still applies only to grades in the GPA.
            if (clientDisplaynoDF)
            {
                if (IsInGPA)
                {
                    // These clients share one rule: codes 2 and below fail.
                    if (clientNum == 1005 ||
                        clientNum == 1032 ||
                        clientNum == 1041 ||
                        clientNum == 1075 ||
                        clientNum == 1098 ||
                        clientNum == 1183 ||
                        clientNum == 1206 ||
                        clientNum == 1278 ||
                        clientNum == 1328 ||
                        clientNum == 1344 ||
                        clientNum == 1378 ||
                        clientNum == 1397 ||
                        clientNum == 1449 ||
                        clientNum == 1611 ||
                        clientNum == 1617 ||
                        clientNum == 1758 ||
                        clientNum == 1912 ||
                        clientNum == 2014 ||
                        clientNum == 2094 ||
                        clientNum == 2112 ||
                        clientNum == 2119 ||
                        clientNum == 2306 ||
                        clientNum == 2358 ||
                        clientNum == 2488 ||
                        clientNum == 2489 ||
                        clientNum == 2496 ||
                        clientNum == 2693 ||
                        clientNum == 2747)
                    {
                        if (gradeNum <= 2)
                        {
                            return false; //0,D, F not in H.R. Level 1
                        }
                    }
                    else if (clientNum == 1106 ||
                        clientNum == 1274 ||
                        clientNum == 1371 ||
                        clientNum == 1824 ||
                        clientNum == 2013 ||
                        clientNum == 2029 ||
                        clientNum == 2410)
                    {
                        // For this group the cutoff is higher: codes below 7 fail.
                        if (gradeNum < 7)
                        {
                            return false; //H.R. Level 1 is definitely above D+
                        }
                    }
                    else if (clientNum == 1464 ||
                        clientNum == 1805 ||
                        clientNum == 1833)
                    {
                        // This trio uses a percentage cutoff of 77. For example, 76.99 fails and
                        // 77 passes.
                        if (gradeVal < 77)
                        {
                            return false;
                        }
                    }
                    else if (clientNum == 1624 ||
                        clientNum == 2503)
                    {
                        if (gradeVal < 72)
                        {
                            return false;
                        }
                    }
                    else if (clientNum == 1229)
                    {
                        // Client 1229 again changes from percentage (77) to points (1.7) starting
                        // with specs year 2023.
                        if (gradeVal < 77 && schoolSpecsYear < 2023)
                        {
                            return false;
                        }
                        else if (gradeVal < 1.7 && schoolSpecsYear >= 2023)
                        {
                            return false;
                        }
                    }
                    else if (clientNum == 1304 ||
                        clientNum == 1305 ||
                        clientNum == 1993)
                    {
                        if (gradeVal < 77)
                        {
                            return false;
                        }
                    }
                    else if (clientNum == 2196)
                    {
                        if (gradeVal < 80)
                        {
                            return false;
                        }
                    }
                    else if (clientNum == 1952 ||
                        clientNum == 1985)
                    {
                        if (gradeVal < 78)
                        {
                            return false;
                        }
                    }
                    else if (clientNum == 2106)
                    {
                        if (schoolSpecsYear <= 2013) //pre 2013-2014 SY
                        {
                            if (gradeVal < 77)
                            {
                                return false;
                            }
                        }
                        else //on/after 2013-2014 SY
                        {
                            if (gradeVal < 77)
                            {
                                return false;
                            }
                        }
                    }
                    else if (clientNum == 1990)
                    {
                        if (gradeNum < 5)
                        {
                            return false; //below a C- is not Honor Roll Level 1
                        }
                    }
                    else if (clientNum == 1535)
                    {
                        if (gradeNum < 4)
                        {
                            return false; //below a C- is not Honor Roll Level 1
                        }
                    }
                    else if (clientNum == 1704)
                    {
                        if (gradeVal < 2)
                        {
                            return false; //below a D is not Honor Roll Level 1
                        }
                    }
                    else if (clientNum == 2015)
                    {
                        if (gradeVal < 1.6)
                        {
                            return false; //below a 1.55 (D+) is not Honor Roll Level 1
                        }
                    }
                    else if (clientNum == 1961)
                    {
                        // Codes 23 and 24 fail even though they lie above the cutoff of 6.
                        if (gradeNum < 6 || gradeNum == 23 || gradeNum == 24) //23 is a I and 24 is AUD
                        {
                            return false; //below a C+ is not Honor Roll Level 1
                        }
                    }
                    else if (clientNum == 2276)
                    {
                        // Client 2276 rejects only codes 10 through 13. Any other code, higher or
                        // lower, passes this block.
                        if (gradeNum == 10 || gradeNum == 11 || gradeNum == 12 || gradeNum == 13)
                        {
                            return false; //below a B- is not Honor Roll Level 1
                        }
                    }
                    else if (clientNum == 2455)
                    {
                        // Client 2455 rejects only the four listed codes. Other codes pass,
                        // including codes below 11.
                        if (gradeNum == 11 || gradeNum == 12 || gradeNum == 13 || gradeNum == 14) //11 and 12 are lower case d and f, 13 and 14 are upper case D and F A BW grade
                        {
                            return false; //Honor Roll Level 1 is definitely above D+
                        }
                    }
                    else if (clientNum == 2169)
                    {
                        if (gradeNum == 5 || gradeNum == 6)
                        {
                            return false; //below a C- is not Honor Roll Level 1
                        }
                    }
                    else if (clientNum == 1385)
                    {

                        // The comparison uses <=, so a gradeVal of exactly 1.33 fails here. A
                        // value just above, such as 1.34, passes.
                        if (gradeVal <= 1.33)
                        {
                            return false; //below a c- is not included in honor roll level 1
                        }

                    }
                    else if (clientNum == 2647)
                    {
                        if (gradeVal < 2)
                        {
                            return false; //2 or below is not in level 1
                        }
                    }
                    else if (clientNum == 2984)
                    {

                        if (schoolSpecsYear <= 2015)    //Essentially a RESULT OF 2014/2015 cutover
                        {
                            // Client 2984 fails code 1 and, up to specs year 2015, codes 40 and
                            // above. After 2015 it fails code 1 and codes 11 and above.
                            if (gradeNum == 1 || gradeNum >= 40) //numerical grades above F
                            {
                                return false; //C- or below is not in Level 1
                            }
                        }
                        else
                        {
                            if (gradeNum == 1 || gradeNum >= 11)
                            {
                                return false; //C- or below is not in Level 1
                            }
                        }


                    }
                    else if (clientNum == 7006)
                    {
                        // Client 7006 matches this branch in every year, so before 2023 it has no
                        // rule in this block. It also does not reach the generic rule below.
                        if (schoolSpecsYear >= 2023)
                        {
                            if (gradeVal < 2)
                            {
                                return false;
                            }
                        }
                    }
                    else if (gradeNum <= 5) //just a generic F 
                    {
                        // Only clients not named in any branch of this block reach this rule. For
                        // them, codes 5 and below fail every level.
                        return false; // 0 or D/F is not Honor Roll Level 1
                    }
                }
            }
            // From here on the rules do not depend on the building display flags. Some of them,
            // such as those for 1785/1786, 1541, 1036 and 1190, also ignore IsInGPA and
            // whichHonorRoll.
            if (clientNum == 1785 ||
                clientNum == 1786)
            {
                if (gradeNum == 15 || gradeNum == 16)
                {
                    return false; //missing grade or No Grade are not Honor Roll Level 1
                }
            }
            if (clientNum == 1541)
            {
                // Client 1541 rejects the four listed codes and also every code below 2.
                if (gradeNum == 15 || gradeNum == 16 || gradeNum == 17 || gradeNum == 18 || gradeNum < 2)
                {
                    return false; //Missing grade, No Grade, PG, PA and below D+ are not Honor Roll Level 1
                }
            }
            if (clientNum == 1836)
            {
                if (IsInGPA)
                {
                    // Client 1836 keeps its own percentage cutoffs for levels 0 and 1, whether or
                    // not any display flag is set.
                    if (whichHonorRoll == 0 && gradeVal < 93)
                    {
                        return false;
                    }
                    if (whichHonorRoll == 1 && gradeVal < 86)
                    {
                        return false;
                    }
                }
            }
            if (clientNum == 1975)
            {
                if (IsInGPA)
                {
                    if (whichHonorRoll == 0 && gradeVal < 93)
                    {
                        return false;
                    }
                    if (whichHonorRoll == 1 && gradeVal < 85)
                    {
                        return false;
                    }
                }
            }
            if (clientNum == 1036 && gradeNum == 22) //no P's in Honor Roll
            {
                return false;
            }
            if (clientNum == 1190)
            {
                // For client 1190, gradeName must not be null, because Equals is called on it. The
                // comparison ignores case, so "ip" and "IP" are both rejected.
                if (gradeName.Equals("IP", StringComparison.OrdinalIgnoreCase)
                    || gradeName.Equals("IF", StringComparison.OrdinalIgnoreCase))
                {
                    return false; //F or Inproress Fail are not Honor Roll
                }
            }

            if (clientNum == 1598)
            {
                if (IsInGPA)
                {
                    if (whichHonorRoll == 0 && gradeNum < 6)
                    {
                        return false; //below D+ is not Straight A
                    }
                    if (whichHonorRoll == 1 && gradeNum <= 2)
                    {
                        return false; //F is not level 1
                    }
                }
            }

            if (clientNum == 2358)
            {
                if (IsInGPA)
                {
                    if (gradeNum <= 2)
                    {
                        return false; //F is not in Honor Roll
                    }
                }

            }
            // Client 3015 is judged by the grade's text rather than its code. A name not listed,
            // such as a letter grade or an empty string, falls to default and fails every level.
            // Here gradeName must not be null, because ToUpper is called on it.
            if (clientNum == 3015)
            {
                if (IsInGPA)
                {
                    bool passed = true;
                    switch (gradeName.ToUpper())
                    {
                        case "93":
                        case "92":
                        case "91":
                        case "90":
                            // Grades 90 to 93 fail level 0 unless the grading scale is 1. Levels 1
                            // and 2 are unaffected.
                            if ((whichHonorRoll == 0 && gradingScale != 1))
                            {
                                passed = false;
                            }
                            break;
                        case "89":
                        case "88":
                        case "87":
                        case "86":
                            if (whichHonorRoll == 0)
                            {
                                passed = false;
                            }
                            break;
                        case "85":
                        case "84":
                        case "83":
                        case "82":
                        case "81":
                        case "80":
                            // Grades 80 to 85 always fail level 0. They also fail level 1 unless
                            // the grading scale is 1, and they pass level 2. For example, "82" on
                            // scale 1 passes both level 1 and level 2.
                            if ((whichHonorRoll == 0)
                                || (whichHonorRoll == 1 && gradingScale != 1))
                            {
                                passed = false;
                            }
                            break;
                        case "79":
                        case "78":
                            if ((whichHonorRoll == 0
                                || whichHonorRoll == 1))
                            {
                                passed = false;
                            }
                            break;
                        case "77":
                        case "76":
                        case "75":
                        case "74":
                        case "73":
                        case "72":
                        case "71":
                        case "70":
                            // Grades 70 to 77 fail levels 0 and 1, and fail level 2 unless the
                            // grading scale is 1. For example, "75" on scale 2 fails all three
                            // levels.
                            if ((whichHonorRoll == 0
                                || whichHonorRoll == 1
                                || (whichHonorRoll == 2 && gradingScale != 1)))
                            {
                                passed = false;
                            }
                            break;
                        case "100":
                        case "99":
                        case "98":
                        case "97":
                        case "96":
                        case "95":
                        case "94":
                            //just leave passed as is
                            break;

                        default:
                            passed = false;
                            break;
                    }
                    if (!passed)
                    {
                        return false;
                    }
                }
            }

            // No rule rejected the grade, so it stays eligible for this level.
            return true;
        }

        #endregion

        #region Class Rank Methods
        /// <summary>
        /// Returns 2 for a few clients in particular grade and year combinations, and 1 otherwise.
        /// Each client follows the same three-year pattern: grades 10–12 in the first year, grades
        /// 11–12 in the second, and grade 12 alone in the third. For example, client 1044 with year
        /// 12 gives 1 for grade 10 and 2 for grade 11. The client checks are separate ifs, but they
        /// test different numbers, so at most one of them matches.
        /// </summary>
        public static int GetSchoolNumOfRankGroups(int grade, int client_number, int school_year_as_of_fall)
        {
            int numGroups = 1; //just a general high school

            if (client_number == 2141)
            {
                if (school_year_as_of_fall == 8) //2007-2008
                {
                    if (grade == 10 || grade == 11 || grade == 12)
                    {
                        numGroups = 2;
                    }
                }
                else if (school_year_as_of_fall == 9) //2008-2009
                {
                    if (grade == 11 || grade == 12)
                    {
                        numGroups = 2;
                    }
                }
                else if (school_year_as_of_fall == 10) //2009-2010
                {
                    if (grade == 12)
                    {
                        numGroups = 2;
                    }
                }
            }
            if (client_number == 1773)
            {
                // Client 1773 follows the same three-year pattern one year earlier, covering years
                // 7 through 9.
                if (school_year_as_of_fall == 7)
                {
                    if (grade == 10 || grade == 11 || grade == 12)
                    {
                        numGroups = 2;
                    }
                }
                else if (school_year_as_of_fall == 8)
                {
                    if (grade == 11 || grade == 12)
                    {
                        numGroups = 2;
                    }
                }
                else if (school_year_as_of_fall == 9)
                {
                    if (grade == 12)
                    {
                        numGroups = 2;
                    }
                }
            }
            if (client_number == 1460)
            {
                if (school_year_as_of_fall == 8)
                {
                    if (grade == 10 || grade == 11 || grade == 12)
                    {
                        numGroups = 2;
                    }
                }
                else if (school_year_as_of_fall == 9)
                {
                    if (grade == 11 || grade == 12)
                    {
                        numGroups = 2;
                    }
                }
                else if (school_year_as_of_fall == 10 && grade == 12)
                {
                    numGroups = 2;
                }
            }
            if (client_number == 1044)
            {
                // Client 1044 runs the pattern for years 11 through 13. Any other year, or a grade
                // below 10, leaves the result at 1.
                if (school_year_as_of_fall == 11)
                {
                    if (grade == 10 || grade == 11 || grade == 12)
                    {
                        numGroups = 2;
                    }
                }
                else if (school_year_as_of_fall == 12)
                {
                    if (grade == 11 || grade == 12)
                    {
                        numGroups = 2;
                    }
                }
                else if (school_year_as_of_fall == 13 && grade == 12)
                {
                    numGroups = 2;
                }
            }
            if (client_number == 1495)
            {
                if (school_year_as_of_fall == 12)
                {
                    if (grade == 10 || grade == 11 || grade == 12)
                    {
                        numGroups = 2;
                    }
                }
                else if (school_year_as_of_fall == 13)
                {
                    if (grade == 11 || grade == 12)
                    {
                        numGroups = 2;
                    }
                }
                else if (school_year_as_of_fall == 14 && grade == 12)
                {
                    numGroups = 2;
                }
            }

            return numGroups;
        }
        /// <summary>
        /// This overload builds a new MySqlConnection from TelmeLio.DataAccess.ConnectionString and
        /// takes the year from the session key "currentSQLYear". It therefore needs an HTTP context
        /// with that session value, because ToString on a missing entry throws. It then hands both
        /// values to the full overload.
        /// </summary>
        public static DataTable CalculateClassRankMultipleGrades(DataTable dt_grades, System.Data.DataTable dt_grade_values,
            int theGPAterm, int client_number, string building_number, int school_spec_year, int school_year_as_of_fall,
            bool AllowWeighted, bool GPA_capped = false)
        {
            //Principle of operation: The cumulative GPA is stored in a DataTable
            //Then sort by cumulative GPA in the DataSet, then 
            //Keep a count and  count ties, then assign ranks

            MySqlConnection MyConn = null;
            MyConn = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());
            string currentYear = System.Web.HttpContext.Current.Session["currentSQLYear"].ToString();

            return CalculateClassRankMultipleGrades(dt_grades, dt_grade_values, theGPAterm, client_number, building_number, school_spec_year, school_year_as_of_fall,
                                AllowWeighted, currentYear, MyConn, GPA_capped);
        }

        public static DataTable CalculateClassRankMultipleGrades(DataTable dt_grades, System.Data.DataTable dt_grade_values,
            int theGPAterm, int client_number, string building_number, int school_spec_year, int school_year_as_of_fall,
            bool AllowWeighted, string yearXXYY, MySqlConnection mysqlconnection, bool GPA_capped = false)
        {
            // The decimal places setting is used only on the cumulative (term 1) path, to round
            // and format the GPA.
            int gpaDecimalPlaces = Lic_Specs.RoundGPAToXPlacesClientSetting(client_number);

            DataTable result = new DataTable();

            //need english representation of building number
            short building_int = Convert.ToInt16(building_number);
            // The building number is normalized: leading zeros are dropped by the Int16 parse and
            // then padded back to three digits. For example, "7" becomes "007" and "0042" becomes
            // "042". A value that is not numeric, or is outside the short range, throws here.
            string building_number_string = building_int.ToString();
            building_number_string = building_number_string.PadLeft(3, '0');

            //need names of tables
            string StudentsTable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
            string ScheduleGradesTable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("ScheduleGrades", yearXXYY);
            string ScheduleGradesOtherTable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("ScheduleGradesOther", yearXXYY);
            string CoursesTable = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Courses", yearXXYY, building_int);
            // The student query below inner-joins ScheduleGradesOther, so a student with no row
            // there would be left out of the ranks. This call runs first, with the "ClassRank"
            // tag, before any of the queries.
            Grades_thread_safe.EnsureScheduleGradesOtherRows(yearXXYY, "ClassRank", mysqlconnection, 0L);
            string CourseSectionsTable = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("CourseSections", yearXXYY, building_int);
            string GradingSchemesTable = "static_gradingschemes";

            // Each row of dt_grades must carry a "Grade" column. Each grade level is ranked on its
            // own, and its sorted rows are merged into the result.
            for (int gradesCounter = 0; gradesCounter < dt_grades.Rows.Count; gradesCounter++)
            {
                // In the student query, the literal columns (CumGpa, ClassRank, RankGroup,
                // PercentTile, TotalRankGroupSize, RankNum) give the result table columns that the
                // loop below fills in. A null Transported or ResidentStatus is read as 0.
                int curr_grade = Convert.ToInt32(dt_grades.Rows[gradesCounter]["Grade"]);

                //get the students in school building and grade level
                DataTable new_dt_MainRankStudents = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(
                    "SELECT " +
                    "s.StuRefNum " +
                    ", s.Grade " +
                    ", s.IsRanked " +
                    ", s.IsMember " +
                    ", 0.0 AS CumGpa " +
                    ", '1234567/1234567' AS ClassRank " +
                    ", 0 AS RankGroup " +
                    ", 0 AS PercentTile " +
                    ", (CASE WHEN s.Transported IS NULL THEN 0 ELSE s.Transported END) AS Transported " +
                    ", (CASE WHEN s.ResidentStatus IS NULL THEN 0 ELSE s.ResidentStatus END) AS ResidentStatus " +
                    ", sgo.Earned AS PrevCreditEarned " +
                    ", sgo.Attempted AS PrevCreditAttempted " +
                    ", sgo.GradePoints AS PrevGradePoints " +
                    ", sgo.PrevNumRaisedGrades " +
                    ", 0 as TotalRankGroupSize " +
                    ", 0 as RankNum " +
                    "FROM " + StudentsTable + " s JOIN " + ScheduleGradesOtherTable + " sgo ON s.StuRefNum = sgo.StuRefNum " +
                    "WHERE s.DbBuildingNumber = " + building_number_string + " AND s.Grade = " + curr_grade.ToString() + ";", mysqlconnection);

                //get the schedule of the students in the school building and grade level
                DataTable session_school_allgrades_fulljoin = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(
                    "SELECT " +
                    "sg.StuRefNum " +
                    ", c.CourseNum " +
                    ", c.Weight " +
                    ", c.GradCreditVal " +
                    ", c.GpaVal " +
                    ", c.CourseTermType " +
                    ", c.IsTermExam " +
                    ", c.GradingScale " +
                    ", cs.TermCode" +
                    ", gs.IsYearSem1Gr " +
                    ", gs.IsTermGrade " +
                    ", gs.IsSubTerm1Gr " +
                    ", gs.IsSubTerm2Gr " +
                    ", gs.IsSubTerm3Gr " +
                    ", sg.ExamGrade , sg.YearGrade , sg.Qtr1Grade , sg.Qtr2Grade , sg.Qtr3Grade , " +
                    "sg.Qtr4Grade , sg.Sem1Grade , sg.Sem2Grade , sg.Tri1Grade , sg.Tri2Grade , sg.Tri3Grade , " +
                    "sg.Hex1Grade , sg.Hex2Grade , sg.Hex3Grade , sg.Hex4Grade , sg.Hex5Grade , sg.Hex6Grade , " +
                    "sg.SummerGrade , " +
                    "IFNULL(sg.CreditsEarnedOverride, 0) AS CreditsEarnedOverride , " +
                    "IFNULL(sg.CreditsAttemptedOverride, 0) AS CreditsAttemptedOverride " +
                    "FROM " + StudentsTable + " s JOIN " + ScheduleGradesTable + " sg ON s.StuRefNum = sg.StuRefNum" +
                    " JOIN " + CourseSectionsTable + " cs ON cs.CourseNum = sg.Courses AND cs.SectionID = sg.Sections" +
                    " JOIN " + CoursesTable + " c ON c.CourseNum = cs.CourseNum" +
                    " JOIN " + GradingSchemesTable + " gs ON gs.GradingSchemeID = c.GradingSchemeID" +
                    " WHERE s.DbBuildingNumber = " + building_number_string +
                    " AND cs.TermCode IS NOT NULL AND cs.TermCode<>0 AND cs.Period IS NOT NULL AND cs.Period<>255" +
                    " AND s.Grade = " + curr_grade.ToString() +
                    " ORDER BY s.StuRefNum, c.CourseNum;", mysqlconnection);

                // The unweighted table stays empty when weighting is allowed. It is looked up only
                // in the non-cumulative path when AllowWeighted is false.
                DataTable unweighted_GPA_table = new DataTable();

                if (!AllowWeighted)
                {
                    // Unweighted GPAs are fetched once per grade level for all its students,
                    // rather than once per student.
                    unweighted_GPA_table = GetUnweightedGPACalculations(client_number, new_dt_MainRankStudents, building_number_string);
                }

                for (int studCounter = 0; studCounter < new_dt_MainRankStudents.Rows.Count; studCounter++)
                {
                    //Since I have to calculate the GPA for the kids anyway, I need to determine whether to send back "unable to rank" 
                    //for the class rank here
                    long curr_stuNum = Convert.ToInt64(new_dt_MainRankStudents.Rows[studCounter]["StuRefNum"]);
                    int transported = Convert.ToInt32(new_dt_MainRankStudents.Rows[studCounter]["Transported"]);
                    int resStatus = Convert.ToInt32(new_dt_MainRankStudents.Rows[studCounter]["ResidentStatus"]);
                    bool isRanked = Convert.ToBoolean(new_dt_MainRankStudents.Rows[studCounter]["IsRanked"]);
                    int curr_studentGrade = Convert.ToInt32(new_dt_MainRankStudents.Rows[studCounter]["Grade"]);

                    // The prior totals are rounded to three decimals with midpoint away from zero.
                    // For example, 3.14159 becomes 3.142, so later GPA division and comparisons
                    // use the rounded values.
                    double prevCreditEarned = Math.Round(Convert.ToDouble(new_dt_MainRankStudents.Rows[studCounter]["PrevCreditEarned"]), 3, MidpointRounding.AwayFromZero);
                    double prevCreditAttempted = Convert.ToDouble(new_dt_MainRankStudents.Rows[studCounter]["PrevCreditAttempted"]);

                    prevCreditAttempted = Math.Round(prevCreditAttempted, 3, MidpointRounding.AwayFromZero);

                    double prevGradePoints = Convert.ToDouble(new_dt_MainRankStudents.Rows[studCounter]["PrevGradePoints"]);

                    prevGradePoints = Math.Round(prevGradePoints, 3, MidpointRounding.AwayFromZero);

                    int prevNumRaisedGrades = Convert.ToInt32(new_dt_MainRankStudents.Rows[studCounter]["PrevNumRaisedGrades"]);

                    // These three values are filled by CalculateYearCumGPA on the non-cumulative
                    // path. On the cumulative path the flag stays false and the running totals
                    // take the prior totals.
                    bool academicHonorCode_rankableFlag = false;
                    double runningCreditCount_atTermEnd = 0;
                    double runningGradePoints_atTermEnd = 0;

                    // When theGPAterm is 1, the GPA comes only from the stored prior totals; the
                    // schedule rows are not used.
                    if (theGPAterm == 1) //cumulative
                    {
                        double finalGPA = 0;
                        // When no credits were attempted, the GPA stays 0 and the division is
                        // skipped. The running credit count is then 0, so the student is marked
                        // unranked below.
                        if (prevCreditAttempted != 0)
                        {
                            finalGPA = prevGradePoints / prevCreditAttempted;
                        }
                        // For client 1674, the raw grade points are used without dividing when
                        // school_spec_year + 13 - grade is at most 2010. For example, specs year
                        // 2008 and grade 12 gives 2009, so the raw points are used.
                        if (client_number == 1674 && school_spec_year + 13 - curr_studentGrade <= 2010)
                        {
                            finalGPA = prevGradePoints;
                        }
                        // Adjustments run in this order: the client 1006 cap at 4, then the client
                        // 1289 cap at 4.015 (only when GPA_capped), then the client 1668 bonus of
                        // 0.038 per raised grade. For example, 1668 with a GPA of 3.5 and 2 raised
                        // grades gives 3.576, and that bonus is not capped.
                        if (client_number == 1006 && finalGPA > 4)
                        {
                            finalGPA = 4;
                        }
                        if (client_number == 1289 && GPA_capped && finalGPA > 4.015)
                        {
                            finalGPA = 4.015;
                        }
                        if (client_number == 1668)
                        {
                            finalGPA = finalGPA + 0.038 * prevNumRaisedGrades;
                        }

                        runningGradePoints_atTermEnd = prevGradePoints;
                        runningCreditCount_atTermEnd = prevCreditAttempted;

                        finalGPA = Math.Round(finalGPA, gpaDecimalPlaces, MidpointRounding.AwayFromZero);
                        string finalGPA_string = finalGPA.ToString("N" + gpaDecimalPlaces.ToString());

                        new_dt_MainRankStudents.Rows[studCounter]["CumGpa"] = finalGPA_string;
                    }
                    else
                    {
                        double currGPAreturnval = 0;

                        //All grades are pre-sorted by the StuRefNum so only the rows of this student are needed
                        DataTable splitList = new DataView(session_school_allgrades_fulljoin)
                        {
                            RowFilter = "StuRefNum = " + curr_stuNum.ToString()
                        }.ToTable();

                        // CalculateYearCumGPA receives only this student's rows, which the
                        // DataView RowFilter picks out, together with the prior totals. Its out
                        // values decide rankability below, even when its GPA is later replaced by
                        // the unweighted one.
                        currGPAreturnval = CalculateYearCumGPA(AllowWeighted, true,
                            splitList, dt_grade_values,
                            curr_grade, theGPAterm, client_number, school_spec_year, resStatus, prevGradePoints,
                            prevCreditAttempted, prevNumRaisedGrades, out academicHonorCode_rankableFlag,
                            out runningGradePoints_atTermEnd, out runningCreditCount_atTermEnd);

                        // When weighting is not allowed, the unweighted GPA replaces the computed
                        // one. A missing row, or an empty value, gives 0.
                        if (!AllowWeighted)
                        {
                            DataRow[] dr_gpa = unweighted_GPA_table.Select("StuRefNum = " + curr_stuNum.ToString());

                            if (dr_gpa.Length > 0)
                            {
                                string returnval = dr_gpa[0]["cumulative_gpa_unweighted"].ToString();
                                if (string.IsNullOrEmpty(returnval))
                                {
                                    returnval = "0";
                                }

                                currGPAreturnval = Convert.ToDouble(returnval);
                            }
                            else
                            {
                                currGPAreturnval = 0;
                            }
                        }
                        // The 4.015 cap is applied after the unweighted override. Unlike the
                        // cumulative path, this GPA is not rounded to gpaDecimalPlaces.
                        if (client_number == 1289 && GPA_capped && currGPAreturnval > 4.015)
                        {
                            currGPAreturnval = 4.015;
                        }

                        new_dt_MainRankStudents.Rows[studCounter]["CumGpa"] = currGPAreturnval;
                    }

                    // The rank group depends on grade, client, year, transport and resident
                    // status, so students of one grade can fall into separate rank groups.
                    new_dt_MainRankStudents.Rows[studCounter]["RankGroup"] = GetStudentClassRankGroup(curr_grade, client_number, school_year_as_of_fall, transported, resStatus);

                    // A student is unranked when IsRanked was false in the database, when no
                    // credits were counted by the end of the term, or when
                    // academicHonorCode_rankableFlag is true. Despite its name, a true flag
                    // removes the student from the ranks.
                    if (!isRanked || runningCreditCount_atTermEnd == 0 || academicHonorCode_rankableFlag)
                    {
                        new_dt_MainRankStudents.Rows[studCounter]["IsRanked"] = false;
                    }
                    else
                    {
                        new_dt_MainRankStudents.Rows[studCounter]["IsRanked"] = true;
                    }
                }

                // Within each grade and rank group, ranked students come first and are ordered by
                // GPA from high to low. Because unranked rows sort after every ranked row of their
                // group, they never push down the rank numbers of ranked students.
                DataTable new_dt_MainRankStudents_sorted = new DataView(new_dt_MainRankStudents)
                {
                    Sort = "Grade, RankGroup, IsRanked DESC, CumGpa DESC"
                }.ToTable();

                int class_count1 = 0;
                // 9999.99 is a starting value that no real GPA equals, so the first row of each
                // group always counts as a new GPA and gets rank 1.
                double curr_gpa1 = 9999.99;
                int same_gpa_count = 1;
                bool isFirstRowPassed = false;
                int previousIndex = 0;
                int prevRankGroup = 0;

                for (int studCounter = 0; studCounter < new_dt_MainRankStudents_sorted.Rows.Count; studCounter++)
                {
                    int currRankGroup = Convert.ToInt16(new_dt_MainRankStudents_sorted.Rows[studCounter]["RankGroup"]);

                    // Counters reset whenever the rank group changes. prevRankGroup starts at 0,
                    // so a first group numbered 0 simply keeps the starting values.
                    if (currRankGroup != prevRankGroup)
                    {
                        //If the current rank group differs, it is time to reset the
                        //counters and restart for the next rank group
                        class_count1 = 0;
                        curr_gpa1 = 9999.99;
                        same_gpa_count = 1;
                        isFirstRowPassed = false;
                        previousIndex = 0;

                        prevRankGroup = currRankGroup;
                    }

                    if (isFirstRowPassed)
                    {
                        //anything after the first row compares against the previous student's gpa
                        curr_gpa1 = Convert.ToDouble(new_dt_MainRankStudents_sorted.Rows[previousIndex]["CumGpa"]);
                    }

                    double curr_gpa2 = Convert.ToDouble(new_dt_MainRankStudents_sorted.Rows[studCounter]["CumGpa"]);

                    isFirstRowPassed = true;
                    previousIndex = studCounter;

                    // GPAs must be exactly equal to tie. Example: 4.0, 3.8, 3.8, 3.5 gives ranks
                    // 1, 2, 2, 4. The first row gives 0+1=1. The second (3.8 vs 4.0) gives 1+1=2.
                    // The third ties, so same_gpa_count becomes 2 and the rank stays 2. The fourth
                    // gives 2+2=4.
                    if (curr_gpa2 == curr_gpa1)
                    {
                        //put it on the tie list
                        same_gpa_count++;
                    }
                    else
                    {
                        class_count1 = class_count1 + same_gpa_count;
                        same_gpa_count = 1;
                    }

                    if (Convert.ToBoolean(new_dt_MainRankStudents_sorted.Rows[studCounter]["IsRanked"]))
                    {
                        // The group size counts every ranked row of this rank group in the sorted
                        // table, which holds one grade level. It is recounted for each ranked row.
                        string select_text = "IsRanked = 'True' AND RankGroup = " + currRankGroup.ToString();

                        int selectCount = new_dt_MainRankStudents_sorted.Select(select_text).Length;

                        new_dt_MainRankStudents_sorted.Rows[studCounter]["ClassRank"] = class_count1.ToString() + "/" + selectCount.ToString();

                        // The percentile is truncate((1 - rank/size + 0.5/size) * 100). For
                        // example, rank 1 of 4 gives (1 - 0.25 + 0.125) * 100 = 87.5, which
                        // becomes 87. Rank 4 of 4 gives 12.5, which becomes 12.
                        new_dt_MainRankStudents_sorted.Rows[studCounter]["PercentTile"] =
                            Convert.ToInt32(Math.Truncate((1 - ((double)class_count1 / (double)selectCount) + (0.5 / selectCount)) * 100));

                        new_dt_MainRankStudents_sorted.Rows[studCounter]["TotalRankGroupSize"] = selectCount;

                        new_dt_MainRankStudents_sorted.Rows[studCounter]["RankNum"] = class_count1;
                    }
                    else
                    {
                        // Unranked rows get this text in place of a rank. Their PercentTile,
                        // TotalRankGroupSize and RankNum keep the 0 placeholders from the query.
                        new_dt_MainRankStudents_sorted.Rows[studCounter]["ClassRank"] = "Unable to Rank";
                    }
                }
                // The result starts with no columns, so the first Merge brings in the schema. Each
                // later grade level's rows are added after the rows already there.
                result.Merge(new_dt_MainRankStudents_sorted);
            }

            return result;
        }

        /// <summary>
        /// The caller supplies dt_main with RankGroup, IsRanked, CumGpa, CumGpa_ForOrdering,
        /// StudentName, ClassRank and PercentTile. There is no grade in the sort, so rows of all
        /// grades in the table are ranked together within each rank group. Order comes from
        /// CumGpa_ForOrdering, with StudentName breaking ties, but ties in rank are judged on
        /// CumGpa. The same tie walk as in the multi-grade method then fills the rank text and
        /// percentile.
        /// </summary>
        public static DataTable CalculateClassRankSingleGrade(System.Data.DataTable dt_main)
        {
            DataTable new_dt_MainRankStudents_sorted = new DataView(dt_main)
            {
                Sort = "RankGroup, IsRanked DESC, CumGpa_ForOrdering DESC, StudentName"
            }.ToTable();

            int class_count1 = 0;
            double curr_gpa1 = 9999.99;
            int same_gpa_count = 1;
            bool isFirstRowPassed = false;
            int previousIndex = 0;
            int prevRankGroup = 0;

            for (int studCounter = 0; studCounter < new_dt_MainRankStudents_sorted.Rows.Count; studCounter++)
            {
                int currRankGroup = Convert.ToInt16(new_dt_MainRankStudents_sorted.Rows[studCounter]["RankGroup"]);

                if (currRankGroup != prevRankGroup)
                {
                    //I separate the rank groups in the session array by rank group
                    //If the current rank group differs, it is time to reset the
                    //counters and restart for the next rank group
                    class_count1 = 0;
                    curr_gpa1 = 9999.99;
                    same_gpa_count = 1;
                    isFirstRowPassed = false;
                    previousIndex = 0;

                    prevRankGroup = currRankGroup;
                }

                if (isFirstRowPassed)
                {
                    //The first row of the table is always the highest GPA and the first rank
                    //and anything after that means the previous student whose gpa
                    //would be stored in curr_gpa1
                    curr_gpa1 = Convert.ToDouble(new_dt_MainRankStudents_sorted.Rows[previousIndex]["CumGpa"]);
                }

                double curr_gpa2 = Convert.ToDouble(new_dt_MainRankStudents_sorted.Rows[studCounter]["CumGpa"]);

                //set it false so that it doesn't repeat the cell
                isFirstRowPassed = true;
                previousIndex = studCounter;

                // Only consecutive rows with exactly equal CumGpa share a rank. For example, two
                // students both at 3.75 in positions 2 and 3 both get rank 2, and the next student
                // gets rank 4.
                if (curr_gpa2 == curr_gpa1)
                {
                    //put it on the tie list
                    same_gpa_count++;
                }
                else
                {
                    class_count1 = class_count1 + same_gpa_count;
                    same_gpa_count = 1;
                }

                if (Convert.ToBoolean(new_dt_MainRankStudents_sorted.Rows[studCounter]["IsRanked"]))
                {
                    string select_text = "IsRanked = 'True' AND RankGroup = " + currRankGroup.ToString();

                    DataRow[] rankRows = new_dt_MainRankStudents_sorted.Select(select_text);

                    int selectCount = rankRows.Length;

                    new_dt_MainRankStudents_sorted.Rows[studCounter]["ClassRank"] = class_count1.ToString() + "/" + selectCount.ToString();
                    // The percentile uses the same formula as the multi-grade method. For example,
                    // rank 2 of 10 gives (1 - 0.2 + 0.05) * 100 = 85.
                    new_dt_MainRankStudents_sorted.Rows[studCounter]["PercentTile"] =
                        Convert.ToInt32(Math.Truncate((1 - ((double)class_count1 / (double)selectCount) + (0.5 / selectCount)) * 100));
                }
                else
                {
                    new_dt_MainRankStudents_sorted.Rows[studCounter]["ClassRank"] = "Unable to Rank";
                    // Unranked rows get an empty percentile instead of a number, along with the
                    // "Unable to Rank" text.
                    new_dt_MainRankStudents_sorted.Rows[studCounter]["PercentTile"] = "";
                }
            }

            return new_dt_MainRankStudents_sorted;
        }

        /// <summary>
        /// Sorts and ranks like CalculateClassRankSingleGrade, but writes the rank number into
        /// RankNumber and the ranked group size into ClassSize instead of rank text and a
        /// percentile. Unranked rows get empty strings in both columns.
        /// </summary>
        public static DataTable CalculateClassRank_IA_E_Transcript(DataTable dt_main)
        {
            ///Clients with IA A&E Reports currently only support single rank group
            //GetStudentClassRankGroup is not called. Caller will need to implement
            //if this model (IA A&E) ever supports a multiple rank group school
            DataTable new_dt_MainRankStudents_sorted = new DataView(dt_main)
            {
                Sort = "RankGroup, IsRanked DESC, CumGpa_ForOrdering DESC, StudentName"
            }.ToTable();

            int class_count1 = 0;
            double curr_gpa1 = 9999.99;
            int same_gpa_count = 1;
            bool isFirstRowPassed = false;
            int previousIndex = 0;
            int prevRankGroup = 0;

            for (int studCounter = 0; studCounter < new_dt_MainRankStudents_sorted.Rows.Count; studCounter++)
            {
                int currRankGroup = Convert.ToInt16(new_dt_MainRankStudents_sorted.Rows[studCounter]["RankGroup"]);

                if (currRankGroup != prevRankGroup)
                {
                    //I separate the rank groups in the session array by rank group
                    //If the current rank group differs, it is time to reset the
                    //counters and restart for the next rank group
                    class_count1 = 0;
                    curr_gpa1 = 9999.99;
                    same_gpa_count = 1;
                    isFirstRowPassed = false;
                    previousIndex = 0;

                    prevRankGroup = currRankGroup;
                }

                if (isFirstRowPassed)
                {
                    //The first row of the table is always the highest GPA and the first rank
                    //and anything after that means the previous student whose gpa
                    //would be stored in curr_gpa1
                    curr_gpa1 = Convert.ToDouble(new_dt_MainRankStudents_sorted.Rows[previousIndex]["CumGpa"]);
                }

                double curr_gpa2 = Convert.ToDouble(new_dt_MainRankStudents_sorted.Rows[studCounter]["CumGpa"]);

                //set it false so that it doesn't repeat the cell
                isFirstRowPassed = true;
                previousIndex = studCounter;

                if (curr_gpa2 == curr_gpa1)
                {
                    //put it on the tie list
                    same_gpa_count++;
                }
                else
                {
                    // A new GPA moves the rank past every student in the tie just closed. For
                    // example, after three students tied at rank 5, the next student gets rank 8.
                    class_count1 = class_count1 + same_gpa_count;
                    same_gpa_count = 1;

                }

                if (Convert.ToBoolean(new_dt_MainRankStudents_sorted.Rows[studCounter]["IsRanked"]))
                {
                    string select_text = "IsRanked = 'True' AND RankGroup = " + currRankGroup.ToString();

                    DataRow[] rankRows = new_dt_MainRankStudents_sorted.Select(select_text);

                    int selectCount = rankRows.Length;

                    // RankNumber holds the bare rank, for example 4, and ClassSize holds the count
                    // of ranked students in the rank group, for example 120. This replaces the
                    // "4/120" text that the other methods write.
                    new_dt_MainRankStudents_sorted.Rows[studCounter]["RankNumber"] = class_count1;
                    new_dt_MainRankStudents_sorted.Rows[studCounter]["ClassSize"] = selectCount;
                }
                else
                {
                    new_dt_MainRankStudents_sorted.Rows[studCounter]["RankNumber"] = "";
                    new_dt_MainRankStudents_sorted.Rows[studCounter]["ClassSize"] = "";

                }
            }

            return new_dt_MainRankStudents_sorted;
        }
        #endregion Class Rank Methods
    }
}
