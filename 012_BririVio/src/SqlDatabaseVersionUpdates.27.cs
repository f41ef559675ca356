/*
 * Defines a series of one-off update steps for a MySQL database, each a private static method that
 * returns true only if every statement it issues succeeds. Each statement is sent as a leading SQL
 * fragment and a trailing fragment, together with a table name and an integer, to ExecuteChange.
 * Multi-statement steps chain their statements through a success flag, so the first failure skips
 * the rest and becomes the result. Many steps come in pairs: one adds rows to
 * static_studentlistcategoryitems, and a later one lists the same ids in static_studentlistitems.
 * A few steps also depend on gYearToApply or on the license state read from the database.
 */
using MySql.Data.MySqlClient;
using System;
using System.Collections.Generic;

public partial class SqlDatabaseVersionUpdates
{


    /// <summary>
    /// Adds rows 791, 792 and 793 in category 1, which differ only in State (KS, MO, XX). Each
    /// shows scro.MarssAlternateID under the alias ID and filters and orders by that same column.
    /// </summary>
    private static Boolean DoUpdate_230303_7()
    {
        // success starts true, so the first guarded block always runs. In longer methods every
        // later block checks it again, so the first false from ExecuteChange skips each remaining
        // statement and is returned.
        Boolean success = true;
        String mySQLCommand = "";
        String finalMySQLCommand = "";


        if (success)
        {
            // The fragments are written so that the text reads as one statement once the table
            // name sits between them. The leading fragment ends with a space and the trailing one
            // starts with a space, as in "INSERT INTO static_studentlistcategoryitems
            // (CategoryItemId, ...) VALUES ...".
            mySQLCommand = "INSERT INTO ";
            finalMySQLCommand =
" (CategoryItemId, CategoryID, CategoryItemName, TableName, DisplayColumnName, FilterColumnName, OrderByColumn, State, IsYesNoSelect, IsDateField) VALUES  (791, 1, 'ID #', 'stucontactrefother', ' scro.MarssAlternateID AS ID ', 'scro.MarssAlternateID', 'scro.MarssAlternateID', 'KS', 0, 0),  (792, 1, 'ID #', 'stucontactrefother', ' scro.MarssAlternateID AS ID ', 'scro.MarssAlternateID', 'scro.MarssAlternateID', 'MO', 0, 0),  (793, 1, 'ID #', 'stucontactrefother', ' scro.MarssAlternateID AS ID ', 'scro.MarssAlternateID', 'scro.MarssAlternateID', 'XX', 0, 0); ";
            // The second argument is passed to ExecuteChange unchanged. It is 1 for
            // static_studentlistcategoryitems throughout these steps, 2 for
            // static_studentlistitems and 4 for Discipline.
            success = ExecuteChange("static_studentlistcategoryitems", 1, mySQLCommand, finalMySQLCommand);
        }

        return success;
    }


    /// <summary>
    /// Pairs with DoUpdate_230303_7 by listing the same three ids in static_studentlistitems.
    /// </summary>
    private static Boolean DoUpdate_230303_8()
    {
        Boolean success = true;
        String mySQLCommand = "";
        String finalMySQLCommand = "";


        if (success)
        {
            mySQLCommand = "INSERT INTO ";
            // Each row gives a single value with no column list, so the insert only fits a listing
            // table whose rows hold just that one id column.
            finalMySQLCommand = " VALUES (791),(792),(793);";
            success = ExecuteChange("static_studentlistitems", 2, mySQLCommand, finalMySQLCommand);
        }

        return success;
    }


    /// <summary>
    /// A single-statement step that adds a defaulted flag to SysInfo_Teachers_Buildings.
    /// </summary>
    private static Boolean DoUpdate_230315_1()
    {
        Boolean success = true;
        String mySQLCommand = "";
        String finalMySQLCommand = "";


        if (success)
        {
            mySQLCommand = "ALTER TABLE ";
            // Because the column is NOT NULL DEFAULT 1, every existing row gets 1 when it is
            // added. AFTER ContactType3 only fixes its position, but it needs that column to
            // exist.
            finalMySQLCommand = " ADD COLUMN IncludeInConferences TINYINT(1) NOT NULL DEFAULT 1 AFTER ContactType3;";
            success = ExecuteChange("SysInfo_Teachers_Buildings", 2, mySQLCommand, finalMySQLCommand);
        }

        return success;
    }


    /// <summary>
    /// Rebuilds Disabilities in two chained statements; the create runs only if the drop succeeded.
    /// </summary>
    private static Boolean DoUpdate_230317_1()
    {
        Boolean success = true;
        String mySQLCommand = "";
        String finalMySQLCommand = "";


        if (success)
        {
            // Dropping first means the table comes back empty with the layout below, and any rows
            // it held are gone. IF EXISTS keeps the drop from failing where the table is absent,
            // so the create that follows finds nothing in its way.
            mySQLCommand = "DROP TABLE IF EXISTS ";
            finalMySQLCommand = ";";
            success = ExecuteChange("Disabilities", 1, mySQLCommand, finalMySQLCommand);
        }

        if (success)
        {
            mySQLCommand = "CREATE TABLE IF NOT EXISTS ";
            // AutoSequenceID is the auto-numbered primary key. ParentAutoSequenceID is NOT NULL
            // with no default, so every insert must supply it, while the remaining four columns
            // accept NULL.
            finalMySQLCommand = " ( `AutoSequenceID` INT NOT NULL AUTO_INCREMENT,  `ParentAutoSequenceID` INT NOT NULL,  `StuRefNum` BIGINT(20) NULL,  `DisabilityCode` VARCHAR(100) NULL,  `OrderOfDisability` SMALLINT(6) NULL,  `YearAsOfFall` SMALLINT(6) NULL,  PRIMARY KEY(`AutoSequenceID`)); ";
            success = ExecuteChange("Disabilities", 1, mySQLCommand, finalMySQLCommand);
        }

        return success;
    }


