/*
 * Reads a delimited text file and writes its records into MySQL student, contact, phone, bus and
 * contact-reference tables from an ASP.NET page. ImportRecords splits the text into lines and then
 * fields. It maps each field through a mappings DataTable into a "column=value" phrase for one
 * table and one record, with FormatFieldForSqlInsert producing the value text. The page's
 * manipulation-type and table-selection dropdowns then choose the next step: either UPDATEs keyed
 * by an existing key-link column, or creating blank rows first and filling them with UPDATEs. For
 * inserts, BuildListOfSturefnums, BuildListOfFamrefnums and BuildListOfStudentIds generate the new
 * keys by probing the database and stepping past numbers handed out earlier in the same call.
 * Records are matched by position: the nth non-empty line, the nth phrase slot in each table list
 * and the nth generated key belong to the same record.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using MySql.Data;
using MySql.Data.MySqlClient;
using MySql.Data.Common;
using Telerik.Web.UI;
using Ionic.Zip;
using TelmeLio;
using ZENRETIXUtilities;
using ZENRETIXDistrict;
using NorleTro;
using ZENRETIXStaff;
using ZENRETIXSchedule;
using JMCSTAARSTest;
using JMCSTAARSTestPDF;
using ZENRETIXTestDefs;
using ZENRETIXCourse;
using ZENRETIXLogin;
using ZENRETIXEmailNotification;
using ZENRETIXAlarm;
using ZENRETIXMessages;

public partial class Utilities_import_from_text_file : System.Web.UI.Page
{
    // Returns the number of records that were updated.
    protected int ImportRecords(string file_as_string, string line_endings, string field_delimiter, DataTable dt_field_mappings, Int16 number_of_secondary_field_groups)
    {
        // Running total of what ExecuteChangeOrSaveSyntax returns for each statement; this total
        // is the method's return value.
        int number_of_statements_executed = 0;
        // Out flags from GetNextString; the field loop below ends one pass after
        // first_time_through_a_string comes back true.
        bool first_time_through_lines, first_time_through_a_string, first_time_through_two_strings;
        // Branch selection further down compares the dropdown's text to these names exactly, so
        // the year-specific names must match the dropdown entries character for character.
        string sStudentsTable = SqlTableDefinitions.GetAYearTablename("Students");
        string sStuContactRefOtherTable = "StuContactRefOther";
        string sStuBusTable = SqlTableDefinitions.GetAYearTablename("studentbusinfo");
        string sStuContactRefTable = "StuContactRef";
        string sContactsTable = "Contacts";
        string sContactsPhonesTable = "ContactsPhones";

        // Create the primary table lists of parameters.
        // They are indexed in the order created in BuildListOfPrimaryTablesToUpdate.
        List<string> list_of_primary_tables_to_update = BuildListOfPrimaryTablesToUpdate(dt_field_mappings);
        // Indexed as [table][record]: the outer position follows list_of_primary_tables_to_update
        // and the inner position is the record number.
        List<List<string>> lsl_of_field_phrases = new List<List<string>>();
        for (Int16 i_counter = 0; i_counter < list_of_primary_tables_to_update.Count; i_counter++)
        {
            // Each inner list starts empty and gains one slot for every non-empty line read.
            lsl_of_field_phrases.Add(new List<string>());   // This is the list for one table.
        }
        // One list of secondary field phrases per record.
        List<List<string>> llsl_of_secondary_field_phrases = new List<List<string>>();
        // One formatted value for each non-empty field mapped to a GRADE column;
        // BuildListOfStudentIds uses these per record only when their count equals the record
        // count.
        List<string> ls_passed_grades = new List<string>();
        // Filled by AddKeyFieldToList; the update branch walks this list and uses each position as
        // the record index into the phrase lists, so it assumes exactly one key per record.
        List<string> ls_field_keys = new List<string>();

        // Offset into the whole file text, advanced by GetNextString as each line is read.
        int file_position = 0;
        // The result of this first read is overwritten by the next call, so the file's first line
        // is consumed and never imported.
        string one_line = GetNextString(file_as_string, line_endings, ref file_position, out first_time_through_lines);
        one_line = GetNextString(file_as_string, line_endings, ref file_position, out first_time_through_lines);  // First time through is for field headers.
        // Counts only non-empty lines; in insert mode this decides how many keys are generated.
        int number_of_records_found = 0;
        // Continues while text remains even if the current line is blank, so blank lines inside
        // the file are skipped without ending the import.
        while ((one_line.Length > 0 || file_position < file_as_string.Length))
        {
            // A blank line creates no phrase slots and is not counted, so it does not shift record
            // positions.
            if (one_line.Length > 0)
            {
                // The phrase slots added next make every table list, and the secondary list,
                // exactly number_of_records_found long.
                number_of_records_found++;
                // Create the update statement holders.
                for (Int16 i_counter = 0; i_counter < list_of_primary_tables_to_update.Count; i_counter++)
                {
                    // A slot is added for every table even when this record has no field for it; a
                    // slot left empty later means no UPDATE for that table and record.
                    lsl_of_field_phrases[i_counter].Add("");
                }
                // Pre-sizes this record's secondary list to number_of_secondary_field_groups so
                // the group index from HowIsTableFieldLinked can be used directly.
                llsl_of_secondary_field_phrases.Add(new List<string>());
                for (Int16 i_counter = 0; i_counter < number_of_secondary_field_groups; i_counter++)
                {
                    // Each group starts as an empty phrase; a group still empty at the end
                    // produces no phone row.
                    llsl_of_secondary_field_phrases[llsl_of_secondary_field_phrases.Count - 1].Add("");
                }

                // Restarts at the beginning of each line, because fields are read from one_line
                // and not from the whole file.
                int file_position2 = 0;
                string one_field = GetNextString(one_line, field_delimiter, ref file_position2, out first_time_through_a_string);
                // The field's position in the line is used both as a row index into
                // dt_field_mappings and, plus one, as the FILE_ORDER to look up, so mapping rows
                // must be in file column order. For example, the third field uses row 2 and
                // FILE_ORDER 3.
                Int16 i_field = 0;
                Int16 i_secondary_field = 0;
                string s_passed_grade = "";
                // Starts false so the loop runs at least once, even for a line that holds a single
                // field.
                first_time_through_two_strings = false;
                while (first_time_through_two_strings == false)
                {
                    // An empty field adds nothing, so that column is left out of the SET and keeps
                    // its stored value; i_field still advances below, so later fields stay aligned
                    // with their mappings.
                    if (one_field.Length > 0)
                    {
                        // dt_field_mappings needs a row for every field position reached,
                        // including empty ones, because it is indexed by i_field.
                        string s_file_field = Convert.ToString(dt_field_mappings.Rows[i_field]["FILE_COLUMN"]);
                        string s_column_name = Convert.ToString(dt_field_mappings.Rows[i_field]["COLUMN_NAME"]);
                        string s_table_name = Convert.ToString(dt_field_mappings.Rows[i_field]["TABLE_NAME"]);
                        Int16 i_primary_pos;
                        // Mode 1 sends the field to a primary-table phrase. Otherwise mode 2 sends
                        // it to the secondary group returned in i_secondary_field. A field
                        // matching neither is only checked for GRADE below.
                        if (HowIsTableFieldLinked(s_file_field, dt_field_mappings.Rows[i_field], 1, out i_secondary_field))
                        {
                            // A field whose table is not in the primary list is dropped without
                            // notice.
                            if (GetPrimaryTableListIndex(list_of_primary_tables_to_update, s_table_name, out i_primary_pos))
                            {
                                // A field that AddKeyFieldToList takes as the record's key
                                // (returns true) is left out of the SET phrase.
                                if (AddKeyFieldToList(one_field, dt_field_mappings, i_field, ref ls_field_keys) == false)
                                {
                                    // Adds the separator only after an earlier assignment, so
                                    // "FirstName='Ann'" followed by LastName becomes
                                    // "FirstName='Ann',LastName='Lee'".
                                    if (lsl_of_field_phrases[i_primary_pos][lsl_of_field_phrases[i_primary_pos].Count - 1].Length > 0)
                                    {
                                        lsl_of_field_phrases[i_primary_pos][lsl_of_field_phrases[i_primary_pos].Count - 1] += ",";
                                    }
                                    // Count - 1 is always the slot added for the current line.
                                    lsl_of_field_phrases[i_primary_pos][lsl_of_field_phrases[i_primary_pos].Count - 1] += s_column_name + "=" + FormatFieldForSqlInsert(dt_field_mappings, one_field, Convert.ToInt16(i_field + 1));
                                }
                            }
                        }
                        else if (HowIsTableFieldLinked(s_file_field, dt_field_mappings.Rows[i_field], 2, out i_secondary_field))
                        {
                            // The key check happens here too, so a key column in a secondary group
                            // is also kept out of its phrase.
                            if (AddKeyFieldToList(one_field, dt_field_mappings, i_field, ref ls_field_keys) == false)
                            {
                                if (llsl_of_secondary_field_phrases[llsl_of_secondary_field_phrases.Count - 1][i_secondary_field].Length > 0)
                                {
                                    // Then there is at least one value in the string isn't blank, so add the comma needed to make multiple updates run.
                                    llsl_of_secondary_field_phrases[llsl_of_secondary_field_phrases.Count - 1][i_secondary_field] += ",";
                                }
                                // Assignments for the same group are joined into one SET list,
                                // which later becomes one UPDATE against one phone row.
                                llsl_of_secondary_field_phrases[llsl_of_secondary_field_phrases.Count - 1][i_secondary_field] += s_column_name + "=" + FormatFieldForSqlInsert(dt_field_mappings, one_field, Convert.ToInt16(i_field + 1));
                            }
                        }

                        // Matched by column name alone, ignoring case and table, and regardless of
                        // whether the field was routed above.
                        if (s_column_name.ToUpper().Equals("GRADE"))
                        {
                            // Stored already formatted, so a text-typed grade keeps its quotes and
                            // can be placed straight into BuildListOfStudentIds' WHERE clause.
                            s_passed_grade = FormatFieldForSqlInsert(dt_field_mappings, one_field, Convert.ToInt16(i_field + 1));
                            ls_passed_grades.Add(s_passed_grade);
                        }
                    }

                    // Copies the flag before reading again, so the field that came back with the
                    // flag set is still processed and the loop then exits.
                    first_time_through_two_strings = first_time_through_a_string;
                    // Reads the next field for the following pass; its flag is copied only after
                    // that field has been processed.
                    one_field = GetNextString(one_line, field_delimiter, ref file_position2, out first_time_through_a_string);
                    // Advances even for empty fields so positions keep matching the mapping rows.
                    i_field++;
                }
            }

            // Get next line.
            one_line = GetNextString(file_as_string, line_endings, ref file_position, out first_time_through_lines);
        }

        // Now update SQL databases.
        if (ddl_manipulation_type.SelectedValue == "U")
        {
            // Figure out the key lin db name and key lin table name.
            string key_link_db = "";
            // If several mapping rows are marked KEY_LINK_USED, the last one wins, because the
            // loop keeps overwriting these two values.
            string key_link_field = "";
            for (Int16 i_counter = 0; i_counter < dt_field_mappings.Rows.Count; i_counter++)
            {
                // key_link_db is the table that holds the key column; it is used below as the stu
                // side of the joins.
                if (Convert.ToString(dt_field_mappings.Rows[i_counter]["KEY_LINK"]).Equals(KEY_LINK_USED))
                {
                    // Then this value is the key_link.
                    key_link_db = Convert.ToString(dt_field_mappings.Rows[i_counter]["TABLE_NAME"]);
                    key_link_field = Convert.ToString(dt_field_mappings.Rows[i_counter]["COLUMN_NAME"]);
                }
            }

            // Now run the update based on ddl_table_selection.
            if (ddl_table_selection.SelectedItem.Text.Equals(sStudentsTable))
            {
                Int16 i_primary_pos;
                if (GetPrimaryTableListIndex(list_of_primary_tables_to_update, sStudentsTable, out i_primary_pos))
                {
                    // Key i and phrase slot i describe the same record. A record whose phrase is
                    // empty, meaning it only carried its key, gets no statement.
                    for (int i_counter = 0; i_counter < ls_field_keys.Count; i_counter++)
                    {
                        if (lsl_of_field_phrases[i_primary_pos][i_counter].Length > 0)
                        {
                            string s_key_value = ls_field_keys[i_counter];
                            // Produces for example "UPDATE <students> SET FirstName='Ann' WHERE
                            // <key column>=<key value>;", with the key text inserted as
                            // AddKeyFieldToList stored it.
                            string s_mysql = "UPDATE " + sStudentsTable + " SET " + lsl_of_field_phrases[i_primary_pos][i_counter] +
                                " WHERE " + key_link_field + "=" + s_key_value + ";";
                            int i_result = ExecuteChangeOrSaveSyntax(s_mysql);
                            number_of_statements_executed += i_result;
                        }
                    }
                }
            }
            else if (ddl_table_selection.SelectedItem.Text.Equals(sStudentsTable + " and " + sStuContactRefOtherTable))
            {
                // First updates the student row itself, then the related rows reached through
                // StuRefNum.
                Int16 i_primary_pos;
                if (GetPrimaryTableListIndex(list_of_primary_tables_to_update, sStudentsTable, out i_primary_pos))
                {
                    for (int i_counter = 0; i_counter < ls_field_keys.Count; i_counter++)
                    {
                        if (lsl_of_field_phrases[i_primary_pos][i_counter].Length > 0)
                        {
                            string s_key_value = ls_field_keys[i_counter];
                            string s_mysql = "UPDATE " + sStudentsTable + " SET " + lsl_of_field_phrases[i_primary_pos][i_counter] +
                                " WHERE " + key_link_field + "=" + s_key_value + ";";
                            int i_result = ExecuteChangeOrSaveSyntax(s_mysql);
                            number_of_statements_executed += i_result;
                        }
                    }
                }

                // Reuses i_primary_pos; it now points at the StuContactRefOther phrase list.
                if (GetPrimaryTableListIndex(list_of_primary_tables_to_update, sStuContactRefOtherTable, out i_primary_pos))
                {
                    for (int i_counter = 0; i_counter < ls_field_keys.Count; i_counter++)
                    {
                        if (lsl_of_field_phrases[i_primary_pos][i_counter].Length > 0)
                        {
                            string s_key_value = ls_field_keys[i_counter];
                            // The secondary table has no key-link column, so it is joined to the
                            // key table on StuRefNum and filtered on the key table's column.
                            string s_mysql = "UPDATE " + sStuContactRefOtherTable + " sec" +
                                " INNER JOIN " + key_link_db + " stu" +
                                " ON stu.StuRefNum=sec.StuRefNum" +
                                " SET " + lsl_of_field_phrases[i_primary_pos][i_counter] +
                                " WHERE stu." + key_link_field + "=" + s_key_value + ";";
                            int i_result = ExecuteChangeOrSaveSyntax(s_mysql);
                            number_of_statements_executed += i_result;
                        }
                    }
                }
            }
            else if (ddl_table_selection.SelectedItem.Text.Equals(sStudentsTable + " and " + sStuBusTable))
            {
                Int16 i_primary_pos;
                if (GetPrimaryTableListIndex(list_of_primary_tables_to_update, sStudentsTable, out i_primary_pos))
                {
                    for (int i_counter = 0; i_counter < ls_field_keys.Count; i_counter++)
                    {
                        if (lsl_of_field_phrases[i_primary_pos][i_counter].Length > 0)
                        {
                            string s_key_value = ls_field_keys[i_counter];
                            string s_mysql = "UPDATE " + sStudentsTable + " SET " + lsl_of_field_phrases[i_primary_pos][i_counter] +
                                " WHERE " + key_link_field + "=" + s_key_value + ";";
                            int i_result = ExecuteChangeOrSaveSyntax(s_mysql);
                            number_of_statements_executed += i_result;
                        }
                    }
                }

                // Collects the StuRefNums of keyed students who have no bus row yet, and
                // CreateStudentBusRecords adds those rows. An UPDATE through the INNER JOIN only
                // changes rows that already exist, so this must run before the bus updates.
                List<long> llist_stu_ref_nums = new List<long>();
                WhichStudentsMissingBusRecord(key_link_field, ls_field_keys, ref llist_stu_ref_nums);
                CreateStudentBusRecords(llist_stu_ref_nums);

                if (GetPrimaryTableListIndex(list_of_primary_tables_to_update, sStuBusTable, out i_primary_pos))
                {
                    for (int i_counter = 0; i_counter < ls_field_keys.Count; i_counter++)
                    {
                        if (lsl_of_field_phrases[i_primary_pos][i_counter].Length > 0)
                        {
                            string s_key_value = ls_field_keys[i_counter];
                            // Same join pattern as the StuContactRefOther branch, applied to the
                            // year-specific bus table.
                            string s_mysql = "UPDATE " + sStuBusTable + " sec" +
                                " INNER JOIN " + key_link_db + " stu" +
                                " ON stu.StuRefNum=sec.StuRefNum" +
                                " SET " + lsl_of_field_phrases[i_primary_pos][i_counter] +
                                " WHERE stu." + key_link_field + "=" + s_key_value + ";";
                            int i_result = ExecuteChangeOrSaveSyntax(s_mysql);
                            number_of_statements_executed += i_result;
                        }
                    }
                }
            }
        }
        else if (ddl_manipulation_type.SelectedValue == "I")
        {
            // This is insert.
            if (ddl_table_selection.SelectedItem.Text.Equals(sStudentsTable))
            {
                // Determine what studentids need to be used.
                List<long> llist_sturefnums = BuildListOfSturefnums(number_of_records_found);
                // Generated with the same count as the records, so position i in each key list
                // matches phrase slot i.
                List<long> llist_stuids = BuildListOfStudentIds(number_of_records_found, ls_passed_grades);
                
                // The blank-row creation routine is chosen from lic_State of the current building;
                // values matching none of the listed ones use the _XX routine.
                if (Lic_Specs.CurrentBuildingSpecs().lic_State.Equals("MN"))
                {
                    CreateNewStudents_MN(llist_sturefnums, llist_stuids); // 1-Sep-2019, Add version specific to state.
                }
                else if (Lic_Specs.CurrentBuildingSpecs().lic_State.Equals("IA"))
                {
                    CreateNewStudents_IA(llist_sturefnums, llist_stuids); // 1-Sep-2019, Add version specific to state.
                }
                else if (Lic_Specs.CurrentBuildingSpecs().lic_State.Equals("WI"))
                {
                    CreateNewStudents_WI(llist_sturefnums, llist_stuids); // 19-Oct-2021, Add WI.
                }
                else if (Lic_Specs.CurrentBuildingSpecs().lic_State.Equals("NE"))
                {
                    CreateNewStudents_NE(llist_sturefnums, llist_stuids); // 20-Jul-2022, Add NE.
                }
                else // Generic with no state integrations.
                {
                    CreateNewStudents_XX(llist_sturefnums, llist_stuids); // 1-Sep-2019, Add version specific to state.
                }

                Int16 i_primary_pos;
                if (GetPrimaryTableListIndex(list_of_primary_tables_to_update, sStudentsTable, out i_primary_pos))
                {
                    // Rows are created for every record, but only records with a non-empty phrase
                    // get an UPDATE, so a record with no student fields leaves a row holding only
                    // its keys.
                    for (int i_counter = 0; i_counter < lsl_of_field_phrases[i_primary_pos].Count; i_counter++)
                    {
                        if (lsl_of_field_phrases[i_primary_pos][i_counter].Length > 0)
                        {
                            // Phrase lists and key lists both have number_of_records_found
                            // entries, so this index is always in range.
                            long i_sturefnum = llist_sturefnums[i_counter];
                            string s_mysql = "UPDATE " + sStudentsTable + " SET " + lsl_of_field_phrases[i_primary_pos][i_counter] +
                                " WHERE StuRefNum=" + i_sturefnum.ToString() + ";";
                            int i_result = ExecuteChangeOrSaveSyntax(s_mysql);
                            number_of_statements_executed += i_result;                            
                        }
                    }
                }
            }
            else if (ddl_table_selection.SelectedItem.Text.Equals(sContactsTable))
            {
                // Determine what famrefnums need to be used.
                List<long> llist_famrefnums = BuildListOfFamrefnums(number_of_records_found);
                // Creates empty Contacts rows for the new FamRefNums before the UPDATEs below
                // target them.
                CreateNewContacts(llist_famrefnums);

                Int16 i_primary_pos;
                if (GetPrimaryTableListIndex(list_of_primary_tables_to_update, sContactsTable, out i_primary_pos))
                {
                    for (int i_counter = 0; i_counter < lsl_of_field_phrases[i_primary_pos].Count; i_counter++)
                    {
                        if (lsl_of_field_phrases[i_primary_pos][i_counter].Length > 0)
                        {
                            long i_famrefnum = llist_famrefnums[i_counter];
                            string s_mysql = "UPDATE " + sContactsTable + " SET " + lsl_of_field_phrases[i_primary_pos][i_counter] +
                                " WHERE FamRefNum=" + i_famrefnum.ToString() + ";";
                            int i_result = ExecuteChangeOrSaveSyntax(s_mysql);
                            number_of_statements_executed += i_result;
                        }
                    }
                }
            }
            else if (ddl_table_selection.SelectedItem.Text.Equals(sContactsTable + " and " + sContactsPhonesTable))
            {
                // Determine what famrefnums need to be used.
                List<long> llist_famrefnums = BuildListOfFamrefnums(number_of_records_found);
                // Contacts and their phones share the FamRefNums generated here.
                CreateNewContacts(llist_famrefnums);

                Int16 i_primary_pos;
                if (GetPrimaryTableListIndex(list_of_primary_tables_to_update, sContactsTable, out i_primary_pos))
                {
                    for (int i_counter = 0; i_counter < lsl_of_field_phrases[i_primary_pos].Count; i_counter++)
                    {
                        if (lsl_of_field_phrases[i_primary_pos][i_counter].Length > 0)
                        {
                            long i_famrefnum = llist_famrefnums[i_counter];
                            string s_mysql = "UPDATE " + sContactsTable + " SET " + lsl_of_field_phrases[i_primary_pos][i_counter] +
                                " WHERE FamRefNum=" + i_famrefnum.ToString() + ";";
                            int i_result = ExecuteChangeOrSaveSyntax(s_mysql);
                            number_of_statements_executed += i_result;

                            // Now insert contact phone numbers.
                            for (Int16 i_contact_counter = 0; i_contact_counter < llsl_of_secondary_field_phrases[i_counter].Count(); i_contact_counter++)
                            {
                                if (llsl_of_secondary_field_phrases[i_counter][i_contact_counter].Length > 0)
                                {
                                    // Creates the phone row only for groups that have data, so IDs
                                    // can skip numbers, for example 1 and 3 when group 1 is empty.
                                    CreateNewContactPhoneNumber(i_famrefnum, Convert.ToInt16(i_contact_counter + 1));
                                    s_mysql = "UPDATE " + sContactsPhonesTable +
                                        " SET " + llsl_of_secondary_field_phrases[i_counter][i_contact_counter] +
                                        " WHERE FamRefNum=" + i_famrefnum.ToString() +
                                        " AND ID=" + Convert.ToInt16(i_contact_counter + 1).ToString() + ";";
                                    i_result = ExecuteChangeOrSaveSyntax(s_mysql);
                                    number_of_statements_executed += i_result;
                                }
                            }
                        }
                    }
                }
            }
            else if (ddl_table_selection.SelectedItem.Text.Equals(sStudentsTable + " and " + sStuContactRefTable + " and " + 
                sContactsTable + " and " + sContactsPhonesTable))
            {
                // Determine what studentids and famrefnums need to be used.
                List<long> llist_sturefnums = BuildListOfSturefnums(number_of_records_found);
                List<long> llist_stuids = BuildListOfStudentIds(number_of_records_found, ls_passed_grades);
                List<long> llist_famrefnums = BuildListOfFamrefnums(number_of_records_found);
                if (Lic_Specs.CurrentBuildingSpecs().lic_State.Equals("MN"))
                {
                    CreateNewStudents_MN(llist_sturefnums, llist_stuids); // 1-Sep-2019, Add version specific to state.
                }
                else if (Lic_Specs.CurrentBuildingSpecs().lic_State.Equals("IA"))
                {
                    CreateNewStudents_IA(llist_sturefnums, llist_stuids); // 1-Sep-2019, Add version specific to state.
                }
                else if (Lic_Specs.CurrentBuildingSpecs().lic_State.Equals("WI"))
                {
                    CreateNewStudents_WI(llist_sturefnums, llist_stuids); // 19-Oct-2021, Add WI.
                }
                else if (Lic_Specs.CurrentBuildingSpecs().lic_State.Equals("NE"))
                {
                    CreateNewStudents_NE(llist_sturefnums, llist_stuids); // 20-Jul-2022, Add NE.
                }
                else // Generic with no state integrations.
                {
                    CreateNewStudents_XX(llist_sturefnums, llist_stuids); // 1-Sep-2019, Add version specific to state.
                }
                CreateNewContacts(llist_famrefnums);
                // Links the nth student to the nth contact, so each file line yields one linked
                // student–contact pair.
                CreateNewStuContactRef(llist_sturefnums, llist_famrefnums);

                // Insert into Students.
                Int16 i_primary_pos;
                // Student fields go into the blank rows just created, matched on the generated
                // StuRefNum.
                if (GetPrimaryTableListIndex(list_of_primary_tables_to_update, sStudentsTable, out i_primary_pos))
                {
                    for (int i_counter = 0; i_counter < lsl_of_field_phrases[i_primary_pos].Count; i_counter++)
                    {
                        if (lsl_of_field_phrases[i_primary_pos][i_counter].Length > 0)
                        {
                            long i_sturefnum = llist_sturefnums[i_counter];
                            string s_mysql = "UPDATE " + sStudentsTable + " SET " + lsl_of_field_phrases[i_primary_pos][i_counter] +
                                " WHERE StuRefNum=" + i_sturefnum.ToString() + ";";
                            int i_result = ExecuteChangeOrSaveSyntax(s_mysql);
                            number_of_statements_executed += i_result;
                        }
                    }
                }

                // Insert into Contacts.
                if (GetPrimaryTableListIndex(list_of_primary_tables_to_update, sContactsTable, out i_primary_pos))
                {
                    for (int i_counter = 0; i_counter < lsl_of_field_phrases[i_primary_pos].Count; i_counter++)
                    {
                        if (lsl_of_field_phrases[i_primary_pos][i_counter].Length > 0)
                        {
                            // The same record index picks the FamRefNum, so this contact is the
                            // one linked to the student from the same line.
                            long i_famrefnum = llist_famrefnums[i_counter];
                            string s_mysql = "UPDATE " + sContactsTable + " SET " + lsl_of_field_phrases[i_primary_pos][i_counter] +
                                " WHERE FamRefNum=" + i_famrefnum.ToString() + ";";
                            int i_result = ExecuteChangeOrSaveSyntax(s_mysql);
                            number_of_statements_executed += i_result;

                            // Now insert contact phone numbers.
                            for (Int16 i_contact_counter = 0; i_contact_counter < llsl_of_secondary_field_phrases[i_counter].Count(); i_contact_counter++)
                            {
                                if (llsl_of_secondary_field_phrases[i_counter][i_contact_counter].Length > 0)
                                {
                                    // Same phone numbering as the Contacts-and-phones branch:
                                    // group j becomes phone ID j + 1.
                                    CreateNewContactPhoneNumber(i_famrefnum, Convert.ToInt16(i_contact_counter + 1));
                                    s_mysql = "UPDATE " + sContactsPhonesTable +
                                        " SET " + llsl_of_secondary_field_phrases[i_counter][i_contact_counter] +
                                        " WHERE FamRefNum=" + i_famrefnum.ToString() +
                                        " AND ID=" + Convert.ToInt16(i_contact_counter + 1).ToString() + ";";
                                    i_result = ExecuteChangeOrSaveSyntax(s_mysql);
                                    number_of_statements_executed += i_result;
                                }
                            }
                        }
                    }
                }

                // Insert into StuContactRef.
                if (GetPrimaryTableListIndex(list_of_primary_tables_to_update, sStuContactRefTable, out i_primary_pos))
                {
                    // StuContactRef fields are applied to the link rows by StuRefNum, which
                    // identifies the pair created above.
                    for (int i_counter = 0; i_counter < lsl_of_field_phrases[i_primary_pos].Count; i_counter++)
                    {
                        if (lsl_of_field_phrases[i_primary_pos][i_counter].Length > 0)
                        {
                            long i_sturefnum = llist_sturefnums[i_counter];
                            string s_mysql = "UPDATE " + sStuContactRefTable + " SET " + lsl_of_field_phrases[i_primary_pos][i_counter] +
                                " WHERE StuRefNum=" + i_sturefnum.ToString() + ";";
                            int i_result = ExecuteChangeOrSaveSyntax(s_mysql);
                            number_of_statements_executed += i_result;
                        }
                    }
                }
            }
        }

        // Stays 0 when the dropdown values match no branch or every record's phrases were empty.
        return number_of_statements_executed;
    }

    /// <summary>
    /// Turns one raw field into the SQL value text for a SET phrase. It finds the field's mapping
    /// row by its 1-based FILE_ORDER and chooses quoting, date conversion or encryption from that
    /// row's COLUMN_NAME and DATA_TYPE.
    /// </summary>
    protected string FormatFieldForSqlInsert(DataTable dt_field_mappings, string one_field, Int16 field_order)
    {
        // Clean this string of unwanted characters.
        one_field = TrimString(one_field);

        // Exactly one mapping row must have this FILE_ORDER; zero or several matches fall through
        // to the programmer prompt.
        DataRow[] dr_field_array = dt_field_mappings.Select("FILE_ORDER = " + field_order.ToString());
        if (dr_field_array.Length == 1)
        {
            // A non-empty password is encrypted before the type check, so the encrypted text is
            // what gets quoted; an empty one is left empty.
            if (dr_field_array[0]["COLUMN_NAME"].ToString() == "StudentPassword" && !string.IsNullOrEmpty(one_field))
            {
                // STUDENT and PARENT select different AES ids for the two password columns.
                one_field = AESEncryption.EcryptPassword(one_field, Convert.ToInt16(AESEncryption.AppAESIDs.STUDENT));
            }
            if (dr_field_array[0]["COLUMN_NAME"].ToString() == "ParentPassword" && !string.IsNullOrEmpty(one_field))
            {
                one_field = AESEncryption.EcryptPassword(one_field, Convert.ToInt16(AESEncryption.AppAESIDs.PARENT));
            }
            // Compared upper-cased, so "varchar" and "VARCHAR" are handled alike.
            string s_data_type = Convert.ToString(dr_field_array[0]["DATA_TYPE"]);
            if (s_data_type.ToUpper().Equals("VARCHAR") || s_data_type.ToUpper().Equals("CHAR") || s_data_type.ToUpper().Equals("TEXT"))
            {
                // 7-May-2019 : Fixed the following issue : "A single quote in a Name, Address, other info stops the program from importing data."
                //  If the characters need to be rendered as safe text before transfer into the MySql, this function handles it.
                //  This type of error should rarely occur, and the function should not affect most data, only those with a signficant conflict for MySql.
                
                return "'" + GalmeNia.Common_thread_safe.StringCleaner(one_field) + "'";
            }
            else if (s_data_type.ToUpper().Equals("DATE"))
            {
                // Dates are reformatted for MySQL and then wrapped in quotes.
                string s_mysql_date = GalmeNia.Common_thread_safe.ReformatDateForMySQL(one_field);
                return "'" + s_mysql_date + "'";
            }
            else if (s_data_type.ToUpper().Equals("DATETIME"))
            {
                string s_mysql_datetime = GalmeNia.Common_thread_safe.ReformatDateTimeForMySQL(one_field);
                return "'" + s_mysql_datetime + "'";
            }
            else if (s_data_type.ToUpper().Equals("DOUBLE") || s_data_type.ToUpper().Equals("FLOAT"))
            {
                // DOUBLE and FLOAT values are quoted but not otherwise changed, so "3.5" becomes
                // '3.5'.
                return "'" + one_field + "'";
            }
        }
        else
        {
            // After the prompt, the trimmed text is still returned without quotes.
            SqlGenericFunctions.PromptProgrammer("Illegal number of records " + dr_field_array.Length.ToString() + " in dr_field_mappings.");
        }

        // Any other data type, INT for example, returns the trimmed text unquoted, so "42" goes
        // into the SET as 42.
        return one_field;
    }

    /// <summary>
    /// Returns a List of sturefnum values that do not exist yet in the StuRefNum field of the table specified by sStudentsTable.
    /// </summary>
    public List<Int64> BuildListOfSturefnums(int number_of_sturefnums_to_create)
    {
        // This function builds the StuRefNum field.
        List<Int64> llist_sturefnums = new List<Int64>();
        // The year-specific student table is read to find the largest number already used.
        string sStudentTable = SqlTableDefinitions.GetAYearTablename("Students");

        // Each pass re-queries the table and produces one new StuRefNum.
        for (int i_counter = 0; i_counter < number_of_sturefnums_to_create; i_counter++)
        {
            Int64 i_sturefnum_cal = 0;
            // Determine what is the maximum sturefnum.
            const int i_ok_to_move_on = 1;
            // i_ok_to_move_on serves both as the step added to the largest value found and as a
            // default starting value.
            int i_max_sturefnum = i_ok_to_move_on;
            string sUnionAll = "";
            // Adds the numbers generated earlier in this call, which are not yet in the table, so
            // the next maximum is already past them.
            for (int i_counter2 = 0; i_counter2 < llist_sturefnums.Count; i_counter2++)
            {
                sUnionAll = sUnionAll + " UNION ALL SELECT " + llist_sturefnums[i_counter2].ToString();
            }
            // The UNION ALL rows have no column name of their own, so they fall under StuRefNum
            // from the first SELECT.
            System.Data.DataTable dt_sturefnums = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
                "SELECT StuRefNum FROM " + sStudentTable + sUnionAll + ";");
            if (dt_sturefnums.Rows.Count > 0)
            {
                // Cycle through looking for the largest sturefnum.
                Int32 i_building, i_district, i_school_number;
                int i_result = 0;
                Int32 i_largest_result_so_far = 0;
                for (int i_counter2 = 0; i_counter2 < dt_sturefnums.Rows.Count; i_counter2++)
                {
                    Int64 i_sturefnum = Convert.ToInt64(dt_sturefnums.Rows[i_counter2]["StuRefNum"]);
                    // Splits a StuRefNum into a sortable value. For 5258002: school number 5,
                    // building digit (5258 % 10) = 8, district 9 - 8 = 1, result 1*4290 + 5 =
                    // 4295.
                    i_school_number = Convert.ToInt32(i_sturefnum / 1000000);
                    i_building = Convert.ToInt32((i_sturefnum / 1000) % 10);
                    // A building digit of 0 is treated as 9, which gives district 0.
                    if (i_building == 0)
                    {
                        // Building zero is actually building 9.
                        i_building = 9;
                    }
                    i_district = 9 - i_building;
                    i_result = (i_district * 4290) + i_school_number;
                    if (i_result > i_largest_result_so_far)
                    {
                        i_largest_result_so_far = i_result;
                    }
                }
                // The next candidate is one past the largest value found; with 4295 as the
                // largest, it is 4296.
                i_max_sturefnum = i_largest_result_so_far + i_ok_to_move_on;
            }
            else
            {
                // This is the first time aligning through.
                // No records were found, so the first one can be number 1.
                i_max_sturefnum = 1;
            }

            bool b_sturefnum_is_good;
            do
            {
                Int32 i_district, i_building, i_school, i_year;
                // Reverses the split above: 4296 gives district 1, building 8, school 6, and 37
                // gives district 0, building 9, school 37.
                i_district = i_max_sturefnum / 4290;
                // A candidate of 42900 or more gives a district above 9, which this scheme cannot
                // encode, so the method throws.
                if (i_district > 9)
                {
                    throw new System.Exception("It appears you have more than 38610 students.  Please call zenretix for help in expanding your database.");
                }
                i_building = 9 - i_district;
                i_school = i_max_sturefnum % 4290;
                // A multiple of 4290 would give school 0, so it becomes 1. For example, 4290 gives
                // district 1, school 1.
                if (i_school == 0)
                {
                    i_school = 1;
                }
                // Taken from the building at index 1 and kept to three digits by % 1000.
                Int32 i_school_number = (Convert.ToInt32(Lic_Specs.GetABuildingSpecsByIndex(1).lic_Number) + Lic_Specs.GetABuildingSpecsByIndex(1).lic_BldgIndex) % 1000;
                // If lic_yearAsOfFall is 40, building is 9 and i_school_number is 123, then i_year
                // is 41*10000 + 9000 + 123 = 419123.
                i_year = ((Convert.ToInt32(Lic_Specs.GetABuildingSpecsByIndex(1).lic_yearAsOfFall) + 1) % 100) * 10000 + i_building * 1000 + i_school_number;
                // With school 37 this gives 37*1000000 + 419123 = 37419123, which the split above
                // reads back as school 37, building 9.
                i_sturefnum_cal = Convert.ToInt64(i_school) * 1000000 + i_year;
                // Despite its name, b_sturefnum_is_good is true when the number already exists,
                // and the loop then tries the next candidate.
                b_sturefnum_is_good = NorleTro.Student.StuRefNumExistsInDB(i_sturefnum_cal);
                if (b_sturefnum_is_good)
                {
                    i_max_sturefnum++;
                }
            } while (b_sturefnum_is_good);

            // Add the new sturefnum to the list.
            llist_sturefnums.Add(i_sturefnum_cal);
        }
        return llist_sturefnums;
    }

    /// <summary>
    /// Returns a List of famrefnum values that do not exist yet in the FamRefNum field of the table specified by sContactsTable.
    /// </summary>
    public List<Int64> BuildListOfFamrefnums(int number_of_famrefnums_to_create)
    {
        // This function builds the FamRefNum field.
        List<Int64> llist_famrefnums = new List<Int64>();
        string sContactsTable = "Contacts";

        // Kept across outer passes, so each search resumes just after the last number returned and
        // the same FamRefNum is never handed out twice in one call, even before any contact is
        // inserted.
        Int32 i_starting_district_count = 1;
        for (int i_counter = 0; i_counter < number_of_famrefnums_to_create; i_counter++)
        {
            Int64 i_famrefnum = 0;
            bool b_found_unused_famrefnum = false;
            Int32 my_district, my_building, my_school, my_year;
            // Same three-digit building value as in BuildListOfSturefnums.
            Int32 i_school_number = (Convert.ToInt32(Lic_Specs.GetABuildingSpecsByIndex(1).lic_Number) + Lic_Specs.GetABuildingSpecsByIndex(1).lic_BldgIndex) % 1000;
            // Tries counts 1 to 42899 in order and stops at the first FamRefNum not in Contacts.
            for (int i_district_count = i_starting_district_count; i_district_count < 42900; i_district_count++)
            {
                // Count 4291 gives district 1, building 8, school 1. Unlike the StuRefNum scheme,
                // a school of 0 is not bumped to 1 here.
                my_district = i_district_count / 4290;
                my_building = 9 - my_district;
                my_school = i_district_count % 4290;
                i_starting_district_count = i_district_count + 1;
                // Uses lic_yearAsOfFall % 100 without the + 1 applied in BuildListOfSturefnums.
                my_year = ((Convert.ToInt32(Lic_Specs.GetABuildingSpecsByIndex(1).lic_yearAsOfFall) % 100)) * 10000 + my_building * 1000 + i_school_number;
                i_famrefnum = Convert.ToInt64(my_school) * 1000000 + my_year;
                // Checks one candidate per query; an empty result means the number is free.
                if (TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT * FROM ( SELECT FamRefNum FROM " + sContactsTable +
                    " ) tab WHERE FamRefNum = " + i_famrefnum.ToString() + ";").Rows.Count == 0)
                {
                    b_found_unused_famrefnum = true;
                    break;
                }
            }

            // Add the new famrefnum to the list.
            llist_famrefnums.Add(i_famrefnum);

            // The number is added to the list before this check, but the exception stops the
            // method, so that list is never returned.
            if (b_found_unused_famrefnum == false)
            {
                // This error should never happen.  However the for loop ran through all possible numbers without success.
                throw new System.Exception("An error occurred trying to create a new contact in the Contacts database.  Please call zenretix for assistance.");
            }
        }
        return llist_famrefnums;
    }

    /// <summary>
    /// Returns a List of student id values that do not exist yet in the StudentID field of the table specified by sStudentsTable.
    /// </summary>
    public List<Int64> BuildListOfStudentIds(int number_of_student_ids_to_create, List<string> student_grades)
    {
        // This function builds the StudentID field.
        List<Int64> llist_student_ids = new List<Int64>();
        string sStudentsTable = SqlTableDefinitions.GetAYearTablename("Students");

        for (int i_counter = 0; i_counter < number_of_student_ids_to_create; i_counter++)
        {
            // Determine is there is a studentid already assigned to this student yet.
            string sGrade;
            string sql = "";
            // The per-record grade is used only when every record supplied one; otherwise the
            // starting point ignores grade.
            if (student_grades.Count == number_of_student_ids_to_create)
            {
                sGrade = student_grades[i_counter];
                // sGrade is already SQL-formatted, so a quoted text grade fits directly. The query
                // takes the smallest StudentID in that grade as the floor.
                sql = "SELECT StudentID FROM " + sStudentsTable + " WHERE Grade = " + sGrade + " ORDER BY StudentID LIMIT 1;";
            }
            else
            {
                // Without grades, the floor is the smallest StudentID in the whole table.
                sql = "SELECT StudentID FROM " + sStudentsTable + " ORDER BY StudentID LIMIT 1;";
            }
            System.Data.DataTable dt_studentids = TelmeLio.DataAccess.RunSqlQuerywithDataTable(sql);
            int i_compare_number;
            if (dt_studentids.Rows.Count > 0)
            {
                // There is already a student assigned to that grade/district.
                i_compare_number = Convert.ToInt32(dt_studentids.Rows[0][0].ToString());
            }
            else
            {
                // There are no students assigned to that grade/district.
                i_compare_number = 0;
            }

            string sUnionAll = "";
            for (int i_counter2 = 0; i_counter2 < llist_student_ids.Count; i_counter2++)
            {
                // Adds ids generated earlier in this call so they count as taken, even if they are
                // below the floor.
                sUnionAll = sUnionAll + " UNION ALL (SELECT " + llist_student_ids[i_counter2].ToString() + ")";
            }
            // Returns every taken id at or above the floor, plus those already generated, sorted
            // ascending so the scan below can stop early.
            System.Data.DataTable dt_studentids_list = TelmeLio.DataAccess.RunSqlQuerywithDataTable("(SELECT StudentID FROM " + sStudentsTable + " WHERE StudentID >= " + i_compare_number.ToString() +
                ")" + sUnionAll + " ORDER BY StudentID;");
            Int32 i_table_rows_found = dt_studentids_list.Rows.Count;
            Int32 i_now_used_number;
            Int32 i_result;
            int i_row_counter = 0;
            // Despite its name, true means the current candidate is already taken.
            bool b_found_valid_number = true;
            // Starts one past the floor; 666 is skipped here and again after every increment
            // below.
            i_now_used_number = i_compare_number + 1;
            if (i_now_used_number == 666)
            {
                i_now_used_number++;  // There is no id of '666'.
            }
            // Walks the sorted list from where the last match left off. With floor 100 and ids
            // 100, 101, 102, 105, candidates 101 and 102 match and are skipped, then 105 > 103
            // ends the scan and 103 is returned.
            do
            {
                // Find if there is an existing id of i_now_used_number.
                int i_counter2 = i_row_counter;
                for (; i_counter2 < i_table_rows_found; i_counter2++)
                {
                    i_result = Convert.ToInt32(dt_studentids_list.Rows[i_counter2][0].ToString());
                    if (i_result == i_now_used_number)
                    {
                        // The studentid of i_now_used_number is taken, so change i_now_used_number.
                        i_row_counter = i_counter2 + 1;
                        break;
                    }
                    else if (i_now_used_number < i_result)
                    {
                        // There are no rows left that could have a match because the table is sorted, so break through.
                        b_found_valid_number = false;
                        break;
                    }
                    // If i_now_used_number > i_result then go on to the next number in dt_studentids_list.
                }
                // Reaching the end of the list without a match or a larger id also means the
                // candidate is free.
                if (i_counter2 == i_table_rows_found)
                {
                    // Ran through all of the values without found a match for i_now_used_number.
                    b_found_valid_number = false;
                }

                if (b_found_valid_number)
                {
                    // Then i_now_used_number was found in the table, so increment.
                    i_now_used_number++;
                    if (i_now_used_number == 666)
                    {
                        i_now_used_number++;  // There is no id of '666'.                        
                    }
                }
            } while (b_found_valid_number);

            // The first free candidate becomes this record's StudentID; the next pass starts again
            // from the floor query with this id included.
            i_result = i_now_used_number;

            // Add the newly assigned student id to the list.
            llist_student_ids.Add(i_result);
        }
        return llist_student_ids;
    }
}
