/*
 * Builds student-related values and queries: a one-letter race code from a contact row's ethnicity
 * flags, a state-specific race combination code, per-client default resident district and
 * transportation values, and DataTables listing the students of the current building. Most methods
 * read the current building's specs through Lic_Specs.CurrentBuildingSpecs() for the state, client
 * number, district number or building number. Those values must be available whenever the methods
 * run. GetRaceCodeFromMultipleRaceEthnicityData calls the two private helpers in a fixed priority
 * order. The filtered student list passes the caller's limit text through NormalizeLimitClause
 * before appending it to SQL.
 */
using System;
using System.Data;
using System.Text.RegularExpressions;
using System.Web.UI;


namespace NorleTro
{
public partial class Student : Student_thread_safe
    {

    public Student()
        {
        }



    /// <summary>
    /// Reduces six ethnicity columns of a contact row to one letter by priority: Hispanic first,
    /// then multiple races, then the first single race in the order I, A, B, P, W. For example,
    /// Hispanic 0, Asian 2 and White 2 gives "M", not "A", because the multiple-race check runs
    /// before the single-race checks.
    /// </summary>
    public static string GetRaceCodeFromMultipleRaceEthnicityData(DataRow dr_student_contact_ref)
        {
        // Starts as a single space rather than an empty string, and that space is what callers get
        // back when no flag qualifies.
        string race_code = " ";
        // Each column is read as a short, and in every check below a race counts as selected only
        // when its value is exactly 2. Values 0, 1 or anything else leave it unselected.
        short ethnicity_hispanic = Convert.ToInt16(dr_student_contact_ref["EthnicityHispanic"]);
        short ethnicity_indian = Convert.ToInt16(dr_student_contact_ref["EthnicityIndian"]);
        short ethnicity_asian = Convert.ToInt16(dr_student_contact_ref["EthnicityAsian"]);
        short ethnicity_black = Convert.ToInt16(dr_student_contact_ref["EthnicityBlack"]);
        short ethnicity_pacificislander = Convert.ToInt16(dr_student_contact_ref["EthnicityPacificIslander"]);
        short ethnicity_white = Convert.ToInt16(dr_student_contact_ref["EthnicityWhite"]);

        // Hispanic wins over every race flag. Code 2 maps to position 3, so a row with
        // EthnicityHispanic 2 returns "H" even if several race flags are also 2.
        if (Student.GetHispanicCodePositionFromCode(Lic_Specs.CurrentBuildingSpecs().lic_State, ethnicity_hispanic) == 3)
            {
            race_code = "H";
            return race_code;
            }
        // Runs after the Hispanic check and before the single-race checks, so two or more selected
        // races give "M" regardless of which races they are.
        if (Student.TwoOrMoreRacesChecked(dr_student_contact_ref) == true)
            {
            race_code = "M";
            return race_code;
            }
        // When execution reaches this check, at most one of the five race flags can be 2, because
        // two or more would already have returned "M". The order of these checks therefore decides
        // nothing except which letter the single selected race maps to.
        if (ethnicity_indian == 2)
            {
            race_code = "I";
            return race_code;
            }
        if (ethnicity_asian == 2)
            {
            race_code = "A";
            return race_code;
            }
        if (ethnicity_black == 2)
            {
            race_code = "B";
            return race_code;
            }
        if (ethnicity_pacificislander == 2)
            {
            race_code = "P";
            return race_code;
            }
        if (ethnicity_white == 2)
            {
            race_code = "W";
            return race_code;
            }

        // Reached when Hispanic is not at position 3 and no race flag equals 2, so the result is
        // the single space set at the start.
        return race_code;
        }
    /// <summary>
    /// Counts how many of the five race columns equal 2. The Hispanic column is deliberately not
    /// read, so Hispanic does not count toward the multiple-race test.
    /// </summary>
    private static bool TwoOrMoreRacesChecked(DataRow dr_student_contact_ref)
        {
        short race_count = 0;
        short ethnicity_indian = Convert.ToInt16(dr_student_contact_ref["EthnicityIndian"]);
        short ethnicity_asian = Convert.ToInt16(dr_student_contact_ref["EthnicityAsian"]);
        short ethnicity_black = Convert.ToInt16(dr_student_contact_ref["EthnicityBlack"]);
        short ethnicity_pacificislander = Convert.ToInt16(dr_student_contact_ref["EthnicityPacificIslander"]);
        short ethnicity_white = Convert.ToInt16(dr_student_contact_ref["EthnicityWhite"]);


        if (ethnicity_indian == 2)
            {
            race_count++;
            }
        if (ethnicity_asian == 2)
            {
            race_count++;
            }
        if (ethnicity_black == 2)
            {
            race_count++;
            }
        if (ethnicity_pacificislander == 2)
            {
            race_count++;
            }
        if (ethnicity_white == 2)
            {
            race_count++;
            }

        // Strictly more than one is required: one selected race returns false and falls through to
        // the single-race letters in the caller.
        if (race_count > 1)
            {
            return true;
            }
        else
            {
            return false;
            }
        }

