// FTRACK-449(MCCC: Counts/Section & Catalog Course Migration for 2019-20 Year)

using static SqlTableDefinitions_Thread_Safe;

public partial class SqlDatabaseVersionUpdates
{

    /// <summary>
    /// For target years from 2019 on, deletes a fixed set of ItemID rows from the static
    /// student-list item table. Earlier years skip the statement and report success, because IsTrue
    /// is still true when it is returned.
    /// </summary>
    private static bool DoUpdate_200413_2()
    {
        //==========================SQL INSERT DELETE of StaticTable ( update tables below with year code for static data job)=========================
        bool IsTrue = true;
        string Command = "";
        string EndCommand = "";


        // Delete records that should no longer be moved to the current production year
        // based on IB-9.3 ... use -1 for the durration parameter for primary key sort (delete) field
        if (IsTrue == true && gYearToApply >= 2019)
        {
            Command = "DELETE FROM ";
            EndCommand = " WHERE ItemID IN (151,1827,1828,343,338,1837);";

            // ExecuteChange receives the statement in two parts, with the table name between them.
            // Its bool becomes the method's result, so a failed delete reaches the caller as
            // false.
            IsTrue = ExecuteChange("static_studentlistitems", 2, Command, EndCommand);
        }

        return IsTrue;
    }
    /// <summary>
    /// Rewrites the Title of the course row whose Code is '24043'. The existing comment sets the
    /// goal as a title under 30 characters; if no row has that code, nothing changes.
    /// </summary>
    private static bool DoUpdate_200413_3()
    {

        bool IsTrue = true;
        string Command = "";
        string EndCommand = "";


        // update record to be less than 30 characters in length
        if (IsTrue == true)
        {
            Command = "UPDATE ";
            // The doubled backslash in C# leaves a single backslash before the hyphen in the SQL
            // text, so the database's string-escape handling decides the stored character.
            EndCommand = " SET Title = 'IB Language Ab Initio \\- English' WHERE Code = '24043';";

            IsTrue = ExecuteChange("static_MCCC_Courses", 1, Command, EndCommand);
        }

        return IsTrue;
    }
    /// <summary>
    /// Adds one early-education initiative row carrying 2020 in its fifth position and null in its
    /// last. The VALUES list names no columns, so it must match the table's column count and order
    /// exactly.
    /// </summary>
    private static bool DoUpdate_200413_4()
    {
        bool IsTrue = true;
        string Command = "";
        string EndCommand = "";


        // insert record due to same item in a separate year ( ... use -1 for the durration parameter for primary key sort (delete) field...)
        if (IsTrue == true)
        {
            Command = "INSERT INTO ";
            EndCommand = " VALUES ('EQIP','Evidenced-based Quality Intervention Practices','Evidenced-based Quality Intervention Practices','None',2020,null);";

            IsTrue = ExecuteChange("static_earlyeducationsitebasedinitiatives_mn", 1, Command, EndCommand);
        }

        return IsTrue;
    }

