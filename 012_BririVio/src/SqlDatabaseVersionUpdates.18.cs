/*
 * Schema and reference-data upgrade steps for a MySQL database. Each private static method returns
 * true only while every statement it issued succeeded. A local success flag starts true, and each
 * step runs only if that flag is still set, so the first failure skips the rest of that method's
 * steps but leaves earlier ones applied. Every step hands ExecuteChange a table name, a number,
 * and a leading and trailing SQL fragment written so that the table name fits between them. Some
 * steps read the shared fields gYearToApply and gBuildingsList to decide whether to run, or to
 * which tables. Within a method the order matters wherever a later statement uses a column or row
 * that an earlier one creates or closes.
 */
using System;
using System.Web;
using System.Data;

using RenteRio;

public partial class SqlDatabaseVersionUpdates
{

    /// <summary>
    /// Repoints two student-list category items, 2411 and 2416, at the ProgramName column of two
    /// aliases, pt_c and pt_n. Each item needs three columns changed (display, filter and sort),
    /// and each change is its own statement. A failure part-way can therefore leave an item with,
    /// for example, a new display column but its old filter column.
    /// </summary>
    private static bool DoUpdate_210525_1()
    {
        bool success = true;
        string temp1 = "";
        string temp2 = "";


        if (success)
        {
            temp1 = "UPDATE ";
            // Inside a C# verbatim string the backslash is kept as written, so the SQL receives \'
            // and reads it as a quote inside the literal. The stored value becomes
            // pt_c.ProgramName AS 'CCEP', ready to be placed into a select list.
            temp2 = @" SET DisplayColumnName = 'pt_c.ProgramName AS \'CCEP\'' WHERE CategoryItemId = 2411; ";
            success = ExecuteChange("static_studentlistcategoryitems", 1, temp1, temp2);
        }

        if (success)
        {
            temp1 = "UPDATE ";
            temp2 = @" SET FilterColumnName = 'pt_c.ProgramName' WHERE CategoryItemId = 2411; ";
            success = ExecuteChange("static_studentlistcategoryitems", 1, temp1, temp2);
        }

        if (success)
        {
            temp1 = "UPDATE ";
            temp2 = @" SET OrderByColumn = 'pt_c.ProgramName' WHERE CategoryItemId = 2411; ";
            success = ExecuteChange("static_studentlistcategoryitems", 1, temp1, temp2);
        }

        if (success)
        {
            temp1 = "UPDATE ";
            temp2 = @" SET DisplayColumnName = 'pt_n.ProgramName AS \'NCCEP\'' WHERE CategoryItemId = 2416; ";
            success = ExecuteChange("static_studentlistcategoryitems", 1, temp1, temp2);
        }

        if (success)
        {
            temp1 = "UPDATE ";
            temp2 = @" SET FilterColumnName = 'pt_n.ProgramName' WHERE CategoryItemId = 2416; ";
            success = ExecuteChange("static_studentlistcategoryitems", 1, temp1, temp2);
        }

        if (success)
        {
            temp1 = "UPDATE ";
            temp2 = @" SET OrderByColumn = 'pt_n.ProgramName' WHERE CategoryItemId = 2416; ";
            success = ExecuteChange("static_studentlistcategoryitems", 1, temp1, temp2);
        }

        return success;
    }

    /// <summary>
    /// Adds a short code column and fills it from the long ProgramType text. The two statements
    /// must run in this order, since the UPDATE writes to the column the ALTER creates.
    /// </summary>
    private static bool DoUpdate_210525_2()
    {
        bool success = true;
        string temp1 = "";
        string temp2 = "";


        if (success)
        {
            temp1 = "ALTER TABLE ";
            temp2 = @" ADD COLUMN ProgramCode varchar(20) DEFAULT NULL AFTER ProgramType;";
            success = ExecuteChange("static_programs_cte_careerEducationProgram_ralvobex_wi", 1, temp1, temp2);
        }

        if (success)
        {
            temp1 = "UPDATE ";
            // Example: a row whose ProgramType is 'Career and Technical Education' gets 'CTE'. Any
            // type not listed, and a NULL ProgramType (every equality test with NULL fails), falls
            // to ELSE and gets an empty string. With no WHERE clause, every row is written, so no
            // row keeps the column's default NULL.
            temp2 = @" SET ProgramCode = (CASE " +
                    @" WHEN ProgramType = 'Certified Career Education Program' THEN 'CCEP' " +
                    @" WHEN ProgramType = 'Non Certified Career Education Program' THEN 'NCCEP' " +
                    @" WHEN ProgramType = 'Career and Technical Education' THEN 'CTE' " +
                    @" WHEN ProgramType = 'State Endorsed Regional Career Pathway Program' THEN 'SERCPP' " +
                    @" ELSE '' END);";
            success = ExecuteChange("static_programs_cte_careerEducationProgram_ralvobex_wi", 1, temp1, temp2);
        }

        return success;
    }



    /// <summary>
    /// Adds code 38 to two tables through positional VALUES lists. Each statement therefore depends
    /// on its table having exactly that many columns in that order. The second row carries the same
    /// 38 as the first.
    /// </summary>
    private static bool DoUpdate_210527_1()
    {
        bool success = true;
        string temp1 = "";
        string temp2 = "";


        if (success)
        {
            temp1 = "INSERT INTO ";
            temp2 = @" VALUES (  38, 'Vision Spot Screener', 'Left', 0, 'Right', 0, 1 );";
            success = ExecuteChange("static_healthhistorycodes", 1, temp1, temp2);
        }

        if (success)
        {
            temp1 = "INSERT INTO ";
            temp2 = @" VALUES (  38,0,0);";
            success = ExecuteChange("healthaccessibility", 1, temp1, temp2);
        }

        return success;
    }

    /// <summary>
    /// Redefines the ID column with AUTO_INCREMENT while keeping its name; CHANGE COLUMN repeats
    /// the name because its syntax takes the old and new names. MySQL accepts AUTO_INCREMENT only
    /// on a column that is part of a key.
    /// </summary>
    private static bool DoUpdate_210527_10()
    {
        bool success = true;
        string temp1 = "";
        string temp2 = "";


        if (success)
        {
            temp1 = "ALTER TABLE ";
            temp2 = @" CHANGE COLUMN `IncomingStudentSubmissionHealthCustomFieldsID` `IncomingStudentSubmissionHealthCustomFieldsID` INT(11) NOT NULL AUTO_INCREMENT; ";
            success = ExecuteChange("IncomingStudentSubmissionsHealthCustomFields", 2, temp1, temp2);
        }

        return success;
    }





    

