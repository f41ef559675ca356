using System;
using System.Data;
using System.Linq;
using System.Web;

/// <summary>
/// This class contains methods to update the database
/// updates sql strings
/// </summary>
public partial class SqlDatabaseVersionUpdates
{
    // Members to hold the year to apply and the buildings list
    //
   
    /// <summary>
    /// This function changes static_vaccine_codes_IRIS to
    /// have the new priority column.
    /// </summary>
    /// <returns>Success or Failure as boolean</returns>
    private static bool DoUpdate_190304_3()
    {
        // Each block runs only while success is still true. The first block always runs, and a
        // failed step skips the steps after it.
        bool success = true;

        string sqlStart = "";
        string sqlEnd = "";

        //
        // ALTER
        //
        if (success == true)
        {
            sqlStart = "ALTER TABLE ";
            // Existing rows take the default 4 until DoUpdate_190304_4 sets the real values. That
            // update needs this column to exist first.
            sqlEnd = " ADD COLUMN `Priority` SMALLINT(6) NOT NULL DEFAULT 4 AFTER `ZENRETIX_Code`;";
            success = ExecuteChange("static_vaccine_codes_IRIS", 1, sqlStart, sqlEnd);
        }        

        return success;
    }

    /// <summary>
    /// This function changes static_vaccine_codes_IRIS to
    /// have the priority column populated.
    /// </summary>
    /// <returns>Success or Failure as boolean</returns>
    private static bool DoUpdate_190304_4()
    {
        // This runs against the Priority column, so DoUpdate_190304_3 must have succeeded before
        // it.
        bool success = true;

        string sqlStart = "";
        string sqlEnd = "";

        if (success == true)
        {
            sqlStart = "UPDATE ";
            // There is no WHERE clause, so every row is rewritten. Groups not listed fall to 4,
            // the same as the column default. For example, 'Td/Tdap' becomes 3, 'MMR' becomes 2
            // and 'Influenza-seasnl' becomes 4. Running it again gives the same result.
            sqlEnd = " SET Priority = (CASE " +
                " WHEN VaccineGroup = 'DTP/aP' THEN 2 " +
                " WHEN VaccineGroup = 'Td/Tdap' THEN 3 " +
                " WHEN VaccineGroup = 'MMR' THEN 2 " +
                " WHEN VaccineGroup = 'Polio' THEN 2 " +
                " WHEN VaccineGroup = 'Varicella' THEN 2 " +
                " WHEN VaccineGroup = 'HPV' THEN 2 " +
                " WHEN VaccineGroup = 'Hib' THEN 2 " +
                " WHEN VaccineGroup = 'HepA' THEN 2 " +
                " WHEN VaccineGroup = 'HepB' THEN 2 ELSE 4 END);";
            success = ExecuteChange("static_vaccine_codes_IRIS", 1, sqlStart, sqlEnd);
        }

        return success;
    }

    /// <summary>
    /// This function alters the Fees table by adding the new column IsParentSelfAssign
    /// </summary>
    /// <returns>Success or Failure as boolean</returns>
    private static bool DoUpdate_190307_1()
    {
        bool success = true;

        string sqlStart = "";
        string sqlEnd = "";

        if (success == true)
        {
            sqlStart = "ALTER TABLE ";
            // Existing fee rows get 0 for the new column.
            sqlEnd = " ADD COLUMN `IsParentSelfAssign` TINYINT UNSIGNED NOT NULL DEFAULT 0 AFTER `FeeAccountID`;";
            success = ExecuteChange("Fees", 2, sqlStart, sqlEnd);
        }

        return success;
    }

    /// <summary>
    /// This function alters the Activities_DefsMain table by adding the new column
    /// IsOnTranscript for both district and building tables
    /// </summary>
    /// <returns>Success or Failure as boolean</returns>
    private static bool DoUpdate_190307_2()
    {
        bool success = true;

        string sqlStart = "";
        string sqlEnd = "";
        
        // The count is read once. With an empty buildings list, only the district table is altered
        // here.
        int totalRows = gBuildingsList.Rows.Count;
        short buildingNum;
        string tableName;

        if (success == true)
        {
            //
            // First the district table
            //
            buildingNum = 0;
            // Building number 0 selects the district copy of the table. The loop that follows
            // handles each building copy.
            tableName = SqlDatabaseVersionFunctions.GetTableNameBasedOnType("Activities_DefsMain", 3, gYearToApply, buildingNum);

            sqlStart = "ALTER TABLE ";
            // Existing rows get 1, so every current activity starts out marked as on the
            // transcript.
            sqlEnd = " ADD COLUMN `IsOnTranscript` TINYINT UNSIGNED NOT NULL DEFAULT 1 AFTER `ActivityType`;";
            success = ExecuteChange(tableName, 1, sqlStart, sqlEnd);
            
            //
            // Now the building tables - we need building number and buildings list count
            //            
            for (int ctr = 0; ctr < totalRows; ctr++)
            {
                // Convert.ToInt16 throws on DBNull or on a value outside -32768..32767, which
                // aborts the loop partway. Tables altered before the throw keep the new column.
                buildingNum = Convert.ToInt16(gBuildingsList.Rows[ctr]["BuildingNumber"]);
                tableName = SqlDatabaseVersionFunctions.GetTableNameBasedOnType("Activities_DefsMain", 3, gYearToApply, buildingNum);

                sqlStart = "ALTER TABLE ";
                // This is the same statement as the district table, applied to each building's
                // copy in list order.
                sqlEnd = " ADD COLUMN `IsOnTranscript` TINYINT UNSIGNED NOT NULL DEFAULT 1 AFTER `ActivityType`;";
                success = ExecuteChange(tableName, 1, sqlStart, sqlEnd);                
            }

        }

        return success;
    }