    /// <summary>
    /// Redefines two SpecialEdHistory columns in separate statements; the second runs only if the
    /// first returned true.
    /// </summary>
    private static Boolean DoUpdate_230317_2()
    {
        Boolean success = true;
        String mySQLCommand = "";
        String finalMySQLCommand = "";


        if (success)
        {
            mySQLCommand = "ALTER TABLE ";
            // MODIFY COLUMN replaces the whole column definition, so type, default and nullability
            // are all restated. Here Setting becomes a nullable VARCHAR(100) whose default is
            // NULL.
            finalMySQLCommand = " MODIFY COLUMN `Setting` VARCHAR(100) DEFAULT null; ";
            success = ExecuteChange("SpecialEdHistory", 1, mySQLCommand, finalMySQLCommand);
        }

        if (success)
        {
            mySQLCommand = "ALTER TABLE ";
            // ReasonExited becomes NOT NULL with default '0', so later inserts that omit it store
            // '0'.
            finalMySQLCommand = " MODIFY COLUMN `ReasonExited` VARCHAR(100) DEFAULT '0' NOT null; ";
            success = ExecuteChange("SpecialEdHistory", 1, mySQLCommand, finalMySQLCommand);
        }

        return success;
    }


    private static Boolean DoUpdate_230403_1()
    {
        Boolean success = true;
        String mySQLCommand = "";
        String finalMySQLCommand = "";


        if (success)
        {
            mySQLCommand = "ALTER TABLE ";
            // UnilateralRemoval2 and ExpulsionModified2 are placed right after UnilateralRemoval
            // and ExpulsionModified, and existing rows receive '00' and 0. Category items 1445 and
            // 1446 in the next steps read these two columns.
            finalMySQLCommand = " ADD COLUMN `UnilateralRemoval2` VARCHAR(3) NOT NULL DEFAULT '00' AFTER `UnilateralRemoval`,  ADD COLUMN `ExpulsionModified2` TINYINT(1) NOT NULL DEFAULT '0' AFTER `ExpulsionModified`; ";
            success = ExecuteChange("Discipline", 4, mySQLCommand, finalMySQLCommand);
        }

        return success;
    }


    /// <summary>
    /// Replaces category items 1445 and 1446 in category 36 so they read the columns
    /// DoUpdate_230403_1 adds to Discipline.
    /// </summary>
    private static Boolean DoUpdate_230403_2()
    {
        Boolean success = true;
        String mySQLCommand = "";
        String finalMySQLCommand = "";


        if (success)
        {
            mySQLCommand = "DELETE FROM ";
            // Deleting 1445 and 1446 first means the insert below starts from no rows with those
            // ids, whatever an earlier run left. A rerun therefore still ends with exactly one row
            // for each.
            finalMySQLCommand = " WHERE CategoryItemId IN (1445,1446); ";
            success = ExecuteChange("static_studentlistcategoryitems", 1, mySQLCommand, finalMySQLCommand);
        }

        if (success)
        {
            mySQLCommand = "INSERT INTO ";
            // Both rows use category 36, table discipline and state NE, and reference the new
            // columns through the alias disc. The display expression renames each column, for
            // example to Disc_UnilateralRemoval2.
            finalMySQLCommand =
" (CategoryItemId, CategoryID, CategoryItemName, TableName, DisplayColumnName, FilterColumnName, OrderByColumn, State, IsYesNoSelect, IsDateField) VALUES  (1445, 36, 'Disc Unilateral Remov 2', 'discipline', ' disc.UnilateralRemoval2 AS Disc_UnilateralRemoval2 ', 'disc.UnilateralRemoval2', 'disc.UnilateralRemoval2', 'NE', 0, 0),  (1446, 36, 'Disc Expul Modified 2', 'discipline', ' disc.ExpulsionModified2 AS Disc_ExpulsionModified2 ', 'disc.ExpulsionModified2', 'disc.ExpulsionModified2', 'NE', 0, 0);";
            success = ExecuteChange("static_studentlistcategoryitems", 1, mySQLCommand, finalMySQLCommand);
        }

        return success;
    }


    /// <summary>
    /// The listing counterpart of DoUpdate_230403_2, using the same delete-then-insert order on
    /// static_studentlistitems.
    /// </summary>
    private static Boolean DoUpdate_230403_3()
    {
        Boolean success = true;
        String mySQLCommand = "";
        String finalMySQLCommand = "";


        if (success)
        {
            mySQLCommand = "DELETE FROM ";
            // The listing table names its column ItemId rather than CategoryItemId, so the filter
            // differs from the category-table delete even though the ids match.
            finalMySQLCommand = " WHERE ItemId IN (1445,1446); ";
            success = ExecuteChange("static_studentlistitems", 2, mySQLCommand, finalMySQLCommand);
        }

        if (success)
        {
            mySQLCommand = "INSERT INTO ";
            finalMySQLCommand =
" VALUES (1445),(1446);";
            success = ExecuteChange("static_studentlistitems", 2, mySQLCommand, finalMySQLCommand);
        }

        return success;
    }


