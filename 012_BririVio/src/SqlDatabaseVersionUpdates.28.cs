/*
 * Applies a dated series of MySQL schema and reference-data changes, one static method per change,
 * each returning true only if all of its steps report success. Each step builds a statement in two
 * halves: a leading verb such as UPDATE, INSERT INTO or ALTER TABLE, and the clause that follows
 * the table name. Both halves go to ExecuteChange with a table name and a number, and the halves
 * read as one statement once the table name sits between them. Within a method the steps are
 * chained through bContinueProcesses, so the first failing call skips the remaining steps and
 * becomes the result. Some methods run only for the WI state or from a given gYearToApply onward,
 * and several depend on a column or row that an earlier method adds.
 */
using System;
using MySql.Data.MySqlClient;

public partial class SqlDatabaseVersionUpdates
{
    /* NOTE: DATABASE UPDATES ARE NOT TO BE SPECIFIC TO A SCHOOL YEAR so as to enable use in any SQL instances.
     * If changes need to be YEAR BASED, you need to add statements around your insert/alter/update commands that 
     *      only attempt to set up those commands if the year is valid for the change
     * */
    /// <summary>
    /// adding InternetAccessInResidenceYesNo to DigitalEquity_ralvobex
    /// adding InternetBarrier to DigitalEquity_ralvobex
    /// updating DeviceProvider, DeviceAccess, InternetAccessTypeInResidence because code 1A is new
    /// updating InternetPerformance because 5A is new
    /// updating DigitalDevice because 1B is new
    /// </summary>
    static bool DoUpdate_230427_1()
    {
        // The flag starts true, and each step both tests and overwrites it. The first
        // ExecuteChange that returns false therefore stops every later step and is what the method
        // returns. If the state check below fails, no step runs and the method returns true.
        bool bContinueProcesses = true;
        string stmtStart = "";
        string stmtEnd = "";
        
        // The latest year in the database selects which license spec is read. A result of 0 is
        // replaced with 2020, so GetNuggetSpecs still receives a usable year. For example, a
        // lookup returning 2023 reads the 2023 spec, and one returning 0 reads the 2020 spec.
        short nYearToApply = SqlDatabaseVersionFunctions.GetLatestYearInDatabase(gMyConnection);
        if (nYearToApply == 0)
        {
            nYearToApply = 2020;
        }
        short nStartYear = 0;
        // Only the first spec in the returned collection is used, and only its lic_State field
        // affects what follows.
        Lic_Specs_thread_safe.SchoolSpecsData thisYearsSpec = Lic_Specs_thread_safe.GetNuggetSpecs(nYearToApply, out nStartYear, gMyConnection)[0];
        
        // All seven DigitalEquity steps below run only when the state is exactly "WI". For any
        // other state the table is left untouched and the method returns true.
        if (thisYearsSpec.lic_State == "WI")
        {
            if (bContinueProcesses)
            {
                stmtStart = "UPDATE ";
                // Derives the new yes/no column from the existing InternetAccessInResidence value.
                // 'Yes' stays 'Yes', and each of the three "no access" reasons maps to 'No'. Rows
                // whose YesNo column is already filled, or whose source value is empty or NULL,
                // are excluded by the WHERE clause, so a value set earlier is kept. Example: a
                // 2023 row holding 'NotAfford' with an empty YesNo gets 'No', while an unlisted
                // source such as 'Maybe' gets ''.
                stmtEnd = " SET InternetAccessInResidenceYesNo = (CASE " +
                    " WHEN InternetAccessInResidence = 'Yes' THEN 'Yes' " +
                    " WHEN InternetAccessInResidence = 'NotAvail' THEN 'No' " +
                    " WHEN InternetAccessInResidence = 'NotAfford' THEN 'No' " +
                    " WHEN InternetAccessInResidence = 'NoOther' THEN 'No' ELSE '' END), " +
                    " UpdateDate = NOW(), UpdateUserName = 'JMCADMIN' " +
                    " WHERE (InternetAccessInResidenceYesNo = '' OR InternetAccessInResidenceYesNo IS NULL) " +
                    " AND InternetAccessInResidence<>'' AND InternetAccessInResidence IS NOT NULL " +
                    " AND YearAsOfFall = 2023;";
                // The table name comes from a shared table-definition constant rather than a
                // literal. Every row this step changes also gets a fresh UpdateDate and the fixed
                // UpdateUserName set in the statement.
                bContinueProcesses = ExecuteChange(SqlTableDefinitions_Thread_Safe.Table_DigitalEquity_RalvoBex, 1,
                     stmtStart, stmtEnd);
            }
            if (bContinueProcesses)
            {
                stmtStart = "UPDATE ";
                // Turns the same source column into a barrier reason. 'Yes' means there is no
                // barrier and writes '', while the three "no" codes become readable labels.
                // Example: 'NotAvail' becomes 'Not Available' and 'NoOther' becomes 'Other'. Only
                // rows with an empty or NULL InternetBarrier and a non-empty source are touched.
                stmtEnd = " SET InternetBarrier = (CASE " +
                    " WHEN InternetAccessInResidence = 'Yes' THEN '' " +
                    " WHEN InternetAccessInResidence = 'NotAvail' THEN 'Not Available' " +
                    " WHEN InternetAccessInResidence = 'NotAfford' THEN 'Not Affordable' " +
                    " WHEN InternetAccessInResidence = 'NoOther' THEN 'Other' ELSE '' END), " +
                    " UpdateDate = NOW(), UpdateUserName = 'JMCADMIN' " +
                    " WHERE (InternetBarrier = '' OR InternetBarrier IS NULL) " +
                    " AND InternetAccessInResidence<>'' AND InternetAccessInResidence IS NOT NULL " +
                    " AND YearAsOfFall = 2023;";
                bContinueProcesses = ExecuteChange(SqlTableDefinitions_Thread_Safe.Table_DigitalEquity_RalvoBex, 1,
                     stmtStart, stmtEnd);
            }

            if (bContinueProcesses)
            {
                stmtStart = "UPDATE ";
                // Takes the provider half of the combined DeviceProviderAndAccess code. The 'Pers'
                // codes give 'Personal', the 'Sch' codes give 'School', and 'None' gives ''. This
                // step and the next read the same source column and write different targets, so
                // they do not depend on each other's order.
                stmtEnd = " SET DeviceProvider = (CASE " +
                    " WHEN DeviceProviderAndAccess = 'None' THEN '' " +
                    " WHEN DeviceProviderAndAccess = 'PersDed' THEN 'Personal' " +
                    " WHEN DeviceProviderAndAccess = 'PersShr' THEN 'Personal' " +
                    " WHEN DeviceProviderAndAccess = 'SchDed' THEN 'School' " +
                    " WHEN DeviceProviderAndAccess = 'SchShr' THEN 'School' ELSE '' END), " +
                    " UpdateDate = NOW(), UpdateUserName = 'JMCADMIN' " +
                    " WHERE (DeviceProvider = '' OR DeviceProvider IS NULL) " +
                    " AND DeviceProviderAndAccess<>'' AND DeviceProviderAndAccess IS NOT NULL " +
                    " AND YearAsOfFall = 2023;";
                bContinueProcesses = ExecuteChange(SqlTableDefinitions_Thread_Safe.Table_DigitalEquity_RalvoBex, 1,
                     stmtStart, stmtEnd);
            }
            if (bContinueProcesses)
            {
                stmtStart = "UPDATE ";
                // Takes the access half of the same code. 'Ded' codes give 'Not Shared' and 'Shr'
                // codes give 'Shared', whatever the provider is. Example: 'SchShr' yields
                // DeviceProvider 'School' from the step above and DeviceAccess 'Shared' here. As
                // above, only empty or NULL targets are filled.
                stmtEnd = " SET DeviceAccess = (CASE " +
                    " WHEN DeviceProviderAndAccess = 'None' THEN '' " +
                    " WHEN DeviceProviderAndAccess = 'PersDed' THEN 'Not Shared' " +
                    " WHEN DeviceProviderAndAccess = 'PersShr' THEN 'Shared' " +
                    " WHEN DeviceProviderAndAccess = 'SchDed' THEN 'Not Shared' " +
                    " WHEN DeviceProviderAndAccess = 'SchShr' THEN 'Shared' ELSE '' END), " +
                    " UpdateDate = NOW(), UpdateUserName = 'JMCADMIN' " +
                    " WHERE (DeviceAccess = '' OR DeviceAccess IS NULL) " +
                    " AND DeviceProviderAndAccess<>'' AND DeviceProviderAndAccess IS NOT NULL " +
                    " AND YearAsOfFall = 2023;";
                bContinueProcesses = ExecuteChange(SqlTableDefinitions_Thread_Safe.Table_DigitalEquity_RalvoBex, 1,
                     stmtStart, stmtEnd);
            }

            if (bContinueProcesses)
            {
                stmtStart = "UPDATE ";
                // Rewrites short codes to long labels in place, reading and writing the same
                // column. The WHERE clause filters only on the year, so every 2023 row is
                // processed. 'Sat' becomes 'Satellite' and 'RBB' becomes 'Residential Broadband',
                // while 'Unknown' and 'Other' both end as 'Other'. Any value not in the list, NULL
                // included, matches no WHEN and becomes ''.
                stmtEnd = " SET InternetAccessTypeInResidence = (CASE " +
                    " WHEN InternetAccessTypeInResidence = 'Cell' THEN 'Cellular Network' " +
                    " WHEN InternetAccessTypeInResidence = 'DialUp' THEN 'Dial-up' " +
                    " WHEN InternetAccessTypeInResidence = 'HotSpot' THEN 'Hot Spot' " +
                    " WHEN InternetAccessTypeInResidence = 'None' THEN 'None' " +
                    " WHEN InternetAccessTypeInResidence = 'Other' THEN 'Other' " +
                    " WHEN InternetAccessTypeInResidence = 'RBB' THEN 'Residential Broadband' " +
                    " WHEN InternetAccessTypeInResidence = 'Sat' THEN 'Satellite' " +
                    " WHEN InternetAccessTypeInResidence = 'Unknown' THEN 'Other' ELSE '' END), " +
                    " UpdateDate = NOW(), UpdateUserName = 'JMCADMIN' " +
                    " WHERE YearAsOfFall = 2023;";
                bContinueProcesses = ExecuteChange(SqlTableDefinitions_Thread_Safe.Table_DigitalEquity_RalvoBex, 1,
                     stmtStart, stmtEnd);
            }

            
            if (bContinueProcesses)
            {
                stmtStart = "UPDATE ";
                // Applies the same in-place rewrite to InternetPerformance. 'YesNC' becomes
                // 'Sometimes', while 'Yes' and 'No' keep their text. Every other value, NULL
                // included, falls to ELSE and becomes ''. Again every 2023 row is processed.
                stmtEnd = " SET InternetPerformance = (CASE " +
                    " WHEN InternetPerformance = 'No' THEN 'No' " +
                    " WHEN InternetPerformance = 'Yes' THEN 'Yes' " +
                    " WHEN InternetPerformance = 'YesNC' THEN 'Sometimes' ELSE '' END), " +
                    " UpdateDate = NOW(), UpdateUserName = 'JMCADMIN' " +
                    " WHERE YearAsOfFall = 2023;";
                bContinueProcesses = ExecuteChange(SqlTableDefinitions_Thread_Safe.Table_DigitalEquity_RalvoBex, 1,
                     stmtStart, stmtEnd);
            }

            if (bContinueProcesses)
            {
                stmtStart = "UPDATE ";
                // Rewrites DigitalDevice codes in place. 'CB' becomes 'Chromebook', 'DskLapComp'
                // becomes 'Laptop Computer' and 'SmPh' becomes 'Smartphone'. 'None', 'Other' and
                // 'Tablet' keep their text, and anything else becomes ''. As the last step, its
                // result is what the method returns for a WI database.
                stmtEnd = " SET DigitalDevice = (CASE " +
                    " WHEN DigitalDevice = 'CB' THEN 'Chromebook' " +
                    " WHEN DigitalDevice = 'DskLapComp' THEN 'Laptop Computer' " +
                    " WHEN DigitalDevice = 'None' THEN 'None' " +
                    " WHEN DigitalDevice = 'Other' THEN 'Other' " +
                    " WHEN DigitalDevice = 'SmPh' THEN 'Smartphone' " +
                    " WHEN DigitalDevice = 'Tablet' THEN 'Tablet' ELSE '' END), " +
                    " UpdateDate = NOW(), UpdateUserName = 'JMCADMIN' " +
                    " WHERE YearAsOfFall = 2023;";
                bContinueProcesses = ExecuteChange(SqlTableDefinitions_Thread_Safe.Table_DigitalEquity_RalvoBex, 1,
                     stmtStart, stmtEnd);
            }

        }

        return bContinueProcesses;
    }