    /// <summary>
    /// Rebuilds the course-code table for years 2019 on, then fills it from a year-specific SQL
    /// file, but only for 2019 or 2020. Each step runs only while IsTrue is still true.
    /// </summary>
    private static bool DoUpdate_200414_1()
    {

        //STATIC Table ( static data for importing students) ========================== //

        bool IsTrue = true;
        string Command = "";
        string EndCommand = "";

        // ***********           Perkins - course codes for all years  ******************* //

        if (gYearToApply >= 2019)
        {
            // Dropping and then creating leaves an empty table with the two-column key on every
            // run. A year above 2020 passes this block but matches neither load below, so its
            // table stays empty.
            if (IsTrue == true)
            {
                // Delete dropdown table
                Command = "DROP TABLE IF EXISTS ";
                EndCommand = ";";

                IsTrue = ExecuteChange("static_perkinscoursecodes", 2, Command, EndCommand);
            }

            if (IsTrue == true)
            {
                //create dropdown table
                Command = "CREATE TABLE  ";
                // ProgramCode plus CourseCode form the key, so the loaded file may repeat a course
                // code only under different program codes. Otherwise the insert from the file
                // meets a duplicate key.
                EndCommand = " (   `ProgramCode` char(6) NOT NULL,    `CourseCode` char(6) NOT NULL,    `CourseCodeDescription` char(65) NOT NULL, \tPRIMARY KEY (`ProgramCode`,`CourseCode`) ) ENGINE=InnoDB DEFAULT CHARSET=latin1;";

                IsTrue = ExecuteChange("static_perkinscoursecodes", 2, Command, EndCommand);
            }

        }

        // ******************* Individual Years for Perkins course codes ********* //

        if (gYearToApply == 2019)
        {
            if (IsTrue == true)
            {
                // The file load runs only if both the drop and the create returned true. A failure
                // in either leaves IsTrue false and skips the load.
                IsTrue = LoadFromFile("perkinscoursecodes_1920.sql");
            }
        }

        if (gYearToApply == 2020)
        {
            if (IsTrue == true)
            {
                // The 2020 file name carries the pair 2021, the same two-digit pairing the later
                // updates build from gYearToApply (2020 and 2021 give "2021").
                IsTrue = LoadFromFile("perkinscoursecodes_2021.sql");
            }
        }

        return IsTrue;
    }
    /// <summary>
    /// Recreates the crisis event type dropdown table and seeds it with two rows. The three steps
    /// run in order, and once one returns false the rest are skipped.
    /// </summary>
    private static bool DoUpdate_200416_1()
    {
        // FTRACK-420(Create crisis event types apply to all static data years)
        // on 04/16/2020

        bool IsTrue = true;
        string Command = "";
        string EndCommand = "";

        if (IsTrue == true)
        {
            // Delete any existing dropdown table named in ExecuteChanges
            Command = "DROP TABLE IF EXISTS ";
            EndCommand = ";";

            IsTrue = ExecuteChange("static_crisis_event_types_NE", 1, Command, EndCommand);
        }

        if (IsTrue == true)
        {
            // Create new static_crisis_event_type_NE dropdown table named in ExecuteChanges
            Command = "CREATE TABLE  ";
            // The key spans EventCode and YearAsOfFall, so a code may appear once per year value.
            // YearAsOfFall is text, which lets a seed row hold 'All' as well as a year.
            EndCommand = " ( `EventCode` varchar(10) NOT NULL, `EventDescription` varchar(20) NOT NULL, `YearAsOfFall` varchar(10) NOT NULL, PRIMARY KEY(`EventCode`,`YearAsOfFall`)  ) ENGINE = InnoDB DEFAULT CHARSET = utf8; ";

            IsTrue = ExecuteChange("static_crisis_event_types_NE", 1, Command, EndCommand);
        }

        if (IsTrue == true)
        {
            // Insert new values into static_crisis_event_types dropdown table named in ExecuteChanges for AC to DR
            Command = "INSERT INTO ";
            // The 'NS' row applies to all years, and 'NS' is also the default EventCode of the
            // CrisisEvents table created next. The other row is limited to 2019.
            EndCommand = " VALUES  ('NS','Not Specified','All'), ('COVID-19','COVID-19','2019');";

            IsTrue = ExecuteChange("static_crisis_event_types_NE", 1, Command, EndCommand);
        }

        return IsTrue;
    }
    /// <summary>
    /// Recreates the CrisisEvents data entry table. Because the table is dropped first, any rows in
    /// an existing table are discarded each time this runs.
    /// </summary>
    private static bool DoUpdate_200416_2()
    {
        // FTRACK-420(Create crisis event table in all years)
        // on 04/16/2020

        bool IsTrue = true;
        string Command = "";
        string EndCommand = "";

        if (IsTrue == true)
        {
            // Delete any existing data entry table named in ExecuteChange
            Command = "DROP TABLE IF EXISTS ";
            EndCommand = ";";

            IsTrue = ExecuteChange("CrisisEvents", 1, Command, EndCommand);
        }

        if (IsTrue == true)
        {
            // Create data entry table for Crisis Events
            Command = "CREATE TABLE  ";
            // Each row ties a student reference number and a fall year to one event code.
            // IsDisplaced is a 0/1 flag that the CASE text stored for student-list item 771 turns
            // into Y or N. AutoSequenceID alone is the key, so a student may hold several rows.
            EndCommand = " (  `AutoSequenceID` int(10) unsigned NOT NULL AUTO_INCREMENT,   `StuRefNum` bigint(20) unsigned NOT NULL,   `YearAsOfFall` INTEGER(10) UNSIGNED NOT NULL,   `EventCode` varchar(20) DEFAULT 'NS' NOT NULL,   `IsDisplaced` tinyint(1) DEFAULT 0 NOT NULL,   `UpdateUserName` varchar(33) NOT NULL DEFAULT 'JMCADMIN',   `UpdateDate` datetime NOT NULL,   PRIMARY KEY(`AutoSequenceID`)  ) ENGINE=InnoDB DEFAULT CHARSET=utf8;";

            IsTrue = ExecuteChange("CrisisEvents", 1, Command, EndCommand);
        }

        return IsTrue;
    }
    /// <summary>
    /// Renames the standard whose code is '99.E5.All'; rows with other codes are untouched.
    /// </summary>
    private static bool DoUpdate_200416_3()
    {

        bool IsTrue = true;
        string Command = "";
        string EndCommand = "";


        // FTRACK-422(Update Kindergarden Readiness Standard Code in all years)
        // on 04/16/2020
        if (IsTrue == true)
        {
            Command = "UPDATE ";
            EndCommand = " SET StandardName = 'All eight domains in ages birth through five' WHERE StandardCode = '99.E5.All'; ";

            IsTrue = ExecuteChange("static_earlyeducationstandards_mn", 1, Command, EndCommand);
        }

        return IsTrue;
    }

    /// <summary>
    /// Adds student-list category 51 for crisis events. Items 770 and 771, inserted in
    /// DoUpdate_200417_2, carry 51 as their second value.
    /// </summary>
    private static bool DoUpdate_200417_1()
    {

        bool IsTrue = true;
        string Command = "";
        string EndCommand = "";


        // FTRACK-420(Create crisis category in Student List Package)
        // on 04/17/2020
        if (IsTrue == true)
        {
            Command = "INSERT INTO ";
            // The column list is named, so any other columns of the category table take their
            // defaults.
            EndCommand = " (CategoryID, CategoryName, State) VALUES  (51, 'Crisis Events', 'NE'); ";

            IsTrue = ExecuteChange("static_studentlistcategory", 1, Command, EndCommand);
        }

        return IsTrue;
    }
    /// <summary>
    /// Replaces student-list category items 770 and 771 with definitions under category 51 that
    /// read from the crisis events source.
    /// </summary>
    private static bool DoUpdate_200417_2()
    {

        bool IsTrue = true;
        string Command = "";
        string EndCommand = "";


        // FTRACK-420(Update Constraints in Student List Package for year specific)
        // on 04/17/2020
        if (IsTrue == true)
        {
            // Deleting the two IDs first means the insert below does not meet rows that already
            // hold them when this update runs again.
            Command = "DELETE FROM ";
            EndCommand = " WHERE CategoryItemID in (770,771);";

            IsTrue = ExecuteChange("static_studentlistcategoryitems", 1, Command, EndCommand);
        }

        if (IsTrue == true)
        {
            Command = "INSERT INTO ";
            // There is no column list, so each tuple follows the table's column order. Item 771
            // stores a CASE expression as text: 1 shows 'Y', 0 shows 'N', anything else shows an
            // empty string, aliased as IsDisplaced. The doubled backslashes reach SQL as \' so the
            // quotes stay inside the stored string literal.
            EndCommand =
                " VALUES (770,51,'Crisis Event Type','crisisevents','crisis.EventCode','crisis.EventCode','crisis.EventCode','ZZ',0), (771,51,'Crisis Event Displaced','crisisevents','(CASE WHEN crisis.IsDisplaced = 1 THEN  \\'Y\\' WHEN crisis.IsDisplaced = 0 THEN \\'N\\' ELSE \\'\\' END) AS \\'IsDisplaced\\'', 'crisis.IsDisplaced', 'crisis.IsDisplaced', 'ZZ', 1); ";

            // Runs only if the delete above succeeded, so a failed delete never leads to a
            // duplicate insert.
            IsTrue = ExecuteChange("static_studentlistcategoryitems", 1, Command, EndCommand);
        }

        return IsTrue;
    }
    /// <summary>
    /// Adds beginning-of-year checklist entries. Each starts unchecked (0) and is tied to building
    /// number 10 or 20.
    /// </summary>
    private static bool DoUpdate_200417_4()
    {

        bool IsTrue = true;
        string Command = "";
        string EndCommand = "";


        // update table to include new values for menu option and building number
        // on 04/17/2020
        if (IsTrue == true)
        {
            Command = "INSERT INTO ";
            EndCommand =
                " (CheckboxName, checked, BuildingNum) VALUES  ('cb_mn_ralvobex', 0, 20),  ('cb_ne_state_reporting', 0, 20),  ('cb_ne_enrollment_history', 0, 10),  ('cb_ne_program_history', 0, 20),  ('cb_ne_term_dates', 0, 10),  ('cb_ia_sri', 0, 20),  ('cb_wi_enrollment_history', 0, 10),  ('cb_wi_program_history', 0, 20),  ('cb_wi_calander', 0, 10); ";

            IsTrue = ExecuteChange("BeginningOfYearChecklist", 2, Command, EndCommand);
        }

        return IsTrue;
    }
    /// <summary>
    /// Removes the checklist entry with one checkbox name; if no row matches, nothing is deleted.
    /// </summary>
    private static bool DoUpdate_200417_5()
    {

        bool IsTrue = true;
        string Command = "";
        string EndCommand = "";

        // update table to remove unused menu options
        if (IsTrue == true)
        {
            Command = "DELETE FROM ";
            EndCommand = " where checkboxname = 'cb_mn_check_state_report_page'; ";

            IsTrue = ExecuteChange("BeginningOfYearChecklist", 2, Command, EndCommand);
        }

        return IsTrue;
    }