    /// <summary>
    /// Splits one column into three. The rename has to come first, because it frees the name
    /// DeviceAccess, which the second statement then adds again as a new column. Existing values
    /// stay under DeviceProviderAndAccess, and both new columns start as NULL for every row.
    /// </summary>
    private static bool DoUpdate_210528_2()
    {
        bool success = true;
        string temp1 = "";
        string temp2 = "";

        if (success)
        {
            temp1 = "ALTER TABLE ";
            temp2 = @" CHANGE COLUMN `DeviceAccess` `DeviceProviderAndAccess`  varchar(10) DEFAULT null; ";
            success = ExecuteChange(SqlTableDefinitions_Thread_Safe.Table_DigitalEquity_RalvoBex, 1, temp1, temp2);
        }

        if (success)
        {
            temp1 = "ALTER TABLE ";
            // Both columns are added in one ALTER, with the second placed after the first. This
            // works because the clauses of a single ALTER apply in the order written.
            temp2 = @" ADD COLUMN DeviceProvider varchar(10) DEFAULT null AFTER `DeviceProviderAndAccess`, " +
                    @" ADD COLUMN DeviceAccess varchar(10) DEFAULT null AFTER `DeviceProvider`;";
            success = ExecuteChange(SqlTableDefinitions_Thread_Safe.Table_DigitalEquity_RalvoBex, 1, temp1, temp2);
        }

        return success;
    }

    /// <summary>
    /// Renames an existing table instead of creating one, so its rows are kept. The table named by
    /// Table_Static_DeviceAccess_RalvoBex_old is the one altered, and it ends up under the name
    /// held in Table_Static_DeviceProviderAndAccess_RalvoBex. MySQL refuses the rename if a table
    /// with the target name already exists.
    /// </summary>
    private static bool DoUpdate_210528_3()
    {
        bool success = true;
        string temp1 = "";
        string temp2 = "";
        string endingTableName = SqlTableDefinitions_Thread_Safe.Table_Static_DeviceAccess_RalvoBex_old;
        string startingTableName = SqlTableDefinitions_Thread_Safe.Table_Static_DeviceProviderAndAccess_RalvoBex;

        if (success)
        {
            temp1 = "ALTER TABLE ";
            temp2 = @" RENAME TO " + startingTableName + ";";
            success = ExecuteChange(endingTableName, 1, temp1, temp2);
        }

        return success;
    }

    /// <summary>
    /// Rebuilds a two-column lookup table from scratch: drop it if present, create it, then seed
    /// four rows. Dropping first lets the step run again without the CREATE failing on an existing
    /// table or the INSERT hitting duplicate Code keys. Any rows added to the table by other means
    /// are lost each time it runs.
    /// </summary>
    private static bool DoUpdate_210528_4()
    {
        bool success = true;
        string temp1 = "";
        string temp2 = "";

        if (success)
        {
            temp1 = "DROP TABLE IF EXISTS ";
            temp2 = @";";
            success = ExecuteChange(SqlTableDefinitions_Thread_Safe.Table_Static_DeviceProviderOnly_RalvoBex, 1, temp1, temp2);
        }

        if (success)
        {
            temp1 = "CREATE TABLE ";
            temp2 = @" ( " +
                    @" `Code` varchar(10) NOT NULL, " +
                    @" `Description` varchar(50) NOT NULL, " +
                    @" PRIMARY KEY (`Code`) " +
                    @" ) ENGINE=InnoDB DEFAULT CHARSET=latin1;";
            success = ExecuteChange(SqlTableDefinitions_Thread_Safe.Table_Static_DeviceProviderOnly_RalvoBex, 1, temp1, temp2);
        }

        if (success)
        {
            temp1 = "INSERT INTO ";
            // Code is the primary key, so the four codes listed here must stay distinct. A row
            // that repeated one of them would make the whole multi-row insert fail.
            temp2 = @" VALUES " +
                    @" ('','Not Specified'), " +
                    @" ('Personal','Personal'), " +
                    @" ('School','School'), " +
                    @" ('Other','Other'); ";
            success = ExecuteChange(SqlTableDefinitions_Thread_Safe.Table_Static_DeviceProviderOnly_RalvoBex, 1, temp1, temp2);
        }

        return success;
    }

    /// <summary>
    /// Uses the same drop, create and seed sequence as DoUpdate_210528_4, this time for the access
    /// lookup table with its own four codes.
    /// </summary>
    private static bool DoUpdate_210528_5()
    {
        bool success = true;
        string temp1 = "";
        string temp2 = "";

        if (success)
        {
            temp1 = "DROP TABLE IF EXISTS ";
            temp2 = @";";
            success = ExecuteChange(SqlTableDefinitions_Thread_Safe.Table_Static_DeviceAccessOnly_RalvoBex, 1, temp1, temp2);
        }

        if (success)
        {
            temp1 = "CREATE TABLE ";
            temp2 = @" ( " +
                    @" `Code` varchar(10) NOT NULL, " +
                    @" `Description` varchar(50) NOT NULL, " +
                    @" PRIMARY KEY (`Code`) " +
                    @" ) ENGINE=InnoDB DEFAULT CHARSET=latin1;";
            success = ExecuteChange(SqlTableDefinitions_Thread_Safe.Table_Static_DeviceAccessOnly_RalvoBex, 1, temp1, temp2);
        }

        if (success)
        {
            temp1 = "INSERT INTO ";
            temp2 = @" VALUES " +
                    @" ('','Not Specified'), " +
                    @" ('Shared','Shared'), " +
                    @" ('NotShared','Not Shared'), " +
                    @" ('Unknown','Unknown'); ";
            success = ExecuteChange(SqlTableDefinitions_Thread_Safe.Table_Static_DeviceAccessOnly_RalvoBex, 1, temp1, temp2);
        }

        return success;
    }
        /// <summary>
        /// Adds one row to the internet-access lookup table using a three-value positional list.
        /// There is no drop or delete first, so a second run meets the row already present.
        /// </summary>
        private static bool DoUpdate_210528_6()
    {
        bool success = true;
        string temp1 = "";
        string temp2 = "";

        if (success)
        {
            temp1 = "INSERT INTO ";
            temp2 = @" VALUES " +
                    @" ('Unknown','Unknown','Unknown');";
            success = ExecuteChange(SqlTableDefinitions_Thread_Safe.Table_Static_InternetAccessTypeInResidence_RalvoBex, 1, temp1, temp2);
        }

        return success;
    }




    