    /// <summary>
    /// changing the name of column that is in cwcs's column where 2223 4111 is placed
    /// </summary>
    static bool DoUpdate_230427_6()
    {
        // Runs three separate UPDATEs on the same two category items, 9002 and 9004. Each
        // statement is its own ExecuteChange call, so if an earlier one fails, the columns handled
        // by the later ones keep their old values.
        bool bContinueProcesses = true;
        string stmtStart = "";
        string stmtEnd = "";

        if (bContinueProcesses)
        {
            stmtStart = "UPDATE ";
            // DisplayColumnName stores the column together with the alias Disc_Act2ExpZeroTol as a
            // select-list fragment. FilterColumnName and OrderByColumn, set below, store the bare
            // disc_zt2.ExpulsionType.
            stmtEnd = " SET DisplayColumnName = 'disc_zt2.ExpulsionType AS Disc_Act2ExpZeroTol'" +
                " WHERE CategoryItemId IN (9002,9004);";
            bContinueProcesses = ExecuteChange("static_studentlistcategoryitems", 1,
                 stmtStart, stmtEnd);
        }

        if (bContinueProcesses)
        {
            stmtStart = "UPDATE ";
            stmtEnd = " SET FilterColumnName = 'disc_zt2.ExpulsionType'" +
                " WHERE CategoryItemId IN (9002,9004);";
            bContinueProcesses = ExecuteChange("static_studentlistcategoryitems", 1,
                 stmtStart, stmtEnd);
        }


        if (bContinueProcesses)
        {
            stmtStart = "UPDATE ";
            stmtEnd = " SET OrderByColumn = 'disc_zt2.ExpulsionType'" +
                " WHERE CategoryItemId IN (9002,9004);";
            bContinueProcesses = ExecuteChange("static_studentlistcategoryitems", 1,
                 stmtStart, stmtEnd);
        }

        return bContinueProcesses;
    }
    /// <summary>
    /// new column for CWCS
    /// </summary>
    static bool DoUpdate_230428_1()
    {
        bool bContinueProcesses = true;
        string stmtStart = "";
        string stmtEnd = "";

        if (bContinueProcesses)
        {
            stmtStart = "ALTER TABLE ";
            // AFTER `Sced9Code` places the new column next to Sced9Code and needs that column to
            // exist. DEFAULT NULL leaves every existing crosswalk row without a Sced10Code until
            // one is filled in.
            stmtEnd = " ADD COLUMN `Sced10Code` varchar(10) DEFAULT NULL AFTER `Sced9Code`; ";
            bContinueProcesses = ExecuteChange("static_RalvobexToCwcsCourseCodeCrosswalk", 1,
                 stmtStart, stmtEnd);
        }

        return bContinueProcesses;
    }