    /// <summary>
    /// This function adds the new table to handle Family Enrollment
    /// </summary>
    /// <returns>Success or Failure as boolean</returns>
    private static bool DoUpdate_190307_3()
    {
        bool success = true;

        string sqlStart = "";
        string sqlEnd = "";

        if (success == true)
        {
            // IF NOT EXISTS leaves an existing table as it is, even if its columns differ from the
            // ones listed here.
            sqlStart = "CREATE TABLE IF NOT EXISTS ";
            sqlEnd = "  ( " +

            " `AutoSequenceID` int(10) unsigned NOT NULL AUTO_INCREMENT, " +

            " `FormSubmissionMessage` text, " +

            " `FormAcceptedMessage` text, " +

            " `FormRejectedMessage` text, " +

            " `UpdateDate` datetime NOT NULL, " +

            " PRIMARY KEY(`AutoSequenceID`) " +

            " ) ENGINE = InnoDB DEFAULT CHARSET = utf8;";
            // The table is created empty, and nothing here inserts a settings row.
            success = ExecuteChange("Family_Enrollment_Settings", 2, sqlStart, sqlEnd);
        }

        return success;
    }

    /// <summary>
    /// This function adds the new column StartDate to IncomingNewContacts table
    /// </summary>
    /// <returns>Success or Failure as boolean</returns>
    private static bool DoUpdate_190307_4()
    {
        bool success = true;

        string sqlStart = "";
        string sqlEnd = "";

        if (success == true)
        {
            sqlStart = "ALTER TABLE ";
            // Existing contacts get NULL for StartDate.
            sqlEnd = " ADD COLUMN `StartDate` DATETIME DEFAULT NULL AFTER `Zip`;";
            success = ExecuteChange("IncomingNewContacts", 1, sqlStart, sqlEnd);
        }

        return success;
    }

    /// <summary>
    /// This function alters static_vaccine_codes_IRIS to
    /// have longer max length for the tradename column.
    /// </summary>
    /// <returns>Success or Failure as boolean</returns>
    private static bool DoUpdate_190315_1()
    {
        bool success = true;

        string sqlStart = "";
        string sqlEnd = "";

        if (success == true)
        {
            sqlStart = "ALTER TABLE ";
            // TradeName stays NOT NULL. Any existing NULL would be rejected under strict SQL mode.
            sqlEnd = " MODIFY COLUMN `TradeName` varchar(50) NOT NULL;";
            success = ExecuteChange("static_vaccine_codes_IRIS", 1, sqlStart, sqlEnd);
        }

        return success;
    }