    /// <summary>
    /// Runs three chained statements on static_studentlistcategoryitems: it removes two ids, adds
    /// 9000 through 9024, then renames many existing discipline items.
    /// </summary>
    private static Boolean DoUpdate_230404_1()
    {
        Boolean success = true;
        String mySQLCommand = "";
        String finalMySQLCommand = "";


        if (success)
        {
            mySQLCommand = "DELETE FROM ";
            // Ids 1419 and 1444 are removed and not put back. DoUpdate_230404_2 also drops 1419
            // from static_studentlistitems.
            finalMySQLCommand = " WHERE CategoryItemId IN (1419,1444); ";
            success = ExecuteChange("static_studentlistcategoryitems", 1, mySQLCommand, finalMySQLCommand);
        }

        if (success)
        {
            mySQLCommand = "INSERT INTO ";
            // Inserts 25 rows, ids 9000 through 9024, all in category 36 on table discipline.
            // Several rows repeat one display definition per state; for example 9017, 9019, 9021
            // and 9023 all show disc.LengthInDays for KS, MO, MN and NE. The C# text \\' becomes
            // \' in the statement, which MySQL reads as a quote inside the literal.
            finalMySQLCommand =
" (CategoryItemId, CategoryID, CategoryItemName, TableName, DisplayColumnName, FilterColumnName, OrderByColumn, State, IsYesNoSelect, IsDateField) VALUES  (9000, 36, 'Disc Action 1 Expulsion Zero Tol', 'discipline', 'disc_zt.ExpulsionType AS Disc_Act1ExpZeroTol', 'disc_zt.ExpulsionType', 'disc_zt.ExpulsionType', 'KS', 0, 0),  (9001, 36, 'Disc Action 1 Expulsion Zero Tol', 'discipline', 'disc_zt.ExpulsionType AS Disc_Act1ExpZeroTol', 'disc_zt.ExpulsionType', 'disc_zt.ExpulsionType', 'MO', 0, 0),  (9002, 36, 'Disc Action 2 Expulsion Zero Tol', 'discipline', ' disc.ExpulsionZeroTolerance2 AS Disc_Act2ExpZeroTol', 'disc.ExpulsionZeroTolerance2', 'disc.ExpulsionZeroTolerance2', 'IA', 0, 0),  (9003, 36, 'Disc Action 2 Expulsion Zero Tol', 'discipline', ' disc.ExpulsionZeroTolerance2 AS Disc_Act2ExpZeroTol', 'disc.ExpulsionZeroTolerance2', 'disc.ExpulsionZeroTolerance2', 'KS', 0, 0),  (9004, 36, 'Disc Action 2 Expulsion Zero Tol', 'discipline', ' disc.ExpulsionZeroTolerance2 AS Disc_Act2ExpZeroTol', 'disc.ExpulsionZeroTolerance2', 'disc.ExpulsionZeroTolerance2', 'MN', 0, 0),  (9005, 36, 'Disc Action 2 Expulsion Zero Tol', 'discipline', ' disc.ExpulsionZeroTolerance2 AS Disc_Act2ExpZeroTol', 'disc.ExpulsionZeroTolerance2', 'disc.ExpulsionZeroTolerance2', 'MO', 0, 0),  (9006, 36, 'Disc Incident #', 'discipline', 'disc.BehaviorIncidentNumber AS Disc_IncNum', 'disc.BehaviorIncidentNumber', 'LPAD(disc.BehaviorIncidentNumber, 10, \\'0\\')', 'KS', 0, 0),  (9007, 36, 'Disc Incident #', 'discipline', 'disc.BehaviorIncidentNumber AS Disc_IncNum', 'disc.BehaviorIncidentNumber', 'LPAD(disc.BehaviorIncidentNumber, 10, \\'0\\')', 'MO', 0, 0),  (9008, 36, 'Disc Action 2 Removal Len', 'discipline', 'disc.LengthInDaysRemoval2 AS Disc_Act2RemovalLen', 'disc.LengthInDaysRemoval2', 'disc.LengthInDaysRemoval2', 'IA', 0, 0),  (9009, 36, 'Disc Severity', 'discipline', 'disc_sev.SeverityType AS Disc_Severity', 'disc_sev.SeverityType', 'disc_sev.SeverityType', 'KS', 0, 0),  (9010, 36, 'Disc Severity', 'discipline', 'disc_sev.SeverityType AS Disc_Severity', 'disc_sev.SeverityType', 'disc_sev.SeverityType', 'MO', 0, 0),  (9011, 36, 'Disc Motivation', 'discipline', 'disc_m.MotivationType AS Disc_Motive', 'disc_m.MotivationType', 'disc_m.MotivationType', 'KS', 0, 0),  (9012, 36, 'Disc Motivation', 'discipline', 'disc_m.MotivationType AS Disc_Motive', 'disc_m.MotivationType', 'disc_m.MotivationType', 'MO', 0, 0),  (9013, 36, 'Disc Seclusion / Restraint', 'discipline', 'disc_sr.SeclusionRestraintType AS Disc_SeclRstr', 'disc_sr.SeclusionRestraintType', 'disc_sr.SeclusionRestraintType', 'KS', 0, 0),  (9014, 36, 'Disc Seclusion / Restraint', 'discipline', 'disc_sr.SeclusionRestraintType AS Disc_SeclRstr', 'disc_sr.SeclusionRestraintType', 'disc_sr.SeclusionRestraintType', 'MO', 0, 0),  (9015, 36, 'Disc Unsafe School Choice', 'discipline', '(CASE WHEN disc.UnsafeChoice = 1 THEN \\'Y\\' WHEN disc.UnsafeChoice = 0 THEN \\'N\\' ELSE \\' \\' END) AS Disc_USC', 'disc.UnsafeChoice', 'disc.UnsafeChoice', 'KS', 1, 0),  (9016, 36, 'Disc Unsafe School Choice', 'discipline', '(CASE WHEN disc.UnsafeChoice = 1 THEN \\'Y\\' WHEN disc.UnsafeChoice = 0 THEN \\'N\\' ELSE \\' \\' END) AS Disc_USC', 'disc.UnsafeChoice', 'disc.UnsafeChoice', 'MO', 1, 0),  (9017, 36, 'Disc Action 1 Removal Len', 'discipline', 'disc.LengthInDays AS Disc_Act1RemLen', 'disc.LengthInDays', 'disc.LengthInDays', 'KS', 0, 0),  (9018, 36, 'Disc Action 2 Removal Len', 'discipline', 'disc.LengthInDaysRemoval2 AS Disc_Act2RemLen', 'disc.LengthInDaysRemoval2', 'disc.LengthInDaysRemoval2', 'KS', 0, 0),  (9019, 36, 'Disc Action 1 Removal Len', 'discipline', 'disc.LengthInDays AS Disc_Act1RemLen', 'disc.LengthInDays', 'disc.LengthInDays', 'MO', 0, 0),  (9020, 36, 'Disc Action 2 Removal Len', 'discipline', 'disc.LengthInDaysRemoval2 AS Disc_Act2RemLen', 'disc.LengthInDaysRemoval2', 'disc.LengthInDaysRemoval2', 'MO', 0, 0),  (9021, 36, 'Disc Action 1 Removal Len', 'discipline', 'disc.LengthInDays AS Disc_Act1RemLen', 'disc.LengthInDays', 'disc.LengthInDays', 'MN', 0, 0),  (9022, 36, 'Disc Action 2 Removal Len', 'discipline', 'disc.LengthInDaysRemoval2 AS Disc_Act2RemLen', 'disc.LengthInDaysRemoval2', 'disc.LengthInDaysRemoval2', 'MN', 0, 0),  (9023, 36, 'Disc Action 1 Removal Len', 'discipline', 'disc.LengthInDays AS Disc_Act1RemLen', 'disc.LengthInDays', 'disc.LengthInDays', 'NE', 0, 0),  (9024, 36, 'Disc Action 2 Removal Len', 'discipline', 'disc.LengthInDaysRemoval2 AS Disc_Act2RemLen', 'disc.LengthInDaysRemoval2', 'disc.LengthInDaysRemoval2', 'NE', 0, 0); ";
            // For 9006 and 9007 the stored order expression is LPAD(disc.BehaviorIncidentNumber,
            // 10, '0'), so text order follows numeric order: 42 becomes 0000000042 and sorts
            // before 0000000105. Rows 9015 and 9016 set IsYesNoSelect to 1 and display Y for 1, N
            // for 0 and a single space for anything else, NULL included.
            success = ExecuteChange("static_studentlistcategoryitems", 1, mySQLCommand, finalMySQLCommand);
        }

        if (success)
        {
            mySQLCommand = "UPDATE ";
            // The UPDATE has no WHERE clause, so it visits every row. The CASE gives each listed
            // id a new CategoryItemName, and the ELSE branch writes back the current name, leaving
            // all other rows as they were. Several ids receive the same name; 1425 and 1464
            // through 1467 all become 'Disc Motivation'.
            finalMySQLCommand =
" SET CategoryItemName = (CASE " +

" WHEN CategoryItemId = 1415 THEN 'Disc Action 1 Assigned Date' " +
" WHEN CategoryItemId = 1416 THEN 'Disc Action 1 Completed Date' " +
" WHEN CategoryItemId = 1417 THEN 'Disc Action 2 Assigned Date' " +
" WHEN CategoryItemId = 1418 THEN 'Disc Action 2 Completed Date' " +

" WHEN CategoryItemId = 1486 THEN 'Disc Action 1 Actual Remov Length'" +
" WHEN CategoryItemId = 1437 THEN 'Disc Action 1 Assigned Date' " +
" WHEN CategoryItemId = 1490 THEN 'Disc Action 1 Early Reinstate' " +
" WHEN CategoryItemId = 1442 THEN 'Disc Action 1 Removal Length' " +
" WHEN CategoryItemId = 1488 THEN 'Disc Action 1 Modified Term' " +

" WHEN CategoryItemId = 1487 THEN 'Disc Action 2 Actual Remov Length'" +
" WHEN CategoryItemId = 1484 THEN 'Disc Action 2 Assigned Date' " +
" WHEN CategoryItemId = 1491 THEN 'Disc Action 2 Early Reinstate' " +
" WHEN CategoryItemId = 1485 THEN 'Disc Action 2 Removal Length' " +
" WHEN CategoryItemId = 1489 THEN 'Disc Action 2 Modified Term' " +

" WHEN CategoryItemId = 1434 THEN 'Disc Action 1 Removal Date' " +
" WHEN CategoryItemId = 1439 THEN 'Disc Action 1 Removal Len' " +


" WHEN CategoryItemId = 1425 THEN 'Disc Motivation' " +
" WHEN CategoryItemId = 1464 THEN 'Disc Motivation' " +
" WHEN CategoryItemId = 1465 THEN 'Disc Motivation' " +
" WHEN CategoryItemId = 1466 THEN 'Disc Motivation' " +
" WHEN CategoryItemId = 1467 THEN 'Disc Motivation' " +

" WHEN CategoryItemId = 1428 THEN 'Disc Seclusion / Restraint' " +
" WHEN CategoryItemId = 1468 THEN 'Disc Seclusion / Restraint' " +
" WHEN CategoryItemId = 1469 THEN 'Disc Seclusion / Restraint' " +
" WHEN CategoryItemId = 1470 THEN 'Disc Seclusion / Restraint' " +
" WHEN CategoryItemId = 1471 THEN 'Disc Seclusion / Restraint' " +

" WHEN CategoryItemId = 1429 THEN 'Disc Action 1 Expulsion Zero Tol' " +
" WHEN CategoryItemId = 1472 THEN 'Disc Action 1 Expulsion Zero Tol' " +
" WHEN CategoryItemId = 1473 THEN 'Disc Action 1 Expulsion Zero Tol' " +
" WHEN CategoryItemId = 1474 THEN 'Disc Action 1 Expulsion Zero Tol' " +
" WHEN CategoryItemId = 1475 THEN 'Disc Action 1 Expulsion Zero Tol' " +


" WHEN CategoryItemId = 1481 THEN 'Disc Action 1 Expulsion Modified' " +
" WHEN CategoryItemId = 1446 THEN 'Disc Action 2 Expulsion Modified' " +

" WHEN CategoryItemId = 1480 THEN 'Disc Action 1 Unilateral Removal' " +
" WHEN CategoryItemId = 1445 THEN 'Disc Action 2 Unilateral Removal' " +


" WHEN CategoryItemId = 1407 THEN 'Disc Comment 1' " +
" WHEN CategoryItemId = 1408 THEN 'Disc Comment 2' " +

" WHEN CategoryItemId = 1410 THEN 'Disc Perpetrator Or Victim' " +
" WHEN CategoryItemId = 1453 THEN 'Disc Perpetrator Or Victim' " +


" WHEN CategoryItemId = 1497 THEN 'Disc Number of Records' " +
" WHEN CategoryItemId = 1499 THEN 'Disc Unfinished Records' " +

" ELSE CategoryItemName END);";

            // This rename runs only after the delete and the 25-row insert have both succeeded. If
            // either fails, no names change.
            success = ExecuteChange("static_studentlistcategoryitems", 1, mySQLCommand, finalMySQLCommand);
        }


        return success;
    }