    /// <summary>
    /// WI improvement to 2122
    /// </summary>
    static bool DoUpdate_230502_1()
    {
        bool bContinueProcesses = true;
        string stmtStart = "";
        string stmtEnd = "";
        
        // Uses the same latest-year lookup and 2020 fallback as DoUpdate_230427_1, and again only
        // the WI state lets the step run.
        short nYearToApply = SqlDatabaseVersionFunctions.GetLatestYearInDatabase(gMyConnection);
        if (nYearToApply == 0)
        {
            nYearToApply = 2020;
        }
        short nStartYear = 0;
        Lic_Specs_thread_safe.SchoolSpecsData thisYearsSpec = Lic_Specs_thread_safe.GetNuggetSpecs(nYearToApply, out nStartYear, gMyConnection)[0];
        
        if (thisYearsSpec.lic_State == "WI")
        {
            if (bContinueProcesses)
            {
                stmtStart = "UPDATE ";
                // stmtEnd begins with the alias scro, so the table name passed in is followed by
                // that alias. This makes the statement a multi-table UPDATE joined on StuRefNum
                // with the fixed 2223_Students table. Only rows with a matching student whose
                // GeneralStateID is not NULL get that ID copied into StateId; every other row
                // keeps its current value.
                stmtEnd = " scro INNER JOIN 2223_Students s ON s.StuRefNum = scro.StuRefNum " +
                    " SET scro.StateId = s.GeneralStateID WHERE s.GeneralStateID is not null; ";
                bContinueProcesses = ExecuteChange("StuContactRefOther", 1,
                     stmtStart, stmtEnd);
            }
        }

        return bContinueProcesses;
    }