    /// <summary>
    /// This function adds new values to static_vaccine_codes_IRIS
    /// </summary>
    /// <returns>Success or Failure as boolean</returns>
    private static bool DoUpdate_190315_2()
    {
        bool success = true;

        string sqlStart = "";
        string sqlEnd = "";

        if (success == true)
        {
            sqlStart = "INSERT INTO ";
            // The INSERT has no column list, so each tuple must match the table's current columns
            // in count and order. The ninth value fills the Priority column added by
            // DoUpdate_190304_3, so that update must already have run. Running this method again
            // adds the rows again unless a table key rejects them.
            string valuePairs = " VALUES " +
            " ( 'DTP/aP', 'DTaP-IPV', 'Quadracel ', '130', '90696', '49281-0562-10', 'PMC', '1', 2, '', NULL)," +
            " ( 'HPV', 'HPV, 9-valent ', 'Gardasil 9', '165', '90651', '0006-4119-02 ', 'MSD', '20', 2, '', NULL)," +
            " ( 'HepB', 'Hepatitis B, Adjuvanted', 'Hepli-Sav B', '189', '90739', '43528-0003-05', 'OTH', '13', 2, '', NULL)," +
            " ( 'HepB', 'Hepatitis B, Adjuvanted', 'Hepli-Sav B', '189', '90739', '43528-0002-05', 'OTH', '13', 2, '', NULL)," +
            " ( 'Influenza-seasnl', 'Influenza, injectable, quadrivalent, pfree', 'Fluarix Quad, P-free', '150', '90686', '58160-0900-52', 'SKB', '22', 4, '', NULL)," +
            " ( 'Influenza-seasnl', 'Influenza, injectable, quadrivalent, pfree', 'Fluarix Quad, P-free', '150', '90686', '58160-0901-52', 'SKB', '22', 4, '', NULL)," +
            " ( 'Influenza-seasnl', 'Influenza, injectable, quadrivalent, pfree', 'Fluarix Quad, P-free', '150', '90686', '58160-0907-52', 'SKB', '22', 4, '', NULL)," +
            " ( 'Influenza-seasnl', 'Influenza, injectable, quadrivalent, pfree', 'Fluarix Quad, P-free', '150', '90686', '58160-0898-52  ', 'SKB', '22', 4, '', NULL)," +
            " ( 'Influenza-seasnl', 'Influenza, injectable, quadrivalent', 'Fluzone Quadrivalent', '158', '90687', '49281-0621-15', 'PMC', '22', 4, '', NULL)," +
            " ( 'Influenza-seasnl', 'Influenza, injectable, quadrivalent', 'Fluzone Quadrivalent', '158', '90687', '49281-0627-15', 'PMC', '22', 4, '', NULL)," +
            " ( 'Influenza-seasnl', 'Influenza, injectable, quadrivalent', 'Flulaval Quadrivalent', '158', '90687', '19515-0891-11', 'SKB', '22', 4, '', NULL)," +
            " ( 'Influenza-seasnl', 'Influenza, injectable, quadrivalent', 'Flulaval Quadrivalent', '158', '90687', '19515-0895-11', 'SKB', '22', 4, '', NULL)," +
            " ( 'Influenza-seasnl', 'Influenza, injectable, quadrivalent', 'Fluzone Quadrivalent', '158', '90688', '49281-0621-15', 'PMC', '22', 4, '', NULL)," +
            " ( 'Influenza-seasnl', 'Influenza, injectable, quadrivalent', 'Fluzone Quadrivalent', '158', '90688', '49281-0627-15', 'PMC', '22', 4, '', NULL)," +
            " ( 'Influenza-seasnl', 'Influenza, injectable, quadrivalent', 'Fluzone Quadrivalent', '158', '90688', '49281-0629-15', 'PMC', '22', 4, '', NULL)," +
            " ( 'Influenza-seasnl', 'Influenza, injectable, quadrivalent', 'Flulaval Quadrivalent', '158', '90688', '19515-0891-11', 'SKB', '22', 4, '', NULL)," +
            " ( 'Influenza-seasnl', 'Influenza, injectable, quadrivalent', 'Flulaval Quadrivalent', '158', '90688', '19515-0895-11', 'SKB', '22', 4, '', NULL)," +
            " ( 'Influenza-seasnl', 'Influenza, injectable, quadrivalent', 'Flulaval Quadrivalent', '158', '90688', '19515-0896-11', 'SKB', '22', 4, '', NULL)," +
            " ( 'Influenza-seasnl', 'Influenza, injectable, quadrivalent', 'Flulaval Quadrivalent', '158', '90688', '19515-0900-11  ', 'SKB', '22', 4, '', NULL)," +
            " ( 'Influenza-seasnl', 'Influenza, injectable, quadrivalent', 'Afluria Quadrivalent', '158', '90687', '33332-0417-10 ', 'SEQ ', '22', 4, '', NULL)," +
            " ( 'Influenza-seasnl', 'Influenza, injectable, quadrivalent', 'Afluria Quadrivalent', '158', '90687', '33332-0418-10  ', 'SEQ ', '22', 4, '', NULL)," +
            " ( 'Influenza-seasnl', 'Influenza, injectable, quadrivalent, p-free peds', 'Fluzone quad, P-free Peds', '161', '90685', '49281-0513-25', 'PMC', '22', 4, '', NULL)," +
            " ( 'Influenza-seasnl', 'Influenza, injectable, quadrivalent, p-free peds', 'Fluzone quad, P-free Peds', '161', '90685', '49281-0514-25', 'PMC', '22', 4, '', NULL)," +
            " ( 'Influenza-seasnl', 'Influenza, injectable, quadrivalent, p-free peds', 'Fluzone quad, P-free Peds', '161', '90685', '49281-0517-25', 'PMC', '22', 4, '', NULL)," +
            " ( 'Influenza-seasnl', 'Influenza, injectable, quadrivalent, p-free peds', 'Fluzone quad, P-free Peds', '161', '90685', '49281-0518-25  ', 'PMC', '22', 4, '', NULL)," +
            " ( 'Influenza-seasnl', 'Influenza, intradermal, quad, p-free\u00A0 ', 'Fluzone ID Quad, P-free', '166', '90630', '49281-0708-40 ', 'PMC', '22', 4, '', NULL)," +
            " ( 'Influenza-seasnl', 'Influenza, seasonal,injectable, pfree, quadrivalent', 'Flucelvax Quadrivalent,p-free', '171', '90674', '70461-0200-01', 'NOV', '22', 4, '', NULL)," +
            " ( 'Influenza-seasnl', 'Influenza, seasonal,injectable, pfree, quadrivalent', 'Flucelvax Quadrivalent,p-free', '171', '90674', '70461-0201-01', 'NOV', '22', 4, '', NULL)," +
            " ( 'Influenza-seasnl', 'Influenza, seasonal,injectable, pfree, quadrivalent', 'Flucelvax Quadrivalent,p-free', '171', '90674', '70461-0201-10', 'NOV', '22', 4, '', NULL)," +
            " ( 'Influenza-seasnl', 'Influenza, seasonal,injectable, pfree, quadrivalent', 'Flucelvax Quadrivalent,p-free', '171', '90674', '70461-0318-03  ', 'NOV', '22', 4, '', NULL)," +
            " ( 'Influenza-seasnl', 'Influenza, trivalent, adjuvanted', 'Fluad', '168', '90653', '66521-000-01', 'NOV', '22', 4, '', NULL)," +
            " ( 'Influenza-seasnl', 'Influenza, recombinant, injectable, quadrivalent', 'Flublok Quadrivalent', '185', '90682', '42874-0117-10 ', 'PSC', '22', 4, '', NULL)," +
            " ( 'Influenza-seasnl', 'Influenza, injectable, MDCK, quadrivalent', 'Flucelvax Quadrivalent', '186', '90756', '70461-0200-02 ', 'SEQ ', '22', 4, '', NULL)," +
            " ( 'Influenza-seasnl', 'Influenza, injectable, MDCK, quadrivalent', 'Flucelvax Quadrivalent', '186', '90756', '70461-0418-10 ', 'SEQ ', '22', 4, '', NULL)," +
            " ( 'Influenza-seasnl', 'Influenza, seasonal, injectable pfree', 'FluLaval, P-free', '140', '90655', '', '', '22', 4, '', '')," +
            " ( 'Influenza-seasnl', 'Influenza, seasonal, injectable pfree', 'FluLaval, P-free', '140', '90656', '', '', '22', 4, '', '')," +
            " ( 'Influenza-seasnl', 'Influenza, seasonal, injectable pfree', 'Fluzone quad, P-free', '150', '90686', '', '', '22', 4, '', '')," +
            " ( 'Influenza-seasnl', 'Influenza, seasonal, injectable pfree', 'Flucelvax Quadrivalent', '171', '', '', '', '22', 4, '', '')," +
            " ( 'DTP/aP', 'Tdap', 'Boostrix', '115', '', '', '', '5', 3, '', NULL)," +
            " ( 'DTP/aP', 'Tdap', 'Tdap > 7 years, NOS', '115', '', '', '', '5', 3, '', NULL)," +
            " ( 'DTP/aP', 'Tdap', 'Tdap > 7 years, NOS', '115', '90715', '', '', '5', 3, '', NULL)," +
            " ( 'DTP/aP', 'Tdap', 'Boostrix', '115', '90715', '', '', '5', 3, '', NULL)," +
            " ( 'Td/Tdap', 'Tdap', 'DTP', '01', '90701', '', '', '5', 3, '', NULL)," +
            " ( 'Td/Tdap', 'DTaP-IPV/Hib', 'Pentacel', '120', '90698', '49281-*510-05', 'PMC', '26', 4, '', NULL)," +
            " ( 'Td/Tdap', 'DTaP-IPV/Hib', 'Pentacel', '120', '90698', '49281-*560-05', 'PMC', '26', 4, '', NULL)," +
            " ( 'Td/Tdap', 'DTaP-IPV/Hib', 'Pentacel', '120', '90698', '49281-0510-05', 'PMC', '26', 4, '', NULL)," +
            " ( 'MeningB', 'Meningococcal B', 'BEXSERO', '163', '90620', '46028-0114-01', 'NOV', '52', 2, '', NULL)," +
            " ( 'MeningB', 'Meningococcal B', 'BEXSERO', '163', '90620', '46028-0114-02', 'NOV', '52', 2, '', NULL)," +
            " ( 'MeningB', 'Meningococcal B', 'Trumenba', '162', '90621', '00005-0100-05', 'PMC', '52', 2, '', NULL)," +
            " ( 'MeningB', 'Meningococcal B', 'Trumenba', '162', '90621', '00005-0100-10', 'PMC', '52', 2, '', NULL)," +
            " ( 'MeningB', 'Meningococcal B, NOS', '', '164', '', '', '', '52', 2, '', NULL)," +
            " ( 'Meningo', 'Meningococcal, NOS', '', '108', '', '', '', '', 4, '', NULL)," +
            " ( 'Meningo', 'MCV4, NOS', '', '147', '', '', '', '19', 2, '', NULL)," +
            " ( 'Polio', 'DTaP-IPV', 'Quadracel ', '130', '90696', '49281-0562-10', 'PMC', '6', 2, '', NULL)," +
            " ( 'Yellow Fever', 'Yellow fever - alt', 'Stamaril', '183', '90717', '49281-0913-01', 'PMC', '50', 2, '', NULL)," +
            " ( 'Zoster', 'Zoster subunit', 'Shingrix', '187', '90750', '58160-0819-12', 'SKB ', '', 4, '', NULL)," +
            " ( 'Zoster', 'Zoster subunit', 'Shingrix', '187', '90750', '58160-0823-11 ', 'SKB ', '', 4, '', NULL);";
            // The tuples use Priority 2, 3 or 4 directly rather than relying on the CASE in
            // DoUpdate_190304_4, which only touches rows that exist when it runs.
            sqlEnd = valuePairs;

            success = ExecuteChange("static_vaccine_codes_IRIS", 1, sqlStart, sqlEnd);
        }

        return success;
    }
    
