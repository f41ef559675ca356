namespace ElsaVo;

//  Constants for dealing with parsing course files

// Long list of CONSTANTS  ('-' in const area is converted to underscores)
public class CoursesConstants
{
    /// <summary>
    /// Upper limits used when parsing course files.
    /// </summary>
    public const short MAX_COURSES = 599;
    public const short MIN_COURSE_NUMBER = 1000;
    public const short MAX_COURSE_NUMBER = 3000;
    public const short MAX_SECTIONS_PER_CRS = 200;
    public const short MAX_PERIODS = 9;
    public const short MAX_TERMS = 6;
    public const short TOTAL_STU_COURSES = 60;
    public const short GRADES = 13;
    public const short MIN_TRANSFER_COURSE_NUMBER = 1;
    public const short MAX_TRANSFER_COURSE_NUMBER = 999;

    // 08MAR2022 types of terms for disp detail form
    public const short none = 0;
    public const short Year = 1;
    public const short Sem1 = 2;
    public const short Sem2 = 3;
    public const short Qtr1 = 4;
    public const short Qtr2 = 5;
    public const short Qtr3 = 6;
    public const short Qtr4 = 7;
    public const short Tri1 = 8;
    public const short Tri2 = 9;
    public const short Tri3 = 10;
    public const short Hex1 = 11;
    public const short Hex2 = 12;
    public const short Hex3 = 13;
    public const short Hex4 = 14;
    public const short Hex5 = 15;
    public const short Hex6 = 16;
    public const short YrTris = 17;
    /// <summary>
    /// Summer sits apart at 35, which is why NumberOfTermTypes is 36: it covers codes 0 to 35.
    /// </summary>
    public const short Summer = 35;  // For All30 Web Site

    /// <summary>
    /// These two groups differ by exactly 7 for each term kind, for example dHex 1 and bHex 8.
    /// </summary>
    public const short dHex = 1;
    public const short dQtr = 2;
    public const short dTri = 3;
    public const short dSem = 4;
    public const short dYear = 5;
    public const short dYrTris = 6;     // Updated for YRT is defined as yrTris must readthross as yrTris
    public const short dExam = 7;

    public const short bHex = 8;
    public const short bQtr = 9;
    public const short bTri = 10;
    public const short bSem = 11;
    public const short bYear = 12;
    public const short bYrTris = 13;    // was YRT changed fromyear tri 
    public const short bExam = 14;

    public const short NumberOfTermTypes = 36;
    public const short NumberOfTermNamesInArray = 37;

    /// <summary>
    /// Zero in the prd or term column marks a course as unscheduled. 255 is the largest value a
    /// single unsigned byte can hold.
    /// </summary>
    public const short unScheduled = 0; // this is a flag value for unscheduled courses.  value belongs in columns prd or term.  see upate_error_display
    public const short kUNSCHEDULED_PERIOD = 255; // used to overwrite value in errlog.ptdFlg for unscheduled periods
}
