/*
 * Static helpers on the partial Student class that seed per-year history tables from a year's
 * Students table and supply small lookup tables. SpecialEdHistory_Setup and ProgramHistory_Setup
 * read every student row for a fall year, check whether the history table already holds rows for
 * that student and year, and insert rows built from the student's current fields only when none
 * exist. SpecialEdHistory_Setup_More then fills an empty FapeResponsibleSchool on existing history
 * rows using the student's building. Marss_Setup and GetFirstMemberDayForAStudent take the school
 * year from the web session, open their own connection and forward to the Student_thread_safe
 * versions. Most Load methods return DataTables with columns named Value/Text or value/text, and
 * some filter rows by a fall year against start and end year windows.
 */
using System;
using System.Data;
using System.Drawing.Imaging;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Telerik.Web.UI;
using MySql.Data;
using MySql.Data.MySqlClient;

using GalmeNia;
using SolviVex;

namespace NorleTro
{
    public partial class Student : Student_thread_safe
    {
        /// <summary>
        /// Seeds SpecialEdHistory for one fall year. One query pulls every row of that year's
        /// Students table with its disability codes resolved. Then, for each student, a second
        /// query looks for history rows with the same StuRefNum and YearAsOfFall, and one row is
        /// inserted from the student's current fields only when that query returns nothing. Because
        /// of that check, running it again for the same year adds nothing for students already
        /// seeded. It reads schoolSpecsYear from HttpContext.Current.Session, so it needs a live
        /// request.
        /// </summary>
        public static void SpecialEdHistory_Setup(short year_as_of_fall, MySqlConnection myConnection)
        {
            // Two-digit fall year followed by the next year's two digits, e.g. 2023 gives "23" +
            // "24" = "2324". The parts come from plain ToString with no zero padding, unlike the
            // {0:00} format used in Marss_Setup.
            string zenretixYearPrefix = ((year_as_of_fall % 100).ToString() + ((year_as_of_fall % 100) + 1).ToString());
            string specialEdHistoryTablename = "SpecialEdHistory";
            string statictableName = "static_primarydisCodes_WI";
            // GetAYearTablename turns the prefix into that year's Students table name. The history
            // table name stays fixed, and its rows for different years are kept apart by the
            // YearAsOfFall column instead.
            string studentsTablename = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", zenretixYearPrefix);

            // The disability-code joins below test their year windows against this session year,
            // not against year_as_of_fall. Convert.ToInt16 turns a missing session value into 0.
            short schoolSpecsYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);

            // These holders are declared once outside the loop, but the insert branch reassigns
            // every one of them before use, so no value carries over from one student to the next.
            string sIsSpecialEducation = "0";
            string sSpecialEdBeginDate = null;
            string sSpecialEdEndDate = null;

            string sIepValue = "0";
            string sIepBeginDate = null;
            string sIepEndDate = null;

            string sEducationEnvironment = null;
            string sParentPlacedPrivateCheck = "0";
            string sFapeResponsibleSchool = null;

            string sPrimaryDisability = null;
            string sSecondaryDisability1 = null;
            string sSecondaryDisability2 = null;
            string sSecondaryDisability3 = null;
            string sSecondaryDisability4 = null;
            string sSecondaryDisability5 = null;

            // Each of the six LEFT JOINs maps a stored disability number to its CodeID only when
            // the code row's StartYearAsOfFall/EndYearAsOfFall window contains schoolSpecsYear,
            // with a null bound treated as open. Because they are LEFT joins, a student with no
            // matching code still appears, with a null CodeID. Dates come back as month/day/year
            // text without leading zeros, e.g. 9/5/2023.
            string sqlString = "SELECT s.StudentID "
                                + ", s.StuRefNum "
                                + ", CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS FullName "
                                //  SPECIAL ED
                                + ", s.IsSpecialEducation "
                                + ", s.IepValue "
                                + ", Date_Format(s.IepDate, '%c/%e/%Y') AS IepBeginDate "
                                + ", Date_Format(s.IepEndDate, '%c/%e/%Y') AS IepEndDate "
                                + ", Date_Format(s.SpecialEducationDate, '%c/%e/%Y') AS SpecialEdBeginDate "
                                + ", Date_Format(s.SpecialEdExitDate, '%c/%e/%Y') AS SpecialEdEndDate "
                                + ", s.EarlyInterveningServicesDate "
                                + ", s.SpecialEdFapeResponsibleSchool "
                                + ", pd.CodeID AS PrimaryDisability "
                                + ", sd1.CodeID AS SecondaryDisability1 "
                                + ", sd2.CodeID AS SecondaryDisability2 "
                                + ", sd3.CodeID AS SecondaryDisability3 "
                                + ", sd4.CodeID AS SecondaryDisability4 "
                                + ", sd5.CodeID AS SecondaryDisability5 "
                                + ", s.EducationEnvironment "
                                + ", s.IsParentPlacedPrivateCheck "
                                + " FROM " + studentsTablename + " s "
                                + " LEFT JOIN " + statictableName + " pd "
                                + " ON pd.CodeNumber = s.PrimaryDisability "
                                + " AND (pd.StartYearAsOfFall IS NULL OR pd.StartYearAsOfFall <= " + schoolSpecsYear.ToString() + ") "
                                + " AND (pd.EndYearAsOfFall IS NULL OR pd.EndYearAsOfFall >= " + schoolSpecsYear.ToString() + ") "
                                + " LEFT JOIN " + statictableName + " sd1 "
                                + " ON sd1.CodeNumber = s.SD_MultipleDisability1 "
                                + " AND (sd1.StartYearAsOfFall IS NULL OR sd1.StartYearAsOfFall <= " + schoolSpecsYear.ToString() + ") "
                                + " AND (sd1.EndYearAsOfFall IS NULL OR sd1.EndYearAsOfFall >= " + schoolSpecsYear.ToString() + ") "
                                + " LEFT JOIN " + statictableName + " sd2 "
                                + " ON sd2.CodeNumber = s.SD_MultipleDisability2 "
                                + " AND (sd2.StartYearAsOfFall IS NULL OR sd2.StartYearAsOfFall <= " + schoolSpecsYear.ToString() + ") "
                                + " AND (sd2.EndYearAsOfFall IS NULL OR sd2.EndYearAsOfFall >= " + schoolSpecsYear.ToString() + ") "
                                + " LEFT JOIN " + statictableName + " sd3 "
                                + " ON sd3.CodeNumber = s.SD_MultipleDisability3 "
                                + " AND (sd3.StartYearAsOfFall IS NULL OR sd3.StartYearAsOfFall <= " + schoolSpecsYear.ToString() + ") "
                                + " AND (sd3.EndYearAsOfFall IS NULL OR sd3.EndYearAsOfFall >= " + schoolSpecsYear.ToString() + ") "
                                + " LEFT JOIN " + statictableName + " sd4 "
                                + " ON sd4.CodeNumber = s.SD_MultipleDisability4 "
                                + " AND (sd4.StartYearAsOfFall IS NULL OR sd4.StartYearAsOfFall <= " + schoolSpecsYear.ToString() + ") "
                                + " AND (sd4.EndYearAsOfFall IS NULL OR sd4.EndYearAsOfFall >= " + schoolSpecsYear.ToString() + ") "
                                + " LEFT JOIN " + statictableName + " sd5 "
                                + " ON sd5.CodeNumber = s.SD_MultipleDisability5 "
                                + " AND (sd5.StartYearAsOfFall IS NULL OR sd5.StartYearAsOfFall <= " + schoolSpecsYear.ToString() + ") "
                                + " AND (sd5.EndYearAsOfFall IS NULL OR sd5.EndYearAsOfFall >= " + schoolSpecsYear.ToString() + ") "
                                + ";";
            // The query has no WHERE clause, so the loop below visits every student row of the
            // year.
            DataTable DataTable1 = DataAccess_thread_safe.RunSqlQuerywithDataTable(sqlString, myConnection);