    /// <summary>
    /// This function alters the table Activities_CoachAdvisor
    /// to change password to 50 characters.
    /// </summary>
    /// <returns>Success or Failure as boolean</returns>
    private static bool DoUpdate_190318_1()
    {
        bool success = true;

        string sqlStart = "";
        string sqlEnd = "";

        if (success == true)
        {
            sqlStart = "ALTER TABLE ";
            // The explicit latin1 charset and collation keep the column from taking the table
            // default when it is modified.
            sqlEnd = " MODIFY COLUMN `Password` VARCHAR(50) CHARACTER SET latin1 COLLATE latin1_swedish_ci DEFAULT NULL;";
            success = ExecuteChange("Activities_CoachAdvisor", 2, sqlStart, sqlEnd);
        }

        return success;
    }

    /// <summary>
    /// This function fixes the descriptions for SAT tests.
    /// </summary>
    /// <returns>Success or Failure as boolean</returns>
    private static bool DoUpdate_190403_1()
    {
        bool success = true;

        string sqlStart = "";
        string sqlEnd = "";

        if (success == true)
        {
            sqlStart = "UPDATE ";
            // TestID is compared as a quoted string. An ID that does not match changes no row and
            // still counts as success.
            sqlEnd = " SET TestName = 'SAT - Reading Score', Description = 'formerly Critical Reading Score' WHERE TestID = '80300201';";
            success = ExecuteChange("Static_TestCodes", 1, sqlStart, sqlEnd);
        }

        if (success == true)
        {
            sqlStart = "UPDATE ";
            sqlEnd = " SET TestName = 'SAT - Math Section Score', Description = 'formerly Math Score' WHERE TestID = '80300203';";
            success = ExecuteChange("Static_TestCodes", 1, sqlStart, sqlEnd);
        }

        if (success == true)
        {
            sqlStart = "UPDATE ";
            // The trailing space inside the name is stored as written.
            sqlEnd = " SET TestName = 'SAT - Essay Score - Writing ', Description = 'formerly Writing Subscore: Essay Score' WHERE TestID = '80300207';";
            success = ExecuteChange("Static_TestCodes", 1, sqlStart, sqlEnd);
        }

        if (success == true)
        {
            sqlStart = "UPDATE ";
            sqlEnd = " SET TestName = 'SAT - Writing and Language Score', Description = 'formerly Writing Score' WHERE TestID = '80300205';";
            success = ExecuteChange("Static_TestCodes", 1, sqlStart, sqlEnd);
        }

        if (success == true)
        {
            sqlStart = "INSERT INTO ";
            // There is no column list, so each tuple needs eleven values in table column order.
            // All seventeen rows share the same second, seventh and eighth values.
            sqlEnd = "  VALUES" +

            "  ('80300206', 53, 'SAT - Essay Score - Reading', '', 0, '', 'SAT', 205700, 0, '', 'E')," +

            "  ('80300208', 53, 'SAT - Essay Score - Analysis', '', 0, '', 'SAT', 205700, 0, '', 'E')," +

            "  ('80300210', 53, 'SAT - Total Score', '', 0, '', 'SAT', 205700, 0, '', 'C')," +

            "  ('80300220', 53, 'SAT - Evidence-Based Reading and Writing Section Score', '', 0, '', 'SAT', 205700, 0, '', 'LA')," +

            "  ('80300222', 53, 'SAT - Evidence-Based Reading and Writing Nationally Representative Sample Percentile', '', 0, '', 'SAT', 205700, 0, '', 'LA')," +

            "  ('80300224', 53, 'SAT - Evidence-Based Reading and Writing SAT User Percentile', '', 0, '', 'SAT', 205700, 0, '', 'LA')," +

            "  ('80300232', 53, 'SAT - Math Section Nationally Representative Sample Percentile', '', 0, '', 'SAT', 205700, 0, '', 'M')," +

            "  ('80300234', 53, 'SAT - Math Section SAT User Percentile', '', 0, '', 'SAT', 205700, 0, '', 'M')," +

            "  ('80300240', 53, 'SAT - Cross-Test Score - Analysis in History / Social Studies', '', 0, '', 'SAT', 205700, 0, '', 'SS')," +

            "  ('80300242', 53, 'SAT - Cross-Test Score - Analysis in Science', '', 0, '', 'SAT', 205700, 0, '', 'S')," +

            "  ('80300244', 53, 'SAT - Subscore - Command of Evidence', '', 0, '', 'SAT', 205700, 0, '', 'O')," +

            "  ('80300246', 53, 'SAT - Subscore - Words in Context', '', 0, '', 'SAT', 205700, 0, '', 'LA')," +

            "  ('80300248', 53, 'SAT - Subscore - Expression of Ideas', '', 0, '', 'SAT', 205700, 0, '', 'LA')," +

            "  ('80300250', 53, 'SAT - Subscore - Standard English Conventions', '', 0, '', 'SAT', 205700, 0, '', 'LA')," +

            "  ('80300252', 53, 'SAT - Subscore - Heart of Algebra', '', 0, '', 'SAT', 205700, 0, '', 'M')," +

            "  ('80300254', 53, 'SAT - Subscore - Problem Solving and Data Analysis', '', 0, '', 'SAT', 205700, 0, '', 'M')," +

            "  ('80300256', 53, 'SAT - Subscore - Passport to Advanced Math', '', 0, '', 'SAT', 205700, 0, '', 'M');";
            
            // These inserts run only if all four renames above succeeded.
            success = ExecuteChange("Static_TestCodes", 1, sqlStart, sqlEnd);
        }

        return success;
    }

