/*
 * Applies a run of one-off database changes, each a private static method named by a six-digit
 * number and a suffix, that alter schema or seed reference rows in the MySQL database being
 * upgraded. Most methods build a statement as a head and a tail and pass them with a table name to
 * ExecuteChange. Steps are chained through a bSuccess flag, so the first failing step skips
 * everything after it and the method returns false. Several methods read shared state set
 * elsewhere (gMyConnection, gYearToApply, gBuildingsList, gVersionBeingInstalled), and some also
 * read a state abbreviation through GetNuggetSpecs to decide whether to act. Some methods work in
 * pairs: one adds rows to static_studentlistcategoryitems, and a later one lists the same ids in
 * static_studentlistitems, so the two id sets must stay in step.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Xml.XPath;
using System.Security.Principal;
using MySql.Data.MySqlClient;

public partial class SqlDatabaseVersionUpdates
{
    // the public functions here are the ones exposed to the outside world
    // all other fxns called from within here are private

    // BUILD UP A LIST OF ALL THE VARIOUS LARGE DATA UPDATE FXNS
    // IN THE ORDER OF VERSION INSTALLED
    // THE INSTALLER WILL CALL ON THESE FXNS BY VERSION NUMBER



    private static bool DoUpdate_230622_1()
    {
        // Starts true so the first step runs. Each later step is guarded by this flag and
        // overwrites it with ExecuteChange's result, so one failure skips every remaining step and
        // the method returns false.
        bool bSuccess = true;
        // The two pieces are reused by every step. sStmt1 holds the text before the table name and
        // sStmt2 the text after it.
        string sStmt1 = "";
        string sStmt2 = "";
        if (bSuccess)
        {
            sStmt1 = "UPDATE ";
            sStmt2 = " SET EndYearAsOfFall = 2022 WHERE ProgramCode = 'ECScreen'; ";
            // The table name goes to ExecuteChange separately from the two statement pieces, which
            // only form valid SQL with that name between them. This first step gives the existing
            // 'ECScreen' row an end year of 2022.
            bSuccess = (ExecuteChange("static_programs_ralvobex_mn", 1, sStmt1, sStmt2));
        }
        if (bSuccess)
        {
            sStmt1 = "ALTER TABLE ";
            // The key is dropped before the insert below, which adds a second row with ProgramCode
            // 'ECScreen' beside the one just given an end year.
            sStmt2 = " DROP PRIMARY KEY; ";
            bSuccess = (ExecuteChange("static_programs_ralvobex_mn", 1, sStmt1, sStmt2));
        }
        if (bSuccess)
        {
            sStmt1 = "INSERT INTO ";
            // VALUES with no column list is positional, so these six values must match the table's
            // column count and column order exactly.
            sStmt2 = " VALUES ('ECScreen', 0, 'EE-ECS', 'Early Childhood Screening', 2023, null); ";
            bSuccess = (ExecuteChange("static_programs_ralvobex_mn", 1, sStmt1, sStmt2));
        }
        return bSuccess;
    }

    private static bool DoUpdate_230627_1()
    {
        bool bSuccess = true;
        string sStmt1 = "";
        string sStmt2 = "";
        if (bSuccess)
        {
            sStmt1 = "UPDATE ";
            // Points the WI 'State ID' item in category 1 at stucontactrefother through the alias
            // scro, and uses scro.StateId for display, filter and order-by alike. The tabs are
            // only whitespace inside the SQL text. Rows for other states are not touched.
            sStmt2 = " SET " +
                "\t\t`TableName` = 'stucontactrefother', " +
                "\t\t`DisplayColumnName` = ' scro.StateId AS StateID ', " +
                "\t\t`FilterColumnName` = 'scro.StateId', " +
                "\t\t`OrderByColumn` = 'scro.StateId' " +
                "\tWHERE " +
                "\t\tCategoryID = 1 " +
                "\t\tAND CategoryItemName = 'State ID' " +
                "\t\tAND state = 'WI'; ";
            bSuccess = (ExecuteChange("static_studentlistcategoryitems", 1, sStmt1, sStmt2));
        }
        return bSuccess;
    }

    private static bool DoUpdate_230628_1()
    {
        bool bSuccess = true;
        string sStmt1 = "";
        string sStmt2 = "";
        if (bSuccess)
        {
            sStmt1 = "ALTER TABLE ";
            // In MySQL, ADD COLUMN fails when the column already exists, so running this step a
            // second time makes the statement fail. DoUpdate_230628_2 makes the same change on
            // community_message_center_messages.
            sStmt2 = " ADD COLUMN `Title` TEXT AFTER `JMCUSER`;";
            bSuccess = (ExecuteChange("community_message_center_email_messages", 1, sStmt1, sStmt2));
        }
        return bSuccess;

    }

    private static bool DoUpdate_230628_2()
    {
        bool bSuccess = true;
        string sStmt1 = "";
        string sStmt2 = "";
        if (bSuccess)
        {
            sStmt1 = "ALTER TABLE ";
            // This is the same Title column as in DoUpdate_230628_1, placed after JMCUSER, but on
            // the messages table rather than the email messages table.
            sStmt2 = " ADD COLUMN `Title` TEXT AFTER `JMCUSER`;";
            bSuccess = (ExecuteChange("community_message_center_messages", 1, sStmt1, sStmt2));
        }
        return bSuccess;
    }

    private static bool DoUpdate_230628_3()
    {
        bool bSuccess = true;
        string sStmt1 = "";
        string sStmt2 = "";
        if (bSuccess)
        {
            sStmt1 = "UPDATE ";
            // Only codes '06' through '12' are flagged. Rows with any other code keep whatever
            // IsStateReportableAbsence value they already had.
            sStmt2 = " SET IsStateReportableAbsence = 1 WHERE Code IN ('06','07','08','09','10','11','12'); ";
            bSuccess = (ExecuteChange("static_AttendanceEventCategoryDescriptor_NE", 1, sStmt1, sStmt2));
        }
        return bSuccess;
    }

    private static bool DoUpdate_230711_1()
    {
        bool bSuccess = true;
        string sStmt1 = "";
        string sStmt2 = "";
        if (bSuccess)
        {
            sStmt1 = "ALTER TABLE ";
            // All eight nullable columns are added in a single ALTER statement. Each is placed
            // after the one before it, so they end up in this order directly after SchoolId, and
            // every existing building row gets NULL in each of them.
            sStmt2 = " ADD COLUMN `DefaultResidentDistrictNumber` SMALLINT(6) DEFAULT NULL AFTER SchoolId, " +
                " ADD COLUMN `DefaultResidentDistrictType` SMALLINT(6) DEFAULT NULL AFTER `DefaultResidentDistrictNumber`, " +
                " ADD COLUMN `DefaultTransportingDistrictNumber` SMALLINT(6) DEFAULT NULL AFTER `DefaultResidentDistrictType`, " +
                " ADD COLUMN `DefaultTransportingDistrictType` SMALLINT(6) DEFAULT NULL AFTER `DefaultTransportingDistrictNumber`, " +
                " ADD COLUMN `DefaultPercentEnrolled` SMALLINT(6) DEFAULT NULL AFTER `DefaultTransportingDistrictType`, " +
                " ADD COLUMN `DefaultStateAidCategory` SMALLINT(6) DEFAULT NULL AFTER `DefaultPercentEnrolled`, " +
                " ADD COLUMN `DefaultSpecialEdEvaluationStatus` SMALLINT(6) DEFAULT NULL AFTER `DefaultStateAidCategory`, " +
                " ADD COLUMN `DefaultSpecialEdInstructionSetting` SMALLINT(6) DEFAULT NULL AFTER `DefaultSpecialEdEvaluationStatus`;";

            bSuccess = (ExecuteChange("static_buildings", 2, sStmt1, sStmt2));
        }
        return bSuccess;
    }

    private static bool DoUpdate_230713_1()
    {
        bool bSuccess = true;
        string sStmt1 = "";
        string sStmt2 = "";
        if (bSuccess)
        {
            sStmt1 = "UPDATE ";
            // Renames category item 5 and makes it show s.BuildingNumber under the alias
            // StRptBldg. DoUpdate_230725_1 later assigns this row to IA and adds copies of it for
            // other states.
            sStmt2 = " SET CategoryItemName = 'State Reporting Building Number',  DisplayColumnName = 's.BuildingNumber AS StRptBldg'  WHERE CategoryItemId = 5; ";
            bSuccess = (ExecuteChange("static_studentlistcategoryitems", 1, sStmt1, sStmt2));
        }
        return bSuccess;
    }

    private static bool DoUpdate_230714_1()
    {
        bool bSuccess = true;
        string sStmt1 = "";
        string sStmt2 = "";

        // A result of 0 falls back to 2022, so the spec lookup below always receives a nonzero
        // year.
        Int16 YearAsOfFall_int = SqlDatabaseVersionFunctions.GetLatestYearInDatabase(gMyConnection);
        if (YearAsOfFall_int == 0)
        {
            YearAsOfFall_int = 2022;
        }
        Int16 hold_out;
        // Only the first entry's lic_State is read. That abbreviation decides which branch below,
        // if any, runs.
        string sLockedStateAbbrev = Lic_Specs_thread_safe.GetNuggetSpecs(YearAsOfFall_int, out hold_out, gMyConnection)[0].lic_State;


        //log 230612_f3 WI RalvoBex URLs change effective August 2023
        // This add sql updates the URL's for the WI-Ralvobex API's.   This was done to move wisedata into Ralvobex.
        //https://apps.dpi.wi.gov/RalvoBexWebAPIV5/data/v3/   base address to 'https://apps.dpi.wi.gov/RalvoBexWebAPIV6/data/v3'

        if (sLockedStateAbbrev == "WI")
        {
            // Years up to 2021 only have the integration disabled. For 2022 and for years from
            // 2024 on, neither branch matches, so the method changes nothing and returns true.
            if (gYearToApply <= 2021)
            {
                if (bSuccess)
                {
                    sStmt1 = "UPDATE ";
                    sStmt2 = " SET IsEnabled = 0 WHERE VendorName = 'WI RalvoBex'; ";
                    bSuccess = (ExecuteChange("Integrations", 2, sStmt1, sStmt2));
                }
            }
            // For 2023 the four URL columns are set by four separate statements. A failure partway
            // through leaves the earlier columns already changed and skips the rest.
            if (gYearToApply == 2023) //log 230612_f3 set WI values for PP on upgrade.
            {
                if (bSuccess)
                {
                    sStmt1 = "UPDATE ";
                    sStmt2 = " SET ApiUrl = 'https://apps.dpi.wi.gov/RalvoBexWebAPIV6/data/v3' WHERE VendorName = 'WI RalvoBex'; ";
                    bSuccess = (ExecuteChange("Integrations", 2, sStmt1, sStmt2));
                }
                // update OauthUrl
                if (bSuccess)
                {
                    sStmt1 = "UPDATE ";
                    sStmt2 = " SET OauthUrl = 'https://apps.dpi.wi.gov/RalvoBexWebAPIV6' WHERE VendorName = 'WI RalvoBex'; ";
                    bSuccess = (ExecuteChange("Integrations", 2, sStmt1, sStmt2));
                }
                // update IdentityUrl;
                if (bSuccess)
                {
                    sStmt1 = "UPDATE ";
                    sStmt2 = " SET IdentityUrl = 'https://apps.dpi.wi.gov/RalvoBexWebAPIV6/Identity/v2' WHERE VendorName = 'WI RalvoBex'; ";
                    bSuccess = (ExecuteChange("Integrations", 2, sStmt1, sStmt2));
                }
                // update ImmunizationsUrl
                if (bSuccess)
                {
                    sStmt1 = "UPDATE ";
                    sStmt2 = " SET ImmunizationsUrl = 'https://apps.dpi.wi.gov/RalvoBexWebAPIV6/Immunizations/v1' WHERE VendorName = 'WI RalvoBex'; ";
                    bSuccess = (ExecuteChange("Integrations", 2, sStmt1, sStmt2));
                }
            }
        }

        return bSuccess;
    }


    private static bool DoUpdate_230714_2()
    {
        bool bSuccess = true;
        string sStmt1 = "";
        string sStmt2 = "";

        // This uses the same year fallback and state lookup as DoUpdate_230714_1. Here only an MN
        // database at year 2023 is changed; every other combination returns true untouched.
        Int16 YearAsOfFall_int = SqlDatabaseVersionFunctions.GetLatestYearInDatabase(gMyConnection);
        if (YearAsOfFall_int == 0)
        {
            YearAsOfFall_int = 2022;
        }
        Int16 hold_out;
        string sLockedStateAbbrev = Lic_Specs_thread_safe.GetNuggetSpecs(YearAsOfFall_int, out hold_out, gMyConnection)[0].lic_State;

        //log 230612_f3 MN RalvoBex URLs change effective August 2023
        // This add sql updates the URL's for the MN-Ralvobex API's.
        //https://ralvobex5.education.mn.gov/api/data/v3/2023   base address to 'https://ralvobex5.education.mn.gov/api/data/v3/2024' for 23-24
        // update ClientKey;  (client names are the same as 22-23, year ten,  search first 8 characetrs and replace with locked year
        // update ClientSecret; same as 22-23

        if (sLockedStateAbbrev == "MN" && gYearToApply == 2023)
        {
            // update ApiUrl;
            if (bSuccess)
            {
                sStmt1 = "UPDATE ";
                // The MN URL updates and the key and secret copies below all select rows by
                // VendorName 'WI RalvoBex', so they touch only rows stored under that name.
                sStmt2 = " SET ApiUrl = 'https://ralvobex5.education.mn.gov/api/data/v3/2024' WHERE VendorName = 'WI RalvoBex'; ";
                bSuccess = (ExecuteChange("Integrations", 2, sStmt1, sStmt2));
            }
            // update OauthUrl;
            if (bSuccess)
            {
                sStmt1 = "UPDATE ";
                sStmt2 = " SET OauthUrl = 'https://ralvobex5.education.mn.gov/api' WHERE VendorName = 'WI RalvoBex'; ";
                bSuccess = (ExecuteChange("Integrations", 2, sStmt1, sStmt2));
            }
            // update ClientKey;
            if (bSuccess)
            {
                sStmt1 = "UPDATE ";
                // The key is read from the same vendor's row in 2223_integrations, which the
                // subquery names directly rather than through ExecuteChange, and '2024' is
                // appended; a stored key of 'abc' becomes 'abc2024'. In MySQL, if the subquery
                // finds no row CONCAT returns NULL, and if it finds several rows the statement
                // fails.
                sStmt2 = " SET ClientKey = CONCAT((SELECT ClientKey FROM 2223_integrations WHERE VendorName = 'WI RalvoBex'),'2024') WHERE VendorName = 'WI RalvoBex'; ";
                bSuccess = (ExecuteChange("Integrations", 2, sStmt1, sStmt2));
            }

            // update ClientSecret;
            if (bSuccess)
            {
                sStmt1 = "UPDATE ";
                // The secret is copied unchanged from the 2223_integrations row. It has the same
                // no-row and several-row behavior as the key copy above.
                sStmt2 = " SET ClientSecret = (SELECT ClientSecret FROM 2223_integrations WHERE VendorName = 'WI RalvoBex') WHERE VendorName = 'WI RalvoBex'; ";
                bSuccess = (ExecuteChange("Integrations", 2, sStmt1, sStmt2));
            }
        }
        return bSuccess;
    }

    private static bool DoUpdate_230721_1()
    {
        bool bSuccess = true;
        string sStmt1 = "";
        string sStmt2 = "";

        Int16 YearAsOfFall_int = SqlDatabaseVersionFunctions.GetLatestYearInDatabase(gMyConnection);
        if (YearAsOfFall_int == 0)
        {
            YearAsOfFall_int = 2022;
        }
        Int16 hold_out;
        // The abbreviation read here only gates the WI mapping replacement further down. The
        // column change that follows runs for every database.
        string sLockedStateAbbrev = Lic_Specs_thread_safe.GetNuggetSpecs(YearAsOfFall_int, out hold_out, gMyConnection)[0].lic_State;



        //log 230612_f4 WI Code Mappings Changes effecitve August 2023
        // the following change will always occur, regardless of state
        // expand to 150, address conflict

        if (bSuccess)
        {
            sStmt1 = "ALTER TABLE ";
            // The widening comes before the WI inserts below, whose longest name runs past 100
            // characters. MODIFY restates the whole column definition, so NOT NULL is kept only
            // because it is repeated here.
            sStmt2 = " MODIFY COLUMN zenretix_CodeName VARCHAR(150) NOT NULL; ";
            bSuccess = (ExecuteChange("code_descriptor_mappings", 2, sStmt1, sStmt2));
        }
        //Remove WI 2022-23/2324 Code Mappings

        if (sLockedStateAbbrev == "WI" && gYearToApply == 2023)
        {
            // remove baddies
            if (bSuccess)
            {
                // Deleting both data elements first and then inserting the full lists leaves
                // exactly the listed rows for them. The result is the same however many of the old
                // rows existed.
                sStmt1 = "DELETE FROM ";
                sStmt2 = " WHERE zenretix_DataElement IN ('Attendance_DropExitCodes', 'ResidencyStatus'); ";
                bSuccess = (ExecuteChange("code_descriptor_mappings", 2, sStmt1, sStmt2));
            }
            if (bSuccess)
            {
                sStmt1 = "INSERT INTO ";
                // Rows are matched to RalvoBex by ralvobex_objectName and ralvobex_codeValue.
                // zenretix_CodeName holds the display text, and some of it runs past the old column
                // width.
                sStmt2 = " (zenretix_DataElement, zenretix_CodeName, ralvobex_objectName, ralvobex_codeValue) VALUES " +
                    " ('Attendance_DropExitCodes','Below Compulsory Age','ExitWithdrawTypeDescriptors','BCA'), " +
                    " ('Attendance_DropExitCodes','Compassion Exit','ExitWithdrawTypeDescriptors','CE'), " +
                    " ('Attendance_DropExitCodes','Death','ExitWithdrawTypeDescriptors','DE'), " +
                    " ('Attendance_DropExitCodes','Expected transfer/ promotion to new school covered by WISEdata. Not known to be continuing.','ExitWithdrawTypeDescriptors','ETC'), " +
                    " ('Attendance_DropExitCodes','High School Completion','ExitWithdrawTypeDescriptors','HSC'), " +
                    " ('Attendance_DropExitCodes','International move. Not known to be continuing','ExitWithdrawTypeDescriptors','INM'), " +
                    " ('Attendance_DropExitCodes','Interstate move. Move to another state within the country. Not known to be continuing','ExitWithdrawTypeDescriptors','ISM'), " +
                    " ('Attendance_DropExitCodes','Other Dropout or Possible Dropout','ExitWithdrawTypeDescriptors','ODO'), " +
                    " ('Attendance_DropExitCodes','Reached Maximum Age For Services','ExitWithdrawTypeDescriptors','MA'), " +
                    " ('Attendance_DropExitCodes','Transfer Out-of-State. Known to be Continuing.','ExitWithdrawTypeDescriptors','TOS'), " +
                    " ('Attendance_DropExitCodes','Transfer to a WI school not covered by WISEdata.  Known to be continuing.','ExitWithdrawTypeDescriptors','TNC'), " +
                    " ('Attendance_DropExitCodes','Transfer to another WI school covered by WISEdata or continuing in the same school.  Known to be continuing.','ExitWithdrawTypeDescriptors','TC'); ";
                // This inserts twelve exit codes. If it fails, the residency list below is
                // skipped, but the delete above has already run.
                bSuccess = (ExecuteChange("code_descriptor_mappings", 2, sStmt1, sStmt2));
            }

            if (bSuccess)
            {
                sStmt1 = "INSERT INTO ";
                // This inserts seventeen residency rows. The doubled backslash in C# puts \' into
                // the SQL, which MySQL reads as a quote inside the string, so the hospital row
                // stores Children's.
                sStmt2 = " (zenretix_DataElement, zenretix_CodeName, ralvobex_objectName, ralvobex_codeValue) VALUES " +
                    " ('ResidencyStatus','Non resident - 66.0301','ResidencyStatusDescriptors','NR-66.0301'), " +
                    " ('ResidencyStatus','Non resident - CCDEB','ResidencyStatusDescriptors','NR-CCDEB'), " +
                    " ('ResidencyStatus','Non resident - CESA','ResidencyStatusDescriptors','NR-CESA'), " +
                    " ('ResidencyStatus','Non Resident - Chapter220','ResidencyStatusDescriptors','NR-Chapter220'), " +
                    " ('ResidencyStatus','Non Resident - Open enrolled','ResidencyStatusDescriptors','NR-OE'), " +
                    " ('ResidencyStatus','Non resident - Tuition','ResidencyStatusDescriptors','NR-T'), " +
                    " ('ResidencyStatus','Non resident - Tuition waiver','ResidencyStatusDescriptors','NR-TW'), " +
                    " ('ResidencyStatus','Non resident -Outside age eligibility','ResidencyStatusDescriptors','NR-OUTSIDEAGE'), " +
                    " ('ResidencyStatus','Non resident 9-18 weeks special tuition','ResidencyStatusDescriptors','NR-9-18ST'), " +
                    " ('ResidencyStatus','Non Resident- Homeschool','ResidencyStatusDescriptors','NR-HOME'), " +
                    " ('ResidencyStatus','Non Resident- Tuition by parent','ResidencyStatusDescriptors','NR-TP'), " +
                    " ('ResidencyStatus','Nonresident- Children\\'s hospital','ResidencyStatusDescriptors','NR-CH'), " +
                    " ('ResidencyStatus','Nonresident- Juvenile Facility/County Jail','ResidencyStatusDescriptors','NR-JUV'), " +
                    " ('ResidencyStatus','Reisdent -Outside age eligibility','ResidencyStatusDescriptors','R-OUTSIDEAGE'), " +
                    " ('ResidencyStatus','Resident','ResidencyStatusDescriptors','R'), " +
                    " ('ResidencyStatus','Resident- Homeschool','ResidencyStatusDescriptors','R-HOME'), " +
                    " ('ResidencyStatus','Resident- Private school','ResidencyStatusDescriptors','R-PRIVATE'); ";
                bSuccess = (ExecuteChange("code_descriptor_mappings", 2, sStmt1, sStmt2));
            }
        }
        return bSuccess;
    }

    private static bool DoUpdate_230721_2()
    {
        bool bSuccess = true;
        string sStmt1 = "";
        string sStmt2 = "";

        // log 230612 f_5NE Language Instruction Changes effective August 2023
        // P_44 State Staff Code 2, add two columns to table StartYearAsOfFall and EndYearAsOfFall

        if (bSuccess)
        {
            sStmt1 = "ALTER TABLE ";
            // The two columns are added by separate statements because EndYearAsOfFall is placed
            // after StartYearAsOfFall, which must already exist. Both columns start as NULL in
            // every row.
            sStmt2 = " ADD COLUMN `StartYearAsOfFall` SMALLINT(6) DEFAULT null AFTER `ProgramServiceDescriptor`;";
            bSuccess = (ExecuteChange("static_languageInstructionProgramServices_NE", 1, sStmt1, sStmt2));
        }
        if (bSuccess)
        {
            sStmt1 = "ALTER TABLE ";
            sStmt2 = " ADD COLUMN `EndYearAsOfFall` SMALLINT(6) DEFAULT null AFTER `StartYearAsOfFall`;";
            bSuccess = (ExecuteChange("static_languageInstructionProgramServices_NE", 1, sStmt1, sStmt2));
        }

        if (bSuccess)
        {
            sStmt1 = "UPDATE ";
            // Only program service code '07' gets an end year. Every other row keeps NULL in both
            // new columns.
            sStmt2 = " SET EndYearAsOfFall = 2022 WHERE ProgramServiceCode IN ('07'); ";
            bSuccess = (ExecuteChange("static_languageInstructionProgramServices_NE", 1, sStmt1, sStmt2));
        }
        return bSuccess;
    }

    private static bool DoUpdate_230725_1()
    {
        bool bSuccess = true;
        string sStmt1 = "";
        string sStmt2 = "";

        if (bSuccess)
        {
            sStmt1 = "UPDATE ";
            // Item 5, renamed by DoUpdate_230713_1, becomes the IA row. The insert below gives MN,
            // NE, WI, KS and MO their own copies with ids 190 to 194, identical except for State.
            sStmt2 = " SET State = 'IA'  WHERE CategoryItemId = 5; ";
            bSuccess = (ExecuteChange("static_studentlistcategoryitems", 1, sStmt1, sStmt2));
        }

        if (bSuccess)
        {
            sStmt1 = "INSERT INTO ";
            // The explicit column list maps these ten values by name, unlike the positional
            // inserts into static_studentlistitems.
            sStmt2 = " (CategoryItemId, CategoryID, CategoryItemName, TableName, DisplayColumnName, FilterColumnName, OrderByColumn, State, IsYesNoSelect, IsDateField) VALUES " +
                " (190, 1, 'State Reporting Building Number', 'students', 's.BuildingNumber AS StRptBldg', 's.BuildingNumber' , 's.BuildingNumber' , 'MN', 0, 0), " +
                " (191, 1, 'State Reporting Building Number', 'students', 's.BuildingNumber AS StRptBldg', 's.BuildingNumber' , 's.BuildingNumber' , 'NE', 0, 0), " +
                " (192, 1, 'State Reporting Building Number', 'students', 's.BuildingNumber AS StRptBldg', 's.BuildingNumber' , 's.BuildingNumber' , 'WI', 0, 0), " +
                " (193, 1, 'State Reporting Building Number', 'students', 's.BuildingNumber AS StRptBldg', 's.BuildingNumber' , 's.BuildingNumber' , 'KS', 0, 0), " +
                " (194, 1, 'State Reporting Building Number', 'students', 's.BuildingNumber AS StRptBldg', 's.BuildingNumber' , 's.BuildingNumber' , 'MO', 0, 0); ";
            bSuccess = (ExecuteChange("static_studentlistcategoryitems", 1, sStmt1, sStmt2));
        }
        return bSuccess;
    }

    private static bool DoUpdate_230725_2()
    {
        bool bSuccess = true;
        string sStmt1 = "";
        string sStmt2 = "";

        if (bSuccess)
        {
            sStmt1 = "INSERT INTO ";
            // These positional single-value rows list the ids 190 to 194 created by
            // DoUpdate_230725_1, so they must match that insert.
            sStmt2 = " VALUES (190),(191),(192),(193),(194);";
            bSuccess = (ExecuteChange("static_studentlistitems", 2, sStmt1, sStmt2));
        }
        return bSuccess;
    }

    private static bool DoUpdate_230725_3()
    {
        bool bSuccess = true;
        string sStmt1 = "";
        string sStmt2 = "";

        // Drop the static talble in SSE and create a state-specific static table

        if (bSuccess)
        {
            // Dropping with IF EXISTS and then recreating means a rerun rebuilds the table and its
            // four rows from scratch. Any rows it held before are lost.
            sStmt1 = "DROP TABLE IF EXISTS ";
            sStmt2 = ";";
            bSuccess = (ExecuteChange("static_SpecialEdPartCTransitionDelayReason_NE", 1, sStmt1, sStmt2));
        }
        if (bSuccess)
        {
            sStmt1 = "CREATE TABLE  ";
            // Code is the primary key, so each code, the empty one included, can appear only once.
            // The two year columns allow NULL, and the insert below leaves them NULL.
            sStmt2 = " ( `Code` VARCHAR(45) NOT NULL,  `Descriptor` VARCHAR(45) NOT NULL,  `uri` VARCHAR(200) NOT NULL,  `StartYearAsOfFall` SMALLINT(6) NULL,  `EndYearAsOfFall` SMALLINT(6) NULL,  PRIMARY KEY(`Code`)); ";
            bSuccess = (ExecuteChange("static_SpecialEdPartCTransitionDelayReason_NE", 1, sStmt1, sStmt2));
        }

        if (bSuccess)
        {
            sStmt1 = "INSERT INTO ";
            // The empty-string code is the 'Not Applicable' entry. The other three codes, 1 to 3,
            // share one uri value.
            sStmt2 = " VALUES  ('', 'Not Applicable', 'uri:', NULL, NULL)," +
                " ('1', 'Parent refused consent', 'uri://education.ne.gov/PartCTransitionDelayReasonDescriptor', NULL, NULL)," +
                " ('2', 'Parent chose to remain in Part C', 'uri://education.ne.gov/PartCTransitionDelayReasonDescriptor', NULL, NULL)," +
                " ('3', 'Other', 'uri://education.ne.gov/PartCTransitionDelayReasonDescriptor', NULL, NULL);";
            bSuccess = (ExecuteChange("static_SpecialEdPartCTransitionDelayReason_NE", 1, sStmt1, sStmt2));
        }
        return bSuccess;
    }

    private static bool DoUpdate_230725_4()
    {
        bool bSuccess = true;
        string sStmt1 = "";
        string sStmt2 = "";

        //log 230612 f5 NE Update setting for Part C Transition Delay Reason

        if (bSuccess)
        {
            sStmt1 = "ALTER TABLE ";
            // There is no AFTER clause, so MySQL appends the column at the end of
            // SpecialEdHistory, and existing rows get NULL.
            sStmt2 = " ADD COLUMN `PartCTransitionDelayReasonDescriptor` smallint(6) DEFAULT null; ";
            bSuccess = (ExecuteChange("SpecialEdHistory", 1, sStmt1, sStmt2));
        }

        return bSuccess;
    }

    private static bool DoUpdate_230726_1()
    {
        bool bSuccess = true;
        string sStmt1 = "";
        string sStmt2 = "";

        //log 230612 f5 NE Update setting for Part C Transition Delay Reason, P_44 State Staff Code 2
        if (bSuccess)
        {
            sStmt1 = "INSERT INTO ";
            // This adds seven NE items in category 44, with ids 2522, 2523 and 2567 to 2571. The
            // display, filter and order-by fragments are stored as plain text and are not checked
            // here. DoUpdate_230726_2 lists the same seven ids.
            sStmt2 = " (CategoryItemId, CategoryID, CategoryItemName, TableName, DisplayColumnName, FilterColumnName, OrderByColumn, State, IsYesNoSelect, IsDateField) VALUES " +
                " (2522, 44, 'Part C Transition Delay Reason Cd', 'specialedhistoryne', 'seh.PartCTransitionDelayReasonDescriptor AS SE_PtC_TransDelayCd', 'seh.PartCTransitionDelayReasonDescriptor' , 'seh.PartCTransitionDelayReasonDescriptor' , 'NE', 0, 0), " +
                " (2523, 44, 'Part C Transition Delay Reason Txt', 'specialedhistoryne', 'se_ptctransdelay.Descriptor AS SE_PtC_TransDelayTxt', 'se_ptctransdelay.Descriptor' , 'se_ptctransdelay.Descriptor' , 'NE', 0, 0), " +
                " (2567, 44, 'Primary Disability Cd', 'specialedhistoryne', 'pridis.DisabilityCode AS SE_PriDisCd', 'pridis.DisabilityCode' , 'pridis.DisabilityCode' , 'NE', 0, 0), " +
                " (2568, 44, 'Primary Disability Txt', 'specialedhistoryne', 'pridis_descr.description AS SE_PriDisTxt', 'pridis_descr.description' , 'pridis_descr.description' , 'NE', 0, 0), " +
                " (2569, 44, 'Secondary Disability Cd', 'specialedhistoryne', 'secdis.DisabilityCode AS SE_SecDisCd', 'secdis.DisabilityCode' , 'secdis.DisabilityCode' , 'NE', 0, 0), " +
                " (2570, 44, 'Secondary Disability Txt', 'specialedhistoryne', 'secdis_descr.description AS SE_SecDisTxt', 'secdis_descr.description' , 'secdis_descr.description' , 'NE', 0, 0), " +
                " (2571, 44, 'Secondary Disability Order of Disability', 'specialedhistoryne', 'secdis.OrderOfDisability AS SE_SecDisOrder', 'secdis.OrderOfDisability' , 'secdis.OrderOfDisability' , 'NE', 0, 0); ";

            bSuccess = (ExecuteChange("static_studentlistcategoryitems", 1, sStmt1, sStmt2));
        }

        return bSuccess;
    }

    private static bool DoUpdate_230726_2()
    {
        bool bSuccess = true;
        string sStmt1 = "";
        string sStmt2 = "";

        //log 230612 f5 NE Update setting for Part C Transition Delay Reason, P_44 State Staff Code 2, delete the categoryItems and studentListItems
        if (gYearToApply >= 2023)
        {
            // From 2023 on, the old list entries 2555 and 2566 are removed before the seven new
            // ids are added. For earlier years nothing changes and the method returns true.
            if (bSuccess)
            {
                sStmt1 = "DELETE FROM ";
                sStmt2 = " WHERE ItemId IN (2555,2566);";
                bSuccess = (ExecuteChange("static_studentlistitems", 2, sStmt1, sStmt2));
            }

            if (bSuccess)
            {
                sStmt1 = "INSERT INTO ";
                // These ids must match the ones DoUpdate_230726_1 inserts into
                // static_studentlistcategoryitems.
                sStmt2 = " VALUES (2522),(2523),(2567),(2568),(2569),(2570),(2571);";
                bSuccess = (ExecuteChange("static_studentlistitems", 2, sStmt1, sStmt2));
            }
        }
        return bSuccess;
    }

    private static bool DoUpdate_230802_1()
    {
        bool bSuccess = true;
        string sStmt1 = "";
        string sStmt2 = "";

        //log 230615 f1 Adding Discipline.WeaponDesc to the list of selects with upgrade

        if (bSuccess)
        {
            sStmt1 = "INSERT INTO ";
            // One row per state, because each state reads the weapon from a different source. NE
            // uses the RalvoBex descriptor, and the rest use disc_w.
            sStmt2 = " (CategoryItemId, CategoryID, CategoryItemName, TableName, DisplayColumnName, FilterColumnName, OrderByColumn, State, IsYesNoSelect, IsDateField) VALUES " +
                " (9031, 36, 'Disc Weapon', 'discipline', 'ralvobex_descr_weapon.description AS Disc_Weapon', 'ralvobex_descr_weapon.description' , 'ralvobex_descr_weapon.description' , 'NE', 0, 0), " +
                " (9032, 36, 'Disc Weapon', 'discipline', 'disc_w.WeaponDesc AS Disc_Weapon', 'disc_w.WeaponDesc' , 'disc_w.WeaponDesc' , 'IA', 0, 0), " +
                " (9033, 36, 'Disc Weapon', 'discipline', 'disc_w.WeaponDesc AS Disc_Weapon', 'disc_w.WeaponDesc' , 'disc_w.WeaponDesc' , 'MN', 0, 0), " +
                " (9034, 36, 'Disc Weapon', 'discipline', 'disc_w.WeaponDesc AS Disc_Weapon', 'disc_w.WeaponDesc' , 'disc_w.WeaponDesc' , 'WI', 0, 0), " +
                " (9035, 36, 'Disc Weapon', 'discipline', 'disc_w.WeaponDesc AS Disc_Weapon', 'disc_w.WeaponDesc' , 'disc_w.WeaponDesc' , 'XX', 0, 0); ";
            // DoUpdate_230817_1 later renames ids 9031 to 9035 and gives them new aliases.
            bSuccess = (ExecuteChange("static_studentlistcategoryitems", 1, sStmt1, sStmt2));
        }
        return bSuccess;
    }

    private static bool DoUpdate_230802_2()
    {
        bool bSuccess = true;
        string sStmt1 = "";
        string sStmt2 = "";

        //log 230615 f1 Adding Discipline.WeaponDesc to the list of selects with upgrade
        if (gYearToApply >= 2023)
        {
            // The matching list entries are added only when the applied year is 2023 or later.
            // Earlier years keep the category items without list rows.
            if (bSuccess)
            {
                sStmt1 = "INSERT INTO ";
                sStmt2 = " VALUES (9031),(9032),(9033),(9034),(9035);";
                bSuccess = (ExecuteChange("static_studentlistitems", 2, sStmt1, sStmt2));
            }
        }
        return bSuccess;
    }

    private static bool DoUpdate_230804_1()
    {
        bool bSuccess = true;

        // ADD GRADE ACCEPTANCE SETTINGS
        if (bSuccess && (gYearToApply == 2023))
        {
            // Builds the two-digit year pair: 2023 gives 23 and 24, so the string is '2324'.
            string sTempYearAsOfFall = string.Format("{0:00}{1:00}", (gYearToApply % 100), ((gYearToApply + 1) % 100));
            // Any exception from the insert is caught and dropped. This step never reports
            // failure, and the method returns true either way.
            try
            {
                InsertRowIntoGradeAcceptanceSettingsTableIfNotExists(gMyConnection, sTempYearAsOfFall);
            }
            catch
            {
            }
        }
        return bSuccess;
    }

    private static bool DoUpdate_230808_1()
    {
        bool bSuccess = true;
        // Uses the same two-digit pair format as DoUpdate_230804_1, but only for the log messages;
        // 2021 gives '2122'.
        string sYearAsOfFall = string.Format("{0:00}{1:00}", (gYearToApply % 100), ((gYearToApply + 1) % 100));

        // these truncate statements should really be under build 4.0 in the installer
        // but adding them here in case they have upgraded and those installer builds are still to come

        if ((gYearToApply >= 2020) && (gYearToApply <= 2021))
        {
            // remove current publish download file so new file will be created
            // without the unneeded pub files created for year to year
            SqlTableDefinitions_Thread_Safe.TruncatePublishTables(gYearToApply, gYearToApply, gMyConnection);
            // Each maintenance call passes the applied year as both year arguments. It is followed
            // by a log entry naming the action, the year pair, the version being installed and the
            // database.
            SqlDatabaseVersionFunctions.WriteMessageToDatabaseVersionLog("Database Maintenance TruncatePublishTables for year: " + sYearAsOfFall, gVersionBeingInstalled, gMyConnection.Database);
        }
        // The two year ranges overlap at 2021, so that year runs both the publish truncate above
        // and everything below. 2020 gets only the first block, 2022 only the second, and any
        // other year neither.
        if ((gYearToApply >= 2021) && (gYearToApply <= 2022))
        {
            // remove the current backup tables
            // these are not needed anymore with the addition of the new (knock-on effect) snapshot tables
            SqlTableDefinitions_Thread_Safe.DropBackupTables("Attendance", gYearToApply, gYearToApply, gMyConnection);
            // The five backup groups are dropped one by one, each with its own log entry. bSuccess
            // is never changed in this method, so it returns true.
            SqlDatabaseVersionFunctions.WriteMessageToDatabaseVersionLog("Database Maintenance DropBackupTables Attendance for year: " + sYearAsOfFall, gVersionBeingInstalled, gMyConnection.Database);
            SqlTableDefinitions_Thread_Safe.DropBackupTables("Courses", gYearToApply, gYearToApply, gMyConnection);
            SqlDatabaseVersionFunctions.WriteMessageToDatabaseVersionLog("Database Maintenance DropBackupTables Courses for year: " + sYearAsOfFall, gVersionBeingInstalled, gMyConnection.Database);
            SqlTableDefinitions_Thread_Safe.DropBackupTables("CourseSections", gYearToApply, gYearToApply, gMyConnection);
            SqlDatabaseVersionFunctions.WriteMessageToDatabaseVersionLog("Database Maintenance DropBackupTables Course Sections for year: " + sYearAsOfFall, gVersionBeingInstalled, gMyConnection.Database);
            SqlTableDefinitions_Thread_Safe.DropBackupTables("ScheduleGrades", gYearToApply, gYearToApply, gMyConnection);
            SqlDatabaseVersionFunctions.WriteMessageToDatabaseVersionLog("Database Maintenance DropBackupTables Schedules and Grades for year: " + sYearAsOfFall, gVersionBeingInstalled, gMyConnection.Database);
            SqlTableDefinitions_Thread_Safe.DropBackupTables("ScheduleGradesOther", gYearToApply, gYearToApply, gMyConnection);
            SqlDatabaseVersionFunctions.WriteMessageToDatabaseVersionLog("Database Maintenance DropBackupTables Schedules and Grades Other for year: " + sYearAsOfFall, gVersionBeingInstalled, gMyConnection.Database);
            // empty the current tables
            // this will force them to be regenerated with the correct NULL PK data
            SqlTableDefinitions_Thread_Safe.TruncateTempTables(gYearToApply, gYearToApply, gMyConnection);
            // The temp and purch tables are emptied after the backup drops, again for the applied
            // year only.
            SqlDatabaseVersionFunctions.WriteMessageToDatabaseVersionLog("Database Maintenance TruncateTempTables for year: " + sYearAsOfFall, gVersionBeingInstalled, gMyConnection.Database);
            SqlTableDefinitions_Thread_Safe.TruncatePurchTables(gYearToApply, gYearToApply, gMyConnection);
            SqlDatabaseVersionFunctions.WriteMessageToDatabaseVersionLog("Database Maintenance TruncatePurchTables for year: " + sYearAsOfFall, gVersionBeingInstalled, gMyConnection.Database);
        }
        return bSuccess;
    }

    private static bool DoUpdate_230809_1()
    {
        bool bSuccess = true;
        string sStmt1 = "";
        string sStmt2 = "";


        if (bSuccess)
        {
            sStmt1 = "INSERT INTO ";
            // For the two flag items, CASE turns 1 into 'Y' and anything else, 0 or NULL alike,
            // into 'N', and IsYesNoSelect is 1 for both. The doubled backslashes put \' into the
            // stored text so the quotes survive inside the SQL string literal.
            sStmt2 = " (CategoryItemId, CategoryID, CategoryItemName, TableName, DisplayColumnName, FilterColumnName, OrderByColumn, State, IsYesNoSelect, IsDateField) VALUES " +
                " (9040, 36, 'Disc Refer to Law', 'discipline', '(CASE WHEN disc.ReferralToLawEnforcement = 1 THEN \\'Y\\' ELSE \\'N\\' END) AS Disc_ReferToLaw', 'disc.ReferralToLawEnforcement' , 'disc.ReferralToLawEnforcement' , 'NE', 1, 0), " +
                " (9041, 36, 'Disc School Arrest', 'discipline', '(CASE WHEN disc.SchoolRelatedArrestIndicator = 1 THEN \\'Y\\' ELSE \\'N\\' END) AS Disc_SchoolArrest', 'disc.SchoolRelatedArrestIndicator' , 'disc.SchoolRelatedArrestIndicator' , 'NE', 1, 0), " +
                " (9042, 36, 'Disc Restraint CD', 'discipline', 'disc_restraint.RestraintCode AS Disc_RestraintCd', 'disc_restraint.RestraintCode' , 'disc_restraint.RestraintCode' , 'NE', 0, 0), " +
                " (9043, 36, 'Disc Restraint Txt', 'discipline', 'disc_restraint_defs.RestraintDescription AS Disc_RestraintTxt', 'disc_restraint_defs.RestraintDescription' , 'disc_restraint_defs.RestraintDescription' , 'NE', 0, 0), " +
                " (9044, 36, 'Disc Action 2 Removal Date', 'discipline', 'Date_Format(disc.Removal2Date, \\'%m/%d/%Y\\') AS Disc_Act2RemDt', 'disc.Removal2Date' , 'disc.Removal2Date' , 'IA', 0, 1); ";
            // Item 9044 is the only IA row and the only date field here. Date_Format with %m/%d/%Y
            // shows it as two-digit month, two-digit day and four-digit year.
            bSuccess = (ExecuteChange("static_studentlistcategoryitems", 1, sStmt1, sStmt2));
        }
        return bSuccess;
    }

    private static bool DoUpdate_230809_2()
    {
        bool bSuccess = true;
        string sStmt1 = "";
        string sStmt2 = "";

        if (bSuccess)
        {
            sStmt1 = "INSERT INTO ";
            // Unlike DoUpdate_230802_2, there is no year check here, so list entries for 9040 to
            // 9044 are added whatever year is applied.
            sStmt2 = " VALUES (9040),(9041),(9042),(9043),(9044);";
            bSuccess = (ExecuteChange("static_studentlistitems", 2, sStmt1, sStmt2));
        }
        return bSuccess;
    }

    private static bool DoUpdate_230815_1()
    {
        bool bSuccess = true;
        string sStmt1 = "";
        string sStmt2 = "";

        // Walks every row of gBuildingsList. With no rows the loop does nothing and the method
        // returns true.
        int num_J = gBuildingsList.Rows.Count;
        string sThisBuildingNumber;
        for (int i = 0; i < num_J; i++)
        {
            // set up fields for this Building
            sThisBuildingNumber = gBuildingsList.Rows[i]["BuildingNumber"].ToString();
            long lThisBuildingNumber;
            // Rows whose BuildingNumber does not parse as a whole number are skipped. For example,
            // '0105' parses to 105, and that parsed value, not the raw text, is written into the
            // insert.
            if (!long.TryParse(sThisBuildingNumber, out lThisBuildingNumber))
            {
                continue;
            }


            // add the new checklist items to each building
            if (bSuccess)
            {
                // The delete has no building filter, so the first pass removes the two checkbox
                // names for every building and later passes find nothing to delete. It still runs
                // once per building.
                sStmt1 = "DELETE FROM ";
                sStmt2 = " WHERE Checkboxname IN ('cb_update_activity_roster','cb_web_base_pos');";
                bSuccess = (ExecuteChange("BeginningOfYearChecklist", 2, sStmt1, sStmt2));
            }

            if (bSuccess)
            {
                sStmt1 = "INSERT INTO ";
                // Each building gets one unchecked row per new checkbox, with user and date left
                // NULL. Once any step fails, bSuccess stays false and later buildings are passed
                // over without running anything.
                sStmt2 = " (Checkboxname, checked, updateusername, updatedate, buildingnum) VALUES ('cb_import_last_year_benchmarks_standards', 0, NULL, NULL, " + lThisBuildingNumber + ");";
                bSuccess = (ExecuteChange("BeginningOfYearChecklist", 2, sStmt1, sStmt2));
            }

            if (bSuccess)
            {
                sStmt1 = "INSERT INTO ";
                sStmt2 = " (Checkboxname, checked, updateusername, updatedate, buildingnum) VALUES ('cb_bulk_load_report_card_forms', 0, NULL, NULL, " + lThisBuildingNumber + ");";
                bSuccess = (ExecuteChange("BeginningOfYearChecklist", 2, sStmt1, sStmt2));
            }
        }
        return bSuccess;
    }

    private static bool DoUpdate_230816_1()
    {
        bool bSuccess = true;
        string sStmt1 = "";
        string sStmt2 = "";

        //Create table called DAM_Student_Colleges_Selected

        if (bSuccess)
        {
            sStmt1 = "CREATE TABLE ";

            // No primary key or IF NOT EXISTS is given. The table accepts duplicate rows, and the
            // statement fails if the table already exists.
            sStmt2 = @" ( StuRefNum bigint(20) NOT NULL,  YearAsOfFall smallint(6) NOT NULL DEFAULT '0',  OpeID varchar(20) NOT NULL,  DAMTierAchieved INT(2) NOT NULL,  DateSelected datetime NOT NULL); ";

            bSuccess = (ExecuteChange("DAM_Student_Colleges_Selected", 1, sStmt1, sStmt2));
        }

        return bSuccess;
    }

    private static bool DoUpdate_230817_1()
    {
        bool bSuccess = true;
        string sStmt1 = "";
        string sStmt2 = "";

        //  Discipline.WeaponDesc will be split into Discipline.WeaponDesc and Discipline.WeaponType data.
        //  In the Discipline Search, Select, and Order By fields, the description for both elements can use the same Select field.
        //  The prefix for alias in the DisplayColumnName will state text and change the alias from Disc_Weapon to Disc_Weapon_Cd and Disc_Weapon_Txt.

        if (bSuccess)
        {
            sStmt1 = "UPDATE ";
            // The rename covers all five weapon items from DoUpdate_230802_1; only
            // CategoryItemName changes in this step.
            sStmt2 = " SET CategoryItemName = 'Disc Weapon Txt' WHERE CategoryItemId IN (9031,9032,9033,9034,9035); ";
            bSuccess = (ExecuteChange("static_studentlistcategoryitems", 1, sStmt1, sStmt2));
        }

        if (bSuccess)
        {
            sStmt1 = "UPDATE ";
            // NE (9031) still reads the RalvoBex descriptor. Only the alias changes, to
            // Disc_Weapon_Txt.
            sStmt2 = " SET DisplayColumnName = 'ralvobex_descr_weapon.description AS Disc_Weapon_Txt' WHERE CategoryItemId IN (9031); ";
            bSuccess = (ExecuteChange("static_studentlistcategoryitems", 1, sStmt1, sStmt2));
        }

        if (bSuccess)
        {
            sStmt1 = "UPDATE ";
            // The four non-NE rows switch their displayed value to disc_w.WeaponTypeDescription
            // under the new alias. Their filter and order-by columns stay as DoUpdate_230802_1 set
            // them.
            sStmt2 = " SET DisplayColumnName = 'disc_w.WeaponTypeDescription AS Disc_Weapon_Txt' WHERE CategoryItemId IN (9032,9033,9034,9035); ";
            bSuccess = (ExecuteChange("static_studentlistcategoryitems", 1, sStmt1, sStmt2));
        }

        if (bSuccess)
        {
            sStmt1 = "INSERT INTO ";
            // A single new code item, 9036, reads disc.WeaponType directly. This method adds no
            // list entry for it.
            sStmt2 = " (CategoryItemId, CategoryID, CategoryItemName, TableName, DisplayColumnName, FilterColumnName, OrderByColumn, State, IsYesNoSelect, IsDateField) VALUES " +
                " (9036, 36, 'Disc Weapon Cd', 'discipline', 'disc.WeaponType AS Disc_Weapon_Cd', 'disc.WeaponType' , 'disc.WeaponType' , 'ZZ', 0, 0); ";
            bSuccess = (ExecuteChange("static_studentlistcategoryitems", 1, sStmt1, sStmt2));
        }

        return bSuccess;
    }

} // public class SqlDatabaseVersionUpdates