    /// <summary>
    /// Renames program 1051 in the career education program table, matching on ProgramID given as a
    /// string.
    /// </summary>
    private static bool DoUpdate_210602_1()
    {
        bool success = true;
        string temp1 = "";
        string temp2 = "";


        if (success)
        {
            temp1 = "UPDATE ";
            temp2 = @" SET ProgramName = 'Internship/Local co-op' WHERE ProgramID = '1051';";
            success = ExecuteChange("static_programs_cte_careerEducationProgram_ralvobex_wi", 1, temp1, temp2);
        }

        return success;
    }

    /// <summary>
    /// Applies the same name in the section programs table, where the matching column is
    /// ProgramCode instead of ProgramID.
    /// </summary>
    private static bool DoUpdate_210602_2()
    {
        bool success = true;
        string temp1 = "";
        string temp2 = "";


        if (success)
        {
            temp1 = "UPDATE ";
            temp2 = @" SET ProgramName = 'Internship/Local co-op' WHERE ProgramCode = '1051';";
            success = ExecuteChange("static_studentSectionPrograms_WI", 1, temp1, temp2);
        }

        return success;
    }

    /// <summary>
    /// Adds two initiatives whose last two values are 2019 and NULL, then sets EndYearAsOfSpring on
    /// three older codes. The updates touch only rows already holding those codes; a listed code
    /// with no row is not an error and is simply not changed.
    /// </summary>
    private static bool DoUpdate_210602_3()
    {
        bool success = true;
        string temp1 = "";
        string temp2 = "";


        if (success)
        {
            temp1 = "INSERT INTO ";
            temp2 = @" VALUES " +
                    @" ('CEM','Classroom Engagement','Classroom Engagement','http://www.mncoe.org/state-innovations/',2019,null), " +
                    @"('PYRAMID','Pyramid Model','Pyramid Model','https://challengingbehavior.cbcs.usf.edu/index.html',2019,null);";
            success = ExecuteChange("static_earlyeducationsitebasedinitiatives_mn", 1, temp1, temp2);
        }

        if (success)
        {
            temp1 = "UPDATE ";
            temp2 = @" SET EndYearAsOfSpring = 2019 WHERE InitiativeCode IN ('MTSS','TACSEI');";
            success = ExecuteChange("static_earlyeducationsitebasedinitiatives_mn", 1, temp1, temp2);
        }
        
        if (success)
        {
            temp1 = "UPDATE ";
            temp2 = @" SET EndYearAsOfSpring = 2020 WHERE InitiativeCode IN ('FGRBI');";
            success = ExecuteChange("static_earlyeducationsitebasedinitiatives_mn", 1, temp1, temp2);
        }

        return success;
    }
    
    /// <summary>
    /// Redefines ServiceHours as an unsigned float with seven digits in all, one of them after the
    /// point. The largest value it can hold is 999999.9, and rows inserted without a value get 0.0.
    /// </summary>
    private static bool DoUpdate_210602_4()
    {
        bool success = true;
        string temp1 = "";
        string temp2 = "";


        if (success)
        {
            temp1 = "ALTER TABLE ";
            temp2 = @" CHANGE COLUMN `ServiceHours` `ServiceHours` float(7,1) unsigned DEFAULT 0.0;";
            success = ExecuteChange("SpecialEdHistory", 1, temp1, temp2);
        }

        return success;
    }

    /// <summary>
    /// Sets an end year on the single curriculum code ECFE; all other curricula keep their current
    /// end years.
    /// </summary>
    private static bool DoUpdate_210602_9()
    {
        bool success = true;
        string temp1 = "";
        string temp2 = "";

        if (success)
        {
            temp1 = "UPDATE  ";
            temp2 = @" SET EndYearAsOfFall = 2019 WHERE CurriculumCode = 'ECFE'";
            success = ExecuteChange("static_earlyeducationcurriculum_mn", 1, temp1, temp2);
        }

        return success;
    }

    /// <summary>
    /// Adds program type K with two empty trailing values in a positional list.
    /// </summary>
    private static bool DoUpdate_210602_10()
    {
        bool success = true;
        string temp1 = "";
        string temp2 = "";

        if (success)
        {
            temp1 = "INSERT INTO ";
            temp2 = @" VALUES ('K','Kindergarten','','');";
            success = ExecuteChange("static_earlyeducationprogramtype_mn", 1, temp1, temp2);
        }

        return success;
    }




    /// <summary>
    /// Adds two nullable columns to the digital equity table, placing the second directly after the
    /// first within the same ALTER.
    /// </summary>
    private static bool DoUpdate_210606_1()
    {
        bool success = true;
        string temp1 = "";
        string temp2 = "";


        if (success)
        {
            temp1 = "ALTER TABLE ";
            temp2 = @" ADD COLUMN InternetAccessInResidenceYesNo varchar(10) DEFAULT null AFTER `InternetAccessInResidence`, " +
                    @" ADD COLUMN InternetBarrier varchar(20) DEFAULT null AFTER `InternetAccessInResidenceYesNo`;";
            success = ExecuteChange(SqlTableDefinitions_Thread_Safe.Table_DigitalEquity_RalvoBex, 1, temp1, temp2);
        }

        return success;
    }



