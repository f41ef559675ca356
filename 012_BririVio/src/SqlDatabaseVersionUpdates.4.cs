/*
 * Applies a series of one-off schema and reference-data changes to a MySQL database, each packaged
 * as a private static method that reports success as a bool. Most steps pass a table name, a
 * table-kind argument and two SQL fragments to ExecuteChange; the fragments read as the text
 * before and after the table name, such as "ALTER TABLE " and " ADD COLUMN ...". Within a method,
 * every step after the first runs only while the local success flag is still true, so the first
 * failure skips the remaining steps and the method returns false. Several methods rely on earlier
 * ones: positional inserts need columns added by a previous update, and link rows reuse ids
 * inserted just before. Year-specific work reads the static gYearToApply and gMyConnection values.
 */
using MySql.Data.MySqlClient;
using System.Linq;

public partial class SqlDatabaseVersionUpdates
    {

    #region DoUpdate_180928_3 added 9.28.18... Renamed programArea fields in ProgramHistory
    /// <summary>
    /// added 9.28.18... Renamed programArea fields in ProgramHistory
    /// </summary>
    private static bool DoUpdate_180928_3()
        {
        // The flag starts true, so the first guard always passes; each later block is skipped once
        // any ExecuteChange call returns false, and the method then returns that false. Nothing in
        // this method reverses a step that already ran, so a failure on the third block leaves
        // ProgramArea dropped and only ProgramArea1 added.
        bool success = true;
        if (success)
            {
            //NOTE: If changing values in this part of the code, please check the other parts that are commented as such.
            string fieldStringStart = "ALTER TABLE ";
            // The old ProgramArea column is dropped before its replacements are added, so its
            // existing values are not carried into ProgramArea1 to ProgramArea4; the new columns
            // start at '0' in every row. MySQL rejects DROP COLUMN for a column that is already
            // gone, so on a second run the statement from this first step fails.
            string fieldStringEnd = " DROP COLUMN ProgramArea;";
            // MySQLTable is passed as the table-kind argument here; other updates in this class
            // pass MySQLHistoryOnlyTable or the literal 2 in the same position, and ExecuteChange
            // receives that argument unchanged.
            success = ExecuteChange("ProgramHistory", SqlTableDefinitions_Thread_Safe.MySQLTable, fieldStringStart, fieldStringEnd);
            }


        if (success)
            {
            //NOTE: If changing values in this part of the code, please check the other parts that are commented as such.
            string fieldStringStart = "ALTER TABLE ";
            // NOT NULL with DEFAULT '0' lets MySQL add the column to a table that already has
            // rows, filling each with the string '0'. AFTER `IacCode` requires that column to
            // exist, and it fixes the column position that any INSERT without a column list must
            // follow.
            string fieldStringEnd = " ADD COLUMN ProgramArea1 varchar(10) NOT NULL DEFAULT '0' AFTER `IacCode`;";
            success = ExecuteChange("ProgramHistory", SqlTableDefinitions_Thread_Safe.MySQLTable, fieldStringStart, fieldStringEnd);
            }


        if (success)
            {
            //NOTE: If changing values in this part of the code, please check the other parts that are commented as such.
            string fieldStringStart = "ALTER TABLE ";
            // Each new column is placed AFTER the one added in the previous block, giving the
            // order IacCode, ProgramArea1, ProgramArea2, ProgramArea3, ProgramArea4. The blocks
            // must stay in this order, and a failed earlier block must stop this one, because
            // ProgramArea1 has to exist before ProgramArea2 can follow it.
            string fieldStringEnd = " ADD COLUMN ProgramArea2 varchar(10) NOT NULL DEFAULT '0' AFTER `ProgramArea1`;";
            success = ExecuteChange("ProgramHistory", SqlTableDefinitions_Thread_Safe.MySQLTable, fieldStringStart, fieldStringEnd);
            }


        if (success)
            {
            //NOTE: If changing values in this part of the code, please check the other parts that are commented as such.
            string fieldStringStart = "ALTER TABLE ";
            string fieldStringEnd = " ADD COLUMN ProgramArea3 varchar(10) NOT NULL DEFAULT '0' AFTER `ProgramArea2`;";
            success = ExecuteChange("ProgramHistory", SqlTableDefinitions_Thread_Safe.MySQLTable, fieldStringStart, fieldStringEnd);
            }


        if (success)
            {
            //NOTE: If changing values in this part of the code, please check the other parts that are commented as such.
            string fieldStringStart = "ALTER TABLE ";
            // The last column in the chain; it needs ProgramArea3 from the block above.
            string fieldStringEnd = " ADD COLUMN ProgramArea4 varchar(10) NOT NULL DEFAULT '0' AFTER `ProgramArea3`;";
            success = ExecuteChange("ProgramHistory", SqlTableDefinitions_Thread_Safe.MySQLTable, fieldStringStart, fieldStringEnd);
            }


        // True only if the drop and all four adds reported success.
        return success;
        }
    #endregion


    #region DoUpdate_181010_1 added 10.10.18... Adding License Plate Number option to All and Edit Contact Other list screens
    /// <summary>
    /// added 10.10.18... Adding License Plate Number option to All and Edit Contact Other list screens
    /// </summary>
    private static bool DoUpdate_181010_1()
        {
        bool success = true;
        if (success)
            {
            //NOTE: If changing values in this part of the code, please check the other parts that are commented as such.
            string fieldStringStart = "INSERT INTO ";
            // The INSERT has no column list, so MySQL requires these nine values to match the
            // table's column count and order exactly; adding any column to
            // static_studentlistcategoryitems would make this statement fail if it were run again.
            // The leading 703 is the same value that DoUpdate_181010_2 inserts into
            // static_studentlistitems.
            string fieldStringEnd = " VALUES  (703, 1, 'License Plate Number', 'stucontactrefother', 'scro.LicensePlateNumber', 'scro.LicensePlateNumber', 'scro.LicensePlateNumber', 'ZZ', 0);";
            success = ExecuteChange("static_studentlistcategoryitems", SqlTableDefinitions_Thread_Safe.MySQLTable, fieldStringStart, fieldStringEnd);
            }

        return success;
        }
    #endregion


    #region DoUpdate_181010_2 added 10.10.18... Adding License Plate Number option to All and Edit Contact Other list screens
    /// <summary>
    /// added 10.10.18... Adding License Plate Number option to All and Edit Contact Other list screens
    /// </summary>
    private static bool DoUpdate_181010_2()
        {
        bool success = true;
        if (success)
            {
            //NOTE: If changing values in this part of the code, please check the other parts that are commented as such.
            string fieldStringStart = "INSERT INTO ";
            // One value with no column list means MySQL accepts it only if static_studentlistitems
            // has exactly one column. The 703 matches the first value of the row DoUpdate_181010_1
            // adds to static_studentlistcategoryitems.
            string fieldStringEnd = " VALUES (703);";
            // The literal 2 sits where most calls pass a SqlTableDefinitions_Thread_Safe constant;
            // it is handed to ExecuteChange as it stands.
            success = ExecuteChange("static_studentlistitems", 2, fieldStringStart, fieldStringEnd);
            }

        return success;
        }
    #endregion


    #region DoUpdate_181018_1 added 10.18.18... Added "FromSectionID" to Staff_Assignments table
    /// <summary>
    /// added 10.18.18... Added "FromSectionID" to Staff_Assignments table
    /// </summary>
    private static bool DoUpdate_181018_1()
        {
        bool success = true;
        if (success)
            {
            //NOTE: If changing values in this part of the code, please check the other parts that are commented as such.
            string fieldStringStart = "ALTER TABLE ";
            // No NOT NULL or DEFAULT is given, so existing rows get NULL for FromSectionID; the
            // column lands right after FromPeriodNum, which must already exist. The call passes
            // MySQLHistoryOnlyTable as the table kind rather than MySQLTable.
            string fieldStringEnd = " ADD COLUMN `FromSectionID` SMALLINT(6) AFTER `FromPeriodNum`;";
            success = ExecuteChange("Staff_Assignments", SqlTableDefinitions_Thread_Safe.MySQLHistoryOnlyTable, fieldStringStart, fieldStringEnd);
            }

        return success;
        }
    #endregion


    #region DoUpdate_181024_1 added Remove bad attendance codes 10.24.18
    /// <summary>
    /// Added 10.24.18 ... Remove Bad attendance codes
    /// </summary>
    private static bool DoUpdate_181024_1()
        {
        bool success = true;

        // Remove bad attendance code 
        if (success)
            {
            string fieldStringStart = "DELETE FROM ";
            // Only rows where both amcode and pmcode are 0 and neither addcode nor dropcode has a
            // value are removed; a row with any of these set survives. IS NULL is needed because a
            // comparison such as addcode = NULL is never true in SQL and would make the DELETE
            // match nothing.
            string fieldStringEnd = " WHERE amcode = 0 AND pmcode = 0 AND addcode is null AND dropcode is null;";
            success = ExecuteChange("Attendance", 2, fieldStringStart, fieldStringEnd);
            }

        // Force drop and creation of database views
        string lv_school_year = string.Format("{0:00}{1:00}", gYearToApply % 100, (gYearToApply + 1) % 100);
        // The year string is built from the last two digits of gYearToApply and of the following
        // year, each padded to two digits: 2018 gives 18 and 19, so "1819"; 2009 gives "0910". The
        // views are rebuilt only when the DELETE step succeeded, and the method's result then
        // becomes the result of CreateDatabaseViews_2.
        if (success)
            success = CreateDatabaseViews_2(lv_school_year);

        // False if either the delete or the view rebuild reported failure.
        return success;
        }
    #endregion



    #region DoUpdate_181024_2 added 10.24.18... Create table for Ralsavio RalvoBex translation table "static_programs_ralvobex_mn"
    /// <summary>
    /// added 10.24.18... Create table for Ralsavio RalvoBex translation table "static_programs_ralvobex_mn"
    /// </summary>
    private static bool DoUpdate_181024_2()
        {
        bool success = true;

        if (success)
            {
            // Dropping first makes the update repeatable: a second run recreates the table empty
            // and reloads the same five rows, instead of failing on CREATE TABLE or on duplicate
            // ProgramCode keys. Any rows added to static_programs_ralvobex_mn by other means are
            // lost each time this runs.
            string fieldStringStart = "DROP TABLE IF EXISTS ";
            string fieldStringEnd = ";";
            success = ExecuteChange("static_programs_ralvobex_mn", SqlTableDefinitions_Thread_Safe.MySQLTable, fieldStringStart, fieldStringEnd);
            }

        if (success)
            {
            //NOTE: If changing values in this part of the code, please check the other parts that are commented as such.
            string fieldStringStart = "CREATE TABLE  ";
            // ProgramCode is the primary key, so each code may appear only once. All three columns
            // are NOT NULL with no default, which means every row inserted below has to supply all
            // three. The extra space after CREATE TABLE in the start fragment does not change the
            // statement.
            string fieldStringEnd = " (" +
                                    "   `ProgramCode` varchar(10) NOT NULL, " +
                                    "   `ProgramType` varchar(100) NOT NULL, " +
                                    "   `ProgramDescription` varchar(100) NOT NULL, " +

                                    "   PRIMARY KEY (`ProgramCode`) " +
                                    ") ENGINE=InnoDB DEFAULT CHARSET=latin1;";
            // CREATE TABLE has no IF NOT EXISTS; it relies on the drop above having succeeded,
            // which the success guard ensures.
            success = ExecuteChange("static_programs_ralvobex_mn", SqlTableDefinitions_Thread_Safe.MySQLTable, fieldStringStart, fieldStringEnd);
            }

        if (success)
            {
            //NOTE: If changing values in this part of the code, please check the other parts that are commented as such.
            string fieldStringStart = "INSERT INTO ";
            // Five rows in the column order ProgramCode, ProgramType, ProgramDescription, with
            // codes N, ADP, RAEL, SLIFE and II. Each row is its own string piece joined by +, so a
            // new row needs a trailing comma on the piece before it, and the last piece must keep
            // the closing semicolon.
            string fieldStringEnd = " VALUES " +
                "('N', 'Not Specified', 'Not Specified'), " +
                "('ADP', 'Active Duty Parent', 'Active Duty Parent (ADP)'), " +
                "('RAEL', 'Recently Arrived English Learner (RAEL)', 'Recently Arrived English Learner (RAEL)'), " +
                "('SLIFE', 'Student with Limited or Interrupted Formal Education (SLIFE)', 'SLIFE'), " +
                "('II', 'Immigrant Indicator', 'Immigrant'); ";
            success = ExecuteChange("static_programs_ralvobex_mn", SqlTableDefinitions_Thread_Safe.MySQLTable, fieldStringStart, fieldStringEnd);
            }

        return success;
        }
    #endregion

    #region DoUpdate_181101_1 added 11.01.18... Create table for Ralsavio static codes "static_primarydisCodes_MN"
    /// <summary>
    /// added 11.01.18... Create table for Ralsavio static codes "static_primarydisCodes_MN"
    /// </summary>
    private static bool DoUpdate_181101_1()
        {
        bool success = true;

        if (success)
            {
            // As with the RalvoBex table, a rerun drops any existing static_primarydisCodes_MN rows
            // before recreating the table.
            string fieldStringStart = "DROP TABLE IF EXISTS ";
            string fieldStringEnd = ";";
            success = ExecuteChange("static_primarydisCodes_MN", SqlTableDefinitions_Thread_Safe.MySQLTable, fieldStringStart, fieldStringEnd);
            }

        if (success)
            {
            //NOTE: If changing values in this part of the code, please check the other parts that are commented as such.
            string fieldStringStart = "CREATE TABLE  ";
            // CodeNumber is the unsigned integer primary key, so negative numbers are rejected and
            // each number appears once; gaps between numbers are allowed. DisabilityDesc is the
            // only column that may be NULL. As with the other table created in this class, the
            // engine is InnoDB and the default charset is latin1.
            string fieldStringEnd = " (" +
                                    " `CodeNumber` int(10) unsigned NOT NULL, " +
                                    " `CodeID` varchar(15) NOT NULL, " +
                                    " `DisabilityDesc` varchar(70) DEFAULT NULL," +

                                     "  PRIMARY KEY(`CodeNumber`) " +
                                    ") ENGINE=InnoDB DEFAULT CHARSET=latin1;";
            success = ExecuteChange("static_primarydisCodes_MN", SqlTableDefinitions_Thread_Safe.MySQLTable, fieldStringStart, fieldStringEnd);
            }

        if (success)
            {
            //NOTE: If changing values in this part of the code, please check the other parts that are commented as such.
            string fieldStringStart = "INSERT INTO ";
            // Sixteen rows of (CodeNumber, CodeID, DisabilityDesc). Each CodeID is the zero-padded
            // number followed by two spaces, as written in the literal. The CodeNumber values 0 to
            // 12, 14, 16 and 54 are all distinct, as the primary key created above requires.
            string fieldStringEnd = " VALUES (0,'00  ','0 No IEP/IFSP, non-disabled student'), (1,'01  ','1 Speech/Language Impaired'), (2,'02  ','2 Developmental Cognitive Disabilities: Mild-Moderate'), (3,'03  ','3 Developmental Cognitive Disabilities: Severe-Profound'), (4,'04  ','4 Physically Impaired'), (5,'05  ','5 Deaf - Hard of Hearing'), (6,'06  ','6 Visually Impaired'), (7,'07  ','7 Specific Learning Disabilities'), (8,'08  ','8 Emotional/Behavioral Disorders (EBD)'), (9,'09  ','9 Deaf - Blind'), (10,'10  ','10 Other Health Disabilities'), (11,'11  ','11 Autism Spectrum Disorder'), (12,'12  ','12 Developmental Delay'), (14,'14  ','14 Traumatic Brain Injury Disabled'), (16,'16  ','16 Severely Multiply Impaired'), (54,'54  ','54 504 Plan');";
            success = ExecuteChange("static_primarydisCodes_MN", SqlTableDefinitions_Thread_Safe.MySQLTable, fieldStringStart, fieldStringEnd);
            }

        return success;
        }
    #endregion

    #region DoUpdate_181108_1
    // added 11.8.18...
    private static bool DoUpdate_181108_1()
        {
        bool success = true;

        if (success)
            {
            //NOTE: If changing values in this part of the code, please check the other parts that are commented as such.
            string fieldStringStart = "INSERT INTO ";
            // Two values with no column list, so MySQL accepts the row only if
            // static_ancestryEthnicOriginCodes_mn has exactly two columns in this order. Whether a
            // second run adds a copy or fails depends on that table's keys.
            string fieldStringEnd = " VALUES  ('hl-unknown', 'Hispanic/Latino - Unknown');";
            success = ExecuteChange("static_ancestryEthnicOriginCodes_mn", SqlTableDefinitions_Thread_Safe.MySQLTable, fieldStringStart, fieldStringEnd);
            }

        return success;
        }
    #endregion

    #region DoUpdate_181113_1
    // added 11.13.18... 
    private static bool DoUpdate_181113_1()
        {
        bool success = true;

        if (success)
            {
            //NOTE: If changing values in this part of the code, please check the other parts that are commented as such.
            string fieldStringStart = "ALTER TABLE ";
            // NOT NULL DEFAULT 0 gives every existing row 0 for the new flag. The column is placed
            // after InstructionsForParentFinish, and the call uses MySQLHistoryOnlyTable as the
            // table kind.
            string fieldStringEnd = " ADD COLUMN `ShowMNDemographicDesignationForm` TINYINT(1) NOT NULL DEFAULT 0 AFTER `InstructionsForParentFinish`;";
            success = ExecuteChange("Sysinfo_StudentSubmissionSettings", SqlTableDefinitions_Thread_Safe.MySQLHistoryOnlyTable, fieldStringStart, fieldStringEnd);
            }

        return success;
        }
    #endregion

    #region DoUpdate_181120_1
    // added 11.20.18...
    private static bool DoUpdate_181120_1()
        {
        bool success = true;

        if (success)
            {
            //NOTE: If changing values in this part of the code, please check the other parts that are commented as such.
            string fieldStringStart = "UPDATE ";
            // Each description change is a separate UPDATE keyed on Abbreviation. MySQL reports an
            // UPDATE whose WHERE matches no row as successful with zero rows changed, so a missing
            // abbreviation is not itself a statement error.
            string fieldStringEnd = " SET Description = 'Diphtheria' WHERE Abbreviation = 'D';";
            success = ExecuteChange("static_immunizations", SqlTableDefinitions_Thread_Safe.MySQLTable, fieldStringStart, fieldStringEnd);
            }
        if (success)
            {
            string fieldStringStart = "UPDATE ";
            string fieldStringEnd = " SET Description = 'Diphtheria and Tetanus' WHERE Abbreviation = 'DT';";
            success = ExecuteChange("static_immunizations", SqlTableDefinitions_Thread_Safe.MySQLTable, fieldStringStart, fieldStringEnd);
            }
        if (success)
            {
            string fieldStringStart = "UPDATE ";
            // IN sets one description on all three abbreviation variants at once: every row whose
            // Abbreviation equals any of 'DTaP', 'DTaP/DTP' or 'DTP' is updated.
            string fieldStringEnd = " SET Description = 'Diphtheria, Tetanus, and Pertussis' WHERE Abbreviation IN ('DTaP', 'DTaP/DTP', 'DTP');";
            success = ExecuteChange("static_immunizations", SqlTableDefinitions_Thread_Safe.MySQLTable, fieldStringStart, fieldStringEnd);
            }
        if (success)
            {
            string fieldStringStart = "UPDATE ";
            string fieldStringEnd = " SET Description = 'Human Papilloma Virus' WHERE Abbreviation = 'HPV';";
            success = ExecuteChange("static_immunizations", SqlTableDefinitions_Thread_Safe.MySQLTable, fieldStringStart, fieldStringEnd);
            }
        if (success)
            {
            string fieldStringStart = "INSERT INTO ";
            // Eighteen positional values, so static_immunizations must have eighteen columns in
            // this order. The leading 53 is the value that DoUpdate_181120_2 pairs with three
            // other numbers in static_immunizationgroupmembership.
            string fieldStringEnd = " VALUES (53, 105, 53, 0, 'Quadracel', 'DTaP and IPV', 1, 1, 0, 1, 0, 0, 0, 0, 0, 0, 0, 0);";
            success = ExecuteChange("static_immunizations", SqlTableDefinitions_Thread_Safe.MySQLTable, fieldStringStart, fieldStringEnd);
            }
        return success;
        }
    #endregion

    #region DoUpdate_181120_2
    // added 11.20.18...
    private static bool DoUpdate_181120_2()
        {
        bool success = true;
        if (success)
            {
            string fieldStringStart = "INSERT INTO ";
            // Three rows in one statement, each pairing a different first value (1, 2 and 4) with
            // 53, the first value of the row DoUpdate_181120_1 inserts into static_immunizations.
            string fieldStringEnd = " VALUES (1, 53),(2, 53),(4, 53);";
            success = ExecuteChange("static_immunizationgroupmembership", SqlTableDefinitions_Thread_Safe.MySQLTable, fieldStringStart, fieldStringEnd);
            }
        return success;
        }
    #endregion

    #region DoUpdate_181120_3
    // added 11.20.18...
    private static bool DoUpdate_181120_3()
        {
        bool success = true;
        if (success)
            {
            string fieldStringStart = "UPDATE ";
            // More description corrections keyed on Abbreviation; 'Td' and 'Tdap' are separate
            // rows and each gets its own UPDATE.
            string fieldStringEnd = " SET Description = 'Tetanus and Diphtheria' WHERE Abbreviation = 'Td';";
            success = ExecuteChange("static_immunizations", SqlTableDefinitions_Thread_Safe.MySQLTable, fieldStringStart, fieldStringEnd);
            }
        if (success)
            {
            string fieldStringStart = "UPDATE ";
            string fieldStringEnd = " SET Description = 'Tetanus, Diphtheria, and Pertussis' WHERE Abbreviation = 'Tdap';";
            success = ExecuteChange("static_immunizations", SqlTableDefinitions_Thread_Safe.MySQLTable, fieldStringStart, fieldStringEnd);
            }
        if (success)
            {
            string fieldStringStart = "UPDATE ";
            // 'Td/Tdap' is one literal string; = compares whole values, so the slash is part of
            // the abbreviation and not a pattern.
            string fieldStringEnd = " SET Description = 'Tetanus_Diphtheria or Tetanus_Diphtheria_Pertussis' WHERE Abbreviation = 'Td/Tdap';";
            success = ExecuteChange("static_immunizations", SqlTableDefinitions_Thread_Safe.MySQLTable, fieldStringStart, fieldStringEnd);
            }
        return success;
        }
    #endregion

    #region DoUpdate_181120_4
    // added 11.20.18...
    private static bool DoUpdate_181120_4()
        {
        bool success = true;
        if (success)
            {
            string fieldStringStart = "UPDATE ";
            // Keyed on GroupCode rather than an abbreviation; only rows with GroupCode 12 change.
            string fieldStringEnd = " SET Description = 'Hep A' WHERE GroupCode = 12;";
            success = ExecuteChange("static_immunizationcompliancegroups", SqlTableDefinitions_Thread_Safe.MySQLTable, fieldStringStart, fieldStringEnd);
            }
        return success;
        }
    #endregion
    #region DoUpdate_181120_5
    // added 11.20.18...
    private static bool DoUpdate_181120_5()
        {
        bool success = true;

        if (success)
            {
            //NOTE: If changing values in this part of the code, please check the other parts that are commented as such.
            string fieldStringStart = "INSERT INTO ";
            // Three positional values, so static_immunizationexemptioncodes must have exactly
            // three columns in this order; whether a second run adds a copy or fails depends on
            // the table's keys.
            string fieldStringEnd = " VALUES (5, 'R', 'Religious');";
            success = ExecuteChange("static_immunizationexemptioncodes", SqlTableDefinitions_Thread_Safe.MySQLTable, fieldStringStart, fieldStringEnd);
            }

        return success;
        }
    #endregion
    #region DoUpdate_181120_6
    // added 11.20.18...
    private static bool DoUpdate_181120_6()
        {
        bool success = true;

        if (success)
            {
            //NOTE: If changing values in this part of the code, please check the other parts that are commented as such.
            string fieldStringStart = "ALTER TABLE ";
            // UNSIGNED NOT NULL DEFAULT 0 gives every existing settings row 0 for IsFeeItemsOnly,
            // and the column follows MaxDepositAmount.
            string fieldStringEnd = " ADD COLUMN `IsFeeItemsOnly` TINYINT(1) UNSIGNED NOT NULL DEFAULT 0 AFTER `MaxDepositAmount`;";
            success = ExecuteChange("OnlinePayment_settings", SqlTableDefinitions_Thread_Safe.MySQLTable, fieldStringStart, fieldStringEnd);
            }

        return success;
        }
    #endregion
    #region DoUpdate_181120_7
    // added 11.20.18...
    private static bool DoUpdate_181120_7()
        {
        bool success = true;

        if (success)
            {
            //NOTE: If changing values in this part of the code, please check the other parts that are commented as such.
            string fieldStringStart = "INSERT INTO ";
            // Nineteen rows of eleven values each, all in one INSERT. The first value is a quoted
            // code string and the second is 34 in every row. All six Science rows share 125170 as
            // the eighth value and all six Geometry rows share 125180, which MySQL accepts only
            // while that column is not unique.
            string fieldStringEnd = " VALUES ('10000510', 34, 'NWEA MAP Algebra I - RIT', '', 0, '', 'NWEA', 125150, 0, '', 'M'),('10000511', 34, 'NWEA MAP Algebra I - Percentile', '', 0, '', 'NWEA', 125151, 0, '', 'M'),('10000520', 34, 'NWEA MAP Algebra I - Equations and Inequalities', '', 0, '', 'NWEA', 125152, 0, '', 'M'),('10000521', 34, 'NWEA MAP Algebra I - Numerical and Algebraic Expressions', '', 0, '', 'NWEA', 125153, 0, '', 'M'),('10000522', 34, 'NWEA MAP Algebra I - Functions', '', 0, '', 'NWEA', 125154, 0, '', 'M'),('10000523', 34, 'NWEA MAP Algebra I - Descriptive Statistics', '', 0, '', 'NWEA', 125155, 0, '', 'M'),('10000425', 34, 'NWEA MAP Algebra II - Descriptive Statistics', '', 0, '', 'NWEA', 125101, 0, '', 'M'),('10006150', 34, 'NWEA MAP Science 9-12 - RIT', '', 0, '', 'NWEA', 125170, 0, '', 'S'),('10006151', 34, 'NWEA MAP Science 9-12 - Percentile', '', 0, '', 'NWEA', 125170, 0, '', 'S'),('10006152', 34, 'NWEA MAP Science 9-12 - RIT to Reading', '', 0, '', 'NWEA', 125170, 0, '', 'S'),('10006160', 34, 'NWEA MAP Science 9-12 - Life Sciences', '', 0, '', 'NWEA', 125170, 0, '', 'S'),('10006161', 34, 'NWEA MAP Science 9-12 - Physical Science', '', 0, '', 'NWEA', 125170, 0, '', 'S'),('10006162', 34, 'NWEA MAP Science 9-12 - Earth and Space Sciences', '', 0, '', 'NWEA', 125170, 0, '', 'S'),('10000610', 34, 'NWEA MAP Geometry - RIT', '', 0, '', 'NWEA', 125180, 0, '', 'M'),('10000611', 34, 'NWEA MAP Geometry - Percentile', '', 0, '', 'NWEA', 125180, 0, '', 'M'),('10000620', 34, 'NWEA MAP Geometry - Congruence, Similarity, Right Triangles, & Trig', '', 0, '', 'NWEA', 125180, 0, '', 'M'),('10000621', 34, 'NWEA MAP Geometry - Geometric Properties with Equations and Circles', '', 0, '', 'NWEA', 125180, 0, '', 'M'),('10000622', 34, 'NWEA MAP Geometry - Geometric Measurement and Modeling', '', 0, '', 'NWEA', 125180, 0, '', 'M'),('10000623', 34, 'NWEA MAP Geometry - Applications of Probability', '', 0, '', 'NWEA', 125180, 0, '', 'M');";
            success = ExecuteChange("Static_TestCodes", SqlTableDefinitions_Thread_Safe.MySQLTable, fieldStringStart, fieldStringEnd);
            }

        return success;
        }
    #endregion

    #region DoUpdate_181128_1
    // added 11.28.18...
    private static bool DoUpdate_181128_1()
        {
        bool success = true;
        if (success)
            {
            string fieldStringStart = "ALTER TABLE ";
            // IsPrivateSchool has DEFAULT 0 but no NOT NULL, so existing rows get 0 while the
            // column may still hold NULL later.
            string fieldStringEnd = " ADD COLUMN `IsPrivateSchool` tinyint(1) DEFAULT 0 AFTER `SchoolId`;";
            success = ExecuteChange("static_buildings", 2, fieldStringStart, fieldStringEnd);
            }
        if (success)
            {
            string fieldStringStart = "ALTER TABLE ";
            // ITP_District is placed after IsPrivateSchool, so this step relies on the block
            // above; the success guard skips it when that ADD COLUMN failed. Existing rows get
            // NULL.
            string fieldStringEnd = " ADD COLUMN `ITP_District` bigint(20) DEFAULT NULL AFTER `IsPrivateSchool`;";
            success = ExecuteChange("static_buildings", 2, fieldStringStart, fieldStringEnd);
            }
        return success;
        }
    #endregion

    #region DoUpdate_181205_1
    // added 12.05.18... Update static_vaccine_codes_IRIS table with new codes
    private static bool DoUpdate_181205_1()
        {
        bool success = true;

        if (success)
            {
            //NOTE: If changing values in this part of the code, please check the other parts that are commented as such.
            string fieldStringStart = "INSERT INTO ";
            // Sixteen rows of ten quoted values each, built from string pieces joined by +. Every
            // piece but the last ends with a comma and the last ends with the semicolon; the blank
            // lines between pieces are only spacing in the C# source. Some names carry trailing
            // spaces inside the quotes, and those spaces become part of the stored value.
            string fieldStringEnd = " VALUES " +
                "('Td/Tdap', 'DTaP-HepB-IPV', 'Pediarix', '110', '90723', '', 'SKB', '25', '', ''), " +
                "('Polio', 'DTaP-IPV', 'Quadracel', '130', '90696', '', 'PMC', '53', '', ''), " +
                "('DTP/aP', 'DTaP-IPV', 'Quadracel', '130', '90696', '', 'PMC', '53', '', ''), " +
                "('Td/Tdap', 'DTaP-IPV', 'Quadracel', '130', '90696', '', 'PMC', '53', '', ''), " +
                "('Td/Tdap', 'DTaP-IPV', 'Kinrix', '130', '90696', '58160-0812-52', 'SKB', '27', '', ''),"+

                "('Influenza-seasnl', 'Influenza, injectable, quadrivalent, pfree', 'Afluria Quad P-free ', '150', '90686', '', 'SEQ', '22', '', ''),"+
                "('Influenza-seasnl', 'Influenza, injectable, quadrivalent, pfree', 'Fluarix Quad, P-free ', '150', '90686', '', 'SKB', '22', '', ''),"+
                "('Influenza-seasnl', 'Influenza, injectable, quadrivalent, pfree', 'FluLaval quad, P-free', '150', '90686', '', 'SKB', '22', '', ''),"+

                "('Td/Tdap', 'DTaP, NOS', 'DTaP, NOS', '107', '90700', '', 'UNK', '1', '', ''),"+
                "('Td/Tdap', 'DTaP-IPV/Hib', 'Pentacel', '120', '', '', 'PMC', '26', '', ''),"+
                "('Influenza-seasnl', 'Influenza, injectable, quadrivalent', 'Fluzone Quadrivalent', '158', '', '', 'PMC', '22', '', ''),"+
                "('Influenza-seasnl', 'Influenza, injectable, quadrivalent', 'FluLaval Quadrivalent', '158', '', '', 'SKB', '22', '', ''),"+
                "('Influenza-seasnl', 'Influenza, injectable, quadrivalent', 'Afluria Quadrivalent', '158', '', '', 'SEQ', '22', '', ''),"+

                "('Influenza-seasnl', 'Influenza, injectable, quadrivalent, pfree', 'Fluzone quad, P-free P', '161', '', '', 'SKB', '22', '', ''),"+
                "('Influenza-seasnl', 'Influenza, injectable, quadrivalent, pfree', 'FluLaval, P-free', '140', '', '', 'SKB', '22', '', ''),"+
                "('Influenza-seasnl', 'Influenza, injectable, quadrivalent, pfree', 'Fluzone quad, P-free ', '150', '', '', 'PMC', '22', '', '');";
            success = ExecuteChange("static_vaccine_codes_IRIS", SqlTableDefinitions_Thread_Safe.MySQLTable, fieldStringStart, fieldStringEnd);
            }

        return success;
        }
    #endregion

    #region DoUpdate_181205_2
    // added 12.05.18... Update static_vaccine_codes_IRIS table with a correction
    private static bool DoUpdate_181205_2()
        {
        bool success = true;

        if (success)
            {
            //NOTE: If changing values in this part of the code, please check the other parts that are commented as such.
            string fieldStringStart = "UPDATE ";
            // Sets ZENRETIX_Code on every row whose CVX_Code is 94, however many there are; zero
            // matching rows is not a MySQL error.
            string fieldStringEnd = " SET ZENRETIX_Code = 9 WHERE CVX_Code = 94;";
            success = ExecuteChange("static_vaccine_codes_IRIS", SqlTableDefinitions_Thread_Safe.MySQLTable, fieldStringStart, fieldStringEnd);
            }

        return success;
        }
    #endregion

    #region DoUpdate_190102_1
    //added 1.2.19... Add zenretix database building number to Marss table
    private static bool DoUpdate_190102_1()
        {
        bool success = true;

        if (success)
            {
            //NOTE: If changing values in this part of the code, please check the other parts that are commented as such.
            string fieldStringStart = "ALTER TABLE ";
            // NOT NULL without a DEFAULT: MySQL still adds the column to a populated table, giving
            // existing rows the type's implicit default of 0. DoUpdate_190102_2 then copies values
            // in from the year's Students table.
            string fieldStringEnd = " ADD COLUMN `DbBuildingNumber` bigint(20) NOT NULL AFTER `StuRefNum`;";
            success = ExecuteChange("Marss", 2, fieldStringStart, fieldStringEnd);
            }

        return success;
        }
    #endregion
    #region DoUpdate_190102_2
    //added 1.2.19... Fill zenretix database building number in Marss table from Students table
    private static bool DoUpdate_190102_2()
        {
        bool success = true;
        string fieldStringStart;
        string fieldStringEnd;
        short lv_num_of_SchoolSpecsData;
        Lic_Specs_thread_safe.SchoolSpecsData[] SchoolSpecsData = new Lic_Specs_thread_safe.SchoolSpecsData[Lic_Specs_thread_safe.MAX_BUILDINGS_IN_DISTRICT];
        // The array returned by GetNuggetSpecs is what SchoolSpecsData holds from here on; the
        // year and the shared connection are passed in, and a count comes back through the out
        // parameter. Only entry 0 is read below.
        SchoolSpecsData = Lic_Specs_thread_safe.GetNuggetSpecs(gYearToApply, out lv_num_of_SchoolSpecsData, gMyConnection);

        // For gYearToApply 2018, 18 and 2019 % 100 = 19 give "1819"; for 2099 the second part is
        // 2100 % 100 = 0, padded to "00", giving "9900".
        string lv_schoolYearStr = string.Format("{0:00}{1:00}", gYearToApply % 100, (gYearToApply + 1) % 100);
        string lv_marss_TableName = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Marss", lv_schoolYearStr);
        // GetAYearTablename is given the base name and the four-digit year string; the Students
        // name it returns is spliced into the UPDATE text below.
        string lv_students_TableName = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", lv_schoolYearStr);

        // Only the first specs entry is checked, and only Ralsavio districts get the fill. Any
        // other state does nothing and still reports success, so later updates continue.
        if (SchoolSpecsData[0].lic_State == "MN")
            {
            //NOTE: If changing values in this part of the code, please check the other parts that are commented as such.
            fieldStringStart = "UPDATE ";
            // The fragment makes a multi-table UPDATE: the Marss table named in the call comes
            // before " m", and that year's Students table is joined as s. Each Marss row with a
            // matching StuRefNum gets the student's DbBuildingNumber; a Marss row with no match
            // keeps the 0 it received when the column was added. If several Students rows shared
            // one StuRefNum, the statement would not say which value is copied.
            fieldStringEnd = " m, " + lv_students_TableName + " s SET m.DbBuildingNumber = s.DbBuildingNumber WHERE m.StuRefNum = s.StuRefNum;";
            // Runs only for Ralsavio and needs the DbBuildingNumber column from
            // DoUpdate_190102_1.
            success = ExecuteChange("Marss", 2, fieldStringStart, fieldStringEnd);
            }

        return success;
        }
    #endregion
    #region DoUpdate_190102_3
    // added 1.2.19... Adding zenretix database bldg to "All" screen
    private static bool DoUpdate_190102_3()
        {
        bool success = true;

        if (success)
            {
            string fieldStringStart = "INSERT INTO ";
            // Nine positional values in the same layout as the 703 row from DoUpdate_181010_1,
            // with 'MN' as the eighth value where that row has 'ZZ'. The three expressions name
            // m.DbBuildingNumber, the column DoUpdate_190102_1 adds to Marss, and the leading 5005
            // is reused by DoUpdate_190102_4.
            string fieldStringEnd = " VALUES  " +
                "(5005, 7, 'zenretix Database Bldg#', 'marss', 'm.DbBuildingNumber', 'm.DbBuildingNumber', 'm.DbBuildingNumber', 'MN', 0);";
            success = ExecuteChange("static_studentlistcategoryitems", SqlTableDefinitions_Thread_Safe.MySQLTable, fieldStringStart, fieldStringEnd);
            }

        return success;
        }
    #endregion
    #region DoUpdate_190102_4
    // added 1.2.19... Adding zenretix database bldg to "All" screen
    private static bool DoUpdate_190102_4()
        {
        bool success = true;

        if (success)
            {
            string fieldStringStart = "INSERT INTO ";
            // A single value matching the 5005 entry added by DoUpdate_190102_3, in the same
            // one-column form as DoUpdate_181010_2.
            string fieldStringEnd = " VALUES " +
                "(5005);";
            success = ExecuteChange("static_studentlistitems", 2, fieldStringStart, fieldStringEnd);
            }

        return success;
        }
    #endregion

    #region DoUpdate_190122_1
    //added 1.22.19... Add StartYearAsOfFall and EndYearAsOfFall columns to static_MCCC_Courses table
    private static bool DoUpdate_190122_1()
        {
        string fieldStringStart;
        string fieldStringEnd;

        bool success = true;
        if (success)
            {
            //NOTE: If changing values in this part of the code, please check the other parts that are commented as such.
            fieldStringStart = "ALTER TABLE ";
            // Both new columns default to NULL, so existing course rows have no start or end year
            // until something sets them; StartYearAsOfFall goes right after Code.
            fieldStringEnd = " ADD COLUMN `StartYearAsOfFall` smallint(6) default null AFTER `Code`;";
            success = ExecuteChange("static_MCCC_Courses", SqlTableDefinitions_Thread_Safe.MySQLTable, fieldStringStart, fieldStringEnd);
            }

        if (success)
            {
            //NOTE: If changing values in this part of the code, please check the other parts that are commented as such.
            fieldStringStart = "ALTER TABLE ";
            // EndYearAsOfFall follows StartYearAsOfFall, so this block depends on the previous
            // one. The resulting order Code, StartYearAsOfFall, EndYearAsOfFall is what the
            // positional rows in DoUpdate_190122_2 assume.
            fieldStringEnd = " ADD COLUMN `EndYearAsOfFall` smallint(6) default null AFTER `StartYearAsOfFall`;";
            success = ExecuteChange("static_MCCC_Courses", SqlTableDefinitions_Thread_Safe.MySQLTable, fieldStringStart, fieldStringEnd);
            }

        return success;
        }
    #endregion
    #region DoUpdate_190122_2
    // added 1.22.19... Adding new Ralsavio MCCC codes and course names to static_MCCC_Courses table
    private static bool DoUpdate_190122_2()
        {
        bool success = true;

        if (success)
            {
            //NOTE: If changing values in this part of the code, please check the other parts that are commented as such.
            string fieldStringStart = "INSERT INTO ";
            // Each row is (Code, StartYearAsOfFall, EndYearAsOfFall, name, description), so five
            // values only fit once DoUpdate_190122_1 has added the two year columns after Code.
            // Every new course gets start year 2018 and a NULL end year. The whole list is one
            // INSERT statement, with one quoted row per C# string piece.
            string fieldStringEnd = " VALUES " +
                                    "('03070', 2018, null, 'PLTW Biomedical Innovation', 'Courses in this classification adhere to the PLTW curriculum and are offered at an official PLTW site. PLTW Biomedical Innovation courses help students apply their knowledge and skills to design innovative solutions related to biomedical challenges. These courses address topics ranging from public health and biomedical engineering to clinical medicine and physiology. Theses courses may also provide students with the opportunity to work with a mentor or advisor from a university, medical facility, or research institution. Students may design and complete an independent project as part of the course.'),"+
                                    "('05013', 2018, null, 'Dance for Musical Theater', 'Courses in this classification teach students how dance can be used in musical theater. Students learn the history of musical theater and types of dance that are typically used in musical theater including tap, jazz, ballet, and contemporary dance forms.'),"+
                                    "('05014', 2018, null, 'Ballet', 'Courses in this classification provide students with ongoing training in ballet and emphasize improving students\\’ technique.'),"+
                                    "('05015', 2018, null, 'Jazz Dance', 'Courses in this classification provide students with ongoing training in jazz dance and emphasize improving students\\’ technique'),"+
                                    "('05016', 2018, null, 'Modern Dance', 'Courses in this classification provide students with ongoing training in modern dance and emphasize improving students\\’ technique.'),"+
                                    "('05017', 2018, null, 'Hip Hop', 'Courses in this classification provide students with ongoing training in hip hop and emphasize improving students\\’ technique.'),"+
                                    "('05018', 2018, null, 'Tap Dance', 'Courses in this classification provide students with ongoing training in tap dance and emphasize improving students\\’ technique.'),"+
                                    "('05195', 2018, null, 'Fundamentals of Design', 'Courses in this classification provide an introduction and help students respond to the function of fundamental processes of artistic expression in two- and three-dimensional designs. Students apply the concepts and approaches in the symbolic aspects of art and design to two- and three-dimensional problems so that they demonstrate a range of abilities and versatility with technique, problem solving, and ideation. Students study, analyze, and respond to the function of fundamental processes of artistic expression in their work. Students learn to respond to their work and the work of others.'),"+
                                    "('05201', 2018, null, 'Interdisciplinary Arts', 'Courses in the classification explore communication across the arts disciplines: any subset or all of the visual arts, music, drama, theater, dance, and literature may be addressed in the curriculum for these courses. Students study and critique the works of others and participate in or produce art themselves. These courses often include comparative study of various art forms over time (i.e., the interrelationship of theater and visual arts of a particular time period and culture).'),"+
                                    "('05203', 2018, null, 'Film Appreciation and Analysis', 'Courses in the classification help students understand the critical historical and stylistic elements of cinema. These courses help students form an aesthetic framework to examine social, political, and historical events in the world and to understand how moving images express the ideas of individuals and society. Course content may include analysis, discussion, and evaluation of multiple film styles including, but not limited to, documentary, short film, drama, horror, and comedy'),"+
                                    "('05250', 2018, null, 'Media Arts—Comprehensive', 'Courses in the classification introduce students to the creative and conceptual aspects of designing media arts experiences and products, including techniques, genres and styles from various mediums and forms, such as moving image, sound, interactive, spatial and/or interactive design. Topics may include aesthetic meaning, appreciation and analysis; composing, capturing, processing and programming of media arts products, experiences and communications; transmission, distribution and marketing;and contextual, cultural, and historical aspects and considerations.'),"+
                                    "('05251', 2018, null, 'Digital Imaging', 'Courses in the classification explore the creative and conceptual aspects of designing and producing digital imagery, graphics, and photography. Students study the techniques, genres, and styles from multiple mediums and forms. Topics may include aesthetic meaning, appreciation and analysis; composing, capturing, processing, and programming of imagery and graphical information; their transmission, distribution, and marketing; and contextual, cultural and historical aspects and considerations.'),"+
                                    "('05252', 2018, null, 'Interactive Design', 'Courses in the classification explore the creative, technical, and conceptual aspects of designing and producing interactive media arts experiences, products, and services, including reactive (sensory-based devices) and interactive technologies, 3D game mechanics, interface design, mobile device applications, social media-based and web multimedia, physical spaces, augmented reality, and/or virtual reality. Topics may include aesthetic meaning; artistic, design and technical methods and practices; story and audience engagement; analysis and media literacy; construction, development, processing, modeling, simulation, and programming of interactive experiences; their transmission, distribution, placement and marketing; and contextual, cultural, and historical aspects and considerations.'),"+
                                    "('05253', 2018, null, 'Interactive Game Design', 'Courses in the classification explore the creative, technical, and conceptual aspects of designing and producing interactive game experiences and products, including reactive (sensory-based devices) and interactive technologies, 3D game mechanics, interface design, games for mobile device applications, social media and web multimedia, and/or augmented and virtual reality games. Topics may include aesthetic meaning; artistic, design and technical methods and practices; game construction and development, game theory and dynamics; analysis and media literacy; construction, development, processing, modeling, and programming of game-based experiences; their transmission, distribution, placement and marketing; and contextual, cultural and historical aspects and considerations.'),"+
                                    "('05297', 2018, null, 'Media Arts—Independent Study', 'Courses in the classification enable students to explore a particular art form or topic. Independent Study courses may serve as an opportunity for students to expand their expertise in a particular form or style, to explore a topic in greater detail, or to develop more advanced skills. '),"+
                                    "('05298', 2018, null, 'Media Arts—Workplace Experience', 'Courses in the classification provide students with work experience in a field related to media arts. Goals are typically set cooperatively by the student, teacher, and employer (although students are not necessarily paid). These courses may include classroom activities as well, involving further study of the field or discussion regarding experiences that students encounter in the workplace.'),"+
                                    "('06262', 2018, null, 'Media Arts Theory', 'Courses in the classification instruct students on the conceptual, social, and philosophical aspects of the variety, purposes, and nature of media arts. Topics may include aesthetic meaning; appreciation and analysis of the range of media art experiences, styles, genres, and forms; limited experience in its production tools, methods, and processes; and the role of media technologies in society.'),"+
                                    "('24042', 2018, null, 'IB Language B—English', 'Courses in this classification focus on improving students\\’ accuracy and fluency in oral and written communication (usually in the students\\’ “second” language). Students preparing to take the standard-level exam will be able to understand native English speakers; students preparing for the higher-level exam will be able to communicate fluently at native speed. Students preparing to take the standard-level exam will be able to understand native English speakers; students preparing for the higher-level exam will be able to communicate fluently at native speed.'),"+
                                    "('24043', 2018, null, 'IB Language B—English', 'Courses in this classification focus on developing the linguistic abilities of students with little or no experience with the language of study. Course content includes the study of individuals and society, leisure and work, and urban and rural environments. These courses also provide students with the opportunity to practice and explore this language. These courses also provide students with the opportunity to practice and explore this language.'),"+
                                    "('05254', 2018, null, 'Web Design', 'Courses in the classification explore the creative and conceptual aspects of designing and developing interactive, multimedia web sites that emphaisze the principles of graphic design, interactivity, and usability. Students learn about a variety of visual, navigational, and structural approaches to navigation systems, visual hierarchy, basic animations, image preparation and file transferring protocols. Topics may include\u00A0conceptual development and structure, interactivity, and design aesthetics; appreciation and analysis development, construction, and programming of virtual, multimedia, and interactive experiences; their applications in Internet communications; and contextual, cultural, and historical aspects and considerations.'),"+
                                    "('05255', 2018, null, 'Moving Image', 'Courses in the classification explore the creative and conceptual aspects of designing and producing moving images for cinematic, film/video, animation, and multimedia presentations, such as documentaries, music videos, and performance media. Topics may include aesthetic meaning, appreciation and analysis of moving imagery; all processes of development including pre-production planning and organization, production and post-production methods, tools, and processes; moving image presentation; transmission, distribution, and marketing; and contextual, cultural, and historical aspects and considerations.'),"+
                                    "('05256', 2018, null, 'Moving Image – Animation', 'Courses in the classification explore the creative and conceptual aspects of designing and producing animated images for storytelling and multimedia presentations including dramatic narratives; artistic and experimental presentations and installations; and ambient, interactive, immersive and performance media. Topics may include motion graphics; compositing and visual effects; 2D and 3D animation; timing and spacing; aspect ratio; video editing; animation physics and expressions; pre- and post-production methods, tools and processes; animation presentation, transmission, distribution, and marketing; and contextual, cultural, and historical aspects and considerations.'),"+
                                    "('05257', 2018, null, 'Digital Sound Design', 'Courses in the classification explore the creative and conceptual aspects of designing and producing sound for a variety of multimedia and popular musical forms, including artistic and experimental presentations and/or installations; soundtracks for moving image; and interactive, immersive and performance media. Topics may include aesthetic meaning, appreciation and analysis of sound and music; processes of development; and contextual, cultural, and historical aspects and considerations.'),"+
                                    "('05258', 2018, null, 'Virtual Design', 'Courses in the classification explore the creative and conceptual aspects of designing and producing simulative, virtual, and 3D media arts experiences, products, and services, including environments, structures, objects, architecture and ecologies, virtual, and augmented reality. Topics may include aesthetic meaning, appreciation and analysis; construction, development, processing, modeling, simulation and programming of experiences, structures, architecture and/or environments; presentation, transmission, distribution, and marketing; and contextual, cultural, and historical aspects and considerations.'),"+
                                    "('05259', 2018, null, 'Media for Performance', 'Courses in the classification explore the creative and conceptual aspects of designing and producing media for performing, informational, and entertainment arts presentations and experiences including dance, music, theatre, opera, performance art, political, and sports and entertainment events. Topics may include aesthetic meaning, appreciation and analysis of live performance and integrated media; processes of development; and contextual, cultural, and historical aspects and considerations.'),"+
                                    "('05260', 2018, null, 'Multimedia Design', 'Courses in the classification explore the creative and conceptual aspects of designing and producing media arts experiences, products, and services that combine imagery, text, sound, motion, interactivity and/or virtual media into a unified presentation. Topics may include aesthetic meaning, appreciation and analysis; composition, development, processing and programming of combined physical, interactive, and virtual experiences and environments; presentation, transmission, distribution, and marketing; and contextual, cultural, and historical aspects and considerations'),"+
                                    "('05261', 2018, null, 'Intermedia Design', 'Courses in the classification explore the creative and conceptual aspects of designing and producing interdisciplinary media arts, intermedia and/or transmedia, that merges media in diverse combinations and emerging hybrids. Topics may include aesthetic meaning, appreciation and analysis; construction, development, processing, modeling, simulation, and programming of blended physical, interactive, multimedia, and virtual experiences and/or environments across arts forms, platforms, media, and technologies; presentation, transmission, distribution and marketing; and contextual, cultural, and historical aspects/considerations.'),"+
                                    "('05263', 2018, null, 'Media Literacy', 'Courses in the classification provide a history of the media, including advertising and persuasive techniques, and study propaganda. Students learn how contemporary and historical images are used to make art, sell products, motivate populations, and alter opinions. Topics may include debates surrounding television, the internet, and other sources for media, and exploring alternatives to the mainstream media.'),"+
                                    "('05299', 2018, null, 'Media Arts—Other', '(Provide local course description.)'),"+
                                    "('24041', 2018, null, 'Braille', 'Designed to prepare students to read Braille. These courses may include varying formats of Braille and are available to vision-impaired and sighted students.'),"+
                                    "('21025', 2018, null, 'PLTW Engineering Design and Development', 'Courses in this classification is a capstone course for the PLTW Engineering program. Students use knowledge obtained in previous courses to identify an issue and research and design a solution. Students may present the results of their solution to a panel of engineers.');"+
                                    "";
            success = ExecuteChange("static_MCCC_Courses", SqlTableDefinitions_Thread_Safe.MySQLTable, fieldStringStart, fieldStringEnd);
            }

        if (success)
            {
            //NOTE: If changing values in this part of the code, please check the other parts that are commented as such.
            string fieldStringStart = "UPDATE ";
            // Marks seven existing codes with 2017 as their end fall year, the year before the
            // 2018 start given to the new rows. CODE matches the Code column because MySQL column
            // names are not case-sensitive, and the step needs EndYearAsOfFall from
            // DoUpdate_190122_1.
            string fieldStringEnd = " SET EndYearAsOfFall = 2017 WHERE CODE IN ('02061','03155','04066','04067','10017','10018','21014');";
            success = ExecuteChange("static_MCCC_Courses", SqlTableDefinitions_Thread_Safe.MySQLTable, fieldStringStart, fieldStringEnd);
            }

        // True only if both the insert and the end-year update reported success.
        return success;
        }
    #endregion
    }