    /// <summary>
    /// The listing counterpart of DoUpdate_230404_1: it prunes old ids and lists the new
    /// 9000-series items.
    /// </summary>
    private static Boolean DoUpdate_230404_2()
    {
        Boolean success = true;
        String mySQLCommand = "";
        String finalMySQLCommand = "";


        // Removing 1482 depends only on gYearToApply being 2020 or later. The delete and insert
        // that follow run for any year value.
        if (gYearToApply >= 2020)
        {
            if (success)
            {
                mySQLCommand = "DELETE FROM ";
                finalMySQLCommand = " WHERE ItemId IN (1482); ";
                success = ExecuteChange("static_studentlistitems", 2, mySQLCommand, finalMySQLCommand);
            }
        }


        if (success)
        {
            mySQLCommand = "DELETE FROM ";
            // This deletes ten ids. The next statement reinserts 1421, 1422 and 1424, so each of
            // those ends up listed exactly once, and the other seven stay removed.
            finalMySQLCommand = " WHERE ItemId IN (1400,1401,1402,1419,1421,1422,1424,1432,1437,1484); ";
            success = ExecuteChange("static_studentlistitems", 2, mySQLCommand, finalMySQLCommand);
        }

        if (success)
        {
            mySQLCommand = "INSERT INTO ";
            // Lists 28 ids: the three restored above plus 9000 through 9024, the rows
            // DoUpdate_230404_1 adds to the category table.
            finalMySQLCommand =
" VALUES (1421),(1422),(1424),(9000),(9001),(9002),(9003),(9004),(9005),(9006),(9007),(9008),(9009),(9010),(9011),(9012),(9013),(9014),(9015),(9016), (9017),(9018),(9019),(9020),(9021),(9022),(9023),(9024);";
            success = ExecuteChange("static_studentlistitems", 2, mySQLCommand, finalMySQLCommand);
        }

        return success;
    }