    /// <summary>
    /// Replaces the test codes of category 135. Deleting first means the insert installs the
    /// complete set rather than adding to rows already there, so running the step again leaves the
    /// same ten rows. Unlike most inserts here, this one lists its columns, so it does not depend
    /// on the table's column order.
    /// </summary>
    private static bool DoUpdate_210623_1()
    {
        bool success = true;
        string temp1 = "";
        string temp2 = "";


        if (success)
        {
            temp1 = "DELETE FROM ";
            temp2 = @" WHERE CategoryNumber = '135';";
            success = ExecuteChange("Static_TestCodes", 1, temp1, temp2);
        }

        if (success)
        {
            temp1 = "INSERT INTO ";
            // Each row pairs a TestID with a SubjectArea letter. For example, the reading rows
            // 03100300 and 03100310 carry 'R', while the listening and speaking rows all carry
            // 'LA'.
            temp2 = @"  " +
                    @" (TestID, CategoryNumber, TestName, Description, IsGradStatus, TestGroup, RecordType, SubjectArea) VALUES " +
                    @" ('03100100', 135, 'ELPA21 Summative ScaleScore', '', false, 'ELPA21', 0, " +
                    @" 'C'), " +
                    @" ('03100110', 135, 'ELPA21 Summative ComprehensionScaleScore', '', false, 'ELPA21', 0, " +
                    @"'C'), " +
                    @" ('03100200', 135, 'Listening ScaleScore', '', false, 'ELPA21', 0, " +
                    @" 'LA'), " +
                    @" ('03100210', 135, 'Listening PerformanceLevel', '', false, 'ELPA21', 0, " +
                    @" 'LA'), " +
                    @" ('03100300', 135, 'Reading ScaleScore', '', false, 'ELPA21', 0, " +
                    @" 'R'), " +
                    @" ('03100310', 135, 'Reading PerformanceLevel', '', false, 'ELPA21', 0, " +
                    @" 'R'), " +
                    @" ('03100400', 135, 'Speaking ScaleScore', '', false, 'ELPA21', 0, " +
                    @" 'LA'), " +
                    @" ('03100410', 135, 'Speaking PerformanceLevel', '', false, 'ELPA21', 0, " +
                    @" 'LA'), " +
                    @" ('03100500', 135, 'Writing ScaleScore', '', false, 'ELPA21', 0, " +
                    @" 'W'), " +
                    @" ('03100510', 135, 'Writing PerformanceLevel', '', false, 'ELPA21', 0, " +
                    @" 'W'); ";
            success = ExecuteChange("Static_TestCodes", 1, temp1, temp2);
        }

        return success;
    }
    
    /// <summary>
    /// Adds a nullable payment ID column to Contacts, placed after FeesCustomerPaymentID; the ALTER
    /// fails if that column does not exist.
    /// </summary>
    private static bool DoUpdate_210623_4()
    {
        bool success = true;
        string temp1 = "";
        string temp2 = "";


        if (success)
        {
            temp1 = "ALTER TABLE ";
            temp2 = @" ADD COLUMN `OtherCustomerPaymentID` VARCHAR(50) DEFAULT NULL AFTER `FeesCustomerPaymentID`;";
            success = ExecuteChange("Contacts", 1, temp1, temp2);
        }

        return success;
    }

    /// <summary>
    /// Sets divisor to 1 for grading scheme 29 only; all other schemes are left as they are.
    /// </summary>
    private static bool DoUpdate_210623_5()
    {
        bool success = true;
        string temp1 = "";
        string temp2 = "";

        if (success)
        {
            temp1 = " UPDATE ";
            temp2 = @" SET divisor = 1 WHERE gradingschemeid = 29;";
            success = ExecuteChange("static_gradingschemes", 1, temp1, temp2);
        }

        return success;
    }
    
    /// <summary>
    /// Changes divisor from 7 to 1 in transcript courses for Year 2021 and later. Example: a row
    /// with Year 2021 and divisor 7 becomes 1, while a row with Year 2020 and divisor 7, or with
    /// Year 2022 and divisor 5, is left unchanged.
    /// </summary>
    private static bool DoUpdate_210623_6()
    {
        bool success = true;
        string temp1 = "";
        string temp2 = "";

        if (success)
        {
            temp1 = "UPDATE ";
            temp2 = @" SET divisor = 1 WHERE divisor = 7 AND Year >= 2021; ";
            success = ExecuteChange("Transcript_Courses", 3, temp1, temp2);
        }

        return success;
    }

    /// <summary>
    /// Recreates the health custom field data table empty; dropping it first discards any rows it
    /// held. The key is the pair CustomFieldNum and StuRefNum, so a student can have at most one
    /// value per custom field.
    /// </summary>
    private static bool DoUpdate_210623_7()
    {
        bool success = true;
        string temp1 = "";
        string temp2 = "";

        if (success)
        {
            temp1 = "DROP TABLE IF EXISTS ";
            temp2 = @";";
            success = ExecuteChange("HealthCustomFields_StudentData", 3, temp1, temp2);
        }

        if (success)
        {
            temp1 = "CREATE TABLE ";
            temp2 = @" " +
                    @" ( " +
                    @" CustomFieldNum smallint(6), " +
                    @" StuRefNum bigint(20), " +
                    @" DataField TEXT CHARACTER SET utf8 COLLATE utf8_general_ci DEFAULT NULL, " +
                    @" UpdateUsername varchar(33), " +
                    @" UpdateDate datetime, " +
                    @" PRIMARY KEY(CustomFieldNum, StuRefNum) " +
                    @" ); ";
            success = ExecuteChange("HealthCustomFields_StudentData", 3, temp1, temp2);
        }

        return success;
    }

    /// <summary>
    /// For each building, copies health custom field rows from the table name that
    /// GetTableNameBasedOnType returns for type 4 into the one it returns for type 3, for the year
    /// in gYearToApply. A year before 2018 does nothing and returns true, and so does an empty
    /// building list.
    /// </summary>
    private static bool DoUpdate_210623_8()
    {
        bool success = true;
        string temp1 = "";
        string temp2 = "";
        int buildingRowCount = gBuildingsList.Rows.Count;

        if (success && gYearToApply >= 2018)
        {
            short buildingNumber = 0;

            for (int i = 0; i < buildingRowCount; i++)
            {
                // BuildingNumber must convert to a 16-bit short. A value above 32767 makes
                // Convert.ToInt16 throw OverflowException, and a DBNull value throws rather than
                // becoming 0.
                buildingNumber = Convert.ToInt16(gBuildingsList.Rows[i]["BuildingNumber"]);

                string standardTableName = SqlDatabaseVersionFunctions.GetTableNameBasedOnType("HealthCustomFields_StudentData", 4, gYearToApply, buildingNumber);
                string memoryTableName = SqlDatabaseVersionFunctions.GetTableNameBasedOnType("HealthCustomFields_StudentData", 3, gYearToApply, buildingNumber);

                // INSERT IGNORE skips any row whose key pair already exists in the target, so a
                // rerun adds only rows not yet copied. SELECT * also requires both tables to have
                // the same columns in the same order.
                temp1 = "INSERT IGNORE INTO ";
                temp2 = @" " +
                        @" (SELECT * FROM " + standardTableName + ");";
                success = ExecuteChange(memoryTableName, 1, temp1, temp2);
            }
        }

        return success;
    }