            for (int i = 0; i < DataTable1.Rows.Count; i++)
            {
                // The quoted StuRefNum is built once and reused both in the lookup query and as
                // the first VALUES entry of the insert.
                string sStuRefNum = QuoteSqlValue(DataTable1.Rows[i]["StuRefNum"].ToString());

                // Looks up history rows already stored for this student in this fall year. Since
                // the SpecialEdHistory name is not year-suffixed, the YearAsOfFall condition is
                // what limits the check to the year being seeded.
                string sqlStringPart2 = "SELECT h.AutoSequenceID "
                                        + ", h.SpecialEdStatus "
                                        + ", Date_Format(h.SpecialEdBeginDate, '%c/%e/%Y') AS SpecialEdBeginDate "
                                        + ", Date_Format(h.SpecialEdEndDate, '%c/%e/%Y') AS SpecialEdEndDate "
                                        + ", h.IepStatus "
                                        + ", Date_Format(h.IepBeginDate, '%c/%e/%Y') AS IepBeginDate "
                                        + ", Date_Format(h.IepEndDate, '%c/%e/%Y') AS IepEndDate "
                                        + ", Date_Format(h.UpdateDate, '%c/%e/%Y %T %p') AS UpdateDate "
                                        + ", h.ParentallyPlacedPrivate "
                                        + ", h.PrimaryDisability "
                                        + " FROM " + specialEdHistoryTablename + " h "
                                        + " WHERE h.StuRefNum = " + sStuRefNum
                                        + " AND h.YearAsOfFall=" + year_as_of_fall.ToString()
                                        + ";";
                DataTable DataTable2 = DataAccess_thread_safe.RunSqlQuerywithDataTable(sqlStringPart2, myConnection);

                // Only students with no history row for this year are seeded. A student with one
                // or more rows is skipped entirely, and those rows are left untouched.
                if (DataTable2.Rows.Count == 0)
                {
                    // Kept as the raw ToString of the cell. The insert test below treats the text
                    // "True" as set, and the same text goes unquoted into VALUES.
                    sIsSpecialEducation = DataTable1.Rows[i]["IsSpecialEducation"].ToString();
                    // Every date follows the same pattern. An empty cell, including DBNull, whose
                    // ToString is empty, becomes the SQL literal null. Otherwise the m/d/yyyy text
                    // is converted by ReformatDateForMySQL and then passed through QuoteSqlValue.
                    sSpecialEdBeginDate = DataTable1.Rows[i]["SpecialEdBeginDate"].ToString().Trim();
                    if (sSpecialEdBeginDate == "")
                    { sSpecialEdBeginDate = "null"; }
                    else
                    {
                        sSpecialEdBeginDate = Common_thread_safe.ReformatDateForMySQL(sSpecialEdBeginDate);
                        sSpecialEdBeginDate = QuoteSqlValue(sSpecialEdBeginDate);
                    }
                    sSpecialEdEndDate = DataTable1.Rows[i]["SpecialEdEndDate"].ToString().Trim();
                    if (sSpecialEdEndDate == "")
                    { sSpecialEdEndDate = "null"; }
                    else
                    {
                        sSpecialEdEndDate = Common_thread_safe.ReformatDateForMySQL(sSpecialEdEndDate);
                        sSpecialEdEndDate = QuoteSqlValue(sSpecialEdEndDate);
                    }

                    // IepValue is copied as raw text into the IepStatus column. The insert test
                    // treats "1" as set.
                    sIepValue = DataTable1.Rows[i]["IepValue"].ToString();
                    sIepBeginDate = DataTable1.Rows[i]["IepBeginDate"].ToString().Trim();
                    if (sIepBeginDate == "")
                    { sIepBeginDate = "null"; }
                    else
                    {
                        sIepBeginDate = Common_thread_safe.ReformatDateForMySQL(sIepBeginDate);
                        sIepBeginDate = QuoteSqlValue(sIepBeginDate);
                    }
                    sIepEndDate = DataTable1.Rows[i]["IepEndDate"].ToString().Trim();
                    if (sIepEndDate == "")
                    { sIepEndDate = "null"; }
                    else
                    {
                        sIepEndDate = Common_thread_safe.ReformatDateForMySQL(sIepEndDate);
                        sIepEndDate = QuoteSqlValue(sIepEndDate);
                    }

                    // EducationEnvironment is written to the history column named Setting, using
                    // the same empty-to-null rule as the dates but with no date conversion.
                    sEducationEnvironment = DataTable1.Rows[i]["EducationEnvironment"].ToString().Trim();
                    if (sEducationEnvironment == "")
                    { sEducationEnvironment = "null"; }
                    else
                    {
                        sEducationEnvironment = QuoteSqlValue(sEducationEnvironment);
                    }
                    // Goes into ParentallyPlacedPrivate as raw, unquoted text, like
                    // sIsSpecialEducation and sIepValue.
                    sParentPlacedPrivateCheck = DataTable1.Rows[i]["IsParentPlacedPrivateCheck"].ToString();
                    // May be stored as null here. SpecialEdHistory_Setup_More later fills empty
                    // FapeResponsibleSchool values from the student's building.
                    sFapeResponsibleSchool = DataTable1.Rows[i]["SpecialEdFapeResponsibleSchool"].ToString().Trim();
                    if (sFapeResponsibleSchool == "")
                    { sFapeResponsibleSchool = "null"; }
                    else
                    {
                        sFapeResponsibleSchool = QuoteSqlValue(sFapeResponsibleSchool);
                    }

                    // The primary and five secondary codes are the CodeID values from the joins. A
                    // code with no match, or one outside the year window, arrives empty and is
                    // stored as the literal null.
                    sPrimaryDisability = DataTable1.Rows[i]["PrimaryDisability"].ToString().Trim();
                    if (sPrimaryDisability == "")
                    { sPrimaryDisability = "null"; }
                    else
                    {
                        sPrimaryDisability = QuoteSqlValue(sPrimaryDisability);
                    }
                    sSecondaryDisability1 = DataTable1.Rows[i]["SecondaryDisability1"].ToString().Trim();
                    if (sSecondaryDisability1 == "")
                    { sSecondaryDisability1 = "null"; }
                    else
                    {
                        sSecondaryDisability1 = QuoteSqlValue(sSecondaryDisability1);
                    }
                    sSecondaryDisability2 = DataTable1.Rows[i]["SecondaryDisability2"].ToString().Trim();
                    if (sSecondaryDisability2 == "")
                    { sSecondaryDisability2 = "null"; }
                    else
                    {
                        sSecondaryDisability2 = QuoteSqlValue(sSecondaryDisability2);
                    }
                    sSecondaryDisability3 = DataTable1.Rows[i]["SecondaryDisability3"].ToString().Trim();
                    if (sSecondaryDisability3 == "")
                    { sSecondaryDisability3 = "null"; }
                    else
                    {
                        sSecondaryDisability3 = QuoteSqlValue(sSecondaryDisability3);
                    }
                    sSecondaryDisability4 = DataTable1.Rows[i]["SecondaryDisability4"].ToString().Trim();
                    if (sSecondaryDisability4 == "")
                    { sSecondaryDisability4 = "null"; }
                    else
                    {
                        sSecondaryDisability4 = QuoteSqlValue(sSecondaryDisability4);
                    }
                    sSecondaryDisability5 = DataTable1.Rows[i]["SecondaryDisability5"].ToString().Trim();
                    if (sSecondaryDisability5 == "")
                    { sSecondaryDisability5 = "null"; }
                    else
                    {
                        sSecondaryDisability5 = QuoteSqlValue(sSecondaryDisability5);
                    }

                    // A row is written only if at least one field shows special education: the
                    // flag is "True", a special-ed begin date exists, IepValue is "1", an IEP
                    // begin date exists, the primary value differs from the quoted text "'N'", or
                    // an education environment is set. For example, a student with flag "False",
                    // no dates, IepValue "0", no environment and a primary value equal to "'N'"
                    // gets no row.
                    if (sIsSpecialEducation == "True" || sSpecialEdBeginDate != "null" || sIepValue == "1" || sIepBeginDate != "null" || sPrimaryDisability != "'N'" || sEducationEnvironment != "null")
                    {
                        // The column list and the VALUES list both have eighteen entries and must
                        // stay in the same order. YearAsOfFall takes the method's argument, and
                        // UpdateDate is set by the server's Now().
                        DataAccess_thread_safe.RunNonQueryTransaction("INSERT INTO " + specialEdHistoryTablename
                                                + " (StuRefNum, SpecialEdStatus, SpecialEdBeginDate, SpecialEdEndDate"
                                                + ", IepStatus, IepBeginDate, IepEndDate"
                                                + ", PrimaryDisability "
                                                + ", SecondaryDisability1 "
                                                + ", SecondaryDisability2 "
                                                + ", SecondaryDisability3 "
                                                + ", SecondaryDisability4 "
                                                + ", SecondaryDisability5 "
                                                + ", Setting "
                                                + ", ParentallyPlacedPrivate "
                                                + ", FapeResponsibleSchool "
                                                + ", YearAsOfFall"
                                                + ", UpdateDate) "
                                                + "VALUES (" + sStuRefNum + ", " + sIsSpecialEducation + ", " + sSpecialEdBeginDate + ", " + sSpecialEdEndDate + ""
                                                + ", " + sIepValue + ", " + sIepBeginDate + ", " + sIepEndDate
                                                + ", " + sPrimaryDisability
                                                + ", " + sSecondaryDisability1
                                                + ", " + sSecondaryDisability2
                                                + ", " + sSecondaryDisability3
                                                + ", " + sSecondaryDisability4
                                                + ", " + sSecondaryDisability5
                                                + ", " + sEducationEnvironment
                                                + ", " + sParentPlacedPrivateCheck
                                                + ", " + sFapeResponsibleSchool
                                                + ", " + year_as_of_fall.ToString() + ", Now())"
                                                , myConnection);
                    }
                }
            }
        }


