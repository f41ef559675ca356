/*
 * Supplies a school discipline module with SQL text and query results: it maps a state code and
 * fall school year to lookup table and column names, hands out the next incident number, decides
 * whether a record counts for state reporting, loads incidents for one building or the whole
 * district, and stores comments per discipline row. The Get...TableAndFieldNames helpers feed the
 * loaders, which build UNION queries over per-year, per-building Discipline tables and then write
 * behavior and action descriptions into the returned rows in memory. Several methods read the
 * ASP.NET session or the first licensed building, so they expect a live request. Values placed
 * inside quoted literals by the checks and comment methods go through EscapeSqlValue first.
 */
using System;
using System.Data;
using System.Web;
using MySql.Data.MySqlClient;
using TelmeLio;
using SolviVex;
using SWork = SqlGenericFunctions;
using Work = GalmeNia.Common_thread_safe;

namespace TelveRen
{
    /// <summary>
    /// Only static members follow and the class keeps no fields, so nothing is shared between calls
    /// except what the database, the session and the licence specs hold.
    /// </summary>
    public class Discipline
    {
        /// <summary>
        /// Nothing to initialise: every member is static and none reads instance state.
        /// </summary>
        public Discipline()
        {
        }

        /// <summary>
        /// Turns a value into text meant to sit between single quotes in hand-built MySQL. A null
        /// comes back as the empty string, so a missing value becomes the literal '' rather than
        /// breaking the concatenation or producing the word null.
        /// </summary>
        private static string EscapeSqlValue(string value)
        {
            if (value == null) return "";
            // MySqlHelper.EscapeString backslash-escapes quote and backslash characters but adds
            // no surrounding quotes; each caller in this class writes those itself, as in WHERE
            // BehaviorCode='...'.
            return MySqlHelper.EscapeString(value);
        }

        /// <summary>
        /// Chooses the discipline action lookup table for a state and fall year and returns its
        /// code and description column names plus two year-range filters. Callers splice these
        /// strings straight into SQL, which is why most column names carry spaces on both sides.
        /// The optional alias is trimmed and must not be null, because Trim is called on it before
        /// any test; an empty or blank alias leaves the year columns unqualified.
        /// </summary>
        public static void GetActionTableAndFieldNames(string state, int school_year_as_of_fall, out string action_table, out string action_code_field, out string action_description_field, out string action_where_clause, out string action_and_clause, string action_table_alais = "")
        {
            // Every output starts empty so that branches without a year range (WI and the
            // fallback) return empty filters, which callers can append to their SQL without
            // checking.
            action_table = "";
            action_code_field = "";
            action_description_field = "";
            action_where_clause = "";
            action_and_clause = "";
            string table_alias = "";
            // Example: alias " a " becomes "a.", so the filter reads a.StartYearAsOfFall; the
            // loaders in this class pass "", giving bare column names.
            if (!String.IsNullOrEmpty(action_table_alais.Trim())) table_alias = action_table_alais.Trim() + ".";
            // State tests are exact, case-sensitive string comparisons. MN before 2025 and NE
            // before 2022 fail their tests and drop through to the fallback table at the bottom,
            // since WI and IA are checked by state alone.
            if ((state == "MN") && (school_year_as_of_fall >= 2025))
            {
                action_table = "static_discipline_action_dirs_mn";
                action_code_field = " ActionCode ";
                action_description_field = " ActionDescription ";
                // A code row applies when its start year is null or not after the given year and
                // its end year is null or not before it. Worked example for 2025: a row with
                // StartYearAsOfFall 2022 and EndYearAsOfFall 2024 fails the second test and is
                // left out, while 2022 with a null end year stays in.
                action_where_clause = " WHERE (" + table_alias + "StartYearAsOfFall IS NULL OR " + table_alias + "StartYearAsOfFall <= " + school_year_as_of_fall.ToString() +  ") "
                                       + " AND (" + table_alias + "EndYearAsOfFall IS NULL OR " + table_alias + "EndYearAsOfFall >= " + school_year_as_of_fall.ToString() + ") ";
                // The AND form holds the same predicate as the WHERE form; it is for queries that
                // already have a WHERE, such as the action list in the loaders, which appends it
                // after its own code tests.
                action_and_clause = " AND (" + table_alias + "StartYearAsOfFall IS NULL OR " + table_alias + "StartYearAsOfFall <= " + school_year_as_of_fall.ToString() + ") "
                                       + " AND (" + table_alias + "EndYearAsOfFall IS NULL OR " + table_alias + "EndYearAsOfFall >= " + school_year_as_of_fall.ToString() + ") ";
            }
            else if ((state == "NE") && (school_year_as_of_fall >= 2022))
            {
                // NE from the 2022 fall year on uses its own table with the same column names and
                // year filters as MN.
                action_table = "static_discipline_action_ralvobex";
                action_code_field = " ActionCode ";
                action_description_field = " ActionDescription ";
                action_where_clause = " WHERE (" + table_alias + "StartYearAsOfFall IS NULL OR " + table_alias + "StartYearAsOfFall <= " + school_year_as_of_fall.ToString() +  ") "
                                       + " AND (" + table_alias + "EndYearAsOfFall IS NULL OR " + table_alias + "EndYearAsOfFall >= " + school_year_as_of_fall.ToString() + ") ";
                action_and_clause = " AND (" + table_alias + "StartYearAsOfFall IS NULL OR " + table_alias + "StartYearAsOfFall <= " + school_year_as_of_fall.ToString() + ") "
                                       + " AND (" + table_alias + "EndYearAsOfFall IS NULL OR " + table_alias + "EndYearAsOfFall >= " + school_year_as_of_fall.ToString() + ") ";
            }
            else if ((state == "WI"))
            {
                // WI is chosen for any year and gets no year filters, so every row in its table
                // counts. Its description name has no leading space and relies on the caller's
                // preceding text ending in a space, which " AS dvalue , " in the loaders does.
                action_table = "static_discipline_action_ralvobex_wi";
                action_code_field = " ActionCode ";
                action_description_field = "ActionDescription ";
            }
            else if ((state == "IA"))
            {
                // IA keeps the year filters but reads descriptions from the ActionType column
                // rather than ActionDescription.
                action_table = "static_discipline_action_taken";
                action_code_field = " ActionCode ";
                action_description_field = " ActionType ";
                action_where_clause = " WHERE (" + table_alias + "StartYearAsOfFall IS NULL OR " + table_alias + "StartYearAsOfFall <= " + school_year_as_of_fall.ToString() +  ") "
                                       + " AND (" + table_alias + "EndYearAsOfFall IS NULL OR " + table_alias + "EndYearAsOfFall >= " + school_year_as_of_fall.ToString() + ") ";
                action_and_clause = " AND (" + table_alias + "StartYearAsOfFall IS NULL OR " + table_alias + "StartYearAsOfFall <= " + school_year_as_of_fall.ToString() + ") "
                                       + " AND (" + table_alias + "EndYearAsOfFall IS NULL OR " + table_alias + "EndYearAsOfFall >= " + school_year_as_of_fall.ToString() + ") ";
            }
            else
            {
                // Any other state, and MN or NE before their cut-over years, lands here: a
                // separate table, ActionType as description and no year filters.
                action_table = "static_discipline_action_taken_xx";
                action_code_field = " ActionCode ";
                action_description_field = " ActionType ";
            }
        }

        /// <summary>
        /// Behavior counterpart of GetActionTableAndFieldNames: same state and year tests in the
        /// same order, plus default_behavior, a code string set in every branch ("1000" for IA, "0"
        /// everywhere else). As with the action helper, the alias must not be null because it is
        /// trimmed before any test.
        /// </summary>
        public static void GetBehaviorTableAndFieldNames(string state, int school_year_as_of_fall, out string problem_behavior_table, out string behavior_code_field, out string behavior_description_field, out string behavior_where_clause, out string behavior_and_clause, out string default_behavior, string problem_behavior_table_alais = "")
        {
            problem_behavior_table = "";
            behavior_code_field = "";
            behavior_description_field = "";
            behavior_where_clause = "";
            behavior_and_clause = "";
            default_behavior = "";
            string table_alias = "";
            if (!String.IsNullOrEmpty(problem_behavior_table_alais.Trim())) table_alias = problem_behavior_table_alais.Trim() + ".";
            // MN is matched only from fall 2025 on; an MN year before that falls through to the
            // fallback branch.
            if ((state == "MN") && (school_year_as_of_fall >= 2025))
            {
                problem_behavior_table = "static_discipline_behavior_dirs_mn";
                behavior_code_field = " BehaviorCode ";
                behavior_description_field = " BehaviorDescription ";
                // Uses the alias prefix built above, so with alias "pb" and year 2025 the clause
                // starts " WHERE (pb.StartYearAsOfFall IS NULL OR pb.StartYearAsOfFall <= 2025) ".
                behavior_where_clause = " WHERE (" + table_alias + "StartYearAsOfFall IS NULL OR " + table_alias + "StartYearAsOfFall <= " + school_year_as_of_fall.ToString() +  ") "
                                        + " AND (" + table_alias + "EndYearAsOfFall IS NULL OR " + table_alias + "EndYearAsOfFall >= " + school_year_as_of_fall.ToString() + ") ";
                behavior_and_clause = " AND (" + table_alias + "StartYearAsOfFall IS NULL OR " + table_alias + "StartYearAsOfFall <= " + school_year_as_of_fall.ToString() + ") "
                                        + " AND (" + table_alias + "EndYearAsOfFall IS NULL OR " + table_alias + "EndYearAsOfFall >= " + school_year_as_of_fall.ToString() + ") ";
                default_behavior = "0";
            }
            else if ((state == "NE") && (school_year_as_of_fall >= 2022))
            {
                problem_behavior_table = "static_discipline_behavior_ralvobex";
                behavior_code_field = " BehaviorCode ";
                // NE reads descriptions from BehaviorDescriptionV3 rather than
                // BehaviorDescription; the lookup lists built by the loaders take whatever column
                // this name points at.
                behavior_description_field = " BehaviorDescriptionV3 ";
                // For 2023 this yields " WHERE (StartYearAsOfFall IS NULL OR StartYearAsOfFall <=
                // 2023)  AND (EndYearAsOfFall IS NULL OR EndYearAsOfFall >= 2023) ".
                behavior_where_clause = " WHERE (StartYearAsOfFall IS NULL OR StartYearAsOfFall <= " + school_year_as_of_fall.ToString() +  ") "
                                        + " AND (EndYearAsOfFall IS NULL OR EndYearAsOfFall >= " + school_year_as_of_fall.ToString() + ") ";
                behavior_and_clause = " AND (StartYearAsOfFall IS NULL OR StartYearAsOfFall <= " + school_year_as_of_fall.ToString() + ") "
                                        + " AND (EndYearAsOfFall IS NULL OR EndYearAsOfFall >= " + school_year_as_of_fall.ToString() + ") ";
                default_behavior = "0";
            }
            else if ((state == "WI"))
            {
                // WI has no year filters, so every code row of its table is listed whatever the
                // year.
                problem_behavior_table = "static_discipline_behavior_ralvobex_wi";
                behavior_code_field = " BehaviorCode ";
                behavior_description_field = " BehaviorDescription ";
                default_behavior = "0";
            }
            else if ((state == "IA"))
            {
                // IA reads the BehaviorType column as description and is the only branch whose
                // default_behavior is "1000".
                problem_behavior_table = "static_discipline_problem_behavior";
                behavior_code_field = " BehaviorCode ";
                behavior_description_field = " BehaviorType ";
                behavior_where_clause = " WHERE (StartYearAsOfFall IS NULL OR StartYearAsOfFall <= " + school_year_as_of_fall.ToString() +  ") "
                                        + " AND (EndYearAsOfFall IS NULL OR EndYearAsOfFall >= " + school_year_as_of_fall.ToString() + ") ";
                behavior_and_clause = " AND (StartYearAsOfFall IS NULL OR StartYearAsOfFall <= " + school_year_as_of_fall.ToString() + ") "
                                        + " AND (EndYearAsOfFall IS NULL OR EndYearAsOfFall >= " + school_year_as_of_fall.ToString() + ") ";
                default_behavior = "1000";
            }
            else
            {
                // Fallback for other states and for MN or NE before their cut-over years: no year
                // filters and default code "0".
                problem_behavior_table = "static_discipline_problem_behavior_xx";
                behavior_code_field = " BehaviorCode ";
                behavior_description_field = " BehaviorType ";
                default_behavior = "0";
            }
        }