    /// <summary>
    /// removing sim-a within Perkins course table
    /// </summary>
    static bool DoUpdate_230511_1()
    {
        bool bContinueProcesses = true;
        string stmtStart = "";
        string stmtEnd = "";

        // The whole batch of course-title, pathway and insert steps runs only when gYearToApply is
        // 2022 or later. For 2021, for example, nothing runs and true is returned.
        if (gYearToApply >= 2022)
        {
            if (bContinueProcesses)
            {
                stmtStart = "UPDATE ";
                // Each title change picks its row by the ProgramCode and CourseCode pair. Both are
                // compared as strings, so leading zeros matter: '019901' with '29' matches, but
                // '19901' would not. A pair with no matching row updates nothing.
                stmtEnd = " SET CourseTitle = 'Specialty & Emerging Animal Systems' " +
                    " WHERE ProgramCode = '019901' AND CourseCode = '29';";
                bContinueProcesses = ExecuteChange("static_perkinscoursecodes", 2,
                     stmtStart, stmtEnd);
            }
            if (bContinueProcesses)
            {
                stmtStart = "UPDATE ";
                stmtEnd = " SET CourseTitle = 'Specialty & Emerging Plant Systems' " +
                    " WHERE ProgramCode = '019901' AND CourseCode = '44';";
                bContinueProcesses = ExecuteChange("static_perkinscoursecodes", 2,
                     stmtStart, stmtEnd);
            }
            if (bContinueProcesses)
            {
                stmtStart = "UPDATE ";
                stmtEnd = " SET CourseTitle = 'Specialty & Emerging Natural Resource Systems' " +
                    " WHERE ProgramCode = '019901' AND CourseCode = '59';";
                bContinueProcesses = ExecuteChange("static_perkinscoursecodes", 2,
                     stmtStart, stmtEnd);
            }
            if (bContinueProcesses)
            {
                stmtStart = "UPDATE ";
                stmtEnd = " SET CourseTitle = 'Specialty & Emerging Power Systems' " +
                    " WHERE ProgramCode = '019901' AND CourseCode = '74';";
                bContinueProcesses = ExecuteChange("static_perkinscoursecodes", 2,
                     stmtStart, stmtEnd);
            }
            if (bContinueProcesses)
            {
                stmtStart = "UPDATE ";
                stmtEnd = " SET CourseTitle = 'Specialty & Emerging Food Systems' " +
                    " WHERE ProgramCode = '019901' AND CourseCode = '84';";
                bContinueProcesses = ExecuteChange("static_perkinscoursecodes", 2,
                     stmtStart, stmtEnd);
            }
            if (bContinueProcesses)
            {
                stmtStart = "UPDATE ";
                stmtEnd = " SET CourseTitle = 'Specialty & Emerging Biotechnology Systems' " +
                    " WHERE ProgramCode = '019901' AND CourseCode = '90';";
                bContinueProcesses = ExecuteChange("static_perkinscoursecodes", 2,
                     stmtStart, stmtEnd);
            }
            if (bContinueProcesses)
            {
                stmtStart = "UPDATE ";
                // Program '040800' starts here. The same title text can appear under more than one
                // pair because each pair is its own row. For example, 'Management 1: Introduction
                // to Business' is also set for '140710'/'30', and 'Entrepreneurship 1: Product and
                // Business Planning' for '040800'/'13', '140710'/'36' and '140710'/'45'.
                stmtEnd = " SET CourseTitle = 'Marketing 1: Foundations' " +
                    " WHERE ProgramCode = '040800' AND CourseCode = '01';";
                bContinueProcesses = ExecuteChange("static_perkinscoursecodes", 2,
                     stmtStart, stmtEnd);
            }
            if (bContinueProcesses)
            {
                stmtStart = "UPDATE ";
                stmtEnd = " SET CourseTitle = 'Marketing 2: Functions and Integration' " +
                    " WHERE ProgramCode = '040800' AND CourseCode = '02';";
                bContinueProcesses = ExecuteChange("static_perkinscoursecodes", 2,
                     stmtStart, stmtEnd);
            }
            if (bContinueProcesses)
            {
                stmtStart = "UPDATE ";
                stmtEnd = " SET CourseTitle = 'Marketing 3: Research and Analysis' " +
                    " WHERE ProgramCode = '040800' AND CourseCode = '03';";
                bContinueProcesses = ExecuteChange("static_perkinscoursecodes", 2,
                     stmtStart, stmtEnd);
            }
            if (bContinueProcesses)
            {
                stmtStart = "UPDATE ";
                stmtEnd = " SET CourseTitle = 'Yearbook 1: Publication Development' " +
                    " WHERE ProgramCode = '040800' AND CourseCode = '09';";
                bContinueProcesses = ExecuteChange("static_perkinscoursecodes", 2,
                     stmtStart, stmtEnd);
            }
            if (bContinueProcesses)
            {
                stmtStart = "UPDATE ";
                stmtEnd = " SET CourseTitle = 'Yearbook 2: Management and Sales' " +
                    " WHERE ProgramCode = '040800' AND CourseCode = '10';";
                bContinueProcesses = ExecuteChange("static_perkinscoursecodes", 2,
                     stmtStart, stmtEnd);
            }
            if (bContinueProcesses)
            {
                stmtStart = "UPDATE ";
                stmtEnd = " SET CourseTitle = 'Entrepreneurship 1: Product and Business Planning' " +
                    " WHERE ProgramCode = '040800' AND CourseCode = '13';";
                bContinueProcesses = ExecuteChange("static_perkinscoursecodes", 2,
                     stmtStart, stmtEnd);
            }
            if (bContinueProcesses)
            {
                stmtStart = "UPDATE ";
                stmtEnd = " SET CourseTitle = 'Management 1: Introduction to Business' " +
                    " WHERE ProgramCode = '040800' AND CourseCode = '15';";
                bContinueProcesses = ExecuteChange("static_perkinscoursecodes", 2,
                     stmtStart, stmtEnd);
            }
            if (bContinueProcesses)
            {
                stmtStart = "UPDATE ";
                // Program '140710' course titles follow. Each step changes only CourseTitle, so
                // pathway values for these courses are left as they were.
                stmtEnd = " SET CourseTitle = 'Personal Finance & Money Management' " +
                    " WHERE ProgramCode = '140710' AND CourseCode = '18';";
                bContinueProcesses = ExecuteChange("static_perkinscoursecodes", 2,
                     stmtStart, stmtEnd);
            }
            if (bContinueProcesses)
            {
                stmtStart = "UPDATE ";
                stmtEnd = " SET CourseTitle = 'Finance and Investing' " +
                    " WHERE ProgramCode = '140710' AND CourseCode = '19';";
                bContinueProcesses = ExecuteChange("static_perkinscoursecodes", 2,
                     stmtStart, stmtEnd);
            }
            if (bContinueProcesses)
            {
                stmtStart = "UPDATE ";
                stmtEnd = " SET CourseTitle = 'Management 1: Introduction to Business' " +
                    " WHERE ProgramCode = '140710' AND CourseCode = '30';";
                bContinueProcesses = ExecuteChange("static_perkinscoursecodes", 2,
                     stmtStart, stmtEnd);
            }
            if (bContinueProcesses)
            {
                stmtStart = "UPDATE ";
                stmtEnd = " SET CourseTitle = 'Management 2: Theory & Practice' " +
                    " WHERE ProgramCode = '140710' AND CourseCode = '31';";
                bContinueProcesses = ExecuteChange("static_perkinscoursecodes", 2,
                     stmtStart, stmtEnd);
            }
            if (bContinueProcesses)
            {
                stmtStart = "UPDATE ";
                stmtEnd = " SET CourseTitle = 'Management 3: Business Ethics & Leadership' " +
                    " WHERE ProgramCode = '140710' AND CourseCode = '32';";
                bContinueProcesses = ExecuteChange("static_perkinscoursecodes", 2,
                     stmtStart, stmtEnd);
            }
            if (bContinueProcesses)
            {
                stmtStart = "UPDATE ";
                stmtEnd = " SET CourseTitle = 'Entrepreneurship 1: Product and Business Planning' " +
                    " WHERE ProgramCode = '140710' AND CourseCode = '36';";
                bContinueProcesses = ExecuteChange("static_perkinscoursecodes", 2,
                     stmtStart, stmtEnd);
            }
            if (bContinueProcesses)
            {
                stmtStart = "UPDATE ";
                stmtEnd = " SET CourseTitle = 'Entrepreneurship 2: Small Business Development' " +
                    " WHERE ProgramCode = '140710' AND CourseCode = '37';";
                bContinueProcesses = ExecuteChange("static_perkinscoursecodes", 2,
                     stmtStart, stmtEnd);
            }
            if (bContinueProcesses)
            {
                stmtStart = "UPDATE ";
                stmtEnd = " SET CourseTitle = 'Entrepreneurship 1: Product and Business Planning' " +
                    " WHERE ProgramCode = '140710' AND CourseCode = '45';";
                bContinueProcesses = ExecuteChange("static_perkinscoursecodes", 2,
                     stmtStart, stmtEnd);
            }
            if (bContinueProcesses)
            {
                stmtStart = "UPDATE ";
                stmtEnd = " SET CourseTitle = 'Entrepreneurship 2: Small Business Development' " +
                    " WHERE ProgramCode = '140710' AND CourseCode = '46';";
                bContinueProcesses = ExecuteChange("static_perkinscoursecodes", 2,
                     stmtStart, stmtEnd);
            }
            if (bContinueProcesses)
            {
                stmtStart = "UPDATE ";
                stmtEnd = " SET CourseTitle = 'Project Management' " +
                    " WHERE ProgramCode = '140710' AND CourseCode = '47';";
                bContinueProcesses = ExecuteChange("static_perkinscoursecodes", 2,
                     stmtStart, stmtEnd);
            }
            if (bContinueProcesses)
            {
                stmtStart = "UPDATE ";
                stmtEnd = " SET CourseTitle = 'Yearbook 1: Publication Development' " +
                    " WHERE ProgramCode = '140710' AND CourseCode = '51';";
                bContinueProcesses = ExecuteChange("static_perkinscoursecodes", 2,
                     stmtStart, stmtEnd);
            }
            if (bContinueProcesses)
            {
                stmtStart = "UPDATE ";
                // The Non-Residential titles for program '171000' cover codes 40, 43, 44 and 45.
                // Codes 41, 42 and 46 keep their titles but are included in the Non-Residential
                // pathway update below.
                stmtEnd = " SET CourseTitle = 'Non-Residential Construction' " +
                    " WHERE ProgramCode = '171000' AND CourseCode = '40';";
                bContinueProcesses = ExecuteChange("static_perkinscoursecodes", 2,
                     stmtStart, stmtEnd);
            }
            if (bContinueProcesses)
            {
                stmtStart = "UPDATE ";
                stmtEnd = " SET CourseTitle = 'Non-Residential Masonry' " +
                    " WHERE ProgramCode = '171000' AND CourseCode = '43';";
                bContinueProcesses = ExecuteChange("static_perkinscoursecodes", 2,
                     stmtStart, stmtEnd);
            }
            if (bContinueProcesses)
            {
                stmtStart = "UPDATE ";
                stmtEnd = " SET CourseTitle = 'Non-Residential Wiring' " +
                    " WHERE ProgramCode = '171000' AND CourseCode = '44';";
                bContinueProcesses = ExecuteChange("static_perkinscoursecodes", 2,
                     stmtStart, stmtEnd);
            }
            if (bContinueProcesses)
            {
                stmtStart = "UPDATE ";
                stmtEnd = " SET CourseTitle = 'Non-Residential Plumbing' " +
                    " WHERE ProgramCode = '171000' AND CourseCode = '45';";
                bContinueProcesses = ExecuteChange("static_perkinscoursecodes", 2,
                     stmtStart, stmtEnd);
            }


            if (bContinueProcesses)
            {
                stmtStart = "UPDATE ";
                // Pathway updates work on groups of course codes instead of single pairs. Codes
                // '01' to '08' get an Engineering/STEM pathway, and codes '10' to '12' get an
                // Industrial Tech pathway, under both '171000' and '171710'.
                stmtEnd = " SET PathwayTitle = 'Engineering/STEM --Construction'" +
                    " WHERE ProgramCode = '171000' AND CourseCode IN " +
                    "('01','02','03','04','05','06','07','08');";
                bContinueProcesses = ExecuteChange("static_perkinscoursecodes", 2,
                     stmtStart, stmtEnd);
            }
            if (bContinueProcesses)
            {
                stmtStart = "UPDATE ";
                stmtEnd = " SET PathwayTitle = 'Industrial Tech --Construction'" +
                    " WHERE ProgramCode = '171000' AND CourseCode IN " +
                    "('10','11','12');";
                bContinueProcesses = ExecuteChange("static_perkinscoursecodes", 2,
                     stmtStart, stmtEnd);
            }
            if (bContinueProcesses)
            {
                stmtStart = "UPDATE ";
                // These pathway steps touch only PathwayTitle, while the title steps above touch
                // only CourseTitle. The two kinds of update therefore give the same rows whichever
                // runs first.
                stmtEnd = " SET PathwayTitle = 'Construction --Non-Residential'" +
                    " WHERE ProgramCode = '171000' AND CourseCode IN " +
                    "('40','41','42','43','44','45','46');";
                bContinueProcesses = ExecuteChange("static_perkinscoursecodes", 2,
                     stmtStart, stmtEnd);
            }
            if (bContinueProcesses)
            {
                stmtStart = "UPDATE ";
                stmtEnd = " SET PathwayTitle = 'Engineering/STEM --Manufacturing'" +
                    " WHERE ProgramCode = '171710' AND CourseCode IN " +
                    "('01','02','03','04','05','06','07','08');";
                bContinueProcesses = ExecuteChange("static_perkinscoursecodes", 2,
                     stmtStart, stmtEnd);
            }
            if (bContinueProcesses)
            {
                stmtStart = "UPDATE ";
                stmtEnd = " SET PathwayTitle = 'Industrial Tech --Manufacturing'" +
                    " WHERE ProgramCode = '171710' AND CourseCode IN " +
                    "('10','11','12');";
                bContinueProcesses = ExecuteChange("static_perkinscoursecodes", 2,
                     stmtStart, stmtEnd);
            }

            if (bContinueProcesses)
            {
                stmtStart = "INSERT INTO ";
                // Uses positional VALUES with no column list, so each four-value tuple must match
                // the table's column count and order. No existence check comes first, so if a row
                // with one of these pairs is already present, the result depends on the table's
                // keys.
                stmtEnd = " VALUES" +
                    " ('140710','38','Project Management','Business Management')," +
                    " ('171000','35','Residential HVAC','Construction --Residential')," +
                    " ('171000','47','Non-Residential HVAC','Construction --Residential');";
                bContinueProcesses = ExecuteChange("static_perkinscoursecodes", 2,
                     stmtStart, stmtEnd);
            }
        }

        return bContinueProcesses;
    }

