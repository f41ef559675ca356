/*
 * Adds reporting rows and flags to the student-list lookup tables through static steps on the
 * partial class SqlDatabaseVersionUpdates, each returning a bool. Every step builds two SQL
 * fragments and passes them, together with a table name and a number, to ExecuteChange. The first
 * fragment is a leading verb such as INSERT INTO, UPDATE or ALTER TABLE, and the second is the
 * clause that follows the table name; the table name itself is in neither string. Steps with
 * several statements run them in order, and each later statement runs only while the previous
 * ExecuteChange call returned true. The ids that DoUpdate_210818_3 writes to
 * static_studentlistitems are the 8000–8095 range whose category rows DoUpdate_210818_2 fills, and
 * DoUpdate_210819_1 changes the column set of static_studentlistcategoryitems, which matters to
 * any positional insert into it.
 */
using BririVio;
using MySql.Data.MySqlClient;
using System.Data.Common;

using BririVio; // this piece of the global SqlDatabaseVersionUpdates stood in namespace BririVio
    //============================ SqlDatabaseVersionUpdates ======================
    public partial class SqlDatabaseVersionUpdates
    {   
        
        //--------------------------- DoUpdate_210818_2 ------------------------------
        static private bool DoUpdate_210818_2()
        {
            // Inserts 95 category-item rows, ids 8001 through 8095, in one multi-row INSERT into
            // static_studentlistcategoryitems, and returns whatever ExecuteChange reports for that
            // single statement.
            bool Success = true;
            // CmdInsert holds the text placed before the table name and CmdValues the text placed
            // after it. Both start empty and are filled only inside the guarded block below.
            string CmdInsert = "";
            // In the values text, the C# sequence \\' becomes \' in the SQL, which MySQL reads as
            // a quote inside the string literal. The stored expression therefore reads CASE WHEN
            // cp12.IsEmergency = 1 THEN 'Y' ELSE 'N' END AS ..., and it yields 'N' for any flag
            // value other than 1, NULL included.
            string CmdValues = "";

            // Success is still true here, so this block always runs. The check keeps the same
            // shape as the multi-step updates, where a block runs only if the one before it
            // succeeded.
            if (Success)
            {
                // No column list follows the table name, so MySQL matches each tuple in CmdValues
                // to the table's columns purely by position. Every tuple must therefore have as
                // many values as the table has columns at the moment this runs, and in the same
                // order.
                CmdInsert = "INSERT INTO ";
                // Each tuple holds, in order: an id; a group number (22 for contacts_primary, 23
                // for contacts_secondary, 28 for contacts_other); a label; the contacts table
                // name; a select expression stored as text; the phone Number column twice; 'ZZ';
                // and 1. Ids follow base + 8 × flag index + (phone − 1), with flags ordered
                // IsEmergency, IsSMS, IsStudentRelated, IsGeneralInfo. For example, Sec Phone3 SMS
                // is 8032 + 8 + 2 = 8042, and Other Phone6 StudentLunch is 8064 + 16 + 5 = 8085.
                // The primary base is 8000, so Prim Phone1 SMS is 8008, and slot 8000 is not in
                // this list.
                CmdValues = " VALUES  (8001,22,'Prim Phone2 EmergencyWeather related', 'contacts_primary','"
                        + "CASE WHEN cp12.IsEmergency = 1 THEN \\'Y\\' ELSE \\'N\\' END AS Prim_Phone_2_Emergency_Weather', "
                        + "'cp12.Number','cp12.Number','ZZ', 1), "

                        + " (8002,22,'Prim Phone3 EmergencyWeather related', 'contacts_primary','"
                        + "CASE WHEN cp13.IsEmergency = 1 THEN \\'Y\\' ELSE \\'N\\' END AS Prim_Phone_3_Emergency_Weather', "
                        + "'cp13.Number','cp13.Number','ZZ', 1), "

                        + " (8003,22,'Prim Phone4 EmergencyWeather related', 'contacts_primary','"
                        + "CASE WHEN cp14.IsEmergency = 1 THEN \\'Y\\' ELSE \\'N\\' END AS Prim_Phone_4_Emergency_Weather', "
                        + "'cp14.Number','cp14.Number','ZZ', 1), "

                        + " (8004,22,'Prim Phone5 EmergencyWeather related', 'contacts_primary','"
                        + "CASE WHEN cp15.IsEmergency = 1 THEN \\'Y\\' ELSE \\'N\\' END AS Prim_Phone_5_Emergency_Weather', "
                        + "'cp15.Number','cp15.Number','ZZ', 1), "

                        + " (8005,22,'Prim Phone6 EmergencyWeather related', 'contacts_primary','"
                        + "CASE WHEN cp16.IsEmergency = 1 THEN \\'Y\\' ELSE \\'N\\' END AS Prim_Phone_6_Emergency_Weather', "
                        + "'cp16.Number','cp16.Number','ZZ', 1), "

                        + " (8006,22,'Prim Phone7 EmergencyWeather related', 'contacts_primary','"
                        + "CASE WHEN cp17.IsEmergency = 1 THEN \\'Y\\' ELSE \\'N\\' END AS Prim_Phone_7_Emergency_Weather', "
                        + "'cp17.Number','cp17.Number','ZZ', 1), "

                        + " (8007,22,'Prim Phone8 EmergencyWeather related', 'contacts_primary','"
                        + "CASE WHEN cp18.IsEmergency = 1 THEN \\'Y\\' ELSE \\'N\\' END AS Prim_Phone_8_Emergency_Weather', "
                        + "'cp18.Number','cp18.Number','ZZ', 1), "


                        + " (8008,22,'Prim Phone1 SMS', 'contacts_primary','"
                        + "CASE WHEN cp11.IsSMS = 1 THEN \\'Y\\' ELSE \\'N\\' END AS Prim_Phone_1_SMS', "
                        + "'cp11.Number','cp11.Number','ZZ', 1), "

                        + " (8009,22,'Prim Phone2 SMS', 'contacts_primary','"
                        + "CASE WHEN cp12.IsSMS = 1 THEN \\'Y\\' ELSE \\'N\\' END AS Prim_Phone_2_SMS', "
                        + "'cp12.Number','cp12.Number','ZZ', 1), "

                        + " (8010,22,'Prim Phone3 SMS', 'contacts_primary','"
                        + "CASE WHEN cp13.IsSMS = 1 THEN \\'Y\\' ELSE \\'N\\' END AS Prim_Phone_3_SMS', "
                        + "'cp13.Number','cp13.Number','ZZ', 1), "

                        + " (8011,22,'Prim Phone4 SMS', 'contacts_primary','"
                        + "CASE WHEN cp14.IsSMS = 1 THEN \\'Y\\' ELSE \\'N\\' END AS Prim_Phone_4_SMS', "
                        + "'cp14.Number','cp14.Number','ZZ', 1), "

                        + " (8012,22,'Prim Phone5 SMS', 'contacts_primary','"
                        + "CASE WHEN cp15.IsSMS = 1 THEN \\'Y\\' ELSE \\'N\\' END AS Prim_Phone_5_SMS', "
                        + "'cp15.Number','cp15.Number','ZZ', 1), "

                        + " (8013,22,'Prim Phone6 SMS', 'contacts_primary','"
                        + "CASE WHEN cp16.IsSMS = 1 THEN \\'Y\\' ELSE \\'N\\' END AS Prim_Phone_6_SMS', "
                        + "'cp16.Number','cp16.Number','ZZ', 1), "

                        + " (8014,22,'Prim Phone7 SMS', 'contacts_primary','"
                        + "CASE WHEN cp17.IsSMS = 1 THEN \\'Y\\' ELSE \\'N\\' END AS Prim_Phone_7_SMS', "
                        + "'cp17.Number','cp17.Number','ZZ', 1), "

                        + " (8015,22,'Prim Phone8 SMS', 'contacts_primary','"
                        + "CASE WHEN cp18.IsSMS = 1 THEN \\'Y\\' ELSE \\'N\\' END AS Prim_Phone_8_SMS', "
                        + "'cp18.Number','cp18.Number','ZZ', 1), "


                        + " (8016,22,'Prim Phone1 StudentLunch Related', 'contacts_primary','"
                        + "CASE WHEN cp11.IsStudentRelated = 1 THEN \\'Y\\' ELSE \\'N\\' END AS Prim_Phone_1_Student_Lunch', "
                        + "'cp11.Number','cp11.Number','ZZ', 1), "

                        + " (8017,22,'Prim Phone2 StudentLunch Related', 'contacts_primary','"
                        + "CASE WHEN cp12.IsStudentRelated = 1 THEN \\'Y\\' ELSE \\'N\\' END AS Prim_Phone_2_Student_Lunch', "
                        + "'cp12.Number','cp12.Number','ZZ', 1), "

                        + " (8018,22,'Prim Phone3 StudentLunch Related', 'contacts_primary','"
                        + "CASE WHEN cp13.IsStudentRelated = 1 THEN \\'Y\\' ELSE \\'N\\' END AS Prim_Phone_3_Student_Lunch', "
                        + "'cp13.Number','cp13.Number','ZZ', 1), "

                        + " (8019,22,'Prim Phone4 StudentLunch Related', 'contacts_primary','"
                        + "CASE WHEN cp14.IsStudentRelated = 1 THEN \\'Y\\' ELSE \\'N\\' END AS Prim_Phone_4_Student_Lunch', "
                        + "'cp14.Number','cp14.Number','ZZ', 1), "

                        + " (8020,22,'Prim Phone5 StudentLunch Related', 'contacts_primary','"
                        + "CASE WHEN cp15.IsStudentRelated = 1 THEN \\'Y\\' ELSE \\'N\\' END AS Prim_Phone_5_Student_Lunch', "
                        + "'cp15.Number','cp15.Number','ZZ', 1), "

                        + " (8021,22,'Prim Phone6 StudentLunch Related', 'contacts_primary','"
                        + "CASE WHEN cp16.IsStudentRelated = 1 THEN \\'Y\\' ELSE \\'N\\' END AS Prim_Phone_6_Student_Lunch', "
                        + "'cp16.Number','cp16.Number','ZZ', 1), "

                        + " (8022,22,'Prim Phone7 StudentLunch Related', 'contacts_primary','"
                        + "CASE WHEN cp17.IsStudentRelated = 1 THEN \\'Y\\' ELSE \\'N\\' END AS Prim_Phone_7_Student_Lunch', "
                        + "'cp17.Number','cp17.Number','ZZ', 1), "

                        + " (8023,22,'Prim Phone8 StudentLunch Related', 'contacts_primary','"
                        + "CASE WHEN cp18.IsStudentRelated = 1 THEN \\'Y\\' ELSE \\'N\\' END AS Prim_Phone_8_Student_Lunch', "
                        + "'cp18.Number','cp18.Number','ZZ', 1), "


                        + " (8024,22,'Prim Phone1 General Info', 'contacts_primary','"
                        + "CASE WHEN cp11.IsGeneralInfo = 1 THEN \\'Y\\' ELSE \\'N\\' END AS Prim_Phone_1_General_Info', "
                        + "'cp11.Number','cp11.Number','ZZ', 1), "

                        + " (8025,22,'Prim Phone2 General Info', 'contacts_primary','"
                        + "CASE WHEN cp12.IsGeneralInfo = 1 THEN \\'Y\\' ELSE \\'N\\' END AS Prim_Phone_2_General_Info', "
                        + "'cp12.Number','cp12.Number','ZZ', 1), "

                        + " (8026,22,'Prim Phone3 General Info', 'contacts_primary','"
                        + "CASE WHEN cp13.IsGeneralInfo = 1 THEN \\'Y\\' ELSE \\'N\\' END AS Prim_Phone_3_General_Info', "
                        + "'cp13.Number','cp13.Number','ZZ', 1), "

                        + " (8027,22,'Prim Phone4 General Info', 'contacts_primary','"
                        + "CASE WHEN cp14.IsGeneralInfo = 1 THEN \\'Y\\' ELSE \\'N\\' END AS Prim_Phone_4_General_Info', "
                        + "'cp14.Number','cp14.Number','ZZ', 1), "

                        + " (8028,22,'Prim Phone5 General Info', 'contacts_primary','"
                        + "CASE WHEN cp15.IsGeneralInfo = 1 THEN \\'Y\\' ELSE \\'N\\' END AS Prim_Phone_5_General_Info', "
                        + "'cp15.Number','cp15.Number','ZZ', 1), "

                        + " (8029,22,'Prim Phone6 General Info', 'contacts_primary','"
                        + "CASE WHEN cp16.IsGeneralInfo = 1 THEN \\'Y\\' ELSE \\'N\\' END AS Prim_Phone_6_General_Info', "
                        + "'cp16.Number','cp16.Number','ZZ', 1), "

                        + " (8030,22,'Prim Phone7 General Info', 'contacts_primary','"
                        + "CASE WHEN cp17.IsGeneralInfo = 1 THEN \\'Y\\' ELSE \\'N\\' END AS Prim_Phone_7_General_Info', "
                        + "'cp17.Number','cp17.Number','ZZ', 1), "

                        + " (8031,22,'Prim Phone8 General Info', 'contacts_primary','"
                        + "CASE WHEN cp18.IsGeneralInfo = 1 THEN \\'Y\\' ELSE \\'N\\' END AS Prim_Phone_8_General_Info', "
                        + "'cp18.Number','cp18.Number','ZZ', 1), "



                        + " (8032,23,'Sec Phone1 EmergencyWeather related', 'contacts_secondary','"
                        + "CASE WHEN cp21.IsEmergency = 1 THEN \\'Y\\' ELSE \\'N\\' END AS Sec_Phone_1_Emergency_Weather', "
                        + "'cp21.Number','cp21.Number','ZZ', 1), "

                        + " (8033,23,'Sec Phone2 EmergencyWeather related', 'contacts_secondary','"
                        + "CASE WHEN cp22.IsEmergency = 1 THEN \\'Y\\' ELSE \\'N\\' END AS Sec_Phone_2_Emergency_Weather', "
                        + "'cp22.Number','cp22.Number','ZZ', 1), "

                        + " (8034,23,'Sec Phone3 EmergencyWeather related', 'contacts_secondary','"
                        + "CASE WHEN cp23.IsEmergency = 1 THEN \\'Y\\' ELSE \\'N\\' END AS Sec_Phone_3_Emergency_Weather', "
                        + "'cp23.Number','cp23.Number','ZZ', 1), "

                        + " (8035,23,'Sec Phone4 EmergencyWeather related', 'contacts_secondary','"
                        + "CASE WHEN cp24.IsEmergency = 1 THEN \\'Y\\' ELSE \\'N\\' END AS Sec_Phone_4_Emergency_Weather', "
                        + "'cp24.Number','cp24.Number','ZZ', 1), "

                        + " (8036,23,'Sec Phone5 EmergencyWeather related', 'contacts_secondary','"
                        + "CASE WHEN cp25.IsEmergency = 1 THEN \\'Y\\' ELSE \\'N\\' END AS Sec_Phone_5_Emergency_Weather', "
                        + "'cp25.Number','cp25.Number','ZZ', 1), "

                        + " (8037,23,'Sec Phone6 EmergencyWeather related', 'contacts_secondary','"
                        + "CASE WHEN cp26.IsEmergency = 1 THEN \\'Y\\' ELSE \\'N\\' END AS Sec_Phone_6_Emergency_Weather', "
                        + "'cp26.Number','cp26.Number','ZZ', 1), "

                        + " (8038,23,'Sec Phone7 EmergencyWeather related', 'contacts_secondary','"
                        + "CASE WHEN cp27.IsEmergency = 1 THEN \\'Y\\' ELSE \\'N\\' END AS Sec_Phone_7_Emergency_Weather', "
                        + "'cp27.Number','cp27.Number','ZZ', 1), "

                        + " (8039,23,'Sec Phone8 EmergencyWeather related', 'contacts_secondary','"
                        + "CASE WHEN cp28.IsEmergency = 1 THEN \\'Y\\' ELSE \\'N\\' END AS Sec_Phone_8_Emergency_Weather', "
                        + "'cp28.Number','cp28.Number','ZZ', 1), "

                        + " (8040,23,'Sec Phone1 SMS', 'contacts_secondary','"
                        + "CASE WHEN cp21.IsSMS = 1 THEN \\'Y\\' ELSE \\'N\\' END AS Sec_Phone_1_SMS', "
                        + "'cp21.Number','cp21.Number','ZZ', 1), "

                        + " (8041,23,'Sec Phone2 SMS', 'contacts_secondary','"
                        + "CASE WHEN cp22.IsSMS = 1 THEN \\'Y\\' ELSE \\'N\\' END AS Sec_Phone_2_SMS', "
                        + "'cp22.Number','cp22.Number','ZZ', 1), "

                        + " (8042,23,'Sec Phone3 SMS', 'contacts_secondary','"
                        + "CASE WHEN cp23.IsSMS = 1 THEN \\'Y\\' ELSE \\'N\\' END AS Sec_Phone_3_SMS', "
                        + "'cp23.Number','cp23.Number','ZZ', 1), "

                        + " (8043,23,'Sec Phone4 SMS', 'contacts_secondary','"
                        + "CASE WHEN cp24.IsSMS = 1 THEN \\'Y\\' ELSE \\'N\\' END AS Sec_Phone_4_SMS', "
                        + "'cp24.Number','cp24.Number','ZZ', 1), "

                        + " (8044,23,'Sec Phone5 SMS', 'contacts_secondary','"
                        + "CASE WHEN cp25.IsSMS = 1 THEN \\'Y\\' ELSE \\'N\\' END AS Sec_Phone_5_SMS', "
                        + "'cp25.Number','cp25.Number','ZZ', 1), "

                        + " (8045,23,'Sec Phone6 SMS', 'contacts_secondary','"
                        + "CASE WHEN cp26.IsSMS = 1 THEN \\'Y\\' ELSE \\'N\\' END AS Sec_Phone_6_SMS', "
                        + "'cp26.Number','cp26.Number','ZZ', 1), "

                        + " (8046,23,'Sec Phone7 SMS', 'contacts_secondary','"
                        + "CASE WHEN cp27.IsSMS = 1 THEN \\'Y\\' ELSE \\'N\\' END AS Sec_Phone_7_SMS', "
                        + "'cp27.Number','cp27.Number','ZZ', 1), "

                        + " (8047,23,'Sec Phone8 SMS', 'contacts_secondary','"
                        + "CASE WHEN cp28.IsSMS = 1 THEN \\'Y\\' ELSE \\'N\\' END AS Sec_Phone_8_SMS', "
                        + "'cp28.Number','cp28.Number','ZZ', 1), "


                        + " (8048,23,'Sec Phone1 StudentLunch Related', 'contacts_secondary','"
                        + "CASE WHEN cp21.IsStudentRelated = 1 THEN \\'Y\\' ELSE \\'N\\' END AS Sec_Phone_1_Student_Lunch', "
                        + "'cp21.Number','cp21.Number','ZZ', 1), "

                        + " (8049,23,'Sec Phone2 StudentLunch Related', 'contacts_secondary','"
                        + "CASE WHEN cp22.IsStudentRelated = 1 THEN \\'Y\\' ELSE \\'N\\' END AS Sec_Phone_2_Student_Lunch', "
                        + "'cp22.Number','cp22.Number','ZZ', 1), "

                        + " (8050,23,'Sec Phone3 StudentLunch Related', 'contacts_secondary','"
                        + "CASE WHEN cp23.IsStudentRelated = 1 THEN \\'Y\\' ELSE \\'N\\' END AS Sec_Phone_3_Student_Lunch', "
                        + "'cp23.Number','cp23.Number','ZZ', 1), "

                        + " (8051,23,'Sec Phone4 StudentLunch Related', 'contacts_secondary','"
                        + "CASE WHEN cp24.IsStudentRelated = 1 THEN \\'Y\\' ELSE \\'N\\' END AS Sec_Phone_4_Student_Lunch', "
                        + "'cp24.Number','cp24.Number','ZZ', 1), "

                        + " (8052,23,'Sec Phone5 StudentLunch Related', 'contacts_secondary','"
                        + "CASE WHEN cp25.IsStudentRelated = 1 THEN \\'Y\\' ELSE \\'N\\' END AS Sec_Phone_5_Student_Lunch', "
                        + "'cp25.Number','cp25.Number','ZZ', 1), "

                        + " (8053,23,'Sec Phone6 StudentLunch Related', 'contacts_secondary','"
                        + "CASE WHEN cp26.IsStudentRelated = 1 THEN \\'Y\\' ELSE \\'N\\' END AS Sec_Phone_6_Student_Lunch', "
                        + "'cp26.Number','cp26.Number','ZZ', 1), "

                        + " (8054,23,'Sec Phone7 StudentLunch Related', 'contacts_secondary','"
                        + "CASE WHEN cp27.IsStudentRelated = 1 THEN \\'Y\\' ELSE \\'N\\' END AS Sec_Phone_7_Student_Lunch', "
                        + "'cp27.Number','cp27.Number','ZZ', 1), "

                        + " (8055,23,'Sec Phone8 StudentLunch Related', 'contacts_secondary','"
                        + "CASE WHEN cp28.IsStudentRelated = 1 THEN \\'Y\\' ELSE \\'N\\' END AS Sec_Phone_8_Student_Lunch', "
                        + "'cp28.Number','cp28.Number','ZZ', 1), "


                        + " (8056,23,'Sec Phone1 General Info', 'contacts_secondary','"
                        + "CASE WHEN cp21.IsGeneralInfo = 1 THEN \\'Y\\' ELSE \\'N\\' END AS Sec_Phone_1_General_Info', "
                        + "'cp21.Number','cp21.Number','ZZ', 1), "

                        + " (8057,23,'Sec Phone2 General Info', 'contacts_secondary','"
                        + "CASE WHEN cp22.IsGeneralInfo = 1 THEN \\'Y\\' ELSE \\'N\\' END AS Sec_Phone_2_General_Info', "
                        + "'cp22.Number','cp22.Number','ZZ', 1), "

                        + " (8058,23,'Sec Phone3 General Info', 'contacts_secondary','"
                        + "CASE WHEN cp23.IsGeneralInfo = 1 THEN \\'Y\\' ELSE \\'N\\' END AS Sec_Phone_3_General_Info', "
                        + "'cp23.Number','cp23.Number','ZZ', 1), "

                        + " (8059,23,'Sec Phone4 General Info', 'contacts_secondary','"
                        + "CASE WHEN cp24.IsGeneralInfo = 1 THEN \\'Y\\' ELSE \\'N\\' END AS Sec_Phone_4_General_Info', "
                        + "'cp24.Number','cp24.Number','ZZ', 1), "

                        + " (8060,23,'Sec Phone5 General Info', 'contacts_secondary','"
                        + "CASE WHEN cp25.IsGeneralInfo = 1 THEN \\'Y\\' ELSE \\'N\\' END AS Sec_Phone_5_General_Info', "
                        + "'cp25.Number','cp25.Number','ZZ', 1), "

                        + " (8061,23,'Sec Phone6 General Info', 'contacts_secondary','"
                        + "CASE WHEN cp26.IsGeneralInfo = 1 THEN \\'Y\\' ELSE \\'N\\' END AS Sec_Phone_6_General_Info', "
                        + "'cp26.Number','cp26.Number','ZZ', 1), "

                        + " (8062,23,'Sec Phone7 General Info', 'contacts_secondary','"
                        + "CASE WHEN cp27.IsGeneralInfo = 1 THEN \\'Y\\' ELSE \\'N\\' END AS Sec_Phone_7_General_Info', "
                        + "'cp27.Number','cp27.Number','ZZ', 1), "

                        + " (8063,23,'Sec Phone8 General Info', 'contacts_secondary','"
                        + "CASE WHEN cp28.IsGeneralInfo = 1 THEN \\'Y\\' ELSE \\'N\\' END AS Sec_Phone_8_General_Info', "
                        + "'cp28.Number','cp28.Number','ZZ', 1), "



                        + " (8064,28,'Other Phone1 EmergencyWeather related', 'contacts_other','"
                        + "CASE WHEN cp61.IsEmergency = 1 THEN \\'Y\\' ELSE \\'N\\' END AS Other_Phone_1_Emergency_Weather', "
                        + "'cp61.Number','cp61.Number','ZZ', 1), "

                        + " (8065,28,'Other Phone2 EmergencyWeather related', 'contacts_other','"
                        + "CASE WHEN cp62.IsEmergency = 1 THEN \\'Y\\' ELSE \\'N\\' END AS Other_Phone_2_Emergency_Weather', "
                        + "'cp62.Number','cp62.Number','ZZ', 1), "

                        + " (8066,28,'Other Phone3 EmergencyWeather related', 'contacts_other','"
                        + "CASE WHEN cp63.IsEmergency = 1 THEN \\'Y\\' ELSE \\'N\\' END AS Other_Phone_3_Emergency_Weather', "
                        + "'cp63.Number','cp63.Number','ZZ', 1), "

                        + " (8067,28,'Other Phone4 EmergencyWeather related', 'contacts_other','"
                        + "CASE WHEN cp64.IsEmergency = 1 THEN \\'Y\\' ELSE \\'N\\' END AS Other_Phone_4_Emergency_Weather', "
                        + "'cp64.Number','cp64.Number','ZZ', 1), "

                        + " (8068,28,'Other Phone5 EmergencyWeather related', 'contacts_other','"
                        + "CASE WHEN cp65.IsEmergency = 1 THEN \\'Y\\' ELSE \\'N\\' END AS Other_Phone_5_Emergency_Weather', "
                        + "'cp65.Number','cp65.Number','ZZ', 1), "

                        + " (8069,28,'Other Phone6 EmergencyWeather related', 'contacts_other','"
                        + "CASE WHEN cp66.IsEmergency = 1 THEN \\'Y\\' ELSE \\'N\\' END AS Other_Phone_6_Emergency_Weather', "
                        + "'cp66.Number','cp66.Number','ZZ', 1), "

                        + " (8070,28,'Other Phone7 EmergencyWeather related', 'contacts_other','"
                        + "CASE WHEN cp67.IsEmergency = 1 THEN \\'Y\\' ELSE \\'N\\' END AS Other_Phone_7_Emergency_Weather', "
                        + "'cp67.Number','cp67.Number','ZZ', 1), "

                        + " (8071,28,'Other Phone8 EmergencyWeather related', 'contacts_other','"
                        + "CASE WHEN cp68.IsEmergency = 1 THEN \\'Y\\' ELSE \\'N\\' END AS Other_Phone_8_Emergency_Weather', "
                        + "'cp68.Number','cp68.Number','ZZ', 1), "



                        + " (8072,28,'Other Phone1 SMS', 'contacts_other','"
                        + "CASE WHEN cp61.IsSMS = 1 THEN \\'Y\\' ELSE \\'N\\' END AS Other_Phone_1_SMS', "
                        + "'cp61.Number','cp61.Number','ZZ', 1), "

                        + " (8073,28,'Other Phone2 SMS', 'contacts_other','"
                        + "CASE WHEN cp62.IsSMS = 1 THEN \\'Y\\' ELSE \\'N\\' END AS Other_Phone_2_SMS', "
                        + "'cp62.Number','cp62.Number','ZZ', 1), "

                        + " (8074,28,'Other Phone3 SMS', 'contacts_other','"
                        + "CASE WHEN cp63.IsSMS = 1 THEN \\'Y\\' ELSE \\'N\\' END AS Other_Phone_3_SMS', "
                        + "'cp63.Number','cp63.Number','ZZ', 1), "

                        + " (8075,28,'Other Phone4 SMS', 'contacts_other','"
                        + "CASE WHEN cp64.IsSMS = 1 THEN \\'Y\\' ELSE \\'N\\' END AS Other_Phone_4_SMS', "
                        + "'cp64.Number','cp64.Number','ZZ', 1), "

                        + " (8076,28,'Other Phone5 SMS', 'contacts_other','"
                        + "CASE WHEN cp65.IsSMS = 1 THEN \\'Y\\' ELSE \\'N\\' END AS Other_Phone_5_SMS', "
                        + "'cp65.Number','cp65.Number','ZZ', 1), "

                        + " (8077,28,'Other Phone6 SMS', 'contacts_other','"
                        + "CASE WHEN cp66.IsSMS = 1 THEN \\'Y\\' ELSE \\'N\\' END AS Other_Phone_6_SMS', "
                        + "'cp66.Number','cp66.Number','ZZ', 1), "

                        + " (8078,28,'Other Phone7 SMS', 'contacts_other','"
                        + "CASE WHEN cp67.IsSMS = 1 THEN \\'Y\\' ELSE \\'N\\' END AS Other_Phone_7_SMS', "
                        + "'cp67.Number','cp67.Number','ZZ', 1), "

                        + " (8079,28,'Other Phone8 SMS', 'contacts_other','"
                        + "CASE WHEN cp68.IsSMS = 1 THEN \\'Y\\' ELSE \\'N\\' END AS Other_Phone_8_SMS', "
                        + "'cp68.Number','cp68.Number','ZZ', 1), "



                        + " (8080,28,'Other Phone1 StudentLunch Related', 'contacts_other','"
                        + "CASE WHEN cp61.IsStudentRelated = 1 THEN \\'Y\\' ELSE \\'N\\' END AS Other_Phone_1_Student_Lunch', "
                        + "'cp61.Number','cp61.Number','ZZ', 1), "

                        + " (8081,28,'Other Phone2 StudentLunch Related', 'contacts_other','"
                        + "CASE WHEN cp62.IsStudentRelated = 1 THEN \\'Y\\' ELSE \\'N\\' END AS Other_Phone_2_Student_Lunch', "
                        + "'cp62.Number','cp62.Number','ZZ', 1), "

                        + " (8082,28,'Other Phone3 StudentLunch Related', 'contacts_other','"
                        + "CASE WHEN cp63.IsStudentRelated = 1 THEN \\'Y\\' ELSE \\'N\\' END AS Other_Phone_3_Student_Lunch', "
                        + "'cp63.Number','cp63.Number','ZZ', 1), "

                        + " (8083,28,'Other Phone4 StudentLunch Related', 'contacts_other','"
                        + "CASE WHEN cp64.IsStudentRelated = 1 THEN \\'Y\\' ELSE \\'N\\' END AS Other_Phone_4_Student_Lunch', "
                        + "'cp64.Number','cp64.Number','ZZ', 1), "

                        + " (8084,28,'Other Phone5 StudentLunch Related', 'contacts_other','"
                        + "CASE WHEN cp65.IsStudentRelated = 1 THEN \\'Y\\' ELSE \\'N\\' END AS Other_Phone_5_Student_Lunch', "
                        + "'cp65.Number','cp65.Number','ZZ', 1), "

                        + " (8085,28,'Other Phone6 StudentLunch Related', 'contacts_other','"
                        + "CASE WHEN cp66.IsStudentRelated = 1 THEN \\'Y\\' ELSE \\'N\\' END AS Other_Phone_6_Student_Lunch', "
                        + "'cp66.Number','cp66.Number','ZZ', 1), "

                        + " (8086,28,'Other Phone7 StudentLunch Related', 'contacts_other','"
                        + "CASE WHEN cp67.IsStudentRelated = 1 THEN \\'Y\\' ELSE \\'N\\' END AS Other_Phone_7_Student_Lunch', "
                        + "'cp67.Number','cp67.Number','ZZ', 1), "

                        + " (8087,28,'Other Phone8 StudentLunch Related', 'contacts_other','"
                        + "CASE WHEN cp68.IsStudentRelated = 1 THEN \\'Y\\' ELSE \\'N\\' END AS Other_Phone_8_Student_Lunch', "
                        + "'cp68.Number','cp68.Number','ZZ', 1), "



                        + " (8088,28,'Other Phone1 General Info', 'contacts_other','"
                        + "CASE WHEN cp61.IsGeneralInfo = 1 THEN \\'Y\\' ELSE \\'N\\' END AS Other_Phone_1_General_Info', "
                        + "'cp61.Number','cp61.Number','ZZ', 1), "

                        + " (8089,28,'Other Phone2 General Info', 'contacts_other','"
                        + "CASE WHEN cp62.IsGeneralInfo = 1 THEN \\'Y\\' ELSE \\'N\\' END AS Other_Phone_2_General_Info', "
                        + "'cp62.Number','cp62.Number','ZZ', 1), "

                        + " (8090,28,'Other Phone3 General Info', 'contacts_other','"
                        + "CASE WHEN cp63.IsGeneralInfo = 1 THEN \\'Y\\' ELSE \\'N\\' END AS Other_Phone_3_General_Info', "
                        + "'cp63.Number','cp63.Number','ZZ', 1), "

                        + " (8091,28,'Other Phone4 General Info', 'contacts_other','"
                        + "CASE WHEN cp64.IsGeneralInfo = 1 THEN \\'Y\\' ELSE \\'N\\' END AS Other_Phone_4_General_Info', "
                        + "'cp64.Number','cp64.Number','ZZ', 1), "

                        + " (8092,28,'Other Phone5 General Info', 'contacts_other','"
                        + "CASE WHEN cp65.IsGeneralInfo = 1 THEN \\'Y\\' ELSE \\'N\\' END AS Other_Phone_5_General_Info', "
                        + "'cp65.Number','cp65.Number','ZZ', 1), "

                        + " (8093,28,'Other Phone6 General Info', 'contacts_other','"
                        + "CASE WHEN cp66.IsGeneralInfo = 1 THEN \\'Y\\' ELSE \\'N\\' END AS Other_Phone_6_General_Info', "
                        + "'cp66.Number','cp66.Number','ZZ', 1), "

                        + " (8094,28,'Other Phone7 General Info', 'contacts_other','"
                        + "CASE WHEN cp67.IsGeneralInfo = 1 THEN \\'Y\\' ELSE \\'N\\' END AS Other_Phone_7_General_Info', "
                        + "'cp67.Number','cp67.Number','ZZ', 1), "

                        + " (8095,28,'Other Phone8 General Info', 'contacts_other','"
                        + "CASE WHEN cp68.IsGeneralInfo = 1 THEN \\'Y\\' ELSE \\'N\\' END AS Other_Phone_8_General_Info', "
                        + "'cp68.Number','cp68.Number','ZZ', 1);";

                // The aliases cp11–cp18, cp21–cp28 and cp61–cp68 number the eight phones of each
                // contacts table, but here they are only text inside string values, so this INSERT
                // does not check them against any table. All 95 rows travel in one statement
                // ending in ');', so a duplicate id or a wrong value count in any tuple makes
                // MySQL raise an error for the whole statement.
                Success = ExecuteChange("static_studentlistcategoryitems", 1, CmdInsert, CmdValues);
            }

            // Returns the result of the single ExecuteChange call, since the guarded block above
            // always runs.
            return Success;
        }

        //--------------------------- DoUpdate_210818_3 ------------------------------
        static private bool DoUpdate_210818_3()
        {
            // Registers ids 8000 through 8095 in static_studentlistitems, one single-value tuple
            // per id. That is 96 ids, against the 95 category rows, 8001–8095, that
            // DoUpdate_210818_2 inserts.
            bool Success = true;
            string CmdInsert = "";
            string CmdValues = "";

            // The guard is always taken, because Success was just set to true, and it mirrors the
            // multi-step methods.
            if (Success)
            {
                // As in the category insert, no column list follows the table name. One-value
                // tuples are accepted by MySQL only when static_studentlistitems has exactly one
                // column at the time this runs.
                CmdInsert = "INSERT INTO ";
                // The tuple count is 7 for 8000–8006, then five pieces of 17 each, then 4 for
                // 8092–8095: 7 + 85 + 4 = 96. Each piece ends with a comma inside the string, so
                // the concatenated pieces form one list, and the final ';' closes the statement.
                CmdValues = " VALUES (8000),(8001),(8002),(8003),(8004),(8005),(8006)," +
                        "(8007),(8008),(8009),(8010),(8011),(8012),(8013),(8014),(8015),(8016),(8017),(8018),(8019),(8020),(8021),(8022),(8023)," +
                        "(8024),(8025),(8026),(8027),(8028),(8029),(8030),(8031),(8032),(8033),(8034),(8035),(8036),(8037),(8038),(8039),(8040)," +
                        "(8041),(8042),(8043),(8044),(8045),(8046),(8047),(8048),(8049),(8050),(8051),(8052),(8053),(8054),(8055),(8056),(8057)," +
                        "(8058),(8059),(8060),(8061),(8062),(8063),(8064),(8065),(8066),(8067),(8068),(8069),(8070),(8071),(8072),(8073),(8074)," +
                        "(8075),(8076),(8077),(8078),(8079),(8080),(8081),(8082),(8083),(8084),(8085),(8086),(8087),(8088),(8089),(8090),(8091)," +
                        "(8092),(8093),(8094),(8095);";

                // Every call in this class part passes the number 2 with static_studentlistitems
                // and 1 with static_studentlistcategoryitems. Keep that pairing when adding steps,
                // since ExecuteChange receives both.
                Success = ExecuteChange("static_studentlistitems", 2, CmdInsert, CmdValues);
            }

            // Returns the one ExecuteChange result; a false value means the id list was not
            // confirmed as written.
            return Success;
        }

        //--------------------------- DoUpdate_210819_1 ------------------------------
        static private bool DoUpdate_210819_1()
        {
            // Adds an IsDateField flag to static_studentlistcategoryitems and then sets it for a
            // fixed set of items. The UPDATE writes the new column, so it runs only after the
            // ALTER has returned true.
            bool Success = true;
            string CmdInsert = "";
            string CmdValues = "";

            // Always true at this point; the guard matters only for the second block.
            if (Success)
            {
                // ALTER TABLE goes before the table name, and the ADD COLUMN clause goes after it,
                // following the same before-and-after split as the inserts.
                CmdInsert = "ALTER TABLE ";
                // NOT NULL DEFAULT 0 gives every existing row the value 0 as the column is added,
                // so no row holds NULL afterward. In MySQL the (1) in tinyint(1) is a display
                // width and does not restrict the stored range.
                CmdValues = " ADD COLUMN IsDateField tinyint(1) NOT NULL DEFAULT 0; ";

                // If the column already exists, MySQL rejects ADD COLUMN with a duplicate-column
                // error. Success then holds whatever ExecuteChange returns for that statement.
                Success = ExecuteChange("static_studentlistcategoryitems", 1, CmdInsert, CmdValues);
            }

            // This check ties the two statements together. A false result from the ALTER skips the
            // UPDATE and is returned unchanged, so the flag is never written to a column that was
            // not created here.
            if (Success)
            {
                // The UPDATE verb goes before the table name, with the SET and WHERE clauses after
                // it.
                CmdInsert = "UPDATE ";
                // Listed ids that match no row are ignored, and rows not listed keep the default
                // 0, so the list alone decides which items read 1. For example, item 4 becomes 1.
                // Item 730, whose filter DoUpdate_210819_2 rewrites, is not in the list and stays
                // 0.
                CmdValues = " SET IsDateField = 1 WHERE CategoryItemId IN " +
                        " (4,31,34,36,64,70,71,75,77,80,84,95,98,119,120,131,316,348,356,458,529,612,613,648,649,650,651, " +
                        "652,653,698,707,742,743,744,745,746,747,748,750,751,752,753,756,780,781,902,903,904,905, " +
                        " 1004,1104,1204,1403,1432,1434,1435,1436,1437,1438,1484,1500,1502,1600,1706,1707,1820,1902,1903, " +
                        " 1909,1910,1918,2007,2008,2009,2301,2302,2304,2305,2372,2402,2403,2501,2502,2504,2505,2554,2602, " +
                        " 2603,2700,2703,2800,2803,2905,2906,3000,3001,3100,3101,4002,4028,4029,4042,4062); ";

                // Same table and number as the ALTER above; the returned value replaces the
                // ALTER's true result.
                Success = ExecuteChange("static_studentlistcategoryitems", 1, CmdInsert, CmdValues);
            }

            // Returns true only when both the ALTER and the UPDATE returned true, because the
            // UPDATE runs only after a true ALTER.
            return Success;
        }

        //--------------------------- DoUpdate_210819_2 ------------------------------
        static private bool DoUpdate_210819_2()
        {
            // Rewrites FilterColumnName for items 730, 731 and 732 so each filters on a different
            // part of s.DateOfBirth. The three UPDATEs run in order, and each runs only if the
            // previous one returned true.
            bool Success = true;
            string CmdInsert = "";
            string CmdValues = "";

            // Always true here; only the following two guards can be skipped.
            if (Success)
            {
                CmdInsert = "UPDATE ";
                // After the \\' escapes are reduced, the column holds DATE_FORMAT(s.DateOfBirth,
                // '%m'). MySQL's %m gives the two-digit month number, so a March birth date yields
                // '03'.
                CmdValues = " SET FilterColumnName = 'DATE_FORMAT(s.DateOfBirth, \\'%m\\')' WHERE CategoryItemId = 730; ";

                // An UPDATE that matches no row still completes without a MySQL error, so a
                // missing item 730 does not by itself stop the two statements after it.
                Success = ExecuteChange("static_studentlistcategoryitems", 1, CmdInsert, CmdValues);
            }

            // Runs only if item 730's update returned true.
            if (Success)
            {
                CmdInsert = "UPDATE ";
                // %M gives the full month name instead of its number, so the same March birth date
                // yields March in the server's locale for month names.
                CmdValues = " SET FilterColumnName = 'DATE_FORMAT(s.DateOfBirth, \\'%M\\')' WHERE CategoryItemId = 731; ";

                // Same target table and number; the result decides whether the year update runs.
                Success = ExecuteChange("static_studentlistcategoryitems", 1, CmdInsert, CmdValues);
            }

            // Runs only if both earlier updates returned true.
            if (Success)
            {
                CmdInsert = "UPDATE ";
                // %Y gives the four-digit year, so a birth year of 2010 yields '2010'. This lets
                // item 732 filter by year where 730 and 731 filter by month.
                CmdValues = " SET FilterColumnName = 'DATE_FORMAT(s.DateOfBirth, \\'%Y\\')' WHERE CategoryItemId = 732; ";

                // The last of the three results; it becomes the method's return value when the
                // earlier two were true.
                Success = ExecuteChange("static_studentlistcategoryitems", 1, CmdInsert, CmdValues);
            }

            // Returns false at the first update that failed, or the result of the year update when
            // all three ran.
            return Success;
        }

        //--------------------------- DoUpdate_210823_1 ------------------------------
        static private bool DoUpdate_210823_1()
        {
            // Adds 18 ids in the 2600 range to static_studentlistitems in one positional INSERT.
            bool Success = true;
            string CmdInsert = "";
            string CmdValues = "";

            if (Success)
            {
                // No column list again, so each single-value tuple fits only a one-column table,
                // just as in DoUpdate_210818_3.
                CmdInsert = "INSERT INTO ";
                // Ids 2600–2605 are six consecutive values, followed by six pairs: 2610/2611,
                // 2620/2621, 2630/2631, 2640/2641, 2650/2651 and 2660/2661. That gives 6 + 12 = 18
                // tuples in one statement.
                CmdValues = " VALUES (2600),(2601),(2602),(2603),(2604),(2605),(2610),(2611),(2620),(2621),(2630),(2631),(2640),(2641),(2650),(2651),(2660),(2661);";

                // Passes 2 with static_studentlistitems, matching the other inserts into that
                // table.
                Success = ExecuteChange("static_studentlistitems", 2, CmdInsert, CmdValues);
            }

            // Returns the single ExecuteChange result for the 18-id insert.
            return Success;
        }
    }