    /// <summary>
    /// Sets the display expression of existing discipline items in one whole-table statement.
    /// </summary>
    private static Boolean DoUpdate_230404_3()
    {
        Boolean success = true;
        String mySQLCommand = "";
        String finalMySQLCommand = "";


        if (success)
        {
            mySQLCommand = "UPDATE ";
            // Uses the same CASE-with-ELSE pattern as the rename in DoUpdate_230404_1, now on
            // DisplayColumnName: listed ids get a new select expression, and all others keep
            // theirs. For 1415 the stored text is Date_Format(disc.RemovalDate, '%m/%d/%Y') AS
            // Disc_Act1AssignDate. That formats a date as two-digit month, two-digit day and
            // four-digit year, separated by slashes.
            finalMySQLCommand =
" SET DisplayColumnName = (CASE " +
" WHEN CategoryItemId = 1415 THEN 'Date_Format(disc.RemovalDate, \\'%m/%d/%Y\\') AS Disc_Act1AssignDate' " +
" WHEN CategoryItemId = 1416 THEN 'Date_Format(disc.ActionCompletedDate, \\'%m/%d/%Y\\') AS Disc_Act1ComplDate' " +
" WHEN CategoryItemId = 1417 THEN 'Date_Format(disc.Removal2Date, \\'%m/%d/%Y\\') AS Disc_Act2AssignDate' " +
" WHEN CategoryItemId = 1418 THEN 'Date_Format(disc.ActionCompletedDate2, \\'%m/%d/%Y\\') AS Disc_Act2ComplDate' " +

" WHEN CategoryItemId = 1486 THEN 'disc.ActualRemovalLength AS Disc_Act1ActualLen'" +
" WHEN CategoryItemId = 1437 THEN 'Date_Format(disc.RemovalDate, \\'%m/%d/%Y\\') AS Disc_Act1RemDate' " +
" WHEN CategoryItemId = 1490 THEN '(CASE WHEN disc.EarlyReinstatementCondition = 1 THEN \\'Y\\' ELSE \\'N\\' END) AS Disc_Act1EarlyRe' " +
" WHEN CategoryItemId = 1442 THEN 'disc.LengthInDays AS Disc_Act1RemLen' " +
" WHEN CategoryItemId = 1488 THEN 'disc.ModifiedTerm AS Disc_Act1ModTerm' " +

" WHEN CategoryItemId = 1487 THEN 'disc.ActualRemoval2Length AS Disc_Act2RemLen' " +
" WHEN CategoryItemId = 1484 THEN 'Date_Format(disc.Removal2Date, \\'%m/%d/%Y\\') AS Disc_Act2AssignDate' " +
" WHEN CategoryItemId = 1491 THEN '(CASE WHEN disc.EarlyReinstatementCondition2 = 1 THEN \\'Y\\' ELSE \\'N\\' END) AS Disc_Act2EarlyRe' " +
" WHEN CategoryItemId = 1485 THEN 'disc.LengthInDaysRemoval2 AS Disc_Act2RemLen' " +
" WHEN CategoryItemId = 1489 THEN 'disc.ModifiedTerm2 AS Disc_Act2ModTerm' " +

" WHEN CategoryItemId = 1434 THEN 'Date_Format(disc.RemovalDate, \\'%m/%d/%Y\\') AS Disc_Act1AssignDate' " +
" WHEN CategoryItemId = 1439 THEN 'disc.LengthInDays AS Disc_Act1RemLen' " +

" WHEN CategoryItemId = 1429 THEN 'disc_zt.ExpulsionType AS Disc_Act1ExpZeroTol' " +
" WHEN CategoryItemId = 1472 THEN 'disc_zt.ExpulsionType AS Disc_Act1ExpZeroTol' " +
" WHEN CategoryItemId = 1473 THEN 'disc_zt.ExpulsionType AS Disc_Act1ExpZeroTol' " +
" WHEN CategoryItemId = 1474 THEN 'disc_zt.ExpulsionType AS Disc_Act1ExpZeroTol' " +
" WHEN CategoryItemId = 1475 THEN 'disc_zt.ExpulsionType AS Disc_Act1ExpZeroTol' " +

" WHEN CategoryItemId = 1481 THEN '(CASE WHEN disc.ExpulsionModified = 1 THEN \\'Y\\' WHEN disc.ExpulsionModified = 0 THEN \\'N\\' ELSE \\' \\' END) AS Disc_Act1ExpMod' " +
" WHEN CategoryItemId = 1446 THEN '(CASE WHEN disc.ExpulsionModified2 = 1 THEN \\'Y\\' WHEN disc.ExpulsionModified2 = 0 THEN \\'N\\' ELSE \\' \\' END) AS Disc_Act2ExpMod' " +

" WHEN CategoryItemId = 1480 THEN 'disc.UnilateralRemoval AS Disc_Act1UniRem' " +
" WHEN CategoryItemId = 1445 THEN 'disc.UnilateralRemoval2 AS Disc_Act2UniRem' " +

" WHEN CategoryItemId = 1410 THEN 'disc.PerpetratorOrVictim as Disc_PerpOrVic' " +

" ELSE DisplayColumnName END);";

            // The expressions stored for 1445 and 1446 name UnilateralRemoval2 and
            // ExpulsionModified2, the columns DoUpdate_230403_1 adds to Discipline. The ones for
            // 1481 and 1446 map 1 to Y, 0 to N and anything else to a space.
            success = ExecuteChange("static_studentlistcategoryitems", 1, mySQLCommand, finalMySQLCommand);
        }

        return success;
    }