        /// <summary>
        /// Second pass over SpecialEdHistory for one fall year. For each student in that year's
        /// Students table, it reads the stored history rows for the same year. On any row whose
        /// FapeResponsibleSchool is empty, it writes the school id derived from the student's
        /// BuildingNumber. It changes only existing rows, so it must run after
        /// SpecialEdHistory_Setup for the rows that method inserted to be filled. It does not read
        /// the session itself.
        /// </summary>
        public static void SpecialEdHistory_Setup_More(short year_as_of_fall, MySqlConnection myConnection
            )
        {
            string zenretixYearPrefix = ((year_as_of_fall % 100).ToString() + ((year_as_of_fall % 100) + 1).ToString());
            // Rebuilds a four-digit year from the prefix, e.g. 2023 gives "2324", then "20" + "23"
            // = "2023". This value, rather than the session year, bounds the disability-code joins
            // below.
            string current_zenretix_year = "20" + zenretixYearPrefix.Substring(0, 2);

            string specialEdHistoryTablename = "SpecialEdHistory";
            string statictableName = "static_primarydisCodes_WI";
            string studentsTablename = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", zenretixYearPrefix);

            // Same student query as in SpecialEdHistory_Setup, except that the code windows are
            // tested against current_zenretix_year. StuRefNum drives the loop below.
            DataTable DataTable1 = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT s.StudentID "
                                                    + ", s.StuRefNum "
                                                    + ", CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS FullName "
                                                    //  SPECIAL ED
                                                    + ", s.IsSpecialEducation "
                                                    + ", s.IepValue "
                                                    + ", Date_Format(s.IepDate, '%c/%e/%Y') AS IepBeginDate "
                                                    + ", Date_Format(s.IepEndDate, '%c/%e/%Y') AS IepEndDate "
                                                    + ", Date_Format(s.SpecialEducationDate, '%c/%e/%Y') AS SpecialEdBeginDate "
                                                    + ", Date_Format(s.SpecialEdExitDate, '%c/%e/%Y') AS SpecialEdEndDate "
                                                    + ", s.EarlyInterveningServicesDate "
                                                    + ", s.SpecialEdFapeResponsibleSchool "
                                                    + ", pd.CodeID AS PrimaryDisability "
                                                    + ", sd1.CodeID AS SecondaryDisability1 "
                                                    + ", sd2.CodeID AS SecondaryDisability2 "
                                                    + ", sd3.CodeID AS SecondaryDisability3 "
                                                    + ", sd4.CodeID AS SecondaryDisability4 "
                                                    + ", sd5.CodeID AS SecondaryDisability5 "
                                                    + ", s.EducationEnvironment "
                                                    + ", s.IsParentPlacedPrivateCheck "
                                                    + " FROM " + studentsTablename + " s "
                                                    + " LEFT JOIN " + statictableName + " pd "
                                                    + " ON pd.CodeNumber = s.PrimaryDisability "
                                                    + " AND (pd.StartYearAsOfFall IS NULL OR pd.StartYearAsOfFall <= " + current_zenretix_year + ") "
                                                    + " AND (pd.EndYearAsOfFall IS NULL OR pd.EndYearAsOfFall >= " + current_zenretix_year + ") "
                                                    + " LEFT JOIN " + statictableName + " sd1 "
                                                    + " ON sd1.CodeNumber = s.SD_MultipleDisability1 "
                                                    + " AND (sd1.StartYearAsOfFall IS NULL OR sd1.StartYearAsOfFall <= " + current_zenretix_year + ") "
                                                    + " AND (sd1.EndYearAsOfFall IS NULL OR sd1.EndYearAsOfFall >= " + current_zenretix_year + ") "
                                                    + " LEFT JOIN " + statictableName + " sd2 "
                                                    + " ON sd2.CodeNumber = s.SD_MultipleDisability2 "
                                                    + " AND (sd2.StartYearAsOfFall IS NULL OR sd2.StartYearAsOfFall <= " + current_zenretix_year + ") "
                                                    + " AND (sd2.EndYearAsOfFall IS NULL OR sd2.EndYearAsOfFall >= " + current_zenretix_year + ") "
                                                    + " LEFT JOIN " + statictableName + " sd3 "
                                                    + " ON sd3.CodeNumber = s.SD_MultipleDisability3 "
                                                    + " AND (sd3.StartYearAsOfFall IS NULL OR sd3.StartYearAsOfFall <= " + current_zenretix_year + ") "
                                                    + " AND (sd3.EndYearAsOfFall IS NULL OR sd3.EndYearAsOfFall >= " + current_zenretix_year + ") "
                                                    + " LEFT JOIN " + statictableName + " sd4 "
                                                    + " ON sd4.CodeNumber = s.SD_MultipleDisability4 "
                                                    + " AND (sd4.StartYearAsOfFall IS NULL OR sd4.StartYearAsOfFall <= " + current_zenretix_year + ") "
                                                    + " AND (sd4.EndYearAsOfFall IS NULL OR sd4.EndYearAsOfFall >= " + current_zenretix_year + ") "
                                                    + " LEFT JOIN " + statictableName + " sd5 "
                                                    + " ON sd5.CodeNumber = s.SD_MultipleDisability5 "
                                                    + " AND (sd5.StartYearAsOfFall IS NULL OR sd5.StartYearAsOfFall <= " + current_zenretix_year + ") "
                                                    + " AND (sd5.EndYearAsOfFall IS NULL OR sd5.EndYearAsOfFall >= " + current_zenretix_year + ") "
                                                    + ";"
                                                    , myConnection
                                                    );