    /// <summary>
    /// Maps a Hispanic code to a position: 0 gives 1, 1 gives 2, 2 gives 3. The "IA" branch and the
    /// other-state branch apply the same mapping.
    /// </summary>
    private static short GetHispanicCodePositionFromCode(string theState, short code)
        {
        if (theState == "IA")
            {
            if (code == (short)0)
                {
                return 1;
                }
            else if (code == (short)1)
                {
                return 2;
                }
            else if (code == (short)2)
                {
                return 3;
                }
            }
        else
            {
            if (code == (short)0)
                {
                return 1;
                }
            else if (code == (short)1)
                {
                return 2;
                }
            else if (code == (short)2)
                {
                return 3;
                }
            }

        // Any code outside 0 to 2, including negative values, falls back to position 1, which the
        // caller treats as not Hispanic.
        return 1;

        }

    /// <summary>
    /// Looks up the combination code for a set of six race flags in a state-specific static table
    /// and returns the RaceComboCode of the first matching row.
    /// </summary>
    public static string GetRaceComboCode(int IsHispanic, int IsIndian, int IsAsian, int IsBlack, int IsPacificIslander, int IsWhite)
        {
        string race_codes_tablename = "";
        // Only "WI" selects the Wisconsin table. Every other state, including an empty one, reads
        // static_racecodes_ne.
        if (Lic_Specs.CurrentBuildingSpecs().lic_State == "WI")
            {
            race_codes_tablename = "static_racecodes_wi";
            }
        else
            {
            race_codes_tablename = "static_racecodes_ne";
            }

        string raceCode = "";
        // The WHERE clause is built from the six int arguments' ToString() output, so only integer
        // text is placed into the query besides the fixed table name.
        DataTable dt_racecodes = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT * FROM " + race_codes_tablename + " WHERE IsHispanic = " + IsHispanic.ToString() + " AND IsIndian = " + IsIndian.ToString() + " AND IsAsian = " + IsAsian.ToString() + " AND IsBlack = " + IsBlack.ToString() + " AND IsPacificIslander = " + IsPacificIslander.ToString() + " AND IsWhite = " + IsWhite.ToString() + " ;");
        // If several rows match, only the first row's code is used. If none match, the method
        // returns an empty string.
        if (dt_racecodes.Rows.Count > 0)
            {
            raceCode = dt_racecodes.Rows[0]["RaceComboCode"].ToString();
            }

        return raceCode;
        }