    /// <summary>
    /// This function alters the Activities_YearSpecificDefs table by adding the new column
    /// ConcussionAwareDate for the building tables
    /// </summary>
    /// <returns>Success or Failure as boolean</returns>
    private static bool DoUpdate_190403_2()
    {
        bool success = true;

        string sqlStart = "";
        string sqlEnd = "";
        
        // With an empty buildings list, no table is altered and the method still returns true.
        // Only building tables get this column; the district copy is never touched.
        int totalRows = gBuildingsList.Rows.Count;
        short buildingNum;
        string tableName = "";

        if (success == true)
        {         
            //
            // Now the building tables - we need building number and buildings list count
            //            
            for (int ctr = 0; ctr < totalRows; ctr++)
            {
                buildingNum = Convert.ToInt16(gBuildingsList.Rows[ctr]["BuildingNumber"]);
                tableName = SqlDatabaseVersionFunctions.GetTableNameBasedOnType("Activities_YearSpecificDefs", 3, gYearToApply, buildingNum);

                sqlStart = "ALTER TABLE ";
                sqlEnd = " ADD COLUMN `ConcussionAwareDate` DATE DEFAULT NULL AFTER `ParentPermDate`;";
                success = ExecuteChange(tableName, 1, sqlStart, sqlEnd);
            }

        }

        return success;
    }

    /// <summary>
    /// This function adds the new column HasGradeAccess to Activities_CoachAdvisor_Link
    /// </summary>
    /// <returns>Success or Failure as boolean</returns>
    private static bool DoUpdate_190403_3()
    {
        bool success = true;

        string sqlStart = "";
        string sqlEnd = "";

        if (success == true)
        {
            sqlStart = "ALTER TABLE ";
            // Existing links get 0, so no current coach or advisor starts with grade access.
            sqlEnd = " ADD COLUMN `HasGradeAccess` TINYINT UNSIGNED NOT NULL DEFAULT 0 AFTER `Position`;";
            success = ExecuteChange("Activities_CoachAdvisor_Link", 2, sqlStart, sqlEnd);
        }

        return success;
    }

    /// <summary>
    /// This function adds new rows to the static_studentlistitems in preparation for adding
    /// the new student list categories for discipline records and credit fulfillment
    /// </summary>
    /// <returns>success or failure as boolean</returns>
    private static bool DoUpdate_190403_4()
    {
        bool success = true;

        string sqlStart = "";
        string sqlEnd = "";

        if (success == true)
        {
            sqlStart = "INSERT INTO ";
            // Items 1497 and 1498 must exist here before DoUpdate_190403_5 inserts category rows
            // that reference them.
            sqlEnd = " VALUES (1497), (1498);";
            success = ExecuteChange("static_studentlistitems", 2, sqlStart, sqlEnd);
        }

        return success;
    }

    /// <summary>
    /// This function adds new rows to the static_studentlistcategoryitems so that
    /// we can use two new student list categories.
    /// </summary>
    /// <returns>success or failure as boolean</returns>
    private static bool DoUpdate_190403_5()
    {
        bool success = true;

        string sqlStart = "";
        string sqlEnd = "";

        if (success == true)
        {
            sqlStart = "INSERT INTO ";
            // The values are positional, nine per row. The first value is the item number inserted
            // in DoUpdate_190403_4. The SQL fragments are stored as text, not run here.
            sqlEnd = " VALUES " +
            " (1497, 36, 'Num of Records', 'discipline', '(select Count(disc.StuRefNum) from <table> disc WHERE s.StuRefNum=disc.StuRefNum) AS Num_Disc_Records', 'Count(disc.StuRefNum)', 'disc.StuRefNum', 'ZZ', '0'), " +

            " (1498, 13, 'Num of Credits', 'credits', '99.99 AS Num_Credits', 'Num_Credits', 'Num_Credits', 'ZZ', '0'); ";

            success = ExecuteChange("static_studentlistcategoryitems", 1, sqlStart, sqlEnd);
        }

        return success;
    }