    /// <summary>
    /// Creating a historical recording of student residency status, with only active records going forward
    /// </summary>
    static bool DoUpdate_230517_1()
    {
        // Dropping and then creating means each run replaces the table, and any residency history
        // already stored in student_residency_history is discarded. After a successful drop, the
        // IF NOT EXISTS on the create finds no table and always creates it.
        bool bContinueProcesses = true;
        string stmtStart = "";
        string stmtEnd = "";

        if (bContinueProcesses)
        {
            stmtStart = "DROP TABLE IF EXISTS ";
            stmtEnd = ";";
            bContinueProcesses = ExecuteChange("student_residency_history", 1,
                 stmtStart, stmtEnd);
        }

        if (bContinueProcesses)
        {
            stmtStart = "CREATE TABLE IF NOT EXISTS ";
            // Each row records one residency status for a student over a date range: BeginDate is
            // required and EndDate may be NULL. The composite key on (StuRefNum, BeginDate)
            // indexes lookups by student and lets MySQL return a student's rows in BeginDate
            // order. The key is not unique, so two rows for the same student and date are both
            // accepted.
            stmtEnd = " ( `id` int(11) NOT NULL AUTO_INCREMENT, " +
                " `StuRefNum` bigint(20) NOT NULL, " +
                " `zenretixResidencyStatus` int(11) NOT NULL, " +
                " `BeginDate` date NOT NULL, " +
                " `EndDate` date DEFAULT NULL, " +
                " `ResidentEducationOrganization` int(11) DEFAULT NULL, " +
                " PRIMARY KEY(`id`), " +
                " KEY `StuRefNum` (`StuRefNum`,`BeginDate`) " +
                " ) ENGINE = InnoDB DEFAULT CHARSET = utf8; ";
            bContinueProcesses = ExecuteChange("student_residency_history", 1,
                 stmtStart, stmtEnd);
        }

        return bContinueProcesses;
    }
    /// <summary>
    /// enabling duplicates in the static_programs_ralvobex table as per IA 13344 that they would like to use a 
    /// single instance of ProgramCode to create two records in the scheduling module
    /// </summary>
    static bool DoUpdate_230518_1()
    {
        bool bContinueProcesses = true;
        string stmtStart = "";
        string stmtEnd = "";

        if (bContinueProcesses)
        {
            // Dropping the primary key comes first because the later INSERT adds a second 'Co'
            // row. If ProgramCode belonged to the dropped key, inserting before the drop would be
            // rejected as a duplicate. With no key left, the table accepts repeated rows.
            stmtStart = "ALTER TABLE ";
            stmtEnd = " DROP PRIMARY KEY; ";
            bContinueProcesses = ExecuteChange("static_programs_ralvobex", 1,
                 stmtStart, stmtEnd);
        }
        if (bContinueProcesses)
        {
            stmtStart = "UPDATE ";
            // Ends the existing 'Co' row at 2022. The row inserted next carries 2023 in its second
            // position, so the old and new 'Co' rows are told apart by year.
            stmtEnd = " SET EndYearAsOfFall = 2022 WHERE ProgramCode IN ('Co');";
            bContinueProcesses = ExecuteChange("static_programs_ralvobex", 1,
                 stmtStart, stmtEnd);
        }
        if (bContinueProcesses)
        {
            stmtStart = "INSERT INTO ";
            // Uses positional VALUES: the six values must match the table's column count and
            // order. The three description fields repeat the same text.
            stmtEnd = " VALUES " +
                " ( 'Co', 2023, null, 'Coordinated Early Intervening Services', 'Coordinated Early Intervening Services', 'Coordinated Early Intervening Services');";
            bContinueProcesses = ExecuteChange("static_programs_ralvobex", 1,
                 stmtStart, stmtEnd);
        }

        return bContinueProcesses;
    }

