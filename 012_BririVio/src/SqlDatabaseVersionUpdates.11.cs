public partial class SqlDatabaseVersionUpdates
{

    /// <summary>
    /// Adds a SMALLINT column InstructionalDayCode, placed right after AttCode, to each of nineteen
    /// SysInfo_SpecialAtt tables: the numbered 01 through 12, then EC, HK, KA, KB, KC, KD and KG.
    /// Every call passes 4, the same value UpdateCalendarDays names SQL_RULE_ALL_DB.
    /// </summary>
    private static bool DoUpdate_200730_5()
    {
        // success gates every block. Once an ExecuteChange call returns false, each later block is
        // skipped and false is returned. Tables changed by earlier blocks keep their new column,
        // because nothing in this method reverses them.
        bool success = true;

        // exec1 and exec2 are the leading and trailing halves of one statement. They form valid
        // SQL only with a table name between them, for example "ALTER TABLE " then
        // SysInfo_SpecialAtt_01 then " ADD COLUMN ...", so both halves must change together.
        string exec1 = "";
        string exec2 = "";

        if (success)
        {
            //student att codes table
            exec1 = "ALTER TABLE ";
            // NOT NULL DEFAULT 0 fills every existing row with 0 as the column is created.
            // DoUpdate_200730_6 and DoUpdate_200730_7 then write the real values, so those two
            // must run after this method, on a schema that already has the column.
            exec2 = " ADD COLUMN `InstructionalDayCode` SMALLINT(6) NOT NULL DEFAULT 0 AFTER `AttCode`;";
            // MySQL rejects adding a column that already exists. A second run of this block on the
            // same table therefore fails, and the remaining tables are skipped.
            success = ExecuteChange("SysInfo_SpecialAtt_01", 4, exec1, exec2);
        }
        if (success)
        {
            //student att codes table
            exec1 = "ALTER TABLE ";
            exec2 = " ADD COLUMN `InstructionalDayCode` SMALLINT(6) NOT NULL DEFAULT 0 AFTER `AttCode`;";
            success = ExecuteChange("SysInfo_SpecialAtt_02", 4, exec1, exec2);
        }
        if (success)
        {
            //student att codes table
            exec1 = "ALTER TABLE ";
            exec2 = " ADD COLUMN `InstructionalDayCode` SMALLINT(6) NOT NULL DEFAULT 0 AFTER `AttCode`;";
            success = ExecuteChange("SysInfo_SpecialAtt_03", 4, exec1, exec2);
        }
        if (success)
        {
            //student att codes table
            exec1 = "ALTER TABLE ";
            exec2 = " ADD COLUMN `InstructionalDayCode` SMALLINT(6) NOT NULL DEFAULT 0 AFTER `AttCode`;";
            success = ExecuteChange("SysInfo_SpecialAtt_04", 4, exec1, exec2);
        }
        if (success)
        {
            //student att codes table
            exec1 = "ALTER TABLE ";
            exec2 = " ADD COLUMN `InstructionalDayCode` SMALLINT(6) NOT NULL DEFAULT 0 AFTER `AttCode`;";
            success = ExecuteChange("SysInfo_SpecialAtt_05", 4, exec1, exec2);
        }
        if (success)
        {
            //student att codes table
            exec1 = "ALTER TABLE ";
            exec2 = " ADD COLUMN `InstructionalDayCode` SMALLINT(6) NOT NULL DEFAULT 0 AFTER `AttCode`;";
            success = ExecuteChange("SysInfo_SpecialAtt_06", 4, exec1, exec2);
        }
        if (success)
        {
            //student att codes table
            exec1 = "ALTER TABLE ";
            exec2 = " ADD COLUMN `InstructionalDayCode` SMALLINT(6) NOT NULL DEFAULT 0 AFTER `AttCode`;";
            success = ExecuteChange("SysInfo_SpecialAtt_07", 4, exec1, exec2);
        }
        if (success)
        {
            //student att codes table
            exec1 = "ALTER TABLE ";
            exec2 = " ADD COLUMN `InstructionalDayCode` SMALLINT(6) NOT NULL DEFAULT 0 AFTER `AttCode`;";
            success = ExecuteChange("SysInfo_SpecialAtt_08", 4, exec1, exec2);
        }
        if (success)
        {
            //student att codes table
            exec1 = "ALTER TABLE ";
            exec2 = " ADD COLUMN `InstructionalDayCode` SMALLINT(6) NOT NULL DEFAULT 0 AFTER `AttCode`;";
            success = ExecuteChange("SysInfo_SpecialAtt_09", 4, exec1, exec2);
        }
        if (success)
        {
            //student att codes table
            exec1 = "ALTER TABLE ";
            exec2 = " ADD COLUMN `InstructionalDayCode` SMALLINT(6) NOT NULL DEFAULT 0 AFTER `AttCode`;";
            success = ExecuteChange("SysInfo_SpecialAtt_10", 4, exec1, exec2);
        }
        if (success)
        {
            //student att codes table
            exec1 = "ALTER TABLE ";
            exec2 = " ADD COLUMN `InstructionalDayCode` SMALLINT(6) NOT NULL DEFAULT 0 AFTER `AttCode`;";
            success = ExecuteChange("SysInfo_SpecialAtt_11", 4, exec1, exec2);
        }
        if (success)
        {
            //student att codes table
            exec1 = "ALTER TABLE ";
            exec2 = " ADD COLUMN `InstructionalDayCode` SMALLINT(6) NOT NULL DEFAULT 0 AFTER `AttCode`;";
            success = ExecuteChange("SysInfo_SpecialAtt_12", 4, exec1, exec2);
        }
        if (success)
        {
            //student att codes table
            exec1 = "ALTER TABLE ";
            exec2 = " ADD COLUMN `InstructionalDayCode` SMALLINT(6) NOT NULL DEFAULT 0 AFTER `AttCode`;";
            // The lettered tables come after the twelve numbered ones, with identical statement
            // text. A new table of this family needs its own block here, in DoUpdate_200730_6, in
            // DoUpdate_200730_7 and in UpdateCalendarDays to stay in step.
            success = ExecuteChange("SysInfo_SpecialAtt_EC", 4, exec1, exec2);
        }
        if (success)
        {
            //student att codes table
            exec1 = "ALTER TABLE ";
            exec2 = " ADD COLUMN `InstructionalDayCode` SMALLINT(6) NOT NULL DEFAULT 0 AFTER `AttCode`;";
            success = ExecuteChange("SysInfo_SpecialAtt_HK", 4, exec1, exec2);
        }
        if (success)
        {
            //student att codes table
            exec1 = "ALTER TABLE ";
            exec2 = " ADD COLUMN `InstructionalDayCode` SMALLINT(6) NOT NULL DEFAULT 0 AFTER `AttCode`;";
            success = ExecuteChange("SysInfo_SpecialAtt_KA", 4, exec1, exec2);
        }
        if (success)
        {
            //student att codes table
            exec1 = "ALTER TABLE ";
            exec2 = " ADD COLUMN `InstructionalDayCode` SMALLINT(6) NOT NULL DEFAULT 0 AFTER `AttCode`;";
            success = ExecuteChange("SysInfo_SpecialAtt_KB", 4, exec1, exec2);
        }
        if (success)
        {
            //student att codes table
            exec1 = "ALTER TABLE ";
            exec2 = " ADD COLUMN `InstructionalDayCode` SMALLINT(6) NOT NULL DEFAULT 0 AFTER `AttCode`;";
            success = ExecuteChange("SysInfo_SpecialAtt_KC", 4, exec1, exec2);
        }
        if (success)
        {
            //student att codes table
            exec1 = "ALTER TABLE ";
            exec2 = " ADD COLUMN `InstructionalDayCode` SMALLINT(6) NOT NULL DEFAULT 0 AFTER `AttCode`;";
            success = ExecuteChange("SysInfo_SpecialAtt_KD", 4, exec1, exec2);
        }
        if (success)
        {
            //student att codes table
            exec1 = "ALTER TABLE ";
            exec2 = " ADD COLUMN `InstructionalDayCode` SMALLINT(6) NOT NULL DEFAULT 0 AFTER `AttCode`;";
            success = ExecuteChange("SysInfo_SpecialAtt_KG", 4, exec1, exec2);
        }

        // True only when all nineteen ALTER statements reported success in turn.
        return success;
    }

    /// <summary>
    /// Sets InstructionalDayCode to 1 in every row, across the same nineteen tables, whose attcode
    /// is not 3. Rows with attcode 3 are left as they are, which right after DoUpdate_200730_5
    /// means the default 0.
    /// </summary>
    private static bool DoUpdate_200730_6()
    {
        // Same gating as the other methods: the first failing table stops the rest, and rows
        // already updated in earlier tables stay updated.
        bool success = true;

        string exec1 = "";
        string exec2 = "";

        if (success)
        {
            //student att codes table
            exec1 = "UPDATE ";
            // MySQL column names ignore case, so attcode here is the AttCode column named in
            // DoUpdate_200730_5. Example: a row with attcode 1 becomes 1, while a row with attcode
            // 3 is not matched. If attcode can be NULL, such a row matches neither this WHERE nor
            // the one in DoUpdate_200730_7, and keeps its earlier value.
            exec2 = " set InstructionalDayCode= 1 where attcode <> 3;";
            success = ExecuteChange("SysInfo_SpecialAtt_01", 4, exec1, exec2);
        }
        if (success)
        {
            //student att codes table
            exec1 = "UPDATE ";
            exec2 = " set InstructionalDayCode= 1 where attcode <> 3;";
            success = ExecuteChange("SysInfo_SpecialAtt_02", 4, exec1, exec2);
        }
        if (success)
        {
            //student att codes table
            exec1 = "UPDATE ";
            exec2 = " set InstructionalDayCode= 1 where attcode <> 3;";
            success = ExecuteChange("SysInfo_SpecialAtt_03", 4, exec1, exec2);
        }
        if (success)
        {
            //student att codes table
            exec1 = "UPDATE ";
            exec2 = " set InstructionalDayCode= 1 where attcode <> 3;";
            success = ExecuteChange("SysInfo_SpecialAtt_04", 4, exec1, exec2);
        }
        if (success)
        {
            //student att codes table
            exec1 = "UPDATE ";
            exec2 = " set InstructionalDayCode= 1 where attcode <> 3;";
            success = ExecuteChange("SysInfo_SpecialAtt_05", 4, exec1, exec2);
        }
        if (success)
        {
            //student att codes table
            exec1 = "UPDATE ";
            exec2 = " set InstructionalDayCode= 1 where attcode <> 3;";
            success = ExecuteChange("SysInfo_SpecialAtt_06", 4, exec1, exec2);
        }
        if (success)
        {
            //student att codes table
            exec1 = "UPDATE ";
            exec2 = " set InstructionalDayCode= 1 where attcode <> 3;";
            success = ExecuteChange("SysInfo_SpecialAtt_07", 4, exec1, exec2);
        }
        if (success)
        {
            //student att codes table
            exec1 = "UPDATE ";
            exec2 = " set InstructionalDayCode= 1 where attcode <> 3;";
            success = ExecuteChange("SysInfo_SpecialAtt_08", 4, exec1, exec2);
        }
        if (success)
        {
            //student att codes table
            exec1 = "UPDATE ";
            exec2 = " set InstructionalDayCode= 1 where attcode <> 3;";
            success = ExecuteChange("SysInfo_SpecialAtt_09", 4, exec1, exec2);
        }
        if (success)
        {
            //student att codes table
            exec1 = "UPDATE ";
            exec2 = " set InstructionalDayCode= 1 where attcode <> 3;";
            success = ExecuteChange("SysInfo_SpecialAtt_10", 4, exec1, exec2);
        }
        if (success)
        {
            //student att codes table
            exec1 = "UPDATE ";
            exec2 = " set InstructionalDayCode= 1 where attcode <> 3;";
            success = ExecuteChange("SysInfo_SpecialAtt_11", 4, exec1, exec2);
        }
        if (success)
        {
            //student att codes table
            exec1 = "UPDATE ";
            exec2 = " set InstructionalDayCode= 1 where attcode <> 3;";
            success = ExecuteChange("SysInfo_SpecialAtt_12", 4, exec1, exec2);
        }
        if (success)
        {
            //student att codes table
            exec1 = "UPDATE ";
            exec2 = " set InstructionalDayCode= 1 where attcode <> 3;";
            success = ExecuteChange("SysInfo_SpecialAtt_EC", 4, exec1, exec2);
        }
        if (success)
        {
            //student att codes table
            exec1 = "UPDATE ";
            exec2 = " set InstructionalDayCode= 1 where attcode <> 3;";
            success = ExecuteChange("SysInfo_SpecialAtt_HK", 4, exec1, exec2);
        }
        if (success)
        {
            //student att codes table
            exec1 = "UPDATE ";
            exec2 = " set InstructionalDayCode= 1 where attcode <> 3;";
            success = ExecuteChange("SysInfo_SpecialAtt_KA", 4, exec1, exec2);
        }
        if (success)
        {
            //student att codes table
            exec1 = "UPDATE ";
            exec2 = " set InstructionalDayCode= 1 where attcode <> 3;";
            success = ExecuteChange("SysInfo_SpecialAtt_KB", 4, exec1, exec2);
        }
        if (success)
        {
            //student att codes table
            exec1 = "UPDATE ";
            exec2 = " set InstructionalDayCode= 1 where attcode <> 3;";
            success = ExecuteChange("SysInfo_SpecialAtt_KC", 4, exec1, exec2);
        }
        if (success)
        {
            //student att codes table
            exec1 = "UPDATE ";
            exec2 = " set InstructionalDayCode= 1 where attcode <> 3;";
            success = ExecuteChange("SysInfo_SpecialAtt_KD", 4, exec1, exec2);
        }
        if (success)
        {
            //student att codes table
            exec1 = "UPDATE ";
            exec2 = " set InstructionalDayCode= 1 where attcode <> 3;";
            success = ExecuteChange("SysInfo_SpecialAtt_KG", 4, exec1, exec2);
        }

        // True only when every one of the nineteen UPDATE statements succeeded. A table whose rows
        // all have attcode 3 simply matches nothing and still counts as a normal execution.
        return success;
    }

    /// <summary>
    /// The counterpart of DoUpdate_200730_6: it sets InstructionalDayCode to 0 where attcode equals
    /// 3, over the same nineteen tables in the same order. With both methods applied, every row
    /// with attcode 3 holds 0 and every row with another non-NULL attcode holds 1, whatever the
    /// column held before.
    /// </summary>
    private static bool DoUpdate_200730_7()
    {
        bool success = true;

        string exec1 = "";
        string exec2 = "";

        if (success)
        {
            //student att codes table
            exec1 = "UPDATE ";
            // The equality test is the exact complement of the <> 3 test in DoUpdate_200730_6.
            // Changing the code value 3 in one method without the other would leave some rows with
            // no value set by either method.
            exec2 = " set InstructionalDayCode= 0 where attcode = 3;";
            success = ExecuteChange("SysInfo_SpecialAtt_01", 4, exec1, exec2);
        }
        if (success)
        {
            //student att codes table
            exec1 = "UPDATE ";
            exec2 = " set InstructionalDayCode= 0 where attcode = 3;";
            success = ExecuteChange("SysInfo_SpecialAtt_02", 4, exec1, exec2);
        }
        if (success)
        {
            //student att codes table
            exec1 = "UPDATE ";
            exec2 = " set InstructionalDayCode= 0 where attcode = 3;";
            success = ExecuteChange("SysInfo_SpecialAtt_03", 4, exec1, exec2);
        }
        if (success)
        {
            //student att codes table
            exec1 = "UPDATE ";
            exec2 = " set InstructionalDayCode= 0 where attcode = 3;";
            success = ExecuteChange("SysInfo_SpecialAtt_04", 4, exec1, exec2);
        }
        if (success)
        {
            //student att codes table
            exec1 = "UPDATE ";
            exec2 = " set InstructionalDayCode= 0 where attcode = 3;";
            success = ExecuteChange("SysInfo_SpecialAtt_05", 4, exec1, exec2);
        }
        if (success)
        {
            //student att codes table
            exec1 = "UPDATE ";
            exec2 = " set InstructionalDayCode= 0 where attcode = 3;";
            success = ExecuteChange("SysInfo_SpecialAtt_06", 4, exec1, exec2);
        }
        if (success)
        {
            //student att codes table
            exec1 = "UPDATE ";
            exec2 = " set InstructionalDayCode= 0 where attcode = 3;";
            success = ExecuteChange("SysInfo_SpecialAtt_07", 4, exec1, exec2);
        }
        if (success)
        {
            //student att codes table
            exec1 = "UPDATE ";
            exec2 = " set InstructionalDayCode= 0 where attcode = 3;";
            success = ExecuteChange("SysInfo_SpecialAtt_08", 4, exec1, exec2);
        }
        if (success)
        {
            //student att codes table
            exec1 = "UPDATE ";
            exec2 = " set InstructionalDayCode= 0 where attcode = 3;";
            success = ExecuteChange("SysInfo_SpecialAtt_09", 4, exec1, exec2);
        }
        if (success)
        {
            //student att codes table
            exec1 = "UPDATE ";
            exec2 = " set InstructionalDayCode= 0 where attcode = 3;";
            success = ExecuteChange("SysInfo_SpecialAtt_10", 4, exec1, exec2);
        }
        if (success)
        {
            //student att codes table
            exec1 = "UPDATE ";
            exec2 = " set InstructionalDayCode= 0 where attcode = 3;";
            success = ExecuteChange("SysInfo_SpecialAtt_11", 4, exec1, exec2);
        }
        if (success)
        {
            //student att codes table
            exec1 = "UPDATE ";
            exec2 = " set InstructionalDayCode= 0 where attcode = 3;";
            success = ExecuteChange("SysInfo_SpecialAtt_12", 4, exec1, exec2);
        }
        if (success)
        {
            //student att codes table
            exec1 = "UPDATE ";
            exec2 = " set InstructionalDayCode= 0 where attcode = 3;";
            success = ExecuteChange("SysInfo_SpecialAtt_EC", 4, exec1, exec2);
        }
        if (success)
        {
            //student att codes table
            exec1 = "UPDATE ";
            exec2 = " set InstructionalDayCode= 0 where attcode = 3;";
            success = ExecuteChange("SysInfo_SpecialAtt_HK", 4, exec1, exec2);
        }
        if (success)
        {
            //student att codes table
            exec1 = "UPDATE ";
            exec2 = " set InstructionalDayCode= 0 where attcode = 3;";
            success = ExecuteChange("SysInfo_SpecialAtt_KA", 4, exec1, exec2);
        }
        if (success)
        {
            //student att codes table
            exec1 = "UPDATE ";
            exec2 = " set InstructionalDayCode= 0 where attcode = 3;";
            success = ExecuteChange("SysInfo_SpecialAtt_KB", 4, exec1, exec2);
        }
        if (success)
        {
            //student att codes table
            exec1 = "UPDATE ";
            exec2 = " set InstructionalDayCode= 0 where attcode = 3;";
            success = ExecuteChange("SysInfo_SpecialAtt_KC", 4, exec1, exec2);
        }
        if (success)
        {
            //student att codes table
            exec1 = "UPDATE ";
            exec2 = " set InstructionalDayCode= 0 where attcode = 3;";
            success = ExecuteChange("SysInfo_SpecialAtt_KD", 4, exec1, exec2);
        }
        if (success)
        {
            //student att codes table
            exec1 = "UPDATE ";
            exec2 = " set InstructionalDayCode= 0 where attcode = 3;";
            success = ExecuteChange("SysInfo_SpecialAtt_KG", 4, exec1, exec2);
        }

        // Returns false as soon as any one table fails, and later tables keep whatever
        // InstructionalDayCode they had.
        return success;
    }

    /// <summary>
    /// Adds a nullable text column EmailSignature to Gradebook_TeacherPreferences, with rule value
    /// 2. DoUpdate_200806_1 later drops this column and adds it again as mediumtext, and its DROP
    /// depends on the column created here already existing.
    /// </summary>
    private static bool DoUpdate_200730_8()
    {
        bool success = true;

        string exec1 = "";
        string exec2 = "";

        if (success)
        {
            exec1 = "ALTER TABLE ";
            exec2 = " ADD COLUMN EmailSignature text;";
            success = ExecuteChange("Gradebook_TeacherPreferences", 2, exec1, exec2);
        }
        return success;
    }

    /// <summary>
    /// Rebuilds the internet access type lookup table in three steps: drop, create, then seed. The
    /// table name comes from SqlTableDefinitions_Thread_Safe, so every statement here and in
    /// DoUpdate_200811_1 targets the same table.
    /// </summary>
    private static bool DoUpdate_200730_9()
    {
        bool success = true;
        string exec1 = "";
        string exec2 = "";

        //recreate the internet access type table

        if (success)
        {
            // DROP TABLE IF EXISTS succeeds whether or not the table is present, and it discards
            // any rows already there. The CREATE that follows therefore never meets an existing
            // table, and a rerun yields the same seven rows again.
            exec1 = "DROP TABLE IF EXISTS ";
            exec2 = ";";
            success = ExecuteChange(SqlTableDefinitions_Thread_Safe.Table_Static_InternetAccessTypeInResidence_RalvoBex, 1, exec1, exec2);
        }

        if (success)
        {
            exec1 = "CREATE TABLE ";
            // Code is the primary key, so each code can be stored once. The CREATE has no IF NOT
            // EXISTS clause, so it succeeds only because the drop above ran first.
            exec2 = " (" +
                " `Code` varchar(10) NOT NULL, " +
                " `Descriptor` varchar(50) NOT NULL, " +
                " `Description` varchar(50) NOT NULL, " +
                " PRIMARY KEY (`Code`)" +
                " ) ENGINE=InnoDB DEFAULT CHARSET=latin1;";
            success = ExecuteChange(SqlTableDefinitions_Thread_Safe.Table_Static_InternetAccessTypeInResidence_RalvoBex, 1, exec1, exec2);
        }

        if (success)
        {
            exec1 = "INSERT INTO ";
            // The VALUES list names no columns, so each tuple must follow the CREATE order: Code,
            // Descriptor, Description. All three columns are NOT NULL, so every tuple supplies all
            // three strings.
            exec2 = " VALUES" +
                "  ('','Not Specified','Not Specified')," +
                "  ('RBB','ResidentialBroadband','Residential Broadband')," +
                "  ('HotSpot','SchoolProvidedHotSpot','School Provided Hot Spot')," +
                "  ('Sat','Satellite','Satellite')," +
                "  ('DialUp','Dial-up','Dial-up')," +
                "  ('Other','Other','Other')," +
                "  ('None','None','None');";
            success = ExecuteChange(SqlTableDefinitions_Thread_Safe.Table_Static_InternetAccessTypeInResidence_RalvoBex, 1, exec1, exec2);
        }
        // Returns false if the drop, create or insert failed. A failure after the drop leaves the
        // table missing or empty until the method runs again.
        return success;
    }

    /// <summary>
    /// Adds seven rows to static_studentlistcategoryitems: id 1860 and ids 7000 through 7005. Each
    /// tuple holds nine values with no column list, so they must match the table's column order:
    /// id, a small number, a label, a source table name, a SELECT expression with alias, two copies
    /// of the bare expression, 'ZZ', and a trailing 0 or 1.
    /// </summary>
    private static bool DoUpdate_200730_10()
    {
        bool success = true;
        string exec1 = "";
        string exec2 = "";

        if (success)
        {
            exec1 = "INSERT INTO ";
            // In the C# text, \\' becomes \' in the SQL, and MySQL reads \' inside a single-quoted
            // literal as one quote. The stored expression is therefore (CASE WHEN
            // s.IsOptedOutOfAddressSend = 1 THEN 'Y' ELSE 'N' END) AS OptOutAddress. Dropping a
            // backslash in C# would end the literal at Y and break the statement.
            exec2 = " VALUES" +
                "  (1860, 9, 'Opt Out Address', 'students', '(CASE WHEN s.IsOptedOutOfAddressSend = 1 THEN  \\'Y\\' ELSE \\'N\\' END) AS OptOutAddress', 's.IsOptedOutOfAddressSend', 's.IsOptedOutOfAddressSend', 'ZZ', 1)," +
                " (7000, 4, 'Room', 'coursesections', 'room.Room AS Room', 'room.Room', 'room.Room', 'ZZ', 0)," +
                " (7001, 4, 'Teacher', 'coursesections', 'teach.Teacher AS Teacher', 'teach.Teacher', 'teach.Teacher', 'ZZ', 0)," +
                " (7002, 4, 'Course Name', 'coursesections', 'c.CourseName AS CourseName', 'c.CourseName', 'c.CourseName', 'ZZ', 0)," +
                " (7003, 4, 'Course Number', 'coursesections', 'c.CourseNum AS CourseNumber', 'c.CourseNum', 'c.CourseNum', 'ZZ', 0)," +
                " (7004, 4, 'Course Term', 'coursesections', 'cs2.TermCodeDesc AS CourseTerm', 'cs2.TermCodeDesc', 'cs2.TermCodeDesc', 'ZZ', 0)," +
                " (7005, 4, 'Period', 'coursesections', 'cs.Period AS Period', 'cs.Period', 'cs.Period', 'ZZ', 0);";
            // The insert has no IGNORE clause, so if any one of the seven ids already exists under
            // a unique key, the whole statement fails and DoUpdate_200730_11 is not reached
            // through this path.
            success = ExecuteChange("static_studentlistcategoryitems", 1, exec1, exec2);
        }
        return success;
    }

    /// <summary>
    /// Inserts the same seven ids, 1860 and 7000 through 7005, into static_studentlistitems, one
    /// value per tuple. It mirrors DoUpdate_200730_10, and the two id lists must stay identical
    /// when either is edited.
    /// </summary>
    private static bool DoUpdate_200730_11()
    {
        bool success = true;
        string exec1 = "";
        string exec2 = "";

        if (success)
        {
            exec1 = "INSERT INTO ";
            exec2 = " VALUES (1860),(7000),(7001),(7002),(7003),(7004),(7005);";
            success = ExecuteChange("static_studentlistitems", 2, exec1, exec2);
        }
        return success;
    }

    /// <summary>
    /// Adds code 14, with short code 'BLD' and text 'Blended Learning', to
    /// static_CourseSectionInstructionMediumCodes_WI as a single three-value tuple in table column
    /// order.
    /// </summary>
    private static bool DoUpdate_200730_12()
    {
        bool success = true;
        string exec1 = "";
        string exec2 = "";

        if (success)
        {
            exec1 = "INSERT INTO ";
            exec2 = " VALUES" +
                "  (14, 'BLD', 'Blended Learning');";
            success = ExecuteChange("static_CourseSectionInstructionMediumCodes_WI", 1, exec1, exec2);
        }
        return success;
    }

    /// <summary>
    /// new tag column
    /// </summary>
    private static bool DoUpdate_200730_13()
    {
        // Adds a Tag column of up to three characters to Students, right after Grade. Its default
        // is NULL, so every existing student starts with no tag. DoUpdate_200730_15 stores the
        // expression s.Tag, which relies on this column.
        bool success = true;

        string exec1 = "";
        string exec2 = "";

        if (success)
        {
            exec1 = "ALTER TABLE ";
            exec2 = " ADD COLUMN `Tag` varchar(3) DEFAULT NULL AFTER `Grade`;";
            success = ExecuteChange("Students", 2, exec1, exec2);
        }

        return success;
    }

    /// <summary>
    /// new COVID-19 screening health history code
    /// </summary>
    private static bool DoUpdate_200730_14()
    {
        // Registers health history code 37 in two tables. The second insert runs only if the first
        // succeeded. If the second fails, the row in static_healthhistorycodes remains, because no
        // step here removes it.
        bool success = true;

        string exec1 = "";
        string exec2 = "";

        if (success)
        {
            exec1 = "INSERT INTO ";
            // Seven positional values in the column order of static_healthhistorycodes: id 37, the
            // label, two text/number pairs, and a final 0.
            exec2 = " VALUES (" +
                "  37, 'COVID-19 Screening', 'Misc. 1', 0, 'Misc. 2', 0, 0 );";
            success = ExecuteChange("static_healthhistorycodes", 1, exec1, exec2);
        }

        if (success)
        {
            exec1 = "INSERT INTO ";
            // healthaccessibility gets the same id 37 plus two zeros, so the id here must match
            // the one inserted just above.
            exec2 = " VALUES (" +
                "  37,0,0);";
            success = ExecuteChange("healthaccessibility", 1, exec1, exec2);
        }

        return success;
    }

    /// <summary>
    /// new student list category item for the tag column
    /// </summary>
    private static bool DoUpdate_200730_15()
    {
        // Adds category item 1861 with label 'Tag' on the students source. Its expression 's.Tag
        // as Tag' and bare 's.Tag' read the column added by DoUpdate_200730_13, so that update
        // must precede any use of this row. The nine values follow the same layout as
        // DoUpdate_200730_10.
        bool success = true;

        string exec1 = "";
        string exec2 = "";


        if (success)
        {
            exec1 = "INSERT INTO ";
            exec2 = " VALUES" +
                "  (1861, 1, 'Tag', 'students', 's.Tag as Tag', 's.Tag', 's.Tag', 'ZZ', 0);";
            success = ExecuteChange("static_studentlistcategoryitems", 1, exec1, exec2);
        }

        return success;
    }

    /// <summary>
    /// new student list item for the tag column
    /// </summary>
    private static bool DoUpdate_200730_16()
    {
        // Pairs id 1861 with static_studentlistitems, just as DoUpdate_200730_11 pairs the ids
        // from DoUpdate_200730_10. It depends on DoUpdate_200730_15 for the matching category row.
        bool success = true;

        string exec1 = "";
        string exec2 = "";


        if (success)
        {
            exec1 = "INSERT INTO ";
            exec2 = " VALUES" +
                " (1861);";
            success = ExecuteChange("static_studentlistitems", 2, exec1, exec2);
        }

        return success;
    }

    /// <summary>
    /// Adds IsIncludeSignature to Gradebook_TeacherPreferences. In MySQL, bool is TINYINT(1), and
    /// NOT NULL DEFAULT 1 gives every existing preference row the value 1 when the column is
    /// created.
    /// </summary>
    private static bool DoUpdate_200731_1()
    {
        bool success = true;

        string exec1 = "";
        string exec2 = "";

        if (success)
        {
            exec1 = "ALTER TABLE ";
            exec2 = " ADD COLUMN IsIncludeSignature bool not null default 1";
            success = ExecuteChange("Gradebook_TeacherPreferences", 2, exec1, exec2);
        }
        return success;
    }

    /// <summary>
    /// recreate the email signature column and add the score color columns
    /// MSSD-59
    /// </summary>
    private static bool DoUpdate_200806_1()
    {
        // Runs two ALTER statements on Gradebook_TeacherPreferences, in order. The first drops
        // EmailSignature, discarding any stored signatures. The second adds it back as mediumtext
        // along with nine score color columns. MySQL errors on dropping a column that does not
        // exist, so this depends on DoUpdate_200730_8 having run. If the drop succeeds and the add
        // fails, the table is left without EmailSignature.
        bool success = true;

        string exec1 = "";
        string exec2 = "";

        if (success)
        {
            exec1 = "ALTER TABLE ";
            exec2 = " DROP COLUMN EmailSignature;";
            success = ExecuteChange("Gradebook_TeacherPreferences", 2, exec1, exec2);
        }
        if (success)
        {
            exec1 = "ALTER TABLE ";
            // A single ALTER adds all ten columns. Each color column is NOT NULL with a literal
            // default, so every existing row gets those strings. For example, a row present before
            // the change reads ExemptScoreColor '#80FF80' and NoScoreScoreColor '#FFFFFF'.
            // varchar(20) caps the length of any color value written later.
            exec2 = " ADD COLUMN `EmailSignature` mediumtext, " +
                "ADD COLUMN `ExemptScoreColor` varchar(20) not null default '#80FF80', " +
                "ADD COLUMN `HandedInExemptScoreColor` varchar(20) not null default '#66CC99', " +
                "ADD COLUMN `LateIncludedScoreColor` varchar(20) not null default '#CC33FF', " +
                "ADD COLUMN `LateExemptScoreColor` varchar(20) not null default '#0066FF', " +
                "ADD COLUMN `MissingIncludedScoreColor` varchar(20) not null default '#990000', " +
                "ADD COLUMN `MissingScoreColor` varchar(20) not null default '#FFFF66', " +
                "ADD COLUMN `PendingScoreColor` varchar(20) not null default '#FF8D66', " +
                "ADD COLUMN `IncompleteScoreColor` varchar(20) not null default '#EAFF66', " +
                "ADD COLUMN `NoScoreScoreColor` varchar(20) not null default '#FFFFFF';";
            success = ExecuteChange("Gradebook_TeacherPreferences", 2, exec1, exec2);
        }
        return success;
    }

    /// <summary>
    /// recreate the email signature column on privs
    /// MSSD-59
    /// </summary>
    private static bool DoUpdate_200806_2()
    {
        // Applies the same drop-then-add to the privs table, with rule value 1. EmailSignature
        // comes back empty as a nullable mediumtext. If privs has no EmailSignature column, the
        // drop errors and the add is skipped.
        bool success = true;

        string exec1 = "";
        string exec2 = "";

        if (success)
        {
            exec1 = "ALTER TABLE ";
            exec2 = " DROP COLUMN EmailSignature;";
            success = ExecuteChange("privs", 1, exec1, exec2);
        }
        if (success)
        {
            exec1 = "ALTER TABLE ";
            exec2 = " ADD COLUMN EmailSignature mediumtext;";
            success = ExecuteChange("privs", 1, exec1, exec2);
        }
        return success;
    }

    /// <summary>
    /// allow teacher discipline summary flag
    /// </summary>
    private static bool DoUpdate_200806_3()
    {
        // Adds the flag IsAllowTeacherDisciplineSummary to SysInfo_AdminInfo, with rule value 4.
        // NOT NULL DEFAULT 0 writes 0 into every existing row, so the flag starts cleared until a
        // row is changed.
        bool success = true;

        string exec1 = "";
        string exec2 = "";

        if (success)
        {
            exec1 = "ALTER TABLE ";
            exec2 = " ADD COLUMN IsAllowTeacherDisciplineSummary bool not null default 0;";
            success = ExecuteChange("SysInfo_AdminInfo", 4, exec1, exec2);
        }
        return success;
    }

    /// <summary>
    /// Adds IsEnabled to Onlinepayments_Lunch_Recurring, right after AutoSequenceID.
    /// </summary>
    private static bool DoUpdate_200806_4()
    {
        bool success = true;

        string exec1 = "";
        string exec2 = "";

        //recurring lunch payments can be toggled with an IsEnabled field
        if (success)
        {
            exec1 = "ALTER TABLE ";
            // UNSIGNED TINYINT(1) NOT NULL DEFAULT 1 stores 1 in every recurring row present when
            // the column is added, and new rows inserted without the column also get 1.
            exec2 = " ADD COLUMN `IsEnabled` TINYINT(1) UNSIGNED NOT NULL DEFAULT 1 AFTER `AutoSequenceID`;";
            success = ExecuteChange("Onlinepayments_Lunch_Recurring", 1, exec1, exec2);
        }

        // Builds the two-digit year pair from gYearToApply and, only when that year is exactly
        // 2020, recomputes the special attendance codes of calendar days through
        // UpdateCalendarDays.
        return success;
    }

    private static bool DoUpdate_200806_5()
    {
        // The default result is true, so any year other than 2020 returns true without touching
        // the database.
        bool success = true;

        // {0:00} pads to two digits. For 2020: 2020 % 100 = 20 and 2021 % 100 = 21, giving "2021".
        // For 2009, the result would be "0910".
        string yearXXYY = string.Format("{0:00}{1:00}", (gYearToApply % 100), (gYearToApply + 1) % 100);

        // The dates hard-coded in UpdateCalendarDays fall between 2020-09-07 and 2021-05-31. This
        // equality test keeps them from being written into another year's tables.
        if (gYearToApply == 2020)
        {
            if (success)
            {
                success = UpdateCalendarDays(yearXXYY);
            }
        }


        return success;
    }

    /// <summary>
    /// updates the attendance codes of the holiday calendar days
    /// </summary>
    private static bool UpdateCalendarDays(string yearXXYY)
    {
        // Sets AttCode to 3 in each of the nineteen SysInfo_SpecialAtt tables, for every row whose
        // daynumber matches a DayNames row dated on one of seven listed days. SQL_RULE_ALL_DB is
        // the same value 4 that the earlier methods pass as a literal. The first failing table
        // stops the rest, and the method returns false.
        const short SQL_RULE_ALL_DB = 4;
        bool success = true;
        string exec1 = "";
        string exec2 = "";

        // The DayNames table for the given year string comes from GetAYearTablename. It is the d
        // side of each join below and is only read, never written.
        string NEW_DAY_CALC_TABLE = SqlTableDefinitions_Thread_Safe.GetAYearTablename("DayNames", yearXXYY);

        if (success)
        {
            // exec1 ends with the alias d and a comma, and exec2 starts with the alias sd. The
            // table given to ExecuteChange therefore sits between them as sd, in a MySQL
            // multi-table UPDATE where only sd columns are SET.
            exec1 = "UPDATE " + NEW_DAY_CALC_TABLE + " d, ";
            // Trace: if d has daynumber 5 dated '2020-11-26', every sd row with daynumber 5 gets
            // AttCode 3. A listed date missing from d changes nothing. Only AttCode is written, so
            // InstructionalDayCode keeps the value DoUpdate_200730_6 and DoUpdate_200730_7 gave
            // it.
            exec2 = " sd SET sd.AttCode = 3 WHERE d.daynumber = sd.daynumber " +
                " AND d.daydate IN (" +
                "'2020-09-07', " +
                "'2020-11-26', " +
                "'2020-11-27', " +
                "'2020-12-24', " +
                "'2020-12-25', " +
                "'2021-01-01', " +
                "'2021-05-31'" +
                "); ";

            // The first table of the family. Each later block repeats the identical date list, so
            // adding or removing a date means editing all nineteen copies.
            success = ExecuteChange("SysInfo_SpecialAtt_01", SQL_RULE_ALL_DB, exec1, exec2);
        }

        if (success)
        {
            exec1 = "UPDATE " + NEW_DAY_CALC_TABLE + " d, ";
            exec2 = " sd SET sd.AttCode = 3 WHERE d.daynumber = sd.daynumber " +
                " AND d.daydate IN (" +
                "'2020-09-07', " +
                "'2020-11-26', " +
                "'2020-11-27', " +
                "'2020-12-24', " +
                "'2020-12-25', " +
                "'2021-01-01', " +
                "'2021-05-31'" +
                "); ";

            success = ExecuteChange("SysInfo_SpecialAtt_02", SQL_RULE_ALL_DB, exec1, exec2);
        }

        if (success)
        {
            exec1 = "UPDATE " + NEW_DAY_CALC_TABLE + " d, ";
            exec2 = " sd SET sd.AttCode = 3 WHERE d.daynumber = sd.daynumber " +
                " AND d.daydate IN (" +
                "'2020-09-07', " +
                "'2020-11-26', " +
                "'2020-11-27', " +
                "'2020-12-24', " +
                "'2020-12-25', " +
                "'2021-01-01', " +
                "'2021-05-31'" +
                "); ";

            success = ExecuteChange("SysInfo_SpecialAtt_03", SQL_RULE_ALL_DB, exec1, exec2);
        }

        if (success)
        {
            exec1 = "UPDATE " + NEW_DAY_CALC_TABLE + " d, ";
            exec2 = " sd SET sd.AttCode = 3 WHERE d.daynumber = sd.daynumber " +
                " AND d.daydate IN (" +
                "'2020-09-07', " +
                "'2020-11-26', " +
                "'2020-11-27', " +
                "'2020-12-24', " +
                "'2020-12-25', " +
                "'2021-01-01', " +
                "'2021-05-31'" +
                "); ";

            success = ExecuteChange("SysInfo_SpecialAtt_04", SQL_RULE_ALL_DB, exec1, exec2);
        }

        if (success)
        {
            exec1 = "UPDATE " + NEW_DAY_CALC_TABLE + " d, ";
            exec2 = " sd SET sd.AttCode = 3 WHERE d.daynumber = sd.daynumber " +
                " AND d.daydate IN (" +
                "'2020-09-07', " +
                "'2020-11-26', " +
                "'2020-11-27', " +
                "'2020-12-24', " +
                "'2020-12-25', " +
                "'2021-01-01', " +
                "'2021-05-31'" +
                "); ";

            success = ExecuteChange("SysInfo_SpecialAtt_05", SQL_RULE_ALL_DB, exec1, exec2);
        }

        if (success)
        {
            exec1 = "UPDATE " + NEW_DAY_CALC_TABLE + " d, ";
            exec2 = " sd SET sd.AttCode = 3 WHERE d.daynumber = sd.daynumber " +
                " AND d.daydate IN (" +
                "'2020-09-07', " +
                "'2020-11-26', " +
                "'2020-11-27', " +
                "'2020-12-24', " +
                "'2020-12-25', " +
                "'2021-01-01', " +
                "'2021-05-31'" +
                "); ";

            success = ExecuteChange("SysInfo_SpecialAtt_06", SQL_RULE_ALL_DB, exec1, exec2);
        }

        if (success)
        {
            exec1 = "UPDATE " + NEW_DAY_CALC_TABLE + " d, ";
            exec2 = " sd SET sd.AttCode = 3 WHERE d.daynumber = sd.daynumber " +
                " AND d.daydate IN (" +
                "'2020-09-07', " +
                "'2020-11-26', " +
                "'2020-11-27', " +
                "'2020-12-24', " +
                "'2020-12-25', " +
                "'2021-01-01', " +
                "'2021-05-31'" +
                "); ";

            success = ExecuteChange("SysInfo_SpecialAtt_07", SQL_RULE_ALL_DB, exec1, exec2);
        }

        if (success)
        {
            exec1 = "UPDATE " + NEW_DAY_CALC_TABLE + " d, ";
            exec2 = " sd SET sd.AttCode = 3 WHERE d.daynumber = sd.daynumber " +
                " AND d.daydate IN (" +
                "'2020-09-07', " +
                "'2020-11-26', " +
                "'2020-11-27', " +
                "'2020-12-24', " +
                "'2020-12-25', " +
                "'2021-01-01', " +
                "'2021-05-31'" +
                "); ";

            success = ExecuteChange("SysInfo_SpecialAtt_08", SQL_RULE_ALL_DB, exec1, exec2);
        }

        if (success)
        {
            exec1 = "UPDATE " + NEW_DAY_CALC_TABLE + " d, ";
            exec2 = " sd SET sd.AttCode = 3 WHERE d.daynumber = sd.daynumber " +
                " AND d.daydate IN (" +
                "'2020-09-07', " +
                "'2020-11-26', " +
                "'2020-11-27', " +
                "'2020-12-24', " +
                "'2020-12-25', " +
                "'2021-01-01', " +
                "'2021-05-31'" +
                "); ";

            success = ExecuteChange("SysInfo_SpecialAtt_09", SQL_RULE_ALL_DB, exec1, exec2);
        }

        if (success)
        {
            exec1 = "UPDATE " + NEW_DAY_CALC_TABLE + " d, ";
            exec2 = " sd SET sd.AttCode = 3 WHERE d.daynumber = sd.daynumber " +
                " AND d.daydate IN (" +
                "'2020-09-07', " +
                "'2020-11-26', " +
                "'2020-11-27', " +
                "'2020-12-24', " +
                "'2020-12-25', " +
                "'2021-01-01', " +
                "'2021-05-31'" +
                "); ";

            success = ExecuteChange("SysInfo_SpecialAtt_10", SQL_RULE_ALL_DB, exec1, exec2);
        }

        if (success)
        {
            exec1 = "UPDATE " + NEW_DAY_CALC_TABLE + " d, ";
            exec2 = " sd SET sd.AttCode = 3 WHERE d.daynumber = sd.daynumber " +
                " AND d.daydate IN (" +
                "'2020-09-07', " +
                "'2020-11-26', " +
                "'2020-11-27', " +
                "'2020-12-24', " +
                "'2020-12-25', " +
                "'2021-01-01', " +
                "'2021-05-31'" +
                "); ";

            success = ExecuteChange("SysInfo_SpecialAtt_11", SQL_RULE_ALL_DB, exec1, exec2);
        }

        if (success)
        {
            exec1 = "UPDATE " + NEW_DAY_CALC_TABLE + " d, ";
            exec2 = " sd SET sd.AttCode = 3 WHERE d.daynumber = sd.daynumber " +
                " AND d.daydate IN (" +
                "'2020-09-07', " +
                "'2020-11-26', " +
                "'2020-11-27', " +
                "'2020-12-24', " +
                "'2020-12-25', " +
                "'2021-01-01', " +
                "'2021-05-31'" +
                "); ";

            success = ExecuteChange("SysInfo_SpecialAtt_12", SQL_RULE_ALL_DB, exec1, exec2);
        }

        if (success)
        {
            exec1 = "UPDATE " + NEW_DAY_CALC_TABLE + " d, ";
            exec2 = " sd SET sd.AttCode = 3 WHERE d.daynumber = sd.daynumber " +
                " AND d.daydate IN (" +
                "'2020-09-07', " +
                "'2020-11-26', " +
                "'2020-11-27', " +
                "'2020-12-24', " +
                "'2020-12-25', " +
                "'2021-01-01', " +
                "'2021-05-31'" +
                "); ";

            // The lettered tables follow the numbered twelve in the same order as in
            // DoUpdate_200730_5, so a failure stops the run at the same point in the family list.
            success = ExecuteChange("SysInfo_SpecialAtt_EC", SQL_RULE_ALL_DB, exec1, exec2);
        }

        if (success)
        {
            exec1 = "UPDATE " + NEW_DAY_CALC_TABLE + " d, ";
            exec2 = " sd SET sd.AttCode = 3 WHERE d.daynumber = sd.daynumber " +
                " AND d.daydate IN (" +
                "'2020-09-07', " +
                "'2020-11-26', " +
                "'2020-11-27', " +
                "'2020-12-24', " +
                "'2020-12-25', " +
                "'2021-01-01', " +
                "'2021-05-31'" +
                "); ";

            success = ExecuteChange("SysInfo_SpecialAtt_HK", SQL_RULE_ALL_DB, exec1, exec2);
        }

        if (success)
        {
            exec1 = "UPDATE " + NEW_DAY_CALC_TABLE + " d, ";
            exec2 = " sd SET sd.AttCode = 3 WHERE d.daynumber = sd.daynumber " +
                " AND d.daydate IN (" +
                "'2020-09-07', " +
                "'2020-11-26', " +
                "'2020-11-27', " +
                "'2020-12-24', " +
                "'2020-12-25', " +
                "'2021-01-01', " +
                "'2021-05-31'" +
                "); ";

            success = ExecuteChange("SysInfo_SpecialAtt_KA", SQL_RULE_ALL_DB, exec1, exec2);
        }

        if (success)
        {
            exec1 = "UPDATE " + NEW_DAY_CALC_TABLE + " d, ";
            exec2 = " sd SET sd.AttCode = 3 WHERE d.daynumber = sd.daynumber " +
                " AND d.daydate IN (" +
                "'2020-09-07', " +
                "'2020-11-26', " +
                "'2020-11-27', " +
                "'2020-12-24', " +
                "'2020-12-25', " +
                "'2021-01-01', " +
                "'2021-05-31'" +
                "); ";

            success = ExecuteChange("SysInfo_SpecialAtt_KB", SQL_RULE_ALL_DB, exec1, exec2);
        }

        if (success)
        {
            exec1 = "UPDATE " + NEW_DAY_CALC_TABLE + " d, ";
            exec2 = " sd SET sd.AttCode = 3 WHERE d.daynumber = sd.daynumber " +
                " AND d.daydate IN (" +
                "'2020-09-07', " +
                "'2020-11-26', " +
                "'2020-11-27', " +
                "'2020-12-24', " +
                "'2020-12-25', " +
                "'2021-01-01', " +
                "'2021-05-31'" +
                "); ";

            success = ExecuteChange("SysInfo_SpecialAtt_KC", SQL_RULE_ALL_DB, exec1, exec2);
        }

        if (success)
        {
            exec1 = "UPDATE " + NEW_DAY_CALC_TABLE + " d, ";
            exec2 = " sd SET sd.AttCode = 3 WHERE d.daynumber = sd.daynumber " +
                " AND d.daydate IN (" +
                "'2020-09-07', " +
                "'2020-11-26', " +
                "'2020-11-27', " +
                "'2020-12-24', " +
                "'2020-12-25', " +
                "'2021-01-01', " +
                "'2021-05-31'" +
                "); ";

            success = ExecuteChange("SysInfo_SpecialAtt_KD", SQL_RULE_ALL_DB, exec1, exec2);
        }

        if (success)
        {
            exec1 = "UPDATE " + NEW_DAY_CALC_TABLE + " d, ";
            exec2 = " sd SET sd.AttCode = 3 WHERE d.daynumber = sd.daynumber " +
                " AND d.daydate IN (" +
                "'2020-09-07', " +
                "'2020-11-26', " +
                "'2020-11-27', " +
                "'2020-12-24', " +
                "'2020-12-25', " +
                "'2021-01-01', " +
                "'2021-05-31'" +
                "); ";

            success = ExecuteChange("SysInfo_SpecialAtt_KG", SQL_RULE_ALL_DB, exec1, exec2);
        }

        // True only when all nineteen joined updates ran. Tables with no matching daynumber rows
        // still count as successful executions.
        return success;
    }

    /// <summary>
    /// adding another cellular internet access type
    /// nifp-47
    /// </summary>
    private static bool DoUpdate_200811_1()
    {
        // Adds the code 'Cell' to the lookup table rebuilt by DoUpdate_200730_9, as a three-value
        // tuple in Code, Descriptor, Description order. Code is the primary key, so a second
        // insert of 'Cell' is rejected and returns failure.
        bool success = true;

        string exec1 = "";
        string exec2 = "";

        if (success)
        {
            exec1 = "INSERT INTO ";
            exec2 = " VALUES" +
                "  ('Cell','CellularNetwork','Cellular Network');";
            success = ExecuteChange(SqlTableDefinitions_Thread_Safe.Table_Static_InternetAccessTypeInResidence_RalvoBex, 1, exec1, exec2);
        }
        return success;
    }

    /// <summary>
    /// new doc storage columns
    /// </summary>
    private static bool DoUpdate_200814_1()
    {
        // Uses one ALTER on uploadedfiles to add four columns and two indexes. Each AFTER clause
        // names the column added just before it, so the new order reads tablename, ColumnName,
        // RefTableKey, SortOrder, yearAsOfFall. MySQL ignores case in column names, so tablename
        // and TableName are the same column.
        bool success = true;

        string exec1 = "";
        string exec2 = "";

        if (success)
        {
            exec1 = "ALTER TABLE ";
            // ColumnName and RefTableKey start NULL on existing rows. SortOrder is NOT NULL
            // DEFAULT 0, and yearAsOfFall is nullable but also defaults to 0, so existing files
            // get 0 in both rather than NULL. The BTREE indexes cover TableName and RefTableKey
            // separately, not as one combined key.
            exec2 = " ADD COLUMN ColumnName VARCHAR(64) NULL DEFAULT null AFTER tablename, " +
                "ADD COLUMN RefTableKey INT(11) NULL DEFAULT null AFTER ColumnName, " +
                "ADD COLUMN SortOrder INT(11) NOT NULL DEFAULT 0 AFTER RefTableKey, " +
                " ADD COLUMN yearAsOfFall INT(16) NULL DEFAULT 0 AFTER SortOrder, " +
                " ADD INDEX uploadedfiles_TableName_idx(TableName) USING BTREE, " +
                " ADD INDEX uploadedfiles_RefTableKey_idx(RefTableKey) USING BTREE; ";
            success = ExecuteChange("uploadedfiles", 1, exec1, exec2);
        }

        // Returns false if the single ALTER failed. In that case none of the four columns or two
        // indexes is reported as added.
        return success;
    }
}