    /// <summary>
    ///  This function alters the ReportCardMessages to accommodate larger
    ///  custom messages with html code
    /// </summary>
    /// <returns>Success or Failure as boolean</returns>
    private static bool DoUpdate_190403_6()
    {
        bool success = true;

        string sqlStart = "";
        string sqlEnd = "";

        if (success == true)
        {
            sqlStart = "ALTER TABLE ";
            // Because the attributes are restated in full, any NOT NULL or DEFAULT the column had
            // before is dropped.
            sqlEnd = " MODIFY COLUMN `TheMessage` TEXT CHARACTER SET latin1 COLLATE latin1_swedish_ci;";
            success = ExecuteChange("ReportCardMessages", 4, sqlStart, sqlEnd);
        }

        return success;
    }

    /// <summary>
    /// This function alters Students table by adding the Homeroom2 column
    /// </summary>
    /// <returns>success or failure as boolean</returns>
    private static bool DoUpdate_190408_1()
    {
        bool success = true;

        string sqlStart = "";
        string sqlEnd = "";

        if (success == true)
        {
            sqlStart = "ALTER TABLE ";
            // Homeroom2 is nullable and defaults to 0 for existing student rows.
            sqlEnd = " ADD COLUMN `Homeroom2` int DEFAULT 0 AFTER `Homeroom`;";
            success = ExecuteChange("Students", 2, sqlStart, sqlEnd);
        }

        return success;
    }

    /// <summary>
    /// This function adds the new row to static_studentlistitems so we can
    /// make the new Advisor2 student list option
    /// </summary>
    /// <returns>success or failure as boolean</returns>
    private static bool DoUpdate_190408_2()
    {
        bool success = true;

        string sqlStart = "";
        string sqlEnd = "";

        if (success == true)
        {
            sqlStart = "INSERT INTO ";
            // Item 17 must exist before DoUpdate_190408_3 inserts its category row.
            sqlEnd = " VALUES (17);";
            success = ExecuteChange("static_studentlistitems", 2, sqlStart, sqlEnd);
        }

        return success;
    }

    /// <summary>
    /// This function adds the new student list item option of Advisor2 so the users
    /// can lookup the second advisor to search and sort.
    /// </summary>
    /// <returns>success or failure as boolean</returns>
    private static bool DoUpdate_190408_3()
    {
        bool success = true;

        string sqlStart = "";
        string sqlEnd = "";

        if (success == true)
        {
            sqlStart = "INSERT INTO ";
            // The same nine-value layout as DoUpdate_190403_5. The numbers are given as quoted
            // strings, and MySQL converts them on insert.
            sqlEnd = " VALUES " +
            " ('17', '1', 'Advisor2', 'teachers2', 't2.Teacher as Advisor2', 't2.Teacher', 't2.Teacher', 'ZZ', '0'); ";
            
            success = ExecuteChange("static_studentlistcategoryitems", 1, sqlStart, sqlEnd);
        }

        return success;
    }

    /// <summary>
    /// This function adds extra fields to ContactsAlertConfigurationMissingScores table
    /// in order to enable/disable Late Missing scores on notification settings
    /// </summary>
    /// <returns>success or failure as boolean</returns>
    private static bool DoUpdate_190417_1()
    {
        bool success = true;

        string sqlStart = "";
        string sqlEnd = "";

        if (success == true)
        {
            sqlStart = "ALTER TABLE ";
            sqlEnd = " ADD COLUMN `IsLateScoresCheck` TINYINT(1) NOT NULL DEFAULT 0;";
            // There is no AFTER clause, so the column goes to the end of the table. The second
            // column added below lands after this one.
            success = ExecuteChange("ContactsAlertConfigurationMissingScores", 2, sqlStart, sqlEnd);
        }

        if (success == true)
        {
            sqlStart = "ALTER TABLE ";
            sqlEnd = " ADD COLUMN `IsSMSLateScoresCheck` TINYINT(1) NOT NULL DEFAULT 0;";
            success = ExecuteChange("ContactsAlertConfigurationMissingScores", 2, sqlStart, sqlEnd);
        }

        return success;
    }

    /// <summary>
    /// This function adds extra field to SysInfo_AdminInfo table
    /// to hold the date of the late scores check
    /// </summary>
    /// <returns>success or failure as boolean</returns>
    private static bool DoUpdate_190417_2()
    {
        bool success = true;

        // The ALTER must succeed before the UPDATE can reference the new column.
        string sqlStart = "";
        string sqlEnd = "";

        if (success == true)
        {
            sqlStart = "ALTER TABLE ";
            // There is no NOT NULL and no AFTER, so the column is nullable and appended at the end
            // of the table.
            sqlEnd = " ADD COLUMN AlertCheckDateLateScores datetime;";
            success = ExecuteChange("SysInfo_AdminInfo", 4, sqlStart, sqlEnd);
        }

        if (success == true)
        {
            sqlStart = "UPDATE ";
            // There is no WHERE clause, so every row gets the current server time. This fills the
            // column that was just added, so it does not start as NULL.
            sqlEnd = " SET AlertCheckDateLateScores=NOW();";
            success = ExecuteChange("SysInfo_AdminInfo", 4, sqlStart, sqlEnd);
        }

        return success;
    }

    /// <summary>
    /// This function inserts rows into the MealPrices_PricingGroups table with
    /// empty From/To Grade values.
    /// </summary>
    /// <returns>success or failure as bool</returns>
    private static bool DoUpdate_190418_1()
    {
        bool success = true;

        string sqlStart = "";
        string sqlEnd = "";

        if (success == true)
        {
            sqlStart = "INSERT INTO ";
            // The explicit column list lets other columns take their defaults. Groups 6 through 19
            // give fourteen rows, each with no grade range.
            sqlEnd = " (PricingGroupID, FromGrade, FromGradeDescription, ToGrade, ToGradeDescription) VALUES " +
            " (6, null, null, null, null), " +
            " (7, null, null, null, null), " +
            " (8, null, null, null, null), " +
            " (9, null, null, null, null), " +
            " (10, null, null, null, null), " +
            " (11, null, null, null, null), " +
            " (12, null, null, null, null), " +
            " (13, null, null, null, null), " +
            " (14, null, null, null, null), " +
            " (15, null, null, null, null), " +
            " (16, null, null, null, null), " +
            " (17, null, null, null, null), " +
            " (18, null, null, null, null), " +
            " (19, null, null, null, null); ";
            success = ExecuteChange("MealPrices_PricingGroups", 2, sqlStart, sqlEnd);
        }

        return success;
    }