    /// <summary>
    /// Adding in IA specific table 'static_embeddedWorkBasedLearning_IA' for new school year
    /// </summary>
    static bool DoUpdate_230519_1()
    {
        bool bContinueProcesses = true;
        string stmtStart = "";
        string stmtEnd = "";

        if (bContinueProcesses)
        {
            // Dropping before creating makes each run start from an empty table. Because the new
            // table has no key, only the drop keeps a second run from adding the same rows twice.
            stmtStart = "DROP TABLE IF EXISTS ";
            stmtEnd = ";";
            bContinueProcesses = ExecuteChange("static_embeddedWorkBasedLearning_IA", 1,
                 stmtStart, stmtEnd);
        }

        if (bContinueProcesses)
        {
            stmtStart = "CREATE TABLE IF NOT EXISTS ";
            // Two columns with no primary or unique key. code is smallint(6), the same type as the
            // EmbeddedWorkBasedLearning columns that DoUpdate_230519_2 and DoUpdate_230602_2 add
            // and default to 99.
            stmtEnd = " ( `code` smallint(6) NOT NULL, `description` varchar(40) NOT NULL " +
                " ) ENGINE = InnoDB DEFAULT CHARSET = latin1; ";
            bContinueProcesses = ExecuteChange("static_embeddedWorkBasedLearning_IA", 1,
                 stmtStart, stmtEnd);
        }

        if (bContinueProcesses)
        {
            stmtStart = "INSERT INTO ";
            // Inserts eleven rows: codes 1 to 10 and 99. Code 99, 'Not Applicable', is the default
            // that the EmbeddedWorkBasedLearning columns added to Courses and Transcript_Courses
            // give every existing row.
            stmtEnd = " VALUES " +
                " ( 1,'Speakers'), " +
                " ( 2,'Informational Interview'), " +
                " ( 3,'Career Immersion Experience'), " +
                " ( 4,'Authentic Projects'), " +
                " ( 5,'Career-Based Service Learning'), " +
                " ( 6,'Interactive Career Event'), " +
                " ( 7,'Worksite Exploratory Event'), " +
                " ( 8,'Job Shadow'), " +
                " ( 9,'Professional Skills Workshops'), " +
                " ( 10,'Mock Interviews'), " +
                " ( 99,'Not Applicable');";
            bContinueProcesses = ExecuteChange("static_embeddedWorkBasedLearning_IA", 1,
                 stmtStart, stmtEnd);
        }


        return bContinueProcesses;
    }

    /// <summary>
    /// Adding in IA specific column 'EmbeddedWorkBasedLearning' for new school year
    /// </summary>
    static bool DoUpdate_230519_2()
    {
        bool bContinueProcesses = true;
        string stmtStart = "";
        string stmtEnd = "";

        if (bContinueProcesses)
        {
            stmtStart = "ALTER TABLE ";
            // NOT NULL DEFAULT 99 gives every existing course row the value 99, the 'Not
            // Applicable' code in static_embeddedWorkBasedLearning_IA. The column goes after
            // AccredProgramArea, which must exist.
            stmtEnd = " ADD COLUMN EmbeddedWorkBasedLearning smallint(6) NOT NULL DEFAULT 99 AFTER AccredProgramArea;";
            bContinueProcesses = ExecuteChange("Courses", 4,
                 stmtStart, stmtEnd);
        }

        return bContinueProcesses;
    }
    /// <summary>
    /// adding a temporarily overriding boolean enumberator to help during the ESA registration period, awaiting new WI code assignment.
    /// </summary>
    static bool DoUpdate_230519_3()
    {
        bool bContinueProcesses = true;
        string stmtStart = "";
        string stmtEnd = "";

        if (bContinueProcesses)
        {
            stmtStart = "ALTER TABLE ";
            // Existing students get 0. The 'ESA Funded' list item added by DoUpdate_230531_1 shows
            // 'Y' only when Is_ESA_Funded = 1, so those students show 'N', as would a NULL or any
            // other value.
            stmtEnd = " ADD COLUMN Is_ESA_Funded tinyint(1) DEFAULT 0 AFTER MilitaryConnectedStatus;";
            bContinueProcesses = ExecuteChange("Students", 2,
                 stmtStart, stmtEnd);
        }
        return bContinueProcesses;
    }

    //added new column for new functionality of deleting messages from message center
    static bool DoUpdate_230524_1()
    {
        bool bContinueProcesses = true;
        string stmtStart = "";
        string stmtEnd = "";

        if (bContinueProcesses)
        {
            stmtStart = "ALTER TABLE ";
            // NOT NULL DEFAULT 0 marks every existing message-center user row as not deleted, and
            // rows inserted without a value get 0 as well.
            stmtEnd = " ADD COLUMN `IsDeleted` TINYINT(1) UNSIGNED NOT NULL DEFAULT 0 AFTER `MessageCenterLang`;";
            bContinueProcesses = ExecuteChange("Community_Message_Center_Users", 1,
                 stmtStart, stmtEnd);
        }
        return bContinueProcesses;
    }

    //added new table for new message center functionality of favoriting contacts
    static bool DoUpdate_230524_2()
    {
        bool bContinueProcesses = true;
        string stmtStart = "";
        string stmtEnd = "";

        if (bContinueProcesses)
        {
            stmtStart = "CREATE TABLE IF NOT EXISTS ";
            // No ENGINE or charset clause is given, so the server defaults apply. RelationID is
            // the only key, so the same user and favorite pair can be stored more than once. IF
            // NOT EXISTS leaves an existing table and its rows untouched.
            stmtEnd = " (RelationID int(11) unsigned NOT NULL AUTO_INCREMENT, " +
                " UserAutoSequenceID int(11), " +
                " FavoiteUserID int(11), " +
                " PRIMARY KEY (`RelationID`)); ";
            bContinueProcesses = ExecuteChange("Community_Message_Center_Favorite_Contacts", 1,
                 stmtStart, stmtEnd);
        }
        return bContinueProcesses;
    }

    /// <summary>
    ///
    /// for IA change 12965
    ///        
    ///          90	Transfer In 
    ///          
    ///            this code will be obsolete  where (EndYearAsOfFall is NULL or EndYearAsOfFall > YearAsOf) order by SchoolYearbeginDate asc;
    ///          
    /// </summary>
    static bool DoUpdate_230524_3()
    {
        bool bContinueProcesses = true;
        string stmtStart = "";
        string stmtEnd = "";

        if (bContinueProcesses)
        {
            stmtStart = "UPDATE ";
            // Only EndYearAsOfFall changes. The code 90 row stays in the table, so only lookups
            // that filter on the end year stop returning it.
            stmtEnd = " SET EndYearAsOfFall = 2022 WHERE EnrollmentEntryCode = 90;";
            bContinueProcesses = ExecuteChange("static_enrollmententrycodes_ia", 1,
                 stmtStart, stmtEnd);
        }

        return bContinueProcesses;
    }


    /// <summary>
    /// replacing nullable numeric values in DisciplineActs to 0 so that when values are read, null will not be encountered
    /// </summary>
    static bool DoUpdate_230529_1()
    {
        bool bContinueProcesses = true;
        string stmtStart = "";
        string stmtEnd = "";

        if (bContinueProcesses)
        {
            stmtStart = "ALTER TABLE ";
            // float(6,2) allows six digits, two of them after the point, so the largest value is
            // 9999.99. UNSIGNED rules out negatives. Rows inserted without these columns now get
            // 0.00, and both columns are changed in one ALTER statement.
            stmtEnd = " MODIFY COLUMN ActualRemovalLength float(6,2) UNSIGNED DEFAULT 0.00, MODIFY COLUMN ActualRemoval2Length float(6,2) UNSIGNED DEFAULT 0.00;";
            bContinueProcesses = ExecuteChange("Discipline", 4,
                 stmtStart, stmtEnd);
        }
        
        return bContinueProcesses;
    }

