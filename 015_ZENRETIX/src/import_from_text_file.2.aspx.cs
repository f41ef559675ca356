using System;
using System.Data;
using System.Collections.Generic;

using TelmeLio;

public partial class Utilities_import_from_text_file : System.Web.UI.Page
{
    protected bool MapFieldsToDatabaseColumns(List<string> table_name_list, List<string> column_name_list, ref DataTable dt_field_mappings, out short number_of_secondary_field_groups)
    {
        // Obtain the database name
        String database_name = new MySql.Data.MySqlClient.MySqlConnectionStringBuilder(DataAccess.ConnectionString(), false).Database;
        lbl_database_name.Text = database_name;

        // Initialize some more variables
        short largest_secondary_field_count = -1;
        number_of_secondary_field_groups = 0;
        String students_table_name = SqlTableDefinitions.GetAYearTablename("Students");
        String scro_table_name = "StuContactRefOther";
        String studentbusinfo_table_name = SqlTableDefinitions.GetAYearTablename("studentbusinfo");
        String scr_table_name = "StuContactRef";
        String contacts_table_name = "Contacts";
        String conph_table_name = "ContactsPhones";

        // The intent here is to search the existing tables in the database, determine what fields might match the fields in the text file
        // and then try to make a determination if it's a match or not.

        // Set up command to execute query
        String data_table_names_to_search = ddl_table_selection.SelectedValue;
        String sql = "SELECT 0 AS FILE_ORDER, '' AS FILE_TABLE, '' AS FILE_COLUMN, '' AS KEY_LINK, TABLE_NAME, COLUMN_NAME, DATA_TYPE, COLUMN_TYPE, CHARACTER_MAXIMUM_LENGTH AS MAX_LEN, CHARACTER_SET_NAME AS CHAR_SET FROM information_schema.COLUMNS " +
                     "WHERE TABLE_SCHEMA='" + database_name + "' AND TABLE_NAME IN (" + data_table_names_to_search + ");";
        dt_field_mappings = DataAccess.RunSqlQuerywithDataTable(sql);

        // The field aliases will match up to tables or column names in the database, so find the right identifying information for it.
        for (short ii = 0; ii < table_name_list.Count; ii++)
        {
            String table_name = table_name_list[ii];

            // If a table was specified for the column in the import file, this currently requires the table and column names to be on separate rows.
            if (table_name.Length > 0)
            {
                // See if this is a field alias.  Adjust automatically if found.
                if (table_name.ToUpper().Equals(FIELD_ALIAS_STUDENTS.ToUpper()))
                {
                    table_name = students_table_name;
                }
                else if (table_name.ToUpper().Equals(FIELD_ALIAS_STUCONTACTREFOTHER.ToUpper()))
                {
                    table_name = scro_table_name;
                }
                else if (table_name.ToUpper().Equals(FIELD_ALIAS_STUBUSINFO.ToUpper()))
                {
                    table_name = studentbusinfo_table_name;
                }
                else if (table_name.ToUpper().Equals(FIELD_ALIAS_STUCONTACTREF.ToUpper()))
                {
                    table_name = scr_table_name;
                }
                else if (table_name.ToUpper().Equals(FIELD_ALIAS_CONTACTS.ToUpper()))
                {
                    table_name = contacts_table_name;
                }
                else if (table_name.ToUpper().Equals(FIELD_ALIAS_CONTACTSPHONES.ToUpper()))
                {
                    table_name = conph_table_name;
                }

                short jj;
                for (jj = 0; jj < dt_field_mappings.Rows.Count; jj++)
                {
                    String dataset_table_name = Convert.ToString(dt_field_mappings.Rows[jj]["TABLE_NAME"]);

                    if (dataset_table_name.ToUpper().Equals(table_name.ToUpper()))
                    {
                        table_name_list[ii] = dataset_table_name; // Make sure the import file's table name has the same case as the database's table name (example: StuContactRefOther versus Stucontactrefother).
                        break;
                    }
                }
                if (jj == dt_field_mappings.Rows.Count)
                {
                    lbl_error_message.Text = "Unable to find a matching table for '" + table_name + "'.";
                    return false;
                }
            }
        }

        // Determine the "key column" in the text file, if it's needed
        string key_column = "";
        if (!DetermineKeyColumn(column_name_list, out key_column))
        {
            return false;
        }

        // Create a list of ambiguous definitions, to be dealt with later, that includes all columns with a particular field name that has no explicit table association
        List<List<short>> w = new List<List<short>>();
        for (short ii = 0; ii < column_name_list.Count; ii++)
        {
            w.Add(new List<short>());
        }

        // Create a duplicate array that will include matches to be added at the end.  (This is so that the check for
        // uniqueness won't 'catch' on previous secondary entries.)
        DataTable dt_field_mappings_matches = dt_field_mappings.Clone();

        // ok, we've got our work cut out for us.  Go through each of the fields in the import file and try to assign it to
        // one of the field names in the database.
        //
        // Work will be marked up against a copy of the actual database table definitions, in a new database column "FILE_COLUMN," which will be added in the copy.
        for (short ii = 0; ii < column_name_list.Count; ii++)
        {
            String table_name = table_name_list[ii];
            string col_name = column_name_list[ii];

            // The match_list_primary_exact will be used for exact names matching with column names in the database.
            List<short> match_list_primary_exact = new List<short>();
            // The match_list_primary_partial will be used for where the column_name in the import file starts with a column name in the database. (They're the same with a trailing index.)
            List<short> match_list_primary_partial = new List<short>();

            // Cycle through the database's reference tables
            for (short jj = 0; jj < dt_field_mappings.Rows.Count; jj++)
            {
                String db_table_name = Convert.ToString(dt_field_mappings.Rows[jj]["TABLE_NAME"]);
                String db_col_name = Convert.ToString(dt_field_mappings.Rows[jj]["COLUMN_NAME"]);

                // If the column names match, and table names are present and match or are not present
                if (col_name.ToUpper().Equals(db_col_name.ToUpper()))
                {
                    if (table_name.Length > 0)
                    {
                        if (table_name.ToUpper().Equals(db_table_name.ToUpper()))
                        {
                            match_list_primary_exact.Add(jj);
                        }
                    }
                    else
                    {
                        // This may come up with ambiguity, so mark it up to see what we've got.
                        match_list_primary_exact.Add(jj);
                    }
                }
                // Could it be a partial match? Are the table names the same?
                else if (col_name.ToUpper().Contains(db_col_name.ToUpper()))
                {
                    short field_index_from_name;
                    if (ObtainFieldNumberForPartialMatch(col_name, db_col_name, out field_index_from_name))
                    {
                        if (table_name.Length > 0)
                        {
                            if (table_name.ToUpper().Equals(db_table_name.ToUpper()))
                            {
                                match_list_primary_partial.Add(jj);
                            }
                        }
                        else
                        {
                            // This may come up with ambiguity, so mark it up to see what we've got.
                            match_list_primary_partial.Add(jj);
                        }
                    }
                }
            }
            string join_names = "";
            if (table_name.Length > 0)
            {
                join_names = table_name + "." + col_name;
            }
            else
            {
                join_names = col_name;
            }



            // Cases:
            // 1. Exactly one from exact match list, use it.
            // 2. More than one from exact match bucket, what's the ambiguity?
            // 3. No exact matches, one from partial match list, use it.
            // 4. No exact matches, multiple from partial list, what's the ambiguity?
            // 5. No exact matches, no partial matches, what's going on here???  Can't find the field.  (Trigger error.)
            if (match_list_primary_exact.Count == 1)
            {
                // Use that guy!
                short db_col_index = match_list_primary_exact[0];
                String db_table_name = Convert.ToString(dt_field_mappings.Rows[db_col_index]["TABLE_NAME"]);
                UpdateDataTableRow(ref dt_field_mappings, db_col_index, Convert.ToInt16(ii + 1), db_table_name, col_name, key_column);
                table_name_list[ii] = db_table_name; // Make sure the import file's table name has the same case as the database's table name (example: StuContactRefOther versus Stucontactrefother).

            }
            else if (match_list_primary_exact.Count > 1)
            {
                // Well, we've got ambiguity, but we'll deal with this later.
                for (short jj = 0; jj < match_list_primary_exact.Count; jj++)
                {
                    w[ii].Add(match_list_primary_exact[jj]);
                }
            }
            else if (match_list_primary_exact.Count == 0 && match_list_primary_partial.Count == 1)
            {
                // Use this one
                short db_col_index = match_list_primary_partial[0];
                String db_table_name = Convert.ToString(dt_field_mappings.Rows[db_col_index]["TABLE_NAME"]);
                String db_col_name = Convert.ToString(dt_field_mappings.Rows[db_col_index]["COLUMN_NAME"]);
                short field_index_from_name;
                if (ObtainFieldNumberForPartialMatch(col_name, db_col_name, out field_index_from_name))
                {
                    if (field_index_from_name > largest_secondary_field_count)
                    {
                        largest_secondary_field_count = field_index_from_name;
                        number_of_secondary_field_groups = Convert.ToInt16(field_index_from_name + 1);
                    }
                    dt_field_mappings_matches.ImportRow(dt_field_mappings.Rows[db_col_index]); // Make a copy so that the next iteration's results will not be compared against these.
                    dt_field_mappings_matches.Rows[dt_field_mappings_matches.Rows.Count - 1]["FILE_ORDER"] = ii + 1;
                    dt_field_mappings_matches.Rows[dt_field_mappings_matches.Rows.Count - 1]["FILE_TABLE"] = db_table_name;
                    dt_field_mappings_matches.Rows[dt_field_mappings_matches.Rows.Count - 1]["FILE_COLUMN"] = col_name;
                    table_name_list[ii] = db_table_name; // Make sure the import file's table name has the same case as the database's table name (example: StuContactRefOther versus Stucontactrefother).
                }
            }
            else
            {
                if (match_list_primary_exact.Count == 0 && match_list_primary_partial.Count > 1)
                {
                    String reason_for_failure = "";
                    for (short jj = 0; jj < match_list_primary_partial.Count; jj++)
                    {
                        if (jj > 0)
                        {
                            reason_for_failure = reason_for_failure + ",";
                        }
                        reason_for_failure = reason_for_failure + match_list_primary_partial[jj].ToString();
                    }
                    lbl_error_message.Text = "Multiple columns (" + reason_for_failure + ") found in database when trying to determine mapping for '" + join_names + "'. Unable to determine mapping.";
                    return false;
                }
                else
                {
                    lbl_error_message.Text = "No matching column found in database for '" + join_names + "'.";
                    return false;
                }
            }
        }

        // Add in the secondary matches:
        for (short ii = 0; ii < dt_field_mappings_matches.Rows.Count; ii++)
        {
            dt_field_mappings.ImportRow(dt_field_mappings_matches.Rows[ii]);
        }


        // Clean up the leftovers from the previous iteration - check for ambiguous entries and resolve them somehow
        for (short ii = 0; ii < table_name_list.Count; ii++)
        {
            if (table_name_list[ii].Length == 0)
            {
                if (w[ii].Count > 1)
                {
                    // Go through the list and find out if there is a single instance that is NOT going to be used
                    List<short> set_of_remaining_candidates = new List<short>();
                    for (short jj = 0; jj < w[ii].Count; jj++)
                    {
                        short index = w[ii][jj];
                        String used_table_name = Convert.ToString(dt_field_mappings.Rows[index]["FILE_TABLE"]);
                        String used_column_name = Convert.ToString(dt_field_mappings.Rows[index]["FILE_COLUMN"]);
                        String candidate_table_name = Convert.ToString(dt_field_mappings.Rows[index]["TABLE_NAME"]);
                        String candidate_column_name = Convert.ToString(dt_field_mappings.Rows[index]["COLUMN_NAME"]);

                        if (used_table_name.Length == 0 && used_column_name.Length == 0)
                        {
                            set_of_remaining_candidates.Add(index);
                        }
                    }

                    // Did we find a unique entry?
                    if (set_of_remaining_candidates.Count == 1)
                    {
                        short db_col_index = set_of_remaining_candidates[0];
                        String db_table_name = Convert.ToString(dt_field_mappings.Rows[db_col_index]["TABLE_NAME"]);
                        String db_col_name = column_name_list[ii];
                        UpdateDataTableRow(ref dt_field_mappings, db_col_index, Convert.ToInt16(ii + 1), db_table_name, db_col_name, key_column);
                        table_name_list[ii] = db_table_name; // Make sure the import file's table name has the same case as the database's table name (example: StuContactRefOther versus Stucontactrefother).
                    }
                    else
                    {
                        String table_name = table_name_list[ii];
                        String model_column_name = column_name_list[ii];
                        String join_names = "";
                        if (table_name.Length > 0)
                        {
                            join_names = table_name + "." + model_column_name;
                        }
                        else
                        {
                            join_names = model_column_name;
                        }
                        lbl_error_message.Text = "Unable to determine mapping for '" + join_names + "'. Matches found (" + set_of_remaining_candidates.Count.ToString() + ").";
                        return false;
                    }
                }
                else
                {
                    lbl_error_message.Text = "Unable to handle list of column matches because no matches exist.";
                    return false;
                }
            }
        }


        // Check for duplicates in the import column and the db table/column.
        for (short ii = 0; ii < column_name_list.Count; ii++)
        {
            String model_table_name = table_name_list[ii];
            String model_column_name = column_name_list[ii];

            for (short jj = Convert.ToInt16(ii + 1); jj < column_name_list.Count; jj++)
            {
                // If we look up the same table/column name, it's a duplicate
                String next_table_name = table_name_list[jj];
                String next_column_name = column_name_list[jj];

                if (next_table_name.ToUpper().Equals(model_table_name.ToUpper()) && next_column_name.ToUpper().Equals(model_column_name.ToUpper()))
                {
                    lbl_error_message.Text = "Duplicate column '" + next_column_name + "' and table '" + next_table_name + "' found in import file.";
                    return false;
                }
            }
        }

        // Get rid of unused fields
        for (int ii = 0; ii < dt_field_mappings.Rows.Count; ii++)
        {
            if (Convert.ToString(dt_field_mappings.Rows[ii]["FILE_COLUMN"]) == "")
            {
                dt_field_mappings.Rows[ii].Delete();
            }
        }
        dt_field_mappings.AcceptChanges();

        // Sort the array (not really needed for secondary fields, as those are always derived from primary fields).

        DataTable dt_running_list = dt_field_mappings.Clone();



        foreach (DataRow dr in dt_field_mappings.Rows)
        {
            dt_running_list.ImportRow(dr);
        }




        dt_running_list.DefaultView.Sort = "FILE_ORDER ASC";
        dt_field_mappings = dt_running_list.DefaultView.ToTable();
        gv_field_mappings.DataSource = dt_field_mappings;
        gv_field_mappings.DataBind();
        return true;
    }