    private static Boolean DoUpdate_230413_1()
    {
        Boolean success = true;
        String mySQLCommand = "";
        String finalMySQLCommand = "";


        if (success)
        {
            mySQLCommand = "INSERT INTO ";
            // Adds six rows, 9025 through 9030, in category 36. They are the two
            // actual-removal-length items for NE, plus instructional-format code and text pairs
            // for IA and MN; the text items read disc_if.FormatName instead of a disc column.
            finalMySQLCommand = " (CategoryItemId, CategoryID, CategoryItemName, TableName, DisplayColumnName, FilterColumnName, OrderByColumn, State, IsYesNoSelect, IsDateField) VALUES  (9025, 36, 'Disc Action 1 Actual Remov Length', 'discipline', 'disc.ActualRemovalLength AS Disc_Act1ActualRemLen', 'disc.ActualRemovalLength', 'disc.ActualRemovalLength', 'NE', 0, 0),  (9026, 36, 'Disc Action 2 Actual Remov Length', 'discipline', 'disc.ActualRemoval2Length AS Disc_Act2ActualRemLen', 'disc.ActualRemoval2Length', 'disc.ActualRemoval2Length', 'NE', 0, 0),  (9027, 36, 'Disc Instructional Format Cd', 'discipline', 'disc.InstructionalFormat AS Disc_InstrFormatCd', 'disc.InstructionalFormat', 'disc.InstructionalFormat', 'IA', 0, 0),  (9028, 36, 'Disc Instructional Format Txt', 'discipline', 'disc_if.FormatName AS Disc_InstrFormatTxt', 'disc_if.FormatName', 'disc_if.FormatName', 'IA', 0, 0),  (9029, 36, 'Disc Instructional Format Cd', 'discipline', 'disc.InstructionalFormat AS Disc_InstrFormatCd', 'disc.InstructionalFormat', 'disc.InstructionalFormat', 'MN', 0, 0),  (9030, 36, 'Disc Instructional Format Txt', 'discipline', 'disc_if.FormatName AS Disc_InstrFormatTxt', 'disc_if.FormatName', 'disc_if.FormatName', 'MN', 0, 0); ";
            success = ExecuteChange("static_studentlistcategoryitems", 1, mySQLCommand, finalMySQLCommand);
        }

        if (success)
        {
            mySQLCommand = "UPDATE ";
            // Gives 1486 the alias Disc_Act1ActualRemLen, the one 9025 uses, replacing the
            // Disc_Act1ActualLen written by DoUpdate_230404_3.
            finalMySQLCommand = " SET DisplayColumnName = 'disc.ActualRemovalLength AS Disc_Act1ActualRemLen' " +
                                " WHERE CategoryItemId = 1486;";
            success = ExecuteChange("static_studentlistcategoryitems", 1, mySQLCommand, finalMySQLCommand);
        }

        if (success)
        {
            mySQLCommand = "UPDATE ";
            // Gives 1487 the alias Disc_Act2ActualRemLen, matching 9026, in place of
            // Disc_Act2RemLen from DoUpdate_230404_3. Each of these two updates is limited by
            // WHERE to a single id.
            finalMySQLCommand = " SET DisplayColumnName = 'disc.ActualRemoval2Length AS Disc_Act2ActualRemLen' " +
                                " WHERE CategoryItemId = 1487;";
            success = ExecuteChange("static_studentlistcategoryitems", 1, mySQLCommand, finalMySQLCommand);
        }

        return success;
    }