    /// <summary>
    /// Adds sixteen test codes in category 134, each a positional list of ten values, in groups of
    /// three per subject plus four rubric rows. There is no delete first, so a second run meets
    /// rows already present.
    /// </summary>
    private static bool DoUpdate_210623_9()
    {
        bool success = true;
        string temp1 = "";
        string temp2 = "";


        if (success)
        {
            temp1 = "INSERT INTO ";
            temp2 = @" VALUES " +
                    @" ('00030130', '134', 'ISASP - ELA-Language/Writing - Depth of Knowledge Essential Competencies Points Earned', '', '0', 'LW_DOK_Raw_EC', 'ISASP','0', '', 'LW'), " +
                    @" ('00030131', '134', 'ISASP - ELA-Language/Writing - Depth of Knowledge Conceptual Understanding Points Earned', '', '0', 'LW_DOK_Raw_CU', 'ISASP', '0', '', 'LW'), " +
                    @" ('00030132', '134', 'ISASP - ELA-Language/Writing - Depth of Knowledge Extended Reasoning Points Earned', '', '0', 'LW_DOK_Raw_ER', 'ISASP', '0', '', 'LW'), " +

                    @" ('00030112', '134', 'ISASP - ELA-Reading - Depth of Knowledge Essential Competencies Points Possible', '', '0', 'Read_DOK_Raw_EC', 'ISASP', '0', '', 'R'), " +
                    @" ('00030113', '134', 'ISASP - ELA-Reading - Depth of Knowledge Conceptual Understanding Points Possible', '', '0', 'Read_DOK_Raw_CU', 'ISASP', '0', '', 'R'), " +
                    @" ('00030114', '134', 'ISASP - ELA-Reading - Depth of Knowledge Extended Reasoning Points Possible', '', '0', 'Read_DOK_Raw_ER', 'ISASP', '0', '', 'R'), " +

                    @" ('00030222', '134', 'ISASP - ELA-Math - Depth of Knowledge Essential Competencies Points Earned', '', '0', 'Math_DOK_Raw_EC', 'ISASP', '0', '', 'M'), " +
                    @" ('00030223', '134', 'ISASP - ELA-Math - Depth of Knowledge Conceptual Understanding Points Earned', '', '0', 'Math_DOK_Raw_CU', 'ISASP', '0', '', 'M'), " +
                    @" ('00030224', '134', 'ISASP - ELA-Math - Depth of Knowledge Extended Reasoning Points Earned', '', '0', 'Math_DOK_Raw_ER', 'ISASP', '0', '', 'M'), " +

                    @" ('00030313', '134', 'ISASP - ELA-Science - Depth of Knowledge Essential Competencies Points Earned', '', '0', 'Sci_DOK_Raw_EC', 'ISASP', '0', '', 'S'), " +
                    @" ('00030314', '134', 'ISASP - ELA-Science - Depth of Knowledge Conceptual Understanding  Points Earned', '', '0', 'Sci_DOK_Raw_CU', 'ISASP', '0', '', 'S'), " +
                    @" ('00030315', '134', 'ISASP - ELA-Science - Depth of Knowledge Extended Reasoning  Points Earned', '', '0', 'Sci_DOK_Raw_ER', 'ISASP', '0', '', 'S'), " +

                    @" ('00030133', '134', 'ISASP - ELA-Language/Writing - Writing Rubric Prompt Task Score', '', '0', 'LW_Prmpt_Scr', 'ISASP', '0', '', 'LW'), " +
                    @" ('00030134', '134', 'ISASP - ELA-Language/Writing - Writing Rubric Development of Mode Score', '', '0', 'LW_Dev_Scr', 'ISASP', '0', '', 'LW'), " +
                    @" ('00030135', '134', 'ISASP - ELA-Language/Writing - Writing Rubric Organization Score', '', '0', 'LW_Org_Scr', 'ISASP', '0', '', 'LW'), " +
                    @" ('00030136', '134', 'ISASP - ELA-Language/Writing - Writing Rubric Language Use Score', '', '0', 'LW_LU_Scr', 'ISASP', '0', '', 'LW'); ";
            success = ExecuteChange("Static_TestCodes", 1, temp1, temp2);
        }

        return success;
    }





    

    /// <summary>
    /// Adds five nullable columns to ProgramHistory in one chained ALTER, each placed after the one
    /// before, starting after ReasonExited. It then inserts one program row with 2020 as its second
    /// value. The insert runs only if the ALTER succeeded.
    /// </summary>
    private static bool DoUpdate_210625_1()
    {
        bool success = true;
        string temp1 = "";
        string temp2 = "";


        if (success)
        {
            temp1 = "ALTER TABLE ";
            temp2 = @" ADD COLUMN ContinuationOfServicesReasonDescription VARCHAR(255) NULL DEFAULT NULL AFTER ReasonExited, " +
                    @" ADD COLUMN EligibilityExpirationDate DATE NULL DEFAULT NULL AFTER ContinuationOfServicesReasonDescription, " +
                    @"ADD COLUMN PriorityForServices TINYINT(1) NULL DEFAULT NULL AFTER EligibilityExpirationDate, " +
                    @" ADD COLUMN QualifyingArrivalDate DATE NULL DEFAULT NULL AFTER PriorityForServices, " +
                    @" ADD COLUMN LastQualifyingMove DATE NULL DEFAULT NULL AFTER QualifyingArrivalDate; ";
            success = ExecuteChange("ProgramHistory", 1, temp1, temp2);
        }

        if (success)
        {
            temp1 = "INSERT INTO ";
            temp2 = @" VALUES ('MIGRANT', 2020, null, 'Migrant Education', 'Migrant Education');";
            success = ExecuteChange("static_programs_ralvobex", 1, temp1, temp2);
        }

        return success;
    }