    protected void UpdateDataTableRow(ref DataTable dt_field_mappings, short match_index, short listIndex, string table_name_in_database, string column_name_in_import_file, string key_column)
    {
        dt_field_mappings.Rows[match_index]["KEY_LINK"] = "";
        if (ddl_manipulation_type.SelectedValue == "U" && column_name_in_import_file.Equals(key_column))
        {
            dt_field_mappings.Rows[match_index]["KEY_LINK"] = KEY_LINK_USED;
        }
        dt_field_mappings.Rows[match_index]["FILE_ORDER"] = listIndex;
        dt_field_mappings.Rows[match_index]["FILE_TABLE"] = table_name_in_database;
        dt_field_mappings.Rows[match_index]["FILE_COLUMN"] = column_name_in_import_file;
    }

    protected bool DetermineKeyColumn(List<string> column_name_list, out string key_column)
    {
        // For update cases, check to see if we have enough to match the entire record
        String students_table_name = SqlTableDefinitions.GetAYearTablename("Students");
        String scro_table_name = "StuContactRefOther";
        String studentbusinfo_table_name = SqlTableDefinitions.GetAYearTablename("studentbusinfo");
        List<String> key_set = new List<String>();
        key_column = "";

        if (ddl_manipulation_type.SelectedValue == "U")
        {
            if (ddl_table_selection.SelectedItem.Text.Equals(students_table_name))
            {
                key_set.Add("StuRefNum");
                key_set.Add("StudentID");
                key_set.Add("SocialSecurityNumber");
                key_set.Add("GeneralStateID");
            }
            else if (ddl_table_selection.SelectedItem.Text.Equals(students_table_name + " and " + scro_table_name))
            {
                key_set.Add("StuRefNum");
                key_set.Add("StudentID");
                key_set.Add("SocialSecurityNumber");
                key_set.Add("GeneralStateID");
                key_set.Add("StateId");
            }
            else if (ddl_table_selection.SelectedItem.Text.Equals(students_table_name + " and " + studentbusinfo_table_name))
            {
                key_set.Add("StuRefNum");
                key_set.Add("StudentID");
                key_set.Add("SocialSecurityNumber");
                key_set.Add("GeneralStateID");
            }
        }
        else
        {
            return true;
        }

        for (short jj = 0; jj < key_set.Count; jj++)
        {
            List<short> match_list_primary = new List<short>();
            for (short ii = 0; ii < column_name_list.Count; ii++)
            {
                // If the column names match
                if (column_name_list[ii].Equals(key_set[jj]))
                {
                    match_list_primary.Add(ii);
                }
            }

            if (match_list_primary.Count == 1)
            {
                key_column = column_name_list[match_list_primary[0]];
                return true;
            }
            else if (match_list_primary.Count > 1)
            {
                lbl_error_message.Text = "Tried to use column '" + key_set[jj] + "' as a key column but it exists in the import file more than once.";
                return false;
            }
        }
        lbl_error_message.Text = "Unable to find a key column for updating these records.";
        return false;
    }