    /// <summary>
    /// Starts from the building's own district number and replaces it with a fixed district number
    /// for each listed client number. It then formats the result as text only for Nebraska district
    /// numbers above 9999.
    /// </summary>
    public static string GetStudentDefaultResDistAsString()
        {
        long theDistNum = 0;
        long theClientNum = 0;
        // long.Parse throws a FormatException if the building's district number text is not
        // numeric, so a malformed spec fails here before the switch.
        theDistNum = long.Parse(Lic_Specs.CurrentBuildingSpecs().lic_DistNum);
        theClientNum =(long)Int64.Parse(Lic_Specs.CurrentBuildingSpecs().lic_ClientNum.ToString());
        // A client number not listed here hits the default case and keeps the district number
        // parsed from the building specs.
        switch (theClientNum)
            {
            case (long)252:
                theDistNum = 1;
                break;

            case 356:
                theDistNum = 11;
                break;

            case 400:
                theDistNum = 1;
                break;

            case 401:
                theDistNum = 535;
                break;

            case 498:
                theDistNum = 742;
                break;

            case 543:
                theDistNum = 31;
                break;

            case 654:
                theDistNum = 1;
                break;

            case 741:
                theDistNum = 138;
                break;

            case 1007:
                theDistNum = 625;
                break;

            case 1012:
                theDistNum = 1;
                break;

            case 1009:
                theDistNum = 625;
                break;

            case 1070:
                theDistNum = 861;
                break;

            case 1071:
                theDistNum = 625;
                break;

            case 1082:
                theDistNum = 1;
                break;

            case 1091:
                theDistNum = 625;
                break;

            case 1096:
                theDistNum = 625;
                break;

            case 1102:
                theDistNum = 625;
                break;

            case 1104:
                theDistNum = 625;
                break;

            case 1107:
                theDistNum = 625;
                break;

            case 1352:
                theDistNum = 833;
                break;

            case 1375:
                theDistNum = 1;
                break;

            case 1376:
                theDistNum = 1;
                break;

            case 1377:
                theDistNum = 300;
                break;

            case 1391:
                theDistNum = 625;
                break;

            case 1401:
                theDistNum = 625;
                break;

            case 1409:
                theDistNum = 861;
                break;

            case 1416:
                theDistNum = 535;
                break;

            case 1422:
                theDistNum = 11;
                break;

            case 1423:
                theDistNum = 1;
                break;

            case 1620:
                theDistNum = 279;
                break;

            case 1626:
                theDistNum = 625;
                break;

            case 1683:
                theDistNum = 625;
                break;

            case 1708:
                theDistNum = 77;
                break;

            case 1724:
                theDistNum = 1;
                break;

            case 1734:
                theDistNum = 31;
                break;

            case 1770:
                theDistNum = 1;
                break;

            case 1796:
                theDistNum = 625;
                break;

            case (long)1915:
                theDistNum = 625;
                break;

            case (long)1953:
                theDistNum = 625;
                break;

            case (long)1956:
                theDistNum = 1;
                break;

            case (long)1984:
                theDistNum = 625;
                break;

            case (long)1997:
                theDistNum = 1;
                break;

            case (long)2004:
                theDistNum = 535;
                break;

            case (long)2023:
                theDistNum = 625;
                break;

            case (long)2059:
                theDistNum = 1;
                break;

            case (long)2060:
                theDistNum = 1;
                break;

            case (long)2063:
                theDistNum = 625;
                break;

            case (long)2067:
                theDistNum = 625;
                break;

            case 2069:
                theDistNum = 861;
                break;

            case 2071:
                theDistNum = 1;
                break;

            case 2072:
                theDistNum = 1;
                break;

            case 2095:
                theDistNum = 1;
                break;

            case (long)2096:
                theDistNum = 1;
                break;

            case (long)2121:
                theDistNum = 1;
                break;

            case (long)2190:
                theDistNum = 625;
                break;

            case (long)2230:
                theDistNum = 1;
                break;

            case (long)2237:
                theDistNum = 1;
                break;

            case (long)2332:
                theDistNum = 197;
                break;

            case (long)2334:
                theDistNum = 861;
                break;

            case (long)2372:
                theDistNum = 535;
                break;

            case (long)2440:
                theDistNum = 1;
                break;

            case (long)2449:
                theDistNum = 1;
                break;

            case (long)2520:
                theDistNum = 0;
                break;

            case (long)2521:
                theDistNum = 0;
                break;

            case (long)2522:
                theDistNum = 0;
                break;

            case (long)2523:
                theDistNum = 0;
                break;

            case (long)2524:
                theDistNum = 0;
                break;

            case (long)2525:
                theDistNum = 0;
                break;

            case 2526:
                theDistNum = 0;
                break;

            case 2527:
                theDistNum = 0;
                break;

            case 2528:
                theDistNum = 0;
                break;

            case 2529:
                theDistNum = 786;
                break;

            case 2530:
                theDistNum = 787;
                break;

            case 2531:
                theDistNum = 2759;
                break;

            case 2532:
                theDistNum = 545;
                break;

            case 2533:
                theDistNum = 2753;
                break;

            case 2534:
                theDistNum = 821;
                break;

            case 2535:
                theDistNum = 2170;
                break;

            case 2536:
                theDistNum = 116;
                break;

            case 2537:
                theDistNum = 821;
                break;

            case 2538:
                theDistNum = 2170;
                break;

            case 2539:
                theDistNum = 818;
                break;

            case 2540:
                theDistNum = 2155;
                break;

            case 2541:
                theDistNum = 2753;
                break;

            case 2542:
                theDistNum = 2170;
                break;

            case 2543:
                theDistNum = 2155;
                break;

            case 2544:
                theDistNum = 787;
                break;

            case (long)2545:
                theDistNum = 2759;
                break;

            case 2546:
                theDistNum = 2753;
                break;

            case 2547:
                theDistNum = 821;
                break;

            case 2548:
                theDistNum = 116;
                break;

            case 2549:
                theDistNum = 820;
                break;

            case 2550:
                theDistNum = 2170;
                break;

            case (long)2597:
                theDistNum = 1;
                break;

            case (long)2617:
                theDistNum = 1;
                break;

            case (long)2656:
                theDistNum = 1;
                break;

            case (long)2660:
                theDistNum = 281;
                break;

            case (long)2674:
                theDistNum = 1;
                break;

            case (long)2704:
                theDistNum = 1;
                break;

            case (long)2865:
                theDistNum = 11;
                break;

            case (long)2866:
                theDistNum = 1;
                break;

            case (long)2930:
                theDistNum = 742;
                break;

            case (long)3103:
                theDistNum = 786;
                break;

            case 3104:
                theDistNum = 116;
                break;

            case 3105:
                theDistNum = 116;
                break;

            case 3106:
                theDistNum = 786;
                break;

            case (long)3125:
                theDistNum = 116;
                break;

            case (long)5678:
                theDistNum = 31;
                break;

            case (long)7140:
                theDistNum = 186;
                break;

            case (long)7141:
                theDistNum = 1;
                break;

            case (long)7151:
                theDistNum = 138;
                break;

            case (long)20231:
                theDistNum = 625;
                break;

            default:
                break;
            }
        // Stays empty unless both conditions hold. Every value the switch assigns is at most 2759,
        // so a listed client always yields an empty string, and only an unlisted client whose own
        // district number exceeds 9999 can produce text.
        string theDistNumFormatted = "";
        if (Lic_Specs.CurrentBuildingSpecs().lic_State == "NE" && theDistNum > 9999)
            {
            theDistNumFormatted = theDistNum.ToString();
            // Padding to six digits makes the two-then-four split below work for five-digit
            // numbers too. For example, 12345 becomes "012345".
            theDistNumFormatted = theDistNumFormatted.PadLeft(6, '0');
            // Splits the padded text after two characters: 123456 becomes "12-3456", and 12345
            // becomes "01-2345". Substring(2, 4) assumes the text is exactly six characters, which
            // holds for values up to 999999.
            theDistNumFormatted = theDistNumFormatted.Substring(0, 2) + "-" + theDistNumFormatted.Substring(2, 4);
            }

        return theDistNumFormatted;
        }
    /// <summary>
    /// Parses the building's district and client numbers as ints and passes them to the
    /// two-argument overload. Values outside the int range throw an OverflowException here, while
    /// the string variant above parses them as long.
    /// </summary>
    public static long  GetStudentDefaultResDist()
        {
        int theDistNum = int.Parse(Lic_Specs.CurrentBuildingSpecs().lic_DistNum);
        int theClientNum = int.Parse(Lic_Specs.CurrentBuildingSpecs().lic_ClientNum.ToString());
        return GetStudentDefaultResDist(theDistNum, theClientNum);


        }