    /// <summary>
    /// Lists the six ids DoUpdate_230413_1 adds, with no delete beforehand and no year condition.
    /// </summary>
    private static Boolean DoUpdate_230413_2()
    {
        Boolean success = true;
        String mySQLCommand = "";
        String finalMySQLCommand = "";


        if (success)
        {
            mySQLCommand = "INSERT INTO ";
            finalMySQLCommand =
" VALUES (9025),(9026),(9027),(9028),(9029),(9030);";
            success = ExecuteChange("static_studentlistitems", 2, mySQLCommand, finalMySQLCommand);
        }

        return success;
    }


    private static Boolean DoUpdate_230418_1()
    {
        Boolean success = true;
        String mySQLCommand = "";
        String finalMySQLCommand = "";


        if (success)
        {
            mySQLCommand = "ALTER TABLE ";
            // User_Avatar is a MEDIUMBLOB with no NOT NULL or default, so existing users get NULL.
            // A MEDIUMBLOB holds at most 16,777,215 bytes.
            finalMySQLCommand = " ADD COLUMN `User_Avatar` MEDIUMBLOB AFTER `UserAutoSequenceID`;";
            success = ExecuteChange("Community_Message_Center_Users", 1, mySQLCommand, finalMySQLCommand);
        }

        return success;
    }


    private static Boolean DoUpdate_230418_2()
    {
        Boolean success = true;
        String mySQLCommand = "";
        String finalMySQLCommand = "";


        if (success)
        {
            mySQLCommand = "UPDATE ";
            // Only the row whose MethodCode is 'SL' has EndYearAsOfFall cleared; every other row
            // keeps its value.
            finalMySQLCommand = " SET EndYearAsOfFall = null WHERE MethodCode = 'SL';";
            success = ExecuteChange("static_CourseSectionInstructionMethodCodes_MN", 1, mySQLCommand, finalMySQLCommand);
        }

        return success;
    }


    private static Boolean DoUpdate_230419_2()
    {
        Boolean success = true;
        String mySQLCommand = "";
        String finalMySQLCommand = "";


        if (success)
        {
            mySQLCommand = "ALTER TABLE ";
            // Adds three nullable columns after Notes in a chain. Each AFTER names the column
            // added just before it in the same statement, so the final order is 2FA_PasswordCode,
            // 2FA_CookieValue, 2FA_CookieExpirationDate.
            finalMySQLCommand =
" ADD COLUMN 2FA_PasswordCode CHAR(32) AFTER Notes,  ADD COLUMN 2FA_CookieValue CHAR(32) AFTER 2FA_PasswordCode,  ADD COLUMN 2FA_CookieExpirationDate DATETIME AFTER 2FA_CookieValue;";
            success = ExecuteChange("SysInfo_Teachers", 2, mySQLCommand, finalMySQLCommand);
        }

        return success;
    }


    private static Boolean DoUpdate_230419_3()
    {
        Boolean success = true;
        String mySQLCommand = "";
        String finalMySQLCommand = "";


        if (success)
        {
            mySQLCommand = "ALTER TABLE ";
            // Uses the same three columns, types and positions as DoUpdate_230419_2, applied to
            // SysInfo_Substitutes so both tables carry matching 2FA_ fields.
            finalMySQLCommand =
" ADD COLUMN 2FA_PasswordCode CHAR(32) AFTER Notes,  ADD COLUMN 2FA_CookieValue CHAR(32) AFTER 2FA_PasswordCode,  ADD COLUMN 2FA_CookieExpirationDate DATETIME AFTER 2FA_CookieValue; ";
            success = ExecuteChange("SysInfo_Substitutes", 2, mySQLCommand, finalMySQLCommand);
        }

        return success;
    }


    private static Boolean DoUpdate_230420_1()
    {
        Boolean success = true;
        String mySQLCommand = "";
        String finalMySQLCommand = "";


        if (success)
        {
            mySQLCommand = "INSERT INTO ";
            // Adds twelve rows, 6031 through 6042, in category 52 for table digitalequity and
            // state WI, in Cd/Txt pairs. Each Cd item reads a raw rl column, and each Txt item
            // reads shortDescription through a ralvobex_descr_de_ alias. Only 6035 has
            // IsYesNoSelect set to 1.
            finalMySQLCommand =
" (CategoryItemId, CategoryID, CategoryItemName, TableName, DisplayColumnName, FilterColumnName, OrderByColumn, State, IsYesNoSelect, IsDateField) VALUES  (6031,52,'Device Access Cd','digitalequity', 'rl.DeviceAccess', 'rl.DeviceAccess', 'rl.DeviceAccess', 'WI', 0, 0),  (6032,52,'Device Access Txt','digitalequity', 'ralvobex_descr_de_deviceaccess.shortDescription AS DeviceAccess', 'ralvobex_descr_de_deviceaccess.shortDescription', 'ralvobex_descr_de_deviceaccess.shortDescription', 'WI', 0, 0),  (6033,52,'Device Provider Cd','digitalequity','rl.DeviceProvider','rl.DeviceProvider','rl.DeviceProvider','WI',0, 0), (6034,52,'Device Provider Txt','digitalequity','ralvobex_descr_de_deviceprovider.shortDescription AS DeviceProvider', 'ralvobex_descr_de_deviceprovider.shortDescription', 'ralvobex_descr_de_deviceprovider.shortDescription', 'WI', 0, 0), (6035,52,'Internet Y/N','digitalequity','rl.InternetAccessInResidenceYesNo', 'rl.InternetAccessInResidenceYesNo', 'ip.InternetAccessInResidenceYesNo', 'WI', 1, 0),  (6036,52,'Internet Barrier','digitalequity','rl.InternetBarrier','rl.InternetBarrier','rl.InternetBarrier','WI',0, 0),  (6037,52,'Internet Access Type Cd','digitalequity','rl.InternetAccessType','rl.InternetAccessType','rl.InternetAccessType','WI',0, 0),  (6038,52,'Internet Access Type Txt','digitalequity','ralvobex_descr_de_accesstype.shortDescription AS InternetAccessType','ralvobex_descr_de_accesstype.shortDescription','ralvobex_descr_de_accesstype.shortDescription','WI',0, 0),  (6039,52,'Internet Performance Cd','digitalequity','rl.InternetPerformance','rl.InternetPerformance','rl.InternetPerformance','WI',0, 0),  (6040,52,'Internet Performance Txt','digitalequity','ralvobex_descr_de_performance.shortDescription AS InternetAccessType','ralvobex_descr_de_performance.shortDescription','ralvobex_descr_de_performance.shortDescription','WI',0, 0),  (6041,52,'Primary Learning Device Cd','digitalequity','rl.DigitalDevice','rl.DigitalDevice','rl.DigitalDevice','WI',0, 0),  (6042,52,'Primary Learning Device Txt','digitalequity','ralvobex_descr_de_device.shortDescription AS PrimaryLearningDevice','ralvobex_descr_de_device.shortDescription','ralvobex_descr_de_device.shortDescription','WI',0, 0) ";
            success = ExecuteChange("static_studentlistcategoryitems", 1, mySQLCommand, finalMySQLCommand);
        }

        return success;
    }