    /// <summary>
    /// 
    /// For IA
    /// 
    /// adding a temporary student records category of ahead_plus to display each student's ESA funding
    /// </summary>
    static bool DoUpdate_230531_1()
    {
        bool bContinueProcesses = true;
        string stmtStart = "";
        string stmtEnd = "";

        if (bContinueProcesses)
        {
            stmtStart = "INSERT INTO ";
            // In C#, \\' produces a backslash followed by a quote. MySQL reads that as an escaped
            // quote inside the single-quoted literal, so the stored DisplayColumnName contains
            // THEN 'Y' ELSE 'N'. The explicit column list lets the insert name only these ten
            // columns.
            stmtEnd = " (CategoryItemId, CategoryID, CategoryItemName, TableName, DisplayColumnName, FilterColumnName, OrderByColumn, State, IsYesNoSelect, IsDateField) " +
                "VALUES " +
                " (1873,6,'ESA Funded','students','(CASE WHEN s.Is_ESA_Funded = 1 THEN \\'Y\\' ELSE \\'N\\' END) AS ESA_Funded', 's.Is_ESA_Funded', 's.Is_ESA_Funded', 'IA', 1, 0); ";
            bContinueProcesses = ExecuteChange("static_studentlistcategoryitems", 1,
                 stmtStart, stmtEnd);
        }
        return bContinueProcesses;
    }
    /// <summary>
    /// 
    /// For IA
    /// 
    /// adding a temporary student records category of ahead_plus to display each student's ESA funding
    /// </summary>
    static bool DoUpdate_230531_2()
    {
        bool bContinueProcesses = true;
        string stmtStart = "";
        string stmtEnd = "";

        //only apply this change this year or later
        if (gYearToApply >= 2023)
        {
            // Before 2023 this INSERT is skipped and true is returned. The value 1873 is the
            // CategoryItemId that DoUpdate_230531_1 gives the 'ESA Funded' item. A positional
            // VALUES with a single value succeeds only if the table has exactly one column.
            if (bContinueProcesses)
            {
                stmtStart = "INSERT INTO ";
                stmtEnd = " VALUES (1873);";
                bContinueProcesses = ExecuteChange("static_studentlistitems", 2,
                     stmtStart, stmtEnd);
            }

        }
        return bContinueProcesses;
    }

    /// <summary>
    /// removing 'password' column from StuContactRefOtherTable
    /// </summary>
    static bool DoUpdate_230531_3()
    {
        bool bContinueProcesses = true;
        string stmtStart = "";
        string stmtEnd = "";

        if (bContinueProcesses)
        {
            stmtStart = "ALTER TABLE ";
            // Dropping the column removes its stored values from every row. MySQL rejects DROP
            // COLUMN when the column is not present, and that failure would show up in this
            // method's result.
            stmtEnd = " DROP COLUMN password; ";
            bContinueProcesses = ExecuteChange("StuContactRefOther", 1,
                 stmtStart, stmtEnd);
        }

        return bContinueProcesses;
    }
    /// <summary>
    /// removing 'supervisorpassword' column from Contacts 
    /// </summary>
    static bool DoUpdate_230531_4()
    {
        bool bContinueProcesses = true;
        string stmtStart = "";
        string stmtEnd = "";

        if (bContinueProcesses)
        {
            stmtStart = "ALTER TABLE ";
            stmtEnd = " DROP COLUMN supervisorpassword; ";
            // Same kind of removal on Contacts, for the supervisorpassword column.
            bContinueProcesses = ExecuteChange("Contacts", 1,
                 stmtStart, stmtEnd);
        }

        return bContinueProcesses;
    }

    /// <summary>
    /// removing 'password' column from SysInfo_Teachers tables
    /// </summary>
    static bool DoUpdate_230531_5()
    {
        bool bContinueProcesses = true;
        string stmtStart = "";
        string stmtEnd = "";

        if (bContinueProcesses)
        {
            stmtStart = "ALTER TABLE ";
            stmtEnd = " DROP COLUMN password; ";
            // Same removal on SysInfo_Teachers, passed with the number 2 instead of the 1 used for
            // the single-table drops above.
            bContinueProcesses = ExecuteChange("SysInfo_Teachers", 2,
                 stmtStart, stmtEnd);
        }

        return bContinueProcesses;
    }
    /// <summary>
    /// removing 'password' column from SysInfo_Substitutes tables
    /// </summary>
    static bool DoUpdate_230531_6()
    {
        bool bContinueProcesses = true;
        string stmtStart = "";
        string stmtEnd = "";

        if (bContinueProcesses)
        {
            stmtStart = "ALTER TABLE ";
            stmtEnd = " DROP COLUMN password; ";
            // Same removal on SysInfo_Substitutes, also passed with 2.
            bContinueProcesses = ExecuteChange("SysInfo_Substitutes", 2,
                 stmtStart, stmtEnd);
        }

        return bContinueProcesses;
    }
    /// <summary>
    /// removing 'password' column from Activities_CoachAdvisor tables
    /// </summary>
    static bool DoUpdate_230531_7()
    {
        bool bContinueProcesses = true;
        string stmtStart = "";
        string stmtEnd = "";

        if (bContinueProcesses)
        {
            stmtStart = "ALTER TABLE ";
            stmtEnd = " DROP COLUMN password; ";
            // Same removal on Activities_CoachAdvisor, also passed with 2.
            bContinueProcesses = ExecuteChange("Activities_CoachAdvisor", 2,
                 stmtStart, stmtEnd);
        }

        return bContinueProcesses;
    }

    /// <summary>
    /// Adding in IA specific column 'EmbeddedWorkBasedLearning' for new school year
    /// </summary>
    static bool DoUpdate_230602_2()
    {
        bool bContinueProcesses = true;
        string stmtStart = "";
        string stmtEnd = "";

        if (bContinueProcesses)
        {
            stmtStart = "ALTER TABLE ";
            // The default of 99 gives existing transcript course rows the 'Not Applicable' code,
            // matching the same column on Courses. The column goes after CommonCourseNumber, which
            // must exist.
            stmtEnd = " ADD COLUMN EmbeddedWorkBasedLearning smallint(6) NOT NULL DEFAULT 99 AFTER CommonCourseNumber;";
            bContinueProcesses = ExecuteChange("Transcript_Courses", 3,
                 stmtStart, stmtEnd);
        }

        return bContinueProcesses;
    }