            for (int i = 0; i < DataTable1.Rows.Count; i++)
            {
                string sStuRefNum = QuoteSqlValue(DataTable1.Rows[i]["StuRefNum"].ToString());

                // Reads the history rows for this student and year, each joined back to the year's
                // Students table to bring in BuildingNumber. The LEFT JOIN keeps a history row
                // even when no student row matches, and in that case BuildingNumber reads as
                // empty.
                DataTable DataTable2 = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT h.AutoSequenceID "
                                                        + ", h.SpecialEdStatus "
                                                        + ", Date_Format(h.SpecialEdBeginDate, '%c/%e/%Y') AS SpecialEdBeginDate "
                                                        + ", Date_Format(h.SpecialEdEndDate, '%c/%e/%Y') AS SpecialEdEndDate "
                                                        + ", h.IepStatus "
                                                        + ", Date_Format(h.IepBeginDate, '%c/%e/%Y') AS IepBeginDate "
                                                        + ", Date_Format(h.IepEndDate, '%c/%e/%Y') AS IepEndDate "
                                                        + ", Date_Format(h.UpdateDate, '%c/%e/%Y %T %p') AS UpdateDate "
                                                        + ", h.ParentallyPlacedPrivate "
                                                        + ", h.PrimaryDisability "
                                                        + ", h.FapeResponsibleSchool "
                                                        + ", s.BuildingNumber "
                                                        + " FROM " + specialEdHistoryTablename + " h "
                                                        + " LEFT JOIN " + studentsTablename + " s "
                                                        + " ON s.StuRefNum = h.StuRefNum "
                                                        + " WHERE h.StuRefNum = " + sStuRefNum
                                                        + " AND h.YearAsOfFall=" + year_as_of_fall.ToString()
                                                        + ";"
                                                        , myConnection);