    /// <summary>
    /// This function alters student_medications table by adding DiscontinuedDate and DiscontinuedBy columns
    /// and the NotificationThresholdEnabled column
    /// </summary>
    /// <returns>success or failure as boolean</returns>
    private static bool DoUpdate_190418_2()
    {
        bool success = true;

        string sqlStart = "";
        string sqlEnd = "";

        if (success == true)
        {
            sqlStart = "ALTER TABLE ";
            // This runs before DiscontinuedBy, because that column is placed AFTER
            // DiscontinuedDate.
            sqlEnd = " ADD COLUMN `DiscontinuedDate` datetime DEFAULT NULL AFTER Discontinued;";
            success = ExecuteChange("student_medications", 2, sqlStart, sqlEnd);
        }

        if (success == true)
        {
            sqlStart = "ALTER TABLE ";
            sqlEnd = " ADD COLUMN `DiscontinuedBy` varchar(33) DEFAULT NULL AFTER DiscontinuedDate;";
            // This depends on the previous step, since DiscontinuedDate must exist for AFTER to
            // resolve.
            success = ExecuteChange("student_medications", 2, sqlStart, sqlEnd);
        }

        if (success == true)
        {
            sqlStart = "ALTER TABLE ";
            // This column is nullable, unlike the other flags. Existing medications get 1.
            sqlEnd = " ADD COLUMN `NotificationThresholdEnabled` tinyint(1) DEFAULT 1 AFTER NotificationThreshold;";
            success = ExecuteChange("student_medications", 2, sqlStart, sqlEnd);
        }

        return success;
    }

    /// <summary>
    /// This function re-creates the SysInfo_AdminDashboardSettings table because there are changes to the table format.
    /// </summary>
    /// <returns>success or failure as boolean</returns>
    private static bool DoUpdate_190418_3()
    {
        bool success = true;

        string sqlStart = "";
        string sqlEnd = "";

        if (success == true)
        {
            // Drop the old table first
            sqlStart = "DROP TABLE IF EXISTS ";
            sqlEnd = ";";
            // The sqlEnd of ";" only closes the statement, because the table name is the whole
            // statement body.
            success = ExecuteChange("SysInfo_AdminDashboardSettings", 4, sqlStart, sqlEnd);
        }
        
        if (success == true)
        {
            // Create the table.  All flags default to 1
            sqlStart = "CREATE TABLE ";
            sqlEnd = "  ( " +

            " `IsStudentName` tinyint(1) NOT NULL DEFAULT '1', " +

            " `IsStudentId` tinyint(1) NOT NULL DEFAULT '1', " +

            " `IsGrade` tinyint(1) NOT NULL DEFAULT '1', " +

            " `IsLockerNumber` tinyint(1) NOT NULL DEFAULT '1', " +

            " `IsBusNumber` tinyint(1) NOT NULL DEFAULT '1', " +

            " `IsDateOfBirth` tinyint(1) NOT NULL DEFAULT '1', " +

            " `IsGender` tinyint(1) NOT NULL DEFAULT '1', " +

            " `IsAdvisor` tinyint(1) NOT NULL DEFAULT '1', " +

            " `IsCumGPA` tinyint(1) NOT NULL DEFAULT '1', " +

            " `IsClassRank` tinyint(1) NOT NULL DEFAULT '1', " +

            " `IsPercentile` tinyint(1) NOT NULL DEFAULT '1', " +

            " `IsTotalTardies` tinyint(1) NOT NULL DEFAULT '1', " +

            " `IsTotalAbsences` tinyint(1) NOT NULL DEFAULT '1', " +

            " `IsReferrals` tinyint(1) NOT NULL DEFAULT '1', " +

            " `IsCommunication` tinyint(1) NOT NULL DEFAULT '1', " +

            " `IsMissingScores` tinyint(1) NOT NULL DEFAULT '1', " +

            " `IsLunchBalance` tinyint(1) NOT NULL DEFAULT '1', " +

            " `IsFeeBalance` tinyint(1) NOT NULL DEFAULT '1' " +

            " ) ENGINE = InnoDB DEFAULT CHARSET = latin1; ";
            success = ExecuteChange("SysInfo_AdminDashboardSettings", 4, sqlStart, sqlEnd);
        }

        return success;
    }

    /// <summary>
    /// This function inserts the record into the theSysInfo_AdminDashboardSettings table.
    /// </summary>
    /// <returns>success or failure as boolean</returns>
    private static bool DoUpdate_190418_4()
    {
        bool success = true;

        string sqlStart = "";
        string sqlEnd = "";

        if (success == true)
        {
            // Insert the single record
            sqlStart = "INSERT INTO ";
            // There are eighteen values for the eighteen flag columns, in the order they are
            // created in DoUpdate_190418_3. Adding or removing a flag column means changing this
            // count to match.
            sqlEnd = "  VALUES  (1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1);";
            success = ExecuteChange("SysInfo_AdminDashboardSettings", 4, sqlStart, sqlEnd);
        }

        return success;
    }

    /// <summary>
    /// This function inserts the two new types of medication appointment actions for which user may select.
    /// </summary>
    /// <returns>success or failure as boolean</returns>
    private static bool DoUpdate_190426_1()
    {
        bool success = true;

        string sqlStart = "";
        string sqlEnd = "";

        if (success == true)
        {
            // Insert the two new types of medication appointment actions for which user may select.
            sqlStart = "INSERT INTO ";
            // There are no column names, so each pair must match the table's two columns. Ids 6
            // and 7 must not already be present.
            sqlEnd = " VALUES "+

            " (6, 'Taken At Home'), (7, 'Other');";
            success = ExecuteChange("static_medappointmentactions", 1, sqlStart, sqlEnd);
        }

        return success;
    }

