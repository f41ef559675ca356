/*
 * Holds a run of database schema and data update steps, each a private static method that returns
 * whether its SQL changes succeeded. Each step splits a statement into a head (Q) that ends where
 * the table name belongs and a tail (TempQ), then hands the table name, a number, and both pieces
 * to ExecuteChange. Inside a method, a Succeeded flag chains the steps, so the first failure skips
 * every later step and is returned. Many steps read the shared gYearToApply field and act only for
 * certain years. The 210720 group adds UserCourseID and shifts stored course numbers by 999 across
 * many tables, and some steps depend on columns that other steps add or drop.
 */
using System.Data;
using MySql.Data.MySqlClient;
public partial class SqlDatabaseVersionUpdates
{
    private static bool DoUpdate_210715_1()
    {
        // Succeeded starts true, and each guarded block below runs only while it is still true. In
        // a single-step method this first check always passes; it keeps the same shape as the
        // multi-step updates.
        bool Succeeded = true;
        string Q = "", TempQ = "";
        if (Succeeded)
        {
            // Q is the statement up to the table name and TempQ is the rest. The table name goes
            // to ExecuteChange as a separate argument.
            Q = "DELETE FROM  ";
            TempQ = " WHERE ProgramID IN " +
                "('1048','1049');";
            // Removes programs 1048 and 1049 from this program table, matched on ProgramID and
            // written as quoted literals.
            Succeeded = ExecuteChange("static_programs_cte_careerEducationProgram_ralvobex_wi", 1, Q, TempQ);
        }
        return Succeeded;
    }

    private static bool DoUpdate_210715_2()
    {
        bool Succeeded = true;
        string Q = "", TempQ = "";
        if (Succeeded)
        {
            Q = "DELETE FROM  ";
            TempQ = " WHERE ProgramCode IN " +
                "('1048','1049');";
            // Removes the same two program values from the student-section program table, matched
            // here on ProgramCode instead of ProgramID.
            Succeeded = ExecuteChange("static_studentSectionPrograms_WI", 1, Q, TempQ);
        }
        return Succeeded;
    }

    private static bool DoUpdate_210715_3()
    { 
        bool Succeeded = true;
        string Q = "", TempQ = "";
        if (Succeeded)
        {
            // Adds category items 6010 through 6025. The values are positional, so each tuple must
            // give nine values in the table's column order. Each Cd item has a Txt partner that
            // selects a Description through an alias (da, dpa, dp, iair) in place of the raw rl
            // column. The eighth value is a two-letter state code of the same kind the UPDATE
            // below writes to State.
            Q = "INSERT INTO ";
            TempQ = " VALUES "+
                " (6010,52,'Device Access Cd','digitalequity', 'rl.DeviceAccess', 'rl.DeviceAccess', 'rl.DeviceAccess', 'NE', 0), "+
                " (6011,52,'Device Access Txt','digitalequity', 'da.Description AS DeviceAccess', 'da.Description', 'da.Description', 'NE', 0), "+
                " (6012,52,'Device Provider and Access Cd','digitalequity','rl.DeviceProviderAndAccess','rl.DeviceProviderAndAccess','rl.DeviceProviderAndAccess','IA',0)," +
                " (6013,52,'Device Provider and Access Txt','digitalequity','dpa.Description AS DeviceProviderAndAccess', 'dpa.Description', 'dpa.Description', 'IA', 0)," +
                " (6014,52,'Device Provider and Access Cd','digitalequity','rl.DeviceProviderAndAccess','rl.DeviceProviderAndAccess','rl.DeviceProviderAndAccess','WI',0)," +
                " (6015,52,'Device Provider and Access Txt','digitalequity','dpa.Description AS DeviceProviderAndAccess', 'dpa.Description', 'dpa.Description', 'WI', 0)," +
                " (6016,52,'Device Provider Cd','digitalequity','rl.DeviceProvider','rl.DeviceProvider','rl.DeviceProvider','MN',0)," +
                " (6017,52,'Device Provider Txt','digitalequity','dp.Description AS DeviceProvider', 'dp.Description', 'dp.Description', 'MN', 0),"+
                " (6018,52,'Device Provider Cd','digitalequity','rl.DeviceProvider','rl.DeviceProvider','rl.DeviceProvider','NE',0)," +
                " (6019,52,'Device Provider Txt','digitalequity','dp.Description AS DeviceProvider', 'dp.Description', 'dp.Description', 'NE', 0), "+
                "(6020,52,'Internet Y/N','digitalequity','rl.InternetAccessInResidenceYesNo', 'rl.InternetAccessInResidenceYesNo', 'ip.InternetAccessInResidenceYesNo', 'NE', 1), "+
                " (6021,52,'Internet Barrier','digitalequity','rl.InternetBarrier','rl.InternetBarrier','rl.InternetBarrier','NE',0), "+
                "(6022,52,'Internet Access in Residence Cd','digitalequity', 'rl.InternetAccessInResidence', 'rl.InternetAccessInResidence', 'rl.InternetAccessInResidence', 'IA', 0), "+ 
                " (6023,52,'Internet Access in Residence Txt','digitalequity', 'iair.Description AS InternetInRes', 'iair.Description', 'iair.Description', 'IA', 0), "+ 
                " (6024,52,'Internet Access in Residence Cd','digitalequity', 'rl.InternetAccessInResidence', 'rl.InternetAccessInResidence', 'rl.InternetAccessInResidence', 'WI', 0), "+ 
                " (6025,52,'Internet Access in Residence Txt','digitalequity', 'iair.Description AS InternetInRes', 'iair.Description', 'iair.Description', 'WI', 0); ";
            // If this insert fails, the method returns false and the State update below never
            // runs.
            Succeeded = ExecuteChange("static_studentlistcategoryitems", 1, Q, TempQ);
        }
        if (Succeeded)
        {
            Q = "UPDATE ";
            // Moves items 6000, 6001, 6008 and 6009 to MN. This method does not insert those ids,
            // so the update only changes rows that already exist.
            TempQ = " SET State = 'MN' WHERE CategoryItemId IN (6000,6001,6008,6009);";
            Succeeded = ExecuteChange("static_studentlistcategoryitems", 1, Q, TempQ);
        }
        return Succeeded;
    }
    private static bool DoUpdate_210715_4()
    {
        bool Succeeded = true;
        string Q = "", TempQ = "";
        // For years before 2019 the method changes nothing and still returns true.
        if (gYearToApply >= 2019)
        {
            if (Succeeded)
            {
                Q = "INSERT INTO ";
                // Each parenthesized value is a one-column row, one for each id that
                // DoUpdate_210715_3 inserts as a category item. The two id lists must stay in
                // step.
                TempQ = " VALUES "+
                    "(6010),(6011),(6012),(6013),(6014),(6015),(6016),(6017),(6018),(6019),"+
                    "(6020),(6021),(6022),(6023),(6024),(6025);";
                Succeeded = ExecuteChange("static_studentlistitems", 2, Q, TempQ);
            }
        }
        return Succeeded;
    }