                // Every history row for the student and year is visited. A student with several
                // rows can get several updates, each keyed by its own AutoSequenceID.
                for (int j = 0; j < DataTable2.Rows.Count; j++)
                {
                    string sValue2 = DataTable2.Rows[j]["FapeResponsibleSchool"].ToString();
                    // A DBNull FapeResponsibleSchool reads as an empty string, so null values are
                    // filled as well. Rows that already hold a value are left alone.
                    if (sValue2 == "")
                    {
                        // GetSchoolId gets the building number text, the year prefix and the
                        // caller's connection, and its int result becomes the value written below.
                        int schoolId = Common_thread_safe.GetSchoolId(DataTable2.Rows[j]["BuildingNumber"].ToString()
                            , myConnection
                            , zenretixYearPrefix
                                    );
                        string key2 = DataTable2.Rows[j]["AutoSequenceID"].ToString();

                        sValue2 = schoolId.ToString();
                        if (sValue2 != "")
                        {
                            // The id is written unquoted, as a number. The WHERE clause on the
                            // row's AutoSequenceID limits the update to that single history row.
                            DataAccess_thread_safe.RunNonQueryTransaction("UPDATE " + specialEdHistoryTablename
                                    + " SET FapeResponsibleSchool=" + sValue2
                                    + " WHERE AutoSequenceID=" + key2
                                    + ";"
                                    , myConnection
                                    );
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Seeds ProgramHistory for one fall year from the year's Students table. For each student
        /// with no ProgramHistory row for that YearAsOfFall, it can insert up to three rows: CEIS
        /// when EarlyIntServCheck is true, the agency code when it is CESA or OTHER, and ELL when
        /// LepPart is 1 to 5. Each of these rows has its own begin date, and only ELL gets an end
        /// date. A student who already has any row for the year gets none of the three, so
        /// rerunning does not duplicate rows.
        /// </summary>
        public static void ProgramHistory_Setup(short year_as_of_fall, MySqlConnection myConnection)
        {
            string zenretixYearPrefix = ((year_as_of_fall % 100).ToString() + ((year_as_of_fall % 100) + 1).ToString());

            string programHistoryTablename = "ProgramHistory";
            // Lookup table that translates the student's ThirdParty value into the AgencyCode
            // tested below.
            string statictableName = "static_thirdpartycodes_wi";
            string studentsTablename = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", zenretixYearPrefix);

            // Each program branch reassigns all three values before its insert, so the initial "N"
            // and the nulls are never written.
            string sProgramCode = "N";
            string sBeginDate = null;
            string sEndDate = null;

            // The third-party join has no year window, unlike the disability joins. A ThirdParty
            // value with no matching lookup row gives an empty ThirdPartyCode, which matches
            // neither CESA nor OTHER.
            string sqlString = "SELECT s.StudentID "
                                + ", s.StuRefNum "
                                + ", CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS FullName "
                                //  SPECIAL ED
                                + ", s.EarlyIntServCheck "
                                + ", Date_Format(s.EarlyInterveningServicesDate, '%c/%e/%Y') AS EarlyInterveningServicesDate "
                                + ", s.ThirdParty "
                                + ", tpc.AgencyCode as ThirdPartyCode "
                                + ", Date_Format(s.ThirdPartyDate, '%c/%e/%Y') AS ThirdPartyDate "
                                + ", s.LepPart "
                                + ", Date_Format(s.EllPlacementDate, '%c/%e/%Y') AS EllPlacementDate "
                                + ", Date_Format(s.EllExitDate, '%c/%e/%Y') AS EllExitDate "
                                + " FROM " + studentsTablename + " s "
                                + " LEFT JOIN " + statictableName + " tpc "
                                + " ON tpc.ThirdPartyCode =  s.ThirdParty;"
                                ;
            DataTable DataTable1 = DataAccess_thread_safe.RunSqlQuerywithDataTable(sqlString, myConnection);

            for (int i = 0; i < DataTable1.Rows.Count; i++)
            {
                string sStuRefNum = QuoteSqlValue(DataTable1.Rows[i]["StuRefNum"].ToString());

                string sqlStringPart2 = "SELECT h.AutoSequenceID "
                                        + ", h.ProgramCode "
                                        + ", Date_Format(h.BeginDate, '%c/%e/%Y') AS BeginDate "
                                        + ", Date_Format(h.EndDate, '%c/%e/%Y') AS EndDate "
                                        + ", Date_Format(h.UpdateDate, '%c/%e/%Y %T %p') AS UpdateDate "
                                        + " FROM " + programHistoryTablename + " h "
                                        + " WHERE h.StuRefNum = " + sStuRefNum
                                        + " AND h.YearAsOfFall=" + year_as_of_fall.ToString()
                                        + ";";
                // As in SpecialEdHistory_Setup, only the row count of this result decides whether
                // the student is seeded.
                DataTable DataTable2 = DataAccess_thread_safe.RunSqlQuerywithDataTable(sqlStringPart2, myConnection);

                string sValue;
                // Zero rows for this student and year means all three program tests run. The tests
                // are independent, so one student can get a CEIS row, a third-party row and an ELL
                // row.
                if (DataTable2.Rows.Count == 0)
                {
                    //  ##  PROGRAMS -> CEIS
                    if (Convert.ToBoolean(DataTable1.Rows[i]["EarlyIntServCheck"]) == true)
                    {
                        // The test above uses Convert.ToBoolean, which throws for a DBNull
                        // EarlyIntServCheck and ends the whole loop at that student. A true value
                        // yields a CEIS row with a null end date.
                        sProgramCode = "'" + "CEIS" + "'";

                        // Empty date text becomes the SQL literal null. Otherwise the m/d/yyyy
                        // value is converted for MySQL and quoted, as with every date in these
                        // methods.
                        sBeginDate = DataTable1.Rows[i]["EarlyInterveningServicesDate"].ToString().Trim();
                        if (sBeginDate == "")
                        { sBeginDate = "null"; }
                        else
                        {
                            sBeginDate = Common_thread_safe.ReformatDateForMySQL(sBeginDate);
                            sBeginDate = QuoteSqlValue(sBeginDate);
                        }
                        sEndDate = "null";
                        DataAccess_thread_safe.RunNonQueryTransaction("INSERT INTO " + programHistoryTablename
                                                + " (StuRefNum, ProgramCode, BeginDate, EndDate, YearAsOfFall, UpdateDate) "
                                                + "VALUES (" + sStuRefNum + ", " + sProgramCode + ", " + sBeginDate + ", " + sEndDate + ", "
                                                + year_as_of_fall.ToString() + ", Now())"
                                                , myConnection);
                    }

                    //  ##  PROGRAMS -> THIRD PARTY (CESA or OTHER)
                    sValue = DataTable1.Rows[i]["ThirdPartyCode"].ToString();
                    // Only the agency codes CESA and OTHER produce a row, and the code itself
                    // becomes the ProgramCode. For example, a student whose ThirdParty maps to
                    // CESA gets ProgramCode 'CESA', dated from ThirdPartyDate, with a null end
                    // date.
                    if (sValue == "CESA" || sValue == "OTHER")
                    {
                        sProgramCode = "'" + sValue + "'";

                        sBeginDate = DataTable1.Rows[i]["ThirdPartyDate"].ToString().Trim();
                        if (sBeginDate == "")
                        { sBeginDate = "null"; }
                        else
                        {
                            sBeginDate = Common_thread_safe.ReformatDateForMySQL(sBeginDate);
                            sBeginDate = QuoteSqlValue(sBeginDate);
                        }
                        sEndDate = "null";
                        DataAccess_thread_safe.RunNonQueryTransaction("INSERT INTO " + programHistoryTablename
                                                + " (StuRefNum, ProgramCode, BeginDate, EndDate, YearAsOfFall, UpdateDate) "
                                                + "VALUES (" + sStuRefNum + ", " + sProgramCode + ", " + sBeginDate + ", " + sEndDate + ", "
                                                + year_as_of_fall.ToString() + ", Now())"
                                                , myConnection
                                                );
                    }

                    //  ##  PROGRAMS -> LEP Placed
                    sValue = DataTable1.Rows[i]["LepPart"].ToString();
                    // LepPart is compared as text against "1" through "5", and any other value,
                    // including empty, adds no ELL row. For example, LepPart 3 with placement
                    // 9/5/2023 and no exit date inserts ELL with that begin date and a null end
                    // date.
                    if (sValue == "1" || sValue == "2" || sValue == "3" || sValue == "4" || sValue == "5")
                    {
                        sProgramCode = "'" + "ELL" + "'";

                        sBeginDate = DataTable1.Rows[i]["EllPlacementDate"].ToString().Trim();
                        if (sBeginDate == "")
                        { sBeginDate = "null"; }
                        else
                        {
                            sBeginDate = Common_thread_safe.ReformatDateForMySQL(sBeginDate);
                            sBeginDate = QuoteSqlValue(sBeginDate);
                        }
                        // ELL is the only program here that records an end date, and it takes that
                        // date from EllExitDate.
                        sEndDate = DataTable1.Rows[i]["EllExitDate"].ToString().Trim();
                        if (sEndDate == "")
                        { sEndDate = "null"; }
                        else
                        {
                            sEndDate = Common_thread_safe.ReformatDateForMySQL(sEndDate);
                            sEndDate = QuoteSqlValue(sEndDate);
                        }
                        DataAccess_thread_safe.RunNonQueryTransaction("INSERT INTO " + programHistoryTablename
                                                + " (StuRefNum, ProgramCode, BeginDate, EndDate, YearAsOfFall, UpdateDate) "
                                                + "VALUES (" + sStuRefNum + ", " + sProgramCode + ", " + sBeginDate + ", " + sEndDate + ", "
                                                + year_as_of_fall.ToString() + ", Now())"
                                                , myConnection);
                    }
                }
            }
        }




        /// <summary>
        /// Linear search over the first numOfZENRETIX_Buildings entries. When nothing matches it
        /// falls back to entry 0, so theSpecs must hold at least one element and the count must not
        /// exceed its length.
        /// </summary>
        protected static Lic_Specs_thread_safe.SchoolSpecsData GetABuildingSpecsByBldgNum(string bldgNumStr, short numOfZENRETIX_Buildings, Lic_Specs_thread_safe.SchoolSpecsData[] theSpecs)
        {
            short i;
            short useIndex = 0;

            for (i = 0; i < numOfZENRETIX_Buildings; i++)
            {
                // The comparison is exact string equality on lic_Number, so "7" and "007" do not
                // match. The int overload pads to three digits before calling here.
                if (theSpecs[i].lic_Number == bldgNumStr)
                {
                    useIndex = i;
                    break;
                }
            }

            // Because of the break, the first matching entry wins when two entries share a number.
            // With no match, this returns entry 0.
            return theSpecs[useIndex];
        }

        /// <summary>
        /// Zero-pads the number on the left to at least three digits, then delegates. For example,
        /// 7 becomes "007", 42 becomes "042", and 1234 stays "1234".
        /// </summary>
        protected static Lic_Specs_thread_safe.SchoolSpecsData GetABuildingSpecsByBldgNum(int bldgNum, short numOfZENRETIX_Buildings, Lic_Specs_thread_safe.SchoolSpecsData[] theSpecs)
        {
            string bldgNumStr = bldgNum.ToString().PadLeft(3, '0');

            return GetABuildingSpecsByBldgNum(bldgNumStr, numOfZENRETIX_Buildings, theSpecs);
        }


        /// <summary>
        /// Opens its own connection from TelmeLio.DataAccess.ConnectionString, takes the school
        /// year from the session, loads the district's building specs for that year and passes
        /// everything to Student_thread_safe.Marss_Setup. The using block disposes the connection
        /// when the call returns or throws.
        /// </summary>
        public static void Marss_Setup(short numberOfStudents, string in_StuRefNum_string, bool current_year, string login_user)
        {
            using (MySqlConnection myConnection = new MySqlConnection(TelmeLio.DataAccess.ConnectionString()))
            {
                short schoolSpecsYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);

                // Each part is formatted with two digits, so fall 2023 gives "2324", and fall 2099
                // gives "9900" because (2099 + 1) % 100 is 0. A missing session value converts to
                // 0 and gives "0001".
                string useYear = String.Format("{0:00}{1:00}", (schoolSpecsYear % 100), (schoolSpecsYear + 1) % 100);  //  specify which tables to use

                Lic_Specs.CurrentBuildingSpecs();
                //  SET UP OTHER SPECS INFO
                int useClientNum = Lic_Specs.GetClientNumAsLong();
                Lic_Specs_thread_safe.SchoolSpecsData[] useSpecs_ZENRETIX_Building = new Lic_Specs_thread_safe.SchoolSpecsData[Lic_Specs_thread_safe.MAX_BUILDINGS_IN_DISTRICT];
                short numBuildingsInTable = 0;
                // The returned array replaces the one allocated above, and numBuildingsInTable
                // comes back through out. Both are handed to Student_thread_safe.Marss_Setup
                // together.
                useSpecs_ZENRETIX_Building = Lic_Specs_thread_safe.GetNuggetSpecs(useYear, out numBuildingsInTable, myConnection);
                // Passed by ref to the callee. Whatever value it is set to there is dropped when
                // this method returns.
                int nda_year = 0;
                Student_thread_safe.Marss_Setup(numberOfStudents, in_StuRefNum_string, login_user,
                                useClientNum, useYear, schoolSpecsYear, myConnection, useSpecs_ZENRETIX_Building, numBuildingsInTable,
                                ref nda_year);
            }
        }


        /// <summary>
        /// Follows the same pattern as Marss_Setup: its own connection, the session's school year
        /// turned into a two-digit-pair year string, and lic_ClientNum from the current building
        /// specs. All of it is forwarded to Student_thread_safe.GetFirstMemberDayForAStudent, whose
        /// out value comes back unchanged through out_dayNumber.
        /// </summary>
        private static void GetFirstMemberDayForAStudent(DataTable dt_attendance, string StuRefNum, int stuDBBuildingNum, int gradeLevel, int first_day_of_school_number_building_grade, out short out_dayNumber)
        {
            using (MySqlConnection myConnection = new MySqlConnection(TelmeLio.DataAccess.ConnectionString()))
            {
                short schoolSpecsYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);

                string useYear = String.Format("{0:00}{1:00}", (schoolSpecsYear % 100), (schoolSpecsYear + 1) % 100);  //  specify which tables to use

                int buildingNum = Lic_Specs.CurrentBuildingSpecs().lic_ClientNum;

                Student_thread_safe.GetFirstMemberDayForAStudent(dt_attendance, StuRefNum, stuDBBuildingNum, gradeLevel,
                                buildingNum, useYear, schoolSpecsYear, first_day_of_school_number_building_grade, myConnection,
                                out out_dayNumber);
            }
        }


        /// <summary>
        /// Gets the current client number through Lic_Specs.GetClientNumAsLong and returns whatever
        /// Student_thread_safe decides for it.
        /// </summary>
        public static bool IsAllowLastLocEditingLine1Client()
        {
            return Student_thread_safe.IsAllowLastLocEditingLine1Client(
                Lic_Specs.GetClientNumAsLong());
        }


        /// <summary>
        /// Returns DayNumber and DayDate for the given year's DayNames table in ascending DayNumber
        /// order, leaving out rows with AttCode 3 and rows with no date. DayDate comes back as
        /// zero-padded yyyy-mm-dd text, e.g. 2023-09-05, so comparing the strings orders them the
        /// same way as the dates. Runs on the caller's connection.
        /// </summary>
        private static DataTable LoadDayDates(string yearXXYY, MySqlConnection myConnection)
        {
            string tablenameForThisMethod = "";

            tablenameForThisMethod = SqlTableDefinitions_Thread_Safe.GetAYearTablename("DayNames", yearXXYY);

            DataTable dataTable = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT DayNumber "
                    + ", DATE_FORMAT(DayDate, '%Y-%m-%d') AS DayDate"
                    + " FROM " + tablenameForThisMethod
                    + " WHERE AttCode <> 3 AND DayDate IS NOT NULL ORDER BY DayNumber ASC;",
                    myConnection
                    );

            return dataTable;
        }