    private static bool DoUpdate_210630_1()
    {
        bool success = true;
        string temp1 = "";
        string temp2 = "";


        if (success)
        {
            temp1 = "UPDATE ";
            // Example: an IsEconomicallyDisadvanted value of 2 shows 'Y', while 0, a negative
            // value or NULL shows 'N', because only values above 0 pass the test.
            temp2 = @" SET DisplayColumnName = '(CASE WHEN s.IsEconomicallyDisadvanted > 0 THEN \'Y\' ELSE \'N\' END) AS EconomicallyDisadvanted' WHERE CategoryItemID = 1825; ";
            success = ExecuteChange("static_studentlistcategoryitems", 1, temp1, temp2);
        }

        return success;
    }




    /// <summary>
    /// Adds a smallint counter after Program3 that holds 0 for existing students and for new rows
    /// given no value.
    /// </summary>
    private static bool DoUpdate_210705_1()
    {
        bool success = true;
        string temp1 = "";
        string temp2 = "";


        if (success)
        {
            temp1 = "ALTER TABLE ";
            temp2 = @" ADD COLUMN `TherapeuticProgramReferrals` smallint(6) DEFAULT 0 AFTER `Program3`;";
            success = ExecuteChange("Students", 2, temp1, temp2);
        }

        return success;
    }

    /// <summary>
    /// Adds a flag after IepLevel in EnrollmentHistoryV3 that defaults to 0.
    /// </summary>
    private static bool DoUpdate_210705_2()
    {
        bool success = true;
        string temp1 = "";
        string temp2 = "";


        if (success)
        {
            temp1 = "ALTER TABLE ";
            temp2 = @" ADD COLUMN `IsTherapeuticProgramClassroom` tinyint(1) DEFAULT 0 AFTER `IepLevel`;";
            success = ExecuteChange("EnrollmentHistoryV3", 2, temp1, temp2);
        }

        return success;
    }

    /// <summary>
    /// Adds two NOT NULL flags to Discipline. With DEFAULT 1, every existing row receives 1 in both
    /// columns when the ALTER runs.
    /// </summary>
    private static bool DoUpdate_210705_3()
    {
        bool success = true;
        string temp1 = "";
        string temp2 = "";


        if (success)
        {
            temp1 = "ALTER TABLE ";
            temp2 = @" ADD COLUMN `IsAssault` tinyint(1) NOT NULL DEFAULT 1 AFTER `SeriousBodilyInjury`, " +
                    @"ADD COLUMN `IsPropertyDamage` tinyint(1) NOT NULL DEFAULT 1 AFTER `IsAssault`;";
            success = ExecuteChange("Discipline", 4, temp1, temp2);
        }

        return success;
    }

    /// <summary>
    /// Retires status 5 and introduces it again with a new description and 2021 as its third value.
    /// The UPDATE closes only a row whose end year is still NULL, so a status 5 row that is already
    /// closed keeps its year. The UPDATE must run first so that only rows present before this step
    /// are closed.
    /// </summary>
    private static bool DoUpdate_210705_4()
    {
        bool success = true;
        string temp1 = "";
        string temp2 = "";

        if (success)
        {
            temp1 = "UPDATE ";
            temp2 = @" SET EndYearAsOfFall = 2020 WHERE StatusType = 5 and EndYearAsOfFall IS NULL;";
            success = ExecuteChange("static_EllStatus_ia", 1, temp1, temp2);
        }
        
        if (success)
        {
            temp1 = "INSERT INTO ";
            temp2 = @" VALUES  (5, '5 - Screened and not identified as EL', 2021, null);";
            success = ExecuteChange("static_EllStatus_ia", 1, temp1, temp2);
        }

        return success;
    }

    /// <summary>
    /// Adds exit code 32, with 21 as its first value and two trailing NULLs.
    /// </summary>
    private static bool DoUpdate_210705_5()
    {
        bool success = true;
        string temp1 = "";
        string temp2 = "";

        if (success)
        {
            temp1 = "INSERT INTO ";
            temp2 = @" VALUES  (21, 32, '32 - Stopped attending; no record request', null, null);";
            success = ExecuteChange("static_enrollmentexitcodes_ia", 1, temp1, temp2);
        }

        return success;
    }

    /// <summary>
    /// Closes every row of program area 3 at 2020 regardless of its current end year, then adds a
    /// new area 3 row starting in 2021. The new row is inserted after the UPDATE so that it stays
    /// open; the year is given as a string and converted by the database.
    /// </summary>
    private static bool DoUpdate_210705_6()
    {
        bool success = true;
        string temp1 = "";
        string temp2 = "";

        if (success)
        {
            temp1 = "UPDATE ";
            temp2 = @" SET EndYearAsOfFall = '2020' WHERE ProgramAreaCode = 3;";
            success = ExecuteChange("static_accreditationprogramarea_ia", 1, temp1, temp2);
        }

        if (success)
        {
            temp1 = "INSERT INTO ";
            temp2 = @" VALUES  (3, '3 World Languages', '3', 3, 2021, null);";
            success = ExecuteChange("static_accreditationprogramarea_ia", 1, temp1, temp2);
        }

        return success;
    }

    /// <summary>
    /// Closes origination 13 at 2020, then adds rows for 13 and 14 starting in 2021. As in
    /// DoUpdate_210705_6, the UPDATE has to run first, because its WHERE would also match the new
    /// row 13.
    /// </summary>
    private static bool DoUpdate_210705_7()
    {
        bool success = true;
        string temp1 = "";
        string temp2 = "";

        if (success)
        {
            temp1 = "UPDATE ";
            temp2 = @" SET EndYearAsOfFall = '2020' WHERE OriginationCode = 13;";
            success = ExecuteChange("static_CourseOrigination_IA", 1, temp1, temp2);
        }

        if (success)
        {
            temp1 = "INSERT INTO ";
            temp2 = @" VALUES  " +
                    @" (13, '13 Iowa e-Learning Central (ILC) Repository', '13 Iowa e-Learning Central (ILC) Repository', 'Iowa e-Learning Central (ILC) Repository', " +
                    @" '13', 6, 2021, " +
                    @" null), " +
                    @" (14, '14 Iowa e-Learning Central (ILC) Exchange', '13 Iowa e-Learning Central (ILC) Exchange', 'Iowa e-Learning Central (ILC) Exchange', '14', 6, 2021, " +
                    @" null);";
            success = ExecuteChange("static_CourseOrigination_IA", 1, temp1, temp2);
        }

        return success;
    }