    private static bool DoUpdate_210715_5()
    {
        bool Succeeded = true;
        string Q = "", TempQ = "";
        if (Succeeded)
        {
            Q = "INSERT INTO ";
            // Adds four more category items, 6026 through 6029, in the same nine-value shape with
            // state XX. 6028 and 6029 form the Cd/Txt pair for Device Provider and Access, and
            // 6026 and 6027 the pair for Internet Access in Residence.
            TempQ = " VALUES " +
                " (6028,52,'Device Provider and Access Cd','digitalequity','rl.DeviceProviderAndAccess','rl.DeviceProviderAndAccess','rl.DeviceProviderAndAccess','XX',0), " +
                "(6029,52,'Device Provider and Access Txt','digitalequity','dpa.Description AS DeviceProviderAndAccess', 'dpa.Description', 'dpa.Description', 'XX', 0), " +
                "(6026,52,'Internet Access in Residence Cd','digitalequity', 'rl.InternetAccessInResidence', 'rl.InternetAccessInResidence', 'rl.InternetAccessInResidence', 'XX', 0), " +
                " (6027,52,'Internet Access in Residence Txt','digitalequity', 'iair.Description AS InternetInRes', 'iair.Description', 'iair.Description', 'XX', 0); ";
            Succeeded = ExecuteChange("static_studentlistcategoryitems", 1, Q, TempQ);
        }
        return Succeeded;
    }
    private static bool DoUpdate_210715_6()
    {
        bool Succeeded = true;
        string Q = "", TempQ = "";
        // Uses the same 2019 cutoff as DoUpdate_210715_4 and lists the four ids that
        // DoUpdate_210715_5 adds.
        if (gYearToApply >= 2019)
        {
            if (Succeeded)
            {
                Q = "INSERT INTO ";
                TempQ = " VALUES " +
                    "(6026),(6027),(6028),(6029);";
                Succeeded = ExecuteChange("static_studentlistitems", 2, Q, TempQ);
            }
        }
        return Succeeded;
    }
    private static bool DoUpdate_210716_1()
    {
        bool Succeeded = true;
        string Q = "", TempQ = "";

        // Runs only when the year being applied is exactly 2021; for any other year it returns
        // true and changes nothing.
        if (gYearToApply == 2021)
        {
            if (Succeeded)
            {
                // Dropping first lets the CREATE below run even when the table already exists, but
                // it throws away any conference rows stored there.
                Q = "DROP TABLE IF EXISTS ";
                TempQ = ";";
                Succeeded = ExecuteChange("SysInfo_Conferences", 4, Q, TempQ);
            }

            if (Succeeded)
            {
                Q = "CREATE TABLE  ";
                // ConferenceID is the auto-increment primary key and starts at 1. The date, time
                // and length columns may be left NULL.
                TempQ = ( " ( `ConferenceID` smallint(6) NOT NULL AUTO_INCREMENT, "+
                    " `ConferenceDate` datetime DEFAULT NULL, "+
                    " `StartDateTime` datetime DEFAULT NULL, "+
                    " `EndDateTime` datetime DEFAULT NULL, "+
                    " `AppointmentLength` smallint(6) DEFAULT NULL, "+
                    " `UpdateUserName` text, "+
                    " `UpdateDate` datetime NOT NULL DEFAULT '0000-00-00 00:00:00', " +
                    " PRIMARY KEY (`ConferenceID`) "+
                    " ) ENGINE = InnoDB AUTO_INCREMENT = 1 DEFAULT CHARSET = latin1; ");
                Succeeded = ExecuteChange("SysInfo_Conferences", 4, Q, TempQ);
            }
        }

        return Succeeded;
    }
    private static bool DoUpdate_210716_2()
    {
        bool Succeeded = true;
        string Q = "", TempQ = "";

        if (Succeeded)
        {
            Q = "ALTER TABLE ";
            // The AFTER clause needs IsProgramHistoryExpanded to exist, so this column must be
            // added before DoUpdate_210722_2 drops that column.
            TempQ = " ADD COLUMN `IsMcccEnabled` tinyint(1) DEFAULT 0 AFTER `IsProgramHistoryExpanded`;";
            Succeeded = ExecuteChange("Integrations", 2, Q, TempQ);
        }

        return Succeeded;
    }