    /// <summary>
    /// Returns 1 by default and 0 for each client number listed in the switch. The client number
    /// comes from Lic_Specs.GetClientNumAsLong rather than being parsed here.
    /// </summary>
    public static short GetStudentDefaultTransportationCode()
        {
        short  theValue = 1;
        long clientNum = Lic_Specs.GetClientNumAsLong();
        switch (clientNum)
            {
            
            case 170:
                theValue = 0;
                break;
            case 271:
                theValue = 0;
                break;
            case 608:
                theValue = 0;
                break;
            case 1224:
                theValue = 0;
                break;
            case 1278:
                theValue = 0;
                break;
            case 1890:
                theValue = 0;
                break;
            case 1904:
                theValue = 0;
                break;
            case 1919:
                theValue = 0;
                break;
            case 1923:
                theValue = 0;
                break;
            case 1924:
                theValue = 0;
                break;
            case 2261:
                theValue = 0;
                break;
            case 2437:
                theValue = 0;
                break;
            case 2556:
                theValue = 0;
                break;
            case 2558:
                theValue = 0;
                break;
            case 3119:
                theValue = 0;
                break;

            default:
                break;
            }

        return theValue;
        }


    /// <summary>
    /// Lists the current building's people with display columns for name and grade. It runs one of
    /// two fixed queries chosen by StudentsOnly, and when StudentsOnly is true it narrows by
    /// membership.
    /// </summary>
    public static DataTable LoadStudentNamesBuilding(bool StudentsOnly, bool ActiveStudents=true, bool InactiveStudents=true)
        {
        // The student table name comes from SqlTableDefinitions.GetAYearTablename, so the rows
        // returned belong to whichever year table that helper selects.
        string theStudentTable = SqlTableDefinitions.GetAYearTablename("Students");
        string theKindergartenGrpTable = "static_kindergartengroups";
        string theSql = "";
        if (StudentsOnly ==true)
            {
            string theStudentStatus = "";
            // A filter is added only when exactly one of the two flags is true. With both true
            // (the default) or both false, no IsMember condition is added and members and
            // non-members are both listed.
            if (ActiveStudents == true && InactiveStudents == false)
                {
                theStudentStatus = "AND s.IsMember = 1 ";
                }
            if (ActiveStudents == false && InactiveStudents == true)
                {
                theStudentStatus = "AND s.IsMember = 0 ";
                }
            // FullName replaces a NULL last name with the StudentID and a NULL first name with
            // 'EMPTY', and appends '*' for non-members. FullNameID has no IFNULL on last or first
            // name, and MySQL CONCAT returns NULL when any argument is NULL, so that column is
            // NULL for such rows. Grade 98 rows are excluded. The inner JOIN drops students whose
            // KindergartenGroup has no match in static_kindergartengroups. Sorting strips
            // apostrophes from last names, so O'Neil sorts as ONeil.
            theSql = "SELECT CAST(s.StudentID AS CHAR) AS StudentID "
                    + ", s.StuRefNum "
                    + ", s.LastName "
                    + ", s.FirstName "
                    + ", s.MiddleName "
                    + ", (CASE WHEN s.IsMember = 1 THEN CONCAT(IFNULL(s.LastName, CAST(s.StudentID AS CHAR)), ', ', IFNULL(s.FirstName, 'EMPTY' ), ' ', IFNULL(s.MiddleName, '')) "
                    + " ELSE CONCAT(IFNULL(s.LastName, CAST(s.StudentID AS CHAR)), ', ', IFNULL(s.FirstName, 'EMPTY' ), ' ', IFNULL(s.MiddleName, ''), '*') END) AS FullName "
                    + ", (CASE WHEN s.IsMember = 1 THEN CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, ''), ' (', CAST(s.StudentID AS CHAR), ')') "
                    + " ELSE CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, ''), ' (', CAST(s.StudentID AS CHAR), ')*') END) AS FullNameID "
                    + ", s.IsMember "
                    + ", s.Grade "
                    + ", CAST((CASE WHEN s.Grade=98 THEN 'Adult' WHEN s.Grade=0 THEN x.KindergartenGroupTypeDescription ELSE s.Grade END) AS CHAR) AS DisplayGrade "
                    
                    + "FROM " + theStudentTable + " s "
                    + "JOIN " + theKindergartenGrpTable + " x "
                    + "ON s.KindergartenGroup = x.KindergartenGroupType "
                    + "WHERE s.Grade <> 98 " + theStudentStatus
                    + "AND s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + " "
                    + "ORDER BY REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;";
            }
        else
            {
            // Without StudentsOnly, there is no grade or membership condition, so grade 98 rows
            // appear and DisplayGrade shows 'Adult' for them. Only the building number restricts
            // the rows, and the kindergarten JOIN still drops unmatched groups.
            theSql = "SELECT CAST(s.StudentID AS CHAR) AS StudentID "
                    + ", s.StuRefNum "
                    + ", s.LastName "
                    + ", s.FirstName "
                    + ", s.MiddleName "
                    + ", (CASE WHEN s.IsMember = 1 THEN CONCAT(IFNULL(s.LastName, CAST(s.StudentID AS CHAR)), ', ', IFNULL(s.FirstName, 'EMPTY' ), ' ', IFNULL(s.MiddleName, '')) "
                    + " ELSE CONCAT(IFNULL(s.LastName, CAST(s.StudentID AS CHAR)), ', ', IFNULL(s.FirstName, 'EMPTY' ), ' ', IFNULL(s.MiddleName, ''), '*') END) AS FullName "
                    + ", (CASE WHEN s.IsMember = 1 THEN CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, ''), ' (', CAST(s.StudentID AS CHAR), ')') "
                    + " ELSE CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, ''), ' (', CAST(s.StudentID AS CHAR), ')*') END) AS FullNameID "
                    + ", s.IsMember "
                    + ", s.Grade "
                    + ", CAST((CASE WHEN s.Grade=98 THEN 'Adult' WHEN s.Grade=0 THEN x.KindergartenGroupTypeDescription ELSE s.Grade END) AS CHAR) AS DisplayGrade "
                    
                    + "FROM " + theStudentTable + " s "
                    + "JOIN " + theKindergartenGrpTable + " x "
                    + "ON s.KindergartenGroup = x.KindergartenGroupType "
                    + "WHERE s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + " "
                    + "ORDER BY REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;";
            }
        // The query is executed as built, and the resulting DataTable is handed back to the caller
        // unchanged.
        DataTable theResult = TelmeLio.DataAccess.RunSqlQuerywithDataTable(theSql);
        return theResult;
        }