    /// <summary>
    /// Adds start and end year columns, closes delivery method 4, and adds method 8. The ALTER must
    /// come before the UPDATE, which writes the new column. Existing rows get NULL in both new
    /// columns, so afterwards only code 4 has an end year among the older rows.
    /// </summary>
    private static bool DoUpdate_210705_8()
    {
        bool success = true;
        string temp1 = "";
        string temp2 = "";

        if (success)
        {
            temp1 = "ALTER TABLE ";
            temp2 = @" ADD COLUMN `StartYearAsOfFall` smallint(6) default null, " +
                    @"ADD COLUMN `EndYearAsOfFall` smallint(6) default null;";
            success = ExecuteChange("static_CourseDeliveryMethodCodes_IA", 1, temp1, temp2);
        }

        if (success)
        {
            temp1 = "UPDATE ";
            temp2 = @" SET EndYearAsOfFall = '2020' WHERE CourseCode = 4;";
            success = ExecuteChange("static_CourseDeliveryMethodCodes_IA", 1, temp1, temp2);
        }

        if (success)
        {
            temp1 = "INSERT INTO ";
            temp2 = @" VALUES  (8, '8 Blended', 2021, null);";
            success = ExecuteChange("static_CourseDeliveryMethodCodes_IA", 1, temp1, temp2);
        }

        return success;
    }

    /// <summary>
    /// Renames behavior code 1019 only when gYearToApply is 2021 or later; for earlier years it
    /// changes nothing and returns true.
    /// </summary>
    private static bool DoUpdate_210705_9()
    {
        bool success = true;
        string temp1 = "";
        string temp2 = "";

        if (success && gYearToApply >= 2021)
        {
            temp1 = "UPDATE ";
            temp2 = @" SET BehaviorType = 'Physical aggression with serious bodily injury (includes assault)' WHERE BehaviorCode = 1019; ";
            success = ExecuteChange("static_discipline_problem_behavior", 2, temp1, temp2);
        }

        return success;
    }



    /// <summary>
    /// Sets the short description of origination 14, a row DoUpdate_210705_7 adds, to text
    /// beginning with 14; the other rows of codes 13 and 14 are not touched.
    /// </summary>
    private static bool DoUpdate_210708_1()
    {
        bool success = true;
        string temp1 = "";
        string temp2 = "";

        if (success)
        {
            temp1 = "UPDATE ";
            temp2 = @" SET OriginationShortDescription = '14 Iowa e-Learning Central (ILC) Exchange' WHERE OriginationCode = 14;";
            success = ExecuteChange("static_CourseOrigination_IA", 1, temp1, temp2);
        }

        return success;
    }






    
    /// <summary>
    /// Moves custom field descriptions with DataType 1 and Length 1 to DataType 10. A DataType 1
    /// field of any other length stays 1.
    /// </summary>
    private static bool DoUpdate_210713_1()
    {
        bool success = true;
        string temp1 = "";
        string temp2 = "";


        if (success)
        {
            temp1 = "UPDATE ";
            temp2 = @" SET DataType=10 WHERE DataType = 1 AND Length = 1;";
            success = ExecuteChange("HealthCustomFields_TableDescriptions", 3, temp1, temp2);
        }

        return success;
    }

    /// <summary>
    /// Sets the defaults of the two Discipline flags added by DoUpdate_210705_3 to 0. MODIFY
    /// changes only what later rows get: rows that received 1 when the columns were added keep that
    /// value.
    /// </summary>
    private static bool DoUpdate_210713_2()
    {
        bool success = true;
        string temp1 = "";
        string temp2 = "";


        if (success)
        {
            temp1 = "ALTER TABLE ";
            temp2 = @" MODIFY COLUMN `IsAssault` tinyint(1) NOT NULL DEFAULT 0 , " +
                    @"MODIFY COLUMN `IsPropertyDamage` tinyint(1) NOT NULL DEFAULT 0 ;";
            success = ExecuteChange("Discipline", 4, temp1, temp2);
        }

        return success;
    }

    /// <summary>
    /// Adds staff type 2290 starting in 2021, with the code written as a string.
    /// </summary>
    private static bool DoUpdate_210713_3()
    {
        bool success = true;
        string temp1 = "";
        string temp2 = "";


        if (success)
        {
            temp1 = "INSERT INTO ";
            temp2 = @" VALUES  ('2290', 2021, null, 1100, 'Access to IDEA data system');";
            success = ExecuteChange("static_stafftypes_ia", 1, temp1, temp2);
        }

        return success;
    }


    /// <summary>
    /// Builds no SQL of its own and hands the work to FixSpecialDaysAttCode_InsertUpdateSQL. The
    /// value returned is the local flag, which starts true and is not reassigned here.
    /// </summary>
    private static bool DoUpdate_210713_4()
    {
        bool success = true;
        if (1 != 0)
        {
            FixSpecialDaysAttCode_InsertUpdateSQL();
        }

        return success;
    }