    private static bool DoUpdate_210716_3()
    {
        bool Succeeded = true;
        string Q = "", TempQ = "";

		// Finds the newest year stored in the database and passes it to GetNuggetSpecs. A result
		// of 0 falls back to 2020.
		int iCurrentYear = SqlDatabaseVersionFunctions.GetLatestYearInDatabase(gMyConnection);
		if (iCurrentYear == 0)
		{
			iCurrentYear = 2020;
		}
		short i;
		i = 0;
		Lic_Specs_thread_safe.SchoolSpecsData lsCur;
		// Only the first returned record is used, and its lic_State decides whether the four
		// backfills run.
		lsCur = Lic_Specs_thread_safe.GetNuggetSpecs(iCurrentYear, out i, gMyConnection)[0];

		// Only NE databases get the backfills; every other state returns true with no change.
		if (lsCur.lic_State == "NE")
		{
			if (Succeeded)
			{
				Q = "UPDATE ";
				// Fills InternetAccessInResidenceYesNo from InternetAccessInResidence for 2020
				// rows that have a source value but no target. 'Yes' maps to 'Yes', and
				// 'NotAvail', 'NotAfford' and 'NoOther' map to 'No'. Any other source value makes
				// the CASE return NULL, so that row stays empty and matches again on a rerun. A
				// target that already holds a value is never overwritten.
				TempQ = " SET InternetAccessInResidenceYesNo = (CASE " +
							" WHEN InternetAccessInResidence = 'Yes' THEN 'Yes' " +
							" WHEN InternetAccessInResidence = 'NotAvail' THEN 'No' " +
							" WHEN InternetAccessInResidence = 'NotAfford' THEN 'No' " +
							" WHEN InternetAccessInResidence = 'NoOther' THEN 'No' END), " +
				 " UpdateDate = NOW(), UpdateUserName = 'JMCADMIN' " +
				 " WHERE YearAsOfFall = 2020 " +
				 " AND (InternetAccessInResidenceYesNo = '' OR InternetAccessInResidenceYesNo IS NULL) AND InternetAccessInResidence<>'' AND InternetAccessInResidence IS NOT NULL;";
				Succeeded = ExecuteChange(SqlTableDefinitions_Thread_Safe.Table_DigitalEquity_RalvoBex, 1, Q, TempQ);
			}
			if (Succeeded)
			{
				Q = "UPDATE ";
				// Uses the same filter to set InternetBarrier, for example 'NotAfford' becomes
				// 'Not Affordable'. 'Yes' writes '', and a row holding '' still passes the
				// empty-target test, so a rerun writes the same value again with a new UpdateDate.
				TempQ = " SET InternetBarrier = (CASE " +
							" WHEN InternetAccessInResidence = 'Yes' THEN '' " +
							" WHEN InternetAccessInResidence = 'NotAvail' THEN 'Not Available' " +
							" WHEN InternetAccessInResidence = 'NotAfford' THEN 'Not Affordable' " +
							" WHEN InternetAccessInResidence = 'NoOther' THEN 'Other' END), " +
				 " UpdateDate = NOW(), UpdateUserName = 'JMCADMIN' " +
				 " WHERE YearAsOfFall = 2020 " +
				 " AND (InternetBarrier = '' OR InternetBarrier IS NULL) AND InternetAccessInResidence<>'' AND InternetAccessInResidence IS NOT NULL;";
				Succeeded = ExecuteChange(SqlTableDefinitions_Thread_Safe.Table_DigitalEquity_RalvoBex, 1, Q, TempQ);
			}
			if (Succeeded)
			{
				Q = "UPDATE ";
				// Takes the provider half of DeviceProviderAndAccess. 'PersDed' and 'PersShr' give
				// 'Personal', 'SchDed' and 'SchShr' give 'School', and 'None' gives ''.
				TempQ = " SET DeviceProvider = (CASE " +
							" WHEN DeviceProviderAndAccess = 'None' THEN '' " +
							" WHEN DeviceProviderAndAccess = 'PersDed' THEN 'Personal' " +
							" WHEN DeviceProviderAndAccess = 'PersShr' THEN 'Personal' " +
							" WHEN DeviceProviderAndAccess = 'SchDed' THEN 'School' " +
							" WHEN DeviceProviderAndAccess = 'SchShr' THEN 'School' END), " +
				 " UpdateDate = NOW(), UpdateUserName = 'JMCADMIN' " +
				 " WHERE YearAsOfFall = 2020 " +
				 " AND (DeviceProvider = '' OR DeviceProvider IS NULL) AND DeviceProviderAndAccess<>'' AND DeviceProviderAndAccess IS NOT NULL;";
				Succeeded = ExecuteChange(SqlTableDefinitions_Thread_Safe.Table_DigitalEquity_RalvoBex, 1, Q, TempQ);
			}
			if (Succeeded)
			{
				Q = "UPDATE ";
				// Takes the access half: 'SchShr' gives 'Shared' and 'PersDed' gives 'NotShared'.
				// None of the four updates changes the source columns they read, so running them
				// in a different order would write the same values.
				TempQ = " SET DeviceAccess = (CASE " +
							" WHEN DeviceProviderAndAccess = 'None' THEN '' " +
							" WHEN DeviceProviderAndAccess = 'PersDed' THEN 'NotShared' " +
							" WHEN DeviceProviderAndAccess = 'PersShr' THEN 'Shared' " +
							" WHEN DeviceProviderAndAccess = 'SchDed' THEN 'NotShared' " +
							" WHEN DeviceProviderAndAccess = 'SchShr' THEN 'Shared' END), " +
				 " UpdateDate = NOW(), UpdateUserName = 'JMCADMIN' " +
				 " WHERE YearAsOfFall = 2020 " +
				 " AND (DeviceAccess = '' OR DeviceAccess IS NULL) AND DeviceProviderAndAccess<>'' AND DeviceProviderAndAccess IS NOT NULL;";
				Succeeded = ExecuteChange(SqlTableDefinitions_Thread_Safe.Table_DigitalEquity_RalvoBex, 1, Q, TempQ);
			}
		}
		return Succeeded;
	}
    private static bool DoUpdate_210720_1()
    {
        bool Succeeded = true;
        string Q = "", TempQ = "";
        // From 2021 on, Courses also gets a primary key over CourseNum and the new column; earlier
        // years get only the column. Every existing row receives UserCourseID '', so for existing
        // data CourseNum alone decides whether the new key is unique.
        if (gYearToApply >= 2021)
        {
            if (Succeeded)
            {
                Q = "ALTER TABLE ";
                TempQ = " ADD COLUMN `UserCourseID` VARCHAR(11) NOT NULL DEFAULT '' AFTER `CourseNum`, ADD PRIMARY KEY(`CourseNum`, `UserCourseID`); ";
                Succeeded = ExecuteChange("Courses", 4, Q, TempQ);
            }
        }
        else
        {
            if (Succeeded)
            {
                Q = "ALTER TABLE ";
                TempQ = " ADD COLUMN `UserCourseID` VARCHAR(11) NOT NULL DEFAULT '' AFTER `CourseNum`; ";
                Succeeded = ExecuteChange("Courses", 4, Q, TempQ);
            }
        }
        return Succeeded;
    }
    private static bool DoUpdate_210720_2()
    {
        bool Succeeded = true;
        string Q = "", TempQ = "";
        if (Succeeded)
        {
            Q = "ALTER TABLE ";
            // Replaces the table's current primary key with one over CourseNum, UserCourseID and
            // Year. MySQL rejects DROP PRIMARY KEY on a table that has no primary key, and in that
            // case this step returns false.
            TempQ = " ADD COLUMN `UserCourseID` VARCHAR(11) NOT NULL DEFAULT '' AFTER `CourseNum`, DROP PRIMARY KEY, " +
                " ADD PRIMARY KEY(`CourseNum`, `UserCourseID`, `Year`); ";
            Succeeded = ExecuteChange("Transcript_Courses", 3, Q, TempQ);
        }
        return Succeeded;
    }
    private static bool DoUpdate_210720_3()
    {
        bool Succeeded = true;
        // ConvertCourseNumbers runs only for 2021 and later. Its result is not captured, so this
        // method returns true whatever that call does.
        if ((true) && (gYearToApply >= 2021))
        {
            ConvertCourseNumbers();
        }
        return Succeeded;
    }
    private static bool DoUpdate_210720_4()
    {
        bool Succeeded = true;
        string Q = "", TempQ = "";
        if (gYearToApply >= 2021)
        {
            if (Succeeded)
            {
                Q = "UPDATE ";
                // MySQL applies single-table UPDATE assignments from left to right, so
                // UserCourseID takes the old number before coursenum is shifted. For example,
                // coursenum 101 leaves UserCourseID '101' and coursenum 1100; swapping the two
                // assignments would copy 1100 instead. Every run adds another 999.
                TempQ = " SET UserCourseID= coursenum, coursenum = coursenum + 999; ";
                Succeeded = ExecuteChange("Courses", 4, Q, TempQ);
            }
        }
        return Succeeded;
    }
    private static bool DoUpdate_210720_5()
    {
        bool Succeeded = true;
        string Q = "", TempQ = "";
        if (gYearToApply >= 2021)
        {
            if (Succeeded)
            {
                Q = "UPDATE ";
                // Applies the same +999 shift as the Courses step, so a section that had coursenum
                // 101 now holds 1100 and still matches its course. Nothing here checks whether the
                // shift was already applied.
                TempQ = " SET coursenum = coursenum + 999; ";
                Succeeded = ExecuteChange("CourseSections", 4, Q, TempQ);
            }
        }
        return Succeeded;
    }
    private static bool DoUpdate_210720_6()
    {
        bool Succeeded = true;
        string Q = "", TempQ = "";
        if (gYearToApply >= 2021)
        {
            if (Succeeded)
            {
                Q = "UPDATE ";
                TempQ = " SET coursenum = coursenum + 999; ";
                // Section day rows move by the same 999 so they keep matching their shifted
                // sections.
                Succeeded = ExecuteChange("CourseSectionsDays", 4, Q, TempQ);
            }
        }
        return Succeeded;
    }
    private static bool DoUpdate_210720_7()
    {
        bool Succeeded = true;
        string Q = "", TempQ = "";
        if (gYearToApply >= 2021)
        {
            if (Succeeded)
            {
                Q = "UPDATE ";
                TempQ = " SET coursenum = coursenum + 999; ";
                // Section period rows are shifted the same way.
                Succeeded = ExecuteChange("CourseSectionsPeriods", 4, Q, TempQ);
            }
        }
        return Succeeded;
    }
    private static bool DoUpdate_210720_8()
    {
        bool Succeeded = true;
        string Q = "", TempQ = "";
        if (gYearToApply >= 2021)
        {
            if (Succeeded)
            {
                Q = "UPDATE ";
                TempQ = " SET coursenum = coursenum + 999; ";
                // Section term rows are shifted the same way.
                Succeeded = ExecuteChange("CourseSectionsTerms", 4, Q, TempQ);
            }
        }
        return Succeeded;
    }
    private static bool DoUpdate_210720_9()
    {
        bool Succeeded = true;
        string Q = "", TempQ = "";
        if (gYearToApply >= 2021)
        {
            if (Succeeded)
            {
                Q = "UPDATE ";
                TempQ = " SET coursenum = coursenum + 999; ";
                // Course fee rows are shifted so each fee still follows its course number.
                Succeeded = ExecuteChange("CourseFees", 4, Q, TempQ);
            }
        }
        return Succeeded;
    }
    private static bool DoUpdate_210720_10()
    {
        bool Succeeded = true;
        string Q = "", TempQ = "";
        if (gYearToApply >= 2021)
        {
            if (Succeeded)
            {
                Q = "UPDATE ";
                // The shifted column here is PreReqCourseNumber, so each prerequisite still names
                // the same course after the shift.
                TempQ = " SET PreReqCourseNumber = PreReqCourseNumber + 999; ";
                Succeeded = ExecuteChange("Prerequisites", 4, Q, TempQ);
            }
        }
        return Succeeded;
    }
    private static bool DoUpdate_210720_11()
    {
        bool Succeeded = true;
        string Q = "", TempQ = "";
        if (gYearToApply >= 2021)
        {
            if (Succeeded)
            {
                Q = "UPDATE ";
                // This table stores the number as coursenumber, and it moves by the same 999.
                TempQ = " SET coursenumber = coursenumber + 999; ";
                Succeeded = ExecuteChange("IncomingGrades", 4, Q, TempQ);
            }
        }
        return Succeeded;
    }
    private static bool DoUpdate_210720_12()
    {
        bool Succeeded = true;
        string Q = "", TempQ = "";
        if (gYearToApply >= 2021)
        {
            if (Succeeded)
            {
                Q = "UPDATE ";
                TempQ = " SET CourseNumber = CourseNumber + 999; ";
                // Each Gradebook table from here through DoUpdate_210720_26 shifts CourseNumber in
                // its own method and its own statement, under the same 2021 condition.
                Succeeded = ExecuteChange("Gradebook_Grades", 4, Q, TempQ);
            }
        }
        return Succeeded;
    }
    private static bool DoUpdate_210720_13()
    {
        bool Succeeded = true;
        string Q = "", TempQ = "";
        if (gYearToApply >= 2021)
        {
            if (Succeeded)
            {
                Q = "UPDATE ";
                TempQ = " SET CourseNumber = CourseNumber + 999; ";
                Succeeded = ExecuteChange("Gradebook_Courses", 4, Q, TempQ);
            }
        }
        return Succeeded;
    }
    private static bool DoUpdate_210720_14()
    {
        bool Succeeded = true;
        string Q = "", TempQ = "";
        if (gYearToApply >= 2021)
        {
            if (Succeeded)
            {
                Q = "UPDATE ";
                TempQ = " SET CourseNumber = CourseNumber + 999; ";
                // Grade calculation rows keep matching their courses only if this runs together
                // with the Courses shift.
                Succeeded = ExecuteChange("Gradebook_GradeCalculation", 4, Q, TempQ);
            }
        }
        return Succeeded;
    }
    private static bool DoUpdate_210720_15()
    {
        bool Succeeded = true;
        string Q = "", TempQ = "";
        if (gYearToApply >= 2021)
        {
            if (Succeeded)
            {
                Q = "UPDATE ";
                TempQ = " SET CourseNumber = CourseNumber + 999; ";
                Succeeded = ExecuteChange("Gradebook_GradeCutoffs", 4, Q, TempQ);
            }
        }
        return Succeeded;
    }
    private static bool DoUpdate_210720_16()
    {
        bool Succeeded = true;
        string Q = "", TempQ = "";
        if (gYearToApply >= 2021)
        {
            if (Succeeded)
            {
                Q = "UPDATE ";
                TempQ = " SET CourseNumber = CourseNumber + 999; ";
                // Lesson plan rows take the same shift.
                Succeeded = ExecuteChange("Gradebook_LessonPlans", 4, Q, TempQ);
            }
        }
        return Succeeded;
    }
    private static bool DoUpdate_210720_17()
    {
        bool Succeeded = true;
        string Q = "", TempQ = "";
        if (gYearToApply >= 2021)
        {
            if (Succeeded)
            {
                Q = "UPDATE ";
                TempQ = " SET CourseNumber = CourseNumber + 999; ";
                Succeeded = ExecuteChange("Gradebook_MissingScores_Publish", 4, Q, TempQ);
            }
        }
        return Succeeded;
    }
    private static bool DoUpdate_210720_18()
    {
        bool Succeeded = true;
        string Q = "", TempQ = "";
        if (gYearToApply >= 2021)
        {
            if (Succeeded)
            {
                Q = "UPDATE ";
                TempQ = " SET CourseNumber = CourseNumber + 999; ";
                // Additional progress report comments take the same shift.
                Succeeded = ExecuteChange("Gradebook_ProgressReport_AdditionalComments", 4, Q, TempQ);
            }
        }
        return Succeeded;
    }
    private static bool DoUpdate_210720_19()
    {
        bool Succeeded = true;
        string Q = "", TempQ = "";
        if (gYearToApply >= 2021)
        {
            if (Succeeded)
            {
                Q = "UPDATE ";
                TempQ = " SET CourseNumber = CourseNumber + 999; ";
                Succeeded = ExecuteChange("Gradebook_ProgressReport_Comments", 4, Q, TempQ);
            }
        }
        return Succeeded;
    }
    private static bool DoUpdate_210720_20()
    {
        bool Succeeded = true;
        string Q = "", TempQ = "";
        if (gYearToApply >= 2021)
        {
            if (Succeeded)
            {
                Q = "UPDATE ";
                TempQ = " SET CourseNumber = CourseNumber + 999; ";
                // Progress report course-student rows take the same shift.
                Succeeded = ExecuteChange("Gradebook_ProgressReport_CourseStudents", 4, Q, TempQ);
            }
        }
        return Succeeded;
    }
    private static bool DoUpdate_210720_21()
    {
        bool Succeeded = true;
        string Q = "", TempQ = "";
        if (gYearToApply >= 2021)
        {
            if (Succeeded)
            {
                Q = "UPDATE ";
                TempQ = " SET CourseNumber = CourseNumber + 999; ";
                Succeeded = ExecuteChange("Gradebook_ProgressReports_Office", 4, Q, TempQ);
            }
        }
        return Succeeded;
    }
    private static bool DoUpdate_210720_22()
    {
        bool Succeeded = true;
        string Q = "", TempQ = "";
        if (gYearToApply >= 2021)
        {
            if (Succeeded)
            {
                Q = "UPDATE ";
                TempQ = " SET CourseNumber = CourseNumber + 999; ";
                // Published progress report rows take the same shift.
                Succeeded = ExecuteChange("Gradebook_ProgressReports_Publish", 4, Q, TempQ);
            }
        }
        return Succeeded;
    }
    private static bool DoUpdate_210720_23()
    {
        bool Succeeded = true;
        string Q = "", TempQ = "";
        if (gYearToApply >= 2021)
        {
            if (Succeeded)
            {
                Q = "UPDATE ";
                TempQ = " SET CourseNumber = CourseNumber + 999; ";
                Succeeded = ExecuteChange("Gradebook_ProgressReports_Temp", 4, Q, TempQ);
            }
        }
        return Succeeded;
    }
    private static bool DoUpdate_210720_24()
    {
        bool Succeeded = true;
        string Q = "", TempQ = "";
        if (gYearToApply >= 2021)
        {
            if (Succeeded)
            {
                Q = "UPDATE ";
                TempQ = " SET CourseNumber = CourseNumber + 999; ";
                // Benchmark calculation rows take the same shift.
                Succeeded = ExecuteChange("Gradebook_SB_BenchmarkCalculation", 4, Q, TempQ);
            }
        }
        return Succeeded;
    }
    private static bool DoUpdate_210720_25()
    {
        bool Succeeded = true;
        string Q = "", TempQ = "";
        if (gYearToApply >= 2021)
        {
            if (Succeeded)
            {
                Q = "UPDATE ";
                TempQ = " SET CourseNumber = CourseNumber + 999; ";
                Succeeded = ExecuteChange("Gradebook_SeatingCharts", 4, Q, TempQ);
            }
        }
        return Succeeded;
    }
    private static bool DoUpdate_210720_26()
    {
        bool Succeeded = true;
        string Q = "", TempQ = "";
        if (gYearToApply >= 2021)
        {
            if (Succeeded)
            {
                Q = "UPDATE ";
                TempQ = " SET CourseNumber = CourseNumber + 999; ";
                // Both seating chart tables, the original and V2, get the shift in separate steps.
                Succeeded = ExecuteChange("Gradebook_SeatingChartsV2", 4, Q, TempQ);
            }
        }
        return Succeeded;
    }
    private static bool DoUpdate_210720_27()
    {
        bool Succeeded = true;
        string Q = "", TempQ = "";
        if (gYearToApply >= 2021)
        {
            if (Succeeded)
            {
                Q = "UPDATE ";
                TempQ = " SET courses = courses + 999; ";
                // ScheduleGrades stores the course number in a column named courses, and it moves
                // by the same 999.
                Succeeded = ExecuteChange("ScheduleGrades", 2, Q, TempQ);
            }
        }
        return Succeeded;
    }
    /// <summary>
    /// Seeds the two ralvobex checklist boxes for building 1631 only. DoUpdate_210729_1 deletes these
    /// rows and re-adds them per building.
    /// </summary>
    private static bool DoUpdate_210722_1()
    {
        bool Succeeded = true;
        string Q = "", TempQ = "";
        if (Succeeded)
        {
            Q = "INSERT INTO ";
            TempQ = " (Checkboxname, checked, updateusername, updatedate, buildingnum) VALUES ('cb_wi_ralvobex_settings', 0, NULL, NULL, 1631);";
            Succeeded = ExecuteChange("BeginningOfYearChecklist", 2, Q, TempQ);
        }
        if (Succeeded)
        {
            Q = "INSERT INTO ";
            TempQ = " (Checkboxname, checked, updateusername, updatedate, buildingnum) VALUES ('cb_ne_ralvobex_settings', 0, NULL, NULL, 1631);";
            // Runs only if the first insert succeeded, so a failure can leave the wi row in place
            // without the ne row.
            Succeeded = ExecuteChange("BeginningOfYearChecklist", 2, Q, TempQ);
        }
        return Succeeded;
    }
    private static bool DoUpdate_210722_2()
    {
        bool Succeeded = true;
        string Q = "", TempQ = "";
        if (Succeeded)
        {
            Q = "ALTER TABLE ";
            // Removes the column that DoUpdate_210716_2 used to place IsMcccEnabled. IsMcccEnabled
            // itself stays where it is.
            TempQ = " DROP COLUMN `IsProgramHistoryExpanded`;";
            Succeeded = ExecuteChange("Integrations", 2, Q, TempQ);
        }

        return Succeeded;
    }