    /// <summary>
    /// adding in definition columns to handle ACT2025 requirements
    /// </summary>
    static bool DoUpdate_230602_3()
    {
        bool bContinueProcesses = true;
        string stmtStart = "";
        string stmtEnd = "";

        if (bContinueProcesses)
        {
            stmtStart = "ALTER TABLE ";
            // The two ADD COLUMN steps must run in this order, because the second uses AFTER
            // `StartYearAsOfFall`. Both columns start as NULL for every existing test code.
            stmtEnd = " ADD COLUMN `StartYearAsOfFall` SMALLINT(6) DEFAULT null AFTER `SubjectArea`;";
            bContinueProcesses = ExecuteChange("Static_TestCodes", 1,
                 stmtStart, stmtEnd);
        }

        if (bContinueProcesses)
        {
            stmtStart = "ALTER TABLE ";
            stmtEnd = " ADD COLUMN `EndYearAsOfFall` SMALLINT(6) DEFAULT null AFTER `StartYearAsOfFall`;";
            bContinueProcesses = ExecuteChange("Static_TestCodes", 1,
                 stmtStart, stmtEnd);
        }

        if (bContinueProcesses)
        {
            stmtStart = "UPDATE ";
            // Depends on the EndYearAsOfFall column added just above. It sets 2021 for fourteen
            // TestType codes: '0001', '0002', '0004', and '0006' through '0016'.
            stmtEnd = " SET EndYearAsOfFall = 2021 WHERE TestType IN ('0001','0002','0004','0006','0007','0008','0009','0010','0011','0012','0013','0014','0015','0016'); ";
            bContinueProcesses = ExecuteChange("Static_TestCodes", 1,
                 stmtStart, stmtEnd);
        }

        if (bContinueProcesses)
        {
            stmtStart = "UPDATE ";
            // Marks the same fourteen codes in Description. Because this is a separate statement,
            // a failure here leaves the end years from the previous step already set.
            stmtEnd = " SET Description  = 'Obsolete beginning 22-23' WHERE TestType IN ('0001','0002','0004','0006','0007','0008','0009','0010','0011','0012','0013','0014','0015','0016'); ";
            bContinueProcesses = ExecuteChange("Static_TestCodes", 1,
                 stmtStart, stmtEnd);
        }
        return bContinueProcesses;
    }
    /// <summary>
    /// adding in new definition codes for ACT2025 requirements
    /// </summary>
    static bool DoUpdate_230602_4()
    {
        bool bContinueProcesses = true;
        string stmtStart = "";
        string stmtEnd = "";

        if (bContinueProcesses)
        {
            stmtStart = "INSERT INTO ";
            // The column list names StartYearAsOfFall and EndYearAsOfFall, so the columns added by
            // DoUpdate_230602_3 must already exist. Five rows are added for TestType '0017' and
            // '0020' to '0023'. Each has StartYearAsOfFall 2022 and a NULL EndYearAsOfFall, and
            // TestID is given as a string.
            stmtEnd = " (TestID, CategoryNumber, TestName, Description, IsGradStatus, TestType, TestGroup, RecordType, ScoreType, SubjectArea, StartYearAsOfFall, EndYearAsOfFall) VALUES " +
                " ('99889931', 88, 'MN Assessment GRR - SAT', 'GRR Code 0017', 0, '0017', 'GRR-C', 4, null, 'C', 2022, null), " +
                " ('99889932', 88, 'MN Assessment GRR - ACT (online)', 'GRR Code 0020', 0, '0020', 'GRR-C', 4, null, 'C', 2022, null), " +
                " ('99889933', 88, 'MN Assessment GRR - ACT plus Writing (online)', 'GRR Code 0021', 0, '0021', 'GRR-C', 4, null, 'C', 2022, null), " +
                " ('99889934', 88, 'MN Assessment GRR - ACT (paper)', 'GRR Code 0022', 0, '0022', 'GRR-C', 4, null, 'C', 2022, null), " +
                " ('99889935', 88, 'MN Assessment GRR - ACT plus Writing (paper)', 'GRR Code 0023', 0, '0023', 'GRR-C', 4, null, 'C', 2022, null); ";
            bContinueProcesses = ExecuteChange("Static_TestCodes", 1,
                 stmtStart, stmtEnd);
        }
        return bContinueProcesses;
    }
    
    /// <summary>
    /// Creates the favorite-groups table alongside the favorite-contacts table from
    /// DoUpdate_230524_2. This table states InnoDB and utf8 explicitly, makes both id columns
    /// DEFAULT NULL, and sets AUTO_INCREMENT=17, so a newly created table hands out RelationID 17
    /// first. IF NOT EXISTS leaves an existing table, with its rows and counter, as it is.
    /// </summary>
    static bool DoUpdate_230606_1()
    {
        bool bContinueProcesses = true;
        string stmtStart = "";
        string stmtEnd = "";

        if (bContinueProcesses)
        {
            stmtStart = "CREATE TABLE IF NOT EXISTS ";
            stmtEnd = " (RelationID int(11) unsigned NOT NULL AUTO_INCREMENT, " +
                " UserAutoSequenceID int(11) DEFAULT NULL, " +
                " FavoiteGroupID int(11) DEFAULT NULL, " +
                " PRIMARY KEY (`RelationID`) " +
                " ) ENGINE=InnoDB AUTO_INCREMENT=17 DEFAULT CHARSET=utf8; ";
            bContinueProcesses = ExecuteChange("Community_Message_Center_Favorite_Groups", 1,
                 stmtStart, stmtEnd);
        }

        return bContinueProcesses;
    }

    /// <summary>
    /// Gradebook_SB_BenchmarkResults - adding in a flag for SB3.0 calculated scores
    /// </summary>    
    static bool DoUpdate_230606_2()
    {
        bool bContinueProcesses = true;
        string stmtStart = "";
        string stmtEnd = "";
        if (bContinueProcesses)
        {
            stmtStart = "ALTER TABLE ";
            // NOT NULL DEFAULT 0 gives every existing benchmark result IsCBG = 0. The column goes
            // after IsCalculated, which must exist.
            stmtEnd = " ADD COLUMN IsCBG TINYINT(1) NOT NULL DEFAULT 0 AFTER IsCalculated;";
            bContinueProcesses = ExecuteChange("Gradebook_SB_BenchmarkResults", 4,
                 stmtStart, stmtEnd);
        }
        return bContinueProcesses;
    }
    
    /// <summary>
    /// Adds a nullable MEDIUMBLOB, which holds up to 16,777,215 bytes. Existing groups get NULL
    /// until an image is stored, and the column goes after AutoSequenceID.
    /// </summary>
    static bool DoUpdate_230606_4()
    {
        bool bContinueProcesses = true;
        string stmtStart = "";
        string stmtEnd = "";

        if (bContinueProcesses)
        {
            stmtStart = " ALTER TABLE ";
            stmtEnd = " ADD COLUMN `Group_Avatar` MEDIUMBLOB AFTER `AutoSequenceID`; ";
            bContinueProcesses = ExecuteChange("Community_Message_Center_Groups", 1,
                 stmtStart, stmtEnd);
        }

        return bContinueProcesses;
    }

    /// <summary>
    /// Ends the row whose code is 'ESL- INTSPED', with a space after the hyphen, at 2022. It then
    /// inserts a row under 'ESL-INTSPED', with no space. Since the two strings differ, the update
    /// does not touch the new row, and the insert adds a row rather than changing the old one.
    /// </summary>
    static bool DoUpdate_230607_6()
    {
        bool bContinueProcesses = true;
        string stmtStart = "";
        string stmtEnd = "";
        if (bContinueProcesses)
        {
            stmtStart = "UPDATE ";
            stmtEnd = " SET EndYearAsOfFall = 2022 WHERE LanguageInstructionProgramCode = 'ESL- INTSPED';";
            bContinueProcesses = ExecuteChange("static_programs_liep_languageInstructionProgram_ralvobex_WI", 1,
                 stmtStart, stmtEnd);
        }
        if (bContinueProcesses)
        {
            stmtStart = "INSERT INTO ";
            stmtEnd = " VALUES ('ESL-INTSPED', 'ESL - Integrated SPED', 2023, null);";
            bContinueProcesses = ExecuteChange("static_programs_liep_languageInstructionProgram_ralvobex_WI", 1,
                 stmtStart, stmtEnd);
        }

        return bContinueProcesses;
    }

    /// <summary>
    /// Adds a deleted flag to message-center groups, like the one on message-center users. NOT NULL
    /// DEFAULT 0 marks every existing group as not deleted, and the column goes after GroupName.
    /// </summary>
    static bool DoUpdate_230614_1()
    {
        bool bContinueProcesses = true;
        string stmtStart = "";
        string stmtEnd = "";

        if (bContinueProcesses)
        {
            stmtStart = " ALTER TABLE ";
            stmtEnd = " ADD COLUMN `IsDeleted` TINYINT(1) UNSIGNED NOT NULL DEFAULT 0 AFTER `GroupName`; ";
            bContinueProcesses = ExecuteChange("Community_Message_Center_Groups", 1,
                 stmtStart, stmtEnd);
        }

        return bContinueProcesses;
    }
}