    /// <summary>
    /// This function upgrades the SysInfo_Substitutes_Teachers table to have a Primary Key
    /// and an autosequenceid value
    /// </summary>
    /// <returns>success or failure as boolean</returns>
    private static bool DoUpdate_190430_1()
    {
        bool success = true;

        string sqlStart = "";
        string sqlEnd = "";

        if (success == true)
        {
            sqlStart = "ALTER TABLE ";
            // Dropping and re-adding the key in one ALTER keeps the table from ever being left
            // without a primary key. InnoDB requires the AUTO_INCREMENT column to be in a key, so
            // AutoSequenceID leads the new key. FIRST makes it the first column, so inserts that
            // list no columns must now supply it first.
            sqlEnd = " DROP PRIMARY KEY, ADD COLUMN AutoSequenceID INT(10) UNSIGNED NOT NULL AUTO_INCREMENT FIRST, ADD PRIMARY KEY USING BTREE(AutoSequenceID, SubstituteNumber, TeacherNumber, StartDate, EndDate);";
            success = ExecuteChange("SysInfo_Substitutes_Teachers", 2, sqlStart, sqlEnd);
        }

        return success;
    }

    /// <summary>
    /// This function creates a new table that relates to meal applications done
    /// online.
    /// </summary>
    /// <returns>success or failure as boolean</returns>
    private static bool DoUpdate_190430_2()
    {
        bool success = true;

        string sqlStart = "";
        string sqlEnd = "";

        if (success == true)
        {
            // Create the new table
            sqlStart = "CREATE TABLE IF NOT EXISTS ";
            // If a meals_applications table already exists, it is kept unchanged. Income and date
            // fields are text columns, not numeric or date types.
            sqlEnd = "  ( "

                + " ApplicationID int auto_increment primary key," // ApplicationID
                + " FirstName varchar(50)," // FirstName           
                + " MiddleName varchar(50)," // MiddleName          
                + " LastName varchar(50)," // LastName            
                + " Suffix varchar(50)," // Suffix              
                + " HouseholdSize int," // HouseholdSize       
                + " ApplicationDate DateTime," // ApplicationDate          
                + " PhoneNumber varchar(50)," // PhoneNumber         
                + " Email varchar(50)," // Email               
                + " StreetAddress1 varchar(255)," // StreetAddress1           
                + " StreetAddress2 varchar(255)," // StreetAddress2           
                + " City varchar(50)," // City                
                + " State varchar(50)," // State               
                + " Zip varchar(50)," // Zip                 
                + " SNAP varchar(50)," // SNAP                
                + " TANF varchar(50)," // TANF                
                + " FDPIR varchar(50)," // FDPIR               
                + " SSNLastFour varchar(4)," // SSNLastFour         
                + " HasSSN varchar(5)," // HasSSN              
                + " Processed tinyint(1)," // Processed           
                + " ProcessedDate datetime," // ProcessedDate       
                + " ProvideIncome tinyint(1)," // ProvideIncome       
                + " StatusEffective varchar(25)," // StatusEffective     
                + " DeterminationDate varchar(25)," // DeterminationDate   
                + " Deleted tinyint(1)"

                + " ) ENGINE = InnoDB DEFAULT CHARSET = latin1; ";

            success = ExecuteChange("meals_applications", 2, sqlStart, sqlEnd);
        }

        return success;
    }

    /// <summary>
    /// This function creates a new table that relates to meal applications done
    /// online and records information for each child that a parent lists on the
    /// application (with a many-to-one relationship between child and application).
    /// </summary>
    /// <returns>success or failure as boolean</returns>
    private static bool DoUpdate_190430_3()
    {
        bool success = true;

        string sqlStart = "";
        string sqlEnd = "";

        if (success == true)
        {
            // Create the new table
            sqlStart = "CREATE TABLE IF NOT EXISTS ";
            // Each row links to meals_applications only through ApplicationID. No foreign key is
            // declared, so the database does not check that link.
            sqlEnd = "  ( " +
                " StudentID int auto_increment Primary Key," + // StudentID
                " StuRefNum varchar(50)," + // StuRefNum
                " ApplicationID int," + // ApplicationID
                " FirstName varchar(50)," + // FirstName
                " MiddleName varchar(50)," + // MiddleName
                " LastName varchar(50)," + // LastName
                " Suffix varchar(50)," + // Suffix
                " Grade int," + // Grade
                " IsStudent tinyint(1)," + // IsStudent
                " FosterCare tinyint(1)," + // FosterCare
                " McKinneyVento tinyint(1)," + // McKinneyVento
                " Mep tinyint(1)," + // Mep
                " RunawayHomeless tinyint(1)," + // RunawayHomeless
                " AutoQualify tinyint(1)," + // AutoQualify
                " HasJob tinyint(1)," + // HasJob
                " JobIncome varchar(13)," + // JobIncome
                " JobFrequency varchar(20)," + // JobFrequency
                " HasSocialSecurity tinyint(1)," + // HasSocialSecurity
                " SocialSecurityIncome varchar(13)," + // SocialSecurityIncome
                " SocialSecurityFrequency varchar(20)," + // SocialSecurityFrequency
                " HasFriendsFamily tinyint(1)," + // HasFriendsFamily
                " FriendsFamilyIncome varchar(13)," + // FriendsFamilyIncome
                " FriendsFamilyFrequency varchar(20)," + // FriendsFamilyFrequency
                " HasPension tinyint(1)," + // HasPension
                " PensionIncome varchar(13)," + // PensionIncome
                " PensionFrequency varchar(50)," + // PensionFrequency
                " HasOther tinyint(1)," + // HasOther
                " OtherIncome varchar(13)," + // OtherIncome
                " OtherFrequency varchar(20)" + // OtherFrequency
                
            " ) ENGINE = InnoDB DEFAULT CHARSET = latin1; ";

            success = ExecuteChange("meals_applications_children", 2, sqlStart, sqlEnd);
        }

        return success;

    }

}