    private static bool DoUpdate_210723_1()
    {
        bool Succeeded = true;
        string Q = "", TempQ = "";
        if (Succeeded)
        {
            Q = "ALTER TABLE ";
            // Because the column is NOT NULL with DEFAULT 0, every existing activity definition
            // gets 0.
            TempQ = " ADD COLUMN `IsStateReportableCohort` tinyint(1) DEFAULT 0 NOT NULL AFTER `IsActive`;";
            Succeeded = ExecuteChange("Activities_YearSpecificDefs", 3, Q, TempQ);
        }

        return Succeeded;
    }

    private static bool DoUpdate_210728_1()
    {
        bool Succeeded = true;
        string Q = "", TempQ = "";

        // Changes only years before 2020. CHANGE COLUMN renames CourseCodeDescription to
        // CourseTitle and redefines it as char(65) NOT NULL in one statement.
        if (gYearToApply < 2020)
        {
            if (Succeeded)
            {
                Q = "ALTER TABLE  ";
                TempQ = " CHANGE COLUMN `CourseCodeDescription` `CourseTitle` char(65) NOT NULL;";
                Succeeded = ExecuteChange("static_perkinscoursecodes", 2, Q, TempQ);
            }
        }
        return Succeeded;
    }

    private static bool DoUpdate_210729_1()
    {
        bool Succeeded = true;
        string Q = "", TempQ = "";
        // Reads the number of rows in the shared building list once, before the loop.
        int iCount = gBuildingsList.Rows.Count;
        if (Succeeded)
        {
            // Clears both ralvobex checkboxes for every building, including the 1631 rows from
            // DoUpdate_210722_1. Before 2021 nothing is inserted afterward, so those years end
            // with no such rows.
            Q = "DELETE FROM ";
            TempQ = " WHERE Checkboxname IN ('cb_wi_ralvobex_settings','cb_ne_ralvobex_settings'); ";
            Succeeded = ExecuteChange("BeginningOfYearChecklist", 2, Q, TempQ);
        }
        if (gYearToApply >= 2021)
        {
            {
                string tBldgNum;
                // Inserts two rows per building, so 3 buildings give 6 inserts. After a failure
                // the loop keeps going, but every guarded insert is skipped and the method returns
                // false.
                for (int tC = 0; tC < iCount; tC++)
                {
                    // The building number is escaped before it is placed inside a quoted SQL
                    // literal. A DBNull value becomes an empty string through ToString.
                    tBldgNum = MySqlHelper.EscapeString(gBuildingsList.Rows[tC]["BuildingNumber"].ToString());
                    if (Succeeded)
                    {
                        Q = "INSERT INTO ";
                        TempQ = " (Checkboxname, checked, updateusername, updatedate, buildingnum) VALUES ('cb_wi_ralvobex_settings', 0, NULL, NULL, '"+tBldgNum+"'); ";
                        Succeeded = ExecuteChange("BeginningOfYearChecklist", 2, Q, TempQ);
                    }
                    if (Succeeded)
                    {
                        Q = "INSERT INTO ";
                        TempQ = " (Checkboxname, checked, updateusername, updatedate, buildingnum) VALUES ('cb_ne_ralvobex_settings', 0, NULL, NULL, '" + tBldgNum + "');";
                        Succeeded = ExecuteChange("BeginningOfYearChecklist", 2, Q, TempQ);
                    }
                }
            }
        }
        return Succeeded;
    }