    private static Boolean DoUpdate_230420_2()
    {
        Boolean success = true;
        String mySQLCommand = "";
        String finalMySQLCommand = "";
        // Takes the latest year stored in the database. A result of 0 is replaced with 2021, so
        // the spec lookup below always receives a nonzero year.
        Int16 mostRecentYear = SqlDatabaseVersionFunctions.GetLatestYearInDatabase(gMyConnection);

        if (mostRecentYear == 0)
        {
            mostRecentYear = 2021;
        }

        Int16 endYear = 0;
        // Only lic_State of the first returned entry is used, so the WI test below depends on that
        // single entry. The lookup runs before any year check, so it happens even when
        // gYearToApply is below 2023 and no statement will execute.
        Lic_Specs_thread_safe.SchoolSpecsData[] mostRecentNuggetSpecs = Lic_Specs_thread_safe.GetNuggetSpecs(mostRecentYear, out endYear, gMyConnection);
        String licState = mostRecentNuggetSpecs[0].lic_State; 


        // At 2023 or later, the twelve ids from DoUpdate_230420_1 are listed and 6014, 6015, 6024
        // and 6025 are removed for every state. For an earlier year the method returns true
        // without running anything.
        if (gYearToApply >= 2023)
        {
            if (success)
            {
                mySQLCommand = "INSERT INTO ";
                finalMySQLCommand = 
" VALUES (6031),(6032),(6033),(6034),(6035),(6036),(6037),(6038),(6039),(6040),(6041),(6042);";
                success = ExecuteChange("static_studentlistitems", 2, mySQLCommand, finalMySQLCommand);
            }
        }

        if (gYearToApply >= 2023)
        {
            if (success)
            {
                mySQLCommand = "DELETE FROM ";
                finalMySQLCommand = " WHERE ItemId IN (6014,6015,6024,6025); ";
                success = ExecuteChange("static_studentlistitems", 2, mySQLCommand, finalMySQLCommand);
            }
        }

        // Removing 6002 through 6007 needs both the year condition and a license state of exactly
        // "WI", since C# string == compares case-sensitively. For 2023 in WI three statements run;
        // for 2023 elsewhere, two; for 2022, none.
        if (gYearToApply >= 2023 && licState == "WI")
        {
            if (success)
            {
                mySQLCommand = "DELETE FROM ";
                finalMySQLCommand = " WHERE ItemId IN (6002,6003,6004,6005,6006,6007); ";
                success = ExecuteChange("static_studentlistitems", 2, mySQLCommand, finalMySQLCommand);
            }
        }

        return success;
    }

    private static Boolean DoUpdate_230420_3()
    {
        Boolean success = true;
        String mySQLCommand = "";
        String finalMySQLCommand = "";


        if (success)
        {
            mySQLCommand = "ALTER TABLE ";
            finalMySQLCommand = " MODIFY COLUMN InternetAccessTypeInResidence VARCHAR(30) DEFAULT NULL,  MODIFY COLUMN DigitalDevice VARCHAR(20) DEFAULT NULL; ";
            // The table name comes from a constant on SqlTableDefinitions_Thread_Safe. Both
            // columns become nullable with a NULL default, InternetAccessTypeInResidence up to 30
            // characters and DigitalDevice up to 20.
            success = ExecuteChange(SqlTableDefinitions_Thread_Safe.Table_DigitalEquity_RalvoBex, 1, mySQLCommand, finalMySQLCommand);
        }

        return success;
    }


    private static Boolean DoUpdate_230426_1()
    {
        Boolean success = true;
        String mySQLCommand = "";
        String finalMySQLCommand = "";


        if (success)
        {
            mySQLCommand = "ALTER TABLE ";
            // Adds teacher counterparts right after TwoFactorExpirationDays; the second AFTER
            // names the column the same statement adds first. Existing rows get
            // IsTwoFactorAuthenticationTeacher 0 and TwoFactorExpirationDaysTeacher 365, a DOUBLE
            // that can hold fractional values.
            finalMySQLCommand = " ADD COLUMN IsTwoFactorAuthenticationTeacher TINYINT(1) NOT NULL DEFAULT 0 AFTER TwoFactorExpirationDays,  ADD COLUMN TwoFactorExpirationDaysTeacher DOUBLE NOT NULL DEFAULT 365 AFTER IsTwoFactorAuthenticationTeacher;";
            success = ExecuteChange(SqlTableDefinitions_Thread_Safe.Table_sysinfo_admininfo, 1, mySQLCommand, finalMySQLCommand);
        }

        return success;
    }


}