    /// <summary>
    /// Creates the conference appointment table only when gYearToApply is exactly 2021; any other
    /// year returns true with no change. IF NOT EXISTS leaves a table that is already present,
    /// along with its rows, untouched.
    /// </summary>
    private static bool DoUpdate_210713_5()
    {
        bool success = true;
        string temp1 = "";
        string temp2 = "";

        if (gYearToApply == 2021)
        {

                if (success)
                {
                    temp1 = "CREATE TABLE IF NOT EXISTS ";
                    // AppointmentID is an unsigned int key numbered from 1. ConferenceID and
                    // TeacherNumber default to 0 rather than NULL when not given.
                    temp2 = @" " +
                            @" (  " +
                            @" `AppointmentID` int(10) unsigned NOT NULL AUTO_INCREMENT,  " +
                            @" `ConferenceID` smallint(6) NOT NULL DEFAULT '0',  " +
                            @" `TeacherNumber` smallint(6) NOT NULL DEFAULT '0',  " +
                            @" `AppointmentStart` datetime DEFAULT NULL,  " +
                            @" `AppointmentEnd` datetime DEFAULT NULL,  " +
                            @" `FamRefNum` bigint(20) DEFAULT NULL,  " +
                            @" `StuRefNum` bigint(20) DEFAULT NULL,  " +
                            @" `UpdateUserName` text,  " +
                            @" `UpdateDate` datetime NOT NULL DEFAULT '0000-00-00 00:00:00',  " +
                            @" PRIMARY KEY (`AppointmentID`)  " +
                            @" ) ENGINE=InnoDB AUTO_INCREMENT=1 DEFAULT CHARSET=latin1; ";
                    success = ExecuteChange("ConferenceAppointments", 4, temp1, temp2);
                }

            
        }

        return success;
    }






    /// <summary>
    /// Adds six student-list category items: 156, 914 and 1450 to 1453. Several of them name the
    /// columns added by DoUpdate_210705_1 to DoUpdate_210705_3, such as
    /// s.TherapeuticProgramReferrals and disc.IsAssault. Their CASE expressions show 'Y' only for a
    /// value of exactly 1; any other value, including NULL, shows 'N'.
    /// </summary>
    private static bool DoUpdate_210713_7()
    {
        bool success = true;
        string temp1 = "";
        string temp2 = "";

        if (success)
        {
            temp1 = "INSERT INTO ";
            temp2 = @" VALUES " +
                    @" (156, 6, 'Therapeutic Program Referrals', 'students', 's.TherapeuticProgramReferrals AS TherRefer', 's.TherapeuticProgramReferrals', 's.TherapeuticProgramReferrals', 'IA', 0), " +
                    @" (914, 11, 'EH Therapeutic Program / Classroom', 'enrollmenthistory', '(CASE WHEN eh.IsTherapeuticProgramClassroom = 1 THEN \'Y\' ELSE \'N\' END) AS EH_TherProg', 'eh.IsTherapeuticProgramClassroom', 'eh.IsTherapeuticProgramClassroom', " +
                    @" 'IA', 1), " +
                    @" (1450, 36, 'Discipline Assault', 'discipline', '(CASE WHEN disc.IsAssault = 1 THEN \'Y\' ELSE \'N\' END) AS Disc_Assault', 'disc.IsAssault', " +
                    @" 'disc.IsAssault', 'IA', 1), " +
                    @" (1451, 36, 'Discipline Property Damage', 'discipline', '(CASE WHEN disc.IsPropertyDamage = 1 THEN \'Y\' ELSE \'N\' END) AS Disc_PropDamage', " +
                    @" 'disc.IsPropertyDamage', 'disc.IsPropertyDamage', 'IA', 1), " +
                    @" (1452, 36, 'Discipline Bodily Injury', 'discipline', '(CASE WHEN disc.SeriousBodilyInjury = 1 THEN \'Y\' ELSE \'N\' END) AS " +
                    @" Disc_BodInjury', " +
                    @" 'disc.SeriousBodilyInjury', 'disc.SeriousBodilyInjury', 'IA', 1), " +
                    @" (1453, 36, 'Discipline PerpetratorOrVictim', 'discipline', 'disc.PerpetratorOrVictim as Disc_PerpOrVic', " +
                    @" 'disc.PerpetratorOrVictim', 'disc.PerpetratorOrVictim', 'IA', 0); ";
            success = ExecuteChange("static_studentlistcategoryitems", 1, temp1, temp2);
        }

        return success;
    }

    /// <summary>
    /// Adds the same six IDs used in DoUpdate_210713_7 to the student list items table, but only
    /// when gYearToApply is 2021 or later. Each VALUES group holds a single value, so the table is
    /// expected to take one column.
    /// </summary>
    private static bool DoUpdate_210713_8()
    {
        bool success = true;
        string temp1 = "";
        string temp2 = "";

        if (gYearToApply >= 2021)
        {
            if (success)
            {
                temp1 = "INSERT INTO ";
                temp2 = @" VALUES (156),(914),(1450),(1451),(1452),(1453);";
                success = ExecuteChange("static_studentlistitems", 2, temp1, temp2);
            }
        }

        return success;
    }

    /// <summary>
    /// Updates four category items. Item 913 gets both a new name and a new display column in one
    /// statement, while 907, 908 and 912 each get only a new display expression with a short alias.
    /// Each statement runs only if the one before it succeeded.
    /// </summary>
    private static bool DoUpdate_210713_9()
    {
        bool success = true;
        string temp1 = "";
        string temp2 = "";

        if (success)
        {
            temp1 = "UPDATE ";
            temp2 = @" SET CategoryItemName = 'EH Tuitioned Out Accountable School' , " +
                    @" DisplayColumnName = 'eh.TuitionedOutAccountableSchool AS EH_TuitOutAcctSch' WHERE CategoryItemId = 913; ";
            success = ExecuteChange("static_studentlistcategoryitems", 1, temp1, temp2);
        }

        if (success)
        {
            temp1 = "UPDATE ";
            temp2 = @" SET DisplayColumnName = 'eh.IepLevel AS EH_IepLevel' WHERE CategoryItemId = 907; ";
            success = ExecuteChange("static_studentlistcategoryitems", 1, temp1, temp2);
        }

        if (success)
        {
            temp1 = "UPDATE ";
            temp2 = @" SET DisplayColumnName = 'eh.IsJuniorSeniorRule AS EH_JrSrRule' WHERE CategoryItemId = 908; ";
            success = ExecuteChange("static_studentlistcategoryitems", 1, temp1, temp2);
        }

        if (success)
        {
            temp1 = "UPDATE ";
            temp2 = @" SET DisplayColumnName = 'eh.SchoolOfOrigin AS EH_SchoolOrigin' WHERE CategoryItemId = 912; ";
            success = ExecuteChange("static_studentlistcategoryitems", 1, temp1, temp2);
        }

        return success;
    }


}