    /// <summary>
    /// Searches the current building's people by free text and returns a DataTable. It unions
    /// exact-match rows with wildcard-match rows and adds KindergartenGroup and
    /// IsIncludeInStateReporting columns. Neither filterString nor limit may be null, because their
    /// Length is read immediately.
    /// </summary>
    public static DataTable LoadStudentNamesBuilding(bool StudentsOnly, string limit, string filterString, bool ActiveStudents=true, bool InactiveStudents=true)
        {

        string theStudentTable = SqlTableDefinitions.GetAYearTablename("Students");
        string theKindergartenGrpTable = "static_kindergartengroups";
        string theStuContactTable = "StuContactRefOther";
        string theSql = "";

        // With no search text, any non-empty limit is replaced by "LIMIT 500", and an empty limit
        // becomes "LIMIT 100000". When search text is present, the caller's limit is kept as
        // given, so an empty limit with a search means no LIMIT at all.
        if(filterString.Length == 0 && limit.Length > 0)
            {
            limit = "LIMIT 500";
            }
        else if (filterString.Length == 0 && limit.Length == 0)
            {
            limit ="LIMIT 100000";
            }
        // Must run after the defaults above and before the SQL is built, because the result is
        // concatenated directly into the query. Text that is not a LIMIT clause throws here, so
        // the query is never sent.
        limit = NormalizeLimitClause(limit);

        // The column used for state ID matching depends on the specs array stored in the session
        // under "Specs". This requires an active HttpContext with that session entry.
        string stateIDColumn = DalmeVia.Utilities.getStateIDColumn((Lic_Specs_thread_safe.SchoolSpecsData[])System.Web.HttpContext.Current.Session["Specs"]);
        filterString = GalmeNia.Common_thread_safe.StringCleaner(filterString);
        // Escaping runs after StringCleaner, so the escaped text is what gets placed inside the
        // quoted LIKE patterns below.
        filterString = MySql.Data.MySqlClient.MySqlHelper.EscapeString(filterString);
        // Wildcard branch. Name, StudentID and license plate match anywhere in the value through
        // '%text%'. Both email columns match by prefix. Locker, state ID, phone, phone with
        // spaces, parentheses, hyphens and dots removed, and StuRefNum must match the whole value.
        // The non-empty guards keep blank columns from matching an empty pattern.
        string filterStringMatching = "AND (CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, ''), '*') LIKE '%" + filterString + "%'  OR s.StudentID LIKE '%" + filterString + "%' OR (s.LockerNumber LIKE '" + filterString + "' AND s.LockerNumber <> '' ) OR scro.LicensePlateNumber LIKE '%" + filterString + "%' OR (scro.EmailAddress LIKE '" + filterString + "%' AND scro.EmailAddress <> '') OR (scro.EmailAddress2 LIKE '" + filterString + "%' AND scro.EmailAddress2 <> '') OR (" + stateIDColumn + " LIKE '" + filterString + "' AND " + stateIDColumn + "<> '') OR (scro.CellPhoneNumber LIKE '" + filterString + "' AND scro.CellPhoneNumber <> '') OR (REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(scro.CellPhoneNumber,' ',''),'(',''),')',''),'-',''),'.','') LIKE '" + filterString + "' AND scro.CellPhoneNumber <> '') OR s.StuRefNum LIKE '" + filterString + "') ";
        // Exact branch: every column must match the search text as a whole value, with no added
        // '%', and every optional column except StudentID, StuRefNum and the name must be
        // non-empty. Its name pattern includes the trailing '*', so a plain name rarely matches
        // here, and name searches are served mainly by the wildcard branch.
        string filterStringNonMatchingPhoneNumbers = "AND (CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, ''), '*') LIKE '" + filterString + "'  OR s.StudentID LIKE '" + filterString + "' OR (s.LockerNumber LIKE '" + filterString + "' AND s.LockerNumber <> '' ) OR (scro.LicensePlateNumber LIKE '" + filterString + "' AND scro.LicensePlateNumber <> '') OR (scro.EmailAddress LIKE '" + filterString + "' AND scro.EmailAddress <> '') OR (scro.EmailAddress2 LIKE '" + filterString + "' AND scro.EmailAddress2 <> '') OR (" + stateIDColumn + " LIKE '" + filterString + "' AND " + stateIDColumn + " <> '') OR (scro.CellPhoneNumber LIKE '" + filterString + "' AND scro.CellPhoneNumber <> '') OR (REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(scro.CellPhoneNumber,' ',''),'(',''),')',''),'-',''),'.','') LIKE '" + filterString + "' AND scro.CellPhoneNumber <> '') OR s.StuRefNum LIKE '" + filterString + "') ";

        // Membership filtering follows the same rule as the first overload: only a single true
        // flag adds an IsMember condition, and it is applied to both halves of the UNION.
        if (StudentsOnly == true)
            {
            string theStudentStatus = "";
            if (ActiveStudents == true && InactiveStudents == false)
                {
                theStudentStatus = "AND s.IsMember = 1 ";
                }
            if (ActiveStudents == false && InactiveStudents == true)
                {
                theStudentStatus = "AND s.IsMember = 0 ";
                }
            
             // Both halves inner JOIN StuContactRefOther on StuRefNum, so a student without a
             // contact row is never returned. UNION without ALL removes rows found by both
             // branches. The ORDER BY and LIMIT sit inside the parenthesised second SELECT, so
             // they bound and order only the wildcard branch, and the exact branch's rows are not
             // limited by them.
             theSql = "SELECT CAST(s.StudentID AS CHAR) AS StudentID "
                    + ", s.StuRefNum "
                    + ", s.LastName "
                    + ", s.FirstName "
                    + ", s.MiddleName "
                    + ", (CASE WHEN s.IsMember = 1 THEN CONCAT(IFNULL(s.LastName, CAST(s.StudentID AS CHAR)), ', ', IFNULL(s.FirstName, 'EMPTY' ), ' ', IFNULL(s.MiddleName, '')) "
                    + " ELSE CONCAT(IFNULL(s.LastName, CAST(s.StudentID AS CHAR)), ', ', IFNULL(s.FirstName, 'EMPTY' ), ' ', IFNULL(s.MiddleName, ''), '*') END) AS FullName "
                    + ", (CASE WHEN s.IsMember = 1 THEN CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, ''), ' (', CAST(s.StudentID AS CHAR), ')') "
                    + " ELSE CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, ''), ' (', CAST(s.StudentID AS CHAR), ')*') END) AS FullNameID "
                    + ", s.IsMember "
                    + ", s.Grade "
                    + ", CAST((CASE WHEN s.Grade=98 THEN 'Adult' WHEN s.Grade=0 THEN x.KindergartenGroupTypeDescription ELSE s.Grade END) AS CHAR) AS DisplayGrade "
                    + ",s.KindergartenGroup "
                    + ",s.IsIncludeInStateReporting "
                    
                    + "FROM " + theStudentTable + " s "
                    + "JOIN " + theKindergartenGrpTable + " x "
                    + "ON s.KindergartenGroup=x.KindergartenGroupType "
                    + "JOIN " + theStuContactTable + " scro "
                    + "ON scro.StuRefNum = s.StuRefNum "
                    + "WHERE s.Grade <> 98 " + theStudentStatus 
                    + "AND s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + " "
                    + filterStringNonMatchingPhoneNumbers
                    + "UNION "
                    + "(SELECT CAST(s.StudentID AS CHAR) AS StudentID "
                    + ", s.StuRefNum "
                    + ", s.LastName "
                    + ", s.FirstName "
                    + ", s.MiddleName "
                    + ", (CASE WHEN s.IsMember = 1 THEN CONCAT(IFNULL(s.LastName, CAST(s.StudentID AS CHAR)), ', ', IFNULL(s.FirstName, 'EMPTY' ), ' ', IFNULL(s.MiddleName, '')) "
                    + " ELSE CONCAT(IFNULL(s.LastName, CAST(s.StudentID AS CHAR)), ', ', IFNULL(s.FirstName, 'EMPTY' ), ' ', IFNULL(s.MiddleName, ''), '*') END) AS FullName "
                    + ", (CASE WHEN s.IsMember = 1 THEN CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, ''), ' (', CAST(s.StudentID AS CHAR), ')') "
                    + " ELSE CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, ''), ' (', CAST(s.StudentID AS CHAR), ')*') END) AS FullNameID "
                    + ", s.IsMember "
                    + ", s.Grade "
                    + ", CAST((CASE WHEN s.Grade=98 THEN 'Adult' WHEN s.Grade=0 THEN x.KindergartenGroupTypeDescription ELSE s.Grade END) AS CHAR) AS DisplayGrade "
                    
                    + ",s.KindergartenGroup "
                    + ",s.IsIncludeInStateReporting "
                    + "FROM " + theStudentTable + " s "
                    + "JOIN " + theKindergartenGrpTable + " x "
                    + "ON s.KindergartenGroup=x.KindergartenGroupType "
                    + "JOIN " + theStuContactTable + " scro "
                    + "ON scro.StuRefNum = s.StuRefNum "
                    + "WHERE s.Grade <> 98 " + theStudentStatus
                    + "AND s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + " "
                    + filterStringMatching
                    + "ORDER BY REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName " + limit + ");";
            }
        else
            {
             // Same UNION of exact and wildcard branches, without the grade 98 exclusion and
             // without membership filtering, so every person in the building can match.
             theSql = "SELECT CAST(s.StudentID AS CHAR) AS StudentID "
                    + ", s.StuRefNum "
                    + ", s.LastName "
                    + ", s.FirstName "
                    + ", s.MiddleName "
                    + ", (CASE WHEN s.IsMember = 1 THEN CONCAT(IFNULL(s.LastName, CAST(s.StudentID AS CHAR)), ', ', IFNULL(s.FirstName, 'EMPTY' ), ' ', IFNULL(s.MiddleName, '')) "
                    + " ELSE CONCAT(IFNULL(s.LastName, CAST(s.StudentID AS CHAR)), ', ', IFNULL(s.FirstName, 'EMPTY' ), ' ', IFNULL(s.MiddleName, ''), '*') END) AS FullName "
                    + ", (CASE WHEN s.IsMember = 1 THEN CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, ''), ' (', CAST(s.StudentID AS CHAR), ')') "
                    + " ELSE CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, ''), ' (', CAST(s.StudentID AS CHAR), ')*') END) AS FullNameID "
                    + ", s.IsMember "
                    + ", s.Grade "
                    + ", CAST((CASE WHEN s.Grade=98 THEN 'Adult' WHEN s.Grade=0 THEN x.KindergartenGroupTypeDescription ELSE s.Grade END) AS CHAR) AS DisplayGrade "
                    
                    + ",s.KindergartenGroup "
                    + ",s.IsIncludeInStateReporting "
                    + "FROM " + theStudentTable + " s "
                    + "JOIN " + theKindergartenGrpTable + " x "
                    + "ON s.KindergartenGroup=x.KindergartenGroupType "
                    + "JOIN " + theStuContactTable + " scro "
                    + "ON scro.StuRefNum = s.StuRefNum "
                    + "WHERE s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + " "
                    + filterStringNonMatchingPhoneNumbers
                    + "UNION "
                    + "(SELECT CAST(s.StudentID AS CHAR) AS StudentID "
                    + ", s.StuRefNum "
                    + ", s.LastName "
                    + ", s.FirstName "
                    + ", s.MiddleName "
                    + ", (CASE WHEN s.IsMember = 1 THEN CONCAT(IFNULL(s.LastName, CAST(s.StudentID AS CHAR)), ', ', IFNULL(s.FirstName, 'EMPTY' ), ' ', IFNULL(s.MiddleName, '')) "
                    + " ELSE CONCAT(IFNULL(s.LastName, CAST(s.StudentID AS CHAR)), ', ', IFNULL(s.FirstName, 'EMPTY' ), ' ', IFNULL(s.MiddleName, ''), '*') END) AS FullName "
                    + ", (CASE WHEN s.IsMember = 1 THEN CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, ''), ' (', CAST(s.StudentID AS CHAR), ')') "
                    + " ELSE CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, ''), ' (', CAST(s.StudentID AS CHAR), ')*') END) AS FullNameID "
                    + ", s.IsMember "
                    + ", s.Grade "
                    + ", CAST((CASE WHEN s.Grade=98 THEN 'Adult' WHEN s.Grade=0 THEN x.KindergartenGroupTypeDescription ELSE s.Grade END) AS CHAR) AS DisplayGrade "
                    
                    + ",s.KindergartenGroup "
                    + ",s.IsIncludeInStateReporting "
                    + "FROM " + theStudentTable + " s "
                    + "JOIN " + theKindergartenGrpTable + " x "
                    + "ON s.KindergartenGroup=x.KindergartenGroupType "
                    + "JOIN " + theStuContactTable + " scro "
                    + "ON scro.StuRefNum = s.StuRefNum "
                    + "WHERE s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + " "
                    + filterStringMatching
                    + "ORDER BY REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName " + limit + ");";
            }
        // The combined query is executed as built, and its DataTable is handed back to the caller
        // unchanged.
        DataTable theResult = TelmeLio.DataAccess.RunSqlQuerywithDataTable(theSql);
        return theResult;
        }