    /// <summary>
    /// For years 2019 on, registers item numbers 770 and 771 in the static student-list item table,
    /// the same IDs that DoUpdate_200417_2 defines. Each tuple holds one value, so it fits only a
    /// one-column row layout.
    /// </summary>
    private static bool DoUpdate_200417_3()
    {

        bool IsTrue = true;
        string Command = "";
        string EndCommand = "";

        // 770 and 771 for all years
        // Insert new item numbers into student list item table
        if (IsTrue == true && gYearToApply >= 2019)
        {
            Command = "INSERT INTO ";
            EndCommand = " VALUES (770),(771);";

            IsTrue = ExecuteChange("static_studentlistitems", 2, Command, EndCommand);
        }

        return IsTrue;
    }
    /// <summary>
    /// Adds first and last school-day number columns to the admin info table. Both default to 0
    /// until DoUpdate_200504_2 fills them, which it does only for years up to 2019.
    /// </summary>
    private static bool DoUpdate_200504_1()
    {
        //================= ZENRETIXProduction.DLL =================   
       
        // calendarUpdate.cs
        // FTRACK-475(The days for the school year within the calendar should not be hard coded)
        // on 05/04/2020

        bool IsTrue = true;
        string Command = "";
        string EndCommand = "";

        // Add when school starts
        if (IsTrue == true)
        {
            Command = "ALTER TABLE ";
            // The AFTER clauses fix the column positions: FirstSchoolDayNumber follows the named
            // existing column, and LastSchoolDayNumber follows FirstSchoolDayNumber. The second
            // ADD therefore relies on the first within the same statement.
            EndCommand =
                " ADD COLUMN `FirstSchoolDayNumber` SMALLINT(6) NOT NULL DEFAULT 0 AFTER `IsAllowTeacherZENRETIXGoogleClassConnect`,  ADD COLUMN `LastSchoolDayNumber` SMALLINT(6) NOT NULL DEFAULT 0 AFTER `FirstSchoolDayNumber`; ";

            IsTrue = ExecuteChange("SysInfo_AdminInfo", 4, Command, EndCommand);

        }

        return IsTrue;
    }
    /// <summary>
    /// For target years up to 2019, fills the new first and last school-day columns from that
    /// year's DayNames table. Later years keep the default of 0 in both.
    /// </summary>
    private static bool DoUpdate_200504_2()
    {
        //================= ZENRETIXProduction.DLL =======================


        // databaseViewsPerYear.cs
        // FTRACK-475(The days for the school year within the calendar should not be hard coded)
        // on 05/04/2020
        // Note: Updates data in SysInfo_AdminInfo after creation of new columns in alter
        bool IsTrue = true;

        // Builds the two-digit pair for the target year and the next year. For example, 2019 gives
        // "1920" and 2009 gives "0910" because the 00 format pads. 2099 gives "9900", since 2100 %
        // 100 is 0.
        string yearXXYY = $"{(gYearToApply % 100):00}{((gYearToApply + 1) % 100):00}";

        if (gYearToApply <= 2019)
        {
            if (IsTrue == true)
            {
                IsTrue = UpdateDatabaseViews_SysInfoAdminInfo(yearXXYY);
            }
        }

        return IsTrue;
    }
    /// <summary>
    /// Sets every admin info row's first school day to 1 and its last to the highest DayNumber
    /// among that year's DayNames rows whose DayDate is not null.
    /// </summary>
    private static bool UpdateDatabaseViews_SysInfoAdminInfo(string yearXXYY)
    {
        //================= ZENRETIXProduction.DLL ============================
        // dayNamesTable.cs
        // FTRACK-475(The days for the school year within the calendar should not be hard coded)
        // on 05/04/2020

        bool IsTrue = true;
        string Command = "";
        string EndCommand = "";

        // Resolves the year-specific DayNames table name from the base name and the two-digit
        // pair. The result is pasted straight into the SQL text.
        string DayNamesCategory = GetAYearTablename("DayNames", yearXXYY);

        if (IsTrue == true)
        {
            Command = "UPDATE ";
            // The derived table d holds at most one row, the highest dated day number, and joining
            // it to every row of a copies that number into each. For example, if days 1 to 180 are
            // dated, lastschooldaynumber becomes 180. With no dated rows, d is empty, the join
            // yields nothing, and no row is updated.
            EndCommand =
                " a, (SELECT daynumber FROM " + DayNamesCategory + " WHERE daydate IS NOT NULL ORDER BY daynumber desc LIMIT 1) d " +
                " set a.firstschooldaynumber = 1, a.lastschooldaynumber = d.daynumber; ";

            IsTrue = ExecuteChange("SysInfo_AdminInfo", 4, Command, EndCommand);

        }

        return IsTrue;
    }
    /// <summary>
    /// Adds UpdateUserName and UpdateDate columns after EndDate in the term dates table.
    /// </summary>
    private static bool DoUpdate_200504_3()
    {
        //================= ZENRETIXProduction.DLL =======================

        // ExposureProcess.cs 
        // FTRACK-385(Modifying the flow of displayed information within beginning of year reports for enrollment history )
        // on 05/04/2020

        bool IsTrue = true;
        string Command = "";
        string EndCommand = "";

        if (IsTrue == true)
        {
            Command = "ALTER TABLE ";
            // Both columns are NOT NULL without a DEFAULT clause, unlike the day-number columns
            // added to the admin info table.
            EndCommand =
                " ADD COLUMN `UpdateUserName` TEXT NOT NULL AFTER `EndDate`,  ADD COLUMN `UpdateDate` DATETIME NOT NULL AFTER `UpdateUserName`; ";

            IsTrue = ExecuteChange("Sysinfo_TermDates", 4, Command, EndCommand);

        }

        return IsTrue;
    }
    /// <summary>
    /// Adds AttCode, defaulting to 0, plus user and date columns to DayNames. The load procedure
    /// writes AttCode 0, and the weekend and holiday updates set it to 3. The day-number view
    /// leaves out rows with AttCode 3.
    /// </summary>
    private static bool DoUpdate_200504_4()
    {
        //================= ZENRETIXProduction.DLL =======================

        // dayNamesTable.cs  
        // FTRACK-385(Modifying the flow of displayed information within beginning of year reports for enrollment history )
        // on 05/04/2020

        bool IsTrue = true;
        string Command = "";
        string EndCommand = "";

        if (IsTrue == true)
        {
            Command = "ALTER TABLE ";
            EndCommand =
                " ADD COLUMN `AttCode` SMALLINT(6) NOT NULL DEFAULT 0 AFTER `DayDate`,  ADD COLUMN `UpdateUserName` TEXT NOT NULL AFTER `AttCode`,  ADD COLUMN `UpdateDate` DATETIME NOT NULL AFTER `UpdateUserName`; ";

            IsTrue = ExecuteChange("DayNames", 2, Command, EndCommand);
        }

        return IsTrue;
    }
    /// <summary>
    /// Sends the same ALTER to each special-attendance table in turn. It redefines AttCode as
    /// SMALLINT NOT NULL with default 0 and adds UpdateUserName and UpdateDate after it.
    /// </summary>
    private static bool DoUpdate_200504_5()
    {
        //================= ZENRETIXProduction.DLL =======================

        // specialAttDays.cs   
        // FTRACK-385(Modifying the flow of displayed information within beginning of year reports for enrollment history )
        // on 05/04/2020

        // FTRACK-476 Change Column Identifier to AttCode

        bool IsTrue = true;
        string Command = "";
        string EndCommand = "";

        if (IsTrue == true)
        {
            Command = "ALTER TABLE ";
            // MODIFY COLUMN needs AttCode to exist already in the table. The first table whose
            // ALTER fails sets IsTrue to false, so every later table is skipped while the earlier
            // ones stay changed.
            EndCommand =
                " MODIFY COLUMN `AttCode` SMALLINT(6) NOT NULL DEFAULT 0,  ADD COLUMN `UpdateUserName` TEXT NOT NULL AFTER `AttCode`,  ADD COLUMN `UpdateDate` DATETIME NOT NULL AFTER `UpdateUserName`; ";

            IsTrue = ExecuteChange("SysInfo_SpecialAtt_01", 4, Command, EndCommand);
        }

        if (IsTrue == true)
        {
            Command = "ALTER TABLE ";
            EndCommand =
                " MODIFY COLUMN `AttCode` SMALLINT(6) NOT NULL DEFAULT 0,  ADD COLUMN `UpdateUserName` TEXT NOT NULL AFTER `AttCode`,  ADD COLUMN `UpdateDate` DATETIME NOT NULL AFTER `UpdateUserName`; ";

            IsTrue = ExecuteChange("SysInfo_SpecialAtt_02", 4, Command, EndCommand);
        }

        if (IsTrue == true)
        {
            Command = "ALTER TABLE ";
            EndCommand =
                " MODIFY COLUMN `AttCode` SMALLINT(6) NOT NULL DEFAULT 0,  ADD COLUMN `UpdateUserName` TEXT NOT NULL AFTER `AttCode`,  ADD COLUMN `UpdateDate` DATETIME NOT NULL AFTER `UpdateUserName`; ";

            IsTrue = ExecuteChange("SysInfo_SpecialAtt_03", 4, Command, EndCommand);
        }

        if (IsTrue == true)
        {
            Command = "ALTER TABLE ";
            EndCommand =
                " MODIFY COLUMN `AttCode` SMALLINT(6) NOT NULL DEFAULT 0,  ADD COLUMN `UpdateUserName` TEXT NOT NULL AFTER `AttCode`,  ADD COLUMN `UpdateDate` DATETIME NOT NULL AFTER `UpdateUserName`; ";

            IsTrue = ExecuteChange("SysInfo_SpecialAtt_04", 4, Command, EndCommand);
        }


        if (IsTrue == true)
        {
            Command = "ALTER TABLE ";
            EndCommand =
                " MODIFY COLUMN `AttCode` SMALLINT(6) NOT NULL DEFAULT 0,  ADD COLUMN `UpdateUserName` TEXT NOT NULL AFTER `AttCode`,  ADD COLUMN `UpdateDate` DATETIME NOT NULL AFTER `UpdateUserName`; ";

            IsTrue = ExecuteChange("SysInfo_SpecialAtt_05", 4, Command, EndCommand);
        }


        if (IsTrue == true)
        {
            Command = "ALTER TABLE ";
            EndCommand =
                " MODIFY COLUMN `AttCode` SMALLINT(6) NOT NULL DEFAULT 0,  ADD COLUMN `UpdateUserName` TEXT NOT NULL AFTER `AttCode`,  ADD COLUMN `UpdateDate` DATETIME NOT NULL AFTER `UpdateUserName`; ";

            IsTrue = ExecuteChange("SysInfo_SpecialAtt_06", 4, Command, EndCommand);
        }


        if (IsTrue == true)
        {
            Command = "ALTER TABLE ";
            EndCommand =
                " MODIFY COLUMN `AttCode` SMALLINT(6) NOT NULL DEFAULT 0,  ADD COLUMN `UpdateUserName` TEXT NOT NULL AFTER `AttCode`,  ADD COLUMN `UpdateDate` DATETIME NOT NULL AFTER `UpdateUserName`; ";

            IsTrue = ExecuteChange("SysInfo_SpecialAtt_07", 4, Command, EndCommand);
        }


        if (IsTrue == true)
        {
            Command = "ALTER TABLE ";
            EndCommand =
                " MODIFY COLUMN `AttCode` SMALLINT(6) NOT NULL DEFAULT 0,  ADD COLUMN `UpdateUserName` TEXT NOT NULL AFTER `AttCode`,  ADD COLUMN `UpdateDate` DATETIME NOT NULL AFTER `UpdateUserName`; ";

            IsTrue = ExecuteChange("SysInfo_SpecialAtt_08", 4, Command, EndCommand);
        }

        if (IsTrue == true)
        {
            Command = "ALTER TABLE ";
            EndCommand =
                " MODIFY COLUMN `AttCode` SMALLINT(6) NOT NULL DEFAULT 0,  ADD COLUMN `UpdateUserName` TEXT NOT NULL AFTER `AttCode`,  ADD COLUMN `UpdateDate` DATETIME NOT NULL AFTER `UpdateUserName`; ";

            IsTrue = ExecuteChange("SysInfo_SpecialAtt_09", 4, Command, EndCommand);
        }

        if (IsTrue == true)
        {
            Command = "ALTER TABLE ";
            EndCommand =
                " MODIFY COLUMN `AttCode` SMALLINT(6) NOT NULL DEFAULT 0,  ADD COLUMN `UpdateUserName` TEXT NOT NULL AFTER `AttCode`,  ADD COLUMN `UpdateDate` DATETIME NOT NULL AFTER `UpdateUserName`; ";

            IsTrue = ExecuteChange("SysInfo_SpecialAtt_10", 4, Command, EndCommand);
        }

        if (IsTrue == true)
        {
            Command = "ALTER TABLE ";
            EndCommand =
                " MODIFY COLUMN `AttCode` SMALLINT(6) NOT NULL DEFAULT 0,  ADD COLUMN `UpdateUserName` TEXT NOT NULL AFTER `AttCode`,  ADD COLUMN `UpdateDate` DATETIME NOT NULL AFTER `UpdateUserName`; ";

            IsTrue = ExecuteChange("SysInfo_SpecialAtt_11", 4, Command, EndCommand);
        }

        if (IsTrue == true)
        {
            Command = "ALTER TABLE ";
            EndCommand =
                " MODIFY COLUMN `AttCode` SMALLINT(6) NOT NULL DEFAULT 0,  ADD COLUMN `UpdateUserName` TEXT NOT NULL AFTER `AttCode`,  ADD COLUMN `UpdateDate` DATETIME NOT NULL AFTER `UpdateUserName`; ";

            IsTrue = ExecuteChange("SysInfo_SpecialAtt_12", 4, Command, EndCommand);
        }

        if (IsTrue == true)
        {
            Command = "ALTER TABLE ";
            EndCommand =
                " MODIFY COLUMN `AttCode` SMALLINT(6) NOT NULL DEFAULT 0,  ADD COLUMN `UpdateUserName` TEXT NOT NULL AFTER `AttCode`,  ADD COLUMN `UpdateDate` DATETIME NOT NULL AFTER `UpdateUserName`; ";

            // After the twelve numbered tables, the same statement goes to the lettered tables, in
            // the same order the deletes in DoUpdate_200504_9 use.
            IsTrue = ExecuteChange("SysInfo_SpecialAtt_EC", 4, Command, EndCommand);
        }

        if (IsTrue == true)
        {
            Command = "ALTER TABLE ";
            EndCommand =
                " MODIFY COLUMN `AttCode` SMALLINT(6) NOT NULL DEFAULT 0,  ADD COLUMN `UpdateUserName` TEXT NOT NULL AFTER `AttCode`,  ADD COLUMN `UpdateDate` DATETIME NOT NULL AFTER `UpdateUserName`; ";

            IsTrue = ExecuteChange("SysInfo_SpecialAtt_HK", 4, Command, EndCommand);
        }

        if (IsTrue == true)
        {
            Command = "ALTER TABLE ";
            EndCommand =
                " MODIFY COLUMN `AttCode` SMALLINT(6) NOT NULL DEFAULT 0,  ADD COLUMN `UpdateUserName` TEXT NOT NULL AFTER `AttCode`,  ADD COLUMN `UpdateDate` DATETIME NOT NULL AFTER `UpdateUserName`; ";

            IsTrue = ExecuteChange("SysInfo_SpecialAtt_KA", 4, Command, EndCommand);
        }

        if (IsTrue == true)
        {
            Command = "ALTER TABLE ";
            EndCommand =
                " MODIFY COLUMN `AttCode` SMALLINT(6) NOT NULL DEFAULT 0,  ADD COLUMN `UpdateUserName` TEXT NOT NULL AFTER `AttCode`,  ADD COLUMN `UpdateDate` DATETIME NOT NULL AFTER `UpdateUserName`; ";

            IsTrue = ExecuteChange("SysInfo_SpecialAtt_KB", 4, Command, EndCommand);
        }

        if (IsTrue == true)
        {
            Command = "ALTER TABLE ";
            EndCommand =
                " MODIFY COLUMN `AttCode` SMALLINT(6) NOT NULL DEFAULT 0,  ADD COLUMN `UpdateUserName` TEXT NOT NULL AFTER `AttCode`,  ADD COLUMN `UpdateDate` DATETIME NOT NULL AFTER `UpdateUserName`; ";

            IsTrue = ExecuteChange("SysInfo_SpecialAtt_KC", 4, Command, EndCommand);
        }

        if (IsTrue == true)
        {
            Command = "ALTER TABLE ";
            EndCommand =
                " MODIFY COLUMN `AttCode` SMALLINT(6) NOT NULL DEFAULT 0,  ADD COLUMN `UpdateUserName` TEXT NOT NULL AFTER `AttCode`,  ADD COLUMN `UpdateDate` DATETIME NOT NULL AFTER `UpdateUserName`; ";

            IsTrue = ExecuteChange("SysInfo_SpecialAtt_KD", 4, Command, EndCommand);
        }

        if (IsTrue == true)
        {
            Command = "ALTER TABLE ";
            EndCommand =
                " MODIFY COLUMN `AttCode` SMALLINT(6) NOT NULL DEFAULT 0,  ADD COLUMN `UpdateUserName` TEXT NOT NULL AFTER `AttCode`,  ADD COLUMN `UpdateDate` DATETIME NOT NULL AFTER `UpdateUserName`; ";

            IsTrue = ExecuteChange("SysInfo_SpecialAtt_KG", 4, Command, EndCommand);
        }

        return IsTrue;
    }
    /// <summary>
    /// Rebuilds the per-year view of students paired with day numbers for the current target year.
    /// Unlike the neighbouring updates, it has no year condition.
    /// </summary>
    private static bool DoUpdate_200504_6()
    {
        //================= ZENRETIXProduction.DLL =======================

        // dataBaseViewsPerYear.cs    
        // FTRACK-385(Modifying the flow of displayed information within beginning of year reports for enrollment history )
        // on 05/04/2020
       
        bool IsTrue = true;

        // This is the same two-digit pair as in DoUpdate_200504_2; a target year of 2020 yields
        // "2021".
        string yearXXYY = $"{(gYearToApply % 100):00}{((gYearToApply + 1) % 100):00}";

        if (IsTrue == true)
        {
            IsTrue = CreateDatabaseViews_calendarUpdate(yearXXYY);
        }

        return IsTrue;
    }
    /// <summary>
    /// Drops and recreates the year's student-by-day-number view, which pairs each listed student
    /// with each day number that is not excluded.
    /// </summary>
    private static bool CreateDatabaseViews_calendarUpdate(string yearXXYY)
    {
        // calendarLegacy.cs
        // FTRACK-461(Redesigning Calendar Interface for non-attendance days )
        // on 05/04/2020

        bool IsTrue = true;
        string Command = "";
        string EndCommand = "";

        string StudentsCategory = GetAYearTablename("Students", yearXXYY);
        string DayNamesCategory = GetAYearTablename("DayNames", yearXXYY);
        // The view name is resolved through GetAYearTablename like the table names, so each year
        // has its own view.
        string sqlView_Students_DayNumbers = GetAYearTablename("students_daynumbers_view", yearXXYY);

        if (IsTrue == true)
        {
            Command = "DROP VIEW IF EXISTS ";
            EndCommand = "";

            // Dropping first clears any existing view, and the CREATE OR REPLACE below would also
            // replace one.
            IsTrue = ExecuteChange(sqlView_Students_DayNumbers, 1, Command, EndCommand);
        }

        if (IsTrue == true)
        {
            // SQL SECURITY INVOKER makes queries on the view run with the caller's privileges.
            // DEFINER=CURRENT_USER records the account running this update.
            Command =
                "CREATE OR REPLACE ALGORITHM=UNDEFINED DEFINER=CURRENT_USER SQL SECURITY INVOKER VIEW ";
            // The JOIN has no ON clause, so it is a cross product: every student whose Grade is
            // not 98 is paired with every day whose AttCode is not 3. For example, 500 such
            // students and 175 such days give 87,500 rows.
            EndCommand =
                " AS SELECT `s`.`StuRefNum` AS `sturefnum`,  `d`.`DayNumber` AS `daynumber`   FROM (`" + StudentsCategory +
                "` `s`  JOIN `" + DayNamesCategory + "` `d`)  WHERE (`s`.`Grade` <> 98)  and (`d`.`AttCode` <> 3);";

            IsTrue = ExecuteChange(sqlView_Students_DayNumbers, 1, Command, EndCommand);
        }

        return IsTrue;
    }
    /// <summary>
    /// For target year 2020 only, replaces the year's day-names load procedure by dropping it and
    /// then creating it. The drop comes first because CREATE PROCEDURE fails when the name is
    /// already taken.
    /// </summary>
    private static bool DoUpdate_200504_7()
    {
        //================= ZENRETIXProduction.DLL =======================

        // dayNamesTable.cs AND calendarUpdate.cs AND dataBaseViewsPerYear.cs
        // FTRACK-461(Minor adjustment to procedure based on how many days based on school year length)
        // on 05/04/2020

        bool IsTrue = true;

        string yearXXYY = $"{(gYearToApply % 100):00}{((gYearToApply + 1) % 100):00}";

        // FTRACK-461
        if (gYearToApply == 2020)
        {
            if (IsTrue == true)
            {
                IsTrue = DropProcedure_LoadDayNamesTable(yearXXYY);
            }

            if (IsTrue == true)
            {
                IsTrue = CreateProcedure_LoadDayNamesTable(yearXXYY);
            }
        }

        return IsTrue;
    }
    /// <summary>
    /// Drops the procedure named by the year pair plus "_LoadDayNamesTable_sp", so 2020 targets
    /// 2021_LoadDayNamesTable_sp. IF EXISTS keeps a missing procedure from failing the step.
    /// </summary>
    private static bool DropProcedure_LoadDayNamesTable(string yearXXYY)
    {
        bool IsTrue = true;
        string Command = "";
        string EndCommand = "";

        string StoredProctoReplace = yearXXYY + "_LoadDayNamesTable_sp";

        if (IsTrue == true)
        {
            Command = "DROP PROCEDURE IF EXISTS ";
            EndCommand = "";

            IsTrue = ExecuteChange(StoredProctoReplace, 1, Command, EndCommand);
        }

        return IsTrue;
    }
    /// <summary>
    /// Creates the procedure that fills the year's DayNames table with one row per calendar date
    /// between a start date and an end date.
    /// </summary>
    private static bool CreateProcedure_LoadDayNamesTable(string yearXXYY)
    {
        bool IsTrue = true;
        string Command = "";
        string EndCommand = "";


        // The table name is fixed into the procedure body when it is created, so later calls
        // always write to this year's table.
        string DayNamesCategory = GetAYearTablename("DayNames", yearXXYY);

        string StoredProctoReplace = yearXXYY + "_LoadDayNamesTable_sp";

        if (IsTrue == true)
        {
            Command =
                "CREATE DEFINER = CURRENT_USER PROCEDURE ";
            // The loop moves dateStart forward one day at a time until it passes dateEnd. Dates
            // already in the table are skipped, and dayNumber grows only on an insert, so
            // numbering counts new rows. For a three-day range whose middle date already exists,
            // the first and third dates get 1 and 2. New rows get AttCode 0, a fixed user name and
            // the current time. If dateStart is after dateEnd, nothing is inserted.
            EndCommand =
                " (dateStart DATE, dateEnd DATE)  BEGIN  DECLARE adate date;  DECLARE dayNumber int;  SET dayNumber = 1;   " +
                "WHILE dateStart <= dateEnd DO    " +
                "SET adate = (SELECT DayDate FROM " + DayNamesCategory + " WHERE DayDate = dateStart);    " +
                "IF adate IS NULL THEN BEGIN     " +
                "INSERT INTO " + DayNamesCategory + "    " +
                "(DayNumber, DayDate, AttCode, UpdateUserName, UpdateDate)     VALUES     (dayNumber, dateStart, 0, 'JMCADMIN', NOW());     " +
                "SET dayNumber = dayNumber + 1;    END; END IF;    SET dateStart = date_add(dateStart, INTERVAL 1 DAY);   END WHILE;  END;";

            IsTrue = ExecuteChange(StoredProctoReplace, 1, Command, EndCommand);
        }

        return IsTrue;
    }
    /// <summary>
    /// For 2020 only, empties the DayNames table, so a later run of the load procedure numbers
    /// every date in its range from 1.
    /// </summary>
    private static bool DoUpdate_200504_8()
    {
        //================= ZENRETIXProduction.DLL ============================
        // dayNamesTable.cs
        // FTRACK-461(Day Table Data Editing)
        // on 05/04/2020

        bool IsTrue = true;
        string Command = "";
        string EndCommand = "";

        // FTRACK-461 Delete existing data for 2020 year
        if (gYearToApply == 2020)
        {
            if (IsTrue == true)
            {
                Command = "DELETE FROM ";
                // There is no WHERE clause, so every row of the table is removed.
                EndCommand = " ; ";

                IsTrue = ExecuteChange("DayNames", 2, Command, EndCommand);
            }
        }

        return IsTrue;
    }
    /// <summary>
    /// For 2020 only, removes all rows from each special-attendance table in turn. A failure stops
    /// the rest, leaving the earlier tables empty and the later ones untouched.
    /// </summary>
    private static bool DoUpdate_200504_9()
    {
        //================= ZENRETIXProduction.DLL ============================
        // specialAttDays.cs
        // FTRACK-461(User-Defned Day Types Removal)
        // on 05/04/2020

        bool IsTrue = true;
        string Command = "";
        string EndCommand = "";

        // FTRACK-461 Delete existing data for 2020 year
        if (gYearToApply == 2020)
        {
            if (IsTrue == true)
            {
                Command = "DELETE FROM ";
                EndCommand = " ; ";

                IsTrue = ExecuteChange("SysInfo_SpecialAtt_01", 4, Command, EndCommand);
            }

            if (IsTrue == true)
            {
                Command = "DELETE FROM ";
                EndCommand = " ; ";

                IsTrue = ExecuteChange("SysInfo_SpecialAtt_02", 4, Command, EndCommand);
            }

            if (IsTrue == true)
            {
                Command = "DELETE FROM ";
                EndCommand = " ; ";

                IsTrue = ExecuteChange("SysInfo_SpecialAtt_03", 4, Command, EndCommand);
            }

            if (IsTrue == true)
            {
                Command = "DELETE FROM ";
                EndCommand = " ; ";

                IsTrue = ExecuteChange("SysInfo_SpecialAtt_04", 4, Command, EndCommand);
            }

            if (IsTrue == true)
            {
                Command = "DELETE FROM ";
                EndCommand = " ; ";

                IsTrue = ExecuteChange("SysInfo_SpecialAtt_05", 4, Command, EndCommand);
            }

            if (IsTrue == true)
            {
                Command = "DELETE FROM ";
                EndCommand = " ; ";

                IsTrue = ExecuteChange("SysInfo_SpecialAtt_06", 4, Command, EndCommand);
            }

            if (IsTrue == true)
            {
                Command = "DELETE FROM ";
                EndCommand = " ; ";

                IsTrue = ExecuteChange("SysInfo_SpecialAtt_07", 4, Command, EndCommand);
            }

            if (IsTrue == true)
            {
                Command = "DELETE FROM ";
                EndCommand = " ; ";

                IsTrue = ExecuteChange("SysInfo_SpecialAtt_08", 4, Command, EndCommand);
            }

            if (IsTrue == true)
            {
                Command = "DELETE FROM ";
                EndCommand = " ; ";

                IsTrue = ExecuteChange("SysInfo_SpecialAtt_09", 4, Command, EndCommand);
            }

            if (IsTrue == true)
            {
                Command = "DELETE FROM ";
                EndCommand = " ; ";

                IsTrue = ExecuteChange("SysInfo_SpecialAtt_10", 4, Command, EndCommand);
            }

            if (IsTrue == true)
            {
                Command = "DELETE FROM ";
                EndCommand = " ; ";

                IsTrue = ExecuteChange("SysInfo_SpecialAtt_11", 4, Command, EndCommand);
            }

            if (IsTrue == true)
            {
                Command = "DELETE FROM ";
                EndCommand = " ; ";

                IsTrue = ExecuteChange("SysInfo_SpecialAtt_12", 4, Command, EndCommand);
            }

            if (IsTrue == true)
            {
                Command = "DELETE FROM ";
                EndCommand = " ; ";

                IsTrue = ExecuteChange("SysInfo_SpecialAtt_EC", 4, Command, EndCommand);
            }

            if (IsTrue == true)
            {
                Command = "DELETE FROM ";
                EndCommand = " ; ";

                IsTrue = ExecuteChange("SysInfo_SpecialAtt_HK", 4, Command, EndCommand);
            }

            if (IsTrue == true)
            {
                Command = "DELETE FROM ";
                EndCommand = " ; ";

                IsTrue = ExecuteChange("SysInfo_SpecialAtt_KA", 4, Command, EndCommand);
            }

            if (IsTrue == true)
            {
                Command = "DELETE FROM ";
                EndCommand = " ; ";

                IsTrue = ExecuteChange("SysInfo_SpecialAtt_KB", 4, Command, EndCommand);
            }

            if (IsTrue == true)
            {
                Command = "DELETE FROM ";
                EndCommand = " ; ";

                IsTrue = ExecuteChange("SysInfo_SpecialAtt_KC", 4, Command, EndCommand);
            }

            if (IsTrue == true)
            {
                Command = "DELETE FROM ";
                EndCommand = " ; ";

                IsTrue = ExecuteChange("SysInfo_SpecialAtt_KD", 4, Command, EndCommand);
            }

            if (IsTrue == true)
            {
                Command = "DELETE FROM ";
                EndCommand = " ; ";

                IsTrue = ExecuteChange("SysInfo_SpecialAtt_KG", 4, Command, EndCommand);
            }
        }

        return IsTrue;
    }
    // NOTES: THE BELOW UPDATES NEED TO BE THE LAST THING REMAINING, BUT RAN IN CERTAIN ORDER
    // CREATE PROCEDURE, THEN RUN THAT VIEW, THEN RUN THE UPDATES FOR DAYNAMES