        /// <summary>
        /// Gives the location table and columns. Iowa and the fallback share the same table. NE
        /// from 2022 and WI share the RalvoBex table, and MN uses the DIRS table from 2025.
        /// </summary>
        public static void GetLocationsTableAndFieldNames(string state, int school_year_as_of_fall, out string locations_table, out string location_code_field, out string location_description_field)
        {
            // Unlike the action and behavior helpers this one returns no year filter, so every row
            // of the chosen table counts for any year.
            locations_table = "";
            location_code_field = "";
            location_description_field = "";
            // IA is tested first and ignores the year, so its table never depends on
            // school_year_as_of_fall.
            if ((state == "IA"))
            {
                locations_table = "static_discipline_incident_location";
                location_code_field = " LocationCode ";
                location_description_field = " LocationName ";
            }
            else if ((state == "MN") && (school_year_as_of_fall >= 2025))
            {
                // MN switches to its DIRS location table only from fall 2025; earlier MN years
                // reach the final else and get the IA table and its LocationName column.
                locations_table = "static_discipline_incident_location_dirs_mn";
                location_code_field = " LocationCode ";
                location_description_field = " LocationDescription ";
            }
            else if ((state == "NE") && (school_year_as_of_fall >= 2022))
            {
                locations_table = "static_discipline_incident_location_ralvobex";
                location_code_field = " LocationCode ";
                location_description_field = " LocationDescription ";
            }
            else if ((state == "WI"))
            {
                // WI reaches this branch for any year and uses the same table as NE from 2022.
                locations_table = "static_discipline_incident_location_ralvobex";
                location_code_field = " LocationCode ";
                location_description_field = " LocationDescription ";
            }
            else
            {
                locations_table = "static_discipline_incident_location";
                location_code_field = " LocationCode ";
                location_description_field = " LocationName ";
            }
        }

        /// <summary>
        /// Picks the weapon type lookup for a state and year, including an ORDER BY clause for
        /// listing them. Unlike the other helpers the column names carry no surrounding spaces, and
        /// the state test is a switch, so a null state reaches the default case.
        /// </summary>
        public static void GetWeaponsTableAndFieldNames(string state, int school_year_as_of_fall, out string weapon_table, out string weapon_code_field, out string weapon_description_field, out string weapon_order_by_clause)
        {
            weapon_table = "";
            weapon_code_field = "";
            weapon_description_field = "";
            weapon_order_by_clause = "";
            switch (state)
            {
                case "IA":
                    weapon_table = "static_weapontypes_ia";
                    weapon_code_field = "WeaponType";
                    weapon_description_field = "WeaponTypeDescription";
                    // FIND_IN_SET returns a code's 1-based position in the comma list, so rows
                    // sort in that listed order rather than alphabetically: the code at position 3
                    // follows the one at position 1. A code absent from the list yields 0 and
                    // sorts ahead of all listed ones.
                    weapon_order_by_clause = "ORDER BY FIND_IN_SET(WeaponType,\"N,H,R,F,K,B,L,O\")";
                    break;
                case "MN":
                    // Only MN depends on the year: from fall 2025 it uses its DIRS table sorted by
                    // description, earlier it gets the same table and order as IA.
                    if (school_year_as_of_fall >= 2025)
                    {
                        weapon_table = "static_discipline_weapon_type_dirs_mn";
                        weapon_code_field = "WeaponCode";
                        weapon_description_field = "WeaponDescription";
                        weapon_order_by_clause = "ORDER BY WeaponDescription";
                    }
                    else
                    {
                        weapon_table = "static_weapontypes_ia";
                        weapon_code_field = "WeaponType";
                        weapon_description_field = "WeaponTypeDescription";
                        weapon_order_by_clause = "ORDER BY FIND_IN_SET(WeaponType,\"N,H,R,F,K,B,L,O\")";
                    }
                    break;
                case "NE":
                    // NE uses its own table for every year, whereas the other helpers give NE its
                    // own tables only from 2022.
                    weapon_table = "static_weapontypes_ralvobex";
                    weapon_code_field = "WeaponCode";
                    weapon_description_field = "WeaponDescription";
                    weapon_order_by_clause = "ORDER BY WeaponDescription";
                    break;
                case "WI":
                    // WI and every unlisted state share the IA table, column names and listed
                    // order.
                    weapon_table = "static_weapontypes_ia";
                    weapon_code_field = "WeaponType";
                    weapon_description_field = "WeaponTypeDescription";
                    weapon_order_by_clause = "ORDER BY FIND_IN_SET(WeaponType,\"N,H,R,F,K,B,L,O\")";
                    break;
                default:
                    weapon_table = "static_weapontypes_ia";
                    weapon_code_field = "WeaponType";
                    weapon_description_field = "WeaponTypeDescription";
                    weapon_order_by_clause = "ORDER BY FIND_IN_SET(WeaponType,\"N,H,R,F,K,B,L,O\")";
                    break;
            }
        }


        /// <summary>
        /// Returns false for fall years before 2025 without any lookup; from 2025 the answer comes
        /// from BririVio.BetaTesting for the fixed key passed here.
        /// </summary>
        public static bool IsInvertedBehaviorsAndActionsClient(short school_year_as_of_fall)
        {
            if (school_year_as_of_fall < 2025) return false;
            return BririVio.BetaTesting.isParticipatingInBetaTest("ZENRETIX-9418");
        }

        /// <summary>
        /// Convenience overload: takes the state from the licence specs of the building at index 0
        /// and delegates, so a district is treated as having the state of its first listed
        /// building.
        /// </summary>
        public static string GetNextAvailableBehaviorIncidentNumber(MySqlConnection myConnection, short school_year_as_of_fall)
        {
            string state = Lic_Specs.GetABuildingSpecsByIndex(0).lic_State;
            return GetNextAvailableBehaviorIncidentNumber(myConnection, school_year_as_of_fall, state);
        }

        /// <summary>
        /// Computes, without storing, the next incident number as one more than the largest
        /// existing number, returned as text. IA districts, and districts whose preference turns on
        /// district-wide uniqueness, scan every building through LoadDisciplineIncidents_District;
        /// others read only the single Discipline table resolved by SqlTableDefinitions. Example:
        /// existing numbers 7, 12 and 41 give "42"; no incidents give "1".
        /// </summary>
        public static string GetNextAvailableBehaviorIncidentNumber(MySqlConnection myConnection, short school_year_as_of_fall, string state)
        {
            // The preference is read with the fall year plus one (2024 is looked up as 2025), -1
            // as the second argument and "false" as default. Convert.ToBoolean accepts "true" or
            // "false" in any letter case; any other stored text throws FormatException.
            var unique_across_district = Convert.ToBoolean(Work.LoadKeyValueFromPreference(Convert.ToInt32(school_year_as_of_fall) + 1, -1, "DisciplineIncidentNumbersUniqueAcrossDistrict", "false", myConnection));
            Int64 next_incident_number = 1;
            if ((state == "IA") || (unique_across_district))
            {
                DataTable dtDisciplineIncidents = LoadDisciplineIncidents_District(myConnection, school_year_as_of_fall);
                if (dtDisciplineIncidents.Rows.Count > 0)
                {
                    // IncidentID is the loader's CAST(BehaviorIncidentNumber AS UNSIGNED), so the
                    // maximum is numeric: "9" and "10" give 10, not the text maximum "9". The
                    // district loader reads the session building count, so this path also needs a
                    // live request.
                    next_incident_number = (Convert.ToInt64(dtDisciplineIncidents.Compute("max([IncidentID])", string.Empty))) + 1;
                }
            }
            else
            {
                // Non-district path: only one Discipline table is scanned, so the number is the
                // next one within that table and may already be in use in another building's
                // table.
                string dTablenameWithYearAndBuilding = SqlTableDefinitions.GetYearAndBuildingNumTablename("Discipline");
                // MAX over an empty table still returns one row whose value is NULL; the cast to
                // UNSIGNED makes "10" beat "9" here as well.
                DataTable dtDisciplineIncidents = DataAccess.RunSqlQuerywithDataTable("SELECT MAX(CAST(BehaviorIncidentNumber AS UNSIGNED INTEGER)) AS MaxIncidentNumber FROM " + dTablenameWithYearAndBuilding + ";");
                // A NULL maximum reads back as an empty string through ToString, so the empty test
                // keeps the starting value 1 for a table with no incidents.
                if ((dtDisciplineIncidents.Rows.Count > 0) && (dtDisciplineIncidents.Rows[0]["MaxIncidentNumber"].ToString() != ""))
                {
                    next_incident_number = (Convert.ToInt64(dtDisciplineIncidents.Rows[0]["MaxIncidentNumber"].ToString())) + 1;
                }
            }
            return next_incident_number.ToString();
        }