    /// <summary>
    /// Accepts empty or whitespace text, which yields "", or a LIMIT clause in one of three forms,
    /// and rebuilds it in canonical uppercase from the digit groups alone.
    /// </summary>
    private static string NormalizeLimitClause(string limit)
        {
        string trimmed = limit.Trim();
        if (trimmed.Length == 0)
            {
            return "";
            }
        // Matches case-insensitively and anchors the whole trimmed text. The accepted forms are
        // "LIMIT n", "LIMIT n, m" (group 2) and "LIMIT n OFFSET m" (group 3). For example, "limit
        // 10 ,20" matches with group 1 "10" and group 2 "20".
        Match m = Regex.Match(trimmed, @"^LIMIT\s+([0-9]+)(?:\s*,\s*([0-9]+)|\s+OFFSET\s+([0-9]+))?$", RegexOptions.IgnoreCase | RegexOptions.CultureInvariant);
        if (!m.Success)
            {
            // Anything else, such as "LIMIT 10;" or "TOP 5", throws an ArgumentException naming
            // the limit parameter instead of returning a value.
            throw new ArgumentException("Invalid row limit.", "limit");
            }
        if (m.Groups[2].Success)
            {
            // The comma form is rebuilt with a single space after the comma: "limit 10 ,20"
            // becomes "LIMIT 10, 20".
            return "LIMIT " + m.Groups[1].Value + ", " + m.Groups[2].Value;
            }
        if (m.Groups[3].Success)
            {
            // The OFFSET form keeps both numbers in their original order: "limit 50 offset 100"
            // becomes "LIMIT 50 OFFSET 100".
            return "LIMIT " + m.Groups[1].Value + " OFFSET " + m.Groups[3].Value;
            }
        // Reached only for the single-number form, because the regex allows at most one of the two
        // optional groups: "Limit   25" becomes "LIMIT 25".
        return "LIMIT " + m.Groups[1].Value;
        }
    }
}