    protected bool ObtainFieldNumberForPartialMatch(String column_name_with_number, String column_name_without_number, out short field_index)
    {
        string compound = column_name_with_number.ToUpper();
        string simple = column_name_without_number.ToUpper();
        field_index = 0;
        int found_pos = compound.IndexOf(simple);
        if (found_pos == 0)
        {
            // The following characters after the simple name will be the index.
            string trailer_chars = compound.Substring(found_pos + simple.Length, compound.Length - simple.Length);
            try
            {
                Int16 val = Convert.ToInt16(trailer_chars);
                field_index = Convert.ToInt16(val - 1);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
        else
        {
            return false;
        }
    }

    protected bool HowIsTableFieldLinked(String column_name_in_import_file, DataRow dr_field_mappings, short table_link_type, out short field_index)
    {
        String table_name_in_database = Convert.ToString(dr_field_mappings["TABLE_NAME"]);
        String column_name_in_database = Convert.ToString(dr_field_mappings["COLUMN_NAME"]);
        field_index = 0;

        // Check primary table links
        if (table_link_type == 1 &&
            IsPrimaryTableName(table_name_in_database) &&
            column_name_in_import_file.ToUpper().Equals(column_name_in_database.ToUpper()))
        {
            return true;
        }

        // Check secondary table links
        if (table_link_type == 2 && !IsPrimaryTableName(table_name_in_database))
        {
            // Exact match?
            if (column_name_in_import_file.ToUpper().Equals(column_name_in_database.ToUpper()))
            {
                field_index = 0;
                return true;
            }
            // Partial string match.  For instance, phone_type1 might match phone_type and flag num as "1".
            else if (column_name_in_import_file.ToUpper().Contains(column_name_in_database.ToUpper()))
            {
                string compound = column_name_in_import_file.ToUpper();
                string simple = column_name_in_database.ToUpper();
                int found_pos = compound.IndexOf(simple);
                if (found_pos == 0)
                {
                    // The following characters after the simple name will be the index.
                    string trailer_chars = compound.Substring(found_pos + simple.Length, compound.Length - simple.Length);
                    try
                    {
                        Int16 val = Convert.ToInt16(trailer_chars);
                        field_index = Convert.ToInt16(val - 1);
                        return true;
                    }
                    catch (Exception)
                    {
                    }
                }
            }
        }
        return false;
    }

    protected bool IsPrimaryTableName(String table_name)
    {
        String students_table_name = SqlTableDefinitions.GetAYearTablename("Students");
        String scro_table_name = "StuContactRefOther";
        String studentbusinfo_table_name = SqlTableDefinitions.GetAYearTablename("studentbusinfo");
        String scr_table_name = "StuContactRef";
        String contacts_table_name = "Contacts";
        String conph_table_name = "ContactsPhones";

        // For update cases, check to see if we have enough to match the entire record
        if (ddl_manipulation_type.SelectedValue == "U")
        {
            if (ddl_table_selection.SelectedItem.Text.Equals(students_table_name))
            {
                if (table_name.ToUpper().Equals(students_table_name.ToUpper()))
                {
                    return true;
                }
            }
            else if (ddl_table_selection.SelectedItem.Text.Equals(students_table_name + " and " + scro_table_name))
            {
                if (table_name.ToUpper().Equals(students_table_name.ToUpper()))
                {
                    return true;
                }
                if (table_name.ToUpper().Equals(scro_table_name.ToUpper()))
                {
                    return true;
                }
            }
            else if (ddl_table_selection.SelectedItem.Text.Equals(students_table_name + " and " + studentbusinfo_table_name))
            {
                if (table_name.ToUpper().Equals(students_table_name.ToUpper()))
                {
                    return true;
                }
                if (table_name.ToUpper().Equals(studentbusinfo_table_name.ToUpper()))
                {
                    return true;
                }
            }
        }
        else if (ddl_manipulation_type.SelectedValue == "I")
        {
            if (ddl_table_selection.SelectedItem.Text.Equals(students_table_name))
            {
                if (table_name.ToUpper().Equals(students_table_name.ToUpper()))
                {
                    return true;
                }
            }
            else if (ddl_table_selection.SelectedItem.Text.Equals(contacts_table_name))
            {
                if (table_name.ToUpper().Equals(contacts_table_name.ToUpper()))
                {
                    return true;
                }
            }
            else if (ddl_table_selection.SelectedItem.Text.Equals(contacts_table_name + " and " + conph_table_name))
            {
                if (table_name.ToUpper().Equals(contacts_table_name.ToUpper()))
                {
                    return true;
                }
            }
            else if (ddl_table_selection.SelectedItem.Text.Equals(students_table_name + " and " + scr_table_name + " and " + contacts_table_name + " and " + conph_table_name))
            {
                if (table_name.ToUpper().Equals(students_table_name.ToUpper()))
                {
                    return true;
                }
                if (table_name.ToUpper().Equals(scr_table_name.ToUpper()))
                {
                    return true;
                }
                if (table_name.ToUpper().Equals(contacts_table_name.ToUpper()))
                {
                    return true;
                }
            }
        }
        return false;
    }

    protected List<String> BuildListOfPrimaryTablesToUpdate(DataTable dt_field_mappings)
    {
        List<String> primary_table_names = new List<String>();
        short jj = 0;
        for (short ii = 0; ii < dt_field_mappings.Rows.Count; ii++)
        {
            String table_name = Convert.ToString(dt_field_mappings.Rows[ii]["TABLE_NAME"]);
            for (jj = 0; jj < primary_table_names.Count; jj++)
            {
                if (table_name.ToUpper().Equals(primary_table_names[jj].ToUpper()))
                {
                    break;
                }
            }
            if (jj == primary_table_names.Count && IsPrimaryTableName(table_name))
            {
                primary_table_names.Add(table_name);
            }
        }
        return primary_table_names;
    }

    protected bool GetPrimaryTableListIndex(List<String> table_list, String table_name, out short table_index)
    {
        table_index = 0;
        for (short jj = 0; jj < table_list.Count; jj++)
        {
            if (table_name.ToUpper().Equals(table_list[jj].ToUpper()))
            {
                table_index = jj;
                return true;
            }
        }
        return false;
    }

    protected bool CheckFieldLengths(String file_as_string,
        String line_endings,
        String field_delimiter,
        int field_count,
        DataTable dt_field_mappings,
        ref List<String> key_values)
    {
        bool success = true;
        bool fieldend_is_lineend;
        bool fieldsend_is_fieldend;

        int current_idx = 0;
        String line = GetNextString(file_as_string, line_endings, ref current_idx, out fieldend_is_lineend);  // This is a header row.

        // Skip the first line as it's a header row.
        line = GetNextString(file_as_string, line_endings, ref current_idx, out fieldend_is_lineend);

        // Work through each line and parse its contents to determine if each field will fit in its database equivalent.
        int line_count = 0;
        while (line.Length > 0 & success)
        {
            line_count++;
            int current_field_start_idx = 0;
            String new_field = GetNextString(line, field_delimiter, ref current_field_start_idx, out fieldend_is_lineend);

            short jj = 0;
            fieldsend_is_fieldend = false;
            while (!fieldsend_is_fieldend)
            {
                new_field = TrimString(new_field);
                // What table and column are we updating here?  The key "dt_field_mappings" has it.
                success = DataFitsField(new_field, ref dt_field_mappings, jj);
                if (!success)
                {
                    break;
                }
                AddKeyFieldToList(new_field, dt_field_mappings, jj, ref key_values);

                fieldsend_is_fieldend = fieldend_is_lineend;
                new_field = GetNextString(line, field_delimiter, ref current_field_start_idx, out fieldend_is_lineend);
                jj++;
            }

            line = GetNextString(file_as_string, line_endings, ref current_idx, out fieldend_is_lineend);
        }

        if (ddl_manipulation_type.SelectedValue == "U" && line_count != key_values.Count)
        {
            int val = line_count - key_values.Count;
            lbl_error_message.Text = "Missing a key value for " + val.ToString() + " records.";
            return false;
        }
        return success;
    }

    // Check the key field in the database to see if *ALL* the key fields are in
    // the database if we're performing update/upsert operations.
    protected bool CheckKeyValues(DataTable dt_field_mappings,
        List<String> key_values)
    {
        if (ddl_manipulation_type.SelectedValue == "U")
        {
            String joined_table_name = "";
            String joined_column_name = "";
            for (short jj = 0; jj < dt_field_mappings.Rows.Count; jj++)
            {
                // If it's a joined column, we want it.
                if (Convert.ToString(dt_field_mappings.Rows[jj]["KEY_LINK"]).Equals(KEY_LINK_USED))
                {
                    joined_table_name = Convert.ToString(dt_field_mappings.Rows[jj]["TABLE_NAME"]);
                    joined_column_name = Convert.ToString(dt_field_mappings.Rows[jj]["COLUMN_NAME"]);
                }
            }

            // Make sure the joined values match for all of the keys in the database.
            if (joined_table_name.Length > 0 && joined_column_name.Length > 0)
            {
                // Build the joined table for the key columns we need to check
                DataTable table_result = new DataTable();
                using (MySql.Data.MySqlClient.MySqlConnection conn = new MySql.Data.MySqlClient.MySqlConnection(DataAccess.ConnectionString()))
                using (MySql.Data.MySqlClient.MySqlCommand cmd = conn.CreateCommand())
                {
                    String inner_table_def = "";
                    for (short jj = 0; jj < key_values.Count; jj++)
                    {
                        String param_name = "@key_value" + jj.ToString();
                        if (jj == 0)
                        {
                            inner_table_def = "SELECT " + param_name + " AS my_column";
                        }
                        else
                        {
                            inner_table_def = inner_table_def + " UNION ALL SELECT " + param_name;
                        }
                        cmd.Parameters.AddWithValue(param_name, key_values[jj]);
                    }

                    cmd.CommandText = "SELECT my_values.my_column FROM (" + inner_table_def + ") my_values LEFT JOIN " + joined_table_name + " joined ON joined." + joined_column_name + "=my_values.my_column WHERE joined." + joined_column_name + " IS NULL;";
                    using (MySql.Data.MySqlClient.MySqlDataAdapter adapter = new MySql.Data.MySqlClient.MySqlDataAdapter(cmd))
                    {
                        adapter.Fill(table_result);
                    }
                }
                if (table_result.Rows.Count > 0)
                {
                    String missing_values = "";
                    for (short jj = 0; jj < table_result.Rows.Count; jj++)
                    {
                        String str = Convert.ToString(table_result.Rows[jj]["my_column"]);
                        if (jj == 0)
                        {
                            missing_values = str;
                        }
                        else
                        {
                            missing_values = missing_values + "," + str;
                        }
                    }
                    lbl_error_message.Text = "Unable to find key matches in " + joined_table_name + "." + joined_column_name + " for values (" + missing_values + ").";
                    return false;
                }
            }
            else
            {
                lbl_error_message.Text = "Unable to find the key column in the field mappings.";
                return false;
            }
        }
        return true;
    }
}