    private static bool DoUpdate_200504_10()
    {
        //================= ZENRETIXProduction.DLL =======================

        // dayNamesTable.cs
        // FTRACK-461 Run Procedure
        // on 05/04/2020

        bool IsTrue = true;
        string Command = "";
        string EndCommand = "";

        // The name is written out instead of built from the year pair. It equals the name
        // DropProcedure_LoadDayNamesTable and CreateProcedure_LoadDayNamesTable use when the year
        // is 2020.
        string StoredProctoReplace = "2021_LoadDayNamesTable_sp";

        // For 2020, calls the day-names procedure over a fixed date range so DayNames gets one
        // numbered row for each date not already present.
        if (gYearToApply == 2020)
        {
            if (IsTrue == true)
            {
                Command = "CALL ";
                // CALL passes the range as two DATE arguments. The end date falls in the next
                // calendar year, so one call covers a school year that spans two calendar years.
                EndCommand = "('2020-06-01','2021-07-31');";

                IsTrue = ExecuteChange(StoredProctoReplace, 1, Command, EndCommand);
            }
        }

        return IsTrue;
    }
    /// <summary>
    /// For 2020, marks every Saturday and Sunday row in DayNames with AttCode 3, which the
    /// day-number view then leaves out.
    /// </summary>
    private static bool DoUpdate_200504_11()
    {
        //================= ZENRETIXProduction.DLL =======================

        // dayNamesTable.cs
        // FTRACK-461(AttCode to 3 for Saturday and Sunday)
        // on 05/04/2020

        bool IsTrue = true;
        string Command = "";
        string EndCommand = "";

        if (gYearToApply == 2020)
        {
            if (IsTrue == true)
            {
                Command = "UPDATE ";
                // WEEKDAY numbers Monday as 0 through Sunday as 6, so 5 and 6 select Saturday and
                // Sunday. A row with a null daydate gives a null WEEKDAY and is not matched.
                EndCommand = " SET AttCode = 3 WHERE WEEKDAY(daydate) in (5, 6); ";

                IsTrue = ExecuteChange("DayNames", 2, Command, EndCommand);
            }
        }

        return IsTrue;
    }
    /// <summary>
    /// For 2020, sets AttCode 3 on a fixed list of dates, which removes them from the day-number
    /// view just as weekends are removed. A listed date with no row in the table matches nothing.
    /// </summary>
    private static bool DoUpdate_200504_12()
    {
        //================= ZENRETIXProduction.DLL =======================

        // dayNamesTable.cs
        // FTRACK-461(AttCode to 3 for 2020 holidays)
        // on 05/04/2020

        bool IsTrue = true;
        string Command = "";
        string EndCommand = "";

        if (gYearToApply == 2020)
        {
            if (IsTrue == true)
            {
                Command = "UPDATE ";
                EndCommand =
                    " SET AttCode = 3 WHERE daydate IN ('2020-09-07','2020-11-26','2020-11-27','2020-12-24','2020-12-25','2021-01-01','2021-05-31'); ";

                IsTrue = ExecuteChange("DayNames", 2, Command, EndCommand);
            }
        }

        return IsTrue;
    }
}