    private static bool DoUpdate_210801_1()
    {
        bool Succeeded = true;
        string Q = "", TempQ = "";

        if (Succeeded)
        {
            Q = "DELETE FROM ";
            // Deleting codes 213 to 217 first means a rerun does not add a second copy of the rows
            // inserted below.
            TempQ = " WHERE DropCode IN (213,214,215,216,217); ";
            Succeeded = ExecuteChange("Static_AttendanceDropCodes_NE", 1, Q, TempQ);
        }
        if (Succeeded)
        {
            Q = "INSERT INTO ";
            // The values are positional: a leading id, the drop code, its description, 2021 as the
            // fourth value and NULL as the fifth.
            TempQ = " VALUES " + 
            " (13, 213, 'Transfer Out to a Nebraska Public School', 2021, null), " + 
            " (14, 214, 'Transfer Out to a Special Purpose School', 2021, null), " + 
            " (15, 215, 'Transfer Out to a Nebraska Nonpublic Schoo1', 2021, null), " + 
            " (16, 216, 'Transfer Out to an Exempt (Home) School', 2021, null), " + 
            " (17, 217, 'Transfer Out to Another State or Country', 2021, null); ";
            Succeeded = ExecuteChange("Static_AttendanceDropCodes_NE", 1, Q, TempQ);
        }
        if (Succeeded)
        {
            Q = "UPDATE ";
            // Sets EndYearAsOfFall to 2022 for drop code 201 and leaves its row in the table.
            TempQ = " SET EndYearAsOfFall = 2022 WHERE DropCode = 201;";
            Succeeded = ExecuteChange("Static_AttendanceDropCodes_NE", 1, Q, TempQ);
        }
        return Succeeded;
    }
    private static bool DoUpdate_210801_2()
    {
        bool Succeeded = true;
        string Q = "", TempQ = "";

        if (Succeeded)
        {
            // Dropping and then recreating the table gives the same content afterward whether or
            // not it existed before.
            Q = "DROP TABLE IF EXISTS ";
            TempQ = ";";
            Succeeded = ExecuteChange("static_SpecialEdReasonExited_RalvoBex", 1, Q, TempQ);
        }
        if (Succeeded)
        {
            Q = "CREATE TABLE  ";
            TempQ = " ( `ReasonCode` varchar(10) NOT NULL, " + 
            " `ReasonShortDescription` varchar(300) NOT NULL, " + 
            " `ReasonDescription` varchar(300) NOT NULL, " + 
            " `StartYearAsOfFall` smallint(6) default null, " +
            " `EndYearAsOfFall` smallint(6) default null " +
            " ) ENGINE=InnoDB DEFAULT CHARSET=latin1;";
            Succeeded = ExecuteChange("static_SpecialEdReasonExited_RalvoBex", 1, Q, TempQ);
        }
        if (Succeeded)
        {
            Q = "INSERT INTO ";
            // The values follow the five created columns in order. Only SPED18 sets
            // StartYearAsOfFall (2021), and no row sets EndYearAsOfFall. Code '0' is the Not
            // Specified entry.
            TempQ = " VALUES " +
            " ('0','Not Specified','Not Specified', null, null ), " + 
            " ('SPED01','Transferred to another school district','Transferred to another school district in Nebraska and continues with Early Intervention Services', null, null ), " + 
            " ('SPED02','Returned to full-time regular education program','Returned to full-time regular education program. Include students with a disability whose parent revokes consent for special education and related services.', null, null ), " +
            " ('SPED03','Graduated with a regular high school diploma','Graduated with a regular high school diploma', null, null ), " +
            " ('SPED04','Received a certificate of completion','Received a certificate of completion', null, null ), " +
            " ('SPED05','Reached maximum age','Reached maximum age', null, null ), " +
            " ('SPED06','Deceased','Deceased', null, null ), " +
            " ('SPED07','Dropped Out','Dropped Out', null, null ), " +
            " ('SPED09','Withdrawn by parent','Withdrawn by parent', null, null ), " + 
            " ('SPED11','Transferred to another school district (Moved known to be continuing)','Transferred to another school district (Moved known to be continuing)', null, null ), " +
            " ('SPED12','Completion of the IFSP prior to the age of 3 years old','Completion of the IFSP prior to the age of 3 years old', null, null ), " + 
            " ('SPED13','Exit to other program','Exit to other program, reached age 3 years old, re-evaluated and found no longer eligible for Special Education Services', null, null ), " +
            " ('SPED14','Exit with no referral','Exit with no referral, reached age 3 years old, re-evaluated and found no longer eligible for Special Education Services', null, null ), " +
            " ('SPED16','Moved out of state','Moved out of state', null, null ), " + 
            " ('SPED17','Attempts to contact parents unsuccessful','Attempts to contact parents unsuccessful', null, null ), " +
            " ('SPED18','Parent or legal guardian revoked consent','Parent or legal guardian revoked consent for Special Education Services', 2021, null ), " +
            " ('SPED99','Change in SPED Record Only, Not an Exit','Change in SPED Record Only, Not an Exit', null, null ); ";
            Succeeded = ExecuteChange("static_SpecialEdReasonExited_RalvoBex", 1, Q, TempQ);
        }
        return Succeeded;
    }
    private static bool DoUpdate_210802_1()
    {
        bool Succeeded = true;
        string Q = "", TempQ = "";
        if (Succeeded)
        {
            // Uses the same drop, create and fill sequence as the special education exit reasons,
            // so the table's content is rebuilt from scratch each run.
            Q = "DROP TABLE IF EXISTS ";
            TempQ = ";";
            Succeeded = ExecuteChange("static_residentstatuscodes_ne", 1, Q, TempQ);
        }
        if (Succeeded)
        {
            Q = "CREATE TABLE  ";
            // ResidentStatusDescription declares its own utf8 character set, which overrides the
            // table's latin1 default for that column only.
            TempQ = " ( `ResidentStatusCode` smallint(6) NOT NULL DEFAULT '0', " + 
            " `ResidentStatusDescription` varchar(120) CHARACTER SET utf8 DEFAULT NULL, " +
            " `StartYearAsOfFall` smallint(6) default null, " +
            " `EndYearAsOfFall` smallint(6) default null " +
            " ) ENGINE=InnoDB DEFAULT CHARSET=latin1;";
            Succeeded = ExecuteChange("static_residentstatuscodes_ne", 1, Q, TempQ);
        }
        if (Succeeded)
        {
            Q = "INSERT INTO ";
            // Inserts codes 0 through 9, and each description starts with its own code number.
            // Only code 9 sets StartYearAsOfFall (2021).
            TempQ = " VALUES " + 
            " (0,'0 Not applicable', null, null)," + 
            " (1,'1 Contracted in from another Nebraska public school district', null, null)," + 
            " (2,'2 Contracted in from nonpublic school', null, null)," + 
            " (3,'3 Contracted in from another state', null, null)," +
            " (4,'4 NCLB School Choice student', null, null)," + 
            " (5,'5 Contracted out to another Nebraska public school district', null, null)," + 
            " (6,'6 Optioning in from another Nebraska public school district', null, null)," +
            " (7,'7 Contracted out to another state', null, null)," +
            " (8,'8 Open Enrollment Option Student', null, null), " +
            " (9,'9 Ward of the State/Court Assigned to a Group Home', 2021, null);";
            Succeeded = ExecuteChange("static_residentstatuscodes_ne", 1, Q, TempQ);
        }

        return Succeeded;
    }
    private static bool DoUpdate_210802_2()
    {
        bool Succeeded = true;
        string Q = "", TempQ = "";
        if (Succeeded)
        {
            Q = "ALTER TABLE ";
            // Because the column is NOT NULL DEFAULT 1, every existing program history row gets
            // LearningModalityProgramNumber 1.
            TempQ = " ADD COLUMN `LearningModalityProgramNumber` smallint(6) NOT NULL DEFAULT 1 AFTER `LastQualifyingMove`;";
            Succeeded = ExecuteChange("ProgramHistory", 1, Q, TempQ);
        }
        return Succeeded;
    }
}