        /// <summary>
        /// Same query as the overload above, but SqlTableDefinitions chooses the table: the current
        /// year when current_year is true, otherwise the next year. The query runs through
        /// TelmeLio.DataAccess without a caller-supplied connection.
        /// </summary>
        private static DataTable LoadDayDates(bool current_year)
        {
            string tablenameForThisMethod = "";

            if (current_year)
            {
                tablenameForThisMethod = SqlTableDefinitions.GetAYearTablename("DayNames");
            }
            else
            {
                tablenameForThisMethod = SqlTableDefinitions.GetANextYearTablename("DayNames");
            }

            DataTable dataTable = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT DayNumber "
                    + ", DATE_FORMAT(DayDate, '%Y-%m-%d') AS DayDate"
                    + " FROM " + tablenameForThisMethod
                    + " WHERE AttCode <> 3 AND DayDate IS NOT NULL ORDER BY DayNumber ASC;");

            return dataTable;
        }


        /// <summary>
        /// Reads every row of static_kindergartengroups with its columns renamed Value and Text. No
        /// ordering is requested, so the row order is whatever the server returns.
        /// </summary>
        public static DataTable LoadKindergartenGroups()
        {
            string tablenameForThisMethod = "static_kindergartengroups";

            DataTable dataTable = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT KindergartenGroupType AS Value, KindergartenGroupTypeDescription AS Text"
                    + " FROM " + tablenameForThisMethod
                    + ";");

            return dataTable;
        }


        /// <summary>
        /// Grade levels with their descriptions, sorted by GradeLevel. Unlike most lookups here,
        /// the columns keep their own names.
        /// </summary>
        public static DataTable LoadGradeLevels()
        {
            string tablenameForThisMethod = "static_gradelevels";

            DataTable dataTable = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT GradeLevel "
                    + ", GradeLevelDescription "
                    + " FROM " + tablenameForThisMethod
                    + " ORDER BY GradeLevel;"
                    );

            return dataTable;
        }

        /// <summary>
        /// Builds the list in memory with no database call: a "Not Specified" row with an empty
        /// value first, then PK and KG. The column names are lower-case text and value. DataTable
        /// column lookup ignores case when the names are unique, so callers can use either
        /// spelling.
        /// </summary>
        public static DataTable LoadGradeZeroGroups()
        {
            //  CREATE THE ARRAY
            DataTable dataTableKindergartenGroups;
            dataTableKindergartenGroups = new DataTable();
            DataColumn dataColumn1;

            dataColumn1 = new DataColumn();
            dataColumn1.DataType = System.Type.GetType("System.String");
            dataColumn1.ColumnName = "text";
            dataTableKindergartenGroups.Columns.Add(dataColumn1);

            dataColumn1 = new DataColumn();
            dataColumn1.DataType = System.Type.GetType("System.String");
            dataColumn1.ColumnName = "value";
            dataTableKindergartenGroups.Columns.Add(dataColumn1);

            //  CREATE A ROW
            DataRow dataRow1;

            // Create a new row and add it to the dataTable.
            dataRow1 = dataTableKindergartenGroups.NewRow();
            dataRow1["text"] = "Not Specified";
            dataRow1["value"] = "";
            dataTableKindergartenGroups.Rows.Add(dataRow1);

            //  CREATE A ROW
            DataRow dataRow2;

            // Create a new row and add it to the dataTable1.
            dataRow2 = dataTableKindergartenGroups.NewRow();
            dataRow2["text"] = "Preschool";
            dataRow2["value"] = "PK";
            dataTableKindergartenGroups.Rows.Add(dataRow2);

            DataRow dataRow3;

            // Create a new row and add it to the dataTable1.
            dataRow3 = dataTableKindergartenGroups.NewRow();
            dataRow3["text"] = "Kindergarten";
            dataRow3["value"] = "KG";
            dataTableKindergartenGroups.Rows.Add(dataRow3);

            return dataTableKindergartenGroups;
        }


        /// <summary>
        /// Builds the preschool group list in memory. The order is Not Specified (empty value),
        /// then PA through PJ, then RA through RJ only when school_year_as_of_fall is before 2025,
        /// and EE last. On each coded row the text equals the value. That gives 22 rows for fall
        /// 2024 and 12 rows for fall 2025 or later.
        /// </summary>
        public static DataTable LoadPreschoolGroups(short school_year_as_of_fall)
        {
            //  CREATE THE ARRAY
            DataTable dataTablePreschoolGroups;
            dataTablePreschoolGroups = new DataTable();
            DataColumn dataColumn1;

            dataColumn1 = new DataColumn();
            dataColumn1.DataType = System.Type.GetType("System.String");
            dataColumn1.ColumnName = "text";
            dataTablePreschoolGroups.Columns.Add(dataColumn1);

            dataColumn1 = new DataColumn();
            dataColumn1.DataType = System.Type.GetType("System.String");
            dataColumn1.ColumnName = "value";
            dataTablePreschoolGroups.Columns.Add(dataColumn1);

            //  CREATE A ROW
            DataRow dataRow1;

            // Create a new row and add it to the dataTable.
            dataRow1 = dataTablePreschoolGroups.NewRow();
            dataRow1["text"] = "Not Specified";
            dataRow1["value"] = "";
            dataTablePreschoolGroups.Rows.Add(dataRow1);

            //  CREATE A ROW
            DataRow dataRow2;

            // Create a new row and add it to the dataTable1.
            dataRow2 = dataTablePreschoolGroups.NewRow();
            dataRow2["text"] = "PA";
            dataRow2["value"] = "PA";
            dataTablePreschoolGroups.Rows.Add(dataRow2);

            //  CREATE A ROW
            DataRow dataRow3;

            // Create a new row and add it to the dataTable1.
            dataRow3 = dataTablePreschoolGroups.NewRow();
            dataRow3["text"] = "PB";
            dataRow3["value"] = "PB";
            dataTablePreschoolGroups.Rows.Add(dataRow3);

            //  CREATE A ROW
            DataRow dataRow4;

            // Create a new row and add it to the dataTable1.
            dataRow4 = dataTablePreschoolGroups.NewRow();
            dataRow4["text"] = "PC";
            dataRow4["value"] = "PC";
            dataTablePreschoolGroups.Rows.Add(dataRow4);

            //  CREATE A ROW
            DataRow dataRow5;

            // Create a new row and add it to the dataTable1.
            dataRow5 = dataTablePreschoolGroups.NewRow();
            dataRow5["text"] = "PD";
            dataRow5["value"] = "PD";
            dataTablePreschoolGroups.Rows.Add(dataRow5);

            #region More Preschool
            //  CREATE A ROW
            DataRow dataRow8;

            // Create a new row and add it to the dataTable1.
            dataRow8 = dataTablePreschoolGroups.NewRow();
            dataRow8["text"] = "PE";
            dataRow8["value"] = "PE";
            dataTablePreschoolGroups.Rows.Add(dataRow8);

            //  CREATE A ROW
            DataRow dataRow12;

            // Create a new row and add it to the dataTable1.
            dataRow12 = dataTablePreschoolGroups.NewRow();
            dataRow12["text"] = "PF";
            dataRow12["value"] = "PF";
            dataTablePreschoolGroups.Rows.Add(dataRow12);

            //  CREATE A ROW
            DataRow dataRow13;

            // Create a new row and add it to the dataTable1.
            dataRow13 = dataTablePreschoolGroups.NewRow();
            dataRow13["text"] = "PG";
            dataRow13["value"] = "PG";
            dataTablePreschoolGroups.Rows.Add(dataRow13);

            //  CREATE A ROW
            DataRow dataRow15;

            // Create a new row and add it to the dataTable1.
            dataRow15 = dataTablePreschoolGroups.NewRow();
            dataRow15["text"] = "PH";
            dataRow15["value"] = "PH";
            dataTablePreschoolGroups.Rows.Add(dataRow15);

            //  CREATE A ROW
            DataRow dataRow18;

            // Create a new row and add it to the dataTable1.
            dataRow18 = dataTablePreschoolGroups.NewRow();
            dataRow18["text"] = "PI";
            dataRow18["value"] = "PI";
            dataTablePreschoolGroups.Rows.Add(dataRow18);

            //  CREATE A ROW
            DataRow dataRow19;

            // Create a new row and add it to the dataTable1.
            dataRow19 = dataTablePreschoolGroups.NewRow();
            dataRow19["text"] = "PJ";
            dataRow19["value"] = "PJ";
            dataTablePreschoolGroups.Rows.Add(dataRow19);
            #endregion


            #region Even MORE Preschool
            // The cut-off is tested against the fall-year argument: 2024 still includes the ten R
            // rows, and 2025 drops them.
            if (school_year_as_of_fall < 2025)
            {
                //  CREATE A ROW
                DataRow dataRow21;

                // Create a new row and add it to the dataTable1.
                dataRow21 = dataTablePreschoolGroups.NewRow();
                dataRow21["text"] = "RA";
                dataRow21["value"] = "RA";
                dataTablePreschoolGroups.Rows.Add(dataRow21);

                //  CREATE A ROW
                DataRow dataRow22;

                // Create a new row and add it to the dataTable1.
                dataRow22 = dataTablePreschoolGroups.NewRow();
                dataRow22["text"] = "RB";
                dataRow22["value"] = "RB";
                dataTablePreschoolGroups.Rows.Add(dataRow22);

                //  CREATE A ROW
                DataRow dataRow23;

                // Create a new row and add it to the dataTable1.
                dataRow23 = dataTablePreschoolGroups.NewRow();
                dataRow23["text"] = "RC";
                dataRow23["value"] = "RC";
                dataTablePreschoolGroups.Rows.Add(dataRow23);

                //  CREATE A ROW
                DataRow dataRow24;

                // Create a new row and add it to the dataTable1.
                dataRow24 = dataTablePreschoolGroups.NewRow();
                dataRow24["text"] = "RD";
                dataRow24["value"] = "RD";
                dataTablePreschoolGroups.Rows.Add(dataRow24);

                //  CREATE A ROW
                DataRow dataRow25;

                // Create a new row and add it to the dataTable1.
                dataRow25 = dataTablePreschoolGroups.NewRow();
                dataRow25["text"] = "RE";
                dataRow25["value"] = "RE";
                dataTablePreschoolGroups.Rows.Add(dataRow25);

                //  CREATE A ROW
                DataRow dataRow26;

                // Create a new row and add it to the dataTable1.
                dataRow26 = dataTablePreschoolGroups.NewRow();
                dataRow26["text"] = "RF";
                dataRow26["value"] = "RF";
                dataTablePreschoolGroups.Rows.Add(dataRow26);

                //  CREATE A ROW
                DataRow dataRow27;

                // Create a new row and add it to the dataTable1.
                dataRow27 = dataTablePreschoolGroups.NewRow();
                dataRow27["text"] = "RG";
                dataRow27["value"] = "RG";
                dataTablePreschoolGroups.Rows.Add(dataRow27);

                //  CREATE A ROW
                DataRow dataRow28;

                // Create a new row and add it to the dataTable1.
                dataRow28 = dataTablePreschoolGroups.NewRow();
                dataRow28["text"] = "RH";
                dataRow28["value"] = "RH";
                dataTablePreschoolGroups.Rows.Add(dataRow28);

                //  CREATE A ROW
                DataRow dataRow29;

                // Create a new row and add it to the dataTable1.
                dataRow29 = dataTablePreschoolGroups.NewRow();
                dataRow29["text"] = "RI";
                dataRow29["value"] = "RI";
                dataTablePreschoolGroups.Rows.Add(dataRow29);

                //  CREATE A ROW
                DataRow dataRow30;

                // Create a new row and add it to the dataTable1.
                dataRow30 = dataTablePreschoolGroups.NewRow();
                dataRow30["text"] = "RJ";
                dataRow30["value"] = "RJ";
                dataTablePreschoolGroups.Rows.Add(dataRow30);
            }
            #endregion

            #region And even Even More Preschool
            //  CREATE A ROW
            DataRow dataRow9;

            // Create a new row and add it to the dataTable1.
            dataRow9 = dataTablePreschoolGroups.NewRow();
            // EE is added after the optional block, so it is the final row in both cases.
            dataRow9["text"] = "EE";
            dataRow9["value"] = "EE";
            dataTablePreschoolGroups.Rows.Add(dataRow9);
            #endregion

            return dataTablePreschoolGroups;
        }


        /// <summary>
        /// Returns all bell schedules, with ScheduleID as value and ScheduleName as text, with no
        /// filter or ordering.
        /// </summary>
        public static DataTable LoadBellSchedules()
        {
            string tablenameForThisMethod = "BellSchedules";

            DataTable dataTable = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT ScheduleID AS value, ScheduleName AS text "
                    + " FROM " + tablenameForThisMethod + ";");

            return dataTable;
        }


        /// <summary>
        /// Period type codes and descriptions from Static_ClassPeriodTypes, renamed value and text,
        /// with no filter.
        /// </summary>
        public static DataTable LoadClassPeriodTypes_RalvoBex_MN()
        {
            string tablenameForThisMethod = "Static_ClassPeriodTypes";

            DataTable dataTable = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT Code AS value, Description AS text"
                    + " FROM " + tablenameForThisMethod
                    + ";");

            return dataTable;
        }


        /// <summary>
        /// Returns the origination codes in force for the given fall year. A row qualifies when its
        /// StartYearAsOfFall is null or not after the year, and its EndYearAsOfFall is null or not
        /// before it. For example, "2023" matches a row spanning 2020 to 2024, or one with both
        /// bounds null.
        /// </summary>
        public static DataTable LoadCourseOriginationCodes(string school_year_as_of_fall)
        {
            string tablenameForThisMethod = "static_CourseOrigination_IA";

            int yearAsOfFall;
            // For text that is not a number, TryParse leaves yearAsOfFall at 0. Such input keeps
            // only rows with a null or non-positive start year and a null or non-negative end
            // year.
            int.TryParse(school_year_as_of_fall, out yearAsOfFall);

            DataTable dataTable = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT OriginationID AS Value, OriginationDescription AS Text "
                    + " FROM " + tablenameForThisMethod
                    + " WHERE (StartYearAsOfFall IS NULL OR StartYearAsOfFall <= " + yearAsOfFall.ToString() + ") AND (EndYearAsOfFall IS NULL OR EndYearAsOfFall >= " + yearAsOfFall.ToString() + ");");

            return dataTable;
        }


        /// <summary>
        /// All activity types, renamed Value and Text, with no year filter.
        /// </summary>
        public static DataTable LoadActivityTypes()
        {
            string tablenameForThisMethod = "static_activitytypes_WI";

            DataTable dataTable = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT ActivityTypeCode AS Value, ActivityTypeDescription AS Text "
                    + " FROM " + tablenameForThisMethod
                    + ";");
            return dataTable;
        }


        /// <summary>
        /// Applies the same year-window rule as LoadCourseOriginationCodes to program areas. "2023"
        /// keeps rows whose range contains 2023, with a null bound treated as open.
        /// </summary>
        public static DataTable LoadAccreditationProgramArea(string school_year_as_of_fall)
        {
            string tablenameForThisMethod = "static_accreditationprogramarea_ia";

            int yearAsOfFall;
            // Text that is not a number parses to 0, which keeps only rows with a null or
            // non-positive start year.
            int.TryParse(school_year_as_of_fall, out yearAsOfFall);

            DataTable dataTable = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT ProgramAreaID AS Value, ProgramAreaDescription AS Text "
                + " FROM " + tablenameForThisMethod
                + " WHERE (StartYearAsOfFall IS NULL OR StartYearAsOfFall <= " + yearAsOfFall.ToString() + ") AND (EndYearAsOfFall IS NULL OR EndYearAsOfFall >= " + yearAsOfFall.ToString() + ");"
            );

            return dataTable;
        }


    } //  class
}  //  namespace