        /// <summary>
        /// Decides whether an incident picked from a list falls on the discipline record's date.
        /// The sentinel text "Get New Incident ID" always matches; any other value must be
        /// space-separated as number, date and time, with at least three parts or indexing throws.
        /// Example: "57 3/4/2025 10:15" against "3/4/2025" is true.
        /// </summary>
        public static bool IncidentDateMatchesDisciplineRecordDate(string incident_info_string, string discipline_record_date)
        {
            bool results = false;
            if (incident_info_string == "Get New Incident ID")
            {
                results = true;
            }
            else
            {
                char[] delimiters = new char[] { ' ' };
                string[] arrStr = incident_info_string.Split(delimiters);
                string incident_number = arrStr[0];
                string incident_date = arrStr[1];
                string incident_time = arrStr[2];
                // Both strings are parsed with the current culture and compared as full DateTime
                // values, so a record date carrying a non-midnight time never equals the midnight
                // produced by a bare date.
                System.DateTime DateValue1 = Convert.ToDateTime(incident_date);
                System.DateTime DateValue2 = Convert.ToDateTime(discipline_record_date);
                results = (System.DateTime.Compare(DateValue1, DateValue2) == 0);
            }
            return results;
        }

        /// <summary>
        /// For session years up to 2020 only records whose first action code is one of six exact
        /// strings, 1001 to 1006, count; for later years every record counts. A missing session
        /// value converts to 0 and so takes the older rule.
        /// </summary>
        public static bool IsInterestingDisciplineRecordForSRI(string action_1_code)
        {
            bool results = false;
            if (Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]) <= 2020)
            {
                if ((action_1_code == "1001")
                    || (action_1_code == "1002")
                    || (action_1_code == "1003")
                    || (action_1_code == "1004")
                    || (action_1_code == "1005")
                    || (action_1_code == "1006"))
                {
                    results = true;
                }
            }
            else
            {
                results = true;
            }
            return results;
        }

        /// <summary>
        /// Decides whether a row belongs in a state report. Any row whose PerpetratorOrVictim is
        /// not "P" counts at once without queries. For "P" the behavior code must exist in the
        /// state behavior table and not be "0"; then, unless the row is the unknown-offender
        /// record, a non-empty first action code must also be matched by action 1 or action 2 in
        /// the state action table. Only MN, NE and WI set table names in the switch.
        /// </summary>
        public static bool IsInterestingDisciplineRecordForStateReporting(string behavior_code, string action_1_code, string action_2_code, string perpetrator_or_victim, string state, bool is_unknown_offender = false)
        {
            bool results = false;
            /*Check to see that the BehaviorCode and ActionCode fields are filled with a valid state code.
             * Note:  The ActionCode is no longer important to check if the student is the unknown offender record in the MN DIRS system.
             */
            string behaviors_tablename = "";
            string actions_tablename = "";
            switch (state)
            {
                case "MN":
                    behaviors_tablename = "static_discipline_behavior_dirs_mn";
                    actions_tablename = "static_discipline_action_dirs_mn";
                    break;
                case "NE":
                    behaviors_tablename = "static_discipline_behavior_ralvobex";
                    actions_tablename = "static_discipline_action_ralvobex";
                    break;
                case "WI":
                    behaviors_tablename = "static_discipline_behavior_ralvobex_wi";
                    actions_tablename = "static_discipline_action_ralvobex_wi";
                    break;
                default:  /*IA Discipline*/
                    break;
            }
            if (perpetrator_or_victim == "P")
            {
                // An empty behavior code skips the query and leaves results false, which also
                // skips the action test below, so the answer is false.
                if (behavior_code != "")
                {
                    string safe_behavior_code = EscapeSqlValue(behavior_code);
                    // The '...'!='0' part compares the literal with '0', so the code "0" returns
                    // no rows whether or not the table holds a row with that code.
                    DataTable dt_behaviors = DataAccess.RunSqlQuerywithDataTable("SELECT BehaviorCode, BehaviorDescription FROM " + behaviors_tablename + " WHERE BehaviorCode='" + safe_behavior_code + "' AND '" + safe_behavior_code + "'!='0';");
                    results = (dt_behaviors.Rows.Count > 0);
                }
                if (!is_unknown_offender)
                {
                    // When action 1 is empty the action test is skipped and the behavior result
                    // stands, so a valid behavior with no action still counts.
                    if ((results) && (action_1_code != ""))
                    {
                        string action_2_selection_clause = "";
                        if (action_2_code != "")
                        {
                            string safe_action_2_code = EscapeSqlValue(action_2_code);
                            // Action 2 is ORed in, so either action being a known, non-zero code
                            // is enough. Example: action 1 "99" absent and action 2 "12" present
                            // gives one row and true.
                            action_2_selection_clause = " OR (ActionCode='" + safe_action_2_code + "' AND '" + safe_action_2_code + "'!='0')";
                        }
                        string safe_action_1_code = EscapeSqlValue(action_1_code);
                        DataTable dt_actions = DataAccess.RunSqlQuerywithDataTable("SELECT ActionCode, ActionDescription FROM " + actions_tablename + " WHERE (ActionCode='" + safe_action_1_code + "' AND '" + safe_action_1_code + "'!='0') " + action_2_selection_clause + ";");
                        results = (dt_actions.Rows.Count > 0);
                    }
                }
            }
            else
            {
                results = true;
            }
            return results;
        }

        /// <summary>
        /// Same test as the perpetrator path above with the unknown-offender flag set: behavior
        /// only, no action check. The table is fixed to the MN DIRS behavior table, so the state
        /// argument does not change the result; non-"P" rows again count at once.
        /// </summary>
        public static bool IsInterestingDisciplineRecordForStateReporting_MN_DIRS_Unknown_Offender(string behavior_code, string action_1_code, string perpetrator_or_victim, string state)
        {
            bool results = false;
            /*Check to see that the BehaviorCode field is filled with a valid state code, and the PerpetratorOrVictim field is 'P', indicating that it is filled.
             * Note:  The ActionCode is no longer important to check if the student is the unknown offender record in the MN DIRS system.
             */
            string behaviors_tablename = "static_discipline_behavior_dirs_mn";
            if (perpetrator_or_victim == "P")
            {
                if (behavior_code != "")
                {
                    string safe_behavior_code = EscapeSqlValue(behavior_code);
                    DataTable dt_behaviors = DataAccess.RunSqlQuerywithDataTable("SELECT BehaviorCode, BehaviorDescription FROM " + behaviors_tablename + " WHERE BehaviorCode='" + safe_behavior_code + "' AND '" + safe_behavior_code + "'!='0';");
                    results = (dt_behaviors.Rows.Count > 0);
                }
            }
            else
            {
                results = true;
            }
            return results;
        }

        /// <summary>
        /// Returns weapon rows for one fall year and building from the shared discipline_weapons
        /// table, with every incident of that building in the same result. The SQL filters only on
        /// YearAsOfFall and DbBuildingNumber; each row carries its own AutoSequenceID and
        /// ParentAutoSequenceID.
        /// </summary>
        public static DataTable LoadDisciplineIncidents_Weapons_School(MySqlConnection myConnection, short school_year_as_of_fall, string state, int dbBldgNum, int? incidentId = null)
        {
            /* This routine, LoadDisciplineIncidents_Weapons_School(), loads information on weapons associated with a discipline incident.
             */
            string dTablename = "discipline_weapons";
            DataTable dt = new DataTable();
            string sql = "SELECT AutoSequenceID, ParentAutoSequenceID, YearAsOfFall, DbBuildingNumber, WeaponType, NumberOfWeaponsInvolved, IsWeaponDangerousByStateStatute, IsWeaponDangerousByFederalStatutes, WasGunLoaded, WasGunCased, WasGunInTrunkOfVehicle ";
            sql +=  "FROM " + dTablename + " "
                           + "WHERE YearAsOfFall = " + school_year_as_of_fall.ToString() + " AND DbBuildingNumber = " + dbBldgNum.ToString() + ";";
            dt = DataAccess.RunSqlQuerywithDataTable(sql);
            return dt;
        }

        /// <summary>
        /// Loads finished incidents for one building and one fall year, with student name, birth
        /// date, state codes and many detail columns. It builds a single SELECT over that
        /// building's Discipline table, appends the caller's group_by_clause, then fills
        /// ProblemBehavior, Action1 and Action2 by looking codes up in lists that combine the state
        /// tables with the building's own Violations and Consequences tables. A building number of
        /// 0, or a missing Discipline table, builds no query.
        /// </summary>
        public static DataTable LoadDisciplineIncidents_School(MySqlConnection myConnection, short school_year_as_of_fall, string state, int dbBldgNum, string group_by_clause, int? incidentId = null)
        {
            /*SQL to load incidents for a building*/
            string usrYear = String.Format("{0:00}{1:00}", school_year_as_of_fall % 100, (school_year_as_of_fall + 1) % 100); /*We want to use the current year to get building name, not last year*/
            // usrYear, built just above, is the two-digit fall year then the two-digit spring
            // year: 2024 gives "2425" and 2099 gives "9900". It names the per-year Students and
            // static_buildings tables.
            string sTablename = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", usrYear);
            string bTablename_current = SqlTableDefinitions_Thread_Safe.GetAYearTablename("static_buildings", usrYear);

            string last_level_part = "";

            /*The expanded behavior and action tables, if exists*/
            string problem_behavior_table = "";
            string behavior_code_field = "";
            string behavior_description_field = "";
            string behavior_where_clause = "";
            string behavior_and_clause = "";
            string default_behavior = "";
            // Called with an empty alias, so the filters use bare column names; the WHERE form
            // feeds the behavior list and the AND form the action list further down.
            GetBehaviorTableAndFieldNames(state, school_year_as_of_fall, out problem_behavior_table, out behavior_code_field, out behavior_description_field, out behavior_where_clause, out behavior_and_clause, out default_behavior, "");

            string action_table = "";
            string action_code_field = "";
            string action_description_field = "";
            string action_where_clause = "";
            string action_and_clause = "";
            GetActionTableAndFieldNames(state, school_year_as_of_fall, out action_table, out action_code_field, out action_description_field, out action_where_clause, out action_and_clause, "");

            string display_state_student_id = "";
            string table_alias_prefix = "";
            // getStateIDColumn returns the column expression selected as StateID and, through
            // table_alias_prefix, text that is placed after the LEFT JOINs and just before the
            // WHERE keyword of the incident query.
            string dStateIDColumn = DalmeVia.Utilities.getStateIDColumn(state, out table_alias_prefix);
            display_state_student_id = ", " + dStateIDColumn + " AS StateID ";

            // Looks up the building name where BuildingNumber equals dbBldgNum in the current-year
            // buildings table, on the caller's connection; no match leaves the name empty.
            DataTable dtSchoolList = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT sb.BuildingNumber " 
                                                                + ", sb.DbBuildingNumber " 
                                                                + ", sb.BuildingName " 
                                                                + ", sb.IsPrivateSchool " 
                                                                + " FROM " + bTablename_current + " sb "
                                                                + " WHERE sb.BuildingNumber=" + dbBldgNum.ToString() + ";", myConnection);
            string dbBldgName = "";
            if (dtSchoolList.Rows.Count > 0)
            {
                dbBldgName = dtSchoolList.Rows[0]["BuildingName"].ToString();
            }
            string raw_sql = "";
            // Example: LastName Smith, FirstName Jane, MiddleName NULL gives "Smith, Jane " with a
            // trailing space, because IFNULL turns the missing middle name into ''.
            string stu_name_sql = ", CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS FullName ";
            string join_sql = "";
            string and_sql = "";


            /*Filter for uniqueness by function argument: Do this just once for the building we are updating.*/
            if (incidentId != null)
                and_sql = "AND d.BehaviorIncidentNumber = " + incidentId.ToString();

            // Only finished incidents are loaded. With incidentId 57 the filter text becomes "AND
            // d.BehaviorIncidentNumber = 57 AND d.IsFinished = 1", appended after the WHERE
            // conditions below, which end in a space.
            and_sql += " AND d.IsFinished = 1";

            // Building number 0 builds no query, so the result table is empty.
            if (dbBldgNum != 0)
            {
                string dTablename_candidate = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Discipline", usrYear, dbBldgNum);
                // Per-year, per-building tables may not exist for a building in a given year; then
                // no query is built.
                if (SqlGenericFunctions.TableExists(dTablename_candidate))
                {
                    if (raw_sql.Length > 0) raw_sql += " UNION ";
                    // Building is the requested building number as a constant, not the student's
                    // own building, which is selected separately as s.BuildingNumber and
                    // s.DbBuildingNumber.
                    last_level_part = ", " + dbBldgNum.ToString() + " AS Building ";
                    // dbBldgName changes from the plain name to a select fragment; the name is
                    // escaped because it sits in quotes. Example: "Lincoln" becomes ", 'Lincoln'
                    // AS BuildingName ".
                    dbBldgName = ", '" + EscapeSqlValue(dbBldgName) + "' AS BuildingName ";
                    // ProblemBehavior, Action1 and Action2 start as single spaces and are
                    // overwritten from the lookup lists below. Year and DbBuilding are written as
                    // constants so the fill loop can match rows to this year and building. LEFT
                    // JOINs keep an incident even when no student or state code row matches; its
                    // joined columns are then NULL.
                    raw_sql += "SELECT d.AutoSequenceID "
                            + ", d.StuRefNum "
                            + display_state_student_id
                            + stu_name_sql
                            + ", s.Grade "
                            + ", s.BuildingNumber "
                            + ", s.DbBuildingNumber "
                            + ", DATE_FORMAT(s.DateOfBirth, '%Y-%m-%d') AS BirthDate "
                            + ", DATE_FORMAT(d.DateAndTime, '%Y-%m-%d') AS IncidentDate "
                            + ", DATE_FORMAT(d.DateAndTime, '%H:%i') AS dTime "
                            + ", d.ViolationCode "
                            + ", b.StateCode AS OffenseCode "
                            + ", ' ' AS ProblemBehavior "
                            + ", d.ConsequenceCode1 "
                            + ", a1.StateCode AS ActionCode1 "
                            + ", ' ' AS Action1 "
                            + ", d.ConsequenceCode2 "
                            + ", a2.StateCode AS ActionCode2 "
                            + ", ' ' AS Action2 "
                            + ", d.BehaviorIncidentNumber "
                            + ", CAST(d.BehaviorIncidentNumber AS UNSIGNED) AS IncidentID "
                            + ", d.PerpetratorOrVictim"
                            + ", d.Locations "
                            + ", d.IncidentLocation "
                            + ", d.ReportingPerson "
                            + ", DATE_FORMAT(d.RemovalDate, '%Y-%m-%d') AS Action1StartDate "
                            + ", DATE_FORMAT(d.Removal2Date, '%Y-%m-%d') AS Action2StartDate "
                            + ", DATE_FORMAT(d.ActionCompletedDate, '%Y-%m-%d') AS Action1EndDate "
                            + ", DATE_FORMAT(d.ActionCompletedDate2, '%Y-%m-%d') AS Action2EndDate "
                            + ", d.LengthInDays"
                            + ", d.LengthInDaysRemoval2"
                            + ", d.WeaponType"
                            + ", d.IsVictimInjured"
                            + ", d.SeriousBodilyInjury"
                            + ", d.IsIncidentOcurredOutsideOfSchoolHours"
                            + ", d.IsUnderSuspensionOrExpulsionAtTimeOfIncident"
                            + ", d.NumberOfWeaponsInvolved "
                            + ", d.IsWeaponDangerousByStateStatute "
                            + ", d.IsWeaponDangerousByFederalStatutes "
                            + ", d.IsReasonableForceIncident"
                            + ", d.ReasonableForceAgent"
                            + ", d.ReferralToLawEnforcement"
                            + ", d.ArrestedByLawEnforcement"
                            + ", d.WasGunLoaded"
                            + ", d.WasGunCased"
                            + ", d.WasGunInTrunkOfVehicle"
                            + ", d.CostToProperty"
                            + ", d.CostToVictim"
                            + ", d.AlcoholOrControlledSubstanceOffenseType "
                            + ", d.IllegalDrugType "
                            + ", d.IllegalDrugOffenseType "
                            + ", d.ArsonType "
                            + ", d.AssaultType "
                            + ", d.BullyingHarrassmentType "
                            + ", d.TechnologyType "
                            + ", d.WeaponType"
                            + ", d.EducationalSettingType1"
                            + ", d.EducationalSettingType2"
                            + ", d.NonExclusionaryDisciplineType1"
                            + ", d.NonExclusionaryDisciplineType2"
                            + ", DATE_FORMAT(d.ActionCompletedDate, '%Y-%m-%d') AS ActionCompletedDate "
                            + ", DATE_FORMAT(d.ActionCompletedDate2, '%Y-%m-%d') AS ActionCompletedDate2 "
                            + ", d.IsFinished"
                            + ", d.UpdateDate"
                            + ", " + usrYear + " AS Year "
                            + ", " + dbBldgNum.ToString() + " AS DbBuilding "
                            + last_level_part + dbBldgName + " FROM " + dTablename_candidate + " d "
                            + " LEFT JOIN " + sTablename + " s ON s.StuRefNum = d.stuRefNum "
                            + " LEFT JOIN " + problem_behavior_table + " b ON d.ViolationCode = b." + behavior_code_field + " "
                            + " LEFT JOIN " + action_table + " a1 ON d.ConsequenceCode1 = a1." + action_code_field + " "
                            + " LEFT JOIN " + action_table + " a2 ON d.ConsequenceCode2 = a2." + action_code_field + " " + join_sql
                            + table_alias_prefix + " WHERE d.BehaviorIncidentNumber IS NOT NULL "
                                        + "AND d.BehaviorIncidentNumber != '' "
                            + and_sql + ""
                            + "";
                }
            }

            /*Execute SQL Query that returns students that belong to this school/building: */

            DataTable dt = new DataTable();
            if (raw_sql.Length > 0)
            {
                // group_by_clause is inserted before the final semicolon as written, so it must
                // hold its own GROUP BY keyword or be empty.
                dt = DataAccess_thread_safe.RunSqlQuerywithDataTable(raw_sql + group_by_clause + ";", myConnection);
            }

            /*Get lists for behaviors, actions, etc.*/
            string dTablename_old = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Consequences", usrYear, dbBldgNum);
            // The building's own Consequences and Violations tables for the year supply the second
            // half of each lookup list.
            string dListTablename_old = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Violations", usrYear, dbBldgNum);

            if (dbBldgNum != 0)
            {
                if (SqlGenericFunctions.TableExists(SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Discipline", usrYear, dbBldgNum)))
                {

                    // The behavior list pairs code (dvalue) and text (dtext) from the state table,
                    // filtered to the fall year, with the building's violation numbers and names.
                    // UNION removes pairs identical in both columns but keeps one code that has
                    // two different texts.
                    DataTable dtBehaviors = DataAccess.RunSqlQuerywithDataTable("SELECT " + behavior_code_field + " AS dvalue , " + behavior_description_field + " AS dtext " 
                                + " FROM " + problem_behavior_table + " " + behavior_where_clause + " " 
                                + " UNION " 
                                + " SELECT ViolationNumber AS dvalue , Violation as dtext "
                                + " FROM " + dListTablename_old + " "
                                + " WHERE Violation <> '';");

                    // The action list drops empty and "0" codes on both sides; the AND year filter
                    // follows the state table's own code tests.
                    DataTable dtActions = DataAccess.RunSqlQuerywithDataTable("SELECT " + action_code_field + " AS dvalue , " + action_description_field + " AS dtext " 
                                        + " FROM " + action_table + " "
                                        + " WHERE " + action_code_field + " <> '' AND " + action_code_field + " <> '0' " + action_and_clause + " " 
                                        + " UNION "
                                        + " SELECT ConsequenceNumber AS dvalue , Consequence as dtext " 
                                        + " FROM " + dTablename_old + " "
                                        + " WHERE Consequence <> '' AND Consequence <> '0';");

                    for (int i = 0; i < dt.Rows.Count; i++)
                    {

                        // The Year and DbBuilding checks below compare against the constants
                        // written into each row by the query, so a row is filled only from the
                        // lists of its own year and building.
                        string incident_year = dt.Rows[i]["Year"].ToString();

                        string perp_or_victim = dt.Rows[i]["PerpetratorOrVictim"].ToString();

                        int school_building_id = Convert.ToInt32(dt.Rows[i]["Building"]);

                        int incident_db_bldg_num = Convert.ToInt32(dt.Rows[i]["DbBuilding"]);

                        /*Check incident year in case the tables are such that some incidents refer to previous years.*/
                        if (incident_year == usrYear)
                        {
                            if (incident_db_bldg_num == dbBldgNum)
                            {
                                // Rows marked "V" keep a blank ProblemBehavior; the action texts
                                // below are filled for every matching row, victims included.
                                if (perp_or_victim != "V")
                                {
                                    // IA and other states compare codes as numbers; NE, WI and MN
                                    // quote them so DataTable.Select compares strings. Example:
                                    // ViolationCode 12 gives "dvalue = 12" for IA and "dvalue =
                                    // '12'" for NE.
                                    string problem_behavior_predicate = "dvalue = " + dt.Rows[i]["ViolationCode"].ToString();
                                    if ((state == "NE") || (state == "WI") || (state == "MN"))
                                    {
                                        problem_behavior_predicate = "dvalue = '" + dt.Rows[i]["ViolationCode"].ToString() + "'";
                                    }
                                    DataRow[] foundRows = dtBehaviors.Select(problem_behavior_predicate);
                                    // Only the first match is used; if the state table and the
                                    // building list share a dvalue with different texts, whichever
                                    // row Select returns first supplies the description, and no
                                    // match leaves the single space.
                                    if (foundRows.Length != 0)
                                    {
                                        dt.Rows[i]["ProblemBehavior"] = foundRows[0]["dtext"].ToString().ToString();
                                    }
                                }
                                // Action 1 and action 2 use the same list and the same quoting
                                // rule as the behavior lookup.
                                string action_1_predicate = "dvalue = " + dt.Rows[i]["ConsequenceCode1"].ToString();
                                if ((state == "NE") || (state == "WI") || (state == "MN"))
                                {
                                    action_1_predicate = "dvalue = '" + dt.Rows[i]["ConsequenceCode1"].ToString() + "'";
                                }
                                DataRow[] foundRows2 = dtActions.Select(action_1_predicate);
                                if (foundRows2.Length != 0)
                                {
                                    // being problem action 1
                                    dt.Rows[i]["Action1"] = foundRows2[0]["dtext"].ToString();
                                }
                                string action_2_predicate = "dvalue = " + dt.Rows[i]["ConsequenceCode2"].ToString();
                                if ((state == "NE") || (state == "WI") || (state == "MN"))
                                {
                                    action_2_predicate = "dvalue = '" + dt.Rows[i]["ConsequenceCode2"].ToString() + "'";
                                }
                                DataRow[] foundRows3 = dtActions.Select(action_2_predicate);
                                if (foundRows3.Length != 0)
                                {
                                    dt.Rows[i]["Action2"] = foundRows3[0]["dtext"].ToString();
                                }
                            }
                        }
                    }
                }
            }
            /*Now sort it because the Union All will mess it up*/
            dt = new DataView(dt) { Sort = "IncidentID, Building, FullName" }.ToTable();
            // The table returned is the sorted copy made just above: IncidentID ascending as a
            // number, so 10 follows 9, then Building, then FullName. Unless group_by_clause adds
            // an ORDER BY, the query result has no set order before that.
            return dt;
        }

        /// <summary>
        /// Overload that takes the state from the licence specs of building index 0 and delegates.
        /// </summary>
        public static DataTable LoadDisciplineIncidents_District(MySqlConnection myConnection, short school_year_as_of_fall, int? incidentId = null)
        {
            string state = Lic_Specs.GetABuildingSpecsByIndex(0).lic_State;
            return LoadDisciplineIncidents_District(myConnection, school_year_as_of_fall, state, incidentId);
        }

        /// <summary>
        /// Loads incidents for every licensed building of one fall year. It joins one SELECT per
        /// building whose Discipline table exists into a single UNION query on the caller's
        /// connection, then for each building builds lookup lists from the state tables and that
        /// building's old tables and fills the description columns of rows carrying that building's
        /// DbBuilding. Unlike the one-building loader it has no IsFinished filter, and IncidentDate
        /// is month/day/year without leading zeros, e.g. "3/4/2025".
        /// </summary>
        public static DataTable LoadDisciplineIncidents_District(MySqlConnection myConnection, short school_year_as_of_fall, string state, int? incidentId = null)
        {
            /*SQL to load incidents for the entire district*/
            string usrYear = String.Format("{0:00}{1:00}", school_year_as_of_fall % 100, (school_year_as_of_fall + 1) % 100); /*We want to use the current year to get building name, not last year*/
            string sTablename = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", usrYear);

            string display_state_student_id = "";
            string table_alias_prefix = "";
            string dStateIDColumn = DalmeVia.Utilities.getStateIDColumn(state, out table_alias_prefix);
            display_state_student_id = ", " + dStateIDColumn + " AS StateID ";

            string bTablename_current = SqlTableDefinitions_Thread_Safe.GetAYearTablename("static_buildings", usrYear);
            // The session value is unboxed directly to short, so it must be stored as a short; a
            // missing value or another numeric type throws. Buildings are then read by index from
            // 0 to count minus one.
            var numBuildings = (short)HttpContext.Current.Session["numOfZENRETIX_Buildings"];
            string bldg_field = "";
            string bldg_name_field = "";
            string sql = "";
            string stu_name_sql = ", CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS FullName ";
            string join_sql = "";

            /*Using ONE TRIP to gather the records, use String Format and Build query to run once, a UNION ALL query:*/
            for (short i = 0; i < numBuildings; i++)
            {
                int dbBldgNum = Convert.ToInt32(Lic_Specs.GetABuildingSpecsByIndex(i).lic_Number);
                // The building name goes through Work.StringCleaner and is then placed inside
                // single quotes in the SQL below, without EscapeSqlValue.
                string dbBldgName = Work.StringCleaner(Lic_Specs.GetABuildingSpecsByIndex(i).lic_Name.ToString());
                if (dbBldgNum != 0)
                {
                    string dTablename_candidate = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Discipline", usrYear, dbBldgNum);
                    if (SqlGenericFunctions.TableExists(dTablename_candidate))
                    {
                        // Parts are joined with UNION, which drops rows identical in every
                        // selected column.
                        if (sql.Length > 0) sql += " UNION ";
                        // For NE, Building and BuildingName describe where the incident happened:
                        // the incident's school id joined to the current buildings table, with 0
                        // and 'Not Specified' when it is NULL or unmatched. Other states use the
                        // licensed building's number and cleaned name. join_sql keeps its NE value
                        // across iterations, and state does not change inside the loop.
                        if (state == "NE")
                        {
                            /*Use the IncidentLocation on the Discpline record, which is where the incident occurred, NOT the BuildingNumber/SchoolId of the student's school of enrollment.*/
                            bldg_field = ", IFNULL(d.IncidentLocationSchoolId, 0) AS Building ";
                            bldg_name_field = ", IFNULL(sb.BuildingName, 'Not Specified')  AS BuildingName ";
                            join_sql = " LEFT JOIN " + bTablename_current + " sb ON sb.SchoolId = d.IncidentLocationSchoolId ";
                        }
                        else
                        {
                            bldg_field = ", " + dbBldgNum.ToString() + " AS Building ";
                            bldg_name_field = ", '" + dbBldgName + "' AS BuildingName ";
                        }
                        // incidentId is appended as a bare number; null leaves no filter, so every
                        // incident with a non-empty number is loaded.
                        sql = sql + "SELECT d.AutoSequenceID "
                                    + ", d.StuRefNum "
                                    + display_state_student_id
                                    + stu_name_sql
                                    + ",  s.Grade "
                                    + ", DATE_FORMAT(d.DateAndTime, '%c/%e/%Y') AS IncidentDate "
                                    + ", DATE_FORMAT(d.DateAndTime, '%H:%i') AS dTime "
                                    + ", d.ViolationCode "
                                    + ", ' ' AS ProblemBehavior "
                                    + ", d.ConsequenceCode1 "
                                    + ", ' ' AS Action1 "
                                    + ", d.ConsequenceCode2 "
                                    + ", ' ' AS Action2 "
                                    + ", d.BehaviorIncidentNumber "
                                    + ", CAST(d.BehaviorIncidentNumber AS UNSIGNED) AS IncidentID "
                                    + ", d.PerpetratorOrVictim"
                                    + ", d.UpdateDate "
                                    + ", " + usrYear + " AS Year "
                                    + ", " + dbBldgNum.ToString() + " AS DbBuilding "
                                    + bldg_field + bldg_name_field + " "
                                    + " FROM " + dTablename_candidate + " d "
                                    + " LEFT JOIN " + sTablename + " s ON s.StuRefNum = d.stuRefNum " + join_sql
                                    + table_alias_prefix + " WHERE d.BehaviorIncidentNumber IS NOT NULL "
                                                + "AND d.BehaviorIncidentNumber != '' "
                                    + ((incidentId != null) ? "AND d.BehaviorIncidentNumber = " + incidentId : "")
                                    + "";
                    }
                }
            }

            /*Execute SQL Query that returns students that belong to this school/building: */
            DataTable dt = new DataTable();
            if (sql.Length > 0)
            {
                // ORDER BY after the last SELECT orders the combined UNION result; the DataView
                // sort at the end replaces that order.
                dt = DataAccess_thread_safe.RunSqlQuerywithDataTable(sql + " ORDER BY BehaviorIncidentNumber, DbBuilding;", myConnection);
            }

            /*Now get global old behavior and action lists*/

            /*Get lists for behaviors, actions, etc.*/

            for (short j = 0; j < numBuildings; j++)
            {
                // Second pass, one building at a time: the old Violations and Consequences tables
                // exist per building, so each building's rows are filled from lists that include
                // that building's own codes. The state helpers are called again on each pass with
                // the same arguments.
                int dbBldgNum = Convert.ToInt32(Lic_Specs.GetABuildingSpecsByIndex(j).lic_Number);
                if (dbBldgNum != 0)
                {
                    if (SqlGenericFunctions.TableExists(SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Discipline", usrYear, dbBldgNum)))
                    {
                        string dTablename_old = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Consequences", usrYear, dbBldgNum);
                        string dListTablename_old = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Violations", usrYear, dbBldgNum);
                        /*The expanded behavior and action tables, if exists*/
                        string problem_behavior_table = "";
                        string behavior_code_field = "";
                        string behavior_description_field = "";
                        string behavior_where_clause = "";
                        string behavior_and_clause = "";
                        string default_behavior = "";
                        GetBehaviorTableAndFieldNames(state, school_year_as_of_fall, out problem_behavior_table, out behavior_code_field, out behavior_description_field, out behavior_where_clause, out behavior_and_clause, out default_behavior, "");

                        string action_table = "";
                        string action_code_field = "";
                        string action_description_field = "";
                        string action_where_clause = "";
                        string action_and_clause = "";
                        GetActionTableAndFieldNames(state, school_year_as_of_fall, out action_table, out action_code_field, out action_description_field, out action_where_clause, out action_and_clause, "");
                        // Same behavior list as in LoadDisciplineIncidents_School: state codes for
                        // the year united with this building's violations.
                        DataTable dtBehaviors = DataAccess.RunSqlQuerywithDataTable("SELECT " + behavior_code_field + " AS dvalue , " + behavior_description_field + " AS dtext " 
                                    + " FROM " + problem_behavior_table + " " + behavior_where_clause + " " 
                                    + " UNION " +
                                    " SELECT ViolationNumber AS dvalue , Violation as dtext  FROM " + dListTablename_old + "  WHERE Violation <> '';");

                        DataTable dtActions = DataAccess.RunSqlQuerywithDataTable("SELECT " + action_code_field + " AS dvalue , " + action_description_field + " AS dtext " 
                                    + " FROM " + action_table + " "
                                    + " WHERE " + action_code_field + " <> '' AND " + action_code_field + " <> '0' " + action_and_clause + " " 
                                    + " UNION " 
                                    + " SELECT ConsequenceNumber AS dvalue , Consequence as dtext "
                                    + " FROM " + dTablename_old + " "
                                    + " WHERE Consequence <> '' AND Consequence <> '0';");

                        // Every row is visited once per building, so the fill work grows with
                        // buildings times rows; the DbBuilding test below makes each row take its
                        // texts from exactly one pass.
                        for (int i = 0; i < dt.Rows.Count; i++)
                        {
                            string incident_year = dt.Rows[i]["Year"].ToString();
                            string perp_or_victim = dt.Rows[i]["PerpetratorOrVictim"].ToString();
                            int school_building_id = Convert.ToInt32(dt.Rows[i]["Building"]);
                            int incident_db_bldg_num = Convert.ToInt32(dt.Rows[i]["DbBuilding"]);

                            /*Check incident year in case the tables are such that some incidents refer to previous years.*/
                            if (incident_year == usrYear)
                            {
                                if (incident_db_bldg_num == dbBldgNum)
                                {
                                    if (perp_or_victim != "V")
                                    {
                                        // Same quoting rule as the one-building loader: numbers
                                        // for IA and others, quoted strings for NE, WI and MN.
                                        string problem_behavior_predicate = "dvalue = " + dt.Rows[i]["ViolationCode"].ToString();
                                        if ((state == "NE") || (state == "WI") || (state == "MN"))
                                        {
                                            problem_behavior_predicate = "dvalue = '" + dt.Rows[i]["ViolationCode"].ToString() + "'";
                                        }
                                        DataRow[] foundRows = dtBehaviors.Select(problem_behavior_predicate);
                                        if (foundRows.Length != 0)
                                        {
                                            dt.Rows[i]["ProblemBehavior"] = foundRows[0]["dtext"].ToString().ToString();
                                        }
                                    }
                                    string action_1_predicate = "dvalue = " + dt.Rows[i]["ConsequenceCode1"].ToString();
                                    if ((state == "NE") || (state == "WI") || (state == "MN"))
                                    {
                                        action_1_predicate = "dvalue = '" + dt.Rows[i]["ConsequenceCode1"].ToString() + "'";
                                    }
                                    DataRow[] foundRows2 = dtActions.Select(action_1_predicate);
                                    if (foundRows2.Length != 0)
                                    {
                                        // being problem action 1
                                        dt.Rows[i]["Action1"] = foundRows2[0]["dtext"].ToString();
                                    }
                                    string action_2_predicate = "dvalue = " + dt.Rows[i]["ConsequenceCode2"].ToString();
                                    if ((state == "NE") || (state == "WI") || (state == "MN"))
                                    {
                                        action_2_predicate = "dvalue = '" + dt.Rows[i]["ConsequenceCode2"].ToString() + "'";
                                    }
                                    DataRow[] foundRows3 = dtActions.Select(action_2_predicate);
                                    if (foundRows3.Length != 0)
                                    {
                                        dt.Rows[i]["Action2"] = foundRows3[0]["dtext"].ToString();
                                    }
                                }
                            }

                        }
                    }
                }
            }
            /*Now sort it because the Union All will mess it up*/
            dt = new DataView(dt) { Sort = "IncidentID, Building, FullName" }.ToTable();
            // Sorted by numeric IncidentID, then Building, then FullName; for NE, Building is the
            // incident location school id, so one incident's rows group by where it happened.
            return dt;
        }

        /// <summary>
        /// Loads non-student victim rows for the session's school year, with descriptions for
        /// victim type, cost and reasonable force agent from the MN DIRS lookups. The caller's
        /// clause is appended raw after the year test, so it must be empty or start with AND, e.g.
        /// " AND v.BehaviorIncidentNumber = 57".
        /// </summary>
        public static DataTable LoadDisciplineIncidentNonStudentVictims(string behavior_incident_number_clause)
        {
            string dTablename = "discipline_victims";
            string dTablename_victim_types = "static_discipline_victim_type_dirs_mn";
            string dTablename_cost_to_victim = "static_discipline_cost_dirs_mn";
            string dTablename_reasonable_force_agents = "static_discipline_reasonable_force_agent_dirs_mn";
            // A missing session year converts to 0.
            var year = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
            // Each lookup joins on its code and on StartYearAsOfFall equal to the victim row's
            // year, so a code row that began in an earlier year supplies no description; those
            // columns come back NULL.
            DataTable dtVictims = DataAccess.RunSqlQuerywithDataTable("SELECT AutoSequenceID, v.YearAsOfFall, v.BehaviorIncidentNumber, v.VictimType, t.VictimCode, t.VictimDescription, v.VictimName, v.CostToVictim, c.CostCode, c.CostDescription, v.IsReasonableForceIncident, v.ReasonableForceAgent, f.AgentCode, f.AgentDescription, v.SeriousBodilyInjury, v.UpdateUsername, v.UpdateDate "
                                                                    + "FROM " + dTablename + " v "
                                                                    + " LEFT JOIN " + dTablename_victim_types + " t "
                                                                    + " ON v.VictimType = t.VictimCode AND v.YearAsOfFall = t.StartYearAsOfFall "
                                                                    + " LEFT JOIN " + dTablename_cost_to_victim + " c "
                                                                    + " ON v.CostToVictim = c.CostCode AND v.YearAsOfFall = c.StartYearAsOfFall "
                                                                    + " LEFT JOIN " + dTablename_reasonable_force_agents + " f "
                                                                    + " ON v.ReasonableForceAgent = f.AgentCode AND v.YearAsOfFall = f.StartYearAsOfFall "
                                                                    + " WHERE YearAsOfFall = " + year.ToString() + behavior_incident_number_clause + ";");
            return dtVictims;
        }

        /// <summary>
        /// Overload that takes the state from the licence specs of building index 0 and delegates.
        /// </summary>
        public static DataTable LoadDisciplineIncidents_District_expanded(MySqlConnection myConnection, short school_year_as_of_fall, int? incidentId = null)
        {
            string state = Lic_Specs.GetABuildingSpecsByIndex(0).lic_State;
            return LoadDisciplineIncidents_District_expanded(myConnection, school_year_as_of_fall, state, incidentId);
        }

        /// <summary>
        /// Same steps and filters as LoadDisciplineIncidents_District; the only added column is the
        /// student's BirthDate as year-month-day, e.g. "2012-09-30".
        /// </summary>
        public static DataTable LoadDisciplineIncidents_District_expanded(MySqlConnection myConnection, short school_year_as_of_fall, string state, int? incidentId = null)
        {
            /*SQL to load incidents for the entire district*/
            string usrYear = String.Format("{0:00}{1:00}", school_year_as_of_fall % 100, (school_year_as_of_fall + 1) % 100); /*We want to use the current year to get building name, not last year*/
            string sTablename = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", usrYear);

            string display_state_student_id = "";
            string table_alias_prefix = ""; 
            string dStateIDColumn = DalmeVia.Utilities.getStateIDColumn(state, out table_alias_prefix);
            display_state_student_id = ", " + dStateIDColumn + " AS StateID ";

            string bTablename_current = SqlTableDefinitions_Thread_Safe.GetAYearTablename("static_buildings", usrYear);
            // Must be a boxed short in the session, as in the plain district loader.
            var numBuildings = (short)HttpContext.Current.Session["numOfZENRETIX_Buildings"];
            string bldg_field = "";
            string bldg_name_field = "";
            string sql = "";
            string stu_name_sql = ", CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS FullName ";
            string join_sql = "";

            /*Using ONE TRIP to gather the records, use String Format and Build query to run once, a UNION ALL query:*/
            for (short i = 0; i < numBuildings; i++)
            {
                int dbBldgNum = Convert.ToInt32(Lic_Specs.GetABuildingSpecsByIndex(i).lic_Number);
                string dbBldgName = Work.StringCleaner(Lic_Specs.GetABuildingSpecsByIndex(i).lic_Name.ToString());
                if (dbBldgNum != 0)
                {
                    string dTablename_candidate = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Discipline", usrYear, dbBldgNum);
                    if (SqlGenericFunctions.TableExists(dTablename_candidate))
                    {
                        if (sql.Length > 0) sql += " UNION ";
                        if (state == "NE")
                        {
                            /*Use the IncidentLocation on the Discpline record, which is where the incident occurred, NOT the BuildingNumber/SchoolId of the student's school of enrollment.*/
                            bldg_field = ", IFNULL(d.IncidentLocationSchoolId, 0) AS Building ";
                            bldg_name_field = ", IFNULL(sb.BuildingName, 'Not Specified')  AS BuildingName ";
                            join_sql = " LEFT JOIN " + bTablename_current + " sb ON sb.SchoolId = d.IncidentLocationSchoolId ";
                        }
                        else
                        {
                            bldg_field = ", " + dbBldgNum.ToString() + " AS Building ";
                            bldg_name_field = ", '" + dbBldgName + "' AS BuildingName ";
                        }
                        // The extra BirthDate column comes from the LEFT JOIN to Students, so it
                        // is NULL for incidents with no matching student.
                        sql = sql + "SELECT d.AutoSequenceID "
                                    + ", d.StuRefNum "
                                    + display_state_student_id
                                    + stu_name_sql
                                    + ",  s.Grade "
                                    + ", DATE_FORMAT(s.DateOfBirth, '%Y-%m-%d') AS BirthDate "
                                    + ", DATE_FORMAT(d.DateAndTime, '%c/%e/%Y') AS IncidentDate "
                                    + ", DATE_FORMAT(d.DateAndTime, '%H:%i') AS dTime "
                                    + ", d.ViolationCode "
                                    + ", ' ' AS ProblemBehavior "
                                    + ", d.ConsequenceCode1 "
                                    + ", ' ' AS Action1 "
                                    + ", d.ConsequenceCode2 "
                                    + ", ' ' AS Action2 "
                                    + ", d.BehaviorIncidentNumber "
                                    + ", CAST(d.BehaviorIncidentNumber AS UNSIGNED) AS IncidentID "
                                    + ", d.PerpetratorOrVictim"
                                    + ", d.UpdateDate "
                                    + ", " + usrYear + " AS Year "
                                    + ", " + dbBldgNum.ToString() + " AS DbBuilding "
                                    + bldg_field + bldg_name_field + " "
                                    + " FROM " + dTablename_candidate + " d "
                                    + " LEFT JOIN " + sTablename + " s ON s.StuRefNum = d.stuRefNum " + join_sql
                                    + table_alias_prefix + " WHERE d.BehaviorIncidentNumber IS NOT NULL "
                                                + "AND d.BehaviorIncidentNumber != '' "
                                    + ((incidentId != null) ? "AND d.BehaviorIncidentNumber = " + incidentId : "")
                                    + "";
                    }
                }
            }

            /*Execute SQL Query that returns students that belong to this school/building: */
            DataTable dt = new DataTable();
            if (sql.Length > 0)
            {
                dt = DataAccess_thread_safe.RunSqlQuerywithDataTable(sql + " ORDER BY BehaviorIncidentNumber, DbBuilding;", myConnection);
            }

            /*Now get global behavior and action lists*/

            /*Get lists for behaviors, actions, etc.*/

            for (short j = 0; j < numBuildings; j++)
            {
                // Per-building fill, identical to the plain loader: a row is filled only when its
                // Year equals usrYear and its DbBuilding equals this building.
                int dbBldgNum = Convert.ToInt32(Lic_Specs.GetABuildingSpecsByIndex(j).lic_Number);
                if (dbBldgNum != 0)
                {
                    if (SqlGenericFunctions.TableExists(SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Discipline", usrYear, dbBldgNum)))
                    {
                        string dTablename_old = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Consequences", usrYear, dbBldgNum);
                        string dListTablename_old = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Violations", usrYear, dbBldgNum);
                        /*The expanded behavior and action tables, if exists*/
                        string problem_behavior_table = "";
                        string behavior_code_field = "";
                        string behavior_description_field = "";
                        string behavior_where_clause = "";
                        string behavior_and_clause = "";
                        string default_behavior = "";
                        GetBehaviorTableAndFieldNames(state, school_year_as_of_fall, out problem_behavior_table, out behavior_code_field, out behavior_description_field, out behavior_where_clause, out behavior_and_clause, out default_behavior, "");

                        string action_table = "";
                        string action_code_field = "";
                        string action_description_field = "";
                        string action_where_clause = "";
                        string action_and_clause = "";
                        GetActionTableAndFieldNames(state, school_year_as_of_fall, out action_table, out action_code_field, out action_description_field, out action_where_clause, out action_and_clause, "");
                        // Behavior lookup for this building: year-filtered state codes plus the
                        // building's own Violations rows.
                        DataTable dtBehaviors = DataAccess.RunSqlQuerywithDataTable("SELECT " + behavior_code_field + " AS dvalue , " + behavior_description_field + " AS dtext " 
                                    + " FROM " + problem_behavior_table + " " + behavior_where_clause + " " 
                                    + " UNION " +
                                    " SELECT ViolationNumber AS dvalue , Violation as dtext  FROM " + dListTablename_old + "  WHERE Violation <> '';");

                        DataTable dtActions = DataAccess.RunSqlQuerywithDataTable("SELECT " + action_code_field + " AS dvalue , " + action_description_field + " AS dtext " 
                                    + " FROM " + action_table + " "
                                    + " WHERE " + action_code_field + " <> '' AND " + action_code_field + " <> '0' " + action_and_clause + " " 
                                    + " UNION " 
                                    + " SELECT ConsequenceNumber AS dvalue , Consequence as dtext "
                                    + " FROM " + dTablename_old + " "
                                    + " WHERE Consequence <> '' AND Consequence <> '0';");

                        for (int i = 0; i < dt.Rows.Count; i++)
                        {
                            string incident_year = dt.Rows[i]["Year"].ToString();
                            string perp_or_victim = dt.Rows[i]["PerpetratorOrVictim"].ToString();
                            int school_building_id = Convert.ToInt32(dt.Rows[i]["Building"]);
                            int incident_db_bldg_num = Convert.ToInt32(dt.Rows[i]["DbBuilding"]);

                            /*Check incident year in case the tables are such that some incidents refer to previous years.*/
                            if (incident_year == usrYear)
                            {
                                if (incident_db_bldg_num == dbBldgNum)
                                {
                                    if (perp_or_victim != "V")
                                    {
                                        string problem_behavior_predicate = "dvalue = " + dt.Rows[i]["ViolationCode"].ToString();
                                        if ((state == "NE") || (state == "WI") || (state == "MN"))
                                        {
                                            problem_behavior_predicate = "dvalue = '" + dt.Rows[i]["ViolationCode"].ToString() + "'";
                                        }
                                        DataRow[] foundRows = dtBehaviors.Select(problem_behavior_predicate);
                                        if (foundRows.Length != 0)
                                        {
                                            dt.Rows[i]["ProblemBehavior"] = foundRows[0]["dtext"].ToString().ToString();
                                        }
                                    }
                                    string action_1_predicate = "dvalue = " + dt.Rows[i]["ConsequenceCode1"].ToString();
                                    if ((state == "NE") || (state == "WI") || (state == "MN"))
                                    {
                                        action_1_predicate = "dvalue = '" + dt.Rows[i]["ConsequenceCode1"].ToString() + "'";
                                    }
                                    DataRow[] foundRows2 = dtActions.Select(action_1_predicate);
                                    if (foundRows2.Length != 0)
                                    {
                                        // being problem action 1
                                        dt.Rows[i]["Action1"] = foundRows2[0]["dtext"].ToString();
                                    }
                                    string action_2_predicate = "dvalue = " + dt.Rows[i]["ConsequenceCode2"].ToString();
                                    if ((state == "NE") || (state == "WI") || (state == "MN"))
                                    {
                                        action_2_predicate = "dvalue = '" + dt.Rows[i]["ConsequenceCode2"].ToString() + "'";
                                    }
                                    DataRow[] foundRows3 = dtActions.Select(action_2_predicate);
                                    if (foundRows3.Length != 0)
                                    {
                                        dt.Rows[i]["Action2"] = foundRows3[0]["dtext"].ToString();
                                    }
                                }
                            }

                        }
                    }
                }
            }
            /*Now sort it because the Union All will mess it up*/
            dt = new DataView(dt) { Sort = "IncidentID, Building, FullName" }.ToTable();
            return dt;
        } //  end of LoadDisciplineIncidents_District_expanded
        
        /// <summary>
        /// Reads one comment for a discipline row, keyed by student, building, year text, row id
        /// and comment type, all compared as quoted strings. A null or empty student number returns
        /// "" without a query, and so do zero or several matching rows: the value is returned only
        /// when exactly one row matches.
        /// </summary>
        public static string GetDisciplineRecordComment(string stu_ref_num, string db_building_number, string yearXXYY, string discipline_record_autosequence_id, string comment_type)
        {
            string tName = "DisciplineRecordComments";
            string results = "";
            if (!String.IsNullOrEmpty(stu_ref_num))
            { 
                DataTable dtComment = DataAccess.RunSqlQuerywithDataTable("SELECT Comment"
                            + " FROM " + tName + " "
                            + " WHERE StuRefNum='" + EscapeSqlValue(stu_ref_num) + "' "
                            + "AND DbBuildingNumber = '" + EscapeSqlValue(db_building_number) + "' "
                            + "AND YearXXYY = '" + EscapeSqlValue(yearXXYY) + "' " 
                            + "AND DisciplineAutoSequenceID='" + EscapeSqlValue(discipline_record_autosequence_id) + "' "
                            + "AND CommentType='" + EscapeSqlValue(comment_type) + "'; ");

                if (dtComment.Rows.Count == 1)
                {
                    results = dtComment.Rows[0]["Comment"].ToString();
                }
            } 
            return results;
        }

        /// <summary>
        /// Deletes comments for one discipline row. An empty comment_type drops the type filter, so
        /// every comment type for that row goes; the statement then ends right after the
        /// DisciplineAutoSequenceID test. A null comment_type is not equal to "", so it becomes
        /// CommentType='' and deletes only comments stored with an empty type.
        /// </summary>
        public static void DeleteDisciplineRecordComment(string stu_ref_num, string db_building_number, string yearXXYY, string discipline_record_autosequence_id, string comment_type)
        {
            string optional_comment_type_filter_statement = ";";
            if (comment_type != "") optional_comment_type_filter_statement = " " +
                                                                        "AND " +
                                                                    "CommentType='" + EscapeSqlValue(comment_type) + "'; ";
            string tName = "DisciplineRecordComments";
            DataAccess.RunNonQueryTransaction("DELETE FROM " + tName + " "
                                                        + "WHERE StuRefNum='" + EscapeSqlValue(stu_ref_num) + "' "
                                                        + "AND DbBuildingNumber = '" + EscapeSqlValue(db_building_number) + "' "
                                                        + "AND YearXXYY = '" + EscapeSqlValue(yearXXYY) + "' "
                                                        + "AND DisciplineAutoSequenceID='" + EscapeSqlValue(discipline_record_autosequence_id) + "' "
                                                        + optional_comment_type_filter_statement);
        }

        /// <summary>
        /// Overwrites Comment, UpdateUserName and UpdateDate on every row matching all five keys.
        /// If none match, nothing changes and no row is created; InsertDisciplineRecordComment is
        /// the method that adds one.
        /// </summary>
        public static void UpdateDisciplineRecordComment(string stu_ref_num, string db_building_number, string yearXXYY, string discipline_record_autosequence_id, string comment_type, string zenretix_user, string comment)
        {
            string tName = "DisciplineRecordComments";
            DataAccess.RunNonQueryTransaction("UPDATE " + tName + " "
                                                        + "SET Comment='" + EscapeSqlValue(comment) + "', UpdateUserName='" + EscapeSqlValue(zenretix_user) + "', UpdateDate=NOW() "
                                                        + "WHERE StuRefNum='" + EscapeSqlValue(stu_ref_num) + "' "
                                                        + "AND DbBuildingNumber = '" + EscapeSqlValue(db_building_number) + "' "
                                                        + "AND YearXXYY = '" + EscapeSqlValue(yearXXYY) + "' "
                                                        + "AND DisciplineAutoSequenceID='" + EscapeSqlValue(discipline_record_autosequence_id) + "' "
                                                        + "AND CommentType='" + EscapeSqlValue(comment_type) + "'; ");
        }

        /// <summary>
        /// Adds a comment row stamped with NOW(). Nothing here checks for an existing row with the
        /// same keys; if two are stored, GetDisciplineRecordComment returns "" for those keys
        /// because it needs exactly one match.
        /// </summary>
        public static void InsertDisciplineRecordComment(string stu_ref_num, string db_building_number, string yearXXYY, string discipline_record_autosequence_id, string comment_type, string zenretix_user, string comment)
        {
            string tName = "DisciplineRecordComments";
            DataAccess.RunNonQueryTransaction("INSERT INTO " + tName + " (StuRefNum, DbBuildingNumber, YearXXYY, DisciplineAutoSequenceID, CommentType, Comment, UpdateUserName, UpdateDate) VALUES "
                                                        + "('" + EscapeSqlValue(stu_ref_num) + "' , '" + EscapeSqlValue(db_building_number) + "' , '" + EscapeSqlValue(yearXXYY) + "' , '" + EscapeSqlValue(discipline_record_autosequence_id) + "' , "
                                                            + "'" + EscapeSqlValue(comment_type) + "' , '" + EscapeSqlValue(comment) + "' , "
                                                            + "'" + EscapeSqlValue(zenretix_user) + "' , NOW()); ");
        }


        /// <summary>
        /// Builds the app-relative edit page path from the state. Examples: MN 2024 gives
        /// "~/Discipline_Edit_Student_Records_MN.aspx", MN 2025 gives the MN_DIRS page, and an
        /// unlisted state such as TX, or a null state, gives the XX page.
        /// </summary>
        public static string GetDisciplineRedirect(string state, short school_year_as_of_fall)
        {
            string disc_record_redirect_pg = "~/Discipline_Edit_Student_Records_";
            switch (state)
            {
                // KS and MO have their own pages here even though the table helpers send them to
                // the fallback tables.
                case "WI":
                    disc_record_redirect_pg += "WI.aspx";
                    break;
                case "IA":
                    disc_record_redirect_pg += "IA.aspx";
                    break;
                case "NE":
                    disc_record_redirect_pg += "NE.aspx";
                    break;
                case "KS":
                    disc_record_redirect_pg += "KS.aspx";
                    break;
                case "MO":
                    disc_record_redirect_pg += "MO.aspx";
                    break;
                case "MN":
                    if (school_year_as_of_fall < 2025)
                    {
                        disc_record_redirect_pg += "MN.aspx";
                    }
                    else
                    {
                        disc_record_redirect_pg += "MN_DIRS.aspx";
                    }
                    break;
                default:
                    disc_record_redirect_pg += "XX.aspx";
                    break;
            }
            return disc_record_redirect_pg;
        }

        /// <summary>
        /// Same MN-from-2025 test the table helpers use to choose the DIRS tables, and the same one
        /// GetDisciplineRedirect uses for the MN_DIRS page.
        /// </summary>
        public static bool IsRalsavioDIRS(string state, short school_year_as_of_fall)
        {
            return ((state == "MN") && (school_year_as_of_fall >= 2025));
        }

        /// <summary>
        /// True only for IA, MN and NE; WI, XX, any other code and null all give false. The test is
        /// case-sensitive, so "ia" is false.
        /// </summary>
        public static bool IsVictimOrPerpetratorState(string state)
        {
            bool results = false;
            switch (state)
            {
                case "IA":
                    results = true;
                    break;
                case "MN":
                    results = true;
                    break;
                case "NE":
                    results = true;
                    break;
                case "WI":
                    results = false;
                    break;
                case "XX":
                    results = false;
                    break;
                default:
                    results = false;
                    break;
            }
            return results;
        }

        /// <summary>
        /// Checks that a behavior code exists in the state's behavior table and is not 0. Unlike
        /// IsInterestingDisciplineRecordForStateReporting this also covers IA. An unlisted state or
        /// blank code returns false without a query; a null behavior throws, since Trim is called
        /// on it.
        /// </summary>
        public static bool IsStateReportableDisciplineProblemBehavior(string behavior, string state)
        {

            bool results = false;

            string behavior_table = "";

            switch (state)
            {
                case "MN":
                    behavior_table = "static_discipline_behavior_dirs_mn";
                    break;
                case "NE":
                    behavior_table = "static_discipline_behavior_ralvobex";
                    break;
                case "WI":
                    behavior_table = "static_discipline_behavior_ralvobex_wi";
                    break;
                case "IA":
                    behavior_table = "static_discipline_problem_behavior";
                    break;
                default:
                    break;
            }

            // Only the emptiness test trims; the query uses the value as passed.
            if ((behavior_table.Trim() != "") && (behavior.Trim() != ""))
            {
                DataTable dtBehavior = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT BehaviorCode, BehaviorDescription FROM " + behavior_table + " WHERE BehaviorCode = '" + EscapeSqlValue(behavior) + "' AND BehaviorCode != 0;");

                results = (dtBehavior.Rows.Count > 0); //If the rows are zero, then the incident is noninteresting
            }

            return results;
        }

        /// <summary>
        /// Action counterpart: IA uses static_discipline_action_taken, MN, NE and WI their own
        /// tables, and other states return false without a query. A null action throws on Trim.
        /// </summary>
        public static bool IsStateReportableDisciplineAction(string action, string state)
        {

            bool results = false;

            string action_table = "";

            switch (state)
            {
                case "MN":
                    action_table = "static_discipline_action_dirs_mn";
                    break;
                case "NE":
                    action_table = "static_discipline_action_ralvobex";
                    break;
                case "WI":
                    action_table = "static_discipline_action_ralvobex_wi";
                    break;
                case "IA":
                    action_table = "static_discipline_action_taken";
                    break;
                default:
                    break;
            }

            // Only the emptiness test trims; the escaped value goes into the query as passed.
            if ((action_table.Trim() != "") && (action.Trim() != ""))
            {
                DataTable dtAction = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT ActionCode, ActionDescription FROM " + action_table + " WHERE ActionCode = '" + EscapeSqlValue(action) + "' AND ActionCode != 0;");

                results = (dtAction.Rows.Count > 0); //If the rows are zero, then the incident is noninteresting
            }

            return results;
        }

        /// <summary>
        /// True for 14 exact codes and false for everything else, including the same digits with
        /// spaces or leading zeros, such as " 1003" or "01003". The cases are listed out of numeric
        /// order, so scan the whole switch before adding or removing one.
        /// </summary>
        public static bool ShowFieldsForAppropriateBehaviors_IA(string behavior)
        {
            bool results = false;
            switch (behavior)
            {
                case "1003":
                    results = true;
                    break;
                case "1023":
                    results = true;
                    break;
                case "1033":
                    results = true;
                    break;
                case "1004":
                    results = true;
                    break;
                case "1014":
                    results = true;
                    break;
                case "1024":
                    results = true;
                    break;
                case "1005":
                    results = true;
                    break;
                case "1018":
                    results = true;
                    break;
                case "1019":
                    results = true;
                    break;
                case "1020":
                    results = true;
                    break;
                case "1021":
                    results = true;
                    break;
                case "1022":
                    results = true;
                    break;
                case "1032":
                    results = true;
                    break;
                case "1026":
                    results = true;
                    break;
                default:
                    break;
            }
            return results;
        }
    }
}
