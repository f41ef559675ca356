/*
 * Checks how table names are built from a table name, a school-year string and a building number,
 * both through the helpers that take these as arguments and through those that read the years from
 * the session. The session helpers find the years through HttpContext.Current, so each test that
 * uses them first installs a context with a filled in-process session.
 */
using System;
using System.IO;
using System.Web;
using System.Web.SessionState;
using Xunit;

namespace BririVio.Tests
{
    // Every query names its table from a school year ("2324" for the fall of 2023) and a building
    // ("007"). These are the rules the queries rest on; they run behind the login, whose licence
    // check has already filled the session.
    public class TableNameTests
    {
        /// <summary>
        /// Builds a bare request context with an in-process, writable session and stores the three
        /// year strings under the keys the session helpers read; HttpContext.Current is set last so
        /// that the static helpers see this context and these values.
        /// </summary>
        private static void LoggedInSession(string currentSQLYear, string lastSQLYear, string nextSQLYear)
        {
            HttpContext context = new HttpContext(new HttpRequest("", "http://localhost/", ""), new HttpResponse(new StringWriter()));
            SessionStateUtility.AddHttpSessionStateToContext(context, new HttpSessionStateContainer("test", new SessionStateItemCollection(),
                new HttpStaticObjectsCollection(), 20, true, HttpCookieMode.UseCookies, SessionStateMode.InProc, false));
            context.Session["currentSQLYear"] = currentSQLYear;
            context.Session["lastSQLYear"] = lastSQLYear;
            context.Session["nextSQLYear"] = nextSQLYear;
            HttpContext.Current = context;
        }

        [Fact]
        public void BuildingPrefixStandsOutsideTheYearPrefix()
        {
            // The building number is zero-padded to three digits, so 7 becomes "007" and 42
            // becomes "042", and it stands before the year.
            Assert.Equal("007_2324_Students", SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Students", "2324", 7));
            Assert.Equal("042_Fees", SqlTableDefinitions_Thread_Safe.GetABuildingNumTablename("Fees", 42));
        }

        [Fact]
        public void UpdateTableTypesNameTheTableForTheFallYearAndBuilding()
        {
            // The type number picks the prefixes: 1 gives none, 2 the year, 3 the building, and 4
            // both; the fall year 2023 becomes "2324".
            Assert.Equal("Courses", SqlDatabaseVersionFunctions.GetTableNameBasedOnType("Courses", 1, 2023, 7));
            Assert.Equal("2324_Courses", SqlDatabaseVersionFunctions.GetTableNameBasedOnType("Courses", 2, 2023, 7));
            Assert.Equal("007_Courses", SqlDatabaseVersionFunctions.GetTableNameBasedOnType("Courses", 3, 2023, 7));
            Assert.Equal("007_2324_Courses", SqlDatabaseVersionFunctions.GetTableNameBasedOnType("Courses", 4, 2023, 7));
        }

        [Fact]
        public void SchoolYearStringKeepsTwoDigitsAndWrapsAtTheCentury()
        {
            // 2009 keeps its leading zero as "0910", and 2099 gives "99" followed by "00" for the
            // next year.
            Assert.Equal("0910_Students", SqlDatabaseVersionFunctions.GetTableNameBasedOnType("Students", 2, 2009, 0));
            Assert.Equal("9900_Students", SqlDatabaseVersionFunctions.GetTableNameBasedOnType("Students", 2, 2099, 0));
        }

        [Fact]
        public void SessionTablenamesUseTheYearsTheUserLoggedInTo()
        {
            LoggedInSession("2425", "2324", "2526");

            Assert.Equal("2425_Fees", SqlTableDefinitions.GetAYearTablename("Fees"));
            Assert.Equal("2324_Fees", SqlTableDefinitions.GetALastYearTablename("Fees"));
            Assert.Equal("2526_Fees", SqlTableDefinitions.GetANextYearTablename("Fees"));
            // Building 12 is padded to "012" and placed before the session's current year "2425".
            Assert.Equal("012_2425_Fees", SqlTableDefinitions.GetYearAndBuildingNumTablename("Fees", 12));
        }

        [Fact]
        public void SessionWithoutAYearIsRefused()
        {
            LoggedInSession("", "", "");

            // An empty current year in the session is expected to raise ApplicationException.
            Assert.Throws<ApplicationException>(() => SqlTableDefinitions.GetAYearTablename("Fees"));
        }

        [Fact]
        public void DistrictCopiesOfBuildingTablesAreKnownWhateverTheCase()
        {
            // Matching ignores case, so the upper-case spelling of a numbered SysInfo table is
            // still recognised, while an ordinary table is not.
            Assert.True(SqlDatabaseVersionFunctions.ModifyDistrictLevelBuildingTable("SysInfo_AdminInfo"));
            Assert.True(SqlDatabaseVersionFunctions.ModifyDistrictLevelBuildingTable("SYSINFO_SPECIALATT_01"));
            Assert.False(SqlDatabaseVersionFunctions.ModifyDistrictLevelBuildingTable("Students"));
        }
    }
}
